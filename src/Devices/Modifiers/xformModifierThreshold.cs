/*
 * Edits a threshold device's Threshold, Direction and Level in a dialog, with a live preview in an
 * OpenGL panel. All edits go to a local working copy, and the caller's device changes only when OK
 * is pressed. The caller must set the source device before the form loads. Each control change
 * writes into the local copy and calls DrawPreview, which runs the device on a BackgroundWorker; a
 * request made while a build is running is saved as one pending rebuild. m_nDoBlockEvents makes
 * the handlers ignore changes made by code, so a paired track bar and spin edit do not feed each
 * other.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using QUAMERA.HMES.WinForms.Preview;

using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers {
    /// <summary>
    /// Allows the user to adjust a ThresholdDevice's properties.  Has a standard OK, Cancel, Copy,
    /// Paste, Reset and Default Button.  Reading/Writing properties are done by using direct control manipulation.  
    /// Building is done asynchroniously via a BackgroundWorker object.
    /// </summary>
    internal class xformModifierThreshold : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// The caller's device. It is only read until OK copies the local device into it, or Reset
        /// copies it back into the local one.
        /// </summary>
        private ThresholdDevice m_cThresholdDeviceSource;
        /// <summary>
        /// Working copy that every control edits and every preview build executes.
        /// </summary>
        private ThresholdDevice m_cThresholdDeviceLocal = new ThresholdDevice();

        /// <summary>
        /// True while code itself sets control values. The track bar and spin edit handlers then
        /// return at once, so a change made by code neither writes back nor starts another preview.
        /// </summary>
        private bool m_nDoBlockEvents;
        private xUCViewportControl m_cViewportControl;
        private System.ComponentModel.IContainer components;

        // For safe multi-threading
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when a preview is asked for during a build. RunWorkerCompleted clears it and starts
        /// one more build, so several quick edits lead to a single rebuild that uses the latest
        /// values.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        private xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.LabelControl labelControlThreshold;
        private DevExpress.XtraEditors.SpinEdit spinEditThreshold;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlThreshold;
        private DevExpress.XtraEditors.LabelControl labelControlLevel;
        private DevExpress.XtraEditors.SpinEdit spinEditLevel;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLevel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDirection;
        private DevExpress.XtraEditors.LabelControl labelControlDirection;

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public xformModifierThreshold() {
            InitializeComponent();
            // Runs after InitializeComponent because it configures the controls that call creates.
            InitializeFormContent();
        }
        private void InitializeFormContent() {

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            TrackBarControlx.MinimumMaximum(trackBarControlThreshold, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlThreshold);
            TrackBarControlx.TickFrequency(trackBarControlThreshold);

            SpinEditx.MinimumMaximum(spinEditThreshold, 0, 100);
            SpinEditx.FiringModeDelay(spinEditThreshold);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditThreshold);

            ComboBoxEditx.DisableTextEditor(comboBoxEditDirection);
            // The selected index is later cast straight to Threshold.EDirection, so DirectionList
            // must list the directions in enum order.
            ComboBoxEditx.AddRange(comboBoxEditDirection, Threshold.DirectionList);
            ComboBoxEditx.SelectIndexZero(comboBoxEditDirection);

            TrackBarControlx.MinimumMaximum(trackBarControlLevel, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlLevel);
            TrackBarControlx.TickFrequency(trackBarControlLevel);

            DevExpressx.SpinEditx.MinimumMaximum(spinEditLevel, 0, 100);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditLevel);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditLevel);

            // Instantiate bgw
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            // The worker is passed to the device's Execute; reporting progress through it needs
            // this flag, since ReportProgress throws InvalidOperationException without it.
            m_backgroundWorker.WorkerReportsProgress = true;
            // A running build always runs to the end; newer requests wait through
            // m_nIsBackgroundWorkerRunPending instead.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// External - Set a reference to the source Device to modify.
        /// </summary>
        public ThresholdDevice dlgThresholdDevice {
            // Must be set before the form loads, because Load closes the form when it is null.
            set { m_cThresholdDeviceSource = value; }
        }
        /// <summary>
        /// External - Set a reference to the Editor's Viewport object.
        /// </summary>
        public xUCViewportControl dlgEditorViewportControl {
            set { m_cViewportControl = value; }
        }
        /// <summary>
        /// Checks the source, sets up the preview with the source datamap in original-and-modified
        /// mode and with the source colorset, then loads the local copy and the controls. Events
        /// stay blocked the whole time, so the first build starts in Shown and not here.
        /// </summary>
        private void xformModifierThreshold_Load(object sender, EventArgs e) {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // A missing source, colorset or datamap makes the form close before the preview is set
            // up.
            if (m_cThresholdDeviceSource == null) {
                
                this.Close();
                return;
            }
            if(m_cThresholdDeviceSource.Colorset == null) { this.Close(); return; }
            if (Datamap.IsNullOrEmpty(m_cThresholdDeviceSource.Datamap)) { this.Close(); return; }

            // Initialize any Preview Data
            xucPreviewOpenGLMain.Initialize(m_cThresholdDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(false);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);

            xucPreviewOpenGLMain.SetThreadsCaption(m_cThresholdDeviceSource.SIMDCount, m_cThresholdDeviceSource.ThreadCount);

            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(
                PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
                PreviewOpenGLPanel.EViewMode.Perspective,
                m_cThresholdDeviceSource.Datamap
                );
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(
                m_cThresholdDeviceSource.Colorset.Name,
                m_cThresholdDeviceSource.Colorset.IsAutoRange
                );

            ResetForm();            // First make a copy of the Source Device (has the form's values).
            // The controls are filled from the local copy only after ResetForm, so they show the
            // source's values.
            SetControlsToProperties();

            m_nDoBlockEvents = false;

        }
        /// <summary>
        /// The first preview build starts here, once Load has prepared the panel.
        /// </summary>
        private void xformModifierThreshold_Shown(object sender, EventArgs e) {
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// While a build runs, the worker is still using the preview panel and the local device.
        /// RunWorkerCompleted re-enables the buttons once it ends.
        /// </summary>
        private void xformModifierThreshold_FormClosing(object sender, FormClosingEventArgs e) {
            // Prevent if background worker is active.
            if(m_nIsBackgroundWorkerBusy) {
                e.Cancel = true;
                return;
            }
        }
        private void xformModifierThreshold_FormClosed(object sender, FormClosedEventArgs e) {
            // FormClosing has already refused to close during a build, so the worker is idle when
            // it is disposed.
            m_backgroundWorker.Dispose();
        }
        /// <summary>
        /// Events stay blocked from here on, since the form closes right after the copy.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e) {
            m_nDoBlockEvents = true;
            
            // Threshold and Level are read from the spin edits, which keep the fractions the track
            // bars drop.
            GetPropertiesFromControls();

            m_cThresholdDeviceSource.Copy(m_cThresholdDeviceLocal);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void simpleButtonCopy_Click(object sender, EventArgs e) {
            m_nDoBlockEvents = true;

            // The local copy already holds every control edit, so the clipboard gets what the form
            // shows.
            m_cThresholdDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }
        private void simpleButtonPaste_Click(object sender, EventArgs e) {
            m_nDoBlockEvents = true;

            // The local values are replaced first, then the controls are refilled with events
            // blocked, and one preview is started explicitly.
            m_cThresholdDeviceLocal.FromClipboard();
            SetControlsToProperties();

            DrawPreview();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonReset_Click(object sender, EventArgs e) {
            m_nDoBlockEvents = true;

            // Drops all edits by copying the source into the local device again.
            ResetForm();
            SetControlsToProperties();

            DrawPreview();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonDefault_Click(object sender, EventArgs e) {
            m_nDoBlockEvents = true;

            // Only the local copy takes the defaults; the source is untouched until OK.
            m_cThresholdDeviceLocal.Default();
            SetControlsToProperties();

            DrawPreview();
            m_nDoBlockEvents = false;
        }
        private void trackBarControlThreshold_ValueChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }
            // The flag keeps the spin edit update below from re-entering
            // spinEditThreshold_ValueChanged. Dragging to 40 sets Threshold to 40 and the spin
            // edit to 40, and starts one preview.
            m_nDoBlockEvents = true;

            m_cThresholdDeviceLocal.Threshold = trackBarControlThreshold.Value;
            spinEditThreshold.Value = trackBarControlThreshold.Value;

            DrawPreview();
            m_nDoBlockEvents = false;
        }
        private void spinEditThreshold_ValueChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // The device keeps the spin edit's value, as OK does when it reads the controls; the
            // track bar takes its whole part.
            m_cThresholdDeviceLocal.Threshold = (float)spinEditThreshold.Value;
            trackBarControlThreshold.Value = (int)spinEditThreshold.Value;

            DrawPreview();
            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// This handler does not check m_nDoBlockEvents. When SetControlsToProperties changes the
        /// index, it also updates the local direction and calls DrawPreview. A later DrawPreview
        /// call in the same handler then finds the worker busy and only marks a pending rebuild.
        /// </summary>
        private void comboBoxEditDirection_SelectedIndexChanged(object sender, EventArgs e) {
            // The index is cast to EDirection directly, which relies on the combo order set up
            // from DirectionList.
            m_cThresholdDeviceLocal.Direction = (Threshold.EDirection)comboBoxEditDirection.SelectedIndex;
            DrawPreview();
        }
        private void trackBarControlLevel_ValueChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cThresholdDeviceLocal.Level = trackBarControlLevel.Value;
            spinEditLevel.Value = trackBarControlLevel.Value;

            DrawPreview();
            m_nDoBlockEvents = false;
        }
        private void spinEditLevel_ValueChanged(object sender, EventArgs e) {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cThresholdDeviceLocal.Level = (float)spinEditLevel.Value;
            // The cast to int truncates. A spin value of 37.6 leaves Level at 37.6 while the track
            // bar shows 37.
            trackBarControlLevel.Value = (int)spinEditLevel.Value;

            DrawPreview();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // Each help handler shows a popup with resource text at the cursor. A track bar and
            // its spin edit share one text.
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }
        private void trackBarControlThreshold_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(trackBarControlThreshold, Resources.zFormModifierThreshold_ContextHelp_Threshold, Cursor.Position);
        }
        private void spinEditThreshold_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(spinEditThreshold, Resources.zFormModifierThreshold_ContextHelp_Threshold, Cursor.Position);
        }
        private void comboBoxEditDirection_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(comboBoxEditDirection, Resources.zFormModifierThreshold_ContextHelp_Direction, Cursor.Position);
        }
        private void trackBarControlLevel_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(trackBarControlLevel, Resources.zFormModifierThreshold_ContextHelp_Level, Cursor.Position);
        }
        private void spinEditLevel_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowPopup(spinEditLevel, Resources.zFormModifierThreshold_ContextHelp_Level, Cursor.Position);
        }

        private void ResetForm() {
            // Copy fills the object it is called on from its argument, so here the local copy
            // takes the source values; OK uses the same call the other way round. The source is
            // non-null because Load has checked it.
            m_cThresholdDeviceLocal.Copy(m_cThresholdDeviceSource);
        }
        /// <summary>
        /// The track bars get the truncated whole part and the spin edits the exact value. Callers
        /// block events so the track bar and spin edit handlers do not echo these assignments.
        /// </summary>
        private void SetControlsToProperties() {

            trackBarControlThreshold.Value = (int)m_cThresholdDeviceLocal.Threshold;
            spinEditThreshold.Value = (decimal)m_cThresholdDeviceLocal.Threshold;
            comboBoxEditDirection.SelectedIndex = (int)m_cThresholdDeviceLocal.Direction;
            trackBarControlLevel.Value = (int)m_cThresholdDeviceLocal.Level;
            spinEditLevel.Value = (decimal)m_cThresholdDeviceLocal.Level;

        }
        /// <summary>
        /// This is the reverse of SetControlsToProperties and takes Threshold and Level from the
        /// spin edits rather than the track bars.
        /// </summary>
        private void GetPropertiesFromControls() {

            m_cThresholdDeviceLocal.Threshold = (float)spinEditThreshold.Value;
            m_cThresholdDeviceLocal.Direction = (Threshold.EDirection)comboBoxEditDirection.SelectedIndex;
            m_cThresholdDeviceLocal.Level = (float)spinEditLevel.Value;

        }

        // Preview *************************************************************************************************
        /// <summary>
        /// Starts a background build of the preview, or marks a rebuild as pending if one is already running.
        /// </summary>
        private void DrawPreview() {
            // With no valid panel, nothing is built and no pending rebuild is recorded.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid) { return; }
            // Only one build runs at a time. Any number of requests during it fold into this
            // single flag.
            if (m_nIsBackgroundWorkerBusy) { m_nIsBackgroundWorkerRunPending = true; }
            else {
                // OK, Cancel and the close button are disabled so the result cannot be applied or
                // the form closed mid-build; RunWorkerCompleted enables them again.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);

                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // Busy is set on the UI thread before RunWorkerAsync. A second request before the
                // worker starts is therefore queued instead of calling RunWorkerAsync again, which
                // throws while the worker is busy.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
        }
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {

            // Runs on the worker thread. If the panel lock cannot be taken, the result is false
            // and the completion handler skips the 3D refresh.
            if(xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock()) {

                // Copy the original Datamap's height values to the working Datamap, then modify it.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified()) {

                    // Execute receives the worker so that progress it reports reaches
                    // progressBarControlBuild through ProgressChanged.
                    m_cThresholdDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
                }
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                // Rendering happens after the lock is released, and only when the lock was
                // obtained.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();    // Render data to texture.

                e.Result = true;
            }
            else { e.Result = false; }
        }
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // Runs on the thread that started the worker, here the UI thread, so the progress bar
            // can be set directly.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {

            // The && skips reading e.Result when Error is set, since reading Result after an
            // exception throws.
            if (e.Error == null && (bool)e.Result) { xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D(); }

            int milliseconds = m_cThresholdDeviceLocal.ExecuteTime;
            // The measured time and the sizes of the source datamap and the preview datamap go to
            // DateTimex.EstimatedMilliseconds for the displayed estimate.
            int estimatedMilliseconds = DateTimex.EstimatedMilliseconds(
                m_cThresholdDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, milliseconds);

            xucPreviewOpenGLMain.SetTimeToBuild(milliseconds);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(estimatedMilliseconds);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;

            // Busy must be cleared before the pending check, or the DrawPreview call below would
            // just mark another pending rebuild instead of starting one.
            m_nIsBackgroundWorkerBusy = false;          // Thread has ended.

            if (m_nIsBackgroundWorkerRunPending) {      // Previous thread has ended.  Start a new thread.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
        protected override bool SupportAdvancedTitlePainting {
            get { return false; }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and places the controls and wires every Click, ValueChanged,
        /// SelectedIndexChanged, HelpRequested and form lifecycle handler used above. Ranges, the
        /// combo items and the worker are set afterwards in InitializeFormContent.
        /// </summary>
        private void InitializeComponent()
        {
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            labelControlThreshold = new DevExpress.XtraEditors.LabelControl();
            spinEditThreshold = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlThreshold = new DevExpress.XtraEditors.TrackBarControl();
            labelControlLevel = new DevExpress.XtraEditors.LabelControl();
            spinEditLevel = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlLevel = new DevExpress.XtraEditors.TrackBarControl();
            comboBoxEditDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlDirection = new DevExpress.XtraEditors.LabelControl();
            xucPreviewOpenGLMain = new xUCPreviewOpenGL();
            ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditThreshold.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlThreshold).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlThreshold.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLevel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLevel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLevel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditDirection.Properties).BeginInit();
            SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
            // 
            // progressBarControlBuild
            // 
            progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
            progressBarControlBuild.Name = "progressBarControlBuild";
            progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            progressBarControlBuild.TabIndex = 2;
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(1285, 151);
            simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 4;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += simpleButtonPaste_Click;
            simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(1285, 122);
            simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 3;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += simpleButtonCopy_Click;
            simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
            simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 6;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += simpleButtonDefault_Click;
            simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
            simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 5;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += simpleButtonReset_Click;
            simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
            // 
            // labelControlThreshold
            // 
            labelControlThreshold.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlThreshold.Location = new System.Drawing.Point(826, 22);
            labelControlThreshold.Margin = new Padding(15, 3, 3, 3);
            labelControlThreshold.Name = "labelControlThreshold";
            labelControlThreshold.Size = new System.Drawing.Size(60, 15);
            labelControlThreshold.TabIndex = 8;
            labelControlThreshold.Text = "Threshold:";
            // 
            // spinEditThreshold
            // 
            spinEditThreshold.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditThreshold.Location = new System.Drawing.Point(1168, 20);
            spinEditThreshold.Margin = new Padding(3, 3, 9, 3);
            spinEditThreshold.Name = "spinEditThreshold";
            spinEditThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditThreshold.Size = new System.Drawing.Size(79, 20);
            spinEditThreshold.TabIndex = 10;
            spinEditThreshold.ValueChanged += spinEditThreshold_ValueChanged;
            spinEditThreshold.HelpRequested += spinEditThreshold_HelpRequested;
            // 
            // trackBarControlThreshold
            // 
            trackBarControlThreshold.EditValue = null;
            trackBarControlThreshold.Location = new System.Drawing.Point(892, 20);
            trackBarControlThreshold.Name = "trackBarControlThreshold";
            trackBarControlThreshold.Properties.AutoSize = false;
            trackBarControlThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlThreshold.Size = new System.Drawing.Size(270, 23);
            trackBarControlThreshold.TabIndex = 9;
            trackBarControlThreshold.ValueChanged += trackBarControlThreshold_ValueChanged;
            trackBarControlThreshold.HelpRequested += trackBarControlThreshold_HelpRequested;
            // 
            // labelControlLevel
            // 
            labelControlLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLevel.Location = new System.Drawing.Point(826, 77);
            labelControlLevel.Margin = new Padding(9, 9, 3, 3);
            labelControlLevel.Name = "labelControlLevel";
            labelControlLevel.Size = new System.Drawing.Size(60, 15);
            labelControlLevel.TabIndex = 13;
            labelControlLevel.Text = "Level:";
            // 
            // spinEditLevel
            // 
            spinEditLevel.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLevel.Location = new System.Drawing.Point(1168, 75);
            spinEditLevel.Margin = new Padding(3, 3, 9, 3);
            spinEditLevel.Name = "spinEditLevel";
            spinEditLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditLevel.Size = new System.Drawing.Size(79, 20);
            spinEditLevel.TabIndex = 15;
            spinEditLevel.ValueChanged += spinEditLevel_ValueChanged;
            spinEditLevel.HelpRequested += spinEditLevel_HelpRequested;
            // 
            // trackBarControlLevel
            // 
            trackBarControlLevel.EditValue = null;
            trackBarControlLevel.Location = new System.Drawing.Point(892, 75);
            trackBarControlLevel.Name = "trackBarControlLevel";
            trackBarControlLevel.Properties.AutoSize = false;
            trackBarControlLevel.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLevel.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlLevel.Size = new System.Drawing.Size(270, 23);
            trackBarControlLevel.TabIndex = 14;
            trackBarControlLevel.ValueChanged += trackBarControlLevel_ValueChanged;
            trackBarControlLevel.HelpRequested += trackBarControlLevel_HelpRequested;
            // 
            // comboBoxEditDirection
            // 
            comboBoxEditDirection.Location = new System.Drawing.Point(892, 49);
            comboBoxEditDirection.Name = "comboBoxEditDirection";
            comboBoxEditDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditDirection.Size = new System.Drawing.Size(120, 20);
            comboBoxEditDirection.TabIndex = 12;
            comboBoxEditDirection.SelectedIndexChanged += comboBoxEditDirection_SelectedIndexChanged;
            comboBoxEditDirection.HelpRequested += comboBoxEditDirection_HelpRequested;
            // 
            // labelControlDirection
            // 
            labelControlDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlDirection.Location = new System.Drawing.Point(826, 51);
            labelControlDirection.Margin = new Padding(9, 9, 3, 3);
            labelControlDirection.Name = "labelControlDirection";
            labelControlDirection.Size = new System.Drawing.Size(60, 15);
            labelControlDirection.TabIndex = 11;
            labelControlDirection.Text = "Direction:";
            // 
            // xucPreviewOpenGLMain
            // 
            xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            xucPreviewOpenGLMain.TabIndex = 7;
            // 
            // xformModifierThreshold
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1378, 868);
            Controls.Add(labelControlLevel);
            Controls.Add(spinEditLevel);
            Controls.Add(simpleButtonDefault);
            Controls.Add(trackBarControlLevel);
            Controls.Add(simpleButtonReset);
            Controls.Add(comboBoxEditDirection);
            Controls.Add(simpleButtonPaste);
            Controls.Add(labelControlDirection);
            Controls.Add(simpleButtonCopy);
            Controls.Add(labelControlThreshold);
            Controls.Add(spinEditThreshold);
            Controls.Add(progressBarControlBuild);
            Controls.Add(trackBarControlThreshold);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(xucPreviewOpenGLMain);
            Name = "xformModifierThreshold";
            Text = "Threshold";
            FormClosing += xformModifierThreshold_FormClosing;
            FormClosed += xformModifierThreshold_FormClosed;
            Load += xformModifierThreshold_Load;
            Shown += xformModifierThreshold_Shown;
            ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditThreshold.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlThreshold.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlThreshold).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLevel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLevel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLevel).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditDirection.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
