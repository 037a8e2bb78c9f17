/*
 * Scores every cell of a source datamap by which of sixteen compass directions its 5 by 5
 * neighbourhood leans toward most strongly. It writes 100 where that direction equals the
 * requested one, the falloff value where it is one step to either side (wrapping from NNW back to
 * N), and 0 otherwise. Execute validates both maps, then lets Scaling choose between one pass over
 * all rows (Execute_S) and a set of TDirection16 workers, each running the same per-cell formula
 * over its own strip of rows. Both paths clamp direction, falloff and flat threshold to the
 * constant ranges before any cell is processed. The source is only read and the output only
 * written, so the output must already exist with the source's dimensions.
 */
using System;
using System.Linq;

namespace QUAMERA.HMES.Extractor
{
    /// <summary>
    /// Has no instance fields; every call works only from its arguments, so one instance can be
    /// reused for any number of calls.
    /// </summary>
    class Direction16
    {
        /// <summary>
        /// Sixteen compass points numbered clockwise from N = 0 in steps of 22.5 degrees. Execute
        /// takes and compares plain integers, not this enum, and index i plus or minus one, modulo
        /// 16, is the neighbour that earns the falloff value.
        /// </summary>
        public enum EDirection
        {
            N = 0,
            NNE = 1,
            NE = 2,
            ENE = 3,
            E = 4,
            ESE = 5,
            SE = 6,
            SSE = 7,
            S = 8,
            SSW = 9,
            SW = 10,
            WSW = 11,
            W = 12,
            WNW = 13,
            NW = 14,
            NNW = 15
        }
        
        /// <summary>
        /// Valid range of the requested direction index. Values outside 0..15 are clamped rather
        /// than rejected, so 20 becomes 15 (NNW) and -3 becomes 0 (N).
        /// </summary>
        public const int DIRECTION_DIRECTION16_MINIMUM = 0;
        public const int DIRECTION_DIRECTION16_MAXIMUM = 15;
        public const int DIRECTION_DIRECTION16_DEFAULT = 0;

        /// <summary>
        /// Falloff is the value written for the two neighbouring directions and shares the 0..100
        /// scale of the 100 written for an exact match. A falloff of 100 makes neighbours
        /// indistinguishable from the requested direction, and 0 turns the neighbour rule off.
        /// </summary>
        public const int DIRECTION_FALLOFF_MINIMUM = 0;
        public const int DIRECTION_FALLOFF_MAXIMUM = 100;
        public const int DIRECTION_FALLOFF_DEFAULT = 0;

        /// <summary>
        /// The flat threshold is compared against the largest directional difference of a cell.
        /// Because every direction has its reversed opposite in the set, that maximum is never
        /// below zero for finite heights. The default 0 therefore marks only fully level windows as
        /// flat, and raising the threshold toward 10 widens the band of cells scored 0.
        /// </summary>
        public const float DIRECTION_FLATTHRESHOLD_MINIMUM = 0.0f;
        public const float DIRECTION_FLATTHRESHOLD_MAXIMUM = 10.0f;
        public const float DIRECTION_FLATTHRESHOLD_DEFAULT = 0.0f;

        /// <summary>
        /// Labels in the same order as EDirection, so Direction16List[i] names direction index i.
        /// </summary>
        public static string[] Direction16List = {"N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW"};

