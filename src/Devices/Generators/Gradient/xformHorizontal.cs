/*
 * A dialog titled "Horizontal Gradient" edits a working copy of a HorizontalDevice and previews
 * the result on the source datamap. Only OK writes the working copy back into the caller's device.
 * The caller must set dlgHorizontalDevice before the form loads, because Load closes the form when
 * that device or its datamap is missing. Each value has a track bar and a spin edit that mirror
 * each other; the shared m_nDoBlockEvents flag keeps one control's update from echoing back
 * through the other. Previews run on one BackgroundWorker. Requests that arrive during a run set a
 * pending flag, so one more run follows, and closing is refused while a run is busy.
 */
namespace QUAMERA.HMES.Devices.Generators.Gradient
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using QUAMERA.HMES.WinForms.Preview;

  internal class xformHorizontal : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Working copy that the controls edit. The background worker executes it against the preview,
    /// and OK copies it into the source. Reset refills it from the source, and Default resets it
    /// through its own Default method.
    /// </summary>
    private HorizontalDevice m_cHorizontalDeviceLocal = new HorizontalDevice();
    /// <summary>
    /// Device handed in by the caller through dlgHorizontalDevice. It supplies the datamap and the
    /// slider limits, and it is only written when OK passes the working copy to its Copy method.
    /// </summary>
    private HorizontalDevice m_cHorizontalDeviceSource;
    /// <summary>
    /// Re-entrancy guard. While it is true, every ValueChanged handler returns at once, so values
    /// the code writes into controls do not flow back into the device or start previews. The
    /// checkbox handler does not read this guard.
    /// </summary>
    private bool m_nDoBlockEvents;

    /// <summary>
    /// One worker is reused for every preview. BackgroundWorker throws if RunWorkerAsync is called
    /// while it is still running, so DrawPreview checks m_nIsBackgroundWorkerBusy first.
    /// </summary>
    private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
    /// <summary>
    /// True from the moment DrawPreview starts a run until RunWorkerCompleted finishes its cleanup.
    /// While it is true, new runs are deferred and form closing is cancelled.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Set when a preview is requested during a run. Any number of such requests collapse into a
    /// single extra run after completion.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    /// <summary>
    /// Designer container, released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.LabelControl labelControlX;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlX;
    private DevExpress.XtraEditors.SpinEdit spinEditX;
    private DevExpress.XtraEditors.LabelControl labelControlY;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlY;
    private DevExpress.XtraEditors.SpinEdit spinEditY;
    private DevExpress.XtraEditors.LabelControl labelControlWidth;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlWidth;
    private DevExpress.XtraEditors.SpinEdit spinEditWidth;
    private DevExpress.XtraEditors.LabelControl labelControlStartValue;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlStartValue;
    private DevExpress.XtraEditors.SpinEdit spinEditStartValue;
    private DevExpress.XtraEditors.LabelControl labelControlEndValue;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlEndValue;
    private DevExpress.XtraEditors.SpinEdit spinEditEndValue;
    private DevExpress.XtraEditors.LabelControl labelControlFillValue;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlFillValue;
    private DevExpress.XtraEditors.SpinEdit spinEditFillValue;
    private DevExpress.XtraEditors.CheckEdit checkEditFillOutside;
    private DevExpress.XtraEditors.LabelControl labelControlLength;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlLength;
    private DevExpress.XtraEditors.SpinEdit spinEditLength;
    private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
    private xUCPreviewDatamap xucPreviewBitmapMain;
    
    // ===============================================================================
    // ===============================================================================
    // ===============================================================================
    public xformHorizontal()
    {
      // The designer must build the controls first, because InitializeFormContent configures the
      // controls it creates.
      this.InitializeComponent();

      InitializeFormContent();
    }

    // ===============================================================================
    // ===============================================================================
    // ===============================================================================
    private void InitializeFormContent()
    {
      Cursor.Current = Cursors.AppStarting;
      // Events stay blocked during setup so that any ValueChanged raised while ranges and masks
      // are applied is ignored rather than written into the device.
      m_nDoBlockEvents = true;

      // set the form's properties
      QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
      QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
      QUAMERA.HMES.DevExpressx.XtraFormx.SetKeyPreview(this);

      // set the form buttons
      QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

      // set the track bar's content and properties
      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX, 0, 1000000);
      // Positional controls get a provisional range of 0 to 1000000 here. Load replaces it with
      // limits taken from the datamap once the source device is known.
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlX);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX);

      // set the spin edit's content and properties
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditX, 0, 1000000);
      QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDelay(spinEditX);
      QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditX);

      // set the track bar's content and properties
      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY, 0, 1000000);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlY);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY);

      // set the spin edit's content and properties
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditY, 0, 1000000);
      QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDelay(spinEditY);
      QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditY);

      // set the track bar's content and properties
      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlWidth, 0, 1000000);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlWidth);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlWidth);

      // set the spin edit's content and properties
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditWidth, 0, 1000000);
      QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDelay(spinEditWidth);
      QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWidth);

      // set the track bar's content and properties
      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLength, 0, 1000000);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlLength);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLength);

      // set the spin edit's content and properties
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditLength, 0, 1000000);
      QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDelay(spinEditLength);
      QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLength);

      // set the track bar's content and properties
      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlStartValue, 0, 100);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlStartValue);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlStartValue);

      // set the spin edit's content and properties
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditStartValue, 0, 100);
      QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDelay(spinEditStartValue);
      // Start, end and fill values run from 0 to 100. Their spin edits use a fixed decimal-place
      // mask, while the track bars hold integers only, so the two controls of a pair can differ by
      // the fractional part.
      QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditStartValue);

      // set the track bar's content and properties
      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlEndValue, 0, 100);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlEndValue);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlEndValue);
      
      // set the spin edit's content and properties
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditEndValue, 0, 100);
      QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDelay(spinEditEndValue);
      QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditEndValue);

      // set the track bar's content and properties
      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlFillValue, 0, 100);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlFillValue);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlFillValue);

      // set the spin edit's content and properties
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditFillValue, 0, 100);
      QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDelay(spinEditFillValue);
      QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFillValue);

      // set the background worker's content and properties
      m_nIsBackgroundWorkerBusy = false;
      m_nIsBackgroundWorkerRunPending = false;
      m_backgroundWorker.DoWork += this.backgroundWorker_DoWork;
      m_backgroundWorker.ProgressChanged += this.backgroundWorker_ProgressChanged;
      m_backgroundWorker.RunWorkerCompleted += this.backgroundWorker_RunWorkerCompleted;
      // Progress reporting is on because the worker itself is passed to Execute, and reports
      // arrive in backgroundWorker_ProgressChanged. Cancellation is off, so a running preview can
      // only be waited out.
      m_backgroundWorker.WorkerReportsProgress = true;
      m_backgroundWorker.WorkerSupportsCancellation = false;

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Write-only entry point for the device to edit. It must be assigned before the form is shown;
    /// nothing here reads it until Load.
    /// </summary>
    public HorizontalDevice dlgHorizontalDevice
    {
      set
      {
        m_cHorizontalDeviceSource = value;
      }
    }

    /// <summary>
    /// Load validates the source, sizes every positional control to the datamap, copies the source
    /// into the working device and fills the controls, all with events blocked.
    /// </summary>
    private void xformHorizontal_Load(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.AppStarting;
      m_nDoBlockEvents = true;

      // Without a source device there is nothing to edit, so the form closes before any control is
      // bound.
      if (m_cHorizontalDeviceSource == null)
      {
        this.Close();
        return;
      }

      if (Datamap.IsNullOrEmpty(m_cHorizontalDeviceSource.Datamap) == true)
      {
        this.Close();
        return;
      }

      // The preview panel gets the source datamap in original-and-modified mode; the worker later
      // writes the gradient into the modified side only.
      this.xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cHorizontalDeviceSource.Datamap);
      this.xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
      this.xucPreviewBitmapMain.SetPopsCaption(m_cHorizontalDeviceSource.SIMDCount, m_cHorizontalDeviceSource.ThreadCount);
            
      int nXMinimum = 0;
      // X and Y are index ranges, so their maximum is size minus one, while Width and Length are
      // extents, so their maximum is the full size. For example, a datamap 640 wide gives X 0 to
      // 639 and Width 0 to 640.
      int nXMaximum = m_cHorizontalDeviceSource.Datamap.Width - 1;
      int nYMinimum = 0;
      int nYMaximum = m_cHorizontalDeviceSource.Datamap.Length - 1;
      int nWidthMinimum = 0;
      int nWidthMaximum = m_cHorizontalDeviceSource.Datamap.Width;
      int nLengthMinimum = 0;
      int nLengthMaximum = m_cHorizontalDeviceSource.Datamap.Length; 
      
      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX, nXMinimum, nXMaximum);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlX);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX);
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditX, nXMinimum, nXMaximum);

      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY, nYMinimum, nYMaximum);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlY);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY);
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditY, nYMinimum, nYMaximum);

      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlWidth, nWidthMinimum, nWidthMaximum);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlWidth);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlWidth);
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditWidth, nWidthMinimum, nWidthMaximum);

      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLength, nLengthMinimum, nLengthMaximum);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlLength);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLength);
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditLength, nLengthMinimum, nLengthMaximum);

      // Order matters here: ResetForm fills the working device from the source, and only then can
      // SetControlsToProperties read it into the controls.
      ResetForm();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    private void xformHorizontal_Shown(object sender, EventArgs e)
    {
      // Moves focus to the preview panel. The AppStarting cursor set during setup is returned to
      // the default here.
      this.xucPreviewBitmapMain.PreviewDatamapPanel.Focus();

      Cursor.Current = Cursors.Default;
    }

    private void xformHorizontal_FormClosing(object sender, FormClosingEventArgs e)
    {
      // A close attempt is refused while the worker runs, because RunWorkerCompleted still writes
      // to this form's controls. OK, Cancel and the close button are already disabled during a
      // run; this catches any other path.
      if (m_nIsBackgroundWorkerBusy == true)
      {
        e.Cancel = true;
      }
    }

    private void xformHorizontal_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (m_backgroundWorker != null)
      {
        // The worker is disposed only after the form has closed, which the FormClosing check
        // delays until no run is active.
        m_backgroundWorker.Dispose();
      }
    }

    private void xformHorizontal_KeyDown(object sender, KeyEventArgs e)
    {
      // F5 always draws a preview, whether or not real-time preview is on. It reaches this handler
      // because key preview is enabled on the form during setup.
      if (e.KeyCode == Keys.F5)
      {
        DrawPreview();
        e.Handled = true;
      }
    }

    // ===============================================================================
    // ===============================================================================
    // ===============================================================================
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      // Copies the edited working device into the caller's device. Cancel has no Click handler in
      // this form, so cancelling leaves the source as it was.
      m_cHorizontalDeviceSource.Copy(m_cHorizontalDeviceLocal);
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void simpleButtonRandom_Click(object sender, EventArgs e)
    {
      // Uses the same bounds as Load, so random positions and extents always fit the current
      // datamap limits.
      int nXMinimum = 0;
      int nXMaximum = m_cHorizontalDeviceSource.Datamap.Width - 1;
      int nYMinimum = 0;
      int nYMaximum = m_cHorizontalDeviceSource.Datamap.Length - 1;
      int nWidthMinimum = 0;
      int nWidthMaximum = m_cHorizontalDeviceSource.Datamap.Width;
      int nLengthMinimum = 0;
      int nLengthMaximum = m_cHorizontalDeviceSource.Datamap.Length;

      // Only X, Y, Width, Length, StartValue and EndValue are randomized; FillValue and
      // FillOutside keep their current values.
      RandomNumber cRandom = new RandomNumber();
      m_cHorizontalDeviceLocal.X = cRandom.GetNumber(nXMinimum, nXMaximum);
      m_cHorizontalDeviceLocal.Y = cRandom.GetNumber(nYMinimum, nYMaximum);
      m_cHorizontalDeviceLocal.Width = cRandom.GetNumber(nWidthMinimum, nWidthMaximum);
      m_cHorizontalDeviceLocal.Length = cRandom.GetNumber(nLengthMinimum, nLengthMaximum);
      
      m_cHorizontalDeviceLocal.StartValue = (float)(cRandom.GetNumber(0.0, 100.0));
      m_cHorizontalDeviceLocal.EndValue = (float)(cRandom.GetNumber(0.0, 100.0));

      // Controls are filled with events blocked, so they do not start up to one preview each. A
      // single explicit DrawPreview then runs regardless of the real-time setting.
      m_nDoBlockEvents = true;
      this.SetControlsToProperties();
      m_nDoBlockEvents = false;
      this.DrawPreview();
    }

    private void simpleButtonPreview_Click(object sender, EventArgs e)
    {
      DrawPreview();
    }

    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      m_cHorizontalDeviceLocal.ToClipboard();
      m_nDoBlockEvents = false;
    }

    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      // The pasted values are shown in the controls with events blocked, so no preview starts. The
      // user must press Preview or F5 to see them.
      m_cHorizontalDeviceLocal.FromClipboard();
      this.SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      // Discards all edits by copying the source back into the working device, then refreshes the
      // controls.
      ResetForm();
      SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;
      m_cHorizontalDeviceLocal.Default();
      SetControlsToProperties();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlX_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      
      // The guard is raised before the spin edit is written, so the spin edit's ValueChanged
      // returns early. Without it, the two handlers would feed each other and the device would be
      // previewed twice for one change.
      m_nDoBlockEvents = true;
      spinEditX.Value = trackBarControlX.Value;
      m_cHorizontalDeviceLocal.X = trackBarControlX.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditX_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      // The cast to int drops any fraction typed into the spin edit, so the track bar and the
      // device both get the truncated whole value.
      trackBarControlX.Value = (int)(spinEditX.Value);
      m_cHorizontalDeviceLocal.X = (int)(spinEditX.Value);
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlY_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      spinEditY.Value = trackBarControlY.Value;
      m_cHorizontalDeviceLocal.Y = trackBarControlY.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditY_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      trackBarControlY.Value = (int)(spinEditY.Value);
      m_cHorizontalDeviceLocal.Y = (int)(spinEditY.Value);
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlWidth_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      spinEditWidth.Value = trackBarControlWidth.Value;
      m_cHorizontalDeviceLocal.Width = trackBarControlWidth.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditWidth_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      trackBarControlWidth.Value = (int)(spinEditWidth.Value);
      m_cHorizontalDeviceLocal.Width = (int)(spinEditWidth.Value);
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlLength_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      spinEditLength.Value = trackBarControlLength.Value;
      m_cHorizontalDeviceLocal.Length = trackBarControlLength.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditLength_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      trackBarControlLength.Value = (int)(spinEditLength.Value);
      m_cHorizontalDeviceLocal.Length = (int)(spinEditLength.Value);
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlStartValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      // The track bar holds only whole numbers, so moving it sets StartValue to an integer from 0
      // to 100.
      spinEditStartValue.Value = trackBarControlStartValue.Value;
      m_cHorizontalDeviceLocal.StartValue = trackBarControlStartValue.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditStartValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      // The track bar gets the truncated value but the device keeps the exact one. For example,
      // typing 42.7 puts 42 on the track bar and 42.7 in StartValue; the track bar's own event is
      // blocked, so 42 never overwrites it.
      trackBarControlStartValue.Value = (int)(spinEditStartValue.Value);
      m_cHorizontalDeviceLocal.StartValue = (float)(spinEditStartValue.Value);
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlEndValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      spinEditEndValue.Value = trackBarControlEndValue.Value;
      m_cHorizontalDeviceLocal.EndValue = trackBarControlEndValue.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditEndValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      trackBarControlEndValue.Value = (int)(spinEditEndValue.Value);
      // Same pattern as StartValue: the device keeps the spin edit's decimal value, while the
      // track bar shows its integer part.
      m_cHorizontalDeviceLocal.EndValue = (float)(spinEditEndValue.Value);
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void trackBarControlFillValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      spinEditFillValue.Value = trackBarControlFillValue.Value;
      m_cHorizontalDeviceLocal.FillValue = trackBarControlFillValue.Value;
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void spinEditFillValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;
      trackBarControlFillValue.Value = (int)(spinEditFillValue.Value);
      // FillValue follows the same truncation rule; the exact spin value reaches the device, and
      // only the whole part reaches the track bar.
      m_cHorizontalDeviceLocal.FillValue = (float)(spinEditFillValue.Value);
      RealtimePreview();
      m_nDoBlockEvents = false;
    }

    private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
    {
      // This handler does not check m_nDoBlockEvents. Whenever SetControlsToProperties changes the
      // checked state, the device is updated and a real-time preview can start.
      m_cHorizontalDeviceLocal.FillOutside = checkEditFillOutside.Checked;
      RealtimePreview();
    }

    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Every HelpRequested handler shows a resource string as a popup at the cursor. The track
      // bar and spin edit of each pair share one string.
      Help.ShowPopup(this.simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonRandom, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradient_ContextHelp_Random, Cursor.Position);
    }

    private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonPreview, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonCopy, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonPaste, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonReset, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonDefault, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    private void trackBarControlX_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlX, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_X, Cursor.Position);
    }

    private void spinEditX_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditX, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_X, Cursor.Position);
    }

    private void trackBarControlY_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlY, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_Y, Cursor.Position);
    }

    private void spinEditY_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditY, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_Y, Cursor.Position);
    }

    private void trackBarControlWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlWidth, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_Width, Cursor.Position);
    }

    private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditWidth, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_Width, Cursor.Position);
    }

    private void trackBarControlLength_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlLength, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_Length, Cursor.Position);
    }

    private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditLength, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_Length, Cursor.Position);
    }

    private void trackBarControlStartValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlStartValue, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_StartValue, Cursor.Position);
    }

    private void spinEditStartValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditStartValue, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_StartValue, Cursor.Position);
    }

    private void trackBarControlEndValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlEndValue, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_EndValue, Cursor.Position);
    }

    private void spinEditEndValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditEndValue, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_EndValue, Cursor.Position);
    }

    private void trackBarControlFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlFillValue, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_FillValue, Cursor.Position);
    }

    private void spinEditFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditFillValue, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_FillValue, Cursor.Position);
    }

    private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.checkEditFillOutside, QUAMERA.HMES.Properties.Resources.zFormGeneratorGradientHorizontal_ContextHelp_FillOutside, Cursor.Position);
    }

    // ===============================================================================
    // ===============================================================================
    // ===============================================================================
    private void ResetForm()
    {
      // restore the device properties
      m_cHorizontalDeviceLocal.Copy(m_cHorizontalDeviceSource);
    }

    /// <summary>
    /// Copies every working-device value into both controls of its pair, track bar first. Callers
    /// block events around it, so these writes do not call back into the device. Float values go to
    /// the track bars truncated to int and to the spin edits as exact decimals.
    /// </summary>
    private void SetControlsToProperties()
    {
      // update the form x
      trackBarControlX.Value = m_cHorizontalDeviceLocal.X;
      spinEditX.Value = m_cHorizontalDeviceLocal.X;

      // update the form y
      trackBarControlY.Value = m_cHorizontalDeviceLocal.Y;
      spinEditY.Value = m_cHorizontalDeviceLocal.Y;

      // update the form width
      trackBarControlWidth.Value = m_cHorizontalDeviceLocal.Width;
      spinEditWidth.Value = m_cHorizontalDeviceLocal.Width;

      // update the form length
      trackBarControlLength.Value = m_cHorizontalDeviceLocal.Length;
      spinEditLength.Value = m_cHorizontalDeviceLocal.Length;

      // update the form start value
      trackBarControlStartValue.Value = (int)(m_cHorizontalDeviceLocal.StartValue);
      spinEditStartValue.Value = (decimal)(m_cHorizontalDeviceLocal.StartValue);

      // update the form end value
      trackBarControlEndValue.Value = (int)(m_cHorizontalDeviceLocal.EndValue);
      spinEditEndValue.Value = (decimal)(m_cHorizontalDeviceLocal.EndValue);

      // update the form fill value
      trackBarControlFillValue.Value = (int)(m_cHorizontalDeviceLocal.FillValue);
      spinEditFillValue.Value = (decimal)(m_cHorizontalDeviceLocal.FillValue);

      // update the form fill outside
      checkEditFillOutside.Checked = m_cHorizontalDeviceLocal.FillOutside;
    }

    /// <summary>
    /// Redraws only while the preview control is in real-time mode. Buttons, F5 and Random call
    /// DrawPreview directly instead.
    /// </summary>
    private void RealtimePreview()
    {
      if (xucPreviewBitmapMain.IsRealTimePreview == true)
      {
        DrawPreview();
      }
    }

    private void DrawPreview()
    {
      // Requests are coalesced during a run. For example, dragging a slider through three values
      // during a run marks the run as pending three times, and completion then starts one run with
      // the latest settings.
      if (m_nIsBackgroundWorkerBusy == true)
      {
        m_nIsBackgroundWorkerRunPending = true;
        return;
      }

      // OK, Cancel and the window's close button are disabled, so the dialog cannot be accepted or
      // dismissed while the worker is still using the working device.
      this.simpleButtonOK.Enabled = false;
      this.simpleButtonCancel.Enabled = false;
      QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, false);
      xucPreviewBitmapMain.SetTimeToBuildCaption(QUAMERA.HMES.Properties.Resources.z_building);
      // The flag is set on the UI thread before the run starts, so a second call arriving before
      // DoWork begins is already deferred.
      m_nIsBackgroundWorkerBusy = true;
      m_backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Runs on a worker thread. It copies the source datamap into the modified one and applies the
    /// working device only if that copy reports success. Draw is called in either case. The Result
    /// is always true; an exception would instead reach RunWorkerCompleted as e.Error.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified() == true)
      {
        m_cHorizontalDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
      }

      xucPreviewBitmapMain.PreviewDatamapPanel.Draw();

      e.Result = true;
    }

    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // This is called on the UI thread and therefore can update the progress bar.
      progressBarControlBuild.Position = e.ProgressPercentage;
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The order of the && test matters: RunWorkerCompletedEventArgs.Result throws when Error is
      // set, so Error must be checked first.
      if (e.Error == null && (bool)e.Result == true)
      {
        this.xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
      }

      // The build-time caption is updated even after a failed run, using whatever ExecuteTime the
      // device reports.
      int nTimeExecute = m_cHorizontalDeviceLocal.ExecuteTime;
      xucPreviewBitmapMain.SetTimeToBuildCaption(nTimeExecute);
      
      this.simpleButtonOK.Enabled = true;
      this.simpleButtonCancel.Enabled = true;
      QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, true);
      progressBarControlBuild.Position = 0;
      // The busy flag is cleared before the pending check, so the follow-up DrawPreview starts a
      // real run instead of marking itself pending again.
      m_nIsBackgroundWorkerBusy = false;

      if (m_nIsBackgroundWorkerRunPending == true)
      {
        // The pending flag is cleared before the rerun, so any request made during that rerun can
        // schedule one more.
        m_nIsBackgroundWorkerRunPending = false;
        DrawPreview();
      }
    }

    // ===============================================================================
    // ===============================================================================
    // ===============================================================================
    protected override void Dispose(bool disposing)
    {
      // Standard designer disposal of the component container, followed by the base form's
      // disposal.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-generated layout. It creates each control and attaches every ValueChanged, Click,
    /// CheckedChanged and HelpRequested handler, along with the form's Load, Shown, KeyDown,
    /// FormClosing and FormClosed handlers. The handler names here must match the methods above.
    /// Tab order begins with OK, Cancel, Random and Preview, and the progress bar takes no events.
    /// </summary>
    private void InitializeComponent()
    {
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlX = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlX = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditX = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlY = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlY = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditY = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlStartValue = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlStartValue = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditStartValue = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlEndValue = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlEndValue = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditEndValue = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlFillValue = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditFillValue = new DevExpress.XtraEditors.SpinEdit();
      this.checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
      this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
      this.simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
      this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
      this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
      this.xucPreviewBitmapMain = new xUCPreviewDatamap();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditStartValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditEndValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // simpleButtonCancel
      // 
      this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
      this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCancel.TabIndex = 1;
      this.simpleButtonCancel.Text = "Cancel";
      this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
      // 
      // simpleButtonOK
      // 
      this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
      this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 0;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
      this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
      // 
      // labelControlX
      // 
      this.labelControlX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlX.Location = new System.Drawing.Point(796, 22);
      this.labelControlX.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
      this.labelControlX.Name = "labelControlX";
      this.labelControlX.Size = new System.Drawing.Size(69, 15);
      this.labelControlX.TabIndex = 10;
      this.labelControlX.Text = "X:";
      // 
      // trackBarControlX
      // 
      this.trackBarControlX.EditValue = null;
      this.trackBarControlX.Location = new System.Drawing.Point(871, 18);
      this.trackBarControlX.Name = "trackBarControlX";
      this.trackBarControlX.Properties.AutoSize = false;
      this.trackBarControlX.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlX.Size = new System.Drawing.Size(263, 23);
      this.trackBarControlX.TabIndex = 11;
      this.trackBarControlX.ValueChanged += new System.EventHandler(this.trackBarControlX_ValueChanged);
      this.trackBarControlX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlX_HelpRequested);
      // 
      // spinEditX
      // 
      this.spinEditX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditX.Location = new System.Drawing.Point(1140, 20);
      this.spinEditX.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
      this.spinEditX.Name = "spinEditX";
      this.spinEditX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditX.Size = new System.Drawing.Size(100, 20);
      this.spinEditX.TabIndex = 12;
      this.spinEditX.ValueChanged += new System.EventHandler(this.spinEditX_ValueChanged);
      this.spinEditX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditX_HelpRequested);
      // 
      // labelControlY
      // 
      this.labelControlY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlY.Location = new System.Drawing.Point(796, 51);
      this.labelControlY.Name = "labelControlY";
      this.labelControlY.Size = new System.Drawing.Size(69, 15);
      this.labelControlY.TabIndex = 13;
      this.labelControlY.Text = "Y:";
      // 
      // trackBarControlY
      // 
      this.trackBarControlY.EditValue = null;
      this.trackBarControlY.Location = new System.Drawing.Point(871, 47);
      this.trackBarControlY.Name = "trackBarControlY";
      this.trackBarControlY.Properties.AutoSize = false;
      this.trackBarControlY.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlY.Size = new System.Drawing.Size(263, 23);
      this.trackBarControlY.TabIndex = 14;
      this.trackBarControlY.ValueChanged += new System.EventHandler(this.trackBarControlY_ValueChanged);
      this.trackBarControlY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlY_HelpRequested);
      // 
      // spinEditY
      // 
      this.spinEditY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditY.Location = new System.Drawing.Point(1140, 49);
      this.spinEditY.Name = "spinEditY";
      this.spinEditY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditY.Size = new System.Drawing.Size(100, 20);
      this.spinEditY.TabIndex = 15;
      this.spinEditY.ValueChanged += new System.EventHandler(this.spinEditY_ValueChanged);
      this.spinEditY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditY_HelpRequested);
      // 
      // labelControlWidth
      // 
      this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlWidth.Location = new System.Drawing.Point(796, 80);
      this.labelControlWidth.Name = "labelControlWidth";
      this.labelControlWidth.Size = new System.Drawing.Size(69, 15);
      this.labelControlWidth.TabIndex = 16;
      this.labelControlWidth.Text = "Width:";
      // 
      // trackBarControlWidth
      // 
      this.trackBarControlWidth.EditValue = null;
      this.trackBarControlWidth.Location = new System.Drawing.Point(871, 76);
      this.trackBarControlWidth.Name = "trackBarControlWidth";
      this.trackBarControlWidth.Properties.AutoSize = false;
      this.trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlWidth.Size = new System.Drawing.Size(263, 23);
      this.trackBarControlWidth.TabIndex = 17;
      this.trackBarControlWidth.ValueChanged += new System.EventHandler(this.trackBarControlWidth_ValueChanged);
      this.trackBarControlWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlWidth_HelpRequested);
      // 
      // spinEditWidth
      // 
      this.spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditWidth.Location = new System.Drawing.Point(1140, 78);
      this.spinEditWidth.Name = "spinEditWidth";
      this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditWidth.Size = new System.Drawing.Size(100, 20);
      this.spinEditWidth.TabIndex = 18;
      this.spinEditWidth.ValueChanged += new System.EventHandler(this.spinEditWidth_ValueChanged);
      this.spinEditWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidth_HelpRequested);
      // 
      // labelControlStartValue
      // 
      this.labelControlStartValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlStartValue.Location = new System.Drawing.Point(796, 138);
      this.labelControlStartValue.Name = "labelControlStartValue";
      this.labelControlStartValue.Size = new System.Drawing.Size(69, 15);
      this.labelControlStartValue.TabIndex = 22;
      this.labelControlStartValue.Text = "Start value:";
      // 
      // trackBarControlStartValue
      // 
      this.trackBarControlStartValue.EditValue = null;
      this.trackBarControlStartValue.Location = new System.Drawing.Point(871, 134);
      this.trackBarControlStartValue.Name = "trackBarControlStartValue";
      this.trackBarControlStartValue.Properties.AutoSize = false;
      this.trackBarControlStartValue.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlStartValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlStartValue.Size = new System.Drawing.Size(263, 23);
      this.trackBarControlStartValue.TabIndex = 23;
      this.trackBarControlStartValue.ValueChanged += new System.EventHandler(this.trackBarControlStartValue_ValueChanged);
      this.trackBarControlStartValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlStartValue_HelpRequested);
      // 
      // spinEditStartValue
      // 
      this.spinEditStartValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditStartValue.Location = new System.Drawing.Point(1140, 136);
      this.spinEditStartValue.Name = "spinEditStartValue";
      this.spinEditStartValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditStartValue.Size = new System.Drawing.Size(100, 20);
      this.spinEditStartValue.TabIndex = 24;
      this.spinEditStartValue.ValueChanged += new System.EventHandler(this.spinEditStartValue_ValueChanged);
      this.spinEditStartValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStartValue_HelpRequested);
      // 
      // labelControlEndValue
      // 
      this.labelControlEndValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlEndValue.Location = new System.Drawing.Point(796, 167);
      this.labelControlEndValue.Name = "labelControlEndValue";
      this.labelControlEndValue.Size = new System.Drawing.Size(69, 15);
      this.labelControlEndValue.TabIndex = 25;
      this.labelControlEndValue.Text = "End value:";
      // 
      // trackBarControlEndValue
      // 
      this.trackBarControlEndValue.EditValue = null;
      this.trackBarControlEndValue.Location = new System.Drawing.Point(871, 163);
      this.trackBarControlEndValue.Name = "trackBarControlEndValue";
      this.trackBarControlEndValue.Properties.AutoSize = false;
      this.trackBarControlEndValue.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlEndValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlEndValue.Size = new System.Drawing.Size(263, 23);
      this.trackBarControlEndValue.TabIndex = 26;
      this.trackBarControlEndValue.ValueChanged += new System.EventHandler(this.trackBarControlEndValue_ValueChanged);
      this.trackBarControlEndValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlEndValue_HelpRequested);
      // 
      // spinEditEndValue
      // 
      this.spinEditEndValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditEndValue.Location = new System.Drawing.Point(1140, 165);
      this.spinEditEndValue.Name = "spinEditEndValue";
      this.spinEditEndValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditEndValue.Size = new System.Drawing.Size(100, 20);
      this.spinEditEndValue.TabIndex = 27;
      this.spinEditEndValue.ValueChanged += new System.EventHandler(this.spinEditEndValue_ValueChanged);
      this.spinEditEndValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEndValue_HelpRequested);
      // 
      // labelControlFillValue
      // 
      this.labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlFillValue.Location = new System.Drawing.Point(796, 196);
      this.labelControlFillValue.Name = "labelControlFillValue";
      this.labelControlFillValue.Size = new System.Drawing.Size(69, 15);
      this.labelControlFillValue.TabIndex = 28;
      this.labelControlFillValue.Text = "Fill value:";
      // 
      // trackBarControlFillValue
      // 
      this.trackBarControlFillValue.EditValue = null;
      this.trackBarControlFillValue.Location = new System.Drawing.Point(871, 192);
      this.trackBarControlFillValue.Name = "trackBarControlFillValue";
      this.trackBarControlFillValue.Properties.AutoSize = false;
      this.trackBarControlFillValue.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlFillValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlFillValue.Size = new System.Drawing.Size(263, 23);
      this.trackBarControlFillValue.TabIndex = 29;
      this.trackBarControlFillValue.ValueChanged += new System.EventHandler(this.trackBarControlFillValue_ValueChanged);
      this.trackBarControlFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFillValue_HelpRequested);
      // 
      // spinEditFillValue
      // 
      this.spinEditFillValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditFillValue.Location = new System.Drawing.Point(1140, 194);
      this.spinEditFillValue.Name = "spinEditFillValue";
      this.spinEditFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditFillValue.Size = new System.Drawing.Size(100, 20);
      this.spinEditFillValue.TabIndex = 30;
      this.spinEditFillValue.ValueChanged += new System.EventHandler(this.spinEditFillValue_ValueChanged);
      this.spinEditFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFillValue_HelpRequested);
      // 
      // checkEditFillOutside
      // 
      this.checkEditFillOutside.Location = new System.Drawing.Point(871, 221);
      this.checkEditFillOutside.Name = "checkEditFillOutside";
      this.checkEditFillOutside.Properties.Caption = "Fill outside";
      this.checkEditFillOutside.Size = new System.Drawing.Size(75, 20);
      this.checkEditFillOutside.TabIndex = 31;
      this.checkEditFillOutside.CheckedChanged += new System.EventHandler(this.checkEditFillOutside_CheckedChanged);
      this.checkEditFillOutside.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFillOutside_HelpRequested);
      // 
      // labelControlLength
      // 
      this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlLength.Location = new System.Drawing.Point(796, 109);
      this.labelControlLength.Name = "labelControlLength";
      this.labelControlLength.Size = new System.Drawing.Size(69, 15);
      this.labelControlLength.TabIndex = 19;
      this.labelControlLength.Text = "Length:";
      // 
      // trackBarControlLength
      // 
      this.trackBarControlLength.EditValue = null;
      this.trackBarControlLength.Location = new System.Drawing.Point(871, 105);
      this.trackBarControlLength.Name = "trackBarControlLength";
      this.trackBarControlLength.Properties.AutoSize = false;
      this.trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlLength.Size = new System.Drawing.Size(263, 23);
      this.trackBarControlLength.TabIndex = 20;
      this.trackBarControlLength.ValueChanged += new System.EventHandler(this.trackBarControlLength_ValueChanged);
      this.trackBarControlLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlLength_HelpRequested);
      // 
      // spinEditLength
      // 
      this.spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditLength.Location = new System.Drawing.Point(1140, 107);
      this.spinEditLength.Name = "spinEditLength";
      this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditLength.Size = new System.Drawing.Size(100, 20);
      this.spinEditLength.TabIndex = 21;
      this.spinEditLength.ValueChanged += new System.EventHandler(this.spinEditLength_ValueChanged);
      this.spinEditLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLength_HelpRequested);
      // 
      // simpleButtonRandom
      // 
      this.simpleButtonRandom.Location = new System.Drawing.Point(1285, 82);
      this.simpleButtonRandom.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
      this.simpleButtonRandom.Name = "simpleButtonRandom";
      this.simpleButtonRandom.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonRandom.TabIndex = 2;
      this.simpleButtonRandom.Text = "Random";
      this.simpleButtonRandom.Click += new System.EventHandler(this.simpleButtonRandom_Click);
      this.simpleButtonRandom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonRandom_HelpRequested);
      // 
      // simpleButtonPaste
      // 
      this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 230);
      this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 15);
      this.simpleButtonPaste.Name = "simpleButtonPaste";
      this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonPaste.TabIndex = 6;
      this.simpleButtonPaste.Text = "Paste";
      this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
      this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
      // 
      // simpleButtonCopy
      // 
      this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 201);
      this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
      this.simpleButtonCopy.Name = "simpleButtonCopy";
      this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCopy.TabIndex = 5;
      this.simpleButtonCopy.Text = "Copy";
      this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
      this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
      // 
      // simpleButtonDefault
      // 
      this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 300);
      this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
      this.simpleButtonDefault.Name = "simpleButtonDefault";
      this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonDefault.TabIndex = 8;
      this.simpleButtonDefault.Text = "Default";
      this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
      this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
      // 
      // simpleButtonReset
      // 
      this.simpleButtonReset.Location = new System.Drawing.Point(1285, 271);
      this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      this.simpleButtonReset.Name = "simpleButtonReset";
      this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonReset.TabIndex = 7;
      this.simpleButtonReset.Text = "Reset";
      this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
      this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
      // 
      // progressBarControlBuild
      // 
      this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 155);
      this.progressBarControlBuild.Name = "progressBarControlBuild";
      this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
      this.progressBarControlBuild.TabIndex = 4;
      // 
      // simpleButtonPreview
      // 
      this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 126);
      this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
      this.simpleButtonPreview.Name = "simpleButtonPreview";
      this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonPreview.TabIndex = 3;
      this.simpleButtonPreview.Text = "Preview";
      this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
      this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
      // 
      // xucPreviewBitmapMain
      // 
      this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
      this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
      this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
      this.xucPreviewBitmapMain.TabIndex = 9;
      // 
      // xformHorizontal
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1378, 868);
      this.Controls.Add(this.xucPreviewBitmapMain);
      this.Controls.Add(this.progressBarControlBuild);
      this.Controls.Add(this.simpleButtonPreview);
      this.Controls.Add(this.simpleButtonPaste);
      this.Controls.Add(this.simpleButtonCopy);
      this.Controls.Add(this.simpleButtonDefault);
      this.Controls.Add(this.simpleButtonReset);
      this.Controls.Add(this.simpleButtonRandom);
      this.Controls.Add(this.spinEditLength);
      this.Controls.Add(this.trackBarControlLength);
      this.Controls.Add(this.labelControlLength);
      this.Controls.Add(this.checkEditFillOutside);
      this.Controls.Add(this.spinEditFillValue);
      this.Controls.Add(this.trackBarControlFillValue);
      this.Controls.Add(this.labelControlFillValue);
      this.Controls.Add(this.spinEditEndValue);
      this.Controls.Add(this.trackBarControlEndValue);
      this.Controls.Add(this.labelControlEndValue);
      this.Controls.Add(this.spinEditStartValue);
      this.Controls.Add(this.trackBarControlStartValue);
      this.Controls.Add(this.labelControlStartValue);
      this.Controls.Add(this.spinEditWidth);
      this.Controls.Add(this.trackBarControlWidth);
      this.Controls.Add(this.labelControlWidth);
      this.Controls.Add(this.spinEditY);
      this.Controls.Add(this.trackBarControlY);
      this.Controls.Add(this.labelControlY);
      this.Controls.Add(this.spinEditX);
      this.Controls.Add(this.trackBarControlX);
      this.Controls.Add(this.labelControlX);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.Name = "xformHorizontal";
      this.Text = "Horizontal Gradient";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformHorizontal_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformHorizontal_FormClosed);
      this.Load += new System.EventHandler(this.xformHorizontal_Load);
      this.Shown += new System.EventHandler(this.xformHorizontal_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformHorizontal_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditStartValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditEndValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
