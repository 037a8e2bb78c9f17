/*
 * Lets the user load an image, then sample pixel colors from it into five color chips that can be
 * dragged elsewhere as text. Clicking a chip first cancels every pick mode, then arms that chip's
 * flag and shows a cross cursor. The next click on the picture reads the bitmap pixel under the
 * mouse into that chip's color field, repaints the chip and cancels pick mode again. Paint
 * handlers fill each chip with its stored color. A right-button press on a chip starts a drag
 * whose payload is that color as a comma-joined string. The five pick flags and five color fields
 * are the state shared by all these handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;


namespace QUAMERA.HMES.ImageColorPicker
{
    /// <summary>
    /// Each chip has a matching pick flag, color field and set of handlers. Only the number differs
    /// from chip to chip, so a change to one chip's handling must be copied to the other four.
    /// </summary>
    public class xformImageColorPicker : DevExpress.XtraEditors.XtraForm
    {
        #region Form Local Data Members
        // Pick mode bool variables are used to indicate when the mouse click on
        // the PictureEdit should update the Chip's color.
        bool m_nChip1InPickMode;
        bool m_nChip2InPickMode;
        bool m_nChip3InPickMode;
        bool m_nChip4InPickMode;
        bool m_nChip5InPickMode;
        #endregion

        #region Form Local Color Variables
        /// <summary>
        /// Color.Empty marks a chip that has not been picked yet. The paint handlers then skip the
        /// fill, so the panel's own background shows.
        /// </summary>
        Color m_colorChip1 = Color.Empty;
        Color m_colorChip2 = Color.Empty;
        Color m_colorChip3 = Color.Empty;
        Color m_colorChip4 = Color.Empty;
        Color m_colorChip5 = Color.Empty;
        #endregion
    
        #region Constructor and Related Methods      
        /// <summary>
        /// InitializeComponent must run first, because InitializeFormContent uses pictureEditImage,
        /// which is only created there.
        /// </summary>
        public xformImageColorPicker()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            InitializeFormContent();
        }

        /// <summary>
        /// The AppStarting cursor set here stays until the Shown handler resets it, so it covers
        /// the time between construction and first display.
        /// </summary>
        private void InitializeFormContent()
        {
            //
            // Set the wait cursor
            //
            Cursor.Current = Cursors.AppStarting;

            //
            //Apply all common XtraForm settings.
            //
            QUAMERA.HMES.DevExpressx.XtraFormx.SetModelessFixedDialogHelpProperties(this);

            //
            //Apply the Codeset Image properties that cannot 
            //be assigned at design-time.
            //
            QUAMERA.HMES.DevExpressx.PictureEditx.DefaultProperties(pictureEditImage);
        }
        #endregion
 
        #region Form Event Handler Methods

        /// <summary>
        /// Ends the busy cursor started in InitializeFormContent once the form is visible.
        /// </summary>
        private void xformImageColorPicker_Shown(object sender, EventArgs e)
        {
            //
            // Restore the wait cursor (To default state)
            //
            Cursor.Current = Cursors.Default;
        }
      
        /// <summary>
        /// Pick mode is cancelled before the dialog opens. An armed chip therefore cannot take a
        /// pixel from the next image without being clicked again.
        /// </summary>
        private void simpleButtonOpen_Click(object sender, EventArgs e)
        {
            // Cancel all chip pixel selection modes.
            ClearAllChipPickMode();

            string fileSpec = FileDialogx.GetImageOpenFilespec(
                    QUAMERA.HMES.Properties.Resources.z_FileDialog_Browse,
                    FileFilter.FilterImageOpen);

            // A null or empty file spec is treated as a cancelled dialog. The image currently
            // shown is left untouched.
            if (string.IsNullOrEmpty(fileSpec))
            {
                return;
            }
 
            // Any exception from loading ends in the warning message. The assignment never
            // happens, so the previous image stays in place.
            try
            {
                this.pictureEditImage.Image = Image.FromFile(fileSpec);
            }
            catch
            {
                QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(
                    QUAMERA.HMES.Properties.Resources.z_Error_LoadImage);
            }
        }
       
        /// <summary>
        /// Samples the clicked pixel into whichever chip is armed, then disarms every chip. Each
        /// arming therefore yields exactly one pick, and later clicks do nothing until a chip is
        /// clicked again.
        /// </summary>
        private void pictureEditImage_MouseClick(object sender, MouseEventArgs e)
        {
            // This early return skips the ClearAllChipPickMode call at the end. A chip armed
            // before any image is loaded stays armed, and the cross cursor stays, until an image
            // is clicked.
            if (pictureEditImage.Image == null)
            {
                return;
            }
  
            if (m_nChip1InPickMode)
            {
                // The helper converts the click location, and its result is used directly as the
                // column and row passed to GetPixel.
                Point imageCoordinates = QUAMERA.HMES.DevExpressx.PictureEditx.GetMouseClickCoordinates(pictureEditImage, e.Location);

                // GetPixel returns the full ARGB value and it is stored whole. Only R, G and B are
                // later put into the drag payload.
                Color img = (pictureEditImage.Image as Bitmap).GetPixel(imageCoordinates.X, imageCoordinates.Y);
                m_colorChip1 = img;
                // Refresh repaints the panel straight away, so its Paint handler shows the new
                // color without waiting for another invalidation.
                panelControlChip1.Refresh();
            }

            // The chip click handlers clear all flags before setting one. So at most one of these
            // five blocks runs for any click.
            if (m_nChip2InPickMode)
            {
                Point imageCoordinates = QUAMERA.HMES.DevExpressx.PictureEditx.GetMouseClickCoordinates(pictureEditImage, e.Location);

                Color img = (pictureEditImage.Image as Bitmap).GetPixel(imageCoordinates.X, imageCoordinates.Y);
                m_colorChip2 = img;
                panelControlChip2.Refresh();
            }

            if (m_nChip3InPickMode)
            {
                Point imageCoordinates = QUAMERA.HMES.DevExpressx.PictureEditx.GetMouseClickCoordinates(pictureEditImage, e.Location);

                Color img = (pictureEditImage.Image as Bitmap).GetPixel(imageCoordinates.X, imageCoordinates.Y);
                m_colorChip3 = img;
                panelControlChip3.Refresh();
            }

            if (m_nChip4InPickMode)
            {
                Point imageCoordinates = QUAMERA.HMES.DevExpressx.PictureEditx.GetMouseClickCoordinates(pictureEditImage, e.Location);

                Color img = (pictureEditImage.Image as Bitmap).GetPixel(imageCoordinates.X, imageCoordinates.Y);
                m_colorChip4 = img;
                panelControlChip4.Refresh();
            }

            if (m_nChip5InPickMode)
            {
                Point imageCoordinates = QUAMERA.HMES.DevExpressx.PictureEditx.GetMouseClickCoordinates(pictureEditImage, e.Location);

                Color img = (pictureEditImage.Image as Bitmap).GetPixel(imageCoordinates.X, imageCoordinates.Y);
                m_colorChip5 = img;
                panelControlChip5.Refresh();
            }

            // Cancel all chip pixel selection modes.
            ClearAllChipPickMode();
        }
        #region Chip Event Handlers

        /// <summary>
        /// Clearing first keeps at most one chip armed. Clicking a chip that is already armed
        /// simply arms it again.
        /// </summary>
        private void panelControlChip1_Click(object sender, EventArgs e)
        {
            // Cancel all chip pixel selection modes.
            ClearAllChipPickMode();

            // Set chip 1 into pick mode,
            // so that the next click on the PictureEdit
            // updates the chip color.
            this.m_nChip1InPickMode = true;
            // The cross cursor is the only visible sign that a chip is armed. ClearAllChipPickMode
            // sets it back to Default.
            pictureEditImage.Cursor = Cursors.Cross;
        }        
       
        /// <summary>
        /// Only the right button starts a drag, which leaves the left click free for arming the
        /// chip. For a picked color of R=255, G=128, B=0 the payload is
        /// "ImageColorPicker,255,128,0".
        /// </summary>
        private void panelControlChip1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A chip that was never picked still holds Color.Empty, whose components are all
                // 0. Dragging it sends "ImageColorPicker,0,0,0".
                string r = m_colorChip1.R.ToString();
                string g = m_colorChip1.G.ToString();
                string b = m_colorChip1.B.ToString();

                // The fixed first field comes before the three decimal components, giving four
                // comma-separated fields in all. Alpha is not included.
                string s = string.Join(",", new string[] {"ImageColorPicker", r, g, b});
                // Specifies that an object can be copied or moved.
                DragDropEffects effect = DragDropEffects.Copy | DragDropEffects.Move;
                // Starts a Drag-and-drop operation.
                DragDropEffects dde = panelControlChip1.DoDragDrop(s, effect);
            }
        }

        /// <summary>
        /// The fill covers the whole client rectangle. The Simple border style set in
        /// InitializeComponent is the only thing drawn besides the color.
        /// </summary>
        private void panelControlChip1_Paint(object sender, PaintEventArgs e)
        {
            if (m_colorChip1 != Color.Empty)
            {
                // A new brush is created for each paint and disposed by the using block when the
                // fill is done.
                using (Brush brush = new SolidBrush(this.m_colorChip1))
                {
                    e.Graphics.FillRectangle(brush, panelControlChip1.ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Works the same way as the chip 1 click handler, but arms only chip 2's flag.
        /// </summary>
        private void panelControlChip2_Click(object sender, EventArgs e)
        {
            // Cancel all chip pixel selection modes.
            ClearAllChipPickMode();

            // Set chip 2 into pick mode,
            // so that the next click on the PictureEdit
            // updates the chip color.
            this.m_nChip2InPickMode = true;
            pictureEditImage.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Builds the same four-field payload as chip 1, taken from chip 2's stored color.
        /// </summary>
        private void panelControlChip2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string r = m_colorChip2.R.ToString();
                string g = m_colorChip2.G.ToString();
                string b = m_colorChip2.B.ToString();

                string s = string.Join(",", new string[] {"ImageColorPicker", r, g, b});
                // Specifies that an object can be copied or moved.
                DragDropEffects effect = DragDropEffects.Copy | DragDropEffects.Move;
                // Starts a Drag-and-drop operation.
                DragDropEffects dde = panelControlChip2.DoDragDrop(s, effect);
            }
        }

        private void panelControlChip2_Paint(object sender, PaintEventArgs e)
        {
            if (m_colorChip2 != Color.Empty)
            {
                using (Brush brush = new SolidBrush(this.m_colorChip2))
                {
                    e.Graphics.FillRectangle(brush, panelControlChip2.ClientRectangle);
                }
            }
        }
       
        /// <summary>
        /// Works the same way as the chip 1 click handler, but arms only chip 3's flag.
        /// </summary>
        private void panelControlChip3_Click(object sender, EventArgs e)
        {
            // Cancel all chip pixel selection modes.
            ClearAllChipPickMode();

            // Set chip 3 into pick mode,
            // so that the next click on the PictureEdit
            // updates the chip color.
            this.m_nChip3InPickMode = true;
            pictureEditImage.Cursor = Cursors.Cross;
        }

        private void panelControlChip3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string r = m_colorChip3.R.ToString();
                string g = m_colorChip3.G.ToString();
                string b = m_colorChip3.B.ToString();

                string s = string.Join(",", new string[] {"ImageColorPicker", r, g, b});
                // Specifies that an object can be copied or moved.
                DragDropEffects effect = DragDropEffects.Copy | DragDropEffects.Move;
                // Starts a Drag-and-drop operation.
                DragDropEffects dde = panelControlChip3.DoDragDrop(s, effect);
            }
        }

        private void panelControlChip3_Paint(object sender, PaintEventArgs e)
        {
            if (m_colorChip3 != Color.Empty)
            {
                using (Brush brush = new SolidBrush(this.m_colorChip3))
                {
                    e.Graphics.FillRectangle(brush, panelControlChip3.ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Works the same way as the chip 1 click handler, but arms only chip 4's flag.
        /// </summary>
        private void panelControlChip4_Click(object sender, EventArgs e)
        {
            // Cancel all chip pixel selection modes.
            ClearAllChipPickMode();

            // Set chip 4 into pick mode,
            // so that the next click on the PictureEdit
            // updates the chip color.
            this.m_nChip4InPickMode = true;
            pictureEditImage.Cursor = Cursors.Cross;
        }

        private void panelControlChip4_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string r = m_colorChip4.R.ToString();
                string g = m_colorChip4.G.ToString();
                string b = m_colorChip4.B.ToString();

                string s = string.Join(",", new string[] {"ImageColorPicker", r, g, b});
                // Specifies that an object can be copied or moved.
                DragDropEffects effect = DragDropEffects.Copy | DragDropEffects.Move;
                // Starts a Drag-and-drop operation.
                DragDropEffects dde = panelControlChip4.DoDragDrop(s, effect);
            }
        }

        private void panelControlChip4_Paint(object sender, PaintEventArgs e)
        {
            if (m_colorChip4 != Color.Empty)
            {
                using (Brush brush = new SolidBrush(this.m_colorChip4))
                {
                    e.Graphics.FillRectangle(brush, panelControlChip4.ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Works the same way as the chip 1 click handler, but arms only chip 5's flag.
        /// </summary>
        private void panelControlChip5_Click(object sender, EventArgs e)
        {
            // Cancel all chip pixel selection modes.
            ClearAllChipPickMode();

            // Set chip 5 into pick mode,
            // so that the next click on the PictureEdit
            // updates the chip color.
            this.m_nChip5InPickMode = true;
            pictureEditImage.Cursor = Cursors.Cross;
        }

        private void panelControlChip5_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string r = m_colorChip5.R.ToString();
                string g = m_colorChip5.G.ToString();
                string b = m_colorChip5.B.ToString();

                string s = string.Join(",", new string[] {"ImageColorPicker", r, g, b});
                // Specifies that an object can be copied or moved.
                DragDropEffects effect = DragDropEffects.Copy | DragDropEffects.Move;
                // Starts a Drag-and-drop operation.
                DragDropEffects dde = panelControlChip5.DoDragDrop(s, effect);
            }
        }

        /// <summary>
        /// As with the other chips, an unpicked chip 5 is not filled.
        /// </summary>
        private void panelControlChip5_Paint(object sender, PaintEventArgs e)
        {
            if (m_colorChip5 != Color.Empty)
            {
                using (Brush brush = new SolidBrush(this.m_colorChip5))
                {
                    e.Graphics.FillRectangle(brush, panelControlChip5.ClientRectangle);
                }
            }
        }
        #endregion

        #region Form Context HELP Event Handlers

        /// <summary>
        /// Shows a resource string as a popup at the current cursor position when help is asked for
        /// while this control has focus.
        /// </summary>
        private void pictureEditImage_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.pictureEditImage, QUAMERA.HMES.Properties.Resources.zFormImageColorPicker_ContextHelp_Image, Cursor.Position);
        }

        private void simpleButtonOpen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonOpen, QUAMERA.HMES.Properties.Resources.zFormImageColorPicker_ContextHelp_Open, Cursor.Position);
        }

        /// <summary>
        /// All five chips show the same ColorChip help text. Only the owner control passed to
        /// ShowPopup differs.
        /// </summary>
        private void panelControlChip1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.panelControlChip1, QUAMERA.HMES.Properties.Resources.zFormImageColorPicker_ContextHelp_ColorChip, Cursor.Position);
        }

        private void panelControlChip2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.panelControlChip2, QUAMERA.HMES.Properties.Resources.zFormImageColorPicker_ContextHelp_ColorChip, Cursor.Position);
        }

        private void panelControlChip3_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.panelControlChip3, QUAMERA.HMES.Properties.Resources.zFormImageColorPicker_ContextHelp_ColorChip, Cursor.Position);
        }

        private void panelControlChip4_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.panelControlChip4, QUAMERA.HMES.Properties.Resources.zFormImageColorPicker_ContextHelp_ColorChip, Cursor.Position);
        }

        private void panelControlChip5_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.panelControlChip5, QUAMERA.HMES.Properties.Resources.zFormImageColorPicker_ContextHelp_ColorChip, Cursor.Position);
        } 
        #endregion
        #endregion
     
        #region Form Local Methods        
        /// <summary>
        /// Called at the start of every chip click and every Open, and after every picture click
        /// made while an image is loaded. It resets the cursor and all five flags together, so no
        /// flag can stay set on its own.
        /// </summary>
        private void ClearAllChipPickMode()
        {
            pictureEditImage.Cursor = Cursors.Default;

            this.m_nChip1InPickMode = false;
            this.m_nChip2InPickMode = false;
            this.m_nChip3InPickMode = false;
            this.m_nChip4InPickMode = false;
            this.m_nChip5InPickMode = false;
        }
        #endregion

        #region Method required to support the Windows Form Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization, and only if it was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit pictureEditImage;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraEditors.PanelControl panelControlChip1;
        private DevExpress.XtraEditors.PanelControl panelControlChip2;
        private DevExpress.XtraEditors.PanelControl panelControlChip3;
        private DevExpress.XtraEditors.PanelControl panelControlChip4;
        private DevExpress.XtraEditors.PanelControl panelControlChip5;

        /// <summary>
        /// Builds and places the controls, then wires every handler used above. The picture is
        /// 300x300 at (12,12). The chips are 38x38 at y=318 with x = 98 + 44*(n-1), so chip 5
        /// starts at 274. Its right edge at 274+38=312 lines up with the picture's right edge at
        /// 12+300=312. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs hold off
        /// initialization and layout until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureEditImage = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlChip1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControlChip2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControlChip3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControlChip4 = new DevExpress.XtraEditors.PanelControl();
            this.panelControlChip5 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip5)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureEditImage
            // 
            this.pictureEditImage.Location = new System.Drawing.Point(12, 12);
            this.pictureEditImage.Name = "pictureEditImage";
            this.pictureEditImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditImage.Size = new System.Drawing.Size(300, 300);
            this.pictureEditImage.TabIndex = 0;
            this.pictureEditImage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pictureEditImage_HelpRequested);
            this.pictureEditImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureEditImage_MouseClick);
            // 
            // simpleButtonOpen
            // 
            this.simpleButtonOpen.Location = new System.Drawing.Point(12, 318);
            this.simpleButtonOpen.Name = "simpleButtonOpen";
            this.simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOpen.TabIndex = 1;
            this.simpleButtonOpen.Text = "Open...";
            this.simpleButtonOpen.Click += new System.EventHandler(this.simpleButtonOpen_Click);
            this.simpleButtonOpen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOpen_HelpRequested);
            // 
            // panelControlChip1
            // 
            this.panelControlChip1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlChip1.Location = new System.Drawing.Point(98, 318);
            this.panelControlChip1.Name = "panelControlChip1";
            this.panelControlChip1.Size = new System.Drawing.Size(38, 38);
            this.panelControlChip1.TabIndex = 2;
            this.panelControlChip1.Click += new System.EventHandler(this.panelControlChip1_Click);
            this.panelControlChip1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.panelControlChip1_HelpRequested);
            this.panelControlChip1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlChip1_Paint);
            this.panelControlChip1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelControlChip1_MouseDown);
            // 
            // panelControlChip2
            // 
            this.panelControlChip2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlChip2.Location = new System.Drawing.Point(142, 318);
            this.panelControlChip2.Name = "panelControlChip2";
            this.panelControlChip2.Size = new System.Drawing.Size(38, 38);
            this.panelControlChip2.TabIndex = 3;
            this.panelControlChip2.Click += new System.EventHandler(this.panelControlChip2_Click);
            this.panelControlChip2.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.panelControlChip2_HelpRequested);
            this.panelControlChip2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlChip2_Paint);
            this.panelControlChip2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelControlChip2_MouseDown);
            // 
            // panelControlChip3
            // 
            this.panelControlChip3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlChip3.Location = new System.Drawing.Point(186, 318);
            this.panelControlChip3.Name = "panelControlChip3";
            this.panelControlChip3.Size = new System.Drawing.Size(38, 38);
            this.panelControlChip3.TabIndex = 4;
            this.panelControlChip3.Click += new System.EventHandler(this.panelControlChip3_Click);
            this.panelControlChip3.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.panelControlChip3_HelpRequested);
            this.panelControlChip3.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlChip3_Paint);
            this.panelControlChip3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelControlChip3_MouseDown);
            // 
            // panelControlChip4
            // 
            this.panelControlChip4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlChip4.Location = new System.Drawing.Point(230, 318);
            this.panelControlChip4.Name = "panelControlChip4";
            this.panelControlChip4.Size = new System.Drawing.Size(38, 38);
            this.panelControlChip4.TabIndex = 5;
            this.panelControlChip4.Click += new System.EventHandler(this.panelControlChip4_Click);
            this.panelControlChip4.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.panelControlChip4_HelpRequested);
            this.panelControlChip4.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlChip4_Paint);
            this.panelControlChip4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelControlChip4_MouseDown);
            // 
            // panelControlChip5
            // 
            this.panelControlChip5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlChip5.Location = new System.Drawing.Point(274, 318);
            this.panelControlChip5.Name = "panelControlChip5";
            this.panelControlChip5.Size = new System.Drawing.Size(38, 38);
            this.panelControlChip5.TabIndex = 6;
            this.panelControlChip5.Click += new System.EventHandler(this.panelControlChip5_Click);
            this.panelControlChip5.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.panelControlChip5_HelpRequested);
            this.panelControlChip5.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlChip5_Paint);
            this.panelControlChip5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelControlChip5_MouseDown);
            // 
            // xformImageColorPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 368);
            this.Controls.Add(this.panelControlChip5);
            this.Controls.Add(this.panelControlChip4);
            this.Controls.Add(this.panelControlChip3);
            this.Controls.Add(this.panelControlChip2);
            this.Controls.Add(this.panelControlChip1);
            this.Controls.Add(this.simpleButtonOpen);
            this.Controls.Add(this.pictureEditImage);
            this.Name = "xformImageColorPicker";
            this.Text = "Image Color Picker";
            this.Shown += new System.EventHandler(this.xformImageColorPicker_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlChip5)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
