/*
 * Stretches or flattens the altitudes of a datamap about the fixed midpoint 50 of the 0 to 100
 * scale, writing results back in place. Execute bounds the setting to -100..100 and returns early
 * at 0; otherwise it uses Scaling to choose between a single row loop and TContrast workers that
 * each transform one strip of rows. Both paths turn the setting into the same squared factor,
 * apply ((value / 100 - 0.5) * factor + 0.5) * 100, clamp to 0..100, and call CalculateProperties
 * once all rows are written.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Summary description for Contrast.
    /// </summary>
	class Contrast
	{
        #region Public Constants

        /// <summary>
        /// The setting is an integer percentage; it becomes a multiplier only inside Execute_S and
        /// Execute_T.
        /// </summary>
        public const int CONTRAST_MINIMUM = -100;
        public const int CONTRAST_MAXIMUM = 100;
        public const int CONTRAST_DEFAULT = 0;

        #endregion Public Constants


        #region Private Constants

        private const float MIN = 0.0f;
        private const float MAX = 100.0f;

        #endregion Private Constants


        #region Public Methods

        public bool Execute(Datamap cDatamap, int iContrast, BackgroundWorker cBackgroundWorker)
        {
            #region Validate Parameters

            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            { return false; }

            if (iContrast < CONTRAST_MINIMUM)
            { iContrast = CONTRAST_MINIMUM; }

            if (iContrast > CONTRAST_MAXIMUM)
            { iContrast = CONTRAST_MAXIMUM; }

            // A setting of 0 gives a factor of exactly 1, which maps every value to itself, so the
            // work is skipped.
            if (iContrast == CONTRAST_DEFAULT)
            {
                return true;
            }

            #endregion Validate Parameters


            #region Processing

            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                Execute_S(cDatamap, iContrast, cBackgroundWorker);
            }
            else
            {
                Execute_T(cDatamap, iContrast, cBackgroundWorker);
            }

            #endregion Processing


            return true;
        }

        #endregion Public Methods


        #region Private Methods

        private void Execute_S(Datamap cDatamap, int iContrast, BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            float fAltitude, fContrast;

            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            float[][] afDatamap = cDatamap.Array;

            // The factor is ((100 + setting) / 100) squared: a setting of 50 gives 1.5 squared,
            // 2.25; -100 gives 0, which sets every cell to 50; the maximum 100 gives 4.
            fContrast = (MAX + iContrast) / MAX;
            fContrast *= fContrast;

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iDatamapLength);

            for (y = 0; y < iDatamapLength; y++)
            {
                for (x = 0; x < iDatamapWidth; x++)
                {
                    // Worked with factor 2.25: altitude 70 becomes 0.7, then 0.2, 0.45, 0.95 and
                    // finally 95; altitude 20 becomes -0.3 * 2.25 + 0.5 = -0.175, giving -17.5,
                    // which the lower clamp raises to 0.
                    fAltitude = afDatamap[y][x];
                    fAltitude /= MAX;
                    fAltitude -= 0.5f;
                    fAltitude *= fContrast;
                    fAltitude += 0.5f;
                    fAltitude *= MAX;

                    // The clamp uses the fixed 0..100 scale, not the map's own Low and High, so
                    // values pushed past either end are flattened there.
                    if (fAltitude < MIN)
                    { fAltitude = MIN; }

                    if (fAltitude > MAX)
                    { fAltitude = MAX; }

                    afDatamap[y][x] = fAltitude;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            cDatamap.CalculateProperties();
        }

        private void Execute_T(Datamap cDatamap, int iContrast, BackgroundWorker cBackgroundWorker)
        {
            int i;
            float fContrast;
            // The factor is computed once here and copied into each worker, so all strips use the
            // same multiplier as the single-threaded path.
            fContrast = (MAX + iContrast) / MAX;
            fContrast *= fContrast;

            int iThreadQuantity = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

            // Only the first worker reports progress, counting its own rows from zero, hence an
            // interval of length divided by worker count.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadQuantity);

            TContrast[] ampcContrast = new TContrast[iThreadQuantity];
            for (i = 0; i < iThreadQuantity; i++)
            {
                ampcContrast[i] = new TContrast();
                ampcContrast[i].Datamap = cDatamap;
                ampcContrast[i].Contrast = fContrast;
                ampcContrast[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ampcContrast[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            ampcContrast[0].BackgroundWorker = cBackgroundWorker;

            // Every thread is started before any is joined; CalculateProperties runs only after
            // all joins return.
            for (i = 0; i < iThreadQuantity; i++)
            { ampcContrast[i].Thread.Start(); }

            for (i = 0; i < iThreadQuantity; i++)
            { ampcContrast[i].Thread.Join(); }

            cDatamap.CalculateProperties();
        }

        #endregion Private Methods


        #region Private Classes

        /// <summary>
        /// Worker for one strip of rows; the thread is bound to Execute in the constructor, so the
        /// map, factor and strip bounds must be set before Thread.Start.
        /// </summary>
        private class TContrast
        {
            #region Private Fields

            private Thread m_oThread;

            private Datamap m_cDatamap;
            private float m_fContrast;
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            #endregion Private Fields

            #region Public Properties

            public Thread Thread { get { return m_oThread; } }

            public Datamap Datamap { set { m_cDatamap = value; } }
            public float Contrast { set { m_fContrast = value; } }
            public BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }
            public int StripLineStart { set { m_iStripLineStart = value; } }
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            #endregion Public Properties


            #region Public Methods

            public TContrast()
            { m_oThread = new Thread(new ThreadStart(Execute)); }

            public void Execute()
            {
                int x, y;
                int iProgress = 0;
                int iDatamapWidth = m_cDatamap.Width;
                float[][] afDatamap = m_cDatamap.Array;
                float fAltitude;

                // Applies the same per-cell transform as Execute_S, limited to rows from
                // StripLineStart up to but excluding StripLineEnd.
                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < iDatamapWidth; x++)
                    {
                        fAltitude = afDatamap[y][x];
                        fAltitude /= MAX;
                        fAltitude -= 0.5f;
                        fAltitude *= m_fContrast;
                        fAltitude += 0.5f;
                        fAltitude *= MAX;

                        if (fAltitude < MIN)
                        { fAltitude = MIN; }

                        if (fAltitude > MAX)
                        { fAltitude = MAX; }

                        afDatamap[y][x] = fAltitude;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(iProgress++, m_cBackgroundWorker);
                }
            }

            #endregion Public Methods
        }

        #endregion Private Classes
	}
}
