/*
 * Declares an internal class whose only member is an empty parameterless constructor, so it holds
 * no state and performs no work.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.Editor.Viewport;
using System.Windows.Forms;
using QUAMERA.HMES.Editor;

namespace QUAMERA.HMES.Devices.Splines
{
    internal class Road
    {
        public Road()
        {
        }
    }
}
