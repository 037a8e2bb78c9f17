/*
 * Runs noisemap generators, filters, weightmaps and erosion devices on small datamaps, 32 by 32
 * unless a test says otherwise. Run sets the device's datamap and returns Execute's result without
 * calling Prepare. NewDatamap fills a map from a height function and recalculates its properties;
 * Heights takes a deep copy that SameHeights compares against later runs, and Sum totals a map to
 * check that erosion keeps its material. A few tests call generator and erosion classes directly
 * or drive the Constant dialog, and the static AutoMaterial is reset to its defaults before use.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Devices.Generators.General;
using QUAMERA.HMES.Devices.Generators.Noisemap;
using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.Erosion;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Noise.Generator;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The Noisemap, Filter, Geology and Erosion menu devices, run as the menu runs them: the
    /// device gets the current datamap, then executes on it.
    /// </summary>
    public class NoiseErosionTests
    {
        /// <summary>
        /// Many expected values below follow from this size, such as the border's 12 rings and the
        /// pulse's 6-column period.
        /// </summary>
        private const int SIZE = 32;

        /// <summary>
        /// Writes Array[y][x], row first, then recalculates properties so Low and High match
        /// heights written straight into the array.
        /// </summary>
        private static Datamap NewDatamap(Func<int, int, float> fHeight, int iSize = SIZE)
        {
            Datamap cDatamap = new Datamap();
            Assert.True(cDatamap.Allocate(iSize, iSize, 0.0f));
            for (int y = 0; y < iSize; y++)
                for (int x = 0; x < iSize; x++)
                    cDatamap.Array[y][x] = fHeight(x, y);
            cDatamap.CalculateProperties();
            return cDatamap;
        }

        /// <summary>
        /// Summed in double, so rounding over the 1024 cells stays small next to the erosion tests'
        /// tolerances.
        /// </summary>
        private static double Sum(Datamap cDatamap) => cDatamap.Array.Sum(row => row.Sum(v => (double)v));

        /// <summary>
        /// Each row is cloned because devices change rows in place; a shallow copy would follow the
        /// later edits.
        /// </summary>
        private static float[][] Heights(Datamap cDatamap) => cDatamap.Array.Select(row => (float[])row.Clone()).ToArray();

        /// <summary>
        /// Compares every cell with exact float equality, row by row through Zip.
        /// </summary>
        private static bool SameHeights(float[][] a, float[][] b) => a.Zip(b, (ra, rb) => ra.SequenceEqual(rb)).All(n => n);

        /// <summary>
        /// The device of a Noisemap menu item with its generator's seed set.
        /// </summary>
        private static BGeneratorDevice NoisemapDevice(string zName, int iSeed)
        {
            // Any name not listed, including "Voronoi", gives the Voronoi device.
            switch (zName)
            {
                case "Billow": { var d = new BillowDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
                case "BoxMuller": { var d = new BoxMullerDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
                case "Gaussian": { var d = new GaussianDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
                case "Gradient": { var d = new GradientDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
                case "Perlin": { var d = new PerlinDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
                case "Random": { var d = new RandomDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
                case "Ridged": { var d = new RidgedDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
                case "Simplex": { var d = new SimplexDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
                case "Value": { var d = new ValueDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
                default: { var d = new VoronoiDevice(); d.Noisemap.NoiseGenerator.Seed = iSeed; return d; }
            }
        }

        private static bool Run(BDevice cDevice, Datamap cDatamap)
        {
            cDevice.Datamap = cDatamap;
            // The bool is returned rather than asserted, so a test can expect failure; with no
            // Prepare call, each device here must work from Execute alone.
            return cDevice.Execute((BackgroundWorker)null);
        }

        private static float[][] Generate(BGeneratorDevice cDevice)
        {
            // A fresh flat map for each call keeps one run's output out of the next.
            Datamap cDatamap = NewDatamap((x, y) => 0.0f);
            Assert.True(Run(cDevice, cDatamap));
            return Heights(cDatamap);
        }

        [Theory]
        [InlineData("Billow")]
        [InlineData("BoxMuller")]
        [InlineData("Gaussian")]
        [InlineData("Gradient")]
        [InlineData("Perlin")]
        [InlineData("Random")]
        [InlineData("Ridged")]
        [InlineData("Simplex")]
        [InlineData("Value")]
        [InlineData("Voronoi")]
        public void NoisemapSameSeedSameMapOtherSeedOtherMap(string zName)
        {
            float[][] faFirst = Generate(NoisemapDevice(zName, 11));
            float[][] faAgain = Generate(NoisemapDevice(zName, 11));
            float[][] faOther = Generate(NoisemapDevice(zName, 12));

            // Seed 11 twice must match cell for cell, and seed 12 must differ somewhere.
            Assert.True(SameHeights(faFirst, faAgain));
            Assert.False(SameHeights(faFirst, faOther));
            // A noisemap is no flat plane, and its heights stay inside 0..100.
            Assert.True(faFirst.SelectMany(r => r).Distinct().Count() > 4);
            Assert.All(faFirst.SelectMany(r => r), v => Assert.InRange(v, 0.0f, 100.0f));
        }

        [Fact]
        public void BoxMullerAndRandomOnAStripTooThinForTheirGridFailWithoutThrowing()
        {
            // 128 by 2 scales into the 64-cell grid as 64 by 1, which Allocate refuses.
            foreach (string zName in new[] { "BoxMuller", "Random" })
            {
                Datamap cDatamap = new Datamap();
                Assert.True(cDatamap.Allocate(128, 2, 5.0f));

                // Execute returns false without throwing, and the cell at row 1, column 100 still
                // holds the 5.0 fill.
                Assert.False(Run(NoisemapDevice(zName, 11), cDatamap));
                Assert.Equal(5.0f, cDatamap.Array[1][100]);
            }
        }

        [Fact]
        public void WarpBendsTheNoisemapTheSameWayForTheSameWarpSeed()
        {
            PerlinDevice cPlain = new PerlinDevice();
            PerlinDevice cWarped = new PerlinDevice();
            PerlinDevice cWarpedAgain = new PerlinDevice();
            foreach (PerlinDevice d in new[] { cWarped, cWarpedAgain })
            {
                // Both warped devices get identical warp settings, so only the warp separates them
                // from the plain one.
                d.Noisemap.IsWarpEnable = true;
                d.Noisemap.WarpSeed = 5;
                d.Noisemap.WarpFrequency = 2000;
                d.Noisemap.WarpGain = 100;
            }

            float[][] faPlain = Generate(cPlain);
            float[][] faWarped = Generate(cWarped);

            Assert.False(SameHeights(faPlain, faWarped));
            // A third device with the same warp seed must give the same map.
            Assert.True(SameHeights(faWarped, Generate(cWarpedAgain)));

            // The warp only moves the sample point, so with no gain the map is the plain one.
            cWarpedAgain.Noisemap.WarpGain = 0;
            Assert.True(SameHeights(faPlain, Generate(cWarpedAgain)));
        }

        [Fact]
        public void RandomStreamRestartsWithItsSeedAndOutOfRangeEnumsAreClamped()
        {
            QUAMERA.HMES.Noise.Generator.Random cRandom = new QUAMERA.HMES.Noise.Generator.Random { Seed = 3 };
            double[] daFirst = Enumerable.Range(0, 8).Select(i => cRandom.GetValue()).ToArray();
            // Setting the seed again, even to the same 3, restarts the stream, so the next 8
            // values repeat the first 8.
            cRandom.Seed = 3;
            Assert.Equal(daFirst, Enumerable.Range(0, 8).Select(i => cRandom.GetValue()).ToArray());
            Assert.All(daFirst, v => Assert.InRange(v, 0.0, 1.0));

            // Values cast from a stored integer are pulled to the nearest defined member.
            Assert.Equal(Warp.EInterpolationType.Quintic, Warp.EnumValidate((Warp.EInterpolationType)9));
            Assert.Equal(Perlin.EType.Normal, Perlin.EnumValidate((Perlin.EType)(-1)));
            Assert.Equal(Gradient.EGradientAbsModifier.Type5AbsPreOneMinusAbsPost, Gradient.EnumValidate((Gradient.EGradientAbsModifier)40));
        }

        [Fact]
        public void SquareAndPyramidPartlyOffTheMapKeepTheirShapeOnIt()
        {
            var cSquare = new QUAMERA.HMES.Devices.Generators.Filled.SquareDevice();
            cSquare.SetProperties(-2, 0, 5, 80.0f, false, 0.0f);
            Datamap cDatamap = NewDatamap((x, y) => 0.0f);
            Assert.True(Run(cSquare, cDatamap));
            // A 5x5 square at x = -2 shows its right 3 columns over its full 5 rows.
            Assert.Equal(80.0f, cDatamap.Array[4][2]);
            // Row 5 lies below the five rows 0 to 4, and column 3 lies right of columns 0 to 2, so
            // both stay 0.
            Assert.Equal(0.0f, cDatamap.Array[5][0]);
            Assert.Equal(0.0f, cDatamap.Array[0][3]);

            // A centre left of the map draws the faces that reach it: 3 cells out, 100 falls by 3 steps of 10.
            var cPyramid = new QUAMERA.HMES.Devices.Generators.Gradient.PyramidDevice { X = -3, Y = 10, Size = 21, StartValue = 100.0f, EndValue = 0.0f };
            cDatamap = NewDatamap((x, y) => 0.0f);
            Assert.True(Run(cPyramid, cDatamap));
            // Size 21 leaves 10 cells from the centre to the edge, each worth 100 / 10 = 10;
            // column 1 is one cell farther out than column 0, hence 60.
            Assert.Equal(70.0f, cDatamap.Array[10][0]);
            Assert.Equal(60.0f, cDatamap.Array[10][1]);
        }

        [Fact]
        public void GradientBorderFitsItsRingsInsideTheEdgePad()
        {
            // 32 wide with a pad of 4 leaves room for 12 rings, so the steps are 100 / 12.
            var cBorder = new QUAMERA.HMES.Devices.Generators.Gradient.BorderDevice { BorderWidth = 16, EdgePad = 4, StartValue = 0.0f, EndValue = 100.0f };
            Datamap cDatamap = NewDatamap((x, y) => 50.0f);
            Assert.True(Run(cBorder, cDatamap));
            // Rows 0 to 3 are the pad and row 4 is the first ring, so both hold the start value 0;
            // row 15 is ring 11 and gets 100 × 11 / 12 ≈ 91.67.
            Assert.Equal(0.0f, cDatamap.Array[0][15]);
            Assert.Equal(0.0f, cDatamap.Array[4][15]);
            Assert.Equal(100.0f * 11 / 12, cDatamap.Array[15][15], 3);

            // A pad past half the length paints the whole map in the start value.
            cBorder.EdgePad = 20;
            cBorder.StartValue = 30.0f;
            cDatamap = new Datamap();
            // On a 64 by 16 map half the length is 8, so a pad of 20 covers every cell, and each
            // must change from the 0 fill to 30.
            Assert.True(cDatamap.Allocate(64, 16, 0.0f));
            Assert.True(Run(cBorder, cDatamap));
            Assert.All(cDatamap.Array.SelectMany(r => r), v => Assert.Equal(30.0f, v));
        }

        [Fact]
        public void PulseWritesEveryColumnOfEachPeriod()
        {
            // 32 wide at frequency 5 gives periods of 6: 3 high, 3 low.
            Datamap cDatamap = NewDatamap((x, y) => 7.0f);
            // The map starts at 7.0, a value the pulse never writes, so any skipped column shows
            // up as 7.0 in the failure message.
            Assert.True(Run(new QUAMERA.HMES.Devices.Generators.Shape.PulseDevice(), cDatamap));

            float[] faRow = cDatamap.Array[3];
            Assert.All(faRow, v => Assert.True(v == 0.0f || v == 100.0f, "left at " + v));
            // Each column is compared with the one a period later, up to column 25, so that x + 6
            // stays below 32.
            for (int x = 0; x + 6 < SIZE; x++)
                Assert.Equal(faRow[x], faRow[x + 6]);
        }

        [Fact]
        public void DirectionMarksTheSlopesThatFaceSouthAndWest()
        {
            // Codes run N, NE, E, SE, S, SW, W, NW; row 0 is north.
            foreach ((int iDirection, Func<int, int, float> fHeight) in new (int, Func<int, int, float>)[] { (4, (x, y) => 50.0f - y), (6, (x, y) => 10.0f + x) })
            {
                var cDirection = new QUAMERA.HMES.Devices.Weightmap.DirectionDevice { Direction = iDirection };
                // The result mask has to be allocated at the map size before the run, because the
                // device writes its marks into it.
                cDirection.ResultMaskA = new Datamap();
                Assert.True(cDirection.ResultMaskA.Allocate(SIZE, SIZE));

                Assert.True(Run(cDirection, NewDatamap(fHeight)));

                Assert.Equal(100.0f, cDirection.ResultMaskA.Array[10][10]);
            }
        }

        [Fact]
        public void ThermalErosionMovesMaterialDownhillAndKeepsTheTotal()
        {
            // A tower of 100 on flat ground at 0.
            Datamap cDatamap = NewDatamap((x, y) => (x >= 14 && x < 18 && y >= 14 && y < 18) ? 100.0f : 0.0f);
            double dTotal = Sum(cDatamap);
            ErosionThermalDevice cDevice = new ErosionThermalDevice { LowerThreshold = 0, UpperThreshold = 20, Strength = 50, Passes = 5 };

            Assert.True(Run(cDevice, cDatamap));

            // The total must match to 1 decimal place; the tower's cell [15][15] loses height and
            // [15][13], just west of the tower, gains.
            Assert.Equal(dTotal, Sum(cDatamap), 1);
            Assert.True(cDatamap.Array[15][15] < 100.0f);
            Assert.True(cDatamap.Array[15][13] > 0.0f);
            Assert.All(cDatamap.Array.SelectMany(r => r), v => Assert.InRange(v, 0.0f, 100.0f));
            Assert.True(cDevice.DepositMask.IsValid);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void ThermalErosionLeavesSlopesBelowTheLowerThreshold(int iWeighting)
        {
            ErosionThermal.EWeightingType eWeighting = (ErosionThermal.EWeightingType)iWeighting;
            // Each step is 1% of the range, below the 5% threshold; the cliff at x = 16 is not.
            Datamap cDatamap = NewDatamap((x, y) => x + (x >= 16 ? 60.0f : 0.0f));
            float[][] faBefore = Heights(cDatamap);

            Assert.True(new ErosionThermal().Execute(cDatamap, new Datamap(), 5, 20, 100, eWeighting, false, false, 3, null));

            // Column 5 sits on the gentle part and must stay exactly as it was, while the cliff
            // top at column 16 loses height and column 15 at its foot gains.
            Assert.Equal(faBefore[10][5], cDatamap.Array[10][5]);
            Assert.True(cDatamap.Array[10][16] < faBefore[10][16]);
            Assert.True(cDatamap.Array[10][15] > faBefore[10][15]);
        }

        [Fact]
        public void HydraulicErosionCarvesTheSlopeAndKeepsTheTotal()
        {
            // A bumpy slope falling to the west.
            Datamap cDatamap = NewDatamap((x, y) => 2.0f * x + 3.0f * (float)Math.Sin(y * 0.7));
            // The sine adds up to 3 up or down from row to row, so the slope is not uniform.
            double dTotal = Sum(cDatamap);
            float[][] faBefore = Heights(cDatamap);
            ErosionHydraulicDevice cDevice = new ErosionHydraulicDevice { Passes = 30, RainDelta = 5 };

            Assert.True(Run(cDevice, cDatamap));

            Assert.False(SameHeights(faBefore, Heights(cDatamap)));
            // Precision 0 means the totals must agree once rounded to whole units.
            Assert.Equal(dTotal, Sum(cDatamap), 0);
            Assert.True(cDevice.DepositMask.IsValid);
            Assert.True(cDevice.WaterMask.High > 0.0f);
        }

        [Fact]
        public void DuneErosionKeepsWhatItErodesInTheSedimentMask()
        {
            ErosionDuneDevice cDevice = new ErosionDuneDevice { ErosionTime = 100 };
            Datamap cDatamap = NewDatamap((x, y) => 2.0f * x + 3.0f * (float)Math.Sin(y * 0.7));

            Assert.True(Run(cDevice, cDatamap));

            // A blank mask would have High equal to Low.
            Assert.True(cDevice.SedimentMask.High > cDevice.SedimentMask.Low, "the sediment mask is blank");
        }

        [Fact]
        public void SlopeErosionFillsAPitAndLeavesLevelGroundBelowACliff()
        {
            // A floor at 10 with a pit at 5, below a cliff up to 20; no diffusion.
            Datamap cDatamap = NewDatamap((x, y) => x == 5 && y == 5 ? 5.0f : x >= 16 ? 20.0f : 10.0f);
            ErosionSlopeDevice cDevice = new ErosionSlopeDevice { DiffusionRate = 0, Passes = 10 };

            Assert.True(Run(cDevice, cDatamap));

            Assert.True(cDatamap.Array[5][5] > 5.0f, "the pit stays");
            // Column 15, just west of the cliff at column 16, and column 8 farther out must both
            // stay exactly 10, so nothing spills from the cliff onto the floor with diffusion off.
            Assert.Equal(10.0f, cDatamap.Array[20][15]);
            Assert.Equal(10.0f, cDatamap.Array[20][8]);
        }

        [Fact]
        public void DenoisePixelRangeCutsSpikesAndFillsPitsOnly()
        {
            Datamap cDatamap = NewDatamap((x, y) => x);
            cDatamap.Array[10][10] = 90.0f;
            cDatamap.Array[20][20] = -50.0f;
            // Properties are recalculated after the direct writes; on the ramp, each cell's
            // neighbours differ from it by 1.
            cDatamap.CalculateProperties();

            Assert.True(Run(new DeNoisePixelRangeDevice(), cDatamap));

            // The spike at column 10 is cut to its largest neighbour, 11, and the pit at column 20
            // is raised to its smallest, 19.
            Assert.Equal(11.0f, cDatamap.Array[10][10]);
            Assert.Equal(19.0f, cDatamap.Array[20][20]);
            // A ramp lies inside its neighbours' range, so it stays.
            Assert.Equal(5.0f, cDatamap.Array[3][5]);
        }

        [Fact]
        public void TerraceFlattensTheBandIntoAStep()
        {
            // Values run from 0 to 100 across 32 columns, in steps of 100 / 31 ≈ 3.23.
            Datamap cDatamap = NewDatamap((x, y) => x * 100.0f / (SIZE - 1));
            float[][] faBefore = Heights(cDatamap);
            TerraceDevice cDevice = new TerraceDevice();
            // The first terrace entry is switched on and set to the band from 40 to 60 at full
            // strength.
            TerraceItem cItem = cDevice.TerraceList[0];
            cItem.IsActive = true;
            cItem.Start = 40.0f;
            cItem.Height = 20.0f;
            cItem.Strength = 100;

            Assert.True(Run(cDevice, cDatamap));

            for (int x = 0; x < SIZE; x++)
            {
                float fBefore = faBefore[0][x];
                float fAfter = cDatamap.Array[0][x];
                // Outside 40..60 nothing may change; values from 40 to 52, columns 13 to 16, must
                // land in 40..43; columns from 52 to 60 are not checked.
                if (fBefore < 40.0f || fBefore > 60.0f)
                    Assert.Equal(fBefore, fAfter);
                else if (fBefore < 52.0f)
                    Assert.InRange(fAfter, 40.0f, 43.0f);
            }
        }

        [Fact]
        public void AutoMaterialColoursLowGroundByTheRPlaneAndHighGroundByTheBPlane()
        {
            AutoMaterial.Default();
            // Heights x * 0.2 run from 0 at column 0 to 51 at column 255.
            Datamap cDatamap = NewDatamap((x, y) => x * 0.2f, 256);

            Assert.True(AutoMaterial.UpdateAll(cDatamap));

            // ABGRArray is row-major with 256 values per row, so these are row 10, columns 2 and
            // 253.
            uint uiLow = AutoMaterial.ABGRArray[10 * 256 + 2];
            uint uiHigh = AutoMaterial.ABGRArray[10 * 256 + 253];
            // In an ABGR value red is the low byte and blue is bits 16 to 23: low ground must be
            // redder than blue and high ground bluer than red, and the low value's top alpha byte
            // must be fully set.
            Assert.True((uiLow & 0xFF) > ((uiLow >> 16) & 0xFF));
            Assert.True(((uiHigh >> 16) & 0xFF) > (uiHigh & 0xFF));
            Assert.Equal(0xFF000000u, uiLow & 0xFF000000u);
        }

        [Fact]
        public void ConstantDialogEditsACopyAndOKHandsItToTheDevice()
        {
            // The colour tables that the main window sets up at its start.
            QUAMERA.HMES.Material.Colorset.Initialize();
            ConstantDevice cDevice = new ConstantDevice();
            Datamap cDatamap = NewDatamap((x, y) => 10.0f);
            // The device holds the current datamap before the dialog opens, as it does when
            // started from the menu.
            cDevice.Datamap = cDatamap;

            using (xformConstant cForm = new xformConstant { dlgConstantDevice = cDevice })
            {
                cForm.Show();
                DevExpress.XtraEditors.SpinEdit spinEditValue = (DevExpress.XtraEditors.SpinEdit)cForm.Controls["spinEditValue"];
                Assert.Equal(50m, spinEditValue.Value);

                spinEditValue.Value = 30m;
                // Editing the spin box changes only the dialog's copy, so the device keeps 50
                // until OK.
                Assert.Equal(50.0f, cDevice.ConstantValue);

                DevExpress.XtraEditors.SimpleButton simpleButtonOK = (DevExpress.XtraEditors.SimpleButton)cForm.Controls["simpleButtonOK"];
                // Waits up to 20 seconds, pumping messages, for OK to become enabled before
                // clicking it.
                DateTime dtEnd = DateTime.Now.AddSeconds(20);
                while (!simpleButtonOK.Enabled && DateTime.Now < dtEnd) Application.DoEvents();
                simpleButtonOK.PerformClick();
            }

            // After OK and the dialog's disposal, the device holds the edited 30.
            Assert.Equal(30.0f, cDevice.ConstantValue);
        }
    }
}
