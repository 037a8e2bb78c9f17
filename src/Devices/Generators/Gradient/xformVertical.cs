/*
 * A dialog for editing the settings of a vertical gradient device and previewing their effect on a
 * datamap. The caller hands in a source device, which Load checks and copies into a local working
 * copy; every slider, spin box and check box then edits only that copy. Each change can redraw the
 * preview: DrawPreview runs the local device on a BackgroundWorker against the "modified" datamap
 * of the preview control. Requests that arrive during a run are merged into one follow-up run. OK
 * gives the local copy to the source's Copy method; Cancel leaves the source untouched.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
  internal partial class xformVertical : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Device supplied by the caller through dlgVerticalDevice. In this form it is read in Load,
    /// Random and ResetForm, and written only when OK is clicked.
    /// </summary>
    private VerticalDevice m_cVerticalDeviceSource;
    /// <summary>
    /// Working copy that the controls edit and that the preview executes, so the source stays
    /// unchanged until OK.
    /// </summary>
    private VerticalDevice m_cVerticalDeviceLocal = new();
    private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
    /// <summary>
    /// Guard against re-entry for the ValueChanged handlers. It is set while code writes to the
    /// controls, so that paired track bar and spin edit updates do not echo back and forth or start
    /// extra previews. It is only touched on the UI thread.
    /// </summary>
    private bool m_nDoBlockEvents;
    /// <summary>
    /// True from the moment DrawPreview starts a run until RunWorkerCompleted finishes. FormClosing
    /// reads it to refuse closing, and DrawPreview reads it to decide between starting a run and
    /// queuing one.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Set when a preview is requested during a run. However many requests arrive, the completion
    /// handler starts only one more run.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    // constructor
    // -----------
    public xformVertical()
    {
      this.InitializeComponent();

      // Runs right after InitializeComponent so the designer-created controls exist before their
      // ranges and masks are set.
      this.InitializeFormContent();
    }

    /// <summary>
    /// Sets the control ranges and edit masks and wires the worker. Events are blocked throughout,
    /// so any ValueChanged raised while ranges change does not touch the local device.
    /// </summary>
    private void InitializeFormContent()
    {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
      this.m_nDoBlockEvents = true;

      DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

      DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
      DevExpressx.XtraFormx.SetKeyPreview(this);

      DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

      // These wide position and size ranges only apply until Load replaces them with ranges
      // derived from the datamap. The 0 to 100 ranges set below for the three values are kept.
      DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlX, 0, 1000000);
      DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlX);
      DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlX);
      DevExpressx.SpinEditx.MinimumMaximum(this.spinEditX, 0, 1000000);
      DevExpressx.SpinEditx.FiringModeDelay(this.spinEditX);
      DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditX);

      DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlY, 0, 1000000);
      DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlY);
      DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlY);
      DevExpressx.SpinEditx.MinimumMaximum(this.spinEditY, 0, 1000000);
      DevExpressx.SpinEditx.FiringModeDelay(this.spinEditY);
      DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditY);

      DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlWidth, 0, 1000000);
      DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlWidth);
      DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlWidth);
      DevExpressx.SpinEditx.MinimumMaximum(this.spinEditWidth, 0, 1000000);
      DevExpressx.SpinEditx.FiringModeDelay(this.spinEditWidth);
      DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditWidth);

      DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlLength, 0, 1000000);
      DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlLength);
      DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlLength);
      DevExpressx.SpinEditx.MinimumMaximum(this.spinEditLength, 0, 1000000);
      DevExpressx.SpinEditx.FiringModeDelay(this.spinEditLength);
      DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditLength);

      // The three values use a 0 to 100 range. The track bars hold whole numbers only, while the
      // spin edits use a fixed-point mask, so the spin edits can carry fractions.
      DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlStartValue, 0, 100);
      DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlStartValue);
      DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlStartValue);
      DevExpressx.SpinEditx.MinimumMaximum(this.spinEditStartValue, 0, 100);
      DevExpressx.SpinEditx.FiringModeDelay(this.spinEditStartValue);
      DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditStartValue);

      DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlEndValue, 0, 100);
      DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlEndValue);
      DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlEndValue);
      DevExpressx.SpinEditx.MinimumMaximum(this.spinEditEndValue, 0, 100);
      DevExpressx.SpinEditx.FiringModeDelay(this.spinEditEndValue);
      DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditEndValue);

      DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlFillValue, 0, 100);
      DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlFillValue);
      DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlFillValue);
      DevExpressx.SpinEditx.MinimumMaximum(this.spinEditFillValue, 0, 100);
      DevExpressx.SpinEditx.FiringModeDelay(this.spinEditFillValue);
      DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditFillValue);

      // The flags start cleared so the first preview request starts a run immediately.
      m_nIsBackgroundWorkerBusy = false;
      m_nIsBackgroundWorkerRunPending = false;
      this.m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
      this.m_backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
      this.m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
      // Progress reporting must be on for the worker's ReportProgress calls, which Execute may
      // make with the worker it receives, to reach backgroundWorker_ProgressChanged. Cancellation
      // is off, so a run always completes, and FormClosing waits for it by refusing to close.
      this.m_backgroundWorker.WorkerReportsProgress = true;
      this.m_backgroundWorker.WorkerSupportsCancellation = false;

      this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Write-only entry point for the device to edit. It must be set before the form loads; Load
    /// closes the form when it is null or its datamap is empty.
    /// </summary>
    public VerticalDevice dlgVerticalDevice
    {
      set
      {
        this.m_cVerticalDeviceSource = value;
      }
    }

    // control events
    // --------------
    private void xformVertical_Load(object sender, System.EventArgs e)
    {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
      // Events stay blocked for the whole of Load, because narrowing ranges and filling the
      // controls would otherwise fire ValueChanged handlers against a half-initialized local
      // device.
      m_nDoBlockEvents = true;

      if (m_cVerticalDeviceSource == null)
      {
        this.Close();
        return;
      }

      if (Datamap.IsNullOrEmpty(m_cVerticalDeviceSource.Datamap))
      {
        this.Close();
        return;
      }

      // The preview control gets the source datamap in a mode that shows the original next to a
      // modified version. Each preview run rebuilds the modified side from the source.
      this.xucPreviewBitmapMain.Initialize(QUAMERA.HMES.WinForms.Preview.PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cVerticalDeviceSource.Datamap);
      this.xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
      // The caption shows the source device's SIMD and thread counts alongside the preview.
      this.xucPreviewBitmapMain.SetPopsCaption(this.m_cVerticalDeviceSource.SIMDCount, this.m_cVerticalDeviceSource.ThreadCount);

      {
        // Positions range over valid indices and sizes over counts. For a datamap 640 wide and 480
        // long, X runs 0..639, Y 0..479, Width 0..640 and Length 0..480.
        int nMin = 0;
        int nMax = m_cVerticalDeviceSource.Datamap.Width - 1;
        int nMinY = 0;
        int nMaxY = m_cVerticalDeviceSource.Datamap.Length - 1;
        int nMinWidth = 0;
        int nMaxWidth = m_cVerticalDeviceSource.Datamap.Width;
        int nMinLength = 0;
        int nMaxLength = m_cVerticalDeviceSource.Datamap.Length;

        DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlX, nMin, nMax);
        DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlX);
        DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlX);
        DevExpressx.SpinEditx.MinimumMaximum(this.spinEditX, nMin, nMax);

        DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlY, nMinY, nMaxY);
        DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlY);
        DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlY);
        DevExpressx.SpinEditx.MinimumMaximum(this.spinEditY, nMinY, nMaxY);

        DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlWidth, nMinWidth, nMaxWidth);
        DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlWidth);
        DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlWidth);
        DevExpressx.SpinEditx.MinimumMaximum(this.spinEditWidth, nMinWidth, nMaxWidth);

        DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlLength, nMinLength, nMaxLength);
        DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlLength);
        DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlLength);
        DevExpressx.SpinEditx.MinimumMaximum(this.spinEditLength, nMinLength, nMaxLength);
      }

      // ResetForm must come first so the controls show the source's values rather than the
      // defaults of the freshly constructed local device.
      this.ResetForm();
      this.SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    private void xformVertical_Shown(object sender, System.EventArgs e)
    {
      // Focus goes to the preview panel, and the AppStarting cursor set during construction and
      // Load is restored once the form is visible.
      this.xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    private void xformVertical_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // A running worker still writes into the preview control, so closing is refused until
      // RunWorkerCompleted clears the busy flag.
      if (m_nIsBackgroundWorkerBusy)
      {
        e.Cancel = true;
      }
    }

    private void xformVertical_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      if (this.m_backgroundWorker != null)
      {
        // The worker is disposed only after closing, which FormClosing allows only when no run is
        // active.
        this.m_backgroundWorker.Dispose();
      }
    }

    private void xformVertical_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // called First on this Form.

      if (e.KeyCode == System.Windows.Forms.Keys.F5)
      {
        // F5 requests a preview even when real-time preview is off. Marking the key handled stops
        // it from reaching the focused control.
        this.DrawPreview();
        e.Handled = true;
      }
    }

    private void simpleButtonOK_Click(object sender, System.EventArgs e)
    {
      // The local working copy is passed to the source's Copy, so the caller's device only
      // receives edits when OK is clicked.
      this.m_cVerticalDeviceSource.Copy(m_cVerticalDeviceLocal);
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Picks random settings within the same ranges that Load gave the controls, so the values fit
    /// the track bars and spin edits. FillValue and FillOutside keep their current values.
    /// </summary>
    private void simpleButtonRandom_Click(object sender, System.EventArgs e)
    {
      int nMin = 0;
      int nMax = m_cVerticalDeviceSource.Datamap.Width - 1;
      int nMinY = 0;
      int nMaxY = m_cVerticalDeviceSource.Datamap.Length - 1;
      int nMinWidth = 0;
      int nMaxWidth = m_cVerticalDeviceSource.Datamap.Width;
      int nMinLength = 0;
      int nMaxLength = m_cVerticalDeviceSource.Datamap.Length;

      RandomNumber cRandom = new();
      m_cVerticalDeviceLocal.X = cRandom.GetNumber(nMin, nMax);
      m_cVerticalDeviceLocal.Y = cRandom.GetNumber(nMinY, nMaxY);
      m_cVerticalDeviceLocal.Width = cRandom.GetNumber(nMinWidth, nMaxWidth);
      m_cVerticalDeviceLocal.Length = cRandom.GetNumber(nMinLength, nMaxLength);
      // The double results are narrowed to float for the device. The track bars later show them
      // truncated to whole numbers, for example 63.8 becomes 63.
      m_cVerticalDeviceLocal.StartValue = (float)cRandom.GetNumber(0.0, 100.0);
      m_cVerticalDeviceLocal.EndValue = (float)cRandom.GetNumber(0.0, 100.0);
      // Events are blocked while the controls are set, so their handlers do not write truncated
      // trackbar values back or start previews of their own.
      m_nDoBlockEvents = true;
      this.SetControlsToProperties();
      m_nDoBlockEvents = false;

      // One explicit preview is drawn afterwards, whether or not real-time preview is on.
      this.DrawPreview();
    }

    private void simpleButtonPreview_Click(object sender, System.EventArgs e)
    {
      this.DrawPreview();
    }

    private void simpleButtonCopy_Click(object sender, System.EventArgs e)
    {
      // Only the local device is written out; controls and preview are not changed.
      m_nDoBlockEvents = true;
      m_cVerticalDeviceLocal.ToClipboard();
      m_nDoBlockEvents = false;
    }

    private void simpleButtonPaste_Click(object sender, System.EventArgs e)
    {
      // After the clipboard values replace the local settings, the controls are refreshed with
      // events blocked. No preview is drawn until one is requested.
      m_nDoBlockEvents = true;
      this.m_cVerticalDeviceLocal.FromClipboard();
      this.SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Discards all edits by copying the source into the local device again, then shows those
    /// values.
    /// </summary>
    private void simpleButtonReset_Click(object sender, System.EventArgs e)
    {
      m_nDoBlockEvents = true;
      this.ResetForm();
      this.SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, System.EventArgs e)
    {
      // Default acts on the local device only; the source is still untouched until OK.
      m_nDoBlockEvents = true;
      this.m_cVerticalDeviceLocal.Default();
      this.SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Each slider and spin edit pair follows one pattern. Ignore the event if it was raised by
    /// code, block events, mirror the value into the partner control, store it in the local device,
    /// and draw a real-time preview if that mode is on.
    /// </summary>
    private void trackBarControlX_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      this.spinEditX.Value = this.trackBarControlX.Value;
      this.m_cVerticalDeviceLocal.X = this.trackBarControlX.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditX_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      // Decimal to int casts truncate, so a typed 12.9 becomes 12 in both the track bar and the
      // device.
      this.trackBarControlX.Value = (int)this.spinEditX.Value;
      this.m_cVerticalDeviceLocal.X = (int)this.spinEditX.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlY_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      this.spinEditY.Value = this.trackBarControlY.Value;
      this.m_cVerticalDeviceLocal.Y = this.trackBarControlY.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditY_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      this.trackBarControlY.Value = (int)this.spinEditY.Value;
      this.m_cVerticalDeviceLocal.Y = (int)this.spinEditY.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlWidth_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      // Width and Length accept 0 at the low end of their ranges; how the device handles a zero
      // size is up to Execute.
      this.spinEditWidth.Value = this.trackBarControlWidth.Value;
      this.m_cVerticalDeviceLocal.Width = this.trackBarControlWidth.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditWidth_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      this.trackBarControlWidth.Value = (int)this.spinEditWidth.Value;
      this.m_cVerticalDeviceLocal.Width = (int)this.spinEditWidth.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlLength_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      this.spinEditLength.Value = this.trackBarControlLength.Value;
      this.m_cVerticalDeviceLocal.Length = this.trackBarControlLength.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditLength_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      this.trackBarControlLength.Value = (int)this.spinEditLength.Value;
      this.m_cVerticalDeviceLocal.Length = (int)this.spinEditLength.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlStartValue_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      // The track bar only yields whole numbers, so sliding sets StartValue to values such as 42
      // and overwrites any fraction typed earlier.
      this.spinEditStartValue.Value = this.trackBarControlStartValue.Value;
      this.m_cVerticalDeviceLocal.StartValue = this.trackBarControlStartValue.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditStartValue_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      // The spin edit keeps the fraction for the device while the track bar shows the truncated
      // whole number. For 42.7, the track bar shows 42 and StartValue becomes 42.7.
      this.trackBarControlStartValue.Value = (int)this.spinEditStartValue.Value;
      this.m_cVerticalDeviceLocal.StartValue = (float)this.spinEditStartValue.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlEndValue_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      // Same whole-number behavior as the start value track bar.
      this.spinEditEndValue.Value = this.trackBarControlEndValue.Value;
      this.m_cVerticalDeviceLocal.EndValue = this.trackBarControlEndValue.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditEndValue_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      this.trackBarControlEndValue.Value = (int)this.spinEditEndValue.Value;
      // The fraction typed here is stored as a float; the slider shows the value truncated.
      this.m_cVerticalDeviceLocal.EndValue = (float)this.spinEditEndValue.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlFillValue_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      this.spinEditFillValue.Value = this.trackBarControlFillValue.Value;
      // Same whole-number behavior as the other value track bars.
      this.m_cVerticalDeviceLocal.FillValue = this.trackBarControlFillValue.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditFillValue_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents) return;
      m_nDoBlockEvents = true;

      this.trackBarControlFillValue.Value = (int)this.spinEditFillValue.Value;
      // The fill value keeps its fraction in the device, as the start and end values do.
      this.m_cVerticalDeviceLocal.FillValue = (float)this.spinEditFillValue.Value;

      this.RealtimePreview();
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// This handler does not check m_nDoBlockEvents. Any change of Checked, including one made by
    /// SetControlsToProperties, updates the local device and can start a real-time preview.
    /// </summary>
    private void checkEditFillOutside_CheckedChanged(object sender, System.EventArgs e)
    {
      this.m_cVerticalDeviceLocal.FillOutside = this.checkEditFillOutside.Checked;
      this.RealtimePreview();
    }

    /// <summary>
    /// Each HelpRequested handler shows a popup with a resource text at the mouse position. Paired
    /// track bars and spin edits share the same text.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonRandom_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      // The Random button uses a text specific to gradient generators, while OK, Cancel and the
      // other common buttons use shared form texts.
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonRandom, Properties.Resources.zFormGeneratorGradient_ContextHelp_Random, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonPreview_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlX_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.trackBarControlX, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_X, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditX_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.spinEditX, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_X, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlY_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.trackBarControlY, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_Y, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditY_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.spinEditY, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_Y, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlWidth_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.trackBarControlWidth, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_Width, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditWidth_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.spinEditWidth, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_Width, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlLength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.trackBarControlLength, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_Length, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditLength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.spinEditLength, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_Length, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlStartValue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.trackBarControlStartValue, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_StartValue, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditStartValue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.spinEditStartValue, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_StartValue, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlEndValue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.trackBarControlEndValue, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_EndValue, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditEndValue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.spinEditEndValue, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_EndValue, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlFillValue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.trackBarControlFillValue, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_FillValue, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditFillValue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.spinEditFillValue, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_FillValue, System.Windows.Forms.Cursor.Position);
    }

    private void checkEditFillOutside_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.checkEditFillOutside, Properties.Resources.zFormGeneratorGradientVertical_ContextHelp_FillOutside, System.Windows.Forms.Cursor.Position);
    }

    // local methods
    // -------------
    private void ResetForm()
    {
      // Overwrites the whole local working copy with the source settings, so every edit since the
      // form opened is lost.
      m_cVerticalDeviceLocal.Copy(m_cVerticalDeviceSource);
    }

    /// <summary>
    /// Callers must block events first. Otherwise each track bar assignment fires its handler,
    /// which writes the truncated whole number back into the device before the spin edit is set.
    /// For example, a StartValue of 37.5 would become 37.
    /// </summary>
    private void SetControlsToProperties()
    {
      this.trackBarControlX.Value = m_cVerticalDeviceLocal.X;
      this.spinEditX.Value = m_cVerticalDeviceLocal.X;
      this.trackBarControlY.Value = m_cVerticalDeviceLocal.Y;
      this.spinEditY.Value = m_cVerticalDeviceLocal.Y;
      this.trackBarControlWidth.Value = m_cVerticalDeviceLocal.Width;
      this.spinEditWidth.Value = m_cVerticalDeviceLocal.Width;
      this.trackBarControlLength.Value = m_cVerticalDeviceLocal.Length;
      this.spinEditLength.Value = m_cVerticalDeviceLocal.Length;

      // Track bars receive the value truncated to an int, while spin edits receive the exact value
      // as a decimal.
      this.trackBarControlStartValue.Value = (int)m_cVerticalDeviceLocal.StartValue;
      this.spinEditStartValue.Value = (decimal)m_cVerticalDeviceLocal.StartValue;
      this.trackBarControlEndValue.Value = (int)m_cVerticalDeviceLocal.EndValue;
      this.spinEditEndValue.Value = (decimal)m_cVerticalDeviceLocal.EndValue;
      this.trackBarControlFillValue.Value = (int)m_cVerticalDeviceLocal.FillValue;
      this.spinEditFillValue.Value = (decimal)m_cVerticalDeviceLocal.FillValue;

      this.checkEditFillOutside.Checked = m_cVerticalDeviceLocal.FillOutside;
    }

    /// <summary>
    /// Used by the edit handlers so that previews only follow every change when the preview
    /// control's real-time mode is on. Otherwise the Preview button or F5 draws one.
    /// </summary>
    private void RealtimePreview()
    {
      if (this.xucPreviewBitmapMain.IsRealTimePreview)
      {
        this.DrawPreview();
      }
    }

    /// <summary>
    /// A UI thread calls this method when a preview is requested,
    /// and the completion of a BackgroundWorker run calls it
    /// to perform the pending delayed preview.
    /// </summary>
    private void DrawPreview()
    {
      if (m_nIsBackgroundWorkerBusy == false)
      {
        // this is exclusively a UI thread call

        this.simpleButtonOK.Enabled = false;
        // OK, Cancel and the window close button are disabled for the duration of the run.
        // Together with FormClosing, this keeps the dialog open while the worker uses the preview
        // control.
        this.simpleButtonCancel.Enabled = false;
        WinForms.FormCloseButton.Enable(this, false);

        // The caption shows a "building" text until RunWorkerCompleted replaces it with the
        // measured execution time.
        this.xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);

        // The flag is set before RunWorkerAsync, so any further request before completion is
        // queued instead of starting a second run on the already busy worker. RunWorkerAsync
        // throws if the worker is still busy.
        m_nIsBackgroundWorkerBusy = true;

        // run DoWork on a BackgroundWorker thread
        this.m_backgroundWorker.RunWorkerAsync();
      }
      else
      {
        // a BarkgroundWorker thread is busy or
        // a UI thread met a request while busy
        this.m_nIsBackgroundWorkerRunPending = true;
      }
    }

    /// <summary>
    /// Runs on a worker thread. It executes the local device against a fresh copy of the datamap
    /// and draws the result for the UI thread to show.
    /// </summary>
    [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
    private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // The device only runs when the source could be copied into the modified datamap. Either way
      // the panel is drawn and the run reports success.
      if (this.xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
      {
        this.m_cVerticalDeviceLocal.Execute(this.xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
      }

      this.xucPreviewBitmapMain.PreviewDatamapPanel.Draw();

      e.Result = true;
    }

    private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
      // Progress arrives on the thread that started the worker, so the progress bar can be updated
      // directly.
      this.progressBarControlBuild.Position = e.ProgressPercentage;
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      // Error is checked first because reading Result after the worker threw would throw again.
      // The short-circuit prevents that, and a failed run simply skips the refresh.
      if (e.Error == null && (bool)e.Result)
      {
        this.xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
      }

      // The execution time is read from the local device even when the run failed, so the caption
      // then shows whatever value Execute last left there.
      int nTime = this.m_cVerticalDeviceLocal.ExecuteTime;
      this.xucPreviewBitmapMain.SetTimeToBuildCaption(nTime);

      this.simpleButtonOK.Enabled = true;
      this.simpleButtonCancel.Enabled = true;
      WinForms.FormCloseButton.Enable(this, true);

      this.progressBarControlBuild.Position = 0;

      // The busy flag is cleared before the pending check, so the DrawPreview call below takes the
      // branch that starts a new run rather than queuing the request again.
      m_nIsBackgroundWorkerBusy = false;

      // service pending Busy requests
      if (m_nIsBackgroundWorkerRunPending)
      {
        // The pending flag is cleared before redrawing, so requests that arrived during the
        // finished run lead to one new run with the current local settings. For example, three
        // slider moves during a run cause exactly one follow-up run.
        m_nIsBackgroundWorkerRunPending = false;
        this.DrawPreview();
      }
    }
  }
}
