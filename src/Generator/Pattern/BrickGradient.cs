/*
 * Declares an empty internal class with no members and no behaviour.
 */
namespace QUAMERA.HMES.Generator.Pattern
{
	using System.Xml.Serialization;
	using QUAMERA.HMES;

	internal class BrickGradient
	{
	}
}
