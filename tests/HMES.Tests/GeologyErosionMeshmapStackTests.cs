/*
 * These tests drive modifier devices, erosion, meshmap conversion and modifiers, the terrain
 * stack, and the contour creator window through the same calls the menu handlers make. Each test
 * instance gets its own temp folder, created in the constructor and deleted in Dispose. Devices
 * run through Run, which hands over the datamap and then calls Prepare and Execute without a
 * progress worker. The terrain stack is static, so tests that use it lock on its type and clear it
 * before and after.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Devices.Modifiers;

using Xunit;

using Stack = QUAMERA.HMES.TerrainStack.Stack;

namespace HMES.Tests
{
    /// <summary>
    /// Jobs of the Geology, Erosion, Meshmap and Create menus and of the terrain stack toolbar, run
    /// through the classes their handlers use, in the order the handlers call them.
    /// </summary>
    public class GeologyErosionMeshmapStackTests : IDisposable
    {
        /// <summary>
        /// 32 is the default map width and length for NewDatamap.
        /// </summary>
        private const int SIZE = 32;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID-named folder.
        /// </summary>
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "HMES.GeologyErosionMeshmapStackTests." + Guid.NewGuid().ToString("N"));

        public GeologyErosionMeshmapStackTests()
        {
            Directory.CreateDirectory(m_zFolder);
        }

        public void Dispose()
        {
            // An IOException during cleanup is swallowed, so a lingering file handle does not fail
            // a finished test.
            try { Directory.Delete(m_zFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// The map is filled row by row as Array[y][x]. CalculateProperties then refreshes the
        /// statistics that devices read.
        /// </summary>
        internal static Datamap NewDatamap(Func<int, int, float> fHeight, int iWidth = SIZE, int iLength = SIZE)
        {
            Datamap cDatamap = new Datamap();
            Assert.True(cDatamap.Allocate(iWidth, iLength, 0.0f));
            for (int y = 0; y < iLength; y++)
                for (int x = 0; x < iWidth; x++)
                    cDatamap.Array[y][x] = fHeight(x, y);
            cDatamap.CalculateProperties();
            return cDatamap;
        }

        /// <summary>
        /// Each row is cloned, because cloning only the outer jagged array would share the rows
        /// with the live map.
        /// </summary>
        private static float[][] Heights(Datamap cDatamap) => cDatamap.Array.Select(row => (float[])row.Clone()).ToArray();

        /// <summary>
        /// As the menu's DeviceAction runs a device: it gets the slot datamap, then Prepare and
        /// Execute as the progress dialog calls them.
        /// </summary>
        private static bool Run(QUAMERA.HMES.Devices.BDevice cDevice, Datamap cDatamap)
        {
            cDevice.Datamap = cDatamap;
            // The single & evaluates both sides, so Execute runs even when Prepare returns false.
            // The null worker means no progress reports.
            return cDevice.Prepare() & cDevice.Execute((BackgroundWorker)null);
        }

        [Fact]
        public void BeachSmoothsOnlyTheBandBetweenBottomAndTopAndMasksIt()
        {
            // A ramp of 2 a column with a ripple of +-0.5 from row to row; the default band 40..50
            // holds columns 21 to 24.
            Datamap cDatamap = NewDatamap((x, y) => x * 2.0f + (y % 2 == 0 ? 0.5f : -0.5f));
            float[][] faBefore = Heights(cDatamap);
            // A new DeviceManager supplies the beach device with its default settings.
            BeachDevice cDevice = new DeviceManager().ModifierBeachDevice;
            Assert.Equal(40.0f, cDevice.BeachBottom);
            Assert.Equal(50.0f, cDevice.BeachTop);

            Assert.True(Run(cDevice, cDatamap));

            // Away from the band (the mask edge is softened by one cell) nothing changes.
            foreach (int x in new[] { 5, 17, 28, 31 })
            {
                // Far from the band the mask is 0 and the heights equal the copy taken before the
                // run.
                Assert.Equal(0.0f, cDevice.BeachMask.Array[16][x]);
                Assert.Equal(faBefore[16][x], cDatamap.Array[16][x]);
            }
            // Inside it the smoothed copy takes over and the ripple flattens out. The even blur
            // kernel's weights add up to 1 only within float rounding, as on the threaded path.
            Assert.Equal(100.0f, cDevice.BeachMask.Array[16][22], 3);
            // Neighbouring rows differed by 1.0 before the run, and the smoothing brings them
            // closer.
            Assert.True(Math.Abs(cDatamap.Array[16][22] - cDatamap.Array[17][22]) < 0.5f);
        }

        [Fact]
        public void MeshmapFromDatamapExportImportAndToDatamapGiveTheHeightsBack()
        {
            // The 6 × 4 map has heights x + 2y.
            Datamap cDatamap = NewDatamap((x, y) => x + 2.0f * y, 6, 4);
            float[][] faBefore = Heights(cDatamap);
            string zFilespec = Path.Combine(m_zFolder, "mesh.obj");

            // New Meshmap, From Datamap.
            Meshmap cMesh = new Meshmap();
            // Vertex and triangle storage must be allocated at the map's size before FromDatamap
            // fills it.
            cMesh.AllocateVertices(cDatamap.Width, cDatamap.Length);
            cMesh.AllocateTriangles(cDatamap.Width, cDatamap.Length);
            cMesh.FromDatamap(cDatamap);
            cMesh.GetBounds();
            // 6 × 4 gives 24 vertices, one per cell.
            Assert.Equal(24, cMesh.VerticesCount);

            // Export as .obj.
            Assert.True(new QUAMERA.HMES.FileFormats.Mesh.OBJ { ExportDoCreateMaterial = false, ExportDoSaveTextures = false }.SaveFile(zFilespec, cMesh, null));

            // Import into a cleared meshmap.
            Meshmap cImported = new Meshmap();
            QUAMERA.HMES.FileFormats.Mesh.OBJ cObj = new QUAMERA.HMES.FileFormats.Mesh.OBJ();
            // GetProperties reads the grid size from the file so storage can be allocated before
            // LoadFile.
            Assert.True(cObj.GetProperties(zFilespec));
            cImported.AllocateVertices(cObj.Width, cObj.Length);
            cImported.AllocateTriangles(cObj.Width, cObj.Length);
            Assert.True(cObj.LoadFile(zFilespec, cImported, null));
            // The file's vertices arrive as a list and are folded back into the 6 × 4 grid.
            Assert.True(cImported.LinearToGrid(cObj.Width, cObj.Length));
            cImported.GetBounds();

            // To Datamap.
            Datamap cResult = NewDatamap((x, y) => -1.0f, 6, 4);
            cImported.ToDatamap(cResult);
            for (int y = 0; y < 4; y++)
                for (int x = 0; x < 6; x++)
                    Assert.Equal(faBefore[y][x] - faBefore[0][0], cResult.Array[y][x] - cResult.Array[0][0], 3);
        }

        [Fact]
        public void MeshmapFlipMirrorsTheRowsAndLayoutChangesKeepTheSize()
        {
            // Heights are x + 10y on a 5 × 3 map, so columns differ by 1 and rows by 10.
            Datamap cDatamap = NewDatamap((x, y) => x + 10.0f * y, 5, 3);
            Meshmap cMesh = new Meshmap();
            cMesh.AllocateVertices(5, 3);
            cMesh.AllocateTriangles(5, 3);
            cMesh.FromDatamap(cDatamap);

            Assert.True(new MeshmapModifiers().FlipHorizontal(cMesh));
            cMesh.GetBounds();
            Datamap cResult = NewDatamap((x, y) => 0.0f, 5, 3);
            cMesh.ToDatamap(cResult);
            // To Datamap measures from the mesh's lowest point.
            Assert.Equal(4.0f, cResult.Array[0][0] - cResult.Array[0][4], 3);
            // Row order is unchanged by the flip, so rows 2 and 0 still differ by 20.
            Assert.Equal(20.0f, cResult.Array[2][4] - cResult.Array[0][4], 3);

            // To Linear folds the grid into one column; To Grid finds the rows again.
            Assert.True(cMesh.GridToLinear());
            Assert.Equal(Meshmap.EMeshLayout.Linear, cMesh.MeshLayout);
            // Linear layout puts all 5 × 3 = 15 vertices in one column.
            Assert.Equal(15, cMesh.Length);
            // 4 × 4 = 16 does not match the 15 vertices, so the fold fails.
            Assert.False(cMesh.LinearToGrid(4, 4));
            // Without arguments, the grid size is found from the vertices again.
            Assert.True(cMesh.LinearToGrid());
            Assert.Equal(Meshmap.EMeshLayout.Grid, cMesh.MeshLayout);
            Assert.Equal(5, cMesh.Width);
            Assert.Equal(3, cMesh.Length);
        }

        [Fact]
        public void MeshmapScaleStretchesTheHeightsAndNormalsLeanAwayFromTheSlope()
        {
            // A slope rising 1 a column to the east.
            Datamap cDatamap = NewDatamap((x, y) => x, 4, 4);
            Meshmap cMesh = new Meshmap();
            cMesh.AllocateVertices(4, 4);
            cMesh.AllocateTriangles(4, 4);
            cMesh.FromDatamap(cDatamap);

            MeshmapModifiers cModifiers = new MeshmapModifiers();
            Assert.True(cModifiers.CalculateNormals(cMesh));
            // The heights rise in x, so the inner vertex's normal leans toward -X with an upward
            // Z. With no north–south change, Y stays at 0.
            Meshmap.Vertex cVertex = cMesh.GetVertex(1, 1);
            Assert.True(cVertex.Normal.X < 0.0f && cVertex.Normal.Z > 0.0f);
            Assert.Equal(0.0f, cVertex.Normal.Y, 4);

            Assert.True(cModifiers.Scale(cMesh, 1.0f, 1.0f, 2.0f));
            cMesh.GetBounds();
            Datamap cResult = NewDatamap((x, y) => 0.0f, 4, 4);
            cMesh.ToDatamap(cResult);
            // Z scaled by 2 turns the 3-unit rise from column 0 to column 3 into 6.
            Assert.Equal(6.0f, cResult.Array[2][3] - cResult.Array[2][0], 3);

            // Normals are worked out on the grid layout only.
            cMesh.GridToLinear();
            Assert.False(cModifiers.CalculateNormals(cMesh));
        }

        [Fact]
        public void StackBuildsEachItemFromTheOneAboveAndMovingAnItemMarksBothUnbuilt()
        {
            // Stack is static and shared, so the lock keeps other stack tests out. Initialize runs
            // only once.
            lock (typeof(Stack))
            {
                if (Stack.Count == 0) Stack.Initialize(null, null);
                // Clear(true) leaves only the base item 0, which is why the following Adds return
                // 1 and 2.
                Stack.Clear(true);
                Assert.True(Stack.Items[0].Datamap.Allocate(8, 8, 0.0f));
                // Only row 3 carries the 0..70 ramp used below.
                for (int x = 0; x < 8; x++) Stack.Items[0].Datamap.Array[3][x] = x * 10.0f;
                Stack.Items[0].Datamap.CalculateProperties();

                // Add returns the index of the new item.
                Assert.Equal(1, Stack.Add(DeviceManager.EDeviceType.ModifierInvert));
                Assert.Equal(2, Stack.Add(DeviceManager.EDeviceType.ModifierFlipHorizontal));

                // BuildAll from item 0 builds each item from the output of the one above it.
                Stack.Build(Stack.EBuildType.BuildAll, 0);

                Assert.True(Stack.Items[1].IsItemBuilt && Stack.Items[2].IsItemBuilt);
                float[][] faInverted = Heights(Stack.Items[1].Datamap);
                Assert.True(faInverted[3][7] < faInverted[3][0]);
                // The flip works on the inverted map, not on the base.
                Assert.Equal(faInverted[3][0], Stack.Items[2].Datamap.Array[3][7]);

                // MoveDown(1) swaps items 1 and 2, and both are marked unbuilt.
                Stack.MoveDown(1);
                Assert.IsType<InvertDevice>(Stack.Items[2].Device);
                Assert.False(Stack.Items[1].IsItemBuilt || Stack.Items[2].IsItemBuilt);

                // Deleting item 2 leaves the base and one device.
                Stack.Delete(2);
                Assert.Equal(2, Stack.Count);
                Stack.Clear(true);
            }
        }

        [Fact]
        public void StackDuplicateKeepsTheSettingsUnderADecimalCommaAndWithACommaInTheComment()
        {
            // Duplicate and Paste hand a device's settings over as its properties string.
            const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;
            // Both methods are private instance methods of BDevice, reached through reflection.
            MethodInfo cCreate = typeof(QUAMERA.HMES.Devices.BDevice).GetMethod("CreatePropertiesString", PRIVATE);
            MethodInfo cParse = typeof(QUAMERA.HMES.Devices.BDevice).GetMethod("ParsePropertiesString", PRIVATE);
            CultureInfo cCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under de-DE, 5.5 formats as "5,5", so culture-bound formatting would mix decimal
                // commas with any separator commas.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                foreach (Type t in new[] { typeof(FeedbackDevice), typeof(FlatDetailDevice), typeof(FlattenEdgesDevice), typeof(FloodLevelDevice), typeof(GammaDevice), typeof(InvertDevice), typeof(LensWarpDevice), typeof(MinMaxDevice), typeof(OffsetDevice), typeof(PeakCompressorDevice), typeof(PlanetizeDevice), typeof(ReplaceDevice), typeof(RotateCustomDevice), typeof(ShaperDevice), typeof(SizeDevice), typeof(SmoothDevice), typeof(SpinDevice), typeof(ThresholdDevice), typeof(VoidFillDevice), typeof(VoidFixDevice) })
                {
                    // The true argument allows non-public constructors.
                    var cSource = (QUAMERA.HMES.Devices.BDevice)Activator.CreateInstance(t, true);
                    // Every private float field is set to 5.5 so each one is written with a
                    // decimal part.
                    foreach (FieldInfo f in t.GetFields(PRIVATE).Where(f => f.FieldType == typeof(float))) f.SetValue(cSource, 5.5f);
                    cSource.Comment = "north, steep";
                    // ValidateProperties runs first, so the string holds validated values that the
                    // copy must reproduce.
                    typeof(QUAMERA.HMES.Devices.BDevice).GetMethod("ValidateProperties", PRIVATE).Invoke(cSource, null);
                    string zProperties = (string)cCreate.Invoke(cSource, null);
                    var cCopy = (QUAMERA.HMES.Devices.BDevice)Activator.CreateInstance(t, true);
                    Assert.True((bool)cParse.Invoke(cCopy, new object[] { zProperties }), t.Name + ": " + zProperties);
                    // The copy recreates the same string, so parsing lost no field, no decimal and
                    // no part of the comment.
                    Assert.Equal(zProperties, (string)cCreate.Invoke(cCopy, null));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cCulture;
            }
        }

        [Theory]
        [InlineData("Dune")]
        [InlineData("Rain")]
        [InlineData("Slope")]
        public void ErosionWearsTheHillDownWithinItsOwnRange(string zName)
        {
            // A round hill of 90 on ground at 10.
            Datamap cDatamap = NewDatamap((x, y) => 10.0f + 80.0f * (float)Math.Exp(-((x - 16) * (x - 16) + (y - 16) * (y - 16)) / 60.0));
            DeviceManager cManager = new DeviceManager();
            QUAMERA.HMES.Devices.BDevice cDevice = zName == "Dune" ? cManager.ModifierErosionDuneDevice : zName == "Rain" ? (QUAMERA.HMES.Devices.BDevice)cManager.ModifierErosionRainDevice : cManager.ModifierErosionSlopeDevice;

            Assert.True(Run(cDevice, cDatamap));

            // Low and High are recomputed, since the device changed the heights.
            cDatamap.CalculateProperties();
            Assert.True(cDatamap.Array[16][16] < 85.0f);
            // The floor of 9.9 allows a slight dip below the ground level of 10.
            Assert.InRange(cDatamap.Low, 9.9f, 90.0f);
            Assert.InRange(cDatamap.High, 10.0f, 90.0f);
        }

        [Fact]
        public void ContourCreatorDrawsWaterBelowItsLevelAndContourLinesAbove()
        {
            lock (typeof(Stack))
            {
                if (Stack.Count == 0) Stack.Initialize(null, null);
                Stack.Clear(true);
                // Heights climb from 0 at column 0 to 100 at column 63 (x × 100 / 63), the same in
                // all 16 rows.
                Datamap cBase = NewDatamap((x, y) => x * 100.0f / 63.0f, 64, 16);
                Stack.Items[0].Datamap = cBase;

                using (QUAMERA.HMES.ContourCreator.xformContourCreator f = new QUAMERA.HMES.ContourCreator.xformContourCreator())
                {
                    // Showing the form creates the viewport image tested below.
                    f.Show();
                    Bitmap cImage = (Bitmap)((DevExpress.XtraEditors.PictureEdit)f.Controls.Find("pictureEditViewport", true).Single()).Image;
                    Assert.Equal(64, cImage.Width);
                    // Water covers the ground below 16 %, contour lines cross the slope above it.
                    Assert.Equal(Color.LightBlue.ToArgb(), cImage.GetPixel(2, 8).ToArgb());
                    Color cLine = QUAMERA.HMES.ContourCreator.CreateContourImage.COLOR_LINES_DEFAULT;
                    // Columns 20 to 63 lie above the water (column 20 is about 31.7), and at least
                    // one of them carries the contour line colour.
                    Assert.Contains(Enumerable.Range(20, 44), x => cImage.GetPixel(x, 8).ToArgb() == cLine.ToArgb());
                }
                Stack.Clear(true);
            }
        }
    }
}
