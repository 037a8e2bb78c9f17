namespace QUAMERA.HMES
{
    /// <summary>
    /// Progress bar values.
    /// </summary>
    internal static class ProgressBarx
    {
        /// <summary>
        /// The percentage (0 to 100) that iValue steps of iLength make; 0 for an empty length.
        /// </summary>
        public static int GetProgressValueFromLength(long iValue, long iLength)
        {
            if (iLength <= 0)
                return 0;

            long lPercent = iValue * 100 / iLength;
            return (int)((lPercent < 0) ? 0 : (lPercent > 100) ? 100 : lPercent);
        }
    }
}
