using System;

namespace QUAMERA.HMES.Generator.Filled
{
    /// <summary>
    /// Provides a way to write triangle blobs to a datamap.
    /// </summary>
    class Triangle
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

        /// <summary>COORDINATE_MINIMUM</summary>
        public const int COORDINATE_MINIMUM = -1000000;
        /// <summary>COORDINATE_MAXIMUM</summary>
        public const int COORDINATE_MAXIMUM = 1000000;
        /// <summary>COORDINATE_DEFAULT</summary>
        public const int COORDINATE_DEFAULT = 0;

        /// <summary>TRIANGLEVALUE_MINIMUM</summary>
        public const float TRIANGLEVALUE_MINIMUM = 0.0f;
        /// <summary>TRIANGLEVALUE_MAXIMUM</summary>
        public const float TRIANGLEVALUE_MAXIMUM = 100.0f;
        /// <summary>TRIANGLEVALUE_DEFAULT</summary>
        public const float TRIANGLEVALUE_DEFAULT = 50.0f;

        /// <summary>DOFILLOUTSIDE_DEFAULT</summary>
        public const bool DOFILLOUTSIDE_DEFAULT = false;
        /// <summary>OUTSIDEVALUE_MINIMUM</summary>
        public const float OUTSIDEVALUE_MINIMUM = 0.0f;
        /// <summary>OUTSIDEVALUE_MAXIMUM</summary>
        public const float OUTSIDEVALUE_MAXIMUM = 100.0f;
        /// <summary>OUTSIDEVALUE_DEFAULT</summary>
        public const float OUTSIDEVALUE_DEFAULT = 50.0f;

        /// <summary>EFilledTriangleStyle</summary>
        public enum EFilledTriangleStyle
        {
            /// <summary>Coordinate</summary>
            Coordinate = 0,
            /// <summary>Isosceles</summary>
            Isosceles = 1,
        }
        /// <summary>FILLEDTRIANGLESTYLE_MINIMUM</summary>
        public const EFilledTriangleStyle FILLEDTRIANGLESTYLE_MINIMUM = EFilledTriangleStyle.Coordinate;
        /// <summary>FILLEDTRIANGLESTYLE_MAXIMUM</summary>
        public const EFilledTriangleStyle FILLEDTRIANGLESTYLE_MAXIMUM = EFilledTriangleStyle.Isosceles;
        /// <summary>FILLEDTRIANGLESTYLE_DEFAULT</summary>
        public const EFilledTriangleStyle FILLEDTRIANGLESTYLE_DEFAULT = EFilledTriangleStyle.Coordinate;
        /// <summary>FilledTriangleStyleList</summary>
        public static string[] FilledTriangleStyleList = new string[]
        {
            QUAMERA.HMES.Properties.Resources.zDraw_FilledTriangle_Style_Coordinate,
            QUAMERA.HMES.Properties.Resources.zDraw_FilledTriangle_Style_Isosceles,
        };

        /// <summary>EFilledTriangleDirection</summary>
        public enum EFilledTriangleDirection
        {
            /// <summary>Up</summary>
            Up = 0,
            /// <summary>Down</summary>
            Down = 1,
            /// <summary>Left</summary>
            Left = 2,
            /// <summary>Right</summary>
            Right = 3,
        }
        /// <summary>FILLEDTRIANGLEDIRECTION_MINIMUM</summary>
        public const EFilledTriangleDirection FILLEDTRIANGLEDIRECTION_MINIMUM = EFilledTriangleDirection.Up;
        /// <summary>FILLEDTRIANGLEDIRECTION_MAXIMUM</summary>
        public const EFilledTriangleDirection FILLEDTRIANGLEDIRECTION_MAXIMUM = EFilledTriangleDirection.Right;
        /// <summary>FILLEDTRIANGLEDIRECTION_DEFAULT</summary>
        public const EFilledTriangleDirection FILLEDTRIANGLEDIRECTION_DEFAULT = EFilledTriangleDirection.Up;
        /// <summary>FilledTriangleDirectionList</summary>
        public static string[] FilledTriangleDirectionList = new string[]
        {
            QUAMERA.HMES.Properties.Resources.zDraw_FilledTriangle_Direction_Up,
            QUAMERA.HMES.Properties.Resources.zDraw_FilledTriangle_Direction_Down,
            QUAMERA.HMES.Properties.Resources.zDraw_FilledTriangle_Direction_Left,
            QUAMERA.HMES.Properties.Resources.zDraw_FilledTriangle_Direction_Right,
        };

