/*
 * Shows a modal editor for a hydraulic erosion device's settings, with a live OpenGL preview of
 * the result. The caller assigns the device to edit and the viewport through two write-only
 * properties before the form loads. The form works on a private copy of that device: paired track
 * bars and spin edits write each change straight into the copy, and the device itself is changed
 * only when OK copies the working values back. The preview runs the copy's Execute on a
 * BackgroundWorker against the preview panel's modified datamap. Requests that arrive while a
 * build is running collapse into a single rebuild that starts once the current build finishes.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Erosion;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
  using Common = QUAMERA.HMES.FileFormats.Common;
  internal partial class xformModifierErosionHydraulic : XtraForm
  {
    // Private data

    private ErosionHydraulicDevice   m_cErosionHydraulicDeviceSource  = null;
    /// <summary>
    /// Working copy that every control edits. It is filled from the source by ResetForm and copied
    /// back into the source only in the OK handler, so Cancel, closing the form or Reset discard
    /// all edits.
    /// </summary>
    private ErosionHydraulicDevice   m_cErosionHydraulicDeviceLocal   = new ErosionHydraulicDevice();

    /// <summary>
    /// Set only by the Preview button so that, once the build completes, focus can be returned to
    /// that button. It was disabled during the build.
    /// </summary>
    private bool                     m_nPreviewWithPreviewButton      = false;

    /// <summary>
    /// Re-entrancy guard shared by every value handler. When a handler or SetControlsToProperties
    /// sets a control's value, that control's own ValueChanged handler sees the flag and returns at
    /// once. This stops each track bar/spin pair from bouncing updates back and forth between its
    /// two controls.
    /// </summary>
    private bool                     m_nDoBlockEvents                 = false;
    private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl = null;

    /// <summary>
    /// Read and written on the UI thread by DrawPreview, RunWorkerCompleted and FormClosing. It is
    /// true from the moment a build is started until its completion handler has run.
    /// </summary>
    private volatile bool            m_nIsBackgroundWorkerBusy        = false;
    /// <summary>
    /// Records that at least one preview was requested while a build was running. Any number of
    /// such requests are served by a single extra rebuild.
    /// </summary>
    private volatile bool            m_nIsBackgroundWorkerRunPending  = false;
    private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
    
    // Constructors / Destructors

    public xformModifierErosionHydraulic()
    {
      // The designer controls must exist before InitializeFormContent sets their ranges and item
      // lists.
      InitializeComponent();
      // Runs before the caller has had a chance to assign a device, so this step only configures
      // the controls. Device values are loaded later, in the Load handler.
      InitializeFormContent();
    }
    
    // Private methods

    private void InitializeFormContent()
    {
      Cursor.Current = Cursors.AppStarting;
      // Keeps the handlers quiet while ranges and item lists are applied, because setting a range
      // can move a control's value.
      m_nDoBlockEvents = true;

      // Buttons
      XtraFormx          .SetFixedDialogHelpProperties(this);
      // OK and Cancel become the form's Enter and Escape buttons.
      XtraFormx          .SetAcceptCancelButtons      (this, simpleButtonOK, simpleButtonCancel);
      // The form receives key presses before its child controls do, so F5 reaches the KeyDown
      // handler no matter which control has focus.
      XtraFormx          .SetKeyPreview               (this);
      SimpleButtonx      .DialogResult                (simpleButtonOK, simpleButtonCancel);
      // TrackBars
      TrackBarControlx   .MinimumMaximum              (trackBarControlSedimentCapacity, 1, 1000); 
      // Each track bar gets its range first, and its spin edit receives the same limits right
      // after. The paired handlers copy values between the two controls without any clamping, so
      // both must accept exactly the same range.
      TrackBarControlx   .LargeChange                 (trackBarControlSedimentCapacity);
      TrackBarControlx   .TickFrequency               (trackBarControlSedimentCapacity);
      // SpinEdits
      SpinEditx          .MinimumMaximum              (spinEditSedimentCapacity, 1, 1000);
      // The spin edit is configured to display whole numbers. Its handlers later cast the decimal
      // value to int, which drops any fractional part.
      SpinEditx          .FiringModeDefault           (spinEditSedimentCapacity);
      SpinEditx          .MaskNumericDecimal          (spinEditSedimentCapacity);
      // TrackBars
      TrackBarControlx   .MinimumMaximum              (trackBarControlDepositionFactor, 1, 1000);
      // Sediment capacity, deposition factor, soil hardness and rain amount all share the range 1
      // to 1000.
      TrackBarControlx   .LargeChange                 (trackBarControlDepositionFactor);
      TrackBarControlx   .TickFrequency               (trackBarControlDepositionFactor);
      // SpinEdits 
      SpinEditx          .MinimumMaximum              (spinEditDepositionFactor, 1, 1000);
      SpinEditx          .FiringModeDefault           (spinEditDepositionFactor);
      SpinEditx          .MaskNumericDecimal          (spinEditDepositionFactor);
      // TrackBars  
      TrackBarControlx   .MinimumMaximum              (trackBarControlSoilHardness, 1, 1000);
      TrackBarControlx   .LargeChange                 (trackBarControlSoilHardness);
      TrackBarControlx   .TickFrequency               (trackBarControlSoilHardness);
      // SpinEdits 
      SpinEditx          .MinimumMaximum              (spinEditSoilHardness, 1, 1000);
      SpinEditx          .FiringModeDefault           (spinEditSoilHardness);
      SpinEditx          .MaskNumericDecimal          (spinEditSoilHardness);
      // TrackBars 
      TrackBarControlx   .MinimumMaximum              (trackBarControlRainDelta, 1, 100);
      // Rain delta has a narrower range, 1 to 100.
      TrackBarControlx   .LargeChange                 (trackBarControlRainDelta);
      TrackBarControlx   .TickFrequency               (trackBarControlRainDelta);
      // SpinEdits  
      SpinEditx          .MinimumMaximum              (spinEditRainDelta, 1, 100);
      SpinEditx          .FiringModeDefault           (spinEditRainDelta);
      SpinEditx          .MaskNumericDecimal          (spinEditRainDelta);
      // TrackBars   
      TrackBarControlx   .MinimumMaximum              (trackBarControlRainAmount, 1, 1000);
      TrackBarControlx   .LargeChange                 (trackBarControlRainAmount);
      TrackBarControlx   .TickFrequency               (trackBarControlRainAmount);
      // SpinEdits    
      SpinEditx          .MinimumMaximum              (spinEditRainAmount, 1, 1000);
      SpinEditx          .FiringModeDefault           (spinEditRainAmount);
      SpinEditx          .MaskNumericDecimal          (spinEditRainAmount);
      // ComboBoxs
      ComboBoxEditx      .AddRange                    (comboBoxEditRainType, ErosionHydraulic.RainTypeList);
      // Only entries from the list can be chosen, so SelectedIndex always points to a valid
      // position in the list.
      ComboBoxEditx      .DisableTextEditor           (comboBoxEditRainType);
      // TrackBars   
      TrackBarControlx   .MinimumMaximum              (trackBarControlEvaporationRate, 0, 100);
      TrackBarControlx   .LargeChange                 (trackBarControlEvaporationRate);
      TrackBarControlx   .TickFrequency               (trackBarControlEvaporationRate);
      // SpinEdits     
      SpinEditx          .MinimumMaximum              (spinEditEvaporationRate, 0, 100);
      SpinEditx          .FiringModeDefault           (spinEditEvaporationRate);
      SpinEditx          .MaskNumericDecimal          (spinEditEvaporationRate);
      // TrackBars   
      TrackBarControlx   .MinimumMaximum              (trackBarControlSmoothing, 0, 100);
      TrackBarControlx   .LargeChange                 (trackBarControlSmoothing);
      TrackBarControlx   .TickFrequency               (trackBarControlSmoothing);
      // SpinEdits     
      SpinEditx          .MinimumMaximum              (spinEditSmoothing, 0, 100);
      SpinEditx          .FiringModeDefault           (spinEditSmoothing);
      SpinEditx          .MaskNumericDecimal          (spinEditSmoothing);
      // TrackBars  
      TrackBarControlx   .MinimumMaximum              (trackBarControlTime, 10, 1000);
      TrackBarControlx   .LargeChange                 (trackBarControlTime);
      TrackBarControlx   .TickFrequency               (trackBarControlTime);
      // SpinEdits
      SpinEditx          .MinimumMaximum              (spinEditTime, 10, 1000);
      SpinEditx          .FiringModeDefault           (spinEditTime);
      SpinEditx          .MaskNumericDecimal          (spinEditTime);
      // Texts
      TextEditx          .MaxLengthToFileNameMaximum  (textEditMaskDeposit);
      TextEditx          .MaxLengthToFileNameMaximum  (textEditMaskWater);
      // ComboBoxs
      ComboBoxEditx      .DisableTextEditor           (comboBoxEditFileFormat);
      // As with rain type, the combo index is cast to Common.EMaskFormat, so MaskFormatList must
      // list formats in the same order as that enum.
      comboBoxEditFileFormat.Properties.Items.AddRange(FileFormats.Common.MaskFormatList);
      // Buttons
      ButtonEditx        .ButtonToolTip               (buttonEditFileFolder, 0, QUAMERA.HMES.Properties.Resources.z_ToolTip_FolderBrowse);
      ButtonEditx        .SetMaxLengthToPathNameMaximum(buttonEditFileFolder);
      // Labels
      labelControlNotePreviewType.Text                = QUAMERA.HMES.Properties.Resources.z_NotePreviewType;
      
      // Background work flag
      m_nIsBackgroundWorkerBusy                       = false;
      // All three worker events are hooked once, here. The same worker object is reused for every
      // preview build.
      m_nIsBackgroundWorkerRunPending                 = false;
      // The device's Execute receives this worker, so progress is reported through
      // ProgressChanged, which drives the progress bar.
      m_backgroundWorker.DoWork                      += backgroundWorker_DoWork;
      m_backgroundWorker.ProgressChanged             += backgroundWorker_ProgressChanged;
      m_backgroundWorker.RunWorkerCompleted          += backgroundWorker_RunWorkerCompleted;
      m_backgroundWorker.WorkerReportsProgress        = true;
      // A build cannot be cancelled. Closing the form is refused instead until the build has
      // finished.
      m_backgroundWorker.WorkerSupportsCancellation   = false;

      m_nDoBlockEvents = false;
    }

    // Public property methods

    public ErosionHydraulicDevice
      dlgErosionHydraulicDevice
    {
      // Must be assigned before the form is shown, because Load closes the form if this is still
      // null.
      set
      {
        // Only the reference is kept. The device is not read until Load, and it is not written
        // until OK.
        m_cErosionHydraulicDeviceSource = value;
      }
    }

    /// <summary>
    /// Write-only; this setter stores the viewport reference.
    /// </summary>
    public QUAMERA.HMES.Editor.Viewport.xUCViewportControl
      dlgEditorViewportControl
    {
      set
      {
        m_cViewportControl = value;
      }
    }

    // Event methods

    private void xformErosionHydraulic_Load(object sender, EventArgs e)
    {
      // Event handlers stay blocked while controls are filled from the device.
      Cursor.Current = Cursors.AppStarting;
      m_nDoBlockEvents = true;

      // The form closes immediately if it has no source device, no colorset or an empty datamap.
      // Nothing else in the form works without all three.
      if (m_cErosionHydraulicDeviceSource == null)
      {
        Close();
        return;
      }

      if (m_cErosionHydraulicDeviceSource.Colorset == null)
      {
        Close();
        return;
      }

      if (Datamap.IsNullOrEmpty(m_cErosionHydraulicDeviceSource.Datamap))
      {
        Close();
        return;
      }

      // The preview widget and its panel are both initialised from the source datamap. The panel
      // is set to crop mode, shows the original and modified maps side by side, and uses a
      // perspective view.
      xucPreviewOpenGLMain.Initialize(m_cErosionHydraulicDeviceSource.Datamap);
      xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
      xucPreviewOpenGLMain.DoShowAltitudePanel(true);
      xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
      xucPreviewOpenGLMain.SetThreadsCaption(m_cErosionHydraulicDeviceSource.SIMDCount, m_cErosionHydraulicDeviceSource.ThreadCount);

      xucPreviewOpenGLMain.PreviewOpenGLPanel.PreviewType = PreviewOpenGLPanel.EPreviewType.Crop;
      xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cErosionHydraulicDeviceSource.Datamap);
      // The preview uses the same colorset and auto-range setting as the source device.
      xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cErosionHydraulicDeviceSource.Colorset.Name, m_cErosionHydraulicDeviceSource.Colorset.IsAutoRange);

      // The working copy must be filled from the source before the controls are set from it.
      // Reversing these two calls would load the constructor's fresh device into the controls.
      ResetForm();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Restores the normal cursor once the form is on screen. Both the constructor and Load set the
    /// app-starting cursor.
    /// </summary>
    private void xformErosionHydraulic_Shown(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.Default;
    }
    
    /// <summary>
    /// The running build still uses the preview panel and the working device, so the form refuses
    /// to close until the worker has finished.
    /// </summary>
    private void xformErosionHydraulic_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Cancel close, if the background worker is busy
      if (m_nIsBackgroundWorkerBusy == true)
      {
        e.Cancel = true;      
      }
    }

    /// <summary>
    /// The worker is created by this form and disposed here. Close is refused while a build is
    /// running, so this happens after the last build.
    /// </summary>
    private void xformErosionHydraulic_FormClosed(object sender, FormClosedEventArgs e)
    {
      m_backgroundWorker.Dispose();
    }
    
    /// <summary>
    /// F5 is an alternative to the Preview button. It does not set the focus-return flag, so focus
    /// is left where the build puts it.
    /// </summary>
    private void xformErosionHydraulic_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F5)
      {
        // This is the same entry point the Preview button uses. If a build is already running, the
        // request is queued as the pending rebuild.
        DrawPreview();
        e.Handled = true;
      }
    }
    
    /// <summary>
    /// The text boxes, check boxes and folder have no change handlers, so their values are read
    /// into the working copy only here. The whole copy is then written into the source.
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      m_cErosionHydraulicDeviceLocal.DepositMaskFileName = textEditMaskDeposit.Text;
      m_cErosionHydraulicDeviceLocal.WaterMaskFileName   = textEditMaskWater  .Text;
      m_cErosionHydraulicDeviceLocal.DoSaveMasks         = checkEditFileSave  .Checked;
      m_cErosionHydraulicDeviceLocal.DoAutoExposureMasks = checkEditMaskAuto  .Checked;
      m_cErosionHydraulicDeviceLocal.DoSmoothMasks       = checkEditMaskSmooth.Checked;
      m_cErosionHydraulicDeviceLocal.MaskFileFormat      = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
      // The folder text is normalised through Path.Qualify before it is stored.
      m_cErosionHydraulicDeviceLocal.MasksFolder         = Path.Qualify(buttonEditFileFolder  .Text);

      // This is the only place the caller's device is changed.
      m_cErosionHydraulicDeviceSource.Copy(m_cErosionHydraulicDeviceLocal);

      // Setting DialogResult before Close makes the caller see OK.
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Marks this build as started from the button, so the completion handler gives focus back to
    /// the button after re-enabling it.
    /// </summary>
    private void simpleButtonPreview_Click(object sender, EventArgs e)
    {
      m_nPreviewWithPreviewButton = true;
      DrawPreview();
    }

    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      
      // Puts the working copy's current settings, not the source's, on the clipboard.
      m_cErosionHydraulicDeviceLocal.ToClipboard();

      m_nDoBlockEvents = false;
    }

    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;

      // Clipboard values replace the working copy, and the controls are then refreshed from it. No
      // preview is started.
      m_cErosionHydraulicDeviceLocal.FromClipboard();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    private void simpleButtonOpen_Click(object sender, EventArgs e)
    {
      // LoadFile reports whether settings were loaded. On false, the controls and preview are left
      // unchanged.
      if (m_cErosionHydraulicDeviceLocal.LoadFile())
      {
        m_nDoBlockEvents = true;

        SetControlsToProperties();
        // A loaded file immediately triggers a preview rebuild. This is the only load path that
        // does so.
        DrawPreview();

        m_nDoBlockEvents = false;
      }
    }

    private void simpleButtonSave_Click(object sender, EventArgs e)
    {
      // Saves the working copy, including edits not yet confirmed with OK.
      m_cErosionHydraulicDeviceLocal.SaveFile();
    }

    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      
      // Throws away all edits by copying the source device back into the working copy.
      ResetForm();
      SetControlsToProperties();
      
      m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;

      // Replaces the working copy's values with the device's defaults. The source keeps its values
      // until OK.
      m_cErosionHydraulicDeviceLocal.Default();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    private void simpleButtonFrameSequence_Click(object sender, EventArgs e)
    {
      // Frame settings are edited directly on the working copy, in that object's own dialog.
      m_cErosionHydraulicDeviceLocal.FrameSettings.Edit();
    }

    /// <summary>
    /// This and the handlers below follow one pattern: return if blocked, raise the guard, write
    /// the new value into the working copy, mirror it into the partner control, then drop the
    /// guard. Without the guard, setting the partner would fire its handler in return.
    /// </summary>
    private void trackBarControlSedimentCapacity_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      // The track bar value is already an int and is written to the device as is.
      m_cErosionHydraulicDeviceLocal.SedimentCapacity = trackBarControlSedimentCapacity.Value;
      spinEditSedimentCapacity.Value  = trackBarControlSedimentCapacity.Value;

      m_nDoBlockEvents = false;
    }
    
    private void spinEditSedimentCapacity_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      // SpinEdit.Value is decimal. Casting to int truncates, so for example 12.9 becomes 12 in
      // both the device and the track bar.
      m_cErosionHydraulicDeviceLocal.SedimentCapacity = (int)spinEditSedimentCapacity.Value;
      trackBarControlSedimentCapacity.Value = (int)spinEditSedimentCapacity.Value;

      m_nDoBlockEvents = false;
    }

    private void trackBarControlDepositionFactor_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;
      
      m_cErosionHydraulicDeviceLocal.DepositionFactor  = trackBarControlDepositionFactor.Value;
      spinEditDepositionFactor.Value = trackBarControlDepositionFactor.Value;
      
      m_nDoBlockEvents = false;
    }
    
    private void spinEditDepositionFactor_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      m_cErosionHydraulicDeviceLocal.DepositionFactor = (int)spinEditDepositionFactor.Value;
      trackBarControlDepositionFactor.Value = (int)spinEditDepositionFactor.Value;
      
      m_nDoBlockEvents = false;
    }

    private void trackBarControlSoilHardness_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;
      
      m_cErosionHydraulicDeviceLocal.SoilHardness = trackBarControlSoilHardness.Value;
      spinEditSoilHardness.Value = trackBarControlSoilHardness.Value;

      m_nDoBlockEvents = false;
    }

    private void spinEditSoilHardness_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      m_cErosionHydraulicDeviceLocal.SoilHardness = (int)spinEditSoilHardness.Value;
      trackBarControlSoilHardness.Value = (int)spinEditSoilHardness.Value;

      m_nDoBlockEvents = false;
    }

    private void trackBarControlRainDelta_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;
      
      m_cErosionHydraulicDeviceLocal.RainDelta = trackBarControlRainDelta.Value;
      spinEditRainDelta.Value = trackBarControlRainDelta.Value;
      
      m_nDoBlockEvents = false;
    }
    
    private void spinEditRainDelta_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;
      
      m_cErosionHydraulicDeviceLocal.RainDelta = (int)spinEditRainDelta.Value;
      trackBarControlRainDelta.Value = (int)spinEditRainDelta.Value;
      
      m_nDoBlockEvents = false;
    }

    private void trackBarControlRainAmount_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;
      
      m_cErosionHydraulicDeviceLocal.RainAmount = trackBarControlRainAmount.Value;
      spinEditRainAmount.Value = trackBarControlRainAmount.Value;
      
      m_nDoBlockEvents = false;
    }
    
    private void spinEditRainAmount_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;
      
      m_cErosionHydraulicDeviceLocal.RainAmount = (int)spinEditRainAmount.Value;
      trackBarControlRainAmount.Value = (int)spinEditRainAmount.Value;
      
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Rain type has no partner control, but it still respects the guard, so it does not fire while
    /// SetControlsToProperties sets the index.
    /// </summary>
    private void comboBoxEditRainType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      // The index maps to the enum by position; see the list order rule where the combo is filled.
      m_cErosionHydraulicDeviceLocal.RainType = (ErosionHydraulic.ERainType)comboBoxEditRainType.SelectedIndex;

      m_nDoBlockEvents = false;
    }

    private void trackBarControlEvaporationRate_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      m_cErosionHydraulicDeviceLocal.EvaporationRate = trackBarControlEvaporationRate.Value;
      spinEditEvaporationRate.Value = trackBarControlEvaporationRate.Value;

      m_nDoBlockEvents = false;
    }

    private void spinEditEvaporationRate_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      m_cErosionHydraulicDeviceLocal.EvaporationRate = (int)spinEditEvaporationRate.Value;
      trackBarControlEvaporationRate.Value = (int)spinEditEvaporationRate.Value;

      m_nDoBlockEvents = false;
    }

    private void trackBarControlSmoothing_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      m_cErosionHydraulicDeviceLocal.SmoothStrength = trackBarControlSmoothing.Value;
      spinEditSmoothing.Value = trackBarControlSmoothing.Value;

      m_nDoBlockEvents = false;
    }

    private void spinEditSmoothing_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      m_cErosionHydraulicDeviceLocal.SmoothStrength = (int)spinEditSmoothing.Value;
      trackBarControlSmoothing.Value = (int)spinEditSmoothing.Value;

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The Time track bar sets the device's Passes property.
    /// </summary>
    private void trackBarControlTime_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      m_cErosionHydraulicDeviceLocal.Passes = trackBarControlTime.Value;
      spinEditTime.Value = trackBarControlTime.Value;

      m_nDoBlockEvents = false;
    }
    
    private void spinEditTime_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      m_cErosionHydraulicDeviceLocal.Passes = (int)spinEditTime.Value;
      trackBarControlTime.Value = (int)spinEditTime.Value;

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Unlike the other handlers, this one has no guard. It therefore also runs when
    /// SetControlsToProperties sets the index, writing the enum cast from the new index into the
    /// working copy.
    /// </summary>
    private void comboBoxEditFileFormat_SelectedIndexChanged(object sender, EventArgs e)
    {
      m_cErosionHydraulicDeviceLocal.MaskFileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
    }

    /// <summary>
    /// The dialog starts in the working copy's masks folder, or in the Documents folder if that
    /// folder is null or empty.
    /// </summary>
    private void buttonEditFileFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      string sFolderName;

      if (!string.IsNullOrEmpty(m_cErosionHydraulicDeviceLocal.MasksFolder))
      {
        sFolderName = m_cErosionHydraulicDeviceLocal.MasksFolder;
      }
      else
      {
        sFolderName = Folders.DocumentsFolder();
      }
      using (XtraFolderBrowserDialog cFolderBrowserDialog = new XtraFolderBrowserDialog())
      {
        cFolderBrowserDialog.Description       = QUAMERA.HMES.Properties.Resources.z_BrowseFolder_Mask;
        // The dialog does not offer to create a folder, so only an existing folder can be chosen.
        cFolderBrowserDialog.ShowNewFolderButton = false;
        cFolderBrowserDialog.RootFolder        = System.Environment.SpecialFolder.Desktop;
        cFolderBrowserDialog.SelectedPath      = sFolderName;

        if (cFolderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
          // The choice only changes the text box. It reaches the working copy when OK reads the
          // box.
          buttonEditFileFolder.Text = Path.Qualify(cFolderBrowserDialog.SelectedPath);
        }
      }
    }

    // Context help

    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Each context-help handler shows a resource string in a popup at the mouse position. The
      // two controls of each parameter pair share the same text.
      Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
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

    private void simpleButtonOpen_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonOpen, Properties.Resources.zFormModifierErosion_ContextHelp_ButtonOpen, Cursor.Position);
    }

    private void simpleButtonSave_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonSave, Properties.Resources.zFormModifierErosion_ContextHelp_ButtonSave, Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }
    
    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    private void simpleButtonFrameSequence_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonFrameSequence, Properties.Resources.zFormModifierErosion_ContextHelp_FrameSequence, Cursor.Position);
    }

    private void trackBarControlSedimentCapacity_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlSedimentCapacity, Properties.Resources.zFormModifierErosionHydraulic_ContextHelp_SedimentCapacity, Cursor.Position);
    }

    private void spinEditSedimentCapacity_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditSedimentCapacity, Properties.Resources.zFormModifierErosionHydraulic_ContextHelp_SedimentCapacity, Cursor.Position);
    }

    private void trackBarControlDepositionFactor_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlDepositionFactor, Properties.Resources.zFormModifierErosionHydraulic_ContextHelp_DepositionFactor, Cursor.Position);
    }

    private void spinEditDepositionFactor_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditDepositionFactor, Properties.Resources.zFormModifierErosionHydraulic_ContextHelp_DepositionFactor, Cursor.Position);
    }

    private void trackBarControlSoilHardness_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlSoilHardness, Properties.Resources.zFormModifierErosionHydraulic_ContextHelp_SoilHardness, Cursor.Position);
    }

    private void spinEditSoilHardness_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditSoilHardness, Properties.Resources.zFormModifierErosionHydraulic_ContextHelp_SoilHardness, Cursor.Position);
    }

    private void trackBarControlRainDelta_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlRainDelta, Properties.Resources.zFormModifierErosionHydraulic_ContextHelp_RainDelta, Cursor.Position);
    }

    private void spinEditRainDelta_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditRainDelta, Properties.Resources.zFormModifierErosionHydraulic_ContextHelp_RainDelta, Cursor.Position);
    }
    private void trackBarControlRainAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlRainAmount, Properties.Resources.zFormModifierErosion_ContextHelp_RainAmount, Cursor.Position);
    }

    private void spinEditRainAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditRainAmount, Properties.Resources.zFormModifierErosion_ContextHelp_RainAmount, Cursor.Position);
    }

    private void comboBoxEditRainType_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(comboBoxEditRainType, Properties.Resources.zFormModifierErosion_ContextHelp_RainType, Cursor.Position);
    }

    private void trackBarControlEvaporationRate_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlEvaporationRate, Properties.Resources.zFormModifierErosion_ContextHelp_EvaporationRate, Cursor.Position);
    }

    private void spinEditEvaporationRate_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditEvaporationRate, Properties.Resources.zFormModifierErosion_ContextHelp_EvaporationRate, Cursor.Position);
    }

    private void trackBarControlSmoothing_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlSmoothing, Properties.Resources.zFormModifierErosion_ContextHelp_Smoothing, Cursor.Position);
    }

    private void spinEditSmoothing_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditSmoothing, Properties.Resources.zFormModifierErosion_ContextHelp_Smoothing, Cursor.Position);
    }
    
    private void trackBarControlTime_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlTime, Properties.Resources.zFormModifierErosion_ContextHelp_Time, Cursor.Position);
    }

    private void spinEditTime_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditTime, Properties.Resources.zFormModifierErosion_ContextHelp_Time, Cursor.Position);
    }

    private void textEditMaskDeposit_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(textEditMaskDeposit, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFileName, Cursor.Position);
    }

    private void textEditMaskWater_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(textEditMaskWater, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFileName, Cursor.Position);
    }

    private void checkEditMaskAuto_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(checkEditMaskAuto, Properties.Resources.zFormModifierErosion_ContextHelp_MaskAutoexposure, Cursor.Position);
    }
    private void checkEditMaskSmooth_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(checkEditMaskSmooth, Properties.Resources.zFormModifierErosion_ContextHelp_MaskSmooth, Cursor.Position);
    }

    private void checkEditFileSave_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(checkEditFileSave, Properties.Resources.zFormModifierErosion_ContextHelp_MaskDoSave, Cursor.Position);
    }

    private void comboBoxEditFileFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(comboBoxEditFileFormat, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFormat, Cursor.Position);
    }

    private void buttonEditFileFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(buttonEditFileFolder, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFolder, Cursor.Position);
    }
    
    // Form Methods

    private void ResetForm()
    {
      // Overwrites every value in the working copy with the source device's values. The source
      // must not be null, which Load has already checked.
      m_cErosionHydraulicDeviceLocal.Copy(m_cErosionHydraulicDeviceSource);
    }

    /// <summary>
    /// Pushes every working-copy value into its control(s). All callers raise the guard first,
    /// except the File Format combo, whose handler ignores the guard. Both controls of a pair are
    /// set explicitly here, because the guard blocks the usual mirroring.
    /// </summary>
    private void SetControlsToProperties()
    {
      trackBarControlSedimentCapacity.Value  = m_cErosionHydraulicDeviceLocal.SedimentCapacity;
      spinEditSedimentCapacity       .Value  = m_cErosionHydraulicDeviceLocal.SedimentCapacity;
      trackBarControlDepositionFactor.Value  = m_cErosionHydraulicDeviceLocal.DepositionFactor;
      spinEditDepositionFactor       .Value  = m_cErosionHydraulicDeviceLocal.DepositionFactor;
      trackBarControlSoilHardness    .Value  = m_cErosionHydraulicDeviceLocal.SoilHardness;
      spinEditSoilHardness           .Value  = m_cErosionHydraulicDeviceLocal.SoilHardness;
      trackBarControlRainDelta       .Value  = m_cErosionHydraulicDeviceLocal.RainDelta;
      spinEditRainDelta              .Value  = m_cErosionHydraulicDeviceLocal.RainDelta;
      trackBarControlRainAmount      .Value  = m_cErosionHydraulicDeviceLocal.RainAmount;
      spinEditRainAmount             .Value  = m_cErosionHydraulicDeviceLocal.RainAmount;
      // The enum value is cast back to an index, which relies on the same list-to-enum order used
      // when the combo was filled.
      comboBoxEditRainType           .SelectedIndex = (int)m_cErosionHydraulicDeviceLocal.RainType;
      trackBarControlEvaporationRate .Value  = m_cErosionHydraulicDeviceLocal.EvaporationRate;
      spinEditEvaporationRate        .Value  = m_cErosionHydraulicDeviceLocal.EvaporationRate;
      trackBarControlSmoothing       .Value  = m_cErosionHydraulicDeviceLocal.SmoothStrength;
      spinEditSmoothing              .Value  = m_cErosionHydraulicDeviceLocal.SmoothStrength;
      trackBarControlTime            .Value  = m_cErosionHydraulicDeviceLocal.Passes;
      spinEditTime                   .Value  = m_cErosionHydraulicDeviceLocal.Passes;
      textEditMaskDeposit.Text               = m_cErosionHydraulicDeviceLocal.DepositMaskFileName;
      textEditMaskWater  .Text               = m_cErosionHydraulicDeviceLocal.WaterMaskFileName;
      checkEditFileSave  .Checked            = m_cErosionHydraulicDeviceLocal.DoSaveMasks;
      checkEditMaskAuto  .Checked            = m_cErosionHydraulicDeviceLocal.DoAutoExposureMasks;
      checkEditMaskSmooth.Checked            = m_cErosionHydraulicDeviceLocal.DoSmoothMasks;
      comboBoxEditFileFormat.SelectedIndex   = (int)m_cErosionHydraulicDeviceLocal.MaskFileFormat;
      buttonEditFileFolder.Text              = m_cErosionHydraulicDeviceLocal.MasksFolder;
    }

    /// <summary>
    /// Starts a preview build, or queues one. The call returns at once if the preview panel is not
    /// valid.
    /// </summary>
    private void DrawPreview()
    {
      if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
      {
        return;
      }
      // Ignore build request, if background worker is already busy,
      if (m_nIsBackgroundWorkerBusy == false)
      {
        // Lock UI elements, because the worker might take a while
        simpleButtonOK           .Enabled   = false;
        // OK, Cancel, Preview and the title-bar close button are disabled together, so the
        // settings cannot be committed and the form cannot be closed while a build runs.
        // RunWorkerCompleted is the only place that re-enables them.
        simpleButtonCancel       .Enabled   = false;
        simpleButtonPreview      .Enabled   = false;
        FormCloseButton          .Enable(this, false);

        // Build-time display shows a "building" message, and the estimate is cleared until the
        // build completes.
        xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

        // Start build in the backgroundworker
        m_nIsBackgroundWorkerBusy = true;
        m_backgroundWorker.RunWorkerAsync();
      } 
      else
      {
        // Otherwise start the build again after current build is finished
        m_nIsBackgroundWorkerRunPending = true;
      }
    }

    /// <summary>
    /// Runs on a worker thread. It takes the panel's access lock, resets the modified map to a copy
    /// of the original, runs erosion on that copy, then releases the lock and renders. Starting
    /// each build from the original keeps repeated previews from stacking erosion on top of earlier
    /// results.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
      {
        // Erosion runs only if the copy succeeded. Either way, the lock is released and the render
        // call still runs.
        if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
        {
          m_cErosionHydraulicDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
        }
        xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
        xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
        // Result is true whenever the lock was obtained, even if the copy failed.
        e.Result = true;
      } 
      else
      {
        // The lock was not obtained, so nothing was changed or rendered. The completion handler
        // skips the 3D refresh but still re-enables the UI.
        e.Result = false;
      }
    }

    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // Raised on the UI thread with the percentage reported from inside Execute.
      progressBarControlBuild.Position = e.ProgressPercentage;
    }
    
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The Error check must come first. Reading e.Result on a failed run rethrows the worker's
      // exception, and the && skips that read when Error is set.
      if (e.Error == null && (bool)e.Result == true)
      {
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
      }
      int    nExecuteTime      = m_cErosionHydraulicDeviceLocal.ExecuteTime;
      // The estimate is computed from the full source datamap size, the preview's modified datamap
      // size and the measured execution time.
      int    nEstimatedTime    = DateTimex.EstimatedMilliseconds(m_cErosionHydraulicDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteTime);
      xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTime);
      xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTime);
      xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

      simpleButtonOK           .Enabled  = true;
      simpleButtonCancel       .Enabled  = true;
      simpleButtonPreview      .Enabled  = true;
      FormCloseButton          .Enable(this, true);
      // Resets the bar so the next build starts from zero.
      progressBarControlBuild.Position = 0;

      if (m_nPreviewWithPreviewButton == true)
      {
        m_nPreviewWithPreviewButton = false;
        // Focus is returned only for builds started with the Preview button, because disabling the
        // button during the build moved focus away from it.
        simpleButtonPreview.Focus();
      }
      
      // Busy is cleared before the pending check, so the DrawPreview call below starts a fresh run
      // instead of queueing itself again.
      m_nIsBackgroundWorkerBusy   = false;
      if (m_nIsBackgroundWorkerRunPending == true)
      {
        m_nIsBackgroundWorkerRunPending = false;
        // Runs the single queued rebuild. That run disables the controls this handler has just
        // re-enabled.
        DrawPreview();
      }
    }

    /// <summary>
    /// Returns false for this form, opting it out of XtraForm's advanced title painting.
    /// </summary>
    protected override bool SupportAdvancedTitlePainting
    {
      get
      {
        return false;
      }
    }
  }
}
