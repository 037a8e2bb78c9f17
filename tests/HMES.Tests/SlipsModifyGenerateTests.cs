using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

using QUAMERA.HMES;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Devices.Modifiers;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// Modify > Resample, Generate > Pattern Brick, the -c command from an .asc file and
    /// Meshmap > From Datamap, each as its handler runs it, on small maps.
    /// </summary>
    public class SlipsModifyGenerateTests
    {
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
            Datamap cDatamap = Run4JobsTests.NewDatamap((x, y) => (x + y) * 100.0f / 26.0f, 16, 12);

            Run(new ResampleDevice { ResampleWidth = 32, ResampleLength = 24 }, cDatamap);

            Assert.Equal(0.0f, cDatamap.Low);
            Assert.Equal(100.0f, cDatamap.High, 3);
        }

        [Fact]
        public void PatternBrickWithTheDefaultsCompletesOnA32By32Map()
        {
            Datamap cDatamap = Run4JobsTests.NewDatamap((x, y) => 0.0f, 32, 32);

            Run(new DeviceManager().GeneratorPatternBrickDevice, cDatamap);

            // Bricks at 65 inside the frame, the inner lines at 35 run up to the far edge.
            Assert.Equal(65.0f, cDatamap.Array[6][6]);
            Assert.Equal(35.0f, cDatamap.Array[26][20]);
            Assert.Equal(35.0f, cDatamap.Array[31][31]);
        }

        [Fact]
        public void PatternBrickSingleWithLinesTwentyThickCompletesOnA128By128Map()
        {
            Datamap cDatamap = Run4JobsTests.NewDatamap((x, y) => 0.0f, 128, 128);
            var cDevice = new DeviceManager().GeneratorPatternBrickDevice;
            cDevice.BrickStyle = QUAMERA.HMES.Generator.Pattern.Common.EBrickStyle.Single;
            cDevice.LineThickness = 20;

            Run(cDevice, cDatamap);

            // A brick at 65 below the top frame; the last inner joint band ends at the last row.
            Assert.Equal(65.0f, cDatamap.Array[25][25]);
            Assert.Equal(35.0f, cDatamap.Array[100][64]);
            Assert.Equal(35.0f, cDatamap.Array[127][64]);
        }

        [Fact]
        public void ConvertFromAscToR32fReturnsZeroWithTheHeights()
        {
            string zFolder = Path.Combine(Path.GetTempPath(), "hmes-asc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zFolder);
            try
            {
                string zAsc = Path.Combine(zFolder, "map.asc");
                File.WriteAllText(zAsc, "ncols 4\nnrows 3\nxllcorner 0\nyllcorner 0\ncellsize 1\nNODATA_value -9999\n0 10 20 30\n40 50 60 70\n80 90 100 110\n");
                string zExe = Path.Combine(Path.GetDirectoryName(typeof(SlipsModifyGenerateTests).Assembly.Location), "HMES.exe");
                var cInfo = new ProcessStartInfo("mono", "\"" + zExe + "\" -c \"" + zAsc + "\" r32f") { UseShellExecute = false };

                using (var cProcess = Process.Start(cInfo))
                {
                    Assert.True(cProcess.WaitForExit(120000));
                    Assert.Equal(0, cProcess.ExitCode);
                }

                // The heights 0..110 are spread over 0..1 in row order.
                byte[] abData = File.ReadAllBytes(Path.Combine(zFolder, "map.r32"));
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
            Datamap cDatamap = Run4JobsTests.NewDatamap((x, y) => x + 2.0f * y, 6, 4);
            Meshmap cMesh = new Meshmap();

            for (int i = 0; i < 2; i++)
            {
                cMesh.AllocateVertices(cDatamap.Width, cDatamap.Length);
                cMesh.AllocateTriangles(cDatamap.Width, cDatamap.Length);
                cMesh.FromDatamap(cDatamap);
            }

            Assert.Equal(6 * 4, cMesh.VerticesCount);
            Assert.Equal(5 * 3 * 2, cMesh.TrianglesCount);
        }
    }
}
