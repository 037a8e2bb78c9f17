/*
 * A dialog that shows how a raw elevation grid file will be read: width, length, sample type, byte
 * order and header offset. Edits go straight into the shared GTOPO instance. The constructor fills
 * the controls while events are blocked. After that, each change handler writes its value into
 * m_cGTOPO, recomputes the sample count when the type or offset changes, and calls
 * ValidateDimensions. ValidateDimensions enables OK only when offset plus grid bytes equals the
 * file length. The two calculate buttons derive either the grid or the offset from the other
 * values, and OK copies every control into m_cGTOPO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.Modifier;
using Size = System.Drawing.Size;

namespace QUAMERA.HMES.FileFormats.Dem
{
	/// <summary>
	/// This dialog edits the import settings of a GTOPO instance in place. The settings are
	/// confirmed only by OK, which is enabled only while width, length, sample size and offset
	/// account for every byte of the file.
	/// </summary>
	internal class xformImportGTOPO : XtraForm
	{
		/// <summary>
		/// The instance the dialog edits. It is kept by reference and never disposed here. Besides
		/// the edited fields, it supplies the file length, resolutions, no-data value and header
		/// and projection file paths.
		/// </summary>
		private GTOPO m_cGTOPO;

		/// <summary>
		/// Path of the data file. It is used for the compacted path label, the file statistics and
		/// locating the .gif thumbnail beside it.
		/// </summary>
		private string m_zFilespec;

		/// <summary>
		/// Bytes per sample: 1, 2 or 4. CalculateSampleCount sets it, and ValidateDimensions and
		/// CalculateOffset multiply by it, so they see 0 until CalculateSampleCount has run once.
		/// </summary>
		private int m_iSampleSize;

		/// <summary>
		/// Number of whole samples after the offset. CalculateDimensions may raise it to the
		/// minimum grid count, and ValidateDimensions compares it against the sample limit.
		/// </summary>
		private long m_lSampleCount;

		/// <summary>
		/// While true, the ValueChanged and SelectedIndexChanged handlers return at once. It is set
		/// around every programmatic change to a control, so writing one spin edit from code does
		/// not re-run another handler and write back into m_cGTOPO.
		/// </summary>
		private bool m_nDoBlockEvents;

		private IContainer components;

		private LabelControl labelControlLength;

		private LabelControl labelControlWidth;

		private LabelControl labelControlByteOrder;

		private LabelControl labelControlXResolution;

		private LabelControl labelControlDataType;

		private LabelControl labelControlStatisticsValue;

		private LabelControl labelControlFilespecValue;

		private LabelControl labelControlStatistics;

		private LabelControl labelControlFilespec;

		private WinForms.Controls.BorderPanel borderPanelWLLock;

		private LabelControl labelControlWidthLengthSum;

		private LabelControl labelControlWidthLengthStatus;

		private LabelControl labelControlHeaderExists;

		private LabelControl labelControlFileOffset;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonOK;

		private SimpleButton simpleButtonCalculateDimensions;

		private SimpleButton simpleButtonCalculateFileOffset;

		private SimpleButton simpleButtonSaveHeader;

		private SimpleButton simpleButtonViewHeader;

		private SpinEdit spinEditLength;

		private SpinEdit spinEditWidth;

		private CheckEdit checkEditLockWidthLength;

		private SpinEdit spinEditFileOffset;

		private ComboBoxEdit comboBoxEditDataType;

		private ComboBoxEdit comboBoxEditByteOrder;

		private GroupControl groupControlSettings;

		private GroupControl groupControlStatus;

		private LabelControl labelControlXResolutionValue;

		private LabelControl labelControlHeaderExistsValue;

		/// <summary>
		/// Shows the accept or attention icon that ValidateDimensions picks.
		/// </summary>
		private Panel panelWidthLengthStatus;

		private Panel panelCalculator;

		private LabelControl labelControlYResolutionValue;

		private LabelControl labelControlYResolution;

		/// <summary>
		/// Its text becomes VoidProxyFilespec only when OK is clicked; its button fills it from a
		/// DEM open dialog.
		/// </summary>
		private ButtonEdit buttonEditVoidFillProxy;

		private LabelControl labelControlVoidFillProxy;

		private ComboBoxEdit comboBoxEditVoidFillType;

		private LabelControl labelControlVoidFillType;

		private CheckEdit checkEditDoVoidFill;

		private LabelControl labelControlNoDataValueValue;

		private LabelControl labelControlNoDataValue;

		private PictureEdit pictureEditThumbnail;

		private SimpleButton simpleButtonViewProject;

		/// <summary>
		/// Builds the controls only. The content setup needs a GTOPO, so it runs only from the
		/// other constructor.
		/// </summary>
		public xformImportGTOPO()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The caller's GTOPO is stored, not copied, so the handlers' writes are seen by the caller
		/// through the same object.
		/// </summary>
		public xformImportGTOPO(GTOPO cGTOPO, string zFilespec)
		{
			InitializeComponent();
			m_cGTOPO = cGTOPO;
			m_zFilespec = zFilespec;
			// This must follow InitializeComponent because it fills the controls created there.
			InitializeFormContent();
		}

		/// <summary>
		/// The block flag stays set for the whole setup, so assigning the initial control values
		/// does not fire the change handlers.
		/// </summary>
		private void InitializeFormContent()
		{
			// The Shown handler resets this cursor once the dialog is on screen.
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			WinForms.Panelx.BackgroundImage(panelCalculator, Properties.Resources.imgCalculator);
			// The range is set before Value, so the starting width and length are held to
			// 2..1,000,000.
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWidth);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditWidth, 2m, 1000000m);
			spinEditWidth.Value = m_cGTOPO.Width;
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLength);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditLength, 2m, 1000000m);
			spinEditLength.Value = m_cGTOPO.Length;
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditDataType);
			// The data type list goes into the combo in list order, which is what makes the index
			// casts below work.
			ComboBoxEdit comboBoxEdit = comboBoxEditDataType;
			object[] xa = GTOPO.GTOPODataTypeList;
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEdit, xa);
			// The combo index and the enum value are cast into each other here and in the
			// handlers. The list order must therefore match the order of the enum members.
			comboBoxEditDataType.SelectedIndex = (int)m_cGTOPO.ImportDataType;
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditByteOrder);
			comboBoxEdit = comboBoxEditByteOrder;
			xa = FileLayout.ByteOrderList;
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEdit, xa);
			// The byte order combo also maps index to enum directly. It has no change handler, so
			// byte order reaches m_cGTOPO only on OK.
			comboBoxEditByteOrder.SelectedIndex = (int)m_cGTOPO.ImportByteOrder;
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditFileOffset);
			// The largest offset is one byte short of the file length, so at least one byte
			// remains as data.
			DevExpressx.SpinEditx.MinimumMaximum(spinEditFileOffset, 0m, m_cGTOPO.ImportFileLength - 1);
			spinEditFileOffset.Value = m_cGTOPO.FileOffset;
			// Fills the header-files label from the instance's existence flags.
			SetHeaderFilesExist();
			labelControlXResolutionValue.Text = m_cGTOPO.ImportXResolution.ToString() + "  (30 meter)";
			labelControlYResolutionValue.Text = m_cGTOPO.ImportYResolution.ToString() + "  (30 meter)";
			labelControlNoDataValueValue.Text = Convert.ToString(m_cGTOPO.VoidNodataValue);
			comboBoxEdit = comboBoxEditVoidFillType;
			xa = VoidFill.VoidFillTypeList;
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEdit, xa);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditVoidFillType);
			// The fill type is preset from the global modifier settings, not from m_cGTOPO. The
			// fill check box and proxy path are not preset, so they start unchecked and empty.
			comboBoxEditVoidFillType.SelectedIndex = (int)Settings.Modifiers.VoidFillType;
			// Byte order is enabled or disabled to suit the starting data type.
			SetInterfaceForDataType();
			// This must run before ValidateDimensions, which reads the sample size it sets.
			CalculateSampleCount();
			ValidateDimensions();
			// The path is shortened to fit the label's width.
			labelControlFilespecValue.Text = FileSystem.Filespec.Compact(m_zFilespec, labelControlFilespecValue);
			labelControlStatisticsValue.Text = Filex.GetFileInformation(m_zFilespec);
			DevExpressx.PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditThumbnail);
			// A .gif with the same name beside the data file is used as the thumbnail. Any failure
			// while loading it is ignored and leaves the preview empty.
			string zSourceFilespec = FileSystem.Extension.Change(m_zFilespec, ".gif");

			try
			{
				// A missing .gif simply leaves the thumbnail empty.
				if (File.Exists(zSourceFilespec))
				{
					pictureEditThumbnail.Image = System.Drawing.Image.FromFile(zSourceFilespec);
				}
			}
			catch
			{
			}

			// From here on, user edits reach the change handlers.
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// This restores the busy cursor set at the start of InitializeFormContent.
		/// </summary>
		private void xformImportGTOPO_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// The void fill choice, fill type and proxy path are copied to m_cGTOPO only here.
			// Width, length, data type and offset are also kept in step by the change handlers.
			m_cGTOPO.Width = (int)spinEditWidth.Value;
			// OK is enabled only after a successful size check, so these values are the ones that
			// matched the file.
			m_cGTOPO.Length = (int)spinEditLength.Value;
			m_cGTOPO.ImportDataType = (GTOPO.EGTOPODataType)comboBoxEditDataType.SelectedIndex;
			m_cGTOPO.ImportByteOrder = (FileLayout.EByteOrder)comboBoxEditByteOrder.SelectedIndex;
			m_cGTOPO.FileOffset = (long)spinEditFileOffset.Value;
			m_cGTOPO.DoVoidFill = checkEditDoVoidFill.Checked;
			m_cGTOPO.VoidFillType = (VoidFill.EVoidFillType)comboBoxEditVoidFillType.SelectedIndex;
			m_cGTOPO.VoidProxyFilespec = buttonEditVoidFillProxy.Text;
			// The result is set explicitly before closing so the caller can tell OK from Cancel.
			base.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The calculation uses m_lSampleCount from the last CalculateSampleCount. The flag keeps
		/// the spin edit writes inside CalculateDimensions from re-entering the width and length
		/// handlers.
		/// </summary>
		private void simpleButtonCalculateDimensions_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			CalculateDimensions();
			ValidateDimensions();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The flag stops spinEditFileOffset_ValueChanged from running when CalculateOffset writes
		/// the spin edit.
		/// </summary>
		private void simpleButtonCalculateFileOffset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			CalculateOffset();
			ValidateDimensions();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonSaveHeader_Click(object sender, EventArgs e)
		{
			// Nothing is written when the user declines to overwrite an existing header.
			if (!Filex.ConfirmOverwrite(m_cGTOPO.HeaderFilespec))
			{
				return;
			}

			// Byte order is read from the combo here because m_cGTOPO holds it only after OK.
			// Width, length, type and offset come from m_cGTOPO, which the handlers keep current.
			m_cGTOPO.SaveHeaderFile(m_cGTOPO.HeaderFilespec, m_cGTOPO.Width, m_cGTOPO.Length, (FileLayout.EByteOrder)comboBoxEditByteOrder.SelectedIndex, m_cGTOPO.ImportDataType, m_cGTOPO.FileOffset);
			ErrorManager.ShowErrorMsgbox();
		}

		private void simpleButtonViewHeader_Click(object sender, EventArgs e)
		{
			// With no header file on disk the button does nothing.
			if (!File.Exists(m_cGTOPO.HeaderFilespec))
			{
				return;
			}

			// The viewer is shown modally and disposed when it closes.
			using (xformFileViewHeader cxformFileViewHeader = new xformFileViewHeader(m_cGTOPO.HeaderFilespec))
			{
				cxformFileViewHeader.ShowDialog();
			}
		}

		private void simpleButtonViewProject_Click(object sender, EventArgs e)
		{
			// Same as the header view, but for the projection file, using the same viewer form.
			if (!File.Exists(m_cGTOPO.ProjectionFilespec))
			{
				return;
			}

			using (xformFileViewHeader cxformFileViewHeader = new xformFileViewHeader(m_cGTOPO.ProjectionFilespec))
			{
				cxformFileViewHeader.ShowDialog();
			}
		}

		/// <summary>
		/// With the lock on, length follows width. The length handler needs no mirror of this
		/// because the length spin edit is disabled while locked.
		/// </summary>
		private void spinEditWidth_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}

			// The flag is set before spinEditLength is written, so spinEditLength_ValueChanged
			// does not run as a side effect.
			m_nDoBlockEvents = true;
			m_cGTOPO.Width = (int)spinEditWidth.Value;
			if (checkEditLockWidthLength.Checked)
			{
				m_cGTOPO.Length = m_cGTOPO.Width;
				spinEditLength.Value = m_cGTOPO.Width;
			}

			ValidateDimensions();
			m_nDoBlockEvents = false;
		}

		private void spinEditLength_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}

			m_nDoBlockEvents = true;
			// The sample count depends only on type and offset, so a new length needs just the
			// size check.
			m_cGTOPO.Length = (int)spinEditLength.Value;
			ValidateDimensions();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// This sets the block flag without checking it first, so it runs even when the check
		/// changes from code.
		/// </summary>
		private void checkEditLockWidthLength_CheckedChanged(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			if (!checkEditLockWidthLength.Checked)
			{
				// Unlocking only re-enables the length; it keeps its square value until the user
				// changes it.
				spinEditLength.Enabled = true;
			}
			else
			{
				// Locking makes the grid square at the current width.
				m_cGTOPO.Length = m_cGTOPO.Width;
				spinEditLength.Value = m_cGTOPO.Length;
				spinEditLength.Enabled = false;
				ValidateDimensions();
			}

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// A new type changes the bytes per sample, so the sample count and the size check are both
		/// recomputed.
		/// </summary>
		private void comboBoxEditDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}

			m_nDoBlockEvents = true;
			m_cGTOPO.ImportDataType = (GTOPO.EGTOPODataType)comboBoxEditDataType.SelectedIndex;
			SetInterfaceForDataType();
			CalculateSampleCount();
			ValidateDimensions();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// A new offset changes how many bytes are left for samples, so the sample count is
		/// recomputed before validating.
		/// </summary>
		private void spinEditFileOffset_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}

			m_nDoBlockEvents = true;
			m_cGTOPO.FileOffset = (long)spinEditFileOffset.Value;
			CalculateSampleCount();
			ValidateDimensions();
			m_nDoBlockEvents = false;
		}

		private void buttonEditVoidFillProxy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			string demOpenFilespec = FileDialogx.GetDemOpenFilespec();
			// A null or empty result, such as from a cancelled dialog, leaves the current proxy
			// path unchanged.
			if (string.IsNullOrEmpty(demOpenFilespec))
			{
				return;
			}

			buttonEditVoidFillProxy.Text = demOpenFilespec;
		}

		/// <summary>
		/// Each HelpRequested handler below shows a resource text as a popup at the mouse position
		/// for its own control.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void simpleButtonCalculateDimensions_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCalculateDimensions, Properties.Resources.zForm_ContextHelp_CalculateDimensions, Cursor.Position);
		}

		private void simpleButtonCalculateFileOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCalculateFileOffset, Properties.Resources.zForm_ContextHelp_CalculateFileDataOffset, Cursor.Position);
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
			// The byte order help text is passed through a multi-line formatter before display.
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

		private void labelResolution_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Only the X resolution label is wired to this handler, so the popup is tied to that
			// label.
			Help.ShowPopup(labelControlXResolution, Properties.Resources.zForm_ContextHelp_DemResolutionValue, Cursor.Position);
		}

		/// <summary>
		/// Derives a near-square grid from the current sample count, with at least 2 on each side.
		/// The count is raised to 4 when smaller, and that raised value stays in m_lSampleCount.
		/// Width is the floor of the square root and length is count / width, so 10 samples give 3
		/// × 3 = 9. Any samples left over then fail the exact-size check in ValidateDimensions.
		/// </summary>
		private void CalculateDimensions()
		{
			int iMinimumSide = Dimensions.DIMENSION_MINIMUM;
			// The minimum count is the minimum side squared, computed in double and cast back; a
			// side of 2 gives 4.
			long lMinimumSampleCount = (long)Math.Pow(iMinimumSide, 2.0);
			if (m_lSampleCount < lMinimumSampleCount)
			{
				m_lSampleCount = lMinimumSampleCount;
			}

			// For 1,000,000 samples the square root is 1000, giving a 1000 × 1000 grid.
			double dSquareRoot = Math.Sqrt(m_lSampleCount);
			m_cGTOPO.Width = (int)dSquareRoot;
			if (m_cGTOPO.Width < iMinimumSide)
			{
				m_cGTOPO.Width = iMinimumSide;
			}

			// Integer division truncates. A length below the minimum is raised, which can make the
			// grid larger than the sample count.
			m_cGTOPO.Length = (int)(m_lSampleCount / m_cGTOPO.Width);
			if (m_cGTOPO.Length < iMinimumSide)
			{
				m_cGTOPO.Length = iMinimumSide;
			}

			// Callers set the block flag first, so these writes do not trigger the width and
			// length handlers.
			spinEditWidth.Value = m_cGTOPO.Width;
			spinEditLength.Value = m_cGTOPO.Length;
		}

		/// <summary>
		/// The offset is what is left of the file after the grid. A 1,000,100 byte file with 500 ×
		/// 1000 Short samples gives 1,000,100 − 1,000,000 = 100. A grid larger than the file clamps
		/// the offset to 0 instead of going negative.
		/// </summary>
		private void CalculateOffset()
		{
			// Width is cast to long before the multiply so the product cannot overflow int for
			// large grids.
			m_cGTOPO.FileOffset = m_cGTOPO.ImportFileLength - (long)m_cGTOPO.Width * m_cGTOPO.Length * m_iSampleSize;
			if (m_cGTOPO.FileOffset < 0)
			{
				m_cGTOPO.FileOffset = 0L;
			}

			spinEditFileOffset.Value = m_cGTOPO.FileOffset;
		}

		/// <summary>
		/// The sample size follows the selected data type. The default branch gives 2 bytes to
		/// Short, UShort and any other value. Integer division drops trailing partial samples:
		/// 1,000,003 bytes at offset 3 as Single give 250,000 samples.
		/// </summary>
		private void CalculateSampleCount()
		{
			// The switch reads the combo rather than m_cGTOPO.ImportDataType. The two agree
			// because the data type handler writes the index into m_cGTOPO before calling this.
			switch ((GTOPO.EGTOPODataType)comboBoxEditDataType.SelectedIndex)
			{
				default:
					m_iSampleSize = 2;
					// Example: a 2,000,001 byte file at offset 0 gives 1,000,000 two-byte samples;
					// the odd last byte is dropped.
					m_lSampleCount = (m_cGTOPO.ImportFileLength - m_cGTOPO.FileOffset) / 2L;
					break;
				case GTOPO.EGTOPODataType.Byte:
					m_iSampleSize = 1;
					// With one byte per sample, the count is just the bytes after the offset.
					m_lSampleCount = m_cGTOPO.ImportFileLength - m_cGTOPO.FileOffset;
					break;
				case GTOPO.EGTOPODataType.Single:
				case GTOPO.EGTOPODataType.USingle:
					m_iSampleSize = 4;
					m_lSampleCount = (m_cGTOPO.ImportFileLength - m_cGTOPO.FileOffset) / 4L;
					break;
			}
		}

		private void SetInterfaceForDataType()
		{
			// The type comes from the combo index, the same source CalculateSampleCount uses.
			GTOPO.EGTOPODataType eGTOPODataType = (GTOPO.EGTOPODataType)comboBoxEditDataType.SelectedIndex;

			// A one-byte sample has no byte order, so the byte order choice is disabled only for
			// Byte.
			switch (eGTOPODataType)
			{
				case GTOPO.EGTOPODataType.Byte:
					labelControlByteOrder.Enabled = false;
					comboBoxEditByteOrder.Enabled = false;
					break;
				case GTOPO.EGTOPODataType.Short:
				case GTOPO.EGTOPODataType.UShort:
				case GTOPO.EGTOPODataType.Single:
				case GTOPO.EGTOPODataType.USingle:
				default:
					labelControlByteOrder.Enabled = true;
					comboBoxEditByteOrder.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Both files give "Header, Projection", only the projection gives "Projection", and
		/// neither gives an empty label.
		/// </summary>
		private void SetHeaderFilesExist()
		{
			// Only the header gives "Header".
			string str = (m_cGTOPO.ImportDoesHeaderExist ? "Header" : "");
			string str2 = (m_cGTOPO.ImportDoesProjectionExist ? (m_cGTOPO.ImportDoesHeaderExist ? ", Projection" : "Projection") : "");
			labelControlHeaderExistsValue.Text = str + str2;
		}

		/// <summary>
		/// Refreshes the sum label, the status text and icon, and the OK button. It reads
		/// m_iSampleSize and m_lSampleCount, so it is correct only after CalculateSampleCount has
		/// run for the current type and offset.
		/// </summary>
		private void ValidateDimensions()
		{
			// The long casts come before the multiply because Width × Length alone can pass
			// int.MaxValue (the spin edits allow up to 1,000,000 each). Example: 43200 × 21600 × 2
			// + 0 = 1,866,240,000 bytes.
			long lDataEnd = m_cGTOPO.FileOffset + (long)m_cGTOPO.Width * (long)m_cGTOPO.Length * m_iSampleSize;
			// Example: width 500, length 1000, sample size 2 and offset 100 show "((500 × 1000) ×
			// 2) + 100 = 1,000,100" followed by the bytes word. The multiply sign and the word
			// come from resources, and N0 groups digits by the current culture.
			labelControlWidthLengthSum.Text = "((" + Convert.ToString(m_cGTOPO.Width) + " " + Properties.Resources.z_Symbol_Multiplication + " " + Convert.ToString(m_cGTOPO.Length) + ") × " + Convert.ToString(m_iSampleSize) + ") + " + Convert.ToString(m_cGTOPO.FileOffset) + " = " + string.Format("{0:N0}", lDataEnd) + " " + Properties.Resources.z_bytes;
			// The sample limit is checked first, so an oversized file keeps OK disabled even when
			// the sizes match exactly.
			if (m_lSampleCount > Dimensions.MaximumSamples)
			{
				// When the sample limit is hit, the size message replaces the sum comparison and
				// no byte check is made.
				labelControlWidthLengthStatus.Text = Properties.Resources.zDimensions_Msg_SizeMaximum;
				WinForms.Panelx.BackgroundImage(panelWidthLengthStatus, Properties.Resources.imgActionAttention);
				simpleButtonOK.Enabled = false;
				return;
			}

			// OK is enabled only when offset plus grid bytes equals the file length exactly. One
			// byte more or less disables it.
			if (lDataEnd == m_cGTOPO.ImportFileLength)
			{
				// The status shows the resource text joined with the grouped file length, such as
				// 1,000,100.
				labelControlWidthLengthStatus.Text = Stringx.JoinWithSpace(Properties.Resources.z_Status_DimensionsEqual, string.Format("{0:N0}", m_cGTOPO.ImportFileLength));
				WinForms.Panelx.BackgroundImage(panelWidthLengthStatus, Properties.Resources.imgActionAccept);
				simpleButtonOK.Enabled = true;
				return;
			}

			// Any mismatch, whether too few or too many bytes, gets the same status and disables
			// OK.
			labelControlWidthLengthStatus.Text = Stringx.JoinWithSpace(Properties.Resources.z_Status_DimensionsNotEqual, string.Format("{0:N0}", m_cGTOPO.ImportFileLength));
			WinForms.Panelx.BackgroundImage(panelWidthLengthStatus, Properties.Resources.imgActionAttention);
			simpleButtonOK.Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only during an explicit dispose and only when it is not null.
			// The base call then disposes the form's controls.
			if ((!disposing ? false : components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates, places and wires the controls. The change handlers are attached here, before
		/// InitializeFormContent assigns values, which is why that setup runs under the block flag.
		/// The byte order combo, fill type combo and fill check box get no change handlers, and the
		/// project view button has no help handler.
		/// </summary>
		private void InitializeComponent()
		{
			labelControlLength = new LabelControl();
			labelControlWidth = new LabelControl();
			labelControlByteOrder = new LabelControl();
			labelControlXResolution = new LabelControl();
			labelControlDataType = new LabelControl();
			labelControlFileOffset = new LabelControl();
			labelControlHeaderExists = new LabelControl();
			labelControlWidthLengthStatus = new LabelControl();
			labelControlWidthLengthSum = new LabelControl();
			labelControlStatisticsValue = new LabelControl();
			labelControlFilespecValue = new LabelControl();
			labelControlStatistics = new LabelControl();
			labelControlFilespec = new LabelControl();
			simpleButtonCancel = new SimpleButton();
			simpleButtonOK = new SimpleButton();
			simpleButtonCalculateDimensions = new SimpleButton();
			simpleButtonCalculateFileOffset = new SimpleButton();
			simpleButtonSaveHeader = new SimpleButton();
			simpleButtonViewHeader = new SimpleButton();
			spinEditWidth = new SpinEdit();
			spinEditLength = new SpinEdit();
			spinEditFileOffset = new SpinEdit();
			checkEditLockWidthLength = new CheckEdit();
			comboBoxEditDataType = new ComboBoxEdit();
			comboBoxEditByteOrder = new ComboBoxEdit();
			groupControlSettings = new GroupControl();
			labelControlNoDataValueValue = new LabelControl();
			labelControlNoDataValue = new LabelControl();
			buttonEditVoidFillProxy = new ButtonEdit();
			labelControlYResolutionValue = new LabelControl();
			labelControlVoidFillProxy = new LabelControl();
			labelControlYResolution = new LabelControl();
			comboBoxEditVoidFillType = new ComboBoxEdit();
			panelWidthLengthStatus = new Panel();
			labelControlVoidFillType = new LabelControl();
			panelCalculator = new Panel();
			checkEditDoVoidFill = new CheckEdit();
			labelControlXResolutionValue = new LabelControl();
			labelControlHeaderExistsValue = new LabelControl();
			borderPanelWLLock = new WinForms.Controls.BorderPanel();
			pictureEditThumbnail = new PictureEdit();
			groupControlStatus = new GroupControl();
			simpleButtonViewProject = new SimpleButton();
			spinEditWidth.Properties.BeginInit();
			spinEditLength.Properties.BeginInit();
			spinEditFileOffset.Properties.BeginInit();
			checkEditLockWidthLength.Properties.BeginInit();
			comboBoxEditDataType.Properties.BeginInit();
			comboBoxEditByteOrder.Properties.BeginInit();
			groupControlSettings.BeginInit();
			groupControlSettings.SuspendLayout();
			buttonEditVoidFillProxy.Properties.BeginInit();
			comboBoxEditVoidFillType.Properties.BeginInit();
			checkEditDoVoidFill.Properties.BeginInit();
			pictureEditThumbnail.Properties.BeginInit();
			groupControlStatus.BeginInit();
			groupControlStatus.SuspendLayout();
			SuspendLayout();
			labelControlLength.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlLength.Location = new Point(14, 58);
			labelControlLength.Name = "labelControlLength";
			labelControlLength.Size = new Size(80, 15);
			labelControlLength.TabIndex = 2;
			labelControlLength.Text = "Length:";
			labelControlWidth.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlWidth.Location = new Point(14, 32);
			labelControlWidth.Margin = new Padding(12, 12, 3, 3);
			labelControlWidth.Name = "labelControlWidth";
			labelControlWidth.Size = new Size(80, 15);
			labelControlWidth.TabIndex = 0;
			labelControlWidth.Text = "Width:";
			labelControlByteOrder.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlByteOrder.Location = new Point(14, 164);
			labelControlByteOrder.Name = "labelControlByteOrder";
			labelControlByteOrder.Size = new Size(80, 15);
			labelControlByteOrder.TabIndex = 12;
			labelControlByteOrder.Text = "Byte order:";
			labelControlXResolution.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlXResolution.Location = new Point(14, 241);
			labelControlXResolution.Margin = new Padding(3, 5, 3, 3);
			labelControlXResolution.Name = "labelControlXResolution";
			labelControlXResolution.Size = new Size(80, 15);
			labelControlXResolution.TabIndex = 18;
			labelControlXResolution.Text = "X resolution:";
			labelControlXResolution.HelpRequested += labelResolution_HelpRequested;
			labelControlDataType.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlDataType.Location = new Point(14, 138);
			labelControlDataType.Name = "labelControlDataType";
			labelControlDataType.Size = new Size(80, 15);
			labelControlDataType.TabIndex = 10;
			labelControlDataType.Text = "Data type:";
			labelControlFileOffset.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlFileOffset.Location = new Point(14, 190);
			labelControlFileOffset.Name = "labelControlFileOffset";
			labelControlFileOffset.Size = new Size(80, 15);
			labelControlFileOffset.TabIndex = 14;
			labelControlFileOffset.Text = "File offset:";
			labelControlHeaderExists.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlHeaderExists.Location = new Point(14, 216);
			labelControlHeaderExists.Margin = new Padding(3, 5, 3, 5);
			labelControlHeaderExists.Name = "labelControlHeaderExists";
			labelControlHeaderExists.Size = new Size(80, 15);
			labelControlHeaderExists.TabIndex = 16;
			labelControlHeaderExists.Text = "Header file(s):";
			labelControlHeaderExists.HelpRequested += labelHeaderExists_HelpRequested;
			labelControlWidthLengthStatus.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlWidthLengthStatus.Location = new Point(38, 112);
			labelControlWidthLengthStatus.Margin = new Padding(3, 6, 3, 6);
			labelControlWidthLengthStatus.Name = "labelControlWidthLengthStatus";
			labelControlWidthLengthStatus.Size = new Size(332, 15);
			labelControlWidthLengthStatus.TabIndex = 9;
			labelControlWidthLengthStatus.Text = "-";
			labelControlWidthLengthSum.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlWidthLengthSum.Location = new Point(38, 85);
			labelControlWidthLengthSum.Margin = new Padding(3, 6, 12, 6);
			labelControlWidthLengthSum.Name = "labelControlWidthLengthSum";
			labelControlWidthLengthSum.Size = new Size(332, 15);
			labelControlWidthLengthSum.TabIndex = 7;
			labelControlWidthLengthSum.Text = "-";
			labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlStatisticsValue.Location = new Point(80, 50);
			labelControlStatisticsValue.Name = "labelControlStatisticsValue";
			labelControlStatisticsValue.Size = new Size(290, 15);
			labelControlStatisticsValue.TabIndex = 3;
			labelControlStatisticsValue.Text = "-";
			labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlFilespecValue.Location = new Point(80, 29);
			labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
			labelControlFilespecValue.Name = "labelControlFilespecValue";
			labelControlFilespecValue.Size = new Size(290, 15);
			labelControlFilespecValue.TabIndex = 1;
			labelControlFilespecValue.Text = "-";
			labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlStatistics.Location = new Point(14, 50);
			labelControlStatistics.Name = "labelControlStatistics";
			labelControlStatistics.Size = new Size(60, 15);
			labelControlStatistics.TabIndex = 2;
			labelControlStatistics.Text = "Statistics:";
			labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlFilespec.Location = new Point(14, 29);
			labelControlFilespec.Margin = new Padding(12, 9, 3, 3);
			labelControlFilespec.Name = "labelControlFilespec";
			labelControlFilespec.Size = new Size(60, 15);
			labelControlFilespec.TabIndex = 0;
			labelControlFilespec.Text = "Filespec:";
			simpleButtonCancel.Location = new Point(432, 41);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
			simpleButtonOK.Location = new Point(432, 12);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += simpleButtonOK_Click;
			simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
			simpleButtonCalculateDimensions.Location = new Point(432, 97);
			simpleButtonCalculateDimensions.Margin = new Padding(3, 30, 3, 3);
			simpleButtonCalculateDimensions.Name = "simpleButtonCalculateDimensions";
			simpleButtonCalculateDimensions.Size = new Size(75, 23);
			simpleButtonCalculateDimensions.TabIndex = 4;
			simpleButtonCalculateDimensions.Text = "Dimensions";
			simpleButtonCalculateDimensions.Click += simpleButtonCalculateDimensions_Click;
			simpleButtonCalculateDimensions.HelpRequested += simpleButtonCalculateDimensions_HelpRequested;
			simpleButtonCalculateFileOffset.Location = new Point(432, 126);
			simpleButtonCalculateFileOffset.Name = "simpleButtonCalculateFileOffset";
			simpleButtonCalculateFileOffset.Size = new Size(75, 23);
			simpleButtonCalculateFileOffset.TabIndex = 5;
			simpleButtonCalculateFileOffset.Text = "File offset";
			simpleButtonCalculateFileOffset.Click += simpleButtonCalculateFileOffset_Click;
			simpleButtonCalculateFileOffset.HelpRequested += simpleButtonCalculateFileOffset_HelpRequested;
			simpleButtonSaveHeader.Location = new Point(432, 155);
			simpleButtonSaveHeader.Name = "simpleButtonSaveHeader";
			simpleButtonSaveHeader.Size = new Size(75, 23);
			simpleButtonSaveHeader.TabIndex = 6;
			simpleButtonSaveHeader.Text = "Save .hdr";
			simpleButtonSaveHeader.Click += simpleButtonSaveHeader_Click;
			simpleButtonSaveHeader.HelpRequested += simpleButtonSaveHeader_HelpRequested;
			simpleButtonViewHeader.Location = new Point(432, 184);
			simpleButtonViewHeader.Name = "simpleButtonViewHeader";
			simpleButtonViewHeader.Size = new Size(75, 23);
			simpleButtonViewHeader.TabIndex = 7;
			simpleButtonViewHeader.Text = "View .hdr";
			simpleButtonViewHeader.Click += simpleButtonViewHeader_Click;
			simpleButtonViewHeader.HelpRequested += simpleButtonViewHeader_HelpRequested;
			spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditWidth.Location = new Point(100, 30);
			spinEditWidth.Name = "spinEditWidth";
			spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditWidth.Size = new Size(69, 20);
			spinEditWidth.TabIndex = 1;
			spinEditWidth.ValueChanged += spinEditWidth_ValueChanged;
			spinEditWidth.HelpRequested += spinEditWidth_HelpRequested;
			spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditLength.Location = new Point(100, 56);
			spinEditLength.Name = "spinEditLength";
			spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditLength.Size = new Size(69, 20);
			spinEditLength.TabIndex = 3;
			spinEditLength.ValueChanged += spinEditLength_ValueChanged;
			spinEditLength.HelpRequested += spinEditLength_HelpRequested;
			spinEditFileOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditFileOffset.Location = new Point(100, 188);
			spinEditFileOffset.Name = "spinEditFileOffset";
			spinEditFileOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditFileOffset.Size = new Size(96, 20);
			spinEditFileOffset.TabIndex = 15;
			spinEditFileOffset.ValueChanged += spinEditFileOffset_ValueChanged;
			spinEditFileOffset.HelpRequested += spinEditFileOffset_HelpRequested;
			checkEditLockWidthLength.Location = new Point(178, 43);
			checkEditLockWidthLength.Name = "checkEditLockWidthLength";
			checkEditLockWidthLength.Properties.Caption = "Lock";
			checkEditLockWidthLength.Size = new Size(50, 20);
			checkEditLockWidthLength.TabIndex = 5;
			checkEditLockWidthLength.CheckedChanged += checkEditLockWidthLength_CheckedChanged;
			checkEditLockWidthLength.HelpRequested += checkEditLockWidthLength_HelpRequested;
			comboBoxEditDataType.Location = new Point(100, 136);
			comboBoxEditDataType.Name = "comboBoxEditDataType";
			comboBoxEditDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditDataType.Size = new Size(145, 20);
			comboBoxEditDataType.TabIndex = 11;
			comboBoxEditDataType.SelectedIndexChanged += comboBoxEditDataType_SelectedIndexChanged;
			comboBoxEditDataType.HelpRequested += comboBoxEditDataType_HelpRequested;
			comboBoxEditByteOrder.Location = new Point(100, 162);
			comboBoxEditByteOrder.Name = "comboBoxEditByteOrder";
			comboBoxEditByteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditByteOrder.Size = new Size(115, 20);
			comboBoxEditByteOrder.TabIndex = 13;
			comboBoxEditByteOrder.HelpRequested += comboBoxEditByteOrder_HelpRequested;
			groupControlSettings.Controls.Add(labelControlNoDataValueValue);
			groupControlSettings.Controls.Add(labelControlNoDataValue);
			groupControlSettings.Controls.Add(buttonEditVoidFillProxy);
			groupControlSettings.Controls.Add(labelControlYResolutionValue);
			groupControlSettings.Controls.Add(labelControlVoidFillProxy);
			groupControlSettings.Controls.Add(labelControlYResolution);
			groupControlSettings.Controls.Add(comboBoxEditVoidFillType);
			groupControlSettings.Controls.Add(panelWidthLengthStatus);
			groupControlSettings.Controls.Add(labelControlVoidFillType);
			groupControlSettings.Controls.Add(panelCalculator);
			groupControlSettings.Controls.Add(checkEditDoVoidFill);
			groupControlSettings.Controls.Add(labelControlXResolutionValue);
			groupControlSettings.Controls.Add(labelControlHeaderExistsValue);
			groupControlSettings.Controls.Add(comboBoxEditByteOrder);
			groupControlSettings.Controls.Add(labelControlWidth);
			groupControlSettings.Controls.Add(labelControlDataType);
			groupControlSettings.Controls.Add(comboBoxEditDataType);
			groupControlSettings.Controls.Add(labelControlXResolution);
			groupControlSettings.Controls.Add(checkEditLockWidthLength);
			groupControlSettings.Controls.Add(spinEditFileOffset);
			groupControlSettings.Controls.Add(labelControlByteOrder);
			groupControlSettings.Controls.Add(spinEditLength);
			groupControlSettings.Controls.Add(labelControlLength);
			groupControlSettings.Controls.Add(spinEditWidth);
			groupControlSettings.Controls.Add(borderPanelWLLock);
			groupControlSettings.Controls.Add(labelControlFileOffset);
			groupControlSettings.Controls.Add(labelControlWidthLengthSum);
			groupControlSettings.Controls.Add(labelControlHeaderExists);
			groupControlSettings.Controls.Add(labelControlWidthLengthStatus);
			groupControlSettings.Location = new Point(12, 12);
			groupControlSettings.Name = "groupControlSettings";
			groupControlSettings.Size = new Size(384, 394);
			groupControlSettings.TabIndex = 2;
			groupControlSettings.Text = "Settings";
			labelControlNoDataValueValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlNoDataValueValue.Location = new Point(100, 287);
			labelControlNoDataValueValue.Name = "labelControlNoDataValueValue";
			labelControlNoDataValueValue.Size = new Size(270, 15);
			labelControlNoDataValueValue.TabIndex = 23;
			labelControlNoDataValueValue.Text = "-";
			labelControlNoDataValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlNoDataValue.Location = new Point(14, 287);
			labelControlNoDataValue.Margin = new Padding(3, 5, 3, 3);
			labelControlNoDataValue.Name = "labelControlNoDataValue";
			labelControlNoDataValue.Size = new Size(80, 15);
			labelControlNoDataValue.TabIndex = 22;
			labelControlNoDataValue.Text = "NoData value:";
			buttonEditVoidFillProxy.Location = new Point(100, 360);
			buttonEditVoidFillProxy.Name = "buttonEditVoidFillProxy";
			buttonEditVoidFillProxy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			buttonEditVoidFillProxy.Size = new Size(270, 20);
			buttonEditVoidFillProxy.TabIndex = 28;
			buttonEditVoidFillProxy.ButtonClick += buttonEditVoidFillProxy_ButtonClick;
			labelControlYResolutionValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlYResolutionValue.Location = new Point(100, 264);
			labelControlYResolutionValue.Name = "labelControlYResolutionValue";
			labelControlYResolutionValue.Size = new Size(270, 15);
			labelControlYResolutionValue.TabIndex = 21;
			labelControlYResolutionValue.Text = "-";
			labelControlVoidFillProxy.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlVoidFillProxy.Location = new Point(14, 362);
			labelControlVoidFillProxy.Name = "labelControlVoidFillProxy";
			labelControlVoidFillProxy.Size = new Size(80, 15);
			labelControlVoidFillProxy.TabIndex = 27;
			labelControlVoidFillProxy.Text = "Proxy filespec:";
			labelControlYResolution.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlYResolution.Location = new Point(14, 264);
			labelControlYResolution.Margin = new Padding(3, 5, 3, 3);
			labelControlYResolution.Name = "labelControlYResolution";
			labelControlYResolution.Size = new Size(80, 15);
			labelControlYResolution.TabIndex = 20;
			labelControlYResolution.Text = "Y resolution:";
			comboBoxEditVoidFillType.Location = new Point(100, 334);
			comboBoxEditVoidFillType.Name = "comboBoxEditVoidFillType";
			comboBoxEditVoidFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditVoidFillType.Size = new Size(150, 20);
			comboBoxEditVoidFillType.TabIndex = 26;
			panelWidthLengthStatus.Location = new Point(14, 112);
			panelWidthLengthStatus.Name = "panelWidthLengthStatus";
			panelWidthLengthStatus.Size = new Size(16, 16);
			panelWidthLengthStatus.TabIndex = 8;
			labelControlVoidFillType.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlVoidFillType.Location = new Point(14, 336);
			labelControlVoidFillType.Name = "labelControlVoidFillType";
			labelControlVoidFillType.Size = new Size(80, 15);
			labelControlVoidFillType.TabIndex = 25;
			labelControlVoidFillType.Text = "Void fill type:";
			panelCalculator.Location = new Point(14, 85);
			panelCalculator.Name = "panelCalculator";
			panelCalculator.Size = new Size(16, 16);
			panelCalculator.TabIndex = 6;
			checkEditDoVoidFill.Location = new Point(100, 308);
			checkEditDoVoidFill.Name = "checkEditDoVoidFill";
			checkEditDoVoidFill.Properties.Caption = "Fill voids";
			checkEditDoVoidFill.Size = new Size(75, 20);
			checkEditDoVoidFill.TabIndex = 24;
			labelControlXResolutionValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlXResolutionValue.Location = new Point(100, 241);
			labelControlXResolutionValue.Name = "labelControlXResolutionValue";
			labelControlXResolutionValue.Size = new Size(270, 15);
			labelControlXResolutionValue.TabIndex = 19;
			labelControlXResolutionValue.Text = "-";
			labelControlHeaderExistsValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlHeaderExistsValue.Location = new Point(100, 216);
			labelControlHeaderExistsValue.Name = "labelControlHeaderExistsValue";
			labelControlHeaderExistsValue.Size = new Size(270, 15);
			labelControlHeaderExistsValue.TabIndex = 17;
			labelControlHeaderExistsValue.Text = "-";
			borderPanelWLLock.BorderStyleII = WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.LockLines;
			borderPanelWLLock.Location = new Point(175, 39);
			borderPanelWLLock.Name = "borderPanelWLLock";
			borderPanelWLLock.Size = new Size(9, 27);
			borderPanelWLLock.TabIndex = 4;
			pictureEditThumbnail.Location = new Point(402, 292);
			pictureEditThumbnail.Name = "pictureEditThumbnail";
			pictureEditThumbnail.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Disabled;
			pictureEditThumbnail.Size = new Size(100, 100);
			pictureEditThumbnail.TabIndex = 9;
			groupControlStatus.Controls.Add(labelControlStatisticsValue);
			groupControlStatus.Controls.Add(labelControlFilespec);
			groupControlStatus.Controls.Add(labelControlFilespecValue);
			groupControlStatus.Controls.Add(labelControlStatistics);
			groupControlStatus.Location = new Point(12, 412);
			groupControlStatus.Name = "groupControlStatus";
			groupControlStatus.Size = new Size(384, 79);
			groupControlStatus.TabIndex = 3;
			groupControlStatus.Text = "Status";
			simpleButtonViewProject.Location = new Point(432, 213);
			simpleButtonViewProject.Name = "simpleButtonViewProject";
			simpleButtonViewProject.Size = new Size(75, 23);
			simpleButtonViewProject.TabIndex = 8;
			simpleButtonViewProject.Text = "View .prj";
			simpleButtonViewProject.Click += simpleButtonViewProject_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(519, 506);
			base.Controls.Add(simpleButtonViewProject);
			base.Controls.Add(pictureEditThumbnail);
			base.Controls.Add(groupControlStatus);
			base.Controls.Add(groupControlSettings);
			base.Controls.Add(simpleButtonViewHeader);
			base.Controls.Add(simpleButtonSaveHeader);
			base.Controls.Add(simpleButtonCalculateFileOffset);
			base.Controls.Add(simpleButtonCalculateDimensions);
			base.Controls.Add(simpleButtonCancel);
			base.Controls.Add(simpleButtonOK);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "xformImportGTOPO";
			Text = "Import GTOPO30 DEM";
			base.Shown += xformImportGTOPO_Shown;
			spinEditWidth.Properties.EndInit();
			spinEditLength.Properties.EndInit();
			spinEditFileOffset.Properties.EndInit();
			checkEditLockWidthLength.Properties.EndInit();
			comboBoxEditDataType.Properties.EndInit();
			comboBoxEditByteOrder.Properties.EndInit();
			groupControlSettings.EndInit();
			groupControlSettings.ResumeLayout(false);
			buttonEditVoidFillProxy.Properties.EndInit();
			comboBoxEditVoidFillType.Properties.EndInit();
			checkEditDoVoidFill.Properties.EndInit();
			pictureEditThumbnail.Properties.EndInit();
			groupControlStatus.EndInit();
			groupControlStatus.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
