using System;

using QUAMERA.HMES;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The Mapper Explorer's preview, against the web server stand-in (started and pointed at as in WebServerJobsTests):
    /// a Terrarium tile fetched and read through WIC holds the heights the stand-in encoded, not the flat fail-safe fill;
    /// and the free memory its Download is checked against is read from this machine.
    /// </summary>
    public class MapperPreviewTests : IDisposable
    {
        readonly WebServerJobsTests m_cServer = new WebServerJobsTests();

        public void Dispose()
        {
            m_cServer.Dispose();
        }

        [Fact]
        public void PreviewTileDecodesToTheServedHeights()
        {
            Datamap cDatamap = new Datamap(256, 256);

            QUAMERA.HMES.MapperExplorer.Common.FetchTilePng(10, 500, 300);
            Assert.True(QUAMERA.HMES.MapperExplorer.Common.LoadTilePng(cDatamap));

            foreach (int i in new[] { 0, 100, 255 })
            {
                // The stand-in's Terrarium pixel (red * 256 + green + blue / 256 - 32768 metres), as the code reads it.
                double v = WebServer.Tiles.Height(10, 500, 300, 256, i, 255 - i) + 32768;
                float fValue = (int)(v / 256) * 65536.0f + (int)v % 256 * 256.0f + (int)((v - Math.Floor(v)) * 256);
                fValue *= QUAMERA.HMES.Normalmap.Common.Normalize.s_RGB24Bit2Single;
                Assert.Equal(fValue, cDatamap.Array[255 - i][i]);
            }
        }

        [Fact]
        public void DownloadsFreeMemoryCheckReadsThisMachine()
        {
            // Download is refused while the region needs more than the free memory read here.
            QUAMERA.HMES.Platform.Memory.GetProperties();
            Assert.False(QUAMERA.HMES.Platform.Memory.HasErrors);
            Assert.True(QUAMERA.HMES.Platform.Memory.MemoryAvailable > 1L << 20);
        }
    }
}
