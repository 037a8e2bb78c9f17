/*
 * Fills a datamap's height array with one sine profile along the width, repeated in every row,
 * scaled, shifted and clamped to 0..100. Execute clamps the four settings, then uses
 * Scaling.DoUseThreadMethod to choose between a single-thread pass and TSinewave workers over
 * bands of rows. Both paths derive the angle step, phase, amplitude and offset the same way, and
 * both call CalculateProperties only after all rows are written.
 */
namespace QUAMERA.HMES.Generator.Shape
{
	using System;
	using System.Threading;
    using QUAMERA.HMES;
	using QUAMERA.HMES.BackgroundWorkerProgress;


	internal class Sinewave
	{
		public const int SINEWAVE_FREQUENCY_DEFAULT	=  500;
		public const int SINEWAVE_FREQUENCY_MINIMUM	=    0;
		public const int SINEWAVE_FREQUENCY_MAXIMUM	= 1000;

		public const int SINEWAVE_START_DEFAULT		=    0;
		public const int SINEWAVE_START_MINIMUM		=    0;
		public const int SINEWAVE_START_MAXIMUM		=  200;

		public const int SINEWAVE_AMPLITUDE_DEFAULT	=  500;
		public const int SINEWAVE_AMPLITUDE_MINIMUM	=    0;
		public const int SINEWAVE_AMPLITUDE_MAXIMUM	= 1000;

		public const int SINEWAVE_OFFSET_DEFAULT	=  500;
		public const int SINEWAVE_OFFSET_MINIMUM	=    0;
		public const int SINEWAVE_OFFSET_MAXIMUM	= 1000;


		// --------------------------------------------------------------------------------
		public bool Execute(Datamap cDatamap, int iFrequency, int iStart, int iAmplitude, int iOffset, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			if (Datamap.IsNullOrEmpty(cDatamap) == true) 
			{
				return false;
			}

			if (iFrequency < SINEWAVE_FREQUENCY_MINIMUM)
			{
				iFrequency = SINEWAVE_FREQUENCY_MINIMUM;
			}
			if (iFrequency > SINEWAVE_FREQUENCY_MAXIMUM)
			{
				iFrequency = SINEWAVE_FREQUENCY_MAXIMUM;
			}
			if (iStart < SINEWAVE_START_MINIMUM)
			{
				iStart = SINEWAVE_START_MINIMUM;
			}
			if (iStart > SINEWAVE_START_MAXIMUM)
			{
				iStart = SINEWAVE_START_MAXIMUM;
			}
			if (iAmplitude < SINEWAVE_AMPLITUDE_MINIMUM)
			{
				iAmplitude = SINEWAVE_AMPLITUDE_MINIMUM;
			}
			if (iAmplitude > SINEWAVE_AMPLITUDE_MAXIMUM)
			{
				iAmplitude = SINEWAVE_AMPLITUDE_MAXIMUM;
			}
			if (iOffset < SINEWAVE_OFFSET_MINIMUM)
			{
				iOffset = SINEWAVE_OFFSET_MINIMUM;
			}
			if (iOffset > SINEWAVE_OFFSET_MAXIMUM)
			{
				iOffset = SINEWAVE_OFFSET_MAXIMUM;
			}

			if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length) == false)
			{
				Execute_S(cDatamap, iFrequency, iStart, iAmplitude, iOffset, cBackgroundWorker);
			}
			else
			{
				Execute_T(cDatamap, iFrequency, iStart, iAmplitude, iOffset, cBackgroundWorker);
			}

