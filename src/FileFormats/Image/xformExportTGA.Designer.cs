using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace QUAMERA.HMES.FileFormats.Image
{
    partial class xformExportTGA : DevExpress.XtraEditors.XtraForm
    {
        #region Form Controls

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl labelControlSource;
        private DevExpress.XtraEditors.LabelControl labelControlFormat;
        private DevExpress.XtraEditors.LabelControl labelControlOrientation;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        private DevExpress.XtraEditors.CheckEdit checkEditEnhanced;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOrientation;
        /// <summary>
        /// This list is rebuilt whenever the format changes, and its selected index is cast
        /// straight to a color component, so item order must stay grayscale, red, green, blue,
        /// alpha.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorSource;
        /// <summary>
        /// Indexes 0 to 5 map to the color formats in the change handler, so the order of
        /// TGAExportColorFormatList must match; index 2 is Grayscale16, the startup format.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorFormat;
        private DevExpress.XtraEditors.LabelControl labelControlAuthorComments;
        private DevExpress.XtraEditors.LabelControl labelControlAuthorName;
        private DevExpress.XtraEditors.TextEdit textEditAuthorComments;
        private DevExpress.XtraEditors.TextEdit textEditAuthorName;

        #endregion
        #region Constructors

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null test covers forms that never registered a component container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last and also disposes the child controls added to Controls.
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.labelControlSource = new LabelControl();
            this.labelControlFormat = new LabelControl();
            this.labelControlOrientation = new LabelControl();
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.groupControlSettings = new GroupControl();
            this.labelControlAuthorComments = new LabelControl();
            this.labelControlAuthorName = new LabelControl();
            this.textEditAuthorComments = new TextEdit();
            this.textEditAuthorName = new TextEdit();
            this.checkEditEnhanced = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditOrientation = new ComboBoxEdit();
            this.comboBoxEditColorSource = new ComboBoxEdit();
            this.comboBoxEditColorFormat = new ComboBoxEdit();
            this.groupControlStatus = new GroupControl();
            this.labelControlStatisticsValue = new LabelControl();
            this.labelControlFilespec = new LabelControl();
            this.labelControlFilespecValue = new LabelControl();
            this.labelControlStatistics = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnhanced.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrientation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            this.SuspendLayout();
            this.labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSource.Location = new System.Drawing.Point(14, 58);
            this.labelControlSource.Name = "labelControlSource";
            this.labelControlSource.Size = new System.Drawing.Size(80, 15);
            this.labelControlSource.TabIndex = 2;
            this.labelControlSource.Text = "Source:";
            this.labelControlFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFormat.Location = new System.Drawing.Point(14, 32);
            this.labelControlFormat.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlFormat.Name = "labelControlFormat";
            this.labelControlFormat.Size = new System.Drawing.Size(80, 15);
            this.labelControlFormat.TabIndex = 0;
            this.labelControlFormat.Text = "Format:";
            this.labelControlOrientation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOrientation.Location = new System.Drawing.Point(14, 84);
            this.labelControlOrientation.Name = "labelControlOrientation";
            this.labelControlOrientation.Size = new System.Drawing.Size(80, 15);
            this.labelControlOrientation.TabIndex = 4;
            this.labelControlOrientation.Text = "Orientation:";
            this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
            this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
            this.groupControlSettings.Controls.Add(this.labelControlAuthorComments);
            this.groupControlSettings.Controls.Add(this.labelControlAuthorName);
            this.groupControlSettings.Controls.Add(this.textEditAuthorComments);
            this.groupControlSettings.Controls.Add(this.textEditAuthorName);
            this.groupControlSettings.Controls.Add(this.checkEditEnhanced);
            this.groupControlSettings.Controls.Add(this.labelControlFormat);
            this.groupControlSettings.Controls.Add(this.labelControlSource);
            this.groupControlSettings.Controls.Add(this.comboBoxEditOrientation);
            this.groupControlSettings.Controls.Add(this.labelControlOrientation);
            this.groupControlSettings.Controls.Add(this.comboBoxEditColorSource);
            this.groupControlSettings.Controls.Add(this.comboBoxEditColorFormat);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            this.labelControlAuthorComments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAuthorComments.Location = new System.Drawing.Point(14, 162);
            this.labelControlAuthorComments.Name = "labelControlAuthorComments";
            this.labelControlAuthorComments.Size = new System.Drawing.Size(80, 15);
            this.labelControlAuthorComments.TabIndex = 9;
            this.labelControlAuthorComments.Text = "Comments:";
            this.labelControlAuthorName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAuthorName.Location = new System.Drawing.Point(14, 136);
            this.labelControlAuthorName.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlAuthorName.Name = "labelControlAuthorName";
            this.labelControlAuthorName.Size = new System.Drawing.Size(80, 15);
            this.labelControlAuthorName.TabIndex = 7;
            this.labelControlAuthorName.Text = "Author:";
            this.textEditAuthorComments.Location = new System.Drawing.Point(100, 159);
            this.textEditAuthorComments.Name = "textEditAuthorComments";
            this.textEditAuthorComments.Size = new System.Drawing.Size(270, 20);
            this.textEditAuthorComments.TabIndex = 10;
            this.textEditAuthorName.Location = new System.Drawing.Point(100, 134);
            this.textEditAuthorName.Name = "textEditAuthorName";
            this.textEditAuthorName.Size = new System.Drawing.Size(200, 20);
            this.textEditAuthorName.TabIndex = 8;
            this.checkEditEnhanced.Location = new System.Drawing.Point(100, 108);
            this.checkEditEnhanced.Name = "checkEditEnhanced";
            this.checkEditEnhanced.Properties.Caption = "Enhanced 2.0 format";
            this.checkEditEnhanced.Size = new System.Drawing.Size(170, 20);
            this.checkEditEnhanced.TabIndex = 6;
            this.checkEditEnhanced.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditEnhanced_HelpRequested);
            this.comboBoxEditOrientation.Location = new System.Drawing.Point(100, 82);
            this.comboBoxEditOrientation.Name = "comboBoxEditOrientation";
            this.comboBoxEditOrientation.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.comboBoxEditOrientation.Size = new System.Drawing.Size(170, 20);
            this.comboBoxEditOrientation.TabIndex = 5;
            this.comboBoxEditOrientation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditOrientation_HelpRequested);
            this.comboBoxEditColorSource.Location = new System.Drawing.Point(100, 56);
            this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
            this.comboBoxEditColorSource.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            }); this.comboBoxEditColorSource.Size = new System.Drawing.Size(170, 20);
            this.comboBoxEditColorSource.TabIndex = 3;
            this.comboBoxEditColorSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditColorSource_SelectedIndexChanged);
            this.comboBoxEditColorSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorSource_HelpRequested);
            this.comboBoxEditColorFormat.Location = new System.Drawing.Point(100, 30);
            this.comboBoxEditColorFormat.Name = "comboBoxEditColorFormat";
            this.comboBoxEditColorFormat.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.comboBoxEditColorFormat.Size = new System.Drawing.Size(170, 20);
            this.comboBoxEditColorFormat.TabIndex = 1;
            this.comboBoxEditColorFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditColorFormat_SelectedIndexChanged);
            this.comboBoxEditColorFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorFormat_HelpRequested);
            this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
            this.groupControlStatus.Controls.Add(this.labelControlFilespec);
            this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
            this.groupControlStatus.Controls.Add(this.labelControlStatistics);
            this.groupControlStatus.Location = new System.Drawing.Point(12, 326);
            this.groupControlStatus.Name = "groupControlStatus";
            this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
            this.groupControlStatus.TabIndex = 3;
            this.groupControlStatus.Text = "Status";
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlStatisticsValue.TabIndex = 3;
            this.labelControlStatisticsValue.Text = "-";
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            this.labelControlFilespec.TabIndex = 0;
            this.labelControlFilespec.Text = "Filespec:";
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlFilespecValue.TabIndex = 1;
            this.labelControlFilespecValue.Text = "-";
            this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            this.labelControlStatistics.TabIndex = 2;
            this.labelControlStatistics.Text = "Statistics:";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformExportTGA";
            this.Text = "Export Targa TGA";
            this.Shown += new System.EventHandler(xformExportTGA_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnhanced.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrientation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
