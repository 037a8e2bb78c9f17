/*
 * Declares an empty gradient class with no members or behaviour.
 */
namespace QUAMERA.HMES.Generator.Gradient
{
	internal class Diamond
		{
		}
	}
