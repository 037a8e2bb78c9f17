using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DeviceExecute.DataEdit;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.PerfMon;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.DeviceExecute.DataManager;
using QUAMERA.HMES.Editor.Viewport;
using System.Windows.Forms;
using QUAMERA.HMES.Editor.Workflow;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Images.Types;
using QUAMERA.HMES.Images.Helper;

namespace QUAMERA.HMES.Devices.Splines
{
    /// <summary>
    /// Declares no fields and only an empty parameterless constructor, so constructing one has no
    /// side effects at all.
    /// </summary>
    internal class Road
    {
        public Road()
        {
        }
    }
}
