using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Erosion. Each cell takes the lowest value found in the square window of side 2 * cellSize +
    /// 1 around it.
    /// </summary>
    internal class Erode
    {
        #region Public definitions

        /// <summary>
        /// The cell size parameter minimum value allowed.
        /// </summary>
        public const int CELLSIZE_MINIMUM = 1;

        /// <summary>
        /// The cell size parameter maximum value allowed.
        /// </summary>
        public const int CELLSIZE_MAXIMUM = 20;

        /// <summary>
        /// The cell size parameter default value allowed.
        /// </summary>
        public const int CELLSIZE_DEFAULT = 1;

        /// <summary>
        /// The loop count parameter minimum value allowed.
        /// </summary>
        public const int LOOPCOUNT_MINIMUM = 0;

        /// <summary>
        /// The loop count parameter maximum value allowed.
        /// </summary>
        public const int LOOPCOUNT_MAXIMUM = 20;

        /// <summary>
        /// The loop count parameter default value allowed.
        /// </summary>
        public const int LOOPCOUNT_DEFAULT = 5;

        #endregion

        /// <summary>
        /// Modifies the altitude dataset using an erode method.
        /// </summary>
        /// <param name="cDatamap">Terrain datamap</param>
        /// <param name="iCellSize">Cell size to erode</param>
        /// <param name="iLoopCount">Number of iterations to loop</param>
        /// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        /// <returns>TRUE if action successful</returns>
        public bool Execute(Datamap cDatamap,
                            int iCellSize,
                            int iLoopCount,
                            BackgroundWorker cBackgroundWorker)
        {
            // make sure terrain datamap instance is not null or empty or all the same altitude values
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return(false);

            // clip parameters
            if (iCellSize < CELLSIZE_MINIMUM)
                iCellSize = CELLSIZE_MINIMUM;
            if (iCellSize > CELLSIZE_MAXIMUM)
                iCellSize = CELLSIZE_MAXIMUM;
            if (iLoopCount < LOOPCOUNT_MINIMUM)
                iLoopCount = LOOPCOUNT_MINIMUM;
            if (iLoopCount > LOOPCOUNT_MAXIMUM)
                iLoopCount = LOOPCOUNT_MAXIMUM;

            // A loop count of 0 leaves the datamap untouched and still counts as success.
            if (iLoopCount == 0)
                return(true);

            // The datamap size decides between one thread and several row-strip threads.
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                // single threaded method
                return(Execute_S(cDatamap, iCellSize, iLoopCount, cBackgroundWorker));
            }
            else
            {
                // multi-threaded method
                return(Execute_T(cDatamap, iCellSize, iLoopCount, cBackgroundWorker));
            }
        }

        #region Private methods

        /// <summary>
        /// Modifies the altitude dataset using an erode method. Single threaded.
        /// </summary>
        /// <param name="cDatamap">Terrain dataset</param>
        /// <param name="iCellSize">Cell size</param>
        /// <param name="iLoopCount">Loop iteration</param>
        /// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        /// <returns>TRUE if action successful</returns>
        private bool Execute_S(Datamap cDatamap,
                               int iCellSize,
                               int iLoopCount,
                               BackgroundWorker cBackgroundWorker)
        {
            int i, x, y, cy, cx, yc, xc;
            float z, lowest;

            int w = cDatamap.Width;           // number of columns
            int l = cDatamap.Length;          // number of rows
            float[][] ad = cDatamap.Array;

            Datamap cTempDatamap = new Datamap();
            if (!cTempDatamap.Allocate(w, l))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return(false);
            }
            float[][] ad2 = cTempDatamap.Array;

            // Window coordinates are clamped to the grid edges, so border cells repeat the edge
            // values instead of reading outside the grid.
            int row = l - 1;
            int col = w - 1;
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLoopCount);
            for (i = 0; i < iLoopCount; i++)
            {
                // Results go to a separate buffer, so no cell reads a neighbour that was already
                // changed in the same pass.
                for (y = 0; y < l; y++)
                {
                    for (x = 0; x < w; x++)
                    {
                        // range cell and find the lowest cell

                        lowest = 100;
                        for (cy = -iCellSize; cy <= iCellSize; cy++)
                        {
                            for (cx = -iCellSize; cx <= iCellSize; cx++)
                            {
                                yc = y + cy;
                                if (yc < 0)
                                    yc = 0;
                                if (yc > row)
                                    yc = row;
                                xc = x + cx;
                                if (xc < 0)
                                    xc = 0;
                                if (xc > col)
                                    xc = col;

                                // if the lowest altitude, preserve value
                                z = ad[yc][xc];
                                if (z < lowest)
                                    lowest = z;
                            }
                        }

                        // erode
                        ad2[y][x] = lowest;
                    }
                }
                // Each later pass starts from the result of the previous one.
                for (y = 0; y < l; y++)
                    System.Array.Copy(ad2[y], ad[y], w);
                BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            }
            // The temp buffer holds the last pass and is copied back to the source.
            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();

            cTempDatamap.Release();
            cTempDatamap = null;

            return(true);
        }

        /// <summary>
        /// Modifies the altitude dataset using an erode method. Multi-threaded.
        /// </summary>
        /// <param name="cDatamap">Terrain dataset</param>
        /// <param name="iCellSize">Cell size</param>
        /// <param name="iLoopCount">Loop iteration</param>
        /// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        /// <returns>TRUE if action successful</returns>
        private bool Execute_T(Datamap cDatamap,
                               int iCellSize,
                               int iLoopCount,
                               BackgroundWorker cBackgroundWorker)
        {
            int count;
            Datamap cTempDatamap = new Datamap();
            if (!cTempDatamap.Allocate(cDatamap.Width, cDatamap.Length))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return(false);
            }

            // Each thread gets its own range of rows. They all read the shared source and write
            // only their own rows of the shared temp buffer.
            int numberOfProcessors = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLoopCount);
            for (int i = 0; i < iLoopCount; i++)
            {
                TErode[] aerode = new TErode[numberOfProcessors];
                for (count = 0; count < numberOfProcessors; count++)
                {
                    aerode[count] = new TErode();
                    aerode[count].Datamap = cDatamap;
                    aerode[count].TempDatamap = cTempDatamap;
                    aerode[count].CellSize = iCellSize;
                    aerode[count].LoopCount = 1;
                    aerode[count].StripLineStart = Scaling.ArrayThreadStripLineStart(count);
                    aerode[count].StripLineEnd = Scaling.ArrayThreadStripLineEnd(count);
                }

                // start the threads
                for (count = 0; count < numberOfProcessors; count++)
                {
                    aerode[count].Thread.Start();
                }

                // wait for the threads to complete
                for (count = 0; count < numberOfProcessors; count++)
                {
                    // Every thread must finish before the temp buffer is copied back.
                    aerode[count].Thread.Join();
                }
                cDatamap.Copy(cTempDatamap);
                // Progress is reported once per pass from here, so the worker receives a single
                // progress sequence.
                BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            }
            cDatamap.CalculateProperties();

            cTempDatamap.Release();
            cTempDatamap = null;

            return(true);
        }

        #endregion

        /// <summary>
        /// This class is responsible for multi-thread erode calculation.
        /// It contains a working thread for multi-thread purposes.
        /// </summary>
        private class TErode
        {
            #region Public accessor methods

            public Thread Thread
            {
                get { return(m_oThread); }
            }
            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }
            public Datamap TempDatamap
            {
                set { m_cTempDatamap = value; }
            }
            public int CellSize
            {
                set { m_iCellSize = value; }
            }
            public int LoopCount
            {
                set { m_iLoopCount = value; }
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

            #endregion

            public TErode()
            {
                // set up thread
                m_oThread = new Thread(new ThreadStart(Execute));
            }

            public void Execute()
            {
                int i, x, y, cy, cx, yc, xc;
                float z, lowest;

                int w = m_cDatamap.Width;          // number of columns
                int l = m_cDatamap.Length;			// number of rows
                float[][] ad = m_cDatamap.Array;
                float[][] ad2 = m_cTempDatamap.Array;

                int row = l - 1;
                int col = w - 1;
                for (i = 0; i < m_iLoopCount; i++)
                {
                    // only process the thread's vertical index range
                    for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                    {
                        for (x = 0; x < w; x++)
                        {
                            // range cell and find the lowest cell

                            lowest = 100;
                            for (cy = -m_iCellSize; cy <= m_iCellSize; cy++)
                            {
                                for (cx = -m_iCellSize; cx <= m_iCellSize; cx++)
                                {
                                    yc = y + cy;
                                    if (yc < 0)
                                        yc = 0;
                                    if (yc > row)
                                        yc = row;
                                    xc = x + cx;
                                    if (xc < 0)
                                        xc = 0;
                                    if (xc > col)
                                        xc = col;

                                    // if the lowest altitude, preserve value
                                    z = ad[yc][xc];
                                    if (z < lowest)
                                        lowest = z;
                                }
                            }

                            // erode
                            ad2[y][x] = lowest;
                        }
                    }
                    BackgroundWorkerProgress.Report.ReportProgress(i, m_cBackgroundWorker);
                }
            }

            #region Private data member definitions

            private Thread m_oThread;
            private Datamap m_cDatamap;			// terrain datamap
            private Datamap m_cTempDatamap;		// temp datamap
            private int m_iCellSize = CELLSIZE_DEFAULT;
            private int m_iLoopCount = LOOPCOUNT_DEFAULT;
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            #endregion
        }
    }
}
