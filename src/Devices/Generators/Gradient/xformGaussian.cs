/*
 * Dialog for editing a Gaussian gradient device against a preview of its datamap. The caller hands
 * in a device through dlgGaussianDevice. On Load the form sizes the X, Y and diameter ranges from
 * the datamap, copies that device into a local working copy and fills paired track bars and spin
 * editors from it. Each control edit mirrors its value into its partner control and updates the
 * working copy; in real-time mode it also asks DrawPreview for a build, which runs the device on a
 * BackgroundWorker into the preview's modified datamap and queues at most one follow-up while
 * busy. OK copies the working copy back into the caller's device, and a shared m_nDoBlockEvents
 * flag stops programmatic control changes from feeding back into the handlers.
 */
namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using QUAMERA.HMES.DevExpressx;
    using QUAMERA.HMES.WinForms;
    using QUAMERA.HMES.WinForms.Preview;


    internal class xformGaussian : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller's device, supplied through dlgGaussianDevice. The dialog reads it for the
        /// datamap and the starting values and writes it only in the OK handler, by copying the
        /// local device into it.
        /// </summary>
        private GaussianDevice                  m_cGaussianDeviceSource;
        /// <summary>
        /// Working copy that every control edit, the Random, Paste and Default buttons and the
        /// background build act on, so Cancel leaves the caller's device untouched.
        /// </summary>
        private GaussianDevice                  m_cGaussianDeviceLocal = new GaussianDevice();
        /// <summary>
        /// Re-entrancy guard: while true, the ValueChanged handlers return at once. Without it, a
        /// track bar change would set the spin editor, whose handler would set the track bar again,
        /// write the device twice and start extra previews.
        /// </summary>
        private bool                            m_nDoBlockEvents;
        private BackgroundWorker                m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// True from the moment DrawPreview starts a build until RunWorkerCompleted finishes; it
        /// gates new runs and makes FormClosing refuse to close.
        /// </summary>
        private volatile bool                   m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that a preview was asked for while a build ran. Being a single flag, any number
        /// of requests during one build collapse into one follow-up build, which uses the local
        /// device values current when it starts.
        /// </summary>
        private volatile bool                   m_nIsBackgroundWorkerRunPending;

        private System.ComponentModel.IContainer components;
        private SimpleButton                    simpleButtonCancel;
        private SimpleButton                    simpleButtonOK;
        private LabelControl                    labelControlX;
        private TrackBarControl                 trackBarControlX;
        private SpinEdit                        spinEditX;
        private LabelControl                    labelControlY;
        private TrackBarControl                 trackBarControlY;
        private SpinEdit                        spinEditY;
        private LabelControl                    labelControlDiameter;
        private TrackBarControl                 trackBarControlDiameter;
        private SpinEdit                        spinEditDiameter;
        private LabelControl                    labelControlCenterValue;
        private TrackBarControl                 trackBarControlCenterValue;
        private SpinEdit                        spinEditCenterValue;
        private LabelControl                    labelControlEdgeValue;
        private TrackBarControl                 trackBarControlEdgeValue;
        private SpinEdit                        spinEditEdgeValue;
        private LabelControl                    labelControlFillValue;
        private TrackBarControl                 trackBarControlFillValue;
        private SpinEdit                        spinEditFillValue;
        private CheckEdit                       checkEditFillOutside;
        private LabelControl                    labelControlSigma;
        private TrackBarControl                 trackBarControlSigma;
        private SpinEdit                        spinEditSigma;
        private SimpleButton                    simpleButtonRandom;
        private SimpleButton                    simpleButtonPaste;
        private SimpleButton                    simpleButtonCopy;
        private SimpleButton                    simpleButtonDefault;
        private SimpleButton                    simpleButtonReset;
        private xUCPreviewDatamap               xucPreviewBitmapMain;
        private ProgressBarControl              progressBarControlBuild;
        private SimpleButton                    simpleButtonPreview;


        public xformGaussian() 
        {
            // Designer setup must come first, since InitializeFormContent configures the controls
            // it creates.
            InitializeComponent();
            InitializeFormContent();
        }


        private void InitializeFormContent() 
        {
            // The cursor is set back to the default in xformGaussian_Shown.
            Cursor.Current = Cursors.AppStarting;

            // Setting limits below can clamp a control's value and raise ValueChanged; blocking
            // keeps those handlers from writing into the local device or starting a build before
            // the form has loaded.
            m_nDoBlockEvents = true;

            // Form
            //
            this.SetFixedDialogHelpProperties();
            this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
            this.SetKeyPreview();

            // Buttons
            //
            simpleButtonOK    .DialogResult(simpleButtonCancel);

            // TrackBars
            //
            trackBarControlX       .MinimumMaximum(-1000000, 1000000);
            trackBarControlX       .LargeChange();
            trackBarControlX       .TickFrequency();

            // These wide limits only hold until xformGaussian_Load replaces the X, Y and diameter
            // limits with ones derived from the datamap size.
            spinEditX              .MinimumMaximum(-1000000, 1000000);
            spinEditX              .FiringModeDelay();
            spinEditX              .MaskNumericDecimal();

            trackBarControlY       .MinimumMaximum(-1000000, 1000000);
            trackBarControlY       .LargeChange();
            trackBarControlY       .TickFrequency();

            spinEditY              .MinimumMaximum(-1000000, 1000000);
            spinEditY              .FiringModeDelay();
            spinEditY              .MaskNumericDecimal();

            trackBarControlDiameter.MinimumMaximum(1, 1000000);
            trackBarControlDiameter.LargeChange();
            trackBarControlDiameter.TickFrequency();

            spinEditDiameter       .MinimumMaximum(1, 1000000);
            spinEditDiameter       .FiringModeDelay();
            spinEditDiameter       .MaskNumericDecimal();

            // The sigma track bar covers whole numbers 0 to 10 while the spin editor starts at
            // 0.25 and shows decimals, so the track bar gives only a coarse position; its handler
            // lifts a 0 to the spin minimum.
            trackBarControlSigma.MinimumMaximum(0, 10);
            trackBarControlSigma.LargeChange();
            trackBarControlSigma.TickFrequency();

            spinEditSigma       .MinimumMaximum(0.25m, 10);
            spinEditSigma       .FiringModeDelay();
            spinEditSigma       .MaskNumericFixedSettingsAccuracyDecimalPlaces();

            // Center, edge and fill values share a 0 to 100 range; the track bars hold whole
            // numbers and the spin editors keep the fraction.
            trackBarControlCenterValue.MinimumMaximum(0, 100);
            trackBarControlCenterValue.LargeChange();
            trackBarControlCenterValue.TickFrequency();

            spinEditCenterValue       .MinimumMaximum(0.0m, 100.0m);
            spinEditCenterValue       .FiringModeDelay();
            spinEditCenterValue       .MaskNumericFixedSettingsAccuracyDecimalPlaces();

            trackBarControlEdgeValue.MinimumMaximum(0, 100);
            trackBarControlEdgeValue.LargeChange();
            trackBarControlEdgeValue.TickFrequency();

            spinEditEdgeValue       .MinimumMaximum(0.0m, 100.0m);
            spinEditEdgeValue       .FiringModeDelay();
            spinEditEdgeValue       .MaskNumericFixedSettingsAccuracyDecimalPlaces();

            trackBarControlFillValue.MinimumMaximum(0, 100);
            trackBarControlFillValue.LargeChange();
            trackBarControlFillValue.TickFrequency();

            spinEditFillValue       .MinimumMaximum(0.0m, 100.0m);
            spinEditFillValue       .FiringModeDelay();
            spinEditFillValue       .MaskNumericFixedSettingsAccuracyDecimalPlaces();

            // Background worker
            //
            m_nIsBackgroundWorkerBusy       = false;
            // Both flags start cleared, so the first DrawPreview call starts a build right away.
            m_nIsBackgroundWorkerRunPending = false;

            m_backgroundWorker.DoWork             += new DoWorkEventHandler          (backgroundWorker_DoWork            );
            m_backgroundWorker.ProgressChanged    += new ProgressChangedEventHandler (backgroundWorker_ProgressChanged   );
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Progress reporting is on because the worker is handed to the device's Execute, the
            // only place here that receives it, and ProgressChanged moves the bar. Cancellation is
            // off, so a started build always runs to its end.
            m_backgroundWorker.WorkerReportsProgress       = true; 
            m_backgroundWorker.WorkerSupportsCancellation  = false; 

            m_nDoBlockEvents = false;
        }


        // Properties
        //
        public GaussianDevice dlgGaussianDevice 
        {
            // Write-only; it must be set before the form is shown, because Load closes the dialog
            // when it is still null or its datamap is empty.
            set { m_cGaussianDeviceSource = value; } 
        }


        // Form EventHandlers
        //
        private void xformGaussian_Load(object sender, EventArgs e) 
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // Without a source device, or with an empty datamap, there is nothing to edit or
            // preview, so the dialog closes before any control is filled.
            if (m_cGaussianDeviceSource == null) 
            {
                this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cGaussianDeviceSource.Datamap)) 
            {
                this.Close();
                return;
            }

            // The preview panel receives the source datamap and shows it next to the modified copy
            // that each build writes into.
            xucPreviewBitmapMain.Initialize((PreviewDatamapPanel.EPanelMode.OriginalAndModified), m_cGaussianDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cGaussianDeviceSource.SIMDCount, m_cGaussianDeviceSource.ThreadCount);

            // Limits scale with the datamap: X ranges from minus to plus twice the width and Y
            // likewise with the length, so the center may sit outside the map. Example: width 500
            // and length 300 give X in -1000..1000 and Y in -600..600.
            int    minX = -m_cGaussianDeviceSource.Datamap.Width        * 2;
            int    maxX =  m_cGaussianDeviceSource.Datamap.Width        * 2;
            int    minY = -m_cGaussianDeviceSource.Datamap.Length       * 2;
            int    maxY =  m_cGaussianDeviceSource.Datamap.Length       * 2;
            int minDiam =  1;
            // With a larger dimension of 800 the diameter runs from 1 to 1600.
            int maxDiam =  m_cGaussianDeviceSource.Datamap.LargerDimension * 2;

            // Each track bar and its spin editor get identical limits, so a value copied from one
            // to the other always fits.
            trackBarControlX.MinimumMaximum(minX, maxX);
            trackBarControlX.LargeChange();
            trackBarControlX.TickFrequency();

            spinEditX       .MinimumMaximum(minX, maxX);

            trackBarControlY.MinimumMaximum(minY, maxY);
            trackBarControlY.LargeChange();
            trackBarControlY.TickFrequency();

            spinEditY       .MinimumMaximum(minY, maxY);

            trackBarControlDiameter.MinimumMaximum(minDiam, maxDiam);
            trackBarControlDiameter.LargeChange();
            trackBarControlDiameter.TickFrequency();

            spinEditDiameter       .MinimumMaximum(minDiam, maxDiam);

            // Order matters: limits first, then the local device is filled from the source, then
            // the controls from the local device, all while events are blocked.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }


        private void xformGaussian_Shown(object sender, EventArgs e) 
        {
            // Focus goes to the preview panel rather than to the first editor.
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            Cursor.Current = Cursors.Default;
        }


        private void xformGaussian_FormClosing(object sender, FormClosingEventArgs e) 
        {
            // While a build runs, the worker is writing into the preview datamap and reading the
            // local device, so closing is refused until RunWorkerCompleted clears the flag.
            if (m_nIsBackgroundWorkerBusy) 
            {
                e.Cancel = true;
            }
        }


        private void xformGaussian_FormClosed(object sender, FormClosedEventArgs e) 
        {

            if (m_backgroundWorker != null) 
            {
                // The worker is created in a field initializer, not added to the designer's
                // components container, so Dispose below does not reach it and it is released
                // here.
                m_backgroundWorker.Dispose();
            }

        }


        private void xformGaussian_KeyDown(object sender, KeyEventArgs e) 
        {
            // F5 takes the same path as the Preview button, so it too only queues a build when one
            // is already running.
            if (e.KeyCode == Keys.F5) 
            {
                DrawPreview();
                e.Handled = true;
            }
        }


        // Button EventHandlers
        //
        private void simpleButtonOK_Click(object sender, EventArgs e) 
        {
            // Commits the working copy into the caller's device. OK is disabled while a build
            // runs, so this copy never overlaps one.
            m_cGaussianDeviceSource.Copy(m_cGaussianDeviceLocal);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }


        private void simpleButtonRandom_Click(object sender, EventArgs e) 
        {
            // Same datamap-based limits as in Load, recomputed here.
            int    minX = -m_cGaussianDeviceSource.Datamap.Width        * 2;
            int    maxX =  m_cGaussianDeviceSource.Datamap.Width        * 2;
            int    minY = -m_cGaussianDeviceSource.Datamap.Length       * 2;
            int    maxY =  m_cGaussianDeviceSource.Datamap.Length       * 2;
            int maxDiam =  m_cGaussianDeviceSource.Datamap.LargerDimension * 2;

            RandomNumber cRandomNumber = new RandomNumber();

            // Only position, diameter, center value and edge value are drawn; sigma, fill value
            // and fill outside keep their current values.
            m_cGaussianDeviceLocal.X           = cRandomNumber.GetNumber(minX, maxX);
            m_cGaussianDeviceLocal.Y           = cRandomNumber.GetNumber(minY, maxY);
            m_cGaussianDeviceLocal.Diameter    = cRandomNumber.GetNumber(0   , maxDiam);
            m_cGaussianDeviceLocal.CenterValue = (float)cRandomNumber.GetNumber(0.0, 100.0);
            m_cGaussianDeviceLocal.EdgeValue   = (float)cRandomNumber.GetNumber(0.0, 100.0);

            // Events are blocked only while the controls are filled, then a preview is drawn
            // regardless of real-time mode, unlike Paste, Reset and Default, which only update the
            // controls.
            m_nDoBlockEvents = true;
            SetControlsToProperties();
            m_nDoBlockEvents = false;
            DrawPreview();
        }


        private void simpleButtonPreview_Click(object sender, EventArgs e) 
        {
            DrawPreview();
        }


        private void simpleButtonCopy_Click(object sender, EventArgs e) 
        {
            m_nDoBlockEvents = true;
            // Copies the working copy, not the caller's device, so edits not yet committed with OK
            // are included.
            m_cGaussianDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }


        private void simpleButtonPaste_Click(object sender, EventArgs e) 
        {
            m_nDoBlockEvents = true;
            // The local device is replaced from the clipboard and pushed to the controls; no build
            // is started, so the preview keeps its old result until Preview or F5.
            m_cGaussianDeviceLocal.FromClipboard();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }


        private void simpleButtonReset_Click(object sender, EventArgs e) 
        {
            m_nDoBlockEvents = true;
            // Discards all edits by copying the caller's device back into the local one.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }


        private void simpleButtonDefault_Click(object sender, EventArgs e) 
        {
            m_nDoBlockEvents = true;
            // The local device resets itself through its own Default method; the caller's device
            // is unaffected until OK.
            m_cGaussianDeviceLocal.Default();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }


        // Control EventHandlers
        //
        private void trackBarControlX_ValueChanged(object sender, EventArgs e) 
        {
            // Returns when the change comes from code already holding the guard, such as
            // SetControlsToProperties or the spin editor's handler below.
            if (m_nDoBlockEvents) 
            {
                return;
            }

            // Pattern shared by every track bar and spin editor pair: take the guard, mirror the
            // value into the partner control, store it in the local device, ask for a real-time
            // preview, release the guard. The partner's ValueChanged fires but returns early.
            m_nDoBlockEvents = true;
            spinEditX.Value = trackBarControlX.Value;
            m_cGaussianDeviceLocal.X = trackBarControlX.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void spinEditX_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // The spin editor holds a decimal; the cast to int drops any fraction for both the
            // track bar and the device.
            trackBarControlX.Value = (int)spinEditX.Value;
            m_cGaussianDeviceLocal.X = (int)spinEditX.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void trackBarControlY_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // Same mirroring as for X, with the limits taken from the datamap length.
            spinEditY.Value = trackBarControlY.Value;
            m_cGaussianDeviceLocal.Y = trackBarControlY.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void spinEditY_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlY.Value = (int)spinEditY.Value;
            m_cGaussianDeviceLocal.Y = (int)spinEditY.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void trackBarControlDiameter_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // Diameter follows the same pattern; both controls share the limits set in Load.
            spinEditDiameter.Value = trackBarControlDiameter.Value;
            m_cGaussianDeviceLocal.Diameter = trackBarControlDiameter.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void spinEditDiameter_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlDiameter.Value = (int)spinEditDiameter.Value;
            m_cGaussianDeviceLocal.Diameter = (int)spinEditDiameter.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void trackBarControlSigma_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // The track bar reaches 0 but the spin editor's minimum is 0.25, so the value is
            // lifted to that minimum: position 0 gives sigma 0.25, position 3 gives 3. Sigma is
            // then read back from the spin editor so both places agree.
            spinEditSigma.Value = Math.Max(trackBarControlSigma.Value, spinEditSigma.Properties.MinValue);
            m_cGaussianDeviceLocal.Sigma = (float)spinEditSigma.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void spinEditSigma_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // The track bar takes whole numbers only: a sigma of 2.75 moves it to 2 while the
            // device keeps 2.75.
            trackBarControlSigma.Value = (int)spinEditSigma.Value;
            m_cGaussianDeviceLocal.Sigma = (float)spinEditSigma.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void trackBarControlCenterValue_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditCenterValue.Value = trackBarControlCenterValue.Value;
            // A track bar move stores a whole number, replacing any fraction entered earlier in
            // the spin editor.
            m_cGaussianDeviceLocal.CenterValue = trackBarControlCenterValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void spinEditCenterValue_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // Spin edits keep the fraction: 37.6 moves the track bar to 37 and stores 37.6 in the
            // device.
            trackBarControlCenterValue.Value = (int)spinEditCenterValue.Value;
            m_cGaussianDeviceLocal.CenterValue = (float)spinEditCenterValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void trackBarControlEdgeValue_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // Edge value uses the same whole-number track bar and fractional spin editor split as
            // the center value.
            spinEditEdgeValue.Value = trackBarControlEdgeValue.Value;
            m_cGaussianDeviceLocal.EdgeValue = trackBarControlEdgeValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void spinEditEdgeValue_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // For example, 12.5 puts the track bar at 12 and stores 12.5.
            trackBarControlEdgeValue.Value = (int)spinEditEdgeValue.Value;
            m_cGaussianDeviceLocal.EdgeValue = (float)spinEditEdgeValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void trackBarControlFillValue_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // Fill value follows the same pattern as center and edge values.
            spinEditFillValue.Value = trackBarControlFillValue.Value;
            m_cGaussianDeviceLocal.FillValue = trackBarControlFillValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void spinEditFillValue_ValueChanged(object sender, EventArgs e) 
        {
            if (m_nDoBlockEvents) 
            {
                return;
            }

            m_nDoBlockEvents = true;
            // The spin editor's fraction is stored; the track bar gets the truncated whole number.
            trackBarControlFillValue.Value = (int)spinEditFillValue.Value;
            m_cGaussianDeviceLocal.FillValue = (float)spinEditFillValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }


        private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e) 
        {
            // This handler does not check m_nDoBlockEvents, so it also runs when
            // SetControlsToProperties sets Checked, storing the value and, in real-time mode,
            // starting a preview.
            m_cGaussianDeviceLocal.FillOutside = checkEditFillOutside.Checked;
            RealtimePreview();
        }


        // HelpRequested
        //
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            // Each HelpRequested handler shows a popup at the cursor with a text from the project
            // resources; OK and Cancel use the shared form texts.
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }


        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }


        private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(simpleButtonRandom, Properties.Resources.zFormGeneratorGradient_ContextHelp_Random, Cursor.Position);
        }


        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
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


        /// <summary>
        /// A track bar and its spin editor share one help text.
        /// </summary>
        private void trackBarControlX_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(trackBarControlX, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_X, Cursor.Position);
        }


        private void spinEditX_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(spinEditX, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_X, Cursor.Position);
        }


        private void trackBarControlY_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(trackBarControlY, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_Y, Cursor.Position);
        }


        private void spinEditY_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(spinEditY, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_Y, Cursor.Position);
        }


        private void trackBarControlDiameter_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(trackBarControlDiameter, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_Diameter, Cursor.Position);
        }


        private void spinEditDiameter_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(spinEditDiameter, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_Diameter, Cursor.Position);
        }


        private void trackBarControlCenterValue_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(trackBarControlCenterValue, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_CenterValue, Cursor.Position);
		}


		private void spinEditCenterValue_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditCenterValue, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_CenterValue, Cursor.Position);
		}


		private void trackBarControlEdgeValue_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(trackBarControlEdgeValue, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_EdgeValue, Cursor.Position);
        }


        private void spinEditEdgeValue_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(spinEditEdgeValue, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_EdgeValue, Cursor.Position);
        }


        private void trackBarControlFillValue_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(trackBarControlFillValue, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_FillValue, Cursor.Position);
        }


        private void spinEditFillValue_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(spinEditFillValue, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_FillValue, Cursor.Position);
        }


        private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(checkEditFillOutside, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_FillOutside, Cursor.Position);
        }


        private void trackBarControlSigma_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(trackBarControlSigma, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_Sigma, Cursor.Position);
        }


        private void spinEditSigma_HelpRequested(object sender, HelpEventArgs hlpevent) 
        {
            Help.ShowPopup(spinEditSigma, Properties.Resources.zFormGeneratorGradientGaussian_ContextHelp_Sigma, Cursor.Position);
        }


        // Utilities protected 
        //
        protected override void Dispose(bool disposing) 
        {
            // components covers only designer-created components; the background worker is
            // disposed in FormClosed.
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        // Utilities private
        //
        private void ResetForm() 
        {
            // Reset local device to original device
            //
            m_cGaussianDeviceLocal.Copy(m_cGaussianDeviceSource);
        }


        private void SetControlsToProperties() 
        {
            // Callers must block events first. Otherwise each track bar assignment would run its
            // handler and write the whole-number track bar value into the local device before the
            // spin editor is set: a center value of 37.6 would become 37 in both places.
            trackBarControlX       .Value   = m_cGaussianDeviceLocal.X;
            spinEditX              .Value   = m_cGaussianDeviceLocal.X;
            trackBarControlY       .Value   = m_cGaussianDeviceLocal.Y;
            spinEditY              .Value   = m_cGaussianDeviceLocal.Y;

            trackBarControlDiameter.Value   = m_cGaussianDeviceLocal.Diameter;
            spinEditDiameter       .Value   = m_cGaussianDeviceLocal.Diameter;
            // Track bars receive truncated values, so a sigma of 1.8 shows position 1 while the
            // spin editor shows 1.8.
            trackBarControlSigma   .Value   = (int)m_cGaussianDeviceLocal.Sigma;
            spinEditSigma          .Value   = (decimal)m_cGaussianDeviceLocal.Sigma;

            trackBarControlCenterValue.Value = (int)m_cGaussianDeviceLocal.CenterValue;
            spinEditCenterValue       .Value = (decimal)m_cGaussianDeviceLocal.CenterValue;

            trackBarControlEdgeValue.Value  = (int)m_cGaussianDeviceLocal.EdgeValue;
            spinEditEdgeValue       .Value  = (decimal)m_cGaussianDeviceLocal.EdgeValue;

            trackBarControlFillValue.Value  = (int)m_cGaussianDeviceLocal.FillValue;
            spinEditFillValue       .Value  = (decimal)m_cGaussianDeviceLocal.FillValue;
            checkEditFillOutside    .Checked = m_cGaussianDeviceLocal.FillOutside;
        }


        private void RealtimePreview() 
        {
            // Edits trigger a build only in the preview control's real-time mode; otherwise a
            // build starts from Preview, F5 or Random.
            if (xucPreviewBitmapMain.IsRealTimePreview) 
            {
                DrawPreview();
            }
        }


        // Background
        //
        private void DrawPreview() 
        {
            // A request during a build only sets the pending flag, which RunWorkerCompleted turns
            // into one more run.
            if (m_nIsBackgroundWorkerBusy == false) 
            {
                // OK, Cancel and the window's close button are disabled for the whole build, so
                // the dialog cannot be committed or closed while the worker uses the local device.
                simpleButtonOK    .Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);
                // Set before starting, so every request until completion is queued instead of
                // starting a second run.
                m_nIsBackgroundWorkerBusy  = true;
                m_backgroundWorker.RunWorkerAsync();
            } 
            else 
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }


        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) 
        {
            // Runs on a worker thread. The device executes only when CopyDatamapSourceToModified
            // returns true and then writes into DatamapModified, receiving the worker for its
            // progress reports.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified() == true) 
            {
                m_cGaussianDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }

            // Drawing happens here on the worker thread even when the copy returned false; the
            // panel is refreshed later on the UI thread in RunWorkerCompleted.
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            // Result is true whenever DoWork returns normally; an exception instead reaches
            // RunWorkerCompleted through e.Error.
            e.Result = true;
        }


        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) 
        {
            // Runs on the UI thread, so it can set the progress bar directly.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }


        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) 
        {
            // Error is tested first because reading Result after a failed run throws; on failure
            // the panel is not refreshed, but the form is still unlocked below.
            if (e.Error == null && (bool)e.Result == true) 
            {
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }

            // ExecuteTime is read from the local device after the run and shown as the build time
            // caption.
            int  deviceTime = m_cGaussianDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(deviceTime);

            simpleButtonOK    .Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;
            // The busy flag is cleared before the pending check, so the DrawPreview call below
            // starts a new build instead of queueing again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending == true) 
            {
                // The follow-up build uses the local values as they are now, covering every edit
                // made during the build that just ended.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Designer code that creates and places the controls and wires every ValueChanged, Click,
        /// HelpRequested and form event handler used above; ranges and masks are set afterwards in
        /// InitializeFormContent and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlX = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlX = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlY = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlY = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDiameter = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlDiameter = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditDiameter = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCenterValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlCenterValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditCenterValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlEdgeValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlEdgeValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditEdgeValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlFillValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditFillValue = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlSigma = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlSigma = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditSigma = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCenterValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSigma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSigma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            base.SuspendLayout();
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
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // labelControlX
            // 
            this.labelControlX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlX.Location = new System.Drawing.Point(796, 22);
            this.labelControlX.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlX.Name = "labelControlX";
            this.labelControlX.Size = new System.Drawing.Size(69, 15);
            this.labelControlX.TabIndex = 10;
            this.labelControlX.Text = "X:";
            // 
            // trackBarControlX
            // 
            this.trackBarControlX.EditValue = null;
            this.trackBarControlX.Location = new System.Drawing.Point(871, 18);
            this.trackBarControlX.Name = "trackBarControlX";
            this.trackBarControlX.Properties.AutoSize = false;
            this.trackBarControlX.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlX.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlX.TabIndex = 11;
            this.trackBarControlX.ValueChanged += new System.EventHandler(this.trackBarControlX_ValueChanged);
            this.trackBarControlX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlX_HelpRequested);
            // 
            // spinEditX
            // 
            this.spinEditX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditX.Location = new System.Drawing.Point(1140, 20);
            this.spinEditX.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.spinEditX.Name = "spinEditX";
            this.spinEditX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditX.Size = new System.Drawing.Size(100, 20);
            this.spinEditX.TabIndex = 12;
            this.spinEditX.ValueChanged += new System.EventHandler(this.spinEditX_ValueChanged);
            this.spinEditX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditX_HelpRequested);
            // 
            // labelControlY
            // 
            this.labelControlY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlY.Location = new System.Drawing.Point(796, 51);
            this.labelControlY.Name = "labelControlY";
            this.labelControlY.Size = new System.Drawing.Size(69, 15);
            this.labelControlY.TabIndex = 13;
            this.labelControlY.Text = "Y:";
            // 
            // trackBarControlY
            // 
            this.trackBarControlY.EditValue = null;
            this.trackBarControlY.Location = new System.Drawing.Point(871, 47);
            this.trackBarControlY.Name = "trackBarControlY";
            this.trackBarControlY.Properties.AutoSize = false;
            this.trackBarControlY.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlY.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlY.TabIndex = 14;
            this.trackBarControlY.ValueChanged += new System.EventHandler(this.trackBarControlY_ValueChanged);
            this.trackBarControlY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlY_HelpRequested);
            // 
            // spinEditY
            // 
            this.spinEditY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditY.Location = new System.Drawing.Point(1140, 49);
            this.spinEditY.Name = "spinEditY";
            this.spinEditY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditY.Size = new System.Drawing.Size(100, 20);
            this.spinEditY.TabIndex = 15;
            this.spinEditY.ValueChanged += new System.EventHandler(this.spinEditY_ValueChanged);
            this.spinEditY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditY_HelpRequested);
            // 
            // labelControlDiameter
            // 
            this.labelControlDiameter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlDiameter.Location = new System.Drawing.Point(796, 80);
            this.labelControlDiameter.Name = "labelControlDiameter";
            this.labelControlDiameter.Size = new System.Drawing.Size(69, 15);
            this.labelControlDiameter.TabIndex = 16;
            this.labelControlDiameter.Text = "Diameter:";
            // 
            // trackBarControlDiameter
            // 
            this.trackBarControlDiameter.EditValue = null;
            this.trackBarControlDiameter.Location = new System.Drawing.Point(871, 76);
            this.trackBarControlDiameter.Name = "trackBarControlDiameter";
            this.trackBarControlDiameter.Properties.AutoSize = false;
            this.trackBarControlDiameter.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDiameter.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDiameter.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlDiameter.TabIndex = 17;
            this.trackBarControlDiameter.ValueChanged += new System.EventHandler(this.trackBarControlDiameter_ValueChanged);
            this.trackBarControlDiameter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDiameter_HelpRequested);
            // 
            // spinEditDiameter
            // 
            this.spinEditDiameter.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDiameter.Location = new System.Drawing.Point(1140, 78);
            this.spinEditDiameter.Name = "spinEditDiameter";
            this.spinEditDiameter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDiameter.Size = new System.Drawing.Size(100, 20);
            this.spinEditDiameter.TabIndex = 18;
            this.spinEditDiameter.ValueChanged += new System.EventHandler(this.spinEditDiameter_ValueChanged);
            this.spinEditDiameter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDiameter_HelpRequested);
            // 
            // labelControlCenterValue
            // 
            this.labelControlCenterValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlCenterValue.Location = new System.Drawing.Point(796, 138);
            this.labelControlCenterValue.Name = "labelControlCenterValue";
            this.labelControlCenterValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlCenterValue.TabIndex = 22;
            this.labelControlCenterValue.Text = "Center value:";
            // 
            // trackBarControlCenterValue
            // 
            this.trackBarControlCenterValue.EditValue = null;
            this.trackBarControlCenterValue.Location = new System.Drawing.Point(871, 134);
            this.trackBarControlCenterValue.Name = "trackBarControlCenterValue";
            this.trackBarControlCenterValue.Properties.AutoSize = false;
            this.trackBarControlCenterValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlCenterValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlCenterValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlCenterValue.TabIndex = 23;
            this.trackBarControlCenterValue.ValueChanged += new System.EventHandler(this.trackBarControlCenterValue_ValueChanged);
            this.trackBarControlCenterValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCenterValue_HelpRequested);
            // 
            // spinEditCenterValue
            // 
            this.spinEditCenterValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCenterValue.Location = new System.Drawing.Point(1140, 136);
            this.spinEditCenterValue.Name = "spinEditCenterValue";
            this.spinEditCenterValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCenterValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditCenterValue.TabIndex = 24;
            this.spinEditCenterValue.ValueChanged += new System.EventHandler(this.spinEditCenterValue_ValueChanged);
            this.spinEditCenterValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCenterValue_HelpRequested);
            // 
            // labelControlEdgeValue
            // 
            this.labelControlEdgeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlEdgeValue.Location = new System.Drawing.Point(796, 167);
            this.labelControlEdgeValue.Name = "labelControlEdgeValue";
            this.labelControlEdgeValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlEdgeValue.TabIndex = 25;
            this.labelControlEdgeValue.Text = "Edge value:";
            // 
            // trackBarControlEdgeValue
            // 
            this.trackBarControlEdgeValue.EditValue = null;
            this.trackBarControlEdgeValue.Location = new System.Drawing.Point(871, 163);
            this.trackBarControlEdgeValue.Name = "trackBarControlEdgeValue";
            this.trackBarControlEdgeValue.Properties.AutoSize = false;
            this.trackBarControlEdgeValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlEdgeValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlEdgeValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlEdgeValue.TabIndex = 26;
            this.trackBarControlEdgeValue.ValueChanged += new System.EventHandler(this.trackBarControlEdgeValue_ValueChanged);
            this.trackBarControlEdgeValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlEdgeValue_HelpRequested);
            // 
            // spinEditEdgeValue
            // 
            this.spinEditEdgeValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditEdgeValue.Location = new System.Drawing.Point(1140, 165);
            this.spinEditEdgeValue.Name = "spinEditEdgeValue";
            this.spinEditEdgeValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditEdgeValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditEdgeValue.TabIndex = 27;
            this.spinEditEdgeValue.ValueChanged += new System.EventHandler(this.spinEditEdgeValue_ValueChanged);
            this.spinEditEdgeValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEdgeValue_HelpRequested);
            // 
            // labelControlFillValue
            // 
            this.labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFillValue.Location = new System.Drawing.Point(796, 196);
            this.labelControlFillValue.Name = "labelControlFillValue";
            this.labelControlFillValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlFillValue.TabIndex = 28;
            this.labelControlFillValue.Text = "Fill value:";
            // 
            // trackBarControlFillValue
            // 
            this.trackBarControlFillValue.EditValue = null;
            this.trackBarControlFillValue.Location = new System.Drawing.Point(871, 192);
            this.trackBarControlFillValue.Name = "trackBarControlFillValue";
            this.trackBarControlFillValue.Properties.AutoSize = false;
            this.trackBarControlFillValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFillValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFillValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlFillValue.TabIndex = 29;
            this.trackBarControlFillValue.ValueChanged += new System.EventHandler(this.trackBarControlFillValue_ValueChanged);
            this.trackBarControlFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFillValue_HelpRequested);
            // 
            // spinEditFillValue
            // 
            this.spinEditFillValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFillValue.Location = new System.Drawing.Point(1140, 194);
            this.spinEditFillValue.Name = "spinEditFillValue";
            this.spinEditFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFillValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditFillValue.TabIndex = 30;
            this.spinEditFillValue.ValueChanged += new System.EventHandler(this.spinEditFillValue_ValueChanged);
            this.spinEditFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFillValue_HelpRequested);
            // 
            // checkEditFillOutside
            // 
            this.checkEditFillOutside.Location = new System.Drawing.Point(871, 221);
            this.checkEditFillOutside.Name = "checkEditFillOutside";
            this.checkEditFillOutside.Properties.Caption = "Fill outside";
            this.checkEditFillOutside.Size = new System.Drawing.Size(75, 20);
            this.checkEditFillOutside.TabIndex = 31;
            this.checkEditFillOutside.CheckedChanged += new System.EventHandler(this.checkEditFillOutside_CheckedChanged);
            this.checkEditFillOutside.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFillOutside_HelpRequested);
            // 
            // labelControlSigma
            // 
            this.labelControlSigma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSigma.Location = new System.Drawing.Point(796, 109);
            this.labelControlSigma.Name = "labelControlSigma";
            this.labelControlSigma.Size = new System.Drawing.Size(69, 15);
            this.labelControlSigma.TabIndex = 19;
            this.labelControlSigma.Text = "Sigma:";
            // 
            // trackBarControlSigma
            // 
            this.trackBarControlSigma.EditValue = null;
            this.trackBarControlSigma.Location = new System.Drawing.Point(871, 105);
            this.trackBarControlSigma.Name = "trackBarControlSigma";
            this.trackBarControlSigma.Properties.AutoSize = false;
            this.trackBarControlSigma.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSigma.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSigma.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlSigma.TabIndex = 20;
            this.trackBarControlSigma.ValueChanged += new System.EventHandler(this.trackBarControlSigma_ValueChanged);
            this.trackBarControlSigma.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSigma_HelpRequested);
            // 
            // spinEditSigma
            // 
            this.spinEditSigma.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSigma.Location = new System.Drawing.Point(1140, 107);
            this.spinEditSigma.Name = "spinEditSigma";
            this.spinEditSigma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSigma.Size = new System.Drawing.Size(100, 20);
            this.spinEditSigma.TabIndex = 21;
            this.spinEditSigma.ValueChanged += new System.EventHandler(this.spinEditSigma_ValueChanged);
            this.spinEditSigma.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSigma_HelpRequested);
            // 
            // simpleButtonRandom
            // 
            this.simpleButtonRandom.Location = new System.Drawing.Point(1285, 82);
            this.simpleButtonRandom.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            this.simpleButtonRandom.Name = "simpleButtonRandom";
            this.simpleButtonRandom.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRandom.TabIndex = 2;
            this.simpleButtonRandom.Text = "Random";
            this.simpleButtonRandom.Click += new System.EventHandler(this.simpleButtonRandom_Click);
            this.simpleButtonRandom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonRandom_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 230);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 6;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 201);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 5;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 300);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 8;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 271);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 7;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // xucPreviewBitmapMain
            // 
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 9;
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 155);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 4;
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 126);
            this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPreview.TabIndex = 3;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
            this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
            // 
            // xformGaussian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonRandom);
            this.Controls.Add(this.spinEditSigma);
            this.Controls.Add(this.trackBarControlSigma);
            this.Controls.Add(this.labelControlSigma);
            this.Controls.Add(this.checkEditFillOutside);
            this.Controls.Add(this.spinEditFillValue);
            this.Controls.Add(this.trackBarControlFillValue);
            this.Controls.Add(this.labelControlFillValue);
            this.Controls.Add(this.spinEditEdgeValue);
            this.Controls.Add(this.trackBarControlEdgeValue);
            this.Controls.Add(this.labelControlEdgeValue);
            this.Controls.Add(this.spinEditCenterValue);
            this.Controls.Add(this.trackBarControlCenterValue);
            this.Controls.Add(this.labelControlCenterValue);
            this.Controls.Add(this.spinEditDiameter);
            this.Controls.Add(this.trackBarControlDiameter);
            this.Controls.Add(this.labelControlDiameter);
            this.Controls.Add(this.spinEditY);
            this.Controls.Add(this.trackBarControlY);
            this.Controls.Add(this.labelControlY);
            this.Controls.Add(this.spinEditX);
            this.Controls.Add(this.trackBarControlX);
            this.Controls.Add(this.labelControlX);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformGaussian";
            this.Text = "Gaussian Gradient";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformGaussian_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformGaussian_FormClosed);
            this.Load += new System.EventHandler(this.xformGaussian_Load);
            this.Shown += new System.EventHandler(this.xformGaussian_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformGaussian_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCenterValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSigma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSigma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
