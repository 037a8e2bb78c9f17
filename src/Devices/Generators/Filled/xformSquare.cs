/*
 * Runs a modal dialog that edits the settings of a filled-square generator and previews the result
 * on a datamap. The caller sets dlgSquareDevice, and Load copies that device into a local working
 * copy. Each paired track bar and spin edit writes into the working copy and asks for a preview.
 * DrawPreview runs one BackgroundWorker build at a time and queues at most one follow-up build.
 * Only the OK button copies the working copy back to the caller's device. The m_nDoBlockEvents
 * flag stops control updates made by code from echoing back through the ValueChanged handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Generators.Filled
{
  /// <summary>
  /// The dialog cannot close while a preview build is running, because the build reads the working
  /// copy and draws into the preview control.
  /// </summary>
  internal class xformSquare : DevExpress.XtraEditors.XtraForm
  {
    #region Class Variables

    /// <summary>
    /// Device passed in by the caller. It is read to size the controls and for Reset, and written
    /// only by simpleButtonOK_Click.
    /// </summary>
    private SquareDevice m_cSquareDeviceSource;
    /// <summary>
    /// Working copy changed by every control and run by each preview build. It is created here, so
    /// it exists before Load copies the source into it.
    /// </summary>
    private SquareDevice m_cSquareDeviceLocal = new();

    /// <summary>
    /// While true, the paired ValueChanged handlers return at once. Code raises it around any block
    /// that sets control values, so those changes don't trigger more handlers or previews.
    /// </summary>
    private bool m_nDoBlockEvents;

    /// <summary>
    /// Single worker used for every preview build. It is disposed in xformSquare_FormClosed, not
    /// through the components container.
    /// </summary>
    private BackgroundWorker m_backgroundWorker = new();
    /// <summary>
    /// Set on the UI thread just before RunWorkerAsync and cleared in RunWorkerCompleted.
    /// FormClosing checks it to block closing during a build.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Set when a preview is requested during a build. Any number of such requests collapse into a
    /// single rebuild after the current one ends.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    #endregion

    #region Designer Variables
 
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.LabelControl labelControlXOffset;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlXOffset;
    private DevExpress.XtraEditors.SpinEdit spinEditXOffset;
    private DevExpress.XtraEditors.LabelControl labelControlYOffset;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlYOffset;
    private DevExpress.XtraEditors.SpinEdit spinEditYOffset;
    private DevExpress.XtraEditors.LabelControl labelControlSize;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSize;
    private DevExpress.XtraEditors.SpinEdit spinEditSize;
    private DevExpress.XtraEditors.LabelControl labelControlSquareValue;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSquareValue;
    private DevExpress.XtraEditors.SpinEdit spinEditSquareValue;
    private DevExpress.XtraEditors.LabelControl labelControlOutsideValue;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlOutsideValue;
    private DevExpress.XtraEditors.SpinEdit spinEditOutsideValue;
    private DevExpress.XtraEditors.CheckEdit checkEditFillOutside;
    private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;

    /// <summary>
    /// Preview control that holds the original datamap and a modified copy, which each build writes
    /// into.
    /// </summary>
    private WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;

    #endregion

    #region Constructors

    /// <summary>
    /// InitializeComponent must run first, because InitializeFormContent configures the controls it
    /// creates.
    /// </summary>
    public xformSquare()
    {
      InitializeComponent();
      InitializeFormContent();
    }

    /// <summary>
    /// Runs once from the constructor, before any device is known. Events are blocked, so the range
    /// changes below cannot reach handlers that would use the missing source device.
    /// </summary>
    private void InitializeFormContent()
    {
      System.Windows.Forms.Cursor.Current = Cursors.AppStarting;
      m_nDoBlockEvents = true;

      // KeyPreview lets the form see F5 before the focused control does, which xformSquare_KeyDown
      // relies on.
      DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
      DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
      DevExpressx.XtraFormx.SetKeyPreview(this);

      DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

      // Offset and size controls start with wide ranges here. xformSquare_Load narrows them to the
      // datamap once the device is known.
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

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSize, 1, 1000000);
      DevExpressx.TrackBarControlx.LargeChange(trackBarControlSize);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSize);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditSize, 1, 1000000);
      DevExpressx.SpinEditx.FiringModeDelay(spinEditSize);
      DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSize);

      // Square and outside values range from 0 to 100. The spin edits accept decimal places, while
      // the track bars hold whole numbers only.
      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSquareValue, 0, 100);
      DevExpressx.TrackBarControlx.LargeChange(trackBarControlSquareValue);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSquareValue);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditSquareValue, 0, 100);
      DevExpressx.SpinEditx.FiringModeDelay(spinEditSquareValue);
      DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditSquareValue);

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlOutsideValue, 0, 100);
      DevExpressx.TrackBarControlx.LargeChange(trackBarControlOutsideValue);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlOutsideValue);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditOutsideValue, 0, 100);
      DevExpressx.SpinEditx.FiringModeDelay(spinEditOutsideValue);
      DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditOutsideValue);

      m_nIsBackgroundWorkerBusy = false;
      m_nIsBackgroundWorkerRunPending = false;

      m_backgroundWorker.DoWork += backgroundWorker_DoWork;
      m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
      m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
      // Progress reporting lets Execute drive progressBarControlBuild through the worker.
      // Cancellation is off, so a started build always runs to the end.
      m_backgroundWorker.WorkerReportsProgress = true;
      m_backgroundWorker.WorkerSupportsCancellation = false;

      m_nDoBlockEvents = false;
    }

    #endregion

    #region Public Parameters

    /// <summary>
    /// Write-only input. It must be set before the form loads, or Load closes the dialog at once.
    /// </summary>
    public SquareDevice dlgSquareDevice
    {
      set { m_cSquareDeviceSource = value; }
    }

    #endregion

    #region Form Event Handling

    /// <summary>
    /// Checks the input, binds the preview to the source datamap, and sizes the controls to it. It
    /// then fills the working copy and the controls, with events blocked so no preview starts while
    /// loading.
    /// </summary>
    private void xformSquare_Load(object sender, EventArgs e)
    {
      System.Windows.Forms.Cursor.Current = Cursors.AppStarting;
      m_nDoBlockEvents = true;

      // A missing device or an empty datamap closes the form before any control is touched.
      if (m_cSquareDeviceSource == null)
      {
        Close();
        return;
      }

      if (Datamap.IsNullOrEmpty(m_cSquareDeviceSource.Datamap))
      {
        Close();
        return;
      }

      xucPreviewBitmapMain.Initialize(QUAMERA.HMES.WinForms.Preview.PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cSquareDeviceSource.Datamap);
      xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
      xucPreviewBitmapMain.SetPopsCaption(m_cSquareDeviceSource.SIMDCount, m_cSquareDeviceSource.ThreadCount);

      // For a datamap 512 wide and 256 long, X runs from 0 to 511, Y from 0 to 255, and Size from
      // 1 to 512.
      int leftLonX = 0;
      int rightLonX = m_cSquareDeviceSource.Datamap.Width - 1;
      int topLatY = 0;
      int bottomLatY = m_cSquareDeviceSource.Datamap.Length - 1;
      int minSize = 1;
      int maxSize = m_cSquareDeviceSource.Datamap.Width;

      // The ranges are set before SetControlsToProperties, so the values assigned there are
      // checked against the datamap bounds, not the constructor's wide ranges.
      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlXOffset, leftLonX, rightLonX);
      DevExpressx.TrackBarControlx.LargeChange(trackBarControlXOffset);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlXOffset);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditXOffset, leftLonX, rightLonX);

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlYOffset, topLatY, bottomLatY);
      DevExpressx.TrackBarControlx.LargeChange(trackBarControlYOffset);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlYOffset);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditYOffset, topLatY, bottomLatY);

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSize, minSize, maxSize);
      DevExpressx.TrackBarControlx.LargeChange(trackBarControlSize);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSize);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditSize, minSize, maxSize);

      // ResetForm fills the working copy from the source before the controls read it.
      ResetForm();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Moves focus to the preview panel and clears the AppStarting cursor set in
    /// InitializeFormContent and Load.
    /// </summary>
    private void xformSquare_Shown(object sender, EventArgs e)
    {
      xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
      System.Windows.Forms.Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// The build cannot be cancelled, so closing is refused until RunWorkerCompleted clears the
    /// busy flag.
    /// </summary>
    private void xformSquare_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (m_nIsBackgroundWorkerBusy)
        e.Cancel = true;
    }

    /// <summary>
    /// The worker is not in the components container, so it is disposed here.
    /// </summary>
    private void xformSquare_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (m_backgroundWorker != null)
        m_backgroundWorker.Dispose();
    }

    #endregion

    #region Control Event Handling

    private void xformSquare_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F5)
      {
        // Refresh the Preview Panel (Forces a re-Draw of the Preview)
        DrawPreview();

        // Indicate the F5 key press event is handled
        e.Handled = true;
      }
    }

    /// <summary>
    /// Only this path writes the working copy back to the caller's device. Cancel has no Click
    /// handler, so it returns without changing the source.
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      m_cSquareDeviceSource.Copy(m_cSquareDeviceLocal);
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Draws X, Y and Size from the same bounds Load uses, and draws SquareValue as a double cast
    /// to float. OutsideValue and DoFillOutside keep their values.
    /// </summary>
    private void simpleButtonRandom_Click(object sender, EventArgs e)
    {
      int leftLonX = 0;
      int rightLonX = m_cSquareDeviceSource.Datamap.Width - 1;
      int topLatY = 0;
      int bottomLatY = m_cSquareDeviceSource.Datamap.Length - 1;
      int minSize = 1;
      int maxSize = m_cSquareDeviceSource.Datamap.Width;

      RandomNumber rand = new();

      m_cSquareDeviceLocal.XOffset = rand.GetNumber(leftLonX, rightLonX);
      m_cSquareDeviceLocal.YOffset = rand.GetNumber(topLatY, bottomLatY);
      m_cSquareDeviceLocal.Size = rand.GetNumber(minSize, maxSize);
      m_cSquareDeviceLocal.SquareValue = (float)rand.GetNumber(0.0, 100.0);

      // Events are not blocked here, so each control set may run its ValueChanged handler.
      // DrawPreview then asks for a build whether or not real-time preview is on.
      SetControlsToProperties();
      DrawPreview();
    }

    private void simpleButtonPreview_Click(object sender, EventArgs e)
    {
      DrawPreview();
    }

    /// <summary>
    /// Serializes the working copy to the clipboard, with events blocked for the duration.
    /// </summary>
    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      m_cSquareDeviceLocal.ToClipboard();
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Loads the working copy from the clipboard and refreshes the controls silently. No preview is
    /// started, so the user must press Preview or F5.
    /// </summary>
    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      m_cSquareDeviceLocal.FromClipboard();
      SetControlsToProperties();
      m_nDoBlockEvents = false;
    }
 
    /// <summary>
    /// Restores the working copy from the caller's device and refreshes the controls without
    /// starting a preview.
    /// </summary>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      ResetForm();
      SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Puts the working copy back to the device's own defaults and refreshes the controls without
    /// starting a preview.
    /// </summary>
    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      m_cSquareDeviceLocal.Default();
      SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Every paired handler follows the same pattern. It returns if blocked, then raises the flag
    /// so setting the twin control cannot call back. It then stores the value in the working copy,
    /// asks for a real-time preview, and lowers the flag.
    /// </summary>
    private void trackBarControlXOffset_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      spinEditXOffset.Value = trackBarControlXOffset.Value;
      m_cSquareDeviceLocal.XOffset = trackBarControlXOffset.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditXOffset_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      // The spin edit holds a decimal, which the cast truncates for both the track bar and the
      // device.
      trackBarControlXOffset.Value = (int)spinEditXOffset.Value;
      m_cSquareDeviceLocal.XOffset = (int)spinEditXOffset.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlYOffset_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      spinEditYOffset.Value = trackBarControlYOffset.Value;
      m_cSquareDeviceLocal.YOffset = trackBarControlYOffset.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditYOffset_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      trackBarControlYOffset.Value = (int)spinEditYOffset.Value;
      m_cSquareDeviceLocal.YOffset = (int)spinEditYOffset.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      spinEditSize.Value = trackBarControlSize.Value;
      m_cSquareDeviceLocal.Size = trackBarControlSize.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditSize_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      trackBarControlSize.Value = (int)spinEditSize.Value;
      m_cSquareDeviceLocal.Size = (int)spinEditSize.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlSquareValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      // A track bar value of 42 reaches the device as 42.0.
      spinEditSquareValue.Value = trackBarControlSquareValue.Value;
      m_cSquareDeviceLocal.SquareValue = trackBarControlSquareValue.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditSquareValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      // A spin value of 42.75 moves the track bar to 42, but the device keeps the full 42.75.
      trackBarControlSquareValue.Value = (int)spinEditSquareValue.Value;
      m_cSquareDeviceLocal.SquareValue = (float)spinEditSquareValue.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlOutsideValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      spinEditOutsideValue.Value = trackBarControlOutsideValue.Value;
      m_cSquareDeviceLocal.OutsideValue = trackBarControlOutsideValue.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditOutsideValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;
      trackBarControlOutsideValue.Value = (int)spinEditOutsideValue.Value;
      m_cSquareDeviceLocal.OutsideValue = (float)spinEditOutsideValue.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// This handler does not check the flag. A Checked change made by SetControlsToProperties
    /// therefore also writes the device and may start a real-time preview.
    /// </summary>
    private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
    {
      m_cSquareDeviceLocal.DoFillOutside = checkEditFillOutside.Checked;
      RealtimePreview();
    }

    /// <summary>
    /// Each HelpRequested handler shows a resource text in a popup at the mouse position, anchored
    /// to its control.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonRandom, Properties.Resources.zFormGeneratorShape_ContextHelp_Random, Cursor.Position);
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

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    /// <summary>
    /// The track bar and spin edit in a pair share one help text.
    /// </summary>
    private void trackBarControlXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlXOffset, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_XOffset, Cursor.Position);
    }

    private void spinEditXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditXOffset, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_XOffset, Cursor.Position);
    }

    private void trackBarControlYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlYOffset, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_YOffset, Cursor.Position);
    }

    private void spinEditYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditYOffset, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_YOffset, Cursor.Position);
    }

    private void trackBarControlSize_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlSize, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_Size, Cursor.Position);
    }

    private void spinEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditSize, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_Size, Cursor.Position);
    }

    private void trackBarControlSquareValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlSquareValue, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_SquareValue, Cursor.Position);
    }

    private void spinEditSquareValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditSquareValue, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_SquareValue, Cursor.Position);
    }

    private void trackBarControlOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlOutsideValue, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_OutsideValue, Cursor.Position);
    }

    private void spinEditOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditOutsideValue, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_OutsideValue, Cursor.Position);
    }

    private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(checkEditFillOutside, Properties.Resources.zFormGeneratorShapeFilledSquare_ContextHelp_FillOutside, Cursor.Position);
    }

    #endregion

    #region Utility Subroutines

    /// <summary>
    /// Overwrites every setting in the working copy with the caller's device, throwing away edits
    /// made in the dialog.
    /// </summary>
    private void ResetForm()
    {
      m_cSquareDeviceLocal.Copy(m_cSquareDeviceSource);
    }

    /// <summary>
    /// Pushes the working copy into the controls. A SquareValue of 42.75 puts 42 on the track bar
    /// and 42.75 in the spin edit. Load, Paste, Reset and Default raise the flag first so these
    /// assignments stay silent.
    /// </summary>
    private void SetControlsToProperties()
    {
      trackBarControlXOffset.Value = m_cSquareDeviceLocal.XOffset;
      spinEditXOffset.Value = m_cSquareDeviceLocal.XOffset;
      trackBarControlYOffset.Value = m_cSquareDeviceLocal.YOffset;
      spinEditYOffset.Value = m_cSquareDeviceLocal.YOffset;
      trackBarControlSize.Value = m_cSquareDeviceLocal.Size;
      spinEditSize.Value = m_cSquareDeviceLocal.Size;
      trackBarControlSquareValue.Value = (int)m_cSquareDeviceLocal.SquareValue;
      spinEditSquareValue.Value = (decimal)m_cSquareDeviceLocal.SquareValue;
      trackBarControlOutsideValue.Value = (int)m_cSquareDeviceLocal.OutsideValue;
      spinEditOutsideValue.Value = (decimal)m_cSquareDeviceLocal.OutsideValue;
      checkEditFillOutside.Checked = m_cSquareDeviceLocal.DoFillOutside;
    }

    #endregion

    #region Preview Routines

    /// <summary>
    /// Builds only when the preview control is in real-time mode. Otherwise changes wait for
    /// Preview or F5.
    /// </summary>
    private void RealtimePreview()
    {
      if (xucPreviewBitmapMain.IsRealTimePreview)
        DrawPreview();
    }

    /// <summary>
    /// Must be called on the UI thread. When idle, it disables OK, Cancel and the close button so
    /// the dialog stays open during the build, then starts the worker. When busy, it only marks a
    /// rebuild as pending.
    /// </summary>
    private void DrawPreview()
    {
      if (m_nIsBackgroundWorkerBusy == false)
      {
        simpleButtonOK.Enabled = false;
        simpleButtonCancel.Enabled = false;
        WinForms.FormCloseButton.Enable(this, false);
        xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);
        // The busy flag is raised before RunWorkerAsync, because BackgroundWorker throws
        // InvalidOperationException if started again while still running.
        m_nIsBackgroundWorkerBusy = true;
        m_backgroundWorker.RunWorkerAsync();
      }
      else
        m_nIsBackgroundWorkerRunPending = true;
    }

    /// <summary>
    /// Runs on a worker thread. It resets the modified datamap from the source and applies the
    /// working copy to it only if that copy succeeds. It then renders the panel either way.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified() == true)
        m_cSquareDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);

      xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
      // The result is true whenever DoWork finishes without throwing. An exception instead reaches
      // RunWorkerCompleted through e.Error.
      e.Result = true;
    }

    /// <summary>
    /// BackgroundWorker raises this event on the thread that started it, so the progress bar can be
    /// set directly.
    /// </summary>
    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      progressBarControlBuild.Position = e.ProgressPercentage;
    }

    /// <summary>
    /// Runs on the UI thread. It repaints only on success, shows the build time, restores the
    /// buttons and the close box, and clears the progress bar.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Error == null && (bool)e.Result)
        xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();

      int nTime = m_cSquareDeviceLocal.ExecuteTime;
      xucPreviewBitmapMain.SetTimeToBuildCaption(nTime);

      simpleButtonOK.Enabled = true;
      simpleButtonCancel.Enabled = true;
      WinForms.FormCloseButton.Enable(this, true);
      progressBarControlBuild.Position = 0;

      // The busy flag is cleared before the pending check, so the DrawPreview call below starts a
      // new build instead of marking itself pending again.
      m_nIsBackgroundWorkerBusy = false;

      if (m_nIsBackgroundWorkerRunPending)
      {
        m_nIsBackgroundWorkerRunPending = false;
        // One rebuild covers every request made during the last build, because it reads the
        // working copy's latest values.
        DrawPreview();
      }
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // The components container holds only designer-managed parts. The worker is disposed
      // separately on FormClosed.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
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
      labelControlSize = new DevExpress.XtraEditors.LabelControl();
      trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
      spinEditSize = new DevExpress.XtraEditors.SpinEdit();
      labelControlSquareValue = new DevExpress.XtraEditors.LabelControl();
      trackBarControlSquareValue = new DevExpress.XtraEditors.TrackBarControl();
      spinEditSquareValue = new DevExpress.XtraEditors.SpinEdit();
      labelControlOutsideValue = new DevExpress.XtraEditors.LabelControl();
      trackBarControlOutsideValue = new DevExpress.XtraEditors.TrackBarControl();
      spinEditOutsideValue = new DevExpress.XtraEditors.SpinEdit();
      checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
      simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
      progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
      simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
      xucPreviewBitmapMain = new WinForms.Preview.xUCPreviewDatamap();
      ((System.ComponentModel.ISupportInitialize)trackBarControlXOffset).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlXOffset.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditXOffset.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlYOffset).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlYOffset.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditYOffset.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSize).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSize.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditSize.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSquareValue).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSquareValue.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditSquareValue.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlOutsideValue).BeginInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlOutsideValue.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)spinEditOutsideValue.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)checkEditFillOutside.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
      SuspendLayout();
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
      simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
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
      labelControlXOffset.Location = new System.Drawing.Point(796, 22);
      labelControlXOffset.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
      labelControlXOffset.Name = "labelControlXOffset";
      labelControlXOffset.Size = new System.Drawing.Size(69, 15);
      labelControlXOffset.TabIndex = 10;
      labelControlXOffset.Text = "X offset:";
      // 
      // trackBarControlXOffset
      // 
      trackBarControlXOffset.EditValue = null;
      trackBarControlXOffset.Location = new System.Drawing.Point(871, 18);
      trackBarControlXOffset.Name = "trackBarControlXOffset";
      trackBarControlXOffset.Properties.AutoSize = false;
      trackBarControlXOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlXOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlXOffset.Size = new System.Drawing.Size(263, 23);
      trackBarControlXOffset.TabIndex = 11;
      trackBarControlXOffset.ValueChanged += trackBarControlXOffset_ValueChanged;
      trackBarControlXOffset.HelpRequested += trackBarControlXOffset_HelpRequested;
      // 
      // spinEditXOffset
      // 
      spinEditXOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditXOffset.Location = new System.Drawing.Point(1140, 20);
      spinEditXOffset.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
      spinEditXOffset.Name = "spinEditXOffset";
      spinEditXOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditXOffset.Size = new System.Drawing.Size(100, 20);
      spinEditXOffset.TabIndex = 12;
      spinEditXOffset.ValueChanged += spinEditXOffset_ValueChanged;
      spinEditXOffset.HelpRequested += spinEditXOffset_HelpRequested;
      // 
      // labelControlYOffset
      // 
      labelControlYOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlYOffset.Location = new System.Drawing.Point(796, 51);
      labelControlYOffset.Name = "labelControlYOffset";
      labelControlYOffset.Size = new System.Drawing.Size(69, 15);
      labelControlYOffset.TabIndex = 13;
      labelControlYOffset.Text = "Y offset:";
      // 
      // trackBarControlYOffset
      // 
      trackBarControlYOffset.EditValue = null;
      trackBarControlYOffset.Location = new System.Drawing.Point(871, 47);
      trackBarControlYOffset.Name = "trackBarControlYOffset";
      trackBarControlYOffset.Properties.AutoSize = false;
      trackBarControlYOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlYOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlYOffset.Size = new System.Drawing.Size(263, 23);
      trackBarControlYOffset.TabIndex = 14;
      trackBarControlYOffset.ValueChanged += trackBarControlYOffset_ValueChanged;
      trackBarControlYOffset.HelpRequested += trackBarControlYOffset_HelpRequested;
      // 
      // spinEditYOffset
      // 
      spinEditYOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditYOffset.Location = new System.Drawing.Point(1140, 49);
      spinEditYOffset.Name = "spinEditYOffset";
      spinEditYOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditYOffset.Size = new System.Drawing.Size(100, 20);
      spinEditYOffset.TabIndex = 15;
      spinEditYOffset.ValueChanged += spinEditYOffset_ValueChanged;
      spinEditYOffset.HelpRequested += spinEditYOffset_HelpRequested;
      // 
      // labelControlSize
      // 
      labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlSize.Location = new System.Drawing.Point(796, 80);
      labelControlSize.Name = "labelControlSize";
      labelControlSize.Size = new System.Drawing.Size(69, 15);
      labelControlSize.TabIndex = 16;
      labelControlSize.Text = "Size:";
      // 
      // trackBarControlSize
      // 
      trackBarControlSize.EditValue = null;
      trackBarControlSize.Location = new System.Drawing.Point(871, 76);
      trackBarControlSize.Name = "trackBarControlSize";
      trackBarControlSize.Properties.AutoSize = false;
      trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlSize.Size = new System.Drawing.Size(263, 23);
      trackBarControlSize.TabIndex = 17;
      trackBarControlSize.ValueChanged += trackBarControlSize_ValueChanged;
      trackBarControlSize.HelpRequested += trackBarControlSize_HelpRequested;
      // 
      // spinEditSize
      // 
      spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSize.Location = new System.Drawing.Point(1140, 78);
      spinEditSize.Name = "spinEditSize";
      spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSize.Size = new System.Drawing.Size(100, 20);
      spinEditSize.TabIndex = 18;
      spinEditSize.ValueChanged += spinEditSize_ValueChanged;
      spinEditSize.HelpRequested += spinEditSize_HelpRequested;
      // 
      // labelControlSquareValue
      // 
      labelControlSquareValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlSquareValue.Location = new System.Drawing.Point(796, 109);
      labelControlSquareValue.Name = "labelControlSquareValue";
      labelControlSquareValue.Size = new System.Drawing.Size(69, 15);
      labelControlSquareValue.TabIndex = 19;
      labelControlSquareValue.Text = "Square value:";
      // 
      // trackBarControlSquareValue
      // 
      trackBarControlSquareValue.EditValue = null;
      trackBarControlSquareValue.Location = new System.Drawing.Point(871, 105);
      trackBarControlSquareValue.Name = "trackBarControlSquareValue";
      trackBarControlSquareValue.Properties.AutoSize = false;
      trackBarControlSquareValue.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlSquareValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlSquareValue.Size = new System.Drawing.Size(263, 23);
      trackBarControlSquareValue.TabIndex = 20;
      trackBarControlSquareValue.ValueChanged += trackBarControlSquareValue_ValueChanged;
      trackBarControlSquareValue.HelpRequested += trackBarControlSquareValue_HelpRequested;
      // 
      // spinEditSquareValue
      // 
      spinEditSquareValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSquareValue.Location = new System.Drawing.Point(1140, 107);
      spinEditSquareValue.Name = "spinEditSquareValue";
      spinEditSquareValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSquareValue.Size = new System.Drawing.Size(100, 20);
      spinEditSquareValue.TabIndex = 21;
      spinEditSquareValue.ValueChanged += spinEditSquareValue_ValueChanged;
      spinEditSquareValue.HelpRequested += spinEditSquareValue_HelpRequested;
      // 
      // labelControlOutsideValue
      // 
      labelControlOutsideValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlOutsideValue.Location = new System.Drawing.Point(796, 138);
      labelControlOutsideValue.Name = "labelControlOutsideValue";
      labelControlOutsideValue.Size = new System.Drawing.Size(69, 15);
      labelControlOutsideValue.TabIndex = 22;
      labelControlOutsideValue.Text = "Outside value:";
      // 
      // trackBarControlOutsideValue
      // 
      trackBarControlOutsideValue.EditValue = null;
      trackBarControlOutsideValue.Location = new System.Drawing.Point(871, 134);
      trackBarControlOutsideValue.Name = "trackBarControlOutsideValue";
      trackBarControlOutsideValue.Properties.AutoSize = false;
      trackBarControlOutsideValue.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlOutsideValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlOutsideValue.Size = new System.Drawing.Size(263, 23);
      trackBarControlOutsideValue.TabIndex = 23;
      trackBarControlOutsideValue.ValueChanged += trackBarControlOutsideValue_ValueChanged;
      trackBarControlOutsideValue.HelpRequested += trackBarControlOutsideValue_HelpRequested;
      // 
      // spinEditOutsideValue
      // 
      spinEditOutsideValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditOutsideValue.Location = new System.Drawing.Point(1140, 136);
      spinEditOutsideValue.Name = "spinEditOutsideValue";
      spinEditOutsideValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditOutsideValue.Size = new System.Drawing.Size(100, 20);
      spinEditOutsideValue.TabIndex = 24;
      spinEditOutsideValue.ValueChanged += spinEditOutsideValue_ValueChanged;
      spinEditOutsideValue.HelpRequested += spinEditOutsideValue_HelpRequested;
      // 
      // checkEditFillOutside
      // 
      checkEditFillOutside.Location = new System.Drawing.Point(871, 163);
      checkEditFillOutside.Name = "checkEditFillOutside";
      checkEditFillOutside.Properties.Caption = "Fill outside";
      checkEditFillOutside.Size = new System.Drawing.Size(75, 20);
      checkEditFillOutside.TabIndex = 25;
      checkEditFillOutside.CheckedChanged += checkEditFillOutside_CheckedChanged;
      checkEditFillOutside.HelpRequested += checkEditFillOutside_HelpRequested;
      // 
      // simpleButtonRandom
      // 
      simpleButtonRandom.Location = new System.Drawing.Point(1285, 82);
      simpleButtonRandom.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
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
      simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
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
      simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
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
      simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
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
      // xformSquare
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(1378, 868);
      Controls.Add(xucPreviewBitmapMain);
      Controls.Add(progressBarControlBuild);
      Controls.Add(simpleButtonPreview);
      Controls.Add(simpleButtonPaste);
      Controls.Add(simpleButtonCopy);
      Controls.Add(simpleButtonDefault);
      Controls.Add(simpleButtonReset);
      Controls.Add(simpleButtonRandom);
      Controls.Add(checkEditFillOutside);
      Controls.Add(spinEditOutsideValue);
      Controls.Add(trackBarControlOutsideValue);
      Controls.Add(labelControlOutsideValue);
      Controls.Add(spinEditSquareValue);
      Controls.Add(trackBarControlSquareValue);
      Controls.Add(labelControlSquareValue);
      Controls.Add(spinEditSize);
      Controls.Add(trackBarControlSize);
      Controls.Add(labelControlSize);
      Controls.Add(spinEditYOffset);
      Controls.Add(trackBarControlYOffset);
      Controls.Add(labelControlYOffset);
      Controls.Add(spinEditXOffset);
      Controls.Add(trackBarControlXOffset);
      Controls.Add(labelControlXOffset);
      Controls.Add(simpleButtonCancel);
      Controls.Add(simpleButtonOK);
      Name = "xformSquare";
      Text = "Filled Square";
      FormClosing += xformSquare_FormClosing;
      FormClosed += xformSquare_FormClosed;
      Load += xformSquare_Load;
      Shown += xformSquare_Shown;
      KeyDown += xformSquare_KeyDown;
      ((System.ComponentModel.ISupportInitialize)trackBarControlXOffset.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlXOffset).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditXOffset.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlYOffset.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlYOffset).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditYOffset.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSize.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSize).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditSize.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSquareValue.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlSquareValue).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditSquareValue.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlOutsideValue.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)trackBarControlOutsideValue).EndInit();
      ((System.ComponentModel.ISupportInitialize)spinEditOutsideValue.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)checkEditFillOutside.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
