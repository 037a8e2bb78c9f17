/*
 * Lets the user choose which colorset the terrain viewport uses and turn auto-ranging on or off.
 * SheetInitialize has to run first: it takes the viewport control from the main form, draws a
 * preview chip for each colorset, fills the combo box and copies the current settings into the
 * controls. When the user changes a control, its handler writes straight to the viewport control's
 * shared Colorset object and then calls SetColorset and RefreshViewport to redraw. RefreshSheet
 * and ResetSheet push Colorset state into the controls with events blocked, and SaveSheet copies
 * the controls back into the Colorset.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.OpenGL.Scene;

namespace QUAMERA.HMES.Editor.Function
{
    /// <summary>
    /// Settings panel for one sheet; it holds no colorset state of its own and reads and writes the
    /// Colorset owned by the viewport control.
    /// </summary>
    internal class xUCTerrainMaterialColorset : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by SheetInitialize; every other public method and both change handlers dereference
        /// it, so SheetInitialize must be called before any of them.
        /// </summary>
        private xUCViewportControl m_cViewportControl;

        private Terrain m_cTerrain;

        /// <summary>
        /// Owned by this control. SheetInitialize creates it and DisposeCore releases it; it stays
        /// null if SheetInitialize never ran.
        /// </summary>
        private DevExpress.Utils.ImageCollection m_imageCollectionColorset;

        /// <summary>
        /// True while code sets control values, so the SelectedIndexChanged and CheckedChanged
        /// handlers return at once instead of rebuilding the colorset and redrawing the viewport.
        /// </summary>
        private bool m_nDoBlockEvents;

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton simpleButtonColorsetView;

        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditColorset;

        private DevExpress.XtraEditors.CheckEdit checkEditColorsetAutorange;

        private DevExpress.XtraEditors.LabelControl labelControlColorset;

        private DevExpress.XtraEditors.SeparatorControl separatorControlColorset;

        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

        public event SheetPropertyChangedHandler SheetPropertyChanged;

        public xUCTerrainMaterialColorset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The null check covers a control that is disposed without SheetInitialize ever having
        /// run.
        /// </summary>
        private void DisposeCore()
        {
            if (m_imageCollectionColorset != null)
            {
                m_imageCollectionColorset.Dispose();
            }
        }

        public void SheetInitialize(xformMain formMain)
        {
            // The handlers are wired in InitializeComponent, so without this flag the selection
            // and checkbox assignments below would fire them during setup.
            m_nDoBlockEvents = true;
            m_cViewportControl = formMain.dlgViewportControl;
            m_cTerrain = formMain.dlgViewportControl.Terrain;
            // Eight sample arguments passed to Colorset.Color for each preview chip, falling in
            // equal steps of 8192 from 58368 down to 1024. Every multi-colour chip is sampled at
            // the same eight values.
            int color = 58368;
            int color2 = 50176;
            int color3 = 41984;
            int color4 = 33792;
            int color5 = 25600;
            int color6 = 17408;
            int color7 = 9216;
            int color8 = 1024;
            // One Colorset instance is reused: each Create call reloads it with the named set just
            // before that set's chip is drawn.
            Colorset colorset = new Colorset();
            m_imageCollectionColorset = new DevExpress.Utils.ImageCollection();
            // Single gets a one-colour chip taken from the middle sample (color4, 33792); every
            // later set gets an eight-colour chip.
            colorset.Create(Colorset.EName.Single);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color4)));
            colorset.Create(Colorset.EName.Grayscale);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Arctic);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.ArcticOcean);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Canyon);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.CanyonRiver);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Desert);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.DesertOasis);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Lava);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.LavaMolten);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Sandstone);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.SandstoneWater);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Strata);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.StrataRiver);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Woodland);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.WoodlandLake);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Earth);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Altitude);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Overhead);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.ColdToHot);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Spectrum);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Custom1);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Custom2);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Custom3);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            colorset.Create(Colorset.EName.Custom4);
            m_imageCollectionColorset.AddImage(Bitmapx.CreateBitmapColorChip(colorset.Color(color), colorset.Color(color2), colorset.Color(color3), colorset.Color(color4), colorset.Color(color5), colorset.Color(color6), colorset.Color(color7), colorset.Color(color8)));
            // The combo shows image items only and accepts no typed text, so its SelectedIndex
            // always points to a list entry.
            ImageComboBoxEditx.DisableTextEditor(imageComboBoxEditColorset);
            // Entries come from Colorset.NameList paired with the images in the order they were
            // added. Everywhere else the selected index is cast directly to Colorset.EName, so the
            // name list, the image order and the enum values must line up.
            ImageComboBoxEditx.AddRange(imageComboBoxEditColorset, Colorset.NameList, m_imageCollectionColorset);
            imageComboBoxEditColorset.SelectedIndex = (int)m_cViewportControl.Colorset.Name;
            checkEditColorsetAutorange.Checked = m_cViewportControl.Colorset.IsAutoRange;
            // Sets the same two control values again through the shared helper while events are
            // still blocked, so no handler runs.
            SetControlsToClassValues();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Re-reads the viewport's current colorset into the controls, for example after another
        /// part of the editor has changed it. The flag keeps this from triggering a rebuild.
        /// </summary>
        public void RefreshSheet()
        {
            m_nDoBlockEvents = true;
            SetControlsToClassValues();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Only writes Earth and auto-range off into the Colorset's properties and syncs the
        /// controls. It does not call Create, SetColorset or RefreshViewport, so the viewport is
        /// not redrawn here.
        /// </summary>
        public void ResetSheet()
        {
            m_nDoBlockEvents = true;
            m_cViewportControl.Colorset.Name = Colorset.EName.Earth;
            m_cViewportControl.Colorset.IsAutoRange = false;
            SetControlsToClassValues();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Copies control state into the Colorset's properties without redrawing. No control values
        /// change here, so no handler fires and the block flag isn't needed.
        /// </summary>
        public void SaveSheet()
        {
            m_cViewportControl.Colorset.Name = (Colorset.EName)imageComboBoxEditColorset.SelectedIndex;
            m_cViewportControl.Colorset.IsAutoRange = checkEditColorsetAutorange.Checked;
        }

        /// <summary>
        /// Raises SheetPropertyChanged only when at least one handler is subscribed; with no
        /// subscribers the call does nothing.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            if (this.SheetPropertyChanged != null)
            {
                this.SheetPropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Called only with m_nDoBlockEvents set, so these assignments update the controls without
        /// echoing back into the viewport.
        /// </summary>
        private void SetControlsToClassValues()
        {
            imageComboBoxEditColorset.SelectedIndex = (int)m_cViewportControl.Colorset.Name;
            checkEditColorsetAutorange.Checked = m_cViewportControl.Colorset.IsAutoRange;
        }

        /// <summary>
        /// Turns a user selection into a rebuilt colorset. Nothing happens when the chosen name
        /// already matches the current one, which avoids a needless rebuild and redraw.
        /// </summary>
        private void imageComboBoxEditColorset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            Colorset.EName name = (Colorset.EName)imageComboBoxEditColorset.SelectedIndex;
            if (name != m_cViewportControl.Colorset.Name)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Rebuilds the shared Colorset by calling Create with the new name. It does not
                // assign the Name property the way SaveSheet and ResetSheet do.
                m_cViewportControl.Colorset.Create(name);
                // The new colours reach the rendering only through SetColorset, and
                // RefreshViewport then redraws. The wait cursor marks this possibly slow step.
                m_cViewportControl.SetColorset();
                m_cViewportControl.RefreshViewport();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the checkbox state into Colorset.IsAutoRange, then reapplies the colorset and
        /// redraws so the change shows at once.
        /// </summary>
        private void checkEditColorsetAutorange_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            if (!checkEditColorsetAutorange.Checked)
            {
                m_cViewportControl.Colorset.IsAutoRange = false;
            }
            else
            {
                m_cViewportControl.Colorset.IsAutoRange = true;
            }
            m_cViewportControl.SetColorset();
            m_cViewportControl.RefreshViewport();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the viewer modally. The using statement disposes the form once ShowDialog returns.
        /// </summary>
        private void simpleButtonColorsetView_Click(object sender, EventArgs e)
        {
            using xformColorsetViewer xformColorsetViewer = new xformColorsetViewer();
            xformColorsetViewer.ShowDialog();
        }

        private void UpdateTerrain()
        {
            Cursor.Current = Cursors.WaitCursor;
            m_cTerrain.Create();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Releases the preview image collection and then any designer components, but only on an
        /// explicit Dispose. The finalizer path (disposing false) goes straight to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the label, combo box, View button, checkbox and separator on a 400 by
        /// 71 panel and wires the three event handlers. The BeginInit and EndInit pairs bracket
        /// property setup so the editors apply their settings together, and layout is suspended
        /// until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonColorsetView = new DevExpress.XtraEditors.SimpleButton();
            this.imageComboBoxEditColorset = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.checkEditColorsetAutorange = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlColorset = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlColorset = new DevExpress.XtraEditors.SeparatorControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditColorset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorsetAutorange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlColorset)).BeginInit();
            base.SuspendLayout();
            this.simpleButtonColorsetView.Location = new System.Drawing.Point(240, 3);
            this.simpleButtonColorsetView.Name = "simpleButtonColorsetView";
            this.simpleButtonColorsetView.Size = new System.Drawing.Size(50, 23);
            this.simpleButtonColorsetView.TabIndex = 2;
            this.simpleButtonColorsetView.Text = "View...";
            this.simpleButtonColorsetView.Click += new System.EventHandler(simpleButtonColorsetView_Click);
            this.imageComboBoxEditColorset.Location = new System.Drawing.Point(90, 5);
            this.imageComboBoxEditColorset.Name = "imageComboBoxEditColorset";
            this.imageComboBoxEditColorset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.imageComboBoxEditColorset.Size = new System.Drawing.Size(144, 20);
            this.imageComboBoxEditColorset.TabIndex = 1;
            this.imageComboBoxEditColorset.SelectedIndexChanged += new System.EventHandler(imageComboBoxEditColorset_SelectedIndexChanged);
            this.checkEditColorsetAutorange.Location = new System.Drawing.Point(90, 31);
            this.checkEditColorsetAutorange.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.checkEditColorsetAutorange.Name = "checkEditColorsetAutorange";
            this.checkEditColorsetAutorange.Properties.Caption = "Auto-range Colorset";
            this.checkEditColorsetAutorange.Size = new System.Drawing.Size(144, 20);
            this.checkEditColorsetAutorange.TabIndex = 3;
            this.checkEditColorsetAutorange.CheckedChanged += new System.EventHandler(checkEditColorsetAutorange_CheckedChanged);
            this.labelControlColorset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorset.Location = new System.Drawing.Point(9, 6);
            this.labelControlColorset.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
            this.labelControlColorset.Name = "labelControlColorset";
            this.labelControlColorset.Size = new System.Drawing.Size(75, 17);
            this.labelControlColorset.TabIndex = 0;
            this.labelControlColorset.Text = "Colorset:";
            this.separatorControlColorset.Location = new System.Drawing.Point(6, 60);
            this.separatorControlColorset.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.separatorControlColorset.Name = "separatorControlColorset";
            this.separatorControlColorset.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlColorset.Size = new System.Drawing.Size(388, 8);
            this.separatorControlColorset.TabIndex = 4;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.separatorControlColorset);
            base.Controls.Add(this.simpleButtonColorsetView);
            base.Controls.Add(this.imageComboBoxEditColorset);
            base.Controls.Add(this.checkEditColorsetAutorange);
            base.Controls.Add(this.labelControlColorset);
            base.Name = "xUCTerrainMaterialColorset";
            base.Size = new System.Drawing.Size(400, 71);
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditColorset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorsetAutorange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlColorset)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
