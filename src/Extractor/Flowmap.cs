/*
 * Turns a height map into a map of how strongly water would move across it. A thin, even layer of
 * water is spread over the terrain. Each iteration then computes the flux every cell sends to its
 * four neighbours from terrain-plus-water height differences, and moves water by those fluxes.
 * After the last iteration, the net flux through each cell becomes a speed, which is rescaled to
 * 0..1 and copied into the output map. Each step has a sequential (_S) and a row-parallel (_T)
 * version with the same arithmetic, and Execute picks one set for the whole run.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace QUAMERA.HMES.Extractor
{
    /// <summary>
    /// Has no fields; all working arrays are created inside one Execute call, so a result depends
    /// only on the arguments of that call.
    /// </summary>
    class Flowmap
    {
        #region constants

        /// <summary>
        /// Range and default for the iteration count offered to callers. Execute passes iIterations
        /// through without clamping it, so a zero or negative count skips the simulation: the
        /// fluxes stay zero, every speed is zero, and normalizing that flat map yields an all-zero
        /// output.
        /// </summary>
        public const int ITERATIONS_MINIMUM = 1;
        public const int ITERATIONS_MAXIMUM = 100;
        public const int ITERATIONS_DEFAULT = 5;

        /// <summary>
        /// Indices into the last dimension of the outflow array, one flux slot per direction. LEFT
        /// and RIGHT point to the x−1 and x+1 neighbours, and BOTTOM and TOP to the y−1 and y+1
        /// neighbours, matching il/ir and jb/jt in the loops below.
        /// </summary>
        private const int LEFT = 0;
        private const int RIGHT = 1;
        private const int BOTTOM = 2;
        private const int TOP = 3;

        /// <summary>
        /// Time step used twice: when limiting a cell's outflow so that total flux times TIME does
        /// not exceed the water it holds, and when adding net flux times TIME to the water depth.
        /// </summary>
        private const float TIME = 0.2f;

        #endregion constants


        #region public methods

        /// <summary>
        /// Returns false when the source has no usable altitude range, the output is empty, or the
        /// sizes differ. It also returns false when a working array cannot be allocated; the output
        /// is only written after every allocation has succeeded. Otherwise every output cell
        /// receives a value in 0..1 and the method returns true.
        /// </summary>
        public bool Execute(Datamap cDatamapSource, Datamap cDatamapOutput, int iIterations, BackgroundWorker cBackgroundWorker)
        {
            // inputs must have a valid altitude range
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamapSource) == true)
            {
                return false;
            }

            // outputs must not be null/empty
            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }

            // source and output dimension must match
            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }

            // Takes the sequential path when scaling reports one thread. Both paths give the same
            // values, because within each pass a cell only reads data that the same pass does not
            // write.
            if (Scaling.GetThreadCount() == 1)
            {
                return Execute_S(cDatamapSource, cDatamapOutput, iIterations, cBackgroundWorker);
            }

            return Execute_T(cDatamapSource, cDatamapOutput, iIterations, cBackgroundWorker);
        }

        #endregion public methods


        #region private methods

        private bool Execute_S(Datamap cDatamapSource, Datamap cDatamapOutput, int iIterations, BackgroundWorker cBackgroundWorker)
        {
            // faOutFlow holds four fluxes per cell and keeps them across iterations, since each
            // new flux starts from the previous one. All working arrays are indexed [x, y], unlike
            // the Datamap's Array[y][x].
            float[,,] faOutFlow;
            float[,] faWaterMap;
            float[,] faVelocityMap;
            int x, i, iWidth, iLength;

            iWidth = cDatamapSource.Width;
            iLength = cDatamapSource.Length;

            // The catch turns an allocation failure on a very large map into a false result
            // instead of an exception.
            try
            {
                faOutFlow = new float[iWidth, iLength, 4];
                faWaterMap = new float[iWidth, iLength];
            }
            catch
            {
                return false;
            }

            // Every cell starts with the same depth, 0.0001. All fluxes start at zero because a
            // new float array is zero-filled.
            FillWaterMap_S(0.0001f, faWaterMap, iWidth, iLength);

            // Progress is sized to the iteration count and reported once per iteration with the
            // zero-based index.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iIterations);
            for (i = 0; i < iIterations; i++)
            {
                // Order within an iteration matters: ComputeOutflow reads the current water
                // depths, and UpdateWaterMap then moves water by the fluxes just written.
                ComputeOutflow_S(faWaterMap, faOutFlow, cDatamapSource.Array, iWidth, iLength);
                UpdateWaterMap_S(faWaterMap, faOutFlow, iWidth, iLength);
                BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            }

            try
            {
                faVelocityMap = new float[iWidth, iLength];
            }
            catch
            {
                return false;
            }

            // After normalizing, the fastest cell is 1 and the slowest 0, so the output shows
            // relative flow, not absolute amounts of water.
            CalculateVelocityField_S(faVelocityMap, faOutFlow, iWidth, iLength);
            NormalizeMap_S(faVelocityMap, iWidth, iLength);

            // Transposes from the working [x, y] layout into the Datamap's row-major Array[y][x].
            for (int y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    cDatamapOutput.Array[y][x] = faVelocityMap[x, y];
                }
            }

            return true;
        }

        /// <summary>
        /// Same steps as Execute_S, with each pass split across rows by Parallel.For. Parallel.For
        /// returns only when all rows are done, so each pass sees the finished result of the one
        /// before.
        /// </summary>
        private bool Execute_T(Datamap cDatamapSource, Datamap cDatamapOutput, int iIterations, BackgroundWorker cBackgroundWorker)
        {
            float[,,] faOutFlow;
            float[,] faWaterMap;
            float[,] faVelocityMap;
            int iWidth, iLength;

            iWidth = cDatamapSource.Width;
            iLength = cDatamapSource.Length;

            try
            {
                faOutFlow = new float[iWidth, iLength, 4];
                faWaterMap = new float[iWidth, iLength];
            }
            catch
            {
                return false;
            }

            FillWaterMap_T(0.0001f, faWaterMap, iWidth, iLength);

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iIterations);
            for (int i = 0; i < iIterations; i++)
            {
                ComputeOutflow_T(faWaterMap, faOutFlow, cDatamapSource.Array, iWidth, iLength);
                UpdateWaterMap_T(faWaterMap, faOutFlow, iWidth, iLength);
                BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            }

            try
            {
                faVelocityMap = new float[iWidth, iLength];
            }
            catch
            {
                return false;
            }

            CalculateVelocityField_T(faVelocityMap, faOutFlow, iWidth, iLength);
            NormalizeMap_T(faVelocityMap, iWidth, iLength);

            // Each task writes only its own output row y.
            Parallel.For(0, iLength, (y) =>
                {
                    for (int x = 0; x < iWidth; x++)
                    {
                        cDatamapOutput.Array[y][x] = faVelocityMap[x, y];
                    }
                });

            return true;
        }

        /// <summary>
        /// Net flow through each cell along each axis. dx adds what crosses the left face (the left
        /// neighbour's RIGHT flux minus this cell's LEFT flux) and what crosses the right face
        /// (this cell's RIGHT minus the right neighbour's LEFT). dy does the same with the faces
        /// toward j+1 and j−1. Faces on the map border add 0. Both sums are halved and the length
        /// of (x, y) is stored. Example: left neighbour RIGHT 0.4, own LEFT 0, own RIGHT 0.2, right
        /// neighbour LEFT 0, and dy 0 give dx 0.6, x 0.3, speed 0.3.
        /// </summary>
        private static void CalculateVelocityField_S(float[,] faVelocityMap, float[,,] faOutFlow, int iWidth, int iLength)
        {
            float dx, dy, x, y;

            for (int j = 0; j < iLength; j++)
            {
                for (int i = 0; i < iWidth; i++)
                {
                    dx = i == 0 ? 0 : faOutFlow[i - 1, j, RIGHT] - faOutFlow[i, j, LEFT];
                    dx += i == (iWidth - 1) ? 0 : faOutFlow[i, j, RIGHT] - faOutFlow[i + 1, j, LEFT];

                    dy = j == (iLength - 1) ? 0 : faOutFlow[i, j + 1, BOTTOM] - faOutFlow[i, j, TOP];
                    dy += j == 0 ? 0 : faOutFlow[i, j, BOTTOM] - faOutFlow[i, j - 1, TOP];

                    x = dx * 0.5f;
                    y = dy * 0.5f;
                    faVelocityMap[i, j] = (float)Math.Sqrt(x * x + y * y);
                }
            }
        }

        /// <summary>
        /// Row-parallel copy of CalculateVelocityField_S. The lambda's y is the row index, so the
        /// vertical component is named yy.
        /// </summary>
        private static void CalculateVelocityField_T(float[,] faVelocityMap, float[,,] faOutFlow, int iWidth, int iLength)
        {
            Parallel.For(0, iLength, (y) =>
                {
                    float dx, dy, x, yy;

                    for (int i = 0; i < iWidth; i++)
                    {
                        dx = i == 0 ? 0 : faOutFlow[i - 1, y, RIGHT] - faOutFlow[i, y, LEFT];
                        dx += i == (iWidth - 1) ? 0 : faOutFlow[i, y, RIGHT] - faOutFlow[i + 1, y, LEFT];

                        dy = y == (iLength - 1) ? 0 : faOutFlow[i, y + 1, BOTTOM] - faOutFlow[i, y, TOP];
                        dy += y == 0 ? 0 : faOutFlow[i, y, BOTTOM] - faOutFlow[i, y - 1, TOP];

                        x = dx * 0.5f;
                        yy = dy * 0.5f;
                        faVelocityMap[i, y] = (float)Math.Sqrt(x * x + yy * yy);
                    }
                });
        }

        /// <summary>
        /// Updates every cell's four fluxes in place. For each direction, the head is (water +
        /// terrain here) minus (water + terrain at that neighbour). It is added to the previous
        /// flux and negatives are cut to 0, so flux carries over between iterations but never
        /// points inward. At the border, the neighbour index is clamped to the cell itself, which
        /// gives a head of 0. Since fluxes start at 0, a flux pointing off the map stays 0.
        /// </summary>
        private static void ComputeOutflow_S(float[,] faWaterMap, float[,,] faOutFlow, float[][] faDatamap, int iWidth, int iLength)
        {
            int il, ir, jb, jt;
            float fWaterCenter, fWaterLeft, fWaterRight, fWaterBottom, fWaterTop;
            float fDatamapCenter, fDatamapLeft, fDatamapRight, fDatamapBottom, fDatamapTop;
            float fHeightLeft, fHeightRight, fHeightBottom, fHeightTop;
            float fOutflowLeft, fOutflowRight, fOutflowBottom, fOutflowTop, fOutflowTotal;
            float fMultiplier;

            for (int j = 0; j < iLength; j++)
            {
                for (int i = 0; i < iWidth; i++)
                {
                    // Clamp neighbour indices to the map; a clamped neighbour is the cell itself.
                    il = i == 0 ? 0 : i - 1;
                    ir = i == (iWidth - 1) ? iWidth - 1 : i + 1;
                    jb = j == 0 ? 0 : j - 1;
                    jt = j == (iLength - 1) ? iLength - 1 : j + 1;

                    fWaterCenter = faWaterMap[i, j];
                    fWaterLeft = faWaterMap[il, j];
                    fWaterRight = faWaterMap[ir, j];
                    fWaterBottom = faWaterMap[i, jb];
                    fWaterTop = faWaterMap[i, jt];

                    // The source Datamap is read as [row][column], i.e. [j][i], while the working
                    // arrays are [i, j].
                    fDatamapCenter = faDatamap[j][i];
                    fDatamapLeft = faDatamap[j][il];
                    fDatamapRight = faDatamap[j][ir];
                    fDatamapBottom = faDatamap[jb][i];
                    fDatamapTop = faDatamap[jt][i];

                    fHeightLeft = (fWaterCenter + fDatamapCenter) - (fWaterLeft + fDatamapLeft);
                    fHeightRight = (fWaterCenter + fDatamapCenter) - (fWaterRight + fDatamapRight);
                    fHeightBottom = (fWaterCenter + fDatamapCenter) - (fWaterBottom + fDatamapBottom);
                    fHeightTop = (fWaterCenter + fDatamapCenter) - (fWaterTop + fDatamapTop);

                    fOutflowLeft = Math.Max(0, faOutFlow[i, j, LEFT] + fHeightLeft);
                    fOutflowRight = Math.Max(0, faOutFlow[i, j, RIGHT] + fHeightRight);
                    fOutflowBottom = Math.Max(0, faOutFlow[i, j, BOTTOM] + fHeightBottom);
                    fOutflowTop = Math.Max(0, faOutFlow[i, j, TOP] + fHeightTop);
                    fOutflowTotal = fOutflowLeft + fOutflowRight + fOutflowBottom + fOutflowTop;

                    // The multiplier scales all four fluxes so their total over one time step does
                    // not exceed the cell's water. It is clamped to 0..1, so fluxes are only ever
                    // reduced. Example: water 0.0001 and total 0.5 give 0.0001 / (0.5 × 0.2) =
                    // 0.001. The scaled total is 0.0005, which removes exactly 0.0001 in
                    // UpdateWaterMap. A dry cell gets multiplier 0 and sends nothing.
                    if (fOutflowTotal > 0)
                    {
                        fMultiplier = fWaterCenter / (fOutflowTotal * TIME);

                        if (fMultiplier > 1)
                        {
                            fMultiplier = 1;
                        }
                        if (fMultiplier < 0)
                        {
                            fMultiplier = 0;
                        }

                        faOutFlow[i, j, LEFT] = fOutflowLeft * fMultiplier;
                        faOutFlow[i, j, RIGHT] = fOutflowRight * fMultiplier;
                        faOutFlow[i, j, BOTTOM] = fOutflowBottom * fMultiplier;
                        faOutFlow[i, j, TOP] = fOutflowTop * fMultiplier;
                    }
                    else
                    {
                        // A total of 0 means all four fluxes are already 0 after Math.Max. Writing
                        // zeros here also skips the division by a zero total.
                        faOutFlow[i, j, LEFT] = 0;
                        faOutFlow[i, j, RIGHT] = 0;
                        faOutFlow[i, j, BOTTOM] = 0;
                        faOutFlow[i, j, TOP] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Row-parallel copy of ComputeOutflow_S. Each task writes fluxes only for cells in its own
        /// row and reads neighbour water depths, which this pass does not change, so the result
        /// does not depend on task order.
        /// </summary>
        private static void ComputeOutflow_T(float[,] faWaterMap, float[,,] faOutFlow, float[][] faDatamap, int iWidth, int iLength)
        {
            Parallel.For(0, iLength, (y) =>
                {
                    int il, ir, jt, jb;
                    float fWaterCenter, fWaterLeft, fWaterRight, fWaterBottom, fWaterTop;
                    float fDatamapCenter, fDatamapLeft, fDatamapRight, fDatamapBottom, fDatamapTop;
                    float fHeightLeft, fHeightRight, fHeightBottom, fHeightTop;
                    float fOutflowLeft, fOutflowRight, fOutflowBottom, fOutflowTop, fOutflowTotal;
                    float fMultiplier;

                    for (int x = 0; x < iWidth; x++)
                    {
                        il = x == 0 ? 0 : x - 1;
                        ir = x == (iWidth - 1) ? iWidth - 1 : x + 1;
                        jb = y == 0 ? 0 : y - 1;
                        jt = y == (iLength - 1) ? iLength - 1 : y + 1;

                        fWaterCenter = faWaterMap[x, y];
                        fWaterLeft = faWaterMap[il, y];
                        fWaterRight = faWaterMap[ir, y];
                        fWaterBottom = faWaterMap[x, jb];
                        fWaterTop = faWaterMap[x, jt];

                        fDatamapCenter = faDatamap[y][x];
                        fDatamapLeft = faDatamap[y][il];
                        fDatamapRight = faDatamap[y][ir];
                        fDatamapBottom = faDatamap[jb][x];
                        fDatamapTop = faDatamap[jt][x];

                        fHeightLeft = (fWaterCenter + fDatamapCenter) - (fWaterLeft + fDatamapLeft);
                        fHeightRight = (fWaterCenter + fDatamapCenter) - (fWaterRight + fDatamapRight);
                        fHeightBottom = (fWaterCenter + fDatamapCenter) - (fWaterBottom + fDatamapBottom);
                        fHeightTop = (fWaterCenter + fDatamapCenter) - (fWaterTop + fDatamapTop);

                        fOutflowLeft = Math.Max(0, faOutFlow[x, y, LEFT] + fHeightLeft);
                        fOutflowRight = Math.Max(0, faOutFlow[x, y, RIGHT] + fHeightRight);
                        fOutflowBottom = Math.Max(0, faOutFlow[x, y, BOTTOM] + fHeightBottom);
                        fOutflowTop = Math.Max(0, faOutFlow[x, y, TOP] + fHeightTop);
                        fOutflowTotal = fOutflowLeft + fOutflowRight + fOutflowBottom + fOutflowTop;

                        if (fOutflowTotal > 0)
                        {
                            fMultiplier = fWaterCenter / (fOutflowTotal * TIME);

                            if (fMultiplier > 1)
                            {
                                fMultiplier = 1;
                            }
                            if (fMultiplier < 0)
                            {
                                fMultiplier = 0;
                            }

                            faOutFlow[x, y, LEFT] = fOutflowLeft * fMultiplier;
                            faOutFlow[x, y, RIGHT] = fOutflowRight * fMultiplier;
                            faOutFlow[x, y, BOTTOM] = fOutflowBottom * fMultiplier;
                            faOutFlow[x, y, TOP] = fOutflowTop * fMultiplier;
                        }
                        else
                        {
                            faOutFlow[x, y, LEFT] = 0;
                            faOutFlow[x, y, RIGHT] = 0;
                            faOutFlow[x, y, BOTTOM] = 0;
                            faOutFlow[x, y, TOP] = 0;
                        }
                    }
                });
        }

        /// <summary>
        /// Sets every cell of the working water map to fAmount.
        /// </summary>
        private static void FillWaterMap_S(float fAmount, float[,] faWaterMap, int iWidth, int iLength)
        {
            int i, j;

            for (i = 0; i < iLength; i++)
            {
                for (j = 0; j < iWidth; j++)
                {
                    faWaterMap[j, i] = fAmount;
                }
            }
        }

        /// <summary>
        /// Row-parallel version of FillWaterMap_S; each task fills one row.
        /// </summary>
        private static void FillWaterMap_T(float fAmount, float[,] faWaterMap, int iWidth, int iLength)
        {
            Parallel.For(0, iLength, (y) =>
                {
                    for (int x = 0; x < iWidth; x++)
                    {
                        faWaterMap[x, y] = fAmount;
                    }
                });
        }

        /// <summary>
        /// Rescales the map in place to 0..1. A first pass finds the extremes, and a second maps
        /// each value to (v − min) / (max − min). Example: with min 0.2 and max 1.0, the value 0.6
        /// becomes 0.5. When the range is below 1e-12, as on a map where every cell is equal, every
        /// cell becomes 0 instead of being divided by nearly zero.
        /// </summary>
        public static void NormalizeMap_S(float[,] faMap, int iWidth, int iLength)
        {
            float fDataMin = float.PositiveInfinity;
            float fDataMax = float.NegativeInfinity;
            float fDataSize;
            float fDatum;

            for (int j = 0; j < iLength; j++)
            {
                for (int i = 0; i < iWidth; i++)
                {
                    fDatum = faMap[i, j];

                    if (fDatum < fDataMin)
                    {
                        fDataMin = fDatum;
                    }
                    if (fDatum > fDataMax)
                    {
                        fDataMax = fDatum;
                    }
                }
            }

            fDataSize = fDataMax - fDataMin;

            for (int j = 0; j < iLength; j++)
            {
                for (int i = 0; i < iWidth; i++)
                {
                    fDatum = faMap[i, j];

                    if (fDataSize < 1e-12f)
                    {
                        fDatum = 0;
                    }
                    else
                    {
                        fDatum = (fDatum - fDataMin) / fDataSize;
                    }
                    faMap[i, j] = fDatum;
                }
            }
        }

        /// <summary>
        /// Gives the same result as NormalizeMap_S. Each row finds its own min and max in locals,
        /// then merges them into the shared min and max under oLock, the only state the tasks write
        /// in common. The second Parallel.For starts after the first has returned, so it sees the
        /// final range.
        /// </summary>
        public static void NormalizeMap_T(float[,] faMap, int iWidth, int iLength)
        {
            float min = float.PositiveInfinity;
            float max = float.NegativeInfinity;
            float size;
            object oLock = new object();

            Parallel.For(0, iLength, (y) =>
                {
                    float rowMin = float.PositiveInfinity;
                    float rowMax = float.NegativeInfinity;

                    for (int x = 0; x < iWidth; x++)
                    {
                        float datum = faMap[x, y];

                        if (datum < rowMin)
                        {
                            rowMin = datum;
                        }
                        if (datum > rowMax)
                        {
                            rowMax = datum;
                        }
                    }

                    lock (oLock)
                    {
                        if (rowMin < min)
                        {
                            min = rowMin;
                        }
                        if (rowMax > max)
                        {
                            max = rowMax;
                        }
                    }
                });

            size = max - min;

            Parallel.For(0, iLength, (y) =>
                {
                    for (int x = 0; x < iWidth; x++)
                    {
                        float datum = faMap[x, y];

                        if (size < 1e-12f)
                        {
                            datum = 0;
                        }
                        else
                        {
                            datum = (datum - min) / size;
                        }
                        faMap[x, y] = datum;
                    }
                });
        }

        /// <summary>
        /// Moves water by the fluxes from ComputeOutflow: new depth = depth + (inflow − outflow) ×
        /// TIME, cut at 0. Inflow is the neighbours' fluxes aimed at this cell: the left
        /// neighbour's RIGHT, the right neighbour's LEFT, the j−1 neighbour's TOP and the j+1
        /// neighbour's BOTTOM. Example: depth 0.0001, inflow 0.0003 and outflow 0.0005 give 0.0001
        /// − 0.0002 × 0.2 = 0.00006.
        /// </summary>
        private static void UpdateWaterMap_S(float[,] faWaterMap, float[,,] faOutFlow, int iWidth, int iLength)
        {
            int il, ir, jb, jt;
            float fInFlow, fOutFlow, fNewWater;

            for (int j = 0; j < iLength; j++)
            {
                for (int i = 0; i < iWidth; i++)
                {
                    il = i == 0 ? 0 : i - 1;
                    ir = i == (iWidth - 1) ? iWidth - 1 : i + 1;
                    jb = j == 0 ? 0 : j - 1;
                    jt = j == (iLength - 1) ? iLength - 1 : j + 1;

                    fOutFlow = faOutFlow[i, j, LEFT] + faOutFlow[i, j, RIGHT] + faOutFlow[i, j, BOTTOM] + faOutFlow[i, j, TOP];
                    fInFlow = 0;
                    // The border checks keep a clamped index, which is the cell itself, from
                    // counting its own flux as inflow.
                    fInFlow += i == 0 ? 0 : faOutFlow[il, j, RIGHT];
                    fInFlow += i == (iWidth - 1) ? 0 : faOutFlow[ir, j, LEFT];
                    fInFlow += j == 0 ? 0 : faOutFlow[i, jb, TOP];
                    fInFlow += j == (iLength - 1) ? 0 : faOutFlow[i, jt, BOTTOM];

                    fNewWater = faWaterMap[i, j] + (fInFlow - fOutFlow) * TIME;

                    if (fNewWater < 0)
                    {
                        fNewWater = 0;
                    }

                    faWaterMap[i, j] = fNewWater;
                }
            }
        }

        /// <summary>
        /// Row-parallel copy of UpdateWaterMap_S. Each task writes only its row's depths and reads
        /// fluxes, which this pass does not change.
        /// </summary>
        private static void UpdateWaterMap_T(float[,] faWaterMap, float[,,] faOutFlow, int iWidth, int iLength)
        {
            Parallel.For(0, iLength, (y) =>
                {
                    int il, ir, jt, jb;
                    float fInFlow, fOutFlow, fNewWater;

                    for (int x = 0; x < iWidth; x++)
                    {
                        il = x == 0 ? 0 : x - 1;
                        ir = x == (iWidth - 1) ? iWidth - 1 : x + 1;
                        jb = y == 0 ? 0 : y - 1;
                        jt = y == (iLength - 1) ? iLength - 1 : y + 1;

                        fOutFlow = faOutFlow[x, y, LEFT] + faOutFlow[x, y, RIGHT] + faOutFlow[x, y, BOTTOM] + faOutFlow[x, y, TOP];
                        fInFlow = 0;
                        fInFlow += x == 0 ? 0 : faOutFlow[il, y, RIGHT];
                        fInFlow += x == (iWidth - 1) ? 0 : faOutFlow[ir, y, LEFT];
                        fInFlow += y == 0 ? 0 : faOutFlow[x, jb, TOP];
                        fInFlow += y == (iLength - 1) ? 0 : faOutFlow[x, jt, BOTTOM];

                        fNewWater = faWaterMap[x, y] + (fInFlow - fOutFlow) * TIME;

                        if (fNewWater < 0)
                        {
                            fNewWater = 0;
                        }

                        faWaterMap[x, y] = fNewWater;
                    }
                });
        }

        #endregion private methods

    }
}
