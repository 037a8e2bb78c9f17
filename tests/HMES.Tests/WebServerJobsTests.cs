using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.Imagemap;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The jobs that ask web servers, run against the web server stand-in on a free port with the WebServerAddress
    /// setting pointing at it: the update check reads its version, a map tile loads as a picture, the Topography
    /// Explorer downloads the tiles of the section shown, and an elevation tile decodes to the heights it encoded.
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
        public void TopographyExplorerDownloadsTheBottomRightSectionOfTheView()
        {
            // The 3x3 section leaves out the view's first column and row of tiles: one view tile is 2^(max - zoom) tiles at
            // the source's maximum zoom (14, or 12 for NatGeo, here the source saved from the last session).
            var aCases = new[]
            {
                new { eServer = QUAMERA.HMES.TopographyExplorer.Common.ETileServer.ArcGisTopomap, iZoom = 13, iX = 100, iY = 200, iMax = 14, iStartX = 202, iStartY = 402, iCount = 6 },
                new { eServer = QUAMERA.HMES.TopographyExplorer.Common.ETileServer.ArcGisNatGeo, iZoom = 12, iX = 1200, iY = 1400, iMax = 12, iStartX = 1201, iStartY = 1401, iCount = 3 },
            };
            string zFilespec = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "HMES.WebServerJobsTests." + Guid.NewGuid().ToString("N") + ".png");
            System.IO.TextWriter cOut = Console.Out;
            System.IO.StringWriter cRequests = new System.IO.StringWriter();
            try
            {
                foreach (var c in aCases)
                {
                    QUAMERA.HMES.TopographyExplorer.Common.TileServer = c.eServer;
                    QUAMERA.HMES.TopographyExplorer.Common.ZoomLevel = c.iZoom;
                    QUAMERA.HMES.TopographyExplorer.Common.TileX = c.iX;
                    QUAMERA.HMES.TopographyExplorer.Common.TileY = c.iY;
                    using (var cForm = new QUAMERA.HMES.TopographyExplorer.xformTopography())
                    {
                        Control cDownload = cForm.Controls.Find("simpleButtonDownload", true).Single();
                        Control cRenderTime = cForm.Controls.Find("labelControlRenderTime", true).Single();
                        Action fWait = () =>
                        {
                            for (int i = 0; i < 6000 && (string.IsNullOrEmpty(cRenderTime.Text) || cRenderTime.Text == "-" || !cDownload.Enabled); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                            Assert.True(cDownload.Enabled, "the fetch did not end");
                        };
                        cForm.Show();
                        fWait();
                        ((ComboBox)cForm.Controls.Find("comboBoxEditSection", true).Single()).SelectedIndex = 4;
                        cForm.Controls.Find("buttonEditOutputImage", true).Single().Text = zFilespec;

                        // The stand-in writes a line for each request it answers.
                        Console.SetOut(System.IO.TextWriter.Synchronized(cRequests));
                        ((DevExpress.XtraEditors.SimpleButton)cDownload).PerformClick();
                        fWait();
                        Console.SetOut(cOut);
                        cForm.Close();
                    }

                    string[] aExpected = (from y in Enumerable.Range(c.iStartY, c.iCount) from x in Enumerable.Range(c.iStartX, c.iCount) select "/tile/" + c.iMax + "/" + y + "/" + x + ".jpg").ToArray();
                    string[] aAsked = Regex.Matches(cRequests.ToString(), @"/tile/\d+/\d+/\d+\.jpg").Cast<Match>().Select(m => m.Value).ToArray();
                    Assert.Equal(aExpected.OrderBy(z => z), aAsked.OrderBy(z => z));
                    cRequests.GetStringBuilder().Clear();
                }
            }
            finally
            {
                Console.SetOut(cOut);
                System.IO.File.Delete(zFilespec);
                QUAMERA.HMES.TopographyExplorer.Common.TileServer = QUAMERA.HMES.TopographyExplorer.Common.ETileServer.ArcGisSatmap;
                QUAMERA.HMES.TopographyExplorer.Common.ZoomLevel = 2;
                QUAMERA.HMES.TopographyExplorer.Common.TileX = 0;
                QUAMERA.HMES.TopographyExplorer.Common.TileY = 0;
            }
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
