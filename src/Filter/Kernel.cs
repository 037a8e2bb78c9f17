/*
 * Rescales a float weight array in place so its first iKernelSize entries, or its square
 * iKernelSize by iKernelSize block, sum to 1. One pass sums the entries and a second divides each
 * entry by that sum. For example, {1, 2, 1} sums to 4 and becomes {0.25, 0.5, 0.25}.
 */
namespace QUAMERA.HMES.Filter
{
    static class Kernel
    {
        public static void Normalize( float[] faKernel, int iKernelSize )
        {
            int iIndex;
            float fSum = 0.0f;

            for( iIndex = 0 ; iIndex < iKernelSize ; iIndex++ )
            {
                fSum += faKernel[iIndex];
            }
            for( iIndex = 0 ; iIndex < iKernelSize ; iIndex++ )
            {
                faKernel[iIndex] /= fSum;
            }
        }

        /// <summary>
        /// Both indexes run to iKernelSize, so the kernel must be square. A zero sum gives infinity
        /// or NaN rather than an exception.
        /// </summary>
        public static void Normalize( float[,] faKernel, int iKernelSize )
        {
            int iX, iY;
            float fSum = 0.0f;

            for( iY = 0 ; iY < iKernelSize ; iY++ )
            {
                for( iX = 0 ; iX < iKernelSize ; iX++ )
                {
                    fSum += faKernel[iX,iY];
                }
            }
            for( iY = 0 ; iY < iKernelSize ; iY++ )
            {
                for( iX = 0 ; iX < iKernelSize ; iX++ )
                {
                    faKernel[iX,iY] /= fSum;
                }
            }
        }
    }
}
