/*
 * Replaces every height strictly above, or strictly below, a threshold with a fixed level. Execute
 * clamps the inputs, then hands off to a single-threaded loop or to one thread per strip of rows,
 * chosen by map size. Both paths recalculate the map's properties when done. Threshold and level
 * are compared and written as raw altitudes, not as percentages of the map's range.
 */
using System;

using System.ComponentModel;
using System.Threading;

using QUAMERA.HMES.BackgroundWorkerProgress;


namespace QUAMERA.HMES.Modifier {
	class Threshold {
		/// <summary>
		/// Threshold and level are both limited to 0 to 100, in the units of the stored heights.
		/// </summary>
		public const Single THRESHOLD_MINIMUM = 0;
		public const Single THRESHOLD_MAXIMUM = 100;
		public const Single THRESHOLD_DEFAULT = 50;

		public const Single LEVEL_MINIMUM = 0;
		public const Single LEVEL_MAXIMUM = 100;
		public const Single LEVEL_DEFAULT = 50;

		/// <summary>
		/// Display names, listed in the same order as EDirection.
		/// </summary>
		public static String[] DirectionList = new String[] { Properties.Resources.zModify_Threshold_Above,
															  Properties.Resources.zModify_Threshold_Below };

		public enum EDirection {
			Above,
			Below
		}

		public const EDirection DIRECTION_MINIMUM = EDirection.Above;
		public const EDirection DIRECTION_MAXIMUM = EDirection.Below;
		public const EDirection DIRECTION_DEFAULT = EDirection.Above;
		/// <summary>
		/// Number of EDirection members.
		/// </summary>
		public const Int32 DIRECTION_COUNT = 2;

		/// <summary>
		/// Returns false only for a null, empty or flat map; otherwise the map is changed in place
		/// and true is returned.
		/// </summary>
		public Boolean Execute(Datamap cDatamap,Single fThreshold, EDirection eDirection, Single fLevel, BackgroundWorker cBackgroundWorker) {
			if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true) {
				return false;
			}

			if (fThreshold < THRESHOLD_MINIMUM) {
				fThreshold = THRESHOLD_MINIMUM;
			}
			if (fThreshold > THRESHOLD_MAXIMUM) {
				fThreshold = THRESHOLD_MAXIMUM;
			}

			if (eDirection < DIRECTION_MINIMUM) {
				eDirection = DIRECTION_MINIMUM;
			}
			if (eDirection > DIRECTION_MAXIMUM) {
				eDirection = DIRECTION_MAXIMUM;
			}

			if (fLevel < LEVEL_MINIMUM) {
				fLevel = LEVEL_MINIMUM;
			}
			if (fLevel > LEVEL_MAXIMUM) {
				fLevel = LEVEL_MAXIMUM;
			}

