using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

using QUAMERA.HMES;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Editor.Function;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.LayerCreator;

using Xunit;

using ESplatBlendMode = QUAMERA.HMES.Splatmap.Common.ESplatBlendMode;
using Stack = QUAMERA.HMES.TerrainStack.Stack;
using StackItem = QUAMERA.HMES.TerrainStack.Item;

namespace HMES.Tests
{
    /// <summary>
    /// The windows that the menus and the terrain stack open: event log viewer, the stack's New
    /// Device and device properties, Layer Creator and the Satmap to Splatmap converter.
    /// </summary>
    public class ControlsWindowsTests : IDisposable
    {
        // The terrain stack and the event log are process-wide, so the tests that use them must
        // not overlap.
        private static readonly object SharedStateLock = new object();

        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "HMES.ControlsWindowsTests." + Guid.NewGuid().ToString("N"));

        public ControlsWindowsTests()
        {
            Directory.CreateDirectory(m_zFolder);
        }

        public void Dispose()
        {
            try { Directory.Delete(m_zFolder, true); } catch (IOException) { }
        }

        private static T FindControl<T>(Control cParent, string zName) where T : Control
        {
            return cParent.Controls.Find(zName, true).OfType<T>().Single();
        }

        private string GrayImage(string zName, int iWidth, int iHeight, int iGray)
        {
            string zFilespec = Path.Combine(m_zFolder, zName);
            using (Bitmap cBitmap = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb))
            {
                for (int y = 0; y < iHeight; y++)
                    for (int x = 0; x < iWidth; x++)
                        cBitmap.SetPixel(x, y, Color.FromArgb(255, iGray, iGray, iGray));
                cBitmap.Save(zFilespec, ImageFormat.Png);
            }
            return zFilespec;
        }

        [Fact]
        public void EventLogViewerListsEntryWrittenThroughDataLog()
        {
            lock (SharedStateLock)
            {
                // DataLog keeps its file in the private data folder, which follows XDG_DATA_HOME
                // here, so the log of this test stays in its temp folder.
                string zSaved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_zFolder);
                try
                {
                    DataLog.IsEventLogEnabled = true;
                    DataLog.Initialize();
                    string zMessage = "Viewer test entry " + Guid.NewGuid().ToString("N");
                    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, "ControlsWindowsTests.Source", zMessage);

                    using (xformEventLogViewer f = new xformEventLogViewer())
                    {
                        f.Show();
                        Application.DoEvents();

                        GridControl cGrid = FindControl<GridControl>(f, "gridControlMain");
                        List<xformEventLogViewer.EventLogItem> listItems = ((IEnumerable<xformEventLogViewer.EventLogItem>)cGrid.DataSource).ToList();
                        xformEventLogViewer.EventLogItem cItem = Assert.Single(listItems, i => i.Message == zMessage);
                        Assert.Equal("ControlsWindowsTests.Source", cItem.Source);
                        Assert.Equal(((int)DataLog.EEventID.Warning_PrivateProfile).ToString("X8"), cItem.EventID);
                        f.Close();
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", zSaved);
                }
            }
        }

        [Fact]
        public void NewDeviceAddsChosenDeviceToStack()
        {
            lock (SharedStateLock)
            {
                if (Stack.Count == 0) Stack.Initialize(null, null);
                Stack.Clear(true);
                Assert.True(Stack.Items[0].Datamap.Allocate(8, 8, 1.0f));

                DeviceManager.EDeviceType eChosen;
                using (xformNewDevice f = new xformNewDevice())
                {
                    f.Show();
                    ListBoxControl cList = FindControl<ListBoxControl>(f, "listBoxControlDevices");
                    object oInvert = cList.Items.Cast<object>().Single(o => ((xformNewDevice.DeviceListItem)o).DeviceType == DeviceManager.EDeviceType.ModifierInvert);
                    cList.SelectedItem = oInvert;
                    FindControl<SimpleButton>(f, "simpleButtonOK").PerformClick();
                    eChosen = f.dlgItemDeviceType;
                }
                Assert.Equal(DeviceManager.EDeviceType.ModifierInvert, eChosen);

                // As the stack's New Device button does with the dialog's answer.
                int iIndex = Stack.Add(eChosen);
                Assert.Equal(1, iIndex);
                Assert.IsType<QUAMERA.HMES.Devices.Modifiers.InvertDevice>(Stack.Items[iIndex].Device);
                Assert.Equal(8, Stack.Items[iIndex].Datamap.Width);
                Stack.Clear(true);
            }
        }

        [Fact]
        public void NewDeviceCancelChoosesNothing()
        {
            using (xformNewDevice f = new xformNewDevice())
            {
                f.Show();
                FindControl<SimpleButton>(f, "simpleButtonCancel").PerformClick();
                Assert.Equal(DeviceManager.EDeviceType.None, f.dlgItemDeviceType);
            }
        }

        [Fact]
        public void DevicePropertiesOkWritesCommentAndGroup()
        {
            StackItem cItem = new StackItem(new QUAMERA.HMES.Devices.Modifiers.InvertDevice());
            cItem.Device.Comment = "old";

            using (xformDeviceProperties f = new xformDeviceProperties())
            {
                f.dlgTerrainStackItemIndex = 3;
                f.dlgTerrainStackItem = cItem;
                f.Show();
                Assert.Equal("old", FindControl<MemoEdit>(f, "memoEditComment").Text);

                FindControl<MemoEdit>(f, "memoEditComment").Text = "ridge pass";
                FindControl<ComboBoxEdit>(f, "comboBoxEditGroup").SelectedIndex = 5;
                FindControl<SimpleButton>(f, "simpleButtonOK").PerformClick();
            }

            Assert.Equal("ridge pass", cItem.Device.Comment);
            Assert.Equal(5, cItem.ItemGroup);
        }

        [Fact]
        public void LayerCreatorSharesCellsByBlendMode()
        {
            // Masks of 80 % and 60 % in list order.
            Item cHigh = xformLayerCreator.LoadItem(GrayImage("high.png", 4, 3, 204));
            Item cLow = xformLayerCreator.LoadItem(GrayImage("low.png", 4, 3, 153));
            Assert.Equal(80.0f, cHigh.Datamap.GetValue(2, 1), 1);
            List<Item> listItems = new List<Item> { cHigh, cLow };

            // Blend scales both down to the whole; Priority lets the first keep its share.
            Assert.True(xformLayerCreator.CreateLayers(listItems, ESplatBlendMode.Blend));
            Assert.Equal(100.0f * 80.0f / 140.0f, cHigh.DatamapOutput.GetValue(1, 2), 1);
            Assert.Equal(100.0f * 60.0f / 140.0f, cLow.DatamapOutput.GetValue(1, 2), 1);

            Assert.True(xformLayerCreator.CreateLayers(listItems, ESplatBlendMode.Priority));
            Assert.Equal(80.0f, cHigh.DatamapOutput.GetValue(0, 0), 1);
            Assert.Equal(20.0f, cLow.DatamapOutput.GetValue(0, 0), 1);

            Assert.True(xformLayerCreator.CreateLayers(listItems, ESplatBlendMode.Solid));
            Assert.Equal(100.0f, cHigh.DatamapOutput.GetValue(3, 2), 1);
            Assert.Equal(0.0f, cLow.DatamapOutput.GetValue(3, 2), 1);

            // Masks of different sizes cannot be layered.
            listItems.Add(xformLayerCreator.LoadItem(GrayImage("other.png", 5, 3, 100)));
            Assert.False(xformLayerCreator.CreateLayers(listItems, ESplatBlendMode.Blend));
        }

        [Fact]
        public void SatmapConvertsToSplatmapPlanes()
        {
            Color[] caPlanes = { Color.FromArgb(70, 100, 40), Color.FromArgb(120, 110, 100), Color.FromArgb(195, 175, 135), Color.FromArgb(240, 240, 240) };
            using (Bitmap cSatmap = new Bitmap(2, 1, PixelFormat.Format32bppArgb))
            {
                cSatmap.SetPixel(0, 0, caPlanes[0]);
                cSatmap.SetPixel(1, 0, caPlanes[3]);

                Assert.True(xformSatmapSplatmap.Convert(cSatmap, caPlanes, ESplatBlendMode.Blend, out Bitmap cSplatmap, out Bitmap cK));
                using (cSplatmap)
                using (cK)
                {
                    // The grass pixel is mostly R, the snow pixel mostly A, and the planes of a
                    // pixel never add up to more than the whole.
                    Color cGrass = cSplatmap.GetPixel(0, 0);
                    Assert.True(cGrass.R > cGrass.G && cGrass.R > cGrass.B && cGrass.R > cGrass.A);
                    Color cSnow = cSplatmap.GetPixel(1, 0);
                    Assert.True(cSnow.A > cSnow.R && cSnow.A > cSnow.G && cSnow.A > cSnow.B);
                    foreach (Color c in new[] { cGrass, cSnow })
                    {
                        Assert.InRange(c.R + c.G + c.B + c.A, 0, 255);
                    }
                    Assert.InRange(cK.GetPixel(0, 0).R, 0, 2);
                }
            }

            Assert.False(xformSatmapSplatmap.Convert(null, caPlanes, ESplatBlendMode.Blend, out _, out _));
        }
    }
}
