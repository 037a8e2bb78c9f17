/*
 * Blends every cell of a datamap with a value derived from the cell itself (its double, its
 * square, its ratio to itself, or a constant 100), weighted by a depth percentage, and clamps the
 * results to 0..100. Execute validates and clamps the inputs, then hands the work either to
 * Execute_S, which walks all rows on the calling thread, or to Execute_T, which splits the rows
 * into strips that TFeedback workers process on separate threads. Both paths call ZeroLow before
 * reading cells and CalculateProperties afterwards. Both leave IsClipping true when any cell hit a
 * bound.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
    {
    internal class Feedback
        {
        public const Single DEPTH_DEFAULT = 100;
        public const Single DEPTH_MINIMUM = 0;
        public const Single DEPTH_MAXIMUM = 100;
        public const EFeedbackType FEEDBACKTYPE_DEFAULT = EFeedbackType.Add;
        public const EFeedbackType FEEDBACKTYPE_MINIMUM = EFeedbackType.Add;
        public const EFeedbackType FEEDBACKTYPE_MAXIMUM = EFeedbackType.Multiply;
        /// <summary>
        /// Matches the four EFeedbackType members, which are in the same order as the display names
        /// in FeedbackTypeList.
        /// </summary>
        public const Int32 FEEDBACKTYPE_COUNT = 4;
        private const Single MIN = 0;
        private const Single MAX = 100;
        public enum EFeedbackType
            {
            Add,
            AddInvert,
            Divide,
            Multiply
            }

        public static String[] FeedbackTypeList =
            {
            "Add", "Add Invert", "Divide", "Multiply"
            };

        /// <summary>
        /// Reset at the start of every processing pass and read through IsClipping afterwards;
        /// because it lives on the instance, each run overwrites the result of the previous one.
        /// </summary>
        private bool m_nIsClipping;
        public Boolean IsClipping =>
            m_nIsClipping;

        // ----------------------------------------------------------------
        // Multi-Threaded Methods
        // ----------------------------------------------------------------
        public bool Execute(Datamap cDatamap, EFeedbackType eFeedbackType, Single fDepth, BackgroundWorker cBackgroundWorker)
            {
            // Maps that are null, empty or have no altitude range are rejected with false and left
            // untouched.
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;

            // Out-of-range enum values, such as a cast from 7, are pulled to the nearest member
            // rather than falling through to the switch's default.
            if ((Int32)eFeedbackType < 0) eFeedbackType = EFeedbackType.Add;
            if ((Int32)eFeedbackType > 3) eFeedbackType = EFeedbackType.Multiply;
            if (fDepth < DEPTH_MINIMUM) fDepth = DEPTH_MINIMUM;
            if (fDepth > DEPTH_MAXIMUM) fDepth = DEPTH_MAXIMUM;
            // At depth 0 every cell would keep its value, so the map is left as is, without
            // ZeroLow or CalculateProperties, and the call still reports success.
            if (fDepth == 0)
                return true;

            // Scaling decides from the map's dimensions whether to split the work into threads;
            // both branches compute identical cell values.
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
                {
                Execute_S(cDatamap, eFeedbackType, fDepth, cBackgroundWorker);
                }
            else
                {
                Execute_T(cDatamap, eFeedbackType, fDepth, cBackgroundWorker);
                }

            return true;
            }
        /// <summary>
        /// Processes every row on the calling thread; when called directly it receives none of
        /// Execute's input checks or clamping.
        /// </summary>
        public bool Execute_S(Datamap cDatamap, EFeedbackType eFeedbackType, Single fDepth, BackgroundWorker cBackgroundWorker)
            {
            Int32 x, y;
            Single fResult;
            Single fFeedback, fValue, fInvDepth, fDepthScale;

            Int32 iWidth = cDatamap.Width;
            Int32 iLength = cDatamap.Length;

            Single[][] fArray = cDatamap.Array;

            // Depth is a percentage, so 50 becomes a weight of 0.5 for the feedback term and 0.5
            // for the original term; the two weights always sum to 1.
            fDepthScale = fDepth * 0.01f;
            fInvDepth = 1 - fDepthScale;

            // ZeroLow runs before the loop reads fValue, so each formula sees the adjusted values.
            cDatamap.ZeroLow();

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            m_nIsClipping = false;
            for (y = 0; y < iLength; y++)
                {
                for (x = 0; x < iWidth; x++)
                    {
                    fValue = fArray[y][x];
                    // For a cell of 30, Add gives 60, Multiply 900 and Divide about 1, while
                    // AddInvert gives 100 whatever the cell holds; at depth 50 the weighting below
                    // turns Add into 60 * 0.5 + 30 * 0.5 = 45.
                    switch (eFeedbackType)
                        {
                        case EFeedbackType.Add:
                            fFeedback = fValue + fValue;
                            break;

                        case EFeedbackType.AddInvert:
                            fFeedback = fValue + (100 - fValue);
                            break;

                        case EFeedbackType.Divide:
                            fFeedback = fValue / (fValue + 0.000001f);
                            break;

                        case EFeedbackType.Multiply:
                            fFeedback = fValue * fValue;
                            break;

                        default:
                            fFeedback = fValue + fValue;
                            break;
                        }

                    // Multiply at depth 100 on a cell of 20 gives 400, which is clamped to MAX and
                    // sets the clipping flag.
                    fFeedback *= fDepthScale;
                    fValue *= fInvDepth;
                    fResult = fFeedback + fValue;

                    if (fResult < MIN)
                        {
                        fResult = MIN;
                        m_nIsClipping = true;
                        }
                    if (fResult > MAX)
                        {
                        fResult = MAX;
                        m_nIsClipping = true;
                        }

                    fArray[y][x] = fResult;
                    }
                // Reports the absolute index of the row just finished, paced by the interval set
                // from the row count above.
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

            cDatamap.CalculateProperties();

            return true;
            }
        public bool Execute_T(Datamap cDatamap, EFeedbackType eFeedbackType, Single fDepth, BackgroundWorker cBackgroundWorker)
            {
            Int32 index;

            Single fDepthScale = fDepth * 0.01f;
            Single fInvDepth = 1 - fDepthScale;

            cDatamap.ZeroLow();

            // The helper returns the thread count and records the strip boundaries that
            // ArrayThreadStripLineStart and ArrayThreadStripLineEnd read back by index, so it must
            // run before the loop below.
            Int32 iThreadNum = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            // Each worker counts its own rows from zero, so the interval is one strip's share of
            // the rows.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadNum);

            TFeedback[] tFeedback = new TFeedback[iThreadNum];
            for (index = 0; index < iThreadNum; index++)
                {
                tFeedback[index] = new TFeedback();
                tFeedback[index].Datamap = cDatamap;
                tFeedback[index].FeedbackType = eFeedbackType;
                // Workers receive the already-scaled 0..1 factor, not the 0..100 percentage.
                tFeedback[index].Depth = fDepthScale;
                tFeedback[index].InvDepth = fInvDepth;
                tFeedback[index].StripLineStart = Scaling.ArrayThreadStripLineStart(index);
                tFeedback[index].StripLineEnd = Scaling.ArrayThreadStripLineEnd(index);
                }
            // Only the first worker is given the BackgroundWorker, so reported progress follows
            // that strip alone.
            tFeedback[0].BackgroundWorker = cBackgroundWorker;

            // All threads are started before any is joined so that the strips run concurrently;
            // each Join blocks until that worker has finished writing its rows.
            for (index = 0; index < iThreadNum; index++)
                tFeedback[index].Thread.Start();
            for (index = 0; index < iThreadNum; index++)
                tFeedback[index].Thread.Join();

            // The per-strip flags are combined only after every Join, so the result is true if any
            // strip clipped.
            m_nIsClipping = false;
            for (index = 0; index < iThreadNum; index++)
                if (tFeedback[index].IsClipping == true)
                    m_nIsClipping = true;

            // Properties are recomputed once, after all strips have written their rows.
            cDatamap.CalculateProperties();

            return true;
            }

        /// <summary>
        /// Worker for one horizontal strip; every setter must be assigned before its Thread is
        /// started, because Execute reads the fields only when the thread runs.
        /// </summary>
        private class TFeedback
            {
            private Thread m_oThread;
            public Thread Thread =>
                m_oThread;

            private Datamap m_cDatamap;
            public Datamap Datamap
                {
                set => m_cDatamap = value;
                }

            private EFeedbackType m_eFeedbackType;
            public EFeedbackType FeedbackType
                {
                set => m_eFeedbackType = value;
                }

            private Single m_fDepth;
            public Single Depth
                {
                set => m_fDepth = value;
                }

            private Single m_fInvDepth;
            public Single InvDepth
                {
                set => m_fInvDepth = value;
                }

            private BackgroundWorker m_cBackgroundWorker;
            public BackgroundWorker BackgroundWorker
                {
                set => m_cBackgroundWorker = value;
                }

            private Int32 m_iStripLineStart;
            public Int32 StripLineStart
                {
                set => m_iStripLineStart = value;
                }

            private Int32 m_iStripLineEnd;
            public Int32 StripLineEnd
                {
                set => m_iStripLineEnd = value;
                }

            private Boolean m_nIsClipping;
            public Boolean IsClipping =>
                m_nIsClipping;

            public TFeedback()
                {
                // The thread is created unstarted here; Execute_T starts it and joins it.
                m_oThread = new Thread(Execute);
                }
            public void Execute()
                {
                Int32 x, y;
                Single fResult;
                Single fValue, fFeedback;
                Int32 iProgress;

                iProgress = 0;

                Int32 nWidth = m_cDatamap.Width;
                Single[][] fArray = m_cDatamap.Array;

                m_nIsClipping = false;
                // Handles rows from StripLineStart up to but not including StripLineEnd, and
                // writes only those rows of the shared array.
                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                    {
                    for (x = 0; x < nWidth; x++)
                        {
                        fValue = fArray[y][x];
                        // Uses the same formulas, weighting and 0..100 clamp as Execute_S, so both
                        // paths produce the same values.
                        switch (m_eFeedbackType)
                            {
                            case EFeedbackType.Add:
                                fFeedback = fValue + fValue;
                                break;

                            case EFeedbackType.AddInvert:
                                fFeedback = fValue + (100 - fValue);
                                break;

                            case EFeedbackType.Divide:
                                fFeedback = fValue / (fValue + 0.000001f);
                                break;

                            case EFeedbackType.Multiply:
                                fFeedback = fValue * fValue;
                                break;

                            default:
                                fFeedback = fValue + fValue;
                                break;
                            }

                        fFeedback *= m_fDepth;
                        fValue *= m_fInvDepth;
                        fResult = fFeedback + fValue;

                        if (fResult < MIN)
                            {
                            fResult = MIN;
                            m_nIsClipping = true;
                            }
                        if (fResult > MAX)
                            {
                            fResult = MAX;
                            m_nIsClipping = true;
                            }

                        fArray[y][x] = fResult;
                        }
                    // iProgress counts rows within this strip from zero, unlike Execute_S, which
                    // reports absolute row indices.
                    BackgroundWorkerProgress.Report.ReportProgress(iProgress++, m_cBackgroundWorker);
                    }
                }
            }
        }
    }
