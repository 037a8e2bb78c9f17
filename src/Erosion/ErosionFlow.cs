/*
 * Erosion and basin-filling passes over square-grid heightmaps, stored row-major as flat arrays
 * where cell (x, y) sits at y * width + x. Erode, CorrectFlow, quick_flow, fill_bn and slump find
 * neighbours through the shared xo/yo offset tables, while Execute numbers its eight directions by
 * its own row-major scan order instead. FillBasins drives quick_flow and fill_bn in alternation,
 * ping-ponging heights between the caller's array and a scratch copy. Execute runs smoothing, a
 * steepest-descent scan, inflow marking, blurring and scaled subtraction once per pass, so every
 * stage of a pass reads what the stage before it wrote.
 */
using QUAMERA.HMES.Filter;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WICImage;
using System;

namespace QUAMERA.HMES.Erosion
{
    internal class ErosionFlow
    {
        /// <summary>
        /// Direction offset table shared with yo: index 0 is the cell itself (0, 0), and 1 to 8
        /// walk clockwise from the upper-left, so odd indices are diagonals and even ones are
        /// orthogonal. Two directions a and b are opposite exactly when xo[a] + xo[b] and yo[a] +
        /// yo[b] are both zero, which Erode relies on.
        /// </summary>
        private int[] xo = new int[] { 0, -1, 0, 1, 1, 1, 0, -1, -1 };
        private int[] yo = new int[] { 0, -1, -1, -1, 0, 1, 1, 1, 0 };

        /// <summary>
        /// Derives slope, upflow and uphill-area byte maps through Neighbor8, then writes the river
        /// map out as grayscale images and lowers faData1 in proportion to it. FindUpflows and
        /// FindUphillAreas take the slope array that FindSlopes is given first, so the three calls
        /// must run in this order.
        /// </summary>
        public void ErosionExecute(Datamap cDatamap)
        {
            int i;
            long lSize = cDatamap.Size;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;

            Datamap cDatamap2 = new Datamap();
            // Scratch datamap of the same size, passed to the image export calls below.
            cDatamap2.Allocate(iWidth, iLength);

            float[] faData1 = new float[lSize];
            float[] faData2 = new float[lSize];
            float[] faTempMap = new float[lSize];
            byte[] baSlopeArray = new byte[lSize];
            byte[] baUphillAreaArray = new byte[lSize];
            byte[] baRiverMap = new byte[lSize];

            for (i = 0; i < lSize; i++)
            {
            }

            Neighbor8.FindSlopes(faData1, baSlopeArray, iWidth, iLength);
            Neighbor8.FindUpflows(faData1, baUphillAreaArray, baSlopeArray, iWidth, iLength);
            Neighbor8.FindUphillAreas(faData1, baUphillAreaArray, baSlopeArray, baRiverMap, iWidth, iLength);

            // Widens the byte river map into floats so it can be normalised and scaled.
            for (i = 0; i < lSize; i++)
            {
                faData2[i] = baRiverMap[i];
            }
            

            cDatamap2.Normalize();
            Datamapx.SaveImageByWICImageFormat("C:\\Temp\\RiverMap.png", Common.EWICImageExportFormat.PngGrayscale8, cDatamap2, ColorComponents.EColorComponent.Grayscale);


            for (i = 0; i < lSize; i++)
            {
                faData2[i] = baRiverMap[i];
            }

            Arrayx.Normalize(faData2);
            Arrayx.Normalize(faData2);
            Datamapx.SaveImageByWICImageFormat("C:\\Temp\\RiverMap-Blurred.png", Common.EWICImageExportFormat.PngGrayscale8, cDatamap2, ColorComponents.EColorComponent.Grayscale);


            // Height removed is the river value times 0.00075, so a value of 1.0 lowers a cell by
            // 0.00075; results are clamped so no height falls below zero.
            for (i = 0; i < lSize; i++)
            {
                // Output proportionally to pixel value.
                faData1[i] -= faData2[i] * 0.00075f;      // Magically adjusted by eye.
                if (faData1[i] < 0.0f) { faData1[i] = 0.0f; }
            }

            for (i = 0; i < lSize; i++)
            {
            }
            
            // Recomputes the datamap's derived properties after its contents have changed.
            cDatamap.CalculateProperties();
        }

