/*
 * Draws a filled ellipse whose half-axes are half the requested width and length, centred on a
 * point clamped into the map. Unlike the other filled shapes it has no outside flag. Every call
 * first floods the whole map with the outside value, then writes the oval value into in-map cells
 * strictly inside the ellipse, then calls CalculateProperties.
 */
namespace QUAMERA.HMES.Generator.Filled
{
    class Oval
    {
        public const int OFFSET_MINIMUM = -1000000;
        public const int OFFSET_MAXIMUM = 1000000;
        public const int OFFSET_DEFAULT = 0;
        public const int SIZE_MINIMUM = 2;
        public const int SIZE_MAXIMUM = 1000000;
        public const int SIZE_DEFAULT = 2;
        public const float OVALVALUE_MINIMUM = 0.0f;
        public const float OVALVALUE_MAXIMUM = 100.0f;
        public const float OVALVALUE_DEFAULT = 50.0f;
        public const bool DOFILLOUTSIDE_DEFAULT = false;
        public const float OUTSIDEVALUE_MINIMUM = 0.0f;
        public const float OUTSIDEVALUE_MAXIMUM = 100.0f;
        public const float OUTSIDEVALUE_DEFAULT = 50.0f;

        //=====================================================================================================

        public void
        Execute(Datamap cDatamap, int iX, int iY, int iWidth, int iLength, float fOvalValue, float fOutsideValue)
        {
            // Validate Datamap
            if (Datamap.IsNullOrEmpty(cDatamap)) return;
            //-----------------------------------------------

            int iMaximumX = cDatamap.Width - 1; // 0 .. X < width
            int iMaximumY = cDatamap.Length - 1; // 0 .. Y < length

            // Validate X/Y
            if (iX < 0) iX = 0; if (iX > iMaximumX) iX = iMaximumX;
            if (iY < 0) iY = 0; if (iY > iMaximumY) iY = iMaximumY;

            // Validate iWidth
            if (iWidth < 2) iWidth = 2;
            // Width and length are held between 2 and the map's own size, so each half-axis
            // computed below is at least 1.
            if (iWidth > cDatamap.Width) iWidth = cDatamap.Width;
            
            // Validate iLength
            if (iLength < 2) iLength = 2;
            if (iLength > cDatamap.Length) iLength = cDatamap.Length;

            // Validate fOvalValue
            if (fOvalValue < OVALVALUE_MINIMUM) fOvalValue = OVALVALUE_MINIMUM;
            if (fOvalValue > OVALVALUE_MAXIMUM) fOvalValue = OVALVALUE_MAXIMUM;

            // Validate fOutsideValue
            if (fOutsideValue < OUTSIDEVALUE_MINIMUM) fOutsideValue = OUTSIDEVALUE_MINIMUM;
            if (fOutsideValue > OUTSIDEVALUE_MAXIMUM) fOutsideValue = OUTSIDEVALUE_MAXIMUM;


            //-----------------------------------------------

            int iRadiusX = iWidth / 2;
            int iRadiusY = iLength / 2;

            cDatamap.Fill(fOutsideValue);

            // Cells strictly inside the ellipse of radii iRadiusX and iRadiusY around iX, iY get
            // the oval value, as the circle does for one radius.
            float[][] data = cDatamap.Array;
            // The test x²/rx² + y²/ry² < 1 is multiplied through by rx²·ry² so it can be done in
            // whole numbers with long arithmetic.
            long lLimit = (long)iRadiusX * iRadiusX * iRadiusY * iRadiusY;
            for (int y = -iRadiusY; y <= iRadiusY; y++)
            {
                for (int x = -iRadiusX; x <= iRadiusX; x++)
                {
                    // Example with width 4 and length 2: rx is 2, ry is 1 and the limit is 4.
                    // Offset (1,0) gives 1 < 4 and is painted, while (2,0) and (0,1) both give 4
                    // and are left out. Only three cells in one row get the oval value.
                    if ((long)x * x * iRadiusY * iRadiusY + (long)y * y * iRadiusX * iRadiusX < lLimit)
                    {
                        int bX = iX + x, bY = iY + y;
                        // The centre lies in the map but the ellipse can extend past any edge, so
                        // each cell is checked against both bounds.
                        if ((0 <= bX) && (0 <= bY) && (bX <= iMaximumX) && (bY <= iMaximumY))
                            data[bY][bX] = fOvalValue;
                    }
                }
            }
            cDatamap.CalculateProperties();
        }


        //=====================================================================================================

        private Circle m_cCircle = new Circle();
        private QUAMERA.HMES.Modifier.Resample m_cResample = new QUAMERA.HMES.Modifier.Resample();
    }
}
