using System;

namespace QUAMERA.HMES.WinForms
{
    /// <summary>
    /// Converts between the float values of datamaps and devices and the integer positions of track
    /// bars. A track bar position counts hundredths of a float value and thousandths of a datamap
    /// value, so a 0 to 100 datamap range gives positions 0 to 100000. Positions are rounded to the
    /// nearest step and held inside the int range.
    /// </summary>
    internal static class TrackBarx
    {
        private const double DATAMAP_SCALE = 1000.0;
        private const double FLOAT_SCALE = 100.0;

        public static int DatamapToTrackBar(float fValue)
        {
            return ToPosition(fValue * DATAMAP_SCALE);
        }

        public static float TrackBarToDatamap(int iPosition)
        {
            return (float)(iPosition / DATAMAP_SCALE);
        }

        public static int FloatToTrackBar(float fValue)
        {
            return ToPosition(fValue * FLOAT_SCALE);
        }

        public static float TrackBarToFloat(int iPosition)
        {
            return (float)(iPosition / FLOAT_SCALE);
        }

        private static int ToPosition(double dValue)
        {
            if (double.IsNaN(dValue)) return 0;
            dValue = Math.Round(dValue, MidpointRounding.AwayFromZero);
            if (dValue >= int.MaxValue) return int.MaxValue;
            if (dValue <= int.MinValue) return int.MinValue;
            return (int)dValue;
        }
    }
}
