/*
 * Marks where a height map is steep within a chosen band of angles. For each cell, the spread
 * between the highest and lowest value in its 3×3 neighbourhood, over a run of 1, is turned into
 * an angle in degrees. Angles inside [minimum, maximum] give 100, angles within the falloff
 * distance outside that band fade linearly toward 0, and all others give 0. Execute runs either
 * one sequential pass or several threads, each on a strip of rows; both validate and clamp the
 * same way and compute the same values, and Execute then recalculates the output's properties.
 */
using System;
using System.Threading;

namespace QUAMERA.HMES.Extractor
{
    class Slope
    {
        #region constants

        /// <summary>
        /// The angle limits below are in degrees within 0..90. Both execution paths clamp the
        /// minimum, maximum and falloff arguments to these ranges.
        /// </summary>
        public const int SLOPE_DECIMALPLACES = 2;
        public const float SLOPE_MINIMUM_MINIMUM = 0;
        public const float SLOPE_MINIMUM_MAXIMUM = 90;
        public const float SLOPE_MINIMUM_DEFAULT = 0;
        public const float SLOPE_MAXIMUM_MINIMUM = 0;
        public const float SLOPE_MAXIMUM_MAXIMUM = 90;
        public const float SLOPE_MAXIMUM_DEFAULT = 0;
        public const float SLOPE_FALLOFF_MINIMUM = 0;
        public const float SLOPE_FALLOFF_MAXIMUM = 90;
        public const float SLOPE_FALLOFF_DEFAULT = 0;

        #endregion constants


        #region public methods

        /// <summary>
        /// Validation happens inside each path, and a failing path returns false before
        /// CalculateProperties runs. A map narrower or shorter than 3 cells returns true with no
        /// output cell written, and CalculateProperties still runs on it.
        /// </summary>
        public bool Execute(Datamap cDatamapSource, Datamap cDatamapOutput, float fSlopeMinimum, float fSlopeMaximum, float fFalloff)
        {
            // Scaling decides from the map size whether the threaded path is used.
            if (Scaling.DoUseThreadMethod(cDatamapSource.Width, cDatamapSource.Length) == false)
            {
                if (Execute_S(cDatamapSource, cDatamapOutput, fSlopeMinimum, fSlopeMaximum, fFalloff) == false)
                {
                    return false;
                }
            }
            else
            {
                if (Execute_T(cDatamapSource, cDatamapOutput, fSlopeMinimum, fSlopeMaximum, fFalloff) == false)
                {
                    return false;
                }
            }

            cDatamapOutput.CalculateProperties();

            return true;
        }

        #endregion public methods


        #region private methods

        private bool Execute_S(Datamap cDatamapSource, Datamap cDatamapOutput, float fSlopeMinimum, float fSlopeMaximum, float fFalloff)
        {
            // inputs must have a valid altitude range
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamapSource) == true)
            {
                return false;
            }

