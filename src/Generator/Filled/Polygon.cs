/*
 * Fills a four-cornered polygon on the map with a scanline pass. Execute reorders the corners by
 * angle around their averaged centre, using poly_SortClockwise with poly_FindCenter and
 * poly_IsALessThanB. Then, for each map row within the polygon's vertical extent, it collects edge
 * crossings, sorts them and paints between alternate pairs. The optional outside flood comes
 * before the scan and CalculateProperties after it.
 */
using System;

namespace QUAMERA.HMES.Generator.Filled
{
    class Polygon
    {
        public void
        Execute(Datamap cDatamap, int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, int iX3, int iY3, float fPolyValue, bool nFillOutside, float fOutsideValue)
        {
            //-----------------------------------------------

            int iWidth = cDatamap.Width; // 0 .. X < width
            int iLength = cDatamap.Length; // 0..Y<length

            //-----------------------------------------------

            int iXtmp;
            int y, i, j, k, miny, maxy;
            int[] height;
            double[] X;      //x-coordinates of vertices 
            double[] Y;      //y-coordinates of vertices 
            int numpolyverts; //number of vertices in polygons

            float[][] data = cDatamap.Array;

            //=================================================================

            int xmin, xmax;

            xmin = 0;
            xmax = iWidth - 1;

            //=================================================================

            numpolyverts = 4;
            height = new int[numpolyverts];
            X = new double[numpolyverts];
            Y = new double[numpolyverts];

            // The crossing step treats consecutive corners, and corner 3 back to corner 0, as
            // edges, so this order decides the outline; corners left unsorted could give a
            // self-crossing shape.
            poly_SortClockwise(ref iX0, ref iY0, ref iX1, ref iY1, ref iX2, ref iY2, ref iX3, ref iY3);

            if (iY0 < iY1)
                miny = iY0;
            else
                miny = iY1;

            if (iY2 < miny)
                miny = iY2;

            if (iY3 < miny)
                miny = iY3;

            if (iY0 > iY1)
                maxy = iY0;
            else
                maxy = iY1;

            if (iY2 > maxy)
                maxy = iY2;

            if (iY3 > maxy)
                maxy = iY3;

            X[0] = iX0;
            X[1] = iX1;
            X[2] = iX2;
            X[3] = iX3;

            Y[0] = iY0;
            Y[1] = iY1;
            Y[2] = iY2;
            Y[3] = iY3;

            if (nFillOutside)
                cDatamap.Fill(fOutsideValue);

            // Rows are clamped to 0..iLength-1, so a polygon lying partly above or below the map
            // is scanned only where it overlaps.
            for (y = Math.Max(miny, 0); y <= Math.Min(maxy, iLength - 1); y++)
            {
                k = 0;
                j = numpolyverts - 1;

                for (i = 0; i < numpolyverts; i++)
                {
                    // An edge crosses row y when one end has Y < y and the other has Y >= y. This
                    // half-open rule counts a corner lying on the row for only one of its two
                    // edges. It also skips edges with both ends on the same Y, so the division
                    // below never sees Y[j] == Y[i].
                    if ((((Y[i] < y) && (Y[j] >= y)) || ((Y[j] < y) && (Y[i] >= y))))
                    {
                        // This interpolates along the edge, and the cast truncates toward zero.
                        // For an edge from (0,0) to (10,10) at y = 5, the crossing is 0 +
                        // (5/10)*10 = 5.
                        height[k++] = (int)(X[i] + ((y - Y[i]) / (Y[j] - Y[i])) * (X[j] - X[i]));
                    }
                    j = i;
                }
                /* Sort the crossings in ascending X */
                i = 0;
                // On a swap the index steps back so the moved value keeps sinking; otherwise it
                // moves on, which leaves the crossings in ascending order.
                while (i < k - 1)
                {
                    if (height[i] > height[i + 1])
                    {
                        iXtmp = height[i];
                        height[i] = height[i + 1];
                        height[i + 1] = iXtmp;
                        if (i != 0)
                            i--;
                    }
                    else
                        i++;
                }

                // Crossings are taken in pairs as [start, end) spans, so the end column itself is
                // not painted. Spans are clamped to columns 0..width-1 before writing.
                for (i = 0; i < k; i += 2)
                {
                    if (height[i] >= xmax)
                        break;

                    if (height[i + 1] > xmin)
                    {
                        if (height[i] < xmin)
                            height[i] = xmin;

                        if (height[i + 1] > xmax)
                            height[i + 1] = xmax;

                        for (j = height[i]; j < height[i + 1]; j++)
                            data[y][j] = fPolyValue;
                    }
                }
            }
            cDatamap.CalculateProperties();
        }

