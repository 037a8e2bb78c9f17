/*
 * Runs each height-map device along one path: a fresh datamap is filled from a height function,
 * given to the device, then Prepare and Execute are called, and the test checks cells, size or the
 * stored Low and High. A single static DeviceManager supplies the preset devices, such as the
 * flips and altitude shifts, and each run gives them a new datamap. Settings.Modifiers.Defaults
 * and Colorset.Initialize set global state before the void and dialog tests. Other tests call
 * static filter routines directly, write and read device settings text through reflection, or show
 * dialogs and pump the WinForms message loop.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Devices.Modifiers;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The Adjust, Filter, Modify and Transform menu jobs: the main window's device for the item
    /// gets the slot-0 datamap, the dialog's values, then Prepare and Execute as the progress
    /// dialog runs them. Each test checks the rule of one item on a small ramp.
    /// </summary>
    public class AdjustFilterModifyTransformTests
    {
        /// <summary>
        /// The grid is 16 columns by 12 rows. Cells are read as Array[y][x], so the row index comes
        /// first in every assertion below.
        /// </summary>
        private const int W = 16, L = 12;

        // 10 at the top left, 45.5 at the bottom right.
        private static float Ramp(int x, int y) => 10.0f + 2.0f * x + 0.5f * y;

        /// <summary>
        /// Builds a datamap of any size whose cell (x, y) holds fHeight(x, y). Every Run and most
        /// assertions compare against the same function, so expected values can be written as
        /// Ramp(x, y).
        /// </summary>
        private static Datamap NewDatamap(Func<int, int, float> fHeight, int iWidth = W, int iLength = L)
        {
            Datamap cDatamap = new Datamap();
            // Allocate reports failure by returning false, and the test stops there instead of
            // filling an unallocated array.
            Assert.True(cDatamap.Allocate(iWidth, iLength, 0.0f));
            for (int y = 0; y < iLength; y++)
                for (int x = 0; x < iWidth; x++)
                    cDatamap.Array[y][x] = fHeight(x, y);
            // The cells are written directly, so the stored properties are recomputed afterwards.
            // Devices and AssertRangeIsCurrent then read Low and High that match these heights.
            cDatamap.CalculateProperties();
            return cDatamap;
        }

        /// <summary>
        /// Puts 90 at x = 8, y = 6, where the ramp gives 29. Its eight neighbours run from Ramp(7,
        /// 5) = 26.5 to Ramp(9, 7) = 31.5, and that band is the one the spike-removal tests check
        /// against.
        /// </summary>
        private static Datamap RampWithSpike() => NewDatamap((x, y) => x == 8 && y == 6 ? 90.0f : Ramp(x, y));

        /// <summary>
        /// Runs the device on the datamap the way DeviceAction and xformProgress do.
        /// </summary>
        private static Datamap Run(BDevice cDevice, Datamap cDatamap)
        {
            // The datamap has to be set before Prepare. The same object is returned, so the
            // results are read from it even when a device changes its size.
            cDevice.Datamap = cDatamap;
            Assert.True(cDevice.Prepare());
            // The cast selects the BackgroundWorker overload of Execute, and null runs it with no
            // worker to report progress to.
            Assert.True(cDevice.Execute((BackgroundWorker)null));
            return cDatamap;
        }

        /// <summary>
        /// Most tests run on the default 16 by 12 ramp, from 10 at the top left to 45.5 at the
        /// bottom right.
        /// </summary>
        private static Datamap Run(BDevice cDevice) => Run(cDevice, NewDatamap(Ramp));

        /// <summary>
        /// The stored low and high are those of the heights, as the filters' guard and the
        /// terrain sheet read them.
        /// </summary>
        private static void AssertRangeIsCurrent(Datamap cDatamap)
        {
            // Compares the lowest and highest of all cells with the stored Low and High. It fails
            // when a device changes heights without recomputing them.
            Assert.Equal(cDatamap.Array.Min(r => r.Min()), cDatamap.Low);
            Assert.Equal(cDatamap.Array.Max(r => r.Max()), cDatamap.High);
        }

        /// <summary>
        /// One manager is shared by all tests. Its preset devices are reused, and each Run gives
        /// them a new datamap.
        /// </summary>
        private static readonly DeviceManager m_cManager = new DeviceManager();

        // ADJUST

        [Fact]
        public void FlipsAndQuarterTurnsMoveEachHeightToItsMirroredOrTurnedPlace()
        {
            Datamap h = Run(m_cManager.ModifierFlipHorizontalDevice);
            Datamap v = Run(m_cManager.ModifierFlipVerticalDevice);
            Datamap cw = Run(m_cManager.ModifierRotateClockwiseDevice);
            Datamap ccw = Run(m_cManager.ModifierRotateCounterclockwiseDevice);
            Datamap r180 = Run(m_cManager.ModifierRotate180Device);

            // A horizontal flip takes column x from column W - 1 - x, so cell (3, 2) holds
            // Ramp(12, 2).
            Assert.Equal(Ramp(W - 1 - 3, 2), h.Array[2][3]);
            Assert.Equal(Ramp(3, L - 1 - 2), v.Array[2][3]);
            // A quarter turn swaps the sizes, giving 12 wide and 16 long.
            Assert.Equal((L, W), (cw.Width, cw.Length));
            // Clockwise, new (x, y) comes from old (y, L - 1 - x). Cell (3, 2) reads old (2, 8).
            Assert.Equal(Ramp(2, L - 1 - 3), cw.Array[2][3]);
            Assert.Equal((L, W), (ccw.Width, ccw.Length));
            // Counterclockwise, new (x, y) comes from old (W - 1 - y, x). Cell (3, 2) reads old
            // (13, 3).
            Assert.Equal(Ramp(W - 1 - 2, 3), ccw.Array[2][3]);
            Assert.Equal(Ramp(W - 1 - 3, L - 1 - 2), r180.Array[2][3]);
        }

        [Fact]
        public void RotateCustomGrowsTheMapToTheTurnedBoundingBox()
        {
            RotateCustomDevice cDevice = new RotateCustomDevice { RotateAngle = 30.0f };
            Datamap cDatamap = Run(cDevice, NewDatamap(Ramp, 64, 48));

            // A 64 by 48 map turned 30 degrees needs 64 cos 30 + 48 sin 30 ≈ 79.4 columns and 64
            // sin 30 + 48 cos 30 ≈ 73.6 rows. These give 79 and 74.
            Assert.Equal(79, cDatamap.Width);
            Assert.Equal(74, cDatamap.Length);
        }

        // FILTER

        [Fact]
        public void AutoExposureSpreadsTheHeightsOverTheWholeRange()
        {
            Datamap cDatamap = Run(m_cManager.ModifierEqHistogramDevice);

            // The lowest height, 10 at the top left, goes to 0, and the highest, 45.5, goes to
            // 100.
            Assert.Equal(0.0f, cDatamap.Array[0][0]);
            Assert.Equal(100.0f, cDatamap.Array[L - 1][W - 1]);
            AssertRangeIsCurrent(cDatamap);
        }

        [Fact]
        public void BlurLowersASpikeAndKeepsTheRangeCurrent()
        {
            BlurDevice cDevice = new BlurDevice { Radius = 2, Strength = 80 };
            Datamap cDatamap = Run(cDevice, RampWithSpike());

            // The spike of 90 falls below 60, and its east neighbour, 31 on the ramp, picks up
            // some of it.
            Assert.True(cDatamap.Array[6][8] < 60.0f);
            Assert.True(cDatamap.Array[6][9] > Ramp(9, 6));
            AssertRangeIsCurrent(cDatamap);
        }

        [Fact]
        public void GaussianBlurKeepsAnEvenSlopeInPlace()
        {
            Datamap cDatamap = Run(new BlurDevice { BlurStyle = QUAMERA.HMES.Modifier.Blur.EBlurStyle.Gaussian, Radius = 2, Strength = 80 });

            // An even kernel averages a straight slope back to itself away from the edges.
            Assert.Equal(Ramp(6, 5), cDatamap.Array[5][6], 3);
        }

        [Fact]
        public void BrightnessAddsItsValueUpToTheCeiling()
        {
            Datamap cDatamap = Run(new BrightnessDevice { BrightnessValue = 20 }, RampWithSpike());

            // Ramp(1, 1) = 12.5 becomes 32.5. The spike's 90 + 20 = 110 is held at 100.
            Assert.Equal(Ramp(1, 1) + 20.0f, cDatamap.Array[1][1]);
            Assert.Equal(100.0f, cDatamap.Array[6][8]);
        }

        [Fact]
        public void ContrastPushesHeightsAwayFromTheMiddle()
        {
            // A ramp from 0 to 100 across the columns, so the middle of the range falls between
            // columns 7 and 8.
            Func<int, int, float> fFull = (x, y) => x * 100.0f / (W - 1);
            Datamap cDatamap = Run(new ContrastDevice { ContrastValue = 30 }, NewDatamap(fFull));

            // Column 2 holds about 13.3 and should drop. Column 13 holds about 86.7 and should
            // rise.
            Assert.True(cDatamap.Array[0][2] < fFull(2, 0));
            Assert.True(cDatamap.Array[0][W - 3] > fFull(W - 3, 0));
        }

        [Fact]
        public void ConvolutionDividesTheKernelSumByTheDivisor()
        {
            Datamap cDatamap = Run(new ConvolutionDevice { KernelDivisor = 2 });

            // The default kernel gives an interior cell back as itself, so only the divisor shows:
            // Ramp(5, 5) = 22.5 becomes 11.25.
            Assert.Equal(Ramp(5, 5) / 2.0f, cDatamap.Array[5][5]);
        }

        [Fact]
        public void PixelRemoverTakesASpikeDownToItsNeighbours()
        {
            Datamap cDatamap = Run(new DeNoisePixelRemoverDevice { Variance = 5.0f }, RampWithSpike());

            // The spike has to end up between the lowest and highest of its eight neighbours, 26.5
            // and 31.5.
            Assert.InRange(cDatamap.Array[6][8], Ramp(7, 5), Ramp(9, 7));
        }

        [Fact]
        public void DilateTakesTheHighestAndErodeTheLowestNeighbour()
        {
            // Dilate runs on the plain ramp and Erode on the spiked one, each with its default
            // settings.
            Datamap cDilated = Run(new DilateDevice());
            Datamap cEroded = Run(new ErodeDevice(), RampWithSpike());

            // The default five passes build on each other, so they reach five cells away.
            Assert.Equal(Ramp(5, 5), cDilated.Array[0][0]);
            // Erode's five passes each step one cell toward a lower neighbour, so the spike cell
            // ends up with Ramp(3, 1) = 16.5, five cells up and to the left.
            Assert.Equal(Ramp(3, 1), cEroded.Array[6][8]);
        }

        [Fact]
        public void GammaRaisesByTheInverseExponentAndExposureAppliesTheSameGamma()
        {
            Datamap cGamma = Run(new GammaDevice { GammaValue = 2.0f });
            Datamap cExposure = Run(new ExposureDevice { GammaValue = 2.0f });

            // Ramp(3, 4) = 18 is scaled to 0.18, raised to 1 / 2 and scaled back, giving about
            // 42.43.
            float fExpected = 100.0f * (float)Math.Sqrt(Ramp(3, 4) / 100.0f);
            Assert.Equal(fExpected, cGamma.Array[4][3], 3);
            Assert.Equal(cGamma.Array[4][3], cExposure.Array[4][3], 3);
        }

        [Fact]
        public void IntensityScalesTheHeights()
        {
            Datamap cDatamap = Run(new IntensityDevice { IntensityValue = 30 });

            // An intensity of 30 scales by 1.3, so Ramp(2, 2) = 15 becomes 19.5.
            Assert.Equal(Ramp(2, 2) * 1.3f, cDatamap.Array[2][2], 3);
        }

        [Fact]
        public void LensWarpResamplesTheMapWithinItsRange()
        {
            Datamap cDatamap = Run(new LensWarpDevice());

            // At least one cell in row 3 must move. Both the new Low and the new High must stay
            // inside the ramp's 10 to 45.5.
            Assert.Contains(Enumerable.Range(0, W), x => cDatamap.Array[3][x] != Ramp(x, 3));
            Assert.InRange(cDatamap.Low, Ramp(0, 0), Ramp(W - 1, L - 1));
            Assert.InRange(cDatamap.High, Ramp(0, 0), Ramp(W - 1, L - 1));
        }

        [Fact]
        public void MinMaxMarksTheBandBetweenItsLimits()
        {
            // The default limits on a 0 to 100 ramp set both end columns to 0.
            Datamap cDatamap = Run(new MinMaxDevice(), NewDatamap((x, y) => x * 100.0f / (W - 1)));

            Assert.Equal(0.0f, cDatamap.Array[0][0]);
            Assert.Equal(0.0f, cDatamap.Array[0][W - 1]);
        }

        [Fact]
        public void SinewavePullsEachHeightFromAWaveShiftedPoint()
        {
            Datamap cDatamap = Run(new SinewaveDevice { XWaveCount = 4, YWaveCount = 4, XWaveAmplitude = 2, YWaveAmplitude = 2 });

            // At (5, 5) the X wave is at a peak of its sine and shifts y by 2, the Y wave shifts x by 2 sin(2 pi 4 * 5 / L).
            float fX = 5.0f + 2.0f * (float)Math.Sin(2.0 * Math.PI * 4 * 5 / L);
            Assert.Equal(Ramp(0, 7) + 2.0f * fX, cDatamap.Array[5][5], 3);
        }

        [Fact]
        public void SmoothLowersASpike()
        {
            Datamap cDatamap = Run(new SmoothDevice { Strength = 80 }, RampWithSpike());

            // The spike of 90 has to fall below 60, as in the blur test.
            Assert.True(cDatamap.Array[6][8] < 60.0f);
            AssertRangeIsCurrent(cDatamap);
        }

        [Fact]
        public void SpinTurnsTheMapAboutItsCentre()
        {
            // At the default angle of 0 there is no spin, so an angle is given.
            Datamap cDatamap = Run(new SpinDevice { Angle = 90.0f }, NewDatamap(Ramp, 33, 33));

            Assert.Equal(Ramp(16, 16), cDatamap.Array[16][16], 3);
            Assert.NotEqual(Ramp(16, 4), cDatamap.Array[4][16]);
        }

        // MODIFY

        [Fact]
        public void AltitudeMapsTheRangeOntoTheChosenLowAndHigh()
        {
            // The ramp's 10 to 45.5 is mapped onto 0 to 50.
            Datamap cDatamap = Run(new AltitudeDevice { AltitudeLow = 0.0f, AltitudeHigh = 50.0f });

            Assert.Equal(0.0f, cDatamap.Low);
            Assert.Equal(50.0f, cDatamap.High, 3);
        }

        [Fact]
        public void AltitudeItemsShiftTheRangeWithoutScalingIt()
        {
            // Each shift runs on a map that is 10 + x in every row, from 10 to 25, a range of 15.
            Func<BDevice, Datamap> run = d => Run(d, NewDatamap((x, y) => 10.0f + x));
            Datamap top = run(m_cManager.ModifierAltitudeTopDevice);
            Datamap topCenter = run(m_cManager.ModifierAltitudeCenterTopDevice);
            Datamap center = run(m_cManager.ModifierAltitudeCenterDevice);
            Datamap bottomCenter = run(m_cManager.ModifierAltitudeCenterBottomDevice);
            Datamap bottom = run(m_cManager.ModifierAltitudeBottomDevice);

            // The shifted ranges are 85 to 100, 50 to 65, 42.5 to 57.5, 35 to 50 and 0 to 15.
            // Every one keeps the range of 15 checked below.
            Assert.Equal(100.0f, top.High);
            Assert.Equal(50.0f, topCenter.Low);
            Assert.Equal(50.0f, (center.Low + center.High) / 2.0f);
            Assert.Equal(50.0f, bottomCenter.High);
            Assert.Equal(0.0f, bottom.Low);
            Assert.All(new[] { top, topCenter, center, bottomCenter, bottom }, d => Assert.Equal(15.0f, d.Range));
        }

        [Fact]
        public void BasicMathAddsItsValue()
        {
            Datamap cDatamap = Run(new BasicMathDevice { BasicMathValue = 5.0f });

            // Ramp(4, 4) = 20 becomes 25.
            Assert.Equal(Ramp(4, 4) + 5.0f, cDatamap.Array[4][4]);
        }

        [Fact]
        public void BasicMathDivideByZeroLeavesNoNaN()
        {
            BasicMathDevice cDevice = new BasicMathDevice { BasicMathType = QUAMERA.HMES.Modifier.BasicMath.EBasicMathType.Divide };
            Datamap cDatamap = Run(cDevice, NewDatamap((x, y) => x * 5.0f));

            // The default value of 0 gives 0 / 0 on the zero heights, held to the floor.
            Assert.Equal(0.0f, cDatamap.Array[3][0]);
            // In column 1 the height 5 divided by 0 runs to infinity, which is held to the ceiling
            // of 100.
            Assert.Equal(100.0f, cDatamap.Array[3][1]);
        }

        [Fact]
        public void CombineAtTheDefaultAmountLeavesNoNaN()
        {
            // Modulus by B weighted with an amount of 0 is skipped, as for a zero B: A stays.
            Datamap cDatamap = Run(new CombineDevice { CombineType = QUAMERA.HMES.Filter.Combine.ECombineType.Modulus });
            // With the default amount of 0, Ramp(4, 4) = 20 comes back unchanged.
            Assert.Equal(Ramp(4, 4), cDatamap.Array[4][4]);
            float[] faOut = new float[1];
            // The static routine takes A, B, the amount, the output and a last argument passed
            // here as null. It reports success as a bool.
            Assert.True(QUAMERA.HMES.Filter.Combine.Modulus(new[] { 70.0f }, new[] { 60.0f }, 0.0f, faOut, null));
            Assert.Equal(70.0f, faOut[0]);

            // Div and Divide give 0 / 0 on a zero height, held to the floor like any other fall.
            foreach (var eType in new[] { QUAMERA.HMES.Filter.Combine.ECombineType.Div, QUAMERA.HMES.Filter.Combine.ECombineType.Divide })
            {
                // On heights of 5x, column 0 gives 0 / 0 and column 1 gives 5 / 0. The asserts
                // hold them at 0 and 100.
                cDatamap = Run(new CombineDevice { CombineType = eType }, NewDatamap((x, y) => x * 5.0f));
                Assert.Equal(0.0f, cDatamap.Array[3][0]);
                Assert.Equal(100.0f, cDatamap.Array[3][1]);
            }
        }

        [Fact]
        public void BiasGainLevelWithMoreGainSteepensTheSlope()
        {
            BiasGainLevelDevice cDevice = new BiasGainLevelDevice();
            // The datamap is set before Default is called, and Gain is set after it, so the
            // defaults do not replace the gain under test.
            cDevice.Datamap = NewDatamap(Ramp);
            cDevice.Default();
            cDevice.Gain = 150;
            Datamap cDatamap = Run(cDevice, cDevice.Datamap);

            // Along the top row the ramp climbs 30, from 10 to 40. A gain of 150 has to make that
            // climb larger.
            Assert.True(cDatamap.Array[0][W - 1] - cDatamap.Array[0][0] > Ramp(W - 1, 0) - Ramp(0, 0));
        }

        [Fact]
        public void BorderLowersTheEdgesAndKeepsTheMiddle()
        {
            Datamap cDatamap = Run(new BorderDevice());

            // Cell (8, 0) on the top edge drops to the map's lowest height, Ramp(0, 0) = 10.
            Assert.Equal(Ramp(0, 0), cDatamap.Array[0][8]);
            // The even blur kernel's weights add up to 1 only within float rounding.
            Assert.Equal(Ramp(6, 6), cDatamap.Array[6][6], 3);
        }

        [Fact]
        public void ClampCutsTheHeightsToItsLimits()
        {
            Datamap cDatamap = Run(new ClampDevice { ClampLow = 20.0f, ClampHigh = 30.0f });

            // 10 is raised to 20 and 45.5 is cut to 30. Ramp(5, 2) = 21 lies inside the limits and
            // is kept.
            Assert.Equal(20.0f, cDatamap.Array[0][0]);
            Assert.Equal(30.0f, cDatamap.Array[L - 1][W - 1]);
            Assert.Equal(Ramp(5, 2), cDatamap.Array[2][5]);
        }

        [Fact]
        public void CropKeepsTheChosenRectangle()
        {
            Datamap cDatamap = Run(new CropDevice { CropLeft = 4, CropTop = 2, CropWidth = 8, CropLength = 6 });

            // The map becomes 8 by 6. New cell (x, y) holds old (x + 4, y + 2), so new (7, 5)
            // holds Ramp(11, 7).
            Assert.Equal((8, 6), (cDatamap.Width, cDatamap.Length));
            Assert.Equal(Ramp(4, 2), cDatamap.Array[0][0]);
            Assert.Equal(Ramp(11, 7), cDatamap.Array[5][7]);
        }

        [Fact]
        public void DownsampleShrinksTheMap()
        {
            Datamap cDatamap = Run(new DownsampleDevice { NewWidth = 8, NewLength = 6 });

            // After the size change, the stored Low and High still have to match the cells.
            Assert.Equal((8, 6), (cDatamap.Width, cDatamap.Length));
            AssertRangeIsCurrent(cDatamap);
        }

        [Fact]
        public void ExponentBendsTheHeightsBetweenLowAndHigh()
        {
            Datamap cDatamap = Run(new ExponentDevice { Exponent = 2000 });

            // The lowest height stays where it is, and an interior point bends below the straight
            // ramp.
            Assert.Equal(Ramp(0, 0), cDatamap.Array[0][0], 3);
            Assert.True(cDatamap.Array[5][7] < Ramp(7, 5));
        }

        [Fact]
        public void FeedbackAddsTheMapToItselfAboveItsLowest()
        {
            Datamap cDatamap = Run(new FeedbackDevice());

            // The lowest point is taken to 0 first, then each height is doubled.
            Assert.Equal(2.0f * (Ramp(5, 4) - Ramp(0, 0)), cDatamap.Array[4][5]);
            AssertRangeIsCurrent(cDatamap);
        }

        [Fact]
        public void InterpolateMultipliesTheSizeAndKeepsTheRangeCurrent()
        {
            Datamap cDatamap = Run(new InterpolateDevice { WidthMultiplier = 2, LengthMultiplier = 2 });

            Assert.Equal((2 * W, 2 * L), (cDatamap.Width, cDatamap.Length));
            // Each original cell lands on the even position (2x, 2y), so cell (6, 4) holds Ramp(3,
            // 2).
            Assert.Equal(Ramp(3, 2), cDatamap.Array[4][6]);
            AssertRangeIsCurrent(cDatamap);
        }

        [Fact]
        public void InvertTurnsTheMapUpsideDownWithinItsRange()
        {
            Datamap cDatamap = Run(new InvertDevice());

            // Each height h becomes Low + High - h, so 10 at the top left becomes 55.5 - 10 =
            // 45.5.
            Assert.Equal(Ramp(W - 1, L - 1), cDatamap.Array[0][0]);
        }

        [Fact]
        public void NormalizeStretchesTheRangeToZeroToHundred()
        {
            Datamap cDatamap = Run(m_cManager.ModifierNormalizeDevice);

            Assert.Equal(0.0f, cDatamap.Low);
            Assert.Equal(100.0f, cDatamap.High);
        }

        [Fact]
        public void ResampleAndSizeGiveTheNewDimensions()
        {
            // Resample scales the map to the new size. Size changes the size around the map.
            Datamap cResampled = Run(new ResampleDevice { ResampleWidth = 32, ResampleLength = 24 });
            Datamap cSized = Run(new SizeDevice { NewWidth = 20, NewLength = 16 });

            Assert.Equal((32, 24), (cResampled.Width, cResampled.Length));
            AssertRangeIsCurrent(cResampled);
            Assert.Equal((20, 16), (cSized.Width, cSized.Length));
            // Centred: the old map starts two cells in.
            Assert.Equal(Ramp(0, 0), cSized.Array[2][2]);
        }

        // TRANSFORM

        [Fact]
        public void AddNoiseChangesEveryHeightALittle()
        {
            Datamap cDatamap = Run(new AddNoiseDevice());

            // The default noise moves a height by no more than 1 here, yet at least one cell in
            // row 3 has to change.
            Assert.InRange(cDatamap.Array[3][3], Ramp(3, 3) - 1.0f, Ramp(3, 3) + 1.0f);
            Assert.Contains(Enumerable.Range(0, W), x => cDatamap.Array[3][x] != Ramp(x, 3));
        }

        [Fact]
        public void BitLevelQuantizesTheHeights()
        {
            // The input has 192 distinct heights: columns step by about 6.67 and rows by 0.1, so
            // no two cells are equal.
            Datamap cDatamap = Run(new BitLevelDevice(), NewDatamap((x, y) => x * 100.0f / (W - 1) + y * 0.1f));

            // After the quantization no more than 32 distinct heights may remain.
            Assert.True(cDatamap.Array.SelectMany(r => r).Distinct().Count() <= 32);
        }

        [Fact]
        public void CenterMovesTheHighestPointToTheMiddle()
        {
            Datamap cDatamap = Run(m_cManager.ModifierCenterDevice, NewDatamap((x, y) => x == 3 && y == 2 ? 90.0f : Ramp(x, y)));

            // The peak at (3, 2) moves to (8, 6), a shift of 5 columns and 4 rows.
            Assert.Equal(90.0f, cDatamap.Array[L / 2][W / 2]);
            // The rest of the map moves by the same shift, so the cell east of the peak holds
            // Ramp(4, 2).
            Assert.Equal(Ramp(4, 2), cDatamap.Array[L / 2][W / 2 + 1]);
        }

        [Fact]
        public void DespikeTakesOutASingleSpike()
        {
            Datamap cDatamap = Run(new DespikeDevice(), RampWithSpike());

            Assert.InRange(cDatamap.Array[6][8], Ramp(7, 5), Ramp(9, 7));
            // A cell far from the spike, Ramp(3, 3) = 17.5, must be left as it was.
            Assert.Equal(Ramp(3, 3), cDatamap.Array[3][3]);
        }

        [Fact]
        public void DisplaceShiftsHeightsByTheFeedbackMap()
        {
            Datamap cDatamap = Run(new DisplaceDevice { XMagnitude = 20, YMagnitude = 20 });

            // Magnitudes of 20 have to move at least one height in row 5.
            Assert.Contains(Enumerable.Range(0, W), x => cDatamap.Array[5][x] != Ramp(x, 5));
        }

        [Fact]
        public void EqualizeReshapesTheHeightsByItsCurve()
        {
            Datamap cDatamap = Run(new EqualizeDevice(), NewDatamap((x, y) => x * 100.0f / (W - 1)));

            // The default curve has to change at least one height of the 0 to 100 ramp.
            Assert.Contains(Enumerable.Range(0, W), x => cDatamap.Array[0][x] != x * 100.0f / (W - 1));
        }

        [Fact]
        public void FillRegionFillsItsRectangleWithTheCentreValue()
        {
            // The region is 4 columns wide and the full 12 rows long. Columns 0 to 3 hold 10 and
            // the rest hold 30.
            Datamap cDatamap = Run(new FillRegionDevice { RegionWidth = 4, RegionLength = L }, NewDatamap((x, y) => x < 4 ? 10.0f : 30.0f));

            Assert.Equal(50.0f, cDatamap.Array[0][0]);
            Assert.Equal(50.0f, cDatamap.Array[L - 1][3]);
            // Column 4 lies just outside the region and keeps its 30.
            Assert.Equal(30.0f, cDatamap.Array[0][4]);
        }

        [Fact]
        public void FlatDetailAddsDetailOnlyWhereTheGroundIsFlat()
        {
            Datamap cSlope = Run(new FlatDetailDevice());
            // Columns 0 to 7 are flat at 30. From column 8 the height climbs 8 per column.
            Datamap cFlat = Run(new FlatDetailDevice(), NewDatamap((x, y) => x < 8 ? 30.0f : 30.0f + (x - 8) * 8.0f));

            // On the even slope of the plain ramp nothing is added.
            Assert.Equal(Ramp(5, 5), cSlope.Array[5][5]);
            // At least one of the first four cells in row 5 or row 4 has to differ from cell (0,
            // 5) after the run.
            Assert.Contains(Enumerable.Range(0, 4), x => cFlat.Array[5][x] != cFlat.Array[5][0] || cFlat.Array[4][x] != cFlat.Array[5][0]);
        }

        [Fact]
        public void FlattenEdgesSetsTheEdgeToTheLowest()
        {
            Datamap cDatamap = Run(new FlattenEdgesDevice());

            // The top right corner, on the edge, drops to the lowest height of 10. The interior
            // cell (5, 5) keeps 22.5.
            Assert.Equal(Ramp(0, 0), cDatamap.Array[0][W - 1]);
            Assert.Equal(Ramp(5, 5), cDatamap.Array[5][5]);
        }

        [Fact]
        public void FlattenEdgesOnANarrowMapHoldsTheEdgeToHalfItsWidth()
        {
            // An edge of 10 fits half the length of 40 but not half the width of 8.
            Datamap cDatamap = Run(new FlattenEdgesDevice { EdgeWidth = 10 }, NewDatamap(Ramp, 8, 40));

            // Row 20 lies 20 rows from the top and from the bottom, so only the width limit can
            // reach it. With half of 8, that is 4 columns from each side, the limit covers the
            // whole row.
            Assert.Equal(Ramp(0, 0), cDatamap.Array[20][0]);
            Assert.Equal(Ramp(0, 0), cDatamap.Array[20][7]);
        }

        [Fact]
        public void FloodLevelRaisesEverythingBelowTheLevelAboveTheLowest()
        {
            Datamap cDatamap = Run(new FloodLevelDevice { FloodLevelValue = 10.0f });

            // The level is counted from the lowest height: 10 + 10 = 20, and lower cells are
            // raised to it.
            Assert.Equal(20.0f, cDatamap.Array[0][0]);
            // Ramp(10, 5) = 32.5 is above the level and is kept.
            Assert.Equal(Ramp(10, 5), cDatamap.Array[5][10]);
        }

        [Fact]
        public void MirrorDoublesTheMapAndKeepsTheRangeCurrent()
        {
            Datamap cDatamap = Run(new MirrorDevice());

            // The map grows from 12 to 24 rows.
            Assert.Equal(2 * L, cDatamap.Length);
            // Row 12, the first new row, repeats row 11, the last old row, as a mirror would.
            Assert.Equal(cDatamap.Array[L - 1][3], cDatamap.Array[L][3]);
            AssertRangeIsCurrent(cDatamap);
        }

        [Fact]
        public void OffsetWrapsTheMapAround()
        {
            Datamap cDatamap = Run(new OffsetDevice { XOffset = 5, YOffset = 3 });

            // With a shift of 5 and 3, cell (0, 0) reads old (5, 3). The old origin wraps to (11,
            // 9).
            Assert.Equal(Ramp(5, 3), cDatamap.Array[0][0]);
            Assert.Equal(Ramp(0, 0), cDatamap.Array[L - 3][W - 5]);
        }

        [Fact]
        public void PeakCompressorLowersOnlyThePeaks()
        {
            Datamap cDatamap = Run(new PeakCompressorDevice { CompressionLevel = 50.0f, CompressionRatio = 50 }, RampWithSpike());

            // The spike above the level of 50 is lowered. The lowest height, far below the level,
            // is kept.
            Assert.True(cDatamap.Array[6][8] < 90.0f);
            Assert.Equal(Ramp(0, 0), cDatamap.Array[0][0]);
        }

        [Fact]
        public void PixelateMakesBlocksOfOneHeight()
        {
            // On a 32 by 32 map, cells (0, 0) and (15, 15) share one height, and column 16 begins
            // another.
            Datamap cDatamap = Run(new PixelateDevice(), NewDatamap(Ramp, 32, 32));

            Assert.Equal(cDatamap.Array[0][0], cDatamap.Array[15][15]);
            Assert.NotEqual(cDatamap.Array[0][0], cDatamap.Array[0][16]);
        }

        [Fact]
        public void RepeatTilesTheMap()
        {
            Datamap cDatamap = Run(new RepeatDevice { CountX = 2, CountY = 2 });

            Assert.Equal((2 * W, 2 * L), (cDatamap.Width, cDatamap.Length));
            // The map is 32 by 24. Cell (19, 16) lies in the lower right copy at offset (3, 4).
            Assert.Equal(Ramp(3, 4), cDatamap.Array[L + 4][W + 3]);
        }

        [Fact]
        public void ReplaceSetsTheFoundHeightsAndKeepsTheRangeCurrent()
        {
            Datamap cDatamap = Run(new ReplaceDevice { Find = 90.0f, Variance = 1.0f, Replace = 20.0f }, RampWithSpike());

            // 90 is within the variance of 1 of the find value and becomes 20.
            Assert.Equal(20.0f, cDatamap.Array[6][8]);
            AssertRangeIsCurrent(cDatamap);
        }

        [Fact]
        public void SmearDragsTheChosenColumnAcrossEachRow()
        {
            Datamap cDatamap = Run(new SmearDevice());

            // With the default settings every cell of row 5 takes the column-0 height, Ramp(0, 5)
            // = 12.5.
            Assert.All(cDatamap.Array[5], v => Assert.Equal(Ramp(0, 5), v));
        }

        [Fact]
        public void StretchScalesTheContentWithinTheSameSize()
        {
            Datamap cDatamap = Run(new StretchDevice { StretchWidth = 200, StretchLength = 100 });

            // The size stays 16 by 12. Only the content is scaled, 200 percent across and 100
            // percent down.
            Assert.Equal((W, L), (cDatamap.Width, cDatamap.Length));
            Assert.NotEqual(Ramp(12, 3), cDatamap.Array[3][12]);
        }

        [Fact]
        public void ThresholdSetsHeightsAboveTheThresholdToTheLevel()
        {
            Datamap cDatamap = Run(new ThresholdDevice(), RampWithSpike());

            // The spike of 90 is cut to 50, and 17.5 is kept.
            Assert.Equal(50.0f, cDatamap.Array[6][8]);
            Assert.Equal(Ramp(3, 3), cDatamap.Array[3][3]);
        }

        [Fact]
        public void TileableBlendsOppositeEdgesAndKeepsTheRangeCurrent()
        {
            Datamap cDatamap = Run(new TileableDevice { HBlendWidth = 4 });

            // With a blend of 4 columns, the first and last cells of row 3 have to agree to three
            // decimals.
            Assert.Equal(cDatamap.Array[3][0], cDatamap.Array[3][W - 1], 3);
            AssertRangeIsCurrent(cDatamap);
        }

        [Fact]
        public void TiltAddsASlope()
        {
            Datamap cDatamap = Run(new TiltDevice { TiltDegrees = 10.0f, TiltAngle = 45.0f });

            // The top left corner comes out at 0, and the far corner must differ from its ramp
            // height.
            Assert.Equal(0.0f, cDatamap.Array[0][0]);
            Assert.NotEqual(Ramp(W - 1, L - 1), cDatamap.Array[L - 1][W - 1]);
        }

        [Fact]
        public void TransformShiftsTheMapAndRaisesIt()
        {
            Datamap cDatamap = Run(new TransformDevice { XOffset = 5, YOffset = 3, HOffset = 10.0f });

            // Cell (0, 0) reads old (5, 3) = 21.5, then 10 is added to give 31.5.
            Assert.Equal(Ramp(5, 3) + 10.0f, cDatamap.Array[0][0]);
        }

        [Fact]
        public void VoidFillAndVoidFixFillTheHoles()
        {
            // Each map has a single hole at (5, 5). The Fill map holds 0 there and the Fix map
            // holds -32768.
            Datamap cFill = NewDatamap((x, y) => x == 5 && y == 5 ? 0.0f : Ramp(x, y));
            Datamap cFix = NewDatamap((x, y) => x == 5 && y == 5 ? -32768.0f : Ramp(x, y));

            // The void settings as the main window loads them.
            QUAMERA.HMES.Settings.Modifiers.Defaults();
            Run(new VoidFillDevice(), cFill);
            Run(new VoidFixDevice(), cFix);

            // The filled hole has to land between its diagonal neighbours, Ramp(4, 4) = 20 and
            // Ramp(6, 6) = 25.
            Assert.InRange(cFill.Array[5][5], Ramp(4, 4), Ramp(6, 6));
            Assert.InRange(cFix.Array[5][5], Ramp(4, 4), Ramp(6, 6));
        }

        [Fact]
        public void VoidFillLerpFillsAVoidCornerBelowTheVoidValue()
        {
            // A no-data corner of -5 under the void value of 0, as an import may leave it.
            Datamap cDatamap = NewDatamap((x, y) => x == 0 && y == 0 ? -5.0f : Ramp(x, y));
            // Lerp1H is chosen in place of the default fill type.
            Run(new VoidFillDevice { VoidFillType = QUAMERA.HMES.Modifier.VoidFill.EVoidFillType.Lerp1H }, cDatamap);

            // The corner takes the mean of the nearest valid cells along its row and its column.
            Assert.Equal((Ramp(1, 0) + Ramp(0, 1)) / 2.0f, cDatamap.Array[0][0]);
        }

        [Fact]
        public void VoidFillAndVoidFixDialogsOpenAndOKKeepsTheSettings()
        {
            // Global settings and the colour set are prepared before the dialogs are built.
            QUAMERA.HMES.Settings.Modifiers.Defaults();
            QUAMERA.HMES.Material.Colorset.Initialize();
            Datamap cDatamap = NewDatamap(Ramp);
            // The non-default values 25 and 70 make it visible if opening the dialog or pressing
            // OK resets them.
            VoidFillDevice cFill = new VoidFillDevice { Datamap = cDatamap, CustomFillValue = 25.0f };
            VoidFixDevice cFix = new VoidFixDevice { Datamap = cDatamap, Threshold = 70.0f };

            Assert.Equal(DialogResult.OK, ShowAndPressOK(new xformModifierVoidFill { dlgVoidFillDevice = cFill }));
            Assert.Equal(DialogResult.OK, ShowAndPressOK(new xformModifierVoidFix { dlgVoidFixDevice = cFix }));

            // The devices keep the values they had before their dialogs opened.
            Assert.Equal(25.0f, cFill.CustomFillValue);
            Assert.Equal(70.0f, cFix.Threshold);
        }

        // EROSION

        [Fact]
        public void ErosionDuneGivesItsSedimentMaskAsResultMaskA()
        {
            ErosionDuneDevice cDevice = new ErosionDuneDevice();
            // A 32 by 32 map is used in place of the usual 16 by 12.
            Run(cDevice, NewDatamap(Ramp, 32, 32));

            // The stack shows mask A under the caption "sediment".
            Assert.Same(cDevice.SedimentMask, cDevice.ResultMaskA);
        }

        // COPY AND PASTE

        /// <summary>
        /// The dialogs' Copy and Paste: the settings text a device writes reads back into a new
        /// device, also where the decimal separator is a comma, and a comma in the comment reads
        /// back as a semicolon.
        /// </summary>
        [Fact]
        public void CopiedSettingsPasteBackAlsoWithADecimalComma()
        {
            // The thread culture is saved here and restored in finally, so later tests keep their
            // number formats.
            CultureInfo cCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under de-DE the decimal separator is a comma, so 12.5 is written as 12,5. Each
                // value has to read back the same under both cultures.
                foreach (string zCulture in new[] { "en-US", "de-DE" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(zCulture);
                    Assert.Equal(12.5f, PasteBack(new AltitudeDevice { AltitudeLow = 12.5f }).AltitudeLow);
                    Assert.Equal(0.5f, PasteBack(new BasicMathDevice { BasicMathValue = 0.5f }).BasicMathValue);
                    Assert.Equal(40.5f, PasteBack(new BeachDevice { BeachBottom = 40.5f }).BeachBottom);
                    Assert.Equal(2.5f, PasteBack(new BiasGainLevelDevice { Level = 2.5f }).Level);
                    Assert.Equal(20.5f, PasteBack(new BlendDevice { BlendAmount = 20.5f }).BlendAmount);
                    Assert.Equal(1.5f, PasteBack(new BrushDevice { ScaleX = 1.5f }).ScaleX);
                    Assert.Equal(20.5f, PasteBack(new CombineDevice { CombineAmount = 20.5f }).CombineAmount);
                    Assert.Equal(1.5f, PasteBack(new ConvolutionDevice { KernelMultiplier = 1.5f }).KernelMultiplier);
                    Assert.Equal(25.5f, PasteBack(new CraterDevice { OuterAltitude = 25.5f }).OuterAltitude);
                    Assert.Equal(4, PasteBack(new CropDevice { CropLeft = 4 }).CropLeft);
                    Assert.Equal(5.5f, PasteBack(new DeNoisePixelRemoverDevice { Variance = 5.5f }).Variance);
                    Assert.Equal(0.5f, PasteBack(new DespikeDevice { MinimumDistance = 0.5f }).MinimumDistance);
                    Assert.Equal(8, PasteBack(new DownsampleDevice { NewWidth = 8 }).NewWidth);
                    // Nothing is compared for the equalize device. The text only has to parse, and
                    // the comment has to come back, both checked inside PasteBack.
                    PasteBack(new EqualizeDevice());
                    Assert.Equal(300, PasteBack(new ErosionSlopeDevice { ErosionRate = 300 }).ErosionRate);
                    Assert.Equal(1.5f, PasteBack(new ExposureDevice { GammaValue = 1.5f }).GammaValue);
                }

                // A curve of another node count pastes in with that many points.
                EqualizeDevice cFive = new EqualizeDevice { NodeCount = EqualizeDevice.ENodeCount.Five };
                // The default points are cleared and five points are added on the diagonal at 0,
                // 25, 50, 75 and 100.
                cFive.SplineCurve.ClearControlPoints();
                for (int i = 0; i < 5; i++) cFive.SplineCurve.AddControlPoint(i, i * 25.0, i * 25.0);
                EqualizeDevice cPasted = PasteBack(cFive);
                Assert.Equal(5, cPasted.SplineCurve.ControlPointsCount);
                // Point 3 comes back with input 75, and point 4 with output 100.
                Assert.Equal(75.0, cPasted.SplineCurve.GetInputValue(3));
                Assert.Equal(100.0, cPasted.SplineCurve.GetOutputValue(4));
            }
            finally { Thread.CurrentThread.CurrentCulture = cCulture; }
        }

        /// <summary>
        /// A basin whose floor is two cells of equal height: the floor cells drain nowhere, and
        /// each gathers itself and the five rim cells that fall into it.
        /// </summary>
        [Fact]
        public void DrainageAreasOfAFlatFlooredPitGatherTheRim()
        {
            const int iWidth = 4, iLength = 3;
            // Row-major 4 by 3 heights of 10. Indices 5 and 6 are row 1, columns 1 and 2, and form
            // the floor at 0.
            float[] faHeights = Enumerable.Repeat(10.0f, iWidth * iLength).ToArray();
            faHeights[5] = faHeights[6] = 0.0f;
            // One byte per cell for each result. FindSlopes fills the slopes, FindUpflows reads
            // them to set the flags, and FindUphillAreas reads both, so the three calls must run
            // in this order.
            byte[] baSlopes = new byte[faHeights.Length], baFlags = new byte[faHeights.Length], baAreas = new byte[faHeights.Length];

            QUAMERA.HMES.Filter.Neighbor8.FindSlopes(faHeights, baSlopes, iWidth, iLength);
            QUAMERA.HMES.Filter.Neighbor8.FindUpflows(faHeights, baFlags, baSlopes, iWidth, iLength);
            QUAMERA.HMES.Filter.Neighbor8.FindUphillAreas(faHeights, baFlags, baSlopes, baAreas, iWidth, iLength);

            // A slope code of 0 marks a cell with no lower neighbour, which is the case for both
            // floor cells at equal height.
            Assert.Equal(new byte[] { 0, 0 }, new[] { baSlopes[5], baSlopes[6] });
            // The ten rim cells each count only themselves. Each floor cell counts itself plus
            // five rim cells: 1 + 5 = 6.
            Assert.Equal(new byte[] { 1, 1, 1, 1, 1, 6, 6, 1, 1, 1, 1, 1 }, baAreas);
            // The same heights are copied as three rows, because this GetLowestSlope overload
            // takes a jagged array.
            float[][] faJagged = { faHeights.Take(4).ToArray(), faHeights.Skip(4).Take(4).ToArray(), faHeights.Skip(8).ToArray() };
            Assert.Equal(0, QUAMERA.HMES.Filter.Neighbor8.GetLowestSlope(faJagged, iWidth, iLength, 1, 1));
            // The last cell of a row has no east neighbour: the low first cell of the next row is no drain.
            Assert.Equal(0, QUAMERA.HMES.Filter.Neighbor8.GetLowestSlope(new[] { 5.0f, 5.0f, 5.0f, 0.0f, 5.0f, 5.0f }, 3, 2, 2, 0));
            // Nor is a high first cell its higher neighbour: its flag holds the summed bit (32) and no code.
            byte[] baEdgeFlags = new byte[6];
            // Cell 2, at the end of row 0, sits beside the 9 at index 3 in the flat array, though
            // that cell belongs to the next row.
            QUAMERA.HMES.Filter.Neighbor8.FindUpflows(new[] { 5.0f, 5.0f, 5.0f, 9.0f, 5.0f, 5.0f }, baEdgeFlags, new byte[6], 3, 2);
            Assert.Equal(32, baEdgeFlags[2]);
        }

        /// <summary>
        /// Without keeping the source size, the caller's array becomes the whole turned grid.
        /// </summary>
        [Fact]
        public void BilinearRotateHandsBackTheTurnedGrid()
        {
            // The cells of a 4 by 4 grid are numbered 0 to 15.
            float[] faArray = Enumerable.Range(0, 16).Select(i => (float)i).ToArray();
            // The expected size of the 4 by 4 grid turned 45 degrees is computed by the same
            // helper the rotation can be checked against.
            Arrayx.GetRotatedArrayDimensions(4, 4, 45.0, out int iWidth, out int iLength);

            // The ref argument lets Bilinear replace the caller's array. false means the source
            // size is not kept, and the last argument is passed as null.
            Assert.True(QUAMERA.HMES.Filter.Rotate.Bilinear(ref faArray, 4, 4, 45.0f, false, QUAMERA.HMES.Filter.Rotate.EFillStyle.Custom, 50.0f, null));
            // The returned array has to hold every cell of the turned grid.
            Assert.Equal(iWidth * iLength, faArray.Length);
        }

        private static T PasteBack<T>(T cDevice) where T : BDevice, new()
        {
            // CreatePropertiesString and ParsePropertiesString are non-public instance methods of
            // BDevice, so they are reached through reflection on the base type for every device.
            BindingFlags eFlags = BindingFlags.NonPublic | BindingFlags.Instance;
            // The comment carries a comma so the round trip can show how it comes back.
            cDevice.Comment = "north, wet";
            object zText = typeof(BDevice).GetMethod("CreatePropertiesString", eFlags).Invoke(cDevice, null);
            T cPasted = new T();
            // The written text is passed as the failure message, so a failed parse shows what was
            // written.
            Assert.True((bool)typeof(BDevice).GetMethod("ParsePropertiesString", eFlags).Invoke(cPasted, new[] { zText }), (string)zText);
            Assert.Equal("north; wet", cPasted.Comment);
            return cPasted;
        }

        // The dialog's High and Low show the range of the preview it has built: an exponent of 2
        // keeps the ramp of 10 to 45.5, and a multiplier of 2 then takes its top to 10 + 2 * 35.5.
        [Fact]
        public void ExponentDialogShowsTheHighOfTheBuiltPreview()
        {
            QUAMERA.HMES.Material.Colorset.Initialize();
            // A 512 by 512 map tiles the ramp with x % W and y % L, so its heights still run from
            // 10 to 45.5.
            ExponentDevice cDevice = new ExponentDevice { Datamap = NewDatamap((x, y) => Ramp(x % W, y % L), 512, 512), Exponent = 2000, Multiplier = 100 };
            using (xformModifierExponent cForm = new xformModifierExponent { dlgExponentDevice = cDevice })
            {
                // Both controls are looked up by name through the nested control tree. Single
                // fails unless exactly one of each is found.
                Control cOK = cForm.Controls.Find("simpleButtonOK", true).Single(), cHigh = cForm.Controls.Find("labelControlHigh", true).Single();
                // A change starts a build, which disables OK until it is done.
                void WaitForBuild()
                {
                    // There are two deadlines: 2 seconds for OK to turn off as a build starts,
                    // then up to 20 seconds for it to turn on again.
                    DateTime dtStarted = DateTime.Now.AddSeconds(2), dtEnd = DateTime.Now.AddSeconds(20);
                    while (cOK.Enabled && DateTime.Now < dtStarted) Application.DoEvents();
                    while (!cOK.Enabled && DateTime.Now < dtEnd) Application.DoEvents();
                    Assert.True(cOK.Enabled);
                }
                cForm.Show();
                WaitForBuild();
                // The expected text is formatted by the same preference method the dialog label is
                // compared with.
                Assert.Equal(QUAMERA.HMES.Settings.Preferences.AccuracyDecimalPlacesFormatValue(45.5f), cHigh.Text);
                // The multiplier goes from 100 to 200, and changing the spin value starts a new
                // build.
                cForm.Controls.Find("spinEditMultiplier", true).OfType<DevExpress.XtraEditors.SpinEdit>().Single().Value = 200m;
                WaitForBuild();
                Assert.Equal(QUAMERA.HMES.Settings.Preferences.AccuracyDecimalPlacesFormatValue(81.0f), cHigh.Text);
                cForm.Close();
            }
        }

        /// <summary>
        /// Shows the form without blocking, lets the message loop run once, then clicks OK.
        /// </summary>
        private static DialogResult ShowAndPressOK(Form cForm)
        {
            using (cForm)
            {
                cForm.Show();
                // Pending window messages run before the click.
                Application.DoEvents();
                ((IButtonControl)cForm.Controls.Find("simpleButtonOK", true).Single()).PerformClick();
                // The result is read inside the using block, before the form is disposed.
                return cForm.DialogResult;
            }
        }
    }
}
