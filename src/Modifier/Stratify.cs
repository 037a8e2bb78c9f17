/*
 * Layers the heightmap into randomly spaced altitude bands, reshapes the heights inside each band
 * with a power curve, then smooths the result. A seeded Random sets each band's top, the gap to
 * the next band and the curve exponent. The same seed and settings on the same map therefore
 * repeat the layout. Bands are laid from the map's low altitude upward until the next one would
 * start above its range.
 */
using System;




using System.ComponentModel;

using QUAMERA.HMES.MathCurve;
using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier {

	class Stratify {
		public const Int32 STRATUSCOUNT_MINIMUM = 50;
		public const Int32 STRATUSCOUNT_MAXIMUM = 1000;
		public const Int32 STRATUSCOUNT_DEFAULT = 300;

		public const Int32 STRATUSDEPTH_MINIMUM = 0;
		public const Int32 STRATUSDEPTH_MAXIMUM = 10;
		public const Int32 STRATUSDEPTH_DEFAULT = 2;

		public const Int32 STRATUSDISTANCE_MINIMUM = 1;
		public const Int32 STRATUSDISTANCE_MAXIMUM = 20;
		public const Int32 STRATUSDISTANCE_DEFAULT = 10;

		public const Int32 RANDOMSEED_MINIMUM = 0;
		public const Int32 RANDOMSEED_MAXIMUM = 2147483647;
		public const Int32 RANDOMSEED_DEFAULT = 1;

		public const Int32 SMOOTHING_MINIMUM = 0;
		public const Int32 SMOOTHING_MAXIMUM = 100;
		public const Int32 SMOOTHING_DEFAULT = 30;

		public void Execute(Datamap cDatamap, Int32 iStratusCount, Int32 iStratusDepth, Int32 iStratusDistance, Int32 iRandomSeed, Int32 iSmoothing, BackgroundWorker cBackgroundWorker) {
			if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true) {
				return;
			}

			if (iStratusCount < STRATUSCOUNT_MINIMUM) {
				iStratusCount = STRATUSCOUNT_MINIMUM;
			}
			if (iStratusCount > STRATUSCOUNT_MAXIMUM) {
				iStratusCount = STRATUSCOUNT_MAXIMUM;
			}

			if (iStratusDepth < STRATUSDEPTH_MINIMUM) {
				iStratusDepth = STRATUSDEPTH_MINIMUM;
			}
			if (iStratusDepth > STRATUSDEPTH_MAXIMUM) {
				iStratusDepth = STRATUSDEPTH_MAXIMUM;
			}

			if (iStratusDistance < STRATUSDISTANCE_MINIMUM) {
				iStratusDistance = STRATUSDISTANCE_MINIMUM;
			}
			if (iStratusDistance > STRATUSDISTANCE_MAXIMUM) {
				iStratusDistance = STRATUSDISTANCE_MAXIMUM;
			}

			if (iRandomSeed < RANDOMSEED_MINIMUM) {
				iRandomSeed = RANDOMSEED_MINIMUM;
			}
			if (iRandomSeed > RANDOMSEED_MAXIMUM) {
				iRandomSeed = RANDOMSEED_MAXIMUM;
			}

			if (iSmoothing < SMOOTHING_MINIMUM) {
				iSmoothing = SMOOTHING_MINIMUM;
			}
			if (iSmoothing > SMOOTHING_MAXIMUM) {
				iSmoothing = SMOOTHING_MAXIMUM;
			}
			
			Int32 x, y, c;
			Double fValue;
			Double fTop;
			Double fBottom;
			Double fExp;
			Int32 iDatamapWidth = cDatamap.Width;
			Int32 iDatamapLength = cDatamap.Length;
			Single[][] fDatamapArray = cDatamap.Array;


			Random cRandom = new Random(iRandomSeed);


			// Base band height: a range of 300 split into the default 300 strata gives 1.
			Double fAmplitude = (Double) cDatamap.Range / iStratusCount;
			fBottom = cDatamap.Low;

			BackgroundWorkerProgress.Report.SetReportProgressInterval(iStratusCount);

			for (c = 0; c < iStratusCount; c++) {
				// A band's top is at least one amplitude above its bottom, plus up to
				// iStratusDistance amplitudes more. With amplitude 1 and distance 10, a band spans
				// 1 to 11 units.
				fTop = fBottom + fAmplitude + cRandom.NextDouble() * fAmplitude * iStratusDistance;
				// The exponent is a random draw plus a tenth of the depth, capped at 1. Depth 2
				// with a draw of 0.9 gives 1.1, cut to 1; depth 10 always yields 1.
				fExp = cRandom.NextDouble() + iStratusDepth* 0.1;
				if (fExp > 1) {
					fExp = 1;
				}

				for (y = 0; y < iDatamapLength; y++) {
					for (x = 0; x < iDatamapWidth; x++) {
						fValue = fDatamapArray[y][x];
						// Both ends are inclusive, so a height exactly on a band boundary is
						// reshaped.
						if (fValue >= fBottom && fValue <= fTop) {
							fValue = PowerCurve.CurveDeep(fValue, fBottom, fTop, fExp);

							fDatamapArray[y][x] = (Single)fValue;
						}
					}
				}
				// The next band begins at or above this top after a random gap, so bands climb
				// upward and overlap at most at a shared boundary.
				fBottom = fTop + cRandom.NextDouble() * fAmplitude * iStratusDistance;
				// Layering stops once the next band starts above the top of the map's own range.
				if (fBottom > cDatamap.Low + cDatamap.Range) {
					break;
				}
				// Progress is not reported for the band that triggers the break, so it can stop
				// short of the interval.
				BackgroundWorkerProgress.Report.ReportProgress(c, cBackgroundWorker);
			}
			
			cDatamap.CalculateProperties();
			// Smoothing runs after properties are recalculated, using a 3x3 average with extended
			// edges and iSmoothing as its amount. It is given a null worker instead of the
			// caller's.
			m_cSmooth.Execute(cDatamap, Smooth.ESmoothStyle.Average, Smooth.EEdgeStyle.Extend, Smooth.ESmoothSize.Size3x3, iSmoothing, 1, null);
		}

		/// <summary>
		/// One Smooth instance per Stratify object, reused on every call.
		/// </summary>
		Smooth m_cSmooth = new Smooth();
	}
}
