using System;
using System.Numerics;

using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES
{
    /// <summary>
    /// Decides how work is spread over the processor: how many worker threads run, whether an
    /// array is large enough to be split, and how its lines are split into strips, one strip per
    /// thread. A strip is the half-open line range [ArrayThreadStripLineStart(i),
    /// ArrayThreadStripLineEnd(i)); the strips of one layout are contiguous and cover every line
    /// exactly once.
    ///
    /// CalculateArrayThreadStripProperties sets up the layout that the ArrayThreadStripLine* calls
    /// read back. The layout is kept per calling thread, so workers started from different threads
    /// do not disturb each other's layout.
    /// </summary>
    internal static class Scaling
    {
        /// <summary>
        /// Arrays or maps with fewer elements than this run on the calling thread; starting
        /// workers would cost more than the loop itself.
        /// </summary>
        public const int THREAD_MINIMUM_ELEMENTS = 65536;

        [ThreadStatic] private static int[] m_iaStripLineStart;
        [ThreadStatic] private static int[] m_iaStripLineEnd;
        [ThreadStatic] private static int m_iStripCount;

        /// <summary>
        /// The number of worker threads to use: 1 when threading is off, the processor count when
        /// the thread setting is 0 (automatic), otherwise the thread setting.
        /// </summary>
        public static int GetThreadCount()
        {
            if (!Systemx.DoUseThreading) return 1;
            int iThreadCount = Systemx.ThreadCount;
            if (iThreadCount <= 0) iThreadCount = Environment.ProcessorCount;
            if (iThreadCount < 1) iThreadCount = 1;
            return iThreadCount;
        }

        /// <summary>
        /// The number of floats one vector instruction handles, or 0 when vectoring is off or has
        /// no hardware support.
        /// </summary>
        public static int GetSSEAVXCount()
        {
            if (!Systemx.DoUseVectoring) return 0;
            if (!Vector.IsHardwareAccelerated) return 0;
            return Vector<float>.Count;
        }

        /// <summary>
        /// Describes the vector width in use, for example "Vector Width: 256 bit".
        /// </summary>
        public static string GetSSEAVXString()
        {
            if (GetSSEAVXCount() == 0) return Properties.Resources.zScaling_SSEAVX_None;
            switch (Vector<byte>.Count * 8)
            {
                case 64: return Properties.Resources.zScaling_SSEAVX_064;
                case 128: return Properties.Resources.zScaling_SSEAVX_128;
                case 256: return Properties.Resources.zScaling_SSEAVX_256;
                case 512: return Properties.Resources.zScaling_SSEAVX_512;
                default: return string.Format(Properties.Resources.zScaling_SSEAVX_N, Vector<byte>.Count * 8, 1);
            }
        }

        /// <summary>
        /// The number of values worked on at the same time (vector width times threads), as
        /// status bar text. A SIMD count of 0 counts as one value per thread.
        /// </summary>
        public static string GetPopsCountString(int iSIMDCount, int iThreadCount)
        {
            int iPops = Math.Max(1, iSIMDCount) * Math.Max(1, iThreadCount);
            return string.Format(Properties.Resources.zScaling_SSEAVX_FLOPS, iPops);
        }

        /// <summary>
        /// The entries of the thread setting list. The position of an entry is the stored thread
        /// setting: 0 automatic, 1 one thread (no workers), n n threads.
        /// </summary>
        public static string[] GetThreadStringList()
        {
            int iMaximum = Math.Max(Environment.ProcessorCount, Systemx.ThreadCount);
            if (iMaximum < 1) iMaximum = 1;
            string[] zaList = new string[iMaximum + 1];
            zaList[0] = Properties.Resources.zScaling_Threading_Auto;
            zaList[1] = Properties.Resources.zScaling_Threading_OneThread;
            for (int i = 2; i <= iMaximum; i++)
            {
                zaList[i] = string.Format(Properties.Resources.zScaling_Threading_Threads, i);
            }
            return zaList;
        }

        /// <summary>
        /// True when a one-dimensional array of iLength elements should be split over threads.
        /// </summary>
        public static bool DoUseThreadMethod(int iLength)
        {
            if (GetThreadCount() < 2) return false;
            return iLength >= THREAD_MINIMUM_ELEMENTS;
        }

        /// <summary>
        /// True when a map of iWidth x iLength should be split into line strips over threads.
        /// </summary>
        public static bool DoUseThreadMethod(int iWidth, int iLength)
        {
            if (GetThreadCount() < 2) return false;
            if (iWidth < 1 || iLength < 2) return false;
            return (long)iWidth * iLength >= THREAD_MINIMUM_ELEMENTS;
        }

        /// <summary>
        /// True when an array should be split over threads that each work in whole vectors. The
        /// vector workers have no scalar tail, so the length must be a whole number of vectors.
        /// </summary>
        public static bool DoUseThreadVectorMethod(int iLength)
        {
            if (!Systemx.DoUseThreadingAndVectoring) return false;
            if (!Vector.IsHardwareAccelerated) return false;
            if (iLength % Vector<float>.Count != 0) return false;
            return DoUseThreadMethod(iLength);
        }

        /// <summary>
        /// Splits iLineCount lines into one strip per thread and returns the number of strips
        /// (at least 1, never more than the lines). Lines that do not divide evenly go one each to
        /// the first strips, so strip sizes differ by at most one line.
        /// </summary>
        public static int CalculateArrayThreadStripProperties(int iLineCount)
        {
            if (iLineCount < 0) iLineCount = 0;
            int iStripCount = Math.Min(GetThreadCount(), Math.Max(1, iLineCount));
            SetStrips(iStripCount, iLineCount, 1, iLineCount);
            return iStripCount;
        }

        /// <summary>
        /// As CalculateArrayThreadStripProperties, but every strip starts on a whole vector
        /// (a multiple of Vector&lt;float&gt;.Count) and every strip but the last holds whole
        /// vectors; the last strip ends at iLength.
        /// </summary>
        public static int CalculateArrayThreadStripPropertiesAligned(int iLength)
        {
            if (iLength < 0) iLength = 0;
            int iVectorCount = Vector<float>.Count;
            int iUnits = iLength / iVectorCount;
            int iStripCount = Math.Min(GetThreadCount(), Math.Max(1, iUnits));
            SetStrips(iStripCount, iUnits, iVectorCount, iLength);
            return iStripCount;
        }

        public static int ArrayThreadStripLineStart(int iStrip)
        {
            CheckStrip(iStrip);
            return m_iaStripLineStart[iStrip];
        }

        public static int ArrayThreadStripLineEnd(int iStrip)
        {
            CheckStrip(iStrip);
            return m_iaStripLineEnd[iStrip];
        }

        public static int ArrayThreadStripLineCount(int iStrip)
        {
            CheckStrip(iStrip);
            return m_iaStripLineEnd[iStrip] - m_iaStripLineStart[iStrip];
        }

        /// <summary>
        /// Splits iUnits units of iUnitSize lines into iStripCount contiguous strips; the last
        /// strip ends at iTotal.
        /// </summary>
        private static void SetStrips(int iStripCount, int iUnits, int iUnitSize, int iTotal)
        {
            m_iaStripLineStart = new int[iStripCount];
            m_iaStripLineEnd = new int[iStripCount];
            m_iStripCount = iStripCount;

            int iBase = iUnits / iStripCount;
            int iExtra = iUnits % iStripCount;
            int iUnit = 0;
            for (int i = 0; i < iStripCount; i++)
            {
                m_iaStripLineStart[i] = iUnit * iUnitSize;
                iUnit += iBase + (i < iExtra ? 1 : 0);
                m_iaStripLineEnd[i] = iUnit * iUnitSize;
            }
            m_iaStripLineEnd[iStripCount - 1] = iTotal;
        }

        private static void CheckStrip(int iStrip)
        {
            if (m_iaStripLineStart == null || iStrip < 0 || iStrip >= m_iStripCount)
            {
                throw new ArgumentOutOfRangeException(nameof(iStrip));
            }
        }
    }
}