        /// <summary>
        /// Executes a variable triangle to the datamap.
        /// </summary>
        /// <param name="cDatamap">The Datamap to use for execution.</param>
        /// <param name="eStyle">Whether to execute in coordinate or isosceles style.</param>
        /// <param name="eDirection">If in isosceles style, the direction to create the triangle.</param>
        /// <param name="iX">The X-offset of the triangle.</param>
        /// <param name="iY">The Y-offset of the triangle.</param>
        /// <param name="iWidth">The width of the triangle.</param>
        /// <param name="iLength">The length of the triangle.</param>
        /// <param name="iX0">The first x-coordinate.</param>
        /// <param name="iY0">The first y-coordinate.</param>
        /// <param name="iX1">The second x-coordinate.</param>
        /// <param name="iY1">The second y-coordinate.</param>
        /// <param name="iX2">The third x-coordinate.</param>
        /// <param name="iY2">The third y-coordinate.</param>
        /// <param name="fTriangleValue">The value for the triangle.</param>
        /// <param name="nDoFillOutside">Flag indicating whether to fill outside of the triangle.</param>
        /// <param name="fOutsideValue">If filling outside, the value to fill the outside with.</param>
        public void Execute(Datamap cDatamap, EFilledTriangleStyle eStyle, EFilledTriangleDirection eDirection, int iX, int iY, int iWidth, int iLength, int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, float fTriangleValue, bool nDoFillOutside, float fOutsideValue)
        {
            // An empty or missing datamap is left untouched.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return;

            switch (eStyle)
            {
                case EFilledTriangleStyle.Coordinate:
                // Any style value other than Isosceles draws from the three given coordinates.
                default:
                    Execute(cDatamap, iX0, iY0, iX1, iY1, iX2, iY2, fTriangleValue, nDoFillOutside, fOutsideValue);
                    break;
                case EFilledTriangleStyle.Isosceles:
                    Execute(cDatamap, eDirection, iX, iY, iWidth, iLength, fTriangleValue, nDoFillOutside, fOutsideValue);
                    break;
            }
        }

        /// <summary>
        /// Executes an isosceles triangle to the datamap.
        /// </summary>
        /// <param name="cDatamap">The Datamap to use for execution.</param>
        /// <param name="eTriangleDirection">The direction of the triangle.</param>
        /// <param name="iX">The x-offset of the triangle.</param>
        /// <param name="iY">The y-offset of the triangle.</param>
        /// <param name="iWidth">The width of the triangle.</param>
        /// <param name="iLength">The length of the triangle.</param>
        /// <param name="fTriangleValue">The value for the triangle.</param>
        /// <param name="nFillOutside">Flag indicating whether to fill outside of the triangle.</param>
        /// <param name="fOutsideValue">If filling outside, the value to fill the outside with.</param>
        public void Execute(Datamap cDatamap, EFilledTriangleDirection eTriangleDirection, int iX, int iY, int iWidth, int iLength, float fTriangleValue, bool nFillOutside, float fOutsideValue)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
                return;

            int iXMap, iYMap;
            int iXWidth, iYLength;

            int iX0, iY0, iX1, iY1, iX2, iY2;

            iXMap = cDatamap.Width - 1; iYMap = cDatamap.Length - 1;

            // Out-of-range enum values cast from integers are pulled back to the nearest defined
            // direction.
            if (eTriangleDirection < FILLEDTRIANGLEDIRECTION_MINIMUM)
                eTriangleDirection = EFilledTriangleDirection.Up;
            else if (eTriangleDirection > FILLEDTRIANGLEDIRECTION_MAXIMUM)
                eTriangleDirection = EFilledTriangleDirection.Right;

            // The offset is clamped into the map, so an off-map isosceles triangle is moved onto
            // it rather than clipped.
            if (iX < 0)
                iX = 0;
            else if (iX > iXMap)
                iX = iXMap;

