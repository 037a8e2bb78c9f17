/*
 * Runs a dialog that loads a BIL object's export settings into combo boxes, a spin edit and a
 * check box, and shows the target path and the Datamap size. The three-argument constructor stores
 * its arguments and calls InitializeFormContent. That method fills the lists and sets each control
 * while m_nDoBlockEvents is set, then aligns the enabled states. Data type and write-header
 * changes go into m_cBIL at once and refresh the enabled states. The other settings reach m_cBIL
 * only when OK is clicked, and nothing in this form restores values that were already written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Stringx;

namespace QUAMERA.HMES.FileFormats.Dem
{
	/// <summary>
	/// Edits the export settings held in a BIL object and shows the target file and map size. OK
	/// copies every control back into that object.
	/// </summary>
	internal class xformExportBIL : XtraForm
	{
		/// <summary>
		/// Settings source and target: read during setup, written by the two change handlers and by
		/// OK, and read by SetInterface and SetInterfaceHeader to decide which controls are
		/// enabled.
		/// </summary>
		private BIL						m_cBIL;
		/// <summary>
		/// Only displayed, in labelControlFilespecValue; nothing here writes to this path.
		/// </summary>
		private string					m_zFilespec;
		/// <summary>
		/// Only read, for the size and dimension text in the status group.
		/// </summary>
		private Datamap					m_cDatamap;
		/// <summary>
		/// True while InitializeFormContent or one of the two change handlers is running; those
		/// handlers return at once when it is set.
		/// </summary>
		private bool					m_nDoBlockEvents;
		private System.ComponentModel.IContainer components;
		private LabelControl labelControlFileOffset;
		private LabelControl labelControlByteOrder;
		private LabelControl labelControlFileScale;
		private LabelControl labelControlHeaderType;
		private LabelControl labelControlDataType;
		private LabelControl labelControlStatisticsValue;
		private LabelControl labelControlFilespecValue;
		private LabelControl labelControlStatistics;
		private LabelControl labelControlFilespec;
		private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonOK;
		private ComboBoxEdit comboBoxEditDataType;
		private ComboBoxEdit comboBoxEditHeaderType;
		private ComboBoxEdit comboBoxEditByteOrder;
		private ComboBoxEdit comboBoxEditFileScale;
		private SpinEdit spinEditFileOffset;
		private CheckEdit checkEditWriteHeader;
		private GroupControl groupControlSettings;
		private GroupControl groupControlStatus;

		/// <summary>
		/// This constructor leaves m_cBIL, m_zFilespec and m_cDatamap null and does not call
		/// InitializeFormContent.
		/// </summary>
		public xformExportBIL()
		{
			InitializeComponent();
		}
		/// <summary>
		/// InitializeComponent must run first, because InitializeFormContent uses the controls. The
		/// fields must be assigned before that call, since it reads all three and would fail on a
		/// null m_cBIL or m_cDatamap.
		/// </summary>
		public xformExportBIL(BIL cBIL, string zFilespec, Datamap cDatamap)
		{
			InitializeComponent();
			m_cBIL = cBIL;
			m_zFilespec = zFilespec;
			m_cDatamap = cDatamap;
			InitializeFormContent();
		}
		private void InitializeFormContent()
		{
			// This cursor stays until the form is first shown, when xformExportBIL_Shown resets
			// it.
			Cursor.Current = Cursors.AppStarting;
			// The guard stays set until the end of this method, so the changed-event handlers
			// ignore the initial SelectedIndex and Checked assignments.
			m_nDoBlockEvents = true;
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			ComboBoxEditx.AddRange(comboBoxEditDataType, BIL.BILDataTypeList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditDataType);
			// Each selection is an enum value used as a list index, so the items in
			// BIL.BILDataTypeList must be in the same order as BIL.EBILDataType. The same holds
			// for the other three lists and their enums.
			comboBoxEditDataType.SelectedIndex = (int)m_cBIL.ExportDataType;
			ComboBoxEditx.AddRange(comboBoxEditByteOrder, FileLayout.ByteOrderList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditByteOrder);
			comboBoxEditByteOrder.SelectedIndex = (int)m_cBIL.ExportByteOrder;

			SpinEditx.MaskNumericDecimal(spinEditFileOffset);
			// 2 << 15 is 65536, so the offset is limited to 0 through 65536 bytes.
			SpinEditx.MinimumMaximum(spinEditFileOffset, 0, 2 << 15);
			spinEditFileOffset.Value = (Decimal)m_cBIL.FileOffset;

			ComboBoxEditx.AddRange(comboBoxEditFileScale, FileScale.Common.FileScaleList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditFileScale);
			comboBoxEditFileScale.SelectedIndex = (int)m_cBIL.ExportFileScale;

			checkEditWriteHeader.Checked = m_cBIL.ExportDoWriteHeader;
			ComboBoxEditx.AddRange(comboBoxEditHeaderType, BIL.BILHeaderTypeList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditHeaderType);
			comboBoxEditHeaderType.SelectedIndex = (int)m_cBIL.ExportHeaderType;
			
			// These calls are needed here because the change handlers are blocked during setup, so
			// the enabled states would not otherwise match the loaded values.
			SetInterface();
			SetInterfaceHeader();

			labelControlFilespecValue.Text = m_zFilespec.Compact(labelControlFilespecValue);
			// The text is the samples resource, ": ", FormattedSize, four spaces, then the
			// resolution resource, ": " and FormattedDimensions.
			labelControlStatisticsValue.Text = Resources.z_Samples + ": " + m_cDatamap.FormattedSize + "    " + Resources.z_Resolution + ": " + m_cDatamap.FormattedDimensions;
			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Ends the AppStarting cursor that InitializeFormContent set.
		/// </summary>
		private void xformExportBIL_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// All six settings are copied, including byte order and file scale even when their
		/// controls are disabled, then the form closes with DialogResult.OK.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// Each index is cast back to its enum here, which depends on the same list and enum
			// order.
			m_cBIL.ExportDataType = (BIL.EBILDataType)comboBoxEditDataType.SelectedIndex;
			m_cBIL.ExportByteOrder = (FileLayout.EByteOrder)comboBoxEditByteOrder.SelectedIndex;
			// The decimal is cast to long, so any fractional part is dropped.
			m_cBIL.FileOffset = (long)spinEditFileOffset.Value;
			m_cBIL.ExportFileScale = (FileScale.Common.EFileScale)comboBoxEditFileScale.SelectedIndex;
			m_cBIL.ExportDoWriteHeader = checkEditWriteHeader.Checked;
			m_cBIL.ExportHeaderType = (BIL.EBILHeaderType)comboBoxEditHeaderType.SelectedIndex;
			DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// Only the data type combo box has a selection handler, since it is the one choice that
		/// changes which other controls are enabled.
		/// </summary>
		private void comboBoxEditDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This skips events raised during InitializeFormContent, and also any raised while the
			// handler itself is running.
			if (m_nDoBlockEvents) { return; }
			m_nDoBlockEvents = true;
			// m_cBIL takes the new type right away, before OK is pressed, because SetInterface
			// reads m_cBIL and not the combo box.
			m_cBIL.ExportDataType = (BIL.EBILDataType)comboBoxEditDataType.SelectedIndex;
			SetInterface();
			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Runs when the header check box changes after setup and enables or disables the header
		/// type controls.
		/// </summary>
		private void checkEditWriteHeader_CheckedChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) { return; }
			m_nDoBlockEvents = true;
			// SetInterfaceHeader reads m_cBIL, so the flag is stored first.
			m_cBIL.ExportDoWriteHeader = checkEditWriteHeader.Checked;
			SetInterfaceHeader();
			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Each HelpRequested handler shows its resource text as a popup at the current mouse
		/// position, next to the control that asked for help.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}
		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}
		private void comboBoxEditDataType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditDataType, Resources.zFormExport_ContextHelp_DataType, Cursor.Position);
		}
		private void comboBoxEditByteOrder_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditByteOrder, Resources.zFormExport_ContextHelp_ByteOrder, Cursor.Position);
		}
		private void spinEditFileOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditFileOffset, Resources.zFormExport_ContextHelp_FileOffset, Cursor.Position);
		}
		private void comboBoxEditFileScale_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditFileScale, Resources.zFormExport_ContextHelp_FileScale, Cursor.Position);
		}
		private void checkEditWriteHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditWriteHeader, Resources.zFormExport_ContextHelp_WriteHeaderFile, Cursor.Position);
		}
		private void comboBoxEditHeaderType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditHeaderType, Resources.zFormExport_ContextHelp_WriteHeaderFileFormat, Cursor.Position);
		}
		/// <summary>
		/// File scale is enabled in every branch, and byte order is disabled only for Byte. The
		/// Single/USingle branch and the default branch set the same states.
		/// </summary>
		private void SetInterface()
		{
			switch (m_cBIL.ExportDataType)
			{
				// A one-byte sample has no byte order, so that choice is disabled for Byte.
				case BIL.EBILDataType.Byte:
					labelControlFileScale.Enabled = true;
					comboBoxEditFileScale.Enabled = true;
					labelControlByteOrder.Enabled = false;
					comboBoxEditByteOrder.Enabled = false;
					break;
				case BIL.EBILDataType.Single:
				case BIL.EBILDataType.USingle:
					labelControlFileScale.Enabled = true;
					comboBoxEditFileScale.Enabled = true;
					labelControlByteOrder.Enabled = true;
					comboBoxEditByteOrder.Enabled = true;
					break;
				default:
					labelControlFileScale.Enabled = true;
					comboBoxEditFileScale.Enabled = true;
					labelControlByteOrder.Enabled = true;
					comboBoxEditByteOrder.Enabled = true;
					break;
			}
		}
		/// <summary>
		/// Both the label and the combo box follow the stored flag, not the check box, so the flag
		/// must be written into m_cBIL before this is called.
		/// </summary>
		private void SetInterfaceHeader()
		{
			// The header type only matters when header files are written.
			labelControlHeaderType.Enabled = m_cBIL.ExportDoWriteHeader;
			comboBoxEditHeaderType.Enabled = m_cBIL.ExportDoWriteHeader;
		}

		/// <summary>
		/// The components container is disposed only when disposing is true and it exists, then the
		/// base form cleans up its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places every control and wires the events: OK Click, form Shown, data type
		/// SelectedIndexChanged, write-header CheckedChanged, and one HelpRequested handler per
		/// editable control and button. Byte order, file scale, header type and the offset spin
		/// edit have no change handlers, so their values are read only on OK. BeginInit/EndInit and
		/// SuspendLayout/ResumeLayout wrap the setup so layout runs once at the end.
		/// </summary>
		private void InitializeComponent()
		{
            labelControlFileOffset = new LabelControl();
            labelControlByteOrder = new LabelControl();
            labelControlFileScale = new LabelControl();
            labelControlHeaderType = new LabelControl();
            labelControlDataType = new LabelControl();
            labelControlStatisticsValue = new LabelControl();
            labelControlFilespecValue = new LabelControl();
            labelControlStatistics = new LabelControl();
            labelControlFilespec = new LabelControl();
            simpleButtonCancel = new SimpleButton();
            simpleButtonOK = new SimpleButton();
            comboBoxEditDataType = new ComboBoxEdit();
            comboBoxEditFileScale = new ComboBoxEdit();
            comboBoxEditByteOrder = new ComboBoxEdit();
            comboBoxEditHeaderType = new ComboBoxEdit();
            spinEditFileOffset = new SpinEdit();
            checkEditWriteHeader = new CheckEdit();
            groupControlSettings = new GroupControl();
            groupControlStatus = new GroupControl();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditDataType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditFileScale.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditByteOrder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditHeaderType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditFileOffset.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWriteHeader.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlSettings).BeginInit();
            groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControlStatus).BeginInit();
            groupControlStatus.SuspendLayout();
            SuspendLayout();
            // 
            // labelControlFileOffset
            // 
            labelControlFileOffset.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFileOffset.Location = new System.Drawing.Point(14, 84);
            labelControlFileOffset.Name = "labelControlFileOffset";
            labelControlFileOffset.Size = new System.Drawing.Size(80, 15);
            labelControlFileOffset.TabIndex = 4;
            labelControlFileOffset.Text = "File offset:";
            // 
            // labelControlByteOrder
            // 
            labelControlByteOrder.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlByteOrder.Location = new System.Drawing.Point(14, 58);
            labelControlByteOrder.Name = "labelControlByteOrder";
            labelControlByteOrder.Size = new System.Drawing.Size(80, 15);
            labelControlByteOrder.TabIndex = 2;
            labelControlByteOrder.Text = "Byte order:";
            // 
            // labelControlFileScale
            // 
            labelControlFileScale.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFileScale.Location = new System.Drawing.Point(14, 110);
            labelControlFileScale.Name = "labelControlFileScale";
            labelControlFileScale.Size = new System.Drawing.Size(80, 15);
            labelControlFileScale.TabIndex = 6;
            labelControlFileScale.Text = "File scale:";
            // 
            // labelControlHeaderType
            // 
            labelControlHeaderType.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlHeaderType.Location = new System.Drawing.Point(14, 161);
            labelControlHeaderType.Name = "labelControlHeaderType";
            labelControlHeaderType.Size = new System.Drawing.Size(80, 15);
            labelControlHeaderType.TabIndex = 9;
            labelControlHeaderType.Text = "Header Type:";
            // 
            // labelControlDataType
            // 
            labelControlDataType.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlDataType.Location = new System.Drawing.Point(14, 32);
            labelControlDataType.Margin = new Padding(12, 12, 3, 3);
            labelControlDataType.Name = "labelControlDataType";
            labelControlDataType.Size = new System.Drawing.Size(80, 15);
            labelControlDataType.TabIndex = 0;
            labelControlDataType.Text = "Data type:";
            // 
            // labelControlStatisticsValue
            // 
            labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            labelControlStatisticsValue.TabIndex = 3;
            labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespecValue
            // 
            labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
            labelControlFilespecValue.Name = "labelControlFilespecValue";
            labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            labelControlFilespecValue.TabIndex = 1;
            labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            labelControlStatistics.Name = "labelControlStatistics";
            labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            labelControlStatistics.TabIndex = 2;
            labelControlStatistics.Text = "Statistics:";
            // 
            // labelControlFilespec
            // 
            labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            labelControlFilespec.Margin = new Padding(12, 9, 3, 3);
            labelControlFilespec.Name = "labelControlFilespec";
            labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            labelControlFilespec.TabIndex = 0;
            labelControlFilespec.Text = "Filespec:";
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
            // comboBoxEditDataType
            // 
            comboBoxEditDataType.Location = new System.Drawing.Point(100, 30);
            comboBoxEditDataType.Name = "comboBoxEditDataType";
            comboBoxEditDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditDataType.Size = new System.Drawing.Size(145, 20);
            comboBoxEditDataType.TabIndex = 1;
            comboBoxEditDataType.SelectedIndexChanged += comboBoxEditDataType_SelectedIndexChanged;
            comboBoxEditDataType.HelpRequested += comboBoxEditDataType_HelpRequested;
            // 
            // comboBoxEditFileScale
            // 
            comboBoxEditFileScale.Location = new System.Drawing.Point(100, 108);
            comboBoxEditFileScale.Name = "comboBoxEditFileScale";
            comboBoxEditFileScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditFileScale.Size = new System.Drawing.Size(115, 20);
            comboBoxEditFileScale.TabIndex = 7;
            comboBoxEditFileScale.HelpRequested += comboBoxEditFileScale_HelpRequested;
            // 
            // comboBoxEditByteOrder
            // 
            comboBoxEditByteOrder.Location = new System.Drawing.Point(100, 56);
            comboBoxEditByteOrder.Name = "comboBoxEditByteOrder";
            comboBoxEditByteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditByteOrder.Size = new System.Drawing.Size(115, 20);
            comboBoxEditByteOrder.TabIndex = 3;
            comboBoxEditByteOrder.HelpRequested += comboBoxEditByteOrder_HelpRequested;
            // 
            // comboBoxEditHeaderType
            // 
            comboBoxEditHeaderType.Location = new System.Drawing.Point(100, 159);
            comboBoxEditHeaderType.Name = "comboBoxEditHeaderType";
            comboBoxEditHeaderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditHeaderType.Size = new System.Drawing.Size(96, 20);
            comboBoxEditHeaderType.TabIndex = 10;
            comboBoxEditHeaderType.HelpRequested += comboBoxEditHeaderType_HelpRequested;
            // 
            // spinEditFileOffset
            // 
            spinEditFileOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditFileOffset.Location = new System.Drawing.Point(100, 82);
            spinEditFileOffset.Name = "spinEditFileOffset";
            spinEditFileOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditFileOffset.Size = new System.Drawing.Size(96, 20);
            spinEditFileOffset.TabIndex = 5;
            spinEditFileOffset.HelpRequested += spinEditFileOffset_HelpRequested;
            // 
            // checkEditWriteHeader
            // 
            checkEditWriteHeader.Location = new System.Drawing.Point(14, 134);
            checkEditWriteHeader.Name = "checkEditWriteHeader";
            checkEditWriteHeader.Properties.Caption = "Save .hdr .prj .blw header property files";
            checkEditWriteHeader.Size = new System.Drawing.Size(231, 20);
            checkEditWriteHeader.TabIndex = 8;
            checkEditWriteHeader.CheckedChanged += checkEditWriteHeader_CheckedChanged;
            checkEditWriteHeader.HelpRequested += checkEditWriteHeader_HelpRequested;
            // 
            // groupControlSettings
            // 
            groupControlSettings.Controls.Add(checkEditWriteHeader);
            groupControlSettings.Controls.Add(labelControlDataType);
            groupControlSettings.Controls.Add(spinEditFileOffset);
            groupControlSettings.Controls.Add(labelControlFileOffset);
            groupControlSettings.Controls.Add(comboBoxEditHeaderType);
            groupControlSettings.Controls.Add(labelControlHeaderType);
            groupControlSettings.Controls.Add(comboBoxEditByteOrder);
            groupControlSettings.Controls.Add(labelControlByteOrder);
            groupControlSettings.Controls.Add(comboBoxEditFileScale);
            groupControlSettings.Controls.Add(labelControlFileScale);
            groupControlSettings.Controls.Add(comboBoxEditDataType);
            groupControlSettings.Location = new System.Drawing.Point(12, 12);
            groupControlSettings.Name = "groupControlSettings";
            groupControlSettings.Size = new System.Drawing.Size(384, 308);
            groupControlSettings.TabIndex = 2;
            groupControlSettings.Text = "Settings";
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
            // xformExportBIL
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(519, 417);
            Controls.Add(groupControlStatus);
            Controls.Add(groupControlSettings);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "xformExportBIL";
            Text = "Export USGS BIL DEM";
            Shown += xformExportBIL_Shown;
            ((System.ComponentModel.ISupportInitialize)comboBoxEditDataType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditFileScale.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditByteOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditHeaderType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditFileOffset.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditWriteHeader.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlSettings).EndInit();
            groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControlStatus).EndInit();
            groupControlStatus.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
