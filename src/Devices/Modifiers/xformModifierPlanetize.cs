/*
 * Lets the user edit a planetize device's settings on a local working copy while a live preview
 * shows the result. The caller sets dlgPlanetizeDevice before showing the form. Load checks the
 * source, copies it into the local device and pushes its values into the paired trackbar and spin
 * edit controls. Each control change writes the local device, mirrors the partner control and
 * calls DrawPreview, which runs the device on a copy of the datamap in a BackgroundWorker and
 * folds requests made during a run into one rerun. The source device is written only in the OK
 * handler, and m_nDoBlockEvents stops handlers from firing while code itself sets control values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal partial class xformModifierPlanetize : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Device passed in by the caller. Load closes the form if it is null or has no colorset or
        /// datamap, and simpleButtonOK_Click is the only place that copies edits back into it.
        /// </summary>
        private PlanetizeDevice m_cPlanetizeDeviceSource;
        /// <summary>
        /// Working copy that every control handler and every preview run reads and writes.
        /// ResetForm refills it from the source.
        /// </summary>
        private PlanetizeDevice m_cPlanetizeDeviceLocal = new PlanetizeDevice();

        // The Conversion Value definitions On Trackbar
        private const float TRACKBARSHAPE_MULTIPLIER = 100.0f;

        // Just do the paperwork management, ignore events
        private Boolean m_nDoBlockEvents;
        private Editor.Viewport.xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Created once for the form's lifetime. Its handlers are attached in InitializeFormContent
        /// and it is disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set by DrawPreview before a run starts and cleared in RunWorkerCompleted. While it is
        /// set, closing the form is refused and new preview requests only raise the pending flag.
        /// </summary>
        private volatile Boolean m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// A flag rather than a queue, so any number of requests made during one run collapse into
        /// a single rerun. That rerun reads whatever values the local device holds at that point.
        /// </summary>
        private volatile Boolean m_nIsBackgroundWorkerRunPending;

        public xformModifierPlanetize()
        {
            InitializeComponent();

            // Must come after InitializeComponent, because it configures the controls that
            // InitializeComponent creates.
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            // Events are blocked while items and ranges are set, so that any change events this
            // raises do not write the local device or start a preview before a source exists.
            m_nDoBlockEvents = true;

            // Set some basic Dialog layout and INIT Controls
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // SelectedIndex is cast straight to Planetize.ECurveStyle and back, so the order of
            // this list must match the enum values.
            ComboBoxEditx.AddRange(comboBoxEditStyle, Planetize.CurveStyleList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditStyle);

            // Strength uses the same 0..100 range on both controls, so the trackbar and spin
            // values map one to one apart from truncating fractions.
            TrackBarControlx.MinimumMaximum(trackBarControlStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlStrength);
            TrackBarControlx.TickFrequency(trackBarControlStrength);

            SpinEditx.MinimumMaximum(spinEditStrength, 0M, 100M);
            SpinEditx.FiringModeDefault(spinEditStrength);
            SpinEditx.MaskNumericDecimal(spinEditStrength);

            // This is the spin range 0.25..10 multiplied by TRACKBARSHAPE_MULTIPLIER (100). For
            // example, spin 1.50 corresponds to trackbar 150.
            TrackBarControlx.MinimumMaximum(trackBarControlShape, 25, 1000);
            TrackBarControlx.LargeChange(trackBarControlShape);
            TrackBarControlx.TickFrequency(trackBarControlShape);

            SpinEditx.MinimumMaximum(spinEditShape, 0.25M, 10.0M);
            SpinEditx.FiringModeDefault(spinEditShape);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditShape, 2);

            // Both ends pass through TrackBarx.DatamapToTrackBar, the same conversion the Level
            // handlers use. The range therefore covers spinEditLevel's 0..100 in trackbar units,
            // with 100 coming from TRACKBARSHAPE_MULTIPLIER.
            TrackBarControlx.MinimumMaximum(trackBarControlLevel, WinForms.TrackBarx.DatamapToTrackBar(0.0f), WinForms.TrackBarx.DatamapToTrackBar(TRACKBARSHAPE_MULTIPLIER));
            TrackBarControlx.LargeChange(trackBarControlLevel);
            TrackBarControlx.TickFrequency(trackBarControlLevel);

            SpinEditx.MinimumMaximum(spinEditLevel, 0M, 100M);
            SpinEditx.FiringModeDefault(spinEditLevel);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditLevel);

            // Initialize the background Task
            m_nIsBackgroundWorkerBusy = false;
            // Stale state from a previous run must not survive, so the flags start cleared before
            // any preview is possible.
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // With no progress reporting or cancellation, a running preview cannot be stopped.
            // That is why FormClosing refuses to close while busy.
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Events come back on only after every control is configured.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only. It must be assigned before the form loads, because Load reads it.
        /// </summary>
        public PlanetizeDevice dlgPlanetizeDevice
        {
            set { m_cPlanetizeDeviceSource = value; }
        }

        /// <summary>
        /// Write-only setter for the viewport control field.
        /// </summary>
        public Editor.Viewport.xUCViewportControl dlgEditorViewportControl
        {
            set { m_cViewportControl = value; }
        }

        // -------------------------------------------------------------------------------------------------------------------------------------------
        //                                              Event Handler
        // -------------------------------------------------------------------------------------------------------------------------------------------
        #region ---------- Events (Private) -------------------------------------------------------------------------------------------------------

        #region ---------- Form Events ------------------------------------------------------------------------------------------------------------

        private void xformModifierPlanetize_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // Sanitize Parameters
            if (m_cPlanetizeDeviceSource == null)
            {
                // Closing here and returning skips the preview setup below, which would otherwise
                // dereference the missing source, colorset or datamap.
                Close();
                return;
            }

            if (m_cPlanetizeDeviceSource.Colorset == null)
            {
                Close();
                return;
            }

            // An empty datamap closes the form as well, so the preview never initializes on
            // nothing.
            if (QUAMERA.HMES.Datamap.IsNullOrEmpty(m_cPlanetizeDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // Initialize the local Preview UC
            xucPreviewOpenGLMain.Initialize(m_cPlanetizeDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cPlanetizeDeviceSource.SIMDCount, m_cPlanetizeDeviceSource.ThreadCount);
            // Original-and-modified mode keeps both datamaps. DoWork copies the original into the
            // modified one before each run, so edits never accumulate.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cPlanetizeDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cPlanetizeDeviceSource.Colorset.Name, m_cPlanetizeDeviceSource.Colorset.IsAutoRange);

            // Initialize the Content
            ResetForm();
            // ResetForm has just filled the local copy from the source, so the controls show the
            // source values. SetStyleControls then enables or disables the shape controls for the
            // loaded style.
            SetControlsToProperties();
            SetStyleControls();

            m_nDoBlockEvents = false;
        }

        private void xformModifierPlanetize_Shown(object sender, EventArgs e)
        {
            // Draw the modified Datamap
            DrawPreview();
            // The first preview starts only once the form is shown, after Load has filled the
            // local device and the controls.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// While a run is in progress, the worker still uses the preview panel and the local
        /// device, and its completion handler updates this form's controls. Closing is therefore
        /// cancelled until the run completes.
        /// </summary>
        private void xformModifierPlanetize_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Break the closing when actually we are doing something else
            if (m_nIsBackgroundWorkerBusy)
                e.Cancel = true;
        }

        private void xformModifierPlanetize_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Release all the Background Task
            m_backgroundWorker.Dispose();
        }

        #endregion
        #region ---------- Button Events ----------------------------------------------------------------------------------------------------------

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Update the local device properties and copy it to the original device
            m_nDoBlockEvents = true;
            // Refreshes the local device from the combo box and the spin edits, so the spin
            // values, not the trackbars, are what get stored.
            GetPropertiesFromControls();
            // Copies the local device into the source. This is the only place the caller's device
            // changes. OK is disabled during a run, so a half-built preview cannot be accepted.
            m_cPlanetizeDeviceSource.Copy(m_cPlanetizeDeviceLocal);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // Copy properties of local device to the clipboard
            m_nDoBlockEvents = true;
            // Copies the local device only; the controls and the preview stay unchanged.
            m_cPlanetizeDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            // Paste the properties from the clipboard into the local device
            m_nDoBlockEvents = true;
            // Events stay blocked while the controls are refreshed below, so only the explicit
            // DrawPreview starts a run, once.
            m_cPlanetizeDeviceLocal.FromClipboard();

            // update the form content and repaint preview
            SetControlsToProperties();
            SetStyleControls();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            // Reset any changes made on the form and reinitialize the Dialog
            m_nDoBlockEvents = true;
            // Discards every local edit by copying the source into the local device again.
            ResetForm();
            SetControlsToProperties();
            SetStyleControls();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            // Update the content of the device with it's default values and draw a new preview
            m_nDoBlockEvents = true;
            // Replaces the local device's values with its defaults. The source is untouched until
            // OK.
            m_cPlanetizeDeviceLocal.Default();
            SetControlsToProperties();
            SetStyleControls();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        #endregion
        #region ---------- DevEx Control Events ---------------------------------------------------------------------------------------------------
        // -------------------------------------------------------------------------------------------------------------------------------------------
        //                                                      ComboBox Controls
        // -------------------------------------------------------------------------------------------------------------------------------------------
        private void comboBoxEditStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when the index was set by code, for example from SetControlsToProperties.
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            // Save the new Value
            m_cPlanetizeDeviceLocal.CurveStyle = (Planetize.ECurveStyle)comboBoxEditStyle.SelectedIndex;
            // The enable state of the shape controls is updated before the preview starts.
            SetStyleControls();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // -------------------------------------------------------------------------------------------------------------------------------------------
        //                                                      TrackBar / SpinEdit Controls
        // -------------------------------------------------------------------------------------------------------------------------------------------
        private void trackBarControlStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            // Blocking here keeps the spinEditStrength.Value assignment below from firing
            // spinEditStrength_ValueChanged and bouncing back.
            m_nDoBlockEvents = true;

            // As the trackbar is a int
            m_cPlanetizeDeviceLocal.CurveStrength = trackBarControlStrength.Value;
            spinEditStrength.Value = trackBarControlStrength.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            // As the spin edit is a decimal
            m_cPlanetizeDeviceLocal.CurveStrength = (int)spinEditStrength.Value;
            // The cast truncates the decimal. For example, 42.75 becomes 42 for both the device
            // and the trackbar.
            trackBarControlStrength.Value = (int)spinEditStrength.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlShape_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            // As the trackbar is a int and the spinedit is a decimal
            float temp = trackBarControlShape.Value / TRACKBARSHAPE_MULTIPLIER;
            // For example, trackbar 150 / 100 gives a sigma of 1.5f and a spin value of 1.50.
            m_cPlanetizeDeviceLocal.GaussianSigma = temp;
            spinEditShape.Value = (decimal)temp;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditShape_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            // As the trackbar is a int and the spinedit is a decimal
            float temp = (float)spinEditShape.Value;
            m_cPlanetizeDeviceLocal.GaussianSigma = temp;
            // Scales back to trackbar units and truncates toward zero. For example, spin 0.25
            // gives 25.
            trackBarControlShape.Value = (int)(temp * TRACKBARSHAPE_MULTIPLIER);
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlLevel_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            // As the trackbar is a int and the spinedit is a decimal
            float temp = WinForms.TrackBarx.TrackBarToDatamap(trackBarControlLevel.Value);
            m_cPlanetizeDeviceLocal.Level = temp;
            spinEditLevel.Value = (decimal)temp;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditLevel_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            // As the spin edit is a decimal and the trackbar is a int 
            float temp = (float)spinEditLevel.Value;
            m_cPlanetizeDeviceLocal.Level = temp;
            trackBarControlLevel.Value = WinForms.TrackBarx.DatamapToTrackBar(temp);
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        #endregion
        #region ---------- ContextHelp Events -----------------------------------------------------------------------------------------------------

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each control's help text appears at the mouse position. The trackbar and spin edit
            // of one setting share the same text.
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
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

        private void comboBoxEditStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditStyle, Properties.Resources.zFormModifierPlanetize_ContextHelp_Style, Cursor.Position);
        }

        private void trackBarControlStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlStrength, Properties.Resources.zFormModifierPlanetize_ContextHelp_Strength, Cursor.Position);
        }

        private void spinEditStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditStrength, Properties.Resources.zFormModifierPlanetize_ContextHelp_Strength, Cursor.Position);
        }

        private void trackBarControlShape_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlShape, Properties.Resources.zFormModifierPlanetize_ContextHelp_Shape, Cursor.Position);
        }

        private void spinEditShape_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditShape, Properties.Resources.zFormModifierPlanetize_ContextHelp_Shape, Cursor.Position);
        }

        private void trackBarControlLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlLevel, Properties.Resources.zFormModifierPlanetize_ContextHelp_Level, Cursor.Position);
        }

        private void spinEditLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLevel, Properties.Resources.zFormModifierPlanetize_ContextHelp_Level, Cursor.Position);
        }

        #endregion
        #endregion

        // -------------------------------------------------------------------------------------------------------------------------------------------
        //                                                   Form Init Routines
        // -------------------------------------------------------------------------------------------------------------------------------------------
        #region ---------- Init Form -------------------------------------------------------------------------------------------------------------

        protected override bool SupportAdvancedTitlePainting
        {
            // Reports to the XtraForm base that advanced title painting is off for this dialog.
            get { return false; }
        }

        #endregion
        #region ---------- Private Functions (Routines) -------------------------------------------------------------------------------------------

        private void ResetForm()
        {
            // Copies the source into the local device, overwriting every edit made so far.
            m_cPlanetizeDeviceLocal.Copy(m_cPlanetizeDeviceSource);
        }

        private void SetControlsToProperties()
        {
            // Enum to index, which relies on the list order set in InitializeFormContent.
            comboBoxEditStyle.SelectedIndex = (int)m_cPlanetizeDeviceLocal.CurveStyle;
            // The trackbar takes an integer. For example, a strength of 42.5 shows 42 on the
            // trackbar and 42.5 in the spin edit.
            trackBarControlStrength.Value = (int)m_cPlanetizeDeviceLocal.CurveStrength;
            spinEditStrength.Value = (decimal)m_cPlanetizeDeviceLocal.CurveStrength;
            // Sigma 2.0 times 100 gives trackbar 200. Values outside 0.25..10 fall outside the
            // trackbar range of 25..1000.
            trackBarControlShape.Value = (int)(m_cPlanetizeDeviceLocal.GaussianSigma * TRACKBARSHAPE_MULTIPLIER);
            spinEditShape.Value = (decimal)m_cPlanetizeDeviceLocal.GaussianSigma;
            // Level goes through TrackBarx for the trackbar but is used directly for the spin
            // edit.
            trackBarControlLevel.Value = WinForms.TrackBarx.DatamapToTrackBar(m_cPlanetizeDeviceLocal.Level);
            spinEditLevel.Value = (decimal)m_cPlanetizeDeviceLocal.Level;
        }

        private void GetPropertiesFromControls()
        {
            // Reads only the combo box and the spin edits. The trackbars are not consulted.
            m_cPlanetizeDeviceLocal.CurveStyle = (Planetize.ECurveStyle)comboBoxEditStyle.SelectedIndex;
            m_cPlanetizeDeviceLocal.CurveStrength = (float)spinEditStrength.Value;
            m_cPlanetizeDeviceLocal.GaussianSigma = (float)spinEditShape.Value;
            m_cPlanetizeDeviceLocal.Level = (float)spinEditLevel.Value;
        }

        private void SetStyleControls()
        {
            // The two conditions are exact opposites, so exactly one branch runs. The shape
            // controls are on for every style except Radial and RadialInvert.
            if (!((m_cPlanetizeDeviceLocal.CurveStyle == Planetize.ECurveStyle.Radial) || (m_cPlanetizeDeviceLocal.CurveStyle == Planetize.ECurveStyle.RadialInvert)))
            {
                trackBarControlShape.Enabled = true;
                spinEditShape.Enabled = true;
            }

            // The style parameter does not affect on radial shape
            if ((m_cPlanetizeDeviceLocal.CurveStyle == Planetize.ECurveStyle.Radial) || (m_cPlanetizeDeviceLocal.CurveStyle == Planetize.ECurveStyle.RadialInvert))
            {
                trackBarControlShape.Enabled = false;
                spinEditShape.Enabled = false;
            }
        }

        #region ---------- Background Task (Preview Draw) -----------------------------------------------------------------------------------------

        /// <summary>
        /// Every control handler, Load's Shown follow-up and the buttons end up here. The worker
        /// does the datamap work off the UI thread.
        /// </summary>
        private void DrawPreview()
        {
            // Sanitize Parameters
            if(!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
                return;

            if (!m_nIsBackgroundWorkerBusy)
            {
                // Set before the worker starts, so a second call in the same UI turn takes the
                // pending branch.
                m_nIsBackgroundWorkerBusy = true;
                // OK, Cancel and the window close box are disabled, so the dialog cannot be
                // accepted or dismissed mid-run. RunWorkerCompleted enables them again.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);

                // Shows the building text until completion reports real times.
                xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Only marks that another run is needed. RunWorkerCompleted starts it after the
                // current run finishes.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. If the panel lock cannot be taken, Result is false and the
            // completion handler skips the 3D refresh.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Modify the datamap with the actual modifier parameters
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                    m_cPlanetizeDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);

                // Release the lock
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                // Render Preview
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                // Result is set to true whenever the lock was taken, even if copying the original
                // datamap into the modified one failed and Execute was skipped.
                e.Result = true;
            }
            else
                e.Result = false;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because RunWorkerCompletedEventArgs.Result throws when Error
            // is set. Short-circuiting avoids reading it in that case.
            if(e.Error == null && (Boolean)e.Result)
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();

            // Save time for statistics
            int p_nExecuteTime = m_cPlanetizeDeviceLocal.ExecuteTime;
            // The estimate is computed from the source datamap size, the modified datamap size and
            // the measured execute time.
            int p_nEstimatedTime = QUAMERA.HMES.DateTimex.EstimatedMilliseconds(m_cPlanetizeDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, p_nExecuteTime);

            xucPreviewOpenGLMain.SetTimeToBuild(p_nExecuteTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(p_nEstimatedTime);

            // The altitude panel's clipping state and the shown range follow the local device's
            // latest run.
            xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cPlanetizeDeviceLocal.IsClipping;
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            // Re-enables what DrawPreview disabled before starting this run.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // Cleared before the pending check, so the DrawPreview call below takes the start
            // branch instead of just setting the pending flag again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                // Cleared before the rerun, so requests that arrive during that rerun set the flag
                // anew.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        #endregion
        #endregion
    }
}
