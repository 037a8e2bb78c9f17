/*
 * Shows a dialog for editing the export settings held in an ASC_GRD object. The main constructor
 * stores that object, the target path and a Datamap, then InitializeFormContent copies each
 * setting into its control while change events are blocked. Z scale edits are written into the
 * settings object at once and refresh the range label. Every other setting is copied back only
 * when OK is clicked, which then sets DialogResult.OK and closes the form. The Status group shows
 * the compacted path and the Datamap's size and dimension text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats.Dem;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Dem
{
    /// <summary>
    /// The ASC_GRD instance is edited in place rather than copied, so any other holder of the same
    /// reference sees every value this form writes.
    /// </summary>
    internal class xformExportASCGRD : XtraForm
    {
        private ASC_GRD m_cASCGRD;

        /// <summary>
        /// Used only to fill the path label in the Status group.
        /// </summary>
        private string m_zFilespec;

        /// <summary>
        /// Read only for the statistics text; the form never changes it.
        /// </summary>
        private Datamap m_cDatamap;

        /// <summary>
        /// True while InitializeFormContent fills the controls, so that setting
        /// spinEditZScale.Value there does not run the ValueChanged handler that writes back into
        /// m_cASCGRD.
        /// </summary>
        private bool m_nDoBlockEvents;

        private IContainer components;

        private GroupControl groupControlStatus;

        private LabelControl labelControlStatisticsValue;

        private LabelControl labelControlFilespec;

        private LabelControl labelControlFilespecValue;

        private LabelControl labelControlStatistics;

        private GroupControl groupControlSettings;

        private LabelControl labelControlXcellCorner;

        private LabelControl labelControlAccuracy;

        private LabelControl labelControlZScaleRange;

        private SpinEdit spinEditXllCorner;

        private CheckEdit checkEditUppercaseHeader;

        private LabelControl labelControlAccuracyDigits;

        private LabelControl labelControlZOffset;

        private SpinEdit spinEditZScale;

        private SpinEdit spinEditAccuracy;

        private LabelControl labelControlZScale;

        private SimpleButton simpleButtonCancel;

        private SimpleButton simpleButtonOK;

        private LabelControl labelControlCellSize;

        private SpinEdit spinEditCellSize;

        private LabelControl labelControlYcellCorner;

        private SpinEdit spinEditYllCorner;

        private SpinEdit spinEditZOffset;

        private ComboBoxEdit comboBoxEditFileScale;

        private LabelControl labelControlFileScale;

        /// <summary>
        /// Builds the controls only; no settings are loaded and m_cASCGRD stays null.
        /// </summary>
        public xformExportASCGRD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first because InitializeFormContent writes to the controls
        /// it creates, and the three fields must be set before InitializeFormContent reads them.
        /// </summary>
        public xformExportASCGRD(ASC_GRD cASCGRD, string zFilespec, Datamap cDatamap)
        {
            InitializeComponent();
            m_cASCGRD = cASCGRD;
            m_zFilespec = zFilespec;
            m_cDatamap = cDatamap;
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // The wait cursor set here is reset to the default by the Shown handler.
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            checkEditUppercaseHeader.Checked = m_cASCGRD.UppercaseHeader;
            SpinEditx.MaskNumericDecimal(spinEditXllCorner);
            // The spin range is wider than int, and the OK handler casts the value to double.
            SpinEditx.MinimumMaximum(spinEditXllCorner, -2147484000m, 2147484000m);
            spinEditXllCorner.Value = (decimal)m_cASCGRD.XllCorner;
            SpinEditx.MaskNumericDecimal(spinEditYllCorner);
            SpinEditx.MinimumMaximum(spinEditYllCorner, -2147484000m, 2147484000m);
            spinEditYllCorner.Value = (decimal)m_cASCGRD.YllCorner;
            SpinEditx.MaskNumericDecimal(spinEditCellSize);
            SpinEditx.MinimumMaximum(spinEditCellSize, -2147484000m, 2147484000m);
            spinEditCellSize.Value = (decimal)m_cASCGRD.CellSize;
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditZOffset);
            SpinEditx.MinimumMaximum(spinEditZOffset, -10000m, 10000m);
            spinEditZOffset.Value = (decimal)m_cASCGRD.ZOffset;
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditZScale);
            // With a lower bound of 1, ShowZScaleRange never reports a value below 1.
            SpinEditx.MinimumMaximum(spinEditZScale, 1m, 10000m);
            spinEditZScale.Value = (decimal)m_cASCGRD.ZScale;
            SpinEditx.MaskNumericDecimal(spinEditAccuracy);
            // Limits the value written to Accuracy on OK to 0 through 6.
            SpinEditx.MinimumMaximum(spinEditAccuracy, 0m, 6m);
            spinEditAccuracy.Value = (decimal)m_cASCGRD.Accuracy;
            // The enum is taken from SelectedIndex in the OK handler, so FileScaleList must keep
            // the same order as FileScale.Common.EFileScale.
            ComboBoxEditx.AddRange(comboBoxEditFileScale, FileScale.Common.FileScaleList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileScale);
            ComboBoxEditx.SelectIndexZero(comboBoxEditFileScale);
            labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
            labelControlStatisticsValue.Text = Resources.z_Samples + ": " + m_cDatamap.FormattedSize + "    " + Resources.z_Resolution + ": " + m_cDatamap.FormattedDimensions;
            // ShowZScaleRange is not called during loading, so the range label keeps its initial
            // "% = range" text until the Z scale first changes.
            m_nDoBlockEvents = false;
        }

        private void xformExportASCGRD_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // All values are read from the controls here; only ZScale reaches the settings object
            // earlier, through the ValueChanged handler.
            m_cASCGRD.UppercaseHeader = checkEditUppercaseHeader.Checked;
            // The centre fields are reset to 0 on every OK, while the corner fields below take the
            // values the user entered.
            m_cASCGRD.XllCenter = 0f;
            m_cASCGRD.YllCenter = 0f;
            // A decimal-to-double cast keeps the fractional part, so 12.7 stays 12.7.
            // The same applies to YllCorner and CellSize.
            m_cASCGRD.XllCorner = (double)spinEditXllCorner.Value;
            m_cASCGRD.YllCorner = (double)spinEditYllCorner.Value;
            m_cASCGRD.CellSize = (double)spinEditCellSize.Value;
            // The float cast keeps only about seven significant digits, so an offset such as
            // 1234.56789 is stored as roughly 1234.568.
            m_cASCGRD.ZOffset = (float)spinEditZOffset.Value;
            m_cASCGRD.ZScale = (float)spinEditZScale.Value;
            // The decimal-to-int cast truncates toward zero, so an entered 3.7 becomes 3 digits.
            m_cASCGRD.Accuracy = (int)spinEditAccuracy.Value;
            m_cASCGRD.ExportFileScale = (FileScale.Common.EFileScale)comboBoxEditFileScale.SelectedIndex;
            // DialogResult is set explicitly before Close so that a ShowDialog caller receives OK.
            base.DialogResult = DialogResult.OK;
            Close();
        }

        private void spinEditZScale_ValueChanged(object sender, EventArgs e)
        {
            // Skips the write-back while the form is loading, when the value comes from the
            // settings object itself.
            if (!m_nDoBlockEvents)
            {
                // This is the only setting written before OK, and nothing in this form reverts it
                // if the dialog is cancelled.
                m_cASCGRD.ZScale = (float)spinEditZScale.Value;
                ShowZScaleRange();
            }
        }

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each HelpRequested handler shows its own resource string in a popup at the current
            // mouse position.
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void checkEditUppercaseHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditUppercaseHeader, Resources.zFormExport_ContextHelp_HeaderUpperCase, Cursor.Position);
        }

        private void spinEditXllCorner_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditXllCorner, Resources.zFormExportImport_ContextHelp_XCorner, Cursor.Position);
        }

        private void spinEditYllCorner_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditYllCorner, Resources.zFormExportImport_ContextHelp_YCorner, Cursor.Position);
        }

        private void spinEditCellSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditCellSize, Resources.zFormExport_ContextHelp_CellSize, Cursor.Position);
        }

        private void spinEditZOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditZOffset, Resources.zFormExport_ContextHelp_ZOffset, Cursor.Position);
        }

        private void spinEditZScale_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditZScale, Resources.zFormExport_ContextHelp_ZScale, Cursor.Position);
        }

        private void spinEditAccuracy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditAccuracy, Resources.zFormExport_ContextHelp_Accuracy, Cursor.Position);
        }

        private void comboBoxEditFileScale_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        private void ShowZScaleRange()
        {
            // Multiplying by 100 and dividing by 100 returns ZScale itself. For example, a Z scale
            // of 250 gives 250.
            float fZScalePercent = 100f * (m_cASCGRD.ZScale / 100f);
            // The format "0.0###" shows at least one and at most four decimals, so 250 displays as
            // "250.0" and 1.23456 as "1.2346".
            labelControlZScaleRange.Text = "% = " + Resources.z_altituderange + ": " + fZScalePercent.ToString("0.0###");
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the form does not dispose the settings
            // object or the Datamap.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and attaches the handlers, including the Z scale
        /// ValueChanged, OK Click and form Shown handlers that the rest of the form depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditFileScale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileScale = new DevExpress.XtraEditors.LabelControl();
            this.spinEditZOffset = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCellSize = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCellSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlYcellCorner = new DevExpress.XtraEditors.LabelControl();
            this.spinEditYllCorner = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlXcellCorner = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAccuracy = new DevExpress.XtraEditors.LabelControl();
            this.labelControlZScaleRange = new DevExpress.XtraEditors.LabelControl();
            this.spinEditXllCorner = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditUppercaseHeader = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlAccuracyDigits = new DevExpress.XtraEditors.LabelControl();
            this.labelControlZOffset = new DevExpress.XtraEditors.LabelControl();
            this.spinEditZScale = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditAccuracy = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlZScale = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCellSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYllCorner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXllCorner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUppercaseHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAccuracy.Properties)).BeginInit();
            this.SuspendLayout();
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
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.comboBoxEditFileScale);
            this.groupControlSettings.Controls.Add(this.labelControlFileScale);
            this.groupControlSettings.Controls.Add(this.spinEditZOffset);
            this.groupControlSettings.Controls.Add(this.labelControlCellSize);
            this.groupControlSettings.Controls.Add(this.spinEditCellSize);
            this.groupControlSettings.Controls.Add(this.labelControlYcellCorner);
            this.groupControlSettings.Controls.Add(this.spinEditYllCorner);
            this.groupControlSettings.Controls.Add(this.labelControlXcellCorner);
            this.groupControlSettings.Controls.Add(this.labelControlAccuracy);
            this.groupControlSettings.Controls.Add(this.labelControlZScaleRange);
            this.groupControlSettings.Controls.Add(this.spinEditXllCorner);
            this.groupControlSettings.Controls.Add(this.checkEditUppercaseHeader);
            this.groupControlSettings.Controls.Add(this.labelControlAccuracyDigits);
            this.groupControlSettings.Controls.Add(this.labelControlZOffset);
            this.groupControlSettings.Controls.Add(this.spinEditZScale);
            this.groupControlSettings.Controls.Add(this.spinEditAccuracy);
            this.groupControlSettings.Controls.Add(this.labelControlZScale);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // comboBoxEditFileScale
            // 
            this.comboBoxEditFileScale.Location = new System.Drawing.Point(100, 213);
            this.comboBoxEditFileScale.Name = "comboBoxEditFileScale";
            this.comboBoxEditFileScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFileScale.Size = new System.Drawing.Size(115, 20);
            this.comboBoxEditFileScale.TabIndex = 16;
            this.comboBoxEditFileScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFileScale_HelpRequested);
            // 
            // labelControlFileScale
            // 
            this.labelControlFileScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFileScale.Location = new System.Drawing.Point(14, 215);
            this.labelControlFileScale.Name = "labelControlFileScale";
            this.labelControlFileScale.Size = new System.Drawing.Size(80, 15);
            this.labelControlFileScale.TabIndex = 15;
            this.labelControlFileScale.Text = "File Scale:";
            // 
            // spinEditZOffset
            // 
            this.spinEditZOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditZOffset.Location = new System.Drawing.Point(100, 135);
            this.spinEditZOffset.Name = "spinEditZOffset";
            this.spinEditZOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditZOffset.Size = new System.Drawing.Size(81, 20);
            this.spinEditZOffset.TabIndex = 8;
            this.spinEditZOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditZOffset_HelpRequested);
            // 
            // labelControlCellSize
            // 
            this.labelControlCellSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCellSize.Location = new System.Drawing.Point(14, 111);
            this.labelControlCellSize.Name = "labelControlCellSize";
            this.labelControlCellSize.Size = new System.Drawing.Size(80, 15);
            this.labelControlCellSize.TabIndex = 5;
            this.labelControlCellSize.Text = "Cell size:";
            // 
            // spinEditCellSize
            // 
            this.spinEditCellSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCellSize.Location = new System.Drawing.Point(100, 109);
            this.spinEditCellSize.Name = "spinEditCellSize";
            this.spinEditCellSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCellSize.Size = new System.Drawing.Size(81, 20);
            this.spinEditCellSize.TabIndex = 6;
            this.spinEditCellSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCellSize_HelpRequested);
            // 
            // labelControlYcellCorner
            // 
            this.labelControlYcellCorner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlYcellCorner.Location = new System.Drawing.Point(14, 85);
            this.labelControlYcellCorner.Name = "labelControlYcellCorner";
            this.labelControlYcellCorner.Size = new System.Drawing.Size(80, 15);
            this.labelControlYcellCorner.TabIndex = 3;
            this.labelControlYcellCorner.Text = "Y cell corner:";
            // 
            // spinEditYllCorner
            // 
            this.spinEditYllCorner.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditYllCorner.Location = new System.Drawing.Point(100, 83);
            this.spinEditYllCorner.Name = "spinEditYllCorner";
            this.spinEditYllCorner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditYllCorner.Size = new System.Drawing.Size(81, 20);
            this.spinEditYllCorner.TabIndex = 4;
            this.spinEditYllCorner.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditYllCorner_HelpRequested);
            // 
            // labelControlXcellCorner
            // 
            this.labelControlXcellCorner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlXcellCorner.Location = new System.Drawing.Point(14, 59);
            this.labelControlXcellCorner.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
            this.labelControlXcellCorner.Name = "labelControlXcellCorner";
            this.labelControlXcellCorner.Size = new System.Drawing.Size(80, 15);
            this.labelControlXcellCorner.TabIndex = 1;
            this.labelControlXcellCorner.Text = "X cell corner:";
            // 
            // labelControlAccuracy
            // 
            this.labelControlAccuracy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlAccuracy.Location = new System.Drawing.Point(14, 189);
            this.labelControlAccuracy.Name = "labelControlAccuracy";
            this.labelControlAccuracy.Size = new System.Drawing.Size(80, 15);
            this.labelControlAccuracy.TabIndex = 12;
            this.labelControlAccuracy.Text = "Accuracy:";
            // 
            // labelControlZScaleRange
            // 
            this.labelControlZScaleRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlZScaleRange.Location = new System.Drawing.Point(187, 163);
            this.labelControlZScaleRange.Name = "labelControlZScaleRange";
            this.labelControlZScaleRange.Size = new System.Drawing.Size(179, 15);
            this.labelControlZScaleRange.TabIndex = 11;
            this.labelControlZScaleRange.Text = "% = range";
            // 
            // spinEditXllCorner
            // 
            this.spinEditXllCorner.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditXllCorner.Location = new System.Drawing.Point(100, 57);
            this.spinEditXllCorner.Name = "spinEditXllCorner";
            this.spinEditXllCorner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditXllCorner.Size = new System.Drawing.Size(81, 20);
            this.spinEditXllCorner.TabIndex = 2;
            this.spinEditXllCorner.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditXllCorner_HelpRequested);
            // 
            // checkEditUppercaseHeader
            // 
            this.checkEditUppercaseHeader.Location = new System.Drawing.Point(14, 31);
            this.checkEditUppercaseHeader.Name = "checkEditUppercaseHeader";
            this.checkEditUppercaseHeader.Properties.Caption = "Uppercase header names";
            this.checkEditUppercaseHeader.Size = new System.Drawing.Size(150, 20);
            this.checkEditUppercaseHeader.TabIndex = 0;
            this.checkEditUppercaseHeader.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditUppercaseHeader_HelpRequested);
            // 
            // labelControlAccuracyDigits
            // 
            this.labelControlAccuracyDigits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlAccuracyDigits.Location = new System.Drawing.Point(187, 189);
            this.labelControlAccuracyDigits.Name = "labelControlAccuracyDigits";
            this.labelControlAccuracyDigits.Size = new System.Drawing.Size(79, 15);
            this.labelControlAccuracyDigits.TabIndex = 14;
            this.labelControlAccuracyDigits.Text = "decimal digits";
            // 
            // labelControlZOffset
            // 
            this.labelControlZOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlZOffset.Location = new System.Drawing.Point(14, 137);
            this.labelControlZOffset.Name = "labelControlZOffset";
            this.labelControlZOffset.Size = new System.Drawing.Size(80, 15);
            this.labelControlZOffset.TabIndex = 7;
            this.labelControlZOffset.Text = "Z offset:";
            // 
            // spinEditZScale
            // 
            this.spinEditZScale.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditZScale.Location = new System.Drawing.Point(100, 161);
            this.spinEditZScale.Name = "spinEditZScale";
            this.spinEditZScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditZScale.Size = new System.Drawing.Size(81, 20);
            this.spinEditZScale.TabIndex = 10;
            this.spinEditZScale.ValueChanged += new System.EventHandler(spinEditZScale_ValueChanged);
            this.spinEditZScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditZScale_HelpRequested);
            // 
            // spinEditAccuracy
            // 
            this.spinEditAccuracy.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditAccuracy.Location = new System.Drawing.Point(100, 187);
            this.spinEditAccuracy.Name = "spinEditAccuracy";
            this.spinEditAccuracy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAccuracy.Size = new System.Drawing.Size(81, 20);
            this.spinEditAccuracy.TabIndex = 13;
            this.spinEditAccuracy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditAccuracy_HelpRequested);
            // 
            // labelControlZScale
            // 
            this.labelControlZScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlZScale.Location = new System.Drawing.Point(14, 163);
            this.labelControlZScale.Name = "labelControlZScale";
            this.labelControlZScale.Size = new System.Drawing.Size(80, 15);
            this.labelControlZScale.TabIndex = 9;
            this.labelControlZScale.Text = "Z scale:";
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
            this.simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // xformExportASCGRD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformExportASCGRD";
            this.Text = "Export ESRI ASCII DEM";
            this.Shown += new System.EventHandler(xformExportASCGRD_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCellSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYllCorner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXllCorner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUppercaseHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAccuracy.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
