/*
 * Doubles a height map by joining it to a flipped copy of itself. Top and Bottom join along the
 * length, and Left and Right join along the width. Execute reads every input cell into a new map
 * twice the size. It then reallocates the input at the new size, copies the result in and
 * recalculates its properties, so the caller's Datamap object is changed in place. CanMirror
 * combines the two size checks and shows an information message when neither direction fits.
 * Progress goes row by row through the shared BackgroundWorkerProgress reporter.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Filter;
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    internal class Mirror
    {
        /// <summary>
        /// Names the side on which the flipped copy is placed next to the original.
        /// </summary>
        public enum EMirrorDirection
        {
            Top=0,
            Bottom=1,
            Left=2,
            Right=3
        }

        /// <summary>
        /// Range and count of EMirrorDirection, matching its four values 0 to 3.
        /// </summary>
        public const EMirrorDirection MIRRORDIRECTION_MINIMUM = EMirrorDirection.Top;
        public const EMirrorDirection MIRRORDIRECTION_MAXIMUM = EMirrorDirection.Right;
        public const EMirrorDirection MIRRORDIRECTION_DEFAULT = EMirrorDirection.Top;
        public const Int32 MIRRORDIRECTION_COUNT = 4;

        /// <summary>
        /// Labels are in the order of EMirrorDirection's values, so an enum value cast to Int32 can
        /// index its label.
        /// </summary>
        public static string[] MirrorDirectionList = new string[] {
            Properties.Resources.z_Side_Top
            ,Properties.Resources.z_Side_Bottom
            ,Properties.Resources.z_Side_Left
            ,Properties.Resources.z_Side_Right
        };

        #region Public

        /// <summary>
        /// Returns false if the map is empty or flat, if the doubled size would exceed
        /// Dimensions.DIMENSION_MAXIMUM, or if an allocation fails; on success cDatamap is resized in place.
        /// </summary>
        public Boolean Execute(Datamap cDatamap
            ,EMirrorDirection eMirrorDirection
            ,BackgroundWorker cBackgroundWorker
            )
        {
            //Exits
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;

            // An out-of-range value cast into the enum is pulled to the nearer end, so the switch
            // below always finds a matching case.
            if (eMirrorDirection < EMirrorDirection.Top)
                eMirrorDirection = EMirrorDirection.Top;
            if (eMirrorDirection > EMirrorDirection.Right)
                eMirrorDirection = EMirrorDirection.Right;

            //Declares
            Int32 X1, Y, XX, YY, iXS, iXE, iYS, iYE;
            Int32 iWidthO;   // input
            Int32 iLengthO;  // input
            Int32 iWidthN;   // output
            Int32 iLengthN;  // output
            Datamap cSourceDatamap;
            Datamap cTargetDatamap;

            iWidthO = cDatamap.Width; 
            iLengthO = cDatamap.Length;
            // cSourceDatamap is the same object as cDatamap. Every read from it happens in the
            // switch, before cDatamap is reallocated at the end.
            cSourceDatamap = cDatamap;
            if (eMirrorDirection == EMirrorDirection.Top || eMirrorDirection == EMirrorDirection.Bottom)
            {
                iWidthN = iWidthO;
                // Example: a 512 by 300 map mirrored Top becomes 512 by 600; it is refused if 600
                // exceeds Dimensions.DIMENSION_MAXIMUM.
                iLengthN = iLengthO * 2;
                if (iLengthN > Dimensions.DIMENSION_MAXIMUM)
                    return false;
            }
            else
            {
                // Left and Right double the width instead, under the same size limit.
                iWidthN = iWidthO * 2;
                iLengthN = iLengthO;
                if (iWidthN > Dimensions.DIMENSION_MAXIMUM)
                    return false;
            }

            // The result is built in a separate map because the input must stay readable in full
            // while the doubled map is filled.
            cTargetDatamap = new Datamap();
            if (!cTargetDatamap.Allocate(iWidthN, iLengthN))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            // Each direction makes two passes of iLengthO rows, hence the doubled interval. The
            // row number passed to ReportProgress starts again at 0 in the second pass.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLengthO * 2);

            switch (eMirrorDirection)
            {
                // Top example with rows r0, r1, r2: target rows 3 to 5 get r0, r1, r2 and rows 0
                // to 2 get r2, r1, r0, so the flipped copy sits above the original.
                case EMirrorDirection.Top:
                    iYS = 0;
                    iYE = iLengthO;
                    for (Y = iYS; Y < iYE; Y++)
                    {
                        iXS = 0;
                        iXE = iWidthO;
                        for (X1 = iXS; X1 < iXE; X1++)
                        {
                            cTargetDatamap.Array[iLengthO + Y][X1] = cSourceDatamap.Array[Y][X1];
                        }
                        BackgroundWorkerProgress.Report.ReportProgress(Y, cBackgroundWorker);
                    }
                    // YY counts down from the last source row while Y counts up, which reverses
                    // the row order.
                    YY = iLengthO - 1;
                    for (Y = iYS; Y < iYE; Y++)
                    {
                        iXS = 0;
                        iXE = iWidthO;
                        for (X1 = iXS; X1 < iXE; X1++)
                        {
                            cTargetDatamap.Array[Y][X1] = cSourceDatamap.Array[YY][X1];
                        }
                        YY = YY - 1;
                        BackgroundWorkerProgress.Report.ReportProgress(Y, cBackgroundWorker);
                    }
                    break;

                // Bottom keeps the original in rows 0 to iLengthO - 1 and writes the flipped copy
                // below it, giving r0, r1, r2, r2, r1, r0.
                case EMirrorDirection.Bottom:
                    iYS = 0;
                    iYE = iLengthO;
                    for (Y = iYS; Y < iYE; Y++)
                    {
                        iXS = 0;
                        iXE = iWidthO;
                        for (X1 = iXS; X1 < iXE; X1++)
                        {
                            cTargetDatamap.Array[Y][X1] = cSourceDatamap.Array[Y][X1];
                        }
                        BackgroundWorkerProgress.Report.ReportProgress(Y, cBackgroundWorker);
                    }
                    iYS = 0;
                    iYE = iLengthO;
                    YY = iLengthO - 1;
                    for (Y = iYS; Y < iYE; Y++)
                    {
                        iXS = 0;
                        iXE = iWidthO;
                        for (X1 = iXS; X1 < iXE; X1++)
                        {
                            cTargetDatamap.Array[iLengthO + Y][X1] = cSourceDatamap.Array[YY][X1];
                        }
                        YY = YY - 1;
                        BackgroundWorkerProgress.Report.ReportProgress(Y, cBackgroundWorker);
                    }
                    break;

                // Left example with a row a, b, c: the first pass writes a, b, c to columns 3 to
                // 5, and the second writes c, b, a to columns 0 to 2.
                case EMirrorDirection.Left:
                    iYS = 0;
                    iYE = iLengthO;
                    for (Y = iYS; Y < iYE; Y++)
                    {
                        iXS = 0;
                        iXE = iWidthO;
                        for (X1 = iXS; X1 < iXE; X1++)
                        {
                            cTargetDatamap.Array[Y][iWidthO + X1] = cSourceDatamap.Array[Y][X1];
                        }
                        BackgroundWorkerProgress.Report.ReportProgress(Y, cBackgroundWorker);
                    }
                    iYS = 0;
                    iYE = iLengthO;
                    for (Y = iYS; Y < iYE; Y++)
                    {
                        iXS = 0;
                        iXE = iWidthO;
                        // XX starts at the last source column and steps down as X1 steps up, which
                        // reverses each row.
                        XX = iXE - 1;
                        for (X1 = iXS; X1 < iXE; X1++, XX--)
                        {
                            cTargetDatamap.Array[Y][X1] = cSourceDatamap.Array[Y][XX];
                        }
                        BackgroundWorkerProgress.Report.ReportProgress(Y, cBackgroundWorker);
                    }
                    break;

                // Right keeps the original in the left half and writes each reversed row into the
                // right half, so a row a, b, c becomes a, b, c, c, b, a.
                case EMirrorDirection.Right:
                    iYS = 0;
                    iYE = iLengthO;
                    for (Y = iYS; Y < iYE; Y++)
                    {
                        iXS = 0;
                        iXE = iWidthO;
                        for (X1 = iXS; X1 < iXE; X1++)
                        {
                            cTargetDatamap.Array[Y][X1] = cSourceDatamap.Array[Y][X1];
                        }
                        BackgroundWorkerProgress.Report.ReportProgress(Y, cBackgroundWorker);
                    }
                    iYS = 0;
                    iYE = iLengthO;
                    for (Y = iYS; Y < iYE; Y++)
                    {
                        iXS = 0;
                        iXE = iWidthO;
                        XX = iWidthO - 1;
                        for (X1 = iXS; X1 < iXE; X1++, XX--)
                        {
                            cTargetDatamap.Array[Y][iWidthO + X1] = cSourceDatamap.Array[Y][XX];
                        }
                        BackgroundWorkerProgress.Report.ReportProgress(Y, cBackgroundWorker);
                    }
                    break;
            }

            // The input is resized only after the whole target is filled. It is then overwritten
            // with the target's contents and its properties are recalculated for the new size.
            if (!cDatamap.Allocate(iWidthN, iLengthN))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            cDatamap.Copy(cTargetDatamap);
            cDatamap.CalculateProperties();
            // The temporary map is released once its contents have been copied into cDatamap.
            cTargetDatamap.Release();
            cTargetDatamap = null;

            return true;
        }

        /// <summary>
        /// Returns true when either direction fits within Dimensions.DIMENSION_MAXIMUM. Otherwise
        /// it shows an information message built from two resource strings and returns false, so
        /// this check has a visible UI effect.
        /// </summary>
        public Boolean CanMirror(Datamap cDatamap)
        {
            bool CanMirrorLeftOrRight = this.CanMirrorLeftOrRight(cDatamap);
            bool CanMirrorTopOrBottom = this.CanMirrorTopOrBottom(cDatamap);

            if (CanMirrorLeftOrRight)
            {
                return true;
            }
            else if (CanMirrorTopOrBottom)
            {
                return true;
            }
            else
            {
                MessageBoxx.Information(Stringx.JoinWithNewline
                    (Properties.Resources.zDevices_Modifiers_Mirror_MirrorNotPossible1
                    ,Properties.Resources.zDevices_Modifiers_Mirror_MirrorNotPossible2)
                    );
                {
                    return false;
                }
            }
        }

        public Boolean CanMirrorLeftOrRight(Datamap cDatamap)
        {
            // Uses the plain null-or-empty test, so unlike Execute it does not look at the
            // altitude range.
            if (Datamap.IsNullOrEmpty(cDatamap)) 
            { 
                return false;
            }

            // The doubled width must stay within Dimensions.DIMENSION_MAXIMUM, the same limit Execute checks.
            if (cDatamap.Width * 2 <= Dimensions.DIMENSION_MAXIMUM)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public Boolean CanMirrorTopOrBottom(Datamap cDatamap)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // Same rule as the width check, applied to Length, matching the Top and Bottom branch
            // of Execute.
            if (cDatamap.Length * 2 <= Dimensions.DIMENSION_MAXIMUM)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
