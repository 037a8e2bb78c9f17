/*
 * Shows a confirmation dialog for an XML heightmap import. It lists the file version, width,
 * length and data type taken from an already-parsed XML object, plus the shortened file path and
 * file statistics, and the user accepts or cancels. The two-argument constructor builds the
 * controls first and then fills them from the object and path. The wait cursor set while filling
 * is reset when the form is first shown. OK and Cancel act as the accept and cancel buttons, and
 * the value labels and both buttons show context-help popups.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Heightmap;

internal class xformImportXML : XtraForm
{
	/// <summary>
	/// Parsed source whose properties fill the labels; it stays null when the parameterless
	/// constructor is used.
	/// </summary>
	private XML m_cXML;

	private string m_zFilespec;

	private IContainer components;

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
	/// Never calls InitializeFormContent, so every value label keeps its "-" placeholder.
	/// </summary>
	public xformImportXML()
	{
		InitializeComponent();
	}

	public xformImportXML(XML cXML, string zFilespec)
	{
		InitializeComponent();
		m_cXML = cXML;
		m_zFilespec = zFilespec;
		// Must follow InitializeComponent, because it writes into the labels that call creates.
		InitializeFormContent();
	}

	private void InitializeFormContent()
	{
		xformImportXML xformImportXML = this;
		// Stays as AppStarting until the Shown handler restores the default cursor.
		Cursor.Current = Cursors.AppStarting;
		QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(xformImportXML);
		QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(xformImportXML, simpleButtonOK, simpleButtonCancel);
		QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
		labelControlFileVersionValue.Text = m_cXML.FileVersion;
		labelControlWidthValue.Text = Convert.ToString(m_cXML.Width);
		labelControlLengthValue.Text = Convert.ToString(m_cXML.Length);
		// The enum's numeric value is used directly as an index, so DataTypeSubsetList must be
		// ordered to match the enum.
		labelControlDataTypeValue.Text = FileLayout.DataTypeSubsetList[(int)m_cXML.DataType];
		// The label itself is passed in; it is the only label with AutoSizeMode None and a fixed
		// 290-pixel width.
		labelControlFilespecValue.Text = QUAMERA.HMES.FileSystem.Filespec.Compact(m_zFilespec, labelControlFilespecValue);
		labelControlStatisticsValue.Text = QUAMERA.HMES.Stringx.JoinWithDash(Filex.GetFileInformation(m_zFilespec), QUAMERA.HMES.Stringx.FormatDimensions(m_cXML.Width, m_cXML.Length));
	}

	private void xformImportXML_Shown(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.Default;
	}

	private void simpleButtonOK_Click(object sender, EventArgs e)
	{
		// Setting DialogResult before Close lets the caller of ShowDialog see OK.
		base.DialogResult = DialogResult.OK;
		Close();
	}

	private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
	}

	private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
	}

	private void labelVersionValue_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(labelControlFileVersionValue, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_FileVersion, Cursor.Position);
	}

	private void labelWidthValue_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(labelControlWidthValue, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_DatamapWidth, Cursor.Position);
	}

	private void labelLengthValue_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(labelControlLengthValue, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_DatamapLength, Cursor.Position);
	}

	private void labelDataTypeValue_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(labelControlDataTypeValue, QUAMERA.HMES.Properties.Resources.zFormImport_ContextHelp_DataType, Cursor.Position);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Puts the header values in the Settings group and the path and statistics in the Status
	/// group, and wires the help, click and Shown handlers.
	/// </summary>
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
		((System.ComponentModel.ISupportInitialize)this.groupControlSettings).BeginInit();
		this.groupControlSettings.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.groupControlStatus).BeginInit();
		this.groupControlStatus.SuspendLayout();
		base.SuspendLayout();
		this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
		this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
		this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
		this.labelControlStatisticsValue.TabIndex = 3;
		this.labelControlStatisticsValue.Text = "-";
		this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
		this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
		this.labelControlFilespecValue.Name = "labelControlFilespecValue";
		this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
		this.labelControlFilespecValue.TabIndex = 1;
		this.labelControlFilespecValue.Text = "-";
		this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
		this.labelControlStatistics.Name = "labelControlStatistics";
		this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
		this.labelControlStatistics.TabIndex = 2;
		this.labelControlStatistics.Text = "Statistics:";
		this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
		this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
		this.labelControlFilespec.Name = "labelControlFilespec";
		this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
		this.labelControlFilespec.TabIndex = 0;
		this.labelControlFilespec.Text = "Filespec:";
		this.labelControlDataTypeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlDataTypeValue.Location = new System.Drawing.Point(100, 101);
		this.labelControlDataTypeValue.Name = "labelControlDataTypeValue";
		this.labelControlDataTypeValue.Size = new System.Drawing.Size(270, 15);
		this.labelControlDataTypeValue.TabIndex = 7;
		this.labelControlDataTypeValue.Text = "-";
		this.labelControlDataTypeValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(labelDataTypeValue_HelpRequested);
		this.labelControlFileVersionValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlFileVersionValue.Location = new System.Drawing.Point(100, 32);
		this.labelControlFileVersionValue.Name = "labelControlFileVersionValue";
		this.labelControlFileVersionValue.Size = new System.Drawing.Size(270, 15);
		this.labelControlFileVersionValue.TabIndex = 1;
		this.labelControlFileVersionValue.Text = "-";
		this.labelControlFileVersionValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(labelVersionValue_HelpRequested);
		this.labelControlFileVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlFileVersion.Location = new System.Drawing.Point(14, 32);
		this.labelControlFileVersion.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
		this.labelControlFileVersion.Name = "labelControlFileVersion";
		this.labelControlFileVersion.Size = new System.Drawing.Size(80, 15);
		this.labelControlFileVersion.TabIndex = 0;
		this.labelControlFileVersion.Text = "File version:";
		this.labelControlWidthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlWidthValue.Location = new System.Drawing.Point(100, 55);
		this.labelControlWidthValue.Name = "labelControlWidthValue";
		this.labelControlWidthValue.Size = new System.Drawing.Size(270, 15);
		this.labelControlWidthValue.TabIndex = 3;
		this.labelControlWidthValue.Text = "-";
		this.labelControlWidthValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(labelWidthValue_HelpRequested);
		this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlWidth.Location = new System.Drawing.Point(14, 55);
		this.labelControlWidth.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
		this.labelControlWidth.Name = "labelControlWidth";
		this.labelControlWidth.Size = new System.Drawing.Size(80, 15);
		this.labelControlWidth.TabIndex = 2;
		this.labelControlWidth.Text = "Width:";
		this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlLength.Location = new System.Drawing.Point(14, 78);
		this.labelControlLength.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
		this.labelControlLength.Name = "labelControlLength";
		this.labelControlLength.Size = new System.Drawing.Size(80, 15);
		this.labelControlLength.TabIndex = 4;
		this.labelControlLength.Text = "Length:";
		this.labelControlLengthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlLengthValue.Location = new System.Drawing.Point(100, 78);
		this.labelControlLengthValue.Name = "labelControlLengthValue";
		this.labelControlLengthValue.Size = new System.Drawing.Size(270, 15);
		this.labelControlLengthValue.TabIndex = 5;
		this.labelControlLengthValue.Text = "-";
		this.labelControlLengthValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(labelLengthValue_HelpRequested);
		this.labelControlDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlDataType.Location = new System.Drawing.Point(14, 101);
		this.labelControlDataType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
		this.labelControlDataType.Name = "labelControlDataType";
		this.labelControlDataType.Size = new System.Drawing.Size(80, 15);
		this.labelControlDataType.TabIndex = 6;
		this.labelControlDataType.Text = "Data type:";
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
		this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
		this.groupControlStatus.Controls.Add(this.labelControlFilespec);
		this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
		this.groupControlStatus.Controls.Add(this.labelControlStatistics);
		this.groupControlStatus.Location = new System.Drawing.Point(12, 326);
		this.groupControlStatus.Name = "groupControlStatus";
		this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
		this.groupControlStatus.TabIndex = 3;
		this.groupControlStatus.Text = "Status";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(519, 417);
		base.Controls.Add(this.groupControlStatus);
		base.Controls.Add(this.groupControlSettings);
		base.Controls.Add(this.simpleButtonCancel);
		base.Controls.Add(this.simpleButtonOK);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.Name = "xformImportXML";
		this.Text = "Import XML";
		base.Shown += new System.EventHandler(xformImportXML_Shown);
		((System.ComponentModel.ISupportInitialize)this.groupControlSettings).EndInit();
		this.groupControlSettings.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.groupControlStatus).EndInit();
		this.groupControlStatus.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
