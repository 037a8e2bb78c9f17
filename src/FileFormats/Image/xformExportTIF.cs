/*
 * Shows a modal dialog that collects TIFF export settings for a datamap and writes them onto the
 * TIF object only when OK is pressed. The constructor fills the color format, color source and
 * compression lists for the image API the TIF object uses (GDI, LIB, or WIC for any other value),
 * shows file scale only for LIB, then checks whether the map's dimensions fit the chosen format.
 * Changing the color format rebuilds the color source list and repeats that check, which enables
 * or disables OK. A flag keeps the format change handler from running while the form fills its own
 * controls.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Image
{
	internal class xformExportTIF : XtraForm
	{
		/// <summary>
		/// Export settings object: read to preset the controls and written back on OK, and its
		/// ImageAPIToUse picks which lists and enums apply throughout the form.
		/// </summary>
		private TIF m_cTIF;

		private string m_zFilespec;

		/// <summary>
		/// Supplies Width and Length for the size check and FormattedDimensions for the status
		/// line.
		/// </summary>
		private Datamap m_cDatamap;

		/// <summary>
		/// True while controls are filled in code, so that setting
		/// comboBoxEditColorFormat.SelectedIndex during setup does not run its change handler
		/// before the color source and compression lists exist.
		/// </summary>
		private bool m_nDoBlockEvents;

		private IContainer components = null;

		private LabelControl labelControlSource;

		private LabelControl labelControlFormat;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonOK;

		private GroupControl groupControlStatus;

		private LabelControl labelControlStatisticsValue;

		private LabelControl labelControlFilespec;

		private LabelControl labelControlFilespecValue;

		private LabelControl labelControlStatistics;

		private GroupControl groupControlSettings;

		private ComboBoxEdit comboBoxEditColorSource;

		private ComboBoxEdit comboBoxEditColorFormat;

		private ComboBoxEdit comboBoxEditCompress;

		private LabelControl labelControlCompress;

		private LabelControl labelControlValidate;

		private LabelControl labelControlImageAPI;

		private ComboBoxEdit comboBoxEditFileScale;

		private LabelControl labelControlFileScale;

		/// <summary>
		/// Builds the controls only; the fields stay null and InitializeFormContent is not run, so
		/// the combos stay empty.
		/// </summary>
		public xformExportTIF()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The fields must be stored before InitializeFormContent, which reads all three.
		/// </summary>
		public xformExportTIF(TIF cTIF, string zFilespec, Datamap cDatamap) { InitializeComponent(); m_cTIF = cTIF; m_zFilespec = zFilespec; m_cDatamap = cDatamap; InitializeFormContent();
		}
		/// <summary>
		/// Order matters: the color format list is filled first because SetColorSourceComboItems
		/// reads its selection, and compression is filled before ValidateMaximumResolution because
		/// the LIB branch may reset it; the flag is cleared last.
		/// </summary>
		private void InitializeFormContent() { Cursor.Current = Cursors.AppStarting; m_nDoBlockEvents = true; DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this); DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel); DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel); DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditColorFormat); switch (m_cTIF.ImageAPIToUse) {
			case BFileFormatImage.EImageAPI.GDI:
				DevExpressx.ComboBoxEditx.AddRange(comboBoxEditColorFormat, TIF.ExportGDIColorFormatsList);
				// List position is treated as the enum value, here and again when OK casts
				// SelectedIndex back to the enum, so list order must match enum order.
				comboBoxEditColorFormat.SelectedIndex = (int)TIF.EXPORTGDICOLORFORMAT_DEFAULT;
				break;
			case BFileFormatImage.EImageAPI.LIB:
				DevExpressx.ComboBoxEditx.AddRange(comboBoxEditColorFormat, TIF.ExportLIBColorFormatsList);
				comboBoxEditColorFormat.SelectedIndex = (int)TIF.EXPORTLIBCOLORFORMAT_DEFAULT;
				break;
			default:
				DevExpressx.ComboBoxEditx.AddRange(comboBoxEditColorFormat, TIF.ExportWICColorFormatsList);
				comboBoxEditColorFormat.SelectedIndex = (int)TIF.EXPORTWICCOLORFORMAT_DEFAULT;
				break;
		}
		DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditColorSource);
		SetColorSourceComboItems();
		DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditCompress);
		switch (m_cTIF.ImageAPIToUse) {
			case BFileFormatImage.EImageAPI.GDI:
				DevExpressx.ComboBoxEditx.AddRange(comboBoxEditCompress, GDIImage.Common.TIFCompressionList);
				// The stored compression for the active API is preselected;
				// ValidateMaximumResolution may still override it for LIB.
				comboBoxEditCompress.SelectedIndex = (int)m_cTIF.ExportGDICompression;
				break;
			case BFileFormatImage.EImageAPI.LIB:
				DevExpressx.ComboBoxEditx.AddRange(comboBoxEditCompress, LibTIF.Image.TifCompressionList);
				comboBoxEditCompress.SelectedIndex = (int)m_cTIF.ExportLIBCompression;
				break;
			default:
				DevExpressx.ComboBoxEditx.AddRange(comboBoxEditCompress, WICImage.Common.TIFCompressionList);
				comboBoxEditCompress.SelectedIndex = (int)m_cTIF.ExportWICCompression;
				break;
		}
		// Only LIB offers a file scale, and it always opens at index zero rather than at the
		// stored ExportFileScale.
		if (m_cTIF.ImageAPIToUse == BFileFormatImage.EImageAPI.LIB) { DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFileScale); DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFileScale, FileScale.Common.FileScaleList); DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditFileScale);
		} else { labelControlFileScale.Visible = false; comboBoxEditFileScale.Visible = false;
		} switch (m_cTIF.ImageAPIToUse) { case BFileFormatImage.EImageAPI.GDI: labelControlImageAPI.Text = Properties.Resources.zFormExportImportTIF_ImageAPI_GDI; break; case BFileFormatImage.EImageAPI.LIB: labelControlImageAPI.Text = Properties.Resources.zFormExportImportTIF_ImageAPI_LIB; break; default: labelControlImageAPI.Text = Properties.Resources.zFormExportImportTIF_ImageAPI_WIC; break;
		} ValidateMaximumResolution(); labelControlFilespecValue.Text = QUAMERA.HMES.FileSystem.Filespec.Compact(m_zFilespec, labelControlFilespecValue); labelControlStatisticsValue.Text = Stringx.JoinWithColon(Properties.Resources.z_Resolution, m_cDatamap.FormattedDimensions); m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Restores the cursor set to AppStarting at the start of InitializeFormContent once the
		/// form is on screen.
		/// </summary>
		private void xformExportTIF_Shown(object sender, EventArgs e) { Cursor.Current = Cursors.Default; }
		/// <summary>
		/// Copies color format and compression only into the properties of the active API, leaving
		/// the other APIs' stored values unchanged, then closes with DialogResult.OK.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e) { switch (m_cTIF.ImageAPIToUse) {
			case BFileFormatImage.EImageAPI.GDI:
				m_cTIF.ExportGDIColorFormat = (TIF.EExportGDIColorFormat)comboBoxEditColorFormat.SelectedIndex;
				break;
			case BFileFormatImage.EImageAPI.LIB:
				m_cTIF.ExportLIBColorFormat = (TIF.EExportLIBColorFormat)comboBoxEditColorFormat.SelectedIndex;
				break;
			default:
				m_cTIF.ExportWICColorFormat = (TIF.EExportWICColorFormat)comboBoxEditColorFormat.SelectedIndex;
				break;
		}
		// For a non-color format the source list holds one grayscale entry, so ExportColorSource
		// receives the enum value 0.
		m_cTIF.ExportColorSource = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex; switch (m_cTIF.ImageAPIToUse) {
			case BFileFormatImage.EImageAPI.GDI:
				m_cTIF.ExportGDICompression = (GDIImage.Common.ETIFCompression)comboBoxEditCompress.SelectedIndex;
				break;
			case BFileFormatImage.EImageAPI.LIB:
				m_cTIF.ExportLIBCompression = (LibTIF.Image.ETifCompression)comboBoxEditCompress.SelectedIndex;
				break;
			default:
				m_cTIF.ExportWICCompression = (WICImage.Common.ETIFCompression)comboBoxEditCompress.SelectedIndex;
				break;
		}
		m_cTIF.ExportFileScale = (FileScale.Common.EFileScale)comboBoxEditFileScale.SelectedIndex; base.DialogResult = DialogResult.OK; Close();
		}
		/// <summary>
		/// The flag is set around the work because SetColorSourceComboItems and
		/// ValidateMaximumResolution change other combos, and this keeps the handler from
		/// re-entering.
		/// </summary>
		private void comboBoxEditColorFormat_SelectedIndexChanged(object sender, EventArgs e) { if (!m_nDoBlockEvents) { m_nDoBlockEvents = true; SetColorSourceComboItems(); ValidateMaximumResolution(); m_nDoBlockEvents = false; }
		}
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}
		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}
		private void comboBoxEditColorFormat_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(comboBoxEditColorFormat, Properties.Resources.zFormExportImport_ContextHelp_ColorFormat, Cursor.Position);
		}
		private void comboBoxEditColorSource_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(comboBoxEditColorSource, Properties.Resources.zFormExport_ContextHelp_ColorSource, Cursor.Position);
		}
		private void comboBoxEditCompress_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(comboBoxEditCompress, Properties.Resources.zFormExport_ContextHelp_Compression, Cursor.Position);
		}
		private void comboBoxEditFileScale_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}
		/// <summary>
		/// Rebuilds the source list from scratch: a non-color format gets one grayscale entry at
		/// index 0; a color format gets the GRGB list with the stored ExportColorSource selected,
		/// so a source picked earlier in this session is replaced by the stored one on each format
		/// change.
		/// </summary>
		private void SetColorSourceComboItems() { DevExpressx.ComboBoxEditx.Clear(comboBoxEditColorSource); if (!m_cTIF.IsExportColorFormatColor(comboBoxEditColorFormat.SelectedIndex)) { DevExpressx.ComboBoxEditx.AddItem(comboBoxEditColorSource, Properties.Resources.zColorComponents_Grayscale); comboBoxEditColorSource.SelectedIndex = 0; } else { DevExpressx.ComboBoxEditx.AddRange(comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList); comboBoxEditColorSource.SelectedIndex = (int)m_cTIF.ExportColorSource; }
		}
		/// <summary>
		/// GDI and WIC hand the width, length and a matching export format to their own
		/// ValidateMaximumResolution; LIB computes the byte size here and never fails, it only
		/// locks compression, and the result sets the message label and the OK button.
		/// </summary>
		private void ValidateMaximumResolution() { bool nResolutionValid = false; switch (m_cTIF.ImageAPIToUse) {
			case BFileFormatImage.EImageAPI.GDI:
				switch ((TIF.EExportGDIColorFormat)comboBoxEditColorFormat.SelectedIndex) {
					case TIF.EExportGDIColorFormat.Indexed8:
						if (!GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.TIF8)) {
							break;
						}
						nResolutionValid = true;
						break;
					case TIF.EExportGDIColorFormat.RGB24:
					// RGB24 shares the default branch, so any index other than Indexed8 or ARGB32
					// is checked as TIF24.
					default:
						if (!GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.TIF24)) {
							break;
						}
						nResolutionValid = true;
						break;
					case TIF.EExportGDIColorFormat.ARGB32:
						if (!GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.TIF32)) {
							break;
						}
						nResolutionValid = true;
						break;
				}
				break;
			case BFileFormatImage.EImageAPI.LIB:
			{
				// Starting values are the Gray8 case, which leaves them as they are: 1 byte per
				// pixel against int.MaxValue bytes.
				long lMaximumBytes = 2147483647L;
				long lBytesPerPixel = 1L;
				switch ((TIF.EExportLIBColorFormat)comboBoxEditColorFormat.SelectedIndex) {
					case TIF.EExportLIBColorFormat.Gray8:
						break;
					case TIF.EExportLIBColorFormat.Gray16S:
					case TIF.EExportLIBColorFormat.Gray16U:
						lMaximumBytes = 1568000000L;
						lBytesPerPixel = 2L;
						break;
					case TIF.EExportLIBColorFormat.Float32:
					case TIF.EExportLIBColorFormat.Gray32S:
					case TIF.EExportLIBColorFormat.Gray32U:
						lMaximumBytes = 1764000000L;
						lBytesPerPixel = 4L;
						break;
					case TIF.EExportLIBColorFormat.RGB24:
						lMaximumBytes = 2147483647L;
						lBytesPerPixel = 3L;
						break;
					case TIF.EExportLIBColorFormat.RGB48:
						lMaximumBytes = 2147483647L;
						lBytesPerPixel = 6L;
						break;
					case TIF.EExportLIBColorFormat.Float64:
					case TIF.EExportLIBColorFormat.Gray64S:
					case TIF.EExportLIBColorFormat.Gray64U:
						lMaximumBytes = 2147483647L;
						lBytesPerPixel = 8L;
						break;
					case TIF.EExportLIBColorFormat.RGBA32:
						lMaximumBytes = 1764000000L;
						lBytesPerPixel = 4L;
						break;
					case TIF.EExportLIBColorFormat.RGBA64:
						lMaximumBytes = 2147483647L;
						lBytesPerPixel = 8L;
						break;
					default:
						lMaximumBytes = 2147483647L;
						lBytesPerPixel = 1L;
						break;
				}
				// Width and Length are widened to long before multiplying so the product cannot
				// overflow int. Example: 30000 by 20000 as Gray16U is 1,200,000,000 bytes, within
				// 1,568,000,000, so compression stays enabled; the same map as RGBA32 is
				// 2,400,000,000 bytes, over 1,764,000,000, so the else branch runs.
				if ((long)m_cDatamap.Width * (long)m_cDatamap.Length * lBytesPerPixel <= lMaximumBytes) {
					// A map that fits keeps the compression shown, the stored ExportLIBCompression
					// at load or the user's choice after a format change.
					comboBoxEditCompress.Enabled = true;
				} else {
					// An oversize map forces the first entry of the LIB compression list and locks
					// the combo so OK saves that entry.
					comboBoxEditCompress.SelectedIndex = 0;
					comboBoxEditCompress.Enabled = false;
				}
				// LIB never disables OK; an oversize map only changes compression.
				nResolutionValid = true;
				break;
			}
			default:
				switch ((TIF.EExportWICColorFormat)comboBoxEditColorFormat.SelectedIndex) {
					case TIF.EExportWICColorFormat.Indexed8:
						if (!WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.TifIndexed8)) {
							break;
						}
						nResolutionValid = true;
						break;
					case TIF.EExportWICColorFormat.Gray8:
						if (!WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.TifGrayscale8)) {
							break;
						}
						nResolutionValid = true;
						break;
					// The position of default inside the switch does not matter: any WIC format
					// not named by a case is checked as TifGrayscale16.
					default:
						if (!WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.TifGrayscale16)) {
							break;
						}
						nResolutionValid = true;
						break;
					case TIF.EExportWICColorFormat.BGR24:
						if (!WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.TifBgr24)) {
							break;
						}
						nResolutionValid = true;
						break;
					case TIF.EExportWICColorFormat.BGRA32:
						if (!WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.TifBgra32)) {
							break;
						}
						nResolutionValid = true;
						break;
					case TIF.EExportWICColorFormat.RGB48:
						if (!WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.TifRgb48)) {
							break;
						}
						nResolutionValid = true;
						break;
					case TIF.EExportWICColorFormat.RGBA64:
						if (!WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.TifRgba64)) {
							break;
						}
						nResolutionValid = true;
						break;
				}
				break;
		}
		// Null text clears any earlier warning, and OK is enabled only when the check passed.
		if (!nResolutionValid) { labelControlValidate.Text = Properties.Resources.zFormExportImage_ValidateMaximumResolution; simpleButtonOK.Enabled = false; } else { labelControlValidate.Text = null; simpleButtonOK.Enabled = true; }
		}
		/// <summary>
		/// Disposes the designer component container before the base form releases its controls.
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
		/// Lays out the two groups and buttons and wires the handlers: OK click, help for each
		/// control, the color format change handler and the Shown handler that resets the cursor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFormat = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
			this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
			this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditFileScale = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlFileScale = new DevExpress.XtraEditors.LabelControl();
			this.labelControlImageAPI = new DevExpress.XtraEditors.LabelControl();
			this.labelControlValidate = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditCompress = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlCompress = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditColorSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditColorFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
			this.groupControlStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
			this.groupControlSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCompress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlSource
			// 
			this.labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlSource.Location = new System.Drawing.Point(14, 58);
			this.labelControlSource.Name = "labelControlSource";
			this.labelControlSource.Size = new System.Drawing.Size(80, 15);
			this.labelControlSource.TabIndex = 2;
			this.labelControlSource.Text = "Source:";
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
			this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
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
			this.groupControlSettings.Controls.Add(this.comboBoxEditFileScale);
			this.groupControlSettings.Controls.Add(this.labelControlFileScale);
			this.groupControlSettings.Controls.Add(this.labelControlImageAPI);
			this.groupControlSettings.Controls.Add(this.labelControlValidate);
			this.groupControlSettings.Controls.Add(this.comboBoxEditCompress);
			this.groupControlSettings.Controls.Add(this.labelControlCompress);
			this.groupControlSettings.Controls.Add(this.comboBoxEditColorSource);
			this.groupControlSettings.Controls.Add(this.labelControlFormat);
			this.groupControlSettings.Controls.Add(this.labelControlSource);
			this.groupControlSettings.Controls.Add(this.comboBoxEditColorFormat);
			this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
			this.groupControlSettings.Name = "groupControlSettings";
			this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
			this.groupControlSettings.TabIndex = 2;
			this.groupControlSettings.Text = "Settings";
			// 
			// comboBoxEditFileScale
			// 
			this.comboBoxEditFileScale.Location = new System.Drawing.Point(100, 108);
			this.comboBoxEditFileScale.Name = "comboBoxEditFileScale";
			this.comboBoxEditFileScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.comboBoxEditFileScale.Size = new System.Drawing.Size(160, 20);
			this.comboBoxEditFileScale.TabIndex = 7;
			this.comboBoxEditFileScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFileScale_HelpRequested);
			// 
			// labelControlFileScale
			// 
			this.labelControlFileScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlFileScale.Location = new System.Drawing.Point(14, 110);
			this.labelControlFileScale.Name = "labelControlFileScale";
			this.labelControlFileScale.Size = new System.Drawing.Size(80, 15);
			this.labelControlFileScale.TabIndex = 6;
			this.labelControlFileScale.Text = "File Scale:";
			// 
			// labelControlImageAPI
			// 
			this.labelControlImageAPI.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlImageAPI.Location = new System.Drawing.Point(14, 284);
			this.labelControlImageAPI.Margin = new System.Windows.Forms.Padding(12, 12, 3, 12);
			this.labelControlImageAPI.Name = "labelControlImageAPI";
			this.labelControlImageAPI.Size = new System.Drawing.Size(355, 15);
			this.labelControlImageAPI.TabIndex = 9;
			this.labelControlImageAPI.Text = "-";
			// 
			// labelControlValidate
			// 
			this.labelControlValidate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlValidate.Location = new System.Drawing.Point(14, 143);
			this.labelControlValidate.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
			this.labelControlValidate.Name = "labelControlValidate";
			this.labelControlValidate.Size = new System.Drawing.Size(360, 15);
			this.labelControlValidate.TabIndex = 8;
			this.labelControlValidate.Text = "-";
			// 
			// comboBoxEditCompress
			// 
			this.comboBoxEditCompress.Location = new System.Drawing.Point(100, 82);
			this.comboBoxEditCompress.Name = "comboBoxEditCompress";
			this.comboBoxEditCompress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.comboBoxEditCompress.Size = new System.Drawing.Size(160, 20);
			this.comboBoxEditCompress.TabIndex = 5;
			this.comboBoxEditCompress.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditCompress_HelpRequested);
			// 
			// labelControlCompress
			// 
			this.labelControlCompress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlCompress.Location = new System.Drawing.Point(14, 84);
			this.labelControlCompress.Name = "labelControlCompress";
			this.labelControlCompress.Size = new System.Drawing.Size(80, 15);
			this.labelControlCompress.TabIndex = 4;
			this.labelControlCompress.Text = "Compression:";
			// 
			// comboBoxEditColorSource
			// 
			this.comboBoxEditColorSource.Location = new System.Drawing.Point(100, 56);
			this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
			this.comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.comboBoxEditColorSource.Size = new System.Drawing.Size(160, 20);
			this.comboBoxEditColorSource.TabIndex = 3;
			this.comboBoxEditColorSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorSource_HelpRequested);
			// 
			// comboBoxEditColorFormat
			// 
			this.comboBoxEditColorFormat.Location = new System.Drawing.Point(100, 30);
			this.comboBoxEditColorFormat.Name = "comboBoxEditColorFormat";
			this.comboBoxEditColorFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.comboBoxEditColorFormat.Size = new System.Drawing.Size(160, 20);
			this.comboBoxEditColorFormat.TabIndex = 1;
			this.comboBoxEditColorFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditColorFormat_SelectedIndexChanged);
			this.comboBoxEditColorFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorFormat_HelpRequested);
			// 
			// xformExportTIF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(519, 417);
			this.Controls.Add(this.groupControlSettings);
			this.Controls.Add(this.groupControlStatus);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "xformExportTIF";
			this.Text = "Export TIF/TIFF";
			this.Shown += new System.EventHandler(this.xformExportTIF_Shown);
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
			this.groupControlStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
			this.groupControlSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCompress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
