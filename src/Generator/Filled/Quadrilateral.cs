/*
 * Fills a four-cornered polygon into a datamap's two-dimensional float array by writing one value
 * into the cells the outline encloses. Execute clamps its inputs and stops if two corners
 * coincide. Otherwise it can fill the whole map with an outside value, then orders the corners
 * around their integer centroid through SortCoordinatesClockwise, so consecutive corners form the
 * edges. Each row between the lowest and highest corner then gets the points where the four edges
 * cross it, sorted and filled between in pairs. SortCoordinatesClockwise uses IsALessThanB as its
 * ordering test, and CalculateProperties runs once after a completed fill.
 */
using System;

namespace QUAMERA.HMES.Generator.Filled
{
    /// <summary>
    /// Provides a way to write quadrilateral blobs to a datamap.
    /// </summary>
    class Quadrilateral
    {
        /// <summary>COORDINATE_MINIMUM</summary>
        public const int COORDINATE_MINIMUM = -1000000;
        /// <summary>COORDINATE_MAXIMUM</summary>
        public const int COORDINATE_MAXIMUM = 1000000;
        /// <summary>COORDINATE_DEFAULT</summary>
        public const int COORDINATE_DEFAULT = 0;

        /// <summary>QUADRILATERALVALUE_MINIMUM</summary>
        public const float QUADRILATERALVALUE_MINIMUM = 0.0f;
        /// <summary>QUADRILATERALVALUE_MAXIMUM</summary>
        public const float QUADRILATERALVALUE_MAXIMUM = 100.0f;
        /// <summary>QUADRILATERALVALUE_DEFAULT</summary>
        public const float QUADRILATERALVALUE_DEFAULT = 50.0f;

        /// <summary>DOFILLOUTSIDE_DEFAULT</summary>
        public const bool DOFILLOUTSIDE_DEFAULT = false;
        /// <summary>OUTSIDEVALUE_MINIMUM</summary>
        public const float OUTSIDEVALUE_MINIMUM = 0.0f;
        /// <summary>OUTSIDEVALUE_MAXIMUM</summary>
        public const float OUTSIDEVALUE_MAXIMUM = 100.0f;
        /// <summary>OUTSIDEVALUE_DEFAULT</summary>
        public const float OUTSIDEVALUE_DEFAULT = 50.0f;

