namespace QUAMERA.HMES.SoftwareUpdate
{
    partial class xformSoftwareUpdate
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCurrentVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLatestVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCurrentVersionValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLatestVersionValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDay = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDayOfYear = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCurrentVersionDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLatestVersionDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLastCheckTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControlState = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCheck = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonWebsite = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.marqueeProgressBarControlStatus = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.panelIcon = new System.Windows.Forms.Panel();
            this.panelIconBuild = new System.Windows.Forms.Panel();
            this.separatorControlMain = new DevExpress.XtraEditors.SeparatorControl();
            this.simpleButtonDownload = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMirror = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlMain)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatus.Location = new System.Drawing.Point(18, 126);
            this.labelControlStatus.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new System.Drawing.Size(304, 60);
            this.labelControlStatus.TabIndex = 7;
            this.labelControlStatus.Text = "-";
            // 
            // labelControlCurrentVersion
            // 
            this.labelControlCurrentVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCurrentVersion.Location = new System.Drawing.Point(40, 213);
            this.labelControlCurrentVersion.Name = "labelControlCurrentVersion";
            this.labelControlCurrentVersion.Size = new System.Drawing.Size(89, 15);
            this.labelControlCurrentVersion.TabIndex = 13;
            this.labelControlCurrentVersion.Text = "Current version:";
            // 
            // labelControlLatestVersion
            // 
            this.labelControlLatestVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLatestVersion.Location = new System.Drawing.Point(40, 234);
            this.labelControlLatestVersion.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelControlLatestVersion.Name = "labelControlLatestVersion";
            this.labelControlLatestVersion.Size = new System.Drawing.Size(89, 15);
            this.labelControlLatestVersion.TabIndex = 17;
            this.labelControlLatestVersion.Text = "Latest version:";
            // 
            // labelControlCurrentVersionValue
            // 
            this.labelControlCurrentVersionValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCurrentVersionValue.Location = new System.Drawing.Point(135, 213);
            this.labelControlCurrentVersionValue.Name = "labelControlCurrentVersionValue";
            this.labelControlCurrentVersionValue.Size = new System.Drawing.Size(89, 15);
            this.labelControlCurrentVersionValue.TabIndex = 14;
            this.labelControlCurrentVersionValue.Text = "m.m.y.d";
            // 
            // labelControlLatestVersionValue
            // 
            this.labelControlLatestVersionValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLatestVersionValue.Location = new System.Drawing.Point(135, 234);
            this.labelControlLatestVersionValue.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelControlLatestVersionValue.Name = "labelControlLatestVersionValue";
            this.labelControlLatestVersionValue.Size = new System.Drawing.Size(89, 15);
            this.labelControlLatestVersionValue.TabIndex = 18;
            this.labelControlLatestVersionValue.Text = "m.m.y.d";
            // 
            // labelControlDay
            // 
            this.labelControlDay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDay.Location = new System.Drawing.Point(270, 33);
            this.labelControlDay.Name = "labelControlDay";
            this.labelControlDay.Size = new System.Drawing.Size(145, 15);
            this.labelControlDay.TabIndex = 3;
            this.labelControlDay.Text = "-";
            // 
            // labelControlDayOfYear
            // 
            this.labelControlDayOfYear.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDayOfYear.Location = new System.Drawing.Point(270, 12);
            this.labelControlDayOfYear.Name = "labelControlDayOfYear";
            this.labelControlDayOfYear.Size = new System.Drawing.Size(145, 15);
            this.labelControlDayOfYear.TabIndex = 2;
            this.labelControlDayOfYear.Text = "-";
            // 
            // labelControlCurrentVersionDate
            // 
            this.labelControlCurrentVersionDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCurrentVersionDate.Location = new System.Drawing.Point(230, 213);
            this.labelControlCurrentVersionDate.Name = "labelControlCurrentVersionDate";
            this.labelControlCurrentVersionDate.Size = new System.Drawing.Size(89, 15);
            this.labelControlCurrentVersionDate.TabIndex = 15;
            this.labelControlCurrentVersionDate.Text = "m/d/y";
            // 
            // labelControlLatestVersionDate
            // 
            this.labelControlLatestVersionDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLatestVersionDate.Location = new System.Drawing.Point(230, 234);
            this.labelControlLatestVersionDate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelControlLatestVersionDate.Name = "labelControlLatestVersionDate";
            this.labelControlLatestVersionDate.Size = new System.Drawing.Size(89, 15);
            this.labelControlLatestVersionDate.TabIndex = 19;
            this.labelControlLatestVersionDate.Text = "m/d/y";
            // 
            // labelControlLastCheckTime
            // 
            this.labelControlLastCheckTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLastCheckTime.Location = new System.Drawing.Point(18, 102);
            this.labelControlLastCheckTime.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlLastCheckTime.Name = "labelControlLastCheckTime";
            this.labelControlLastCheckTime.Size = new System.Drawing.Size(304, 15);
            this.labelControlLastCheckTime.TabIndex = 6;
            this.labelControlLastCheckTime.Text = "-";
            // 
            // labelControlState
            // 
            this.labelControlState.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlState.Appearance.Options.UseFont = true;
            this.labelControlState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlState.Location = new System.Drawing.Point(18, 79);
            this.labelControlState.Margin = new System.Windows.Forms.Padding(9, 3, 3, 0);
            this.labelControlState.Name = "labelControlState";
            this.labelControlState.Size = new System.Drawing.Size(304, 19);
            this.labelControlState.TabIndex = 5;
            this.labelControlState.Text = "-";
            // 
            // simpleButtonCheck
            // 
            this.simpleButtonCheck.Location = new System.Drawing.Point(340, 78);
            this.simpleButtonCheck.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            this.simpleButtonCheck.Name = "simpleButtonCheck";
            this.simpleButtonCheck.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCheck.TabIndex = 8;
            this.simpleButtonCheck.Text = "Check";
            this.simpleButtonCheck.Click += new System.EventHandler(this.simpleButtonCheck_Click);
            this.simpleButtonCheck.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCheck_HelpRequested);
            // 
            // simpleButtonWebsite
            // 
            this.simpleButtonWebsite.Location = new System.Drawing.Point(340, 113);
            this.simpleButtonWebsite.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            this.simpleButtonWebsite.Name = "simpleButtonWebsite";
            this.simpleButtonWebsite.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonWebsite.TabIndex = 9;
            this.simpleButtonWebsite.Text = "Website";
            this.simpleButtonWebsite.Click += new System.EventHandler(this.simpleButtonWebsite_Click);
            this.simpleButtonWebsite.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonWebsite_HelpRequested);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(340, 221);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(3, 9, 9, 9);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
            // 
            // marqueeProgressBarControlStatus
            // 
            this.marqueeProgressBarControlStatus.EditValue = 0;
            this.marqueeProgressBarControlStatus.Location = new System.Drawing.Point(18, 186);
            this.marqueeProgressBarControlStatus.Name = "marqueeProgressBarControlStatus";
            this.marqueeProgressBarControlStatus.Size = new System.Drawing.Size(270, 15);
            this.marqueeProgressBarControlStatus.TabIndex = 12;
            // 
            // panelIcon
            // 
            this.panelIcon.Location = new System.Drawing.Point(12, 12);
            this.panelIcon.Name = "panelIcon";
            this.panelIcon.Size = new System.Drawing.Size(32, 32);
            this.panelIcon.TabIndex = 1;
            // 
            // panelIconBuild
            // 
            this.panelIconBuild.Location = new System.Drawing.Point(18, 233);
            this.panelIconBuild.Name = "panelIconBuild";
            this.panelIconBuild.Size = new System.Drawing.Size(16, 16);
            this.panelIconBuild.TabIndex = 16;
            // 
            // separatorControlMain
            // 
            this.separatorControlMain.Location = new System.Drawing.Point(9, 53);
            this.separatorControlMain.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.separatorControlMain.Name = "separatorControlMain";
            this.separatorControlMain.Padding = new System.Windows.Forms.Padding(3);
            this.separatorControlMain.Size = new System.Drawing.Size(415, 17);
            this.separatorControlMain.TabIndex = 4;
            // 
            // simpleButtonDownload
            // 
            this.simpleButtonDownload.Location = new System.Drawing.Point(340, 142);
            this.simpleButtonDownload.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonDownload.Name = "simpleButtonDownload";
            this.simpleButtonDownload.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDownload.TabIndex = 10;
            this.simpleButtonDownload.Text = "Download";
            this.simpleButtonDownload.Click += new System.EventHandler(this.simpleButtonDownload_Click);
            this.simpleButtonDownload.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDownload_HelpRequested);
            // 
            // simpleButtonMirror
            // 
            this.simpleButtonMirror.Location = new System.Drawing.Point(340, 171);
            this.simpleButtonMirror.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonMirror.Name = "simpleButtonMirror";
            this.simpleButtonMirror.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonMirror.TabIndex = 11;
            this.simpleButtonMirror.Text = "Mirror";
            this.simpleButtonMirror.Click += new System.EventHandler(this.simpleButtonMirror_Click);
            this.simpleButtonMirror.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMirror_HelpRequested);
            // 
            // xformSoftwareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 261);
            this.Controls.Add(this.simpleButtonMirror);
            this.Controls.Add(this.simpleButtonDownload);
            this.Controls.Add(this.separatorControlMain);
            this.Controls.Add(this.panelIconBuild);
            this.Controls.Add(this.panelIcon);
            this.Controls.Add(this.labelControlDay);
            this.Controls.Add(this.marqueeProgressBarControlStatus);
            this.Controls.Add(this.labelControlDayOfYear);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonWebsite);
            this.Controls.Add(this.simpleButtonCheck);
            this.Controls.Add(this.labelControlLastCheckTime);
            this.Controls.Add(this.labelControlState);
            this.Controls.Add(this.labelControlLatestVersionDate);
            this.Controls.Add(this.labelControlCurrentVersionDate);
            this.Controls.Add(this.labelControlLatestVersionValue);
            this.Controls.Add(this.labelControlCurrentVersionValue);
            this.Controls.Add(this.labelControlLatestVersion);
            this.Controls.Add(this.labelControlCurrentVersion);
            this.Controls.Add(this.labelControlStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformSoftwareUpdate";
            this.Text = "Software Update";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformSoftwareUpdate_FormClosed);
            this.Load += new System.EventHandler(this.xformSoftwareUpdate_Load);
            this.Shown += new System.EventHandler(this.xformSoftwareUpdate_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlStatus;
        private DevExpress.XtraEditors.LabelControl labelControlCurrentVersion;
        private DevExpress.XtraEditors.LabelControl labelControlLatestVersion;
        private DevExpress.XtraEditors.LabelControl labelControlCurrentVersionValue;
        private DevExpress.XtraEditors.LabelControl labelControlLatestVersionValue;
        private DevExpress.XtraEditors.LabelControl labelControlDayOfYear;
        private DevExpress.XtraEditors.LabelControl labelControlCurrentVersionDate;
        private DevExpress.XtraEditors.LabelControl labelControlLatestVersionDate;
        private DevExpress.XtraEditors.LabelControl labelControlDay;
        private DevExpress.XtraEditors.LabelControl labelControlState;
        private DevExpress.XtraEditors.LabelControl labelControlLastCheckTime;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCheck;
        private DevExpress.XtraEditors.SimpleButton simpleButtonWebsite;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlStatus;
        private System.Windows.Forms.Panel panelIcon;
        private System.Windows.Forms.Panel panelIconBuild;
        private DevExpress.XtraEditors.SeparatorControl separatorControlMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDownload;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMirror;
    }
}