        /// <summary>
        /// One erosion step that reads faHeightmap1 and writes faHeightmap2, so the source heights
        /// stay fixed for the whole sweep. baSlopeArray must hold xo/yo direction codes, 0 to 8,
        /// for every cell. Interior cells below dMaxHeight balance a carrying capacity against the
        /// flow arriving from uphill neighbours. The net change is added to faHeightmap2 and
        /// subtracted from faBasinArray.
        /// </summary>
        public void Erode(float[] faHeightmap1, float[] faHeightmap2, float[] faBasinArray, byte[] baPeakFlagArray, byte[] baSlopeArray, byte[] baUphillAreaArray, int iWidth, int iLength)
        {
            int iaX, jaY, jaX, iAspect, ii, ji, hi, lo, fi;
            double dStreamLength, da, dd, dHeight;
            double dScale, dMoveScale;

            double dStrength = 0.0075;
            double dMaxHeight = 2.0;
            double dMoveK = 1.6;

            double dSedimentCarry = 1.0;

            lo = 0;
            hi = faHeightmap1.Length - 1;

            iAspect = 0;

            // Slope scale grows with grid width and equals width / 10: a width of 1000 gives
            // 100.0, and 500 gives 50.0.
            dScale = 100.0 / (1000.0 / iWidth);

            // Shrink the area being processed by one cell all the way round the edges
            // Process the shrunken array of cells from 1..(n-1)

            for (jaY = 0; jaY < iLength; jaY++)
            {
                // Handle left and right-most columns separately and skip them in the loop below!
                jaX = 0; fi = jaY * iWidth + jaX;
                // Border cells are copied unchanged because their neighbours would fall outside
                // the grid.
                faHeightmap2[fi] = faHeightmap1[fi];
                jaX = iWidth - 1; fi = jaY * iWidth + jaX;
                faHeightmap2[fi] = faHeightmap1[fi];
            }

            for (jaX = 0; jaX < iWidth; jaX++)
            {
                // Handle top and bottom rows separately and skip them in the loop below!
                jaY = 0; fi = jaY * iWidth + jaX;
                faHeightmap2[fi] = faHeightmap1[fi];
                jaY = iLength - 1; fi = jaY * iWidth + jaX;
                faHeightmap2[fi] = faHeightmap1[fi];
            }

            for (jaY = 1; jaY < iLength - 1; jaY++)
            {
                // Iterate over inner array of unresolved pixels.
                for (jaX = 1; jaX < iWidth - 1; jaX++)
                {
                    fi = jaY * iWidth + jaX;

                    da = faHeightmap1[fi];
                    // Only cells below dMaxHeight (2.0) erode; higher cells are copied straight
                    // through in the else branch.
                    if (da < dMaxHeight)
                    {
                        dStreamLength = 0.0;
                        // Sums the inflow from each neighbour whose steepest direction points back
                        // at this cell into dStreamLength.
                        for (iaX = 1; iaX < 9; iaX++)
                        {
                            ii = (jaY + yo[iaX]) * iWidth + (jaX + xo[iaX]);
                            if (ii < lo || ii > hi) continue;
                            iAspect = baSlopeArray[ii];
                            // True when the neighbour's direction is the reverse of the offset
                            // from here to it, i.e. it drains into this cell. For example, the
                            // upper-left neighbour (iaX 1) must have aspect 5, because xo[1] +
                            // xo[5] = 0 and yo[1] + yo[5] = 0.
                            if (xo[iaX] + xo[iAspect] == 0 && yo[iaX] + yo[iAspect] == 0)
                            {
                                da = faHeightmap1[ii] - faHeightmap1[fi];
                                da *= dScale;
                                // Diagonal neighbours are about 1.414 times farther away, so their
                                // height difference is divided by 1.414 to give a comparable
                                // gradient.
                                switch (iaX)
                                {
                                    case 1:
                                    case 3:
                                    case 5:
                                    case 7:
                                        da /= 1.414;
                                        break;
                                }

                                // Each inflow is weighted by the neighbour's uphill area through
                                // Erodef.
                                dStreamLength += Erodef(da, baUphillAreaArray[ii]);
                            }
                        }

                        iAspect = baSlopeArray[fi];

                        // Aspect 0 means no lower neighbour was recorded, and such cells go to the
                        // else branch instead.
                        if (iAspect > 0)
                        {
                            // Capping the cell's own height at 1.0 limits the drop that very high
                            // cells can use.
                            da = faHeightmap1[fi];
                            if (da > 1.0) da = 1.0;

                            ji = (jaY + yo[iAspect]) * iWidth + (jaX + xo[iAspect]);
                            da = da - faHeightmap1[ji];
                            da *= dScale;

                            switch (iAspect)
                            {
                                case 1:
                                case 3:
                                case 5:
                                case 7:
                                    da /= 1.414;
                                    break;
                            }

                            dd = baUphillAreaArray[fi];

                            // Zero uphill area is replaced by 0.9, so Erodef and the power below
                            // do not collapse to zero.
                            if (dd < 1.0) dd = 0.9;

                            dMoveScale = Erodef(da, dd);

                            // Capacity is the local outflow scaled by 1.6, minus what already
                            // arrives from upstream; a positive value removes material and a
                            // negative one deposits it.
                            da = dStrength * (dMoveK * dMoveScale - dStreamLength);

                            da *= Math.Pow(dd, dSedimentCarry);

                            // dStrength is applied twice, once above and once here, so with 0.0075
                            // the combined factor is about 0.00005625 before clamping.
                            da = dStrength * da;

                            dHeight = faHeightmap1[fi];
                            // Removal per step is capped at dStrength, 0.0075, and the next lines
                            // hold deposition to at most 3% of that (0.000225).
                            if (da > dStrength) da = dStrength;

                            if ((dHeight - da) < 0.0) da = -dHeight;
                            if (da < -(0.03 * dStrength)) da = -(0.03 * dStrength);

                            faHeightmap2[fi] = (float)(dHeight - da);
                            // Tracks the net height change per cell, negative for removal, in the
                            // basin array.
                            faBasinArray[fi] -= (float)da;
                        }
                        else
                        {
                            // With aspect 0 the offsets are (0, 0), so ji is this cell and its
                            // height rises by 0.00001.
                            ji = (jaY + yo[iAspect]) * iWidth + (jaX + xo[iAspect]);
                            faHeightmap2[fi] = faHeightmap1[ji] + 0.00001f;
                        }

                    }
                    else
                    {
                        faHeightmap2[fi] = faHeightmap1[fi];
                    }
                }
            }
        }

