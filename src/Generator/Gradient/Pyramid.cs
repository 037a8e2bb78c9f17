/*
 * Paints a square-based pyramid of falling values around a centre cell. After clamping the inputs
 * and an optional full-map flood, Execute writes the start value at the centre. Four passes then
 * run, up, down, right and left. Each draws one row or column per step, widens it by one cell on
 * each side and lowers the value by a fixed step, stopping at the end value or the map edge. The
 * passes meet on the diagonals with equal values, so a cell d steps away along its larger axis
 * gets start minus d steps. CalculateProperties runs last.
 */
using System;

namespace QUAMERA.HMES.Generator.Gradient
{
    class Pyramid
    {
        public const int PYRAMID_XY_MINIMUM = -500000;
        public const int PYRAMID_XY_MAXIMUM = 500000;
        public const int PYRAMID_XY_DEFAULT = 0;
        public const int PYRAMID_SIZE_MINIMUM = 5;
        public const int PYRAMID_SIZE_MAXIMUM = 1000000;
        public const int PYRAMID_SIZE_DEFAULT = 5;
        public const float PYRAMID_VALUE_MINIMUM = 0.0f;
        public const float PYRAMID_VALUE_MAXIMUM = 100.0f;
        public const float PYRAMID_VALUE_DEFAULT = 0.0f;
        public const bool PYRAMID_FILLOUTSIDE_DEFAULT = false;

        //=====================================================================================================

        public void
        Execute(Datamap cDatamap, int iX, int iY, int iSize, float fStartValue, float fEndValue, bool nFillOutside, float fFillValue)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) return;

            //-----------------------------------------------

            // Validate iX
            if (iX < PYRAMID_XY_MINIMUM) iX = PYRAMID_XY_MINIMUM;
            if (iX > PYRAMID_XY_MAXIMUM) iX = PYRAMID_XY_MAXIMUM;

            // Validate iY
            if (iY < PYRAMID_XY_MINIMUM) iY = PYRAMID_XY_MINIMUM;
            if (iY > PYRAMID_XY_MAXIMUM) iY = PYRAMID_XY_MAXIMUM;

            // Validate iSize
            if (iSize < PYRAMID_SIZE_MINIMUM) iSize = PYRAMID_SIZE_MINIMUM;
            if (iSize > PYRAMID_SIZE_MAXIMUM) iSize = PYRAMID_SIZE_MAXIMUM;

            // Validate fStartValue
            if (fStartValue < PYRAMID_VALUE_MINIMUM) fStartValue = PYRAMID_VALUE_MINIMUM;
            if (fStartValue > PYRAMID_VALUE_MAXIMUM) fStartValue = PYRAMID_VALUE_MAXIMUM;

            // Validate fEndValue
            if (fEndValue < PYRAMID_VALUE_MINIMUM) fEndValue = PYRAMID_VALUE_MINIMUM;
            if (fEndValue > PYRAMID_VALUE_MAXIMUM) fEndValue = PYRAMID_VALUE_MAXIMUM;

            // Validate fFillValue
            if (fFillValue < PYRAMID_VALUE_MINIMUM) fFillValue = PYRAMID_VALUE_MINIMUM;
            if (fFillValue > PYRAMID_VALUE_MAXIMUM) fFillValue = PYRAMID_VALUE_MAXIMUM;

            //-----------------------------------------------


            int iMaximumX = cDatamap.Width - 1; // 0 .. X < width
            int iMaximumY = cDatamap.Length - 1; // 0 .. Y < length
            
            if (nFillOutside) cDatamap.Fill(fFillValue); // Color outside

            // The center is clamped only to the constant range, not to the map, so a center
            // outside the grid is not written; the outside fill above runs first so the
            // pyramid overwrites it.
            if (iX >= 0 && iX <= iMaximumX && iY >= 0 && iY <= iMaximumY) cDatamap.Array[iY][iX] = fStartValue; // Center point

            //=================================================================

            float fHalfSize = ((float)iSize - 1.0f) / 2.0f;

            int iXLeft, iXRight, iRow;

            // The first ring spans the centre column and one cell on either side, clamped to 0 and
            // iMaximumX.
            iXLeft = iX - 1;
            if (iXLeft < 0) iXLeft = 0;

            iXRight = iX + 1;
            if (iXRight > iMaximumX) iXRight = iMaximumX;


            //----------------

            float fData;
            float fDelta;
            int A;

            //----------------

