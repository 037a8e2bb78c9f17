using System.Collections.Concurrent;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// Represents a device for modifying sea floor heightmaps.
    /// </summary>
    unsafe class SeaFloorDevice
    {
        /// <summary>
        /// Initializes a new instance of the SeaFloorDevice class.
        /// </summary>
        public SeaFloorDevice()
        {
        }

    }

}
