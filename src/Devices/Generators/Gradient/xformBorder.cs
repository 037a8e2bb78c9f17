/*
 * Edits a border gradient device on a local working copy and previews the result on the source
 * datamap before anything is committed. Load copies the source device into the local copy and
 * fills each trackbar/spin-edit pair from it. After that, every control change writes to the local
 * copy and, when real-time preview is on, starts a build on a BackgroundWorker. m_nDoBlockEvents
 * is raised around programmatic control updates so paired handlers do not echo each other. OK
 * copies the local settings back into the source device, and preview requests that arrive during a
 * build collapse into one pending rerun.
 */
using BitMiracle.LibTiff.Classic;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    internal partial class xformBorder : XtraForm
    {
        /// <summary>
        /// Working copy that the controls edit and that previews execute; the source device is left
        /// alone until OK is pressed.
        /// </summary>
        private BorderDevice m_cBorderDeviceLocal = new BorderDevice();

        /// <summary>
        /// Supplied through dlgBorderDevice before the form loads; Load closes the form if it is
        /// null or its datamap is null or empty.
        /// </summary>
        private BorderDevice m_cBorderDeviceSource;
        /// <summary>
        /// One worker runs every preview build; it is disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Re-entrancy guard read and written only on the UI thread; handlers return at once while
        /// it is set.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Volatile because it is read while a build may be running. It is set on the UI thread
        /// just before RunWorkerAsync and cleared in RunWorkerCompleted.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that a preview was requested during a build, so one more build runs when the
        /// current one completes.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        public xformBorder()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures the controls created there.
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            // Held for the whole setup, so limit changes that move a control's value cannot reach
            // the ValueChanged handlers.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);

            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            XtraFormx.SetKeyPreview(this);

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Provisional wide range for the pixel widths; Load narrows it to half the datamap's
            // smaller dimension once the datamap is known.
            TrackBarControlx.MinimumMaximum(trackBarControlBorderWidth, 0, 1000000);
            TrackBarControlx.LargeChange(trackBarControlBorderWidth);
            TrackBarControlx.TickFrequency(trackBarControlBorderWidth);
            SpinEditx.MinimumMaximum(spinEditBorderWidth, 0, 1000000);
            SpinEditx.FiringModeDelay(spinEditBorderWidth);
            SpinEditx.MaskNumericDecimal(spinEditBorderWidth);

            TrackBarControlx.MinimumMaximum(trackBarControlEdgePad, 0, 1000000);
            TrackBarControlx.LargeChange(trackBarControlEdgePad);
            TrackBarControlx.TickFrequency(trackBarControlEdgePad);
            SpinEditx.MinimumMaximum(spinEditEdgePad, 0, 1000000);
            SpinEditx.FiringModeDelay(spinEditEdgePad);
            SpinEditx.MaskNumericDecimal(spinEditEdgePad);

            // Start and end values range 0 to 100. The spin edits keep decimal places, while the
            // trackbars move only in whole steps.
            TrackBarControlx.MinimumMaximum(trackBarControlStartValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlStartValue);
            TrackBarControlx.TickFrequency(trackBarControlStartValue);
            SpinEditx.MinimumMaximum(spinEditStartValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditStartValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditStartValue);

            TrackBarControlx.MinimumMaximum(trackBarControlEndValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlEndValue);
            TrackBarControlx.TickFrequency(trackBarControlEndValue);
            SpinEditx.MinimumMaximum(spinEditEndValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditEndValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditEndValue);

            // Progress is reported to the progress bar. Cancellation is off, so a running build
            // always runs to completion.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        #region Properties
        
        /// <summary>
        /// Write-only; it must be set before the form is shown, or Load closes the dialog.
        /// </summary>
        public BorderDevice dlgBorderDevice
        {
            set
            {
                m_cBorderDeviceSource = value;
            }
        }


        #endregion Properties

        private void xformBorder_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // Without a source device or datamap there is nothing to preview, so the dialog closes
            // at once.
            if (m_cBorderDeviceSource == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cBorderDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The panel shows the original datamap beside the modified one that each build writes
            // into.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cBorderDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cBorderDeviceSource.SIMDCount, m_cBorderDeviceSource.ThreadCount);

            Int32 Min = 0;
            // Integer division, so the width and pad cannot exceed half the smaller side; for
            // example a smaller dimension of 601 gives Max = 300.
            Int32 Max = m_cBorderDeviceSource.Datamap.SmallerDimension / 2;

            TrackBarControlx.MinimumMaximum(trackBarControlBorderWidth, Min, Max);
            TrackBarControlx.LargeChange(trackBarControlBorderWidth);
            TrackBarControlx.TickFrequency(trackBarControlBorderWidth);
            SpinEditx.MinimumMaximum(spinEditBorderWidth, Min, Max);

            TrackBarControlx.MinimumMaximum(trackBarControlEdgePad, Min, Max);
            TrackBarControlx.LargeChange(trackBarControlEdgePad);
            TrackBarControlx.TickFrequency(trackBarControlEdgePad);
            SpinEditx.MinimumMaximum(spinEditEdgePad, Min, Max);

            // Order matters: the local copy must hold the source values before
            // SetControlsToProperties copies them into the controls.
            ResetForm();

            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformBorder_Shown(object sender, EventArgs e)
        {
            // Bring focus to preview, so Preview Command Key works well.
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();

            // Restores the cursor set to AppStarting during construction and Load.
            Cursor.Current = Cursors.Default;
        }

        private void xformBorder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a build runs, since the worker cannot be cancelled and its
            // completion handler still updates this form's controls.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        private void xformBorder_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
            {
                // Released here rather than in Dispose; FormClosing already ensures no build is
                // running at this point.
                m_backgroundWorker.Dispose();
            }
        }

        private void xformBorder_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 forces a build even when real-time preview is off; KeyPreview, set during
            // construction, lets the form see the key first.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        #region Buttons

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The only place local edits reach the source device; Cancel just closes through the
            // DialogResult set up at construction.
            m_cBorderDeviceSource.Copy(m_cBorderDeviceLocal);
            DialogResult = DialogResult.OK;

            Close();
        }

        private void simpleButtonRandom_Click(object sender, EventArgs e)
        {
            Int32 Min = 0;
            // Uses the same width and pad range as Load, so random values always fit the controls.
            Int32 Max = m_cBorderDeviceSource.Datamap.SmallerDimension / 2;
            RandomNumber cRandomNumber = new RandomNumber();

            m_cBorderDeviceLocal.BorderWidth = cRandomNumber.GetNumber(Min, Max);
            m_cBorderDeviceLocal.EdgePad = cRandomNumber.GetNumber(Min, Max);
            m_cBorderDeviceLocal.StartValue = (Single)cRandomNumber.GetNumber(0.0, 100.0);
            m_cBorderDeviceLocal.EndValue = (Single)cRandomNumber.GetNumber(0.0, 100.0);

            // Events are blocked while the controls are filled, so their handlers do not write
            // truncated trackbar values back or start previews of their own.
            m_nDoBlockEvents = true;
            SetControlsToProperties();
            m_nDoBlockEvents = false;

            // Unlike Paste, Reset and Default, Random always starts a preview, whatever the
            // real-time setting.
            DrawPreview();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            DrawPreview();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Only the local settings are copied; controls and preview stay as they are.
            m_cBorderDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Replaces the local settings from the clipboard and refreshes the controls; no
            // preview is drawn.
            m_cBorderDeviceLocal.FromClipboard();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Throws away all edits by copying the source device into the local copy again.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Loads the device's own defaults instead of the source values; the controls follow,
            // but no preview is drawn.
            m_cBorderDeviceLocal.Default();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        #endregion Buttons

        #region TrackBar SpinEdit pairs

        /// <summary>
        /// Pattern shared by all eight pair handlers: leave if blocked, block, mirror the value
        /// into the partner control, store it in the local device, then preview. The flag stops the
        /// partner's ValueChanged from repeating this.
        /// </summary>
        private void trackBarControlBorderWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditBorderWidth.Value = trackBarControlBorderWidth.Value;
            m_cBorderDeviceLocal.BorderWidth = trackBarControlBorderWidth.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditBorderWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The cast truncates, so a typed 12.7 moves the trackbar to 12 and stores 12.
            trackBarControlBorderWidth.Value = (Int32)spinEditBorderWidth.Value;
            m_cBorderDeviceLocal.BorderWidth = (Int32)spinEditBorderWidth.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlEdgePad_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditEdgePad.Value = trackBarControlEdgePad.Value;
            m_cBorderDeviceLocal.EdgePad = trackBarControlEdgePad.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditEdgePad_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlEdgePad.Value = (Int32)spinEditEdgePad.Value;
            m_cBorderDeviceLocal.EdgePad = (Int32)spinEditEdgePad.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlStartValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditStartValue.Value = trackBarControlStartValue.Value;
            m_cBorderDeviceLocal.StartValue = trackBarControlStartValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditStartValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlStartValue.Value = (Int32)spinEditStartValue.Value;
            // The device keeps the spin edit's fractional value: 37.5 is stored as 37.5, while the
            // trackbar shows 37. Moving the trackbar stores only whole numbers.
            m_cBorderDeviceLocal.StartValue = (Single)spinEditStartValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlEndValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditEndValue.Value = trackBarControlEndValue.Value;
            m_cBorderDeviceLocal.EndValue = trackBarControlEndValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditEndValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlEndValue.Value = (Int32)spinEditEndValue.Value;
            m_cBorderDeviceLocal.EndValue = (Single)spinEditEndValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        #endregion TrackBar SpinEdit pairs


        #region Context Help

        /// <summary>
        /// Each help handler shows a resource string in a popup at the mouse position; paired
        /// trackbars and spin edits share one text.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonRandom, Resources.zFormGeneratorGradient_ContextHelp_Random, Cursor.Position);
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

        private void trackBarControlBorderWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBorderWidth, Resources.zFormGeneratorGradientBorder_ContextHelp_BorderWidth, Cursor.Position);
        }

        private void spinEditBorderWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBorderWidth, Resources.zFormGeneratorGradientBorder_ContextHelp_BorderWidth, Cursor.Position);
        }

        private void trackBarControlEdgePad_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlEdgePad, Resources.zFormGeneratorGradientBorder_ContextHelp_EdgePad, Cursor.Position);
        }

        private void spinEditEdgePad_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditEdgePad, Resources.zFormGeneratorGradientBorder_ContextHelp_EdgePad, Cursor.Position);
        }

        private void trackBarControlStartValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlStartValue, Resources.zFormGeneratorGradientBorder_ContextHelp_StartValue, Cursor.Position);
        }

        private void spinEditStartValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditStartValue, Resources.zFormGeneratorGradientBorder_ContextHelp_StartValue, Cursor.Position);
        }

        private void trackBarControlEndValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlEndValue, Resources.zFormGeneratorGradientBorder_ContextHelp_EndValue, Cursor.Position);
        }

        private void spinEditEndValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditEndValue, Resources.zFormGeneratorGradientBorder_ContextHelp_EndValue, Cursor.Position);
        }

        #endregion Context Help


        private void ResetForm()
        {
            // Copies the source into the local copy, leaving the source unchanged.
            m_cBorderDeviceLocal.Copy(m_cBorderDeviceSource);
        }

        /// <summary>
        /// Callers must hold m_nDoBlockEvents, or each assignment would run its pair handler and
        /// possibly a preview.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlBorderWidth.Value = m_cBorderDeviceLocal.BorderWidth;
            spinEditBorderWidth.Value = m_cBorderDeviceLocal.BorderWidth;
            trackBarControlEdgePad.Value = m_cBorderDeviceLocal.EdgePad;
            spinEditEdgePad.Value = m_cBorderDeviceLocal.EdgePad;
            // The float is truncated for the trackbar, for example 37.9 becomes 37, while the spin
            // edit below gets the full value.
            trackBarControlStartValue.Value = (Int32)m_cBorderDeviceLocal.StartValue;
            spinEditStartValue.Value = (Decimal)m_cBorderDeviceLocal.StartValue;
            trackBarControlEndValue.Value = (Int32)m_cBorderDeviceLocal.EndValue;
            spinEditEndValue.Value = (Decimal)m_cBorderDeviceLocal.EndValue;
        }

        /// <summary>
        /// Called from every pair handler; it builds only when the preview panel's real-time mode
        /// is on.
        /// </summary>
        private void RealtimePreview()
        {
            if (xucPreviewBitmapMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }

        /// <summary>
        /// When idle, it disables OK, Cancel and the close box so the dialog stays open during the
        /// build, then starts the worker.
        /// </summary>
        private void DrawPreview()
        {
            if (!m_nIsBackgroundWorkerBusy)
            {
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);

                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Any number of requests during one build collapse into a single rerun after it
                // completes.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. The source datamap is copied into the modified buffer, then
        /// the local device runs on that buffer and reports progress through the worker.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                m_cBorderDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }

            // Drawn even when the copy returns false, so the panel is redrawn either way.
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();

            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so the progress bar can be set directly.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result after a failed DoWork throws; the &&
            // stops that read.
            if (e.Error == null && (Boolean)e.Result)
            {
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }

            // The caption shows the time the device recorded for its last run.
            Int32 ExecuteTime = m_cBorderDeviceLocal.ExecuteTime;

            xucPreviewBitmapMain.SetTimeToBuildCaption(ExecuteTime);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            progressBarControlBuild.Position = 0;

            // Busy is cleared before the pending check, so the rerun's DrawPreview starts a new
            // build instead of only setting the pending flag again.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            // Disposes the designer's component container when one exists; the worker is released
            // in FormClosed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
