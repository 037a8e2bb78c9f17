/*
 * Holds compile-time limits and sizes used across the program: array bounds, floating-point range
 * and precision figures, bit and byte widths of the built-in numeric types, name-length limits,
 * colour, angle and direction ranges, a texture size cap, and fog-related OpenGL values under
 * shorter names. The class holds no state and no logic. Every member is a const, so each use is
 * copied into the calling code at compile time, and a changed value takes effect only where
 * callers are recompiled.
 */
namespace QUAMERA.HMES
{
    static class Constants
    {
        public const int        ARRAY_INDEX_MINIMUM = 0;
        /// <summary>
        /// General array index ceiling. Byte arrays have their own, larger ceiling in the next
        /// constant, so the two are not interchangeable.
        /// </summary>
        public const int        ARRAY_INDEX_MAXIMUM = 2146435071;
        public const int        ARRAY_BYTE_INDEX_MAXIMUM = 2147483591;
        /// <summary>
        /// This is a long because 4000000000 exceeds int.MaxValue (2147483647). It is a count of
        /// elements rather than an index, so the int index limits above do not bound it.
        /// </summary>
        public const long       ARRAY_ELEMENTS_MAXIMUM = 4000000000;
        public const int        ARRAY_1D_DIMENSION_MINIMUM = 1;
        /// <summary>
        /// The 1D and 2D minimums start at 1, whereas ARRAY_INDEX_MINIMUM starts at 0.
        /// </summary>
        public const int        ARRAY_1D_INDEX_MINIMUM = 1;
        public const int        ARRAY_1D_DIMENSION_MAXIMUM = 2146435071;
        public const int        ARRAY_1D_INDEX_MAXIMUM = 2146435071;
        public const int        ARRAY_2D_DIMENSION_MINIMUM = 1;
        public const int        ARRAY_2D_INDEX_MINIMUM = 1;
        public const int        ARRAY_2D_DIMENSION_MAXIMUM = 65536;
        /// <summary>
        /// 46329 squared is 2,146,376,241, which stays under ARRAY_INDEX_MAXIMUM, while 46330
        /// squared is 2,146,468,900, which goes over it. A square with this side therefore fits
        /// within the general element limit. The value is far below ARRAY_2D_DIMENSION_MAXIMUM, so
        /// the two 2D limits differ.
        /// </summary>
        public const int        ARRAY_2D_INDEX_MAXIMUM = 46329;
        /// <summary>
        /// The smallest positive normalized double. It is not double.MinValue, the most negative
        /// double, and not .NET double.Epsilon, the smallest subnormal at about 4.9E-324.
        /// </summary>
        public const double     DOUBLE_MINIMUM = 2.2250738585072014E-308;
        public const double     DOUBLE_MAXIMUM = 1.7976931348623157E+308;
        /// <summary>
        /// Machine epsilon, the gap between 1.0 and the next larger double. This is a different
        /// value from .NET double.Epsilon, so the two must not be swapped.
        /// </summary>
        public const double     DOUBLE_EPSILON = 2.2204460492503131E-16;
        public const double     DOUBLE_STOPDIVIDEBYZERO = 9.999999960041972E-13;
        public const int        DOUBLE_DIGITS = 15; 
        public const int        DOUBLE_MANTISSA_DIGITS = 53;
        public const int        DOUBLE_MAXIMUM_10_EXPONENT = 308;
        public const int        DOUBLE_MAXIMUM_EXPONENT = 1024;
        public const int        DOUBLE_MINIMUM_10_EXPONENT = -307;
        public const int        DOUBLE_MINIMUM_EXPONENT = -1021;
        public const int        DOUBLE_RADIX = 2;
        public const int        DOUBLE_ROUNDS = 1;
        /// <summary>
        /// Float counterparts of the double figures. FLOAT_MINIMUM is the smallest positive
        /// normalized float and FLOAT_EPSILON is the gap above 1.0f; neither equals float.MinValue
        /// or float.Epsilon.
        /// </summary>
        public const float      FLOAT_MINIMUM = 1.1754944E-38F;
        public const float      FLOAT_MAXIMUM = 3.4028235E+38F;
        public const float      FLOAT_EPSILON = 1.1920929E-07F;
        public const float      FLOAT_STOPDIVIDEBYZERO = 999.999974E-09F;
        public const int        FLOAT_DIGITS = 6;
        public const int        FLOAT_MANTISSA_DIGITS = 24;
        public const int        FLOAT_MAXIMUM_10_EXPONENT = 38;
        public const int        FLOAT_MAXIMUM_EXPONENT = 128;
        public const int        FLOAT_MINIMUM_10_EXPONENT = -37;
        public const int        FLOAT_MINIMUM_EXPONENT = -125;
        public const int        FLOAT_RADIX = 2;
        public const int        FLOAT_ROUNDS = 1;
        /// <summary>
        /// Bit widths of the C# built-in types. FLOAT and SINGLE name the same type, System.Single,
        /// so both are 32.
        /// </summary>
        public const int        BYTE_BITS = 8;
        public const int        CHAR_BITS = 16;
        public const int        SHORT_BITS = 16;
        public const int        USHORT_BITS = 16;
        public const int        INT_BITS = 32;
        public const int        UINT_BITS = 32;
        public const int        LONG_BITS = 64;
        public const int        ULONG_BITS = 64;
        public const int        FLOAT_BITS = 32;
        public const int        SINGLE_BITS = 32;
        public const int        DOUBLE_BITS = 64;
        public const int        DECIMAL_BITS = 128;
        /// <summary>
        /// Byte counts equal to C# sizeof for each type, that is each BITS value divided by
        /// BYTE_BITS. CHAR is 2 because a .NET char is one UTF-16 code unit.
        /// </summary>
        public const int        BYTE_SIZEOF = 1;
        public const int        CHAR_SIZEOF = 2;
        public const int        SHORT_SIZEOF = 2;
        public const int        USHORT_SIZEOF = 2;
        public const int        INT_SIZEOF = 4;
        public const int        UINT_SIZEOF = 4;
        public const int        LONG_SIZEOF = 8;
        public const int        ULONG_SIZEOF = 8;
        public const int        FLOAT_SIZEOF = 4;
        public const int        SINGLE_SIZEOF = 4;
        public const int        DOUBLE_SIZEOF = 8;
        public const int        DECIMAL_SIZEOF = 16;
        public const int        FILENAME_MAXIMUM = 31;
        public const int        PATHNAME_MAXIMUM = 127;
        public const int        PATHSPEC_MAXIMUM = 255;
        public const int        PATH_MAXIMUM = 260;
        public const int        ENUM_MINIMUM = 0;
        public const int        ALPHA_MINIMUM = 0;
        /// <summary>
        /// The 8-bit channel ranges fit a byte, and the 16-bit ranges below fit a ushort.
        /// </summary>
        public const int        ALPHA_MAXIMUM = 255;
        public const int        ALPHA16_MINIMUM = 0;
        public const int        ALPHA16_MAXIMUM = 65535;
        public const int        RGB_MINIMUM = 0;
        public const int        RGB_MAXIMUM = 255;
        public const int        RGB16_MINIMUM = 0;
        public const int        RGB16_MAXIMUM = 65535;
        public const int        ANGLE_MINIMUM = 0;
        public const int        ANGLE_MAXIMUM = 360;
        public const int        ROTATION_MINIMUM = 0;
        public const int        ROTATION_MAXIMUM = 360;
        /// <summary>
        /// Six distinct codes, 0 to 5. They are defined separately from the 0-to-8 and 0-to-16
        /// neighbour codes in the Filter classes.
        /// </summary>
        public const int        DIRECTION_UP = 0;
        public const int        DIRECTION_DOWN = 1;
        public const int        DIRECTION_LEFT = 2;
        public const int        DIRECTION_RIGHT = 3;
        public const int        DIRECTION_FORWARD = 4;
        public const int        DIRECTION_BACKWARD = 5;
        /// <summary>
        /// 16384 is 2 to the 14th power.
        /// </summary>
        public const int        TEXTURE_SIZE_MAXIMUM = 16384;
        /// <summary>
        /// These alias OpenGL.API members. Because they are consts, those members must also be
        /// compile-time constants.
        /// </summary>
        public const int        GLFog = OpenGL.API.GL_FOG;
        public const int        GLFogMode = OpenGL.API.GL_FOG_MODE;
        public const int        GLLinear = OpenGL.API.GL_LINEAR;
        public const int        GLExp = OpenGL.API.GL_EXP;
        public const int        GLExp2 = OpenGL.API.GL_EXP2;
        public const int        GLFogColor = OpenGL.API.GL_FOG_COLOR;
        public const int        GLFogDensity = OpenGL.API.GL_FOG_DENSITY;
        public const int        GLFogStart = OpenGL.API.GL_FOG_START;
        public const int        GLFogEnd = OpenGL.API.GL_FOG_END;
    }
}
