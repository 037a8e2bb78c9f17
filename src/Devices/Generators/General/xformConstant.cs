/*
 * Takes a ConstantDevice through dlgConstantDevice, copies it into a local device on Load, and
 * keeps a track bar and a spin edit in step with that local device's ConstantValue. Reset,
 * Default, F5, the first Shown and, with real-time preview on, every value change call
 * DrawPreview, which runs a BackgroundWorker that refills the preview's modified datamap from the
 * source and executes the local device on it. While a build runs, OK, Cancel and the close box are
 * disabled and closing is refused. A pending flag queues at most one further build, started from
 * RunWorkerCompleted, and m_nDoBlockEvents stops values set in code from feeding back into the
 * handlers.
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

namespace QUAMERA.HMES.Devices.Generators.General
{
    /// <summary>
    /// Edits a local copy of a ConstantDevice against a preview of the device's datamap; OK copies the
    /// local copy into the source device, Cancel leaves it as it was.
    /// </summary>
    internal partial class xformConstant : XtraForm
    {
        /// <summary>
        /// Set through dlgConstantDevice; OK is the only place in this form that writes into it.
        /// </summary>
        private ConstantDevice m_cConstantDeviceSource;
        /// <summary>
        /// Written by the value handlers and by Default, and read by the background build, so it
        /// always holds what the controls show.
        /// </summary>
        private ConstantDevice m_cConstantDeviceLocal = new ConstantDevice();
        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Re-entrancy guard: while set, the value-changed handlers return at once, so filling the
        /// controls from the device neither writes back nor starts a preview.
        /// </summary>
        private bool m_nDoBlockEvents;
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Volatile because the closing handler and DrawPreview read it while a build is running on
        /// the worker thread.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Repeated requests during one build set the same flag, so they add only one further
        /// build.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// Help text for each control; the track bar and the spin edit share one entry because they
        /// edit the same value.
        /// </summary>
        private Dictionary<System.Windows.Forms.Control, string> m_dictHelp = new Dictionary<System.Windows.Forms.Control, string>();

        public xformConstant()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Must be set before the form is shown; Load closes the dialog without a device.
        /// </summary>
        public ConstantDevice dlgConstantDevice { set { m_cConstantDeviceSource = value; } }

        public xUCViewportControl dlgEditorViewportControl { set { m_cViewportControl = value; } }

        private void InitializeFormContent()
        {
            // Setting ranges below can raise ValueChanged on controls already wired in
            // InitializeComponent; the flag makes those handlers return at once.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // The track bar holds integers and the spin edit decimals, both 0 to 100, so the
            // handlers convert between them.
            TrackBarControlx.MinimumMaximum(trackBarControlValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlValue);
            TrackBarControlx.TickFrequency(trackBarControlValue);
            SpinEditx.MinimumMaximum(spinEditValue, 0m, 100m);
            SpinEditx.FiringModeDelay(spinEditValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditValue);

            m_dictHelp[simpleButtonOK] = Resources.zForm_ContextHelp_ButtonOK;
            m_dictHelp[simpleButtonCancel] = Resources.zForm_ContextHelp_ButtonCancel;
            m_dictHelp[simpleButtonReset] = Resources.zForm_ContextHelp_ButtonReset;
            m_dictHelp[simpleButtonDefault] = Resources.zForm_ContextHelp_ButtonDefault;
            m_dictHelp[trackBarControlValue] = Resources.zFormGeneratorGeneralConstant_ContextHelp_Value;
            m_dictHelp[spinEditValue] = Resources.zFormGeneratorGeneralConstant_ContextHelp_Value;

            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            // Needed for Report.ReportProgress to reach the progress bar; cancellation stays off,
            // so a build always runs to the end.
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        private void xformConstant_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Without a source device or with an empty datamap there is nothing to preview, so the
            // dialog closes before touching the preview.
            if (m_cConstantDeviceSource == null || Datamap.IsNullOrEmpty(m_cConstantDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The preview shows the source datamap next to a modified copy that DoWork overwrites
            // on each build.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cConstantDeviceSource.Datamap);
            xucPreviewBitmapMain.SetPopsCaption(m_cConstantDeviceSource.SIMDCount, m_cConstantDeviceSource.ThreadCount);

            // ResetForm must come first, since SetControlsToProperties reads the local copy it
            // fills.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformConstant_Shown(object sender, EventArgs e)
        {
            DrawPreview();
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
        }

        /// <summary>
        /// Closing waits for a running preview build, which still writes the preview datamaps.
        /// </summary>
        private void xformConstant_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refused rather than waited for, so the user must close again once the build ends.
            if (m_nIsBackgroundWorkerBusy) e.Cancel = true;
        }

        private void xformConstant_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        private void xformConstant_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_cConstantDeviceSource.Copy(m_cConstantDeviceLocal);
            DialogResult = DialogResult.OK;

            Close();
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            // Events stay blocked so setting the controls does not write back or queue a second
            // build; DrawPreview is called directly instead.
            m_nDoBlockEvents = true;

            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Only the local copy is reset; the source changes only on OK.
            m_cConstantDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void control_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (sender is System.Windows.Forms.Control cControl && m_dictHelp.TryGetValue(cControl, out string zHelp))
            {
                Help.ShowPopup(cControl, zHelp, Cursor.Position);
            }
        }

        private void trackBarControlValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The spin edit's own handler returns at once because the flag is already set.
            spinEditValue.Value = trackBarControlValue.Value;
            m_cConstantDeviceLocal.ConstantValue = trackBarControlValue.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The cast truncates: a spin value of 42.7 puts the track bar at 42 but stores 42.7 in
            // ConstantValue.
            trackBarControlValue.Value = (int)spinEditValue.Value;
            m_cConstantDeviceLocal.ConstantValue = (float)spinEditValue.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// The local copy starts as the source device, with its datamap and colorset.
        /// </summary>
        private void ResetForm()
        {
            m_cConstantDeviceLocal.Copy(m_cConstantDeviceSource);
        }

        private void SetControlsToProperties()
        {
            // The track bar shows the truncated value, e.g. 42 for 42.7, while the spin edit keeps
            // the decimals.
            trackBarControlValue.Value = (int)m_cConstantDeviceLocal.ConstantValue;
            spinEditValue.Value = (decimal)m_cConstantDeviceLocal.ConstantValue;
        }

        private void RealtimePreview()
        {
            // With real-time preview off, value changes only update the device; F5, Reset or
            // Default rebuild the preview.
            if (xucPreviewBitmapMain.IsRealTimePreview) DrawPreview();
        }

        /// <summary>
        /// One build runs at a time; requests during a build collapse into one more build.
        /// </summary>
        private void DrawPreview()
        {
            if (!m_nIsBackgroundWorkerBusy)
            {
                // Disabled so the dialog cannot be committed or closed while the worker still
                // writes the preview datamaps.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

                // Set before RunWorkerAsync so any request arriving from here on is queued instead
                // of starting a second run.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The modified map is refilled from the source first, so each preview starts from the
            // original heights.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                // The worker is passed on so the device's progress reports reach
                // backgroundWorker_ProgressChanged.
                m_cConstantDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }

            // Drawn even when the copy failed; the control itself is refreshed on the UI thread in
            // RunWorkerCompleted.
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After an exception the preview is not refreshed, but the controls below are still
            // re-enabled.
            if (e.Error == null && e.Result is bool nResult && nResult) xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();

            xucPreviewBitmapMain.SetTimeToBuildCaption(m_cConstantDeviceLocal.ExecuteTime);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;

            // Cleared before the pending check so the DrawPreview call below starts a new build
            // instead of queuing again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
    }
}
