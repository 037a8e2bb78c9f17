/*
 * Holds an empty placeholder class with only a parameterless constructor.
 */
namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class FaultLineDevice
    {
        public FaultLineDevice()
        {
        }
    }
}
