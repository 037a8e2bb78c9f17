/*
 * Shows a fixed-size start dialog that lets the user pick one starting action and hands that
 * choice back to its caller. The constructor builds the controls, adds four action tiles, file
 * icons and a random banner, and hides every recent-file row. The caller must set
 * dlgRecentFileList before the form loads, and the Load handler then shows one row per list entry,
 * up to eight. Each tile or recent-file link stores its choice, plus a 1-based index for recent
 * files, and closes the form, after which the caller reads dlgSelectionType and
 * dlgSelectedRecentFileListIndex. The other links open external targets through LinkLauncher and
 * leave the form open.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace QUAMERA.HMES.Formx
{
    internal class xformWelcome : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Result of the dialog. None is set during construction and stays in place if the form
        /// closes without a tile or recent-file link being clicked, for example through the
        /// title-bar close button, so None means no action was chosen.
        /// </summary>
        public enum ESelectionType
        {
            None,
            NewProject,
            OpenProject,
            OpenTerrain,
            ImportTerrain,
            RecentProject
        }

        /// <summary>
        /// Supplied by the caller through dlgRecentFileList and read only in xformWelcome_Load, at
        /// 1-based positions 1 to 8.
        /// </summary>
        private RecentFileList m_cRecentFileList;
        /// <summary>
        /// Starts as None. Only the four tile handlers and the eight recent-file link handlers
        /// overwrite it, and each of them then closes the form.
        /// </summary>
        private xformWelcome.ESelectionType m_eSelectionType;
        /// <summary>
        /// 0 means no recent file was chosen. A recent-file link sets 1 to 8, the same 1-based
        /// position Load passed to Item and ItemFileName for that link.
        /// </summary>
        private int m_iSelectedRecentFileListIndex;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlRecentFiles;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlRecentFile1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlRecentFile2;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlRecentFile3;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlRecentFile4;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlRecentFile5;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlRecentFile6;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlRecentFile7;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlRecentFile8;
        private DevExpress.XtraEditors.LabelControl labelControlPopularLinks;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlReleaseNotes;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlReferenceManual;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlWebsite;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlFacebookPage;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlYouTube;
        private DevExpress.XtraEditors.LabelControl labelControlNoRecentFiles;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlBlog;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlTwitter;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlInstagram;
        private DevExpress.XtraBars.Navigation.TileBar tileBarMain;
        private System.Windows.Forms.Panel panelBanner;
        private System.Windows.Forms.Panel panelRecentFile1;
        private System.Windows.Forms.Panel panelRecentFile2;
        private System.Windows.Forms.Panel panelRecentFile3;
        private System.Windows.Forms.Panel panelRecentFile4;
        private System.Windows.Forms.Panel panelRecentFile5;
        private System.Windows.Forms.Panel panelRecentFile6;
        private System.Windows.Forms.Panel panelRecentFile7;
        private System.Windows.Forms.Panel panelRecentFile8;
        private System.Windows.Forms.Panel panelReleaseNotes;
        private System.Windows.Forms.Panel panelReferenceManual;
        private System.Windows.Forms.Panel panelWebsite;
        private System.Windows.Forms.Panel panelBlog;
        private System.Windows.Forms.Panel panelFacebookPage;
        private System.Windows.Forms.Panel panelInstagram;
        private System.Windows.Forms.Panel panelTwitter;
        private System.Windows.Forms.Panel panelYouTube;
        private System.Windows.Forms.Panel panelFacebookGroup;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlFacebookGroup;
        private System.Windows.Forms.Panel panelDiscord;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlDiscord;

        /// <summary>
        /// The order matters: InitializeComponent creates every control field and
        /// InitializeFormContent then configures them. Swapping the two calls would dereference
        /// null fields.
        /// </summary>
        public xformWelcome()
        {
            this.InitializeComponent();
            this.InitializeFormContent();
        }

        /// <summary>
        /// Runs once, from the constructor, before the caller can supply the recent-file list. It
        /// only prepares appearance and hidden state, and leaves showing rows to the Load handler.
        /// </summary>
        private void InitializeFormContent()
        {
            // Busy cursor until the form first appears; xformWelcome_Shown sets it back to the
            // default.
            Cursor.Current = Cursors.AppStarting;
            XtraFormx.SetFixedDialogProperties(this);
            this.m_eSelectionType = ESelectionType.None;
            this.m_iSelectedRecentFileListIndex = 0;
            // Chooses one of three banner images at random each time a form is constructed.
            this.GetBannerImage();
            this.tileBarMain.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            // All four tiles go into one centered group and appear in the order they are added:
            // new project, open project, open terrain, import terrain.
            DevExpress.XtraBars.Navigation.TileBarGroup tileBarGroup = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.tileBarMain.Groups.Add(tileBarGroup);
            DevExpress.XtraBars.Navigation.TileBarItem tileBarItem1 = new DevExpress.XtraBars.Navigation.TileBarItem();
            tileBarItem1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            tileBarItem1.Image = (Image)Resources.imgTile_New_32x32;
            tileBarItem1.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Medium;
            tileBarItem1.Name = "ID_TileBarItemNewProject";
            tileBarItem1.Text = Resources.zFormWelcome_TileBar_NewProject;
            // Each tile gets its own click handler, which sets a different ESelectionType and
            // closes the form.
            tileBarItem1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileBarItemNewProject_ItemClick);
            tileBarGroup.Items.Add(tileBarItem1);
            DevExpress.XtraBars.Navigation.TileBarItem tileBarItem2 = new DevExpress.XtraBars.Navigation.TileBarItem();
            tileBarItem2.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            tileBarItem2.Image = (Image)Resources.imgTile_OpenProject_32x32;
            tileBarItem2.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Medium;
            tileBarItem2.Name = "ID_TileBarItemOpenProject";
            tileBarItem2.Text = Resources.zFormWelcome_TileBar_OpenProject;
            tileBarItem2.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileBarItemOpenProject_ItemClick);
            tileBarGroup.Items.Add(tileBarItem2);
            // This extra element draws a small file-type image in the tile's bottom-right corner,
            // and its empty text leaves only the image. The import tile gets no such element.
            TileItemElement tileItemElement1 = new TileItemElement();
            tileItemElement1.Image = (Image)Resources.imgTile_File_TSW;
            tileItemElement1.ImageAlignment = TileItemContentAlignment.BottomRight;
            tileItemElement1.Text = string.Empty;
            tileBarItem2.Elements.Add(tileItemElement1);
            DevExpress.XtraBars.Navigation.TileBarItem tileBarItem3 = new DevExpress.XtraBars.Navigation.TileBarItem();
            tileBarItem3.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            tileBarItem3.Image = (Image)Resources.imgTile_OpenFile_32x32;
            tileBarItem3.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Medium;
            tileBarItem3.Name = "ID_TileBarItemOpenTerrain";
            tileBarItem3.Text = Resources.zFormWelcome_TileBar_OpenTerrain;
            tileBarItem3.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileBarItemOpenTerrain_ItemClick);
            tileBarGroup.Items.Add(tileBarItem3);
            TileItemElement tileItemElement2 = new TileItemElement();
            tileItemElement2.Image = (Image)Resources.imgTile_File_TSM;
            tileItemElement2.ImageAlignment = TileItemContentAlignment.BottomRight;
            tileItemElement2.Text = string.Empty;
            tileBarItem3.Elements.Add(tileItemElement2);
            DevExpress.XtraBars.Navigation.TileBarItem tileBarItem4 = new DevExpress.XtraBars.Navigation.TileBarItem();
            tileBarItem4.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            tileBarItem4.Image = (Image)Resources.imgTile_ImportFile_32x32;
            tileBarItem4.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Medium;
            tileBarItem4.Name = "ID_TileBarItemImportTerrain";
            tileBarItem4.Text = Resources.zFormWelcome_TileBar_ImportTerrain;
            tileBarItem4.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileBarItemImportTerrain_ItemClick);
            tileBarGroup.Items.Add(tileBarItem4);
            // All eight recent-file rows share one icon. Load replaces row 1's icon with the
            // no-file image when the list is empty.
            Panelx.BackgroundImage(this.panelRecentFile1, (Image)Resources.imgFileType);
            Panelx.BackgroundImage(this.panelRecentFile2, (Image)Resources.imgFileType);
            Panelx.BackgroundImage(this.panelRecentFile3, (Image)Resources.imgFileType);
            Panelx.BackgroundImage(this.panelRecentFile4, (Image)Resources.imgFileType);
            Panelx.BackgroundImage(this.panelRecentFile5, (Image)Resources.imgFileType);
            Panelx.BackgroundImage(this.panelRecentFile6, (Image)Resources.imgFileType);
            Panelx.BackgroundImage(this.panelRecentFile7, (Image)Resources.imgFileType);
            Panelx.BackgroundImage(this.panelRecentFile8, (Image)Resources.imgFileType);
            Panelx.BackgroundImage(this.panelReleaseNotes, (Image)Resources.imgReleaseNotes);
            Panelx.BackgroundImage(this.panelReferenceManual, (Image)Resources.imgReferenceManual);
            Panelx.BackgroundImage(this.panelWebsite, (Image)Resources.imgInternet);
            Panelx.BackgroundImage(this.panelBlog, (Image)Resources.imgInternetBlog);
            Panelx.BackgroundImage(this.panelDiscord, (Image)Resources.imgInternetDiscord);
            Panelx.BackgroundImage(this.panelFacebookPage, (Image)Resources.imgInternetFacebook);
            Panelx.BackgroundImage(this.panelFacebookGroup, (Image)Resources.imgInternetFacebook);
            Panelx.BackgroundImage(this.panelInstagram, (Image)Resources.imgInternetInstagram);
            Panelx.BackgroundImage(this.panelTwitter, (Image)Resources.imgInternetTwitter);
            Panelx.BackgroundImage(this.panelYouTube, (Image)Resources.imgInternetYouTube);
            // Walks only the form's direct children. Every hyperlink label is added straight to
            // the form in InitializeComponent, so each one gets underline-on-hover, including the
            // recent-file links that are hidden at this point.
            foreach (Control control in (ArrangedElementCollection)this.Controls)
            {
                if (control is HyperlinkLabelControl)
                    ((HyperlinkLabelControl)control).LinkBehavior = LinkBehavior.HoverUnderline;
            }
            LabelControlx.FontBold(this.labelControlRecentFiles);
            LabelControlx.FontBold(this.labelControlPopularLinks);
            LabelControlx.SetSkinnedMidColor(this.labelControlNoRecentFiles, (XtraForm)this);
            // Moves the placeholder text from its laid-out position (49, 497) to the first
            // recent-file link's position (71, 349). With an empty list it then appears beside row
            // 1's icon at (49, 349).
            this.labelControlNoRecentFiles.Top = this.hyperlinkLabelControlRecentFile1.Top;
            this.labelControlNoRecentFiles.Left = this.hyperlinkLabelControlRecentFile1.Left;
            // Hides every row and the placeholder. Load then shows only the rows the list fills,
            // so a list of 3 leaves rows 4 to 8 hidden.
            this.panelRecentFile1.Visible = false;
            this.panelRecentFile2.Visible = false;
            this.panelRecentFile3.Visible = false;
            this.panelRecentFile4.Visible = false;
            this.panelRecentFile5.Visible = false;
            this.panelRecentFile6.Visible = false;
            this.panelRecentFile7.Visible = false;
            this.panelRecentFile8.Visible = false;
            this.hyperlinkLabelControlRecentFile1.Visible = false;
            this.hyperlinkLabelControlRecentFile2.Visible = false;
            this.hyperlinkLabelControlRecentFile3.Visible = false;
            this.hyperlinkLabelControlRecentFile4.Visible = false;
            this.hyperlinkLabelControlRecentFile5.Visible = false;
            this.hyperlinkLabelControlRecentFile6.Visible = false;
            this.hyperlinkLabelControlRecentFile7.Visible = false;
            this.hyperlinkLabelControlRecentFile8.Visible = false;
            this.labelControlNoRecentFiles.Visible = false;
        }

        /// <summary>
        /// Write-only input. It must be assigned before the form loads, because xformWelcome_Load
        /// reads Count with no null check.
        /// </summary>
        public RecentFileList dlgRecentFileList
        {
            set => this.m_cRecentFileList = value;
        }

        /// <summary>
        /// Read after the form closes to learn which action was chosen.
        /// </summary>
        public xformWelcome.ESelectionType dlgSelectionType => this.m_eSelectionType;

        /// <summary>
        /// Meaningful only when dlgSelectionType is RecentProject; otherwise it stays 0.
        /// </summary>
        public int dlgSelectedRecentFileListIndex => this.m_iSelectedRecentFileListIndex;

        /// <summary>
        /// Fills the recent-file rows from top to bottom, each guarded by a Count test. With Count
        /// 5, rows 1 to 5 get ItemFileName as link text and Item as tooltip, and rows 6 to 8 stay
        /// hidden. Entries past the eighth are never shown.
        /// </summary>
        private void xformWelcome_Load(object sender, EventArgs e)
        {
            // Empty list: row 1's icon becomes the no-file image and the placeholder, already
            // moved beside it, is shown. No link becomes visible, so no recent-file handler can
            // fire.
            if (this.m_cRecentFileList.Count == 0)
            {
                this.panelRecentFile1.BackgroundImage = (Image)Resources.imgNoFile;
                this.panelRecentFile1.Visible = true;
                this.labelControlNoRecentFiles.Visible = true;
            }
            else
            {
                if (this.m_cRecentFileList.Count >= 1)
                {
                    this.panelRecentFile1.Visible = true;
                    this.hyperlinkLabelControlRecentFile1.Visible = true;
                    this.hyperlinkLabelControlRecentFile1.Text = this.m_cRecentFileList.ItemFileName(1);
                    this.hyperlinkLabelControlRecentFile1.ToolTip = this.m_cRecentFileList.Item(1);
                }
                if (this.m_cRecentFileList.Count >= 2)
                {
                    this.panelRecentFile2.Visible = true;
                    this.hyperlinkLabelControlRecentFile2.Visible = true;
                    this.hyperlinkLabelControlRecentFile2.Text = this.m_cRecentFileList.ItemFileName(2);
                    this.hyperlinkLabelControlRecentFile2.ToolTip = this.m_cRecentFileList.Item(2);
                }
                if (this.m_cRecentFileList.Count >= 3)
                {
                    this.panelRecentFile3.Visible = true;
                    this.hyperlinkLabelControlRecentFile3.Visible = true;
                    this.hyperlinkLabelControlRecentFile3.Text = this.m_cRecentFileList.ItemFileName(3);
                    this.hyperlinkLabelControlRecentFile3.ToolTip = this.m_cRecentFileList.Item(3);
                }
                if (this.m_cRecentFileList.Count >= 4)
                {
                    this.panelRecentFile4.Visible = true;
                    this.hyperlinkLabelControlRecentFile4.Visible = true;
                    this.hyperlinkLabelControlRecentFile4.Text = this.m_cRecentFileList.ItemFileName(4);
                    this.hyperlinkLabelControlRecentFile4.ToolTip = this.m_cRecentFileList.Item(4);
                }
                if (this.m_cRecentFileList.Count >= 5)
                {
                    this.panelRecentFile5.Visible = true;
                    this.hyperlinkLabelControlRecentFile5.Visible = true;
                    this.hyperlinkLabelControlRecentFile5.Text = this.m_cRecentFileList.ItemFileName(5);
                    this.hyperlinkLabelControlRecentFile5.ToolTip = this.m_cRecentFileList.Item(5);
                }
                if (this.m_cRecentFileList.Count >= 6)
                {
                    this.panelRecentFile6.Visible = true;
                    this.hyperlinkLabelControlRecentFile6.Visible = true;
                    this.hyperlinkLabelControlRecentFile6.Text = this.m_cRecentFileList.ItemFileName(6);
                    this.hyperlinkLabelControlRecentFile6.ToolTip = this.m_cRecentFileList.Item(6);
                }
                if (this.m_cRecentFileList.Count >= 7)
                {
                    this.panelRecentFile7.Visible = true;
                    this.hyperlinkLabelControlRecentFile7.Visible = true;
                    this.hyperlinkLabelControlRecentFile7.Text = this.m_cRecentFileList.ItemFileName(7);
                    this.hyperlinkLabelControlRecentFile7.ToolTip = this.m_cRecentFileList.Item(7);
                }
                // A Count of 7 or less ends the method here; 8 or more also fills the last row.
                if (this.m_cRecentFileList.Count < 8)
                    return;
                this.panelRecentFile8.Visible = true;
                this.hyperlinkLabelControlRecentFile8.Visible = true;
                this.hyperlinkLabelControlRecentFile8.Text = this.m_cRecentFileList.ItemFileName(8);
                this.hyperlinkLabelControlRecentFile8.ToolTip = this.m_cRecentFileList.Item(8);
            }
        }

        /// <summary>
        /// Runs once the form is on screen and restores the cursor that construction set to
        /// AppStarting.
        /// </summary>
        private void xformWelcome_Shown(object sender, EventArgs e) => Cursor.Current = Cursors.Default;

        /// <summary>
        /// Tile handlers record their action and close the form. m_iSelectedRecentFileListIndex
        /// stays 0 for these.
        /// </summary>
        private void tileBarItemNewProject_ItemClick(object sender, TileItemEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.NewProject;
            this.Close();
        }

        private void tileBarItemOpenProject_ItemClick(object sender, TileItemEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.OpenProject;
            this.Close();
        }

        private void tileBarItemOpenTerrain_ItemClick(object sender, TileItemEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.OpenTerrain;
            this.Close();
        }

        private void tileBarItemImportTerrain_ItemClick(object sender, TileItemEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.ImportTerrain;
            this.Close();
        }

        /// <summary>
        /// The eight recent-file handlers differ only in the index they store, which matches the
        /// position Load used for that link's text and tooltip.
        /// </summary>
        private void hyperlinkLabelControlRecentFile1_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.RecentProject;
            this.m_iSelectedRecentFileListIndex = 1;
            this.Close();
        }

        private void hyperlinkLabelControlRecentFile2_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.RecentProject;
            this.m_iSelectedRecentFileListIndex = 2;
            this.Close();
        }

        private void hyperlinkLabelControlRecentFile3_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.RecentProject;
            this.m_iSelectedRecentFileListIndex = 3;
            this.Close();
        }

        private void hyperlinkLabelControlRecentFile4_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.RecentProject;
            this.m_iSelectedRecentFileListIndex = 4;
            this.Close();
        }

        private void hyperlinkLabelControlRecentFile5_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.RecentProject;
            this.m_iSelectedRecentFileListIndex = 5;
            this.Close();
        }

        private void hyperlinkLabelControlRecentFile6_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.RecentProject;
            this.m_iSelectedRecentFileListIndex = 6;
            this.Close();
        }

        private void hyperlinkLabelControlRecentFile7_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.RecentProject;
            this.m_iSelectedRecentFileListIndex = 7;
            this.Close();
        }

        private void hyperlinkLabelControlRecentFile8_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.m_eSelectionType = ESelectionType.RecentProject;
            this.m_iSelectedRecentFileListIndex = 8;
            this.Close();
        }

        /// <summary>
        /// This and the following link handlers only launch an external target, leaving the
        /// selection fields and the form unchanged.
        /// </summary>
        private void hyperlinkLabelControlReleaseNotes_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchFileReleaseNotes();
        }

        private void hyperlinkLabelControlReferenceManual_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlReferenceManual();
        }

        private void hyperlinkLabelControlWebsite_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlWebsite();
        }

        private void hyperlinkLabelControlBlog_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlBlog();
        }

        private void hyperlinkLabelControlDiscord_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlDiscord();
        }

        private void hyperlinkLabelControlFacebookPage_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlFacebookPage();
        }

        private void hyperlinkLabelControlFacebookGroup_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlFacebookGroup();
        }

        private void hyperlinkLabelControlInstagram_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlInstagram();
        }

        private void hyperlinkLabelControlTwitter_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlTwitter();
        }

        private void hyperlinkLabelControlYouTube_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlYouTube();
        }

        private void hyperlinkLabelControlPatreon_HyperlinkClick(
          object sender,
          DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlPatreon();
        }

        /// <summary>
        /// Random.Next(0, 3) excludes its upper bound, so it yields 0, 1 or 2 and one of the three
        /// cases always applies. A new Random is created on each call, which happens once per form.
        /// </summary>
        private void GetBannerImage()
        {
            switch (new Random().Next(0, 3))
            {
                case 0:
                    Panelx.BackgroundImage(this.panelBanner, (Image)Resources.imgBitmapWelcome1);
                    break;
                case 1:
                    Panelx.BackgroundImage(this.panelBanner, (Image)Resources.imgBitmapWelcome2);
                    break;
                case 2:
                    Panelx.BackgroundImage(this.panelBanner, (Image)Resources.imgBitmapWelcome3);
                    break;
            }
        }

        /// <summary>
        /// Disposes the component container only on an explicit Dispose, not from a finalizer, then
        /// lets the base form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets fixed positions, sizes and tab order, and wires the
        /// hyperlink click handlers and the form's Load and Shown events. Layout is suspended until
        /// the end. The tiles are not created here; InitializeFormContent adds them to tileBarMain
        /// afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlRecentFiles = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkLabelControlRecentFile1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlRecentFile2 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlRecentFile3 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlRecentFile4 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlRecentFile5 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlRecentFile6 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlRecentFile7 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlRecentFile8 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControlPopularLinks = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkLabelControlReleaseNotes = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlReferenceManual = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlWebsite = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlFacebookPage = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlYouTube = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControlNoRecentFiles = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkLabelControlBlog = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlTwitter = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlInstagram = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.tileBarMain = new DevExpress.XtraBars.Navigation.TileBar();
            this.panelBanner = new System.Windows.Forms.Panel();
            this.panelRecentFile1 = new System.Windows.Forms.Panel();
            this.panelRecentFile2 = new System.Windows.Forms.Panel();
            this.panelRecentFile3 = new System.Windows.Forms.Panel();
            this.panelRecentFile4 = new System.Windows.Forms.Panel();
            this.panelRecentFile5 = new System.Windows.Forms.Panel();
            this.panelRecentFile6 = new System.Windows.Forms.Panel();
            this.panelRecentFile7 = new System.Windows.Forms.Panel();
            this.panelRecentFile8 = new System.Windows.Forms.Panel();
            this.panelReleaseNotes = new System.Windows.Forms.Panel();
            this.panelReferenceManual = new System.Windows.Forms.Panel();
            this.panelWebsite = new System.Windows.Forms.Panel();
            this.panelBlog = new System.Windows.Forms.Panel();
            this.panelFacebookPage = new System.Windows.Forms.Panel();
            this.panelInstagram = new System.Windows.Forms.Panel();
            this.panelTwitter = new System.Windows.Forms.Panel();
            this.panelYouTube = new System.Windows.Forms.Panel();
            this.panelFacebookGroup = new System.Windows.Forms.Panel();
            this.hyperlinkLabelControlFacebookGroup = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.panelDiscord = new System.Windows.Forms.Panel();
            this.hyperlinkLabelControlDiscord = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.SuspendLayout();
            this.labelControlRecentFiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRecentFiles.Location = new System.Drawing.Point(49, 326);
            this.labelControlRecentFiles.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.labelControlRecentFiles.Name = "labelControlRecentFiles";
            this.labelControlRecentFiles.Size = new System.Drawing.Size(200, 17);
            this.labelControlRecentFiles.TabIndex = 2;
            this.labelControlRecentFiles.Text = "Recent Projects:";
            this.hyperlinkLabelControlRecentFile1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.hyperlinkLabelControlRecentFile1.Location = new System.Drawing.Point(71, 349);
            this.hyperlinkLabelControlRecentFile1.Name = "hyperlinkLabelControlRecentFile1";
            this.hyperlinkLabelControlRecentFile1.Size = new System.Drawing.Size(350, 13);
            this.hyperlinkLabelControlRecentFile1.TabIndex = 4;
            this.hyperlinkLabelControlRecentFile1.TabStop = true;
            this.hyperlinkLabelControlRecentFile1.Text = "recent";
            this.hyperlinkLabelControlRecentFile1.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlRecentFile1_HyperlinkClick);
            this.hyperlinkLabelControlRecentFile2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.hyperlinkLabelControlRecentFile2.Location = new System.Drawing.Point(71, 367);
            this.hyperlinkLabelControlRecentFile2.Name = "hyperlinkLabelControlRecentFile2";
            this.hyperlinkLabelControlRecentFile2.Size = new System.Drawing.Size(350, 13);
            this.hyperlinkLabelControlRecentFile2.TabIndex = 6;
            this.hyperlinkLabelControlRecentFile2.TabStop = true;
            this.hyperlinkLabelControlRecentFile2.Text = "recent";
            this.hyperlinkLabelControlRecentFile2.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlRecentFile2_HyperlinkClick);
            this.hyperlinkLabelControlRecentFile3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.hyperlinkLabelControlRecentFile3.Location = new System.Drawing.Point(71, 385);
            this.hyperlinkLabelControlRecentFile3.Name = "hyperlinkLabelControlRecentFile3";
            this.hyperlinkLabelControlRecentFile3.Size = new System.Drawing.Size(350, 13);
            this.hyperlinkLabelControlRecentFile3.TabIndex = 8;
            this.hyperlinkLabelControlRecentFile3.TabStop = true;
            this.hyperlinkLabelControlRecentFile3.Text = "recent";
            this.hyperlinkLabelControlRecentFile3.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlRecentFile3_HyperlinkClick);
            this.hyperlinkLabelControlRecentFile4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.hyperlinkLabelControlRecentFile4.Location = new System.Drawing.Point(71, 402);
            this.hyperlinkLabelControlRecentFile4.Name = "hyperlinkLabelControlRecentFile4";
            this.hyperlinkLabelControlRecentFile4.Size = new System.Drawing.Size(350, 13);
            this.hyperlinkLabelControlRecentFile4.TabIndex = 10;
            this.hyperlinkLabelControlRecentFile4.TabStop = true;
            this.hyperlinkLabelControlRecentFile4.Text = "recent";
            this.hyperlinkLabelControlRecentFile4.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlRecentFile4_HyperlinkClick);
            this.hyperlinkLabelControlRecentFile5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.hyperlinkLabelControlRecentFile5.Location = new System.Drawing.Point(71, 421);
            this.hyperlinkLabelControlRecentFile5.Name = "hyperlinkLabelControlRecentFile5";
            this.hyperlinkLabelControlRecentFile5.Size = new System.Drawing.Size(350, 13);
            this.hyperlinkLabelControlRecentFile5.TabIndex = 12;
            this.hyperlinkLabelControlRecentFile5.TabStop = true;
            this.hyperlinkLabelControlRecentFile5.Text = "recent";
            this.hyperlinkLabelControlRecentFile5.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlRecentFile5_HyperlinkClick);
            this.hyperlinkLabelControlRecentFile6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.hyperlinkLabelControlRecentFile6.Location = new System.Drawing.Point(71, 440);
            this.hyperlinkLabelControlRecentFile6.Name = "hyperlinkLabelControlRecentFile6";
            this.hyperlinkLabelControlRecentFile6.Size = new System.Drawing.Size(350, 13);
            this.hyperlinkLabelControlRecentFile6.TabIndex = 14;
            this.hyperlinkLabelControlRecentFile6.TabStop = true;
            this.hyperlinkLabelControlRecentFile6.Text = "recent";
            this.hyperlinkLabelControlRecentFile6.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlRecentFile6_HyperlinkClick);
            this.hyperlinkLabelControlRecentFile7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.hyperlinkLabelControlRecentFile7.Location = new System.Drawing.Point(71, 457);
            this.hyperlinkLabelControlRecentFile7.Name = "hyperlinkLabelControlRecentFile7";
            this.hyperlinkLabelControlRecentFile7.Size = new System.Drawing.Size(350, 13);
            this.hyperlinkLabelControlRecentFile7.TabIndex = 16;
            this.hyperlinkLabelControlRecentFile7.TabStop = true;
            this.hyperlinkLabelControlRecentFile7.Text = "recent";
            this.hyperlinkLabelControlRecentFile7.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlRecentFile7_HyperlinkClick);
            this.hyperlinkLabelControlRecentFile8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.hyperlinkLabelControlRecentFile8.Location = new System.Drawing.Point(71, 475);
            this.hyperlinkLabelControlRecentFile8.Name = "hyperlinkLabelControlRecentFile8";
            this.hyperlinkLabelControlRecentFile8.Size = new System.Drawing.Size(350, 13);
            this.hyperlinkLabelControlRecentFile8.TabIndex = 18;
            this.hyperlinkLabelControlRecentFile8.TabStop = true;
            this.hyperlinkLabelControlRecentFile8.Text = "recent";
            this.hyperlinkLabelControlRecentFile8.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlRecentFile8_HyperlinkClick);
            this.labelControlPopularLinks.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPopularLinks.Location = new System.Drawing.Point(498, 326);
            this.labelControlPopularLinks.Name = "labelControlPopularLinks";
            this.labelControlPopularLinks.Size = new System.Drawing.Size(200, 17);
            this.labelControlPopularLinks.TabIndex = 20;
            this.labelControlPopularLinks.Text = "Popular Links:";
            this.hyperlinkLabelControlReleaseNotes.Location = new System.Drawing.Point(520, 349);
            this.hyperlinkLabelControlReleaseNotes.Name = "hyperlinkLabelControlReleaseNotes";
            this.hyperlinkLabelControlReleaseNotes.Size = new System.Drawing.Size(88, 13);
            this.hyperlinkLabelControlReleaseNotes.TabIndex = 22;
            this.hyperlinkLabelControlReleaseNotes.TabStop = true;
            this.hyperlinkLabelControlReleaseNotes.Text = "Release Notes File";
            this.hyperlinkLabelControlReleaseNotes.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlReleaseNotes_HyperlinkClick);
            this.hyperlinkLabelControlReferenceManual.Location = new System.Drawing.Point(520, 367);
            this.hyperlinkLabelControlReferenceManual.Name = "hyperlinkLabelControlReferenceManual";
            this.hyperlinkLabelControlReferenceManual.Size = new System.Drawing.Size(120, 13);
            this.hyperlinkLabelControlReferenceManual.TabIndex = 24;
            this.hyperlinkLabelControlReferenceManual.TabStop = true;
            this.hyperlinkLabelControlReferenceManual.Text = "Online Reference Manual";
            this.hyperlinkLabelControlReferenceManual.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlReferenceManual_HyperlinkClick);
            this.hyperlinkLabelControlWebsite.Location = new System.Drawing.Point(520, 385);
            this.hyperlinkLabelControlWebsite.Name = "hyperlinkLabelControlWebsite";
            this.hyperlinkLabelControlWebsite.Size = new System.Drawing.Size(121, 13);
            this.hyperlinkLabelControlWebsite.TabIndex = 26;
            this.hyperlinkLabelControlWebsite.TabStop = true;
            this.hyperlinkLabelControlWebsite.Text = "Ridgeview Labs website";
            this.hyperlinkLabelControlWebsite.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlWebsite_HyperlinkClick);
            this.hyperlinkLabelControlFacebookPage.Location = new System.Drawing.Point(520, 439);
            this.hyperlinkLabelControlFacebookPage.Name = "hyperlinkLabelControlFacebookPage";
            this.hyperlinkLabelControlFacebookPage.Size = new System.Drawing.Size(73, 13);
            this.hyperlinkLabelControlFacebookPage.TabIndex = 32;
            this.hyperlinkLabelControlFacebookPage.TabStop = true;
            this.hyperlinkLabelControlFacebookPage.Text = "Facebook page";
            this.hyperlinkLabelControlFacebookPage.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlFacebookPage_HyperlinkClick);
            this.hyperlinkLabelControlYouTube.Location = new System.Drawing.Point(520, 511);
            this.hyperlinkLabelControlYouTube.Name = "hyperlinkLabelControlYouTube";
            this.hyperlinkLabelControlYouTube.Size = new System.Drawing.Size(121, 13);
            this.hyperlinkLabelControlYouTube.TabIndex = 40;
            this.hyperlinkLabelControlYouTube.TabStop = true;
            this.hyperlinkLabelControlYouTube.Text = "Ridgeview Labs channel";
            this.hyperlinkLabelControlYouTube.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlYouTube_HyperlinkClick);
            this.labelControlNoRecentFiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNoRecentFiles.Location = new System.Drawing.Point(49, 497);
            this.labelControlNoRecentFiles.Name = "labelControlNoRecentFiles";
            this.labelControlNoRecentFiles.Size = new System.Drawing.Size(85, 16);
            this.labelControlNoRecentFiles.TabIndex = 19;
            this.labelControlNoRecentFiles.Text = "no recent files";
            this.hyperlinkLabelControlBlog.Location = new System.Drawing.Point(520, 403);
            this.hyperlinkLabelControlBlog.Name = "hyperlinkLabelControlBlog";
            this.hyperlinkLabelControlBlog.Size = new System.Drawing.Size(72, 13);
            this.hyperlinkLabelControlBlog.TabIndex = 28;
            this.hyperlinkLabelControlBlog.TabStop = true;
            this.hyperlinkLabelControlBlog.Text = "Developer Blog";
            this.hyperlinkLabelControlBlog.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlBlog_HyperlinkClick);
            this.hyperlinkLabelControlTwitter.Location = new System.Drawing.Point(520, 493);
            this.hyperlinkLabelControlTwitter.Name = "hyperlinkLabelControlTwitter";
            this.hyperlinkLabelControlTwitter.Size = new System.Drawing.Size(59, 13);
            this.hyperlinkLabelControlTwitter.TabIndex = 38;
            this.hyperlinkLabelControlTwitter.TabStop = true;
            this.hyperlinkLabelControlTwitter.Text = "Twitter feed";
            this.hyperlinkLabelControlTwitter.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlTwitter_HyperlinkClick);
            this.hyperlinkLabelControlInstagram.Location = new System.Drawing.Point(520, 475);
            this.hyperlinkLabelControlInstagram.Name = "hyperlinkLabelControlInstagram";
            this.hyperlinkLabelControlInstagram.Size = new System.Drawing.Size(76, 13);
            this.hyperlinkLabelControlInstagram.TabIndex = 36;
            this.hyperlinkLabelControlInstagram.TabStop = true;
            this.hyperlinkLabelControlInstagram.Text = "Instagram page";
            this.hyperlinkLabelControlInstagram.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlInstagram_HyperlinkClick);
            this.tileBarMain.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.tileBarMain.Location = new System.Drawing.Point(12, 226);
            this.tileBarMain.Name = "tileBarMain";
            this.tileBarMain.Padding = new System.Windows.Forms.Padding(3);
            this.tileBarMain.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollButtons;
            this.tileBarMain.Size = new System.Drawing.Size(686, 94);
            this.tileBarMain.TabIndex = 1;
            this.panelBanner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBanner.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBanner.Location = new System.Drawing.Point(0, 0);
            this.panelBanner.Name = "panelBanner";
            this.panelBanner.Size = new System.Drawing.Size(712, 220);
            this.panelBanner.TabIndex = 0;
            this.panelRecentFile1.Location = new System.Drawing.Point(49, 349);
            this.panelRecentFile1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.panelRecentFile1.Name = "panelRecentFile1";
            this.panelRecentFile1.Size = new System.Drawing.Size(16, 16);
            this.panelRecentFile1.TabIndex = 3;
            this.panelRecentFile2.Location = new System.Drawing.Point(49, 367);
            this.panelRecentFile2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelRecentFile2.Name = "panelRecentFile2";
            this.panelRecentFile2.Size = new System.Drawing.Size(16, 16);
            this.panelRecentFile2.TabIndex = 5;
            this.panelRecentFile3.Location = new System.Drawing.Point(49, 385);
            this.panelRecentFile3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelRecentFile3.Name = "panelRecentFile3";
            this.panelRecentFile3.Size = new System.Drawing.Size(16, 16);
            this.panelRecentFile3.TabIndex = 7;
            this.panelRecentFile4.Location = new System.Drawing.Point(49, 403);
            this.panelRecentFile4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelRecentFile4.Name = "panelRecentFile4";
            this.panelRecentFile4.Size = new System.Drawing.Size(16, 16);
            this.panelRecentFile4.TabIndex = 9;
            this.panelRecentFile5.Location = new System.Drawing.Point(49, 421);
            this.panelRecentFile5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelRecentFile5.Name = "panelRecentFile5";
            this.panelRecentFile5.Size = new System.Drawing.Size(16, 16);
            this.panelRecentFile5.TabIndex = 11;
            this.panelRecentFile6.Location = new System.Drawing.Point(49, 439);
            this.panelRecentFile6.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelRecentFile6.Name = "panelRecentFile6";
            this.panelRecentFile6.Size = new System.Drawing.Size(16, 16);
            this.panelRecentFile6.TabIndex = 13;
            this.panelRecentFile7.Location = new System.Drawing.Point(49, 457);
            this.panelRecentFile7.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelRecentFile7.Name = "panelRecentFile7";
            this.panelRecentFile7.Size = new System.Drawing.Size(16, 16);
            this.panelRecentFile7.TabIndex = 15;
            this.panelRecentFile8.Location = new System.Drawing.Point(49, 475);
            this.panelRecentFile8.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelRecentFile8.Name = "panelRecentFile8";
            this.panelRecentFile8.Size = new System.Drawing.Size(16, 16);
            this.panelRecentFile8.TabIndex = 17;
            this.panelReleaseNotes.Location = new System.Drawing.Point(498, 349);
            this.panelReleaseNotes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.panelReleaseNotes.Name = "panelReleaseNotes";
            this.panelReleaseNotes.Size = new System.Drawing.Size(16, 16);
            this.panelReleaseNotes.TabIndex = 21;
            this.panelReferenceManual.Location = new System.Drawing.Point(498, 367);
            this.panelReferenceManual.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelReferenceManual.Name = "panelReferenceManual";
            this.panelReferenceManual.Size = new System.Drawing.Size(16, 16);
            this.panelReferenceManual.TabIndex = 23;
            this.panelWebsite.Location = new System.Drawing.Point(498, 385);
            this.panelWebsite.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelWebsite.Name = "panelWebsite";
            this.panelWebsite.Size = new System.Drawing.Size(16, 16);
            this.panelWebsite.TabIndex = 25;
            this.panelBlog.Location = new System.Drawing.Point(498, 403);
            this.panelBlog.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelBlog.Name = "panelBlog";
            this.panelBlog.Size = new System.Drawing.Size(16, 16);
            this.panelBlog.TabIndex = 27;
            this.panelFacebookPage.Location = new System.Drawing.Point(498, 439);
            this.panelFacebookPage.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelFacebookPage.Name = "panelFacebookPage";
            this.panelFacebookPage.Size = new System.Drawing.Size(16, 16);
            this.panelFacebookPage.TabIndex = 31;
            this.panelInstagram.Location = new System.Drawing.Point(498, 475);
            this.panelInstagram.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelInstagram.Name = "panelInstagram";
            this.panelInstagram.Size = new System.Drawing.Size(16, 16);
            this.panelInstagram.TabIndex = 35;
            this.panelTwitter.Location = new System.Drawing.Point(498, 493);
            this.panelTwitter.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelTwitter.Name = "panelTwitter";
            this.panelTwitter.Size = new System.Drawing.Size(16, 16);
            this.panelTwitter.TabIndex = 37;
            this.panelYouTube.Location = new System.Drawing.Point(498, 511);
            this.panelYouTube.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelYouTube.Name = "panelYouTube";
            this.panelYouTube.Size = new System.Drawing.Size(16, 16);
            this.panelYouTube.TabIndex = 39;
            this.panelFacebookGroup.Location = new System.Drawing.Point(498, 457);
            this.panelFacebookGroup.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelFacebookGroup.Name = "panelFacebookGroup";
            this.panelFacebookGroup.Size = new System.Drawing.Size(16, 16);
            this.panelFacebookGroup.TabIndex = 33;
            this.hyperlinkLabelControlFacebookGroup.Location = new System.Drawing.Point(520, 457);
            this.hyperlinkLabelControlFacebookGroup.Name = "hyperlinkLabelControlFacebookGroup";
            this.hyperlinkLabelControlFacebookGroup.Size = new System.Drawing.Size(77, 13);
            this.hyperlinkLabelControlFacebookGroup.TabIndex = 34;
            this.hyperlinkLabelControlFacebookGroup.TabStop = true;
            this.hyperlinkLabelControlFacebookGroup.Text = "Facebook group";
            this.hyperlinkLabelControlFacebookGroup.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlFacebookGroup_HyperlinkClick);
            this.panelDiscord.Location = new System.Drawing.Point(498, 421);
            this.panelDiscord.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelDiscord.Name = "panelDiscord";
            this.panelDiscord.Size = new System.Drawing.Size(16, 16);
            this.panelDiscord.TabIndex = 29;
            this.hyperlinkLabelControlDiscord.Location = new System.Drawing.Point(520, 421);
            this.hyperlinkLabelControlDiscord.Name = "hyperlinkLabelControlDiscord";
            this.hyperlinkLabelControlDiscord.Size = new System.Drawing.Size(69, 13);
            this.hyperlinkLabelControlDiscord.TabIndex = 30;
            this.hyperlinkLabelControlDiscord.TabStop = true;
            this.hyperlinkLabelControlDiscord.Text = "Discord server";
            this.hyperlinkLabelControlDiscord.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControlDiscord_HyperlinkClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 568);
            this.Controls.Add(this.panelDiscord);
            this.Controls.Add(this.hyperlinkLabelControlDiscord);
            this.Controls.Add(this.panelFacebookGroup);
            this.Controls.Add(this.hyperlinkLabelControlFacebookGroup);
            this.Controls.Add(this.panelYouTube);
            this.Controls.Add(this.panelTwitter);
            this.Controls.Add(this.panelInstagram);
            this.Controls.Add(this.panelFacebookPage);
            this.Controls.Add(this.panelBlog);
            this.Controls.Add(this.panelWebsite);
            this.Controls.Add(this.panelReferenceManual);
            this.Controls.Add(this.panelReleaseNotes);
            this.Controls.Add(this.panelRecentFile8);
            this.Controls.Add(this.panelRecentFile7);
            this.Controls.Add(this.panelRecentFile6);
            this.Controls.Add(this.panelRecentFile5);
            this.Controls.Add(this.panelRecentFile4);
            this.Controls.Add(this.panelRecentFile3);
            this.Controls.Add(this.panelRecentFile2);
            this.Controls.Add(this.panelRecentFile1);
            this.Controls.Add(this.panelBanner);
            this.Controls.Add(this.tileBarMain);
            this.Controls.Add(this.hyperlinkLabelControlTwitter);
            this.Controls.Add(this.hyperlinkLabelControlInstagram);
            this.Controls.Add(this.hyperlinkLabelControlBlog);
            this.Controls.Add(this.labelControlNoRecentFiles);
            this.Controls.Add(this.hyperlinkLabelControlYouTube);
            this.Controls.Add(this.hyperlinkLabelControlFacebookPage);
            this.Controls.Add(this.hyperlinkLabelControlWebsite);
            this.Controls.Add(this.hyperlinkLabelControlReferenceManual);
            this.Controls.Add(this.hyperlinkLabelControlReleaseNotes);
            this.Controls.Add(this.labelControlPopularLinks);
            this.Controls.Add(this.hyperlinkLabelControlRecentFile8);
            this.Controls.Add(this.hyperlinkLabelControlRecentFile7);
            this.Controls.Add(this.hyperlinkLabelControlRecentFile6);
            this.Controls.Add(this.hyperlinkLabelControlRecentFile5);
            this.Controls.Add(this.hyperlinkLabelControlRecentFile4);
            this.Controls.Add(this.hyperlinkLabelControlRecentFile3);
            this.Controls.Add(this.hyperlinkLabelControlRecentFile2);
            this.Controls.Add(this.hyperlinkLabelControlRecentFile1);
            this.Controls.Add(this.labelControlRecentFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformWelcome";
            this.Text = "Welcome to TerreSculptor";
            this.Load += new System.EventHandler(this.xformWelcome_Load);
            this.Shown += new System.EventHandler(this.xformWelcome_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
