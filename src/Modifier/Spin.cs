/*
 * Twists the heightmap around a chosen centre. Each output cell reads the source at a rotated,
 * size-scaled position and blends the four surrounding cells bilinearly. Execute clamps every
 * parameter and writes into a second map of the same size. It then copies that result back into
 * the caller's map and recalculates its properties, so the input changes in place while the source
 * stays untouched during sampling.
 */
using System;



using System.ComponentModel;

using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier {

	class Spin {
		public const Single ANGLE_MINIMUM = -360F;
		public const Single ANGLE_MAXIMUM = 360F;
		public const Single ANGLE_DEFAULT = 0;

		/// <summary>
		/// Centre is a percentage of width and length; 50 is the middle.
		/// </summary>
		public const Single CENTER_MINIMUM = 0;
		public const Single CENTER_MAXIMUM = 100;
		public const Single CENTER_DEFAULT = 50;

		public const Single RADIUS_MINIMUM = 0;
		public const Single RADIUS_MAXIMUM = 1000000;
		public const Single RADIUS_DEFAULT = 1024;

		public const Single SIZE_MINIMUM = 0;
		public const Single SIZE_MAXIMUM = 50;
		public const Single SIZE_DEFAULT = 14.14F;

		/// <summary>
		/// Returns false for a null, empty or flat map or when the buffer can't be allocated. The
		/// early exits for zero angle or zero radius return true.
		/// </summary>
		public Boolean Execute(Datamap cDatamap, Single fAngle, Single fCenterX, Single fCenterY, Single fRadius, Single fSize, BackgroundWorker cBackgroundWorker) {
			if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true) {
				return false;
			}

			if (fAngle < ANGLE_MINIMUM) {
				fAngle = ANGLE_MINIMUM;
			}
			if (fAngle > ANGLE_MAXIMUM) {
				fAngle = ANGLE_MAXIMUM;
			}

			if (fCenterX < CENTER_MINIMUM) {
				fCenterX = CENTER_MINIMUM;
			}
			if (fCenterX > CENTER_MAXIMUM) {
				fCenterX = CENTER_MAXIMUM;
			}
			if (fCenterY < CENTER_MINIMUM) {
				fCenterY = CENTER_MINIMUM;
			}
			if (fCenterY > CENTER_MAXIMUM) {
				fCenterY = CENTER_MAXIMUM;
			}

			if (fRadius < RADIUS_MINIMUM) {
				fRadius = RADIUS_MINIMUM;
			}
			if (fRadius > RADIUS_MAXIMUM) {
				fRadius = RADIUS_MAXIMUM;
			}

			if (fSize < SIZE_MINIMUM) {
				fSize = SIZE_MINIMUM;
			}

			if (fSize > SIZE_MAXIMUM) {
				fSize = SIZE_MAXIMUM;
			}

			// no spin
			if (fAngle == 0F) {
				return true;
			}

			// no spin
			if (fRadius == 0F) {
				return true;
			}

			Int32 x, y;
			Single fAngleInRadians, fRadiusSquared, fDistance;
			Single fDeltaX, fDeltaY, mSourceX, mSourceY;
			Int32 iSourceX, iSourceX1;
			Int32 iSourceY, iSourceY1;
			Single fLinearSurfaceFractionX, fInverseLinearSurfaceFractionX;
			Single fLinearSurfaceFractionY, fInverseLinearSurfaceFractionY;
			Single v0, v1, v2, v3;

			Int32 iDatamapWidth = cDatamap.Width;
			Int32 iDatamapLength = cDatamap.Length;
			Single[][] fDatamapArray = cDatamap.Array;

			// Results go to a separate map so every sample reads unrotated heights; writing in
			// place would feed already-moved cells into later samples.
			Datamap cSpinDatamap = new Datamap();
			if (cSpinDatamap.Allocate(iDatamapWidth, iDatamapLength) == false) {
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			Single[][] fSpinDatamapArray = cSpinDatamap.Array;

			// These are the last row index and the last column index, which keep the +1 neighbour
			// inside the array.
			Int32 iDatamapMinimumWidthOrLength = iDatamapLength - 1;
			Int32 iDatamapMaximumWidthOrLength = iDatamapWidth - 1;

			fCenterX = fCenterX * 0.01F;
			fCenterY = fCenterY * 0.01F;
			// Centre 50 on a width of 1024 gives a fraction of 0.5 and iCenterX 512.
			Int32 iCenterX = (Int32)(iDatamapWidth * fCenterX);
			Int32 iCenterY = (Int32)(iDatamapLength * fCenterY);
			if (fRadius == 0) {
				fRadius = Math.Min(iCenterX, iCenterY);
			}

			fSize = fSize * 0.1F;
			// Size 14.14 becomes about 1.414; the tiny offset keeps the divisor above zero when
			// size is clamped to 0.
			fSize = fSize + 0.000001F;

			BackgroundWorkerProgress.Report.SetReportProgressInterval(iDatamapLength);

			//for each scanline
			for (y = 0; y < iDatamapLength; y++) {
				//for each element on the scanline
				for (x = 0; x < iDatamapWidth; x++) {
					fDeltaX = (Single)x - iCenterX;
					fDeltaY = (Single)y - iCenterY;
					fRadiusSquared = (fDeltaX * fDeltaX) + (fDeltaY * fDeltaY);
					// Dividing by the size factor pulls samples inward: with 1.414, a cell 141
					// units out reads the source about 100 units out.
					fDistance = (Single)Math.Sqrt(fRadiusSquared) / fSize;

					fAngleInRadians = (Single)Math.Atan2(fDeltaY, fDeltaX);
					// Twist falls linearly with distance. With radius 1024, a cell at distance 0
					// turns by the full angle, at 512 by half, at 1024 not at all, and beyond that
					// in the opposite direction.
					fAngleInRadians = fAngleInRadians + fAngle * (fRadius - fDistance) / fRadius;

					mSourceX = iCenterX + fDistance * (Single)Math.Cos(fAngleInRadians);
					mSourceY = iCenterY + fDistance * (Single)Math.Sin(fAngleInRadians);

					// Sources outside the map are not sampled; the non-negative test also makes
					// the Int32 casts below act as floor.
					if (mSourceX >= 0 && mSourceY >= 0 && mSourceX < iDatamapWidth && mSourceY < iDatamapLength) {
						iSourceY = (Int32)mSourceY;
						// On the last row the neighbour is that same row, so nothing reads past
						// the end of the array.
						iSourceY1 = iSourceY == iDatamapMinimumWidthOrLength ? iSourceY : iSourceY + 1;

						fLinearSurfaceFractionY = mSourceY - iSourceY;
						fInverseLinearSurfaceFractionY = 1 - fLinearSurfaceFractionY;

						iSourceX = (Int32)mSourceX;
						iSourceX1 = iSourceX == iDatamapMaximumWidthOrLength ? iSourceX : iSourceX + 1;

						// Example: mSourceX 3.25 gives column 3 a weight of 0.75 and column 4 a
						// weight of 0.25.
						fLinearSurfaceFractionX = mSourceX - iSourceX;
						fInverseLinearSurfaceFractionX = 1 - fLinearSurfaceFractionX;

						v0 = fDatamapArray[iSourceY][iSourceX];
						v1 = fDatamapArray[iSourceY][iSourceX1];
						v2 = fDatamapArray[iSourceY1][iSourceX];
						v3 = fDatamapArray[iSourceY1][iSourceX1];

						fSpinDatamapArray[y][x] = fInverseLinearSurfaceFractionY * (fInverseLinearSurfaceFractionX * v0 + fLinearSurfaceFractionX * v1) +
													   fLinearSurfaceFractionY * (fInverseLinearSurfaceFractionX * v2 + fLinearSurfaceFractionX * v3);
					} else {
						fSpinDatamapArray[y][x] = fDatamapArray[y][x];
					}

				}

				BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
			}

			// The buffer's heights replace the caller's, properties are recalculated for the new
			// heights, and the buffer is released.
			cDatamap.Copy(cSpinDatamap);
			cDatamap.CalculateProperties();
			cSpinDatamap.Release();
			cSpinDatamap = null;

			return true;
		}
	}
}
