/*
 * Shows the header values of an ESRI ASCII grid that has already been read, and lets the user set
 * void-fill options before the import goes on. The constructor takes the ASC_GRD object and the
 * file path, copies its header fields into read-only labels, and preselects the fill type from the
 * global default in Modifiers.VoidFillType. Only the OK handler writes back: it stores the fill
 * flag, the fill type and the proxy path on the same ASC_GRD instance, then closes with
 * DialogResult.OK. The cursor is set to the busy form while the content is built and reset once
 * the form is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES.FileFormats.Dem;

internal class xformImportASCGRD : XtraForm
{
    /// <summary>
    /// The grid passed in by the caller, shared by reference: its header is read for display, and
    /// the void-fill choices are written onto it when OK is clicked. It stays null under the
    /// parameterless constructor.
    /// </summary>
    private ASC_GRD m_cASCGRD;

    /// <summary>
    /// Path of the grid file, used only to show a compacted path and the file statistics.
    /// </summary>
    private string m_zFilespec;

    private IContainer components;

    private DevExpress.XtraEditors.GroupControl groupControlStatus;
    private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
    private DevExpress.XtraEditors.LabelControl labelControlFilespec;
    private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
    private DevExpress.XtraEditors.LabelControl labelControlStatistics;
    private DevExpress.XtraEditors.GroupControl groupControlSettings;
    private DevExpress.XtraEditors.LabelControl labelControlNCols;
    private DevExpress.XtraEditors.LabelControl labelControlYllCenter;
    private DevExpress.XtraEditors.LabelControl labelControlNRows;
    private DevExpress.XtraEditors.LabelControl labelControlXllCenter;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.LabelControl labelControlNColsValue;
    private DevExpress.XtraEditors.LabelControl labelControlNoDataValueValue;
    private DevExpress.XtraEditors.LabelControl labelControlNoDataValue;
    private DevExpress.XtraEditors.LabelControl labelControlCellSizeValue;
    private DevExpress.XtraEditors.LabelControl labelControlCellSize;
    private DevExpress.XtraEditors.LabelControl labelControlYllCornerValue;
    private DevExpress.XtraEditors.LabelControl labelControlYllCorner;
    private DevExpress.XtraEditors.LabelControl labelControlXllCornerValue;
    private DevExpress.XtraEditors.LabelControl labelControlXllCorner;
    private DevExpress.XtraEditors.LabelControl labelControlYllCenterValue;
    private DevExpress.XtraEditors.LabelControl labelControlXllCenterValue;
    private DevExpress.XtraEditors.LabelControl labelControlNRowsValue;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVoidFillType;
    private DevExpress.XtraEditors.LabelControl labelControlVoidFillType;
    private DevExpress.XtraEditors.CheckEdit checkEditDoVoidFill;
    private DevExpress.XtraEditors.ButtonEdit buttonEditVoidFillProxy;
    private DevExpress.XtraEditors.LabelControl labelControlVoidFillProxy;

    /// <summary>
    /// Builds the controls without filling them, leaving both fields null.
    /// </summary>
    public xformImportASCGRD()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The fields must be assigned before InitializeFormContent runs, because it reads them.
    /// InitializeComponent must come first, because it creates the labels that are written to.
    /// </summary>
    public xformImportASCGRD(ASC_GRD cASCGRD, string zFilespec)
    {
        InitializeComponent();
        m_cASCGRD = cASCGRD;
        m_zFilespec = zFilespec;
        InitializeFormContent();
    }

    private void InitializeFormContent()
    {
        // This cursor stays in place until the Shown handler restores the default.
        Cursor.Current = Cursors.AppStarting;
        this.SetFixedDialogHelpProperties();
        this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        // Import settings
        labelControlNColsValue.Text = Convert.ToString(m_cASCGRD.Width);
        labelControlNRowsValue.Text = Convert.ToString(m_cASCGRD.Length);
        labelControlXllCenterValue.Text = Convert.ToString(m_cASCGRD.XllCenter);
        labelControlYllCenterValue.Text = Convert.ToString(m_cASCGRD.YllCenter);
        labelControlXllCornerValue.Text = Convert.ToString(m_cASCGRD.XllCorner);
        labelControlYllCornerValue.Text = Convert.ToString(m_cASCGRD.YllCorner);
        labelControlCellSizeValue.Text = Convert.ToString(m_cASCGRD.CellSize);
        labelControlNoDataValueValue.Text = Convert.ToString(m_cASCGRD.VoidNodataValue);
        comboBoxEditVoidFillType.AddRange(VoidFill.VoidFillTypeList);
        comboBoxEditVoidFillType.DisableTextEditor();
        // The default enum value is used as a list position, so the order of VoidFillTypeList must
        // match the order of EVoidFillType. For example, enum value 2 selects the third entry.
        comboBoxEditVoidFillType.SelectedIndex = (int)Modifiers.VoidFillType;
        // Statistics
        labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
        labelControlStatisticsValue.Text = Filex.GetFileInformation(m_zFilespec);
    }

    private void xformImportASCGRD_Shown(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.Default;
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        // The flag starts unchecked on every opening, because nothing here preloads it from the
        // grid or from the settings.
        m_cASCGRD.DoVoidFill = checkEditDoVoidFill.Checked;
        // This reverses the mapping used when the list was filled, turning the list position back
        // into the enum value.
        m_cASCGRD.VoidFillType = (VoidFill.EVoidFillType)comboBoxEditVoidFillType.SelectedIndex;
        // The text is passed on as it stands, empty or typed by hand. It is not checked here for
        // existence.
        m_cASCGRD.VoidProxyFilespec = buttonEditVoidFillProxy.Text;
        // Setting OK lets the caller of ShowDialog tell an accepted dialog from a cancelled one,
        // since Cancel changes nothing on the grid.
        DialogResult = DialogResult.OK;
        Close();
    }

    private void buttonEditVoidFillProxy_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        string zFilespec = FileDialogx.GetDemOpenFilespec();
        // A null or empty result, such as a cancelled file dialog, keeps the path that was entered
        // before.
        if (!string.IsNullOrEmpty(zFilespec))
        {
            buttonEditVoidFillProxy.Text = zFilespec;
        }
    }

    /// <summary>
    /// Each HelpRequested handler shows the resource text for its own control as a popup at the
    /// mouse position. They are wired to their controls in InitializeComponent.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void labelNColsValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlNColsValue, Resources.zFormExportImport_ContextHelp_Width, Cursor.Position);
    }

    private void labelNRowsValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlNRowsValue, Resources.zFormExportImport_ContextHelp_Length, Cursor.Position);
    }

    private void labelXllCenterValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlXllCenterValue, Resources.zFormExportImport_ContextHelp_XCenter, Cursor.Position);
    }

    private void labelYllCenterValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlYllCenterValue, Resources.zFormExportImport_ContextHelp_YCenter, Cursor.Position);
    }

    private void labelXllCornerValueHelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlXllCornerValue, Resources.zFormExportImport_ContextHelp_XCorner, Cursor.Position);
    }

    private void labelYllCornerValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlYllCornerValue, Resources.zFormExportImport_ContextHelp_YCorner, Cursor.Position);
    }

    private void labelCellSizeValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlCellSizeValue, Resources.zFormExportImport_ContextHelp_CellSize, Cursor.Position);
    }

    private void labelNoDataValueValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(labelControlNoDataValueValue, Resources.zFormExportImport_ContextHelp_NoDataValue, Cursor.Position);
    }

    private void checkEditDoVoidFill_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(checkEditDoVoidFill, Resources.zFormImport_ContextHelp_DoVoidFill, Cursor.Position);
    }

    private void comboBoxEditVoidFillType_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditVoidFillType, Resources.zFormImport_ContextHelp_VoidFillType, Cursor.Position);
    }

    private void buttonEditVoidFillProxy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditVoidFillProxy, Resources.zFormImport_ContextHelp_VoidFillProxy, Cursor.Position);
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the designer container, if one exists, before the base form disposes its
        // controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates, positions and wires the controls. The BeginInit and SuspendLayout calls near the
    /// top pair with the EndInit and ResumeLayout calls at the end, so that properties and layout
    /// are applied in one batch. Only the OK button gets a Click handler here, and the Shown event
    /// is hooked to restore the cursor.
    /// </summary>
    private void InitializeComponent()
    {
        groupControlStatus = new DevExpress.XtraEditors.GroupControl();
        labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
        labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
        labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
        labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
        groupControlSettings = new DevExpress.XtraEditors.GroupControl();
        buttonEditVoidFillProxy = new DevExpress.XtraEditors.ButtonEdit();
        labelControlVoidFillProxy = new DevExpress.XtraEditors.LabelControl();
        comboBoxEditVoidFillType = new DevExpress.XtraEditors.ComboBoxEdit();
        labelControlVoidFillType = new DevExpress.XtraEditors.LabelControl();
        checkEditDoVoidFill = new DevExpress.XtraEditors.CheckEdit();
        labelControlNoDataValueValue = new DevExpress.XtraEditors.LabelControl();
        labelControlNoDataValue = new DevExpress.XtraEditors.LabelControl();
        labelControlCellSizeValue = new DevExpress.XtraEditors.LabelControl();
        labelControlCellSize = new DevExpress.XtraEditors.LabelControl();
        labelControlYllCornerValue = new DevExpress.XtraEditors.LabelControl();
        labelControlYllCorner = new DevExpress.XtraEditors.LabelControl();
        labelControlXllCornerValue = new DevExpress.XtraEditors.LabelControl();
        labelControlXllCorner = new DevExpress.XtraEditors.LabelControl();
        labelControlYllCenterValue = new DevExpress.XtraEditors.LabelControl();
        labelControlXllCenterValue = new DevExpress.XtraEditors.LabelControl();
        labelControlNRowsValue = new DevExpress.XtraEditors.LabelControl();
        labelControlNColsValue = new DevExpress.XtraEditors.LabelControl();
        labelControlNCols = new DevExpress.XtraEditors.LabelControl();
        labelControlYllCenter = new DevExpress.XtraEditors.LabelControl();
        labelControlNRows = new DevExpress.XtraEditors.LabelControl();
        labelControlXllCenter = new DevExpress.XtraEditors.LabelControl();
        simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)groupControlStatus).BeginInit();
        groupControlStatus.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)groupControlSettings).BeginInit();
        groupControlSettings.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)buttonEditVoidFillProxy.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEditVoidFillType.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEditDoVoidFill.Properties).BeginInit();
        SuspendLayout();
        // 
        // groupControlStatus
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
        // labelControlStatisticsValue
        // 
        labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
        labelControlStatisticsValue.Name = "labelControlStatisticsValue";
        labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
        labelControlStatisticsValue.TabIndex = 3;
        labelControlStatisticsValue.Text = "-";
        // 
        // labelControlFilespec
        // 
        labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlFilespec.Location = new System.Drawing.Point(14, 29);
        labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
        labelControlFilespec.Name = "labelControlFilespec";
        labelControlFilespec.Size = new System.Drawing.Size(60, 15);
        labelControlFilespec.TabIndex = 0;
        labelControlFilespec.Text = "Filespec:";
        // 
        // labelControlFilespecValue
        // 
        labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
        labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
        labelControlFilespecValue.Name = "labelControlFilespecValue";
        labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
        labelControlFilespecValue.TabIndex = 1;
        labelControlFilespecValue.Text = "-";
        // 
        // labelControlStatistics
        // 
        labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlStatistics.Location = new System.Drawing.Point(14, 50);
        labelControlStatistics.Name = "labelControlStatistics";
        labelControlStatistics.Size = new System.Drawing.Size(60, 15);
        labelControlStatistics.TabIndex = 2;
        labelControlStatistics.Text = "Statistics:";
        // 
        // groupControlSettings
        // 
        groupControlSettings.Controls.Add(buttonEditVoidFillProxy);
        groupControlSettings.Controls.Add(labelControlVoidFillProxy);
        groupControlSettings.Controls.Add(comboBoxEditVoidFillType);
        groupControlSettings.Controls.Add(labelControlVoidFillType);
        groupControlSettings.Controls.Add(checkEditDoVoidFill);
        groupControlSettings.Controls.Add(labelControlNoDataValueValue);
        groupControlSettings.Controls.Add(labelControlNoDataValue);
        groupControlSettings.Controls.Add(labelControlCellSizeValue);
        groupControlSettings.Controls.Add(labelControlCellSize);
        groupControlSettings.Controls.Add(labelControlYllCornerValue);
        groupControlSettings.Controls.Add(labelControlYllCorner);
        groupControlSettings.Controls.Add(labelControlXllCornerValue);
        groupControlSettings.Controls.Add(labelControlXllCorner);
        groupControlSettings.Controls.Add(labelControlYllCenterValue);
        groupControlSettings.Controls.Add(labelControlXllCenterValue);
        groupControlSettings.Controls.Add(labelControlNRowsValue);
        groupControlSettings.Controls.Add(labelControlNColsValue);
        groupControlSettings.Controls.Add(labelControlNCols);
        groupControlSettings.Controls.Add(labelControlYllCenter);
        groupControlSettings.Controls.Add(labelControlNRows);
        groupControlSettings.Controls.Add(labelControlXllCenter);
        groupControlSettings.Location = new System.Drawing.Point(12, 12);
        groupControlSettings.Name = "groupControlSettings";
        groupControlSettings.Size = new System.Drawing.Size(384, 308);
        groupControlSettings.TabIndex = 2;
        groupControlSettings.Text = "Settings";
        // 
        // buttonEditVoidFillProxy
        // 
        buttonEditVoidFillProxy.Location = new System.Drawing.Point(100, 276);
        buttonEditVoidFillProxy.Name = "buttonEditVoidFillProxy";
        buttonEditVoidFillProxy.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        buttonEditVoidFillProxy.Size = new System.Drawing.Size(270, 20);
        buttonEditVoidFillProxy.TabIndex = 20;
        buttonEditVoidFillProxy.ButtonClick += buttonEditVoidFillProxy_ButtonClick;
        buttonEditVoidFillProxy.HelpRequested += buttonEditVoidFillProxy_HelpRequested;
        // 
        // labelControlVoidFillProxy
        // 
        labelControlVoidFillProxy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlVoidFillProxy.Location = new System.Drawing.Point(14, 278);
        labelControlVoidFillProxy.Name = "labelControlVoidFillProxy";
        labelControlVoidFillProxy.Size = new System.Drawing.Size(80, 15);
        labelControlVoidFillProxy.TabIndex = 19;
        labelControlVoidFillProxy.Text = "Proxy filespec:";
        // 
        // comboBoxEditVoidFillType
        // 
        comboBoxEditVoidFillType.Location = new System.Drawing.Point(100, 250);
        comboBoxEditVoidFillType.Name = "comboBoxEditVoidFillType";
        comboBoxEditVoidFillType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        comboBoxEditVoidFillType.Size = new System.Drawing.Size(150, 20);
        comboBoxEditVoidFillType.TabIndex = 18;
        comboBoxEditVoidFillType.HelpRequested += comboBoxEditVoidFillType_HelpRequested;
        // 
        // labelControlVoidFillType
        // 
        labelControlVoidFillType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlVoidFillType.Location = new System.Drawing.Point(14, 252);
        labelControlVoidFillType.Name = "labelControlVoidFillType";
        labelControlVoidFillType.Size = new System.Drawing.Size(80, 15);
        labelControlVoidFillType.TabIndex = 17;
        labelControlVoidFillType.Text = "Void fill type:";
        // 
        // checkEditDoVoidFill
        // 
        checkEditDoVoidFill.Location = new System.Drawing.Point(100, 224);
        checkEditDoVoidFill.Name = "checkEditDoVoidFill";
        checkEditDoVoidFill.Properties.Caption = "Fill voids";
        checkEditDoVoidFill.Size = new System.Drawing.Size(75, 20);
        checkEditDoVoidFill.TabIndex = 16;
        checkEditDoVoidFill.HelpRequested += checkEditDoVoidFill_HelpRequested;
        // 
        // labelControlNoDataValueValue
        // 
        labelControlNoDataValueValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlNoDataValueValue.Location = new System.Drawing.Point(100, 203);
        labelControlNoDataValueValue.Name = "labelControlNoDataValueValue";
        labelControlNoDataValueValue.Size = new System.Drawing.Size(270, 15);
        labelControlNoDataValueValue.TabIndex = 15;
        labelControlNoDataValueValue.Text = "-";
        labelControlNoDataValueValue.HelpRequested += labelNoDataValueValue_HelpRequested;
        // 
        // labelControlNoDataValue
        // 
        labelControlNoDataValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlNoDataValue.Location = new System.Drawing.Point(14, 203);
        labelControlNoDataValue.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
        labelControlNoDataValue.Name = "labelControlNoDataValue";
        labelControlNoDataValue.Size = new System.Drawing.Size(80, 15);
        labelControlNoDataValue.TabIndex = 14;
        labelControlNoDataValue.Text = "NoDataValue:";
        // 
        // labelControlCellSizeValue
        // 
        labelControlCellSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlCellSizeValue.Location = new System.Drawing.Point(100, 176);
        labelControlCellSizeValue.Name = "labelControlCellSizeValue";
        labelControlCellSizeValue.Size = new System.Drawing.Size(270, 15);
        labelControlCellSizeValue.TabIndex = 13;
        labelControlCellSizeValue.Text = "-";
        labelControlCellSizeValue.HelpRequested += labelCellSizeValue_HelpRequested;
        // 
        // labelControlCellSize
        // 
        labelControlCellSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlCellSize.Location = new System.Drawing.Point(14, 176);
        labelControlCellSize.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
        labelControlCellSize.Name = "labelControlCellSize";
        labelControlCellSize.Size = new System.Drawing.Size(80, 15);
        labelControlCellSize.TabIndex = 12;
        labelControlCellSize.Text = "CellSize:";
        // 
        // labelControlYllCornerValue
        // 
        labelControlYllCornerValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlYllCornerValue.Location = new System.Drawing.Point(100, 149);
        labelControlYllCornerValue.Name = "labelControlYllCornerValue";
        labelControlYllCornerValue.Size = new System.Drawing.Size(270, 15);
        labelControlYllCornerValue.TabIndex = 11;
        labelControlYllCornerValue.Text = "-";
        labelControlYllCornerValue.HelpRequested += labelYllCornerValue_HelpRequested;
        // 
        // labelControlYllCorner
        // 
        labelControlYllCorner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlYllCorner.Location = new System.Drawing.Point(14, 149);
        labelControlYllCorner.Name = "labelControlYllCorner";
        labelControlYllCorner.Size = new System.Drawing.Size(80, 15);
        labelControlYllCorner.TabIndex = 10;
        labelControlYllCorner.Text = "YllCorner:";
        // 
        // labelControlXllCornerValue
        // 
        labelControlXllCornerValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlXllCornerValue.Location = new System.Drawing.Point(100, 128);
        labelControlXllCornerValue.Name = "labelControlXllCornerValue";
        labelControlXllCornerValue.Size = new System.Drawing.Size(270, 15);
        labelControlXllCornerValue.TabIndex = 9;
        labelControlXllCornerValue.Text = "-";
        labelControlXllCornerValue.HelpRequested += labelXllCornerValueHelpRequested;
        // 
        // labelControlXllCorner
        // 
        labelControlXllCorner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlXllCorner.Location = new System.Drawing.Point(14, 128);
        labelControlXllCorner.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
        labelControlXllCorner.Name = "labelControlXllCorner";
        labelControlXllCorner.Size = new System.Drawing.Size(80, 15);
        labelControlXllCorner.TabIndex = 8;
        labelControlXllCorner.Text = "XllCorner:";
        // 
        // labelControlYllCenterValue
        // 
        labelControlYllCenterValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlYllCenterValue.Location = new System.Drawing.Point(100, 101);
        labelControlYllCenterValue.Name = "labelControlYllCenterValue";
        labelControlYllCenterValue.Size = new System.Drawing.Size(270, 15);
        labelControlYllCenterValue.TabIndex = 7;
        labelControlYllCenterValue.Text = "-";
        labelControlYllCenterValue.HelpRequested += labelYllCenterValue_HelpRequested;
        // 
        // labelControlXllCenterValue
        // 
        labelControlXllCenterValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlXllCenterValue.Location = new System.Drawing.Point(100, 80);
        labelControlXllCenterValue.Name = "labelControlXllCenterValue";
        labelControlXllCenterValue.Size = new System.Drawing.Size(270, 15);
        labelControlXllCenterValue.TabIndex = 5;
        labelControlXllCenterValue.Text = "-";
        labelControlXllCenterValue.HelpRequested += labelXllCenterValue_HelpRequested;
        // 
        // labelControlNRowsValue
        // 
        labelControlNRowsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlNRowsValue.Location = new System.Drawing.Point(100, 53);
        labelControlNRowsValue.Name = "labelControlNRowsValue";
        labelControlNRowsValue.Size = new System.Drawing.Size(270, 15);
        labelControlNRowsValue.TabIndex = 3;
        labelControlNRowsValue.Text = "-";
        labelControlNRowsValue.HelpRequested += labelNRowsValue_HelpRequested;
        // 
        // labelControlNColsValue
        // 
        labelControlNColsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlNColsValue.Location = new System.Drawing.Point(100, 32);
        labelControlNColsValue.Name = "labelControlNColsValue";
        labelControlNColsValue.Size = new System.Drawing.Size(270, 15);
        labelControlNColsValue.TabIndex = 1;
        labelControlNColsValue.Text = "-";
        labelControlNColsValue.HelpRequested += labelNColsValue_HelpRequested;
        // 
        // labelControlNCols
        // 
        labelControlNCols.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlNCols.Location = new System.Drawing.Point(14, 32);
        labelControlNCols.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
        labelControlNCols.Name = "labelControlNCols";
        labelControlNCols.Size = new System.Drawing.Size(80, 15);
        labelControlNCols.TabIndex = 0;
        labelControlNCols.Text = "NCols:";
        // 
        // labelControlYllCenter
        // 
        labelControlYllCenter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlYllCenter.Location = new System.Drawing.Point(14, 101);
        labelControlYllCenter.Name = "labelControlYllCenter";
        labelControlYllCenter.Size = new System.Drawing.Size(80, 15);
        labelControlYllCenter.TabIndex = 6;
        labelControlYllCenter.Text = "YllCenter:";
        // 
        // labelControlNRows
        // 
        labelControlNRows.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlNRows.Location = new System.Drawing.Point(14, 53);
        labelControlNRows.Name = "labelControlNRows";
        labelControlNRows.Size = new System.Drawing.Size(80, 15);
        labelControlNRows.TabIndex = 2;
        labelControlNRows.Text = "NRows:";
        // 
        // labelControlXllCenter
        // 
        labelControlXllCenter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        labelControlXllCenter.Location = new System.Drawing.Point(14, 80);
        labelControlXllCenter.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
        labelControlXllCenter.Name = "labelControlXllCenter";
        labelControlXllCenter.Size = new System.Drawing.Size(80, 15);
        labelControlXllCenter.TabIndex = 4;
        labelControlXllCenter.Text = "XllCenter:";
        // 
        // simpleButtonCancel
        // 
        simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
        simpleButtonCancel.Name = "simpleButtonCancel";
        simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        simpleButtonCancel.TabIndex = 1;
        simpleButtonCancel.Text = "Cancel";
        simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
        // 
        // simpleButtonOK
        // 
        simpleButtonOK.Location = new System.Drawing.Point(432, 12);
        simpleButtonOK.Name = "simpleButtonOK";
        simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        simpleButtonOK.TabIndex = 0;
        simpleButtonOK.Text = "OK";
        simpleButtonOK.Click += simpleButtonOK_Click;
        simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
        // 
        // xformImportASCGRD
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(519, 417);
        Controls.Add(groupControlStatus);
        Controls.Add(groupControlSettings);
        Controls.Add(simpleButtonCancel);
        Controls.Add(simpleButtonOK);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Name = "xformImportASCGRD";
        Text = "Import ESRI ASCII DEM";
        Shown += xformImportASCGRD_Shown;
        ((System.ComponentModel.ISupportInitialize)groupControlStatus).EndInit();
        groupControlStatus.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)groupControlSettings).EndInit();
        groupControlSettings.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)buttonEditVoidFillProxy.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEditVoidFillType.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEditDoVoidFill.Properties).EndInit();
        ResumeLayout(false);

    }
}
