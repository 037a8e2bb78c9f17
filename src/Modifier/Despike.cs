/*
 * Flattens isolated spikes in a height map: a cell that stands strictly above all of its
 * up-to-eight neighbours is lowered by a share of its smallest drop to them. Execute clamps the
 * three settings, then sweeps the rows for the chosen number of passes. It edits the map's arrays
 * in place, so a cell lowered earlier in a sweep is what later cells compare against. Progress is
 * reported once per row across all passes, and the map's derived properties are recomputed at the
 * end.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;
namespace QUAMERA.HMES.Modifier {

    internal class Despike {

        #region  Constants

        /// <summary>
        /// Threshold compared against a spike's smallest drop; a peak whose drop falls below it is
        /// left as it is.
        /// </summary>
        public const float MINIMUMDIFFERENCE_MINIMUM = 0.001f;
        public const float MINIMUMDIFFERENCE_MAXIMUM = 1f;
        public const float MINIMUMDIFFERENCE_DEFAULT = 0.01f;
        public const int REDUCEBYPERCENT_MINIMUM = 1;
        public const int REDUCEBYPERCENT_MAXIMUM = 200;
        public const int REDUCEBYPERCENT_DEFAULT = 100;
        public const int PASSES_MINIMUM = 1;
        public const int PASSES_MAXIMUM = 5;
        public const int PASSES_DEFAULT = 1;

        #endregion 

        #region Functions

        /// <summary>
        /// Returns false without touching the map when Datamap.IsNullOrEmptyOrZeroAltitudeRange
        /// rejects it; otherwise returns true after all passes.
        /// </summary>
        public bool Execute(Datamap cDatamap, float fMinimumDifference, int iReduceByPercent, int iPasses,
            BackgroundWorker cBackgroundWorker) {

            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;
            fMinimumDifference = Numberx.Clamp(fMinimumDifference, MINIMUMDIFFERENCE_MINIMUM, MINIMUMDIFFERENCE_MAXIMUM);
            iReduceByPercent = Numberx.Clamp(iReduceByPercent, REDUCEBYPERCENT_MINIMUM, REDUCEBYPERCENT_MAXIMUM);
            iPasses = Numberx.Clamp (iPasses, PASSES_MINIMUM, PASSES_MAXIMUM);
            int iPass = 0;
            int iY = 0;
            int iX = 0;
            int iDX = 0;
            int iDY = 0;
            int iNewX = 0;
            int iNewY = 0;
            float fDifference = 0f;
            float fMinDifference = 0f;
            float fDisplace = 0f;
            float fPercent = 0;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] faArray = cDatamap.Array;
            // The percent becomes a factor: 100 lowers a spike exactly to its highest neighbour,
            // 200 pushes it as far below that neighbour as it stood above, and 50 lowers it
            // halfway.
            fPercent = iReduceByPercent / 100.0f;
            // The interval covers every row of every pass, matching the row index plus whole
            // passes that is reported after each row.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength * iPasses);
            for (iPass = 0; iPass < iPasses; iPass++) {
                for (iY = 0; iY < iLength; iY++) {
                    for (iX = 0; iX < iWidth; iX++) {
                        // float.MaxValue is a sentinel meaning no lower neighbour was found; it also marks a
                        // cell with no in-bounds neighbours, which is then left alone.
                        fMinDifference = float.MaxValue;
                        for (iDY = -1; iDY <= 1; iDY++) {
                            for (iDX = -1; iDX <= 1; iDX++) {
                                // Skips the centre offset, leaving the eight surrounding cells.
                                if ((Math.Abs(iDX) + Math.Abs(iDY)) > 0) {
                                    iNewX = iX + iDX;
                                    iNewY = iY + iDY;
                                    if ((iNewX >= 0) && (iNewX < iWidth) && (iNewY >= 0) && (iNewY < iLength)) {
                                        fDifference = faArray[iY][iX] - faArray[iNewY][iNewX];
                                        // Positive differences keep the smallest drop. A zero or
                                        // negative difference means some neighbour is level or
                                        // higher, so the cell is no strict peak and the minimum is
                                        // forced to 0.
                                        if (fDifference > 0f) {
                                            if (fDifference < fMinDifference) {
                                                fMinDifference = fDifference;
                                            }
                                        }
                                        else {
                                            fMinDifference = 0f;
                                            // This break leaves only the iDX loop; the zero check
                                            // after it ends the iDY loop as well.
                                            break;
                                        }
                                    }
                                }
                            }
                            if (fMinDifference == 0f) {
                                break;
                            }
                        }
                        // Both sentinels are excluded: MaxValue (no neighbour in range) and 0 (not
                        // a strict peak). Example: a cell of 10 whose highest neighbour is 9.5 has
                        // a minimum drop of 0.5; with threshold 0.01 and 100 percent it becomes
                        // 9.5, and with 50 percent it becomes 9.75.
                        if ((fMinDifference != float.MaxValue) && (fMinDifference != 0f)) {
                            if (fMinDifference >= fMinimumDifference) {
                                fDisplace = fMinDifference * fPercent;
                                faArray[iY][iX] = faArray[iY][iX] - fDisplace;
                            }
                        }
                    }
                    BackgroundWorkerProgress.Report.ReportProgress (iY + iLength * iPass, cBackgroundWorker);
                }
            }
            // Recomputed because heights were changed in place.
            cDatamap.CalculateProperties();
            return true;
        }

        #endregion 

    }
}
