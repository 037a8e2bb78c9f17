/*
 * A modal dialog for editing the frequency, start, amplitude and offset of a sinewave shape device
 * while showing an OpenGL preview of its effect on the device's datamap. The caller assigns the
 * device through dlgSinewaveDevice before showing the form; Load checks that device and copies it
 * into a private working copy, and every edit, paste, reset or default is applied only to that
 * copy. Each change calls DrawPreview, which runs the working copy on a background worker against
 * the preview panel's modified datamap; changes made during a build set a pending flag so that one
 * more build follows. OK is the only path that copies the working values back into the caller's
 * device.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using QUAMERA.HMES.Devices.Generators.Shape;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;



namespace QUAMERA.HMES.Devices.Generators
{
    internal class xformShapeSinewave : XtraForm
    {

        #region Private Members

        /// <summary>
        /// Caller's device, set through dlgSinewaveDevice; Load closes the form if it is null, has
        /// no colorset or has an empty datamap, and OK writes the edited values back into it.
        /// </summary>
        private SinewaveDevice m_cSinewaveDeviceSource = null;
        /// <summary>
        /// Working copy that the controls, the clipboard buttons and the preview builds all act on,
        /// so the caller's device stays unchanged until OK.
        /// </summary>
        private SinewaveDevice m_cSinewaveDeviceLocal = new SinewaveDevice();
        /// <summary>
        /// Re-entrancy guard: while true, the ValueChanged handlers return at once, so values set
        /// in code (mirroring a twin control, or filling controls from the device) do not start
        /// extra updates or preview builds.
        /// </summary>
        private bool m_nDoBlockEvents = false;

        private xUCViewportControl m_cViewportControl = null;
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set on the UI thread by DrawPreview and cleared in RunWorkerCompleted; while true,
        /// closing is refused and further preview requests are only recorded as pending.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy = false;
        /// <summary>
        /// Records that at least one preview was requested during a running build; however many
        /// requests come in, the completion handler starts just one rebuild.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending = false;

        private System.ComponentModel.IContainer components = null;
        private xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.LabelControl labelControlStart;
        private DevExpress.XtraEditors.LabelControl labelControlOffset;
        private DevExpress.XtraEditors.LabelControl labelControlAmplitude;
        private DevExpress.XtraEditors.LabelControl labelControlFrequency;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SpinEdit spinEditFrequency;
        private DevExpress.XtraEditors.SpinEdit spinEditAmplitude;
        private DevExpress.XtraEditors.SpinEdit spinEditStart;
        private DevExpress.XtraEditors.SpinEdit spinEditOffset;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFrequency;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlAmplitude;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlStart;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlOffset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;

        #endregion Private Members



        #region Public Interface

        // xformShapeSinewave()
        public xformShapeSinewave()
        {
            // InitializeComponent has to run first, because InitializeFormContent sets ranges and
            // options on the controls it creates.
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Write-only; it must be set before the form is shown, since Load reads it and closes the
        /// dialog when it is missing.
        /// </summary>
        public SinewaveDevice dlgSinewaveDevice
        {
            set { m_cSinewaveDeviceSource = value; }
        }

        public xUCViewportControl dlgEditorViewportControl
        {
            set { m_cViewportControl = value; }
        }

        #endregion Public Interface



        #region Event-Handling Methods

        // SupportAdvancedTitlePainting
        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }

        // xformShapeSinewave_Load()
        private void xformShapeSinewave_Load(object sender, System.EventArgs e)
        {
            // The busy cursor set here is restored in the Shown handler once the first preview has
            // been started.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            // Set before the checks, so the controls stay silent while the preview is set up and
            // SetControlsToProperties fills them.
            m_nDoBlockEvents = true;

            if (m_cSinewaveDeviceSource == null)
            {
                this.Close();
                return;
            }

            if (m_cSinewaveDeviceSource.Colorset == null)
            {
                this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cSinewaveDeviceSource.Datamap))
            {
                this.Close();
                return;
            }

            // Sets up the preview control with the source datamap; the panel then holds that
            // datamap as the original, and each build writes into its modified copy.
            this.xucPreviewOpenGLMain.Initialize(m_cSinewaveDeviceSource.Datamap);
            this.xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            this.xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            this.xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            this.xucPreviewOpenGLMain.SetThreadsCaption(m_cSinewaveDeviceSource.SIMDCount, m_cSinewaveDeviceSource.ThreadCount);

            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
                                                                    PreviewOpenGLPanel.EViewMode.Perspective,
                                                                    m_cSinewaveDeviceSource.Datamap);
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cSinewaveDeviceSource.Colorset.Name,
                                                                        m_cSinewaveDeviceSource.Colorset.IsAutoRange);
            // Order matters: ResetForm must fill the working copy from the source before
            // SetControlsToProperties reads it into the controls.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        // xformShapeSinewave_Shown()
        private void xformShapeSinewave_Shown(object sender, System.EventArgs e)
        {
            // Load does not build a preview, so the first build starts here, once the form is
            // visible.
            DrawPreview();

            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        // xformShapeSinewave_FormClosing
        private void xformShapeSinewave_FormClosing(object sender, FormClosingEventArgs e)
        {
            // BackgroundWorker cancellation is switched off, so a running build cannot be stopped;
            // closing is refused until RunWorkerCompleted clears the busy flag.
            if (m_nIsBackgroundWorkerBusy) e.Cancel = true;
        }

        // xformShapeSinewave_FormClosed
        private void xformShapeSinewave_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The worker is a field, not part of the designer's components container, so Dispose
            // does not reach it and it is released here.
            m_backgroundWorker.Dispose();
        }

        // simpleButtonOK_Click()
        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            // The guard is left set, because the form closes right after and no more control
            // events should be handled.
            m_nDoBlockEvents = true;
            // The spin edits are read because they are the controls GetPropertiesFromControls
            // uses; each ValueChanged handler already copies a value into its twin and into the
            // working copy.
            GetPropertiesFromControls();
            // Called on the source with the working copy as argument, the reverse of the call in
            // ResetForm.
            m_cSinewaveDeviceSource.Copy(m_cSinewaveDeviceLocal);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        // simpleButtonCopy_Click()
        private void simpleButtonCopy_Click(object sender, System.EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Only the working copy is placed on the clipboard, so unsaved edits can be copied
            // without pressing OK.
            m_cSinewaveDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        // simpleButtonPaste_Click()
        private void simpleButtonPaste_Click(object sender, System.EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Replaces the working values with the clipboard content, then pushes them to the
            // controls and rebuilds the preview under the guard.
            m_cSinewaveDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // simpleButtonReset_Click()
        private void simpleButtonReset_Click(object sender, System.EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Discards the edits by copying the caller's device into the working copy again.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // simpleButtonDefault_Click()
        private void simpleButtonDefault_Click(object sender, System.EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Lets the working copy reset itself to its defaults; the source device is not
            // touched.
            m_cSinewaveDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // trackBarControlFrequency_ValueChanged()
        private void trackBarControlFrequency_ValueChanged(object sender, System.EventArgs e)
        {
            // Pattern shared by the eight ValueChanged handlers: set the working value, copy it
            // into the twin control, then rebuild. For example, dragging to 250 sets Frequency to
            // 250 and the spin edit to 250; the spin edit's ValueChanged then fires but returns at
            // once because the guard is set.
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cSinewaveDeviceLocal.Frequency = trackBarControlFrequency.Value;
            spinEditFrequency.Value = trackBarControlFrequency.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // spinEditFrequency_ValueChanged()
        private void spinEditFrequency_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The decimal value is cast to int, which drops any fractional part, so 12.7 becomes
            // 12 for both the device and the track bar.
            m_cSinewaveDeviceLocal.Frequency = (int)spinEditFrequency.Value;
            trackBarControlFrequency.Value = (int)spinEditFrequency.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // trackBarControlStart_ValueChanged()
        private void trackBarControlStart_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cSinewaveDeviceLocal.Start = trackBarControlStart.Value;
            spinEditStart.Value = trackBarControlStart.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // spinEditStart_ValueChanged()
        private void spinEditStart_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cSinewaveDeviceLocal.Start = (int)spinEditStart.Value;
            trackBarControlStart.Value = (int)spinEditStart.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // trackBarControlAmplitude_ValueChanged()
        private void trackBarControlAmplitude_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cSinewaveDeviceLocal.Amplitude = trackBarControlAmplitude.Value;
            spinEditAmplitude.Value = trackBarControlAmplitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // spinEditAmplitude_ValueChanged()
        private void spinEditAmplitude_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cSinewaveDeviceLocal.Amplitude = (int)spinEditAmplitude.Value;
            trackBarControlAmplitude.Value = (int)spinEditAmplitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // trackBarControlOffset_ValueChanged()
        private void trackBarControlOffset_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cSinewaveDeviceLocal.Offset = trackBarControlOffset.Value;
            spinEditOffset.Value = trackBarControlOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // spinEditOffset_ValueChanged()
        private void spinEditOffset_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cSinewaveDeviceLocal.Offset = (int)spinEditOffset.Value;
            trackBarControlOffset.Value = (int)spinEditOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // simpleButtonOK_HelpRequested()
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each HelpRequested handler shows a resource string as a popup at the mouse position;
            // InitializeComponent wires one handler to each button, track bar and spin edit.
            Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
        }

        // simpleButtonCancel_HelpRequested()
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
        }

        // simpleButtonCopy_HelpRequested()
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
        }

        // simpleButtonPaste_HelpRequested()
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
        }

        // simpleButtonReset_HelpRequested()
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
        }

        // simpleButtonDefault_HelpRequested()
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
        }

        // trackBarControlFrequency_HelpRequested()
        private void trackBarControlFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlFrequency, Resources.zFormModifierBiasGainLevel_ContextHelp_Center, System.Windows.Forms.Cursor.Position);
        }

        // spinEditFrequency_HelpRequested()
        private void spinEditFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditFrequency, Resources.zFormModifierBiasGainLevel_ContextHelp_Center, System.Windows.Forms.Cursor.Position);
        }

        // trackBarControlStart_HelpRequested()
        private void trackBarControlStart_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlStart, Resources.zFormModifierBiasGainLevel_ContextHelp_Upper, System.Windows.Forms.Cursor.Position);
        }

        // spinEditStart_HelpRequested()
        private void spinEditStart_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditStart, Resources.zFormModifierBiasGainLevel_ContextHelp_Upper, System.Windows.Forms.Cursor.Position);
        }

        // trackBarControlAmplitude_HelpRequested()
        private void trackBarControlAmplitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlAmplitude, Resources.zFormModifierBiasGainLevel_ContextHelp_Lower, System.Windows.Forms.Cursor.Position);
        }

        // spinEditAmplitude_HelpRequested()
        private void spinEditAmplitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditAmplitude, Resources.zFormModifierBiasGainLevel_ContextHelp_Lower, System.Windows.Forms.Cursor.Position);
        }

        // trackBarControlOffset_HelpRequested()
        private void trackBarControlOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlOffset, Resources.zFormModifierBiasGainLevel_ContextHelp_Gain, System.Windows.Forms.Cursor.Position);
        }

        // spinEditOffset_HelpRequested()
        private void spinEditOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditOffset, Resources.zFormModifierBiasGainLevel_ContextHelp_Gain, System.Windows.Forms.Cursor.Position);
        }

        #endregion Event-Handling Methods



        #region Private Methods

        // InitializeFormContent()
        private void InitializeFormContent()
        {
            // Runs once, from the constructor; it configures the controls and hooks up the worker
            // events, so DrawPreview must not be called before it has finished.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);

            XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
            SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

            // Each track bar and its spin edit get the same bounds, so any value set in one
            // control also fits its twin: 0 to 1000, except Start, which is 0 to 200.
            TrackBarControlx.MinimumMaximum(this.trackBarControlFrequency, 0, 1000);
            TrackBarControlx.LargeChange(this.trackBarControlFrequency);
            TrackBarControlx.TickFrequency(this.trackBarControlFrequency);
            SpinEditx.MinimumMaximum(this.spinEditFrequency, 0, 1000);
            SpinEditx.FiringModeDefault(this.spinEditFrequency);
            SpinEditx.MaskNumericDecimal(this.spinEditFrequency);

            TrackBarControlx.MinimumMaximum(this.trackBarControlStart, 0, 200);
            TrackBarControlx.LargeChange(this.trackBarControlStart);
            TrackBarControlx.TickFrequency(this.trackBarControlStart);
            SpinEditx.MinimumMaximum(this.spinEditStart, 0, 200);
            SpinEditx.FiringModeDefault(this.spinEditStart);
            SpinEditx.MaskNumericDecimal(this.spinEditStart);

            TrackBarControlx.MinimumMaximum(this.trackBarControlAmplitude, 0, 1000);
            TrackBarControlx.LargeChange(this.trackBarControlAmplitude);
            TrackBarControlx.TickFrequency(this.trackBarControlAmplitude);
            SpinEditx.MinimumMaximum(this.spinEditAmplitude, 0, 1000);
            SpinEditx.FiringModeDefault(this.spinEditAmplitude);
            SpinEditx.MaskNumericDecimal(this.spinEditAmplitude);

            TrackBarControlx.MinimumMaximum(this.trackBarControlOffset, 0, 1000);
            TrackBarControlx.LargeChange(this.trackBarControlOffset);
            TrackBarControlx.TickFrequency(this.trackBarControlOffset);
            SpinEditx.MinimumMaximum(this.spinEditOffset, 0, 1000);
            SpinEditx.FiringModeDefault(this.spinEditOffset);
            SpinEditx.MaskNumericDecimal(this.spinEditOffset);

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // The handlers are attached once here; adding them again would make each build run,
            // and each completion fire, more than once.
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        // ResetForm()
        private void ResetForm()
        {
            // Called from Load and the Reset button; it refills the working copy from the caller's
            // device, dropping any changes.
            m_cSinewaveDeviceLocal.Copy(m_cSinewaveDeviceSource);
        }

        // SetControlsToProperties()
        // Assigns device properties to the control values.
        private void SetControlsToProperties()
        {
            trackBarControlFrequency.Value = m_cSinewaveDeviceLocal.Frequency;
            spinEditFrequency.Value = m_cSinewaveDeviceLocal.Frequency;

            trackBarControlStart.Value = m_cSinewaveDeviceLocal.Start;
            spinEditStart.Value = m_cSinewaveDeviceLocal.Start;

            trackBarControlAmplitude.Value = m_cSinewaveDeviceLocal.Amplitude;
            spinEditAmplitude.Value = m_cSinewaveDeviceLocal.Amplitude;

            trackBarControlOffset.Value = m_cSinewaveDeviceLocal.Offset;
            spinEditOffset.Value = m_cSinewaveDeviceLocal.Offset;
        }

        // GetPropertiesFromControls()
        // Retrieves control value properties and assigns them to similar devices properties.
        private void GetPropertiesFromControls()
        {
            m_cSinewaveDeviceLocal.Frequency = (int)spinEditFrequency.Value;
            m_cSinewaveDeviceLocal.Start = (int)spinEditStart.Value;
            m_cSinewaveDeviceLocal.Amplitude = (int)spinEditAmplitude.Value;
            m_cSinewaveDeviceLocal.Offset = (int)spinEditOffset.Value;
        }

        // DrawPreview()
        private void DrawPreview()
        {
            // If the panel is not valid, the request is dropped without being marked pending, so
            // nothing is rebuilt until the next change calls this method again.
            if (!this.xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid) return;

            if (!m_nIsBackgroundWorkerBusy)
            {
                // The busy flag is set before the worker starts. OK, Cancel and the window's close
                // button are disabled until RunWorkerCompleted turns them back on, so the dialog
                // cannot end during a build.
                m_nIsBackgroundWorkerBusy = true;
                this.simpleButtonOK.Enabled = false;
                this.simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                // Shows the building text in place of a time until the completion handler reports
                // the measured time.
                this.xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
                m_backgroundWorker.RunWorkerAsync();
                return;
            }

            // A build is already running: only a flag is set, and the completion handler starts
            // one rebuild with the latest working values. Three slider moves during one build lead
            // to one extra build, not three.
            m_nIsBackgroundWorkerRunPending = true;
        }

        // BackgroundWorker_DoWork()
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The panel's datamaps are changed only while its access
            // lock is held; if the lock cannot be taken, the result is false and no rendering is
            // done.
            if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // The modified datamap is reset from the original before each run, so the sinewave
                // is applied to fresh data and not on top of the previous build's output.
                if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    m_cSinewaveDeviceLocal.Execute(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }
                // The lock is released before RenderPreviewData is called, and the result is true
                // whenever the lock was taken, even if the copy failed and Execute was skipped.
                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                e.Result = true;
                return;
            }
            e.Result = false;
        }

        // BackgroundWorker_RunWorkerCompleted()
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is boxed by the worker and cast back here; the worker sets it on every
            // path that does not throw, so the cast is read only when no error was raised.
            if (e.Error == null && (bool)e.Result) this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();

            // Runs on the UI thread that started the worker. It takes the working copy's recorded
            // ExecuteTime for the preview datamap, and DateTimex.EstimatedMilliseconds uses it
            // with the sizes of the full source datamap and the preview datamap to produce the
            // estimated time.
            int nMillisecondsBase = m_cSinewaveDeviceLocal.ExecuteTime;
            int nMillisecondsEstimated = DateTimex.EstimatedMilliseconds(m_cSinewaveDeviceSource.Datamap.Size, this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nMillisecondsBase);
            this.xucPreviewOpenGLMain.SetTimeToBuild(nMillisecondsBase);
            this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nMillisecondsEstimated);

            // The altitude range is refreshed even when the build failed or the lock was not
            // taken.
            this.xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            this.simpleButtonOK.Enabled = true;
            this.simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            // The busy flag is cleared only after the buttons are enabled again, so the
            // DrawPreview call below can start a new build at once, and that call disables them
            // again.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                // The pending flag is cleared before DrawPreview, so requests made during the next
                // build set it again and are not lost.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
        #endregion Private Methods



        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer's components container; the background worker is disposed
        /// separately, in FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. ValueChanged, HelpRequested, Click and the form's Load, Shown
        /// and closing events are wired here, so renaming a handler means changing this wiring too.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlStart = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOffset = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAmplitude = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFrequency = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditFrequency = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditAmplitude = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditStart = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditOffset = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFrequency = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlAmplitude = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlStart = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAmplitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAmplitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffset.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlStart
            // 
            this.labelControlStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStart.Location = new System.Drawing.Point(826, 59);
            this.labelControlStart.Name = "labelControlStart";
            this.labelControlStart.Size = new System.Drawing.Size(69, 15);
            this.labelControlStart.TabIndex = 10;
            this.labelControlStart.Text = "Start:";
            // 
            // labelControlOffset
            // 
            this.labelControlOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOffset.Location = new System.Drawing.Point(826, 133);
            this.labelControlOffset.Name = "labelControlOffset";
            this.labelControlOffset.Size = new System.Drawing.Size(69, 15);
            this.labelControlOffset.TabIndex = 16;
            this.labelControlOffset.Text = "Offset:";
            // 
            // labelControlAmplitude
            // 
            this.labelControlAmplitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAmplitude.Location = new System.Drawing.Point(826, 96);
            this.labelControlAmplitude.Name = "labelControlAmplitude";
            this.labelControlAmplitude.Size = new System.Drawing.Size(69, 15);
            this.labelControlAmplitude.TabIndex = 13;
            this.labelControlAmplitude.Text = "Amplitude:";
            // 
            // labelControlFrequency
            // 
            this.labelControlFrequency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFrequency.Location = new System.Drawing.Point(826, 22);
            this.labelControlFrequency.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlFrequency.Name = "labelControlFrequency";
            this.labelControlFrequency.Size = new System.Drawing.Size(69, 15);
            this.labelControlFrequency.TabIndex = 7;
            this.labelControlFrequency.Text = "Frequency:";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 6;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 3;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 5;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 4;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // spinEditFrequency
            // 
            this.spinEditFrequency.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditFrequency.Location = new System.Drawing.Point(1173, 20);
            this.spinEditFrequency.Name = "spinEditFrequency";
            this.spinEditFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFrequency.Size = new System.Drawing.Size(79, 20);
            this.spinEditFrequency.TabIndex = 9;
            this.spinEditFrequency.ValueChanged += new System.EventHandler(this.spinEditFrequency_ValueChanged);
            this.spinEditFrequency.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFrequency_HelpRequested);
            // 
            // spinEditAmplitude
            // 
            this.spinEditAmplitude.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditAmplitude.Location = new System.Drawing.Point(1173, 94);
            this.spinEditAmplitude.Name = "spinEditAmplitude";
            this.spinEditAmplitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAmplitude.Size = new System.Drawing.Size(79, 20);
            this.spinEditAmplitude.TabIndex = 15;
            this.spinEditAmplitude.ValueChanged += new System.EventHandler(this.spinEditAmplitude_ValueChanged);
            this.spinEditAmplitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditAmplitude_HelpRequested);
            // 
            // spinEditStart
            // 
            this.spinEditStart.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditStart.Location = new System.Drawing.Point(1173, 56);
            this.spinEditStart.Name = "spinEditStart";
            this.spinEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditStart.Size = new System.Drawing.Size(79, 20);
            this.spinEditStart.TabIndex = 12;
            this.spinEditStart.ValueChanged += new System.EventHandler(this.spinEditStart_ValueChanged);
            this.spinEditStart.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStart_HelpRequested);
            // 
            // spinEditOffset
            // 
            this.spinEditOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditOffset.Location = new System.Drawing.Point(1173, 131);
            this.spinEditOffset.Name = "spinEditOffset";
            this.spinEditOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOffset.Size = new System.Drawing.Size(79, 20);
            this.spinEditOffset.TabIndex = 18;
            this.spinEditOffset.ValueChanged += new System.EventHandler(this.spinEditOffset_ValueChanged);
            this.spinEditOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditOffset_HelpRequested);
            // 
            // trackBarControlFrequency
            // 
            this.trackBarControlFrequency.EditValue = null;
            this.trackBarControlFrequency.Location = new System.Drawing.Point(895, 19);
            this.trackBarControlFrequency.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlFrequency.Name = "trackBarControlFrequency";
            this.trackBarControlFrequency.Properties.AutoSize = false;
            this.trackBarControlFrequency.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFrequency.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFrequency.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlFrequency.TabIndex = 8;
            this.trackBarControlFrequency.ValueChanged += new System.EventHandler(this.trackBarControlFrequency_ValueChanged);
            this.trackBarControlFrequency.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFrequency_HelpRequested);
            // 
            // trackBarControlAmplitude
            // 
            this.trackBarControlAmplitude.EditValue = null;
            this.trackBarControlAmplitude.Location = new System.Drawing.Point(895, 93);
            this.trackBarControlAmplitude.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlAmplitude.Name = "trackBarControlAmplitude";
            this.trackBarControlAmplitude.Properties.AutoSize = false;
            this.trackBarControlAmplitude.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlAmplitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlAmplitude.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlAmplitude.TabIndex = 14;
            this.trackBarControlAmplitude.ValueChanged += new System.EventHandler(this.trackBarControlAmplitude_ValueChanged);
            this.trackBarControlAmplitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlAmplitude_HelpRequested);
            // 
            // trackBarControlStart
            // 
            this.trackBarControlStart.EditValue = null;
            this.trackBarControlStart.Location = new System.Drawing.Point(895, 56);
            this.trackBarControlStart.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlStart.Name = "trackBarControlStart";
            this.trackBarControlStart.Properties.AutoSize = false;
            this.trackBarControlStart.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlStart.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlStart.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlStart.TabIndex = 11;
            this.trackBarControlStart.ValueChanged += new System.EventHandler(this.trackBarControlStart_ValueChanged);
            this.trackBarControlStart.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlStart_HelpRequested);
            // 
            // trackBarControlOffset
            // 
            this.trackBarControlOffset.EditValue = null;
            this.trackBarControlOffset.Location = new System.Drawing.Point(895, 130);
            this.trackBarControlOffset.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlOffset.Name = "trackBarControlOffset";
            this.trackBarControlOffset.Properties.AutoSize = false;
            this.trackBarControlOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlOffset.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlOffset.TabIndex = 17;
            this.trackBarControlOffset.ValueChanged += new System.EventHandler(this.trackBarControlOffset_ValueChanged);
            this.trackBarControlOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlOffset_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // xformShapeSinewave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.trackBarControlOffset);
            this.Controls.Add(this.trackBarControlStart);
            this.Controls.Add(this.trackBarControlAmplitude);
            this.Controls.Add(this.trackBarControlFrequency);
            this.Controls.Add(this.spinEditOffset);
            this.Controls.Add(this.spinEditStart);
            this.Controls.Add(this.spinEditAmplitude);
            this.Controls.Add(this.spinEditFrequency);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlStart);
            this.Controls.Add(this.labelControlOffset);
            this.Controls.Add(this.labelControlAmplitude);
            this.Controls.Add(this.labelControlFrequency);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformShapeSinewave";
            this.Text = "Sinewave";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformShapeSinewave_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformShapeSinewave_FormClosed);
            this.Load += new System.EventHandler(this.xformShapeSinewave_Load);
            this.Shown += new System.EventHandler(this.xformShapeSinewave_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAmplitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAmplitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code

    }
}
