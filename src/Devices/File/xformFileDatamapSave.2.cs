using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.File
{
    ////////////////////////////////////////////////////////////////////////////////
    //
    // xformFileDatamapSave
    //
    ////////////////////////////////////////////////////////////////////////////////

    internal class xformFileDatamapSave : XtraForm
    {
        /// <summary>
        /// Stays null until the owner sets dlgDatamapSaveDevice; Load, OK and the browse button all
        /// dereference it, so the property must be set before ShowDialog.
        /// </summary>
        private DatamapSaveDevice m_cDatamapSaveDevice = null;

        // Designer fields
        private System.ComponentModel.IContainer components = null;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private LabelControl labelControlFilespec;
        private ButtonEdit buttonEditFilespec;
        private CheckEdit checkEditEnableSave;

        public xformFileDatamapSave()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // Show a wait cursor
            Cursor.Current = Cursors.AppStarting;

            // Set the dialog's fixed dialog properties
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            // Set the dialog buttons
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Set the tooltip text for the button edit controls
            ButtonEditx.ButtonToolTip(buttonEditFilespec, 0, Resources.z_ToolTip_FolderBrowse);

            // Configure the maximum filename length
            ButtonEditx.SetMaxLengthToPathSpecMaximum(buttonEditFilespec);
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Public Properties
        //
        ////////////////////////////////////////////////////////////////////////////////

        public DatamapSaveDevice dlgDatamapSaveDevice
        {
            // Write-only: the dialog edits the caller's device object directly rather than
            // returning values, so OK and the browse button change that object.
            set
            {
                m_cDatamapSaveDevice = value;
            }
        }

        private void xformFileDatamapSave_Load(object sender, EventArgs e)
        {
            // Show a wait cursor
            Cursor.Current = Cursors.AppStarting;

            // Load the file path and save option
            SetControlsToProperties();
        }

        private void xformFileDatamapSave_Shown(object sender, EventArgs e)
        {
            // Reset the cursor
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Filespec and the enable flag are written back only here; Cancel relies on the designer's
        /// DialogResult and leaves the device untouched, except for a browse made earlier.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Apply properties
            m_cDatamapSaveDevice.Filespec = buttonEditFilespec.Text;
            m_cDatamapSaveDevice.IsEnabled = checkEditEnableSave.Checked;

            // Exit
            DialogResult = DialogResult.OK;
            Close();
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Event handlers
        //
        ////////////////////////////////////////////////////////////////////////////////

        private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Put up a dialog box to allow the user to specify a filespec
            m_cDatamapSaveDevice.Filespec = FileDialogx.GetHeightmapSaveFilespec(m_cDatamapSaveDevice.Filespec);
            // The browse result goes straight into the device before OK is pressed, so a chosen
            // path survives even if the user then cancels.
            buttonEditFilespec.Text = m_cDatamapSaveDevice.Filespec;
        }

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        /// <summary>
        /// Wired to the filespec box's HelpRequested despite the name; it shows the help text for
        /// that box.
        /// </summary>
        private void buttonEditFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Resources.zFormFileDatamapSave_ContextHelp_ButtonEditFolder, Cursor.Position);
        }

        private void checkEditEnableSave_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditEnableSave, Resources.zFormFileDatamapSave_ContextHelp_CheckEditEnableSave, Cursor.Position);
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Methods
        //
        ////////////////////////////////////////////////////////////////////////////////

        private void SetControlsToProperties()
        {
            // Copies the device's current values into the controls on Load, so the dialog always
            // opens showing the stored path and enable state.
            buttonEditFilespec.Text = m_cDatamapSaveDevice.Filespec;
            checkEditEnableSave.Checked = m_cDatamapSaveDevice.IsEnabled;
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Designer
        //
        ////////////////////////////////////////////////////////////////////////////////

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the device reference belongs to the
            // caller and is not disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEditEnableSave = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableSave.Properties)).BeginInit();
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
            // checkEditEnableSave
            // 
            this.checkEditEnableSave.Location = new System.Drawing.Point(18, 50);
            this.checkEditEnableSave.Name = "checkEditEnableSave";
            this.checkEditEnableSave.Properties.Caption = "Enable saving";
            this.checkEditEnableSave.Size = new System.Drawing.Size(130, 20);
            this.checkEditEnableSave.TabIndex = 4;
            this.checkEditEnableSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditEnableSave_HelpRequested);
            // 
            // xformFileDatamapSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 88);
            this.Controls.Add(this.checkEditEnableSave);
            this.Controls.Add(this.buttonEditFilespec);
            this.Controls.Add(this.labelControlFilespec);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformFileDatamapSave";
            this.Text = "Save Datamap";
            this.Load += new System.EventHandler(this.xformFileDatamapSave_Load);
            this.Shown += new System.EventHandler(this.xformFileDatamapSave_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableSave.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
