using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Editor.Viewport;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The main window as the program starts it (-s), on the tests' thread (Mono posts the background
    /// workers' results to the first thread that ran a form), with its settings in a temporary folder.
    /// The licence and welcome windows, and every dialog a test opens, are handed to OnDialog, and
    /// closed unless it answers them (true).
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "HMES.MainWindowPanelsViewportKeysTests." + Guid.NewGuid().ToString("N"));
        private readonly string[] m_zaHomes = { Environment.GetEnvironmentVariable("XDG_DATA_HOME"), Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") };
        internal readonly xformMain Window;
        public Func<Form, bool> OnDialog;
        // Answers the dialogs; stopped with the window, so that it leaves the next fixture's dialogs alone.
        private readonly System.Windows.Forms.Timer m_cTimer = new System.Windows.Forms.Timer { Interval = 200 };

        public MainWindowFixture()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(m_zFolder, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_zFolder, "config"));
            QUAMERA.HMES.Platform.Startup.DoBypassStartupChecks = true;
            Window = new xformMain();
            HashSet<Form> cAnswered = new HashSet<Form>();
            m_cTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Window && f.Visible && f.Modal && !cAnswered.Contains(f)).ToList())
                {
                    if (OnDialog != null && OnDialog(f)) { cAnswered.Add(f); } else { f.Close(); }
                }
            };
            m_cTimer.Start();
            bool nReady = false;
            Window.Shown += (s, e) => Window.BeginInvoke((Action)(() => nReady = true));
            Window.Show();
            for (DateTime dtEnd = DateTime.Now.AddSeconds(120); !nReady && DateTime.Now < dtEnd;) { Pump(50); }
            Assert.True(nReady, "the main window did not come up");
        }

        public void Pump(int iMilliseconds)
        {
            for (DateTime dtEnd = DateTime.Now.AddMilliseconds(iMilliseconds); DateTime.Now < dtEnd; Thread.Sleep(10)) { Application.DoEvents(); }
        }

        public T Run<T>(Func<T> fWork)
        {
            T tResult = fWork();
            Application.DoEvents();
            return tResult;
        }

        public T Find<T>(string zName, Control cIn = null) where T : Control
        {
            return (cIn ?? Window).Controls.Find(zName, true).OfType<T>().First();
        }

        public void Dispose()
        {
            m_cTimer.Dispose();
            Window.Dispose();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_zaHomes[0]);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_zaHomes[1]);
            try { Directory.Delete(m_zFolder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Jobs of the main window's panels, viewport and keys: the function panel's sheets, the White
    /// Box list, the viewport's objects after a preview dialog, Zoom Extents, menu shortcuts after
    /// a dialog has closed, the window's size and the keyboard after a message box or file dialog.
    /// </summary>
    public class MainWindowPanelsViewportKeysTests : IClassFixture<MainWindowFixture>
    {
        private readonly MainWindowFixture m_cMain;

        public MainWindowPanelsViewportKeysTests(MainWindowFixture cMain)
        {
            m_cMain = cMain;
            m_cMain.OnDialog = null;
        }

        private xUCViewportControl Viewport { get { return m_cMain.Window.dlgViewportControl; } }

        // Clicks a main-window menu item as a user does; a dialog it opens goes to OnDialog.
        private void ClickMenu(string zMenu, string zItem)
        {
            m_cMain.Run(() =>
            {
                ToolStripMenuItem cMenu = AllToolStrips(m_cMain.Window).OfType<MenuStrip>().First().Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == zMenu);
                cMenu.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "").StartsWith(zItem)).PerformClick();
                return true;
            });
        }

        // File > New Project with the dialog's defaults, once: the device and view jobs need a terrain.
        private void NewProject()
        {
            if (m_cMain.Run(() => Viewport.Terrain.IsValid)) { return; }
            m_cMain.OnDialog = f => f is QUAMERA.HMES.Formx.xformNew && Press(f, "simpleButtonOK");
            ClickMenu("File", "New Project");
            m_cMain.OnDialog = null;
            Assert.True(m_cMain.Run(() => Viewport.Terrain.IsValid));
        }

        // Presses a dialog's button once it is enabled (a preview build locks it).
        private static bool Press(Form f, string zButton)
        {
            Button cButton = f.Controls.Find(zButton, true).OfType<Button>().First();
            if (!cButton.Enabled) { return false; }
            cButton.PerformClick();
            return true;
        }

        private static ToolStripItem ToolButton(Control cIn, string zToolTip)
        {
            return AllToolStrips(cIn).SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.ToolTipText == zToolTip);
        }

        private static IEnumerable<ToolStrip> AllToolStrips(Control c)
        {
            foreach (Control k in c.Controls)
            {
                if (k is ToolStrip) { yield return (ToolStrip)k; }
                foreach (ToolStrip t in AllToolStrips(k)) { yield return t; }
            }
        }

        [Fact]
        public void FunctionPanelSheetsLieBesideTheSelectorAfterTheWindowScaled()
        {
            Control cSelector = m_cMain.Find<Control>("panelControlSelectionContainer");
            Control cSheets = m_cMain.Find<Control>("panelControlSheetContainer");
            Control cFunction = m_cMain.Find<Control>("functionControlMain");
            m_cMain.Run(() =>
            {
                // Under Mono's font both parts are scaled beyond their designed 97 and 400 pixels.
                Assert.True(cSelector.Width > 97 && cSheets.Width > 400, cSelector.Width + " " + cSheets.Width);
                Assert.True(cSheets.Left >= cSelector.Right, "sheets at " + cSheets.Left + ", selector to " + cSelector.Right);
                Assert.True(cSheets.Right <= cFunction.ClientSize.Width);
                return true;
            });
        }

        [Fact]
        public void WhiteBoxAddAndDeleteKeepListAndModelInStep()
        {
            m_cMain.Run(() => { m_cMain.Find<CheckBox>("checkButtonLayoutWhiteBox").Checked = true; return true; });
            Control cSheet = m_cMain.Window.Controls.Find("listBoxControlItems", true).First(c => c.Parent is QUAMERA.HMES.Editor.Function.xUCLayoutWhiteBox).Parent;
            ListBox cList = m_cMain.Find<ListBox>("listBoxControlItems", cSheet);
            Func<string, int> Click = zToolTip => m_cMain.Run(() =>
            {
                ToolButton(cSheet, zToolTip).PerformClick();
                Assert.Equal(QUAMERA.HMES.WhiteBox.MeshList.Count, cList.Items.Count);
                return cList.Items.Count;
            });

            Assert.Equal(0, Click("New WhiteBox List"));
            Assert.Equal(1, Click("Add WhiteBox Item"));
            // The selected item's details lie below the list and inside the sheet, where they can be edited.
            Control cDetails = m_cMain.Find<Control>("panelControlContainer", cSheet);
            Assert.True(m_cMain.Run(() => cList.Bottom <= cDetails.Top && cDetails.Bottom <= cSheet.ClientSize.Height), "list to " + cList.Bottom + ", details " + cDetails.Bounds + " in " + cSheet.ClientSize);
            Assert.Equal(2, Click("Add WhiteBox Item"));
            Assert.Equal(1, Click(QUAMERA.HMES.Properties.Resources.z_ToolTip_Delete));
            Assert.Equal(0, Click(QUAMERA.HMES.Properties.Resources.z_ToolTip_Delete));
        }

        [Fact]
        public void ViewportStillDrawsItsObjectsAfterAPreviewDialogCloses()
        {
            NewProject();
            string zBefore = Path.GetTempFileName() + ".png", zAfter = Path.GetTempFileName() + ".png";
            try
            {
                Assert.True(m_cMain.Run(() => Viewport.SaveScreenshot(zBefore)));
                // The dialog closes while the viewport's context is current, as after the viewport has redrawn.
                int iDialogs = 0;
                m_cMain.OnDialog = f =>
                {
                    if (!(f is QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapPerlin)) { return false; }
                    Viewport.MakeCurrentRC(true);
                    return Press(f, "simpleButtonCancel") && ++iDialogs > 0;
                };
                ClickMenu("Noisemap", "Perlin");
                Assert.Equal(1, iDialogs);
                Assert.True(m_cMain.Run(() => Viewport.SaveScreenshot(zAfter)));

                using (Bitmap cBefore = new Bitmap(zBefore))
                using (Bitmap cAfter = new Bitmap(zAfter))
                {
                    // The compass (top right) and the axis icon (bottom left) are display lists of the viewport's context.
                    int iDiffering = 0, iDrawn = 0;
                    foreach (Point cCorner in new[] { new Point(cBefore.Width - 64, 0), new Point(0, cBefore.Height - 64) })
                    {
                        for (int y = cCorner.Y; y < cCorner.Y + 64; y++)
                        {
                            for (int x = cCorner.X; x < cCorner.X + 64; x++)
                            {
                                if (cBefore.GetPixel(x, y) != cAfter.GetPixel(x, y)) { iDiffering++; }
                                if (cBefore.GetPixel(x, y) != cBefore.GetPixel(cCorner.X, cCorner.Y)) { iDrawn++; }
                            }
                        }
                    }
                    Assert.True(iDrawn > 50, "no compass or axis icon before the dialog");
                    Assert.Equal(0, iDiffering);
                }
            }
            finally
            {
                File.Delete(zBefore);
                File.Delete(zAfter);
            }
        }

        [Fact]
        public void ZoomExtentsPutsTheTerrainsEightCornersInView()
        {
            NewProject();
            m_cMain.Run(() =>
            {
                QUAMERA.HMES.OpenGL.Scene.Camera cCamera = Viewport.Camera;
                QUAMERA.HMES.OpenGL.Scene.Terrain cTerrain = Viewport.Terrain;
                Assert.True(cTerrain.IsValid);
                Assert.Equal(QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.Orbit, cCamera.Mode);
                cCamera.Position(-60.0f, 135.0f);
                ToolButton(m_cMain.Window, "Zoom Extents").PerformClick();

                // The orbit camera looks from its position at the origin, Y up, with a vertical field of view.
                double[] daEye = { cCamera.CameraPositionX, cCamera.CameraPositionY, cCamera.CameraPositionZ };
                double dDistance = Math.Sqrt(daEye.Sum(d => d * d));
                double[] daForward = daEye.Select(d => -d / dDistance).ToArray();
                double[] daSide = { -daForward[2], 0.0, daForward[0] };
                double dSide = Math.Sqrt(daSide[0] * daSide[0] + daSide[2] * daSide[2]);
                daSide = daSide.Select(d => d / dSide).ToArray();
                double[] daUp = { daSide[1] * daForward[2] - daSide[2] * daForward[1], daSide[2] * daForward[0] - daSide[0] * daForward[2], daSide[0] * daForward[1] - daSide[1] * daForward[0] };
                double dTanV = Math.Tan(cCamera.PerspectiveViewFOV * Math.PI / 360.0);
                double dTanH = dTanV * Viewport.ViewWidth / Viewport.ViewHeight;
                double dHalfHeight = TerrainProperties.SpacingH * TerrainProperties.ScaleH / 2.0;
                double dLargest = 0.0;
                foreach (double x in new double[] { cTerrain.ExtentsX0, cTerrain.ExtentsX1 })
                foreach (double y in new[] { -dHalfHeight, dHalfHeight })
                foreach (double z in new double[] { cTerrain.ExtentsZ0, cTerrain.ExtentsZ1 })
                {
                    double[] daV = { x - daEye[0], y - daEye[1], z - daEye[2] };
                    double dDepth = daV[0] * daForward[0] + daV[1] * daForward[1] + daV[2] * daForward[2];
                    double dRight = Math.Abs(daV[0] * daSide[0] + daV[2] * daSide[2]) / (dDepth * dTanH);
                    double dAbove = Math.Abs(daV[0] * daUp[0] + daV[1] * daUp[1] + daV[2] * daUp[2]) / (dDepth * dTanV);
                    Assert.True(dDepth > 0 && dRight <= 1.0 && dAbove <= 1.0, "corner " + x + ", " + y + ", " + z + ": " + dRight + ", " + dAbove);
                    dLargest = Math.Max(dLargest, Math.Max(dRight, dAbove));
                }
                // The terrain fills a good part of the view, not a speck in its middle.
                Assert.True(dLargest > 0.4, "largest " + dLargest);
                return true;
            });
        }

        [Fact]
        public void F4AfterADeviceDialogRepeatsTheLastDevice()
        {
            NewProject();
            // Perlin, and generators whose type Repeat once had no case for.
            foreach (var cDevice in new[] { Tuple.Create("Noisemap", "Perlin", typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapPerlin)), Tuple.Create("Generate", "Filled Diamond", typeof(QUAMERA.HMES.Devices.Generators.Filled.xformDiamond)), Tuple.Create("Generate", "Pattern Checker", typeof(QUAMERA.HMES.Devices.Generators.Pattern.xformChecker)) })
            {
                int iPerlinDialogs = 0;
                m_cMain.OnDialog = f => f.GetType() == cDevice.Item3 && Press(f, iPerlinDialogs == 0 ? "simpleButtonOK" : "simpleButtonCancel") && ++iPerlinDialogs > 0;
                ClickMenu(cDevice.Item1, cDevice.Item2);
                Assert.Equal(1, iPerlinDialogs);

                // The keyboard is back at the viewport once the dialog and the progress window have gone.
                m_cMain.Pump(500);
                Assert.True(m_cMain.Run(() => Viewport.Focused), "no control has the keyboard");
                m_cMain.Run(() =>
                {
                    Message cKey = Message.Create(Viewport.Handle, 0x0100, (IntPtr)Keys.F4, IntPtr.Zero);
                    return Viewport.PreProcessMessage(ref cKey);
                });
                Assert.True(2 == iPerlinDialogs, cDevice.Item2 + " not repeated");
            }
        }

        [Fact]
        public void NewProjectKeepsAChangedProjectWhenItsSaveIsCancelled()
        {
            NewProject();
            Project cProject = (Project)typeof(xformMain).GetField("m_cProject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_cMain.Window);
            cProject.IsChanged = true;
            // Cancel at the save prompt; then Yes, and the save file dialog closed without a name.
            foreach (string zAnswer in new[] { "Cancel", "Yes" })
            {
                m_cMain.OnDialog = f =>
                {
                    if (f is QUAMERA.HMES.Formx.xformNew) { return Press(f, "simpleButtonOK"); }
                    Button cButton = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == zAnswer);
                    cButton?.PerformClick();
                    return cButton != null;
                };
                ClickMenu("File", "New Project");
                Assert.True(cProject.IsOpen && cProject.IsChanged, "the changed project was replaced after " + zAnswer);
            }
            cProject.IsChanged = false;
        }

        [Fact]
        public void TextureVertexColourIsKeptAsTheTerrainDrawsItAndReadsBackAsPicked()
        {
            NewProject();
            var cSheet = m_cMain.Find<QUAMERA.HMES.Editor.Function.xUCTerrainMaterialTexture>("xUCTerrainMaterialTexture");
            var cPicker = m_cMain.Find<DevExpress.XtraEditors.ColorPickEdit>("colorPickEditTextureVertexColor", cSheet);
            m_cMain.Run(() => cPicker.Color = Color.FromArgb(255, 200, 0, 0));
            // The terrain puts the value into its vertices as R, G, B, A bytes (ABGR).
            Assert.Equal(0xFF0000C8u, QUAMERA.HMES.Material.Common.TextureVertexColor);
            m_cMain.Run(() => { cSheet.RefreshSheet(); return true; });
            Assert.Equal(Color.FromArgb(255, 200, 0, 0).ToArgb(), cPicker.Color.ToArgb());
            m_cMain.Run(() => { cSheet.ResetSheet(); return true; });
        }

        [Fact]
        public void OmniSpotResetPutsTheLightsBackToTheirDefaults()
        {
            // A light as a loaded project leaves it; the Omni Spot sheet's reset button.
            QUAMERA.HMES.OpenGL.Light.OmniSpot cLight = Viewport.Lights.OmniSpotLight(2);
            m_cMain.Run(() => { cLight.LightDiffuseColor = Color.Red; cLight.LightPositionX = 100.0f; return m_cMain.Find<CheckBox>("checkButtonLightsOmniSpot").Checked = true; });
            Control cSheet = m_cMain.Find<Control>("checkedListBoxControlLights").Parent;
            m_cMain.Run(() => { ToolButton(cSheet, QUAMERA.HMES.Properties.Resources.z_ToolTip_ResetToDefaultSettings).PerformClick(); return true; });
            Assert.Equal(QUAMERA.HMES.OpenGL.Light.OmniSpot.COLOR_DIFFUSE_DEFAULT.ToArgb(), cLight.LightDiffuseColor.ToArgb());
            Assert.Equal(QUAMERA.HMES.OpenGL.Light.OmniSpot.POSITIONX_DEFAULT, cLight.LightPositionX);
        }

        [Fact]
        public void TopologyCutCanBeUndone()
        {
            NewProject();
            const System.Reflection.BindingFlags PRIVATE = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            object cCopy = typeof(QUAMERA.HMES.Editor.Function.xUCTerrainTopology).GetField("m_xUCTerrainTopologyCopy", PRIVATE).GetValue(m_cMain.Find<Control>("xUCTerrainTopology"));
            UndoManager cUndo = m_cMain.Window.dlgUndoManager;
            int iUndo = cUndo.UndoCount;
            m_cMain.Run(() => cCopy.GetType().GetMethod("simpleButtonCut_Click", PRIVATE).Invoke(cCopy, new object[] { null, EventArgs.Empty }));
            // The cut's hole is one step back.
            Assert.Equal(iUndo + 1, cUndo.UndoCount);
            m_cMain.Run(() => cUndo.PopUndo(QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap) && cCopy.GetType().GetMethod("RefreshSheet").Invoke(cCopy, null) == null);
        }

        [Fact]
        public void MainWindowOpensAtLeastAtItsMinimumSizeWithEverySelectorButtonInIt()
        {
            m_cMain.Run(() =>
            {
                // The window settings' default size, 1200 by 720, is below the designed minimum.
                Form cWindow = m_cMain.Window;
                Assert.True(cWindow.Width >= cWindow.MinimumSize.Width && cWindow.Height >= cWindow.MinimumSize.Height, cWindow.Size + " below " + cWindow.MinimumSize);
                Rectangle cClient = cWindow.RectangleToScreen(cWindow.ClientRectangle);
                foreach (CheckBox cButton in m_cMain.Find<Control>("panelControlSelectionContainer").Controls.OfType<CheckBox>())
                {
                    Assert.True(cClient.Contains(cButton.RectangleToScreen(cButton.ClientRectangle)), cButton.Text + " out of the window");
                }
                m_cMain.Find<CheckBox>("checkButtonToolsGIS").Checked = true;
                return true;
            });
            // The minimum grows with the form's font scaling, so the GIS sheet holds its marker buttons.
            m_cMain.Run(() =>
            {
                Control cSheet = m_cMain.Find<QUAMERA.HMES.Editor.Function.xUCToolsGIS>("xUCToolsGIS");
                Rectangle cInside = cSheet.RectangleToScreen(cSheet.ClientRectangle);
                foreach (Control cControl in cSheet.Controls)
                {
                    Assert.True(cInside.Contains(cControl.RectangleToScreen(cControl.ClientRectangle)), cControl.Name + " out of the GIS sheet");
                }
                return true;
            });
        }

        [Fact]
        public void TerrainStatisticsAndGISColumnsFillTheirGrids()
        {
            NewProject();
            foreach (string[] zaSheet in new[] { new[] { "checkButtonTerrainProperties", "gridControlTerrainProperties" }, new[] { "checkButtonToolsGIS", "gridControlProperties" } })
            {
                // Shows the sheet; Refresh is on the Terrain Properties sheet only (a hidden button takes no click).
                m_cMain.Run(() => m_cMain.Find<CheckBox>(zaSheet[0]).Checked = true);
                m_cMain.Run(() => { m_cMain.Find<Button>("simpleButtonStatisticsRefresh").PerformClick(); return true; });
                m_cMain.Pump(200);
                m_cMain.Run(() =>
                {
                    // The shown columns together fill the grid; the hidden ones take none of it.
                    DataGridView cGrid = m_cMain.Find<DataGridView>(zaSheet[1]);
                    int iShown = cGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width);
                    int iFree = cGrid.ClientSize.Width - (cGrid.RowHeadersVisible ? cGrid.RowHeadersWidth : 0) - SystemInformation.VerticalScrollBarWidth - 4;
                    Assert.True(cGrid.Rows.Count > 0 && iShown >= iFree, zaSheet[1] + ": columns " + iShown + " of " + cGrid.ClientSize.Width);
                    return true;
                });
            }
        }

        [Fact]
        public void KeysReachTheViewportAfterAMessageBoxAndAFileDialog()
        {
            NewProject();
            // The user has clicked a selector button, then the viewport.
            m_cMain.Run(() => m_cMain.Find<Control>("checkButtonToolsVBasic").Focus() && Viewport.Focus());
            m_cMain.Pump(200);
            Assert.True(m_cMain.Run(() => Viewport.Focused));
            List<string> cDialogs = new List<string>();
            m_cMain.OnDialog = f => { cDialogs.Add(f.GetType().Name); return false; };

            // The copy to the meshmap ends with a message box; Save Screenshot (F9) asks for the file.
            foreach (string[] zaMenu in new[] { new[] { "Meshmap", "From Datamap" }, new[] { "Tools", "Save Screenshot" } })
            {
                ClickMenu(zaMenu[0], zaMenu[1]);
                m_cMain.Pump(500);
                Assert.True(m_cMain.Run(() => Viewport.Focused), "no keys for the viewport after " + zaMenu[1] + ": " + string.Join(", ", cDialogs));
            }
            Assert.True(cDialogs.Count == 2, string.Join(", ", cDialogs));
        }
    }
}
