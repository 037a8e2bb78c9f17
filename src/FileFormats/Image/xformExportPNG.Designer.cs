using System.ComponentModel;

namespace QUAMERA.HMES.FileFormats.Image;

internal partial class xformExportPNG
{
    //XtraForm overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    //Required by the Designer
    private IContainer components;

    //NOTE: The following procedure is required by the Designer
    //It can be modified using the Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponent()
    {
        labelControlSource = new DevExpress.XtraEditors.LabelControl();
        labelControlFormat = new DevExpress.XtraEditors.LabelControl();
        labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
        labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
        labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
        labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
        simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        comboBoxEditColorFormat = new DevExpress.XtraEditors.ComboBoxEdit();
        comboBoxEditColorSource = new DevExpress.XtraEditors.ComboBoxEdit();
        groupControlSettings = new DevExpress.XtraEditors.GroupControl();
        labelControlImageAPI = new DevExpress.XtraEditors.LabelControl();
        labelControlValidate = new DevExpress.XtraEditors.LabelControl();
        groupControlStatus = new DevExpress.XtraEditors.GroupControl();
        ((ISupportInitialize)comboBoxEditColorFormat.Properties).BeginInit();
        ((ISupportInitialize)comboBoxEditColorSource.Properties).BeginInit();
        ((ISupportInitialize)groupControlSettings).BeginInit();
        groupControlSettings.SuspendLayout();
        ((ISupportInitialize)groupControlStatus).BeginInit();
        groupControlStatus.SuspendLayout();
        SuspendLayout();
        //
        //labelControlSource
        //
        labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlSource.Location = new System.Drawing.Point(14, 57);
        labelControlSource.Name = "labelControlSource";
        labelControlSource.Size = new System.Drawing.Size(80, 15);
        labelControlSource.TabIndex = 2;
        labelControlSource.Text = "Source:";
        //
        //labelControlFormat
        //
        labelControlFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlFormat.Location = new System.Drawing.Point(14, 32);
        labelControlFormat.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
        labelControlFormat.Name = "labelControlFormat";
        labelControlFormat.Size = new System.Drawing.Size(80, 15);
        labelControlFormat.TabIndex = 0;
        labelControlFormat.Text = "Format:";
        //
        //labelControlStatisticsValue
        //
        labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
        labelControlStatisticsValue.Name = "labelControlStatisticsValue";
        labelControlStatisticsValue.Size = new System.Drawing.Size(294, 15);
        labelControlStatisticsValue.TabIndex = 3;
        labelControlStatisticsValue.Text = "-";
        //
        //labelControlFilespecValue
        //
        labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
        labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
        labelControlFilespecValue.Name = "labelControlFilespecValue";
        labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
        labelControlFilespecValue.TabIndex = 1;
        labelControlFilespecValue.Text = "-";
        //
        //labelControlStatistics
        //
        labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlStatistics.Location = new System.Drawing.Point(14, 50);
        labelControlStatistics.Name = "labelControlStatistics";
        labelControlStatistics.Size = new System.Drawing.Size(60, 15);
        labelControlStatistics.TabIndex = 2;
        labelControlStatistics.Text = "Statistics:";
        //
        //labelControlFilespec
        //
        labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlFilespec.Location = new System.Drawing.Point(14, 29);
        labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
        labelControlFilespec.Name = "labelControlFilespec";
        labelControlFilespec.Size = new System.Drawing.Size(60, 15);
        labelControlFilespec.TabIndex = 0;
        labelControlFilespec.Text = "Filespec:";
        //
        //simpleButtonCancel
        //
        simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
        simpleButtonCancel.Name = "simpleButtonCancel";
        simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        simpleButtonCancel.TabIndex = 1;
        simpleButtonCancel.Text = "Cancel";
        simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
        //
        //simpleButtonOK
        //
        simpleButtonOK.Location = new System.Drawing.Point(432, 12);
        simpleButtonOK.Name = "simpleButtonOK";
        simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        simpleButtonOK.TabIndex = 0;
        simpleButtonOK.Text = "OK";
        simpleButtonOK.Click += simpleButtonOK_Click;
        simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
        //
        //comboBoxEditColorFormat
        //
        comboBoxEditColorFormat.Location = new System.Drawing.Point(100, 30);
        comboBoxEditColorFormat.Name = "comboBoxEditColorFormat";
        comboBoxEditColorFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        comboBoxEditColorFormat.Size = new System.Drawing.Size(160, 20);
        comboBoxEditColorFormat.TabIndex = 1;
        comboBoxEditColorFormat.SelectedIndexChanged += comboBoxEditColorFormat_SelectedIndexChanged;
        comboBoxEditColorFormat.HelpRequested += comboBoxEditColorFormat_HelpRequested;
        //
        //comboBoxEditColorSource
        //
        comboBoxEditColorSource.Location = new System.Drawing.Point(100, 56);
        comboBoxEditColorSource.Name = "comboBoxEditColorSource";
        comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        comboBoxEditColorSource.Size = new System.Drawing.Size(160, 20);
        comboBoxEditColorSource.TabIndex = 3;
        comboBoxEditColorSource.HelpRequested += comboBoxEditColorSource_HelpRequested;
        //
        //groupControlSettings
        //
        groupControlSettings.Controls.Add(labelControlImageAPI);
        groupControlSettings.Controls.Add(labelControlValidate);
        groupControlSettings.Controls.Add(labelControlFormat);
        groupControlSettings.Controls.Add(labelControlSource);
        groupControlSettings.Controls.Add(comboBoxEditColorFormat);
        groupControlSettings.Controls.Add(comboBoxEditColorSource);
        groupControlSettings.Location = new System.Drawing.Point(12, 12);
        groupControlSettings.Name = "groupControlSettings";
        groupControlSettings.Size = new System.Drawing.Size(384, 308);
        groupControlSettings.TabIndex = 2;
        groupControlSettings.Text = "Settings";
        //
        //labelControlImageAPI
        //
        labelControlImageAPI.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlImageAPI.Location = new System.Drawing.Point(14, 279);
        labelControlImageAPI.Margin = new System.Windows.Forms.Padding(12, 12, 3, 12);
        labelControlImageAPI.Name = "labelControlImageAPI";
        labelControlImageAPI.Size = new System.Drawing.Size(355, 15);
        labelControlImageAPI.TabIndex = 5;
        labelControlImageAPI.Text = "-";
        //
        //labelControlValidate
        //
        labelControlValidate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlValidate.Location = new System.Drawing.Point(14, 87);
        labelControlValidate.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
        labelControlValidate.Name = "labelControlValidate";
        labelControlValidate.Size = new System.Drawing.Size(360, 15);
        labelControlValidate.TabIndex = 4;
        labelControlValidate.Text = "-";
        //
        //groupControlStatus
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
        //xformExportPNG
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(519, 417);
        Controls.Add(groupControlStatus);
        Controls.Add(groupControlSettings);
        Controls.Add(simpleButtonCancel);
        Controls.Add(simpleButtonOK);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Name = "xformExportPNG";
        Text = "Export PNG";
        Shown += xformExportPNG_Shown;
        ((ISupportInitialize)comboBoxEditColorFormat.Properties).EndInit();
        ((ISupportInitialize)comboBoxEditColorSource.Properties).EndInit();
        ((ISupportInitialize)groupControlSettings).EndInit();
        groupControlSettings.ResumeLayout(false);
        ((ISupportInitialize)groupControlStatus).EndInit();
        groupControlStatus.ResumeLayout(false);
        ResumeLayout(false);
    }

    private DevExpress.XtraEditors.LabelControl labelControlSource;
    private DevExpress.XtraEditors.LabelControl labelControlFormat;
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
    private DevExpress.XtraEditors.LabelControl labelControlValidate;
    private DevExpress.XtraEditors.LabelControl labelControlImageAPI;
}
