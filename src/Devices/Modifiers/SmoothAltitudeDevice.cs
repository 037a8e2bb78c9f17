/*
 * Declares an empty class whose constructor does nothing and holds no state.
 */
namespace QUAMERA.HMES.Devices.Modifiers
{
	class SmoothAltitudeDevice
	{
		public SmoothAltitudeDevice()
		{
		}
	}
}
