/*
 * Shared default values and clamping limits for the shape classes, which pull their inputs into
 * these ranges before drawing. Sizes are in model units where 1024 equals one metre, so every
 * dimension maximum of 10 × 1024 = 10240 is ten metres. The nested plane enum has its own clamp
 * helper, and a string list gives the plane names in enum order.
 */
namespace QUAMERA.HMES.OpenGL.Shapes
{
    internal static class Common
    {
        public const float LINEWIDTH_DEFAULT = 1.0f;
        public const float LINEWIDTH_MINIMUM = 1.0f;
        public const float LINEWIDTH_MAXIMUM = 64.0f;

        /// <summary>
        /// The width, length, height and radius defaults all derive from this value, so changing it
        /// rescales them all.
        /// </summary>
        public const float SIZE_DEFAULT = 1024.0f;                    // 1024 = 1 m
        public const float SIZE_MINIMUM = 1.0f;
        public const float SIZE_MAXIMUM = 10 * SIZE_DEFAULT;

        public const float WIDTH_DEFAULT = SIZE_DEFAULT;
        public const float WIDTH_MINIMUM = SIZE_MINIMUM;
        public const float WIDTH_MAXIMUM = 10 * SIZE_DEFAULT;        // 10240 = 10m

        public const float LENGTH_DEFAULT = SIZE_DEFAULT;
        public const float LENGTH_MINIMUM = SIZE_MINIMUM;
        public const float LENGTH_MAXIMUM = 10 * SIZE_DEFAULT;        // 10240 = 10m

        public const float HEIGHT_DEFAULT = SIZE_DEFAULT;
        public const float HEIGHT_MINIMUM = SIZE_MINIMUM;
        public const float HEIGHT_MAXIMUM = 10 * SIZE_DEFAULT;        // 10240 = 10m

        /// <summary>
        /// Half of the default size, 512, so a default circle spans the same 1024 units as a
        /// default square.
        /// </summary>
        public const float RADIUS_DEFAULT = SIZE_DEFAULT / 2;
        public const float RADIUS_MINIMUM = SIZE_MINIMUM;
        public const float RADIUS_MAXIMUM = 10 * SIZE_DEFAULT;        // 10240 = 10m
        public const float BASERADIUS_DEFAULT = RADIUS_DEFAULT;
        public const float BASERADIUS_MINIMUM = RADIUS_MINIMUM;
        public const float BASERADIUS_MAXIMUM = RADIUS_MAXIMUM;
        public const float TOPRADIUS_DEFAULT = RADIUS_DEFAULT;
        public const float TOPRADIUS_MINIMUM = RADIUS_MINIMUM;
        public const float TOPRADIUS_MAXIMUM = RADIUS_MAXIMUM;

        /// <summary>
        /// At least three sides are needed to enclose an area.
        /// </summary>
        public const int SIDES_DEFAULT = 16;
        public const int SIDES_MINIMUM = 3;
        public const int SIDES_MAXIMUM = 256;

        public const int SEGMENTS_DEFAULT = 16;
        public const int SEGMENTS_MINIMUM = 4;
        public const int SEGMENTS_MAXIMUM = 1024;

        public const int WIDTHSEGMENTS_DEFAULT = SEGMENTS_DEFAULT;
        public const int WIDTHSEGMENTS_MINIMUM = SEGMENTS_MINIMUM;
        public const int WIDTHSEGMENTS_MAXIMUM = SEGMENTS_MAXIMUM;

        public const int LENGTHSEGMENTS_DEFAULT = SEGMENTS_DEFAULT;
        public const int LENGTHSEGMENTS_MINIMUM = SEGMENTS_MINIMUM;
        public const int LENGTHSEGMENTS_MAXIMUM = SEGMENTS_MAXIMUM;

        /// <summary>
        /// Start angle runs 0 to 360; arc angle has a floor of 1, so it can never be zero.
        /// </summary>
        public const float STARTANGLE_DEFAULT = 0.0f;
        public const float STARTANGLE_MINIMUM = 0.0f;
        public const float STARTANGLE_MAXIMUM = 360.0f;

        public const float ARCANGLE_DEFAULT = 1.0f;
        public const float ARCANGLE_MINIMUM = 1.0f;
        public const float ARCANGLE_MAXIMUM = 360.0f;

        /// <summary>
        /// The clamps below and in the shape classes compare ordinals, so they rely on the order XY
        /// &lt; XZ &lt; YZ being kept.
        /// </summary>
        public enum EAxes
        {
            XY,
            XZ,
            YZ,
        }
        public const EAxes AXES_MINIMUM = EAxes.XY;
        public const EAxes AXES_MAXIMUM = EAxes.YZ;
        public const EAxes AXES_DEFAULT = EAxes.XZ;
        /// <summary>
        /// Clamps an out-of-range cast value to the nearest end: (EAxes)5 becomes YZ and
        /// (EAxes)(-1) becomes XY.
        /// </summary>
        public static EAxes ValidateAxesEnum(this EAxes axes)
        {
            if (axes < AXES_MINIMUM) return AXES_MINIMUM;
            if (axes > AXES_MAXIMUM) return AXES_MAXIMUM;
            return axes;
        }
        /// <summary>
        /// Names are listed in enum order, so index i matches (EAxes)i.
        /// </summary>
        public static string[] AxesList = [EAxes.XY.ToString(), EAxes.XZ.ToString(), EAxes.YZ.ToString()];
    }
}
