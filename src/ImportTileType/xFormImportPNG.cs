/*
 * Stitches a grid of PNG heightmap tiles, named with _xN_yM suffixes, into one grayscale datamap
 * and copies it into the first layer of the terrain stack. Browsing picks the first tile and runs
 * ScanTiles at once. ScanTiles reads that tile's size, searches its folder for files sharing the
 * name prefix, and takes the highest X and Y indices found to size the grid, storing the results
 * in the fields and labels. MergeTiles depends on those fields, so a scan must come before a
 * merge. A cleared filespec makes both Scan and Merge do nothing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using static QUAMERA.HMES.Constants;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WICImage;

namespace QUAMERA.HMES.ImportTileType;

internal class xFormImportPNG : XtraForm
{
    /// <summary>
    /// Path of the chosen first tile. It is set to null after a cancelled browse, a non-PNG pick or
    /// a failed scan, and the Scan and Merge handlers then skip their work.
    /// </summary>
    private string m_zFilespec;

    /// <summary>
    /// Pixel width of one tile, read from the first tile. MergeTiles copies every tile as a region
    /// of this width.
    /// </summary>
    private int m_iWidth;

    /// <summary>
    /// Pixel height of one tile, taken from the image height.
    /// </summary>
    private int m_iLength;

    /// <summary>
    /// Highest X index the scan found, not a count: the grid has this many plus one columns. For
    /// example, tiles _x0 through _x3 give 3 here and 4 columns.
    /// </summary>
    private int m_iTileSetXCount;

    /// <summary>
    /// Highest Y index found, so the grid has this many plus one rows.
    /// </summary>
    private int m_iTileSetYCount;

    /// <summary>
    /// Width of the stitched map, (highest X index + 1) × tile width. For example, 4 columns of 512
    /// pixels give 2048. With no siblings found it stays at one tile's width.
    /// </summary>
    private int m_iTileSetXResolution;

    /// <summary>
    /// Height of the stitched map, computed the same way from the Y index and the tile height.
    /// </summary>
    private int m_iTileSetYResolution;

    private IContainer components;

    private SimpleButton simpleButtonMerge;

    private SimpleButton simpleButtonScan;

    private LabelControl labelControlTiles;

    private ButtonEdit buttonEditBrowse;

    private LabelControl labelControlAbout;

    private SimpleButton simpleButtonClose;

    private LabelControl labelControlImageAPI;

    private LabelControl labelControlTotalTilesValue;

    private LabelControl labelControlTotalTiles;

    private LabelControl labelControlTotalYSizeValue;

    private LabelControl labelControlTotalYSize;

    private LabelControl labelControlTotalXSizeValue;

    private LabelControl labelControlTotalXSize;

    private LabelControl labelControlTileYCountValue;

    private LabelControl labelControlTileYCount;

    private LabelControl labelControlTileXCountValue;

    private LabelControl labelControlTileXCount;

    private LabelControl labelControlStatisticsValue;

    private LabelControl labelControlFilespec;

    private LabelControl labelControlFilespecValue;

    private LabelControl labelControlStatistics;

    private ProgressBarControl progressBarControl1;

    public xFormImportPNG()
    {
        InitializeComponent();
        InitializeFormContent();
    }

    private void InitializeFormContent()
    {
        // The busy cursor set here is put back to Default by the Shown handler, so it covers the
        // form's loading.
        Cursor.Current = Cursors.AppStarting;
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
        labelControlAbout.Text = "Stitch PNG Filename_X0_Y0.png through Filename_X99_Y99.png.\r\nSelect the first tile file then choose Scan (Scan is automatic if you browse).\r\nChoose Merge to stitch the tiles into a single heightmap.";
        labelControlImageAPI.Text = global::QUAMERA.HMES.Properties.Resources.zFormExportImportPNG_ImageAPI_WIC;
    }

    private void xFormMergePng_Shown(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.Default;
    }

    private void buttonEditBrowse_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        using XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog();
        xtraOpenFileDialog.Filter = global::QUAMERA.HMES.Properties.Resources.z_FileFilter_PNG;
        xtraOpenFileDialog.FilterIndex = 1;
        xtraOpenFileDialog.InitialDirectory = QUAMERA.HMES.Settings.File.CurrentImageFolder;
        xtraOpenFileDialog.Title = "Browse for PNG Tiles";
        if (((CommonDialog)xtraOpenFileDialog).ShowDialog() == DialogResult.OK)
        {
            FileInfo fileInfo = new FileInfo(xtraOpenFileDialog.FileName);
            // The folder is remembered even when the file is then rejected.
            QUAMERA.HMES.Settings.File.CurrentImageFolder = fileInfo.DirectoryName;
            // An empty file is refused before the extension check, and this return leaves any
            // earlier filespec in place.
            if (fileInfo.Length == 0L)
            {
                QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero);
                return;
            }
            // Lowercasing makes the extension check ignore case. Any other extension clears the
            // filespec.
            if (fileInfo.Extension.ToLower() == ".png")
            {
                m_zFilespec = xtraOpenFileDialog.FileName;
                buttonEditBrowse.Text = m_zFilespec;
                ScanTiles();
                return;
            }
            QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(global::QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat);
            m_zFilespec = null;
        }
        else
        {
            m_zFilespec = null;
        }
    }

    private void simpleButtonClose_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.OK;
        Close();
    }

    private void simpleButtonScan_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(m_zFilespec))
        {
            ScanTiles();
        }
    }

    private void simpleButtonMerge_Click(object sender, EventArgs e)
    {
        // The dialog closes with OK whether or not MergeTiles finished. Its failures are reported
        // only through ErrorManager.
        if (!string.IsNullOrEmpty(m_zFilespec))
        {
            MergeTiles();
            base.DialogResult = DialogResult.OK;
            Close();
        }
    }

    private void buttonEditBrowse_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditBrowse, "Browse for the tile files.", Control.MousePosition);
    }

    private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonClose, "Close the dialog.", Control.MousePosition);
    }

    private void simpleButtonScan_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonScan, "Scan the tile file properties.", Control.MousePosition);
    }

    private void simpleButtonMerge_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonMerge, "Merge the tile files.", Control.MousePosition);
    }

    /// <summary>
    /// Fills the tile and grid fields and the labels from the selected file. If the image
    /// properties can't be read, it returns early and leaves every field and label as they were.
    /// </summary>
    private void ScanTiles()
    {
        try
        {
            if (!Common.GetImageProperties(m_zFilespec))
            {
                return;
            }
            m_iWidth = Common.ImageProperties.Width;
            m_iLength = Common.ImageProperties.Height;
            // The counts reset to zero so a rescan starts from a 1×1 grid and doesn't keep the
            // maximums of an earlier file.
            m_iTileSetXCount = 0;
            m_iTileSetYCount = 0;
            m_iTileSetXResolution = m_iWidth;
            m_iTileSetYResolution = m_iLength;
            string fileNameWithoutExtension = QUAMERA.HMES.FileSystem.FileName.GetFileNameWithoutExtension(m_zFilespec);
            fileNameWithoutExtension = fileNameWithoutExtension.ToLower();
            // Only a name ending in _x0_y0, in any case, starts the sibling search. Any other file
            // is treated as a single tile.
            if (Stringx.Right(fileNameWithoutExtension, 6) == "_x0_y0")
            {
                // The search uses the lowercased prefix plus a wildcard. For example,
                // "Terrain_X0_Y0" gives "terrain*.png". Other PNGs with that prefix also match,
                // and the parse below skips them when they lack the _x/_y markers.
                string zSearchPattern = Stringx.Left(fileNameWithoutExtension, fileNameWithoutExtension.Length - 6) + "*.png";
                string directoryName = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(m_zFilespec);
                string[] files = System.IO.Directory.GetFiles(directoryName, zSearchPattern);
                // A lone match is the first tile itself, so the 1×1 grid stands.
                if (files.Length > 1)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        string zFileName = Path.GetFileName(files[i]).ToLower();
                        // Indices come from the lowercased file name: X sits between the last "_x"
                        // and the last "_y", Y between that "_y" and the last dot. For
                        // "terrain_x3_y12.png" that gives X 3 and Y 12.
                        int iXStart = zFileName.LastIndexOf("_x");
                        int iYStart = zFileName.LastIndexOf("_y");
                        int iDotIndex = zFileName.LastIndexOf('.');
                        // Names with a missing marker, or with the markers out of order, are
                        // skipped. An empty or non-numeric index parses as 0 and can't raise the
                        // maximums.
                        if (iXStart < 0 || iYStart < iXStart + 2 || iDotIndex < iYStart + 2)
                        {
                            continue;
                        }
                        string zXIndex = zFileName.Substring(iXStart + 2, iYStart - (iXStart + 2));
                        string zYIndex = zFileName.Substring(iYStart + 2, iDotIndex - (iYStart + 2));
                        int iXIndex = 0;
                        int iYIndex = 0;
                        int.TryParse(zXIndex, out iXIndex);
                        int.TryParse(zYIndex, out iYIndex);
                        // Only the maximum index is kept, so gaps in the numbering aren't seen
                        // here. A missing tile only shows up when MergeTiles fails to load it.
                        if (iXIndex > m_iTileSetXCount)
                        {
                            m_iTileSetXCount = iXIndex;
                        }
                        if (iYIndex > m_iTileSetYCount)
                        {
                            m_iTileSetYCount = iYIndex;
                        }
                    }
                    // For example, 512×512 tiles with highest indices X 3 and Y 1 give 2048 ×
                    // 1024.
                    m_iTileSetXResolution = (m_iTileSetXCount + 1) * m_iWidth;
                    m_iTileSetYResolution = (m_iTileSetYCount + 1) * m_iLength;
                    bool nTooLarge = false;
                    if (m_iTileSetXResolution > Dimensions.DIMENSION_MAXIMUM)
                    {
                        nTooLarge = true;
                    }
                    if (m_iTileSetYResolution > Dimensions.DIMENSION_MAXIMUM)
                    {
                        nTooLarge = true;
                    }
                    // The error is only reported. The computed sizes are kept, and the labels
                    // below still show them.
                    if (nTooLarge)
                    {
                        ErrorManager.SetError(global::QUAMERA.HMES.Properties.Resources.z_File_Error_FileTooLarge);
                    }
                }
            }
            labelControlFilespecValue.Text = QUAMERA.HMES.FileSystem.FileName.GetFileName(m_zFilespec);
            labelControlStatisticsValue.Text = m_iWidth + " × " + m_iLength;
            labelControlTileXCountValue.Text = (m_iTileSetXCount + 1).ToString();
            labelControlTileYCountValue.Text = (m_iTileSetYCount + 1).ToString();
            labelControlTotalTilesValue.Text = ((m_iTileSetXCount + 1) * (m_iTileSetYCount + 1)).ToString();
            labelControlTotalXSizeValue.Text = (m_iWidth * (m_iTileSetXCount + 1)).ToString();
            labelControlTotalYSizeValue.Text = (m_iLength * (m_iTileSetYCount + 1)).ToString();
        }
        catch
        {
            // Any exception clears the filespec, so Scan and Merge become inert, and blanks every
            // result label.
            m_zFilespec = null;
            ErrorManager.SetError(global::QUAMERA.HMES.Properties.Resources.z_File_Error_Open);
            labelControlFilespecValue.Text = "";
            labelControlStatisticsValue.Text = "";
            labelControlTileXCountValue.Text = "";
            labelControlTileYCountValue.Text = "";
            labelControlTotalTilesValue.Text = "";
            labelControlTotalXSizeValue.Text = "";
            labelControlTotalYSizeValue.Text = "";
        }
    }

    /// <summary>
    /// Reads each tile into one reused buffer of the first tile's size, copies it into the
    /// full-size map, and clones the finished map into the first layer.
    /// </summary>
    private void MergeTiles()
    {
        // The stitched result replaces the contents of the first layer in the terrain stack, once
        // every tile has been read.
        Datamap cDatamapMerged = new Datamap();
        Datamap cDatamapTile = new Datamap();
        if (!cDatamapTile.Allocate(m_iWidth, m_iLength))
        {
            ErrorManager.SetError(global::QUAMERA.HMES.Properties.Resources.z_Error_DatamapAllocationFailure);
            return;
        }
        // The joined map is allocated at the full grid size before any tile loads. A later
        // failure leaves the layer as it was.
        if (!cDatamapMerged.Allocate(m_iTileSetXResolution, m_iTileSetYResolution))
        {
            ErrorManager.SetError(global::QUAMERA.HMES.Properties.Resources.z_Error_DatamapAllocationFailure);
            return;
        }
        string fileNameWithoutExtension = QUAMERA.HMES.FileSystem.FileName.GetFileNameWithoutExtension(m_zFilespec);
        // The prefix keeps the original case and drops the last six characters. For example,
        // "Terrain_X0_Y0" gives "Terrain", and tiles are then opened as "Terrain_x2_y1.png".
        string zNamePrefix = Stringx.Left(fileNameWithoutExtension, fileNameWithoutExtension.Length - 6);
        string directoryName = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(m_zFilespec);
        string zPathPrefix = directoryName + "\\" + zNamePrefix;
        progressBarControl1.Properties.Minimum = 0;
        // The maximum is the tile count, and the position below advances by one per tile.
        progressBarControl1.Properties.Maximum = (m_iTileSetXCount + 1) * (m_iTileSetYCount + 1);
        // Rows form the outer loop and columns the inner one. The tile at column j and row i lands
        // at (j × width, i × height), so with 512-pixel tiles _x2_y1 starts at (1024, 512).
        for (int i = 0; i <= m_iTileSetYCount; i++)
        {
            for (int j = 0; j <= m_iTileSetXCount; j++)
            {
                // The first tile that fails to load or copy stops the merge at once.
                if (!Datamapx.LoadNewImageByFileFormatIndex(zPathPrefix + "_x" + j + "_y" + i + ".png", FileFormatIndex.EIndex.PNG_WIC, cDatamapTile, ColorComponents.EColorComponent.Grayscale))
                {
                    ErrorManager.SetError(global::QUAMERA.HMES.Properties.Resources.z_File_Error_Open);
                    return;
                }
                if (!cDatamapTile.CopyRegion(0, 0, m_iWidth, m_iLength, m_iWidth * j, m_iLength * i, cDatamapMerged))
                {
                    ErrorManager.SetError(global::QUAMERA.HMES.Properties.Resources.z_Error_ArrayCopyFailure);
                    return;
                }
                // For example, with 4 columns, row 1 and column 2 give position 1·4 + 2 + 1 = 7.
                // Refresh repaints the bar because this loop runs on the UI thread without
                // returning to the message loop.
                progressBarControl1.Position = i * (m_iTileSetXCount + 1) + j + 1;
                progressBarControl1.Refresh();
            }
        }
        // This runs only after every tile is in place, before the stitched map is cloned into the
        // layer.
        cDatamapMerged.CalculateProperties();
        if (!TerrainStack.Stack.Items[0].Datamap.Clone(cDatamapMerged))
        {
            ErrorManager.SetError(global::QUAMERA.HMES.Properties.Resources.z_Error_DatamapAllocationFailure);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the dialog, wires the button clicks and help popups to the handlers above, and
    /// hooks Shown to reset the cursor.
    /// </summary>
    private void InitializeComponent()
    {
        this.simpleButtonMerge = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonScan = new DevExpress.XtraEditors.SimpleButton();
        this.labelControlTiles = new DevExpress.XtraEditors.LabelControl();
        this.buttonEditBrowse = new DevExpress.XtraEditors.ButtonEdit();
        this.labelControlAbout = new DevExpress.XtraEditors.LabelControl();
        this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
        this.labelControlImageAPI = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTotalTilesValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTotalTiles = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTotalYSizeValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTotalYSize = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTotalXSizeValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTotalXSize = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTileYCountValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTileYCount = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTileXCountValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTileXCount = new DevExpress.XtraEditors.LabelControl();
        this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
        this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
        ((System.ComponentModel.ISupportInitialize)(this.buttonEditBrowse.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // simpleButtonMerge
        // 
        this.simpleButtonMerge.Location = new System.Drawing.Point(536, 95);
        this.simpleButtonMerge.Name = "simpleButtonMerge";
        this.simpleButtonMerge.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonMerge.TabIndex = 6;
        this.simpleButtonMerge.Text = "Merge";
        this.simpleButtonMerge.Click += new System.EventHandler(this.simpleButtonMerge_Click);
        this.simpleButtonMerge.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMerge_HelpRequested);
        // 
        // simpleButtonScan
        // 
        this.simpleButtonScan.Location = new System.Drawing.Point(536, 66);
        this.simpleButtonScan.Name = "simpleButtonScan";
        this.simpleButtonScan.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonScan.TabIndex = 4;
        this.simpleButtonScan.Text = "Scan";
        this.simpleButtonScan.Click += new System.EventHandler(this.simpleButtonScan_Click);
        this.simpleButtonScan.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonScan_HelpRequested);
        // 
        // labelControlTiles
        // 
        this.labelControlTiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTiles.Location = new System.Drawing.Point(18, 70);
        this.labelControlTiles.Name = "labelControlTiles";
        this.labelControlTiles.Size = new System.Drawing.Size(60, 15);
        this.labelControlTiles.TabIndex = 2;
        this.labelControlTiles.Text = "Tiles:";
        // 
        // buttonEditBrowse
        // 
        this.buttonEditBrowse.Location = new System.Drawing.Point(84, 68);
        this.buttonEditBrowse.Name = "buttonEditBrowse";
        this.buttonEditBrowse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.buttonEditBrowse.Size = new System.Drawing.Size(434, 20);
        this.buttonEditBrowse.TabIndex = 3;
        this.buttonEditBrowse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditBrowse_ButtonClick);
        this.buttonEditBrowse.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditBrowse_HelpRequested);
        // 
        // labelControlAbout
        // 
        this.labelControlAbout.Appearance.Options.UseTextOptions = true;
        this.labelControlAbout.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.labelControlAbout.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelControlAbout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAbout.Location = new System.Drawing.Point(18, 12);
        this.labelControlAbout.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
        this.labelControlAbout.Name = "labelControlAbout";
        this.labelControlAbout.Size = new System.Drawing.Size(500, 50);
        this.labelControlAbout.TabIndex = 1;
        this.labelControlAbout.Text = "Steps";
        // 
        // simpleButtonClose
        // 
        this.simpleButtonClose.Location = new System.Drawing.Point(536, 12);
        this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
        this.simpleButtonClose.Name = "simpleButtonClose";
        this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonClose.TabIndex = 0;
        this.simpleButtonClose.Text = "Close";
        this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
        this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
        // 
        // labelControlImageAPI
        // 
        this.labelControlImageAPI.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlImageAPI.Location = new System.Drawing.Point(84, 269);
        this.labelControlImageAPI.Margin = new System.Windows.Forms.Padding(12, 12, 3, 12);
        this.labelControlImageAPI.Name = "labelControlImageAPI";
        this.labelControlImageAPI.Size = new System.Drawing.Size(355, 15);
        this.labelControlImageAPI.TabIndex = 28;
        this.labelControlImageAPI.Text = "API";
        // 
        // labelControlTotalTilesValue
        // 
        this.labelControlTotalTilesValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTotalTilesValue.Location = new System.Drawing.Point(170, 192);
        this.labelControlTotalTilesValue.Name = "labelControlTotalTilesValue";
        this.labelControlTotalTilesValue.Size = new System.Drawing.Size(160, 15);
        this.labelControlTotalTilesValue.TabIndex = 23;
        this.labelControlTotalTilesValue.Text = "-";
        // 
        // labelControlTotalTiles
        // 
        this.labelControlTotalTiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTotalTiles.Location = new System.Drawing.Point(84, 192);
        this.labelControlTotalTiles.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
        this.labelControlTotalTiles.Name = "labelControlTotalTiles";
        this.labelControlTotalTiles.Size = new System.Drawing.Size(80, 15);
        this.labelControlTotalTiles.TabIndex = 22;
        this.labelControlTotalTiles.Text = "Total Tiles:";
        // 
        // labelControlTotalYSizeValue
        // 
        this.labelControlTotalYSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTotalYSizeValue.Location = new System.Drawing.Point(170, 240);
        this.labelControlTotalYSizeValue.Name = "labelControlTotalYSizeValue";
        this.labelControlTotalYSizeValue.Size = new System.Drawing.Size(160, 15);
        this.labelControlTotalYSizeValue.TabIndex = 27;
        this.labelControlTotalYSizeValue.Text = "-";
        // 
        // labelControlTotalYSize
        // 
        this.labelControlTotalYSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTotalYSize.Location = new System.Drawing.Point(84, 240);
        this.labelControlTotalYSize.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
        this.labelControlTotalYSize.Name = "labelControlTotalYSize";
        this.labelControlTotalYSize.Size = new System.Drawing.Size(80, 15);
        this.labelControlTotalYSize.TabIndex = 26;
        this.labelControlTotalYSize.Text = "Total Y Size:";
        // 
        // labelControlTotalXSizeValue
        // 
        this.labelControlTotalXSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTotalXSizeValue.Location = new System.Drawing.Point(170, 216);
        this.labelControlTotalXSizeValue.Name = "labelControlTotalXSizeValue";
        this.labelControlTotalXSizeValue.Size = new System.Drawing.Size(160, 15);
        this.labelControlTotalXSizeValue.TabIndex = 25;
        this.labelControlTotalXSizeValue.Text = "-";
        // 
        // labelControlTotalXSize
        // 
        this.labelControlTotalXSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTotalXSize.Location = new System.Drawing.Point(84, 216);
        this.labelControlTotalXSize.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
        this.labelControlTotalXSize.Name = "labelControlTotalXSize";
        this.labelControlTotalXSize.Size = new System.Drawing.Size(80, 15);
        this.labelControlTotalXSize.TabIndex = 24;
        this.labelControlTotalXSize.Text = "Total X Size:";
        // 
        // labelControlTileYCountValue
        // 
        this.labelControlTileYCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTileYCountValue.Location = new System.Drawing.Point(170, 168);
        this.labelControlTileYCountValue.Name = "labelControlTileYCountValue";
        this.labelControlTileYCountValue.Size = new System.Drawing.Size(160, 15);
        this.labelControlTileYCountValue.TabIndex = 21;
        this.labelControlTileYCountValue.Text = "-";
        // 
        // labelControlTileYCount
        // 
        this.labelControlTileYCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTileYCount.Location = new System.Drawing.Point(84, 168);
        this.labelControlTileYCount.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
        this.labelControlTileYCount.Name = "labelControlTileYCount";
        this.labelControlTileYCount.Size = new System.Drawing.Size(80, 15);
        this.labelControlTileYCount.TabIndex = 20;
        this.labelControlTileYCount.Text = "Tile Y Count:";
        // 
        // labelControlTileXCountValue
        // 
        this.labelControlTileXCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTileXCountValue.Location = new System.Drawing.Point(170, 144);
        this.labelControlTileXCountValue.Name = "labelControlTileXCountValue";
        this.labelControlTileXCountValue.Size = new System.Drawing.Size(160, 15);
        this.labelControlTileXCountValue.TabIndex = 19;
        this.labelControlTileXCountValue.Text = "-";
        // 
        // labelControlTileXCount
        // 
        this.labelControlTileXCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTileXCount.Location = new System.Drawing.Point(84, 144);
        this.labelControlTileXCount.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
        this.labelControlTileXCount.Name = "labelControlTileXCount";
        this.labelControlTileXCount.Size = new System.Drawing.Size(80, 15);
        this.labelControlTileXCount.TabIndex = 18;
        this.labelControlTileXCount.Text = "Tile X Count:";
        // 
        // labelControlStatisticsValue
        // 
        this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlStatisticsValue.Location = new System.Drawing.Point(170, 120);
        this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
        this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
        this.labelControlStatisticsValue.TabIndex = 32;
        this.labelControlStatisticsValue.Text = "-";
        // 
        // labelControlFilespec
        // 
        this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFilespec.Location = new System.Drawing.Point(84, 99);
        this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
        this.labelControlFilespec.Name = "labelControlFilespec";
        this.labelControlFilespec.Size = new System.Drawing.Size(80, 15);
        this.labelControlFilespec.TabIndex = 29;
        this.labelControlFilespec.Text = "Filespec:";
        // 
        // labelControlFilespecValue
        // 
        this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFilespecValue.Location = new System.Drawing.Point(170, 99);
        this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
        this.labelControlFilespecValue.Name = "labelControlFilespecValue";
        this.labelControlFilespecValue.Size = new System.Drawing.Size(348, 15);
        this.labelControlFilespecValue.TabIndex = 30;
        this.labelControlFilespecValue.Text = "-";
        // 
        // labelControlStatistics
        // 
        this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlStatistics.Location = new System.Drawing.Point(84, 120);
        this.labelControlStatistics.Name = "labelControlStatistics";
        this.labelControlStatistics.Size = new System.Drawing.Size(80, 15);
        this.labelControlStatistics.TabIndex = 31;
        this.labelControlStatistics.Text = "Statistics:";
        // 
        // progressBarControl1
        // 
        this.progressBarControl1.Location = new System.Drawing.Point(84, 299);
        this.progressBarControl1.Name = "progressBarControl1";
        this.progressBarControl1.Size = new System.Drawing.Size(434, 18);
        this.progressBarControl1.TabIndex = 33;
        // 
        // xFormImportPNG
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(638, 338);
        this.Controls.Add(this.progressBarControl1);
        this.Controls.Add(this.labelControlStatisticsValue);
        this.Controls.Add(this.labelControlFilespec);
        this.Controls.Add(this.labelControlFilespecValue);
        this.Controls.Add(this.labelControlStatistics);
        this.Controls.Add(this.labelControlImageAPI);
        this.Controls.Add(this.labelControlTotalTilesValue);
        this.Controls.Add(this.labelControlTotalTiles);
        this.Controls.Add(this.labelControlTotalYSizeValue);
        this.Controls.Add(this.labelControlTotalYSize);
        this.Controls.Add(this.labelControlTotalXSizeValue);
        this.Controls.Add(this.labelControlTotalXSize);
        this.Controls.Add(this.labelControlTileYCountValue);
        this.Controls.Add(this.labelControlTileYCount);
        this.Controls.Add(this.labelControlTileXCountValue);
        this.Controls.Add(this.labelControlTileXCount);
        this.Controls.Add(this.simpleButtonMerge);
        this.Controls.Add(this.simpleButtonScan);
        this.Controls.Add(this.labelControlTiles);
        this.Controls.Add(this.buttonEditBrowse);
        this.Controls.Add(this.labelControlAbout);
        this.Controls.Add(this.simpleButtonClose);
        this.Name = "xFormImportPNG";
        this.Text = "Import PNG Tiles";
        this.Shown += new System.EventHandler(this.xFormMergePng_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.buttonEditBrowse.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
