/*
 * Edits a DiamondDevice through a dialog that works on a private copy and previews the result on
 * the source datamap. Load copies the source device into m_cDiamondDeviceLocal, narrows every
 * range to the datamap size and loads the controls from that copy. Each track bar and spin edit
 * pair stays in step through m_nDoBlockEvents and writes into the local copy. Previews run on a
 * BackgroundWorker that applies the local device to a fresh copy of the datamap; requests made
 * during a build are folded into one follow-up run. Only OK writes the local copy back into the
 * source device.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Generators.Filled
{
    /// <summary>
    /// An editor form for the DiamondDevice
    /// </summary>
    partial class xformDiamond : XtraForm
    {
        //
        // Class fields
        //
        private DiamondDevice m_cDiamondDeviceSource;
        /// <summary>
        /// Working copy that every control edits and every preview executes; it replaces the source
        /// device only on OK.
        /// </summary>
        private DiamondDevice m_cDiamondDeviceLocal = new DiamondDevice();
        /// <summary>
        /// Re-entrancy guard. While it is true, the ValueChanged handlers return at once, so code
        /// can set control values without them writing back to the device or starting previews.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted clears it;
        /// FormClosing and DrawPreview both read it.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when a preview is asked for while one is already building. It is a flag, not a
        /// count, so any number of requests during a build lead to a single extra run.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// One worker is reused for every preview, so only one build runs at a time; it is disposed
        /// in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        //
        // Constructors
        //

        public xformDiamond()
        {
            // The designer controls must exist before InitializeFormContent configures their
            // ranges, masks and the worker.
            InitializeComponent();
            InitializeFormContent();
        }

        //
        // Initialize
        //

        /// <summary>
        /// Initialize control settings (CDIA)
        /// </summary>
        private void InitializeFormContent()
        {
            // The wait cursor set here is put back to the default only in the Shown handler.
            Cursor.Current = Cursors.AppStarting;
            // Block the ValueChanged handlers while ranges change, because changing a range can
            // move a control's value and raise its event.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // These wide ranges are only placeholders; Load replaces the offset, width and length
            // ranges with limits taken from the datamap.
            TrackBarControlx.MinimumMaximum(trackBarControlXOffset, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlXOffset);
            TrackBarControlx.TickFrequency(trackBarControlXOffset);
            SpinEditx.MinimumMaximum(spinEditXOffset, -1000000, 1000000);
            SpinEditx.FiringModeDelay(spinEditXOffset);
            SpinEditx.MaskNumericDecimal(spinEditXOffset);

            TrackBarControlx.MinimumMaximum(trackBarControlYOffset, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlYOffset);
            TrackBarControlx.TickFrequency(trackBarControlYOffset);
            SpinEditx.MinimumMaximum(spinEditYOffset, -1000000, 1000000);
            SpinEditx.FiringModeDelay(spinEditYOffset);
            SpinEditx.MaskNumericDecimal(spinEditYOffset);

            // Width and length start with a minimum of 2 here, but Load lowers that minimum to 1.
            TrackBarControlx.MinimumMaximum(trackBarControlWidth, 2, 1000000);
            TrackBarControlx.LargeChange(trackBarControlWidth);
            TrackBarControlx.TickFrequency(trackBarControlWidth);
            SpinEditx.MinimumMaximum(spinEditWidth, 2, 1000000);
            SpinEditx.FiringModeDelay(spinEditWidth);
            SpinEditx.MaskNumericDecimal(spinEditWidth);

            TrackBarControlx.MinimumMaximum(trackBarControlLength, 2, 1000000);
            TrackBarControlx.LargeChange(trackBarControlLength);
            TrackBarControlx.TickFrequency(trackBarControlLength);
            SpinEditx.MinimumMaximum(spinEditLength, 2, 1000000);
            SpinEditx.FiringModeDelay(spinEditLength);
            SpinEditx.MaskNumericDecimal(spinEditLength);

            // The two fill values range from 0 to 100. The spin edit gets a fixed decimal mask, so
            // it can hold fractions, while the track bar holds only whole steps.
            TrackBarControlx.MinimumMaximum(trackBarControlDiamondValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlDiamondValue);
            TrackBarControlx.TickFrequency(trackBarControlDiamondValue);
            SpinEditx.MinimumMaximum(spinEditDiamondValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditDiamondValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditDiamondValue);

            TrackBarControlx.MinimumMaximum(trackBarControlOutsideValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlOutsideValue);
            TrackBarControlx.TickFrequency(trackBarControlOutsideValue);
            SpinEditx.MinimumMaximum(spinEditOutsideValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditOutsideValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditOutsideValue);

            // Reset both preview flags before the worker handlers are attached, so the first
            // DrawPreview call starts a build instead of queuing one.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            // Progress reporting must be on, or the ReportProgress calls made through the worker
            // passed to Execute would not reach the progress bar handler.
            m_backgroundWorker.WorkerReportsProgress = true;
            // Builds cannot be cancelled, so a build always runs to completion; this is why
            // FormClosing refuses to close while a build is busy.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Handlers are released here, but Load raises the guard again before it loads the real
            // values.
            m_nDoBlockEvents = false;
        }

        //
        // Properties
        //

        public DiamondDevice dlgDiamondDevice { set { m_cDiamondDeviceSource = value; } }

        //
        // Form Events
        //

        /// <summary>
        /// Load, copies the parameter datamap height, height (CDIA)
        /// </summary>
        private void xformDiamond_Load(object sender, EventArgs e)
        {
            // The events stay blocked for the whole load so that setting ranges and values does
            // not trigger previews before the form is shown.
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // The form cannot work without a source device with a non-empty datamap, because the
            // ranges below and the preview are taken from that datamap. Without one, it closes at
            // once.
            if (m_cDiamondDeviceSource == null)
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cDiamondDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The preview shows the unchanged source datamap next to a modified copy that each
            // build rewrites.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cDiamondDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            // The source device's SIMDCount and ThreadCount are passed to the preview caption.
            xucPreviewBitmapMain.SetPopsCaption(m_cDiamondDeviceSource.SIMDCount, m_cDiamondDeviceSource.ThreadCount);

            // Offsets are zero-based pixel positions and sizes are counts. For a datamap 640 wide
            // and 480 long, X offset runs 0..639, Y offset 0..479, width 1..640 and length 1..480.
            int nXOffsetMinimum = 0;
            int nXOffsetMaximum = m_cDiamondDeviceSource.Datamap.Width - 1;
            int nYOffsetMinimum = 0;
            int nYOffsetMaximum = m_cDiamondDeviceSource.Datamap.Length - 1;
            int nWidthMinimum = 1;
            int nWidthMaximum = m_cDiamondDeviceSource.Datamap.Width;
            int nLengthMinimum = 1;
            int nLengthMaximum = m_cDiamondDeviceSource.Datamap.Length;

            // The track bar and spin edit of each pair get identical limits, so a value copied
            // from one to the other always fits.
            TrackBarControlx.MinimumMaximum(trackBarControlXOffset, nXOffsetMinimum, nXOffsetMaximum);
            TrackBarControlx.LargeChange(trackBarControlXOffset);
            TrackBarControlx.TickFrequency(trackBarControlXOffset);
            SpinEditx.MinimumMaximum(spinEditXOffset, nXOffsetMinimum, nXOffsetMaximum);

            TrackBarControlx.MinimumMaximum(trackBarControlYOffset, nYOffsetMinimum, nYOffsetMaximum);
            TrackBarControlx.LargeChange(trackBarControlYOffset);
            TrackBarControlx.TickFrequency(trackBarControlYOffset);
            SpinEditx.MinimumMaximum(spinEditYOffset, nYOffsetMinimum, nYOffsetMaximum);

            TrackBarControlx.MinimumMaximum(trackBarControlWidth, nWidthMinimum, nWidthMaximum);
            TrackBarControlx.LargeChange(trackBarControlWidth);
            TrackBarControlx.TickFrequency(trackBarControlWidth);
            SpinEditx.MinimumMaximum(spinEditWidth, nWidthMinimum, nWidthMaximum);

            TrackBarControlx.MinimumMaximum(trackBarControlLength, nLengthMinimum, nLengthMaximum);
            TrackBarControlx.LargeChange(trackBarControlLength);
            TrackBarControlx.TickFrequency(trackBarControlLength);
            SpinEditx.MinimumMaximum(spinEditLength, nLengthMinimum, nLengthMaximum);

            // Order matters: the ranges are set first, then the local copy is filled from the
            // source, then the controls read that copy, so every loaded value already lies within
            // the datamap limits.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Shown (CDIA)
        /// </summary>
        private void xformDiamond_Shown(object sender, EventArgs e)
        {
            // Focus goes to the preview panel rather than an editor, so keys reach the preview at
            // first.
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            // Ends the wait cursor started in InitializeFormContent and Load.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closing, prevent close if generating preview (CDIA)
        /// </summary>
        private void xformDiamond_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running build cannot be cancelled and, in DoWork, it uses the preview panel, so
            // closing is refused until RunWorkerCompleted clears the busy flag.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Closed (CDIA)
        /// </summary>
        private void xformDiamond_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposal here is safe only because FormClosing has already refused to close while a
            // build was running.
            if (m_backgroundWorker != null)
            {
                m_backgroundWorker.Dispose();
            }
        }

        /// <summary>
        /// Key down, all keystrokes (CDIA)
        /// </summary>
        private void xformDiamond_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 gives a keyboard route to the same preview as the Preview button. It is marked
            // handled so the key goes no further.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        //
        // Command Button Events
        //

        /// <summary>
        /// OK (CDIA)
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // This is the only place the source device is written. Cancel or closing the window
            // leaves it as it was when the form opened.
            m_cDiamondDeviceSource.Copy(m_cDiamondDeviceLocal);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Random (CDIA)
        /// </summary>
        private void simpleButtonRandom_Click(object sender, EventArgs e)
        {
            // Random values are drawn within the datamap's limits. Width and length use the same
            // bounds as the X and Y offsets; OutsideValue and DoFillOutside keep their current
            // values.
            int nXOffsetMinimum = 0;
            int nXOffsetMaximum = m_cDiamondDeviceSource.Datamap.Width - 1;
            int nYOffsetMinimum = 0;
            int nYOffsetMaximum = m_cDiamondDeviceSource.Datamap.Length - 1;
            RandomNumber cRandomNumber = new RandomNumber();
            m_cDiamondDeviceLocal.XOffset = cRandomNumber.GetNumber(nXOffsetMinimum, nXOffsetMaximum);
            m_cDiamondDeviceLocal.YOffset = cRandomNumber.GetNumber(nYOffsetMinimum, nYOffsetMaximum);
            m_cDiamondDeviceLocal.Width = cRandomNumber.GetNumber(nXOffsetMinimum, nXOffsetMaximum);
            m_cDiamondDeviceLocal.Length = cRandomNumber.GetNumber(nYOffsetMinimum, nYOffsetMaximum);
            // The fill value is drawn as a double in 0..100 and narrowed to float, so it can carry
            // a fraction.
            m_cDiamondDeviceLocal.DiamondValue = (float)cRandomNumber.GetNumber(0, 100.0d);

            // m_nDoBlockEvents is not raised here, so any control whose value changes runs its
            // ValueChanged handler. Preview requests from those handlers fold into the pending
            // flag of DrawPreview.
            SetControlsToProperties();
            // A preview is forced whether or not realtime preview is on, so the random shape is
            // always shown.
            DrawPreview();
        }

        /// <summary>
        /// Preview (CDIA)
        /// </summary>
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            DrawPreview();
        }

        /// <summary>
        /// Copy (CDIA)
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // The guard is held around the clipboard write, so no handler can change the local
            // copy while it is serialized.
            m_nDoBlockEvents = true;
            m_cDiamondDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Paste (CDIA)
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // The pasted settings replace the local copy and are then pushed to the controls.
            // Handlers stay blocked, so no preview runs until one is asked for.
            m_cDiamondDeviceLocal.FromClipboard();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Reset (CDIA)
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Throws away all edits by copying the source device back into the local copy, then
            // reloads the controls from it.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Default (CDIA)
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Restores the device's own defaults instead of the values the form opened with; Reset
            // is the button that returns to those.
            m_cDiamondDeviceLocal.Default();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        //
        // Properties Events
        //

        /// <summary>
        /// X offset, track bar value changed (CDIA)
        /// </summary>
        private void trackBarControlXOffset_ValueChanged(object sender, EventArgs e)
        {
            // Each pair handler follows the same pattern. It returns if blocked, raises the guard,
            // mirrors the value into the partner control, stores it in the local device, then asks
            // for a realtime preview. The guard makes the partner's ValueChanged return, so the
            // two controls do not keep updating each other.
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            spinEditXOffset.Value = trackBarControlXOffset.Value;
            m_cDiamondDeviceLocal.XOffset = trackBarControlXOffset.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// X offset, spin edit value changed (CDIA)
        /// </summary>
        private void spinEditXOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The spin edit holds a decimal and the track bar an int, so the value is cast;
            // offsets use a numeric mask and stay whole numbers.
            trackBarControlXOffset.Value = (int)spinEditXOffset.Value;
            m_cDiamondDeviceLocal.XOffset = (int)spinEditXOffset.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Y offset, track bar value changed (CDIA)
        /// </summary>
        private void trackBarControlYOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            spinEditYOffset.Value = trackBarControlYOffset.Value;
            m_cDiamondDeviceLocal.YOffset = trackBarControlYOffset.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Y offset, spin edit value changed (CDIA)
        /// </summary>
        private void spinEditYOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            trackBarControlYOffset.Value = (int)spinEditYOffset.Value;
            m_cDiamondDeviceLocal.YOffset = (int)spinEditYOffset.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Width, track bar value changed (CDIA)
        /// </summary>
        private void trackBarControlWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Setting the spin edit from the track bar keeps both within the 1..datamap-width
            // range given to both in Load.
            spinEditWidth.Value = trackBarControlWidth.Value;
            m_cDiamondDeviceLocal.Width = trackBarControlWidth.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Width, spin edit value changed (CDIA)
        /// </summary>
        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            trackBarControlWidth.Value = (int)spinEditWidth.Value;
            m_cDiamondDeviceLocal.Width = (int)spinEditWidth.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Length, track bar value changed (CDIA)
        /// </summary>
        private void trackBarControlLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            spinEditLength.Value = trackBarControlLength.Value;
            m_cDiamondDeviceLocal.Length = trackBarControlLength.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Length, spin edit value changed (CDIA)
        /// </summary>
        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            trackBarControlLength.Value = (int)spinEditLength.Value;
            m_cDiamondDeviceLocal.Length = (int)spinEditLength.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Diamond value, track bar value changed (CDIA)
        /// </summary>
        private void trackBarControlDiamondValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The track bar moves in whole steps, so a value set from it is always a whole number,
            // such as 42.
            spinEditDiamondValue.Value = trackBarControlDiamondValue.Value;
            m_cDiamondDeviceLocal.DiamondValue = trackBarControlDiamondValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Diamond value, spin edit value changed (CDIA)
        /// </summary>
        private void spinEditDiamondValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The track bar gets the truncated value while the device keeps the exact one. A spin
            // value of 42.5 puts the slider at 42 and stores 42.5f in the device.
            trackBarControlDiamondValue.Value = (int)spinEditDiamondValue.Value;
            m_cDiamondDeviceLocal.DiamondValue = (float)spinEditDiamondValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Outside value, track bar value changed (CDIA)
        /// </summary>
        private void trackBarControlOutsideValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            spinEditOutsideValue.Value = trackBarControlOutsideValue.Value;
            m_cDiamondDeviceLocal.OutsideValue = trackBarControlOutsideValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Outside value, spin edit value changed (CDIA)
        /// </summary>
        private void spinEditOutsideValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            trackBarControlOutsideValue.Value = (int)spinEditOutsideValue.Value;
            // As with the diamond value, the device keeps the spin edit's fractional value and the
            // track bar shows only the whole part.
            m_cDiamondDeviceLocal.OutsideValue = (float)spinEditOutsideValue.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Checked, check edit value changed (CDIA)
        /// </summary>
        private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
        {
            // This handler does not check m_nDoBlockEvents, so it also runs when
            // SetControlsToProperties changes Checked, and it can then ask for a realtime preview.
            m_cDiamondDeviceLocal.DoFillOutside = checkEditFillOutside.Checked;
            RealtimePreview();
        }

        //
        // Help Request Events
        //

        /// <summary>
        /// OK button, help reqested (CDIA)
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a popup at the mouse position with a text from the
            // resources. The position comes from Cursor.Position, not from the event arguments.
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        /// <summary>
        /// Cancel button, help reqested (CDIA)
        /// </summary>
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        /// <summary>
        /// Random button, help reqested (CDIA)
        /// </summary>
        private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonRandom, Properties.Resources.zFormGeneratorShape_ContextHelp_Random, Cursor.Position);
        }

        /// <summary>
        /// Preview button, help reqested (CDIA)
        /// </summary>
        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
        }

        /// <summary>
        /// Copy button, help reqested (CDIA)
        /// </summary>
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        /// <summary>
        /// Paste button, help reqested (CDIA)
        /// </summary>
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        /// <summary>
        /// Reset button, help reqested (CDIA)
        /// </summary>
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        /// <summary>
        /// Default button, help reqested (CDIA)
        /// </summary>
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        /// <summary>
        /// X offset, track bar, help reqested (CDIA)
        /// </summary>
        private void trackBarControlXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The offset, size, value and fill-outside controls show help text from the resource
            // entries named for a filled rectangle.
            Help.ShowPopup(trackBarControlXOffset, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_XOffset, Cursor.Position);
        }

        /// <summary>
        /// X offset, spin edit, help reqested (CDIA)
        /// </summary>
        private void spinEditXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditXOffset, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_XOffset, Cursor.Position);
        }

        /// <summary>
        /// Y offset, track bar, help reqested (CDIA)
        /// </summary>
        private void trackBarControlYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlYOffset, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_YOffset, Cursor.Position);
        }

        /// <summary>
        /// Y offset, spin edit, help reqested (CDIA)
        /// </summary>
        private void spinEditYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditYOffset, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_YOffset, Cursor.Position);
        }

        /// <summary>
        /// Width, track bar, help reqested (CDIA)
        /// </summary>
        private void trackBarControlWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlWidth, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_Width, Cursor.Position);
        }

        /// <summary>
        /// Width, spin edit, help reqested (CDIA)
        /// </summary>
        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWidth, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_Width, Cursor.Position);
        }

        /// <summary>
        /// Length, track bar, help reqested (CDIA)
        /// </summary>
        private void trackBarControlLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlLength, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_Length, Cursor.Position);
        }

        /// <summary>
        /// Length, spin edit, help reqested (CDIA)
        /// </summary>
        private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLength, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_Length, Cursor.Position);
        }

        /// <summary>
        /// Rectangle value, track bar, help reqested (CDIA)
        /// </summary>
        private void trackBarControlDiamondValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The diamond value controls use the resource entry named for the rectangle value.
            Help.ShowPopup(trackBarControlDiamondValue, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_RectangleValue, Cursor.Position);
        }

        /// <summary>
        /// Rectangle value, spin edit, help reqested (CDIA)
        /// </summary>
        private void spinEditDiamondValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDiamondValue, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_RectangleValue, Cursor.Position);
        }

        /// <summary>
        /// Outside value, track bar, help reqested (CDIA)
        /// </summary>
        private void trackBarControlOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlOutsideValue, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_OutsideValue, Cursor.Position);
        }

        /// <summary>
        /// Outside value, spin edit, help reqested (CDIA)
        /// </summary>
        private void spinEditOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditOutsideValue, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_OutsideValue, Cursor.Position);
        }

        /// <summary>
        /// Fill outside, check edit, help reqested (CDIA)
        /// </summary>
        private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditFillOutside, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_FillOutside, Cursor.Position);
        }

        //
        // Window events
        //

        /// <summary>
        /// Set the local device to the source device (CDIA)
        /// </summary>
        private void ResetForm()
        {
            // The local copy is overwritten field by field from the source. The source stays
            // untouched, so Reset can run any number of times.
            m_cDiamondDeviceLocal.Copy(m_cDiamondDeviceSource);
        }

        /// <summary>
        /// Sets controls to device properties (CDIA)
        /// </summary>
        private void SetControlsToProperties()
        {
            // Each track bar is set before its spin edit. Values must already lie within the
            // ranges set in Load; the fill values are cast to int for the track bars and to
            // decimal for the spin edits.
            trackBarControlXOffset.Value = m_cDiamondDeviceLocal.XOffset;
            spinEditXOffset.Value = m_cDiamondDeviceLocal.XOffset;
            trackBarControlYOffset.Value = m_cDiamondDeviceLocal.YOffset;
            spinEditYOffset.Value = m_cDiamondDeviceLocal.YOffset;
            trackBarControlWidth.Value = m_cDiamondDeviceLocal.Width;
            spinEditWidth.Value = m_cDiamondDeviceLocal.Width;
            trackBarControlLength.Value = m_cDiamondDeviceLocal.Length;
            spinEditLength.Value = m_cDiamondDeviceLocal.Length;
            trackBarControlDiamondValue.Value = (int)m_cDiamondDeviceLocal.DiamondValue;
            spinEditDiamondValue.Value = (decimal)m_cDiamondDeviceLocal.DiamondValue;
            trackBarControlOutsideValue.Value = (int)m_cDiamondDeviceLocal.OutsideValue;
            spinEditOutsideValue.Value = (decimal)m_cDiamondDeviceLocal.OutsideValue;
            // Setting Checked runs checkEditFillOutside_CheckedChanged if the value changes,
            // whatever the state of the guard.
            checkEditFillOutside.Checked = m_cDiamondDeviceLocal.DoFillOutside;
        }

        /// <summary>
        /// Executes a drawpreview if rt modifier enabled (CDIA)
        /// </summary>
        private void RealtimePreview()
        {
            // Edits redraw the preview only when realtime preview is on in the preview control.
            // Otherwise the user asks for a preview with the Preview button or F5.
            if (xucPreviewBitmapMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }

        /// <summary>
        /// Executes the device and draws the modlified datamap into preview image
        /// using threads (CMP0)
        /// </summary>
        private void DrawPreview()
        {
            // Only one build runs at a time. A request during a build only sets the pending flag,
            // and RunWorkerCompleted starts one more build using the local device as it is by
            // then. For example, five slider steps during one build cause exactly one follow-up
            // build.
            if (!m_nIsBackgroundWorkerBusy)
            {
                // OK, Cancel and the window's close button are disabled for the build. This keeps
                // OK from copying settings into the source while a build runs, and together with
                // FormClosing keeps the form open.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);
                // The flag is set before RunWorkerAsync, so a request raised while the worker
                // starts is queued rather than starting a second run.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            { // else this means run another preview on top of this one
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Preview background worker, do work (CDIA)
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The modified datamap is first refilled from the original, so each build applies the
            // device to clean data instead of stacking on the last result. If the copy fails,
            // Execute is skipped but the panel is still redrawn.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                // The worker is passed so the device can report progress, which reaches
                // backgroundWorker_ProgressChanged on the UI thread.
                m_cDiamondDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            // A true Result tells RunWorkerCompleted that the panel was redrawn and can be
            // refreshed.
            e.Result = true;
        }

        /// <summary>
        /// Preview background worker, progress changed, update progress bar (CDIA)
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress arrives as a percentage and moves the small build bar; RunWorkerCompleted
            // sets the bar back to zero.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// Preview background worker completed (CDIA)
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is only ever set to true in DoWork. If DoWork throws, Error is set and Result
            // is not read, since reading it would throw as well.
            if (e.Error == null && (bool)e.Result)
            {
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }
            // The build time is shown even after a failed build, taken from the device's last
            // ExecuteTime.
            int nTimeToBuild = m_cDiamondDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(nTimeToBuild);
            // Re-enable what DrawPreview disabled, so the user can accept, cancel or close again.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;
            // The busy flag must be cleared before the pending check, or the DrawPreview call
            // below would only set the pending flag again instead of starting a build.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            { // Means there is onother run pending, so run it now
                // The pending flag is cleared before the new run starts, so requests made during
                // that run set it again and get their own follow-up.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
    }
}
