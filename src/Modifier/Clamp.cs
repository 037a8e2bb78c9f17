/*
 * Limits every altitude of a datamap to a caller-given band inside 0 to 100, writing the clamped
 * values back into the map's own arrays. Execute bounds and orders the two limits, returns early
 * when the map's current Low and High already sit inside them, and otherwise uses Scaling, from
 * the map's width and length, to choose between a single-threaded row loop and a set of TClamp
 * workers that each clamp one horizontal strip of rows. Both paths call CalculateProperties only
 * after every row has been written, so the map's properties are recomputed once against the
 * finished data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Summary description for Clamp.
    /// </summary>
	class Clamp
	{
        #region Public Constants
        public const float CLAMP_MINIMUM = 0.0f;
        public const float CLAMP_MAXIMUM = 100.0f;
        public const float CLAMP_MINIMUM_DEFAULT = 0.0f;
        public const float CLAMP_MAXIMUM_DEFAULT = 100.0f;
        #endregion Public Constants

        #region Public Methods

        /// <summary>
        /// Returns false only when the map is null, empty or has a zero altitude range; otherwise
        /// it returns true, even when nothing needed changing.
        /// </summary>
        public bool Execute(Datamap cDatamap, float fClampLow, float fClampHigh, BackgroundWorker cBackgroundWorker)
        {
            #region Validate Parameters

            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            { return false; }

            // Each limit is forced into 0..100 on its own, so a request of -5..150 becomes 0..100
            // before the two are passed by reference to Numberx.NumericalOrder.
            if (fClampLow < CLAMP_MINIMUM)
            { fClampLow = CLAMP_MINIMUM; }

            if (fClampLow > CLAMP_MAXIMUM)
            { fClampLow = CLAMP_MAXIMUM; }

            if (fClampHigh < CLAMP_MINIMUM)
            { fClampHigh = CLAMP_MINIMUM; }

            if (fClampHigh > CLAMP_MAXIMUM)
            { fClampHigh = CLAMP_MAXIMUM; }

            #endregion Validate Parameters


            Numberx.NumericalOrder(ref fClampLow, ref fClampHigh);

            // When the band already covers the data nothing would change: with Low 10 and High 80,
            // limits 5..90 leave every value intact, so the method returns without touching the
            // array or recomputing properties.
            if (fClampLow <= cDatamap.Low && fClampHigh >= cDatamap.High)
            {
                return true;
            }


            #region Processing

            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                Execute_S(cDatamap, fClampLow, fClampHigh, cBackgroundWorker);
            }
            else
            {
                Execute_T(cDatamap, fClampLow, fClampHigh, cBackgroundWorker);
            }

            #endregion Processing


            return true;
        }

        #endregion Public Methods


        #region Private Methods

        private void Execute_S(Datamap cDatamap, float fClampLow, float fClampHigh, BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            float[][] afDatamap = cDatamap.Array;
            float fAltitude;

            // The interval is the row count, matching the one ReportProgress call per row made
            // below with y as the counter.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iDatamapLength);

            for (y = 0; y < iDatamapLength; y++)
            {
                for (x = 0; x < iDatamapWidth; x++)
                {
                    fAltitude = afDatamap[y][x];
                    // Both tests read the value saved before either write, so a cell is compared
                    // against each limit using its original altitude.
                    if (fAltitude < fClampLow) { afDatamap[y][x] = fClampLow; }
                    if (fAltitude > fClampHigh) { afDatamap[y][x] = fClampHigh; }
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            cDatamap.CalculateProperties();
        }

        private void Execute_T(Datamap cDatamap, float fClampLow, float fClampHigh, BackgroundWorker cBackgroundWorker)
        {
            int i;
            // The worker count is derived from the map's length; each worker's strip bounds are
            // then read from Scaling by index in the loop below.
            int iThreadQuantity = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

            // Only the first worker is given the BackgroundWorker, and it counts its own rows from
            // zero, so the interval is the length divided by the worker count rather than the full
            // length.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadQuantity);

            TClamp[] ampcClamp = new TClamp[iThreadQuantity];
            for (i = 0; i < iThreadQuantity; i++)
            {
                ampcClamp[i] = new TClamp();
                ampcClamp[i].Datamap = cDatamap;
                ampcClamp[i].ClampLow = fClampLow;
                ampcClamp[i].ClampHigh = fClampHigh;
                ampcClamp[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ampcClamp[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            ampcClamp[0].BackgroundWorker = cBackgroundWorker;

            // All threads are started before any is joined so the strips are clamped concurrently;
            // the join loop blocks until every strip is done, which CalculateProperties needs.
            for (i = 0; i < iThreadQuantity; i++)
            { ampcClamp[i].Thread.Start(); }

            for (i = 0; i < iThreadQuantity; i++)
            { ampcClamp[i].Thread.Join(); }

            cDatamap.CalculateProperties();
        }

        #endregion Private Methods


        #region Private Classes

        /// <summary>
        /// One worker per strip: its thread is created in the constructor and bound to Execute, so
        /// every setter must be called before Thread.Start, since Execute reads the fields only
        /// when the thread runs.
        /// </summary>
        private class TClamp
        {
            #region Private Fields

            private Thread m_oThread;

            private Datamap m_cDatamap;
            private float m_fClampLow;
            private float m_fClampHigh;
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            #endregion Private Fields

            #region Public Properties

            public Thread Thread { get { return m_oThread; } }

            public Datamap Datamap { set { m_cDatamap = value; } }
            public float ClampLow { set {m_fClampLow = value; } }
            public float ClampHigh { set { m_fClampHigh = value; } }
            public BackgroundWorker BackgroundWorker { set {m_cBackgroundWorker = value;} }
            public int StripLineStart { set { m_iStripLineStart = value; } }
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            #endregion Public Properties


            #region Public Methods

            public TClamp()
            { m_oThread = new Thread(new ThreadStart(Execute)); }

            public void Execute()
            {
                int x, y;
                int iProgress = 0;
                int iDatamapWidth = m_cDatamap.Width;
                float[][] afDatamap = m_cDatamap.Array;
                float fAltitude;

                // Rows run from StripLineStart up to but not including StripLineEnd; columns
                // always cover the full width.
                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < iDatamapWidth; x++)
                    {
                        fAltitude = afDatamap[y][x];
                        if (fAltitude < m_fClampLow) { afDatamap[y][x] = m_fClampLow; }
                        if (fAltitude > m_fClampHigh) { afDatamap[y][x] = m_fClampHigh; }
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(iProgress++, m_cBackgroundWorker);
                }
            }

            #endregion Public Methods
        }

        #endregion Private Classes
	}
}
