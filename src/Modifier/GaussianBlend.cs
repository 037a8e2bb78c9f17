/*
 * Blurs a rectangular region of a flat, row-major float array, where the element at (x, y) is at
 * index y × width + x. The blur runs as separable horizontal and vertical passes of a
 * one-dimensional weight kernel. The kernel has 2×radius+1 taps; the off-centre taps come from
 * Interpolate.GaussianAlpha scaled by strength, and the centre tap is fixed at 1. The taps are
 * then normalised so they sum to 1. ValidateParameters clamps every input first. Each pass writes
 * into a scratch copy, and cells outside the region are copied through unchanged. Samples that
 * fall past the array's edge are either clamped or wrapped, depending on the edge style.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.Filter;

namespace QUAMERA.HMES.Modifier
{
    internal class GaussianBlend
    {
        public const int RADIUS_MINIMUM = 0;
        public const int RADIUS_MAXIMUM = 256;
        public const int RADIUS_DEFAULT = 1;

        public const int STRENGTH_MINIMUM = 0;
        public const int STRENGTH_MAXIMUM = 100;
        public const int STRENGTH_DEFAULT = 0;

        public const int OFFSET_MINIMUM = 0;
        public const int OFFSET_DEFAULT = 0;

        public const int REGION_MINIMUM = 3;

        public enum EEdgeStyle { Extend, Wrap };
        public const EEdgeStyle EDGESTYLE_MINIMUM = EEdgeStyle.Extend;
        public const EEdgeStyle EDGESTYLE_MAXIMUM = EEdgeStyle.Wrap;
        public const EEdgeStyle EDGESTYLE_DEFAULT = EEdgeStyle.Extend;
        public const int EDGESTYLE_COUNT = 2;

        /// <summary>
        /// Display names whose order matches EEdgeStyle.
        /// </summary>
        public static string[] EdgeStyleList = new string[]
        {
            Resources.z_EdgeStyle_Extend,
            Resources.z_EdgeStyle_Wrap
        };

        public GaussianBlend()
        {
        }

        public bool Execute(Datamap cDatamap, EEdgeStyle eEdgeStyle, int iRadius, int iStrength, int iBlurXOffset, int iBlurYOffset, int iBlurWidth, int iBlurLength, bool nDoHorizontalPass, bool nDoVerticalPass, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            ValidateParameters(cDatamap.Width, cDatamap.Length, ref eEdgeStyle, ref iRadius, ref iStrength, ref iBlurXOffset, ref iBlurYOffset, ref iBlurWidth, ref iBlurLength);

            if (iRadius == 0)
            {
                // Nothing to do.
                return true;
            }

            if (iStrength == 0)
            {
                // Nothing to do.
                return true;
            }

            return true;
        }

        /// <summary>
        /// Returns false for a null or empty array, and also when the scratch buffer cannot be
        /// allocated. Otherwise it returns true after blurring faArray in place.
        /// </summary>
        public bool Execute(float[] faArray, int iArrayWidth, int iArrayLength, EEdgeStyle eEdgeStyle, int iRadius, int iStrength, int iBlurXOffset, int iBlurYOffset, int iBlurWidth, int iBlurLength, bool nDoHorizontalPass, bool nDoVerticalPass, BackgroundWorker cBackgroundWorker)
        {
            if (Arrayx.IsNullOrEmpty(faArray))
            {
                return false;
            }

            ValidateParameters(iArrayWidth, iArrayLength, ref eEdgeStyle, ref iRadius, ref iStrength, ref iBlurXOffset, ref iBlurYOffset, ref iBlurWidth, ref iBlurLength);

            if (iRadius == 0)
            {
                // Nothing to do.
                return true;
            }

            if (iStrength == 0)
            {
                // Nothing to do.
                return true;
            }

            // The product is used as the element count of both the scratch copy and the final
            // Array.Copy.
            int iArraySize = iArrayWidth * iArrayLength;

            int x1, x2, x3, y1, y2;
            int i;
            int iMatrixSize;
            float fAlpha;
            float fFactorTotal;
            float[] faArrayCopy;
            float fSigma, fSigma2, fDistanceFromCenter;

            try
            {
                faArrayCopy = new float[iArraySize];
            }
            catch (OutOfMemoryException cEx)
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError, cEx);
                return false;
            }

            // Matrix size is a formula based on iRadius.
            iMatrixSize = (iRadius * 2) + 1;

            // Calculate the blur strength coefficient.
            fFactorTotal = (float)iStrength / 100;

            // Dynamically allocate the Matrix array.
            float[] faMatrix = new float[iMatrixSize];

            // Calculate the weighting factors to be used to apply the Gaussian Blur.
            fSigma = iRadius;
            // The value passed to GaussianAlpha is half the radius.
            fSigma2 = fSigma / 2.0f;

            for (x2 = 0; x2 < iMatrixSize; x2++)
            {
                // Each tap is evaluated at its own centre (x2 + 0.5) against the kernel centre
                // (radius + 0.5).
                fDistanceFromCenter = Filter.Interpolate.GaussianAlpha((float)iRadius + 0.5f, (float)x2 + 0.5f, (float)iRadius + 0.5f, fSigma2);

                faMatrix[x2] = fDistanceFromCenter * fFactorTotal;
            }
            // The centre tap is forced to 1 after the strength scaling. Because of this, a lower
            // strength shrinks only the neighbouring weights relative to the centre, which gives a
            // weaker blur once the taps are normalised.
            faMatrix[iRadius] = 1.0f;

            // Now normalize the weightings so their sum is 1.0.
            fFactorTotal = 0.0f;
            // Summing the taps and dividing each by the sum makes them add up to 1. This keeps a
            // flat area at its original value.
            for (x2 = 0; x2 < iMatrixSize; x2++)
            {
                fFactorTotal += faMatrix[x2];
            }
            for (x2 = 0; x2 < iMatrixSize; x2++)
            {
                faMatrix[x2] /= fFactorTotal;
            }

            // The region is the half-open range from the offset to offset plus extent on each
            // axis, cut off at the array size. For example, an offset of 90 with width 20 on a
            // 100-wide array covers columns 90 to 99.
            int iArea1X1 = iBlurXOffset;
            if (iArea1X1 < 0)
            {
                iArea1X1 = 0;
            }
            int iArea2X2 = (iBlurXOffset + iBlurWidth);
            if (iArea2X2 > iArrayWidth)
            {
                iArea2X2 = iArrayWidth;
            }

            int iArea1Y1 = iBlurYOffset;
            if (iArea1Y1 < 0)
            {
                iArea1Y1 = 0;
            }
            int iArea2Y2 = (iBlurYOffset + iBlurLength);
            if (iArea2Y2 > iArrayLength)
            {
                iArea2Y2 = iArrayLength;
            }

            // The progress total is one array length per enabled pass. For example, 100 rows with
            // both passes enabled gives 200.
            i = 0;
            if (nDoHorizontalPass)
            {
                i += iArrayLength;
            }
            if (nDoVerticalPass)
            {
                i += iArrayLength;
            }

            BackgroundWorkerProgress.Report.SetReportProgressInterval(i);

            if (nDoHorizontalPass)
            {
                for (y1 = 0; y1 < iArrayLength; y1++)
                {
                    for (x1 = 0; x1 < iArrayWidth; x1++)
                    {
                        if (x1 < iArea1X1 || x1 >= iArea2X2 || y1 < iArea1Y1 || y1 >= iArea2Y2)
                        {
                            // Outside the blur area.
                            faArrayCopy[(y1 * iArrayWidth) + x1] = faArray[(y1 * iArrayWidth) + x1];
                        }
                        else
                        {
                            // Inside the blur area.
                            fAlpha = 0;

                            for (x2 = 0; x2 < iMatrixSize; x2++)
                            {
                                // The tap offset x2 - radius runs from -radius to +radius around
                                // x1.
                                x3 = x1 + (x2 - iRadius);

                                switch (eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        // Extend passes the index to ClampIndexToBounds, and Wrap
                                        // passes it to WrapIndexToBounds.
                                        x3 = Arrayx.ClampIndexToBounds(x3, iArrayWidth);
                                        break;
                                    case EEdgeStyle.Wrap:
                                        x3 = Arrayx.WrapIndexToBounds(x3, iArrayWidth);
                                        break;
                                }

                                fAlpha += faMatrix[x2] * faArray[(y1 * iArrayWidth) + x3];
                            }

                            faArrayCopy[(y1 * iArrayWidth) + x1] = fAlpha;
                        }
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y1, cBackgroundWorker);
                }

                if (nDoVerticalPass)
                {
                    // The horizontal result is copied back into faArray so that the vertical pass
                    // reads blurred rows. The vertical pass then overwrites faArrayCopy.
                    Array.Copy(faArrayCopy, faArray, iArraySize);
                }
            }

            if (nDoVerticalPass)
            {
                for (y1 = 0; y1 < iArrayLength; y1++)
                {
                    for (x1 = 0; x1 < iArrayWidth; x1++)
                    {
                        if (x1 < iArea1X1 || x1 >= iArea2X2 || y1 < iArea1Y1 || y1 >= iArea2Y2)
                        {
                            // Outside the blur area.
                            faArrayCopy[(y1 * iArrayWidth) + x1] = faArray[(y1 * iArrayWidth) + x1];
                        }
                        else
                        {
                            // Inside the blur area.
                            fAlpha = 0;

                            for (x2 = 0; x2 < iMatrixSize; x2++)
                            {
                                y2 = y1 + (x2 - iRadius);

                                switch (eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        y2 = Arrayx.ClampIndexToBounds(y2, iArrayLength);
                                        break;
                                    case EEdgeStyle.Wrap:
                                        y2 = Arrayx.WrapIndexToBounds(y2, iArrayLength);
                                        break;
                                }

                                // The vertical pass samples down the column x1, with the row index
                                // found the same way as in the horizontal pass.
                                fAlpha += faMatrix[x2] * faArray[(y2 * iArrayWidth) + x1];
                            }

                            faArrayCopy[(y1 * iArrayWidth) + x1] = fAlpha;
                        }
                    }

                    if (!nDoHorizontalPass)
                    {
                        BackgroundWorkerProgress.Report.ReportProgress(y1, cBackgroundWorker);
                    }
                    else
                    {
                        // When both passes run, the vertical pass continues the progress count
                        // after the horizontal rows. With 100 rows it reports 100 to 199.
                        BackgroundWorkerProgress.Report.ReportProgress(iArrayLength + y1, cBackgroundWorker);
                    }
                }
            }

            // The last pass's output, held in the scratch copy, is written back into the caller's
            // array.
            Array.Copy(faArrayCopy, faArray, iArraySize);

            faArrayCopy = null;

            return true;
        }

        /// <summary>
        /// Clamps the edge style to the enum's range, the radius to 0 to 256 and the strength to 0
        /// to 100. It clamps the offsets to a valid index inside the array, and the region extent
        /// to at least 3 and at most the array size. Every argument is passed by ref, so the caller
        /// continues with the clamped values.
        /// </summary>
        public void ValidateParameters(int iArrayWidth, int iArrayLength, ref EEdgeStyle eEdgeStyle, ref int iRadius, ref int iStrength, ref int iBlurXOffset, ref int iBlurYOffset, ref int iBlurWidth, ref int iBlurLength)
        {
            if (eEdgeStyle < EEdgeStyle.Extend)
            {
                eEdgeStyle = EEdgeStyle.Extend;
            }
            if (eEdgeStyle > EEdgeStyle.Wrap)
            {
                eEdgeStyle = EEdgeStyle.Wrap;
            }

            iRadius = Numberx.Clamp(iRadius, RADIUS_MINIMUM, RADIUS_MAXIMUM);

            iStrength = Numberx.Clamp(iStrength, STRENGTH_MINIMUM, STRENGTH_MAXIMUM);

            iBlurXOffset = Numberx.Clamp(iBlurXOffset, OFFSET_MINIMUM, iArrayWidth - 1);

            iBlurYOffset = Numberx.Clamp(iBlurYOffset, OFFSET_MINIMUM, iArrayLength - 1);

            iBlurWidth = Numberx.Clamp(iBlurWidth, REGION_MINIMUM, iArrayWidth);

            iBlurLength = Numberx.Clamp(iBlurLength, REGION_MINIMUM, iArrayLength);
        }
    }
}
