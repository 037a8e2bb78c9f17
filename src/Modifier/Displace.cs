/*
 * Warps a height map by resampling it at positions moved by two displacement maps, one for each
 * axis. Execute clamps the offsets and magnitudes, then for each cell reads the displacement
 * values, optionally at an offset position. It shifts the cell's sample point by those values
 * scaled by magnitude and bilinearly interpolates the source heights there into a new map. The
 * source is not written during the sweep; the new map is rebased and copied back afterwards.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;
namespace QUAMERA.HMES.Modifier {

	internal class Displace {
		
		#region  Enumerations

		/// <summary>
		/// Names the origin of the displacement maps. DisplaceSourceList holds display text in the
		/// same order, so the enum values index it.
		/// </summary>
		public enum EDisplaceSource
		{
			Feedback = 0,
			ExternalFile = 1,
			Noisemap = 2,
            TerrainStack = 3
		}
		#endregion

		#region  Constants

		public const int OFFSET_MINIMUM = 0;
		public const int OFFSET_MAXIMUM = 0;
		public const int OFFSET_DEFAULT = OFFSET_MINIMUM;
		public const int MAGNITUDE_MINIMUM = 0;
		public const int MAGNITUDE_MAXIMUM = 2000000;
		public const int MAGNITUDE_DEFAULT = MAGNITUDE_MINIMUM;
		/// <summary>
		/// Magnitudes are divided by this: 500 gives a factor of 1, and the maximum of 2000000
		/// gives 4000.
		/// </summary>
		const float MAGNITUDE_SCALAR = 500f;
		public const bool MAGNITUDEISMINUS_DEFAULT = false;
		public const string FILESPEC_DEFAULT = null;
		public const int NOISEMAP_SEED_MINIMUM = 0;
		public const int NOISEMAP_SEED_MAXIMUM = Int32.MaxValue;
		public const int NOISEMAP_SEED_DEFAULT = NOISEMAP_SEED_MINIMUM;
		public const int NOISEMAP_SIZE_MINIMUM = 5;
		public const int NOISEMAP_SIZE_MAXIMUM = 10000;
		public const int NOISEMAP_SIZE_DEFAULT = 200;
		public const int NOISEMAP_LAYOUT_MINIMUM = 0;
		public const int NOISEMAP_LAYOUT_MAXIMUM = 1000;
		public const int NOISEMAP_LAYOUT_DEFAULT = NOISEMAP_LAYOUT_MINIMUM;
		public const int NOISEMAP_DENSITY_MINIMUM = 100;
		public const int NOISEMAP_DENSITY_MAXIMUM = 400;
		public const int NOISEMAP_DENSITY_DEFAULT = 200;
		public static string[] DisplaceSourceList = 
		{
			Resources.zModify_Displace_DisplaceSource_Feedback,
			Resources.zModify_Displace_DisplaceSource_ExternalFile,
			Resources.zModify_Displace_DisplaceSource_Noisemap,
            Resources.zModify_Displace_DisplaceSource_TerrainStack
		};
		public const EDisplaceSource DISPLACESOURCE_MINIMUM = EDisplaceSource.Feedback;
        public const EDisplaceSource DISPLACESOURCE_MAXIMUM = EDisplaceSource.TerrainStack;
		public const EDisplaceSource DISPLACESOURCE_DEFAULT = EDisplaceSource.Feedback;
		public const int DISPLACESOURCE_COUNT = 4;

		#endregion 
		
		#region Functions

        /// <summary>
        /// Returns false when either displacement map is null or empty, or when the main map is
        /// null, empty or flat. Both displacement maps are indexed with the main map's coordinates,
        /// so they must be at least as wide and as long as it.
        /// </summary>
        public bool Execute (Datamap cDatamap, Datamap cDisplaceX, Datamap cDisplaceY, int iXOffset, int iXMagnitude, bool nXMagnitudeIsMinus, int iYOffset, int iYMagnitude, bool nYMagnitudeIsMinus, BackgroundWorker cBackgroundWorker) {

			if (Datamap.IsNullOrEmptyOrZeroAltitudeRange (cDatamap))
				return false;
			if (Datamap.IsNullOrEmpty (cDisplaceX))
				return false;
			if (Datamap.IsNullOrEmpty (cDisplaceY))
				return false;
			// Offsets are limited to one less than the dimension in either direction.
			if (iXOffset < -(cDatamap.Width-1))
				iXOffset = -(cDatamap.Width-1);
			if (iXOffset > (cDatamap.Width-1))
				iXOffset = (cDatamap.Width-1);
			if (iXMagnitude < MAGNITUDE_MINIMUM)
				iXMagnitude = MAGNITUDE_MINIMUM;
			if (iXMagnitude > MAGNITUDE_MAXIMUM)
				iXMagnitude = MAGNITUDE_MAXIMUM;
			if (iYOffset < -(cDatamap.Length-1))
				iYOffset = -(cDatamap.Length-1);
			if (iYOffset > (cDatamap.Length-1))
				iYOffset = (cDatamap.Length-1);
			if (iYMagnitude < MAGNITUDE_MINIMUM)
				iYMagnitude = MAGNITUDE_MINIMUM;
			if (iYMagnitude > MAGNITUDE_MAXIMUM)
				iYMagnitude = MAGNITUDE_MAXIMUM;
			int iX = 0;
			int iY = 0;
			float fXMagnitudeF = (iXMagnitude / MAGNITUDE_SCALAR);
			float fYMagnitudeF = (iYMagnitude / MAGNITUDE_SCALAR);	
			int iNewX = 0;
			int iNewY = 0;
			float fXNewF = 0f;
			float fYNewF = 0f;
			int iXNewI0 = 0;
			int iXNewI1 = 0;
			int iYNewI0 = 0;
			int iYNewI1 = 0;
			float fXNewIFrac = 0F;
			float fYNewIFrac = 0F;
			float fH0 = 0F;
			float fH1 = 0F;
			float fH = 0F;
			float fSourceElevation = 0F;
			float fXElevation = 0F;
			float fYElevation = 0F;	
			int iWidth = cDatamap.Width;	
			int iLength = cDatamap.Length;
			float[][] faArray = cDatamap.Array;
			float[][] faXArray = cDisplaceX.Array;
			float[][] faYArray = cDisplaceY.Array;	
            Datamap cNewDatamap = new Datamap();
            if (!cNewDatamap.Allocate(iWidth, iLength)) {
                ErrorManager.SetError(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }
            float[][] faNewArray = cNewDatamap.Array;
            BackgroundWorkerProgress.Report.SetReportProgressInterval (iLength);
            cDatamap.SignMid();
			for (iY = 0; iY < iLength; iY++) {
				 for (iX = 0; iX < iWidth; iX++) {
              			// A non-zero offset reads the displacement maps from a shifted position,
              			// brought back into range by Arrayx.MirrorIndexToBounds.
              			if (iXOffset == 0)
							iNewX = iX;
						else 
							iNewX = Arrayx.MirrorIndexToBounds (iX + iXOffset, iWidth);
						if (iYOffset == 0)
							iNewY = iY;
						else 
							iNewY = Arrayx.MirrorIndexToBounds (iY + iYOffset, iLength);
						// The X displacement map feeds fYElevation, which moves the sample column,
						// and the Y map feeds fXElevation, which moves the sample row.
						fYElevation = faXArray[iNewY][iNewX];
              			fXElevation = faYArray[iNewY][iNewX];
						// IsMinus flips the direction of the shift. Example: a value of 10 at
						// magnitude 1000 (factor 2) moves the column by +20, or by -20 when
						// IsMinus is set.
						if (nXMagnitudeIsMinus)
							fXNewF = iX-fYElevation*fXMagnitudeF;
						else
							fXNewF = iX+fYElevation*fXMagnitudeF;
						// Rounding picks the base cell and the fraction is measured from it; for
						// 3.2 the cells are 3 and 4 and the fraction is 0.2.
						iXNewI0=(int)(fXNewF+0.5f);
						iXNewI1 = iXNewI0 + 1;
						fXNewIFrac = fXNewF - iXNewI0;
						if (nYMagnitudeIsMinus)
							fYNewF = iY-fXElevation*fYMagnitudeF;
						else
							fYNewF = iY+fXElevation*fYMagnitudeF;
						iYNewI0=(int)(fYNewF+0.5f);
						iYNewI1 = iYNewI0+1;
						fYNewIFrac = fYNewF - iYNewI0;
						// All four corner indices are mapped back into bounds, so shifts past an
						// edge still read valid cells.
						iXNewI0 = Arrayx.MirrorIndexToBounds (iXNewI0, iWidth);
						iXNewI1 = Arrayx.MirrorIndexToBounds (iXNewI1, iWidth);
						iYNewI0 = Arrayx.MirrorIndexToBounds (iYNewI0, iLength);
						iYNewI1 = Arrayx.MirrorIndexToBounds (iYNewI1, iLength);
						fSourceElevation = faArray[iYNewI0][iXNewI0];
						// Two horizontal interpolations on rows I0 and I1, followed by one
						// vertical interpolation between them, give the bilinear sample.
						fH0 = Filter.Interpolate.Linear (fSourceElevation, faArray[iYNewI0][iXNewI1], fXNewIFrac);
						fSourceElevation = faArray[iYNewI1][iXNewI0];
						fH1 = Filter.Interpolate.Linear (fSourceElevation, faArray[iYNewI1][iXNewI1], fXNewIFrac);
						fH = Filter.Interpolate.Linear (fH0, fH1, fYNewIFrac);
						// Written to a separate map so that later cells still sample unmodified
						// source heights.
						faNewArray[iY][iX] = fH;			
				}				
              	BackgroundWorkerProgress.Report.ReportProgress (iY, cBackgroundWorker);
            }
            // The new map's low and high are computed and its low is moved to zero. It is then
            // copied back with the source's Low passed as the adjustment.
            cNewDatamap.CalculateLowHigh ();
            cNewDatamap.ZeroLow();
            cDatamap.CopyAndAdjust(cNewDatamap, cDatamap.Low);
            cNewDatamap.Release();
            cNewDatamap = null;
			return true;
        }
		#endregion 
	}
}
