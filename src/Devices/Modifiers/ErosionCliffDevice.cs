/*
 * An internal class with an empty parameterless constructor and no other members.
 */
namespace QUAMERA.HMES.Devices.Modifiers
{
	internal class ErosionCliffDevice
	{
		public ErosionCliffDevice()
		{
		}
	}
}
