/*
 * Shrinks a height map to a smaller width and length by box-averaging source cells. Execute first
 * fills the new map by averaging a window along each source row. It then averages each cell again
 * with a window down a source column and takes the mean of the two, so both axes contribute. The
 * window helpers weight the partial cells at each end by the fraction they cover, and a dimension
 * that is not shrinking uses nearest sampling instead. The finished map is copied into the
 * original Datamap after that map is reallocated to the new size.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;
namespace QUAMERA.HMES.Modifier {

    internal class Downsample {

        #region Functions

        /// <summary>
        /// Returns false for a null or empty map, a target dimension below 2 or above 1000000, or a
        /// target larger than the source. Equal dimensions return true with the map unchanged.
        /// </summary>
        public bool Execute (Datamap cDatamap, int iNewWidth, int iNewLength, BackgroundWorker cBackgroundWorker) {

            if (Datamap.IsNullOrEmpty (cDatamap))
                return false;
            if (iNewWidth < 2)
                return false;
            if (iNewWidth > 1000000)
                return false;
            if (iNewLength < 2)
                return false;
            if (iNewLength > 1000000)
                return false;
            int iX = 0;
            int iY = 0;
            int iNewX = 0;
            int iNewY = 0;
            float fMedianElevation = 0;
            float fElevation = 0;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] faArray = cDatamap.Array;
            if (iNewWidth > iWidth)
                return false;
            if (iNewLength > iLength)
                return false;
            if (cDatamap.AreDimensionsEqual (iNewWidth, iNewLength))
                return true;
            Datamap cNewDatamap = new Datamap ();
            if (!cNewDatamap.Allocate (iNewWidth, iNewLength)) {
                ErrorManager.SetError (Resources.z_Error_DatamapAllocationFailure);
                return false;
            }
            float[][] faNewArray = cNewDatamap.Array;

            // Interpolate the X dimension first
            float dWidthRatio = GetDimensionRatio (iWidth, iNewWidth);
            // Both ratios are source over target and at least 1 here, since larger targets were
            // rejected; a ratio of exactly 1 takes the else branches.
            float dLengthRatio = GetDimensionRatio (iLength, iNewLength);
            if (dWidthRatio > 1f) {
                for (iY = 0; iY < iNewLength; iY++) {
                    for (iX = 0; iX < iNewWidth; iX++) {
                        float dWindowP = iX * dWidthRatio;
                        int iExactP = (int)dWindowP;
                        float fStartFractionalP;
                        int iMiddleCountP;
                        float fEndFractionalP;
                        // Splits the window into a partial first cell, whole middle cells and a
                        // partial last cell. Example: going from 10 to 4 gives a ratio of 2.5.
                        // Column 0 starts exactly at 0, so it takes cells 0 and 1 whole plus half
                        // of cell 2. Column 1 starts at 2.5, so it takes the other half of cell 2
                        // plus cells 3 and 4.
                        if (iExactP == dWindowP) {
                            fStartFractionalP = 0;
                            iMiddleCountP = (int)dWidthRatio;
                            fEndFractionalP = dWidthRatio - iMiddleCountP;
                        }
                        else {
                            fStartFractionalP = 1f - (dWindowP - iExactP);
                            iMiddleCountP = (int)(dWidthRatio - fStartFractionalP);
                            fEndFractionalP = dWidthRatio - iMiddleCountP - fStartFractionalP;
                        }
                        // The source row is the target row scaled by the length ratio and rounded.
                        iNewY = Numberx.ToIntRound (iY * dLengthRatio);
                        fElevation = GetRowWindowValue (faArray, iWidth, iExactP, iNewY, dWidthRatio, fStartFractionalP, iMiddleCountP, fEndFractionalP);
                        fElevation = Numberx.Clamp (fElevation, 0f, 100f);
                        faNewArray[iY][iX] = fElevation;
                    }
                }
            }
            else {
                for (iY = 0; iY < iNewLength; iY++) {
                    for (iX = 0; iX < iNewWidth; iX++) {
                        // The width is unchanged, so the nearest source cell is copied instead of
                        // averaged.
                        iNewX = GetTransformedCoordinate (iX, dWidthRatio, iWidth);
                        iNewY = GetTransformedCoordinate (iY, dLengthRatio, iLength);
                        faNewArray[iY][iX] = faArray[iNewY][iNewX];
                    }
                    BackgroundWorkerProgress.Report.ReportProgress (iY, cBackgroundWorker);
                }
            } // if (dWidthRatio > 1f)

            // Now interpolate the Y dimension
            if (dLengthRatio > 1f) {
                // Each cell becomes the mean of a column window and the value already left by the
                // row pass.
                for (iY = 0; iY < iNewLength; iY++) {
                    for (iX = 0; iX < iNewWidth; iX++) {
                        iNewX = Numberx.ToIntRound (iX * dWidthRatio);
                        float fWindowL = iY * dLengthRatio;
                        int iExactL = (int)fWindowL;
                        float fStartFractionalL;
                        int iMiddleCountL;
                        float fEndFractionalL;
                        if (iExactL == fWindowL) {
                            fStartFractionalL = 0;
                            iMiddleCountL = (int)dLengthRatio;
                            fEndFractionalL = dLengthRatio - iMiddleCountL;
                        }
                        else {
                            fStartFractionalL = 1f - (fWindowL - iExactL);
                            iMiddleCountL = (int)(dLengthRatio - fStartFractionalL);
                            fEndFractionalL = dLengthRatio - iMiddleCountL - fStartFractionalL;
                        }
                        float fColWindow = GetColWindowValue (faArray, iWidth, iLength, iNewX, iExactL, dLengthRatio, fStartFractionalL, iMiddleCountL, fEndFractionalL);
                        fMedianElevation = faNewArray[iY][iX];
                        // Both axes get equal weight: a row average of 40 and a column average of
                        // 60 give 50.
                        fElevation = (fColWindow + fMedianElevation) / 2f;
                        fElevation = Numberx.Clamp (fElevation, 0f, 100f);
                        faNewArray[iY][iX] = fElevation;
                    }
                }
            }
            else {
                // The length is unchanged, so row iY is the source row; the nearest source cell is
                // still averaged with the first-pass value.
                for (iY = 0; iY < iNewLength; iY++) {
                    for (iX = 0; iX < iNewWidth; iX++) {
                        iNewX = GetTransformedCoordinate (iX, dWidthRatio, iWidth);
                        iNewY = iY;
                        fElevation = faArray[iNewY][iNewX];
                        fMedianElevation = faNewArray[iY][iX];
                        fElevation = (fElevation + fMedianElevation) / 2f;
                        fElevation = Numberx.Clamp (fElevation, 0f, 100f);
                        faNewArray[iY][iX] = fElevation;
                    }
                }
            } // if (dLengthRatio > 1f)
            cNewDatamap.CalculateProperties ();
            // The original map is resized to the target before the new heights are copied into it.
            if (!cDatamap.Allocate (iNewWidth, iNewLength)) {
                ErrorManager.SetError (Resources.z_Error_DatamapAllocationFailure);
                return false;
            }
            cDatamap.Copy (cNewDatamap);
            cNewDatamap.Release ();
            cNewDatamap = null;
            return true;
        }

        /// <summary>
        /// Source over target; going from 10 to 4 gives 2.5.
        /// </summary>
        float GetDimensionRatio (int iSourceDimension, int iTargetDimension) {

            return (float)iSourceDimension / (float)iTargetDimension;
        }

        /// <summary>
        /// Maps a target index to the nearest source index by adding 0.5 before truncating, then
        /// clamping to the last valid index; target 3 with ratio 2.5 gives 8.
        /// </summary>
        int GetTransformedCoordinate (int iTargetCoordinate, float fTransformRatio, int iSourceDimension) {

            int iResult = (int)(iTargetCoordinate * fTransformRatio + 0.5f);
            if (iResult < 0) {
                iResult = 0;
            }
            if (iResult >= iSourceDimension) {
                iResult = iSourceDimension - 1;
            }
            return iResult;
        }

        /// <summary>
        /// Weighted sum along row iY starting at column iX: fStartFractional of the first cell,
        /// iMiddleCount whole cells, then fEndFractional of the next cell, divided by the window
        /// size. The middle run is trimmed, and the end cell is skipped, when they would pass the
        /// end of the row.
        /// </summary>
        float GetRowWindowValue (float[][] faArray, int iWidth, int iX, int iY, float fWindowSize, float fStartFractional, int iMiddleCount, float fEndFractional) {
            int iMiddleX;
            float fWindow = 0f;
            if (fStartFractional > 0f) {
                if (iX >= iWidth) {
                    iX = iWidth - 1;
                }
                fWindow = faArray[iY][iX] * fStartFractional;
                iX++;
            }
            if (iMiddleCount > 0) {
                if (iX + iMiddleCount > iWidth) {
                    iMiddleCount = iWidth - iX;
                }
                for (iMiddleX = iX; iMiddleX < (iX + iMiddleCount); iMiddleX++) {
                    fWindow = fWindow + faArray[iY][iMiddleX];
                }
                iX += iMiddleCount;
            }
            if (fEndFractional > 0f) {
                if (iX < iWidth) {
                    fWindow = fWindow + faArray[iY][iX] * fEndFractional;
                }
            }
            fWindow /= fWindowSize;
            return fWindow;
        }

        /// <summary>
        /// Same weighting as GetRowWindowValue, but down column iX starting at row iY, trimmed at
        /// the last row.
        /// </summary>
        float GetColWindowValue (float[][] faArray, int iWidth, int iLength, int iX, int iY, float fWindowSize, float fStartFractional, int iMiddleCount, float fEndFractional) {
            int iMiddleY;
            float fWindow = 0F;
            if (fStartFractional > 0f) {
                if (iY >= iLength) {
                    iY = iLength - 1;
                }
                fWindow = faArray[iY][iX] * fStartFractional;
                iY++;
            }
            if (iMiddleCount > 0) {
                if (iY + iMiddleCount > iLength) {
                    iMiddleCount = iLength - iY;
                }
                for (iMiddleY = iY; iMiddleY < (iY + iMiddleCount); iMiddleY++)
                    fWindow = fWindow + faArray[iMiddleY][iX];
                iY += iMiddleCount;
            }
            if (fEndFractional > 0f) {
                if (iY < iLength) {
                    fWindow = fWindow + faArray[iY][iX] * fEndFractional;
                }
            }
            fWindow /= fWindowSize;
            return fWindow;
        }
        #endregion

    }
}
