/*
 * A dialog that lists the user color preset names and lets the user delete, rename or sort them.
 * Each button handler calls the matching ColorPresets method, which saves the file. It then clears
 * the list box and refills it from ColorPresets.PresetsNameList, so the display matches the stored
 * order. The cursor shows the busy AppStarting shape while the form is built and returns to the
 * default once the form is shown.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Material
{
    public partial class xformColorPresetsEdit : XtraForm
    {
        #region Public Methods

        public xformColorPresetsEdit()
        {
            // The designer controls must exist before InitializeFormContent sets the dialog's help
            // properties on the form.
            InitializeComponent();

            InitializeFormContent();
        }

        #endregion

        #region Private methods

        void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            XtraFormx.SetFixedDialogHelpProperties( this );
        }

        #endregion

        #region Event Methods


        private void xformColorPresetsEdit_Load( object sender, EventArgs e )
        {
            ListBoxControlx.AddRange( listBoxControlPresets, ColorPresets.PresetsNameList );
        }

        private void xformColorPresetsEdit_Shown( object sender, EventArgs e )
        {
            Cursor.Current = Cursors.Default;
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            // ColorPresets.PresetsDelete throws on an empty list, so the handler returns first.
            // With no selection, SelectedIndex is -1 and the clamp in PresetsDelete removes the
            // first preset.
            if( listBoxControlPresets.Items.Count == 0 )
            {
                return;
            }

            ColorPresets.PresetsDelete( listBoxControlPresets.SelectedIndex );

            ListBoxControlx.Clear( listBoxControlPresets );
            ListBoxControlx.AddRange( listBoxControlPresets, ColorPresets.PresetsNameList );
        }

        private void simpleButtonRename_Click(object sender, EventArgs e)
        {
            if( listBoxControlPresets.Items.Count == 0 )
            {
                return;
            }

            int iIndex = listBoxControlPresets.SelectedIndex;
            // The current name is offered as the default text in the input box.
            string zCurrentName = listBoxControlPresets.Items[iIndex].ToString();
            string zName = XtraInputBox.Show( Resources.zFormAMPresetsEdit_Input_Prompt, Resources.zFormAMPresetsEdit_Input_Title, zCurrentName);
            // A null or empty result, as from cancelling, leaves the preset unchanged.
            if ( string.IsNullOrEmpty(zName))
            {
                return;
            }
            zName = Stringx.Left( zName, ColorPresets.PRESET_NAME_FIELD_LENGTH );
            // Commas are removed because the presets file separates fields with commas. A name
            // containing one would be saved as a line with too many fields, which the next load
            // skips.
            zName = Stringx.RemoveCommas( zName );

            ColorPresets.PresetsRename( iIndex, zName );

            ListBoxControlx.Clear( listBoxControlPresets );
            ListBoxControlx.AddRange( listBoxControlPresets, ColorPresets.PresetsNameList );
        }

        private void simpleButtonSort_Click(object sender, EventArgs e)
        {
            if( listBoxControlPresets.Items.Count == 0 )
            {
                return;
            }

            ColorPresets.PresetsSort();

            ListBoxControlx.Clear( listBoxControlPresets );
            ListBoxControlx.AddRange( listBoxControlPresets, ColorPresets.PresetsNameList );
        }

        #endregion

        /// <summary>
        /// Each HelpRequested handler shows a popup with its resource text at the mouse pointer.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup( simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position );
        }

        private void listBoxControlPresets_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup( listBoxControlPresets, Resources.zFormAMPresetsEdit_ContextHelp_Presets, Cursor.Position );
        }

        private void simpleButtonDelete_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup( simpleButtonDelete, Resources.zFormAMPresetsEdit_ContextHelp_Delete, Cursor.Position );
        }

        private void simpleButtonRename_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup( simpleButtonRename, Resources.zFormAMPresetsEdit_ContextHelp_Rename, Cursor.Position );
        }

        private void simpleButtonSort_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup( simpleButtonSort, Resources.zFormAMPresetsEdit_ContextHelp_Sort, Cursor.Position );
        }
    }
}
