/*
 * Rotates a row-major grid of floats by an angle in degrees with bilinear interpolation and writes
 * the result back into the caller's array. Bilinear walks every cell of a larger output grid, maps
 * it back into source coordinates by the inverse rotation, and blends the four neighbouring
 * samples; the fill style decides what happens to positions outside the source.
 * TransferRotateArrayToSourceArray then either replaces the source with the whole output or crops
 * its centre back to the source size. Progress is reported once per output row through the shared
 * BackgroundWorkerProgress reporter, whose interval is set before the loop.
 */
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.Filter
{
    static class Rotate
    {
        /// <summary>
        /// Angles are in degrees and are converted to radians in GetCosineSineFactors.
        /// </summary>
        public const float ANGLE_MINIMUM = 0.0f;
        public const float ANGLE_MAXIMUM = 360.0f;
        public const float ANGLE_DEFAULT = 0.0f;

        public const bool MAINTAINSIZE_DEFAULT = false;

        /// <summary>
        /// The upper bound here also limits every interpolated output value in Bilinear.
        /// </summary>
        public const float CUSTOMFILLVALUE_MINIMUM = 0.0f;
        public const float CUSTOMFILLVALUE_MAXIMUM = 100.0f;
        public const float CUSTOMFILLVALUE_DEFAULT = 50.0f;

        public enum EFillStyle { None, Custom, Duplicate, Fold, Mirror, Wrap };
        /// <summary>
        /// Display names in enum order from Custom to Wrap; there is no entry for None.
        /// </summary>
        public static string[] FillStyleList = new string[]
        {
            QUAMERA.HMES.Properties.Resources.z_FillType_Custom,
            QUAMERA.HMES.Properties.Resources.z_FillType_Duplicate,
            QUAMERA.HMES.Properties.Resources.z_FillType_Fold,
            QUAMERA.HMES.Properties.Resources.z_FillType_Mirror,
            QUAMERA.HMES.Properties.Resources.z_FillType_Wrap
        };
        public const EFillStyle FILLSTYLE_MINIMUM = EFillStyle.None;
        public const EFillStyle FILLSTYLE_MAXIMUM = EFillStyle.Wrap;
        public const EFillStyle FILLSTYLE_DEFAULT = EFillStyle.None;
        public const int FILLSTYLE_COUNT = 14;

        // Bilinear interpolation.
        public static bool Bilinear(ref float[] faArray, int iArrayWidth, int ArrayLength, float fAngle, bool nMaintainSize, EFillStyle eFillStyle, float fCustomFillValue, BackgroundWorker cBackgroundWorker)
        {
            int iArrayWidth_X, iArrayWidth_Y, iOffsetX_X, iOffsetX_Y, iOffsetY_X, iOffsetY_Y, iColumnCount, iRowCount, X, Y;
            int iX, iY, nXm1, nXp1, nYm1, nYp1;
            float cosThetaX, sinThetaX, fArrayX, fArrayY, dX, dY, oneX, oneY, sXfY00, sXfY10, sXfY01, sXfY11, v1, v2, v;
            float[] faRotateArray = null;
            float fFillValue;

            iArrayWidth_X = iArrayWidth;
            iArrayWidth_Y = ArrayLength;

            // One cosine and sine pair serves every output cell, so it is computed once before the
            // loops.
            GetCosineSineFactors(fAngle, out cosThetaX, out sinThetaX);
            // The offsets are the first and end-exclusive X and Y coordinates of the rotated grid,
            // and the column and row counts size the output buffer.
            Arrayx.GetRotatedArrayDimensions(iArrayWidth_X, iArrayWidth_Y, fAngle, out iOffsetX_X, out iOffsetX_Y, out iOffsetY_X, out iOffsetY_Y, out iColumnCount, out iRowCount);
            // Returns false without touching faArray if the output buffer cannot be allocated.
            if (!Arrayx.Allocate(ref faRotateArray, iColumnCount * iRowCount))
                return false;

            fFillValue = fCustomFillValue;
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iOffsetY_Y - iOffsetY_X);
            // nYm1 and nXm1 are the output row and column indices, counted from zero and separate
            // from X and Y, which can start at negative offsets.
            nYm1 = 0;
            for (Y = iOffsetY_X; Y < iOffsetY_Y; Y++)
            {
                nXm1 = 0;
                for (X = iOffsetX_X; X < iOffsetX_Y; X++)
                {
                    // Inverse rotation: each output cell looks up where it came from in the
                    // source, so no output cell is left without a lookup.
                    fArrayX = X * cosThetaX + Y * sinThetaX;
                    fArrayY = Y * cosThetaX - X * sinThetaX;
                    // Casting truncates toward zero, so negative coordinates are stepped down by
                    // one; for example, -0.3 becomes -1 rather than 0.
                    iX = ((fArrayX < 0.0) ? (int)fArrayX - 1 : (int)fArrayX);
                    iY = ((fArrayY < 0.0) ? (int)fArrayY - 1 : (int)fArrayY);
                    switch(eFillStyle)
                    {
                        case EFillStyle.None:
                            // Out-of-range cells are skipped and keep whatever the buffer already
                            // holds, but nXm1 must still advance or later cells would shift left.
                            if (!Arrayx.IsInBounds(iX, iY, iArrayWidth_X, iArrayWidth_Y))
                            {
                                ++nXm1;
                                continue;
                            }

                            // On the last column or row the second neighbour falls back to the
                            // same index, so the read stays inside the array.
                            nXp1 = iX + 1;
                            if (nXp1 >= iArrayWidth_X)
                                nXp1 = iX;
                            nYp1 = iY + 1;
                            if (nYp1 >= iArrayWidth_Y)
                                nYp1 = iY;
                            break;
                        case EFillStyle.Custom:
                        default:
                            if (!Arrayx.IsInBounds(iX, iY, iArrayWidth_X, iArrayWidth_Y))
                            {
                                // Cells that map outside the source get the custom value directly
                                // and bypass interpolation.
                                faRotateArray[nYm1 * iColumnCount + nXm1] = fFillValue;
                                ++nXm1;
                                continue;
                            }
                            nXp1 = iX + 1;
                            if (nXp1 >= iArrayWidth_X)
                                nXp1 = iX;
                            nYp1 = iY + 1;
                            if (nYp1 >= iArrayWidth_Y)
                                nYp1 = iY;
                            break;
                        // These styles never skip a cell; they remap both the base index and its
                        // +1 neighbour into range, so all four reads are valid.
                        case EFillStyle.Duplicate:
                            nXp1 = Arrayx.ClampIndexToBounds(iX + 1, iArrayWidth_X);
                            nYp1 = Arrayx.ClampIndexToBounds(iY + 1, iArrayWidth_Y);
                            iX = Arrayx.ClampIndexToBounds(iX, iArrayWidth_X);
                            iY = Arrayx.ClampIndexToBounds(iY, iArrayWidth_Y);
                            break;
                        case EFillStyle.Fold:
                            nXp1 = Arrayx.FoldIndexToBounds(iX + 1, iArrayWidth_X);
                            nYp1 = Arrayx.FoldIndexToBounds(iY + 1, iArrayWidth_Y);
                            iX = Arrayx.FoldIndexToBounds(iX, iArrayWidth_X);
                            iY = Arrayx.FoldIndexToBounds(iY, iArrayWidth_Y);
                            break;
                        case EFillStyle.Mirror:
                            nXp1 = Arrayx.MirrorIndexToBounds(iX + 1, iArrayWidth_X);
                            nYp1 = Arrayx.MirrorIndexToBounds(iY + 1, iArrayWidth_Y);
                            iX = Arrayx.MirrorIndexToBounds(iX, iArrayWidth_X);
                            iY = Arrayx.MirrorIndexToBounds(iY, iArrayWidth_Y);
                            break;
                        case EFillStyle.Wrap:
                            nXp1 = Arrayx.WrapIndexToBounds(iX + 1, iArrayWidth_X);
                            nYp1 = Arrayx.WrapIndexToBounds(iY + 1, iArrayWidth_Y);
                            iX = Arrayx.WrapIndexToBounds(iX, iArrayWidth_X);
                            iY = Arrayx.WrapIndexToBounds(iY, iArrayWidth_Y);
                            break;
                    }
                    // dX and dY are the fractional parts measured from the stepped-down index; for
                    // example, -0.3 gives dX = -0.3 - (-1) = 0.7.
                    dX = fArrayX - ((fArrayX < 0.0) ? (int)fArrayX - 1 : (int)fArrayX);
                    dY = fArrayY - ((fArrayY < 0.0) ? (int)fArrayY - 1 : (int)fArrayY);
                    oneX = 1.0f - dX;
                    oneY = 1.0f - dY;

                    // sXfY01 and sXfY11 are the right-hand neighbours, while sXfY10 and sXfY11 are
                    // the neighbours one row down.
                    sXfY00 = faArray[iX + iY * iArrayWidth_X];
                    sXfY10 = faArray[iX + nYp1 * iArrayWidth_X];
                    sXfY01 = faArray[nXp1 + iY * iArrayWidth_X];
                    sXfY11 = faArray[nXp1 + nYp1 * iArrayWidth_X];

                    // Blends horizontally, then vertically. With dX 0.25, dY 0.5 and samples 10,
                    // 20, 30, 40, v1 = 12.5, v2 = 32.5 and v = 22.5.
                    v1 = oneX * sXfY00 + dX * sXfY01;
                    v2 = oneX * sXfY10 + dX * sXfY11;
                    v = oneY * v1 + dY * v2;
                    // Results are limited to the 0 to 100 range.
                    v = Numberx.Clamp(v, 0.0f, CUSTOMFILLVALUE_MAXIMUM);
                    faRotateArray[nYm1 * iColumnCount + nXm1] = v;

                    ++nXm1;
                }
                ++nYm1;
                // Reports the current Y value, which starts at iOffsetY_X rather than zero.
                QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(Y, cBackgroundWorker);
            }

            return TransferRotateArrayToSourceArray(ref faArray, iArrayWidth, ArrayLength, faRotateArray, iColumnCount, iRowCount, nMaintainSize);
        }

        private static void GetCosineSineFactors(float fAngle, out float fCosine, out float fSine)
        {
            double dRadians;

            // Converts degrees to radians; 90 gives sine 1 and a cosine only approximately 0 in
            // float.
            dRadians = Math.PI * fAngle / 180.0f;
            fCosine = (float)Math.Cos(dRadians);
            fSine = (float)Math.Sin(dRadians);
        }

        private static bool TransferRotateArrayToSourceArray(ref float[] faSourceArray, int iSourceArrayWidth, int iSourceArrayLength, float[] faRotateArray, int iRotateArrayWidth, int iRotateArrayLength, bool nMaintainSourceSize)
        {
            int iSourceOffsetX, iSourceOffsetY, X, Y;

            // Without size keeping, faArray is reallocated to the output's length, so it then
            // holds iColumnCount times iRowCount values, row-major.
            if (!nMaintainSourceSize)
            {
                if (!Arrayx.Allocate(ref faSourceArray, faRotateArray.Length))
                    return false;
                if (!Arrayx.Copy(faRotateArray, faSourceArray))
                    return false;
            }
            else
            {
                // Centres the crop window; for example, an output width of 14 and a source width
                // of 10 give an offset of 2, and integer division drops odd remainders.
                iSourceOffsetX = (iRotateArrayWidth - iSourceArrayWidth) / 2;
                iSourceOffsetY = (iRotateArrayLength - iSourceArrayLength) / 2;

                // Writes in place into the existing source array, so its dimensions stay
                // unchanged.
                for (Y = 0; Y < iSourceArrayLength; Y++)
                {
                    for (X = 0; X < iSourceArrayWidth; X++)
                        faSourceArray[Y * iSourceArrayWidth + X] = faRotateArray[(iSourceOffsetY + Y) * iRotateArrayWidth + (iSourceOffsetX + X)];
                }
            }

            return true;
        }

    }
}
