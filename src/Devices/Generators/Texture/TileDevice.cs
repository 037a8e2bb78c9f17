/*
 * Declares a texture generator device that adds no members of its own, so all its state and
 * behaviour come from BGeneratorDevice.
 */
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;

namespace QUAMERA.HMES.Devices.Generators.Texture
{
    //*******************************************************************
    //Class
    //*******************************************************************
    class TileDevice : BGeneratorDevice, IGeneratorDevice
    {
        /// <summary>
        /// Unlike the shape devices, this sets no device type, identifier, title or file block size
        /// and never calls Default, leaving inherited fields at their base values.
        /// </summary>
        public TileDevice()
        {
        }
    }
}
