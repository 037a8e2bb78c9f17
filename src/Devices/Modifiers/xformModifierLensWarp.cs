/*
 * A modal dialog that edits a lens warp device's warp type, two parameters and supersample count
 * on a local copy, while a background worker builds a preview of the device's datamap. Load fills
 * the local copy and the controls with events blocked; each edit then writes into the local copy
 * and asks for a preview when real-time preview is on. DrawPreview either starts the worker or
 * marks one pending build, and the completion handler turns the buttons back on and runs that
 * pending build. OK stays disabled during every build, so the source is only written between
 * builds.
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
    /// Edits a local copy of a LensWarpDevice against a preview of the device's datamap; OK copies the
    /// local copy into the source device, Cancel leaves it as it was.
    /// </summary>
    internal partial class xformModifierLensWarp : XtraForm
    {
        /// <summary>
        /// Supplied by the caller and written only by OK's Copy; Reset reads it again to start
        /// over.
        /// </summary>
        private LensWarpDevice m_cLensWarpDeviceSource;
        /// <summary>
        /// Holds every edit; the preview worker executes it against the modified datamap.
        /// </summary>
        private LensWarpDevice m_cLensWarpDeviceLocal = new LensWarpDevice();
        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Re-entrancy guard: while set, the value-changed handlers return at once, so filling the
        /// controls from the device neither writes back nor starts a preview.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Its DoWork handler runs on a pool thread, while ProgressChanged and RunWorkerCompleted
        /// come back on the UI thread that called RunWorkerAsync.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set by DrawPreview just before RunWorkerAsync and cleared only at the end of the
        /// completion handler; FormClosing and DrawPreview both read it.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Requests that arrive during a build only set this flag, so any number of them leads to
        /// one more build.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// Controls missing from this map show no help popup.
        /// </summary>
        private Dictionary<System.Windows.Forms.Control, string> m_dictHelp = new Dictionary<System.Windows.Forms.Control, string>();

        public xformModifierLensWarp()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Must be set before the form is shown; Load closes the dialog without a device.
        /// </summary>
        public LensWarpDevice dlgLensWarpDevice { set { m_cLensWarpDeviceSource = value; } }

        public xUCViewportControl dlgEditorViewportControl { set { m_cViewportControl = value; } }

        private void InitializeFormContent()
        {
            // Blocked while ranges and items are set, so any value change this causes never
            // reaches the local device.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // The item index is cast straight to LensWarp.EWarpType, so this list must stay in the
            // enum's order.
            ComboBoxEditx.AddRange(comboBoxEditWarpType, LensWarp.WarpTypeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditWarpType);
            // Each track bar shares its spin edit's range, so a value copied from one to the other
            // stays in range.
            TrackBarControlx.MinimumMaximum(trackBarControlParameter1, LensWarp.PARAMETER_MINIMUM, LensWarp.PARAMETER_MAXIMUM);
            TrackBarControlx.LargeChange(trackBarControlParameter1);
            TrackBarControlx.TickFrequency(trackBarControlParameter1);
            SpinEditx.MinimumMaximum(spinEditParameter1, LensWarp.PARAMETER_MINIMUM, LensWarp.PARAMETER_MAXIMUM);
            SpinEditx.FiringModeDelay(spinEditParameter1);
            SpinEditx.MaskNumericDecimal(spinEditParameter1);
            TrackBarControlx.MinimumMaximum(trackBarControlParameter2, LensWarp.PARAMETER_MINIMUM, LensWarp.PARAMETER_MAXIMUM);
            TrackBarControlx.LargeChange(trackBarControlParameter2);
            TrackBarControlx.TickFrequency(trackBarControlParameter2);
            SpinEditx.MinimumMaximum(spinEditParameter2, LensWarp.PARAMETER_MINIMUM, LensWarp.PARAMETER_MAXIMUM);
            SpinEditx.FiringModeDelay(spinEditParameter2);
            SpinEditx.MaskNumericDecimal(spinEditParameter2);
            TrackBarControlx.MinimumMaximum(trackBarControlSuperSample, LensWarp.SUPERSAMPLE_MINIMUM, LensWarp.SUPERSAMPLE_MAXIMUM);
            TrackBarControlx.LargeChange(trackBarControlSuperSample);
            TrackBarControlx.TickFrequency(trackBarControlSuperSample);
            SpinEditx.MinimumMaximum(spinEditSuperSample, LensWarp.SUPERSAMPLE_MINIMUM, LensWarp.SUPERSAMPLE_MAXIMUM);
            SpinEditx.FiringModeDelay(spinEditSuperSample);
            SpinEditx.MaskNumericDecimal(spinEditSuperSample);

            // A track bar and its spin edit share one help text.
            m_dictHelp[simpleButtonOK] = Resources.zForm_ContextHelp_ButtonOK;
            m_dictHelp[simpleButtonCancel] = Resources.zForm_ContextHelp_ButtonCancel;
            m_dictHelp[simpleButtonReset] = Resources.zForm_ContextHelp_ButtonReset;
            m_dictHelp[simpleButtonDefault] = Resources.zForm_ContextHelp_ButtonDefault;
            m_dictHelp[comboBoxEditWarpType] = Resources.zFormModifierLensWarp_ContextHelp_WarpType;
            m_dictHelp[trackBarControlParameter1] = Resources.zFormModifierLensWarp_ContextHelp_Parameter1;
            m_dictHelp[spinEditParameter1] = Resources.zFormModifierLensWarp_ContextHelp_Parameter1;
            m_dictHelp[trackBarControlParameter2] = Resources.zFormModifierLensWarp_ContextHelp_Parameter2;
            m_dictHelp[spinEditParameter2] = Resources.zFormModifierLensWarp_ContextHelp_Parameter2;
            m_dictHelp[trackBarControlSuperSample] = Resources.zFormModifierLensWarp_ContextHelp_SuperSample;
            m_dictHelp[spinEditSuperSample] = Resources.zFormModifierLensWarp_ContextHelp_SuperSample;

            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            // ReportProgress on this worker is only allowed because this is true; the worker is
            // handed to Execute for that.
            m_backgroundWorker.WorkerReportsProgress = true;
            // A started build cannot be stopped, which is why closing waits for it.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        private void xformModifierLensWarp_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Closing here returns before the flag is cleared, which does no harm because the form
            // goes away.
            if (m_cLensWarpDeviceSource == null || Datamap.IsNullOrEmpty(m_cLensWarpDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The source datamap becomes the preview's original; every build copies it into the
            // modified map first.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cLensWarpDeviceSource.Datamap);
            xucPreviewBitmapMain.SetPopsCaption(m_cLensWarpDeviceSource.SIMDCount, m_cLensWarpDeviceSource.ThreadCount);

            // The local copy must be filled before the controls are set from it.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformModifierLensWarp_Shown(object sender, EventArgs e)
        {
            // The first build starts only once the form is visible, not in Load.
            DrawPreview();
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
        }

        /// <summary>
        /// Closing waits for a running preview build, which still writes the preview datamaps.
        /// </summary>
        private void xformModifierLensWarp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy) e.Cancel = true;
        }

        private void xformModifierLensWarp_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        private void xformModifierLensWarp_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 builds a preview even when real-time preview is off.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The only write to the source device.
            m_cLensWarpDeviceSource.Copy(m_cLensWarpDeviceLocal);
            DialogResult = DialogResult.OK;

            Close();
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Reset and Default build a preview whatever the real-time setting is.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Only the local copy returns to defaults; the source changes only on OK.
            m_cLensWarpDeviceLocal.Default();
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

        private void comboBoxEditWarpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            // Setting the flag makes the partner control's ValueChanged, raised by the next line,
            // return at once, so the device is written and a preview requested only once per edit.
            m_nDoBlockEvents = true;

            m_cLensWarpDeviceLocal.WarpType = (LensWarp.EWarpType)comboBoxEditWarpType.SelectedIndex;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlParameter1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditParameter1.Value = trackBarControlParameter1.Value;
            m_cLensWarpDeviceLocal.Parameter1 = trackBarControlParameter1.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditParameter1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The decimal spin value is truncated by the cast, for example 12.7 gives 12, so the
            // track bar and the device get the same whole number.
            trackBarControlParameter1.Value = (int)spinEditParameter1.Value;
            m_cLensWarpDeviceLocal.Parameter1 = (int)spinEditParameter1.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlParameter2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditParameter2.Value = trackBarControlParameter2.Value;
            m_cLensWarpDeviceLocal.Parameter2 = trackBarControlParameter2.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditParameter2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlParameter2.Value = (int)spinEditParameter2.Value;
            m_cLensWarpDeviceLocal.Parameter2 = (int)spinEditParameter2.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlSuperSample_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditSuperSample.Value = trackBarControlSuperSample.Value;
            m_cLensWarpDeviceLocal.SuperSample = trackBarControlSuperSample.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditSuperSample_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlSuperSample.Value = (int)spinEditSuperSample.Value;
            m_cLensWarpDeviceLocal.SuperSample = (int)spinEditSuperSample.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// The local copy starts as the source device, with its datamap and colorset.
        /// </summary>
        private void ResetForm()
        {
            m_cLensWarpDeviceLocal.Copy(m_cLensWarpDeviceSource);
        }

        private void SetControlsToProperties()
        {
            // Every assignment below raises a ValueChanged event, so callers must hold the block
            // flag, as Load, Reset and Default do.
            comboBoxEditWarpType.SelectedIndex = (int)m_cLensWarpDeviceLocal.WarpType;
            trackBarControlParameter1.Value = m_cLensWarpDeviceLocal.Parameter1;
            spinEditParameter1.Value = m_cLensWarpDeviceLocal.Parameter1;
            trackBarControlParameter2.Value = m_cLensWarpDeviceLocal.Parameter2;
            spinEditParameter2.Value = m_cLensWarpDeviceLocal.Parameter2;
            trackBarControlSuperSample.Value = m_cLensWarpDeviceLocal.SuperSample;
            spinEditSuperSample.Value = m_cLensWarpDeviceLocal.SuperSample;
        }

        private void RealtimePreview()
        {
            // With real-time preview off, only F5, Reset or Default start a build.
            if (xucPreviewBitmapMain.IsRealTimePreview) DrawPreview();
        }

        /// <summary>
        /// One build runs at a time; requests during a build collapse into one more build.
        /// </summary>
        private void DrawPreview()
        {
            if (!m_nIsBackgroundWorkerBusy)
            {
                // OK, Cancel and the close button stay off until the completion handler turns them
                // back on.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

                // The flag keeps RunWorkerAsync from being called while the worker is busy, which
                // would throw.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Three slider moves during a build set this flag three times, and the next build
                // uses the latest local settings.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The modified map is refilled from the source first, so each preview starts from the
            // original heights.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                // Execute only runs when the copy from the source succeeded; the panel is drawn
                // either way.
                m_cLensWarpDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }

            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            // The completion handler refreshes the panel only when this true arrives without an
            // error.
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is checked first because reading e.Result after an exception in DoWork
            // throws.
            if (e.Error == null && e.Result is bool nResult && nResult) xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();

            // Shows how long the local device's last execution took.
            xucPreviewBitmapMain.SetTimeToBuildCaption(m_cLensWarpDeviceLocal.ExecuteTime);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;

            // Cleared before the pending check, so the DrawPreview below starts a new build
            // instead of only setting the flag again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                // Cleared before the call, so a request made during the new build can set it
                // again.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
    }
}
