/*
 * Warps a datamap like a lens by resampling it. For each output cell it converts the cell's
 * position into normalised coordinates from -1 to 1, passes them through a radial or per-axis
 * distortion, and reads the source height at the warped position. Execute clamps its inputs,
 * translates the warp type into an algorithm number for Algorithm, and averages a grid of
 * supersample points per cell into a separate buffer. It then copies that buffer back into the map
 * and recalculates its properties. Cells whose samples all fall outside the map, or are rejected
 * by Algorithm, take the map's Low value.
 */
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    class LensWarp
    {
        #region Enumarations
        public enum EWarpType
        {
            SquareRoot = 0,
            SineCartesian,
            SquareCartesian,
            Cartesian,
            Logarithmic,
        }
        #endregion Enumarations

        #region Constants
        /// <summary>
        /// Parameters are integers from 1 to 1000, which Execute scales by 0.001 to give 0.001 to
        /// 1.0. The default of 450 gives 0.45.
        /// </summary>
        public const int PARAMETER_DEFAULT = 450;
        public const int PARAMETER_MINIMUM = 1;
        public const int PARAMETER_MAXIMUM = 1000;
        /// <summary>
        /// Supersample level s gives s + 1 sample points per axis, so level 0 samples once per cell
        /// and level 3 samples 16 times.
        /// </summary>
        public const int SUPERSAMPLE_DEFAULT = 1;
        public const int SUPERSAMPLE_MINIMUM = 0;
        public const int SUPERSAMPLE_MAXIMUM = 3;

        public const EWarpType WARPTYPE_DEFAULT = EWarpType.SquareRoot;
        public const EWarpType WARPTYPE_MINIMUM = EWarpType.SquareRoot;
        public const EWarpType WARPTYPE_MAXIMUM = EWarpType.Logarithmic;
        public const int WARPTYPE_COUNT = 5;

        /// <summary>
        /// Display names in the same order as EWarpType, so index i names the member with value i.
        /// </summary>
        public static string[] WarpTypeList =
        {
            "Square Root",
            "Sine Cartesian",
            "Square Cartesian",
            "Cartesian",
            "Logarithmic",
        };
        #endregion Constants

        public void Execute(
            Datamap cDatamap,
            EWarpType eWarpType,
            int iParameter1,
            int iParameter2,
            int iSuperSample,
            BackgroundWorker cBackgroundWorker
        )
        {
            // These starting values are replaced below: the switch sets the algorithm for every
            // clamped warp type, and parameters 1 and 2 are rescaled. fParam3 keeps 0.3.
            int iAlgorithm = 1;

            float fParam1 = 0.3f;
            float fParam2 = 0.3f;
            float fParam3 = 0.3f;
            int iSupersampleCount = 2;

            float fSupersampleOffset = 1.0f;

            // Nothing is done for a missing or empty map, or one with zero altitude range.
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return;
            }

            if ((int)eWarpType < (int)EWarpType.SquareRoot)
            {
                eWarpType = EWarpType.SquareRoot;
            }

            if ((int)eWarpType > (int)EWarpType.Logarithmic)
            {
                eWarpType = EWarpType.Logarithmic;
            }

            if (iParameter1 < PARAMETER_MINIMUM)
            {
                iParameter1 = PARAMETER_MINIMUM;
            }

            if (iParameter1 > PARAMETER_MAXIMUM)
            {
                iParameter1 = PARAMETER_MAXIMUM;
            }

            if (iParameter2 < PARAMETER_MINIMUM)
            {
                iParameter2 = PARAMETER_MINIMUM;
            }

            if (iParameter2 > PARAMETER_MAXIMUM)
            {
                iParameter2 = PARAMETER_MAXIMUM;
            }

            if (iSuperSample < SUPERSAMPLE_MINIMUM)
            {
                iSuperSample = SUPERSAMPLE_MINIMUM;
            }

            if (iSuperSample > SUPERSAMPLE_MAXIMUM)
            {
                iSuperSample = SUPERSAMPLE_MAXIMUM;
            }

            // Each warp type selects one formula in Algorithm: SquareRoot uses 1, SineCartesian 5,
            // SquareCartesian 6, Cartesian 8 and Logarithmic 10.
            switch (eWarpType)
            {
                case EWarpType.SquareRoot:
                    iAlgorithm = 1;
                    break;
                case EWarpType.SineCartesian:
                    iAlgorithm = 5;
                    break;
                case EWarpType.SquareCartesian:
                    iAlgorithm = 6;
                    break;
                case EWarpType.Cartesian:
                    iAlgorithm = 8;
                    break;
                case EWarpType.Logarithmic:
                    iAlgorithm = 10;
                    break;
            }

            iSupersampleCount = iSuperSample + 1;
            fParam1 = iParameter1 * 0.001f;
            fParam2 = iParameter2 * 0.001f;

            // Low is the fill value for cells that receive no valid sample.
            float fMin = cDatamap.Low;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] afValue = cDatamap.Array;

            //Create a buffer to hold the resize datamap
            Datamap cResizeDatamap = new Datamap();

            //Perform the warp operation
            if (!cResizeDatamap.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return;
            }

            float[][] afValueResize = cResizeDatamap.Array;

            // The progress interval is the row count, and progress is reported once per output
            // row.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            for (int iC = 0; iC < iLength; iC++)
            {
                for (int iB = 0; iB < iWidth; iB++)
                {
                    bool bValueType = false;
                    float fValue = 0;
                    float fAlgX,
                        fAlgY;

                    // Every output cell starts at Low, so it keeps that value when no sample lands
                    // inside the source.
                    afValueResize[iC][iB] = fMin;

                    for (int iY = 0; iY < iSupersampleCount; iY++)
                    {
                        // The outer index offsets the column coordinate and the inner index
                        // offsets the row coordinate, by fractions i / n of a cell, such as 0,
                        // 0.25, 0.5 and 0.75 for n = 4. With width 100, column 75 and a single
                        // sample, fX = 2 * 75 / 100 - 1 = 0.5.
                        float fX = 2 * (iB + ((float)iY / iSupersampleCount)) / iWidth - 1;

                        fX /= fSupersampleOffset;
                        for (int iX = 0; iX < iSupersampleCount; iX++)
                        {
                            float fY = 2 * (iC + ((float)iX / iSupersampleCount)) / iLength - 1;
                            fY /= fSupersampleOffset;
                            // A false result means the point has no source position, so it
                            // contributes nothing.
                            if (Algorithm(iAlgorithm, fParam1, fParam2, fParam3, fX, fY, out fAlgX, out fAlgY))
                            {
                                // Converts from -1..1 back to indices by truncation. Continuing
                                // the example, SquareRoot moves 0.5 on the axis to about 0.707,
                                // which is column (int)(50 * 1.707) = 85, so the middle of the map
                                // is spread outward.
                                int iC0 = (int)(0.5f * iLength * (fAlgY + 1.0f));
                                int iB0 = (int)(0.5f * iWidth * (fAlgX + 1.0f));

                                // Warped points outside the grid are skipped, which also keeps the
                                // array index in range.
                                if (iB0 >= 0 && iB0 < iWidth && iC0 >= 0 && iC0 < iLength)
                                {
                                    fValue += afValue[iC0][iB0];
                                    bValueType = true;
                                }
                            }
                        }
                    }

                    if (bValueType)
                    {
                        // The sum is divided by the full n * n count, including skipped samples,
                        // so cells with partial coverage are scaled by the share of samples that
                        // landed.
                        afValueResize[iC][iB] = fValue / (iSupersampleCount * iSupersampleCount);
                    }
                }

                BackgroundWorkerProgress.Report.ReportProgress(iC, cBackgroundWorker);
            }

            // Copy writes the result into the map's contents, after which the buffer is released.
            cDatamap.Copy(cResizeDatamap);
            cResizeDatamap.Release();
            cResizeDatamap = null;

            cDatamap.CalculateProperties();
        }

        /// <summary>
        /// Takes a point with both axes in -1..1 and returns its warped position. The polar radius
        /// and angle are computed once for the radial formulas, and a false result rejects the
        /// point.
        /// </summary>
        private bool Algorithm(int iAlgorithm, float fParam1, float fParam2, float fParam3, float fX, float fY, out float fXNew, out float fYNew)
        {
            // -1 < fX/fY < 1
            float fPhi,
                fR;

            float fRSquared = (fX * fX) + (fY * fY);
            fR = (float)System.Math.Sqrt(fRSquared);

            // Compute Phi
            fPhi = (float)System.Math.Atan2(fY, fX);

            fXNew = 0;
            fYNew = 0;

            switch (iAlgorithm)
            {
                // Unknown algorithm numbers leave the point where it is.
                default:
                    fXNew = fX;
                    fYNew = fY;
                    break;

                case 1:
                    {
                        // Taking the square root of the radius moves a radius of 0.25 out to 0.5,
                        // while corner radii above 1 move inward.
                        fR = (float)System.Math.Sqrt(fR);
                        fXNew = (float)(fR * System.Math.Cos(fPhi));
                        fYNew = (float)(fR * System.Math.Sin(fPhi));
                        break;
                    }

                case 2:
                    {
                        // Arcsine is undefined for a radius beyond 1, so points outside the unit
                        // circle are rejected.
                        if (fR > 1)
                        {
                            return false;
                        }

                        // 1.5707963... is π/2, so the scaled result stays within 0 to 1.
                        fR = (float)(System.Math.Asin(fR) / 1.5707963267948966192313216916398d);
                        fXNew = (float)(fR * System.Math.Cos(fPhi));
                        fYNew = (float)(fR * System.Math.Sin(fPhi));
                        break;
                    }

                case 3:
                    {
                        if (fR > 1)
                        {
                            return false;
                        }

                        // The sine of π/2 times the radius keeps radius 1 fixed and moves radius
                        // 0.5 out to about 0.707.
                        fR = (float)System.Math.Sin(1.5707963267948966192313216916398d * fR);
                        fXNew = (float)(fR * System.Math.Cos(fPhi));
                        fYNew = (float)(fR * System.Math.Sin(fPhi));
                        break;
                    }

                case 4:
                    {
                        if (fR > 1)
                        {
                            return false;
                        }

                        // The radius is raised to the power fParam1, with points beyond radius 1
                        // already rejected.
                        fR = (float)System.Math.Pow(fR, fParam1);
                        fXNew = (float)(fR * System.Math.Cos(fPhi));
                        fYNew = (float)(fR * System.Math.Sin(fPhi));
                        break;
                    }

                case 5:
                    {
                        // Applied to each axis rather than to the radius: 0.5 becomes about 0.707,
                        // and ±1 stays ±1.
                        fXNew = (float)System.Math.Sin(1.5707963267948966192313216916398d * fX);
                        fYNew = (float)System.Math.Sin(1.5707963267948966192313216916398d * fY);
                        break;
                    }

                case 6:
                    {
                        // Squares each axis while keeping its sign, so 0.5 becomes 0.25 and -0.5
                        // becomes -0.25.
                        fXNew = fX * fX * System.Math.Sign(fX);
                        fYNew = fY * fY * System.Math.Sign(fY);
                        break;
                    }

                case 7:
                    {
                        // Arcsine on each axis, divided by π/2.
                        fXNew = (float)(System.Math.Asin(fX) / 1.5707963267948966192313216916398d);
                        fYNew = (float)(System.Math.Asin(fY) / 1.5707963267948966192313216916398d);
                        break;
                    }

                case 8:
                    {
                        // Scales by (1 - p * r²) / (1 - p). With p at 0.45, the point (0.5, 0) has
                        // r² of 0.25 and moves to 0.5 * 0.8875 / 0.55 ≈ 0.807, while (1, 0) stays
                        // at 1.
                        fXNew = fX * (1 - (fParam1 * fRSquared)) / (1 - fParam1);
                        fYNew = fY * (1 - (fParam1 * fRSquared)) / (1 - fParam1);
                        break;
                    }

                case 9:
                    {
                        float fXTmp, fYTmp, fControl;
                        // Divides by 1 - p * r² and rejects results outside the open -1..1 square.
                        // It then repeats the division using the radius of that intermediate
                        // point, and rejects a denominator near zero.
                        fControl = 1 - fParam1 * fRSquared;
                        fXTmp = fX / (fControl);
                        fYTmp = fY / (fControl);

                        if (
                            fXTmp <= -1 || fXTmp >= 1 ||
                            fYTmp <= -1 || fYTmp >= 1)
                        {
                            return false;
                        }

                        fControl = 1 - (fParam1 * ((fXTmp * fXTmp) + (fYTmp * fYTmp)));

                        if (System.Math.Abs(fControl) < 0.000001f)
                        {
                            return false;
                        }

                        fXNew = fX / (fControl);
                        fYNew = fY / (fControl);
                        break;
                    }

                case 10:
                    {
                        // The radius becomes p1 * 10^(p2 * r) - p1, so radius 0 stays 0. With both
                        // parameters at 0.45, radius 1 becomes 0.45 * 2.818 - 0.45 ≈ 0.818.
                        fR = (float)(fParam1 * (System.Math.Pow(10, fParam2 * fR)) - fParam1);
                        fXNew = (float)(fR * System.Math.Cos(fPhi));
                        fYNew = (float)(fR * System.Math.Sin(fPhi));
                        break;
                    }

                case 11:
                    {
                        // A cubic in the radius, with fParam3 as the linear term.
                        fR = (fParam1 * fRSquared * fR) + (fParam2 * fRSquared) + (fParam3 * fR);
                        fXNew = (float)(fR * System.Math.Cos(fPhi));
                        fYNew = (float)(fR * System.Math.Sin(fPhi));
                        break;
                    }

                case 12:
                    {
                        fR = (float)(-0.5 * fParam1 * (System.Math.Exp(-2 * fR / fParam1) - 1) / (System.Math.Exp(-fR / fParam1)));
                        fXNew = (float)(fR * System.Math.Cos(fPhi));
                        fYNew = (float)(fR * System.Math.Sin(fPhi));
                        break;
                    }

                case 13:
                    {
                        // Keeps the radius and turns the angle by fParam1 radians.
                        fXNew = (float)(fR * System.Math.Cos(fPhi + fParam1));
                        fYNew = (float)(fR * System.Math.Sin(fPhi + fParam1));
                        break;
                    }
            }
            return true;
        }
    }
}
