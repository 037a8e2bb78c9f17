/*
 * Shows and edits a set of application preferences on a settings page. SheetInitialize styles the
 * section titles, sets up the three spin editors and loads each editor from the matching
 * Preferences property. SheetSettingsSave writes the editors back into those same properties, so
 * the two methods must stay in step property by property. The designer starts every spin editor at
 * 0, so SheetInitialize should run before SheetSettingsSave, or zeros are written back. The
 * remaining handlers answer F1 help requests with a popup text per control.
 */
namespace QUAMERA.HMES.Settings
{
    internal partial class xUCSettingsPreferences : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Only builds the controls, so every editor holds its designer default until
        /// SheetInitialize runs.
        /// </summary>
        public xUCSettingsPreferences()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each spin editor gets its firing mode, numeric mask and range before its Value is
        /// assigned from Preferences, so the loaded value meets an editor that is already fully
        /// configured.
        /// </summary>
        public void SheetInitialize()
        {
            QUAMERA.HMES.DevExpressx.LabelControlx.FontBold(labelControlAccuracyTitle);
            QUAMERA.HMES.DevExpressx.LabelControlx.FontBold(labelControlCameraTitle);
            QUAMERA.HMES.DevExpressx.LabelControlx.FontBold(labelControlFileTitle);
            QUAMERA.HMES.DevExpressx.LabelControlx.FontBold(labelControlFileNameTitle);
            QUAMERA.HMES.DevExpressx.LabelControlx.FontBold(labelControlNoisemapTitle);
            QUAMERA.HMES.DevExpressx.LabelControlx.FontBold(labelControlPreviewTitle);

            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditAccuracyPlaces);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditAccuracyPlaces);
            // Decimal places are limited to 1 through 5. The designer's starting value of 0 lies
            // outside this range and is replaced by the stored preference on the next line.
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditAccuracyPlaces, 1m, 5m);
            spinEditAccuracyPlaces.Value = Preferences.AccuracyDecimalPlaces;

            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditOrbitCameraAngle);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditOrbitCameraAngle);
            // The angle may range from -89 to 45, and the separate degree label sits beside this
            // editor.
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditOrbitCameraAngle, -89m, 45m);
            spinEditOrbitCameraAngle.Value = Preferences.OrbitCameraAngle;

            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditCameraRepeatSpeed);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditCameraRepeatSpeed);
            // The repeat speed uses the same 1 through 5 range as the decimal places.
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditCameraRepeatSpeed, 1m, 5m);
            spinEditCameraRepeatSpeed.Value = Preferences.CameraRepeatSpeed;

            checkEditCenterAltitude.Checked = Preferences.CenterAltitudeOnImport;
            checkEditZoomExtents.Checked = Preferences.ZoomExtentsOnNewImport;
            checkEditDesignerAutosize.Checked = Preferences.DesignerAutosizeOnNewImport;
            checkEditWaterAutosize.Checked = Preferences.WaterAutosizeOnNewImport;
            checkEditAutoNameWeightmaps.Checked = Preferences.AutoNameWeightmaps;
            checkEditNoisemapOffsetXYx10.Checked = Preferences.NoisemapOffsetXYx10;
            checkEditRealTimePreview.Checked = Preferences.RealTimePreview;
        }

        /// <summary>
        /// Copies every editor value into Preferences in the same order as SheetInitialize reads
        /// them. Nothing here compares the values with the loaded ones, so unchanged settings are
        /// written back as well.
        /// </summary>
        public void SheetSettingsSave()
        {
            // The int cast truncates toward zero, so a spin value of 3.8 is stored as 3.
            Preferences.AccuracyDecimalPlaces = (int)spinEditAccuracyPlaces.Value;
            // Truncation toward zero also applies to negative angles, so -45.6 becomes -45 rather
            // than -46.
            Preferences.OrbitCameraAngle = (int)spinEditOrbitCameraAngle.Value;
            Preferences.CameraRepeatSpeed = (int)spinEditCameraRepeatSpeed.Value;
            Preferences.CenterAltitudeOnImport = checkEditCenterAltitude.Checked;
            Preferences.ZoomExtentsOnNewImport = checkEditZoomExtents.Checked;
            Preferences.DesignerAutosizeOnNewImport = checkEditDesignerAutosize.Checked;
            Preferences.WaterAutosizeOnNewImport = checkEditWaterAutosize.Checked;
            Preferences.AutoNameWeightmaps = checkEditAutoNameWeightmaps.Checked;
            Preferences.NoisemapOffsetXYx10 = checkEditNoisemapOffsetXYx10.Checked;
            Preferences.RealTimePreview = checkEditRealTimePreview.Checked;
        }

        /// <summary>
        /// The help handlers all follow one pattern. Each one shows its own resource string in a
        /// popup at the current mouse position rather than at the control's location, and hlpevent
        /// is left unused.
        /// </summary>
        private void spinEditAccuracyPlaces_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditAccuracyPlaces, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_AccuracyPlaces, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditOrbitCameraAngle_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditOrbitCameraAngle, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_OrbitCameraAngle, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditCameraRepeatSpeed_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditCameraRepeatSpeed, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_CameraRepeatSpeed, System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// This handler and the three after it serve the four "new project or terrain" check boxes,
        /// and their resource names carry an OnImport prefix.
        /// </summary>
        private void checkEditCenterAltitude_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditCenterAltitude, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_OnImportCenterAltitude, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditZoomExtents_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditZoomExtents, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_OnImportZoomExtents, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditDesignerAutosize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditDesignerAutosize, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_OnImportDesignerAutosize, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditWaterAutosize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditWaterAutosize, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_OnImportWaterAutosize, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditAutoNameWeightmaps_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditAutoNameWeightmaps, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_AutoNameWeightmaps, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditNoisemapOffsetXYx10_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditNoisemapOffsetXYx10, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_NoisemapOffsetXYx10, System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// The resource for the real-time preview box is named PreviewRealTime, the reverse of the
        /// control's word order, so a search by control name will not find it.
        /// </summary>
        private void checkEditRealTimePreview_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditRealTimePreview, QUAMERA.HMES.Properties.Resources.zUCSettingsPreferences_ContextHelp_PreviewRealTime, System.Windows.Forms.Cursor.Position);
        }
    }
}
