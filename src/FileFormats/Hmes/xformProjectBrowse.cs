/*
 * Lets the user choose a location and pick one project from tiles built from the *.TSworld files
 * found there. The folder button gets a path from FileDialogx, reduces it with GetName and scans
 * that path. Each file accepted by TSworld.GetProperties becomes a ProjectFileItem in
 * m_listProjectFiles, and AddProjectFiles then turns each item into one large tile in a single
 * tile group. OK maps the selected tile back to its list item through the four-digit index in the
 * tile name, so tile names and list positions must stay in step. The list owns the thumbnail
 * bitmaps, and ClearProjectFiles disposes them before each rescan and when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using static QUAMERA.HMES.DevExpressx.XtraFormx;
using static QUAMERA.HMES.FileSystem.FileName;
using static QUAMERA.HMES.FileSystem.Path;
using static QUAMERA.HMES.GDIDrawing.Bitmapx;
using static QUAMERA.HMES.DevExpressx.ButtonEditx;

namespace QUAMERA.HMES.FileFormats.Hmes
{
    internal partial class xformProjectBrowse : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds one project's path, size, timestamp, title and thumbnail for a single tile.
        /// </summary>
        internal class ProjectFileItem
        {
            private string m_zProjectFilespec;
            private long m_lProjectFileLength;
            private DateTime m_dtProjectDateTime;
            private string m_zProjectTitle;
            /// <summary>
            /// Owned by the item and disposed in ClearProjectFiles, which also sets it back to
            /// null.
            /// </summary>
            private Bitmap m_bmpProjectThumbnail;

            public string ProjectFilespec
            {
                get { return m_zProjectFilespec; }
                set { m_zProjectFilespec = value; }
            }

            public long ProjectFileLength
            {
                get { return m_lProjectFileLength; }
                set { m_lProjectFileLength = value; }
            }

            public DateTime ProjectDateTime
            {
                get { return m_dtProjectDateTime; }
                set { m_dtProjectDateTime = value; }
            }

            public string ProjectTitle
            {
                get { return m_zProjectTitle; }
                set { m_zProjectTitle = value; }
            }

            public Bitmap ProjectThumbnail
            {
                get { return m_bmpProjectThumbnail; }
                set { m_bmpProjectThumbnail = value; }
            }
            /// <summary>
            /// Returns a reference to the backing field, so any bitmap CopyByteArrayToBitmap
            /// assigns to its ref parameter is stored straight in this item.
            /// </summary>
            public ref Bitmap ProjectThumbnailRef
            {
                get { return ref m_bmpProjectThumbnail; }
            }

            public ProjectFileItem() { }
        }

        /// <summary>
        /// A list position equals the four-digit suffix of the matching tile's name, because both
        /// are built in the same loop order.
        /// </summary>
        private List<ProjectFileItem> m_listProjectFiles = new List<ProjectFileItem>();
        /// <summary>
        /// One group is reused for every scan: it is emptied and removed in ClearProjectFiles and
        /// added again in AddProjectFiles.
        /// </summary>
        private TileGroup m_tileGroup = new TileGroup() { Name = "TileGroupMain" };
        private string m_zPathspec;
        /// <summary>
        /// The dialog's result. It is null when OK is pressed with no usable selection.
        /// </summary>
        private string m_zFilespec;

        public xformProjectBrowse()
        {
            InitializeComponent();
            InitializeFormContent();
        }
        private void InitializeFormContent()
        {
            // The busy cursor set here is put back to the default in the Shown handler.
            Cursor.Current = Cursors.AppStarting;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            ButtonEditx.SetMaxLengthToFileSpecMaximum(buttonEditFolder);

            tileControlMain.AllowDrag = false;
            tileControlMain.AllowDragTilesBetweenGroups = false;
            tileControlMain.AllowItemHover = true;
            tileControlMain.AllowSelectedItem = true;
            tileControlMain.ColumnCount = 10;
            tileControlMain.Orientation = Orientation.Vertical;
            tileControlMain.Padding = new Padding(0, 0, 0, 0);
        }

        public string dlgFilespec
        {
            get { return m_zFilespec; }
            set { m_zFilespec = value; }
        }

        private void xformProjectBrowse_Load(object sender, EventArgs e)
        {
        }
        private void xformProjectBrowse_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }
        private void xformProjectBrowse_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClearProjectFiles();
        }
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // AddProjectFiles names tiles like TileItem0007; parsing the last four characters
            // gives 7, which is the list index. With no selection or a suffix that does not parse,
            // the result is null.
            if (tileControlMain.SelectedItem == null || !int.TryParse(Stringx.Right(tileControlMain.SelectedItem.Name, 4), out int i))
            {
                m_zFilespec = null;
                return;
            }
            m_zFilespec = m_listProjectFiles[i].ProjectFilespec;
        }
        private void buttonEditFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // An empty result clears the text box and returns, leaving any existing tiles in
            // place.
            m_zPathspec = FileDialogx.GetProjectOpenFilespec();
            if (string.IsNullOrEmpty(m_zPathspec))
            {
                buttonEditFolder.Text = null;
                return;
            }
            // The value shown in the box and scanned is GetName's result, not the raw dialog
            // result; if it is empty, the old tiles are cleared.
            m_zPathspec = GetName(m_zPathspec);
            buttonEditFolder.Text = m_zPathspec;
            if (string.IsNullOrEmpty(m_zPathspec))
            {
                ClearProjectFiles();
                return;
            }
            // Clearing first disposes the old bitmaps and makes list indices and tile numbers
            // restart at 0.
            ClearProjectFiles();
            FetchProjectFilesFromFolder();
            AddProjectFiles();
        }

        private void tileItemAll_ItemDoubleClick(object sender, TileItemEventArgs e)
        {
        }
        private void AddProjectFiles()
        {
            // With no items, no group is added, so the control stays empty after the clear.
            if (m_listProjectFiles.Count == 0)
            {
                return;
            }
            tileControlMain.BeginUpdate();
            for (int i = 0; i < m_listProjectFiles.Count; i++)
            {
                // The zero-padded index is what the OK handler parses back to find the list item.
                string zTileItemName = "TileItem" + i.ToString("0000");
                string zTileItemText = GetFileNameWithoutExtension(m_listProjectFiles[i].ProjectFilespec);
                TileItem tileItem = new TileItem()
                {
                    Name = zTileItemName,
                    ItemSize = TileItemSize.Large,
                    Text = zTileItemText
                };
                tileItem.AppearanceItem.Normal.BackColor = System.Drawing.Color.Gray;
                tileItem.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.Gray;
                tileItem.AppearanceItem.Normal.BorderColor = System.Drawing.Color.Black;
                tileItem.AppearanceItem.Normal.ForeColor = System.Drawing.Color.White;
                tileItem.AppearanceItem.Normal.FontSizeDelta = 1;
                // The tile shows the item's bitmap. ClearProjectFiles removes the tiles before
                // disposing these bitmaps.
                tileItem.BackgroundImage = m_listProjectFiles[i].ProjectThumbnail;
                tileItem.BackgroundImageAlignment = TileItemContentAlignment.MiddleCenter;
                tileItem.BackgroundImageScaleMode = TileItemImageScaleMode.NoScale;
                tileItem.ItemDoubleClick += tileItemAll_ItemDoubleClick;

                m_tileGroup.Items.Add(tileItem);

                TileItemElement tileItemElement1 = new TileItemElement();
                tileItemElement1.Text = m_listProjectFiles[i].ProjectTitle;
                tileItemElement1.TextAlignment = TileItemContentAlignment.TopCenter;
                tileItemElement1.TextLocation = new System.Drawing.Point(0, 200);
                tileItem.Elements.Add(tileItemElement1);

                TileItemElement tileItemElement2 = new TileItemElement();
                // The size is formatted by FormatMemorySize with argument 2, and "g" gives the
                // current culture's short date and short time.
                tileItemElement2.Text = Stringx.FormatMemorySize(m_listProjectFiles[i].ProjectFileLength, 2) + " " + m_listProjectFiles[i].ProjectDateTime.ToString("g");
                tileItemElement2.TextAlignment = TileItemContentAlignment.TopCenter;
                tileItemElement2.TextLocation = new System.Drawing.Point(0, 216);
                tileItem.Elements.Add(tileItemElement2);
            }
            tileControlMain.Groups.Add(m_tileGroup);
            tileControlMain.EndUpdate();
        }
        private void ClearProjectFiles()
        {
            // Tiles are removed before their bitmaps are disposed, so the control does not keep
            // showing a disposed image.
            tileControlMain.BeginUpdate();
            m_tileGroup.Items.Clear();
            tileControlMain.Groups.Clear();
            tileControlMain.EndUpdate();
            if (m_listProjectFiles.Count > 0)
            {
                for (int i = 0; i < m_listProjectFiles.Count; i++)
                {
                    if (m_listProjectFiles[i].ProjectThumbnail != null)
                    {
                        m_listProjectFiles[i].ProjectThumbnail.Dispose();
                        m_listProjectFiles[i].ProjectThumbnail = null;
                    }
                }
                m_listProjectFiles.Clear();
            }
        }
        private void FetchProjectFilesFromFolder()
        {
            // Only the top level of the folder is searched.
            string[] arrzFiles = Directory.GetFiles(m_zPathspec, "*.TSworld");
            labelControlProjectsInfo.Text = arrzFiles.Length.ToString() + " projects found in folder";
            if (arrzFiles.Length == 0)
            {
                return;
            }
            // The step is truncated to an integer. With 3 files it is 33, giving positions 0, 33
            // and 66. With more than 100 files it is 0, so the bar stays at 0.
            int iPercent = (int)(100.0F / arrzFiles.Length);
            progressBarControlMain.Position = 0;
            for (int i = 0; i < arrzFiles.Length; i++)
            {
                progressBarControlMain.Position = i * iPercent;
                progressBarControlMain.Refresh();
                string zFilespec = arrzFiles[i];
                TSworld tsw = new TSworld();
                // Files rejected by GetProperties are skipped, so a list index can differ from the
                // file's index in arrzFiles. Tiles are built from the list, so they stay
                // consistent.
                if (tsw.GetProperties(zFilespec))
                {
                    m_listProjectFiles.Add(new ProjectFileItem());
                    int j = m_listProjectFiles.Count - 1;
                    m_listProjectFiles[j].ProjectFilespec  = zFilespec;
                    System.IO.FileInfo fiFile = new System.IO.FileInfo(zFilespec);
                    m_listProjectFiles[j].ProjectFileLength = fiFile.Length;
                    // The date shown on the tile is the file's last access time.
                    m_listProjectFiles[j].ProjectDateTime = fiFile.LastAccessTime;
                    // The title is read from the static ProjectProperties right after
                    // GetProperties for this file, before the next file is read.
                    m_listProjectFiles[j].ProjectTitle = ProjectProperties.Title;
                    // A blank 128x128 24-bit bitmap is allocated first, and the thumbnail bytes
                    // are then copied into it through the ref property.
                    m_listProjectFiles[j].ProjectThumbnail = new Bitmap(128, 128, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    CopyByteArrayToBitmap(tsw.ThumbnailByteArray, ref m_listProjectFiles[j].ProjectThumbnailRef);
                }
            }
            // The bar goes back to 0 once the scan finishes.
            progressBarControlMain.Position = 0;
        }
    }
}
