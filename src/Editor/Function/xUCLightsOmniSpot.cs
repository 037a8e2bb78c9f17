/*
 * Provides an editor panel for the omni and spot lights held by the main form's viewport control.
 * After construction, SheetInitialize must be called: it takes the shared Lights object,
 * subscribes to global skin changes, builds the toolbar with its image list, disables every
 * editor, and syncs the controls. The toolbar handlers reload values or reset all omni/spot
 * lights, then raise SheetPropertyChanged so the host can react. The m_nDoBlockEvents flag is
 * shared between initialization and SetControlsToClassValues. Dispose releases the image list and
 * removes the global skin subscription.
 */
using System;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.OpenGL.Light;

namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCLightsOmniSpot : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Assigned in SheetInitialize before any toolbar button exists, so the reset handler can
        /// only run once this is set.
        /// </summary>
        private Lights m_cLights;
        /// <summary>
        /// True while controls are being written from code; SetControlsToClassValues sets it and
        /// always leaves it false when it returns.
        /// </summary>
        private bool   m_nDoBlockEvents;

        // Toolbar Indexing Constants
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSLOAD = 0;
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSSAVE = 1;
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSRESET = 2;
        private const int IMAGE_INDEX_TOOLBAR_LIGHTINDICATOR = 3;
        /// <summary>
        /// Created in SheetInitialize; each IMAGE_INDEX_TOOLBAR_* constant is a position in this
        /// list, so reset uses 2 because imgResetButton is the third image added.
        /// </summary>
        private DevExpress.Utils.ImageCollection m_imageCollectionMain;
        /// <summary>
        /// Item IDs passed to Toolbarx when the buttons are created, one per toolbar command.
        /// </summary>
        private const string TOOLBAR_ID_SETTINGSLOAD = "ID_ToolbarSettingsLoad";
        private const string TOOLBAR_ID_SETTINGSSAVE = "ID_ToolbarSettingsSave";
        private const string TOOLBAR_ID_SETTINGSRESET = "ID_ToolbarSettingsReset";
        private const string TOOLBAR_ID_LIGHTINDICATOR = "ID_ToolbarLightIndicator";
        private int TOOLBAR_GROUP_NONE = 0;

        public xUCLightsOmniSpot()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs only from Dispose(true). The StyleChanged event is static, so without this removal
        /// the global look-and-feel would keep referencing this control and keep calling
        /// CustomSkinControls after disposal.
        /// </summary>
        private void DisposeCore()
        {
            // Image Collections
            if (m_imageCollectionMain != null)
                (m_imageCollectionMain as System.ComponentModel.Component).Dispose();

            // Events
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= new EventHandler(DevExpressLookAndFeel_DefaultStyleChanged);
        }
        /// <summary>
        /// Requires formMain.dlgViewportControl to be non-null. Each call adds another StyleChanged
        /// subscription, while DisposeCore removes only one.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            // Initialize Loads
            m_nDoBlockEvents = true;
            // Keeps a reference to the viewport's Lights object, so the reset handler changes the
            // same lights the viewport uses.
            m_cLights = formMain.dlgViewportControl.Lights;
            // Events
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new EventHandler(DevExpressLookAndFeel_DefaultStyleChanged);
            // Skinning
            CustomSkinControls();
            #region Toolbar
            // Image Collection
            m_imageCollectionMain = new DevExpress.Utils.ImageCollection();
            m_imageCollectionMain.AddImage(Properties.Resources.imgSettingsLoad);       // 0
            m_imageCollectionMain.AddImage(Properties.Resources.imgSettingsSave);       // 1
            m_imageCollectionMain.AddImage(Properties.Resources.imgResetButton);        // 2
            m_imageCollectionMain.AddImage(Properties.Resources.imgLightIndicator);     // 3
            // The images are attached before the items are created so the image indexes passed to
            // AddBarButtonItem resolve against this list.
            barManagerMain.Images = m_imageCollectionMain;
            // Properties
            BarManagerx.DefaultProperties(barManagerMain);
            Toolbarx.DefaultStandaloneProperties(barToolbarMain);
            // Tools
            barManagerMain.BeginUpdate();
            // These items are created between BeginUpdate and EndUpdate so the bar manager applies
            // all four as one batch.
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, xUCLightsOmniSpot.TOOLBAR_ID_SETTINGSLOAD, xUCLightsOmniSpot.IMAGE_INDEX_TOOLBAR_SETTINGSLOAD, Properties.Resources.z_ToolTip_LoadOriginalSettings, false, toolbarButtonSettingsLoad_ItemClick);
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, xUCLightsOmniSpot.TOOLBAR_ID_SETTINGSSAVE, xUCLightsOmniSpot.IMAGE_INDEX_TOOLBAR_SETTINGSSAVE, Properties.Resources.z_ToolTip_SaveSettings, false, toolbarButtonSettingsSave_ItemClick);
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, xUCLightsOmniSpot.TOOLBAR_ID_SETTINGSRESET, xUCLightsOmniSpot.IMAGE_INDEX_TOOLBAR_SETTINGSRESET, Properties.Resources.z_ToolTip_ResetToDefaultSettings, false, toolbarButtonSettingsReset_ItemClick);
            Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, xUCLightsOmniSpot.TOOLBAR_ID_LIGHTINDICATOR, TOOLBAR_GROUP_NONE, xUCLightsOmniSpot.IMAGE_INDEX_TOOLBAR_LIGHTINDICATOR, Properties.Resources.zUCLightsDirectional_Tooltip_ShowGizmo, true, toolbarButtonLightIndicator_ItemClick);
            barManagerMain.EndUpdate();
            #endregion
            // Force finish init, regardless of control mode
            checkedListBoxControlLights.Enabled = false;
            checkEditShowGizmo.Enabled = false;
            comboBoxEditLightType.Enabled = false;
            spinEditLocationX.Enabled = false;
            spinEditLocationY.Enabled = false;
            spinEditLocationZ.Enabled = false;
            colorPickEditColorAmbient.Enabled = false;
            colorPickEditColorDiffuse.Enabled = false;
            colorPickEditColorSpecular.Enabled = false;
            spinEditConstantAttenuation.Enabled = false;
            spinEditLinearAttenuation.Enabled = false;
            spinEditQuadraticAttenuation.Enabled = false;
            spinEditDirectionX.Enabled = false;
            spinEditDirectionY.Enabled = false;
            spinEditDirectionZ.Enabled = false;
            spinEditCutoff.Enabled = false;
            spinEditExponent.Enabled = false;

            // Initialize Controls
            SetControlsToClassValues();
            // SetControlsToClassValues has already cleared the flag; this line leaves
            // initialization with the flag false whatever that method does.
            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Lets the host resync the controls after the lights change elsewhere; unlike the toolbar
        /// handlers, it raises no SheetPropertyChanged, so a host that calls it from that event
        /// does not loop.
        /// </summary>
        public void RefreshSheet()
        {
            // Initialize Controls
            SetControlsToClassValues();
        }
        #region Toolbar
        // Toolbar Events
        private void toolbarButtonSettingsLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Update Controls
            SetControlsToClassValues();
            // Raised after the controls are refreshed so subscribers see the reloaded values.
            OnSheetPropertyChanged(new EventArgs());
        }
        private void toolbarButtonSettingsSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// Resets every light number from LIGHTNUMBER_MINIMUM to LIGHTNUMBER_MAXIMUM inclusive,
        /// then resyncs the controls and notifies the host.
        /// </summary>
        private void toolbarButtonSettingsReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reset and apply every omni and spot light
            for (int i = OmniSpot.LIGHTNUMBER_MINIMUM; i <= OmniSpot.LIGHTNUMBER_MAXIMUM; i++)
            {
                m_cLights.OmniSpotLight(i).Default();
                // Default only changes the stored values; UpdateLight must follow it for each
                // light so the reset values reach the renderer.
                m_cLights.OmniSpotLight(i).UpdateLight();
            }
            // Update Controls
            SetControlsToClassValues();
            OnSheetPropertyChanged(new EventArgs());
        }
        /// <summary>
        /// Does nothing besides raising the event; subscribers must read the check item's state
        /// themselves.
        /// </summary>
        private void toolbarButtonLightIndicator_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Update Controls
            OnSheetPropertyChanged(new EventArgs());
        }
        #endregion
        #region Sheet specific events
        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
        public event SheetPropertyChangedHandler SheetPropertyChanged;
        /// <summary>
        /// With no subscribers the event is null and nothing happens; otherwise every handler
        /// receives this control as sender.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            if (SheetPropertyChanged != null)
                SheetPropertyChanged(this, e);
        }
        #endregion

        // System Events
        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            // Skinning
            CustomSkinControls();
        }

        // Control Event Handling
        private void CustomSkinControls()
        {
            // Runs at initialization and again on every global skin change, so the title colour
            // follows the active skin.
            DevExpressx.LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
        }
        /// <summary>
        /// Raises the block flag for the duration of the update and always clears it at the end,
        /// even if the caller had set it first.
        /// </summary>
        private void SetControlsToClassValues()
        {
            // Disable event handling while updating controls
            m_nDoBlockEvents = true;

            // Allow event handling again
            m_nDoBlockEvents = false;
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: DisposeCore releases the image list and global subscription, then the
        /// designer container disposes barManagerMain and other components registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DisposeCore();
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs defer property and layout
        /// processing until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbarMain = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.checkedListBoxControlLights = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.checkEditShowGizmo = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditExponent = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCutoff = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditDirectionZ = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditDirectionY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditDirectionX = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditQuadraticAttenuation = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLinearAttenuation = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditConstantAttenuation = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLocationZ = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLocationY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLocationX = new DevExpress.XtraEditors.SpinEdit();
            this.colorPickEditColorSpecular = new DevExpress.XtraEditors.ColorPickEdit();
            this.colorPickEditColorDiffuse = new DevExpress.XtraEditors.ColorPickEdit();
            this.colorPickEditColorAmbient = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlLightType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAttenQuadratic = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAttenLinear = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAttenConstant = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExponent = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCutoff = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDirectionZ = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDirectionY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDirectionX = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorSpecularRGB = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorSpecular = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorAmbientRGB = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorAmbient = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorDiffuseRGB = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorDiffuse = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLocationZ = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLocationY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLocationX = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditLightType = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlLights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowGizmo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExponent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCutoff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditQuadraticAttenuation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLinearAttenuation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConstantAttenuation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorSpecular.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorDiffuse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorAmbient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLightType.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.labelControlTitle.Text = "OMNI SPOT LIGHT";
            // 
            // barManagerMain
            // 
            this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbarMain});
            this.barManagerMain.DockControls.Add(this.barDockControlTop);
            this.barManagerMain.DockControls.Add(this.barDockControlBottom);
            this.barManagerMain.DockControls.Add(this.barDockControlLeft);
            this.barManagerMain.DockControls.Add(this.barDockControlRight);
            this.barManagerMain.DockControls.Add(this.standaloneBarDockControlMain);
            this.barManagerMain.Form = this;
            // 
            // barToolbarMain
            // 
            this.barToolbarMain.BarName = "Tools";
            this.barToolbarMain.DockCol = 0;
            this.barToolbarMain.DockRow = 0;
            this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barToolbarMain.FloatLocation = new System.Drawing.Point(397, 487);
            this.barToolbarMain.StandaloneBarDockControl = this.standaloneBarDockControlMain;
            this.barToolbarMain.Text = "Tools";
            // 
            // standaloneBarDockControlMain
            // 
            this.standaloneBarDockControlMain.AutoSize = true;
            this.standaloneBarDockControlMain.CausesValidation = false;
            this.standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
            this.standaloneBarDockControlMain.Manager = this.barManagerMain;
            this.standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
            this.standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 20);
            this.standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerMain;
            this.barDockControlTop.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 625);
            this.barDockControlBottom.Manager = this.barManagerMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 625);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(400, 0);
            this.barDockControlRight.Manager = this.barManagerMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 625);
            // 
            // checkedListBoxControlLights
            // 
            this.checkedListBoxControlLights.Location = new System.Drawing.Point(9, 68);
            this.checkedListBoxControlLights.Margin = new System.Windows.Forms.Padding(9, 15, 3, 3);
            this.checkedListBoxControlLights.Name = "checkedListBoxControlLights";
            this.checkedListBoxControlLights.Size = new System.Drawing.Size(289, 95);
            this.checkedListBoxControlLights.TabIndex = 1;
            // 
            // checkEditShowGizmo
            // 
            this.checkEditShowGizmo.Location = new System.Drawing.Point(9, 169);
            this.checkEditShowGizmo.MenuManager = this.barManagerMain;
            this.checkEditShowGizmo.Name = "checkEditShowGizmo";
            this.checkEditShowGizmo.Properties.Caption = "Show Gizmo";
            this.checkEditShowGizmo.Size = new System.Drawing.Size(79, 20);
            this.checkEditShowGizmo.TabIndex = 2;
            // 
            // spinEditExponent
            // 
            this.spinEditExponent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditExponent.Location = new System.Drawing.Point(94, 569);
            this.spinEditExponent.Name = "spinEditExponent";
            this.spinEditExponent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExponent.Size = new System.Drawing.Size(100, 20);
            this.spinEditExponent.TabIndex = 35;
            // 
            // spinEditCutoff
            // 
            this.spinEditCutoff.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditCutoff.Location = new System.Drawing.Point(94, 543);
            this.spinEditCutoff.Name = "spinEditCutoff";
            this.spinEditCutoff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCutoff.Size = new System.Drawing.Size(100, 20);
            this.spinEditCutoff.TabIndex = 33;
            // 
            // spinEditDirectionZ
            // 
            this.spinEditDirectionZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditDirectionZ.Location = new System.Drawing.Point(94, 517);
            this.spinEditDirectionZ.Name = "spinEditDirectionZ";
            this.spinEditDirectionZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirectionZ.Size = new System.Drawing.Size(100, 20);
            this.spinEditDirectionZ.TabIndex = 31;
            // 
            // spinEditDirectionY
            // 
            this.spinEditDirectionY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditDirectionY.Location = new System.Drawing.Point(94, 491);
            this.spinEditDirectionY.Name = "spinEditDirectionY";
            this.spinEditDirectionY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirectionY.Size = new System.Drawing.Size(100, 20);
            this.spinEditDirectionY.TabIndex = 29;
            // 
            // spinEditDirectionX
            // 
            this.spinEditDirectionX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditDirectionX.Location = new System.Drawing.Point(94, 465);
            this.spinEditDirectionX.Name = "spinEditDirectionX";
            this.spinEditDirectionX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirectionX.Size = new System.Drawing.Size(100, 20);
            this.spinEditDirectionX.TabIndex = 27;
            // 
            // spinEditQuadraticAttenuation
            // 
            this.spinEditQuadraticAttenuation.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditQuadraticAttenuation.Location = new System.Drawing.Point(94, 439);
            this.spinEditQuadraticAttenuation.Name = "spinEditQuadraticAttenuation";
            this.spinEditQuadraticAttenuation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditQuadraticAttenuation.Size = new System.Drawing.Size(100, 20);
            this.spinEditQuadraticAttenuation.TabIndex = 25;
            // 
            // spinEditLinearAttenuation
            // 
            this.spinEditLinearAttenuation.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLinearAttenuation.Location = new System.Drawing.Point(94, 413);
            this.spinEditLinearAttenuation.Name = "spinEditLinearAttenuation";
            this.spinEditLinearAttenuation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLinearAttenuation.Size = new System.Drawing.Size(100, 20);
            this.spinEditLinearAttenuation.TabIndex = 23;
            // 
            // spinEditConstantAttenuation
            // 
            this.spinEditConstantAttenuation.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditConstantAttenuation.Location = new System.Drawing.Point(94, 387);
            this.spinEditConstantAttenuation.Name = "spinEditConstantAttenuation";
            this.spinEditConstantAttenuation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditConstantAttenuation.Size = new System.Drawing.Size(100, 20);
            this.spinEditConstantAttenuation.TabIndex = 21;
            // 
            // spinEditLocationZ
            // 
            this.spinEditLocationZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLocationZ.Location = new System.Drawing.Point(94, 274);
            this.spinEditLocationZ.Name = "spinEditLocationZ";
            this.spinEditLocationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLocationZ.Size = new System.Drawing.Size(100, 20);
            this.spinEditLocationZ.TabIndex = 10;
            // 
            // spinEditLocationY
            // 
            this.spinEditLocationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLocationY.Location = new System.Drawing.Point(94, 248);
            this.spinEditLocationY.Name = "spinEditLocationY";
            this.spinEditLocationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLocationY.Size = new System.Drawing.Size(100, 20);
            this.spinEditLocationY.TabIndex = 8;
            // 
            // spinEditLocationX
            // 
            this.spinEditLocationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLocationX.Location = new System.Drawing.Point(94, 222);
            this.spinEditLocationX.Name = "spinEditLocationX";
            this.spinEditLocationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLocationX.Size = new System.Drawing.Size(100, 20);
            this.spinEditLocationX.TabIndex = 6;
            // 
            // colorPickEditColorSpecular
            // 
            this.colorPickEditColorSpecular.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditColorSpecular.Location = new System.Drawing.Point(94, 360);
            this.colorPickEditColorSpecular.Name = "colorPickEditColorSpecular";
            this.colorPickEditColorSpecular.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditColorSpecular.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditColorSpecular.Size = new System.Drawing.Size(100, 20);
            this.colorPickEditColorSpecular.TabIndex = 18;
            // 
            // colorPickEditColorDiffuse
            // 
            this.colorPickEditColorDiffuse.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditColorDiffuse.Location = new System.Drawing.Point(94, 331);
            this.colorPickEditColorDiffuse.Name = "colorPickEditColorDiffuse";
            this.colorPickEditColorDiffuse.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditColorDiffuse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditColorDiffuse.Size = new System.Drawing.Size(100, 20);
            this.colorPickEditColorDiffuse.TabIndex = 15;
            // 
            // colorPickEditColorAmbient
            // 
            this.colorPickEditColorAmbient.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditColorAmbient.Location = new System.Drawing.Point(94, 302);
            this.colorPickEditColorAmbient.Name = "colorPickEditColorAmbient";
            this.colorPickEditColorAmbient.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditColorAmbient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditColorAmbient.Size = new System.Drawing.Size(100, 20);
            this.colorPickEditColorAmbient.TabIndex = 12;
            // 
            // labelControlLightType
            // 
            this.labelControlLightType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLightType.Location = new System.Drawing.Point(9, 198);
            this.labelControlLightType.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlLightType.Name = "labelControlLightType";
            this.labelControlLightType.Size = new System.Drawing.Size(79, 15);
            this.labelControlLightType.TabIndex = 3;
            this.labelControlLightType.Text = "Light type:";
            // 
            // labelControlAttenQuadratic
            // 
            this.labelControlAttenQuadratic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAttenQuadratic.Location = new System.Drawing.Point(9, 441);
            this.labelControlAttenQuadratic.Name = "labelControlAttenQuadratic";
            this.labelControlAttenQuadratic.Size = new System.Drawing.Size(79, 15);
            this.labelControlAttenQuadratic.TabIndex = 24;
            this.labelControlAttenQuadratic.Text = "Quadratic att.:";
            // 
            // labelControlAttenLinear
            // 
            this.labelControlAttenLinear.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAttenLinear.Location = new System.Drawing.Point(9, 415);
            this.labelControlAttenLinear.Name = "labelControlAttenLinear";
            this.labelControlAttenLinear.Size = new System.Drawing.Size(79, 15);
            this.labelControlAttenLinear.TabIndex = 22;
            this.labelControlAttenLinear.Text = "Linear atten.:";
            // 
            // labelControlAttenConstant
            // 
            this.labelControlAttenConstant.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAttenConstant.Location = new System.Drawing.Point(9, 389);
            this.labelControlAttenConstant.Name = "labelControlAttenConstant";
            this.labelControlAttenConstant.Size = new System.Drawing.Size(79, 15);
            this.labelControlAttenConstant.TabIndex = 20;
            this.labelControlAttenConstant.Text = "Constant att.:";
            // 
            // labelControlExponent
            // 
            this.labelControlExponent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExponent.Location = new System.Drawing.Point(9, 571);
            this.labelControlExponent.Name = "labelControlExponent";
            this.labelControlExponent.Size = new System.Drawing.Size(79, 15);
            this.labelControlExponent.TabIndex = 34;
            this.labelControlExponent.Text = "Exponent:";
            // 
            // labelControlCutoff
            // 
            this.labelControlCutoff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCutoff.Location = new System.Drawing.Point(9, 545);
            this.labelControlCutoff.Name = "labelControlCutoff";
            this.labelControlCutoff.Size = new System.Drawing.Size(79, 15);
            this.labelControlCutoff.TabIndex = 32;
            this.labelControlCutoff.Text = "Cutoff:";
            // 
            // labelControlDirectionZ
            // 
            this.labelControlDirectionZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDirectionZ.Location = new System.Drawing.Point(9, 519);
            this.labelControlDirectionZ.Name = "labelControlDirectionZ";
            this.labelControlDirectionZ.Size = new System.Drawing.Size(79, 15);
            this.labelControlDirectionZ.TabIndex = 30;
            this.labelControlDirectionZ.Text = "Direction Z:";
            // 
            // labelControlDirectionY
            // 
            this.labelControlDirectionY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDirectionY.Location = new System.Drawing.Point(9, 493);
            this.labelControlDirectionY.Name = "labelControlDirectionY";
            this.labelControlDirectionY.Size = new System.Drawing.Size(79, 15);
            this.labelControlDirectionY.TabIndex = 28;
            this.labelControlDirectionY.Text = "Direction Y:";
            // 
            // labelControlDirectionX
            // 
            this.labelControlDirectionX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDirectionX.Location = new System.Drawing.Point(9, 467);
            this.labelControlDirectionX.Name = "labelControlDirectionX";
            this.labelControlDirectionX.Size = new System.Drawing.Size(79, 15);
            this.labelControlDirectionX.TabIndex = 26;
            this.labelControlDirectionX.Text = "Direction X:";
            // 
            // labelControlColorSpecularRGB
            // 
            this.labelControlColorSpecularRGB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorSpecularRGB.Location = new System.Drawing.Point(200, 362);
            this.labelControlColorSpecularRGB.Name = "labelControlColorSpecularRGB";
            this.labelControlColorSpecularRGB.Size = new System.Drawing.Size(109, 15);
            this.labelControlColorSpecularRGB.TabIndex = 19;
            this.labelControlColorSpecularRGB.Text = "RGB: 255,255,255";
            // 
            // labelControlColorSpecular
            // 
            this.labelControlColorSpecular.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorSpecular.Location = new System.Drawing.Point(9, 362);
            this.labelControlColorSpecular.Name = "labelControlColorSpecular";
            this.labelControlColorSpecular.Size = new System.Drawing.Size(79, 15);
            this.labelControlColorSpecular.TabIndex = 17;
            this.labelControlColorSpecular.Text = "Specular color:";
            // 
            // labelControlColorAmbientRGB
            // 
            this.labelControlColorAmbientRGB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorAmbientRGB.Location = new System.Drawing.Point(200, 304);
            this.labelControlColorAmbientRGB.Name = "labelControlColorAmbientRGB";
            this.labelControlColorAmbientRGB.Size = new System.Drawing.Size(109, 15);
            this.labelControlColorAmbientRGB.TabIndex = 13;
            this.labelControlColorAmbientRGB.Text = "RGB: 255,255,255";
            // 
            // labelControlColorAmbient
            // 
            this.labelControlColorAmbient.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorAmbient.Location = new System.Drawing.Point(9, 304);
            this.labelControlColorAmbient.Name = "labelControlColorAmbient";
            this.labelControlColorAmbient.Size = new System.Drawing.Size(79, 15);
            this.labelControlColorAmbient.TabIndex = 11;
            this.labelControlColorAmbient.Text = "Ambient color:";
            // 
            // labelControlColorDiffuseRGB
            // 
            this.labelControlColorDiffuseRGB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorDiffuseRGB.Location = new System.Drawing.Point(200, 333);
            this.labelControlColorDiffuseRGB.Name = "labelControlColorDiffuseRGB";
            this.labelControlColorDiffuseRGB.Size = new System.Drawing.Size(109, 15);
            this.labelControlColorDiffuseRGB.TabIndex = 16;
            this.labelControlColorDiffuseRGB.Text = "RGB: 255,255,255";
            // 
            // labelControlColorDiffuse
            // 
            this.labelControlColorDiffuse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorDiffuse.Location = new System.Drawing.Point(9, 333);
            this.labelControlColorDiffuse.Name = "labelControlColorDiffuse";
            this.labelControlColorDiffuse.Size = new System.Drawing.Size(79, 15);
            this.labelControlColorDiffuse.TabIndex = 14;
            this.labelControlColorDiffuse.Text = "Diffuse color:";
            // 
            // labelControlLocationZ
            // 
            this.labelControlLocationZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLocationZ.Location = new System.Drawing.Point(9, 276);
            this.labelControlLocationZ.Name = "labelControlLocationZ";
            this.labelControlLocationZ.Size = new System.Drawing.Size(79, 15);
            this.labelControlLocationZ.TabIndex = 9;
            this.labelControlLocationZ.Text = "Location Z:";
            // 
            // labelControlLocationY
            // 
            this.labelControlLocationY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLocationY.Location = new System.Drawing.Point(9, 250);
            this.labelControlLocationY.Name = "labelControlLocationY";
            this.labelControlLocationY.Size = new System.Drawing.Size(79, 15);
            this.labelControlLocationY.TabIndex = 7;
            this.labelControlLocationY.Text = "Location Y:";
            // 
            // labelControlLocationX
            // 
            this.labelControlLocationX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLocationX.Location = new System.Drawing.Point(9, 224);
            this.labelControlLocationX.Name = "labelControlLocationX";
            this.labelControlLocationX.Size = new System.Drawing.Size(79, 15);
            this.labelControlLocationX.TabIndex = 5;
            this.labelControlLocationX.Text = "Location X:";
            // 
            // comboBoxEditLightType
            // 
            this.comboBoxEditLightType.Location = new System.Drawing.Point(94, 196);
            this.comboBoxEditLightType.MenuManager = this.barManagerMain;
            this.comboBoxEditLightType.Name = "comboBoxEditLightType";
            this.comboBoxEditLightType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLightType.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditLightType.TabIndex = 4;
            // 
            // xUCLightsOmniSpot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEditLightType);
            this.Controls.Add(this.spinEditExponent);
            this.Controls.Add(this.spinEditCutoff);
            this.Controls.Add(this.spinEditDirectionZ);
            this.Controls.Add(this.spinEditDirectionY);
            this.Controls.Add(this.spinEditDirectionX);
            this.Controls.Add(this.spinEditQuadraticAttenuation);
            this.Controls.Add(this.spinEditLinearAttenuation);
            this.Controls.Add(this.spinEditConstantAttenuation);
            this.Controls.Add(this.spinEditLocationZ);
            this.Controls.Add(this.spinEditLocationY);
            this.Controls.Add(this.spinEditLocationX);
            this.Controls.Add(this.colorPickEditColorSpecular);
            this.Controls.Add(this.colorPickEditColorDiffuse);
            this.Controls.Add(this.colorPickEditColorAmbient);
            this.Controls.Add(this.labelControlLightType);
            this.Controls.Add(this.labelControlAttenQuadratic);
            this.Controls.Add(this.labelControlAttenLinear);
            this.Controls.Add(this.labelControlAttenConstant);
            this.Controls.Add(this.labelControlExponent);
            this.Controls.Add(this.labelControlCutoff);
            this.Controls.Add(this.labelControlDirectionZ);
            this.Controls.Add(this.labelControlDirectionY);
            this.Controls.Add(this.labelControlDirectionX);
            this.Controls.Add(this.labelControlColorSpecularRGB);
            this.Controls.Add(this.labelControlColorSpecular);
            this.Controls.Add(this.labelControlColorAmbientRGB);
            this.Controls.Add(this.labelControlColorAmbient);
            this.Controls.Add(this.labelControlColorDiffuseRGB);
            this.Controls.Add(this.labelControlColorDiffuse);
            this.Controls.Add(this.labelControlLocationZ);
            this.Controls.Add(this.labelControlLocationY);
            this.Controls.Add(this.labelControlLocationX);
            this.Controls.Add(this.checkEditShowGizmo);
            this.Controls.Add(this.checkedListBoxControlLights);
            this.Controls.Add(this.standaloneBarDockControlMain);
            this.Controls.Add(this.labelControlTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xUCLightsOmniSpot";
            this.Size = new System.Drawing.Size(400, 625);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlLights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowGizmo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExponent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCutoff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditQuadraticAttenuation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLinearAttenuation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConstantAttenuation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorSpecular.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorDiffuse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorAmbient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLightType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        /// <summary>
        /// Created with the components container, so Dispose(true) disposes it through components.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManagerMain;
        private DevExpress.XtraBars.Bar barToolbarMain;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Disabled in SheetInitialize along with every other editor below.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlLights;
        private DevExpress.XtraEditors.CheckEdit checkEditShowGizmo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLightType;
        private DevExpress.XtraEditors.SpinEdit spinEditExponent;
        private DevExpress.XtraEditors.SpinEdit spinEditCutoff;
        private DevExpress.XtraEditors.SpinEdit spinEditDirectionZ;
        private DevExpress.XtraEditors.SpinEdit spinEditDirectionY;
        private DevExpress.XtraEditors.SpinEdit spinEditDirectionX;
        private DevExpress.XtraEditors.SpinEdit spinEditQuadraticAttenuation;
        private DevExpress.XtraEditors.SpinEdit spinEditLinearAttenuation;
        private DevExpress.XtraEditors.SpinEdit spinEditConstantAttenuation;
        private DevExpress.XtraEditors.SpinEdit spinEditLocationZ;
        private DevExpress.XtraEditors.SpinEdit spinEditLocationY;
        private DevExpress.XtraEditors.SpinEdit spinEditLocationX;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditColorSpecular;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditColorDiffuse;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditColorAmbient;
        private DevExpress.XtraEditors.LabelControl labelControlLightType;
        private DevExpress.XtraEditors.LabelControl labelControlAttenQuadratic;
        private DevExpress.XtraEditors.LabelControl labelControlAttenLinear;
        private DevExpress.XtraEditors.LabelControl labelControlAttenConstant;
        private DevExpress.XtraEditors.LabelControl labelControlExponent;
        private DevExpress.XtraEditors.LabelControl labelControlCutoff;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionZ;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionY;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionX;
        private DevExpress.XtraEditors.LabelControl labelControlColorSpecularRGB;
        private DevExpress.XtraEditors.LabelControl labelControlColorSpecular;
        private DevExpress.XtraEditors.LabelControl labelControlColorAmbientRGB;
        private DevExpress.XtraEditors.LabelControl labelControlColorAmbient;
        private DevExpress.XtraEditors.LabelControl labelControlColorDiffuseRGB;
        private DevExpress.XtraEditors.LabelControl labelControlColorDiffuse;
        private DevExpress.XtraEditors.LabelControl labelControlLocationZ;
        private DevExpress.XtraEditors.LabelControl labelControlLocationY;
        private DevExpress.XtraEditors.LabelControl labelControlLocationX;
        #endregion
    }
}
