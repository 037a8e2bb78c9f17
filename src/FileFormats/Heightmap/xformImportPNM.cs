/*
 * Shows a modal dialog describing a PNM image that has already been loaded, and lets the user
 * choose which color component to import from it. The two-argument constructor stores the image
 * and its path, builds the controls and then fills them from the image's format, data type,
 * comment and size. The only value written back is ImportColorSource, set from the color-source
 * combo when OK is clicked. The wait cursor set while filling the controls is reset when the form
 * is first shown.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.FileFormats.Heightmap;

internal class xformImportPNM : XtraForm
{
    /// <summary>
    /// The loaded image; every control reads from it, and it is written to only in the OK handler.
    /// </summary>
    private PNM m_cPNM;

    /// <summary>
    /// Path of the imported file, used for the path label and for the file information in the
    /// statistics line.
    /// </summary>
    private string m_zFilespec;

    private System.ComponentModel.IContainer components;

    private LabelControl labelControlColorSource;

    private LabelControl labelControlFormat;

    private LabelControl labelControlStatisticsValue;

    private LabelControl labelControlFilespecValue;

    private LabelControl labelControlStatistics;

    private LabelControl labelControlFilespec;

    private LabelControl labelControlCommentValue;

    private LabelControl labelControlComment;

    private LabelControl labelControlBitDepth;

    private LabelControl labelControlBitDepthValue;

    private SimpleButton simpleButtonCancel;

    private SimpleButton simpleButtonOK;

    private GroupControl groupControlSettings;

    private GroupControl groupControlStatus;

    private ComboBoxEdit comboBoxEditFormat;

    private ComboBoxEdit comboBoxEditColorSource;

    /// <summary>
    /// Builds the controls only: m_cPNM stays null and InitializeFormContent is not run, so the
    /// labels keep their "-" placeholders.
    /// </summary>
    public xformImportPNM()
    {
        InitializeComponent();
    }

    public xformImportPNM(PNM cPNM, string zFilespec)
    {
        // Must run before InitializeFormContent, which writes into the controls created here.
        InitializeComponent();
        m_cPNM = cPNM;
        m_zFilespec = zFilespec;
        InitializeFormContent();
    }

    private void InitializeFormContent()
    {
        // Stays in effect until xformImportPNM_Shown sets the default cursor again.
        Cursor.Current = Cursors.AppStarting;
        //
        // Form
        //
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        // Indexes the title list by the enum's integer value, so the list must follow the enum's
        // order.
        Text = PNM.FormImportTitleList[(int)m_cPNM.Type];
        //
        // Buttons
        //
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        //
        // Format
        //
        ComboBoxEditx.DisableTextEditor(comboBoxEditFormat);
        // Display only: the combo holds a single item, the file's own format, and index 0 selects
        // it.
        ComboBoxEditx.AddItem(comboBoxEditFormat, PNM.PnmFormatList[(int)m_cPNM.Format]);
        comboBoxEditFormat.SelectedIndex = 0;
        //
        // Color source
        //
        switch (m_cPNM.Format)
        {
            case PNM.EPnmFormat.P1:
            case PNM.EPnmFormat.P4:
            case PNM.EPnmFormat.P7BW:
                ComboBoxEditx.AddItem(comboBoxEditColorSource, ColorComponents.ColorComponentBilevel);
                break;

            case PNM.EPnmFormat.P2:
            case PNM.EPnmFormat.P5:
            case PNM.EPnmFormat.P7G:
            case PNM.EPnmFormat.P7GA:
            case PNM.EPnmFormat.Pf:
                ComboBoxEditx.AddItem(comboBoxEditColorSource, ColorComponents.ColorComponentGrayscale);
                break;

            case PNM.EPnmFormat.P3:
            case PNM.EPnmFormat.P6:
            case PNM.EPnmFormat.P7RGB:
            case PNM.EPnmFormat.PF:
                ComboBoxEditx.AddRange(comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList);
                break;

            case PNM.EPnmFormat.P7RGBA:
                ComboBoxEditx.AddRange(comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList);
                break;
        }
        ComboBoxEditx.DisableTextEditor(comboBoxEditColorSource);
        // The combo index maps positionally to EColorComponent, and the OK handler casts it back
        // the same way. For bilevel and grayscale formats only one item was added, so index 0 is
        // the only valid value.
        comboBoxEditColorSource.SelectedIndex = (int)m_cPNM.ImportColorSource;
        // Disabled for formats that PNM.IsColor rejects, leaving their single fixed choice.
        comboBoxEditColorSource.Enabled = PNM.IsColor(m_cPNM.Format);
        //
        // Bit depth
        //
        switch (m_cPNM.Format)
        {
            case PNM.EPnmFormat.P1:
            case PNM.EPnmFormat.P4:
            case PNM.EPnmFormat.P7BW:
                labelControlBitDepthValue.Text = Resources.z_Color_BlackWhite1bit;
                break;

            case PNM.EPnmFormat.P2:
            case PNM.EPnmFormat.P5:
            case PNM.EPnmFormat.P7G:
            case PNM.EPnmFormat.P7GA:
                // UnsignedByte gives the 8-bit label; any other data type gives the 16-bit label.
                if (m_cPNM.ImportDataType == PNM.EDataType.UnsignedByte)
                {
                    labelControlBitDepthValue.Text = Resources.z_Color_Grayscale8bit;
                }
                else
                {
                    labelControlBitDepthValue.Text = Resources.z_Color_Grayscale16bit;
                }
                break;

            case PNM.EPnmFormat.Pf:
                // Fixed at 32 bits for this format, with no dependency on ImportDataType.
                labelControlBitDepthValue.Text = Resources.z_Color_Grayscale32bit;
                break;

            case PNM.EPnmFormat.P3:
            case PNM.EPnmFormat.P6:
            case PNM.EPnmFormat.P7RGB:
                if (m_cPNM.ImportDataType == PNM.EDataType.UnsignedByte)
                {
                    labelControlBitDepthValue.Text = Resources.z_Color_ColorRGB24bit;
                }
                else
                {
                    labelControlBitDepthValue.Text = Resources.z_Color_ColorRGB48bit;
                }
                break;

            case PNM.EPnmFormat.PF:
                // Three channels of 32 bits each give 96 bits.
                labelControlBitDepthValue.Text = Resources.z_Color_ColorRGB96bit;
                break;

            case PNM.EPnmFormat.P7RGBA:
                if (m_cPNM.ImportDataType == PNM.EDataType.UnsignedByte)
                {
                    labelControlBitDepthValue.Text = Resources.z_Color_ColorRGBA32bit;
                }
                else
                {
                    labelControlBitDepthValue.Text = Resources.z_Color_ColorRGBA64bit;
                }
                break;
        }
        //
        // Comment
        //
        labelControlCommentValue.Text = m_cPNM.Comment;
        //
        // Filespec
        //
        labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
        //
        // Statistics
        //
        labelControlStatisticsValue.Text = Stringx.JoinWithDash(
            Filex.GetFileInformation(m_zFilespec), 
            Stringx.FormatDimensions(m_cPNM.Width, m_cPNM.Length));
    }

    private void xformImportPNM_Shown(object sender, EventArgs e)
    {
        // Ends the wait cursor started in InitializeFormContent, once the form is visible.
        Cursor.Current = Cursors.Default;
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        // The cast is the reverse of the positional mapping used when the index was selected, so
        // it gives 0 for single-item lists.
        m_cPNM.ImportColorSource = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;
        DialogResult = DialogResult.OK;
        Close();
    }

    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        // Each help handler shows its resource text in a popup at the mouse position.
        Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void comboBoxEditFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditFormat, Resources.zFormExportImport_ContextHelp_FileFormats, Cursor.Position);
    }

    private void comboBoxEditColorSource_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditColorSource, Resources.zFormImport_ContextHelp_ColorSourceRGB, Cursor.Position);
    }

    protected override void Dispose(bool disposing)
    {
        // components is checked for null because it is only disposed when it was created.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout code. BeginInit and SuspendLayout are paired with the EndInit and ResumeLayout calls
    /// at the end, so property changes apply as one batch. The "-" texts are placeholders that
    /// InitializeFormContent overwrites.
    /// </summary>
    private void InitializeComponent()
    {
        labelControlColorSource = new LabelControl();
        labelControlFormat = new LabelControl();
        labelControlBitDepthValue = new LabelControl();
        labelControlBitDepth = new LabelControl();
        labelControlCommentValue = new LabelControl();
        labelControlComment = new LabelControl();
        labelControlStatisticsValue = new LabelControl();
        labelControlFilespecValue = new LabelControl();
        labelControlStatistics = new LabelControl();
        labelControlFilespec = new LabelControl();
        simpleButtonCancel = new SimpleButton();
        simpleButtonOK = new SimpleButton();
        groupControlSettings = new GroupControl();
        comboBoxEditColorSource = new ComboBoxEdit();
        comboBoxEditFormat = new ComboBoxEdit();
        groupControlStatus = new GroupControl();
        ((System.ComponentModel.ISupportInitialize)groupControlSettings).BeginInit();
        groupControlSettings.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)comboBoxEditColorSource.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEditFormat.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupControlStatus).BeginInit();
        groupControlStatus.SuspendLayout();
        SuspendLayout();
        //
        // labelControlColorSource
        //
        labelControlColorSource.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlColorSource.Location = new Point(14, 58);
        labelControlColorSource.Name = "labelControlColorSource";
        labelControlColorSource.Size = new Size(80, 15);
        labelControlColorSource.TabIndex = 2;
        labelControlColorSource.Text = "Source:";
        //
        // labelControlFormat
        //
        labelControlFormat.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFormat.Location = new Point(14, 32);
        labelControlFormat.Margin = new Padding(12, 12, 3, 3);
        labelControlFormat.Name = "labelControlFormat";
        labelControlFormat.Size = new Size(80, 15);
        labelControlFormat.TabIndex = 0;
        labelControlFormat.Text = "Format:";
        //
        // labelControlBitDepthValue
        //
        labelControlBitDepthValue.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlBitDepthValue.Location = new Point(100, 88);
        labelControlBitDepthValue.Margin = new Padding(3, 9, 3, 3);
        labelControlBitDepthValue.Name = "labelControlBitDepthValue";
        labelControlBitDepthValue.Size = new Size(275, 15);
        labelControlBitDepthValue.TabIndex = 5;
        labelControlBitDepthValue.Text = "-";
        //
        // labelControlBitDepth
        //
        labelControlBitDepth.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlBitDepth.Location = new Point(14, 88);
        labelControlBitDepth.Margin = new Padding(3, 9, 3, 3);
        labelControlBitDepth.Name = "labelControlBitDepth";
        labelControlBitDepth.Size = new Size(80, 15);
        labelControlBitDepth.TabIndex = 4;
        labelControlBitDepth.Text = "Bit depth:";
        //
        // labelControlCommentValue
        //
        labelControlCommentValue.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlCommentValue.Location = new Point(100, 115);
        labelControlCommentValue.Name = "labelControlCommentValue";
        labelControlCommentValue.Size = new Size(275, 15);
        labelControlCommentValue.TabIndex = 7;
        labelControlCommentValue.Text = "-";
        //
        // labelControlComment
        //
        labelControlComment.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlComment.Location = new Point(14, 115);
        labelControlComment.Margin = new Padding(3, 9, 3, 3);
        labelControlComment.Name = "labelControlComment";
        labelControlComment.Size = new Size(80, 15);
        labelControlComment.TabIndex = 6;
        labelControlComment.Text = "Comment:";
        //
        // labelControlStatisticsValue
        //
        labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlStatisticsValue.Location = new Point(80, 50);
        labelControlStatisticsValue.Name = "labelControlStatisticsValue";
        labelControlStatisticsValue.Size = new Size(295, 15);
        labelControlStatisticsValue.TabIndex = 3;
        labelControlStatisticsValue.Text = "-";
        //
        // labelControlFilespecValue
        //
        labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFilespecValue.Location = new Point(80, 29);
        labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
        labelControlFilespecValue.Name = "labelControlFilespecValue";
        labelControlFilespecValue.Size = new Size(295, 15);
        labelControlFilespecValue.TabIndex = 1;
        labelControlFilespecValue.Text = "-";
        //
        // labelControlStatistics
        //
        labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlStatistics.Location = new Point(14, 50);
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
        // simpleButtonCancel
        //
        simpleButtonCancel.Location = new Point(432, 41);
        simpleButtonCancel.Name = "simpleButtonCancel";
        simpleButtonCancel.Size = new Size(75, 23);
        simpleButtonCancel.TabIndex = 1;
        simpleButtonCancel.Text = "Cancel";
        simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
        //
        // simpleButtonOK
        //
        simpleButtonOK.Location = new Point(432, 12);
        simpleButtonOK.Name = "simpleButtonOK";
        simpleButtonOK.Size = new Size(75, 23);
        simpleButtonOK.TabIndex = 0;
        simpleButtonOK.Text = "OK";
        simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
        simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
        //
        // groupControlSettings
        //
        groupControlSettings.Controls.Add(labelControlFormat);
        groupControlSettings.Controls.Add(labelControlBitDepthValue);
        groupControlSettings.Controls.Add(labelControlColorSource);
        groupControlSettings.Controls.Add(comboBoxEditColorSource);
        groupControlSettings.Controls.Add(labelControlComment);
        groupControlSettings.Controls.Add(labelControlBitDepth);
        groupControlSettings.Controls.Add(labelControlCommentValue);
        groupControlSettings.Controls.Add(comboBoxEditFormat);
        groupControlSettings.Location = new Point(12, 12);
        groupControlSettings.Name = "groupControlSettings";
        groupControlSettings.Size = new Size(384, 308);
        groupControlSettings.TabIndex = 2;
        groupControlSettings.Text = "Settings";
        //
        // comboBoxEditColorSource
        //
        comboBoxEditColorSource.Location = new Point(100, 56);
        comboBoxEditColorSource.Name = "comboBoxEditColorSource";
        comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        comboBoxEditColorSource.Size = new Size(131, 20);
        comboBoxEditColorSource.TabIndex = 3;
        comboBoxEditColorSource.HelpRequested += new HelpEventHandler(comboBoxEditColorSource_HelpRequested);
        //
        // comboBoxEditFormat
        //
        comboBoxEditFormat.Location = new Point(100, 30);
        comboBoxEditFormat.Name = "comboBoxEditFormat";
        comboBoxEditFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        comboBoxEditFormat.Size = new Size(171, 20);
        comboBoxEditFormat.TabIndex = 1;
        comboBoxEditFormat.HelpRequested += new HelpEventHandler(comboBoxEditFormat_HelpRequested);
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
        // xformImportPNM
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(519, 417);
        Controls.Add(groupControlStatus);
        Controls.Add(groupControlSettings);
        Controls.Add(simpleButtonCancel);
        Controls.Add(simpleButtonOK);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = "xformImportPNM";
        Text = "Import PNM";
        Shown += new EventHandler(xformImportPNM_Shown);
        ((System.ComponentModel.ISupportInitialize)groupControlSettings).EndInit();
        groupControlSettings.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)comboBoxEditColorSource.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEditFormat.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupControlStatus).EndInit();
        groupControlStatus.ResumeLayout(false);
        ResumeLayout(false);
    }
}
