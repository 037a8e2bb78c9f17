/*
 * Shows a fixed-size dialog where the user picks byte order, file scale and whether to write
 * header files for a GridFloat FLT export. It also shows the target path and the datamap's sample
 * count and dimensions. The three-argument constructor builds the controls, stores the FLT
 * settings object, path and datamap, then fills the combo boxes and seeds every control from the
 * FLT's current export settings. Only the OK click handler writes the choices back to the FLT
 * object, after which it closes with DialogResult.OK. Help requests on most controls show a popup
 * at the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;


namespace QUAMERA.HMES.FileFormats.Dem;

internal class xformExportFLT : XtraForm
{
    private FLT m_cFLT;

    private string m_zFilespec;

    private Datamap m_cDatamap;

    private IContainer components;

    private LabelControl labelControlStatisticsValue;

    private LabelControl labelControlFilespecValue;

    private LabelControl labelControlStatistics;

    private LabelControl labelControlFilespec;

    private LabelControl labelControlByteOrder;

    private SimpleButton simpleButtonCancel;

    private SimpleButton simpleButtonOK;

    private ComboBoxEdit comboBoxEditByteOrder;

    private CheckEdit checkEditWriteHeader;

    private GroupControl groupControlSettings;

    private GroupControl groupControlStatus;

    private LabelControl labelControlFileScale;

    private ComboBoxEdit comboBoxEditFileScale;

    /// <summary>
    /// Builds the controls only; the fields and combo lists stay unset.
    /// </summary>
    public xformExportFLT()
    {
        InitializeComponent();
    }

    public xformExportFLT(FLT cFLT, string zFilespec, Datamap cDatamap)
    {
        InitializeComponent();

        m_cFLT = cFLT;
        m_zFilespec = zFilespec;
        m_cDatamap = cDatamap;

        // Must follow InitializeComponent and the field assignments, because it reads the
        // controls, m_cFLT and m_cDatamap.
        InitializeFormContent();
    }

    private void InitializeFormContent()
    {
        // The busy cursor set here is reset to the default by the Shown handler.
        Cursor.Current = Cursors.AppStarting;
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

        ComboBoxEditx.AddRange(comboBoxEditByteOrder, FileLayout.ByteOrderList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditByteOrder);
        // The enum value is used directly as a list index, so the order of ByteOrderList must
        // match EByteOrder; for example, enum value 1 selects the second entry.
        comboBoxEditByteOrder.SelectedIndex = (int)m_cFLT.ExportByteOrder;

        ComboBoxEditx.AddRange(comboBoxEditFileScale, FileScale.Common.FileScaleList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditFileScale);
        // The same index-to-enum rule applies to FileScaleList and EFileScale.
        comboBoxEditFileScale.SelectedIndex = (int)m_cFLT.ExportFileScale;

        checkEditWriteHeader.Checked = m_cFLT.ExportDoWriteHeader;

        labelControlFilespecValue.Text = FileSystem.Filespec.Compact(m_zFilespec, labelControlFilespecValue);
        labelControlStatisticsValue.Text = QUAMERA.HMES.Properties.Resources.z_Samples +
                                           ": " +
                                           m_cDatamap.FormattedSize +
                                           "    " +
                                           QUAMERA.HMES.Properties.Resources.z_Resolution +
                                           ": " +
                                           m_cDatamap.FormattedDimensions;
    }

    private void xformExportFLT_Shown(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.Default;
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        // Casts the selected index back to the enum, relying on the same list order used when
        // seeding.
        m_cFLT.ExportByteOrder = (FileLayout.EByteOrder)comboBoxEditByteOrder.SelectedIndex;
        m_cFLT.ExportFileScale = (FileScale.Common.EFileScale)comboBoxEditFileScale.SelectedIndex;
        m_cFLT.ExportDoWriteHeader = checkEditWriteHeader.Checked;

        // Sets the result before closing so the caller sees OK.
        DialogResult = DialogResult.OK;
        Close();
    }

    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel,
            Cursor.Position);
    }

    private void comboBoxEditByteOrder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditByteOrder, QUAMERA.HMES.Properties.Resources.zFormExport_ContextHelp_ByteOrder,
            Cursor.Position);
    }

    private void comboBoxEditFileScale_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
    }

    private void checkEditWriteHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(checkEditWriteHeader, QUAMERA.HMES.Properties.Resources.zFormExport_ContextHelp_WriteHeaderFile,
            Cursor.Position);
    }

    protected override void Dispose(bool disposing)
    {
        // components is not assigned in InitializeComponent, so the null check keeps this from
        // throwing.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Every BeginInit and SuspendLayout call here is paired with an EndInit or ResumeLayout call
    /// at the end, so property changes and layout are applied as one batch.
    /// </summary>
    private void InitializeComponent()
    {
        labelControlStatisticsValue = new LabelControl();
        labelControlFilespecValue = new LabelControl();
        labelControlStatistics = new LabelControl();
        labelControlFilespec = new LabelControl();
        labelControlByteOrder = new LabelControl();
        simpleButtonCancel = new SimpleButton();
        simpleButtonOK = new SimpleButton();
        comboBoxEditByteOrder = new ComboBoxEdit();
        checkEditWriteHeader = new CheckEdit();
        groupControlSettings = new GroupControl();
        labelControlFileScale = new LabelControl();
        comboBoxEditFileScale = new ComboBoxEdit();
        groupControlStatus = new GroupControl();
        ((ISupportInitialize)comboBoxEditByteOrder.Properties).BeginInit();
        ((ISupportInitialize)checkEditWriteHeader.Properties).BeginInit();
        ((ISupportInitialize)groupControlSettings).BeginInit();
        groupControlSettings.SuspendLayout();
        ((ISupportInitialize)comboBoxEditFileScale.Properties).BeginInit();
        ((ISupportInitialize)groupControlStatus).BeginInit();
        groupControlStatus.SuspendLayout();
        SuspendLayout();
        //
        // labelControlStatisticsValue
        //
        labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlStatisticsValue.Location = new Point(80, 50);
        labelControlStatisticsValue.Name = "labelControlStatisticsValue";
        labelControlStatisticsValue.Size = new Size(293, 15);
        labelControlStatisticsValue.TabIndex = 3;
        labelControlStatisticsValue.Text = "-";
        //
        // labelControlFilespecValue
        //
        labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFilespecValue.Location = new Point(80, 29);
        labelControlFilespecValue.Margin = new Padding(3, 0, 9, 0);
        labelControlFilespecValue.Name = "labelControlFilespecValue";
        labelControlFilespecValue.Size = new Size(293, 15);
        labelControlFilespecValue.TabIndex = 1;
        labelControlFilespecValue.Text = "-";
        //
        // labelControlStatistics
        //
        labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlStatistics.Location = new Point(14, 50);
        labelControlStatistics.Margin = new Padding(3, 3, 3, 0);
        labelControlStatistics.Name = "labelControlStatistics";
        labelControlStatistics.Size = new Size(60, 15);
        labelControlStatistics.TabIndex = 2;
        labelControlStatistics.Text = "Statistics:";
        //
        // labelControlFilespec
        //
        labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFilespec.Location = new Point(14, 29);
        labelControlFilespec.Margin = new Padding(12, 9, 3, 3);
        labelControlFilespec.Name = "labelControlFilespec";
        labelControlFilespec.Size = new Size(60, 15);
        labelControlFilespec.TabIndex = 0;
        labelControlFilespec.Text = "Filespec:";
        //
        // labelControlByteOrder
        //
        labelControlByteOrder.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlByteOrder.Location = new Point(14, 32);
        labelControlByteOrder.Margin = new Padding(12, 12, 3, 3);
        labelControlByteOrder.Name = "labelControlByteOrder";
        labelControlByteOrder.Size = new Size(80, 15);
        labelControlByteOrder.TabIndex = 0;
        labelControlByteOrder.Text = "Byte order:";
        //
        // simpleButtonCancel
        //
        simpleButtonCancel.Location = new Point(432, 41);
        simpleButtonCancel.Name = "simpleButtonCancel";
        simpleButtonCancel.Size = new Size(75, 23);
        simpleButtonCancel.TabIndex = 1;
        simpleButtonCancel.Text = "Cancel";
        simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
        //
        // simpleButtonOK
        //
        simpleButtonOK.Location = new Point(432, 12);
        simpleButtonOK.Name = "simpleButtonOK";
        simpleButtonOK.Size = new Size(75, 23);
        simpleButtonOK.TabIndex = 0;
        simpleButtonOK.Text = "OK";
        simpleButtonOK.Click += simpleButtonOK_Click;
        simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
        //
        // comboBoxEditByteOrder
        //
        comboBoxEditByteOrder.Location = new Point(100, 30);
        comboBoxEditByteOrder.Name = "comboBoxEditByteOrder";
        comboBoxEditByteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        comboBoxEditByteOrder.Size = new Size(115, 20);
        comboBoxEditByteOrder.TabIndex = 1;
        comboBoxEditByteOrder.HelpRequested += comboBoxEditByteOrder_HelpRequested;
        //
        // checkEditWriteHeader
        //
        checkEditWriteHeader.Location = new Point(14, 82);
        checkEditWriteHeader.Name = "checkEditWriteHeader";
        checkEditWriteHeader.Properties.Caption = "Save .hdr .prj header property files";
        checkEditWriteHeader.Size = new Size(201, 20);
        checkEditWriteHeader.TabIndex = 4;
        checkEditWriteHeader.HelpRequested += checkEditWriteHeader_HelpRequested;
        //
        // groupControlSettings
        //
        groupControlSettings.Controls.Add(labelControlFileScale);
        groupControlSettings.Controls.Add(comboBoxEditFileScale);
        groupControlSettings.Controls.Add(labelControlByteOrder);
        groupControlSettings.Controls.Add(comboBoxEditByteOrder);
        groupControlSettings.Controls.Add(checkEditWriteHeader);
        groupControlSettings.Location = new Point(12, 12);
        groupControlSettings.Name = "groupControlSettings";
        groupControlSettings.Size = new Size(384, 308);
        groupControlSettings.TabIndex = 2;
        groupControlSettings.Text = "Settings";
        //
        // labelControlFileScale
        //
        labelControlFileScale.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFileScale.Location = new Point(14, 58);
        labelControlFileScale.Margin = new Padding(12, 12, 3, 3);
        labelControlFileScale.Name = "labelControlFileScale";
        labelControlFileScale.Size = new Size(80, 15);
        labelControlFileScale.TabIndex = 2;
        labelControlFileScale.Text = "File scale:";
        //
        // comboBoxEditFileScale
        //
        comboBoxEditFileScale.Location = new Point(100, 56);
        comboBoxEditFileScale.Name = "comboBoxEditFileScale";
        comboBoxEditFileScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        comboBoxEditFileScale.Size = new Size(115, 20);
        comboBoxEditFileScale.TabIndex = 3;
        comboBoxEditFileScale.HelpRequested += comboBoxEditFileScale_HelpRequested;
        //
        // groupControlStatus
        //
        groupControlStatus.Controls.Add(labelControlStatisticsValue);
        groupControlStatus.Controls.Add(labelControlFilespec);
        groupControlStatus.Controls.Add(labelControlFilespecValue);
        groupControlStatus.Controls.Add(labelControlStatistics);
        groupControlStatus.Location = new Point(12, 326);
        groupControlStatus.Name = "groupControlStatus";
        groupControlStatus.Size = new Size(384, 79);
        groupControlStatus.TabIndex = 3;
        groupControlStatus.Text = "Status";
        //
        // xformExportFLT
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(519, 417);
        Controls.Add(groupControlStatus);
        Controls.Add(groupControlSettings);
        Controls.Add(simpleButtonCancel);
        Controls.Add(simpleButtonOK);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = "xformExportFLT";
        Text = "Export GridFloat FLT DEM";
        Shown += xformExportFLT_Shown;
        ((ISupportInitialize)comboBoxEditByteOrder.Properties).EndInit();
        ((ISupportInitialize)checkEditWriteHeader.Properties).EndInit();
        ((ISupportInitialize)groupControlSettings).EndInit();
        groupControlSettings.ResumeLayout(false);
        ((ISupportInitialize)comboBoxEditFileScale.Properties).EndInit();
        ((ISupportInitialize)groupControlStatus).EndInit();
        groupControlStatus.ResumeLayout(false);
        ResumeLayout(false);
    }
}
