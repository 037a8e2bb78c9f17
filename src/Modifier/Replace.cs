/*
 * Sets every cell whose height matches a target value, or lies within a variance of it, to a
 * replacement height. Find, variance and replace are clamped to 0..100, and the search window
 * fFind ± fVariance is clipped to the same range. One pass over all rows follows, after which the
 * map's properties are recomputed.
 */
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    class Replace
    {
        public const float REPLACE_MINIMUM = 0;
        public const float REPLACE_MAXIMUM = 100;
        public const float REPLACE_DEFAULT = 0;

        public bool Execute(Datamap           cDatamap,
                            float                  fFind,
                            float                  fVariance,
                            float                  fReplace,
                            BackgroundWorker       cBackgroundWorker) {

            if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }

            if (fFind < 0)               { fFind = 0; }
            if (fFind > REPLACE_MAXIMUM) { fFind = REPLACE_MAXIMUM; }
            if (fVariance < 0)               { fVariance = 0; }
            if (fVariance > REPLACE_MAXIMUM) { fVariance = REPLACE_MAXIMUM; }
            if (fReplace < REPLACE_MINIMUM)               { fReplace = REPLACE_MINIMUM; }
            if (fReplace > REPLACE_MAXIMUM) { fReplace = REPLACE_MAXIMUM; }

            int    x, y;
            float  z;
            float  fLo, fHi;

            // Window example: find 40 with variance 5 matches 35 to 45 inclusive; find 98 with
            // variance 5 matches 93 to 100, since the upper end is clipped.
            fLo = fFind - fVariance;
            if (fLo < 0) { fLo = 0; }
            fHi = fFind + fVariance;
            if (fHi > REPLACE_MAXIMUM) { fHi = REPLACE_MAXIMUM; }

            int   iWidth  = cDatamap.Width;
            int   iLength = cDatamap.Length;
            float[][] arrayz  = cDatamap.Array;

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);
            // Zero variance uses exact float equality, so only cells holding exactly fFind are
            // replaced.
            if (fVariance == 0) {
                for (y = 0; y < iLength; y++) {
                    for (x = 0; x < iWidth; x++) {
                        z = arrayz[y][x];
                        if (z == fFind) {
              	            arrayz[y][x] = fReplace;
                        }
                    }
                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }
            }
            else {
                for (y = 0; y < iLength; y++) {
                    for (x = 0; x < iWidth; x++) {
                        z = arrayz[y][x];
                        if ((z >= fLo) && (z <= fHi)) {
              	            arrayz[y][x] = fReplace;
                        }
                    }
                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }
            }

            // Recomputed after all rows, so the stored properties such as Low reflect the replaced
            // values.
            cDatamap.CalculateProperties();
            return true;
        }

    }
}
