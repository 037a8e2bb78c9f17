/*
 * Implements a property sheet that edits the viewport's Water object through DevExpress editors.
 * SheetInitialize must run first: it takes the Water instance, builds the toolbar, sets the editor
 * ranges and copies the object's values into the controls through SetControlsToClassValues. Each
 * editor handler writes its value back to the Water object, has it rebuild with UpdateDisplayList
 * or Create, refreshes the derived labels and raises SheetPropertyChanged. The size-to-terrain
 * button only raises SheetSizeToTerrain, which the host can answer by calling the public
 * SheetSetMeshSize. The shared m_nDoBlockEvents flag stops programmatic control updates from
 * re-entering the handlers. Two buttons export a water mask of the first terrain stack item,
 * either as a PNG image or as an OBJ mesh.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats.Image;
using QUAMERA.HMES.FileFormats.Mesh;
using QUAMERA.HMES.GIS;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using static QUAMERA.HMES.Settings.Units;
using QUAMERA.HMES.TerrainStack;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.WinForms.Controls;

#endregion

namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCSceneWater : XtraUserControl
    {
        /// <summary>
        /// The Water object owned by the viewport control, taken in SheetInitialize. Every handler
        /// reads from it or writes to it, so no handler may run before SheetInitialize has set it.
        /// </summary>
        private Water m_cWater;
        /// <summary>
        /// The water height expressed in datamap units. Only ShowDatamapHValue recomputes it, and
        /// both mask exports compare terrain cells against whatever value it held when it was last
        /// computed.
        /// </summary>
        private float m_fDatamapH;
        /// <summary>
        /// Re-entrancy guard. While it is true, every ValueChanged-style handler returns at once,
        /// so code can set a spin edit and its paired track bar without the two handlers calling
        /// each other in a loop.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// These indexes point into m_imageCollectionMain, so they must follow the order of the
        /// AddImage calls in SheetInitialize.
        /// </summary>
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSLOAD = 0;
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSSAVE = 1;
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSRESET = 2;
        private const int IMAGE_INDEX_TOOLBAR_SIZETOTERRAIN = 3;
        private const int IMAGE_INDEX_TOOLBAR_SIZETOWORLD = 4;
        private ImageCollection m_imageCollectionMain;
        /// <summary>
        /// Item identifiers passed to Toolbarx.AddBarButtonItem, one for each toolbar button.
        /// </summary>
        private const string TOOLBAR_ID_SETTINGSLOAD = "ID_ToolbarSettingsLoad";
        private const string TOOLBAR_ID_SETTINGSSAVE = "ID_ToolbarSettingsSave";
        private const string TOOLBAR_ID_SETTINGSRESET = "ID_ToolbarSettingsReset";
        private const string TOOLBAR_ID_SIZETOTERRAIN = "ID_ToolbarSizeToTerrain";
        private const string TOOLBAR_ID_SIZETOWORLD = "ID_ToolbarSizeToWorld";
        /// <summary>
        /// Positions in buttonEditTextureFilespec's button list. Index 0 is the button created by
        /// the designer. Index 1 is expected to be the one appended by ButtonEditx.AddButtonOK in
        /// SheetInitialize.
        /// </summary>
        private const int BUTTONEDIT_BUTTON_BROWSE = 0;
        private const int BUTTONEDIT_BUTTON_LOAD = 1;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlTextureInformation;
        private DevExpress.XtraEditors.LabelControl labelControlTextureTileV;
        private DevExpress.XtraEditors.LabelControl labelControlTextureTileU;
        private DevExpress.XtraEditors.LabelControl labelControlTexture;
        private DevExpress.XtraEditors.LabelControl labelControlLocationH;
        private DevExpress.XtraEditors.LabelControl labelControlTriangleCount;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.LabelControl labelControlStyle;
        private DevExpress.XtraEditors.LabelControl labelControlColor;
        private DevExpress.XtraEditors.LabelControl labelControlLengthSegments;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.LabelControl labelControlWidthSegments;
        private DevExpress.XtraEditors.LabelControl labelControlAlpha;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private BorderPanel borderPanelTriangleCount;
        private DevExpress.XtraEditors.SeparatorControl separatorControlUpper;
        private DevExpress.XtraEditors.SeparatorControl separatorControlLower;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStyle;
        private DevExpress.XtraEditors.SpinEdit spinEditAlpha;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private DevExpress.XtraEditors.SpinEdit spinEditWidthSegments;
        private DevExpress.XtraEditors.SpinEdit spinEditLengthSegments;
        private DevExpress.XtraEditors.SpinEdit spinEditLocationH;
        private DevExpress.XtraEditors.ButtonEdit buttonEditTextureFilespec;
        private DevExpress.XtraEditors.SpinEdit spinEditTextureTileU;
        private DevExpress.XtraEditors.SpinEdit spinEditTextureTileV;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditCustomColor;
        private BarManager barManagerMain;
        private Bar barToolbarMain;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLocationH;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLength;
        private DevExpress.XtraEditors.SpinEdit spinEditTexturePanV;
        private DevExpress.XtraEditors.SpinEdit spinEditTexturePanU;
        private DevExpress.XtraEditors.LabelControl labelControlTexturePanV;
        private DevExpress.XtraEditors.LabelControl labelControlTexturePanU;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSeaLevel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveMaskMesh;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveMaskImage;
        private DevExpress.XtraEditors.LabelControl labelControlDatamapHValue;
        private DevExpress.XtraEditors.LabelControl labelControlDatamapH;

        public xUCSceneWater()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only on a disposing call. Removing the handler from the static StyleChanged event
        /// matters because a static event keeps this control reachable and would keep calling
        /// CustomSkinControls after disposal.
        /// </summary>
        private void DisposeCore()
        {
            // Images

            m_imageCollectionMain?.Dispose();

            // Events

            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= DevExpressLookAndFeel_DefaultStyleChanged;
        }

        /// <summary>
        /// Must be called once before the sheet is used. The flag is raised first so that setting
        /// ranges and initial values on the editors does not push those values into the Water
        /// object or raise SheetPropertyChanged.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            // Initialize

            m_nDoBlockEvents = true;

            // Class

            m_cWater = formMain.dlgViewportControl.Water;

            // Events

            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;

            // Skin

            CustomSkinControls();

            // Image Collections

            m_imageCollectionMain = new ImageCollection();
            // The order of these five images sets indexes 0 to 4, which the IMAGE_INDEX_TOOLBAR
            // constants rely on.
            m_imageCollectionMain.AddImage(Resources.imgSettingsLoad);
            m_imageCollectionMain.AddImage(Resources.imgSettingsSave);
            m_imageCollectionMain.AddImage(Resources.imgResetButton);
            m_imageCollectionMain.AddImage(Resources.imgSizeToTerrain);
            m_imageCollectionMain.AddImage(Resources.imgSizeToWorld);

            // Manager
            barManagerMain.Images = m_imageCollectionMain;

            // Defaults

            BarManagerx.DefaultProperties(barManagerMain);
            // The images are assigned to the manager before the buttons are added, so
            // AddBarButtonItem can resolve each image index. The BeginUpdate and EndUpdate pair
            // below batches the five additions into a single toolbar refresh.
            Toolbarx.DefaultStandaloneProperties(barToolbarMain);

            // Toolbar

            barManagerMain.BeginUpdate();

            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSLOAD, IMAGE_INDEX_TOOLBAR_SETTINGSLOAD, Resources.z_ToolTip_LoadOriginalSettings, false, toolbarButtonSettingsLoad_ItemClick);
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSSAVE, IMAGE_INDEX_TOOLBAR_SETTINGSSAVE, Resources.z_ToolTip_SaveSettings, false, toolbarButtonSettingsSave_ItemClick);
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSRESET, IMAGE_INDEX_TOOLBAR_SETTINGSRESET, Resources.z_ToolTip_ResetToDefaultSettings, false, toolbarButtonSettingsReset_ItemClick);
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SIZETOTERRAIN, IMAGE_INDEX_TOOLBAR_SIZETOTERRAIN, Resources.z_ToolTip_SizeToTerrain, true, toolbarButtonSizeToTerrain_ItemClick);
            Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SIZETOWORLD, IMAGE_INDEX_TOOLBAR_SIZETOWORLD, Resources.z_ToolTip_SizeToWorld, false, toolbarButtonSizeToWorld_ItemClick);

            barManagerMain.EndUpdate();

            // ComboBoxEdit

            ComboBoxEditx.DisableTextEditor(comboBoxEditStyle);
            // The list is loaded in the same order as the Water.EWaterStyle values, because
            // comboBoxEditStyle_SelectedIndexChanged casts the selected index straight to that
            // enum.
            ComboBoxEditx.AddRange(comboBoxEditStyle, Water.WaterStyleList);

            // SpinEdit - Alpha

            SpinEditx.FiringModeDefault(spinEditAlpha);
            SpinEditx.MaskNumericDecimal(spinEditAlpha);
            // The alpha range is 0 to 255, one byte per channel, and the handler truncates the
            // value to an int.
            SpinEditx.MinimumMaximum(spinEditAlpha, 0, 255);

            // ColorPickEdit - Custom Color

            colorPickEditCustomColor.Properties.ShowAutomaticButton = false;
            colorPickEditCustomColor.Properties.ShowWebSafeColors = true;

            ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditCustomColor, 0, 2, 0, 64, 128, 8);
            ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditCustomColor, 2, 2, 64, 128, 192, 8);
            ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditCustomColor, 4, 2, 64, 128, 128, 8);
            ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditCustomColor, 6, 2, 64, 160, 192, 8);
            ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditCustomColor, 8, 2, 224, 112, 0, 8);

            ColorPickEditx.AddStandardColors(colorPickEditCustomColor, 72, 108, 144, 0, 0, 0);

            // SpinEdit - Width

            SpinEditx.FiringModeDefault(spinEditWidth);
            SpinEditx.MaskNumericDecimal(spinEditWidth);
            // Width and length share the range 1 to 10485760 with their track bars and with the
            // clamp in SheetSetMeshSize. toolbarButtonSizeToWorld_ItemClick sets both to that
            // upper bound.
            SpinEditx.MinimumMaximum(spinEditWidth, 1, 10485760);

            TrackBarControlx.MinimumMaximum(trackBarControlWidth, 1, 10485760);
            TrackBarControlx.TickFrequency(trackBarControlWidth);

            // SpinEdit - Length

            SpinEditx.FiringModeDefault(spinEditLength);
            SpinEditx.MaskNumericDecimal(spinEditLength);
            SpinEditx.MinimumMaximum(spinEditLength, 1, 10485760);

            TrackBarControlx.MinimumMaximum(trackBarControlLength, 1, 10485760);
            TrackBarControlx.TickFrequency(trackBarControlLength);

            // SpinEdit - WidthSegments

            SpinEditx.FiringModeDefault(spinEditWidthSegments);
            SpinEditx.MaskNumericDecimal(spinEditWidthSegments);
            // Between 1 and 16 segments on each axis. These values feed the triangle count that
            // ShowWaterTriangleCount displays.
            SpinEditx.MinimumMaximum(spinEditWidthSegments, 1, 16);

            // SpinEdit - LengthSegments

            SpinEditx.FiringModeDefault(spinEditLengthSegments);
            SpinEditx.MaskNumericDecimal(spinEditLengthSegments);
            SpinEditx.MinimumMaximum(spinEditLengthSegments, 1, 16);

            // SpinEdit - LocationH

            SpinEditx.FiringModeDefault(spinEditLocationH);
            // The spin edit keeps two decimal places. The paired track bar holds whole numbers
            // only, so the track bar shows a truncated copy of the height.
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLocationH, 2);
            SpinEditx.MinimumMaximum(spinEditLocationH, -5242880, 5242880);

            // The track bar covers -102400 to 102400, a narrower span than the spin edit's
            // -5242880 to 5242880.
            TrackBarControlx.MinimumMaximum(trackBarControlLocationH, -1024 * 100, 1024 * 100);
            TrackBarControlx.TickFrequency(trackBarControlLocationH);

            // Button - Filespec

            ButtonEditx.SetMaxLengthToFileSpecMaximum(buttonEditTextureFilespec);
            // Appends the second button. buttonEditTextureFilespec_ButtonClick treats it as index
            // 1, the load action, next to the browse button at index 0.
            ButtonEditx.AddButtonOK(buttonEditTextureFilespec);

            // Fills the texture label from m_cWater before SetControlsToClassValues runs. That
            // method fills it again.
            ShowTextureInformation();

            // SpinEdit - TextureTileU

            SpinEditx.FiringModeDefault(spinEditTextureTileU);
            SpinEditx.MaskNumericDecimal(spinEditTextureTileU);
            SpinEditx.MinimumMaximum(spinEditTextureTileU, 1, 256);

            // SpinEdit - TextureTileV

            SpinEditx.FiringModeDefault(spinEditTextureTileV);
            SpinEditx.MaskNumericDecimal(spinEditTextureTileV);
            SpinEditx.MinimumMaximum(spinEditTextureTileV, 1, 256);

            // SpinEdit - TexturePanU

            SpinEditx.FiringModeDefault(spinEditTexturePanU);
            SpinEditx.MaskNumericDecimal(spinEditTexturePanU);
            SpinEditx.MinimumMaximum(spinEditTexturePanU, 0, 100);

            // SpinEdit - PanV

            SpinEditx.FiringModeDefault(spinEditTexturePanV);
            SpinEditx.MaskNumericDecimal(spinEditTexturePanV);
            SpinEditx.MinimumMaximum(spinEditTexturePanV, 0, 100);

            // Keep Disabled
            spinEditTexturePanU.Enabled = false;
            // The pan editors stay disabled, and neither has a ValueChanged handler. They are only
            // shown or hidden by SetControlsForStyle.
            spinEditTexturePanV.Enabled = false;

            // SetControlsToClassValues clears m_nDoBlockEvents when it returns. Clearing it again
            // below only leaves the final state the same.
            SetControlsToClassValues();

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Clamps both sizes to 1 to 10485760, so a width of 0 becomes 1. It writes them to the
        /// Water object before updating the spin edits. Because the flag is raised, the spin edits'
        /// handlers return without acting, and the Water object is rebuilt exactly once.
        /// </summary>
        public void SheetSetMeshSize(int iWidth, int iLength)
        {
            // Initialize

            m_nDoBlockEvents = true;

            // Limits

            iWidth = Numberx.Clamp(iWidth, 1, 10485760);
            iLength = Numberx.Clamp(iLength, 1, 10485760);

            // Values

            m_cWater.MeshWidth = iWidth;
            m_cWater.MeshLength = iLength;

            m_cWater.UpdateDisplayList();

            // Controls

            spinEditWidth.Value = iWidth;
            spinEditLength.Value = iLength;

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Copies the Water object's current values back into every control. Use it after the
        /// object has been changed outside this sheet.
        /// </summary>
        public void RefreshSheet()
        {
            SetControlsToClassValues();
        }

        /// <summary>
        /// Overwrites the current water with the stored scene settings, then rebuilds it with
        /// Create, because the style and texture may have changed. The controls are then reloaded
        /// from the rebuilt object before listeners are told.
        /// </summary>
        private void toolbarButtonSettingsLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Initialize

            m_nDoBlockEvents = true;

            // Values

            m_cWater.Copy(Settings.Scene.Water);
            m_cWater.Create();

            SetControlsToClassValues();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Stores the current water as the scene setting. Nothing on screen changes, so no event is
        /// raised.
        /// </summary>
        private void toolbarButtonSettingsSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Values

            Settings.Scene.Water.Copy(m_cWater);
        }

        /// <summary>
        /// Restores the Water object's own defaults and follows the same rebuild, reload and notify
        /// order as the settings load.
        /// </summary>
        private void toolbarButtonSettingsReset_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Initialize

            m_nDoBlockEvents = true;

            // Values

            m_cWater.ResetProperties();
            m_cWater.Create();

            SetControlsToClassValues();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Changes nothing here. The host is expected to work out the terrain size and pass it back
        /// through SheetSetMeshSize.
        /// </summary>
        private void toolbarButtonSizeToTerrain_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Event (Control)

            OnSheetSizeToTerrain(new EventArgs());
        }

        /// <summary>
        /// Sets width and length to 10485760, the top of their range. The flag is raised so the
        /// spin edits do not write the size to the Water object a second time. The track bars are
        /// not touched.
        /// </summary>
        private void toolbarButtonSizeToWorld_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Initialize

            m_nDoBlockEvents = true;

            // Controls

            spinEditWidth.Value = 10485760;
            spinEditLength.Value = 10485760;

            // Values

            m_cWater.MeshWidth = 10485760;
            m_cWater.MeshLength = 10485760;

            m_cWater.UpdateDisplayList();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// A style change calls Create rather than UpdateDisplayList. SetControlsForStyle then
        /// shows or hides the texture editors for the new style.
        /// </summary>
        private void comboBoxEditStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Values

            m_cWater.Style = (Water.EWaterStyle)comboBoxEditStyle.SelectedIndex;
            m_cWater.Create();

            SetControlsForStyle();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());
        }

        private void spinEditAlpha_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Values

            m_cWater.MeshAlpha = (int)spinEditAlpha.Value;

            m_cWater.UpdateDisplayList();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());
        }

        private void colorPickEditCustomColor_ColorChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Values

            m_cWater.MeshColor = colorPickEditCustomColor.Color;

            m_cWater.UpdateDisplayList();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// The flag is raised before the track bar moves, so trackBarControlWidth_ValueChanged
        /// returns early instead of writing the width back. The decimal value is truncated to int
        /// for both the track bar and MeshWidth.
        /// </summary>
        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Initialize

            m_nDoBlockEvents = true;

            // Controls

            trackBarControlWidth.Value = (int)spinEditWidth.Value;

            // Values

            m_cWater.MeshWidth = (int)spinEditWidth.Value;

            m_cWater.UpdateDisplayList();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This mirrors spinEditWidth_ValueChanged in the other direction. The track bar's integer
        /// value is copied to the spin edit while the flag blocks that edit's handler.
        /// </summary>
        private void trackBarControlWidth_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Initialize

            m_nDoBlockEvents = true;

            // Controls

            spinEditWidth.Value = trackBarControlWidth.Value;

            // Values

            m_cWater.MeshWidth = trackBarControlWidth.Value;

            m_cWater.UpdateDisplayList();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same guarded pairing as width: spin edit to track bar, truncating the decimal to int.
        /// </summary>
        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Initialize

            m_nDoBlockEvents = true;

            // Controls

            trackBarControlLength.Value = (int)spinEditLength.Value;

            // Values

            m_cWater.MeshLength = (int)spinEditLength.Value;

            m_cWater.UpdateDisplayList();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Track bar to spin edit for length, guarded in the same way as the width pair.
        /// </summary>
        private void trackBarControlLength_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Initialize

            m_nDoBlockEvents = true;

            // Controls

            spinEditLength.Value = trackBarControlLength.Value;

            // Values

            m_cWater.MeshLength = trackBarControlLength.Value;

            m_cWater.UpdateDisplayList();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// After the rebuild, the triangle label is refreshed, because the segment counts are what
        /// change the mesh density.
        /// </summary>
        private void spinEditWidthSegments_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Values

            m_cWater.MeshWidthSegments = (int)spinEditWidthSegments.Value;

            m_cWater.UpdateDisplayList();

            ShowWaterTriangleCount();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Mirrors the width-segments handler for the length axis and refreshes the triangle label
        /// afterwards.
        /// </summary>
        private void spinEditLengthSegments_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Values

            m_cWater.MeshLengthSegments = (int)spinEditLengthSegments.Value;

            m_cWater.UpdateDisplayList();

            ShowWaterTriangleCount();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// The full decimal goes to MeshLocationY, but the track bar gets the truncated int. For
        /// example, 12.75 puts the track bar at 12 while the water stays at 12.75. No display list
        /// rebuild happens here. Only the datamap height label and m_fDatamapH are recomputed.
        /// </summary>
        private void spinEditLocationH_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Initialize

            m_nDoBlockEvents = true;

            // Controls

            trackBarControlLocationH.Value = (int)spinEditLocationH.Value;

            // Values

            m_cWater.MeshLocationY = (float)spinEditLocationH.Value;

            ShowDatamapHValue();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The track bar supplies whole numbers only, so any fractional part of the height is lost
        /// when it is used.
        /// </summary>
        private void trackBarControlLocationH_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Initialize

            m_nDoBlockEvents = true;

            // Controls

            spinEditLocationH.Value = trackBarControlLocationH.Value;

            // Values

            m_cWater.MeshLocationY = trackBarControlLocationH.Value;

            ShowDatamapHValue();

            // Event (Control)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This handler runs regardless of the flag. It raises the flag itself so that setting both
        /// location controls does not re-enter their handlers. It converts the editor sea level
        /// from datamap units into a world height. For example, a world height of 37.6 puts the
        /// track bar at 37 and the spin edit at 37.6.
        /// </summary>
        private void simpleButtonSeaLevel_Click(object sender, EventArgs e)
        {
            // Initialize

            m_nDoBlockEvents = true;

            // Values

            float fValue = Datamap.ToWorldH(Common.GetEditorSeaLevel());

            // Controls

            trackBarControlLocationH.Value = (int)fValue;
            spinEditLocationH.Value = (decimal)fValue;

            // Values

            m_cWater.MeshLocationY = fValue;

            ShowDatamapHValue();

            // Event (Sheet)

            OnSheetPropertyChanged(new EventArgs());

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The button clicked is identified by its position in the Buttons collection, not by a tag
        /// or caption.
        /// </summary>
        private void buttonEditTextureFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var obj = (ButtonEdit)sender;
            var ccb = e.Button;

            switch (obj.Properties.Buttons.IndexOf(ccb))
            {
                case BUTTONEDIT_BUTTON_BROWSE:

                    // Controls

                    string zFilespec = FileDialogx.GetTextureOpenFilespec();

                    // A cancelled or empty dialog result leaves the text, the Water object and the
                    // listeners untouched.
                    if (string.IsNullOrEmpty(zFilespec))
                    {
                        break;
                    }

                    buttonEditTextureFilespec.Text = zFilespec;

                    // Values

                    m_cWater.TextureDiffuseFilespec = buttonEditTextureFilespec.Text;

                    m_cWater.UpdateTextureList();

                    ShowTextureInformation();

                    // Event (Sheet)

                    OnSheetPropertyChanged(new EventArgs());

                    break;

                case BUTTONEDIT_BUTTON_LOAD:

                    // Values

                    m_cWater.TextureDiffuseFilespec = buttonEditTextureFilespec.Text;

                    m_cWater.UpdateTextureList();

                    ShowTextureInformation();

                    // Event (Sheet)

                    OnSheetPropertyChanged(new EventArgs());

                    break;
            }
        }

        /// <summary>
        /// The tile count goes to the Water object as a float, in the range 1 to 256 set in
        /// SheetInitialize.
        /// </summary>
        private void spinEditTextureTileU_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Values

            m_cWater.TextureDiffuseTileU = (float)spinEditTextureTileU.Value;

            m_cWater.UpdateDisplayList();

            // Event (Sheet)

            OnSheetPropertyChanged(new EventArgs());
        }

        private void spinEditTextureTileV_ValueChanged(object sender, EventArgs e)
        {
            // Limits

            if (m_nDoBlockEvents)
            {
                return;
            }

            // Values

            m_cWater.TextureDiffuseTileV = (float)spinEditTextureTileV.Value;

            m_cWater.UpdateDisplayList();

            // Event (Sheet)

            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Nothing is written when the dialog returns an empty path. The mask threshold is the
        /// m_fDatamapH value left by the most recent ShowDatamapHValue call.
        /// </summary>
        private void simpleButtonSaveMaskImage_Click(object sender, EventArgs e)
        {
            string zFilespec = FileDialogx.GetImageSaveFilespec("Save Water Mask", Resources.z_FileFilter_PNG_24, null);

            if (!string.IsNullOrEmpty(zFilespec))
            {
                SaveWaterMaskImage(zFilespec);
            }
        }

        /// <summary>
        /// Same guard as the image export. The mesh path also depends on m_fDatamapH being current.
        /// </summary>
        private void simpleButtonSaveMaskMesh_Click(object sender, EventArgs e)
        {
            string zFilespec = FileDialogx.GetMeshSaveFilespec("Save Water Mesh", Resources.z_FileFilter_OBJ, null);

            if (!string.IsNullOrEmpty(zFilespec))
            {
                SaveWaterMaskMesh(zFilespec);
            }
        }

        public event SheetPropertyChangedHandler SheetPropertyChanged;

        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised by almost every handler after the Water object changes, so a host can react, for
        /// example by redrawing.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            if (SheetPropertyChanged != null)
            {
                SheetPropertyChanged(this, e);
            }
        }

        public event SheetSizeToTerrainHandler SheetSizeToTerrain;

        public delegate void SheetSizeToTerrainHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised only by the size-to-terrain toolbar button. A host with no subscriber gets no
        /// effect.
        /// </summary>
        protected virtual void OnSheetSizeToTerrain(EventArgs e)
        {
            if (SheetSizeToTerrain != null)
            {
                SheetSizeToTerrain(this, e);
            }
        }

        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            CustomSkinControls();
        }

        /// <summary>
        /// Called at initialization and again on every skin change, because both colors are read
        /// from the active skin, not stored.
        /// </summary>
        private void CustomSkinControls()
        {
            LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
            borderPanelTriangleCount.BorderColorDark = Skin.GetSkinControlTextMidColor(this);
        }

        /// <summary>
        /// Raises the flag so that each assignment below does not write back into the Water object,
        /// then refreshes every derived label. The flag is cleared at the end whatever it was on
        /// entry. The location track bar receives the height truncated to an int.
        /// </summary>
        private void SetControlsToClassValues()
        {
            // Initialize

            m_nDoBlockEvents = true;

            // Controls

            comboBoxEditStyle.SelectedIndex = (int)m_cWater.Style;
            spinEditAlpha.Value = (decimal)m_cWater.MeshAlpha;
            colorPickEditCustomColor.Color = m_cWater.MeshColor;
            spinEditWidth.Value = m_cWater.MeshWidth;
            trackBarControlWidth.Value = m_cWater.MeshWidth;
            spinEditLength.Value = m_cWater.MeshLength;
            trackBarControlLength.Value = m_cWater.MeshLength;
            spinEditWidthSegments.Value = m_cWater.MeshWidthSegments;
            spinEditLengthSegments.Value = m_cWater.MeshLengthSegments;
            spinEditLocationH.Value = (decimal)m_cWater.MeshLocationY;
            trackBarControlLocationH.Value = (int)m_cWater.MeshLocationY;
            buttonEditTextureFilespec.Text = m_cWater.TextureDiffuseFilespec;
            spinEditTextureTileU.Value = (decimal)m_cWater.TextureDiffuseTileU;
            spinEditTextureTileV.Value = (decimal)m_cWater.TextureDiffuseTileV;

            SetControlsForStyle();
            ShowTextureInformation();
            ShowWaterTriangleCount();
            ShowDatamapHValue();

            // Complete

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Any style other than Texture, including values not listed, falls into the Color branch
        /// and hides all texture editors.
        /// </summary>
        private void SetControlsForStyle()
        {
            switch (m_cWater.Style)
            {
                case Water.EWaterStyle.Color:
                default:

                    labelControlTexture.Visible = false;
                    buttonEditTextureFilespec.Visible = false;
                    labelControlTextureInformation.Visible = false;
                    labelControlTextureTileU.Visible = false;
                    spinEditTextureTileU.Visible = false;
                    labelControlTextureTileV.Visible = false;
                    spinEditTextureTileV.Visible = false;
                    labelControlTexturePanU.Visible = false;
                    spinEditTexturePanU.Visible = false;
                    labelControlTexturePanV.Visible = false;
                    spinEditTexturePanV.Visible = false;

                    break;

                case Water.EWaterStyle.Texture:

                    labelControlTexture.Visible = true;
                    buttonEditTextureFilespec.Visible = true;
                    labelControlTextureInformation.Visible = true;
                    labelControlTextureTileU.Visible = true;
                    spinEditTextureTileU.Visible = true;
                    labelControlTextureTileV.Visible = true;
                    spinEditTextureTileV.Visible = true;
                    labelControlTexturePanU.Visible = true;
                    spinEditTexturePanU.Visible = true;
                    labelControlTexturePanV.Visible = true;
                    spinEditTexturePanV.Visible = true;

                    break;
            }
        }

        private void ShowTextureInformation()
        {
            labelControlTextureInformation.Text = m_cWater.TextureInformation;
        }

        private void ShowWaterTriangleCount()
        {
            // Shows the Water object's triangle count followed by a localized word, joined with a
            // space.
            labelControlTriangleCount.Text = Stringx.JoinWithSpace(Convert.ToString(m_cWater.TriangleCount), Resources.z_triangles_lc);
        }

        private void ShowDatamapHValue()
        {
            // The first term is the terrain's mid-height offset: minus half of SpacingH times
            // ScaleH. The second is the world height of one datamap unit, with ScaleH divided by
            // 100 in float. The water height then equals (MeshLocationY - fDatamapZ) / fSpacing.
            // For example, with both SpacingH values at 1 and both ScaleH values at 100, fDatamapZ
            // is -50 and fSpacing is 1, so MeshLocationY 10 gives a datamap height of 60.
            float fDatamapZ = -(TerrainProperties.SpacingH * TerrainProperties.ScaleH / 2);
            float fSpacing = ((float)WorldUnits.ScaleH / 100) * WorldUnits.SpacingH;
            m_fDatamapH = -(fDatamapZ - m_cWater.MeshLocationY) / fSpacing;
            labelControlDatamapHValue.Text = Convert.ToString(m_fDatamapH);
        }

        /// <summary>
        /// Requires at least one item in Stack, because the mask copies the first item's datamap
        /// dimensions.
        /// </summary>
        private void SaveWaterMaskImage(string zFilespec)
        {
            // Initialize

            int iWidth = Stack.Items[0].Datamap.Width;
            int iLength = Stack.Items[0].Datamap.Length;

            // Set

            Datamap cDatamapWaterMask = new Datamap();
            cDatamapWaterMask.Allocate(Stack.Items[0].Datamap.Width, Stack.Items[0].Datamap.Length);

            // The array is indexed by length row first, then width column. A cell above
            // m_fDatamapH becomes 0, and a cell at or below it becomes 100. With a threshold of
            // 60, a cell at 60 becomes 100 and one at 60.5 becomes 0.
            for (int iLengthIndex = 0; iLengthIndex < iLength; iLengthIndex++)
            {
                for (int iWidthIndex = 0; iWidthIndex < iWidth; iWidthIndex++)
                {
                    if (Stack.Items[0].Datamap.Array[iLengthIndex][iWidthIndex] > m_fDatamapH)
                    {
                        cDatamapWaterMask.Array[iLengthIndex][iWidthIndex] = 0.0f;
                    }
                    else
                    {
                        cDatamapWaterMask.Array[iLengthIndex][iWidthIndex] = 100.0f;
                    }
                }
            }

            // Save

            PNG cPNG = new PNG();
            // Writes the 0/100 mask datamap to the chosen file through the PNG exporter.
            cPNG.ExportLIB(zFilespec, cDatamapWaterMask, null);
        }

        /// <summary>
        /// Builds the same 0/100 mask as SaveWaterMaskImage, from the first stack item and the
        /// current m_fDatamapH.
        /// </summary>
        private void SaveWaterMaskMesh(string zFilespec)
        {
            // Initialize

            int iWidth = Stack.Items[0].Datamap.Width;
            int iLength = Stack.Items[0].Datamap.Length;

            // Set

            Datamap cDatamapWaterMask = new Datamap();
            cDatamapWaterMask.Allocate(Stack.Items[0].Datamap.Width, Stack.Items[0].Datamap.Length);

            for (int iLengthIndex = 0; iLengthIndex < iLength; iLengthIndex++)
            {
                for (int iWidthIndex = 0; iWidthIndex < iWidth; iWidthIndex++)
                {
                    if (Stack.Items[0].Datamap.Array[iLengthIndex][iWidthIndex] > m_fDatamapH)
                    {
                        cDatamapWaterMask.Array[iLengthIndex][iWidthIndex] = 0.0f;
                    }
                    else
                    {
                        cDatamapWaterMask.Array[iLengthIndex][iWidthIndex] = 100.0f;
                    }
                }
            }

            // Save

            OBJ cOBJ = new OBJ();

            // The export dialog is shown for the chosen path before SaveMask writes the mask mesh
            // to that same path.
            cOBJ.ShowExportDialog(zFilespec, cDatamapWaterMask);

            cOBJ.SaveMask(zFilespec, cDatamapWaterMask, null);
        }

        #region Component Designer

        /// <summary>
        /// DisposeCore runs before the designer components are released. The base class is always
        /// called, including on a finalizer pass where disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls and attaches the change handlers. Those handlers
        /// can fire once SheetInitialize starts changing values, which is why it raises
        /// m_nDoBlockEvents first.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelControlTextureInformation = new DevExpress.XtraEditors.LabelControl();
            labelControlTextureTileV = new DevExpress.XtraEditors.LabelControl();
            labelControlTextureTileU = new DevExpress.XtraEditors.LabelControl();
            labelControlTexture = new DevExpress.XtraEditors.LabelControl();
            labelControlLocationH = new DevExpress.XtraEditors.LabelControl();
            labelControlTriangleCount = new DevExpress.XtraEditors.LabelControl();
            labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            labelControlStyle = new DevExpress.XtraEditors.LabelControl();
            labelControlColor = new DevExpress.XtraEditors.LabelControl();
            labelControlLengthSegments = new DevExpress.XtraEditors.LabelControl();
            labelControlLength = new DevExpress.XtraEditors.LabelControl();
            labelControlWidthSegments = new DevExpress.XtraEditors.LabelControl();
            labelControlAlpha = new DevExpress.XtraEditors.LabelControl();
            labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            separatorControlUpper = new DevExpress.XtraEditors.SeparatorControl();
            separatorControlLower = new DevExpress.XtraEditors.SeparatorControl();
            comboBoxEditStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            spinEditAlpha = new DevExpress.XtraEditors.SpinEdit();
            spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            spinEditWidthSegments = new DevExpress.XtraEditors.SpinEdit();
            spinEditLengthSegments = new DevExpress.XtraEditors.SpinEdit();
            spinEditLocationH = new DevExpress.XtraEditors.SpinEdit();
            buttonEditTextureFilespec = new DevExpress.XtraEditors.ButtonEdit();
            spinEditTextureTileU = new DevExpress.XtraEditors.SpinEdit();
            spinEditTextureTileV = new DevExpress.XtraEditors.SpinEdit();
            colorPickEditCustomColor = new DevExpress.XtraEditors.ColorPickEdit();
            borderPanelTriangleCount = new BorderPanel();
            barManagerMain = new BarManager(components);
            barToolbarMain = new Bar();
            standaloneBarDockControl1 = new StandaloneBarDockControl();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlLocationH = new DevExpress.XtraEditors.TrackBarControl();
            spinEditTexturePanV = new DevExpress.XtraEditors.SpinEdit();
            spinEditTexturePanU = new DevExpress.XtraEditors.SpinEdit();
            labelControlTexturePanV = new DevExpress.XtraEditors.LabelControl();
            labelControlTexturePanU = new DevExpress.XtraEditors.LabelControl();
            simpleButtonSeaLevel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSaveMaskImage = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSaveMaskMesh = new DevExpress.XtraEditors.SimpleButton();
            labelControlDatamapH = new DevExpress.XtraEditors.LabelControl();
            labelControlDatamapHValue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(separatorControlUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(separatorControlLower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditAlpha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditWidthSegments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditLengthSegments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditLocationH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(buttonEditTextureFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTextureTileU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTextureTileV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(colorPickEditCustomColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManagerMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTexturePanV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTexturePanU.Properties)).BeginInit();
            SuspendLayout();
            // 
            // labelControlTextureInformation
            // 
            labelControlTextureInformation.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTextureInformation.Location = new System.Drawing.Point(107, 432);
            labelControlTextureInformation.Margin = new Padding(3, 6, 3, 6);
            labelControlTextureInformation.Name = "labelControlTextureInformation";
            labelControlTextureInformation.Size = new System.Drawing.Size(178, 17);
            labelControlTextureInformation.TabIndex = 31;
            labelControlTextureInformation.Text = "-";
            // 
            // labelControlTextureTileV
            // 
            labelControlTextureTileV.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTextureTileV.Location = new System.Drawing.Point(9, 485);
            labelControlTextureTileV.Name = "labelControlTextureTileV";
            labelControlTextureTileV.Size = new System.Drawing.Size(89, 17);
            labelControlTextureTileV.TabIndex = 34;
            labelControlTextureTileV.Text = "Texture tile V:";
            // 
            // labelControlTextureTileU
            // 
            labelControlTextureTileU.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTextureTileU.Location = new System.Drawing.Point(9, 459);
            labelControlTextureTileU.Name = "labelControlTextureTileU";
            labelControlTextureTileU.Size = new System.Drawing.Size(89, 17);
            labelControlTextureTileU.TabIndex = 32;
            labelControlTextureTileU.Text = "Texture tile U:";
            // 
            // labelControlTexture
            // 
            labelControlTexture.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTexture.Location = new System.Drawing.Point(9, 404);
            labelControlTexture.Name = "labelControlTexture";
            labelControlTexture.Size = new System.Drawing.Size(89, 17);
            labelControlTexture.TabIndex = 29;
            labelControlTexture.Text = "Texture:";
            // 
            // labelControlLocationH
            // 
            labelControlLocationH.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlLocationH.Location = new System.Drawing.Point(9, 267);
            labelControlLocationH.Name = "labelControlLocationH";
            labelControlLocationH.Size = new System.Drawing.Size(89, 17);
            labelControlLocationH.TabIndex = 21;
            labelControlLocationH.Text = "Location H:";
            // 
            // labelControlTriangleCount
            // 
            labelControlTriangleCount.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTriangleCount.Location = new System.Drawing.Point(196, 228);
            labelControlTriangleCount.Name = "labelControlTriangleCount";
            labelControlTriangleCount.Size = new System.Drawing.Size(85, 17);
            labelControlTriangleCount.TabIndex = 20;
            labelControlTriangleCount.Text = "0";
            // 
            // labelControlWidth
            // 
            labelControlWidth.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlWidth.Location = new System.Drawing.Point(9, 163);
            labelControlWidth.Name = "labelControlWidth";
            labelControlWidth.Size = new System.Drawing.Size(89, 17);
            labelControlWidth.TabIndex = 9;
            labelControlWidth.Text = "Width:";
            // 
            // labelControlStyle
            // 
            labelControlStyle.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlStyle.Location = new System.Drawing.Point(9, 76);
            labelControlStyle.Margin = new Padding(9, 0, 3, 0);
            labelControlStyle.Name = "labelControlStyle";
            labelControlStyle.Size = new System.Drawing.Size(89, 17);
            labelControlStyle.TabIndex = 2;
            labelControlStyle.Text = "Style:";
            // 
            // labelControlColor
            // 
            labelControlColor.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlColor.Location = new System.Drawing.Point(9, 137);
            labelControlColor.Name = "labelControlColor";
            labelControlColor.Size = new System.Drawing.Size(89, 17);
            labelControlColor.TabIndex = 7;
            labelControlColor.Text = "Color:";
            // 
            // labelControlLengthSegments
            // 
            labelControlLengthSegments.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlLengthSegments.Location = new System.Drawing.Point(9, 241);
            labelControlLengthSegments.Name = "labelControlLengthSegments";
            labelControlLengthSegments.Size = new System.Drawing.Size(89, 17);
            labelControlLengthSegments.TabIndex = 17;
            labelControlLengthSegments.Text = "Length segmnts:";
            // 
            // labelControlLength
            // 
            labelControlLength.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlLength.Location = new System.Drawing.Point(9, 189);
            labelControlLength.Name = "labelControlLength";
            labelControlLength.Size = new System.Drawing.Size(89, 17);
            labelControlLength.TabIndex = 12;
            labelControlLength.Text = "Length:";
            // 
            // labelControlWidthSegments
            // 
            labelControlWidthSegments.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlWidthSegments.Location = new System.Drawing.Point(9, 215);
            labelControlWidthSegments.Name = "labelControlWidthSegments";
            labelControlWidthSegments.Size = new System.Drawing.Size(89, 17);
            labelControlWidthSegments.TabIndex = 15;
            labelControlWidthSegments.Text = "Width segments:";
            // 
            // labelControlAlpha
            // 
            labelControlAlpha.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlAlpha.Location = new System.Drawing.Point(9, 111);
            labelControlAlpha.Name = "labelControlAlpha";
            labelControlAlpha.Size = new System.Drawing.Size(89, 17);
            labelControlAlpha.TabIndex = 5;
            labelControlAlpha.Text = "Alpha:";
            // 
            // labelControlTitle
            // 
            labelControlTitle.Appearance.Options.UseTextOptions = true;
            labelControlTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            labelControlTitle.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            labelControlTitle.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            labelControlTitle.Location = new System.Drawing.Point(0, 0);
            labelControlTitle.Name = "labelControlTitle";
            labelControlTitle.Size = new System.Drawing.Size(400, 27);
            labelControlTitle.TabIndex = 0;
            labelControlTitle.Text = "SCENE WATER";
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
            // comboBoxEditStyle
            // 
            comboBoxEditStyle.Location = new System.Drawing.Point(104, 75);
            comboBoxEditStyle.Name = "comboBoxEditStyle";
            comboBoxEditStyle.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditStyle.Size = new System.Drawing.Size(121, 20);
            comboBoxEditStyle.TabIndex = 3;
            comboBoxEditStyle.SelectedIndexChanged += comboBoxEditStyle_SelectedIndexChanged;
            // 
            // spinEditAlpha
            // 
            spinEditAlpha.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditAlpha.Location = new System.Drawing.Point(104, 110);
            spinEditAlpha.Name = "spinEditAlpha";
            spinEditAlpha.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditAlpha.Size = new System.Drawing.Size(79, 20);
            spinEditAlpha.TabIndex = 6;
            spinEditAlpha.ValueChanged += spinEditAlpha_ValueChanged;
            // 
            // spinEditWidth
            // 
            spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditWidth.Location = new System.Drawing.Point(104, 162);
            spinEditWidth.Name = "spinEditWidth";
            spinEditWidth.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditWidth.Size = new System.Drawing.Size(79, 20);
            spinEditWidth.TabIndex = 10;
            spinEditWidth.ValueChanged += spinEditWidth_ValueChanged;
            // 
            // spinEditLength
            // 
            spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLength.Location = new System.Drawing.Point(104, 188);
            spinEditLength.Name = "spinEditLength";
            spinEditLength.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditLength.Size = new System.Drawing.Size(79, 20);
            spinEditLength.TabIndex = 13;
            spinEditLength.ValueChanged += spinEditLength_ValueChanged;
            // 
            // spinEditWidthSegments
            // 
            spinEditWidthSegments.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditWidthSegments.Location = new System.Drawing.Point(104, 214);
            spinEditWidthSegments.Name = "spinEditWidthSegments";
            spinEditWidthSegments.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditWidthSegments.Size = new System.Drawing.Size(79, 20);
            spinEditWidthSegments.TabIndex = 16;
            spinEditWidthSegments.ValueChanged += spinEditWidthSegments_ValueChanged;
            // 
            // spinEditLengthSegments
            // 
            spinEditLengthSegments.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLengthSegments.Location = new System.Drawing.Point(104, 240);
            spinEditLengthSegments.Name = "spinEditLengthSegments";
            spinEditLengthSegments.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditLengthSegments.Size = new System.Drawing.Size(79, 20);
            spinEditLengthSegments.TabIndex = 18;
            spinEditLengthSegments.ValueChanged += spinEditLengthSegments_ValueChanged;
            // 
            // spinEditLocationH
            // 
            spinEditLocationH.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLocationH.Location = new System.Drawing.Point(104, 266);
            spinEditLocationH.Name = "spinEditLocationH";
            spinEditLocationH.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditLocationH.Size = new System.Drawing.Size(79, 20);
            spinEditLocationH.TabIndex = 22;
            spinEditLocationH.ValueChanged += spinEditLocationH_ValueChanged;
            // 
            // buttonEditTextureFilespec
            // 
            buttonEditTextureFilespec.Location = new System.Drawing.Point(104, 403);
            buttonEditTextureFilespec.Margin = new Padding(3, 3, 9, 3);
            buttonEditTextureFilespec.Name = "buttonEditTextureFilespec";
            buttonEditTextureFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            buttonEditTextureFilespec.Size = new System.Drawing.Size(287, 20);
            buttonEditTextureFilespec.TabIndex = 30;
            buttonEditTextureFilespec.ButtonClick += buttonEditTextureFilespec_ButtonClick;
            // 
            // spinEditTextureTileU
            // 
            spinEditTextureTileU.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditTextureTileU.Location = new System.Drawing.Point(104, 458);
            spinEditTextureTileU.Name = "spinEditTextureTileU";
            spinEditTextureTileU.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditTextureTileU.Size = new System.Drawing.Size(79, 20);
            spinEditTextureTileU.TabIndex = 33;
            spinEditTextureTileU.ValueChanged += spinEditTextureTileU_ValueChanged;
            // 
            // spinEditTextureTileV
            // 
            spinEditTextureTileV.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditTextureTileV.Location = new System.Drawing.Point(104, 484);
            spinEditTextureTileV.Name = "spinEditTextureTileV";
            spinEditTextureTileV.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditTextureTileV.Size = new System.Drawing.Size(79, 20);
            spinEditTextureTileV.TabIndex = 35;
            spinEditTextureTileV.ValueChanged += spinEditTextureTileV_ValueChanged;
            // 
            // colorPickEditCustomColor
            // 
            colorPickEditCustomColor.EditValue = System.Drawing.Color.Empty;
            colorPickEditCustomColor.Location = new System.Drawing.Point(104, 136);
            colorPickEditCustomColor.Name = "colorPickEditCustomColor";
            colorPickEditCustomColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            colorPickEditCustomColor.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            colorPickEditCustomColor.Size = new System.Drawing.Size(131, 20);
            colorPickEditCustomColor.TabIndex = 8;
            colorPickEditCustomColor.ColorChanged += colorPickEditCustomColor_ColorChanged;
            // 
            // borderPanelTriangleCount
            // 
            borderPanelTriangleCount.BorderStyleII = BorderPanel.EBorderPanelBorderStyle.LockLines;
            borderPanelTriangleCount.Location = new System.Drawing.Point(186, 224);
            borderPanelTriangleCount.Margin = new Padding(0, 3, 0, 3);
            borderPanelTriangleCount.Name = "borderPanelTriangleCount";
            borderPanelTriangleCount.Size = new System.Drawing.Size(7, 27);
            borderPanelTriangleCount.TabIndex = 19;
            // 
            // barManagerMain
            // 
            barManagerMain.Bars.AddRange(new Bar[] { barToolbarMain });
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
            barToolbarMain.FloatLocation = new System.Drawing.Point(408, 574);
            barToolbarMain.StandaloneBarDockControl = standaloneBarDockControl1;
            barToolbarMain.Text = "Tools";
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.AutoSize = true;
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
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
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerMain;
            barDockControlTop.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 573);
            barDockControlBottom.Manager = barManagerMain;
            barDockControlBottom.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerMain;
            barDockControlLeft.Size = new System.Drawing.Size(0, 573);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(400, 0);
            barDockControlRight.Manager = barManagerMain;
            barDockControlRight.Size = new System.Drawing.Size(0, 573);
            // 
            // trackBarControlWidth
            // 
            trackBarControlWidth.EditValue = null;
            trackBarControlWidth.Location = new System.Drawing.Point(189, 162);
            trackBarControlWidth.MenuManager = barManagerMain;
            trackBarControlWidth.Name = "trackBarControlWidth";
            trackBarControlWidth.Properties.AutoSize = false;
            trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlWidth.Size = new System.Drawing.Size(205, 21);
            trackBarControlWidth.TabIndex = 11;
            trackBarControlWidth.ValueChanged += trackBarControlWidth_ValueChanged;
            // 
            // trackBarControlLength
            // 
            trackBarControlLength.EditValue = null;
            trackBarControlLength.Location = new System.Drawing.Point(189, 188);
            trackBarControlLength.MenuManager = barManagerMain;
            trackBarControlLength.Name = "trackBarControlLength";
            trackBarControlLength.Properties.AutoSize = false;
            trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlLength.Size = new System.Drawing.Size(205, 21);
            trackBarControlLength.TabIndex = 14;
            trackBarControlLength.ValueChanged += trackBarControlLength_ValueChanged;
            // 
            // trackBarControlLocationH
            // 
            trackBarControlLocationH.EditValue = null;
            trackBarControlLocationH.Location = new System.Drawing.Point(189, 266);
            trackBarControlLocationH.MenuManager = barManagerMain;
            trackBarControlLocationH.Name = "trackBarControlLocationH";
            trackBarControlLocationH.Properties.AutoSize = false;
            trackBarControlLocationH.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLocationH.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlLocationH.Size = new System.Drawing.Size(205, 21);
            trackBarControlLocationH.TabIndex = 23;
            trackBarControlLocationH.ValueChanged += trackBarControlLocationH_ValueChanged;
            // 
            // spinEditTexturePanV
            // 
            spinEditTexturePanV.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditTexturePanV.Location = new System.Drawing.Point(104, 536);
            spinEditTexturePanV.Name = "spinEditTexturePanV";
            spinEditTexturePanV.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditTexturePanV.Size = new System.Drawing.Size(79, 20);
            spinEditTexturePanV.TabIndex = 39;
            // 
            // spinEditTexturePanU
            // 
            spinEditTexturePanU.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditTexturePanU.Location = new System.Drawing.Point(104, 510);
            spinEditTexturePanU.Name = "spinEditTexturePanU";
            spinEditTexturePanU.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditTexturePanU.Size = new System.Drawing.Size(79, 20);
            spinEditTexturePanU.TabIndex = 37;
            // 
            // labelControlTexturePanV
            // 
            labelControlTexturePanV.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTexturePanV.Location = new System.Drawing.Point(9, 537);
            labelControlTexturePanV.Name = "labelControlTexturePanV";
            labelControlTexturePanV.Size = new System.Drawing.Size(89, 17);
            labelControlTexturePanV.TabIndex = 38;
            labelControlTexturePanV.Text = "Pan speed V:";
            // 
            // labelControlTexturePanU
            // 
            labelControlTexturePanU.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTexturePanU.Location = new System.Drawing.Point(9, 511);
            labelControlTexturePanU.Name = "labelControlTexturePanU";
            labelControlTexturePanU.Size = new System.Drawing.Size(89, 17);
            labelControlTexturePanU.TabIndex = 36;
            labelControlTexturePanU.Text = "Pan speed U:";
            // 
            // simpleButtonSeaLevel
            // 
            simpleButtonSeaLevel.Location = new System.Drawing.Point(104, 316);
            simpleButtonSeaLevel.Name = "simpleButtonSeaLevel";
            simpleButtonSeaLevel.Size = new System.Drawing.Size(75, 23);
            simpleButtonSeaLevel.TabIndex = 26;
            simpleButtonSeaLevel.Text = "Sea Level";
            simpleButtonSeaLevel.Click += simpleButtonSeaLevel_Click;
            // 
            // simpleButtonSaveMaskImage
            // 
            simpleButtonSaveMaskImage.Location = new System.Drawing.Point(104, 345);
            simpleButtonSaveMaskImage.Name = "simpleButtonSaveMaskImage";
            simpleButtonSaveMaskImage.Size = new System.Drawing.Size(75, 23);
            simpleButtonSaveMaskImage.TabIndex = 27;
            simpleButtonSaveMaskImage.Text = "Save Image";
            simpleButtonSaveMaskImage.Click += simpleButtonSaveMaskImage_Click;
            // 
            // simpleButtonSaveMaskMesh
            // 
            simpleButtonSaveMaskMesh.Location = new System.Drawing.Point(104, 374);
            simpleButtonSaveMaskMesh.Name = "simpleButtonSaveMaskMesh";
            simpleButtonSaveMaskMesh.Size = new System.Drawing.Size(75, 23);
            simpleButtonSaveMaskMesh.TabIndex = 28;
            simpleButtonSaveMaskMesh.Text = "Save Mesh";
            simpleButtonSaveMaskMesh.Click += simpleButtonSaveMaskMesh_Click;
            // 
            // labelControlDatamapH
            // 
            labelControlDatamapH.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlDatamapH.Location = new System.Drawing.Point(9, 293);
            labelControlDatamapH.Name = "labelControlDatamapH";
            labelControlDatamapH.Size = new System.Drawing.Size(89, 17);
            labelControlDatamapH.TabIndex = 24;
            labelControlDatamapH.Text = "Datamap H:";
            // 
            // labelControlDatamapHValue
            // 
            labelControlDatamapHValue.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlDatamapHValue.Location = new System.Drawing.Point(104, 293);
            labelControlDatamapHValue.Name = "labelControlDatamapZValue";
            labelControlDatamapHValue.Size = new System.Drawing.Size(121, 17);
            labelControlDatamapHValue.TabIndex = 25;
            labelControlDatamapHValue.Text = "0.0";
            // 
            // xUCSceneWater
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labelControlDatamapHValue);
            Controls.Add(labelControlDatamapH);
            Controls.Add(simpleButtonSaveMaskMesh);
            Controls.Add(simpleButtonSaveMaskImage);
            Controls.Add(simpleButtonSeaLevel);
            Controls.Add(spinEditTexturePanV);
            Controls.Add(spinEditTexturePanU);
            Controls.Add(labelControlTexturePanV);
            Controls.Add(labelControlTexturePanU);
            Controls.Add(trackBarControlLocationH);
            Controls.Add(trackBarControlLength);
            Controls.Add(trackBarControlWidth);
            Controls.Add(standaloneBarDockControl1);
            Controls.Add(colorPickEditCustomColor);
            Controls.Add(spinEditTextureTileV);
            Controls.Add(spinEditTextureTileU);
            Controls.Add(buttonEditTextureFilespec);
            Controls.Add(spinEditLocationH);
            Controls.Add(spinEditLengthSegments);
            Controls.Add(spinEditWidthSegments);
            Controls.Add(spinEditLength);
            Controls.Add(spinEditWidth);
            Controls.Add(spinEditAlpha);
            Controls.Add(comboBoxEditStyle);
            Controls.Add(separatorControlLower);
            Controls.Add(separatorControlUpper);
            Controls.Add(borderPanelTriangleCount);
            Controls.Add(labelControlTitle);
            Controls.Add(labelControlTextureInformation);
            Controls.Add(labelControlTextureTileV);
            Controls.Add(labelControlTextureTileU);
            Controls.Add(labelControlTexture);
            Controls.Add(labelControlLocationH);
            Controls.Add(labelControlTriangleCount);
            Controls.Add(labelControlWidth);
            Controls.Add(labelControlStyle);
            Controls.Add(labelControlColor);
            Controls.Add(labelControlLengthSegments);
            Controls.Add(labelControlLength);
            Controls.Add(labelControlWidthSegments);
            Controls.Add(labelControlAlpha);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "xUCSceneWater";
            Size = new System.Drawing.Size(400, 573);
            ((System.ComponentModel.ISupportInitialize)(separatorControlUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(separatorControlLower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditAlpha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditWidthSegments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditLengthSegments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditLocationH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(buttonEditTextureFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTextureTileU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTextureTileV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(colorPickEditCustomColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManagerMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTexturePanV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTexturePanU.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
