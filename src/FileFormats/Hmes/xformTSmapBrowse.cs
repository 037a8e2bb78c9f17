/*
 * A dialog lets the user pick a folder, reads each .TSmap file there and shows it as a large tile
 * with its thumbnail, title, size and time. Choosing a folder clears earlier results,
 * FetchTerrainFilesFromFolder reads each file's header into m_listTerrainFiles, and
 * AddTerrainFiles builds one tile per list entry in a single group. Each tile name ends in its
 * list index as four digits, which the OK handler parses back to pick the filespec returned
 * through dlgFilespec. The list owns the thumbnail bitmaps, and ClearTerrainFiles disposes them on
 * each rescan and when the form closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Hmes
{
  /// <summary>
  /// TSmap file browser
  /// </summary>
  internal class xformTSmapBrowse : XtraForm
  {
    #region Fields

    private string m_zPathspec;
    /// <summary>
    /// Dialog result: set by the OK handler to the chosen tile's filespec, or to null when no tile
    /// is selected or its name does not parse.
    /// </summary>
    private string m_zFilespec;

    private IContainer components;
    private SimpleButton simpleButtonOK;

    /// <summary>
    /// Holds only files whose header read succeeded; each entry's index is the number in its tile's
    /// name.
    /// </summary>
    private List<TerrainFileItem> m_listTerrainFiles = new List<TerrainFileItem>();

    /// <summary>
    /// The one group is reused across rescans: ClearTerrainFiles empties and detaches it, and
    /// AddTerrainFiles refills and reattaches it.
    /// </summary>
    private TileGroup m_tileGroup = new TileGroup() { Name = "TileGroupMain" };
    private TileControl tileControlMain;
    private ButtonEdit buttonEditFolder;
    private SimpleButton simpleButtonCancel;
    private LabelControl labelControlTerrainsInfo;
    private ProgressBarControl progressBarControlMain;

    #endregion

    #region Constructor

    public xformTSmapBrowse()
    {
      InitializeComponent();
      InitializeFormContent();
    }
    #endregion

    #region Methods

    private void InitializeFormContent()
    {
      // The busy cursor set here stays until the Shown handler restores the default.
      Cursor.Current = Cursors.AppStarting;

      XtraFormx.SetFixedDialogHelpProperties(this);

      XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
      SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

      ButtonEditx.SetMaxLengthToFileSpecMaximum(buttonEditFolder);

      tileControlMain.AllowDrag                = false;
      tileControlMain.AllowDragTilesBetweenGroups = false;
      tileControlMain.AllowItemHover           = true;
      tileControlMain.AllowSelectedItem        = true;
      // Ten columns with vertical orientation lay the tiles out in rows of ten that scroll
      // downward.
      tileControlMain.ColumnCount              = 10;                   // sort of arbitrary
      tileControlMain.Orientation              = Orientation.Vertical; // tall and skinny vs. short and wide
      tileControlMain.Padding                  = new Padding(0, 0, 0, 0);

    }

    #endregion

    #region Properties

    public string dlgFilespec
    {
      get { return (m_zFilespec); }
      set { m_zFilespec = value;  }
    }
    #endregion

    #region Event handlers

    private void xformTSmapBrowse_Load(object sender, EventArgs e)
    {
    }

    private void xformTSmapBrowse_Shown(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.Default;
    }

    private void xformTSmapBrowse_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Releases the thumbnail bitmaps; m_zFilespec is a string, so the caller can still read
      // dlgFilespec afterwards.
      ClearTerrainFiles();
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      int iIndex;
      // The number comes from the four-digit suffix AddTerrainFiles writes, e.g. "TileItem0012"
      // gives index 12. It matches the list because tiles and list are rebuilt together.
      if (tileControlMain.SelectedItem == null || !int.TryParse(tileControlMain.SelectedItem.Name.Right(4), out iIndex))
        { m_zFilespec = null; }
      else
        { m_zFilespec = m_listTerrainFiles[iIndex].TerrainFilespec; }
    }

    private void buttonEditFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      m_zPathspec = FileDialogx.GetTerrainOpenFilespec();
      // A cancelled dialog only blanks the text box; tiles from an earlier folder stay on screen.
      if (string.IsNullOrEmpty(m_zPathspec))
      {
        buttonEditFolder.Text = null;
        return;
      }

      // strip down to folder only
      m_zPathspec = FileSystem.Path.GetName(m_zPathspec);
      buttonEditFolder.Text = m_zPathspec;
      if (string.IsNullOrEmpty(m_zPathspec)) { ClearTerrainFiles(); return; }

      // Clearing first disposes the old thumbnails and empties the list, so new list indexes start
      // at zero and match the new tile names.
      ClearTerrainFiles();
      FetchTerrainFilesFromFolder();
      AddTerrainFiles();
    }

    private void tileItemAll_ItemDoubleClick(object sender, TileItemEventArgs e)
    {
    }

    private void AddTerrainFiles()
    {
      // With no files the group is not re-added, so the control stays empty after the clear.
      if (m_listTerrainFiles.Count == 0) { return; }

      // BeginUpdate and EndUpdate batch all the tile changes into one redraw.
      tileControlMain.BeginUpdate();

      for (int ii = 0; ii < m_listTerrainFiles.Count; ii++)
      {
        // The zero-padded index becomes the lookup key for the OK handler, e.g. ii = 7 gives
        // "TileItem0007".
        string zItemName        = "TileItem" + ii.ToString("0000");
        string zItemText        = FileSystem.FileName.GetFileNameWithoutExtension(m_listTerrainFiles[ii].TerrainFilespec);
        TileItem tileItemNew    = new TileItem() { Name = zItemName, ItemSize = TileItemSize.Large, Text = zItemText };
        tileItemNew.AppearanceItem.Normal.BackColor   = System.Drawing.Color.Gray;
        tileItemNew.AppearanceItem.Normal.BackColor2  = System.Drawing.Color.Gray;
        tileItemNew.AppearanceItem.Normal.BorderColor = System.Drawing.Color.Black;
        tileItemNew.AppearanceItem.Normal.ForeColor   = System.Drawing.Color.White;
        tileItemNew.AppearanceItem.Normal.FontSizeDelta = +1;
        // The tile shows the list's bitmap without copying it, so the tile must be removed before
        // that bitmap is disposed.
        tileItemNew.BackgroundImage                   = m_listTerrainFiles[ii].TerrainThumbnail;
        tileItemNew.BackgroundImageAlignment          = TileItemContentAlignment.MiddleCenter;
        tileItemNew.BackgroundImageScaleMode          = TileItemImageScaleMode.NoScale;
        tileItemNew.ItemDoubleClick                  += new TileItemClickEventHandler(tileItemAll_ItemDoubleClick);

        m_tileGroup.Items.Add(tileItemNew);  

        var eTitle = new TileItemElement();
        eTitle.Text              = m_listTerrainFiles[ii].TerrainTitle;
        eTitle.TextAlignment     = TileItemContentAlignment.TopCenter;
        eTitle.TextLocation      = new System.Drawing.Point(0, 200);
        tileItemNew.Elements.Add(eTitle);

        var eOther = new TileItemElement();
        // Shows the size through FormatMemorySize with argument 2, then the time in the short
        // general "g" date format.
        eOther.Text              = m_listTerrainFiles[ii].TerrainFileLength.FormatMemorySize(2) + " " + m_listTerrainFiles[ii].TerrainDateTime.ToString("g");
        eOther.TextAlignment     = TileItemContentAlignment.TopCenter;
        eOther.TextLocation      = new System.Drawing.Point(0, 216);
        tileItemNew.Elements.Add(eOther);
      }

      // add group to TileControl; should only be one group
      tileControlMain.Groups.Add(m_tileGroup);

      tileControlMain.EndUpdate();
    }

    private void ClearTerrainFiles()
    {
      // Tiles are removed before the bitmaps are disposed because the tiles still use them as
      // background images.
      tileControlMain.BeginUpdate();
      m_tileGroup.Items.Clear();
      tileControlMain.Groups.Clear();
      tileControlMain.EndUpdate();

      if (m_listTerrainFiles.Count > 0)
      {
        for (int ii = 0; ii < m_listTerrainFiles.Count; ii++)
        {
          if (m_listTerrainFiles[ii].TerrainThumbnail != null)
          {
            m_listTerrainFiles[ii].TerrainThumbnail.Dispose();
            m_listTerrainFiles[ii].TerrainThumbnail = null;
          }
        }
        m_listTerrainFiles.Clear();
      }
    }

    private void FetchTerrainFilesFromFolder()
    {
      // Only the top level of the folder is searched; subfolders are not scanned.
      string[] zTSmapFiles = System.IO.Directory.GetFiles(m_zPathspec, "*.TSmap");
      labelControlTerrainsInfo.Text = (zTSmapFiles.Length).ToString() + " terrains found in folder";

      // nothing found, just leave
      if (zTSmapFiles.Length == 0) { return; }

      // init progress bar stepping
      int iProgressStep = (int)(100.0F / zTSmapFiles.Length);
      // The integer step spreads the bar over the files, e.g. 3 files give a step of 33 and
      // positions 0, 33 and 66 before it is reset to 0.
      progressBarControlMain.Position = 0;

      // loop through files and load stuff
      for (int ii = 0; ii < zTSmapFiles.Length; ii++)
      {
        progressBarControlMain.Position = ii * iProgressStep;
        // Refresh repaints the bar right away, because the loop runs on the UI thread and no other
        // redraw happens until it ends.
        progressBarControlMain.Refresh();

        string zFilespec = zTSmapFiles[ii];

        // read header only so we can get comment and thumbnail
        TSmap TSmapFile = new TSmap();
        // Files whose header read fails are skipped, so the label's count of files can be larger
        // than the number of tiles.
        if (TSmapFile.GetProperties(zFilespec))
        {
          m_listTerrainFiles.Add(new TerrainFileItem());
          int iLast = m_listTerrainFiles.Count - 1;
          m_listTerrainFiles[iLast].TerrainFilespec   = zFilespec;
          System.IO.FileInfo fileInfo = new System.IO.FileInfo(zFilespec);
          m_listTerrainFiles[iLast].TerrainFileLength = fileInfo.Length;
          // The date shown on the tile is the last access time, not the last write time.
          m_listTerrainFiles[iLast].TerrainDateTime   = fileInfo.LastAccessTime;
          m_listTerrainFiles[iLast].TerrainTitle      = TSmapFile.Comment;
          // Can be null; ClearTerrainFiles checks for null before disposing.
          m_listTerrainFiles[iLast].TerrainThumbnail  = TSmapFile.Thumbnail; // could be null
        }
      }

      progressBarControlMain.Position = 0;
    }

    #endregion

    /// <summary>
    /// Only designer components are disposed here; thumbnails are released through the FormClosed
    /// handler.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Class: TerrainFileItem

    /// <summary>
    /// One entry per readable file: its path, length, date, header comment as title, and an
    /// optional thumbnail bitmap that the list owns.
    /// </summary>
    internal class TerrainFileItem
    {
      private string   m_zTerrainFilespec;
      private long     m_lTerrainFileLength;
      private DateTime m_dtTerrainDateTime;
      private string   m_zTerrainTitle;
      private System.Drawing.Bitmap m_bmpTerrainThumbnail;

      public string TerrainFilespec
        { get { return (m_zTerrainFilespec); } set { m_zTerrainFilespec = value; } }

      public long TerrainFileLength
        { get { return (m_lTerrainFileLength); } set { m_lTerrainFileLength = value; } }

      public DateTime TerrainDateTime
        { get { return (m_dtTerrainDateTime); } set { m_dtTerrainDateTime = value; } }

      public string TerrainTitle
        { get { return (m_zTerrainTitle); } set { m_zTerrainTitle = value; } }

      public System.Drawing.Bitmap TerrainThumbnail
        { get { return (m_bmpTerrainThumbnail); } set { m_bmpTerrainThumbnail = value; } }

      /// <summary>
      /// Returns a reference to the backing field, so a caller can read or replace the bitmap in
      /// place without going through the setter.
      /// </summary>
      public ref System.Drawing.Bitmap TerrainThumbnailRef
        { get { return ref m_bmpTerrainThumbnail; } }
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      simpleButtonOK = new SimpleButton();
      tileControlMain = new TileControl();
      buttonEditFolder = new ButtonEdit();
      simpleButtonCancel = new SimpleButton();
      labelControlTerrainsInfo = new LabelControl();
      progressBarControlMain = new ProgressBarControl();
      ((System.ComponentModel.ISupportInitialize)buttonEditFolder.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)progressBarControlMain.Properties).BeginInit();
      SuspendLayout();
      // 
      // simpleButtonOK
      // 
      simpleButtonOK.Location = new System.Drawing.Point(1351, 12);
      simpleButtonOK.Margin = new Padding(30, 3, 3, 3);
      simpleButtonOK.Name = "simpleButtonOK";
      simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      simpleButtonOK.TabIndex = 0;
      simpleButtonOK.Text = "OK";
      simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
      // 
      // tileControlMain
      // 
      tileControlMain.Location = new System.Drawing.Point(12, 40);
      tileControlMain.Name = "tileControlMain";
      tileControlMain.Size = new System.Drawing.Size(1306, 770);
      tileControlMain.TabIndex = 3;
      tileControlMain.Text = "tileControl1";
      // 
      // buttonEditFolder
      // 
      buttonEditFolder.Location = new System.Drawing.Point(12, 14);
      buttonEditFolder.Name = "buttonEditFolder";
      buttonEditFolder.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      buttonEditFolder.Size = new System.Drawing.Size(650, 20);
      buttonEditFolder.TabIndex = 2;
      buttonEditFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditFolder_ButtonClick);
      // 
      // simpleButtonCancel
      // 
      simpleButtonCancel.Location = new System.Drawing.Point(1351, 41);
      simpleButtonCancel.Margin = new Padding(30, 3, 3, 3);
      simpleButtonCancel.Name = "simpleButtonCancel";
      simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      simpleButtonCancel.TabIndex = 1;
      simpleButtonCancel.Text = "Cancel";
      // 
      // labelControlTerrainsInfo
      // 
      labelControlTerrainsInfo.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlTerrainsInfo.Location = new System.Drawing.Point(668, 15);
      labelControlTerrainsInfo.Name = "labelControlTerrainsInfo";
      labelControlTerrainsInfo.Size = new System.Drawing.Size(319, 18);
      labelControlTerrainsInfo.TabIndex = 7;
      labelControlTerrainsInfo.Text = "-";
      // 
      // progressBarControlMain
      // 
      progressBarControlMain.Location = new System.Drawing.Point(993, 15);
      progressBarControlMain.Name = "progressBarControlMain";
      progressBarControlMain.Size = new System.Drawing.Size(325, 18);
      progressBarControlMain.TabIndex = 6;
      // 
      // xformTSmapBrowse
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(1438, 822);
      Controls.Add(labelControlTerrainsInfo);
      Controls.Add(progressBarControlMain);
      Controls.Add(simpleButtonCancel);
      Controls.Add(buttonEditFolder);
      Controls.Add(tileControlMain);
      Controls.Add(simpleButtonOK);
      Name = "xformTSmapBrowse";
      Text = "Browse TSmap Files";
      FormClosed += new FormClosedEventHandler(xformTSmapBrowse_FormClosed);
      Load += new EventHandler(xformTSmapBrowse_Load);
      Shown += new EventHandler(xformTSmapBrowse_Shown);
      ((System.ComponentModel.ISupportInitialize)buttonEditFolder.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)progressBarControlMain.Properties).EndInit();
      ResumeLayout(false);
    }
    #endregion
  }
}
