/*
 * Paints a round gradient inside a diameter-by-diameter square whose top-left corner is iX, iY,
 * not its centre. Each in-map cell of the square gets an alpha from Interpolate.RadialAlpha, taken
 * at the cell's centre against a radius of half the diameter. An alpha up to 1 blends the centre
 * and edge values with Interpolate.Linear; larger alphas are written only when the outside fill is
 * on. The optional flood runs before the square and CalculateProperties runs after it.
 */
using System;

namespace QUAMERA.HMES.Generator.Gradient
{
    class Radial
    {
        public const int XY_MINIMUM = -1000000;
        public const int XY_MAXIMUM = 1000000;
        public const int XY_DEFAULT = 0;
        public const int DIAMETER_MINIMUM = 1;
        public const int DIAMETER_MAXIMUM = 1000000;
        public const int DIAMETER_DEFAULT = 1;
        public const float VALUE_MINIMUM = 0.0f;
        public const float VALUE_MAXIMUM = 100.0f;
        public const float VALUE_DEFAULT = 50.0f;
        public const bool FILLOUTSIDE_DEFAULT = false;

        //=====================================================================================================

        public void
        Execute(Datamap cDatamap, int iX, int iY, int iDiameter, float fCenterValue, float fEdgeValue, bool nFillOutside, float fFillValue)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) return;

            //-----------------------------------------------

            // Validate iX
            if (iX < XY_MINIMUM) iX = XY_MINIMUM;
            if (iX > XY_MAXIMUM) iX = XY_MAXIMUM;

            // Validate iY
            if (iY < XY_MINIMUM) iY = XY_MINIMUM;
            if (iY > XY_MAXIMUM) iY = XY_MAXIMUM;

            // Validate iDiameter
            if (iDiameter < DIAMETER_MINIMUM) iDiameter = DIAMETER_MINIMUM;
            if (iDiameter > DIAMETER_MAXIMUM) iDiameter = DIAMETER_MAXIMUM;

            // Validate fCenterValue
            if (fCenterValue < VALUE_MINIMUM) fCenterValue = VALUE_MINIMUM;
            if (fCenterValue > VALUE_MAXIMUM) fCenterValue = VALUE_MAXIMUM;

            // Validate fEdgeValue
            if (fEdgeValue < VALUE_MINIMUM) fEdgeValue = VALUE_MINIMUM;
            if (fEdgeValue > VALUE_MAXIMUM) fEdgeValue = VALUE_MAXIMUM;

            // Validate fFillValue
            if (fFillValue < Radial.VALUE_MINIMUM) fFillValue = Radial.VALUE_MINIMUM;
            if (fFillValue > Radial.VALUE_MAXIMUM) fFillValue = Radial.VALUE_MAXIMUM;

            //-----------------------------------------------


            int iX2, iY2;
            float fRadius;

            int iWidth = cDatamap.Width; // 0 .. X < width
            int iLength = cDatamap.Length; // 0 .. Y < length
            
            float[][] fData = cDatamap.Array;

            //==========================================

            if (nFillOutside) cDatamap.Fill(fFillValue); // Color outside

            //==========================================

            fRadius = (iDiameter) * 0.5f;

            for (iY2 = 0; iY2 < iDiameter; iY2++)
            {
                for (iX2 = 0; iX2 < iDiameter; iX2++)
                {
                    // The corner is clamped only to the constant range, so a square lying partly
                    // off the map writes only the cells that pass the bounds checks below.
                    int x = iX2 + iX;
                    int y = iY2 + iY;

                    if ((x >= 0) && (y >= 0))
                    {
                        if ((x < iWidth) && (y < iLength))
                        {
                            float fAlpha = QUAMERA.HMES.Filter.Interpolate.RadialAlpha(iX2 + 0.5f, iY2 + 0.5f, fRadius);
                            if (fAlpha <= 1.0f)
                                fData[y][x] = QUAMERA.HMES.Filter.Interpolate.Linear(fCenterValue, fEdgeValue, fAlpha);
                            else if (nFillOutside)
                                fData[y][x] = fFillValue;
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
