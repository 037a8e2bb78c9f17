/*
 * Runs single modify, generate, convert and mesh operations on small datamaps the way their
 * handlers do, and checks values that follow from the inputs. Run sets the datamap, then requires
 * Prepare and Execute to succeed, in that order. Copy and Paste text come from private device
 * methods reached by reflection, so those method names must stay as written here. Two dialogs are
 * shown in-process and driven through their controls. The -c convert runs the built executable
 * under mono and reads back the file it writes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Devices.Generators.General;
using QUAMERA.HMES.Devices.Generators.Gradient;
using QUAMERA.HMES.Devices.Generators.Noisemap;
using QUAMERA.HMES.Devices.Generators.Pattern;
using QUAMERA.HMES.Devices.Modifiers;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// Modify > Resample, Generate > Pattern Brick, the -c command from an .asc file and
    /// Meshmap > From Datamap, each as its handler runs it, on small maps; the generator dialogs'
    /// Copy/Paste text, noisemap Hold/Swap and the Gradient Gaussian dialog.
    /// </summary>
    public class ModifyGenerateConvertAndDialogTests
    {
        /// <summary>
        /// Execute receives a null BackgroundWorker; the cast selects the overload that takes a
        /// worker.
        /// </summary>
        private static void Run(BDevice cDevice, Datamap cDatamap)
        {
            cDevice.Datamap = cDatamap;
            Assert.True(cDevice.Prepare());
            Assert.True(cDevice.Execute((BackgroundWorker)null));
        }

        [Fact]
        public void ResampleNormalKeepsTheLowAndHighOfARamp()
        {
            // 0 at the top left, 100 at the bottom right.
            Datamap cDatamap = GeologyErosionMeshmapStackTests.NewDatamap((x, y) => (x + y) * 100.0f / 26.0f, 16, 12);

            // The ramp peaks where x + y = 15 + 11 = 26, which gives exactly 100; doubling both
            // sides must keep 0 exactly and 100 to 3 decimals.
            Run(new ResampleDevice { ResampleWidth = 32, ResampleLength = 24 }, cDatamap);

            Assert.Equal(0.0f, cDatamap.Low);
            Assert.Equal(100.0f, cDatamap.High, 3);
        }

        [Fact]
        public void PatternBrickWithTheDefaultsCompletesOnA32By32Map()
        {
            Datamap cDatamap = GeologyErosionMeshmapStackTests.NewDatamap((x, y) => 0.0f, 32, 32);

            // The device comes from a new DeviceManager, so it carries the menu's default
            // properties.
            Run(new DeviceManager().GeneratorPatternBrickDevice, cDatamap);

            // Bricks at 65 inside the frame, the inner lines at 35 run up to the far edge.
            Assert.Equal(65.0f, cDatamap.Array[6][6]);
            // Array is indexed row first, so [26][20] is row 26, column 20.
            Assert.Equal(35.0f, cDatamap.Array[26][20]);
            Assert.Equal(35.0f, cDatamap.Array[31][31]);
        }

        [Fact]
        public void PatternBrickSingleWithLinesTwentyThickCompletesOnA128By128Map()
        {
            Datamap cDatamap = GeologyErosionMeshmapStackTests.NewDatamap((x, y) => 0.0f, 128, 128);
            var cDevice = new DeviceManager().GeneratorPatternBrickDevice;
            // Single style with 20-thick lines on a 128 map; the asserts pin where the last joint
            // band ends.
            cDevice.BrickStyle = QUAMERA.HMES.Generator.Pattern.Common.EBrickStyle.Single;
            cDevice.LineThickness = 20;

            Run(cDevice, cDatamap);

            // A brick at 65 below the top frame; the last inner joint band ends at the last row.
            Assert.Equal(65.0f, cDatamap.Array[25][25]);
            Assert.Equal(35.0f, cDatamap.Array[100][64]);
            Assert.Equal(35.0f, cDatamap.Array[127][64]);
        }

        /// <summary>The text Copy puts on the clipboard for the device, as Paste reads it back.</summary>
        private static string CopyText(BDevice cDevice) =>
            (string)cDevice.GetType().GetMethod("CreatePropertiesString", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cDevice, null);

        /// <summary>
        /// GetMethod returns null if the private name changes, and the Invoke then throws; the bool
        /// is ParsePropertiesString's own result.
        /// </summary>
        private static bool Paste(BDevice cDevice, string zText) =>
            (bool)cDevice.GetType().GetMethod("ParsePropertiesString", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cDevice, new object[] { zText });

        [Fact]
        public void GeneratorCopyPastesBackWithItsFractionsUnderADecimalCommaCulture()
        {
            CultureInfo cCulture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 12.5 as "12,5", so a round trip that depended on the current culture
            // would read back the wrong number or fail; 12.5 is exact in float, so equality holds
            // after widening to double.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var cConstant = new ConstantDevice { ConstantValue = 12.5f };
                var cDiagonal = new DiagonalDevice { StartValue = 12.5f };
                var cLinear = new LinearDevice { Degrees = 12.5f };
                var cPyramid = new PyramidDevice { StartValue = 12.5f };
                var cRadial = new RadialDevice { CenterValue = 12.5f };
                var cVertical = new VerticalDevice { StartValue = 12.5f };
                var cBrick = new BrickDevice { BrickColor = 12.5f };
                var cChecker = new CheckerDevice { Color1 = 12.5f };
                var cStripes = new StripesDevice { StripeColor = 12.5f };
                var cGaussian = new QUAMERA.HMES.Devices.Generators.Noisemap.GaussianDevice();
                cGaussian.Noisemap.OutputRange = 12.5;
                var cBoxMuller = new BoxMullerDevice();
                cBoxMuller.Noisemap.OutputRange = 12.5;

                // Each device is paired with a getter for the property set above, so one loop
                // checks all eleven, and the message names the type that failed.
                foreach (var (cDevice, fValue) in new (BDevice, Func<double>)[] {
                    (cConstant, () => cConstant.ConstantValue), (cDiagonal, () => cDiagonal.StartValue), (cLinear, () => cLinear.Degrees),
                    (cPyramid, () => cPyramid.StartValue), (cRadial, () => cRadial.CenterValue), (cVertical, () => cVertical.StartValue),
                    (cBrick, () => cBrick.BrickColor), (cChecker, () => cChecker.Color1), (cStripes, () => cStripes.StripeColor),
                    (cGaussian, () => cGaussian.Noisemap.OutputRange), (cBoxMuller, () => cBoxMuller.Noisemap.OutputRange) })
                {
                    Assert.True(Paste(cDevice, CopyText(cDevice)), cDevice.GetType().Name);
                    Assert.Equal(12.5, fValue());
                }
            }
            finally
            {
                // Restoring the culture in finally keeps the German culture from reaching later
                // tests on this thread.
                Thread.CurrentThread.CurrentCulture = cCulture;
            }
        }

        [Fact]
        public void NoisemapCopyPastesBackAFractionalRangeAndACommaInTheComment()
        {
            // Random fills the output range with fractions; a comment may hold a comma.
            var cRandom = new RandomDevice { Comment = "hills, north" };
            cRandom.Noisemap.OutputRange = 12.5;
            var cBoxMuller = new BoxMullerDevice();
            cBoxMuller.Noisemap.OutputOffset = 40.25;
            var cStripes = new StripesDevice { Comment = "a,b", StripeColor = 20.0f };

            // Each text is pasted back into the device that made it, so the call must succeed and
            // restore the value set above, even with a comma inside Comment.
            Assert.True(Paste(cRandom, CopyText(cRandom)));
            Assert.Equal(12.5, cRandom.Noisemap.OutputRange);
            Assert.True(Paste(cBoxMuller, CopyText(cBoxMuller)));
            Assert.Equal(40.25, cBoxMuller.Noisemap.OutputOffset);
            Assert.True(Paste(cStripes, CopyText(cStripes)));
            Assert.Equal(20.0f, cStripes.StripeColor);
        }

        [Fact]
        public void NoisemapSwapWithHoldTradesTheStandardDeviations()
        {
            var cBoxMuller = new BoxMullerDevice();
            var cGaussian = new QUAMERA.HMES.Devices.Generators.Noisemap.GaussianDevice();
            cBoxMuller.Noisemap.NoiseGenerator.StandardDeviation = 10;
            cGaussian.Noisemap.NoiseGenerator.StandardDeviation = 10;
            // CopyToHold keeps the current deviation of 10; setting 20 afterwards leaves 10 in the
            // hold.
            cBoxMuller.CopyToHold();
            cGaussian.CopyToHold();
            cBoxMuller.Noisemap.NoiseGenerator.StandardDeviation = 20;
            cGaussian.Noisemap.NoiseGenerator.StandardDeviation = 20;

            // The first swap brings the held 10 back, the second the 20 again.
            foreach (int iExpected in new[] { 10, 20 })
            {
                cBoxMuller.SwapWithHold();
                cGaussian.SwapWithHold();
                Assert.Equal(iExpected, cBoxMuller.Noisemap.NoiseGenerator.StandardDeviation);
                Assert.Equal(iExpected, cGaussian.Noisemap.NoiseGenerator.StandardDeviation);
            }
        }

        [Fact]
        public void PastingAnotherDevicesTextKeepsTheIdentifierAndGroup()
        {
            // Same field counts: Vertical and Horizontal, Radial and Pyramid, Contrast and Constant.
            foreach (var (cDevice, cOther) in new (BDevice, BDevice)[] {
                (new HorizontalDevice(), new VerticalDevice()), (new PyramidDevice(), new RadialDevice()), (new ConstantDevice(), new ContrastDevice()) })
            {
                // These are captured before the paste, so the checks show that a refused paste
                // leaves them alone.
                var eIdentifier = cDevice.Identifier;
                var eGroup = cDevice.Group;

                // Each pair has equal field counts, so a count check alone would accept the text;
                // the paste must still return false.
                Assert.False(Paste(cDevice, CopyText(cOther)));
                Assert.Equal(eIdentifier, cDevice.Identifier);
                Assert.Equal(eGroup, cDevice.Group);
            }
        }

        [Fact]
        public void GaussianDialogRandomKeepsFractionsAndTheSigmaTrackbarStopsAtItsMinimum()
        {
            // Sets up the colour tables the dialog draws with, as the main window does at its
            // start.
            QUAMERA.HMES.Material.Colorset.Initialize();
            var cDevice = new QUAMERA.HMES.Devices.Generators.Gradient.GaussianDevice { Datamap = GeologyErosionMeshmapStackTests.NewDatamap((x, y) => 10.0f, 32, 32) };

            using (var cForm = new xformGaussian { dlgGaussianDevice = cDevice })
            {
                cForm.Show();
                // The dialog edits a private copy held in m_cGaussianDeviceLocal, which is read
                // here by reflection.
                var cLocal = (QUAMERA.HMES.Devices.Generators.Gradient.GaussianDevice)typeof(xformGaussian).GetField("m_cGaussianDeviceLocal", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cForm);

                ((Button)cForm.Controls.Find("simpleButtonRandom", true)[0]).PerformClick();
                // A non-zero remainder of % 1.0f means the random values are not whole numbers.
                Assert.NotEqual(0.0f, cLocal.CenterValue % 1.0f);
                Assert.NotEqual(0.0f, cLocal.EdgeValue % 1.0f);

                ((DevExpress.XtraEditors.TrackBarControl)cForm.Controls.Find("trackBarControlSigma", true)[0]).Value = 0;
                // Moving the trackbar to 0 gives the sigma floor of 0.25, not 0.
                Assert.Equal(0.25f, cLocal.Sigma);

                Control cOK = cForm.Controls.Find("simpleButtonOK", true)[0];
                // Pumps the message loop until OK is enabled or 20 seconds pass; nothing is
                // asserted afterwards.
                DateTime dtEnd = DateTime.Now.AddSeconds(20);
                while (!cOK.Enabled && DateTime.Now < dtEnd) Application.DoEvents();
            }
        }

        [Fact]
        public void ConvertFromAscToR32fReturnsZeroWithTheHeights()
        {
            // The GUID-named folder keeps runs apart, and the finally removes it even when an
            // assertion fails.
            string zFolder = Path.Combine(Path.GetTempPath(), "hmes-asc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zFolder);
            try
            {
                string zAsc = Path.Combine(zFolder, "map.asc");
                // 4 columns by 3 rows, with heights 0 to 110 in steps of 10, read left to right
                // and top row first.
                File.WriteAllText(zAsc, "ncols 4\nnrows 3\nxllcorner 0\nyllcorner 0\ncellsize 1\nNODATA_value -9999\n0 10 20 30\n40 50 60 70\n80 90 100 110\n");
                // Unlike FindProgram in MainWindowTests, this looks for the executable next to the
                // test assembly.
                string zExe = Path.Combine(Path.GetDirectoryName(typeof(ModifyGenerateConvertAndDialogTests).Assembly.Location), "HMES.exe");
                var cInfo = new ProcessStartInfo("mono", "\"" + zExe + "\" -c \"" + zAsc + "\" r32f") { UseShellExecute = false };

                using (var cProcess = Process.Start(cInfo))
                {
                    // WaitForExit with 120000 ms returns false on timeout, which fails the test
                    // instead of hanging it; the convert must end with exit code 0.
                    Assert.True(cProcess.WaitForExit(120000));
                    Assert.Equal(0, cProcess.ExitCode);
                }

                // The heights 0..110 are spread over 0..1 in row order.
                byte[] abData = File.ReadAllBytes(Path.Combine(zFolder, "map.r32"));
                // The output is written beside the input as map.r32, with 12 cells of 4 bytes
                // each.
                Assert.Equal(12 * 4, abData.Length);
                for (int i = 0; i < 12; i++)
                    Assert.Equal(i / 11.0f, BitConverter.ToSingle(abData, i * 4), 5);
            }
            finally
            {
                Directory.Delete(zFolder, true);
            }
        }

        [Fact]
        public void MeshmapFromDatamapRunTwiceGivesOneMeshsCounts()
        {
            Datamap cDatamap = GeologyErosionMeshmapStackTests.NewDatamap((x, y) => x + 2.0f * y, 6, 4);
            Meshmap cMesh = new Meshmap();

            for (int i = 0; i < 2; i++)
            {
                // Both allocations are repeated each time, and the second FromDatamap must replace
                // the first mesh rather than add to it.
                cMesh.AllocateVertices(cDatamap.Width, cDatamap.Length);
                cMesh.AllocateTriangles(cDatamap.Width, cDatamap.Length);
                cMesh.FromDatamap(cDatamap);
            }

            // 6 by 4 points give 24 vertices, and 5 by 3 cells of two triangles each give 30.
            Assert.Equal(6 * 4, cMesh.VerticesCount);
            Assert.Equal(5 * 3 * 2, cMesh.TrianglesCount);
        }
    }
}
