/*
 * Pulls a height map toward its lowest elevation around its edges, keeping a centred rectangle or
 * circle at full height. Execute checks and clamps the settings, then picks a single-threaded or a
 * strip-threaded path. Both paths draw the shape at value 100 into a temporary map of the same
 * size, blur it into a soft mask, and scale each elevation's height above Low by mask / 100. The
 * threaded path hands each TBorder a band of rows over the shared map and mask, and map properties
 * are recalculated only after every thread has joined.
 */
using System;
using System.Threading;
using System.ComponentModel;
using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    internal class Border
    {
        public const int BORDERSIZE_DEFAULT = 100;
        public const int BORDERSIZE_MINIMUM = 0;
        public const int BORDERSIZE_MAXIMUM = 1000000;

        public const int BLURRADIUS_DEFAULT = 0;
        public const int BLURRADIUS_MINIMUM = 0;
        public const int BLURRADIUS_MAXIMUM = 256;

        public enum EBorderShape
        {
            Rectangle = 0,
            Circle = 1,
        }
        public const EBorderShape BORDERSHAPE_DEFAULT = EBorderShape.Rectangle;
        public const EBorderShape BORDERSHAPE_MINIMUM = EBorderShape.Rectangle;
        public const EBorderShape BORDERSHAPE_MAXIMUM = EBorderShape.Circle;
        /// <summary>
        /// Labels are listed in enum order, so (int)shape indexes its label, and BORDERSHAPE_COUNT
        /// matches the array length.
        /// </summary>
        public static string[] BorderShapeList = new string[] { Properties.Resources.zModify_Border_BorderShape_Rectangle, Properties.Resources.zModify_Border_BorderShape_Circle };
        public const int BORDERSHAPE_COUNT = 2;

        /// <summary>
        /// Output elevations are clamped to MIN..MAX, and MAX is also the value the shape is drawn
        /// with, so a full mask cell gives a multiplier of exactly 1.
        /// </summary>
        private const float MIN = 0.0f;
        private const float MAX = 100.0f;

        Generator.Filled.Circle m_cCircle = new Generator.Filled.Circle();
        Generator.Filled.Rectangle m_cRectangle = new Generator.Filled.Rectangle();

        /// <summary>
        /// Returns false for a null, empty or flat map, or when either path fails to allocate its
        /// mask; a zero border returns true and leaves the map untouched.
        /// </summary>
        public bool Execute(Datamap cDatamap, EBorderShape eBorderShape, int iBorderSize, int iBlurRadius, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return (false);
            }

            if (eBorderShape < EBorderShape.Rectangle)
            {
                eBorderShape = EBorderShape.Rectangle;
            }
            if (eBorderShape > EBorderShape.Circle)
            {
                eBorderShape = EBorderShape.Circle;
            }
            if (iBorderSize < BORDERSIZE_MINIMUM)
            {
                iBorderSize = BORDERSIZE_MINIMUM;
            }
            if (iBorderSize > BORDERSIZE_MAXIMUM)
            {
                iBorderSize = BORDERSIZE_MAXIMUM;
            }
            if (iBlurRadius < BLURRADIUS_MINIMUM)
            {
                iBlurRadius = BLURRADIUS_MINIMUM;
            }
            if (iBlurRadius > BLURRADIUS_MAXIMUM)
            {
                iBlurRadius = BLURRADIUS_MAXIMUM;
            }

            // Caps the border at a quarter of the smaller side, so the inner rectangle keeps at
            // least half of each side: a 1000 x 600 map asking for 200 gets 150, leaving a 700 x
            // 300 rectangle.
            int iMaximumSize = Dimensions.GetSmallerDimension(cDatamap.Width, cDatamap.Length);
            iMaximumSize /= 4;
            if (iBorderSize > iMaximumSize)
            {
                iBorderSize = iMaximumSize;
            }
            // Also reached when the smaller side is under 4 cells, since the quarter rounds down
            // to 0.
            if (iBorderSize == 0)
            {
                return (true);
            }

            // Scaling decides from the map size which path runs; both apply the same per-cell
            // arithmetic.
            if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return (Execute_T(cDatamap, eBorderShape, iBorderSize, iBlurRadius, cBackgroundWorker));
            }

            return (Execute_S(cDatamap, eBorderShape, iBorderSize, iBlurRadius, cBackgroundWorker));
        }

        /// <summary>
        /// Expects settings already limited by Execute, which keeps width - 2 * border and the
        /// circle's (smaller side - border) / 2 positive.
        /// </summary>
        public bool Execute_S(Datamap cDatamap, EBorderShape eBorderShape, int iBorderSize, int iBlurRadius, BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            float elevation;
            float multiplier;

            int width = cDatamap.Width;
            int length = cDatamap.Length;
            float low = cDatamap.Low;
            float[][] array = cDatamap.Array;

            // The mask lives in its own map the size of the height map and is released once the
            // blend is done.
            Datamap cTempDatamap = new Datamap();
            if (!cTempDatamap.Allocate(width, length))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }
            float[][] tempArray = cTempDatamap.Array;

            // Draws the kept area at MAX: the rectangle starts border cells in from each edge, and
            // the circle is centred with radius argument (smaller side - border) / 2, e.g. 125 for
            // a 400 x 300 map with border 50.
            switch (eBorderShape)
            {
                case EBorderShape.Rectangle:
                    m_cRectangle.Execute(cTempDatamap, iBorderSize, iBorderSize, width - iBorderSize * 2, length - iBorderSize * 2, MAX, true, 0.0f);
                    break;
                case EBorderShape.Circle:
                    int smallerDimension = cDatamap.SmallerDimension;
                    m_cCircle.Execute(cTempDatamap, width / 2, length / 2, (smallerDimension - iBorderSize) / 2, MAX, true, 0.0f);
                    break;
            }

            // Blurring softens the mask's shape edge into a gradient, so heights fade toward the
            // border instead of stepping.
            Blur cBlur = new Blur();
            cBlur.Gaussian(cTempDatamap, Blur.EEdgeStyle.Extend, iBlurRadius, 100, 1, null);

            Report.SetReportProgressInterval(length);

            for (y = 0; y < length; ++y)
            {
                for (x = 0; x < width; ++x)
                {
                    multiplier = tempArray[y][x];
                    elevation = array[y][x];

                    // Keeps Low fixed and scales the height above it: with Low 10, elevation 60
                    // and mask 50, the multiplier is 0.5 and the result is 10 + 50 * 0.5 = 35;
                    // mask 100 leaves 60, mask 0 gives 10.
                    multiplier *= 0.01f;
                    elevation -= low;
                    elevation *= multiplier;
                    elevation += low;

                    if (elevation < MIN)
                    {
                        elevation = MIN;
                    }
                    if (elevation > MAX)
                    {
                        elevation = MAX;
                    }

                    array[y][x] = elevation;
                }
                Report.ReportProgress(y, cBackgroundWorker);
            }
            // Recomputed only after every cell is written, since the loop used the Low captured
            // before any change.
            cDatamap.CalculateProperties();

            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }

        /// <summary>
        /// Same mask and blend as Execute_S, with the blend loop split across threads that each own
        /// a band of rows; the mask is only read during that phase.
        /// </summary>
        public bool Execute_T(Datamap cDatamap, EBorderShape eBorderShape, int iBorderSize, int iBlurRadius, BackgroundWorker cBackgroundWorker)
        {
            int index;

            int width = cDatamap.Width;
            int length = cDatamap.Length;

            Datamap cTempDatamap = new Datamap();
            if (!cTempDatamap.Allocate(width, length))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }

            switch (eBorderShape)
            {
                case EBorderShape.Rectangle:
                    m_cRectangle.Execute(cTempDatamap, iBorderSize, iBorderSize, width - iBorderSize * 2, length - iBorderSize * 2, MAX, true, 0.0f);
                    break;
                case EBorderShape.Circle:
                    int smallerDimension = cDatamap.SmallerDimension;
                    m_cCircle.Execute(cTempDatamap, width / 2, length / 2, (smallerDimension - iBorderSize) / 2, MAX, true, 0.0f);
                    break;
            }

            Blur cBlur = new Blur();
            cBlur.Gaussian(cTempDatamap, Blur.EEdgeStyle.Extend, iBlurRadius, 100, 1, null);

            // The thread count comes from the row count, and the progress interval is rows per
            // thread, e.g. 1000 rows over 4 threads gives 250.
            int iNumberOfThreads = Scaling.CalculateArrayThreadStripProperties(length);
            Report.SetReportProgressInterval(length / iNumberOfThreads);

            TBorder[] aThread = new TBorder[iNumberOfThreads];
            for (index = 0; index < iNumberOfThreads; ++index)
            {
                aThread[index] = new TBorder();
                aThread[index].Datamap = cDatamap;
                aThread[index].TempDatamap = cTempDatamap;
                aThread[index].StripLineStart = Scaling.ArrayThreadStripLineStart(index);
                aThread[index].StripLineEnd = Scaling.ArrayThreadStripLineEnd(index);
            }
            // Only the first thread gets the BackgroundWorker, so progress reflects its strip
            // alone; the others keep a null worker.
            aThread[0].BackgroundWorker = cBackgroundWorker;

            // All threads are started before any is joined, so the strips run concurrently.
            for (index = 0; index < iNumberOfThreads; ++index)
            {
                aThread[index].Thread.Start();
            }
            for (index = 0; index < iNumberOfThreads; ++index)
            {
                aThread[index].Thread.Join();
            }
            cDatamap.CalculateProperties();

            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }

        /// <summary>
        /// One worker thread per strip; every setter must be assigned before Thread.Start, because
        /// Execute reads the fields when the thread runs.
        /// </summary>
        private class TBorder
        {
            private Thread m_oThread;
            public Thread Thread => m_oThread;

            private Datamap m_cDatamap;
            public Datamap Datamap { set { m_cDatamap = value; } }

            private Datamap m_cTempDatamap;
            public Datamap TempDatamap { set { m_cTempDatamap = value; } }

            private BackgroundWorker m_cBackgroundWorker;
            public BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }

            private int m_iStripLineStart;
            public int StripLineStart { set { m_iStripLineStart = value; } }

            private int m_iStripLineEnd;
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            public TBorder()
            {
                m_oThread = new Thread(new ThreadStart(Execute));
            }

            /// <summary>
            /// Applies the Execute_S blend to rows from StripLineStart up to but not including
            /// StripLineEnd; Low is read from the shared map, which is not recalculated until all
            /// threads join, so every strip uses the same value.
            /// </summary>
            public void Execute()
            {
                int x, y;
                float elevation;
                float multiplier;
                int iProgressCount = 0;

                int iWidth = m_cDatamap.Width;
                float low = m_cDatamap.Low;
                float[][] array = m_cDatamap.Array;
                float[][] tempArray = m_cTempDatamap.Array;

                for (y = m_iStripLineStart; y < m_iStripLineEnd; ++y)
                {
                    for (x = 0; x < iWidth; ++x)
                    {
                        multiplier = tempArray[y][x];
                        elevation = array[y][x];

                        multiplier *= 0.01f;
                        elevation -= low;
                        elevation *= multiplier;
                        elevation += low;

                        if (elevation < MIN)
                        {
                            elevation = MIN;
                        }
                        if (elevation > MAX)
                        {
                            elevation = MAX;
                        }

                        array[y][x] = elevation;
                    }
                    // Counts rows within this strip from 0, matching the per-thread interval set
                    // in Execute_T.
                    Report.ReportProgress(iProgressCount++, m_cBackgroundWorker);
                }
            }
        }
    }
}
