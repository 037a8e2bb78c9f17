/*
 * Rotates a datamap's altitude grid by an angle. It uses either bilinear or nearest-neighbor
 * sampling, writing into a new blank datamap sized by Arrayx.GetRotatedArrayDimensions. Each
 * destination cell is mapped back into source coordinates with the cosine and sine factors, and
 * the chosen fill style decides what happens when that point falls outside the source. Both
 * sampling methods finish by passing the rotated map to TransferRotateDatamapToSourceDatamap,
 * which either replaces the source outright or copies a centered window back into the source's
 * original size. Progress is reported once per destination row through BackgroundWorkerProgress.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
    //*************************************************************************
    //*    TRotate
    //*    Rotate
    //*
    //*************************************************************************
    class Rotate
    {
        //*************************************************************************
        //*    Constant Variables
        //*************************************************************************

        // Fill Style Types
        public enum EFillStyle
        {
            /// <summary>
            /// With None, out-of-range destination cells are skipped and never written, so they
            /// keep whatever Allocate left in them.
            /// </summary>
            None,
            /// <summary>
            /// Custom is also the target of the default label in both switches, so any unlisted
            /// enum value behaves like Custom and writes the clamped custom fill value.
            /// </summary>
            Custom,
            /// <summary>
            /// Duplicate, Fold, Mirror and Wrap never skip a cell; they pass indices through the
            /// matching Arrayx Clamp, Fold, Mirror or Wrap helper.
            /// </summary>
            Duplicate,
            Fold,
            Mirror,
            Wrap
        };

        //*************************************************************************
        //*    Lists
        //*************************************************************************

        // List for combo box population
        public static String[] FillStyleList = new String[] {
            Resources.z_FillType_Custom,
            Resources.z_FillType_Duplicate,
            Resources.z_FillType_Fold,
            Resources.z_FillType_Mirror,
            Resources.z_FillType_Wrap
        };

        // Rotation constants
        public const float
            ANGLE_MINIMUM = 0f,
            ANGLE_MAXIMUM = 360f,
            ANGLE_DEFAULT = 0f;

        // Bool for maintaining input datamap altitude size or resizing after rotation
        public const bool
            MAINTAINSIZE_DEFAULT = false;

        // Fill Style imaginary area altitudes
        public const float
            CUSTOMFILLVALUE_MINIMUM = 0f,
            CUSTOMFILLVALUE_MAXIMUM = 100f,
            CUSTOMFILLVALUE_DEFAULT = 50f;

        // Fill Style constants
        public const EFillStyle
            FILLSTYLE_MINIMUM = EFillStyle.None,
            FILLSTYLE_MAXIMUM = EFillStyle.Wrap,
            FILLSTYLE_DEFAULT = EFillStyle.None;
        public const int   FILLSTYLE_COUNT = 14;

        //*************************************************************************
        //*    Bilinear
        //*    bilinear interpolation method
        //*
        //*************************************************************************
        public bool Bilinear(Datamap cDatamap, float fAngle, bool nMaintainSize, EFillStyle eFillStyle, float fCustomFillValue, BackgroundWorker cBackgroundWorker)
        {
            // A null or empty input returns false without setting an error, unlike the allocation
            // failure below, which calls ErrorManager.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // Perform error checking
            if (fAngle < 0.0)
                fAngle = 0;
            // The angle is clamped to 0..360 rather than wrapped, so -90 becomes 0 and produces no
            // rotation.
            if (fAngle > ANGLE_MAXIMUM)
                fAngle = ANGLE_MAXIMUM;
            // The custom fill shares the 0..100 range that later clamps interpolated results, so
            // fill cells and sampled cells stay on one scale.
            if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM)
                fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
            if (fCustomFillValue > CUSTOMFILLVALUE_MAXIMUM)
                fCustomFillValue = CUSTOMFILLVALUE_MAXIMUM;

            //Initialize local datamap properties & blank datamap
            int iX, iY, iS, iF, iMinX, iMinY, iMaxX, iMaxY, iNewWidth, iNewLength;
            float fCosine, fSine, fFillValue;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            // The arrays are indexed row first, as [y][x], which is why lookups below read
            // fArray[row][column].
            float[][] fArray = cDatamap.Array;

            //Calculate the factors of cosine and sine of the angle
            GetCosineSineFactors(fAngle, out fCosine, out fSine);

            //Calculate the dimensions of the rotate datamap
            Arrayx.GetRotatedArrayDimensions(iWidth, iLength, (double)fAngle, out iMinX, out iMaxX, out iMinY, out iMaxY, out iNewWidth, out iNewLength);

            // Create a blank datamap for rotation
            Datamap cBlankDatamap = new Datamap();
            // On allocation failure the source datamap has not been touched yet, so it is returned
            // unchanged.
            if (!cBlankDatamap.Allocate(iNewWidth, iNewLength))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            // Get native datamap array
            float[][] fBlankArray = cBlankDatamap.Array;

            // Set fill value
            fFillValue = fCustomFillValue;

            // The interval equals the number of destination rows, matching the one ReportProgress
            // call per iY iteration.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iMaxY - iMinY);
            // iS and iF are zero-based destination row and column, while iY and iX run over
            // rotated coordinates from iMinY/iMinX, which may be negative. Every path, including
            // each continue, must advance iF, or later cells in the row shift left.
            iS = 0;
            for (iY = iMinY; iY < iMaxY; iY++)
            {
                iF = 0;
                for (iX = iMinX; iX < iMaxX; iX++)
                {
                    float fX, fY;
                    int iX0, iY0;

                    // This is the inverse mapping from a destination point to a source point. For
                    // example, at 90 degrees the cosine is about 0 and the sine about 1, so iX=3,
                    // iY=5 gives fX≈5 and fY≈-3.
                    fX = iX * fCosine + iY * fSine;
                    fY = iY * fCosine - iX * fSine;

                    // A cast truncates toward zero, so negative values take one extra step down.
                    // For example, -2.3 casts to -2 and then becomes -3. An exact negative value
                    // such as -3.0 gives -4.
                    iX0 = fX < 0 ? (int)(fX) - 1 : (int)(fX);
                    iY0 = fY < 0 ? (int)(fY) - 1 : (int)(fY);

                    int iP11, iP1n, iPn1, iPnn;

                    // Based on the fill type determine what to do and get the value for the pixel
                    switch (eFillStyle)
                    {
                        default:
                        case EFillStyle.Custom:
                            // Only the top-left corner is tested. When it lies on the last column
                            // or row, the neighbor index collapses onto it, so the edge value is
                            // reused rather than read out of range.
                            if (!Arrayx.IsInBounds(iX0, iY0, iWidth, iLength))
                            {

                                fBlankArray[iS][iF] = fFillValue;
                                iF++;
                                continue;
                            }
                            iP11 = iX0;
                            // For example, with width 10 and iX0 = 9, iP1n stays 9 and both
                            // horizontal samples read column 9.
                            iP1n = (iP11 + 1) >= iWidth ? iP11 + 0 : iP11 + 1;
                            iPn1 = iY0;
                            iPnn = (iPn1 + 1) >= iLength ? iPn1 + 0 : iPn1 + 1;
                            break;
                        // A skipped cell still advances iF so the next column lands in the right
                        // slot.
                        case EFillStyle.None:
                            if (!Arrayx.IsInBounds(iX0, iY0, iWidth, iLength))
                            {
                                iF++;
                                continue;
                            }
                            iP11 = iX0;
                            iP1n = (iP11 + 1) >= iWidth ? iP11 + 0 : iP11 + 1;
                            iPn1 = iY0;
                            iPnn = (iPn1 + 1) >= iLength ? iPn1 + 0 : iPn1 + 1;
                            break;
                        // All four indices are mapped independently through the helper, so the
                        // pair can straddle a boundary. Under Wrap, for example, column 9 of 10
                        // pairs with column 0.
                        case EFillStyle.Duplicate:
                            iP11 = Arrayx.ClampIndexToBounds(iX0, iWidth);
                            iPn1 = Arrayx.ClampIndexToBounds(iY0, iLength);
                            iP1n = Arrayx.ClampIndexToBounds((iX0 + 1), iWidth);
                            iPnn = Arrayx.ClampIndexToBounds((iY0 + 1), iLength);
                            break;
                        case EFillStyle.Fold:
                            iP11 = Arrayx.FoldIndexToBounds(iX0, iWidth);
                            iPn1 = Arrayx.FoldIndexToBounds(iY0, iLength);
                            iP1n = Arrayx.FoldIndexToBounds((iX0 + 1), iWidth);
                            iPnn = Arrayx.FoldIndexToBounds((iY0 + 1), iLength);
                            break;
                        case EFillStyle.Mirror:
                            iP11 = Arrayx.MirrorIndexToBounds(iX0, iWidth);
                            iPn1 = Arrayx.MirrorIndexToBounds(iY0, iLength);
                            iP1n = Arrayx.MirrorIndexToBounds((iX0 + 1), iWidth);
                            iPnn = Arrayx.MirrorIndexToBounds((iY0 + 1), iLength);
                            break;
                        case EFillStyle.Wrap:
                            iP11 = Arrayx.WrapIndexToBounds(iX0, iWidth);
                            iPn1 = Arrayx.WrapIndexToBounds(iY0, iLength);
                            iP1n = Arrayx.WrapIndexToBounds((iX0 + 1), iWidth);
                            iPnn = Arrayx.WrapIndexToBounds((iY0 + 1), iLength);
                            break;
                    }

                    // Standard bilinear interpolation - alpha & beta are the X & Y fractions
                    float fAlpha = fX - (fX < 0 ? (int)(fX) - 1 : (int)(fX));
                    float fBeta = fY - (fY < 0 ? (int)(fY) - 1 : (int)(fY));
                    float fInvAlpha = 1 - fAlpha;
                    float fInvBeta = 1 - fBeta;

                    // Lookup values for change. Adjacent values are also dependent on Fill Style, as they might not exist for default  & custom fill values.
                    float fP11 = fArray[iPn1][iP11];
                    float fP12 = fArray[iPnn][iP11];
                    float fP21 = fArray[iPn1][iP1n];
                    float fP22 = fArray[iPnn][iP1n];

                    float fR1 = fInvAlpha * fP11 + fAlpha * fP21;
                    float fR2 = fInvAlpha * fP12 + fAlpha * fP22;

                    // Final Value
                    float fResult = fInvBeta * fR1 + fBeta * fR2;

                    // Make sure result is not outside of height offset
                    if (fResult < CUSTOMFILLVALUE_MINIMUM)
                        fResult = CUSTOMFILLVALUE_MINIMUM;
                    // This clamp applies to every fill style in the bilinear path. The
                    // nearest-neighbor path copies source values without clamping.
                    if (fResult > CUSTOMFILLVALUE_MAXIMUM)
                        fResult = CUSTOMFILLVALUE_MAXIMUM;

                    // Update datamap with calculated value
                    fBlankArray[iS][iF] = fResult;

                    iF++;
                }
                // The destination row advances once per source-space row, keeping iS in step with
                // iY - iMinY.
                iS++;
                BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
            }

            // The method's result is whatever the transfer returns; the rotated datamap is not
            // released here.
            return TransferRotateDatamapToSourceDatamap(cDatamap, cBlankDatamap, nMaintainSize);
        }

        //*************************************************************************
        //*    GetCosineSineFactors
        //*    Get the cosine and sine factors of a given angle
        //*
        //*************************************************************************
        private void GetCosineSineFactors(float fAngle, out float fCosine, out float fSine)
        {
            // Degrees are converted to radians; for example, 180 becomes π and gives a cosine of
            // -1 and a sine of about 0.
            double degreesAsRadians = (Math.PI * fAngle) / (180.0);
            fCosine = (float)Math.Cos(degreesAsRadians);
            fSine = (float)Math.Sin(degreesAsRadians);
        }

        //*************************************************************************
        //*    TransferRotateDatamapToSourceDatamap
        //*    Transfer the rotate datamap to the source datamap
        //*
        //*************************************************************************
        private bool TransferRotateDatamapToSourceDatamap(Datamap cDatamapSource, Datamap cDatamapRotate, bool nMaintainSourceSize)
        {
            // Moves the rotated map into the source datamap. Without size maintenance, the source
            // is cloned from the rotated map and takes its dimensions. With size maintenance, a
            // source-sized window centered on the rotated map is copied into the existing source
            // array.
            int iSourceX, iSourceY, iRotateX, iRotateY, iOffsetX, iOffsetY;

            int iSourceWidth = cDatamapSource.Width;
            int iSourceLength = cDatamapSource.Length;
            int iRotateWidth = cDatamapRotate.Width;
            int iRotateLength = cDatamapRotate.Length;

            float[][] fSourceArray = cDatamapSource.Array;
            float[][] fRotateArray = cDatamapRotate.Array;

            if (!nMaintainSourceSize)
            {
                // A failed clone returns false; otherwise the source now has the rotated
                // dimensions.
                if (!cDatamapSource.Clone(cDatamapRotate))
                    return false;

            }
            else
            {
                // Centering uses integer division. For example, a rotated width of 14 and a source
                // width of 10 give offset 2, so source column 0 reads rotated column 2. A smaller
                // rotated map gives a negative offset, which is clamped to 0.
                iOffsetX = (iRotateWidth - iSourceWidth) / 2;
                iOffsetY = (iRotateLength - iSourceLength) / 2;

                if (iOffsetX < 0)
                    iOffsetX = 0;
                if (iOffsetX >= iRotateWidth)
                    iOffsetX = iRotateWidth - 1;

                if (iOffsetY < 0)
                    iOffsetY = 0;
                if (iOffsetY >= iRotateLength)
                    iOffsetY = iRotateWidth - 1;

                for (iSourceY = 0; iSourceY < iSourceLength; iSourceY++)
                {
                    for (iSourceX = 0; iSourceX < iSourceWidth; iSourceX++)
                    {
                        // Each index is clamped again because, when the rotated map is smaller
                        // than the source, the offset alone would run past its last row or column.
                        // The edge row or column is then repeated.
                        iRotateY = iOffsetY + iSourceY;
                        if (iRotateY < 0)
                            iRotateY = 0;
                        if (iRotateY >= iRotateLength)
                            iRotateY = iRotateLength - 1;
                        iRotateX = iOffsetX + iSourceX;
                        if (iRotateX < 0)
                            iRotateX = 0;
                        if (iRotateX >= iRotateWidth)
                            iRotateX = iRotateWidth - 1;

                        // Values are written in place into the source's existing array, so the
                        // source keeps its original width and length.
                        fSourceArray[iSourceY][iSourceX] = fRotateArray[iRotateY][iRotateX];
                    }
                }
            }
            return true;
        }

        //*************************************************************************
        //*    NearestNeighbor
        //*    Nearest Neighbor Interpolation
        //*
        //*************************************************************************
        public bool NearestNeighbor(Datamap cDatamap, float fAngle, bool nMaintainSize, EFillStyle eFillStyle, float fCustomFillValue, BackgroundWorker cBackgroundWorker)
        {
            // The validation and clamping match Bilinear, so the same angle and fill rules apply
            // to both sampling methods.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // Perform error checking
            if (fAngle < 0.0)
                fAngle = 0;
            if (fAngle > ANGLE_MAXIMUM)
                fAngle = ANGLE_MAXIMUM;
            if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM)
                fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
            if (fCustomFillValue > CUSTOMFILLVALUE_MAXIMUM)
                fCustomFillValue = CUSTOMFILLVALUE_MAXIMUM;

            int iX, iY, iNewX, iNewY, iMinX, iMinY, iMaxX, iMaxY, iNewWidth, iNewLength, iS, iF;
            float fCosine, fSine, fFillValue;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            // The source array is only read; results go to the blank datamap until the transfer
            // step.
            float[][] fArray = cDatamap.Array;

            //Calculate the factors of cosine and sine of the angle
            GetCosineSineFactors(fAngle, out fCosine, out fSine);
            //Calculate the dimensions of the rotate datamap
            Arrayx.GetRotatedArrayDimensions(iWidth, iLength, (double)fAngle, out iMinX, out iMaxX, out iMinY, out iMaxY, out iNewWidth, out iNewLength);

            // Create a blank datamap for rotation
            Datamap cBlankDatamap = new Datamap();
            if (!cBlankDatamap.Allocate(iNewWidth, iNewLength))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            // Get native datamap array
            float[][] fBlankArray = cBlankDatamap.Array;

            // Set fill value
            fFillValue = fCustomFillValue;

            // As in Bilinear, one progress step is counted per destination row.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iMaxY - iMinY);
            iS = 0;
            for (iY = iMinY; iY < iMaxY; iY++)
            {
                iF = 0;
                for (iX = iMinX; iX < iMaxX; iX++)
                {
                    // Loop through all array axis and obtain rotated coordinates
                    iNewX = Numberx.FloatToInt32(iX * fCosine + iY * fSine);
                    // The same inverse rotation as in Bilinear is used, but each coordinate
                    // becomes a single index through Numberx.FloatToInt32 instead of a floor plus
                    // a fraction, so no neighbor lookups are needed.
                    iNewY = Numberx.FloatToInt32(iY * fCosine - iX * fSine);
                    // Check Index to see what the border fill type is and update rotated altitude accordingly.
                    // get value for nearest neighbor
                    switch (eFillStyle)
                    {
                        default:
                        case EFillStyle.Custom:
                            // Both coordinates are tested together; if either is outside the
                            // source, the cell gets the fill value and no source read happens.
                            if (!Arrayx.IsInBounds(iNewX, iNewY, iWidth, iLength))
                            {
                                fBlankArray[iS][iF] = fFillValue;
                                iF++;
                                continue;
                            }
                            break;
                        case EFillStyle.None:
                            // An in-bounds point breaks out to the read below. Otherwise the cell
                            // is skipped, unwritten, with iF still advanced.
                            if (Arrayx.IsInBounds(iNewX, iNewY, iWidth, iLength))
                                break;
                            iF++;
                            continue;
                        case EFillStyle.Duplicate:
                            // These styles rewrite iNewX and iNewY in place, so the shared read at
                            // the end of the loop always uses mapped indices.
                            iNewX = Arrayx.ClampIndexToBounds(iNewX, iWidth);
                            iNewY = Arrayx.ClampIndexToBounds(iNewY, iLength);
                            break;
                        case EFillStyle.Fold:
                            iNewX = Arrayx.FoldIndexToBounds(iNewX, iWidth);
                            iNewY = Arrayx.FoldIndexToBounds(iNewY, iLength);
                            break;
                        case EFillStyle.Mirror:
                            iNewX = Arrayx.MirrorIndexToBounds(iNewX, iWidth);
                            iNewY = Arrayx.MirrorIndexToBounds(iNewY, iLength);
                            break;
                        case EFillStyle.Wrap:
                            iNewX = Arrayx.WrapIndexToBounds(iNewX, iWidth);
                            iNewY = Arrayx.WrapIndexToBounds(iNewY, iLength);
                            break;
                    }
                    // Update datamap with calculated value
                    fBlankArray[iS][iF] = fArray[iNewY][iNewX];
                    // The column index advances here only for cells that reach the read; the
                    // continue branches advance it themselves.
                    iF++;
                }
                iS++;
                BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
            }

            // As in Bilinear, the transfer decides the returned value and the final size of the
            // source datamap.
            return TransferRotateDatamapToSourceDatamap(cDatamap, cBlankDatamap, nMaintainSize);
        }
    }

}