        /// <summary>
        /// Executes a quadrilateral to the specified datamap.
        /// </summary>
        /// <param name="cDatamap">The Datamap to use for execution.</param>
        /// <param name="iX0">The first quadrilateral x-coordinate.</param>
        /// <param name="iY0">The first quadrilateral y-coordinate.</param>
        /// <param name="iX1">The second quadrilateral x-coordinate.</param>
        /// <param name="iY1">The second quadrilateral y-coordinate.</param>
        /// <param name="iX2">The third quadrilateral x-coordinate.</param>
        /// <param name="iY2">The third quadrilateral y-coordinate.</param>
        /// <param name="iX3">The fourth quadrilateral x-coordinate.</param>
        /// <param name="iY3">The fourth quadrilateral y-coordinate.</param>
        /// <param name="fQuadrilateralValue">The value for the quadrilateral.</param>
        /// <param name="nFillOutside">Flag indicating whether to fill outside of the quadrilateral.</param>
        /// <param name="fOutsideValue">If filling outside, the value to fill the outside with.</param>
        public void Execute(Datamap cDatamap, int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, int iX3, int iY3, float fQuadrilateralValue, bool nFillOutside, float fOutsideValue)
        {
            // A null or empty datamap leaves nothing to draw, so the method returns before any
            // clamping or filling.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return;

            // c and d are the first and last columns a span is clamped to.
            int c, d;
            // e and f are the lowest and highest corner y, bounding the rows scanned.
            int e, f;
            int i, k;

            // m counts how many edge crossings the current row has collected in n.
            int m;
            int[] n;
            int p, q, r, t;
            // Corner x and y are held as doubles so the intersection arithmetic below is not
            // integer division.
            double[] u, v;

            // The array is indexed row first, so a cell is w[y][x].
            float[][] w;

            r = cDatamap.Width;
            t = cDatamap.Length;
            w = cDatamap.Array;

            c = 0; d = r - 1;

            // Keeping each coordinate within ±1,000,000 keeps the centroid sum of four coordinates
            // within int and bounds the offsets IsALessThanB multiplies.
            if (iX0 < COORDINATE_MINIMUM)
                iX0 = COORDINATE_MINIMUM;
            else if (iX0 > COORDINATE_MAXIMUM)
                iX0 = COORDINATE_MAXIMUM;

            if (iY0 < COORDINATE_MINIMUM)
                iY0 = COORDINATE_MINIMUM;
            else if (iY0 > COORDINATE_MAXIMUM)
                iY0 = COORDINATE_MAXIMUM;

            if (iX1 < COORDINATE_MINIMUM)
                iX1 = COORDINATE_MINIMUM;
            else if (iX1 > COORDINATE_MAXIMUM)
                iX1 = COORDINATE_MAXIMUM;

            if (iY1 < COORDINATE_MINIMUM)
                iY1 = COORDINATE_MINIMUM;
            else if (iY1 > COORDINATE_MAXIMUM)
                iY1 = COORDINATE_MAXIMUM;

            if (iX2 < COORDINATE_MINIMUM)
                iX2 = COORDINATE_MINIMUM;
            else if (iX2 > COORDINATE_MAXIMUM)
                iX2 = COORDINATE_MAXIMUM;

            if (iY2 < COORDINATE_MINIMUM)
                iY2 = COORDINATE_MINIMUM;
            else if (iY2 > COORDINATE_MAXIMUM)
                iY2 = COORDINATE_MAXIMUM;

            if (iX3 < COORDINATE_MINIMUM)
                iX3 = COORDINATE_MINIMUM;
            else if (iX3 > COORDINATE_MAXIMUM)
                iX3 = COORDINATE_MAXIMUM;

            if (iY3 < COORDINATE_MINIMUM)
                iY3 = COORDINATE_MINIMUM;
            else if (iY3 > COORDINATE_MAXIMUM)
                iY3 = COORDINATE_MAXIMUM;

            // Both the shape value and the outside value are held to the range 0 to 100.
            if (fQuadrilateralValue < QUADRILATERALVALUE_MINIMUM)
                fQuadrilateralValue = QUADRILATERALVALUE_MINIMUM;
            else if (fQuadrilateralValue > QUADRILATERALVALUE_MAXIMUM)
                fQuadrilateralValue = QUADRILATERALVALUE_MAXIMUM;

            if (fOutsideValue < OUTSIDEVALUE_MINIMUM)
                fOutsideValue = OUTSIDEVALUE_MINIMUM;
            else if (fOutsideValue > OUTSIDEVALUE_MAXIMUM)
                fOutsideValue = OUTSIDEVALUE_MAXIMUM;

            // Four edges can cross one row at most four times, so four slots suffice.
            n = new int[4];
            u = new double[4];
            v = new double[4];

            // Coinciding corners leave fewer than four distinct vertices; returning here, before
            // the outside fill, leaves the map untouched.
            if (IsQuadrilateralCoordinateOverlapping(iX0, iY0, iX1, iY1, iX2, iY2, iX3, iY3))
                return;

            if (nFillOutside)
                cDatamap.Fill(fOutsideValue);

            // Row bounds are taken before sorting; sorting only reorders the same corners, so the
            // minimum and maximum stay the same.
            if (iY0 < iY1)
                e = iY0;
            else
                e = iY1;

            if (iY2 < e)
                e = iY2;

            if (iY3 < e)
                e = iY3;

            if (iY0 > iY1)
                f = iY0;
            else
                f = iY1;

            if (iY2 > f)
                f = iY2;

            if (iY3 > f)
                f = iY3;

            // Without this ordering, corners given in crossing order would be joined as a bow-tie;
            // afterwards consecutive entries of u and v are neighbouring corners.
            SortCoordinatesClockwise(ref iX0, ref iY0, ref iX1, ref iY1, ref iX2, ref iY2, ref iX3, ref iY3);

            u[0] = iX0; u[1] = iX1; u[2] = iX2; u[3] = iX3;
            v[0] = iY0; v[1] = iY1; v[2] = iY2; v[3] = iY3;

            // Rows run from e to f inclusive, even those outside the map, which the next check
            // skips.
            for (i = e; i <= f; i++)
            {
                if (i < 0 || i >= t)
                    continue;

                // q starts at the last vertex so the first edge examined is the closing edge from
                // corner 3 back to corner 0.
                m = 0; q = 4 - 1;

                for (p = 0; p < 4; p++)
                {
                    // The test is half-open: an edge counts when one end is strictly below the row
                    // and the other at or above it, so a corner shared by two edges is counted
                    // once and a horizontal edge never reaches the division. Example: edge
                    // (0,0)-(10,10) at row 5 gives 0 + (5 - 0) / (10 - 0) * (10 - 0) = 5; the cast
                    // truncates toward zero.
                    if (v[p] < i && v[q] >= i || v[q] < i && v[p] >= i)
                        n[m++] = (int)(u[p] + (i - v[p]) / (v[q] - v[p]) * (u[q] - u[p]));

                    q = p;
                }

                // Gnome sort over at most four crossings: a swap steps back to recheck the
                // previous pair, otherwise the walk moves on, ending when every adjacent pair
                // ascends.
                p = 0;

                while (p < m - 1)
                {
                    if (n[p] > n[p + 1])
                    {
                        k = n[p];

                        n[p] = n[p + 1];
                        n[p + 1] = k;

                        if (p != 0)
                            p--;
                    }
                    else
                        p++;
                }

                // Sorted crossings pair up as entry and exit, giving spans n[0]..n[1] and
                // n[2]..n[3], each filled from its start up to but not including its end.
                for (p = 0; p < m; p += 2)
                {
                    // Crossings ascend, so once a span starts at or beyond column d no later span
                    // can reach the map either.
                    if (n[p] >= d)
                        break;

                    // A span ending at or left of column c is skipped; any other is clamped into
                    // columns c through d.
                    if (n[p + 1] > c)
                    {
                        if (n[p] < c)
                            n[p] = c;

                        if (n[p + 1] > d)
                            n[p + 1] = d;

                        for (q = n[p]; q < n[p + 1]; q++)
                            w[i][q] = fQuadrilateralValue;
                    }
                }
            }

            cDatamap.CalculateProperties();
        }

