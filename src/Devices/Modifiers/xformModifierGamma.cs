/*
 * Lets the user edit one gamma value on a working copy of a GammaDevice and preview the result
 * without touching the caller's device until OK is pressed. The caller sets dlgGammaDevice before
 * the form loads. Load checks that device and copies it into m_cGammaDeviceLocal, and only the OK
 * handler copies the local device back into the source. The shared m_nDoBlockEvents flag stops
 * control values set by code from re-entering the ValueChanged handlers. Preview runs on a
 * BackgroundWorker: requests made while it runs collapse into one pending rerun, and the form
 * refuses to close while it is busy.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierGamma : XtraForm
    {
        public xformModifierGamma()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures the controls that the
            // designer code creates.
            InitializeFormContent();
        }
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            // Raised so that any ValueChanged event fired while ranges and formats are set up is
            // ignored; no device has been copied in yet.
            m_nDoBlockEvents = true;
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            // The track bar holds integers, so the 0.1 to 10.0 gamma range is converted with the
            // same function the handlers use, keeping both editors on matching bounds.
            TrackBarControlx.MinimumMaximum(trackBarControlGamma, Colorx.TranslateGammaToInteger(0.1f), Colorx.TranslateGammaToInteger(10.0));
            TrackBarControlx.LargeChange(trackBarControlGamma);
            TrackBarControlx.TickFrequency(trackBarControlGamma);
            SpinEditx.MinimumMaximum(spinEditGamma, 0.1m, 10.0m);
            SpinEditx.FiringModeDefault(spinEditGamma);
            SpinEditx.Increment(spinEditGamma, 0.1m);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditGamma, 2);
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;
            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Write-only; it must be set before the form is shown, otherwise Load closes the dialog at
        /// once.
        /// </summary>
        public GammaDevice dlgGammaDevice
        {
            set
            { this.m_cGammaDeviceSource = value; }
        }
        private void xformModifierGamma_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            // Each failed check closes the dialog before any control is filled, so OK can never
            // copy into a missing device.
            if (m_cGammaDeviceSource == null) { Close(); return; }
            if (m_cGammaDeviceSource.Colorset == null) { Close(); return; }
            if (Datamap.IsNullOrEmpty(m_cGammaDeviceSource.Datamap)) { Close(); return; }
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cGammaDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cGammaDeviceSource.SIMDCount, m_cGammaDeviceSource.ThreadCount);
            // The copy must come first, so that the controls show the source device's values.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }
        private void xformModifierGamma_Shown(object sender, EventArgs e)
        {
            // The first preview waits until the form is visible, and it is drawn only when
            // real-time preview is on.
            RealtimePreview();
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            Cursor.Current = Cursors.Default;
        }
        private void xformModifierGamma_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked while the worker runs, because its completion handler still
            // updates this form's controls.
            if (m_nIsBackgroundWorkerBusy) { e.Cancel = true; }
        }
        private void xformModifierGamma_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null) { m_backgroundWorker.Dispose(); }
        }
        private void xformModifierGamma_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 forces a preview even when real-time preview is off.
            if (e.KeyCode == Keys.F5) { DrawPreview(); e.Handled = true; }
        }
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // The spin editor is read as the final value; track bar moves have already been copied
            // into it by the sync handlers.
            GetPropertiesFromControls();
            // This is the only place the source device is changed, so Cancel or a closed window
            // leaves it as it was.
            m_cGammaDeviceSource.Copy(m_cGammaDeviceLocal);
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
            m_cGammaDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Events stay blocked while the pasted values are pushed into the controls, so the
            // sync handlers do not also fire and start a second preview.
            m_cGammaDeviceLocal.FromClipboard();
            SetControlsToProperties();
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            ResetForm();
            SetControlsToProperties();
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cGammaDeviceLocal.Default();
            SetControlsToProperties();
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void trackBarControlGamma_ValueChanged(object sender, EventArgs e)
        {
            // The two editors mirror each other: moving the track bar sets gamma from its integer
            // and writes that value to the spin editor, and the flag stops the spin editor's
            // handler from writing back and previewing twice.
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            m_cGammaDeviceLocal.GammaValue = Colorx.TranslateIntegerToGamma(trackBarControlGamma.Value);
            spinEditGamma.Value = (decimal)m_cGammaDeviceLocal.GammaValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void spinEditGamma_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // The decimal from the spin editor is narrowed to float to match GammaValue, then
            // converted back to the track bar's integer scale.
            m_cGammaDeviceLocal.GammaValue = (float)spinEditGamma.Value;
            trackBarControlGamma.Value = Colorx.TranslateGammaToInteger(m_cGammaDeviceLocal.GammaValue);
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }
        private void simpleButtonPreview_HelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
        }
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }
        private void simpleButtonPaste_HelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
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
        private void trackBarControlGamma_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlGamma, Resources.zFormModifier_ContextHelp_Gamma, Cursor.Position);
        }
        private void spinEditGamma_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGamma, Resources.zFormModifier_ContextHelp_Gamma, Cursor.Position);
        }
        private void ResetForm()
        {
            // Discards all local edits by copying the source device again.
            m_cGammaDeviceLocal.Copy(m_cGammaDeviceSource);
        }
        private void SetControlsToProperties()
        {
            trackBarControlGamma.Value = Colorx.TranslateGammaToInteger(m_cGammaDeviceLocal.GammaValue);
            spinEditGamma.Value = (decimal)m_cGammaDeviceLocal.GammaValue;
        }
        private void GetPropertiesFromControls()
        {
            m_cGammaDeviceLocal.GammaValue = (float)spinEditGamma.Value;
        }
        private void RealtimePreview()
        {
            // Edits redraw only when the preview panel is in real-time mode; otherwise the user
            // uses Preview or F5.
            if (xucPreviewBitmapMain.IsRealTimePreview) { DrawPreview(); }
        }
        private void DrawPreview()
        {
            // When the worker is idle, OK, Cancel and the window's close button are disabled and a
            // run starts. When it is busy, only a flag is set, so any number of requests made
            // during one run cause a single rerun afterwards.
            if (m_nIsBackgroundWorkerBusy == false)
            {
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else { m_nIsBackgroundWorkerRunPending = true; }
        }
        /// <summary>
        /// Runs on the worker thread. It restores the modified datamap from the original, applies
        /// gamma only if that copy succeeded, and draws in either case.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                m_cGammaDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, null);
            }
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            e.Result = true;
        }
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Refresh happens only after a clean run; the Error check short-circuits first,
            // because reading Result after a failure throws.
            if (e.Error == null && (bool)e.Result) { xucPreviewBitmapMain.PreviewDatamapPanel.Refresh(); }
            // The timing caption and altitude range are updated even when the run failed.
            int nExecuteTime = m_cGammaDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(nExecuteTime);
            altitudePanelMain.AltitudeLow = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.Low;
            altitudePanelMain.AltitudeHigh = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.High;
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            // The busy flag must be cleared before the pending check, or DrawPreview would only
            // set the pending flag again instead of starting the rerun.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending) { m_nIsBackgroundWorkerRunPending = false; DrawPreview(); }
        }
    }
}
