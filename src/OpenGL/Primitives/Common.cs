/*
 * Holds compile-time default, minimum and maximum values for primitive parameters: line width,
 * sizes and extents, radii, side and segment counts, and start and arc angles. Each parameter has
 * a DEFAULT, MINIMUM and MAXIMUM triple, and every default lies within its range.
 */
namespace QUAMERA.HMES.OpenGL.Primitives
{
    /// <summary>
    /// Minimum and maximum constants for different primitives.
    /// </summary>
    class Common
    {
        public const float LINEWIDTH_DEFAULT = 1.0F;
        public const float LINEWIDTH_MINIMUM = 1.0F;
        public const float LINEWIDTH_MAXIMUM = 64.0F;

        public const float SIZE_DEFAULT = 1024.0F;
        public const float SIZE_MINIMUM = 1.0F;
        public const float SIZE_MAXIMUM = 10240.0F;

        public const float WIDTH_DEFAULT = 1024.0F;
        public const float WIDTH_MINIMUM = 1.0F;
        /// <summary>
        /// The width, length and height maximum is 1048576 (2^20), far above the 10240 cap on size
        /// and radii.
        /// </summary>
        public const float WIDTH_MAXIMUM = 1048576.0F;

        public const float LENGTH_DEFAULT = 1024.0F;
        public const float LENGTH_MINIMUM = 1.0F;
        public const float LENGTH_MAXIMUM = 1048576.0F;

        public const float HEIGHT_DEFAULT = 1024.0F;
        public const float HEIGHT_MINIMUM = 1.0F;
        public const float HEIGHT_MAXIMUM = 1048576.0F;

        /// <summary>
        /// A default radius of 512 gives a diameter of 1024, matching the default size, width,
        /// length and height.
        /// </summary>
        public const float RADIUS_DEFAULT = 512.0F;
        public const float RADIUS_MINIMUM = 1.0F;
        public const float RADIUS_MAXIMUM = 10240.0F;

        public const float BASERADIUS_DEFAULT = 512.0F;
        public const float BASERADIUS_MINIMUM = 1.0F;
        public const float BASERADIUS_MAXIMUM = 10240.0F;

        /// <summary>
        /// The top radius defaults to its minimum of 1, unlike the base radius default of 512.
        /// </summary>
        public const float TOPRADIUS_DEFAULT = 1.0F;
        public const float TOPRADIUS_MINIMUM = 1.0F;
        public const float TOPRADIUS_MAXIMUM = 10240.0F;

        public const int SIDES_DEFAULT = 16;
        public const int SIDES_MINIMUM = 3;
        public const int SIDES_MAXIMUM = 256;

        public const int SEGMENTS_DEFAULT = 16;
        public const int SEGMENTS_MINIMUM = 4;
        public const int SEGMENTS_MAXIMUM = 1024;

        public const int WIDTHSEGMENTS_DEFAULT = 16;
        public const int WIDTHSEGMENTS_MINIMUM = 4;
        public const int WIDTHSEGMENTS_MAXIMUM = 1024;

        public const int LENGTHSEGMENTS_DEFAULT = 16;
        public const int LENGTHSEGMENTS_MINIMUM = 4;
        public const int LENGTHSEGMENTS_MAXIMUM = 1024;

        public const float STARTANGLE_DEFAULT = 0.0F;
        public const float STARTANGLE_MINIMUM = 0.0F;
        public const float STARTANGLE_MAXIMUM = 360.0F;

        /// <summary>
        /// The arc angle defaults to its minimum of 0, within its 0 to 360 range.
        /// </summary>
        public const float ARCANGLE_DEFAULT = 0.0F;
        public const float ARCANGLE_MINIMUM = 0.0F;
        public const float ARCANGLE_MAXIMUM = 360.0F;
    }
}
