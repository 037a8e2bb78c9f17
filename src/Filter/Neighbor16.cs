/*
 * Works out per-cell flow on a row-major heightmap using sixteen compass directions plus a
 * stay-put code, then derives flow totals and upstream areas from those directions. FindSlopes
 * calls GetUpDownSlopes for each cell; that method samples a 5 by 5 window and records the codes
 * with the lowest and highest sampled height. CreateFlowGraph then adds each interior cell's unit
 * of flow to the cell or cells its down code points at. FindUphillAreas repeatedly sweeps the grid
 * and gives each cell one plus the areas of the neighbours draining into it, once all of those are
 * final, and marks finished cells with a flag bit.
 */
namespace QUAMERA.HMES.Filter
{
    static class Neighbor16
    {
        /// <summary>
        /// 32 shares no bits with any value from 0 to 31, so ORing it into a flag byte leaves any
        /// direction code from 0 to 16 in that byte intact.
        /// </summary>
        private const byte PFA_SUMMED = 32;

        /// <summary>
        /// Indexes into the 5 by 5 window run from 0 to 24, row by row from the (-2,-2) corner, and
        /// index 12 is the centre.
        /// </summary>
        private const int CELLMIN  =  0;
        private const int CELLMAX  = 24;
        private const int CELLCOUNT = 25;
        private const int DIRMIN  =  0;
        private const int DIRMAX  = 16;
        private const int DIRCOUNT = 17;
        /// <summary>
        /// CENTER means the cell itself. Odd codes from NW=1 run clockwise through the eight main
        /// compass points. Each even code is the half-step between the odd codes on either side of
        /// it, so WNW=16 sits between W and NW.
        /// </summary>
        private const int CENTER  =  0;
        private const int NW      =  1;
        private const int NNW     =  2;
        private const int N       =  3;
        private const int NNE     =  4;
        private const int NE      =  5;
        private const int ENE     =  6;
        private const int E       =  7;
        private const int ESE     =  8;
        private const int SE      =  9;
        private const int SSE     = 10;
        private const int S       = 11;
        private const int SSW     = 12;
        private const int SW      = 13;
        private const int WSW     = 14;
        private const int W       = 15;
        private const int WNW     = 16;

        /// <summary>
        /// Offsets of the 25 window cells in row-major order. y grows southward: GetUpDownSlopes
        /// reads the north direction from rows -1 and -2.
        /// </summary>
        static private int[] x25o = new int[]{ -2, -1,  0,  1,  2, -2, -1,  0,  1,  2, -2, -1,  0,  1,  2, -2, -1,  0,  1,  2, -2, -1,  0,  1,  2 };
        static private int[] y25o = new int[]{ -2, -2, -2, -2, -2, -1, -1, -1, -1, -1,  0,  0,  0,  0,  0,  1,  1,  1,  1,  1,  2,  2,  2,  2,  2 };

        /// <summary>
        /// Offsets in the order self, NW, N, NE, E, SE, S, SW, W, so indexes 1 to 8 form an
        /// eight-neighbour code running clockwise from NW. These are not the 16-direction codes;
        /// for example, N is 2 here but 3 above.
        /// </summary>
        static private int[] x9o = new int[]{  0, -1,  0,  1,  1,  1,  0, -1, -1 };
        static private int[] y9o = new int[]{  0, -1, -1, -1,  0,  1,  1,  1,  0 };

