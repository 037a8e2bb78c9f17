/*
 * Runs the Weightmap extractor devices on small synthetic height maps and checks where their masks
 * are high and where they are zero. Devices run on a 16 by 16 map built by NewDatamap, and
 * RunExtractor sets up the fresh result mask. The settings round trips call BDevice's non-public
 * CreatePropertiesString and ParsePropertiesString through reflection (Copy and Paste), and call
 * WriteBlock and ReadBlock through a memory stream. The remaining tests cover the Direction
 * dialog, a decimal-comma culture, pastes between device types that must be refused, and the
 * four-plane splat blend.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

using QUAMERA.HMES;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Devices.Control;
using QUAMERA.HMES.Devices.Weightmap;

using Xunit;

using SplatCommon = QUAMERA.HMES.Splatmap.Common;
using SplatDatamapx = QUAMERA.HMES.Splatmap.Datamapx;
using EColorComponent = QUAMERA.HMES.ColorComponents.EColorComponent;
using Modifiers = QUAMERA.HMES.Devices.Modifiers;

namespace HMES.Tests
{
    /// <summary>
    /// The Weightmap menu devices run as xformMain runs them (slot 0 as the datamap, a fresh mask
    /// as result A), the settings text their dialogs copy and paste, the Direction dialog's 16-way type, and the splat blend
    /// rule the biome devices rest on.
    /// </summary>
    public class DevicesSweepTests
    {
        /// <summary>
        /// Every test map and result mask has this side length.
        /// </summary>
        private const int SIZE = 16;

        /// <summary>
        /// The heights are written before CalculateProperties, so the derived properties reflect
        /// the filled map and not the zero fill.
        /// </summary>
        private static Datamap NewDatamap(Func<int, int, float> fHeight)
        {
            Datamap cDatamap = new Datamap();
            Assert.True(cDatamap.Allocate(SIZE, SIZE, 0.0f));
            for (int y = 0; y < SIZE; y++)
                for (int x = 0; x < SIZE; x++)
                    cDatamap.Array[y][x] = fHeight(x, y);
            cDatamap.CalculateProperties();
            return cDatamap;
        }

        /// <summary>
        /// The result mask is newly allocated at the map's size on each call, so no earlier run's
        /// values remain.
        /// </summary>
        private static Datamap RunExtractor(BExtractorDevice cDevice, Datamap cDatamap)
        {
            cDevice.Datamap = cDatamap;
            cDevice.ResultMaskA = new Datamap();
            Assert.True(cDevice.ResultMaskA.Allocate(SIZE, SIZE));
            cDevice.Execute((BackgroundWorker)null);
            return cDevice.ResultMaskA;
        }

        [Fact]
        public void SteepMaskIsHighOnTheSlopeAndZeroOnTheFlat()
        {
            // Flat at 0 for x < 8, then a ramp rising 10 per cell.
            Datamap cMask = RunExtractor(new SteepDevice(), NewDatamap((x, y) => x < 8 ? 0.0f : (x - 7) * 10.0f));

            // Row 8, column 2 lies on the flat part, and column 12 lies on the ramp that rises 10
            // per cell.
            Assert.Equal(0.0f, cMask.Array[8][2]);
            Assert.True(cMask.Array[8][12] > 50.0f);
            Assert.InRange(cMask.High, 0.0f, 100.0f);
        }

        [Fact]
        public void UphillMaskMarksTheFootOfTheHillAndNotItsTop()
        {
            // A square-sided hill of 100 on ground at 0.
            Datamap cMask = RunExtractor(new UphillDevice(), NewDatamap((x, y) => (x >= 6 && x < 10 && y >= 6 && y < 10) ? 100.0f : 0.0f));

            // Column 5 is just west of the hill that spans columns 6 to 9, so the foot is marked
            // while the hilltop and the distant flat ground stay at 0.
            Assert.True(cMask.Array[8][5] > 0.0f);
            Assert.Equal(0.0f, cMask.Array[8][8]);
            Assert.Equal(0.0f, cMask.Array[1][1]);
        }

        [Fact]
        public void FlowmapDeviceWritesAWeightmapInRange()
        {
            // The plane falls 3 per cell in both x and y, so water has one clear direction to
            // flow.
            Datamap cMask = RunExtractor(new FlowmapDevice(), NewDatamap((x, y) => 100.0f - (x + y) * 3.0f));

            Assert.True(cMask.IsValid);
            Assert.InRange(cMask.Low, 0.0f, 100.0f);
            Assert.InRange(cMask.High, 0.0f, 100.0f);
        }

        [Fact]
        public void DirectionDialogShowsAndKeepsASixteenWayDirection()
        {
            // The colour tables that the main window sets up at its start.
            QUAMERA.HMES.Material.Colorset.Initialize();
            // Direction 12 is chosen with the 16-way type so the dialog must show both the type
            // and a direction past the first few entries.
            DirectionDevice cDevice = new DirectionDevice { DirectionType = Direction.EDirectionType.Direction16, Direction = 12 };
            cDevice.Datamap = NewDatamap((x, y) => x * 10.0f);
            cDevice.ResultMaskA = new Datamap();
            Assert.True(cDevice.ResultMaskA.Allocate(SIZE, SIZE));

            using (xformExtractorDirection cForm = new xformExtractorDirection { dlgDirectionDevice = cDevice })
            {
                cForm.Show();
                System.Windows.Forms.Control simpleButtonClose = cForm.Controls.Find("simpleButtonClose", true)[0];
                // The Close button stays disabled while the dialog works. The loop pumps messages
                // until it is enabled or 20 seconds pass.
                DateTime dtEnd = DateTime.Now.AddSeconds(20);
                while (!simpleButtonClose.Enabled && DateTime.Now < dtEnd) System.Windows.Forms.Application.DoEvents();
                // Entry 1 of DirectionTypeList is the text expected for the 16-way type.
                Assert.Equal(Direction.DirectionTypeList[1], cForm.Controls.Find("comboBoxEditDirectionType", true)[0].Text);
                Assert.Equal(QUAMERA.HMES.Extractor.Direction16.Direction16List[12], cForm.Controls.Find("comboBoxEditDirectionDirection", true)[0].Text);
                ((System.Windows.Forms.IButtonControl)simpleButtonClose).PerformClick();
            }

            // After Close, the device still holds the 16-way type and direction 12, so showing the
            // dialog did not reset them.
            Assert.Equal(Direction.EDirectionType.Direction16, cDevice.DirectionType);
            Assert.Equal(12, cDevice.Direction);
        }

        // What the dialogs' Copy button writes (BDevice.ToClipboard), read back as Paste does; a refused string resets every setting.
        private static bool PropertiesStringReadsBack(BDevice cDevice) => Paste(cDevice, Copy(cDevice));

        /// <summary>
        /// Each call builds new instances, so tests that change device settings do not share them.
        /// </summary>
        private static BDevice[] WeightmapDevices() => new BDevice[] {
            new AltitudeDevice(), new ConcavityDevice(), new ConvexityDevice(), new CurveMaxDevice(), new CurveMinDevice(), new DirectionDevice(), new FlowlineDevice(),
            new FlowmapDevice(), new FrequencyHighDevice(), new FrequencyLowDevice(), new SlopeDevice(), new SteepDevice(), new UphillDevice() };

        [Fact]
        public void EveryWeightmapDeviceReadsBackTheSettingsItCopies()
        {
            BDevice[] acDevice = WeightmapDevices();

            Assert.Empty(acDevice.Where(c => !PropertiesStringReadsBack(c)).Select(c => c.GetType().Name));
        }

        [Fact]
        public void NamesAndPathsWithACommaReadBackFromTheSettingsText()
        {
            // Every device whose settings text carries a file path, folder or file name, and the shapes and gradients of the
            // finds on names; each gets a name, a comment and paths with a comma, as a user or a file dialog may give them.
            BDevice[] acDevice = WeightmapDevices().Concat(new BDevice[] {
                new QUAMERA.HMES.Devices.Biome.BeachIslandDevice(), new QUAMERA.HMES.Devices.Biome.BeachMountainDevice(), new QUAMERA.HMES.Devices.Biome.MeadowMountainDevice(),
                new QUAMERA.HMES.Devices.File.DatamapLoadDevice(), new QUAMERA.HMES.Devices.File.DatamapSaveDevice(), new Modifiers.BeachDevice(), new Modifiers.BlendDevice(),
                new Modifiers.BrushDevice(), new Modifiers.CombineDevice(), new Modifiers.DisplaceDevice(), new Modifiers.ErosionDuneDevice(), new Modifiers.ErosionHydraulicDevice(),
                new Modifiers.ErosionRainDevice(), new Modifiers.ErosionSlopeDevice(), new Modifiers.ErosionThermalDevice(), new Modifiers.ShaperDevice(),
                new QUAMERA.HMES.Devices.Generators.Filled.CircleDevice(), new QUAMERA.HMES.Devices.Generators.Gradient.GaussianDevice(), new QUAMERA.HMES.Devices.Generators.Gradient.RadialDevice() }).ToArray();
            // Picks the writable string properties named as file specs, folders or file names, so
            // each device's path settings are found without listing them per type.
            Func<BDevice, PropertyInfo[]> fPaths = c => c.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite &&
                (p.Name.EndsWith("Filespec") || p.Name.EndsWith("Folder") || p.Name.EndsWith("FileName"))).ToArray();
            foreach (BDevice cDevice in acDevice)
            {
                cDevice.Name = "Hills, west";
                cDevice.Comment = "Dry, windy";
                // Each path ends with its own property name, so a value read back into the wrong
                // property would not match.
                foreach (PropertyInfo cPath in fPaths(cDevice)) cPath.SetValue(cDevice, @"C:\Maps, old\" + cPath.Name);
            }

            // The name comes back with its comma turned into a semicolon, while the paths must
            // keep their commas unchanged.
            Assert.Empty(acDevice.Where(c => !PropertiesStringReadsBack(c) || c.Name != "Hills; west" ||
                fPaths(c).Any(p => (string)p.GetValue(c) != @"C:\Maps, old\" + p.Name)).Select(c => c.GetType().Name));
        }

        [Fact]
        public void FractionalSettingsReadBackUnderADecimalCommaLocale()
        {
            CultureInfo cCulture = Thread.CurrentThread.CurrentCulture;
            // German formatting writes 12.5 as "12,5", which would collide with a comma used as a
            // field separator.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                AltitudeDevice cAltitude = new AltitudeDevice { Low = 12.5f };
                DirectionDevice cDirection = new DirectionDevice { FlatThreshold = 2.5f };
                FlowlineDevice cFlowline = new FlowlineDevice { SlopeMaximum = 45.5f };
                SlopeDevice cSlope = new SlopeDevice { Maximum = 45.5f };

                Assert.Empty(new BDevice[] { cAltitude, cDirection, cFlowline, cSlope }.Where(c => !PropertiesStringReadsBack(c)).Select(c => c.GetType().Name));
                // Comparing the values after the round trip shows the fractions came back exactly,
                // not just that parsing succeeded.
                Assert.Equal(new[] { 12.5f, 2.5f, 45.5f, 45.5f }, new[] { cAltitude.Low, cDirection.FlatThreshold, cFlowline.SlopeMaximum, cSlope.Maximum });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cCulture;
            }
        }

        private static string Copy(BDevice cDevice) =>
            (string)typeof(BDevice).GetMethod("CreatePropertiesString", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cDevice, null);

        private static bool Paste(BDevice cDevice, string zProperties) =>
            (bool)typeof(BDevice).GetMethod("ParsePropertiesString", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cDevice, new object[] { zProperties });

        [Fact]
        public void PastingAnotherDevicesSettingsLeavesAControlDeviceItsIdentifierAndGroup()
        {
            // Settings texts with as many fields: add noise and new datamap 7, threshold and copy datamap 8.
            foreach (var (cDevice, cOther) in new (BDevice, BDevice)[] {
                (new NewDatamapDevice(), new Modifiers.AddNoiseDevice()), (new CopyDatamapDevice(), new Modifiers.ThresholdDevice()) })
            {
                var eIdentifier = cDevice.Identifier;
                var eGroup = cDevice.Group;

                // The paste is refused, and the control device keeps its own identifier and group
                // even though the field counts match.
                Assert.False(Paste(cDevice, Copy(cOther)));
                Assert.Equal(eIdentifier, cDevice.Identifier);
                Assert.Equal(eGroup, cDevice.Group);
            }
        }

        [Fact]
        public void BasicMathSettingsAreNotTakenForAddNoise()
        {
            // The refusal must hold in both directions between these two device types.
            Assert.False(Paste(new Modifiers.AddNoiseDevice(), Copy(new Modifiers.BasicMathDevice { BasicMathValue = 5.0f })));
            Assert.False(Paste(new Modifiers.BasicMathDevice(), Copy(new Modifiers.AddNoiseDevice())));
        }

        // What a project or the terrain stack saves of a device, read back into a new one; the read ends where the block does.
        private static BDevice BlockReadsBack(BDevice cDevice)
        {
            using (MemoryStream cStream = new MemoryStream())
            {
                // ASCII encoding is used on both sides, so the reader decodes strings as the
                // writer encoded them.
                cDevice.WriteBlock(new BinaryWriter(cStream, System.Text.Encoding.ASCII));
                cStream.Position = 0;
                // The read goes into a new instance of the same type, created through its public
                // parameterless constructor.
                BDevice cRead = (BDevice)Activator.CreateInstance(cDevice.GetType());
                cRead.ReadBlock(new BinaryReader(cStream, System.Text.Encoding.ASCII));
                // The reader must end exactly at the end of the stream, so ReadBlock consumes what
                // WriteBlock wrote and no more.
                Assert.Equal(cStream.Length, cStream.Position);
                return cRead;
            }
        }

        [Fact]
        public void SavedDevicesKeepTheirFileAlphaAndEdgeBlend()
        {
            BDevice[] acDevice = WeightmapDevices();
            // FileAlpha is set through reflection on each device's own type, and then compared
            // after the block round trip.
            foreach (BDevice cDevice in acDevice) cDevice.GetType().GetProperty("FileAlpha").SetValue(cDevice, EColorComponent.WhiteToAlpha);

            Assert.Empty(acDevice.Where(c => !EColorComponent.WhiteToAlpha.Equals(c.GetType().GetProperty("FileAlpha").GetValue(BlockReadsBack(c)))).Select(c => c.GetType().Name));
            Assert.Equal(10, ((Modifiers.BrushDevice)BlockReadsBack(new Modifiers.BrushDevice { EdgeBlend = 10 })).EdgeBlend);
        }

        [Theory]
        [InlineData((int)SplatCommon.ESplatRGBAMode.RGBA, 40.0f)]
        [InlineData((int)SplatCommon.ESplatRGBAMode.RGBAK, 5.0f)]
        public void FourPlaneBlendFillsAlphaWithTheRestOnlyInRGBAMode(int iMode, float fAlpha)
        {
            // The planes hold constant heights of 20, 30, 10 and 5, so one cell shows the result
            // for the whole map.
            Datamap cRed = NewDatamap((x, y) => 20.0f);
            Datamap cGreen = NewDatamap((x, y) => 30.0f);
            Datamap cBlue = NewDatamap((x, y) => 10.0f);
            Datamap cAlpha = NewDatamap((x, y) => 5.0f);

            Assert.True(SplatDatamapx.SplatBlendRGBA(SplatCommon.ESplatBlendMode.Blend, (SplatCommon.ESplatRGBAMode)iMode, cRed, cGreen, cBlue, cAlpha));

            // In RGBA mode alpha becomes the rest: 100 - (20 + 30 + 10) = 40. In RGBAK mode alpha
            // keeps its 5, and red stays at 20 in both modes.
            Assert.Equal(fAlpha, cAlpha.Array[3][3]);
            Assert.Equal(20.0f, cRed.Array[3][3]);
        }
    }
}
