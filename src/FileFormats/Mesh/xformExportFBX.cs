/*
 * Runs a modal dialog for editing the FBX export settings held on an FBX object. The constructor
 * stores the FBX object, target path and Datamap. InitializeFormContent then copies each Export*
 * value from the FBX object into an editor and fills the status labels. The OK handler writes
 * every editor back to the FBX object and closes with DialogResult.OK. The Z scale editor also
 * writes its value back as soon as it changes. m_nDoBlockEvents keeps that from happening while
 * the form is being filled.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Mesh;

internal class xformExportFBX : XtraForm
{
    /// <summary>
    /// Settings object that is both read and written: filled into the editors at start and written
    /// back on OK, or at once for Z scale.
    /// </summary>
    private FBX m_cFBX;

    /// <summary>
    /// Target path, used only to fill the status label.
    /// </summary>
    private string m_zFilespec;

    /// <summary>
    /// Mesh source, used only for the vertex and triangle counts in the status label.
    /// </summary>
    private Datamap m_cDatamap;

    /// <summary>
    /// True while InitializeFormContent sets editor values, so spinEditZScale_ValueChanged ignores
    /// those programmatic changes.
    /// </summary>
    private bool m_nDoBlockEvents;

    private IContainer components;

    private GroupControl groupControlStatus;

    private LabelControl labelControlStatisticsValue;

    private LabelControl labelControlFilespec;

    private LabelControl labelControlFilespecValue;

    private LabelControl labelControlStatistics;

    private GroupControl groupControlSettings;

    private LabelControl labelControlFormat;

    private ComboBoxEdit comboBoxEditFormat;

    private SimpleButton simpleButtonCancel;

    private SimpleButton simpleButtonOK;

    private LabelControl labelControlVertexSpacing;

    private SpinEdit spinEditVertexSpacing;

    private ComboBoxEdit comboBoxEditTextureFileFormat;

    private LabelControl labelControlTextureFileFormat;

    private ComboBoxEdit comboBoxEditTextureResolution;

    private LabelControl labelControlTextureResolution;

    private CheckEdit checkEditSaveTextures;

    private LabelControl labelControlZScaleRange;

    private SpinEdit spinEditZScale;

    private LabelControl labelControlZScale;

    private LabelControl labelControlYOriginOffset;

    private SpinEdit spinEditYOriginOffset;

    private LabelControl labelControlXOriginOffset;

    private SpinEdit spinEditXOriginOffset;

    private CheckEdit checkEditCenterXY;

    /// <summary>
    /// Leaves m_cFBX null and skips InitializeFormContent, so the editors keep their default
    /// values.
    /// </summary>
    public xformExportFBX()
    {
        InitializeComponent();
    }

    public xformExportFBX(FBX cFBX, string zFilespec, Datamap cDatamap)
    {
        InitializeComponent();
        m_cFBX = cFBX;
        m_zFilespec = zFilespec;
        m_cDatamap = cDatamap;
        // Must follow InitializeComponent, because it configures the controls created there.
        InitializeFormContent();
    }

    private void InitializeFormContent()
    {
        // The AppStarting cursor stays until the Shown handler restores the default cursor.
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        ComboBoxEditx.AddRange(comboBoxEditFormat, FBX.FBXVersionList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditFormat);
        // The format list always opens on its first entry, not on the FBX object's current
        // ExportFBXVersion.
        ComboBoxEditx.SelectIndexZero(comboBoxEditFormat);
        SpinEditx.MaskNumericDecimal(spinEditVertexSpacing);
        // Vertex spacing is limited to 1..65536, so the (int) cast on OK always fits.
        SpinEditx.MinimumMaximum(spinEditVertexSpacing, decimal.One, 65536m);
        spinEditVertexSpacing.Value = m_cFBX.ExportVertexSpacing;
        checkEditCenterXY.Checked = m_cFBX.ExportDoCenterXY;
        SpinEditx.MaskNumericDecimal(spinEditXOriginOffset);
        // The full Int32 range is allowed, so the (int) cast on OK cannot overflow; a
        // decimal-to-int cast drops any fraction toward zero.
        SpinEditx.MinimumMaximum(spinEditXOriginOffset, -2147483648m, 2147483647m);
        spinEditXOriginOffset.Value = m_cFBX.ExportXOriginOffset;
        SpinEditx.MaskNumericDecimal(spinEditYOriginOffset);
        SpinEditx.MinimumMaximum(spinEditYOriginOffset, -2147483648m, 2147483647m);
        spinEditYOriginOffset.Value = m_cFBX.ExportYOriginOffset;
        // Four fixed decimal places; for example, 2.5 shows as 2.5000.
        SpinEditx.MaskNumericFixedDecimalPlaces(spinEditZScale, 4);
        SpinEditx.MinimumMaximum(spinEditZScale, 0.010m, 250000m);
        spinEditZScale.Value = (decimal)m_cFBX.ExportZScale;
        // Runs directly, because the ValueChanged handler is blocked while the form is being
        // filled.
        ShowZScaleRange();
        checkEditSaveTextures.Checked = m_cFBX.ExportDoSaveTextures;
        ComboBoxEditx.AddRange(comboBoxEditTextureResolution, BFileFormatMesh.TextureResolutionList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditTextureResolution);
        // The enum's numeric value is used as the list index, so TextureResolutionList must be in
        // the same order as ETextureResolution. The same holds for the file format list below.
        comboBoxEditTextureResolution.SelectedIndex = (int)m_cFBX.ExportTextureResolution;
        ComboBoxEditx.AddRange(comboBoxEditTextureFileFormat, BFileFormatMesh.TextureFileFormatList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditTextureFileFormat);
        comboBoxEditTextureFileFormat.SelectedIndex = (int)m_cFBX.ExportTextureFileFormat;
        labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
        // Builds a line such as "Vertices: <size>    Triangles: <count>" from localized labels and
        // the Datamap's formatted values.
        labelControlStatisticsValue.Text = Resources.z_Vertices + ": " + m_cDatamap.FormattedSize + "    " + Resources.z_Triangles + ": " + m_cDatamap.FormattedTriangles;
        m_nDoBlockEvents = false;
    }

    private void xformExportFBX_Shown(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.Default;
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        // Each combo index is cast straight to its enum, the reverse of the mapping used when the
        // form is filled.
        m_cFBX.ExportFBXVersion = (FBX.EFBXVersion)comboBoxEditFormat.SelectedIndex;
        m_cFBX.ExportVertexSpacing = (int)spinEditVertexSpacing.Value;
        m_cFBX.ExportDoCenterXY = checkEditCenterXY.Checked;
        m_cFBX.ExportXOriginOffset = (int)spinEditXOriginOffset.Value;
        m_cFBX.ExportYOriginOffset = (int)spinEditYOriginOffset.Value;
        m_cFBX.ExportZScale = (float)spinEditZScale.Value;
        m_cFBX.ExportDoSaveTextures = checkEditSaveTextures.Checked;
        m_cFBX.ExportTextureFileFormat = (BFileFormatMesh.ETextureFileFormat)comboBoxEditTextureFileFormat.SelectedIndex;
        m_cFBX.ExportTextureResolution = (BFileFormatMesh.ETextureResolution)comboBoxEditTextureResolution.SelectedIndex;
        // Setting DialogResult before Close makes ShowDialog return OK to the caller.
        base.DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Writes Z scale to m_cFBX as soon as the value changes. That value is already stored there
    /// even if the dialog is then cancelled.
    /// </summary>
    private void spinEditZScale_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_cFBX.ExportZScale = (float)spinEditZScale.Value;
            ShowZScaleRange();
        }
    }

    /// <summary>
    /// Shows a popup with a localized help string at the mouse position when help is asked for on
    /// the control.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void comboBoxEditFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
    }

    private void spinEditVertexSpacing_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditVertexSpacing, Resources.zFormExport_ContextHelp_MeshVertexSpacing, Cursor.Position);
    }

    private void checkEditCenterXY_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(checkEditCenterXY, Resources.zFormExport_ContextHelp_MeshCenterXY, Cursor.Position);
    }

    private void spinEditXOriginOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditXOriginOffset, Resources.zFormExport_ContextHelp_MeshXOriginOffset, Cursor.Position);
    }

    private void spinEditYOriginOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditYOriginOffset, Resources.zFormExport_ContextHelp_MeshYOriginOffset, Cursor.Position);
    }

    private void spinEditZScale_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditZScale, Resources.zFormExport_ContextHelp_ZScale, Cursor.Position);
    }

    private void checkEditSaveTextures_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(checkEditSaveTextures, Resources.zFormExport_ContextHelp_SaveTextures, Cursor.Position);
    }

    private void comboBoxEditTextureFileFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
    }

    private void comboBoxEditTextureResolution_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
    }

    /// <summary>
    /// The expression works out to ExportZScale itself: 100 × (2.5 / 100) = 2.5. The "0.0###"
    /// format keeps between one and four decimals, so 2.5 shows as "2.5" and 1.23456 as "1.2346".
    /// </summary>
    private void ShowZScaleRange()
    {
        float fZScalePercent = 100f * (m_cFBX.ExportZScale / 100f);
        labelControlZScaleRange.Text = "% = " + Resources.z_altituderange + ": " + fZScalePercent.ToString("0.0###");
    }

    /// <summary>
    /// Frees the designer component container, if one exists, before the base form cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and wires their handlers. The Z scale ValueChanged handler
    /// wired here is why the event blocking in InitializeFormContent is needed.
    /// </summary>
    private void InitializeComponent()
    {
        this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
        this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
        this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
        this.labelControlYOriginOffset = new DevExpress.XtraEditors.LabelControl();
        this.spinEditYOriginOffset = new DevExpress.XtraEditors.SpinEdit();
        this.labelControlXOriginOffset = new DevExpress.XtraEditors.LabelControl();
        this.spinEditXOriginOffset = new DevExpress.XtraEditors.SpinEdit();
        this.checkEditCenterXY = new DevExpress.XtraEditors.CheckEdit();
        this.labelControlZScaleRange = new DevExpress.XtraEditors.LabelControl();
        this.spinEditZScale = new DevExpress.XtraEditors.SpinEdit();
        this.labelControlZScale = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEditTextureFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControlTextureFileFormat = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEditTextureResolution = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControlTextureResolution = new DevExpress.XtraEditors.LabelControl();
        this.checkEditSaveTextures = new DevExpress.XtraEditors.CheckEdit();
        this.labelControlVertexSpacing = new DevExpress.XtraEditors.LabelControl();
        this.spinEditVertexSpacing = new DevExpress.XtraEditors.SpinEdit();
        this.labelControlFormat = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEditFormat = new DevExpress.XtraEditors.ComboBoxEdit();
        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
        this.groupControlStatus.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
        this.groupControlSettings.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditYOriginOffset.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditXOriginOffset.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditCenterXY.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditZScale.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextureFileFormat.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextureResolution.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditSaveTextures.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexSpacing.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormat.Properties)).BeginInit();
        this.SuspendLayout();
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
        // labelControlStatisticsValue
        //
        this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
        this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
        this.labelControlStatisticsValue.Size = new System.Drawing.Size(294, 15);
        this.labelControlStatisticsValue.TabIndex = 3;
        this.labelControlStatisticsValue.Text = "-";
        //
        // labelControlFilespec
        //
        this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
        this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
        this.labelControlFilespec.Name = "labelControlFilespec";
        this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
        this.labelControlFilespec.TabIndex = 0;
        this.labelControlFilespec.Text = "Filespec:";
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
        this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
        this.labelControlStatistics.Name = "labelControlStatistics";
        this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
        this.labelControlStatistics.TabIndex = 2;
        this.labelControlStatistics.Text = "Statistics:";
        //
        // groupControlSettings
        //
        this.groupControlSettings.Controls.Add(this.labelControlYOriginOffset);
        this.groupControlSettings.Controls.Add(this.spinEditYOriginOffset);
        this.groupControlSettings.Controls.Add(this.labelControlXOriginOffset);
        this.groupControlSettings.Controls.Add(this.spinEditXOriginOffset);
        this.groupControlSettings.Controls.Add(this.checkEditCenterXY);
        this.groupControlSettings.Controls.Add(this.labelControlZScaleRange);
        this.groupControlSettings.Controls.Add(this.spinEditZScale);
        this.groupControlSettings.Controls.Add(this.labelControlZScale);
        this.groupControlSettings.Controls.Add(this.comboBoxEditTextureFileFormat);
        this.groupControlSettings.Controls.Add(this.labelControlTextureFileFormat);
        this.groupControlSettings.Controls.Add(this.comboBoxEditTextureResolution);
        this.groupControlSettings.Controls.Add(this.labelControlTextureResolution);
        this.groupControlSettings.Controls.Add(this.checkEditSaveTextures);
        this.groupControlSettings.Controls.Add(this.labelControlVertexSpacing);
        this.groupControlSettings.Controls.Add(this.spinEditVertexSpacing);
        this.groupControlSettings.Controls.Add(this.labelControlFormat);
        this.groupControlSettings.Controls.Add(this.comboBoxEditFormat);
        this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
        this.groupControlSettings.Name = "groupControlSettings";
        this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
        this.groupControlSettings.TabIndex = 2;
        this.groupControlSettings.Text = "Settings";
        //
        // labelControlYOriginOffset
        //
        this.labelControlYOriginOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlYOriginOffset.Location = new System.Drawing.Point(14, 136);
        this.labelControlYOriginOffset.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
        this.labelControlYOriginOffset.Name = "labelControlYOriginOffset";
        this.labelControlYOriginOffset.Size = new System.Drawing.Size(80, 15);
        this.labelControlYOriginOffset.TabIndex = 7;
        this.labelControlYOriginOffset.Text = "Y origin offset:";
        //
        // spinEditYOriginOffset
        //
        this.spinEditYOriginOffset.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.spinEditYOriginOffset.Location = new System.Drawing.Point(100, 134);
        this.spinEditYOriginOffset.Name = "spinEditYOriginOffset";
        this.spinEditYOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditYOriginOffset.Size = new System.Drawing.Size(81, 20);
        this.spinEditYOriginOffset.TabIndex = 8;
        this.spinEditYOriginOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditYOriginOffset_HelpRequested);
        //
        // labelControlXOriginOffset
        //
        this.labelControlXOriginOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlXOriginOffset.Location = new System.Drawing.Point(14, 110);
        this.labelControlXOriginOffset.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
        this.labelControlXOriginOffset.Name = "labelControlXOriginOffset";
        this.labelControlXOriginOffset.Size = new System.Drawing.Size(80, 15);
        this.labelControlXOriginOffset.TabIndex = 5;
        this.labelControlXOriginOffset.Text = "X origin offset:";
        //
        // spinEditXOriginOffset
        //
        this.spinEditXOriginOffset.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.spinEditXOriginOffset.Location = new System.Drawing.Point(100, 108);
        this.spinEditXOriginOffset.Name = "spinEditXOriginOffset";
        this.spinEditXOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditXOriginOffset.Size = new System.Drawing.Size(81, 20);
        this.spinEditXOriginOffset.TabIndex = 6;
        this.spinEditXOriginOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditXOriginOffset_HelpRequested);
        //
        // checkEditCenterXY
        //
        this.checkEditCenterXY.Location = new System.Drawing.Point(14, 82);
        this.checkEditCenterXY.Name = "checkEditCenterXY";
        this.checkEditCenterXY.Properties.Caption = "Center XY";
        this.checkEditCenterXY.Size = new System.Drawing.Size(167, 20);
        this.checkEditCenterXY.TabIndex = 4;
        this.checkEditCenterXY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditCenterXY_HelpRequested);
        //
        // labelControlZScaleRange
        //
        this.labelControlZScaleRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlZScaleRange.Location = new System.Drawing.Point(187, 162);
        this.labelControlZScaleRange.Name = "labelControlZScaleRange";
        this.labelControlZScaleRange.Size = new System.Drawing.Size(186, 15);
        this.labelControlZScaleRange.TabIndex = 11;
        this.labelControlZScaleRange.Text = "% = range";
        //
        // spinEditZScale
        //
        this.spinEditZScale.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.spinEditZScale.Location = new System.Drawing.Point(100, 160);
        this.spinEditZScale.Name = "spinEditZScale";
        this.spinEditZScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditZScale.Size = new System.Drawing.Size(81, 20);
        this.spinEditZScale.TabIndex = 10;
        this.spinEditZScale.ValueChanged += new System.EventHandler(this.spinEditZScale_ValueChanged);
        this.spinEditZScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditZScale_HelpRequested);
        //
        // labelControlZScale
        //
        this.labelControlZScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlZScale.Location = new System.Drawing.Point(14, 162);
        this.labelControlZScale.Name = "labelControlZScale";
        this.labelControlZScale.Size = new System.Drawing.Size(80, 15);
        this.labelControlZScale.TabIndex = 9;
        this.labelControlZScale.Text = "Z scale:";
        //
        // comboBoxEditTextureFileFormat
        //
        this.comboBoxEditTextureFileFormat.Location = new System.Drawing.Point(100, 212);
        this.comboBoxEditTextureFileFormat.Name = "comboBoxEditTextureFileFormat";
        this.comboBoxEditTextureFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditTextureFileFormat.Size = new System.Drawing.Size(121, 20);
        this.comboBoxEditTextureFileFormat.TabIndex = 14;
        this.comboBoxEditTextureFileFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTextureFileFormat_HelpRequested);
        //
        // labelControlTextureFileFormat
        //
        this.labelControlTextureFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlTextureFileFormat.Location = new System.Drawing.Point(14, 214);
        this.labelControlTextureFileFormat.Name = "labelControlTextureFileFormat";
        this.labelControlTextureFileFormat.Size = new System.Drawing.Size(80, 15);
        this.labelControlTextureFileFormat.TabIndex = 13;
        this.labelControlTextureFileFormat.Text = "File format:";
        //
        // comboBoxEditTextureResolution
        //
        this.comboBoxEditTextureResolution.Location = new System.Drawing.Point(100, 238);
        this.comboBoxEditTextureResolution.Name = "comboBoxEditTextureResolution";
        this.comboBoxEditTextureResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditTextureResolution.Size = new System.Drawing.Size(121, 20);
        this.comboBoxEditTextureResolution.TabIndex = 16;
        this.comboBoxEditTextureResolution.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTextureResolution_HelpRequested);
        //
        // labelControlTextureResolution
        //
        this.labelControlTextureResolution.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlTextureResolution.Location = new System.Drawing.Point(14, 240);
        this.labelControlTextureResolution.Name = "labelControlTextureResolution";
        this.labelControlTextureResolution.Size = new System.Drawing.Size(80, 15);
        this.labelControlTextureResolution.TabIndex = 15;
        this.labelControlTextureResolution.Text = "Resolution:";
        //
        // checkEditSaveTextures
        //
        this.checkEditSaveTextures.Location = new System.Drawing.Point(14, 186);
        this.checkEditSaveTextures.Name = "checkEditSaveTextures";
        this.checkEditSaveTextures.Properties.Caption = "Save Textures";
        this.checkEditSaveTextures.Size = new System.Drawing.Size(167, 20);
        this.checkEditSaveTextures.TabIndex = 12;
        this.checkEditSaveTextures.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditSaveTextures_HelpRequested);
        //
        // labelControlVertexSpacing
        //
        this.labelControlVertexSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlVertexSpacing.Location = new System.Drawing.Point(14, 58);
        this.labelControlVertexSpacing.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
        this.labelControlVertexSpacing.Name = "labelControlVertexSpacing";
        this.labelControlVertexSpacing.Size = new System.Drawing.Size(80, 15);
        this.labelControlVertexSpacing.TabIndex = 2;
        this.labelControlVertexSpacing.Text = "Vertex spacing:";
        //
        // spinEditVertexSpacing
        //
        this.spinEditVertexSpacing.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.spinEditVertexSpacing.Location = new System.Drawing.Point(100, 56);
        this.spinEditVertexSpacing.Name = "spinEditVertexSpacing";
        this.spinEditVertexSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditVertexSpacing.Size = new System.Drawing.Size(81, 20);
        this.spinEditVertexSpacing.TabIndex = 3;
        this.spinEditVertexSpacing.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditVertexSpacing_HelpRequested);
        //
        // labelControlFormat
        //
        this.labelControlFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControlFormat.Location = new System.Drawing.Point(14, 32);
        this.labelControlFormat.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
        this.labelControlFormat.Name = "labelControlFormat";
        this.labelControlFormat.Size = new System.Drawing.Size(80, 15);
        this.labelControlFormat.TabIndex = 0;
        this.labelControlFormat.Text = "Format:";
        //
        // comboBoxEditFormat
        //
        this.comboBoxEditFormat.Location = new System.Drawing.Point(100, 30);
        this.comboBoxEditFormat.Name = "comboBoxEditFormat";
        this.comboBoxEditFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditFormat.Size = new System.Drawing.Size(160, 20);
        this.comboBoxEditFormat.TabIndex = 1;
        this.comboBoxEditFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFormat_HelpRequested);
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
        // xformExportFBX
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(519, 417);
        this.Controls.Add(this.groupControlStatus);
        this.Controls.Add(this.groupControlSettings);
        this.Controls.Add(this.simpleButtonCancel);
        this.Controls.Add(this.simpleButtonOK);
        this.Name = "xformExportFBX";
        this.Text = "Export FBX";
        this.Shown += new System.EventHandler(this.xformExportFBX_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
        this.groupControlStatus.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
        this.groupControlSettings.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.spinEditYOriginOffset.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditXOriginOffset.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditCenterXY.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditZScale.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextureFileFormat.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextureResolution.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditSaveTextures.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexSpacing.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormat.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
