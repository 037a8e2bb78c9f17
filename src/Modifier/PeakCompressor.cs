/*
 * Pulls down the parts of a height map above a chosen level, by a ratio and with one of three
 * curve shapes. Execute clamps its inputs and derives a ratio scale and a final level, then
 * rewrites the array in place. Linear scales the excess above a threshold. Curve1 and Curve2 pass
 * values through Filter.Interpolate.Hermite and clamp the results to 0 to 100. The curve modes
 * call ZeroLow before their pass and add the old Low back after it, and properties are
 * recalculated at the end.
 */
using QUAMERA.HMES.Filter;
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    internal class PeakCompressor
    {
        #region Enums

        public enum ECompressionType
        {
            Linear=0
            ,Curve1=1
            ,Curve2=2
        }

        public static string[] CompressionTypeList = new[]
            {
                 Properties.Resources.zDevices_Modifiers_PeakCompressor_CompressionType_Linear
                ,Properties.Resources.zDevices_Modifiers_PeakCompressor_CompressionType_Curve1
                ,Properties.Resources.zDevices_Modifiers_PeakCompressor_CompressionType_Curve2
            };

        #endregion

        #region Constants

        public const Single LEVEL_MINIMUM = 0;
        public const Single LEVEL_MAXIMUM = 100;
        public const Single LEVEL_DEFAULT = 0;

        /// <summary>
        /// Compression percentage. A value of 0 makes Execute return early without touching the
        /// map.
        /// </summary>
        public const Int32 RATIO_MINIMUM = 0;
        public const Int32 RATIO_MAXIMUM = 100;
        public const Int32 RATIO_DEFAULT = 0;

        public const ECompressionType COMPRESSIONTYPE_MINIMUM = ECompressionType.Linear;
        public const ECompressionType COMPRESSIONTYPE_MAXIMUM = ECompressionType.Curve2;
        public const ECompressionType COMPRESSIONTYPE_DEFAULT = ECompressionType.Linear;
        public const Int32 COMPRESSIONTYPE_COUNT = 3;

        #endregion

        #region Public
        
        public Boolean Execute
            (Datamap cDatamap
                , ECompressionType eCompressionType
                , Single fLevel
                , Int32 iRatio
                , BackgroundWorker cBackgroundWorker
            )
        {
            //Exits
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;
            if (eCompressionType < ECompressionType.Linear)
                eCompressionType = ECompressionType.Linear;
            if (eCompressionType > ECompressionType.Curve2)
                eCompressionType = ECompressionType.Curve2;
            if (fLevel < LEVEL_MINIMUM)
                fLevel = LEVEL_MINIMUM;
            if (fLevel > LEVEL_MAXIMUM)
                fLevel = LEVEL_MAXIMUM;
            if (iRatio < RATIO_MINIMUM)
                iRatio = RATIO_MINIMUM;
            if (iRatio > RATIO_MAXIMUM)
                iRatio = RATIO_MAXIMUM;

            if (fLevel >= cDatamap.Range)
                return true;  //All already compressed
            if (iRatio == 0)
                return true;  //Ratio is nothing, no compression

            //Declares
            Int32 iX;
            Int32 iY;
            Int32 iWidth;
            Int32 iLength;
            Single fValue;
            Single fX;
            Single fX1;
            Single fX2;
            Single fX3;
            Single fX4;
            Single fC;
            Single[][] fArray;
            Single fLow;
            Single fRange;

            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;
            fArray = cDatamap.Array;
            fLow = cDatamap.Low;
            fRange = cDatamap.Range;

            // Example: ratio 25 gives a scale of 0.75. With level 40 and range 100, fFinalLevel is
            // 40 + 0.75 * 60 = 85, then held within 0 to the range.
            Single fRatioScale = 1 - ((Single)iRatio / 100);
            Single fFinalLevel = fLevel + fRatioScale * (fRange - fLevel);
            if (fFinalLevel < 0)
                fFinalLevel = 0;
            if (fFinalLevel > fRange)
                fFinalLevel = fRange;

            BackgroundWorkerProgress.Report.SetReportProgressInterval
                (iLength);

            switch (eCompressionType)
            {
                case ECompressionType.Linear:
                    // The Linear threshold is Low plus the level, capped at 100. Example with Low
                    // 0, level 40 and ratio 25: a value of 80 becomes 40 + 40 * 0.75 = 70, and
                    // values at or below 40 are kept.
                    Single fLevelMax = cDatamap.Low + fLevel;
                    if (fLevelMax > 100)
                        fLevelMax = 100;
                    for (iY = 0; iY < iLength; iY++)
                    {
                        for (iX = 0; iX < iWidth; iX++)
                        {
                            fValue = fArray[iY][iX];
                            if (fValue > fLevelMax)
                            {
                                fValue = fLevelMax + ((fValue - fLevelMax) * fRatioScale);
                                fArray[iY][iX] = fValue;
                            }
                        }
                        //Make progress report
                        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
                    }
                    break;
                case ECompressionType.Curve1:
                    // ZeroLow here and the Add of fLow after the loop bracket the curve pass,
                    // which compares against fLevel and clamps to 0 to 100.
                    if (fLow > 0)
                        cDatamap.ZeroLow();
                    fX1 = -fRange;
                    fX2 = fLevel;
                    fX3 = fFinalLevel;
                    fX4 = fFinalLevel + 1;
                    for (iY = 0; iY < iLength; iY++)
                    {
                        for (iX = 0; iX < iWidth; iX++)
                        {
                            fValue = fArray[iY][iX];
                            if (fValue > fLevel)
                            {
                                // Only values above fLevel are remapped. fX is their excess as a
                                // fraction of the range, so range 100, level 40 and value 70 give
                                // 0.3.
                                fX = (fValue - fLevel) / fRange;
                                fValue = Filter.Interpolate.Hermite(fX1, fX2, fX3, fX4, fX, 0, 0);
                                if (fValue < 0)
                                    fValue = 0;
                                if (fValue > 100)
                                    fValue = 100;
                                fArray[iY][iX] = fValue;
                            }
                        }
                        //Make progress report
                        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
                    }
                    if (fLow > 0)
                        cDatamap.Add(fLow);
                    break;
                case ECompressionType.Curve2:
                    if (fLow > 0)
                        cDatamap.ZeroLow();
                    // Example with fFinalLevel 85 and range 100: fX1 = -340 is raised to -100 and
                    // fX4 = 340 is cut to 200. Level 40 gives fC = 40 / 25 = 1.6, which is passed
                    // as Hermite's last argument.
                    fX1 = -(fFinalLevel * 4);
                    if (fX1 < -fRange)
                        fX1 = -fRange;
                    fX2 = 0;
                    fX3 = fFinalLevel;
                    fX4 = (fFinalLevel * 4);
                    if (fX4 > (fRange * 2))
                        fX4 = (fRange * 2);
                    fC = fLevel / (fRange / 4);
                    for (iY = 0; iY < iLength; iY++)
                    {
                        for (iX = 0; iX < iWidth; iX++)
                        {
                            fValue = fArray[iY][iX];
                            // Unlike Curve1, every cell is remapped, with fX being its value as a
                            // fraction of the range.
                            fX = fValue / fRange;
                            fValue = Filter.Interpolate.Hermite(fX1, fX2, fX3, fX4, fX, 0, fC);
                            if (fValue < 0)
                                fValue = 0;
                            if (fValue > 100)
                                fValue = 100;
                            fArray[iY][iX] = fValue;
                        }
                        //Make progress report
                        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
                    }
                    if (fLow > 0)
                        cDatamap.Add(fLow);
                    break;
            }

            // Runs after any Add of fLow, so the recalculated properties reflect the final values.
            cDatamap.CalculateProperties();
            
            return true;
        }

        #endregion
    }
}
