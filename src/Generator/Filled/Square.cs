using System;

namespace QUAMERA.HMES.Generator.Filled
{
    /// <summary>
    /// Provides a way to write square blobs to a datamap.
    /// </summary>
    class Square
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

        /// <summary>SQUAREVALUE_MINIMUM</summary>
        public const float SQUAREVALUE_MINIMUM = 0.0f;
        /// <summary>SQUAREVALUE_MAXIMUM</summary>
        public const float SQUAREVALUE_MAXIMUM = 100.0f;
        /// <summary>SQUAREVALUE_DEFAULT</summary>
        public const float SQUAREVALUE_DEFAULT = 50.0f;

        /// <summary>DOFILLOUTSIDE_DEFAULT</summary>
        public const bool DOFILLOUTSIDE_DEFAULT = false;
        /// <summary>OUTSIDEVALUE_MINIMUM</summary>
        public const float OUTSIDEVALUE_MINIMUM = 0.0f;
        /// <summary>OUTSIDEVALUE_MAXIMUM</summary>
        public const float OUTSIDEVALUE_MAXIMUM = 100.0f;
        /// <summary>OUTSIDEVALUE_DEFAULT</summary>
        public const float OUTSIDEVALUE_DEFAULT = 50.0f;

        /// <summary>
        /// Executes a square to the specified datamap.
        /// </summary>
        /// <param name="cDatamap">The Datamap to use for execution.</param>
        /// <param name="iX">The x-offset of the square.</param>
        /// <param name="iY">The y-offset of the square.</param>
        /// <param name="iSize">The size of the square.</param>
        /// <param name="fSquareValue">The value for the square.</param>
        /// <param name="nFillOutside">Flag indicating whether to fill outside of the square.</param>
        /// <param name="fOutsideValue">If filling outside, the value to fill the outside with.</param>
        public void Execute(Datamap cDatamap, int iX, int iY, int iSize, float fSquareValue, bool nFillOutside, float fOutsideValue)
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

            if (iSize < SIZE_MINIMUM)
                iSize = SIZE_MINIMUM;
            else if (iSize > SIZE_MAXIMUM)
                iSize = SIZE_MAXIMUM;

            if (fSquareValue < SQUAREVALUE_MINIMUM)
                fSquareValue = SQUAREVALUE_MINIMUM;
            else if (fSquareValue > SQUAREVALUE_MAXIMUM)
                fSquareValue = SQUAREVALUE_MAXIMUM;

            if (fOutsideValue < OUTSIDEVALUE_MINIMUM)
                fOutsideValue = OUTSIDEVALUE_MINIMUM;
            else if (fOutsideValue > OUTSIDEVALUE_MAXIMUM)
                fOutsideValue = OUTSIDEVALUE_MAXIMUM;

            // The outside fill happens before the bounds checks, so it applies even when the
            // square is off the map.
            if (nFillOutside)
                cDatamap.Fill(fOutsideValue);

            // End bounds are taken before clipping, so overhang on one axis leaves the other
            // axis's extent intact. Example: x=-2, y=0, size 5 fills 3x5.
            c = iX + iSize;
            d = iY + iSize;

            if (iX < 0)
            {
                iX = 0;
            }

            if (iY < 0)
            {
                iY = 0;
            }

            // The square lies wholly left of or above the map.
            if (c <= 0 || d <= 0)
                return;

            if (iX >= iWidthMap)
                return;

            if (iY >= iLengthMap)
                return;

            // c and d are exclusive end bounds, clipped to the map size.
            if (c > iWidthMap)
                c = iWidthMap;

            if (d > iLengthMap)
                d = iLengthMap;

            for (j = iY; j < d; j++)
                for (i = iX; i < c; i++)
                    cArray[j][i] = fSquareValue;

            // Not reached on the early returns above, even when the outside was filled.
            cDatamap.CalculateProperties();
        }
    }
}
