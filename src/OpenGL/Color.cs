/*
 * Converts System.Drawing colors and integer color components from the 0–255 byte range into the
 * 0.0–1.0 floats that OpenGL takes, by dividing by 255. The class holds no state, so each method
 * stands alone and can be called in any order. The overloads for types wider than byte clamp their
 * input to 0–255 first, so out-of-range values saturate instead of producing results outside 0–1.
 */
namespace QUAMERA.HMES.OpenGL
{
    /// <summary>
    /// Custom class that make work easier with Color in OpenGL
    /// </summary>
    static class GLColor
    {
        public static float ColorAToOpenGLf(System.Drawing.Color colorColor)
        {
            // The float literal 255.0F makes this a floating-point division; with an integer 255,
            // an alpha of 128 would give 0 instead of about 0.502.
            return colorColor.A / 255.0F;
        }

        public static float ColorBToOpenGLf(System.Drawing.Color colorColor)
        {
            return colorColor.B / 255.0F;
        }

        public static float ColorComponentToOpenGLf(byte bColorComponent)
        {
            // A byte cannot leave 0–255, so no clamp is needed; 255 maps to exactly 1.0.
            return bColorComponent / 255.0F;
        }

        public static float ColorComponentToOpenGLf(short sColorComponent)
        {
            // Correct value between 0 and 255
            if (sColorComponent < byte.MinValue) sColorComponent = byte.MinValue;
            if (sColorComponent > byte.MaxValue) sColorComponent = byte.MaxValue;

            return sColorComponent / 255.0F;
        }

        public static float ColorComponentToOpenGLf(ushort usColorComponent)
        {
            // Correct value between 0 and 255
            if (usColorComponent < byte.MinValue) usColorComponent = byte.MinValue;
            if (usColorComponent > byte.MaxValue) usColorComponent = byte.MaxValue;

            return usColorComponent / 255.0F;
        }

        public static float ColorComponentToOpenGLf(int iColorComponent)
        {
            // Correct value between 0 and 255
            if (iColorComponent < byte.MinValue) iColorComponent = byte.MinValue;
            // For example, 300 becomes 255 and yields 1.0, and -5 becomes 0 and yields 0.0.
            if (iColorComponent > byte.MaxValue) iColorComponent = byte.MaxValue;

            return iColorComponent / 255.0F;
        }

        public static float ColorComponentToOpenGLf(uint uiColorComponent)
        {
            // Correct value between 0 and 255
            if (uiColorComponent < byte.MinValue) uiColorComponent = byte.MinValue;
            if (uiColorComponent > byte.MaxValue) uiColorComponent = byte.MaxValue;

            return uiColorComponent / 255.0F;
        }

        public static float ColorGToOpenGLf(System.Drawing.Color colorColor)
        {
            return colorColor.G / 255.0F;
        }

        public static float ColorRToOpenGLf(System.Drawing.Color colorColor)
        {
            return colorColor.R / 255.0F;
        }

        public static float[] ColorToOpenGLf3(System.Drawing.Color colorColor)
        {
            // A new array is allocated on every call, so callers can keep or change it; the order
            // is R, G, B.
            float[] fRes = new float[3];

            fRes[0] = colorColor.R / 255.0F;
            fRes[1] = colorColor.G / 255.0F;
            fRes[2] = colorColor.B / 255.0F;

            return fRes;
        }

        public static float[] ColorToOpenGLf4(System.Drawing.Color colorColor)
        {
            float[] fRes = new float[4];

            fRes[0] = colorColor.R / 255.0F;
            fRes[1] = colorColor.G / 255.0F;
            fRes[2] = colorColor.B / 255.0F;
            // Alpha is always fully opaque here; the color's own A channel is not read.
            fRes[3] = 1.0F;

            return fRes;
        }
    }
}
