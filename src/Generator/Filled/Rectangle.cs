using System;

namespace QUAMERA.HMES.Generator.Filled
{
    /// <summary>
    /// Provides a way to write rectangle blobs to a datamap.
    /// </summary>
    class Rectangle
    {
        /// <summary>OFFSET_MINIMUM</summary>
        public const int OFFSET_MINIMUM = -1000000;
        /// <summary>OFFSET_MAXIMUM</summary>
        public const int OFFSET_MAXIMUM = 1000000;
        /// <summary>OFFSET_DEFAULT</summary>
        public const int OFFSET_DEFAULT = 0;

        /// <summary>SIZE_MINIMUM</summary>
        public const int SIZE_MINIMUM = 1;
        /// <summary>SIZE_MAXIMUM</summary>
        public const int SIZE_MAXIMUM = 1000000;
        /// <summary>SIZE_DEFAULT</summary>
        public const int SIZE_DEFAULT = 1;

        /// <summary>RECTANGLEVALUE_MINIMUM</summary>
        public const float RECTANGLEVALUE_MINIMUM = 0.0f;
        /// <summary>RECTANGLEVALUE_MAXIMUM</summary>
        public const float RECTANGLEVALUE_MAXIMUM = 100.0f;
        /// <summary>RECTANGLEVALUE_DEFAULT</summary>
        public const float RECTANGLEVALUE_DEFAULT = 50.0f;

        /// <summary>DOFILLOUTSIDE_DEFAULT</summary>
        public const bool DOFILLOUTSIDE_DEFAULT = false;
        /// <summary>OUTSIDEVALUE_MINIMUM</summary>
        public const float OUTSIDEVALUE_MINIMUM = 0.0f;
        /// <summary>OUTSIDEVALUE_MAXIMUM</summary>
        public const float OUTSIDEVALUE_MAXIMUM = 100.0f;
        /// <summary>OUTSIDEVALUE_DEFAULT</summary>
        public const float OUTSIDEVALUE_DEFAULT = 50.0f;

        /// <summary>
        /// Executes a rectangle to the specified datamap.
        /// </summary>
        /// <param name="cDatamap">The Datamap to use for execution.</param>
        /// <param name="iX">The x-offset of the rectangle.</param>
        /// <param name="iY">The y-offset of the rectangle.</param>
        /// <param name="iWidth">The width of the rectangle.</param>
        /// <param name="iLength">The length of the rectangle.</param>
        /// <param name="fRectangleValue">The value for the rectangle.</param>
        /// <param name="nFillOutside">Flag indicating whether to fill outside of the rectangle.</param>
        /// <param name="fOutsideValue">If filling outside, the value to fill the outside with.</param>
        public void Execute(Datamap cDatamap, int iX, int iY, int iWidth, int iLength, float fRectangleValue, bool nFillOutside, float fOutsideValue)
        {
            // An empty or missing datamap is left untouched.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return;

            int i, j, c, d;

            float[][] cArray;

            int iWidthMap = cDatamap.Width;
            int iLengthMap = cDatamap.Length;
            cArray = cDatamap.Array;

            if (iX < OFFSET_MINIMUM)
                iX = OFFSET_MINIMUM;
            else if (iX > OFFSET_MAXIMUM)
                iX = OFFSET_MAXIMUM;

            if (iY < OFFSET_MINIMUM)
                iY = OFFSET_MINIMUM;
            else if (iY > OFFSET_MAXIMUM)
                iY = OFFSET_MAXIMUM;

            if (iWidth < SIZE_MINIMUM)
                iWidth = SIZE_MINIMUM;
            else if (iWidth > SIZE_MAXIMUM)
                iWidth = SIZE_MAXIMUM;

            if (iLength < SIZE_MINIMUM)
                iLength = SIZE_MINIMUM;
            else if (iLength > SIZE_MAXIMUM)
                iLength = SIZE_MAXIMUM;

            if (fRectangleValue < RECTANGLEVALUE_MINIMUM)
                fRectangleValue = RECTANGLEVALUE_MINIMUM;
            else if (fRectangleValue > RECTANGLEVALUE_MAXIMUM)
                fRectangleValue = RECTANGLEVALUE_MAXIMUM;

            if (fOutsideValue < OUTSIDEVALUE_MINIMUM)
                fOutsideValue = OUTSIDEVALUE_MINIMUM;
            else if (fOutsideValue > OUTSIDEVALUE_MAXIMUM)
                fOutsideValue = OUTSIDEVALUE_MAXIMUM;

            // The outside fill is applied before the bounds checks, so it happens even if the
            // rectangle then turns out to be entirely off the map.
            if (nFillOutside)
                cDatamap.Fill(fOutsideValue);

            // A negative offset shortens the size by the overhang so the far edge stays put.
            // Example: x=-3, width 10 covers columns 0..6.
            if (iX < 0)
            {
                iWidth -= Math.Abs(iX);
                iX = 0;
            }

            if (iY < 0)
            {
                iLength -= Math.Abs(iY);
                iY = 0;
            }

            // The rectangle lies wholly left of or above the map.
            if (iWidth <= 0)
                return;

            if (iLength <= 0)
                return;

            if (iX >= iWidthMap)
                return;

            if (iY >= iLengthMap)
                return;

            // c and d are exclusive end bounds, clipped to the map size.
            c = iX + iWidth;
            d = iY + iLength;

            if (c > iWidthMap)
                c = iWidthMap;

            if (d > iLengthMap)
                d = iLengthMap;

            for (j = iY; j < d; j++)
                for (i = iX; i < c; i++)
                    cArray[j][i] = fRectangleValue;

            // Not reached on the early returns above, even when the outside was filled.
            cDatamap.CalculateProperties();
        }
    }
}
