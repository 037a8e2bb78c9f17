/*
 * Applies a square convolution kernel of size 3, 5, 7 or 9 to a datamap, using a scratch copy so
 * every output cell is computed from the unmodified source. Execute clamps the divisor, multiplier
 * and kernel elements, scales each integer element by the multiplier, and sums kernel-weighted
 * neighbours with coordinates held to the map's edges. It then divides by the divisor, limits the
 * result to 0 to 100, copies the scratch map back and recalculates properties. SetKernelCenter,
 * ValidateKernelSizeCount and ValidateParameters apply the same size and range rules for callers
 * that build the kernel array, except that the validators reset an unknown size to 5 where Execute
 * rejects it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Summary description for Convolution.
    /// </summary>
	class Convolution
    {
        #region Public Constants

        public const int KERNEL_SIZE_DEFAULT = 5;
        public const int KERNEL_COUNT_DEFAULT = KERNEL_SIZE_DEFAULT * KERNEL_SIZE_DEFAULT;

        public const int KERNEL_SIZE_MAXIMUM = 9;
        public const int KERNEL_COUNT_MAXIMUM = KERNEL_SIZE_MAXIMUM * KERNEL_SIZE_MAXIMUM;

        public const int KERNEL_DIVISOR_MINIMUM = 1;
        public const int KERNEL_DIVISOR_MAXIMUM = 999;
        public const int KERNEL_DIVISOR_DEFAULT = KERNEL_DIVISOR_MINIMUM;

        public const float KERNEL_MULTIPLIER_MINIMUM = -999.0f;
        public const float KERNEL_MULTIPLIER_MAXIMUM = 999.0f;
        public const float KERNEL_MULTIPLIER_DEFAULT = 1.0f;
        public const int KERNEL_MULTIPLIER_DECIMALPLACES = 2;
        public const float KERNEL_MULTIPLIER_INCREMENT = 0.01f;

        public const int KERNEL_ELEMENT_VALUE_MINIMUM = -999;
        public const int KERNEL_ELEMENT_VALUE_MAXIMUM = 999;
        public const int KERNEL_ELEMENT_VALUE_DEFAULT = 0;

        public const int KERNEL_TEXTBOX_MAXLENGTH = 4;

        /// <summary>
        /// For a size n kernel stored row by row, the centre index is (n * n - 1) / 2: 4 for 3, 12
        /// for 5, 24 for 7 and 40 for 9.
        /// </summary>
        public const int KERNEL3_CENTER_ELEMENT_INDEX = 4;
        public const int KERNEL5_CENTER_ELEMENT_INDEX = 12;
        public const int KERNEL7_CENTER_ELEMENT_INDEX = 24;
        public const int KERNEL9_CENTER_ELEMENT_INDEX = 40;
        public const int KERNEL_CENTER_ELEMENT_VALUE_DEFAULT = 1;

        public const bool KERNEL_AUTODIVISOR_DEFAULT = false;
        public const bool KERNEL_SYMMETRICAL_DEFAULT = false;

        #endregion Public Constants


        #region Private Constants

        private const float MIN = 0.0f;
        private const float MAX = 100.0f;

        /// <summary>
        /// Half the kernel size, rounded down; Execute subtracts it from each offset so the kernel
        /// window is centred on the target cell.
        /// </summary>
        private const int KERNEL3_CENTER = 1;
        private const int KERNEL5_CENTER = 2;
        private const int KERNEL7_CENTER = 3;
        private const int KERNEL9_CENTER = 4;

        #endregion Private Constants


        #region Public Methods

        /// <summary>
        /// iaKernel must hold at least size times size elements in row-major order, and its
        /// elements are clamped in place, so the caller's array may be changed. Returns false for a
        /// null, empty or zero-range map, an unsupported size, or a failed allocation, in each case
        /// before the map is written.
        /// </summary>
        public bool Execute(Datamap cDatamap, int iKernelSize, int iKernelCount, int iDivisor, float fMultiplier, int[] iaKernel, BackgroundWorker cBackgroundWorker)
        {
            #region Validate Parameters

            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            { return false; }

            // Only sizes 3, 5, 7 and 9 are accepted, and the count is reset to size times size, so
            // a mismatched count from the caller never decides how much of the array is read.
            switch (iKernelSize)
            {
                case 3:
                    if (iKernelCount != 9) { iKernelCount = 9; } break;     // 3 * 3         9

                case KERNEL_SIZE_DEFAULT:
                    if (iKernelCount != KERNEL_COUNT_DEFAULT) { iKernelCount = KERNEL_COUNT_DEFAULT; } break;   // 5 * 5   25

                case 7:
                    if (iKernelCount != 49) { iKernelCount = 49; } break;    // 7 * 7     49

                case KERNEL_SIZE_MAXIMUM:
                    if (iKernelCount != KERNEL_COUNT_MAXIMUM) { iKernelCount = KERNEL_COUNT_MAXIMUM; } break;    // 9 * 9     81

                default:
                    return false;
            }

            // The divisor is kept at least 1, so the division below never divides by zero.
            if (iDivisor < KERNEL_DIVISOR_MINIMUM)
            { iDivisor = KERNEL_DIVISOR_MINIMUM; }

            if (iDivisor > KERNEL_DIVISOR_MAXIMUM)
            { iDivisor = KERNEL_DIVISOR_MAXIMUM; }

            if (fMultiplier < KERNEL_MULTIPLIER_MINIMUM)
            { fMultiplier = KERNEL_MULTIPLIER_MINIMUM; }

            if (fMultiplier > KERNEL_MULTIPLIER_MAXIMUM)
            { fMultiplier = KERNEL_MULTIPLIER_MAXIMUM; }

            for (int j = 0; j < iKernelCount; j++)
            {
                if (iaKernel[j] < KERNEL_ELEMENT_VALUE_MINIMUM)
                { iaKernel[j] = KERNEL_ELEMENT_VALUE_MINIMUM; }

                if (iaKernel[j] > KERNEL_DIVISOR_MAXIMUM)
                { iaKernel[j] = KERNEL_ELEMENT_VALUE_MAXIMUM; }
            }

            #endregion Validate Parameters


            int a, b, i, k, x, y;
            float fAltitude;
            float[] afKernel;

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] afDatamap = cDatamap.Array;

            // The scratch map receives all results; writing into the source directly would let
            // already-filtered cells feed into their neighbours' sums.
            Datamap cDatamapCopy = new Datamap();
            if (!cDatamapCopy.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            float[][] afDatamapCopy = cDatamapCopy.Array;

            try
            {
                afKernel = new float[iKernelCount];
            }
            catch (OutOfMemoryException oOOMEx)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError, oOOMEx);
                return false;
            }


            #region Processing

            // Last valid column and row indices, used to hold neighbour coordinates inside the
            // map.
            int iC1 = iWidth - 1;
            int iL1 = iLength - 1;

            float fDivisor = iDivisor;


            // Each element is scaled once here: with multiplier 0.5, an element of 4 weights its
            // neighbour by 2.0.
            for (i = 0; i < iKernelCount; i++)
            {
                afKernel[i] = iaKernel[i] * fMultiplier;
            }



            int iC;

            switch (iKernelSize)
            {
                case 3: iC = KERNEL3_CENTER; break;// 1
                case KERNEL_SIZE_DEFAULT: iC = KERNEL5_CENTER; break; // 5x5
                case 7: iC = KERNEL7_CENTER; break;// 3
                case KERNEL_SIZE_MAXIMUM: iC = KERNEL9_CENTER; break;  // 9x9
                default: iC = KERNEL3_CENTER; break;// 1
            }


            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    fAltitude = 0.0f;

                    // b walks kernel rows and a walks kernel columns, so element b * size + a
                    // weights the neighbour b - centre rows and a - centre columns away.
                    for (b = 0; b < iKernelSize; b++)
                    {
                        for (a = 0; a < iKernelSize; a++)
                        {
                            k = x + a - iC;
                            i = y + b - iC;

                            // Out-of-range neighbours are replaced by the nearest edge cell: for a
                            // 3x3 kernel at cell (0, 0), offset (-1, -1) reads cell (0, 0) again,
                            // so the border is extended rather than treated as zero.
                            if (k < 0) { k = 0; }
                            if (k > iC1) { k = iC1; }

                            if (i < 0) { i = 0; }
                            if (i > iL1) { i = iL1; }

                            fAltitude += afKernel[b * iKernelSize + a] * afDatamap[i][k];
                        }
                    }

                    // With a 3x3 kernel of all ones, multiplier 1 and divisor 9, nine neighbours
                    // of 90 sum to 810 and the result is 90, a plain box average; results outside
                    // 0..100 are then clamped.
                    fAltitude /= fDivisor;

                    if (fAltitude < MIN) { fAltitude = MIN; }
                    if (fAltitude > MAX) { fAltitude = MAX; }

                    afDatamapCopy[y][x] = fAltitude;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            #endregion Processing



            // The scratch data replaces the map contents only after the whole pass; the scratch
            // map is released afterwards.
            cDatamap.Copy(cDatamapCopy);
            cDatamap.CalculateProperties();

            cDatamapCopy.Release();
            cDatamapCopy = null;
            afKernel = null;

            return true;
        }


        /// <summary>
        /// Writes iValue into the centre element for a supported size and does nothing for any
        /// other size; the array must be at least size times size long.
        /// </summary>
        public void SetKernelCenter(int iKernelSize, int[] iaKernel, int iValue)
        {
            switch (iKernelSize)
            {
                case 3:
                    iaKernel[KERNEL3_CENTER_ELEMENT_INDEX] = iValue;
                    break;

                case KERNEL_SIZE_DEFAULT:
                    iaKernel[KERNEL5_CENTER_ELEMENT_INDEX] = iValue;
                    break;

                case 7:
                    iaKernel[KERNEL7_CENTER_ELEMENT_INDEX] = iValue;
                    break;

                case KERNEL_SIZE_MAXIMUM:
                    iaKernel[KERNEL9_CENTER_ELEMENT_INDEX] = iValue;
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Unlike Execute, an unsupported size is not rejected but reset to the 5x5 default and its
        /// count, so the caller ends with a usable pair.
        /// </summary>
        public void ValidateKernelSizeCount(ref int iKernelSize, ref int iKernelCount)
        {
            switch (iKernelSize)
            {
                case 3:
                    if (iKernelCount != 9) { iKernelCount = 9; } return;     // 3 * 3         9

                case KERNEL_SIZE_DEFAULT:
                    if (iKernelCount != KERNEL_COUNT_DEFAULT) { iKernelCount = KERNEL_COUNT_DEFAULT; } return;   // 5 * 5   25

                case 7:
                    if (iKernelCount != 49) { iKernelCount = 49; } return;   // 7 * 7     49

                case KERNEL_SIZE_MAXIMUM:
                    if (iKernelCount != KERNEL_COUNT_MAXIMUM) { iKernelCount = KERNEL_COUNT_MAXIMUM; } return;  // 9 * 9     81

                default:
                    iKernelSize = KERNEL_SIZE_DEFAULT;
                    iKernelCount = KERNEL_COUNT_DEFAULT;
                    break;
            }
        }


        /// <summary>
        /// Applies Execute's corrections to the caller's variables and kernel array, except that an
        /// unsupported size falls back to 5x5; the array must hold at least the resulting count.
        /// </summary>
        public void ValidateParameters(ref int iKernelSize, ref int iKernelCount, ref int iDivisor, ref float fMultiplier, int[] iaKernel)
        {
            switch (iKernelSize)
            {
                case 3:
                    if (iKernelCount != 9) { iKernelCount = 9; } break;     // 3 * 3         9

                case KERNEL_SIZE_DEFAULT:
                    if (iKernelCount != KERNEL_COUNT_DEFAULT) { iKernelCount = KERNEL_COUNT_DEFAULT; } break;   // 5 * 5   25

                case 7:
                    if (iKernelCount != 49) { iKernelCount = 49; } break;    // 7 * 7     49

                case KERNEL_SIZE_MAXIMUM:
                    if (iKernelCount != KERNEL_COUNT_MAXIMUM) { iKernelCount = KERNEL_COUNT_MAXIMUM; } break;    // 9 * 9     81

                default:
                    iKernelSize = KERNEL_SIZE_DEFAULT;
                    iKernelCount = KERNEL_COUNT_DEFAULT;
                    break;
            }


            if (iDivisor < KERNEL_DIVISOR_MINIMUM)
            { iDivisor = KERNEL_DIVISOR_MINIMUM; }

            if (iDivisor > KERNEL_DIVISOR_MAXIMUM)
            { iDivisor = KERNEL_DIVISOR_MAXIMUM; }

            if (fMultiplier < KERNEL_MULTIPLIER_MINIMUM)
            { fMultiplier = KERNEL_MULTIPLIER_MINIMUM; }

            if (fMultiplier > KERNEL_MULTIPLIER_MAXIMUM)
            { fMultiplier = KERNEL_MULTIPLIER_MAXIMUM; }

            for (int i = 0; i < iKernelCount; i++)
            {
                if (iaKernel[i] < KERNEL_ELEMENT_VALUE_MINIMUM)
                { iaKernel[i] = KERNEL_ELEMENT_VALUE_MINIMUM; }

                if (iaKernel[i] > KERNEL_DIVISOR_MAXIMUM)
                { iaKernel[i] = KERNEL_ELEMENT_VALUE_MAXIMUM; }
            }
        }


        #endregion Public Methods
    }
}
