using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    //-----------------------------------------------------------------------------
    internal class SplitDevice : BModifierDevice
    {
        //-------------------------------------------------------------------------
        public SplitDevice()
            : base()
        {

        }
    }
}
