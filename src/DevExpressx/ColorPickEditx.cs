/*
 * Extension methods that fill the standard and theme color grids of a DevExpress ColorPickEdit
 * with gradients, plus two flag setters. Each gradient method steps red, green and blue from a
 * starting value toward an ending value, or by a fixed byte step, converts each value with the
 * Numberx helpers, passes it through Numberx.Clamp with limits 0 and 255, and writes a Color into
 * the grid cell by cell. In the theme methods the column arguments are first pulled into the
 * grid's range, so a starting column of -3 becomes 0 and one past the last column becomes the last
 * column.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;


namespace QUAMERA.HMES.DevExpressx
{
    internal static class ColorPickEditx
    {
        public static void AddStandardColors(this ColorPickEdit colorPickEdit, Byte bStartingR, Byte bStartingG, Byte bStartingB, Byte bEndingR, Byte bEndingG, Byte bEndingB)
        {
            Int32 iR;
            Int32 iG;
            Int32 iB;

            Int32 iColumnNumber;

            Matrix cStandardColors = colorPickEdit.Properties.StandardColors;

            Int32 iColumnCount = cStandardColors.ColumnCount;

            Double dStartingR = bStartingR;
            Double dEndingR = bEndingR;

            Double dStartingG = bStartingG;
            Double dEndingG = bEndingG;

            Double dStartingB = bStartingB;
            Double dEndingB = bEndingB;

            // Each step is the start-to-end difference spread over ColumnCount-1 gaps, so the last
            // value written equals the ending color: with 10 columns, start red 255 and end red 0,
            // the step is 28.33 and the reds run 255, 226.7, and so on down to 0.
            Double dRedDecrement = (dStartingR - dEndingR) / (iColumnCount - 1);
            Double dGreenDecrement = (dStartingG - dEndingG) / (iColumnCount - 1);
            Double dBlueDecrement = (dStartingB - dEndingB) / (iColumnCount - 1);

            iColumnCount--;

            // Filling runs from the last column down to column 0 in row 0, so the rightmost cell
            // gets the starting color and column 0 gets the ending color.
            for (iColumnNumber = iColumnCount; iColumnNumber >= 0; iColumnNumber--)
            {
                iR = Numberx.DoubleToInt32(dStartingR);
                iG = Numberx.DoubleToInt32(dStartingG);
                iB = Numberx.DoubleToInt32(dStartingB);

                // Color.FromArgb throws ArgumentException for a component outside 0..255, which is
                // why each value is clamped to those limits first.
                iR = Numberx.Clamp(iR, 0, 255);
                iG = Numberx.Clamp(iG, 0, 255);
                iB = Numberx.Clamp(iB, 0, 255);

                cStandardColors[0, iColumnNumber] = Color.FromArgb(iR, iG, iB);

                dStartingR -= dRedDecrement;
                dStartingG -= dGreenDecrement;
                dStartingB -= dBlueDecrement;
            }
        }

        public static void AddThemeColorsMultiColumn(this ColorPickEdit colorPickEdit, Int32 iStartingColumnNumber, Int32 iNumberOfColumns, Byte bStartingR, Byte bStartingG, Byte bStartingB, Byte bEndingR, Byte bEndingG, Byte bEndingB)
        {
            Int32 iR;
            Int32 iG;
            Int32 iB;

            Int32 iRowNumber;
            Int32 iColumnNumber;

            Matrix cThemeColors = colorPickEdit.Properties.ThemeColors;

            Int32 iColumnCount = cThemeColors.ColumnCount;
            Int32 iRowCount = cThemeColors.RowCount;

            if (iStartingColumnNumber < 0)
            {
                iStartingColumnNumber = 0;
            }

            if (iStartingColumnNumber > (iColumnCount) - 1)
            {
                iStartingColumnNumber = iColumnCount - 1;
            }

            if (iNumberOfColumns == 0)
            {
                iNumberOfColumns = 1;
            }

            if (iNumberOfColumns > iColumnCount)
            {
                iNumberOfColumns = iColumnCount;
            }

            Double dStartingR = bStartingR;
            Double dEndingR = bEndingR;

            Double dStartingG = bStartingG;
            Double dEndingG = bEndingG;

            Double dStartingB = bStartingB;
            Double dEndingB = bEndingB;

            // One gradient spans every cell of all the chosen columns, so the step divides by rows
            // times columns minus one: with 5 rows, 2 columns and red going from 200 to 20, the
            // step is 180 / 9 = 20.
            Double dRedDecrement = (dStartingR - dEndingR) / ((iRowCount * iNumberOfColumns) - 1);
            Double dGreenDecrement = (dStartingG - dEndingG) / ((iRowCount * iNumberOfColumns) - 1);
            Double dBlueDecrement = (dStartingB - dEndingB) / ((iRowCount * iNumberOfColumns) - 1);

            iNumberOfColumns--;

            // Columns are filled from iStartingColumnNumber + iNumberOfColumns - 1 down to the
            // start column, each from the top row down; in the example above the higher column
            // gets 200, 180, 160, 140, 120 and the start column gets 100, 80, 60, 40, 20.
            for (iColumnNumber = iNumberOfColumns; iColumnNumber >= 0; iColumnNumber--)
            {
                for (iRowNumber = 0; iRowNumber < iRowCount; iRowNumber++)
                {
                    iR = Numberx.DoubleToInt32(dStartingR);
                    iG = Numberx.DoubleToInt32(dStartingG);
                    iB = Numberx.DoubleToInt32(dStartingB);

                    iR = Numberx.Clamp(iR, 0, 255);
                    iG = Numberx.Clamp(iG, 0, 255);
                    iB = Numberx.Clamp(iB, 0, 255);

                    cThemeColors[iRowNumber, iStartingColumnNumber + iColumnNumber] = Color.FromArgb(iR, iG, iB);

                    dStartingR -= dRedDecrement;
                    dStartingG -= dGreenDecrement;
                    dStartingB -= dBlueDecrement;
                }
            }
        }

        /// <summary>
        /// Uses the same fill order as the overload above, but every channel drops by the same
        /// whole-number bDecrement per cell instead of running to a chosen end color.
        /// </summary>
        public static void AddThemeColorsMultiColumn(this ColorPickEdit colorPickEdit, Int32 iStartingColumnNumber, Int32 iNumberOfColumns, Byte bStartingR, Byte bStartingG, Byte bStartingB, Byte bDecrement)
        {
            Int32 iR;
            Int32 iG;
            Int32 iB;
            Int32 iDecrement;

            Int32 iRowNumber;
            Int32 iColumnNumber;

            Matrix cThemeColors = colorPickEdit.Properties.ThemeColors;

            Int32 iColumnCount = cThemeColors.ColumnCount;
            Int32 iRowCount = cThemeColors.RowCount;

            if (iStartingColumnNumber < 0)
            {
                iStartingColumnNumber = 0;
            }

            if (iStartingColumnNumber > (iColumnCount) - 1)
            {
                iStartingColumnNumber = iColumnCount - 1;
            }

            if (iNumberOfColumns == 0)
            {
                iNumberOfColumns = 1;
            }

            if (iNumberOfColumns > iColumnCount)
            {
                iNumberOfColumns = iColumnCount;
            }

            iR = bStartingR;
            iG = bStartingG;
            iB = bStartingB;

            iDecrement = bDecrement;

            iNumberOfColumns--;

            for (iColumnNumber = iNumberOfColumns; iColumnNumber >= 0; iColumnNumber--)
            {
                for (iRowNumber = 0; iRowNumber < iRowCount; iRowNumber++)
                {
                    // The clamped value is stored back into the channel, so the next cell starts
                    // from it: start 25 with a step of 10 gives 25, 15, 5, 0, 0.
                    iR = Numberx.Clamp(iR, 0, 255);
                    iG = Numberx.Clamp(iG, 0, 255);
                    iB = Numberx.Clamp(iB, 0, 255);

                    cThemeColors[iRowNumber, iStartingColumnNumber + iColumnNumber] = Color.FromArgb(iR, iG, iB);

                    iR -= iDecrement;
                    iG -= iDecrement;
                    iB -= iDecrement;
                }
            }
        }

        /// <summary>
        /// Fills a single theme column from top to bottom, with row 0 getting the starting color
        /// and the last row the ending color; the step divides by RowCount-1, so 6 rows going from
        /// blue 250 to 0 step by 50.
        /// </summary>
        public static void AddThemeColorsOneColumn(this ColorPickEdit colorPickEdit, Int32 iColumnNumber, Byte bStartingR, Byte bStartingG, Byte bStartingB, Byte bEndingR, Byte bEndingG, Byte bEndingB)
        {
            Int32 iR;
            Int32 iG;
            Int32 iB;

            Int32 iRowNumber;

            Matrix cThemeColors = colorPickEdit.Properties.ThemeColors;

            Int32 iColumnCount = cThemeColors.ColumnCount;
            Int32 iRowCount = cThemeColors.RowCount;

            if (iColumnNumber < 0)
            {
                iColumnNumber = 0;
            }

            if (iColumnNumber > (iColumnCount) - 1)
            {
                iColumnNumber = iColumnCount - 1;
            }

            Double dStartingR = bStartingR;
            Double dEndingR = bEndingR;

            Double dStartingG = bStartingG;
            Double dEndingG = bEndingG;

            Double dStartingB = bStartingB;
            Double dEndingB = bEndingB;

            Double dRedDecrement = (dStartingR - dEndingR) / (iRowCount - 1);
            Double dGreenDecrement = (dStartingG - dEndingG) / (iRowCount - 1);
            Double dBlueDecrement = (dStartingB - dEndingB) / (iRowCount - 1);

            for (iRowNumber = 0; iRowNumber < iRowCount; iRowNumber++)
            {
                iR = Numberx.DoubleToInt32(dStartingR);
                iG = Numberx.DoubleToInt32(dStartingG);
                iB = Numberx.DoubleToInt32(dStartingB);

                iR = Numberx.Clamp(iR, 0, 255);
                iG = Numberx.Clamp(iG, 0, 255);
                iB = Numberx.Clamp(iB, 0, 255);

                cThemeColors[iRowNumber, iColumnNumber] = Color.FromArgb(iR, iG, iB);

                dStartingR -= dRedDecrement;
                dStartingG -= dGreenDecrement;
                dStartingB -= dBlueDecrement;
            }
        }

        /// <summary>
        /// Sets AllowDrop so the control can take part in drag-and-drop.
        /// </summary>
        public static void AllowDrop(this ColorPickEdit colorPickEdit)
        {
            colorPickEdit.AllowDrop = true;
        }

        public static void ShowWebSafeColors(this ColorPickEdit colorPickEdit)
        {
            colorPickEdit.Properties.ShowWebSafeColors = true;
        }
    }
}
