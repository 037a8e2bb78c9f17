/////////////////////////////////////////////////////////////////////////////

using System;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;

using QUAMERA;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Generator.Gradient;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

/////////////////////////////////////////////////////////////////////////////

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    internal partial class xformDiagonal : XtraForm
    {
        /// <summary>
        /// The device handed in by the caller. It supplies the datamap and the starting settings,
        /// and it receives the edited settings only when OK is clicked. ResetForm copies it back
        /// into the local device.
        /// </summary>
        private DiagonalDevice m_cDiagonalDeviceSource;

        /// <summary>
        /// Working copy that the controls edit and the preview executes. Edits stay here until OK,
        /// so closing any other way leaves the source device as it was.
        /// </summary>
        private DiagonalDevice m_cDiagonalDeviceLocal = new DiagonalDevice();

        /// <summary>
        /// One worker is reused for every preview build. A second RunWorkerAsync on a busy worker
        /// is not allowed, so DrawPreview checks the busy flag before starting it.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Re-entrancy guard. While it is set, the value handlers return at once instead of syncing
        /// their partner control, writing to the local device and requesting a preview. Code that
        /// fills the controls sets it around those writes.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Set by DrawPreview just before RunWorkerAsync and cleared in RunWorkerCompleted.
        /// FormClosing reads it to refuse closing mid-build, and DrawPreview reads it to decide
        /// between starting a run and queuing one.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Holds at most one queued request. Several previews requested during a single build
        /// collapse into one rebuild once that build completes.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        /// <summary>
        /// Constructor method.
        /// </summary>
        public xformDiagonal()
        {
            // InitializeComponent has to run first, because InitializeFormContent configures the
            // controls that it creates.
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // The AppStarting cursor stays until the Shown handler restores the default cursor.
            Cursor.Current = Cursors.AppStarting;

            // Changing ranges and masks below can raise ValueChanged on the controls, so the
            // handlers are kept silent during setup.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            ComboBoxEditx.DisableTextEditor(comboBoxEditGradientDirection);
            // The combo's item index is cast straight to Diagonal.EDirection and back, so
            // DirectionList must list the directions in the enum's order.
            comboBoxEditGradientDirection.Properties.Items.AddRange(Generator.Gradient.Diagonal.DirectionList);

            // These wide ranges only hold until Load narrows the position and size controls to the
            // datamap's dimensions.
            TrackBarControlx.MinimumMaximum(trackBarControlX, 0, 1000000);
            TrackBarControlx.LargeChange(trackBarControlX);
            TrackBarControlx.TickFrequency(trackBarControlX);
            SpinEditx.MinimumMaximum(spinEditX, 0, 1000000);
            SpinEditx.FiringModeDelay(spinEditX);
            SpinEditx.MaskNumericDecimal(spinEditX);

            TrackBarControlx.MinimumMaximum(trackBarControlY, 0, 1000000);
            TrackBarControlx.LargeChange(trackBarControlY);
            TrackBarControlx.TickFrequency(trackBarControlY);
            SpinEditx.MinimumMaximum(spinEditY, 0, 1000000);
            SpinEditx.FiringModeDelay(spinEditY);
            SpinEditx.MaskNumericDecimal(spinEditY);

            TrackBarControlx.MinimumMaximum(trackBarControlWidth, 0, 1000000);
            TrackBarControlx.LargeChange(trackBarControlWidth);
            TrackBarControlx.TickFrequency(trackBarControlWidth);
            SpinEditx.MinimumMaximum(spinEditWidth, 0, 1000000);
            SpinEditx.FiringModeDelay(spinEditWidth);
            SpinEditx.MaskNumericDecimal(spinEditWidth);

            TrackBarControlx.MinimumMaximum(trackBarControlLength, 0, 1000000);
            TrackBarControlx.LargeChange(trackBarControlLength);
            TrackBarControlx.TickFrequency(trackBarControlLength);
            SpinEditx.MinimumMaximum(spinEditLength, 0, 1000000);
            SpinEditx.FiringModeDelay(spinEditLength);
            SpinEditx.MaskNumericDecimal(spinEditLength);

            // Start, end and fill values run from 0 to 100. The spin edits use a fixed decimal
            // mask, so fractional values can be entered there, while the trackbars hold only whole
            // numbers.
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

            TrackBarControlx.MinimumMaximum(trackBarControlFillValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlFillValue);
            TrackBarControlx.TickFrequency(trackBarControlFillValue);
            SpinEditx.MinimumMaximum(spinEditFillValue, 0, 100);
            SpinEditx.FiringModeDelay(spinEditFillValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFillValue);

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // The worker reports progress, which feeds the progress bar. It has no cancellation,
            // so a started build always runs to its end, and FormClosing has to refuse to close
            // until it does.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only and must be set before the form loads; Load closes the form at once if it is
        /// still null.
        /// </summary>
        public DiagonalDevice dlgDiagonalDevice { set { m_cDiagonalDeviceSource = value; } }

        private void xformDiagonal_Load(object eventSender, EventArgs eventArgs)
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // Without a source device, or with an empty datamap, there is nothing to preview or
            // bound the controls by, so the form closes before any control is filled.
            if (m_cDiagonalDeviceSource == null)
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cDiagonalDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The panel keeps the source datamap as the original and a modified copy. Each build
            // recreates the modified copy from the source before the device runs on it.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified,
                                            m_cDiagonalDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cDiagonalDeviceSource.SIMDCount, m_cDiagonalDeviceSource.ThreadCount);

            // X and Y are grid indices, so they stop one short of the size, whereas Width and
            // Length are extents that may cover the whole map. For example, a map 640 wide gives X
            // a range of 0..639 and Width a range of 0..640.
            int nMinimumGridX = 0;
            int nMaximumGridX = m_cDiagonalDeviceSource.Datamap.Width - 1;

            int nMinimumGridY = 0;
            int nMaximumGridY = m_cDiagonalDeviceSource.Datamap.Length - 1;

            int nMinimumWidth  = 0;
            int nMaximumWidth  = m_cDiagonalDeviceSource.Datamap.Width;

            int nMinimumLength = 0;
            int nMaximumLength = m_cDiagonalDeviceSource.Datamap.Length;

            TrackBarControlx.MinimumMaximum(trackBarControlX, nMinimumGridX, nMaximumGridX);
            TrackBarControlx.LargeChange(trackBarControlX);
            TrackBarControlx.TickFrequency(trackBarControlX);
            SpinEditx.MinimumMaximum(spinEditX, nMinimumGridX, nMaximumGridX);

            TrackBarControlx.MinimumMaximum(trackBarControlY, nMinimumGridY, nMaximumGridY);
            TrackBarControlx.LargeChange(trackBarControlY);
            TrackBarControlx.TickFrequency(trackBarControlY);
            SpinEditx.MinimumMaximum(spinEditY, nMinimumGridY, nMaximumGridY);

            TrackBarControlx.MinimumMaximum(trackBarControlWidth, nMinimumWidth, nMaximumWidth);
            TrackBarControlx.LargeChange(trackBarControlWidth);
            TrackBarControlx.TickFrequency(trackBarControlWidth);
            SpinEditx.MinimumMaximum(spinEditWidth, nMinimumWidth, nMaximumWidth);

            TrackBarControlx.MinimumMaximum(trackBarControlLength, nMinimumLength, nMaximumLength);
            TrackBarControlx.LargeChange(trackBarControlLength);
            TrackBarControlx.TickFrequency(trackBarControlLength);
            SpinEditx.MinimumMaximum(spinEditLength, nMinimumLength, nMaximumLength);

            // The ranges are set before the controls are filled, so values taken from the source
            // device land inside them. ResetForm has to come before SetControlsToProperties so
            // that the controls show the source's settings.
            ResetForm();

            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }


        private void xformDiagonal_Shown(object eventSender, EventArgs eventArgs)
        {
            // Moves focus to the preview panel and restores the cursor set during construction and
            // load.
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        private void xformDiagonal_FormClosing(object eventSender, FormClosingEventArgs eventArgs)
        {
            // Closing is refused while a build runs. Otherwise FormClosed would dispose the worker
            // while DoWork is still using the preview panel. This also covers ways of closing
            // other than the disabled buttons.
            if (m_nIsBackgroundWorkerBusy)
            {
                eventArgs.Cancel = true;
            }
        }

        private void xformDiagonal_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
        {
            if (m_backgroundWorker != null)
            {
                m_backgroundWorker.Dispose();
            }
        }

        private void xformDiagonal_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            // F5 always builds a preview, whether or not real-time preview is on. Marking the key
            // handled stops it from being processed further.
            if (eventArgs.KeyCode == Keys.F5)
            {
                DrawPreview();
                eventArgs.Handled = true;
            }
        }

        private void simpleButtonOK_Click(object eventSender, EventArgs eventArgs)
        {
            // This is the only place where the local edits reach the source device. The Copy call
            // makes the receiver take the argument's settings, the same way ResetForm uses it in
            // the opposite direction.
            m_cDiagonalDeviceSource.Copy(m_cDiagonalDeviceLocal);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonRandom_Click(object eventSender, EventArgs eventArgs)
        {
            // These are the same bounds that Load gives the controls, so the random values fit the
            // ranges that SetControlsToProperties writes them into.
            int nMinimumGridX = 0;
            int nMaximumGridX = m_cDiagonalDeviceSource.Datamap.Width - 1;

            int nMinimumGridY = 0;
            int nMaximumGridY = m_cDiagonalDeviceSource.Datamap.Length - 1;

            int nMinimumWidth = 0;
            int nMaximumWidth = m_cDiagonalDeviceSource.Datamap.Width;

            int nMinimumLength = 0;
            int nMaximumLength = m_cDiagonalDeviceSource.Datamap.Length;

            RandomNumber cRandomNumber = new RandomNumber();
            m_cDiagonalDeviceLocal.X = cRandomNumber.GetNumber(nMinimumGridX, nMaximumGridX);
            m_cDiagonalDeviceLocal.Y = cRandomNumber.GetNumber(nMinimumGridY, nMaximumGridY);
            m_cDiagonalDeviceLocal.Width = cRandomNumber.GetNumber(nMinimumWidth, nMaximumWidth);
            m_cDiagonalDeviceLocal.Length = cRandomNumber.GetNumber(nMinimumLength, nMaximumLength);
            // Start and end values are drawn as doubles in 0..100 and narrowed to float.
            // Direction, FillValue and FillOutside keep their current values.
            m_cDiagonalDeviceLocal.StartValue = (float)cRandomNumber.GetNumber(0.0, 100.0);
            m_cDiagonalDeviceLocal.EndValue = (float)cRandomNumber.GetNumber(0.0, 100.0);

            // Events are blocked while the controls are filled, so their handlers do not write
            // truncated trackbar values back or start previews of their own.
            m_nDoBlockEvents = true;
            SetControlsToProperties();
            m_nDoBlockEvents = false;

            // Random always builds a preview, whereas single edits build one only in real-time
            // mode.
            DrawPreview();
        }

        private void simpleButtonPreview_Click(object eventSender, EventArgs eventArgs)
        {
            DrawPreview();
        }

        private void simpleButtonCopy_Click(object eventSender, EventArgs eventArgs)
        {
            // Only the local device's settings are written to the clipboard; no control changes.
            m_nDoBlockEvents = true;

            m_cDiagonalDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object eventSender, EventArgs eventArgs)
        {
            m_nDoBlockEvents = true;

            // Pasted settings replace the local device's. The controls are then refreshed with
            // their handlers silenced, so no preview starts until Preview, F5 or a further edit
            // asks for one.
            m_cDiagonalDeviceLocal.FromClipboard();

            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object eventSender, EventArgs eventArgs)
        {
            m_nDoBlockEvents = true;

            // Reset returns to the source device's settings and Default to the device's own
            // defaults. Neither one rebuilds the preview.
            ResetForm();

            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object eventSender, EventArgs eventArgs)
        {
            m_nDoBlockEvents = true;

            m_cDiagonalDeviceLocal.Default();

            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }


        private void comboBoxEditGradientDirection_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            // Unlike the value handlers, this one ignores the block flag. It therefore also runs
            // when SetControlsToProperties sets the selection, and in that case it writes back the
            // direction it was just given.
            m_cDiagonalDeviceLocal.Direction = (Diagonal.EDirection)comboBoxEditGradientDirection.SelectedIndex;

            RealtimePreview();
        }

        private void trackBarControlX_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            // Leaving early while blocked stops the partner control's assignment below from
            // calling back into this handler and looping.
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            // The trackbar's integer widens to the spin edit's decimal with no loss.
            spinEditX.Value = trackBarControlX.Value;
            m_cDiagonalDeviceLocal.X = trackBarControlX.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditX_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            // The spin value is truncated to an int for both the trackbar and the device. The mask
            // set in InitializeFormContent keeps X a whole number in practice.
            trackBarControlX.Value = (int)spinEditX.Value;
            m_cDiagonalDeviceLocal.X = (int)spinEditX.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlY_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            spinEditY.Value = trackBarControlY.Value;
            m_cDiagonalDeviceLocal.Y = trackBarControlY.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditY_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            trackBarControlY.Value = (int)spinEditY.Value;
            m_cDiagonalDeviceLocal.Y = (int)spinEditY.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlWidth_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            spinEditWidth.Value = trackBarControlWidth.Value;
            m_cDiagonalDeviceLocal.Width = trackBarControlWidth.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditWidth_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            trackBarControlWidth.Value = (int)spinEditWidth.Value;
            m_cDiagonalDeviceLocal.Width = (int)spinEditWidth.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlLength_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            spinEditLength.Value = trackBarControlLength.Value;
            m_cDiagonalDeviceLocal.Length = trackBarControlLength.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditLength_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            trackBarControlLength.Value = (int)spinEditLength.Value;
            m_cDiagonalDeviceLocal.Length = (int)spinEditLength.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlStartValue_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            // Moving the trackbar stores a whole number. For example, with a spin value of 42.7,
            // dragging to 43 sets both the spin edit and the device to 43.
            spinEditStartValue.Value = trackBarControlStartValue.Value;
            m_cDiagonalDeviceLocal.StartValue = trackBarControlStartValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditStartValue_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            // The trackbar gets the truncated value, while the device keeps the fraction. For
            // example, typing 42.7 moves the trackbar to 42 and sets StartValue to 42.7f.
            trackBarControlStartValue.Value = (int)spinEditStartValue.Value;
            m_cDiagonalDeviceLocal.StartValue = (float)spinEditStartValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlEndValue_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            spinEditEndValue.Value = trackBarControlEndValue.Value;
            m_cDiagonalDeviceLocal.EndValue = trackBarControlEndValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditEndValue_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            trackBarControlEndValue.Value = (int)spinEditEndValue.Value;
            m_cDiagonalDeviceLocal.EndValue = (float)spinEditEndValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlFillValue_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            spinEditFillValue.Value = trackBarControlFillValue.Value;
            m_cDiagonalDeviceLocal.FillValue = trackBarControlFillValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditFillValue_ValueChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;

            trackBarControlFillValue.Value = (int)spinEditFillValue.Value;
            m_cDiagonalDeviceLocal.FillValue = (float)spinEditFillValue.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void checkEditFillOutside_CheckedChanged(object eventSender, EventArgs eventArgs)
        {
            // Like the direction handler, this one skips the block flag check, so filling the
            // controls also sends it through here.
            m_cDiagonalDeviceLocal.FillOutside = checkEditFillOutside.Checked;

            RealtimePreview();
        }

        /// <summary>
        /// Each help handler shows a popup with resource text at the cursor. Each trackbar shares
        /// its text with its spin edit.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position); }
        private void simpleButtonCancel_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position); }
        private void simpleButtonRandom_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(simpleButtonRandom, Resources.zFormGeneratorGradient_ContextHelp_Random, Cursor.Position); }
        private void simpleButtonPreview_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position); }
        private void simpleButtonCopy_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position); }
        private void simpleButtonPaste_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position); }
        private void simpleButtonReset_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position); }
        private void simpleButtonDefault_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position); }
        private void comboBoxEditGradientDirection_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(comboBoxEditGradientDirection, Resources.zFormGeneratorGradientDiagonal_ContextHelp_Direction, Cursor.Position); }
        private void trackBarControlX_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(trackBarControlX, Resources.zFormGeneratorGradientDiagonal_ContextHelp_X, Cursor.Position); }
        private void spinEditX_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(spinEditX, Resources.zFormGeneratorGradientDiagonal_ContextHelp_X, Cursor.Position); }
        private void trackBarControlY_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(trackBarControlY, Resources.zFormGeneratorGradientDiagonal_ContextHelp_Y, Cursor.Position); }
        private void spinEditY_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(spinEditY, Resources.zFormGeneratorGradientDiagonal_ContextHelp_Y, Cursor.Position); }
        private void trackBarControlWidth_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(trackBarControlWidth, Resources.zFormGeneratorGradientDiagonal_ContextHelp_Width, Cursor.Position); }
        private void spinEditWidth_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(spinEditWidth, Resources.zFormGeneratorGradientDiagonal_ContextHelp_Width, Cursor.Position); }
        private void trackBarControlLength_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(trackBarControlLength, Resources.zFormGeneratorGradientDiagonal_ContextHelp_Length, Cursor.Position); }
        private void spinEditLength_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(spinEditLength, Resources.zFormGeneratorGradientDiagonal_ContextHelp_Length, Cursor.Position); }
        private void trackBarControlStartValue_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(trackBarControlStartValue, Resources.zFormGeneratorGradientDiagonal_ContextHelp_StartValue, Cursor.Position); }
        private void spinEditStartValue_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(spinEditStartValue, Resources.zFormGeneratorGradientDiagonal_ContextHelp_StartValue, Cursor.Position); }
        private void trackBarControlEndValue_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(trackBarControlEndValue, Resources.zFormGeneratorGradientDiagonal_ContextHelp_EndValue, Cursor.Position); }
        private void spinEditEndValue_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(spinEditEndValue, Resources.zFormGeneratorGradientDiagonal_ContextHelp_EndValue, Cursor.Position); }
        private void trackBarControlFillValue_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(trackBarControlFillValue, Resources.zFormGeneratorGradientDiagonal_ContextHelp_FillValue, Cursor.Position); }
        private void spinEditFillValue_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(spinEditFillValue, Resources.zFormGeneratorGradientDiagonal_ContextHelp_FillValue, Cursor.Position); }
        private void checkEditFillOutside_HelpRequested(object eventSender, HelpEventArgs helpEventArgs) { Help.ShowPopup(checkEditFillOutside, Resources.zFormGeneratorGradientDiagonal_ContextHelp_FillOutside, Cursor.Position); }

        /// <summary>
        /// Discards the local edits by copying every setting back from the source device.
        /// </summary>
        private void ResetForm()
        {
            m_cDiagonalDeviceLocal.Copy(m_cDiagonalDeviceSource);
        }

        /// <summary>
        /// Pushes every local setting into its controls. All callers set the block flag first, so
        /// the value handlers return early; the combo and check handlers still run.
        /// </summary>
        private void SetControlsToProperties()
        {
            comboBoxEditGradientDirection.SelectedIndex = (int)m_cDiagonalDeviceLocal.Direction;

            trackBarControlX.Value = m_cDiagonalDeviceLocal.X;
            spinEditX.Value = m_cDiagonalDeviceLocal.X;

            trackBarControlY.Value = m_cDiagonalDeviceLocal.Y;
            spinEditY.Value = m_cDiagonalDeviceLocal.Y;

            trackBarControlWidth.Value = m_cDiagonalDeviceLocal.Width;
            spinEditWidth.Value = m_cDiagonalDeviceLocal.Width;

            trackBarControlLength.Value = m_cDiagonalDeviceLocal.Length;
            spinEditLength.Value = m_cDiagonalDeviceLocal.Length;

            // Casting float to int truncates, so the trackbar shows the whole part while the spin
            // edit shows the exact value. For example, 37.6 gives 37 on the trackbar and 37.6 in
            // the spin edit.
            trackBarControlStartValue.Value = (int)m_cDiagonalDeviceLocal.StartValue;
            spinEditStartValue.Value = (decimal)m_cDiagonalDeviceLocal.StartValue;

            trackBarControlEndValue.Value = (int)m_cDiagonalDeviceLocal.EndValue;
            spinEditEndValue.Value = (decimal)m_cDiagonalDeviceLocal.EndValue;

            trackBarControlFillValue.Value = (int)m_cDiagonalDeviceLocal.FillValue;
            spinEditFillValue.Value = (decimal)m_cDiagonalDeviceLocal.FillValue;

            checkEditFillOutside.Checked = m_cDiagonalDeviceLocal.FillOutside;
        }

        /// <summary>
        /// Control edits lead here, and they only build a preview when the preview control is in
        /// real-time mode. Preview, F5 and Random call DrawPreview directly instead.
        /// </summary>
        private void RealtimePreview()
        {
            if (xucPreviewBitmapMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }

        private void DrawPreview()
        {
            // When idle, a build starts; when busy, the request is only marked as pending. OK,
            // Cancel and the window's close button are disabled for the build's duration, so the
            // dialog cannot be committed or closed halfway.
            if (!m_nIsBackgroundWorkerBusy)
            {
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);
                // The flag is set on the UI thread before the worker starts, so a second call
                // arriving straight after this one is queued rather than started.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void backgroundWorker_DoWork(object eventSender, DoWorkEventArgs doWorkEventArgs)
        {
            // This runs on the worker thread. The device executes only if the source copied into
            // the modified datamap, but the panel is drawn either way. This is the only place the
            // worker is handed to the device.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                m_cDiagonalDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();

            // The result is read only in RunWorkerCompleted. An exception thrown above leaves it
            // unset and is reported through Error instead.
            doWorkEventArgs.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object eventSender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            // Runs on the UI thread, so the progress bar can be updated directly.
            progressBarControlBuild.Position = progressChangedEventArgs.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object eventSender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            // Because of the short-circuit, Result is read only when Error is null;
            // BackgroundWorker rethrows the failure when Result is read after an error. The panel
            // refreshes only after a successful build.
            if (runWorkerCompletedEventArgs.Error == null && (bool)runWorkerCompletedEventArgs.Result)
            {
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }
            // The build time caption and the re-enabled buttons are updated even when the build
            // failed, so the dialog never stays locked.
            int nExecuteTime = m_cDiagonalDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(nExecuteTime);
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;
            // Busy is cleared before the pending check so that DrawPreview starts a new run
            // instead of marking it pending again. For example, three edits during one build give
            // exactly one rebuild here.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
    }
}
