namespace QUAMERA.HMES.FileFormats.Image
{
    partial class xformImportTGA
    {

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlSource;
        private DevExpress.XtraEditors.LabelControl labelControlFormat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorSource;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorFormat;
        private DevExpress.XtraEditors.LabelControl labelControlExtAuthor;
        private DevExpress.XtraEditors.LabelControl labelControlExtComment4Value;
        private DevExpress.XtraEditors.LabelControl labelControlExtComment4;
        private DevExpress.XtraEditors.LabelControl labelControlExtComment3Value;
        private DevExpress.XtraEditors.LabelControl labelControlExtComment3;
        private DevExpress.XtraEditors.LabelControl labelControlExtComment2Value;
        private DevExpress.XtraEditors.LabelControl labelControlExtComment2;
        private DevExpress.XtraEditors.LabelControl labelControlExtComment1Value;
        private DevExpress.XtraEditors.LabelControl labelControlExtComment1;
        private DevExpress.XtraEditors.LabelControl labelControlExtAuthorValue;
        private DevExpress.XtraEditors.LabelControl labelControlExtCreatedValue;
        private DevExpress.XtraEditors.LabelControl labelControlExtCreated;
        private DevExpress.XtraEditors.LabelControl labelControlExtJobValue;
        private DevExpress.XtraEditors.LabelControl labelControlExtJob;
        private DevExpress.XtraEditors.LabelControl labelControlExtAspectValue;
        private DevExpress.XtraEditors.LabelControl labelControlAspect;
        private DevExpress.XtraEditors.LabelControl labelControlExtSoftwareValue;
        private DevExpress.XtraEditors.LabelControl labelControlExtSoftware;
        private DevExpress.XtraEditors.LabelControl labelControlExtGammaValue;
        private DevExpress.XtraEditors.LabelControl labelControlExtGamma;
        private DevExpress.XtraEditors.LabelControl labelControlOrientation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFormat = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.labelControlOrientation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtGammaValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtGamma = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtAspectValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAspect = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtSoftwareValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtSoftware = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtJobValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtJob = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtCreatedValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtCreated = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtComment4Value = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtComment4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtComment3Value = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtComment3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtComment2Value = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtComment2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtComment1Value = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtComment1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtAuthorValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtAuthor = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditColorSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditColorFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlSource
            // 
            this.labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSource.Location = new System.Drawing.Point(14, 58);
            this.labelControlSource.Name = "labelControlSource";
            this.labelControlSource.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlSource.Size = new System.Drawing.Size(80, 15);
            this.labelControlSource.TabIndex = 2;
            this.labelControlSource.Text = "Source:";
            // 
            // labelControlFormat
            // 
            this.labelControlFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFormat.Location = new System.Drawing.Point(14, 32);
            this.labelControlFormat.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlFormat.Name = "labelControlFormat";
            this.labelControlFormat.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlFormat.Size = new System.Drawing.Size(80, 15);
            this.labelControlFormat.TabIndex = 0;
            this.labelControlFormat.Text = "Format:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 6;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 5;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // groupControlStatus
            // 
            this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
            this.groupControlStatus.Controls.Add(this.labelControlFilespec);
            this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
            this.groupControlStatus.Controls.Add(this.labelControlStatistics);
            this.groupControlStatus.Location = new System.Drawing.Point(12, 326);
            this.groupControlStatus.Name = "groupControlStatus";
            this.groupControlStatus.Padding = new System.Windows.Forms.Padding(11);
            this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
            this.groupControlStatus.TabIndex = 7;
            this.groupControlStatus.Text = "Status";
            // 
            // labelControlStatisticsValue
            // 
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Padding = new System.Windows.Forms.Padding(0);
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
            this.labelControlFilespec.Padding = new System.Windows.Forms.Padding(0);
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
            this.labelControlFilespecValue.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlFilespecValue.TabIndex = 1;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            this.labelControlStatistics.TabIndex = 2;
            this.labelControlStatistics.Text = "Statistics:";
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.labelControlOrientation);
            this.groupControlSettings.Controls.Add(this.labelControlExtGammaValue);
            this.groupControlSettings.Controls.Add(this.labelControlExtGamma);
            this.groupControlSettings.Controls.Add(this.labelControlExtAspectValue);
            this.groupControlSettings.Controls.Add(this.labelControlAspect);
            this.groupControlSettings.Controls.Add(this.labelControlExtSoftwareValue);
            this.groupControlSettings.Controls.Add(this.labelControlExtSoftware);
            this.groupControlSettings.Controls.Add(this.labelControlExtJobValue);
            this.groupControlSettings.Controls.Add(this.labelControlExtJob);
            this.groupControlSettings.Controls.Add(this.labelControlExtCreatedValue);
            this.groupControlSettings.Controls.Add(this.labelControlExtCreated);
            this.groupControlSettings.Controls.Add(this.labelControlExtComment4Value);
            this.groupControlSettings.Controls.Add(this.labelControlExtComment4);
            this.groupControlSettings.Controls.Add(this.labelControlExtComment3Value);
            this.groupControlSettings.Controls.Add(this.labelControlExtComment3);
            this.groupControlSettings.Controls.Add(this.labelControlExtComment2Value);
            this.groupControlSettings.Controls.Add(this.labelControlExtComment2);
            this.groupControlSettings.Controls.Add(this.labelControlExtComment1Value);
            this.groupControlSettings.Controls.Add(this.labelControlExtComment1);
            this.groupControlSettings.Controls.Add(this.labelControlExtAuthorValue);
            this.groupControlSettings.Controls.Add(this.labelControlExtAuthor);
            this.groupControlSettings.Controls.Add(this.comboBoxEditColorSource);
            this.groupControlSettings.Controls.Add(this.labelControlFormat);
            this.groupControlSettings.Controls.Add(this.labelControlSource);
            this.groupControlSettings.Controls.Add(this.comboBoxEditColorFormat);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Padding = new System.Windows.Forms.Padding(11);
            this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
            this.groupControlSettings.TabIndex = 8;
            this.groupControlSettings.Text = "Settings";
            // 
            // labelControlOrientation
            // 
            this.labelControlOrientation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOrientation.Location = new System.Drawing.Point(313, 58);
            this.labelControlOrientation.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.labelControlOrientation.Name = "labelControlOrientation";
            this.labelControlOrientation.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlOrientation.Size = new System.Drawing.Size(53, 15);
            this.labelControlOrientation.TabIndex = 24;
            this.labelControlOrientation.Text = "-";
            // 
            // labelControlExtGammaValue
            // 
            this.labelControlExtGammaValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtGammaValue.Location = new System.Drawing.Point(100, 283);
            this.labelControlExtGammaValue.Name = "labelControlExtGammaValue";
            this.labelControlExtGammaValue.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtGammaValue.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtGammaValue.TabIndex = 23;
            this.labelControlExtGammaValue.Text = "-";
            // 
            // labelControlExtGamma
            // 
            this.labelControlExtGamma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtGamma.Location = new System.Drawing.Point(14, 284);
            this.labelControlExtGamma.Name = "labelControlExtGamma";
            this.labelControlExtGamma.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlExtGamma.Size = new System.Drawing.Size(80, 15);
            this.labelControlExtGamma.TabIndex = 22;
            this.labelControlExtGamma.Text = "Gamma:";
            // 
            // labelControlExtAspectValue
            // 
            this.labelControlExtAspectValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtAspectValue.Location = new System.Drawing.Point(100, 263);
            this.labelControlExtAspectValue.Name = "labelControlExtAspectValue";
            this.labelControlExtAspectValue.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtAspectValue.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtAspectValue.TabIndex = 21;
            this.labelControlExtAspectValue.Text = "-";
            // 
            // labelControlAspect
            // 
            this.labelControlAspect.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlAspect.Location = new System.Drawing.Point(14, 263);
            this.labelControlAspect.Name = "labelControlAspect";
            this.labelControlAspect.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlAspect.Size = new System.Drawing.Size(80, 15);
            this.labelControlAspect.TabIndex = 20;
            this.labelControlAspect.Text = "Aspect:";
            // 
            // labelControlExtSoftwareValue
            // 
            this.labelControlExtSoftwareValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtSoftwareValue.Location = new System.Drawing.Point(100, 242);
            this.labelControlExtSoftwareValue.Name = "labelControlExtSoftwareValue";
            this.labelControlExtSoftwareValue.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtSoftwareValue.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtSoftwareValue.TabIndex = 19;
            this.labelControlExtSoftwareValue.Text = "-";
            // 
            // labelControlExtSoftware
            // 
            this.labelControlExtSoftware.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtSoftware.Location = new System.Drawing.Point(14, 242);
            this.labelControlExtSoftware.Name = "labelControlExtSoftware";
            this.labelControlExtSoftware.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlExtSoftware.Size = new System.Drawing.Size(80, 15);
            this.labelControlExtSoftware.TabIndex = 18;
            this.labelControlExtSoftware.Text = "Software:";
            // 
            // labelControlExtJobValue
            // 
            this.labelControlExtJobValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtJobValue.Location = new System.Drawing.Point(100, 221);
            this.labelControlExtJobValue.Name = "labelControlExtJobValue";
            this.labelControlExtJobValue.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtJobValue.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtJobValue.TabIndex = 17;
            this.labelControlExtJobValue.Text = "-";
            // 
            // labelControlExtJob
            // 
            this.labelControlExtJob.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtJob.Location = new System.Drawing.Point(14, 221);
            this.labelControlExtJob.Name = "labelControlExtJob";
            this.labelControlExtJob.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlExtJob.Size = new System.Drawing.Size(80, 15);
            this.labelControlExtJob.TabIndex = 16;
            this.labelControlExtJob.Text = "Job:";
            // 
            // labelControlExtCreatedValue
            // 
            this.labelControlExtCreatedValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtCreatedValue.Location = new System.Drawing.Point(100, 200);
            this.labelControlExtCreatedValue.Name = "labelControlExtCreatedValue";
            this.labelControlExtCreatedValue.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtCreatedValue.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtCreatedValue.TabIndex = 15;
            this.labelControlExtCreatedValue.Text = "-";
            // 
            // labelControlExtCreated
            // 
            this.labelControlExtCreated.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtCreated.Location = new System.Drawing.Point(14, 200);
            this.labelControlExtCreated.Name = "labelControlExtCreated";
            this.labelControlExtCreated.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlExtCreated.Size = new System.Drawing.Size(80, 15);
            this.labelControlExtCreated.TabIndex = 14;
            this.labelControlExtCreated.Text = "Created:";
            // 
            // labelControlExtComment4Value
            // 
            this.labelControlExtComment4Value.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtComment4Value.Location = new System.Drawing.Point(100, 179);
            this.labelControlExtComment4Value.Name = "labelControlExtComment4Value";
            this.labelControlExtComment4Value.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtComment4Value.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtComment4Value.TabIndex = 13;
            this.labelControlExtComment4Value.Text = "-";
            // 
            // labelControlExtComment4
            // 
            this.labelControlExtComment4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtComment4.Location = new System.Drawing.Point(14, 179);
            this.labelControlExtComment4.Name = "labelControlExtComment4";
            this.labelControlExtComment4.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlExtComment4.Size = new System.Drawing.Size(80, 15);
            this.labelControlExtComment4.TabIndex = 12;
            this.labelControlExtComment4.Text = "Comment:";
            // 
            // labelControlExtComment3Value
            // 
            this.labelControlExtComment3Value.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtComment3Value.Location = new System.Drawing.Point(100, 158);
            this.labelControlExtComment3Value.Name = "labelControlExtComment3Value";
            this.labelControlExtComment3Value.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtComment3Value.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtComment3Value.TabIndex = 11;
            this.labelControlExtComment3Value.Text = "-";
            // 
            // labelControlExtComment3
            // 
            this.labelControlExtComment3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtComment3.Location = new System.Drawing.Point(14, 158);
            this.labelControlExtComment3.Name = "labelControlExtComment3";
            this.labelControlExtComment3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlExtComment3.Size = new System.Drawing.Size(80, 15);
            this.labelControlExtComment3.TabIndex = 10;
            this.labelControlExtComment3.Text = "Comment:";
            // 
            // labelControlExtComment2Value
            // 
            this.labelControlExtComment2Value.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtComment2Value.Location = new System.Drawing.Point(100, 137);
            this.labelControlExtComment2Value.Name = "labelControlExtComment2Value";
            this.labelControlExtComment2Value.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtComment2Value.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtComment2Value.TabIndex = 9;
            this.labelControlExtComment2Value.Text = "-";
            // 
            // labelControlExtComment2
            // 
            this.labelControlExtComment2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtComment2.Location = new System.Drawing.Point(14, 137);
            this.labelControlExtComment2.Name = "labelControlExtComment2";
            this.labelControlExtComment2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlExtComment2.Size = new System.Drawing.Size(80, 15);
            this.labelControlExtComment2.TabIndex = 8;
            this.labelControlExtComment2.Text = "Comment:";
            // 
            // labelControlExtComment1Value
            // 
            this.labelControlExtComment1Value.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtComment1Value.Location = new System.Drawing.Point(100, 116);
            this.labelControlExtComment1Value.Name = "labelControlExtComment1Value";
            this.labelControlExtComment1Value.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtComment1Value.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtComment1Value.TabIndex = 7;
            this.labelControlExtComment1Value.Text = "-";
            // 
            // labelControlExtComment1
            // 
            this.labelControlExtComment1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtComment1.Location = new System.Drawing.Point(14, 116);
            this.labelControlExtComment1.Name = "labelControlExtComment1";
            this.labelControlExtComment1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlExtComment1.Size = new System.Drawing.Size(80, 15);
            this.labelControlExtComment1.TabIndex = 6;
            this.labelControlExtComment1.Text = "Comment:";
            // 
            // labelControlExtAuthorValue
            // 
            this.labelControlExtAuthorValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtAuthorValue.Location = new System.Drawing.Point(100, 95);
            this.labelControlExtAuthorValue.Name = "labelControlExtAuthorValue";
            this.labelControlExtAuthorValue.Padding = new System.Windows.Forms.Padding(0);
            this.labelControlExtAuthorValue.Size = new System.Drawing.Size(270, 15);
            this.labelControlExtAuthorValue.TabIndex = 5;
            this.labelControlExtAuthorValue.Text = "-";
            // 
            // labelControlExtAuthor
            // 
            this.labelControlExtAuthor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExtAuthor.Location = new System.Drawing.Point(14, 95);
            this.labelControlExtAuthor.Name = "labelControlExtAuthor";
            this.labelControlExtAuthor.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelControlExtAuthor.Size = new System.Drawing.Size(80, 15);
            this.labelControlExtAuthor.TabIndex = 4;
            this.labelControlExtAuthor.Text = "Author:";
            // 
            // comboBoxEditColorSource
            // 
            this.comboBoxEditColorSource.Location = new System.Drawing.Point(100, 56);
            this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
            this.comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorSource.Size = new System.Drawing.Size(180, 20);
            this.comboBoxEditColorSource.TabIndex = 3;
            this.comboBoxEditColorSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorSource_HelpRequested);
            // 
            // comboBoxEditColorFormat
            // 
            this.comboBoxEditColorFormat.Location = new System.Drawing.Point(100, 30);
            this.comboBoxEditColorFormat.Name = "comboBoxEditColorFormat";
            this.comboBoxEditColorFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorFormat.Size = new System.Drawing.Size(180, 20);
            this.comboBoxEditColorFormat.TabIndex = 1;
            this.comboBoxEditColorFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorFormat_HelpRequested);
            // 
            // xformImportTGA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformImportTGA";
            this.Text = "Import Targa TGA";
            this.Shown += new System.EventHandler(this.xformImportTGA_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
