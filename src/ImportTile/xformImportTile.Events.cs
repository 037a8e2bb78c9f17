/*
 * Handles the tile-import dialog's events. Tile slots in Persist.TileItems are filled by browsing
 * or auto-fill, rearranged by mirror swaps, and then combined into a tiled datamap, either on OK
 * or into a file chosen by Save. The slots are addressed row by row with a stride of five, so
 * index 10 is row 2, column 0. The first slot's filespec, width and length are cached in
 * m_zFirstFilespec, m_iFirstTileWidth and m_iFirstTileLength; auto-fill searches that filespec's
 * folder, and OK builds output only when the width is nonzero. m_nDoBlockEvents is raised around
 * code-driven control changes so the layout combo's handler does not clear and rebuild the grid a
 * second time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using static QUAMERA.HMES.Datamap;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Formx;
using QUAMERA.HMES.GIS;
using QUAMERA.HMES.Statistics;
using Hjg.Pngcs;
using Common = QUAMERA.HMES.GIS.Common;
using FileInfo = System.IO.FileInfo;
using Convert = System.Convert;

namespace QUAMERA.HMES.ImportTile
{
    public partial class xformImportTile : XtraForm
    {
        #region Form Events

        /// <summary>
        /// Runs once when the form loads and fills the tile controls from the stored tile list.
        /// </summary>
        private void xformTileImport_Load(object sender, EventArgs e)
        {
            // The flag stays raised while the controls are filled, so any layout-combo change this
            // triggers returns early instead of clearing the tile list it is being filled from.
            m_nDoBlockEvents = true;
            UpdateTilesFromTileList();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Once the form is on screen, the current cursor is set back to the default.
        /// </summary>
        private void xformTileImport_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closes the dialog in every case; the tiled datamap is built only when a first tile with
        /// a nonzero width has been loaded.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (m_iFirstTileWidth != 0)
            {
                // The merged datamap is built first; after that the low and high file-scale values
                // are published to ScaleValues and Common.GetFileScaleValues is called.
                CreateTiledDatamap();
                // Both fields are copied before Common.GetFileScaleValues runs, so that call reads
                // the range gathered for these tiles.
                ScaleValues.LowValue = m_fFileScaleLowest;
                ScaleValues.HighValue = m_fFileScaleHighest;
                Common.GetFileScaleValues();
            }

            Close();
        }

        /// <summary>
        /// Closes without building anything; the tile list in Persist is left as it is.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Resets the dialog to an empty grid with the fixed layout index 6 and clears every
        /// preview and readout label.
        /// </summary>
        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex below would fire the combo's change handler; the raised flag
            // makes that handler return, and the same reset steps are then run here once.
            m_nDoBlockEvents = true;
            Persist.TileLayout = 6;
            comboBoxEditTileLayout.SelectedIndex = Persist.TileLayout;

            ClearItemList();
            // ClearItemList, SetTileLayout and SetTilePropertiesForEnabled run in the same order
            // as in the combo handler, so both paths reach the same state.
            SetTileLayout();
            SetTilePropertiesForEnabled();

            // Each preview slot's datamap is released, up to TILE_COUNT, not only the slots the
            // new layout uses.
            for (int i = 0; i < TILE_COUNT; i++)
            {
                ReleaseTilePreviewDatamap(i);
            }

            // The readouts and warnings are emptied because they describe tiles that are no longer
            // in the list.
            labelControlVoidCountValue.Text = null;
            labelControlTileFilespecValue.Text = null;
            labelControlTileDimensionsValue.Text = null;
            labelControlTileRangeValue.Text = null;
            labelControlAllTileRangeValue.Text = null;
            labelControlWarningDimensions.Visible = false;
            labelControlWarningRange.Visible = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Clears only the currently selected tile; the layout and the other tiles stay as they
        /// are.
        /// </summary>
        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            ClearItem();
        }

        /// <summary>
        /// Mirrors the grid left to right by swapping the items in each used row, column c with
        /// column (columns − 1 − c). The first number in the layout name is the column count and
        /// the second is the row count.
        /// </summary>
        private void simpleButtonSwapHorz_Click(object sender, EventArgs e)
        {
            // Example for FourByTwo: in row 0, 0↔3 and 1↔2; in row 1 (base index 5), 5↔8 and 6↔7.
            // With five columns the middle column 2 stays put, and with three columns column 1
            // does.
            switch ((ETileLayout)Persist.TileLayout)
            {
                case ETileLayout.TwoByOne:
                    Persist.TileItems[0].Swap(Persist.TileItems[1]);
                    break;
                case ETileLayout.TwoByTwo:
                    Persist.TileItems[00].Swap(Persist.TileItems[01]);
                    Persist.TileItems[05].Swap(Persist.TileItems[06]);
                    break;
                case ETileLayout.TwoByThree:
                    Persist.TileItems[00].Swap(Persist.TileItems[01]);
                    Persist.TileItems[05].Swap(Persist.TileItems[06]);
                    Persist.TileItems[10].Swap(Persist.TileItems[11]);
                    break;
                case ETileLayout.TwoByFour:
                    Persist.TileItems[00].Swap(Persist.TileItems[01]);
                    Persist.TileItems[05].Swap(Persist.TileItems[06]);
                    Persist.TileItems[10].Swap(Persist.TileItems[11]);
                    Persist.TileItems[15].Swap(Persist.TileItems[16]);
                    break;
                case ETileLayout.TwoByFive:
                    Persist.TileItems[00].Swap(Persist.TileItems[01]);
                    Persist.TileItems[05].Swap(Persist.TileItems[06]);
                    Persist.TileItems[10].Swap(Persist.TileItems[11]);
                    Persist.TileItems[15].Swap(Persist.TileItems[16]);
                    Persist.TileItems[20].Swap(Persist.TileItems[21]);
                    break;
                case ETileLayout.ThreeByOne:
                    Persist.TileItems[0].Swap(Persist.TileItems[2]);
                    break;
                case ETileLayout.ThreeByTwo:
                    Persist.TileItems[00].Swap(Persist.TileItems[02]);
                    Persist.TileItems[05].Swap(Persist.TileItems[07]);
                    break;
                case ETileLayout.ThreeByThree:
                    Persist.TileItems[00].Swap(Persist.TileItems[02]);
                    Persist.TileItems[05].Swap(Persist.TileItems[07]);
                    Persist.TileItems[10].Swap(Persist.TileItems[12]);
                    break;
                case ETileLayout.ThreeByFour:
                    Persist.TileItems[00].Swap(Persist.TileItems[02]);
                    Persist.TileItems[05].Swap(Persist.TileItems[07]);
                    Persist.TileItems[10].Swap(Persist.TileItems[12]);
                    Persist.TileItems[15].Swap(Persist.TileItems[17]);
                    break;
                case ETileLayout.ThreeByFive:
                    Persist.TileItems[00].Swap(Persist.TileItems[02]);
                    Persist.TileItems[05].Swap(Persist.TileItems[07]);
                    Persist.TileItems[10].Swap(Persist.TileItems[12]);
                    Persist.TileItems[15].Swap(Persist.TileItems[17]);
                    Persist.TileItems[20].Swap(Persist.TileItems[22]);
                    break;
                case ETileLayout.FourByOne:
                    Persist.TileItems[00].Swap(Persist.TileItems[03]);
                    Persist.TileItems[01].Swap(Persist.TileItems[02]);
                    break;
                case ETileLayout.FourByTwo:
                    Persist.TileItems[00].Swap(Persist.TileItems[03]);
                    Persist.TileItems[01].Swap(Persist.TileItems[02]);
                    Persist.TileItems[05].Swap(Persist.TileItems[08]);
                    Persist.TileItems[06].Swap(Persist.TileItems[07]);
                    break;
                case ETileLayout.FourByThree:
                    Persist.TileItems[00].Swap(Persist.TileItems[03]);
                    Persist.TileItems[01].Swap(Persist.TileItems[02]);
                    Persist.TileItems[05].Swap(Persist.TileItems[08]);
                    Persist.TileItems[06].Swap(Persist.TileItems[07]);
                    Persist.TileItems[10].Swap(Persist.TileItems[13]);
                    Persist.TileItems[11].Swap(Persist.TileItems[12]);
                    break;
                case ETileLayout.FourByFour:
                    Persist.TileItems[00].Swap(Persist.TileItems[03]);
                    Persist.TileItems[01].Swap(Persist.TileItems[02]);
                    Persist.TileItems[05].Swap(Persist.TileItems[08]);
                    Persist.TileItems[06].Swap(Persist.TileItems[07]);
                    Persist.TileItems[10].Swap(Persist.TileItems[13]);
                    Persist.TileItems[11].Swap(Persist.TileItems[12]);
                    Persist.TileItems[15].Swap(Persist.TileItems[18]);
                    Persist.TileItems[16].Swap(Persist.TileItems[17]);
                    break;
                case ETileLayout.FourByFive:
                    Persist.TileItems[00].Swap(Persist.TileItems[03]);
                    Persist.TileItems[01].Swap(Persist.TileItems[02]);
                    Persist.TileItems[05].Swap(Persist.TileItems[08]);
                    Persist.TileItems[06].Swap(Persist.TileItems[07]);
                    Persist.TileItems[10].Swap(Persist.TileItems[13]);
                    Persist.TileItems[11].Swap(Persist.TileItems[12]);
                    Persist.TileItems[15].Swap(Persist.TileItems[18]);
                    Persist.TileItems[16].Swap(Persist.TileItems[17]);
                    Persist.TileItems[20].Swap(Persist.TileItems[23]);
                    Persist.TileItems[21].Swap(Persist.TileItems[22]);
                    break;
                case ETileLayout.FiveByOne:
                    Persist.TileItems[00].Swap(Persist.TileItems[04]);
                    Persist.TileItems[01].Swap(Persist.TileItems[03]);
                    break;
                case ETileLayout.FiveByTwo:
                    Persist.TileItems[00].Swap(Persist.TileItems[04]);
                    Persist.TileItems[01].Swap(Persist.TileItems[03]);
                    Persist.TileItems[05].Swap(Persist.TileItems[09]);
                    Persist.TileItems[06].Swap(Persist.TileItems[08]);
                    break;
                case ETileLayout.FiveByThree:
                    Persist.TileItems[00].Swap(Persist.TileItems[04]);
                    Persist.TileItems[01].Swap(Persist.TileItems[03]);
                    Persist.TileItems[05].Swap(Persist.TileItems[09]);
                    Persist.TileItems[06].Swap(Persist.TileItems[08]);
                    Persist.TileItems[10].Swap(Persist.TileItems[14]);
                    Persist.TileItems[11].Swap(Persist.TileItems[13]);
                    break;
                case ETileLayout.FiveByFour:
                    Persist.TileItems[00].Swap(Persist.TileItems[04]);
                    Persist.TileItems[01].Swap(Persist.TileItems[03]);
                    Persist.TileItems[05].Swap(Persist.TileItems[09]);
                    Persist.TileItems[06].Swap(Persist.TileItems[08]);
                    Persist.TileItems[10].Swap(Persist.TileItems[14]);
                    Persist.TileItems[11].Swap(Persist.TileItems[13]);
                    Persist.TileItems[15].Swap(Persist.TileItems[19]);
                    Persist.TileItems[16].Swap(Persist.TileItems[18]);
                    break;
                case ETileLayout.FiveByFive:
                    Persist.TileItems[00].Swap(Persist.TileItems[04]);
                    Persist.TileItems[01].Swap(Persist.TileItems[03]);
                    Persist.TileItems[05].Swap(Persist.TileItems[09]);
                    Persist.TileItems[06].Swap(Persist.TileItems[08]);
                    Persist.TileItems[10].Swap(Persist.TileItems[14]);
                    Persist.TileItems[11].Swap(Persist.TileItems[13]);
                    Persist.TileItems[15].Swap(Persist.TileItems[19]);
                    Persist.TileItems[16].Swap(Persist.TileItems[18]);
                    Persist.TileItems[20].Swap(Persist.TileItems[24]);
                    Persist.TileItems[21].Swap(Persist.TileItems[23]);
                    break;
                // Single-column layouts have nothing to mirror left to right, so the tile list is
                // unchanged; the first-tile cache and redraw below still run.
                case ETileLayout.OneByOne:
                    break;
                case ETileLayout.OneByTwo:
                    break;
                case ETileLayout.OneByThree:
                    break;
                case ETileLayout.OneByFour:
                    break;
                case ETileLayout.OneByFive:
                    break;
            }

            // A swap may have moved a different file into slot 0, so the cached first-tile
            // filespec and size are reread. OK's width check and auto-fill's search folder depend
            // on them.
            m_zFirstFilespec = Persist.TileItems[0].Filespec;
            m_iFirstTileWidth = Persist.TileItems[0].Width;
            m_iFirstTileLength = Persist.TileItems[0].Length;

            // Redraws the tile controls from the reordered list; without this the display would
            // still show the old order.
            UpdateTilesFromTileList();
        }

        /// <summary>
        /// Mirrors the grid top to bottom by swapping row r with row (rows − 1 − r), column by
        /// column, each row being five indices apart.
        /// </summary>
        private void simpleButtonSwapVert_Click(object sender, EventArgs e)
        {
            // Example for OneByFour: 0↔15 swaps rows 0 and 3, and 5↔10 swaps rows 1 and 2. For
            // five rows the middle row (base 10) stays. Layouts with a single row have no case
            // here and leave the list unchanged.
            switch ((ETileLayout)Persist.TileLayout)
            {
                case ETileLayout.OneByTwo:
                    Persist.TileItems[00].Swap(Persist.TileItems[05]);
                    break;
                case ETileLayout.OneByThree:
                    Persist.TileItems[00].Swap(Persist.TileItems[10]);
                    break;
                case ETileLayout.OneByFour:
                    Persist.TileItems[00].Swap(Persist.TileItems[15]);
                    Persist.TileItems[05].Swap(Persist.TileItems[10]);
                    break;
                case ETileLayout.OneByFive:
                    Persist.TileItems[00].Swap(Persist.TileItems[20]);
                    Persist.TileItems[05].Swap(Persist.TileItems[15]);
                    break;
                case ETileLayout.TwoByTwo:
                    Persist.TileItems[00].Swap(Persist.TileItems[05]);
                    Persist.TileItems[01].Swap(Persist.TileItems[06]);
                    break;
                case ETileLayout.TwoByThree:
                    Persist.TileItems[00].Swap(Persist.TileItems[10]);
                    Persist.TileItems[01].Swap(Persist.TileItems[11]);
                    break;
                case ETileLayout.TwoByFour:
                    Persist.TileItems[00].Swap(Persist.TileItems[15]);
                    Persist.TileItems[05].Swap(Persist.TileItems[10]);
                    Persist.TileItems[01].Swap(Persist.TileItems[16]);
                    Persist.TileItems[06].Swap(Persist.TileItems[11]);
                    break;
                case ETileLayout.TwoByFive:
                    Persist.TileItems[00].Swap(Persist.TileItems[20]);
                    Persist.TileItems[05].Swap(Persist.TileItems[15]);
                    Persist.TileItems[01].Swap(Persist.TileItems[21]);
                    Persist.TileItems[06].Swap(Persist.TileItems[16]);
                    break;
                case ETileLayout.ThreeByTwo:
                    Persist.TileItems[00].Swap(Persist.TileItems[05]);
                    Persist.TileItems[01].Swap(Persist.TileItems[06]);
                    Persist.TileItems[02].Swap(Persist.TileItems[07]);
                    break;
                case ETileLayout.ThreeByThree:
                    Persist.TileItems[00].Swap(Persist.TileItems[10]);
                    Persist.TileItems[01].Swap(Persist.TileItems[11]);
                    Persist.TileItems[02].Swap(Persist.TileItems[12]);
                    break;
                case ETileLayout.ThreeByFour:
                    Persist.TileItems[00].Swap(Persist.TileItems[15]);
                    Persist.TileItems[05].Swap(Persist.TileItems[10]);
                    Persist.TileItems[01].Swap(Persist.TileItems[16]);
                    Persist.TileItems[06].Swap(Persist.TileItems[11]);
                    Persist.TileItems[02].Swap(Persist.TileItems[17]);
                    Persist.TileItems[07].Swap(Persist.TileItems[12]);
                    break;
                case ETileLayout.ThreeByFive:
                    Persist.TileItems[00].Swap(Persist.TileItems[20]);
                    Persist.TileItems[05].Swap(Persist.TileItems[15]);
                    Persist.TileItems[01].Swap(Persist.TileItems[21]);
                    Persist.TileItems[06].Swap(Persist.TileItems[16]);
                    Persist.TileItems[02].Swap(Persist.TileItems[22]);
                    Persist.TileItems[07].Swap(Persist.TileItems[17]);
                    break;
                case ETileLayout.FourByTwo:
                    Persist.TileItems[00].Swap(Persist.TileItems[05]);
                    Persist.TileItems[01].Swap(Persist.TileItems[06]);
                    Persist.TileItems[02].Swap(Persist.TileItems[07]);
                    Persist.TileItems[03].Swap(Persist.TileItems[08]);
                    break;
                case ETileLayout.FourByThree:
                    Persist.TileItems[00].Swap(Persist.TileItems[10]);
                    Persist.TileItems[01].Swap(Persist.TileItems[11]);
                    Persist.TileItems[02].Swap(Persist.TileItems[12]);
                    Persist.TileItems[03].Swap(Persist.TileItems[13]);
                    break;
                case ETileLayout.FourByFour:
                    Persist.TileItems[00].Swap(Persist.TileItems[15]);
                    Persist.TileItems[05].Swap(Persist.TileItems[10]);
                    Persist.TileItems[01].Swap(Persist.TileItems[16]);
                    Persist.TileItems[06].Swap(Persist.TileItems[11]);
                    Persist.TileItems[02].Swap(Persist.TileItems[17]);
                    Persist.TileItems[07].Swap(Persist.TileItems[12]);
                    Persist.TileItems[03].Swap(Persist.TileItems[18]);
                    Persist.TileItems[08].Swap(Persist.TileItems[13]);
                    break;
                case ETileLayout.FourByFive:
                    Persist.TileItems[00].Swap(Persist.TileItems[20]);
                    Persist.TileItems[05].Swap(Persist.TileItems[15]);
                    Persist.TileItems[01].Swap(Persist.TileItems[21]);
                    Persist.TileItems[06].Swap(Persist.TileItems[16]);
                    Persist.TileItems[02].Swap(Persist.TileItems[22]);
                    Persist.TileItems[07].Swap(Persist.TileItems[17]);
                    Persist.TileItems[03].Swap(Persist.TileItems[23]);
                    Persist.TileItems[08].Swap(Persist.TileItems[18]);
                    break;
                case ETileLayout.FiveByTwo:
                    Persist.TileItems[00].Swap(Persist.TileItems[05]);
                    Persist.TileItems[01].Swap(Persist.TileItems[06]);
                    Persist.TileItems[02].Swap(Persist.TileItems[07]);
                    Persist.TileItems[03].Swap(Persist.TileItems[08]);
                    Persist.TileItems[04].Swap(Persist.TileItems[09]);
                    break;
                case ETileLayout.FiveByThree:
                    Persist.TileItems[00].Swap(Persist.TileItems[10]);
                    Persist.TileItems[01].Swap(Persist.TileItems[11]);
                    Persist.TileItems[02].Swap(Persist.TileItems[12]);
                    Persist.TileItems[03].Swap(Persist.TileItems[13]);
                    Persist.TileItems[04].Swap(Persist.TileItems[14]);
                    break;
                case ETileLayout.FiveByFour:
                    Persist.TileItems[00].Swap(Persist.TileItems[15]);
                    Persist.TileItems[05].Swap(Persist.TileItems[10]);
                    Persist.TileItems[01].Swap(Persist.TileItems[16]);
                    Persist.TileItems[06].Swap(Persist.TileItems[11]);
                    Persist.TileItems[02].Swap(Persist.TileItems[17]);
                    Persist.TileItems[07].Swap(Persist.TileItems[12]);
                    Persist.TileItems[03].Swap(Persist.TileItems[18]);
                    Persist.TileItems[08].Swap(Persist.TileItems[13]);
                    Persist.TileItems[04].Swap(Persist.TileItems[19]);
                    Persist.TileItems[09].Swap(Persist.TileItems[14]);
                    break;
                case ETileLayout.FiveByFive:
                    Persist.TileItems[00].Swap(Persist.TileItems[20]);
                    Persist.TileItems[05].Swap(Persist.TileItems[15]);
                    Persist.TileItems[01].Swap(Persist.TileItems[21]);
                    Persist.TileItems[06].Swap(Persist.TileItems[16]);
                    Persist.TileItems[02].Swap(Persist.TileItems[22]);
                    Persist.TileItems[07].Swap(Persist.TileItems[17]);
                    Persist.TileItems[03].Swap(Persist.TileItems[23]);
                    Persist.TileItems[08].Swap(Persist.TileItems[18]);
                    Persist.TileItems[04].Swap(Persist.TileItems[24]);
                    Persist.TileItems[09].Swap(Persist.TileItems[19]);
                    break;
                case ETileLayout.OneByOne:
                    break;
            }

            // As after the horizontal swap, slot 0 may hold another file now, so the cached
            // first-tile values are refreshed before redrawing.
            m_zFirstFilespec = Persist.TileItems[0].Filespec;
            m_iFirstTileWidth = Persist.TileItems[0].Width;
            m_iFirstTileLength = Persist.TileItems[0].Length;

            UpdateTilesFromTileList();
        }

        private void simpleButtonBrowse_Click(object sender, EventArgs e)
        {
            BrowseForTileFile();
        }

        /// <summary>
        /// Fills the grid from files in the first tile's folder whose names end in an underscore
        /// and a row-column code. When no first tile is known, it asks for one first.
        /// </summary>
        private void simpleButtonAutoFill_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_zFirstFilespec))
            {
                // If the user cancels the browse or picks an unusable file, nothing else happens
                // and the wait form is never shown.
                if (!BrowseForTileFile())
                {
                    return;
                }
            }

            // The wait form is shown over this dialog for the whole search, and CloseForm at the
            // end of the method removes it.
            SplashScreenManager.ShowForm(this, typeof(xformWait), true, true, false);

            int iCol, iRow, iRowCount, iColumnCount;
            string zNextFilespec, zGridPositionSearchWildcard;
            // Every later file is looked for in the first tile's folder, and only files with the
            // first tile's extension are matched.
            string zFilespecPath = FileSystem.Directory.GetDirectoryName(m_zFirstFilespec);
            string zExtension = Extension.GetExtension(m_zFirstFilespec);

            // Only the rows and columns of the current layout are searched, so files for positions
            // outside it are ignored.
            iRowCount = GetTileLayoutRowCount();
            iColumnCount = GetTileLayoutColumnCount();

            for (iRow = 0; iRow < iRowCount; iRow++)
            {
                for (iCol = 0; iCol < iColumnCount; iCol++)
                {
                    // The code is the row digit followed by the column digit. For example, row 1,
                    // column 2 gives "12", and the wildcard becomes "*_12" followed by the first
                    // tile's extension.
                    string zGridPosition = Convert.ToString(iRow) + Convert.ToString(iCol);
                    zGridPositionSearchWildcard = "*" + "_" + zGridPosition + zExtension;
                    // If several files match, only the first entry GetFiles returns is used.
                    // Positions with no match keep whatever they already held.
                    string[] zFileNameArray = System.IO.Directory.GetFiles(zFilespecPath, zGridPositionSearchWildcard);
                    if (zFileNameArray.Length != 0)
                    {
                        zNextFilespec = zFileNameArray[0];
                        if (System.IO.File.Exists(zNextFilespec))
                        {
                            // The grid item at row * TILE_COUNT_X + column is selected before
                            // GetFileProperties is called with the file; for example, row 1,
                            // column 2 with TILE_COUNT_X of five gives item 7.
                            tileControlMain.SelectedItem = tileControlMain.Groups["TileGroupMain"].Items[(iRow * TILE_COUNT_X) + iCol];
                            GetFileProperties(zNextFilespec);
                        }
                    }
                }
            }

            SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Lets the user pick an output file and writes the merged tiles to it through
        /// CreateTiledDatamapSave. It only offers the filter that matches the stored file format.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            string zFileFilter = null;

            // ASC and any format value not listed below fall to the ESRI ASC filter. GTOPO uses
            // the DEM filter.
            switch (Persist.FileFormat)
            {
                case Persist.EFileFormat.ASC:
                default:
                    zFileFilter = Properties.Resources.z_FileFilter_ASC_ESRI;
                    break;
                case Persist.EFileFormat.BIL:
                    zFileFilter = Properties.Resources.z_FileFilter_BIL;
                    break;
                case Persist.EFileFormat.FLT:
                    zFileFilter = Properties.Resources.z_FileFilter_FLT;
                    break;
                case Persist.EFileFormat.GTOPO:
                    zFileFilter = Properties.Resources.z_FileFilter_DEM;
                    break;
                case Persist.EFileFormat.HGT:
                    zFileFilter = Properties.Resources.z_FileFilter_HGT;
                    break;
                case Persist.EFileFormat.PNG:
                    zFileFilter = Properties.Resources.z_FileFilter_PNG;
                    break;
                case Persist.EFileFormat.TIF:
                    zFileFilter = Properties.Resources.z_FileFilter_TIF;
                    break;
            }

            using (XtraSaveFileDialog Dialog = new XtraSaveFileDialog())
            {
                Dialog.Filter = zFileFilter;
                Dialog.FilterIndex = Persist.SaveFilterIndex;
                Dialog.InitialDirectory = Persist.SaveInitialDirectory;
                Dialog.Title = "Save Tile File";

                // Only when the user confirms are the filter index and folder remembered for the
                // next save. Cancelling leaves Persist unchanged and writes nothing.
                if (Dialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo Info = new FileInfo(Dialog.FileName);
                    Persist.SaveFilterIndex = Dialog.FilterIndex;
                    Persist.SaveInitialDirectory = Info.DirectoryName;
                    CreateTiledDatamapSave(Dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Handles a user change of layout by storing the new index and rebuilding the grid. That
        /// rebuild clears the tile list.
        /// </summary>
        private void comboBoxEditTileLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Code-driven index changes from Load and New come in with the flag raised and are
            // ignored here; those callers do the rebuild themselves.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // The layout is stored before ClearItemList and SetTileLayout run, since those steps
            // follow the layout held in Persist.
            Persist.TileLayout = comboBoxEditTileLayout.SelectedIndex;
            ClearItemList();
            SetTileLayout();
            SetTilePropertiesForEnabled();
        }

        private void buttonEditVoidFillProxyFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            BrowseForProxyFile();
        }

        /// <summary>
        /// A single click shows the clicked tile's properties; a double click (below) opens the
        /// file browser for it.
        /// </summary>
        private void tileItemAll_ItemClick(object sender, TileItemEventArgs e)
        {
            ShowTileProperties();
        }

        private void tileItemAll_ItemDoubleClick(object sender, TileItemEventArgs e)
        {
            BrowseForTileFile();
        }

        #endregion

        #region Context Help Events

        /// <summary>
        /// Each help handler shows its resource text in a popup tied to its control, placed at the
        /// current mouse position.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void tileControlMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(tileControlMain, Properties.Resources.zFormImportTile_ContextHelp_TileControl, Cursor.Position);
        }

        private void simpleButtonNew_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonNew, Properties.Resources.zFormImportTile_ContextHelp_ButtonNew, Cursor.Position);
        }

        private void simpleButtonClear_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonClear, Properties.Resources.zFormImportTile_ContextHelp_ButtonClear, Cursor.Position);
        }

        private void simpleButtonBrowse_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonBrowse, Properties.Resources.zFormImportTile_ContextHelp_ButtonBrowse, Cursor.Position);
        }

        private void simpleButtonAutoFill_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonAutoFill, Properties.Resources.zFormImportTile_ContextHelp_ButtonAutoFill, Cursor.Position);
        }

        private void simpleButtonSave_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonSave, Properties.Resources.zFormImportTile_ContextHelp_ButtonSave, Cursor.Position);
        }

        private void simpleButtonSwapHorz_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonSwapHorz, Properties.Resources.zFormImportTile_ContextHelp_ButtonSwapHorz, Cursor.Position);
        }

        private void simpleButtonSwapVert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonSwapVert, Properties.Resources.zFormImportTile_ContextHelp_ButtonSwapVert, Cursor.Position);
        }

        private void checkEditVoidFill_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditVoidFill, Properties.Resources.zFormImportTile_ContextHelp_CheckEditVoidFill, Cursor.Position);
        }

        private void buttonEditVoidFillProxyFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(buttonEditVoidFillProxyFilespec, Properties.Resources.zFormImportTile_ContextHelp_ButtonEditVoidFill, Cursor.Position);
        }

        private void checkEditNormalize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditNormalize, Properties.Resources.zFormImportTile_ContextHelp_CheckEditNormalize, Cursor.Position);
        }

        private void doublebufferPanelPreviewTile_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(doublebufferPanelPreviewTile, Properties.Resources.zFormImportTile_ContextHelp_PanelPreviewTile, Cursor.Position);
        }

        private void doublebufferPanelPreviewFinal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(doublebufferPanelPreviewFinal, Properties.Resources.zFormImportTile_ContextHelp_PanelPreviewFinal, Cursor.Position);
        }

        #endregion

        #region Miscellaneous Methods

        /// <summary>
        /// Lets the user choose the proxy file for void filling and puts its path in the proxy edit
        /// box. Returns true only when a non-empty file with a supported extension was chosen.
        /// </summary>
        private bool BrowseForProxyFile()
        {
            string zFilespec = null;

            string zFileFilter = GetFileFilter();

            using (XtraOpenFileDialog Dialog = new XtraOpenFileDialog())
            {
                Dialog.Filter = zFileFilter;
                // The open dialog starts from the stored open filter and folder, but nothing
                // chosen here is written back to Persist.
                Dialog.FilterIndex = Persist.OpenFilterIndex;
                Dialog.InitialDirectory = Persist.OpenInitialDirectory;
                Dialog.Title = "Select Proxy File";

                if (Dialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo Info = new FileInfo(Dialog.FileName);

                    // A zero-length file is refused with a message, and the edit box keeps its
                    // previous text because the method returns before the text is set.
                    if (Info.Length == 0)
                    {
                        MessageBoxx.Exclamation(Properties.Resources.z_Error_FileLengthIsZero);
                        return false;
                    }
                    else
                    {
                        // The extension is lower-cased, so ".TIF" and ".tif" both match. Any
                        // extension not listed shows an unsupported-format message and leaves
                        // zFilespec null.
                        switch (Info.Extension.ToLower())
                        {
                            case ".asc":
                            case ".bil":
                            case ".flt":
                            case ".dem":
                            case ".hgt":
                            case ".png":
                            case ".tif":
                                zFilespec = Dialog.FileName;
                                break;
                            default:
                                MessageBoxx.Exclamation(Properties.Resources.zFileDialogx_MsgBox_UnsupportedFileFormat);
                                break;
                        }
                    }
                }
                else
                {
                    // Cancelling the dialog returns false and leaves the edit box untouched.
                    return false;
                }
            }

            // This is reached only after an unsupported extension. The edit box is cleared so it
            // cannot keep pointing at an earlier proxy file.
            if (string.IsNullOrEmpty(zFilespec))
            {
                buttonEditVoidFillProxyFilespec.Text = null;
                return false;
            }

            buttonEditVoidFillProxyFilespec.Text = zFilespec;
            return true;
        }

        #endregion
    }
}
