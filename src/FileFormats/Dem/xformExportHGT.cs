/*
 * Dialog for choosing HGT export settings: file scale, whether a .hdr header is written, and the
 * spatial resolution, either typed in meters or taken from the units spacing. The three-argument
 * constructor loads the stored settings from the HGT object into the controls. SetInterface keeps
 * enabled states and the resolution value in line with the two check boxes. Only the OK handler
 * writes the values back.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.World;

namespace QUAMERA.HMES.FileFormats.Dem;
internal class xformExportHGT : XtraForm
{
        private HGT m_cHGT;

        private string m_zFilespec;

        private Datamap m_cDatamap;

        /// <summary>
        /// True while controls are being set in code; both CheckedChanged handlers skip
        /// SetInterface while it is set.
        /// </summary>
        private bool m_nDoBlockEvents;
        
        private System.ComponentModel.IContainer? components;

        private LabelControl labelControlResolution;

        private LabelControl labelControlResolutionMeters;

        private LabelControl labelControlStatisticsValue;

        private LabelControl labelControlFilespecValue;

        private LabelControl labelControlStatistics;

        private LabelControl labelControlFilespec;

        private SimpleButton simpleButtonCancel;

        private SimpleButton simpleButtonOK;

        private CheckEdit checkEditWriteHeader;

        private CheckEdit checkEditUseUnits;

        private SpinEdit spinEditResolution;

        private GroupControl groupControlSettings;

        private GroupControl groupControlStatus;

        private ComboBoxEdit comboBoxEditFileScale;

        private LabelControl labelControlFileScale;

        /// <summary>
        /// Builds the controls only; the HGT, path and datamap stay unset and no settings are
        /// loaded.
        /// </summary>
        public xformExportHGT()
	{
        InitializeComponent();
    }

    public xformExportHGT(HGT cHGT, string zFilespec, Datamap cDatamap)
	{
        InitializeComponent();
        m_cHGT = cHGT;
        m_zFilespec = zFilespec;
        m_cDatamap = cDatamap;
        InitializeFormContent();
    }

	/// <summary>
	/// Events stay blocked throughout so that setting the check boxes doesn't run SetInterface
	/// before every value is in place.
	/// </summary>
	private void InitializeFormContent()
	{
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
        m_nDoBlockEvents = true;
		XtraFormx.SetFixedDialogHelpProperties(this);
		XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
		SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
		ComboBoxEditx.AddRange(comboBoxEditFileScale, FileScale.Common.FileScaleList);
		ComboBoxEditx.DisableTextEditor(comboBoxEditFileScale);
		// The combo index doubles as the file scale enum value, so the item order in
		// FileScale.Common.FileScaleList must match that enum. The OK handler casts the index back the same
		// way.
		comboBoxEditFileScale.SelectedIndex = (int)m_cHGT.ExportFileScale;
		// For a non-square datamap the header is forced on and can't be cleared, whatever the
		// stored setting is.
		if (m_cDatamap.IsSquareAspect)
		{
			checkEditWriteHeader.Checked = m_cHGT.ExportDoWriteHeader;
		}
		else
		{
			checkEditWriteHeader.Checked = true;
			checkEditWriteHeader.Enabled = false;
		}
		// Resolution shows four decimals and is limited to 0 through 100000.
		SpinEditx.MaskNumericFixedDecimalPlaces(spinEditResolution, 4);
		SpinEditx.MinimumMaximum(spinEditResolution, 0.0m, 100000.0m);
		checkEditUseUnits.Checked = m_cHGT.ExportDoUseUnitsForResolution;
		spinEditResolution.Value = (decimal)m_cHGT.SpatialResolution;
		// Runs after the stored resolution is loaded, so with Use Units checked that value is
		// replaced by the units spacing.
		SetInterface();
		labelControlFilespecValue.Text = m_zFilespec;
		labelControlStatisticsValue.Text = Resources.z_Samples + ": " + m_cDatamap.FormattedSize + "    " + Resources.z_Resolution + ": " + m_cDatamap.FormattedDimensions;
		m_nDoBlockEvents = false;
	}

	private void xformExportHGT_Shown(object sender, EventArgs e)
	{
        // Resets the busy cursor set while the content was loaded.
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
	}

	/// <summary>
	/// This is the only place the settings reach the HGT object, so closing any other way leaves it
	/// unchanged.
	/// </summary>
	private void simpleButtonOK_Click(object sender, EventArgs e)
	{
		m_cHGT.ExportFileScale = (FileScale.Common.EFileScale)comboBoxEditFileScale.SelectedIndex;
		m_cHGT.ExportDoWriteHeader = checkEditWriteHeader.Checked;
		m_cHGT.ExportDoUseUnitsForResolution = checkEditUseUnits.Checked;
		m_cHGT.SpatialResolution = (double)spinEditResolution.Value;
		base.DialogResult = DialogResult.OK;
		Close();
	}

	private void checkEditWriteHeader_CheckedChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			SetInterface();
			m_nDoBlockEvents = false;
		}
	}

	private void checkEditUseUnits_CheckedChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			SetInterface();
			m_nDoBlockEvents = false;
		}
	}

	private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
	}

	private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
	}

	private void comboBoxEditFileScale_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
	}

	private void checkEditWriteHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(checkEditWriteHeader, Resources.zFormExport_ContextHelp_WriteHeaderFile, Cursor.Position);
	}

	private void checkEditUseUnits_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(checkEditUseUnits, Resources.zFormExportHGT_ContextHelp_UseUnits, Cursor.Position);
	}

	private void spinEditResolution_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(spinEditResolution, Resources.zFormExportHGT_ContextHelp_Resolution, Cursor.Position);
	}

	/// <summary>
	/// Header off disables Use Units and the resolution controls; header on enables them, then a
	/// checked Use Units disables the resolution controls again. Example: header on with Use Units
	/// checked leaves Use Units enabled and the resolution field disabled.
	/// </summary>
	private void SetInterface()
	{
		if (!checkEditWriteHeader.Checked)
		{
			checkEditUseUnits.Enabled = false;
			labelControlResolution.Enabled = false;
			spinEditResolution.Enabled = false;
			labelControlResolutionMeters.Enabled = false;
		}
		else
		{
			checkEditUseUnits.Enabled = true;
			labelControlResolution.Enabled = true;
			spinEditResolution.Enabled = true;
			labelControlResolutionMeters.Enabled = true;
		}
		if (checkEditUseUnits.Checked)
		{
			labelControlResolution.Enabled = false;
			spinEditResolution.Enabled = false;
			labelControlResolutionMeters.Enabled = false;
		}
		// Fills the resolution with the units spacing even while the header is off, so OK stores
		// that value.
		if (checkEditUseUnits.Checked)
		{
			spinEditResolution.Value = (decimal)Area.GetUnitsSpacingXYInMeters();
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

	/// <summary>
	/// Creates the controls, suspends layout while their properties are set, and wires the click,
	/// checked-changed, help and Shown handlers.
	/// </summary>
	private void InitializeComponent()
	{
	        this.labelControlResolution = new DevExpress.XtraEditors.LabelControl();
	        this.labelControlResolutionMeters = new DevExpress.XtraEditors.LabelControl();
	        this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
	        this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
	        this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
	        this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
	        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
	        this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
	        this.checkEditWriteHeader = new DevExpress.XtraEditors.CheckEdit();
	        this.checkEditUseUnits = new DevExpress.XtraEditors.CheckEdit();
	        this.spinEditResolution = new DevExpress.XtraEditors.SpinEdit();
	        this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
	        this.comboBoxEditFileScale = new DevExpress.XtraEditors.ComboBoxEdit();
	        this.labelControlFileScale = new DevExpress.XtraEditors.LabelControl();
	        this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
	        ((System.ComponentModel.ISupportInitialize)(this.checkEditWriteHeader.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.checkEditUseUnits.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.spinEditResolution.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
	        this.groupControlSettings.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
	        this.groupControlStatus.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // labelControlResolution
	        // 
	        this.labelControlResolution.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
	        this.labelControlResolution.Location = new System.Drawing.Point(14, 112);
	        this.labelControlResolution.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
	        this.labelControlResolution.Name = "labelControlResolution";
	        this.labelControlResolution.Size = new System.Drawing.Size(80, 15);
	        this.labelControlResolution.TabIndex = 4;
	        this.labelControlResolution.Text = "Resolution:";
	        // 
	        // labelControlResolutionMeters
	        // 
	        this.labelControlResolutionMeters.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
	        this.labelControlResolutionMeters.Location = new System.Drawing.Point(191, 112);
	        this.labelControlResolutionMeters.Name = "labelControlResolutionMeters";
	        this.labelControlResolutionMeters.Size = new System.Drawing.Size(65, 15);
	        this.labelControlResolutionMeters.TabIndex = 6;
	        this.labelControlResolutionMeters.Text = "meters";
	        // 
	        // labelControlStatisticsValue
	        // 
	        this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
	        this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
	        this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
	        this.labelControlStatisticsValue.Size = new System.Drawing.Size(294, 15);
	        this.labelControlStatisticsValue.TabIndex = 3;
	        this.labelControlStatisticsValue.Text = "-";
	        // 
	        // labelControlFilespecValue
	        // 
	        this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
	        this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
	        this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 0, 9, 0);
	        this.labelControlFilespecValue.Name = "labelControlFilespecValue";
	        this.labelControlFilespecValue.Size = new System.Drawing.Size(294, 15);
	        this.labelControlFilespecValue.TabIndex = 1;
	        this.labelControlFilespecValue.Text = "-";
	        // 
	        // labelControlStatistics
	        // 
	        this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
	        this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
	        this.labelControlStatistics.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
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
	        // checkEditWriteHeader
	        // 
	        this.checkEditWriteHeader.Location = new System.Drawing.Point(14, 58);
	        this.checkEditWriteHeader.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
	        this.checkEditWriteHeader.Name = "checkEditWriteHeader";
	        this.checkEditWriteHeader.Properties.Caption = "Save .hdr header properties file";
	        this.checkEditWriteHeader.Size = new System.Drawing.Size(180, 20);
	        this.checkEditWriteHeader.TabIndex = 2;
	        this.checkEditWriteHeader.CheckedChanged += new System.EventHandler(this.checkEditWriteHeader_CheckedChanged);
	        this.checkEditWriteHeader.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditWriteHeader_HelpRequested);
	        // 
	        // checkEditUseUnits
	        // 
	        this.checkEditUseUnits.Location = new System.Drawing.Point(14, 84);
	        this.checkEditUseUnits.Name = "checkEditUseUnits";
	        this.checkEditUseUnits.Properties.Caption = "Use Units for Resolution";
	        this.checkEditUseUnits.Size = new System.Drawing.Size(145, 20);
	        this.checkEditUseUnits.TabIndex = 3;
	        this.checkEditUseUnits.CheckedChanged += new System.EventHandler(this.checkEditUseUnits_CheckedChanged);
	        this.checkEditUseUnits.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditUseUnits_HelpRequested);
	        // 
	        // spinEditResolution
	        // 
	        this.spinEditResolution.EditValue = new decimal(new int[] {
	        0,
	        0,
	        0,
	        0});
	        this.spinEditResolution.Location = new System.Drawing.Point(100, 110);
	        this.spinEditResolution.Name = "spinEditResolution";
	        this.spinEditResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
	        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
	        this.spinEditResolution.Size = new System.Drawing.Size(85, 20);
	        this.spinEditResolution.TabIndex = 5;
	        this.spinEditResolution.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditResolution_HelpRequested);
	        // 
	        // groupControlSettings
	        // 
	        this.groupControlSettings.Controls.Add(this.comboBoxEditFileScale);
	        this.groupControlSettings.Controls.Add(this.labelControlFileScale);
	        this.groupControlSettings.Controls.Add(this.labelControlResolutionMeters);
	        this.groupControlSettings.Controls.Add(this.checkEditWriteHeader);
	        this.groupControlSettings.Controls.Add(this.labelControlResolution);
	        this.groupControlSettings.Controls.Add(this.checkEditUseUnits);
	        this.groupControlSettings.Controls.Add(this.spinEditResolution);
	        this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
	        this.groupControlSettings.Name = "groupControlSettings";
	        this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
	        this.groupControlSettings.TabIndex = 2;
	        this.groupControlSettings.Text = "Settings";
	        // 
	        // comboBoxEditFileScale
	        // 
	        this.comboBoxEditFileScale.Location = new System.Drawing.Point(100, 32);
	        this.comboBoxEditFileScale.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
	        this.comboBoxEditFileScale.Name = "comboBoxEditFileScale";
	        this.comboBoxEditFileScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
	        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
	        this.comboBoxEditFileScale.Size = new System.Drawing.Size(115, 20);
	        this.comboBoxEditFileScale.TabIndex = 1;
	        this.comboBoxEditFileScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFileScale_HelpRequested);
	        // 
	        // labelControlFileScale
	        // 
	        this.labelControlFileScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
	        this.labelControlFileScale.Location = new System.Drawing.Point(14, 34);
	        this.labelControlFileScale.Name = "labelControlFileScale";
	        this.labelControlFileScale.Size = new System.Drawing.Size(80, 15);
	        this.labelControlFileScale.TabIndex = 0;
	        this.labelControlFileScale.Text = "File scale:";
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
	        // xformExportHGT
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.ClientSize = new System.Drawing.Size(519, 417);
	        this.Controls.Add(this.groupControlStatus);
	        this.Controls.Add(this.groupControlSettings);
	        this.Controls.Add(this.simpleButtonCancel);
	        this.Controls.Add(this.simpleButtonOK);
	        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
	        this.Name = "xformExportHGT";
	        this.Text = "Export SRTM HGT DEM";
	        this.Shown += new System.EventHandler(this.xformExportHGT_Shown);
	        ((System.ComponentModel.ISupportInitialize)(this.checkEditWriteHeader.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.checkEditUseUnits.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.spinEditResolution.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
	        this.groupControlSettings.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
	        this.groupControlStatus.ResumeLayout(false);
	        this.ResumeLayout(false);

	}
}
