using System;

namespace QUAMERA.HMES
{
    /// <summary>
    /// Math helpers: angle conversion, safe division and roots, range scalars and powers of two.
    /// </summary>
    internal static class Mathx
    {
        private const double DEGREES_TO_RADIANS = Math.PI / 180.0;
        private const double RADIANS_TO_DEGREES = 180.0 / Math.PI;

        public static T Clamp<T>(T value, T minimum, T maximum) where T : IComparable<T>
        {
            if (value.CompareTo(minimum) < 0) return minimum;
            if (value.CompareTo(maximum) > 0) return maximum;
            return value;
        }

        public static T Min<T>(T a, T b, T c) where T : IComparable<T>
        {
            T result = a;
            if (b.CompareTo(result) < 0) result = b;
            if (c.CompareTo(result) < 0) result = c;
            return result;
        }

        public static T Max<T>(T a, T b, T c) where T : IComparable<T>
        {
            T result = a;
            if (b.CompareTo(result) > 0) result = b;
            if (c.CompareTo(result) > 0) result = c;
            return result;
        }

        public static float DegreesToRadians(float fDegrees)
        {
            return (float)(fDegrees * DEGREES_TO_RADIANS);
        }

        public static double DegreesToRadians(double dDegrees)
        {
            return dDegrees * DEGREES_TO_RADIANS;
        }

        public static float RadiansToDegrees(float fRadians)
        {
            return (float)(fRadians * RADIANS_TO_DEGREES);
        }

        public static double RadiansToDegrees(double dRadians)
        {
            return dRadians * RADIANS_TO_DEGREES;
        }

        /// <summary>
        /// Brings an angle into 0 (inclusive) to 360 (exclusive): -90 gives 270, 450 gives 90.
        /// </summary>
        public static float NormalizeDegrees(float fDegrees)
        {
            float fResult = fDegrees % 360.0f;
            if (fResult < 0.0f) fResult += 360.0f;
            if (fResult >= 360.0f) fResult -= 360.0f;
            return fResult;
        }

        /// <summary>
        /// Division that gives 0 instead of infinity or NaN when the divisor is 0.
        /// </summary>
        public static float DivideSafe(float fDividend, float fDivisor)
        {
            if (fDivisor == 0.0f) return 0.0f;
            return fDividend / fDivisor;
        }

        public static double DivideSafe(double dDividend, double dDivisor)
        {
            if (dDivisor == 0.0) return 0.0;
            return dDividend / dDivisor;
        }

        /// <summary>
        /// Square root that gives 0 for values below 0.
        /// </summary>
        public static float SqrtSafe(float fValue)
        {
            if (!(fValue > 0.0f)) return 0.0f;
            return (float)Math.Sqrt(fValue);
        }

        /// <summary>
        /// The iN-th root of fValue: NthRoot(8, 3) is 2. A negative value has a real root only for
        /// odd iN (NthRoot(-8, 3) is -2); for even iN it gives NaN.
        /// </summary>
        public static float NthRoot(float fValue, int iN)
        {
            if (fValue < 0.0f && (iN % 2) != 0)
            {
                return -(float)Math.Pow(-fValue, 1.0 / iN);
            }
            return (float)Math.Pow(fValue, 1.0 / iN);
        }

        /// <summary>
        /// The factor that maps the range low..high onto minimum..maximum after low is subtracted:
        /// (value - low) * factor + minimum. Low 20, high 60 onto 0..100 gives 2.5. An empty range
        /// (low equal to high) gives 0.
        /// </summary>
        public static float NormalizeScalar(float fLow, float fHigh, float fMinimum, float fMaximum)
        {
            return DivideSafe(fMaximum - fMinimum, fHigh - fLow);
        }

        public static double NormalizeScalar(double dLow, double dHigh, double dMinimum, double dMaximum)
        {
            return DivideSafe(dMaximum - dMinimum, dHigh - dLow);
        }

        /// <summary>
        /// The factor that maps low..high onto 0..255 after low is subtracted.
        /// </summary>
        public static double NormalizeTo8bitScalar(double dLow, double dHigh)
        {
            return DivideSafe(255.0, dHigh - dLow);
        }

        /// <summary>
        /// The factor that maps low..high onto 0..65535 after low is subtracted.
        /// </summary>
        public static double NormalizeTo16bitScalar(double dLow, double dHigh)
        {
            return DivideSafe(65535.0, dHigh - dLow);
        }

        /// <summary>
        /// The factor that maps low..high onto 0..100 after low is subtracted.
        /// </summary>
        public static double NormalizeTo100Scalar(double dLow, double dHigh)
        {
            return DivideSafe(100.0, dHigh - dLow);
        }

        /// <summary>
        /// The factor that maps an integer range low..high onto the float datamap range
        /// Arrayx.FLOAT_MINIMUM..Arrayx.FLOAT_MAXIMUM: ScalerToFloat(0, 255) is 100 / 255.
        /// </summary>
        public static float ScalerToFloat(int iLow, int iHigh)
        {
            return DivideSafe(Arrayx.FLOAT_MAXIMUM - Arrayx.FLOAT_MINIMUM, (float)(iHigh - iLow));
        }

        /// <summary>
        /// The factor that maps the float range low..high onto 0..255.
        /// </summary>
        public static float ScalerToByte(float fLow, float fHigh)
        {
            return DivideSafe(255.0f, fHigh - fLow);
        }

        /// <summary>
        /// The factor that maps the float range low..high onto 0..65535.
        /// </summary>
        public static float ScalerToUShort(float fLow, float fHigh)
        {
            return DivideSafe(65535.0f, fHigh - fLow);
        }

        /// <summary>
        /// Converts to decimal, limited to the decimal range; NaN gives 0.
        /// </summary>
        public static decimal ToDecimalSafe(double dValue)
        {
            if (double.IsNaN(dValue)) return 0m;
            if (dValue >= (double)decimal.MaxValue) return decimal.MaxValue;
            if (dValue <= (double)decimal.MinValue) return decimal.MinValue;
            return (decimal)dValue;
        }

        public static bool IsPowerOfTwo(int iValue)
        {
            return iValue > 0 && (iValue & (iValue - 1)) == 0;
        }

        /// <summary>
        /// True for one less than a power of two: 1, 3, 7, ..., 127, 255.
        /// </summary>
        public static bool IsPowerOfTwoMinusOne(int iValue)
        {
            return iValue > 0 && iValue < int.MaxValue && IsPowerOfTwo(iValue + 1);
        }

        public static bool IsPowerOfTwoOrMinusOne(int iValue)
        {
            return IsPowerOfTwo(iValue) || IsPowerOfTwoMinusOne(iValue);
        }

        /// <summary>
        /// The power of two nearest to iValue within iMinimum..iMaximum (both powers of two). Of
        /// two equally near powers the larger is taken: 700 gives 512, 800 gives 1024.
        /// </summary>
        public static int GetNearestPowerOfTwo(int iValue, int iMinimum, int iMaximum)
        {
            if (iValue <= iMinimum) return iMinimum;
            if (iValue >= iMaximum) return iMaximum;
            int iLower = iMinimum;
            while (iLower * 2 <= iValue && iLower * 2 <= iMaximum) iLower *= 2;
            if (iLower == iValue || iLower >= iMaximum) return iLower;
            int iUpper = iLower * 2;
            return (iValue - iLower) < (iUpper - iValue) ? iLower : iUpper;
        }
    }
}