            fDelta = PYRAMID_VALUE_MAXIMUM / fHalfSize;

            iRow = iY - 1;
            if (iRow >= 0)
            {
                fData = fStartValue - fDelta;
                // If even the first ring would not be above the end value, this pass draws nothing
                // and only the centre cell appears in this direction.
                if (fData > fEndValue)
                {
                    do
                    {
                        // When the centre lies below the map, the row can still be off the grid
                        // here, so writes are skipped until it comes into range while the loop
                        // keeps stepping toward it.
                        if (iRow <= iMaximumY) for (A = iXLeft; A <= iXRight; A++) cDatamap.Array[iRow][A] = fData;

                        // The clamped edges stop widening at the map border, so the span always
                        // stays within the columns of the map.
                        iXLeft--;
                        if (iXLeft < 0) iXLeft = 0;

                        iXRight++;
                        if (iXRight > iMaximumX) iXRight = iMaximumX;

                        iRow--;
                        if (iRow < 0) break; // Top

                        fData -= fDelta;
                    } while (!(fData <= fEndValue) && (iRow > 0));
                }
            }

            //------

            iXLeft  = iX - 1;
            if (iXLeft < 0) iXLeft = 0;

            iXRight = iX + 1;
            if (iXRight > iMaximumX) iXRight = iMaximumX;

            iRow = iY + 1;
            if (iRow <= iMaximumY)
            {
                fData = fStartValue - fDelta;
                if (fData > fEndValue)
                {
                    do
                    {
                        // This mirrors the upward pass: the row counts up, and rows above the map
                        // are skipped while a centre above it steps down into range.
                        if (iRow >= 0) for (A = iXLeft; A <= iXRight; A++) cDatamap.Array[iRow][A] = fData;

                        iXLeft--;
                        if (iXLeft < 0) iXLeft = 0;

                        iXRight++;
                        if (iXRight > iMaximumX) iXRight = iMaximumX;

                        iRow++;
                        if (iRow > iMaximumY) break; // Bottom 

                        fData -= fDelta;
                    } while (!(fData <= fEndValue) && (iRow <= iMaximumY));
                }
            }

            //------

            int iYUp;
            int iYDown;

            // The column passes reset their own vertical span to one cell either side of the
            // centre, clamped to the map, and draw the left and right faces that the row passes
            // leave out.
            iYUp = iY - 1;
            if (iYUp < 0) iYUp = 0;

            iYDown = iY + 1;
            if (iYDown > iMaximumY) iYDown = iMaximumY;


            iXRight = iX + 1;
            if (iXRight <= iMaximumX)
            {
                fData = fStartValue - fDelta;
                if (fData > fEndValue)
                {
                    do
                    {
                        // Each step writes one column from iYUp to iYDown. The diagonal cells were
                        // already written by the row passes with this same value.
                        if (iXRight >= 0) for (iRow = iYUp; iRow <= iYDown; iRow++) cDatamap.Array[iRow][iXRight] = fData;

                        iYUp--;
                        if (iYUp < 0) iYUp = 0;

                        iYDown++;
                        if (iYDown > iMaximumY) iYDown = iMaximumY;

                        iXRight++;
                        if (iXRight > iMaximumX) break; // Right

                        fData -= fDelta;
                    } while (!(fData <= fEndValue) && (iXRight <= iMaximumX));
                }
            }

            //-----

            iYUp = iY - 1;
            if (iYUp < 0) iYUp = 0;

            iYDown = iY + 1;
            if (iYDown > iMaximumY) iYDown = iMaximumY;


            iXLeft = iX - 1;
            if (iXLeft >= 0)
            {
                fData = fStartValue - fDelta;
                if (fData > fEndValue)
                {
                    do
                    {
                        // The left pass mirrors the right one, stepping the column down toward 0.
                        if (iXLeft <= iMaximumX) for (iRow = iYUp; iRow <= iYDown; iRow++) cDatamap.Array[iRow][iXLeft] = fData;

                        iYUp--;
                        if (iYUp < 0) iYUp = 0;

                        iYDown++;
                        if (iYDown > iMaximumY) iYDown = iMaximumY;

                        iXLeft--;
                        if (iXLeft < 0) break; // Left

                        fData -= fDelta;
                    } while (!(fData <= fEndValue) && (iXLeft > 0));
                }
            }

            //-----------------------------------------------

            cDatamap.CalculateProperties();
        }


        //=====================================================================================================
    }
}
