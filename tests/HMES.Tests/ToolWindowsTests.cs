/*
 * Drives the HMES tool windows through their real forms: each test sets its input, shows the form,
 * pumps the message loop with Application.DoEvents, finds controls by name and asserts on their
 * state. The Bitplane Creator tests each write a temporary PNG mask and invoke the form's private
 * handlers by reflection, as a user's drop or click would. They then poll until the mask file edit
 * is enabled again, which the tests use as the sign that the form's worker run has ended. The tile
 * importer test changes the static Persist state and puts it back in a finally block.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.BitplaneCreator;
using QUAMERA.HMES.ImportTile;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The tile importer's grid: the layout chosen decides which tiles are used, and the swaps
    /// move tiles only among those. The Bitplane Creator's masks and the GIS enum tag editor.
    /// </summary>
    public class ToolWindowsTests
    {
        /// <summary>
        /// The tile importer reads its layout and file names from the static Persist state, so the
        /// test fills that state before it builds the form.
        /// </summary>
        [Fact]
        public void TileLayoutNamesColumnsThenRowsAndSwapStaysInsideIt()
        {
            // OneByTwo is one column of two rows, so the tiles in use are 0 and 5 (index = row * 5 + column).
            for (int i = 0; i < Persist.ITEM_COUNT; i++) Persist.TileItems[i].Clear();
            // Set before the form is constructed so that the grid the form builds follows this
            // layout and not the one left from an earlier run.
            Persist.TileLayout = (int)ETileLayout.OneByTwo;
            Persist.TileItems[0].Filespec = "north.asc";
            Persist.TileItems[5].Filespec = "south.asc";
            try
            {
                using (xformImportTile cForm = new xformImportTile())
                {
                    cForm.Show();
                    // Showing the form and pumping once lets its load handlers fill the grid
                    // before any control is inspected.
                    Application.DoEvents();
                    // Find searches all nested children; Single throws if the name is missing or
                    // occurs twice, so a renamed control fails here rather than at an assert.
                    TileControl cTiles = (TileControl)cForm.Controls.Find("tileControlMain", true).Single();
                    TileItem[] aItems = cTiles.Groups["TileGroupMain"].Items.ToArray();
                    // The second element of a tile shows the file name without its extension, so
                    // "north.asc" appears as "north".
                    Assert.Equal("north", aItems[0].Elements[1].Text);
                    Assert.Equal("south", aItems[5].Elements[1].Text);
                    // Tile 1 lies outside the one-column layout, so it gets no text at all.
                    Assert.Null(aItems[1].Elements[1].Text);

                    ((SimpleButton)cForm.Controls.Find("simpleButtonSwapVert", true).Single()).PerformClick();

                    // The vertical swap exchanges the two rows of column 0, which are indices 0
                    // and 5, and it changes the persisted file names, not only the display.
                    Assert.Equal("south.asc", Persist.TileItems[0].Filespec);
                    Assert.Equal("north.asc", Persist.TileItems[5].Filespec);
                    // aItems was captured before the click, so these texts show that the existing
                    // tiles are updated in place.
                    Assert.Equal("south", aItems[0].Elements[1].Text);
                    Assert.Equal("north", aItems[5].Elements[1].Text);
                    cForm.Close();
                }
            }
            finally
            {
                // Clearing every item and going back to TwoByTwo leaves Persist in a known state
                // for tests that run later in the same process.
                for (int i = 0; i < Persist.ITEM_COUNT; i++) Persist.TileItems[i].Clear();
                Persist.TileLayout = (int)ETileLayout.TwoByTwo;
            }
        }

        /// <summary>
        /// An 8x4 mask is used because a quarter turn would make it 4x8, while a horizontal flip
        /// keeps its size.
        /// </summary>
        [Fact]
        public void BitplaneCreatorKeepsRotateOffForANonSquareMask()
        {
            // The GUID in "N" form gives a unique name, so test runs sharing the temp folder don't
            // overwrite each other's masks.
            string zFilespec = Path.Combine(Path.GetTempPath(), "HMES.ToolWindowsTests." + Guid.NewGuid().ToString("N") + ".png");
            // The bitmap is disposed as soon as it is saved, so the file is closed before the form
            // opens it.
            using (Bitmap cBitmap = new Bitmap(8, 4, PixelFormat.Format32bppArgb)) cBitmap.Save(zFilespec, ImageFormat.Png);
            try
            {
                using (xformBitplaneCreator cForm = new xformBitplaneCreator())
                {
                    cForm.Show();
                    Application.DoEvents();
                    // This edit is disabled while a run is in progress, and waiting for it to
                    // become enabled marks the end of the load.
                    Control cFile = cForm.Controls.Find("buttonEditMask1File", true).Single();
                    // The mask is dropped on its picture, which loads it on the form's worker.
                    typeof(xformBitplaneCreator).GetMethod("pictureEditMask1_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(cForm, new object[] { null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { zFilespec }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                    // The wait gives up after 500 rounds of 10 ms, about five seconds, and the
                    // following assert reports the timeout.
                    for (int i = 0; i < 500 && !cFile.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }

                    Assert.True(cFile.Enabled, "the load did not end");
                    Assert.Equal(zFilespec, cFile.Text);
                    // Rotate must stay disabled for the non-square mask, while flip, which keeps
                    // the size, is enabled.
                    Assert.False(cForm.Controls.Find("simpleButtonMask1Rotate90", true).Single().Enabled);
                    Assert.True(cForm.Controls.Find("simpleButtonMask1FlipHorizontal", true).Single().Enabled);
                    cForm.Close();
                }
            }
            finally
            {
                File.Delete(zFilespec);
            }
        }

        [Fact]
        public void BitplaneCreatorFormatChangeInTheAViewStartsNoViewRun()
        {
            string zFilespec = Path.Combine(Path.GetTempPath(), "HMES.ToolWindowsTests." + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap cBitmap = new Bitmap(4, 4, PixelFormat.Format32bppArgb)) cBitmap.Save(zFilespec, ImageFormat.Png);
            try
            {
                using (xformBitplaneCreator cForm = new xformBitplaneCreator())
                {
                    cForm.Show();
                    Application.DoEvents();
                    Control cFile = cForm.Controls.Find("buttonEditMask1File", true).Single();
                    typeof(xformBitplaneCreator).GetMethod("pictureEditMask1_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(cForm, new object[] { null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { zFilespec }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                    for (int i = 0; i < 500 && !cFile.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    ((CheckButton)cForm.Controls.Find("checkButtonOutputViewA", true).Single()).Checked = true;
                    // Checking the A view starts a run of its own, so the test waits a second time
                    // before it changes the format.
                    for (int i = 0; i < 500 && !cFile.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    Assert.True(cFile.Enabled, "the A view did not end");

                    // The change empties the form and puts the view back to RGB; no view run may start on the output it drops.
                    ((ComboBoxEdit)cForm.Controls.Find("comboBoxEditSettingsFormat", true).Single()).SelectedIndex = 0;

                    // No messages are pumped after the selection change, so this reads the state
                    // right after the change handler returns.
                    Assert.True(cFile.Enabled, "a view run started on the dropped output");
                    Assert.True(((CheckButton)cForm.Controls.Find("checkButtonOutputViewRGB", true).Single()).Checked);
                    // An empty mask path shows that the format change emptied the form.
                    Assert.Equal(string.Empty, cFile.Text);
                    cForm.Close();
                }
            }
            finally
            {
                File.Delete(zFilespec);
            }
        }

        [Fact]
        public void BitplaneCreatorReleasesThePreviewsItReplaces()
        {
            string zFilespec = Path.Combine(Path.GetTempPath(), "HMES.ToolWindowsTests." + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap cBitmap = new Bitmap(4, 4, PixelFormat.Format32bppArgb)) cBitmap.Save(zFilespec, ImageFormat.Png);
            // Reading Width on a disposed GDI+ image throws ArgumentException; a live image never
            // has a negative width, so the lambda returns false for it.
            Func<Image, bool> fDisposed = cImage => { try { return cImage.Width < 0; } catch (ArgumentException) { return true; } };
            try
            {
                using (xformBitplaneCreator cForm = new xformBitplaneCreator())
                {
                    cForm.Show();
                    Application.DoEvents();
                    Control cFile = cForm.Controls.Find("buttonEditMask1File", true).Single();
                    PictureEdit cMask1 = (PictureEdit)cForm.Controls.Find("pictureEditMask1", true).Single();
                    PictureEdit cOutput = (PictureEdit)cForm.Controls.Find("pictureEditOutput", true).Single();
                    // Each step calls a form handler as the user's drop, click or delete does and waits for its run to end.
                    Action<string, EventArgs> fRun = (zHandler, cArgs) =>
                    {
                        // The sender is passed as null. GetMethod returns null if the handler is
                        // renamed, which makes Invoke throw.
                        typeof(xformBitplaneCreator).GetMethod(zHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cForm, new object[] { null, cArgs });
                        for (int i = 0; i < 500 && !cFile.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                        Assert.True(cFile.Enabled, zHandler + " did not end");
                    };
                    // The same drop arguments are reused for the mask 1 and mask 2 drops.
                    DragEventArgs cDrop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { zFilespec }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                    fRun("pictureEditMask1_DragDrop", cDrop);

                    // Flip: both the mask's and the output's old previews are let go; the new ones stay usable.
                    Image cOldMask = cMask1.Image, cOldOutput = cOutput.Image;
                    fRun("simpleButtonMask1FlipHorizontal_Click", EventArgs.Empty);
                    // Both old references must be disposed, so a flip that replaced only one of
                    // the two previews fails here.
                    Assert.True(fDisposed(cOldMask) && fDisposed(cOldOutput), "a flip kept its old previews");
                    Assert.False(fDisposed(cMask1.Image) || fDisposed(cOutput.Image));

                    // Load and delete of another mask each replace the output preview.
                    cOldOutput = cOutput.Image;
                    fRun("pictureEditMask2_DragDrop", cDrop);
                    Assert.True(fDisposed(cOldOutput), "a load kept the old output preview");
                    cOldOutput = cOutput.Image;
                    // The second button of the mask 2 file edit is pressed, which the test treats
                    // as deleting that mask.
                    fRun("buttonEditMask2File_ButtonClick", new ButtonPressedEventArgs(((ButtonEdit)cForm.Controls.Find("buttonEditMask2File", true).Single()).Properties.Buttons[1]));
                    Assert.True(fDisposed(cOldOutput), "a delete kept the old output preview");
                    // After all of these steps the current output preview must still be usable.
                    Assert.False(fDisposed(cOutput.Image));
                    cForm.Close();
                }
            }
            finally
            {
                File.Delete(zFilespec);
            }
        }

        [Fact]
        public void BitplaneCreatorRefusesADropWhileALoadRuns()
        {
            string zFilespec = Path.Combine(Path.GetTempPath(), "HMES.ToolWindowsTests." + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap cBitmap = new Bitmap(4, 4, PixelFormat.Format32bppArgb)) cBitmap.Save(zFilespec, ImageFormat.Png);
            try
            {
                using (xformBitplaneCreator cForm = new xformBitplaneCreator())
                {
                    cForm.Show();
                    Application.DoEvents();
                    Control cFile1 = cForm.Controls.Find("buttonEditMask1File", true).Single();
                    Control cFile2 = cForm.Controls.Find("buttonEditMask2File", true).Single();
                    Action<string> fDrop = zHandler => typeof(xformBitplaneCreator).GetMethod(zHandler, BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(cForm, new object[] { null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { zFilespec }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

                    // The mask pictures take drops while the form is disabled; a second drop during the first load is not started.
                    fDrop("pictureEditMask1_DragDrop");
                    // This call follows the first drop without pumping, so it arrives while the
                    // first load is still running.
                    fDrop("pictureEditMask2_DragDrop");
                    for (int i = 0; i < 500 && !cFile1.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    Assert.True(cFile1.Enabled, "the load did not end");
                    Assert.Equal(zFilespec, cFile1.Text);
                    // The second drop is not queued: even after the first load has ended, mask 2
                    // has no file.
                    Assert.Equal(string.Empty, cFile2.Text);

                    // Once the load has ended the same drop loads.
                    fDrop("pictureEditMask2_DragDrop");
                    for (int i = 0; i < 500 && !cFile2.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    Assert.Equal(zFilespec, cFile2.Text);
                    // A loaded mask also shows its picture, not only the path in the file edit.
                    Assert.NotNull(((PictureEdit)cForm.Controls.Find("pictureEditMask2", true).Single()).Image);
                    cForm.Close();
                }
            }
            finally
            {
                File.Delete(zFilespec);
            }
        }

        /// <summary>
        /// The editor is set up the way a caller would set it: tag name, list of allowed values,
        /// then the current value.
        /// </summary>
        [Fact]
        public void GisEnumTagEditorStartsAtTheCallersValueSoOKKeepsIt()
        {
            using (QUAMERA.HMES.GIS.xformTagEditorEnum cForm = new QUAMERA.HMES.GIS.xformTagEditorEnum())
            {
                cForm.dlgTagName = "CoordRefSystem";
                cForm.dlgTagEnumList = QUAMERA.HMES.GIS.Common.CoordRefSystemList;
                // The caller's value is set before Show, so the form can select it when it opens.
                cForm.dlgTagValue = (int)QUAMERA.HMES.GIS.Common.ECoordRefSystem.Meters;
                cForm.Show();
                Application.DoEvents();
                ((SimpleButton)cForm.Controls.Find("simpleButtonOK", true).Single()).PerformClick();

                // The form is shown modeless here, so DialogResult comes only from the OK button's
                // own handling.
                Assert.Equal(DialogResult.OK, cForm.DialogResult);
                // OK without any change must hand the caller's value back unchanged.
                Assert.Equal((int)QUAMERA.HMES.GIS.Common.ECoordRefSystem.Meters, cForm.dlgTagValue);
            }
        }
    }
}
