/*
 * Declares an internal class in the modifier devices namespace; its only member is a public
 * parameterless constructor with an empty body, so instances hold no state.
 */
using System.Drawing.Imaging;
using QUAMERA.HMES.DevExpressx;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class FlattenDevice
    {
        public FlattenDevice() { }
    }
}