			return true;
		}

		private void Execute_S(Datamap cDatamap, int iFrequency, int iStart, int iAmplitude, int iOffset, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			int a, b;
			float v;

			int iWidth					= cDatamap.Width;
			int iLength					= cDatamap.Length;
			float[][] pfHeightMap		= cDatamap.Array;
			// dAngle is the number of radians per column: 2π over the width, divided by (1000
			// minus frequency) times 0.002. For width 1000 and frequency 500 the divisor is 1,
			// giving one full cycle per row, while frequency 0 gives a divisor of 2 and half a
			// cycle. At frequency 1000 the small added constant keeps the divisor from being 0,
			// which makes the step very large.
			double dAngle		= (System.Math.PI * 2.0f) / iWidth / ((1000.0 - iFrequency) * 0.002 + 0.000000000001f);
			// The phase is π times iStart over 100, so start 200 shifts the wave by a full cycle.
			// Amplitude and offset are scaled by 0.1 into 0..100, so the defaults of 500 give a
			// wave spanning exactly 0 to 100.
			double dStart		= System.Math.PI * (iStart * 0.01);
			float fAmplitude	= iAmplitude * 0.1f;
			float fOffset		= iOffset * 0.1f;

			BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);
			for (b = 0; b < iLength; b++)
			{
				for (a = 0; a < iWidth; a++)
				{
					// Because of the clamp, an amplitude larger than the offset flattens the
					// troughs at 0.
					v = (float)System.Math.Sin(dAngle * a + dStart) * fAmplitude + fOffset;
					if (v < 0.0f) 
					{
						v = 0.0f;
					}
					if (v > 100.0f) 
					{
						v = 100.0f;
					}
					pfHeightMap[b][a] = v;
				}

				BackgroundWorkerProgress.Report.ReportProgress(b, cBackgroundWorker);
			}

			cDatamap.CalculateProperties();
		}

		private void Execute_T(Datamap cDatamap, int iFrequency, int iStart, int iAmplitude, int iOffset, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			int i;

			double dAngle				= (System.Math.PI * 2.0f) / cDatamap.Width / ((1000.0 - iFrequency) * 0.002 + 0.000000000001f);
			double dStart				= System.Math.PI * (iStart * 0.01);
			float fAmplitude			= iAmplitude * 0.1f;
			float fOffset				= iOffset * 0.1f;
    
			// The progress interval is the length over the strip count, which matches each strip's
			// own report index. Only the first worker receives the background worker.
			int iArrayThreadCount		= Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
			BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iArrayThreadCount);

			TSinewave[] aSinewave		= new TSinewave[iArrayThreadCount];
			for (i = 0; i < iArrayThreadCount; i++)
			{
				aSinewave[i] = new TSinewave();
				aSinewave[i].Datamap				= cDatamap;
				aSinewave[i].Angle					= dAngle;
				aSinewave[i].Start					= dStart;
				aSinewave[i].Amplitude				= fAmplitude;
				aSinewave[i].Offset					= fOffset;
				aSinewave[i].StripLineStart			= Scaling.ArrayThreadStripLineStart(i);
				aSinewave[i].StripLineEnd			= Scaling.ArrayThreadStripLineEnd(i);
			}
			aSinewave[0].BackgroundWorker = cBackgroundWorker;
			
			// Every thread starts before any join, and all are joined before CalculateProperties
			// reads the map.
			for (i = 0; i < iArrayThreadCount; i++)
			{
				aSinewave[i].Thread.Start();
			}
			
			for (i = 0; i < iArrayThreadCount; i++)
			{
				aSinewave[i].Thread.Join();
			}
			
			cDatamap.CalculateProperties();
		}


		private class TSinewave
		{
			private Thread m_oThread;
			private Datamap m_cDatamap;
			private double m_dAngle;
			private double m_dStart;
			private float m_fAmplitude;
			private float m_fOffset;
			private System.ComponentModel.BackgroundWorker m_cBackgroundWorker;
			private int m_iStripLineStart;
			private int m_iStripLineEnd;

			public Thread Thread { get { return m_oThread; } }
			public Datamap Datamap { set { m_cDatamap = value; } }
			public double Angle { set { m_dAngle = value; } }
			public double Start { set { m_dStart = value; } }
			public float Amplitude { set { m_fAmplitude = value; } }
			public float Offset { set { m_fOffset = value; } }
			public System.ComponentModel.BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }
			public int StripLineStart { set { m_iStripLineStart = value; } }
			public int StripLineEnd { set { m_iStripLineEnd = value; } }

			public TSinewave()
			{
				m_oThread = new Thread(new ThreadStart(Execute));
			}

			/// <summary>
			/// Computes the same clamped sine for rows StripLineStart up to, and not including,
			/// StripLineEnd, using values set before the thread started.
			/// </summary>
			public void Execute()
			{
				int a, b;
				float v;

				int iReportIndex = 0;
				int iWidth			= m_cDatamap.Width;
				float[][] pfHeightMap	= m_cDatamap.Array;

				for (b = m_iStripLineStart; b < m_iStripLineEnd; b++)
				{
					for (a = 0; a < iWidth; a++)
					{
						v = (float)System.Math.Sin(m_dAngle * a + m_dStart) * m_fAmplitude + m_fOffset;
						if (v < 0.0f) 
						{
							v = 0.0f;
						}
						if (v > 100.0f) 
						{
							v = 100.0f;
						}
						pfHeightMap[b][a] = v;
					}
				
					BackgroundWorkerProgress.Report.ReportProgress(iReportIndex, m_cBackgroundWorker);
					iReportIndex += 1;
				}
			}
		}   // private class TSinewave
	}
}
