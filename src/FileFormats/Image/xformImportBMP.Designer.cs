namespace QUAMERA.HMES.FileFormats.Image
{
    partial class xformImportBMP
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlFormat = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditColorFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditColorSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlFormat
            // 
            this.labelControlFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFormat.Location = new System.Drawing.Point(14, 32);
            this.labelControlFormat.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlFormat.Name = "labelControlFormat";
            this.labelControlFormat.Size = new System.Drawing.Size(80, 15);
            this.labelControlFormat.TabIndex = 0;
            this.labelControlFormat.Text = "Format:";
            // 
            // labelControlSource
            // 
            this.labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSource.Location = new System.Drawing.Point(14, 58);
            this.labelControlSource.Name = "labelControlSource";
            this.labelControlSource.Size = new System.Drawing.Size(80, 15);
            this.labelControlSource.TabIndex = 2;
            this.labelControlSource.Text = "Source:";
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
            // comboBoxEditColorFormat
            // 
            this.comboBoxEditColorFormat.Location = new System.Drawing.Point(100, 30);
            this.comboBoxEditColorFormat.Name = "comboBoxEditColorFormat";
            this.comboBoxEditColorFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorFormat.Size = new System.Drawing.Size(160, 20);
            this.comboBoxEditColorFormat.TabIndex = 1;
            this.comboBoxEditColorFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorFormat_HelpRequested);
            // 
            // comboBoxEditColorSource
            // 
            this.comboBoxEditColorSource.Location = new System.Drawing.Point(100, 56);
            this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
            this.comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorSource.Size = new System.Drawing.Size(160, 20);
            this.comboBoxEditColorSource.TabIndex = 3;
            this.comboBoxEditColorSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorSource_HelpRequested);
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.labelControlFormat);
            this.groupControlSettings.Controls.Add(this.labelControlSource);
            this.groupControlSettings.Controls.Add(this.comboBoxEditColorFormat);
            this.groupControlSettings.Controls.Add(this.comboBoxEditColorSource);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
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
            // xformImportBMP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformImportBMP";
            this.Text = "Import BMP";
            this.Shown += new System.EventHandler(this.xformImportBMP_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlFormat;
        private DevExpress.XtraEditors.LabelControl labelControlSource;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorSource;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;
    }
}
