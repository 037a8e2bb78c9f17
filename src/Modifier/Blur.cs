/*
 * Smooths a Datamap's float grid in place with a separable one-dimensional kernel. Each pass first
 * convolves every row horizontally into a temporary map of the same size, then convolves that
 * result vertically back into the source array. Execute clamps the settings, skips all work at
 * zero strength, picks the Average, Gaussian or Radial kernel builder and, after a successful run,
 * calls CalculateProperties on the map. Each builder hands off either to a single-threaded loop
 * or, when Scaling.DoUseThreadMethod says so, to worker objects that each own one strip of rows.
 * The threaded path finishes every horizontal strip before any vertical strip starts, because
 * vertical sums read temporary rows written by other strips.
 */
using QUAMERA.HMES.BgndWorker;
using QUAMERA.HMES.Filter;
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Holds no instance fields, only constants and static name lists. Every call works on the
    /// Datamap passed in plus a temporary map that the call allocates and releases itself, so one
    /// instance can serve repeated calls.
    /// </summary>
    internal class Blur
    {
        /// <summary>
        /// Members are declared in the same order as BlurStyleList. The MINIMUM and MAXIMUM
        /// constants below are what Execute clamps against when a caller casts an out-of-range
        /// integer to this enum.
        /// </summary>
        public enum EBlurStyle
        {
            Average, Gaussian, Radial
        };
        public const Blur.EBlurStyle BLURSTYLE_MINIMUM = Blur.EBlurStyle.Average;
        public const Blur.EBlurStyle BLURSTYLE_MAXIMUM = Blur.EBlurStyle.Radial;
        public const Blur.EBlurStyle BLURSTYLE_DEFAULT = Blur.EBlurStyle.Average;
        /// <summary>
        /// Equals the three EBlurStyle members and the three entries of BlurStyleList; a new style
        /// has to be added to the enum, the list, this count and the MAXIMUM constant together.
        /// </summary>
        public const int BLURSTYLE_COUNT = 3;

        /// <summary>
        /// Display names read from resources, in enum order: entry 0 is Average, entry 1 Gaussian
        /// and entry 2 Radial, so (int)eBlurStyle can index it.
        /// </summary>
        public static string[] BlurStyleList = new string[]
        {
            Properties.Resources.z_BlurStyle_Average,
            Properties.Resources.z_BlurStyle_Gaussian,
            Properties.Resources.z_BlurStyle_Radial,
        };

        /// <summary>
        /// Chooses what a kernel tap past the map border reads. Extend repeats the nearest border
        /// cell. Wrap takes the cell from the opposite side, as for a tiling map.
        /// </summary>
        public enum EEdgeStyle
        {
            Extend, Wrap
        };
        public const Blur.EEdgeStyle EDGESTYLE_MINIMUM = Blur.EEdgeStyle.Extend;
        public const Blur.EEdgeStyle EDGESTYLE_MAXIMUM = Blur.EEdgeStyle.Wrap;
        public const Blur.EEdgeStyle EDGESTYLE_DEFAULT = Blur.EEdgeStyle.Extend;
        /// <summary>
        /// Matches the two EEdgeStyle members and the two entries of EdgeStyleList.
        /// </summary>
        public const int EDGESTYLE_COUNT = 2;
        public static string[] EdgeStyleList = new string[]
        {
            Properties.Resources.z_EdgeStyle_Extend,
            Properties.Resources.z_EdgeStyle_Wrap,
        };

        /// <summary>
        /// A radius r gives a kernel of 2r + 1 taps, so 1 to 256 means 3 to 513 taps. Each pass
        /// costs that many multiply-adds per cell in each of the two directions.
        /// </summary>
        public const int RADIUS_MINIMUM = 1;
        public const int RADIUS_MAXIMUM = 256;
        public const int RADIUS_DEFAULT = 1;

        /// <summary>
        /// Strength is a percentage that becomes a 0 to 1 weight for the off-center taps; at 0
        /// Execute leaves the map untouched.
        /// </summary>
        public const int STRENGTH_MINIMUM = 0;
        public const int STRENGTH_MAXIMUM = 100;
        public const int STRENGTH_DEFAULT = 0;

        /// <summary>
        /// Number of full horizontal-plus-vertical convolutions; each pass blurs the output of the
        /// pass before it.
        /// </summary>
        public const int PASSES_MINIMUM = 1;
        public const int PASSES_MAXIMUM = 10;
        public const int PASSES_DEFAULT = 1;

        #region Execute
        /// <summary>
        /// Returns false when the map is null, empty or has a zero altitude range, or when the
        /// chosen filter fails (for example on a failed allocation). Returns true without touching
        /// the map when strength is 0.
        /// </summary>
        public bool Execute(
          Datamap cDatamap,
          Blur.EBlurStyle eBlurStyle,
          Blur.EEdgeStyle eEdgeStyle,
          int iRadius,
          int iStrength,
          int iPasses,
          BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return false;
            }
            // Enum clamping catches values cast from integers outside the declared members; for
            // example (EBlurStyle)7 becomes Radial and (EEdgeStyle)(-1) becomes Extend.
            if (eBlurStyle < Blur.EBlurStyle.Average)
            {
                eBlurStyle = Blur.EBlurStyle.Average;
            }
            if (eBlurStyle > Blur.EBlurStyle.Radial)
            {
                eBlurStyle = Blur.EBlurStyle.Radial;
            }
            if (eEdgeStyle < Blur.EEdgeStyle.Extend)
            {
                eEdgeStyle = Blur.EEdgeStyle.Extend;
            }
            if (eEdgeStyle > Blur.EEdgeStyle.Wrap)
            {
                eEdgeStyle = Blur.EEdgeStyle.Wrap;
            }
            // Numeric settings are pinned to their MINIMUM..MAXIMUM range rather than rejected;
            // for example radius 0 becomes 1 and passes 25 becomes 10.
            if (iRadius < Blur.RADIUS_MINIMUM)
            {
                iRadius = Blur.RADIUS_MINIMUM;
            }
            if (iRadius > Blur.RADIUS_MAXIMUM)
            {
                iRadius =Blur.RADIUS_MAXIMUM;
            }
            if (iStrength < Blur.STRENGTH_MINIMUM)
            {
                iStrength = Blur.STRENGTH_MINIMUM;
            }
            if (iStrength > Blur.STRENGTH_MAXIMUM)
            {
                iStrength = Blur.STRENGTH_MAXIMUM;
            }
            if (iPasses < Blur.PASSES_MINIMUM)
            {
                iPasses = Blur.PASSES_MINIMUM;
            }
            if (iPasses > Blur.PASSES_MAXIMUM)
            {
                iPasses = Blur.PASSES_MAXIMUM;
            }
            // At zero strength every off-center weight would be 0, leaving only the center tap.
            // The map is therefore returned as is, and CalculateProperties is skipped because
            // nothing changed.
            if (iStrength == 0)
            {
                return true;
            }
            // Average is the default branch, so any style not matched by the Gaussian or Radial
            // case uses the flat kernel.
            switch (eBlurStyle)
            {
                case Blur.EBlurStyle.Gaussian:
                    if (!this.Gaussian(cDatamap, eEdgeStyle, iRadius, iStrength, iPasses, cBackgroundWorker))
                    {
                        return false;
                    }
                    break;
                case Blur.EBlurStyle.Radial:
                    if (!this.Radial(cDatamap, eEdgeStyle, iRadius, iStrength, iPasses, cBackgroundWorker))
                    {
                        return false;
                    }
                    break;
                default:
                    if (!this.Average(cDatamap, eEdgeStyle, iRadius, iStrength, iPasses, cBackgroundWorker))
                    {
                        return false;
                    }
                    break;
            }
            // Reached only after a filter has written new values into the map's array, so the
            // derived properties are recalculated from the blurred data; a failed filter returns
            // before this call.
            cDatamap.CalculateProperties();
            return true;
        }
        #endregion

        #region Blur Filters
        #region Average
        /// <summary>
        /// Chooses by map width and length between the single-threaded and the strip-threaded
        /// version. Both build the same kernel and sum the same taps in the same order per cell, so
        /// the choice changes speed, not the values.
        /// </summary>
        public bool Average(Datamap cDatamap, Blur.EEdgeStyle eEdgeStyle, int iRadius, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return this.Average_S(cDatamap, eEdgeStyle, iRadius, iStrength, iPasses, cBackgroundWorker);
            }
            return this.Average_T(cDatamap, eEdgeStyle, iRadius, iStrength, iPasses, cBackgroundWorker);
        }

        /// <summary>
        /// Single-threaded flat blur. The source array a1 and a same-sized temporary array a2 are
        /// used alternately, row-wise from a1 into a2 and then column-wise from a2 back into a1,
        /// once per pass.
        /// </summary>
        private bool Average_S(
          Datamap cDatamap,
          Blur.EEdgeStyle eEdgeStyle,
          int iRadius,
          int iStrength,
          int iPasses,
          BackgroundWorker cBackgroundWorker)
        {
            int r0, c0, r, c, t0;
            float v;
            int iKernelSize, m;
            float fStrengthAlpha;
            float[] faKernel;
            int y, x;
            float[][] a1, a2;
            Datamap cTempDatamap = new Datamap();
            // Repeats Execute's checks because this path is also reachable through the public
            // Average method without passing through Execute.
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            if (eEdgeStyle < Blur.EEdgeStyle.Extend)
            {
                eEdgeStyle = Blur.EEdgeStyle.Extend;
            }
            if (eEdgeStyle > Blur.EEdgeStyle.Wrap)
            {
                eEdgeStyle = Blur.EEdgeStyle.Wrap;
            }
            if (iRadius < Blur.RADIUS_MINIMUM)
            {
                iRadius = Blur.RADIUS_MINIMUM;
            }
            if (iRadius > Blur.RADIUS_MAXIMUM)
            {
                iRadius =Blur.RADIUS_MAXIMUM;
            }
            if (iStrength < Blur.STRENGTH_MINIMUM)
            {
                iStrength = Blur.STRENGTH_MINIMUM;
            }
            if (iStrength > Blur.STRENGTH_MAXIMUM)
            {
                iStrength = Blur.STRENGTH_MAXIMUM;
            }
            if (iPasses < Blur.PASSES_MINIMUM)
            {
                iPasses = Blur.PASSES_MINIMUM;
            }
            if (iPasses > Blur.PASSES_MAXIMUM)
            {
                iPasses = Blur.PASSES_MAXIMUM;
            }
            if (iStrength == 0)
            {
                return true;
            }
            x = cDatamap.Width;
            y = cDatamap.Length;
            a1 = cDatamap.Array;
            // On allocation failure an error is recorded and false is returned before any cell is
            // written, so the map keeps its old values.
            if (!cTempDatamap.Allocate(x, y))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            a2 = cTempDatamap.Array;
            // Kernel example: radius 2 and strength 50 give fStrengthAlpha 0.5 and raw weights
            // [0.5, 0.5, 1, 0.5, 0.5] before Kernel.Normalize. Strength 100 makes every weight 1,
            // an equal average over 2r + 1 cells.
            fStrengthAlpha = (float)iStrength / Blur.STRENGTH_MAXIMUM;
            iKernelSize = 2 * iRadius + 1;
            faKernel = new float[iKernelSize];
            for (m = 0; m < iKernelSize; m++)
            {
                faKernel[m] = fStrengthAlpha;
            }
            // The center tap is forced to 1 after the fill, so a lower strength lowers the
            // neighbours' weight relative to the cell's own value instead of scaling everything.
            faKernel[iRadius] = 1.0f;
            Kernel.Normalize(faKernel, iKernelSize);
            // Reports zero progress with a user state of 1, the single strip of this path. The
            // interval is set to 2y because each pass reports once per row in each of its two
            // sweeps.
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(1));
            BackgroundWorkerProgress.Report.SetReportProgressInterval(y * 2);
            // Each pass reads a1 as the previous pass left it, so passes compound; for example two
            // passes of radius 1 let a cell draw on values up to two cells away.
            for (t0 = 0; t0 < iPasses; t0++)
            {
                for (r = 0; r < y; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < iKernelSize; m++)
                        {
                            // c0 is the source column for tap m, running from c - r to c + r; for
                            // example c 0 with radius 2 asks for columns -2 through 2.
                            c0 = c + (m - iRadius);
                            switch (eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    // Extend clamps to the border. With c 0 and radius 2, columns
                                    // -2 and -1 both read column 0, so the edge value carries
                                    // extra weight.
                                    if (c0 < 0)
                                    {
                                        c0 = 0;
                                    }
                                    if (c0 >= x)
                                    {
                                        c0 = x - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    // Adding x before the second modulo turns C#'s negative
                                    // remainder into a valid index. With x 10, column -2 gives (-2
                                    // + 10) % 10 = 8 and column 11 gives 1. This also holds when
                                    // the radius exceeds the width.
                                    c0 = (c0 % x + x) % x;
                                    break;
                            }
                            v += faKernel[m] * a1[r][c0];
                        }
                        // Writes go to the temporary array only, so every horizontal sum in this
                        // sweep still reads unblurred neighbours from a1.
                        a2[r][c] = v;
                    }
                    // The horizontal sweep reports row numbers 0 to y - 1; the vertical sweep
                    // continues from y.
                    BackgroundWorkerProgress.Report.ReportProgress(r, cBackgroundWorker);
                }
                // The vertical sweep has to follow the complete horizontal sweep, because each of
                // its sums reads temporary rows above and below r.
                for (r = 0; r < y; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < iKernelSize; m++)
                        {
                            // r0 is the source row for tap m, clamped or wrapped against the
                            // height y in the same way columns are handled against the width.
                            r0 = r + (m - iRadius);
                            switch (eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (r0 < 0)
                                    {
                                        r0 = 0;
                                    }
                                    if (r0 >= y)
                                    {
                                        r0 = y - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    r0 = (r0 % y + y) % y;
                                    break;
                            }
                            v += faKernel[m] * a2[r0][c];
                        }
                        // Writing back into a1 is sound here because the vertical sums read only
                        // from a2, which does not change during this sweep.
                        a1[r][c] = v;
                    }
                    // Adding y makes the vertical sweep report y to 2y - 1, which fills the second
                    // half of the 2y interval.
                    BackgroundWorkerProgress.Report.ReportProgress((r + y), cBackgroundWorker);
                }
            }
            // Released on the normal exit; the blurred result lives only in cDatamap.Array.
            cTempDatamap.Release();
            cTempDatamap = null;
            return true;
        }

        /// <summary>
        /// Strip-threaded version of Average_S. It keeps the same clamps and kernel, but splits the
        /// rows into strips and starts one thread per strip for each sweep of each pass.
        /// </summary>
        private bool Average_T(
          Datamap cDatamap,
          Blur.EEdgeStyle eEdgeStyle,
          int iRadius,
          int iStrength,
          int iPasses,
          BackgroundWorker cBackgroundWorker)
        {
            int t0;
            int m, x, y;
            float[] faKernel;
            int iKernelSize;
            Datamap cTempDatamap = new Datamap();
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            if (eEdgeStyle < Blur.EEdgeStyle.Extend)
            {
                eEdgeStyle = Blur.EEdgeStyle.Extend;
            }
            if (eEdgeStyle > Blur.EEdgeStyle.Wrap)
            {
                eEdgeStyle = Blur.EEdgeStyle.Wrap;
            }
            if (iRadius < Blur.RADIUS_MINIMUM)
            {
                iRadius = Blur.RADIUS_MINIMUM;
            }
            if (iRadius > Blur.RADIUS_MAXIMUM)
            {
                iRadius =Blur.RADIUS_MAXIMUM;
            }
            if (iStrength < Blur.STRENGTH_MINIMUM)
            {
                iStrength = Blur.STRENGTH_MINIMUM;
            }
            if (iStrength > Blur.STRENGTH_MAXIMUM)
            {
                iStrength = Blur.STRENGTH_MAXIMUM;
            }
            if (iPasses < Blur.PASSES_MINIMUM)
            {
                iPasses = Blur.PASSES_MINIMUM;
            }
            if (iPasses > Blur.PASSES_MAXIMUM)
            {
                iPasses = Blur.PASSES_MAXIMUM;
            }
            if (iStrength == 0)
            {
                return true;
            }
            x = cDatamap.Width;
            y = cDatamap.Length;
            if (!cTempDatamap.Allocate(x, y))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            // The kernel is built exactly as in Average_S, so for the same settings both paths sum
            // identical weights.
            float fStrengthAlpha;
            fStrengthAlpha = (float)iStrength / Blur.STRENGTH_MAXIMUM;
            iKernelSize = 2 * iRadius + 1;
            faKernel = new float[iKernelSize];
            for (m = 0; m < iKernelSize; m++)
            {
                faKernel[m] = fStrengthAlpha;
            }
            faKernel[iRadius] = 1.0f;
            Kernel.Normalize(faKernel, iKernelSize);
            // The return value is used as the number of strips. Each strip's line range is then
            // read from Scaling by strip index.
            int iStripCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            // The user state carries the strip count here, where the serial path passes 1.
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(iStripCount));
            // Since we use 2 strips for each thread there are 2 calls to progress report and therefore we double the progress interval
            BackgroundWorkerProgress.Report.SetReportProgressInterval(Scaling.ArrayThreadStripLineCount(0) * 2);
            // New worker objects are built every pass because each one owns a Thread created in
            // its constructor, and a .NET Thread cannot be started a second time.
            for (t0 = 0; t0 < iPasses; t0++)
            {
                var acAverageHorizontalDatamapThreadStrip = new TAverageHorizontal[iStripCount];
                var acAverageVerticalDatamapThreadStrip = new TAverageVertical[iStripCount];
                // y is reused here as the strip index; the map length it held is not needed after
                // this point.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageHorizontalDatamapThreadStrip[y] = new TAverageHorizontal();
                    // All strips share one source map, one temporary map and one kernel array.
                    // Their writes do not collide because each strip writes only its own rows.
                    acAverageHorizontalDatamapThreadStrip[y].Datamap = cDatamap;
                    acAverageHorizontalDatamapThreadStrip[y].TempDatamap = cTempDatamap;
                    acAverageHorizontalDatamapThreadStrip[y].Kernel = faKernel;
                    acAverageHorizontalDatamapThreadStrip[y].KernelSize = iKernelSize;
                    acAverageHorizontalDatamapThreadStrip[y].EdgeStyle = eEdgeStyle;
                    acAverageHorizontalDatamapThreadStrip[y].Radius = iRadius;
                    // Start and end give the strip's half-open row range [start, end). Horizontal
                    // worker y and vertical worker y get the same range, so together they cover
                    // each row once.
                    acAverageHorizontalDatamapThreadStrip[y].StripLineStart = Scaling.ArrayThreadStripLineStart(y);
                    acAverageHorizontalDatamapThreadStrip[y].StripLineEnd = Scaling.ArrayThreadStripLineEnd(y);
                    acAverageVerticalDatamapThreadStrip[y] = new TAverageVertical();
                    acAverageVerticalDatamapThreadStrip[y].Datamap = cDatamap;
                    acAverageVerticalDatamapThreadStrip[y].TempDatamap = cTempDatamap;
                    acAverageVerticalDatamapThreadStrip[y].Kernel = faKernel;
                    acAverageVerticalDatamapThreadStrip[y].KernelSize = iKernelSize;
                    acAverageVerticalDatamapThreadStrip[y].EdgeStyle = eEdgeStyle;
                    acAverageVerticalDatamapThreadStrip[y].Radius = iRadius;
                    acAverageVerticalDatamapThreadStrip[y].StripLineStart = Scaling.ArrayThreadStripLineStart(y);
                    acAverageVerticalDatamapThreadStrip[y].StripLineEnd = Scaling.ArrayThreadStripLineEnd(y);
                    // Only the vertical worker gets the line count, which it adds to its row
                    // number when reporting progress.
                    acAverageVerticalDatamapThreadStrip[y].StripLineCount = Scaling.ArrayThreadStripLineCount(y);
                }
                // This is a link to the background worker object to do the progress report
                acAverageHorizontalDatamapThreadStrip[0].BackgroundWorker = cBackgroundWorker;
                // Only strip 0 receives the worker; the other strips keep their BackgroundWorker
                // field unset and pass that to the progress report.
                acAverageVerticalDatamapThreadStrip[0].BackgroundWorker = cBackgroundWorker;
                // Horizontal strips each read only their own source rows and write only their own
                // temporary rows, so they can run at the same time.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageHorizontalDatamapThreadStrip[y].Thread.Start();
                }
                // Every horizontal thread is joined before any vertical thread starts. A vertical
                // sum near a strip edge reads temporary rows written by the neighbouring strip,
                // and starting early would read unfinished rows.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageHorizontalDatamapThreadStrip[y].Thread.Join();
                }
                // Vertical strips read the now fixed temporary map and write only their own source
                // rows, so they too can run together.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageVerticalDatamapThreadStrip[y].Thread.Start();
                }
                // This join ends the pass before the next pass's horizontal threads read the
                // source, and before the temporary map is released.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageVerticalDatamapThreadStrip[y].Thread.Join();
                }
                // With more than one pass, the shared progress counter is reset after each pass so
                // the next pass reports from its start again.
                if (iPasses > 1)
                {
                    BackgroundWorkerProgress.Report.ResetReportProgress();
                }
            }
            // Released only after the last join, when no worker still reads its array.
            cTempDatamap.Release();
            cTempDatamap = null;
            return true;
        }

        /// <summary>
        /// Worker for one strip of the horizontal sweep. The caller sets every property before
        /// Thread.Start, and Execute then reads them on the new thread.
        /// </summary>
        private class TAverageHorizontal
        {
            /// <summary>
            /// Created in the constructor with Execute as its entry point; it is started once and
            /// then joined by Average_T.
            /// </summary>
            private Thread m_oThread;
            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            private Datamap m_cDatamap;
            public Datamap Datamap { set { m_cDatamap = value; } }
            private Datamap m_cTempDatamap;
            public Datamap TempDatamap { set { m_cTempDatamap = value; } }
            private float[] m_faKernel;
            public float[] Kernel { set { m_faKernel = value; } }
            private int m_iKernelSize;
            public int KernelSize { set { m_iKernelSize = value; } }
            private Blur.EEdgeStyle m_eEdgeStyle;
            public Blur.EEdgeStyle EdgeStyle { set { m_eEdgeStyle = value; } }
            private int m_iRadius;
            public int Radius { set { m_iRadius = value; } }
            private BackgroundWorker m_oBackgroundWorker;
            public BackgroundWorker BackgroundWorker { set { m_oBackgroundWorker = value; } }
            private int m_iStripLineStart;
            public int StripLineStart { set { m_iStripLineStart = value; } }
            private int m_iStripLineEnd;
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            public TAverageHorizontal()
            {
                m_oThread = new Thread(this.Execute);
            }

            /// <summary>
            /// Computes the same row sum as the serial horizontal sweep, limited to rows from
            /// m_iStripLineStart up to but not including m_iStripLineEnd.
            /// </summary>
            public void Execute()
            {
                int r0, r, c, m;
                float v;
                int x = m_cDatamap.Width;

                float[][] a1, a2;
                a1 = m_cDatamap.Array;
                a2 = m_cTempDatamap.Array;

                for (r = m_iStripLineStart; r < m_iStripLineEnd; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < m_iKernelSize; m++)
                        {
                            // r0 holds a column index here, clamped or wrapped against the width
                            // x.
                            r0 = c + (m - m_iRadius);
                            switch (m_eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (r0 < 0)
                                    {
                                        r0 = 0;
                                    }
                                    if (r0 >= x)
                                    {
                                        r0 = x - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    r0 = (r0 % x + x) % x;
                                    break;
                            }
                            // Reads only row r of the source, which this strip alone owns while
                            // the horizontal threads run.
                            v += m_faKernel[m] * a1[r][r0];
                        }
                        a2[r][c] = v;
                    }
                    // Reports the absolute row number; only strip 0 has a BackgroundWorker set.
                    BackgroundWorkerProgress.Report.ReportProgress(r, m_oBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Worker for one strip of the vertical sweep. It reads temporary rows belonging to any
        /// strip but writes only its own rows of the source.
        /// </summary>
        private class TAverageVertical
        {
            private Thread m_oThread;
            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            private Datamap m_cDatamap;
            public Datamap Datamap { set { m_cDatamap = value; } }
            private Datamap m_cTempDatamap;
            public Datamap TempDatamap { set { m_cTempDatamap = value; } }
            private float[] m_faKernel;
            public float[] Kernel { set { m_faKernel = value; } }
            private int m_iKernelSize;
            public int KernelSize { set { m_iKernelSize = value; } }
            private Blur.EEdgeStyle m_eEdgeStyle;
            public Blur.EEdgeStyle EdgeStyle { set { m_eEdgeStyle = value; } }
            private int m_iRadius;
            public int Radius { set { m_iRadius = value; } }
            private BackgroundWorker m_oBackgroundWorker;
            public BackgroundWorker BackgroundWorker { set { m_oBackgroundWorker = value; } }
            private int m_iStripLineStart;
            public int StripLineStart { set { m_iStripLineStart = value; } }
            private int m_iStripLineEnd;
            public int StripLineEnd { set { m_iStripLineEnd = value; } }
            /// <summary>
            /// Added to row numbers in progress reports so that vertical progress follows the
            /// horizontal reports.
            /// </summary>
            private int m_iStripLineCount;
            public int StripLineCount { set { m_iStripLineCount = value; } }

            public TAverageVertical()
            {
                m_oThread = new Thread(this.Execute);
            }

            public void Execute()
            {
                int r0, r, c, m;
                float v;
                int x = m_cDatamap.Width;
                int y = m_cDatamap.Length;

                float[][] a1, a2;
                a1 = m_cDatamap.Array;
                a2 = m_cTempDatamap.Array;

                for (r = m_iStripLineStart; r < m_iStripLineEnd; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < m_iKernelSize; m++)
                        {
                            // r0 may fall inside another strip's rows. Those rows were finished by
                            // the horizontal threads, which the caller joined before starting this
                            // one.
                            r0 = r + (m - m_iRadius);
                            switch (m_eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (r0 < 0)
                                    {
                                        r0 = 0;
                                    }
                                    if (r0 >= y)
                                    {
                                        r0 = y - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    r0 = (r0 % y + y) % y;
                                    break;
                            }
                            v += m_faKernel[m] * a2[r0][c];
                        }
                        // No other vertical strip reads the source array, so writing row r here
                        // cannot disturb a running neighbour.
                        a1[r][c] = v;
                    }
                    // For strip 0, rows run from 0 to n - 1, where n is its line count, so this
                    // reports n to 2n - 1, the second half of the 2n interval set by the caller.
                    BackgroundWorkerProgress.Report.ReportProgress(m_iStripLineCount + r, m_oBackgroundWorker);
                }
            }
        }
        #endregion
        #region Gaussian
        /// <summary>
        /// Same size-based choice as Average, between Gaussian_S and Gaussian_T.
        /// </summary>
        public bool Gaussian(Datamap cDatamap, Blur.EEdgeStyle eEdgeStyle, int iRadius, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return this.Gaussian_S(cDatamap, eEdgeStyle, iRadius, iStrength, iPasses, cBackgroundWorker);
            }
            return this.Gaussian_T(cDatamap, eEdgeStyle, iRadius, iStrength, iPasses, cBackgroundWorker);
        }

        /// <summary>
        /// Runs the same two-sweep, multi-pass loop as Average_S. Only the kernel differs: its
        /// weights come from Filter.Interpolate.GaussianAlpha and are scaled by strength.
        /// </summary>
        private bool Gaussian_S(
          Datamap cDatamap,
          Blur.EEdgeStyle eEdgeStyle,
          int iRadius,
          int iStrength,
          int iPasses,
          BackgroundWorker cBackgroundWorker)
        {
            int r0, c0, r, c, t0;
            float g, v;
            int iKernelSize, m;
            float fStrengthAlpha;
            float[] faKernel;
            float mX, m0;
            int y, x;
            float[][] a1, a2;
            Datamap cTempDatamap = new Datamap();
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            if (eEdgeStyle < Blur.EEdgeStyle.Extend)
            {
                eEdgeStyle = Blur.EEdgeStyle.Extend;
            }
            if (eEdgeStyle > Blur.EEdgeStyle.Wrap)
            {
                eEdgeStyle = Blur.EEdgeStyle.Wrap;
            }
            if (iRadius < Blur.RADIUS_MINIMUM)
            {
                iRadius = Blur.RADIUS_MINIMUM;
            }
            if (iRadius > Blur.RADIUS_MAXIMUM)
            {
                iRadius = Blur.RADIUS_MAXIMUM;
            }
            if (iStrength < Blur.STRENGTH_MINIMUM)
            {
                iStrength = Blur.STRENGTH_MINIMUM;
            }
            if (iStrength > Blur.STRENGTH_MAXIMUM)
            {
                iStrength = Blur.STRENGTH_MAXIMUM;
            }
            if (iPasses < Blur.PASSES_MINIMUM)
            {
                iPasses = Blur.PASSES_MINIMUM;
            }
            if (iPasses > Blur.PASSES_MAXIMUM)
            {
                iPasses = Blur.PASSES_MAXIMUM;
            }
            if (iStrength == 0)
            {
                return true;
            }
            x = cDatamap.Width;
            y = cDatamap.Length;
            a1 = cDatamap.Array;
            if (!cTempDatamap.Allocate(x, y))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            a2 = cTempDatamap.Array;
            // Example: radius 2 gives size 5, mX = 2 and m0 = 1.
            iKernelSize = iRadius * 2 + 1;
            // Tap index m runs from 0 to 2r and goes to GaussianAlpha as a float together with mX
            // and m0; tap r is the middle of the kernel.
            fStrengthAlpha = (float)iStrength / Blur.STRENGTH_MAXIMUM;
            faKernel = new float[iKernelSize];
            mX = iRadius;
            m0 = mX / 2.0f;
            for (m = 0; m < iKernelSize; m++)
            {
                g = Filter.Interpolate.GaussianAlpha(mX, (float)m, mX, m0);
                // Each weight is the GaussianAlpha value times the strength fraction, so strength
                // 50 halves every side weight relative to strength 100.
                faKernel[m] = g * fStrengthAlpha;
            }
            // Set to 1 after the loop, replacing what GaussianAlpha gave for tap r, so strength
            // only changes the neighbours' weight relative to the cell.
            faKernel[iRadius] = 1.0f;
            Kernel.Normalize(faKernel, iKernelSize);
            // Progress setup and numbering match Average_S: one strip, and 2y reports per pass.
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(1));
            BackgroundWorkerProgress.Report.SetReportProgressInterval(y * 2);
            // The passes, the sweep order, the edge handling and the alternation between a1 and a2
            // follow Average_S step for step.
            for (t0 = 0; t0 < iPasses; t0++)
            {
                for (r = 0; r < y; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < iKernelSize; m++)
                        {
                            c0 = c + (m - iRadius);
                            switch (eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (c0 < 0)
                                    {
                                        c0 = 0;
                                    }
                                    if (c0 >= x)
                                    {
                                        c0 = x - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    // With width 8, column -3 gives (-3 % 8 + 8) % 8 = 5, the
                                    // third column counted back from the right edge.
                                    c0 = (c0 % x + x) % x;
                                    break;
                            }
                            v += faKernel[m] * a1[r][c0];
                        }
                        // The horizontal result goes to the temporary array so this sweep never
                        // reads its own output.
                        a2[r][c] = v;
                    }
                    // Horizontal progress covers 0 to y - 1 of the 2y interval.
                    BackgroundWorkerProgress.Report.ReportProgress(r, cBackgroundWorker);
                }
                // Starts only after every row of a2 is complete, since column sums reach up to r
                // rows in each direction.
                for (r = 0; r < y; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < iKernelSize; m++)
                        {
                            r0 = r + (m - iRadius);
                            switch (eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (r0 < 0)
                                    {
                                        r0 = 0;
                                    }
                                    if (r0 >= y)
                                    {
                                        r0 = y - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    r0 = (r0 % y + y) % y;
                                    break;
                            }
                            v += faKernel[m] * a2[r0][c];
                        }
                        // The vertical sweep reads only a2, so overwriting a1 row by row is sound.
                        a1[r][c] = v;
                    }
                    // Vertical progress covers y to 2y - 1.
                    BackgroundWorkerProgress.Report.ReportProgress((r + y), cBackgroundWorker);
                }
            }
            // The blurred result is already in cDatamap.Array; the temporary map is not needed
            // after this.
            cTempDatamap.Release();
            cTempDatamap = null;
            return true;
        }

        #region Gaussian_T
        /// <summary>
        /// Threaded Gaussian blur. It builds the kernel exactly as Gaussian_S does, then drives
        /// TGaussianHorizontal and TGaussianVertical workers in the same start-and-join order as
        /// Average_T.
        /// </summary>
        private bool Gaussian_T(
          Datamap cDatamap,
          Blur.EEdgeStyle eEdgeStyle,
          int iRadius,
          int iStrength,
          int iPasses,
          BackgroundWorker cBackgroundWorker)
        {
            int t0;
            float g;
            int iKernelSize, m;
            float fStrengthAlpha;
            float[] faKernel;
            float mX, m0;
            int y, x;
            Datamap cTempDatamap = new Datamap();
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            if (eEdgeStyle < Blur.EEdgeStyle.Extend)
            {
                eEdgeStyle = Blur.EEdgeStyle.Extend;
            }
            if (eEdgeStyle > Blur.EEdgeStyle.Wrap)
            {
                eEdgeStyle = Blur.EEdgeStyle.Wrap;
            }
            if (iRadius < Blur.RADIUS_MINIMUM)
            {
                iRadius = Blur.RADIUS_MINIMUM;
            }
            if (iRadius > Blur.RADIUS_MAXIMUM)
            {
                iRadius = Blur.RADIUS_MAXIMUM;
            }
            if (iStrength < Blur.STRENGTH_MINIMUM)
            {
                iStrength = Blur.STRENGTH_MINIMUM;
            }
            if (iStrength > Blur.STRENGTH_MAXIMUM)
            {
                iStrength = Blur.STRENGTH_MAXIMUM;
            }
            if (iPasses < Blur.PASSES_MINIMUM)
            {
                iPasses = Blur.PASSES_MINIMUM;
            }
            if (iPasses > Blur.PASSES_MAXIMUM)
            {
                iPasses = Blur.PASSES_MAXIMUM;
            }
            if (iStrength == 0)
            {
                return true;
            }
            x = cDatamap.Width;
            y = cDatamap.Length;
            if (!cTempDatamap.Allocate(x, y))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            iKernelSize = iRadius * 2 + 1;
            fStrengthAlpha = (float)iStrength / Blur.STRENGTH_MAXIMUM;
            faKernel = new float[iKernelSize];
            mX = iRadius;
            m0 = mX / 2.0f;
            for (m = 0; m < iKernelSize; m++)
            {
                g = Filter.Interpolate.GaussianAlpha(mX, (float)m, mX, m0);
                faKernel[m] = g * fStrengthAlpha;
            }
            faKernel[iRadius] = 1.0f;
            Kernel.Normalize(faKernel, iKernelSize);
            // Provides the strip count; each strip's range is then read from Scaling by index.
            int iStripCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(iStripCount));
            // Since we use 2 strips for each thread there are 2 calls to progress report and therefore we double the progress interval
            BackgroundWorkerProgress.Report.SetReportProgressInterval(Scaling.ArrayThreadStripLineCount(0) * 2);
            // Fresh workers each pass, since each wraps a Thread that can be started only once.
            for (t0 = 0; t0 < iPasses; t0++)
            {
                // The arrays keep Average-style names but hold Gaussian workers.
                var acAverageHorizontalDatamapThreadStrip = new TGaussianHorizontal[iStripCount];
                var acAverageVerticalDatamapThreadStrip = new TGaussianVertical[iStripCount];
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageHorizontalDatamapThreadStrip[y] = new TGaussianHorizontal();
                    acAverageHorizontalDatamapThreadStrip[y].Datamap = cDatamap;
                    acAverageHorizontalDatamapThreadStrip[y].TempDatamap = cTempDatamap;
                    acAverageHorizontalDatamapThreadStrip[y].Kernel = faKernel;
                    acAverageHorizontalDatamapThreadStrip[y].KernelSize = iKernelSize;
                    acAverageHorizontalDatamapThreadStrip[y].EdgeStyle = eEdgeStyle;
                    acAverageHorizontalDatamapThreadStrip[y].Radius = iRadius;
                    acAverageHorizontalDatamapThreadStrip[y].StripLineStart = Scaling.ArrayThreadStripLineStart(y);
                    acAverageHorizontalDatamapThreadStrip[y].StripLineEnd = Scaling.ArrayThreadStripLineEnd(y);
                    acAverageVerticalDatamapThreadStrip[y] = new TGaussianVertical();
                    acAverageVerticalDatamapThreadStrip[y].Datamap = cDatamap;
                    acAverageVerticalDatamapThreadStrip[y].TempDatamap = cTempDatamap;
                    acAverageVerticalDatamapThreadStrip[y].Kernel = faKernel;
                    acAverageVerticalDatamapThreadStrip[y].KernelSize = iKernelSize;
                    acAverageVerticalDatamapThreadStrip[y].EdgeStyle = eEdgeStyle;
                    acAverageVerticalDatamapThreadStrip[y].Radius = iRadius;
                    acAverageVerticalDatamapThreadStrip[y].StripLineStart = Scaling.ArrayThreadStripLineStart(y);
                    acAverageVerticalDatamapThreadStrip[y].StripLineEnd = Scaling.ArrayThreadStripLineEnd(y);
                    acAverageVerticalDatamapThreadStrip[y].StripLineCount = Scaling.ArrayThreadStripLineCount(y);
                }
                // This is a link to the background worker object to do the progress report
                acAverageHorizontalDatamapThreadStrip[0].BackgroundWorker = cBackgroundWorker;
                // Only strip 0 receives the worker, so progress follows that strip's rows.
                acAverageVerticalDatamapThreadStrip[0].BackgroundWorker = cBackgroundWorker;
                // Horizontal strips run together because each writes only its own temporary rows.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageHorizontalDatamapThreadStrip[y].Thread.Start();
                }
                // All horizontal strips must finish before the vertical sums read temporary rows
                // across strip edges.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageHorizontalDatamapThreadStrip[y].Thread.Join();
                }
                // Vertical strips read only the temporary map and write disjoint source rows.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageVerticalDatamapThreadStrip[y].Thread.Start();
                }
                // Waiting here keeps the next pass, or the release below, from overlapping running
                // workers.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageVerticalDatamapThreadStrip[y].Thread.Join();
                }
                // The shared progress counter restarts for each pass when there are several.
                if (iPasses > 1)
                {
                    BackgroundWorkerProgress.Report.ResetReportProgress();
                }
            }
            // Runs after the final vertical join, when no worker still references the temporary
            // array.
            cTempDatamap.Release();
            return true;
        }

        /// <summary>
        /// Horizontal strip worker with the same arithmetic as TAverageHorizontal; it applies
        /// whatever kernel array Gaussian_T assigns.
        /// </summary>
        private class TGaussianHorizontal
        {
            private Thread m_oThread;
            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            private Datamap m_cDatamap;
            public Datamap Datamap { set { m_cDatamap = value; } }
            private Datamap m_cTempDatamap;
            public Datamap TempDatamap { set { m_cTempDatamap = value; } }
            private float[] m_faKernel;
            public float[] Kernel { set { m_faKernel = value; } }
            private int m_iKernelSize;
            public int KernelSize { set { m_iKernelSize = value; } }
            private Blur.EEdgeStyle m_eEdgeStyle;
            public Blur.EEdgeStyle EdgeStyle { set { m_eEdgeStyle = value; } }
            private int m_iRadius;
            public int Radius { set { m_iRadius = value; } }
            private BackgroundWorker m_oBackgroundWorker;
            public BackgroundWorker BackgroundWorker { set { m_oBackgroundWorker = value; } }
            private int m_iStripLineStart;
            public int StripLineStart { set { m_iStripLineStart = value; } }
            private int m_iStripLineEnd;
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            public TGaussianHorizontal()
            {
                m_oThread = new Thread(this.Execute);
            }

            public void Execute()
            {
                int r0, r, c, m;
                float v;
                int x = m_cDatamap.Width;

                float[][] a1, a2;
                a1 = m_cDatamap.Array;
                a2 = m_cTempDatamap.Array;

                // Covers only the half-open row range assigned to this strip.
                for (r = m_iStripLineStart; r < m_iStripLineEnd; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < m_iKernelSize; m++)
                        {
                            // r0 holds a column index, clamped or wrapped against the width x.
                            r0 = c + (m - m_iRadius);
                            switch (m_eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (r0 < 0)
                                    {
                                        r0 = 0;
                                    }
                                    if (r0 >= x)
                                    {
                                        r0 = x - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    r0 = (r0 % x + x) % x;
                                    break;
                            }
                            // Reads only this strip's own source row r.
                            v += m_faKernel[m] * a1[r][r0];
                        }
                        a2[r][c] = v;
                    }
                    // Only strip 0 has a worker to report to.
                    BackgroundWorkerProgress.Report.ReportProgress(r, m_oBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Vertical strip worker with the same arithmetic as TAverageVertical, reading the
        /// temporary map and writing its own source rows.
        /// </summary>
        private class TGaussianVertical
        {
            private Thread m_oThread;
            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            private Datamap m_cDatamap;
            public Datamap Datamap { set { m_cDatamap = value; } }
            private Datamap m_cTempDatamap;
            public Datamap TempDatamap { set { m_cTempDatamap = value; } }
            private float[] m_faKernel;
            public float[] Kernel { set { m_faKernel = value; } }
            private int m_iKernelSize;
            public int KernelSize { set { m_iKernelSize = value; } }
            private Blur.EEdgeStyle m_eEdgeStyle;
            public Blur.EEdgeStyle EdgeStyle { set { m_eEdgeStyle = value; } }
            private int m_iRadius;
            public int Radius { set { m_iRadius = value; } }
            private BackgroundWorker m_oBackgroundWorker;
            public BackgroundWorker BackgroundWorker { set { m_oBackgroundWorker = value; } }
            private int m_iStripLineStart;
            public int StripLineStart { set { m_iStripLineStart = value; } }
            private int m_iStripLineEnd;
            public int StripLineEnd { set { m_iStripLineEnd = value; } }
            private int m_iStripLineCount;
            public int StripLineCount { set { m_iStripLineCount = value; } }

            public TGaussianVertical()
            {
                m_oThread = new Thread(this.Execute);
            }

            public void Execute()
            {
                int r0, r, c, m;
                float v;
                int x = m_cDatamap.Width;
                int y = m_cDatamap.Length;

                float[][] a1, a2;
                a1 = m_cDatamap.Array;
                a2 = m_cTempDatamap.Array;

                for (r = m_iStripLineStart; r < m_iStripLineEnd; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < m_iKernelSize; m++)
                        {
                            // r0 can reach into neighbouring strips' temporary rows, which are
                            // complete because all horizontal workers were joined first.
                            r0 = r + (m - m_iRadius);
                            switch (m_eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (r0 < 0)
                                    {
                                        r0 = 0;
                                    }
                                    if (r0 >= y)
                                    {
                                        r0 = y - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    r0 = (r0 % y + y) % y;
                                    break;
                            }
                            // Sums down the column in the temporary map.
                            v += m_faKernel[m] * a2[r0][c];
                        }
                        // Source rows outside this strip are never written here.
                        a1[r][c] = v;
                    }
                    // Offsetting by the line count places vertical progress after the horizontal
                    // reports.
                    BackgroundWorkerProgress.Report.ReportProgress(m_iStripLineCount + r, m_oBackgroundWorker);
                }
            }
        }
        #endregion
        #endregion
        #region Radial
        /// <summary>
        /// Same size-based choice as Average, between Radial_S and Radial_T.
        /// </summary>
        public bool Radial(Datamap cDatamap, Blur.EEdgeStyle eEdgeStyle, int iRadius, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return this.Radial_S(cDatamap, eEdgeStyle, iRadius, iStrength, iPasses, cBackgroundWorker);
            }
            return this.Radial_T(cDatamap, eEdgeStyle, iRadius, iStrength, iPasses, cBackgroundWorker);
        }

        /// <summary>
        /// Serial radial blur. Unlike the other serial methods it has no zero-strength early
        /// return, so a direct call with strength 0 still runs every pass with a kernel whose only
        /// nonzero weight is the center tap.
        /// </summary>
        private bool Radial_S(
          Datamap cDatamap,
          Blur.EEdgeStyle eEdgeStyle,
          int iRadius,
          int iStrength,
          int iPasses,
          BackgroundWorker cBackgroundWorker)
        {
            int r0, c0, r, c, t0;
            float g, v;
            int iKernelSize, m;
            float fStrengthAlpha;
            float[] faKernel;
            float mX;
            int y, x;
            float[][] a1, a2;
            Datamap cTempDatamap = new Datamap();
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            if (eEdgeStyle < Blur.EEdgeStyle.Extend)
            {
                eEdgeStyle = Blur.EEdgeStyle.Extend;
            }
            if (eEdgeStyle > Blur.EEdgeStyle.Wrap)
            {
                eEdgeStyle = Blur.EEdgeStyle.Wrap;
            }
            if (iRadius < Blur.RADIUS_MINIMUM)
            {
                iRadius = Blur.RADIUS_MINIMUM;
            }
            if (iRadius > Blur.RADIUS_MAXIMUM)
            {
                iRadius = Blur.RADIUS_MAXIMUM;
            }
            if (iStrength < Blur.STRENGTH_MINIMUM)
            {
                iStrength = Blur.STRENGTH_MINIMUM;
            }
            if (iStrength > Blur.STRENGTH_MAXIMUM)
            {
                iStrength = Blur.STRENGTH_MAXIMUM;
            }
            if (iPasses < Blur.PASSES_MINIMUM)
            {
                iPasses = Blur.PASSES_MINIMUM;
            }
            if (iPasses > Blur.PASSES_MAXIMUM)
            {
                iPasses = Blur.PASSES_MAXIMUM;
            }
            x = cDatamap.Width;
            y = cDatamap.Length;
            a1 = cDatamap.Array;
            if (!cTempDatamap.Allocate(x, y))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            a2 = cTempDatamap.Array;
            fStrengthAlpha = (float)iStrength / Blur.STRENGTH_MAXIMUM;
            iKernelSize = 2 * iRadius + 1;
            faKernel = new float[iKernelSize];
            // mX is half the kernel size; for example radius 2 gives size 5 and mX 2.5. Each tap
            // is passed as m + 0.5 against mX + 0.5, so for that radius the taps go in as 0.5,
            // 1.5, 2.5, 3.5 and 4.5 against 3.0.
            mX = iKernelSize / 2.0f;
            for (m = 0; m < iKernelSize; m++)
            {
                g = Filter.Interpolate.RadialAlpha(mX + 0.5f, m + 0.5f, mX);
                // A tap's weight is (1 - g) times strength when g is at most 1, and 0 when g
                // exceeds 1, so no tap can get a negative weight.
                if (g <= 1.0f)
                {
                    faKernel[m] = (1.0f - g) * fStrengthAlpha;
                }
                else
                {
                    faKernel[m] = 0;
                }
            }
            // The center is set to 1 after the loop, whatever RadialAlpha gave for it.
            faKernel[iRadius] = 1.0f;
            Kernel.Normalize(faKernel, iKernelSize);
            // Progress setup matches the other serial filters: one strip, and 2y reports per pass.
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(1));
            BackgroundWorkerProgress.Report.SetReportProgressInterval(y * 2);
            // Passes, sweeps and edge handling are the same as in Average_S; only the kernel
            // weights differ.
            for (t0 = 0; t0 < iPasses; t0++)
            {
                for (r = 0; r < y; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < iKernelSize; m++)
                        {
                            c0 = c + (m - iRadius);
                            switch (eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (c0 < 0)
                                    {
                                        c0 = 0;
                                    }
                                    if (c0 >= x)
                                    {
                                        c0 = x - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    // Wrapping maps any out-of-range column back into 0 to x - 1,
                                    // for example column x + 2 to column 2.
                                    c0 = (c0 % x + x) % x;
                                    break;
                            }
                            v += faKernel[m] * a1[r][c0];
                        }
                        // Row results go to the temporary array, leaving the source unchanged
                        // during this sweep.
                        a2[r][c] = v;
                    }
                    // Horizontal progress covers the first half of the interval.
                    BackgroundWorkerProgress.Report.ReportProgress(r, cBackgroundWorker);
                }
                // Needs every temporary row finished, because each column sum reaches r rows up
                // and down.
                for (r = 0; r < y; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < iKernelSize; m++)
                        {
                            r0 = r + (m - iRadius);
                            switch (eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (r0 < 0)
                                    {
                                        r0 = 0;
                                    }
                                    if (r0 >= y)
                                    {
                                        r0 = y - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    r0 = (r0 % y + y) % y;
                                    break;
                            }
                            v += faKernel[m] * a2[r0][c];
                        }
                        // Reads only a2, so overwriting a1 here is sound.
                        a1[r][c] = v;
                    }
                    // Vertical progress covers y to 2y - 1.
                    BackgroundWorkerProgress.Report.ReportProgress((r + y), cBackgroundWorker);
                }
            }
            // Released once both sweeps of every pass are done.
            cTempDatamap.Release();
            cTempDatamap = null;
            return true;
        }

        #region Radial_T
        /// <summary>
        /// Horizontal strip worker for Radial_T, declared ahead of it, with the same row sum as the
        /// other horizontal workers.
        /// </summary>
        private class TRadialHorizontal
        {
            private Thread m_oThread;
            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            private Datamap m_cDatamap;
            public Datamap Datamap { set { m_cDatamap = value; } }
            private Datamap m_cTempDatamap;
            public Datamap TempDatamap { set { m_cTempDatamap = value; } }
            private float[] m_faKernel;
            public float[] Kernel { set { m_faKernel = value; } }
            private int m_iKernelSize;
            public int KernelSize { set { m_iKernelSize = value; } }
            private Blur.EEdgeStyle m_eEdgeStyle;
            public Blur.EEdgeStyle EdgeStyle { set { m_eEdgeStyle = value; } }
            private int m_iRadius;
            public int Radius { set { m_iRadius = value; } }
            private BackgroundWorker m_oBackgroundWorker;
            public BackgroundWorker BackgroundWorker { set { m_oBackgroundWorker = value; } }
            private int m_iStripLineStart;
            public int StripLineStart { set { m_iStripLineStart = value; } }
            private int m_iStripLineEnd;
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            public TRadialHorizontal()
            {
                m_oThread = new Thread(this.Execute);
            }

            /// <summary>
            /// Processes only rows m_iStripLineStart up to but not including m_iStripLineEnd.
            /// </summary>
            public void Execute()
            {
                int r0, r, c, m;
                float v;
                int x = m_cDatamap.Width;

                float[][] a1, a2;
                a1 = m_cDatamap.Array;
                a2 = m_cTempDatamap.Array;

                for (r = m_iStripLineStart; r < m_iStripLineEnd; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < m_iKernelSize; m++)
                        {
                            // r0 holds a column index, clamped or wrapped against the width x.
                            r0 = c + (m - m_iRadius);
                            switch (m_eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (r0 < 0)
                                    {
                                        r0 = 0;
                                    }
                                    if (r0 >= x)
                                    {
                                        r0 = x - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    r0 = (r0 % x + x) % x;
                                    break;
                            }
                            // Reads only this strip's own source row.
                            v += m_faKernel[m] * a1[r][r0];
                        }
                        a2[r][c] = v;
                    }
                    // Only strip 0 carries a BackgroundWorker for these reports.
                    BackgroundWorkerProgress.Report.ReportProgress(r, m_oBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Vertical strip worker for Radial_T; it reads temporary rows from any strip and writes
        /// only its own rows of the source.
        /// </summary>
        private class TRadialVertical
        {
            private Thread m_oThread;
            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            private Datamap m_cDatamap;
            public Datamap Datamap { set { m_cDatamap = value; } }
            private Datamap m_cTempDatamap;
            public Datamap TempDatamap { set { m_cTempDatamap = value; } }
            private float[] m_faKernel;
            public float[] Kernel { set { m_faKernel = value; } }
            private int m_iKernelSize;
            public int KernelSize { set { m_iKernelSize = value; } }
            private Blur.EEdgeStyle m_eEdgeStyle;
            public Blur.EEdgeStyle EdgeStyle { set { m_eEdgeStyle = value; } }
            private int m_iRadius;
            public int Radius { set { m_iRadius = value; } }
            private BackgroundWorker m_oBackgroundWorker;
            public BackgroundWorker BackgroundWorker { set { m_oBackgroundWorker = value; } }
            private int m_iStripLineStart;
            public int StripLineStart { set { m_iStripLineStart = value; } }
            private int m_iStripLineEnd;
            public int StripLineEnd { set { m_iStripLineEnd = value; } }
            private int m_iStripLineCount;
            public int StripLineCount { set { m_iStripLineCount = value; } }

            public TRadialVertical()
            {
                m_oThread = new Thread(this.Execute);
            }

            public void Execute()
            {
                int r0, r, c, m;
                float v;
                int x = m_cDatamap.Width;
                int y = m_cDatamap.Length;

                float[][] a1, a2;
                a1 = m_cDatamap.Array;
                a2 = m_cTempDatamap.Array;

                for (r = m_iStripLineStart; r < m_iStripLineEnd; r++)
                {
                    for (c = 0; c < x; c++)
                    {
                        v = 0;
                        for (m = 0; m < m_iKernelSize; m++)
                        {
                            // Neighbouring strips' temporary rows are ready, because Radial_T
                            // joins all horizontal threads before starting these.
                            r0 = r + (m - m_iRadius);
                            switch (m_eEdgeStyle)
                            {
                                case Blur.EEdgeStyle.Extend:
                                    if (r0 < 0)
                                    {
                                        r0 = 0;
                                    }
                                    if (r0 >= y)
                                    {
                                        r0 = y - 1;
                                    }
                                    break;
                                case Blur.EEdgeStyle.Wrap:
                                    r0 = (r0 % y + y) % y;
                                    break;
                            }
                            // Weighted sum down column c of the temporary map.
                            v += m_faKernel[m] * a2[r0][c];
                        }
                        // Writes stay inside this strip's rows of the source.
                        a1[r][c] = v;
                    }
                    // The line-count offset puts vertical progress after the horizontal reports.
                    BackgroundWorkerProgress.Report.ReportProgress(m_iStripLineCount + r, m_oBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Threaded radial blur. Unlike Radial_S it returns early at strength 0; otherwise it
        /// builds the same kernel and runs the strip workers in Average_T's start-and-join order.
        /// </summary>
        private bool Radial_T(
          Datamap cDatamap,
          Blur.EEdgeStyle eEdgeStyle,
          int iRadius,
          int iStrength,
          int iPasses,
          BackgroundWorker cBackgroundWorker)
        {
            int t0;
            float g;
            int iKernelSize, m;
            float fStrengthAlpha;
            float[] faKernel;
            float mX;
            int y, x;
            Datamap cTempDatamap = new Datamap();
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            if (eEdgeStyle < Blur.EEdgeStyle.Extend)
            {
                eEdgeStyle = Blur.EEdgeStyle.Extend;
            }
            if (eEdgeStyle > Blur.EEdgeStyle.Wrap)
            {
                eEdgeStyle = Blur.EEdgeStyle.Wrap;
            }
            if (iRadius < Blur.RADIUS_MINIMUM)
            {
                iRadius = Blur.RADIUS_MINIMUM;
            }
            if (iRadius > Blur.RADIUS_MAXIMUM)
            {
                iRadius = Blur.RADIUS_MAXIMUM;
            }
            if (iStrength < Blur.STRENGTH_MINIMUM)
            {
                iStrength = Blur.STRENGTH_MINIMUM;
            }
            if (iStrength > Blur.STRENGTH_MAXIMUM)
            {
                iStrength = Blur.STRENGTH_MAXIMUM;
            }
            if (iPasses < Blur.PASSES_MINIMUM)
            {
                iPasses = Blur.PASSES_MINIMUM;
            }
            if (iPasses > Blur.PASSES_MAXIMUM)
            {
                iPasses = Blur.PASSES_MAXIMUM;
            }
            if (iStrength == 0)
            {
                return true;
            }
            x = cDatamap.Width;
            y = cDatamap.Length;
            if (!cTempDatamap.Allocate(x, y))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            fStrengthAlpha = (float)iStrength / Blur.STRENGTH_MAXIMUM;
            iKernelSize = 2 * iRadius + 1;
            faKernel = new float[iKernelSize];
            // Same radial kernel as Radial_S: mX is half of 2r + 1, and taps are sampled at m +
            // 0.5.
            mX = iKernelSize / 2.0f;
            for (m = 0; m < iKernelSize; m++)
            {
                // A g above 1 zeroes the tap; otherwise the weight is (1 - g) times the strength
                // fraction.
                g = Filter.Interpolate.RadialAlpha(mX + 0.5f, m + 0.5f, mX);
                if (g <= 1.0f)
                {
                    faKernel[m] = (1.0f - g) * fStrengthAlpha;
                }
                else
                {
                    faKernel[m] = 0;
                }
            }
            // The center is forced to 1, matching the other kernels.
            faKernel[iRadius] = 1.0f;
            Kernel.Normalize(faKernel, iKernelSize);
            // Provides the strip count; each strip's line range is read from Scaling by index.
            int iStripCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(iStripCount));
            // Since we use 2 strips for each thread there are 2 calls to progress report and therefore we double the progress interval
            BackgroundWorkerProgress.Report.SetReportProgressInterval(Scaling.ArrayThreadStripLineCount(0) * 2);
            // Workers are recreated every pass because their threads run only once.
            for (t0 = 0; t0 < iPasses; t0++)
            {
                var acAverageHorizontalDatamapThreadStrip = new TRadialHorizontal[iStripCount];
                var acAverageVerticalDatamapThreadStrip = new TRadialVertical[iStripCount];
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageHorizontalDatamapThreadStrip[y] = new TRadialHorizontal();
                    acAverageHorizontalDatamapThreadStrip[y].Datamap = cDatamap;
                    acAverageHorizontalDatamapThreadStrip[y].TempDatamap = cTempDatamap;
                    acAverageHorizontalDatamapThreadStrip[y].Kernel = faKernel;
                    acAverageHorizontalDatamapThreadStrip[y].KernelSize = iKernelSize;
                    acAverageHorizontalDatamapThreadStrip[y].EdgeStyle = eEdgeStyle;
                    acAverageHorizontalDatamapThreadStrip[y].Radius = iRadius;
                    acAverageHorizontalDatamapThreadStrip[y].StripLineStart = Scaling.ArrayThreadStripLineStart(y);
                    acAverageHorizontalDatamapThreadStrip[y].StripLineEnd = Scaling.ArrayThreadStripLineEnd(y);
                    acAverageVerticalDatamapThreadStrip[y] = new TRadialVertical();
                    acAverageVerticalDatamapThreadStrip[y].Datamap = cDatamap;
                    acAverageVerticalDatamapThreadStrip[y].TempDatamap = cTempDatamap;
                    acAverageVerticalDatamapThreadStrip[y].Kernel = faKernel;
                    acAverageVerticalDatamapThreadStrip[y].KernelSize = iKernelSize;
                    acAverageVerticalDatamapThreadStrip[y].EdgeStyle = eEdgeStyle;
                    acAverageVerticalDatamapThreadStrip[y].Radius = iRadius;
                    acAverageVerticalDatamapThreadStrip[y].StripLineStart = Scaling.ArrayThreadStripLineStart(y);
                    acAverageVerticalDatamapThreadStrip[y].StripLineEnd = Scaling.ArrayThreadStripLineEnd(y);
                    acAverageVerticalDatamapThreadStrip[y].StripLineCount = Scaling.ArrayThreadStripLineCount(y);
                }
                // This is a link to the background worker object to do the progress report
                acAverageHorizontalDatamapThreadStrip[0].BackgroundWorker = cBackgroundWorker;
                // Only strip 0 reports progress.
                acAverageVerticalDatamapThreadStrip[0].BackgroundWorker = cBackgroundWorker;
                // Horizontal strips run together, each writing only its own temporary rows.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageHorizontalDatamapThreadStrip[y].Thread.Start();
                }
                // The join ensures the temporary map is complete before any vertical strip reads
                // across strip edges.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageHorizontalDatamapThreadStrip[y].Thread.Join();
                }
                // Vertical strips read the fixed temporary map and write disjoint source rows.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageVerticalDatamapThreadStrip[y].Thread.Start();
                }
                // The pass is complete only after every vertical strip joins.
                for (y = 0; y < iStripCount; y++)
                {
                    acAverageVerticalDatamapThreadStrip[y].Thread.Join();
                }
                // Restarts progress for each pass when there are several.
                if (iPasses > 1)
                {
                    BackgroundWorkerProgress.Report.ResetReportProgress();
                }
            }
            // Runs after the final join, when no worker still uses the temporary array.
            cTempDatamap.Release();
            return true;
        }
        #endregion
        #endregion
        #endregion
    }
}
