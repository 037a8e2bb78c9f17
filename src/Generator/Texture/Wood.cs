/*
 * Declares an empty internal class with no members of any kind.
 */
namespace QUAMERA.HMES.Generator.Texture
{
	using System.Xml.Serialization;
	using QUAMERA.HMES;

	internal class Wood
	{
	}
}