        /// <summary>
        /// Returns a * |atan(a)|^1.4 * b^0.8, so the sign follows a and the value is zero when a or
        /// b is zero. For a = 1 and b = 1: atan(1) ≈ 0.785, and 0.785^1.4 ≈ 0.712, which gives
        /// about 0.712.
        /// </summary>
        public double Erodef(double a, double b)
        {
            return a * Math.Pow(Math.Abs(Math.Atan(a)), 1.4) * Math.Pow(b, 0.8);
        }

        /// <summary>
        /// One sweep that raises each cell sitting below the neighbour its slope code names,
        /// reading faHeightmap1 and writing faHeightmap2. It returns the number of cells raised, so
        /// callers can repeat it until the count reaches zero.
        /// </summary>
        public int CorrectFlow(float[] faHeightmap1, float[] faHeightmap2, float[] faBasinArray, byte[] baSlopeArray, int iWidth, int iLength)
        {
            // Corrects pools and lakes to lower areas draining the pool.

            int iaX, iaY, iDataPos, iSteepest, iNeigbourPos;
            int Changes = 0;

            float fLocalHeight, fNeighbourHeight;

            for (iaY = 0; iaY < iLength; iaY++)
            {
                for (iaX = 0; iaX < iWidth; iaX++)
                {
                    iDataPos = iaY * iWidth + iaX;
                    fLocalHeight = faHeightmap1[iDataPos];
                    iSteepest = baSlopeArray[iDataPos];
                    // Looks up the neighbour through the xo/yo tables; a code of 0 points at the
                    // cell itself, so that cell is never raised.
                    iNeigbourPos = (iaY + yo[iSteepest]) * iWidth + iaX + xo[iSteepest];
                    fNeighbourHeight = faHeightmap1[iNeigbourPos];
                    if (fNeighbourHeight > fLocalHeight)
                    {
                        // The cell is lifted to 0.0001 above that neighbour, and the size of the
                        // lift is added to the basin array. A cell at 1.0 with its neighbour at
                        // 1.2 becomes 1.2001 and adds 0.2001.
                        faHeightmap2[iDataPos] = 0.0001f + fNeighbourHeight;
                        faBasinArray[iDataPos] += 0.0001f + fNeighbourHeight - fLocalHeight;
                        Changes++;
                    }
                    else
                    {
                        faHeightmap2[iDataPos] = fLocalHeight;
                    }
                }
            }

            return Changes;
        }

