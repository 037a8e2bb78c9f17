/*
 * Runs a modal editor for a filled-triangle generator device next to a live preview of the
 * device's datamap. The caller passes a device through dlgTriangleDevice. On Load the form copies
 * that device into a private working device, fits every slider and spin range to the datamap size,
 * and loads the controls from the copy. Each slider and its spin edit mirror each other and write
 * into the working device, with m_nDoBlockEvents stopping the mirrored update from echoing back.
 * Previews execute the working device on one BackgroundWorker and queue at most one extra run, and
 * the only write back to the caller's device happens in the OK handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.Devices.Generators;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Generators.Filled
{
    /// <summary>
    /// The required call order is: construct, set dlgTriangleDevice, then show the form. If the
    /// property is never set, Load finds a null source and closes the form at once.
    /// </summary>
    internal class xformTriangle : DevExpress.XtraEditors.XtraForm
    {
        #region Initialization

        /// <summary>
        /// The caller's device. It is held by reference and written only by simpleButtonOK_Click,
        /// so any way of closing except OK leaves its settings as they were.
        /// </summary>
        private TriangleDevice m_cTriangleDeviceSource;
        /// <summary>
        /// Working copy that every control, button and preview reads and writes. It exists from
        /// construction, so handlers can use it before Load, but it holds the caller's settings
        /// only after ResetForm has run in Load.
        /// </summary>
        private TriangleDevice m_cTriangleDeviceLocal = new TriangleDevice();

        /// <summary>
        /// Re-entrancy guard. A slider or spin handler that sees it set returns at once. Each
        /// handler sets it before updating its partner control, because that update raises the
        /// partner's ValueChanged event, and without the guard the two handlers would keep calling
        /// each other.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted finishes.
        /// While it is set, further previews are queued instead of started, and FormClosing refuses
        /// to close the form.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Remembers that a preview was requested while the worker was busy. It is a flag, not a
        /// counter, so ten requests during one run still produce only one rerun, and that rerun
        /// uses the values current when the first run completes.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// One worker is reused for every preview. It is created with the form and released in
        /// FormClosed, and the handlers are attached once in InitializeFormContent.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();


        public xformTriangle()
        {
            // The controls must exist before InitializeFormContent configures them, so this order
            // cannot be swapped.
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Gives every control broad placeholder settings before any datamap is known. Load later
        /// narrows the offset, size and coordinate ranges to the real datamap, while the two value
        /// ranges of 0 to 100 set here stay as they are.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            // Setting ranges can shift a control's value and raise ValueChanged, so the guard is
            // raised for the whole setup, and the handlers do not reach the working device or
            // start previews this early.
            m_nDoBlockEvents = true;
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            DevExpressx.XtraFormx.SetKeyPreview(this);
            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditStyle);
            // The handlers cast SelectedIndex straight to EFilledTriangleStyle, so the item order
            // in this list must match the enum's numeric order.
            comboBoxEditStyle.Properties.Items.AddRange(QUAMERA.HMES.Generator.Filled.Triangle.FilledTriangleStyleList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditDirection);
            // The same rule holds here: the position of each item must equal the numeric value of
            // the matching EFilledTriangleDirection member.
            comboBoxEditDirection.Properties.Items.AddRange(QUAMERA.HMES.Generator.Filled.Triangle.FilledTriangleDirectionList);

            // ±1,000,000 is only a placeholder; xformTriangle_Load replaces it with 0 to datamap
            // width minus 1.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlXOffset, -1000000, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlXOffset);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlXOffset);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditXOffset, -1000000, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditXOffset);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditXOffset);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlYOffset, -1000000, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlYOffset);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlYOffset);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditYOffset, -1000000, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditYOffset);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditYOffset);

            // The minimum of 2 set here is lowered to 1 in Load, so a width of 1 is accepted once
            // a datamap is present.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlWidth, 2, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlWidth);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlWidth);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditWidth, 2, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditWidth);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWidth);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLength, 2, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlLength);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLength);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditLength, 2, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditLength);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLength);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX0, -1000000, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlX0);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX0);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditX0, -1000000, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditX0);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditX0);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY0, -1000000, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlY0);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY0);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditY0, -1000000, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditY0);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditY0);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX1, -1000000, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlX1);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX1);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditX1, -1000000, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditX1);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditX1);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY1, -1000000, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlY1);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY1);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditY1, -1000000, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditY1);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditY1);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX2, -1000000, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlX2);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX2);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditX2, -1000000, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditX2);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditX2);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY2, -1000000, 1000000);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlY2);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY2);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditY2, -1000000, 1000000);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditY2);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditY2);

            // This range is not replaced in Load. The slider moves only in whole steps, while the
            // spin edit's fixed-decimal mask allows fractions, so the two can show slightly
            // different numbers.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlTriangleValue, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlTriangleValue);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlTriangleValue);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditTriangleValue, 0, 100);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditTriangleValue);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditTriangleValue);

            // Same 0 to 100 layout as the triangle value: the integer slider is paired with a
            // fractional spin edit.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlOutsideValue, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlOutsideValue);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlOutsideValue);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditOutsideValue, 0, 100);
            DevExpressx.SpinEditx.FiringModeDelay(spinEditOutsideValue);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditOutsideValue);

            // Both flags start cleared, so the first DrawPreview call starts the worker instead of
            // only queueing a run.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // BackgroundWorker raises ProgressChanged and RunWorkerCompleted on the thread that
            // called RunWorkerAsync. DrawPreview is always called from the UI thread, so those two
            // handlers may touch controls directly, while DoWork runs on a pool thread.
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            // The worker is handed to Execute. ProgressChanged only fires while this is true, and
            // BackgroundWorker.ReportProgress throws when it is false.
            m_backgroundWorker.WorkerReportsProgress = true;
            // There is no way to stop a running preview, so every run finishes, and
            // RunWorkerCompleted is the one place that clears the busy flag and enables the
            // buttons again.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // From here on, user edits reach the handlers.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only. It stores the reference, not a copy, and it must be assigned before the form
        /// is shown, because Load reads it.
        /// </summary>
        public TriangleDevice dlgTriangleDevice
        {
            set
            {
                m_cTriangleDeviceSource = value;
            }
        }


        /// <summary>
        /// Validates the source device, sets up the preview, fits ranges to the datamap, and fills
        /// the controls, all with the guard raised.
        /// </summary>
        private void xformTriangle_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            // Without a source device there is nothing to edit, so the dialog closes before any
            // control is touched.
            if (m_cTriangleDeviceSource == null)
            {
                Close();
                return;
            }
            // Without a datamap there are no dimensions for the ranges and nothing to preview, so
            // the dialog also closes here.
            if (Datamap.IsNullOrEmpty(m_cTriangleDeviceSource.Datamap) == true)
            {
                Close();
                return;
            }
            // The preview panel shows the source datamap as the original image. Each preview
            // copies it into the modified image before the triangle is drawn.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cTriangleDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cTriangleDeviceSource.SIMDCount, m_cTriangleDeviceSource.ThreadCount);

            // Worked example: a 640 x 480 datamap gives X 0..639, Y 0..479, Width 1..640 and
            // Length 1..480. The offsets use the same X and Y ranges as the three vertices.
            int nXMinimum = 0;
            int nXMaximum = m_cTriangleDeviceSource.Datamap.Width - 1;
            int nYMinimum = 0;
            int nYMaximum = m_cTriangleDeviceSource.Datamap.Length - 1;
            int nWidthMinimum = 1;
            int nWidthMaximum = m_cTriangleDeviceSource.Datamap.Width;
            int nLengthMinimum = 1;
            int nLengthMaximum = m_cTriangleDeviceSource.Datamap.Length;

            // Each slider and spin pair gets identical bounds, so a value copied from one control
            // to its partner is in range for the partner.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlXOffset, nXMinimum, nXMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlXOffset);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlXOffset);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditXOffset, nXMinimum, nXMaximum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlYOffset, nYMinimum, nYMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlYOffset);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlYOffset);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditYOffset, nYMinimum, nYMaximum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlWidth, nWidthMinimum, nWidthMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlWidth);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlWidth);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditWidth, nWidthMinimum, nWidthMaximum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLength, nLengthMinimum, nLengthMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlLength);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLength);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditLength, nLengthMinimum, nLengthMaximum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX0, nXMinimum, nXMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlX0);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX0);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditX0, nXMinimum, nXMaximum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY0, nYMinimum, nYMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlY0);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY0);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditY0, nYMinimum, nYMaximum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX1, nXMinimum, nXMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlX1);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX1);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditX1, nXMinimum, nXMaximum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY1, nYMinimum, nYMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlY1);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY1);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditY1, nYMinimum, nYMaximum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX2, nXMinimum, nXMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlX2);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX2);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditX2, nXMinimum, nXMaximum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY2, nYMinimum, nYMaximum);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlY2);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY2);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditY2, nYMinimum, nYMaximum);

            // The order matters: ResetForm fills the working device from the source first, and
            // only then can SetControlsToProperties copy it into the controls. The guard keeps the
            // slider and spin handlers silent meanwhile.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Puts focus on the preview and restores the cursor that InitializeFormContent and Load
        /// switched to AppStarting.
        /// </summary>
        private void xformTriangle_Shown(object sender, EventArgs e)
        {
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closing is refused while a preview runs, whatever the source of the close request. It
        /// succeeds again once RunWorkerCompleted has cleared the busy flag.
        /// </summary>
        private void xformTriangle_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after a close that FormClosing allowed, so no preview is running when the worker is
        /// disposed.
        /// </summary>
        private void xformTriangle_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
            {
                m_backgroundWorker.Dispose();
            }
        }

        /// <summary>
        /// F5 starts a preview whether or not realtime preview is on. When focus is inside a child
        /// control, the key reaches this form handler only if the form's KeyPreview is on.
        /// </summary>
        private void xformTriangle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // If a run is already in progress, this only queues one rerun through
                // m_nIsBackgroundWorkerRunPending.
                DrawPreview();
                e.Handled = true;
            }
        }


        #endregion


        #region Buttons

        /// <summary>
        /// Copies the working device into the caller's device, the reverse direction of the Copy in
        /// ResetForm. OK is disabled during previews, so this never runs while the worker is
        /// executing the working device.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_cTriangleDeviceSource.Copy(m_cTriangleDeviceLocal);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Randomises only the three vertices and the triangle value. Style, direction, offsets,
        /// width, length, outside value and the fill flag keep their current settings.
        /// </summary>
        private void simpleButtonRandom_Click(object sender, EventArgs e)
        {
            // These are the same bounds Load gives the coordinate controls, so the random values
            // fit the sliders they are written to.
            int nXMinimum = 0;
            int nXMaximum = m_cTriangleDeviceSource.Datamap.Width - 1;
            int nYMinimum = 0;
            int nYMaximum = m_cTriangleDeviceSource.Datamap.Length - 1;
            // A new generator is created on every click.
            RandomNumber cRandom = new RandomNumber();
            
            m_cTriangleDeviceLocal.X0 = cRandom.GetNumber(nXMinimum, nXMaximum);
            m_cTriangleDeviceLocal.Y0 = cRandom.GetNumber(nYMinimum, nYMaximum);
            m_cTriangleDeviceLocal.X1 = cRandom.GetNumber(nXMinimum, nXMaximum);
            m_cTriangleDeviceLocal.Y1 = cRandom.GetNumber(nYMinimum, nYMaximum);
            m_cTriangleDeviceLocal.X2 = cRandom.GetNumber(nXMinimum, nXMaximum);
            m_cTriangleDeviceLocal.Y2 = cRandom.GetNumber(nYMinimum, nYMaximum);
            m_cTriangleDeviceLocal.TriangleValue = (float)cRandom.GetNumber(0d, 100d);
            // The guard is not raised here, so each control update runs its ValueChanged handler.
            // Each handler writes the control's value back into the working device and may request
            // a realtime preview, and those requests merge into one queued run while the first is
            // busy.
            SetControlsToProperties();
            // Forces a preview even when realtime preview is off. When a realtime run has already
            // started, this only marks a rerun as pending.
            DrawPreview();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            // Like F5, this either starts a run or queues a single rerun.
            DrawPreview();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // The guard is raised around the clipboard call, and nothing here changes a control.
            m_nDoBlockEvents = true;
            m_cTriangleDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // The working device takes the pasted settings. The caller's device changes only if OK
            // is pressed afterwards.
            m_cTriangleDeviceLocal.FromClipboard();
            // The guard keeps the slider and spin handlers silent, so a paste does not start a
            // preview through them. Only the combo box and check box handlers, which ignore the
            // guard, can still request one.
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Throws away all edits by copying the caller's device into the working device again, and
        /// then shows those values.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            this.ResetForm();
            this.SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Replaces the working settings with the device's own defaults. As with Reset, the
        /// caller's device is untouched until OK.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cTriangleDeviceLocal.Default();
            this.SetControlsToProperties();
            m_nDoBlockEvents = false;
        }


        #endregion


        #region TrackBars and SpinEdits

        /// <summary>
        /// The index becomes the enum value directly, for example index 1 becomes the member whose
        /// value is 1. Unlike the slider handlers, this one does not check m_nDoBlockEvents, so it
        /// also runs when SetControlsToProperties changes the index.
        /// </summary>
        private void comboBoxEditStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_cTriangleDeviceLocal.Style = (QUAMERA.HMES.Generator.Filled.Triangle.EFilledTriangleStyle)comboBoxEditStyle.SelectedIndex;
            RealtimePreview();
        }

        /// <summary>
        /// Same rules as the style handler: a direct index-to-enum cast and no guard check.
        /// </summary>
        private void comboBoxEditDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_cTriangleDeviceLocal.Direction = (QUAMERA.HMES.Generator.Filled.Triangle.EFilledTriangleDirection)comboBoxEditDirection.SelectedIndex;
            RealtimePreview();
        }

        /// <summary>
        /// Pattern shared by every slider handler: return if the guard is set, raise it, copy the
        /// value to the spin edit, store it in the working device, request a realtime preview, then
        /// lower the guard. The spin edit's own ValueChanged fires during the copy but returns at
        /// once.
        /// </summary>
        private void trackBarControlXOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditXOffset.Value = trackBarControlXOffset.Value;
            m_cTriangleDeviceLocal.XOffset = trackBarControlXOffset.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Mirror of the slider handler. The (int) cast drops any fraction toward zero, so 12.9
        /// becomes 12 and -3.7 becomes -3, for both the slider and the stored offset.
        /// </summary>
        private void spinEditXOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlXOffset.Value = (int)spinEditXOffset.Value;
            m_cTriangleDeviceLocal.XOffset = (int)spinEditXOffset.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Load limits the Y offset to 0 through datamap length minus 1.
        /// </summary>
        private void trackBarControlYOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditYOffset.Value = trackBarControlYOffset.Value;
            m_cTriangleDeviceLocal.YOffset = trackBarControlYOffset.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// As with X, the stored offset is the truncated integer, the same number the slider shows.
        /// </summary>
        private void spinEditYOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlYOffset.Value = (int)spinEditYOffset.Value;
            m_cTriangleDeviceLocal.YOffset = (int)spinEditYOffset.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Width ranges from 1 to the full datamap width after Load.
        /// </summary>
        private void trackBarControlWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditWidth.Value = trackBarControlWidth.Value;
            m_cTriangleDeviceLocal.Width = trackBarControlWidth.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Truncates the spin value to an integer before storing it, so slider, spin and device
        /// agree on a whole number.
        /// </summary>
        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlWidth.Value = (int)spinEditWidth.Value;
            m_cTriangleDeviceLocal.Width = (int)spinEditWidth.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Length ranges from 1 to the full datamap length after Load, which is the vertical
        /// counterpart of Width.
        /// </summary>
        private void trackBarControlLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditLength.Value = trackBarControlLength.Value;
            m_cTriangleDeviceLocal.Length = trackBarControlLength.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same truncate-then-store steps as the other integer spin handlers.
        /// </summary>
        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlLength.Value = (int)spinEditLength.Value;
            m_cTriangleDeviceLocal.Length = (int)spinEditLength.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// First vertex, X part. The slider range is 0 through datamap width minus 1.
        /// </summary>
        private void trackBarControlX0_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditX0.Value = trackBarControlX0.Value;
            m_cTriangleDeviceLocal.X0 = trackBarControlX0.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Integer vertex coordinate, taken from the spin edit by truncation.
        /// </summary>
        private void spinEditX0_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlX0.Value = (int)spinEditX0.Value;
            m_cTriangleDeviceLocal.X0 = (int)spinEditX0.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// First vertex, Y part. The range is 0 through datamap length minus 1.
        /// </summary>
        private void trackBarControlY0_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditY0.Value = trackBarControlY0.Value;
            m_cTriangleDeviceLocal.Y0 = trackBarControlY0.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same steps as the X0 spin handler, on the Y axis.
        /// </summary>
        private void spinEditY0_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlY0.Value = (int)spinEditY0.Value;
            m_cTriangleDeviceLocal.Y0 = (int)spinEditY0.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Second vertex, X part, using the same bounds as X0.
        /// </summary>
        private void trackBarControlX1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditX1.Value = trackBarControlX1.Value;
            m_cTriangleDeviceLocal.X1 = trackBarControlX1.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Truncates the spin value and stores it as X1.
        /// </summary>
        private void spinEditX1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlX1.Value = (int)spinEditX1.Value;
            m_cTriangleDeviceLocal.X1 = (int)spinEditX1.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Second vertex, Y part, using the same bounds as Y0.
        /// </summary>
        private void trackBarControlY1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditY1.Value = trackBarControlY1.Value;
            m_cTriangleDeviceLocal.Y1 = trackBarControlY1.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Truncates the spin value and stores it as Y1.
        /// </summary>
        private void spinEditY1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlY1.Value = (int)spinEditY1.Value;
            m_cTriangleDeviceLocal.Y1 = (int)spinEditY1.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Third vertex, X part, using the same bounds as X0.
        /// </summary>
        private void trackBarControlX2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditX2.Value = trackBarControlX2.Value;
            m_cTriangleDeviceLocal.X2 = trackBarControlX2.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Truncates the spin value and stores it as X2.
        /// </summary>
        private void spinEditX2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlX2.Value = (int)spinEditX2.Value;
            m_cTriangleDeviceLocal.X2 = (int)spinEditX2.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Third vertex, Y part, using the same bounds as Y0.
        /// </summary>
        private void trackBarControlY2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditY2.Value = trackBarControlY2.Value;
            m_cTriangleDeviceLocal.Y2 = trackBarControlY2.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Truncates the spin value and stores it as Y2.
        /// </summary>
        private void spinEditY2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlY2.Value = (int)spinEditY2.Value;
            m_cTriangleDeviceLocal.Y2 = (int)spinEditY2.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The slider gives whole numbers only, so moving it always stores an integer such as 42 in
        /// the float property and overwrites any fraction entered earlier.
        /// </summary>
        private void trackBarControlTriangleValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditTriangleValue.Value = trackBarControlTriangleValue.Value;
            m_cTriangleDeviceLocal.TriangleValue = trackBarControlTriangleValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Here the fraction survives. Entering 37.5 moves the slider to 37 but stores 37.5f,
        /// because the device reads the spin value, not the slider.
        /// </summary>
        private void spinEditTriangleValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlTriangleValue.Value = (int)spinEditTriangleValue.Value;
            m_cTriangleDeviceLocal.TriangleValue = (float)spinEditTriangleValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same as the triangle-value slider: only whole values from 0 to 100 reach the device.
        /// </summary>
        private void trackBarControlOutsideValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            spinEditOutsideValue.Value = trackBarControlOutsideValue.Value;
            m_cTriangleDeviceLocal.OutsideValue = trackBarControlOutsideValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Keeps the spin edit's fraction in the device, while the slider shows the value truncated
        /// toward zero.
        /// </summary>
        private void spinEditOutsideValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;
            trackBarControlOutsideValue.Value = (int)spinEditOutsideValue.Value;
            m_cTriangleDeviceLocal.OutsideValue = (float)spinEditOutsideValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This handler ignores m_nDoBlockEvents, so it also runs when SetControlsToProperties
        /// changes the check state and may request a realtime preview then.
        /// </summary>
        private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
        {
            m_cTriangleDeviceLocal.DoFillOutside = checkEditFillOutside.Checked;
            RealtimePreview();
        }

        #endregion


        #region Help Requested

        /// <summary>
        /// Every HelpRequested handler follows this shape: show a resource string as a popup at the
        /// mouse position, anchored to the control that asked for help.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The OK help and the Cancel help use two separate resources.
            Help.ShowPopup(simpleButtonOK, HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Random takes its text from the shape-generator resources rather than the shared form
            // resources.
            Help.ShowPopup(simpleButtonRandom, HMES.Properties.Resources.zFormGeneratorShape_ContextHelp_Random, Cursor.Position);
        }

        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, HMES.Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        private void comboBoxEditStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The style and direction help texts belong to the filled-triangle resources.
            Help.ShowPopup(comboBoxEditStyle, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Style, Cursor.Position);
        }

        private void comboBoxEditDirection_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditDirection, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Direction, Cursor.Position);
        }

        private void trackBarControlXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The slider and spin edit of one setting share a single help string, so editing that
            // resource changes both popups.
            Help.ShowPopup(trackBarControlXOffset, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_XOffset, Cursor.Position);
        }

        private void spinEditXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditXOffset, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_XOffset, Cursor.Position);
        }

        private void trackBarControlYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlYOffset, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_YOffset, Cursor.Position);
        }

        private void spinEditYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditYOffset, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_YOffset, Cursor.Position);
        }

        private void trackBarControlWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlWidth, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Width, Cursor.Position);
        }

        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWidth, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Width, Cursor.Position);
        }

        private void trackBarControlLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlLength, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Length, Cursor.Position);
        }

        private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLength, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Length, Cursor.Position);
        }

        private void trackBarControlX0_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // All three X coordinates share one help text, and the same holds for the Y
            // coordinates below, so the popup does not say which vertex it refers to.
            Help.ShowPopup(trackBarControlX0, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position);
        }

        private void spinEditX0_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditX0, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position);
        }

        private void trackBarControlY0_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlY0, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position);
        }

        private void spinEditY0_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditY0, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position);
        }

        private void trackBarControlX1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlX1, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position);
        }

        private void spinEditX1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditX1, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position);
        }

        private void trackBarControlY1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlY1, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position);
        }

        private void spinEditY1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditY1, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position);
        }

        private void trackBarControlX2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlX2, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position);
        }

        private void spinEditX2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditX2, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_X, Cursor.Position);
        }

        private void trackBarControlY2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlY2, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position);
        }

        private void spinEditY2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditY2, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_Y, Cursor.Position);
        }

        private void trackBarControlTriangleValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The triangle value and outside value each have their own help resource.
            Help.ShowPopup(trackBarControlTriangleValue, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_TriangleValue, Cursor.Position);
        }

        private void spinEditTriangleValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditTriangleValue, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_TriangleValue, Cursor.Position);
        }

        private void trackBarControlOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlOutsideValue, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_OutsideValue, Cursor.Position);
        }

        private void spinEditOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditOutsideValue, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_OutsideValue, Cursor.Position);
        }

        private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The last help handler, for the fill-outside check box.
            Help.ShowPopup(checkEditFillOutside, HMES.Properties.Resources.zFormGeneratorShapeFilledTriangle_ContextHelp_FillOutside, Cursor.Position);
        }



        #endregion


        #region Private

        /// <summary>
        /// Copies the caller's device into the working device. Load calls it before filling the
        /// controls, and Reset calls it to discard edits.
        /// </summary>
        private void ResetForm()
        {
            m_cTriangleDeviceLocal.Copy(m_cTriangleDeviceSource);
        }

        /// <summary>
        /// Copies every working-device setting into the controls: the combos first, then each
        /// slider before its spin edit. Callers that want no previews raise the guard first. Random
        /// does not, so there every line below runs the matching ValueChanged handler.
        /// </summary>
        private void SetControlsToProperties()
        {
            // The enum is cast to an index, so the list filled in InitializeFormContent must
            // follow the enum's numeric order.
            comboBoxEditStyle.SelectedIndex = (int)m_cTriangleDeviceLocal.Style;
            comboBoxEditDirection.SelectedIndex = (int)m_cTriangleDeviceLocal.Direction;

            trackBarControlXOffset.Value = m_cTriangleDeviceLocal.XOffset;
            spinEditXOffset.Value = m_cTriangleDeviceLocal.XOffset;
            trackBarControlYOffset.Value = m_cTriangleDeviceLocal.YOffset;
            spinEditYOffset.Value = m_cTriangleDeviceLocal.YOffset;
            trackBarControlWidth.Value = m_cTriangleDeviceLocal.Width;
            spinEditWidth.Value = m_cTriangleDeviceLocal.Width;
            trackBarControlLength.Value = m_cTriangleDeviceLocal.Length;
            spinEditLength.Value = m_cTriangleDeviceLocal.Length;

            trackBarControlX0.Value = m_cTriangleDeviceLocal.X0;
            spinEditX0.Value = m_cTriangleDeviceLocal.X0;
            trackBarControlY0.Value = m_cTriangleDeviceLocal.Y0;
            spinEditY0.Value = m_cTriangleDeviceLocal.Y0;
            trackBarControlX1.Value = m_cTriangleDeviceLocal.X1;
            spinEditX1.Value = m_cTriangleDeviceLocal.X1;
            trackBarControlY1.Value = m_cTriangleDeviceLocal.Y1;
            spinEditY1.Value = m_cTriangleDeviceLocal.Y1;
            trackBarControlX2.Value = m_cTriangleDeviceLocal.X2;
            spinEditX2.Value = m_cTriangleDeviceLocal.X2;
            trackBarControlY2.Value = m_cTriangleDeviceLocal.Y2;
            spinEditY2.Value = m_cTriangleDeviceLocal.Y2;

            // The slider takes the float truncated toward zero, for example 63.8 becomes 63. The
            // next line gives the spin edit the full value as a decimal.
            trackBarControlTriangleValue.Value = (int)m_cTriangleDeviceLocal.TriangleValue;
            spinEditTriangleValue.Value = (decimal)m_cTriangleDeviceLocal.TriangleValue;
            trackBarControlOutsideValue.Value = (int)m_cTriangleDeviceLocal.OutsideValue;
            spinEditOutsideValue.Value = (decimal)m_cTriangleDeviceLocal.OutsideValue;
            // The check box is set last, and its handler ignores the guard.
            checkEditFillOutside.Checked = m_cTriangleDeviceLocal.DoFillOutside;
        }

        /// <summary>
        /// Draws the preview if the realtime preview is enabled.
        /// </summary>
        private void RealtimePreview()
        {
            // Realtime mode is owned by the preview control, so turning it off there stops every
            // edit from starting a run. Only Preview, F5 and Random then start one.
            if (xucPreviewBitmapMain.IsRealTimePreview == true)
                DrawPreview();
        }

        /// <summary>
        /// Starts the execution of the triangle device in the background thread which draws the image
        /// on the xucPreviewBitmapMain control.
        /// </summary>
        private void DrawPreview()
        {
            // Worked example: the user drags a slider three times while a run is busy. The first
            // drag sets the pending flag and the next two set it again, so after the run ends
            // exactly one rerun starts, with the latest values.
            if (m_nIsBackgroundWorkerBusy == false)
            {
                // OK, Cancel and the title-bar close are disabled for the whole run and enabled
                // again in RunWorkerCompleted.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);
                // The flag is set before RunWorkerAsync so that a request arriving before the
                // worker reports back is already queued.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Only the flag changes. The queued run starts from RunWorkerCompleted on the UI
                // thread.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        
        /// <summary>
        /// Called by RunWorkerAsync().
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only the Modified will be shown including the Original.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified() == true)
                m_cTriangleDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified,
                    m_backgroundWorker);
            // This runs on the worker thread even when the copy fails and Execute is skipped. The
            // on-screen repaint is left to Refresh in RunWorkerCompleted, which runs on the UI
            // thread.
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            // Always true, so RunWorkerCompleted always refreshes the panel. After an exception
            // here RunWorkerCompleted sees e.Error, skips the refresh and re-enables the form.
            e.Result = true;
        }

        /// <summary>
        /// Called when the background work reports progress.
        /// The parameter e contains the current processing state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress bar "Passed".
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// Called at the end of DoWork.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The refresh is skipped when DoWork threw, because reading e.Result on a failed run
            // would itself throw. Evaluating e.Error first prevents that.
            if (e.Error == null && (bool)e.Result == true)
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            // The time caption is updated after failed runs too, using whatever ExecuteTime the
            // working device holds.
            int nTime = m_cTriangleDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(nTime);
            // These lines undo what DrawPreview disabled and clear the progress bar for the next
            // run.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;
            // Busy is cleared before the pending check, so the DrawPreview call below starts a new
            // run instead of only queueing one again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending == true)
            {
                // The pending flag is cleared before DrawPreview, so the rerun does not trigger
                // yet another run when it completes unless a new request arrives meanwhile.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
                
        #endregion


        #region Designer

        /// <summary>
        /// It stays null because InitializeComponent never assigns it, so Dispose skips it and
        /// releases only through base.Dispose.
        /// </summary>
        private IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlXOffset;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlXOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditXOffset;
        private DevExpress.XtraEditors.LabelControl labelControlYOffset;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlYOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditYOffset;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.LabelControl labelControlTriangleValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTriangleValue;
        private DevExpress.XtraEditors.SpinEdit spinEditTriangleValue;
        private DevExpress.XtraEditors.LabelControl labelControlOutsideValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlOutsideValue;
        private DevExpress.XtraEditors.SpinEdit spinEditOutsideValue;
        private DevExpress.XtraEditors.CheckEdit checkEditFillOutside;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLength;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.LabelControl labelControlStyle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStyle;
        private DevExpress.XtraEditors.GroupControl groupControlIsosceles;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDirection;
        private DevExpress.XtraEditors.LabelControl labelControlDirection;
        private DevExpress.XtraEditors.GroupControl groupControlCoordinates;
        private DevExpress.XtraEditors.SpinEdit spinEditY2;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlY2;
        private DevExpress.XtraEditors.LabelControl labelControlY2;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlX2;
        private DevExpress.XtraEditors.LabelControl labelControlX2;
        private DevExpress.XtraEditors.SpinEdit spinEditX2;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlX0;
        private DevExpress.XtraEditors.SpinEdit spinEditY1;
        private DevExpress.XtraEditors.LabelControl labelControlX0;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlY1;
        private DevExpress.XtraEditors.SpinEdit spinEditX0;
        private DevExpress.XtraEditors.LabelControl labelControlY1;
        private DevExpress.XtraEditors.LabelControl labelControlY0;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlY0;
        private DevExpress.XtraEditors.SpinEdit spinEditY0;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlX1;
        private DevExpress.XtraEditors.LabelControl labelControlX1;
        private DevExpress.XtraEditors.SpinEdit spinEditX1;
        private DevExpress.XtraEditors.GroupControl groupControlCommon;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        /// <summary>
        /// The preview control. It holds the original and modified datamaps, the realtime-preview
        /// switch, and the time and performance captions that this form writes to.
        /// </summary>
        private xUCPreviewDatamap xucPreviewBitmapMain;

        /// <summary>
        /// Called when the form is disposed. Child controls are released by base.Dispose.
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
        /// Creates, places and wires every control. Every Click, ValueChanged,
        /// SelectedIndexChanged, CheckedChanged and HelpRequested handler in this form, plus Load,
        /// Shown, FormClosing, FormClosed and KeyDown, is subscribed here, so renaming a handler
        /// requires the same change here. The BeginInit and EndInit pairs delay property processing
        /// until all settings are applied.
        /// </summary>
        private void InitializeComponent()
        {
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            labelControlXOffset = new DevExpress.XtraEditors.LabelControl();
            trackBarControlXOffset = new DevExpress.XtraEditors.TrackBarControl();
            spinEditXOffset = new DevExpress.XtraEditors.SpinEdit();
            labelControlYOffset = new DevExpress.XtraEditors.LabelControl();
            trackBarControlYOffset = new DevExpress.XtraEditors.TrackBarControl();
            spinEditYOffset = new DevExpress.XtraEditors.SpinEdit();
            labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
            spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            labelControlTriangleValue = new DevExpress.XtraEditors.LabelControl();
            trackBarControlTriangleValue = new DevExpress.XtraEditors.TrackBarControl();
            spinEditTriangleValue = new DevExpress.XtraEditors.SpinEdit();
            labelControlOutsideValue = new DevExpress.XtraEditors.LabelControl();
            trackBarControlOutsideValue = new DevExpress.XtraEditors.TrackBarControl();
            spinEditOutsideValue = new DevExpress.XtraEditors.SpinEdit();
            checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
            spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
            labelControlLength = new DevExpress.XtraEditors.LabelControl();
            labelControlStyle = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            groupControlIsosceles = new DevExpress.XtraEditors.GroupControl();
            comboBoxEditDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlDirection = new DevExpress.XtraEditors.LabelControl();
            groupControlCoordinates = new DevExpress.XtraEditors.GroupControl();
            spinEditY2 = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlY2 = new DevExpress.XtraEditors.TrackBarControl();
            labelControlY2 = new DevExpress.XtraEditors.LabelControl();
            trackBarControlX2 = new DevExpress.XtraEditors.TrackBarControl();
            labelControlX2 = new DevExpress.XtraEditors.LabelControl();
            spinEditX2 = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlX0 = new DevExpress.XtraEditors.TrackBarControl();
            spinEditY1 = new DevExpress.XtraEditors.SpinEdit();
            labelControlX0 = new DevExpress.XtraEditors.LabelControl();
            trackBarControlY1 = new DevExpress.XtraEditors.TrackBarControl();
            spinEditX0 = new DevExpress.XtraEditors.SpinEdit();
            labelControlY1 = new DevExpress.XtraEditors.LabelControl();
            labelControlY0 = new DevExpress.XtraEditors.LabelControl();
            trackBarControlY0 = new DevExpress.XtraEditors.TrackBarControl();
            spinEditY0 = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlX1 = new DevExpress.XtraEditors.TrackBarControl();
            labelControlX1 = new DevExpress.XtraEditors.LabelControl();
            spinEditX1 = new DevExpress.XtraEditors.SpinEdit();
            groupControlCommon = new DevExpress.XtraEditors.GroupControl();
            simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
            progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            xucPreviewBitmapMain = new xUCPreviewDatamap();
            ((ISupportInitialize)(trackBarControlXOffset)).BeginInit();
            ((ISupportInitialize)(trackBarControlXOffset.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditXOffset.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlYOffset)).BeginInit();
            ((ISupportInitialize)(trackBarControlYOffset.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditYOffset.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlWidth)).BeginInit();
            ((ISupportInitialize)(trackBarControlWidth.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditWidth.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlTriangleValue)).BeginInit();
            ((ISupportInitialize)(trackBarControlTriangleValue.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditTriangleValue.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlOutsideValue)).BeginInit();
            ((ISupportInitialize)(trackBarControlOutsideValue.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditOutsideValue.Properties)).BeginInit();
            ((ISupportInitialize)(checkEditFillOutside.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditLength.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlLength)).BeginInit();
            ((ISupportInitialize)(trackBarControlLength.Properties)).BeginInit();
            ((ISupportInitialize)(comboBoxEditStyle.Properties)).BeginInit();
            ((ISupportInitialize)(groupControlIsosceles)).BeginInit();
            groupControlIsosceles.SuspendLayout();
            ((ISupportInitialize)(comboBoxEditDirection.Properties)).BeginInit();
            ((ISupportInitialize)(groupControlCoordinates)).BeginInit();
            groupControlCoordinates.SuspendLayout();
            ((ISupportInitialize)(spinEditY2.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlY2)).BeginInit();
            ((ISupportInitialize)(trackBarControlY2.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlX2)).BeginInit();
            ((ISupportInitialize)(trackBarControlX2.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditX2.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlX0)).BeginInit();
            ((ISupportInitialize)(trackBarControlX0.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditY1.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlY1)).BeginInit();
            ((ISupportInitialize)(trackBarControlY1.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditX0.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlY0)).BeginInit();
            ((ISupportInitialize)(trackBarControlY0.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditY0.Properties)).BeginInit();
            ((ISupportInitialize)(trackBarControlX1)).BeginInit();
            ((ISupportInitialize)(trackBarControlX1.Properties)).BeginInit();
            ((ISupportInitialize)(spinEditX1.Properties)).BeginInit();
            ((ISupportInitialize)(groupControlCommon)).BeginInit();
            groupControlCommon.SuspendLayout();
            ((ISupportInitialize)(progressBarControlBuild.Properties)).BeginInit();
            SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            simpleButtonCancel.Margin = new Padding(24, 3, 9, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            simpleButtonOK.Margin = new Padding(15, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
            // 
            // labelControlXOffset
            // 
            labelControlXOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlXOffset.Location = new System.Drawing.Point(11, 61);
            labelControlXOffset.Margin = new Padding(9, 3, 3, 3);
            labelControlXOffset.Name = "labelControlXOffset";
            labelControlXOffset.Size = new System.Drawing.Size(69, 15);
            labelControlXOffset.TabIndex = 2;
            labelControlXOffset.Text = "X offset:";
            // 
            // trackBarControlXOffset
            // 
            trackBarControlXOffset.EditValue = null;
            trackBarControlXOffset.Location = new System.Drawing.Point(86, 57);
            trackBarControlXOffset.Name = "trackBarControlXOffset";
            trackBarControlXOffset.Properties.AutoSize = false;
            trackBarControlXOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlXOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlXOffset.Size = new System.Drawing.Size(256, 23);
            trackBarControlXOffset.TabIndex = 3;
            trackBarControlXOffset.ValueChanged += trackBarControlXOffset_ValueChanged;
            trackBarControlXOffset.HelpRequested += trackBarControlXOffset_HelpRequested;
            // 
            // spinEditXOffset
            // 
            spinEditXOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditXOffset.Location = new System.Drawing.Point(348, 59);
            spinEditXOffset.Name = "spinEditXOffset";
            spinEditXOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditXOffset.Size = new System.Drawing.Size(100, 20);
            spinEditXOffset.TabIndex = 4;
            spinEditXOffset.ValueChanged += spinEditXOffset_ValueChanged;
            spinEditXOffset.HelpRequested += spinEditXOffset_HelpRequested;
            // 
            // labelControlYOffset
            // 
            labelControlYOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlYOffset.Location = new System.Drawing.Point(11, 90);
            labelControlYOffset.Name = "labelControlYOffset";
            labelControlYOffset.Size = new System.Drawing.Size(69, 15);
            labelControlYOffset.TabIndex = 5;
            labelControlYOffset.Text = "Y offset:";
            // 
            // trackBarControlYOffset
            // 
            trackBarControlYOffset.EditValue = null;
            trackBarControlYOffset.Location = new System.Drawing.Point(86, 86);
            trackBarControlYOffset.Name = "trackBarControlYOffset";
            trackBarControlYOffset.Properties.AutoSize = false;
            trackBarControlYOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlYOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlYOffset.Size = new System.Drawing.Size(256, 23);
            trackBarControlYOffset.TabIndex = 6;
            trackBarControlYOffset.ValueChanged += trackBarControlYOffset_ValueChanged;
            trackBarControlYOffset.HelpRequested += trackBarControlYOffset_HelpRequested;
            // 
            // spinEditYOffset
            // 
            spinEditYOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditYOffset.Location = new System.Drawing.Point(348, 88);
            spinEditYOffset.Name = "spinEditYOffset";
            spinEditYOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditYOffset.Size = new System.Drawing.Size(100, 20);
            spinEditYOffset.TabIndex = 7;
            spinEditYOffset.ValueChanged += spinEditYOffset_ValueChanged;
            spinEditYOffset.HelpRequested += spinEditYOffset_HelpRequested;
            // 
            // labelControlWidth
            // 
            labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlWidth.Location = new System.Drawing.Point(11, 119);
            labelControlWidth.Name = "labelControlWidth";
            labelControlWidth.Size = new System.Drawing.Size(69, 15);
            labelControlWidth.TabIndex = 8;
            labelControlWidth.Text = "Width:";
            // 
            // trackBarControlWidth
            // 
            trackBarControlWidth.EditValue = null;
            trackBarControlWidth.Location = new System.Drawing.Point(86, 115);
            trackBarControlWidth.Name = "trackBarControlWidth";
            trackBarControlWidth.Properties.AutoSize = false;
            trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlWidth.Size = new System.Drawing.Size(256, 23);
            trackBarControlWidth.TabIndex = 9;
            trackBarControlWidth.ValueChanged += trackBarControlWidth_ValueChanged;
            trackBarControlWidth.HelpRequested += trackBarControlWidth_HelpRequested;
            // 
            // spinEditWidth
            // 
            spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditWidth.Location = new System.Drawing.Point(348, 117);
            spinEditWidth.Name = "spinEditWidth";
            spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditWidth.Size = new System.Drawing.Size(100, 20);
            spinEditWidth.TabIndex = 10;
            spinEditWidth.ValueChanged += spinEditWidth_ValueChanged;
            spinEditWidth.HelpRequested += spinEditWidth_HelpRequested;
            // 
            // labelControlTriangleValue
            // 
            labelControlTriangleValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlTriangleValue.Location = new System.Drawing.Point(11, 35);
            labelControlTriangleValue.Name = "labelControlTriangleValue";
            labelControlTriangleValue.Size = new System.Drawing.Size(69, 15);
            labelControlTriangleValue.TabIndex = 0;
            labelControlTriangleValue.Text = "Triangle value:";
            // 
            // trackBarControlTriangleValue
            // 
            trackBarControlTriangleValue.EditValue = null;
            trackBarControlTriangleValue.Location = new System.Drawing.Point(86, 31);
            trackBarControlTriangleValue.Margin = new Padding(3, 9, 3, 3);
            trackBarControlTriangleValue.Name = "trackBarControlTriangleValue";
            trackBarControlTriangleValue.Properties.AutoSize = false;
            trackBarControlTriangleValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlTriangleValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlTriangleValue.Size = new System.Drawing.Size(256, 23);
            trackBarControlTriangleValue.TabIndex = 1;
            trackBarControlTriangleValue.ValueChanged += trackBarControlTriangleValue_ValueChanged;
            trackBarControlTriangleValue.HelpRequested += trackBarControlTriangleValue_HelpRequested;
            // 
            // spinEditTriangleValue
            // 
            spinEditTriangleValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditTriangleValue.Location = new System.Drawing.Point(348, 33);
            spinEditTriangleValue.Name = "spinEditTriangleValue";
            spinEditTriangleValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditTriangleValue.Size = new System.Drawing.Size(100, 20);
            spinEditTriangleValue.TabIndex = 2;
            spinEditTriangleValue.ValueChanged += spinEditTriangleValue_ValueChanged;
            spinEditTriangleValue.HelpRequested += spinEditTriangleValue_HelpRequested;
            // 
            // labelControlOutsideValue
            // 
            labelControlOutsideValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlOutsideValue.Location = new System.Drawing.Point(11, 64);
            labelControlOutsideValue.Name = "labelControlOutsideValue";
            labelControlOutsideValue.Size = new System.Drawing.Size(69, 15);
            labelControlOutsideValue.TabIndex = 3;
            labelControlOutsideValue.Text = "Outside value:";
            // 
            // trackBarControlOutsideValue
            // 
            trackBarControlOutsideValue.EditValue = null;
            trackBarControlOutsideValue.Location = new System.Drawing.Point(86, 60);
            trackBarControlOutsideValue.Name = "trackBarControlOutsideValue";
            trackBarControlOutsideValue.Properties.AutoSize = false;
            trackBarControlOutsideValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlOutsideValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlOutsideValue.Size = new System.Drawing.Size(256, 23);
            trackBarControlOutsideValue.TabIndex = 4;
            trackBarControlOutsideValue.ValueChanged += trackBarControlOutsideValue_ValueChanged;
            trackBarControlOutsideValue.HelpRequested += trackBarControlOutsideValue_HelpRequested;
            // 
            // spinEditOutsideValue
            // 
            spinEditOutsideValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditOutsideValue.Location = new System.Drawing.Point(348, 62);
            spinEditOutsideValue.Name = "spinEditOutsideValue";
            spinEditOutsideValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditOutsideValue.Size = new System.Drawing.Size(100, 20);
            spinEditOutsideValue.TabIndex = 5;
            spinEditOutsideValue.ValueChanged += spinEditOutsideValue_ValueChanged;
            spinEditOutsideValue.HelpRequested += spinEditOutsideValue_HelpRequested;
            // 
            // checkEditFillOutside
            // 
            checkEditFillOutside.Location = new System.Drawing.Point(86, 89);
            checkEditFillOutside.Name = "checkEditFillOutside";
            checkEditFillOutside.Properties.Caption = "Fill outside";
            checkEditFillOutside.Size = new System.Drawing.Size(75, 20);
            checkEditFillOutside.TabIndex = 6;
            checkEditFillOutside.CheckedChanged += checkEditFillOutside_CheckedChanged;
            checkEditFillOutside.HelpRequested += checkEditFillOutside_HelpRequested;
            // 
            // spinEditLength
            // 
            spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLength.Location = new System.Drawing.Point(348, 146);
            spinEditLength.Name = "spinEditLength";
            spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditLength.Size = new System.Drawing.Size(100, 20);
            spinEditLength.TabIndex = 13;
            spinEditLength.ValueChanged += spinEditLength_ValueChanged;
            spinEditLength.HelpRequested += spinEditLength_HelpRequested;
            // 
            // trackBarControlLength
            // 
            trackBarControlLength.EditValue = null;
            trackBarControlLength.Location = new System.Drawing.Point(86, 144);
            trackBarControlLength.Name = "trackBarControlLength";
            trackBarControlLength.Properties.AutoSize = false;
            trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlLength.Size = new System.Drawing.Size(256, 23);
            trackBarControlLength.TabIndex = 12;
            trackBarControlLength.ValueChanged += trackBarControlLength_ValueChanged;
            trackBarControlLength.HelpRequested += trackBarControlLength_HelpRequested;
            // 
            // labelControlLength
            // 
            labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlLength.Location = new System.Drawing.Point(11, 148);
            labelControlLength.Name = "labelControlLength";
            labelControlLength.Size = new System.Drawing.Size(69, 15);
            labelControlLength.TabIndex = 11;
            labelControlLength.Text = "Length:";
            // 
            // labelControlStyle
            // 
            labelControlStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlStyle.Location = new System.Drawing.Point(809, 17);
            labelControlStyle.Margin = new Padding(9, 3, 3, 3);
            labelControlStyle.Name = "labelControlStyle";
            labelControlStyle.Size = new System.Drawing.Size(69, 15);
            labelControlStyle.TabIndex = 10;
            labelControlStyle.Text = "Style:";
            // 
            // comboBoxEditStyle
            // 
            comboBoxEditStyle.Location = new System.Drawing.Point(884, 15);
            comboBoxEditStyle.Name = "comboBoxEditStyle";
            comboBoxEditStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditStyle.Size = new System.Drawing.Size(100, 20);
            comboBoxEditStyle.TabIndex = 11;
            comboBoxEditStyle.SelectedIndexChanged += comboBoxEditStyle_SelectedIndexChanged;
            comboBoxEditStyle.HelpRequested += comboBoxEditStyle_HelpRequested;
            // 
            // groupControlIsosceles
            // 
            groupControlIsosceles.Controls.Add(comboBoxEditDirection);
            groupControlIsosceles.Controls.Add(labelControlDirection);
            groupControlIsosceles.Controls.Add(trackBarControlXOffset);
            groupControlIsosceles.Controls.Add(spinEditLength);
            groupControlIsosceles.Controls.Add(labelControlXOffset);
            groupControlIsosceles.Controls.Add(trackBarControlLength);
            groupControlIsosceles.Controls.Add(spinEditXOffset);
            groupControlIsosceles.Controls.Add(labelControlLength);
            groupControlIsosceles.Controls.Add(labelControlYOffset);
            groupControlIsosceles.Controls.Add(trackBarControlYOffset);
            groupControlIsosceles.Controls.Add(spinEditYOffset);
            groupControlIsosceles.Controls.Add(trackBarControlWidth);
            groupControlIsosceles.Controls.Add(labelControlWidth);
            groupControlIsosceles.Controls.Add(spinEditWidth);
            groupControlIsosceles.Location = new System.Drawing.Point(798, 47);
            groupControlIsosceles.Margin = new Padding(3, 9, 3, 3);
            groupControlIsosceles.Name = "groupControlIsosceles";
            groupControlIsosceles.Size = new System.Drawing.Size(460, 180);
            groupControlIsosceles.TabIndex = 12;
            groupControlIsosceles.Text = "Isosceles";
            // 
            // comboBoxEditDirection
            // 
            comboBoxEditDirection.Location = new System.Drawing.Point(86, 31);
            comboBoxEditDirection.Margin = new Padding(3, 9, 3, 3);
            comboBoxEditDirection.Name = "comboBoxEditDirection";
            comboBoxEditDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditDirection.Size = new System.Drawing.Size(100, 20);
            comboBoxEditDirection.TabIndex = 1;
            comboBoxEditDirection.SelectedIndexChanged += comboBoxEditDirection_SelectedIndexChanged;
            comboBoxEditDirection.HelpRequested += comboBoxEditDirection_HelpRequested;
            // 
            // labelControlDirection
            // 
            labelControlDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlDirection.Location = new System.Drawing.Point(11, 31);
            labelControlDirection.Margin = new Padding(9, 3, 3, 3);
            labelControlDirection.Name = "labelControlDirection";
            labelControlDirection.Size = new System.Drawing.Size(69, 15);
            labelControlDirection.TabIndex = 0;
            labelControlDirection.Text = "Direction:";
            // 
            // groupControlCoordinates
            // 
            groupControlCoordinates.Controls.Add(spinEditY2);
            groupControlCoordinates.Controls.Add(trackBarControlY2);
            groupControlCoordinates.Controls.Add(labelControlY2);
            groupControlCoordinates.Controls.Add(trackBarControlX2);
            groupControlCoordinates.Controls.Add(labelControlX2);
            groupControlCoordinates.Controls.Add(spinEditX2);
            groupControlCoordinates.Controls.Add(trackBarControlX0);
            groupControlCoordinates.Controls.Add(spinEditY1);
            groupControlCoordinates.Controls.Add(labelControlX0);
            groupControlCoordinates.Controls.Add(trackBarControlY1);
            groupControlCoordinates.Controls.Add(spinEditX0);
            groupControlCoordinates.Controls.Add(labelControlY1);
            groupControlCoordinates.Controls.Add(labelControlY0);
            groupControlCoordinates.Controls.Add(trackBarControlY0);
            groupControlCoordinates.Controls.Add(spinEditY0);
            groupControlCoordinates.Controls.Add(trackBarControlX1);
            groupControlCoordinates.Controls.Add(labelControlX1);
            groupControlCoordinates.Controls.Add(spinEditX1);
            groupControlCoordinates.Location = new System.Drawing.Point(798, 233);
            groupControlCoordinates.Name = "groupControlCoordinates";
            groupControlCoordinates.Size = new System.Drawing.Size(460, 212);
            groupControlCoordinates.TabIndex = 13;
            groupControlCoordinates.Text = "Coordinates";
            // 
            // spinEditY2
            // 
            spinEditY2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditY2.Location = new System.Drawing.Point(348, 178);
            spinEditY2.Name = "spinEditY2";
            spinEditY2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditY2.Size = new System.Drawing.Size(100, 20);
            spinEditY2.TabIndex = 17;
            spinEditY2.ValueChanged += spinEditY2_ValueChanged;
            spinEditY2.HelpRequested += spinEditY2_HelpRequested;
            // 
            // trackBarControlY2
            // 
            trackBarControlY2.EditValue = null;
            trackBarControlY2.Location = new System.Drawing.Point(86, 176);
            trackBarControlY2.Name = "trackBarControlY2";
            trackBarControlY2.Properties.AutoSize = false;
            trackBarControlY2.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlY2.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlY2.Size = new System.Drawing.Size(256, 23);
            trackBarControlY2.TabIndex = 16;
            trackBarControlY2.ValueChanged += trackBarControlY2_ValueChanged;
            trackBarControlY2.HelpRequested += trackBarControlY2_HelpRequested;
            // 
            // labelControlY2
            // 
            labelControlY2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlY2.Location = new System.Drawing.Point(11, 180);
            labelControlY2.Name = "labelControlY2";
            labelControlY2.Size = new System.Drawing.Size(69, 15);
            labelControlY2.TabIndex = 15;
            labelControlY2.Text = "Y2:";
            // 
            // trackBarControlX2
            // 
            trackBarControlX2.EditValue = null;
            trackBarControlX2.Location = new System.Drawing.Point(86, 147);
            trackBarControlX2.Name = "trackBarControlX2";
            trackBarControlX2.Properties.AutoSize = false;
            trackBarControlX2.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlX2.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlX2.Size = new System.Drawing.Size(256, 23);
            trackBarControlX2.TabIndex = 13;
            trackBarControlX2.ValueChanged += trackBarControlX2_ValueChanged;
            trackBarControlX2.HelpRequested += trackBarControlX2_HelpRequested;
            // 
            // labelControlX2
            // 
            labelControlX2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlX2.Location = new System.Drawing.Point(11, 151);
            labelControlX2.Name = "labelControlX2";
            labelControlX2.Size = new System.Drawing.Size(69, 15);
            labelControlX2.TabIndex = 12;
            labelControlX2.Text = "X2:";
            // 
            // spinEditX2
            // 
            spinEditX2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditX2.Location = new System.Drawing.Point(348, 149);
            spinEditX2.Name = "spinEditX2";
            spinEditX2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditX2.Size = new System.Drawing.Size(100, 20);
            spinEditX2.TabIndex = 14;
            spinEditX2.ValueChanged += spinEditX2_ValueChanged;
            spinEditX2.HelpRequested += spinEditX2_HelpRequested;
            // 
            // trackBarControlX0
            // 
            trackBarControlX0.EditValue = null;
            trackBarControlX0.Location = new System.Drawing.Point(86, 31);
            trackBarControlX0.Margin = new Padding(3, 9, 3, 3);
            trackBarControlX0.Name = "trackBarControlX0";
            trackBarControlX0.Properties.AutoSize = false;
            trackBarControlX0.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlX0.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlX0.Size = new System.Drawing.Size(256, 23);
            trackBarControlX0.TabIndex = 1;
            trackBarControlX0.ValueChanged += trackBarControlX0_ValueChanged;
            trackBarControlX0.HelpRequested += trackBarControlX0_HelpRequested;
            // 
            // spinEditY1
            // 
            spinEditY1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditY1.Location = new System.Drawing.Point(348, 120);
            spinEditY1.Name = "spinEditY1";
            spinEditY1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditY1.Size = new System.Drawing.Size(100, 20);
            spinEditY1.TabIndex = 11;
            spinEditY1.ValueChanged += spinEditY1_ValueChanged;
            spinEditY1.HelpRequested += spinEditY1_HelpRequested;
            // 
            // labelControlX0
            // 
            labelControlX0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlX0.Location = new System.Drawing.Point(11, 35);
            labelControlX0.Margin = new Padding(9, 3, 3, 3);
            labelControlX0.Name = "labelControlX0";
            labelControlX0.Size = new System.Drawing.Size(69, 15);
            labelControlX0.TabIndex = 0;
            labelControlX0.Text = "X0:";
            // 
            // trackBarControlY1
            // 
            trackBarControlY1.EditValue = null;
            trackBarControlY1.Location = new System.Drawing.Point(86, 118);
            trackBarControlY1.Name = "trackBarControlY1";
            trackBarControlY1.Properties.AutoSize = false;
            trackBarControlY1.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlY1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlY1.Size = new System.Drawing.Size(256, 23);
            trackBarControlY1.TabIndex = 10;
            trackBarControlY1.ValueChanged += trackBarControlY1_ValueChanged;
            trackBarControlY1.HelpRequested += trackBarControlY1_HelpRequested;
            // 
            // spinEditX0
            // 
            spinEditX0.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditX0.Location = new System.Drawing.Point(348, 33);
            spinEditX0.Name = "spinEditX0";
            spinEditX0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditX0.Size = new System.Drawing.Size(100, 20);
            spinEditX0.TabIndex = 2;
            spinEditX0.ValueChanged += spinEditX0_ValueChanged;
            spinEditX0.HelpRequested += spinEditX0_HelpRequested;
            // 
            // labelControlY1
            // 
            labelControlY1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlY1.Location = new System.Drawing.Point(11, 122);
            labelControlY1.Name = "labelControlY1";
            labelControlY1.Size = new System.Drawing.Size(69, 15);
            labelControlY1.TabIndex = 9;
            labelControlY1.Text = "Y1:";
            // 
            // labelControlY0
            // 
            labelControlY0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlY0.Location = new System.Drawing.Point(11, 64);
            labelControlY0.Name = "labelControlY0";
            labelControlY0.Size = new System.Drawing.Size(69, 15);
            labelControlY0.TabIndex = 3;
            labelControlY0.Text = "Y0:";
            // 
            // trackBarControlY0
            // 
            trackBarControlY0.EditValue = null;
            trackBarControlY0.Location = new System.Drawing.Point(86, 60);
            trackBarControlY0.Name = "trackBarControlY0";
            trackBarControlY0.Properties.AutoSize = false;
            trackBarControlY0.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlY0.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlY0.Size = new System.Drawing.Size(256, 23);
            trackBarControlY0.TabIndex = 4;
            trackBarControlY0.ValueChanged += trackBarControlY0_ValueChanged;
            trackBarControlY0.HelpRequested += trackBarControlY0_HelpRequested;
            // 
            // spinEditY0
            // 
            spinEditY0.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditY0.Location = new System.Drawing.Point(348, 62);
            spinEditY0.Name = "spinEditY0";
            spinEditY0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditY0.Size = new System.Drawing.Size(100, 20);
            spinEditY0.TabIndex = 5;
            spinEditY0.ValueChanged += spinEditY0_ValueChanged;
            spinEditY0.HelpRequested += spinEditY0_HelpRequested;
            // 
            // trackBarControlX1
            // 
            trackBarControlX1.EditValue = null;
            trackBarControlX1.Location = new System.Drawing.Point(86, 89);
            trackBarControlX1.Name = "trackBarControlX1";
            trackBarControlX1.Properties.AutoSize = false;
            trackBarControlX1.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlX1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlX1.Size = new System.Drawing.Size(256, 23);
            trackBarControlX1.TabIndex = 7;
            trackBarControlX1.ValueChanged += trackBarControlX1_ValueChanged;
            trackBarControlX1.HelpRequested += trackBarControlX1_HelpRequested;
            // 
            // labelControlX1
            // 
            labelControlX1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlX1.Location = new System.Drawing.Point(11, 93);
            labelControlX1.Name = "labelControlX1";
            labelControlX1.Size = new System.Drawing.Size(69, 15);
            labelControlX1.TabIndex = 6;
            labelControlX1.Text = "X1:";
            // 
            // spinEditX1
            // 
            spinEditX1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditX1.Location = new System.Drawing.Point(348, 91);
            spinEditX1.Name = "spinEditX1";
            spinEditX1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinEditX1.Size = new System.Drawing.Size(100, 20);
            spinEditX1.TabIndex = 8;
            spinEditX1.ValueChanged += spinEditX1_ValueChanged;
            spinEditX1.HelpRequested += spinEditX1_HelpRequested;
            // 
            // groupControlCommon
            // 
            groupControlCommon.Controls.Add(trackBarControlTriangleValue);
            groupControlCommon.Controls.Add(labelControlTriangleValue);
            groupControlCommon.Controls.Add(spinEditTriangleValue);
            groupControlCommon.Controls.Add(labelControlOutsideValue);
            groupControlCommon.Controls.Add(trackBarControlOutsideValue);
            groupControlCommon.Controls.Add(spinEditOutsideValue);
            groupControlCommon.Controls.Add(checkEditFillOutside);
            groupControlCommon.Location = new System.Drawing.Point(798, 451);
            groupControlCommon.Name = "groupControlCommon";
            groupControlCommon.Size = new System.Drawing.Size(460, 120);
            groupControlCommon.TabIndex = 14;
            groupControlCommon.Text = "Common";
            // 
            // simpleButtonRandom
            // 
            simpleButtonRandom.Location = new System.Drawing.Point(1285, 82);
            simpleButtonRandom.Margin = new Padding(3, 9, 9, 3);
            simpleButtonRandom.Name = "simpleButtonRandom";
            simpleButtonRandom.Size = new System.Drawing.Size(75, 23);
            simpleButtonRandom.TabIndex = 2;
            simpleButtonRandom.Text = "Random";
            simpleButtonRandom.Click += simpleButtonRandom_Click;
            simpleButtonRandom.HelpRequested += simpleButtonRandom_HelpRequested;
            // 
            // progressBarControlBuild
            // 
            progressBarControlBuild.Location = new System.Drawing.Point(1285, 155);
            progressBarControlBuild.Name = "progressBarControlBuild";
            progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            progressBarControlBuild.TabIndex = 4;
            // 
            // simpleButtonPreview
            // 
            simpleButtonPreview.Location = new System.Drawing.Point(1285, 126);
            simpleButtonPreview.Margin = new Padding(3, 18, 9, 3);
            simpleButtonPreview.Name = "simpleButtonPreview";
            simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            simpleButtonPreview.TabIndex = 3;
            simpleButtonPreview.Text = "Preview";
            simpleButtonPreview.Click += simpleButtonPreview_Click;
            simpleButtonPreview.HelpRequested += simpleButtonPreview_HelpRequested;
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(1285, 230);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 6;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += simpleButtonPaste_Click;
            simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(1285, 201);
            simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 5;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += simpleButtonCopy_Click;
            simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new System.Drawing.Point(1285, 300);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 8;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += simpleButtonDefault_Click;
            simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(1285, 271);
            simpleButtonReset.Margin = new Padding(3, 15, 3, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 7;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += simpleButtonReset_Click;
            simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
            // 
            // xucPreviewBitmapMain
            // 
            xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            xucPreviewBitmapMain.TabIndex = 9;
            // 
            // xformTriangle
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1378, 868);
            Controls.Add(xucPreviewBitmapMain);
            Controls.Add(progressBarControlBuild);
            Controls.Add(simpleButtonPreview);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonRandom);
            Controls.Add(groupControlCommon);
            Controls.Add(groupControlCoordinates);
            Controls.Add(groupControlIsosceles);
            Controls.Add(comboBoxEditStyle);
            Controls.Add(labelControlStyle);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Name = "xformTriangle";
            Text = "Filled Triangle";
            FormClosing += xformTriangle_FormClosing;
            FormClosed += xformTriangle_FormClosed;
            Load += xformTriangle_Load;
            Shown += xformTriangle_Shown;
            KeyDown += xformTriangle_KeyDown;
            ((ISupportInitialize)(trackBarControlXOffset.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlXOffset)).EndInit();
            ((ISupportInitialize)(spinEditXOffset.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlYOffset.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlYOffset)).EndInit();
            ((ISupportInitialize)(spinEditYOffset.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlWidth.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlWidth)).EndInit();
            ((ISupportInitialize)(spinEditWidth.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlTriangleValue.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlTriangleValue)).EndInit();
            ((ISupportInitialize)(spinEditTriangleValue.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlOutsideValue.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlOutsideValue)).EndInit();
            ((ISupportInitialize)(spinEditOutsideValue.Properties)).EndInit();
            ((ISupportInitialize)(checkEditFillOutside.Properties)).EndInit();
            ((ISupportInitialize)(spinEditLength.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlLength.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlLength)).EndInit();
            ((ISupportInitialize)(comboBoxEditStyle.Properties)).EndInit();
            ((ISupportInitialize)(groupControlIsosceles)).EndInit();
            groupControlIsosceles.ResumeLayout(false);
            groupControlIsosceles.PerformLayout();
            ((ISupportInitialize)(comboBoxEditDirection.Properties)).EndInit();
            ((ISupportInitialize)(groupControlCoordinates)).EndInit();
            groupControlCoordinates.ResumeLayout(false);
            groupControlCoordinates.PerformLayout();
            ((ISupportInitialize)(spinEditY2.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlY2.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlY2)).EndInit();
            ((ISupportInitialize)(trackBarControlX2.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlX2)).EndInit();
            ((ISupportInitialize)(spinEditX2.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlX0.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlX0)).EndInit();
            ((ISupportInitialize)(spinEditY1.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlY1.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlY1)).EndInit();
            ((ISupportInitialize)(spinEditX0.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlY0.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlY0)).EndInit();
            ((ISupportInitialize)(spinEditY0.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlX1.Properties)).EndInit();
            ((ISupportInitialize)(trackBarControlX1)).EndInit();
            ((ISupportInitialize)(spinEditX1.Properties)).EndInit();
            ((ISupportInitialize)(groupControlCommon)).EndInit();
            groupControlCommon.ResumeLayout(false);
            groupControlCommon.PerformLayout();
            ((ISupportInitialize)(progressBarControlBuild.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
