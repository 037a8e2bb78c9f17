/*
 * Declares an empty internal class, with nothing inside it yet.
 */
namespace QUAMERA.HMES.Generator.Shape
{
	using System.Xml.Serialization;
	using QUAMERA.HMES;

	internal class Sawtooth
	{
	}
}
