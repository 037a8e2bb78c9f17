/*
 * A fixed dialog where the user picks the color format, color source and quality for a JXR export,
 * and where the chosen format is checked against the datamap's width and length. The
 * three-argument constructor fills the controls. The format combo, track bar and spin edit
 * handlers then keep the controls in step with each other. All of them share the m_nDoBlockEvents
 * flag, which stops a control set by code from starting its own handler again. The chosen values
 * are written onto the JXR object only when OK is clicked.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using quameraDevExpressx = QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.FileFormats.Image
{
	internal class xformExportJXR : XtraForm
	{
		/// <summary>
		/// Export settings object: its ExportColorSource and IsExportColorFormatColor are read when
		/// the source list is rebuilt, and its three export properties are written by the OK
		/// handler.
		/// </summary>
		private JXR m_cJXR;
		private string m_zFilespec;
		/// <summary>
		/// Supplies Width and Length for the resolution check and FormattedDimensions for the
		/// status label.
		/// </summary>
		private Datamap m_cDatamap;
		/// <summary>
		/// True while code is setting control values, so the change handlers return at once instead
		/// of echoing the change back into the control that caused it.
		/// </summary>
		private bool m_nDoBlockEvents;
	
		#region Constructors
		/// <summary>
		/// Builds the controls only; the fields stay unset and InitializeFormContent is not run, so
		/// the combos stay empty.
		/// </summary>
		public xformExportJXR()
		{
			this.InitializeComponent();
		}

		public xformExportJXR(JXR cJXR, string zFilespec, Datamap cDatamap)
		{
			this.InitializeComponent();
			m_cJXR      = cJXR;
			m_zFilespec = zFilespec;
			m_cDatamap  = cDatamap;
			// Must follow InitializeComponent and the field assignments, since it needs the
			// controls and reads m_cJXR and m_cDatamap.
			this.InitializeFormContent();
		}
		#endregion
	
		#region Form Events
		private void InitializeFormContent()
		{
            // Stays as AppStarting until the Shown handler puts back the default cursor.
            Cursor.Current = Cursors.AppStarting;
        
			// Keeps the index and value assignments below from firing the handlers, for example
			// the track bar writing into the spin edit before its range is set.
			m_nDoBlockEvents = true;
            
			// Apply form properties
			XtraFormx.SetFixedDialogHelpProperties(this);
                    
			// Set accept/cancel buttons
			XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
			quameraDevExpressx.SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);
		
			// Populate color format combo.
			quameraDevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditColorFormat);
			quameraDevExpressx.ComboBoxEditx.AddRange(this.comboBoxEditColorFormat, JXR.ExportColorFormatList);
			// The enum value is used as a list index, so ExportColorFormatList must be in the same
			// order as EExportColorFormat.
			this.comboBoxEditColorFormat.SelectedIndex = (int)JXR.EXPORTCOLORFORMAT_DEFAULT;

			// Populate color source combo.
			quameraDevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditColorSource);
			// Must run after the format index is set, because it reads that index to decide which
			// source items to offer.
			this.SetColorSourceComboItems();

			// Quality settings
			quameraDevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlQuality, 0, 100);
			quameraDevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlQuality);
			// Both quality controls are set directly because the sync handlers are blocked here.
			this.trackBarControlQuality.Value = Settings.Image.JXRQuality;
			quameraDevExpressx.SpinEditx.FiringModeDefault(this.spinEditQuality);
			quameraDevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditQuality);
			quameraDevExpressx.SpinEditx.MinimumMaximum(this.spinEditQuality, 0, 100);
			this.spinEditQuality.Value = Settings.Image.JXRQuality;

			// Sets the initial validation text and OK state for the default format; this always
			// replaces the designer's "-" placeholder.
			this.ValidateMaximumResolution();

			// Configure textboxes
            this.labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, this.labelControlFilespecValue);

			// Status textboxes
			this.labelControlStatisticsValue.Text = Stringx.JoinWithColon
														(
															Properties.Resources.z_Resolution,
															m_cDatamap.FormattedDimensions
														);

			m_nDoBlockEvents = false;
		} 
        
        private void xformExportJXR_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;                    
        }
		#endregion Form Events

		#region Button Events
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// Configure instance variables
			m_cJXR.ExportColorFormat = (JXR.EExportColorFormat)this.comboBoxEditColorFormat.SelectedIndex;

			// For a gray format the list holds only the single grayscale entry, so index 0 is cast
			// and stored as component value 0.
			m_cJXR.ExportColorSource = (ColorComponents.EColorComponent)this.comboBoxEditColorSource.SelectedIndex;

			// The decimal value is cast to int, which drops any fraction: 57.9 becomes 57.
			m_cJXR.ExportJXRQuality  = (int)this.spinEditQuality.Value;

			// close form result = ok
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion Button Events

		#region ComboBox Events
		private void comboBoxEditColorFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}

			// Set for the duration of the rebuild, so any events raised while the source combo is
			// refilled are ignored.
			m_nDoBlockEvents = true;

			this.SetColorSourceComboItems();

			this.ValidateMaximumResolution();

			m_nDoBlockEvents = false;
		}
		#endregion ComboBox Events
    
		#region TrackBarControl Events
		private void trackBarControlQuality_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}

			m_nDoBlockEvents = true;

			// With the flag set, the spin edit's handler returns early instead of writing the same
			// value back into the track bar.
			this.spinEditQuality.Value = this.trackBarControlQuality.Value;

			m_nDoBlockEvents = false;		
		}
		#endregion TrackBarControl Events
	
		#region SpinEdit Events
		private void spinEditQuality_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
	
			m_nDoBlockEvents = true;

			// The decimal value is truncated when cast for the track bar, as in the OK handler.
			this.trackBarControlQuality.Value = (int)this.spinEditQuality.Value;

			m_nDoBlockEvents = false;		
		}
		#endregion SpinEdit Events
	
		#region HelpRequested Events
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each help handler shows a resource string in a popup at the cursor; the track bar
			// and spin edit share one text.
			Help.ShowPopup(this.simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void comboBoxEditColorFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.comboBoxEditColorFormat, Properties.Resources.zFormExportImport_ContextHelp_FileFormats, Cursor.Position);
		}

		private void comboBoxEditColorSource_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.comboBoxEditColorSource, Properties.Resources.zFormExport_ContextHelp_ColorSource, Cursor.Position);
		}

		private void trackBarControlQuality_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.trackBarControlQuality, Properties.Resources.zUCSettingsImage_ContextHelp_JXRQuality, Cursor.Position);
		}

		private void spinEditQuality_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.spinEditQuality, Properties.Resources.zUCSettingsImage_ContextHelp_JXRQuality, Cursor.Position);
		}
		#endregion HelpRequested Events
	
		#region Private Methods

		/// <summary>
		/// Clears the list first so that repeated format changes never stack duplicate entries.
		/// </summary>
		private void SetColorSourceComboItems()
		{
			this.comboBoxEditColorSource.Properties.Items.Clear();

			// Non-color formats get one grayscale entry, selected at index 0.
			if (!m_cJXR.IsExportColorFormatColor(this.comboBoxEditColorFormat.SelectedIndex))
			{
				quameraDevExpressx.ComboBoxEditx.AddItem(this.comboBoxEditColorSource, Properties.Resources.zColorComponents_Grayscale);
				this.comboBoxEditColorSource.SelectedIndex = 0;
				return;
			}

			quameraDevExpressx.ComboBoxEditx.AddRange(this.comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList);
			// Reselects the source stored on m_cJXR, not the one last picked in the combo, because
			// picks reach m_cJXR only on OK. Switching from a color format to gray and back
			// therefore restores the stored source.
			this.comboBoxEditColorSource.SelectedIndex = (int)m_cJXR.ExportColorSource;
		}
	
		/// <summary>
		/// Maps the selected format to a WIC export format and asks WICImage.Common whether the
		/// datamap's width and length fit it. The result either disables OK and shows a warning, or
		/// enables OK and clears the warning.
		/// </summary>
		private void ValidateMaximumResolution()
		{
			bool nResult = false;

			switch ((JXR.EExportColorFormat)this.comboBoxEditColorFormat.SelectedIndex)
			{
				case JXR.EExportColorFormat.Gray8:
					if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.JxrGrayscale8))
					{
						nResult = true;
					}
					break;

				// Placing default between the cases does not change matching in C#; any format not
				// named below, and any index with no named case, is checked as JxrGrayscale16.
				default:
					if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.JxrGrayscale16))
					{
						nResult = true;
					}
					break;

				case JXR.EExportColorFormat.Gray32Float:
					if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.JxrGrayscale32Float))
					{
						nResult = true;
					}
					break;
					
				// RGB24 shares the BGR24 limit, and BGRA32 below shares the BGR32 limit.
				case JXR.EExportColorFormat.BGR24:
				case JXR.EExportColorFormat.RGB24:
					if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.JxrBgr24))
					{
						nResult = true;
					}
					break;

				case JXR.EExportColorFormat.BGR32:
				case JXR.EExportColorFormat.BGRA32:
					if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.JxrBgr32))
					{
						nResult = true;
					}
					break;
				
				case JXR.EExportColorFormat.RGB48:
					if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.JxrRgb48))
					{
						nResult = true;
					}
					break;
				
				case JXR.EExportColorFormat.RGBA64:
					if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.JxrRgba64))
					{
						nResult = true;
					}
					break;
				
				case JXR.EExportColorFormat.RGB128Float:
					if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.JxrRgb128Float))
					{
						nResult = true;
					}
					break;
				
				case JXR.EExportColorFormat.RGBA128Float:
					if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.JxrRgba128Float))
					{
						nResult = true;
					}
					break;
			}

			// When the check fails, OK stays disabled until a format that passes is chosen.
			if (!nResult)
			{
				this.labelControlValidate.Text = Properties.Resources.zFormExportImage_ValidateMaximumResolution;
				this.simpleButtonOK.Enabled    = false;
				return;
			}
		
			// Clearing the text hides the warning that an earlier failed check may have left.
			this.labelControlValidate.Text = null;
			this.simpleButtonOK.Enabled    = true;
		}
		#endregion Private Methods
		
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
		private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
		private DevExpress.XtraEditors.LabelControl labelControlStatistics;
		private DevExpress.XtraEditors.LabelControl labelControlFilespec;
		private DevExpress.XtraEditors.LabelControl labelControlFormat;
		private DevExpress.XtraEditors.LabelControl labelControlSource;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.GroupControl groupControlSettings;
		private DevExpress.XtraEditors.GroupControl groupControlStatus;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorFormat;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorSource;
		private DevExpress.XtraEditors.SpinEdit spinEditQuality;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlQuality;
		private DevExpress.XtraEditors.LabelControl labelControlQuality;
		private DevExpress.XtraEditors.LabelControl labelControlValidate;
		
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true only on an explicit Dispose call, so the component container is
			// released only then; the base class runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFormat = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
			this.labelControlValidate = new DevExpress.XtraEditors.LabelControl();
			this.spinEditQuality = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlQuality = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlQuality = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditColorSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditColorFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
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
			this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
			this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
			this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
			this.labelControlStatisticsValue.TabIndex = 3;
			this.labelControlStatisticsValue.Text = "-";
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
			// labelControlFormat
			// 
			this.labelControlFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFormat.Location = new System.Drawing.Point(14, 32);
			this.labelControlFormat.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
			this.labelControlFormat.Name = "labelControlFormat";
			this.labelControlFormat.Size = new System.Drawing.Size(80, 15);
			this.labelControlFormat.TabIndex = 0;
			this.labelControlFormat.Text = "Format:";
			// 
			// labelControlSource
			// 
			this.labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSource.Location = new System.Drawing.Point(14, 58);
			this.labelControlSource.Name = "labelControlSource";
			this.labelControlSource.Size = new System.Drawing.Size(80, 15);
			this.labelControlSource.TabIndex = 2;
			this.labelControlSource.Text = "Source:";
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
			this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
			this.groupControlSettings.Name = "groupControlSettings";
			this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
			this.groupControlSettings.TabIndex = 2;
			this.groupControlSettings.Text = "Settings";
			// 
			// labelControlValidate
			// 
			this.labelControlValidate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlValidate.Location = new System.Drawing.Point(14, 117);
			this.labelControlValidate.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
			this.labelControlValidate.Name = "labelControlValidate";
			this.labelControlValidate.Size = new System.Drawing.Size(360, 15);
			this.labelControlValidate.TabIndex = 7;
			this.labelControlValidate.Text = "-";
			// 
			// spinEditQuality
			// 
			this.spinEditQuality.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditQuality.Location = new System.Drawing.Point(266, 82);
			this.spinEditQuality.Name = "spinEditQuality";
			this.spinEditQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditQuality.Size = new System.Drawing.Size(65, 20);
			this.spinEditQuality.TabIndex = 6;
			this.spinEditQuality.ValueChanged += new System.EventHandler(this.spinEditQuality_ValueChanged);
			this.spinEditQuality.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditQuality_HelpRequested);
			// 
			// trackBarControlQuality
			// 
			this.trackBarControlQuality.EditValue = null;
			this.trackBarControlQuality.Location = new System.Drawing.Point(100, 82);
			this.trackBarControlQuality.Name = "trackBarControlQuality";
			this.trackBarControlQuality.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlQuality.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlQuality.Size = new System.Drawing.Size(160, 45);
			this.trackBarControlQuality.TabIndex = 5;
			this.trackBarControlQuality.ValueChanged += new System.EventHandler(this.trackBarControlQuality_ValueChanged);
			this.trackBarControlQuality.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlQuality_HelpRequested);
			// 
			// labelControlQuality
			// 
			this.labelControlQuality.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlQuality.Location = new System.Drawing.Point(14, 84);
			this.labelControlQuality.Name = "labelControlQuality";
			this.labelControlQuality.Size = new System.Drawing.Size(80, 15);
			this.labelControlQuality.TabIndex = 4;
			this.labelControlQuality.Text = "Quality:";
			// 
			// comboBoxEditColorSource
			// 
			this.comboBoxEditColorSource.Location = new System.Drawing.Point(100, 56);
			this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
			this.comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditColorSource.Size = new System.Drawing.Size(160, 20);
			this.comboBoxEditColorSource.TabIndex = 3;
			this.comboBoxEditColorSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorSource_HelpRequested);
			// 
			// comboBoxEditColorFormat
			// 
			this.comboBoxEditColorFormat.Location = new System.Drawing.Point(100, 30);
			this.comboBoxEditColorFormat.Name = "comboBoxEditColorFormat";
			this.comboBoxEditColorFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditColorFormat.Size = new System.Drawing.Size(160, 20);
			this.comboBoxEditColorFormat.TabIndex = 1;
			this.comboBoxEditColorFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditColorFormat_SelectedIndexChanged);
			this.comboBoxEditColorFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorFormat_HelpRequested);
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
			// xformExportJXR
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(519, 417);
			this.Controls.Add(this.groupControlStatus);
			this.Controls.Add(this.groupControlSettings);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "xformExportJXR";
			this.Text = "Export JXR/HDP/WDP";
			this.Shown += new System.EventHandler(this.xformExportJXR_Shown);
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
		#endregion
	}
}
