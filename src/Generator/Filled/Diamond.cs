/*
 * Draws a filled diamond by stacking two fills from one shared Triangle instance: an upward
 * triangle at the clamped corner row and a downward one starting near the bottom of the first.
 * Before the triangles are drawn, the position is clamped into the map and the width and length
 * are held between 2 and the map's own size. The diamond and outside values are clamped to 0..100.
 */
namespace QUAMERA.HMES.Generator.Filled
{
    class Diamond
    {
        public const int OFFSET_MINIMUM = -1000000;
        public const int OFFSET_MAXIMUM = 1000000;
        public const int OFFSET_DEFAULT = 0;
        public const int SIZE_MINIMUM = 2;
        public const int SIZE_MAXIMUM = 1000000;
        public const int SIZE_DEFAULT = 2;
        public const float DIAMONDVALUE_MINIMUM = 0.0f;
        public const float DIAMONDVALUE_MAXIMUM = 100.0f;
        public const float DIAMONDVALUE_DEFAULT = 50.0f;
        public const bool DOFILLOUTSIDE_DEFAULT = false;
        public const float OUTSIDEVALUE_MINIMUM = 0.0f;
        public const float OUTSIDEVALUE_MAXIMUM = 100.0f;
        public const float OUTSIDEVALUE_DEFAULT = 50.0f;

        //=====================================================================================================

        public void
        Execute(Datamap cDatamap, int iX, int iY, int iWidth, int iLength, float fDiamondValue, bool nDoFillOutside, float fOutsideValue)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) return;

            //-----------------------------------------------

            int iMaximumX = cDatamap.Width - 1; // 0 .. X < width
            int iMaximumY = cDatamap.Length - 1; // 0 .. Y < length

            // Adjust iX/iY
            if (iX < 0) iX = 0; if (iX > iMaximumX) iX = iMaximumX;
            if (iY < 0) iY = 0; if (iY > iMaximumY) iY = iMaximumY;


            // Validate iWidth
            if (iWidth < 2) iWidth = 2;
            if (iWidth > cDatamap.Width) iWidth = cDatamap.Width;

            // Validate iLength
            if (iLength < 2) iLength = 2;
            if (iLength > cDatamap.Length) iLength = cDatamap.Length;


            // Validate fDiamondValue
            if (fDiamondValue < DIAMONDVALUE_MINIMUM) fDiamondValue = DIAMONDVALUE_MINIMUM;
            if (fDiamondValue > DIAMONDVALUE_MAXIMUM) fDiamondValue = DIAMONDVALUE_MAXIMUM;

            // Validate fOutsideValue
            if (fOutsideValue < OUTSIDEVALUE_MINIMUM) fOutsideValue = OUTSIDEVALUE_MINIMUM;
            if (fOutsideValue > OUTSIDEVALUE_MAXIMUM) fOutsideValue = OUTSIDEVALUE_MAXIMUM;

            //-----------------------------------------------

            int iLengthTriangle, iYDown;

            // Integer division splits the length. With iY 10 and iLength 8, each triangle gets a
            // height of 4 and the second starts at 10 + 4 - 1 = 13. An odd length such as 9 also
            // gives 4.
            iLengthTriangle = iLength / 2;
            iYDown = iY + iLengthTriangle - 1;

            m_cTriangle.Execute(cDatamap, QUAMERA.HMES.Generator.Filled.Triangle.EFilledTriangleDirection.Up, iX, iY, iWidth, iLengthTriangle, fDiamondValue, nDoFillOutside, fOutsideValue);
            // Only the first call may flood the outside; this call passes false so that no
            // map-wide fill happens after the first triangle has been drawn.
            m_cTriangle.Execute(cDatamap, QUAMERA.HMES.Generator.Filled.Triangle.EFilledTriangleDirection.Down, iX, iYDown, iWidth, iLengthTriangle, fDiamondValue, false, fOutsideValue);
        }
        //=====================================================================================================
        private Triangle m_cTriangle = new Triangle();
    }
}
