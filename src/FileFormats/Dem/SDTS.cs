using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileIO;

namespace QUAMERA.HMES.FileFormats.Dem
{
    /// <summary>
    /// Declares no members of its own, so all behaviour comes from BFileFormat.
    /// </summary>
    class SDTS : BFileFormat
    {
        public SDTS()
        {
        }
    }
}
