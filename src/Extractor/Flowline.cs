/*
 * For each cell, finds its lowest neighbor among up to eight and checks whether the drop to that
 * neighbor is non-zero and within a slope band scaled by a divisor. If so, it marks the neighbor's
 * cell in the output with 100 or with the largest such drop. Execute rejects a null, empty or
 * zero-range source and a null or empty output, then lets Scaling.DoUseThreadMethod choose between
 * Execute_S and Execute_T. Execute_T clears the output once and runs a TFlowline per strip of
 * rows. The workers share both maps, and each one divides its own copy of the slope bounds.
 */
using System;
using System.Threading;

namespace QUAMERA.HMES.Extractor
{
    /// <summary>
    /// The class holds only constants. The slope bounds are compared against raw height differences
    /// between neighbors, after the bounds have been divided by the divisor.
    /// </summary>
    class Flowline
    {
        public const float FLOWLINE_SLOPEMINIMUM_MINIMUM = 0f;
        public const float FLOWLINE_SLOPEMINIMUM_MAXIMUM = 100f;
        public const float FLOWLINE_SLOPEMINIMUM_DEFAULT = 0f;

        public const float FLOWLINE_SLOPEMAXIMUM_MINIMUM = 0f;
        public const float FLOWLINE_SLOPEMAXIMUM_MAXIMUM = 100f;
        /// <summary>
        /// With the default values and the default divisor of 25, the accepted band runs from 0 to
        /// 0.1 / 25 = 0.004.
        /// </summary>
        public const float FLOWLINE_SLOPEMAXIMUM_DEFAULT = 0.1f;

        /// <summary>
        /// The divisor is clamped to at least 1, so dividing the bounds never divides by zero and
        /// can only narrow them.
        /// </summary>
        public const float FLOWLINE_DIVISOR_MINIMUM = 1f;
        public const float FLOWLINE_DIVISOR_MAXIMUM = 50f;
        public const float FLOWLINE_DIVISOR_DEFAULT = 25f;

        public const Boolean FLOWLINE_DOINVERT_DEFAULT = false;
        /// <summary>
        /// When this flag is true, every marked cell gets 100; when it is false, a marked cell gets
        /// the drop that reached it.
        /// </summary>
        public const Boolean FLOWLINE_DONORMALIZE_DEFAULT = true;

