/*
 * Fills a rectangle with a top-to-bottom linear ramp, giving each row one value. The corner is
 * clamped into the map, and the width and length to 0..map size. The optional flood runs first,
 * and a zero width or length then ends the call. Otherwise Regionx.ConvertRectangleToCoordinate
 * gives the far corner, which is clamped to the map before the rows are painted and
 * CalculateProperties runs.
 */
using System;

namespace QUAMERA.HMES.Generator.Gradient
{
    class Vertical
    {
        public const int XY_MINIMUM = 0;
        public const int XY_MAXIMUM = 1000000;
        public const int XY_DEFAULT = 0;
        public const int SIZE_MINIMUM = 0;
        public const int SIZE_MAXIMUM = 1000000;
        public const int SIZE_DEFAULT = 1;
        public const float VALUE_MINIMUM = 0.0f;
        public const float VALUE_MAXIMUM = 100.0f;
        public const float VALUE_DEFAULT = 50.0f;
        public const bool FILLOUTSIDE_DEFAULT = false;

        //=====================================================================================================

        public void
        Execute(Datamap cDatamap, int iX, int iY, int iWidth, int iLength, float fStartValue, float fEndValue, bool nFillOutside, float fFillValue)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) return;

            //-----------------------------------------------

            int iMaximumX = (cDatamap.Width - 1); // 0 .. X < width
            int iMaximumY = (cDatamap.Length - 1); // 0 .. Y < length
            float[][] fData = cDatamap.Array;

            // Adjust iX
            if (iX < 0) iX = 0;
            if (iX > iMaximumX) iX = iMaximumX;

            // Adjust iY
            if (iY < 0) iY = 0;
            if (iY > iMaximumY) iY = iMaximumY;



            // Validate iWidth
            if (iWidth < 0) iWidth = 0;
            if (iWidth > cDatamap.Width) iWidth = cDatamap.Width;

            // Validate iLength
            if (iLength < 0) iLength = 0;
            if (iLength > cDatamap.Length) iLength = cDatamap.Length;



            // Validate fStartValue
            if (fStartValue < VALUE_MINIMUM) fStartValue = VALUE_MINIMUM;
            if (fStartValue > VALUE_MAXIMUM) fStartValue = VALUE_MAXIMUM;

            // Validate fEndValue
            if (fEndValue < VALUE_MINIMUM) fEndValue = VALUE_MINIMUM;
            if (fEndValue > VALUE_MAXIMUM) fEndValue = VALUE_MAXIMUM;

            // Validate fFillValue
            if (fFillValue < VALUE_MINIMUM) fFillValue = VALUE_MINIMUM;
            if (fFillValue > VALUE_MAXIMUM) fFillValue = VALUE_MAXIMUM;

            //-----------------------------------------------

            if (nFillOutside) cDatamap.Fill(fFillValue); // Color outside
            if (iWidth == 0) return; // Nothing to execute
            if (iLength == 0) return;

            //=================================================================

            int iX2, iY2;
            Regionx.ConvertRectangleToCoordinate(iX, iY, iWidth, iLength, out iX2, out iY2);
            // Clamping the far corner cuts off rows and columns that run past the map. The step
            // below still uses the full iLength, so the cut part of the ramp is simply not drawn.
            if (iX2 > iMaximumX) iX2 = iMaximumX;
            if (iY2 > iMaximumY) iY2 = iMaximumY;

            float fHeight = iLength;

            float fData2;
            // The step divides by the length, not by length - 1, so the last row stops one step
            // short of the end value. For example, start 100, end 0 and length 4 give rows of 100,
            // 75, 50 and 25.
            fData2 = (fStartValue - fEndValue) / fHeight;

            float fValue;
            fValue = fStartValue;

            for (int y = iY; y <= iY2; y++)
            {
                for (int x = iX; x <= iX2; x++)
                    fData[y][x] = fValue;

                fValue -= fData2;
            }

            //-----------------------------------------------

            cDatamap.CalculateProperties();
        }


        //=====================================================================================================
    }
}
