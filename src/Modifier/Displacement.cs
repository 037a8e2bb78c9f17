/*
 * Adds a tiled displacement map to a height map in place, scaled by a strength percentage and
 * clamped to the 0 to 100 height range. Each cell reads only itself and one displacement sample,
 * so the sweep order does not affect the result. Properties are recomputed at the end.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES;
namespace QUAMERA.HMES.Modifier {

    internal static class Displacement {

        #region Functions

        public const float TILE_MINIMUM = 1f;
        public const float TILE_MAXIMUM = 100f;
        public const float TILE_DEFAULT = 1f;
        public const float STRENGTH_MINIMUM = 0f;
        public const float STRENGTH_MAXIMUM = 100f;
        public const float STRENGTH_DEFAULT = 0f;

        public static bool Execute (Datamap cDatamap, Datamap cDisplacement, float fTileX, float fTileY, float fStrength, BackgroundWorker cBackgroundWorker) {

            if (Datamap.IsNullOrEmpty (cDatamap))
                return false;
            if (Datamap.IsNullOrEmpty (cDisplacement))
                return false;
            if (fTileX < TILE_MINIMUM)
                fTileX = TILE_MINIMUM;
            if (fTileX > TILE_MAXIMUM)
                fTileX = TILE_MAXIMUM;
            if (fTileY < TILE_MINIMUM)
                fTileY = TILE_MINIMUM;
            if (fTileY > TILE_MAXIMUM)
                fTileY = TILE_MAXIMUM;
            if (fStrength < STRENGTH_MINIMUM)
                fStrength = STRENGTH_MINIMUM;
            if (fStrength > STRENGTH_MAXIMUM)
                fStrength = STRENGTH_MAXIMUM;
            // Strength is a percentage: 0 leaves the map unchanged, and 100 adds the displacement
            // values at full size.
            float fYStrengthFactor = fStrength * 0.01f;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] faArray = cDatamap.Array;
            int iDisplacementWidth = cDisplacement.Width;
            int iDisplacementLength = cDisplacement.Length;
            float[][] faDisplacementArray = cDisplacement.Array;
            double dXStretch = iDisplacementWidth * fTileX;
            double dYStretch = iDisplacementLength * fTileY;
            // Scales map coordinates so the displacement map repeats fTileX times across and
            // fTileY times down. Example: width 1000, displacement width 100 and tile 2 give a
            // scale of 0.2, so column 600 reads displacement column 120 mod 100 = 20.
            double dXScale = dXStretch / iWidth;
            double dYScale = dYStretch / iLength;
            for (int iY = 0; iY < iLength; iY++) {
                for (int iX = 0; iX < iWidth; iX++) {
                    float fElevation = faArray[iY][iX];
                    double dX = iX * dXScale;
                    double dY = iY * dYScale;
                    double dXmodIDp = dX % iDisplacementWidth;
                    double dYmodIDp = dY % iDisplacementLength;
                    int iXmodIDp = (int)dXmodIDp;
                    int iYmodIDp = (int)dYmodIDp;
                    // Coordinates are non-negative, so the modulo result already lies in range;
                    // these bounds keep the index valid regardless.
                    if (iXmodIDp < 0)
                        iXmodIDp = 0;
                    if (iXmodIDp >= iDisplacementWidth)
                        iXmodIDp = (iDisplacementWidth - 1);
                    if (iYmodIDp < 0)
                        iYmodIDp = 0;
                    if (iYmodIDp >= iDisplacementLength)
                        iYmodIDp = (iDisplacementLength - 1);
                    float fDisplacement = faDisplacementArray[iYmodIDp][iXmodIDp];
                    fDisplacement *= fYStrengthFactor;
                    fElevation += fDisplacement;
                    // Heights are held within 0 to 100 after the displacement is added.
                    if (fElevation < 0f)
                        fElevation = 0f;
                    if (fElevation > 100f)
                        fElevation = 100f;
                    faArray [iY][iX] = fElevation;
                }
            }
            cDatamap.CalculateProperties ();
            return true;
        }
        #endregion
    }
}
