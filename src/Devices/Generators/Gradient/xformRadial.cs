/*
 * Lets the user edit a RadialDevice (center X and Y, diameter, center, edge and fill values, and a
 * fill-outside flag) against a preview of its datamap, and hands the settings back only on OK. The
 * caller sets dlgRadialDevice before the form loads. Load copies that source into a private local
 * device and shows it in the controls, and every later edit changes only the local device. Each
 * setting has a trackbar and a spin editor that mirror each other, with m_nDoBlockEvents keeping a
 * mirrored write from re-entering the handlers. Previews run on a BackgroundWorker that applies
 * the local device to a copy of the datamap, and requests made during a run collapse into one
 * rerun when it ends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Devices.Generators.Gradient;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    internal partial class xformRadial : XtraForm
    {
        /// <summary>
        /// The designer controls must exist before InitializeFormContent configures them, so these
        /// two calls cannot be swapped.
        /// </summary>
        public xformRadial()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Sets wide starting ranges and hooks up the worker events. The datamap is not known yet,
        /// so Load narrows the X, Y and diameter ranges later. Events stay blocked throughout, so
        /// configuring a control never reaches the value handlers.
        /// </summary>
        private void InitializeFormContent()
        {
            // This cursor, and the one set again in Load, is put back to Default only in the Shown
            // handler.
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            TrackBarControlx.MinimumMaximum(trackBarControlX, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlX);
            TrackBarControlx.TickFrequency(trackBarControlX);

            SpinEditx.MinimumMaximum(spinEditX, -1000000, 1000000);
            SpinEditx.FiringModeDelay(spinEditX);
            SpinEditx.MaskNumericDecimal(spinEditX);

            TrackBarControlx.MinimumMaximum(trackBarControlY, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlY);
            TrackBarControlx.TickFrequency(trackBarControlY);

            SpinEditx.MinimumMaximum(spinEditY, -1000000, 1000000);
            SpinEditx.FiringModeDelay(spinEditY);
            SpinEditx.MaskNumericDecimal(spinEditY);

            // Diameter starts at 1 rather than 0 on both controls, so neither control can hold a
            // zero diameter.
            TrackBarControlx.MinimumMaximum(trackBarControlDiameter, 1, 1000000);
            TrackBarControlx.LargeChange(trackBarControlDiameter);
            TrackBarControlx.TickFrequency(trackBarControlDiameter);

            SpinEditx.MinimumMaximum(spinEditDiameter, 1, 1000000);
            SpinEditx.FiringModeDelay(spinEditDiameter);
            SpinEditx.MaskNumericDecimal(spinEditDiameter);

            TrackBarControlx.MinimumMaximum(trackBarControlCenterValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlCenterValue);
            TrackBarControlx.TickFrequency(trackBarControlCenterValue);

            SpinEditx.MinimumMaximum(spinEditCenterValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditCenterValue);
            // The three value settings use a fixed-point mask on their spin editors, so they can
            // hold fractions, while their trackbars only hold whole numbers from 0 to 100.
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditCenterValue);

            TrackBarControlx.MinimumMaximum(trackBarControlEdgeValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlEdgeValue);
            TrackBarControlx.TickFrequency(trackBarControlEdgeValue);

            SpinEditx.MinimumMaximum(spinEditEdgeValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditEdgeValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditEdgeValue);

            TrackBarControlx.MinimumMaximum(trackBarControlFillValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlFillValue);
            TrackBarControlx.TickFrequency(trackBarControlFillValue);

            SpinEditx.MinimumMaximum(spinEditFillValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditFillValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFillValue);

            // Both flags start false: no build is running and none is queued.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;

            m_backgroundWorker.DoWork +=
                new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged +=
                new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // ProgressChanged events set the build progress bar. Cancellation is off, so a started
            // build cannot be stopped, and for that reason FormClosing refuses to close while one
            // is busy.
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        #region Public 

        /// <summary>
        /// Write-only: the form keeps a reference to the caller's device and changes it only when
        /// OK is pressed. It must be set before the form loads, or Load closes the form at once.
        /// </summary>
        public RadialDevice dlgRadialDevice
        {
            set { m_cRadialDeviceSource = value; }
        }

        #endregion

        /// <summary>
        /// Narrows the X, Y and diameter ranges to the datamap, then fills the local device and the
        /// controls. The ranges are set before ResetForm and SetControlsToProperties, so the source
        /// values are placed into controls whose limits already match the map.
        /// </summary>
        private void xformRadial_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // Without a device, or with an empty datamap, there is nothing to edit or preview, so
            // the form closes before any control is filled.
            if (m_cRadialDeviceSource == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cRadialDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The panel gets the source datamap; backgroundWorker_DoWork later rebuilds the
            // panel's DatamapModified from it on each preview.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cRadialDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cRadialDeviceSource.SIMDCount, m_cRadialDeviceSource.ThreadCount);

            // X spans twice the datamap width on each side of zero and Y twice its length, so a
            // center may lie well outside the map. For example, a 400 by 300 datamap gives X from
            // -800 to 800 and Y from -600 to 600.
            int nMinimumX = -m_cRadialDeviceSource.Datamap.Width * 2;
            int nMaximumX = +m_cRadialDeviceSource.Datamap.Width * 2;
            int nMinimumY = -m_cRadialDeviceSource.Datamap.Length * 2;
            int nMaximumY = +m_cRadialDeviceSource.Datamap.Length * 2;
            int nMinimumDiameter = 1;
            // For example, LargerDimension 400 allows diameters from 1 to 800.
            int nMaximumDiameter = m_cRadialDeviceSource.Datamap.LargerDimension * 2;

            TrackBarControlx.MinimumMaximum(trackBarControlX, nMinimumX, nMaximumX);
            TrackBarControlx.LargeChange(trackBarControlX);
            TrackBarControlx.TickFrequency(trackBarControlX);
            SpinEditx.MinimumMaximum(spinEditX, nMinimumX, nMaximumX);
            TrackBarControlx.MinimumMaximum(trackBarControlY, nMinimumY, nMaximumY);
            TrackBarControlx.LargeChange(trackBarControlY);
            TrackBarControlx.TickFrequency(trackBarControlY);
            SpinEditx.MinimumMaximum(spinEditY, nMinimumY, nMaximumY);
            TrackBarControlx.MinimumMaximum(trackBarControlDiameter, nMinimumDiameter, nMaximumDiameter);
            TrackBarControlx.LargeChange(trackBarControlDiameter);
            TrackBarControlx.TickFrequency(trackBarControlDiameter);
            SpinEditx.MinimumMaximum(spinEditDiameter, nMinimumDiameter, nMaximumDiameter);

            // ResetForm must run first, because SetControlsToProperties reads the local device,
            // which holds none of the source's settings until it has been copied in.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Focus goes to the preview panel rather than the first editor, and the AppStarting cursor
        /// set during construction and Load is reset here.
        /// </summary>
        private void xformRadial_Shown(object sender, EventArgs e)
        {
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A running build cannot be cancelled and draws into the preview panel. Closing is
        /// therefore refused until backgroundWorker_RunWorkerCompleted clears the busy flag.
        /// </summary>
        private void xformRadial_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
                e.Cancel = true;
        }

        /// <summary>
        /// Disposes the worker the form created for itself.
        /// </summary>
        private void xformRadial_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
                m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// F5 does the same as the Preview button. Marking the key handled stops further processing
        /// of it.
        /// </summary>
        private void xformRadial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only this handler copies the local settings into the caller's device. Every other way of
        /// closing leaves the source as it was.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_cRadialDeviceSource.Copy(m_cRadialDeviceLocal);
            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary>
        /// Center and diameter are drawn from the same bounds that Load gives the controls, and
        /// center and edge values from 0 to 100. FillValue and FillOutside keep their current
        /// values.
        /// </summary>
        private void simpleButtonRandom_Click(object sender, EventArgs e)
        {
            int nMinimumX = -m_cRadialDeviceSource.Datamap.Width * 2;
            int nMaximumX = +m_cRadialDeviceSource.Datamap.Width * 2;
            int nMinimumY = -m_cRadialDeviceSource.Datamap.Length * 2;
            int nMaximumY = +m_cRadialDeviceSource.Datamap.Length * 2;
            int nMaximumDiameter = m_cRadialDeviceSource.Datamap.LargerDimension * 2;

            RandomNumber cRandomNumber = new RandomNumber();

            m_cRadialDeviceLocal.X = cRandomNumber.GetNumber(nMinimumX, nMaximumX);
            m_cRadialDeviceLocal.Y = cRandomNumber.GetNumber(nMinimumY, nMaximumY);
            m_cRadialDeviceLocal.Diameter = cRandomNumber.GetNumber(1, nMaximumDiameter);
            // A fraction is kept in the local device. A random 63.8, for example, is shown as 63.8
            // in the spin editor and as 63 on the trackbar.
            m_cRadialDeviceLocal.CenterValue = (float)cRandomNumber.GetNumber(0.0, 100.0);
            m_cRadialDeviceLocal.EdgeValue = (float)cRandomNumber.GetNumber(0.0, 100.0);

            // Events are blocked while the controls are set, so their handlers do not write
            // truncated trackbar values back or start previews of their own.
            m_nDoBlockEvents = true;
            SetControlsToProperties();
            m_nDoBlockEvents = false;
            // A preview is requested explicitly because the blocked events call no
            // RealtimePreview. Unlike the other buttons, Random asks for a preview even when
            // real-time preview is off.
            DrawPreview();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            DrawPreview();
        }

        /// <summary>
        /// Copies the local settings, including unsaved edits, not the caller's device.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cRadialDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Pasted settings go into the local device and the controls only. No preview is requested,
        /// so the image keeps the previous settings until Preview, F5 or a later edit with
        /// real-time preview on.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cRadialDeviceLocal.FromClipboard();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Discards all edits by copying the caller's device into the local one again. As with
        /// Paste, no preview is requested.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Only the local device is set to defaults. The caller's device is unchanged unless OK is
        /// pressed afterwards.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cRadialDeviceLocal.Default();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The same pattern is used by all twelve value handlers: return when blocked, block,
        /// mirror the value into the other control of the pair, store it in the local device,
        /// preview if real-time preview is on, then unblock. Blocking before the mirrored write
        /// keeps the other control's ValueChanged from running this cycle again.
        /// </summary>
        private void trackBarControlX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            spinEditX.Value = trackBarControlX.Value;
            m_cRadialDeviceLocal.X = trackBarControlX.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            trackBarControlX.Value = (int)spinEditX.Value;
            m_cRadialDeviceLocal.X = (int)spinEditX.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            spinEditY.Value = trackBarControlY.Value;
            m_cRadialDeviceLocal.Y = trackBarControlY.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            trackBarControlY.Value = (int)spinEditY.Value;
            m_cRadialDeviceLocal.Y = (int)spinEditY.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlDiameter_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            spinEditDiameter.Value = trackBarControlDiameter.Value;
            m_cRadialDeviceLocal.Diameter = trackBarControlDiameter.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditDiameter_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            trackBarControlDiameter.Value = (int)spinEditDiameter.Value;
            m_cRadialDeviceLocal.Diameter = (int)spinEditDiameter.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The trackbar only holds whole numbers. Moving it to 42 sets both the spin editor and the
        /// device to exactly 42, which drops any fraction entered earlier in the spin editor.
        /// </summary>
        private void trackBarControlCenterValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            spinEditCenterValue.Value = trackBarControlCenterValue.Value;
            m_cRadialDeviceLocal.CenterValue = trackBarControlCenterValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The two controls can disagree here. A spin value of 42.7 moves the trackbar to 42,
        /// because the cast truncates, while the device keeps 42.7.
        /// </summary>
        private void spinEditCenterValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            trackBarControlCenterValue.Value = (int)spinEditCenterValue.Value;
            m_cRadialDeviceLocal.CenterValue = (float)spinEditCenterValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlEdgeValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            spinEditEdgeValue.Value = trackBarControlEdgeValue.Value;
            m_cRadialDeviceLocal.EdgeValue = trackBarControlEdgeValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditEdgeValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            trackBarControlEdgeValue.Value = (int)spinEditEdgeValue.Value;
            m_cRadialDeviceLocal.EdgeValue = (float)spinEditEdgeValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlFillValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            spinEditFillValue.Value = trackBarControlFillValue.Value;
            m_cRadialDeviceLocal.FillValue = trackBarControlFillValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditFillValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            trackBarControlFillValue.Value = (int)spinEditFillValue.Value;
            m_cRadialDeviceLocal.FillValue = (float)spinEditFillValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This handler does not check m_nDoBlockEvents, so it also runs when
        /// SetControlsToProperties changes the box. It then stores the same value again and may ask
        /// for a real-time preview.
        /// </summary>
        private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
        {
            m_cRadialDeviceLocal.FillOutside = checkEditFillOutside.Checked;

            RealtimePreview();
        }

        /// <summary>
        /// Each help handler shows a resource text at the cursor. The trackbar and spin editor of
        /// one setting share the same text.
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

        private void trackBarControlX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlX, Resources.zFormGeneratorGradientRadial_ContextHelp_X, Cursor.Position);
        }

        private void spinEditX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditX, Resources.zFormGeneratorGradientRadial_ContextHelp_X, Cursor.Position);
        }

        private void trackBarControlY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlY, Resources.zFormGeneratorGradientRadial_ContextHelp_Y, Cursor.Position);
        }

        private void spinEditY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditY, Resources.zFormGeneratorGradientRadial_ContextHelp_Y, Cursor.Position);
        }

        private void trackBarControlDiameter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDiameter, Resources.zFormGeneratorGradientRadial_ContextHelp_Diameter, Cursor.Position);
        }

        private void spinEditDiameter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDiameter, Resources.zFormGeneratorGradientRadial_ContextHelp_Diameter, Cursor.Position);
        }

        private void trackBarControlCenterValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlCenterValue, Resources.zFormGeneratorGradientRadial_ContextHelp_CenterValue, Cursor.Position);
        }

        private void spinEditCenterValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditCenterValue, Resources.zFormGeneratorGradientRadial_ContextHelp_CenterValue, Cursor.Position);
        }

        private void trackBarControlEdgeValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlEdgeValue, Resources.zFormGeneratorGradientRadial_ContextHelp_EdgeValue, Cursor.Position);
        }

        private void spinEditEdgeValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditEdgeValue, Resources.zFormGeneratorGradientRadial_ContextHelp_EdgeValue, Cursor.Position);
        }

        private void trackBarControlFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFillValue, Resources.zFormGeneratorGradientRadial_ContextHelp_FillValue, Cursor.Position);
        }

        private void spinEditFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFillValue, Resources.zFormGeneratorGradientRadial_ContextHelp_FillValue, Cursor.Position);
        }

        private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditFillOutside, Resources.zFormGeneratorGradientRadial_ContextHelp_FillOutside, Cursor.Position);
        }

        /// <summary>
        /// Copies the caller's device into the local one. Load and Reset use it, and the source
        /// itself never changes before OK.
        /// </summary>
        private void ResetForm()
        {
            m_cRadialDeviceLocal.Copy(m_cRadialDeviceSource);
        }

        /// <summary>
        /// Writes every local setting into both controls of its pair. Callers block events first,
        /// so these writes do not flow back into the device or start previews. The trackbars get
        /// truncated whole numbers; the spin editors get the exact value as a decimal.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlX.Value = m_cRadialDeviceLocal.X;
            spinEditX.Value = m_cRadialDeviceLocal.X;
            trackBarControlY.Value = m_cRadialDeviceLocal.Y;
            spinEditY.Value = m_cRadialDeviceLocal.Y;
            trackBarControlDiameter.Value = m_cRadialDeviceLocal.Diameter;
            spinEditDiameter.Value = m_cRadialDeviceLocal.Diameter;
            trackBarControlCenterValue.Value = (int)m_cRadialDeviceLocal.CenterValue;
            spinEditCenterValue.Value = (decimal)m_cRadialDeviceLocal.CenterValue;
            trackBarControlEdgeValue.Value = (int)m_cRadialDeviceLocal.EdgeValue;
            spinEditEdgeValue.Value = (decimal)m_cRadialDeviceLocal.EdgeValue;
            trackBarControlFillValue.Value = (int)m_cRadialDeviceLocal.FillValue;
            spinEditFillValue.Value = (decimal)m_cRadialDeviceLocal.FillValue;
            checkEditFillOutside.Checked = m_cRadialDeviceLocal.FillOutside;
        }

        /// <summary>
        /// Edits start a build only when the panel's real-time option is on. Otherwise Preview or
        /// F5 is needed.
        /// </summary>
        private void RealtimePreview()
        {
            if (xucPreviewBitmapMain.IsRealTimePreview)
                DrawPreview();
        }

        /// <summary>
        /// Only one build runs at a time. Any number of requests made during a build lead to just
        /// one more build after it, using whatever the local device holds by then. For example,
        /// three slider moves during one build give exactly one extra build, at the last position.
        /// </summary>
        private void DrawPreview()
        {
            if (!m_nIsBackgroundWorkerBusy)
            {
                // Disable buttons, so that execution cannot be cancelled while lenghty execution...
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);

                // The caption shows a building text until RunWorkerCompleted replaces it with the
                // execute time.
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

                // The flag is set before the worker starts, so a request arriving before the run
                // ends is queued. BackgroundWorker throws if RunWorkerAsync is called while it is
                // still busy.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // A queued request is only recorded here; backgroundWorker_RunWorkerCompleted
                // starts it.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread. The source datamap is copied into the modified one first, so
        /// each build starts from the original rather than from the previous result.
        /// </summary>
        private void backgroundWorker_DoWork(object sender,
                                             DoWorkEventArgs e)
        {
            // Execute runs only if the copy reports success. The panel is drawn in either case.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                m_cRadialDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }

            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();

            // Result is always true here. An exception instead ends the run with e.Error set.
            e.Result = true;
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so the
        /// progress bar can be set directly.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender,
                                                      ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender,
                                                         RunWorkerCompletedEventArgs e)
        {
            // Result is read only when Error is null, because reading Result after a failed run
            // throws.
            if (e.Error == null && (bool)e.Result)
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();

            // ExecuteTime is read even after a failed run, so the caption then shows whatever the
            // device last recorded.
            int nExDT = m_cRadialDeviceLocal.ExecuteTime;

            xucPreviewBitmapMain.SetTimeToBuildCaption(nExDT);

            // Reenable Ok/Cancel button, closing is possible again...
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // The bar goes back to zero so the next build starts from an empty bar.
            progressBarControlBuild.Position = 0;

            // Busy is cleared before the pending check so that the DrawPreview call below starts a
            // new run instead of queueing itself again.
            m_nIsBackgroundWorkerBusy = false;

            // At most one queued request is replayed here. Any edits made during it are queued
            // again in turn.
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;

                DrawPreview();
            }
        }

        /// <summary>
        /// The caller's device. It is read by Load, Reset and Random, and written only by OK.
        /// </summary>
        private RadialDevice m_cRadialDeviceSource;
        /// <summary>
        /// The working copy that edits, previews, clipboard actions, Default and Random all change.
        /// </summary>
        private RadialDevice m_cRadialDeviceLocal = new RadialDevice();

        /// <summary>
        /// Re-entry guard: true while the form sets controls itself, so the value handlers ignore
        /// the resulting events.
        /// </summary>
        private bool m_nDoBlockEvents;

        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// True from DrawPreview starting the worker until RunWorkerCompleted finishes. While it is
        /// true, closing is refused and new preview requests are queued.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when a preview is asked for during a build. It is cleared once its single rerun
        /// starts.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
    }
}
