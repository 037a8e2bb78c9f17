/*
 * Lets the user edit the contrast value (-100 to 100) of a ContrastDevice on a local working copy,
 * showing a preview, and copies the working copy back into the supplied device only on OK. The
 * caller assigns the device through dlgContrastDevice, and then Load checks it, copies it into the
 * working copy and fills the controls, and Shown draws the first preview. The track bar and spin
 * edit mirror each other, and m_nDoBlockEvents stops their ValueChanged handlers from feeding back
 * into each other. Previews run on one BackgroundWorker, and requests made while it is busy are
 * merged into a single rerun once it finishes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.WinForms;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    // this class provides handling to the xformModifierContrast.Designer.cs
    // Implements:
    //              OK Button
    //              Preview
    //              Copy
    //              Paste
    //              Reset
    //              Default
    //              Trackbar and Numeric - Synchronized
    //              Help on each of the Controls - preview set as well
    //              RealtimePreview applied with these controls
    //              BackgroundWorker to run preview

    internal partial class xformModifierContrast : XtraForm
    {
        /// <summary>
        /// Device supplied by the caller; it is read by ResetForm and written only in the OK
        /// handler, so Cancel leaves it untouched.
        /// </summary>
        private ContrastDevice m_cContrastDeviceSource = null;
        /// <summary>
        /// Working copy changed by the controls, Paste, Reset and Default; the preview executes
        /// this copy, never the source.
        /// </summary>
        private ContrastDevice m_cContrastDeviceLocal = new ContrastDevice();

        /// <summary>
        /// A BackgroundWorker throws if RunWorkerAsync is called while it is still running, which
        /// is why DrawPreview checks m_nIsBackgroundWorkerBusy first.
        /// </summary>
        BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set while code writes control values, so that the ValueChanged handlers return at once
        /// instead of echoing the change or starting extra previews.
        /// </summary>
        private bool m_nDoBlockEvents = false;

        /// <summary>
        /// True from RunWorkerAsync until the completion handler ends; FormClosing refuses to close
        /// while it is set.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy = false;
        /// <summary>
        /// Any number of requests made during one run collapse into this single flag, so at most
        /// one rerun follows.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending = false;

        public xformModifierContrast()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Both controls get the same -100..100 range, so any contrast value one control holds
            // can be copied into the other.
            TrackBarControlx.MinimumMaximum(trackBarControlContrast, -100, 100);
            TrackBarControlx.LargeChange(trackBarControlContrast);
            TrackBarControlx.TickFrequency(trackBarControlContrast);

            SpinEditx.MinimumMaximum(spinEditContrast, -100, 100);
            SpinEditx.FiringModeDefault(spinEditContrast);
            SpinEditx.MaskNumericDecimal(spinEditContrast);

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only, and it must be assigned before the form loads, or Load closes the dialog.
        /// </summary>
        public ContrastDevice dlgContrastDevice
        {
            set { m_cContrastDeviceSource = value; }
        }

        private void xformModifierContrast_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;        // Has to occur here - because Show brings to front

            // A missing device, colorset or datamap closes the dialog before any control is
            // filled.
            if (m_cContrastDeviceSource == null)
            {
                Close();
                return;
            }

            if (m_cContrastDeviceSource.Colorset == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cContrastDeviceSource.Datamap))
            {
                Close();
                return;
            }

            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cContrastDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cContrastDeviceSource.SIMDCount, m_cContrastDeviceSource.ThreadCount);

            // ResetForm must come first, because SetControlsToProperties reads the working copy
            // that it fills.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        private void xformModifierContrast_Shown(object sender, EventArgs e)
        {
            // The first preview waits for Shown so the form is already visible, and it runs only
            // when real-time preview is on.
            RealtimePreview();
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        private void xformModifierContrast_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The completion handler re-enables the form's controls and clears the flag, so a
            // close attempt after the run finishes succeeds.
            if (m_nIsBackgroundWorkerBusy == true)
            {
                e.Cancel = true;
            }
        }

        private void xformModifierContrast_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
            {
                m_backgroundWorker.Dispose();
            }
        }

        private void xformModifierContrast_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 draws a preview even when real-time preview is off; SetKeyPreview lets the form
            // see the key before the focused control does.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The flag is left set because the form closes right after.
            m_nDoBlockEvents = true;

            // Refreshes the working copy from the spin edit, then copies the working copy into the
            // source device.
            GetPropertiesFromControls();
            m_cContrastDeviceSource.Copy(m_cContrastDeviceLocal);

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
            m_cContrastDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // After the paste, the controls are refilled from the pasted values and the preview is
            // redrawn.
            m_cContrastDeviceLocal.FromClipboard();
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
            // Restores the working copy's defaults; unlike Reset, this does not go back to the
            // source device.
            m_cContrastDeviceLocal.Default();
            SetControlsToProperties();
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlContrast_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            // The track bar's integer value goes to both the device and the spin edit; the spin
            // edit's own ValueChanged then sees the flag and returns.
            m_cContrastDeviceLocal.ContrastValue = trackBarControlContrast.Value;
            spinEditContrast.Value = trackBarControlContrast.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditContrast_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            // The cast drops the fraction of the decimal, toward zero, so 12.7 becomes 12 and
            // -12.7 becomes -12, matching the track bar's integer steps.
            m_cContrastDeviceLocal.ContrastValue = (int)spinEditContrast.Value;
            trackBarControlContrast.Value = (int)spinEditContrast.Value;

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

        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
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

        private void trackBarControlContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlContrast, Resources.zFormModifier_ContextHelp_Contrast, Cursor.Position);
        }

        private void spinEditContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditContrast, Resources.zFormModifier_ContextHelp_Contrast, Cursor.Position);
        }

        private void ResetForm()
        {
            // Drops all local edits by copying the source device back into the working copy.
            m_cContrastDeviceLocal.Copy(m_cContrastDeviceSource);
        }

        private void SetControlsToProperties()
        {
            trackBarControlContrast.Value = m_cContrastDeviceLocal.ContrastValue;
            spinEditContrast.Value = m_cContrastDeviceLocal.ContrastValue;
        }

        private void GetPropertiesFromControls()
        {
            // Only the spin edit is read; the sync handlers keep the track bar equal to it.
            m_cContrastDeviceLocal.ContrastValue = (int)spinEditContrast.Value;
        }

        private void RealtimePreview()
        {
            if (xucPreviewBitmapMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }

        private void DrawPreview()
        {
            // When idle this starts a run; when busy it only marks a rerun as pending.
            if (m_nIsBackgroundWorkerBusy == false)
            {
                // Disable Dialog while the BackgroundWorker runs
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                // OK, Cancel and the title-bar close box stay off until the run completes, so the
                // dialog can't be committed or closed mid-preview.
                FormCloseButton.Enable(this, false);

                // History Prefix Timing
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

                // BackgroundWorker - Process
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
            // Runs off the UI thread; each run first resets the modified datamap from the source
            // so contrast is not applied on top of a previous preview. If the copy fails, the
            // contrast step is skipped but the panel is still drawn.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified() == true)
            {
                // Modify Preview Datamap
                m_cContrastDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, null);
            }

            // Pass to PreviewDatamapPanel - to initiate rendering
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();

            // Result is always true here, so the Refresh below is skipped only when DoWork threw.
            e.Result = true;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is tested first because reading Result after DoWork has thrown raises an
            // exception; the && stops Result from being read.
            if (e.Error == null && (bool)e.Result == true)
            {
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }

            // History Prefix Timing
            int nAdjustTime = m_cContrastDeviceLocal.ExecuteTime;
            // The caption shows the working copy's ExecuteTime, which replaces the building text
            // set when the run started.
            xucPreviewBitmapMain.SetTimeToBuildCaption(nAdjustTime);

            // Altitude Panel Values - Values may have changed here
            altitudePanelMain.AltitudeLow = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.Low;
            // The altitude panel takes the low and high values of the modified datamap, which the
            // contrast step may have changed.
            altitudePanelMain.AltitudeHigh = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.High;

            // Reenable Dialog
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // BackgroundWorker - Release - run a pending preview if requested
            m_nIsBackgroundWorkerBusy = false;
            // The busy flag is cleared first so DrawPreview starts a new run; for example, three
            // slider moves during one run give one extra run using the latest value.
            if (m_nIsBackgroundWorkerRunPending == true)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
    }
}
