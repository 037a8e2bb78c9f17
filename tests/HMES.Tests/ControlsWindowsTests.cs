/*
 * Drives the program's WinForms dialogs directly: each test builds a form, shows it, finds child
 * controls by their designer names, sets values or clicks buttons, and then checks the objects the
 * dialog wrote to. Tests that touch the terrain stack or event log hold SharedStateLock, and the
 * planner test locks the PlannerList type, because those are static. Settings that a test changes
 * are saved first and restored in a finally block. The modifier dialog tests hand each device a 64
 * x 64 sloping terrain through OnTerrain and, where a preview builds, wait for OK to become
 * enabled before pressing it.
 */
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
using DimensionSettings = QUAMERA.HMES.Settings.Dimensions;
using StackItem = QUAMERA.HMES.TerrainStack.Item;
using PlannerList = QUAMERA.HMES.Planner.PlannerList;
using GridSettings = QUAMERA.HMES.Settings.Grids;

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

        /// <summary>
        /// One temp folder per instance, holding the gray test images and the redirected event log.
        /// </summary>
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "HMES.ControlsWindowsTests." + Guid.NewGuid().ToString("N"));

        public ControlsWindowsTests()
        {
            Directory.CreateDirectory(m_zFolder);
        }

        public void Dispose()
        {
            // Only an IOException from the delete is swallowed; any other exception still reaches
            // the test run.
            try { Directory.Delete(m_zFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Searches all nested controls for the name; Single throws when there is no match of type
        /// T or more than one, so a renamed or retyped control fails the test at once.
        /// </summary>
        private static T FindControl<T>(Control cParent, string zName) where T : Control
        {
            return cParent.Controls.Find(zName, true).OfType<T>().Single();
        }

        /// <summary>
        /// Writes an opaque PNG in which every pixel has red, green and blue all equal to iGray,
        /// e.g. 204 is 80 % of 255 and 153 is 60 %.
        /// </summary>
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
                    // Logging is switched on and initialised before the write, under the
                    // redirected data folder.
                    DataLog.IsEventLogEnabled = true;
                    DataLog.Initialize();
                    // A unique message lets the test pick out its own entry among any already in
                    // the log.
                    string zMessage = "Viewer test entry " + Guid.NewGuid().ToString("N");
                    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, "ControlsWindowsTests.Source", zMessage);

                    using (xformEventLogViewer f = new xformEventLogViewer())
                    {
                        f.Show();
                        // Lets the shown form handle its pending window messages before the grid's
                        // data source is read.
                        Application.DoEvents();

                        GridControl cGrid = FindControl<GridControl>(f, "gridControlMain");
                        List<xformEventLogViewer.EventLogItem> listItems = ((IEnumerable<xformEventLogViewer.EventLogItem>)cGrid.DataSource).ToList();
                        // Exactly one entry must carry this test's message.
                        xformEventLogViewer.EventLogItem cItem = Assert.Single(listItems, i => i.Message == zMessage);
                        Assert.Equal("ControlsWindowsTests.Source", cItem.Source);
                        // The event ID is shown as the enum value in eight uppercase hex digits,
                        // e.g. a value of 26 would read 0000001A.
                        Assert.Equal(((int)DataLog.EEventID.Warning_PrivateProfile).ToString("X8"), cItem.EventID);
                        f.Close();
                    }
                }
                finally
                {
                    // Restores the caller's data folder even when an assertion above fails.
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", zSaved);
                }
            }
        }

        [Fact]
        public void NewDeviceAddsChosenDeviceToStack()
        {
            lock (SharedStateLock)
            {
                // Initialises the stack only on first use; clearing then leaves the base item at
                // index 0.
                if (Stack.Count == 0) Stack.Initialize(null, null);
                Stack.Clear(true);
                // The base gets an 8 x 8 map filled with 1.0, and a device added later takes its
                // size from it.
                Assert.True(Stack.Items[0].Datamap.Allocate(8, 8, 1.0f));

                DeviceManager.EDeviceType eChosen;
                using (xformNewDevice f = new xformNewDevice())
                {
                    f.Show();
                    ListBoxControl cList = FindControl<ListBoxControl>(f, "listBoxControlDevices");
                    // Picks the list entry for the Invert modifier; Single fails if it is missing
                    // or listed twice.
                    object oInvert = cList.Items.Cast<object>().Single(o => ((xformNewDevice.DeviceListItem)o).DeviceType == DeviceManager.EDeviceType.ModifierInvert);
                    cList.SelectedItem = oInvert;
                    FindControl<SimpleButton>(f, "simpleButtonOK").PerformClick();
                    // The dialog's answer is read after OK and before the form is disposed.
                    eChosen = f.dlgItemDeviceType;
                }
                Assert.Equal(DeviceManager.EDeviceType.ModifierInvert, eChosen);

                // As the stack's New Device button does with the dialog's answer.
                int iIndex = Stack.Add(eChosen);
                // The new device goes directly above the base, so its index is 1.
                Assert.Equal(1, iIndex);
                Assert.IsType<QUAMERA.HMES.Devices.Modifiers.InvertDevice>(Stack.Items[iIndex].Device);
                // The new item's map follows the base's width of 8.
                Assert.Equal(8, Stack.Items[iIndex].Datamap.Width);
                // Empties the stack again so the next locked test starts from the same state.
                Stack.Clear(true);
            }
        }

        [Fact]
        public void BuildFromDeviceWithTheBaseSelectedBuildsTheItemsBelowIt()
        {
            lock (SharedStateLock)
            {
                if (Stack.Count == 0) Stack.Initialize(null, null);
                Stack.Clear(true);
                // An all-zero base with a single peak of 70 in row 3, column 7;
                // CalculateProperties runs after the edit so the map's computed properties include
                // it.
                Assert.True(Stack.Items[0].Datamap.Allocate(8, 8, 0.0f));
                Stack.Items[0].Datamap.Array[3][7] = 70.0f;
                Stack.Items[0].Datamap.CalculateProperties();
                Assert.Equal(1, Stack.Add(DeviceManager.EDeviceType.ModifierInvert));
                // Clears any error recorded by earlier calls before the build is started.
                ErrorManager.ClearError();

                // As Build from Device [F3] does with the base item, which has no device, selected.
                Stack.Build(Stack.EBuildType.BuildFromCurrentDevice, 0);

                // With the base selected, the Invert item above it must have been built.
                Assert.True(Stack.Items[1].IsItemBuilt);
                Stack.Clear(true);
            }
        }

        [Fact]
        public void PlannerListHoldingTheMostMarkersLoadsBackWhole()
        {
            lock (typeof(PlannerList))
            {
                PlannerList.Clear();
                // Add returns -1 once the list is full, so this loop fills it to exactly
                // MAX_ITEMS.
                while (PlannerList.Add() != -1) { }
                // Naming the last item shows that the final marker also survives the round trip.
                PlannerList.Items[PlannerList.MAX_ITEMS - 1].Name = "Last";

                // As the world file's scene area writes and reads the planner block.
                using (MemoryStream cStream = new MemoryStream())
                {
                    // The writer leaves the stream open so it can be rewound and read; both sides
                    // use ASCII.
                    using (BinaryWriter cWriter = new BinaryWriter(cStream, System.Text.Encoding.ASCII, true))
                        PlannerList.WriteBlock(cWriter);
                    // Clearing before the read means the count checked afterwards comes only from
                    // the block.
                    PlannerList.Clear();
                    cStream.Position = 0;
                    Assert.True(PlannerList.ReadBlock(new BinaryReader(cStream, System.Text.Encoding.ASCII)));
                }

                Assert.Equal(PlannerList.MAX_ITEMS, PlannerList.Count);
                Assert.Equal("Last", PlannerList.Items[PlannerList.MAX_ITEMS - 1].Name);
                PlannerList.Clear();
            }
        }

        [Fact]
        public void NewDeviceCancelChoosesNothing()
        {
            using (xformNewDevice f = new xformNewDevice())
            {
                f.Show();
                FindControl<SimpleButton>(f, "simpleButtonCancel").PerformClick();
                // Cancel leaves the chosen type at None.
                Assert.Equal(DeviceManager.EDeviceType.None, f.dlgItemDeviceType);
            }
        }

        [Fact]
        public void CalculatorShowsTheRunningTotalAndOkReturnsIt()
        {
            using (QUAMERA.HMES.Formx.xformCalculatorPopup f = new QUAMERA.HMES.Formx.xformCalculatorPopup())
            {
                f.Show();
                // Pressing multiply after 5 + 3 shows the running total 8 before any second
                // operand is entered.
                foreach (string zButton in new[] { "Number5", "OperatorAdd", "Number3", "OperatorMultiply" })
                    FindControl<SimpleButton>(f, "simpleButton" + zButton).PerformClick();
                Assert.Equal("8", FindControl<TextEdit>(f, "textEditDisplay").Text);
                FindControl<SimpleButton>(f, "simpleButtonOK").PerformClick();
                // OK returns the displayed total as a long.
                Assert.Equal(8L, f.dlgGetCalculatorResult);
            }
        }

        [Fact]
        public void DevicePropertiesOkWritesCommentAndGroup()
        {
            // The item wraps a fresh device and is not in the stack; the dialog only edits the
            // object it is given.
            StackItem cItem = new StackItem(new QUAMERA.HMES.Devices.Modifiers.InvertDevice());
            cItem.Device.Comment = "old";

            using (xformDeviceProperties f = new xformDeviceProperties())
            {
                f.dlgTerrainStackItemIndex = 3;
                f.dlgTerrainStackItem = cItem;
                f.Show();
                // The dialog opens with the device's existing comment.
                Assert.Equal("old", FindControl<MemoEdit>(f, "memoEditComment").Text);

                FindControl<MemoEdit>(f, "memoEditComment").Text = "ridge pass";
                FindControl<ComboBoxEdit>(f, "comboBoxEditGroup").SelectedIndex = 5;
                FindControl<SimpleButton>(f, "simpleButtonOK").PerformClick();
            }

            // The edits land on the item only once OK is pressed; the group index chosen in the
            // combo box becomes ItemGroup.
            Assert.Equal("ridge pass", cItem.Device.Comment);
            Assert.Equal(5, cItem.ItemGroup);
        }

        [Fact]
        public void GridSettingsResetTheHomeGridOnlyWhenANewDefaultScaleIsSaved()
        {
            // The home grid is changed in place, so its three values and the default scale are
            // saved for the finally block.
            QUAMERA.HMES.OpenGL.Scene.HomeGrid cGrid = GridSettings.HomeGrid;
            GridSettings.EGridDefaultScale eSaved = GridSettings.DefaultScale;
            int[] iaSaved = { cGrid.MajorLinesInterval, cGrid.Size, cGrid.Spacing };
            try
            {
                // A known starting scale, and a spacing of 77 that stands for a user's own choice.
                GridSettings.DefaultScale = GridSettings.EGridDefaultScale.PowerOfTwo;
                cGrid.Spacing = 77;
                using (QUAMERA.HMES.Settings.xUCSettingsGridSnap cSheet = new QUAMERA.HMES.Settings.xUCSettingsGridSnap())
                {
                    // Opening and saving the sheet as it stands keeps the user's home grid.
                    cSheet.SheetInitialize();
                    // Saving without changing the scale must leave the spacing at 77.
                    cSheet.SheetSettingsSave();
                    Assert.Equal(77, cGrid.Spacing);

                    // Choosing Meters and saving resets the spacing to the meter default.
                    FindControl<ComboBoxEdit>(cSheet, "comboBoxEditGrid3DDefaultScale").SelectedIndex = (int)GridSettings.EGridDefaultScale.Meters;
                    cSheet.SheetSettingsSave();
                    Assert.Equal(QUAMERA.HMES.OpenGL.Scene.HomeGrid.SPACING_DEFAULT_MTR, cGrid.Spacing);
                }
            }
            finally
            {
                GridSettings.DefaultScale = eSaved;
                cGrid.MajorLinesInterval = iaSaved[0]; cGrid.Size = iaSaved[1]; cGrid.Spacing = iaSaved[2];
            }
        }

        [Fact]
        public void LayerCreatorSharesCellsByBlendMode()
        {
            // Masks of 80 % and 60 % in list order.
            Item cHigh = xformLayerCreator.LoadItem(GrayImage("high.png", 4, 3, 204));
            Item cLow = xformLayerCreator.LoadItem(GrayImage("low.png", 4, 3, 153));
            // The last argument compares to one decimal place.
            Assert.Equal(80.0f, cHigh.Datamap.GetValue(2, 1), 1);
            List<Item> listItems = new List<Item> { cHigh, cLow };

            // Blend scales both down to the whole; Priority lets the first keep its share.
            Assert.True(xformLayerCreator.CreateLayers(listItems, ESplatBlendMode.Blend));
            // The two masks sum to 140 %, so Blend scales each by 100 / 140: 80 becomes about 57.1
            // and 60 about 42.9.
            Assert.Equal(100.0f * 80.0f / 140.0f, cHigh.DatamapOutput.GetValue(1, 2), 1);
            Assert.Equal(100.0f * 60.0f / 140.0f, cLow.DatamapOutput.GetValue(1, 2), 1);

            Assert.True(xformLayerCreator.CreateLayers(listItems, ESplatBlendMode.Priority));
            // Priority gives the first mask its full 80 and the second only the remaining 20.
            Assert.Equal(80.0f, cHigh.DatamapOutput.GetValue(0, 0), 1);
            Assert.Equal(20.0f, cLow.DatamapOutput.GetValue(0, 0), 1);

            Assert.True(xformLayerCreator.CreateLayers(listItems, ESplatBlendMode.Solid));
            // Solid gives the whole cell to the first mask and nothing to the second.
            Assert.Equal(100.0f, cHigh.DatamapOutput.GetValue(3, 2), 1);
            Assert.Equal(0.0f, cLow.DatamapOutput.GetValue(3, 2), 1);

            // Masks of different sizes cannot be layered.
            listItems.Add(xformLayerCreator.LoadItem(GrayImage("other.png", 5, 3, 100)));
            // A 5 x 3 mask beside 4 x 3 ones makes the whole call return false.
            Assert.False(xformLayerCreator.CreateLayers(listItems, ESplatBlendMode.Blend));
        }

        [Fact]
        public void SatmapConvertsToSplatmapPlanes()
        {
            // Four plane colours, listed in the order of the splatmap's R, G, B and A planes.
            Color[] caPlanes = { Color.FromArgb(70, 100, 40), Color.FromArgb(120, 110, 100), Color.FromArgb(195, 175, 135), Color.FromArgb(240, 240, 240) };
            using (Bitmap cSatmap = new Bitmap(2, 1, PixelFormat.Format32bppArgb))
            {
                // Pixel 0 is exactly the first plane's colour and pixel 1 exactly the last
                // plane's.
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
                    // The second output's red at the first pixel must stay within 0..2.
                    Assert.InRange(cK.GetPixel(0, 0).R, 0, 2);
                }
            }

            // A null satmap returns false instead of throwing.
            Assert.False(xformSatmapSplatmap.Convert(null, caPlanes, ESplatBlendMode.Blend, out _, out _));
        }

        // The modifier dialogs, opened as the Modify menu opens them: on a device that holds the
        // terrain, OK copying the dialog's values into it.
        private static T OnTerrain<T>(T cDevice) where T : QUAMERA.HMES.Devices.BDevice
        {
            // The colour set is initialised before any modifier dialog opens.
            QUAMERA.HMES.Material.Colorset.Initialize();
            Datamap cDatamap = new Datamap();
            // A 64 x 64 ramp where each cell holds x + y, so heights run from 0 to 126; properties
            // are recalculated after filling.
            Assert.True(cDatamap.Allocate(64, 64, 0.0f));
            for (int y = 0; y < 64; y++)
                for (int x = 0; x < 64; x++)
                    cDatamap.Array[y][x] = x + y;
            cDatamap.CalculateProperties();
            cDevice.Datamap = cDatamap;
            return cDevice;
        }

        // OK stays disabled while a preview builds.
        private static void PressOKWhenBuilt(Form cForm)
        {
            SimpleButton cOK = FindControl<SimpleButton>(cForm, "simpleButtonOK");
            // Pumps messages for up to 20 seconds while OK is disabled, then clicks it.
            DateTime dtEnd = DateTime.Now.AddSeconds(20);
            while (!cOK.Enabled && DateTime.Now < dtEnd) Application.DoEvents();
            cOK.PerformClick();
        }

        [Fact]
        public void ResampleDialogOpensWithEveryPresetGroupOn()
        {
            // The six preset group flags are saved so the finally block can put them back.
            bool[] naSaved = { DimensionSettings.PowerOfTwo, DimensionSettings.PowerOfTwoPlus1, DimensionSettings.PowerOfTwoPlus1Intermediate,
                DimensionSettings.CryEngine, DimensionSettings.ShowUnrealEngine, DimensionSettings.UnityEngine };
            void SetGroups(bool[] na)
            {
                DimensionSettings.PowerOfTwo = na[0]; DimensionSettings.PowerOfTwoPlus1 = na[1]; DimensionSettings.PowerOfTwoPlus1Intermediate = na[2];
                DimensionSettings.CryEngine = na[3]; DimensionSettings.ShowUnrealEngine = na[4]; DimensionSettings.UnityEngine = na[5];
            }
            // All six groups are switched on, so the combo box lists every preset.
            SetGroups(new[] { true, true, true, true, true, true });
            try
            {
                using (var f = new QUAMERA.HMES.Devices.Modifiers.xformModifierResample { dlgResampleDevice = OnTerrain(new QUAMERA.HMES.Devices.Modifiers.ResampleDevice()) })
                {
                    f.Show();
                    // Custom, 6 headers, 14 percents, 23 + 23 power-of-two sizes, 9 CryEngine, 7 Unreal, 9 Unity.
                    Assert.Equal(92, FindControl<ComboBoxEdit>(f, "comboBoxEditPresets").Properties.Items.Count);
                    f.Close();
                }
            }
            finally
            {
                SetGroups(naSaved);
            }
        }

        [Fact]
        public void FeedbackDialogAppliesTheFractionalDepthItPreviews()
        {
            var cDevice = OnTerrain(new QUAMERA.HMES.Devices.Modifiers.FeedbackDevice());
            using (var f = new QUAMERA.HMES.Devices.Modifiers.xformModifierFeedback { dlgFeedbackDevice = cDevice })
            {
                f.Show();
                // A fractional depth, checked to reach the device unchanged as 37.5.
                FindControl<SpinEdit>(f, "spinEditDepth").Value = 37.5m;
                PressOKWhenBuilt(f);
            }
            Assert.Equal(37.5f, cDevice.Depth);
        }

        [Fact]
        public void SizeDialogAppliesTheLockedOffsetToBothAxes()
        {
            var cDevice = OnTerrain(new QUAMERA.HMES.Devices.Modifiers.SizeDevice());
            cDevice.NewWidth = cDevice.NewLength = 96;
            using (var f = new QUAMERA.HMES.Devices.Modifiers.xformModifierSize { dlgSizeDevice = cDevice })
            {
                f.Show();
                // Index 9 selects the placement that uses custom offsets.
                FindControl<ComboBoxEdit>(f, "comboBoxEditPlacement").SelectedIndex = 9;
                FindControl<CheckEdit>(f, "checkEditLockCustomOffsets").Checked = true;
                // Only the X offset is set; with the lock checked, Y must take the same 10.
                FindControl<SpinEdit>(f, "spinEditCustomXOffset").Value = 10m;
                PressOKWhenBuilt(f);
            }
            Assert.Equal(10, cDevice.CustomXOffset);
            Assert.Equal(10, cDevice.CustomYOffset);
        }

        [Fact]
        public void EqualizeDialogNodeCountReplacesTheCurvesPoints()
        {
            var cDevice = OnTerrain(new QUAMERA.HMES.Devices.Modifiers.EqualizeDevice());
            using (var f = new QUAMERA.HMES.Devices.Modifiers.xformModifierEqualize { dlgEqualizeDevice = cDevice })
            {
                f.Show();
                // The enum value is used as the combo box index for five nodes.
                FindControl<ComboBoxEdit>(f, "comboBoxEditNodeCount").SelectedIndex = (int)QUAMERA.HMES.Devices.Modifiers.EqualizeDevice.ENodeCount.Five;
                PressOKWhenBuilt(f);
            }
            // After OK the device's curve has exactly five control points.
            Assert.Equal(5, cDevice.SplineCurve.ControlPointsCount);
        }

        [Fact]
        public void DownsampleResetAfterAPresetFreesTheSizeControls()
        {
            using (var f = new QUAMERA.HMES.Devices.Modifiers.xformModifierDownsample { dlgDownsampleDevice = OnTerrain(new QUAMERA.HMES.Devices.Modifiers.DownsampleDevice()) })
            {
                f.Show();
                ComboBoxEdit cPresets = FindControl<ComboBoxEdit>(f, "comboBoxEditPresets");
                // Choosing preset 2 disables the width spin; Reset returns the presets to index 0
                // and enables it again.
                cPresets.SelectedIndex = 2;
                Assert.False(FindControl<SpinEdit>(f, "spinEditWidth").Enabled);
                FindControl<SimpleButton>(f, "simpleButtonReset").PerformClick();
                Assert.Equal(0, cPresets.SelectedIndex);
                Assert.True(FindControl<SpinEdit>(f, "spinEditWidth").Enabled);
                f.Close();
            }
        }

        [Fact]
        public void MirrorDialogPreviewOpensOnTheStoredDirection()
        {
            var cDevice = OnTerrain(new QUAMERA.HMES.Devices.Modifiers.MirrorDevice());
            // The device stores Bottom before the dialog opens, and the preview control must show
            // that direction.
            cDevice.MirrorDirection = QUAMERA.HMES.Modifier.Mirror.EMirrorDirection.Bottom;
            using (var f = new QUAMERA.HMES.Devices.Modifiers.xformModifierMirror { dlgMirrorDevice = cDevice })
            {
                f.Show();
                Assert.Equal(QUAMERA.HMES.Modifier.Mirror.EMirrorDirection.Bottom, FindControl<QUAMERA.HMES.Devices.Modifiers.xUCMirrorPreview>(f, "xUCMirrorPreviewMain").MirrorDirection);
                f.Close();
            }
        }
    }
}
