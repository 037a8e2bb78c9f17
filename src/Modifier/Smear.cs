/*
 * Sets each row of a Datamap to the value that row holds at one chosen column, so the data becomes
 * constant along X. Execute checks the Datamap and clamps the column. It then runs either a
 * single-threaded pass or a threaded pass that splits the rows into strips handled by TSmear
 * workers. Both paths change the array in place and end by recalculating the Datamap's properties.
 */
using System.Threading;

using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
	internal class Smear
	{
		#region		[Fields and Constants]

		/// <summary>
		/// Execute also clamps the column to Width - 1, so it always indexes an existing column.
		/// </summary>
		public const int SMEARX_DEFAULT = 0;
		public const int SMEARX_MINIMUM = 0;
		public const int SMEARX_MAXIMUM = Size.OFFSET_MAXIMUM;

		#endregion

		#region	[Public Methods]

		public bool Execute(
			Datamap cDatamap,
			int iSmearX,
			System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			// A null, empty or zero-altitude-range Datamap is left unchanged and reported as
			// false.
			if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
			{
				return (false);
			}

			if (iSmearX < SMEARX_MINIMUM)
			{
				iSmearX = SMEARX_MINIMUM;
			}

			if (iSmearX > (cDatamap.Width - 1))
			{
				iSmearX = (cDatamap.Width - 1);
			}

			// Scaling decides from the grid size whether the rows are split across threads.
			if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length) == false)
			{
				Execute_S(cDatamap, iSmearX, cBackgroundWorker);
			}
			else
			{
				Execute_T(cDatamap, iSmearX, cBackgroundWorker);
			}

			return (true);
		}

		private void Execute_S(
			Datamap cDatamap,
			int iSmearX,
			System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			int iXIndex;
			int iYIndex;
			int iWidth;
			float fValue;

			iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			float[][] fArray = cDatamap.Array;

			//----------------------------------------

			BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

			// Rows are independent, so no copy of the array is needed; the value is read into
			// fValue before the row is written, because column iSmearX itself gets overwritten.
			for (iYIndex = 0; iYIndex < iLength; iYIndex++)
			{
				for (iXIndex = 0; iXIndex < iWidth; iXIndex++)
				{
					fValue = fArray[iYIndex][iSmearX];

					for (iXIndex = 0; iXIndex < iWidth; iXIndex++)
					{
						fArray[iYIndex][iXIndex] = fValue;
					}
				}
				BackgroundWorkerProgress.Report.ReportProgress(iYIndex, cBackgroundWorker);
			}

			cDatamap.CalculateProperties();	// Update Datamap and Datamap values
		}

		private void Execute_T(
			Datamap cDatamap,
			int iSmearX,
			System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			int iThread;
			// The thread count and the row strips come from Scaling. The progress interval is rows
			// per thread, because only the first worker receives the BackgroundWorker and it
			// counts its own rows from 0.
			int iThreadMaximum = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

			BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadMaximum);

			TSmear[] oThreadArray = new TSmear[iThreadMaximum];

			for (iThread = 0; iThread < iThreadMaximum; iThread++)
			{
				oThreadArray[iThread] = new TSmear();

				oThreadArray[iThread].Datamap = cDatamap;
				oThreadArray[iThread].iSmearX = iSmearX;

				oThreadArray[iThread].StripLineStart = Scaling.ArrayThreadStripLineStart(iThread);
				oThreadArray[iThread].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iThread);
			}

			oThreadArray[0].BackgroundWorker = cBackgroundWorker;

			for (iThread = 0; iThread < iThreadMaximum; iThread++)
			{
				oThreadArray[iThread].Thread.Start();
			}

			// Every worker is joined before CalculateProperties, which reads the whole array.
			for (iThread = 0; iThread < iThreadMaximum; iThread++)
			{
				oThreadArray[iThread].Thread.Join();
			}

			cDatamap.CalculateProperties();	// Update Datamap and Datamap values
		}
		#endregion

		#region	[Private Class]

		/// <summary>
		/// Handles one strip of rows. The constructor creates its thread unstarted, and Execute
		/// reads the fields, so every setter must be called before Thread.Start.
		/// </summary>
		private class TSmear
		{
			#region	[Fields, Properties and Constructors]

			private Thread m_oThread = null;
			public Thread Thread { get { return (m_oThread); } }

			private Datamap m_cDatamap = null;
			public Datamap Datamap { set { m_cDatamap = value; } }

			private int m_iSmearX = SMEARX_DEFAULT;
			public int iSmearX { set { m_iSmearX = value; } }

			System.ComponentModel.BackgroundWorker m_cBackgroundWorker = null;
			public System.ComponentModel.BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }

			private int m_iStripLineStart;
			public int StripLineStart { set { m_iStripLineStart = value; } }

			private int m_iStripLineEnd;
			public int StripLineEnd { set { m_iStripLineEnd = value; } }

			public TSmear()
			{
				m_oThread = new Thread(new ThreadStart(Execute));
			}
			#endregion

			#region	[Public Methods]

			public void Execute()
			{
				int iXIndex;
				int iYIndex;
				int iWidth;
				float fValue;

				int iIndex = 0;

				iWidth = m_cDatamap.Width;
				float[][] fArray = m_cDatamap.Array;

				// Covers rows from StripLineStart up to, but not including, StripLineEnd.
				for (iYIndex = m_iStripLineStart; iYIndex < m_iStripLineEnd; iYIndex++)
				{
					for (iXIndex = 0; iXIndex < iWidth; iXIndex++)
					{
						fValue = fArray[iYIndex][m_iSmearX];

						for (iXIndex = 0; iXIndex < iWidth; iXIndex++)
						{
							fArray[iYIndex][iXIndex] = fValue;
						}
					}
					BackgroundWorkerProgress.Report.ReportProgress(iIndex++, m_cBackgroundWorker);
				}
			}
			#endregion
		}
		#endregion
	}
}
