/*
 * A modal dialog that edits the Autodesk ASE mesh export settings held by an ASE object. The
 * parameterized constructor builds the controls, then copies each setting into its editor while
 * change events are suppressed. The Datamap supplies only the vertex and triangle counts shown in
 * the status group. Pressing OK writes every editor value back to the ASE object and closes with
 * DialogResult.OK. The Z scale editor also writes its value to the ASE object as soon as it
 * changes, so the percentage label can be recomputed from it.
 */
using System;

using DevExpress.XtraEditors;

using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Mesh;

internal class xformExportASE : XtraForm
{
	/// <summary>
	/// Settings source and target: read when the form opens, written on OK, and written on every Z
	/// scale change after loading.
	/// </summary>
	private ASE m_cASE;

	private string m_zFilespec;

	/// <summary>
	/// Used only to fill the statistics label with vertex and triangle counts.
	/// </summary>
	private Datamap m_cDatamap;

	/// <summary>
	/// True while InitializeFormContent loads values, so spinEditZScale_ValueChanged ignores the
	/// Value assignment made during loading.
	/// </summary>
	private bool m_nDoBlockEvents;

	private System.ComponentModel.IContainer components;

	private LabelControl labelControlZOffset;

	private LabelControl labelControlVertexAccuracyDigits;

	private LabelControl labelControlVertexAccuracy;

	private LabelControl labelControlZScaleRange;

	private LabelControl labelControlZScale;

	private LabelControl labelControlVertexSpacing;

	private LabelControl labelControlFilespecValue;

	private LabelControl labelControlStatistics;

	private LabelControl labelControlFilespec;

	private LabelControl labelControlStatisticsValue;

	private LabelControl labelControlYOriginOffset;

	private LabelControl labelControlXOriginOffset;

	private SimpleButton simpleButtonOK;

	private SimpleButton simpleButtonCancel;

	private SpinEdit spinEditVertexSpacing;

	private SpinEdit spinEditXOriginOffset;

	private SpinEdit spinEditYOriginOffset;

	private ComboBoxEdit comboBoxEditZOffset;

	private SpinEdit spinEditZScale;

	private SpinEdit spinEditVertexAccuracy;

	private CheckEdit checkEditReverseVertexOrder;

	private CheckEdit checkEditRotateOrigin;

	private CheckEdit checkEditSwapYZAxis;

	private CheckEdit checkEditIncludeSmoothingGroup;

	private GroupControl groupControlSettings;

	private GroupControl groupControlStatus;

	private CheckEdit checkEditCenterXY;

	/// <summary>
	/// Builds the controls only; no settings are loaded, because InitializeFormContent is not
	/// called here.
	/// </summary>
	public xformExportASE()
	{
		InitializeComponent();
	}

	public xformExportASE(ASE cASE, string zFilespec, Datamap cDatamap)
	{
		InitializeComponent();
		m_cASE = cASE;
		m_zFilespec = zFilespec;
		m_cDatamap = cDatamap;
		// Must run after the fields are set, since loading reads m_cASE, m_zFilespec and
		// m_cDatamap.
		InitializeFormContent();
	}

