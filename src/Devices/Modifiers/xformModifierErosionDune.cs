/*
 * Lets the user edit a working copy of a dune erosion device and preview its effect on the source
 * datamap before committing. The caller sets dlgErosionDuneDevice before showing the form. Load
 * checks the source, copies it into the local device through ResetForm, and then loads the
 * controls from that copy. Each slider and spin edit writes into the local device and mirrors its
 * partner, with m_nDoBlockEvents stopping echo loops. OK gathers the mask and file settings and
 * copies the local device back into the source. Previews run on a BackgroundWorker one at a time;
 * requests made during a run collapse into a single follow-up run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.Platform;

using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using DevExpress.XtraEditors;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.Devices.Modifiers {
#nullable disable
  // *******************************************************************

  partial class xformModifierErosionDune : XtraForm {

    /// <summary>
    /// The caller's device. Load validates it, ResetForm copies it into the local device, OK copies
    /// the edits back into it, and the completion handler reads its full datamap size.
    /// </summary>
    private ErosionDuneDevice m_cErosionDuneDeviceSource;
    /// <summary>
    /// Set only by the Preview button, so that the completion handler returns focus to it. Previews
    /// started by F5 or Open leave focus where it is.
    /// </summary>
    private bool m_nPreviewWithPreviewButton;
    /// <summary>
    /// Reentrancy guard. While it is true, the value-change handlers return at once, so code that
    /// sets controls, or mirrors one control into its partner, does not write back into the local
    /// device or bounce between paired controls.
    /// </summary>
    private bool m_nDoBlockEvents;
    private xUCViewportControl m_cViewportControl;
    /// <summary>
    /// Set on the UI thread by DrawPreview and cleared in the completion handler. FormClosing reads
    /// it to refuse closing while a run is active.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Records that a preview was requested during a running one. The completion handler consumes
    /// it and starts one more run, so any number of requests made during a run produce a single
    /// follow-up.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    // *******************************************************************

    public xformModifierErosionDune() {
      // InitializeComponent has to run first because InitializeFormContent configures the controls
      // it creates.
      InitializeComponent();
      InitializeFormContent();
    }

    /// <summary>
    /// Events stay blocked while ranges, lists and worker wiring are set up, so initial control
    /// values are not written into the local device through the guarded handlers.
    /// </summary>
    private void InitializeFormContent() {
      Cursor.Current = Cursors.AppStarting;
      m_nDoBlockEvents = true;

      XtraFormx.SetFixedDialogHelpProperties(this);
      XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
      XtraFormx.SetKeyPreview(this);
      SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

      // Each track bar gets the same range as its paired spin edit, so mirroring one into the
      // other always stays in range; rain amount, for example, spans 50 to 5000 in both.
      TrackBarControlx.MinimumMaximum(trackBarControlRainAmount, 50, 5000);
      TrackBarControlx.LargeChange(trackBarControlRainAmount);
      TrackBarControlx.TickFrequency(trackBarControlRainAmount);
      SpinEditx.MinimumMaximum(spinEditRainAmount, 50m, 5000m);
      SpinEditx.FiringModeDefault(spinEditRainAmount);
      SpinEditx.MaskNumericDecimal(spinEditRainAmount);

      TrackBarControlx.MinimumMaximum(trackBarControlDepositionRate, 1, 100);
      TrackBarControlx.LargeChange(trackBarControlDepositionRate);
      TrackBarControlx.TickFrequency(trackBarControlDepositionRate);
      SpinEditx.MinimumMaximum(spinEditDepositionRate, 1m, 100m);
      SpinEditx.FiringModeDefault(spinEditDepositionRate);
      SpinEditx.MaskNumericDecimal(spinEditDepositionRate);

      TrackBarControlx.MinimumMaximum(trackBarControlDissolvingRate, 1, 100);
      TrackBarControlx.LargeChange(trackBarControlDissolvingRate);
      TrackBarControlx.TickFrequency(trackBarControlDissolvingRate);
      SpinEditx.MinimumMaximum(spinEditDissolvingRate, 1m, 100m);
      SpinEditx.FiringModeDefault(spinEditDissolvingRate);
      SpinEditx.MaskNumericDecimal(spinEditDissolvingRate);

      TrackBarControlx.MinimumMaximum(trackBarControlEvaporationRate, 1, 200);
      TrackBarControlx.LargeChange(trackBarControlEvaporationRate);
      TrackBarControlx.TickFrequency(trackBarControlEvaporationRate);
      SpinEditx.MinimumMaximum(spinEditEvaporationRate, 1m, 200m);
      SpinEditx.FiringModeDefault(spinEditEvaporationRate);
      SpinEditx.MaskNumericDecimal(spinEditEvaporationRate);

      TrackBarControlx.MinimumMaximum(trackBarControlGravity, 1, 100);
      TrackBarControlx.LargeChange(trackBarControlGravity);
      TrackBarControlx.TickFrequency(trackBarControlGravity);
      SpinEditx.MinimumMaximum(spinEditGravity, 1m, 100m);
      SpinEditx.FiringModeDefault(spinEditGravity);
      SpinEditx.MaskNumericDecimal(spinEditGravity);

      TrackBarControlx.MinimumMaximum(trackBarControlSedimentCapacity, 1, 100);
      TrackBarControlx.LargeChange(trackBarControlSedimentCapacity);
      TrackBarControlx.TickFrequency(trackBarControlSedimentCapacity);
      SpinEditx.MinimumMaximum(spinEditSedimentCapacity, 1m, 100m);
      SpinEditx.FiringModeDefault(spinEditSedimentCapacity);
      SpinEditx.MaskNumericDecimal(spinEditSedimentCapacity);

      // Erosion time uses the widest lower bound here, 100 to 2000, on both the slider and the
      // spin edit.
      TrackBarControlx.MinimumMaximum(trackBarControlErosionTime, 100, 2000);
      TrackBarControlx.LargeChange(trackBarControlErosionTime);
      TrackBarControlx.TickFrequency(trackBarControlErosionTime);
      SpinEditx.MinimumMaximum(spinEditErosionTime, 100m, 2000m);
      SpinEditx.FiringModeDefault(spinEditErosionTime);
      SpinEditx.MaskNumericDecimal(spinEditErosionTime);

      // The combo index is cast straight to ESmoothSize in the handler and back in
      // SetControlsToProperties, so the order of SmoothSizeList has to match the enum order.
      object[] smoothSizes = Modifier.Smooth.SmoothSizeList;
      ComboBoxEditx.AddRange(comboBoxEditSmoothSize, smoothSizes);
      ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
      // Smooth strength is the only range that starts at 0; every other parameter starts at 1 or
      // higher.
      TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
      TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
      TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);
      SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0m, 100m);
      SpinEditx.FiringModeDefault(spinEditSmoothStrength);
      SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);

      TextEditx.MaxLengthToFileNameMaximum(textEditMaskSediment);
      TextEditx.MaxLengthToFileNameMaximum(textEditMaskWater);
      TextEditx.MaxLengthToFileNameMaximum(textEditMaskVelocity);
      // The sediment mask name box is disabled, but SetControlsToProperties still fills it and OK
      // still copies its text into the device.
      textEditMaskSediment.Enabled = false;

      // As with smooth size, the selected index is cast to EMaskFormat, so MaskFormatList order
      // must match the enum.
      object[] maskFormats = FileFormats.Common.MaskFormatList;
      ComboBoxEditx.AddRange(comboBoxEditFileFormat, maskFormats);
      ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
      // The format combo's handler does not check m_nDoBlockEvents, so this assignment also stores
      // the default format in the local device.
      comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;
      ButtonEditx.ButtonToolTip(buttonEditFileFolder, 0, Properties.Resources.z_ToolTip_FolderBrowse);
      ButtonEditx.SetMaxLengthToPathNameMaximum(buttonEditFileFolder);

      labelControlNotePreviewType.Text = Properties.Resources.z_NotePreviewType;

      // The worker is wired once for the life of the form. Progress reporting is on and
      // cancellation is off, so a running preview cannot be stopped; this is why FormClosing
      // refuses to close while one is busy.
      m_nIsBackgroundWorkerBusy = false;
      m_nIsBackgroundWorkerRunPending = false;
      m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
      m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
      m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
      m_backgroundWorker.WorkerReportsProgress = true;
      m_backgroundWorker.WorkerSupportsCancellation = false;

      m_nDoBlockEvents = false;
    }

    // *******************************************************************

    public ErosionDuneDevice dlgErosionDuneDevice {
      // Must be set before the form loads; if it is null, Load closes the dialog.
      set { m_cErosionDuneDeviceSource = value; }
    }

    public xUCViewportControl dlgEditorViewportControl {
      set { m_cViewportControl = value; }
    }

    // *******************************************************************

    private void xformErosionDune_Load(object sender, EventArgs e) {
      Cursor.Current = Cursors.AppStarting;
      m_nDoBlockEvents = true;

      // The dialog closes without editing anything when there is no source device, no colorset, or
      // an empty datamap. All three are read below.
      if (m_cErosionDuneDeviceSource == null) {
        Close();
        return;
      }
      if (m_cErosionDuneDeviceSource.Colorset == null) {
        Close();
        return;
      }
      if (Datamap.IsNullOrEmpty(m_cErosionDuneDeviceSource.Datamap)) {
        Close();
        return;
      }

      // The preview panel is built on the source datamap in original-and-modified mode, so each
      // preview run can restore the modified map from the original.
      xucPreviewOpenGLMain.Initialize(m_cErosionDuneDeviceSource.Datamap);
      xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
      xucPreviewOpenGLMain.DoShowAltitudePanel(true);
      xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
      xucPreviewOpenGLMain.SetThreadsCaption(m_cErosionDuneDeviceSource.SIMDCount, m_cErosionDuneDeviceSource.ThreadCount);
      xucPreviewOpenGLMain.PreviewOpenGLPanel.PreviewType = PreviewOpenGLPanel.EPreviewType.Crop;
      xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cErosionDuneDeviceSource.Datamap);
      xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cErosionDuneDeviceSource.Colorset.Name, m_cErosionDuneDeviceSource.Colorset.IsAutoRange);

      // The order matters: ResetForm fills the local device from the source first, then the
      // controls are loaded from it. Reversed, the controls would show the local device's
      // construction-time values.
      ResetForm();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    private void xformErosionDune_Shown(object sender, EventArgs e) {
      // Restores the cursor that was set to AppStarting during construction and Load.
      Cursor.Current = Cursors.Default;
    }

    private void xformErosionDune_FormClosing(object sender, FormClosingEventArgs e) {
      if (m_nIsBackgroundWorkerBusy) {
        // Cancelling the close keeps the form alive while the worker is still using the preview
        // panel and the local device.
        e.Cancel = true;
      }
    }

    private void xformErosionDune_FormClosed(object sender, FormClosedEventArgs e) {
      if (m_backgroundWorker != null) {
        // The worker is created in a field initializer rather than added to components, so it is
        // disposed here.
        m_backgroundWorker.Dispose();
      }
    }

    private void xformErosionDune_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.F5) {
        // F5 starts a preview in the same way as the button but leaves m_nPreviewWithPreviewButton
        // unset, so focus is not moved afterwards.
        DrawPreview();
        e.Handled = true;
      }
    }

    // *******************************************************************

    private void simpleButtonOK_Click(object sender, EventArgs e) {
      // Apart from the format combo, the mask and file controls have no change handlers, so their
      // values reach the local device only here, just before the whole local device is copied into
      // the source.
      m_cErosionDuneDeviceLocal.SedimentMaskFileName = textEditMaskSediment.Text;
      m_cErosionDuneDeviceLocal.WaterMaskFileName = textEditMaskWater.Text;
      m_cErosionDuneDeviceLocal.VelocityMaskFileName = textEditMaskVelocity.Text;
      m_cErosionDuneDeviceLocal.DoSaveMasks = checkEditFileSave.Checked;
      m_cErosionDuneDeviceLocal.DoAutoExposureMasks = checkEditMaskAuto.Checked;
      m_cErosionDuneDeviceLocal.DoSmoothMasks = checkEditMaskSmooth.Checked;
      m_cErosionDuneDeviceLocal.MaskFileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
      // The folder text may have been typed by hand, so it is qualified before it is stored.
      m_cErosionDuneDeviceLocal.MaskFolder = FileSystem.Path.Qualify(buttonEditFileFolder.Text);
      // This is the only place the source is changed. Cancel relies on the DialogResult set in
      // InitializeFormContent and leaves the source as it was.
      m_cErosionDuneDeviceSource.Copy(m_cErosionDuneDeviceLocal);
      DialogResult = DialogResult.OK;
      Close();
    }

    private void simpleButtonPreview_Click(object sender, EventArgs e) {
      m_nPreviewWithPreviewButton = true;
      DrawPreview();
    }

    private void simpleButtonCopy_Click(object sender, EventArgs e) {
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.ToClipboard();
      m_nDoBlockEvents = false;
    }

    private void simpleButtonPaste_Click(object sender, EventArgs e) {
      m_nDoBlockEvents = true;
      // The clipboard data replaces the local device's values, and the controls are reloaded while
      // events are blocked, so their handlers do not write the values back one by one.
      m_cErosionDuneDeviceLocal.FromClipboard();
      SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    private void simpleButtonOpen_Click(object sender, EventArgs e) {
      // Controls are refreshed and a new preview is drawn only when LoadFile reports success;
      // otherwise the form is left unchanged.
      if (m_cErosionDuneDeviceLocal.LoadFile()) {
        m_nDoBlockEvents = true;
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
      }
    }

    private void simpleButtonSave_Click(object sender, EventArgs e) {
      m_cErosionDuneDeviceLocal.SaveFile();
    }

    private void simpleButtonReset_Click(object sender, EventArgs e) {
      m_nDoBlockEvents = true;
      // Discards every edit made in this session by copying the source again, then reloads the
      // controls.
      ResetForm();
      SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, EventArgs e) {
      m_nDoBlockEvents = true;
      // Uses the device's own defaults rather than the source's values.
      m_cErosionDuneDeviceLocal.Default();
      SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    private void simpleButtonFrameSequence_Click(object sender, EventArgs e) {
      // Edits the frame settings of the local copy, so they reach the source only when OK copies
      // the whole device.
      m_cErosionDuneDeviceLocal.FrameSettings.Edit();
    }

    // *******************************************************************

    private void trackBarControlRainAmount_ValueChanged(object sender, EventArgs e) {
      // The pattern shared by every paired handler: skip if blocked, block, write to the device,
      // mirror into the partner (whose handler then returns at once), unblock. For example,
      // dragging to 1200 sets RainAmount to 1200 and the spin edit to 1200m with no second write.
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.RainAmount = trackBarControlRainAmount.Value;
      spinEditRainAmount.Value = trackBarControlRainAmount.Value;
      m_nDoBlockEvents = false;
    }

    private void spinEditRainAmount_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      // The int cast drops any fractional part of the decimal, so a spin value of 12.7 would be
      // stored as 12.
      m_cErosionDuneDeviceLocal.RainAmount = (int)spinEditRainAmount.Value;
      trackBarControlRainAmount.Value = (int)spinEditRainAmount.Value;
      m_nDoBlockEvents = false;
    }

    private void trackBarControlDepositionRate_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.DepositionRate = trackBarControlDepositionRate.Value;
      spinEditDepositionRate.Value = trackBarControlDepositionRate.Value;
      m_nDoBlockEvents = false;
    }

    private void spinEditDepositionRate_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.DepositionRate = (int)spinEditDepositionRate.Value;
      trackBarControlDepositionRate.Value = (int)spinEditDepositionRate.Value;
      m_nDoBlockEvents = false;
    }

    private void trackBarControlDissolvingRate_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.DissolvingRate = trackBarControlDissolvingRate.Value;
      spinEditDissolvingRate.Value = trackBarControlDissolvingRate.Value;
      m_nDoBlockEvents = false;
    }

    private void spinEditDissolvingRate_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.DissolvingRate = (int)spinEditDissolvingRate.Value;
      trackBarControlDissolvingRate.Value = (int)spinEditDissolvingRate.Value;
      m_nDoBlockEvents = false;
    }

    private void trackBarControlEvaporationRate_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.EvaporationRate = trackBarControlEvaporationRate.Value;
      spinEditEvaporationRate.Value = trackBarControlEvaporationRate.Value;
      m_nDoBlockEvents = false;
    }

    private void spinEditEvaporationRate_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.EvaporationRate = (int)spinEditEvaporationRate.Value;
      trackBarControlEvaporationRate.Value = (int)spinEditEvaporationRate.Value;
      m_nDoBlockEvents = false;
    }

    private void trackBarControlGravity_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.Gravity = trackBarControlGravity.Value;
      spinEditGravity.Value = trackBarControlGravity.Value;
      m_nDoBlockEvents = false;
    }

    private void spinEditGravity_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.Gravity = (int)spinEditGravity.Value;
      trackBarControlGravity.Value = (int)spinEditGravity.Value;
      m_nDoBlockEvents = false;
    }

    private void trackBarControlSedimentCapacity_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.SedimentCapacity = trackBarControlSedimentCapacity.Value;
      spinEditSedimentCapacity.Value = trackBarControlSedimentCapacity.Value;
      m_nDoBlockEvents = false;
    }

    private void spinEditSedimentCapacity_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.SedimentCapacity = (int)spinEditSedimentCapacity.Value;
      trackBarControlSedimentCapacity.Value = (int)spinEditSedimentCapacity.Value;
      m_nDoBlockEvents = false;
    }

    private void trackBarControlErosionTime_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.ErosionTime = trackBarControlErosionTime.Value;
      spinEditErosionTime.Value = trackBarControlErosionTime.Value;
      m_nDoBlockEvents = false;
    }

    private void spinEditErosionTime_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.ErosionTime = (int)spinEditErosionTime.Value;
      trackBarControlErosionTime.Value = (int)spinEditErosionTime.Value;
      m_nDoBlockEvents = false;
    }

    private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      // Smooth size has no partner control, so only the device is updated.
      m_cErosionDuneDeviceLocal.SmoothSize = (Modifier.Smooth.ESmoothSize)comboBoxEditSmoothSize.SelectedIndex;
      m_nDoBlockEvents = false;
    }

    private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;
      spinEditSmoothStrength.Value = trackBarControlSmoothStrength.Value;
      m_nDoBlockEvents = false;
    }

    private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e) {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      m_cErosionDuneDeviceLocal.SmoothStrength = (int)spinEditSmoothStrength.Value;
      trackBarControlSmoothStrength.Value = (int)spinEditSmoothStrength.Value;
      m_nDoBlockEvents = false;
    }

    private void comboBoxEditFileFormat_SelectedIndexChanged(object sender, EventArgs e) {
      // This handler has no guard, so it also runs whenever code sets the index, such as
      // SetControlsToProperties writing back the value it just read.
      m_cErosionDuneDeviceLocal.MaskFileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
    }

    private void buttonEditFileFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
      string folder;
      // The browser starts at the local device's MaskFolder, not at the text box. A folder picked
      // earlier in this session but not yet confirmed with OK is therefore not the starting point;
      // Documents is used when MaskFolder is null or empty.
      if (!string.IsNullOrEmpty(m_cErosionDuneDeviceLocal.MaskFolder)) {
        folder = m_cErosionDuneDeviceLocal.MaskFolder;
      } else {
        folder = Folders.DocumentsFolder();
      }

      using (XtraFolderBrowserDialog dialog = new XtraFolderBrowserDialog()) {
        dialog.Description = Properties.Resources.z_BrowseFolder_Mask;
        dialog.ShowNewFolderButton = false;
        dialog.RootFolder = Environment.SpecialFolder.Desktop;
        dialog.SelectedPath = folder;
        if (dialog.ShowDialog() == DialogResult.OK) {
          // Only the text box is updated; OK copies it into the device.
          buttonEditFileFolder.Text = FileSystem.Path.Qualify(dialog.SelectedPath);
        }
      }
    }

    // *******************************************************************

    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) {
      // Each help handler shows its resource text in a popup at the cursor. Paired slider and spin
      // controls share one text.
      Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }

    private void simpleButtonOpen_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonOpen, Properties.Resources.zFormModifierErosion_ContextHelp_ButtonOpen, Cursor.Position);
    }

    private void simpleButtonSave_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonSave, Properties.Resources.zFormModifierErosion_ContextHelp_ButtonSave, Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    private void simpleButtonFrameSequence_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(simpleButtonFrameSequence, Properties.Resources.zFormModifierErosion_ContextHelp_FrameSequence, Cursor.Position);
    }

    private void trackBarControlRainAmount_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlRainAmount, Properties.Resources.zFormModifierErosionDune_ContextHelp_RainAmount, Cursor.Position);
    }

    private void spinEditRainAmount_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditRainAmount, Properties.Resources.zFormModifierErosionDune_ContextHelp_RainAmount, Cursor.Position);
    }

    private void trackBarControlDepositionRate_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlDepositionRate, Properties.Resources.zFormModifierErosionDune_ContextHelp_DepositionRate, Cursor.Position);
    }

    private void spinEditDepositionRate_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditDepositionRate, Properties.Resources.zFormModifierErosionDune_ContextHelp_DepositionRate, Cursor.Position);
    }

    private void trackBarControlDissolvingRate_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlDissolvingRate, Properties.Resources.zFormModifierErosionDune_ContextHelp_DissolvingRate, Cursor.Position);
    }

    private void spinEditDissolvingRate_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditDissolvingRate, Properties.Resources.zFormModifierErosionDune_ContextHelp_DissolvingRate, Cursor.Position);
    }

    private void trackBarControlEvaporationRate_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlEvaporationRate, Properties.Resources.zFormModifierErosionDune_ContextHelp_EvaporationRate, Cursor.Position);
    }

    private void spinEditEvaporationRate_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditEvaporationRate, Properties.Resources.zFormModifierErosionDune_ContextHelp_EvaporationRate, Cursor.Position);
    }

    private void trackBarControlGravity_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlGravity, Properties.Resources.zFormModifierErosionDune_ContextHelp_Gravity, Cursor.Position);
    }

    private void spinEditGravity_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditGravity, Properties.Resources.zFormModifierErosionDune_ContextHelp_Gravity, Cursor.Position);
    }

    private void trackBarControlSedimentCapacity_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlSedimentCapacity, Properties.Resources.zFormModifierErosionDune_ContextHelp_SedimentCapacity, Cursor.Position);
    }

    private void spinEditSedimentCapacity_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditSedimentCapacity, Properties.Resources.zFormModifierErosionDune_ContextHelp_SedimentCapacity, Cursor.Position);
    }

    private void trackBarControlErosionTime_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlErosionTime, Properties.Resources.zFormModifierErosionDune_ContextHelp_ErosionTime, Cursor.Position);
    }

    private void spinEditErosionTime_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditErosionTime, Properties.Resources.zFormModifierErosionDune_ContextHelp_ErosionTime, Cursor.Position);
    }

    private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(comboBoxEditSmoothSize, Properties.Resources.zFormModifierErosionRain_ContextHelp_SmoothSize, Cursor.Position);
    }

    private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(trackBarControlSmoothStrength, Properties.Resources.zFormModifierErosionRain_ContextHelp_SmoothStrength, Cursor.Position);
    }

    private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(spinEditSmoothStrength, Properties.Resources.zFormModifierErosionRain_ContextHelp_SmoothStrength, Cursor.Position);
    }

    private void textEditMaskErosion_HelpRequested(object sender, HelpEventArgs hlpevent) {
      // The designer wires this handler to the water mask box; it shows the same mask file name
      // help as the sediment box.
      Help.ShowPopup(textEditMaskWater, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFileName, Cursor.Position);
    }

    private void textEditMaskSediment_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(textEditMaskSediment, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFileName, Cursor.Position);
    }

    private void checkEditMaskAuto_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(checkEditMaskAuto, Properties.Resources.zFormModifierErosion_ContextHelp_MaskAutoexposure, Cursor.Position);
    }

    private void checkEditMaskSmooth_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(checkEditMaskSmooth, Properties.Resources.zFormModifierErosion_ContextHelp_MaskSmooth, Cursor.Position);
    }

    private void checkEditFileSave_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(checkEditFileSave, Properties.Resources.zFormModifierErosion_ContextHelp_MaskDoSave, Cursor.Position);
    }

    private void comboBoxEditFileFormat_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(comboBoxEditFileFormat, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFormat, Cursor.Position);
    }

    private void buttonEditFileFolder_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(buttonEditFileFolder, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFolder, Cursor.Position);
    }

    // *******************************************************************

    private void ResetForm() {
      // A full copy of the source into the working device. Every edit, preview and OK works on
      // this copy.
      m_cErosionDuneDeviceLocal.Copy(m_cErosionDuneDeviceSource);
    }

    /// <summary>
    /// Every caller has events blocked while this runs. Without that, each assignment would fire a
    /// handler that writes the value back and mirrors it into the partner control.
    /// </summary>
    private void SetControlsToProperties() {
      trackBarControlRainAmount.Value = m_cErosionDuneDeviceLocal.RainAmount;
      spinEditRainAmount.Value = m_cErosionDuneDeviceLocal.RainAmount;
      trackBarControlDepositionRate.Value = m_cErosionDuneDeviceLocal.DepositionRate;
      spinEditDepositionRate.Value = m_cErosionDuneDeviceLocal.DepositionRate;
      trackBarControlDissolvingRate.Value = m_cErosionDuneDeviceLocal.DissolvingRate;
      spinEditDissolvingRate.Value = m_cErosionDuneDeviceLocal.DissolvingRate;
      trackBarControlEvaporationRate.Value = m_cErosionDuneDeviceLocal.EvaporationRate;
      spinEditEvaporationRate.Value = m_cErosionDuneDeviceLocal.EvaporationRate;
      trackBarControlGravity.Value = m_cErosionDuneDeviceLocal.Gravity;
      spinEditGravity.Value = m_cErosionDuneDeviceLocal.Gravity;
      trackBarControlSedimentCapacity.Value = m_cErosionDuneDeviceLocal.SedimentCapacity;
      spinEditSedimentCapacity.Value = m_cErosionDuneDeviceLocal.SedimentCapacity;
      trackBarControlErosionTime.Value = m_cErosionDuneDeviceLocal.ErosionTime;
      spinEditErosionTime.Value = m_cErosionDuneDeviceLocal.ErosionTime;
      comboBoxEditSmoothSize.SelectedIndex = (int)m_cErosionDuneDeviceLocal.SmoothSize;
      trackBarControlSmoothStrength.Value = m_cErosionDuneDeviceLocal.SmoothStrength;
      spinEditSmoothStrength.Value = m_cErosionDuneDeviceLocal.SmoothStrength;

      textEditMaskSediment.Text = m_cErosionDuneDeviceLocal.SedimentMaskFileName;
      textEditMaskWater.Text = m_cErosionDuneDeviceLocal.WaterMaskFileName;
      textEditMaskVelocity.Text = m_cErosionDuneDeviceLocal.VelocityMaskFileName;
      checkEditFileSave.Checked = m_cErosionDuneDeviceLocal.DoSaveMasks;
      checkEditMaskAuto.Checked = m_cErosionDuneDeviceLocal.DoAutoExposureMasks;
      checkEditMaskSmooth.Checked = m_cErosionDuneDeviceLocal.DoSmoothMasks;
      comboBoxEditFileFormat.SelectedIndex = (int)m_cErosionDuneDeviceLocal.MaskFileFormat;
      // The folder is shown as stored. It is qualified again only on OK or when chosen through the
      // browser.
      buttonEditFileFolder.Text = m_cErosionDuneDeviceLocal.MaskFolder;
    }

    // *******************************************************************

    private void DrawPreview() {
      // Does nothing until the preview panel reports itself valid.
      if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid) return;

      if (!m_nIsBackgroundWorkerBusy) {
        // OK, Cancel, Preview and the close box are disabled so the dialog cannot be committed,
        // dismissed or asked for a second run while the worker uses the local device.
        simpleButtonOK.Enabled = false;
        simpleButtonCancel.Enabled = false;
        simpleButtonPreview.Enabled = false;
        FormCloseButton.Enable(this, false);
        xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
        // The flag is set before RunWorkerAsync, and only this idle branch starts the worker.
        // BackgroundWorker throws InvalidOperationException if it is started while already busy.
        m_nIsBackgroundWorkerBusy = true;
        m_backgroundWorker.RunWorkerAsync();
        return;
      }

      // Busy case: the request is only remembered. Several requests during one run set the same
      // flag, and they lead to just one extra run.
      m_nIsBackgroundWorkerRunPending = true;
    }

    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
      // Runs on a worker thread. The panel lock is held while the modified map is reset from the
      // original and eroded, so each run starts from unmodified data rather than eroding the
      // previous result again.
      if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock()) {
        if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified()) {
          // The worker is passed in, presumably so the device can report progress; such reports
          // arrive in the ProgressChanged handler below.
          m_cErosionDuneDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
        }
        xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
        // Rendering happens after the lock is released.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
        // True means the lock was acquired, even if copying the original failed and Execute was
        // skipped.
        e.Result = true;
        return;
      }
      // The lock was not acquired, so the completion handler skips Refresh3D.
      e.Result = false;
    }

    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
      // BackgroundWorker raises this on the thread that started it, so the progress bar can be set
      // directly.
      progressBarControlBuild.Position = e.ProgressPercentage;
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      // Result is read only when Error is null, because reading RunWorkerCompletedEventArgs.Result
      // after a failure throws.
      if (e.Error == null && (bool)e.Result) {
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
      }

      int executeTime = m_cErosionDuneDeviceLocal.ExecuteTime;
      // The estimate is computed from the full source datamap size, the preview datamap size and
      // the measured run time of this preview.
      int estimatedTime = DateTimex.EstimatedMilliseconds(m_cErosionDuneDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, executeTime);
      xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
      xucPreviewOpenGLMain.SetEstimatedTimeToBuild(estimatedTime);
      xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

      simpleButtonOK.Enabled = true;
      simpleButtonCancel.Enabled = true;
      simpleButtonPreview.Enabled = true;
      FormCloseButton.Enable(this, true);
      // The progress bar returns to zero so that the next run starts from empty.
      progressBarControlBuild.Position = 0;

      if (m_nPreviewWithPreviewButton) {
        m_nPreviewWithPreviewButton = false;
        simpleButtonPreview.Focus();
      }

      // Busy is cleared before the pending check, so the DrawPreview call below takes the start
      // branch instead of setting the pending flag again.
      m_nIsBackgroundWorkerBusy = false;
      if (m_nIsBackgroundWorkerRunPending) {
        m_nIsBackgroundWorkerRunPending = false;
        DrawPreview();
      }
    }

    // *******************************************************************

    protected override bool SupportAdvancedTitlePainting {
      // Returns false so this dialog does not use the XtraForm advanced title bar painting.
      get { return false; }
    }

  } // class
}
