/*
 * Shows a fixed dialog where the user describes the layout of a raw heightmap file: width, length,
 * sample data type, byte order, header offset, channel count, interleaving and the channel to
 * load. It edits the RAW object handed to the constructor, and most handlers write each change
 * into that object as it happens. Changes to data type, offset or channel count recompute the
 * per-sample size and the available sample count. ValidateDimensions then compares the byte range
 * those settings cover with the file length and enables OK only when the data fits. Two calculator
 * buttons derive near-square dimensions from the sample count, or derive the offset from the
 * current dimensions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats.Dem;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Controls;

namespace QUAMERA.HMES.FileFormats.Heightmap
{
	internal class xformImportRAW : XtraForm
	{
		/// <summary>
		/// The caller's RAW instance, read to fill the controls and written by the handlers, so the
		/// caller sees edits through the same object.
		/// </summary>
		private RAW m_cRAW;

		private string m_zFilespec;

		/// <summary>
		/// Bytes per sample for the current import data type (1, 2, 4 or 8), set by
		/// CalculateSampleCount and used by CalculateOffset and ValidateDimensions.
		/// </summary>
		private int m_iSampleSize;

		/// <summary>
		/// Samples available per channel after the offset, derived from the file length by
		/// CalculateSampleCount; CalculateDimensions may raise it to the minimum square area.
		/// </summary>
		private long m_lSampleCount;

		/// <summary>
		/// Re-entrancy guard: while true, the value-changed handlers ignore events, so values set
		/// from code are not written back into m_cRAW or cascaded to other controls.
		/// </summary>
		private bool m_nDoBlockEvents;

		private IContainer components;

		private LabelControl labelControlWidthLengthSum;

		private LabelControl labelControlWidthLengthStatus;

		private LabelControl labelControlWidth;

		private LabelControl labelControlLength;

		private LabelControl labelControlByteOrder;

		private LabelControl labelControlDataType;

		private LabelControl labelControlFileOffset;

		private BorderPanel borderPanelWLLock;

		private LabelControl labelControlHeaderExists;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonOK;

		private SimpleButton simpleButtonCalcDimensions;

		private SimpleButton simpleButtonCalcFileOffset;

		private SimpleButton simpleButtonSaveHeader;

		private SimpleButton simpleButtonViewHeader;

		private GroupControl groupControlSettings;

		private SpinEdit spinEditFileOffset;

		private ComboBoxEdit comboBoxEditByteOrder;

		private ComboBoxEdit comboBoxEditDataType;

		private CheckEdit checkEditLockWidthLength;

		private SpinEdit spinEditLength;

		private SpinEdit spinEditWidth;

		private GroupControl groupControlStatus;

		private LabelControl labelControlStatisticsValue;

		private LabelControl labelControlFilespec;

		private LabelControl labelControlFilespecValue;

		private LabelControl labelControlStatistics;

		private Panel panelCalculator;

		private Panel panelWidthLengthStatus;

		private LabelControl labelControlHeaderExistsValue;

		private SpinEdit spinEditChannels;

		private LabelControl labelControlChannels;

		private CheckEdit checkEditInterleaved;

		private SpinEdit spinEditLoadChannel;

		private LabelControl labelControlLoadChannel;

		/// <summary>
		/// Builds only the controls and leaves m_cRAW null; InitializeFormContent runs only from
		/// the two-argument constructor.
		/// </summary>
		public xformImportRAW()
		{
			InitializeComponent();
		}

		/// <summary>
		/// cRAW is read immediately by InitializeFormContent, so it must already carry the file
		/// length, format and current settings.
		/// </summary>
		public xformImportRAW(RAW cRAW, string zFilespec)
			: this()
		{
			m_cRAW = cRAW;
			m_zFilespec = zFilespec;
			InitializeFormContent();
		}

		/// <summary>
		/// The guard is raised for the whole method, so assigning control values here does not fire
		/// handlers that would overwrite m_cRAW from half-filled controls.
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			Panelx.BackgroundImage(panelCalculator, Properties.Resources.imgCalculator);
			SpinEditx.MaskNumericDecimal(spinEditWidth);
			SpinEditx.MinimumMaximum(spinEditWidth, 2m, 1000000m);
			spinEditWidth.Value = m_cRAW.Width;
			SpinEditx.MaskNumericDecimal(spinEditLength);
			SpinEditx.MinimumMaximum(spinEditLength, 2m, 1000000m);
			spinEditLength.Value = m_cRAW.Length;
			// The data type list depends on the RAW format; Raw8 and Sb always start at index 0,
			// and the Raw16/32/64 lists translate between list index and EDataType through the
			// DataType_FLto* helpers.
			switch (m_cRAW.Format)
			{
			case RAW.ERAWFormat.Raw8:
				ComboBoxEditx.AddRange(comboBoxEditDataType, RAW.DataTypesR8List);
				comboBoxEditDataType.SelectedIndex = 0;
				break;
			case RAW.ERAWFormat.Raw16:
				ComboBoxEditx.AddRange(comboBoxEditDataType, RAW.DataTypesR16List);
				comboBoxEditDataType.SelectedIndex = m_cRAW.DataType_FLtoR16(m_cRAW.ImportDataType);
				break;
			case RAW.ERAWFormat.Raw32:
				ComboBoxEditx.AddRange(comboBoxEditDataType, RAW.DataTypesR32List);
				comboBoxEditDataType.SelectedIndex = m_cRAW.DataType_FLtoR32(m_cRAW.ImportDataType);
				break;
			case RAW.ERAWFormat.Raw64:
				ComboBoxEditx.AddRange(comboBoxEditDataType, RAW.DataTypesR64List);
				comboBoxEditDataType.SelectedIndex = m_cRAW.DataType_FLtoR64(m_cRAW.ImportDataType);
				break;
			// The general list is ordered like EDataType, so the enum value is used directly as
			// the index, and back again in the selection handler.
			default:
				ComboBoxEditx.AddRange(comboBoxEditDataType, FileLayout.DataTypeList);
				comboBoxEditDataType.SelectedIndex = (int)m_cRAW.ImportDataType;
				break;
			case RAW.ERAWFormat.Sb:
				ComboBoxEditx.AddRange(comboBoxEditDataType, RAW.DataTypesSBList);
				comboBoxEditDataType.SelectedIndex = 0;
				break;
			}
			ComboBoxEditx.DisableTextEditor(comboBoxEditDataType);
			ComboBoxEditx.DisableTextEditor(comboBoxEditByteOrder);
			ComboBoxEditx.AddRange(comboBoxEditByteOrder, FileLayout.ByteOrderList);
			comboBoxEditByteOrder.SelectedIndex = (int)m_cRAW.ImportByteOrder;
			SpinEditx.MaskNumericDecimal(spinEditFileOffset);
			// The offset may range from 0 up to the last byte of the file.
			SpinEditx.MinimumMaximum(spinEditFileOffset, 0m, m_cRAW.ImportFileLength - 1);
			spinEditFileOffset.Value = m_cRAW.FileOffset;
			checkEditInterleaved.Checked = m_cRAW.IsInterleaved;
			SpinEditx.MaskNumericDecimal(spinEditChannels);
			SpinEditx.MinimumMaximum(spinEditChannels, 1m, 256m);
			spinEditChannels.Value = m_cRAW.Channels;
			SpinEditx.MaskNumericDecimal(spinEditLoadChannel);
			SpinEditx.MinimumMaximum(spinEditLoadChannel, 1m, 256m);
			spinEditLoadChannel.Value = m_cRAW.LoadChannel;
			// CalculateSampleCount must run before ValidateDimensions, which needs m_iSampleSize
			// and m_lSampleCount.
			SetInterfaceForDataType();
			CalculateSampleCount();
			ShowHeaderExists();
			ValidateDimensions();
			labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
			labelControlStatisticsValue.Text = Filex.GetFileInformation(m_zFilespec);
			// Events are enabled only once every control holds its initial value.
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Restores the cursor set to AppStarting during initialisation.
		/// </summary>
		private void xformImportRAW_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// The load channel is copied only here because spinEditLoadChannel has no ValueChanged
			// handler; the other settings were already written by their handlers.
			m_cRAW.LoadChannel = (int)spinEditLoadChannel.Value;
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void simpleButtonCalcDimensions_Click(object sender, EventArgs e)
		{
			// The guard stops the Width handler from firing when CalculateDimensions sets the spin
			// values, which with Lock checked would overwrite the computed length.
			m_nDoBlockEvents = true;
			CalculateDimensions();
			ValidateDimensions();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonCalcFileOffset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			CalculateOffset();
			ValidateDimensions();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonSaveHeader_Click(object sender, EventArgs e)
		{
			// The header is written from m_cRAW's current values, not from the controls;
			// ErrorManager then reports any error the save recorded.
			if (!Filex.ConfirmOverwrite(m_cRAW.HeaderFilespec))
			{
				return;
			}
			m_cRAW.SaveHeaderFile(m_cRAW.HeaderFilespec, m_cRAW.Width, m_cRAW.Length, m_cRAW.ImportByteOrder, m_cRAW.ImportDataType, m_cRAW.IsInterleaved, m_cRAW.Channels, m_cRAW.FileOffset);
			ErrorManager.ShowErrorMsgbox();
		}

		private void simpleButtonViewHeader_Click(object sender, EventArgs e)
		{
			// Does nothing when no header file exists at the RAW's header path.
			if (!File.Exists(m_cRAW.HeaderFilespec))
			{
				return;
			}
			using (xformFileViewHeader xformFileViewHeader = new xformFileViewHeader(m_cRAW.HeaderFilespec))
			{
				xformFileViewHeader.ShowDialog();
			}
		}

		/// <summary>
		/// With Lock checked, length follows width; setting spinEditLength while the guard is up
		/// keeps the Length handler from running a second validation.
		/// </summary>
		private void spinEditWidth_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cRAW.Width = (int)spinEditWidth.Value;
				if (checkEditLockWidthLength.Checked)
				{
					m_cRAW.Length = m_cRAW.Width;
					spinEditLength.Value = m_cRAW.Width;
				}
				ValidateDimensions();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditLength_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cRAW.Length = (int)spinEditLength.Value;
				ValidateDimensions();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Does not check the guard; checking Lock copies width into length and disables the length
		/// spin, while unchecking only re-enables it, since the dimensions stay the same.
		/// </summary>
		private void checkEditLockWidthLength_CheckedChanged(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			if (!checkEditLockWidthLength.Checked)
			{
				spinEditLength.Enabled = true;
			}
			else
			{
				m_cRAW.Length = m_cRAW.Width;
				spinEditLength.Value = m_cRAW.Length;
				spinEditLength.Enabled = false;
				ValidateDimensions();
			}
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Maps the selected list index back to an EDataType for the RAW format; Raw8 and Sb always
		/// import as Byte. A new type changes the sample size, so the count and the validation are
		/// refreshed.
		/// </summary>
		private void comboBoxEditDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				switch (m_cRAW.Format)
				{
				case RAW.ERAWFormat.Raw8:
					m_cRAW.ImportDataType = FileLayout.EDataType.Byte;
					break;
				case RAW.ERAWFormat.Raw16:
					m_cRAW.ImportDataType = m_cRAW.DataType_R16toFL(comboBoxEditDataType.SelectedIndex);
					break;
				case RAW.ERAWFormat.Raw32:
					m_cRAW.ImportDataType = m_cRAW.DataType_R32toFL(comboBoxEditDataType.SelectedIndex);
					break;
				case RAW.ERAWFormat.Raw64:
					m_cRAW.ImportDataType = m_cRAW.DataType_R64toFL(comboBoxEditDataType.SelectedIndex);
					break;
				default:
					m_cRAW.ImportDataType = (FileLayout.EDataType)comboBoxEditDataType.SelectedIndex;
					break;
				case RAW.ERAWFormat.Sb:
					m_cRAW.ImportDataType = FileLayout.EDataType.Byte;
					break;
				}
				SetInterfaceForDataType();
				CalculateSampleCount();
				ValidateDimensions();
				m_nDoBlockEvents = false;
			}
		}

		private void comboBoxEditByteOrder_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// Byte order does not change any size, so no recalculation is needed.
				m_cRAW.ImportByteOrder = (FileLayout.EByteOrder)comboBoxEditByteOrder.SelectedIndex;
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditFileOffset_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cRAW.FileOffset = (long)spinEditFileOffset.Value;
				CalculateSampleCount();
				ValidateDimensions();
				m_nDoBlockEvents = false;
			}
		}

		private void checkEditInterleaved_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cRAW.IsInterleaved = checkEditInterleaved.Checked;
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Changing the channel count forces interleaving: off for one channel, on for more.
		/// Because the count divides the per-channel byte total, the sample count is recomputed.
		/// </summary>
		private void spinEditChannels_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cRAW.Channels = (int)spinEditChannels.Value;
				if (m_cRAW.Channels == 1)
				{
					checkEditInterleaved.Checked = false;
					m_cRAW.IsInterleaved = false;
				}
				else
				{
					checkEditInterleaved.Checked = true;
					m_cRAW.IsInterleaved = true;
				}
				CalculateSampleCount();
				ValidateDimensions();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Each HelpRequested handler shows a context-help popup for its control at the mouse
		/// position.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void simpleButtonCalcDimensions_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCalcDimensions, Properties.Resources.zForm_ContextHelp_CalculateDimensions, Cursor.Position);
		}

		private void simpleButtonCalcFileOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCalcFileOffset, Properties.Resources.zForm_ContextHelp_CalculateFileDataOffset, Cursor.Position);
		}

		private void simpleButtonSaveHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonSaveHeader, Properties.Resources.zForm_ContextHelp_HeaderFileSave, Cursor.Position);
		}

		private void simpleButtonViewHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonViewHeader, Properties.Resources.zForm_ContextHelp_HeaderFileView, Cursor.Position);
		}

		private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditWidth, Properties.Resources.zForm_ContextHelp_DatamapWidth, Cursor.Position);
		}

		private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditLength, Properties.Resources.zForm_ContextHelp_DatamapLength, Cursor.Position);
		}

		private void checkEditLockWidthLength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditLockWidthLength, Properties.Resources.zForm_ContextHelp_LockWidthLength, Cursor.Position);
		}

		private void comboBoxEditDataType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditDataType, Properties.Resources.zFormImport_ContextHelp_DataType, Cursor.Position);
		}

		private void comboBoxEditByteOrder_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditByteOrder, Stringx.FormatResourceMultiLine(Properties.Resources.zFormImport_ContextHelp_ByteOrder), Cursor.Position);
		}

		private void spinEditFileOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditFileOffset, Properties.Resources.zForm_ContextHelp_FileDataOffset, Cursor.Position);
		}

		private void labelHeaderExists_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(labelControlHeaderExists, Properties.Resources.zForm_ContextHelp_HeaderFileExists, Cursor.Position);
		}

		/// <summary>
		/// Picks near-square dimensions covering m_lSampleCount: for example, 1,000 samples gives
		/// sqrt 31.62, width 31 and length 1000/31 = 32.25 truncated to 32, so 992 samples are
		/// used. Each side is held at or above DIMENSION_MINIMUM.
		/// </summary>
		private void CalculateDimensions()
		{
			int iMinimumSide = Dimensions.DIMENSION_MINIMUM;
			int iMinimumSampleCount = iMinimumSide * iMinimumSide;
			// The field itself is raised, so later validation also sees at least the minimum area.
			if (m_lSampleCount < iMinimumSampleCount)
			{
				m_lSampleCount = iMinimumSampleCount;
			}
			double dSquareRoot = Math.Sqrt(m_lSampleCount);
			m_cRAW.Width = (int)dSquareRoot;
			if (m_cRAW.Width < iMinimumSide)
			{
				m_cRAW.Width = iMinimumSide;
			}
			m_cRAW.Length = (int)((double)m_lSampleCount / (double)m_cRAW.Width);
			if (m_cRAW.Length < iMinimumSide)
			{
				m_cRAW.Length = iMinimumSide;
			}
			spinEditWidth.Value = m_cRAW.Width;
			spinEditLength.Value = m_cRAW.Length;
		}

		private void CalculateOffset()
		{
			// The offset is what remains after the data bytes: a 2,000,100-byte file with 1000 ×
			// 1000 two-byte samples and one channel gives an offset of 100. A negative result,
			// where the data exceeds the file, is clamped to 0.
			m_cRAW.FileOffset = m_cRAW.ImportFileLength - (long)m_cRAW.Width * (long)m_cRAW.Length * (long)m_iSampleSize * m_cRAW.Channels;
			if (m_cRAW.FileOffset < 0)
			{
				m_cRAW.FileOffset = 0L;
			}
			spinEditFileOffset.Value = m_cRAW.FileOffset;
		}

		/// <summary>
		/// Sample count is (file length / channels − offset) / sample size with integer division:
		/// 2,000,100 bytes, one channel, offset 100 and a 2-byte type give 1,000,000. The default
		/// branch covers every type not listed, treated as 2 bytes.
		/// </summary>
		private void CalculateSampleCount()
		{
			switch (m_cRAW.ImportDataType)
			{
			case FileLayout.EDataType.SByte:
			case FileLayout.EDataType.Byte:
				m_iSampleSize = 1;
				m_lSampleCount = m_cRAW.ImportFileLength / m_cRAW.Channels - m_cRAW.FileOffset;
				break;
			default:
				m_iSampleSize = 2;
				m_lSampleCount = (m_cRAW.ImportFileLength / m_cRAW.Channels - m_cRAW.FileOffset) / 2;
				break;
			case FileLayout.EDataType.Integer:
			case FileLayout.EDataType.UInteger:
			case FileLayout.EDataType.Single:
			case FileLayout.EDataType.USingle:
				m_iSampleSize = 4;
				m_lSampleCount = (m_cRAW.ImportFileLength / m_cRAW.Channels - m_cRAW.FileOffset) / 4;
				break;
			case FileLayout.EDataType.Long:
			case FileLayout.EDataType.ULong:
			case FileLayout.EDataType.Double:
			case FileLayout.EDataType.UDouble:
				m_iSampleSize = 8;
				m_lSampleCount = (m_cRAW.ImportFileLength / m_cRAW.Channels - m_cRAW.FileOffset) / 8;
				break;
			}
		}

		/// <summary>
		/// One-byte types have no byte order, so the byte order label and combo are disabled for
		/// them.
		/// </summary>
		private void SetInterfaceForDataType()
		{
			switch (m_cRAW.ImportDataType)
			{
			case FileLayout.EDataType.SByte:
			case FileLayout.EDataType.Byte:
				labelControlByteOrder.Enabled = false;
				comboBoxEditByteOrder.Enabled = false;
				break;
			default:
				labelControlByteOrder.Enabled = true;
				comboBoxEditByteOrder.Enabled = true;
				break;
			}
		}

		private void ShowHeaderExists()
		{
			labelControlHeaderExistsValue.Text = Stringx.BoolYesNo(m_cRAW.ImportDoesHeaderExist);
		}

		/// <summary>
		/// The data end is offset + width × length × sample size × channels, and the sum label
		/// shows this formula. Exceeding MaximumSamples, which is checked against m_lSampleCount
		/// rather than width × length, or overrunning the file disables OK. An exact match shows
		/// accept. A shorter range shows a warning but still allows OK: for example, 1000 × 1000 ×
		/// 2 × 1 + 100 = 2,000,100 bytes matches a 2,000,100-byte file exactly.
		/// </summary>
		private void ValidateDimensions()
		{
			long lCellCount = (long)m_cRAW.Width * (long)m_cRAW.Length;
			long lDataEnd = m_cRAW.FileOffset + lCellCount * m_iSampleSize * m_cRAW.Channels;
			labelControlWidthLengthSum.Text = "((" + Convert.ToString(m_cRAW.Width) + " " + Properties.Resources.z_Symbol_Multiplication + " " + Convert.ToString(m_cRAW.Length) + ") × " + Convert.ToString(m_iSampleSize) + " × " + Convert.ToString(m_cRAW.Channels) + ") + " + Convert.ToString(m_cRAW.FileOffset) + " = " + string.Format("{0:N0}", lDataEnd) + " " + Properties.Resources.z_bytes;
			if (m_lSampleCount > Dimensions.MaximumSamples)
			{
				labelControlWidthLengthStatus.Text = Properties.Resources.zDimensions_Msg_SizeMaximum;
				Panelx.BackgroundImage(panelWidthLengthStatus, Properties.Resources.imgActionAttention);
				simpleButtonOK.Enabled = false;
			}
			else if (lDataEnd == m_cRAW.ImportFileLength)
			{
				labelControlWidthLengthStatus.Text = Stringx.JoinWithSpace(Properties.Resources.z_Status_DimensionsEqual, string.Format("{0:N0}", m_cRAW.ImportFileLength));
				Panelx.BackgroundImage(panelWidthLengthStatus, Properties.Resources.imgActionAccept);
				simpleButtonOK.Enabled = true;
			}
			else if (lDataEnd < m_cRAW.ImportFileLength)
			{
				labelControlWidthLengthStatus.Text = Stringx.JoinWithSpace(Properties.Resources.z_Status_DimensionsLessThan, string.Format("{0:N0}", m_cRAW.ImportFileLength));
				Panelx.BackgroundImage(panelWidthLengthStatus, Properties.Resources.imgActionAttention);
				simpleButtonOK.Enabled = true;
			}
			else
			{
				labelControlWidthLengthStatus.Text = Stringx.JoinWithSpace(Properties.Resources.z_Status_DimensionsGreaterThan, string.Format("{0:N0}", m_cRAW.ImportFileLength));
				Panelx.BackgroundImage(panelWidthLengthStatus, Properties.Resources.imgActionAttention);
				simpleButtonOK.Enabled = false;
			}
		}

		/// <summary>
		/// Disposes the designer component container before the base form's cleanup.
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
		/// Designer layout that creates and places the controls and wires the event handlers;
		/// spinEditLoadChannel gets no ValueChanged handler here.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControlWidthLengthSum = new DevExpress.XtraEditors.LabelControl();
			this.labelControlWidthLengthStatus = new DevExpress.XtraEditors.LabelControl();
			this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
			this.labelControlByteOrder = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDataType = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFileOffset = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeaderExists = new DevExpress.XtraEditors.LabelControl();
			this.borderPanelWLLock = new QUAMERA.HMES.WinForms.Controls.BorderPanel();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCalcDimensions = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCalcFileOffset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonSaveHeader = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonViewHeader = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
			this.spinEditChannels = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlChannels = new DevExpress.XtraEditors.LabelControl();
			this.checkEditInterleaved = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlHeaderExistsValue = new DevExpress.XtraEditors.LabelControl();
			this.panelWidthLengthStatus = new System.Windows.Forms.Panel();
			this.panelCalculator = new System.Windows.Forms.Panel();
			this.spinEditFileOffset = new DevExpress.XtraEditors.SpinEdit();
			this.comboBoxEditByteOrder = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditDataType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEditLockWidthLength = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
			this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
			this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
			this.spinEditLoadChannel = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlLoadChannel = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
			this.groupControlSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditChannels.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditInterleaved.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFileOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditByteOrder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDataType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditLockWidthLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
			this.groupControlStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLoadChannel.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlWidthLengthSum
			// 
			this.labelControlWidthLengthSum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlWidthLengthSum.Location = new System.Drawing.Point(36, 85);
			this.labelControlWidthLengthSum.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.labelControlWidthLengthSum.Name = "labelControlWidthLengthSum";
			this.labelControlWidthLengthSum.Size = new System.Drawing.Size(334, 15);
			this.labelControlWidthLengthSum.TabIndex = 7;
			this.labelControlWidthLengthSum.Text = "-";
			// 
			// labelControlWidthLengthStatus
			// 
			this.labelControlWidthLengthStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlWidthLengthStatus.Location = new System.Drawing.Point(36, 112);
			this.labelControlWidthLengthStatus.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.labelControlWidthLengthStatus.Name = "labelControlWidthLengthStatus";
			this.labelControlWidthLengthStatus.Size = new System.Drawing.Size(334, 15);
			this.labelControlWidthLengthStatus.TabIndex = 9;
			this.labelControlWidthLengthStatus.Text = "-";
			// 
			// labelControlWidth
			// 
			this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlWidth.Location = new System.Drawing.Point(14, 32);
			this.labelControlWidth.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
			this.labelControlWidth.Name = "labelControlWidth";
			this.labelControlWidth.Size = new System.Drawing.Size(80, 15);
			this.labelControlWidth.TabIndex = 0;
			this.labelControlWidth.Text = "Width:";
			// 
			// labelControlLength
			// 
			this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlLength.Location = new System.Drawing.Point(14, 58);
			this.labelControlLength.Name = "labelControlLength";
			this.labelControlLength.Size = new System.Drawing.Size(80, 15);
			this.labelControlLength.TabIndex = 2;
			this.labelControlLength.Text = "Length:";
			// 
			// labelControlByteOrder
			// 
			this.labelControlByteOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlByteOrder.Location = new System.Drawing.Point(14, 164);
			this.labelControlByteOrder.Name = "labelControlByteOrder";
			this.labelControlByteOrder.Size = new System.Drawing.Size(80, 15);
			this.labelControlByteOrder.TabIndex = 12;
			this.labelControlByteOrder.Text = "Byte order:";
			// 
			// labelControlDataType
			// 
			this.labelControlDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlDataType.Location = new System.Drawing.Point(14, 138);
			this.labelControlDataType.Name = "labelControlDataType";
			this.labelControlDataType.Size = new System.Drawing.Size(80, 15);
			this.labelControlDataType.TabIndex = 10;
			this.labelControlDataType.Text = "Data type:";
			// 
			// labelControlFileOffset
			// 
			this.labelControlFileOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFileOffset.Location = new System.Drawing.Point(14, 190);
			this.labelControlFileOffset.Name = "labelControlFileOffset";
			this.labelControlFileOffset.Size = new System.Drawing.Size(80, 15);
			this.labelControlFileOffset.TabIndex = 14;
			this.labelControlFileOffset.Text = "File offset:";
			// 
			// labelControlHeaderExists
			// 
			this.labelControlHeaderExists.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlHeaderExists.Location = new System.Drawing.Point(14, 295);
			this.labelControlHeaderExists.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.labelControlHeaderExists.Name = "labelControlHeaderExists";
			this.labelControlHeaderExists.Size = new System.Drawing.Size(80, 15);
			this.labelControlHeaderExists.TabIndex = 21;
			this.labelControlHeaderExists.Text = "Header file:";
			this.labelControlHeaderExists.HelpRequested += new System.Windows.Forms.HelpEventHandler(labelHeaderExists_HelpRequested);
			// 
			// borderPanelWLLock
			// 
			this.borderPanelWLLock.BorderStyleII = QUAMERA.HMES.WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.LockLines;
			this.borderPanelWLLock.Location = new System.Drawing.Point(201, 39);
			this.borderPanelWLLock.Name = "borderPanelWLLock";
			this.borderPanelWLLock.Size = new System.Drawing.Size(9, 27);
			this.borderPanelWLLock.TabIndex = 4;
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
			// 
			// simpleButtonCalcDimensions
			// 
			this.simpleButtonCalcDimensions.Location = new System.Drawing.Point(432, 97);
			this.simpleButtonCalcDimensions.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			this.simpleButtonCalcDimensions.Name = "simpleButtonCalcDimensions";
			this.simpleButtonCalcDimensions.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCalcDimensions.TabIndex = 2;
			this.simpleButtonCalcDimensions.Text = "Dimensions";
			this.simpleButtonCalcDimensions.Click += new System.EventHandler(simpleButtonCalcDimensions_Click);
			this.simpleButtonCalcDimensions.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCalcDimensions_HelpRequested);
			// 
			// simpleButtonCalcFileOffset
			// 
			this.simpleButtonCalcFileOffset.Location = new System.Drawing.Point(432, 126);
			this.simpleButtonCalcFileOffset.Name = "simpleButtonCalcFileOffset";
			this.simpleButtonCalcFileOffset.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCalcFileOffset.TabIndex = 3;
			this.simpleButtonCalcFileOffset.Text = "File offset";
			this.simpleButtonCalcFileOffset.Click += new System.EventHandler(simpleButtonCalcFileOffset_Click);
			this.simpleButtonCalcFileOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCalcFileOffset_HelpRequested);
			// 
			// simpleButtonSaveHeader
			// 
			this.simpleButtonSaveHeader.Location = new System.Drawing.Point(432, 155);
			this.simpleButtonSaveHeader.Name = "simpleButtonSaveHeader";
			this.simpleButtonSaveHeader.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonSaveHeader.TabIndex = 4;
			this.simpleButtonSaveHeader.Text = "Save .rpl";
			this.simpleButtonSaveHeader.Click += new System.EventHandler(simpleButtonSaveHeader_Click);
			this.simpleButtonSaveHeader.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonSaveHeader_HelpRequested);
			// 
			// simpleButtonViewHeader
			// 
			this.simpleButtonViewHeader.Location = new System.Drawing.Point(432, 184);
			this.simpleButtonViewHeader.Name = "simpleButtonViewHeader";
			this.simpleButtonViewHeader.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonViewHeader.TabIndex = 5;
			this.simpleButtonViewHeader.Text = "View .rpl";
			this.simpleButtonViewHeader.Click += new System.EventHandler(simpleButtonViewHeader_Click);
			this.simpleButtonViewHeader.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonViewHeader_HelpRequested);
			// 
			// groupControlSettings
			// 
			this.groupControlSettings.Controls.Add(this.spinEditLoadChannel);
			this.groupControlSettings.Controls.Add(this.labelControlLoadChannel);
			this.groupControlSettings.Controls.Add(this.spinEditChannels);
			this.groupControlSettings.Controls.Add(this.labelControlChannels);
			this.groupControlSettings.Controls.Add(this.checkEditInterleaved);
			this.groupControlSettings.Controls.Add(this.labelControlHeaderExistsValue);
			this.groupControlSettings.Controls.Add(this.panelWidthLengthStatus);
			this.groupControlSettings.Controls.Add(this.panelCalculator);
			this.groupControlSettings.Controls.Add(this.spinEditFileOffset);
			this.groupControlSettings.Controls.Add(this.labelControlWidth);
			this.groupControlSettings.Controls.Add(this.comboBoxEditByteOrder);
			this.groupControlSettings.Controls.Add(this.labelControlWidthLengthStatus);
			this.groupControlSettings.Controls.Add(this.labelControlWidthLengthSum);
			this.groupControlSettings.Controls.Add(this.comboBoxEditDataType);
			this.groupControlSettings.Controls.Add(this.labelControlDataType);
			this.groupControlSettings.Controls.Add(this.checkEditLockWidthLength);
			this.groupControlSettings.Controls.Add(this.labelControlLength);
			this.groupControlSettings.Controls.Add(this.spinEditLength);
			this.groupControlSettings.Controls.Add(this.labelControlByteOrder);
			this.groupControlSettings.Controls.Add(this.spinEditWidth);
			this.groupControlSettings.Controls.Add(this.labelControlFileOffset);
			this.groupControlSettings.Controls.Add(this.labelControlHeaderExists);
			this.groupControlSettings.Controls.Add(this.borderPanelWLLock);
			this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
			this.groupControlSettings.Name = "groupControlSettings";
			this.groupControlSettings.Size = new System.Drawing.Size(384, 323);
			this.groupControlSettings.TabIndex = 6;
			this.groupControlSettings.Text = "Settings";
			// 
			// spinEditChannels
			// 
			this.spinEditChannels.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditChannels.Location = new System.Drawing.Point(100, 240);
			this.spinEditChannels.Name = "spinEditChannels";
			this.spinEditChannels.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditChannels.Size = new System.Drawing.Size(95, 20);
			this.spinEditChannels.TabIndex = 18;
			this.spinEditChannels.ValueChanged += new System.EventHandler(spinEditChannels_ValueChanged);
			// 
			// labelControlChannels
			// 
			this.labelControlChannels.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlChannels.Location = new System.Drawing.Point(14, 242);
			this.labelControlChannels.Name = "labelControlChannels";
			this.labelControlChannels.Size = new System.Drawing.Size(80, 15);
			this.labelControlChannels.TabIndex = 17;
			this.labelControlChannels.Text = "Channels:";
			// 
			// checkEditInterleaved
			// 
			this.checkEditInterleaved.Location = new System.Drawing.Point(14, 214);
			this.checkEditInterleaved.Name = "checkEditInterleaved";
			this.checkEditInterleaved.Properties.Caption = "Interleaved";
			this.checkEditInterleaved.Size = new System.Drawing.Size(181, 20);
			this.checkEditInterleaved.TabIndex = 16;
			this.checkEditInterleaved.CheckedChanged += new System.EventHandler(checkEditInterleaved_CheckedChanged);
			// 
			// labelControlHeaderExistsValue
			// 
			this.labelControlHeaderExistsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlHeaderExistsValue.Location = new System.Drawing.Point(100, 295);
			this.labelControlHeaderExistsValue.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.labelControlHeaderExistsValue.Name = "labelControlHeaderExistsValue";
			this.labelControlHeaderExistsValue.Size = new System.Drawing.Size(145, 15);
			this.labelControlHeaderExistsValue.TabIndex = 22;
			this.labelControlHeaderExistsValue.Text = "-";
			// 
			// panelWidthLengthStatus
			// 
			this.panelWidthLengthStatus.Location = new System.Drawing.Point(14, 112);
			this.panelWidthLengthStatus.Name = "panelWidthLengthStatus";
			this.panelWidthLengthStatus.Size = new System.Drawing.Size(16, 16);
			this.panelWidthLengthStatus.TabIndex = 8;
			// 
			// panelCalculator
			// 
			this.panelCalculator.Location = new System.Drawing.Point(14, 85);
			this.panelCalculator.Name = "panelCalculator";
			this.panelCalculator.Size = new System.Drawing.Size(16, 16);
			this.panelCalculator.TabIndex = 6;
			// 
			// spinEditFileOffset
			// 
			this.spinEditFileOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditFileOffset.Location = new System.Drawing.Point(100, 188);
			this.spinEditFileOffset.Name = "spinEditFileOffset";
			this.spinEditFileOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditFileOffset.Size = new System.Drawing.Size(95, 20);
			this.spinEditFileOffset.TabIndex = 15;
			this.spinEditFileOffset.ValueChanged += new System.EventHandler(spinEditFileOffset_ValueChanged);
			this.spinEditFileOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditFileOffset_HelpRequested);
			// 
			// comboBoxEditByteOrder
			// 
			this.comboBoxEditByteOrder.Location = new System.Drawing.Point(100, 162);
			this.comboBoxEditByteOrder.Name = "comboBoxEditByteOrder";
			this.comboBoxEditByteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditByteOrder.Size = new System.Drawing.Size(115, 20);
			this.comboBoxEditByteOrder.TabIndex = 13;
			this.comboBoxEditByteOrder.SelectedIndexChanged += new System.EventHandler(comboBoxEditByteOrder_SelectedIndexChanged);
			this.comboBoxEditByteOrder.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditByteOrder_HelpRequested);
			// 
			// comboBoxEditDataType
			// 
			this.comboBoxEditDataType.Location = new System.Drawing.Point(100, 136);
			this.comboBoxEditDataType.Name = "comboBoxEditDataType";
			this.comboBoxEditDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditDataType.Size = new System.Drawing.Size(145, 20);
			this.comboBoxEditDataType.TabIndex = 11;
			this.comboBoxEditDataType.SelectedIndexChanged += new System.EventHandler(comboBoxEditDataType_SelectedIndexChanged);
			this.comboBoxEditDataType.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditDataType_HelpRequested);
			// 
			// checkEditLockWidthLength
			// 
			this.checkEditLockWidthLength.Location = new System.Drawing.Point(204, 43);
			this.checkEditLockWidthLength.Name = "checkEditLockWidthLength";
			this.checkEditLockWidthLength.Properties.Caption = "Lock";
			this.checkEditLockWidthLength.Size = new System.Drawing.Size(49, 20);
			this.checkEditLockWidthLength.TabIndex = 5;
			this.checkEditLockWidthLength.CheckedChanged += new System.EventHandler(checkEditLockWidthLength_CheckedChanged);
			// 
			// spinEditLength
			// 
			this.spinEditLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditLength.Location = new System.Drawing.Point(100, 56);
			this.spinEditLength.Name = "spinEditLength";
			this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditLength.Size = new System.Drawing.Size(95, 20);
			this.spinEditLength.TabIndex = 3;
			this.spinEditLength.ValueChanged += new System.EventHandler(spinEditLength_ValueChanged);
			this.spinEditLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditLength_HelpRequested);
			// 
			// spinEditWidth
			// 
			this.spinEditWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditWidth.Location = new System.Drawing.Point(100, 30);
			this.spinEditWidth.Name = "spinEditWidth";
			this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditWidth.Size = new System.Drawing.Size(95, 20);
			this.spinEditWidth.TabIndex = 1;
			this.spinEditWidth.ValueChanged += new System.EventHandler(spinEditWidth_ValueChanged);
			this.spinEditWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditWidth_HelpRequested);
			// 
			// groupControlStatus
			// 
			this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
			this.groupControlStatus.Controls.Add(this.labelControlFilespec);
			this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
			this.groupControlStatus.Controls.Add(this.labelControlStatistics);
			this.groupControlStatus.Location = new System.Drawing.Point(12, 341);
			this.groupControlStatus.Name = "groupControlStatus";
			this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
			this.groupControlStatus.TabIndex = 7;
			this.groupControlStatus.Text = "Status";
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
			// spinEditLoadChannel
			// 
			this.spinEditLoadChannel.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditLoadChannel.Location = new System.Drawing.Point(100, 266);
			this.spinEditLoadChannel.Name = "spinEditLoadChannel";
			this.spinEditLoadChannel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditLoadChannel.Size = new System.Drawing.Size(95, 20);
			this.spinEditLoadChannel.TabIndex = 20;
			// 
			// labelControlLoadChannel
			// 
			this.labelControlLoadChannel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlLoadChannel.Location = new System.Drawing.Point(14, 268);
			this.labelControlLoadChannel.Name = "labelControlLoadChannel";
			this.labelControlLoadChannel.Size = new System.Drawing.Size(80, 15);
			this.labelControlLoadChannel.TabIndex = 19;
			this.labelControlLoadChannel.Text = "Load channel:";
			// 
			// xformImportRAW
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(519, 434);
			this.Controls.Add(this.groupControlStatus);
			this.Controls.Add(this.groupControlSettings);
			this.Controls.Add(this.simpleButtonViewHeader);
			this.Controls.Add(this.simpleButtonSaveHeader);
			this.Controls.Add(this.simpleButtonCalcFileOffset);
			this.Controls.Add(this.simpleButtonCalcDimensions);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "xformImportRAW";
			this.Text = "Import RAW";
			this.Shown += new System.EventHandler(xformImportRAW_Shown);
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
			this.groupControlSettings.ResumeLayout(false);
			this.groupControlSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditChannels.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditInterleaved.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFileOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditByteOrder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDataType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditLockWidthLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
			this.groupControlStatus.ResumeLayout(false);
			this.groupControlStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLoadChannel.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
