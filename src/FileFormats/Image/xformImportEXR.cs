/*
 * Modal dialog that lets the user pick which EXR channel to import, from three fixed entries,
 * while it shows the compacted file path, the file information and the image dimensions. The
 * constructor that takes an EXR builds the controls and then fills them from that object. Pressing
 * OK writes the chosen list index back to the EXR's ImportChannel and closes with an OK result.
 * The busy cursor set during setup is reset when the form is first shown.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Material;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Image
{
    internal class xformImportEXR : DevExpress.XtraEditors.XtraForm
    {
        // Module/Global Class Variables

        private EXR m_cEXR;
        private string m_zFilespec;
        private bool m_nDoBlockEvents;


        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.LabelControl labelControlChannel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditChannel;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;

        /// <summary>
        /// Builds the controls only, with no EXR or file, so the content setup that needs them is
        /// skipped.
        /// </summary>
        public xformImportEXR() : base()
        {
            InitializeComponent();
        }

        public xformImportEXR(EXR cEXR, string zFilespec) : base()
        {
            InitializeComponent();

            m_cEXR = cEXR;
            m_zFilespec = zFilespec;

            // Must run after InitializeComponent, because it fills controls that method creates,
            // and it reads m_cEXR and m_zFilespec, which are assigned just above.
            InitializeFormContent();
        }

        // ////////////////
        // Private Methods
        // ////////////////

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            // Raised for the whole content setup and cleared at its end.
            m_nDoBlockEvents = true;

            // Do DevExpress Initializations
            XtraFormx.SetFixedDialogHelpProperties(this);

            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            ComboBoxEditx.DisableTextEditor(comboBoxEditChannel);
            // The order of these items is the channel number. Item index 0, 1 or 2 is written
            // straight to ImportChannel on OK.
            ComboBoxEditx.AddItem(comboBoxEditChannel, "Channel 0 (Y/R)");
            ComboBoxEditx.AddItem(comboBoxEditChannel, "Channel 1 (G)");
            ComboBoxEditx.AddItem(comboBoxEditChannel, "Channel 2 (B)");
            comboBoxEditChannel.SelectedIndex = 0;

            // Update GroupControlStatus Controls
            labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);

            // Joins the file information and the EXR width and length into one status line, so the
            // EXR must already hold its dimensions.
            labelControlStatisticsValue.Text = Stringx.JoinWithDash(
                                 Filex.GetFileInformation(m_zFilespec),
                                 Stringx.FormatDimensions(m_cEXR.Width, m_cEXR.Length));

            m_nDoBlockEvents = false;
        }

        private void xformImportEXR_Shown(object sender, EventArgs e)
        {
            // Resets the AppStarting cursor set in InitializeFormContent once the form is visible.
            Cursor.Current = Cursors.Default;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The selected index is stored only on OK. Cancelling leaves ImportChannel unchanged.
            m_cEXR.ImportChannel = comboBoxEditChannel.SelectedIndex;

            DialogResult = DialogResult.OK;

            Close();
        }

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void comboBoxEditChannel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
           Help.ShowPopup(comboBoxEditChannel, "EXR Channel Number Y/RGB.", Cursor.Position);
        }

        // /////////////
        // Dispose
        // /////////////

        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        // /////////////
        // Windows Form
        // /////////////

        private void InitializeComponent()
        {
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditChannel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlChannel = new DevExpress.XtraEditors.LabelControl();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditChannel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.comboBoxEditChannel);
            this.groupControlSettings.Controls.Add(this.labelControlChannel);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // comboBoxEditChannel
            // 
            this.comboBoxEditChannel.Location = new System.Drawing.Point(100, 33);
            this.comboBoxEditChannel.Name = "comboBoxEditChannel";
            this.comboBoxEditChannel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditChannel.Size = new System.Drawing.Size(131, 20);
            this.comboBoxEditChannel.TabIndex = 1;
            this.comboBoxEditChannel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditChannel_HelpRequested);
            // 
            // labelControlChannel
            // 
            this.labelControlChannel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlChannel.Location = new System.Drawing.Point(14, 35);
            this.labelControlChannel.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlChannel.Name = "labelControlChannel";
            this.labelControlChannel.Size = new System.Drawing.Size(80, 15);
            this.labelControlChannel.TabIndex = 0;
            this.labelControlChannel.Text = "Channel:";
            // 
            // groupControlStatus
            // 
            this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
            this.groupControlStatus.Controls.Add(this.labelControlFilespec);
            this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
            this.groupControlStatus.Controls.Add(this.labelControlStatistics);
            this.groupControlStatus.Location = new System.Drawing.Point(12, 326);
            this.groupControlStatus.Name = "groupControlStatus";
            this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
            this.groupControlStatus.TabIndex = 3;
            this.groupControlStatus.Text = "Status";
            // 
            // labelControlStatisticsValue
            // 
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlStatisticsValue.TabIndex = 3;
            this.labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            this.labelControlFilespec.TabIndex = 0;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // labelControlFilespecValue
            // 
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlFilespecValue.TabIndex = 1;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            this.labelControlStatistics.TabIndex = 2;
            this.labelControlStatistics.Text = "Statistics:";
            // 
            // xformImportEXR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformImportEXR";
            this.Text = "Import EXR";
            this.Shown += new System.EventHandler(this.xformImportEXR_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditChannel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
