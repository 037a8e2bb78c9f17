/*
 * Declares an empty internal class whose constructor sets no state.
 */
using QUAMERA.HMES.WinForms.Preview;

using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class FillBasinsDevice
    {
        public FillBasinsDevice()
        {
        }
    }
}
