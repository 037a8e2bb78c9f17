/*
 * Turns chosen altitude bands of the heightmap into terraces by passing the heights in each band
 * through one of three power curves. Execute walks a fixed list of 25 terrace settings and calls
 * CreateATerrace for each active one. Later terraces therefore act on heights already changed by
 * earlier ones. CreateATerrace clamps its inputs, then runs either a single-threaded pass or a set
 * of threads that each rewrite a strip of rows in the shared array, chosen by map size. Properties
 * are recalculated once, after all terraces.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Threading;

using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.MathCurve;

namespace QUAMERA.HMES.Modifier {
	class Terrace {

		/// <summary>
		/// Display names, listed in the same order as ERangeMode.
		/// </summary>
		public static String[] RangeModeList = new String[] { Properties.Resources.zTerrace_TerraceRangeMode_Absolute,
															  Properties.Resources.zTerrace_TerraceRangeMode_Relative };

		public enum ERangeMode {
			Absolute,
			Relative
		}

		/// <summary>
		/// Execute reads exactly this many items, so the list passed in needs at least 25 entries
		/// or indexing throws.
		/// </summary>
		public const Int32 TERRACE_COUNT = 25;
		public const Boolean TERRACE_ISACTIVE_DEFAULT = false;

		/// <summary>
		/// In absolute mode, start and height are raw altitudes. In relative mode they are
		/// percentages of the map's range above its low point.
		/// </summary>
		public const Single TERRACE_START_MINIMUM = 0.00F;
		public const Single TERRACE_START_MAXIMUM = 100.00F;
		public const Single TERRACE_START_DEFAULT = 0.00F;

		public const Single TERRACE_HEIGHT_MINIMUM = 0.00F;
		public const Single TERRACE_HEIGHT_MAXIMUM = 100.00F;
		public const Single TERRACE_HEIGHT_DEFAULT = 0.00F;

		/// <summary>
		/// Strength becomes a curve exponent of strength times 0.01; 0 leaves the map unchanged.
		/// </summary>
		public const Int32 TERRACE_STRENGTH_MINIMUM = 0;
		public const Int32 TERRACE_STRENGTH_MAXIMUM = 100;
		public const Int32 TERRACE_STRENGTH_DEFAULT = 0;

		public const ERangeMode RANGEMODE_MINIMUM = ERangeMode.Absolute;
		public const ERangeMode RANGEMODE_MAXIMUM = ERangeMode.Relative;
		public const ERangeMode RANGEMODE_DEFAULT = ERangeMode.Absolute;

		/// <summary>
		/// Display names, listed in the same order as ETerraceShape.
		/// </summary>
		public static String[] TerraceShapeList = new String[] { Properties.Resources.zTerrace_TerraceShape_Default,
																 Properties.Resources.zTerrace_TerraceShape_Strong,
																 Properties.Resources.zTerrace_TerraceShape_Extreme };

		public enum ETerraceShape {
			Default,
			Strong,
			Extreme
		}

		public const ETerraceShape TERRACESHAPE_MINIMUM = ETerraceShape.Default;
		public const ETerraceShape TERRACESHAPE_MAXIMUM = ETerraceShape.Extreme;
		public const ETerraceShape TERRACESHAPE_DEFAULT = ETerraceShape.Default;

		/// <summary>
		/// Returns false only when the map is null, empty or flat. Progress advances once per list
		/// slot, whether the slot is active or not.
		/// </summary>
		public Boolean Execute(Datamap cDatamap, List<TerraceItem> listTerraceItems, ERangeMode eRangeMode, BackgroundWorker cBackgroundWorker) {
			if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true) {
				return false;
			}

			BackgroundWorkerProgress.Report.SetReportProgressInterval(TERRACE_COUNT);

			for (Int32 c = 0; c < TERRACE_COUNT; c++) {
				if (listTerraceItems[c].IsActive == true) {

					ETerraceShape eTerraceShape = listTerraceItems[c].Shape;
					Single fStartAltitude = listTerraceItems[c].Start;
					Single fHeight = listTerraceItems[c].Height;
					Int32 iStrength = listTerraceItems[c].Strength;

					if (CreateATerrace(cDatamap, eRangeMode, eTerraceShape, fStartAltitude, fHeight, iStrength) == false) {
						return false;
					}
				}

				BackgroundWorkerProgress.Report.ReportProgress(c, cBackgroundWorker);
			}

			cDatamap.CalculateProperties();

			return true;
		}

		/// <summary>
		/// Can be called on its own for a single terrace, but unlike Execute it does not
		/// recalculate the map's properties.
		/// </summary>
		public Boolean CreateATerrace(Datamap cDatamap, ERangeMode eRangeMode, ETerraceShape eTerraceShape, Single fStartAltitude, Single fTerraceHeight, Int32 iTerraceStrength) {
			if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true) {
				return false;
			}

			// Enum values outside the declared members, which casts can produce, are pulled to the
			// nearest end.
			if (eRangeMode < ERangeMode.Absolute) {
				eRangeMode = ERangeMode.Absolute;
			}
			if (eRangeMode > ERangeMode.Relative) {
				eRangeMode = ERangeMode.Relative;
			}
			if (eTerraceShape < ETerraceShape.Default) {
				eTerraceShape = ETerraceShape.Default;
			}
			if (eTerraceShape > ETerraceShape.Extreme) {
				eTerraceShape = ETerraceShape.Extreme;
			}

			
			if (fStartAltitude < TERRACE_START_MINIMUM) {
				fStartAltitude = TERRACE_START_MINIMUM;
			}
			if (fStartAltitude > TERRACE_START_MAXIMUM) {
				fStartAltitude = TERRACE_START_MAXIMUM;
			}

			if (fTerraceHeight < TERRACE_HEIGHT_MINIMUM) {
				fTerraceHeight = TERRACE_HEIGHT_MINIMUM;
			}
			if (fTerraceHeight > TERRACE_HEIGHT_MAXIMUM) {
				fTerraceHeight = TERRACE_HEIGHT_MAXIMUM;
			}

			if (iTerraceStrength < TERRACE_STRENGTH_MINIMUM) {
				iTerraceStrength = TERRACE_STRENGTH_MINIMUM;
			}
			if (iTerraceStrength > TERRACE_STRENGTH_MAXIMUM) {
				iTerraceStrength = TERRACE_STRENGTH_MAXIMUM;
			}

			// Zero strength returns before any pass over the map.
			if (iTerraceStrength == 0) {
				return true;
			}

			// Map size decides between the single-threaded pass and the strip threads; both use
			// the same band test and curves.
			if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length) == false) {
				CreateATerrace_S(cDatamap, eRangeMode, eTerraceShape, fStartAltitude, fTerraceHeight, iTerraceStrength);
			} else {
				CreateATerrace_T(cDatamap, eRangeMode, eTerraceShape, fStartAltitude, fTerraceHeight, iTerraceStrength);
			}

			return true;
		}

		private void CreateATerrace_S(Datamap cDatamap, ERangeMode eRangeMode, ETerraceShape eTerraceShape, Single fStartAltitude, Single fTerraceHeight, Int32 iTerraceStrength) {
			switch (eRangeMode) {
				case ERangeMode.Absolute: {
					Int32 x, c;
					Double dValue;

					Double dStartAltitude = fStartAltitude;
					// Absolute band: start 20 and height 5 affect heights from 20 to 25 inclusive.
					Double dEndAltitude = (Double)fStartAltitude + fTerraceHeight;


					// Strength 30 gives the curve an exponent of 0.3.
					Double dExp = iTerraceStrength * 0.01;
					Int32 iDatamapWidth = cDatamap.Width;
					Int32 iDatamapLength = cDatamap.Length;
					Single[][] fDatamapArray = cDatamap.Array;

					for (c = 0; c < iDatamapLength; c++) {
						for (x = 0; x < iDatamapWidth; x++) {
							dValue = fDatamapArray[c][x];

							// Heights outside the band are left as they are; inside it, the chosen
							// curve receives the band's ends and the exponent.
							if (dValue >= dStartAltitude && dValue <= dEndAltitude) {
								switch (eTerraceShape) {
									case ETerraceShape.Default: {
										dValue = PowerCurve.CurveNormal(dValue, dStartAltitude, dEndAltitude, dExp);
										break;
									}
									case ETerraceShape.Strong: {
										dValue = PowerCurve.CurveMedium(dValue, dStartAltitude, dEndAltitude, dExp);
										break;
									}
									case ETerraceShape.Extreme: {
										dValue = PowerCurve.CurveDeep(dValue, dStartAltitude, dEndAltitude, dExp);
										break;
									}
								}

								fDatamapArray[c][x] = (Single) dValue;
							}
						}
					}
					break;
				}
				// Relative mode turns the percentages into altitudes using the map's current low
				// and range.
				case ERangeMode.Relative: {
					Int32 x, c;
					Double dValue;
					Double dDatamapLow = cDatamap.Low;
					// Altitude per percent: with low 200 and range 1000 this is 10, so start 20
					// and height 5 become the band 400 to 450.
					Double dDatamapFraction = cDatamap.Range / 100.0;

					Double dStartAltitude = fStartAltitude * dDatamapFraction + dDatamapLow;
					Double dEndAltitude = ((Double)fStartAltitude + fTerraceHeight) * dDatamapFraction + dDatamapLow;

					Double dExp = iTerraceStrength * 0.01;
					Int32 iDatamapWidth = cDatamap.Width;
					Int32 iDatamapLength = cDatamap.Length;
					Single[][] fDatamapArray = cDatamap.Array;
					for (c = 0; c < iDatamapLength; c++) {
						for (x = 0; x < iDatamapWidth; x++) {
							dValue = fDatamapArray[c][x];

							if (dValue >= dStartAltitude && dValue <= dEndAltitude) {
								switch (eTerraceShape) {
									case ETerraceShape.Default: {
										dValue = PowerCurve.CurveNormal(dValue, dStartAltitude, dEndAltitude, dExp);
										break;
									}
									case ETerraceShape.Strong: {
										dValue = PowerCurve.CurveMedium(dValue, dStartAltitude, dEndAltitude, dExp);
										break;
									}
									case ETerraceShape.Extreme: {
										dValue = PowerCurve.CurveDeep(dValue, dStartAltitude, dEndAltitude, dExp);
										break;
									}
								}

								fDatamapArray[c][x] = (Single) dValue;
							}
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Threaded counterpart of CreateATerrace_S; the band and exponent are computed once here
		/// and handed to every thread.
		/// </summary>
		private void CreateATerrace_T(Datamap cDatamap, ERangeMode eRangeMode, ETerraceShape eTerraceShape, Single fStartAltitude, Single fTerraceHeight, Int32 iTerraceStrength) {
			switch (eRangeMode) {
				case ERangeMode.Absolute: {
					Int32 c;

					Double dStartAltitude = fStartAltitude;
					Double dEndAltitude = (Double)fStartAltitude + fTerraceHeight;

					Double dExp = iTerraceStrength * 0.01;

					// Splits the rows into strips, and each thread gets its start and end row from
					// Scaling by strip index.
					Int32 iStrips = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
					TTerrace[] cThreads = new TTerrace[iStrips];

					for (c = 0 ; c < iStrips ; c ++) {
						cThreads[c] = new TTerrace();
						cThreads[c].Datamap = cDatamap;
						cThreads[c].TerraceShape = eTerraceShape;
						cThreads[c].StartAltitude = dStartAltitude;
						cThreads[c].EndAltitude = dEndAltitude;
						cThreads[c].TerraceStrength = dExp;
						cThreads[c].StripLineStart = Scaling.ArrayThreadStripLineStart(c);
						cThreads[c].StripLineEnd = Scaling.ArrayThreadStripLineEnd(c);
					}

					// All threads start before any is joined, so strips run concurrently. Joining
					// every one means the method returns only when all rows are done.
					for (c = 0; c < iStrips; c++) {
						cThreads[c].Thread.Start();
					}

					for (c = 0; c < iStrips; c++) {
						cThreads[c].Thread.Join();
					}
					break;
				}
				case ERangeMode.Relative: {
					Int32 c;
					Double dDatamapLow = cDatamap.Low;
					Double dDatamapFraction = cDatamap.Range / 100.0;

					Double dStartAltitude = fStartAltitude * dDatamapFraction + dDatamapLow;
					Double dEndAltitude = ((Double)fStartAltitude + fTerraceHeight) * dDatamapFraction + dDatamapLow;

					Double dExp = iTerraceStrength * 0.01;
					
					Int32 iStrips = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
					TTerrace[] cThreads = new TTerrace[iStrips];

					for (c = 0; c < iStrips; c++) {
						cThreads[c] = new TTerrace();
						cThreads[c].Datamap = cDatamap;
						cThreads[c].TerraceShape = eTerraceShape;
						cThreads[c].StartAltitude = dStartAltitude;
						cThreads[c].EndAltitude = dEndAltitude;
						cThreads[c].TerraceStrength = dExp;
						cThreads[c].StripLineStart = Scaling.ArrayThreadStripLineStart(c);
						cThreads[c].StripLineEnd = Scaling.ArrayThreadStripLineEnd(c);
					}

					for (c = 0; c < iStrips; c++) {
						cThreads[c].Thread.Start();
					}

					for (c = 0; c < iStrips; c++) {
						cThreads[c].Thread.Join();
					}
					break;
				}
			}
		}

		/// <summary>
		/// Per-strip worker whose settings are write-only properties. They must be set before
		/// Thread.Start, since the thread reads them once it runs.
		/// </summary>
		private class TTerrace {
			private Thread m_oThread = null;

			private Datamap m_cDatamap;
			private ETerraceShape m_eTerraceShape;
			private Double m_dStartAltitude;
			private Double m_dEndAltitude;
			private Double m_dTerraceStrength;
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

			public ETerraceShape TerraceShape {
				set {
					m_eTerraceShape = value;
				}
			}

			public Double StartAltitude {
				set {
					m_dStartAltitude = value;
				}
			}

			public Double EndAltitude {
				set {
					m_dEndAltitude = value;
				}
			}

			public Double TerraceStrength {
				set {
					m_dTerraceStrength = value;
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

			public TTerrace() {
				// The thread is created here with Execute as its body but is not started; the
				// caller starts it.
				m_oThread = new Thread(Execute);
			}

			public void Execute() {
				Int32 x, c;
				Double dValue;

				Int32 iThreadWidth = m_cDatamap.Width;
				Single[][] fThreadDatamapArray = m_cDatamap.Array;

				// Covers rows from the start index up to but not including the end index, and
				// writes only those rows. No progress is reported from these threads.
				for (c = m_iStripLineStart; c < m_iStripLineEnd; c++) {
					for (x = 0; x < iThreadWidth; x++) {
						dValue = fThreadDatamapArray[c][x];

						if (dValue >= m_dStartAltitude && dValue <= m_dEndAltitude) {
							switch (m_eTerraceShape) {
								case ETerraceShape.Default: {
									dValue = PowerCurve.CurveNormal(dValue, m_dStartAltitude, m_dEndAltitude, m_dTerraceStrength);
									break;
								}
								case ETerraceShape.Strong: {
									dValue = PowerCurve.CurveMedium(dValue, m_dStartAltitude, m_dEndAltitude, m_dTerraceStrength);
									break;
								}
								case ETerraceShape.Extreme: {
									dValue = PowerCurve.CurveDeep(dValue, m_dStartAltitude, m_dEndAltitude, m_dTerraceStrength);
									break;
								}
							}

							fThreadDatamapArray[c][x] = (Single) dValue;
						}
					}
				}
			}
		}
	}
}
