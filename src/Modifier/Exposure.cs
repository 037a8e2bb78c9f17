using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Brightness, contrast and intensity applied to altitudes on a 0 to 100 scale. The value is
    /// clamped after each stage.
    /// </summary>
    internal class Exposure
    {
        private const float MIN = 0;
        private const float MAX = 100;

		/// <summary>
		/// Adjust the exposure of the (normalized) terrain dataset.
		/// </summary>
		/// <param name="cDatamap">Terrain datamap</param>
		/// <param name="iBrightness">Brightness value to use</param>
		/// <param name="iContrast">Contrast value to use</param>
		/// <param name="iIntensity">Intensity value to use</param>
		/// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        /// <returns>TRUE if exposured successfully</returns>
		public bool Execute(Datamap cDatamap,
                            int iBrightness,
                            int iContrast,
							int iIntensity,
                            BackgroundWorker cBackgroundWorker)
        {
            // make sure terrain datamap instance is not null or empty or all the same altitude values
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return(false);

			// clip parameters
			if (iBrightness < -100)
				iBrightness = -100;
			if (iBrightness > 100)
				iBrightness = 100;
			if (iContrast < -100)
				iContrast = -100;
			if (iContrast > 100)
				iContrast = 100;
			if (iIntensity < -100)
				iIntensity = -100;
			// Intensity may go up to 500, which is a factor of up to 6, while the other two are
			// limited to 100.
			if (iIntensity > 500)
				iIntensity = 500;

            // When all three values are zero the terrain is left unchanged.
            if (iBrightness == 0 &
                iContrast == 0 &
                iIntensity == 0)
            {
                return(true);
            }

            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                // single threaded method
                Execute_S(cDatamap,
                          iBrightness,
                          iContrast,
                          iIntensity,
                          cBackgroundWorker);
            }
            else
            {
            	// multi-threaded method
                Execute_T(cDatamap, 
                          iBrightness,
                          iContrast,
                          iIntensity,
                          cBackgroundWorker);
            }
            return(true);
        }

        #region Private methods

		/// <summary>
		/// Adjust the exposure of the (normalized) terrain dataset. Single threaded.
		/// </summary>
		/// <param name="cDatamap">Terrain datamap</param>
		/// <param name="iBrightness">Brightness value to use</param>
		/// <param name="iContrast">Contrast value to use</param>
		/// <param name="iIntensity">Intensity value to use</param>
		/// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        private void Execute_S(Datamap cDatamap,
                               int iBrightness,
                               int iContrast,
                               int iIntensity,
                               BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            float v, b, c, i;

            // get inner terrain property values
            int w = cDatamap.Width;			    // number of columns
            int l = cDatamap.Length;			// number of rows
            float[][] ad = cDatamap.Array;

			b = iBrightness;
			// Contrast is squared. For example, 50 gives 1.5 squared = 2.25, and -100 gives 0,
			// which flattens every cell to 50.
			c = (MAX + iContrast) / MAX;
			c *= c;
			// The intensity factor is 1 + n / 100 for positive n (for example, 50 gives 1.5) and
			// (100 + n) / 100 otherwise (for example, -50 gives 0.5).
			if (iIntensity > 0)
			{
				i = iIntensity / MAX;
				i++;
			}
			else
				i = (100 + iIntensity) / MAX;

			// set up progress monitor
			BackgroundWorkerProgress.Report.SetReportProgressInterval(l);

            for (y = 0; y < l; y++)
            {
                for (x = 0; x < w; x++)
                {
                    v = ad[y][x];
					// The order is brightness shift, then contrast about the midpoint 50, then
					// intensity scale. Changing the order changes the result.
					v += b;
					if (v < MIN)
						v = MIN;
					if (v > MAX)
						v = MAX;
	                v /= MAX;
	                // Centering on 0.5 makes contrast stretch or squeeze values around 50, not
	                // around 0.
	                v -= 0.5f;
	                v *= c;
	                v += 0.5f;
	                v *= MAX ;
					if (v < MIN)
						v = MIN;
					if (v > MAX)
						v = MAX;
					v *= i;
					if (v < MIN)
						v = MIN;
					if (v > MAX)
						v = MAX;
                    ad[y][x] = v;
                }
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }
            cDatamap.CalculateProperties();
        }

		/// <summary>
		/// Adjust the exposure of the (normalized) terrain dataset. Multi-threaded.
		/// </summary>
		/// <param name="cDatamap">Terrain datamap</param>
		/// <param name="iBrightness">Brightness value to use</param>
		/// <param name="iContrast">Contrast value to use</param>
		/// <param name="iIntensity">Intensity value to use</param>
		/// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
		private void Execute_T(Datamap cDatamap,
                               int iBrightness,
                               int iContrast,
                               int iIntensity,
                               BackgroundWorker cBackgroundWorker)
        {
            int count;
            float b, c, i;

			b = iBrightness;
			c = (MAX + iContrast) / MAX;
			c *= c;
			if (iIntensity > 0)
			{
				i = iIntensity / MAX;
				i++;
			}
			else
				i = (100 + iIntensity) / MAX;

            int numberOfProcessors = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            // Each thread reports its own row count, so the interval is one strip's length.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / numberOfProcessors);
            TExposure[] aexposure = new TExposure[numberOfProcessors];
            for (count = 0; count < numberOfProcessors; count++)
            {
                aexposure[count] = new TExposure();
                aexposure[count].Datamap = cDatamap;
                aexposure[count].Brightness = b;
                aexposure[count].Contrast = c;
                aexposure[count].Intensity = i;
                aexposure[count].StripLineStart = Scaling.ArrayThreadStripLineStart(count);
                aexposure[count].StripLineEnd = Scaling.ArrayThreadStripLineEnd(count);
            }
            // Only the first thread reports progress.
            aexposure[0].BackgroundWorker = cBackgroundWorker;

            // start the threads
            for (count = 0; count < numberOfProcessors; count++)
            {
                aexposure[count].Thread.Start();
            }

            // wait for the threads to complete
            for (count = 0; count < numberOfProcessors; count++)
            {
                aexposure[count].Thread.Join();
            }
            cDatamap.CalculateProperties();
        }

		#endregion

		/// <summary>
		/// This class is responsible for multi-thread exposure calculation.
		/// It contains a working thread for multi-thread purposes.
		/// </summary>
		private class TExposure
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
			public float Brightness
			{
				set { m_fBrightness = value; }
			}
			public float Contrast
			{
				set { m_fContrast = value; }
			}
			public float Intensity
			{
				set { m_fIntensity = value; }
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

			public TExposure()
			{
                // set up thread
                m_oThread = new Thread(new ThreadStart(Execute));
			}

			public void Execute()
			{
				int x, y;
				float v;

				int progress = 0;
				int w = m_cDatamap.Width;          // number of columns
				float[][] ad = m_cDatamap.Array;

                // only process the thread's vertical index range
				for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
				{
					for (x = 0; x < w; x++)
					{
						// Must stay identical to the single-threaded arithmetic, so both paths
						// give the same terrain.
						v = ad[y][x];
						v += m_fBrightness;
						if (v < MIN)
							v = MIN;
						if (v > MAX)
							v = MAX;
						v	/= MAX;
	                    v   -= 0.5f;
						v   *= m_fContrast;
						v	+= 0.5f;
						v	*= MAX;
						if (v < MIN)
							v = MIN;
						if (v > MAX)
							v = MAX;
						v *= m_fIntensity;
						if (v < MIN)
							v = MIN;
						if (v > MAX)
							v = MAX;
						ad[y][x] = v;
					}
                    BackgroundWorkerProgress.Report.ReportProgress(progress++, m_cBackgroundWorker);
				}
			}

			#region Private data member definitions

            private Thread m_oThread;
			private Datamap m_cDatamap;
			private float m_fBrightness;
			private float m_fContrast;
            private float m_fIntensity;
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

			#endregion
		}
    }
}
