/*-----------------------------------------------------------------------------
  Attribution:
    * Datamap infrastructure functions like datamap class.
    * Dependent on BackgroundWorker.cs.

  -----------------------------------------------------------------------------
  Results:
    * Success or Failure

  -----------------------------------------------------------------------------
  Features:
    * Scales the altitudes of a datamap by a shape datamap of equal size
-----------------------------------------------------------------------------*/
using System;
using System.Windows.Forms;
using System.ComponentModel;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
    //*************************************************************************
    //*	TShaper
    //*	Shaper
    //*
    //*************************************************************************
    class Shaper
    {
        //*************************************************************************
        //*	Constant Variables
        //*************************************************************************

        // Shaper Sources
        public enum EShaperSource
        {
            ExternalFile,
            TerrainStack
        }

        //*************************************************************************
        //*	Lists
        //*************************************************************************

        // List of names for the Shaper Source Dropdown
        public static String[] ShaperSourceList = new String[]
		{
			Resources.zModify_Shaper_ShaperSource_ExternalFile,		//External File
			Resources.zModify_Shaper_ShaperSource_TerrainStack		//Terrain Stack
		};

        // Default Shaper Values
        public const float SHAPEAMOUNT_MINIMUM = 0.0f;
        public const float SHAPEAMOUNT_MAXIMUM = 200f;
        public const float SHAPEAMOUNT_DEFAULT = 100f;
        public const EShaperSource SHAPERSOURCE_DEFAULT = EShaperSource.ExternalFile;

        // Shaper source range
        public const EShaperSource SHAPERSOURCE_MINIMUM = EShaperSource.ExternalFile;
        public const EShaperSource SHAPERSOURCE_MAXIMUM = EShaperSource.TerrainStack;
        public const int SHAPERSOURCE_COUNT = 2;

        // Min and Max values for the resulting altitudes
        private const float MIN = 0.0f;
        private const float MAX = 100.0f;

        //*************************************************************************
        //*	Execute
        // Outputs a new altitude point based upon another datamap's altitude at that same point
        //*	
        //*************************************************************************	
        public bool Execute(Datamap cDatamap, Datamap cShapeDatamap, float fShapeAmount, BackgroundWorker cBackgroundWorker)
        {
            // Make sure datamaps are proper size otherwise cancel modification
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;

            if (Datamap.IsNullOrEmpty(cShapeDatamap))
                return false;

            // Both grids are indexed with the same [y][x], so their sizes must match exactly.
            if (!cDatamap.AreDimensionsEqual(cShapeDatamap))
                return false;

            // Set Shape Amount
            if (fShapeAmount < SHAPEAMOUNT_MINIMUM)
                fShapeAmount = SHAPEAMOUNT_MINIMUM;
            if (fShapeAmount > SHAPEAMOUNT_MAXIMUM)
                fShapeAmount = SHAPEAMOUNT_MAXIMUM;

            // Modify the source datamap with the shape datamap
            // if the datamap is too small execute the single
            // thread operation for the datamap, otherwise
            // execute the multi-thread operation
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
                Execute_S(cDatamap, cShapeDatamap, fShapeAmount, cBackgroundWorker);
            else
                Execute_T(cDatamap, cShapeDatamap, fShapeAmount, cBackgroundWorker);
            return true;
        }

        //*************************************************************************
        //*	Execute_S
        //* Single threaded datamap modifier
        //*	
        //*************************************************************************
        void Execute_S(Datamap cDatamap, Datamap cShapeDatamap, float fShapeAmount, BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            float fRatio, fValue;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] fArray = cDatamap.Array;
            float fLow = cDatamap.Low;
            float[][] fShapeArray = cShapeDatamap.Array;

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);
            // Turns the 0 to 200 slider value into a factor from 0 to 2.
            float fShapeRatio = fShapeAmount * 0.01f;

            // Loop through each point and edit altitude
            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    // Calculate what percent of the selected shape via slider is at a specific point
                    fRatio = fShapeArray[y][x];
                    fRatio *= 0.01f;
                    // Multiple the percentage of shape at the point with the shape amount
                    // Ex - 70% * 100 (Max Shape Value) = 70 Shape Value
                    fRatio *= fShapeRatio;

                    // Change altitude at the point
                    fValue = fArray[y][x];

                    // Determine shape to be added based upon the target terrain lower bound  minus high bound
                    fValue -= fLow;
                    // Multiple by percent of shape at point
                    fValue *= fRatio;
                    // Shape value + target terrain lower bound
                    fValue += fLow;
                    // Make sure result is not outside of height offset
                    if (fValue < MIN)
                        fValue = MIN;
                    if (fValue > MAX)
                        fValue = MAX;

                    //update the datamap
                    fArray[y][x] = fValue;
                }
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            // Furnish some post-operation information about the 
            // data-map and store it with the data map.
            cDatamap.CalculateProperties();
        }

        //*************************************************************************
        //*	Execute_T
        //* Multi threaded datamap modifier
        //*	
        //*************************************************************************	
        void Execute_T(Datamap cDatamap, Datamap cShapeDatamap, float fShapeAmount, BackgroundWorker cBackgroundWorker)
        {
            // Create a strip thread instance for the multi-thread operation
            int iStripThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            // Progress is measured in rows per strip, because only the first strip reports.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iStripThreadCount);

            TShaper[] cStripThreads = new TShaper[iStripThreadCount];

            // Setup the thread and its data to allow multi-thread
            // execution of the shaper algorithm.
            for (int iCounter = 0; iCounter < iStripThreadCount; iCounter++)
            {
                cStripThreads[iCounter] = new TShaper();
                // All strips share the same arrays. This works only because each strip writes to
                // its own distinct rows.
                cStripThreads[iCounter].Datamap = cDatamap;
                cStripThreads[iCounter].ShapeDatamap = cShapeDatamap;
                cStripThreads[iCounter].ShapeAmount = fShapeAmount;
                cStripThreads[iCounter].StripLineStart = Scaling.ArrayThreadStripLineStart(iCounter);
                cStripThreads[iCounter].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iCounter);
            }
            // Only the first strip gets the worker. The other strips report with a null worker.
            cStripThreads[0].BackgroundWorker = cBackgroundWorker;

            // Start all of the thread executions
            for (int iCounter = 0; iCounter < iStripThreadCount; iCounter++)
            {
                cStripThreads[iCounter].Thread.Start();
            }

            // Wait until all of the thread executions are complete
            for (int iCounter = 0; iCounter < iStripThreadCount; iCounter++)
            {
                // Every strip must finish before the properties are recalculated. Otherwise the
                // recalculated low and high would mix old and new rows.
                cStripThreads[iCounter].Thread.Join();
            }

            // Furnish some post-operation information about the 
            // data-map and store it with the data map.
            cDatamap.CalculateProperties();
        }

        //***************************************************************************
        //* TShaper
        //***************************************************************************
        class TShaper
        {
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cShapeDatamap;
            private float m_fShapeAmount;
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public Thread Thread
            {
                get { return m_oThread; }
            }
            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }
            public Datamap ShapeDatamap
            {
                set { m_cShapeDatamap = value; }
            }
            public float ShapeAmount
            {
                set { m_fShapeAmount = value; }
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

        //*************************************************************************
        //*	New
        //*	
        //*************************************************************************	
            public TShaper()
            {
                // The thread is created stopped and started by the caller only after all the strip
                // fields are set.
                m_oThread = new Thread(new ThreadStart(Execute));
            }

        //*************************************************************************
        //*	Execute
        //*	
        //*************************************************************************	
            public void Execute()
            {
                int x, y;
                float fRatio, fValue;
                // Reports a count relative to the strip's start row, so it matches the
                // rows-per-strip interval.
                int iPhase = 0;
                int iWidth = m_cDatamap.Width;
                float[][] fArray = m_cDatamap.Array;
                // Each thread reads Low before any thread writes new heights, and no thread
                // updates Low until all of them have joined.
                float fLow = m_cDatamap.Low;
                float[][] fShapeArray = m_cShapeDatamap.Array;

                float fShapeRatio = m_fShapeAmount * 0.01f;
                // Loop through each point and edit altitude
                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // Calculate what percent of the selected shape via slider is at a specific point
                        fRatio = fShapeArray[y][x];
                        fRatio *= 0.01f;
                        // Multiple the percentage of shape at the point with the shape amount
                        // Ex - 70% * 100 (Max Shape Value) = 70 Shape Value
                        fRatio *= fShapeRatio;

                        // Change altitude at the point
                        fValue = fArray[y][x];

                        // Determine shape to be added based upon the target terrain lower bound  minus high bound
                        fValue -= fLow;
                        // Multiple by percent of shape at point
                        fValue *= fRatio;
                        // Shape value + target terrain lower bound
                        fValue += fLow;
                        // Make sure result is not outside of height offset
                        if (fValue < MIN)
                            fValue = MIN;
                        if (fValue > MAX)
                            fValue = MAX;

                        //update the datamap
                        fArray[y][x] = fValue;
                    }
                    BackgroundWorkerProgress.Report.ReportProgress(iPhase++, m_cBackgroundWorker);
                }
            }
        }
    }
}
