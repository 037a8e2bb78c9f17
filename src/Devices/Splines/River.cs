/*
 * Declares an internal class with an empty parameterless constructor and no fields, properties or
 * methods of its own.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using System.Numerics;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Editor.Viewport;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Splines
{
    internal class River
    {
        public River()
        {
        }
    }
}
