using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;


namespace QUAMERA.HMES.Devices.File
{
    /// <summary>
    /// Form for saving the datamap.
    /// </summary>
    /// <description>
    /// Saves the edit datamap to a Filespec (Path + Filename + Extension).
    /// </description>

    internal partial class xformFileDatamapSave : DevExpress.XtraEditors.XtraForm
    {
        private DatamapSaveDevice m_cDatamapSaveDevice;

        /// <summary>
        /// Declaration Summary:
        /// Creates new instance of the dialog box.
        /// </summary>
        /// <param name="n/a">
        /// There are no inputs.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>

        public xformFileDatamapSave() : base()
        {
            InitializeComponent();

            InitializeFormContent();

            return;
        }

        private void InitializeFormContent()
        {
            // Indicate operation in progress
            Cursor.Current = Cursors.WaitCursor;

            // Set common form features
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);     // Fixed dialog with help button
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);  // Add button Ctrl+Enter and Esc key sequence detection
            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);  // Set OK and Cancel dialog result properties

            // Set ButtonEdit tooltips
            DevExpressx.ButtonEditx.ButtonToolTip(buttonEditFilespec, 0, Properties.Resources.z_Tooltip_FileBrowse);

            DevExpressx.ButtonEditx.SetMaxLengthToPathSpecMaximum(buttonEditFilespec);
        }

        /// <summary>
        /// Declaration Summary:
        /// The dialog properties to be viewed/edited
        /// </summary>
        /// <returns>
        /// Nothing.
        /// </returns>

        public DatamapSaveDevice dlgDatamapSaveDevice
        {
            set
            {
                // This must be set before ShowDialog. Load and the OK handler both dereference it.
                m_cDatamapSaveDevice = value;
            }
        }

        /// <summary>
        /// Declaration Summary:
        /// Sets the controls for this dialog.
        /// </summary>
        /// <param name="sender">
        /// [in] Sender object.
        /// </param>
        /// <param name="e">
        /// [in] Event arguments.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>

        private void xformFileDatamapSave_Load(
            object sender,
            EventArgs e)
        {
            // Indicate load in progress
            Cursor.Current = Cursors.WaitCursor;

            SetControlsToProperties();

            return;
        }

        private void xformFileDatamapSave_Shown(
            object sender,
            EventArgs e)
        {
            // The form is now visible.

            // Check if dialog has parameter issues. If not, re-enable mouse cursor.
            if (DialogResult != System.Windows.Forms.DialogResult.None)
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            return;
        }

        /// <summary>
        /// Declaration Summary:
        /// End the dialog after copying values from the dialog.
        /// </summary>
        /// <param name="sender">
        /// [in] Sender object.
        /// </param>
        /// <param name="e">
        /// [in] Event arguments.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>

        private void simpleButtonOK_Click(
            object sender,
            EventArgs e)
        {
            // Save dialog properties
            m_cDatamapSaveDevice.Filespec = buttonEditFilespec.Text;
            m_cDatamapSaveDevice.IsEnabled = checkEditEnableSave.Checked;

            // Close form
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();

            return;
        }

        private void buttonEditFilespec_ButtonClick(
            object sender,
            DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Get filespec from a file Save dialog
            string filespec = FileDialogx.GetHeightmapSaveFilespec(buttonEditFilespec.Text);

            // Show selected filespec in user interface
            buttonEditFilespec.Text = filespec;

            return;
        }

        private void simpleButtonOK_HelpRequested(
            object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Control.MousePosition);
        }

        private void simpleButtonCancel_HelpRequested(
            object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Control.MousePosition);
        }

        private void buttonEditFolder_HelpRequested(
            object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Properties.Resources.zFormFileDatamapSave_ContextHelp_ButtonEditFolder, System.Windows.Forms.Control.MousePosition);
        }

        private void checkEditEnableSave_HelpRequested(
            object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditEnableSave, Properties.Resources.zFormFileDatamapSave_ContextHelp_CheckEditEnableSave, System.Windows.Forms.Control.MousePosition);
        }

        private void SetControlsToProperties()
        {
            buttonEditFilespec.Text = m_cDatamapSaveDevice.Filespec;
            checkEditEnableSave.Checked = m_cDatamapSaveDevice.IsEnabled;

            return;
        }
    }
}
