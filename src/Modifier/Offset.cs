/*
 * Shifts the contents of a height map by whole cells in X and Y, filling cells whose source falls
 * outside the map according to a fill style. Execute clamps its inputs and builds the shifted
 * result in a separate map of the same size. It then copies the result back into the caller's map
 * and recalculates its properties. Constant fill styles take one value from GetFillStyleFillValue.
 * Duplicate, Fold, Mirror and Wrap instead remap each out-of-range index through an Arrayx helper.
 */
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    internal class Offset
    {
        #region Enums

        /// <summary>
        /// The first seven styles fill with one value, and the last four take each out-of-range
        /// cell from the map itself.
        /// </summary>
        public enum EFillStyle
        {
            Minimum
            ,Center
            ,Maximum
            ,Low
            ,Middle
            ,High
            ,Custom
            ,Duplicate
            ,Fold
            ,Mirror
            ,Wrap
        };

        #endregion

        #region Constants

        public const Int32 OFFSET_DEFAULT = 0;

        public const Single CUSTOMFILLVALUE_MINIMUM = 0;
        public const Single CUSTOMFILLVALUE_MAXIMUM = 100;
        /// <summary>
        /// Also the value returned for the Center fill style.
        /// </summary>
        public const Single CUSTOMFILLVALUE_DEFAULT = 50;

        public const EFillStyle FILLSTYLE_MINIMUM = EFillStyle.Minimum;
        public const EFillStyle FILLSTYLE_MAXIMUM = EFillStyle.Wrap;
        public const EFillStyle FILLSTYLE_DEFAULT = EFillStyle.Wrap;
        public const Int32 FILLSTYLE_COUNT = 11;

        /// <summary>
        /// Labels are in the order of EFillStyle's eleven values, matching FILLSTYLE_COUNT.
        /// </summary>
        public static string[] FillStyleList = new string[] {
             Properties.Resources.z_FillType_Minimum
            ,Properties.Resources.z_FillType_Center
            ,Properties.Resources.z_FillType_Maximum
            ,Properties.Resources.z_FillType_Low
            ,Properties.Resources.z_FillType_Middle
            ,Properties.Resources.z_FillType_High
            ,Properties.Resources.z_FillType_Custom
            ,Properties.Resources.z_FillType_Duplicate
            ,Properties.Resources.z_FillType_Fold
            ,Properties.Resources.z_FillType_Mirror
            ,Properties.Resources.z_FillType_Wrap
        };

        #endregion

        #region Public

        public Boolean Execute
            (Datamap cDatamap
            , Int32 iXOffset
            , Int32 iYOffset
            , EFillStyle eFillStyle
            , Single fCustomFillValue
            , BackgroundWorker cBackgroundWorker)
        {
            //Exits
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;
            // Offsets are limited to plus or minus the map size. At that limit no source index is
            // in bounds, so a constant fill style fills the whole map.
            if (iXOffset < (-cDatamap.Width))
                iXOffset = (-cDatamap.Width);
            if (iXOffset > (cDatamap.Width))
                iXOffset = cDatamap.Width;
            if (iYOffset < (-cDatamap.Length))
                iYOffset = (-cDatamap.Length);
            if (iYOffset > (cDatamap.Length))
                iYOffset = cDatamap.Length;
            if (eFillStyle < EFillStyle.Minimum)
                eFillStyle = EFillStyle.Minimum;
            if (eFillStyle > EFillStyle.Wrap)
                eFillStyle = EFillStyle.Wrap;
            if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM)
                fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
            if (fCustomFillValue > CUSTOMFILLVALUE_MAXIMUM)
                fCustomFillValue = CUSTOMFILLVALUE_MAXIMUM;

            // A zero shift makes no change and returns false, unlike the flat-map case below,
            // which returns true.
            if ((iXOffset == 0) && (iYOffset == 0))
                return false;
            if (cDatamap.Low == cDatamap.High)
                return true;    //Flat, change wouldn't matter

            //Declares
            Int32 iX;
            Int32 iY;
            Int32 iXX;
            Int32 iYY;
            Int32 iWidth;
            Int32 iLength;
            Single fFillValue;
            Single[][] fOoutputArray;
            Single[][] fInputArray;
            Datamap cOutputDatamap;

            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;
            fInputArray = cDatamap.Array;

            //Copy datamap to temp map
            cOutputDatamap = new Datamap();
            // Writing into a separate buffer means every read below sees the original cell, not
            // one already overwritten by the shift.
            if (!cOutputDatamap.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            fOoutputArray = cOutputDatamap.Array;

            // Computed for every style, but only the default branch uses it.
            fFillValue = GetFillStyleFillValue(cDatamap, eFillStyle, fCustomFillValue);

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            switch (eFillStyle)
            {
                // Covers Minimum through Custom. Output cell (iX, iY) reads input cell (iX +
                // iXOffset, iY + iYOffset), so a positive offset moves content toward lower
                // indices. Example with width 5 and iXOffset 2: output column 0 reads column 2,
                // while columns 3 and 4 would read 5 and 6, which are out of bounds and get
                // fFillValue.
                default:
                    for (iY = 0; iY < iLength; iY++)
                    {
                        for (iX = 0; iX < iWidth; iX++)
                        {
                            iXX = iX + iXOffset;
                            iYY = iY + iYOffset;
                            if (Arrayx.IsInBounds(iXX, iYY, iWidth, iLength))
                                fOoutputArray[iY][iX] = fInputArray[iYY][iXX];
                            else
                                fOoutputArray[iY][iX] = fFillValue;
                        }
                        //Make progress report
                        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
                    }
                    break;
                // Duplicate, Fold, Mirror and Wrap map each shifted index back into the map with
                // the matching Arrayx helper, so every output cell comes from some input cell.
                case EFillStyle.Duplicate:
                    for (iY = 0; iY < iLength; iY++)
                    {
                        for (iX = 0; iX < iWidth; iX++)
                        {
                            iXX = iX + iXOffset;
                            iYY = iY + iYOffset;
                            iXX = Arrayx.ClampIndexToBounds(iXX, iWidth);
                            iYY = Arrayx.ClampIndexToBounds(iYY, iLength);
                            fOoutputArray[iY][iX] = fInputArray[iYY][iXX];
                        }
                        //Make progress report
                        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
                    }
                    break;
                case EFillStyle.Fold:
                    for (iY = 0; iY < iLength; iY++)
                    {
                        for (iX = 0; iX < iWidth; iX++)
                        {
                            iXX = iX + iXOffset;
                            iYY = iY + iYOffset;
                            iXX = Arrayx.FoldIndexToBounds(iXX, iWidth);
                            iYY = Arrayx.FoldIndexToBounds(iYY, iLength);
                            fOoutputArray[iY][iX] = fInputArray[iYY][iXX];
                        }
                        //Make progress report
                        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
                    }
                    break;
                case EFillStyle.Mirror:
                    for (iY = 0; iY < iLength; iY++)
                    {
                        for (iX = 0; iX < iWidth; iX++)
                        {
                            iXX = iX + iXOffset;
                            iYY = iY + iYOffset;
                            iXX = Arrayx.MirrorIndexToBounds(iXX, iWidth);
                            iYY = Arrayx.MirrorIndexToBounds(iYY, iLength);
                            fOoutputArray[iY][iX] = fInputArray[iYY][iXX];
                        }
                        //Make progress report
                        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
                    }
                    break;
                case EFillStyle.Wrap:
                    for (iY = 0; iY < iLength; iY++)
                    {
                        for (iX = 0; iX < iWidth; iX++)
                        {
                            iXX = iX + iXOffset;
                            iYY = iY + iYOffset;
                            iXX = Arrayx.WrapIndexToBounds(iXX, iWidth);
                            iYY = Arrayx.WrapIndexToBounds(iYY, iLength);
                            fOoutputArray[iY][iX] = fInputArray[iYY][iXX];
                        }
                        //Make progress report
                        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
                    }
                    break;
            }

            // The shifted result replaces the input only after it is fully built, and the
            // temporary map is then released.
            cDatamap.Copy(cOutputDatamap);
            cDatamap.CalculateProperties();
            cOutputDatamap.Release();
            cOutputDatamap = null;
            
            return true;
        }

        /// <summary>
        /// Minimum, Center and Maximum give the fixed values 0, 50 and 100. Low, Middle and High
        /// come from the map, and Custom returns the given value. The four remapping styles fall to
        /// the default of 0, which Execute does not use for them.
        /// </summary>
        public Single GetFillStyleFillValue
            (Datamap cDatamap
            , EFillStyle eFillStyle
            , Single fCustomFillValue)
        {
            switch (eFillStyle)
            {
                case EFillStyle.Minimum:
                    return CUSTOMFILLVALUE_MINIMUM;
                case EFillStyle.Center:
                    return CUSTOMFILLVALUE_DEFAULT;
                case EFillStyle.Maximum:
                    return CUSTOMFILLVALUE_MAXIMUM;
                case EFillStyle.Low:
                    return cDatamap.Low;
                case EFillStyle.Middle:
                    return cDatamap.Middle;
                case EFillStyle.High:
                    return cDatamap.High;
                case EFillStyle.Custom:
                    // Execute has already clamped this value to 0 to 100 before calling.
                    return fCustomFillValue;
                default:
                    return CUSTOMFILLVALUE_MINIMUM;
            }
        }

        #endregion

    }
}