			if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length) == false) {
				Execute_S(cDatamap, fThreshold, eDirection, fLevel, cBackgroundWorker);
			} else {
				Execute_T(cDatamap, fThreshold, eDirection, fLevel, cBackgroundWorker);
			}

			return true;
		}

		private void Execute_S(Datamap cDatamap, Single fThreshold, EDirection eDirection, Single fLevel, BackgroundWorker cBackgroundWorker) {
			Int32 x, c;

			Int32 iDatamapWidth = cDatamap.Width;
			Int32 iDatamapLength = cDatamap.Length;
			Single[][] fDatamapArray = cDatamap.Array;

			BackgroundWorkerProgress.Report.SetReportProgressInterval(iDatamapLength);

			switch (eDirection) {
				case EDirection.Above: {
					for (c = 0; c < iDatamapLength; c++) {
						for (x = 0; x < iDatamapWidth; x++) {
							// The comparison is strict: with threshold 50 and level 50, 73.2
							// becomes 50 while 50 itself is kept.
							if (fDatamapArray[c][x] > fThreshold) {
								fDatamapArray[c][x] = fLevel;
							}
						}
						
						BackgroundWorkerProgress.Report.ReportProgress(c, cBackgroundWorker);
					}
					break;
				}
				case EDirection.Below: {
					for (c = 0; c < iDatamapLength; c++) {
						for (x = 0; x < iDatamapWidth; x++) {
							// Below mode example: with threshold 20 and level 0, 12.5 becomes 0
							// and 20 is kept.
							if (fDatamapArray[c][x] < fThreshold) {
								fDatamapArray[c][x] = fLevel;
							}
						}

						BackgroundWorkerProgress.Report.ReportProgress(c, cBackgroundWorker);
					}
					break;
				}
			}

			cDatamap.CalculateProperties();
		}

		private void Execute_T(Datamap cDatamap, Single fThreshold, EDirection eDirection, Single fLevel, BackgroundWorker cBackgroundWorker) {
			Int32 c;

			Int32 iStrips = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
			// The interval is one strip's row count, because only the first thread reports
			// progress and counts its own rows from zero.
			BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iStrips);

			TThreshold[] cThreads = new TThreshold[iStrips];

			for (c = 0 ; c < iStrips ; c ++) {
				cThreads[c] = new TThreshold();
				cThreads[c].Datamap = cDatamap;
				cThreads[c].Threshold = fThreshold;
				cThreads[c].Direction = eDirection;
				cThreads[c].Level = fLevel;
				cThreads[c].StripLineStart = Scaling.ArrayThreadStripLineStart(c);
				cThreads[c].StripLineEnd = Scaling.ArrayThreadStripLineEnd(c);
			}

			// Only the first thread gets the worker; the other threads keep a null one.
			cThreads[0].BackgroundWorker = cBackgroundWorker;

			// All threads start before any join, so strips run concurrently and properties are
			// recalculated only after every row is done.
			for (c = 0; c < iStrips; c++) {
				cThreads[c].Thread.Start();
			}

			for (c = 0; c < iStrips; c++) {
				cThreads[c].Thread.Join();
			}

			cDatamap.CalculateProperties();
		}

		/// <summary>
		/// Per-strip worker whose settings are write-only properties set before Thread.Start. The
		/// direction default here is overwritten by Execute_T.
		/// </summary>
		private class TThreshold {
			private Thread m_oThread = null;

			private Datamap m_cDatamap;
			private Single m_fThreshold;
			private EDirection m_eDirection = EDirection.Below;
			private Single m_fLevel;
			private BackgroundWorker m_cBackgroundWorker;
			private Int32 m_iStripLineStart;
			private Int32 m_iStripLineEnd;

			public Thread Thread {
				get {
					return m_oThread;
				}
			}

			public Datamap Datamap {
				set {
					m_cDatamap = value;
				}
			}

			public Single Threshold {
				set {
					m_fThreshold = value;
				}
			}

			public EDirection Direction {
				set {
					m_eDirection = value;
				}
			}

			public Single Level {
				set {
					m_fLevel = value;
				}
			}

			public BackgroundWorker BackgroundWorker {
				set {
					m_cBackgroundWorker = value;
				}
			}

			public Int32 StripLineStart {
				set {
					m_iStripLineStart = value;
				}
			}

			public Int32 StripLineEnd {
				set {
					m_iStripLineEnd = value;
				}
			}

			public TThreshold() {
				// The thread is created with Execute as its body and started later by Execute_T.
				m_oThread = new Thread(Execute);
			}

			public void Execute() {
				Int32 x, c;
				// Counts this thread's rows from zero for progress, matching the per-strip
				// interval.
				Int32 iValue = 0;

				Int32 iThreadWidth = m_cDatamap.Width;
				Single[][] fThreadDatamapArray = m_cDatamap.Array;

				switch (m_eDirection) {
					case EDirection.Above: {
						// Covers rows from the start index up to but not including the end index.
						for (c = m_iStripLineStart; c < m_iStripLineEnd; c++) {
							for (x = 0; x < iThreadWidth; x++) {
								if (fThreadDatamapArray[c][x] > m_fThreshold) {
									fThreadDatamapArray[c][x] = m_fLevel;
								}
							}

							BackgroundWorkerProgress.Report.ReportProgress(iValue++, m_cBackgroundWorker);
						}
						
						break;
					}
					case EDirection.Below: {
						for (c = m_iStripLineStart; c < m_iStripLineEnd; c++) {
							for (x = 0; x < iThreadWidth; x++) {
								if (fThreadDatamapArray[c][x] < m_fThreshold) {
									fThreadDatamapArray[c][x] = m_fLevel;
								}
							}

							BackgroundWorkerProgress.Report.ReportProgress(iValue++, m_cBackgroundWorker);
						}
						break;
					}
				}

			}
		}

	}
}