        /// <summary>
        /// For each cell off the outer border, adds one unit of flow to the target of its down
        /// code: the cell itself for CENTER, the neighbour for a main point, or half to each of the
        /// two neighbours beside a half-step. The method only adds, so faFlowGraphArray must be
        /// cleared beforehand if it is to hold this pass alone. Codes above 16 match no case and
        /// add nothing.
        /// </summary>
        public static void CreateFlowGraph( float[] faHeightmapArray, byte[] baDownFlowArray, byte[] baUpFlowArray,
            float[] faFlowGraphArray, int iWidth, int iLength )
        {
            int        iX, iY;
            int        iPos;
            int        iDown;
    
            // Starting at 1 and stopping one short of each edge keeps every ±1 target inside the
            // grid, which matters because AddFlowValue does no bounds check. Border cells give no
            // flow but can still receive it.
            for( iY = 1 ; iY < iLength-1 ; iY++ )
            {
                for( iX = 1 ; iX < iWidth-1 ; iX++ )
                {
                    iPos = iY * iWidth + iX;
                    // Codes here use the 16-direction numbering, which is the numbering FindSlopes
                    // writes into baDownFlowArray.
                    iDown = baDownFlowArray[iPos];
            
                    switch(iDown)
                    {
                        case CENTER:
                            // Contribute to buffer.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX  , iY  , 1.0f );
                            break;

                        case NW:
                            // Contribute to NW buffer.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX-1, iY-1, 1.0f );
                            break;

                        // For example, a cell at (5,5) with code NNW adds 0.5 to (4,4) and 0.5 to
                        // (5,4), so every handled code still gives a total of 1.
                        case NNW:
                            // Contribute to NW and N buffers.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX-1, iY-1, 0.5f );
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX  , iY-1, 0.5f );
                            break;

                        case N:
                            // Contribute to N buffer.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX  , iY-1, 1.0f );
                            break;

                        case NNE:
                            // Contribute to N and NE buffers.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX  , iY-1, 0.5f );
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX+1, iY-1, 0.5f );
                            break;

                        case NE:
                            // Contribute to NE buffer.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX+1, iY-1, 1.0f );
                            break;

                        case ENE:
                            // Contribute to NE and E buffers.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX+1, iY-1, 0.5f );
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX+1, iY  , 0.5f );
                            break;

                        case E:
                            // Contribute to E buffer.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX+1, iY  , 1.0f );
                            break;

                        case ESE:
                            // Contribute to E and SE buffers.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX+1, iY  , 0.5f );
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX+1, iY+1, 0.5f );
                            break;

                        case SE:
                            // Contribute to SE buffer.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX+1, iY+1, 1.0f );
                            break;

                        case SSE:
                            // Contribute to SE and S buffers.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX+1, iY+1, 0.5f );
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX  , iY+1, 0.5f );
                            break;

                        case S:
                            // Contribute to S buffer.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX  , iY+1, 1.0f );
                            break;

