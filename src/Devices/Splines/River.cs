using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DeviceExecute.DataEdit;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Images.Colorspace;
using QUAMERA.HMES.Images.Types;
using System.Numerics;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Editor.Viewport;
using System.Windows.Forms;
using QUAMERA.HMES.Images.Helper;

namespace QUAMERA.HMES.Devices.Splines
{
    /// <summary>
    /// Declares no fields and only an empty constructor, so creating an instance changes nothing.
    /// </summary>
    internal class River
    {
        public River()
        {
        }
    }
}
