/*
 * Shows the terrain stack settings sheet: SheetInitialize copies the static TerrainStack values
 * into the editors, and SheetSettingsSave copies the edited values back, so a host calls the first
 * before showing the sheet and the second to commit. The file format combo works by position: its
 * items come from Common.HeightmapFormatList and its index is cast to and from
 * Common.EHeightmapFormat, so the list order must match the enum. The project-folder check box
 * decides whether the folder text box can be edited, and each editor shows popup help text on a
 * help request.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Settings
{
    public partial class xUCSettingsTerrainStack : XtraUserControl
    {

        public xUCSettingsTerrainStack()
        {
            InitializeComponent();
        }

        /*******************************************************************/

        public void SheetInitialize()
        {
            LabelControlx.FontBold(labelControlTitleAutoBuild);
            LabelControlx.FontBold(labelControlTitleAutoSave);
            LabelControlx.FontBold(labelControlTitleOptions);

            // Auto-Build

            checkEditAutoBuildNewItem.Checked = TerrainStack.DoAutoBuildNewItem;

            // Auto-Save

            checkEditAutoSaveItemsToProjectFolder.Checked = TerrainStack.DoAutoSaveItemsToProjectFolder;
            // Caps what the user can type in the folder box at 260 characters.
            TextEditx.MaxLength(textEditAutoSaveItemsFolder, 260);
            textEditAutoSaveItemsFolder.Text = TerrainStack.AutoSaveItemsFolder;
            // Items must be added before SelectedIndex is set below, since the index selects by
            // position; for example, an enum value of 2 selects the third list entry.
            ComboBoxEditx.AddRange(comboBoxEditAutoSaveFileFormat, Common.HeightmapFormatList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditAutoSaveFileFormat);
            comboBoxEditAutoSaveFileFormat.SelectedIndex = (int)TerrainStack.AutoSaveItemsFileFormat;

            // Options

            checkEditBeepOnBuildCompletion.Checked = TerrainStack.DoBeepOnBuildCompletion;

        }

        public void SheetSettingsSave()
        {

            // Auto-Build

            TerrainStack.DoAutoBuildNewItem = checkEditAutoBuildNewItem.Checked;

            // Auto-Save

            TerrainStack.DoAutoSaveItemsToProjectFolder = checkEditAutoSaveItemsToProjectFolder.Checked;
            TerrainStack.AutoSaveItemsFolder = textEditAutoSaveItemsFolder.Text;
            // Reads the position chosen after SheetInitialize filled the combo, so saving before
            // initializing would cast an index from an empty list.
            TerrainStack.AutoSaveItemsFileFormat = (Common.EHeightmapFormat)comboBoxEditAutoSaveFileFormat.SelectedIndex;

            // Options

            TerrainStack.DoBeepOnBuildCompletion = checkEditBeepOnBuildCompletion.Checked;
        }

        /*******************************************************************/

        private void checkEditAutoSaveItemsToProjectFolder_CheckedChanged(object sender, EventArgs e)
        {
            // This also runs when SheetInitialize sets Checked to true, so a stored true value
            // starts the folder box disabled. The folder text is still saved while the box is
            // disabled.
            if (checkEditAutoSaveItemsToProjectFolder.Checked)
            {
                textEditAutoSaveItemsFolder.Enabled = false;
            }
            else
            {
                textEditAutoSaveItemsFolder.Enabled = true;
            }
        }

        /*******************************************************************/

        private void checkEditAutoBuildNewItem_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows its resource string in a popup at the current mouse
            // position, not at the control's location.
            Help.ShowPopup(checkEditAutoBuildNewItem, Resources.zUCSettingsTerrainStack_ContextHelp_AutoBuildNewItem, Cursor.Position);
        }
        
        private void checkEditAutoSaveItemsToProjectFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditAutoSaveItemsToProjectFolder, Resources.zUCSettingsTerrainStack_ContextHelp_AutoSaveItemsToProjectFolder, Cursor.Position);
        }

        private void textEditAutoSaveItemsFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(textEditAutoSaveItemsFolder, Resources.zUCSettingsTerrainStack_ContextHelp_AutoSaveItemsFolder, Cursor.Position);
        }

        private void checkEditBeepOnBuildCompletion_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditBeepOnBuildCompletion, Resources.zUCSettingsTerrainStack_ContextHelp_BeepOnBuildCompletion, Cursor.Position);
        }
    }
}
