/*
 * Quantizes the heights of a Datamap into a fixed number of equal-width steps between Low and Low
 * plus Range, moving each value up to the top of the step it falls in. Execute clamps the level
 * count to 2..256 and chooses Execute_S, or Execute_T with TBitLevel workers per row strip. Both
 * paths build the same threshold table and then make one pass per level in ascending order, so a
 * value already moved onto a threshold is not moved again by a later pass.
 */
using System.ComponentModel;
using System.Threading;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
    internal class BitLevel
    {
        public const int BITLEVELS_MINIMUM  =  2;
        public const int BITLEVELS_MAXIMUM  =  256;
        public const int BITLEVELS_DEFAULT  =  32;



        public bool Execute(Datamap          cDatamap,
                            int              iBitLevels,
                            BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;



            // Clamping keeps the threshold table between 3 and 257 floats.
            if (iBitLevels < BITLEVELS_MINIMUM)
                iBitLevels = BITLEVELS_MINIMUM;

            if (iBitLevels > BITLEVELS_MAXIMUM)
                iBitLevels = BITLEVELS_MAXIMUM;



            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
                Execute_S(cDatamap, iBitLevels, cBackgroundWorker);
            else
                Execute_T(cDatamap, iBitLevels, cBackgroundWorker);

            return true;
        }


        private bool Execute_S(Datamap          cDatamap,
                               int              iBitLevels,
                               BackgroundWorker cBackgroundWorker)
        {
            int      x, y, i;
            float    fBitDelta;
            float[]  faBitLevel;
            int      iWidth         =  cDatamap.Width;
            int      iLength        =  cDatamap.Length;
            float    fLow           =  cDatamap.Low;
            float[][] faMap         =  cDatamap.Array;


            try
            {
                // One slot per threshold plus slot 0 as the lower bound of the first step; an
                // allocation failure is reported through ErrorManager and the method returns
                // false.
                faBitLevel = new float[iBitLevels + 1];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }


            // Step size and thresholds are built from the map's current Low and Range. For
            // example, with Low 0, Range 100 and 4 levels, the step is 25 and the thresholds are
            // 25, 50, 75 and 100.
            fBitDelta         =  cDatamap.Range / iBitLevels;
            faBitLevel[0]     =  -1; // ensure smallest value descends...

            for (x = 1; x <= iBitLevels; x++)
            {
                faBitLevel[x] =  fLow + (x * fBitDelta);
            }

            // Progress here counts passes over the thresholds, not rows, so the interval is the
            // level count.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iBitLevels);


            // Passes must run in ascending order: a value moved to threshold i+1 equals the lower
            // bound of the next pass and fails its strict greater-than test, so each value moves
            // at most once.
            for (i = 0; i < iBitLevels; i++)
            {
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // Thresholds 25, 50, 75, 100: a value of 30 fails pass 0 because it is
                        // above 25, becomes 50 in pass 1, and in pass 2 is not above 50 so it
                        // stays. The last pass skips the upper test, so any value above the last
                        // lower bound lands on the top step. The & and | evaluate both sides, and
                        // i+1 is at most iBitLevels, so the index stays in bounds.
                        if (faMap[y][x] > faBitLevel[i] & (i == iBitLevels - 1 | faMap[y][x] <= faBitLevel[i + 1]))
                            faMap[y][x] = faBitLevel[i + 1];
                    }
                }

                BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            }

            // Runs after all passes so Low, Range and the other properties describe the quantized
            // map.
            cDatamap.CalculateProperties();

            faBitLevel = null;

            return true;
        }

        private bool Execute_T(Datamap          cDatamap,
                               int              iBitLevels,
                               BackgroundWorker cBackgroundWorker)
        {
            int      i;
            float    fBitDelta;
            float[]  faBitLevel;
            float    fLow           =  cDatamap.Low;


            try
            {
                faBitLevel = new float[iBitLevels + 1];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }


            // Same table as in Execute_S, built once here and shared read-only by every worker.
            fBitDelta          =  cDatamap.Range / iBitLevels;
            faBitLevel[0]      =  -1; // ensure smallest value descends...

            for (i = 1; i <= iBitLevels; i++)
            {
                faBitLevel[i]  =  fLow + (i * fBitDelta);
            }


            int      iLength    =  cDatamap.Length;
            int      iThreads   =  Scaling.CalculateArrayThreadStripProperties(iLength);

            // The interval is the level count because each worker reports once per pass, not once
            // per row.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iBitLevels);

            TBitLevel[]    cBitLevel  =  new TBitLevel[iThreads];



            for (i = 0; i < iThreads; i++)
            {
                cBitLevel[i]                 = new TBitLevel();

                cBitLevel[i].Datamap         = cDatamap;
                cBitLevel[i].BitLevels       = iBitLevels;
                cBitLevel[i].BitLevelsArray  = faBitLevel;
                cBitLevel[i].StripLineStart  = Scaling.ArrayThreadStripLineStart(i);
                cBitLevel[i].StripLineEnd    = Scaling.ArrayThreadStripLineEnd(i);
            }

            // Only the first worker receives the BackgroundWorker; the others pass null to
            // ReportProgress.
            cBitLevel[0].BackgroundWorker    = cBackgroundWorker;


            for (i = 0; i < iThreads; i++)
            {
                // All workers start before any is joined; each rewrites only the rows of its own
                // strip, so the workers never write the same cell.
                cBitLevel[i].Thread.Start();
            }

            for (i = 0; i < iThreads; i++)
            {
                // After these joins every strip has finished all its passes, so
                // CalculateProperties below sees the final map.
                cBitLevel[i].Thread.Join();
            }

            cDatamap.CalculateProperties();

            return true;
        }




        /// <summary>
        /// Worker for one row strip; it receives the shared threshold table and runs every pass
        /// over its own rows only.
        /// </summary>
        private class TBitLevel
        {
            private Thread           m_oThread;
            private Datamap          m_cDatamap;
            private int              m_iBitLevels;
            private float[]          m_faBitLevels;
            private BackgroundWorker m_cBackgroundWorker;
            private int              m_iStripLineStart;
            private int              m_iStripLineEnd;



            public Thread Thread
            {
                get { return m_oThread; }
            }

            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }

            public int BitLevels
            {
                set { m_iBitLevels = value; }
            }

            public float[] BitLevelsArray
            {
                set { m_faBitLevels = value; }
            }

            public BackgroundWorker BackgroundWorker
            {
                set { m_cBackgroundWorker = value; }
            }

            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }

            public int StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }



            public TBitLevel()
            {
                m_oThread  = new Thread(new ThreadStart(Execute));
            }


            public void Execute()
            {
                int      i, x, y;
                int      iWidth     =  m_cDatamap.Width;
                float[][] faMap     =  m_cDatamap.Array;

                // Each worker runs all passes in ascending order over its strip, which keeps the
                // move-at-most-once rule within its rows even though strips advance independently.
                for (i = 0; i < m_iBitLevels; i++)
                {
                    for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                    {
                        for (x = 0; x < iWidth; x++)
                        {
                            if (faMap[y][x] > m_faBitLevels[i] & (i == m_iBitLevels - 1 | faMap[y][x] <= m_faBitLevels[i + 1]))
                                faMap[y][x] = m_faBitLevels[i + 1];
                        }
                    }

                    // Reports the pass index i, so progress follows the passes of the first
                    // worker, the only one holding the BackgroundWorker.
                    BackgroundWorkerProgress.Report.ReportProgress(i, m_cBackgroundWorker);
                }
            }
        }
    }
}
