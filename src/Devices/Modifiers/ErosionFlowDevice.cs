/*
 * Declares an internal class that has only an empty constructor, so it holds no state and performs
 * no work.
 */
namespace QUAMERA.HMES.Devices.Modifiers;

using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.FrameSequence;
using QUAMERA.HMES.Settings;
using System.Windows.Forms;

internal class ErosionFlowDevice
{
    public ErosionFlowDevice()
    {
    }
}
