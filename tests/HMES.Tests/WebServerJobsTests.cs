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
    /// Explorer downloads the tiles of the section shown and keeps its view inside the map, and an elevation tile decodes
    /// to the heights it encoded.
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

        /// <summary>
        /// The Mapper Explorer's fetch or download has started and ended once its favourites are enabled again.
        /// </summary>
        static void WaitForMapper(Form cMapper)
        {
            Control cFavorites = cMapper.Controls.Find("comboBoxEditFavorites", true).Single();
            for (int i = 0; i < 6000 && (i < 50 || !cFavorites.Enabled); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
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
        public void TopographyExplorerDownloadsTheSectionOfTheView()
        {
            // The bottom-right 3x3 section leaves out the view's first column and row of tiles: one view tile is 2^(max - zoom)
            // tiles at the source's maximum zoom (14, or 12 for NatGeo, here the source saved from the last session). Above
            // that maximum a source tile holds 2^(zoom - max) view tiles per side, so the 4x4 view at zoom 14 is one tile.
            var aCases = new[]
            {
                new { eServer = QUAMERA.HMES.TopographyExplorer.Common.ETileServer.ArcGisTopomap, iZoom = 13, iX = 100, iY = 200, iSection = 4, iMax = 14, iStartX = 202, iStartY = 402, iCount = 6 },
                new { eServer = QUAMERA.HMES.TopographyExplorer.Common.ETileServer.ArcGisNatGeo, iZoom = 12, iX = 1200, iY = 1400, iSection = 4, iMax = 12, iStartX = 1201, iStartY = 1401, iCount = 3 },
                new { eServer = QUAMERA.HMES.TopographyExplorer.Common.ETileServer.ArcGisNatGeo, iZoom = 14, iX = 4800, iY = 5600, iSection = 0, iMax = 12, iStartX = 1200, iStartY = 1400, iCount = 1 },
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
                        ((ComboBox)cForm.Controls.Find("comboBoxEditSection", true).Single()).SelectedIndex = c.iSection;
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
                // The Mapper Explorer's bottom-right 3x3 at zoom 14 leaves out one level-14 tile, its view's first column and row
                // (its first tile is asked once more after the loop).
                if (QUAMERA.HMES.TerrainStack.Stack.Count == 0) QUAMERA.HMES.TerrainStack.Stack.Initialize(null, null);
                QUAMERA.HMES.MapperExplorer.Common.ZoomLevel = 14;
                QUAMERA.HMES.MapperExplorer.Common.TileX = 8000;
                QUAMERA.HMES.MapperExplorer.Common.TileY = 5000;
                using (var cMapper = new QUAMERA.HMES.MapperExplorer.xformMapper())
                {
                    cMapper.Show();
                    WaitForMapper(cMapper);
                    ((ComboBox)cMapper.Controls.Find("comboBoxEditSection", true).Single()).SelectedIndex = 4;
                    Console.SetOut(System.IO.TextWriter.Synchronized(cRequests));
                    ((DevExpress.XtraEditors.SimpleButton)cMapper.Controls.Find("simpleButtonDownload", true).Single()).PerformClick();
                    WaitForMapper(cMapper);
                    Console.SetOut(cOut);
                    cMapper.Close();
                }
                string[] aMapperAsked = Regex.Matches(cRequests.ToString(), @"/geotiff/14/\d+/\d+\.tif").Cast<Match>().Select(m => m.Value).Distinct().ToArray();
                Assert.Equal((from x in Enumerable.Range(8001, 3) from y in Enumerable.Range(5001, 3) select "/geotiff/14/" + x + "/" + y + ".tif").OrderBy(z => z), aMapperAsked.OrderBy(z => z));
            }
            finally
            {
                Console.SetOut(cOut);
                System.IO.File.Delete(zFilespec);
                QUAMERA.HMES.MapperExplorer.Common.ZoomLevel = 2;
                QUAMERA.HMES.MapperExplorer.Common.TileX = 0;
                QUAMERA.HMES.MapperExplorer.Common.TileY = 0;
                QUAMERA.HMES.TopographyExplorer.Common.TileServer = QUAMERA.HMES.TopographyExplorer.Common.ETileServer.ArcGisSatmap;
                QUAMERA.HMES.TopographyExplorer.Common.ZoomLevel = 2;
                QUAMERA.HMES.TopographyExplorer.Common.TileX = 0;
                QUAMERA.HMES.TopographyExplorer.Common.TileY = 0;
            }
        }

        [Fact]
        public void TopographyExplorerKeepsTheViewGridInsideTheMap()
        {
            // The view is 4x4 tiles from its start tile, so the last start is 2^zoom - 4 on each axis. A case's last step asks
            // the sixteen tiles of the start it ends on, or none (east from the last start); past the last start the fourth
            // column or row would ask the last tile again, as the tile fetch keeps indices inside the map.
            string zFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "HMES.WebServerJobsTests." + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(zFolder, "Demenzun Media", "TerreSculptor"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(zFolder, "Demenzun Media", "TerreSculptor", "Mapper Favorites.csv"), "5,31,31,Edge\r\n");
            Func<int, int, int, string[]> fView = (iZoom, iX, iY) => (from y in Enumerable.Range(iY, 4) from x in Enumerable.Range(iX, 4) select "/" + iZoom + "/" + x + "/" + y + ".png").ToArray();
            Func<string, decimal, Action<Form>> fSet = (zName, dValue) => f => ((NumericUpDown)f.Controls.Find(zName, true).Single()).Value = dValue;
            Action<Form> fEast = f => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f.Controls.Find("simpleButtonE", true).Single(), new object[] { EventArgs.Empty });
            Action<Form> fFavorite = f => ((ComboBox)f.Controls.Find("comboBoxEditFavorites", true).Single()).SelectedIndex = 0;
            var aCases = new[]
            {
                new { iZoom = 5, iX = 28, iY = 0, aSteps = new[] { fSet("spinEditTileY", 31) }, aTiles = fView(5, 28, 28) },
                new { iZoom = 5, iX = 0, iY = 28, aSteps = new[] { fSet("spinEditTileX", 31), fEast }, aTiles = new string[0] },
                new { iZoom = 4, iX = 12, iY = 12, aSteps = new[] { fSet("spinEditZoomLevel", 2) }, aTiles = fView(2, 0, 0) },
                new { iZoom = 3, iX = 0, iY = 0, aSteps = new[] { fFavorite }, aTiles = fView(5, 28, 28) },
                new { iZoom = 2, iX = 0, iY = 0, aSteps = new[] { fSet("spinEditLatitude", 0) }, aTiles = fView(2, 0, 0) },
                new { iZoom = 2, iX = 0, iY = 0, aSteps = new[] { fSet("spinEditLongitude", 180) }, aTiles = fView(2, 0, 0) },
            };
            string zSaved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            System.IO.TextWriter cOut = Console.Out;
            System.IO.StringWriter cRequests = new System.IO.StringWriter();
            try
            {
                // The favourites are read from the private data folder, which follows XDG_DATA_HOME under Mono.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", zFolder);
                QUAMERA.HMES.TopographyExplorer.Common.TileServer = QUAMERA.HMES.TopographyExplorer.Common.ETileServer.OpenStreetmap;
                foreach (var c in aCases)
                {
                    QUAMERA.HMES.TopographyExplorer.Common.ZoomLevel = c.iZoom;
                    QUAMERA.HMES.TopographyExplorer.Common.TileX = c.iX;
                    QUAMERA.HMES.TopographyExplorer.Common.TileY = c.iY;
                    using (var cForm = new QUAMERA.HMES.TopographyExplorer.xformTopography())
                    {
                        Control cDownload = cForm.Controls.Find("simpleButtonDownload", true).Single();
                        Control cRenderTime = cForm.Controls.Find("labelControlRenderTime", true).Single();
                        // A fetch disables the form's controls until it ends.
                        Action fWait = () =>
                        {
                            for (int i = 0; i < 6000 && (string.IsNullOrEmpty(cRenderTime.Text) || cRenderTime.Text == "-" || !cDownload.Enabled); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                            Assert.True(cDownload.Enabled, "the fetch did not end");
                        };
                        cForm.Show();
                        fWait();
                        foreach (Action<Form> fStep in c.aSteps)
                        {
                            cRequests.GetStringBuilder().Clear();
                            Console.SetOut(System.IO.TextWriter.Synchronized(cRequests));
                            fStep(cForm);
                            fWait();
                            Console.SetOut(cOut);
                        }
                        cForm.Close();
                    }

                    string[] aAsked = Regex.Matches(cRequests.ToString(), @"/\d+/\d+/\d+\.png").Cast<Match>().Select(m => m.Value).ToArray();
                    Assert.Equal(c.aTiles.OrderBy(z => z), aAsked.OrderBy(z => z));
                }
                // The Mapper Explorer's view is 4x4 tiles too, and it places the same favourite at the same last start.
                using (var cMapper = new QUAMERA.HMES.MapperExplorer.xformMapper())
                {
                    cMapper.Show();
                    WaitForMapper(cMapper);
                    fFavorite(cMapper);
                    WaitForMapper(cMapper);
                    Assert.Equal(new decimal[] { 28, 28 }, new[] { "spinEditTileX", "spinEditTileY" }.Select(z => ((NumericUpDown)cMapper.Controls.Find(z, true).Single()).Value));
                    cMapper.Close();
                }
            }
            finally
            {
                Console.SetOut(cOut);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", zSaved);
                System.IO.Directory.Delete(zFolder, true);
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
