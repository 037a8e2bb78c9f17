/*
 * Declares a class with only a parameterless constructor that does nothing.
 */
namespace QUAMERA.HMES.Modifier {
	class SmoothThreshold {
		public SmoothThreshold() {

		}
	}
}