                        case SSW:
                            // Contribute to S and SW buffers.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX  , iY+1, 0.5f );
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX-1, iY+1, 0.5f );
                            break;

                        case SW:
                            // Contribute to SW buffer.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX-1, iY+1, 1.0f );
                            break;

                        case WSW:
                            // Contribute to SW and W buffers.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX-1, iY+1, 0.5f );
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX-1, iY  , 0.5f );
                            break;

                        case W:
                            // Contribute to W buffer.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX-1, iY  , 1.0f );
                            break;

                        case WNW:
                            // Contribute to W and NW buffers.
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX-1, iY  , 0.5f );
                            AddFlowValue( faFlowGraphArray, iWidth, iLength, iX-1, iY-1, 0.5f );
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds fValue at row-major index iY * iWidth + iX without any range check, so callers must
        /// keep coordinates inside the grid.
        /// </summary>
        private static void AddFlowValue( float[] faFlowGraphArray, int iWidth, int iLength, int iX, int iY, float fValue )
        {
            int        iPos;
    
            iPos = iY * iWidth + iX;
    
            faFlowGraphArray[iPos] += fValue;
        }

        /// <summary>
        /// True if a neighbour lying in eight-neighbour direction iSlope from a cell has a down code
        /// that points back at that cell, in full or as one half of a half-step.
        /// </summary>
        private static bool DrainsInto( int iNeighborSlope, int iSlope )
        {
            // Maps an eight-neighbour code to the 16-direction code that points back from that
            // neighbour to the cell. NW (1) gives ((1+3)%8)*2+1 = 9, which is SE. W (8) gives
            // (11%8)*2+1 = 7, which is E. SE (5) wraps to 0*2+1 = 1, which is NW.
            int iBack = ((iSlope + 3) % 8) * 2 + 1;
            // The half-step before NW is WNW (16) rather than 0, because 0 is CENTER. The
            // half-step after is iBack + 1, which reaches at most 16, when iBack is W.
            int iBefore = (iBack == NW) ? WNW : iBack - 1;

            return iNeighborSlope == iBack || iNeighborSlope == iBefore || iNeighborSlope == iBack + 1;
        }

        /// <summary>
        /// Fills both code arrays for every cell, border included, indexed row-major like the
        /// heightmap.
        /// </summary>
        public static void FindSlopes( float[] faHeightmapArray, byte[] baDownFlowArray, byte[] baUpFlowArray,
            int iWidth, int iLength )
        {
            int        iX, iY;
            int        iPos;
            int        iDown, iUp;
    
            for( iY = 0 ; iY < iLength ; iY++ )
            {
                for( iX = 0 ; iX < iWidth ; iX++ )
                {
                    iPos = iY * iWidth + iX;

                    GetUpDownSlopes( faHeightmapArray, iWidth, iLength, iX, iY, out iDown, out iUp );

                    // The byte casts are lossless because GetUpDownSlopes only returns codes from
                    // 0 to 16.
                    baDownFlowArray[iPos] = (byte)iDown;
                    baUpFlowArray[iPos]   = (byte)iUp;
                }
            }
        }

        /// <summary>
        /// Gives each unfinished cell one plus the areas of the neighbours whose 16-direction code
        /// in baSlopeArray points at it; half-step neighbours are counted in full. A cell is summed
        /// only once every such neighbour carries PFA_SUMMED, so each value is final when written
        /// and the result does not depend on sweep order. Cells flagged on entry are skipped, and
        /// their existing areas are read as given.
        /// </summary>
        public static void FindUphillAreas( float[] faHeightmapArray, byte[] baPeakFlagArray, byte[] baSlopeArray, int[] baUphillAreaArray,
            int iWidth, int iLength )
        {
            int iX, iY, iPos, iNeighbor;
            int iSlope, iNeighborSlope;
            int iLimitMin = 0;
            // iLimitMax comes from the heightmap length, so the slope, flag and area arrays must
            // be at least as long as the heightmap.
            int iLimitMax = faHeightmapArray.Length - 1;
            bool bFlowOK;
            long iCount = 1;

            // Repeats full sweeps until one sweep sums no cell. A cell whose drainers never all
            // finish stays unflagged, and the loop still ends because that sweep counts nothing.
            while( iCount > 0 )
            {
                iCount = 0;

                for( iY = 0 ; iY < iLength ; iY++ )
                {
                    for( iX = 0 ; iX < iWidth ; iX++ )
                    {
                        iPos = iY * iWidth + iX;
                        if( (baPeakFlagArray[iPos] & PFA_SUMMED) != PFA_SUMMED )
                        {
                            bFlowOK = true;
                            for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                            {
                                iNeighbor = (iY + y9o[iSlope]) * iWidth + (iX + x9o[iSlope]);
                                // The flat index range check rejects rows above and below the
                                // grid, provided the array holds exactly iWidth * iLength values.
                                // The column test stops an edge cell's neighbour from wrapping
                                // onto the next or previous row.
                                if( iNeighbor >= iLimitMin && iNeighbor <= iLimitMax && iX + x9o[iSlope] >= 0 && iX + x9o[iSlope] < iWidth )
                                {
                                    iNeighborSlope = baSlopeArray[iNeighbor];
                                    // True only if the neighbour's down code points into this
                                    // cell, in full or as half of a half-step.
                                    if( DrainsInto( iNeighborSlope, iSlope ) &&
                                            (baPeakFlagArray[iNeighbor] & PFA_SUMMED) != PFA_SUMMED )
                                    {
                                        bFlowOK = false;
                                    }
                                }
                            }

                            if( bFlowOK )
                            {
                                // Example: a cell with no drainers gets 1, and one drained by
                                // finished neighbours of area 3 and 4 gets 1 + 3 + 4 = 8.
                                int uaSum = 1;
 
                                for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                                {
                                    iNeighbor = (iY + y9o[iSlope]) * iWidth + (iX + x9o[iSlope]);
                                    if( iNeighbor >= iLimitMin && iNeighbor <= iLimitMax && iX + x9o[iSlope] >= 0 && iX + x9o[iSlope] < iWidth )
                                    {
                                        iNeighborSlope = baSlopeArray[iNeighbor];
                                        // No flag test is needed here, because the loop above has
                                        // already shown that every drainer is flagged.
                                        if( DrainsInto( iNeighborSlope, iSlope ) )
                                        {
                                            uaSum += baUphillAreaArray[iNeighbor];
                                        }
                                    }
                                }
                                baUphillAreaArray[iPos] = uaSum;
                                // The flag is set only after the area is stored, so cells later in
                                // this sweep, or in the next sweep, can read a final value.
                                baPeakFlagArray[iPos] |= PFA_SUMMED;
                                iCount++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For one cell, finds the direction codes whose sampled heights are lowest and highest.
        /// Heights are compared directly with no division by distance, even though the diagonal
        /// samples lie farther out.
        /// </summary>
        public static void GetUpDownSlopes( float[] faHeightmapArray, int iWidth, int iLength, int iX, int iY,
            out int iLowest, out int iHighest )
        {
            int iSourceY;
            int iPointIndex, iDirIndex;
            int iLimitMin = 0;
            int iLimitMax = faHeightmapArray.Length - 1;
            // Window cells outside the grid keep the array default of 0.0f, so off-grid ground
            // counts as height zero.
            float[] faSlopeArray = new float[CELLCOUNT];
            float[] faDownSlopeArray = new float[17];
            float fSlope;
            float fMinimum = float.MaxValue;
            float fMaximum = float.MinValue;
    
            iLowest = 0;
            iHighest = 0;

            for( iPointIndex = 0 ; iPointIndex < CELLCOUNT ; iPointIndex++ )
            {
                iSourceY = (iY + y25o[iPointIndex]) * iWidth + (iX + x25o[iPointIndex]);
                if( iSourceY >= iLimitMin && iSourceY <= iLimitMax && iX + x25o[iPointIndex] >= 0 && iX + x25o[iPointIndex] < iWidth )
                {
                    faSlopeArray[iPointIndex] = faHeightmapArray[iSourceY];
                }
            }

            // The direction constants serve here as window indexes. SSW is 12, the centre, so code
            // 0 compares the cell's own height.
            faDownSlopeArray[0] = faSlopeArray[SSW];

            // Each main point averages the window cells one and two steps out along its line; for
            // example, code 3 uses cells 7 (0,-1) and 2 (0,-2). SW=13 and WSW=14 are window cells
            // (1,0) and (2,0), so code 7 looks east.
            faDownSlopeArray[3] = (faSlopeArray[7]+faSlopeArray[2])*0.5f;

            faDownSlopeArray[7] = (faSlopeArray[SW]+faSlopeArray[WSW])*0.5f;

            faDownSlopeArray[11] = (faSlopeArray[17]+faSlopeArray[22])*0.5f;

            faDownSlopeArray[15] = (faSlopeArray[11]+faSlopeArray[SSE])*0.5f;

            faDownSlopeArray[5] = (faSlopeArray[8]+faSlopeArray[4])*0.5f;

            faDownSlopeArray[9] = (faSlopeArray[18]+faSlopeArray[CELLMAX])*0.5f;

            faDownSlopeArray[13] = (faSlopeArray[16]+faSlopeArray[20])*0.5f;

            faDownSlopeArray[1] = (faSlopeArray[6]+faSlopeArray[0])*0.5f;

            // Each half-step code takes a quarter each of the two nearest window cells and half of
            // the knight's-move cell. For example, code 4 uses (0,-1) and (1,-1) at a quarter each
            // and (1,-2) at a half.
            faDownSlopeArray[4] = (faSlopeArray[7]+faSlopeArray[8])*0.25f+faSlopeArray[3]*0.5f;

            faDownSlopeArray[6] = (faSlopeArray[SW]+faSlopeArray[8])*0.25f+faSlopeArray[9]*0.5f;

            faDownSlopeArray[8] = (faSlopeArray[SW]+faSlopeArray[18])*0.25f+faSlopeArray[19]*0.5f;

            faDownSlopeArray[10] = (faSlopeArray[17]+faSlopeArray[18])*0.25f+faSlopeArray[23]*0.5f;

            faDownSlopeArray[12] = (faSlopeArray[17]+faSlopeArray[16])*0.25f+faSlopeArray[21]*0.5f;

            faDownSlopeArray[14] = (faSlopeArray[11]+faSlopeArray[16])*0.25f+faSlopeArray[W]*0.5f;

            faDownSlopeArray[16] = (faSlopeArray[11]+faSlopeArray[6])*0.25f+faSlopeArray[5]*0.5f;

            faDownSlopeArray[2] = (faSlopeArray[7]+faSlopeArray[6])*0.25f+faSlopeArray[1]*0.5f;

            // Strict comparisons keep the first extreme found, so ties go to the lower code. On
            // flat ground all 17 values are equal and both outputs stay 0. A cell lower than all
            // its samples also returns iLowest 0.
            for( iDirIndex = 0 ; iDirIndex < DIRCOUNT ; iDirIndex++ )
            {
                fSlope = faDownSlopeArray[iDirIndex];
                if( fSlope < fMinimum )
                {
                    fMinimum = fSlope;
                    iLowest = iDirIndex;
                }
                if( fSlope > fMaximum )
                {
                    fMaximum = fSlope;
                    iHighest = iDirIndex;
                }
            }
        }
    }
}
