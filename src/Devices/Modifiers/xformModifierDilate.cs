/*
 * Opens a dialog that edits the cell size and loop count of a dilate device and previews the
 * result on a background thread. The caller hands in the source device through the write-only
 * property, and Load closes the form at once if that device, its colorset or its datamap is
 * missing. Otherwise the values go into a local working device, which the paired trackbar and spin
 * edit controls edit. Only OK passes the local device to the source's Copy. A preview runs the
 * local device's Execute on the preview panel's modified datamap in a BackgroundWorker. A request
 * made while a run is busy is queued as one pending rerun, and the form refuses to close while a
 * run is active.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class xformModifierDilate : XtraForm
    {
        /// <summary>
        /// Working device that the controls edit and the preview runs; Reset, Default and Paste all
        /// change this object and never the source.
        /// </summary>
        private readonly DilateDevice m_cDilateDeviceLocal = new();
        private readonly BackgroundWorker m_backgroundWorker = new();
        /// <summary>
        /// Null until dlgDilateDevice is set; Load closes the form if it is still null, so later
        /// code dereferences it with the null-forgiving operator.
        /// </summary>
        private DilateDevice? m_cDilateDeviceSource;
        private bool m_nDoBlockEvents;                  // Controls.ValueChanged event ruse
        /// <summary>
        /// Set on the UI thread in DrawPreview and cleared in RunWorkerCompleted; FormClosing and
        /// DrawPreview both check it.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Holds at most one queued request, so any number of preview requests during a run
        /// collapse into a single rerun.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        private IContainer? components = null;
        private LabelControl labelControlCellSize;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonDefault;
        private SimpleButton simpleButtonReset;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonCopy;
        private TrackBarControl trackBarControlCellSize;
        private SpinEdit spinEditCellSize;
        private xUCPreviewDatamap xucPreviewBitmapMain;
        private SpinEdit spinEditLoopCount;
        private TrackBarControl trackBarControlLoopCount;
        private LabelControl labelControlLoopCount;
        private SimpleButton simpleButtonPreview;
        private ProgressBarControl progressBarControlBuild;
        #region Initialization
        public xformModifierDilate()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures controls that the designer code
            // creates.
            InitializeFormContent();
        }
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            // The ValueChanged handlers are already attached by the designer code, so the flag
            // keeps any event raised while the ranges are set from writing into the local device.
            m_nDoBlockEvents = true;
            // Form
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            // Cell size
            TrackBarControlx.MinimumMaximum(trackBarControlCellSize, 1, 20);
            TrackBarControlx.LargeChange(trackBarControlCellSize);
            TrackBarControlx.TickFrequency(trackBarControlCellSize);
            SpinEditx.MinimumMaximum(spinEditCellSize, 1, 20);
            SpinEditx.FiringModeDefault(spinEditCellSize);
            SpinEditx.MaskNumericDecimal(spinEditCellSize);
            // Loop count
            TrackBarControlx.MinimumMaximum(trackBarControlLoopCount, 0, 20);
            TrackBarControlx.LargeChange(trackBarControlLoopCount);
            TrackBarControlx.TickFrequency(trackBarControlLoopCount);
            SpinEditx.MinimumMaximum(spinEditLoopCount, 0, 20);
            SpinEditx.FiringModeDefault(spinEditLoopCount);
            SpinEditx.MaskNumericDecimal(spinEditLoopCount);
            // BackgroundWorker
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = true;
            // Without cancellation a started run always finishes, so the busy flag is the only
            // guard against closing mid-run.
            m_backgroundWorker.WorkerSupportsCancellation = false;
            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Write-only; it must be assigned before the form is shown, because Load reads it.
        /// </summary>
        public DilateDevice? dlgDilateDevice
        {
            set => m_cDilateDeviceSource = value;
        }
        #endregion
        #region Event handlers
        private void xformModifierDilate_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            // Input data
            if (m_cDilateDeviceSource == null)
            {
                Close();
                return;
            }
            if (m_cDilateDeviceSource.Colorset == null)
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cDilateDeviceSource.Datamap))
            {
                Close();
                return;
            }
            // Preview
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cDilateDeviceSource.Datamap!);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.DoShowToolStripRealTimeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cDilateDeviceSource.SIMDCount, m_cDilateDeviceSource.ThreadCount);
            // UI
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }
        private void xformModifierDilate_Shown(object sender, EventArgs e)
        {
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Cancels any close while a preview runs, since the worker's completion handler re-enables
        /// controls on this form and uses the worker disposed in FormClosed.
        /// </summary>
        private void xformModifierDilate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
                return;
            }
        }
        private void xformModifierDilate_FormClosed(object sender, FormClosedEventArgs e)
        {
            // BackgroundWorker
            m_backgroundWorker?.Dispose();
        }
        /// <summary>
        /// F5 takes the same path as the Preview button, including queuing when a run is already
        /// busy.
        /// </summary>
        private void xformModifierDilate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }
        #endregion
        #region Buttons
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Reads the spin edits one last time, so their values are what get committed to the
            // source.
            GetPropertiesFromControls();
            // Events stay blocked from here on because the form closes straight after.
            m_cDilateDeviceSource!.Copy(m_cDilateDeviceLocal);
            DialogResult = DialogResult.OK;
            Close();
        }
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            DrawPreview();
        }
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cDilateDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // After loading from the clipboard, the controls are refreshed while events are
            // blocked, so setting them doesn't write back into the local device.
            m_cDilateDeviceLocal.FromClipboard();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Discards every edit made since the dialog opened by copying the source into the
            // local device again.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cDilateDeviceLocal.Default();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }
        #endregion
        #region Controls.ValueChanged events
        /// <summary>
        /// Each handler sets the flag, updates the local device and mirrors the value into its
        /// partner, whose own handler then returns early. Example: dragging the trackbar to 7 sets
        /// CellSize to 7 and the spin edit to 7, and the spin edit handler sees the flag and stops,
        /// so there is no ping-pong.
        /// </summary>
        private void trackBarControlCellSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            m_cDilateDeviceLocal.CellSize = trackBarControlCellSize.Value;
            spinEditCellSize.Value = trackBarControlCellSize.Value;
            m_nDoBlockEvents = false;
        }
        private void spinEditCellSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            // The spin edit holds a decimal, so it is cast to int both for the device and for the
            // trackbar.
            m_cDilateDeviceLocal.CellSize = (int)spinEditCellSize.Value;
            trackBarControlCellSize.Value = (int)spinEditCellSize.Value;
            m_nDoBlockEvents = false;
        }
        private void trackBarControlLoopCount_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            m_cDilateDeviceLocal.LoopCount = trackBarControlLoopCount.Value;
            spinEditLoopCount.Value = trackBarControlLoopCount.Value;
            m_nDoBlockEvents = false;
        }
        private void spinEditLoopCount_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            m_cDilateDeviceLocal.LoopCount = (int)spinEditLoopCount.Value;
            trackBarControlLoopCount.Value = (int)spinEditLoopCount.Value;
            m_nDoBlockEvents = false;
        }
        #endregion
        #region Controls.HelpRequested events
        /// <summary>
        /// Each help handler shows a resource text at the cursor; a trackbar and its spin edit
        /// share one text.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }
        private void trackBarControlCellSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlCellSize, Resources.zFormModifierDilate_ContextHelp_CellSize, Cursor.Position);
        }
        private void spinEditCellSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditCellSize, Resources.zFormModifierDilate_ContextHelp_CellSize, Cursor.Position);
        }
        private void trackBarControlLoopCount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlLoopCount, Resources.zFormModifierDilate_ContextHelp_LoopCount, Cursor.Position);
        }
        private void spinEditLoopCount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLoopCount, Resources.zFormModifierDilate_ContextHelp_LoopCount, Cursor.Position);
        }
        #endregion
        /// <summary>
        /// Requires a non-null source, which Load ensures before the first call.
        /// </summary>
        private void ResetForm()
        {
            m_cDilateDeviceLocal.Copy(m_cDilateDeviceSource!);
        }
        /// <summary>
        /// Callers block events around this call; otherwise each assignment would raise
        /// ValueChanged and rewrite the local device from half-updated controls.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlCellSize.Value = m_cDilateDeviceLocal.CellSize;
            spinEditCellSize.Value = m_cDilateDeviceLocal.CellSize;
            trackBarControlLoopCount.Value = m_cDilateDeviceLocal.LoopCount;
            spinEditLoopCount.Value = m_cDilateDeviceLocal.LoopCount;
        }
        private void GetPropertiesFromControls()
        {
            m_cDilateDeviceLocal.CellSize = (int)spinEditCellSize.Value;
            m_cDilateDeviceLocal.LoopCount = (int)spinEditLoopCount.Value;
        }
        private void DrawPreview()
        {
            // BackgroundWorker.RunWorkerAsync throws if the worker is already busy, so the flag
            // decides between starting now and queuing.
            if (m_nIsBackgroundWorkerBusy == false)
            {
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                // OK, Cancel and the close button stay disabled until RunWorkerCompleted
                // re-enables them, so the result can't be committed or the form closed mid-run.
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }
        /// <summary>
        /// Runs on the worker thread. Execute runs only when the source datamap copies into the
        /// modified one, and it gets the worker so it can report progress. Draw and a true Result
        /// happen whatever the copy returns.
        /// </summary>
        private void backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
                m_cDilateDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            e.Result = true;
        }
        private void backgroundWorker_ProgressChanged(object? sender, ProgressChangedEventArgs e)
        {
            // Progress reports arrive here from Execute and drive the build progress bar.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }
        private void backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            // The short-circuit matters: reading Result after an error would throw, so the panel
            // refreshes only after a clean run.
            if (e.Error == null && (bool)e.Result!)
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            int nTime = m_cDilateDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(nTime);
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;
            // Busy is cleared before the pending check, so the DrawPreview call below passes its
            // idle test. Example: three F5 presses during one run leave pending true once, and
            // exactly one more run starts with the current values.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the worker is disposed separately in
            // FormClosed.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-generated layout that also attaches every event handler, which is why
        /// InitializeFormContent and Load block events while they set values.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlCellSize = new LabelControl();
            simpleButtonCancel = new SimpleButton();
            simpleButtonOK = new SimpleButton();
            simpleButtonDefault = new SimpleButton();
            simpleButtonReset = new SimpleButton();
            simpleButtonPaste = new SimpleButton();
            simpleButtonCopy = new SimpleButton();
            trackBarControlCellSize = new TrackBarControl();
            spinEditCellSize = new SpinEdit();
            xucPreviewBitmapMain = new xUCPreviewDatamap();
            spinEditLoopCount = new SpinEdit();
            trackBarControlLoopCount = new TrackBarControl();
            labelControlLoopCount = new LabelControl();
            simpleButtonPreview = new SimpleButton();
            progressBarControlBuild = new ProgressBarControl();
            ((ISupportInitialize)trackBarControlCellSize).BeginInit();
            ((ISupportInitialize)trackBarControlCellSize.Properties).BeginInit();
            ((ISupportInitialize)spinEditCellSize.Properties).BeginInit();
            ((ISupportInitialize)spinEditLoopCount.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlLoopCount).BeginInit();
            ((ISupportInitialize)trackBarControlLoopCount.Properties).BeginInit();
            ((ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
            SuspendLayout();
            // labelControlCellSize
            labelControlCellSize.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlCellSize.Location = new Point(802, 22);
            labelControlCellSize.Margin = new Padding(15, 0, 3, 0);
            labelControlCellSize.Name = "labelControlCellSize";
            labelControlCellSize.Size = new Size(65, 15);
            labelControlCellSize.TabIndex = 9;
            labelControlCellSize.Text = "Cell size:";
            // simpleButtonCancel
            simpleButtonCancel.Location = new Point(1285, 47);
            simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
            // simpleButtonOK
            simpleButtonOK.Location = new Point(1285, 18);
            simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
            // simpleButtonDefault
            simpleButtonDefault.Location = new Point(1285, 265);
            simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new Size(75, 23);
            simpleButtonDefault.TabIndex = 7;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += simpleButtonDefault_Click;
            simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
            // simpleButtonReset
            simpleButtonReset.Location = new Point(1285, 236);
            simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new Size(75, 23);
            simpleButtonReset.TabIndex = 6;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += simpleButtonReset_Click;
            simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
            // simpleButtonPaste
            simpleButtonPaste.Location = new Point(1285, 195);
            simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new Size(75, 23);
            simpleButtonPaste.TabIndex = 5;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += simpleButtonPaste_Click;
            simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
            // simpleButtonCopy
            simpleButtonCopy.Location = new Point(1285, 166);
            simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new Size(75, 23);
            simpleButtonCopy.TabIndex = 4;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += simpleButtonCopy_Click;
            simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
            // trackBarControlCellSize
            trackBarControlCellSize.EditValue = null;
            trackBarControlCellSize.Location = new Point(873, 17);
            trackBarControlCellSize.Name = "trackBarControlCellSize";
            trackBarControlCellSize.Properties.AutoSize = false;
            trackBarControlCellSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlCellSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlCellSize.Size = new Size(294, 31);
            trackBarControlCellSize.TabIndex = 10;
            trackBarControlCellSize.ValueChanged += trackBarControlCellSize_ValueChanged;
            trackBarControlCellSize.HelpRequested += trackBarControlCellSize_HelpRequested;
            // spinEditCellSize
            spinEditCellSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditCellSize.Location = new Point(1173, 20);
            spinEditCellSize.Name = "spinEditCellSize";
            spinEditCellSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditCellSize.Size = new Size(79, 20);
            spinEditCellSize.TabIndex = 11;
            spinEditCellSize.ValueChanged += spinEditCellSize_ValueChanged;
            spinEditCellSize.HelpRequested += spinEditCellSize_HelpRequested;
            // xucPreviewBitmapMain
            xucPreviewBitmapMain.Location = new Point(12, 12);
            xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            xucPreviewBitmapMain.Size = new Size(772, 846);
            xucPreviewBitmapMain.TabIndex = 8;
            // spinEditLoopCount
            spinEditLoopCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLoopCount.Location = new Point(1173, 57);
            spinEditLoopCount.Name = "spinEditLoopCount";
            spinEditLoopCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditLoopCount.Size = new Size(79, 20);
            spinEditLoopCount.TabIndex = 14;
            spinEditLoopCount.ValueChanged += spinEditLoopCount_ValueChanged;
            spinEditLoopCount.HelpRequested += spinEditLoopCount_HelpRequested;
            // trackBarControlLoopCount
            trackBarControlLoopCount.EditValue = null;
            trackBarControlLoopCount.Location = new Point(873, 54);
            trackBarControlLoopCount.Name = "trackBarControlLoopCount";
            trackBarControlLoopCount.Properties.AutoSize = false;
            trackBarControlLoopCount.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLoopCount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlLoopCount.Size = new Size(294, 31);
            trackBarControlLoopCount.TabIndex = 13;
            trackBarControlLoopCount.ValueChanged += trackBarControlLoopCount_ValueChanged;
            trackBarControlLoopCount.HelpRequested += trackBarControlLoopCount_HelpRequested;
            // labelControlLoopCount
            labelControlLoopCount.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlLoopCount.Location = new Point(802, 59);
            labelControlLoopCount.Margin = new Padding(15, 0, 3, 0);
            labelControlLoopCount.Name = "labelControlLoopCount";
            labelControlLoopCount.Size = new Size(65, 15);
            labelControlLoopCount.TabIndex = 12;
            labelControlLoopCount.Text = "Loop count:";
            // simpleButtonPreview
            simpleButtonPreview.Location = new Point(1285, 91);
            simpleButtonPreview.Margin = new Padding(3, 18, 9, 3);
            simpleButtonPreview.Name = "simpleButtonPreview";
            simpleButtonPreview.Size = new Size(75, 23);
            simpleButtonPreview.TabIndex = 2;
            simpleButtonPreview.Text = "Preview";
            simpleButtonPreview.Click += simpleButtonPreview_Click;
            // progressBarControlBuild
            progressBarControlBuild.Location = new Point(1285, 120);
            progressBarControlBuild.Name = "progressBarControlBuild";
            progressBarControlBuild.Size = new Size(75, 13);
            progressBarControlBuild.TabIndex = 3;
            // xformModifierDilate
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1378, 868);
            Controls.Add(progressBarControlBuild);
            Controls.Add(simpleButtonPreview);
            Controls.Add(spinEditLoopCount);
            Controls.Add(trackBarControlLoopCount);
            Controls.Add(labelControlLoopCount);
            Controls.Add(xucPreviewBitmapMain);
            Controls.Add(spinEditCellSize);
            Controls.Add(trackBarControlCellSize);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(labelControlCellSize);
            Name = "xformModifierDilate";
            Text = "Dilate";
            FormClosing += xformModifierDilate_FormClosing;
            FormClosed += xformModifierDilate_FormClosed;
            Load += xformModifierDilate_Load;
            Shown += xformModifierDilate_Shown;
            KeyDown += xformModifierDilate_KeyDown;
            ((ISupportInitialize)trackBarControlCellSize.Properties).EndInit();
            ((ISupportInitialize)trackBarControlCellSize).EndInit();
            ((ISupportInitialize)spinEditCellSize.Properties).EndInit();
            ((ISupportInitialize)spinEditLoopCount.Properties).EndInit();
            ((ISupportInitialize)trackBarControlLoopCount.Properties).EndInit();
            ((ISupportInitialize)trackBarControlLoopCount).EndInit();
            ((ISupportInitialize)progressBarControlBuild.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
