using DevExpress.XtraEditors;
using QUAMERA.HMES.Modifier;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace QUAMERA.HMES.Devices.Modifiers
{
    #region Class xformModifierOffset
    internal partial class xformModifierOffset : XtraForm
    {
        #region Private properties

        /// <summary>
        /// The working copy that the controls edit. It is written back to the source only on OK.
        /// </summary>
        private OffsetDevice m_cOffsetDeviceLocal = new OffsetDevice();        // Do NOT delete this member.
        /// <summary>
        /// Supplied by the caller through dlgOffsetDevice before the form loads. The form closes on
        /// load if it is null.
        /// </summary>
        private OffsetDevice m_cOffsetDeviceSource = null;                     // Do NOT delete this member.
        /// <summary>
        /// Used only by the worker thread, and it holds the offsets scaled for the preview.
        /// </summary>
        private OffsetDevice m_cOffsetDevicePreview = new OffsetDevice();      // Do NOT delete this member.
        /// <summary>
        /// Used only to compute the fill value shown in the label.
        /// </summary>
        private Offset m_cOffset = new Offset();                               // Do NOT delete this member.
        /// <summary>
        /// Set while the form updates controls from code, so that ValueChanged handlers return at
        /// once.
        /// </summary>
        private bool m_nDoBlockEvents = false;                                 // Do NOT delete this member.

        // Constants and structures for main processing thread.
        private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl = null;    // Do NOT delete this member.
        /// <summary>
        /// The preview-to-source size ratio, set in Load and read by the worker.
        /// </summary>
        private double m_dPreviewScale = 0.0;                                  // Do NOT delete this member.
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();  // Do NOT delete this member.
        /// <summary>
        /// Written on the UI thread and read by handlers. It is volatile because the worker runs
        /// alongside it.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy = false;               // Do NOT delete this member.
        /// <summary>
        /// Set when a preview is requested during a build, and consumed when that build completes.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending = false;         // Do NOT delete this member.

        #endregion
        #region Class functions (member functions)

        public xformModifierOffset()
        {
            InitializeComponent();
            InitializeFormContent();

        }	// xformModifierOffset

        // Perform necessary initialization of form content.
        private void InitializeFormContent()
        {

            Cursor.Current = Cursors.AppStarting;

            // Enter the form initialization section.
            m_nDoBlockEvents = true;

            // Initialize the form common dialog button operational properties.
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Initialize the controls on the form.

            // Initialize the fill style control.
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFillStyle, Offset.FillStyleList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFillStyle);

            // Initialize the custom fill value to avoid an array overrun exception.
            DevExpressx.SpinEditx.MinimumMaximum(spinEditCustomFillValue,
                (decimal)0.0, (decimal)100.0);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditCustomFillValue);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditCustomFillValue);

            // Initialize the background worker controls.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // Handlers are attached once, here. The worker reports no progress and cannot be
            // cancelled, which is why closing must wait for the build to finish.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Exit the form initialization section.
            m_nDoBlockEvents = false;

        }   // InitializeFormContent

        // Clone the given modifier.
        public OffsetDevice dlgOffsetDevice
        {

            // Holds a reference to the caller's device, not a copy. OK writes into this same
            // object.
            set
            {
                m_cOffsetDeviceSource = value;

            }   // set

        }   // dlgOffsetDevice

        // Clone the given editor viewport control.
        public QUAMERA.HMES.Editor.Viewport.xUCViewportControl dlgEditorViewportControl
        {

            // Stored as a reference.
            set
            {
                m_cViewportControl = value;

            }   // set

        }   // dlgEditorViewportControl

        private void formModifierOffset_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;


            // Enter the form initialization section.
            m_nDoBlockEvents = true;

            // Validate the initialization variables.
            if (m_cOffsetDeviceSource == null)
            {
                Close();
                return;
            }

            if ((m_cOffsetDeviceSource.Colorset == null))
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cOffsetDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // Initialize the controls on the form.

            // Initialize the map dimensions.
            int nHalfWidth = m_cOffsetDeviceSource.Datamap.Width;
            int nHalfLength = m_cOffsetDeviceSource.Datamap.Length;

            // Initialize the X shift range controls.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlXOffset,
                -nHalfWidth, nHalfWidth);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlXOffset);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlXOffset);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditXOffset,
                -nHalfWidth, nHalfWidth);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditXOffset);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditXOffset);

            // Initialize the Y shift range controls.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlYOffset,
                -nHalfLength, nHalfLength);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlYOffset);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlYOffset);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditYOffset,
                -nHalfLength, nHalfLength);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditYOffset);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditYOffset);

            // Create the preview panel.
            xucPreviewOpenGLMain.Initialize(m_cOffsetDeviceSource.Datamap);

            // Enable panel view mode selection of perspective and plan views.
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);

            // Do NOT display preview altitude panel so that original and modified
            // datamap panes are the same as the datamap world coordinate box.
            xucPreviewOpenGLMain.DoShowAltitudePanel(false);

            // Display the source button so that the user can update the source.
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);

            // Display the number of processors and threads on the device.
            xucPreviewOpenGLMain.SetThreadsCaption(m_cOffsetDeviceSource.SIMDCount, m_cOffsetDeviceSource.ThreadCount);

            // Update the preview controls.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(
                QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
                QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective,
                m_cOffsetDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(
                m_cOffsetDeviceSource.Colorset.Name,
                m_cOffsetDeviceSource.Colorset.IsAutoRange);

            // Calculate the modified original datamap size to actual datamap size ratio.
            m_dPreviewScale =
                (double)xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width /
                (double)m_cOffsetDeviceSource.Datamap.Width;

            // Seed the local device from the source before pushing its values into the controls.
            // The block flag suppresses the resulting ValueChanged events.
            ResetForm();
            SetControlsToProperties();

            // Exit the form initialization section.
            m_nDoBlockEvents = false;

        }   // formModifierOffset_Load

        /// <summary>
        /// The first preview is built on Shown rather than Load so that the panel is valid and
        /// visible. DrawPreview returns early if the panel is not valid.
        /// </summary>
        private void formModifierOffset_Shown(object sender, EventArgs e)
        {
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            Cursor.Current = Cursors.Default;

        }   // formModifierOffset_Shown

        /// <summary>
        /// This is a second guard alongside the disabled buttons. Any close request made while a
        /// build is running is refused, so the worker is never disposed under a running build.
        /// </summary>
        private void formModifierOffset_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prevent form closing if the background drawing in progress.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }   // formModifierOffset_FormClosing

        private void formModifierOffset_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The worker is disposed only here, after FormClosing has refused every close made
            // during a build.
            m_backgroundWorker.Dispose();

        }   // formModifierOffset_FormClosed

        /// <summary>
        /// The source device changes only here. Cancel and the close box leave it untouched because
        /// all edits go to the local copy.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Set return values and close modal form.
            GetPropertiesFromControls();
            // Copy is called on the source, which takes the values from the local device.
            m_cOffsetDeviceSource.Copy(m_cOffsetDeviceLocal);
            this.DialogResult = DialogResult.OK;
            Close();

        }   // simpleButtonOK_Click

        /// <summary>
        /// Copies the local settings, not the scaled preview device.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Copy the preview modifier to the clipboard.
            m_cOffsetDeviceLocal.ToClipboard();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // simpleButtonCopy_Click

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Retrieve from the clipboard and update the preview modifier.
            m_cOffsetDeviceLocal.FromClipboard();

            SetControlsToProperties();
            DrawPreview();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // simpleButtonPaste_Click

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Reset the form.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // simpleButtonReset_Click

        /// <summary>
        /// Default discards the source values, whereas Reset restores them.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Restore the local offset values to their defaults.
            m_cOffsetDeviceLocal.Default();
            SetControlsToProperties();

            // Update the offset preview control.
            DrawPreview();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // simpleButtonDefault_Click

        /// <summary>
        /// Resets the local value and both controls, then rebuilds the preview.
        /// </summary>
        private void simpleButtonZeroX_Click(object sender, EventArgs e)
        {
            m_cOffsetDeviceLocal.XOffset = 0;
            spinEditXOffset.Value = 0;
            trackBarControlXOffset.Value = 0;
            DrawPreview();

        }   // simpleButtonZeroX_Click

        private void simpleButtonZeroY_Click(object sender, EventArgs e)
        {
            m_cOffsetDeviceLocal.YOffset = 0;
            spinEditYOffset.Value = 0;
            trackBarControlYOffset.Value = 0;
            DrawPreview();

        }   // simpleButtonZeroY_Click

        /// <summary>
        /// The block flag is set while this handler mirrors the value into the paired control.
        /// Without it the track bar's ValueChanged would fire back into this handler and trigger a
        /// second preview build. The flag also stops events raised during initialization and
        /// programmatic updates.
        /// </summary>
        private void spinEditXOffset_ValueChanged(object sender, EventArgs e)
        {
            // Check for trial run; to prevent form initialization from executing.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Update the form controls and preview.
            m_cOffsetDeviceLocal.XOffset = (int)spinEditXOffset.Value;
            // The spin edit and track bar share the same range from Load, so mirroring the value
            // cannot fall out of range.
            trackBarControlXOffset.Value = (int)spinEditXOffset.Value;
            DrawPreview();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // spinEditXOffset_ValueChanged

        private void trackBarControlXOffset_ValueChanged(object sender, EventArgs e)
        {
            // Check for trial run; to prevent form initialization from executing.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Update the form controls and preview.
            m_cOffsetDeviceLocal.XOffset = trackBarControlXOffset.Value;
            spinEditXOffset.Value = trackBarControlXOffset.Value;
            DrawPreview();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // trackBarControlXOffset_ValueChanged

        private void spinEditYOffset_ValueChanged(object sender, EventArgs e)
        {
            // Check for trial run; to prevent form initialization from executing.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Update the form controls and preview.
            m_cOffsetDeviceLocal.YOffset = (int)spinEditYOffset.Value;
            trackBarControlYOffset.Value = (int)spinEditYOffset.Value;
            DrawPreview();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // spinEditYOffset_ValueChanged

        private void trackBarControlYOffset_ValueChanged(object sender, EventArgs e)
        {
            // Check for trial run; to prevent form initialization from executing.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Update the form controls and preview.
            m_cOffsetDeviceLocal.YOffset = trackBarControlYOffset.Value;
            spinEditYOffset.Value = trackBarControlYOffset.Value;
            DrawPreview();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // trackBarControlYOffset_ValueChanged

        private void comboBoxEditFillStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Check for trial run; to prevent form initialization from executing.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Update the form controls and preview.
            m_cOffsetDeviceLocal.FillStyle = (Offset.EFillStyle)comboBoxEditFillStyle.SelectedIndex;
            ShowFillValue();
            DrawPreview();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // comboBoxEditFillStyle_SelectedIndexChanged

        private void spinEditCustomFillValue_ValueChanged(object sender, EventArgs e)
        {
            // Check for trial run; to prevent form initialization from executing.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Enter the form busy section.
            m_nDoBlockEvents = true;

            // Update the form controls and preview.
            m_cOffsetDeviceLocal.CustomFillValue = (float)spinEditCustomFillValue.Value;
            ShowFillValue();
            DrawPreview();

            // Exit the form busy section.
            m_nDoBlockEvents = false;

        }   // spinEditCustomFillValue_ValueChanged

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK,
                QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);

        }   // simpleButtonOK_HelpRequested

        private void buttonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel,
                QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);

        }   // buttonCancel_HelpRequested

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy,
                QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);

        }   // simpleButtonCopy_HelpRequested

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste,
                QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);

        }   // simpleButtonPaste_HelpRequested

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset,
                QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);

        }   // simpleButtonReset_HelpRequested

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault,
                QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);

        }   // simpleButtonDefault_HelpRequested

        private void spinEditXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditXOffset,
                QUAMERA.HMES.Properties.Resources.zFormModifierOffset_ContextHelp_XOffset, Cursor.Position);

        }   // spinEditXOffset_HelpRequested

        private void trackBarControlXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlXOffset,
                QUAMERA.HMES.Properties.Resources.zFormModifierOffset_ContextHelp_XOffset, Cursor.Position);

        }   // trackBarControlXOffset_HelpRequested

        private void spinEditYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditYOffset,
                QUAMERA.HMES.Properties.Resources.zFormModifierOffset_ContextHelp_YOffset, Cursor.Position);

        }   // spinEditYOffset_HelpRequested

        private void trackBarControlYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlYOffset,
                QUAMERA.HMES.Properties.Resources.zFormModifierOffset_ContextHelp_YOffset, Cursor.Position);

        }   // trackBarControlYOffset_HelpRequested

        private void comboBoxEditFillStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditFillStyle,
                QUAMERA.HMES.Properties.Resources.zFormModifierOffset_ContextHelp_FillStyle, Cursor.Position);
        }   // comboBoxEditFillStyle_HelpRequested

        private void spinEditCustomFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditCustomFillValue,
                QUAMERA.HMES.Properties.Resources.zFormModifierOffset_ContextHelp_CustomFillValue, Cursor.Position);

        }   // spinEditCustomFillValue_HelpRequested

        // Update the form controls and preview to the given properties.
        private void ResetForm()
        {
            // Copies the source settings into the local device and does not touch the controls.
            m_cOffsetDeviceLocal.Copy(m_cOffsetDeviceSource);

        }   // ResetForm

        // Update the form controls to the given properties.
        private void SetControlsToProperties()
        {
            spinEditXOffset.Value = m_cOffsetDeviceLocal.XOffset;
            trackBarControlXOffset.Value = m_cOffsetDeviceLocal.XOffset;
            spinEditYOffset.Value = m_cOffsetDeviceLocal.YOffset;
            trackBarControlYOffset.Value = m_cOffsetDeviceLocal.YOffset;
            // The combo index is cast straight to and from the fill style enum, so the list order
            // from Offset.FillStyleList must match the enum order.
            comboBoxEditFillStyle.SelectedIndex = (int)m_cOffsetDeviceLocal.FillStyle;
            spinEditCustomFillValue.Value = (decimal)m_cOffsetDeviceLocal.CustomFillValue;
            ShowFillValue();

        }   // SetControlsToProperties

        // Update the properties to the given form controls.
        private void GetPropertiesFromControls()
        {
            // Reads the spin edits, not the track bars, because both are kept equal by the
            // ValueChanged handlers.
            m_cOffsetDeviceLocal.XOffset = (int)spinEditXOffset.Value;
            m_cOffsetDeviceLocal.YOffset = (int)spinEditYOffset.Value;
            m_cOffsetDeviceLocal.FillStyle = (Offset.EFillStyle)comboBoxEditFillStyle.SelectedIndex;
            m_cOffsetDeviceLocal.CustomFillValue = (float)spinEditCustomFillValue.Value;

        }   // GetPropertiesFromControls

        // Update the fill value label to the fill style value.
        private void ShowFillValue()
        {
            // Update the formatting label.
            labelControlFillValue.Text =
                Settings.Preferences.AccuracyDecimalPlacesFormatValue(
                m_cOffset.GetFillStyleFillValue(m_cOffsetDeviceSource.Datamap,
                m_cOffsetDeviceLocal.FillStyle,
                m_cOffsetDeviceLocal.CustomFillValue)
                );

            // Update the fill value label state.
            switch (m_cOffsetDeviceLocal.FillStyle)
            {
                case Offset.EFillStyle.Center:
                case Offset.EFillStyle.Maximum:
                case Offset.EFillStyle.Minimum:
                case Offset.EFillStyle.Custom:
                    labelControlFillValue.Enabled = false;
                    break;
                default:
                    labelControlFillValue.Enabled = true;
                    break;
            }

        }   // ShowFillValue

        private void DrawPreview()
        {

            // Check if preview control is initialized.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            {
                return;
            }

            // Start a background build unless one is already running.
            if (!m_nIsBackgroundWorkerBusy)
            {
                // Prevent exit until busy state exits; so that there are no objects references.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                WinForms.FormCloseButton.Enable(this, false);

                // Update the elapsed time control.
                xucPreviewOpenGLMain.SetTimeToBuild(QUAMERA.HMES.Properties.Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // Build new OpenGL display lists.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Request second background thread after the first finishes.
                m_nIsBackgroundWorkerRunPending = true;
            }

        }   // DrawPreview

        /// <summary>
        /// Runs on the worker thread, so it touches only the preview panel and the preview device,
        /// never the form's controls. A false result means the panel's access lock was busy and
        /// nothing was built, so the completion handler skips the 3D refresh.
        /// </summary>
        private void backgroundWorker_DoWork(Object sender, DoWorkEventArgs e)
        {

            // Copy the original preview datamap.
            // Since the datamap lock was not free, there is no run result.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                e.Result = false;
                return;
            }
            // The modifier runs only when the original-to-modified copy succeeds. Rendering still
            // follows, so a failed copy redraws whatever the modified map already holds.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
            {

                // Execute the current modifier on the preview datamap.
                m_cOffsetDevicePreview.Copy(m_cOffsetDeviceLocal);
                // The preview datamap is a scaled copy, so the shift is scaled to match. For
                // example, a 1024-wide source with a 256-wide preview gives a scale of 0.25, and
                // an X offset of 100 becomes 25 preview cells.
                m_cOffsetDevicePreview.XOffset =
                    Numberx.DoubleToInt32(m_cOffsetDeviceLocal.XOffset * m_dPreviewScale);
                m_cOffsetDevicePreview.YOffset =
                    Numberx.DoubleToInt32(m_cOffsetDeviceLocal.YOffset * m_dPreviewScale);
                m_cOffsetDevicePreview.Execute(
                    xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);

            }

            // Release the exclusive datamap access lock.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

            // Generate new OpenGL graphic images in display lists.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

            // Since the datamap lock was free, above tasks are complete, and the main thread
            // must complete the preview.
            e.Result = true;

        }   // backgroundWorker_DoWork

        /// <summary>
        /// Runs on the UI thread once DoWork returns. It always re-enables OK, Cancel and the close
        /// box, then clears the busy flag before checking for a pending request, so the DrawPreview
        /// call below can start a new build.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {

            // Update the preview image.
            // In rare cases, the datamap lock is in use, and the preview must not proceed.
            if (e.Error == null && (bool)e.Result == true)
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // Make operative buttons accessible on form.
            // Since both preview and source start execution simultaneously update the
            // estimated time from the preview.
            int nElapsedTimeMsecs = m_cOffsetDevicePreview.ExecuteTime;
            int nEstimatedTimeMsecs =
                DateTimex.EstimatedMilliseconds(
                m_cOffsetDeviceSource.Datamap.Size,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size,
                nElapsedTimeMsecs);

            xucPreviewOpenGLMain.SetTimeToBuild(nElapsedTimeMsecs);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTimeMsecs);
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            WinForms.FormCloseButton.Enable(this, true);

            // Note that the background run is no longer busy.
            m_nIsBackgroundWorkerBusy = false;
            // Requests that arrived during a build collapse into one rerun, which uses the latest
            // settings rather than replaying each change.
            if (m_nIsBackgroundWorkerRunPending)
            {

                // Draw another background view now that the preview datamap is available.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();

            }

        }   // backgroundWorker_RunWorkerCompleted

        /// <summary>
        /// Turns off the base form's advanced title painting.
        /// </summary>
        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }

        #endregion

    }
    #endregion

}