        private void
        poly_SortClockwise(ref int iX0, ref int iY0, ref int iX1, ref int iY1, ref int iX2, ref int iY2, ref int iX3, ref int iY3)
        {
            int iXC, iYC;
            poly_FindCenter(iX0, iY0, iX1, iY1, iX2, iY2, iX3, iY3, out iXC, out iYC);
            int itmp;
            bool done = false;

            while (!done)
            {
                // Sort clockwise
                // 0-1
                if (!poly_IsALessThanB(iX0, iY0, iX1, iY1, iXC, iYC))
                {
                    itmp = iX0; iX0 = iX1; iX1 = itmp;
                    itmp = iY0; iY0 = iY1; iY1 = itmp;

                }
                else
                {   // 1-2
                    if (!poly_IsALessThanB(iX1, iY1, iX2, iY2, iXC, iYC))
                    {
                        itmp = iX1; iX1 = iX2; iX2 = itmp;
                        itmp = iY1; iY1 = iY2; iY2 = itmp;
                    }
                    else
                    {   // 2-3
                        if (!poly_IsALessThanB(iX2, iY2, iX3, iY3, iXC, iYC))
                        {
                            itmp = iX2; iX2 = iX3; iX3 = itmp;
                            itmp = iY2; iY2 = iY3; iY3 = itmp;

                        }
                        else
                            done = true;
                    }
                }
            }
        }

        /// <summary>
        /// Orders points by angle around the centre. Identical points count as ordered. A point at
        /// or right of the centre's x comes before one left of it. On the centre's vertical line,
        /// the y values decide. Otherwise the sign of the cross product decides, and for collinear
        /// points the farther one comes first. With centre (5,5), the square
        /// (0,0),(10,0),(10,10),(0,10) sorts to (10,10),(10,0),(0,0),(0,10).
        /// </summary>
        private bool
        poly_IsALessThanB(int aX, int aY, int bX, int bY, int centerX, int centerY)
        {
            if ((aX == bX) && (aY == bY))
                return true;

            if (((aX - centerX) >= 0) && ((bX - centerX) < 0))
                return true;

            if (((aX - centerX) < 0) && ((bX - centerX) >= 0))
                return false;

            if (((aX - centerX) == 0) && ((bX - centerX) == 0))
            {
                if (((aY - centerY) >= 0) || ((bY - centerY) >= 0))
                    return (aY > bY);

                return (bY > aY);
            }

            long det = (((long)(aX - centerX) * (bY - centerY)) - ((long)(bX - centerX) * (aY - centerY)));
            if (det < 0)
                return true;

            if (det > 0)
                return false;

            /* Points A and B are on the same line from the origin */
            long d1 = ((long)(aX - centerX) * (aX - centerX)) + ((long)(aY - centerY) * (aY - centerY));
            long d2 = ((long)(bX - centerX) * (bX - centerX)) + ((long)(bY - centerY) * (bY - centerY));
            return (d1 > d2);
        }

        private void
        poly_FindCenter(int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, int iX3, int iY3, out int iXC, out int iYC)
        {
            int iXsum = iX0 + iX1 + iX2 + iX3;
            int iYsum = iY0 + iY1 + iY2 + iY3;
            // These are integer averages truncated toward zero; corners
            // (0,0),(10,0),(10,10),(0,10) give (5,5).
            iXC = iXsum / 4;
            iYC = iYsum / 4;
        }
    }
}
