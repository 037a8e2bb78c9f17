/*
 * Declares the brick style options with range and default constants, and display names listed in
 * the enum's order.
 */
namespace QUAMERA.HMES.Generator.Pattern
{
	internal class Common
		{
		public enum EBrickStyle
			{
			Line,
			Single,
			Double
			}

		public const EBrickStyle BRICKSTYLE_MINIMUM = EBrickStyle.Line;
		public const EBrickStyle BRICKSTYLE_MAXIMUM = EBrickStyle.Double;
		public const EBrickStyle BRICKSTYLE_DEFAULT = EBrickStyle.Line;

		public static string[] BrickStyleList = {"Line","Single","Double"};
		}
	}
