/*
 * Lets the user pick the BMP color layout and the color-component source for exporting a datamap,
 * and writes those choices into the BMP object passed in. The three-argument constructor fills the
 * controls while events are blocked. After that, the format combo writes BMP.ColorFormat at once,
 * rebuilds the source list and re-checks the resolution limit, which enables or disables OK.
 * Source picks are kept in two fields, one for the Palette8/BGR24 list and one for the other list,
 * so switching formats restores each list's earlier pick. OK copies the matching pick into
 * ExportColorSource. Grayscale16 hides both combos.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Image;

internal class xformExportBMP : XtraForm
{
	/// <summary>
	/// Shared with the caller: ColorFormat is written as soon as the format combo changes, before
	/// OK or Cancel, while ExportColorSource is written only in the OK handler.
	/// </summary>
	private BMP m_cBMP;

	private string m_zFilespec;

	private Datamap m_cDatamap;

	/// <summary>
	/// Holds the source pick for Palette8 and BGR24; it starts at the enum's default value, so the
	/// first list shows index 0 until the user picks.
	/// </summary>
	private ColorComponents.EColorComponent m_eSourceGRGB;

	/// <summary>
	/// Holds the source pick for every other format. The OK handler reads it for BGRA32, and also
	/// for Grayscale16 or any other non-Palette8/BGR24 format.
	/// </summary>
	private ColorComponents.EColorComponent m_eSourceGRGBA;

	/// <summary>
	/// While true, both SelectedIndexChanged handlers return without acting, so selections the code
	/// makes itself are not taken as user choices.
	/// </summary>
	private bool m_nDoBlockEvents;

	private System.ComponentModel.IContainer components;

	private LabelControl labelControlFormat;

	private LabelControl labelControlSource;

	private LabelControl labelControlStatisticsValue;

	private LabelControl labelControlFilespecValue;

	private LabelControl labelControlStatistics;

	private LabelControl labelControlFilespec;

	private DevExpress.XtraEditors.LabelControl labelControlNoSettings;

	private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

	private DevExpress.XtraEditors.SimpleButton simpleButtonOK;

	private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorSource;

	private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorFormat;

	private DevExpress.XtraEditors.GroupControl groupControlSettings;

	private DevExpress.XtraEditors.GroupControl groupControlStatus;

	private DevExpress.XtraEditors.LabelControl labelControlValidate;

	/// <summary>
	/// Leaves m_cBMP null and skips InitializeFormContent, so this instance has no export data.
	/// </summary>
	public xformExportBMP()
	{
		InitializeComponent();
	}

	public xformExportBMP(BMP cBMP, string zFilespec, Datamap cDatamap)
	{
		InitializeComponent();
		m_cBMP = cBMP;
		m_zFilespec = zFilespec;
		m_cDatamap = cDatamap;
		InitializeFormContent();
	}

	/// <summary>
	/// Sets the flag before touching any combo, because the handlers are already attached in
	/// InitializeComponent and would otherwise overwrite ColorFormat and the stored source picks.
	/// </summary>
	private void InitializeFormContent()
	{
		Cursor.Current = Cursors.AppStarting;
		m_nDoBlockEvents = true;
		DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
		DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
		DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
		if (m_cBMP.ColorFormat != BMP.EBMPColorFormat.Grayscale16)
		{
			base.Text = Properties.Resources.zFormExportBMP_Title_BMP;
		}
		else
		{
			base.Text = Properties.Resources.zFormExportBMP_Title_G16;
		}
		DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditColorFormat);
		DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditColorSource);
		if (m_cBMP.ColorFormat == BMP.EBMPColorFormat.Grayscale16)
		{
			labelControlNoSettings.Visible = true;
			labelControlNoSettings.Left = labelControlFormat.Left;
			labelControlFormat.Visible = false;
			comboBoxEditColorFormat.Visible = false;
			labelControlSource.Visible = false;
			comboBoxEditColorSource.Visible = false;
		}
		else
		{
			labelControlNoSettings.Visible = false;
		}
		DevExpressx.ComboBoxEditx.AddRange(comboBoxEditColorFormat, BMP.BMPExportColorFormatList);
		// The index follows the format handler's mapping for the BMP's current format; the handler
		// is blocked here, so m_cBMP.ColorFormat is not changed by this selection.
		comboBoxEditColorFormat.SelectedIndex = (m_cBMP.ColorFormat == BMP.EBMPColorFormat.Palette8) ? 0 : ((m_cBMP.ColorFormat == BMP.EBMPColorFormat.BGRA32) ? 2 : 1);
		// Runs while blocked, so filling the source list leaves both stored picks unchanged.
		SetColorSourceComboList();
		// Sets the OK button's enabled state for the starting format before the dialog is shown.
		ValidateMaximumResolution();
		labelControlFilespecValue.Text = FileSystem.Filespec.Compact(m_zFilespec, labelControlFilespecValue);
		labelControlStatisticsValue.Text = Stringx.JoinWithColon(Properties.Resources.z_Resolution, m_cDatamap.FormattedDimensions);
		m_nDoBlockEvents = false;
	}

	private void xformExportBMP_Shown(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// The switch chooses which stored pick becomes ExportColorSource; the format was already
	/// written by the format handler.
	/// </summary>
	private void simpleButtonOK_Click(object sender, EventArgs e)
	{
		switch (m_cBMP.ColorFormat)
		{
		case BMP.EBMPColorFormat.Palette8:
		case BMP.EBMPColorFormat.BGR24:
			m_cBMP.ExportColorSource = m_eSourceGRGB;
			break;
		default:
			m_cBMP.ExportColorSource = m_eSourceGRGBA;
			break;
		}
		base.DialogResult = DialogResult.OK;
		Close();
	}

	/// <summary>
	/// Blocks events during the rebuild because Clear and SelectedIndex in SetColorSourceComboList
	/// fire the source handler. That would store the new list's index into the other format group's
	/// field. For example, index 2 sets BGRA32, loads the second list and reselects m_eSourceGRGBA.
	/// </summary>
	private void comboBoxEditColorFormat_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			switch (comboBoxEditColorFormat.SelectedIndex)
			{
			case 0:
				m_cBMP.ColorFormat = BMP.EBMPColorFormat.Palette8;
				break;
			case 1:
				m_cBMP.ColorFormat = BMP.EBMPColorFormat.BGR24;
				break;
			default:
				m_cBMP.ColorFormat = BMP.EBMPColorFormat.BGRA32;
				break;
			}
			SetColorSourceComboList();
			ValidateMaximumResolution();
			m_nDoBlockEvents = false;
		}
	}

	private void comboBoxEditColorSource_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			switch (m_cBMP.ColorFormat)
			{
			case BMP.EBMPColorFormat.Palette8:
			case BMP.EBMPColorFormat.BGR24:
				// The cast requires the enum's values to match the item positions in
				// ColorComponentGRGBList.
				m_eSourceGRGB = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;
				break;
			default:
				// The cast requires the enum's values to match the item positions in
				// ColorComponentGRGBAList.
				m_eSourceGRGBA = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;
				break;
			}
		}
	}

	private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
	}

	private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
	}

	private void comboBoxEditColorFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(comboBoxEditColorFormat, Properties.Resources.zFormExportImport_ContextHelp_FileFormats, Cursor.Position);
	}

	private void comboBoxEditColorSource_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(comboBoxEditColorSource, Properties.Resources.zFormExport_ContextHelp_ColorSource, Cursor.Position);
	}

	/// <summary>
	/// Replaces the items, then restores the stored pick, so the stored value must be a valid index
	/// in the list just loaded.
	/// </summary>
	private void SetColorSourceComboList()
	{
		switch (m_cBMP.ColorFormat)
		{
		case BMP.EBMPColorFormat.Palette8:
		case BMP.EBMPColorFormat.BGR24:
			comboBoxEditColorSource.Properties.Items.Clear();
			comboBoxEditColorSource.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBList);
			comboBoxEditColorSource.SelectedIndex = (int)m_eSourceGRGB;
			break;
		default:
			comboBoxEditColorSource.Properties.Items.Clear();
			comboBoxEditColorSource.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBAList);
			comboBoxEditColorSource.SelectedIndex = (int)m_eSourceGRGBA;
			break;
		}
	}

	/// <summary>
	/// Maps each BMP format to a GDI export format: Grayscale16→BMPG16, BGR24→BMP24, BGRA32→BMP32,
	/// and Palette8, RGB16 and anything else→BMP8. It then checks the datamap width and length
	/// against that format's limit.
	/// </summary>
	private void ValidateMaximumResolution()
	{
		bool nResolutionValid = false;
		if (m_cBMP.ColorFormat == BMP.EBMPColorFormat.Grayscale16)
		{
			if (GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.BMPG16))
			{
				nResolutionValid = true;
			}
		}
		else
		{
			switch (m_cBMP.ColorFormat)
			{
			case BMP.EBMPColorFormat.BGR24:
				if (GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.BMP24))
				{
					nResolutionValid = true;
				}
				break;
			case BMP.EBMPColorFormat.BGRA32:
				if (GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.BMP32))
				{
					nResolutionValid = true;
				}
				break;
			case BMP.EBMPColorFormat.Palette8:
			case BMP.EBMPColorFormat.RGB16:
			default:
				if (GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.BMP8))
				{
					nResolutionValid = true;
				}
				break;
			}
		}
		// A failed check shows the message and disables OK. A passing check clears the message, so
		// returning to a valid format re-enables export.
		if (!nResolutionValid)
		{
			labelControlValidate.Text = Properties.Resources.zFormExportImage_ValidateMaximumResolution;
			simpleButtonOK.Enabled = false;
		}
		else
		{
			labelControlValidate.Text = null;
			simpleButtonOK.Enabled = true;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.labelControlFormat = new DevExpress.XtraEditors.LabelControl();
		this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
		this.labelControlNoSettings = new DevExpress.XtraEditors.LabelControl();
		this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
		this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
		this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
		this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
		this.labelControlValidate = new DevExpress.XtraEditors.LabelControl();
		this.comboBoxEditColorSource = new DevExpress.XtraEditors.ComboBoxEdit();
		this.comboBoxEditColorFormat = new DevExpress.XtraEditors.ComboBoxEdit();
		this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
		((System.ComponentModel.ISupportInitialize)this.groupControlSettings).BeginInit();
		this.groupControlSettings.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.comboBoxEditColorSource.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.comboBoxEditColorFormat.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.groupControlStatus).BeginInit();
		this.groupControlStatus.SuspendLayout();
		base.SuspendLayout();
		this.labelControlFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlFormat.Location = new System.Drawing.Point(14, 32);
		this.labelControlFormat.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
		this.labelControlFormat.Name = "labelControlFormat";
		this.labelControlFormat.Size = new System.Drawing.Size(80, 15);
		this.labelControlFormat.TabIndex = 0;
		this.labelControlFormat.Text = "Format:";
		this.labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlSource.Location = new System.Drawing.Point(14, 58);
		this.labelControlSource.Name = "labelControlSource";
		this.labelControlSource.Size = new System.Drawing.Size(80, 15);
		this.labelControlSource.TabIndex = 2;
		this.labelControlSource.Text = "Source:";
		this.labelControlNoSettings.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlNoSettings.Location = new System.Drawing.Point(270, 32);
		this.labelControlNoSettings.Name = "labelControlNoSettings";
		this.labelControlNoSettings.Size = new System.Drawing.Size(100, 15);
		this.labelControlNoSettings.TabIndex = 4;
		this.labelControlNoSettings.Text = "No settings.";
		this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
		this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
		this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
		this.labelControlStatisticsValue.TabIndex = 3;
		this.labelControlStatisticsValue.Text = "-";
		this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
		this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
		this.labelControlFilespecValue.Name = "labelControlFilespecValue";
		this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
		this.labelControlFilespecValue.TabIndex = 1;
		this.labelControlFilespecValue.Text = "-";
		this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
		this.labelControlStatistics.Name = "labelControlStatistics";
		this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
		this.labelControlStatistics.TabIndex = 2;
		this.labelControlStatistics.Text = "Statistics:";
		this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
		this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
		this.labelControlFilespec.Name = "labelControlFilespec";
		this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
		this.labelControlFilespec.TabIndex = 0;
		this.labelControlFilespec.Text = "Filespec:";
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
		this.groupControlSettings.Controls.Add(this.labelControlValidate);
		this.groupControlSettings.Controls.Add(this.comboBoxEditColorSource);
		this.groupControlSettings.Controls.Add(this.labelControlFormat);
		this.groupControlSettings.Controls.Add(this.labelControlNoSettings);
		this.groupControlSettings.Controls.Add(this.labelControlSource);
		this.groupControlSettings.Controls.Add(this.comboBoxEditColorFormat);
		this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
		this.groupControlSettings.Name = "groupControlSettings";
		this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
		this.groupControlSettings.TabIndex = 2;
		this.groupControlSettings.Text = "Settings";
		this.labelControlValidate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.labelControlValidate.Location = new System.Drawing.Point(14, 91);
		this.labelControlValidate.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
		this.labelControlValidate.Name = "labelControlValidate";
		this.labelControlValidate.Size = new System.Drawing.Size(356, 15);
		this.labelControlValidate.TabIndex = 5;
		this.labelControlValidate.Text = "-";
		this.comboBoxEditColorSource.Location = new System.Drawing.Point(100, 56);
		this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
		this.comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.comboBoxEditColorSource.Size = new System.Drawing.Size(160, 20);
		this.comboBoxEditColorSource.TabIndex = 3;
		this.comboBoxEditColorSource.SelectedIndexChanged += new System.EventHandler(comboBoxEditColorSource_SelectedIndexChanged);
		this.comboBoxEditColorSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditColorSource_HelpRequested);
		this.comboBoxEditColorFormat.Location = new System.Drawing.Point(100, 30);
		this.comboBoxEditColorFormat.Name = "comboBoxEditColorFormat";
		this.comboBoxEditColorFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.comboBoxEditColorFormat.Size = new System.Drawing.Size(160, 20);
		this.comboBoxEditColorFormat.TabIndex = 1;
		this.comboBoxEditColorFormat.SelectedIndexChanged += new System.EventHandler(comboBoxEditColorFormat_SelectedIndexChanged);
		this.comboBoxEditColorFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditColorFormat_HelpRequested);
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
		base.HelpButton = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "xformExportBMP";
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Export BMP";
		base.Shown += new System.EventHandler(xformExportBMP_Shown);
		((System.ComponentModel.ISupportInitialize)this.groupControlSettings).EndInit();
		this.groupControlSettings.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.comboBoxEditColorSource.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.comboBoxEditColorFormat.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.groupControlStatus).EndInit();
		this.groupControlStatus.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
