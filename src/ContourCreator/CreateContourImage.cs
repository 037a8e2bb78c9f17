/*
 * Renders a height map into the caller's bitmap as a contour image. Execute first fills the
 * datamap's width-by-length area with the terrain color. It then visits every cell once, scaling
 * its value to a 0–255 level, painting it with water where the level is at or below the water
 * elevation, and stamping a line-colored square where the level falls just above one of several
 * evenly spaced contour levels. Grid lines go on last. The public constants give defaults and
 * ranges for the settings, but only the line count is clamped here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using static QUAMERA.HMES.Datamap;
using System.Drawing.Drawing2D;

namespace QUAMERA.HMES.ContourCreator
{
    class CreateContourImage
    {
        public static Color COLOR_TERRAIN_DEFAULT = Color.FromArgb(200, 240, 180);
        public static Color COLOR_WATER_DEFAULT = Color.LightBlue;
        public static Color COLOR_LINES_DEFAULT = Color.FromArgb(160, 140, 90);      //Brown
        public static Color COLOR_GRID_DEFAULT = Color.DarkGray;

        public const int TERRAINDEPTH_DEFAULT = 0;
        public const int TERRAINDEPTH_MINIMUM = 0;
        public const int TERRAINDEPTH_MAXIMUM = 10;

        public const int WATERELEVATION_DEFAULT = 16;
        public const int WATERELEVATION_MINIMUM = 0;
        public const int WATERELEVATION_MAXIMUM = 255;

        public const bool WATERENABLED_DEFAULT = true;

        public const int CONTOURLINESCOUNT_DEFAULT = 8;
        public const int CONTOURLINESCOUNT_MINIMUM = 4;
        public const int CONTOURLINESCOUNT_MAXIMUM = 16;

        public const int CONTOURLINESTHICKNESS_DEFAULT = 20;
        public const int CONTOURLINESTHICKNESS_MINIMUM = 5;
        public const int CONTOURLINESTHICKNESS_MAXIMUM = 50;

        public const int CONTOURLINESACCURACY_DEFAULT = 3;
        public const int CONTOURLINESACCURACY_MINIMUM = 1;
        public const int CONTOURLINESACCURACY_MAXIMUM = 5;

        public const bool CONTOURLINESANTIALIASING_DEFAULT = false;

        public const int GRIDSPACING_DEFAULT = 100;
        public const int GRIDSPACING_MINIMUM = 10;
        public const int GRIDSPACING_MAXIMUM = 200;

        public const bool GRIDENABLED_DEFAULT = true;
        /// <summary>
        /// Draws in place and returns nothing. A null or empty datamap, or a null bitmap, leaves
        /// the bitmap untouched.
        /// </summary>
        public void Execute(Datamap cDatamap, Bitmap bitmapCountourMap,
            Color colorTerrain, int iTerrainDepth, 
            Color colorWater, int iWaterElevation, bool nWaterEnabled,
            Color colorLines, int iLineCount, int iLineThickness, int iLineAccuracy, bool fLineSmoothing,
            Color colorGrid, int iGridSpacing, bool nGridEnabled)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
                return;
            if (bitmapCountourMap == null)
                return;

            // Holding the count to 4–16 keeps the division below away from zero and bounds the
            // interval array.
            if (iLineCount < CONTOURLINESCOUNT_MINIMUM)
                iLineCount = CONTOURLINESCOUNT_MINIMUM;
            if (iLineCount > CONTOURLINESCOUNT_MAXIMUM)
                iLineCount = CONTOURLINESCOUNT_MAXIMUM;

            int iLineElevation;
            bool nInsideLine;
            int iElevation;
            int[] aiIntervals;

            int widthDatamap = cDatamap.Width;
            int lengthDatamap = cDatamap.Length;
            float[][] fDatamap = cDatamap.Array;

            aiIntervals = new int[iLineCount];
            // Spacing between contour levels, rounded: 8 lines give 256/8 = 32, so levels 0, 32,
            // …, 224; 5 lines give 51.2 + 0.5 → 51.
            int iei = (int)(256f / iLineCount + 0.5f);

            iElevation = 0;
            for (int x = 0; x < iLineCount; x++)
            {
                aiIntervals[x] = iElevation;
                iElevation += iei;
            }

            // Side of each contour mark in pixels: a thickness of 20 gives 2.0, and 5 gives 0.5.
            float fff = iLineThickness * 0.1f;
            //fill terrain with terrain color
            Graphics graphicsContourMap = Graphics.FromImage(bitmapCountourMap);

            try
            {
                SolidBrush sbrushFill;
                sbrushFill = new SolidBrush(colorTerrain);
                // Only the datamap's area is filled, with width along x and length along y; any
                // bitmap area beyond it keeps its pixels.
                graphicsContourMap.FillRectangle(sbrushFill, 0, 0, widthDatamap, lengthDatamap);
                sbrushFill.Dispose();

                if (!fLineSmoothing)
                    graphicsContourMap.SmoothingMode = SmoothingMode.None;   
                else
                    graphicsContourMap.SmoothingMode = SmoothingMode.AntiAlias;

                SolidBrush sbrushWaterLine = new SolidBrush(colorLines);
                SolidBrush sbrushWater = new SolidBrush(colorWater);

                for (int l = 0; l < lengthDatamap; l++)
                {
                    for (int w = 0; w < widthDatamap; w++)
                    {
                        // A cell value of 50.0 becomes 127.5 and truncates to level 127; 100.0
                        // reaches 255.
                        iLineElevation = (int)(fDatamap[l][w] * 2.55f);
                        // Water is painted before the line test, so contour marks drawn afterwards
                        // stay visible on top of it.
                        if (nWaterEnabled && iLineElevation <= iWaterElevation)
                            graphicsContourMap.FillRectangle(sbrushWater, w, l, 1, 1);

                        nInsideLine = false;
                        for (iElevation = 0; iElevation < iLineCount; iElevation++)
                        {
                            // A cell lies on a line when its level is in [interval, interval +
                            // accuracy): with spacing 32 and accuracy 3, levels 32–34 mark the
                            // second line but 35 does not. Level 0 always falls on the first line.
                            if ((iLineElevation >= aiIntervals[iElevation]) && (iLineElevation < aiIntervals[iElevation] + iLineAccuracy))
                            {
                                nInsideLine = true;
                                break;
                            }
                        }

                        if (nInsideLine)
                            graphicsContourMap.FillRectangle(sbrushWaterLine, (float)w, (float)l, fff, fff);
                    }
                }
                sbrushWaterLine.Dispose();
                sbrushWater.Dispose();

                if (nGridEnabled)
                {
                    Pen penGrid;
                    penGrid = new Pen(colorGrid);
                    // Horizontal lines start at row 0 and step by the spacing, then vertical lines
                    // do the same. Both are drawn last so they lie over terrain, water and
                    // contours.
                    for (int y = 0; y < lengthDatamap; y += iGridSpacing)
                        graphicsContourMap.DrawLine(penGrid, 0, y, widthDatamap, y);
                    for (int x = 0; x < widthDatamap; x += iGridSpacing)
                        graphicsContourMap.DrawLine(penGrid, x, 0, x, lengthDatamap);
                    penGrid.Dispose();
                }
            }
            finally
            {
                // Disposed even when drawing throws, so the bitmap is released from the Graphics
                // object.
                if (graphicsContourMap != null)
                    graphicsContourMap.Dispose();
            }
        }
    }
}