            if (iY < 0)
                iY = 0;
            else if (iY > iYMap)
                iY = iYMap;

            if (iWidth < SIZE_MINIMUM)
                iWidth = SIZE_MINIMUM;
            else if (iWidth > cDatamap.Width)
                iWidth = cDatamap.Width;

            if (iLength < SIZE_MINIMUM)
                iLength = SIZE_MINIMUM;
            else if (iLength > cDatamap.Length)
                iLength = cDatamap.Length;

            if (fTriangleValue < TRIANGLEVALUE_MINIMUM)
                fTriangleValue = TRIANGLEVALUE_MINIMUM;
            else if (fTriangleValue > TRIANGLEVALUE_MAXIMUM)
                fTriangleValue = TRIANGLEVALUE_MAXIMUM;

            if (fOutsideValue < OUTSIDEVALUE_MINIMUM)
                fOutsideValue = OUTSIDEVALUE_MINIMUM;
            else if (fOutsideValue > OUTSIDEVALUE_MAXIMUM)
                fOutsideValue = OUTSIDEVALUE_MAXIMUM;

            // The span from first to last cell is one less than the size. Example: width 5 at x=2
            // reaches column 6, apex at column 4.
            iXWidth = iWidth - 1; iYLength = iLength - 1;

            switch (eTriangleDirection)
            {
                case EFilledTriangleDirection.Up:
                default:
                    iX0 = iX + iXWidth / 2; iY0 = iY;
                    iX1 = iX; iY1 = iY + iYLength;
                    iX2 = iX + iXWidth; iY2 = iY + iYLength;
                    break;
                case EFilledTriangleDirection.Down:
                    iX0 = iX + iXWidth / 2; iY0 = iY + iYLength;
                    iX1 = iX; iY1 = iY;
                    iX2 = iX + iXWidth; iY2 = iY;
                    break;
                case EFilledTriangleDirection.Left:
                    iX0 = iX; iY0 = iY + iYLength / 2;
                    iX1 = iX + iXWidth; iY1 = iY;
                    iX2 = iX + iXWidth; iY2 = iY + iYLength;
                    break;
                case EFilledTriangleDirection.Right:
                    iX0 = iX + iXWidth; iY0 = iY + iYLength / 2;
                    iX1 = iX; iY1 = iY;
                    iX2 = iX; iY2 = iY + iYLength;
                    break;
            }

