/*
 * Draws a filled disc of one value into a Datamap's cell grid. Execute clamps the centre, radius
 * and both values to the class constants. When asked, it floods the whole map with the outside
 * value first. It then writes the disc value into each in-map cell whose offset from the centre
 * lies strictly inside the radius, and calls CalculateProperties once all writes are done. The
 * centre is clamped only to the constant range, not to the map, so a disc partly or wholly off the
 * grid writes only its in-map cells.
 */
using System;

namespace QUAMERA.HMES.Generator.Filled
{
    class Circle
    {
        public const int CENTER_MINIMUM = -1000000;
        public const int CENTER_MAXIMUM = 1000000;
        public const int CENTER_DEFAULT = 0;
        public const int RADIUS_MINIMUM = 1;
        public const int RADIUS_MAXIMUM = 500000;
        public const int RADIUS_DEFAULT = 1;
        public const float CIRCLEVALUE_MINIMUM = 0.0f;
        public const float CIRCLEVALUE_MAXIMUM = 100.0f;
        public const float CIRCLEVALUE_DEFAULT = 50.0f;
        public const bool DOFILLOUTSIDE_DEFAULT = false;
        public const float OUTSIDEVALUE_MINIMUM = 0.0f;
        public const float OUTSIDEVALUE_MAXIMUM = 100.0f;
        public const float OUTSIDEVALUE_DEFAULT = 50.0f;

        //=====================================================================================================

        public void
        Execute(Datamap cDatamap, int iCenterX, int iCenterY, int iRadius, float fCircleValue, bool nFillOutside, float fOutsideValue)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) return;

            //-----------------------------------------------

            // Validate iCenterX
            if (iCenterX < CENTER_MINIMUM) iCenterX = CENTER_MINIMUM;
            if (iCenterX > CENTER_MAXIMUM) iCenterX = CENTER_MAXIMUM;

            // Validate iCenterY
            if (iCenterY < CENTER_MINIMUM) iCenterY = CENTER_MINIMUM;
            if (iCenterY > CENTER_MAXIMUM) iCenterY = CENTER_MAXIMUM;

            // Validate iRadius
            if (iRadius < RADIUS_MINIMUM) iRadius = RADIUS_MINIMUM;
            if (iRadius > RADIUS_MAXIMUM) iRadius = RADIUS_MAXIMUM;

            // Validate fCircleValue
            if (fCircleValue < CIRCLEVALUE_MINIMUM) fCircleValue = CIRCLEVALUE_MINIMUM;
            if (fCircleValue > CIRCLEVALUE_MAXIMUM) fCircleValue = CIRCLEVALUE_MAXIMUM;

            // Validate fOutsideValue
            if (fOutsideValue < OUTSIDEVALUE_MINIMUM) fOutsideValue = OUTSIDEVALUE_MINIMUM;
            if (fOutsideValue > OUTSIDEVALUE_MAXIMUM) fOutsideValue = OUTSIDEVALUE_MAXIMUM;

            //-----------------------------------------------

            int x, y, bX, bY;
            
            int width = cDatamap.Width; // 0 .. X < width
            int length = cDatamap.Length; // 0 .. Y < length
            float[][] data = cDatamap.Array;

            //=================================================================

            if (nFillOutside) cDatamap.Fill(fOutsideValue); // Color outside

            //=================================================================

            // Perform the actual filling
            int iRadiusInverse = -iRadius;
            // Using r*r - 1 with <= keeps only integer offsets where x*x + y*y < r*r. Radius 1
            // gives 0, which paints just the centre cell. Radius 2 gives 3, which paints the
            // centre and its eight neighbours as a 3x3 block.
            int iArguments = iRadius * iRadius - 1;
            for (y = iRadiusInverse; y <= iRadius; y++)
            {
                for (x = iRadiusInverse; x <= iRadius; x++)
                {
                    if (((x * x) + (y * y)) <= iArguments)
                    {
                        bX = iCenterX + x;
                        bY = iCenterY + y;
                        // Offsets are added to a centre that may lie off the map, so both the
                        // lower and upper bounds are checked before indexing data[bY][bX], row
                        // first and then column.
                        if ((0 <= bX) && (0 <= bY))
                        {
                            if ((bX < width) && (bY < length))
                                data[bY][bX] = fCircleValue;
                        }
                    }
                }
            }

            //=================================================================

            cDatamap.CalculateProperties();
        }

        //=====================================================================================================
    }
}
