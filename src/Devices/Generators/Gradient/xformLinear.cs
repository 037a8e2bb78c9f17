/*
 * Edits the parameters of a linear gradient generator in a dialog and previews the result on the
 * generator's datamap. The caller hands in a LinearDevice through dlgLinearDevice. The form copies
 * it into m_cLinearDeviceLocal, and every track bar, spin editor, button and the check box edits
 * only that local copy. OK copies it back to the caller's device. Each control pair is kept in
 * step under the m_nDoBlockEvents flag, so one edit does not echo back and forth. A preview runs
 * LinearDevice.Execute on a BackgroundWorker. Requests made while a build is running set a pending
 * flag, and they collapse into one rerun when the build completes.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    internal partial class xformLinear : XtraForm
    {
        #region Members System

        /// <summary>
        /// The caller's device, set through dlgLinearDevice before the form loads. It is read for
        /// the datamap, its size and the preview captions, and it is written only when OK is
        /// clicked.
        /// </summary>
        private LinearDevice                               m_cLinearDeviceSource;
        /// <summary>
        /// The working copy that all controls edit and that the background preview executes. Reset,
        /// Default, Paste and Random replace its values.
        /// </summary>
        private LinearDevice                               m_cLinearDeviceLocal   = new LinearDevice();

        #endregion

        #region Построение и закрытие формы
        //==================================================================================================
        //
        //  Построение и закрытие формы
        //
        //==================================================================================================
        public xformLinear()
        {
            // The designer must create the controls first, because InitializeFormContent
            // configures them and hooks the worker.
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Runs once from the constructor. It gives every editor a wide fixed range (0..1000000 for
        /// geometry, 0..360 for degrees, 0..100 for values), because the datamap is not known yet.
        /// xformLinear_Load narrows the geometry ranges once dlgLinearDevice has been set.
        /// </summary>
        private void InitializeFormContent()
        {
            // The busy cursor stays until xformLinear_Shown restores the default.
            Cursor.Current = Cursors.AppStarting;

            // Any ValueChanged raised while ranges and masks are applied is ignored, so the local
            // device is not overwritten during setup.
            m_nDoBlockEvents = true;

            //
            // Параметры Form
            //
            XtraFormx.SetFixedDialogHelpProperties(this);
            // OK and Cancel become the Enter and Escape buttons of the dialog.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);

            //
            // Параметры SimpleButtonx
            //
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            //
            // Параметры TrackBarControlx / SpinEditx
            //
            TrackBarControlx.MinimumMaximum(trackBarControlX, MinX, MaxX);
            TrackBarControlx.LargeChange(trackBarControlX);
            TrackBarControlx.TickFrequency(trackBarControlX);
            // The geometry and degree spin editors get MaskNumericDecimal. The three value editors
            // further down get MaskNumericFixedSettingsAccuracyDecimalPlaces instead.
            SpinEditx.MinimumMaximum(spinEditX, MinX, MaxX);
            SpinEditx.FiringModeDelay(spinEditX);
            SpinEditx.MaskNumericDecimal(spinEditX);

            // Y gets the same range, large change, tick and spin setup as X.
            TrackBarControlx.MinimumMaximum(trackBarControlY, MinY, MaxY);
            TrackBarControlx.LargeChange(trackBarControlY);
            TrackBarControlx.TickFrequency(trackBarControlY);
            SpinEditx.MinimumMaximum(spinEditY, MinY, MaxY);
            SpinEditx.FiringModeDelay(spinEditY);
            SpinEditx.MaskNumericDecimal(spinEditY);

            TrackBarControlx.MinimumMaximum(trackBarControlWidth, MinWidth, MaxWidth);
            TrackBarControlx.LargeChange(trackBarControlWidth);
            TrackBarControlx.TickFrequency(trackBarControlWidth);
            SpinEditx.MinimumMaximum(spinEditWidth, MinWidth, MaxWidth);
            SpinEditx.FiringModeDelay(spinEditWidth);
            SpinEditx.MaskNumericDecimal(spinEditWidth);

            TrackBarControlx.MinimumMaximum(trackBarControlLength, MinLength, MaxLength);
            TrackBarControlx.LargeChange(trackBarControlLength);
            TrackBarControlx.TickFrequency(trackBarControlLength);
            SpinEditx.MinimumMaximum(spinEditLength, MinLength, MaxLength);
            SpinEditx.FiringModeDelay(spinEditLength);
            SpinEditx.MaskNumericDecimal(spinEditLength);

            // Degrees spans 0..360, and Random draws from the same bounds.
            TrackBarControlx.MinimumMaximum(trackBarControlDegrees, MinDegrees, MaxDegrees);
            TrackBarControlx.LargeChange(trackBarControlDegrees);
            TrackBarControlx.TickFrequency(trackBarControlDegrees);
            SpinEditx.MinimumMaximum(spinEditDegrees, MinDegrees, MaxDegrees);
            SpinEditx.FiringModeDelay(spinEditDegrees);
            SpinEditx.MaskNumericDecimal(spinEditDegrees);

            TrackBarControlx.MinimumMaximum(trackBarControlStartValue, MinSV, MaxSV);
            TrackBarControlx.LargeChange(trackBarControlStartValue);
            TrackBarControlx.TickFrequency(trackBarControlStartValue);
            SpinEditx.MinimumMaximum(spinEditStartValue, MinSV, MaxSV);
            SpinEditx.FiringModeDelay(spinEditStartValue);
            // Start, end and fill values may carry decimals in the spin editor, while their track
            // bars hold only whole numbers. Their handlers therefore keep the spin value as float
            // and truncate it for the bar.
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditStartValue);

            TrackBarControlx.MinimumMaximum(trackBarControlEndValue, MinEV, MaxEV);
            TrackBarControlx.LargeChange(trackBarControlEndValue);
            TrackBarControlx.TickFrequency(trackBarControlEndValue);
            SpinEditx.MinimumMaximum(spinEditEndValue, MinEV, MaxEV);
            SpinEditx.FiringModeDelay(spinEditEndValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditEndValue);

            TrackBarControlx.MinimumMaximum(trackBarControlFillValue, MinFv, MaxFv);
            TrackBarControlx.LargeChange(trackBarControlFillValue);
            TrackBarControlx.TickFrequency(trackBarControlFillValue);
            SpinEditx.MinimumMaximum(spinEditFillValue, MinFv, MaxFv);
            SpinEditx.FiringModeDelay(spinEditFillValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFillValue);

            //
            // Параметры BackgroundWorker (для построения предпросмотра в фоне)
            //
            m_nIsBackgroundWorkerBusy = false;
            // Both flags start cleared, so the first DrawPreview starts the worker at once instead
            // of only marking a rerun.
            m_nIsBackgroundWorkerRunPending = false;
            // DoWork runs off the UI thread. ProgressChanged and RunWorkerCompleted are raised
            // back on the form's thread, which is why they touch controls directly.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Progress reporting must be on, because the worker itself is passed to Execute and
            // drives progressBarControlBuild through ProgressChanged. Cancellation is off, so a
            // running build always goes to completion.
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// A write-only setter. It must be assigned before the form is shown, or Load closes the
        /// form at once.
        /// </summary>
        public LinearDevice dlgLinearDevice
        {
            set
            { m_cLinearDeviceSource = value; }
        }

        /// <summary>
        /// Load validates the source device and narrows the X, Y, Width and Length ranges to the
        /// datamap. It then fills the local copy and pushes it into the controls, all with events
        /// blocked.
        /// </summary>
        private void xformLinear_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            //
            // Параметризуем отрисовку
            //
            m_nDoBlockEvents = true;

            // There is nothing to edit without a source device. The form closes before any control
            // is touched.
            if (m_cLinearDeviceSource == null)
            {
                Close();
                return;
            }

            // An empty datamap also closes the form, since the ranges below are derived from its
            // Width and Length.
            if (Datamap.IsNullOrEmpty(m_cLinearDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // OriginalAndModified mode gives the panel a source map and a modified map.
            // backgroundWorker_DoWork copies the first into the second and runs the gradient on
            // the modified one.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cLinearDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cLinearDeviceSource.SIMDCount,m_cLinearDeviceSource.ThreadCount);
            
            // Position ranges stop one short of the map size, while Width and Length may equal it.
            // For a 640 by 480 map, X is 0..639, Y is 0..479, Width is 0..640 and Length is
            // 0..480.
            int nMinX    = MinX;
            int nMaxX    = m_cLinearDeviceSource.Datamap.Width - 1;
            int nMinY    = MinY;
            int nMaxY    = m_cLinearDeviceSource.Datamap.Length - 1;
            int nMinW    = MinWidth;
            int nMaxW    = m_cLinearDeviceSource.Datamap.Width;
            int nMinL    = MinLength;
            int nMaxL    = m_cLinearDeviceSource.Datamap.Length;

            TrackBarControlx.MinimumMaximum(trackBarControlX, nMinX, nMaxX);
            TrackBarControlx.LargeChange(trackBarControlX);
            TrackBarControlx.TickFrequency(trackBarControlX);
            SpinEditx.MinimumMaximum(spinEditX, nMinX, nMaxX);

            TrackBarControlx.MinimumMaximum(trackBarControlY, nMinY, nMaxY);
            TrackBarControlx.LargeChange(trackBarControlY);
            TrackBarControlx.TickFrequency(trackBarControlY);
            SpinEditx.MinimumMaximum(spinEditY, nMinY, nMaxY);

            TrackBarControlx.MinimumMaximum(trackBarControlWidth, nMinW, nMaxW);
            TrackBarControlx.LargeChange(trackBarControlWidth);
            TrackBarControlx.TickFrequency(trackBarControlWidth);
            SpinEditx.MinimumMaximum(spinEditWidth, nMinW, nMaxW);

            TrackBarControlx.MinimumMaximum(trackBarControlLength, nMinL, nMaxL);
            TrackBarControlx.LargeChange(trackBarControlLength);
            TrackBarControlx.TickFrequency(trackBarControlLength);
            SpinEditx.MinimumMaximum(spinEditLength, nMinL, nMaxL);

            // ResetForm must run first so the local copy holds the source values before
            // SetControlsToProperties writes them into the controls.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Focuses the preview panel once the dialog is visible and restores the cursor set to
        /// AppStarting during construction and Load.
        /// </summary>
        private void xformLinear_Shown(object sender, EventArgs e)
        {
            //
            // Выбираем предварительное View и отрисовываем его
            //
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closing is refused while a preview build runs. This holds for the Cancel button, Escape
        /// and the title bar alike.
        /// </summary>
        private void xformLinear_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy == true)
                e.Cancel = true;
        }

        /// <summary>
        /// The worker is disposed here, since it is created as a field and not registered in
        /// components.
        /// </summary>
        private void xformLinear_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
                m_backgroundWorker.Dispose();
        }

        private void xformLinear_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 forces a preview whatever the real-time setting. Handled stops further processing
            // of the key.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }
        #endregion

        #region Handlers
        //==================================================================================================
        //
        // Handlers
        //
        //==================================================================================================
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Copy is called on the caller's device with the local copy as its argument, the
            // reverse of the call in ResetForm. After that the dialog closes with OK.
            m_cLinearDeviceSource.Copy(m_cLinearDeviceLocal);
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void simpleButtonRandom_Click(object sender, EventArgs e)
        {
            // These are the same bounds as in Load, so random positions and sizes stay inside the
            // datamap. Example: for a width of 640, X is drawn from 0..639 and Width from 0..640.
            int nMinX = MinX;
            int nMaxX = m_cLinearDeviceSource.Datamap.Width - 1;
            int nMinY = MinY;
            int nMaxY = m_cLinearDeviceSource.Datamap.Length - 1;
            int nMinW = MinWidth;
            int nMaxW = m_cLinearDeviceSource.Datamap.Width;
            int nMinL = MinLength;
            int nMaxL = m_cLinearDeviceSource.Datamap.Length;

            // Only X, Y, Width, Length, Degrees, StartValue and EndValue are randomized. FillValue
            // and FillOutside keep their current values.
            RandomNumber cRandomNumber = new RandomNumber();
            m_cLinearDeviceLocal.X = cRandomNumber.GetNumber(nMinX, nMaxX);
            m_cLinearDeviceLocal.Y = cRandomNumber.GetNumber(nMinY, nMaxY);
            m_cLinearDeviceLocal.Width = cRandomNumber.GetNumber(nMinW, nMaxW);
            m_cLinearDeviceLocal.Length = cRandomNumber.GetNumber(nMinL, nMaxL);
            // The double overload is used for the three float parameters, and each result is
            // narrowed to float.
            m_cLinearDeviceLocal.Degrees = (float)cRandomNumber.GetNumber((double)MinDegrees, (double)MaxDegrees);
            m_cLinearDeviceLocal.StartValue = (float)cRandomNumber.GetNumber((double)MinSV, (double)MaxSV);
            m_cLinearDeviceLocal.EndValue = (float)cRandomNumber.GetNumber((double)MinEV, (double)MaxEV);

            // Events are blocked while the controls are refreshed, so the individual ValueChanged
            // handlers do not start a preview for each field. One DrawPreview follows instead.
            m_nDoBlockEvents = true;
            SetControlsToProperties();
            m_nDoBlockEvents = false;
            // The preview is drawn even when real-time preview is off, unlike edits made through
            // the individual controls.
            DrawPreview();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            DrawPreview();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Writes the local settings through LinearDevice.ToClipboard. The controls stay as
            // they are.
            m_cLinearDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // The clipboard values replace the local copy, and the controls are refreshed from it
            // with events blocked. No preview is started.
            m_cLinearDeviceLocal.FromClipboard();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Discards all edits by copying the caller's device back into the local copy.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Loads LinearDevice's own defaults into the local copy. The caller's device is not
            // touched until OK.
            m_cLinearDeviceLocal.Default();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each ValueChanged pair follows one pattern. It ignores the event while blocked, then
        /// sets the flag, mirrors the value into the partner control and stores it in the local
        /// device. If setting the partner raises its own ValueChanged, that handler returns at
        /// once, so the edit does not loop back.
        /// </summary>
        private void trackBarControlX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            spinEditX.Value = trackBarControlX.Value;
            m_cLinearDeviceLocal.X = trackBarControlX.Value;

            // RealtimePreview runs while the flag is still set, and the flag is cleared only after
            // it returns.
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The decimal spin value is cast to int for both the bar and the device's integer X.
        /// Example: 12.9 becomes 12.
        /// </summary>
        private void spinEditX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            trackBarControlX.Value = (int)spinEditX.Value;
            m_cLinearDeviceLocal.X = (int)spinEditX.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            // Y mirrors the X pair, and the bar's int goes straight into the device.
            spinEditY.Value = trackBarControlY.Value;
            m_cLinearDeviceLocal.Y = trackBarControlY.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            trackBarControlY.Value = (int)spinEditY.Value;
            m_cLinearDeviceLocal.Y = (int)spinEditY.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            // Width and Length are bounded by the datamap size set in Load, not by the wide range
            // from InitializeFormContent.
            spinEditWidth.Value = trackBarControlWidth.Value;
            m_cLinearDeviceLocal.Width = trackBarControlWidth.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            trackBarControlWidth.Value = (int)spinEditWidth.Value;
            m_cLinearDeviceLocal.Width = (int)spinEditWidth.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            spinEditLength.Value = trackBarControlLength.Value;
            m_cLinearDeviceLocal.Length = trackBarControlLength.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            trackBarControlLength.Value = (int)spinEditLength.Value;
            m_cLinearDeviceLocal.Length = (int)spinEditLength.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlDegrees_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            spinEditDegrees.Value = trackBarControlDegrees.Value;
            // The track bar only yields whole degrees, so Degrees is stored as a whole-number
            // float from this path.
            m_cLinearDeviceLocal.Degrees = trackBarControlDegrees.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditDegrees_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            trackBarControlDegrees.Value = (int)spinEditDegrees.Value;
            // Here the bar receives the truncated angle while Degrees keeps the fraction. Example:
            // 45.6 gives bar 45 and Degrees 45.6.
            m_cLinearDeviceLocal.Degrees = (float)spinEditDegrees.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlStartValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            spinEditStartValue.Value = trackBarControlStartValue.Value;
            // The whole-number bar value becomes the float StartValue.
            m_cLinearDeviceLocal.StartValue = trackBarControlStartValue.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditStartValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return; 

            m_nDoBlockEvents = true;
            trackBarControlStartValue.Value = (int)spinEditStartValue.Value;
            // The spin value keeps its decimals in StartValue. Example: 37.25 stores 37.25 while
            // the bar shows 37.
            m_cLinearDeviceLocal.StartValue = (float)spinEditStartValue.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlEndValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            spinEditEndValue.Value = trackBarControlEndValue.Value;
            m_cLinearDeviceLocal.EndValue = trackBarControlEndValue.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditEndValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            trackBarControlEndValue.Value = (int)spinEditEndValue.Value;
            // EndValue follows the same rule, truncating only for the bar.
            m_cLinearDeviceLocal.EndValue = (float)spinEditEndValue.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlFillValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            spinEditFillValue.Value = trackBarControlFillValue.Value;
            m_cLinearDeviceLocal.FillValue = trackBarControlFillValue.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditFillValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;

            m_nDoBlockEvents = true;
            trackBarControlFillValue.Value = (int)spinEditFillValue.Value;
            // FillValue follows the same rule. Random leaves it unchanged.
            m_cLinearDeviceLocal.FillValue = (float)spinEditFillValue.Value;

            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
        {
            // This handler does not consult m_nDoBlockEvents. A Checked assignment in
            // SetControlsToProperties that raises CheckedChanged therefore stores the same value
            // again and may request a preview.
            m_cLinearDeviceLocal.FillOutside = checkEditFillOutside.Checked;
            RealtimePreview();
        }

        #endregion

        #region HelpRequested(Handlers)
        //==================================================================================================
        //
        // HelpRequested(Handlers)
        //
        //==================================================================================================
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler pops up a resource string at the mouse position. A track bar and
            // its spin editor share the same text.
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
            // X and the parameters below use the linear gradient help strings. The buttons above
            // use the shared form strings.
            Help.ShowPopup(trackBarControlX, Resources.zFormGeneratorGradientLinear_ContextHelp_X, Cursor.Position);
        }

        private void spinEditX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditX, Resources.zFormGeneratorGradientLinear_ContextHelp_X, Cursor.Position);
        }

        private void trackBarControlY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlY, Resources.zFormGeneratorGradientLinear_ContextHelp_Y, Cursor.Position);
        }

        private void spinEditY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditY, Resources.zFormGeneratorGradientLinear_ContextHelp_Y, Cursor.Position);
        }

        private void trackBarControlWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlWidth, Resources.zFormGeneratorGradientLinear_ContextHelp_Width, Cursor.Position);
        }

        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWidth, Resources.zFormGeneratorGradientLinear_ContextHelp_Width, Cursor.Position);
        }

        private void trackBarControlLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlLength, Resources.zFormGeneratorGradientLinear_ContextHelp_Length, Cursor.Position);
        }

        private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLength, Resources.zFormGeneratorGradientLinear_ContextHelp_Length, Cursor.Position);
        }

        private void trackBarControlDegrees_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDegrees, Resources.zFormGeneratorGradientLinear_ContextHelp_Degrees, Cursor.Position);
        }

        private void spinEditDegrees_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDegrees, Resources.zFormGeneratorGradientLinear_ContextHelp_Degrees, Cursor.Position);
        }

        private void trackBarControlStartValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlStartValue, Resources.zFormGeneratorGradientLinear_ContextHelp_StartValue, Cursor.Position);
        }

        private void spinEditStartValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditStartValue, Resources.zFormGeneratorGradientLinear_ContextHelp_StartValue, Cursor.Position);
        }

        private void trackBarControlEndValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlEndValue, Resources.zFormGeneratorGradientLinear_ContextHelp_EndValue, Cursor.Position);
        }

        private void spinEditEndValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditEndValue, Resources.zFormGeneratorGradientLinear_ContextHelp_EndValue, Cursor.Position);
        }

        private void trackBarControlFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFillValue, Resources.zFormGeneratorGradientLinear_ContextHelp_FillValue, Cursor.Position);
        }

        private void spinEditFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFillValue, Resources.zFormGeneratorGradientLinear_ContextHelp_FillValue, Cursor.Position);
        }

        private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The check box has its own help string, with no paired control.
            Help.ShowPopup(checkEditFillOutside, Resources.zFormGeneratorGradientLinear_ContextHelp_FillOutside, Cursor.Position);
        }
        #endregion

        #region Set/Reset Properties/Control
        //==================================================================================================
        //
        // Part 4. Set/Reset Properties/Control
        //
        //==================================================================================================
        private void ResetForm()
        {
            // Copy is called on the local device with the caller's device as its argument, the
            // reverse of the call in OK.
            m_cLinearDeviceLocal.Copy(m_cLinearDeviceSource);
        }

        /// <summary>
        /// Pushes every local value into both controls of each pair. Every caller sets
        /// m_nDoBlockEvents around it, so these assignments do not feed back into the device or
        /// start previews.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlX.Value      = m_cLinearDeviceLocal.X;
            spinEditX.Value             = m_cLinearDeviceLocal.X;

            trackBarControlY.Value      = m_cLinearDeviceLocal.Y;
            spinEditY.Value             = m_cLinearDeviceLocal.Y;

            trackBarControlWidth.Value  = m_cLinearDeviceLocal.Width;
            spinEditWidth.Value         = m_cLinearDeviceLocal.Width;

            trackBarControlLength.Value = m_cLinearDeviceLocal.Length;
            spinEditLength.Value        = m_cLinearDeviceLocal.Length;

            // Float parameters are truncated for the bars and kept exact in the spin editors.
            // Example: 45.6 gives bar 45 and spin 45.6.
            trackBarControlDegrees.Value = (int)m_cLinearDeviceLocal.Degrees;
            spinEditDegrees.Value        = (decimal)m_cLinearDeviceLocal.Degrees;

            trackBarControlStartValue.Value = (int)m_cLinearDeviceLocal.StartValue;
            spinEditStartValue.Value        = (decimal)m_cLinearDeviceLocal.StartValue;

            trackBarControlEndValue.Value   = (int)m_cLinearDeviceLocal.EndValue;
            spinEditEndValue.Value          = (decimal)m_cLinearDeviceLocal.EndValue; ;

            trackBarControlFillValue.Value  = (int)m_cLinearDeviceLocal.FillValue;
            spinEditFillValue.Value         = (decimal)m_cLinearDeviceLocal.FillValue;

            // Assigning Checked can still reach checkEditFillOutside_CheckedChanged, because that
            // handler does not check the flag.
            checkEditFillOutside.Checked    = m_cLinearDeviceLocal.FillOutside;
        }
        #endregion

        #region BackgroundWorker
        //==================================================================================================
        //
        // Part 5. BackgroundWorker
        //
        //==================================================================================================
        private void RealtimePreview()
        {
            // Control edits preview only when the preview control's real-time mode is on.
            // Otherwise the Preview button or F5 must be used.
            if (xucPreviewBitmapMain.IsRealTimePreview == true)
                DrawPreview();
        }

        private void DrawPreview()
        {
            // Only one build runs at a time. A request made during a build sets the pending flag,
            // and any number of such requests lead to a single rerun.
            if (m_nIsBackgroundWorkerBusy == false)
            {
                // OK, Cancel and the close button are disabled so the dialog cannot close or
                // commit while the worker uses the preview panel. RunWorkerCompleted enables them
                // again.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this,false);

                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

                // The busy flag is set before RunWorkerAsync. The flag guards the call, which
                // throws if the worker is already running.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
                return;
            }
            m_nIsBackgroundWorkerRunPending = true;
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The gradient is applied only when the source copies into the modified map. Otherwise
            // the panel just redraws its current state.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified() == true)
            {
                // Execute reads m_cLinearDeviceLocal on the worker thread and reports progress
                // through the worker it is given.
                m_cLinearDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified,m_backgroundWorker);
            }
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            // The result is always true, so the completion handler refreshes unless DoWork threw.
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the form's thread, so the progress bar can be set directly.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result after a failed DoWork throws. The &&
            // skips that read.
            if (e.Error == null && (bool)e.Result == true)
            {
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }

            // The build time caption is updated even after a failed build, using ExecuteTime as
            // the device last left it.
            int nBuildTime = m_cLinearDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(nBuildTime);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // The bar resets to 0 so the next build starts from empty.
            progressBarControlBuild.Position = 0;
            // Busy must be cleared before the pending check, so the DrawPreview below starts a new
            // run instead of only setting the pending flag again.
            m_nIsBackgroundWorkerBusy = false;
            // A rerun clears the flag first, then builds once with the local settings as they
            // stand now, covering every edit made during the previous build.
            if (m_nIsBackgroundWorkerRunPending == true)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
        #endregion
    }
}
