/*
 * Runs a dialog where the user picks the channel layout and a scale factor for an EXR export,
 * while it shows the target path and the map's dimensions. The three-argument constructor stores
 * the EXR, path and Datamap, then fills the controls. Only the OK click writes the combo index and
 * spin value onto the EXR object, so cancelling leaves its settings unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.FileFormats.Image;
    internal class xformExportEXR : XtraForm {
        private EXR           m_cEXR;
        private string        m_zFilespec;
        private Datamap       m_cDatamap;
        /// <summary>
        /// Set to true only while InitializeFormContent fills the controls.
        /// </summary>
        private bool          m_nDoBlockEvents;
        private IContainer    components;
        private SimpleButton  simpleButtonOK;
        private SimpleButton  simpleButtonCancel;
        private GroupControl  groupControlSettings;
        private LabelControl  labelControlChannel;
        private ComboBoxEdit  comboBoxEditChannel;
        private GroupControl  groupControlStatus;
        private LabelControl  labelControlStatisticsValue;
        private LabelControl  labelControlFilespec;
        private LabelControl  labelControlFilespecValue;
        private LabelControl  labelControlStatistics;
        private SpinEdit      spinEditScalar;
        private LabelControl  labelControlScalar;

        /// <summary>
        /// Builds only the controls and skips InitializeFormContent, so no EXR, path or Datamap is
        /// stored.
        /// </summary>
        public xformExportEXR(){
            InitializeComponent();
        }
        public xformExportEXR( EXR cEXR, string zFilespec, Datamap cDatamap ){
            InitializeComponent();
            m_cEXR     = cEXR;
            m_zFilespec = zFilespec;
            m_cDatamap = cDatamap;
            // Must run after the fields are assigned, because it reads m_zFilespec and m_cDatamap.
            InitializeFormContent();
        }
        private void InitializeFormContent(){
            // The AppStarting cursor stays until the Shown handler resets it to Default.
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            // form
            XtraFormx.SetFixedDialogHelpProperties( this );
            XtraFormx.SetAcceptCancelButtons( this, simpleButtonOK, simpleButtonCancel );
            // buttons
            SimpleButtonx.DialogResult( simpleButtonOK, simpleButtonCancel );
            // comboboxedits
            ComboBoxEditx.DisableTextEditor( comboBoxEditChannel );
            ComboBoxEditx.AddItem( comboBoxEditChannel, "Channel 0 (Y)" );
            ComboBoxEditx.AddItem( comboBoxEditChannel, "Channel 0/1/2 (R/G/B)" );
            // The item order defines the value later written to ExportChannel: index 0 is Y and
            // index 1 is R/G/B.
            comboBoxEditChannel.SelectedIndex = 0;
            // spineditsx
            SpinEditx.MinimumMaximum( spinEditScalar, 0.001m, 100m );
            // The default of 0.010 lies inside the 0.001 to 100 range set just above, matching the
            // 1/100 named in the help popup.
            spinEditScalar.Value = 0.010m;
            // labelcontrols
            labelControlFilespecValue.Text   = Filespec.Compact( m_zFilespec, labelControlFilespecValue );
            // Shows the resource label and the Datamap's formatted dimensions, joined with a
            // colon.
            labelControlStatisticsValue.Text = Stringx.JoinWithColon( Properties.Resources.z_Resolution, m_cDatamap.FormattedDimensions );
            m_nDoBlockEvents = false;
        }
        private void xformExportEXR_Shown( object sender, System.EventArgs e ){
            Cursor.Current = Cursors.Default;
        }
        private void simpleButtonOK_Click( object sender, System.EventArgs e ){
            m_cEXR.ExportChannel = comboBoxEditChannel.SelectedIndex;
            // The decimal spin value is narrowed to float, so 0.010m becomes 0.01f.
            m_cEXR.ExportScalar  = (float)spinEditScalar.Value;
            // Setting OK before Close lets the caller tell an accepted dialog from a cancelled
            // one.
            this.DialogResult    = DialogResult.OK;
            this.Close();
        }
        private void simpleButtonOK_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs hlpevent ){
            Help.ShowPopup( simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position );
        }
        private void simpleButtonCancel_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs hlpevent ){
            Help.ShowPopup( simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position );
        }

        private void comboBoxEditChannel_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs hlpevent ){
            Help.ShowPopup( comboBoxEditChannel, "EXR Channel Number Y/RGB.", Cursor.Position );
        }

        private void spinEditScalar_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs hlpevent ){
            Help.ShowPopup( spinEditScalar, "EXR data scale amount default 1/100.", Cursor.Position );
        }

        //---[ Designer Section ]---------------------------------------------------------

        protected override void Dispose( bool disposing ){
            // The components container is released only on an explicit dispose, not during
            // finalization.
            if( disposing && (components != null) ){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){

            simpleButtonOK = new SimpleButton();
            simpleButtonCancel = new SimpleButton();
            groupControlSettings = new GroupControl();
            labelControlScalar = new LabelControl();
            spinEditScalar = new SpinEdit();
            labelControlChannel = new LabelControl();
            comboBoxEditChannel = new ComboBoxEdit();
            groupControlStatus = new GroupControl();
            labelControlStatisticsValue = new LabelControl();
            labelControlFilespec = new LabelControl();
            labelControlFilespecValue = new LabelControl();
            labelControlStatistics = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)groupControlSettings).BeginInit();
            groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spinEditScalar.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditChannel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlStatus).BeginInit();
            groupControlStatus.SuspendLayout();
            SuspendLayout();
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(432, 12);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
            // 
            // groupControlSettings
            // 
            groupControlSettings.Controls.Add(labelControlScalar);
            groupControlSettings.Controls.Add(spinEditScalar);
            groupControlSettings.Controls.Add(labelControlChannel);
            groupControlSettings.Controls.Add(comboBoxEditChannel);
            groupControlSettings.Location = new System.Drawing.Point(12, 12);
            groupControlSettings.Name = "groupControlSettings";
            groupControlSettings.Size = new System.Drawing.Size(384, 308);
            groupControlSettings.TabIndex = 2;
            groupControlSettings.Text = "Settings";
            // 
            // labelControlScalar
            // 
            labelControlScalar.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlScalar.Location = new System.Drawing.Point(14, 61);
            labelControlScalar.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            labelControlScalar.Name = "labelControlScalar";
            labelControlScalar.Size = new System.Drawing.Size(80, 15);
            labelControlScalar.TabIndex = 2;
            labelControlScalar.Text = "Scalar:";
            // 
            // spinEditScalar
            // 
            spinEditScalar.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditScalar.Location = new System.Drawing.Point(100, 59);
            spinEditScalar.Name = "spinEditScalar";
            spinEditScalar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditScalar.Size = new System.Drawing.Size(131, 20);
            spinEditScalar.TabIndex = 3;
            spinEditScalar.HelpRequested += spinEditScalar_HelpRequested;
            // 
            // labelControlChannel
            // 
            labelControlChannel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlChannel.Location = new System.Drawing.Point(14, 35);
            labelControlChannel.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            labelControlChannel.Name = "labelControlChannel";
            labelControlChannel.Size = new System.Drawing.Size(80, 15);
            labelControlChannel.TabIndex = 0;
            labelControlChannel.Text = "Channel:";
            // 
            // comboBoxEditChannel
            // 
            comboBoxEditChannel.Location = new System.Drawing.Point(100, 33);
            comboBoxEditChannel.Name = "comboBoxEditChannel";
            comboBoxEditChannel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditChannel.Size = new System.Drawing.Size(131, 20);
            comboBoxEditChannel.TabIndex = 1;
            comboBoxEditChannel.HelpRequested += comboBoxEditChannel_HelpRequested;
            // 
            // groupControlStatus
            // 
            groupControlStatus.Controls.Add(labelControlStatisticsValue);
            groupControlStatus.Controls.Add(labelControlFilespec);
            groupControlStatus.Controls.Add(labelControlFilespecValue);
            groupControlStatus.Controls.Add(labelControlStatistics);
            groupControlStatus.Location = new System.Drawing.Point(12, 326);
            groupControlStatus.Name = "groupControlStatus";
            groupControlStatus.Size = new System.Drawing.Size(384, 79);
            groupControlStatus.TabIndex = 3;
            groupControlStatus.Text = "Status";
            // 
            // labelControlStatisticsValue
            // 
            labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            labelControlStatisticsValue.TabIndex = 3;
            labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespec
            // 
            labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            labelControlFilespec.Name = "labelControlFilespec";
            labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            labelControlFilespec.TabIndex = 0;
            labelControlFilespec.Text = "Filespec:";
            // 
            // labelControlFilespecValue
            // 
            labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            labelControlFilespecValue.Name = "labelControlFilespecValue";
            labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            labelControlFilespecValue.TabIndex = 1;
            labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            labelControlStatistics.Name = "labelControlStatistics";
            labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            labelControlStatistics.TabIndex = 2;
            labelControlStatistics.Text = "Statistics:";
            // 
            // xformExportEXR
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(519, 417);
            Controls.Add(groupControlStatus);
            Controls.Add(groupControlSettings);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "xformExportEXR";
            Text = "Export EXR";
            Shown += xformExportEXR_Shown;
            ((System.ComponentModel.ISupportInitialize)groupControlSettings).EndInit();
            groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spinEditScalar.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditChannel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlStatus).EndInit();
            groupControlStatus.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
