/*
 * Shows a modal dialog that sets a new width and length for resampling a data map, and on OK
 * writes the chosen values back into the ResampleDevice passed in. The caller sets
 * dlgResampleDevice, and the Load handler fills the preset list, the limits and the labels from
 * that source's Datamap. All edits go to a private working copy, m_cResampleDeviceLocal, which OK
 * copies back only after Dimensions.ValidateSize accepts width × length. The size spin edits, the
 * percent spin edits, the presets and the aspect and lock check boxes all update one another
 * through shared state. The m_nDoBlockEvents flag stops those programmatic updates from
 * re-entering the ValueChanged and SelectedIndexChanged handlers.
 */
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers {
    /// <summary>
    /// Resample settings dialog. It keeps a source device for the caller and a local copy for
    /// editing, so Cancel or closing the form leaves the source untouched.
    /// </summary>
    internal class xformModifierResample : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Names the control the user changed last. SyncControlsIfAspectOn and SyncControlsIfLockOn
        /// read it to decide which dimension drives the other.
        /// </summary>
        private enum EControlIndex {
            Width,
            WidthPercent,
            Length,
            LengthPercent
        }

        /// <summary>
        /// Decides what choosing a preset does in comboBoxEditPresets_SelectedIndexChanged. Custom
        /// restores the remembered custom size, Percent scales the source, Dimension sets a square
        /// size, and Header falls to the default branch.
        /// </summary>
        private enum EPresetTypes {
            Header,
            Custom,
            Percent,
            Dimension
        }

        /// <summary>
        /// Tags each preset item. Size values from 33 upward are the power-of-two-plus-one sizes,
        /// and the UE values are the Unreal landscape sizes that the Load handler adds.
        /// </summary>
        private enum EPresets {
            Custom,
            Header,
            Percent12p5,
            Percent25,
            Percent33,
            Percent50,
            Percent75,
            Percent200,
            Percent300,
            Percent400,
            Percent500,
            Percent600,
            Percent700,
            Percent800,
            Percent900,
            Percent1000,
            Size32,
            Size64,
            Size96,
            Size128,
            Size160,
            Size192,
            Size256,
            Size384,
            Size512,
            Size768,
            Size1024,
            Size1280,
            Size1536,
            Size1792,
            Size2048,
            Size2560,
            Size3072,
            Size3584,
            Size4096,
            Size5120,
            Size6144,
            Size7168,
            Size8192,
            Size33,
            Size65,
            Size97,
            Size129,
            Size161,
            Size193,
            Size257,
            Size385,
            Size513,
            Size769,
            Size1025,
            Size1281,
            Size1537,
            Size1793,
            Size2049,
            Size2561,
            Size3073,
            Size3585,
            Size4097,
            Size5121,
            Size6145,
            Size7169,
            Size8193,
            UE127,
            UE253,
            UE505,
            UE1009,
            UE2017,
            UE4033,
            UE8129
        }

        /// <summary>
        /// One row of the preset list. dValue is used only by Percent items and iValue only by
        /// Dimension items, and zString is the text added to the combo box at the same index.
        /// </summary>
        private struct PRESETITEM {
            public EPresetTypes eType;
            public EPresets ePreset;
            public string zString;
            public double dValue;
            public int iValue;
        }

        /// <summary>
        /// Fixed capacity of the preset array. Items are written at m_iPresetCount with no bounds
        /// check, so any new preset group has to fit inside it.
        /// </summary>
        private const int PRESETS_TOTAL = 94;
        private const int ITEMS_TOTAL = 103;
        /// <summary>
        /// Entry i of this array is item i of comboBoxEditPresets, because the Load handler adds
        /// the combo items in array order. The combo's SelectedIndex therefore indexes this array
        /// directly.
        /// </summary>
        private PRESETITEM[] m_uaPresetItems = new PRESETITEM[ITEMS_TOTAL];
        private int m_iPresetCount;
        /// <summary>
        /// Set by each size or percent handler before it calls the sync helpers, and read by those
        /// helpers to choose the direction of the sync.
        /// </summary>
        private EControlIndex m_eLastChangedControl;
        /// <summary>
        /// Working copy that every control edits. ResetForm fills it from the source, and OK copies
        /// it back.
        /// </summary>
        private ResampleDevice m_cResampleDeviceLocal = new ResampleDevice();
        /// <summary>
        /// Supplied by the caller through dlgResampleDevice. If it is null or its Datamap is empty,
        /// the Load handler closes the form at once.
        /// </summary>
        private ResampleDevice m_cResampleDeviceSource;
        /// <summary>
        /// Horizontal spacing, read from the world units' SpacingX only. The spacing label and the
        /// DEM size helpers both use it.
        /// </summary>
        private float m_fUnitsSpacingXY;
        /// <summary>
        /// Last width and length the user entered or picked, kept apart from the device. Picking
        /// the Custom preset restores them after another preset has overwritten the device size.
        /// </summary>
        private int m_iCustomWidth;
        private int m_iCustomLength;
        /// <summary>
        /// Target resolution passed to GetDemResampleWidth and GetDemResampleLength by
        /// CalculateDemResize.
        /// </summary>
        private int m_iDemResolution = 30;
        /// <summary>
        /// Re-entrancy guard. A handler returns at once while this is true, so a handler that sets
        /// a control's Value does not set off a chain of ValueChanged handlers.
        /// </summary>
        private bool m_nDoBlockEvents;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalWidth;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalLength;
        private DevExpress.XtraEditors.LabelControl labelControlWidthPercent;
        private DevExpress.XtraEditors.LabelControl labelControlLengthPercent;
        private DevExpress.XtraEditors.LabelControl labelControlQuality;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalSize;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalSizeValue;
        private DevExpress.XtraEditors.LabelControl labelControlNewSize;
        private DevExpress.XtraEditors.LabelControl labelControlNewSizeValue;
        private DevExpress.XtraEditors.LabelControl labelControlPresets;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsXY;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalSizeArea;
        private DevExpress.XtraEditors.LabelControl labelControlNewSizeArea;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsXYValue;
        private System.Windows.Forms.ToolTip toolTipMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUnreal;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPresets;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditWidthPercent;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private DevExpress.XtraEditors.SpinEdit spinEditLengthPercent;
        private DevExpress.XtraEditors.CheckEdit checkEditLockDimensions;
        private DevExpress.XtraEditors.CheckEdit checkEditMaintainAspectRatio;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditQuality;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.CheckEdit checkEditRecalculateSpacing;

        /// <summary>
        /// Lays out the designer controls first. InitializeFormContent then configures them from
        /// settings, before any source device is known.
        /// </summary>
        public xformModifierResample() {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Sets up the parts that do not depend on the source device: dialog buttons, spin limits,
        /// the quality list and the spacing label. The guard is held so that setting control
        /// properties runs no handlers.
        /// </summary>
        private void InitializeFormContent() {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditPresets);
            // The Unreal sizes button is shown only when the Unreal Engine dimension setting is
            // on, the same setting that adds the UE preset group in the Load handler.
            if (Settings.Dimensions.ShowUnrealEngine) {
                simpleButtonUnreal.Visible = true;
            } else {
                simpleButtonUnreal.Visible = false;
            }

            // Width and length are limited to 2..1,000,000. The preset filters and the percent
            // clamps use the same bounds, so no control can produce a size outside them.
            DevExpressx.SpinEditx.MinimumMaximum(spinEditWidth, 2, 1000000);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditWidth);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWidth);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditLength, 2, 1000000);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditLength);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLength);
            // The quality combo is filled from Modifier.Resample.QualityList. Its indices are
            // later cast straight to EQuality, so the list order must match the enum order.
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditQuality, Modifier.Resample.QualityList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditQuality);
            m_fUnitsSpacingXY = Settings.Units.WorldUnits.SpacingX;

            string sUnitsSp = Convert.ToString(m_fUnitsSpacingXY);
            string sUnitsW = " " + Properties.Resources.z_units + ", 1 " + Properties.Resources.z_unit + " = " + Convert.ToString(Settings.Units.WorldUnits.Ratio) + " " + Settings.Units.WorldUnits.Name;
            // Converts spacing to meters: spacing × unit ratio ÷ units per meter. Example: spacing
            // 100, ratio 1, centimeters (scalar 100) gives 1.00 meters.
            string sUnitsM = " (" + string.Format("{0:n2}", m_fUnitsSpacingXY * Settings.Units.WorldUnits.Ratio / GetDemResampleScalar()) + " " + Properties.Resources.z_meters + ")";
            labelControlUnitsXYValue.Text = sUnitsSp + sUnitsW + sUnitsM;

            toolTipMain.SetToolTip(labelControlOriginalWidth, Properties.Resources.zFormModifierResample_ToolTip_Width);
            toolTipMain.SetToolTip(labelControlOriginalLength, Properties.Resources.zFormModifierResample_ToolTip_Length);
            toolTipMain.SetToolTip(labelControlUnitsXYValue, Properties.Resources.zFormModifierResample_ToolTip_UnitsXZ);
            toolTipMain.SetToolTip(labelControlOriginalSizeValue, Properties.Resources.zFormModifierResample_ToolTip_Size);
            toolTipMain.SetToolTip(labelControlNewSizeValue, Properties.Resources.zFormModifierResample_ToolTip_SizeNew);
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only input. It must be set before the form loads, because the Load handler reads
        /// it, and OK writes the result back into the same object.
        /// </summary>
        public ResampleDevice dlgResampleDevice {
            set {
                m_cResampleDeviceSource = value;
            }
        }

        /// <summary>
        /// Builds the preset list and the source-based limits and labels. It then loads the working
        /// copy and selects the Custom preset, all with handlers blocked.
        /// </summary>
        private void xformModifierResample_Load(object sender, EventArgs e) {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            // Close inside Load ends the dialog before it is shown. Nothing below can run without
            // a source device and a non-empty data map.
            if (m_cResampleDeviceSource == null) {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cResampleDeviceSource.Datamap)) {
                Close();
                return;
            }

            // Index 0 is always Custom and index 1 the percent header, so Defaults can select
            // Custom by choosing index 0.
            m_iPresetCount = 0;
            m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Custom;
            m_uaPresetItems[m_iPresetCount].ePreset = EPresets.Custom;
            m_uaPresetItems[m_iPresetCount].zString = Properties.Resources.z_Dimension_Custom;
            m_iPresetCount++;

            m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Header;
            m_uaPresetItems[m_iPresetCount].ePreset = EPresets.Header;
            m_uaPresetItems[m_iPresetCount].zString = Properties.Resources.z_Dimension_HeaderPercent;
            m_iPresetCount++;
            // Each percent is kept only if the scaled width and length stay within 2..1,000,000. A
            // source 8 wide drops 12.5%, because 8 × 0.125 = 1.
            AddPresetPercent(0.125d, EPresets.Percent12p5);
            AddPresetPercent(0.25d, EPresets.Percent25);
            AddPresetPercent(0.3333333333d, EPresets.Percent33);
            AddPresetPercent(0.5d, EPresets.Percent50);
            AddPresetPercent(0.75d, EPresets.Percent75);
            AddPresetPercent(2.0d, EPresets.Percent200);
            AddPresetPercent(3.0d, EPresets.Percent300);
            AddPresetPercent(4.0d, EPresets.Percent400);
            AddPresetPercent(5.0d, EPresets.Percent500);
            AddPresetPercent(6.0d, EPresets.Percent600);
            AddPresetPercent(7.0d, EPresets.Percent700);
            AddPresetPercent(8.0d, EPresets.Percent800);
            AddPresetPercent(9.0d, EPresets.Percent900);
            AddPresetPercent(10.0d, EPresets.Percent1000);

            // Each group below starts with a Header item and is added only when its setting is on.
            // The Intermediate flag adds the in-between sizes to both power-of-two groups.
            if (Settings.Dimensions.PowerOfTwo) {
                m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Header;
                m_uaPresetItems[m_iPresetCount].ePreset = EPresets.Header;
                m_uaPresetItems[m_iPresetCount].zString = Properties.Resources.z_Dimension_HeaderPowerOfTwo;
                m_iPresetCount++;
                AddPresetDimension(32, EPresets.Size32);
                AddPresetDimension(64, EPresets.Size64);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(96, EPresets.Size96);
                AddPresetDimension(128, EPresets.Size128);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(160, EPresets.Size160);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(192, EPresets.Size192);
                AddPresetDimension(256, EPresets.Size256);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(384, EPresets.Size384);
                AddPresetDimension(512, EPresets.Size512);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(768, EPresets.Size768);
                AddPresetDimension(1024, EPresets.Size1024);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(1280, EPresets.Size1280);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(1536, EPresets.Size1536);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(1792, EPresets.Size1792);
                AddPresetDimension(2048, EPresets.Size2048);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(2560, EPresets.Size2560);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(3072, EPresets.Size3072);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(3584, EPresets.Size3584);
                AddPresetDimension(4096, EPresets.Size4096);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(5120, EPresets.Size5120);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(6144, EPresets.Size6144);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(7168, EPresets.Size7168);
                AddPresetDimension(8192, EPresets.Size8192);
            }
            if (Settings.Dimensions.PowerOfTwoPlus1) {
                m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Header;
                m_uaPresetItems[m_iPresetCount].ePreset = EPresets.Header;
                m_uaPresetItems[m_iPresetCount].zString = Properties.Resources.z_Dimension_HeaderPowerOfTwoPlus1;
                m_iPresetCount++;
                AddPresetDimension(33, EPresets.Size33);
                AddPresetDimension(65, EPresets.Size65);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(97, EPresets.Size97);
                AddPresetDimension(129, EPresets.Size129);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(161, EPresets.Size161);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(193, EPresets.Size193);
                AddPresetDimension(257, EPresets.Size257);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(385, EPresets.Size385);
                AddPresetDimension(513, EPresets.Size513);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(769, EPresets.Size769);
                AddPresetDimension(1025, EPresets.Size1025);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(1281, EPresets.Size1281);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(1537, EPresets.Size1537);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(1793, EPresets.Size1793);
                AddPresetDimension(2049, EPresets.Size2049);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(2561, EPresets.Size2561);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(3073, EPresets.Size3073);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(3585, EPresets.Size3585);
                AddPresetDimension(4097, EPresets.Size4097);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(5121, EPresets.Size5121);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(6145, EPresets.Size6145);
                if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
                    AddPresetDimension(7169, EPresets.Size7169);
                AddPresetDimension(8193, EPresets.Size8193);
            }
            // CryEngine and Unity add the same sizes as the power-of-two and plus-one groups, so
            // one size can appear several times in the list, once under each header.
            if (Settings.Dimensions.CryEngine) {
                m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Header;
                m_uaPresetItems[m_iPresetCount].ePreset = EPresets.Header;
                m_uaPresetItems[m_iPresetCount].zString = Properties.Resources.z_Dimension_HeaderCryEngine;
                m_iPresetCount++;
                AddPresetDimension(32, EPresets.Size32);
                AddPresetDimension(64, EPresets.Size64);
                AddPresetDimension(128, EPresets.Size128);
                AddPresetDimension(256, EPresets.Size256);
                AddPresetDimension(512, EPresets.Size512);
                AddPresetDimension(1024, EPresets.Size1024);
                AddPresetDimension(2048, EPresets.Size2048);
                AddPresetDimension(4096, EPresets.Size4096);
                AddPresetDimension(8192, EPresets.Size8192);
            }
            if (Settings.Dimensions.ShowUnrealEngine) {
                m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Header;
                m_uaPresetItems[m_iPresetCount].ePreset = EPresets.Header;
                m_uaPresetItems[m_iPresetCount].zString = Properties.Resources.z_Dimension_HeaderUELandscape;
                m_iPresetCount++;
                AddPresetDimension(127, EPresets.UE127);
                AddPresetDimension(253, EPresets.UE253);
                AddPresetDimension(505, EPresets.UE505);
                AddPresetDimension(1009, EPresets.UE1009);
                AddPresetDimension(2017, EPresets.UE2017);
                AddPresetDimension(4033, EPresets.UE4033);
                AddPresetDimension(8129, EPresets.UE8129);
            }
            if (Settings.Dimensions.UnityEngine) {
                m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Header;
                m_uaPresetItems[m_iPresetCount].ePreset = EPresets.Header;
                m_uaPresetItems[m_iPresetCount].zString = Properties.Resources.z_Dimension_HeaderUnityEngine;
                m_iPresetCount++;
                AddPresetDimension(33, EPresets.Size33);
                AddPresetDimension(65, EPresets.Size65);
                AddPresetDimension(129, EPresets.Size129);
                AddPresetDimension(257, EPresets.Size257);
                AddPresetDimension(513, EPresets.Size513);
                AddPresetDimension(1025, EPresets.Size1025);
                AddPresetDimension(2049, EPresets.Size2049);
                AddPresetDimension(4097, EPresets.Size4097);
                AddPresetDimension(8193, EPresets.Size8193);
            }

            // Combo items are added in array order, which keeps SelectedIndex equal to the array
            // index.
            for (int iPreset = 0; iPreset < m_iPresetCount; iPreset++) {
                comboBoxEditPresets.Properties.Items.Add(m_uaPresetItems[iPreset].zString);
            }

            // The percent maximum is the percentage that reaches 1,000,000 cells. For a width of
            // 1000 that is (1e6 / 1000) × 100 = 100000%.
            DevExpressx.SpinEditx.MinimumMaximum(spinEditWidthPercent, 0.0001m, (decimal)((1e+6 / m_cResampleDeviceSource.Datamap.Width) * 100.0));
            DevExpressx.SpinEditx.FiringModeDefault(spinEditWidthPercent);
            DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditWidthPercent, 4);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditLengthPercent, 0.0001m, (decimal)((1e+6 / m_cResampleDeviceSource.Datamap.Length) * 100.0));
            DevExpressx.SpinEditx.FiringModeDefault(spinEditLengthPercent);
            DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLengthPercent, 4);
            // The labels for the original size show the source dimensions, its memory use and its
            // area in world units. They do not change while the dialog is open.
            labelControlOriginalWidth.Text = m_cResampleDeviceSource.Datamap.Width.ToString();
            labelControlOriginalLength.Text = m_cResampleDeviceSource.Datamap.Length.ToString();
            labelControlOriginalSizeValue.Text = Stringx.FormatMemorySize(m_cResampleDeviceSource.Datamap.MemoryUsage, 2);
            labelControlOriginalSizeArea.Text = Stringx.JoinWithMultiply(World.Area.GetAreaXString(m_cResampleDeviceSource.Datamap.Width), World.Area.GetAreaYString(m_cResampleDeviceSource.Datamap.Length));

            // Order matters here. ResetForm loads the working copy from the source,
            // SetControlsToProperties pushes it into the spin edits, and Defaults then remembers
            // those values as the custom size and selects the Custom preset.
            ResetForm();
            SetControlsToProperties();
            Defaults();
            m_nDoBlockEvents = false;
        }

        private void formModifierResample_Shown(object sender, EventArgs e) {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rejects the result, and keeps the dialog open, when Dimensions.ValidateSize refuses the
        /// cell count. The long casts keep a product such as 1,000,000 × 1,000,000 from overflowing
        /// int.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e) {
            if (!Dimensions.ValidateSize((long)m_cResampleDeviceLocal.ResampleWidth * (long)m_cResampleDeviceLocal.ResampleLength)) {
                return;
            }
            m_cResampleDeviceSource.Copy(m_cResampleDeviceLocal);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Opens the Unreal landscape size picker. An accepted size that passes validation becomes
        /// both the device size and the remembered custom size, so it survives preset switching.
        /// </summary>
        private void simpleButtonUnreal_Click(object sender, EventArgs e) {
            using (Unreal.xformUnrealLandscapeSizes cFormLandscapeSizes = new Unreal.xformUnrealLandscapeSizes()) {
                if (cFormLandscapeSizes.ShowDialog() == DialogResult.OK) {
                    if (!Dimensions.ValidateSize((long)cFormLandscapeSizes.dlgSelectedWidth * (long)cFormLandscapeSizes.dlgSelectedLength)) {
                        return;
                    }

                    m_nDoBlockEvents = true;
                    m_cResampleDeviceLocal.ResampleWidth = cFormLandscapeSizes.dlgSelectedWidth;
                    m_cResampleDeviceLocal.ResampleLength = cFormLandscapeSizes.dlgSelectedLength;
                    m_iCustomWidth = cFormLandscapeSizes.dlgSelectedWidth;
                    m_iCustomLength = cFormLandscapeSizes.dlgSelectedLength;

                    // Handlers are blocked, so each spin and percent control is set here one by
                    // one, and the size label is recomputed.
                    SetControlsToProperties();
                    CalculatePercentFromWidth();
                    CalculatePercentFromLength();
                    CalculateNewSize();
                    m_nDoBlockEvents = false;
                }
            }
        }

        /// <summary>
        /// The working copy's settings go to the clipboard. The guard is held only to match the
        /// other buttons; nothing in this call changes a control.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e) {
            m_nDoBlockEvents = true;
            m_cResampleDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The pasted settings replace the working copy and are pushed into the size, percent and
        /// quality controls. The remembered custom size and the preset selection stay as they were.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e) {
            m_nDoBlockEvents = true;
            m_cResampleDeviceLocal.FromClipboard();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Reverts the working copy to the source values and refreshes the controls. The preset
        /// selection and the check boxes are left as they are.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e) {
            m_nDoBlockEvents = true;
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The device defaults from ResampleDevice.Default go into the working copy. Defaults then
        /// makes them the custom size, selects Custom and re-enables every size control.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e) {
            m_nDoBlockEvents = true;
            m_cResampleDeviceLocal.Default();
            SetControlsToProperties();
            Defaults();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Applies the chosen preset to the working copy. Only Custom leaves the size controls and
        /// the check boxes enabled; any other choice disables them and unchecks aspect and lock.
        /// </summary>
        private void comboBoxEditPresets_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) {
                return;
            }
            m_nDoBlockEvents = true;
            int iIndex = comboBoxEditPresets.SelectedIndex;
            bool nDoEnable = false;
            bool nDoCustom = false;
            // A Header item has its own type and reaches the default branch. Picking a header
            // therefore resets the size to the source dimensions with the controls disabled.
            switch (m_uaPresetItems[iIndex].eType) {
                case EPresetTypes.Custom:
                    nDoCustom = true;
                    nDoEnable = true;
                    m_cResampleDeviceLocal.ResampleWidth = m_iCustomWidth;
                    m_cResampleDeviceLocal.ResampleLength = m_iCustomLength;
                    break;
                case EPresetTypes.Percent:
                    // A percent preset truncates toward zero. A source 1025 wide at 50% gives
                    // (int)512.5 = 512.
                    m_cResampleDeviceLocal.ResampleWidth = (int)(m_cResampleDeviceSource.Datamap.Width * m_uaPresetItems[iIndex].dValue);
                    m_cResampleDeviceLocal.ResampleLength = (int)(m_cResampleDeviceSource.Datamap.Length * m_uaPresetItems[iIndex].dValue);
                    break;
                case EPresetTypes.Dimension:
                    m_cResampleDeviceLocal.ResampleWidth = m_uaPresetItems[iIndex].iValue;
                    m_cResampleDeviceLocal.ResampleLength = m_uaPresetItems[iIndex].iValue;
                    break;
                default:
                    m_cResampleDeviceLocal.ResampleWidth = m_cResampleDeviceSource.Datamap.Width;
                    m_cResampleDeviceLocal.ResampleLength = m_cResampleDeviceSource.Datamap.Length;
                    break;
            }
            SetAspectAndLockControlsState(nDoCustom);
            SetSizeControlsState(nDoEnable);
            // With handlers blocked, SetControlsToProperties sets the spin values and both
            // percents. The two calls after it recompute the percents again from the same device
            // values.
            SetControlsToProperties();
            CalculatePercentFromWidth();
            CalculatePercentFromLength();
            CalculateNewSize();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// A typed width updates the device, the remembered custom width and the width percent.
        /// Aspect sync or lock sync may then rewrite the length, and finally the size label is
        /// recomputed.
        /// </summary>
        private void spinEditWidth_ValueChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) {
                return;
            }

            m_nDoBlockEvents = true;
            // Must be set before the sync calls. They read it to know that width is the driving
            // value.
            m_eLastChangedControl = EControlIndex.Width;
            m_cResampleDeviceLocal.ResampleWidth = (int)spinEditWidth.Value;
            m_iCustomWidth = (int)spinEditWidth.Value;
            CalculatePercentFromWidth();
            SyncControlsIfAspectOn();
            SyncControlsIfLockOn();
            CalculateNewSize();

            m_nDoBlockEvents = false;
        }

        private void spinEditLength_ValueChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) {
                return;
            }

            m_nDoBlockEvents = true;
            m_eLastChangedControl = EControlIndex.Length;
            m_cResampleDeviceLocal.ResampleLength = (int)spinEditLength.Value;
            m_iCustomLength = (int)spinEditLength.Value;
            CalculatePercentFromLength();
            SyncControlsIfAspectOn();
            SyncControlsIfLockOn();
            CalculateNewSize();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The percent is truncated to a whole number before it is applied, so 50.75% is treated as
        /// 50%. The result is clamped to at least 2 cells.
        /// </summary>
        private void spinEditWidthPercent_ValueChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) {
                return;
            }

            m_nDoBlockEvents = true;
            m_eLastChangedControl = EControlIndex.WidthPercent;
            int iPercentSize = Numberx.Percent(m_cResampleDeviceSource.Datamap.Width, (int)spinEditWidthPercent.Value);
            if (iPercentSize < 2) {
                iPercentSize = 2;
            }
            m_cResampleDeviceLocal.ResampleWidth = iPercentSize;
            m_iCustomWidth = iPercentSize;
            // Setting the width spin raises ValueChanged, but the guard is held, so
            // spinEditWidth_ValueChanged does not run. The percent spin also keeps the value the
            // user typed.
            spinEditWidth.Value = iPercentSize;
            SyncControlsIfAspectOn();
            SyncControlsIfLockOn();
            CalculateNewSize();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Mirror of the width-percent handler for length: whole-number percent of the source
        /// length, clamped to 2, then synced.
        /// </summary>
        private void spinEditLengthPercent_ValueChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) {
                return;
            }

            m_nDoBlockEvents = true;
            m_eLastChangedControl = EControlIndex.LengthPercent;
            int iPercentSize = Numberx.Percent(m_cResampleDeviceSource.Datamap.Length, (int)spinEditLengthPercent.Value);
            if (iPercentSize < 2) {
                iPercentSize = 2;
            }
            m_cResampleDeviceLocal.ResampleLength = iPercentSize;
            m_iCustomLength = iPercentSize;
            spinEditLength.Value = iPercentSize;
            SyncControlsIfAspectOn();
            SyncControlsIfLockOn();
            CalculateNewSize();
            
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Checking aspect applies the source ratio at once, using the last changed control. It
        /// also disables lock, because the two modes would each overwrite the other's result.
        /// </summary>
        private void checkEditMaintainAspectRatio_CheckedChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) {
                return;
            }

            m_nDoBlockEvents = true;
            SyncControlsIfAspectOn();
            CalculateNewSize();
            if (checkEditMaintainAspectRatio.Checked) {
                checkEditLockDimensions.Enabled = false;
            } else {
                checkEditLockDimensions.Enabled = true;
            }

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Checking lock copies the driving dimension to the other one at once, and disables aspect
        /// for the same reason as the aspect handler.
        /// </summary>
        private void checkEditLockDimensions_CheckedChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) {
                return;
            }

            m_nDoBlockEvents = true;
            SyncControlsIfLockOn();
            CalculateNewSize();
            if (checkEditLockDimensions.Checked) {
                checkEditMaintainAspectRatio.Enabled = false;
            } else {
                checkEditMaintainAspectRatio.Enabled = true;
            }

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The only handler without the guard. It just copies the check state into the working copy
        /// and changes no other control.
        /// </summary>
        private void checkEditRecalculateSpacing_CheckedChanged(object sender, EventArgs e) {
            m_cResampleDeviceLocal.DoRecalculateTerrainSpacing = checkEditRecalculateSpacing.Checked;
        }

        /// <summary>
        /// The combo index is cast straight to EQuality, which relies on QualityList being in enum
        /// order.
        /// </summary>
        private void comboBoxEditQuality_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) {
                return;
            }
            m_nDoBlockEvents = true;
            m_cResampleDeviceLocal.ResampleQuality = (Modifier.Resample.EQuality)comboBoxEditQuality.SelectedIndex;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each HelpRequested handler shows a popup with that control's help text at the cursor.
        /// The only difference between them is the resource string.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonUnreal_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonUnreal, Properties.Resources.zForm_ContextHelp_UEDialog, Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        private void comboBoxEditPresets_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(comboBoxEditPresets, Properties.Resources.zFormModifierResample_ContextHelp_Presets, Cursor.Position);
        }

        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(spinEditWidth, Properties.Resources.zFormModifierResample_ContextHelp_WidthNew, Cursor.Position);
        }

        private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(spinEditLength, Properties.Resources.zFormModifierResample_ContextHelp_LengthNew, Cursor.Position);
        }

        private void spinEditWidthPercent_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(spinEditWidthPercent, Properties.Resources.zFormModifierResample_ContextHelp_WidthPercent, Cursor.Position);
        }

        private void spinEditLengthPercent_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(spinEditLengthPercent, Properties.Resources.zFormModifierResample_ContextHelp_LengthPercent, Cursor.Position);
        }

        private void checkEditLockDimensions_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(checkEditLockDimensions, Properties.Resources.zFormModifierResample_ContextHelp_LockDimensions, Cursor.Position);
        }

        private void checkEditMaintainAspectRatio_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(checkEditMaintainAspectRatio, Properties.Resources.zFormModifierResample_ContextHelp_MaintainAspectRatio, Cursor.Position);
        }

        private void comboBoxEditQuality_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(comboBoxEditQuality, Properties.Resources.zFormModifierResample_ContextHelp_Quality, Cursor.Position);
        }

        /// <summary>
        /// Discards every edit by copying the source into the working copy, then refreshes the size
        /// label. The spin edits are not touched; callers follow with SetControlsToProperties.
        /// </summary>
        private void ResetForm() {
            m_cResampleDeviceLocal.Copy(m_cResampleDeviceSource);
            CalculateNewSize();
            return;
        }

        /// <summary>
        /// Pushes the working copy into the width, length and quality controls and derives both
        /// percents from it. Callers hold the guard so that none of these assignments runs a
        /// handler.
        /// </summary>
        private void SetControlsToProperties() {
            spinEditWidth.Value = m_cResampleDeviceLocal.ResampleWidth;
            spinEditLength.Value = m_cResampleDeviceLocal.ResampleLength;
            CalculatePercentFromWidth();
            CalculatePercentFromLength();
            comboBoxEditQuality.SelectedIndex = (int)m_cResampleDeviceLocal.ResampleQuality;
        }

        /// <summary>
        /// Remembers the current working size as the custom size and selects Custom at index 0. It
        /// also enables the size controls and clears both sync check boxes.
        /// </summary>
        private void Defaults() {
            m_iCustomWidth = m_cResampleDeviceLocal.ResampleWidth;
            m_iCustomLength = m_cResampleDeviceLocal.ResampleLength;
            comboBoxEditPresets.SelectedIndex = 0;
            SetAspectAndLockControlsState(true);
            SetSizeControlsState(true);
            checkEditMaintainAspectRatio.Checked = false;
            checkEditLockDimensions.Checked = false;
            CalculateNewSize();
            return;
        }

        /// <summary>
        /// Fractions below 1 are checked against the 2-cell minimum and multipliers of 1 or more
        /// against the 1,000,000 maximum, so each side only tests the bound it can break.
        /// </summary>
        private void AddPresetPercent(double dPercentValue, EPresets ePreset) {
            if (dPercentValue < 1.0d) {
                if (IfPercentIsGreaterThanEqualMinimum(dPercentValue)) {
                    m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Percent;
                    m_uaPresetItems[m_iPresetCount].ePreset = ePreset;
                    m_uaPresetItems[m_iPresetCount].zString = Stringx.FormatPercent(dPercentValue);
                    m_uaPresetItems[m_iPresetCount].dValue = dPercentValue;
                    m_uaPresetItems[m_iPresetCount].iValue = 0;
                    m_iPresetCount++;
                }
            } else {
                if (IfPercentIsLessThanEqualMaximum(dPercentValue)) {
                    m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Percent;
                    m_uaPresetItems[m_iPresetCount].ePreset = ePreset;
                    m_uaPresetItems[m_iPresetCount].zString = Stringx.FormatPercent(dPercentValue);
                    m_uaPresetItems[m_iPresetCount].dValue = dPercentValue;
                    m_uaPresetItems[m_iPresetCount].iValue = 0;
                    m_iPresetCount++;
                }
            }
            return;
        }

        /// <summary>
        /// Dimension presets are square, so only the one value is checked against the maximum. The
        /// combo text is that value joined with itself, such as 512 × 512.
        /// </summary>
        private void AddPresetDimension(int iDimensionValue, EPresets ePreset) {
            if (IfSizeIsLessThanEqualMaximum(iDimensionValue)) {
                m_uaPresetItems[m_iPresetCount].eType = EPresetTypes.Dimension;
                m_uaPresetItems[m_iPresetCount].ePreset = ePreset;
                m_uaPresetItems[m_iPresetCount].zString = Stringx.JoinWithMultiply(Convert.ToString(iDimensionValue), Convert.ToString(iDimensionValue));
                m_uaPresetItems[m_iPresetCount].dValue = 0.0d;
                m_uaPresetItems[m_iPresetCount].iValue = iDimensionValue;
                m_iPresetCount++;
            }
            return;
        }

        /// <summary>
        /// False when scaling either source dimension gives fewer than 2 cells. Width and length
        /// are both checked because they can differ.
        /// </summary>
        private bool IfPercentIsGreaterThanEqualMinimum(double dPercentValue) {
            if (Numberx.ToIntRound(m_cResampleDeviceSource.Datamap.Width * dPercentValue) < 2) {
                return false;
            }
            if (Numberx.ToIntRound(m_cResampleDeviceSource.Datamap.Length * dPercentValue) < 2) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// False when scaling either source dimension gives more than 1,000,000 cells.
        /// </summary>
        private bool IfPercentIsLessThanEqualMaximum(double dPercentValue) {
            if (Numberx.ToIntRound(m_cResampleDeviceSource.Datamap.Width * dPercentValue) > 1000000) {
                return false;
            }
            if (Numberx.ToIntRound(m_cResampleDeviceSource.Datamap.Length * dPercentValue) > 1000000) {
                return false;
            }
            return true;
        }

        private bool IfSizeIsLessThanEqualMaximum(int iSizeValue) {
            if (iSizeValue <= 1000000)
                return true;
            return false;
        }

        /// <summary>
        /// Checks only the width that GetDemResampleWidth derives, not the length.
        /// </summary>
        private bool IfDemIsLessThanEqualMaximum(int iDemValue) {
            if (GetDemResampleWidth(iDemValue) <= 1000000)
                return true;
            return false;
        }

        /// <summary>
        /// Both check boxes are always cleared, whatever nState is. Enabling them again therefore
        /// never keeps an old aspect or lock mode active.
        /// </summary>
        private void SetAspectAndLockControlsState(bool nState) {
            checkEditMaintainAspectRatio.Checked = false;
            checkEditMaintainAspectRatio.Enabled = nState;
            checkEditLockDimensions.Checked = false;
            checkEditLockDimensions.Enabled = nState;
            return;
        }

        /// <summary>
        /// The Unreal button is enabled and disabled together with the size editors, so a
        /// non-custom preset also blocks the landscape picker.
        /// </summary>
        private void SetSizeControlsState(bool nState) {
            simpleButtonUnreal.Enabled = nState;
            spinEditWidth.Enabled = nState;
            spinEditLength.Enabled = nState;
            spinEditWidthPercent.Enabled = nState;
            spinEditLengthPercent.Enabled = nState;
            return;
        }

        /// <summary>
        /// Keeps the source aspect ratio by deriving the other dimension from the remembered custom
        /// value. Example: with a 2000 × 1000 source and width set to 500, the length becomes 1000
        /// × (500 / 2000) = 250.
        /// </summary>
        private void SyncControlsIfAspectOn() {
            if (!checkEditMaintainAspectRatio.Checked) {
                return;
            }

            // Both candidates are computed up front, but only the one that matches
            // m_eLastChangedControl is applied.
            int iTempWidth = Numberx.ToIntRound((double)m_cResampleDeviceSource.Datamap.Width * ((double)m_iCustomLength / (double)m_cResampleDeviceSource.Datamap.Length));
            int iTempLength = Numberx.ToIntRound((double)m_cResampleDeviceSource.Datamap.Length * ((double)m_iCustomWidth / (double)m_cResampleDeviceSource.Datamap.Width));
            switch (m_eLastChangedControl) {
                case EControlIndex.Width:
                    m_iCustomLength = iTempLength;
                    m_cResampleDeviceLocal.ResampleLength = iTempLength;
                    spinEditLength.Value = iTempLength;
                    CalculatePercentFromLength();
                    break;
                case EControlIndex.Length:
                    m_iCustomWidth = iTempWidth;
                    m_cResampleDeviceLocal.ResampleWidth = iTempWidth;
                    spinEditWidth.Value = iTempWidth;
                    CalculatePercentFromWidth();
                    break;
                // For a percent change the other percent spin is copied straight from the driving
                // one instead of being recomputed, so both show the same percentage.
                case EControlIndex.WidthPercent:
                    m_iCustomLength = iTempLength;
                    m_cResampleDeviceLocal.ResampleLength = iTempLength;
                    spinEditLength.Value = iTempLength;
                    spinEditLengthPercent.Value = spinEditWidthPercent.Value;
                    break;
                case EControlIndex.LengthPercent:
                    m_iCustomWidth = iTempWidth;
                    m_cResampleDeviceLocal.ResampleWidth = iTempWidth;
                    spinEditWidth.Value = iTempWidth;
                    spinEditWidthPercent.Value = spinEditLengthPercent.Value;
                    break;
            }
        }

        /// <summary>
        /// Lock makes the other dimension equal to the driving one. Percent-driven changes copy the
        /// cell count, not the percentage, so the other percent is recomputed from the new length
        /// or width.
        /// </summary>
        private void SyncControlsIfLockOn() {
            if (!checkEditLockDimensions.Checked) {
                return;
            }

            switch (m_eLastChangedControl) {
                case EControlIndex.Width:
                    m_iCustomLength = m_iCustomWidth;
                    m_cResampleDeviceLocal.ResampleLength = m_iCustomWidth;
                    spinEditLength.Value = m_iCustomWidth;
                    CalculatePercentFromLength();
                    break;
                case EControlIndex.Length:
                    m_iCustomWidth = m_iCustomLength;
                    m_cResampleDeviceLocal.ResampleWidth = m_iCustomLength;
                    spinEditWidth.Value = m_iCustomLength;
                    CalculatePercentFromWidth();
                    break;
                case EControlIndex.WidthPercent:
                    m_iCustomLength = m_iCustomWidth;
                    m_cResampleDeviceLocal.ResampleLength = m_iCustomWidth;
                    spinEditLength.Value = m_iCustomWidth;
                    CalculatePercentFromLength();
                    break;
                case EControlIndex.LengthPercent:
                    m_iCustomWidth = m_iCustomLength;
                    m_cResampleDeviceLocal.ResampleWidth = m_iCustomLength;
                    spinEditWidth.Value = m_iCustomLength;
                    CalculatePercentFromWidth();
                    break;
            }
        }

        /// <summary>
        /// Shows the working width as a percentage of the source width, using the working copy
        /// rather than the spin value.
        /// </summary>
        private void CalculatePercentFromWidth() {
            spinEditWidthPercent.Value = (decimal)Numberx.PercentOf(m_cResampleDeviceLocal.ResampleWidth, m_cResampleDeviceSource.Datamap.Width);
        }

        private void CalculatePercentFromLength() {
            spinEditLengthPercent.Value = (decimal)Numberx.PercentOf(m_cResampleDeviceLocal.ResampleLength, m_cResampleDeviceSource.Datamap.Length);
        }

        /// <summary>
        /// Sets the working size from m_iDemResolution through the DEM helpers, then mirrors it
        /// into the spin and percent controls.
        /// </summary>
        private void CalculateDemResize() {
            m_cResampleDeviceLocal.ResampleWidth = GetDemResampleWidth(m_iDemResolution);
            m_cResampleDeviceLocal.ResampleLength = GetDemResampleLength(m_iDemResolution);
            spinEditWidth.Value = m_cResampleDeviceLocal.ResampleWidth;
            spinEditLength.Value = m_cResampleDeviceLocal.ResampleLength;
            CalculatePercentFromWidth();
            CalculatePercentFromLength();
        }

        /// <summary>
        /// Estimates the new memory use at 4 bytes per cell, using long to avoid overflow. Example:
        /// 1025 × 1025 × 4 = 4,202,500 bytes. It also shows the new area in world units.
        /// </summary>
        private void CalculateNewSize() {
            labelControlNewSizeValue.Text = Stringx.FormatMemorySize((long)m_cResampleDeviceLocal.ResampleWidth * (long)m_cResampleDeviceLocal.ResampleLength * 4L, 2);
            labelControlNewSizeArea.Text = Stringx.JoinWithMultiply(World.Area.GetAreaXString(m_cResampleDeviceLocal.ResampleWidth), World.Area.GetAreaYString(m_cResampleDeviceLocal.ResampleLength));
            return;
        }

        /// <summary>
        /// Scales the source width by the target value divided by the spacing in meters. Example:
        /// width 1000, spacing 10 m, value 30 gives 1000 × 30 / 10 = 3000. The cast truncates.
        /// </summary>
        private int GetDemResampleWidth(int iDemValue) {
            double dDemResampleScalar = GetDemResampleScalar();
            return (int)((double)m_cResampleDeviceSource.Datamap.Width * ((double)iDemValue / (m_fUnitsSpacingXY * (double)Settings.Units.WorldUnits.Ratio / dDemResampleScalar)));
        }

        /// <summary>
        /// Same formula as GetDemResampleWidth, applied to the source length.
        /// </summary>
        private int GetDemResampleLength(int iDemValue) {
            double dDemResampleScalar = GetDemResampleScalar();
            return (int)((double)m_cResampleDeviceSource.Datamap.Length * ((double)iDemValue / (m_fUnitsSpacingXY * (double)Settings.Units.WorldUnits.Ratio / dDemResampleScalar)));
        }

        /// <summary>
        /// Returns how many of the current world unit make one meter. Generic and any unlisted unit
        /// type fall back to 1, the same as meters.
        /// </summary>
        private double GetDemResampleScalar() {
            double dDemResampleScalar;
            switch (Settings.Units.WorldUnits.Type) {
                case Settings.Units.EUnitType.Generic:
                default:
                    dDemResampleScalar = 1.0d;
                    break;
                case Settings.Units.EUnitType.Centimeters:
                    dDemResampleScalar = 100.0d;
                    break;
                case Settings.Units.EUnitType.Meters:
                    dDemResampleScalar = 1.0d;
                    break;
                case Settings.Units.EUnitType.Inches:
                    dDemResampleScalar = 39.370078700000002d;
                    break;
                case Settings.Units.EUnitType.Feet:
                    dDemResampleScalar = 3.2808398999999999d;
                    break;
            }
            return dDemResampleScalar;
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Every interactive control except
        /// checkEditRecalculateSpacing also gets a HelpRequested popup handler.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            labelControlLength = new DevExpress.XtraEditors.LabelControl();
            labelControlOriginalWidth = new DevExpress.XtraEditors.LabelControl();
            labelControlOriginalLength = new DevExpress.XtraEditors.LabelControl();
            labelControlWidthPercent = new DevExpress.XtraEditors.LabelControl();
            labelControlLengthPercent = new DevExpress.XtraEditors.LabelControl();
            labelControlQuality = new DevExpress.XtraEditors.LabelControl();
            labelControlOriginalSize = new DevExpress.XtraEditors.LabelControl();
            labelControlOriginalSizeValue = new DevExpress.XtraEditors.LabelControl();
            labelControlNewSize = new DevExpress.XtraEditors.LabelControl();
            labelControlNewSizeValue = new DevExpress.XtraEditors.LabelControl();
            labelControlPresets = new DevExpress.XtraEditors.LabelControl();
            labelControlUnitsXY = new DevExpress.XtraEditors.LabelControl();
            labelControlOriginalSizeArea = new DevExpress.XtraEditors.LabelControl();
            labelControlNewSizeArea = new DevExpress.XtraEditors.LabelControl();
            labelControlUnitsXYValue = new DevExpress.XtraEditors.LabelControl();
            toolTipMain = new System.Windows.Forms.ToolTip(components);
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonUnreal = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEditPresets = new DevExpress.XtraEditors.ComboBoxEdit();
            spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            spinEditWidthPercent = new DevExpress.XtraEditors.SpinEdit();
            spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            spinEditLengthPercent = new DevExpress.XtraEditors.SpinEdit();
            checkEditLockDimensions = new DevExpress.XtraEditors.CheckEdit();
            checkEditMaintainAspectRatio = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEditQuality = new DevExpress.XtraEditors.ComboBoxEdit();
            separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            checkEditRecalculateSpacing = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditPresets.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditWidthPercent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLengthPercent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLockDimensions.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditMaintainAspectRatio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditQuality.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditRecalculateSpacing.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlWidth
            // 
            labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlWidth.Location = new System.Drawing.Point(18, 47);
            labelControlWidth.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            labelControlWidth.Name = "labelControlWidth";
            labelControlWidth.Size = new System.Drawing.Size(69, 15);
            labelControlWidth.TabIndex = 9;
            labelControlWidth.Text = "Width:";
            // 
            // labelControlLength
            // 
            labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlLength.Location = new System.Drawing.Point(18, 73);
            labelControlLength.Name = "labelControlLength";
            labelControlLength.Size = new System.Drawing.Size(69, 15);
            labelControlLength.TabIndex = 14;
            labelControlLength.Text = "Length:";
            // 
            // labelControlOriginalWidth
            // 
            labelControlOriginalWidth.Appearance.Options.UseTextOptions = true;
            labelControlOriginalWidth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlOriginalWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlOriginalWidth.Location = new System.Drawing.Point(93, 47);
            labelControlOriginalWidth.Name = "labelControlOriginalWidth";
            labelControlOriginalWidth.Size = new System.Drawing.Size(41, 15);
            labelControlOriginalWidth.TabIndex = 10;
            labelControlOriginalWidth.Text = "0";
            // 
            // labelControlOriginalLength
            // 
            labelControlOriginalLength.Appearance.Options.UseTextOptions = true;
            labelControlOriginalLength.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlOriginalLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlOriginalLength.Location = new System.Drawing.Point(93, 73);
            labelControlOriginalLength.Name = "labelControlOriginalLength";
            labelControlOriginalLength.Size = new System.Drawing.Size(41, 15);
            labelControlOriginalLength.TabIndex = 15;
            labelControlOriginalLength.Text = "0";
            // 
            // labelControlWidthPercent
            // 
            labelControlWidthPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlWidthPercent.Location = new System.Drawing.Point(313, 47);
            labelControlWidthPercent.Name = "labelControlWidthPercent";
            labelControlWidthPercent.Size = new System.Drawing.Size(25, 15);
            labelControlWidthPercent.TabIndex = 13;
            labelControlWidthPercent.Text = "%";
            // 
            // labelControlLengthPercent
            // 
            labelControlLengthPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlLengthPercent.Location = new System.Drawing.Point(313, 73);
            labelControlLengthPercent.Name = "labelControlLengthPercent";
            labelControlLengthPercent.Size = new System.Drawing.Size(25, 15);
            labelControlLengthPercent.TabIndex = 18;
            labelControlLengthPercent.Text = "%";
            // 
            // labelControlQuality
            // 
            labelControlQuality.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlQuality.Location = new System.Drawing.Point(18, 227);
            labelControlQuality.Name = "labelControlQuality";
            labelControlQuality.Size = new System.Drawing.Size(69, 15);
            labelControlQuality.TabIndex = 25;
            labelControlQuality.Text = "Quality:";
            // 
            // labelControlOriginalSize
            // 
            labelControlOriginalSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlOriginalSize.Location = new System.Drawing.Point(18, 277);
            labelControlOriginalSize.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            labelControlOriginalSize.Name = "labelControlOriginalSize";
            labelControlOriginalSize.Size = new System.Drawing.Size(69, 15);
            labelControlOriginalSize.TabIndex = 28;
            labelControlOriginalSize.Text = "Original size:";
            // 
            // labelControlOriginalSizeValue
            // 
            labelControlOriginalSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlOriginalSizeValue.Location = new System.Drawing.Point(93, 277);
            labelControlOriginalSizeValue.Name = "labelControlOriginalSizeValue";
            labelControlOriginalSizeValue.Size = new System.Drawing.Size(71, 15);
            labelControlOriginalSizeValue.TabIndex = 29;
            labelControlOriginalSizeValue.Text = "1MB";
            // 
            // labelControlNewSize
            // 
            labelControlNewSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlNewSize.Location = new System.Drawing.Point(18, 296);
            labelControlNewSize.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            labelControlNewSize.Name = "labelControlNewSize";
            labelControlNewSize.Size = new System.Drawing.Size(69, 15);
            labelControlNewSize.TabIndex = 31;
            labelControlNewSize.Text = "New size:";
            // 
            // labelControlNewSizeValue
            // 
            labelControlNewSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlNewSizeValue.Location = new System.Drawing.Point(93, 296);
            labelControlNewSizeValue.Name = "labelControlNewSizeValue";
            labelControlNewSizeValue.Size = new System.Drawing.Size(71, 15);
            labelControlNewSizeValue.TabIndex = 32;
            labelControlNewSizeValue.Text = "1MB";
            // 
            // labelControlPresets
            // 
            labelControlPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlPresets.Location = new System.Drawing.Point(18, 23);
            labelControlPresets.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            labelControlPresets.Name = "labelControlPresets";
            labelControlPresets.Size = new System.Drawing.Size(69, 15);
            labelControlPresets.TabIndex = 7;
            labelControlPresets.Text = "Presets:";
            // 
            // labelControlUnitsXY
            // 
            labelControlUnitsXY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlUnitsXY.Location = new System.Drawing.Point(18, 99);
            labelControlUnitsXY.Name = "labelControlUnitsXY";
            labelControlUnitsXY.Size = new System.Drawing.Size(69, 15);
            labelControlUnitsXY.TabIndex = 19;
            labelControlUnitsXY.Text = "XY spacing:";
            // 
            // labelControlOriginalSizeArea
            // 
            labelControlOriginalSizeArea.Appearance.Options.UseTextOptions = true;
            labelControlOriginalSizeArea.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlOriginalSizeArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlOriginalSizeArea.Location = new System.Drawing.Point(176, 277);
            labelControlOriginalSizeArea.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            labelControlOriginalSizeArea.Name = "labelControlOriginalSizeArea";
            labelControlOriginalSizeArea.Size = new System.Drawing.Size(131, 15);
            labelControlOriginalSizeArea.TabIndex = 30;
            labelControlOriginalSizeArea.Text = "0 u";
            // 
            // labelControlNewSizeArea
            // 
            labelControlNewSizeArea.Appearance.Options.UseTextOptions = true;
            labelControlNewSizeArea.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlNewSizeArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlNewSizeArea.Location = new System.Drawing.Point(176, 296);
            labelControlNewSizeArea.Name = "labelControlNewSizeArea";
            labelControlNewSizeArea.Size = new System.Drawing.Size(131, 15);
            labelControlNewSizeArea.TabIndex = 33;
            labelControlNewSizeArea.Text = "0 u";
            // 
            // labelControlUnitsXYValue
            // 
            labelControlUnitsXYValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlUnitsXYValue.Location = new System.Drawing.Point(143, 99);
            labelControlUnitsXYValue.Name = "labelControlUnitsXYValue";
            labelControlUnitsXYValue.Size = new System.Drawing.Size(210, 15);
            labelControlUnitsXYValue.TabIndex = 20;
            labelControlUnitsXYValue.Text = "0";
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(369, 47);
            simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(369, 18);
            simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
            simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
            // 
            // simpleButtonUnreal
            // 
            simpleButtonUnreal.ImageOptions.Image = Properties.Resources.imgLogoUnreal;
            simpleButtonUnreal.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButtonUnreal.Location = new System.Drawing.Point(369, 94);
            simpleButtonUnreal.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            simpleButtonUnreal.Name = "simpleButtonUnreal";
            simpleButtonUnreal.Size = new System.Drawing.Size(75, 23);
            simpleButtonUnreal.TabIndex = 2;
            simpleButtonUnreal.Text = "UE";
            simpleButtonUnreal.Click += new System.EventHandler(simpleButtonUnreal_Click);
            simpleButtonUnreal.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonUnreal_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new System.Drawing.Point(369, 252);
            simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 6;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += new System.EventHandler(simpleButtonDefault_Click);
            simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(369, 223);
            simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 5;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += new System.EventHandler(simpleButtonReset_Click);
            simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(369, 182);
            simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 4;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += new System.EventHandler(simpleButtonPaste_Click);
            simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(369, 153);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 3;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += new System.EventHandler(simpleButtonCopy_Click);
            simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCopy_HelpRequested);
            // 
            // comboBoxEditPresets
            // 
            comboBoxEditPresets.Location = new System.Drawing.Point(143, 20);
            comboBoxEditPresets.Name = "comboBoxEditPresets";
            comboBoxEditPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditPresets.Size = new System.Drawing.Size(164, 20);
            comboBoxEditPresets.TabIndex = 8;
            comboBoxEditPresets.SelectedIndexChanged += new System.EventHandler(comboBoxEditPresets_SelectedIndexChanged);
            comboBoxEditPresets.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditPresets_HelpRequested);
            // 
            // spinEditWidth
            // 
            spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditWidth.Location = new System.Drawing.Point(143, 44);
            spinEditWidth.Name = "spinEditWidth";
            spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditWidth.Size = new System.Drawing.Size(79, 20);
            spinEditWidth.TabIndex = 11;
            spinEditWidth.ValueChanged += new System.EventHandler(spinEditWidth_ValueChanged);
            spinEditWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditWidth_HelpRequested);
            // 
            // spinEditWidthPercent
            // 
            spinEditWidthPercent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditWidthPercent.Location = new System.Drawing.Point(228, 44);
            spinEditWidthPercent.Name = "spinEditWidthPercent";
            spinEditWidthPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditWidthPercent.Size = new System.Drawing.Size(79, 20);
            spinEditWidthPercent.TabIndex = 12;
            spinEditWidthPercent.ValueChanged += new System.EventHandler(spinEditWidthPercent_ValueChanged);
            spinEditWidthPercent.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditWidthPercent_HelpRequested);
            // 
            // spinEditLength
            // 
            spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLength.Location = new System.Drawing.Point(143, 70);
            spinEditLength.Name = "spinEditLength";
            spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditLength.Size = new System.Drawing.Size(79, 20);
            spinEditLength.TabIndex = 16;
            spinEditLength.ValueChanged += new System.EventHandler(spinEditLength_ValueChanged);
            spinEditLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditLength_HelpRequested);
            // 
            // spinEditLengthPercent
            // 
            spinEditLengthPercent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLengthPercent.Location = new System.Drawing.Point(228, 70);
            spinEditLengthPercent.Name = "spinEditLengthPercent";
            spinEditLengthPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditLengthPercent.Size = new System.Drawing.Size(79, 20);
            spinEditLengthPercent.TabIndex = 17;
            spinEditLengthPercent.ValueChanged += new System.EventHandler(spinEditLengthPercent_ValueChanged);
            spinEditLengthPercent.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditLengthPercent_HelpRequested);
            // 
            // checkEditLockDimensions
            // 
            checkEditLockDimensions.Location = new System.Drawing.Point(143, 125);
            checkEditLockDimensions.Name = "checkEditLockDimensions";
            checkEditLockDimensions.Properties.Caption = "Lock width and length";
            checkEditLockDimensions.Size = new System.Drawing.Size(164, 20);
            checkEditLockDimensions.TabIndex = 21;
            checkEditLockDimensions.CheckedChanged += new System.EventHandler(checkEditLockDimensions_CheckedChanged);
            checkEditLockDimensions.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditLockDimensions_HelpRequested);
            // 
            // checkEditMaintainAspectRatio
            // 
            checkEditMaintainAspectRatio.Location = new System.Drawing.Point(143, 150);
            checkEditMaintainAspectRatio.Name = "checkEditMaintainAspectRatio";
            checkEditMaintainAspectRatio.Properties.Caption = "Maintain aspect ratio";
            checkEditMaintainAspectRatio.Size = new System.Drawing.Size(164, 20);
            checkEditMaintainAspectRatio.TabIndex = 22;
            checkEditMaintainAspectRatio.CheckedChanged += new System.EventHandler(checkEditMaintainAspectRatio_CheckedChanged);
            checkEditMaintainAspectRatio.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditMaintainAspectRatio_HelpRequested);
            // 
            // comboBoxEditQuality
            // 
            comboBoxEditQuality.Location = new System.Drawing.Point(143, 224);
            comboBoxEditQuality.Name = "comboBoxEditQuality";
            comboBoxEditQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditQuality.Size = new System.Drawing.Size(164, 20);
            comboBoxEditQuality.TabIndex = 26;
            comboBoxEditQuality.SelectedIndexChanged += new System.EventHandler(comboBoxEditQuality_SelectedIndexChanged);
            comboBoxEditQuality.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditQuality_HelpRequested);
            // 
            // separatorControl1
            // 
            separatorControl1.Location = new System.Drawing.Point(18, 202);
            separatorControl1.Name = "separatorControl1";
            separatorControl1.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            separatorControl1.Size = new System.Drawing.Size(310, 17);
            separatorControl1.TabIndex = 24;
            // 
            // separatorControl2
            // 
            separatorControl2.Location = new System.Drawing.Point(18, 251);
            separatorControl2.Name = "separatorControl2";
            separatorControl2.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            separatorControl2.Size = new System.Drawing.Size(310, 17);
            separatorControl2.TabIndex = 27;
            // 
            // checkEditRecalculateSpacing
            // 
            checkEditRecalculateSpacing.Location = new System.Drawing.Point(143, 176);
            checkEditRecalculateSpacing.Name = "checkEditRecalculateSpacing";
            checkEditRecalculateSpacing.Properties.Caption = "Recalculate terrain spacing";
            checkEditRecalculateSpacing.Size = new System.Drawing.Size(164, 20);
            checkEditRecalculateSpacing.TabIndex = 23;
            checkEditRecalculateSpacing.CheckedChanged += new System.EventHandler(checkEditRecalculateSpacing_CheckedChanged);
            // 
            // xformModifierResample
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(462, 329);
            Controls.Add(checkEditRecalculateSpacing);
            Controls.Add(separatorControl2);
            Controls.Add(separatorControl1);
            Controls.Add(comboBoxEditQuality);
            Controls.Add(checkEditMaintainAspectRatio);
            Controls.Add(checkEditLockDimensions);
            Controls.Add(spinEditLengthPercent);
            Controls.Add(spinEditLength);
            Controls.Add(spinEditWidthPercent);
            Controls.Add(spinEditWidth);
            Controls.Add(comboBoxEditPresets);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonUnreal);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(labelControlUnitsXYValue);
            Controls.Add(labelControlNewSizeArea);
            Controls.Add(labelControlOriginalSizeArea);
            Controls.Add(labelControlUnitsXY);
            Controls.Add(labelControlPresets);
            Controls.Add(labelControlNewSizeValue);
            Controls.Add(labelControlNewSize);
            Controls.Add(labelControlOriginalSizeValue);
            Controls.Add(labelControlOriginalSize);
            Controls.Add(labelControlQuality);
            Controls.Add(labelControlLengthPercent);
            Controls.Add(labelControlWidthPercent);
            Controls.Add(labelControlOriginalLength);
            Controls.Add(labelControlOriginalWidth);
            Controls.Add(labelControlLength);
            Controls.Add(labelControlWidth);
            Name = "xformModifierResample";
            Text = "Resample";
            Load += new System.EventHandler(xformModifierResample_Load);
            Shown += new System.EventHandler(formModifierResample_Shown);
            ((System.ComponentModel.ISupportInitialize)comboBoxEditPresets.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditWidth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditWidthPercent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLengthPercent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLockDimensions.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditMaintainAspectRatio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditQuality.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControl2).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditRecalculateSpacing.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
