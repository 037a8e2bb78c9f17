using System;

namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCLightsDirectional : DevExpress.XtraEditors.XtraUserControl
    {
        private QUAMERA.HMES.OpenGL.Light.Lights m_cLights;
        private bool m_nDoBlockEvents;
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSLOAD = 0;
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSSAVE = 1;
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSRESET = 2;
        private const int IMAGE_INDEX_TOOLBAR_LIGHTINDICATOR = 3;
        private DevExpress.Utils.ImageCollection m_imageCollectionMain;
        private const string TOOLBAR_ID_SETTINGSLOAD = "ID_ToolbarSettingsLoad";
        private const string TOOLBAR_ID_SETTINGSSAVE = "ID_ToolbarSettingsSave";
        private const string TOOLBAR_ID_SETTINGSRESET = "ID_ToolbarSettingsReset";
        private const string TOOLBAR_ID_LIGHTINDICATOR = "ID_ToolbarLightIndicator";
        private Int32 TOOLBAR_GROUP_NONE = 0;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public xUCLightsDirectional()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes all disposable resources created in this class.
        /// </summary>
        private void DisposeCore()
        {
            if (m_imageCollectionMain != null) m_imageCollectionMain.Dispose();

            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -=
                new EventHandler(this.DevExpressLookAndFeel_DefaultStyleChanged);
        }

        /// <summary>
        /// Initializes the sheet to the defaults.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            m_nDoBlockEvents = true;

            // Store the reference to the directional light.
            m_cLights = formMain.dlgViewportControl.Lights;

            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged +=
                new EventHandler(this.DevExpressLookAndFeel_DefaultStyleChanged);
            this.CustomSkinControls();

            m_imageCollectionMain = new DevExpress.Utils.ImageCollection();
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsLoad);
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsSave);
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgResetButton);
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgLightIndicator);
            barManagerMain.Images = m_imageCollectionMain;

            QUAMERA.HMES.DevExpressx.BarManagerx.DefaultProperties(barManagerMain);
            QUAMERA.HMES.DevExpressx.Toolbarx.DefaultStandaloneProperties(barToolbarMain);
            barManagerMain.BeginUpdate();

            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSLOAD, IMAGE_INDEX_TOOLBAR_SETTINGSLOAD,
                QUAMERA.HMES.Properties.Resources.z_ToolTip_LoadOriginalSettings, false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonSettingsLoad_ItemClick));
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSSAVE, IMAGE_INDEX_TOOLBAR_SETTINGSSAVE,
                QUAMERA.HMES.Properties.Resources.z_ToolTip_SaveSettings, false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonSettingsSave_ItemClick));
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSRESET, IMAGE_INDEX_TOOLBAR_SETTINGSRESET,
                QUAMERA.HMES.Properties.Resources.z_ToolTip_ResetToDefaultSettings, false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonSettingsReset_ItemClick));
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_LIGHTINDICATOR, TOOLBAR_GROUP_NONE, IMAGE_INDEX_TOOLBAR_LIGHTINDICATOR,
                QUAMERA.HMES.Properties.Resources.zUCLightsDirectional_Tooltip_ShowGizmo, true, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonLightIndicator_ItemClick));

            barManagerMain.EndUpdate();

            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlDirection, 0, 359);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlDirection, 89);

            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditDirection);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditDirection);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditDirection, 0, 359);

            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlAngle, -90, 0);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlAngle, 10);

            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditAngle);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditAngle);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditAngle, -90, 0);

            colorPickEditColorAmbient.Properties.ShowAutomaticButton = false;
            colorPickEditColorAmbient.Properties.ShowWebSafeColors = true;
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorAmbient,
                0, 5, 116, 116, 116, 0, 0, 0);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorAmbient,
                5, 5, 84, 88, 116, 0, 0, 0);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddStandardColors(colorPickEditColorAmbient,
                72, 72, 72, 0, 0, 0);

            colorPickEditColorDiffuse.Properties.ShowAutomaticButton = false;
            colorPickEditColorDiffuse.Properties.ShowWebSafeColors = true;
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorDiffuse,
                0, 5, 255, 255, 248, 255, 255, 132);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorDiffuse,
                5, 5, 255, 224, 176, 255, 224, 60);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddStandardColors(colorPickEditColorDiffuse,
                255, 248, 224, 112, 68, 8);

            colorPickEditColorSpecular.Properties.ShowAutomaticButton = false;
            colorPickEditColorSpecular.Properties.ShowWebSafeColors = true;
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorSpecular,
                0, 10, 236, 236, 236, 0, 0, 0);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddStandardColors(colorPickEditColorSpecular,
                144, 144, 144, 0, 0, 0);

            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditGizmoLength);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditGizmoLength);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditGizmoLength,
                1280, 5242880);

            this.SetControlsToClassValues();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Refreshes the settings in the sheet.
        /// </summary>
        public void RefreshSheet()
        {
            this.SetControlsToClassValues();
        }

        /// <summary>
        /// Toolbar settings load button pressed.
        /// </summary>
        private void toolbarButtonSettingsLoad_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Load the settings for this light.
            m_cLights.DirectionalLight.Copy(QUAMERA.HMES.Settings.Scene.Lights.DirectionalLight);
            m_cLights.DirectionalLight.UpdateLight();
            this.SetControlsToClassValues();

            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Toolbar settings save button pressed.
        /// </summary>
        private void toolbarButtonSettingsSave_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save the settings for this light.
            QUAMERA.HMES.Settings.Scene.Lights.DirectionalLight.Copy(m_cLights.DirectionalLight);
        }

        /// <summary>
        /// Toolbar settings reset button pressed.
        /// </summary>
        private void toolbarButtonSettingsReset_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reset all light properties.
            m_cLights.DirectionalLight.ResetProperties();
            m_cLights.DirectionalLight.UpdateLight();
            this.SetControlsToClassValues();

            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Toolbar light indicator pressed.
        /// </summary>
        private void toolbarButtonLightIndicator_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Light indicator.
            m_cLights.DirectionalLight.Gizmo.IsVisible = QUAMERA.HMES.DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_LIGHTINDICATOR);
            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Direction trackbar changed.
        /// </summary>
        private void trackBarControlDirection_ValueChanged(Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditDirection.Value = (decimal)trackBarControlDirection.Value;
            m_cLights.DirectionalLight.LightYawDegrees = trackBarControlDirection.Value;

            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Direction spinner changed.
        /// </summary>
        private void spinEditDirection_ValueChanged(Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlDirection.Value = (Int32)spinEditDirection.Value;
            m_cLights.DirectionalLight.LightYawDegrees = (Int32)spinEditDirection.Value;

            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Angle trackbar changed.
        /// </summary>
        private void trackBarControlAngle_ValueChanged(Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditAngle.Value = (decimal)trackBarControlAngle.Value;
            m_cLights.DirectionalLight.LightPitchDegrees = trackBarControlAngle.Value;

            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Angle spinner changed.
        /// </summary>
        private void spinEditAngle_ValueChanged(Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlAngle.Value = (Int32)spinEditAngle.Value;
            m_cLights.DirectionalLight.LightPitchDegrees = (Int32)spinEditAngle.Value;

            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Ambient color changed.
        /// </summary>
        private void colorPickEditColorAmbient_ColorChanged(Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_cLights.DirectionalLight.LightAmbientColor = colorPickEditColorAmbient.Color;

            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Diffuse color changed.
        /// </summary>
        private void colorPickEditColorDiffuse_ColorChanged(Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_cLights.DirectionalLight.LightDiffuseColor = colorPickEditColorDiffuse.Color;

            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Specular color changed.
        /// </summary>
        private void colorPickEditColorSpecular_ColorChanged(Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_cLights.DirectionalLight.LightSpecularColor = colorPickEditColorSpecular.Color;

            // Raise an event indicating a property has changed.
            this.OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Gizmo length changed.
        /// </summary>
        private void spinEditGizmoLength_ValueChanged(Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            // Adjust the light's gizmo length.
            m_cLights.DirectionalLight.Gizmo.LineLength = (Int32)spinEditGizmoLength.Value;

            // Raise an event to refresh the dialog.
            if (m_cLights.DirectionalLight.Gizmo.IsVisible == true)
            {
                // Raise an event indicating a property has changed.
                this.OnSheetPropertyChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Property changed event handler.
        /// </summary>
        public delegate void SheetPropertyChangedHandler(Object sender, EventArgs e);

        /// <summary>
        /// Property changed event.
        /// </summary>
        public event SheetPropertyChangedHandler SheetPropertyChanged;

        /// <summary>
        /// Triggers the event.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            if (this.SheetPropertyChanged != null) SheetPropertyChanged(this, e);
        }

        /// <summary>
        /// Reset control color handler.
        /// </summary>
        private void DevExpressLookAndFeel_DefaultStyleChanged(Object sender, EventArgs e)
        {
            // Set control colors to the skin.
            this.CustomSkinControls();
        }

        /// <summary>
        /// Sets control colors to the skin.
        /// </summary>
        private void CustomSkinControls()
        {
            QUAMERA.HMES.DevExpressx.LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
        }

        /// <summary>
        /// Puts the class values into the controls.
        /// </summary>
        private void SetControlsToClassValues()
        {
            m_nDoBlockEvents = true;

            trackBarControlDirection.Value = m_cLights.DirectionalLight.LightYawDegrees;
            spinEditDirection.Value = (decimal)m_cLights.DirectionalLight.LightYawDegrees;
            trackBarControlAngle.Value = m_cLights.DirectionalLight.LightPitchDegrees;
            spinEditAngle.Value = (decimal)m_cLights.DirectionalLight.LightPitchDegrees;

            colorPickEditColorAmbient.Color = m_cLights.DirectionalLight.LightAmbientColor;
            colorPickEditColorDiffuse.Color = m_cLights.DirectionalLight.LightDiffuseColor;
            colorPickEditColorSpecular.Color = m_cLights.DirectionalLight.LightSpecularColor;

            spinEditGizmoLength.Value = (decimal)m_cLights.DirectionalLight.Gizmo.LineLength;

            m_nDoBlockEvents = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeCore();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControlGizmoLength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDirection = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAngleDegrees = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDirectionDegrees = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorDiffuse = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAngle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorAmbient = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorSpecular = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.spinEditDirection = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditAngle = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditGizmoLength = new DevExpress.XtraEditors.SpinEdit();
            this.colorPickEditColorAmbient = new DevExpress.XtraEditors.ColorPickEdit();
            this.colorPickEditColorDiffuse = new DevExpress.XtraEditors.ColorPickEdit();
            this.colorPickEditColorSpecular = new DevExpress.XtraEditors.ColorPickEdit();
            this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbarMain = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.trackBarControlDirection = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlAngle = new DevExpress.XtraEditors.TrackBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGizmoLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorAmbient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorDiffuse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorSpecular.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAngle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlGizmoLength
            // 
            this.labelControlGizmoLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGizmoLength.Location = new System.Drawing.Point(9, 215);
            this.labelControlGizmoLength.Name = "labelControlGizmoLength";
            this.labelControlGizmoLength.Size = new System.Drawing.Size(79, 15);
            this.labelControlGizmoLength.TabIndex = 15;
            this.labelControlGizmoLength.Text = "Gizmo length:";
            // 
            // labelControlDirection
            // 
            this.labelControlDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlDirection.Location = new System.Drawing.Point(9, 70);
            this.labelControlDirection.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlDirection.Name = "labelControlDirection";
            this.labelControlDirection.Size = new System.Drawing.Size(79, 15);
            this.labelControlDirection.TabIndex = 1;
            this.labelControlDirection.Text = "Direction:";
            // 
            // labelControlAngleDegrees
            // 
            this.labelControlAngleDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlAngleDegrees.Location = new System.Drawing.Point(291, 99);
            this.labelControlAngleDegrees.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControlAngleDegrees.Name = "labelControlAngleDegrees";
            this.labelControlAngleDegrees.Size = new System.Drawing.Size(15, 15);
            this.labelControlAngleDegrees.TabIndex = 8;
            this.labelControlAngleDegrees.Text = "°";
            // 
            // labelControlDirectionDegrees
            // 
            this.labelControlDirectionDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlDirectionDegrees.Location = new System.Drawing.Point(291, 70);
            this.labelControlDirectionDegrees.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControlDirectionDegrees.Name = "labelControlDirectionDegrees";
            this.labelControlDirectionDegrees.Size = new System.Drawing.Size(15, 15);
            this.labelControlDirectionDegrees.TabIndex = 4;
            this.labelControlDirectionDegrees.Text = "°";
            // 
            // labelControlColorDiffuse
            // 
            this.labelControlColorDiffuse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlColorDiffuse.Location = new System.Drawing.Point(9, 163);
            this.labelControlColorDiffuse.Name = "labelControlColorDiffuse";
            this.labelControlColorDiffuse.Size = new System.Drawing.Size(79, 15);
            this.labelControlColorDiffuse.TabIndex = 11;
            this.labelControlColorDiffuse.Text = "Diffuse color:";
            // 
            // labelControlAngle
            // 
            this.labelControlAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlAngle.Location = new System.Drawing.Point(9, 99);
            this.labelControlAngle.Name = "labelControlAngle";
            this.labelControlAngle.Size = new System.Drawing.Size(79, 15);
            this.labelControlAngle.TabIndex = 5;
            this.labelControlAngle.Text = "Angle:";
            // 
            // labelControlColorAmbient
            // 
            this.labelControlColorAmbient.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlColorAmbient.Location = new System.Drawing.Point(9, 137);
            this.labelControlColorAmbient.Name = "labelControlColorAmbient";
            this.labelControlColorAmbient.Size = new System.Drawing.Size(79, 15);
            this.labelControlColorAmbient.TabIndex = 9;
            this.labelControlColorAmbient.Text = "Ambient color:";
            // 
            // labelControlColorSpecular
            // 
            this.labelControlColorSpecular.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlColorSpecular.Location = new System.Drawing.Point(9, 189);
            this.labelControlColorSpecular.Name = "labelControlColorSpecular";
            this.labelControlColorSpecular.Size = new System.Drawing.Size(79, 15);
            this.labelControlColorSpecular.TabIndex = 13;
            this.labelControlColorSpecular.Text = "Specular color:";
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "DIRECTIONAL LIGHT";
            // 
            // spinEditDirection
            // 
            this.spinEditDirection.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDirection.Location = new System.Drawing.Point(231, 68);
            this.spinEditDirection.Margin = new System.Windows.Forms.Padding(3, 9, 1, 15);
            this.spinEditDirection.Name = "spinEditDirection";
            this.spinEditDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirection.Size = new System.Drawing.Size(57, 20);
            this.spinEditDirection.TabIndex = 3;
            this.spinEditDirection.ValueChanged += new System.EventHandler(this.spinEditDirection_ValueChanged);
            // 
            // spinEditAngle
            // 
            this.spinEditAngle.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditAngle.Location = new System.Drawing.Point(231, 97);
            this.spinEditAngle.Margin = new System.Windows.Forms.Padding(3, 9, 1, 15);
            this.spinEditAngle.Name = "spinEditAngle";
            this.spinEditAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAngle.Size = new System.Drawing.Size(57, 20);
            this.spinEditAngle.TabIndex = 7;
            this.spinEditAngle.ValueChanged += new System.EventHandler(this.spinEditAngle_ValueChanged);
            // 
            // spinEditGizmoLength
            // 
            this.spinEditGizmoLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGizmoLength.Location = new System.Drawing.Point(94, 213);
            this.spinEditGizmoLength.Name = "spinEditGizmoLength";
            this.spinEditGizmoLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGizmoLength.Size = new System.Drawing.Size(79, 20);
            this.spinEditGizmoLength.TabIndex = 16;
            this.spinEditGizmoLength.ValueChanged += new System.EventHandler(this.spinEditGizmoLength_ValueChanged);
            // 
            // colorPickEditColorAmbient
            // 
            this.colorPickEditColorAmbient.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditColorAmbient.Location = new System.Drawing.Point(94, 135);
            this.colorPickEditColorAmbient.Name = "colorPickEditColorAmbient";
            this.colorPickEditColorAmbient.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditColorAmbient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditColorAmbient.Size = new System.Drawing.Size(131, 20);
            this.colorPickEditColorAmbient.TabIndex = 10;
            this.colorPickEditColorAmbient.ColorChanged += new System.EventHandler(this.colorPickEditColorAmbient_ColorChanged);
            // 
            // colorPickEditColorDiffuse
            // 
            this.colorPickEditColorDiffuse.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditColorDiffuse.Location = new System.Drawing.Point(94, 161);
            this.colorPickEditColorDiffuse.Name = "colorPickEditColorDiffuse";
            this.colorPickEditColorDiffuse.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditColorDiffuse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditColorDiffuse.Size = new System.Drawing.Size(131, 20);
            this.colorPickEditColorDiffuse.TabIndex = 12;
            this.colorPickEditColorDiffuse.ColorChanged += new System.EventHandler(this.colorPickEditColorDiffuse_ColorChanged);
            // 
            // colorPickEditColorSpecular
            // 
            this.colorPickEditColorSpecular.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditColorSpecular.Location = new System.Drawing.Point(94, 187);
            this.colorPickEditColorSpecular.Name = "colorPickEditColorSpecular";
            this.colorPickEditColorSpecular.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditColorSpecular.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditColorSpecular.Size = new System.Drawing.Size(131, 20);
            this.colorPickEditColorSpecular.TabIndex = 14;
            this.colorPickEditColorSpecular.ColorChanged += new System.EventHandler(this.colorPickEditColorSpecular_ColorChanged);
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 570);
            this.barDockControlBottom.Manager = this.barManagerMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 570);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(400, 0);
            this.barDockControlRight.Manager = this.barManagerMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 570);
            // 
            // trackBarControlDirection
            // 
            this.trackBarControlDirection.EditValue = null;
            this.trackBarControlDirection.Location = new System.Drawing.Point(94, 65);
            this.trackBarControlDirection.MenuManager = this.barManagerMain;
            this.trackBarControlDirection.Name = "trackBarControlDirection";
            this.trackBarControlDirection.Properties.AutoSize = false;
            this.trackBarControlDirection.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDirection.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDirection.Size = new System.Drawing.Size(131, 23);
            this.trackBarControlDirection.TabIndex = 2;
            this.trackBarControlDirection.ValueChanged += new System.EventHandler(this.trackBarControlDirection_ValueChanged);
            // 
            // trackBarControlAngle
            // 
            this.trackBarControlAngle.EditValue = null;
            this.trackBarControlAngle.Location = new System.Drawing.Point(94, 94);
            this.trackBarControlAngle.MenuManager = this.barManagerMain;
            this.trackBarControlAngle.Name = "trackBarControlAngle";
            this.trackBarControlAngle.Properties.AutoSize = false;
            this.trackBarControlAngle.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlAngle.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlAngle.Size = new System.Drawing.Size(131, 23);
            this.trackBarControlAngle.TabIndex = 6;
            this.trackBarControlAngle.ValueChanged += new System.EventHandler(this.trackBarControlAngle_ValueChanged);
            // 
            // xUCLightsDirectional
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trackBarControlAngle);
            this.Controls.Add(this.trackBarControlDirection);
            this.Controls.Add(this.standaloneBarDockControlMain);
            this.Controls.Add(this.colorPickEditColorSpecular);
            this.Controls.Add(this.colorPickEditColorDiffuse);
            this.Controls.Add(this.colorPickEditColorAmbient);
            this.Controls.Add(this.spinEditGizmoLength);
            this.Controls.Add(this.spinEditAngle);
            this.Controls.Add(this.spinEditDirection);
            this.Controls.Add(this.labelControlTitle);
            this.Controls.Add(this.labelControlColorSpecular);
            this.Controls.Add(this.labelControlColorAmbient);
            this.Controls.Add(this.labelControlGizmoLength);
            this.Controls.Add(this.labelControlDirection);
            this.Controls.Add(this.labelControlAngleDegrees);
            this.Controls.Add(this.labelControlDirectionDegrees);
            this.Controls.Add(this.labelControlColorDiffuse);
            this.Controls.Add(this.labelControlAngle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xUCLightsDirectional";
            this.Size = new System.Drawing.Size(400, 570);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGizmoLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorAmbient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorDiffuse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColorSpecular.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlGizmoLength;
        private DevExpress.XtraEditors.LabelControl labelControlDirection;
        private DevExpress.XtraEditors.LabelControl labelControlAngleDegrees;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionDegrees;
        private DevExpress.XtraEditors.LabelControl labelControlColorDiffuse;
        private DevExpress.XtraEditors.LabelControl labelControlAngle;
        private DevExpress.XtraEditors.LabelControl labelControlColorAmbient;
        private DevExpress.XtraEditors.LabelControl labelControlColorSpecular;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.SpinEdit spinEditDirection;
        private DevExpress.XtraEditors.SpinEdit spinEditAngle;
        private DevExpress.XtraEditors.SpinEdit spinEditGizmoLength;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditColorAmbient;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditColorDiffuse;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditColorSpecular;
        private DevExpress.XtraBars.BarManager barManagerMain;
        private DevExpress.XtraBars.Bar barToolbarMain;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDirection;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlAngle;
    }
}
