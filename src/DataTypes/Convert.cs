/*
 * Converts double and float to each integer type with saturation and rounding. Values below the
 * target's range clamp to its minimum, or to 0 for unsigned types, and values above clamp to its
 * maximum. Values in range get 0.5 added, or subtracted when negative, before the truncating cast,
 * so halves round away from zero. NaN fails every comparison and reaches the final cast. The
 * remaining helpers round without clamping and map between the signed and unsigned 16-bit ranges
 * by an offset.
 */
using System;

namespace QUAMERA.HMES.DataTypes
{
    static class Convert
    {
        public static byte DoubleToByte(double d)
        {
            if (d < 0)
                return 0;
            if (d > 255)
                return 255;
            // 2.5 becomes 3.0 and casts to 3; 2.49 becomes 2.99 and casts to 2.
            return (byte)(d + 0.5);
        }
        public static short DoubleToInt16(double d)
        {
            if (d < 0)
            {
                if (d < -32768)
                    return Int16.MinValue;
                // A cast truncates toward zero, so subtracting first rounds negatives away from
                // zero: -2.5 → -3.0 → -3, and -2.4 → -2.9 → -2.
                return (short)(d - 0.5);
            }
            if (d > 32767)
                return Int16.MaxValue;
            return (short)(d + 0.5);
        }
        public static int DoubleToInt32(double d)
        {
            if (d < 0)
            {
                if (d < -2147483648)
                    return Int32.MinValue;
                return (int)(d - 0.5);
            }
            if (d > 2147483647)
                return Int32.MaxValue;
            return (int)(d + 0.5);
        }
        public static long DoubleToInt64(double d)
        {
            if (d < 0)
            {
                // The literal is exactly -2^63, which long can hold, so only values strictly below
                // it clamp.
                if (d < -9.223372036854776E18)
                    return Int64.MinValue;
                return (long)(d - 0.5);
            }
            // The literal is exactly 2^63, one past long.MaxValue, so the comparison is >= and
            // 2^63 itself clamps.
            if (d >= 9.223372036854776E18)
                return Int64.MaxValue;
            return (long)(d + 0.5);
        }
        public static sbyte DoubleToSByte(double d)
        {
            if (d < 0)
            {
                if (d < -128)
                    return SByte.MinValue;
                return (sbyte)(d - 0.5);
            }
            if (d > 127)
                return SByte.MaxValue;
            return (sbyte)(d + 0.5);
        }
        public static ushort DoubleToUInt16(double d)
        {
            if (d < 0)
                return 0;
            if (d > 65535)
                return UInt16.MaxValue;
            return (ushort)(d + 0.5);
        }
        public static uint DoubleToUInt32(double d)
        {
            if (d < 0)
                return 0;
            // 4294967295.4 + 0.5 = 4294967295.9, which still truncates within range to
            // uint.MaxValue.
            if (d > 4294967295)
                return UInt32.MaxValue;
            return (uint)(d + 0.5);
        }
        public static ulong DoubleToUInt64(double d)
        {
            if (d < 0)
                return 0;
            // The nearest double to ulong.MaxValue is 2^64, so 2^64 and above clamp here.
            if (d >= 1.8446744073709552E19)
                return UInt64.MaxValue;
            return (ulong)(d + 0.5);
        }
        public static byte FloatToByte(float f)
        {
            if (f < 0)
                return 0;
            if (f > 255)
                return 255;
            return (byte)(f + 0.5f);
        }
        public static short FloatToInt16(float f)
        {
            if (f < 0)
            {
                if (f < -32768)
                    return Int16.MinValue;
                return (short)(f - 0.5f);
            }
            if (f > 32767)
                return Int16.MaxValue;
            return (short)(f + 0.5f);
        }
        public static int FloatToInt32(float f)
        {
            if (f < 0)
            {
                if (f < -2147483648)
                    return Int32.MinValue;
                return (int)(f - 0.5f);
            }
            if (f > 2147483647)
                return Int32.MaxValue;
            return (int)(f + 0.5f);
        }
        public static long FloatToInt64(float f)
        {
            if (f < 0)
            {
                if (f < -9.223372E18f)
                    return Int64.MinValue;
                return (long)(f - 0.5f);
            }
            if (f > 9.223372E18f)
                return Int64.MaxValue;
            return (long)(f + 0.5f);
        }
        public static sbyte FloatToSByte(float f)
        {
            if (f < 0)
            {
                if (f < -128)
                    return SByte.MinValue;
                return (sbyte)(f - 0.5f);
            }
            if (f > 127)
                return SByte.MaxValue;
            return (sbyte)(f + 0.5f);
        }
        public static ushort FloatToUInt16(float f)
        {
            if (f < 0)
                return 0;
            if (f > 65535)
                return UInt16.MaxValue;
            return (ushort)(f + 0.5f);
        }
        public static uint FloatToUInt32(float f)
        {
            if (f < 0)
                return 0;
            if (f > 4294967295)
                return UInt32.MaxValue;
            return (uint)(f + 0.5f);
        }
        public static ulong FloatToUInt64(float f)
        {
            if (f < 0)
                return 0;
            if (f > 1.8446744E19f)
                return UInt64.MaxValue;
            return (ulong)(f + 0.5f);
        }
        /// <summary>
        /// Shifts the range up by 32768 and keeps the order: -32768 → 0, 0 → 32768, 32767 → 65535.
        /// UShortToShort reverses it.
        /// </summary>
        public static ushort ShortToUShort(short sValue)
        {
            return (ushort)((int)sValue + 32768);
        }
        /// <summary>
        /// Adds 0.5 and truncates without clamping or a sign case: 2.5 gives 3, and -2.7 gives -2.
        /// </summary>
        public static int ToIntRound(float f)
        {
            return (int)(f+0.5f);
        }
        public static int ToIntRound(double d)
        {
            return (int)(d + 0.5);
        }
        public static uint ToUIntRound(float f)
        {
            return (uint)(f + 0.5f);
        }
        public static uint ToUIntRound(double d)
        {
            return (uint)(d + 0.5);
        }
        public static short UShortToShort(ushort usValue)
        {
            // Inverse of ShortToUShort: 0 → -32768, 32768 → 0, 65535 → 32767.
            return (short)((int)usValue - 32768);
        }
    }
}
