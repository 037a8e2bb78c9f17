/*
 * Lets the user edit a DatamapLoadDevice's filespec and load flag in a modal dialog.
 * DatamapLoadDevice.Edit creates the form, assigns the device through dlgDatamapLoadDevice, then
 * calls ShowDialog. The Load event copies the device's values into the controls, and only the OK
 * handler copies them back. So a Cancel leaves the device unchanged, and Edit returns true only
 * when ShowDialog reports OK. The device must be assigned before the form is shown, because the
 * Load handler reads it.
 */
using System;
using System.Windows.Forms;


namespace QUAMERA.HMES.Devices.File
{
    /// <summary>
    /// Form for loading the datamap.
    /// </summary>
    /// <description>
    /// Loads a datamap from disk into the edit datamap.
    /// 
    /// The datamap to load is specified as a Filespec (Path + Filename
    /// + Extension).
    /// </description>

    internal class xformFileDatamapLoad : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Device being edited; the form keeps no copy of its values and writes straight into this
        /// object on OK.
        /// </summary>
        private DatamapLoadDevice m_cDatamapLoadDevice;

        // Designer components
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created controls, built in InitializeComponent and wired to the handlers below.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private DevExpress.XtraEditors.CheckEdit checkEditEnableLoad;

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

        public xformFileDatamapLoad() : base()
        {
            // Must run before InitializeFormContent, which uses the buttons and edit box this call
            // creates.
            InitializeComponent();

            InitializeFormContent();

            return;
        }

        private void InitializeFormContent()
        {
            // Indicate operation in progress
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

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

        public DatamapLoadDevice dlgDatamapLoadDevice
        {
            // Write-only: the form reads the device only in SetControlsToProperties and writes it
            // only in simpleButtonOK_Click.
            set
            {
                m_cDatamapLoadDevice = value;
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

        private void xformFileDatamapLoad_Load(
            object sender,
            EventArgs e)
        {
            // Indicate load in progress
            Cursor.Current = Cursors.AppStarting;

            // Load fires before the form first appears, so the controls already hold the device's
            // values when it is shown.
            SetControlsToProperties();

            return;
        }

        /// <summary>
        /// Restores the cursor set to AppStarting in InitializeFormContent and the Load handler,
        /// now that the form is visible.
        /// </summary>
        private void xformFileDatamapLoad_Shown(
            object sender,
            EventArgs e)
        {
            // The form is now visible.
            Cursor.Current = System.Windows.Forms.Cursors.Default;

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
            m_cDatamapLoadDevice.Filespec = buttonEditFilespec.Text;
            // The text is stored as typed, with no check. An empty filespec or a cleared check box
            // makes DatamapLoadDevice.Execute return true without loading anything.
            m_cDatamapLoadDevice.IsEnabled = checkEditEnableLoad.Checked;

            // Close form
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // ShowDialog then returns OK, which is what makes DatamapLoadDevice.Edit return true.
            this.Close();

            return;
        }

        /// <summary>
        /// Browse button: whatever GetHeightmapOpenFilespec returns replaces the typed text. Unlike
        /// the save form's browse handler, the current text is not passed to the dialog.
        /// </summary>
        private void buttonEditFilespec_ButtonClick(
            object sender,
            DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Get filespec from a file Open dialog
            string filespec = FileDialogx.GetHeightmapOpenFilespec();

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

        /// <summary>
        /// Despite its name, this handler is wired to the filespec ButtonEdit's HelpRequested
        /// event.
        /// </summary>
        private void buttonEditFolder_HelpRequested(
            object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Properties.Resources.zFormFileDatamapLoad_ContextHelp_ButtonEditFolder, System.Windows.Forms.Control.MousePosition);
        }

        private void checkEditEnableLoad_HelpRequested(
            object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditEnableLoad, Properties.Resources.zFormFileDatamapLoad_ContextHelp_CheckEditEnableLoad, System.Windows.Forms.Control.MousePosition);
        }

        /// <summary>
        /// Mirror of simpleButtonOK_Click; a property added to one must be added to the other, or
        /// its edits are lost or never shown.
        /// </summary>
        private void SetControlsToProperties()
        {
            buttonEditFilespec.Text = m_cDatamapLoadDevice.Filespec;
            checkEditEnableLoad.Checked = m_cDatamapLoadDevice.IsEnabled;

            return;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, such as the using
            // block in DatamapLoadDevice.Edit, and not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>

        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEditEnableLoad = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableLoad.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(545, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(545, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespec.Location = new System.Drawing.Point(18, 22);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(69, 15);
            this.labelControlFilespec.TabIndex = 2;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // buttonEditFilespec
            // 
            this.buttonEditFilespec.Location = new System.Drawing.Point(93, 20);
            this.buttonEditFilespec.Name = "buttonEditFilespec";
            this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFilespec.Size = new System.Drawing.Size(434, 20);
            this.buttonEditFilespec.TabIndex = 3;
            this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
            this.buttonEditFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFolder_HelpRequested);
            // 
            // checkEditEnableLoad
            // 
            this.checkEditEnableLoad.Location = new System.Drawing.Point(18, 50);
            this.checkEditEnableLoad.Name = "checkEditEnableLoad";
            this.checkEditEnableLoad.Properties.Caption = "Enable loading";
            this.checkEditEnableLoad.Size = new System.Drawing.Size(130, 20);
            this.checkEditEnableLoad.TabIndex = 4;
            this.checkEditEnableLoad.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditEnableLoad_HelpRequested);
            // 
            // xformFileDatamapLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 88);
            this.Controls.Add(this.checkEditEnableLoad);
            this.Controls.Add(this.buttonEditFilespec);
            this.Controls.Add(this.labelControlFilespec);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformFileDatamapLoad";
            this.Text = "Load Datamap";
            this.Load += new System.EventHandler(this.xformFileDatamapLoad_Load);
            this.Shown += new System.EventHandler(this.xformFileDatamapLoad_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableLoad.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