            // outputs must not be null/empty
            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }

            // source and output dimension must match
            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }


            // Both limits are clamped to 0..90 before being passed by reference to
            // Numberx.NumericalOrder. The falloff is then clamped to the same range.
            if (fSlopeMinimum < SLOPE_MINIMUM_MINIMUM)
            {
                fSlopeMinimum = SLOPE_MINIMUM_MINIMUM;
            }
            if (fSlopeMinimum > SLOPE_MINIMUM_MAXIMUM)
            {
                fSlopeMinimum = SLOPE_MINIMUM_MAXIMUM;
            }
            if (fSlopeMaximum < SLOPE_MAXIMUM_MINIMUM)
            {
                fSlopeMaximum = SLOPE_MAXIMUM_MINIMUM;
            }
            if (fSlopeMaximum > SLOPE_MAXIMUM_MAXIMUM)
            {
                fSlopeMaximum = SLOPE_MAXIMUM_MAXIMUM;
            }
            Numberx.NumericalOrder(ref fSlopeMinimum, ref fSlopeMaximum);

            if (fFalloff < 0)
            {
                fFalloff = 0;
            }
            if (fFalloff > 90)
            {
                fFalloff = 90;
            }

            int x, y, xl, xc, xr, yb, yc, yt;
            float fRun, fDatum, fNeighborhoodMinimum, fNeighborhoodMaximum, fSteepness;
            int iWidth = cDatamapSource.Width;
            int iLength = cDatamapSource.Length;
            float fFalloffLow;
            float fFalloffHigh;
            float fFalloffMultiplier;

            // Maps smaller than 3×3 return true without writing any output cell.
            if (iWidth < 3)
            {
                return true;
            }
            if (iLength < 3)
            {
                return true;
            }

            // The distance between neighbouring cells is taken as 1, so the angle is atan of the
            // height spread: a spread of 1 gives 45°, 0 gives 0°, and larger spreads approach 90°.
            fRun = 1;

            // The falloff bands reach fFalloff below the minimum and above the maximum, clamped to
            // 0..90. Example: minimum 30, maximum 45 and falloff 10 give FalloffLow 20 and
            // FalloffHigh 55.
            fDatum = fSlopeMinimum - fFalloff;
            if (fDatum < 0)
            {
                fDatum = 0;
            }
            fFalloffLow = fDatum;

            fDatum = fSlopeMaximum + fFalloff;
            if (fDatum > 90)
            {
                fDatum = 90;
            }
            fFalloffHigh = fDatum;

            // This multiplier turns a position inside a falloff band into 0..100; it is 100 /
            // fFalloff, e.g. 10 for a falloff of 10. With a falloff of 0 it is set to 0, which
            // avoids dividing by zero. In that case FalloffLow equals the minimum and FalloffHigh
            // the maximum, so no cell can reach the two fading branches.
            if (fFalloff != 0)
            {
                fFalloffMultiplier = 100 / fFalloff;
            }
            else
            {
                fFalloffMultiplier = 0;
            }

            // Every cell is computed only from the source, which this loop does not write, so the
            // order of rows does not affect the result.
            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    // The neighbourhood extremes start at 100 and 0 and are lowered or raised by
                    // each of the nine samples. Indices are clamped, so border cells reuse their
                    // own row or column in place of the missing one.
                    fNeighborhoodMinimum = 100;
                    fNeighborhoodMaximum = 0;

                    xl = x - 1;
                    if (xl < 0)
                    {
                        xl = 0;
                    }
                    xc = x;
                    xr = x + 1;
                    if (xr >= iWidth)
                    {
                        xr = iWidth - 1;
                    }

                    yb = y - 1;
                    if (yb < 0)
                    {
                        yb = 0;
                    }
                    yc = y;
                    yt = y + 1;
                    if (yt >= iLength)
                    {
                        yt = iLength - 1;
                    }

                    fDatum = cDatamapSource.Array[yb][xl];
                    if (fDatum < fNeighborhoodMinimum)
                    {
                        fNeighborhoodMinimum = fDatum;
                    }
                    if (fDatum > fNeighborhoodMaximum)
                    {
                        fNeighborhoodMaximum = fDatum;
                    }

                    fDatum = cDatamapSource.Array[yb][xc];
                    if (fDatum < fNeighborhoodMinimum)
                    {
                        fNeighborhoodMinimum = fDatum;
                    }
                    if (fDatum > fNeighborhoodMaximum)
                    {
                        fNeighborhoodMaximum = fDatum;
                    }

                    fDatum = cDatamapSource.Array[yb][xr];
                    if (fDatum < fNeighborhoodMinimum)
                    {
                        fNeighborhoodMinimum = fDatum;
                    }
                    if (fDatum > fNeighborhoodMaximum)
                    {
                        fNeighborhoodMaximum = fDatum;
                    }

                    fDatum = cDatamapSource.Array[yc][xl];
                    if (fDatum < fNeighborhoodMinimum)
                    {
                        fNeighborhoodMinimum = fDatum;
                    }
                    if (fDatum > fNeighborhoodMaximum)
                    {
                        fNeighborhoodMaximum = fDatum;
                    }

                    fDatum = cDatamapSource.Array[yc][xc];
                    if (fDatum < fNeighborhoodMinimum)
                    {
                        fNeighborhoodMinimum = fDatum;
                    }
                    if (fDatum > fNeighborhoodMaximum)
                    {
                        fNeighborhoodMaximum = fDatum;
                    }

                    fDatum = cDatamapSource.Array[yc][xr];
                    if (fDatum < fNeighborhoodMinimum)
                    {
                        fNeighborhoodMinimum = fDatum;
                    }
                    if (fDatum > fNeighborhoodMaximum)
                    {
                        fNeighborhoodMaximum = fDatum;
                    }

                    fDatum = cDatamapSource.Array[yt][xl];
                    if (fDatum < fNeighborhoodMinimum)
                    {
                        fNeighborhoodMinimum = fDatum;
                    }
                    if (fDatum > fNeighborhoodMaximum)
                    {
                        fNeighborhoodMaximum = fDatum;
                    }

                    fDatum = cDatamapSource.Array[yt][xc];
                    if (fDatum < fNeighborhoodMinimum)
                    {
                        fNeighborhoodMinimum = fDatum;
                    }
                    if (fDatum > fNeighborhoodMaximum)
                    {
                        fNeighborhoodMaximum = fDatum;
                    }

                    fDatum = cDatamapSource.Array[yt][xr];
                    if (fDatum < fNeighborhoodMinimum)
                    {
                        fNeighborhoodMinimum = fDatum;
                    }
                    if (fDatum > fNeighborhoodMaximum)
                    {
                        fNeighborhoodMaximum = fDatum;
                    }

                    // The spread over the run becomes an angle; 57.29577951308232 is 180/π, which
                    // converts radians to degrees.
                    fSteepness = (float)(Math.Atan((double)(fNeighborhoodMaximum - fNeighborhoodMinimum) / (double)fRun) * 57.29577951308232);

                    // Band test, with minimum 30, maximum 45 and falloff 10: 40° gives 100; 25°
                    // lies 5° below the minimum and gives (10 − 5) × 10 = 50; 50° lies 5° above
                    // the maximum and also gives 50; 20° and 55° give 0 through the fading
                    // formula; 60° falls to the last branch and gives 0.
                    if (fSteepness >= fSlopeMinimum && fSteepness <= fSlopeMaximum)
                    {
                        cDatamapOutput.Array[y][x] = 100;
                    }
                    else if (fSteepness >= fFalloffLow && fSteepness < fSlopeMinimum)
                    {
                        // The distance below the minimum is subtracted from the falloff. The value
                        // falls from near 100 just below the minimum to 0 at minimum − falloff, or
                        // stays above 0 at 0° when that bound was clamped to 0.
                        fDatum = fSlopeMinimum - fSteepness;
                        fDatum = (fFalloff - fDatum) * fFalloffMultiplier;
                        cDatamapOutput.Array[y][x] = fDatum;
                    }
                    else if (fSteepness > fSlopeMaximum && fSteepness <= fFalloffHigh)
                    {
                        // Mirror of the lower band: the value falls from near 100 just above the
                        // maximum to 0 at maximum + falloff.
                        fDatum = fSteepness - fSlopeMaximum;
                        fDatum = (fFalloff - fDatum) * fFalloffMultiplier;
                        cDatamapOutput.Array[y][x] = fDatum;
                    }
                    else
                    {
                        cDatamapOutput.Array[y][x] = 0;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Threaded path. It validates and derives the same limits as Execute_S, then hands them to
        /// TSlope workers, one per strip of rows. It returns true only after every worker thread
        /// has finished.
        /// </summary>
        private bool Execute_T(Datamap cDatamapSource, Datamap cDatamapOutput, float fSlopeMinimum, float fSlopeMaximum, float fFalloff)
        {
            // inputs must have a valid altitude range
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamapSource) == true)
            {
                return false;
            }

            // outputs must not be null/empty
            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }

            // source and output dimension must match
            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }

            // Same clamping of limits and falloff as Execute_S.
            if (fSlopeMinimum < SLOPE_MINIMUM_MINIMUM)
            {
                fSlopeMinimum = SLOPE_MINIMUM_MINIMUM;
            }
            if (fSlopeMinimum > SLOPE_MINIMUM_MAXIMUM)
            {
                fSlopeMinimum = SLOPE_MINIMUM_MAXIMUM;
            }
            if (fSlopeMaximum < SLOPE_MAXIMUM_MINIMUM)
            {
                fSlopeMaximum = SLOPE_MAXIMUM_MINIMUM;
            }
            if (fSlopeMaximum > SLOPE_MAXIMUM_MAXIMUM)
            {
                fSlopeMaximum = SLOPE_MAXIMUM_MAXIMUM;
            }
            Numberx.NumericalOrder(ref fSlopeMinimum, ref fSlopeMaximum);

            if (fFalloff < 0)
            {
                fFalloff = 0;
            }
            if (fFalloff > 90)
            {
                fFalloff = 90;
            }

            float fRun, fDatum, fFalloffLow, fFalloffHigh, fFalloffMultiplier;
            int iWidth = cDatamapSource.Width;
            int iLength = cDatamapSource.Length;

            if (iWidth < 3)
            {
                return true;
            }
            if (iLength < 3)
            {
                return true;
            }

            fRun = 1;

            fDatum = fSlopeMinimum - fFalloff;
            if (fDatum < 0)
            {
                fDatum = 0;
            }
            fFalloffLow = fDatum;

            fDatum = fSlopeMaximum + fFalloff;
            if (fDatum > 90)
            {
                fDatum = 90;
            }
            fFalloffHigh = fDatum;

            if (fFalloff != 0)
            {
                fFalloffMultiplier = 100 / fFalloff;
            }
            else
            {
                fFalloffMultiplier = 0;
            }

            // Scaling returns the number of strips for this length. ArrayThreadStripLineStart and
            // ArrayThreadStripLineEnd give each strip's first row and the row after its last, as
            // used by the worker's loop.
            int iStrips = Scaling.CalculateArrayThreadStripProperties(iLength);
            TSlope[] ta = new TSlope[iStrips];

            for (int i = 0; i < iStrips; i++)
            {
                ta[i] = new TSlope();

                // Every worker shares the same source and output maps and writes only output rows
                // inside its own strip.
                ta[i].DatamapSource = cDatamapSource;
                ta[i].DatamapOutput = cDatamapOutput;
                ta[i].SlopeMinimum = fSlopeMinimum;
                ta[i].SlopeMaximum = fSlopeMaximum;
                ta[i].Falloff = fFalloff;
                ta[i].FalloffLow = fFalloffLow;
                ta[i].FalloffHigh = fFalloffHigh;
                ta[i].FalloffMultiplier = fFalloffMultiplier;
                ta[i].Run = fRun;
                ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }

            for (int i = 0; i < iStrips; i++)
            {
                // All threads are started before any is joined, so the strips run at the same time
                // and the method waits for all of them.
                ta[i].Thread.Start();
            }
            for (int i = 0; i < iStrips; i++)
            {
                ta[i].Thread.Join();
            }

            return true;
        }

        /// <summary>
        /// Worker for one strip of rows. Its setters are filled before its thread starts, the
        /// thread is created in the constructor with Execute as its entry point, and Execute
        /// repeats Execute_S's per-cell computation over the strip.
        /// </summary>
        private class TSlope
        {
            #region private data

            private Thread m_oThread;
            private Datamap m_cDatamapSource;
            private Datamap m_cDatamapOutput;
            private float m_fSlopeMinimum;
            private float m_fSlopeMaximum;
            private float m_fFalloff;
            private float m_fFalloffLow;
            private float m_fFalloffHigh;
            private float m_fFalloffMultiplier;
            private float m_fRun;
            private int m_iStripLineStart;
            /// <summary>
            /// Row after the last one this worker processes; it is set through StripLineEnd.
            /// </summary>
            private int m_iStripLineEndEnd;

            #endregion private data


            #region properties

            /// <summary>
            /// Exposes the worker's thread so the caller can Start and Join it. The thread is
            /// created once per worker, and a .NET thread can be started only once.
            /// </summary>
            public Thread Thread
            {
                get { return m_oThread; }
            }
            public Datamap DatamapSource
            {
                set { m_cDatamapSource = value; }
            }

            public Datamap DatamapOutput
            {
                set { m_cDatamapOutput = value; }
            }

            public float SlopeMinimum
            {
                set { m_fSlopeMinimum = value; }
            }

            public float SlopeMaximum
            {
                set { m_fSlopeMaximum = value; }
            }

            public float Falloff
            {
                set { m_fFalloff = value; }
            }

            public float FalloffLow
            {
                set { m_fFalloffLow = value; }
            }

            public float FalloffHigh
            {
                set { m_fFalloffHigh = value; }
            }

            public float FalloffMultiplier
            {
                set { m_fFalloffMultiplier = value; }
            }

            public float Run
            {
                set { m_fRun = value; }
            }

            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }

            public int StripLineEnd
            {
                set { m_iStripLineEndEnd = value; }
            }

            #endregion properties


            #region constructors

            /// <summary>
            /// Binds the thread to Execute. Every value Execute reads must be set through the
            /// properties before Thread.Start is called.
            /// </summary>
            public TSlope()
            {
                m_oThread = new Thread(Execute);
            }

            #endregion constructors


            #region public methods

            /// <summary>
            /// Returns without writing when a map is missing or the strip end is 0. Otherwise it
            /// fills output rows from StripLineStart up to, but not including, StripLineEnd, using
            /// the same arithmetic as Execute_S.
            /// </summary>
            public void Execute()
            {
                #region validate

                if (m_cDatamapSource == null)
                {
                    return;
                }

                if (m_cDatamapOutput == null)
                {
                    return;
                }

                // A strip end of 0 leaves no rows to process, so the worker returns at once.
                if (m_iStripLineEndEnd == 0)
                {
                    return;
                }

                #endregion validate

                int x, y, xl, xc, xr, yb, yc, yt;
                float fDatum, fNeighborhoodMinimum, fNeighborhoodMaximum, fSteepness;
                int iWidth = m_cDatamapSource.Width;
                int iLength = m_cDatamapSource.Length;

                // The neighbourhood rows above and below may lie in another strip. Only the shared
                // source is read there, and the output row written is always this strip's y.
                for (y = m_iStripLineStart; y < m_iStripLineEndEnd; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        fNeighborhoodMinimum = 100;
                        fNeighborhoodMaximum = 0;

                        xl = x - 1;
                        if (xl < 0)
                        {
                            xl = 0;
                        }
                        xc = x;
                        xr = x + 1;
                        if (xr >= iWidth)
                        {
                            xr = iWidth - 1;
                        }

                        yb = y - 1;
                        if (yb < 0)
                        {
                            yb = 0;
                        }
                        yc = y;
                        yt = y + 1;
                        if (yt >= iLength)
                        {
                            yt = iLength - 1;
                        }

                        fDatum = m_cDatamapSource.Array[yb][xl];
                        if (fDatum < fNeighborhoodMinimum)
                        {
                            fNeighborhoodMinimum = fDatum;
                        }
                        if (fDatum > fNeighborhoodMaximum)
                        {
                            fNeighborhoodMaximum = fDatum;
                        }

                        fDatum = m_cDatamapSource.Array[yb][xc];
                        if (fDatum < fNeighborhoodMinimum)
                        {
                            fNeighborhoodMinimum = fDatum;
                        }
                        if (fDatum > fNeighborhoodMaximum)
                        {
                            fNeighborhoodMaximum = fDatum;
                        }

                        fDatum = m_cDatamapSource.Array[yb][xr];
                        if (fDatum < fNeighborhoodMinimum)
                        {
                            fNeighborhoodMinimum = fDatum;
                        }
                        if (fDatum > fNeighborhoodMaximum)
                        {
                            fNeighborhoodMaximum = fDatum;
                        }

                        fDatum = m_cDatamapSource.Array[yc][xl];
                        if (fDatum < fNeighborhoodMinimum)
                        {
                            fNeighborhoodMinimum = fDatum;
                        }
                        if (fDatum > fNeighborhoodMaximum)
                        {
                            fNeighborhoodMaximum = fDatum;
                        }

                        fDatum = m_cDatamapSource.Array[yc][xc];
                        if (fDatum < fNeighborhoodMinimum)
                        {
                            fNeighborhoodMinimum = fDatum;
                        }
                        if (fDatum > fNeighborhoodMaximum)
                        {
                            fNeighborhoodMaximum = fDatum;
                        }

                        fDatum = m_cDatamapSource.Array[yc][xr];
                        if (fDatum < fNeighborhoodMinimum)
                        {
                            fNeighborhoodMinimum = fDatum;
                        }
                        if (fDatum > fNeighborhoodMaximum)
                        {
                            fNeighborhoodMaximum = fDatum;
                        }

                        fDatum = m_cDatamapSource.Array[yt][xl];
                        if (fDatum < fNeighborhoodMinimum)
                        {
                            fNeighborhoodMinimum = fDatum;
                        }
                        if (fDatum > fNeighborhoodMaximum)
                        {
                            fNeighborhoodMaximum = fDatum;
                        }

                        fDatum = m_cDatamapSource.Array[yt][xc];
                        if (fDatum < fNeighborhoodMinimum)
                        {
                            fNeighborhoodMinimum = fDatum;
                        }
                        if (fDatum > fNeighborhoodMaximum)
                        {
                            fNeighborhoodMaximum = fDatum;
                        }

                        fDatum = m_cDatamapSource.Array[yt][xr];
                        if (fDatum < fNeighborhoodMinimum)
                        {
                            fNeighborhoodMinimum = fDatum;
                        }
                        if (fDatum > fNeighborhoodMaximum)
                        {
                            fNeighborhoodMaximum = fDatum;
                        }

                        // Same radian-to-degree conversion as Execute_S, using the run passed in
                        // through Run.
                        fSteepness = (float)(Math.Atan((double)(fNeighborhoodMaximum - fNeighborhoodMinimum) / (double)m_fRun) * 57.29577951308232);

                        // Same band test and falloff formula as Execute_S, with the limits and
                        // multiplier computed beforehand by Execute_T.
                        if (fSteepness >= m_fSlopeMinimum && fSteepness <= m_fSlopeMaximum)
                        {
                            m_cDatamapOutput.Array[y][x] = 100;
                        }
                        else if (fSteepness >= m_fFalloffLow && fSteepness < m_fSlopeMinimum)
                        {
                            fDatum = m_fSlopeMinimum - fSteepness;
                            fDatum = (m_fFalloff - fDatum) * m_fFalloffMultiplier;
                            m_cDatamapOutput.Array[y][x] = fDatum;
                        }
                        else if (fSteepness > m_fSlopeMaximum && fSteepness <= m_fFalloffHigh)
                        {
                            fDatum = fSteepness - m_fSlopeMaximum;
                            fDatum = (m_fFalloff - fDatum) * m_fFalloffMultiplier;
                            m_cDatamapOutput.Array[y][x] = fDatum;
                        }
                        else
                        {
                            m_cDatamapOutput.Array[y][x] = 0;
                        }
                    }
                }
            }

            #endregion public methods

        }

        #endregion private methods

    }
}
