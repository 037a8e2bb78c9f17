/*
 * Shows a fixed-size dialog that summarizes a BT terrain file before import, so the user can
 * confirm with OK or back out with Cancel. The two-argument constructor stores the terrain object
 * and file path, builds the controls, and then fills the labels. The Settings group shows width,
 * length, data type and file version. The Status group shows the compacted path and the file
 * statistics. A busy cursor is set during the fill and reset when the form is first shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;

using Resx = QUAMERA.HMES.Properties.Resources;

namespace QUAMERA.HMES.FileFormats.Dem;

internal class xformImportBT : XtraForm
{
    /// <summary>
    /// Supplies Width, Length, ImportDataType and FileVersion for the Settings labels; it stays
    /// null when the parameterless constructor is used.
    /// </summary>
    private BT m_cBT;

    /// <summary>
    /// Path of the imported file, shown compacted and also used to read file information.
    /// </summary>
    private string m_zFilespec;

    private System.ComponentModel.IContainer components = null;

    private LabelControl labelControlStatisticsValue;

    private LabelControl labelControlFilespecValue;

    private LabelControl labelControlStatistics;

    private LabelControl labelControlFilespec;

    private LabelControl labelControlWidthValue;

    private LabelControl labelControlWidth;

    private LabelControl labelControlLength;

    private LabelControl labelControlLengthValue;

    private LabelControl labelControlDataType;

    private LabelControl labelControlFileVersionValue;

    private LabelControl labelControlFileVersion;

    private LabelControl labelControlDataTypeValue;

    private SimpleButton simpleButtonCancel;

    private SimpleButton simpleButtonOK;

    private GroupControl groupControlSettings;

    private GroupControl groupControlStatus;

    /// <summary>
    /// The value labels keep their designer text of a dash, since InitializeFormContent is not
    /// called here.
    /// </summary>
    public xformImportBT()
    {
        InitializeComponent();
    }

    public xformImportBT(BT cBT, string zFilespec)
    {
        InitializeComponent();
        m_cBT = cBT;
        m_zFilespec = zFilespec;
        // Must run after InitializeComponent, which creates the labels it writes, and after both
        // fields are set, since it reads them.
        InitializeFormContent();
    }

    private void InitializeFormContent()
    {
        // The app-starting cursor stays until xformImportBT_Shown restores the default.
        Cursor.Current = Cursors.AppStarting;
        this.SetFixedDialogHelpProperties();
        this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        labelControlWidthValue.Text = Convert.ToString(m_cBT.Width);
        labelControlLengthValue.Text = Convert.ToString(m_cBT.Length);
        // The enum value cast to int indexes the name list, so list order must match the enum; for
        // example, value 1 picks the second entry.
        labelControlDataTypeValue.Text = BT.BTDataTypeList[(int)m_cBT.ImportDataType];
        labelControlFileVersionValue.Text = BT.BTFileVersionList[(int)m_cBT.FileVersion];
        labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
        labelControlStatisticsValue.Text = Filex.GetFileInformation(m_zFilespec).JoinWithDash(Stringx.FormatDimensions(m_cBT.Width, m_cBT.Length));
    }

    private void xformImportBT_Shown(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.Default;
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        // Setting DialogResult before Close lets the ShowDialog caller see OK.
        base.DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Each HelpRequested handler shows a resource-string popup at the mouse position.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonOK, Resx.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel, Resx.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void labelWidthValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlWidthValue, Resx.zForm_ContextHelp_DatamapWidth, Cursor.Position);
    }

    private void labelLengthValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlLengthValue, Resx.zForm_ContextHelp_DatamapLength, Cursor.Position);
    }

    private void labelDataTypeValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlDataTypeValue, Resx.zFormImport_ContextHelp_DataType, Cursor.Position);
    }

    private void labelVersionValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlFileVersionValue, Resx.zForm_ContextHelp_FileVersion, Cursor.Position);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
        this.labelControlDataTypeValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFileVersionValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFileVersion = new DevExpress.XtraEditors.LabelControl();
        this.labelControlWidthValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
        this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
        this.labelControlLengthValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlDataType = new DevExpress.XtraEditors.LabelControl();
        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
        this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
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
        // labelControlDataTypeValue
        // 
        this.labelControlDataTypeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlDataTypeValue.Location = new System.Drawing.Point(100, 101);
        this.labelControlDataTypeValue.Name = "labelControlDataTypeValue";
        this.labelControlDataTypeValue.Size = new System.Drawing.Size(270, 15);
        this.labelControlDataTypeValue.TabIndex = 7;
        this.labelControlDataTypeValue.Text = "-";
        this.labelControlDataTypeValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelDataTypeValue_HelpRequested);
        // 
        // labelControlFileVersionValue
        // 
        this.labelControlFileVersionValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlFileVersionValue.Location = new System.Drawing.Point(100, 32);
        this.labelControlFileVersionValue.Name = "labelControlFileVersionValue";
        this.labelControlFileVersionValue.Size = new System.Drawing.Size(270, 15);
        this.labelControlFileVersionValue.TabIndex = 1;
        this.labelControlFileVersionValue.Text = "-";
        this.labelControlFileVersionValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelVersionValue_HelpRequested);
        // 
        // labelControlFileVersion
        // 
        this.labelControlFileVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlFileVersion.Location = new System.Drawing.Point(14, 32);
        this.labelControlFileVersion.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
        this.labelControlFileVersion.Name = "labelControlFileVersion";
        this.labelControlFileVersion.Size = new System.Drawing.Size(80, 15);
        this.labelControlFileVersion.TabIndex = 0;
        this.labelControlFileVersion.Text = "File version:";
        // 
        // labelControlWidthValue
        // 
        this.labelControlWidthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlWidthValue.Location = new System.Drawing.Point(100, 55);
        this.labelControlWidthValue.Name = "labelControlWidthValue";
        this.labelControlWidthValue.Size = new System.Drawing.Size(270, 15);
        this.labelControlWidthValue.TabIndex = 3;
        this.labelControlWidthValue.Text = "-";
        this.labelControlWidthValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelWidthValue_HelpRequested);
        // 
        // labelControlWidth
        // 
        this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlWidth.Location = new System.Drawing.Point(14, 55);
        this.labelControlWidth.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
        this.labelControlWidth.Name = "labelControlWidth";
        this.labelControlWidth.Size = new System.Drawing.Size(80, 15);
        this.labelControlWidth.TabIndex = 2;
        this.labelControlWidth.Text = "Width:";
        // 
        // labelControlLength
        // 
        this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlLength.Location = new System.Drawing.Point(14, 78);
        this.labelControlLength.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
        this.labelControlLength.Name = "labelControlLength";
        this.labelControlLength.Size = new System.Drawing.Size(80, 15);
        this.labelControlLength.TabIndex = 4;
        this.labelControlLength.Text = "Length:";
        // 
        // labelControlLengthValue
        // 
        this.labelControlLengthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlLengthValue.Location = new System.Drawing.Point(100, 78);
        this.labelControlLengthValue.Name = "labelControlLengthValue";
        this.labelControlLengthValue.Size = new System.Drawing.Size(270, 15);
        this.labelControlLengthValue.TabIndex = 5;
        this.labelControlLengthValue.Text = "-";
        this.labelControlLengthValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelLengthValue_HelpRequested);
        // 
        // labelControlDataType
        // 
        this.labelControlDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlDataType.Location = new System.Drawing.Point(14, 101);
        this.labelControlDataType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
        this.labelControlDataType.Name = "labelControlDataType";
        this.labelControlDataType.Size = new System.Drawing.Size(80, 15);
        this.labelControlDataType.TabIndex = 6;
        this.labelControlDataType.Text = "Data type:";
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
        this.groupControlSettings.Controls.Add(this.labelControlDataTypeValue);
        this.groupControlSettings.Controls.Add(this.labelControlFileVersion);
        this.groupControlSettings.Controls.Add(this.labelControlFileVersionValue);
        this.groupControlSettings.Controls.Add(this.labelControlDataType);
        this.groupControlSettings.Controls.Add(this.labelControlLengthValue);
        this.groupControlSettings.Controls.Add(this.labelControlWidthValue);
        this.groupControlSettings.Controls.Add(this.labelControlLength);
        this.groupControlSettings.Controls.Add(this.labelControlWidth);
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
        // xformImportBT
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(519, 417);
        this.Controls.Add(this.groupControlStatus);
        this.Controls.Add(this.groupControlSettings);
        this.Controls.Add(this.simpleButtonCancel);
        this.Controls.Add(this.simpleButtonOK);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = "xformImportBT";
        this.Text = "Import BT Binary Terrain";
        this.Shown += new System.EventHandler(this.xformImportBT_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
        this.groupControlSettings.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
        this.groupControlStatus.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
