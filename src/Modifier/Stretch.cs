/*
 * Stretches the heightmap along one or both axes by resampling it larger and cropping the centre
 * back to the original size. Amounts are percentages from 100 to 500, and 100 on both axes returns
 * at once with no change.
 */
using System;

using System.ComponentModel;

namespace QUAMERA.HMES.Modifier {

	class Stretch {
		public const Int32 STRETCHAMOUNT_DEFAULT = 100;
		public const Int32 STRETCHAMOUNT_MINIMUM = 100;
		public const Int32 STRETCHAMOUNT_MAXIMUM = 500;

		public Boolean Execute(Datamap cDatamap, Int32 iStretchWidth, Int32 iStretchLength, BackgroundWorker cBackgroundWorker) {
			if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true) {
				return false;
			}

			if (iStretchWidth < STRETCHAMOUNT_MINIMUM) {
				iStretchWidth = STRETCHAMOUNT_MINIMUM;
			}
			if (iStretchWidth > STRETCHAMOUNT_MAXIMUM) {
				iStretchWidth = STRETCHAMOUNT_MAXIMUM;
			}

			if (iStretchLength < STRETCHAMOUNT_MINIMUM) {
				iStretchLength = STRETCHAMOUNT_MINIMUM;
			}
			if (iStretchLength > STRETCHAMOUNT_MAXIMUM) {
				iStretchLength = STRETCHAMOUNT_MAXIMUM;
			}

			if (iStretchWidth == STRETCHAMOUNT_MINIMUM && iStretchLength == STRETCHAMOUNT_MINIMUM) {
				return true;
			}

			Int32 iResampledWidth, iResampledLength, iCropLeft, iCropTop;
			// The original size is kept before resampling enlarges the map, and is given to the
			// crop as its window size.
			Int32 iOldWidth = cDatamap.Width;
			Int32 iOldLength = cDatamap.Length;

			// Percent becomes a factor here, so 150 becomes 1.5.
			Single fStretchWidth = iStretchWidth / 100.0F;
			Single fStretchLength = iStretchLength / 100.0F;

			// An axis left at 100 keeps its size and gets a zero crop offset.
			if (iStretchWidth == STRETCHAMOUNT_MINIMUM) {
				iResampledWidth = cDatamap.Width;
				iResampledLength = (Int32) (cDatamap.Length * fStretchLength);
				iCropLeft = 0;
				iCropTop = (iResampledLength - cDatamap.Length) / 2;
			} else if (iStretchLength == STRETCHAMOUNT_MINIMUM) {
				iResampledWidth = (Int32) (cDatamap.Width * fStretchWidth);
				iResampledLength = cDatamap.Length;
				iCropLeft = (iResampledWidth - cDatamap.Width) / 2;
				iCropTop = 0;
			} else {
				// Example: width 1024 at 150 resamples to 1536 and crops 256 from the left,
				// keeping the middle 1024 columns.
				iResampledWidth = (Int32)(cDatamap.Width * fStretchWidth);
				iResampledLength = (Int32)(cDatamap.Length * fStretchLength);
				iCropLeft = (iResampledWidth - cDatamap.Width) / 2;
				iCropTop = (iResampledLength - cDatamap.Length) / 2;
			}

			// A failure in either resample or crop ends the call with false. Properties are
			// recalculated only after both succeed.
			if (m_cResample.Execute(cDatamap, iResampledWidth, iResampledLength, Resample.EQuality.Normal, cBackgroundWorker) == false) {
				return false;
			}

			if (m_cCrop.Execute(cDatamap, iCropLeft, iCropTop, iOldWidth, iOldLength, cBackgroundWorker) == false) {
				return false;
			}

			cDatamap.CalculateProperties();

			return true;
		}

		Resample m_cResample = new Resample();
		Crop m_cCrop = new Crop();
	}
}
