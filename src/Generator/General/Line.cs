/*
 * Yields the integer cells of a straight segment using Bresenham's error-term method; as an
 * iterator it does no work until enumerated. Steep segments are walked with their axes swapped,
 * and the ends are swapped so x rises, so points may come out from the second endpoint to the
 * first.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace QUAMERA.HMES.Generator.General
{
    class Line
    {
        public IEnumerable<Point> Execute(int iX0, int iY0, int iX1, int iY1)
        {
            bool steep = Math.Abs(iY1 - iY0) > Math.Abs(iX1 - iX0);
            if (steep)
            {
                Int32 temp = iX0;
                iX0 = iY0;
                iY0 = temp;

                temp = iX1;
                iX1 = iY1;
                iY1 = temp;
            }
            if (iX0 > iX1)
            {
                Int32 temp = iX0;
                iX0 = iX1;
                iX1 = temp;

                temp = iY0;
                iY0 = iY1;
                iY1 = temp;
            }
            
            // Trace for (0,0)-(4,2): the error starts at 2 and the yielded points are (0,0),
            // (1,0), (2,1), (3,1) and (4,2).
            int dx = iX1 - iX0, dy = Math.Abs(iY1 - iY0), error = dx / 2;
            int ystep = (iY0 < iY1) ? 1 : -1, y = iY0;
            for (int x = iX0; x <= iX1; x++)
            {
                yield return new Point(steep ? y : x, steep ? x : y);
                error -= dy;
                if (error < 0)
                {
                    y += ystep;
                    error += dx;
                }
            }
        }
    }
}