        /// <summary>
        /// Entry point that returns false without touching the output when the source is null,
        /// empty or has a zero altitude range, or when the output is null or empty. Otherwise it
        /// returns whatever the chosen path returns; the dimension check happens inside each path.
        /// </summary>
        public bool Execute(Datamap cDatamapSource, Datamap cDatamapOutput, int iDirection, int iFalloff, float fFlatThreshold)
        {
            // Checked before a path is chosen, so an invalid source fails the same way whichever
            // path would have run.
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamapSource))
            {
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamapOutput))
            {
                return false;
            }
            // Scaling decides from the grid size alone whether to split rows across threads. Both
            // branches apply the same per-cell formula and differ only in how rows are divided.
            if (Scaling.DoUseThreadMethod(cDatamapSource.Width, cDatamapSource.Length))
            {
                return Execute_T(cDatamapSource, cDatamapOutput, iDirection, iFalloff, fFlatThreshold);
            }
            else
            {
                return Execute_S(cDatamapSource, cDatamapOutput, iDirection, iFalloff, fFlatThreshold);
            }
        }
        /// <summary>
        /// Single-threaded pass. It repeats the null checks, requires equal dimensions and clamps
        /// the three parameters. It then visits every cell row by row, reading a 5 by 5 window from
        /// the source and writing one value at the same position of the output.
        /// </summary>
        private bool Execute_S(Datamap cDatamapSource, Datamap cDatamapOutput, int iDirection, int iFalloff, float fFlatThreshold)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamapSource))
            {
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamapOutput))
            {
                return false;
            }
            // The output is indexed with the source's coordinates, so unequal dimensions are
            // refused with false before any cell is written.
            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }
            // Clamping here turns a direction of -1 into 0. The flat marker -1 used further down
            // can therefore never equal the requested direction.
            if (iDirection < DIRECTION_DIRECTION16_MINIMUM)
            {
                iDirection = DIRECTION_DIRECTION16_MINIMUM;
            }
            if (iDirection > DIRECTION_DIRECTION16_MAXIMUM)
            {
                iDirection = DIRECTION_DIRECTION16_MAXIMUM;
            }
            // Example: a falloff of 150 becomes 100 and -5 becomes 0.
            if (iFalloff < DIRECTION_FALLOFF_MINIMUM)
            {
                iFalloff = DIRECTION_FALLOFF_MINIMUM;
            }
            if (iFalloff > DIRECTION_FALLOFF_MAXIMUM)
            {
                iFalloff = DIRECTION_FALLOFF_MAXIMUM;
            }
            // Example: a threshold of 12.5 becomes 10 and -1 becomes 0.
            if (fFlatThreshold < DIRECTION_FLATTHRESHOLD_MINIMUM)
            {
                fFlatThreshold = DIRECTION_FLATTHRESHOLD_MINIMUM;
            }
            if (fFlatThreshold > DIRECTION_FLATTHRESHOLD_MAXIMUM)
            {
                fFlatThreshold = DIRECTION_FLATTHRESHOLD_MAXIMUM;
            }

            int x, y;

            int iLeft2, iLeft1, iCenterX, iRight1, iRight2;
            int iTop2, iTop1, iCenterY, iBottom1, iBottom2;
            float fFalloff;
            float fTopLeft, fTopLeftMid, fTopCenter, fTopRightMid, fTopRight;
            float fLeftUpper, fRightUpper, fLeftCenter, fRightCenter, fLeftLower, fRightLower;
            float fBottomLeft, fBottomLeftMid, fBottomCenter, fBottomRightMid, fBottomRight;
            float fInnerTopLeft, fInnerTopRight, fInnerBottomLeft, fInnerBottomRight;
            float fSlopeNNE, fSlopeNE, fSlopeENE, fSlopeE, fSlopeESE, fSlopeSE, fSlopeSSE;
            float fSlopeS, fSlopeSSW, fSlopeSW, fSlopeWSW, fSlopeW, fSlopeWNW, fSlopeNW, fSlopeNNW;
            int iDirectionFound = 0;
            float fSlopeMax;

            // w2 is the column count (x, the second index of Array[y][x]) and l2 the row count (y,
            // the first index).
            int w2 = cDatamapSource.Width;
            int l2 = cDatamapSource.Length;
            // Grids with fewer than 5 columns or 5 rows return true, but no output cell is
            // written, so the output keeps whatever values it already held.
            if (w2 < 5)
            {
                return true;
            }
            if (l2 < 5)
            {
                return true;
            }
            // Converted once so the neighbour branch can store a float; a falloff of 40 is written
            // as 40.0.
            fFalloff = iFalloff;

            // Rows in the outer loop, columns in the inner. Each cell depends only on the source,
            // so the visiting order does not change any result.
            for (y = 0; y < l2; ++y)
            {
                for (x = 0; x < w2; ++x)
                {
                    // Window columns are clamped to 0..w2-1, which repeats the edge column instead
                    // of reading outside the array. At x = 0 both iLeft2 and iLeft1 become 0, so
                    // the left samples come from the cell's own column.
                    iLeft2 = x - 2;
                    if (iLeft2 < 0)
                    {
                        iLeft2 = 0;
                    }
                    iLeft1 = (x) - 1;
                    if (iLeft1 < 0)
                    {
                        iLeft1 = 0;
                    }
                    iCenterX = x;
                    iRight1 = (x) + 1;
                    // Example with w2 = 6: at x = 5, iRight1 and iRight2 both clamp to 5; at x =
                    // 4, only iRight2 clamps, from 6 to 5.
                    if (iRight1 >= w2)
                    {
                        iRight1 = (w2) - 1;
                    }
                    iRight2 = (x) + 2;
                    if (iRight2 >= w2)
                    {
                        iRight2 = (w2) - 1;
                    }
                    
                    // Rows are clamped the same way against 0..l2-1. At y = 0 the window's top row
                    // is the cell's own row, so the vertical differences span two rows instead of
                    // four.
                    iTop2 = (y) - 2;
                    if (iTop2 < 0)
                    {
                        iTop2 = 0;
                    }
                    iTop1 = (y) - 1;
                    if (iTop1 < 0)
                    {
                        iTop1 = 0;
                    }
                    iCenterY = y;
                    iBottom1 = (y) + 1;
                    if (iBottom1 >= l2)
                    {
                        iBottom1 = (l2) - 1;
                    }
                    iBottom2 = (y) + 2;
                    if (iBottom2 >= l2)
                    {
                        iBottom2 = (l2) - 1;
                    }

                    // Top edge of the ring: all five columns of row y-2. Row y+2 gives the bottom
                    // edge the same way. The centre cell and the inner cross at (y, x±1) and (y±1,
                    // x) are never read.
                    fTopLeft = cDatamapSource.Array[iTop2][iLeft2];
                    fTopLeftMid = cDatamapSource.Array[iTop2][iLeft1];
                    fTopCenter = cDatamapSource.Array[iTop2][iCenterX];
                    fTopRightMid = cDatamapSource.Array[iTop2][iRight1];
                    fTopRight = cDatamapSource.Array[iTop2][iRight2];

                    // Rows y-1, y and y+1 contribute only their x-2 and x+2 columns, forming the
                    // left and right edges of the ring.
                    fLeftUpper = cDatamapSource.Array[iTop1][iLeft2];
                    fRightUpper = cDatamapSource.Array[iTop1][iRight2];

                    fLeftCenter = cDatamapSource.Array[iCenterY][iLeft2];
                    fRightCenter = cDatamapSource.Array[iCenterY][iRight2];

                    fLeftLower = cDatamapSource.Array[iBottom1][iLeft2];
                    fRightLower = cDatamapSource.Array[iBottom1][iRight2];

                    fBottomLeft = cDatamapSource.Array[iBottom2][iLeft2];
                    fBottomLeftMid = cDatamapSource.Array[iBottom2][iLeft1];
                    fBottomCenter = cDatamapSource.Array[iBottom2][iCenterX];
                    fBottomRightMid = cDatamapSource.Array[iBottom2][iRight1];
                    fBottomRight = cDatamapSource.Array[iBottom2][iRight2];

                    // The four diagonal cells of the inner 3 by 3 ring, used only to soften the
                    // outer corners below.
                    fInnerTopLeft = cDatamapSource.Array[iTop1][iLeft1];
                    fInnerTopRight = cDatamapSource.Array[iTop1][iRight1];
                    fInnerBottomLeft = cDatamapSource.Array[iBottom1][iLeft1];
                    fInnerBottomRight = cDatamapSource.Array[iBottom1][iRight1];

                    // Each outer corner becomes the sum of itself and its inner diagonal divided
                    // by 1.9, so two cells of 19 give 20, slightly above their mean of 19. These
                    // adjusted corners feed only the four diagonal directions NE, SE, SW and NW.
                    fTopLeft = (fTopLeft + fInnerTopLeft) / 1.9f;
                    fTopRight = (fTopRight + fInnerTopRight) / 1.9f;
                    fBottomLeft = (fBottomLeft + fInnerBottomLeft) / 1.9f;
                    fBottomRight = (fBottomRight + fInnerBottomRight) / 1.9f;

                    // Each edge middle becomes 0.5 of itself plus 0.3 of each of its two
                    // neighbours along that edge. The weights add to 1.1, so a level area of
                    // height 10 gives 11. The neighbours are raw values that are never
                    // overwritten, so these four lines may run in any order. Only N, S, E and W
                    // use these blends.
                    fTopCenter = (fTopCenter * 0.5f) + (fTopLeftMid * 0.3f) + (fTopRightMid * 0.3f);
                    fRightCenter = (fRightCenter * 0.5f) + (fRightUpper * 0.3f) + (fRightLower * 0.3f);
                    fBottomCenter = (fBottomCenter * 0.5f) + (fBottomLeftMid * 0.3f) + (fBottomRightMid * 0.3f);
                    fLeftCenter = (fLeftCenter * 0.5f) + (fLeftUpper * 0.3f) + (fLeftLower * 0.3f);

                    // Each direction's value is one sample minus the sample on the opposite side
                    // of the window, and the direction eight steps away uses the same pair
                    // reversed. Example: for heights equal to x, at an interior cell with x = 5,
                    // fSlopeW = 7.7 - 3.3 = 4.4. That beats WNW and WSW at 4, NW and SW at about
                    // 3.16, and NNW at 2, so a surface rising toward larger x is classed W (12).
                    fSlopeNW = fBottomRight - fTopLeft;
                    fSlopeNNW = fBottomRightMid - fTopLeftMid;
                    float fSlopeN = fBottomCenter - fTopCenter;

                    // NNE, SSE, SSW and NNW use raw samples one column off centre in rows y±2.
                    // ENE, ESE, WSW and WNW use raw side samples one row off centre. None of these
                    // eight passes through the corner or edge blends above.
                    fSlopeNNE = fBottomLeftMid - fTopRightMid;
                    fSlopeNE = fBottomLeft - fTopRight;
                    fSlopeENE = fLeftLower - fRightUpper;
                    fSlopeE = fLeftCenter - fRightCenter;
                    fSlopeESE = fLeftUpper - fRightLower;
                    fSlopeSE = fTopLeft - fBottomRight;
                    fSlopeSSE = fTopLeftMid - fBottomRightMid;
                    fSlopeS = fTopCenter - fBottomCenter;
                    fSlopeSSW = fTopRightMid - fBottomLeftMid;
                    fSlopeSW = fTopRight - fBottomLeft;
                    fSlopeWSW = fRightUpper - fLeftLower;
                    fSlopeW = fRightCenter - fLeftCenter;
                    fSlopeWNW = fRightLower - fLeftUpper;

                    // Pick the largest difference, starting from N. Each test is a strict
                    // greater-than, so a tie keeps the lower index already held; N and NNE both at
                    // 3 gives N (0).
                    iDirectionFound = 0;
                    fSlopeMax = fSlopeN;

                    if (fSlopeNNE > fSlopeMax)
                    {
                        fSlopeMax = fSlopeNNE;
                        iDirectionFound = 1;
                    }
                    if (fSlopeNE > fSlopeMax)
                    {
                        fSlopeMax = fSlopeNE;
                        iDirectionFound = 2;
                    }
                    if (fSlopeENE > fSlopeMax)
                    {
                        fSlopeMax = fSlopeENE;
                        iDirectionFound = 3;
                    }
                    if (fSlopeE > fSlopeMax)
                    {
                        fSlopeMax = fSlopeE;
                        iDirectionFound = 4;
                    }
                    if (fSlopeESE > fSlopeMax)
                    {
                        fSlopeMax = fSlopeESE;
                        iDirectionFound = 5;
                    }
                    if (fSlopeSE > fSlopeMax)
                    {
                        fSlopeMax = fSlopeSE;
                        iDirectionFound = 6;
                    }
                    if (fSlopeSSE > fSlopeMax)
                    {
                        fSlopeMax = fSlopeSSE;
                        iDirectionFound = 7;
                    }
                    if (fSlopeS > fSlopeMax)
                    {
                        fSlopeMax = fSlopeS;
                        iDirectionFound = 8;
                    }
                    if (fSlopeSSW > fSlopeMax)
                    {
                        fSlopeMax = fSlopeSSW;
                        iDirectionFound = 9;
                    }
                    if (fSlopeSW > fSlopeMax)
                    {
                        fSlopeMax = fSlopeSW;
                        iDirectionFound = 10;
                    }
                    if (fSlopeWSW > fSlopeMax)
                    {
                        fSlopeMax = fSlopeWSW;
                        iDirectionFound = 11;
                    }
                    if (fSlopeW > fSlopeMax)
                    {
                        fSlopeMax = fSlopeW;
                        iDirectionFound = 12;
                    }
                    if (fSlopeWNW > fSlopeMax)
                    {
                        fSlopeMax = fSlopeWNW;
                        iDirectionFound = 13;
                    }
                    if (fSlopeNW > fSlopeMax)
                    {
                        fSlopeMax = fSlopeNW;
                        iDirectionFound = 14;
                    }
                    // NNW is stored through the maximum constant, which equals 15, the same value
                    // as the enum's NNW.
                    if (fSlopeNNW > fSlopeMax)
                    {
                        fSlopeMax = fSlopeNNW;
                        iDirectionFound = DIRECTION_DIRECTION16_MAXIMUM;
                    }
                    // A winning difference at or below the threshold marks the cell flat with -1.
                    // With the default 0, a perfectly level window, where every difference is 0,
                    // ends here. Since the requested direction stays in 0..15, a flat cell is
                    // always written 0 by the chain below.
                    if (fSlopeMax <= fFlatThreshold)
                    {
                        fSlopeMax = 0.0f;
                        iDirectionFound = -1;
                    }

                    // An exact match writes 100 regardless of falloff. Otherwise a falloff of 0 or
                    // a flat cell writes 0, and only then does the switch choose between the
                    // falloff value and 0. Every output cell is thus written exactly once per
                    // pass, with 0, the falloff or 100.
                    if (iDirectionFound == iDirection)
                    {
                        cDatamapOutput.Array[y][x] = 100.0f;
                    }
                    else if (iFalloff == 0)
                    {
                        // With no falloff, only exact matches are marked, so the output becomes a
                        // 0/100 mask.
                        cDatamapOutput.Array[y][x] = 0.0f;
                    }
                    else if (iDirectionFound == -1)
                    {
                        // A flat cell has no direction, so it gets 0 even when a falloff is set.
                        cDatamapOutput.Array[y][x] = 0.0f;
                    }
                    else
                    {
                        // The switch grants the falloff to the two directions adjacent to the
                        // requested one. Example: requested E (4) with falloff 40 gives 40 when
                        // the found direction is ENE (3) or ESE (5), and 0 for SE (6) or anything
                        // farther.
                        switch (iDirection)
                        {
                            // Requested N accepts NNW (15) and NNE (1), wrapping around the end of
                            // the index range.
                            case 0:
                                if ((iDirectionFound == DIRECTION_DIRECTION16_MAXIMUM) || (iDirectionFound == 1))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 1:
                                if ((iDirectionFound == 0) || (iDirectionFound == 2))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 2:
                                if ((iDirectionFound == 1) || (iDirectionFound == 3))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 3:
                                if ((iDirectionFound == 2) || (iDirectionFound == 4))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 4:
                                if ((iDirectionFound == 3) || (iDirectionFound == 5))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 5:
                                if ((iDirectionFound == 4) || (iDirectionFound == 6))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 6:
                                if ((iDirectionFound == 5) || (iDirectionFound == 7))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 7:
                                if ((iDirectionFound == 6) || (iDirectionFound == 8))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 8:
                                if ((iDirectionFound == 7) || (iDirectionFound == 9))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 9:
                                if ((iDirectionFound == 8) || (iDirectionFound == 10))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 10:
                                if ((iDirectionFound == 9) || (iDirectionFound == 11))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 11:
                                if ((iDirectionFound == 10) || (iDirectionFound == 12))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 12:
                                if ((iDirectionFound == 11) || (iDirectionFound == 13))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 13:
                                if ((iDirectionFound == 12) || (iDirectionFound == 14))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            case 14:
                                if ((iDirectionFound == 13) || (iDirectionFound == DIRECTION_DIRECTION16_MAXIMUM))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                            // Requested NNW accepts NW (14) and N (0), closing the ring with case
                            // 0.
                            case 15:
                                if ((iDirectionFound == 14) || (iDirectionFound == 0))
                                {
                                    cDatamapOutput.Array[y][x] = fFalloff;
                                }
                                else
                                {
                                    cDatamapOutput.Array[y][x] = 0.0f;
                                }
                                break;
                        }
                    }
                }
            }

            // Reached after every cell has been written. The false returns above are the only
            // failure results of this path.
            return true;
        }

        /// <summary>
        /// Threaded path. It repeats the dimension check and clamping, hands the same parameters to
        /// one TDirection16 per strip of rows, and blocks until all workers finish, so the output
        /// is complete when it returns.
        /// </summary>
        private bool Execute_T(Datamap cDatamapSource, Datamap cDatamapOutput, int iDirection, int iFalloff, float fFlatThreshold)
        {
            // The source is tested here only for null or empty. Execute has already refused a zero
            // altitude range before calling this path.
            if (Datamap.IsNullOrEmpty(cDatamapSource))
            {
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamapOutput))
            {
                return false;
            }
            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }

            // These are the same clamps as in Execute_S, applied once here so every worker
            // receives values already in range.
            if (iDirection < DIRECTION_DIRECTION16_MINIMUM)
            {
                iDirection = DIRECTION_DIRECTION16_MINIMUM;
            }
            if (iDirection > DIRECTION_DIRECTION16_MAXIMUM)
            {
                iDirection = DIRECTION_DIRECTION16_MAXIMUM;
            }

            if (iFalloff < DIRECTION_FALLOFF_MINIMUM)
            {
                iFalloff = DIRECTION_FALLOFF_MINIMUM;
            }
            if (iFalloff > DIRECTION_FALLOFF_MAXIMUM)
            {
                iFalloff = DIRECTION_FALLOFF_MAXIMUM;
            }

            if (fFlatThreshold < DIRECTION_FLATTHRESHOLD_MINIMUM)
            {
                fFlatThreshold = DIRECTION_FLATTHRESHOLD_MINIMUM;
            }
            if (fFlatThreshold > DIRECTION_FLATTHRESHOLD_MAXIMUM)
            {
                fFlatThreshold = DIRECTION_FLATTHRESHOLD_MAXIMUM;
            }

            int i;
            // Scaling returns how many workers to use for this row count. The per-index strip
            // bounds are requested from Scaling only after this call. A count of 0 starts no
            // thread and still returns true.
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamapSource.Length);

            // All workers share the same two Datamap references. Each reads freely from the
            // source, including rows outside its own strip for its window, and writes only output
            // rows in its strip.
            TDirection16[] aoThreads = new TDirection16[iThreadCount];
            for (i = 0; i < iThreadCount; ++i)
            {
                // A new worker and thread are created for every call; nothing is kept between
                // calls.
                aoThreads[i] = new TDirection16();

                aoThreads[i].DatamapSource = cDatamapSource;
                aoThreads[i].DatamapOutput = cDatamapOutput;

                aoThreads[i].Direction = iDirection;
                aoThreads[i].Falloff = iFalloff;
                aoThreads[i].FlatThreshold = fFlatThreshold;

                // Worker i fills rows from StripLineStart up to, but not including, StripLineEnd.
                aoThreads[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                aoThreads[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }

            // All threads are started before any is joined, so the strips are processed
            // concurrently. Starting and joining in one loop would run them one after another.
            for (i = 0; i < iThreadCount; ++i)
            {
                aoThreads[i].Thread.Start();
            }

            // Join waits for each worker in turn, so this loop ends only after the last strip is
            // written.
            for (i = 0; i < iThreadCount; ++i)
            {
                aoThreads[i].Thread.Join();
            }

            // Returns true once every thread has been joined. A worker that stops early because
            // the grid is under 5 cells in either dimension leaves its rows unchanged without
            // affecting this result.
            return true;
        }
        /// <summary>
        /// Per-strip worker. Its parameters arrive through write-only properties, and its Thread,
        /// created in the constructor, runs Execute over rows StripLineStart to StripLineEnd - 1.
        /// Every property must be set before Thread.Start, because Execute reads the fields only
        /// once the thread runs.
        /// </summary>
        private class TDirection16
        {
            /// <summary>
            /// Created once per instance and bound to Execute. A .NET Thread can be started only
            /// once, so each TDirection16 serves a single run.
            /// </summary>
            private System.Threading.Thread m_oThread;

            /// <summary>
            /// Shared with every other worker of the same call. The source is only read, and the
            /// output is written only at this worker's rows.
            /// </summary>
            private Datamap m_cDatamapSource;
            private Datamap m_cDatamapOutput;
            
            /// <summary>
            /// Copies of the already-clamped arguments. TDirection16 applies no clamping of its
            /// own, so values set here are used as given.
            /// </summary>
            private int m_iDirection;
            private int m_iFalloff;
            private float m_fFlatThreshold;

            /// <summary>
            /// Half-open row range [start, end) of the output that this worker fills.
            /// </summary>
            private int m_iStripLineStart;
            private int m_iStripLineEnd;
            
            /// <summary>
            /// Exposes the thread so the caller can Start and Join it; every other property has a
            /// setter only.
            /// </summary>
            public System.Threading.Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }
            public Datamap DatamapSource
            {
                set
                {
                    m_cDatamapSource = value;
                }
            }
            public Datamap DatamapOutput
            {
                set
                {
                    m_cDatamapOutput = value;
                }
            }

            /// <summary>
            /// Compared directly with the found index, so only a value in 0..15 can ever produce
            /// 100.
            /// </summary>
            public int Direction
            {
                set
                {
                    m_iDirection = value;
                }
            }
            public int Falloff
            {
                set
                {
                    m_iFalloff = value;
                }
            }
            public float FlatThreshold
            {
                set
                {
                    m_fFlatThreshold = value;
                }
            }
            
            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }
            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            /// <summary>
            /// Creating the thread does not start it; Execute_T calls Start only after filling in
            /// every property.
            /// </summary>
            public TDirection16()
            {
                m_oThread = new System.Threading.Thread(Execute);
            }

            /// <summary>
            /// Thread body running the same per-cell computation as Execute_S, restricted to this
            /// worker's rows. The window is clamped with l2, the full row count, so cells near a
            /// strip boundary still see neighbouring strips' source rows.
            /// </summary>
            public void Execute()
            {
                int x, y;

                int iLeft2, iLeft1, iCenterX, iRight1, iRight2;
                int iTop2, iTop1, iCenterY, iBottom1, iBottom2;
                float fFalloff;
                float fTopLeft, fTopLeftMid, fTopCenter, fTopRightMid, fTopRight;
                float fLeftUpper, fRightUpper, fLeftCenter, fRightCenter, fLeftLower, fRightLower;
                float fBottomLeft, fBottomLeftMid, fBottomCenter, fBottomRightMid, fBottomRight;
                float fInnerTopLeft, fInnerTopRight, fInnerBottomLeft, fInnerBottomRight;
                float fSlopeNNE, fSlopeNE, fSlopeENE, fSlopeE, fSlopeESE, fSlopeSE, fSlopeSSE;
                float fSlopeS, fSlopeSSW, fSlopeSW, fSlopeWSW, fSlopeW, fSlopeWNW, fSlopeNW, fSlopeNNW;
                int iDirectionFound = 0;
                float fSlopeMax;

                // Width and length come from the whole source, not from this strip.
                int w2 = m_cDatamapSource.Width;
                int l2 = m_cDatamapSource.Length;
                // Each worker makes this size test on its own, so for a small grid every worker
                // returns without writing.
                if (w2 < 5)
                {
                    return;
                }
                if (l2 < 5)
                {
                    return;
                }

                // Falloff is held as a float so the neighbour branch can store it directly.
                fFalloff = m_iFalloff;

                // y starts at the strip's first row rather than 0. With a start of 10 and an end
                // of 20, this worker fills rows 10 to 19 only.
                for (y = m_iStripLineStart; y < m_iStripLineEnd; ++y)
                {
                    for (x = 0; x < w2; ++x)
                    {
                        // Window columns are clamped to the grid edges exactly as in the
                        // single-threaded pass, repeating edge columns instead of indexing
                        // outside.
                        iLeft2 = x - 2;
                        if (iLeft2 < 0)
                        {
                            iLeft2 = 0;
                        }
                        iLeft1 = (x) - 1;
                        if (iLeft1 < 0)
                        {
                            iLeft1 = 0;
                        }
                        iCenterX = x;
                        iRight1 = (x) + 1;
                        if (iRight1 >= w2)
                        {
                            iRight1 = (w2) - 1;
                        }
                        iRight2 = (x) + 2;
                        if (iRight2 >= w2)
                        {
                            iRight2 = (w2) - 1;
                        }
                        
                        // Rows are clamped against the whole grid, not the strip. At y = 10 in a
                        // strip starting at 10, iTop2 is 8, a row that another worker writes in
                        // the output but that is only read here, from the source.
                        iTop2 = (y) - 2;
                        if (iTop2 < 0)
                        {
                            iTop2 = 0;
                        }
                        iTop1 = (y) - 1;
                        if (iTop1 < 0)
                        {
                            iTop1 = 0;
                        }
                        iCenterY = y;
                        iBottom1 = (y) + 1;
                        if (iBottom1 >= l2)
                        {
                            iBottom1 = (l2) - 1;
                        }
                        iBottom2 = (y) + 2;
                        if (iBottom2 >= l2)
                        {
                            iBottom2 = (l2) - 1;
                        }

                        // Reads the same twenty ring and inner-diagonal samples as Execute_S;
                        // nothing in this block touches the output.
                        fTopLeft = m_cDatamapSource.Array[iTop2][iLeft2];
                        fTopLeftMid = m_cDatamapSource.Array[iTop2][iLeft1];
                        fTopCenter = m_cDatamapSource.Array[iTop2][iCenterX];
                        fTopRightMid = m_cDatamapSource.Array[iTop2][iRight1];
                        fTopRight = m_cDatamapSource.Array[iTop2][iRight2];

                        fLeftUpper = m_cDatamapSource.Array[iTop1][iLeft2];
                        fRightUpper = m_cDatamapSource.Array[iTop1][iRight2];

                        fLeftCenter = m_cDatamapSource.Array[iCenterY][iLeft2];
                        fRightCenter = m_cDatamapSource.Array[iCenterY][iRight2];

                        fLeftLower = m_cDatamapSource.Array[iBottom1][iLeft2];
                        fRightLower = m_cDatamapSource.Array[iBottom1][iRight2];

                        fBottomLeft = m_cDatamapSource.Array[iBottom2][iLeft2];
                        fBottomLeftMid = m_cDatamapSource.Array[iBottom2][iLeft1];
                        fBottomCenter = m_cDatamapSource.Array[iBottom2][iCenterX];
                        fBottomRightMid = m_cDatamapSource.Array[iBottom2][iRight1];
                        fBottomRight = m_cDatamapSource.Array[iBottom2][iRight2];

                        fInnerTopLeft = m_cDatamapSource.Array[iTop1][iLeft1];
                        fInnerTopRight = m_cDatamapSource.Array[iTop1][iRight1];
                        fInnerBottomLeft = m_cDatamapSource.Array[iBottom1][iLeft1];
                        fInnerBottomRight = m_cDatamapSource.Array[iBottom1][iRight1];

                        // Corner and edge blends identical to the single-threaded pass: corners of
                        // 19 and 19 give 20, and an edge triple of 10s gives 11.
                        fTopLeft = (fTopLeft + fInnerTopLeft) / 1.9f;
                        fTopRight = (fTopRight + fInnerTopRight) / 1.9f;
                        fBottomLeft = (fBottomLeft + fInnerBottomLeft) / 1.9f;
                        fBottomRight = (fBottomRight + fInnerBottomRight) / 1.9f;

                        fTopCenter = (fTopCenter * 0.5f) + (fTopLeftMid * 0.3f) + (fTopRightMid * 0.3f);
                        fRightCenter = (fRightCenter * 0.5f) + (fRightUpper * 0.3f) + (fRightLower * 0.3f);
                        fBottomCenter = (fBottomCenter * 0.5f) + (fBottomLeftMid * 0.3f) + (fBottomRightMid * 0.3f);
                        fLeftCenter = (fLeftCenter * 0.5f) + (fLeftUpper * 0.3f) + (fLeftLower * 0.3f);

                        // Opposite-pair differences. A change here must be mirrored in Execute_S,
                        // or the two paths will score the same grid differently depending on the
                        // size Scaling sees.
                        fSlopeNW = fBottomRight - fTopLeft;
                        fSlopeNNW = fBottomRightMid - fTopLeftMid;
                        float fSlopeN = fBottomCenter - fTopCenter;

                        fSlopeNNE = fBottomLeftMid - fTopRightMid;
                        fSlopeNE = fBottomLeft - fTopRight;
                        fSlopeENE = fLeftLower - fRightUpper;
                        fSlopeE = fLeftCenter - fRightCenter;
                        fSlopeESE = fLeftUpper - fRightLower;
                        fSlopeSE = fTopLeft - fBottomRight;
                        fSlopeSSE = fTopLeftMid - fBottomRightMid;
                        fSlopeS = fTopCenter - fBottomCenter;
                        fSlopeSSW = fTopRightMid - fBottomLeftMid;
                        fSlopeSW = fTopRight - fBottomLeft;
                        fSlopeWSW = fRightUpper - fLeftLower;
                        fSlopeW = fRightCenter - fLeftCenter;
                        fSlopeWNW = fRightLower - fLeftUpper;

                        // The largest difference wins, and ties keep the earlier index, as in the
                        // single-threaded pass.
                        iDirectionFound = 0;
                        fSlopeMax = fSlopeN;

                        if (fSlopeNNE > fSlopeMax)
                        {
                            fSlopeMax = fSlopeNNE;
                            iDirectionFound = 1;
                        }
                        if (fSlopeNE > fSlopeMax)
                        {
                            fSlopeMax = fSlopeNE;
                            iDirectionFound = 2;
                        }
                        if (fSlopeENE > fSlopeMax)
                        {
                            fSlopeMax = fSlopeENE;
                            iDirectionFound = 3;
                        }
                        if (fSlopeE > fSlopeMax)
                        {
                            fSlopeMax = fSlopeE;
                            iDirectionFound = 4;
                        }
                        if (fSlopeESE > fSlopeMax)
                        {
                            fSlopeMax = fSlopeESE;
                            iDirectionFound = 5;
                        }
                        if (fSlopeSE > fSlopeMax)
                        {
                            fSlopeMax = fSlopeSE;
                            iDirectionFound = 6;
                        }
                        if (fSlopeSSE > fSlopeMax)
                        {
                            fSlopeMax = fSlopeSSE;
                            iDirectionFound = 7;
                        }
                        if (fSlopeS > fSlopeMax)
                        {
                            fSlopeMax = fSlopeS;
                            iDirectionFound = 8;
                        }
                        if (fSlopeSSW > fSlopeMax)
                        {
                            fSlopeMax = fSlopeSSW;
                            iDirectionFound = 9;
                        }
                        if (fSlopeSW > fSlopeMax)
                        {
                            fSlopeMax = fSlopeSW;
                            iDirectionFound = 10;
                        }
                        if (fSlopeWSW > fSlopeMax)
                        {
                            fSlopeMax = fSlopeWSW;
                            iDirectionFound = 11;
                        }
                        if (fSlopeW > fSlopeMax)
                        {
                            fSlopeMax = fSlopeW;
                            iDirectionFound = 12;
                        }
                        if (fSlopeWNW > fSlopeMax)
                        {
                            fSlopeMax = fSlopeWNW;
                            iDirectionFound = 13;
                        }
                        if (fSlopeNW > fSlopeMax)
                        {
                            fSlopeMax = fSlopeNW;
                            iDirectionFound = 14;
                        }
                        if (fSlopeNNW > fSlopeMax)
                        {
                            fSlopeMax = fSlopeNNW;
                            iDirectionFound = DIRECTION_DIRECTION16_MAXIMUM;
                        }
                        // Compared with the worker's stored threshold, which Execute_T has already
                        // clamped to 0..10.
                        if (fSlopeMax <= m_fFlatThreshold)
                        {
                            fSlopeMax = 0.0f;
                            iDirectionFound = -1;
                        }

                        // Same scoring as Execute_S: 100 on an exact match, 0 for a zero falloff
                        // or a flat cell, and otherwise the adjacency switch.
                        if (iDirectionFound == m_iDirection)
                        {
                            m_cDatamapOutput.Array[y][x] = 100.0f;
                        }
                        else if (m_iFalloff == 0)
                        {
                            m_cDatamapOutput.Array[y][x] = 0.0f;
                        }
                        else if (iDirectionFound == -1)
                        {
                            m_cDatamapOutput.Array[y][x] = 0.0f;
                        }
                        else
                        {
                            // Switch on the requested direction; each case lists the two indices
                            // one step to either side, modulo 16.
                            switch (m_iDirection)
                            {
                                // Requested N accepts NNW (15) and NNE (1).
                                case 0:
                                    if ((iDirectionFound == DIRECTION_DIRECTION16_MAXIMUM) || (iDirectionFound == 1))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 1:
                                    if ((iDirectionFound == 0) || (iDirectionFound == 2))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 2:
                                    if ((iDirectionFound == 1) || (iDirectionFound == 3))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 3:
                                    if ((iDirectionFound == 2) || (iDirectionFound == 4))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 4:
                                    if ((iDirectionFound == 3) || (iDirectionFound == 5))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 5:
                                    if ((iDirectionFound == 4) || (iDirectionFound == 6))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 6:
                                    if ((iDirectionFound == 5) || (iDirectionFound == 7))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 7:
                                    if ((iDirectionFound == 6) || (iDirectionFound == 8))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 8:
                                    if ((iDirectionFound == 7) || (iDirectionFound == 9))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 9:
                                    if ((iDirectionFound == 8) || (iDirectionFound == 10))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 10:
                                    if ((iDirectionFound == 9) || (iDirectionFound == 11))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 11:
                                    if ((iDirectionFound == 10) || (iDirectionFound == 12))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 12:
                                    if ((iDirectionFound == 11) || (iDirectionFound == 13))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 13:
                                    if ((iDirectionFound == 12) || (iDirectionFound == 14))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                case 14:
                                    if ((iDirectionFound == 13) || (iDirectionFound == DIRECTION_DIRECTION16_MAXIMUM))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                                // Requested NNW accepts NW (14) and N (0), the second half of the
                                // wraparound.
                                case 15:
                                    if ((iDirectionFound == 14) || (iDirectionFound == 0))
                                    {
                                        m_cDatamapOutput.Array[y][x] = fFalloff;
                                    }
                                    else
                                    {
                                        m_cDatamapOutput.Array[y][x] = 0.0f;
                                    }
                                    break;
                            }
                        }
                    }
                }

                // Ends the thread with this strip's output rows final, which lets the matching
                // Join in Execute_T return.
                return;
            }
        }
    }
}
