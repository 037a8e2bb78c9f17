using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;

using QUAMERA.HMES;
using QUAMERA.HMES.Imagemap;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The jobs that ask web servers, run against the web server stand-in on a free port with the WebServerAddress
    /// setting pointing at it: the update check reads its version, a map tile loads as a picture, and an elevation
    /// tile decodes to the heights it encoded.
    /// </summary>
    public class WebServerJobsTests : IDisposable
    {
        readonly HttpListener m_cServer;

        public WebServerJobsTests()
        {
            TcpListener cFree = new TcpListener(IPAddress.Loopback, 0);
            cFree.Start();
            int iPort = ((IPEndPoint)cFree.LocalEndpoint).Port;
            cFree.Stop();
            m_cServer = WebServer.Program.Start(iPort);
            SetAddress("http://localhost:" + iPort + "/");
        }

        public void Dispose()
        {
            SetAddress("");
            m_cServer.Close();
        }

        static void SetAddress(string zAddress)
        {
            Configuration cConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            cConfig.AppSettings.Settings.Remove("WebServerAddress");
            cConfig.AppSettings.Settings.Add("WebServerAddress", zAddress);
            cConfig.Save();
        }

        [Fact]
        public void UpdateCheckReadsTheServedVersion()
        {
            QUAMERA.HMES.SoftwareUpdate.Common.GetVersionFromInternet();

            Assert.False(QUAMERA.HMES.SoftwareUpdate.Common.IsUpdateError, QUAMERA.HMES.SoftwareUpdate.Common.UpdateErrorMessage);
            Assert.Equal("4.0.24.100", QUAMERA.HMES.SoftwareUpdate.Common.LatestVersion);
            // 4 is above this build's major version, so the code reports an update.
            Assert.True(QUAMERA.HMES.SoftwareUpdate.Common.IsUpdateAvailable);
        }

        [Fact]
        public void MapTileLoadsAsPicture()
        {
            QUAMERA.HMES.TopographyExplorer.Common.TileServer = QUAMERA.HMES.TopographyExplorer.Common.ETileServer.ArcGisTopomap;
            Image cImage = new Image(256, 256);

            Assert.True(QUAMERA.HMES.TopographyExplorer.Common.FetchTile(5, 10, 12));
            Assert.True(QUAMERA.HMES.TopographyExplorer.Common.LoadTile(cImage));

            // A tile that fails to load is filled with one colour (sky blue).
            Assert.True(cImage.Array.SelectMany(a => a).Distinct().Count() > 16);
        }

        [Fact]
        public void ElevationTileDecodesToTheServedHeights()
        {
            Datamap cDatamap = new Datamap(512, 512);

            QUAMERA.HMES.MapperExplorer.Common.FetchTileTif(14, 8000, 5000, false, null);
            Assert.True(QUAMERA.HMES.MapperExplorer.Common.LoadTileTif(cDatamap));

            foreach (int i in new[] { 0, 200, 511 })
            {
                Assert.Equal((float)WebServer.Tiles.Height(14, 8000, 5000, 512, i, 511 - i), cDatamap.Array[511 - i][i]);
            }
        }
    }
}
