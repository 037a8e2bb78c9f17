/*
 * Runs a modal dialog that collects a JPG export's color format, color source and quality, and
 * writes them onto the supplied JPG object when OK is clicked. The constructor stores the JPG,
 * target path and Datamap. It then calls InitializeFormContent, which fills the format list for
 * the JPG's image API, builds the source list, loads quality from settings and checks the
 * resolution. Changing the format rebuilds the source list and repeats the resolution check. The
 * quality track bar and spin edit mirror each other, and the shared _nDoBlockEvents flag keeps
 * those handlers from re-entering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIImage;

using Resources = QUAMERA.HMES.Properties.Resources;

namespace QUAMERA.HMES.FileFormats.Image
{
	internal class xformExportJPG : XtraForm
	{
		#region :: Members ::

			/// <summary>
			/// Its ImageAPIToUse picks the format list and the resolution check; its Export*
			/// properties receive the chosen values on OK.
			/// </summary>
			private JPG _cJPG;

			/// <summary>
			/// Used only for display, compacted to fit the filespec label.
			/// </summary>
			private string _zFilespec;

			/// <summary>
			/// Supplies Width and Length for the resolution check and the formatted dimensions for
			/// the status label.
			/// </summary>
			private Datamap _cDatamap;

			/// <summary>
			/// While true, the change handlers return at once, so setup and one control's update of
			/// another do not trigger further handlers.
			/// </summary>
			private bool _nDoBlockEvents;

		#endregion :: Members ::

		#region :: Designer Members ::

			private System.ComponentModel.IContainer components;
			private LabelControl labelControlStatisticsValue;
			private LabelControl labelControlFilespecValue;
			private LabelControl labelControlStatistics;
			private LabelControl labelControlFilespec;
			private LabelControl labelControlFormat;
			private LabelControl labelControlSource;
			private SimpleButton simpleButtonCancel;
			private SimpleButton simpleButtonOK;
			private GroupControl groupControlSettings;
			private GroupControl groupControlStatus;
			private ComboBoxEdit comboBoxEditColorFormat;
			private ComboBoxEdit comboBoxEditColorSource;
			private SpinEdit spinEditQuality;
			private TrackBarControl trackBarControlQuality;
			private LabelControl labelControlQuality;
			private LabelControl labelControlValidate;

		#endregion :: Designer Members ::

		#region :: Constructors ::

			/// <summary>
			/// Builds the controls only; the fields stay null and InitializeFormContent is not
			/// called.
			/// </summary>
			public xformExportJPG()
			{
				InitializeComponent();
			}

			/// <summary>
			/// The fields must be assigned before InitializeFormContent, which reads _cJPG and
			/// _cDatamap.
			/// </summary>
			public xformExportJPG(JPG cJPG, string zFilespec, Datamap cDatamap) : base()
			{
				InitializeComponent();

				_cJPG = cJPG;
				_zFilespec = zFilespec;
				_cDatamap = cDatamap;

				InitializeFormContent();
			}

		#endregion :: Constructors ::

		#region :: Private Functions ::

			private void InitializeFormContent()
			{
				// set flag to TRUE
				Cursor.Current = Cursors.AppStarting;
				// Stays set through the whole setup, so assigning SelectedIndex and the quality
				// values below fires no handler logic.
				_nDoBlockEvents = true;

				XtraFormx.SetFixedDialogHelpProperties(this);
				XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
				SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

				ComboBoxEditx.DisableTextEditor(comboBoxEditColorFormat);
				// If ImageAPIToUse is neither GDI nor WIC, the format combo stays empty with no
				// selection.
				switch (_cJPG.ImageAPIToUse)
				{
					case BFileFormatImage.EImageAPI.GDI:
						ComboBoxEditx.AddRange(comboBoxEditColorFormat, JPG.ExportGDIColorFormatsList);
						// The default enum value is used directly as a list index, so the list
						// order must match the enum order.
						comboBoxEditColorFormat.SelectedIndex = (int)JPG.EXPORTGDICOLORFORMAT_DEFAULT;
						break;
					case BFileFormatImage.EImageAPI.WIC:
						ComboBoxEditx.AddRange(comboBoxEditColorFormat, JPG.ExportWICColorFormatsList);
						comboBoxEditColorFormat.SelectedIndex = (int)JPG.EXPORTWICCOLORFORMAT_DEFAULT;
						break;
				}

				ComboBoxEditx.DisableTextEditor(comboBoxEditColorSource);
				// Must follow the format selection, because it reads
				// comboBoxEditColorFormat.SelectedIndex.
				SetColorSourceComboItems();

				// Both quality controls get the range 0 to 100 and are set to the stored setting
				// separately, since syncing is blocked here.
				TrackBarControlx.MinimumMaximum(trackBarControlQuality, 0, 100);
				TrackBarControlx.TickFrequency(trackBarControlQuality);
				trackBarControlQuality.Value = Settings.Image.JPGQuality;

				SpinEditx.FiringModeDefault(spinEditQuality);
				SpinEditx.MaskNumericDecimal(spinEditQuality);
				SpinEditx.MinimumMaximum(spinEditQuality, 0, 100);
				spinEditQuality.Value = Settings.Image.JPGQuality;

				ValidateMaximumResolution();

				// specific format field values
				labelControlFilespecValue.Text = Filespec.Compact(_zFilespec, labelControlFilespecValue);
				labelControlStatisticsValue.Text = Stringx.JoinWithColon(Resources.z_Resolution, _cDatamap.FormattedDimensions);

				// set flag to FALSE
				_nDoBlockEvents = false;
			}

			/// <summary>
			/// Restores the cursor set to AppStarting in InitializeFormContent once the form is
			/// first shown.
			/// </summary>
			private void xformExportJPG_Shown(object sender, EventArgs e)
			{
				Cursor.Current = Cursors.Default;
			}

		#endregion :: Private Functions ::

		#region :: Events Handlers ::

			private void simpleButtonOK_Click(object sender, EventArgs e)
			{
				// Each combo index is cast straight to its enum; any API other than GDI takes the
				// WIC branch.
				switch (_cJPG.ImageAPIToUse)
				{
					case BFileFormatImage.EImageAPI.GDI:
						_cJPG.ExportGDIColorFormat = (JPG.EExportGDIColorFormat)comboBoxEditColorFormat.SelectedIndex;
						break;
					case BFileFormatImage.EImageAPI.WIC:
					default:
						_cJPG.ExportWICColorFormat = (JPG.EExportWICColorFormat)comboBoxEditColorFormat.SelectedIndex;
						break;
				}
				_cJPG.ExportColorSource = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;
				// The spin edit is read because it mirrors the track bar; the cast truncates any
				// fraction, for example 80.6 becomes 80.
				_cJPG.ExportJPGQuality = (int)spinEditQuality.Value;

				DialogResult = DialogResult.OK;
				Close();
			}

#region :: Validation ::

			/// <summary>
			/// The source list depends on whether the format is color, and the resolution limit
			/// depends on the format, so both are redone on every user change.
			/// </summary>
			private void comboBoxEditColorFormat_SelectedIndexChanged(object sender, EventArgs e)
			{
				if (_nDoBlockEvents == false)
				{
					_nDoBlockEvents = true;

					SetColorSourceComboItems();
					ValidateMaximumResolution();

					_nDoBlockEvents = false;
				}
			}

			/// <summary>
			/// Copies the track bar value into the spin edit; for example, dragging to 75 sets the
			/// spin edit to 75, and its handler then sees the flag and returns.
			/// </summary>
			private void trackBarControlQuality_ValueChanged(object sender, EventArgs e)
			{
				if (_nDoBlockEvents == false)
				{
					_nDoBlockEvents = true;

					spinEditQuality.Value = (decimal)trackBarControlQuality.Value;

					_nDoBlockEvents = false;
				}
			}

			private void spinEditQuality_ValueChanged(object sender, EventArgs e)
			{
				if (_nDoBlockEvents == false)
				{
					_nDoBlockEvents = true;

					trackBarControlQuality.Value = (int)spinEditQuality.Value;

					_nDoBlockEvents = false;
				}
			}

#endregion :: Validation ::

#region :: Context Help Events ::

			/// <summary>
			/// Each help handler shows a resource text as a popup at the cursor position.
			/// </summary>
			private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
				Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
			}

			private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
				Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
			}

			private void comboBoxEditColorFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
				Help.ShowPopup(comboBoxEditColorFormat, Resources.zFormExportImport_ContextHelp_FileFormats, Cursor.Position);
			}

			private void comboBoxEditColorSource_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
				Help.ShowPopup(comboBoxEditColorSource, Resources.zFormExport_ContextHelp_ColorSource, Cursor.Position);
			}

			private void trackBarControlQuality_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
				Help.ShowPopup(trackBarControlQuality, Resources.zUCSettingsImage_ContextHelp_JPGQuality, Cursor.Position);
			}

			private void spinEditQuality_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
				Help.ShowPopup(spinEditQuality, Resources.zUCSettingsImage_ContextHelp_JPGQuality, Cursor.Position);
			}

#endregion :: Context Help Events ::

		#endregion :: Events Handlers ::

		#region :: Private Functions ::

			/// <summary>
			/// A non-color format gets a single Grayscale item at index 0. A color format gets the
			/// GRGB list, with the JPG's current ExportColorSource as the index. On OK the index is
			/// cast to EColorComponent, so Grayscale is saved as enum value 0.
			/// </summary>
			private void SetColorSourceComboItems()
			{
				comboBoxEditColorSource.Properties.Items.Clear();

				int nColorFormat = comboBoxEditColorFormat.SelectedIndex;
				if (_cJPG.IsExportColorFormatColor(nColorFormat) == false)
				{
					comboBoxEditColorSource.Properties.Items.Add(Resources.zColorComponents_Grayscale);
					comboBoxEditColorSource.SelectedIndex = 0;
				}
				else
				{
					comboBoxEditColorSource.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBList);
					comboBoxEditColorSource.SelectedIndex = (int)_cJPG.ExportColorSource;
				}
			}

			/// <summary>
			/// GDI always checks against JPG24, whatever format is selected. WIC checks Gray8
			/// against PngGrayscale8 and every other format against PngBgr24. On failure it shows
			/// the message and disables OK; on success it clears the label and enables OK.
			/// </summary>
			private void ValidateMaximumResolution()
			{
				bool wValid = false;
				switch (_cJPG.ImageAPIToUse)
				{
					case BFileFormatImage.EImageAPI.GDI:
						if (GDIImage.Common.ValidateMaximumResolution(_cDatamap.Width, _cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.JPG24) == true)
						{
							wValid = true;
						}
						break;
					case BFileFormatImage.EImageAPI.WIC:
					default:
						switch ((JPG.EExportWICColorFormat)comboBoxEditColorFormat.SelectedIndex)
						{
							case JPG.EExportWICColorFormat.Gray8:
								if (WICImage.Common.ValidateMaximumResolution(_cDatamap.Width, _cDatamap.Length, WICImage.Common.EWICImageExportFormat.PngGrayscale8) == true)
								{
									wValid = true;
								}
								break;
							default:
								if (WICImage.Common.ValidateMaximumResolution(_cDatamap.Width, _cDatamap.Length, WICImage.Common.EWICImageExportFormat.PngBgr24) == true)
								{
									wValid = true;
								}
								break;
						}
						break;
				}
					
				if (wValid == false)
				{
					labelControlValidate.Text = Resources.zFormExportImage_ValidateMaximumResolution;
					simpleButtonOK.Enabled = false;
				}
				else
				{
					labelControlValidate.Text = null;
					simpleButtonOK.Enabled = true;
				}
			}

		#endregion :: Private Functions ::

		#region :: Designer Functions ::

			/// <summary>
			/// Disposes the designer component container, if one exists, before the base form.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			private void InitializeComponent()
			{
				this.labelControlStatisticsValue = new LabelControl();
				this.labelControlFilespecValue = new LabelControl();
				this.labelControlStatistics = new LabelControl();
				this.labelControlFilespec = new LabelControl();
				this.labelControlFormat = new LabelControl();
				this.labelControlSource = new LabelControl();
				this.simpleButtonCancel = new SimpleButton();
				this.simpleButtonOK = new SimpleButton();
				this.groupControlSettings = new GroupControl();
				this.labelControlValidate = new LabelControl();
				this.spinEditQuality = new SpinEdit();
				this.trackBarControlQuality = new TrackBarControl();
				this.labelControlQuality = new LabelControl();
				this.comboBoxEditColorSource = new ComboBoxEdit();
				this.comboBoxEditColorFormat = new ComboBoxEdit();
				this.groupControlStatus = new GroupControl();
				((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
				this.groupControlSettings.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.spinEditQuality.Properties)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.trackBarControlQuality)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.trackBarControlQuality.Properties)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
				this.groupControlStatus.SuspendLayout();
				this.SuspendLayout();
				// 
				// labelControlStatisticsValue
				// 
				this.labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.None;
				this.labelControlStatisticsValue.Location = new Point(80, 50);
				this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
				this.labelControlStatisticsValue.Size = new Size(290, 15);
				this.labelControlStatisticsValue.TabIndex = 3;
				this.labelControlStatisticsValue.Text = "-";
				// 
				// labelControlFilespecValue
				// 
				this.labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
				this.labelControlFilespecValue.Location = new Point(80, 29);
				this.labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
				this.labelControlFilespecValue.Name = "labelControlFilespecValue";
				this.labelControlFilespecValue.Size = new Size(290, 15);
				this.labelControlFilespecValue.TabIndex = 1;
				this.labelControlFilespecValue.Text = "-";
				// 
				// labelControlStatistics
				// 
				this.labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.None;
				this.labelControlStatistics.Location = new Point(14, 50);
				this.labelControlStatistics.Name = "labelControlStatistics";
				this.labelControlStatistics.Size = new Size(60, 15);
				this.labelControlStatistics.TabIndex = 2;
				this.labelControlStatistics.Text = "Statistics:";
				// 
				// labelControlFilespec
				// 
				this.labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.None;
				this.labelControlFilespec.Location = new Point(14, 29);
				this.labelControlFilespec.Margin = new Padding(12, 9, 3, 3);
				this.labelControlFilespec.Name = "labelControlFilespec";
				this.labelControlFilespec.Size = new Size(60, 15);
				this.labelControlFilespec.TabIndex = 0;
				this.labelControlFilespec.Text = "Filespec:";
				// 
				// labelControlFormat
				// 
				this.labelControlFormat.AutoSizeMode = LabelAutoSizeMode.None;
				this.labelControlFormat.Location = new Point(14, 32);
				this.labelControlFormat.Margin = new Padding(12, 12, 3, 3);
				this.labelControlFormat.Name = "labelControlFormat";
				this.labelControlFormat.Size = new Size(80, 15);
				this.labelControlFormat.TabIndex = 0;
				this.labelControlFormat.Text = "Format:";
				// 
				// labelControlSource
				// 
				this.labelControlSource.AutoSizeMode = LabelAutoSizeMode.None;
				this.labelControlSource.Location = new Point(14, 58);
				this.labelControlSource.Name = "labelControlSource";
				this.labelControlSource.Size = new Size(80, 15);
				this.labelControlSource.TabIndex = 2;
				this.labelControlSource.Text = "Source:";
				// 
				// simpleButtonCancel
				// 
				this.simpleButtonCancel.Location = new Point(432, 41);
				this.simpleButtonCancel.Name = "simpleButtonCancel";
				this.simpleButtonCancel.Size = new Size(75, 23);
				this.simpleButtonCancel.TabIndex = 1;
				this.simpleButtonCancel.Text = "Cancel";
				this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
				// 
				// simpleButtonOK
				// 
				this.simpleButtonOK.Location = new Point(432, 12);
				this.simpleButtonOK.Name = "simpleButtonOK";
				this.simpleButtonOK.Size = new Size(75, 23);
				this.simpleButtonOK.TabIndex = 0;
				this.simpleButtonOK.Text = "OK";
				this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
				this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
				// 
				// groupControlSettings
				// 
				this.groupControlSettings.Controls.Add(this.labelControlValidate);
				this.groupControlSettings.Controls.Add(this.spinEditQuality);
				this.groupControlSettings.Controls.Add(this.trackBarControlQuality);
				this.groupControlSettings.Controls.Add(this.labelControlQuality);
				this.groupControlSettings.Controls.Add(this.comboBoxEditColorSource);
				this.groupControlSettings.Controls.Add(this.labelControlFormat);
				this.groupControlSettings.Controls.Add(this.labelControlSource);
				this.groupControlSettings.Controls.Add(this.comboBoxEditColorFormat);
				this.groupControlSettings.Location = new Point(12, 12);
				this.groupControlSettings.Name = "groupControlSettings";
				this.groupControlSettings.Size = new Size(384, 308);
				this.groupControlSettings.TabIndex = 2;
				this.groupControlSettings.Text = "Settings";
				// 
				// labelControlValidate
				// 
				this.labelControlValidate.AutoSizeMode = LabelAutoSizeMode.None;
				this.labelControlValidate.Location = new Point(14, 117);
				this.labelControlValidate.Margin = new Padding(12, 12, 3, 3);
				this.labelControlValidate.Name = "labelControlValidate";
				this.labelControlValidate.Size = new Size(360, 15);
				this.labelControlValidate.TabIndex = 7;
				this.labelControlValidate.Text = "-";
				// 
				// spinEditQuality
				// 
				this.spinEditQuality.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
				this.spinEditQuality.Location = new Point(266, 82);
				this.spinEditQuality.Name = "spinEditQuality";
				this.spinEditQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
				this.spinEditQuality.Size = new Size(65, 20);
				this.spinEditQuality.TabIndex = 6;
				this.spinEditQuality.ValueChanged += new EventHandler(this.spinEditQuality_ValueChanged);
				this.spinEditQuality.HelpRequested += new HelpEventHandler(this.spinEditQuality_HelpRequested);
				// 
				// trackBarControlQuality
				// 
				this.trackBarControlQuality.EditValue = null;
				this.trackBarControlQuality.Location = new Point(100, 82);
				this.trackBarControlQuality.Name = "trackBarControlQuality";
				this.trackBarControlQuality.Properties.LabelAppearance.Options.UseTextOptions = true;
				this.trackBarControlQuality.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
				this.trackBarControlQuality.Size = new Size(160, 45);
				this.trackBarControlQuality.TabIndex = 5;
				this.trackBarControlQuality.ValueChanged += new EventHandler(this.trackBarControlQuality_ValueChanged);
				this.trackBarControlQuality.HelpRequested += new HelpEventHandler(this.trackBarControlQuality_HelpRequested);
				// 
				// labelControlQuality
				// 
				this.labelControlQuality.AutoSizeMode = LabelAutoSizeMode.None;
				this.labelControlQuality.Location = new Point(14, 84);
				this.labelControlQuality.Name = "labelControlQuality";
				this.labelControlQuality.Size = new Size(80, 15);
				this.labelControlQuality.TabIndex = 4;
				this.labelControlQuality.Text = "Quality:";
				// 
				// comboBoxEditColorSource
				// 
				this.comboBoxEditColorSource.Location = new Point(100, 56);
				this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
				this.comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
				this.comboBoxEditColorSource.Size = new Size(160, 20);
				this.comboBoxEditColorSource.TabIndex = 3;
				this.comboBoxEditColorSource.HelpRequested += new HelpEventHandler(this.comboBoxEditColorSource_HelpRequested);
				// 
				// comboBoxEditColorFormat
				// 
				this.comboBoxEditColorFormat.Location = new Point(100, 30);
				this.comboBoxEditColorFormat.Name = "comboBoxEditColorFormat";
				this.comboBoxEditColorFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
				this.comboBoxEditColorFormat.Size = new Size(160, 20);
				this.comboBoxEditColorFormat.TabIndex = 1;
				this.comboBoxEditColorFormat.SelectedIndexChanged += new EventHandler(this.comboBoxEditColorFormat_SelectedIndexChanged);
				this.comboBoxEditColorFormat.HelpRequested += new HelpEventHandler(this.comboBoxEditColorFormat_HelpRequested);
				// 
				// groupControlStatus
				// 
				this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
				this.groupControlStatus.Controls.Add(this.labelControlFilespec);
				this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
				this.groupControlStatus.Controls.Add(this.labelControlStatistics);
				this.groupControlStatus.Location = new Point(12, 326);
				this.groupControlStatus.Name = "groupControlStatus";
				this.groupControlStatus.Size = new Size(384, 79);
				this.groupControlStatus.TabIndex = 3;
				this.groupControlStatus.Text = "Status";
				// 
				// xformExportJPG
				// 
				this.AutoScaleDimensions = new SizeF(6F, 13F);
				this.AutoScaleMode = AutoScaleMode.Font;
				this.ClientSize = new Size(519, 417);
				this.Controls.Add(this.groupControlStatus);
				this.Controls.Add(this.groupControlSettings);
				this.Controls.Add(this.simpleButtonCancel);
				this.Controls.Add(this.simpleButtonOK);
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.Name = "xformExportJPG";
				this.Text = "Export JPE/JPG/JPEG";
				this.Shown += new EventHandler(this.xformExportJPG_Shown);
				((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
				this.groupControlSettings.ResumeLayout(false);
				this.groupControlSettings.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.spinEditQuality.Properties)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.trackBarControlQuality.Properties)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.trackBarControlQuality)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
				this.groupControlStatus.ResumeLayout(false);
				this.ResumeLayout(false);
			}

		#endregion :: Designer Functions ::
	}
}
