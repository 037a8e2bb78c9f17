/*
 * Edits a pulse device in a modal dialog that shows a live 3D preview of the device applied to a
 * datamap. The caller hands in the device, the form works on a private copy, and OK copies that
 * copy back into the caller's device. Five integer parameters each have a slider and a spin editor
 * that mirror each other. Any change re-runs the device on a background worker against a fresh
 * copy of the original datamap. The shared m_nDoBlockEvents flag stops programmatic control
 * updates from re-entering the handlers, and the busy and pending flags merge preview requests so
 * only one build runs at a time.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Devices.Generators.Shape;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;


namespace QUAMERA.HMES.Devices.Generators
{

    /// <summary>
    /// Dialog form. The caller must set dlgPulseDevice before showing it and reads DialogResult
    /// afterwards; OK is the only path that changes the caller's device.
    /// </summary>
    internal class xformShapePulse : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Caller's device. Null until dlgPulseDevice is set. Read by ResetForm and by the time
        /// estimate, and written only by the OK handler.
        /// </summary>
        private PulseDevice m_cPulseDeviceSource = null;
        /// <summary>
        /// Working copy that the controls edit and the worker executes. Created once, so its
        /// reference never changes; ResetForm, Paste and Default only overwrite its values.
        /// </summary>
        private PulseDevice m_cPulseDeviceLocal = new PulseDevice();

        /// <summary>
        /// Re-entrancy guard. While it is true, every ValueChanged handler returns at once. Code
        /// that sets control values raises it first, so a slider update does not run the spin
        /// handler back, write the device twice or queue a second build.
        /// </summary>
        private bool m_nDoBlockEvents = false;

        private xUCViewportControl m_cViewportControl = null;

        /// <summary>
        /// Runs the device against the preview datamap off the UI thread. Its completion handler
        /// does the UI work.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// True from the moment DrawPreview starts a build until RunWorkerCompleted finishes. While
        /// it is true, OK, Cancel and the close box are disabled and FormClosing refuses to close.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy = false;
        /// <summary>
        /// Set when a preview is requested during a build. The completion handler then runs one
        /// more build with the latest values, so several requests made during one build collapse
        /// into a single rebuild.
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
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDutyCycle;
        private DevExpress.XtraEditors.SpinEdit spinEditDutyCycle;
        private DevExpress.XtraEditors.LabelControl labelControlDutyCycle;

        /// <summary>
        /// Designer controls must exist before InitializeFormContent sets their ranges and masks,
        /// so the two calls keep this order.
        /// </summary>
        public xformShapePulse()
        {
            this.InitializeComponent();
            this.InitializeFormContent();
        }

        /// <summary>
        /// Sets value ranges and wires the worker. Each slider and spin pair gets the same range,
        /// so copying a value from one to the other always stays in range. Frequency is 1–100,
        /// Start 0–1000, and Duty cycle, Amplitude and Offset are 0–100.
        /// </summary>
        private void InitializeFormContent()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            // Any ValueChanged raised while ranges are applied hits this guard and returns, so no
            // preview build starts before the form has loaded.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Frequency's minimum is 1, so these controls never set a zero frequency.
            TrackBarControlx.MinimumMaximum(trackBarControlFrequency, 1, 100);
            TrackBarControlx.LargeChange(trackBarControlFrequency);
            TrackBarControlx.TickFrequency(trackBarControlFrequency);
            SpinEditx.MinimumMaximum(spinEditFrequency, 1M, 100M);
            SpinEditx.FiringModeDefault(spinEditFrequency);
            SpinEditx.MaskNumericDecimal(spinEditFrequency);

            TrackBarControlx.MinimumMaximum(trackBarControlStart, 0, 1000);
            TrackBarControlx.LargeChange(trackBarControlStart);
            TrackBarControlx.TickFrequency(trackBarControlStart);
            SpinEditx.MinimumMaximum(spinEditStart, 0M, 1000M);
            SpinEditx.FiringModeDefault(spinEditStart);
            SpinEditx.MaskNumericDecimal(spinEditStart);

            TrackBarControlx.MinimumMaximum(trackBarControlDutyCycle, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlDutyCycle);
            TrackBarControlx.TickFrequency(trackBarControlDutyCycle);
            SpinEditx.MinimumMaximum(spinEditDutyCycle, 0M, 100M);
            SpinEditx.FiringModeDefault(spinEditDutyCycle);
            SpinEditx.MaskNumericDecimal(spinEditDutyCycle);

            TrackBarControlx.MinimumMaximum(trackBarControlAmplitude, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlAmplitude);
            TrackBarControlx.TickFrequency(trackBarControlAmplitude);
            SpinEditx.MinimumMaximum(spinEditAmplitude, 0M, 100M);
            SpinEditx.FiringModeDefault(spinEditAmplitude);
            SpinEditx.MaskNumericDecimal(spinEditAmplitude);

            TrackBarControlx.MinimumMaximum(trackBarControlOffset, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlOffset);
            TrackBarControlx.TickFrequency(trackBarControlOffset);
            SpinEditx.MinimumMaximum(spinEditOffset, 0M, 100M);
            SpinEditx.FiringModeDefault(spinEditOffset);
            SpinEditx.MaskNumericDecimal(spinEditOffset);

            // No progress and no cancellation are used, so a build cannot be stopped once started.
            // This is why closing is refused while one is running.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        protected override bool SupportAdvancedTitlePainting
        {
            get
            {
                return false;
            }
        }

        // Members -------------------------------------------------------------

        public PulseDevice dlgPulseDevice
        {
            // Write-only. It must be set before the form loads, because Load closes the form when
            // the device is null.
            set
            {
                m_cPulseDeviceSource = value;
            }
        }

        /// <summary>
        /// Write-only. It only stores the viewport control in m_cViewportControl.
        /// </summary>
        public xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                m_cViewportControl = value;
            }
        }

        // Methods -------------------------------------------------------------

        private void xformShapePulse_Load(object sender, EventArgs e)
        {
            // Initialize form..
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            // Events stay blocked through control setup, so filling the controls does not start a
            // build. The first build is left to Shown.
            m_nDoBlockEvents = true;

            // The form closes before any preview setup when the device, its colorset or its
            // datamap is missing. The caller then does not get an OK result.
            if (m_cPulseDeviceSource == null)
            {
                this.Close();
                return;
            }

            if (m_cPulseDeviceSource.Colorset == null)
            {
                this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cPulseDeviceSource.Datamap))
            {
                this.Close();
                return;
            }

            // The preview is built on the source device's datamap. OriginalAndModified mode keeps
            // the original untouched and gives the worker a separate modified datamap to write
            // into.
            this.xucPreviewOpenGLMain.Initialize(m_cPulseDeviceSource.Datamap);
            this.xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            this.xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            this.xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            this.xucPreviewOpenGLMain.SetThreadsCaption(m_cPulseDeviceSource.SIMDCount, m_cPulseDeviceSource.ThreadCount);

            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(HMES.WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified, HMES.WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, m_cPulseDeviceSource.Datamap);
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cPulseDeviceSource.Colorset.Name, m_cPulseDeviceSource.Colorset.IsAutoRange);

            // ResetForm fills the working copy from the source before SetControlsToProperties
            // reads it; swapped, the controls would show the blank working copy's values.
            this.ResetForm();
            this.SetControlsToProperties();
            // Start modifications after loaded..
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The first build runs only after the window is visible, so the disabled buttons and the
        /// "building" caption can be seen. The cursor set in Load is restored here.
        /// </summary>
        private void xformShapePulse_Shown(object sender, EventArgs e)
        {
            this.DrawPreview();
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Closing is cancelled while a build runs. The worker cannot be cancelled, and its
        /// completion handler still touches the form's controls.
        /// </summary>
        private void xformShapePulse_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The worker is not in the components container, so it is disposed here.
        /// </summary>
        private void xformShapePulse_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// OK is disabled during builds, so no worker is reading the working copy at this point.
        /// The spin values are read back and the working copy is copied into the caller's device.
        /// Events stay blocked so nothing starts a build while the form closes.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            this.GetPropertiesFromControls();
            m_cPulseDeviceSource.Copy(m_cPulseDeviceLocal);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Copying writes nothing to the controls; the guard is raised and lowered around it
        /// anyway.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Clipboard values replace the working copy and are pushed to all ten controls. Because
        /// events are blocked, exactly one DrawPreview runs at the end instead of one per control.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.FromClipboard();
            this.SetControlsToProperties();
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Drops all edits by copying the caller's device back into the working copy, then
        /// refreshes the controls and the preview once.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            this.ResetForm();
            this.SetControlsToProperties();
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Default() resets the working copy's values, then the controls and preview follow as in
        /// Reset.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.Default();
            this.SetControlsToProperties();
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Pattern shared by all ten value handlers. The handler stores the new value, mirrors it
        /// into the paired control while the guard is up, and requests one preview. Example:
        /// dragging to 40 sets Frequency to 40 and the spin editor to 40; the spin editor's own
        /// ValueChanged then returns at the guard, so DrawPreview runs once.
        /// </summary>
        private void trackBarControlFrequency_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.Frequency = trackBarControlFrequency.Value;
            spinEditFrequency.Value = trackBarControlFrequency.Value;
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The int cast truncates any fraction, so a spin value of 12.7 stores 12 in the device and
        /// moves the slider to 12.
        /// </summary>
        private void spinEditFrequency_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.Frequency = (int)(spinEditFrequency.Value);
            trackBarControlFrequency.Value = (int)(spinEditFrequency.Value);
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Start is the only parameter with range 0–1000; the slider and spin editor both use that
        /// range.
        /// </summary>
        private void trackBarControlStart_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.Start = trackBarControlStart.Value;
            spinEditStart.Value = trackBarControlStart.Value;
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The value is truncated to int as for Frequency before it goes to the device and the
        /// slider.
        /// </summary>
        private void spinEditStart_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.Start = (int)(spinEditStart.Value);
            trackBarControlStart.Value = (int)(spinEditStart.Value);
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Duty cycle follows the same slider-to-spin mirroring with range 0–100.
        /// </summary>
        private void trackBarControlDutyCycle_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.DutyCycle = trackBarControlDutyCycle.Value;
            spinEditDutyCycle.Value = trackBarControlDutyCycle.Value;
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Spin-to-slider mirroring for Duty cycle; the value is truncated to int.
        /// </summary>
        private void spinEditDutyCycle_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.DutyCycle = (int)(spinEditDutyCycle.Value);
            trackBarControlDutyCycle.Value = (int)(spinEditDutyCycle.Value);
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Amplitude slider handler, range 0–100.
        /// </summary>
        private void trackBarControlAmplitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.Amplitude = trackBarControlAmplitude.Value;
            spinEditAmplitude.Value = trackBarControlAmplitude.Value;
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Amplitude spin handler; the value is truncated to int before it reaches the device and
        /// the slider.
        /// </summary>
        private void spinEditAmplitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.Amplitude = (int)(spinEditAmplitude.Value);
            trackBarControlAmplitude.Value = (int)(spinEditAmplitude.Value);
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Offset slider handler, range 0–100.
        /// </summary>
        private void trackBarControlOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.Offset = trackBarControlOffset.Value;
            spinEditOffset.Value = trackBarControlOffset.Value;
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Offset spin handler; the value is truncated to int.
        /// </summary>
        private void spinEditOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cPulseDeviceLocal.Offset = (int)(spinEditOffset.Value);
            trackBarControlOffset.Value = (int)(spinEditOffset.Value);
            this.DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each help handler shows a resource string as a popup at the current mouse position,
        /// anchored to its control.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(trackBarControlFrequency, Resources.zFormModifierBiasGainLevel_ContextHelp_Center, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditFrequency, Resources.zFormModifierBiasGainLevel_ContextHelp_Center, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlStart_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(trackBarControlStart, Resources.zFormModifierBiasGainLevel_ContextHelp_Upper, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditStart_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditStart, Resources.zFormModifierBiasGainLevel_ContextHelp_Upper, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlDutyCycle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        private void spinEditDutyCycle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        private void trackBarControlAmplitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(trackBarControlAmplitude, Resources.zFormModifierBiasGainLevel_ContextHelp_Lower, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditAmplitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditAmplitude, Resources.zFormModifierBiasGainLevel_ContextHelp_Lower, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(trackBarControlOffset, Resources.zFormModifierBiasGainLevel_ContextHelp_Gain, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditOffset, Resources.zFormModifierBiasGainLevel_ContextHelp_Gain, System.Windows.Forms.Cursor.Position);
        }

        // Other ---------------------------------------------------------------

        private void ResetForm()
        {
            // Overwrites every edit in the working copy with the caller's values. The working copy
            // stays the same object, so the worker and handlers keep using it.
            m_cPulseDeviceLocal.Copy(m_cPulseDeviceSource);
        }

        private void SetControlsToProperties()
        {
            // Callers must raise m_nDoBlockEvents first. Otherwise each assignment runs a handler
            // and starts or queues a build, up to ten in a row. Load, Paste, Reset and Default all
            // do so.
            trackBarControlFrequency.Value = m_cPulseDeviceLocal.Frequency;
            spinEditFrequency.Value = m_cPulseDeviceLocal.Frequency;

            trackBarControlStart.Value = m_cPulseDeviceLocal.Start;
            spinEditStart.Value = m_cPulseDeviceLocal.Start;

            trackBarControlDutyCycle.Value = m_cPulseDeviceLocal.DutyCycle;
            spinEditDutyCycle.Value = m_cPulseDeviceLocal.DutyCycle;

            trackBarControlAmplitude.Value = m_cPulseDeviceLocal.Amplitude;
            spinEditAmplitude.Value = m_cPulseDeviceLocal.Amplitude;

            trackBarControlOffset.Value = m_cPulseDeviceLocal.Offset;
            spinEditOffset.Value = m_cPulseDeviceLocal.Offset;
        }

        private void GetPropertiesFromControls()
        {
            // Only the spin editors are read. This relies on the handlers having kept each slider
            // equal to its spin editor.
            m_cPulseDeviceLocal.Frequency = (int)(spinEditFrequency.Value);
            m_cPulseDeviceLocal.Start = (int)(spinEditStart.Value);
            m_cPulseDeviceLocal.DutyCycle = (int)(spinEditDutyCycle.Value);
            m_cPulseDeviceLocal.Amplitude = (int)(spinEditAmplitude.Value);
            m_cPulseDeviceLocal.Offset = (int)(spinEditOffset.Value);
        }

        private void DrawPreview()
        {
            // Returns without starting a build or marking one pending when the preview panel is
            // not valid. In that case the request is lost rather than deferred.
            if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
            {
                return;
            }
            // If idle, the handler locks the commit and close paths, sets the "building" caption
            // and starts the worker. If busy, it only marks a rerun. Example: three slider moves
            // during one build set the pending flag three times but cause one rebuild, which uses
            // the last values.
            if (m_nIsBackgroundWorkerBusy == false)
            {
                m_nIsBackgroundWorkerBusy = true;
                this.simpleButtonOK.Enabled = false;
                this.simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                this.xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread. Under the panel's access lock, it resets the modified
            // datamap from the original and applies the working device to it, so effects never
            // stack across builds. Rendering happens after the lock is released.
            if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == true)
            {
                if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified() == true)
                {
                    m_cPulseDeviceLocal.Execute(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }
                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                // The Boolean result tells the completion handler whether the 3D view should be
                // refreshed.
                e.Result = true;
            }
            else
            {
                e.Result = false;
                return;
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Error is tested first because reading Result when the worker threw rethrows that
            // exception. The 3D view refreshes only after a successful, locked build.
            if (e.Error == null && (bool)(e.Result) == true)
            {
                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // Timing captions update even when the build failed. The measured execute time of the
            // working device and both datamap sizes go to DateTimex, which returns the estimate
            // for the full source datamap.
            int nTimeToBuild = m_cPulseDeviceLocal.ExecuteTime;
            int nTimeToBuildEstimated = DateTimex.EstimatedMilliseconds(m_cPulseDeviceSource.Datamap.Size, this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nTimeToBuild);
            this.xucPreviewOpenGLMain.SetTimeToBuild(nTimeToBuild);
            this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nTimeToBuildEstimated);
            this.xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            // The busy flag is cleared before the pending check because DrawPreview starts a new
            // build only when busy is false; in the other order the queued rebuild would only be
            // re-marked pending.
            this.simpleButtonOK.Enabled = true;
            this.simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending == true)
            {
                m_nIsBackgroundWorkerRunPending = false;
                this.DrawPreview();
            }
        }

        /// <summary>
        /// Disposes designer-created components, then lets the base form release the rest.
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
        /// Designer layout. It creates the controls and wraps their setup in BeginInit/EndInit,
        /// wires each slider and spin editor's ValueChanged and HelpRequested handlers, and hooks
        /// the form's Load, Shown, FormClosing and FormClosed events.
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
            this.trackBarControlDutyCycle = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditDutyCycle = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDutyCycle = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDutyCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDutyCycle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDutyCycle.Properties)).BeginInit();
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
            this.labelControlOffset.Location = new System.Drawing.Point(826, 170);
            this.labelControlOffset.Name = "labelControlOffset";
            this.labelControlOffset.Size = new System.Drawing.Size(69, 15);
            this.labelControlOffset.TabIndex = 19;
            this.labelControlOffset.Text = "Offset:";
            // 
            // labelControlAmplitude
            // 
            this.labelControlAmplitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAmplitude.Location = new System.Drawing.Point(826, 133);
            this.labelControlAmplitude.Name = "labelControlAmplitude";
            this.labelControlAmplitude.Size = new System.Drawing.Size(69, 15);
            this.labelControlAmplitude.TabIndex = 16;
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
            this.spinEditAmplitude.Location = new System.Drawing.Point(1173, 131);
            this.spinEditAmplitude.Name = "spinEditAmplitude";
            this.spinEditAmplitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAmplitude.Size = new System.Drawing.Size(79, 20);
            this.spinEditAmplitude.TabIndex = 18;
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
            this.spinEditOffset.Location = new System.Drawing.Point(1173, 168);
            this.spinEditOffset.Name = "spinEditOffset";
            this.spinEditOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOffset.Size = new System.Drawing.Size(79, 20);
            this.spinEditOffset.TabIndex = 21;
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
            this.trackBarControlAmplitude.Location = new System.Drawing.Point(895, 130);
            this.trackBarControlAmplitude.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlAmplitude.Name = "trackBarControlAmplitude";
            this.trackBarControlAmplitude.Properties.AutoSize = false;
            this.trackBarControlAmplitude.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlAmplitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlAmplitude.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlAmplitude.TabIndex = 17;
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
            this.trackBarControlOffset.Location = new System.Drawing.Point(895, 167);
            this.trackBarControlOffset.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlOffset.Name = "trackBarControlOffset";
            this.trackBarControlOffset.Properties.AutoSize = false;
            this.trackBarControlOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlOffset.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlOffset.TabIndex = 20;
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
            // trackBarControlDutyCycle
            // 
            this.trackBarControlDutyCycle.EditValue = null;
            this.trackBarControlDutyCycle.Location = new System.Drawing.Point(895, 93);
            this.trackBarControlDutyCycle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlDutyCycle.Name = "trackBarControlDutyCycle";
            this.trackBarControlDutyCycle.Properties.AutoSize = false;
            this.trackBarControlDutyCycle.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDutyCycle.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDutyCycle.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlDutyCycle.TabIndex = 14;
            this.trackBarControlDutyCycle.ValueChanged += new System.EventHandler(this.trackBarControlDutyCycle_ValueChanged);
            this.trackBarControlDutyCycle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDutyCycle_HelpRequested);
            // 
            // spinEditDutyCycle
            // 
            this.spinEditDutyCycle.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditDutyCycle.Location = new System.Drawing.Point(1173, 94);
            this.spinEditDutyCycle.Name = "spinEditDutyCycle";
            this.spinEditDutyCycle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDutyCycle.Size = new System.Drawing.Size(79, 20);
            this.spinEditDutyCycle.TabIndex = 15;
            this.spinEditDutyCycle.ValueChanged += new System.EventHandler(this.spinEditDutyCycle_ValueChanged);
            this.spinEditDutyCycle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDutyCycle_HelpRequested);
            // 
            // labelControlDutyCycle
            // 
            this.labelControlDutyCycle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDutyCycle.Location = new System.Drawing.Point(826, 96);
            this.labelControlDutyCycle.Name = "labelControlDutyCycle";
            this.labelControlDutyCycle.Size = new System.Drawing.Size(69, 15);
            this.labelControlDutyCycle.TabIndex = 13;
            this.labelControlDutyCycle.Text = "Duty cycle:";
            // 
            // xformShapePulse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.trackBarControlDutyCycle);
            this.Controls.Add(this.spinEditDutyCycle);
            this.Controls.Add(this.labelControlDutyCycle);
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
            this.Name = "xformShapePulse";
            this.Text = "Pulse";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformShapePulse_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformShapePulse_FormClosed);
            this.Load += new System.EventHandler(this.xformShapePulse_Load);
            this.Shown += new System.EventHandler(this.xformShapePulse_Shown);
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
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDutyCycle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDutyCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDutyCycle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
