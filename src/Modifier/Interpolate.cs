/*
 * Enlarges a datamap by whole-number factors along its width and length, and fills the new cells
 * between original samples by stepping from each sample toward the next one, with optional random
 * jitter. Execute clamps its inputs and copies the originals onto a sparse grid in a separate
 * buffer. It then fills the length direction on the original columns only, fills the width
 * direction on every row, and finally reallocates the caller's datamap and copies the buffer into
 * it. GetNodeValue gives the step size per cell, and GetLerpValue turns that step into each filled
 * value.
 */
using System.ComponentModel;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Interpolates values between nodes
    /// </summary>
    class Interpolate
    {
        /// <summary>
        /// Multipliers are scale factors per axis: a multiplier of 4 makes that axis four times as
        /// many cells long.
        /// </summary>
        public const int MULTIPLIER_MINIMUM = 1;
        public const int MULTIPLIER_MAXIMUM = 32768;
        public const int MULTIPLIER_DEFAULT = 1;
        /// <summary>
        /// Variance is a percentage of the step between two nodes. At 200 the random offset can
        /// reach a full step in either direction.
        /// </summary>
        public const int VARIANCE_MINIMUM = 0;
        public const int VARIANCE_MAXIMUM = 200;
        public const int VARIANCE_DEFAULT = 0;

        /// <summary>
        /// Performs the interpolate opration on the datamap.
        /// This will resize the datamap and fill in the missing values using an interpolate algorithm.
        /// </summary>
        public bool Execute(
            Datamap cDatamap,
            int iWidthMultiplier,
            int iLengthMultiplier,
            int iVariance,
            BackgroundWorker cBackgroundWorker
        )
        {
            int iA,
                iB,
                iC;
            float fA,
                fB,
                fC,
                fD;
            int iWidth,
                iLength;
            float[][] afValue;

            // Returns false for a missing or empty map, and every later failure also returns
            // false. True means the map was either left as it was or fully resized.
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            if (iWidthMultiplier < MULTIPLIER_MINIMUM)
            {
                iWidthMultiplier = MULTIPLIER_MINIMUM;
            }

            if (iWidthMultiplier > MULTIPLIER_MAXIMUM)
            {
                iWidthMultiplier = MULTIPLIER_MAXIMUM;
            }

            if (iLengthMultiplier < MULTIPLIER_MINIMUM)
            {
                iLengthMultiplier = MULTIPLIER_MINIMUM;
            }

            if (iLengthMultiplier > MULTIPLIER_MAXIMUM)
            {
                iLengthMultiplier = MULTIPLIER_MAXIMUM;
            }

            if (iVariance < VARIANCE_MINIMUM)
            {
                iVariance = VARIANCE_MINIMUM;
            }

            if (iVariance > VARIANCE_MAXIMUM)
            {
                iVariance = VARIANCE_MAXIMUM;
            }

            // Caps each resized axis at about one million cells using integer division. For
            // example, width 4000 with multiplier 512 gives 2048000, so the multiplier drops to
            // 1000000 / 4000 = 250.
            if (cDatamap.Width * iWidthMultiplier > 1000000)
            {
                iWidthMultiplier = 1000000 / cDatamap.Width;
            }

            if (cDatamap.Length * iLengthMultiplier > 1000000)
            {
                iLengthMultiplier = 1000000 / cDatamap.Length;
            }

            //Do nothing in 1:1 ratio
            if (iWidthMultiplier == 1 && iLengthMultiplier == 1)
            {
                return true;
            }

            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;
            afValue = cDatamap.Array;
            // The new size is an exact multiple, so the original sample at (row r, column c) lands
            // at (r * iLengthMultiplier, c * iWidthMultiplier), leaving the cells between nodes to
            // be filled. For example, width 3 with multiplier 2 gives 6 columns, with nodes at 0,
            // 2 and 4.
            int iResizeWidth = iWidth * iWidthMultiplier;
            int iResizeLength = iLength * iLengthMultiplier;
            Datamap cResizeDatamap = new Datamap();

            //Allocate the resize buffer
            if (!cResizeDatamap.Allocate(iResizeWidth, iResizeLength))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            //Perform the interpolate operation
            float[][] afValueResize = cResizeDatamap.Array;
            // One generator is shared by both passes. GetLerpValue reads it only when iVariance is
            // above zero and the two nodes differ.
            System.Random cRandom = new System.Random();

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0);

            //Load the columns
            for (iC = 0; iC < iLength; iC++)
            {
                for (iB = 0; iB < iWidth; iB++)
                {
                    // Only node cells are written here. The passes below fill every other cell.
                    afValueResize[iC * iLengthMultiplier][iB * iWidthMultiplier] = afValue[iC][iB];
                }
            }

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 25);

            //Length resize
            if (iLengthMultiplier > 1)
            {
                for (iC = 0; iC < iLength; iC++)
                {
                    for (iB = 0; iB < iWidth; iB++)
                    {
                        // The length pass touches only node columns and leaves the cells between
                        // columns to the width pass. That is why the width pass must run second:
                        // it reads these filled rows as its nodes.
                        fA = afValueResize[iC * iLengthMultiplier][iB * iWidthMultiplier];

                        if (iC < iLength - 1)
                        {
                            fB = afValueResize[iC * iLengthMultiplier + iLengthMultiplier][
                                iB * iWidthMultiplier
                            ];
                        }
                        else
                        {
                            // The last node row has no successor, so it is paired with itself and
                            // the trailing iLengthMultiplier - 1 rows repeat its value. With
                            // length 3 and multiplier 2, row 5 copies row 4.
                            fB = fA;
                        }

                        fD = GetNodeValue(fA, fB, iLengthMultiplier);

                        for (iA = 1; iA < iLengthMultiplier; iA++)
                        {
                            fC = GetLerpValue(fA, fB, fD, iA, iVariance, cRandom);
                            afValueResize[iC * iLengthMultiplier + iA][iB * iWidthMultiplier] = fC;
                        }
                    }
                }
            }

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 50);

            //Width resize
            if (iWidthMultiplier > 1)
            {
                // The width pass runs over every resized row, including the rows just filled, so
                // each row's values at node columns act as nodes for the columns between them.
                for (iC = 0; iC < iResizeLength; iC++)
                {
                    for (iB = 0; iB < iWidth; iB++)
                    {
                        fA = afValueResize[iC][iB * iWidthMultiplier];

                        if (iB < iWidth - 1)
                        {
                            fB = afValueResize[iC][iB * iWidthMultiplier + iWidthMultiplier];
                        }
                        else
                        {
                            // The last node column repeats into the trailing columns, in the same
                            // way the last row did above.
                            fB = fA;
                        }

                        fD = GetNodeValue(fA, fB, iWidthMultiplier);

                        for (iA = 1; iA < iWidthMultiplier; iA++)
                        {
                            fC = GetLerpValue(fA, fB, fD, iA, iVariance, cRandom);
                            afValueResize[iC][iB * iWidthMultiplier + iA] = fC;
                        }
                    }
                }
            }
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75);

            //Copy to working datamap
            if (!cDatamap.Allocate(iResizeWidth, iResizeLength))
            {
                return false;
            }

            if (!cDatamap.Copy(cResizeDatamap))
            {
                return false;
            }
            // Recalculated after the copy so that the map's derived properties describe the
            // resized values.
            cDatamap.CalculateProperties();

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 100);

            //Free the resize buffer
            cResizeDatamap.Release();
            cResizeDatamap = null;

            return true;
        }

        /// <summary>
        /// Calculates the range of x - (x + 1)
        /// </summary>
        private float GetNodeValue(float fA, float fB, int iLerpCount)
        {
            // With equal nodes, GetLerpValue copies the value straight across. A multiplier below
            // 2 leaves no cells to fill.
            if (fA == fB)
            {
                return 0;
            }

            if (iLerpCount < 2)
            {
                return 0;
            }

            // The step is the absolute difference spread over the multiplier. Nodes 10 and 30 with
            // multiplier 4 give a step of 5, and GetLerpValue applies the direction.
            return System.Math.Abs((fA - fB)) / iLerpCount;
        }

        /// <summary>
        /// Gets the lerp value from x, x + 1
        /// </summary>
        private float GetLerpValue(
            float fA,
            float fB,
            float fNodeValue,
            int iNodeNumber,
            int iVariance,
            System.Random oRandom
        )
        {
            // Equal neighbours copy straight across with no jitter, even when variance is set.
            if (fA == fB)
            {
                return fA;
            }

            float fValue,
                fValueVariance;

            if (iVariance > 0)
            {
                // The jitter span is the step times variance/100, centred on zero. Step 5 with
                // variance 50 gives a span of 2.5, so the offset is drawn from -1.25 up to 1.25.
                fValueVariance = fNodeValue * ((float)iVariance / 100);
                fValueVariance = ((((float)oRandom.NextDouble()) * fValueVariance) - ((float)fValueVariance / 2));
            }
            else
            {
                fValueVariance = 0;
            }

            if (fA < fB)
            {
                // In the rising case the step times the position is added. Nodes 10 and 30 with
                // multiplier 4 give 15, 20 and 25 without jitter, and results above 100 are cut to
                // 100.
                fValue = (float)System.Math.Min(fA + (fNodeValue * iNodeNumber) + fValueVariance, 100);
            }
            else
            {
                // In the falling case the offset is subtracted and is floored at zero, so the
                // value never rises above fA. Nodes 30 and 10 give 25, 20 and 15.
                fValue = fA - (float)System.Math.Max((fNodeValue * iNodeNumber) + fValueVariance, 0);
            }

            return fValue;
        }
    }
}
