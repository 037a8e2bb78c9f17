using static QUAMERA.HMES.FileScale.Common;
using Saturate = QUAMERA.HMES.DataTypes.Convert;

namespace QUAMERA.HMES.FileScale
{
    /// <summary>
    /// Converts a map value to a sample of a file's data type, as the LibTIF writers do: Normal
    /// maps the map's 0..100 onto the type's whole range (0..1 for floating point types; signed
    /// types from their minimum), Scale maps the map's range fLow..fHigh onto
    /// ScaleValues.LowValue..HighValue. Results outside the type clamp to its limits.
    /// </summary>
    internal static class Convert
    {
        public static byte FloatToByte(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return Saturate.DoubleToByte(ToRange(eFileScale, f, fLow, fHigh, byte.MinValue, byte.MaxValue));
        }

        public static sbyte FloatToSByte(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return Saturate.DoubleToSByte(ToRange(eFileScale, f, fLow, fHigh, sbyte.MinValue, sbyte.MaxValue));
        }

        public static short FloatToShort(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return Saturate.DoubleToInt16(ToRange(eFileScale, f, fLow, fHigh, short.MinValue, short.MaxValue));
        }

        public static ushort FloatToUShort(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return Saturate.DoubleToUInt16(ToRange(eFileScale, f, fLow, fHigh, ushort.MinValue, ushort.MaxValue));
        }

        public static int FloatToInt(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return Saturate.DoubleToInt32(ToRange(eFileScale, f, fLow, fHigh, int.MinValue, int.MaxValue));
        }

        public static uint FloatToUInt(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return Saturate.DoubleToUInt32(ToRange(eFileScale, f, fLow, fHigh, uint.MinValue, uint.MaxValue));
        }

        public static long FloatToLong(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return Saturate.DoubleToInt64(ToRange(eFileScale, f, fLow, fHigh, long.MinValue, long.MaxValue));
        }

        public static ulong FloatToULong(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return Saturate.DoubleToUInt64(ToRange(eFileScale, f, fLow, fHigh, ulong.MinValue, ulong.MaxValue));
        }

        public static float FloatToSingle(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return (float)ToRange(eFileScale, f, fLow, fHigh, 0.0, 1.0);
        }

        public static double FloatToDouble(EFileScale eFileScale, float f, float fLow, float fHigh)
        {
            return ToRange(eFileScale, f, fLow, fHigh, 0.0, 1.0);
        }

        /// <summary>
        /// A file scale value for a decimal editor; throws OverflowException beyond decimal's range.
        /// </summary>
        public static decimal ToDecimal(double d)
        {
            return System.Convert.ToDecimal(d);
        }

        private static double ToRange(EFileScale eFileScale, float f, float fLow, float fHigh, double dMinimum, double dMaximum)
        {
            if (eFileScale == EFileScale.Scale)
                return ScaleValues.GetScaledValue(f, fLow, fHigh);

            return dMinimum + f / 100.0 * (dMaximum - dMinimum);
        }
    }
}
