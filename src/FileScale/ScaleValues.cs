namespace QUAMERA.HMES.FileScale
{
    /// <summary>
    /// The value range of the file being loaded (or the range a scaled export maps onto). The
    /// loaders call Default and set VoidValue from the file's header, then Reset and SetNewValue
    /// for every sample they read; samples equal to VoidValue mark the file as having voids and
    /// stay out of the range. GIS.Common and the file scale dialog read the result.
    /// </summary>
    internal static class ScaleValues
    {
        /// <summary>
        /// The no-data value that no file has until its header gives one.
        /// </summary>
        private const double VOIDVALUE_DEFAULT = double.NaN;

        public static double LowValue { get; set; }

        public static double HighValue { get; set; }

        public static double VoidValue { get; set; } = VOIDVALUE_DEFAULT;

        public static bool HasVoids { get; set; }

        /// <summary>
        /// No range, no voids and no void value.
        /// </summary>
        public static void Default()
        {
            LowValue = 0.0;
            HighValue = 0.0;
            VoidValue = VOIDVALUE_DEFAULT;
            HasVoids = false;
        }

        /// <summary>
        /// Starts a new scan: the range is empty until the first SetNewValue. VoidValue stays.
        /// </summary>
        public static void Reset()
        {
            LowValue = double.MaxValue;
            HighValue = double.MinValue;
            HasVoids = false;
        }

        public static void SetNewValue(double dValue)
        {
            if (dValue == VoidValue)
            {
                HasVoids = true;
                return;
            }
            if (dValue < LowValue)
                LowValue = dValue;
            if (dValue > HighValue)
                HighValue = dValue;
        }

        /// <summary>
        /// Maps dValue from the range dLow..dHigh (a map's own range) onto LowValue..HighValue.
        /// An empty source range gives LowValue.
        /// </summary>
        public static double GetScaledValue(double dValue, double dLow, double dHigh)
        {
            if (dHigh == dLow)
                return LowValue;

            return LowValue + (dValue - dLow) / (dHigh - dLow) * (HighValue - LowValue);
        }
    }
}
