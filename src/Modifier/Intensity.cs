/*
 * Scales every altitude of a Datamap by a factor derived from an integer intensity between -100
 * and 500, then clamps each result to the range 0 to 100. A positive intensity gives a factor of 1
 * + intensity/100. A zero or negative intensity gives (100 + intensity)/100. Execute clamps the
 * input, skips zero, and runs either the single-threaded Execute_S or the threaded Execute_T
 * depending on the map's size. In the threaded path, TIntensity workers scale their own strips of
 * rows of the shared map in place, and the map's properties are recalculated only after every
 * worker has joined.
 */
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    internal class Intensity
    {
        public const int INTENSITY_MINIMUM = -100;
        public const int INTENSITY_MAXIMUM = 500;
        public const int INTENSITY_DEFAULT = 0;

        /// <summary>
        /// Worker that applies an already converted multiplicative factor, not the raw integer
        /// intensity, to the rows from StripLineStart up to, but not including, StripLineEnd.
        /// </summary>
        private class TIntensity
        {
            private System.Threading.Thread m_oThread;
            private Datamap m_cDatamap;
            private float m_fIntensity;
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public System.Threading.Thread Thread { get { return m_oThread; } }

            public Datamap Datamap { set { m_cDatamap = value; } }
            public float Intensity { set { m_fIntensity = value; } }

            public BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }
            public int StripLineStart { set { m_iStripLineStart = value; } }
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            public TIntensity()
            {
                m_oThread = new System.Threading.Thread(new System.Threading.ThreadStart(Execute));
            }

            public void Execute()
            {
                int x, y;
                float fAltitude;
                int i1 = 0;
                int iWidth = m_cDatamap.Width;
                float[][] faArray = m_cDatamap.Array;

                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        fAltitude = faArray[y][x];
                        fAltitude *= m_fIntensity;

                        // Uses the outer class's MIN and MAX, so results stay within the range 0
                        // to 100.
                        if (fAltitude < MIN)
                        {
                            fAltitude = MIN;
                        }
                        if (fAltitude > MAX)
                        {
                            fAltitude = MAX;
                        }

                        faArray[y][x] = fAltitude;
                    }

                    // Progress is counted within the strip and is reported only if this worker was
                    // given a BackgroundWorker.
                    BackgroundWorkerProgress.Report.ReportProgress(i1++, m_cBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// The altitude bounds applied after scaling. MAX also serves as the divisor when the
        /// percentage is converted into a factor.
        /// </summary>
        private const float MIN = 0.0f;
        private const float MAX = 100.0f;

        /// <summary>
        /// Returns false only when the map fails the null, empty or zero altitude range check.
        /// Otherwise it returns true, because neither path reports a failure.
        /// </summary>
        public bool Execute(Datamap cDatamap, int iIntensity, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return false;
            }

            if (iIntensity < INTENSITY_MINIMUM)
            {
                iIntensity = INTENSITY_MINIMUM;
            }
            if (iIntensity > INTENSITY_MAXIMUM)
            {
                iIntensity = INTENSITY_MAXIMUM;
            }

            // A factor of exactly 1 would leave every value unchanged, so the method returns true
            // without changing anything.
            if (iIntensity == 0)
            {
                // Nothing to do.
                return true;
            }

            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                Execute_S(cDatamap, iIntensity, cBackgroundWorker);
            }
            else
            {
                Execute_T(cDatamap, iIntensity, cBackgroundWorker);
            }

            return true;
        }

        private void Execute_S(Datamap cDatamap, int iIntensity, BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            float fAltitude;
            float fIntensity;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] faArray = cDatamap.Array;

            if (iIntensity > 0)
            {
                // For example, intensity 50 gives 50/100 = 0.5, and adding 1 makes a factor of
                // 1.5. Intensity 500 gives 6.0.
                fIntensity = iIntensity / MAX;
                fIntensity++;
            }
            else
            {
                // For example, intensity -40 gives 60/100 = 0.6, and intensity -100 gives 0, which
                // flattens every altitude to 0.
                fIntensity = (100 + iIntensity) / MAX;
            }

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    fAltitude = faArray[y][x];
                    fAltitude *= fIntensity;

                    // The scaled value is clamped so it never goes below 0 or above 100. For
                    // example, 80 × 1.5 = 120 is stored as 100.
                    if (fAltitude < MIN)
                    {
                        fAltitude = MIN;
                    }
                    if (fAltitude > MAX)
                    {
                        fAltitude = MAX;
                    }

                    faArray[y][x] = fAltitude;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            cDatamap.CalculateProperties();
        }

        private void Execute_T(Datamap cDatamap, int iIntensity, BackgroundWorker cBackgroundWorker)
        {
            int i;
            float fIntensity;

            if (iIntensity > 0)
            {
                fIntensity = iIntensity / MAX;
                fIntensity++;
            }
            else
            {
                fIntensity = (100 + iIntensity) / MAX;
            }

            // The count is calculated before the per-index strip bounds are read in the setup
            // loop.
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

            // The interval is one strip's worth of rows, because only the first worker reports
            // progress.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadCount);

            TIntensity[] aI = new TIntensity[iThreadCount];

            for (i = 0; i < iThreadCount; i++)
            {
                aI[i] = new TIntensity();
                aI[i].Datamap = cDatamap;
                aI[i].Intensity = fIntensity;
                aI[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                aI[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }

            aI[0].BackgroundWorker = cBackgroundWorker;

            for (i = 0; i < iThreadCount; i++)
            {
                aI[i].Thread.Start();
            }

            for (i = 0; i < iThreadCount; i++)
            {
                // Every strip must be finished before the properties are recalculated from the new
                // values.
                aI[i].Thread.Join();
            }

            cDatamap.CalculateProperties();
        }
    }
}
