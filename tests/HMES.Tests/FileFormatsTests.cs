/*
 * Tests that write heightmaps through each format's saver and read them back, comparing every
 * height within a tolerance set per format. xUnit builds a new instance for each test, so each
 * test gets its own temporary folder: the constructor creates it, File builds paths inside it, and
 * Dispose deletes it with everything written there. MakeDatamap supplies a fixed slope, and
 * AssertSame compares the size first and then every cell. Other tests check header parsing under a
 * comma culture, the rejection of malformed files, cancellation through a BackgroundWorker, one
 * WinForms export dialog, and project save and open through the static Stack and
 * ProjectProperties.
 */
using System;
using System.IO;
using System.Text;

using QUAMERA.HMES;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileFormats.Dem;
using QUAMERA.HMES.FileFormats.Heightmap;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileFormats.Image;
using QUAMERA.HMES.FileFormats.Mesh;

using Xunit;

using Path = System.IO.Path;

namespace HMES.Tests
{
    /// <summary>
    /// The file formats through the program's own LoadFile/SaveFile (the command line's -c chain),
    /// the project file, and one bad file per format.
    /// </summary>
    public class FileFormatsTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps the folders of separate test instances and test runs apart.
        /// </summary>
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "hmes-formats-" + Guid.NewGuid().ToString("N"));

        public FileFormatsTests()
        {
            // Made before any test writes, because every path from File points into it.
            Directory.CreateDirectory(m_zFolder);
        }

        public void Dispose()
        {
            // The recursive delete also removes sidecar files such as .hdr headers and world files
            // that the writers and tests add next to the data files.
            Directory.Delete(m_zFolder, true);
        }

        private string File(string zName) => Path.Combine(m_zFolder, zName);

        /// <summary>
        /// A 0..100 slope with a bump, so a load (which normalizes) gives back the same heights.
        /// </summary>
        private static Datamap MakeDatamap(int iWidth, int iLength)
        {
            // The heights are 100*(x+y)/(width+length-2), so (0,0) is 0 and the far corner is 100.
            // For 9 x 7 the divisor is 14 and (x=4,y=3) gives 100*7/14 = 50. The map needs a width
            // of at least 4 and a length of at least 3 for the bump at Array[2][3], and every
            // caller meets that, down to 4 x 3.
            Datamap cDatamap = new Datamap();
            Assert.True(cDatamap.Allocate(iWidth, iLength));
            for (int y = 0; y < iLength; y++)
            {
                for (int x = 0; x < iWidth; x++)
                {
                    cDatamap.Array[y][x] = 100.0f * (x + y) / (iWidth + iLength - 2);
                }
            }
            // Row y=2, column x=3. The slope there would be 100*5/14 ≈ 35.71 for 9 x 7, so this
            // breaks the linear pattern and a loader that only reproduces a plane cannot pass.
            cDatamap.Array[2][3] = 37.5f;
            // Called after the last write, the bump included, so the map's derived properties
            // reflect the final values.
            cDatamap.CalculateProperties();
            return cDatamap;
        }

        private static void AssertSame(Datamap cExpected, Datamap cActual, float fTolerance)
        {
            // The sizes are checked before the loops, so a mismatch fails here and never indexes
            // past the shorter array.
            Assert.Equal(cExpected.Width, cActual.Width);
            Assert.Equal(cExpected.Length, cActual.Length);
            for (int y = 0; y < cExpected.Length; y++)
            {
                for (int x = 0; x < cExpected.Width; x++)
                {
                    // The message gives the coordinates and both values, which shows where a
                    // layout or scaling error starts.
                    Assert.True(Math.Abs(cExpected.Array[y][x] - cActual.Array[y][x]) <= fTolerance,
                        $"({x},{y}): {cExpected.Array[y][x]} != {cActual.Array[y][x]}");
                }
            }
        }

        /// <summary>
        /// Each row pairs a writer's format code with the loader index that reads it back. A
        /// tolerance of 0.4 allows about one step of 256 levels over 0..100 (100/255 ≈ 0.39). A
        /// tolerance of 0.01 is well above one 16-bit step (100/65535 ≈ 0.0015).
        /// </summary>
        [Theory]
        [InlineData("r16", (int)FileFormatIndex.EIndex.R16, 0.01f)]
        [InlineData("r8", (int)FileFormatIndex.EIndex.R8, 0.4f)]
        [InlineData("ascf", (int)FileFormatIndex.EIndex.ASC_ESRI, 0.001f)]
        [InlineData("tga16", (int)FileFormatIndex.EIndex.TGA, 0.01f)]
        [InlineData("tga24", (int)FileFormatIndex.EIndex.TGA, 0.4f)]
        [InlineData("tif16u", (int)FileFormatIndex.EIndex.TIF_LIB, 0.01f)]
        public void CommandLineConvertWritesAndReadsEachFormat(string zCode, int iIndex, float fTolerance)
        {
            // The loader index travels through InlineData as an int and is cast back to the enum
            // here.
            FileFormatIndex.EIndex eIndex = (FileFormatIndex.EIndex)iIndex;
            // -c: SaveFile.SaveDatamap by format code, LoadFile.LoadDatamap by format index.
            Datamap cSource = MakeDatamap(9, 7);
            // The same returned filespec is used for both the save and the load, whatever name the
            // format code gives it.
            string zFilespec = SaveFile.GetSaveFilespec(File("map.png"), zCode);

            Assert.True(SaveFile.SaveDatamap(zFilespec, zCode, cSource));
            // Not allocated here, unlike the direct LoadFile calls below, because LoadDatamap is
            // relied on to size the map itself.
            Datamap cLoaded = new Datamap();
            Assert.True(LoadFile.LoadDatamap(zFilespec, eIndex, cLoaded));

            AssertSame(cSource, cLoaded, fTolerance);
        }

        [Fact]
        public void TifExportDialogKeepsTheCompressionOfAMapThatFits()
        {
            // The stored compression when the dialog opens, and the user's choice when the colour format changes.
            TIF cTIF = new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB, ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.LZW };
            // The form gets the TIF settings, a target path and a map. The test reads the controls
            // only after Show, once the dialog has taken its values from those settings.
            using (xformExportTIF f = new xformExportTIF(cTIF, File("map.tif"), MakeDatamap(9, 7)))
            {
                f.Show();
                // The true argument searches nested controls. [0] throws if no control of that
                // name exists, which fails the test.
                System.Windows.Forms.ComboBox cCompress = (System.Windows.Forms.ComboBox)f.Controls.Find("comboBoxEditCompress", true)[0];
                // The combo index is compared with the enum value, so this relies on the combo's
                // items being in ETifCompression order.
                Assert.Equal((int)QUAMERA.HMES.LibTIF.Image.ETifCompression.LZW, cCompress.SelectedIndex);
                ((System.Windows.Forms.ComboBox)f.Controls.Find("comboBoxEditColorFormat", true)[0]).SelectedIndex = (int)TIF.EExportLIBColorFormat.Float32;
                // After the colour format changes to Float32, the compression must stay LZW and
                // must not fall back to a default.
                Assert.Equal((int)QUAMERA.HMES.LibTIF.Image.ETifCompression.LZW, cCompress.SelectedIndex);
                Assert.True(cCompress.Enabled);
            }
        }

        [Fact]
        public void XmlAndObjRoundTripThroughTheirClasses()
        {
            Datamap cSource = MakeDatamap(6, 5);

            string zXml = File("map.xml");
            // UShort data with a tolerance of 0.01, the same as the 16-bit rows of the theory.
            Assert.True(new XML { DataType = FileLayout.EDataTypeSubset.UShort }.SaveFile(zXml, cSource));
            Datamap cXml = new Datamap();
            Assert.True(LoadFile.LoadDatamap(zXml, FileFormatIndex.EIndex.XML, cXml));
            AssertSame(cSource, cXml, 0.01f);

            // The grid's width is found again from the first row of vertices.
            string zObj = File("map.obj");
            // Six decimals and a spacing of 1 keep the vertex positions exact enough for the width
            // to be recovered and for a tolerance of 0.001.
            Assert.True(new OBJ { ExportVertexAccuracy = 6, ExportVertexSpacing = 1, ExportZScale = 100.0f }.SaveFile(zObj, cSource));
            Datamap cObj = new Datamap();
            Assert.True(LoadFile.LoadDatamap(zObj, FileFormatIndex.EIndex.OBJ, cObj));
            AssertSame(cSource, cObj, 0.001f);
        }

        [Fact]
        public void RawKeepsChannelLayoutAndByteOrderInItsHeader()
        {
            Datamap cSource = MakeDatamap(8, 8);
            string zFilespec = File("map.r16");

            // Big-endian (Motorola) 16-bit samples in 3 interleaved channels, with the map written
            // into channel 2 and the layout stored in a header.
            RAW cSave = new RAW
            {
                ExportDataType = FileLayout.EDataType.UShort,
                ExportByteOrder = FileLayout.EByteOrder.Motorola,
                ExportDoWriteHeader = true,
                Channels = 3,
                IsInterleaved = true,
                SaveChannel = 2,
            };
            Assert.True(cSave.SaveFile(zFilespec, cSource));
            // 8*8 points * 2 bytes * 3 channels = 384 bytes. The header is a separate .hdr file,
            // so the data file holds only samples.
            Assert.Equal(8 * 8 * 2 * 3, new System.IO.FileInfo(zFilespec).Length);

            // LoadChannel must match the SaveChannel used above to get the map back rather than
            // another channel.
            RAW cLoad = new RAW { LoadChannel = 2 };
            // GetProperties fills Width, Length, Channels, interleaving and byte order from the
            // header. LoadFile below relies on these values.
            Assert.True(cLoad.GetProperties(zFilespec));
            Assert.True(cLoad.ImportDoesHeaderExist);
            Assert.Equal(3, cLoad.Channels);
            Assert.True(cLoad.IsInterleaved);
            Assert.Equal(FileLayout.EByteOrder.Motorola, cLoad.ImportByteOrder);

            Datamap cLoaded = new Datamap();
            // The map is allocated at the header's size before LoadFile, which writes into an
            // existing map.
            Assert.True(cLoaded.Allocate(cLoad.Width, cLoad.Length));
            Assert.True(cLoad.LoadFile(zFilespec, cLoaded));
            AssertSame(cSource, cLoaded, 0.01f);

            // Without the header a file is one channel, as square as its length allows.
            System.IO.File.Delete(Path.ChangeExtension(zFilespec, ".hdr"));
            // 384 bytes with no header are read as 192 samples of one channel, which is why the
            // product is 8*8*3.
            RAW cBare = new RAW();
            Assert.True(cBare.GetProperties(zFilespec));
            Assert.Equal(8 * 8 * 3, cBare.Width * cBare.Length);
        }

        [Fact]
        public void BadFilesAreRejected()
        {
            string zEmpty = File("empty.r16");
            System.IO.File.WriteAllBytes(zEmpty, new byte[0]);
            // A zero-length file has no samples to describe.
            Assert.False(new RAW().GetProperties(zEmpty));

            string zRawHeader = File("short.r16");
            // The header claims 64*64 UShort samples (8192 bytes), but the file holds only 100
            // bytes.
            System.IO.File.WriteAllBytes(zRawHeader, new byte[100]);
            System.IO.File.WriteAllText(Path.ChangeExtension(zRawHeader, ".hdr"), "WIDTH 64\nHEIGHT 64\nDATATYPE UShort\n");
            Assert.False(new RAW().GetProperties(zRawHeader));

            string zAsc = File("bad.asc");
            // Only nrows and cellsize are given, with no ncols and no corner, so the grid cannot
            // be sized.
            System.IO.File.WriteAllText(zAsc, "nrows 4\ncellsize 1\n1 2 3 4\n");
            Assert.False(new ASC_GRD().GetProperties(zAsc));

            string zTga = File("bad.tga");
            // Ten bytes are shorter than the 18-byte TGA header.
            System.IO.File.WriteAllBytes(zTga, new byte[10]);
            Assert.False(new TGA().GetProperties(zTga));

            string zTif = File("bad.tif");
            // The text does not start with a TIFF byte-order mark (II or MM).
            System.IO.File.WriteAllText(zTif, "not a tiff file at all");
            Assert.False(new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB }.GetProperties(zTif));

            string zXml = File("bad.xml");
            // A Terrain element with a size but no height data.
            System.IO.File.WriteAllText(zXml, "<Terrain width=\"4\" length=\"4\"/>");
            Assert.False(new XML().GetProperties(zXml));

            string zObj = File("bad.obj");
            // A face that refers to vertices the file never defines.
            System.IO.File.WriteAllText(zObj, "# nothing\nf 1 2 3\n");
            Assert.False(new OBJ().GetProperties(zObj));

            string zProject = File("bad.TSworld");
            // The private identifier is read by reflection so that the file passes the identifier
            // check and fails only on what follows. If the field were missing, GetValue on null
            // would throw and fail the test.
            string zIdentifier = (string)typeof(QUAMERA.HMES.FileFormats.Hmes.Common).GetField("FILE_IDENTIFIER_1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // PadRight fills each string out to at least 16 characters, so two header fields come
            // before the garbage.
            System.IO.File.WriteAllText(zProject, zIdentifier.PadRight(16) + "HMES".PadRight(16) + "garbage");
            Assert.False(new TSworld().GetProperties(zProject));
        }

        [Fact]
        public void ProjectSavesAndOpensItsStackDevicesAndBaseDatamap()
        {
            // Stack is static. The test relies on Clear(true) leaving Items[0], the base item
            // whose Datamap receives the map.
            QUAMERA.HMES.TerrainStack.Stack.Initialize(null, new Project());
            QUAMERA.HMES.TerrainStack.Stack.Clear(true);
            Datamap cBase = MakeDatamap(16, 12);
            Assert.True(QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap.Clone(cBase));

            QUAMERA.HMES.Devices.Generators.General.ConstantDevice cStackDevice = new QUAMERA.HMES.Devices.Generators.General.ConstantDevice { ConstantValue = 42.0f, Name = "Plateau" };
            // Add is expected to return a position after the base item, here 1.
            Assert.True(QUAMERA.HMES.TerrainStack.Stack.Add(cStackDevice) > 0);

            QUAMERA.HMES.DeviceExecute.DeviceManager cManager = new QUAMERA.HMES.DeviceExecute.DeviceManager();
            // A value held by the device manager rather than by the stack, so that the test also
            // covers the manager part of the project.
            cManager.GeneratorGeneralConstantDevice.ConstantValue = 17.0f;
            ProjectProperties.Title = "Round trip";

            string zFilespec = File("project.TSworld");
            // The project is saved with the manager. The other three arguments are null.
            Assert.True(new TSworld().SaveFile(zFilespec, cManager, null, null, null));

            // Change everything, then open the file again.
            QUAMERA.HMES.TerrainStack.Stack.Clear(true);
            ProjectProperties.Title = "Other";
            QUAMERA.HMES.DeviceExecute.DeviceManager cOpened = new QUAMERA.HMES.DeviceExecute.DeviceManager();

            TSworld cTSworld = new TSworld();
            // GetProperties alone restores the title, before LoadFile runs.
            Assert.True(cTSworld.GetProperties(zFilespec));
            Assert.Equal("Round trip", ProjectProperties.Title);
            Assert.True(cTSworld.LoadFile(zFilespec, cOpened, null, null, null));

            // A tolerance of 0 requires the base map to be stored without loss.
            AssertSame(cBase, QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap, 0.0f);
            // The base item plus the one added device.
            Assert.Equal(2, QUAMERA.HMES.TerrainStack.Stack.Count);
            QUAMERA.HMES.Devices.Generators.General.ConstantDevice cLoaded = Assert.IsType<QUAMERA.HMES.Devices.Generators.General.ConstantDevice>(QUAMERA.HMES.TerrainStack.Stack.Items[1].Device);
            Assert.Equal(42.0f, cLoaded.ConstantValue);
            Assert.Equal("Plateau", cLoaded.Name);
            Assert.Equal(17.0f, cOpened.GeneratorGeneralConstantDevice.ConstantValue);

            // A component left out on open keeps what the program holds.
            TSworld cPartial = new TSworld { ComponentTerrainStack = false, ComponentBaseDatamap = false };
            QUAMERA.HMES.TerrainStack.Stack.Clear(true);
            Assert.True(cPartial.LoadFile(zFilespec, new QUAMERA.HMES.DeviceExecute.DeviceManager(), null, null, null));
            Assert.Equal(1, QUAMERA.HMES.TerrainStack.Stack.Count);
        }

        [Fact]
        public void BilHeaderWithoutNbitsOrPixelTypeKeepsOneByteSamples()
        {
            // 4 x 3 one-byte samples, described by NCOLS and NROWS alone, then by NBITS 8 without
            // PIXELTYPE: both are bytes, not the 16-bit samples a square guess or the default gives.
            string zFilespec = File("map.bil");
            // The bytes are 0, 20, ..., 220. Read as 4 columns of bytes, Array[1][2] is index 6
            // (120) and Array[2][3] is index 11 (220). Read as 16-bit samples, these 12 bytes
            // would give only 6 values.
            byte[] baData = new byte[12];
            for (int i = 0; i < baData.Length; i++)
            {
                baData[i] = (byte)(i * 20);
            }
            System.IO.File.WriteAllBytes(zFilespec, baData);
            // The first pass has neither NBITS nor PIXELTYPE, and the second has NBITS 8 alone.
            // Both must yield bytes.
            foreach (string zNbits in new[] { "", "NBITS 8\n" })
            {
                System.IO.File.WriteAllText(Path.ChangeExtension(zFilespec, ".hdr"), "BYTEORDER I\nLAYOUT BIL\nNROWS 3\nNCOLS 4\n" + zNbits);
                // DoRawFileMode, with the expected values equal to the raw bytes, means no
                // normalization is applied.
                BIL cBIL = new BIL { DoRawFileMode = true };
                Assert.True(cBIL.GetProperties(zFilespec));
                Assert.Equal(BIL.EBILDataType.Byte, cBIL.ImportDataType);

                Datamap cLoaded = new Datamap();
                Assert.True(cLoaded.Allocate(cBIL.Width, cBIL.Length));
                Assert.True(cBIL.LoadFile(zFilespec, cLoaded, null));
                Assert.Equal(120.0f, cLoaded.Array[1][2]);
                Assert.Equal(220.0f, cLoaded.Array[2][3]);
            }
        }

        [Fact]
        public void DemHeaderDecimalPointsReadAndWriteTheSameUnderACommaCulture()
        {
            // The .hdr of a FLT written elsewhere: a decimal point is no group separator.
            string zFilespec = File("map.flt");
            // 4 * 3 samples * 4 bytes = 48 zero bytes, which matches the header's size.
            System.IO.File.WriteAllBytes(zFilespec, new byte[4 * 3 * 4]);
            System.IO.File.WriteAllText(Path.ChangeExtension(zFilespec, ".hdr"), "ncols 4\nnrows 3\ncellsize 0.5\nnodata_value -9999.5\nbyteorder LSBFIRST\n");
            // The thread culture is saved here and restored in finally, so that other tests do not
            // run under de-DE.
            System.Globalization.CultureInfo cCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a comma decimal mark and a point group separator. A culture-dependent
                // parse would read "0.5" as 5 and "-9999.5" as -99995.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.True(new FLT().GetProperties(zFilespec));
                // GetProperties leaves the header's values in the static GIS.Common, and the
                // writers below are expected to carry the same void value into their output.
                Assert.Equal(-9999.5f, QUAMERA.HMES.GIS.Common.VoidValue);
                Assert.Equal(0.5, QUAMERA.HMES.GIS.Common.XResolution);
                // The DEM writers' header and world files write those values with points too.
                foreach (BFileFormat cFormat in new BFileFormat[] { new BIL { ExportDoWriteHeader = true }, new FLT { ExportDoWriteHeader = true }, new GTOPO { ExportDoWriteHeader = true }, new HGT { ExportDoWriteHeader = true } })
                {
                    // For example "BIL" and "BIL.bil". Each writer gets its own base name, so the
                    // search below finds only its files.
                    string zName = cFormat.GetType().Name, zSaved = File(zName + "." + zName.ToLowerInvariant());
                    Assert.True(cFormat.SaveFile(zSaved, MakeDatamap(4, 3), null, null));
                    // Joins the text of every file named after the format except the data file
                    // itself, which leaves the header and any world file.
                    string zText = string.Concat(System.Linq.Enumerable.Select(Directory.GetFiles(Path.GetDirectoryName(zSaved), zName + ".*"), z => z == zSaved ? "" : System.IO.File.ReadAllText(z)));
                    Assert.Contains("-9999.5", zText);
                    // ",5" would appear if -9999.5 or 0.5 were written with the culture's comma.
                    Assert.DoesNotContain(",5", zText);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cCulture;
            }
        }

        [Fact]
        public void CsvExportReadsBackIntoTheMapPastItsFieldHeader()
        {
            // Also where the decimal mark is the comma that delimits the fields.
            System.Globalization.CultureInfo cCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under de-DE the decimal comma is the same character as the field delimiter, so
                // the values must be written so that the reader can still split them.
                foreach (string zCulture in new[] { "en-US", "de-DE" })
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(zCulture);
                    Datamap cSource = MakeDatamap(9, 7);
                    string zFilespec = SaveFile.GetSaveFilespec(File(zCulture + ".png"), "csv");
                    Assert.True(SaveFile.SaveDatamap(zFilespec, "csv", cSource));

                    Datamap cLoaded = new Datamap();
                    Assert.True(cLoaded.Allocate(9, 7));
                    // The TXT reader fills a map allocated at 9 x 7 beforehand. The test passes
                    // only if the reader gets past the field header line to the values.
                    Assert.True(new QUAMERA.HMES.FileFormats.Heightmap.TXT().LoadFile(zFilespec, cLoaded));
                    AssertSame(cSource, cLoaded, 0.001f);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cCulture;
            }
        }

        [Fact]
        public void AsciiRgbExportWritesThreeSamplesPerPoint()
        {
            Datamap cSource = MakeDatamap(6, 5);
            string zFilespec = File("map.ppm");
            Assert.True(new PNM { Format = PNM.EPnmFormat.P3, ExportDataType = PNM.EDataType.UnsignedByte }.SaveFile(zFilespec, cSource));

            // "P3", width, length and maxval, then R G B for every point.
            string[] zaTokens = System.IO.File.ReadAllText(zFilespec).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "P3", "6", "5", "255" }, new[] { zaTokens[0], zaTokens[1], zaTokens[2], zaTokens[3] });
            // Four header tokens plus 6*5 points * 3 samples = 94 tokens.
            Assert.Equal(4 + 6 * 5 * 3, zaTokens.Length);
            // The last point's R and B tokens must be equal. The height is written into every
            // colour sample, so the point is grey.
            Assert.Equal(zaTokens[zaTokens.Length - 3], zaTokens[zaTokens.Length - 1]);
        }

        [Fact]
        public void CancelledSavesReturnFalseAndLeaveNoFile()
        {
            // The worker is cancelled before the save starts, so each writer stops after its first row.
            using (System.ComponentModel.BackgroundWorker cWorker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true })
            {
                // CancellationPending is already true before any save starts.
                // WorkerSupportsCancellation must be true, or CancelAsync would throw.
                cWorker.CancelAsync();
                Datamap cSource = MakeDatamap(9, 7);
                foreach (BFileFormat cFormat in System.Linq.Enumerable.Concat(new BFileFormat[] { new QUAMERA.HMES.FileFormats.Heightmap.TXT(), new PNM { Format = PNM.EPnmFormat.P3 }, new TER(), new ASC_GRD(), new VP4 { ExportSize = VP4.EVP4Size.Custom },
                    new RAW(), new BT(), new HGT(), new BIL(), new FLT(), new GTOPO(), new PNM { Format = PNM.EPnmFormat.P1 }, new PNM { Format = PNM.EPnmFormat.P2 }, new PNM { Format = PNM.EPnmFormat.P5 },
                    new PNM { Format = PNM.EPnmFormat.P6 }, new PNM { Format = PNM.EPnmFormat.P7G }, new PNM { Format = PNM.EPnmFormat.P7RGB }, new PNM { Format = PNM.EPnmFormat.Pf }, new PNM { Format = PNM.EPnmFormat.PF } },
                    // Every LibTIF color format, through the TIF export as the program calls it.
                    System.Linq.Enumerable.Select((TIF.EExportLIBColorFormat[])Enum.GetValues(typeof(TIF.EExportLIBColorFormat)), e => new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB, ExportLIBColorFormat = e })))
                {
                    // For PNM or TIF the format or colour format is appended, for example "PNMP3".
                    // For other types the null-conditional yields null, which concatenates as an
                    // empty string.
                    string zName = cFormat.GetType().Name + (cFormat as PNM)?.Format + (cFormat as TIF)?.ExportLIBColorFormat;
                    string zFilespec = File("cancelled." + zName);
                    // The name goes into the message, so a failure reports which writer returned
                    // true or left a file behind.
                    Assert.False(cFormat.SaveFile(zFilespec, cSource, null, cWorker), zName);
                    Assert.False(System.IO.File.Exists(zFilespec), zName);
                }
            }
        }

        [Fact]
        public void TerrainOfVersion0100SavesAHeaderItsReaderAccepts()
        {
            // A version 0100 terrain has no comment and no thumbnail in its header.
            Datamap cSource = MakeDatamap(8, 6);
            string zFilespec = File("old.tsmap");
            // 256 is 0x0100, the version 0100 of the comment.
            Assert.True(new TSmap { FileVersion = 256 }.SaveFile(zFilespec, cSource, null, null));

            TSmap cReader = new TSmap();
            Assert.True(cReader.GetProperties(zFilespec));
            // The reader must report the older version, not the current one, before loading.
            Assert.Equal(256, cReader.FileVersion);
            Datamap cLoaded = new Datamap();
            Assert.True(cLoaded.Allocate(cReader.Width, cReader.Length));
            Assert.True(cReader.LoadFile(zFilespec, cLoaded, null));
            // A tolerance of 0 requires this older layout to store the heights without loss.
            AssertSame(cSource, cLoaded, 0.0f);
        }

        /// <summary>
        /// The image formats' bitmap overload hands the loaded bitmap to the caller's variable.
        /// </summary>
        [Fact]
        public void ImageBitmapLoadReachesTheCaller()
        {
            // The bitmap is disposed by the using block. The loaded bitmaps are disposed in the
            // loop below.
            using (System.Drawing.Bitmap cSource = new System.Drawing.Bitmap(5, 3))
            {
                string zBmp = File("a.bmp"), zGif = File("a.gif"), zJpg = File("a.jpg"), zPng = File("a.png");
                Assert.True(new BMP().SaveFile(zBmp, cSource, null) && new GIF().SaveFile(zGif, cSource, null));
                Assert.True(new JPG().SaveFile(zJpg, cSource, null) && new PNG().SaveFile(zPng, cSource, null));

                // Each variable starts null and is passed by ref, so only LoadFile can set it to a
                // bitmap.
                System.Drawing.Bitmap cBmp = null, cGif = null, cJpg = null, cPng = null;
                Assert.True(new BMP().LoadFile(zBmp, ref cBmp, null) && new GIF().LoadFile(zGif, ref cGif, null));
                Assert.True(new JPG().LoadFile(zJpg, ref cJpg, null) && new PNG().LoadFile(zPng, ref cPng, null));
                foreach (System.Drawing.Bitmap cLoaded in new[] { cBmp, cGif, cJpg, cPng })
                {
                    // A null variable here would throw, so this also checks that every LoadFile
                    // assigned its variable.
                    Assert.Equal(cSource.Size, cLoaded.Size);
                    cLoaded.Dispose();
                }
            }
        }
    }
}