        /// <summary>
        /// Determines if any two of the quadrilateral coordinate pairs are overlapping.
        /// </summary>
        /// <param name="iX0">The first x-coordinate.</param>
        /// <param name="iY0">The first y-coordinate.</param>
        /// <param name="iX1">The second x-coordinate.</param>
        /// <param name="iY1">The second y-coordinate.</param>
        /// <param name="iX2">The third x-coordinate.</param>
        /// <param name="iY2">The third y-coordinate.</param>
        /// <param name="iX3">The fourth x-coordinate.</param>
        /// <param name="iY3">The fourth y-coordinate.</param>
        public static bool IsQuadrilateralCoordinateOverlapping(int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, int iX3, int iY3)
        {
            // Equality is exact on both axes, and the six checks cover every pair of the four
            // corners.
            if (iX0 == iX1 && iY0 == iY1)
                return true;

            if (iX0 == iX2 && iY0 == iY2)
                return true;

            if (iX0 == iX3 && iY0 == iY3)
                return true;

            if (iX1 == iX2 && iY1 == iY2)
                return true;

            if (iX1 == iX3 && iY1 == iY3)
                return true;

            if (iX2 == iX3 && iY2 == iY3)
                return true;

            return false;
        }

        /// <summary>
        /// Sorts that quadrilateral coordinates clockwise by angle.
        /// </summary>
        private static void SortCoordinatesClockwise(ref int iX0, ref int iY0, ref int iX1, ref int iY1, ref int iX2, ref int iY2, ref int iX3, ref int iY3)
        {
            int iX, iY;
            int iCenterX, iCenterY;
            bool nSorted;

            nSorted = false;

            // Integer division truncates toward zero, so the centre is approximate; it only serves
            // as the pivot for the angular comparison. Example: x values 0, 1, 1, 0 give 2 / 4 =
            // 0.
            iCenterX = (iX0 + iX1 + iX2 + iX3) / 4;
            iCenterY = (iY0 + iY1 + iY2 + iY3) / 4;

            // Each pass swaps the first adjacent pair found out of order and restarts from the
            // front; the loop ends once all three adjacent pairs satisfy IsALessThanB.
            while (!nSorted)
            {
                if (!IsALessThanB(iX0, iY0, iX1, iY1, iCenterX, iCenterY))
                {
                    iX = iX0; iX0 = iX1; iX1 = iX;
                    iY = iY0; iY0 = iY1; iY1 = iY;
                    continue;
                }

                if (!IsALessThanB(iX1, iY1, iX2, iY2, iCenterX, iCenterY))
                {
                    iX = iX1; iX1 = iX2; iX2 = iX;
                    iY = iY1; iY1 = iY2; iY2 = iY;
                    continue;
                }

                if (!IsALessThanB(iX2, iY2, iX3, iY3, iCenterX, iCenterY))
                {
                    iX = iX2; iX2 = iX3; iX3 = iX;
                    iY = iY2; iY2 = iY3; iY3 = iY;
                    continue;
                }

                nSorted = true;
            }
        }

        /// <summary>
        /// Determines if coordinate A is less than coordinate B.
        /// </summary>
        private static bool IsALessThanB(int aX, int aY, int bX, int bY, int centerX, int centerY)
        {
            long alpha, beta, cross;

            // Points at or right of the centre come before points left of it, so the two halves
            // are ordered separately.
            if (aX - centerX >= 0 && bX - centerX < 0)
                return true;

            if (aX - centerX < 0 && bX - centerX >= 0)
                return false;

            // Both points lie on the vertical line through the centre: if either has y at or above
            // centerY the larger y comes first, otherwise the smaller.
            if (aX - centerX == 0 && bX - centerX == 0)
                return aY - centerY >= 0 || bY - centerY >= 0 ? aY > bY : bY > aY;

            // Within one half the sign of the cross product of the two offsets decides order; long
            // arithmetic keeps products of offsets up to 2,000,000 from overflowing int. Example:
            // centre (0,0), A (2,1), B (1,2) gives 2*2 - 1*1 = 3, positive, so B comes before A.
            cross = (long)(aX - centerX) * (bY - centerY) - (long)(bX - centerX) * (aY - centerY);

            if (cross < 0)
                return true;

            if (cross > 0)
                return false;

            // A zero cross product means both points lie on one ray from the centre; the larger
            // squared distance comes first.
            alpha = (long)(aX - centerX) * (aX - centerX) + (long)(aY - centerY) * (aY - centerY);
            beta = (long)(bX - centerX) * (bX - centerX) + (long)(bY - centerY) * (bY - centerY);

            return alpha > beta;
        }
    }
}
