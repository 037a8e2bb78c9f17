using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileScale
{
    /// <summary>
    /// How a heightmap export writes its values: Normal converts each value as it stands, Scale
    /// maps the map's range onto the target's range.
    /// </summary>
    internal class Common
    {
        /// <summary>
        /// The export dialogs' combo lists FileScaleList, and cast its index to this enum, so the
        /// two keep the same order.
        /// </summary>
        public enum EFileScale
        {
            Normal = 0,
            Scale = 1,
        }

        public static readonly object[] FileScaleList =
        {
            Resources.zFileScale_Normal,
            Resources.zFileScale_Scale,
        };
    }
}
