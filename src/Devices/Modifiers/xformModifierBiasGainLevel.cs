/*
 * Runs a modal editor for a bias, gain and level modifier, with a live 3D preview of the result.
 * The caller passes in a source device. Load copies it into a private working copy, the controls
 * edit only that copy, and OK copies it back into the source. Each paired track bar and spin edit
 * mirror one another through their ValueChanged handlers, which m_nDoBlockEvents keeps from
 * re-entering. Every change queues a preview rebuild on a BackgroundWorker. A busy flag and a
 * pending flag turn any burst of edits into at most one extra rebuild, and OK, Cancel and closing
 * stay disabled while a rebuild runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class xformModifierBiasGainLevel : XtraForm
    {
        /// <summary>
        /// Working copy that the controls, clipboard, Reset and Default act on, and that the
        /// background rebuild executes against the preview datamap; it reaches the source only
        /// through the Copy call in the OK handler.
        /// </summary>
        private BiasGainLevelDevice m_cBiasGainLevelDevice = new BiasGainLevelDevice();
        /// <summary>
        /// Caller's device, set through dlgBiasGainLevelDevice before the form loads; its Datamap
        /// also sets the bias center range and the size used for time estimates.
        /// </summary>
        private BiasGainLevelDevice m_cBiasGainLevelDeviceSource;
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// While true, every ValueChanged handler returns at once, so code can set controls without
        /// each assignment writing back into the device and starting its own rebuild.
        /// </summary>
        private bool m_nDoBlockEvents;
        private Editor.Viewport.xUCViewportControl m_cViewportControl;
        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted has finished
        /// its UI updates; it keeps RunWorkerAsync from being called on a running worker and makes
        /// FormClosing refuse to close.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when a rebuild is asked for during a running one; however many edits arrive
        /// meanwhile, the completion handler starts just one more rebuild, which reads the device's
        /// latest values.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        private IContainer components;
        private xUCPreviewOpenGL xucPreviewOpenGLMain;
        private LabelControl labelControlBiasUpper;
        private LabelControl labelControlGain;
        private LabelControl labelControlBiasLower;
        private LabelControl labelControlBiasCenter;
        private LabelControl labelControlLevel;
        private LabelControl labelControlHighLabel;
        private LabelControl labelControlHigh;
        private LabelControl labelControlLowLabel;
        private LabelControl labelControlLow;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonCopy;
        private SimpleButton simpleButtonDefault;
        private SimpleButton simpleButtonReset;
        private SpinEdit spinEditBiasCenter;
        private SpinEdit spinEditBiasLower;
        private SpinEdit spinEditBiasUpper;
        private SpinEdit spinEditGain;
        private SpinEdit spinEditLevel;
        private TrackBarControl trackBarControlBiasCenter;
        private TrackBarControl trackBarControlBiasLower;
        private TrackBarControl trackBarControlBiasUpper;
        private TrackBarControl trackBarControlGain;
        private TrackBarControl trackBarControlLevel;
        private SimpleButton simpleButtonOK;

        public xformModifierBiasGainLevel()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Sets the control ranges that do not depend on the datamap; bias center's range must wait
        /// for Load, because it comes from the source datamap's Low and High.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Bias lower, bias upper and gain use the same integer scale 0 to 200 on both track
            // bar and spin edit, so their handlers pass values across without conversion.
            TrackBarControlx.MinimumMaximum(trackBarControlBiasLower, 0, 200);
            TrackBarControlx.LargeChange(trackBarControlBiasLower);
            TrackBarControlx.TickFrequency(trackBarControlBiasLower);

            SpinEditx.MinimumMaximum(spinEditBiasLower, 0, 200);
            SpinEditx.FiringModeDefault(spinEditBiasLower);
            SpinEditx.MaskNumericDecimal(spinEditBiasLower);

            TrackBarControlx.MinimumMaximum(trackBarControlBiasUpper, 0, 200);
            TrackBarControlx.LargeChange(trackBarControlBiasUpper);
            TrackBarControlx.TickFrequency(trackBarControlBiasUpper);

            SpinEditx.MinimumMaximum(spinEditBiasUpper, 0, 200);
            SpinEditx.FiringModeDefault(spinEditBiasUpper);
            SpinEditx.MaskNumericDecimal(spinEditBiasUpper);

            TrackBarControlx.MinimumMaximum(trackBarControlGain, 0, 200);
            TrackBarControlx.LargeChange(trackBarControlGain);
            TrackBarControlx.TickFrequency(trackBarControlGain);

            SpinEditx.MinimumMaximum(spinEditGain, 0, 200);
            SpinEditx.FiringModeDefault(spinEditGain);
            SpinEditx.MaskNumericDecimal(spinEditGain);

            // Level's track bar range is the datamap-to-track-bar mapping of 0 and 100, matching
            // the spin edit's 0 to 100, so TrackBarToDatamap and DatamapToTrackBar convert between
            // the two controls.
            TrackBarControlx.MinimumMaximum(trackBarControlLevel, TrackBarx.DatamapToTrackBar(0f), TrackBarx.DatamapToTrackBar(100f));
            TrackBarControlx.LargeChange(trackBarControlLevel);
            TrackBarControlx.TickFrequency(trackBarControlLevel);

            SpinEditx.MinimumMaximum(spinEditLevel, 0, 100);
            SpinEditx.FiringModeDefault(spinEditLevel);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditLevel);


            //Background worker
            m_nIsBackgroundWorkerBusy = false;
            // Both flags start cleared, so the first DrawPreview always starts the worker.
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Must be set before the form is shown; Load reads it and closes the form if it is null or
        /// lacks a colorset or datamap.
        /// </summary>
        public BiasGainLevelDevice dlgBiasGainLevelDevice
        {
            set { m_cBiasGainLevelDeviceSource = value; } 
        }

        public Editor.Viewport.xUCViewportControl dlgEditorViewportControl
        {
            set { m_cViewportControl = value; }
        }

        /// <summary>
        /// Events stay blocked for the whole load, so setting control ranges and values here starts
        /// no rebuild; the first rebuild comes from Shown.
        /// </summary>
        private void xformModifierBiasGainLevel_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // Any of these three checks closes the dialog before a control or the preview panel is
            // initialized.
            if (m_cBiasGainLevelDeviceSource == null) { Close(); return; }

            if (m_cBiasGainLevelDeviceSource.Colorset == null) { Close(); return; };

            if (Datamap.IsNullOrEmpty(m_cBiasGainLevelDeviceSource.Datamap)) { Close(); return; }

            // Bias center's track bar range is the mapped datamap Low to High, and the spin edit
            // takes the same bounds directly; for Low -5 and High 20 the spin edit accepts -5 to
            // 20.
            TrackBarControlx.MinimumMaximum(trackBarControlBiasCenter, TrackBarx.DatamapToTrackBar(m_cBiasGainLevelDeviceSource.Datamap.Low), TrackBarx.DatamapToTrackBar(m_cBiasGainLevelDeviceSource.Datamap.High));
            TrackBarControlx.LargeChange(trackBarControlBiasCenter);
            TrackBarControlx.TickFrequency(trackBarControlBiasCenter);

            SpinEditx.MinimumMaximum(spinEditBiasCenter, (decimal)m_cBiasGainLevelDeviceSource.Datamap.Low, (decimal)m_cBiasGainLevelDeviceSource.Datamap.High);
            SpinEditx.FiringModeDefault(spinEditBiasCenter);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditBiasCenter);

            xucPreviewOpenGLMain.Initialize(m_cBiasGainLevelDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cBiasGainLevelDeviceSource.SIMDCount, m_cBiasGainLevelDeviceSource.ThreadCount);

            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cBiasGainLevelDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cBiasGainLevelDeviceSource.Colorset.Name, m_cBiasGainLevelDeviceSource.Colorset.IsAutoRange);

            // Order matters: ResetForm fills the working copy from the source, and only then can
            // SetControlsToProperties show its values.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformModifierBiasGainLevel_Shown(object sender, EventArgs e)
        {
            // The first rebuild runs only once the form is visible, and the AppStarting cursor set
            // during construction and load is cleared here.
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            Cursor.Current = Cursors.Default;
        }

        private void xformModifierBiasGainLevel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a rebuild runs, since DoWork and RenderPreviewData still
            // use the preview panel and the completion handler updates controls on this form.
            if (m_nIsBackgroundWorkerBusy) { e.Cancel = true; }
        }

        private void xformModifierBiasGainLevel_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// Values are read from the spin edits rather than taken as they stand in the working copy,
        /// then copied into the caller's device; Cancel skips this step, so the source keeps its
        /// original values.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            GetPropertiesFromControls();
            m_cBiasGainLevelDeviceSource.Copy(m_cBiasGainLevelDevice);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Copies the working copy's current values, not the source device's values.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cBiasGainLevelDevice.ToClipboard();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// With events blocked, the five control pairs update without firing their handlers, so the
        /// pasted values cause exactly one DrawPreview instead of up to ten.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cBiasGainLevelDevice.FromClipboard();
            
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Copies the source device into the working copy again, dropping every edit since the form
        /// loaded.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetForm();
            
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Sets the working copy to its built-in defaults; the source device changes only if OK is
        /// pressed afterwards.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cBiasGainLevelDevice.Default();

            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each ValueChanged handler follows one pattern: return if blocked, block, write the value
        /// into the device, mirror it to the paired control, start a rebuild, unblock. Blocking
        /// stops the mirrored assignment from re-entering the paired handler.
        /// </summary>
        private void trackBarControlBiasCenter_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            float nValue = TrackBarx.TrackBarToDatamap(trackBarControlBiasCenter.Value);
            // The value converted back from the track bar is clamped to the datamap range before
            // use; with High 20, a converted 20.5 would be stored and shown as 20.
            nValue = Numberx.Clamp(nValue, m_cBiasGainLevelDeviceSource.Datamap.Low, m_cBiasGainLevelDeviceSource.Datamap.High);

            m_cBiasGainLevelDevice.BiasCenter = nValue;
            spinEditBiasCenter.Value = (decimal)nValue;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditBiasCenter_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            // The spin edit's range already matches the datamap, so no clamp is applied on this
            // path.
            float nValue = (float)spinEditBiasCenter.Value;

            m_cBiasGainLevelDevice.BiasCenter = nValue;
            trackBarControlBiasCenter.Value = TrackBarx.DatamapToTrackBar(nValue);

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlBiasLower_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            m_cBiasGainLevelDevice.BiasCurveLower = trackBarControlBiasLower.Value;
            spinEditBiasLower.Value = trackBarControlBiasLower.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditBiasLower_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            // The decimal is truncated toward zero, so a value of 12.7 is stored as 12 in the
            // device and on the track bar; the same applies to the bias upper and gain spin edits.
            m_cBiasGainLevelDevice.BiasCurveLower = (int)spinEditBiasLower.Value;
            trackBarControlBiasLower.Value = (int)spinEditBiasLower.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlBiasUpper_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            m_cBiasGainLevelDevice.BiasCurveUpper = trackBarControlBiasUpper.Value;
            spinEditBiasUpper.Value = trackBarControlBiasUpper.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditBiasUpper_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            m_cBiasGainLevelDevice.BiasCurveUpper = (int)spinEditBiasUpper.Value;
            trackBarControlBiasUpper.Value = (int)spinEditBiasUpper.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlGain_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            m_cBiasGainLevelDevice.Gain= trackBarControlGain.Value;
            spinEditGain.Value = trackBarControlGain.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditGain_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            m_cBiasGainLevelDevice.Gain = (int)spinEditGain.Value;
            trackBarControlGain.Value = (int)spinEditGain.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlLevel_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            float nValue = TrackBarx.TrackBarToDatamap(trackBarControlLevel.Value);
            m_cBiasGainLevelDevice.Level = nValue;
            spinEditLevel.Value = (decimal)nValue;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditLevel_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) { return; }

            m_nDoBlockEvents = true;

            float nValue = (float)spinEditLevel.Value;

            m_cBiasGainLevelDevice.Level = nValue;
            trackBarControlLevel.Value = TrackBarx.DatamapToTrackBar(nValue);

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each help handler shows a popup at the mouse position with a resource text; a track bar
        /// and its paired spin edit show the same text.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        private void trackBarControlBiasCenter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBiasCenter, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Center, Cursor.Position);
        }

        private void spinEditBiasCenter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBiasCenter, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Center, Cursor.Position);
        }

        private void trackBarControlBiasLower_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBiasLower, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Lower, Cursor.Position);
        }

        private void spinEditBiasLower_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBiasLower, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Lower, Cursor.Position);
        }

        private void trackBarControlBiasUpper_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBiasUpper, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Upper, Cursor.Position);
        }

        private void spinEditBiasUpper_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBiasUpper, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Upper, Cursor.Position);
        }

        private void trackBarControlGain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlGain, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Gain, Cursor.Position);
        }

        private void spinEditGain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGain, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Gain, Cursor.Position);
        }

        private void trackBarControlLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlLevel, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Level, Cursor.Position);
        }

        private void spinEditLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLevel, Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Level, Cursor.Position);
        }

        /// <summary>
        /// Copy overwrites the working copy with the source, so Load and Reset both start from what
        /// the caller passed in.
        /// </summary>
        private void ResetForm()
        {
            m_cBiasGainLevelDevice.Copy(m_cBiasGainLevelDeviceSource);
        }

        /// <summary>
        /// Callers must block events first; otherwise each assignment fires its ValueChanged
        /// handler, which writes back into the device and starts a rebuild.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlBiasCenter.Value = TrackBarx.DatamapToTrackBar(m_cBiasGainLevelDevice.BiasCenter);
            spinEditBiasCenter.Value = (decimal)m_cBiasGainLevelDevice.BiasCenter;

            trackBarControlBiasLower.Value = m_cBiasGainLevelDevice.BiasCurveLower;
            spinEditBiasLower.Value = m_cBiasGainLevelDevice.BiasCurveLower;

            trackBarControlBiasUpper.Value = m_cBiasGainLevelDevice.BiasCurveUpper;
            spinEditBiasUpper.Value = m_cBiasGainLevelDevice.BiasCurveUpper;

            trackBarControlGain.Value = m_cBiasGainLevelDevice.Gain;
            spinEditGain.Value = m_cBiasGainLevelDevice.Gain;

            trackBarControlLevel.Value = TrackBarx.DatamapToTrackBar(m_cBiasGainLevelDevice.Level);
            spinEditLevel.Value = (decimal)m_cBiasGainLevelDevice.Level;
        }

        /// <summary>
        /// Only the spin edits are read, and bias lower, bias upper and gain are cast to int, which
        /// truncates as in the spin edit handlers.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cBiasGainLevelDevice.BiasCenter = (float)spinEditBiasCenter.Value;
            m_cBiasGainLevelDevice.BiasCurveLower = (int)spinEditBiasLower.Value;
            m_cBiasGainLevelDevice.BiasCurveUpper = (int)spinEditBiasUpper.Value;
            m_cBiasGainLevelDevice.Gain = (int)spinEditGain.Value;
            m_cBiasGainLevelDevice.Level = (float)spinEditLevel.Value;
        }

        /// <summary>
        /// Shows the modified datamap's highest and lowest values after a rebuild, formatted to the
        /// decimal places set in Preferences.
        /// </summary>
        private void ShowHighLow()
        {
            labelControlHigh.Text = Preferences.AccuracyDecimalPlacesFormatValue(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High);
            labelControlLow.Text = Preferences.AccuracyDecimalPlacesFormatValue(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low);
        }

        /// <summary>
        /// Does nothing until the preview panel reports itself valid. Otherwise it starts one
        /// rebuild or, if one is running, only marks a rerun as pending.
        /// </summary>
        private void DrawPreview()
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false) { return; }

            if (m_nIsBackgroundWorkerBusy == false)
            {
                // The busy flag is set before RunWorkerAsync, and OK, Cancel and the close box are
                // disabled, so the dialog cannot be confirmed or closed while DoWork uses the
                // working copy.
                m_nIsBackgroundWorkerBusy = true;

                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
                m_backgroundWorker.RunWorkerAsync();
            }
            else { m_nIsBackgroundWorkerRunPending = true; }
        }

        /// <summary>
        /// Runs on a worker thread. With the panel's access lock held, it resets the modified
        /// datamap from the original and then applies the working device's values to it, so each
        /// rebuild starts from unmodified data and edits never stack.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // If the copy from the original fails, the device is not executed, but the panel
                // is still unlocked and rendered and the result is still true.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified()) 
                {
                    m_cBiasGainLevelDevice.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }
                
                // The lock is released before rendering; RenderPreviewData runs outside it.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                // A result of false means the lock was not acquired. The completion handler then
                // skips Refresh3D but still updates the timings and enables the buttons again.
                e.Result = true;
            }
            else { e.Result = false; }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result on a run that threw raises an
            // exception; the short-circuit avoids that read.
            if (e.Error == null && (bool)e.Result) { xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D(); }

            int nExecuteTime = m_cBiasGainLevelDevice.ExecuteTime;
            // The estimate is derived from the source datamap's size, the modified datamap's size
            // and the measured execute time.
            int nEstimatedTime = DateTimex.EstimatedMilliseconds(m_cBiasGainLevelDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteTime);

            xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTime);
            xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cBiasGainLevelDevice.IsClipping;
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
            ShowHighLow();

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // The busy flag is cleared only after every UI update, just before the pending check,
            // so the DrawPreview below can start the next rebuild instead of marking it pending
            // again.
            m_nIsBackgroundWorkerBusy = false;

            // The pending flag is cleared before DrawPreview, so edits made during the new rebuild
            // can set it again and get their own run.
            if (m_nIsBackgroundWorkerRunPending) 
            {
                 m_nIsBackgroundWorkerRunPending = false;
                 DrawPreview();
            }
        }

        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }

        /// <summary>
        /// Disposes the designer's components container; FormClosed disposes the background worker
        /// separately.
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
        /// Designer-built layout: creates the labels, the five track bar and spin edit pairs, the
        /// six buttons and the preview control, and wires their Click, ValueChanged and
        /// HelpRequested handlers plus the form's Load, Shown, FormClosing and FormClosed events.
        /// BeginInit and EndInit bracket the editors' setup so their property changes apply
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlBiasUpper = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGain = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBiasLower = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBiasCenter = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLevel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHighLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHigh = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLowLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLow = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditBiasCenter = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBiasLower = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBiasUpper = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditGain = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLevel = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBiasCenter = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlBiasLower = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlBiasUpper = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlGain = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlLevel = new DevExpress.XtraEditors.TrackBarControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBiasCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBiasLower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBiasUpper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasLower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasLower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasUpper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLevel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlBiasUpper
            // 
            this.labelControlBiasUpper.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBiasUpper.Location = new System.Drawing.Point(847, 58);
            this.labelControlBiasUpper.Name = "labelControlBiasUpper";
            this.labelControlBiasUpper.Size = new System.Drawing.Size(69, 15);
            this.labelControlBiasUpper.TabIndex = 10;
            this.labelControlBiasUpper.Text = "Bias upper:";
            // 
            // labelControlGain
            // 
            this.labelControlGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGain.Location = new System.Drawing.Point(847, 132);
            this.labelControlGain.Name = "labelControlGain";
            this.labelControlGain.Size = new System.Drawing.Size(69, 15);
            this.labelControlGain.TabIndex = 16;
            this.labelControlGain.Text = "Gain:";
            // 
            // labelControlBiasLower
            // 
            this.labelControlBiasLower.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBiasLower.Location = new System.Drawing.Point(847, 95);
            this.labelControlBiasLower.Name = "labelControlBiasLower";
            this.labelControlBiasLower.Size = new System.Drawing.Size(69, 15);
            this.labelControlBiasLower.TabIndex = 13;
            this.labelControlBiasLower.Text = "Bias lower:";
            // 
            // labelControlBiasCenter
            // 
            this.labelControlBiasCenter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBiasCenter.Location = new System.Drawing.Point(847, 21);
            this.labelControlBiasCenter.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.labelControlBiasCenter.Name = "labelControlBiasCenter";
            this.labelControlBiasCenter.Size = new System.Drawing.Size(69, 15);
            this.labelControlBiasCenter.TabIndex = 7;
            this.labelControlBiasCenter.Text = "Bias center:";
            // 
            // labelControlLevel
            // 
            this.labelControlLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLevel.Location = new System.Drawing.Point(847, 169);
            this.labelControlLevel.Name = "labelControlLevel";
            this.labelControlLevel.Size = new System.Drawing.Size(69, 15);
            this.labelControlLevel.TabIndex = 19;
            this.labelControlLevel.Text = "Level:";
            // 
            // labelControlHighLabel
            // 
            this.labelControlHighLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHighLabel.Location = new System.Drawing.Point(847, 214);
            this.labelControlHighLabel.Name = "labelControlHighLabel";
            this.labelControlHighLabel.Size = new System.Drawing.Size(69, 15);
            this.labelControlHighLabel.TabIndex = 22;
            this.labelControlHighLabel.Text = "High:";
            // 
            // labelControlHigh
            // 
            this.labelControlHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHigh.Location = new System.Drawing.Point(922, 214);
            this.labelControlHigh.Name = "labelControlHigh";
            this.labelControlHigh.Size = new System.Drawing.Size(69, 15);
            this.labelControlHigh.TabIndex = 23;
            this.labelControlHigh.Text = "100.00000";
            // 
            // labelControlLowLabel
            // 
            this.labelControlLowLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLowLabel.Location = new System.Drawing.Point(847, 235);
            this.labelControlLowLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelControlLowLabel.Name = "labelControlLowLabel";
            this.labelControlLowLabel.Size = new System.Drawing.Size(69, 15);
            this.labelControlLowLabel.TabIndex = 24;
            this.labelControlLowLabel.Text = "Low:";
            // 
            // labelControlLow
            // 
            this.labelControlLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLow.Location = new System.Drawing.Point(922, 235);
            this.labelControlLow.Name = "labelControlLow";
            this.labelControlLow.Size = new System.Drawing.Size(69, 15);
            this.labelControlLow.TabIndex = 25;
            this.labelControlLow.Text = "0.00000";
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
            // spinEditBiasCenter
            // 
            this.spinEditBiasCenter.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditBiasCenter.Location = new System.Drawing.Point(1162, 20);
            this.spinEditBiasCenter.Name = "spinEditBiasCenter";
            this.spinEditBiasCenter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBiasCenter.Size = new System.Drawing.Size(90, 20);
            this.spinEditBiasCenter.TabIndex = 9;
            this.spinEditBiasCenter.ValueChanged += new System.EventHandler(this.spinEditBiasCenter_ValueChanged);
            this.spinEditBiasCenter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBiasCenter_HelpRequested);
            // 
            // spinEditBiasLower
            // 
            this.spinEditBiasLower.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditBiasLower.Location = new System.Drawing.Point(1162, 94);
            this.spinEditBiasLower.Name = "spinEditBiasLower";
            this.spinEditBiasLower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBiasLower.Size = new System.Drawing.Size(90, 20);
            this.spinEditBiasLower.TabIndex = 15;
            this.spinEditBiasLower.ValueChanged += new System.EventHandler(this.spinEditBiasLower_ValueChanged);
            this.spinEditBiasLower.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBiasLower_HelpRequested);
            // 
            // spinEditBiasUpper
            // 
            this.spinEditBiasUpper.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditBiasUpper.Location = new System.Drawing.Point(1162, 56);
            this.spinEditBiasUpper.Name = "spinEditBiasUpper";
            this.spinEditBiasUpper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBiasUpper.Size = new System.Drawing.Size(90, 20);
            this.spinEditBiasUpper.TabIndex = 12;
            this.spinEditBiasUpper.ValueChanged += new System.EventHandler(this.spinEditBiasUpper_ValueChanged);
            this.spinEditBiasUpper.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBiasUpper_HelpRequested);
            // 
            // spinEditGain
            // 
            this.spinEditGain.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditGain.Location = new System.Drawing.Point(1162, 131);
            this.spinEditGain.Name = "spinEditGain";
            this.spinEditGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGain.Size = new System.Drawing.Size(90, 20);
            this.spinEditGain.TabIndex = 18;
            this.spinEditGain.ValueChanged += new System.EventHandler(this.spinEditGain_ValueChanged);
            this.spinEditGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGain_HelpRequested);
            // 
            // spinEditLevel
            // 
            this.spinEditLevel.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLevel.Location = new System.Drawing.Point(1162, 168);
            this.spinEditLevel.Name = "spinEditLevel";
            this.spinEditLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLevel.Size = new System.Drawing.Size(90, 20);
            this.spinEditLevel.TabIndex = 21;
            this.spinEditLevel.ValueChanged += new System.EventHandler(this.spinEditLevel_ValueChanged);
            this.spinEditLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLevel_HelpRequested);
            // 
            // trackBarControlBiasCenter
            // 
            this.trackBarControlBiasCenter.EditValue = null;
            this.trackBarControlBiasCenter.Location = new System.Drawing.Point(916, 18);
            this.trackBarControlBiasCenter.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlBiasCenter.Name = "trackBarControlBiasCenter";
            this.trackBarControlBiasCenter.Properties.AutoSize = false;
            this.trackBarControlBiasCenter.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBiasCenter.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBiasCenter.Size = new System.Drawing.Size(240, 31);
            this.trackBarControlBiasCenter.TabIndex = 8;
            this.trackBarControlBiasCenter.ValueChanged += new System.EventHandler(this.trackBarControlBiasCenter_ValueChanged);
            this.trackBarControlBiasCenter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBiasCenter_HelpRequested);
            // 
            // trackBarControlBiasLower
            // 
            this.trackBarControlBiasLower.EditValue = null;
            this.trackBarControlBiasLower.Location = new System.Drawing.Point(916, 92);
            this.trackBarControlBiasLower.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlBiasLower.Name = "trackBarControlBiasLower";
            this.trackBarControlBiasLower.Properties.AutoSize = false;
            this.trackBarControlBiasLower.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBiasLower.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBiasLower.Size = new System.Drawing.Size(240, 31);
            this.trackBarControlBiasLower.TabIndex = 14;
            this.trackBarControlBiasLower.ValueChanged += new System.EventHandler(this.trackBarControlBiasLower_ValueChanged);
            this.trackBarControlBiasLower.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBiasLower_HelpRequested);
            // 
            // trackBarControlBiasUpper
            // 
            this.trackBarControlBiasUpper.EditValue = null;
            this.trackBarControlBiasUpper.Location = new System.Drawing.Point(916, 55);
            this.trackBarControlBiasUpper.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlBiasUpper.Name = "trackBarControlBiasUpper";
            this.trackBarControlBiasUpper.Properties.AutoSize = false;
            this.trackBarControlBiasUpper.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBiasUpper.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBiasUpper.Size = new System.Drawing.Size(240, 31);
            this.trackBarControlBiasUpper.TabIndex = 11;
            this.trackBarControlBiasUpper.ValueChanged += new System.EventHandler(this.trackBarControlBiasUpper_ValueChanged);
            this.trackBarControlBiasUpper.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBiasUpper_HelpRequested);
            // 
            // trackBarControlGain
            // 
            this.trackBarControlGain.EditValue = null;
            this.trackBarControlGain.Location = new System.Drawing.Point(916, 129);
            this.trackBarControlGain.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlGain.Name = "trackBarControlGain";
            this.trackBarControlGain.Properties.AutoSize = false;
            this.trackBarControlGain.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlGain.Size = new System.Drawing.Size(240, 31);
            this.trackBarControlGain.TabIndex = 17;
            this.trackBarControlGain.ValueChanged += new System.EventHandler(this.trackBarControlGain_ValueChanged);
            this.trackBarControlGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlGain_HelpRequested);
            // 
            // trackBarControlLevel
            // 
            this.trackBarControlLevel.EditValue = null;
            this.trackBarControlLevel.Location = new System.Drawing.Point(916, 166);
            this.trackBarControlLevel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlLevel.Name = "trackBarControlLevel";
            this.trackBarControlLevel.Properties.AutoSize = false;
            this.trackBarControlLevel.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLevel.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLevel.Size = new System.Drawing.Size(240, 31);
            this.trackBarControlLevel.TabIndex = 20;
            this.trackBarControlLevel.ValueChanged += new System.EventHandler(this.trackBarControlLevel_ValueChanged);
            this.trackBarControlLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlLevel_HelpRequested);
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
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 6;
            // 
            // xformModifierBiasGainLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.trackBarControlLevel);
            this.Controls.Add(this.trackBarControlGain);
            this.Controls.Add(this.trackBarControlBiasUpper);
            this.Controls.Add(this.trackBarControlBiasLower);
            this.Controls.Add(this.trackBarControlBiasCenter);
            this.Controls.Add(this.spinEditLevel);
            this.Controls.Add(this.spinEditGain);
            this.Controls.Add(this.spinEditBiasUpper);
            this.Controls.Add(this.spinEditBiasLower);
            this.Controls.Add(this.spinEditBiasCenter);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlLow);
            this.Controls.Add(this.labelControlLowLabel);
            this.Controls.Add(this.labelControlHigh);
            this.Controls.Add(this.labelControlHighLabel);
            this.Controls.Add(this.labelControlLevel);
            this.Controls.Add(this.labelControlBiasUpper);
            this.Controls.Add(this.labelControlGain);
            this.Controls.Add(this.labelControlBiasLower);
            this.Controls.Add(this.labelControlBiasCenter);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierBiasGainLevel";
            this.Text = "Bias Gain Level";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierBiasGainLevel_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierBiasGainLevel_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierBiasGainLevel_Load);
            this.Shown += new System.EventHandler(this.xformModifierBiasGainLevel_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBiasCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBiasLower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBiasUpper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasLower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasLower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasUpper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBiasUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
