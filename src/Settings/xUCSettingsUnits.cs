/*
 * Connects the ruler, scale and world-unit settings to editors on this settings sheet.
 * SheetInitialize copies the current values from Ruler.WorldRuler, Settings.Scale and
 * Units.WorldUnits into the editors and sets each editor's limits and mask. The user then edits
 * them, and SheetSettingsSave writes every editor back to the same objects, so SheetInitialize
 * must run before any save. Picking a preset only overwrites the unit editors, and nothing is
 * stored until SheetSettingsSave runs. Each change of the unit type, whether from the user or a
 * preset, refreshes the small label after the ratio editor.
 */
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.World;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Settings
{
    internal partial class xUCSettingsUnits : DevExpress.XtraEditors.XtraUserControl
    {
        //**************************************************************************************************************
        #region Members

        string[] UnitsPresetsList = { "", Properties.Resources.z_Default, Properties.Resources.zUCSettingsUnits_UnitsPresetCE3, Properties.Resources.zUCSettingsUnits_UnitsPresetUE2, Properties.Resources.zUCSettingsUnits_UnitsPresetUE3, Properties.Resources.zUCSettingsUnits_UnitsPresetUE4, Properties.Resources.zUCSettingsUnits_UnitsPresetUE5, Properties.Resources.zUCSettingsUnits_UnitsPresetUnity };

        #endregion

        //**************************************************************************************************************
        #region Enums

        private enum EUnitsPresets
        {
            /// <summary>
            /// The preset combo's SelectedIndex is cast straight to this enum, so the member order
            /// must match UnitsPresetsList entry for entry. Index 0 is the empty entry, and it maps
            /// here to None, which SetUnitsPreset does not handle, so it leaves the editors
            /// untouched.
            /// </summary>
            None,
            Default,
            CryEngine3,
            UnrealEngine2,
            UnrealEngine3,
            UnrealEngine4,
            UnrealEngine5,
            Unity,
        }

        #endregion

        //**************************************************************************************************************
        #region Initialization

        public xUCSettingsUnits()
        {
            // Creates and places the controls only; the editors stay empty and unbounded until
            // SheetInitialize fills them.
            InitializeComponent();
        }

        /// <summary>
        /// In each block the mask and Minimum/Maximum are set before Value is assigned, and combo
        /// items are added before SelectedIndex is set. A selected index must already exist in
        /// Items, and each value is meant to be checked against its range.
        /// </summary>
        public void SheetInitialize()
        {
            LabelControlx.FontBold(labelControlRulerTitle);
            LabelControlx.FontBold(labelControlScaleTitle);
            LabelControlx.FontBold(labelControlUnitsTitle);
            //-
            ComboBoxEditx.DisableTextEditor(comboBoxEditRulerUnits);
            comboBoxEditRulerUnits.Properties.Items.AddRange(Ruler.RulerUnitsList);
            // The enum value is used as a list position, so this relies on RulerUnitsList being in
            // the same order as ERulerUnits. SheetSettingsSave reverses this cast.
            comboBoxEditRulerUnits.SelectedIndex = (int)Ruler.WorldRuler.RulerUnit;
            //-
            SpinEditx.FiringModeDefault(spinEditRulerDivisions);
            SpinEditx.MaskNumericDecimal(spinEditRulerDivisions);
            // Tick divisions are limited to 0..1024 and saved back as an int.
            SpinEditx.MinimumMaximum(spinEditRulerDivisions, 0, 1024);
            spinEditRulerDivisions.Value = Ruler.WorldRuler.TickDivision;
            //-
            SpinEditx.FiringModeDefault(spinEditScaleMinimum);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditScaleMinimum);
            // Minimum and maximum scale each accept -10000..10000 on their own. No check that
            // minimum stays below maximum is made here or in SheetSettingsSave.
            SpinEditx.MinimumMaximum(spinEditScaleMinimum, -10000, 10000);
            spinEditScaleMinimum.Value = (decimal)Settings.Scale.ScaleMinimum;
            //-
            SpinEditx.FiringModeDefault(spinEditScaleMaximum);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditScaleMaximum);
            SpinEditx.MinimumMaximum(spinEditScaleMaximum, -10000, 10000);
            spinEditScaleMaximum.Value = (decimal)Settings.Scale.ScaleMaximum;
            //-
            ComboBoxEditx.DisableTextEditor(comboBoxEditUnitsPresets);
            // No SelectedIndex is set for the presets, so the sheet opens showing the current
            // world values rather than any preset.
            comboBoxEditUnitsPresets.Properties.Items.AddRange(UnitsPresetsList);
            //-
            SpinEditx.FiringModeDefault(spinEditUnitsSpacingX);
            // X, Y and H spacing all use two decimal places and the range 1..65536. The float
            // world values are converted to decimal for display.
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditUnitsSpacingX, 2);
            SpinEditx.MinimumMaximum(spinEditUnitsSpacingX, 1, 65536);
            spinEditUnitsSpacingX.Value = (decimal)Units.WorldUnits.SpacingX;
            //-
            SpinEditx.FiringModeDefault(spinEditUnitsSpacingY);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditUnitsSpacingY, 2);
            SpinEditx.MinimumMaximum(spinEditUnitsSpacingY, 1, 65536);
            spinEditUnitsSpacingY.Value = (decimal)Units.WorldUnits.SpacingY;
            //-
            SpinEditx.FiringModeDefault(spinEditUnitsSpacingH);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditUnitsSpacingH, 2);
            SpinEditx.MinimumMaximum(spinEditUnitsSpacingH, 1, 65536);
            spinEditUnitsSpacingH.Value = (decimal)Units.WorldUnits.SpacingH;
            //-
            SpinEditx.FiringModeDefault(spinEditUnitsScaleH);
            // H scale is a whole-number editor limited to 32..2048, and it is assigned without a
            // decimal cast.
            SpinEditx.MaskNumericDecimal(spinEditUnitsScaleH);
            SpinEditx.MinimumMaximum(spinEditUnitsScaleH, 32, 2048);
            spinEditUnitsScaleH.Value = Units.WorldUnits.ScaleH;
            //-
            ComboBoxEditx.DisableTextEditor(comboBoxEditUnitsType);
            comboBoxEditUnitsType.Properties.Items.AddRange(Units.UnitTypeList);
            // Same index-equals-enum convention as the ruler units, here between
            // Units.UnitTypeList and Units.EUnitType.
            comboBoxEditUnitsType.SelectedIndex = (int)Units.WorldUnits.Type;
            //-
            SpinEditx.FiringModeDefault(spinEditUnitsRatio);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditUnitsRatio, 3);
            // The ratio allows 0.001..1000 with three decimals. The label next to it is then
            // filled so it names the unit type loaded above.
            SpinEditx.MinimumMaximum(spinEditUnitsRatio, 0.001m, 1000);
            spinEditUnitsRatio.Value = (decimal)Units.WorldUnits.Ratio;
            //-
            ShowUnitsRatioType();
        }

        #endregion

        //**************************************************************************************************************
        #region Public

        public void SheetSettingsSave()
        {
            // Each line reverses a SheetInitialize step. Casting a decimal to int truncates toward
            // zero, so 7.9 tick divisions would be stored as 7, and the decimal-to-float casts may
            // round values with many significant digits.
            Ruler.WorldRuler.RulerUnit = (Ruler.ERulerUnits)comboBoxEditRulerUnits.SelectedIndex;
            Ruler.WorldRuler.TickDivision = (int)spinEditRulerDivisions.Value;
            //-
            Settings.Scale.ScaleMinimum = (float)spinEditScaleMinimum.Value;
            Settings.Scale.ScaleMaximum = (float)spinEditScaleMaximum.Value;
            //-
            Units.WorldUnits.SpacingX = (float)spinEditUnitsSpacingX.Value;
            Units.WorldUnits.SpacingY = (float)spinEditUnitsSpacingY.Value;
            Units.WorldUnits.SpacingH = (float)spinEditUnitsSpacingH.Value;
            Units.WorldUnits.ScaleH = (int)spinEditUnitsScaleH.Value;
            Units.WorldUnits.Type = (Units.EUnitType)comboBoxEditUnitsType.SelectedIndex;
            Units.WorldUnits.Ratio = (float)spinEditUnitsRatio.Value;
        }

        #endregion

        //**************************************************************************************************************
        #region Events

        private void comboBoxEditUnitsPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is cast directly to EUnitsPresets. An index of -1 or 0 matches no
            // case in SetUnitsPreset, so it only refreshes the ratio label.
            SetUnitsPreset((EUnitsPresets)comboBoxEditUnitsPresets.SelectedIndex);
        }

        /// <summary>
        /// Keeps the label next to the ratio editor in step with the chosen unit type.
        /// </summary>
        private void comboBoxEditUnitsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowUnitsRatioType();
        }

        //=

        private void comboBoxEditRulerUnits_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a popup near the mouse cursor, with a text from the
            // resources, for the editor it is attached to. X and Y spacing share one text, while H
            // spacing and H scale each use their own.
            Help.ShowPopup(comboBoxEditRulerUnits, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_RulerUnits, Cursor.Position);
        }

        private void spinEditRulerDivisions_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditRulerDivisions, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_RulerDivisions, Cursor.Position);
        }

        private void spinEditScaleMinimum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditScaleMinimum, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_ScaleMinimum, Cursor.Position);
        }

        private void spinEditScaleMaximum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditScaleMaximum, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_ScaleMaximum, Cursor.Position);
        }

        private void comboBoxEditUnitsPresets_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditUnitsPresets, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_UnitsPresets, Cursor.Position);
        }

        private void spinEditUnitsSpacingX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditUnitsSpacingX, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_UnitsSpacingXY, Cursor.Position);
        }

        private void spinEditUnitsSpacingY_HelpRequested_1(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditUnitsSpacingY, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_UnitsSpacingXY, Cursor.Position);
        }

        private void spinEditUnitsSpacingH_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditUnitsSpacingH, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_UnitsSpacingZ, Cursor.Position);
        }

        private void spinEditUnitsScaleY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditUnitsScaleH, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_UnitsScaleZ, Cursor.Position);
        }

        private void comboBoxEditUnitsType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditUnitsType, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_UnitsType, Cursor.Position);
        }

        private void spinEditUnitsRatio_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditUnitsRatio, Properties.Resources.zUCSettingsRulerScaleUnits_ContextHelp_UnitsRatio, Cursor.Position);
        }

        #endregion

        //**************************************************************************************************************
        #region Common

        private void SetUnitsPreset(EUnitsPresets ePreset)
        {
            // Overwrites only the unit editors on screen; the ruler and scale editors are left as
            // they are. The values reach Units.WorldUnits only when SheetSettingsSave runs.
            // Because the switch has no default, None and any undefined value change nothing.
            switch (ePreset)
            {
                case EUnitsPresets.Default:
                    // Default and CryEngine3 set the same values: 256 for all three spacings and
                    // for H scale, unit type index 1, and ratio 1.
                    spinEditUnitsSpacingX.Value = 256;
                    spinEditUnitsSpacingY.Value = 256;
                    spinEditUnitsSpacingH.Value = 256;
                    spinEditUnitsScaleH.Value = 256;
                    comboBoxEditUnitsType.SelectedIndex = 1;
                    spinEditUnitsRatio.Value = 1;
                    break;

                case EUnitsPresets.CryEngine3:
                    spinEditUnitsSpacingX.Value = 256;
                    spinEditUnitsSpacingY.Value = 256;
                    spinEditUnitsSpacingH.Value = 256;
                    spinEditUnitsScaleH.Value = 256;
                    comboBoxEditUnitsType.SelectedIndex = 1;
                    spinEditUnitsRatio.Value = 1;
                    break;

                case EUnitsPresets.UnrealEngine2:
                    spinEditUnitsSpacingX.Value = 256;
                    spinEditUnitsSpacingY.Value = 256;
                    spinEditUnitsSpacingH.Value = 256;
                    spinEditUnitsScaleH.Value = 256;
                    comboBoxEditUnitsType.SelectedIndex = 1;
                    // UnrealEngine2 keeps the 256 grid but sets the ratio to 2, so the ratio label
                    // reads 1 unit = 2 followed by the type at index 1.
                    spinEditUnitsRatio.Value = 2;
                    break;

                case EUnitsPresets.UnrealEngine3:
                    spinEditUnitsSpacingX.Value = 256;
                    spinEditUnitsSpacingY.Value = 256;
                    spinEditUnitsSpacingH.Value = 256;
                    // UnrealEngine3 differs from UnrealEngine2 only in H scale, 512 instead of
                    // 256.
                    spinEditUnitsScaleH.Value = 512;
                    comboBoxEditUnitsType.SelectedIndex = 1;
                    spinEditUnitsRatio.Value = 2;
                    break;

                case EUnitsPresets.UnrealEngine4:
                    // UnrealEngine4 and UnrealEngine5 set identical values: 100 for the spacings,
                    // 512 for H scale, ratio 1.
                    spinEditUnitsSpacingX.Value = 100;
                    spinEditUnitsSpacingY.Value = 100;
                    spinEditUnitsSpacingH.Value = 100;
                    spinEditUnitsScaleH.Value = 512;
                    comboBoxEditUnitsType.SelectedIndex = 1;
                    spinEditUnitsRatio.Value = 1;
                    break;

                case EUnitsPresets.UnrealEngine5:
                    spinEditUnitsSpacingX.Value = 100;
                    spinEditUnitsSpacingY.Value = 100;
                    spinEditUnitsSpacingH.Value = 100;
                    spinEditUnitsScaleH.Value = 512;
                    comboBoxEditUnitsType.SelectedIndex = 1;
                    spinEditUnitsRatio.Value = 1;
                    break;

                case EUnitsPresets.Unity:
                    spinEditUnitsSpacingX.Value = 100;
                    spinEditUnitsSpacingY.Value = 100;
                    spinEditUnitsSpacingH.Value = 100;
                    spinEditUnitsScaleH.Value = 256;
                    // Unity is the only preset that selects unit type index 2, a position in
                    // Units.UnitTypeList; every other preset uses index 1.
                    comboBoxEditUnitsType.SelectedIndex = 2;
                    spinEditUnitsRatio.Value = 1;
                    break;
            }

            // The label is refreshed explicitly because a preset may leave the type index
            // unchanged.
            ShowUnitsRatioType();
        }

        private void ShowUnitsRatioType()
        {
            // Shows the selected unit type name in lower case, using the current culture's casing
            // rules, after the ratio value.
            labelControlUnitsRatioType.Text = comboBoxEditUnitsType.Text.ToLower();
        }

        #endregion
    }
}