	private void InitializeFormContent()
	{
		// The busy cursor set here is reset to Default by xformExportASE_Shown.
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
		// Raise the guard before any editor value is set; it is cleared only on the last line of
		// this method.
		m_nDoBlockEvents = true;
		XtraFormx.SetFixedDialogHelpProperties(this);
		XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
		SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
		SpinEditx.MaskNumericDecimal(spinEditVertexSpacing);
		SpinEditx.MinimumMaximum(spinEditVertexSpacing, 1m, 65536m);
		spinEditVertexSpacing.Value = m_cASE.ExportVertexSpacing;
		checkEditCenterXY.Checked = m_cASE.ExportDoCenterXY;
		SpinEditx.MaskNumericDecimal(spinEditXOriginOffset);
		// Full int range, so the (int) casts in simpleButtonOK_Click cannot overflow for any value
		// the editor accepts.
		SpinEditx.MinimumMaximum(spinEditXOriginOffset, int.MinValue, int.MaxValue);
		spinEditXOriginOffset.Value = m_cASE.ExportXOriginOffset;
		SpinEditx.MaskNumericDecimal(spinEditYOriginOffset);
		SpinEditx.MinimumMaximum(spinEditYOriginOffset, int.MinValue, int.MaxValue);
		spinEditYOriginOffset.Value = m_cASE.ExportYOriginOffset;
		ComboBoxEditx.DisableTextEditor(comboBoxEditZOffset);
		// The list order must match FileLayout.EMeshZOffset, because the enum value is used
		// directly as the list index here and the reverse cast is made on OK.
		ComboBoxEditx.AddRange(comboBoxEditZOffset, FileLayout.MeshZOffsetList);
		comboBoxEditZOffset.SelectedIndex = (int)m_cASE.ExportZOffset;
		SpinEditx.MaskNumericFixedDecimalPlaces(spinEditZScale, 4);
		SpinEditx.MinimumMaximum(spinEditZScale, 0.010m, 250000.0m);
		spinEditZScale.Value = (decimal)m_cASE.ExportZScale;
		// Called explicitly because the guard keeps the ValueChanged handler from updating the
		// label while the Z scale is loaded.
		ShowZScaleRange();
		SpinEditx.MaskNumericDecimal(spinEditVertexAccuracy);
		SpinEditx.MinimumMaximum(spinEditVertexAccuracy, 1m, 8m);
		spinEditVertexAccuracy.Value = m_cASE.ExportVertexAccuracy;
		checkEditReverseVertexOrder.Checked = m_cASE.ExportDoReverseVertexOrder;
		checkEditRotateOrigin.Checked = m_cASE.ExportDoFlipYAxis;
		checkEditSwapYZAxis.Checked = m_cASE.ExportDoSwapYZAxis;
		checkEditIncludeSmoothingGroup.Checked = m_cASE.ExportDoIncludeSmoothingGroup;
		labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
		// Shows the two counts, each after its resource label, separated by four spaces.
		labelControlStatisticsValue.Text = Resources.z_Vertices + ": " + m_cDatamap.FormattedVertices + "    " + Resources.z_Triangles + ": " + m_cDatamap.FormattedTriangles;
		m_nDoBlockEvents = false;
	}

	private void xformExportASE_Shown(object sender, EventArgs e)
	{
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
	}

	private void simpleButtonOK_Click(object sender, EventArgs e)
	{
		// The decimal-to-int casts truncate toward zero, so a typed 12.7 is saved as 12.
		m_cASE.ExportVertexSpacing = (int)spinEditVertexSpacing.Value;
		m_cASE.ExportDoCenterXY = checkEditCenterXY.Checked;
		m_cASE.ExportXOriginOffset = (int)spinEditXOriginOffset.Value;
		m_cASE.ExportYOriginOffset = (int)spinEditYOriginOffset.Value;
		m_cASE.ExportZOffset = (FileLayout.EMeshZOffset)comboBoxEditZOffset.SelectedIndex;
		m_cASE.ExportZScale = (float)spinEditZScale.Value;
		m_cASE.ExportVertexAccuracy = (int)spinEditVertexAccuracy.Value;
		m_cASE.ExportDoReverseVertexOrder = checkEditReverseVertexOrder.Checked;
		m_cASE.ExportDoFlipYAxis = checkEditRotateOrigin.Checked;
		m_cASE.ExportDoSwapYZAxis = checkEditSwapYZAxis.Checked;
		m_cASE.ExportDoIncludeSmoothingGroup = checkEditIncludeSmoothingGroup.Checked;
		// Only OK copies values back; no Click handler is wired to Cancel in InitializeComponent.
		base.DialogResult = System.Windows.Forms.DialogResult.OK;
		Close();
	}

