/*
 * Writes a rectangular pulse train into a datamap's height array, with the same profile repeated
 * in every row. Execute clamps the five settings, then asks Scaling.DoUseThreadMethod whether to
 * fill all rows on the calling thread or to hand bands of rows to TPulse workers. Both paths
 * derive the same segment lengths and run the same per-row loop, and both call CalculateProperties
 * only after every row is written.
 */
namespace QUAMERA.HMES.Generator.Shape
{
	using System;
	using System.Threading;
    using QUAMERA.HMES;
	using QUAMERA.HMES.BackgroundWorkerProgress;


	internal class Pulse
	{
		public const int PULSE_FREQUENCY_DEFAULT	=     5;
		public const int PULSE_FREQUENCY_MINIMUM	=     1;
		public const int PULSE_FREQUENCY_MAXIMUM	=   100;

		public const int PULSE_START_DEFAULT		=     0;
		public const int PULSE_START_MINIMUM		=     0;
		public const int PULSE_START_MAXIMUM		=  1000;

		public const int PULSE_DUTYCYCLE_DEFAULT	=    50;
		public const int PULSE_DUTYCYCLE_MINIMUM	=     0;
		public const int PULSE_DUTYCYCLE_MAXIMUM	=   100;

		public const int PULSE_AMPLITUDE_DEFAULT	=   100;
		public const int PULSE_AMPLITUDE_MINIMUM	=     0;
		public const int PULSE_AMPLITUDE_MAXIMUM	=   100;

		public const int PULSE_OFFSET_DEFAULT		=     0;
		public const int PULSE_OFFSET_MINIMUM		=     0;
		public const int PULSE_OFFSET_MAXIMUM		=   100;


		// --------------------------------------------------------------------------------
        public bool Execute(Datamap cDatamap, int iFrequency, int iStart, int iDutyCycle, int iAmplitude, int iOffset, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			if (Datamap.IsNullOrEmpty(cDatamap) == true) 
			{
				return false;
			}

			if (iFrequency < PULSE_FREQUENCY_MINIMUM)
			{
				iFrequency = PULSE_FREQUENCY_MINIMUM;
			}
			if (iFrequency > PULSE_FREQUENCY_MAXIMUM)
			{
				iFrequency = PULSE_FREQUENCY_MAXIMUM;
			}
			if (iStart < PULSE_START_MINIMUM)
			{
				iStart = PULSE_START_MINIMUM;
			}
			if (iStart > PULSE_START_MAXIMUM)
			{
				iStart = PULSE_START_MAXIMUM;
			}
			if (iDutyCycle < PULSE_DUTYCYCLE_MINIMUM)
			{
				iDutyCycle = PULSE_DUTYCYCLE_MINIMUM;
			}
			if (iDutyCycle > PULSE_DUTYCYCLE_MAXIMUM)
			{
				iDutyCycle = PULSE_DUTYCYCLE_MAXIMUM;
			}
			if (iAmplitude < PULSE_AMPLITUDE_MINIMUM)
			{
				iAmplitude = PULSE_AMPLITUDE_MINIMUM;
			}
			if (iAmplitude > PULSE_AMPLITUDE_MAXIMUM)
			{
				iAmplitude = PULSE_AMPLITUDE_MAXIMUM;
			}
			if (iOffset < PULSE_OFFSET_MINIMUM)
			{
				iOffset = PULSE_OFFSET_MINIMUM;
			}
			if (iOffset > PULSE_OFFSET_MAXIMUM)
			{
				iOffset = PULSE_OFFSET_MAXIMUM;
			}

			if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length) == false)
			{
				Execute_S(cDatamap, iFrequency, iStart, iDutyCycle, iAmplitude, iOffset, cBackgroundWorker);
			}
			else
			{
				Execute_T(cDatamap, iFrequency, iStart, iDutyCycle, iAmplitude, iOffset, cBackgroundWorker);
			}

