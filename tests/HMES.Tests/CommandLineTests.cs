/*
 * Runs HMES.exe under mono as a separate process and checks its exit codes and the files it leaves
 * behind. Each test gets its own temp folder and, through WritePng16, a small 16-bit grayscale PNG
 * whose heights are all distinct, so a flip or a swapped axis changes what is read back. ReadPng16
 * and the TIFF reader compare the program's output with the same Height formula, allowing one unit
 * of rounding.
 */
using System;
using System.Diagnostics;
using System.IO;
using BitMiracle.LibTiff.Classic;
using Hjg.Pngcs;
using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The command-line jobs, run through the program's own start (HMES.exe under mono).
    /// </summary>
    public class CommandLineTests : IDisposable
    {
        /// <summary>
        /// Width and length in pixels of the test map; W * L - 1 = 34 is the largest height index.
        /// </summary>
        private const int W = 7, L = 5;
        /// <summary>
        /// A fresh folder name per instance, so tests running side by side never share files.
        /// </summary>
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "hmes-cli-" + Guid.NewGuid().ToString("N"));

        public CommandLineTests() { Directory.CreateDirectory(m_zFolder); }

        /// <summary>
        /// Removes the folder and everything in it; a failed delete is ignored so cleanup never
        /// fails a test.
        /// </summary>
        public void Dispose() { try { Directory.Delete(m_zFolder, true); } catch { } }

        /// <summary>
        /// Numbers the pixels 0..34 column by column and spreads them over 0..65535, e.g. Height(1,
        /// 0) = 5 * 65535 / 34 = 9637 and Height(6, 4) = 34 * 65535 / 34 = 65535.
        /// </summary>
        private static int Height(int x, int y) => (x * L + y) * 65535 / (W * L - 1);

        private static int Run(params string[] azArgs)
        {
            string zExe = Path.Combine(Path.GetDirectoryName(typeof(CommandLineTests).Assembly.Location), "HMES.exe");
            // Each argument is wrapped in double quotes so a path with spaces stays one argument.
            var cInfo = new ProcessStartInfo("mono", "\"" + zExe + "\" " + string.Join(" ", Array.ConvertAll(azArgs, a => "\"" + a + "\"")))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            using (var cProcess = Process.Start(cInfo))
            {
                // Output and error text are read and discarded; only the exit code is checked.
                cProcess.StandardOutput.ReadToEnd();
                cProcess.StandardError.ReadToEnd();
                // Fails the test if the program has not exited within 120 seconds.
                Assert.True(cProcess.WaitForExit(120000));
                return cProcess.ExitCode;
            }
        }

        private string WritePng16()
        {
            string zFilespec = Path.Combine(m_zFolder, "map.png");
            // W columns, L rows, 16 bits, no alpha, grayscale, not indexed; an existing file is
            // overwritten.
            var cWriter = FileHelper.CreatePngWriter(zFilespec, new ImageInfo(W, L, 16, false, true, false), true);
            for (int y = 0; y < L; y++)
            {
                var aiRow = new int[W];
                for (int x = 0; x < W; x++) aiRow[x] = Height(x, y);
                cWriter.WriteRow(aiRow, y);
            }
            cWriter.End();
            return zFilespec;
        }

        private static int[,] ReadPng16(string zFilespec)
        {
            var cReader = FileHelper.CreatePngReader(zFilespec);
            // Indexed [x, y] to match Height(x, y), not in row order.
            var aiValues = new int[cReader.ImgInfo.Cols, cReader.ImgInfo.Rows];
            for (int y = 0; y < cReader.ImgInfo.Rows; y++)
            {
                var cLine = cReader.ReadRowInt(y);
                for (int x = 0; x < cReader.ImgInfo.Cols; x++) aiValues[x, y] = cLine.Scanline[x];
            }
            cReader.End();
            return aiValues;
        }

        [Fact]
        public void ConvertWritesTheOtherFormatWithTheSameHeights()
        {
            string zPng = WritePng16();

            // Converts to 16-bit unsigned TIFF and expects exit code 0.
            Assert.Equal(0, Run("-c", zPng, "tif16u"));

            string zTif = Path.ChangeExtension(zPng, ".tif");
            using (Tiff cTiff = Tiff.Open(zTif, "r"))
            {
                Assert.Equal(W, cTiff.GetField(TiffTag.IMAGEWIDTH)[0].ToInt());
                Assert.Equal(L, cTiff.GetField(TiffTag.IMAGELENGTH)[0].ToInt());
                Assert.Equal(16, cTiff.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt());
                var abLine = new byte[cTiff.ScanlineSize()];
                for (int y = 0; y < L; y++)
                {
                    cTiff.ReadScanline(abLine, y);
                    for (int x = 0; x < W; x++)
                        Assert.InRange(BitConverter.ToUInt16(abLine, x * 2) - Height(x, y), -1, 1);
                }
            }
            // Converting leaves the source file in place.
            Assert.True(File.Exists(zPng));
        }

        [Fact]
        public void EditFlipsInPlaceAndKeepsABackup()
        {
            string zPng = WritePng16();
            byte[] abOriginal = File.ReadAllBytes(zPng);

            Assert.Equal(0, Run("-e", zPng, "-fliphorz"));

            int[,] aiFlipped = ReadPng16(zPng);
            for (int y = 0; y < L; y++)
                for (int x = 0; x < W; x++)
                    Assert.InRange(aiFlipped[x, y] - Height(W - 1 - x, y), -1, 1);
            // The backup is the edited path with the BAK extension appended, and it must match the
            // original byte for byte.
            string zBackup = zPng + QUAMERA.HMES.FileFilter.FileTypeExtension(QUAMERA.HMES.FileFilter.EFileType.BAK);
            Assert.Equal(abOriginal, File.ReadAllBytes(zBackup));
        }

        [Fact]
        public void ACommandLineThatIsNotUnderstoodReturnsOne()
        {
            string zPng = WritePng16();

            Assert.Equal(1, Run("-zz"));
            Assert.Equal(1, Run("-c", Path.Combine(m_zFolder, "missing.png"), "tif16u"));
            Assert.Equal(1, Run("-e", zPng, "-sideways"));
            // A resample size that is not a number is refused, not converted at a size of zero.
            Assert.Equal(1, Run("-c", zPng, "tif16u", "-r4xfour"));
            // None of the refused runs may leave a converted file behind.
            Assert.False(File.Exists(Path.ChangeExtension(zPng, ".tif")));
        }
    }
}
