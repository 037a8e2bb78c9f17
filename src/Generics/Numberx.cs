// Most callers use Numberx without a using of this namespace, so it is imported for the whole
// program here.
global using QUAMERA.HMES.Generics;
// MathCurve/SplineCurve.cs names it Global.Numberx.
global using Global = QUAMERA.HMES.Generics;

using System;

namespace QUAMERA.HMES.Generics
{
    /// <summary>
    /// Number helpers: clamping, ordering, rounding conversions and percentages.
    /// </summary>
    internal static class Numberx
    {
        /// <summary>
        /// Returns value limited to minimum..maximum. A value below minimum gives minimum, one above
        /// maximum gives maximum. Also called as an extension: iValue.Clamp(0, 255).
        /// </summary>
        public static T Clamp<T>(this T value, T minimum, T maximum) where T : IComparable<T>
        {
            if (value.CompareTo(minimum) < 0) return minimum;
            if (value.CompareTo(maximum) > 0) return maximum;
            return value;
        }

        /// <summary>
        /// Swaps the two values when the first is the larger, so that low &lt;= high afterwards.
        /// </summary>
        public static void NumericalOrder<T>(ref T low, ref T high) where T : IComparable<T>
        {
            if (low.CompareTo(high) > 0)
            {
                T temp = low;
                low = high;
                high = temp;
            }
        }

        /// <summary>
        /// Rounds to the nearest integer, halves away from zero (2.5 gives 3, -2.5 gives -3).
        /// </summary>
        public static int ToIntRound(double dValue)
        {
            return DoubleToInt32(dValue);
        }

        /// <summary>
        /// Rounds to the nearest integer, halves away from zero; values outside the Int32 range
        /// give Int32.MinValue or Int32.MaxValue, NaN gives 0.
        /// </summary>
        public static int DoubleToInt32(double dValue)
        {
            if (double.IsNaN(dValue)) return 0;
            double dRounded = Math.Round(dValue, MidpointRounding.AwayFromZero);
            if (dRounded >= int.MaxValue) return int.MaxValue;
            if (dRounded <= int.MinValue) return int.MinValue;
            return (int)dRounded;
        }

        public static int FloatToInt32(float fValue)
        {
            return DoubleToInt32(fValue);
        }

        /// <summary>
        /// Returns iPercent percent of iValue, rounded: Percent(512, 50) is 256.
        /// </summary>
        public static int Percent(int iValue, int iPercent)
        {
            return DoubleToInt32((double)iValue * iPercent / 100.0);
        }

        /// <summary>
        /// Returns how many percent iPart is of iWhole: PercentOf(256, 512) is 50. A zero whole
        /// gives 0.
        /// </summary>
        public static double PercentOf(int iPart, int iWhole)
        {
            if (iWhole == 0) return 0.0;
            return (double)iPart * 100.0 / iWhole;
        }

        /// <summary>
        /// Rounds lValue up to the next multiple of lMultiple: RoundUp(36, 16) is 48, RoundUp(48, 16)
        /// is 48.
        /// </summary>
        public static long RoundUp(long lValue, long lMultiple)
        {
            if (lMultiple <= 0) return lValue;
            long lRemainder = lValue % lMultiple;
            if (lRemainder == 0) return lValue;
            if (lValue < 0) return lValue - lRemainder;
            return lValue + (lMultiple - lRemainder);
        }

        public static bool IsEven(long lValue)
        {
            return (lValue % 2) == 0;
        }

        /// <summary>
        /// Integer division rounded to the nearest whole number, halves away from zero:
        /// IntDivideWithRounding(7, 2) is 4. A zero divisor gives 0.
        /// </summary>
        public static int IntDivideWithRounding(int iDividend, int iDivisor)
        {
            if (iDivisor == 0) return 0;
            return DoubleToInt32((double)iDividend / iDivisor);
        }
    }
}