			return true;
		}

		private void Execute_S(Datamap cDatamap, int iFrequency, int iStart, int iDutyCycle, int iAmplitude, int iOffset, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			int a, b;
			int c, d, e;
			float v;

			int iWidth			= cDatamap.Width;
			int iLength			= cDatamap.Length;
			float[][] pfHeightMap	= cDatamap.Array;

			if (iFrequency == 0)
			{
				iFrequency = 1;
			}
			// iCount is the period in cells, truncated. n1 and n0 split it by the duty cycle and
			// are also truncated, so they may not add up to iCount. With width 100 and frequency 5
			// the period is 20: duty 50 gives 10 and 10, while duty 33 gives 6 and 13, a 19-cell
			// period. When frequency exceeds the width, all three are 0.
			int iCount				= iWidth / iFrequency;
			float fDutyCycle		= iDutyCycle * 0.01f;
			int n1					= (int) (fDutyCycle * iCount);
			int n0					= (int) ((1.0f - fDutyCycle) * iCount);
			float fAmplitude		= iAmplitude * 0.01f;
			float fOffset			= (float)iOffset;

			BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);
			for (b = 0; b < iLength; b++)
			{
				for (a = 0; a < iWidth; a++)
				{
					// Each period writes iStart cells at the offset, then n1 cells at 100 times
					// the amplitude fraction plus the offset, then n0 cells at the offset. Each
					// value is clamped to 0..100, and cells past the right edge are skipped.
					// Amplitude 100 with offset 30 gives 130, clamped to 100, for the high cells
					// and 30 for the low ones. The start gap is written before every period, not
					// only the first.
					for (e = 0; e < iStart; e++)
					{
						v = 0 * 1.0f + fOffset;
						if (v < 0.0f) 
						{
							v = 0.0f;
						}
						if (v > 100.0f) 
						{
							v = 100.0f;
						}
						if ((a + e) < iWidth) 
						{
							pfHeightMap[b][a + e] = v;
						}
					}
					// Advancing a inside the loop is reduced by one at the period end so the loop's
					// own increment lands on the next unwritten cell.
					a += iStart;

					for (c = 0; c < n1; c++)
					{
						v = 100 * fAmplitude + fOffset;
						if (v < 0.0f) 
						{
							v = 0.0f;
						}
						if (v > 100.0f) 
						{
							v = 100.0f;
						}
						if ((a + c) < iWidth) 
						{
							pfHeightMap[b][a + c] = v;
						}
					}
					a += n1;

					for (d = 0; d < n0; d++)
					{
						v = 0 * 1.0f + fOffset;
						if (v < 0.0f) 
						{
							v = 0.0f;
						}
						if (v > 100.0f) 
						{
							v = 100.0f;
						}
						if ((a + d) < iWidth) 
						{
							pfHeightMap[b][a + d] = v;
						}
					}
					// After the loop's own increment, a period advances by iStart plus n1 plus n0.
					// When all three are 0 the minus one is left out, so a still moves one cell
					// and the row loop ends.
					a += (iStart + n1 + n0 > 0) ? n0 - 1 : n0;
				}
				
				BackgroundWorkerProgress.Report.ReportProgress(b, cBackgroundWorker);
			}

			cDatamap.CalculateProperties();
		}

		private void Execute_T(Datamap cDatamap, int iFrequency, int iStart, int iDutyCycle, int iAmplitude, int iOffset, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			int i;

			if (iFrequency == 0)
			{
				iFrequency = 1;
			}
			int iCount				= cDatamap.Width / iFrequency;
			float fDutyCycle		= iDutyCycle * 0.01f;
			int n1					= (int) (fDutyCycle * iCount);
			int n0					= (int) ((1.0f - fDutyCycle) * iCount);
			float fAmplitude		= iAmplitude * 0.01f;
			float fOffset			= (float)iOffset;
    
			// The progress interval is the length divided by the strip count, matching the
			// per-strip index that TPulse reports.
			int iArrayThreadCount		= Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
			BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iArrayThreadCount);

			TPulse[] aPulse = new TPulse[iArrayThreadCount];
			for (i = 0; i < iArrayThreadCount; i++)
			{
				aPulse[i] = new TPulse();
				aPulse[i].Datamap				= cDatamap;
				aPulse[i].Start					= iStart;
				aPulse[i].PositiveSteps			= n1;
				aPulse[i].NegativeSteps			= n0;
				aPulse[i].Amplitude				= fAmplitude;
				aPulse[i].Offset				= fOffset;
				aPulse[i].StripLineStart		= Scaling.ArrayThreadStripLineStart(i);
				aPulse[i].StripLineEnd			= Scaling.ArrayThreadStripLineEnd(i);
			}
			// Only the first worker gets the background worker, so progress follows the first
			// strip alone.
			aPulse[0].BackgroundWorker = cBackgroundWorker;
			
			// All threads start before any join, so the strips run together. Joining every thread
			// before CalculateProperties means the properties cover finished rows.
			for (i = 0; i < iArrayThreadCount; i++)
			{
				aPulse[i].Thread.Start();
			}
			
			for (i = 0; i < iArrayThreadCount; i++)
			{
				aPulse[i].Thread.Join();
			}
			
			cDatamap.CalculateProperties();
		}


		/// <summary>
		/// Holds one strip's settings and its own thread, which is created in the constructor to
		/// run Execute. The setters must all be called before Thread.Start.
		/// </summary>
		private class TPulse
		{
			private Thread m_oThread;
			private Datamap m_cDatamap;
			private int m_iStart;
			private int m_iPositiveSteps;
			private int m_iNegativeSteps;
			private float m_fAmplitude;
			private float m_fOffset;
			private System.ComponentModel.BackgroundWorker m_cBackgroundWorker;
			private int m_iStripLineStart;
			private int m_iStripLineEnd;

			public Thread Thread { get { return m_oThread; } }
			public Datamap Datamap { set { m_cDatamap = value; } }
			public int Start { set { m_iStart = value; } }
			public int PositiveSteps { set { m_iPositiveSteps = value; } }
			public int NegativeSteps { set { m_iNegativeSteps = value; } }
			public float Amplitude { set { m_fAmplitude = value; } }
			public float Offset { set { m_fOffset = value; } }
			public System.ComponentModel.BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }
			public int StripLineStart { set { m_iStripLineStart = value; } }
			public int StripLineEnd { set { m_iStripLineEnd = value; } }

			public TPulse()
			{
				m_oThread = new Thread(new ThreadStart(Execute));
			}

			/// <summary>
			/// Runs the same period loop as Execute_S, but only from StripLineStart up to, and not
			/// including, StripLineEnd. Progress uses a local index that counts from 0.
			/// </summary>
			public void Execute()
			{
				int a, b;
				int c, d, e;
				float v;

				int iReportIndex = 0;
				int iWidth			= m_cDatamap.Width;
				float[][] pfHeightMap	= m_cDatamap.Array;

				for (b = m_iStripLineStart; b < m_iStripLineEnd; b++)
				{
					for (a = 0; a < iWidth; a++)
					{
						for (e = 0; e < m_iStart; e++)
						{
							v = 0 * 1.0f + m_fOffset;
							if (v < 0.0f) 
							{
								v = 0.0f;
							}
							if (v > 100.0f) 
							{
								v = 100.0f;
							}
							if ((a + e) < iWidth) 
							{
								pfHeightMap[b][a + e] = v;
							}
						}
						a += m_iStart;

						for (c = 0; c < m_iPositiveSteps; c++)
						{
							v = 100 * m_fAmplitude + m_fOffset;
							if (v < 0.0f) 
							{
								v = 0.0f;
							}
							if (v > 100.0f) 
							{
								v = 100.0f;
							}
							if ((a + c) < iWidth) 
							{
								pfHeightMap[b][a + c] = v;
							}
						}
						a += m_iPositiveSteps;

						for (d = 0; d < m_iNegativeSteps; d++)
						{
							v = 0 * 1.0f + m_fOffset;
							if (v < 0.0f) 
							{
								v = 0.0f;
							}
							if (v > 100.0f) 
							{
								v = 100.0f;
							}
							if ((a + d) < iWidth) 
							{
								pfHeightMap[b][a + d] = v;
							}
						}
						a += (m_iStart + m_iPositiveSteps + m_iNegativeSteps > 0) ? m_iNegativeSteps - 1 : m_iNegativeSteps;
					}
				
					BackgroundWorkerProgress.Report.ReportProgress(iReportIndex, m_cBackgroundWorker);
					iReportIndex += 1;
				}
			}
        }   // private class TPulse
	}
}
