/*
 * A side panel of check boxes that show or hide parts of the editor's viewport, such as the grid,
 * lighting, fog, terrain, water and various extents. Call SheetInitialize once after construction:
 * it takes the viewport control from the main form, skins the title, loads each box from the
 * viewport and sets the icons. Each CheckedChanged handler writes its box's state to the matching
 * viewport property and then asks the viewport to redraw. RefreshSheet reads the viewport again so
 * that changes made elsewhere show up in the boxes. A shared flag stops the handlers from acting
 * while code, rather than the user, sets the boxes, so loading values never writes them back.
 */
using DevExpress.XtraEditors;
using System;
using QUAMERA.HMES.Editor.Viewport;

namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCSceneObjects : XtraUserControl
    {
        /// <summary>
        /// Viewport whose settings this panel mirrors and edits. SheetInitialize sets it, and
        /// RefreshSheet and the handlers dereference it.
        /// </summary>
        private xUCViewportControl m_cViewportControl;
        /// <summary>
        /// While true, every CheckedChanged handler returns at once. It is set only around code
        /// that assigns Checked itself.
        /// </summary>
        private bool m_nDoBlockEvents;

        #region Construction Methods ====================================================

        /// <summary>
        /// Builds only the designer controls. The panel has no viewport until SheetInitialize runs.
        /// </summary>
        public xUCSceneObjects()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The viewport must be stored before SetControlsToViewportControlValues runs, because that
        /// method reads every value from it.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            // SetControlsToViewportControlValues sets and clears this same flag itself. The icon
            // assignments after it therefore run with the flag already false, which has no effect
            // because they change no check box.
            m_nDoBlockEvents = true;

            m_cViewportControl = formMain.dlgViewportControl;
            CustomSkinControls();
            SetControlsToViewportControlValues();

            // Each 16x16 panel to the left of a box shows that option's icon. Designer and Planner
            // use the same image, and so do WhiteBox and World Extents.
            panelHomeGrid.BackgroundImage = Properties.Resources.imgViewGrid;
            panelLighting.BackgroundImage = Properties.Resources.imgViewLighting;
            panelBackdrop.BackgroundImage = Properties.Resources.imgViewBackdrop;
            panelDesigner.BackgroundImage = Properties.Resources.imgViewLayout;
            panelPlanner.BackgroundImage = Properties.Resources.imgViewLayout;
            panelWhiteBox.BackgroundImage = Properties.Resources.imgWorldExtents;
            panelFog.BackgroundImage = Properties.Resources.imgViewFog;
            panelTerrain.BackgroundImage = Properties.Resources.imgViewTerrain;
            panelWater.BackgroundImage = Properties.Resources.imgViewWater;
            panelObjectBounds.BackgroundImage = Properties.Resources.imgViewObjectBounds;
            panelOriginAxes.BackgroundImage = Properties.Resources.imgOriginAxes;
            panelTerrainExtents.BackgroundImage = Properties.Resources.imgViewTerrainExtents;
            panelWorldExtents.BackgroundImage = Properties.Resources.imgWorldExtents;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Only pulls viewport state into the boxes and does not redraw the viewport. Call it after
        /// viewport settings change outside this panel.
        /// </summary>
        public void RefreshSheet()
        {
            SetControlsToViewportControlValues();
        }

        #endregion Construction Methods

        #region Private Control Event Handlers ==========================================

        private void checkEditHomeGrid_CheckedChanged(object sender, EventArgs e)
        {
            // Returns here when the change came from SetControlsToViewportControlValues. Otherwise
            // loading the thirteen values would write each one back and redraw the viewport up to
            // thirteen times.
            if (m_nDoBlockEvents) return;

            m_cViewportControl.HomeGrid.IsVisible = checkEditHomeGrid.Checked;
            // Each handler redraws as soon as its value is written, so a single click shows its
            // effect straight away.
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditLighting_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            // Lighting maps to Lights.IsActive, unlike the other sub-objects, which use IsVisible.
            m_cViewportControl.Lights.IsActive = checkEditLighting.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditBackdrop_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.Backdrop.IsVisible = checkEditBackdrop.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditDesigner_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.Designer.IsVisible = checkEditDesigner.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditPlanner_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            // Planner, WhiteBox and the last four toggles set plain DoShow flags on the viewport
            // rather than the visibility of a sub-object.
            m_cViewportControl.DoShowPlanner = checkEditPlanner.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditWhiteBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.DoShowWhiteBox = checkEditWhiteBox.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditFog_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.Fog.IsVisible = checkEditFog.Checked;
            // Fog is the only toggle that calls CommitFog, and it does so between setting
            // IsVisible and the redraw. Keep that order so the redraw follows the commit.
            m_cViewportControl.Fog.CommitFog();
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditTerrain_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.Terrain.IsVisible = checkEditTerrain.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditWater_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.Water.IsVisible = checkEditWater.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditObjectBounds_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.DoShowObjectBoundingBoxes = checkEditObjectBounds.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditOriginAxes_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.DoShowOriginAxes = checkEditOriginAxes.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditTerrainExtents_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.DoShowTerrainExtents = checkEditTerrainExtents.Checked;
            m_cViewportControl.RefreshViewport();
        }

        private void checkEditWorldExtents_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_cViewportControl.DoShowWorldExtents = checkEditWorldExtents.Checked;
            m_cViewportControl.RefreshViewport();
        }

        /// <summary>
        /// The title's skinned colours depend on the control's appearance, so they are applied
        /// again whenever the back colour changes.
        /// </summary>
        private void XUCSceneObjects_BackColorChanged(object sender, EventArgs e)
        {
            CustomSkinControls();
        }

        #endregion Private Control Event Handlers

        #region Private Methods =========================================================

        private void CustomSkinControls()
        {
            // Styles only the title label and passes this control along with it.
            DevExpressx.LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
        }

        /// <summary>
        /// Mirrors the handlers above: thirteen viewport values, each copied into its box. A new
        /// toggle needs a line here, a handler, and wiring in InitializeComponent.
        /// </summary>
        private void SetControlsToViewportControlValues()
        {
            // Assigning Checked raises CheckedChanged, and this flag makes the handlers ignore it.
            // The flag ends up false on return, even when the caller had already set it.
            m_nDoBlockEvents = true;

            checkEditHomeGrid.Checked = m_cViewportControl.HomeGrid.IsVisible;
            checkEditLighting.Checked = m_cViewportControl.Lights.IsActive;
            checkEditBackdrop.Checked = m_cViewportControl.Backdrop.IsVisible;
            checkEditDesigner.Checked = m_cViewportControl.Designer.IsVisible;
            checkEditPlanner.Checked = m_cViewportControl.DoShowPlanner;
            checkEditWhiteBox.Checked = m_cViewportControl.DoShowWhiteBox;
            checkEditFog.Checked = m_cViewportControl.Fog.IsVisible;
            checkEditTerrain.Checked = m_cViewportControl.Terrain.IsVisible;
            checkEditWater.Checked = m_cViewportControl.Water.IsVisible;
            checkEditObjectBounds.Checked = m_cViewportControl.DoShowObjectBoundingBoxes;
            checkEditOriginAxes.Checked = m_cViewportControl.DoShowOriginAxes;
            checkEditTerrainExtents.Checked = m_cViewportControl.DoShowTerrainExtents;
            checkEditWorldExtents.Checked = m_cViewportControl.DoShowWorldExtents;

            m_nDoBlockEvents = false;
        }

        #endregion Private Methods

        #region Component Designer generated code =======================================

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.CheckEdit checkEditHomeGrid;
        private DevExpress.XtraEditors.CheckEdit checkEditLighting;
        private DevExpress.XtraEditors.SeparatorControl separatorControlTop;
        private DevExpress.XtraEditors.CheckEdit checkEditBackdrop;
        private DevExpress.XtraEditors.CheckEdit checkEditDesigner;
        private DevExpress.XtraEditors.CheckEdit checkEditFog;
        private DevExpress.XtraEditors.CheckEdit checkEditTerrain;
        private DevExpress.XtraEditors.CheckEdit checkEditWater;
        private DevExpress.XtraEditors.SeparatorControl separatorControlBottom;
        private DevExpress.XtraEditors.CheckEdit checkEditObjectBounds;
        private DevExpress.XtraEditors.CheckEdit checkEditOriginAxes;
        private DevExpress.XtraEditors.CheckEdit checkEditTerrainExtents;
        private DevExpress.XtraEditors.CheckEdit checkEditWorldExtents;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private System.Windows.Forms.Panel panelHomeGrid;
        private System.Windows.Forms.Panel panelLighting;
        private System.Windows.Forms.Panel panelBackdrop;
        private System.Windows.Forms.Panel panelDesigner;
        private System.Windows.Forms.Panel panelFog;
        private System.Windows.Forms.Panel panelTerrain;
        private System.Windows.Forms.Panel panelWater;
        private System.Windows.Forms.Panel panelObjectBounds;
        private System.Windows.Forms.Panel panelOriginAxes;
        private System.Windows.Forms.Panel panelTerrainExtents;
        private System.Windows.Forms.Panel panelWorldExtents;
        private DevExpress.XtraEditors.CheckEdit checkEditPlanner;
        private DevExpress.XtraEditors.CheckEdit checkEditWhiteBox;
        private System.Windows.Forms.Panel panelPlanner;
        private System.Windows.Forms.Panel panelWhiteBox;

        /// <summary>
        /// Disposes the components container only when called with disposing true. The base call
        /// then finishes disposal of the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the panel: each box sits at x=37 with its icon panel at x=9, in rows about 25
        /// pixels apart, and two separators split the list into three groups. It also wires each
        /// box's CheckedChanged to its handler and BackColorChanged to the re-skinning handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEditHomeGrid = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLighting = new DevExpress.XtraEditors.CheckEdit();
            this.separatorControlTop = new DevExpress.XtraEditors.SeparatorControl();
            this.checkEditBackdrop = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDesigner = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditFog = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTerrain = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWater = new DevExpress.XtraEditors.CheckEdit();
            this.separatorControlBottom = new DevExpress.XtraEditors.SeparatorControl();
            this.checkEditObjectBounds = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditOriginAxes = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTerrainExtents = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWorldExtents = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.panelHomeGrid = new System.Windows.Forms.Panel();
            this.panelLighting = new System.Windows.Forms.Panel();
            this.panelBackdrop = new System.Windows.Forms.Panel();
            this.panelDesigner = new System.Windows.Forms.Panel();
            this.panelFog = new System.Windows.Forms.Panel();
            this.panelTerrain = new System.Windows.Forms.Panel();
            this.panelWater = new System.Windows.Forms.Panel();
            this.panelObjectBounds = new System.Windows.Forms.Panel();
            this.panelOriginAxes = new System.Windows.Forms.Panel();
            this.panelTerrainExtents = new System.Windows.Forms.Panel();
            this.panelWorldExtents = new System.Windows.Forms.Panel();
            this.checkEditPlanner = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWhiteBox = new DevExpress.XtraEditors.CheckEdit();
            this.panelPlanner = new System.Windows.Forms.Panel();
            this.panelWhiteBox = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHomeGrid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLighting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBackdrop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDesigner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTerrain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWater.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditObjectBounds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOriginAxes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTerrainExtents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWorldExtents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPlanner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWhiteBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditHomeGrid
            // 
            this.checkEditHomeGrid.Location = new System.Drawing.Point(37, 36);
            this.checkEditHomeGrid.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
            this.checkEditHomeGrid.Name = "checkEditHomeGrid";
            this.checkEditHomeGrid.Properties.Caption = "Home Grid";
            this.checkEditHomeGrid.Size = new System.Drawing.Size(99, 20);
            this.checkEditHomeGrid.TabIndex = 2;
            this.checkEditHomeGrid.CheckedChanged += new System.EventHandler(this.checkEditHomeGrid_CheckedChanged);
            // 
            // checkEditLighting
            // 
            this.checkEditLighting.Location = new System.Drawing.Point(37, 61);
            this.checkEditLighting.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditLighting.Name = "checkEditLighting";
            this.checkEditLighting.Properties.Caption = "Lighting";
            this.checkEditLighting.Size = new System.Drawing.Size(99, 20);
            this.checkEditLighting.TabIndex = 4;
            this.checkEditLighting.CheckedChanged += new System.EventHandler(this.checkEditLighting_CheckedChanged);
            // 
            // separatorControlTop
            // 
            this.separatorControlTop.Location = new System.Drawing.Point(9, 86);
            this.separatorControlTop.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.separatorControlTop.Name = "separatorControlTop";
            this.separatorControlTop.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlTop.Size = new System.Drawing.Size(125, 5);
            this.separatorControlTop.TabIndex = 5;
            // 
            // checkEditBackdrop
            // 
            this.checkEditBackdrop.Location = new System.Drawing.Point(37, 97);
            this.checkEditBackdrop.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditBackdrop.Name = "checkEditBackdrop";
            this.checkEditBackdrop.Properties.Caption = "Backdrop";
            this.checkEditBackdrop.Size = new System.Drawing.Size(99, 20);
            this.checkEditBackdrop.TabIndex = 7;
            this.checkEditBackdrop.CheckedChanged += new System.EventHandler(this.checkEditBackdrop_CheckedChanged);
            // 
            // checkEditDesigner
            // 
            this.checkEditDesigner.Location = new System.Drawing.Point(37, 122);
            this.checkEditDesigner.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditDesigner.Name = "checkEditDesigner";
            this.checkEditDesigner.Properties.Caption = "Designer";
            this.checkEditDesigner.Size = new System.Drawing.Size(99, 20);
            this.checkEditDesigner.TabIndex = 9;
            this.checkEditDesigner.CheckedChanged += new System.EventHandler(this.checkEditDesigner_CheckedChanged);
            // 
            // checkEditFog
            // 
            this.checkEditFog.Location = new System.Drawing.Point(37, 200);
            this.checkEditFog.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditFog.Name = "checkEditFog";
            this.checkEditFog.Properties.Caption = "Fog";
            this.checkEditFog.Size = new System.Drawing.Size(99, 20);
            this.checkEditFog.TabIndex = 15;
            this.checkEditFog.CheckedChanged += new System.EventHandler(this.checkEditFog_CheckedChanged);
            // 
            // checkEditTerrain
            // 
            this.checkEditTerrain.Location = new System.Drawing.Point(37, 225);
            this.checkEditTerrain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditTerrain.Name = "checkEditTerrain";
            this.checkEditTerrain.Properties.Caption = "Terrain";
            this.checkEditTerrain.Size = new System.Drawing.Size(99, 20);
            this.checkEditTerrain.TabIndex = 17;
            this.checkEditTerrain.CheckedChanged += new System.EventHandler(this.checkEditTerrain_CheckedChanged);
            // 
            // checkEditWater
            // 
            this.checkEditWater.Location = new System.Drawing.Point(37, 250);
            this.checkEditWater.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditWater.Name = "checkEditWater";
            this.checkEditWater.Properties.Caption = "Water";
            this.checkEditWater.Size = new System.Drawing.Size(99, 20);
            this.checkEditWater.TabIndex = 19;
            this.checkEditWater.CheckedChanged += new System.EventHandler(this.checkEditWater_CheckedChanged);
            // 
            // separatorControlBottom
            // 
            this.separatorControlBottom.Location = new System.Drawing.Point(9, 275);
            this.separatorControlBottom.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.separatorControlBottom.Name = "separatorControlBottom";
            this.separatorControlBottom.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlBottom.Size = new System.Drawing.Size(125, 5);
            this.separatorControlBottom.TabIndex = 20;
            // 
            // checkEditObjectBounds
            // 
            this.checkEditObjectBounds.Location = new System.Drawing.Point(37, 286);
            this.checkEditObjectBounds.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditObjectBounds.Name = "checkEditObjectBounds";
            this.checkEditObjectBounds.Properties.Caption = "Object Bounds";
            this.checkEditObjectBounds.Size = new System.Drawing.Size(99, 20);
            this.checkEditObjectBounds.TabIndex = 22;
            this.checkEditObjectBounds.CheckedChanged += new System.EventHandler(this.checkEditObjectBounds_CheckedChanged);
            // 
            // checkEditOriginAxes
            // 
            this.checkEditOriginAxes.Location = new System.Drawing.Point(37, 311);
            this.checkEditOriginAxes.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditOriginAxes.Name = "checkEditOriginAxes";
            this.checkEditOriginAxes.Properties.Caption = "Origin Axes";
            this.checkEditOriginAxes.Size = new System.Drawing.Size(99, 20);
            this.checkEditOriginAxes.TabIndex = 24;
            this.checkEditOriginAxes.CheckedChanged += new System.EventHandler(this.checkEditOriginAxes_CheckedChanged);
            // 
            // checkEditTerrainExtents
            // 
            this.checkEditTerrainExtents.Location = new System.Drawing.Point(37, 336);
            this.checkEditTerrainExtents.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditTerrainExtents.Name = "checkEditTerrainExtents";
            this.checkEditTerrainExtents.Properties.Caption = "Terrain Extents";
            this.checkEditTerrainExtents.Size = new System.Drawing.Size(99, 20);
            this.checkEditTerrainExtents.TabIndex = 26;
            this.checkEditTerrainExtents.CheckedChanged += new System.EventHandler(this.checkEditTerrainExtents_CheckedChanged);
            // 
            // checkEditWorldExtents
            // 
            this.checkEditWorldExtents.Location = new System.Drawing.Point(37, 361);
            this.checkEditWorldExtents.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditWorldExtents.Name = "checkEditWorldExtents";
            this.checkEditWorldExtents.Properties.Caption = "World Extents";
            this.checkEditWorldExtents.Size = new System.Drawing.Size(99, 20);
            this.checkEditWorldExtents.TabIndex = 28;
            this.checkEditWorldExtents.CheckedChanged += new System.EventHandler(this.checkEditWorldExtents_CheckedChanged);
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "SCENE OBJECTS";
            // 
            // panelHomeGrid
            // 
            this.panelHomeGrid.Location = new System.Drawing.Point(9, 38);
            this.panelHomeGrid.Name = "panelHomeGrid";
            this.panelHomeGrid.Size = new System.Drawing.Size(16, 16);
            this.panelHomeGrid.TabIndex = 1;
            // 
            // panelLighting
            // 
            this.panelLighting.Location = new System.Drawing.Point(9, 63);
            this.panelLighting.Name = "panelLighting";
            this.panelLighting.Size = new System.Drawing.Size(16, 16);
            this.panelLighting.TabIndex = 3;
            // 
            // panelBackdrop
            // 
            this.panelBackdrop.Location = new System.Drawing.Point(9, 99);
            this.panelBackdrop.Name = "panelBackdrop";
            this.panelBackdrop.Size = new System.Drawing.Size(16, 16);
            this.panelBackdrop.TabIndex = 6;
            // 
            // panelDesigner
            // 
            this.panelDesigner.Location = new System.Drawing.Point(9, 124);
            this.panelDesigner.Name = "panelDesigner";
            this.panelDesigner.Size = new System.Drawing.Size(16, 16);
            this.panelDesigner.TabIndex = 8;
            // 
            // panelFog
            // 
            this.panelFog.Location = new System.Drawing.Point(9, 202);
            this.panelFog.Name = "panelFog";
            this.panelFog.Size = new System.Drawing.Size(16, 16);
            this.panelFog.TabIndex = 14;
            // 
            // panelTerrain
            // 
            this.panelTerrain.Location = new System.Drawing.Point(9, 227);
            this.panelTerrain.Name = "panelTerrain";
            this.panelTerrain.Size = new System.Drawing.Size(16, 16);
            this.panelTerrain.TabIndex = 16;
            // 
            // panelWater
            // 
            this.panelWater.Location = new System.Drawing.Point(9, 252);
            this.panelWater.Name = "panelWater";
            this.panelWater.Size = new System.Drawing.Size(16, 16);
            this.panelWater.TabIndex = 18;
            // 
            // panelObjectBounds
            // 
            this.panelObjectBounds.Location = new System.Drawing.Point(9, 288);
            this.panelObjectBounds.Name = "panelObjectBounds";
            this.panelObjectBounds.Size = new System.Drawing.Size(16, 16);
            this.panelObjectBounds.TabIndex = 21;
            // 
            // panelOriginAxes
            // 
            this.panelOriginAxes.Location = new System.Drawing.Point(9, 313);
            this.panelOriginAxes.Name = "panelOriginAxes";
            this.panelOriginAxes.Size = new System.Drawing.Size(16, 16);
            this.panelOriginAxes.TabIndex = 23;
            // 
            // panelTerrainExtents
            // 
            this.panelTerrainExtents.Location = new System.Drawing.Point(9, 338);
            this.panelTerrainExtents.Name = "panelTerrainExtents";
            this.panelTerrainExtents.Size = new System.Drawing.Size(16, 16);
            this.panelTerrainExtents.TabIndex = 25;
            // 
            // panelWorldExtents
            // 
            this.panelWorldExtents.Location = new System.Drawing.Point(9, 363);
            this.panelWorldExtents.Name = "panelWorldExtents";
            this.panelWorldExtents.Size = new System.Drawing.Size(16, 16);
            this.panelWorldExtents.TabIndex = 27;
            // 
            // checkEditPlanner
            // 
            this.checkEditPlanner.Location = new System.Drawing.Point(37, 148);
            this.checkEditPlanner.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditPlanner.Name = "checkEditPlanner";
            this.checkEditPlanner.Properties.Caption = "Planner";
            this.checkEditPlanner.Size = new System.Drawing.Size(99, 20);
            this.checkEditPlanner.TabIndex = 11;
            this.checkEditPlanner.CheckedChanged += new System.EventHandler(this.checkEditPlanner_CheckedChanged);
            // 
            // checkEditWhiteBox
            // 
            this.checkEditWhiteBox.Location = new System.Drawing.Point(37, 174);
            this.checkEditWhiteBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.checkEditWhiteBox.Name = "checkEditWhiteBox";
            this.checkEditWhiteBox.Properties.Caption = "WhiteBox";
            this.checkEditWhiteBox.Size = new System.Drawing.Size(99, 20);
            this.checkEditWhiteBox.TabIndex = 13;
            this.checkEditWhiteBox.CheckedChanged += new System.EventHandler(this.checkEditWhiteBox_CheckedChanged);
            // 
            // panelPlanner
            // 
            this.panelPlanner.Location = new System.Drawing.Point(9, 150);
            this.panelPlanner.Name = "panelPlanner";
            this.panelPlanner.Size = new System.Drawing.Size(16, 16);
            this.panelPlanner.TabIndex = 10;
            // 
            // panelWhiteBox
            // 
            this.panelWhiteBox.Location = new System.Drawing.Point(9, 176);
            this.panelWhiteBox.Name = "panelWhiteBox";
            this.panelWhiteBox.Size = new System.Drawing.Size(16, 16);
            this.panelWhiteBox.TabIndex = 12;
            // 
            // xUCSceneObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelWhiteBox);
            this.Controls.Add(this.panelPlanner);
            this.Controls.Add(this.checkEditWhiteBox);
            this.Controls.Add(this.checkEditPlanner);
            this.Controls.Add(this.panelWorldExtents);
            this.Controls.Add(this.panelTerrainExtents);
            this.Controls.Add(this.panelOriginAxes);
            this.Controls.Add(this.panelObjectBounds);
            this.Controls.Add(this.panelWater);
            this.Controls.Add(this.panelTerrain);
            this.Controls.Add(this.panelFog);
            this.Controls.Add(this.panelDesigner);
            this.Controls.Add(this.panelBackdrop);
            this.Controls.Add(this.panelLighting);
            this.Controls.Add(this.panelHomeGrid);
            this.Controls.Add(this.labelControlTitle);
            this.Controls.Add(this.checkEditWorldExtents);
            this.Controls.Add(this.checkEditTerrainExtents);
            this.Controls.Add(this.checkEditOriginAxes);
            this.Controls.Add(this.checkEditObjectBounds);
            this.Controls.Add(this.separatorControlBottom);
            this.Controls.Add(this.checkEditWater);
            this.Controls.Add(this.checkEditTerrain);
            this.Controls.Add(this.checkEditFog);
            this.Controls.Add(this.checkEditDesigner);
            this.Controls.Add(this.checkEditBackdrop);
            this.Controls.Add(this.separatorControlTop);
            this.Controls.Add(this.checkEditLighting);
            this.Controls.Add(this.checkEditHomeGrid);
            this.Name = "xUCSceneObjects";
            this.Size = new System.Drawing.Size(400, 570);
            this.BackColorChanged += new System.EventHandler(this.XUCSceneObjects_BackColorChanged);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHomeGrid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLighting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBackdrop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDesigner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTerrain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWater.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditObjectBounds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOriginAxes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTerrainExtents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWorldExtents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPlanner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWhiteBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
