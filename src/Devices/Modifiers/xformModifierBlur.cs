/*
 * Edits blur settings on a local BlurDevice while a BackgroundWorker rebuilds a preview of the
 * source datamap. The caller sets dlgBlurDevice before showing the form. Load checks the device,
 * copies it into the local copy and fills the controls under the m_nDoBlockEvents guard, and Shown
 * starts the first build. Each trackbar and its spin edit mirror each other and write into the
 * local device, and then may request a preview. DrawPreview, the worker handlers and the busy and
 * pending flags make sure only one build runs at a time, with at most one more queued behind it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// Edits a local copy of a BlurDevice against a preview of the device's datamap; OK copies the
    /// local copy into the source device, Cancel leaves it as it was.
    /// </summary>
    internal partial class xformModifierBlur : XtraForm
    {
        /// <summary>
        /// Read by Load and ResetForm, and written only by simpleButtonOK_Click.
        /// </summary>
        private BlurDevice m_cBlurDeviceSource;
        /// <summary>
        /// Exists from construction on, and every control handler writes into it; the worker's
        /// Execute reads it for each preview build.
        /// </summary>
        private BlurDevice m_cBlurDeviceLocal = new BlurDevice();
        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Re-entrancy guard: while set, the value-changed handlers return at once, so filling the
        /// controls from the device neither writes back nor starts a preview.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// One worker is reused for every build; its DoWork runs Execute and Draw off the UI
        /// thread.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set on the UI thread in DrawPreview before RunWorkerAsync and cleared in
        /// RunWorkerCompleted; FormClosing reads it to hold the form open.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// A flag and not a counter, so any number of requests made during one build leads to
        /// exactly one follow-up build.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// Holds one context-help text per control; a trackbar and its spin edit share the same
        /// text.
        /// </summary>
        private Dictionary<System.Windows.Forms.Control, string> m_dictHelp = new Dictionary<System.Windows.Forms.Control, string>();

        public xformModifierBlur()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures the controls that
            // InitializeComponent creates.
            InitializeFormContent();
        }

        /// <summary>
        /// Must be set before the form is shown; Load closes the dialog without a device.
        /// </summary>
        public BlurDevice dlgBlurDevice { set { m_cBlurDeviceSource = value; } }

        public xUCViewportControl dlgEditorViewportControl { set { m_cViewportControl = value; } }

        private void InitializeFormContent()
        {
            // Any value-changed event raised while the lists and ranges are set up is ignored, so
            // the new local device is not overwritten and no build starts before Load.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // The handlers cast SelectedIndex straight to Blur.EBlurStyle and Blur.EEdgeStyle, so
            // the list order must match the enum order: index 2 is enum value 2.
            ComboBoxEditx.AddRange(comboBoxEditBlurStyle, Blur.BlurStyleList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditBlurStyle);
            ComboBoxEditx.AddRange(comboBoxEditEdgeStyle, Blur.EdgeStyleList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditEdgeStyle);
            // Each trackbar and its spin edit get the same range (radius 1–256, strength 0–100,
            // passes 1–10), so a value mirrored from one control is also valid in the other.
            TrackBarControlx.MinimumMaximum(trackBarControlRadius, 1, 256);
            TrackBarControlx.LargeChange(trackBarControlRadius);
            TrackBarControlx.TickFrequency(trackBarControlRadius);
            SpinEditx.MinimumMaximum(spinEditRadius, 1m, 256m);
            SpinEditx.FiringModeDelay(spinEditRadius);
            SpinEditx.MaskNumericDecimal(spinEditRadius);
            TrackBarControlx.MinimumMaximum(trackBarControlStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlStrength);
            TrackBarControlx.TickFrequency(trackBarControlStrength);
            SpinEditx.MinimumMaximum(spinEditStrength, 0m, 100m);
            SpinEditx.FiringModeDelay(spinEditStrength);
            SpinEditx.MaskNumericDecimal(spinEditStrength);
            TrackBarControlx.MinimumMaximum(trackBarControlPasses, 1, 10);
            TrackBarControlx.LargeChange(trackBarControlPasses);
            TrackBarControlx.TickFrequency(trackBarControlPasses);
            SpinEditx.MinimumMaximum(spinEditPasses, 1m, 10m);
            SpinEditx.FiringModeDelay(spinEditPasses);
            SpinEditx.MaskNumericDecimal(spinEditPasses);

            m_dictHelp[simpleButtonOK] = Resources.zForm_ContextHelp_ButtonOK;
            m_dictHelp[simpleButtonCancel] = Resources.zForm_ContextHelp_ButtonCancel;
            m_dictHelp[simpleButtonReset] = Resources.zForm_ContextHelp_ButtonReset;
            m_dictHelp[simpleButtonDefault] = Resources.zForm_ContextHelp_ButtonDefault;
            m_dictHelp[comboBoxEditBlurStyle] = Resources.zFormModifierBlur_ContextHelp_BlurStyle;
            m_dictHelp[comboBoxEditEdgeStyle] = Resources.zFormModifierBlur_ContextHelp_BlurEdgeStyle;
            m_dictHelp[trackBarControlRadius] = Resources.zFormModifierBlur_ContextHelp_BlurRadius;
            m_dictHelp[spinEditRadius] = Resources.zFormModifierBlur_ContextHelp_BlurRadius;
            m_dictHelp[trackBarControlStrength] = Resources.zFormModifierBlur_ContextHelp_BlurStrength;
            m_dictHelp[spinEditStrength] = Resources.zFormModifierBlur_ContextHelp_BlurStrength;
            m_dictHelp[trackBarControlPasses] = Resources.zFormModifierBlur_ContextHelp_BlurPasses;
            m_dictHelp[spinEditPasses] = Resources.zFormModifierBlur_ContextHelp_BlurPasses;

            // Progress reports feed the progress bar. Cancellation is off, so a build always runs
            // to its end, which is why FormClosing waits for it.
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        private void xformModifierBlur_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Without a device or a datamap the form closes at once. DialogResult is never set to
            // OK, and the source device is left as it was.
            if (m_cBlurDeviceSource == null || Datamap.IsNullOrEmpty(m_cBlurDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The source datamap becomes the panel's original. DoWork refills the modified map
            // from it before each blur.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cBlurDeviceSource.Datamap);
            xucPreviewBitmapMain.SetPopsCaption(m_cBlurDeviceSource.SIMDCount, m_cBlurDeviceSource.ThreadCount);

            // SetControlsToProperties reads the local device, so ResetForm must fill the local
            // device from the source first.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformModifierBlur_Shown(object sender, EventArgs e)
        {
            // Builds even when realtime preview is off, so the first view already shows the blur.
            DrawPreview();
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
        }

        /// <summary>
        /// Closing waits for a running preview build, which still writes the preview datamaps.
        /// </summary>
        private void xformModifierBlur_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user must close again once the build finishes. OK, Cancel and the close button
            // are disabled during a build anyway.
            if (m_nIsBackgroundWorkerBusy) e.Cancel = true;
        }

        private void xformModifierBlur_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosing only lets the form close while no build is running, so the worker is
            // idle here.
            m_backgroundWorker.Dispose();
        }

        private void xformModifierBlur_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 forces a build regardless of IsRealTimePreview; Handled keeps the key from being
            // processed further.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Copy fills the receiver from its argument, the reverse of ResetForm, so the source
            // receives the edited settings.
            m_cBlurDeviceSource.Copy(m_cBlurDeviceLocal);
            DialogResult = DialogResult.OK;

            Close();
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            // SetControlsToProperties raises value-changed events that the guard swallows, so one
            // DrawPreview replaces a build for each control.
            m_nDoBlockEvents = true;

            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Only the local device is reset; the source is changed only if OK is pressed
            // afterwards.
            m_cBlurDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void control_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Controls without an entry in m_dictHelp show no popup.
            if (sender is System.Windows.Forms.Control cControl && m_dictHelp.TryGetValue(cControl, out string zHelp))
            {
                Help.ShowPopup(cControl, zHelp, Cursor.Position);
            }
        }

        private void comboBoxEditBlurStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cBlurDeviceLocal.BlurStyle = (Blur.EBlurStyle)comboBoxEditBlurStyle.SelectedIndex;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void comboBoxEditEdgeStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cBlurDeviceLocal.EdgeStyle = (Blur.EEdgeStyle)comboBoxEditEdgeStyle.SelectedIndex;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            // Setting the twin control below raises its ValueChanged, which returns at once while
            // this flag is set, so the radius is written once and only one preview is requested.
            m_nDoBlockEvents = true;

            // Example: trackbar moved to 40 gives spin edit 40 and Radius 40.
            spinEditRadius.Value = trackBarControlRadius.Value;
            m_cBlurDeviceLocal.Radius = trackBarControlRadius.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The int cast drops any fraction, so a typed 12.7 becomes 12 on the trackbar and in
            // the device.
            trackBarControlRadius.Value = (int)spinEditRadius.Value;
            m_cBlurDeviceLocal.Radius = (int)spinEditRadius.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditStrength.Value = trackBarControlStrength.Value;
            m_cBlurDeviceLocal.Strength = trackBarControlStrength.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlStrength.Value = (int)spinEditStrength.Value;
            m_cBlurDeviceLocal.Strength = (int)spinEditStrength.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlPasses_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditPasses.Value = trackBarControlPasses.Value;
            m_cBlurDeviceLocal.Passes = trackBarControlPasses.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditPasses_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlPasses.Value = (int)spinEditPasses.Value;
            m_cBlurDeviceLocal.Passes = (int)spinEditPasses.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// The local copy starts as the source device, with its datamap and colorset.
        /// </summary>
        private void ResetForm()
        {
            m_cBlurDeviceLocal.Copy(m_cBlurDeviceSource);
        }

        private void SetControlsToProperties()
        {
            // Every caller (Load, Reset, Default) sets the guard first, so these assignments don't
            // write back or start builds.
            comboBoxEditBlurStyle.SelectedIndex = (int)m_cBlurDeviceLocal.BlurStyle;
            comboBoxEditEdgeStyle.SelectedIndex = (int)m_cBlurDeviceLocal.EdgeStyle;
            trackBarControlRadius.Value = m_cBlurDeviceLocal.Radius;
            spinEditRadius.Value = m_cBlurDeviceLocal.Radius;
            trackBarControlStrength.Value = m_cBlurDeviceLocal.Strength;
            spinEditStrength.Value = m_cBlurDeviceLocal.Strength;
            trackBarControlPasses.Value = m_cBlurDeviceLocal.Passes;
            spinEditPasses.Value = m_cBlurDeviceLocal.Passes;
        }

        private void RealtimePreview()
        {
            // With realtime preview off, edits only reach the preview through F5, Reset or
            // Default.
            if (xucPreviewBitmapMain.IsRealTimePreview) DrawPreview();
        }

        /// <summary>
        /// One build runs at a time; requests during a build collapse into one more build.
        /// </summary>
        private void DrawPreview()
        {
            if (!m_nIsBackgroundWorkerBusy)
            {
                // While a build runs, the dialog can't be accepted or closed, so OK never copies
                // settings mid-build and the worker is never disposed under a running build.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

                // The flag is set before RunWorkerAsync on the UI thread, so a second call sees it
                // and queues instead of starting the worker again, which BackgroundWorker rejects
                // while busy.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Example: three slider moves during one build set this flag three times and cause
                // one more build with the latest settings.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The modified map is refilled from the source first, so each preview starts from the
            // original heights.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                // The worker is passed in so that Execute can report progress, which arrives in
                // backgroundWorker_ProgressChanged.
                m_cBlurDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }

            // Runs even if the copy failed, in which case the modified map is drawn without the
            // blur.
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            // Checked in RunWorkerCompleted before the panel is refreshed.
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress is reported as a percentage, so the bar counts from 0 to 100.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is tested first because reading e.Result after DoWork threw raises an
            // exception instead of returning a value.
            if (e.Error == null && e.Result is bool nResult && nResult) xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();

            // Replaces the "building" caption that DrawPreview set, even when the build failed.
            xucPreviewBitmapMain.SetTimeToBuildCaption(m_cBlurDeviceLocal.ExecuteTime);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;

            // Cleared after the UI is restored but before the pending check, so the DrawPreview
            // below starts a build instead of queuing again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                // Cleared before DrawPreview so that only requests made during the next build
                // queue yet another one.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
    }
}