            // Corners may run past the map edge; the coordinate overload clamps them again.
            Execute(cDatamap, iX0, iY0, iX1, iY1, iX2, iY2, fTriangleValue, nFillOutside, fOutsideValue);
        }

        /// <summary>
        /// Executes a specified coordinate triangle to the datamap.  Coordinates are clamped to the datamap.
        /// </summary>
        /// <param name="cDatamap">The Datamap to use for execution.</param>
        /// <param name="iX0">The first x-coordinate.</param>
        /// <param name="iY0">The first y-coordinate.</param>
        /// <param name="iX1">The second x-coordinate.</param>
        /// <param name="iY1">The second y-coordinate.</param>
        /// <param name="iX2">The third x-coordinate.</param>
        /// <param name="iY2">The third y-coordinate.</param>
        /// <param name="fTriangleValue">The value for the triangle.</param>
        /// <param name="nFillOutside">Flag indicating whether to fill outside of the triangle.</param>
        /// <param name="fOutsideValue">If filling outside, the value to fill the outside with.</param>
        public void Execute(Datamap cDatamap, int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, float fTriangleValue, bool nFillOutside, float fOutsideValue)
        {
            // An empty or missing datamap is left untouched.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return;

            int a, b;
            double c, d, e, f, g;
            int iMaximumX, iMaximumY;

            float[][] cArray;

            iMaximumX = cDatamap.Width - 1; iMaximumY = cDatamap.Length - 1;

            // Coordinates are clamped onto the map, so a triangle partly off the map is squashed
            // against the edge rather than clipped.
            if (iX0 < 0)
                iX0 = 0;
            else if (iX0 > iMaximumX)
                iX0 = iMaximumX;

            if (iY0 < 0)
                iY0 = 0;
            else if (iY0 > iMaximumY)
                iY0 = iMaximumY;

            if (iX1 < 0)
                iX1 = 0;
            else if (iX1 > iMaximumX)
                iX1 = iMaximumX;

            if (iY1 < 0)
                iY1 = 0;
            else if (iY1 > iMaximumY)
                iY1 = iMaximumY;

            if (iX2 < 0)
                iX2 = 0;
            else if (iX2 > iMaximumX)
                iX2 = iMaximumX;

            if (iY2 < 0)
                iY2 = 0;
            else if (iY2 > iMaximumY)
                iY2 = iMaximumY;

            if (fTriangleValue < TRIANGLEVALUE_MINIMUM)
                fTriangleValue = TRIANGLEVALUE_MINIMUM;
            else if (fTriangleValue > TRIANGLEVALUE_MAXIMUM)
                fTriangleValue = TRIANGLEVALUE_MAXIMUM;

            if (fOutsideValue < OUTSIDEVALUE_MINIMUM)
                fOutsideValue = OUTSIDEVALUE_MINIMUM;
            else if (fOutsideValue > OUTSIDEVALUE_MAXIMUM)
                fOutsideValue = OUTSIDEVALUE_MAXIMUM;

            // From here the bounds are the width and length themselves, used as exclusive limits.
            iMaximumX = cDatamap.Width; iMaximumY = cDatamap.Length;
            cArray = cDatamap.Array;

            // The outside fill comes first so the triangle overwrites it.
            if (nFillOutside)
                cDatamap.Fill(fOutsideValue);

            // Three compare-and-swaps order the corners by y so that y0 <= y1 <= y2.
            if (iY1 > iY2)
            {
                TriangleSwapCoordinates(ref iX1, ref iX2);
                TriangleSwapCoordinates(ref iY1, ref iY2);
            }

            if (iY0 > iY1)
            {
                TriangleSwapCoordinates(ref iX0, ref iX1);
                TriangleSwapCoordinates(ref iY0, ref iY1);
            }

            if (iY1 > iY2)
            {
                TriangleSwapCoordinates(ref iX1, ref iX2);
                TriangleSwapCoordinates(ref iY1, ref iY2);
            }

            // Per-row x steps of the edges 0-2, 0-1 and 1-2. The +1 keeps a flat edge from
            // dividing by zero; example: x 0 to 10 over y 0 to 4 gives 10/5 = 2 per row.
            c = Convert.ToDouble(iX2 - iX0) / (iY2 - iY0 + 1);
            d = Convert.ToDouble(iX1 - iX0) / (iY1 - iY0 + 1);
            e = Convert.ToDouble(iX2 - iX1) / (iY2 - iY1 + 1);

            // f follows the long edge 0-2 and g the short edges, starting one step along edge 0-1.
            f = iX0;
            g = iX0 + d;

            // Rows are capped at the last row of the map.
            for (b = iY0; b <= (iY2 > iMaximumY - 1 ? iMaximumY - 1 : iY2); b++)
            {
                if (b >= 0)
                {
                    // Two loops fill from f toward g in either direction, since g may lie left or
                    // right of f.
                    a = f > 0 ? Convert.ToInt32(f) : 0;
                    for (; a <= (g < iMaximumX ? g : iMaximumX - 1); a++)
                        cArray[b][a] = fTriangleValue;

                    a = f < iMaximumX ? Convert.ToInt32(f) : iMaximumX - 1;
                    for (; a >= (g > 0 ? g : 0); a--)
                        cArray[b][a] = fTriangleValue;
                }

                f += c;

                // At the middle corner's row the short-edge tracker switches from edge 0-1 to edge
                // 1-2.
                if (b < iY1)
                    g += d;
                else
                    g += e;
            }

            // Not reached on the early return above.
            cDatamap.CalculateProperties();
        }

        /// <summary>
        /// Swaps two coordinates (integers).
        /// </summary>
        /// <param name="iA">Coordinate A;  will be assigned the value of B.</param>
        /// <param name="iB">Coordinate B;  will be assigned the value of A.</param>
        private void TriangleSwapCoordinates(ref int iA, ref int iB)
        {
            int iT;

            // Exchanges the two values through a temporary.
            iT = iB;
            iB = iA;
            iA = iT;
        }
    }
}
