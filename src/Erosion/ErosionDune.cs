/*
 * Runs an iterative rain-and-sediment model over a Datamap's elevation array, reshaping the
 * terrain in place and filling three caller-supplied masks with sediment, water and velocity
 * values. Execute sizes the masks to the map, then on each iteration adds random rain to every
 * cell and sweeps the grid once. For each cell the sweep trades material between elevation and
 * sediment, copies sediment and water toward the lowest neighbour, lightly smooths the elevation,
 * and updates velocity and evaporation. After the loop the elevation is clamped and smoothed and
 * the masks are normalized, then optionally equalized and blurred. Displace and NeighbourWeight
 * form a separate wraparound 3x3 summation that Execute does not call.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.FrameSequence;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Erosion;

/// <summary>
/// Erodes a Datamap to create dunes.
/// </summary>
internal class ErosionDune
{
    /// <summary>
    /// The cardinal directions.
    /// </summary>
    private enum EDirection
    {
        /// <summary>
        /// Ordinals 0 to 8 follow the row-major order of the (yo, xo) offsets from -1 to +1 that
        /// Execute counts with iIndex, so N is the row y-1 and C (the cell itself) is the value
        /// kept when no neighbour is chosen.
        /// </summary>
        NW,
        N,
        NE,
        W,
        C,
        E,
        SW,
        S,
        SE
    }

    /// <summary>
    /// The rainfall amount in millimeters
    /// </summary>
    public const int RAINAMOUNT_MINIMUM = 50;
    /// <summary>
    /// Execute multiplies the rain amount by 0.01, so the default 500 lets each cell gain up to 5.0
    /// water per iteration; Execute does not check any of these ranges itself.
    /// </summary>
    public const int RAINAMOUNT_MAXIMUM = 5000;
    public const int RAINAMOUNT_DEFAULT = 500;
    /// <summary>
    /// The sediment deposition rate percent.
    /// </summary>
    public const int DEPOSITIONRATE_MINIMUM = 1;
    /// <summary>
    /// Scaled by 0.0001 in Execute, so the default 10 becomes a deposition factor of 0.001.
    /// </summary>
    public const int DEPOSITIONRATE_MAXIMUM = 100;
    public const int DEPOSITIONRATE_DEFAULT = 10;
    /// <summary>
    /// The sediment dissolving rate percent.
    /// </summary>
    public const int DISSOLVINGRATE_MINIMUM = 1;
    /// <summary>
    /// Scaled by 0.01, so the default 25 removes a quarter of the sediment shortfall per step.
    /// </summary>
    public const int DISSOLVINGRATE_MAXIMUM = 100;
    public const int DISSOLVINGRATE_DEFAULT = 25;
    /// <summary>
    /// The evaporation rate exponent.
    /// </summary>
    public const int EVAPORATIONRATE_MINIMUM = 1;
    /// <summary>
    /// Scaled by 0.00001, so the default 80 keeps 99.92% of a cell's water after each visit.
    /// </summary>
    public const int EVAPORATIONRATE_MAXIMUM = 200;
    public const int EVAPORATIONRATE_DEFAULT = 80;
    /// <summary>
    /// The gravity percent.
    /// </summary>
    public const int GRAVITY_MINIMUM = 1;
    /// <summary>
    /// Scaled by 0.01 and multiplied by the slope to give the next velocity, so 50 halves the
    /// slope.
    /// </summary>
    public const int GRAVITY_MAXIMUM = 100;
    public const int GRAVITY_DEFAULT = 50;
    /// <summary>
    /// The sediment capacity.
    /// </summary>
    public const int SEDIMENTCAPACITY_MINIMUM = 1;
    /// <summary>
    /// Scaled by 0.0001 into the carry-capacity product of slope, velocity and water.
    /// </summary>
    public const int SEDIMENTCAPACITY_MAXIMUM = 100;
    public const int SEDIMENTCAPACITY_DEFAULT = 10;
    /// <summary>
    /// The erosion time in interations.
    /// </summary>
    public const int EROSIONTIME_MINIMUM = 100;
    /// <summary>
    /// One iteration adds rain once and sweeps every cell once; this is also the progress interval.
    /// </summary>
    public const int EROSIONTIME_MAXIMUM = 2000;
    public const int EROSIONTIME_DEFAULT = 500;
    /// <summary>
    /// The smooth size
    /// </summary>
    public const Modifier.Smooth.ESmoothSize SMOOTHSIZE_MINIMUM = Modifier.Smooth.ESmoothSize.Size3x3;
    public const Modifier.Smooth.ESmoothSize SMOOTHSIZE_MAXIMUM = Modifier.Smooth.ESmoothSize.Size21x21;
    public const Modifier.Smooth.ESmoothSize SMOOTHSIZE_DEFAULT = Modifier.Smooth.ESmoothSize.Size3x3;
    /// <summary>
    /// The smooth strength percent
    /// </summary>
    public const int SMOOTHSTRENGTH_MINIMUM = 0;
    public const int SMOOTHSTRENGTH_MAXIMUM = 100;
    public const int SMOOTHSTRENGTH_DEFAULT = 100;
    /// <summary>
    /// Do auto exposure masks.
    /// </summary>
    public const bool DOAUTOEXPOSUREMASKS_DEFAULT = false;
    /// <summary>
    /// Do smooth masks.
    /// </summary>
    public const bool DOSMOOTHMASKS_DEFAULT = false;
    /// <summary>
    /// The mask smoothing radius and strength.
    /// </summary>
    private const int MASKSMOOTH_RADIUS = 2;
    /// <summary>
    /// Passed as radius and strength to the Gaussian blur of all three masks when mask smoothing is
    /// requested.
    /// </summary>
    private const int MASKSMOOTH_STRENGTH = 100;
    /// <summary>
    /// Stays null unless the FrameSettings property is set, in which case a frame is saved after
    /// each completed iteration.
    /// </summary>
    private QUAMERA.HMES.FrameSequence.FrameSettings m_cFrameSettings;
    private Blur m_cBlur = new Blur();
    private EqHistogram m_cEqHistogram = new EqHistogram();
    private Smooth m_cSmooth = new Smooth();

    public ErosionDune()
    {
    }

    /// <summary>
    /// Write-only; must be set before Execute to take effect for that run.
    /// </summary>
    public QUAMERA.HMES.FrameSequence.FrameSettings FrameSettings
    {
        set
        {
            m_cFrameSettings = value;
        }
    }

    /// <summary>
    /// Creates erosion patters on a datamap.
    /// </summary>
    /// <param name="cDatamap">A reference to the Datamap.</param>
    /// <param name="cSedimentMask">A reference to the Datamap Sediment mask.</param>
    /// <param name="cWaterMask">A reference to the Datamap Water mask.</param>
    /// <param name="cVelocityMask">A reference to the Datamap Velocity mask.</param>
    /// <param name="iRainAmount">The rain amount.</param>
    /// <param name="iDepositionRate">The sediment deposition rate of a peak.</param>
    /// <param name="iDissolvingRate">The sediment dissolving rate of a peak.</param>
    /// <param name="iEvaporationRate">The evaporation rate.</param>
    /// <param name="iGravity">The gravity percent.</param>
    /// <param name="iSedimentCapacity">The sediment capacity.</param>
    /// <param name="iErosionTime">The erosion time.</param>
    /// <param name="eSmoothSize">The kernel size of the blur.</param>
    /// <param name="iSmoothStrength">The smoothing percent of the blur.</param>
    /// <param name="nDoAutoExposureMasks">Do auto exposure masks.</param>
    /// <param name="nDoSmoothMasks">Do smooth masks.</param>
    /// <param name="cBackgroundWorker">A reference to a background worker object.</param>
    /// <returns>If successful, the value method returns 'True'; otherwise 'False'.</returns>
    public bool Execute(Datamap cDatamap, Datamap cSedimentMask, Datamap cWaterMask, Datamap cVelocityMask, int iRainAmount, int iDepositionRate, int iDissolvingRate, int iEvaporationRate, int iGravity, int iSedimentCapacity, int iErosionTime, Modifier.Smooth.ESmoothSize eSmoothSize, int iSmoothStrength, bool nDoAutoExposureMasks, bool nDoSmoothMasks, BackgroundWorker cBackgroundWorker)
    {
        // Declares
        Random rand = new Random();

        // 'Create the blur kernel.
        float[,] cKernel = new float[3, 3];
        // Centre weight 0.9992 plus eight neighbours at 0.0001 sum to exactly 1.0, so the pass
        // keeps the average height while nudging each cell slightly toward its neighbours.
        cKernel[0, 0] = 0.0001f;
        cKernel[0, 1] = 0.0001f;
        cKernel[0, 2] = 0.0001f;
        cKernel[1, 0] = 0.0001f;
        cKernel[1, 1] = 0.9992f;
        cKernel[1, 2] = 0.0001f;
        cKernel[2, 0] = 0.0001f;
        cKernel[2, 1] = 0.0001f;
        cKernel[2, 2] = 0.0001f;

        // 'Get the properties.
        int iWidth = cDatamap.Width;
        // The masks are allocated to this same width and length, so the same [y][x] indices
        // address all four arrays.
        int iLength = cDatamap.Length;
        float[][] cArray = cDatamap.Array;

        // 'Allocate memory.
        if (!cSedimentMask.Allocate(iWidth, iLength))
        {
            // Returns false on the first failed allocation; masks allocated before it keep their
            // new buffers.
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }

        float[][] aSedimentMask = cSedimentMask.Array;

        if (!cWaterMask.Allocate(iWidth, iLength))
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }

        float[][] aWaterMask = cWaterMask.Array;

        if (!cVelocityMask.Allocate(iWidth, iLength))
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }

        float[][] aVelocityMask = cVelocityMask.Array;

        // 'Set the values to percentages.
        float fRainAmount = iRainAmount * 0.01f;
        // Worked with defaults: deposition 0.001, dissolving 0.25, capacity 0.001, gravity 0.5,
        // evaporation 0.0008.
        float fDepositionRate = iDepositionRate * 0.0001f;
        float fDissolvingRate = iDissolvingRate * 0.01f;
        float fSedimentCapacity = iSedimentCapacity * 0.0001f;
        // Floor for the slope in the capacity formula, so flat or uphill cells can still carry
        // some sediment when velocity and water are non-zero.
        float fMinSlope = 0.05f;
        float fGravity = iGravity * 0.01f;
        float fEvaporationRate = iEvaporationRate * 0.00001f;

        BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new BgndWorker.UserState(true));

        // 'Run the model.
        BackgroundWorkerProgress.Report.SetReportProgressInterval(iErosionTime);
        for (int z = 0; z < iErosionTime; z++)
        {
            // 'Add rain to the water mask everywhere.
            for (int y = 0; y < iLength; y++)
            {
                for (int x = 0; x < iWidth; x++)
                {
                    // Each cell gets an independent uniform amount in [0, fRainAmount), and rain
                    // accumulates across iterations until evaporation removes it.
                    aWaterMask[y][x] += (float)rand.NextDouble() * fRainAmount;
                }
            }

            // 'Process every pixel once per iteration.
            for (int y = 0; y < iLength; y++)
            {
                for (int x = 0; x < iWidth; x++)
                {
                    // 'Find the rate of change in height in every direction. Discard any positive differences (uphill).
                    float fLowestElevation = 100.0f;
                    int iDirection = (int)EDirection.C;
                    int iIndex = 0;
                    for (int yo = -1; yo <= +1; yo++)
                    {
                        for (int xo = -1; xo <= +1; xo++)
                        {
                            // Skips the centre, but iIndex is still advanced below so the index
                            // stays aligned with EDirection.
                            if (Math.Abs(xo) + Math.Abs(yo) > 0)
                            {
                                int xn = x + xo;
                                int yn = y + yo;
                                if (xn >= 0 && xn < iWidth && yn >= 0 && yn < iLength)
                                {
                                    float fNeighborElevation = cArray[yn][xn];
                                    if (fNeighborElevation < fLowestElevation)
                                    {
                                        fLowestElevation = fNeighborElevation;
                                        iDirection = iIndex;
                                    }
                                }
                            }
                            iIndex++;
                        }
                    }

                    // Positive when a neighbour is lower; negative when every in-bounds neighbour
                    // is higher, which the branch below handles.
                    float fSlope = cArray[y][x] - fLowestElevation;

                    // 'Deposit or erode.
                    float fSedimentCarryCapacity = Math.Max(fSlope, fMinSlope) * aVelocityMask[y][x] * aWaterMask[y][x] * fSedimentCapacity;
                    float fSedimentChange;
                    // For a cell lower than all its neighbours the clamp below always wins, since
                    // min(slope, sediment) is at most slope and so below -slope: a cell at 0.2
                    // beside a lowest neighbour at 0.3 rises by 0.1, and its sediment falls by
                    // 0.1.
                    if (fSlope < 0f)
                    {
                        fSedimentChange = Math.Min(fSlope, aSedimentMask[y][x]);
                    }
                    else if (aSedimentMask[y][x] > fSedimentCarryCapacity)
                    {
                        // Excess sediment above capacity is deposited, giving a positive change
                        // that raises the cell.
                        fSedimentChange = fDepositionRate * (aSedimentMask[y][x] - fSedimentCarryCapacity);
                    }
                    else
                    {
                        // Below capacity this is zero or negative, so the cell is eroded and the
                        // material moves into the sediment mask.
                        fSedimentChange = fDissolvingRate * (aSedimentMask[y][x] - fSedimentCarryCapacity);
                    }

                    // Limits erosion to the slope, so a cell never drops below its lowest
                    // neighbour: slope 0.02, sediment 0, capacity 0.1 and rate 0.25 give -0.025,
                    // clamped to -0.02.
                    fSedimentChange = Math.Max(-fSlope, fSedimentChange);

                    // 'Update the sediment.
                    cArray[y][x] += fSedimentChange;
                    aSedimentMask[y][x] -= fSedimentChange;

                    // 'Direct the indexes of the adjacent pixels.
                    int x0 = x - 1;
                    if (x0 < 0)
                    {
                        x0 = 0;
                    }
                    int xc = x;
                    int x1 = x + 1;
                    if (x1 >= iWidth)
                    {
                        x1 = iWidth - 1;
                    }
                    int y0 = y - 1;
                    if (y0 < 0)
                    {
                        y0 = 0;
                    }
                    int yc = y;
                    int y1 = y + 1;
                    if (y1 >= iLength)
                    {
                        y1 = iLength - 1;
                    }

                    // 'Advect sediment and water in the downhill direction.
                    switch ((EDirection)iDirection)
                    {
                        case EDirection.NW:
                            aSedimentMask[y0][x0] = aSedimentMask[yc][xc];
                            aSedimentMask[y0][xc] = aSedimentMask[yc][x1];
                            aSedimentMask[yc][x0] = aSedimentMask[y1][xc];
                            aWaterMask[y0][x0] = aWaterMask[yc][xc];
                            aWaterMask[y0][xc] = aWaterMask[yc][x1];
                            aWaterMask[yc][x0] = aWaterMask[y1][xc];
                            break;
                        case EDirection.N:
                            aSedimentMask[y0][x0] = aSedimentMask[yc][x0];
                            aSedimentMask[y0][xc] = aSedimentMask[yc][xc];
                            aSedimentMask[y0][x1] = aSedimentMask[yc][x1];
                            aWaterMask[y0][x0] = aWaterMask[yc][x0];
                            aWaterMask[y0][xc] = aWaterMask[yc][xc];
                            aWaterMask[y0][x1] = aWaterMask[yc][x1];
                            break;
                        case EDirection.NE:
                            aSedimentMask[y0][x1] = aSedimentMask[yc][xc];
                            aSedimentMask[y0][xc] = aSedimentMask[yc][x0];
                            aSedimentMask[yc][x1] = aSedimentMask[y1][xc];
                            aWaterMask[y0][x1] = aWaterMask[yc][xc];
                            aWaterMask[y0][xc] = aWaterMask[yc][x0];
                            aWaterMask[yc][x1] = aWaterMask[y1][xc];
                            break;
                        case EDirection.W:
                            aSedimentMask[y0][x0] = aSedimentMask[y0][xc];
                            aSedimentMask[yc][x0] = aSedimentMask[yc][xc];
                            aSedimentMask[y1][x0] = aSedimentMask[y1][xc];
                            aWaterMask[y0][x0] = aWaterMask[y0][xc];
                            aWaterMask[yc][x0] = aWaterMask[yc][xc];
                            aWaterMask[y1][x0] = aWaterMask[y1][xc];
                            break;
                        case EDirection.E:
                            aSedimentMask[y0][x1] = aSedimentMask[y0][xc];
                            aSedimentMask[yc][x1] = aSedimentMask[yc][xc];
                            aSedimentMask[y1][x1] = aSedimentMask[y1][xc];
                            aWaterMask[y0][x1] = aWaterMask[y0][xc];
                            aWaterMask[yc][x1] = aWaterMask[yc][xc];
                            aWaterMask[y1][x1] = aWaterMask[y1][xc];
                            break;
                        case EDirection.SW:
                            aSedimentMask[y1][x0] = aSedimentMask[yc][xc];
                            aSedimentMask[y1][xc] = aSedimentMask[yc][x1];
                            aSedimentMask[yc][x0] = aSedimentMask[y0][xc];
                            aWaterMask[y1][x0] = aWaterMask[yc][xc];
                            aWaterMask[y1][xc] = aWaterMask[yc][x1];
                            aWaterMask[yc][x0] = aWaterMask[y0][xc];
                            break;
                        case EDirection.S:
                            aSedimentMask[y1][x0] = aSedimentMask[yc][x0];
                            aSedimentMask[y1][xc] = aSedimentMask[yc][xc];
                            aSedimentMask[y1][x1] = aSedimentMask[yc][x1];
                            aWaterMask[y1][x0] = aWaterMask[yc][x0];
                            aWaterMask[y1][xc] = aWaterMask[yc][xc];
                            aWaterMask[y1][x1] = aWaterMask[yc][x1];
                            break;
                        case EDirection.SE:
                            aSedimentMask[y1][x1] = aSedimentMask[yc][xc];
                            aSedimentMask[y1][xc] = aSedimentMask[yc][x0];
                            aSedimentMask[yc][x1] = aSedimentMask[y0][xc];
                            aWaterMask[y1][x1] = aWaterMask[yc][xc];
                            aWaterMask[y1][xc] = aWaterMask[yc][x0];
                            aWaterMask[yc][x1] = aWaterMask[y0][xc];
                            break;
                    }

                    // 'Smooth the elevation.
                    float fElevation = 0f;
                    for (int yo = -1; yo <= +1; yo++)
                    {
                        for (int xo = -1; xo <= +1; xo++)
                        {
                            int xn, yn;
                            xn = x + xo;
                            if (xn < 0)
                            {
                                xn = 0;
                            }
                            if (xn >= iWidth)
                            {
                                xn = iWidth - 1;
                            }
                            yn = y + yo;
                            if (yn < 0)
                            {
                                yn = 0;
                            }
                            if (yn >= iLength)
                            {
                                yn = iLength - 1;
                            }
                            // The kernel is symmetric, so swapping its two indices would give the
                            // same sum.
                            fElevation += cArray[yn][xn] * cKernel[xo + 1, yo + 1];
                        }
                    }
                    cArray[y][x] = fElevation;

                    // 'Update the velocity mask.
                    aVelocityMask[y][x] = fGravity * fSlope;

                    // 'Evaporate the water.
                    aWaterMask[y][x] *= 1 - fEvaporationRate;
                }
            }
            // Progress is reported only once per full sweep, after every cell has been processed.
            BackgroundWorkerProgress.Report.ReportProgress(z, cBackgroundWorker);
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
            {
                // Cancelling stops before the frame save of this iteration, yet the
                // post-processing below still runs and Execute returns true.
                break;
            }

            if (m_cFrameSettings != null)
            {
                m_cFrameSettings.SaveFrame(cDatamap);
            }
        }

        // 'Clamp & smooth the elevation data.
        cDatamap.Clamp();
        m_cSmooth.Execute(cDatamap, Modifier.Smooth.ESmoothStyle.Gaussian, Modifier.Smooth.EEdgeStyle.Extend, eSmoothSize, iSmoothStrength, 1, null);

        // 'Normalize the masks.
        cSedimentMask.Normalize();
        cWaterMask.Normalize();
        cVelocityMask.Normalize();

        // 'Optionally auto expose/level the masks.
        if (nDoAutoExposureMasks)
        {
            // Histogram equalization runs after normalization, on the normalized values.
            m_cEqHistogram.Execute(cSedimentMask);
            m_cEqHistogram.Execute(cWaterMask);
            m_cEqHistogram.Execute(cVelocityMask);
        }

        // 'Optionally smooth the masks.
        if (nDoSmoothMasks)
        {
            m_cBlur.Execute(cSedimentMask, Modifier.Blur.EBlurStyle.Gaussian, Modifier.Blur.EEdgeStyle.Extend, MASKSMOOTH_RADIUS, MASKSMOOTH_STRENGTH, 1, null);
            m_cBlur.Execute(cWaterMask, Modifier.Blur.EBlurStyle.Gaussian, Modifier.Blur.EEdgeStyle.Extend, MASKSMOOTH_RADIUS, MASKSMOOTH_STRENGTH, 1, null);
            m_cBlur.Execute(cVelocityMask, Modifier.Blur.EBlurStyle.Gaussian, Modifier.Blur.EEdgeStyle.Extend, MASKSMOOTH_RADIUS, MASKSMOOTH_STRENGTH, 1, null);
        }

        return true;
    }

    /// <summary>
    /// Returns a new array in which each cell holds the sum of the 3x3 block centred on it,
    /// wrapping at both edges: an all-ones array gives 9 everywhere, and a 1x1 array gives 9 times
    /// its value.
    /// </summary>
    private System.Numerics.Complex[,] Displace(System.Numerics.Complex[,] a, System.Numerics.Complex delta)
    {
        var size = a.GetLength(0);
        var size_y = a.GetLength(1);
        var b = new System.Numerics.Complex[size, size_y];

        for (var y = -1; y <= 1; ++y)
        {
            // NeighbourWeight gives 1 for each offset used here, so every product fx * fy is 1 and
            // the Math.Max with zero never changes it.
            var fy = Math.Max((double)NeighbourWeight(y), 0d);
            for (var x = -1; x <= 1; ++x)
            {
                var fx = Math.Max((double)NeighbourWeight(x), 0d);
                for (var i = 0; i < size; ++i)
                {
                    for (var j = 0; j < size_y; ++j)
                    {
                        // Adding the dimension before the modulo keeps the index non-negative for
                        // x = -1, wrapping column 0 onto the last one.
                        var oi = (i + x + size) % size;
                        var oj = (j + y + size_y) % size_y;
                        // Scatters a[i, j] into the shifted cell, which over all nine offsets
                        // equals gathering the nine neighbours of each target cell.
                        b[oi, oj] += fx * fy * a[i, j];
                    }
                }
            }
        }

        return b;
    }

    /// <summary>
    /// Returns 1 for -1, 0 and 1, and 0 for any other coordinate.
    /// </summary>
    private int NeighbourWeight(int coord)
    {
        if (coord == -1)
        {
            return -coord;
        }

        if (coord == 0)
        {
            return 1 - Math.Abs(coord);
        }

        if (coord == 1)
        {
            return coord;
        }

        return 0;
    }
}
