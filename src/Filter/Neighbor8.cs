/*
 * Computes eight-neighbour steepest-descent codes for a heightmap, flags which cells have higher
 * ground or drainers around them, and sums upstream cell counts. Each step has a flat row-major
 * overload and a jagged [row][column] overload that mirror each other. FindSlopes stores
 * GetLowestSlope for every cell. FindUpflows reads those codes and fills one flag byte per cell.
 * FindUphillAreas seeds from those flags, then sweeps interior cells, and border cells through
 * ua_iter, until a pass finishes no cell. The three steps must run in that order, and the flag and
 * area arrays are shared and changed in place.
 */
namespace QUAMERA.HMES.Filter
{
    static class Neighbor8
    {
        /// <summary>
        /// Bit 32 marks a cell whose area is final. The neighbour code stored in the low bits is at
        /// most 8, so the two never overlap and masking with 0x0F recovers the code.
        /// </summary>
        private const byte PFA_SUMMED = 32;

        private const int NMIN  =  0;
        private const int NMAX  =  8;
        private const int NCOUNT =  9;

        /// <summary>
        /// Index 0 is the cell itself, and indexes 1 to 8 run clockwise from NW (-1,-1), with y
        /// growing downward. A neighbour's code points back at the cell exactly when the two
        /// offsets cancel. For example, the N neighbour (code 2, offset (0,-1)) drains here if its
        /// code is 6, S, offset (0,+1). Code 0 never cancels, because every code from 1 to 8 has a
        /// nonzero offset.
        /// </summary>
        static private int[] xo = new int[]{  0, -1,  0,  1,  1,  1,  0, -1, -1 };
        static private int[] yo = new int[]{  0, -1, -1, -1,  0,  1,  1,  1,  0 };

        /// <summary>
        /// Stores each cell's steepest-descent code, 0 to 8, in row-major order; every code fits a
        /// byte.
        /// </summary>
        public static void FindSlopes( float[] faHeightmapArray, byte[] baSlopeArray, int iWidth, int iLength )
        {
            int iX, iY;

            for( iY = 0 ; iY < iLength ; iY++ )
            {
                for( iX = 0 ; iX < iWidth ; iX++ )
                {
                    baSlopeArray[(iY * iWidth) + iX] = (byte)GetLowestSlope( faHeightmapArray, iWidth, iLength, iX, iY );
                }
            }
        }

        /// <summary>
        /// Rows are indexed first, so each inner array must hold at least iWidth entries.
        /// </summary>
        public static void FindSlopes( float[][] faHeightmapArray, byte[][] baSlopeArray, int iWidth, int iLength )
        {
            int iX, iY;

            for( iY = 0 ; iY < iLength ; iY++ )
            {
                for( iX = 0 ; iX < iWidth ; iX++ )
                {
                    baSlopeArray[iY][iX] = (byte)GetLowestSlope( faHeightmapArray, iWidth, iLength, iX, iY );
                }
            }
        }