	/// <summary>
	/// After loading, each change is written straight to m_cASE.ExportZScale, because
	/// ShowZScaleRange reads the value from there and not from the editor.
	/// </summary>
	private void spinEditZScale_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_cASE.ExportZScale = (float)spinEditZScale.Value;
			ShowZScaleRange();
		}
	}

	/// <summary>
	/// Each HelpRequested handler shows the resource text for its own control in a popup at the
	/// current mouse position.
	/// </summary>
	private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditVertexSpacing_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(spinEditVertexSpacing, Resources.zFormExport_ContextHelp_MeshVertexSpacing, System.Windows.Forms.Cursor.Position);
	}

	private void checkEditCenterXY_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(checkEditCenterXY, Resources.zFormExport_ContextHelp_MeshCenterXY, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditXOriginOffset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(spinEditXOriginOffset, Resources.zFormExport_ContextHelp_MeshXOriginOffset, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditYOriginOffset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(spinEditYOriginOffset, Resources.zFormExport_ContextHelp_MeshYOriginOffset, System.Windows.Forms.Cursor.Position);
	}

	private void comboBoxEditZOffset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(comboBoxEditZOffset, Resources.zFormExport_ContextHelp_MeshZOffset, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditZScale_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(spinEditZScale, Resources.zFormExport_ContextHelp_ZScale, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditVertexAccuracy_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(spinEditVertexAccuracy, Resources.zFormExport_ContextHelp_MeshVertexAccuracy, System.Windows.Forms.Cursor.Position);
	}

	private void checkEditReverseVertexOrder_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(checkEditReverseVertexOrder, Resources.zFormExport_ContextHelp_MeshReverseVertexOrder, System.Windows.Forms.Cursor.Position);
	}

	private void checkEditRotateOrigin_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(checkEditRotateOrigin, Resources.zFormExport_ContextHelp_MeshFlipYAxis, System.Windows.Forms.Cursor.Position);
	}

	private void checkEditSwapYZ_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(checkEditSwapYZAxis, Resources.zFormExportImport_ContextHelp_MeshSwapYZAxis, System.Windows.Forms.Cursor.Position);
	}

	private void checkEditIncludeSmoothingGroup_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(checkEditIncludeSmoothingGroup, Resources.zFormExport_ContextHelp_MeshIncludeSmoothingGroup, System.Windows.Forms.Cursor.Position);
	}

	private void ShowZScaleRange()
	{
		// 100 * (z / 100) gives z again, up to float rounding. For example, a Z scale of 150 shows
		// "150.0" and 0.0125 shows "0.0125", because the "0.0###" format keeps one to four
		// decimals.
		float fZScalePercent = 100f * (m_cASE.ExportZScale / 100f);
		labelControlZScaleRange.Text = "% = " + Resources.z_altituderange + ": " + fZScalePercent.ToString("0.0###");
	}

	protected override void Dispose(bool disposing)
	{
		// components is never assigned in InitializeComponent, so it stays null and only
		// base.Dispose runs.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates, positions and captions every control, and wires the Click, HelpRequested,
	/// ValueChanged and Shown handlers. The properties of each editor are set between BeginInit and
	/// EndInit, and layout is suspended until all controls are added.
	/// </summary>
	private void InitializeComponent()
	{
		this.labelControlZOffset = new DevExpress.XtraEditors.LabelControl();
		this.labelControlVertexAccuracyDigits = new DevExpress.XtraEditors.LabelControl();
		this.labelControlVertexAccuracy = new DevExpress.XtraEditors.LabelControl();
		this.labelControlZScaleRange = new DevExpress.XtraEditors.LabelControl();
		this.labelControlZScale = new DevExpress.XtraEditors.LabelControl();
		this.labelControlVertexSpacing = new DevExpress.XtraEditors.LabelControl();
		this.labelControlYOriginOffset = new DevExpress.XtraEditors.LabelControl();
		this.labelControlXOriginOffset = new DevExpress.XtraEditors.LabelControl();
		this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
		this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
		this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
		this.spinEditVertexSpacing = new DevExpress.XtraEditors.SpinEdit();
		this.spinEditXOriginOffset = new DevExpress.XtraEditors.SpinEdit();
		this.spinEditYOriginOffset = new DevExpress.XtraEditors.SpinEdit();
		this.comboBoxEditZOffset = new DevExpress.XtraEditors.ComboBoxEdit();
		this.spinEditZScale = new DevExpress.XtraEditors.SpinEdit();
		this.spinEditVertexAccuracy = new DevExpress.XtraEditors.SpinEdit();
		this.checkEditReverseVertexOrder = new DevExpress.XtraEditors.CheckEdit();
		this.checkEditRotateOrigin = new DevExpress.XtraEditors.CheckEdit();
		this.checkEditSwapYZAxis = new DevExpress.XtraEditors.CheckEdit();
		this.checkEditIncludeSmoothingGroup = new DevExpress.XtraEditors.CheckEdit();
		this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
		this.checkEditCenterXY = new DevExpress.XtraEditors.CheckEdit();
		this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
		((System.ComponentModel.ISupportInitialize)this.spinEditVertexSpacing.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.spinEditXOriginOffset.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.spinEditYOriginOffset.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.comboBoxEditZOffset.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.spinEditZScale.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.spinEditVertexAccuracy.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.checkEditReverseVertexOrder.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.checkEditRotateOrigin.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.checkEditSwapYZAxis.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.checkEditIncludeSmoothingGroup.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.groupControlSettings).BeginInit();
		this.groupControlSettings.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.checkEditCenterXY.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.groupControlStatus).BeginInit();
		this.groupControlStatus.SuspendLayout();
		base.SuspendLayout();
		this.labelControlZOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlZOffset.Location = new System.Drawing.Point(14, 136);
		this.labelControlZOffset.Name = "labelControlZOffset";
		this.labelControlZOffset.Size = new System.Drawing.Size(80, 15);
		this.labelControlZOffset.TabIndex = 7;
		this.labelControlZOffset.Text = "Z offset:";
		this.labelControlVertexAccuracyDigits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlVertexAccuracyDigits.Location = new System.Drawing.Point(187, 188);
		this.labelControlVertexAccuracyDigits.Name = "labelControlVertexAccuracyDigits";
		this.labelControlVertexAccuracyDigits.Size = new System.Drawing.Size(79, 15);
		this.labelControlVertexAccuracyDigits.TabIndex = 14;
		this.labelControlVertexAccuracyDigits.Text = "decimal digits";
		this.labelControlVertexAccuracy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlVertexAccuracy.Location = new System.Drawing.Point(14, 188);
		this.labelControlVertexAccuracy.Name = "labelControlVertexAccuracy";
		this.labelControlVertexAccuracy.Size = new System.Drawing.Size(80, 15);
		this.labelControlVertexAccuracy.TabIndex = 12;
		this.labelControlVertexAccuracy.Text = "Accuracy:";
		this.labelControlZScaleRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlZScaleRange.Location = new System.Drawing.Point(187, 162);
		this.labelControlZScaleRange.Name = "labelControlZScaleRange";
		this.labelControlZScaleRange.Size = new System.Drawing.Size(182, 15);
		this.labelControlZScaleRange.TabIndex = 11;
		this.labelControlZScaleRange.Text = "% =";
		this.labelControlZScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlZScale.Location = new System.Drawing.Point(14, 162);
		this.labelControlZScale.Name = "labelControlZScale";
		this.labelControlZScale.Size = new System.Drawing.Size(80, 15);
		this.labelControlZScale.TabIndex = 9;
		this.labelControlZScale.Text = "Z scale:";
		this.labelControlVertexSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlVertexSpacing.Location = new System.Drawing.Point(14, 32);
		this.labelControlVertexSpacing.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
		this.labelControlVertexSpacing.Name = "labelControlVertexSpacing";
		this.labelControlVertexSpacing.Size = new System.Drawing.Size(80, 15);
		this.labelControlVertexSpacing.TabIndex = 0;
		this.labelControlVertexSpacing.Text = "Vertex spacing:";
		this.labelControlYOriginOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlYOriginOffset.Location = new System.Drawing.Point(14, 110);
		this.labelControlYOriginOffset.Name = "labelControlYOriginOffset";
		this.labelControlYOriginOffset.Size = new System.Drawing.Size(80, 15);
		this.labelControlYOriginOffset.TabIndex = 5;
		this.labelControlYOriginOffset.Text = "Y origin offset:";
		this.labelControlXOriginOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlXOriginOffset.Location = new System.Drawing.Point(14, 84);
		this.labelControlXOriginOffset.Name = "labelControlXOriginOffset";
		this.labelControlXOriginOffset.Size = new System.Drawing.Size(80, 15);
		this.labelControlXOriginOffset.TabIndex = 3;
		this.labelControlXOriginOffset.Text = "X origin offset:";
		this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
		this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
		this.labelControlStatisticsValue.Size = new System.Drawing.Size(289, 15);
		this.labelControlStatisticsValue.TabIndex = 3;
		this.labelControlStatisticsValue.Text = "-";
		this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
		this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
		this.labelControlFilespecValue.Name = "labelControlFilespecValue";
		this.labelControlFilespecValue.Size = new System.Drawing.Size(289, 15);
		this.labelControlFilespecValue.TabIndex = 1;
		this.labelControlFilespecValue.Text = "-";
		this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
		this.labelControlStatistics.Name = "labelControlStatistics";
		this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
		this.labelControlStatistics.TabIndex = 2;
		this.labelControlStatistics.Text = "Statistics:";
		this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
		this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
		this.labelControlFilespec.Name = "labelControlFilespec";
		this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
		this.labelControlFilespec.TabIndex = 0;
		this.labelControlFilespec.Text = "Filespec:";
		this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
		this.simpleButtonOK.Name = "simpleButtonOK";
		this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
		this.simpleButtonOK.TabIndex = 0;
		this.simpleButtonOK.Text = "OK";
		this.simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
		this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
		this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
		this.simpleButtonCancel.Name = "simpleButtonCancel";
		this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
		this.simpleButtonCancel.TabIndex = 1;
		this.simpleButtonCancel.Text = "Cancel";
		this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
		this.spinEditVertexSpacing.EditValue = new decimal(new int[4]);
		this.spinEditVertexSpacing.Location = new System.Drawing.Point(100, 30);
		this.spinEditVertexSpacing.Name = "spinEditVertexSpacing";
		this.spinEditVertexSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.spinEditVertexSpacing.Size = new System.Drawing.Size(81, 20);
		this.spinEditVertexSpacing.TabIndex = 1;
		this.spinEditVertexSpacing.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditVertexSpacing_HelpRequested);
		this.spinEditXOriginOffset.EditValue = new decimal(new int[4]);
		this.spinEditXOriginOffset.Location = new System.Drawing.Point(100, 82);
		this.spinEditXOriginOffset.Name = "spinEditXOriginOffset";
		this.spinEditXOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.spinEditXOriginOffset.Size = new System.Drawing.Size(81, 20);
		this.spinEditXOriginOffset.TabIndex = 4;
		this.spinEditXOriginOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditXOriginOffset_HelpRequested);
		this.spinEditYOriginOffset.EditValue = new decimal(new int[4]);
		this.spinEditYOriginOffset.Location = new System.Drawing.Point(100, 108);
		this.spinEditYOriginOffset.Name = "spinEditYOriginOffset";
		this.spinEditYOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.spinEditYOriginOffset.Size = new System.Drawing.Size(81, 20);
		this.spinEditYOriginOffset.TabIndex = 6;
		this.spinEditYOriginOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditYOriginOffset_HelpRequested);
		this.comboBoxEditZOffset.Location = new System.Drawing.Point(100, 134);
		this.comboBoxEditZOffset.Name = "comboBoxEditZOffset";
		this.comboBoxEditZOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.comboBoxEditZOffset.Size = new System.Drawing.Size(121, 20);
		this.comboBoxEditZOffset.TabIndex = 8;
		this.comboBoxEditZOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditZOffset_HelpRequested);
		this.spinEditZScale.EditValue = new decimal(new int[4]);
		this.spinEditZScale.Location = new System.Drawing.Point(100, 160);
		this.spinEditZScale.Name = "spinEditZScale";
		this.spinEditZScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.spinEditZScale.Size = new System.Drawing.Size(81, 20);
		this.spinEditZScale.TabIndex = 10;
		this.spinEditZScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditZScale_HelpRequested);
		this.spinEditZScale.ValueChanged += new System.EventHandler(spinEditZScale_ValueChanged);
		this.spinEditVertexAccuracy.EditValue = new decimal(new int[4]);
		this.spinEditVertexAccuracy.Location = new System.Drawing.Point(100, 186);
		this.spinEditVertexAccuracy.Name = "spinEditVertexAccuracy";
		this.spinEditVertexAccuracy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.spinEditVertexAccuracy.Size = new System.Drawing.Size(81, 20);
		this.spinEditVertexAccuracy.TabIndex = 13;
		this.spinEditVertexAccuracy.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditVertexAccuracy_HelpRequested);
		this.checkEditReverseVertexOrder.Location = new System.Drawing.Point(14, 212);
		this.checkEditReverseVertexOrder.Name = "checkEditReverseVertexOrder";
		this.checkEditReverseVertexOrder.Properties.Caption = "Reverse vertex order";
		this.checkEditReverseVertexOrder.Size = new System.Drawing.Size(140, 20);
		this.checkEditReverseVertexOrder.TabIndex = 15;
		this.checkEditReverseVertexOrder.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditReverseVertexOrder_HelpRequested);
		this.checkEditRotateOrigin.Location = new System.Drawing.Point(14, 237);
		this.checkEditRotateOrigin.Name = "checkEditRotateOrigin";
		this.checkEditRotateOrigin.Properties.Caption = "Rotate mesh origin";
		this.checkEditRotateOrigin.Size = new System.Drawing.Size(140, 20);
		this.checkEditRotateOrigin.TabIndex = 16;
		this.checkEditRotateOrigin.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditRotateOrigin_HelpRequested);
		this.checkEditSwapYZAxis.Location = new System.Drawing.Point(14, 262);
		this.checkEditSwapYZAxis.Name = "checkEditSwapYZAxis";
		this.checkEditSwapYZAxis.Properties.Caption = "Swap Y and Z axis";
		this.checkEditSwapYZAxis.Size = new System.Drawing.Size(140, 20);
		this.checkEditSwapYZAxis.TabIndex = 17;
		this.checkEditSwapYZAxis.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditSwapYZ_HelpRequested);
		this.checkEditIncludeSmoothingGroup.Location = new System.Drawing.Point(14, 287);
		this.checkEditIncludeSmoothingGroup.Name = "checkEditIncludeSmoothingGroup";
		this.checkEditIncludeSmoothingGroup.Properties.Caption = "Include smoothing group";
		this.checkEditIncludeSmoothingGroup.Size = new System.Drawing.Size(140, 20);
		this.checkEditIncludeSmoothingGroup.TabIndex = 18;
		this.checkEditIncludeSmoothingGroup.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditIncludeSmoothingGroup_HelpRequested);
		this.groupControlSettings.Controls.Add(this.checkEditCenterXY);
		this.groupControlSettings.Controls.Add(this.checkEditIncludeSmoothingGroup);
		this.groupControlSettings.Controls.Add(this.labelControlVertexSpacing);
		this.groupControlSettings.Controls.Add(this.checkEditSwapYZAxis);
		this.groupControlSettings.Controls.Add(this.labelControlVertexAccuracy);
		this.groupControlSettings.Controls.Add(this.checkEditRotateOrigin);
		this.groupControlSettings.Controls.Add(this.labelControlZScaleRange);
		this.groupControlSettings.Controls.Add(this.checkEditReverseVertexOrder);
		this.groupControlSettings.Controls.Add(this.labelControlVertexAccuracyDigits);
		this.groupControlSettings.Controls.Add(this.spinEditVertexAccuracy);
		this.groupControlSettings.Controls.Add(this.labelControlZScale);
		this.groupControlSettings.Controls.Add(this.spinEditZScale);
		this.groupControlSettings.Controls.Add(this.labelControlZOffset);
		this.groupControlSettings.Controls.Add(this.comboBoxEditZOffset);
		this.groupControlSettings.Controls.Add(this.labelControlXOriginOffset);
		this.groupControlSettings.Controls.Add(this.spinEditYOriginOffset);
		this.groupControlSettings.Controls.Add(this.labelControlYOriginOffset);
		this.groupControlSettings.Controls.Add(this.spinEditXOriginOffset);
		this.groupControlSettings.Controls.Add(this.spinEditVertexSpacing);
		this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
		this.groupControlSettings.Name = "groupControlSettings";
		this.groupControlSettings.Size = new System.Drawing.Size(384, 318);
		this.groupControlSettings.TabIndex = 2;
		this.groupControlSettings.Text = "Settings";
		this.checkEditCenterXY.Location = new System.Drawing.Point(14, 56);
		this.checkEditCenterXY.Name = "checkEditCenterXY";
		this.checkEditCenterXY.Properties.Caption = "Center XY";
		this.checkEditCenterXY.Size = new System.Drawing.Size(167, 20);
		this.checkEditCenterXY.TabIndex = 2;
		this.checkEditCenterXY.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditCenterXY_HelpRequested);
		this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
		this.groupControlStatus.Controls.Add(this.labelControlFilespec);
		this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
		this.groupControlStatus.Controls.Add(this.labelControlStatistics);
		this.groupControlStatus.Location = new System.Drawing.Point(12, 336);
		this.groupControlStatus.Name = "groupControlStatus";
		this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
		this.groupControlStatus.TabIndex = 3;
		this.groupControlStatus.Text = "Status";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(519, 427);
		base.Controls.Add(this.groupControlStatus);
		base.Controls.Add(this.groupControlSettings);
		base.Controls.Add(this.simpleButtonCancel);
		base.Controls.Add(this.simpleButtonOK);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.Name = "xformExportASE";
		this.Text = "Export Autodesk ASE";
		base.Shown += new System.EventHandler(xformExportASE_Shown);
		((System.ComponentModel.ISupportInitialize)this.spinEditVertexSpacing.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.spinEditXOriginOffset.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.spinEditYOriginOffset.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.comboBoxEditZOffset.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.spinEditZScale.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.spinEditVertexAccuracy.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.checkEditReverseVertexOrder.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.checkEditRotateOrigin.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.checkEditSwapYZAxis.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.checkEditIncludeSmoothingGroup.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.groupControlSettings).EndInit();
		this.groupControlSettings.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.checkEditCenterXY.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.groupControlStatus).EndInit();
		this.groupControlStatus.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
