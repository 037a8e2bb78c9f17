/*
 * Exercises, as xUnit facts, the number and math helpers, the splitting of arrays into per-thread
 * strips, the bitmap plane and rotation helpers, and several image exports and tile imports. The
 * thread facts change the static Systemx.ThreadCount. Each takes ThreadSettingLock, saves the old
 * count and restores it in a finally block, so a failed assertion still leaves the setting as it
 * was. The file facts write to paths under the temp folder made unique with a fresh Guid, and
 * delete them in finally blocks. The tile facts also change static state (Persist settings,
 * LibTIF.Image geo values, the TerrainStack). Two of them drive private form members through
 * reflection, in the order show, scan or fill, then save or merge.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Windows.Forms;

using BitMiracle.LibTiff.Classic;

using QUAMERA.HMES;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileFormats.Image;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.ImportTile;
using QUAMERA.HMES.Generics;
using QUAMERA.HMES.Settings;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The core number, thread-strip and bitmap classes that the array, filter, device and
    /// channel jobs rest on.
    /// </summary>
    public class CoreMathTests
    {
        // Scaling reads the shared thread setting, so the tests that change it must not overlap.
        private static readonly object ThreadSettingLock = new object();

        [Fact]
        public void ThreadStripsCoverEveryLineOnce()
        {
            // Held for the whole body, so no other thread fact can change the thread count between
            // computing the strips and reading them back.
            lock (ThreadSettingLock)
            {
                // Kept so the finally block can restore whatever count the process had before.
                int iSaved = Systemx.ThreadCount;
                try
                {
                    // Zero is included, so the automatic setting is split the same way as explicit
                    // counts; 64 is more threads than several of the line counts below.
                    foreach (int iThreads in new[] { 0, 1, 3, 8, 64 })
                    {
                        Systemx.ThreadCount = iThreads;
                        // The counts include 1 (a single line for any number of threads), primes
                        // such as 5 and 7, and sizes that are and are not powers of two.
                        foreach (int iLines in new[] { 1, 2, 5, 7, 100, 1023, 4096 })
                        {
                            // Returns the strip count and stores each strip's bounds for the index
                            // calls that follow; the count must be at least 1 and never more than
                            // the number of lines, so no strip is empty.
                            int iStrips = Scaling.CalculateArrayThreadStripProperties(iLines);
                            Assert.InRange(iStrips, 1, iLines);
                            // Tracks where the next strip must begin. Starting at 0 and checking
                            // each start against the previous end proves the strips are
                            // contiguous, with no gap and no overlap.
                            int iNext = 0;
                            int iSmallest = int.MaxValue, iLargest = 0;
                            for (int i = 0; i < iStrips; i++)
                            {
                                // Strip i must begin exactly where strip i - 1 ended, or at 0 for
                                // the first.
                                Assert.Equal(iNext, Scaling.ArrayThreadStripLineStart(i));
                                iNext = Scaling.ArrayThreadStripLineEnd(i);
                                int iCount = Scaling.ArrayThreadStripLineCount(i);
                                Assert.Equal(iNext - Scaling.ArrayThreadStripLineStart(i), iCount);
                                iSmallest = Math.Min(iSmallest, iCount);
                                iLargest = Math.Max(iLargest, iCount);
                            }
                            // After the last strip the running end must reach the line count, so
                            // every line is covered exactly once.
                            Assert.Equal(iLines, iNext);
                            // Strips differ in size by at most one line. For example, 7 lines over
                            // 3 strips must split as 3, 2, 2 or a similar arrangement, never 5, 1,
                            // 1.
                            Assert.InRange(iLargest - iSmallest, 0, 1);
                        }
                    }
                    // After the last pass (64 threads, 4096 lines), strip index 64 must be out of
                    // range, so strip indices stop below that thread count.
                    Assert.Throws<ArgumentOutOfRangeException>(() => Scaling.ArrayThreadStripLineStart(64));
                }
                finally
                {
                    // Restores the saved count even when an assertion above has thrown.
                    Systemx.ThreadCount = iSaved;
                }
            }
        }

        [Fact]
        public void AlignedStripsHoldWholeVectorsAndReachTheEnd()
        {
            lock (ThreadSettingLock)
            {
                int iSaved = Systemx.ThreadCount;
                try
                {
                    // Three threads give three strips, checked by the Equal on the next lines.
                    Systemx.ThreadCount = 3;
                    int iVector = Vector<float>.Count;
                    // Ten whole vectors plus 3 leftover elements, so the length is deliberately
                    // not a multiple of the vector width.
                    int iLength = iVector * 10 + 3;
                    // The aligned variant splits the array so that strip boundaries fall on vector
                    // boundaries.
                    int iStrips = Scaling.CalculateArrayThreadStripPropertiesAligned(iLength);
                    Assert.Equal(3, iStrips);
                    int iNext = 0;
                    for (int i = 0; i < iStrips; i++)
                    {
                        Assert.Equal(iNext, Scaling.ArrayThreadStripLineStart(i));
                        // Every start is a multiple of Vector<float>.Count, so each strip can be
                        // loaded in whole vectors from its start.
                        Assert.Equal(0, Scaling.ArrayThreadStripLineStart(i) % iVector);
                        iNext = Scaling.ArrayThreadStripLineEnd(i);
                        // Only the last strip may hold a partial vector; every earlier strip's
                        // count is a whole number of vectors, so the 3 leftover elements all land
                        // in the final strip.
                        if (i < iStrips - 1) Assert.Equal(0, Scaling.ArrayThreadStripLineCount(i) % iVector);
                    }
                    // The last strip's end must still be the full length, leftover elements
                    // included.
                    Assert.Equal(iLength, iNext);
                    // The vector workers have no scalar tail, so a length that is not a whole
                    // number of vectors must not take the thread-vector path.
                    Assert.False(Scaling.DoUseThreadVectorMethod(Scaling.THREAD_MINIMUM_ELEMENTS + 1));
                }
                finally
                {
                    Systemx.ThreadCount = iSaved;
                }
            }
        }

        [Fact]
        public void ThreadMethodNeedsSeveralThreadsAndALargeArray()
        {
            lock (ThreadSettingLock)
            {
                int iSaved = Systemx.ThreadCount;
                try
                {
                    // With one thread, even a 4096 by 4096 array must stay on the single-threaded
                    // path.
                    Systemx.ThreadCount = 1;
                    Assert.Equal(1, Scaling.GetThreadCount());
                    Assert.False(Scaling.DoUseThreadMethod(4096, 4096));
                    // With four threads the same large array takes the threaded path.
                    Systemx.ThreadCount = 4;
                    Assert.Equal(4, Scaling.GetThreadCount());
                    Assert.True(Scaling.DoUseThreadMethod(4096, 4096));
                    // A 16 by 16 array is too small for the threaded path, even with several
                    // threads.
                    Assert.False(Scaling.DoUseThreadMethod(16, 16));
                    // The two-argument form with THREAD_MINIMUM_ELEMENTS by 1 is expected false,
                    // while the one-argument form with the same element count on the next line is
                    // expected true, so the two forms do not agree at that count.
                    Assert.False(Scaling.DoUseThreadMethod(Scaling.THREAD_MINIMUM_ELEMENTS, 1));
                    Assert.True(Scaling.DoUseThreadMethod(Scaling.THREAD_MINIMUM_ELEMENTS));
                    // Entry 0 is automatic and entry n is n threads, so every stored count is a
                    // valid list position.
                    Systemx.ThreadCount = 0;
                    // A stored count of 0 resolves to the processor count of the machine.
                    Assert.Equal(Environment.ProcessorCount, Scaling.GetThreadCount());
                    // One entry for automatic plus one per processor, but never fewer than two
                    // entries, so a single-processor machine still lists automatic and one thread.
                    Assert.Equal(Math.Max(2, Environment.ProcessorCount + 1), Scaling.GetThreadStringList().Length);
                }
                finally
                {
                    Systemx.ThreadCount = iSaved;
                }
            }
        }

        [Fact]
        public void NumberRulesClampOrderAndRound()
        {
            // Values below the low bound become the low bound; 300 above 255 becomes 255.
            Assert.Equal(0, Numberx.Clamp(-5, 0, 255));
            Assert.Equal(255, Numberx.Clamp(300, 0, 255));
            Assert.Equal(0.5f, Numberx.Clamp(0.5f, 0.0f, 1.0f));
            // Clamp is also callable as an extension method on a double.
            Assert.Equal(100.0, 250.0.Clamp(0.0, 100.0));

            float fLow = 60, fHigh = 20;
            // The values are swapped through ref so that the first holds the smaller (20) and the
            // second the larger (60).
            Numberx.NumericalOrder(ref fLow, ref fHigh);
            Assert.Equal(20, fLow);
            Assert.Equal(60, fHigh);

            // 2.5 rounds up to 3, so this rounding does not send halves to the even neighbour as
            // banker's rounding would.
            Assert.Equal(3, Numberx.ToIntRound(2.5));
            // -2.5 goes to -3, away from zero, rather than truncating to -2.
            Assert.Equal(-3, Numberx.DoubleToInt32(-2.5));
            // 1e12 is beyond the Int32 range and saturates at int.MaxValue instead of wrapping.
            Assert.Equal(int.MaxValue, Numberx.DoubleToInt32(1e12));
            // 36 rounds up to the next multiple of 16, which is 48; an exact multiple such as 48
            // stays as it is.
            Assert.Equal(48, Numberx.RoundUp(36, 16));
            Assert.Equal(48, Numberx.RoundUp(48, 16));
            // 7 / 2 is 3.5, which rounds to 4 instead of truncating to 3.
            Assert.Equal(4, Numberx.IntDivideWithRounding(7, 2));
            // Percent gives the share of a value: 50 percent of 512 is 256. PercentOf goes the
            // other way: 256 of 512 is 50 percent.
            Assert.Equal(256, Numberx.Percent(512, 50));
            Assert.Equal(50.0, Numberx.PercentOf(256, 512));
            // 3601 times 3601 times 2 is 25,934,402, plus 1 is 25,934,403, which is odd; the
            // operands are long.
            Assert.False(Numberx.IsEven(3601L * 3601L * 2L + 1L));
        }

        [Fact]
        public void MathScalarsAndSafeOperations()
        {
            // Low 20, high 60 onto 0..100: 40 becomes (40 - 20) * 2.5 = 50.
            Assert.Equal(2.5f, Mathx.NormalizeScalar(20f, 60f, 0f, 100f));
            // A flat map gives 0 rather than infinity, so (value - low) * scalar stays 0.
            Assert.Equal(0f, Mathx.NormalizeScalar(30f, 30f, 0f, 100f));
            // Low -50, high 50 onto 0..100 has a scalar of 1 but still shifts -50 to 0.
            float[] faSpan = { -50f, 0f, 50f };
            // Rescales the array in place, returning true when it succeeds; with a span of 100
            // over a target of 100, only the shift of -50 changes the values.
            Assert.True(Arrayx.ScaleUnsign(faSpan, -50f, 50f, 100f));
            Assert.Equal(new[] { 0f, 50f, 100f }, faSpan);
            // Normalize onto 20..30 starts at the target minimum, on the plain and the threaded path.
            float[] faSmall = { 0f, 5f, 10f }, faLarge = new float[65536];
            // All 65536 elements are 0 except index 1, so the minimum 0 maps to 20 and the maximum
            // 10 maps to 30.
            faLarge[1] = 10f;
            // The small and the large array are normalized by the same call, so both execution
            // paths must give the same mapping.
            Assert.True(Arrayx.Normalize(faSmall, 20f, 30f) && Arrayx.Normalize(faLarge, 20f, 30f));
            Assert.Equal(new[] { 20f, 25f, 30f }, faSmall);
            // Index 0 and the last index both held the minimum and must both read 20; index 1 held
            // the maximum and reads 30.
            Assert.Equal(new[] { 20f, 30f, 20f }, new[] { faLarge[0], faLarge[1], faLarge[65535] });
            // A source span from 0 to 1 needs a factor of 255 to reach the full 8-bit range.
            Assert.Equal(255.0, Mathx.NormalizeTo8bitScalar(0, 1));
            // Division by zero returns 0 instead of infinity.
            Assert.Equal(0f, Mathx.DivideSafe(1f, 0f));
            // A slightly negative input, such as one left by rounding, gives 0 rather than NaN.
            Assert.Equal(0f, Mathx.SqrtSafe(-0.0001f));
            // The cube root of 8 is 2, compared to five decimal places. An odd root of a negative
            // number keeps the sign, so -8 gives -2.
            Assert.Equal(2f, Mathx.NthRoot(8f, 3), 5);
            Assert.Equal(-2f, Mathx.NthRoot(-8f, 3), 5);
            // Angles are wrapped into the 0 to 360 range: -90 plus 360 is 270.
            Assert.Equal(270f, Mathx.NormalizeDegrees(-90f));
            // 700 is 188 above 512 and 324 below 1024, so the nearer power, 512, is chosen.
            Assert.Equal(512, Mathx.GetNearestPowerOfTwo(700, 32, 16384));
            // 800 is 288 above 512 but only 224 below 1024, so 1024 is chosen.
            Assert.Equal(1024, Mathx.GetNearestPowerOfTwo(800, 32, 16384));
            // Anything past the upper limit of 16384 is capped at that limit.
            Assert.Equal(16384, Mathx.GetNearestPowerOfTwo(100000, 32, 16384));
            // 255 is 2^8 - 1, so it counts as a power of two minus one but not as a power of two.
            Assert.True(Mathx.IsPowerOfTwoMinusOne(255));
            Assert.False(Mathx.IsPowerOfTwo(255));
            // The three-argument Max returns the largest byte.
            Assert.Equal((byte)9, Mathx.Max((byte)3, (byte)9, (byte)5));
        }

        [Fact]
        public void OvalsSpanTheirWidthAndLength()
        {
            // Width 12 and length 4 around (10, 10): radii 6 and 2.
            Datamap cDatamap = new Datamap(20, 20);
            // Draws with value 80 into the map. Array is indexed [y][x], so the checks below move
            // along a row for x and down a column for y.
            new QUAMERA.HMES.Generator.Filled.Oval().Execute(cDatamap, 10, 10, 12, 4, 80f, 0f);
            // x 15 is 5 from the centre, inside the horizontal radius of 6.
            Assert.Equal(80f, cDatamap.Array[10][15]);
            // y 11 is 1 from the centre, inside the vertical radius of 2.
            Assert.Equal(80f, cDatamap.Array[11][10]);
            // y 13 is 3 from the centre, past the radius of 2, so the pixel stays 0.
            Assert.Equal(0f, cDatamap.Array[13][10]);
            // x 16 is exactly 6 from the centre; a point on the radius itself is not filled.
            Assert.Equal(0f, cDatamap.Array[10][16]);
        }

        [Fact]
        public void PolygonFillsOutsideWhenAsked()
        {
            Datamap cDatamap = new Datamap(10, 10);
            // Prefilling with 50 shows that the outside fill overwrites existing heights rather
            // than leaving them.
            cDatamap.Fill(50f);
            // The four corners trace a square from (2, 2) to (7, 7); 80 fills the inside, and with
            // the flag set, 10 fills everything outside.
            new QUAMERA.HMES.Generator.Filled.Polygon().Execute(cDatamap, 2, 2, 7, 2, 7, 7, 2, 7, 80f, true, 10f);
            Assert.Equal(80f, cDatamap.Array[4][4]);
            // Both far corners of the map lie outside the square and read the outside value 10,
            // not the prefilled 50.
            Assert.Equal(10f, cDatamap.Array[0][0]);
            Assert.Equal(10f, cDatamap.Array[9][9]);
        }

        [Fact]
        public void StandardDeviationsHoldSquaresPastTheIntRange()
        {
            // Mean 16383; 65535 - 16383 = 49152, whose square passes Int32.MaxValue.
            Assert.Equal(28377, Arrayx.GetStandardDeviation(new ushort[] { 0, 0, 0, 65535 }));
            // The short series is the ushort series shifted down by 32768, so its spread and
            // deviation are the same.
            Assert.Equal(28377, Arrayx.GetStandardDeviation(new short[] { -32768, -32768, -32768, 32767 }));
            // The same values in each wider signed and unsigned type must give the same result.
            // The expected 28377 matches dividing the summed squares by four, since dividing by
            // three would give about 32767.
            Assert.Equal(28377, Arrayx.GetStandardDeviation(new int[] { 0, 0, 0, 65535 }));
            Assert.Equal(28377, Arrayx.GetStandardDeviation(new uint[] { 0, 0, 0, 65535 }));
            Assert.Equal(28377, Arrayx.GetStandardDeviation(new long[] { 0, 0, 0, 65535 }));
            Assert.Equal(28377, Arrayx.GetStandardDeviation(new ulong[] { 0, 0, 0, 65535 }));
        }

        [Fact]
        public void UShortClampConversionStopsAtTheByteTop()
        {
            byte[] baBytes = new byte[4];
            // The conversion writes into the existing byte array, which has the same length as the
            // source.
            Assert.True(Arrayx.ConvertClamp(new ushort[] { 0, 200, 256, 300 }, baBytes));
            // 256 and 300 saturate at 255 instead of wrapping to 0 and 44.
            Assert.Equal(new byte[] { 0, 200, 255, 255 }, baBytes);
        }

        [Fact]
        public void RandomNumbersIncludeBothBounds()
        {
            // Devices cast GetNumber(0, n - 1) to an enum of n values, so the maximum must be
            // reachable and never exceeded.
            RandomNumber cRandom = new RandomNumber();
            // Records which of the three values appeared at least once.
            bool[] naSeen = new bool[3];
            // 2000 draws over three values make it practically certain that every reachable value
            // turns up.
            for (int i = 0; i < 2000; i++)
            {
                int iValue = cRandom.GetNumber(0, 2);
                Assert.InRange(iValue, 0, 2);
                naSeen[iValue] = true;
            }
            Assert.All(naSeen, b => Assert.True(b));
            // An upper bound of int.MaxValue must work, so the inclusive bound cannot overflow
            // when it is widened by one.
            Assert.InRange(cRandom.GetNumber(0, int.MaxValue), 0, int.MaxValue);
            // Two instances created one after the other are expected to produce different values,
            // so they are not seeded identically.
            Assert.NotEqual(new RandomNumber().GetNumber(0, int.MaxValue), new RandomNumber().GetNumber(0, int.MaxValue));
        }

        [Fact]
        public void GdiImageExportWritesTheHeightsOfTheMap()
        {
            // The image exports' GDI writer saves the bitmap after its buffer was unpinned.
            Datamap cDatamap = new Datamap(64, 48);
            // Heights rise linearly along x from 0 at column 0 to 100 at column 63 and are the
            // same on every row.
            for (int y = 0; y < 48; y++)
                for (int x = 0; x < 64; x++)
                    cDatamap.Array[y][x] = x * 100.0f / 63;
            // A Guid in the name keeps parallel or repeated runs from sharing a file.
            string zFile = Path.Combine(Path.GetTempPath(), "HMES.Tests." + Guid.NewGuid().ToString("N") + ".bmp");
            try
            {
                // Saves as 8-bit grayscale BMP; the last argument is passed as null.
                Assert.True(QUAMERA.HMES.GDIImage.Datamapx.SaveImage(zFile, QUAMERA.HMES.GDIImage.Common.EGDIImageExportFormat.BMP8, cDatamap, ColorComponents.EColorComponent.Grayscale, null));
                using (Bitmap cLoaded = new Bitmap(zFile))
                {
                    // Row 10 is arbitrary, since every row is equal; the lowest height must come
                    // out black (0) and the highest white (255).
                    Assert.Equal(0, cLoaded.GetPixel(0, 10).R);
                    Assert.Equal(255, cLoaded.GetPixel(63, 10).R);
                }
            }
            finally
            {
                // Deletes the temp file even when the save or an assertion failed.
                System.IO.File.Delete(zFile);
            }
        }

        [Fact]
        public void WideTiffExportsWriteTheTopHeightAsTheLargestSample()
        {
            // Export TIF (LIB) at 32 and 64 bits: 100 times the scale, rounded in float, wrapped to the bottom.
            Datamap cDatamap = new Datamap(2, 2);
            // Column 0 of both rows is 0 and column 1 is 100, so the first scanline holds one
            // lowest and one highest sample.
            cDatamap.Array[0][0] = cDatamap.Array[1][0] = 0.0f;
            cDatamap.Array[0][1] = cDatamap.Array[1][1] = 100.0f;
            // Checks the signed 32-bit, unsigned 32-bit and unsigned 64-bit gray formats.
            foreach (var eFormat in new[] { TIF.EExportLIBColorFormat.Gray32S, TIF.EExportLIBColorFormat.Gray32U, TIF.EExportLIBColorFormat.Gray64U })
            {
                string zFile = Path.Combine(Path.GetTempPath(), "HMES.Tests." + Guid.NewGuid().ToString("N") + ".tif");
                try
                {
                    // Selects the LibTiff writer and the sample format for this pass.
                    TIF cTif = new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB, ExportLIBColorFormat = eFormat };
                    Assert.True(cTif.SaveFile(zFile, cDatamap));
                    // Reads the file back with LibTiff itself, independent of the program's TIF
                    // loader.
                    using (Tiff cTiff = Tiff.Open(zFile, "r"))
                    {
                        // ScanlineSize gives the byte length of one row in the file's sample
                        // format.
                        byte[] baRow = new byte[cTiff.ScanlineSize()];
                        Assert.True(cTiff.ReadScanline(baRow, 0));
                        switch (eFormat)
                        {
                            case TIF.EExportLIBColorFormat.Gray32S:
                                // Signed 32-bit: the lowest height must be int.MinValue and the
                                // highest int.MaxValue, at byte offsets 0 and 4.
                                Assert.Equal(new[] { int.MinValue, int.MaxValue }, new[] { BitConverter.ToInt32(baRow, 0), BitConverter.ToInt32(baRow, 4) });
                                break;
                            case TIF.EExportLIBColorFormat.Gray32U:
                                // Unsigned 32-bit spans the full range from 0 to uint.MaxValue.
                                Assert.Equal(new[] { uint.MinValue, uint.MaxValue }, new[] { BitConverter.ToUInt32(baRow, 0), BitConverter.ToUInt32(baRow, 4) });
                                break;
                            default:
                                // 64-bit samples are 8 bytes wide, so the second sample starts at
                                // offset 8.
                                Assert.Equal(new[] { ulong.MinValue, ulong.MaxValue }, new[] { BitConverter.ToUInt64(baRow, 0), BitConverter.ToUInt64(baRow, 8) });
                                break;
                        }
                    }
                }
                finally
                {
                    System.IO.File.Delete(zFile);
                }
            }
        }

        [Fact]
        public void TileImportSavesTiledTifTiles()
        {
            // Tools > Import Tile > Auto Fill, then Save: image tiles are saved through the image format, not the DEM one.
            const BindingFlags PRIVATE = BindingFlags.Instance | BindingFlags.NonPublic;
            string zFolder = Path.Combine(Path.GetTempPath(), "HMES.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zFolder);
            // Sets the static tile layout and file format that the form reads; they are restored
            // in the finally block.
            Persist.TileLayout = (int)ETileLayout.TwoByOne;
            Persist.FileFormat = Persist.EFileFormat.TIF;
            try
            {
                // Writes two 8 by 6 tiles, tile_00 filled with 20 and tile_01 with 80, so the
                // joined map's left and right halves differ.
                for (int iTile = 0; iTile < 2; iTile++)
                    Assert.True(new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB }.SaveFile(Path.Combine(zFolder, "tile_0" + iTile + ".tif"), new Datamap(8, 6, 20.0f + 60.0f * iTile)));
                string zSaved = Path.Combine(zFolder, "joined.tif");
                using (xformImportTile cForm = new xformImportTile())
                {
                    // The form is shown and its messages pumped so that its load handling runs
                    // before the private methods are called.
                    cForm.Show();
                    Application.DoEvents();
                    // Reads the first tile's properties, as choosing that file in the form would.
                    typeof(xformImportTile).GetMethod("GetFileProperties", PRIVATE).Invoke(cForm, new object[] { Path.Combine(zFolder, "tile_00.tif") });
                    // Auto fill must find the second tile from the first tile's name and put it in
                    // slot 1.
                    typeof(xformImportTile).GetMethod("simpleButtonAutoFill_Click", PRIVATE).Invoke(cForm, new object[] { null, EventArgs.Empty });
                    Assert.Equal(Path.Combine(zFolder, "tile_01.tif"), Persist.TileItems[1].Filespec);
                    // Joins the tiles and saves the result to the given path.
                    typeof(xformImportTile).GetMethod("CreateTiledDatamapSave", PRIVATE).Invoke(cForm, new object[] { zSaved });
                    cForm.Close();
                }
                TIF cSaved = new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB };
                Assert.True(cSaved.GetProperties(zSaved));
                // With the two-by-one layout the joined map is two 8-wide tiles side by side: 16
                // wide and 6 long.
                Assert.Equal(16, cSaved.Width);
                Assert.Equal(6, cSaved.Length);
                Datamap cJoined = new Datamap(16, 6);
                Assert.True(cSaved.LoadFile(zSaved, cJoined));
                // On the middle row, the left edge (first tile, 20) must be below the right edge
                // (second tile, 80), so the tiles keep their order.
                Assert.True(cJoined.Array[3][0] < cJoined.Array[3][15]);
            }
            finally
            {
                // Clears every tile slot and resets the static layout and format so later facts do
                // not see this fact's choices.
                for (int i = 0; i < Persist.ITEM_COUNT; i++) Persist.TileItems[i].Clear();
                Persist.TileLayout = (int)ETileLayout.TwoByTwo;
                Persist.FileFormat = Persist.EFileFormat.ASC;
                Directory.Delete(zFolder, true);
            }
        }

        [Fact]
        public void GeoTifMosaicPlacesTilesByTheirPixelScale()
        {
            // Import GeoTIF tiles: two 4 x 4 tiles of half a unit per pixel, side by side at X 0 and 2, scanned twice.
            string zFolder = Path.Combine(Path.GetTempPath(), "HMES.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zFolder);
            // Starts the terrain stack with a new project and clears it, so the merged map is
            // found at item 0.
            QUAMERA.HMES.TerrainStack.Stack.Initialize(null, new Project());
            QUAMERA.HMES.TerrainStack.Stack.Clear(true);
            try
            {
                // A save carries the geo tags of the last TIFF read, so one is read and its scale and tie point changed.
                string zWest = Path.Combine(zFolder, "west.tif"), zEast = Path.Combine(zFolder, "east.tif");
                // Writes a first file only so that its geo tags can be read into the static
                // LibTIF.Image values.
                Assert.True(new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB }.SaveFile(zWest, new Datamap(4, 4, 20.0f)));
                Assert.True(QUAMERA.HMES.LibTIF.Image.GetProperties(zWest));
                // Half a unit per pixel: a tile 4 pixels wide covers 2 units.
                QUAMERA.HMES.LibTIF.Image.PixelScaleX = QUAMERA.HMES.LibTIF.Image.PixelScaleY = 0.5;
                // Rewrites the west tile so that it carries the 0.5 scale.
                Assert.True(new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB }.SaveFile(zWest, new Datamap(4, 4, 20.0f)));
                // Tie point X 2 at half a unit per pixel places the east tile 4 pixels to the
                // right, exactly where the west tile ends.
                QUAMERA.HMES.LibTIF.Image.TiePoint3VectorX = 2.0;
                Assert.True(new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB }.SaveFile(zEast, new Datamap(4, 4, 80.0f)));

                QUAMERA.HMES.ImportTileType.GeoTIFMosaic cMosaic = new QUAMERA.HMES.ImportTileType.GeoTIFMosaic();
                // The same scan sequence runs twice on one object; the count checked after the
                // loop must still be 2, so a rescan does not add the tiles again.
                for (int iScan = 0; iScan < 2; iScan++)
                {
                    Assert.True(cMosaic.GetTIFTileFilespecs(zFolder));
                    Assert.True(cMosaic.GetTIFTileProperties());
                    // Its result is not checked; it runs between reading properties and computing
                    // bounds.
                    cMosaic.ValidateTIFTileProperties();
                    Assert.True(cMosaic.CalculateTIFTileBounds());
                    Assert.True(cMosaic.CalculateTIFTileOffsets());
                }
                Assert.Equal(2, cMosaic.TIFTileListCount);
                Assert.True(cMosaic.AllocateDatamap());
                // Copies both tiles into the allocated map; FinalizeDatamap then places it on the
                // terrain stack.
                Assert.True(cMosaic.CopyTilesToDatamap(null));
                cMosaic.FinalizeDatamap();

                Datamap cMerged = QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap;
                // Two 4-pixel tiles side by side give 8 by 4.
                Assert.Equal(8, cMerged.Width);
                Assert.Equal(4, cMerged.Length);
                // The order in which the files were found is not assumed; the west tile's position
                // in the list is looked up.
                int iWest = Array.IndexOf(cMosaic.TIFFilespecs, zWest);
                Assert.Equal(0, cMosaic.GetTIFTile(iWest).OffsetX);
                // With two tiles, the other index is 1 - iWest, and that tile must sit 4 pixels to
                // the right.
                Assert.Equal(4, cMosaic.GetTIFTile(1 - iWest).OffsetX);
                // Column 3 is the west tile's last (20) and column 4 the east tile's first (80).
                Assert.True(cMerged.Array[2][3] < cMerged.Array[2][4]);
            }
            finally
            {
                // Puts the static geo values back to a scale of 1 and a tie point X of 0, so later
                // TIFF saves do not carry this fact's settings.
                QUAMERA.HMES.LibTIF.Image.PixelScaleX = QUAMERA.HMES.LibTIF.Image.PixelScaleY = 1.0;
                QUAMERA.HMES.LibTIF.Image.TiePoint3VectorX = 0.0;
                Directory.Delete(zFolder, true);
            }
        }

        [Fact]
        public void TifTileMergeWithATileMissingKeepsTheStack()
        {
            // Import TIF tiles: a tile gone between Scan and Merge stops the merge, and the heightmap already there stays.
            const BindingFlags PRIVATE = BindingFlags.Instance | BindingFlags.NonPublic;
            string zFolder = Path.Combine(Path.GetTempPath(), "HMES.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zFolder);
            QUAMERA.HMES.TerrainStack.Stack.Initialize(null, new Project());
            QUAMERA.HMES.TerrainStack.Stack.Clear(true);
            try
            {
                // Each height x * 10 + y is unique, so any change to the map shows up at the
                // probed pixel.
                Datamap cBase = new Datamap(6, 5);
                for (int y = 0; y < 5; y++)
                    for (int x = 0; x < 6; x++)
                        cBase.Array[y][x] = x * 10.0f + y;
                // Places the base map on the stack; it must survive the failed merge.
                Assert.True(QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap.Clone(cBase));
                // The names encode a column and row per tile, two tiles in row 0.
                string zFirst = Path.Combine(zFolder, "map_x0_y0.tif"), zSecond = Path.Combine(zFolder, "map_x1_y0.tif");
                Assert.True(new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB }.SaveFile(zFirst, new Datamap(4, 4, 20.0f)));
                Assert.True(new TIF { ImageAPIToUse = BFileFormatImage.EImageAPI.LIB }.SaveFile(zSecond, new Datamap(4, 4, 80.0f)));
                using (var cForm = new QUAMERA.HMES.ImportTileType.xFormImportTIF())
                {
                    cForm.Show();
                    Application.DoEvents();
                    // Sets the private file path that a file dialog would otherwise supply.
                    cForm.GetType().GetField("m_zFilespec", PRIVATE).SetValue(cForm, zFirst);
                    // Scanning finds both tiles while both files still exist.
                    cForm.GetType().GetMethod("simpleButtonScan_Click", PRIVATE).Invoke(cForm, new object[] { null, EventArgs.Empty });
                    // Removes the second tile after the scan and before the merge.
                    System.IO.File.Delete(zSecond);
                    // The merge must stop on the missing tile without replacing the stack's map.
                    cForm.GetType().GetMethod("MergeTiles", PRIVATE).Invoke(cForm, null);
                    cForm.Close();
                }
                Datamap cStack = QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap;
                // The stack keeps the base map's 6 by 5 size, not the size of a merged tile set.
                Assert.Equal(6, cStack.Width);
                Assert.Equal(5, cStack.Length);
                // Row 3, column 5 holds 5 * 10 + 3 = 53 from the base map.
                Assert.Equal(53.0f, cStack.Array[3][5]);
            }
            finally
            {
                Directory.Delete(zFolder, true);
            }
        }

        [Fact]
        public void SaveBitmapWritesTheFormatOfTheExtension()
        {
            // Tools > Save Colorset Bitmap / Save Vertex Color Bitmap save through this call.
            string zFolder = Path.Combine(Path.GetTempPath(), "HMES.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zFolder);
            try
            {
                using (Bitmap cBitmap = new Bitmap(4, 3, PixelFormat.Format32bppArgb))
                {
                    // One opaque pixel with distinct channels lets the round trip be checked
                    // exactly.
                    cBitmap.SetPixel(1, 2, Color.FromArgb(255, 10, 200, 30));
                    string zPng = Path.Combine(zFolder, "colorset.png");
                    string zBmp = Path.Combine(zFolder, "colorset.bmp");
                    // The same bitmap is saved twice; only the extension differs.
                    Assert.True(Bitmapx.SaveBitmap(cBitmap, zPng));
                    Assert.True(Bitmapx.SaveBitmap(cBitmap, zBmp));
                    using (Bitmap cLoaded = new Bitmap(zPng))
                    {
                        // The .png file must really be PNG, and its pixel must come back
                        // unchanged.
                        Assert.Equal(ImageFormat.Png, cLoaded.RawFormat);
                        Assert.Equal(Color.FromArgb(255, 10, 200, 30).ToArgb(), cLoaded.GetPixel(1, 2).ToArgb());
                    }
                    using (Bitmap cLoaded = new Bitmap(zBmp))
                    {
                        // The .bmp file must be encoded as BMP.
                        Assert.Equal(ImageFormat.Bmp, cLoaded.RawFormat);
                    }
                    Bitmap cNull = null;
                    // A null bitmap returns false rather than throwing.
                    Assert.False(Bitmapx.SaveBitmap(cNull, zPng));
                }
            }
            finally
            {
                Directory.Delete(zFolder, true);
            }
        }

        [Fact]
        public void BitplaneCopiesMoveOnlyTheirPlanes()
        {
            // The channel splitter and combiner build their outputs from these plane copies.
            Bitmap cSource = new Bitmap(2, 2, PixelFormat.Format32bppArgb);
            // Semi-transparent pixel with red 200, green 100 and blue 50.
            cSource.SetPixel(0, 0, Color.FromArgb(128, 200, 100, 50));
            // Opaque black, for the K plane check.
            cSource.SetPixel(1, 1, Color.FromArgb(255, 0, 0, 0));
            Bitmap cTarget = Bitmapx.NewBitmap(2, 2, PixelFormat.Format32bppArgb);
            try
            {
                // Clear and then alpha 255 give an opaque black target, so any later non-zero
                // channel came from a copy.
                Assert.True(Bitmapx.Clear(ref cTarget));
                Assert.True(Bitmapx.FillBitplaneA(ref cTarget, 255));
                Assert.True(Bitmapx.CopyBitplaneR(cSource, ref cTarget));
                // Only red is copied: green and blue stay 0, and alpha stays 255 instead of taking
                // the source's 128.
                Assert.Equal(Color.FromArgb(255, 200, 0, 0).ToArgb(), cTarget.GetPixel(0, 0).ToArgb());

                Assert.True(Bitmapx.CopyBitplaneRtoA(cSource, ref cTarget));
                // The source's red value 200 goes into the target's alpha.
                Assert.Equal(200, cTarget.GetPixel(0, 0).A);

                // Alpha is reset to 255 so the K result below can be compared as an opaque colour.
                Assert.True(Bitmapx.FillBitplaneA(ref cTarget, 255));
                Assert.True(Bitmapx.CopyBitplaneKtoRGB(cSource, ref cTarget));
                // K is 255 minus the largest of R, G and B: 255 - 200 = 55; black gives 255.
                Assert.Equal(Color.FromArgb(255, 55, 55, 55).ToArgb(), cTarget.GetPixel(0, 0).ToArgb());
                // Black has a largest channel of 0, so K is 255 and the pixel turns white.
                Assert.Equal(Color.FromArgb(255, 255, 255, 255).ToArgb(), cTarget.GetPixel(1, 1).ToArgb());

                Bitmap cSmall = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
                // A 1 by 1 source does not match the 2 by 2 target, so the copy refuses with
                // false.
                Assert.False(Bitmapx.CopyBitplaneG(cSmall, ref cTarget));
                cSmall.Dispose();
            }
            finally
            {
                cSource.Dispose();
                // Dispose takes the bitmap by ref and sets the variable to null, which the asserts
                // below the finally block check.
                Bitmapx.Dispose(ref cTarget);
            }
            Assert.Null(cTarget);
            // A null bitmap counts as null or empty.
            Assert.True(Bitmapx.IsNullOrEmpty(ref cTarget));
        }

        [Fact]
        public void RotateAndBytesKeepThePixels()
        {
            Bitmap cBitmap = new Bitmap(3, 2, PixelFormat.Format32bppArgb);
            cBitmap.SetPixel(0, 0, Color.Red);
            cBitmap.SetPixel(2, 1, Color.Blue);
            try
            {
                // Replaces the bitmap through ref with a rotated one; width and height swap from 3
                // by 2 to 2 by 3.
                Assert.True(Bitmapx.Rotate90Clockwise(ref cBitmap));
                // Clockwise: the top-left pixel goes to the top-right, the bottom-right to the
                // bottom-left.
                Assert.Equal(2, cBitmap.Width);
                Assert.Equal(3, cBitmap.Height);
                // Red at (0, 0) moves to (1, 0), the top-right of the new 2-wide bitmap.
                Assert.Equal(Color.Red.ToArgb(), cBitmap.GetPixel(1, 0).ToArgb());
                // Blue at (2, 1) moves to (0, 2), the bottom-left.
                Assert.Equal(Color.Blue.ToArgb(), cBitmap.GetPixel(0, 2).ToArgb());

                byte[] baBytes = Bitmapx.CopyBitmapToByteArray(cBitmap);
                // The byte copy holds whole rows with their padding: stride times height.
                Assert.Equal(Bitmapx.GetStride(cBitmap) * cBitmap.Height, baBytes.Length);
                // Makes a separate bitmap from the rotated one with the same pixels.
                Bitmap cCopy = Bitmapx.NewBitmap(cBitmap);
                Assert.Equal(Color.Red.ToArgb(), cCopy.GetPixel(1, 0).ToArgb());
                Assert.True(Bitmapx.FlipHorizontal(ref cCopy));
                // Flipping the 2-wide copy moves red from x 1 to x 0.
                Assert.Equal(Color.Red.ToArgb(), cCopy.GetPixel(0, 0).ToArgb());
                // The copy is independent of the original.
                Assert.Equal(Color.Red.ToArgb(), cBitmap.GetPixel(1, 0).ToArgb());
                Bitmapx.Dispose(ref cCopy);

                // A 5-byte array does not match the bitmap's size, so it is refused with false.
                Assert.False(Bitmapx.CopyByteArrayToBitmap(new byte[5], ref cBitmap));
            }
            finally
            {
                Bitmapx.Dispose(ref cBitmap);
            }
        }

        [Fact]
        public void SixtyFourBitSamplesWriteTheTopHeightAsTheLargest()
        {
            // The RAW export writes through SaveBinaryFile; at Normal scale the top
            // height 100 maps onto 2^63 or 2^64 in double, just past the type's range.
            Datamap cDatamap = new Datamap();
            // All four samples are the top height of 100.
            Assert.True(cDatamap.Allocate(2, 2, 100.0f));
            MemoryStream cLong = new MemoryStream();
            MemoryStream cULong = new MemoryStream();
            // Intel byte order is little-endian, the same order BitConverter reads on x86 and x64
            // machines.
            cDatamap.SaveBinaryFile(new BinaryWriter(cLong), FileLayout.EByteOrder.Intel, FileLayout.EDataType.Long, QUAMERA.HMES.FileScale.Common.EFileScale.Normal, FileLayout.EOrientation.LeftRightTopBottom, null);
            cDatamap.SaveBinaryFile(new BinaryWriter(cULong), FileLayout.EByteOrder.Intel, FileLayout.EDataType.ULong, QUAMERA.HMES.FileScale.Common.EFileScale.Normal, FileLayout.EOrientation.LeftRightTopBottom, null);
            // The top height must saturate at the largest value of each type instead of
            // overflowing to the bottom of the range.
            Assert.Equal(long.MaxValue, BitConverter.ToInt64(cLong.ToArray(), 0));
            Assert.Equal(ulong.MaxValue, BitConverter.ToUInt64(cULong.ToArray(), 0));
        }
    }
}
