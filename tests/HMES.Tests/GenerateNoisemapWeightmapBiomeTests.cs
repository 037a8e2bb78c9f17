/*
 * Runs the Generate, Noisemap, Weightmap and Biome devices of a DeviceManager on a 64 x 64 test
 * hill, either by calling Execute directly or through the xformProgress dialog. In the dialog
 * runs, a WinForms timer closes stray forms. MenuDevice turns a DeviceManager property name into
 * the device and its EDeviceType. Heights takes a deep copy of the map so each run can be checked
 * for changing or keeping the terrain. Non-public members are reached by reflection: the settings
 * Copy and Paste, a dialog's private device field and its SetStateShape. Changes to thread culture
 * and to the static material state are undone in finally blocks.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Devices.Biome;
using QUAMERA.HMES.Devices.Weightmap;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The Generate, Noisemap, Weightmap and Biome menu jobs, run as xformMain runs them: the
    /// device the main window's device manager holds gets slot 0's datamap and runs in the
    /// progress dialog (GeneratorAction / DeviceAction); weight masks go to a fresh mask and a
    /// file; biome splatmaps go to image files.
    /// </summary>
    public class GenerateNoisemapWeightmapBiomeTests : IDisposable
    {
        private const int SIZE = 64;
        /// <summary>
        /// The GUID gives each test instance its own folder.
        /// </summary>
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "HMES.GenerateNoisemapWeightmapBiomeTests." + Guid.NewGuid().ToString("N"));

        public GenerateNoisemapWeightmapBiomeTests()
        {
            Directory.CreateDirectory(m_zFolder);
        }

        public void Dispose()
        {
            // An IOException, such as a file still held open, is ignored so that cleanup never
            // fails a test that passed.
            try { Directory.Delete(m_zFolder, true); } catch (IOException) { }
        }

        // A round hill of 100 on a slight tilt.
        private static Datamap Hill()
        {
            Datamap cDatamap = new Datamap();
            Assert.True(cDatamap.Allocate(SIZE, SIZE, 0.0f));
            for (int y = 0; y < SIZE; y++)
                for (int x = 0; x < SIZE; x++)
                {
                    // SIZE / 2 is integer 32, so the peak sits at (32,32).
                    double dx = x - SIZE / 2, dy = y - SIZE / 2;
                    // The hill is 100 * exp(-r² / 200) plus x / 4. At the centre that is 100 + 8 =
                    // 108, at (0,0) about 0.0036, and at (63,0) about 15.75, almost all of it
                    // tilt.
                    cDatamap.Array[y][x] = (float)(100.0 * Math.Exp(-(dx * dx + dy * dy) / 200.0) + x * 0.25);
                }
            // This runs after every point is written.
            cDatamap.CalculateProperties();
            return cDatamap;
        }

        /// <summary>
        /// Each row is cloned, so writes a device makes to the datamap do not reach the snapshot.
        /// </summary>
        private static float[][] Heights(Datamap cDatamap) => cDatamap.Array.Select(row => (float[])row.Clone()).ToArray();

        /// <summary>
        /// The device of a menu item, as its handler takes it from the main window's device
        /// manager, and the device type handed on with it (the property name less "Device").
        /// </summary>
        private static BDevice MenuDevice(DeviceManager cDeviceManager, string zProperty, out DeviceManager.EDeviceType eDeviceType)
        {
            // For example, "GeneratorGeneralConstantDevice" loses its last six letters to give
            // "GeneratorGeneralConstant". Enum.Parse throws if no such member exists.
            eDeviceType = (DeviceManager.EDeviceType)Enum.Parse(typeof(DeviceManager.EDeviceType), zProperty.Substring(0, zProperty.Length - "Device".Length));
            // GetProperty returns null for an unknown name, and GetValue then throws.
            return (BDevice)typeof(DeviceManager).GetProperty(zProperty).GetValue(cDeviceManager);
        }

        private static DialogResult RunInProgressDialog(BDevice cDevice, DeviceManager cDeviceManager, DeviceManager.EDeviceType eDeviceType)
        {
            using (xformProgress cxProgress = new xformProgress())
            {
                // The device, its manager and its type are all set before ShowDialog, which runs
                // the job.
                cxProgress.dlgDevice = cDevice;
                cxProgress.dlgDeviceManager = cDeviceManager;
                cxProgress.dlgDeviceManagerDeviceType = eDeviceType;
                // A message box of the run (an error it reports) would wait for a click, and a dialog that
                // does not close itself would wait for ever: both are closed after 15 s, and the test fails.
                string zOtherForms = string.Empty;
                // A WinForms Timer ticks on the UI thread inside ShowDialog's message loop, so its
                // handler can close forms.
                using (Timer cTimer = new Timer { Interval = 15000 })
                {
                    // The timer stops first, so it acts only once. ToList snapshots OpenForms
                    // before any form is closed, and hiding the modal dialog ends ShowDialog.
                    cTimer.Tick += (s, e) => { cTimer.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != cxProgress).ToList()) { zOtherForms += f.Text + ";"; f.Close(); } cxProgress.Hide(); };
                    cTimer.Start();
                    DialogResult eResult = cxProgress.ShowDialog();
                    // A non-empty list means a message box or dialog stayed open during the run.
                    // Its titles are named in the failure.
                    Assert.True(zOtherForms.Length == 0, "open during the run: " + zOtherForms);
                    return eResult;
                }
            }
        }

        [Theory]
        [InlineData("GeneratorGeneralConstantDevice")]
        [InlineData("GeneratorFilledCircleDevice")]
        [InlineData("GeneratorFilledDiamondDevice")]
        [InlineData("GeneratorFilledQuadrilateralDevice")]
        [InlineData("GeneratorFilledRectangleDevice")]
        [InlineData("GeneratorFilledSquareDevice")]
        [InlineData("GeneratorFilledTriangleDevice")]
        [InlineData("GeneratorGradientBorderDevice")]
        [InlineData("GeneratorGradientDiagonalDevice")]
        [InlineData("GeneratorGradientGaussianDevice")]
        [InlineData("GeneratorGradientHorizontalDevice")]
        [InlineData("GeneratorGradientLinearDevice")]
        [InlineData("GeneratorGradientPyramidDevice")]
        [InlineData("GeneratorGradientRadialDevice")]
        [InlineData("GeneratorGradientVerticalDevice")]
        [InlineData("GeneratorPatternBrickDevice")]
        [InlineData("GeneratorPatternCheckerDevice")]
        [InlineData("GeneratorPatternStripesDevice")]
        [InlineData("GeneratorShapePulseDevice")]
        [InlineData("GeneratorShapeSinewaveDevice")]
        [InlineData("GeneratorNoisemapBillowDevice")]
        [InlineData("GeneratorNoisemapBoxMullerDevice")]
        [InlineData("GeneratorNoisemapGaussianDevice")]
        [InlineData("GeneratorNoisemapGradientDevice")]
        [InlineData("GeneratorNoisemapPerlinDevice")]
        [InlineData("GeneratorNoisemapRandomDevice")]
        [InlineData("GeneratorNoisemapRidgedDevice")]
        [InlineData("GeneratorNoisemapSimplexDevice")]
        [InlineData("GeneratorNoisemapValueDevice")]
        [InlineData("GeneratorNoisemapVoronoiDevice")]
        public void GeneratorRunsInTheProgressDialogWhichClosesItselfWithTheNewMap(string zProperty)
        {
            DeviceManager cDeviceManager = new DeviceManager();
            BDevice cDevice = MenuDevice(cDeviceManager, zProperty, out DeviceManager.EDeviceType eDeviceType);
            // The corners of these two start all at 0, which their dialogs refuse; the user sets them.
            if (cDevice is QUAMERA.HMES.Devices.Generators.Filled.QuadrilateralDevice cQuad) { cQuad.X1 = 20; cQuad.X2 = 20; cQuad.Y2 = 20; cQuad.Y3 = 20; }
            if (cDevice is QUAMERA.HMES.Devices.Generators.Filled.TriangleDevice cTriangle) { cTriangle.X1 = 20; cTriangle.X2 = 10; cTriangle.Y2 = 20; }
            Datamap cDatamap = Hill();
            float[][] faBefore = Heights(cDatamap);
            // The device writes into this same datamap, which the check below compares with the
            // snapshot.
            cDevice.Datamap = cDatamap;

            Assert.Equal(DialogResult.OK, RunInProgressDialog(cDevice, cDeviceManager, eDeviceType));

            // Zip pairs each snapshot row with the live row, and the map counts as unchanged only
            // if every row matches, which must not happen.
            Assert.False(faBefore.Zip(cDatamap.Array, (a, b) => a.SequenceEqual(b)).All(n => n), "the map is unchanged");
            Assert.Equal(SIZE, cDatamap.Width);
        }

        [Fact]
        public void ConstantAndCircleWriteTheirValues()
        {
            DeviceManager cDeviceManager = new DeviceManager();
            var cConstant = cDeviceManager.GeneratorGeneralConstantDevice;
            cConstant.ConstantValue = 42.0f;
            cConstant.Datamap = Hill();
            // The cast selects the BackgroundWorker overload, run here without a worker.
            Assert.True(cConstant.Execute((BackgroundWorker)null));
            // Every point must be 42 whatever the hill held.
            Assert.True(cConstant.Datamap.Array.All(row => row.All(v => v == 42.0f)));

            var cCircle = cDeviceManager.GeneratorFilledCircleDevice;
            // The asserts expect the centre (16,16) to get 80 and the distant corner (0,0) to get
            // 10, the first and last float arguments.
            cCircle.SetProperties(16, 16, 5, 80.0f, true, 10.0f);
            cCircle.Datamap = Hill();
            Assert.True(cCircle.Execute((BackgroundWorker)null));
            Assert.Equal(80.0f, cCircle.Datamap.Array[16][16]);
            Assert.Equal(10.0f, cCircle.Datamap.Array[0][0]);
        }

        // Copy and Paste of a device dialog: the settings as text, and back.
        private static string Copy(BDevice cDevice) => (string)typeof(BDevice).GetMethod("CreatePropertiesString", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cDevice, null);
        /// <summary>
        /// Both helpers call non-public instance methods through reflection, and Invoke wraps any
        /// exception they throw in a TargetInvocationException.
        /// </summary>
        private static bool Paste(BDevice cDevice, string zText) => (bool)typeof(BDevice).GetMethod("ParsePropertiesString", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cDevice, new object[] { zText });

        [Theory]
        [InlineData("GeneratorFilledCircleDevice", "OutsideValue")]
        [InlineData("GeneratorFilledDiamondDevice", "OutsideValue")]
        [InlineData("GeneratorFilledQuadrilateralDevice", "OutsideValue")]
        [InlineData("GeneratorFilledRectangleDevice", "OutsideValue")]
        [InlineData("GeneratorFilledSquareDevice", "OutsideValue")]
        [InlineData("GeneratorFilledTriangleDevice", "OutsideValue")]
        [InlineData("BiomeBeachIslandDevice", "SteepFalloff")]
        [InlineData("BiomeBeachMountainDevice", "SteepFalloff")]
        [InlineData("BiomeMeadowMountainDevice", "SteepFalloff")]
        public void CopiedSettingsPasteBackUnderADecimalCommaWithACommaInTheComment(string zProperty, string zValue)
        {
            CultureInfo cCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under de-DE, 12.5 formats with a decimal comma, the case the settings text must
                // survive.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Type tDevice = typeof(DeviceManager).GetProperty(zProperty).PropertyType;
                // Fresh instances of the property's type are used, not the manager's own devices.
                BDevice cSource = (BDevice)Activator.CreateInstance(tDevice), cTarget = (BDevice)Activator.CreateInstance(tDevice);
                tDevice.GetProperty(zValue).SetValue(cSource, 12.5f);
                cSource.Comment = "north, wet";
                string zText = Copy(cSource);
                // The copied text is the failure message, so a refused paste shows what was
                // parsed.
                Assert.True(Paste(cTarget, zText), zText);
                Assert.Equal(12.5f, tDevice.GetProperty(zValue).GetValue(cTarget));
                // The comma in the comment comes back as a semicolon.
                Assert.Equal("north; wet", cTarget.Comment);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = cCulture; }
        }

        // Two shapes whose settings have the same number of fields: pasting one into the other is refused
        // and leaves the device its own identifier.
        [Theory]
        [InlineData("GeneratorFilledCircleDevice", "GeneratorFilledSquareDevice")]
        [InlineData("GeneratorFilledSquareDevice", "GeneratorFilledCircleDevice")]
        [InlineData("GeneratorFilledDiamondDevice", "GeneratorFilledRectangleDevice")]
        [InlineData("GeneratorFilledRectangleDevice", "GeneratorFilledDiamondDevice")]
        public void PastingAnotherShapesSettingsKeepsTheDevicesIdentifier(string zProperty, string zOther)
        {
            DeviceManager cDeviceManager = new DeviceManager();
            // The device types are not needed here, so the out values are discarded.
            BDevice cDevice = MenuDevice(cDeviceManager, zProperty, out _), cOther = MenuDevice(cDeviceManager, zOther, out _);
            var eIdentifier = cDevice.Identifier;

            // The paste must be refused, returning false.
            Assert.False(Paste(cDevice, Copy(cOther)));
            Assert.Equal(eIdentifier, cDevice.Identifier);
        }

        [Theory]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapBillow))]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapBoxMuller))]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapGaussian))]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapGradient))]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapPerlin))]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapRandom))]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapRidged))]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapSimplex))]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapValue))]
        [InlineData(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapVoronoi))]
        public void NoisemapDialogIsBuiltWithItsToolbarImages(Type tForm)
        {
            // Each Edit() starts with the dialog's constructor, which reads the form's own resources.
            using (Form cForm = (Form)Activator.CreateInstance(tForm))
            {
                // Activator.CreateInstance throws if the constructor fails, so reaching this line
                // shows the form's resources loaded.
                Assert.NotNull(cForm);
            }
        }

        // The shape (distance method) makes the distances that First and the difference types
        // read; only the flat types, which take the nearest cell's value, ignore it.
        [Fact]
        public void VoronoiShapeIsOpenForTheTypesThatReadTheDistances()
        {
            BindingFlags eFlags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var cForm = new QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapVoronoi())
            {
                // The test sets the Voronoi type on the dialog's private device, where
                // SetStateShape reads it.
                var cDevice = (QUAMERA.HMES.Devices.Generators.Noisemap.VoronoiDevice)cForm.GetType().GetField("m_cDeviceGeneratorNoisemapLocal", eFlags).GetValue(cForm);
                // Single throws unless exactly one control has this name.
                Control cShape = cForm.Controls.Find("comboBoxEditGeneratorShape", true).Single();
                foreach (var eType in new[] { QUAMERA.HMES.Noise.Generator.Voronoi.EVoronoiType.First, QUAMERA.HMES.Noise.Generator.Voronoi.EVoronoiType.Difference41, QUAMERA.HMES.Noise.Generator.Voronoi.EVoronoiType.Flat1 })
                {
                    cDevice.Noisemap.NoiseGenerator.VoronoiType = eType;
                    // SetStateShape is invoked directly instead of through a control event.
                    cForm.GetType().GetMethod("SetStateShape", eFlags).Invoke(cForm, null);
                    // The shape box must be enabled for First and Difference41 and disabled for
                    // Flat1.
                    Assert.True(cShape.Enabled == (eType != QUAMERA.HMES.Noise.Generator.Voronoi.EVoronoiType.Flat1), eType.ToString());
                }
            }
        }

        [Theory]
        [InlineData("ExtractorAltitudeDevice")]
        [InlineData("ExtractorConcavityDevice")]
        [InlineData("ExtractorConvexityDevice")]
        [InlineData("ExtractorCurveMaxDevice")]
        [InlineData("ExtractorCurveMinDevice")]
        [InlineData("ExtractorDirectionDevice")]
        [InlineData("ExtractorFlowlineDevice")]
        [InlineData("ExtractorFrequencyHighDevice")]
        [InlineData("ExtractorFrequencyLowDevice")]
        [InlineData("ExtractorSlopeDevice")]
        public void WeightmapMaskIsInRangeLeavesTheTerrainAndIsSavedToAFile(string zProperty)
        {
            DeviceManager cDeviceManager = new DeviceManager();
            // The cast to BExtractorDevice gives access to ResultMaskA.
            BExtractorDevice cDevice = (BExtractorDevice)MenuDevice(cDeviceManager, zProperty, out _);
            Datamap cDatamap = Hill();
            float[][] faBefore = Heights(cDatamap);
            cDevice.Datamap = cDatamap;
            cDevice.ResultMaskA = new Datamap();
            // The caller supplies the mask, allocated at the terrain's size before Execute.
            Assert.True(cDevice.ResultMaskA.Allocate(SIZE, SIZE));

            Assert.True(cDevice.Execute((BackgroundWorker)null));

            // Low and High are read after CalculateProperties.
            cDevice.ResultMaskA.CalculateProperties();
            Assert.InRange(cDevice.ResultMaskA.Low, 0.0f, 100.0f);
            Assert.InRange(cDevice.ResultMaskA.High, 0.0f, 100.0f);
            // This uses the same snapshot comparison as the generator test, but here every row
            // must still match.
            Assert.True(faBefore.Zip(cDatamap.Array, (a, b) => a.SequenceEqual(b)).All(n => n), "the terrain changed");

            string zFilespec = Path.Combine(m_zFolder, zProperty + ".png");
            Assert.True(QUAMERA.HMES.FileFormats.Common.MaskSave(zFilespec, QUAMERA.HMES.FileFormats.Common.EMaskFormat.PNG_G8, cDevice.ResultMaskA));
            Assert.True(File.Exists(zFilespec));
        }

        [Theory]
        [InlineData("BiomeBeachIslandDevice")]
        [InlineData("BiomeBeachMountainDevice")]
        [InlineData("BiomeMeadowMountainDevice")]
        public void BiomeWritesItsSplatmapFileAndLeavesTheTerrain(string zProperty)
        {
            DeviceManager cDeviceManager = new DeviceManager();
            BDevice cDevice = MenuDevice(cDeviceManager, zProperty, out DeviceManager.EDeviceType eDeviceType);
            Datamap cDatamap = Hill();
            float[][] faBefore = Heights(cDatamap);
            cDevice.Datamap = cDatamap;
            string zFilespec = Path.Combine(m_zFolder, "biome.png");
            // Filespec is set by reflection because the variable is typed as BDevice.
            cDevice.GetType().GetProperty("Filespec").SetValue(cDevice, zFilespec);

            Assert.Equal(DialogResult.OK, RunInProgressDialog(cDevice, cDeviceManager, eDeviceType));

            // The splatmap name is the Filespec name plus "_Splatmap", so biome.png gives
            // biome_Splatmap.png in the same folder.
            Assert.True(File.Exists(Path.Combine(m_zFolder, "biome_Splatmap.png")));
            Assert.True(faBefore.Zip(cDatamap.Array, (a, b) => a.SequenceEqual(b)).All(n => n), "the terrain changed");
        }

        // An 8-bit GTOPO BIL whose header has no NBITS: the sample size is the file length over
        // NCOLS times NROWS, so the 8 x 4 map of 32 bytes is read as bytes, not as 16-bit samples.
        [Fact]
        public void GtopoHeaderWithoutNbitsTakesTheSampleSizeFromColumnsAndRows()
        {
            string zFilespec = Path.Combine(m_zFolder, "dem.bil");
            // 32 bytes with values 0, 4, …, 124.
            File.WriteAllBytes(zFilespec, Enumerable.Range(0, 32).Select(i => (byte)(i * 4)).ToArray());
            // 32 bytes over NCOLS 8 times NROWS 4 is 1 byte per sample.
            File.WriteAllText(Path.ChangeExtension(zFilespec, ".hdr"), "BYTEORDER I\r\nLAYOUT BIL\r\nNROWS 4\r\nNCOLS 8\r\nNBANDS 1\r\nPIXELTYPE UNSIGNEDINT\r\n");
            var cGTOPO = new QUAMERA.HMES.FileFormats.Dem.GTOPO { DoRawFileMode = true };

            Assert.True(cGTOPO.GetProperties(zFilespec));
            Assert.Equal(QUAMERA.HMES.FileFormats.Dem.GTOPO.EGTOPODataType.Byte, cGTOPO.ImportDataType);
            Datamap cDatamap = new Datamap();
            Assert.True(cDatamap.Allocate(cGTOPO.Width, cGTOPO.Length));
            Assert.True(cGTOPO.LoadFile(zFilespec, cDatamap, null));
            // Row 3, column 7 is byte 3 * 8 + 7 = 31, whose value is 124.
            Assert.Equal(124.0f, cDatamap.Array[3][7]);
        }

        // The material sheet resets the colour map and the layers (Default) after the terrain made
        // them (Create); a colour change then calls Update, which must find nothing to build.
        [Fact]
        public void MaterialUpdateAfterTheSheetResetsItDoesNothing()
        {
            string zFilespec = Path.Combine(m_zFolder, "splat.png");
            // An 8 x 8 PNG serves as both the splatmap and the layer source.
            using (var cBitmap = new System.Drawing.Bitmap(8, 8)) cBitmap.Save(zFilespec, System.Drawing.Imaging.ImageFormat.Png);
            try
            {
                QUAMERA.HMES.Material.Colormap.SplatmapFilespec = zFilespec;
                Assert.True(QUAMERA.HMES.Material.Colormap.Create(8, 8));
                QUAMERA.HMES.Material.Colormap.Default();
                // The test passes as long as Update, called after Default, throws nothing.
                QUAMERA.HMES.Material.Colormap.Update();

                QUAMERA.HMES.Material.Layer.Layer1Filespec = zFilespec;
                Assert.True(QUAMERA.HMES.Material.Layer.Create(8, 8));
                QUAMERA.HMES.Material.Layer.Default();
                QUAMERA.HMES.Material.Layer.Update();
            }
            finally
            {
                // Default runs again in finally, so the static colour map and layers are reset
                // even if a step above failed.
                QUAMERA.HMES.Material.Colormap.Default();
                QUAMERA.HMES.Material.Layer.Default();
            }
        }

        // A brush whose file is gone fails its Prepare: the progress dialog reports the error and
        // closes with Abort without running the device.
        [Fact]
        public void AFailedPrepareIsReportedAndTheDeviceIsNotExecuted()
        {
            DeviceManager cDeviceManager = new DeviceManager();
            var cBrush = cDeviceManager.ModifierBrushDevice;
            cBrush.BrushSource = QUAMERA.HMES.Modifier.Brush.EBrushSource.ExternalFile;
            // The path points at a file that is never created.
            cBrush.BrushFilespec = Path.Combine(m_zFolder, "gone.png");
            cBrush.Datamap = Hill();
            string zShown = string.Empty;
            using (xformProgress cxProgress = new xformProgress())
            using (Timer cTimer = new Timer { Interval = 100 })
            {
                cxProgress.dlgDevice = cBrush;
                cxProgress.dlgDeviceManager = cDeviceManager;
                cxProgress.dlgDeviceManagerDeviceType = DeviceManager.EDeviceType.ModifierBrush;
                // The timer is never stopped, so every 100 ms it closes any form other than the
                // progress dialog, such as the error message, and records its title.
                cTimer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != cxProgress).ToList()) { zShown += f.Text + ";"; f.Close(); } };
                cTimer.Start();
                // The dialog must end with Abort rather than OK.
                Assert.Equal(DialogResult.Abort, cxProgress.ShowDialog());
            }
            // A recorded title shows that the error was put on screen.
            Assert.NotEqual(string.Empty, zShown);
            // An execute time of 0 is the test's evidence that the device never ran.
            Assert.Equal(0, cBrush.ExecuteTimeInTicks);
        }
    }
}
