namespace QUAMERA.HMES.Generator.Filled
{
    /// <summary>
    /// Provides a way to write 4-pointed star blobs to a datamap.
    /// </summary>
    class Star4
    {
        /// <summary>OFFSET_MINIMUM</summary>
        public const int OFFSET_MINIMUM = -1000000;
        /// <summary>OFFSET_MAXIMUM</summary>
        public const int OFFSET_MAXIMUM = 1000000;
        /// <summary>OFFSET_DEFAULT</summary>
        public const int OFFSET_DEFAULT = 0;

        /// <summary>SIZE_MINIMUM</summary>
        public const int SIZE_MINIMUM = 2;
        /// <summary>SIZE_MAXIMUM</summary>
        public const int SIZE_MAXIMUM = 1000000;
        /// <summary>SIZE_DEFAULT</summary>
        public const int SIZE_DEFAULT = 2;

        /// <summary>STARVALUE_MINIMUM</summary>
        public const float STARVALUE_MINIMUM = 0.0f;
        /// <summary>STARVALUE_MAXIMUM</summary>
        public const float STARVALUE_MAXIMUM = 100.0f;
        /// <summary>STARVALUE_DEFAULT</summary>
        public const float STARVALUE_DEFAULT = 50.0f;

        /// <summary>DOFILLOUTSIDE_DEFAULT</summary>
        public const bool DOFILLOUTSIDE_DEFAULT = false;
        /// <summary>OUTSIDEVALUE_MINIMUM</summary>
        public const float OUTSIDEVALUE_MINIMUM = 0.0f;
        /// <summary>OUTSIDEVALUE_MAXIMUM</summary>
        public const float OUTSIDEVALUE_MAXIMUM = 100.0f;
        /// <summary>OUTSIDEVALUE_DEFAULT</summary>
        public const float OUTSIDEVALUE_DEFAULT = 50.0f;

        /// <summary>
        /// One Triangle instance is reused for all four parts of the star.
        /// </summary>
        Triangle m_cTriangle = new Triangle();

        /// <summary>
        /// Executes a 4-pointed, 4-sided star to the specified datamap.
        /// </summary>
        /// <param name="cDatamap">The Datamap to use for execution.</param>
        /// <param name="iX">The x-offset of the star.</param>
        /// <param name="iY">The y-offset of the star.</param>
        /// <param name="iWidth">The width of the star.</param>
        /// <param name="iLength">The length of the star.</param>
        /// <param name="fStarValue">The value for the star.</param>
        /// <param name="nDoFillOutside">Flag indicating whether to fill outside of the star.</param>
        /// <param name="fOutsideValue">If filling outside, the value to fill the outside with.</param>
        public void Execute(Datamap cDatamap, int iX, int iY, int iWidth, int iLength, float fStarValue, bool nDoFillOutside, float fOutsideValue)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
                return;

            int iXMaximum, iYMaximum;
            int iY1;

            int iW, iL;

            // Unlike the other shapes, the offset is clamped into the map rather than allowed to
            // lie outside it.
            iXMaximum = cDatamap.Width - 1; iYMaximum = cDatamap.Length - 1;

            if (iX < 0)
                iX = 0;
            else if (iX > iXMaximum)
                iX = iXMaximum;

            if (iY < 0)
                iY = 0;
            else if (iY > iYMaximum)
                iY = iYMaximum;

            // Size may not exceed the map dimension; the minimum of 2 keeps each half at least 1.
            if (iWidth < SIZE_MINIMUM)
                iWidth = SIZE_MINIMUM;
            else if (iWidth > cDatamap.Width)
                iWidth = cDatamap.Width;

            if (iLength < SIZE_MINIMUM)
                iLength = SIZE_MINIMUM;
            else if (iLength > cDatamap.Length)
                iLength = cDatamap.Length;

            if (fStarValue < STARVALUE_MINIMUM)
                fStarValue = STARVALUE_MINIMUM;
            else if (fStarValue > STARVALUE_MAXIMUM)
                fStarValue = STARVALUE_MAXIMUM;

            if (fOutsideValue < OUTSIDEVALUE_MINIMUM)
                fOutsideValue = OUTSIDEVALUE_MINIMUM;
            else if (fOutsideValue > OUTSIDEVALUE_MAXIMUM)
                fOutsideValue = OUTSIDEVALUE_MAXIMUM;

            // Each part uses half the size. Example: width 10, length 8 gives 5x4 triangles.
            iW = iWidth / 2;
            iL = iLength / 2;

            // iY1 is the last row of the first triangle, where the other three parts start, so the
            // parts share that row.
            iY1 = iY + iL - 1;

            // Only the first call may fill the outside; later calls pass false so they do not
            // erase the parts already drawn.
            m_cTriangle.Execute(cDatamap, Triangle.EFilledTriangleDirection.Up, iX, iY, iW, iL, fStarValue, nDoFillOutside, fOutsideValue);
            m_cTriangle.Execute(cDatamap, Triangle.EFilledTriangleDirection.Down, iX, iY1, iW, iL, fStarValue, false, fOutsideValue);
            m_cTriangle.Execute(cDatamap, Triangle.EFilledTriangleDirection.Left, iX, iY1, iW, iL, fStarValue, false, fOutsideValue);
            m_cTriangle.Execute(cDatamap, Triangle.EFilledTriangleDirection.Right, iX, iY1, iW, iL, fStarValue, false, fOutsideValue);
        }
    }
}
