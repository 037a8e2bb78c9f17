/*
 * Lets the user pick the first tile of a grid of TIF heightmap tiles, works out the grid's size
 * from its sibling files, and stitches every tile into the first terrain stack item's datamap.
 * Browsing to a .tif stores its path in m_zFilespec and runs ScanTiles. ScanTiles fills the shared
 * width, length, tile-count and resolution fields and shows them in the labels. Merge then calls
 * MergeTiles, which relies on the values from the most recent scan, and closes the dialog.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.LibTIF;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Windows.Forms;

namespace QUAMERA.HMES.ImportTileType
{
    partial class xFormImportTIF : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// InitializeComponent must run first, because InitializeFormContent sets text on the
        /// controls it creates.
        /// </summary>
        public xFormImportTIF()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // The busy cursor set here stays until the Shown handler puts the default cursor back.
            Cursor.Current = Cursors.AppStarting;

            XtraFormx.SetFixedDialogHelpProperties(this);
            // The Close button is passed as both the accept and the cancel button.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);

            labelControlAbout.Text =
                "Stitch TIF Filename_X0_Y0.tif through Filename_X99_Y99.tif.\r\n" +
                "Select the first tile file then choose Scan (Scan is automatic if you browse).\r\n" +
                "Choose Merge to stitch the tiles into a single heightmap.";

            labelControlImageAPI.Text = Resources.zFormExportImportTIF_ImageAPI_LIB;
        }

        private void xFormMergeTIF_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        private void buttonEditBrowse_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (DevExpress.XtraEditors.XtraOpenFileDialog FileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog())
            {
                FileDialog.Filter = Resources.z_FileFilter_TIF;
                FileDialog.FilterIndex = 1;
                FileDialog.InitialDirectory = QUAMERA.HMES.Settings.File.CurrentImageFolder;
                FileDialog.Title = @"Browse for TIF Tiles";

                // On OK the chosen folder is remembered even when the file is then rejected. On
                // cancel m_zFilespec is cleared, so Scan and Merge do nothing until another file
                // is chosen.
                if (FileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileinfo = new FileInfo(FileDialog.FileName);
                    QUAMERA.HMES.Settings.File.CurrentImageFolder = fileinfo.DirectoryName;

                    if (fileinfo.Length == 0)
                    {
                        MessageBoxx.Exclamation(Resources.z_Error_FileLengthIsZero);
                    }
                    else if (fileinfo.Extension.ToLower() == @".tif")
                    {
                        m_zFilespec = FileDialog.FileName;
                        buttonEditBrowse.Text = m_zFilespec;

                        ScanTiles();
                    }
                    else
                    {
                        MessageBoxx.Exclamation(Resources.zFileDialogx_MsgBox_UnsupportedImageFormat);
                        m_zFilespec = null;
                    }
                }
                else
                {
                    m_zFilespec = null;
                }
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// m_zFilespec is set only by a successful browse, and that browse already ran a scan, so
        /// this rescans the same file.
        /// </summary>
        private void simpleButtonScan_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_zFilespec))
            {
                return;
            }

            ScanTiles();
        }

        private void simpleButtonMerge_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_zFilespec))
            {
                return;
            }

            MergeTiles();

            // MergeTiles reports problems through ErrorManager rather than a return value, so the
            // dialog closes with OK either way.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonEditBrowse_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditBrowse, "Browse for the tile files.", Cursor.Position);
        }

        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonClose, "Close the dialog.", Cursor.Position);
        }

        private void simpleButtonScan_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonScan, "Scan the tile file properties.", Cursor.Position);
        }

        private void simpleButtonMerge_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMerge, "Merge the tile files.", Cursor.Position);
        }

        private void ScanTiles()
        {
            try
            {
                // The counts are cleared before reading. If GetProperties fails they stay zero,
                // and the early return leaves the labels as they were.
                m_iTileSetXCount = 0;
                m_iTileSetYCount = 0;
                m_iTileSetXResolution = 0;
                m_iTileSetYResolution = 0;

                bool Success = QUAMERA.HMES.LibTIF.Image.GetProperties(m_zFilespec);
                if (!Success)
                {
                    return;
                }

                // Every tile is assumed to share the size of the selected file, read here from
                // LibTIF's static Image properties.
                m_iWidth = QUAMERA.HMES.LibTIF.Image.Width;
                m_iLength = QUAMERA.HMES.LibTIF.Image.Length;

                string filespec = QUAMERA.HMES.FileSystem.FileName.GetFileNameWithoutExtension(m_zFilespec);
                filespec = filespec.ToLower();
                // Sibling tiles are searched only when the name ends in "_x0_y0". Any other name
                // keeps both counts at zero and is shown as a single 1 × 1 tile set.
                if (Stringx.Right(filespec, 6) == @"_x0_y0")
                {
                    // For "dem_x0_y0.tif" this strips the last six characters and gives the filter
                    // "dem*.tif".
                    string FilenameFilter = Stringx.Left(filespec, (filespec.Length - 6)) + @"*.tif";
                    string[] files = System.IO.Directory.GetFiles(QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(m_zFilespec), FilenameFilter);
                    // With only one match the loop is skipped, the counts stay zero and the
                    // resolutions stay zero too.
                    if (files.Length > 1)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            // For "dem_x3_y2.tif" the text between "_x" and "_y" is "3", and
                            // between "_y" and the first '.' is "2". A matching name without "_x"
                            // or "_y" makes Substring throw, and the catch blanks the labels.
                            string file = System.IO.Path.GetFileName(files[i]).ToLower();
                            int x_pos = file.IndexOf(@"_x");
                            int y_pos = file.IndexOf(@"_y");
                            int tif_pos = file.IndexOf('.');

                            string x = file.Substring(x_pos + 2, (y_pos - (x_pos + 2)));
                            string y = file.Substring(y_pos + 2, (tif_pos - (y_pos + 2)));

                            int ix = 0;
                            int iy = 0;
                            // A failed parse leaves 0, which never raises the maximum.
                            int.TryParse(x, out ix);
                            int.TryParse(y, out iy);

                            // The counts hold the highest tile index, not a count. Every use adds
                            // 1.
                            if (ix > m_iTileSetXCount)
                            {
                                m_iTileSetXCount = ix;
                            }

                            if (iy > m_iTileSetYCount)
                            {
                                m_iTileSetYCount = iy;
                            }
                        }

                        // For highest indices 3 and 2 with 256 × 256 tiles, the grid is 4 × 3
                        // tiles, giving 1024 × 768.
                        m_iTileSetXResolution = (m_iTileSetXCount + 1) * m_iWidth;
                        m_iTileSetYResolution = (m_iTileSetYCount + 1) * m_iLength;

                        // Check for too big.
                        bool bTooBig = false;
                        if (m_iTileSetXResolution > Dimensions.DIMENSION_MAXIMUM) bTooBig = true;
                        if (m_iTileSetYResolution > Dimensions.DIMENSION_MAXIMUM) bTooBig = true;

                        // The error is only recorded; the labels below are still filled in.
                        if (bTooBig) ErrorManager.SetError(Resources.z_File_Error_FileTooLarge);
                    }
                }

                labelControlFilespecValue.Text = QUAMERA.HMES.FileSystem.FileName.GetFileName(m_zFilespec);
                labelControlStatisticsValue.Text = m_iWidth.ToString() + @" × " + m_iLength.ToString();
                labelControlTileXCountValue.Text = (m_iTileSetXCount + 1).ToString();
                labelControlTileYCountValue.Text = (m_iTileSetYCount + 1).ToString();
                labelControlTotalTilesValue.Text = ((m_iTileSetXCount + 1) * (m_iTileSetYCount + 1)).ToString();
                labelControlTotalXSizeValue.Text = (m_iWidth * (m_iTileSetXCount + 1)).ToString();
                labelControlTotalYSizeValue.Text = (m_iLength * (m_iTileSetYCount + 1)).ToString();
            }
            catch
            {
                // Blank controls.
                labelControlFilespecValue.Text = @"";
                labelControlStatisticsValue.Text = @"";
                labelControlTileXCountValue.Text = @"";
                labelControlTileYCountValue.Text = @"";
                labelControlTotalTilesValue.Text = @"";
                labelControlTotalXSizeValue.Text = @"";
                labelControlTotalYSizeValue.Text = @"";
            }
        }

        private void MergeTiles()
        {
            // The stitched heightmap replaces the data in the first stack item. That item is
            // reallocated below, only after every tile has been read.
            Datamap dmo = TerrainStack.Stack.Items[0].Datamap;

            // quamera holds one tile at a time and is reused for every read. merged holds the
            // whole stitched grid.
            Datamap quamera = new Datamap();
            if (!quamera.Allocate(m_iWidth, m_iLength))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapAllocationFailure);
                return;
            }

            Datamap merged = new Datamap();
            if (!merged.Allocate(m_iTileSetXResolution, m_iTileSetYResolution))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapAllocationFailure);
                return;
            }

            string filespec = QUAMERA.HMES.FileSystem.FileName.GetFileNameWithoutExtension(m_zFilespec);
            // The six trailing characters are the "_x0_y0" suffix, removed here without
            // lowercasing. Each tile name is then rebuilt from this prefix plus the x and y
            // indices.
            string comparespec = Stringx.Left(filespec, (filespec.Length - 6));
            string path = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(m_zFilespec) + @"\" + comparespec;

            progressBarControl1.Properties.Minimum = 0;
            // The bar's maximum is the tile count, for example 12 for a 4 × 3 grid.
            progressBarControl1.Properties.Maximum = ((m_iTileSetXCount + 1) * (m_iTileSetYCount + 1));

            for (int y = 0; y <= m_iTileSetYCount; y++)
            {
                for (int x = 0; x <= m_iTileSetXCount; x++)
                {
                    // Tiles are read row by row, in Y then X order. A missing tile stops the merge
                    // and leaves the stack as it was.
                    if (!QUAMERA.HMES.LibTIF.Image.Read(path + @"_x" + x + @"_y" + y + @".tif", quamera, ColorComponents.EColorComponent.Grayscale, null))
                    {
                        ErrorManager.SetError(Resources.z_File_Error_Open);
                        return;
                    }

                    // Copy the tile into the merged map.
                    if (!quamera.CopyRegion(0, 0, m_iWidth, m_iLength, (m_iWidth * x), (m_iLength * y), merged))
                    {
                        // Reached when a tile cannot be placed at its offset of width·x, length·y.
                        // For tile x2 y1 of 256-pixel tiles that offset is (512, 256).
                        ErrorManager.SetError(Resources.z_Error_ArrayCopyFailure);
                        return;
                    }

                    // The position is the tile's row-major index: on a grid 4 tiles wide, tile x2
                    // y1 gives 1·4 + 2 = 6.
                    progressBarControl1.Position = ((y * (m_iTileSetXCount + 1)) + x);
                    progressBarControl1.Refresh();
                }
            }

            // Resizing the stack's datamap to the full grid discards its old contents. That is why
            // it happens only after the whole loop has succeeded.
            if (!dmo.Allocate(m_iTileSetXResolution, m_iTileSetYResolution))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapAllocationFailure);
                return;
            }

            // The whole merged map is copied into the stack datamap at the origin.
            if (!merged.CopyRegion(0, 0, m_iTileSetXResolution, m_iTileSetYResolution, 0, 0, dmo))
            {
                ErrorManager.SetError(Resources.z_Error_ArrayCopyFailure);
                return;
            }

            // Calculate stack histogram/statistics.
            dmo.CalculateProperties();

            // Normalize the stack.
            dmo.Normalize();
        }
    }
}
