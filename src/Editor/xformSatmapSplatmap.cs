/*
 * Open copies the chosen image into a 32bpp ARGB bitmap that the form owns. The plane buttons edit
 * the reference colours in place. Convert_Click hands the satmap, the colours and the selected
 * blend mode to the static Convert, which returns the splatmap and K bitmaps. Save writes those
 * two results. The form owns all three bitmaps and frees them on reload, on each Convert and on
 * close. SetButtonStates keeps Convert and Save disabled until the bitmap each one needs exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Splatmap;

namespace QUAMERA.HMES.Editor
{
    /// <summary>
    /// Create > Satmap to Splatmap Converter: turns a satellite colour image into a splatmap. Each
    /// of the four planes (R, G, B, A) gets a reference colour, for example grass, rock, sand and
    /// snow; a pixel's weight in a plane is how close its colour is to that plane's reference.
    /// Splatmap.Bitmapx then blends the planes with the chosen blend mode and fills the K plane
    /// with what the four leave over. Save writes the RGBA splatmap, and with the RGBAK mode the K
    /// plane beside it.
    /// </summary>
    internal class xformSatmapSplatmap : XtraForm
    {
        /// <summary>
        /// Sets the number of planes, and with it the index range 0..3 shared by m_zaPlaneNames,
        /// m_caPlaneColors and simpleButtonPlanes. Convert rejects colour arrays shorter than this
        /// and ignores any extra entries.
        /// </summary>
        private const int PLANE_COUNT = 4;

        /// <summary>
        /// The higher, the more a colour must match its reference to get weight.
        /// </summary>
        private const double MATCH_SHARPNESS = 4.0;

        /// <summary>
        /// Labels the plane buttons and builds their control names. Index i matches
        /// m_caPlaneColors[i].
        /// </summary>
        private static readonly string[] m_zaPlaneNames = { "R", "G", "B", "A" };

        /// <summary>
        /// Each of the three bitmaps is detached from its picture box before it is disposed, so a
        /// box never paints a freed bitmap.
        /// </summary>
        private Bitmap m_bitmapSatmap;
        private Bitmap m_bitmapSplatmap;
        private Bitmap m_bitmapK;
        /// <summary>
        /// Default reference colours, one per plane in R, G, B, A order. The array is readonly, but
        /// simpleButtonPlane_Click replaces its entries.
        /// </summary>
        private readonly Color[] m_caPlaneColors =
        {
            Color.FromArgb(70, 100, 40),        // vegetation
            Color.FromArgb(120, 110, 100),      // rock
            Color.FromArgb(195, 175, 135),      // sand
            Color.FromArgb(240, 240, 240),      // snow
        };

        private IContainer components = null;
        private PictureBox pictureBoxSatmap;
        private PictureBox pictureBoxSplatmap;
        private SimpleButton simpleButtonOpen;
        /// <summary>
        /// Built in InitializeComponent. The shared click handler finds its plane by the sender's
        /// position in this array.
        /// </summary>
        private SimpleButton[] simpleButtonPlanes;
        private LabelControl labelControlBlendMode;
        private ComboBoxEdit comboBoxEditBlendMode;
        private LabelControl labelControlRGBAMode;
        private ComboBoxEdit comboBoxEditRGBAMode;
        private SimpleButton simpleButtonConvert;
        private SimpleButton simpleButtonSave;
        private SimpleButton simpleButtonClose;

        public xformSatmapSplatmap()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            XtraFormx.SetFixedDialogProperties(this);
            SimpleButtonx.DialogResultOK(simpleButtonClose);

            comboBoxEditBlendMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditBlendMode.Properties.Items.AddRange(Splatmap.Common.SplatBlendModeListRGBAK);
            // The index is cast from the default enum value, and Convert_Click casts SelectedIndex
            // back to ESplatBlendMode, so the list order must match the enum.
            comboBoxEditBlendMode.SelectedIndex = (int)Splatmap.Common.SPLATBLENDMODE_DEFAULT;

            comboBoxEditRGBAMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditRGBAMode.Properties.Items.AddRange(Splatmap.Common.SplatRGBAModeList);
            // Save casts SelectedIndex back to ESplatRGBAMode, so this list order must also match
            // its enum.
            comboBoxEditRGBAMode.SelectedIndex = (int)Splatmap.Common.SPLATRGBAMODE_DEFAULT;

            // Paints each plane button with its default colour. With no satmap loaded yet, Convert
            // and Save start disabled.
            for (int i = 0; i < PLANE_COUNT; i++) ShowPlaneColor(i);
            SetButtonStates();
        }

        #region Conversion

        /// <summary>
        /// Weights every pixel of the satmap against the reference colours, then blends the planes
        /// through Splatmap.Bitmapx.SplatBlendRGBA. The result is the splatmap (R, G, B in its
        /// colour channels, A in its alpha) and the K plane as a gray image. Returns false, with
        /// both outputs null, when the satmap is missing or the blend fails.
        /// </summary>
        internal static bool Convert(Bitmap bitmapSatmap, Color[] caPlaneColors, Splatmap.Common.ESplatBlendMode eBlendMode, out Bitmap bitmapSplatmap, out Bitmap bitmapK)
        {
            bitmapSplatmap = null;
            bitmapK = null;
            // A null colour array or one with fewer than four colours also returns false, with
            // both outputs null.
            if ((bitmapSatmap == null) || (caPlaneColors == null) || (caPlaneColors.Length < PLANE_COUNT)) return false;

            int iWidth = bitmapSatmap.Width;
            int iHeight = bitmapSatmap.Height;

            // All three bitmaps match the satmap size. bitmapMasks collects the R, G and B
            // weights, bitmapA holds the A weight, and bitmapBase receives the K plane from the
            // blend.
            Bitmap bitmapMasks = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
            Bitmap bitmapA = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
            Bitmap bitmapBase = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);

            for (int y = 0; y < iHeight; y++)
            {
                for (int x = 0; x < iWidth; x++)
                {
                    Color c = bitmapSatmap.GetPixel(x, y);
                    int iR = PlaneWeight(c, caPlaneColors[0]);
                    int iG = PlaneWeight(c, caPlaneColors[1]);
                    int iB = PlaneWeight(c, caPlaneColors[2]);
                    int iA = PlaneWeight(c, caPlaneColors[3]);
                    // Alpha is fixed at 255 here. The real A plane is moved into alpha only after
                    // blending.
                    bitmapMasks.SetPixel(x, y, Color.FromArgb(255, iR, iG, iB));
                    // The A weight is written to all three channels, and the later pass reads it
                    // back from B.
                    bitmapA.SetPixel(x, y, Color.FromArgb(255, iA, iA, iA));
                }
            }

            // The bitmaps are passed by ref, so the blend can assign new ones. On failure all
            // three are disposed here and both outputs stay null.
            if (!Splatmap.Bitmapx.SplatBlendRGBA(eBlendMode, ref bitmapMasks, ref bitmapA, ref bitmapBase))
            {
                bitmapMasks.Dispose();
                bitmapA.Dispose();
                bitmapBase.Dispose();
                return false;
            }

            // The A plane goes into the splatmap's alpha channel.
            for (int y = 0; y < iHeight; y++)
            {
                for (int x = 0; x < iWidth; x++)
                {
                    Color c = bitmapMasks.GetPixel(x, y);
                    // The blended A plane's blue channel becomes alpha while the blended R, G and
                    // B are kept. This is why bitmapA is read only after the blend.
                    bitmapMasks.SetPixel(x, y, Color.FromArgb(bitmapA.GetPixel(x, y).B, c.R, c.G, c.B));
                }
            }
            // bitmapMasks and bitmapBase now belong to the caller. Only bitmapA is freed here.
            bitmapA.Dispose();

            bitmapSplatmap = bitmapMasks;
            bitmapK = bitmapBase;
            return true;
        }

        /// <summary>
        /// 255 for the reference colour itself, falling towards 0 with the colour distance.
        /// </summary>
        private static int PlaneWeight(Color c, Color cReference)
        {
            double dR = c.R - cReference.R;
            double dG = c.G - cReference.G;
            double dB = c.B - cReference.B;
            // Divides by 255·√3, the largest possible RGB distance, so dDistance lies in 0..1. For
            // example, (120,110,100) against (70,100,40) gives √(2500+100+3600) = 78.74, and 78.74
            // / 441.67 = 0.178.
            double dDistance = Math.Sqrt(dR * dR + dG * dG + dB * dB) / (255.0 * Math.Sqrt(3.0));
            // Continuing the example, (1 − 0.178)^4 = 0.456, and 0.456 · 255 + 0.5 truncates to
            // 116. Each plane is weighted on its own, so the four weights need not add up to 255.
            double dWeight = Math.Pow(Math.Max(0.0, 1.0 - dDistance), MATCH_SHARPNESS);
            // Adding 0.5 before the cast rounds to the nearest integer. The result stays in 0..255
            // because dWeight lies in 0..1.
            return (int)(dWeight * 255.0 + 0.5);
        }

        #endregion

        #region Event Handlers

        private void simpleButtonOpen_Click(object sender, EventArgs e)
        {
            string zFilespec = FileDialogx.GetImageOpenFilespec("Open Satmap", FileFilter.FilterImageOpen);
            // A null or empty result means the dialog was cancelled.
            if (String.IsNullOrEmpty(zFilespec)) return;

            try
            {
                // Copying into a new bitmap lets the loaded Image be disposed at the end of the
                // using block, which releases the file. The copy also makes every later pixel read
                // go through 32bpp ARGB.
                using (Image cImage = Image.FromFile(zFilespec))
                {
                    // This runs only once the file has loaded. If FromFile throws, the previous
                    // satmap is kept and shown again below.
                    ReleaseBitmaps();
                    m_bitmapSatmap = new Bitmap(cImage.Width, cImage.Height, PixelFormat.Format32bppArgb);
                    using (Graphics g = Graphics.FromImage(m_bitmapSatmap))
                    {
                        // Passing width and height draws at pixel size, regardless of the image's
                        // DPI.
                        g.DrawImage(cImage, 0, 0, cImage.Width, cImage.Height);
                    }
                }
            }
            catch
            {
                MessageBoxx.Exclamation(Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat);
            }

            // This runs after success and after failure alike. Either way the old splatmap preview
            // is cleared.
            pictureBoxSatmap.Image = m_bitmapSatmap;
            pictureBoxSplatmap.Image = null;
            SetButtonStates();
        }

        private void simpleButtonPlane_Click(object sender, EventArgs e)
        {
            // If the sender is not one of the plane buttons, the index is −1 and nothing happens.
            int iPlane = Array.IndexOf(simpleButtonPlanes, sender);
            if (iPlane < 0) return;

            using (ColorDialog colorDialog = new ColorDialog())
            {
                colorDialog.Color = m_caPlaneColors[iPlane];
                colorDialog.FullOpen = true;
                // Cancelling keeps the old colour. A new colour only takes effect at the next
                // Convert, and the current splatmap is not recomputed.
                if (colorDialog.ShowDialog(this) != DialogResult.OK) return;
                m_caPlaneColors[iPlane] = colorDialog.Color;
            }
            ShowPlaneColor(iPlane);
        }

        private void simpleButtonConvert_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The picture box is cleared before the old outputs are disposed. Convert then
            // overwrites both fields through its out parameters, leaving them null on failure.
            pictureBoxSplatmap.Image = null;
            m_bitmapSplatmap?.Dispose();
            m_bitmapK?.Dispose();
            // Math.Max maps a missing selection (−1) to blend mode 0.
            bool nResult = Convert(m_bitmapSatmap, m_caPlaneColors, (Splatmap.Common.ESplatBlendMode)Math.Max(0, comboBoxEditBlendMode.SelectedIndex), out m_bitmapSplatmap, out m_bitmapK);

            Cursor.Current = Cursors.Default;

            if (!nResult)
            {
                MessageBoxx.Exclamation(Properties.Resources.z_Error_BitmapModifyError);
            }
            // On failure this shows nothing, and SetButtonStates disables Save.
            pictureBoxSplatmap.Image = m_bitmapSplatmap;
            SetButtonStates();
        }

        /// <summary>
        /// The splatmap is saved as a PNG with alpha; in RGBAK mode the K plane follows as
        /// name_K.png.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            if (m_bitmapSplatmap == null) return;

            string zFilespec = FileDialogx.GetImageSaveFilespec("Save Splatmap", Properties.Resources.z_FileFilter_PNG, "splatmap.png");
            if (String.IsNullOrEmpty(zFilespec)) return;

            try
            {
                m_bitmapSplatmap.Save(zFilespec, ImageFormat.Png);
                // The K plane is written only in RGBAK mode. It goes to the same folder with _K
                // added to the name, so terrain.png gives terrain_K.png.
                if ((Splatmap.Common.ESplatRGBAMode)comboBoxEditRGBAMode.SelectedIndex == Splatmap.Common.ESplatRGBAMode.RGBAK)
                {
                    string zFilespecK = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(zFilespec), System.IO.Path.GetFileNameWithoutExtension(zFilespec) + "_K.png");
                    m_bitmapK.Save(zFilespecK, ImageFormat.Png);
                }
            }
            catch (Exception oEx)
            {
                // Any exception from either save lands here. If the K save fails, the splatmap
                // file has already been written.
                MessageBoxx.Details(Properties.Resources.z_Error_BitmapModifyError, oEx.Message);
            }
        }

        private void xformSatmapSplatmap_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Bitmaps are freed here. The Dispose override below handles only components.
            ReleaseBitmaps();
        }

        #endregion

        #region Form Methods

        private void ShowPlaneColor(int iPlane)
        {
            Color c = m_caPlaneColors[iPlane];
            simpleButtonPlanes[iPlane].Appearance.BackColor = c;
            simpleButtonPlanes[iPlane].Appearance.Options.UseBackColor = true;
            // Shows the colour as the button background and as text, for example "R: 70, 100, 40"
            // for the default first plane. UseBackColor is needed for the DevExpress appearance to
            // apply BackColor.
            simpleButtonPlanes[iPlane].Text = m_zaPlaneNames[iPlane] + ": " + c.R + ", " + c.G + ", " + c.B;
        }

        private void SetButtonStates()
        {
            // Convert needs a satmap and Save needs a splatmap.
            simpleButtonConvert.Enabled = m_bitmapSatmap != null;
            simpleButtonSave.Enabled = m_bitmapSplatmap != null;
        }

        /// <summary>
        /// Nulls the fields after disposing them, so a second call does nothing and the null checks
        /// elsewhere see the bitmaps as gone.
        /// </summary>
        private void ReleaseBitmaps()
        {
            pictureBoxSatmap.Image = null;
            pictureBoxSplatmap.Image = null;
            m_bitmapSatmap?.Dispose();
            m_bitmapSplatmap?.Dispose();
            m_bitmapK?.Dispose();
            m_bitmapSatmap = null;
            m_bitmapSplatmap = null;
            m_bitmapK = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Every button is 23 px high. Passing a null handler attaches no Click handler, and Close
        /// relies on the DialogResult set in InitializeFormContent.
        /// </summary>
        private SimpleButton NewButton(string zName, string zText, int iX, int iY, int iWidth, int iTabIndex, EventHandler eventHandler)
        {
            SimpleButton simpleButton = new SimpleButton();
            simpleButton.Location = new Point(iX, iY);
            simpleButton.Name = zName;
            simpleButton.Size = new Size(iWidth, 23);
            simpleButton.TabIndex = iTabIndex;
            simpleButton.Text = zText;
            if (eventHandler != null) simpleButton.Click += eventHandler;
            return simpleButton;
        }

        /// <summary>
        /// Plane buttons stack 29 px apart from y = 50, giving 50, 79, 108 and 137, with tab
        /// indexes 1 to 4 after Open at 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxSatmap = new PictureBox();
            this.pictureBoxSplatmap = new PictureBox();
            this.labelControlBlendMode = new LabelControl();
            this.comboBoxEditBlendMode = new ComboBoxEdit();
            this.labelControlRGBAMode = new LabelControl();
            this.comboBoxEditRGBAMode = new ComboBoxEdit();
            ((ISupportInitialize)(this.pictureBoxSatmap)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxSplatmap)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEditBlendMode.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEditRGBAMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxSatmap
            // 
            this.pictureBoxSatmap.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxSatmap.Location = new Point(12, 12);
            this.pictureBoxSatmap.Name = "pictureBoxSatmap";
            this.pictureBoxSatmap.Size = new Size(256, 256);
            this.pictureBoxSatmap.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxSatmap.TabStop = false;
            // 
            // pictureBoxSplatmap
            // 
            this.pictureBoxSplatmap.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxSplatmap.Location = new Point(280, 12);
            this.pictureBoxSplatmap.Name = "pictureBoxSplatmap";
            this.pictureBoxSplatmap.Size = new Size(256, 256);
            this.pictureBoxSplatmap.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxSplatmap.TabStop = false;
            // 
            // buttons on the right: open and the four plane colours
            // 
            this.simpleButtonOpen = NewButton("simpleButtonOpen", "Open Satmap...", 548, 12, 130, 0, this.simpleButtonOpen_Click);
            this.simpleButtonPlanes = new SimpleButton[PLANE_COUNT];
            for (int i = 0; i < PLANE_COUNT; i++)
            {
                this.simpleButtonPlanes[i] = NewButton("simpleButtonPlane" + m_zaPlaneNames[i], m_zaPlaneNames[i], 548, 50 + i * 29, 130, 1 + i, this.simpleButtonPlane_Click);
            }
            // 
            // labelControlBlendMode
            // 
            this.labelControlBlendMode.Location = new Point(12, 283);
            this.labelControlBlendMode.Name = "labelControlBlendMode";
            this.labelControlBlendMode.Size = new Size(60, 13);
            this.labelControlBlendMode.TabIndex = 5;
            this.labelControlBlendMode.Text = "Blend Mode:";
            // 
            // comboBoxEditBlendMode
            // 
            this.comboBoxEditBlendMode.Location = new Point(90, 280);
            this.comboBoxEditBlendMode.Name = "comboBoxEditBlendMode";
            this.comboBoxEditBlendMode.Size = new Size(178, 20);
            this.comboBoxEditBlendMode.TabIndex = 6;
            // 
            // labelControlRGBAMode
            // 
            this.labelControlRGBAMode.Location = new Point(280, 283);
            this.labelControlRGBAMode.Name = "labelControlRGBAMode";
            this.labelControlRGBAMode.Size = new Size(40, 13);
            this.labelControlRGBAMode.TabIndex = 7;
            this.labelControlRGBAMode.Text = "Output:";
            // 
            // comboBoxEditRGBAMode
            // 
            this.comboBoxEditRGBAMode.Location = new Point(330, 280);
            this.comboBoxEditRGBAMode.Name = "comboBoxEditRGBAMode";
            this.comboBoxEditRGBAMode.Size = new Size(206, 20);
            this.comboBoxEditRGBAMode.TabIndex = 8;
            // 
            // bottom buttons
            // 
            this.simpleButtonConvert = NewButton("simpleButtonConvert", "Convert", 390, 320, 90, 9, this.simpleButtonConvert_Click);
            this.simpleButtonSave = NewButton("simpleButtonSave", "Save...", 489, 320, 90, 10, this.simpleButtonSave_Click);
            this.simpleButtonClose = NewButton("simpleButtonClose", "Close", 588, 320, 90, 11, null);
            // 
            // xformSatmapSplatmap
            // 
            this.AcceptButton = this.simpleButtonClose;
            this.CancelButton = this.simpleButtonClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(690, 355);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonConvert);
            this.Controls.Add(this.comboBoxEditRGBAMode);
            this.Controls.Add(this.labelControlRGBAMode);
            this.Controls.Add(this.comboBoxEditBlendMode);
            this.Controls.Add(this.labelControlBlendMode);
            for (int i = PLANE_COUNT - 1; i >= 0; i--) this.Controls.Add(this.simpleButtonPlanes[i]);
            this.Controls.Add(this.simpleButtonOpen);
            this.Controls.Add(this.pictureBoxSplatmap);
            this.Controls.Add(this.pictureBoxSatmap);
            this.Name = "xformSatmapSplatmap";
            this.Text = "Satmap to Splatmap Converter";
            this.FormClosed += new FormClosedEventHandler(this.xformSatmapSplatmap_FormClosed);
            ((ISupportInitialize)(this.pictureBoxSatmap)).EndInit();
            ((ISupportInitialize)(this.pictureBoxSplatmap)).EndInit();
            ((ISupportInitialize)(this.comboBoxEditBlendMode.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEditRGBAMode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