        /// <summary>
        /// Returns false without writing anything when the source is null, empty or has no altitude
        /// range, or when the output is null or empty. Out-of-range slope values and divisors are
        /// clamped later rather than rejected.
        /// </summary>
        public bool Execute(Datamap cDatamapSource, 
                            Datamap cDatamapOutput, 
                            float   fSlopeMinimum, 
                            float   fSlopeMaximum, 
                            float   fSlopeDivisor,
                            Boolean nNormalize)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamapSource) == true)
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }

            if (Scaling.DoUseThreadMethod(cDatamapSource.Width, cDatamapSource.Length) == false)
            {
                return Execute_S(cDatamapSource,
                                 cDatamapOutput,
                                 fSlopeMinimum,
                                 fSlopeMaximum,
                                 fSlopeDivisor,
                                 nNormalize);
            }

            return Execute_T(cDatamapSource,
                             cDatamapOutput,
                             fSlopeMinimum,
                             fSlopeMaximum,
                             fSlopeDivisor,
                             nNormalize);
        }

        /// <summary>
        /// Serial path. It checks the maps, clamps and orders the bounds and divides them by the
        /// divisor. It then clears the output and scans every cell, marking the neighbor that
        /// receives that cell's steepest drop.
        /// </summary>
        private bool Execute_S(Datamap cDatamapSource, 
                               Datamap cDatamapOutput, 
                               float   fSlopeMinimum, 
                               float   fSlopeMaximum, 
                               float   fSlopeDivisor,
                               Boolean nNormalize)
        {
            int i_x, i_y;
            int i_gx, i_gy;
            int i_tx, i_ty;
            float values, direct, gvalues;
            int iWidth, iLength;

            if (Datamap.IsNullOrEmpty(cDatamapSource) == true)
            {
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }
            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }

            if (fSlopeMinimum < FLOWLINE_SLOPEMINIMUM_MINIMUM)
            {
                fSlopeMinimum = FLOWLINE_SLOPEMINIMUM_MINIMUM;
            }
            if (fSlopeMinimum > FLOWLINE_SLOPEMINIMUM_MAXIMUM)
            {
                fSlopeMinimum = FLOWLINE_SLOPEMINIMUM_MAXIMUM;
            }

            if (fSlopeMaximum < FLOWLINE_SLOPEMAXIMUM_MINIMUM)
            {
                fSlopeMaximum = FLOWLINE_SLOPEMAXIMUM_MINIMUM;
            }
            if (fSlopeMaximum > FLOWLINE_SLOPEMAXIMUM_MAXIMUM)
            {
                fSlopeMaximum = FLOWLINE_SLOPEMAXIMUM_MAXIMUM;
            }

            // The bounds are clamped first and ordered second, and only then is the divisor
            // applied to them.
            Numberx.NumericalOrder(ref fSlopeMinimum, ref fSlopeMaximum);

            if (fSlopeDivisor < FLOWLINE_DIVISOR_MINIMUM)
            {
                fSlopeDivisor = FLOWLINE_DIVISOR_MINIMUM;
            }
            if (fSlopeDivisor > FLOWLINE_DIVISOR_MAXIMUM)
            {
                fSlopeDivisor = FLOWLINE_DIVISOR_MAXIMUM;
            }

            iWidth  = cDatamapSource.Width;
            iLength = cDatamapSource.Length;

            // The bounds are divided, not the drops. With a minimum of 0, a maximum of 1 and a
            // divisor of 25, drops from 0 to 0.04 pass.
            fSlopeMinimum /= fSlopeDivisor;
            fSlopeMaximum /= fSlopeDivisor;

            // The output is cleared before any marking, because cells are only ever set or raised,
            // never lowered. Without the clear, values from an earlier run would remain, and cells
            // that receive no flow keep whatever Clear leaves.
            cDatamapOutput.Clear();

            for (i_y = 0; i_y < iLength; ++i_y)
            {
                for (i_x = 0; i_x < iWidth; ++i_x)
                {
                    // direct starts at 0 and only positive drops replace it. A cell with no lower
                    // neighbor therefore ends with direct at 0 and marks nothing, and its zero
                    // target indices are not read.
                    values = cDatamapSource.Array[i_y][i_x];
                    direct = 0;
                    i_tx = 0;
                    i_ty = 0;
                    // The eight offsets are scanned row by row from the upper-left, skipping the
                    // center and any offset outside the map, so a corner cell has three candidates
                    // and another edge cell has five. Diagonal drops are not weighted. Because a
                    // strict greater-than keeps the first of several equal drops, equal drops to
                    // the upper and the left neighbor pick the upper one.
                    for (i_gy = -1; i_gy <= 1; ++i_gy)
                    {
                        for (i_gx = -1; i_gx <= 1; ++i_gx)
                        {
                            if (Math.Abs(i_gx) + Math.Abs(i_gy) > 0)
                            {
                                int ix, iy;
                                float tstv;

                                ix = i_x + i_gx;
                                iy = i_y + i_gy;
                                if ((ix >= 0) && (ix < iWidth) && (iy >= 0) && (iy < iLength))
                                {
                                    tstv  = values - cDatamapSource.Array[iy][ix];
                                    if (tstv > 0)
                                    {
                                        if (tstv > direct)
                                        {
                                            direct = tstv;
                                            i_tx = ix;
                                            i_ty = iy;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Example: a cell at 5.0 with 4.99 above it and 4.998 to its right picks the
                    // cell above, with a drop of 0.01. Under the default band of 0 to 0.004 that
                    // drop is too steep and nothing is marked; with a maximum of 1, which becomes
                    // 0.04, the cell above is marked.
                    if ((direct != 0) && (direct >= fSlopeMinimum) && (direct <= fSlopeMaximum))
                    {
                        // Several cells can drain into the same receiver. Without normalization
                        // the receiver keeps the largest incoming drop; with it, the receiver is
                        // 100 however many cells feed it.
                        if (nNormalize == false)
                        {
                            gvalues = cDatamapOutput.Array[i_ty][i_tx];
                            if (direct > gvalues)
                            {
                                cDatamapOutput.Array[i_ty][i_tx] = direct;
                            }
                        }
                        else
                        {
                            cDatamapOutput.Array[i_ty][i_tx] = 100;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Applies the same checks, clamping and ordering as Execute_S, but hands the bounds to the
        /// workers undivided, together with the divisor. Each TFlowline divides them itself, so
        /// dividing them here as well would apply the divisor twice.
        /// </summary>
        private bool Execute_T(Datamap cDatamapSource,
                               Datamap cDatamapOutput,
                               float fSlopeMinimum,
                               float fSlopeMaximum,
                               float fSlopeDivisor,
                               Boolean nNormalize)
        {
            int i;
            int i_threads;
            TFlowline[] cThread;

            if (Datamap.IsNullOrEmpty(cDatamapSource) == true)
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }

            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }

            if (fSlopeMinimum < FLOWLINE_SLOPEMINIMUM_MINIMUM)
            {
                fSlopeMinimum = FLOWLINE_SLOPEMINIMUM_MINIMUM;
            }
            if (fSlopeMinimum > FLOWLINE_SLOPEMINIMUM_MAXIMUM)
            {
                fSlopeMinimum = FLOWLINE_SLOPEMINIMUM_MAXIMUM;
            }

            if (fSlopeMaximum < FLOWLINE_SLOPEMAXIMUM_MINIMUM)
            {
                fSlopeMaximum = FLOWLINE_SLOPEMAXIMUM_MINIMUM;
            }
            if (fSlopeMaximum > FLOWLINE_SLOPEMAXIMUM_MAXIMUM)
            {
                fSlopeMaximum = FLOWLINE_SLOPEMAXIMUM_MAXIMUM;
            }

            Numberx.NumericalOrder(ref fSlopeMinimum, ref fSlopeMaximum);

            if (fSlopeDivisor < FLOWLINE_DIVISOR_MINIMUM)
            {
                fSlopeDivisor = FLOWLINE_DIVISOR_MINIMUM;
            }
            if (fSlopeDivisor > FLOWLINE_DIVISOR_MAXIMUM)
            {
                fSlopeDivisor = FLOWLINE_DIVISOR_MAXIMUM;
            }

            // The output is cleared once, before any worker starts. A worker's receiver can lie
            // one row beyond its strip, so clearing inside the workers could wipe out marks made
            // by another worker.
            cDatamapOutput.Clear();

            // The strip count comes from the source length, and each strip's bounds are queried
            // afterwards for every index below that count.
            i_threads = Scaling.CalculateArrayThreadStripProperties(cDatamapSource.Length);

            cThread = new TFlowline[i_threads];

            for (i = 0; i < i_threads; ++i)
            {
                cThread[i] = new TFlowline();
                cThread[i].DatamapSource = cDatamapSource;
                cThread[i].DatamapOutput = cDatamapOutput;
                cThread[i].SlopeMinimum = fSlopeMinimum;
                cThread[i].SlopeMaximum = fSlopeMaximum;
                cThread[i].SlopeDivisor = fSlopeDivisor;
                cThread[i].Normalize = nNormalize;
                cThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                cThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }

            // All workers are created and configured before the first one starts.
            for (i = 0; i < i_threads; ++i)
            {
                cThread[i].Thread.Start();
            }

            // Every thread is joined before returning, so the caller never sees a partly marked
            // output.
            for (i = 0; i < i_threads; ++i)
            {
                cThread[i].Thread.Join();
            }

            return true;
        }

        /// <summary>
        /// Worker for one strip. It owns its thread and a private copy of the slope bounds, which
        /// its Execute scales in place.
        /// </summary>
        private class TFlowline
        {
            private Thread m_oThread;
            private Datamap m_cDatamapSource;
            private Datamap m_cDatamapOutput;
            /// <summary>
            /// Holds the undivided bound until Execute runs and the divided bound afterwards.
            /// Because a Thread can be started only once, the division happens exactly once per
            /// instance.
            /// </summary>
            private float m_fSlopeMinimum;
            private float m_fSlopeMaximum;
            private float m_fSlopeDivisor;
            private bool m_nNormalize;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap DatamapSource
            {
                set
                {
                    m_cDatamapSource = value;
                }
            }

            public Datamap DatamapOutput
            {
                set
                {
                    m_cDatamapOutput = value;
                }
            }

            public float SlopeMinimum
            {
                set
                {
                    m_fSlopeMinimum = value;
                }
            }

            public float SlopeMaximum
            {
                set
                {
                    m_fSlopeMaximum = value;
                }
            }

            public float SlopeDivisor
            {
                set
                {
                    m_fSlopeDivisor = value;
                }
            }

            public bool Normalize
            {
                set
                {
                    m_nNormalize = value;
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

            /// <summary>
            /// Binds Execute as the thread's start routine but leaves the thread unstarted until
            /// Execute_T has set every property.
            /// </summary>
            public TFlowline()
            {
                m_oThread = new Thread(Execute);
            }

            /// <summary>
            /// Runs the same receiver search as Execute_S over rows from the strip start up to, and
            /// not including, the strip end. The bounds test uses the full map length, so
            /// neighbors, and therefore receivers, can fall one row outside the strip.
            /// </summary>
            public void Execute()
            {
                int i_x, i_y;
                int i_gx, i_gy;
                int i_tx, i_ty;
                float values, direct, gvalues;
                int iWidth, iLength;

                iWidth = m_cDatamapSource.Width;
                iLength = m_cDatamapSource.Length;

                // The scaling happens here, per instance, because Execute_T passes the raw bounds.
                // With the default maximum of 0.1 and divisor of 25, m_fSlopeMaximum becomes
                // 0.004.
                m_fSlopeMinimum /= m_fSlopeDivisor;
                m_fSlopeMaximum /= m_fSlopeDivisor;

                for (i_y = m_iStripLineStart; i_y < m_iStripLineEnd; ++i_y)
                {
                    for (i_x = 0; i_x < iWidth; ++i_x)
                    {
                        values = m_cDatamapSource.Array[i_y][i_x];
                        direct = 0;
                        i_tx = 0;
                        i_ty = 0;
                        for (i_gy = -1; i_gy <= 1; ++i_gy)
                        {
                            for (i_gx = -1; i_gx <= 1; ++i_gx)
                            {
                                if (Math.Abs(i_gx) + Math.Abs(i_gy) > 0)
                                {
                                    int ix, iy;
                                    float tstv;

                                    ix = i_x + i_gx;
                                    iy = i_y + i_gy;
                                    if ((ix >= 0) && (ix < iWidth) && (iy >= 0) && (iy < iLength))
                                    {
                                        tstv = values - m_cDatamapSource.Array[iy][ix];
                                        if (tstv > 0)
                                        {
                                            if (tstv > direct)
                                            {
                                                direct = tstv;
                                                i_tx = ix;
                                                i_ty = iy;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // As in the serial path, only drops that are non-zero and inside the
                        // scaled band mark a receiver.
                        if ((direct != 0) && (direct >= m_fSlopeMinimum) && (direct <= m_fSlopeMaximum))
                        {
                            // Keeps the largest drop arriving at each receiver, as Execute_S does.
                            if (m_nNormalize == false)
                            {
                                gvalues = m_cDatamapOutput.Array[i_ty][i_tx];
                                if (direct > gvalues)
                                {
                                    m_cDatamapOutput.Array[i_ty][i_tx] = direct;
                                }
                            }
                            else
                            {
                                m_cDatamapOutput.Array[i_ty][i_tx] = 100;
                            }
                        }
                    }
                }
            }
        }
    }
}
