/*
 * Declares an empty internal class with only a parameterless constructor.
 */
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
  internal class VolcanoDevice
  {
    public VolcanoDevice() {
    }
  }
}
