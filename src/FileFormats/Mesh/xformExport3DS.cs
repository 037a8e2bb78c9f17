/*
 * A dialog for the 3DS export settings stored on an A3DS object. The constructor keeps the A3DS,
 * the target file path and a Datamap, then InitializeFormContent copies each setting into its
 * editor while m_nDoBlockEvents holds off the Z-scale change handler. After loading, each Z-scale
 * edit is written to the A3DS at once and the range label is refreshed. OK writes every editor
 * back to the A3DS, casting decimals to int or float and the combo index to the Z-offset enum. The
 * Datamap only supplies the vertex and triangle counts shown under Status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;


namespace QUAMERA.HMES.FileFormats.Mesh
{
	internal class xformExport3DS : XtraForm
	{
		#region Fields

		/// <summary>
		/// The settings object that is read when the form loads, written on OK and written on each
		/// Z-scale edit.
		/// </summary>
		private A3DS m_cA3DS;
		private string m_zFilespec;
		/// <summary>
		/// Used only for the vertex and triangle counts in the statistics label.
		/// </summary>
		private Datamap m_cDatamap;

		/// <summary>
		/// True only while InitializeFormContent fills the editors, so that the setup does not
		/// trigger spinEditZScale_ValueChanged.
		/// </summary>
		private bool m_nDoBlockEvents;


		private System.ComponentModel.IContainer components;

		private LabelControl labelControlZOffset;
		private LabelControl labelControlZScaleRange;
		private LabelControl labelControlZScale;
		private LabelControl labelControlVertexSpacing;
		private LabelControl labelControlStatisticsValue;
		private LabelControl labelControlFilespecValue;
		private LabelControl labelControlStatistics;
		private LabelControl labelControlFilespec;
		private LabelControl labelControlYOriginOffset;
		private LabelControl labelControlXOriginOffset;

		private SimpleButton simpleButtonOK;
		private SimpleButton simpleButtonCancel;

		private SpinEdit spinEditVertexSpacing;
		private SpinEdit spinEditZScale;
		private SpinEdit spinEditYOriginOffset;
		private SpinEdit spinEditXOriginOffset;

		private ComboBoxEdit comboBoxEditZOffset;

		private CheckEdit checkEditSmoothingGroup;
		private CheckEdit checkEditSwapYZAxis;
		private CheckEdit checkEditRotateOrigin;
		private CheckEdit checkEditReverseVertexOrder;

		private GroupControl groupControlSettings;
		private GroupControl groupControlStatus;

		#endregion

		#region Construction

		/// <summary>
		/// Builds the controls only: the settings fields stay null and InitializeFormContent is not
		/// run, so no editor shows stored settings.
		/// </summary>
		public xformExport3DS()
		{
			InitializeComponent();
		}


		public xformExport3DS(A3DS cA3DS,
			string zFilespec,
			Datamap cDatamap)
		{
			InitializeComponent();

			m_cA3DS = cA3DS;
			m_zFilespec = zFilespec;
			m_cDatamap = cDatamap;

			// Must run after the three fields are assigned, because it reads all of them.
			InitializeFormContent();
		}


		#endregion

		#region Operations

		private void InitializeFormContent()
		{
			// This cursor stays until xformExport3DS_Shown restores the default.
			Cursor.Current = Cursors.AppStarting;

			m_nDoBlockEvents = true;

			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this,
				simpleButtonOK,
				simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK,
				simpleButtonCancel);

			SpinEditx.MaskNumericDecimal(spinEditVertexSpacing);
			SpinEditx.MinimumMaximum(spinEditVertexSpacing, 1, 65536);
			spinEditVertexSpacing.Value = m_cA3DS.ExportVertexSpacing;

			SpinEditx.MaskNumericDecimal(spinEditXOriginOffset);
			// The limits match the int range so that the (int) casts on OK cannot overflow. The
			// offsets are loaded from m_cA3DS once the limits are set.
			SpinEditx.MinimumMaximum(spinEditXOriginOffset, Int32.MinValue, Int32.MaxValue);
			spinEditXOriginOffset.Value = m_cA3DS.ExportXOriginOffset;

			SpinEditx.MaskNumericDecimal(spinEditYOriginOffset);
			SpinEditx.MinimumMaximum(spinEditYOriginOffset, Int32.MinValue, Int32.MaxValue);
			spinEditYOriginOffset.Value = m_cA3DS.ExportYOriginOffset;

			ComboBoxEditx.DisableTextEditor(comboBoxEditZOffset);
			ComboBoxEditx.AddRange(comboBoxEditZOffset, FileLayout.MeshZOffsetList);
			// The combo index is used as the integer value of EMeshZOffset, so the entries in
			// MeshZOffsetList must keep the enum's order; OK casts the index back the same way.
			comboBoxEditZOffset.SelectedIndex = (int)m_cA3DS.ExportZOffset;

			SpinEditx.MaskNumericFixedDecimalPlaces(spinEditZScale, 4);
			// Allows 0.01 to 250000, shown to four decimal places.
			SpinEditx.MinimumMaximum(spinEditZScale, .01m, 250000);
			spinEditZScale.Value = (decimal)m_cA3DS.ExportZScale;

			// Called directly here because the blocked handler would not refresh the label during
			// load.
			ShowZScaleRange();

			checkEditReverseVertexOrder.Checked = m_cA3DS.ExportDoReverseVertexOrder;
			checkEditRotateOrigin.Checked = m_cA3DS.ExportDoFlipYAxis;
			checkEditSwapYZAxis.Checked = m_cA3DS.ExportDoSwapYZAxis;
			checkEditSmoothingGroup.Checked = m_cA3DS.ExportDoSmoothingGroup;

			labelControlFilespecValue.Text = Filespec.Compact(
				m_zFilespec, labelControlFilespecValue);
			labelControlStatisticsValue.Text =
				Resources.z_Vertices + ": " + m_cDatamap.FormattedVertices + "    " +
				Resources.z_Triangles + ": " + m_cDatamap.FormattedTriangles;

			// Cleared last so that only user edits after loading reach the handlers.
			m_nDoBlockEvents = false;
		}


		private void xformExport3DS_Shown(object sender,
			EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}


		private void simpleButtonOK_Click(object sender,
			EventArgs e)
		{
			// Decimal to int casts truncate toward zero, so a fractional entry such as 2.7 is
			// stored as 2.
			m_cA3DS.ExportVertexSpacing = (int)spinEditVertexSpacing.Value;
			m_cA3DS.ExportXOriginOffset = (int)spinEditXOriginOffset.Value;
			m_cA3DS.ExportYOriginOffset = (int)spinEditYOriginOffset.Value;
			// The cast turns the selected index back into the enum, mirroring the load step.
			m_cA3DS.ExportZOffset = (FileLayout.EMeshZOffset)comboBoxEditZOffset.SelectedIndex;
			// The decimal is narrowed to float, so digits beyond float precision can be lost.
			m_cA3DS.ExportZScale = (float)spinEditZScale.Value;
			m_cA3DS.ExportDoReverseVertexOrder = checkEditReverseVertexOrder.Checked;
			m_cA3DS.ExportDoFlipYAxis = checkEditRotateOrigin.Checked;
			m_cA3DS.ExportDoSwapYZAxis = checkEditSwapYZAxis.Checked;
			m_cA3DS.ExportDoSmoothingGroup = checkEditSmoothingGroup.Checked;

			DialogResult = DialogResult.OK;
			Close();
		}


		/// <summary>
		/// Writes the Z scale to the A3DS immediately rather than waiting for OK, then updates the
		/// range label from that stored value.
		/// </summary>
		private void spinEditZScale_ValueChanged(object sender,
			EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_cA3DS.ExportZScale = (float)spinEditZScale.Value;
			ShowZScaleRange();
		}


		#region Context-Sensitive Help

		/// <summary>
		/// Each help handler below shows the matching resource text in a popup at the cursor
		/// position for its own control.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}


		private void simpleButtonCancel_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}


		private void spinEditVertexSpacing_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditVertexSpacing, Resources.zFormExport_ContextHelp_MeshVertexSpacing, Cursor.Position);
		}


		private void spinEditXOriginOffset_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditXOriginOffset, Resources.zFormExport_ContextHelp_MeshXOriginOffset, Cursor.Position);
		}


		private void spinEditYOriginOffset_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditYOriginOffset, Resources.zFormExport_ContextHelp_MeshYOriginOffset, Cursor.Position);
		}


		private void comboBoxEditZOffset_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditZOffset, Resources.zFormExport_ContextHelp_MeshZOffset, Cursor.Position);
		}


		private void spinEditZScale_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditZScale, Resources.zFormExport_ContextHelp_ZScale, Cursor.Position);
		}


		private void checkEditReverseVertexOrder_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditReverseVertexOrder, Resources.zFormExport_ContextHelp_MeshReverseVertexOrder, Cursor.Position);
		}


		private void checkEditRotateOrigin_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditRotateOrigin, Resources.zFormExport_ContextHelp_MeshFlipYAxis, Cursor.Position);
		}


		private void checkEditSwapYZAxis_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditSwapYZAxis, Resources.zFormExportImport_ContextHelp_MeshSwapYZAxis, Cursor.Position);
		}


		private void checkEditSmoothingGroup_HelpRequested(object sender,
			HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditSmoothingGroup, Resources.zFormExport_ContextHelp_MeshIncludeSmoothingGroup, Cursor.Position);
		}


		#endregion

		private void ShowZScaleRange()
		{
			// Dividing by 100 and then multiplying by 100 returns the stored scale, apart from
			// float rounding; for example, 12.5 gives 12.5.
			float f_ZRange = ((m_cA3DS.ExportZScale / 100) * 100);
			// The format always shows one decimal and at most four, so 100 is shown as "100.0" and
			// 0.01 as "0.01".
			labelControlZScaleRange.Text = "% = " + Resources.z_altituderange + ": " + f_ZRange.ToString("0.0###");
		}

		#endregion


		#region Visual Studio Generated

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The designer-created component container is disposed only on an explicit dispose and
			// only if one was created.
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
			labelControlZOffset = new LabelControl();
			labelControlZScaleRange = new LabelControl();
			labelControlZScale = new LabelControl();
			labelControlVertexSpacing = new LabelControl();
			comboBoxEditZOffset = new ComboBoxEdit();
			spinEditZScale = new SpinEdit();
			spinEditYOriginOffset = new SpinEdit();
			spinEditXOriginOffset = new SpinEdit();
			spinEditVertexSpacing = new SpinEdit();
			labelControlYOriginOffset = new LabelControl();
			labelControlXOriginOffset = new LabelControl();
			labelControlStatisticsValue = new LabelControl();
			labelControlFilespecValue = new LabelControl();
			labelControlStatistics = new LabelControl();
			labelControlFilespec = new LabelControl();
			simpleButtonOK = new SimpleButton();
			simpleButtonCancel = new SimpleButton();
			checkEditReverseVertexOrder = new CheckEdit();
			checkEditRotateOrigin = new CheckEdit();
			checkEditSwapYZAxis = new CheckEdit();
			checkEditSmoothingGroup = new CheckEdit();
			groupControlSettings = new GroupControl();
			groupControlStatus = new GroupControl();
			((System.ComponentModel.ISupportInitialize)comboBoxEditZOffset.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditZScale.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditYOriginOffset.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditXOriginOffset.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditVertexSpacing.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditReverseVertexOrder.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditRotateOrigin.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditSwapYZAxis.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditSmoothingGroup.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlSettings).BeginInit();
			groupControlSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupControlStatus).BeginInit();
			groupControlStatus.SuspendLayout();
			SuspendLayout();
			// 
			// labelControlZOffset
			// 
			labelControlZOffset.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlZOffset.Location = new Point(14, 110);
			labelControlZOffset.Name = "labelControlZOffset";
			labelControlZOffset.Size = new Size(80, 15);
			labelControlZOffset.TabIndex = 6;
			labelControlZOffset.Text = "Z offset:";
			// 
			// labelControlZScaleRange
			// 
			labelControlZScaleRange.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlZScaleRange.Location = new Point(187, 137);
			labelControlZScaleRange.Name = "labelControlZScaleRange";
			labelControlZScaleRange.Size = new Size(183, 15);
			labelControlZScaleRange.TabIndex = 10;
			labelControlZScaleRange.Text = @"% =";
			// 
			// labelControlZScale
			// 
			labelControlZScale.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlZScale.Location = new Point(14, 136);
			labelControlZScale.Name = "labelControlZScale";
			labelControlZScale.Size = new Size(80, 15);
			labelControlZScale.TabIndex = 8;
			labelControlZScale.Text = "Z scale:";
			// 
			// labelControlVertexSpacing
			// 
			labelControlVertexSpacing.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlVertexSpacing.Location = new Point(14, 32);
			labelControlVertexSpacing.Margin = new Padding(12, 12, 3, 3);
			labelControlVertexSpacing.Name = "labelControlVertexSpacing";
			labelControlVertexSpacing.Size = new Size(80, 15);
			labelControlVertexSpacing.TabIndex = 0;
			labelControlVertexSpacing.Text = "Vertex spacing:";
			// 
			// comboBoxEditZOffset
			// 
			comboBoxEditZOffset.Location = new Point(100, 108);
			comboBoxEditZOffset.Name = "comboBoxEditZOffset";
			comboBoxEditZOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditZOffset.Size = new Size(121, 20);
			comboBoxEditZOffset.TabIndex = 7;
			comboBoxEditZOffset.HelpRequested += comboBoxEditZOffset_HelpRequested;
			// 
			// spinEditZScale
			// 
			spinEditZScale.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditZScale.Location = new Point(100, 134);
			spinEditZScale.Name = "spinEditZScale";
			spinEditZScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditZScale.Size = new Size(81, 20);
			spinEditZScale.TabIndex = 9;
			spinEditZScale.HelpRequested += spinEditZScale_HelpRequested;
			spinEditZScale.ValueChanged += spinEditZScale_ValueChanged;
			// 
			// spinEditYOriginOffset
			// 
			spinEditYOriginOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditYOriginOffset.Location = new Point(100, 82);
			spinEditYOriginOffset.Name = "spinEditYOriginOffset";
			spinEditYOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditYOriginOffset.Size = new Size(81, 20);
			spinEditYOriginOffset.TabIndex = 5;
			spinEditYOriginOffset.HelpRequested += spinEditYOriginOffset_HelpRequested;
			// 
			// spinEditXOriginOffset
			// 
			spinEditXOriginOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditXOriginOffset.Location = new Point(100, 56);
			spinEditXOriginOffset.Name = "spinEditXOriginOffset";
			spinEditXOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditXOriginOffset.Size = new Size(81, 20);
			spinEditXOriginOffset.TabIndex = 3;
			spinEditXOriginOffset.HelpRequested += spinEditXOriginOffset_HelpRequested;
			// 
			// spinEditVertexSpacing
			// 
			spinEditVertexSpacing.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditVertexSpacing.Location = new Point(100, 30);
			spinEditVertexSpacing.Name = "spinEditVertexSpacing";
			spinEditVertexSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditVertexSpacing.Size = new Size(81, 20);
			spinEditVertexSpacing.TabIndex = 1;
			spinEditVertexSpacing.HelpRequested += spinEditVertexSpacing_HelpRequested;
			// 
			// labelControlYOriginOffset
			// 
			labelControlYOriginOffset.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlYOriginOffset.Location = new Point(14, 84);
			labelControlYOriginOffset.Name = "labelControlYOriginOffset";
			labelControlYOriginOffset.Size = new Size(80, 15);
			labelControlYOriginOffset.TabIndex = 4;
			labelControlYOriginOffset.Text = "Y origin offset:";
			// 
			// labelControlXOriginOffset
			// 
			labelControlXOriginOffset.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlXOriginOffset.Location = new Point(14, 58);
			labelControlXOriginOffset.Name = "labelControlXOriginOffset";
			labelControlXOriginOffset.Size = new Size(80, 15);
			labelControlXOriginOffset.TabIndex = 2;
			labelControlXOriginOffset.Text = "X origin offset:";
			// 
			// labelControlStatisticsValue
			// 
			labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlStatisticsValue.Location = new Point(80, 50);
			labelControlStatisticsValue.Name = "labelControlStatisticsValue";
			labelControlStatisticsValue.Size = new Size(290, 15);
			labelControlStatisticsValue.TabIndex = 3;
			labelControlStatisticsValue.Text = "-";
			// 
			// labelControlFilespecValue
			// 
			labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlFilespecValue.Location = new Point(80, 29);
			labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
			labelControlFilespecValue.Name = "labelControlFilespecValue";
			labelControlFilespecValue.Size = new Size(290, 15);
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
			// simpleButtonCancel
			// 
			simpleButtonCancel.Location = new Point(432, 41);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
			// 
			// checkEditReverseVertexOrder
			// 
			checkEditReverseVertexOrder.Location = new Point(14, 160);
			checkEditReverseVertexOrder.Name = "checkEditReverseVertexOrder";
			checkEditReverseVertexOrder.Properties.Caption = "Reverse vertex order";
			checkEditReverseVertexOrder.Size = new Size(140, 20);
			checkEditReverseVertexOrder.TabIndex = 11;
			checkEditReverseVertexOrder.HelpRequested += checkEditReverseVertexOrder_HelpRequested;
			// 
			// checkEditRotateOrigin
			// 
			checkEditRotateOrigin.Location = new Point(14, 185);
			checkEditRotateOrigin.Name = "checkEditRotateOrigin";
			checkEditRotateOrigin.Properties.Caption = "Rotate mesh origin";
			checkEditRotateOrigin.Size = new Size(140, 20);
			checkEditRotateOrigin.TabIndex = 12;
			checkEditRotateOrigin.HelpRequested += checkEditRotateOrigin_HelpRequested;
			// 
			// checkEditSwapYZAxis
			// 
			checkEditSwapYZAxis.Location = new Point(14, 210);
			checkEditSwapYZAxis.Name = "checkEditSwapYZAxis";
			checkEditSwapYZAxis.Properties.Caption = "Swap Y and Z axis";
			checkEditSwapYZAxis.Size = new Size(140, 20);
			checkEditSwapYZAxis.TabIndex = 13;
			checkEditSwapYZAxis.HelpRequested += checkEditSwapYZAxis_HelpRequested;
			// 
			// checkEditSmoothingGroup
			// 
			checkEditSmoothingGroup.Location = new Point(14, 235);
			checkEditSmoothingGroup.Name = "checkEditSmoothingGroup";
			checkEditSmoothingGroup.Properties.Caption = "Include smoothing group";
			checkEditSmoothingGroup.Size = new Size(140, 20);
			checkEditSmoothingGroup.TabIndex = 14;
			checkEditSmoothingGroup.HelpRequested += checkEditSmoothingGroup_HelpRequested;
			// 
			// groupControlSettings
			// 
			groupControlSettings.Controls.Add(checkEditSmoothingGroup);
			groupControlSettings.Controls.Add(labelControlVertexSpacing);
			groupControlSettings.Controls.Add(checkEditSwapYZAxis);
			groupControlSettings.Controls.Add(labelControlZScaleRange);
			groupControlSettings.Controls.Add(checkEditRotateOrigin);
			groupControlSettings.Controls.Add(labelControlZScale);
			groupControlSettings.Controls.Add(checkEditReverseVertexOrder);
			groupControlSettings.Controls.Add(labelControlZOffset);
			groupControlSettings.Controls.Add(comboBoxEditZOffset);
			groupControlSettings.Controls.Add(labelControlXOriginOffset);
			groupControlSettings.Controls.Add(spinEditZScale);
			groupControlSettings.Controls.Add(labelControlYOriginOffset);
			groupControlSettings.Controls.Add(spinEditYOriginOffset);
			groupControlSettings.Controls.Add(spinEditVertexSpacing);
			groupControlSettings.Controls.Add(spinEditXOriginOffset);
			groupControlSettings.Location = new Point(12, 12);
			groupControlSettings.Name = "groupControlSettings";
			groupControlSettings.Size = new Size(384, 308);
			groupControlSettings.TabIndex = 2;
			groupControlSettings.Text = "Settings";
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
			// xformExport3DS
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(519, 417);
			Controls.Add(groupControlStatus);
			Controls.Add(groupControlSettings);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "xformExport3DS";
			Text = "Export Autodesk 3DS";
			Shown += xformExport3DS_Shown;
			((System.ComponentModel.ISupportInitialize)comboBoxEditZOffset.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditZScale.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditYOriginOffset.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditXOriginOffset.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditVertexSpacing.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditReverseVertexOrder.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditRotateOrigin.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditSwapYZAxis.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditSmoothingGroup.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlSettings).EndInit();
			groupControlSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupControlStatus).EndInit();
			groupControlStatus.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		#endregion
	}
}