        /// <summary>
        /// Multi-pass flow erosion driven by four integer sliders and a pass count. It returns
        /// false only when its working buffers cannot be allocated. Each pass works on faIn in
        /// place, so later cells in a scan see values already changed earlier in the same scan.
        /// </summary>
        public bool Execute(Datamap cDatamap, int iDeposition, int iFlowDensity, int iFlowStrength, int iPostSmoothing, int iPasses)
        {
            int ix, iy, i;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            long lSize = cDatamap.Size;
            float fLow = cDatamap.Low;
            int ii, ij, ik, ip, iDy, iLowest, iDirCount, iInflows;
            float fSmoothing_fraction, fDensity_fraction, fStrength_fraction, fPostSmooth_fraction;
            float fHeight, fHighest, fLowest, fNeighbour, fDifference, fRise, fLowerCount, fHigherCount, fSteepest, fScale;
            float[] faIn, faOut;
            byte[] baSlopeArray, baFlowFlagArray;

            // An exception from any of the four allocations is reported through ErrorManager, and
            // the method returns false before any processing.
            try
            {
                faIn = new float[lSize];
                faOut = new float[lSize];
                baSlopeArray = new byte[lSize];
                baFlowFlagArray = new byte[lSize];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            // Heights are shifted by the map's low value here and shifted back after the passes.
            for (i = 0; i < lSize; i++)
            {
                // Reset low base
                faIn[i] -= fLow;
            }


            // Each slider becomes a blend or scale factor; for example, iDeposition 5 gives a
            // smoothing fraction of 0.5.
            fSmoothing_fraction = ((float)iDeposition) * 0.1f;      // Iterates smoothing = 0 .. 10
            fDensity_fraction = ((float)iFlowDensity) * 0.1f;       // Iterates density = 0 .. 10
            fStrength_fraction = ((float)iFlowStrength) * 0.001f;   // Range 0 .. 0.001
            fPostSmooth_fraction = ((float)iPostSmoothing) * 0.01f; // Range 0 .. 0.1

            // The stages inside one pass are ordered: pit smoothing, then the descent codes, then
            // inflow flags, then the flow map, then subtraction, then post-smoothing.
            for (ix = 0; ix < iPasses; ix++)
            {
                // Gaussian out the areas that collect flow repetitively so that fine detail remains sharp
                for (iy = 0; iy < iLength; iy++)
                {
                    for (ii = 0; ii < iWidth; ii++)
                    {
                        ip = iy * iWidth + ii;
                        fLowerCount = 0.0f;
                        fHigherCount = 0.0f;
                        fRise = 0.0f;
                        fHeight = faIn[ip];

                        for (iDy = -1; iDy <= 1; iDy++)
                        {
                            for (i = -1; i <= 1; i++)
                            {
                                if (Math.Abs(i) + Math.Abs(iDy) > 0)
                                {
                                    ij = ii + i;
                                    ik = iy + iDy;
                                    if ((ij >= 0) && (ij < iWidth) && (ik >= 0) && (ik < iLength))
                                    {
                                        iLowest = ik * iWidth + ij;
                                        fDifference = faIn[iLowest] - fHeight;
                                        if (fDifference <= 0.0f)
                                        {
                                            fLowerCount += 1.0f;
                                        }
                                        else
                                        {
                                            fRise += fDifference;
                                            fHigherCount += 1.0f;
                                        }
                                    }
                                }
                            }
                        }

                        // Only strict pits, with every in-range neighbour higher, are raised
                        // toward the mean rise. A cell at 10 with eight neighbours at 12 has a
                        // rise of 16 over 8 neighbours, a mean of 2, and with a fraction of 0.5
                        // becomes 11.
                        if ((fLowerCount == 0.0f) && (fHigherCount > 0.0f))
                        {
                            fDifference = fRise / fHigherCount;
                            faIn[ip] = fHeight + fDifference * fSmoothing_fraction;
                        }
                    }
                }

                // Save steepest descent for each pixel in iMap
                for (iy = 0; iy < iLength; iy++)
                {
                    for (ii = 0; ii < iWidth; ii++)
                    {
                        ip = iy * iWidth + ii;
                        fHeight = faIn[ip];
                        fSteepest = 0.0f;        // References steepest gradient
                        // Direction codes follow the scan order 0 to 8 across rows from the
                        // upper-left, so 4 is the centre and means no lower neighbour. This
                        // numbering differs from the xo/yo tables.
                        iLowest = 4;             // References lowest direction (local min)
                        iDirCount = 0;           // Counts directions

                        for (iDy = -1; iDy <= 1; iDy++)
                        {
                            for (i = -1; i <= 1; i++)
                            {
                                if (Math.Abs(i) + Math.Abs(iDy) > 0)
                                {
                                    ij = ii + i;
                                    ik = iy + iDy;
                                    if ((ij < 0) || (ij >= iWidth) || (ik < 0) || (ik >= iLength))
                                    {
                                        iDirCount++;
                                    }
                                    else
                                    {
                                        fNeighbour = faIn[ik * iWidth + ij];
                                        fDifference = fHeight - fNeighbour;
                                        if (fDifference <= 0.0f)
                                        {
                                            iDirCount++;
                                        }
                                        else
                                        {
                                            // Codes 0, 2, 6 and 8 are the diagonals, so their drop
                                            // is divided by 1.414 before comparison. A drop of 1.5
                                            // on a diagonal scores about 1.06 and beats an
                                            // orthogonal drop of 1.0.
                                            switch (iDirCount)
                                            {
                                                case 0:
                                                case 2:
                                                case 6:
                                                case 8:
                                                    fDifference /= 1.414f;
                                                    break;
                                            }

                                            // The comparison is strict, so on a tie the first
                                            // direction in scan order is kept.
                                            if (fDifference > fSteepest)
                                            {
                                                fSteepest = fDifference;
                                                iLowest = iDirCount;
                                            }
                                            iDirCount++;
                                        }
                                    }
                                }
                                else
                                    iDirCount++;    // The centre counts too, so 4 is the cell itself
                            }
                        }
                        // Stores the winning direction code, or 4 for a pit, for the inflow stage
                        // that follows.
                        baSlopeArray[ip] = (byte)iLowest;
                    }
                }

                // Mark flow in flow buffer.
                for (iy = 0; iy < iLength; iy++)
                {
                    for (ii = 0; ii < iWidth; ii++)
                    {
                        ip = iy * iWidth + ii;
                        baFlowFlagArray[ip] = 0;
                        iInflows = 0;
                        iDirCount = 0;
                        for (iDy = -1; iDy <= 1; iDy++)
                        {
                            for (i = -1; i <= 1; i++)
                            {
                                if (Math.Abs(i) + Math.Abs(iDy) > 0)
                                {
                                    ij = ii + i;
                                    ik = iy + iDy;
                                    if ((ij < 0) || (ij >= iWidth) || (ik < 0) || (ik >= iLength))
                                    {
                                        iDirCount++;
                                        continue;
                                    }

                                    // In this numbering the opposite of direction d is 8 - d. A
                                    // neighbour at position 0 (upper-left) drains here only if its
                                    // own code is 8 (lower-right).
                                    iLowest = ik * iWidth + ij;
                                    // A neighbour whose steepest step points back here flows in.
                                    if (baSlopeArray[iLowest] == 8 - iDirCount)
                                        iInflows++;
                                }
                                iDirCount++;
                            }
                        }

                        // Bit 16 marks cells that receive no inflow from any neighbour.
                        if (iInflows == 0)
                            baFlowFlagArray[ip] |= (byte)16;

                        if (baFlowFlagArray[ip] == 0)
                        {
                            for (i = 1; i < 9; i++)
                            {
                            }
                        }
                    }
                }

                for (iy = 0; iy < iLength; iy++)
                {
                    for (ii = 0; ii < iWidth; ii++)
                    {
                        ip = iy * iWidth + ii;

                        // Cells marked with bit 16 get a flow value of 1.0; other cells keep
                        // whatever faOut already holds, and it persists across passes.
                        if ((baFlowFlagArray[ip] & 16) == 16)
                        {
                            faOut[ip] = 1.0f;
                        }
                        // The low four flag bits are tested as a group; when all are clear, the
                        // cell is also given 1.0 and marked with bit 16.
                        if ((baFlowFlagArray[ip] & 0xf) == 0)
                        {
                            // Isolated
                            faOut[ip] = 1.0f;                                     // Make river sources
                            baFlowFlagArray[ip] |= (byte)16;
                        }
                    }
                }

                // Gaussian out the flow array so that it spreads nicely.
                // Start of for each line.
                for (iy = 0; iy < iLength; iy++)
                {
                    for (ii = 0; ii < iWidth; ii++)
                    {
                        ip = iy * iWidth + ii;
                        iDirCount = 0;
                        fLowest = 0.0f;
                        for (iDy = -1; iDy <= 1; iDy++)
                        {
                            for (i = -1; i <= 1; i++)
                            {
                                if (Math.Abs(i) + Math.Abs(iDy) > 0)
                                {
                                    ij = ii + i;
                                    ik = iy + iDy;
                                    if ((ij >= 0) && (ij < iWidth) && (ik >= 0) && (ik < iLength))
                                    {
                                        iLowest = ik * iWidth + ij;

                                        fLowest += faOut[iLowest];
                                        iDirCount += 1;
                                    }
                                }
                            }
                        }

                        fHeight = faOut[ip];
                        // Averages only the in-range neighbours, without the centre, so edge cells
                        // divide by 5 and corner cells by 3.
                        fLowest /= iDirCount;
                        faOut[ip] = fHeight + fDensity_fraction * (fLowest - fHeight);            // Gaussian
                    }
                    // End of line.
                }

                // The largest flow value sets the scaling below; fHighest starts at 0, so an
                // all-negative map leaves it at 0.
                fHighest = 0.0f;
                for (i = 0; i < lSize; i++)
                {
                    fHeight = faOut[i];
                    if (fHeight > fHighest)
                        fHighest = fHeight;
                }

                // Reduce cut below fractional amount of after Gaussian (larger=deeper cuts).
                fScale = 65536.0f * fStrength_fraction / (fHighest + 1.0f);
                // The scale is 65536 * strength / (max + 1). With iFlowStrength 1 the strength is
                // 0.001, and with a maximum of 1.0 the scale is 65.536 / 2 = 32.768.
                for (i = 0; i < lSize; i++)
                {
                    faOut[i] *= fScale;
                }

                // Apply deposition array to input array.
                for (i = 0; i < lSize; i++)
                {
                    // Remove sediment out
                    faIn[i] -= faOut[i];
                    // Subtraction is clamped so no height falls below zero, relative to the
                    // shifted base.
                    if (faIn[i] < 0.0f)
                        faIn[i] = 0.0f;
                }

                // More gaussian blur
                // Start of for each line.
                for (iy = 0; iy < iLength; iy++)
                {
                    for (ii = 0; ii < iWidth; ii++)
                    {
                        ip = iy * iWidth + ii;
                        iDirCount = 0;
                        fLowest = 0.0f;

                        for (iDy = -1; iDy <= 1; iDy++)
                        {
                            for (i = -1; i <= 1; i++)
                            {
                                if (Math.Abs(i) + Math.Abs(iDy) > 0)
                                {
                                    ij = ii + i;
                                    ik = iy + iDy;
                                    if ((ij >= 0) && (ij < iWidth) && (ik >= 0) && (ik < iLength))
                                    {
                                        iLowest = ik * iWidth + ij;
                                        fLowest += faIn[iLowest];
                                        iDirCount += 1;
                                    }
                                }
                            }
                        }

                        // Post-smoothing blends each cell toward its neighbour mean by
                        // fPostSmooth_fraction, again in place.
                        fHeight = faIn[ip];
                        fLowest /= iDirCount;
                        faIn[ip] = fHeight + fPostSmooth_fraction * (fLowest - fHeight);            // Gaussian
                    }
                    // End of line.
                }
            }

            // Adds the low value back, restoring the base removed before the passes.
            for (i = 0; i < lSize; i++)
            {
                faIn[i] += fLow;
                ix = (int)(faIn[i] + 0.5f);
                if (ix < 0) ix = 0;
                if (ix > 65535) ix = 65535;
            }

            cDatamap.CalculateProperties();
            return true;
        }


        /// <summary>
        /// Raises enclosed basins until no cell lacks a lower neighbour or the iteration cap is
        /// reached, and returns the number of half-steps done. The steps run in pairs, so
        /// faHeightmapArray holds the latest heights on return and Count is always even; with iMax
        /// 3 the loop stops at 4.
        /// </summary>
        public int FillBasins(float[] faHeightmapArray, float[] faBasinArray, byte[] baSlopeArray, int iWidth, int iLength, int iMax)
        {
            int Count = 0;
            int Changes = 1;
            float[] faScratchArray = new float[faHeightmapArray.Length];
            // Only the second half-step's change count is tested here, because the first one is
            // overwritten.
            while (Changes > 0 && Count < iMax)
            {
                quick_flow(faHeightmapArray, baSlopeArray, iWidth, iLength);
                Changes = fill_bn(faHeightmapArray, faScratchArray, faBasinArray, baSlopeArray, iWidth, iLength);
                Count++;

                // The second half-step runs the other way, from scratch back into the caller's
                // array.
                quick_flow(faScratchArray, baSlopeArray, iWidth, iLength);
                Changes = fill_bn(faScratchArray, faHeightmapArray, faBasinArray, baSlopeArray, iWidth, iLength);
                Count++;
            }
            return Count;
        }

        /// <summary>
        /// Sets each cell's slope byte to 1 when any in-bounds neighbour is strictly lower, and to
        /// 0 otherwise. This replaces any direction codes already in baSlopeArray with that flag.
        /// </summary>
        public void quick_flow(float[] faHeightmapArray, byte[] baSlopeArray, int iWidth, int iLength)
        {
            int i, ii, ij, ip, il, lo, hi;

            lo = 0;
            hi = faHeightmapArray.Length - 1;

            for (ij = 0; ij < iLength; ij++)
            {
                for (ii = 0; ii < iWidth; ii++)
                {
                    ip = ij * iWidth + ii;
                    float dh = faHeightmapArray[ip];
                    baSlopeArray[ip] = 0;
                    for (i = 1; i < 9; i++)
                    {
                        il = (ij + yo[i]) * iWidth + (ii + xo[i]);
                        // Checking the linear range alone would let column offsets wrap onto the
                        // next row, so the column is also checked against 0 and iWidth.
                        if (il >= lo && il <= hi && ii + xo[i] >= 0 && ii + xo[i] < iWidth)
                        {
                            if (faHeightmapArray[il] < dh)
                            {
                                // The scan stops at the first lower neighbour found, because the
                                // flag only records whether one exists.
                                baSlopeArray[ip] = 1;   // Downstream guaranteed out of basin directional cannot be adjusted!
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises every cell flagged 0 by quick_flow to the average of its neighbours and adds the
        /// raise to faBasinArray. It reads faHeightmap1, writes faHeightmap2, and returns how many
        /// cells were processed.
        /// </summary>
        public int fill_bn(float[] faHeightmap1, float[] faHeightmap2, float[] faBasinArray, byte[] baSlopeArray, int iWidth, int iLength)
        {
            int i, ii, ij, ip, lo, hi;
            int iDone = 0;
            float dd, dm;
            float dg2, dg1;
            float dMaxError;

            lo = 0;
            hi = faHeightmap1.Length - 1;
            // The full copy keeps the heights of cells that are not processed.
            faHeightmap1.CopyTo(faHeightmap2, 0);

            dMaxError = 0.0f;

            for (ij = 0; ij < iLength; ij++)
            {
                for (ii = 0; ii < iWidth; ii++)
                {
                    ip = ij * iWidth + ii;
                    // Only cells with no lower neighbour are raised.
                    if (baSlopeArray[ip] == 0)
                    {
                        // Average neighbours
                        dd = 0.0f;
                        dm = float.MinValue;    // Detect steepest descent
                        for (i = 1; i < 9; i++)
                        {
                            int il = (ij + yo[i]) * iWidth + (ii + xo[i]);
                            if (il < lo || il > hi || ii + xo[i] < 0 || ii + xo[i] >= iWidth)
                                continue;

                            float dv = faHeightmap1[il];

                            dd += dv;       // Any neighbour
                            if (dv > dm)
                            {
                                dm = dv;    // Steepest outflow
                            }
                        }

                        // The divisor is fixed at eight. An interior cell at 5 surrounded by
                        // neighbours at 6 becomes 6 and adds 1 to its basin value, while a corner
                        // cell with three neighbours sums only those three before dividing by
                        // eight.
                        dg2 = dd * 0.125f;                      // Neighbour average

                        dg1 = dg2 - faHeightmap1[ip];      // Correct local height
                        if (dg1 > dMaxError) dMaxError = dg1;            // Highest raise

                        // Store raised height offsets in scratch and basin arrays
                        faHeightmap2[ip] = dg2;
                        faBasinArray[ip] += dg1;   // Save fill details to array
                        iDone++;
                    }
                    else
                    {
                        faHeightmap2[ip] = faHeightmap1[ip];
                    }
                }
            }
            return iDone;
        }

        /// <summary>
        /// Smooths interior cells toward a weighted neighbour mean, removing more where that mean
        /// is high relative to a map-wide sample. It writes the results into faTempArray first and
        /// then copies them into faHeightmapArray, so all reads come from the unchanged input. The
        /// amount removed is added to faBasinArray, and border cells are left as they are.
        /// </summary>
        public void slump(float[] faHeightmapArray, float[] faTempArray, float[] faBasinArray, int iWidth, int iLength, float fRate)
        {
            // Random slumping via smoothing and sigmoid height variance.
            int i, ii, ip, ij, il, lo, hi;
            float hg, hf, hs, hk, dl1, dl2, dl, ds1, ds2;
            int Count = 0;
            float dGlobal1;

            lo = 0;
            hi = faHeightmapArray.Length - 1;

            dGlobal1 = 0.0f;

            // Samples every fifth row and column to estimate a global mean of orthogonal-neighbour
            // averages, which sets the scale for the slump below.
            for (ij = 0; ij < iLength; ij += 5)
            {
                for (ii = 0; ii < iWidth; ii += 5)
                {
                    ip = ij * iWidth + ii;
                    if (ip < lo) ip = lo;
                    if (ip > hi) ip = hi;
                    hg = faHeightmapArray[ip];
                    hk = 0.0f;
                    ds2 = 4.0f;
                    // Steps i through 1, 3, 5 and 7 so that index i + 1 picks the orthogonal
                    // directions 2, 4, 6 and 8.
                    for (i = 1; i < 9; i += 2)
                    {
                        il = (ij + yo[i + 1]) * iWidth + (ii + xo[i + 1]);

                        if (il < lo || il > hi || ii + xo[i + 1] < 0 || ii + xo[i + 1] >= iWidth) continue;
                        hf = faHeightmapArray[il];
                        hk += hf;
                    }
                    // The divisor stays at 4 even at edges where some neighbours are skipped.
                    dGlobal1 += (hk / ds2);
                    Count++;
                }
            }
            dGlobal1 /= Count;

            for (ij = 1; ij < iLength - 1; ij++)
            {
                for (ii = 1; ii < iWidth - 1; ii++)
                {
                    ip = ij * iWidth + ii;
                    hg = faHeightmapArray[ip];
                    dl1 = 0.0f; dl2 = 0.0f;
                    ds1 = 4.0f; ds2 = 4.0f;
                    // Odd i are the diagonal directions and i + 1 the orthogonal ones, so both
                    // sums collect four terms for interior cells.
                    for (i = 1; i < 9; i += 2)
                    {
                        il = (ij + yo[i + 1]) * iWidth + (ii + xo[i + 1]);
                        hf = faHeightmapArray[il];
                        dl1 += hf;

                        il = (ij + yo[i]) * iWidth + (ii + xo[i]);
                        hs = faHeightmapArray[il];
                        dl2 += hs;
                    }

                    // Orthogonal neighbours are weighted 0.8 and diagonals 0.2. With all eight
                    // neighbours at 0.5, dl is 0.5.
                    dl = 0.8f * (dl1 / ds1) + 0.2f * (dl2 / ds2);      // Gaussian (Diags 0.2, Lats 0.8)

                    // The cell height is clamped to 0 to 1. The slump amount is then dl * (2/π) *
                    // atan((fRate * |dl / dGlobal1|)^3), a fraction of dl between 0 and 1. With
                    // fRate 1 and dl equal to the global mean, atan(1) * 2/π = 0.5, so the slump
                    // is half of dl.
                    if (hg > 1.0)
                        hg = 1.0f;

                    if (hg < 0.0)
                        hg = 0.0f;

                    // Calculate slump
                    ds1 = dl * (2.0f / (float)Math.PI) * (float)Math.Atan(Math.Pow(fRate * Math.Abs(dl / dGlobal1), 3.0));

                    float mS = 0.0f;
                    float hG = 1.0f;
                    if (mS != 0.0f)
                        ds1 *= 1.0f - (hG + (float)Math.Pow(hg, mS));

                    const float facing_height = 2.0f;           // Maximum erosion height
                    if (hg < facing_height)
                    {
                        // The height is lowered by the slump and clamped to 0 to 1 again, and the
                        // slump is added to the basin array.
                        hg -= ds1;
                        if (hg > 1.0)
                            hg = 1.0f;

                        if (hg < 0.0)
                            hg = 0.0f;

                        faTempArray[ip] = hg;
                        faBasinArray[ip] += ds1;
                    }
                    else
                    {
                        faTempArray[ip] = hg;
                    }
                }
            }

            // Copying happens only after the whole sweep, so no cell's slump is computed from
            // heights already slumped in the same call.
            for (ij = 1; ij < iLength - 1; ij++)
            {
                for (ii = 1; ii < iWidth - 1; ii++)
                {
                    ip = ij * iWidth + ii;
                    faHeightmapArray[ip] = faTempArray[ip];
                }
            }
        }
    }
}
