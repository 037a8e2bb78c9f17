/*
 * Issues long identifiers from the local clock's current tick count, bounded by DateTime's range.
 */
using System;

namespace QUAMERA.HMES
{
    internal static class GUID
    {
        public static long GUID_MINIMUM = DateTime.MinValue.Ticks;
        public static long GUID_MAXIMUM = DateTime.MaxValue.Ticks;

        public static long GetGUID()
        {
            return System.DateTime.Now.Ticks;
        }
    }
}
