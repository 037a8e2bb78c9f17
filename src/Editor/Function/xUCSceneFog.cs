/*
 * Provides an editor panel for the scene fog owned by the viewport control. SheetInitialize must
 * run first: it takes the viewport control and its Fog from the main form, builds the toolbar,
 * fills the lists, sets the ranges and loads the current fog values into the controls. After that,
 * each user edit is written into the Fog, followed by CommitFog and the SheetPropertyChanged
 * event. The shared m_nDoBlockEvents flag makes the handlers ignore changes the code makes itself,
 * such as loading values or mirroring a spin edit into its paired track bar. Toolbar buttons copy
 * the fog to or from Settings.Scene.Fog, or reset it.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCSceneFog : XtraUserControl
    {
        /// <summary>
        /// Signature of SheetPropertyChanged, which is raised after every change this sheet commits
        /// to the fog.
        /// </summary>
        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
        private xUCViewportControl m_cViewportControl;
        /// <summary>
        /// Fog being edited, taken from the viewport control in SheetInitialize; every handler
        /// writes into it and then calls CommitFog.
        /// </summary>
        private Fog m_cFog;

        /// <summary>
        /// While true, every value-changed handler returns at once, so changes the code makes to
        /// controls are not pushed back into the fog and paired controls do not trigger each other.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Indices into m_imageCollectionMain; they match the order of the AddImage calls in
        /// SheetInitialize (load 0, save 1, reset 2), so reordering those calls would swap the
        /// icons.
        /// </summary>
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSLOAD = 0;
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSSAVE = 1;
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSRESET = 2;

        private ImageCollection m_imageCollectionMain;

        private const string TOOLBAR_ID_SETTINGSLOAD = "ID_ToolbarSettingsLoad";
        private const string TOOLBAR_ID_SETTINGSSAVE = "ID_ToolbarSettingsSave";
        private const string TOOLBAR_ID_SETTINGSRESET = "ID_ToolbarSettingsReset";

        private System.ComponentModel.IContainer components;
        private LabelControl labelControlColorSource;
        private LabelControl labelControlCustomColor;
        private LabelControl labelControlStart;
        private LabelControl labelControlMode;
        private LabelControl labelControlDensity;
        private LabelControl labelControlEnd;
        private LabelControl labelControlTitle;
        private SeparatorControl separatorControlUpper;
        private SeparatorControl separatorControlLower;
        private ComboBoxEdit comboBoxEditMode;
        private ComboBoxEdit comboBoxEditFogColor;
        private CheckButton checkButtonColorChooser;
        private SpinEdit spinEditDensity;
        private SpinEdit spinEditStartDistance;
        private SpinEdit spinEditEndDistance;
        private CheckEdit checkEditFogBackdrop;
        private ColorPickEdit colorPickEditCustomColor;
        private BarManager barManagerMain;
        private Bar barToolbarMain;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private TrackBarControl trackBarControlEndDistance;
        private TrackBarControl trackBarControlStartDistance;
        private TrackBarControl trackBarControlDensity;

        public xUCSceneFog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the image collection created in SheetInitialize and detaches from the static style
        /// event; otherwise UserLookAndFeel.Default would keep this control reachable after
        /// disposal.
        /// </summary>
        private void DisposeCore()
        {
            if (m_imageCollectionMain != null)
                m_imageCollectionMain.Dispose();

            UserLookAndFeel.Default.StyleChanged -= DevExpressLookAndFeel_DefaultStyleChanged;
        }

        public void SheetInitialize(xformMain formMain)
        {
            // Set before anything else so that the many control setups below do not reach the fog
            // through the handlers.
            m_nDoBlockEvents = true;

            m_cViewportControl = formMain.dlgViewportControl;
            m_cFog = formMain.dlgViewportControl.Fog;

            // Subscribes and applies the skin now, so the title gets the current skin's styling
            // and is restyled on later skin changes.
            UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;
            CustomSkinControls();

            m_imageCollectionMain = new ImageCollection();
            m_imageCollectionMain.AddImage(Resources.imgSettingsLoad);
            m_imageCollectionMain.AddImage(Resources.imgSettingsSave);
            m_imageCollectionMain.AddImage(Resources.imgResetButton);
            // Images must be attached before the buttons are added, because the buttons refer to
            // them by index.
            barManagerMain.Images = m_imageCollectionMain;

            BarManagerx.DefaultProperties(barManagerMain);
            Toolbarx.DefaultStandaloneProperties(barToolbarMain);

            // BeginUpdate and EndUpdate batch the three button additions into one toolbar update.
            barManagerMain.BeginUpdate();
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSLOAD, IMAGE_INDEX_TOOLBAR_SETTINGSLOAD, 
                Resources.z_ToolTip_LoadOriginalSettings, false, toolbarButtonSettingsLoad_ItemClick);
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSSAVE, IMAGE_INDEX_TOOLBAR_SETTINGSSAVE, 
                Resources.z_ToolTip_SaveSettings, false, toolbarButtonSettingsSave_ItemClick);
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSRESET, IMAGE_INDEX_TOOLBAR_SETTINGSRESET, 
                Resources.z_ToolTip_ResetToDefaultSettings, false, toolbarButtonSettingsReset_ItemClick);
            barManagerMain.EndUpdate();

            ComboBoxEditx.DisableTextEditor(comboBoxEditMode);
            // The handlers cast SelectedIndex straight to Fog.EFogMode, so this list's order must
            // follow the enum values; picking index 1 sets Mode to the member whose value is 1.
            ComboBoxEditx.AddRange(comboBoxEditMode, Fog.FogModeList);

            ComboBoxEditx.DisableTextEditor(comboBoxEditFogColor);
            // Same rule as the mode list: its order must match Fog.EFogColorSource, because
            // SelectedIndex is cast to it.
            ComboBoxEditx.AddRange(comboBoxEditFogColor, Fog.FogColorSourceList);

            colorPickEditCustomColor.Properties.ShowAutomaticButton = false;
            colorPickEditCustomColor.Properties.ShowWebSafeColors = true;
            // Fills the picker's theme and standard color palettes.
            ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditCustomColor, 0, 4, 184, 184, 184,
                0, 0, 0);
            ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditCustomColor, 4, 2, 144, 160, 192,
                16);
            ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditCustomColor, 6, 2, 192, 160, 144,
                16);
            ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditCustomColor, 8, 2, 192, 192,
                0, 16);
            ColorPickEditx.AddStandardColors(colorPickEditCustomColor, 144, 72, 18, 0, 0, 0);

            // This button starts picking the fog color from the viewport; see
            // checkButtonColorChooser_Click.
            checkButtonColorChooser.Image = Resources.imgToolboxChooser;
            checkButtonColorChooser.ImageLocation = ImageLocation.MiddleCenter;
            checkButtonColorChooser.ToolTip = Resources.zUCFog_Tooltip_FogColorChooser;

            SpinEditx.FiringModeDefault(spinEditDensity);
            SpinEditx.MaskNumericDecimal(spinEditDensity);
            // The spin edit and the track bar share the range 0 to 1000, so a value copied from
            // one into the other stays inside both.
            SpinEditx.MinimumMaximum(spinEditDensity, 0, 1000);
            
            TrackBarControlx.MinimumMaximum(trackBarControlDensity, 0, 1000);
            TrackBarControlx.TickFrequency(trackBarControlDensity);

            SpinEditx.FiringModeDefault(spinEditStartDistance);
            SpinEditx.MaskNumericDecimal(spinEditStartDistance);
            // The start and end distance controls all share one range, so values copied between
            // spin edit and track bar stay valid in both.
            SpinEditx.MinimumMaximum(spinEditStartDistance, 0, 20971520);
            
            TrackBarControlx.MinimumMaximum(trackBarControlStartDistance, 0, 20971520);
            TrackBarControlx.TickFrequency(trackBarControlStartDistance);

            SpinEditx.FiringModeDefault(spinEditEndDistance);
            SpinEditx.MaskNumericDecimal(spinEditEndDistance);
            SpinEditx.MinimumMaximum(spinEditEndDistance, 0, 20971520);
            
            TrackBarControlx.MinimumMaximum(trackBarControlEndDistance, 0, 20971520);
            TrackBarControlx.TickFrequency(trackBarControlEndDistance);

            // Loads the fog into the controls, then enables the inputs that suit the current mode.
            SetControlsToClassValues();
            SetControlsForFogMode();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Re-reads the fog after it was changed elsewhere; SetControlsToClassValues blocks the
        /// handlers, so nothing is written back.
        /// </summary>
        public void RefreshSheet()
        {
            SetControlsToClassValues();
            SetControlsForFogMode();
        }

        /// <summary>
        /// Applies a picked custom color to the fog, shows it in the picker and ends pick mode. The
        /// flag is not set here, so if the picker raises ColorChanged its handler writes the same
        /// color again and commits once more.
        /// </summary>
        public void SetFogCustomColor(System.Drawing.Color fogCustomColor)
        {
            m_cFog.CustomColor = fogCustomColor;
            m_cFog.CommitFog();
            colorPickEditCustomColor.Color = fogCustomColor;
            // Unchecks the button that checkButtonColorChooser_Click left checked.
            checkButtonColorChooser.Checked = false;
            OnSheetPropertyChanged(new EventArgs());
        }

        public event SheetPropertyChangedHandler SheetPropertyChanged;

        /// <summary>
        /// Raises SheetPropertyChanged with this control as sender; does nothing when there are no
        /// subscribers.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            if (SheetPropertyChanged != null)
                SheetPropertyChanged(this, e);
        }

        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            CustomSkinControls();
        }

        /// <summary>
        /// Replaces the live fog with the stored settings, commits it and refreshes the controls,
        /// holding the flag so the refresh is not written back.
        /// </summary>
        private void toolbarButtonSettingsLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cFog.Copy(Settings.Scene.Fog);
            m_cFog.CommitFog();
            SetControlsToClassValues();
            SetControlsForFogMode();
            OnSheetPropertyChanged(new EventArgs());
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Stores the live fog into the settings; the live fog is unchanged, so no commit or event
        /// is needed.
        /// </summary>
        private void toolbarButtonSettingsSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            Settings.Scene.Fog.Copy(m_cFog);
        }

        /// <summary>
        /// Same sequence as loading, but starting from the fog's own default properties.
        /// </summary>
        private void toolbarButtonSettingsReset_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cFog.ResetProperties();
            m_cFog.CommitFog();
            SetControlsToClassValues();
            SetControlsForFogMode();
            OnSheetPropertyChanged(new EventArgs());
            m_nDoBlockEvents = false;
        }

        private void comboBoxEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            // Enables the matching inputs before committing, so the panel shows the controls that
            // the new mode uses.
            m_cFog.Mode = (Fog.EFogMode)comboBoxEditMode.SelectedIndex;
            SetControlsForFogMode();
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());
        }

        private void comboBoxEditFogColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_cFog.ColorSource = (Fog.EFogColorSource)comboBoxEditFogColor.SelectedIndex;
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());
        }

        private void colorPickEditCustomColor_ColorChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_cFog.CustomColor = colorPickEditCustomColor.Color;
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Checks the button and asks the viewport control to pick a pixel for the custom color;
        /// the button stays checked until SetFogCustomColor clears it.
        /// </summary>
        private void checkButtonColorChooser_Click(object sender, EventArgs e)
        {
            checkButtonColorChooser.Checked = true;
            m_cViewportControl.GetFogCustomColorPixel();
        }

        private void spinEditDensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            // Set here so that assigning the track bar below does not run
            // trackBarControlDensity_ValueChanged and feed the value back.
            m_nDoBlockEvents = true;

            // The cast truncates the decimal: 12.7 in the spin edit puts 12 in both the track bar
            // and the fog, while the spin edit keeps showing 12.7.
            trackBarControlDensity.Value = (int)spinEditDensity.Value;
            m_cFog.FogDensity = (int)spinEditDensity.Value;
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Mirror of spinEditDensity_ValueChanged, starting from the track bar.
        /// </summary>
        private void trackBarControlDensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;

            spinEditDensity.Value = trackBarControlDensity.Value;
            m_cFog.FogDensity = trackBarControlDensity.Value;
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void spinEditStartDistance_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;

            // Keeps start at or below end: with end 500, typing 800 puts the spin edit back to
            // 500. That write re-enters this handler, which returns at once because of the flag.
            if (spinEditStartDistance.Value > spinEditEndDistance.Value)
                spinEditStartDistance.Value = spinEditEndDistance.Value;

            trackBarControlStartDistance.Value = (int)spinEditStartDistance.Value;
            m_cFog.FogStart = (int)spinEditStartDistance.Value;
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void trackBarControlStartDistance_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;

            // Same start-not-past-end rule for the slider; dragging start to 900 with end at 400
            // snaps it to 400.
            if (trackBarControlStartDistance.Value > trackBarControlEndDistance.Value)
                trackBarControlStartDistance.Value = trackBarControlEndDistance.Value;

            spinEditStartDistance.Value = trackBarControlStartDistance.Value;
            m_cFog.FogStart = trackBarControlStartDistance.Value;
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void spinEditEndDistance_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;

            // Keeps end at or above start: with start 300, entering 100 sets the spin edit to 300.
            if (spinEditEndDistance.Value < spinEditStartDistance.Value)
                spinEditEndDistance.Value = spinEditStartDistance.Value;

            trackBarControlEndDistance.Value = (int)spinEditEndDistance.Value;
            m_cFog.FogEnd = (int)spinEditEndDistance.Value;
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void trackBarControlEndDistance_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;

            // Same rule for the slider; end is raised to the start track bar's value when dragged
            // below it.
            if (trackBarControlEndDistance.Value < trackBarControlStartDistance.Value)
                trackBarControlEndDistance.Value = trackBarControlStartDistance.Value;

            spinEditEndDistance.Value = trackBarControlEndDistance.Value;
            m_cFog.FogEnd = trackBarControlEndDistance.Value;
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void checkEditFogBackdrop_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_cFog.DoFogBackdrop = checkEditFogBackdrop.Checked;
            m_cFog.CommitFog();
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Restyles the title label; runs during setup and on every skin change.
        /// </summary>
        private void CustomSkinControls()
        {
            LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
        }

        /// <summary>
        /// Copies every fog property into its controls under the flag. It clears the flag at the
        /// end in every case, so a caller that set the flag earlier finds it false after this
        /// returns.
        /// </summary>
        private void SetControlsToClassValues()
        {
            m_nDoBlockEvents = true;

            // Mode and color source become list indices, which relies on the list order matching
            // the enums.
            comboBoxEditMode.SelectedIndex = (int)m_cFog.Mode;
            comboBoxEditFogColor.SelectedIndex = (int)m_cFog.ColorSource;
            colorPickEditCustomColor.Color = m_cFog.CustomColor;

            spinEditDensity.Value = m_cFog.FogDensity;
            trackBarControlDensity.Value = m_cFog.FogDensity;

            spinEditStartDistance.Value = m_cFog.FogStart;
            trackBarControlStartDistance.Value = m_cFog.FogStart;

            spinEditEndDistance.Value = m_cFog.FogEnd;
            trackBarControlEndDistance.Value = m_cFog.FogEnd;

            checkEditFogBackdrop.Checked = m_cFog.DoFogBackdrop;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Exponential and Exponential2 use density, so only density stays editable; every other
        /// mode enables the start and end distances instead. Only the Enabled state changes, never
        /// the values.
        /// </summary>
        private void SetControlsForFogMode()
        {
            switch (m_cFog.Mode)
            {
                case Fog.EFogMode.Exponential:
                case Fog.EFogMode.Exponential2:
                    labelControlDensity.Enabled = true;
                    spinEditDensity.Enabled = true;
                    trackBarControlDensity.Enabled = true;

                    labelControlStart.Enabled = false;
                    spinEditStartDistance.Enabled = false;
                    trackBarControlStartDistance.Enabled = false;

                    labelControlEnd.Enabled = false;
                    spinEditEndDistance.Enabled = false;
                    trackBarControlEndDistance.Enabled = false;
                    break;
                default:
                    labelControlDensity.Enabled = false;
                    spinEditDensity.Enabled = false;
                    trackBarControlDensity.Enabled = false;

                    labelControlStart.Enabled = true;
                    spinEditStartDistance.Enabled = true;
                    trackBarControlStartDistance.Enabled = true;

                    labelControlEnd.Enabled = true;
                    spinEditEndDistance.Enabled = true;
                    trackBarControlEndDistance.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Runs DisposeCore only when disposing managed resources, then the designer container,
        /// then the base.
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
        /// Creates and lays out the controls and attaches their handlers; ranges, list items and
        /// the fog reference come later from SheetInitialize.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelControlColorSource = new LabelControl();
            labelControlCustomColor = new LabelControl();
            labelControlStart = new LabelControl();
            labelControlMode = new LabelControl();
            labelControlDensity = new LabelControl();
            labelControlEnd = new LabelControl();
            labelControlTitle = new LabelControl();
            separatorControlUpper = new SeparatorControl();
            separatorControlLower = new SeparatorControl();
            comboBoxEditMode = new ComboBoxEdit();
            comboBoxEditFogColor = new ComboBoxEdit();
            checkButtonColorChooser = new CheckButton();
            spinEditDensity = new SpinEdit();
            spinEditStartDistance = new SpinEdit();
            spinEditEndDistance = new SpinEdit();
            checkEditFogBackdrop = new CheckEdit();
            colorPickEditCustomColor = new ColorPickEdit();
            barManagerMain = new BarManager(components);
            barToolbarMain = new Bar();
            standaloneBarDockControl1 = new StandaloneBarDockControl();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            trackBarControlDensity = new TrackBarControl();
            trackBarControlStartDistance = new TrackBarControl();
            trackBarControlEndDistance = new TrackBarControl();
            ((System.ComponentModel.ISupportInitialize)separatorControlUpper).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlLower).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditMode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditFogColor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDensity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditStartDistance.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditEndDistance.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFogBackdrop.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditCustomColor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManagerMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlDensity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlDensity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlStartDistance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlStartDistance.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlEndDistance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlEndDistance.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlColorSource
            // 
            labelControlColorSource.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlColorSource.Location = new System.Drawing.Point(9, 111);
            labelControlColorSource.Name = "labelControlColorSource";
            labelControlColorSource.Size = new System.Drawing.Size(89, 17);
            labelControlColorSource.TabIndex = 5;
            labelControlColorSource.Text = "Fog color:";
            // 
            // labelControlCustomColor
            // 
            labelControlCustomColor.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlCustomColor.Location = new System.Drawing.Point(9, 137);
            labelControlCustomColor.Name = "labelControlCustomColor";
            labelControlCustomColor.Size = new System.Drawing.Size(89, 17);
            labelControlCustomColor.TabIndex = 7;
            labelControlCustomColor.Text = "Custom color:";
            // 
            // labelControlStart
            // 
            labelControlStart.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlStart.Location = new System.Drawing.Point(9, 218);
            labelControlStart.Name = "labelControlStart";
            labelControlStart.Size = new System.Drawing.Size(89, 17);
            labelControlStart.TabIndex = 13;
            labelControlStart.Text = "Start distance:";
            // 
            // labelControlMode
            // 
            labelControlMode.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlMode.Location = new System.Drawing.Point(9, 76);
            labelControlMode.Margin = new Padding(9, 0, 3, 0);
            labelControlMode.Name = "labelControlMode";
            labelControlMode.Size = new System.Drawing.Size(89, 17);
            labelControlMode.TabIndex = 2;
            labelControlMode.Text = "Mode:";
            // 
            // labelControlDensity
            // 
            labelControlDensity.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlDensity.Location = new System.Drawing.Point(9, 192);
            labelControlDensity.Name = "labelControlDensity";
            labelControlDensity.Size = new System.Drawing.Size(89, 17);
            labelControlDensity.TabIndex = 10;
            labelControlDensity.Text = "Density:";
            // 
            // labelControlEnd
            // 
            labelControlEnd.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlEnd.Location = new System.Drawing.Point(9, 244);
            labelControlEnd.Name = "labelControlEnd";
            labelControlEnd.Size = new System.Drawing.Size(89, 17);
            labelControlEnd.TabIndex = 16;
            labelControlEnd.Text = "End distance:";
            // 
            // labelControlTitle
            // 
            labelControlTitle.Appearance.Options.UseTextOptions = true;
            labelControlTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControlTitle.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            labelControlTitle.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTitle.Dock = DockStyle.Top;
            labelControlTitle.Location = new System.Drawing.Point(0, 0);
            labelControlTitle.Name = "labelControlTitle";
            labelControlTitle.Size = new System.Drawing.Size(400, 27);
            labelControlTitle.TabIndex = 0;
            labelControlTitle.Text = "SCENE FOG";
            // 
            // separatorControlUpper
            // 
            separatorControlUpper.Location = new System.Drawing.Point(6, 64);
            separatorControlUpper.Margin = new Padding(6, 3, 6, 0);
            separatorControlUpper.Name = "separatorControlUpper";
            separatorControlUpper.Padding = new Padding(0);
            separatorControlUpper.Size = new System.Drawing.Size(388, 8);
            separatorControlUpper.TabIndex = 1;
            // 
            // separatorControlLower
            // 
            separatorControlLower.Location = new System.Drawing.Point(6, 99);
            separatorControlLower.Margin = new Padding(6, 0, 6, 0);
            separatorControlLower.Name = "separatorControlLower";
            separatorControlLower.Padding = new Padding(0);
            separatorControlLower.Size = new System.Drawing.Size(388, 8);
            separatorControlLower.TabIndex = 4;
            // 
            // comboBoxEditMode
            // 
            comboBoxEditMode.Location = new System.Drawing.Point(104, 75);
            comboBoxEditMode.Name = "comboBoxEditMode";
            comboBoxEditMode.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            comboBoxEditMode.Size = new System.Drawing.Size(131, 20);
            comboBoxEditMode.TabIndex = 3;
            comboBoxEditMode.SelectedIndexChanged += comboBoxEditMode_SelectedIndexChanged;
            // 
            // comboBoxEditFogColor
            // 
            comboBoxEditFogColor.Location = new System.Drawing.Point(104, 110);
            comboBoxEditFogColor.Name = "comboBoxEditFogColor";
            comboBoxEditFogColor.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            comboBoxEditFogColor.Size = new System.Drawing.Size(131, 20);
            comboBoxEditFogColor.TabIndex = 6;
            comboBoxEditFogColor.SelectedIndexChanged += comboBoxEditFogColor_SelectedIndexChanged;
            // 
            // checkButtonColorChooser
            // 
            checkButtonColorChooser.Location = new System.Drawing.Point(104, 162);
            checkButtonColorChooser.Name = "checkButtonColorChooser";
            checkButtonColorChooser.Size = new System.Drawing.Size(25, 23);
            checkButtonColorChooser.TabIndex = 9;
            checkButtonColorChooser.Click += checkButtonColorChooser_Click;
            // 
            // spinEditDensity
            // 
            spinEditDensity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDensity.Location = new System.Drawing.Point(104, 191);
            spinEditDensity.Name = "spinEditDensity";
            spinEditDensity.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            spinEditDensity.Size = new System.Drawing.Size(79, 20);
            spinEditDensity.TabIndex = 11;
            spinEditDensity.ValueChanged += spinEditDensity_ValueChanged;
            // 
            // spinEditStartDistance
            // 
            spinEditStartDistance.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditStartDistance.Location = new System.Drawing.Point(104, 217);
            spinEditStartDistance.Name = "spinEditStartDistance";
            spinEditStartDistance.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            spinEditStartDistance.Size = new System.Drawing.Size(79, 20);
            spinEditStartDistance.TabIndex = 14;
            spinEditStartDistance.ValueChanged += spinEditStartDistance_ValueChanged;
            // 
            // spinEditEndDistance
            // 
            spinEditEndDistance.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditEndDistance.Location = new System.Drawing.Point(104, 243);
            spinEditEndDistance.Name = "spinEditEndDistance";
            spinEditEndDistance.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            spinEditEndDistance.Size = new System.Drawing.Size(79, 20);
            spinEditEndDistance.TabIndex = 17;
            spinEditEndDistance.ValueChanged += spinEditEndDistance_ValueChanged;
            // 
            // checkEditFogBackdrop
            // 
            checkEditFogBackdrop.Location = new System.Drawing.Point(9, 269);
            checkEditFogBackdrop.Name = "checkEditFogBackdrop";
            checkEditFogBackdrop.Properties.Caption = "Fog Backdrop";
            checkEditFogBackdrop.Size = new System.Drawing.Size(131, 20);
            checkEditFogBackdrop.TabIndex = 19;
            checkEditFogBackdrop.CheckedChanged += checkEditFogBackdrop_CheckedChanged;
            // 
            // colorPickEditCustomColor
            // 
            colorPickEditCustomColor.EditValue = System.Drawing.Color.Empty;
            colorPickEditCustomColor.Location = new System.Drawing.Point(104, 136);
            colorPickEditCustomColor.Name = "colorPickEditCustomColor";
            colorPickEditCustomColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            colorPickEditCustomColor.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            colorPickEditCustomColor.Size = new System.Drawing.Size(131, 20);
            colorPickEditCustomColor.TabIndex = 8;
            colorPickEditCustomColor.ColorChanged += colorPickEditCustomColor_ColorChanged;
            // 
            // barManagerMain
            // 
            barManagerMain.Bars.AddRange(new Bar[] {
                barToolbarMain});
            barManagerMain.DockControls.Add(barDockControlTop);
            barManagerMain.DockControls.Add(barDockControlBottom);
            barManagerMain.DockControls.Add(barDockControlLeft);
            barManagerMain.DockControls.Add(barDockControlRight);
            barManagerMain.DockControls.Add(standaloneBarDockControl1);
            barManagerMain.Form = this;
            // 
            // barToolbarMain
            // 
            barToolbarMain.BarName = "Tools";
            barToolbarMain.DockCol = 0;
            barToolbarMain.DockRow = 0;
            barToolbarMain.DockStyle = BarDockStyle.Standalone;
            barToolbarMain.FloatLocation = new System.Drawing.Point(421, 470);
            barToolbarMain.StandaloneBarDockControl = standaloneBarDockControl1;
            barToolbarMain.Text = "Tools";
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.AutoSize = true;
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Dock = DockStyle.Top;
            standaloneBarDockControl1.Location = new System.Drawing.Point(0, 27);
            standaloneBarDockControl1.Manager = barManagerMain;
            standaloneBarDockControl1.Margin = new Padding(3, 3, 3, 6);
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            standaloneBarDockControl1.Size = new System.Drawing.Size(400, 20);
            standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerMain;
            barDockControlTop.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 570);
            barDockControlBottom.Manager = barManagerMain;
            barDockControlBottom.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerMain;
            barDockControlLeft.Size = new System.Drawing.Size(0, 570);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(400, 0);
            barDockControlRight.Manager = barManagerMain;
            barDockControlRight.Size = new System.Drawing.Size(0, 570);
            // 
            // trackBarControlDensity
            // 
            trackBarControlDensity.EditValue = null;
            trackBarControlDensity.Location = new System.Drawing.Point(189, 191);
            trackBarControlDensity.MenuManager = barManagerMain;
            trackBarControlDensity.Name = "trackBarControlDensity";
            trackBarControlDensity.Properties.AutoSize = false;
            trackBarControlDensity.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlDensity.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlDensity.Size = new System.Drawing.Size(205, 21);
            trackBarControlDensity.TabIndex = 12;
            trackBarControlDensity.ValueChanged += trackBarControlDensity_ValueChanged;
            // 
            // trackBarControlStartDistance
            // 
            trackBarControlStartDistance.EditValue = null;
            trackBarControlStartDistance.Location = new System.Drawing.Point(189, 217);
            trackBarControlStartDistance.MenuManager = barManagerMain;
            trackBarControlStartDistance.Name = "trackBarControlStartDistance";
            trackBarControlStartDistance.Properties.AutoSize = false;
            trackBarControlStartDistance.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlStartDistance.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlStartDistance.Size = new System.Drawing.Size(205, 21);
            trackBarControlStartDistance.TabIndex = 15;
            trackBarControlStartDistance.ValueChanged += trackBarControlStartDistance_ValueChanged;
            // 
            // trackBarControlEndDistance
            // 
            trackBarControlEndDistance.EditValue = null;
            trackBarControlEndDistance.Location = new System.Drawing.Point(189, 243);
            trackBarControlEndDistance.MenuManager = barManagerMain;
            trackBarControlEndDistance.Name = "trackBarControlEndDistance";
            trackBarControlEndDistance.Properties.AutoSize = false;
            trackBarControlEndDistance.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlEndDistance.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlEndDistance.Size = new System.Drawing.Size(205, 21);
            trackBarControlEndDistance.TabIndex = 18;
            trackBarControlEndDistance.ValueChanged += trackBarControlEndDistance_ValueChanged;
            // 
            // xUCSceneFog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(trackBarControlEndDistance);
            Controls.Add(trackBarControlStartDistance);
            Controls.Add(trackBarControlDensity);
            Controls.Add(standaloneBarDockControl1);
            Controls.Add(colorPickEditCustomColor);
            Controls.Add(checkEditFogBackdrop);
            Controls.Add(spinEditEndDistance);
            Controls.Add(spinEditStartDistance);
            Controls.Add(spinEditDensity);
            Controls.Add(checkButtonColorChooser);
            Controls.Add(comboBoxEditFogColor);
            Controls.Add(comboBoxEditMode);
            Controls.Add(separatorControlLower);
            Controls.Add(separatorControlUpper);
            Controls.Add(labelControlTitle);
            Controls.Add(labelControlColorSource);
            Controls.Add(labelControlCustomColor);
            Controls.Add(labelControlStart);
            Controls.Add(labelControlMode);
            Controls.Add(labelControlDensity);
            Controls.Add(labelControlEnd);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "xUCSceneFog";
            Size = new System.Drawing.Size(400, 570);
            ((System.ComponentModel.ISupportInitialize)separatorControlUpper).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlLower).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditMode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditFogColor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDensity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditStartDistance.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditEndDistance.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFogBackdrop.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditCustomColor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManagerMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlDensity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlDensity).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlStartDistance.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlStartDistance).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlEndDistance.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlEndDistance).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
