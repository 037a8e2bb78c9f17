/*
 * Finds the highest value in the map, estimates the middle of the flat plateau holding that
 * maximum by walking diagonals from it, and passes that point's offset from the map centre to a
 * Transform. Returns false for a null, empty or flat map; otherwise it recalculates the map's
 * properties and returns true.
 */
using System;
using System.ComponentModel;

using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.Math3D;

namespace QUAMERA.HMES.Modifier
{
    class Center
    {
        /*************************
         * Public 
         ************************/
        public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            //Gets height points.
            int x, y;
            float h;
            int sx, ex, sy, ey;
 
            //This is to decide the center position (read the loop)
            Position2i p1 = new Position2i(0);
            Position2i p2 = new Position2i(0);
            Position2i p3 = new Position2i(0);
            Position2i p4 = new Position2i(0);

            //Checking Null Datamap
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap)) { return false; }

            // Stats
            int cx = cDatamap.Width;
            int cy = cDatamap.Length;
            float[][] aMap = cDatamap.Array;

            // Loop
            float max = 0;

            //find the brightest point
            for (y = 0; y < cy; y++)
            {
                for (x = 0; x < cx; x++)
                {

                    h = aMap[y][x];
                    // max starts at 0 and the test is strict, so the first maximum in row order is
                    // kept, and p1 stays at (0, 0) when no value exceeds 0.
                    if (h > max)
                    {
                        max = h;
                        p1.X = x;
                        p1.Y = y;

                    }

                }

            }

            x = p1.X;
            y = p1.Y;

            p2 = p1;
            p3 = p1;
            p4 = p1;
            //Find edges
            while (y < cy - 1 && x < cx - 1)
            {
                // Each step moves one pixel down-right. The walk stops at the first value
                // differing from the maximum or at the map edge, leaving p4 on the last equal
                // pixel.
                x++;
                y++;
                h = aMap[y][x];
                if (h != max)
                {
                    break;
                }
                p4.X = x;
                p4.Y = y;

            }
            //Fixes flat edges
            if (p4.X > p1.X)
            {
                x = p1.X + (p4.X - p1.X) / 2; //Go halfway diagonally
                y = p1.Y + (p4.Y - p1.Y) / 2;
                while (y > 0 && x < cx - 1) //if p1 found on the middle
                {
                    x++;
                    y--;
                    h = aMap[y][x];
                    if (h != max)
                    {
                        break;
                    }
                    p2.X = x;
                    p2.Y = y;
                }
                x = p1.X + (p4.X - p1.X) / 2; //Go halfway diagonally
                y = p1.Y + (p4.Y - p1.Y) / 2;
                while (y < cy - 1 && x > 0)
                {
                    x--;
                    y++;
                    h = aMap[y][x];
                    if (h != max)
                    {
                        break;
                    }
                    p3.X = x;
                    p3.Y = y;

                }
            }


            //Finding the distance
            if (p1.X < p3.X)
            {
                // Bounding box of the four points; for the example it spans x 10..14 and y 10..14.
                sx = p1.X;
            }
            else sx = p3.X;
            if (p2.X > p4.X)
            {
                ex = p2.X;
            }
            else ex = p4.X;
            if (p1.Y < p2.Y)
            {
                sy = p1.Y;
            }
            else sy = p2.Y;
            if (p3.Y > p4.Y)
            {
                ey = p3.Y;
            }
            else ey = p4.Y;

            //Setting the middle point

            x = sx + (ex - sx) / 2;
            // Middle of the box, (12,12) in the example.
            y = sy + (ey - sy) / 2;
            //Transform
            x -= cDatamap.Width / 2;
            // Offset of that middle from the map centre; on a 64x64 map the example gives (-20,
            // -20).
            y -= cDatamap.Length / 2;

            // The transform receives that offset with a zero third argument and no
            // BackgroundWorker.
            m_cTransform.Execute(cDatamap, x, y, 0, null);

            cDatamap.CalculateProperties();

            return true;
        }



        /*************************
        * Scalar 
        ************************/



private Transform m_cTransform = new Transform();

}

   
}
