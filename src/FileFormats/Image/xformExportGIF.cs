/*
 * A modal dialog that sets the colour source for a GIF export and blocks the export when the image
 * is too large. The three-argument constructor stores the GIF, filespec and Datamap, then
 * InitializeFormContent fills the combo box, selects the GIF's current colour source, checks the
 * resolution and fills the status labels. It sets a busy cursor that the Shown handler resets. OK
 * writes the chosen colour source back to the GIF and closes with DialogResult.OK. Cancel leaves
 * the GIF unchanged.
 */
namespace QUAMERA.HMES.FileFormats.Image
{
    /// <summary>
    /// Represents an export form for exporting a GIF image.
    /// </summary>
    internal class xformExportGIF : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This object supplies the combo box's starting selection, and it receives the user's
        /// choice only when OK is clicked.
        /// </summary>
        private GIF m_cGIF;                             // The parent object

        private string m_zFilespec;                     // The filespec for the exported image
        /// <summary>
        /// The Datamap's Width and Length drive the resolution check, and its FormattedDimensions
        /// fill the statistics label.
        /// </summary>
        private Datamap m_cDatamap;                     // The source Datamap

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlSource;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorSource;
        private DevExpress.XtraEditors.LabelControl labelControlValidate;

        /// <summary>
        /// Constructor.
        /// </summary>
        public xformExportGIF()
        {
            // This constructor only builds the controls, so the fields stay null and
            // InitializeFormContent does not run.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public xformExportGIF(GIF cGIF, string zFilespec, Datamap cDatamap)
        {
            // This call must come first, because InitializeFormContent writes to the controls that
            // InitializeComponent creates.
            InitializeComponent();

            m_cGIF = cGIF;
            m_zFilespec = zFilespec;
            m_cDatamap = cDatamap;

            // Initialize the form content
            InitializeFormContent();
        }

        /// <summary>
        /// Method to initialize the form content.
        /// </summary>
        private void InitializeFormContent()
        {
            // Indicate we are busy
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            // Initialize the controls
            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Settings
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditColorSource);
            // The list order must match the EColorComponent numbering, because the enum is stored
            // as an item index and read back by casting SelectedIndex. For example, enum value 2
            // selects the third item.
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList);
            // The cast to int selects the item whose position equals the stored enum value.
            comboBoxEditColorSource.SelectedIndex = (int)m_cGIF.ExportColorSource;

            // Validate the configuration
            ValidateMaximumResolution();

            // Status
            labelControlFilespecValue.Text = QUAMERA.HMES.FileSystem.Filespec.Compact(m_zFilespec, (System.Windows.Forms.Control)labelControlFilespecValue);
            // The statistics label shows the resolution caption joined by a colon to the Datamap's
            // formatted dimensions.
            labelControlStatisticsValue.Text = Stringx.JoinWithColon(Properties.Resources.z_Resolution, m_cDatamap.FormattedDimensions);
        }

        /// <summary>
        /// This handler resets the AppStarting cursor that InitializeFormContent set, once the form
        /// is first displayed.
        /// </summary>
        private void xformExportGIF_Shown(object sender, System.EventArgs e)
        {
            // Indicate we are done
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            // Export
            m_cGIF.ExportColorSource = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;

            DialogResult = System.Windows.Forms.DialogResult.OK;

            // Close runs after DialogResult is set, so the caller sees OK. Any other way of
            // closing the dialog leaves m_cGIF unchanged.
            this.Close();
        }

        private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Each help handler shows its resource text as a popup at the current mouse position.
            System.Windows.Forms.Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditColorSource_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditColorSource, Properties.Resources.zFormExport_ContextHelp_ColorSource, System.Windows.Forms.Cursor.Position);
        }

        private void ValidateMaximumResolution()
        {
            // This check runs only from InitializeFormContent, so its result holds for the life of
            // the dialog, and changing the combo box does not re-run it.
            if (QUAMERA.HMES.GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.GIF8))
            {
                // Setting the text to null clears the designer's "-" placeholder when the size is
                // acceptable.
                labelControlValidate.Text = null;
                simpleButtonOK.Enabled = true;
            }
            else
            {
                // When the size is too large, the message explains why OK is disabled, and Cancel
                // is the only way out.
                labelControlValidate.Text = Properties.Resources.zFormExportImage_ValidateMaximumResolution;
                simpleButtonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check is what keeps this
            // from throwing.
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
            this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.labelControlValidate = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditColorSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlSource
            // 
            this.labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSource.Location = new System.Drawing.Point(14, 35);
            this.labelControlSource.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlSource.Name = "labelControlSource";
            this.labelControlSource.Size = new System.Drawing.Size(80, 15);
            this.labelControlSource.TabIndex = 0;
            this.labelControlSource.Text = "Source:";
            // 
            // labelControlStatisticsValue
            // 
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlStatisticsValue.TabIndex = 3;
            this.labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespecValue
            // 
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlFilespecValue.TabIndex = 1;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            this.labelControlStatistics.TabIndex = 2;
            this.labelControlStatistics.Text = "Statistics:";
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            this.labelControlFilespec.TabIndex = 0;
            this.labelControlFilespec.Text = "Filespec:";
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
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.labelControlValidate);
            this.groupControlSettings.Controls.Add(this.comboBoxEditColorSource);
            this.groupControlSettings.Controls.Add(this.labelControlSource);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // labelControlValidate
            // 
            this.labelControlValidate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlValidate.Location = new System.Drawing.Point(14, 65);
            this.labelControlValidate.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlValidate.Name = "labelControlValidate";
            this.labelControlValidate.Size = new System.Drawing.Size(360, 15);
            this.labelControlValidate.TabIndex = 2;
            this.labelControlValidate.Text = "-";
            // 
            // comboBoxEditColorSource
            // 
            this.comboBoxEditColorSource.Location = new System.Drawing.Point(100, 33);
            this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
            this.comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorSource.Size = new System.Drawing.Size(131, 20);
            this.comboBoxEditColorSource.TabIndex = 1;
            this.comboBoxEditColorSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorSource_HelpRequested);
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
            // xformExportGIF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformExportGIF";
            this.Text = "Export GIF";
            this.Shown += new System.EventHandler(this.xformExportGIF_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
