namespace QUAMERA.HMES.FileFormats.Mesh
{
  partial class xformImportOBJ
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(
      bool disposing)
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
      this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
      this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
      this.labelControlCommentValue = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.checkEditRotateOrigin = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditSwapYZAxis = new DevExpress.XtraEditors.CheckEdit();
      this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
      this.labelControlDimensionsValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlObjectNameValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTrianglesValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlObjectName = new DevExpress.XtraEditors.LabelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControlSTLFormat = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTriangles = new DevExpress.XtraEditors.LabelControl();
      this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditRotateOrigin.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditSwapYZAxis.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
      this.groupControlSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
      this.groupControlStatus.SuspendLayout();
      this.SuspendLayout();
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
      // labelControlCommentValue
      // 
      this.labelControlCommentValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlCommentValue.Location = new System.Drawing.Point(100, 32);
      this.labelControlCommentValue.Name = "labelControlCommentValue";
      this.labelControlCommentValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlCommentValue.TabIndex = 1;
      this.labelControlCommentValue.Text = "-";
      this.labelControlCommentValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelControlCommentValue_HelpRequested);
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
      // checkEditRotateOrigin
      // 
      this.checkEditRotateOrigin.Location = new System.Drawing.Point(14, 128);
      this.checkEditRotateOrigin.Name = "checkEditRotateOrigin";
      this.checkEditRotateOrigin.Properties.Caption = "Rotate mesh origin";
      this.checkEditRotateOrigin.Size = new System.Drawing.Size(120, 20);
      this.checkEditRotateOrigin.TabIndex = 8;
      this.checkEditRotateOrigin.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditRotateOrigin_HelpRequested);
      // 
      // checkEditSwapYZAxis
      // 
      this.checkEditSwapYZAxis.Location = new System.Drawing.Point(14, 153);
      this.checkEditSwapYZAxis.Name = "checkEditSwapYZAxis";
      this.checkEditSwapYZAxis.Properties.Caption = "Swap Y and Z axis";
      this.checkEditSwapYZAxis.Size = new System.Drawing.Size(120, 20);
      this.checkEditSwapYZAxis.TabIndex = 9;
      this.checkEditSwapYZAxis.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditSwapYZAxis_HelpRequested);
      // 
      // groupControlSettings
      // 
      this.groupControlSettings.Controls.Add(this.labelControlDimensionsValue);
      this.groupControlSettings.Controls.Add(this.labelControlObjectNameValue);
      this.groupControlSettings.Controls.Add(this.labelControlTrianglesValue);
      this.groupControlSettings.Controls.Add(this.labelControlObjectName);
      this.groupControlSettings.Controls.Add(this.labelControl1);
      this.groupControlSettings.Controls.Add(this.labelControlSTLFormat);
      this.groupControlSettings.Controls.Add(this.labelControlTriangles);
      this.groupControlSettings.Controls.Add(this.labelControlCommentValue);
      this.groupControlSettings.Controls.Add(this.checkEditSwapYZAxis);
      this.groupControlSettings.Controls.Add(this.checkEditRotateOrigin);
      this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
      this.groupControlSettings.Name = "groupControlSettings";
      this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
      this.groupControlSettings.TabIndex = 2;
      this.groupControlSettings.Text = "Settings";
      // 
      // labelControlDimensionsValue
      // 
      this.labelControlDimensionsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlDimensionsValue.Location = new System.Drawing.Point(100, 104);
      this.labelControlDimensionsValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
      this.labelControlDimensionsValue.Name = "labelControlDimensionsValue";
      this.labelControlDimensionsValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlDimensionsValue.TabIndex = 7;
      this.labelControlDimensionsValue.Text = "-";
      this.labelControlDimensionsValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelControlDimensionsValue_HelpRequested);
      // 
      // labelControlObjectNameValue
      // 
      this.labelControlObjectNameValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlObjectNameValue.Location = new System.Drawing.Point(100, 56);
      this.labelControlObjectNameValue.Name = "labelControlObjectNameValue";
      this.labelControlObjectNameValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlObjectNameValue.TabIndex = 3;
      this.labelControlObjectNameValue.Text = "-";
      this.labelControlObjectNameValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelControlObjectNameValue_HelpRequested);
      // 
      // labelControlTrianglesValue
      // 
      this.labelControlTrianglesValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlTrianglesValue.Location = new System.Drawing.Point(100, 80);
      this.labelControlTrianglesValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
      this.labelControlTrianglesValue.Name = "labelControlTrianglesValue";
      this.labelControlTrianglesValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlTrianglesValue.TabIndex = 5;
      this.labelControlTrianglesValue.Text = "-";
      this.labelControlTrianglesValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelControlTrianglesValue_HelpRequested);
      // 
      // labelControlObjectName
      // 
      this.labelControlObjectName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlObjectName.Location = new System.Drawing.Point(14, 56);
      this.labelControlObjectName.Name = "labelControlObjectName";
      this.labelControlObjectName.Size = new System.Drawing.Size(80, 15);
      this.labelControlObjectName.TabIndex = 2;
      this.labelControlObjectName.Text = "Object name:";
      // 
      // labelControl1
      // 
      this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControl1.Location = new System.Drawing.Point(14, 104);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(80, 15);
      this.labelControl1.TabIndex = 6;
      this.labelControl1.Text = "Dimensions:";
      // 
      // labelControlSTLFormat
      // 
      this.labelControlSTLFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlSTLFormat.Location = new System.Drawing.Point(14, 32);
      this.labelControlSTLFormat.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
      this.labelControlSTLFormat.Name = "labelControlSTLFormat";
      this.labelControlSTLFormat.Size = new System.Drawing.Size(80, 15);
      this.labelControlSTLFormat.TabIndex = 0;
      this.labelControlSTLFormat.Text = "Comment:";
      // 
      // labelControlTriangles
      // 
      this.labelControlTriangles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlTriangles.Location = new System.Drawing.Point(14, 80);
      this.labelControlTriangles.Name = "labelControlTriangles";
      this.labelControlTriangles.Size = new System.Drawing.Size(80, 15);
      this.labelControlTriangles.TabIndex = 4;
      this.labelControlTriangles.Text = "Triangles:";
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
      // xformImportOBJ
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(519, 417);
      this.Controls.Add(this.groupControlStatus);
      this.Controls.Add(this.groupControlSettings);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "xformImportOBJ";
      this.Text = "Import Alias OBJ";
      this.Shown += new System.EventHandler(this.xformImportOBJ_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditRotateOrigin.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditSwapYZAxis.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
      this.groupControlSettings.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
      this.groupControlStatus.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
    private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
    private DevExpress.XtraEditors.LabelControl labelControlStatistics;
    private DevExpress.XtraEditors.LabelControl labelControlFilespec;
    private DevExpress.XtraEditors.LabelControl labelControlCommentValue;
    private DevExpress.XtraEditors.CheckEdit checkEditSwapYZAxis;
    private DevExpress.XtraEditors.CheckEdit checkEditRotateOrigin;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.GroupControl groupControlSettings;
    private DevExpress.XtraEditors.GroupControl groupControlStatus;
    private DevExpress.XtraEditors.LabelControl labelControlSTLFormat;
    private DevExpress.XtraEditors.LabelControl labelControlObjectNameValue;
    private DevExpress.XtraEditors.LabelControl labelControlObjectName;
    private DevExpress.XtraEditors.LabelControl labelControlDimensionsValue;
    private DevExpress.XtraEditors.LabelControl labelControlTrianglesValue;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControlTriangles;
  }
}
