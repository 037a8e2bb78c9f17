/*
 * Shows fourteen folder paths as editable text boxes, each with a browse button and a clear
 * button, and keeps them in step with the matching folder settings on File. SheetInitialize must
 * run before the sheet is used: it adds the clear button, the tooltips and the stored paths.
 * Browse and clear write to File at once and call File.GetFolderTypes. Text typed into a box
 * reaches File only when SheetSettingsSave runs. Two more buttons reset the last-used folder and
 * open a viewer form, and F1 on any control shows a help popup.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Settings;

/// <summary>
/// Keeps no state of its own beyond its child controls; File's static folder properties hold the
/// values, so this sheet reads them on load and writes them on browse, clear or save.
/// </summary>
internal class xUCSettingsFolders : XtraUserControl
{
    /// <summary>
    /// Index of the one button each editor gets in InitializeComponent; it matches case 0 in the
    /// ButtonClick handlers and the index given to the browse tooltips.
    /// </summary>
    private const int BUTTONEDIT_BUTTONINDEX_BROWSE = 0;

    /// <summary>
    /// Index of the button added by ButtonEditx.AddButtonDelete in SheetInitialize; before that
    /// call each editor has only the index-0 button, so case 1 in the handlers cannot fire.
    /// </summary>
    private const int BUTTONEDIT_BUTTONINDEX_CLEAR = 1;

    /// <summary>
    /// Designer component container, disposed in Dispose only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Opens the xformViewFolder dialog; sits at the bottom row next to the reset button.
    /// </summary>
    private SimpleButton simpleButtonView;

    /// <summary>
    /// Calls File.ResetLastFolder; does not change any of the fourteen path boxes.
    /// </summary>
    private SimpleButton simpleButtonReset;

    /// <summary>
    /// Caption "Current folder:" shown to the left of the reset and view buttons on the bottom row.
    /// </summary>
    private LabelControl labelControlFolder;
    /// <summary>
    /// Each folder setting has a ButtonEdit holding the path and a LabelControl naming it. Rows are
    /// 26 pixels apart: brush at y 15, colorset at 41, device at 67, and so on to texture at 353.
    /// Each label sits 2 pixels lower than its editor so the text lines up.
    /// </summary>
    private ButtonEdit buttonEditColorsetFolder;
    private LabelControl labelControlColorsetFolder;
    private ButtonEdit buttonEditDeviceFolder;
    private LabelControl labelControlDeviceFolder;
    private ButtonEdit buttonEditProjectFolder;
    private LabelControl labelControlProjectFolder;
    private ButtonEdit buttonEditTerrainFolder;
    private LabelControl labelControlTerrainFolder;
    private ButtonEdit buttonEditHeightmapFolder;
    private LabelControl labelControlHeightmapFolder;
    private ButtonEdit buttonEditImageFolder;
    private LabelControl labelControlImageFolder;
    private ButtonEdit buttonEditMapperFolder;
    private LabelControl labelControlMapperFolder;
    private ButtonEdit buttonEditNoisemapFolder;
    private LabelControl labelControlNoisemapFolder;
    private ButtonEdit buttonEditScreenshotFolder;
    private LabelControl labelControlScreenshotFolder;
    private ButtonEdit buttonEditTerrainStackFolder;
    private LabelControl labelControlTerrainStackFolder;
    private ButtonEdit buttonEditTextureFolder;
    private LabelControl labelControlTextureFolder;
    private ButtonEdit buttonEditSkyFolder;
    private LabelControl labelControlSkyFolder;
    private ButtonEdit buttonEditBrushFolder;
    private LabelControl labelControlBrushFolder;
    private ButtonEdit buttonEditMaskFolder;
    private LabelControl labelControlMaskFolder;

    /// <summary>
    /// Builds the controls only; the boxes stay empty and have just one button until
    /// SheetInitialize is called.
    /// </summary>
    public xUCSettingsFolders()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Prepares the sheet for display in three passes over all fourteen editors: add the clear
    /// button, attach tooltips to buttons 0 and 1, then copy each stored path into its box. The
    /// clear buttons must exist before the index-1 tooltips are attached, which is why the passes
    /// run in this order.
    /// </summary>
    public void SheetInitialize()
    {
        // Adds the second button (index 1) to each editor, which the ButtonClick handlers treat as
        // clear.
        ButtonEditx.AddButtonDelete(buttonEditBrushFolder);
        ButtonEditx.AddButtonDelete(buttonEditColorsetFolder);
        ButtonEditx.AddButtonDelete(buttonEditDeviceFolder);
        ButtonEditx.AddButtonDelete(buttonEditHeightmapFolder);
        ButtonEditx.AddButtonDelete(buttonEditImageFolder);
        ButtonEditx.AddButtonDelete(buttonEditMapperFolder);
        ButtonEditx.AddButtonDelete(buttonEditMaskFolder);
        ButtonEditx.AddButtonDelete(buttonEditNoisemapFolder);
        ButtonEditx.AddButtonDelete(buttonEditProjectFolder);
        ButtonEditx.AddButtonDelete(buttonEditScreenshotFolder);
        ButtonEditx.AddButtonDelete(buttonEditSkyFolder);
        ButtonEditx.AddButtonDelete(buttonEditTerrainFolder);
        ButtonEditx.AddButtonDelete(buttonEditTerrainStackFolder);
        ButtonEditx.AddButtonDelete(buttonEditTextureFolder);
        // Tooltip for the browse button at index 0, the same resource text on every editor.
        ButtonEditx.ButtonToolTip(buttonEditBrushFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditColorsetFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditDeviceFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditHeightmapFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditImageFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditMapperFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditMaskFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditNoisemapFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditProjectFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditScreenshotFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditSkyFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditTerrainFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditTerrainStackFolder, 0, Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.ButtonToolTip(buttonEditTextureFolder, 0, Resources.z_ToolTip_FolderBrowse);
        // Tooltip for the clear button at index 1; valid only because AddButtonDelete has already
        // run above.
        ButtonEditx.ButtonToolTip(buttonEditBrushFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditColorsetFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditDeviceFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditHeightmapFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditImageFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditMapperFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditMaskFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditNoisemapFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditProjectFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditScreenshotFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditSkyFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditTerrainFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditTerrainStackFolder, 1, Resources.z_ToolTip_FileClear);
        ButtonEditx.ButtonToolTip(buttonEditTextureFolder, 1, Resources.z_ToolTip_FileClear);
        // Loads the current setting into each box. Setting Text does not raise ButtonClick, so
        // this pass writes nothing back to File.
        buttonEditBrushFolder.Text = File.SettingsBrushFolder;
        buttonEditColorsetFolder.Text = File.SettingsColorsetFolder;
        buttonEditDeviceFolder.Text = File.SettingsDeviceFolder;
        buttonEditHeightmapFolder.Text = File.SettingsHeightmapFolder;
        buttonEditImageFolder.Text = File.SettingsImageFolder;
        buttonEditMapperFolder.Text = File.SettingsMapperFolder;
        buttonEditMaskFolder.Text = File.SettingsMaskFolder;
        buttonEditNoisemapFolder.Text = File.SettingsNoisemapFolder;
        buttonEditProjectFolder.Text = File.SettingsProjectFolder;
        buttonEditScreenshotFolder.Text = File.SettingsScreenshotFolder;
        buttonEditSkyFolder.Text = File.SettingsSkyFolder;
        buttonEditTerrainFolder.Text = File.SettingsTerrainFolder;
        buttonEditTerrainStackFolder.Text = File.SettingsTerrainStackFolder;
        buttonEditTextureFolder.Text = File.SettingsTextureFolder;
    }

    /// <summary>
    /// Copies every box's text into its File setting, including paths the user typed by hand rather
    /// than picked. Browse and clear have already stored their results, so for those boxes this
    /// writes the same value again. An empty box stores an empty string.
    /// </summary>
    public void SheetSettingsSave()
    {
        File.SettingsBrushFolder = buttonEditBrushFolder.Text;
        File.SettingsColorsetFolder = buttonEditColorsetFolder.Text;
        File.SettingsDeviceFolder = buttonEditDeviceFolder.Text;
        File.SettingsHeightmapFolder = buttonEditHeightmapFolder.Text;
        File.SettingsImageFolder = buttonEditImageFolder.Text;
        File.SettingsMapperFolder = buttonEditMapperFolder.Text;
        File.SettingsMaskFolder = buttonEditMaskFolder.Text;
        File.SettingsNoisemapFolder = buttonEditNoisemapFolder.Text;
        File.SettingsProjectFolder = buttonEditProjectFolder.Text;
        File.SettingsScreenshotFolder = buttonEditScreenshotFolder.Text;
        File.SettingsSkyFolder = buttonEditSkyFolder.Text;
        File.SettingsTerrainFolder = buttonEditTerrainFolder.Text;
        File.SettingsTerrainStackFolder = buttonEditTerrainStackFolder.Text;
        File.SettingsTextureFolder = buttonEditTextureFolder.Text;
        // Called once after all fourteen assignments so that it sees the complete new set of
        // folders, not one updated at a time.
        File.GetFolderTypes();
    }

    /// <summary>
    /// Handles both buttons on the brush editor. Index 0 opens a folder picker, index 1 clears the
    /// path, and any other index does nothing. Both branches update the box and
    /// File.SettingsBrushFolder together and then call File.GetFolderTypes, so the change takes
    /// effect without waiting for SheetSettingsSave.
    /// </summary>
    private void buttonEditBrushFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        // Dispatches on which button was pressed; the index comes from the order the buttons were
        // added, 0 from the designer and 1 from AddButtonDelete.
        switch (e.Button.Index)
        {
            case 0:
                {
                    // The using block disposes the dialog when this branch ends, whether the user
                    // picked a folder or cancelled.
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        // Uses the same description resource that the F1 help popup shows for this
                        // editor.
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        // Lets the user create a new folder from inside the picker.
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        // The picker's tree starts at the desktop.
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        // Starts from the stored setting, not the box text, so a path typed but
                        // not yet saved is not used as the starting point.
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsBrushFolder;
                        // On cancel or close the box and the setting both keep their old values.
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The box and the setting get the same chosen path, so the box and
                            // File agree right after a pick.
                            buttonEditBrushFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsBrushFolder = xtraFolderBrowserDialog.SelectedPath;
                            // Refreshes the folder types right away, so other code sees the new
                            // brush folder before the sheet is saved.
                            File.GetFolderTypes();
                        }
                    }
                    // Ends the browse case; the braces give the using block its own scope inside
                    // the switch.
                    break;
                }
            case 1:
                // Clearing stores an empty string, not null, in both the box and the setting, then
                // refreshes the folder types as browse does.
                buttonEditBrushFolder.Text = string.Empty;
                File.SettingsBrushFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Same browse-or-clear logic as the brush handler, bound to the colorset editor and
    /// File.SettingsColorsetFolder.
    /// </summary>
    private void buttonEditColorsetFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        // As in the brush handler, the picker opens at the stored colorset path
                        // rather than at the box text.
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsColorsetFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditColorsetFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsColorsetFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditColorsetFolder.Text = string.Empty;
                File.SettingsColorsetFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the device folder; each branch writes the box and
    /// File.SettingsDeviceFolder, then refreshes the folder types.
    /// </summary>
    private void buttonEditDeviceFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsDeviceFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditDeviceFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsDeviceFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditDeviceFolder.Text = string.Empty;
                File.SettingsDeviceFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the heightmap folder, following the brush handler step for step.
    /// </summary>
    private void buttonEditHeightmapFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsHeightmapFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditHeightmapFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsHeightmapFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditHeightmapFolder.Text = string.Empty;
                File.SettingsHeightmapFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the image folder; a cancelled picker leaves the old image path
    /// in place.
    /// </summary>
    private void buttonEditImageFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsImageFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditImageFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsImageFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditImageFolder.Text = string.Empty;
                File.SettingsImageFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the mapper folder; the clear branch stores an empty string.
    /// </summary>
    private void buttonEditMapperFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsMapperFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditMapperFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsMapperFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditMapperFolder.Text = string.Empty;
                File.SettingsMapperFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the mask folder, wired in InitializeComponent to the mask
    /// editor's ButtonClick.
    /// </summary>
    private void buttonEditMaskFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsMaskFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditMaskFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsMaskFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditMaskFolder.Text = string.Empty;
                File.SettingsMaskFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the noisemap folder; each branch ends with File.GetFolderTypes.
    /// </summary>
    private void buttonEditNoisemapFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsNoisemapFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditNoisemapFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsNoisemapFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditNoisemapFolder.Text = string.Empty;
                File.SettingsNoisemapFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the project folder, writing File.SettingsProjectFolder directly.
    /// </summary>
    private void buttonEditProjectFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsProjectFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditProjectFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsProjectFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditProjectFolder.Text = string.Empty;
                File.SettingsProjectFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the screenshot folder; like the others it writes File at once,
    /// not on save.
    /// </summary>
    private void buttonEditScreenshotFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsScreenshotFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditScreenshotFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsScreenshotFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditScreenshotFolder.Text = string.Empty;
                File.SettingsScreenshotFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the sky folder.
    /// </summary>
    private void buttonEditSkyFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsSkyFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditSkyFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsSkyFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditSkyFolder.Text = string.Empty;
                File.SettingsSkyFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the terrain folder, which is separate from the terrain stack
    /// folder handled below.
    /// </summary>
    private void buttonEditTerrainFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsTerrainFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditTerrainFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsTerrainFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditTerrainFolder.Text = string.Empty;
                File.SettingsTerrainFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the terrain stack folder, writing
    /// File.SettingsTerrainStackFolder.
    /// </summary>
    private void buttonEditTerrainStackFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsTerrainStackFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditTerrainStackFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsTerrainStackFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditTerrainStackFolder.Text = string.Empty;
                File.SettingsTerrainStackFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Browse-or-clear handler for the texture folder, the last of the fourteen.
    /// </summary>
    private void buttonEditTextureFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case 0:
                {
                    using (XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog())
                    {
                        xtraFolderBrowserDialog.Description = Resources.z_BrowseFolder;
                        xtraFolderBrowserDialog.ShowNewFolderButton = true;
                        xtraFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                        xtraFolderBrowserDialog.SelectedPath = File.SettingsTextureFolder;
                        if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            buttonEditTextureFolder.Text = xtraFolderBrowserDialog.SelectedPath;
                            File.SettingsTextureFolder = xtraFolderBrowserDialog.SelectedPath;
                            File.GetFolderTypes();
                        }
                    }
                    break;
                }
            case 1:
                buttonEditTextureFolder.Text = string.Empty;
                File.SettingsTextureFolder = string.Empty;
                File.GetFolderTypes();
                break;
        }
    }

    /// <summary>
    /// Leaves the fourteen path boxes and their settings untouched; only File.ResetLastFolder runs.
    /// </summary>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
        File.ResetLastFolder();
    }

    /// <summary>
    /// Opens the folder viewer as a modal dialog; the using declaration disposes it when this
    /// method returns.
    /// </summary>
    private void simpleButtonView_Click(object sender, EventArgs e)
    {
        using xformViewFolder xformViewFolder = new xformViewFolder();
        xformViewFolder.ShowDialog();
    }

    /// <summary>
    /// F1 on any folder editor shows a popup at the mouse position with the same browse text; the
    /// thirteen handlers below do the same for their own editors.
    /// </summary>
    private void buttonEditBrushFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditBrushFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditColorsetFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditColorsetFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditDeviceFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditDeviceFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditHeightmapFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditHeightmapFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditImageFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditImageFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditMapperFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditMapperFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditMaskFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditMaskFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditNoisemapFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditNoisemapFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditProjectFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditProjectFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditScreenshotFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditScreenshotFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditSkyFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditSkyFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditTerrainFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditTerrainFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditTerrainStackFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditTerrainStackFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    private void buttonEditTextureFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditTextureFolder, Resources.z_BrowseFolder, Cursor.Position);
    }

    /// <summary>
    /// The reset button has its own help text, separate from the folder editors.
    /// </summary>
    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonReset, Resources.zUCSettingsFolders_ContextHelp_LastFolderReset, Cursor.Position);
    }

    /// <summary>
    /// The view button's help text, also shown at the mouse position.
    /// </summary>
    private void simpleButtonView_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonView, Resources.zUCSettingsFolders_ContextHelp_ViewFolders, Cursor.Position);
    }

    /// <summary>
    /// Disposes the designer container when it was created, then lets the base class release the
    /// child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds all controls and wires their events. Each editor's Properties is wrapped in BeginInit
    /// and EndInit, and the whole build runs between SuspendLayout and ResumeLayout(false), so
    /// layout does not run for every property set. Each editor gets a single default button, index
    /// 0. Tab order goes label then editor in even and odd pairs, from brush at 0 and 1 down to
    /// texture at 26 and 27, then the bottom label (28), reset (29) and view (30). The sheet is 440
    /// by 510 pixels.
    /// </summary>
    private void InitializeComponent()
    {
        simpleButtonView = new SimpleButton();
        simpleButtonReset = new SimpleButton();
        labelControlFolder = new LabelControl();
        buttonEditColorsetFolder = new ButtonEdit();
        labelControlColorsetFolder = new LabelControl();
        buttonEditDeviceFolder = new ButtonEdit();
        labelControlDeviceFolder = new LabelControl();
        buttonEditProjectFolder = new ButtonEdit();
        labelControlProjectFolder = new LabelControl();
        buttonEditTerrainFolder = new ButtonEdit();
        labelControlTerrainFolder = new LabelControl();
        buttonEditHeightmapFolder = new ButtonEdit();
        labelControlHeightmapFolder = new LabelControl();
        buttonEditImageFolder = new ButtonEdit();
        labelControlImageFolder = new LabelControl();
        buttonEditMapperFolder = new ButtonEdit();
        labelControlMapperFolder = new LabelControl();
        buttonEditNoisemapFolder = new ButtonEdit();
        labelControlNoisemapFolder = new LabelControl();
        buttonEditScreenshotFolder = new ButtonEdit();
        labelControlScreenshotFolder = new LabelControl();
        buttonEditTerrainStackFolder = new ButtonEdit();
        labelControlTerrainStackFolder = new LabelControl();
        buttonEditTextureFolder = new ButtonEdit();
        labelControlTextureFolder = new LabelControl();
        buttonEditSkyFolder = new ButtonEdit();
        labelControlSkyFolder = new LabelControl();
        buttonEditBrushFolder = new ButtonEdit();
        labelControlBrushFolder = new LabelControl();
        buttonEditMaskFolder = new ButtonEdit();
        labelControlMaskFolder = new LabelControl();
        buttonEditColorsetFolder.Properties.BeginInit();
        buttonEditDeviceFolder.Properties.BeginInit();
        buttonEditProjectFolder.Properties.BeginInit();
        buttonEditTerrainFolder.Properties.BeginInit();
        buttonEditHeightmapFolder.Properties.BeginInit();
        buttonEditImageFolder.Properties.BeginInit();
        buttonEditMapperFolder.Properties.BeginInit();
        buttonEditNoisemapFolder.Properties.BeginInit();
        buttonEditScreenshotFolder.Properties.BeginInit();
        buttonEditTerrainStackFolder.Properties.BeginInit();
        buttonEditTextureFolder.Properties.BeginInit();
        buttonEditSkyFolder.Properties.BeginInit();
        buttonEditBrushFolder.Properties.BeginInit();
        buttonEditMaskFolder.Properties.BeginInit();
        SuspendLayout();
        simpleButtonView.Location = new System.Drawing.Point(199, 379);
        simpleButtonView.Name = "simpleButtonView";
        simpleButtonView.Size = new System.Drawing.Size(75, 23);
        simpleButtonView.TabIndex = 30;
        simpleButtonView.Text = "View";
        simpleButtonView.Click += new System.EventHandler(simpleButtonView_Click);
        simpleButtonView.HelpRequested += new HelpEventHandler(simpleButtonView_HelpRequested);
        simpleButtonReset.Location = new System.Drawing.Point(118, 379);
        simpleButtonReset.Name = "simpleButtonReset";
        simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        simpleButtonReset.TabIndex = 29;
        simpleButtonReset.Text = "Reset";
        simpleButtonReset.Click += new System.EventHandler(simpleButtonReset_Click);
        simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);
        labelControlFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlFolder.Location = new System.Drawing.Point(12, 383);
        labelControlFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlFolder.Name = "labelControlFolder";
        labelControlFolder.Size = new System.Drawing.Size(100, 15);
        labelControlFolder.TabIndex = 28;
        labelControlFolder.Text = "Current folder:";
        buttonEditColorsetFolder.Location = new System.Drawing.Point(118, 41);
        buttonEditColorsetFolder.Name = "buttonEditColorsetFolder";
        buttonEditColorsetFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditColorsetFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditColorsetFolder.TabIndex = 3;
        buttonEditColorsetFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditColorsetFolder_ButtonClick);
        buttonEditColorsetFolder.HelpRequested += new HelpEventHandler(buttonEditColorsetFolder_HelpRequested);
        labelControlColorsetFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlColorsetFolder.Location = new System.Drawing.Point(12, 43);
        labelControlColorsetFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlColorsetFolder.Name = "labelControlColorsetFolder";
        labelControlColorsetFolder.Size = new System.Drawing.Size(100, 15);
        labelControlColorsetFolder.TabIndex = 2;
        labelControlColorsetFolder.Text = "Colorset folder:";
        buttonEditDeviceFolder.Location = new System.Drawing.Point(118, 67);
        buttonEditDeviceFolder.Name = "buttonEditDeviceFolder";
        buttonEditDeviceFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditDeviceFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditDeviceFolder.TabIndex = 5;
        buttonEditDeviceFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditDeviceFolder_ButtonClick);
        buttonEditDeviceFolder.HelpRequested += new HelpEventHandler(buttonEditDeviceFolder_HelpRequested);
        labelControlDeviceFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlDeviceFolder.Location = new System.Drawing.Point(12, 69);
        labelControlDeviceFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlDeviceFolder.Name = "labelControlDeviceFolder";
        labelControlDeviceFolder.Size = new System.Drawing.Size(100, 15);
        labelControlDeviceFolder.TabIndex = 4;
        labelControlDeviceFolder.Text = "Device folder:";
        buttonEditProjectFolder.Location = new System.Drawing.Point(118, 223);
        buttonEditProjectFolder.Name = "buttonEditProjectFolder";
        buttonEditProjectFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditProjectFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditProjectFolder.TabIndex = 17;
        buttonEditProjectFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditProjectFolder_ButtonClick);
        buttonEditProjectFolder.HelpRequested += new HelpEventHandler(buttonEditProjectFolder_HelpRequested);
        labelControlProjectFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlProjectFolder.Location = new System.Drawing.Point(12, 225);
        labelControlProjectFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlProjectFolder.Name = "labelControlProjectFolder";
        labelControlProjectFolder.Size = new System.Drawing.Size(100, 15);
        labelControlProjectFolder.TabIndex = 16;
        labelControlProjectFolder.Text = "Project folder:";
        buttonEditTerrainFolder.Location = new System.Drawing.Point(118, 301);
        buttonEditTerrainFolder.Name = "buttonEditTerrainFolder";
        buttonEditTerrainFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditTerrainFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditTerrainFolder.TabIndex = 23;
        buttonEditTerrainFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditTerrainFolder_ButtonClick);
        buttonEditTerrainFolder.HelpRequested += new HelpEventHandler(buttonEditTerrainFolder_HelpRequested);
        labelControlTerrainFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlTerrainFolder.Location = new System.Drawing.Point(12, 303);
        labelControlTerrainFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlTerrainFolder.Name = "labelControlTerrainFolder";
        labelControlTerrainFolder.Size = new System.Drawing.Size(100, 15);
        labelControlTerrainFolder.TabIndex = 22;
        labelControlTerrainFolder.Text = "Terrain folder:";
        buttonEditHeightmapFolder.Location = new System.Drawing.Point(118, 93);
        buttonEditHeightmapFolder.Name = "buttonEditHeightmapFolder";
        buttonEditHeightmapFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditHeightmapFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditHeightmapFolder.TabIndex = 7;
        buttonEditHeightmapFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditHeightmapFolder_ButtonClick);
        buttonEditHeightmapFolder.HelpRequested += new HelpEventHandler(buttonEditHeightmapFolder_HelpRequested);
        labelControlHeightmapFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlHeightmapFolder.Location = new System.Drawing.Point(12, 95);
        labelControlHeightmapFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlHeightmapFolder.Name = "labelControlHeightmapFolder";
        labelControlHeightmapFolder.Size = new System.Drawing.Size(100, 15);
        labelControlHeightmapFolder.TabIndex = 6;
        labelControlHeightmapFolder.Text = "Heightmap folder:";
        buttonEditImageFolder.Location = new System.Drawing.Point(118, 119);
        buttonEditImageFolder.Name = "buttonEditImageFolder";
        buttonEditImageFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditImageFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditImageFolder.TabIndex = 9;
        buttonEditImageFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditImageFolder_ButtonClick);
        buttonEditImageFolder.HelpRequested += new HelpEventHandler(buttonEditImageFolder_HelpRequested);
        labelControlImageFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlImageFolder.Location = new System.Drawing.Point(12, 121);
        labelControlImageFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlImageFolder.Name = "labelControlImageFolder";
        labelControlImageFolder.Size = new System.Drawing.Size(100, 15);
        labelControlImageFolder.TabIndex = 8;
        labelControlImageFolder.Text = "Image folder:";
        buttonEditMapperFolder.Location = new System.Drawing.Point(118, 145);
        buttonEditMapperFolder.Name = "buttonEditMapperFolder";
        buttonEditMapperFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditMapperFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditMapperFolder.TabIndex = 11;
        buttonEditMapperFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditMapperFolder_ButtonClick);
        buttonEditMapperFolder.HelpRequested += new HelpEventHandler(buttonEditMapperFolder_HelpRequested);
        labelControlMapperFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlMapperFolder.Location = new System.Drawing.Point(12, 147);
        labelControlMapperFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlMapperFolder.Name = "labelControlMapperFolder";
        labelControlMapperFolder.Size = new System.Drawing.Size(100, 15);
        labelControlMapperFolder.TabIndex = 10;
        labelControlMapperFolder.Text = "Mapper folder:";
        buttonEditNoisemapFolder.Location = new System.Drawing.Point(118, 197);
        buttonEditNoisemapFolder.Name = "buttonEditNoisemapFolder";
        buttonEditNoisemapFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditNoisemapFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditNoisemapFolder.TabIndex = 15;
        buttonEditNoisemapFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditNoisemapFolder_ButtonClick);
        buttonEditNoisemapFolder.HelpRequested += new HelpEventHandler(buttonEditNoisemapFolder_HelpRequested);
        labelControlNoisemapFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlNoisemapFolder.Location = new System.Drawing.Point(12, 199);
        labelControlNoisemapFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlNoisemapFolder.Name = "labelControlNoisemapFolder";
        labelControlNoisemapFolder.Size = new System.Drawing.Size(100, 15);
        labelControlNoisemapFolder.TabIndex = 14;
        labelControlNoisemapFolder.Text = "Noisemap folder:";
        buttonEditScreenshotFolder.Location = new System.Drawing.Point(118, 249);
        buttonEditScreenshotFolder.Name = "buttonEditScreenshotFolder";
        buttonEditScreenshotFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditScreenshotFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditScreenshotFolder.TabIndex = 19;
        buttonEditScreenshotFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditScreenshotFolder_ButtonClick);
        buttonEditScreenshotFolder.HelpRequested += new HelpEventHandler(buttonEditScreenshotFolder_HelpRequested);
        labelControlScreenshotFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlScreenshotFolder.Location = new System.Drawing.Point(12, 251);
        labelControlScreenshotFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlScreenshotFolder.Name = "labelControlScreenshotFolder";
        labelControlScreenshotFolder.Size = new System.Drawing.Size(100, 15);
        labelControlScreenshotFolder.TabIndex = 18;
        labelControlScreenshotFolder.Text = "Screenshot folder:";
        buttonEditTerrainStackFolder.Location = new System.Drawing.Point(118, 327);
        buttonEditTerrainStackFolder.Name = "buttonEditTerrainStackFolder";
        buttonEditTerrainStackFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditTerrainStackFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditTerrainStackFolder.TabIndex = 25;
        buttonEditTerrainStackFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditTerrainStackFolder_ButtonClick);
        buttonEditTerrainStackFolder.HelpRequested += new HelpEventHandler(buttonEditTerrainStackFolder_HelpRequested);
        labelControlTerrainStackFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlTerrainStackFolder.Location = new System.Drawing.Point(12, 329);
        labelControlTerrainStackFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlTerrainStackFolder.Name = "labelControlTerrainStackFolder";
        labelControlTerrainStackFolder.Size = new System.Drawing.Size(100, 15);
        labelControlTerrainStackFolder.TabIndex = 24;
        labelControlTerrainStackFolder.Text = "Terrain Stack folder:";
        buttonEditTextureFolder.Location = new System.Drawing.Point(118, 353);
        buttonEditTextureFolder.Name = "buttonEditTextureFolder";
        buttonEditTextureFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditTextureFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditTextureFolder.TabIndex = 27;
        buttonEditTextureFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditTextureFolder_ButtonClick);
        buttonEditTextureFolder.HelpRequested += new HelpEventHandler(buttonEditTextureFolder_HelpRequested);
        labelControlTextureFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlTextureFolder.Location = new System.Drawing.Point(12, 355);
        labelControlTextureFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlTextureFolder.Name = "labelControlTextureFolder";
        labelControlTextureFolder.Size = new System.Drawing.Size(100, 15);
        labelControlTextureFolder.TabIndex = 26;
        labelControlTextureFolder.Text = "Texture folder:";
        buttonEditSkyFolder.Location = new System.Drawing.Point(118, 275);
        buttonEditSkyFolder.Name = "buttonEditSkyFolder";
        buttonEditSkyFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditSkyFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditSkyFolder.TabIndex = 21;
        buttonEditSkyFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditSkyFolder_ButtonClick);
        buttonEditSkyFolder.HelpRequested += new HelpEventHandler(buttonEditSkyFolder_HelpRequested);
        labelControlSkyFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlSkyFolder.Location = new System.Drawing.Point(12, 277);
        labelControlSkyFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlSkyFolder.Name = "labelControlSkyFolder";
        labelControlSkyFolder.Size = new System.Drawing.Size(100, 15);
        labelControlSkyFolder.TabIndex = 20;
        labelControlSkyFolder.Text = "Sky folder:";
        buttonEditBrushFolder.Location = new System.Drawing.Point(118, 15);
        buttonEditBrushFolder.Margin = new Padding(3, 15, 3, 3);
        buttonEditBrushFolder.Name = "buttonEditBrushFolder";
        buttonEditBrushFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditBrushFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditBrushFolder.TabIndex = 1;
        buttonEditBrushFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditBrushFolder_ButtonClick);
        buttonEditBrushFolder.HelpRequested += new HelpEventHandler(buttonEditBrushFolder_HelpRequested);
        labelControlBrushFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlBrushFolder.Location = new System.Drawing.Point(12, 17);
        labelControlBrushFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlBrushFolder.Name = "labelControlBrushFolder";
        labelControlBrushFolder.Size = new System.Drawing.Size(100, 15);
        labelControlBrushFolder.TabIndex = 0;
        labelControlBrushFolder.Text = "Brush folder:";
        buttonEditMaskFolder.Location = new System.Drawing.Point(118, 171);
        buttonEditMaskFolder.Name = "buttonEditMaskFolder";
        buttonEditMaskFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new EditorButton()
        });
        buttonEditMaskFolder.Size = new System.Drawing.Size(290, 20);
        buttonEditMaskFolder.TabIndex = 13;
        buttonEditMaskFolder.ButtonClick += new ButtonPressedEventHandler(buttonEditMaskFolder_ButtonClick);
        buttonEditMaskFolder.HelpRequested += new HelpEventHandler(buttonEditMaskFolder_HelpRequested);
        labelControlMaskFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlMaskFolder.Location = new System.Drawing.Point(12, 173);
        labelControlMaskFolder.Margin = new Padding(9, 0, 3, 0);
        labelControlMaskFolder.Name = "labelControlMaskFolder";
        labelControlMaskFolder.Size = new System.Drawing.Size(100, 15);
        labelControlMaskFolder.TabIndex = 12;
        labelControlMaskFolder.Text = "Mask folder:";
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(buttonEditMaskFolder);
        base.Controls.Add(labelControlMaskFolder);
        base.Controls.Add(buttonEditBrushFolder);
        base.Controls.Add(labelControlBrushFolder);
        base.Controls.Add(buttonEditSkyFolder);
        base.Controls.Add(labelControlSkyFolder);
        base.Controls.Add(buttonEditTextureFolder);
        base.Controls.Add(labelControlTextureFolder);
        base.Controls.Add(buttonEditTerrainStackFolder);
        base.Controls.Add(labelControlTerrainStackFolder);
        base.Controls.Add(buttonEditScreenshotFolder);
        base.Controls.Add(labelControlScreenshotFolder);
        base.Controls.Add(buttonEditNoisemapFolder);
        base.Controls.Add(labelControlNoisemapFolder);
        base.Controls.Add(buttonEditMapperFolder);
        base.Controls.Add(labelControlMapperFolder);
        base.Controls.Add(buttonEditImageFolder);
        base.Controls.Add(labelControlImageFolder);
        base.Controls.Add(buttonEditHeightmapFolder);
        base.Controls.Add(labelControlHeightmapFolder);
        base.Controls.Add(buttonEditTerrainFolder);
        base.Controls.Add(labelControlTerrainFolder);
        base.Controls.Add(buttonEditProjectFolder);
        base.Controls.Add(labelControlProjectFolder);
        base.Controls.Add(buttonEditDeviceFolder);
        base.Controls.Add(labelControlDeviceFolder);
        base.Controls.Add(buttonEditColorsetFolder);
        base.Controls.Add(labelControlColorsetFolder);
        base.Controls.Add(simpleButtonView);
        base.Controls.Add(simpleButtonReset);
        base.Controls.Add(labelControlFolder);
        base.Name = "xUCSettingsFolders";
        base.Size = new System.Drawing.Size(440, 510);
        buttonEditColorsetFolder.Properties.EndInit();
        buttonEditDeviceFolder.Properties.EndInit();
        buttonEditProjectFolder.Properties.EndInit();
        buttonEditTerrainFolder.Properties.EndInit();
        buttonEditHeightmapFolder.Properties.EndInit();
        buttonEditImageFolder.Properties.EndInit();
        buttonEditMapperFolder.Properties.EndInit();
        buttonEditNoisemapFolder.Properties.EndInit();
        buttonEditScreenshotFolder.Properties.EndInit();
        buttonEditTerrainStackFolder.Properties.EndInit();
        buttonEditTextureFolder.Properties.EndInit();
        buttonEditSkyFolder.Properties.EndInit();
        buttonEditBrushFolder.Properties.EndInit();
        buttonEditMaskFolder.Properties.EndInit();
        ResumeLayout(false);
    }
}