        /// <summary>
        /// Builds each cell's flag byte from scratch. The low bits get the code of the highest
        /// neighbour standing above the cell, or 0 if none does. PFA_SUMMED is added when no
        /// neighbour's code in baSlopeArray points at the cell. baSlopeArray must already hold the
        /// FindSlopes codes.
        /// </summary>
        public static void FindUpflows( float[] faHeightmapArray, byte[] baPeakFlagArray, byte[] baSlopeArray, int iWidth, int iLength )
        {
            int iX, iY, iPos, iNeighbor;
            int iSlope;
            int iLimitMin = 0;
            int iLimitMax = faHeightmapArray.Length - 1;
            float fHeight, fNeighborHeight;

            for( iY = 0 ; iY < iLength ; iY++ )
            {
                for( iX = 0 ; iX < iWidth ; iX++ )
                {
                    iPos = iY*iWidth+iX;

                    int iCountUp;

                    // fHeight rises to each higher neighbour in turn, so the final code names the
                    // highest one, and a tie with the current best keeps the earlier code.
                    fHeight = faHeightmapArray[iPos];
                    baPeakFlagArray[iPos] = 0;
                    iCountUp = 0;
                    for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                    {
                        iNeighbor = (iY + yo[iSlope])*iWidth+(iX + xo[iSlope]);
                        if( iNeighbor >= iLimitMin && iNeighbor <= iLimitMax && iX + xo[iSlope] >= 0 && iX + xo[iSlope] < iWidth )
                        {
                            fNeighborHeight = faHeightmapArray[iNeighbor];
                            if( fNeighborHeight > fHeight )
                            {
                                fHeight = fNeighborHeight;
                                baPeakFlagArray[iPos] = (byte)iSlope;
                            }

                            int iNeighborSlope = baSlopeArray[iNeighbor];
                            // This counts neighbours that drain into the cell, whatever their
                            // height.
                            if( xo[iSlope]+xo[iNeighborSlope] == 0 && yo[iSlope]+yo[iNeighborSlope] == 0 )
                            {
                                iCountUp++;
                            }
                        }
                    }
                    // With no drainer, nothing feeds the cell, so its area can be final at once.
                    if( iCountUp == 0 )
                    {
                        baPeakFlagArray[iPos] |= PFA_SUMMED;
                    }
                    // This branch is reached only when no neighbour is higher and at least one
                    // neighbour drains here, so the scan below always finds that drainer and
                    // leaves the flag at 1.
                    if( baPeakFlagArray[iPos] == 0 )
                    {
                        for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                        {
                            iNeighbor = (iY + yo[iSlope])*iWidth+(iX + xo[iSlope]);
                            if( iNeighbor >= iLimitMin && iNeighbor <= iLimitMax && iX + xo[iSlope] >= 0 && iX + xo[iSlope] < iWidth )
                            {
                                int iNeighborSlope = baSlopeArray[iNeighbor];
                                if( xo[iSlope]+xo[iNeighborSlope] == 0 &&
                                    yo[iSlope]+yo[iNeighborSlope] == 0 )
                                {
                                    baPeakFlagArray[iPos] = 1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Produces the same flags as the flat overload, using separate row and column range checks
        /// instead of the flat index check.
        /// </summary>
        public static void FindUpflows( float[][] faHeightmapArray, byte[][] baPeakFlagArray, byte[][] baSlopeArray, int iWidth, int iLength )
        {
            int iX, iY, iNeighborX, iNeighborY;
            int iSlope;
            int iLimitMin = 0;
            int iLimitMaxX = iWidth-1;
            int iLimitMaxY = iLength-1;
            float fHeight, fNeighborHeight;

            for( iY = 0 ; iY < iLength ; iY++ )
            {
                for( iX = 0 ; iX < iWidth ; iX++ )
                {
                    int iCountUp;

                    fHeight = faHeightmapArray[iY][iX];
                    baPeakFlagArray[iY][iX] = 0;
                    iCountUp = 0;
                    for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                    {
                        iNeighborX = iX + xo[iSlope];
                        if( iNeighborX >= iLimitMin && iNeighborX <= iLimitMaxX )
                        {
                            iNeighborY = iY + yo[iSlope];
                            if( iNeighborY >= iLimitMin && iNeighborY <= iLimitMaxY )
                            {
                                fNeighborHeight = faHeightmapArray[iNeighborY][iNeighborX];
                                if( fNeighborHeight > fHeight )
                                {
                                    fHeight = fNeighborHeight;
                                    baPeakFlagArray[iY][iX] = (byte)iSlope;
                                }

                                int iNeighborSlope = baSlopeArray[iNeighborY][iNeighborX];
                                if( xo[iSlope]+xo[iNeighborSlope] == 0 && yo[iSlope]+yo[iNeighborSlope] == 0 )
                                {
                                    iCountUp++;
                                }
                            }
                        }
                    }
                    if( iCountUp == 0 )
                    {
                        // The explicit cast is needed because the | operator on bytes yields an
                        // int in C#.
                        baPeakFlagArray[iY][iX] = (byte)(baPeakFlagArray[iY][iX] | PFA_SUMMED);
                    }
                    if( baPeakFlagArray[iY][iX] == 0 )
                    {
                        for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                        {
                            iNeighborX = iX + xo[iSlope];
                            if( iNeighborX >= iLimitMin && iNeighborX <= iLimitMaxX )
                            {
                                iNeighborY = iY + yo[iSlope];
                                if( iNeighborY >= iLimitMin && iNeighborY <= iLimitMaxY )
                                {
                                    int iNeighborSlope = baSlopeArray[iNeighborY][iNeighborX];
                                    if( xo[iSlope]+xo[iNeighborSlope] == 0 &&
                                        yo[iSlope]+yo[iNeighborSlope] == 0 )
                                    {
                                        baPeakFlagArray[iY][iX] = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives each cell one plus the areas of the neighbours whose codes point at it, once all
        /// of those neighbours are final. Areas are bytes, so any total above 255 is cast from
        /// float to byte, which in unchecked C# gives an unspecified value.
        /// </summary>
        public static void FindUphillAreas( float[] faHeightmapArray, byte[] baPeakFlagArray, byte[] baSlopeArray,
            byte[] baUphillAreaArray, int iWidth, int iLength )
        {
            int iX, iY, iPos, iNeighbor;
            int iSlope, iNeighborSlope;
            bool bFlowOK;
            long iCount = 1;

            for( iY = 0 ; iY < iLength ; iY++ )
            {
                for( iX = 0 ; iX < iWidth ; iX++ )
                {
                    iPos = iY * iWidth + iX;
                    // Cells already marked as having no drainers start with area 1. Other cells
                    // keep whatever the area array held until they are summed.
                    if( (baPeakFlagArray[iPos] & PFA_SUMMED) == PFA_SUMMED )
                    {
                        baUphillAreaArray[iPos] = 1;
                    }
                    // A zero low code means no higher neighbour was recorded. Such cells are fixed
                    // at area 1 and flagged, even if neighbours drain into them.
                    if( (baPeakFlagArray[iPos]&0x0F) == 0 )
                    {
                        baUphillAreaArray[iPos] = 1;
                        baPeakFlagArray[iPos] |= PFA_SUMMED;
                    }
                }
            }

            // Each pass handles interior cells first, then the border, and repeats while any cell
            // was finished. A cell whose drainers never all finish stays unflagged and does not
            // stop the loop from ending.
            while( iCount > 0 )
            {
                iCount = 0;

                // Running from 1 to length-2 keeps all eight neighbours inside the grid, so no
                // range check is needed in this sweep.
                for( iY = 1 ; iY < iLength-1 ; iY++ )
                {
                    for( iX = 1 ; iX < iWidth-1 ; iX++ )
                    {
                        iPos = iY * iWidth + iX;
                        if( (baPeakFlagArray[iPos] & PFA_SUMMED) != PFA_SUMMED )
                        {
                            bFlowOK = true;
                            for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                            {
                                iNeighbor = (iY + yo[iSlope]) * iWidth + (iX + xo[iSlope]);
                                iNeighborSlope = baSlopeArray[iNeighbor];
                                if( xo[iNeighborSlope] + xo[iSlope] == 0 &&
                                    yo[iNeighborSlope] + yo[iSlope] == 0 &&
                                    (baPeakFlagArray[iNeighbor] & PFA_SUMMED) != PFA_SUMMED )
                                {
                                    bFlowOK = false;
                                }
                            }

                            if( bFlowOK )
                            {
                                // Example: a cell drained by neighbours with areas 2 and 5 gets 1
                                // + 2 + 5 = 8.
                                float fuaSum = 1.0f;
                                for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                                {
                                    iNeighbor = (iY + yo[iSlope]) * iWidth + (iX + xo[iSlope]);
                                    iNeighborSlope = baSlopeArray[iNeighbor];
                                    if( xo[iNeighborSlope] + xo[iSlope] == 0 &&
                                        yo[iNeighborSlope] + yo[iSlope] == 0 )
                                    {
                                        // Drainers are added without a flag test, because bFlowOK
                                        // has already shown they are all flagged.
                                        fuaSum += baUphillAreaArray[iNeighbor];
                                    }
                                }
                                baUphillAreaArray[iPos] = (byte)fuaSum;
                                // Setting the flag here lets later cells in this pass, or in the
                                // next pass, use this area.
                                baPeakFlagArray[iPos] |= PFA_SUMMED;

                                iCount++;
                            }
                        }
                    }
                }

                // The left and right columns cover every row, and the top and bottom rows then
                // skip columns 0 and iWidth-1, so each corner is visited once.
                for( iY = 0 ; iY < iLength ; iY++ )
                {
                    // ua_iter returns 1 for each border cell it finishes, which keeps the outer
                    // loop going for another pass.
                    iCount += ua_iter(baPeakFlagArray, baSlopeArray, baUphillAreaArray, iWidth, iLength, 0, iY );
                    iCount += ua_iter(baPeakFlagArray, baSlopeArray, baUphillAreaArray, iWidth, iLength, iWidth-1, iY );
                }
                for( iX = 1 ; iX < iWidth-1 ; iX++ )
                {
                    iCount += ua_iter(baPeakFlagArray, baSlopeArray, baUphillAreaArray, iWidth, iLength, iX, 0 );
                    iCount += ua_iter(baPeakFlagArray, baSlopeArray, baUphillAreaArray, iWidth, iLength, iX, iLength-1 );
                }
            }
        }

        /// <summary>
        /// Jagged counterpart of the flat overload, with the same seeding, the same pass order and
        /// the same byte limit on areas.
        /// </summary>
        public static void FindUphillAreas( float[][] faHeightmapArray, byte[][] baPeakFlagArray, byte[][] baSlopeArray,
            byte[][] baUphillAreaArray, int iWidth, int iLength )
        {
            int iX, iY, iNeighborX, iNeighborY;
            int iSlope, iNeighborSlope;
            bool bFlowOK;
            long iCount = 1;

            for( iY = 0 ; iY < iLength ; iY++ )
            {
                for( iX = 0 ; iX < iWidth ; iX++ )
                {
                    if( (baPeakFlagArray[iY][iX] & PFA_SUMMED) == PFA_SUMMED )
                    {
                        baUphillAreaArray[iY][iX] = 1;
                    }
                    if( (baPeakFlagArray[iY][iX]&0x0F) == 0 )
                    {
                        baUphillAreaArray[iY][iX] = 1;
                        baPeakFlagArray[iY][iX] |= PFA_SUMMED;
                    }
                }
            }

            while( iCount > 0 )
            {
                iCount = 0;

                for( iY = 1 ; iY < iLength-1 ; iY++ )
                {
                    for( iX = 1 ; iX < iWidth-1 ; iX++ )
                    {
                        if( (baPeakFlagArray[iY][iX] & PFA_SUMMED) != PFA_SUMMED )
                        {
                            bFlowOK = true;
                            for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                            {
                                iNeighborX = iX + xo[iSlope];
                                iNeighborY = iY + yo[iSlope];
                                iNeighborSlope = baSlopeArray[iNeighborY][iNeighborX];
                                if( xo[iNeighborSlope] + xo[iSlope] == 0 && yo[iNeighborSlope] + yo[iSlope] == 0 &&
                                    (baPeakFlagArray[iNeighborY][iNeighborX] & PFA_SUMMED) != PFA_SUMMED )
                                {
                                    bFlowOK = false;
                                }
                            }

                            if( bFlowOK )
                            {
                                float fuaSum = 1.0f;
                                for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                                {
                                    iNeighborX = iX + xo[iSlope];
                                    iNeighborY = iY + yo[iSlope];
                                    iNeighborSlope = baSlopeArray[iNeighborY][iNeighborX];
                                    if( xo[iNeighborSlope] + xo[iSlope] == 0 &&
                                        yo[iNeighborSlope] + yo[iSlope] == 0 )
                                    {
                                        fuaSum += baUphillAreaArray[iNeighborY][iNeighborX];
                                    }
                                }
                                baUphillAreaArray[iY][iX] = (byte)fuaSum;
                                baPeakFlagArray[iY][iX] |= PFA_SUMMED;

                                iCount++;
                            }
                        }
                    }
                }

                for( iY = 0 ; iY < iLength ; iY++ )
                {
                    iCount += ua_iter(baPeakFlagArray, baSlopeArray, baUphillAreaArray, iWidth, iLength, 0, iY );
                    iCount += ua_iter(baPeakFlagArray, baSlopeArray, baUphillAreaArray, iWidth, iLength, iWidth-1, iY );
                }
                for( iX = 1 ; iX < iWidth-1 ; iX++ )
                {
                    iCount += ua_iter(baPeakFlagArray, baSlopeArray, baUphillAreaArray, iWidth, iLength, iX, 0 );
                    iCount += ua_iter(baPeakFlagArray, baSlopeArray, baUphillAreaArray, iWidth, iLength, iX, iLength-1 );
                }
            }
        }

        /// <summary>
        /// Tries to finish one cell, usually a border cell, with full range checks on every
        /// neighbour. It returns 1 if it summed the cell now, and 0 if the cell was already flagged
        /// or still has an unfinished drainer, so the caller can add the result to its pass count.
        /// </summary>
        private static int ua_iter( byte[] baPeakFlagArray, byte[] baSlopeArray, byte[] baUphillAreaArray,
            int iWidth, int iLength, int iX, int iY )
        {
            int iNeighbor, iNeighborSlope;
            int iSlope;
            int iNeighborX, iNeighborY;
            bool bFlowOK;
            int iCount = 0;
            int iPos = iY*iWidth+iX;
    
            if( (baPeakFlagArray[iPos] & PFA_SUMMED) != PFA_SUMMED )
            {
                bFlowOK = true;
                for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                {
                    iNeighborX = iX + xo[iSlope];
                    iNeighborY = iY + yo[iSlope];
                    // Off-grid neighbours are ignored, so they neither block the cell nor add to
                    // its sum.
                    if( iNeighborX >= 0 && iNeighborX < iWidth && iNeighborY >= 0 && iNeighborY < iLength )
                    {
                        iNeighbor = iNeighborY * iWidth + iNeighborX;
                        iNeighborSlope = baSlopeArray[iNeighbor];
                        if( xo[iNeighborSlope] + xo[iSlope] == 0 && yo[iNeighborSlope] + yo[iSlope] == 0 &&
                            (baPeakFlagArray[iNeighbor] & PFA_SUMMED) != PFA_SUMMED )
                        {
                            bFlowOK = false;
                        }
                    }
                }

                if( bFlowOK )
                {
                    float fuaSum = 1.0f;
                    for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                    {
                        iNeighborX = iX + xo[iSlope];
                        iNeighborY = iY + yo[iSlope];
                        if( iNeighborX >= 0 && iNeighborX < iWidth && iNeighborY >= 0 && iNeighborY < iLength )
                        {
                            iNeighbor = iNeighborY * iWidth + iNeighborX;
                            iNeighborSlope = baSlopeArray[iNeighbor];
                            if( xo[iNeighborSlope] + xo[iSlope] == 0 && yo[iNeighborSlope] + yo[iSlope] == 0 )
                            {
                                fuaSum += baUphillAreaArray[iNeighbor];
                            }
                        }
                    }
                    baUphillAreaArray[iPos] = (byte)fuaSum;
                    baPeakFlagArray[iPos] |= PFA_SUMMED;

                    iCount = 1;
                }
            }
            return iCount;
        }

        /// <summary>
        /// Jagged counterpart with the same rule and the same return value.
        /// </summary>
        private static int ua_iter( byte[][] baPeakFlagArray, byte[][] baSlopeArray, byte[][] baUphillAreaArray,
            int iWidth, int iLength, int iX, int iY )
        {
            int iNeighborSlope;
            int iSlope;
            int iNeighborX, iNeighborY;
            bool bFlowOK;
            int iCount = 0;
    
            if( (baPeakFlagArray[iY][iX] & PFA_SUMMED) != PFA_SUMMED )
            {
                bFlowOK = true;
                for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                {
                    iNeighborX = iX + xo[iSlope];
                    iNeighborY = iY + yo[iSlope];
                    if( iNeighborX >= 0 && iNeighborX < iWidth && iNeighborY >= 0 && iNeighborY < iLength )
                    {
                        iNeighborSlope = baSlopeArray[iNeighborY][iNeighborX];
                        if( xo[iNeighborSlope] + xo[iSlope] == 0 && yo[iNeighborSlope] + yo[iSlope] == 0 &&
                            (baPeakFlagArray[iNeighborY][iNeighborX] & PFA_SUMMED) != PFA_SUMMED )
                        {
                            bFlowOK = false;
                        }
                    }
                }

                if( bFlowOK )
                {
                    float fuaSum = 1.0f;
                    for( iSlope = 1 ; iSlope < 9 ; iSlope++ )
                    {
                        iNeighborX = iX + xo[iSlope];
                        iNeighborY = iY + yo[iSlope];
                        if( iNeighborX >= 0 && iNeighborX < iWidth && iNeighborY >= 0 && iNeighborY < iLength )
                        {
                            iNeighborSlope = baSlopeArray[iNeighborY][iNeighborX];
                            if( xo[iNeighborSlope] + xo[iSlope] == 0 && yo[iNeighborSlope] + yo[iSlope] == 0 )
                            {
                                fuaSum += baUphillAreaArray[iNeighborY][iNeighborX];
                            }
                        }
                    }
                    baUphillAreaArray[iY][iX] = (byte)fuaSum;
                    baPeakFlagArray[iY][iX] |= PFA_SUMMED;

                    iCount = 1;
                }
            }
            return iCount;
        }

        /// <summary>
        /// Returns the code, 1 to 8, of the neighbour with the steepest fall per unit distance. It
        /// returns 0 when no neighbour in range lies lower, as in a pit or on a flat patch.
        /// </summary>
        public static int GetLowestSlope( float[] faHeightmapArray, int iWidth, int iLength, int iX, int iY )
        {
            int        iSlope, iLowestSlope;
            int        iLimitMin = 0;
            int        iLimitMax = faHeightmapArray.Length - 1;
            int        iSourceY;
            float      fValue;
            float      fLowestValue;
            float      fOrigin;
    
            // The cell's own index is clamped into the array, so coordinates outside the grid read
            // the first or last height instead of throwing.
            iSourceY = iY * iWidth + iX;
            if( iSourceY < iLimitMin )
                iSourceY = iLimitMin;
            if( iSourceY > iLimitMax )
                iSourceY = iLimitMax;

            fOrigin = faHeightmapArray[iSourceY];
    
            iLowestSlope = 0;
            // Because the best fall starts at 0, only strictly lower neighbours can win, and ties
            // keep the lower code.
            fLowestValue = 0.0f;
            for( iSlope = 1 ; iSlope < NCOUNT ; iSlope++ )
            {
                iSourceY = (iY + yo[iSlope]) * iWidth + (iX + xo[iSlope]);
                if( iSourceY >= iLimitMin && iSourceY <= iLimitMax && iX + xo[iSlope] >= 0 && iX + xo[iSlope] < iWidth )
                {
                    fValue = faHeightmapArray[iSourceY];
                    fValue -= fOrigin;
                    switch( iSlope )
                    {
                        case 1:
                        case 3:
                        case 5:
                        case 7:
                            // Diagonal neighbours are a diagonal step away, so their drop is
                            // divided by about the square root of 2. Example: with the cell at
                            // height 10, N (code 2) at 8 gives -2, while NE (code 3) at 7 gives -3
                            // / 1.414 ≈ -2.12, so NE is returned.
                            fValue /= 1.414f;
                            break;
                    }
                    if( fValue < fLowestValue )
                    {
                        fLowestValue = fValue;
                        iLowestSlope = iSlope;
                    }
                }
            }
    
            return iLowestSlope;
        }

        /// <summary>
        /// Unlike the flat overload, this one does not clamp the cell itself, so an iX or iY
        /// outside the grid throws IndexOutOfRangeException. Neighbours outside the grid are
        /// skipped by the row and column checks.
        /// </summary>
        public static int GetLowestSlope( float[][] faHeightmapArray, int iWidth, int iLength, int iX, int iY )
        {
            int        iSlope, iLowestSlope;
            int        iLimitMin = 0;
            int        iLimitMaxX = iWidth-1;
            int        iLimitMaxY = iLength-1;
            int        iSourceX, iSourceY;
            float      fValue;
            float      fLowestValue;
            float      fOrigin;
    
            fOrigin = faHeightmapArray[iY][iX];
    
            iLowestSlope = 0;
            fLowestValue = 0.0f;
            for( iSlope = 1 ; iSlope < NCOUNT ; iSlope++ )
            {
                iSourceX = iX + xo[iSlope];
                if( iSourceX >= iLimitMin && iSourceX <= iLimitMaxX )
                {
                    iSourceY = iY + yo[iSlope];
                    if( iSourceY >= iLimitMin && iSourceY <= iLimitMaxY )
                    {
                        // Indexing with the offsets reaches the same cell as iSourceY and
                        // iSourceX.
                        fValue = faHeightmapArray[iY + yo[iSlope]][iX + xo[iSlope]];
                        fValue -= fOrigin;
                        switch( iSlope )
                        {
                            case 1:
                            case 3:
                            case 5:
                            case 7:
                                fValue /= 1.414f;
                                break;
                        }
                        if( fValue < fLowestValue )
                        {
                            fLowestValue = fValue;
                            iLowestSlope = iSlope;
                        }
                    }
                }
            }
    
            return iLowestSlope;
        }
    }
}
