using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Power curve applied to the terrain after it is normalized to 0 to 1, then scaled back.
    /// </summary>
    internal class Exponent
    {
        #region Public definitions

        /// <summary>
        /// The exponent parameter minimum value allowed.
        /// </summary>
        public const int EXPONENT_MINIMUM = 1;

        /// <summary>
        /// The exponent parameter maximum value allowed.
        /// </summary>
        public const int EXPONENT_MAXIMUM = 10000;

        /// <summary>
        /// The exponent parameter default value allowed.
        /// </summary>
        public const int EXPONENT_DEFAULT = (int )EXPONENT_SCALAR; // an exponent of 1 after scaling

        /// <summary>
        /// The multiplier parameter minimum value allowed.
        /// </summary>
        public const int MULTIPLIER_MINIMUM = 1;

        /// <summary>
        /// The multiplier parameter maximum value allowed.
        /// </summary>
        public const int MULTIPLIER_MAXIMUM = 1000;

        /// <summary>
        /// The multiplier parameter default value allowed.
        /// </summary>
        public const int MULTIPLIER_DEFAULT = (int )MULTIPLIER_SCALAR; // a multiplier of 1 after scaling

        #endregion

        /// <summary>
        /// Integer parameters are divided by these scalars. For example, an exponent of 2000
        /// becomes 2.0 and a multiplier of 150 becomes 1.5.
        /// </summary>
        private const double EXPONENT_SCALAR = 1000f; // used internally
        private const double MULTIPLIER_SCALAR = 100f; // used internally
        private const float NOZERO_ADJUST = 0.0000001f;

        /// <summary>
        /// Set from Datamap.Add after each run. It reports whether values had to be clipped.
        /// </summary>
        private bool m_nIsClipping = false; // if had to clip values because of math overflow

        /// <summary>
        /// There could be a math overflow (causing infinity) and had to clip the
        /// values. It is recommended to renormalize the altitude data.
        /// </summary>
		public bool IsClipping
		{
            get { return(m_nIsClipping); }
		}

		/// <summary>
		/// Exponent the normalized terrain dataset.
		/// </summary>
		/// <param name="cDatamap">Terrain datamap</param>
		/// <param name="iExponent">Exponent value to use</param>
		/// <param name="iMultiplier">Multiplier value to use</param>
		/// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        /// <returns>TRUE if exponented successfully</returns>
        public bool Execute(Datamap cDatamap,
                            int iExponent,
                            int iMultiplier,
                            BackgroundWorker cBackgroundWorker)
        {
            // make sure terrain datamap instance is not null or empty or all the same altitude values
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return(false);

            // clip parameters
            if (iExponent < EXPONENT_MINIMUM)
                iExponent = EXPONENT_MINIMUM;
            if (iExponent > EXPONENT_MAXIMUM)
                iExponent = EXPONENT_MAXIMUM;
            if (iMultiplier < MULTIPLIER_MINIMUM)
                iMultiplier = MULTIPLIER_MINIMUM;
			if (iMultiplier > MULTIPLIER_MAXIMUM)
                iMultiplier = MULTIPLIER_MAXIMUM;

            // Both paths normalize, apply the curve and rescale in the same order, so they give
            // the same result.
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                // single threaded method
                Execute_S(cDatamap, iExponent, iMultiplier, cBackgroundWorker);
            }
            else
            {
                // multi-threaded method
                Execute_T(cDatamap, iExponent, iMultiplier, cBackgroundWorker);
            }
            return(true);
        }

        #region Private methods

        /// <summary>
        /// Exponent the normalized terrain dataset. Single threaded.
        /// </summary>
        /// <param name="cDatamap">Terrain dataset</param>
        /// <param name="iExponent">Exponent value to use</param>
        /// <param name="iMultiplier">Multiplier value to use</param>
        /// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        private void Execute_S(Datamap cDatamap,
                               int iExponent,
                               int iMultiplier,
                               BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            float altitude;
            double e; // exponent
            double m; // multiplier

            // get inner terrain property values
            int w = cDatamap.Width;           // number of columns
            int l = cDatamap.Length;          // number of rows
            float[][] ad = cDatamap.Array;

            // normalize exponent, multiplier in order to display in appropriate dialog range
            e = (double )iExponent / EXPONENT_SCALAR;
            m = (double )iMultiplier / MULTIPLIER_SCALAR;

			// set up progress monitor
			BackgroundWorkerProgress.Report.SetReportProgressInterval(l);

            // The lowest value is shifted to 0 and then divided by the range, so every cell lies
            // in 0 to 1 before the power is applied.
            cDatamap.ZeroLow();
            cDatamap.Multiply(1 / cDatamap.Range);
            for (y = 0; y < l; y++)
            {
                for (x = 0; x < w; x++)
                {
                    altitude = ad[y][x];

                    // using the Math Class, check for zero, as function spikes numerous times

                    if (altitude == 0)
                        altitude = NOZERO_ADJUST;

                    // Computes (a * m)^e / m. For example, with e = 2 and m = 1, 0.5 becomes 0.25.
                    // With m = 2, 0.5 becomes 1 / 2 = 0.5.
                    ad[y][x] = (float )(Math.Pow(altitude * m, e ) / m);
                }
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }
            // Scales back out of the 0 to 1 space and restores the low offset.
            cDatamap.Multiply(cDatamap.Range);
            m_nIsClipping = cDatamap.Add(cDatamap.Low);
            cDatamap.CalculateProperties();
        }

        /// <summary>
        /// Exponent the normalized terrain dataset. Multi-threaded.
        /// </summary>
        /// <param name="cDatamap">Terrain dataset</param>
        /// <param name="iExponent">Exponent value to use</param>
        /// <param name="iMultiplier">Multiplier value to use</param>
        /// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        private void Execute_T(Datamap cDatamap,
                               int iExponent,
                               int iMultiplier,
                               BackgroundWorker cBackgroundWorker)
        {
            int count;
            double e; // exponent
            double m; // multiplier

            // normalize exponent, multiplier in order to display in appropriate dialog range
            e = (double )iExponent / EXPONENT_SCALAR;
            m = (double )iMultiplier / MULTIPLIER_SCALAR;

            cDatamap.ZeroLow();
            cDatamap.Multiply(1 / cDatamap.Range);
            int numberOfProcessors = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            // Each thread reports its own row count, so the interval is one strip's length.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / numberOfProcessors);
            TExponent[] aexponent = new TExponent[numberOfProcessors];
            for (count = 0; count < numberOfProcessors; count++)
            {
                aexponent[count] = new TExponent();
                aexponent[count].Datamap = cDatamap;
                aexponent[count].Exponent = e;
                aexponent[count].Multiplier = m;
                aexponent[count].StripLineStart = Scaling.ArrayThreadStripLineStart(count);
                aexponent[count].StripLineEnd = Scaling.ArrayThreadStripLineEnd(count);
            }
            // Only the first thread reports progress.
            aexponent[0].BackgroundWorker = cBackgroundWorker;

            // start the threads
            for (count = 0; count < numberOfProcessors; count++)
            {
                aexponent[count].Thread.Start();
            }

            // wait for the threads to complete
            for (count = 0; count < numberOfProcessors; count++)
            {
                // Every thread must finish before the data is rescaled.
                aexponent[count].Thread.Join();
            }
            cDatamap.Multiply(cDatamap.Range);
            m_nIsClipping = cDatamap.Add(cDatamap.Low);
            cDatamap.CalculateProperties();
        }

        #endregion

        /// <summary>
        /// This class is responsible for multi-thread exponenting calculation.
        /// It contains a working thread for multi-thread purposes.
        /// </summary>
        private class TExponent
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
            public double Exponent
            {
                set { m_dExponent = value; }
            }
            public double Multiplier
            {
                set { m_dMultiplier = value; }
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

            public TExponent()
            {
                // set up thread
                m_oThread = new Thread(new ThreadStart(Execute));
            }

            public void Execute()
            {
                int x, y;
                float altitude;

                // Progress counts rows within this strip, not absolute row indices.
                int progress = 0;
                int w = m_cDatamap.Width;				// number of columns
                float[][] ad = m_cDatamap.Array;

                // only process the thread's vertical index range
                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < w; x++)
                    {
                        altitude = ad[y][x];

                        // using the Math Class, check for zero, as function spikes numerous times

                        if (altitude == 0)
                            altitude = NOZERO_ADJUST;

                        ad[y][x] = (float )(Math.Pow(altitude * m_dMultiplier, m_dExponent) / m_dMultiplier);
                    }
                    BackgroundWorkerProgress.Report.ReportProgress(progress++, m_cBackgroundWorker);
                }
            }

            #region Private data member definitions

            private Thread m_oThread;
            private Datamap m_cDatamap;
            private double m_dExponent;
            private double m_dMultiplier;
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            #endregion
        }
    }
}
