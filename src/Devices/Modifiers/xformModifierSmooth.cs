/*
 * Edits a working copy of a smooth device's settings, shows its effect on an OpenGL
 * original/modified preview, and writes the copy back to the caller's device only on OK. The
 * caller must set dlgSmoothDevice before the form loads; Load closes the form when that device,
 * its colorset or its datamap is missing. Every control handler updates the local device and calls
 * DrawPreview, which runs the device on a BackgroundWorker and merges requests made during a build
 * into one rerun. The shared m_nDoBlockEvents flag stops code-driven control changes from
 * re-entering the handlers.
 */
namespace QUAMERA.HMES.Devices.Modifiers
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using QUAMERA.HMES.DevExpressx;
    using QUAMERA.HMES.Editor.Viewport;
    using QUAMERA.HMES.Modifier;
    using QUAMERA.HMES.WinForms;
    using QUAMERA.HMES.WinForms.Preview;
    using static QUAMERA.HMES.Modifier.Smooth;
    using static QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel;

    #endregion

    internal partial class xformModifierSmooth : XtraForm
    {
        #region Class Variables

        /// <summary>
        /// The source is the caller's device, set through dlgSmoothDevice; the local one is the
        /// copy every control edits. Only simpleButtonOK_Click writes the local settings back to
        /// the source, so Cancel or closing leaves the source untouched.
        /// </summary>
        private SmoothDevice            m_cSmoothDeviceSource, m_cSmoothDeviceLocal = new SmoothDevice();

        /// <summary>
        /// While true, all value and index handlers return at once. Code sets it before writing to
        /// controls so that, for example, moving a track bar and then setting its paired editor
        /// does not bounce back into the first handler or start a second preview.
        /// </summary>
        private bool                    m_nDoBlockEvents;
        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Runs the device's Execute off the UI thread; its progress and completion events are
        /// handled in the handlers below, which touch controls directly.
        /// </summary>
        private BackgroundWorker        m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// True from just before RunWorkerAsync until the end of
        /// backgroundWorker_RunWorkerCompleted. DrawPreview reads it to decide between starting and
        /// queuing, and FormClosing reads it to refuse closing.
        /// </summary>
        private volatile bool           m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when DrawPreview is called during a build; any number of such calls collapse into
        /// one rerun. Three slider moves during one build give exactly one extra build.
        /// </summary>
        private volatile bool           m_nIsBackgroundWorkerRunPending;
        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Designer controls must exist first, since InitializeFormContent configures them.
        /// </summary>
        public xformModifierSmooth()
        {
            InitializeComponent();

            InitializeFormContent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Configures control ranges and lists and wires the worker, with handlers blocked so
        /// filling lists and setting ranges cannot write into the local device or start a preview
        /// before Load.
        /// </summary>
        private void InitializeFormContent()
        {
            // Stays the AppStarting cursor until formModifierSmooth_Shown restores the default.
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // Initialize basic class properties.
            //
            // Set the form to be a fixed dialog.
            // Set its startup position to center screen.
            // Make it un-maximizable and un-minimizable.
            // Set its icon from the assigned Winform resource string.
            // Set the accept (Enter) and cancel (Escape) buttons.
            //
            XtraFormx.SetFixedDialogHelpProperties(this);

            // Enter triggers OK and Escape triggers Cancel.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            // Set DialogResult-OK and DialogResult-Cancel respectively.
            //
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Preload controls with predefined data.
            // Initialize various controls values.
            //
            ComboBoxEditx.AddRange(comboBoxEditSmoothStyle, Smooth.SmoothStyleList);
            // The handlers cast SelectedIndex straight to ESmoothStyle and EEdgeStyle, so each
            // list's order must match its enum's values.
            ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothStyle);

            ComboBoxEditx.AddRange(comboBoxEditEdgeStyle, Smooth.EdgeStyleList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditEdgeStyle);

            // Each track position 0 to 9 is used both as the ESmoothSize value and as the
            // SelectedIndex of comboBoxEditSmoothSize, so the two size controls share one index
            // space.
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
            TrackBarControlx.LargeChange(trackBarControlSmoothSize, 1);
            TrackBarControlx.TickFrequency(trackBarControlSmoothSize, 1);

            ComboBoxEditx.AddRange(comboBoxEditSmoothSize, Smooth.SmoothSizeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);

            // Track bar and spin edit use the same 0 to 100 range, so copying either value into
            // the other stays in range.
            TrackBarControlx.MinimumMaximum(trackBarControlStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlStrength, 10);
            TrackBarControlx.TickFrequency(trackBarControlStrength, 10);
            SpinEditx.MinimumMaximum(spinEditStrength, 0m, 100m);
            SpinEditx.FiringModeDefault(spinEditStrength);
            // The handlers cast the spin value to int, which truncates a fraction, so 42.7 becomes
            // 42.
            SpinEditx.MaskNumericDecimal(spinEditStrength);

            // Passes run 1 to 10 on both controls; the large change of 2 is only the page step of
            // the track bar.
            TrackBarControlx.MinimumMaximum(trackBarControlPasses, 1, 10);
            TrackBarControlx.LargeChange(trackBarControlPasses, 2);
            TrackBarControlx.TickFrequency(trackBarControlPasses, 1);
            SpinEditx.MinimumMaximum(spinEditPasses, 1m, 10m);
            SpinEditx.FiringModeDefault(spinEditPasses);
            SpinEditx.MaskNumericDecimal(spinEditPasses);

            // Preview Mode note text.
            //
            labelControlNotePreviewType.Text = Properties.Resources.z_NotePreviewType;

            // Background worker for the UI callback manager.
            //
            m_nIsBackgroundWorkerBusy       = false;
            m_nIsBackgroundWorkerRunPending = false;
            // ProgressChanged only fires because WorkerReportsProgress is set below; Execute
            // receives the worker itself.
            m_backgroundWorker.DoWork                   += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged          += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted       += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress    = true;
            // With no cancellation, a running build can only be waited out, which is why
            // FormClosing refuses to close while busy.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Write-only; must be assigned before the form loads, or Load closes the form.
        /// </summary>
        public SmoothDevice dlgSmoothDevice { set { m_cSmoothDeviceSource = value; } }

        /// <summary>
        /// Write-only; stores the viewport control in m_cViewportControl.
        /// </summary>
        public xUCViewportControl dlgEditorViewportControl { set { m_cViewportControl = value; } }
        #endregion

        #region Form Events

        /// <summary>
        /// Validates the source device, prepares the preview panel from its datamap and colorset,
        /// then copies the source into the local device and shows its values. ResetForm must run
        /// before SetControlsToProperties, or the controls would show the local device's earlier
        /// values.
        /// </summary>
        private void formModifierSmooth_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            if(m_cSmoothDeviceSource == null)
            {
                Close();
                return;
            }
            if(m_cSmoothDeviceSource.Colorset == null)
            {
                Close();
                return;
            }
            if(Datamap.IsNullOrEmpty(m_cSmoothDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // Initialize UCPreviewOpenGLMain using source datamap original
            // Initialize the form appropriately.
            //
            xucPreviewOpenGLMain.Initialize(m_cSmoothDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(false);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            // The threads caption shows the source device's SIMD count and thread count.
            xucPreviewOpenGLMain.SetThreadsCaption(m_cSmoothDeviceSource.SIMDCount, m_cSmoothDeviceSource.ThreadCount);

            // After datamap is set, the control mode must also be explicitly set
            //
            xucPreviewOpenGLMain.PreviewOpenGLPanel.PreviewType = EPreviewType.Crop;
            // OriginalAndModified mode gives the panel a DatamapModified, which
            // backgroundWorker_DoWork fills from the original and then runs the device on.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(EPanelMode.OriginalAndModified,
                                                               EViewMode.Perspective,
                                                               m_cSmoothDeviceSource.Datamap);

            // Set the colorset as well for proper rendering
            //
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cSmoothDeviceSource.Colorset.Name,
                                                                   m_cSmoothDeviceSource.Colorset.IsAutoRange);

            // Initialize form data with source data
            //
            ResetForm();
            // Handlers are still blocked here, so filling the controls starts no preview; the
            // first preview waits for Shown.
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The first build starts only once the form is visible; DrawPreview returns at once if the
        /// panel is not valid.
        /// </summary>
        private void formModifierSmooth_Shown(object sender, EventArgs e)
        {
            DrawPreview();

            // Give focus to the main panel so that hotkeys work immediately
            //
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The close box and OK/Cancel are also disabled during a build; this catches any other
        /// close path, such as a close requested by code.
        /// </summary>
        private void formModifierSmooth_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel closing during background processing
            // Else it will crash material fast change beneath background redraw
            //
            if(m_nIsBackgroundWorkerBusy) e.Cancel = true;
        }

        /// <summary>
        /// The worker is released only after the form has closed, which FormClosing allows only
        /// when no build is running.
        /// </summary>
        private void formModifierSmooth_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        #endregion

        #region Main Buttons - OK / Cancel / Copy / Paste / Reset / Default

        /// <summary>
        /// Re-reads the controls into the local device before copying it to the source. OK is
        /// disabled during a build, so this copy never runs while Execute is working on the local
        /// device.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            GetPropertiesFromControls();

            // Copy local device settings to source device
            //
            m_cSmoothDeviceSource.Copy(m_cSmoothDeviceLocal);
            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary>
        /// Puts the local settings, including unsaved edits, on the clipboard.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cSmoothDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Replaces the local settings from the clipboard, pushes them into the controls with
        /// handlers blocked, then starts a single preview.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cSmoothDeviceLocal.FromClipboard();

            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Discards edits by copying the source into the local device again.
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
        /// Resets only the local device; the source keeps its settings until OK.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cSmoothDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        #endregion

        #region Modifier Controls

        /// <summary>
        /// Each handler below follows one pattern: ignore code-driven changes, block further
        /// events, store the new value in the local device, sync any paired control, and start one
        /// preview.
        /// </summary>
        private void comboBoxEditSmoothStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Use customized SmoothStyle.
            //
            m_cSmoothDeviceLocal.SmoothStyle = (ESmoothStyle) comboBoxEditSmoothStyle.SelectedIndex;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void comboBoxEditEdgeStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Use customized EdgeStyle.
            //
            m_cSmoothDeviceLocal.EdgeStyle = (EEdgeStyle) comboBoxEditEdgeStyle.SelectedIndex;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Dragging the size track to 4 sets SmoothSize to (ESmoothSize)4 and the combo to index 4;
        /// the combo's own handler is blocked, so only one DrawPreview runs.
        /// </summary>
        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Use customized SmoothSize.
            //
            m_cSmoothDeviceLocal.SmoothSize = (ESmoothSize) trackBarControlSmoothSize.Value;
            comboBoxEditSmoothSize.SelectedIndex = trackBarControlSmoothSize.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Mirror of the track bar handler: the combo index becomes both the SmoothSize and the
        /// track position.
        /// </summary>
        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Use customized SmoothSize.
            //
            m_cSmoothDeviceLocal.SmoothSize = (ESmoothSize) comboBoxEditSmoothSize.SelectedIndex;
            trackBarControlSmoothSize.Value = comboBoxEditSmoothSize.SelectedIndex;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Strength goes from the track bar into the device and the spin edit.
        /// </summary>
        private void trackBarControlStrength_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Use customized Strength.
            //
            m_cSmoothDeviceLocal.Strength = trackBarControlStrength.Value;
            spinEditStrength.Value = trackBarControlStrength.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditStrength_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Use customized Strength.
            //
            m_cSmoothDeviceLocal.Strength = (int) spinEditStrength.Value;
            // The spin value is truncated to int before it reaches the device and the track bar,
            // so the two can differ by a fraction.
            trackBarControlStrength.Value = (int) spinEditStrength.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Passes are kept in step the same way as Strength.
        /// </summary>
        private void trackBarControlPasses_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Use customized Passes.
            //
            m_cSmoothDeviceLocal.Passes = trackBarControlPasses.Value;
            spinEditPasses.Value = trackBarControlPasses.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditPasses_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // Use customized Passes.
            //
            m_cSmoothDeviceLocal.Passes = (int) spinEditPasses.Value;
            trackBarControlPasses.Value = (int) spinEditPasses.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        #endregion

        #region HelpRequested

        /// <summary>
        /// Each popup opens at the mouse position; paired controls such as the size track bar and
        /// size combo show the same help text.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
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

        private void comboBoxEditSmoothStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothStyle, Properties.Resources.zFormModifierSmooth_ContextHelp_SmoothStyle, Cursor.Position);
        }

        private void comboBoxEditEdgeStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditEdgeStyle, Properties.Resources.zFormModifierSmooth_ContextHelp_SmoothEdgeStyle, Cursor.Position);
        }

        private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothSize, Properties.Resources.zFormModifierSmooth_ContextHelp_SmoothSize, Cursor.Position);
        }

        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothSize, Properties.Resources.zFormModifierSmooth_ContextHelp_SmoothSize, Cursor.Position);
        }

        private void trackBarControlStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlStrength, Properties.Resources.zFormModifierSmooth_ContextHelp_SmoothStrength, Cursor.Position);
        }

        private void spinEditStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditStrength, Properties.Resources.zFormModifierSmooth_ContextHelp_SmoothStrength, Cursor.Position);
        }

        private void trackBarControlPasses_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlPasses, Properties.Resources.zFormModifierSmooth_ContextHelp_SmoothPasses, Cursor.Position);
        }

        private void spinEditPasses_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditPasses, Properties.Resources.zFormModifierSmooth_ContextHelp_SmoothPasses, Cursor.Position);
        }
        #endregion



        /// <summary>
        /// Overwrites every local setting with the source device's.
        /// </summary>
        private void ResetForm()
        {
            m_cSmoothDeviceLocal.Copy(m_cSmoothDeviceSource);
        }

        /// <summary>
        /// Callers block events first; otherwise each assignment below fires its handler and starts
        /// its own preview. Both size controls take the same SmoothSize value.
        /// </summary>
        private void SetControlsToProperties()
        {
            // Use customized SmoothStyle.
            //
            comboBoxEditSmoothStyle.SelectedIndex = (int) m_cSmoothDeviceLocal.SmoothStyle;
            comboBoxEditEdgeStyle.SelectedIndex = (int) m_cSmoothDeviceLocal.EdgeStyle;
            trackBarControlSmoothSize.Value = (int) m_cSmoothDeviceLocal.SmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int) m_cSmoothDeviceLocal.SmoothSize;
            trackBarControlStrength.Value = m_cSmoothDeviceLocal.Strength;
            spinEditStrength.Value = m_cSmoothDeviceLocal.Strength;
            trackBarControlPasses.Value = m_cSmoothDeviceLocal.Passes;
            spinEditPasses.Value = m_cSmoothDeviceLocal.Passes;
        }

        /// <summary>
        /// Size is read from the combo, and strength and passes from the spin edits; the track bars
        /// are not read, which relies on the handlers keeping each pair in step.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            // Use customized SmoothStyle.
            //
            m_cSmoothDeviceLocal.SmoothStyle = (ESmoothStyle) comboBoxEditSmoothStyle.SelectedIndex;
            m_cSmoothDeviceLocal.EdgeStyle = (EEdgeStyle) comboBoxEditEdgeStyle.SelectedIndex;
            m_cSmoothDeviceLocal.SmoothSize = (ESmoothSize) comboBoxEditSmoothSize.SelectedIndex;
            m_cSmoothDeviceLocal.Strength = (int) spinEditStrength.Value;
            m_cSmoothDeviceLocal.Passes = (int) spinEditPasses.Value;
        }


        /// <summary>
        /// Either starts a build or records that one is wanted. During a build OK, Cancel and the
        /// close box are disabled until backgroundWorker_RunWorkerCompleted restores them.
        /// </summary>
        private void DrawPreview()
        {
            // Insure valid preview panel
            //
            if(!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid) return;

            // Checked on the UI thread because RunWorkerAsync throws if the worker is still
            // running.
            if (!m_nIsBackgroundWorkerBusy)
            {
                // Disable OK and Cancel buttons during background processing
                //
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);

                // Shows the building text and clears the estimate until the completed handler
                // fills in real times.
                xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // Set before RunWorkerAsync so that any DrawPreview call from here on is queued
                // rather than starting a second run.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // If already busy, accumulate DrawPreview() requests
                //
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        #region Background Worker

        /// <summary>
        /// Runs on the worker thread. If AccessLock fails, nothing is built and the false result
        /// stops the completed handler from calling Refresh3D.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if(xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Copy original to modified as a shortcut for areas that will not be modified by device
                //
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    // Execute just fills in modified areas because original has been filled by the copy operation
                    //
                    m_cSmoothDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
                }

                // Unlocked before RenderPreviewData, which is called with the lock released.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                // We need overlay to repaint too
                //
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Shows the percentage reported during Execute.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// The Error check comes first because reading Result throws when the work ended in an
        /// exception; Refresh3D runs only after a successful locked build.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(e.Error == null && (bool) e.Result) xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();

            // The actual time measured on the preview datamap, together with its size and the full
            // source datamap size, gives an estimate for the whole datamap.
            int nTimeActual = m_cSmoothDeviceLocal.ExecuteTime;
            int nTimeWillNotExceed = DateTimex.EstimatedMilliseconds(m_cSmoothDeviceSource.Datamap.Size,
                                                                     xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size,
                                                                     nTimeActual);

            xucPreviewOpenGLMain.SetTimeToBuild(nTimeActual);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nTimeWillNotExceed);

            // Restore OK and Cancel buttons after background processing
            //
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // Reset so the bar is empty between builds.
            progressBarControlBuild.Position = 0;

            // Cleared before the pending check so the DrawPreview below starts a new run instead
            // of queuing itself again.
            m_nIsBackgroundWorkerBusy = false;

            // If any DrawPreview() calls while we were busy, re-start draw
            //
            if(m_nIsBackgroundWorkerRunPending)
            {
                // Cleared before the call, so requests made during the new build set it again and
                // give one further rerun.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        #endregion
    }
}
