/*
 * Lets the user choose the default heightmap, image and mask file formats and writes the choices
 * back into File's defaults. SheetInitialize must run before the sheet is shown, because it fills
 * each combo from a format list and selects the current default by casting the enum to an index.
 * SheetSettingsSave casts the selected indices back to the enums, so each list's order must match
 * its enum's value order.
 */
namespace QUAMERA.HMES.Settings {
/// <summary>
/// Control which changes the application format settings.
/// </summary>
internal partial class xUCSettingsFormats : DevExpress.XtraEditors.XtraUserControl {

    /// <summary>
    /// Builds the controls and wires the help handlers; the combos stay empty until SheetInitialize
    /// runs.
    /// </summary>
    public xUCSettingsFormats() {
        InitializeComponent();
    }


    /// <summary>
    /// Initialize the sheet.
    /// </summary>
    public void SheetInitialize() {
        QUAMERA.HMES.DevExpressx.LabelControlx.FontBold(labelControlFormatTitle);
        // Heightmap file format
        QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFormatHeightmap);
        // Items are added before SelectedIndex is set so that the index points to an existing
        // entry; for example, enum value 2 selects the third list entry.
        comboBoxEditFormatHeightmap.Properties.Items.AddRange(QUAMERA.HMES.FileFormats.Common.HeightmapFormatList);
        comboBoxEditFormatHeightmap.SelectedIndex = (int)File.DefaultHeightmapFileFormat;
        // Image file format
        QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFormatImage);
        comboBoxEditFormatImage.Properties.Items.AddRange(QUAMERA.HMES.FileFormats.Common.ImageFormatList);
        comboBoxEditFormatImage.SelectedIndex = (int)File.DefaultImageFileFormat;
        // Mask file format
        QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFormatMask);
        comboBoxEditFormatMask.Properties.Items.AddRange(QUAMERA.HMES.FileFormats.Common.MaskFormatList);
        comboBoxEditFormatMask.SelectedIndex = (int)File.DefaultMaskFileFormat;
    }


    /// <summary>
    /// Save control settings.
    /// </summary>
    public void SheetSettingsSave() {
        // This is the inverse of SheetInitialize: index 0 maps back to enum value 0, so it depends
        // on the same list order.
        File.DefaultHeightmapFileFormat = (QUAMERA.HMES.FileFormats.Common.EHeightmapFormat)comboBoxEditFormatHeightmap.SelectedIndex;
        File.DefaultImageFileFormat = (QUAMERA.HMES.FileFormats.Common.EImageFormat)comboBoxEditFormatImage.SelectedIndex;
        File.DefaultMaskFileFormat = (QUAMERA.HMES.FileFormats.Common.EMaskFormat)comboBoxEditFormatMask.SelectedIndex;
    }


    /// <summary>
    /// Shows the resource help text as a popup at the mouse position, not at the control.
    /// </summary>
    private void comboBoxEditFormatHeightmap_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) => System.Windows.Forms.Help.ShowPopup(comboBoxEditFormatHeightmap, QUAMERA.HMES.Properties.Resources.zUCSettingsFormats_ContextHelp_DefaultHeightmapFormat, System.Windows.Forms.Cursor.Position);
    private void comboBoxEditFormatImage_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) => System.Windows.Forms.Help.ShowPopup(comboBoxEditFormatImage, QUAMERA.HMES.Properties.Resources.zUCSettingsFormats_ContextHelp_DefaultImageFormat, System.Windows.Forms.Cursor.Position);
    private void comboBoxEditFormatMask_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) => System.Windows.Forms.Help.ShowPopup(comboBoxEditFormatMask, QUAMERA.HMES.Properties.Resources.zUCSettingsFormats_ContextHelp_DefaultMaskFormat, System.Windows.Forms.Cursor.Position);
}
}
