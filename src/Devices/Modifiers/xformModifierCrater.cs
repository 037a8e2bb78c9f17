/*
 * Runs a modal dialog that edits a working copy of a crater device's settings, previews the effect
 * on the preview panel's datamap, and writes the settings back to the caller's device only when OK
 * is pressed. The caller assigns the source device before showing the form; Load checks it, sizes
 * the position and radius ranges to its datamap, and copies it into a local device. Each slider is
 * paired with a spin edit, and a change in either updates the local device, mirrors the other
 * control and requests a preview. Previews run on a BackgroundWorker, and requests made while one
 * is running collapse into a single rerun when it completes.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{


    internal partial class xformModifierCrater : XtraForm
    {
        /// <summary>
        /// Caller-owned device set through dlgCraterDevice; it is read by Load, Reset and the
        /// preview scaling, and it is overwritten from the local copy only in the OK handler, so
        /// Cancel leaves it untouched.
        /// </summary>
        private CraterDevice m_cCraterDeviceSource;
        /// <summary>
        /// Working copy that every control handler writes to; it is what Copy puts on the
        /// clipboard, the input to each preview, and what OK copies back into the source.
        /// </summary>
        private CraterDevice m_cCraterDeviceLocal = new CraterDevice();
        /// <summary>
        /// Separate device used only by the background preview, so scaling positions and radii to
        /// the preview size never changes the local values shown in the controls; its ExecuteTime
        /// and IsClipping feed the timing and clipping display after each run.
        /// </summary>
        private CraterDevice m_cCraterDevicePreview = new CraterDevice();
        /// <summary>
        /// Reentrancy guard: while true, the ValueChanged and SelectedIndexChanged handlers return
        /// at once. Without it, a handler that mirrors a slider into its spin edit would fire the
        /// spin edit's handler, which would write the device again and request a second preview.
        /// </summary>
        private bool m_nDoBlockEvents;
        private xUCViewportControl m_cViewportControl;
        /// <summary>
        /// DoWork and RunWorkerCompleted are wired in InitializeFormContent, and the worker is
        /// disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted has finished
        /// its updates; while it is set, OK, Cancel and the window close button are disabled and
        /// FormClosing refuses to close.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when a preview is requested while one is already running; RunWorkerCompleted clears
        /// it and starts one new run, so any number of requests during a build cost only one extra
        /// build, which uses the local settings as they stand at that moment.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;



        public xformModifierCrater()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer-created controls exist before their
            // ranges, masks and combo items are configured.
            InitializeFormContent();
        }


        private void InitializeFormContent()
        {
            // The AppStarting cursor set here is reset to Default only in
            // xformModifierCrater_Shown.
            Cursor.Current = Cursors.AppStarting;

            // Handlers stay blocked while ranges and the combo selection are set, since these
            // assignments can raise change events before any device has been assigned.
            m_nDoBlockEvents = true;

            // Formatting
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // The ranges set here for X center, Y center and both radii are replaced in Load with
            // limits taken from the datamap; the altitude and blur ranges are not changed again.
            TrackBarControlx.MinimumMaximum(trackBarControlXCenter, 0, 1000000);
            TrackBarControlx.LargeChange(trackBarControlXCenter);
            TrackBarControlx.TickFrequency(trackBarControlXCenter);

            SpinEditx.MinimumMaximum(spinEditXCenter, 0M, 1000000M);
            SpinEditx.FiringModeDefault(spinEditXCenter);
            SpinEditx.MaskNumericDecimal(spinEditXCenter);

            TrackBarControlx.MinimumMaximum(trackBarControlYCenter, 0, 1000000);
            TrackBarControlx.LargeChange(trackBarControlYCenter);
            TrackBarControlx.TickFrequency(trackBarControlYCenter);

            SpinEditx.MinimumMaximum(spinEditYCenter, 0M, 1000000M);
            SpinEditx.FiringModeDefault(spinEditYCenter);
            SpinEditx.MaskNumericDecimal(spinEditYCenter);

            TrackBarControlx.MinimumMaximum(trackBarControlOuterRadius, 1, 500000);
            TrackBarControlx.LargeChange(trackBarControlOuterRadius);
            TrackBarControlx.TickFrequency(trackBarControlOuterRadius);

            SpinEditx.MinimumMaximum(spinEditOuterRadius, 1M, 500000M);
            SpinEditx.FiringModeDefault(spinEditOuterRadius);
            SpinEditx.MaskNumericDecimal(spinEditOuterRadius);

            TrackBarControlx.MinimumMaximum(trackBarControlOuterAltitude, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlOuterAltitude);
            TrackBarControlx.TickFrequency(trackBarControlOuterAltitude);

            // Altitudes use a fixed-decimal mask, so the spin edit can hold fractions that the
            // integer slider cannot; a value of 42.7 shows on the slider as 42.
            SpinEditx.MinimumMaximum(spinEditOuterAltitude, 0M, 100M);
            SpinEditx.FiringModeDefault(spinEditOuterAltitude);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditOuterAltitude);

            TrackBarControlx.MinimumMaximum(trackBarControlInnerRadius, 1, 500000);
            TrackBarControlx.LargeChange(trackBarControlInnerRadius);
            TrackBarControlx.TickFrequency(trackBarControlInnerRadius);

            SpinEditx.MinimumMaximum(spinEditInnerRadius, 1M, 500000M);
            SpinEditx.FiringModeDefault(spinEditInnerRadius);
            SpinEditx.MaskNumericDecimal(spinEditInnerRadius);

            TrackBarControlx.MinimumMaximum(trackBarControlInnerAltitude, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlInnerAltitude);
            TrackBarControlx.TickFrequency(trackBarControlInnerAltitude);

            SpinEditx.MinimumMaximum(spinEditInnerAltitude, 0M, 100M);
            SpinEditx.FiringModeDefault(spinEditInnerAltitude);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditInnerAltitude);

            TrackBarControlx.MinimumMaximum(trackBarControlBlurRadius, 1, 256);
            TrackBarControlx.LargeChange(trackBarControlBlurRadius);
            TrackBarControlx.TickFrequency(trackBarControlBlurRadius);

            SpinEditx.MinimumMaximum(spinEditBlurRadius, 1M, 256M);
            SpinEditx.FiringModeDefault(spinEditBlurRadius);
            SpinEditx.MaskNumericDecimal(spinEditBlurRadius);

            TrackBarControlx.MinimumMaximum(trackBarControlBlurStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlBlurStrength);
            TrackBarControlx.TickFrequency(trackBarControlBlurStrength);

            SpinEditx.MinimumMaximum(spinEditBlurStrength, 0M, 100M);
            SpinEditx.FiringModeDefault(spinEditBlurStrength);
            SpinEditx.MaskNumericDecimal(spinEditBlurStrength);

            // The item index is cast straight to Crater.EBlendMode in the combo handler,
            // SetControlsToProperties and GetPropertiesFromControls, so the order of
            // Crater.BlendModeList has to match the enum's numeric values starting at zero.
            ComboBoxEditx.AddRange(comboBoxEditBlendMode, Crater.BlendModeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditBlendMode);
            ComboBoxEditx.SelectIndexZero(comboBoxEditBlendMode);
          
            // Initialize the worker   
            m_nIsBackgroundWorkerBusy = false;
            // Both flags start cleared so the first DrawPreview call starts the worker at once
            // instead of queuing.
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            // A started build cannot be cancelled, so FormClosing refuses to close until the build
            // finishes.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// Must be set before the form loads; Load closes the dialog if the device is null, has no
        /// colorset, or has a null or empty datamap.
        /// </summary>
        public CraterDevice dlgCraterDevice
        {
            set { m_cCraterDeviceSource = value; }
        }


        public xUCViewportControl dlgEditorViewportControl
        {
            set { m_cViewportControl = value; }
        }


        /// <summary>
        /// Checks the source device, initialises the preview control with its datamap, sizes the
        /// center and radius ranges to that datamap, then copies the source into the local device
        /// and pushes it into the controls, all with events blocked.
        /// </summary>
        private void xformModifierCrater_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // Each failed check closes the form and returns early, leaving m_nDoBlockEvents set to
            // true.
            if (m_cCraterDeviceSource == null)
            {
                this.Close();
                return;
            }

            if (m_cCraterDeviceSource.Colorset == null)
            {
                this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cCraterDeviceSource.Datamap))
            {
                this.Close();
                return;
            }


            xucPreviewOpenGLMain.Initialize(m_cCraterDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cCraterDeviceSource.SIMDCount, m_cCraterDeviceSource.ThreadCount);
            // Each preview run calls CopyDatamapOriginalToModified before applying the crater, so
            // every preview starts from the original heights rather than from the previous result.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cCraterDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cCraterDeviceSource.Colorset.Name, m_cCraterDeviceSource.Colorset.IsAutoRange);

            // For a 2048 × 1024 datamap, X center ranges over 0–2048, Y center over 0–1024, and
            // both radii over 1–2048, because the radii are bounded by the width alone.
            int nDatamapWidth = m_cCraterDeviceSource.Datamap.Width;
            int nDatamapLength = m_cCraterDeviceSource.Datamap.Length;

            TrackBarControlx.MinimumMaximum(trackBarControlXCenter, 0, nDatamapWidth);
            TrackBarControlx.LargeChange(trackBarControlXCenter);
            TrackBarControlx.TickFrequency(trackBarControlXCenter);

            SpinEditx.MinimumMaximum(spinEditXCenter, 0M, Convert.ToDecimal(nDatamapWidth));
            SpinEditx.FiringModeDefault(spinEditXCenter);
            SpinEditx.MaskNumericDecimal(spinEditXCenter);

            TrackBarControlx.MinimumMaximum(trackBarControlYCenter, 0, nDatamapLength);
            TrackBarControlx.LargeChange(trackBarControlYCenter);
            TrackBarControlx.TickFrequency(trackBarControlYCenter);

            SpinEditx.MinimumMaximum(spinEditYCenter, 0M, Convert.ToDecimal(nDatamapLength));
            SpinEditx.FiringModeDefault(spinEditYCenter);
            SpinEditx.MaskNumericDecimal(spinEditYCenter);

            TrackBarControlx.MinimumMaximum(trackBarControlOuterRadius, 1, nDatamapWidth);
            TrackBarControlx.LargeChange(trackBarControlOuterRadius);
            TrackBarControlx.TickFrequency(trackBarControlOuterRadius);

            SpinEditx.MinimumMaximum(spinEditOuterRadius, 1M, Convert.ToDecimal(nDatamapWidth));
            SpinEditx.FiringModeDefault(spinEditOuterRadius);
            SpinEditx.MaskNumericDecimal(spinEditOuterRadius);

            TrackBarControlx.MinimumMaximum(trackBarControlInnerRadius, 1, nDatamapWidth);
            TrackBarControlx.LargeChange(trackBarControlInnerRadius);
            TrackBarControlx.TickFrequency(trackBarControlInnerRadius);

            SpinEditx.MinimumMaximum(spinEditInnerRadius, 1M, Convert.ToDecimal(nDatamapWidth));
            SpinEditx.FiringModeDefault(spinEditInnerRadius);
            SpinEditx.MaskNumericDecimal(spinEditInnerRadius);

            // The ranges are set before these two calls, so the copied source values are written
            // into controls that already carry their final limits.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// The first preview is drawn here, once the form is on screen, rather than in Load;
        /// DrawPreview does nothing while the panel reports IsValid as false.
        /// </summary>
        private void xformModifierCrater_Shown(object sender, EventArgs e)
        {
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            Cursor.Current = Cursors.Default;
        }


        private void xformModifierCrater_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refuses to close while a preview build is running, because DoWork still uses the
            // preview panel and the local and preview devices.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }


        private void xformModifierCrater_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clean up
            m_backgroundWorker.Dispose();
        }


        /// <summary>
        /// Writes the control values into the local device, copies it into the caller's source
        /// device, and closes with an OK result; events stay blocked until the form is gone.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // The spin edits hold the committed values, including fractional altitudes that the
            // integer sliders cannot represent.
            GetPropertiesFromControls();
            m_cCraterDeviceSource.Copy(m_cCraterDeviceLocal);

            DialogResult = DialogResult.OK;

            this.Close();
        }


        /// <summary>
        /// Only the local device goes to the clipboard, so edits not yet confirmed with OK are
        /// included.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// Events are blocked so that SetControlsToProperties does not fire a preview for every
        /// control it changes; a single DrawPreview call follows instead.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.FromClipboard();

            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// Discards all edits by copying the source device back into the local one, then refreshes
        /// the controls and the preview.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetForm();

            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// Replaces the local settings with the device's own defaults; the source device is not
        /// changed unless OK is pressed.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.Default();

            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// Every slider and spin edit handler follows one pattern: return if blocked, block, store
        /// the new value in the local device, mirror it into the partner control, request a
        /// preview, then unblock. Setting the partner's Value while blocked keeps its handler from
        /// running a second time.
        /// </summary>
        private void trackBarControlXCenter_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.XCenter = trackBarControlXCenter.Value;
            spinEditXCenter.Value = trackBarControlXCenter.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditXCenter_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The cast truncates the decimal toward zero, so 12.9 becomes 12 in both the device
            // and the slider.
            m_cCraterDeviceLocal.XCenter = (int)spinEditXCenter.Value;
            trackBarControlXCenter.Value = (int)spinEditXCenter.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void trackBarControlYCenter_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.YCenter = trackBarControlYCenter.Value;
            spinEditYCenter.Value = trackBarControlYCenter.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditYCenter_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.YCenter = (int)spinEditYCenter.Value;
            trackBarControlYCenter.Value = (int)spinEditYCenter.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void trackBarControlOuterRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.OuterRadius = trackBarControlOuterRadius.Value;
            spinEditOuterRadius.Value = trackBarControlOuterRadius.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditOuterRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.OuterRadius = (int)spinEditOuterRadius.Value;
            trackBarControlOuterRadius.Value = (int)spinEditOuterRadius.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void trackBarControlOuterAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The slider's integer is stored as the altitude, so moving the slider drops any
            // fraction previously typed into the spin edit.
            m_cCraterDeviceLocal.OuterAltitude = trackBarControlOuterAltitude.Value;
            spinEditOuterAltitude.Value = trackBarControlOuterAltitude.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditOuterAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The device keeps the fraction through Convert.ToSingle, while the slider gets the
            // truncated integer: 37.5 is stored as 37.5f and moves the slider to 37.
            m_cCraterDeviceLocal.OuterAltitude = Convert.ToSingle(spinEditOuterAltitude.Value);
            trackBarControlOuterAltitude.Value = (int)spinEditOuterAltitude.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void trackBarControlInnerRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.InnerRadius = trackBarControlInnerRadius.Value;
            spinEditInnerRadius.Value = trackBarControlInnerRadius.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditInnerRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.InnerRadius = (int)spinEditInnerRadius.Value;
            trackBarControlInnerRadius.Value = (int)spinEditInnerRadius.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void trackBarControlInnerAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.InnerAltitude = trackBarControlInnerAltitude.Value;
            spinEditInnerAltitude.Value = trackBarControlInnerAltitude.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditInnerAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.InnerAltitude = Convert.ToSingle(spinEditInnerAltitude.Value);
            trackBarControlInnerAltitude.Value = (int)spinEditInnerAltitude.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void trackBarControlBlurRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.BlurRadius = trackBarControlBlurRadius.Value;
            spinEditBlurRadius.Value = trackBarControlBlurRadius.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditBlurRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.BlurRadius = (int)spinEditBlurRadius.Value;
            trackBarControlBlurRadius.Value = (int)spinEditBlurRadius.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void trackBarControlBlurStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.BlurStrength = trackBarControlBlurStrength.Value;
            spinEditBlurStrength.Value = trackBarControlBlurStrength.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditBlurStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.BlurStrength = (int)spinEditBlurStrength.Value;
            trackBarControlBlurStrength.Value = (int)spinEditBlurStrength.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// Unlike the slider handlers, there is no partner control to mirror; SelectedIndex is cast
        /// directly to the blend mode and relies on the list order set up in InitializeFormContent.
        /// </summary>
        private void comboBoxEditBlendMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCraterDeviceLocal.BlendMode = (Crater.EBlendMode)comboBoxEditBlendMode.SelectedIndex;

            DrawPreview();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// Each HelpRequested handler below shows a resource string in a popup at the cursor; a
        /// slider and its spin edit share the same string.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }


        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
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


        private void trackBarControlXCenter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlXCenter, Resources.zFormModifierCrater_ContextHelp_XCenter, Cursor.Position);
        }


        private void spinEditXCenter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditXCenter, Resources.zFormModifierCrater_ContextHelp_XCenter, Cursor.Position);
        }


        private void trackBarControlYCenter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlYCenter, Resources.zFormModifierCrater_ContextHelp_YCenter, Cursor.Position);
        }


        private void spinEditYCenter_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditYCenter, Resources.zFormModifierCrater_ContextHelp_YCenter, Cursor.Position);
        }


        private void trackBarControlOuterRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlOuterRadius, Resources.zFormModifierCrater_ContextHelp_OuterRadius, Cursor.Position);
        }


        private void spinEditOuterRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditOuterRadius, Resources.zFormModifierCrater_ContextHelp_OuterRadius, Cursor.Position);
        }


        private void trackBarControlOuterAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlOuterAltitude, Resources.zFormModifierCrater_ContextHelp_OuterAltitude, Cursor.Position);
        }


        private void spinEditOuterAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditOuterAltitude, Resources.zFormModifierCrater_ContextHelp_OuterAltitude, Cursor.Position);
        }


        private void trackBarControlInnerRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlInnerRadius, Resources.zFormModifierCrater_ContextHelp_InnerRadius, Cursor.Position);
        }


        private void spinEditInnerRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditInnerRadius, Resources.zFormModifierCrater_ContextHelp_InnerRadius, Cursor.Position);
        }


        private void trackBarControlInnerAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlInnerAltitude, Resources.zFormModifierCrater_ContextHelp_InnerAltitude, Cursor.Position);
        }


        private void spinEditInnerAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditInnerAltitude, Resources.zFormModifierCrater_ContextHelp_InnerAltitude, Cursor.Position);
        }


        private void trackBarControlBlurRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBlurRadius, Resources.zFormModifierCrater_ContextHelp_BlurRadius, Cursor.Position);
        }


        private void spinEditBlurRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBlurRadius, Resources.zFormModifierCrater_ContextHelp_BlurRadius, Cursor.Position);
        }


        private void trackBarControlBlurStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBlurStrength, Resources.zFormModifierCrater_ContextHelp_BlurStrength, Cursor.Position);
        }


        private void spinEditBlurStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBlurStrength, Resources.zFormModifierCrater_ContextHelp_BlurStrength, Cursor.Position);
        }


        /// <summary>
        /// Called from Load and the Reset button; overwrites every local setting with the caller's
        /// source values.
        /// </summary>
        private void ResetForm()
        {
            m_cCraterDeviceLocal.Copy(m_cCraterDeviceSource);
        }


        /// <summary>
        /// Writes each local value into both controls of its pair and sets the combo. Every caller
        /// blocks events first; otherwise each assignment would fire its handler and request a
        /// separate preview.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlXCenter.Value = m_cCraterDeviceLocal.XCenter;
            spinEditXCenter.Value = m_cCraterDeviceLocal.XCenter;

            trackBarControlYCenter.Value = m_cCraterDeviceLocal.YCenter;
            spinEditYCenter.Value = m_cCraterDeviceLocal.YCenter;

            trackBarControlOuterRadius.Value = m_cCraterDeviceLocal.OuterRadius;
            spinEditOuterRadius.Value = m_cCraterDeviceLocal.OuterRadius;

            // The slider gets the altitude truncated to an integer, while the spin edit gets the
            // exact value converted to decimal.
            trackBarControlOuterAltitude.Value = (int)m_cCraterDeviceLocal.OuterAltitude;
            spinEditOuterAltitude.Value = Convert.ToDecimal(m_cCraterDeviceLocal.OuterAltitude);

            trackBarControlInnerRadius.Value = m_cCraterDeviceLocal.InnerRadius;
            spinEditInnerRadius.Value = m_cCraterDeviceLocal.InnerRadius;

            trackBarControlInnerAltitude.Value = (int)m_cCraterDeviceLocal.InnerAltitude;
            spinEditInnerAltitude.Value = Convert.ToDecimal(m_cCraterDeviceLocal.InnerAltitude);

            trackBarControlBlurRadius.Value = m_cCraterDeviceLocal.BlurRadius;
            spinEditBlurRadius.Value = m_cCraterDeviceLocal.BlurRadius;

            trackBarControlBlurStrength.Value = m_cCraterDeviceLocal.BlurStrength;
            spinEditBlurStrength.Value = m_cCraterDeviceLocal.BlurStrength;

            comboBoxEditBlendMode.SelectedIndex = (int)m_cCraterDeviceLocal.BlendMode;
        }


        /// <summary>
        /// Called only by the OK handler; rebuilds the local device from the spin edits, which keep
        /// full precision, rather than from the sliders.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cCraterDeviceLocal.XCenter = (int)spinEditXCenter.Value;
            m_cCraterDeviceLocal.YCenter = (int)spinEditYCenter.Value;
            m_cCraterDeviceLocal.OuterRadius = (int)spinEditOuterRadius.Value;
            m_cCraterDeviceLocal.OuterAltitude = Convert.ToSingle(spinEditOuterAltitude.Value);
            m_cCraterDeviceLocal.InnerRadius = (int)spinEditInnerRadius.Value;
            m_cCraterDeviceLocal.InnerAltitude = Convert.ToSingle(spinEditInnerAltitude.Value);
            m_cCraterDeviceLocal.BlurRadius = (int)spinEditBlurRadius.Value;
            m_cCraterDeviceLocal.BlurStrength = (int)spinEditBlurStrength.Value;
            m_cCraterDeviceLocal.BlendMode = (Crater.EBlendMode)comboBoxEditBlendMode.SelectedIndex;
        }


        // Private member functions

        private void DrawPreview()
        {
            // The request is dropped while the panel is not valid; no pending flag is set, so it
            // is not replayed later.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            {
                return;
            }

            // If the background worker is not busy, create a preview from the local properties
            if (!m_nIsBackgroundWorkerBusy)
            {
                // Busy is set before RunWorkerAsync so that any further call queues instead of
                // starting the worker again, because BackgroundWorker throws if it is started
                // while already running.
                m_nIsBackgroundWorkerBusy = true;

                // These stay disabled for the whole build and are re-enabled in
                // RunWorkerCompleted.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false); // Enable or disable [x] button

                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                m_backgroundWorker.RunWorkerAsync();
            }
            // Otherwise, just remember it for when the background worker completes
            else
            {
                // Only a flag is stored, not the settings, so the rerun reads the local device as
                // it stands when the current build ends.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }


        /// <summary>
        /// Runs on a worker thread. Result is true when the panel lock was obtained, which lets
        /// RunWorkerCompleted refresh the 3D view; it is false when AccessLock fails, and then
        /// nothing is built or rendered.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // If this copy fails, the crater is not applied, but the lock is still released,
                // the data is rendered and Result is still true.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    // The preview device receives a fresh copy of the local settings on each run,
                    // and the scaled values are then written only to it.
                    m_cCraterDevicePreview.Copy(m_cCraterDeviceLocal);

                    // Properties need to be scaled for different preview size
                    float nPreviewScaleX = (float)xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width / m_cCraterDeviceSource.Datamap.Width;
                    float nPreviewScaleY = (float)xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length / m_cCraterDeviceSource.Datamap.Length;
                    // For a 4096 × 2048 source and a 1024 × 512 preview, both scales are 0.25:
                    // XCenter 2000 becomes 500, YCenter 1000 becomes 250 and OuterRadius 300
                    // becomes 75. The radii and blur radius use the X scale only, altitudes and
                    // blur strength are not scaled, and the int cast truncates, so a radius of 3
                    // becomes 0.
                    m_cCraterDevicePreview.XCenter = (int)(m_cCraterDevicePreview.XCenter * nPreviewScaleX);
                    m_cCraterDevicePreview.YCenter = (int)(m_cCraterDevicePreview.YCenter * nPreviewScaleY);
                    m_cCraterDevicePreview.OuterRadius = (int)(m_cCraterDevicePreview.OuterRadius * nPreviewScaleX);
                    m_cCraterDevicePreview.InnerRadius = (int)(m_cCraterDevicePreview.InnerRadius * nPreviewScaleX);
                    m_cCraterDevicePreview.BlurRadius = (int)(m_cCraterDevicePreview.BlurRadius * nPreviewScaleX);
                    // The crater is applied to the panel's modified datamap while the lock
                    // acquired above is still held.
                    m_cCraterDevicePreview.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }
                // The lock is released before rendering, on both outcomes of the datamap copy.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }


        /// <summary>
        /// Runs after DoWork ends: it updates the timing, clipping and altitude displays,
        /// re-enables closing, clears the busy flag, and then starts any preview that was queued
        /// during this run.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is checked first, because reading e.Result throws when DoWork has raised an
            // exception.
            if (e.Error == null && (bool)e.Result)
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // The timing is read from the preview device even when the build was skipped, so in
            // that case it still holds the value from the device's last Execute.
            int nTimeMilliseconds = m_cCraterDevicePreview.ExecuteTime;
            // The measured preview time and the sizes of the full and preview datamaps are passed
            // to DateTimex.EstimatedMilliseconds, which gives the estimated build time shown for
            // the full datamap.
            int nTimeMillisecondsEstimated = DateTimex.EstimatedMilliseconds(m_cCraterDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nTimeMilliseconds);

            xucPreviewOpenGLMain.SetTimeToBuild(nTimeMilliseconds);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nTimeMillisecondsEstimated);

            xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cCraterDevicePreview.IsClipping;

            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true); // Enable or disable [x] button

            // Busy is cleared before the pending flag is checked, so the DrawPreview call below
            // starts a new worker instead of simply queuing again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                // Only one rerun is started here; if more requests arrive while it runs, the same
                // cycle repeats when it completes.
                DrawPreview();
            }
        }


        // Protected member functions

        protected override bool SupportAdvancedTitlePainting
        {
            get
            {
                // Override as false so that the form's text actually shows in the caption
                return false;
            }
        }
    }
}
