/*
 * Modal editor for a QuadrilateralDevice. The caller passes a device in through
 * dlgQuadrilateralDevice, and Load copies it into a private working copy. Ten paired track bar and
 * spin edit controls (eight corner coordinates plus the inside and outside values) and a
 * fill-outside check box edit that copy. Previews run the working copy against the preview panel's
 * datamap on a BackgroundWorker; DrawPreview either starts a run or, if one is already running,
 * sets a pending flag that RunWorkerCompleted turns into one more run. Only OK, after an overlap
 * check, copies the working copy back into the caller's device.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Generator.Filled;
using QUAMERA.HMES.WinForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Generators.Filled
{
    /// <summary>
    /// Dialog form; show it modally after setting dlgQuadrilateralDevice, then read the result from
    /// that same device object when the dialog returns OK.
    /// </summary>
    internal class xformQuadrilateral : XtraForm
    {
        #region Fields (6)

        /// <summary>
        /// The caller's device. It is read by Load, Reset and the range setup, and written only by
        /// simpleButtonOK_Click via Copy, so Cancel or closing leaves it unchanged.
        /// </summary>
        private QuadrilateralDevice m_cQuadrilateralDeviceSource;

        /// <summary>
        /// Working copy that every control handler writes into and that DrawPreview executes. It is
        /// created empty here and filled from the source by ResetForm during Load.
        /// </summary>
        private QuadrilateralDevice m_cQuadrilateralDeviceLocal = new QuadrilateralDevice();

        /// <summary>
        /// Re-entrancy guard shared by every paired-control handler and by the bulk updates. While
        /// it is true, ValueChanged handlers return at once, so assigning one control of a pair
        /// does not bounce back through the other or start extra previews.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Created with the form and disposed in FormClosed. Its handlers are attached in
        /// InitializeFormContent, so RunWorkerAsync must not be called before that has run.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// True from the moment DrawPreview starts a run until RunWorkerCompleted finishes. It is
        /// volatile because it is read and written on different event paths that interleave with
        /// the worker thread, and FormClosing uses it to refuse closing during a run.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;

        /// <summary>
        /// Set when a preview is requested while a run is in progress. Any number of such requests
        /// collapse into this one flag, so at most one extra run follows the current one.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// InitializeComponent must come first because InitializeFormContent configures the
        /// controls it creates.
        /// </summary>
        public xformQuadrilateral()
        {
            InitializeComponent();
            // Coordinate ranges set here are provisional; Load narrows them once the source
            // datamap is known.
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // AppStarting stays in effect until xformQuadrilateral_Shown restores the default
            // cursor.
            Cursor.Current = Cursors.AppStarting;
            // Configuring ranges and masks can raise ValueChanged on the paired controls, so
            // handlers are muted until the end of this method.
            m_nDoBlockEvents = true;

            // initialize windows properties
            XtraFormx.SetFixedDialogHelpProperties(this);
            // OK and Cancel become the form's accept and cancel buttons, so Enter and Esc reach
            // them.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);

            // initialize control properties
            //
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlX0, -1000000, 1000000);
            // The ±1000000 range set just above is only a placeholder; Load replaces it with 0 to
            // Width-1 or 0 to Length-1 of the datamap before any value is pushed in.
            TrackBarControlx.LargeChange(trackBarControlX0);
            TrackBarControlx.TickFrequency(trackBarControlX0);
            //
            SpinEditx.MinimumMaximum(spinEditX0, -1000000m, 1000000m);
            SpinEditx.FiringModeDelay(spinEditX0);
            SpinEditx.MaskNumericDecimal(spinEditX0);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlY0, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlY0);
            TrackBarControlx.TickFrequency(trackBarControlY0);
            //
            SpinEditx.MinimumMaximum(spinEditY0, -1000000m, 1000000m);
            SpinEditx.FiringModeDelay(spinEditY0);
            SpinEditx.MaskNumericDecimal(spinEditY0);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlX1, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlX1);
            TrackBarControlx.TickFrequency(trackBarControlX1);
            //
            SpinEditx.MinimumMaximum(spinEditX1, -1000000m, 1000000m);
            SpinEditx.FiringModeDelay(spinEditX1);
            SpinEditx.MaskNumericDecimal(spinEditX1);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlY1, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlY1);
            TrackBarControlx.TickFrequency(trackBarControlY1);
            //
            SpinEditx.MinimumMaximum(spinEditY1, -1000000m, 1000000m);
            SpinEditx.FiringModeDelay(spinEditY1);
            SpinEditx.MaskNumericDecimal(spinEditY1);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlX2, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlX2);
            TrackBarControlx.TickFrequency(trackBarControlX2);
            //
            SpinEditx.MinimumMaximum(spinEditX2, -1000000m, 1000000m);
            SpinEditx.FiringModeDelay(spinEditX2);
            SpinEditx.MaskNumericDecimal(spinEditX2);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlY2, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlY2);
            TrackBarControlx.TickFrequency(trackBarControlY2);
            //
            SpinEditx.MinimumMaximum(spinEditY2, -1000000m, 1000000m);
            SpinEditx.FiringModeDelay(spinEditY2);
            SpinEditx.MaskNumericDecimal(spinEditY2);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlX3, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlX3);
            TrackBarControlx.TickFrequency(trackBarControlX3);
            //
            SpinEditx.MinimumMaximum(spinEditX3, -1000000m, 1000000m);
            SpinEditx.FiringModeDelay(spinEditX3);
            SpinEditx.MaskNumericDecimal(spinEditX3);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlY3, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlY3);
            TrackBarControlx.TickFrequency(trackBarControlY3);
            //
            SpinEditx.MinimumMaximum(spinEditY3, -1000000m, 1000000m);
            SpinEditx.FiringModeDelay(spinEditY3);
            SpinEditx.MaskNumericDecimal(spinEditY3);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlQuadrilateralValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlQuadrilateralValue);
            TrackBarControlx.TickFrequency(trackBarControlQuadrilateralValue);
            //
            SpinEditx.MinimumMaximum(spinEditQuadrilateralValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditQuadrilateralValue);
            // Unlike the coordinate spin edits, the two value spin edits use a fixed-decimal mask,
            // because the device stores these values as float and fractional input must survive
            // into the model.
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditQuadrilateralValue);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlOutsideValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlOutsideValue);
            TrackBarControlx.TickFrequency(trackBarControlOutsideValue);
            //
            SpinEditx.MinimumMaximum(spinEditOutsideValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditOutsideValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditOutsideValue);

            // initialize backgroundWorker
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // All three handlers must be attached before the first DrawPreview call;
            // ProgressChanged only fires because WorkerReportsProgress is set true below.
            m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = true;
            // Cancellation is off, so a running preview cannot be stopped; this is why FormClosing
            // blocks closing while a run is busy.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        #endregion Constructors

        #region Properties (1)

        /// <summary>
        /// Write-only input. Load closes the form at once if this was never set or its Datamap is
        /// null or empty.
        /// </summary>
        public QuadrilateralDevice dlgQuadrilateralDevice { set => m_cQuadrilateralDeviceSource = value; }

        #endregion Properties

        #region Event Handlers (62)

        /// <summary>
        /// Validates the input device, binds the preview panel to its datamap, narrows every
        /// coordinate control to the datamap bounds, then loads the device values into the working
        /// copy and the controls. Events stay muted throughout so none of these assignments
        /// triggers a preview.
        /// </summary>
        private void xformQuadrilateral_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // check parameter
            //
            if (m_cQuadrilateralDeviceSource == null)
            {
                // Closing from Load ends the dialog before it is shown; the caller's device is
                // untouched.
                Close();
                return;
            }
            //
            if (Datamap.IsNullOrEmpty(m_cQuadrilateralDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // initialize createdevice panel
            //
            xucPreviewBitmapMain.Initialize(WinForms.Preview.PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cQuadrilateralDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            // The caption reports the SIMD and thread counts of the source device.
            xucPreviewBitmapMain.SetPopsCaption(m_cQuadrilateralDeviceSource.SIMDCount, m_cQuadrilateralDeviceSource.ThreadCount);

            // set range of value
            //
            int minimum_x = 0;
            // Coordinates are zero-based pixel indices: a datamap 640 wide gives X limits 0 to
            // 639; Length plays the role of height for Y.
            int maximum_x = m_cQuadrilateralDeviceSource.Datamap.Width - 1;
            int minimum_y = 0;
            int maximum_y = m_cQuadrilateralDeviceSource.Datamap.Length - 1;
            //
            TrackBarControlx.MinimumMaximum(trackBarControlX0, minimum_x, maximum_x);
            TrackBarControlx.LargeChange(trackBarControlX0);
            TrackBarControlx.TickFrequency(trackBarControlX0);
            SpinEditx.MinimumMaximum(spinEditX0, minimum_x, maximum_x);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlY0, minimum_y, maximum_y);
            TrackBarControlx.LargeChange(trackBarControlY0);
            TrackBarControlx.TickFrequency(trackBarControlY0);
            SpinEditx.MinimumMaximum(spinEditY0, minimum_y, maximum_y);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlX1, minimum_x, maximum_x);
            TrackBarControlx.LargeChange(trackBarControlX1);
            TrackBarControlx.TickFrequency(trackBarControlX1);
            SpinEditx.MinimumMaximum(spinEditX1, minimum_x, maximum_x);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlY1, minimum_y, maximum_y);
            TrackBarControlx.LargeChange(trackBarControlY1);
            TrackBarControlx.TickFrequency(trackBarControlY1);
            SpinEditx.MinimumMaximum(spinEditY1, minimum_y, maximum_y);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlX2, minimum_x, maximum_x);
            TrackBarControlx.LargeChange(trackBarControlX2);
            TrackBarControlx.TickFrequency(trackBarControlX2);
            SpinEditx.MinimumMaximum(spinEditX2, minimum_x, maximum_x);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlY2, minimum_y, maximum_y);
            TrackBarControlx.LargeChange(trackBarControlY2);
            TrackBarControlx.TickFrequency(trackBarControlY2);
            SpinEditx.MinimumMaximum(spinEditY2, minimum_y, maximum_y);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlX3, minimum_x, maximum_x);
            TrackBarControlx.LargeChange(trackBarControlX3);
            TrackBarControlx.TickFrequency(trackBarControlX3);
            SpinEditx.MinimumMaximum(spinEditX3, minimum_x, maximum_x);
            //
            TrackBarControlx.MinimumMaximum(trackBarControlY3, minimum_y, maximum_y);
            TrackBarControlx.LargeChange(trackBarControlY3);
            TrackBarControlx.TickFrequency(trackBarControlY3);
            SpinEditx.MinimumMaximum(spinEditY3, minimum_y, maximum_y);

            // Ranges are narrowed before values are pushed, so corner values that lie inside the
            // datamap fit the controls; ResetForm must run before SetControlsToProperties so the
            // controls show the source values and not the empty working copy.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Focus goes to the preview panel, and the cursor set in the constructor and Load is reset
        /// only now that the form is visible.
        /// </summary>
        private void xformQuadrilateral_Shown(object sender, EventArgs e)
        {
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closing is refused while a preview run is busy, because the worker is writing into the
        /// preview panel and cannot be cancelled.
        /// </summary>
        private void xformQuadrilateral_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
                e.Cancel = true;
        }

        /// <summary>
        /// The worker is disposed only after closing has succeeded, which FormClosing allows only
        /// when no run is in progress.
        /// </summary>
        private void xformQuadrilateral_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
                m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// F5 forces a preview even when real-time preview is off; marking the key handled stops
        /// further processing of it.
        /// </summary>
        private void xformQuadrilateral_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Validates the four corners and commits the working copy to the caller's device only if
        /// no coordinates overlap.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // check coordinate overlapping
            if (Quadrilateral.IsQuadrilateralCoordinateOverlapping(m_cQuadrilateralDeviceLocal.X0,
                                                                   m_cQuadrilateralDeviceLocal.Y0,
                                                                   m_cQuadrilateralDeviceLocal.X1,
                                                                   m_cQuadrilateralDeviceLocal.Y1,
                                                                   m_cQuadrilateralDeviceLocal.X2,
                                                                   m_cQuadrilateralDeviceLocal.Y2,
                                                                   m_cQuadrilateralDeviceLocal.X3,
                                                                   m_cQuadrilateralDeviceLocal.Y3) == true)
            {
                // On overlap the user sees a warning and nothing is copied to the source.
                MessageBoxx.Exclamation("One or more coordinates are overlapping.");
                // Resetting DialogResult to None keeps the modal dialog open so the user can
                // correct the corners.
                DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // copy local shape properties to source object
            m_cQuadrilateralDeviceSource.Copy(m_cQuadrilateralDeviceLocal);

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Randomises the four corners within the datamap bounds and the inside value in 0 to 100;
        /// OutsideValue and DoFillOutside keep their current values.
        /// </summary>
        private void simpleButtonRandom_Click(object sender, EventArgs e)
        {
            int minimum_x = 0;
            int maximum_x = m_cQuadrilateralDeviceSource.Datamap.Width - 1;
            int minimum_y = 0;
            int maximum_y = m_cQuadrilateralDeviceSource.Datamap.Length - 1;

            // Each GetNumber call draws a value between the given limits from the same generator,
            // so the four corners are independent draws.
            RandomNumber cRandomNumber = new RandomNumber();
            m_cQuadrilateralDeviceLocal.X0 = cRandomNumber.GetNumber(minimum_x, maximum_x);
            m_cQuadrilateralDeviceLocal.Y0 = cRandomNumber.GetNumber(minimum_y, maximum_y);
            m_cQuadrilateralDeviceLocal.X1 = cRandomNumber.GetNumber(minimum_x, maximum_x);
            m_cQuadrilateralDeviceLocal.Y1 = cRandomNumber.GetNumber(minimum_y, maximum_y);
            m_cQuadrilateralDeviceLocal.X2 = cRandomNumber.GetNumber(minimum_x, maximum_x);
            m_cQuadrilateralDeviceLocal.Y2 = cRandomNumber.GetNumber(minimum_y, maximum_y);
            m_cQuadrilateralDeviceLocal.X3 = cRandomNumber.GetNumber(minimum_x, maximum_x);
            m_cQuadrilateralDeviceLocal.Y3 = cRandomNumber.GetNumber(minimum_y, maximum_y);
            // The inside value is drawn as a double and narrowed to float to match the device
            // property.
            m_cQuadrilateralDeviceLocal.QuadrilateralValue = (float)cRandomNumber.GetNumber(0d, 100d);
            // Pushing the new values into the controls and then drawing explicitly shows the
            // preview even when real-time preview is off.
            SetControlsToProperties();
            DrawPreview();
        }

        /// <summary>
        /// Manual preview, independent of the real-time setting.
        /// </summary>
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            DrawPreview();
        }

        /// <summary>
        /// Serialises the working copy to the clipboard; the controls are unchanged.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cQuadrilateralDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Loads the working copy from the clipboard and refreshes all controls with events muted,
        /// so no preview is drawn until the user asks for one or changes a control.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cQuadrilateralDeviceLocal.FromClipboard();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Discards local edits by copying the caller's device back into the working copy; no
        /// preview is started.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Puts the working copy back to the device's own defaults; the source device is untouched
        /// until OK.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cQuadrilateralDeviceLocal.Default();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Every paired ValueChanged handler follows this pattern: return if muted, mute, mirror
        /// the value into the partner control, store it in the working copy, request a real-time
        /// preview, then unmute. The partner's own ValueChanged fires during the mirror step but
        /// returns at once because of the guard.
        /// </summary>
        private void trackBarControlX0_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditX0.Value = trackBarControlX0.Value;
            m_cQuadrilateralDeviceLocal.X0 = trackBarControlX0.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Casting the decimal spin value to int truncates toward zero, so 12.9 becomes coordinate
        /// 12 both in the track bar and in the model.
        /// </summary>
        private void spinEditX0_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlX0.Value = (int)spinEditX0.Value;
            m_cQuadrilateralDeviceLocal.X0 = (int)spinEditX0.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlY0_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditY0.Value = trackBarControlY0.Value;
            m_cQuadrilateralDeviceLocal.Y0 = trackBarControlY0.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditY0_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlY0.Value = (int)spinEditY0.Value;
            m_cQuadrilateralDeviceLocal.Y0 = (int)spinEditY0.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlX1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditX1.Value = trackBarControlX1.Value;
            m_cQuadrilateralDeviceLocal.X1 = trackBarControlX1.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditX1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlX1.Value = (int)spinEditX1.Value;
            m_cQuadrilateralDeviceLocal.X1 = (int)spinEditX1.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlY1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditY1.Value = trackBarControlY1.Value;
            m_cQuadrilateralDeviceLocal.Y1 = trackBarControlY1.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditY1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlY1.Value = (int)spinEditY1.Value;
            m_cQuadrilateralDeviceLocal.Y1 = (int)spinEditY1.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlX2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditX2.Value = trackBarControlX2.Value;
            m_cQuadrilateralDeviceLocal.X2 = trackBarControlX2.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditX2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlX2.Value = (int)spinEditX2.Value;
            m_cQuadrilateralDeviceLocal.X2 = (int)spinEditX2.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlY2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditY2.Value = trackBarControlY2.Value;
            m_cQuadrilateralDeviceLocal.Y2 = trackBarControlY2.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditY2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlY2.Value = (int)spinEditY2.Value;
            m_cQuadrilateralDeviceLocal.Y2 = (int)spinEditY2.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlX3_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditX3.Value = trackBarControlX3.Value;
            m_cQuadrilateralDeviceLocal.X3 = trackBarControlX3.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditX3_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlX3.Value = (int)spinEditX3.Value;
            m_cQuadrilateralDeviceLocal.X3 = (int)spinEditX3.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlY3_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditY3.Value = trackBarControlY3.Value;
            m_cQuadrilateralDeviceLocal.Y3 = trackBarControlY3.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditY3_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlY3.Value = (int)spinEditY3.Value;
            m_cQuadrilateralDeviceLocal.Y3 = (int)spinEditY3.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The track bar only holds integers, so dragging it stores whole values such as 42 into
        /// the float property.
        /// </summary>
        private void trackBarControlQuadrilateralValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditQuadrilateralValue.Value = trackBarControlQuadrilateralValue.Value;
            m_cQuadrilateralDeviceLocal.QuadrilateralValue = trackBarControlQuadrilateralValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The spin edit keeps fractions: typing 42.5 stores 42.5f in the model while the track bar
        /// shows the truncated 42.
        /// </summary>
        private void spinEditQuadrilateralValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlQuadrilateralValue.Value = (int)spinEditQuadrilateralValue.Value;
            m_cQuadrilateralDeviceLocal.QuadrilateralValue = (float)spinEditQuadrilateralValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlOutsideValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            spinEditOutsideValue.Value = trackBarControlOutsideValue.Value;
            m_cQuadrilateralDeviceLocal.OutsideValue = trackBarControlOutsideValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same integer-versus-float split as the inside value: the track bar receives the
        /// truncated value, the model the exact one.
        /// </summary>
        private void spinEditOutsideValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;
            trackBarControlOutsideValue.Value = (int)spinEditOutsideValue.Value;
            m_cQuadrilateralDeviceLocal.OutsideValue = (float)spinEditOutsideValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This handler does not consult m_nDoBlockEvents, so it runs on every Checked change,
        /// including those made by SetControlsToProperties.
        /// </summary>
        private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
        {
            m_cQuadrilateralDeviceLocal.DoFillOutside = checkEditFillOutside.Checked;
            RealtimePreview();
        }
        /// <summary>
        /// The help handlers below show a context-help popup at the mouse position, each with a
        /// resource string chosen per control.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position); }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
           { Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position); }

        private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(simpleButtonRandom, Properties.Resources.zFormGeneratorShape_ContextHelp_Random, Cursor.Position); }

        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
           { Help.ShowPopup(simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position); }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position); }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position); }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position); }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
           { Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position); }

        private void trackBarControlX0_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlX0, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position); }

        private void spinEditX0_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditX0, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position); }

        private void trackBarControlY0_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlY0, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position); }

        private void spinEditY0_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditY0, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position); }

        private void trackBarControlX1_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlX1, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position); }

        private void spinEditX1_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditX1, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position); }

        private void trackBarControlY1_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlY1, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position); }

        private void spinEditY1_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditY1, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position); }

        private void trackBarControlX2_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlX2, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position); }

        private void spinEditX2_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditX2, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position); }

        private void trackBarControlY2_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlY2, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position); }

        private void spinEditY2_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditY2, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position); }

        /// <summary>
        /// The X3 and Y3 controls show the XOffset and YOffset help strings, while the X0 to X2 and
        /// Y0 to Y2 controls share the plain X and Y strings.
        /// </summary>
        private void trackBarControlX3_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlX3, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_XOffset, Cursor.Position); }

        private void spinEditX3_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditX3, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_XOffset, Cursor.Position); }

        private void trackBarControlY3_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlY3, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_YOffset, Cursor.Position); }

        private void spinEditY3_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditY3, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_YOffset, Cursor.Position); }

        /// <summary>
        /// Both inside-value controls use the TriangleValue help string.
        /// </summary>
        private void trackBarControlQuadrilateralValue_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlQuadrilateralValue, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_TriangleValue, Cursor.Position); }

        private void spinEditQuadrilateralValue_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditQuadrilateralValue, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_TriangleValue, Cursor.Position); }

        private void trackBarControlOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(trackBarControlOutsideValue, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_OutsideValue, Cursor.Position); }

        private void spinEditOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(spinEditOutsideValue, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_OutsideValue, Cursor.Position); }

        private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent)
            { Help.ShowPopup(checkEditFillOutside, Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_FillOutside, Cursor.Position); }

        #endregion Event Handlers

        #region Methods (8)

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; the background worker is not among
            // them and is disposed in FormClosed instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        // Private Methods (7) 

        private void ResetForm()
        {
            // Overwrites every working-copy property from the caller's device; the source must be
            // non-null, which Load guarantees before any caller can reach here.
            m_cQuadrilateralDeviceLocal.Copy(m_cQuadrilateralDeviceSource);
        }

        /// <summary>
        /// Pushes the working copy into all twenty-one controls, track bar before spin edit for
        /// each pair. Callers mute events first (Load, Reset, Default, Paste) so these assignments
        /// do not each trigger a handler and a preview. Float values are cast to int for track bars
        /// (truncating) and to decimal for spin edits (keeping fractions).
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlX0.Value = m_cQuadrilateralDeviceLocal.X0;
            spinEditX0.Value = m_cQuadrilateralDeviceLocal.X0;
            trackBarControlY0.Value = m_cQuadrilateralDeviceLocal.Y0;
            spinEditY0.Value = m_cQuadrilateralDeviceLocal.Y0;
            trackBarControlX1.Value = m_cQuadrilateralDeviceLocal.X1;
            spinEditX1.Value = m_cQuadrilateralDeviceLocal.X1;
            trackBarControlY1.Value = m_cQuadrilateralDeviceLocal.Y1;
            spinEditY1.Value = m_cQuadrilateralDeviceLocal.Y1;
            trackBarControlX2.Value = m_cQuadrilateralDeviceLocal.X2;
            spinEditX2.Value = m_cQuadrilateralDeviceLocal.X2;
            trackBarControlY2.Value = m_cQuadrilateralDeviceLocal.Y2;
            spinEditY2.Value = m_cQuadrilateralDeviceLocal.Y2;
            trackBarControlX3.Value = m_cQuadrilateralDeviceLocal.X3;
            spinEditX3.Value = m_cQuadrilateralDeviceLocal.X3;
            trackBarControlY3.Value = m_cQuadrilateralDeviceLocal.Y3;
            spinEditY3.Value = m_cQuadrilateralDeviceLocal.Y3;
            trackBarControlQuadrilateralValue.Value = (int)m_cQuadrilateralDeviceLocal.QuadrilateralValue;
            spinEditQuadrilateralValue.Value = (decimal)m_cQuadrilateralDeviceLocal.QuadrilateralValue;
            trackBarControlOutsideValue.Value = (int)m_cQuadrilateralDeviceLocal.OutsideValue;
            spinEditOutsideValue.Value = (decimal)m_cQuadrilateralDeviceLocal.OutsideValue;
            checkEditFillOutside.Checked = m_cQuadrilateralDeviceLocal.DoFillOutside;
        }

        /// <summary>
        /// Called by every control handler; it only draws when the preview panel's real-time mode
        /// is on, so editing is cheap otherwise.
        /// </summary>
        private void RealtimePreview()
        {
            if (xucPreviewBitmapMain.IsRealTimePreview)
                DrawPreview();
        }

        /// <summary>
        /// Starts a preview run if none is running; otherwise records a pending request. Example:
        /// dragging a slider through five positions during one run gives just one extra run, using
        /// the values current when the first run ends.
        /// </summary>
        private void DrawPreview()
        {
            if (!m_nIsBackgroundWorkerBusy)
            {
                // OK, Cancel and the title-bar close button are disabled for the duration of the
                // run; RunWorkerCompleted re-enables them.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);
                // The busy flag is set before RunWorkerAsync so that any request arriving while
                // the run starts is queued as pending instead of starting a second run.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Runs off the UI thread. It refreshes the modified datamap from the source, applies the
        /// working copy to it, and redraws the panel's image; the worker is passed to Execute,
        /// which may report progress through it.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // If the source-to-modified copy does not succeed, Execute is skipped but the panel is
            // still redrawn.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                m_cQuadrilateralDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            // Always true here; an exception inside the device would leave Result unset, and
            // RunWorkerCompleted then skips the refresh.
            e.Result = true;
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started the run, so the progress bar can
        /// be updated here directly.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs after every preview run: refreshes the panel on success, shows the build time,
        /// restores the buttons and progress bar, clears the busy flag, then starts the pending run
        /// if one was requested.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // apply preview
            //
            if (e.Error == null && (bool)e.Result == true)
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            // ExecuteTime is read from the working copy after the run, in milliseconds as the
            // local name states.
            int time_to_execute_ms = m_cQuadrilateralDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(time_to_execute_ms);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;
            // Busy must be cleared before the pending check below, otherwise DrawPreview would
            // only set the pending flag again and no run would start.
            m_nIsBackgroundWorkerBusy = false;

            // The pending flag is cleared before the new run so that requests made during that run
            // can set it afresh.
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        #endregion Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer-managed components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private LabelControl labelControlX3;
        private TrackBarControl trackBarControlX3;
        private SpinEdit spinEditX3;
        private LabelControl labelControlY3;
        private TrackBarControl trackBarControlY3;
        private SpinEdit spinEditY3;
        private LabelControl labelControlQuadrilateralValue;
        private TrackBarControl trackBarControlQuadrilateralValue;
        private SpinEdit spinEditQuadrilateralValue;
        private LabelControl labelControlOutsideValue;
        private TrackBarControl trackBarControlOutsideValue;
        private SpinEdit spinEditOutsideValue;
        private CheckEdit checkEditFillOutside;
        private SpinEdit spinEditY2;
        private TrackBarControl trackBarControlY2;
        private LabelControl labelControlY2;
        private TrackBarControl trackBarControlX2;
        private LabelControl labelControlX2;
        private SpinEdit spinEditX2;
        private TrackBarControl trackBarControlX0;
        private SpinEdit spinEditY1;
        private LabelControl labelControlX0;
        private TrackBarControl trackBarControlY1;
        private SpinEdit spinEditX0;
        private LabelControl labelControlY1;
        private LabelControl labelControlY0;
        private TrackBarControl trackBarControlY0;
        private SpinEdit spinEditY0;
        private TrackBarControl trackBarControlX1;
        private LabelControl labelControlX1;
        private SpinEdit spinEditX1;
        private SimpleButton simpleButtonRandom;
        private ProgressBarControl progressBarControlBuild;
        private SimpleButton simpleButtonPreview;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonCopy;
        private SimpleButton simpleButtonDefault;
        private SimpleButton simpleButtonReset;
        /// <summary>
        /// Preview control that owns both the original and the modified datamap; DoWork renders
        /// into its panel and RunWorkerCompleted refreshes it.
        /// </summary>
        private WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;

        /// <summary>
        /// Creates and lays out the controls and attaches the event handlers, including Load,
        /// Shown, FormClosing, FormClosed and KeyDown; the constructor calls it before
        /// InitializeFormContent.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.labelControlX3 = new LabelControl();
            this.trackBarControlX3 = new TrackBarControl();
            this.spinEditX3 = new SpinEdit();
            this.labelControlY3 = new LabelControl();
            this.trackBarControlY3 = new TrackBarControl();
            this.spinEditY3 = new SpinEdit();
            this.labelControlQuadrilateralValue = new LabelControl();
            this.trackBarControlQuadrilateralValue = new TrackBarControl();
            this.spinEditQuadrilateralValue = new SpinEdit();
            this.labelControlOutsideValue = new LabelControl();
            this.trackBarControlOutsideValue = new TrackBarControl();
            this.spinEditOutsideValue = new SpinEdit();
            this.checkEditFillOutside = new CheckEdit();
            this.spinEditY2 = new SpinEdit();
            this.trackBarControlY2 = new TrackBarControl();
            this.labelControlY2 = new LabelControl();
            this.trackBarControlX2 = new TrackBarControl();
            this.labelControlX2 = new LabelControl();
            this.spinEditX2 = new SpinEdit();
            this.trackBarControlX0 = new TrackBarControl();
            this.spinEditY1 = new SpinEdit();
            this.labelControlX0 = new LabelControl();
            this.trackBarControlY1 = new TrackBarControl();
            this.spinEditX0 = new SpinEdit();
            this.labelControlY1 = new LabelControl();
            this.labelControlY0 = new LabelControl();
            this.trackBarControlY0 = new TrackBarControl();
            this.spinEditY0 = new SpinEdit();
            this.trackBarControlX1 = new TrackBarControl();
            this.labelControlX1 = new LabelControl();
            this.spinEditX1 = new SpinEdit();
            this.simpleButtonRandom = new SimpleButton();
            this.progressBarControlBuild = new ProgressBarControl();
            this.simpleButtonPreview = new SimpleButton();
            this.simpleButtonPaste = new SimpleButton();
            this.simpleButtonCopy = new SimpleButton();
            this.simpleButtonDefault = new SimpleButton();
            this.simpleButtonReset = new SimpleButton();
            this.xucPreviewBitmapMain = new WinForms.Preview.xUCPreviewDatamap();
            ((ISupportInitialize)(this.trackBarControlX3)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlX3.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditX3.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlY3)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlY3.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditY3.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlQuadrilateralValue)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlQuadrilateralValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditQuadrilateralValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlOutsideValue)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlOutsideValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditOutsideValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditFillOutside.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditY2.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlY2)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlY2.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlX2)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlX2.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditX2.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlX0)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlX0.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditY1.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlY1)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlY1.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditX0.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlY0)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlY0.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditY0.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlX1)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlX1.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditX1.Properties)).BeginInit();
            ((ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // simpleButtonCancel
            //
            this.simpleButtonCancel.Location = new Point(1285, 47);
            this.simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            //
            // simpleButtonOK
            //
            this.simpleButtonOK.Location = new Point(1285, 18);
            this.simpleButtonOK.Margin = new Padding(15, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
            //
            // labelControlX3
            //
            this.labelControlX3.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlX3.Location = new Point(796, 196);
            this.labelControlX3.Margin = new Padding(9, 3, 3, 3);
            this.labelControlX3.Name = "labelControlX3";
            this.labelControlX3.Size = new Size(69, 15);
            this.labelControlX3.TabIndex = 28;
            this.labelControlX3.Text = "X3:";
            //
            // trackBarControlX3
            //
            this.trackBarControlX3.EditValue = null;
            this.trackBarControlX3.Location = new Point(871, 192);
            this.trackBarControlX3.Name = "trackBarControlX3";
            this.trackBarControlX3.Properties.AutoSize = false;
            this.trackBarControlX3.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlX3.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlX3.Size = new Size(263, 23);
            this.trackBarControlX3.TabIndex = 29;
            this.trackBarControlX3.ValueChanged += new EventHandler(this.trackBarControlX3_ValueChanged);
            this.trackBarControlX3.HelpRequested += new HelpEventHandler(this.trackBarControlX3_HelpRequested);
            //
            // spinEditX3
            //
            this.spinEditX3.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditX3.Location = new Point(1140, 194);
            this.spinEditX3.Name = "spinEditX3";
            this.spinEditX3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditX3.Size = new Size(100, 20);
            this.spinEditX3.TabIndex = 30;
            this.spinEditX3.ValueChanged += new EventHandler(this.spinEditX3_ValueChanged);
            this.spinEditX3.HelpRequested += new HelpEventHandler(this.spinEditX3_HelpRequested);
            //
            // labelControlY3
            //
            this.labelControlY3.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlY3.Location = new Point(796, 225);
            this.labelControlY3.Name = "labelControlY3";
            this.labelControlY3.Size = new Size(69, 15);
            this.labelControlY3.TabIndex = 31;
            this.labelControlY3.Text = "Y3:";
            //
            // trackBarControlY3
            //
            this.trackBarControlY3.EditValue = null;
            this.trackBarControlY3.Location = new Point(871, 221);
            this.trackBarControlY3.Name = "trackBarControlY3";
            this.trackBarControlY3.Properties.AutoSize = false;
            this.trackBarControlY3.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlY3.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlY3.Size = new Size(263, 23);
            this.trackBarControlY3.TabIndex = 32;
            this.trackBarControlY3.ValueChanged += new EventHandler(this.trackBarControlY3_ValueChanged);
            this.trackBarControlY3.HelpRequested += new HelpEventHandler(this.trackBarControlY3_HelpRequested);
            //
            // spinEditY3
            //
            this.spinEditY3.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditY3.Location = new Point(1140, 223);
            this.spinEditY3.Name = "spinEditY3";
            this.spinEditY3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditY3.Size = new Size(100, 20);
            this.spinEditY3.TabIndex = 33;
            this.spinEditY3.ValueChanged += new EventHandler(this.spinEditY3_ValueChanged);
            this.spinEditY3.HelpRequested += new HelpEventHandler(this.spinEditY3_HelpRequested);
            //
            // labelControlQuadrilateralValue
            //
            this.labelControlQuadrilateralValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlQuadrilateralValue.Location = new Point(796, 254);
            this.labelControlQuadrilateralValue.Name = "labelControlQuadrilateralValue";
            this.labelControlQuadrilateralValue.Size = new Size(69, 15);
            this.labelControlQuadrilateralValue.TabIndex = 34;
            this.labelControlQuadrilateralValue.Text = "Quad value:";
            //
            // trackBarControlQuadrilateralValue
            //
            this.trackBarControlQuadrilateralValue.EditValue = null;
            this.trackBarControlQuadrilateralValue.Location = new Point(871, 250);
            this.trackBarControlQuadrilateralValue.Name = "trackBarControlQuadrilateralValue";
            this.trackBarControlQuadrilateralValue.Properties.AutoSize = false;
            this.trackBarControlQuadrilateralValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlQuadrilateralValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlQuadrilateralValue.Size = new Size(263, 23);
            this.trackBarControlQuadrilateralValue.TabIndex = 35;
            this.trackBarControlQuadrilateralValue.ValueChanged += new EventHandler(this.trackBarControlQuadrilateralValue_ValueChanged);
            this.trackBarControlQuadrilateralValue.HelpRequested += new HelpEventHandler(this.trackBarControlQuadrilateralValue_HelpRequested);
            //
            // spinEditQuadrilateralValue
            //
            this.spinEditQuadrilateralValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditQuadrilateralValue.Location = new Point(1140, 252);
            this.spinEditQuadrilateralValue.Name = "spinEditQuadrilateralValue";
            this.spinEditQuadrilateralValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditQuadrilateralValue.Size = new Size(100, 20);
            this.spinEditQuadrilateralValue.TabIndex = 36;
            this.spinEditQuadrilateralValue.ValueChanged += new EventHandler(this.spinEditQuadrilateralValue_ValueChanged);
            this.spinEditQuadrilateralValue.HelpRequested += new HelpEventHandler(this.spinEditQuadrilateralValue_HelpRequested);
            //
            // labelControlOutsideValue
            //
            this.labelControlOutsideValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlOutsideValue.Location = new Point(796, 283);
            this.labelControlOutsideValue.Name = "labelControlOutsideValue";
            this.labelControlOutsideValue.Size = new Size(69, 15);
            this.labelControlOutsideValue.TabIndex = 37;
            this.labelControlOutsideValue.Text = "Outside value:";
            //
            // trackBarControlOutsideValue
            //
            this.trackBarControlOutsideValue.EditValue = null;
            this.trackBarControlOutsideValue.Location = new Point(871, 279);
            this.trackBarControlOutsideValue.Name = "trackBarControlOutsideValue";
            this.trackBarControlOutsideValue.Properties.AutoSize = false;
            this.trackBarControlOutsideValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlOutsideValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlOutsideValue.Size = new Size(263, 23);
            this.trackBarControlOutsideValue.TabIndex = 38;
            this.trackBarControlOutsideValue.ValueChanged += new EventHandler(this.trackBarControlOutsideValue_ValueChanged);
            this.trackBarControlOutsideValue.HelpRequested += new HelpEventHandler(this.trackBarControlOutsideValue_HelpRequested);
            //
            // spinEditOutsideValue
            //
            this.spinEditOutsideValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditOutsideValue.Location = new Point(1140, 281);
            this.spinEditOutsideValue.Name = "spinEditOutsideValue";
            this.spinEditOutsideValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOutsideValue.Size = new Size(100, 20);
            this.spinEditOutsideValue.TabIndex = 39;
            this.spinEditOutsideValue.ValueChanged += new EventHandler(this.spinEditOutsideValue_ValueChanged);
            this.spinEditOutsideValue.HelpRequested += new HelpEventHandler(this.spinEditOutsideValue_HelpRequested);
            //
            // checkEditFillOutside
            //
            this.checkEditFillOutside.Location = new Point(871, 308);
            this.checkEditFillOutside.Name = "checkEditFillOutside";
            this.checkEditFillOutside.Properties.Caption = "Fill outside";
            this.checkEditFillOutside.Size = new Size(75, 20);
            this.checkEditFillOutside.TabIndex = 40;
            this.checkEditFillOutside.CheckedChanged += new EventHandler(this.checkEditFillOutside_CheckedChanged);
            this.checkEditFillOutside.HelpRequested += new HelpEventHandler(this.checkEditFillOutside_HelpRequested);
            //
            // spinEditY2
            //
            this.spinEditY2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditY2.Location = new Point(1140, 165);
            this.spinEditY2.Name = "spinEditY2";
            this.spinEditY2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditY2.Size = new Size(100, 20);
            this.spinEditY2.TabIndex = 27;
            this.spinEditY2.ValueChanged += new EventHandler(this.spinEditY2_ValueChanged);
            this.spinEditY2.HelpRequested += new HelpEventHandler(this.spinEditY2_HelpRequested);
            //
            // trackBarControlY2
            //
            this.trackBarControlY2.EditValue = null;
            this.trackBarControlY2.Location = new Point(871, 163);
            this.trackBarControlY2.Name = "trackBarControlY2";
            this.trackBarControlY2.Properties.AutoSize = false;
            this.trackBarControlY2.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlY2.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlY2.Size = new Size(263, 23);
            this.trackBarControlY2.TabIndex = 26;
            this.trackBarControlY2.ValueChanged += new EventHandler(this.trackBarControlY2_ValueChanged);
            this.trackBarControlY2.HelpRequested += new HelpEventHandler(this.trackBarControlY2_HelpRequested);
            //
            // labelControlY2
            //
            this.labelControlY2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlY2.Location = new Point(796, 167);
            this.labelControlY2.Name = "labelControlY2";
            this.labelControlY2.Size = new Size(69, 15);
            this.labelControlY2.TabIndex = 25;
            this.labelControlY2.Text = "Y2:";
            //
            // trackBarControlX2
            //
            this.trackBarControlX2.EditValue = null;
            this.trackBarControlX2.Location = new Point(871, 134);
            this.trackBarControlX2.Name = "trackBarControlX2";
            this.trackBarControlX2.Properties.AutoSize = false;
            this.trackBarControlX2.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlX2.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlX2.Size = new Size(263, 23);
            this.trackBarControlX2.TabIndex = 23;
            this.trackBarControlX2.ValueChanged += new EventHandler(this.trackBarControlX2_ValueChanged);
            this.trackBarControlX2.HelpRequested += new HelpEventHandler(this.trackBarControlX2_HelpRequested);
            //
            // labelControlX2
            //
            this.labelControlX2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlX2.Location = new Point(796, 138);
            this.labelControlX2.Name = "labelControlX2";
            this.labelControlX2.Size = new Size(69, 15);
            this.labelControlX2.TabIndex = 22;
            this.labelControlX2.Text = "X2:";
            //
            // spinEditX2
            //
            this.spinEditX2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditX2.Location = new Point(1140, 136);
            this.spinEditX2.Name = "spinEditX2";
            this.spinEditX2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditX2.Size = new Size(100, 20);
            this.spinEditX2.TabIndex = 24;
            this.spinEditX2.ValueChanged += new EventHandler(this.spinEditX2_ValueChanged);
            this.spinEditX2.HelpRequested += new HelpEventHandler(this.spinEditX2_HelpRequested);
            //
            // trackBarControlX0
            //
            this.trackBarControlX0.EditValue = null;
            this.trackBarControlX0.Location = new Point(871, 18);
            this.trackBarControlX0.Margin = new Padding(3, 9, 3, 3);
            this.trackBarControlX0.Name = "trackBarControlX0";
            this.trackBarControlX0.Properties.AutoSize = false;
            this.trackBarControlX0.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlX0.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlX0.Size = new Size(263, 23);
            this.trackBarControlX0.TabIndex = 11;
            this.trackBarControlX0.ValueChanged += new EventHandler(this.trackBarControlX0_ValueChanged);
            this.trackBarControlX0.HelpRequested += new HelpEventHandler(this.trackBarControlX0_HelpRequested);
            //
            // spinEditY1
            //
            this.spinEditY1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditY1.Location = new Point(1140, 107);
            this.spinEditY1.Name = "spinEditY1";
            this.spinEditY1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditY1.Size = new Size(100, 20);
            this.spinEditY1.TabIndex = 21;
            this.spinEditY1.ValueChanged += new EventHandler(this.spinEditY1_ValueChanged);
            this.spinEditY1.HelpRequested += new HelpEventHandler(this.spinEditY1_HelpRequested);
            //
            // labelControlX0
            //
            this.labelControlX0.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlX0.Location = new Point(796, 22);
            this.labelControlX0.Margin = new Padding(9, 3, 3, 3);
            this.labelControlX0.Name = "labelControlX0";
            this.labelControlX0.Size = new Size(69, 15);
            this.labelControlX0.TabIndex = 10;
            this.labelControlX0.Text = "X0:";
            //
            // trackBarControlY1
            //
            this.trackBarControlY1.EditValue = null;
            this.trackBarControlY1.Location = new Point(871, 105);
            this.trackBarControlY1.Name = "trackBarControlY1";
            this.trackBarControlY1.Properties.AutoSize = false;
            this.trackBarControlY1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlY1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlY1.Size = new Size(263, 23);
            this.trackBarControlY1.TabIndex = 20;
            this.trackBarControlY1.ValueChanged += new EventHandler(this.trackBarControlY1_ValueChanged);
            this.trackBarControlY1.HelpRequested += new HelpEventHandler(this.trackBarControlY1_HelpRequested);
            //
            // spinEditX0
            //
            this.spinEditX0.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditX0.Location = new Point(1140, 20);
            this.spinEditX0.Margin = new Padding(3, 3, 30, 3);
            this.spinEditX0.Name = "spinEditX0";
            this.spinEditX0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditX0.Size = new Size(100, 20);
            this.spinEditX0.TabIndex = 12;
            this.spinEditX0.ValueChanged += new EventHandler(this.spinEditX0_ValueChanged);
            this.spinEditX0.HelpRequested += new HelpEventHandler(this.spinEditX0_HelpRequested);
            //
            // labelControlY1
            //
            this.labelControlY1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlY1.Location = new Point(796, 109);
            this.labelControlY1.Name = "labelControlY1";
            this.labelControlY1.Size = new Size(69, 15);
            this.labelControlY1.TabIndex = 19;
            this.labelControlY1.Text = "Y1:";
            //
            // labelControlY0
            //
            this.labelControlY0.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlY0.Location = new Point(796, 51);
            this.labelControlY0.Name = "labelControlY0";
            this.labelControlY0.Size = new Size(69, 15);
            this.labelControlY0.TabIndex = 13;
            this.labelControlY0.Text = "Y0:";
            //
            // trackBarControlY0
            //
            this.trackBarControlY0.EditValue = null;
            this.trackBarControlY0.Location = new Point(871, 47);
            this.trackBarControlY0.Name = "trackBarControlY0";
            this.trackBarControlY0.Properties.AutoSize = false;
            this.trackBarControlY0.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlY0.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlY0.Size = new Size(263, 23);
            this.trackBarControlY0.TabIndex = 14;
            this.trackBarControlY0.ValueChanged += new EventHandler(this.trackBarControlY0_ValueChanged);
            this.trackBarControlY0.HelpRequested += new HelpEventHandler(this.trackBarControlY0_HelpRequested);
            //
            // spinEditY0
            //
            this.spinEditY0.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditY0.Location = new Point(1140, 49);
            this.spinEditY0.Name = "spinEditY0";
            this.spinEditY0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditY0.Size = new Size(100, 20);
            this.spinEditY0.TabIndex = 15;
            this.spinEditY0.ValueChanged += new EventHandler(this.spinEditY0_ValueChanged);
            this.spinEditY0.HelpRequested += new HelpEventHandler(this.spinEditY0_HelpRequested);
            //
            // trackBarControlX1
            //
            this.trackBarControlX1.EditValue = null;
            this.trackBarControlX1.Location = new Point(871, 76);
            this.trackBarControlX1.Name = "trackBarControlX1";
            this.trackBarControlX1.Properties.AutoSize = false;
            this.trackBarControlX1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlX1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlX1.Size = new Size(263, 23);
            this.trackBarControlX1.TabIndex = 17;
            this.trackBarControlX1.ValueChanged += new EventHandler(this.trackBarControlX1_ValueChanged);
            this.trackBarControlX1.HelpRequested += new HelpEventHandler(this.trackBarControlX1_HelpRequested);
            //
            // labelControlX1
            //
            this.labelControlX1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlX1.Location = new Point(796, 80);
            this.labelControlX1.Name = "labelControlX1";
            this.labelControlX1.Size = new Size(69, 15);
            this.labelControlX1.TabIndex = 16;
            this.labelControlX1.Text = "X1:";
            //
            // spinEditX1
            //
            this.spinEditX1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditX1.Location = new Point(1140, 78);
            this.spinEditX1.Name = "spinEditX1";
            this.spinEditX1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditX1.Size = new Size(100, 20);
            this.spinEditX1.TabIndex = 18;
            this.spinEditX1.ValueChanged += new EventHandler(this.spinEditX1_ValueChanged);
            this.spinEditX1.HelpRequested += new HelpEventHandler(this.spinEditX1_HelpRequested);
            //
            // simpleButtonRandom
            //
            this.simpleButtonRandom.Location = new Point(1285, 82);
            this.simpleButtonRandom.Margin = new Padding(3, 9, 9, 3);
            this.simpleButtonRandom.Name = "simpleButtonRandom";
            this.simpleButtonRandom.Size = new Size(75, 23);
            this.simpleButtonRandom.TabIndex = 2;
            this.simpleButtonRandom.Text = "Random";
            this.simpleButtonRandom.Click += new EventHandler(this.simpleButtonRandom_Click);
            this.simpleButtonRandom.HelpRequested += new HelpEventHandler(this.simpleButtonRandom_HelpRequested);
            //
            // progressBarControlBuild
            //
            this.progressBarControlBuild.Location = new Point(1285, 155);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new Size(75, 13);
            this.progressBarControlBuild.TabIndex = 4;
            //
            // simpleButtonPreview
            //
            this.simpleButtonPreview.Location = new Point(1285, 126);
            this.simpleButtonPreview.Margin = new Padding(3, 18, 9, 3);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new Size(75, 23);
            this.simpleButtonPreview.TabIndex = 3;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new EventHandler(this.simpleButtonPreview_Click);
            this.simpleButtonPreview.HelpRequested += new HelpEventHandler(this.simpleButtonPreview_HelpRequested);
            //
            // simpleButtonPaste
            //
            this.simpleButtonPaste.Location = new Point(1285, 230);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new Size(75, 23);
            this.simpleButtonPaste.TabIndex = 6;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            //
            // simpleButtonCopy
            //
            this.simpleButtonCopy.Location = new Point(1285, 201);
            this.simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new Size(75, 23);
            this.simpleButtonCopy.TabIndex = 5;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            //
            // simpleButtonDefault
            //
            this.simpleButtonDefault.Location = new Point(1285, 300);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new Size(75, 23);
            this.simpleButtonDefault.TabIndex = 8;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            //
            // simpleButtonReset
            //
            this.simpleButtonReset.Location = new Point(1285, 271);
            this.simpleButtonReset.Margin = new Padding(3, 15, 3, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new Size(75, 23);
            this.simpleButtonReset.TabIndex = 7;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new HelpEventHandler(this.simpleButtonReset_HelpRequested);
            //
            // xucPreviewBitmapMain
            //
            this.xucPreviewBitmapMain.Location = new Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 9;
            //
            // xformQuadrilateral
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1378, 868);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonRandom);
            this.Controls.Add(this.trackBarControlQuadrilateralValue);
            this.Controls.Add(this.labelControlQuadrilateralValue);
            this.Controls.Add(this.trackBarControlX3);
            this.Controls.Add(this.spinEditQuadrilateralValue);
            this.Controls.Add(this.spinEditY2);
            this.Controls.Add(this.labelControlOutsideValue);
            this.Controls.Add(this.labelControlX3);
            this.Controls.Add(this.trackBarControlOutsideValue);
            this.Controls.Add(this.spinEditOutsideValue);
            this.Controls.Add(this.trackBarControlY2);
            this.Controls.Add(this.checkEditFillOutside);
            this.Controls.Add(this.spinEditX3);
            this.Controls.Add(this.labelControlY2);
            this.Controls.Add(this.labelControlY3);
            this.Controls.Add(this.trackBarControlY3);
            this.Controls.Add(this.trackBarControlX2);
            this.Controls.Add(this.spinEditY3);
            this.Controls.Add(this.labelControlX2);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.spinEditX2);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.trackBarControlX0);
            this.Controls.Add(this.labelControlX0);
            this.Controls.Add(this.spinEditY1);
            this.Controls.Add(this.spinEditX1);
            this.Controls.Add(this.labelControlX1);
            this.Controls.Add(this.trackBarControlY1);
            this.Controls.Add(this.trackBarControlX1);
            this.Controls.Add(this.spinEditX0);
            this.Controls.Add(this.spinEditY0);
            this.Controls.Add(this.labelControlY1);
            this.Controls.Add(this.trackBarControlY0);
            this.Controls.Add(this.labelControlY0);
            this.Name = "xformQuadrilateral";
            this.Text = "Filled Quadrilateral";
            this.FormClosing += new FormClosingEventHandler(this.xformQuadrilateral_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.xformQuadrilateral_FormClosed);
            this.Load += new EventHandler(this.xformQuadrilateral_Load);
            this.Shown += new EventHandler(this.xformQuadrilateral_Shown);
            this.KeyDown += new KeyEventHandler(this.xformQuadrilateral_KeyDown);
            ((ISupportInitialize)(this.trackBarControlX3.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlX3)).EndInit();
            ((ISupportInitialize)(this.spinEditX3.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlY3.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlY3)).EndInit();
            ((ISupportInitialize)(this.spinEditY3.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlQuadrilateralValue.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlQuadrilateralValue)).EndInit();
            ((ISupportInitialize)(this.spinEditQuadrilateralValue.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlOutsideValue.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlOutsideValue)).EndInit();
            ((ISupportInitialize)(this.spinEditOutsideValue.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditFillOutside.Properties)).EndInit();
            ((ISupportInitialize)(this.spinEditY2.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlY2.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlY2)).EndInit();
            ((ISupportInitialize)(this.trackBarControlX2.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlX2)).EndInit();
            ((ISupportInitialize)(this.spinEditX2.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlX0.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlX0)).EndInit();
            ((ISupportInitialize)(this.spinEditY1.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlY1.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlY1)).EndInit();
            ((ISupportInitialize)(this.spinEditX0.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlY0.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlY0)).EndInit();
            ((ISupportInitialize)(this.spinEditY0.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlX1.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlX1)).EndInit();
            ((ISupportInitialize)(this.spinEditX1.Properties)).EndInit();
            ((ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
