/*
 * Turns a datamap into a mask with two levels: each height between a lower and an upper bound
 * becomes one level, and every other height becomes the other. The inside level is 100 and the
 * outside level 0, unless the invert flag swaps them. Execute clamps both bounds to 0 to 100,
 * skips equal bounds, and chooses by map size between a pass on the calling thread and a threaded
 * pass. Execute_S processes all rows itself. Execute_T hands strips of rows to TMinMax threads
 * that write into the same array, and joins them before recalculating the map's properties.
 */
using System.ComponentModel;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Sets the values inside a min/max band to one level and the values outside it to another
    /// </summary>
    class MinMax
    {
        #region Constants
        /// <summary>
        /// The default band runs from 48 to 52, around the middle of the 0 to 100 scale.
        /// </summary>
        public const float MIN_DEFAULT = 48.0f;
        public const float MAX_DEFAULT = 52.0f;

        /// <summary>
        /// Bounds are clamped into this range, and its two ends are also the two output levels.
        /// </summary>
        public const float MINMAX_MINIMUM = 0.0f;
        public const float MINMAX_MAXIMUM = 100.0f;

        /// <summary>
        /// Off by default, which gives 100 inside the band and 0 outside it.
        /// </summary>
        public const bool DOINVERT_DEFAULT = false;
        #endregion Constants

        public bool Execute(Datamap cDatamap, float fMin, float fMax, bool nInvert, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return false;
            }

            if (fMin < MINMAX_MINIMUM)
            {
                fMin = MINMAX_MINIMUM;
            }

            if (fMin > MINMAX_MAXIMUM)
            {
                fMin = MINMAX_MAXIMUM;
            }

            if (fMax < MINMAX_MINIMUM)
            {
                fMax = MINMAX_MINIMUM;
            }

            if (fMax > MINMAX_MAXIMUM)
            {
                fMax = MINMAX_MAXIMUM;
            }

            // Equal bounds leave the map as it is and still return true. Bounds are not reordered,
            // so a minimum above the maximum sends every value to the outer level.
            if (fMin == fMax)
            {
                //Do nothing
                return true;
            }

            // Both passes give the same result. The choice depends only on width and length, and
            // true is returned after either one runs.
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                Execute_S(cDatamap, fMin, fMax, nInvert, cBackgroundWorker);
            }
            else
            {
                Execute_T(cDatamap, fMin, fMax, nInvert, cBackgroundWorker);
            }

            return true;
        }

        /// <summary>
        /// Applies the min/max band to the datamap on a single thread
        /// </summary>
        public void Execute_S(Datamap cDatamap, float fMin, float fMax, bool nInvert, BackgroundWorker cBackgroundWorker)
        {
            int iX,
                iY;
            float fOuter,
                fInner;
            int iWidth,
                iLength;
            float[][] afValue;

            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;
            afValue = cDatamap.Array;

            // Without invert, inside is 100 and outside is 0. With invert the two levels swap.
            if (!nInvert)
            {
                fOuter = MINMAX_MINIMUM;
                fInner = MINMAX_MAXIMUM;
            }
            else
            {
                fOuter = MINMAX_MAXIMUM;
                fInner = MINMAX_MINIMUM;
            }

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);
            for (iY = 0; iY < iLength; iY++)
            {
                for (iX = 0; iX < iWidth; iX++)
                {
                    // The band is inclusive at both ends: with bounds 48 and 52, the values 48 and
                    // 52 become the inner level, while 47.9 and 52.1 become the outer level.
                    if (afValue[iY][iX] < fMin)
                    {
                        afValue[iY][iX] = fOuter;
                    }
                    else if (afValue[iY][iX] > fMax)
                    {
                        afValue[iY][iX] = fOuter;
                    }
                    else
                    {
                        afValue[iY][iX] = fInner;
                    }
                }

                BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
            }

            // Recalculated so that the properties describe the two-level map.
            cDatamap.CalculateProperties();
        }

        /// <summary>
        /// Uses the bounds exactly as given. Execute clamps them before calling.
        /// </summary>
        public void Execute_T(Datamap cDatamap, float fMin, float fMax, bool nInvert, BackgroundWorker cBackgroundWorker)
        {
            int iC;
            float fOuter,
                fInner;

            if (!nInvert)
            {
                fOuter = MINMAX_MINIMUM;
                fInner = MINMAX_MAXIMUM;
            }
            else
            {
                fOuter = MINMAX_MAXIMUM;
                fInner = MINMAX_MINIMUM;
            }

            //Compute the thread strip properties
            int iThreadStripCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            // The progress interval is the row count of one strip, because only the first thread
            // gets the worker.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadStripCount);

            //Create threads
            TMinMax[] cMinMax = new TMinMax[iThreadStripCount];

            // Strip bounds are read from Scaling after CalculateArrayThreadStripProperties has run
            // for this length. Every thread gets the same band and levels.
            for (iC = 0; iC < iThreadStripCount; iC++)
            {
                cMinMax[iC] = new TMinMax();
                cMinMax[iC].Datamap = cDatamap;
                cMinMax[iC].Min = fMin;
                cMinMax[iC].Max = fMax;
                cMinMax[iC].Outer = fOuter;
                cMinMax[iC].Inner = fInner;
                cMinMax[iC].StripLineStart = Scaling.ArrayThreadStripLineStart(iC);
                cMinMax[iC].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iC);
            }

            //Assign progress to the first thread
            cMinMax[0].BackgroundWorker = cBackgroundWorker;

            //Start the threads
            for (iC = 0; iC < iThreadStripCount; iC++)
            {
                // Threads start only once every instance is configured.
                cMinMax[iC].Thread.Start();
            }

            //Wait for all threads to complete
            for (iC = 0; iC < iThreadStripCount; iC++)
            {
                // Every thread is joined before CalculateProperties, so every strip is written
                // before the properties are computed.
                cMinMax[iC].Thread.Join();
            }

            cDatamap.CalculateProperties();
        }

        /// <summary>
        /// Defines a thread for MinMax
        /// </summary>
        private class TMinMax
        {
            #region Fields
            /// <summary>
            /// Created in the constructor with Execute as its entry point. Execute_T starts and
            /// joins it.
            /// </summary>
            private System.Threading.Thread m_oThread;
            private Datamap m_cDatamap;

            private float m_fMin;
            private float m_fMax;
            private float m_fOuter;
            private float m_fInner;
            /// <summary>
            /// Set only on the first strip. The other strips report with a null worker.
            /// </summary>
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            /// <summary>
            /// The end is exclusive: this thread handles rows StripLineStart through StripLineEnd -
            /// 1.
            /// </summary>
            private int m_iStripLineEnd;
            #endregion Fields

            #region Properties
            public System.Threading.Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            /// <summary>
            /// All setters must be assigned before Thread.Start, because Execute reads the fields
            /// as soon as it runs.
            /// </summary>
            public Datamap Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float Min
            {
                set
                {
                    m_fMin = value;
                }
            }

            public float Max
            {
                set
                {
                    m_fMax = value;
                }
            }

            public float Outer
            {
                set
                {
                    m_fOuter = value;
                }
            }

            public float Inner
            {
                set
                {
                    m_fInner = value;
                }
            }

            public BackgroundWorker BackgroundWorker
            {
                set
                {
                    m_cBackgroundWorker = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }
            #endregion Properties

            #region Constructors
            public TMinMax()
            {
                m_oThread = new System.Threading.Thread(Execute);
            }
            #endregion Constructors

            /// <summary>
            /// Applies the min/max band to the strip of the datamap
            /// </summary>
            public void Execute()
            {
                int iX,
                    iY;
                // A progress counter local to this strip, so it passes 0, 1, 2 and so on rather
                // than the row index.
                int iC = 0;
                int iWidth;
                float[][] afValue;

                iWidth = m_cDatamap.Width;
                afValue = m_cDatamap.Array;

                for (iY = m_iStripLineStart; iY < m_iStripLineEnd; iY++)
                {
                    for (iX = 0; iX < iWidth; iX++)
                    {
                        // The same inclusive band test as Execute_S, using the levels that
                        // Execute_T assigned.
                        if (afValue[iY][iX] < m_fMin)
                        {
                            afValue[iY][iX] = m_fOuter;
                        }
                        else if (afValue[iY][iX] > m_fMax)
                        {
                            afValue[iY][iX] = m_fOuter;
                        }
                        else
                        {
                            afValue[iY][iX] = m_fInner;
                        }
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(iC++, m_cBackgroundWorker);
                }
            }
        }
    }
}
