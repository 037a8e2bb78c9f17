/*
 * Implements a modal dialog that edits the settings of a StratifyDevice and previews the result on
 * a background thread before the user accepts it. The caller assigns the device through
 * dlgStratifyDevice, and Load copies it into a local working device. Every track bar, spin edit
 * and button writes into that local device only, then calls DrawPreview. DrawPreview runs the
 * local device's Execute on the preview panel's modified datamap through a single
 * BackgroundWorker, and two volatile flags collapse overlapping requests into one follow-up run.
 * Only OK copies the local settings back into the caller's device, so Cancel or closing the window
 * leaves the caller's device untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
  /// <summary>
  /// The window is laid out with paired track bar and spin edit controls for each integer setting;
  /// the two controls of a pair are kept equal by their ValueChanged handlers.
  /// </summary>
  internal class xformModifierStratify : DevExpress.XtraEditors.XtraForm
  {
    #region Members

    /// <summary>
    /// The caller's device, supplied through dlgStratifyDevice before Load runs; it is only written
    /// in simpleButtonOK_Click.
    /// </summary>
    private StratifyDevice            m_cStratifyDeviceSource = null;
    /// <summary>
    /// The working copy that the controls edit and the preview executes; it is filled from the
    /// source in ResetForm.
    /// </summary>
    private StratifyDevice            m_cStratifyDeviceLocal  = new StratifyDevice();

    /// <summary>
    /// Source of new seeds for the Random button; Next() returns a non-negative int below
    /// int.MaxValue, which fits within the 0..int.MaxValue range of spinEditRandom.
    /// </summary>
    private Random                    m_cRandom               = new System.Random();

    /// <summary>
    /// While true, every ValueChanged handler returns at once, so programmatic control updates
    /// neither recurse between paired controls nor start extra preview runs.
    /// </summary>
    private bool                      m_nDoBlockEvents;
    private xUCViewportControl        m_cViewportControl;

    /// <summary>
    /// The one worker that runs all previews; it is never cancelled and is disposed in FormClosed.
    /// </summary>
    private BackgroundWorker          m_backgroundWorker    = new BackgroundWorker();
    /// <summary>
    /// True from RunWorkerAsync until RunWorkerCompleted finishes its cleanup; it gates DrawPreview
    /// and FormClosing.
    /// </summary>
    private volatile bool             m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Records that a preview was requested while a run was busy; a single bool, so any number of
    /// requests made during one run produce exactly one rerun afterwards.
    /// </summary>
    private volatile bool             m_nIsBackgroundWorkerRunPending;

    #endregion

    /// <summary>
    /// Constructor
    /// </summary>
    public xformModifierStratify()
    {
      // The designer controls must exist before InitializeFormContent sets their ranges and hooks
      // the worker.
      InitializeComponent();

      // Events are blocked during setup because setting control ranges can raise ValueChanged
      // before the local device holds real values.
      InitializeFormContent();
    }

    /// <summary>
    /// Set the dialog properties used by this dialog.
    /// </summary>
    private void InitializeFormContent()
    {
      // Cursor
      Cursor.Current  = Cursors.AppStarting;

      // Prevent events
      m_nDoBlockEvents                                  = true;

      // Set the dialog button properties
      this                .SetFixedDialogHelpProperties();
      this                .SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
      simpleButtonOK      .DialogResult(simpleButtonCancel);

      // Set the trackBarControl properties
      trackBarControlCount            .MinimumMaximum(50, 1000);
      trackBarControlCount            .LargeChange();
      trackBarControlCount            .TickFrequency();

      // Set the spinEdit properties
      spinEditCount                   .MinimumMaximum(50, 1000);
      spinEditCount                   .FiringModeDelay();
      spinEditCount                   .MaskNumericDecimal();

      // Set the trackBarControl properties
      trackBarControlDepth            .MinimumMaximum(0, 10);
      trackBarControlDepth            .LargeChange();
      trackBarControlDepth            .TickFrequency();

      // Set the spinEdit properties
      spinEditDepth                   .MinimumMaximum(0, 10);
      spinEditDepth                   .FiringModeDelay();
      spinEditDepth                   .MaskNumericDecimal();

      // Set the trackBarControl properties
      trackBarControlDistance         .MinimumMaximum(1, 20);
      trackBarControlDistance         .LargeChange();
      trackBarControlDistance         .TickFrequency();

      // Set the spinEdit properties
      spinEditDistance                .MinimumMaximum(1, 20);
      spinEditDistance                .FiringModeDefault();
      spinEditDistance                .MaskNumericDecimal();

      // Set the spinEdit properties
      spinEditRandom                  .MinimumMaximum(0, int.MaxValue);
      spinEditRandom                  .FiringModeDefault();
      spinEditRandom                  .MaskNumericDecimal();

      // Set the trackBarControl properties
      trackBarControlSmooth           .MinimumMaximum(0, 100);
      trackBarControlSmooth           .LargeChange();
      trackBarControlSmooth           .TickFrequency();

      // Set the spinEdit properties
      spinEditSmooth                  .MinimumMaximum(0, 100);
      spinEditSmooth                  .FiringModeDefault();
      spinEditSmooth                  .MaskNumericDecimal();

      // Set the preview note
      labelControlNotePreviewType     .Text = Properties.Resources.z_NotePreviewType;

      // Initialize the backgroundWorker
      m_nIsBackgroundWorkerBusy       = false;
      m_nIsBackgroundWorkerRunPending = false;

      m_backgroundWorker              .DoWork                 += new DoWorkEventHandler(backgroundWorker_DoWork);
      m_backgroundWorker              .ProgressChanged        += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
      m_backgroundWorker              .RunWorkerCompleted     += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
      // Execute receives the worker and reports through it; without this setting ReportProgress
      // would throw InvalidOperationException.
      m_backgroundWorker              .WorkerReportsProgress  = true;
      // Runs cannot be cancelled, so each run always completes, and FormClosing waits for it by
      // refusing to close.
      m_backgroundWorker              .WorkerSupportsCancellation = false;
         
      // Allow events
      m_nDoBlockEvents                = false;
    }

    /// <summary>
    /// Set the dlg StratifyDevice property
    /// </summary>
    public StratifyDevice dlgStratifyDevice
    {
      // Must be assigned before the form loads; Load closes the form if it is still null.
      set
      {
        // Store the properties
        m_cStratifyDeviceSource = value;
      }
    }

    /// <summary>
    /// Set the dlg EditorViewportControl property
    /// </summary>
    public xUCViewportControl dlgEditorViewportControl
    {
      set 
      { 
        m_cViewportControl = value;
      }
    }

    /// <summary>
    /// Event handler 'Form Load'
    /// </summary>
    private void xformModifierStratify_Load(object sender, EventArgs e)
    {
      // Cursor
      Cursor.Current = Cursors.AppStarting;

      // Prevent events
      m_nDoBlockEvents = true;

      // Check for validity
      if (m_cStratifyDeviceSource        == null)
      { Close(); return; }
      // Colorset is dereferenced in SelectColorset below, so a missing one closes the dialog
      // instead of throwing. The early Close leaves events blocked, which is harmless because the
      // form is closing.
      if (m_cStratifyDeviceSource.Colorset== null)
      { Close(); return; }
      // An empty datamap leaves nothing to preview or modify.
      if (Datamap.IsNullOrEmpty(m_cStratifyDeviceSource.Datamap)) 
      { Close(); return; }

      // Initialize the derived previewOpenGL
      xucPreviewOpenGLMain.Initialize               (m_cStratifyDeviceSource.Datamap);
      xucPreviewOpenGLMain.SetSupportedViewModes    (true, true, true);
      xucPreviewOpenGLMain.DoShowAltitudePanel      (false);
      xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
      xucPreviewOpenGLMain.SetThreadsCaption        (m_cStratifyDeviceSource.SIMDCount, m_cStratifyDeviceSource.ThreadCount);

      // Initialize the cropped preview
      xucPreviewOpenGLMain.PreviewOpenGLPanel.PreviewType = PreviewOpenGLPanel.EPreviewType.Crop;
      // The panel gets the source datamap here; the worker later reads DatamapModified from this
      // same panel. This setup must finish before Shown calls DrawPreview, or IsValid stops the
      // preview.
      xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize  (PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cStratifyDeviceSource.Datamap);
      xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cStratifyDeviceSource.Colorset.Name, m_cStratifyDeviceSource.Colorset.IsAutoRange);

      // Initialize the local properties
      ResetForm();

      // Update the controls on basis of the local properties
      SetControlsToProperties();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'Form Shown'
    /// </summary>
    private void xformModifierStratify_Shown(object sender, EventArgs e)
    {
      // Update the preview
      DrawPreview();

      // Set the focus to the preview control
      xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
      // The first preview runs asynchronously, so the cursor resets while the build is still in
      // progress and the progress bar shows the rest.
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Handle the form closing event.
    /// </summary>
    private void xformModifierStratify_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Check for busy
      if (m_nIsBackgroundWorkerBusy)
      {
        // Closing is refused while the worker is running, because DoWork still uses the preview
        // panel and FormClosed would dispose the worker under it. This also covers closes that do
        // not come from the disabled OK and Cancel buttons.
        e.Cancel = true;
        return;
      }
    }

    /// <summary>
    /// Handle the form closed event.
    /// </summary>
    private void xformModifierStratify_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Release the backgroundworker
      m_backgroundWorker.Dispose();
    }

    /// <summary>
    /// Event handler 'simpleButtonOK Click'
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      // Prevent events
      m_nDoBlockEvents = true;

      // Update the local properties 
      GetPropertiesFromControls();

      // Copy the local properties to the dialog properties
      m_cStratifyDeviceSource.Copy(m_cStratifyDeviceLocal);

      // Close the form
      DialogResult = DialogResult.OK;
      // OK is disabled during a run, so FormClosing is not expected to veto this close. Events
      // stay blocked because the form is closing.
      Close();
    }

    /// <summary>
    /// Event handler 'simpleButtonCopy_Click'
    /// </summary>
    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
      // Prevent events
      m_nDoBlockEvents = true;

      // Send the properties to the clipboard
      m_cStratifyDeviceLocal.ToClipboard();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'simpleButtonPaste_Click'
    /// </summary>
    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
      // Prevent events
      m_nDoBlockEvents = true;

      // Get the properties from the clipboard
      m_cStratifyDeviceLocal.FromClipboard();

      // Update the controls on basis of the local properties
      SetControlsToProperties();

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'simpleButtonReset_Click'
    /// </summary>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
      // Prevent events
      m_nDoBlockEvents = true;

      // Reset the local properties
      ResetForm();

      // Update the controls on basis of the local properties
      SetControlsToProperties();

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'simpleButtonDefault_Click'
    /// </summary>
    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
      // Prevent events
      m_nDoBlockEvents = true;

      // Reset the local properties
      m_cStratifyDeviceLocal.Default();

      // Update the controls on basis of the local properties
      SetControlsToProperties();

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'trackBarControlCount ValueChanged'
    /// </summary>
    private void trackBarControlCount_ValueChanged(object sender, EventArgs e)
    {
      // This pattern repeats in each paired handler. For example, dragging the Count bar to 200
      // sets StratusCount to 200 and then sets spinEditCount to 200. The spin edit's own handler
      // sees the flag and returns, so exactly one DrawPreview runs.
      if (m_nDoBlockEvents) { return; }
      m_nDoBlockEvents = true;
      
      // Modify the derived property
      m_cStratifyDeviceLocal.StratusCount = trackBarControlCount.Value;

      // Derive the controls from the properties
      spinEditCount.Value = trackBarControlCount.Value;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'spinEditCount ValueChanged'
    /// </summary>
    private void spinEditCount_ValueChanged(object sender, EventArgs e)
    {
      // The cast truncates the spin edit's decimal; the decimal mask keeps it whole, and its range
      // of 50 to 1000 matches the track bar.
      if (m_nDoBlockEvents) { return; }
      m_nDoBlockEvents = true;
      
      // Modify the derived property
      m_cStratifyDeviceLocal.StratusCount = (int)spinEditCount.Value;

      // Derive the controls from the properties
      trackBarControlCount.Value = (int)spinEditCount.Value;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'trackBarControlDepth ValueChanged'
    /// </summary>
    private void trackBarControlDepth_ValueChanged(object sender, EventArgs e)
    {
      // Depth is limited to 0..10 on both controls, so the value copied to the partner control is
      // always in range.
      if (m_nDoBlockEvents) { return; }
      m_nDoBlockEvents = true;
      
      // Modify the derived property
      m_cStratifyDeviceLocal.StratusDepth = trackBarControlDepth.Value;

      // Derive the controls from the properties
      spinEditDepth.Value = trackBarControlDepth.Value;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'spinEditDepth ValueChanged'
    /// </summary>
    private void spinEditDepth_ValueChanged(object sender, EventArgs e)
    {
      // Mirrors trackBarControlDepth_ValueChanged with the roles of the two controls swapped.
      if (m_nDoBlockEvents) { return; }
      m_nDoBlockEvents = true;

      // Modify the derived property
      m_cStratifyDeviceLocal.StratusDepth = (int)spinEditDepth.Value;

      // Derive the controls from the properties
      trackBarControlDepth.Value = (int)spinEditDepth.Value;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'trackBarControlDistance ValueChanged'
    /// </summary>
    private void trackBarControlDistance_ValueChanged(object sender, EventArgs e)
    {
      // Distance is limited to 1..20 on both controls.
      if (m_nDoBlockEvents) { return; }
      m_nDoBlockEvents = true;
      
      // Modify the derived property
      m_cStratifyDeviceLocal.StratusDistance = trackBarControlDistance.Value;

      // Derive the controls from the properties
      spinEditDistance.Value = trackBarControlDistance.Value;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'spinEditDistance ValueChanged'
    /// </summary>
    private void spinEditDistance_ValueChanged(object sender, EventArgs e)
    {
      // Mirrors trackBarControlDistance_ValueChanged with the roles of the two controls swapped.
      if (m_nDoBlockEvents) { return; }
      m_nDoBlockEvents = true;

      // Modify the derived property
      m_cStratifyDeviceLocal.StratusDistance = (int)spinEditDistance.Value;

      // Derive the controls from the properties
      trackBarControlDistance.Value = (int)spinEditDistance.Value;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'spinEditRandom ValueChanged'
    /// </summary>
    private void spinEditRandom_ValueChanged(object sender, EventArgs e)
    {
      // The seed has no track bar partner, so only the device is updated. The cast cannot overflow
      // because the spin edit's maximum is int.MaxValue.
      if (m_nDoBlockEvents) { return; }
      m_nDoBlockEvents = true;

      // Modify the derived property
      m_cStratifyDeviceLocal.RandomSeed = (int)spinEditRandom.Value;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'simpleButtonRandom_Click'
    /// </summary>
    private void simpleButtonRandom_Click(object sender, EventArgs e)
    {
      // Prevent events
      m_nDoBlockEvents = true;

      // Get the random
      m_cStratifyDeviceLocal.RandomSeed = m_cRandom.Next();

      // Derive the controls from the properties
      spinEditRandom.Value = m_cStratifyDeviceLocal.RandomSeed;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'trackBarControlSmooth ValueChanged'
    /// </summary>
    private void trackBarControlSmooth_ValueChanged(object sender, EventArgs e)
    {
      // Smoothing is limited to 0..100 on both controls.
      if (m_nDoBlockEvents) { return; }
      m_nDoBlockEvents = true;
      
      // Modify the derived property
      m_cStratifyDeviceLocal.Smoothing = trackBarControlSmooth.Value;

      // Derive the controls from the properties
      spinEditSmooth.Value = trackBarControlSmooth.Value;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'spinEditSmooth ValueChanged'
    /// </summary>
    private void spinEditSmooth_ValueChanged(object sender, EventArgs e)
    {
      // Mirrors trackBarControlSmooth_ValueChanged with the roles of the two controls swapped.
      if (m_nDoBlockEvents) { return; }
      m_nDoBlockEvents = true;

      // Modify the derived property
      m_cStratifyDeviceLocal.Smoothing = (int)spinEditSmooth.Value;

      // Derive the controls from the properties
      trackBarControlSmooth.Value = (int)spinEditSmooth.Value;

      // Update the preview
      DrawPreview();

      // Allow events
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)     {
      // Each help handler shows a resource string as a popup next to the mouse pointer, anchored
      // to the control that raised the help request.
      Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void trackBarControlCount_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlCount, Properties.Resources.zFormModifierBlur_ContextHelp_BlurRadius, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void spinEditCount_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditCount, Properties.Resources.zFormModifierBlur_ContextHelp_BlurRadius, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void trackBarControlDepth_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlDepth, Properties.Resources.zFormModifierBlur_ContextHelp_BlurStrength, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void spinEditDepth_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditDepth, Properties.Resources.zFormModifierBlur_ContextHelp_BlurStrength, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void trackBarControlDistance_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlDistance, Properties.Resources.zFormModifierBlur_ContextHelp_BlurPasses, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void spinEditDistance_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditDistance, Properties.Resources.zFormModifierBlur_ContextHelp_BlurPasses, Cursor.Position); }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void spinEditRandom_HelpRequested(object sender, HelpEventArgs hlpevent) {
    }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent) {
    }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void trackBarControlSmooth_HelpRequested(object sender, HelpEventArgs hlpevent) {
    }

    /// <summary>
    /// Event handler 'ContextHelp'
    /// </summary>
    private void spinEditSmooth_HelpRequested(object sender, HelpEventArgs hlpevent) {
    }

    /// <summary>
    /// Reset the form.
    /// </summary>
    private void ResetForm()
    {
      // Copy(x) takes its values from x, as in simpleButtonOK_Click. Reset therefore restores the
      // values the dialog opened with, while Default restores the device's own defaults.
      m_cStratifyDeviceLocal.Copy(m_cStratifyDeviceSource);
    }

    /// <summary>
    /// Update the controls on basis of the local properties.
    /// </summary>
    private void SetControlsToProperties()
    {
      // Derive the controls from the properties
      trackBarControlCount.Value     = m_cStratifyDeviceLocal.StratusCount;
      // Callers block events first, so these nine assignments neither echo between partner
      // controls nor start nine previews; the caller then draws one preview itself.
      spinEditCount       .Value     = m_cStratifyDeviceLocal.StratusCount;
      trackBarControlDepth.Value     = m_cStratifyDeviceLocal.StratusDepth;
      spinEditDepth       .Value     = m_cStratifyDeviceLocal.StratusDepth;
      trackBarControlDistance.Value  = m_cStratifyDeviceLocal.StratusDistance;
      spinEditDistance    .Value     = m_cStratifyDeviceLocal.StratusDistance;
      spinEditRandom      .Value     = m_cStratifyDeviceLocal.RandomSeed;
      trackBarControlSmooth.Value    = m_cStratifyDeviceLocal.Smoothing;
      spinEditSmooth      .Value     = m_cStratifyDeviceLocal.Smoothing;
    }

    /// <summary>
    /// Update the local properties with the contol settings.
    /// </summary>
    private void GetPropertiesFromControls()
    {
      // Modify the derived properties
      m_cStratifyDeviceLocal.StratusCount   = (int)spinEditCount    .Value;
      // The spin edits are treated as the source of truth. Because the handlers keep each pair
      // equal, reading the track bars would give the same values.
      m_cStratifyDeviceLocal.StratusDepth   = (int)spinEditDepth    .Value;
      m_cStratifyDeviceLocal.StratusDistance= (int)spinEditDistance .Value;
      m_cStratifyDeviceLocal.RandomSeed     = (int)spinEditRandom   .Value;
      m_cStratifyDeviceLocal.Smoothing      = (int)spinEditSmooth   .Value;
    }

    /// <summary>
    /// Start the preview drawing on a background worker.
    /// </summary>
    private void DrawPreview()
    {
      // Check the preconditions
      if (! xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid) { return; }

      // Check if capable to draw the preview
      if (! m_nIsBackgroundWorkerBusy)
      {
        // Disable buttons
        simpleButtonOK    .Enabled  = false;
        simpleButtonCancel.Enabled  = false;
        FormCloseButton   .Enable(this, false);

        // Estimated time
        xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

        // Start the preview drawing on a background worker
        m_nIsBackgroundWorkerBusy = true;
        // The busy flag is set before RunWorkerAsync so that a DrawPreview arriving during the run
        // is routed to the pending branch. Calling RunWorkerAsync on a busy worker would throw
        // InvalidOperationException.
        m_backgroundWorker.RunWorkerAsync();
      }

      // The form is busy
      else
      { 
        // Moving a slider during a build only marks a rerun. When the current run ends, it is
        // redone with whatever the local device then holds.
        m_nIsBackgroundWorkerRunPending = true;
      }
    }

    /// <summary>
    /// Event handler 'BackgroundWorker DoWork'
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Get the access to the modifiedmap
      if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
      {
        // Check if the model contains data
        if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
        {
          // Modify the data
          m_cStratifyDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
        }

        // Release the access to the modifiedmap
        xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

        // Render the preview modified data
        xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

        // Signal no error
        e.Result = true;
        // True is returned even when the copy step reported no data and Execute was skipped. The
        // lock is released before rendering, and rendering still happens in that case.
        return;
      }

      // Signal error
      e.Result = false;
    }

    /// <summary>
    /// Event handler 'BackgroundWorker ProgressChanged'
    /// </summary>
    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // Feedback progress
      progressBarControlBuild.Position = e.ProgressPercentage;
    }

    /// <summary>
    /// Event handler 'BackgroundWorker Completed'
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Refresh the preview
      if (e.Error == null && (bool)e.Result) { xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D(); }

      // Compute the estimated time
      int nEstimatedTime = m_cStratifyDeviceLocal.ExecuteTime;
      // The time measured by this run, the full source datamap size and the preview's modified map
      // size feed an estimate for the whole datamap. Both times are then shown on the preview
      // control.
      int nEstimatedMaximumTime = DateTimex.EstimatedMilliseconds(m_cStratifyDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nEstimatedTime);

      // Estimated time
      xucPreviewOpenGLMain.SetTimeToBuild(nEstimatedTime);
      xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedMaximumTime);

      // Enable buttons
      simpleButtonOK    .Enabled = true;
      simpleButtonCancel.Enabled = true;
      FormCloseButton   .Enable(this, true);

      // Reset the progress
      progressBarControlBuild.Position = 0;

      // End the preview drawing on a background worker
      m_nIsBackgroundWorkerBusy = false;
      // The busy flag must be cleared before this check. Otherwise the DrawPreview below would
      // just set the pending flag again and no rerun would start. The pending flag is cleared
      // first so the new run begins with no request outstanding.
      if (m_nIsBackgroundWorkerRunPending)
      {
        m_nIsBackgroundWorkerRunPending = false;
        // This runs on the UI thread, like the other completed handlers, and the rerun uses the
        // current local settings rather than the ones in place when the request was made.
        DrawPreview();
      }
    }

    /// <summary>
    /// The accept/cancel title buttons are present, but the 
    /// maximize/minimize/icon/help title buttons are suppressed
    /// </summary>
    protected override bool SupportAdvancedTitlePainting { get { return false;  } }

    #region ComponentDesigner generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so this branch is skipped and only base
      // disposal runs; the worker is disposed separately in FormClosed.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      labelControlCount = new DevExpress.XtraEditors.LabelControl();
      labelControlDepth = new DevExpress.XtraEditors.LabelControl();
      simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
      simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
      trackBarControlCount = new DevExpress.XtraEditors.TrackBarControl();
      trackBarControlDepth = new DevExpress.XtraEditors.TrackBarControl();
      spinEditCount = new DevExpress.XtraEditors.SpinEdit();
      spinEditDepth = new DevExpress.XtraEditors.SpinEdit();
      labelControlNotePreviewType = new DevExpress.XtraEditors.LabelControl();
      spinEditDistance = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlDistance = new DevExpress.XtraEditors.TrackBarControl();
      labelControlDistance = new DevExpress.XtraEditors.LabelControl();
      xucPreviewOpenGLMain = new xUCPreviewOpenGL();
      spinEditRandom = new DevExpress.XtraEditors.SpinEdit();
      labelControlRandom = new DevExpress.XtraEditors.LabelControl();
      spinEditSmooth = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlSmooth = new DevExpress.XtraEditors.TrackBarControl();
      labelControlSmooth = new DevExpress.XtraEditors.LabelControl();
      simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlCount).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlCount.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlDepth).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlDepth.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditCount.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditDepth.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditDistance.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlDistance).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlDistance.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditRandom.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditSmooth.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSmooth).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSmooth.Properties).BeginInit();
      SuspendLayout();
      // 
      // labelControlCount
      // 
      labelControlCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlCount.Location = new System.Drawing.Point(826, 22);
      labelControlCount.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      labelControlCount.Name = "labelControlCount";
      labelControlCount.Size = new System.Drawing.Size(53, 15);
      labelControlCount.TabIndex = 8;
      labelControlCount.Text = "Count:";
      // 
      // labelControlDepth
      // 
      labelControlDepth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlDepth.Location = new System.Drawing.Point(826, 51);
      labelControlDepth.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      labelControlDepth.Name = "labelControlDepth";
      labelControlDepth.Size = new System.Drawing.Size(53, 15);
      labelControlDepth.TabIndex = 11;
      labelControlDepth.Text = "Depth:";
      // 
      // simpleButtonCancel
      // 
      simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
      simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      simpleButtonCancel.Name = "simpleButtonCancel";
      simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      simpleButtonCancel.TabIndex = 1;
      simpleButtonCancel.Text = "Cancel";
      simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
      // 
      // simpleButtonOK
      // 
      simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
      simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
      simpleButtonOK.Name = "simpleButtonOK";
      simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      simpleButtonOK.TabIndex = 0;
      simpleButtonOK.Text = "OK";
      simpleButtonOK.Click += simpleButtonOK_Click;
      simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
      // 
      // progressBarControlBuild
      // 
      progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
      progressBarControlBuild.Name = "progressBarControlBuild";
      progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
      progressBarControlBuild.TabIndex = 2;
      // 
      // simpleButtonPaste
      // 
      simpleButtonPaste.Location = new System.Drawing.Point(1285, 151);
      simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
      simpleButtonPaste.Name = "simpleButtonPaste";
      simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
      simpleButtonPaste.TabIndex = 4;
      simpleButtonPaste.Text = "Paste";
      simpleButtonPaste.Click += simpleButtonPaste_Click;
      simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
      // 
      // simpleButtonCopy
      // 
      simpleButtonCopy.Location = new System.Drawing.Point(1285, 122);
      simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
      simpleButtonCopy.Name = "simpleButtonCopy";
      simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
      simpleButtonCopy.TabIndex = 3;
      simpleButtonCopy.Text = "Copy";
      simpleButtonCopy.Click += simpleButtonCopy_Click;
      simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
      // 
      // simpleButtonDefault
      // 
      simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
      simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
      simpleButtonDefault.Name = "simpleButtonDefault";
      simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
      simpleButtonDefault.TabIndex = 6;
      simpleButtonDefault.Text = "Default";
      simpleButtonDefault.Click += simpleButtonDefault_Click;
      simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
      // 
      // simpleButtonReset
      // 
      simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
      simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      simpleButtonReset.Name = "simpleButtonReset";
      simpleButtonReset.Size = new System.Drawing.Size(75, 23);
      simpleButtonReset.TabIndex = 5;
      simpleButtonReset.Text = "Reset";
      simpleButtonReset.Click += simpleButtonReset_Click;
      simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
      // 
      // trackBarControlCount
      // 
      trackBarControlCount.EditValue = null;
      trackBarControlCount.Location = new System.Drawing.Point(885, 17);
      trackBarControlCount.Name = "trackBarControlCount";
      trackBarControlCount.Properties.AutoSize = false;
      trackBarControlCount.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlCount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlCount.Size = new System.Drawing.Size(300, 23);
      trackBarControlCount.TabIndex = 9;
      trackBarControlCount.ValueChanged += trackBarControlCount_ValueChanged;
      trackBarControlCount.HelpRequested += trackBarControlCount_HelpRequested;
      // 
      // trackBarControlDepth
      // 
      trackBarControlDepth.EditValue = null;
      trackBarControlDepth.Location = new System.Drawing.Point(885, 46);
      trackBarControlDepth.Name = "trackBarControlDepth";
      trackBarControlDepth.Properties.AutoSize = false;
      trackBarControlDepth.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlDepth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlDepth.Size = new System.Drawing.Size(300, 23);
      trackBarControlDepth.TabIndex = 12;
      trackBarControlDepth.ValueChanged += trackBarControlDepth_ValueChanged;
      trackBarControlDepth.HelpRequested += trackBarControlDepth_HelpRequested;
      // 
      // spinEditCount
      // 
      spinEditCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditCount.Location = new System.Drawing.Point(1191, 20);
      spinEditCount.Name = "spinEditCount";
      spinEditCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditCount.Size = new System.Drawing.Size(59, 20);
      spinEditCount.TabIndex = 10;
      spinEditCount.ValueChanged += spinEditCount_ValueChanged;
      spinEditCount.HelpRequested += spinEditCount_HelpRequested;
      // 
      // spinEditDepth
      // 
      spinEditDepth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditDepth.Location = new System.Drawing.Point(1191, 49);
      spinEditDepth.Name = "spinEditDepth";
      spinEditDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditDepth.Size = new System.Drawing.Size(59, 20);
      spinEditDepth.TabIndex = 13;
      spinEditDepth.ValueChanged += spinEditDepth_ValueChanged;
      spinEditDepth.HelpRequested += spinEditDepth_HelpRequested;
      // 
      // labelControlNotePreviewType
      // 
      labelControlNotePreviewType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlNotePreviewType.Location = new System.Drawing.Point(826, 190);
      labelControlNotePreviewType.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
      labelControlNotePreviewType.Name = "labelControlNotePreviewType";
      labelControlNotePreviewType.Size = new System.Drawing.Size(424, 15);
      labelControlNotePreviewType.TabIndex = 23;
      labelControlNotePreviewType.Text = "-";
      // 
      // spinEditDistance
      // 
      spinEditDistance.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditDistance.Location = new System.Drawing.Point(1191, 78);
      spinEditDistance.Name = "spinEditDistance";
      spinEditDistance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditDistance.Size = new System.Drawing.Size(59, 20);
      spinEditDistance.TabIndex = 16;
      spinEditDistance.ValueChanged += spinEditDistance_ValueChanged;
      // 
      // trackBarControlDistance
      // 
      trackBarControlDistance.EditValue = null;
      trackBarControlDistance.Location = new System.Drawing.Point(885, 75);
      trackBarControlDistance.Name = "trackBarControlDistance";
      trackBarControlDistance.Properties.AutoSize = false;
      trackBarControlDistance.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlDistance.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlDistance.Size = new System.Drawing.Size(300, 23);
      trackBarControlDistance.TabIndex = 15;
      trackBarControlDistance.ValueChanged += trackBarControlDistance_ValueChanged;
      // 
      // labelControlDistance
      // 
      labelControlDistance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlDistance.Location = new System.Drawing.Point(826, 80);
      labelControlDistance.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      labelControlDistance.Name = "labelControlDistance";
      labelControlDistance.Size = new System.Drawing.Size(53, 15);
      labelControlDistance.TabIndex = 14;
      labelControlDistance.Text = "Distance:";
      // 
      // xucPreviewOpenGLMain
      // 
      xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
      xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
      xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
      xucPreviewOpenGLMain.TabIndex = 7;
      // 
      // spinEditRandom
      // 
      spinEditRandom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRandom.Location = new System.Drawing.Point(885, 107);
      spinEditRandom.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      spinEditRandom.Name = "spinEditRandom";
      spinEditRandom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRandom.Size = new System.Drawing.Size(150, 20);
      spinEditRandom.TabIndex = 18;
      spinEditRandom.ValueChanged += spinEditRandom_ValueChanged;
      spinEditRandom.HelpRequested += spinEditRandom_HelpRequested;
      // 
      // labelControlRandom
      // 
      labelControlRandom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlRandom.Location = new System.Drawing.Point(826, 109);
      labelControlRandom.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      labelControlRandom.Name = "labelControlRandom";
      labelControlRandom.Size = new System.Drawing.Size(53, 15);
      labelControlRandom.TabIndex = 17;
      labelControlRandom.Text = "Random:";
      // 
      // spinEditSmooth
      // 
      spinEditSmooth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSmooth.Location = new System.Drawing.Point(1191, 137);
      spinEditSmooth.Name = "spinEditSmooth";
      spinEditSmooth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSmooth.Size = new System.Drawing.Size(59, 20);
      spinEditSmooth.TabIndex = 22;
      spinEditSmooth.ValueChanged += spinEditSmooth_ValueChanged;
      spinEditSmooth.HelpRequested += spinEditSmooth_HelpRequested;
      // 
      // trackBarControlSmooth
      // 
      trackBarControlSmooth.EditValue = null;
      trackBarControlSmooth.Location = new System.Drawing.Point(885, 134);
      trackBarControlSmooth.Name = "trackBarControlSmooth";
      trackBarControlSmooth.Properties.AutoSize = false;
      trackBarControlSmooth.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlSmooth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlSmooth.Size = new System.Drawing.Size(300, 23);
      trackBarControlSmooth.TabIndex = 21;
      trackBarControlSmooth.ValueChanged += trackBarControlSmooth_ValueChanged;
      trackBarControlSmooth.HelpRequested += trackBarControlSmooth_HelpRequested;
      // 
      // labelControlSmooth
      // 
      labelControlSmooth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlSmooth.Location = new System.Drawing.Point(826, 139);
      labelControlSmooth.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      labelControlSmooth.Name = "labelControlSmooth";
      labelControlSmooth.Size = new System.Drawing.Size(53, 15);
      labelControlSmooth.TabIndex = 20;
      labelControlSmooth.Text = "Smooth:";
      // 
      // simpleButtonRandom
      // 
      simpleButtonRandom.Location = new System.Drawing.Point(1041, 105);
      simpleButtonRandom.Name = "simpleButtonRandom";
      simpleButtonRandom.Size = new System.Drawing.Size(75, 23);
      simpleButtonRandom.TabIndex = 19;
      simpleButtonRandom.Text = "Random";
      simpleButtonRandom.Click += simpleButtonRandom_Click;
      simpleButtonRandom.HelpRequested += simpleButtonRandom_HelpRequested;
      // 
      // xformModifierStratify
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(1378, 868);
      Controls.Add(simpleButtonRandom);
      Controls.Add(spinEditSmooth);
      Controls.Add(trackBarControlSmooth);
      Controls.Add(labelControlSmooth);
      Controls.Add(labelControlRandom);
      Controls.Add(spinEditRandom);
      Controls.Add(spinEditDistance);
      Controls.Add(trackBarControlDistance);
      Controls.Add(labelControlDistance);
      Controls.Add(labelControlNotePreviewType);
      Controls.Add(spinEditDepth);
      Controls.Add(spinEditCount);
      Controls.Add(trackBarControlDepth);
      Controls.Add(trackBarControlCount);
      Controls.Add(simpleButtonDefault);
      Controls.Add(simpleButtonReset);
      Controls.Add(simpleButtonPaste);
      Controls.Add(simpleButtonCopy);
      Controls.Add(progressBarControlBuild);
      Controls.Add(simpleButtonCancel);
      Controls.Add(simpleButtonOK);
      Controls.Add(xucPreviewOpenGLMain);
      Controls.Add(labelControlCount);
      Controls.Add(labelControlDepth);
      Name = "xformModifierStratify";
      Text = "Stratify";
      FormClosing += xformModifierStratify_FormClosing;
      FormClosed += xformModifierStratify_FormClosed;
      Load += xformModifierStratify_Load;
      Shown += xformModifierStratify_Shown;
      ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlCount.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlCount).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlDepth.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlDepth).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditCount.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditDepth.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditDistance.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlDistance.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlDistance).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditRandom.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditSmooth.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSmooth.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSmooth).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
    /// <summary>
    /// Hosts the PreviewOpenGLPanel whose datamaps, lock and render calls the worker uses off the
    /// UI thread.
    /// </summary>
    private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
    private DevExpress.XtraEditors.LabelControl labelControlCount;
    private DevExpress.XtraEditors.LabelControl labelControlDepth;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlCount;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlDepth;
    private DevExpress.XtraEditors.SpinEdit spinEditCount;
    private DevExpress.XtraEditors.SpinEdit spinEditDepth;
    private DevExpress.XtraEditors.LabelControl labelControlNotePreviewType;
    private DevExpress.XtraEditors.SpinEdit spinEditDistance;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlDistance;
    private DevExpress.XtraEditors.LabelControl labelControlDistance;
    private DevExpress.XtraEditors.SpinEdit spinEditRandom;
    private DevExpress.XtraEditors.LabelControl labelControlRandom;
    private DevExpress.XtraEditors.SpinEdit spinEditSmooth;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSmooth;
    private DevExpress.XtraEditors.LabelControl labelControlSmooth;
    private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;

    #endregion
  }
}
