/*
 * Shows a modal dialog that edits the settings of a filled-circle generator and previews its
 * effect on the source device's datamap. The caller assigns dlgCircleDevice before showing the
 * form. Load closes the form if there is no device or the datamap is empty. Otherwise it sizes the
 * center and radius ranges from the map, copies the source into a local working copy and pushes
 * that copy into the controls. Each track bar and spin edit pair mirrors one setting into the
 * local copy, with a shared flag suppressing the echo events. Previews run on a BackgroundWorker,
 * and only the OK button writes the local copy back into the source device.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Generators.Filled
{
  /// <summary>
  /// Dialog form that holds two device instances, the caller's source and a local working copy,
  /// plus the worker and flags that serialize preview builds.
  /// </summary>
  internal class xformCircle : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Device supplied by the caller. It is read in Load, Random and ResetForm, and it is changed
    /// only by the OK handler.
    /// </summary>
    private CircleDevice m_cCircleDeviceSource = null;
    /// <summary>
    /// Working copy that the controls edit and the preview executes. It is created here so it
    /// exists before Load copies the source into it.
    /// </summary>
    private CircleDevice m_cCircleDeviceLocal = new CircleDevice();

    /// <summary>
    /// Re-entrancy guard. While it is true, every ValueChanged handler returns at once, so code
    /// that writes control values does not bounce into the partner control, the device or another
    /// preview.
    /// </summary>
    private bool m_nDoBlockEvents;

    /// <summary>
    /// Runs preview builds off the UI thread. Its handlers are attached in InitializeFormContent,
    /// and it is disposed in FormClosed because it is not in the components container.
    /// </summary>
    private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
    /// <summary>
    /// True from RunWorkerAsync until RunWorkerCompleted. While it is set, closing is refused and
    /// new preview requests are deferred.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Set when a preview is requested during a build. Several such requests collapse into one
    /// rerun when the current build completes.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.LabelControl labelControlCenterX;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlCenterX;
    private DevExpress.XtraEditors.SpinEdit spinEditCenterX;
    private DevExpress.XtraEditors.LabelControl labelControlCenterY;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlCenterY;
    private DevExpress.XtraEditors.SpinEdit spinEditCenterY;
    private DevExpress.XtraEditors.LabelControl labelControlRadius;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlRadius;
    private DevExpress.XtraEditors.SpinEdit spinEditRadius;
    private DevExpress.XtraEditors.LabelControl labelControlCircleValue;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlCircleValue;
    private DevExpress.XtraEditors.SpinEdit spinEditCircleValue;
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
    private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;

    public xformCircle()
    {
      InitializeComponent();
      // InitializeComponent must run first, because InitializeFormContent configures the controls
      // it creates.
      InitializeFormContent();
    }

    /// <summary>
    /// Applies wide fixed ranges and editing behaviour to every track bar and spin pair, and wires
    /// the worker. Load later narrows the center and radius ranges to the actual datamap.
    /// </summary>
    private void InitializeFormContent()
    {
      Cursor.Current = Cursors.AppStarting;

      // Blocks events so that any ValueChanged raised while ranges are applied is ignored rather
      // than written into the device or turned into a preview.
      m_nDoBlockEvents = true;

      XtraFormx.SetFixedDialogHelpProperties(this);
      XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
      XtraFormx.SetKeyPreview(this);

      SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

      TrackBarControlx.MinimumMaximum(trackBarControlCenterX, -1000000, 1000000);
      TrackBarControlx.LargeChange(trackBarControlCenterX);
      TrackBarControlx.TickFrequency(trackBarControlCenterX);
      SpinEditx.MinimumMaximum(spinEditCenterX, -1000000, 1000000);
      SpinEditx.FiringModeDelay(spinEditCenterX);
      SpinEditx.MaskNumericDecimal(spinEditCenterX);

      TrackBarControlx.MinimumMaximum(trackBarControlCenterY, -1000000, 1000000);
      TrackBarControlx.LargeChange(trackBarControlCenterY);
      TrackBarControlx.TickFrequency(trackBarControlCenterY);
      SpinEditx.MinimumMaximum(spinEditCenterY, -1000000, 1000000);
      SpinEditx.FiringModeDelay(spinEditCenterY);
      SpinEditx.MaskNumericDecimal(spinEditCenterY);

      // The radius lower bound is 1 on both controls, so the editors cannot produce a zero or
      // negative radius.
      TrackBarControlx.MinimumMaximum(trackBarControlRadius, 1, 500000);
      TrackBarControlx.LargeChange(trackBarControlRadius);
      TrackBarControlx.TickFrequency(trackBarControlRadius);
      SpinEditx.MinimumMaximum(spinEditRadius, 1, 500000);
      SpinEditx.FiringModeDelay(spinEditRadius);
      SpinEditx.MaskNumericDecimal(spinEditRadius);

      // Circle and outside values share a fixed 0 to 100 range that Load does not change.
      TrackBarControlx.MinimumMaximum(trackBarControlCircleValue, 0, 100);
      TrackBarControlx.LargeChange(trackBarControlCircleValue);
      TrackBarControlx.TickFrequency(trackBarControlCircleValue);
      SpinEditx.MinimumMaximum(spinEditCircleValue, 0, 100);
      SpinEditx.FiringModeDelay(spinEditCircleValue);
      SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditCircleValue);

      TrackBarControlx.MinimumMaximum(trackBarControlOutsideValue, 0, 100);
      TrackBarControlx.LargeChange(trackBarControlOutsideValue);
      TrackBarControlx.TickFrequency(trackBarControlOutsideValue);
      SpinEditx.MinimumMaximum(spinEditOutsideValue, 0, 100);
      SpinEditx.FiringModeDelay(spinEditOutsideValue);
      SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditOutsideValue);

      m_nIsBackgroundWorkerBusy = false;
      m_nIsBackgroundWorkerRunPending = false;
      m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
      m_backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
      m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
      // Progress comes from the device's Execute through this worker. Cancellation is off, so a
      // started build runs to completion, which is why closing is refused until it ends.
      m_backgroundWorker.WorkerReportsProgress = true;
      m_backgroundWorker.WorkerSupportsCancellation = false;

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Write-only input. It must be set before the form loads, or Load closes the dialog
    /// immediately.
    /// </summary>
    public CircleDevice dlgCircleDevice
    {
      set { m_cCircleDeviceSource = value; }
    }

    private void xformCircle_Load(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.AppStarting;

      m_nDoBlockEvents = true;

      // With no device there is nothing to edit, so the dialog closes before any control is
      // touched.
      if (m_cCircleDeviceSource == null)
      {
        this.Close();
        return;
      }

      if (Datamap.IsNullOrEmpty(m_cCircleDeviceSource.Datamap))
      {
        this.Close();
        return;
      }

      xucPreviewBitmapMain.Initialize(WinForms.Preview.PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cCircleDeviceSource.Datamap);
      xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
      xucPreviewBitmapMain.SetPopsCaption(m_cCircleDeviceSource.SIMDCount, m_cCircleDeviceSource.ThreadCount);

      // Centers may lie up to twice the map size off either side. For example, Width 300 and
      // Length 200 give X in -600..600 and Y in -400..400, and with LargerDimension 300 the radius
      // spans 1..600.
      int XMin = -m_cCircleDeviceSource.Datamap.Width * 2;
      int XMax = m_cCircleDeviceSource.Datamap.Width * 2;
      int YMin = -m_cCircleDeviceSource.Datamap.Length * 2;
      int YMax = m_cCircleDeviceSource.Datamap.Length * 2;
      int RMax = m_cCircleDeviceSource.Datamap.LargerDimension * 2;

      TrackBarControlx.MinimumMaximum(trackBarControlCenterX, XMin, XMax);
      TrackBarControlx.LargeChange(trackBarControlCenterX);
      TrackBarControlx.TickFrequency(trackBarControlCenterX);
      SpinEditx.MinimumMaximum(spinEditCenterX, XMin, XMax);

      TrackBarControlx.MinimumMaximum(trackBarControlCenterY, YMin, YMax);
      TrackBarControlx.LargeChange(trackBarControlCenterY);
      TrackBarControlx.TickFrequency(trackBarControlCenterY);
      SpinEditx.MinimumMaximum(spinEditCenterY, YMin, YMax);

      TrackBarControlx.MinimumMaximum(trackBarControlRadius, 1, RMax);
      TrackBarControlx.LargeChange(trackBarControlRadius);
      TrackBarControlx.TickFrequency(trackBarControlRadius);
      SpinEditx.MinimumMaximum(spinEditRadius, 1, RMax);

      // ResetForm must precede SetControlsToProperties so the controls show the source's values.
      // Because events are still blocked, filling them triggers no preview.
      ResetForm();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    private void xformCircle_Shown(object sender, EventArgs e)
    {
      // Moves focus to the preview panel so the first keystrokes go there.
      xucPreviewBitmapMain.PreviewDatamapPanel.Focus();

      Cursor.Current = Cursors.Default;
    }

    private void xformCircle_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Refuses to close while a build is running, because DoWork is still writing into the
      // preview panel.
      if (m_nIsBackgroundWorkerBusy)
      {
        e.Cancel = true;
      }
    }

    private void xformCircle_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (m_backgroundWorker != null)
      {
        // The worker is not owned by components, so it is released here instead of in Dispose.
        m_backgroundWorker.Dispose();
      }
    }

    private void xformCircle_KeyDown(object sender, KeyEventArgs e)
    {
      // F5 reaches the form because key preview is enabled in InitializeFormContent. It forces a
      // preview whatever the real-time setting is.
      if (e.KeyCode == Keys.F5)
      {
        DrawPreview();
        e.Handled = true;
      }
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      // The only write-back to the caller's device. Cancel never reaches this line, so the source
      // keeps its original settings.
      m_cCircleDeviceSource.Copy(m_cCircleDeviceLocal);

      this.DialogResult = DialogResult.OK;

      this.Close();
    }

    private void simpleButtonRandom_Click(object sender, EventArgs e)
    {
      // Uses the same ranges as Load, so random values stay within what the controls accept.
      // OutsideValue and DoFillOutside are left as they are.
      int XMin = -m_cCircleDeviceSource.Datamap.Width * 2;
      int XMax = m_cCircleDeviceSource.Datamap.Width * 2;
      int YMin = -m_cCircleDeviceSource.Datamap.Length * 2;
      int YMax = m_cCircleDeviceSource.Datamap.Length * 2;
      int RMax = m_cCircleDeviceSource.Datamap.LargerDimension * 2;

      RandomNumber randomNumber = new RandomNumber();
      m_cCircleDeviceLocal.CenterX = randomNumber.GetNumber(XMin, XMax);
      m_cCircleDeviceLocal.CenterY = randomNumber.GetNumber(YMin, YMax);
      m_cCircleDeviceLocal.Radius = randomNumber.GetNumber(1, RMax);
      // Uses the double overload for a fractional value in 0..100, then narrows it to float for
      // the device.
      m_cCircleDeviceLocal.CircleValue = (float)randomNumber.GetNumber(0d, 100d);

      // Refreshes the controls from the new values, then draws a preview explicitly.
      SetControlsToProperties();
      DrawPreview();
    }

    private void simpleButtonPreview_Click(object sender, EventArgs e)
    {
      DrawPreview();
    }

    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;

      m_cCircleDeviceLocal.ToClipboard();

      m_nDoBlockEvents = false;
    }

    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;

      // Replaces the local settings with clipboard content, then refreshes the controls. No
      // preview is drawn.
      m_cCircleDeviceLocal.FromClipboard();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;

      // Reverts to the source values. Because the source is only changed on OK, these are the
      // values the dialog opened with.
      ResetForm();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;

      // Replaces the local settings with the device's defaults and shows them. The source device
      // is unaffected.
      m_cCircleDeviceLocal.Default();
      SetControlsToProperties();

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Each slider or spin handler follows the same pattern: sync the partner control, store the
    /// value in the local device, then preview if real-time mode is on. The guard stays set
    /// throughout so the partner's own ValueChanged returns early.
    /// </summary>
    private void trackBarControlCenterX_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      this.spinEditCenterX.Value = this.trackBarControlCenterX.Value;
      m_cCircleDeviceLocal.CenterX = this.trackBarControlCenterX.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void spinEditCenterX_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      // The decimal spin value is truncated to int for both the slider and the device, so 12.9
      // becomes 12.
      this.trackBarControlCenterX.Value = (int)this.spinEditCenterX.Value;
      m_cCircleDeviceLocal.CenterX = (int)this.spinEditCenterX.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void trackBarControlCenterY_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      this.spinEditCenterY.Value = this.trackBarControlCenterY.Value;
      m_cCircleDeviceLocal.CenterY = this.trackBarControlCenterY.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void spinEditCenterY_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      this.trackBarControlCenterY.Value = (int)this.spinEditCenterY.Value;
      m_cCircleDeviceLocal.CenterY = (int)this.spinEditCenterY.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void trackBarControlRadius_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      this.spinEditRadius.Value = this.trackBarControlRadius.Value;
      m_cCircleDeviceLocal.Radius = this.trackBarControlRadius.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void spinEditRadius_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      this.trackBarControlRadius.Value = (int)this.spinEditRadius.Value;
      m_cCircleDeviceLocal.Radius = (int)this.spinEditRadius.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void trackBarControlCircleValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      this.spinEditCircleValue.Value = this.trackBarControlCircleValue.Value;
      m_cCircleDeviceLocal.CircleValue = this.trackBarControlCircleValue.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void spinEditCircleValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      // Here only the slider is truncated. A spin value of 42.7 moves the slider to 42, while the
      // device receives 42.7f.
      this.trackBarControlCircleValue.Value = (int)this.spinEditCircleValue.Value;
      m_cCircleDeviceLocal.CircleValue = (float)this.spinEditCircleValue.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void trackBarControlOutsideValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      this.spinEditOutsideValue.Value = this.trackBarControlOutsideValue.Value;
      m_cCircleDeviceLocal.OutsideValue = this.trackBarControlOutsideValue.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void spinEditOutsideValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      m_nDoBlockEvents = true;

      this.trackBarControlOutsideValue.Value = (int)this.spinEditOutsideValue.Value;
      // As with the circle value, the device keeps the fraction that the slider drops.
      m_cCircleDeviceLocal.OutsideValue = (float)this.spinEditOutsideValue.Value;
      RealtimePreview();

      m_nDoBlockEvents = false;
    }

    private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
    {
      // Stores the checkbox state directly in the local copy, then offers a real-time preview.
      m_cCircleDeviceLocal.DoFillOutside = this.checkEditFillOutside.Checked;
      RealtimePreview();
    }

    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Each HelpRequested handler pops up a resource text next to the cursor for its control.
      Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonRandom, Resources.zFormGeneratorShape_ContextHelp_Random, Cursor.Position);
    }

    private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    private void trackBarControlCenterX_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlCenterX, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_CenterX, Cursor.Position);
    }

    private void spinEditCenterX_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditCenterX, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_CenterX, Cursor.Position);
    }

    private void trackBarControlCenterY_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlCenterY, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_CenterY, Cursor.Position);
    }

    private void spinEditCenterY_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditCenterY, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_CenterY, Cursor.Position);
    }

    private void trackBarControlRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlRadius, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_Radius, Cursor.Position);
    }

    private void spinEditRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditRadius, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_Radius, Cursor.Position);
    }

    private void trackBarControlCircleValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlCircleValue, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_CircleValue, Cursor.Position);
    }

    private void spinEditCircleValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditCircleValue, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_CircleValue, Cursor.Position);
    }

    private void trackBarControlOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.trackBarControlOutsideValue, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_OutsideValue, Cursor.Position);
    }

    private void spinEditOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditOutsideValue, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_OutsideValue, Cursor.Position);
    }

    private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.checkEditFillOutside, Resources.zFormGeneratorShapeFilledCircle_ContextHelp_FillOutside, Cursor.Position);
    }

    private void ResetForm()
    {
      // Copies from the source into the local copy, overwriting every edit made so far.
      m_cCircleDeviceLocal.Copy(m_cCircleDeviceSource);
    }

    private void SetControlsToProperties()
    {
      this.trackBarControlCenterX.Value = m_cCircleDeviceLocal.CenterX;
      this.spinEditCenterX.Value = m_cCircleDeviceLocal.CenterX;

      this.trackBarControlCenterY.Value = m_cCircleDeviceLocal.CenterY;
      this.spinEditCenterY.Value = m_cCircleDeviceLocal.CenterY;

      this.trackBarControlRadius.Value = m_cCircleDeviceLocal.Radius;
      this.spinEditRadius.Value = m_cCircleDeviceLocal.Radius;

      // Sliders take integer positions, so fractional values are truncated there, while the spin
      // edits get the exact decimal.
      this.trackBarControlCircleValue.Value = (int)m_cCircleDeviceLocal.CircleValue;
      this.spinEditCircleValue.Value = (decimal)m_cCircleDeviceLocal.CircleValue;

      this.trackBarControlOutsideValue.Value = (int)m_cCircleDeviceLocal.OutsideValue;
      this.spinEditOutsideValue.Value = (decimal)m_cCircleDeviceLocal.OutsideValue;

      this.checkEditFillOutside.Checked = m_cCircleDeviceLocal.DoFillOutside;
    }

    private void RealtimePreview()
    {
      // The preview control owns the real-time toggle. When it is off, edits only update the
      // device until Preview or F5 is pressed.
      if (xucPreviewBitmapMain.IsRealTimePreview)
      {
        DrawPreview();
      }
    }

    /// <summary>
    /// Either starts a build or, if one is running, marks a rerun. A request is therefore never
    /// lost, but at most one extra build is queued.
    /// </summary>
    private void DrawPreview()
    {
      if (!m_nIsBackgroundWorkerBusy)
      {
        // OK, Cancel and the close box are disabled so the device cannot be committed, and the
        // form cannot close, while the worker reads the local copy.
        this.simpleButtonOK.Enabled = false;
        this.simpleButtonCancel.Enabled = false;
        FormCloseButton.Enable(this, false);
        xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

        // The flag is set before RunWorkerAsync so a request arriving during the build takes the
        // pending path.
        m_nIsBackgroundWorkerBusy = true;
        m_backgroundWorker.RunWorkerAsync();
      }
      else
      {
        m_nIsBackgroundWorkerRunPending = true;
      }
    }

    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Refreshes the modified map from the original first, so each build starts from unmodified
      // data instead of stacking on the previous result. If the copy reports failure, the device
      // is skipped but the panel still draws.
      if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
      {
        // Passes the worker to Execute, which lets the device report progress through
        // ProgressChanged.
        m_cCircleDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
      }

      xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
      // The result is true on every completed run. The completion handler checks it together with
      // Error.
      e.Result = true;
    }

    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // Runs on the UI thread and mirrors the device's reported percentage.
      this.progressBarControlBuild.Position = e.ProgressPercentage;
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Error is checked first because reading Result after a failed DoWork throws. On an error
      // the panel is simply not refreshed.
      if (e.Error == null && (bool)e.Result)
      {
        xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
      }

      // Shows whatever ExecuteTime the device holds after the build.
      int nExcuteTime = m_cCircleDeviceLocal.ExecuteTime;
      xucPreviewBitmapMain.SetTimeToBuildCaption(nExcuteTime);

      this.simpleButtonOK.Enabled = true;
      this.simpleButtonCancel.Enabled = true;
      FormCloseButton.Enable(this, true);
      // Re-enables the buttons and close box and clears the bar, undoing what DrawPreview
      // disabled.
      this.progressBarControlBuild.Position = 0;

      // Cleared before the pending check so the following DrawPreview call starts a new build
      // instead of re-marking itself pending.
      m_nIsBackgroundWorkerBusy = false;

      if (m_nIsBackgroundWorkerRunPending)
      {
        m_nIsBackgroundWorkerRunPending = false;
        // The rerun reads the current local settings, so it reflects every change made during the
        // previous build.
        DrawPreview();
      }
    }

    /// <summary>
    /// Releases designer components. The worker is handled separately in FormClosed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-generated layout. It also attaches every control's ValueChanged, Click and
    /// HelpRequested handler, plus the form's Load, Shown, KeyDown and closing events.
    /// </summary>
    private void InitializeComponent()
    {
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlCenterX = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlCenterX = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditCenterX = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlCenterY = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlCenterY = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditCenterY = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlRadius = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlRadius = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditRadius = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlCircleValue = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlCircleValue = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditCircleValue = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlOutsideValue = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlOutsideValue = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditOutsideValue = new DevExpress.XtraEditors.SpinEdit();
      this.checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
      this.simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
      this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
      this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
      this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditCenterX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditCenterY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRadius)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRadius.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCircleValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCircleValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditCircleValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutsideValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutsideValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditOutsideValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).BeginInit();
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
      // labelControlCenterX
      // 
      this.labelControlCenterX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlCenterX.Location = new System.Drawing.Point(802, 22);
      this.labelControlCenterX.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlCenterX.Name = "labelControlCenterX";
      this.labelControlCenterX.Size = new System.Drawing.Size(69, 15);
      this.labelControlCenterX.TabIndex = 10;
      this.labelControlCenterX.Text = "Center X:";
      // 
      // trackBarControlCenterX
      // 
      this.trackBarControlCenterX.EditValue = null;
      this.trackBarControlCenterX.Location = new System.Drawing.Point(877, 18);
      this.trackBarControlCenterX.Name = "trackBarControlCenterX";
      this.trackBarControlCenterX.Properties.AutoSize = false;
      this.trackBarControlCenterX.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlCenterX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlCenterX.Size = new System.Drawing.Size(257, 23);
      this.trackBarControlCenterX.TabIndex = 11;
      this.trackBarControlCenterX.ValueChanged += new System.EventHandler(this.trackBarControlCenterX_ValueChanged);
      this.trackBarControlCenterX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCenterX_HelpRequested);
      // 
      // spinEditCenterX
      // 
      this.spinEditCenterX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditCenterX.Location = new System.Drawing.Point(1140, 20);
      this.spinEditCenterX.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
      this.spinEditCenterX.Name = "spinEditCenterX";
      this.spinEditCenterX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditCenterX.Size = new System.Drawing.Size(100, 20);
      this.spinEditCenterX.TabIndex = 12;
      this.spinEditCenterX.ValueChanged += new System.EventHandler(this.spinEditCenterX_ValueChanged);
      this.spinEditCenterX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCenterX_HelpRequested);
      // 
      // labelControlCenterY
      // 
      this.labelControlCenterY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlCenterY.Location = new System.Drawing.Point(802, 51);
      this.labelControlCenterY.Name = "labelControlCenterY";
      this.labelControlCenterY.Size = new System.Drawing.Size(69, 15);
      this.labelControlCenterY.TabIndex = 13;
      this.labelControlCenterY.Text = "Center Y:";
      // 
      // trackBarControlCenterY
      // 
      this.trackBarControlCenterY.EditValue = null;
      this.trackBarControlCenterY.Location = new System.Drawing.Point(877, 47);
      this.trackBarControlCenterY.Name = "trackBarControlCenterY";
      this.trackBarControlCenterY.Properties.AutoSize = false;
      this.trackBarControlCenterY.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlCenterY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlCenterY.Size = new System.Drawing.Size(257, 23);
      this.trackBarControlCenterY.TabIndex = 14;
      this.trackBarControlCenterY.ValueChanged += new System.EventHandler(this.trackBarControlCenterY_ValueChanged);
      this.trackBarControlCenterY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCenterY_HelpRequested);
      // 
      // spinEditCenterY
      // 
      this.spinEditCenterY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditCenterY.Location = new System.Drawing.Point(1140, 49);
      this.spinEditCenterY.Name = "spinEditCenterY";
      this.spinEditCenterY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditCenterY.Size = new System.Drawing.Size(100, 20);
      this.spinEditCenterY.TabIndex = 15;
      this.spinEditCenterY.ValueChanged += new System.EventHandler(this.spinEditCenterY_ValueChanged);
      this.spinEditCenterY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCenterY_HelpRequested);
      // 
      // labelControlRadius
      // 
      this.labelControlRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlRadius.Location = new System.Drawing.Point(802, 80);
      this.labelControlRadius.Name = "labelControlRadius";
      this.labelControlRadius.Size = new System.Drawing.Size(69, 15);
      this.labelControlRadius.TabIndex = 16;
      this.labelControlRadius.Text = "Radius:";
      // 
      // trackBarControlRadius
      // 
      this.trackBarControlRadius.EditValue = null;
      this.trackBarControlRadius.Location = new System.Drawing.Point(877, 76);
      this.trackBarControlRadius.Name = "trackBarControlRadius";
      this.trackBarControlRadius.Properties.AutoSize = false;
      this.trackBarControlRadius.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlRadius.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlRadius.Size = new System.Drawing.Size(257, 23);
      this.trackBarControlRadius.TabIndex = 17;
      this.trackBarControlRadius.ValueChanged += new System.EventHandler(this.trackBarControlRadius_ValueChanged);
      this.trackBarControlRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlRadius_HelpRequested);
      // 
      // spinEditRadius
      // 
      this.spinEditRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditRadius.Location = new System.Drawing.Point(1140, 78);
      this.spinEditRadius.Name = "spinEditRadius";
      this.spinEditRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditRadius.Size = new System.Drawing.Size(100, 20);
      this.spinEditRadius.TabIndex = 18;
      this.spinEditRadius.ValueChanged += new System.EventHandler(this.spinEditRadius_ValueChanged);
      this.spinEditRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRadius_HelpRequested);
      // 
      // labelControlCircleValue
      // 
      this.labelControlCircleValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlCircleValue.Location = new System.Drawing.Point(802, 109);
      this.labelControlCircleValue.Name = "labelControlCircleValue";
      this.labelControlCircleValue.Size = new System.Drawing.Size(69, 15);
      this.labelControlCircleValue.TabIndex = 19;
      this.labelControlCircleValue.Text = "Circle value:";
      // 
      // trackBarControlCircleValue
      // 
      this.trackBarControlCircleValue.EditValue = null;
      this.trackBarControlCircleValue.Location = new System.Drawing.Point(877, 105);
      this.trackBarControlCircleValue.Name = "trackBarControlCircleValue";
      this.trackBarControlCircleValue.Properties.AutoSize = false;
      this.trackBarControlCircleValue.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlCircleValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlCircleValue.Size = new System.Drawing.Size(257, 23);
      this.trackBarControlCircleValue.TabIndex = 20;
      this.trackBarControlCircleValue.ValueChanged += new System.EventHandler(this.trackBarControlCircleValue_ValueChanged);
      this.trackBarControlCircleValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCircleValue_HelpRequested);
      // 
      // spinEditCircleValue
      // 
      this.spinEditCircleValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditCircleValue.Location = new System.Drawing.Point(1140, 107);
      this.spinEditCircleValue.Name = "spinEditCircleValue";
      this.spinEditCircleValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditCircleValue.Size = new System.Drawing.Size(100, 20);
      this.spinEditCircleValue.TabIndex = 21;
      this.spinEditCircleValue.ValueChanged += new System.EventHandler(this.spinEditCircleValue_ValueChanged);
      this.spinEditCircleValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCircleValue_HelpRequested);
      // 
      // labelControlOutsideValue
      // 
      this.labelControlOutsideValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlOutsideValue.Location = new System.Drawing.Point(802, 138);
      this.labelControlOutsideValue.Name = "labelControlOutsideValue";
      this.labelControlOutsideValue.Size = new System.Drawing.Size(69, 15);
      this.labelControlOutsideValue.TabIndex = 22;
      this.labelControlOutsideValue.Text = "Outside value:";
      // 
      // trackBarControlOutsideValue
      // 
      this.trackBarControlOutsideValue.EditValue = null;
      this.trackBarControlOutsideValue.Location = new System.Drawing.Point(877, 134);
      this.trackBarControlOutsideValue.Name = "trackBarControlOutsideValue";
      this.trackBarControlOutsideValue.Properties.AutoSize = false;
      this.trackBarControlOutsideValue.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlOutsideValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlOutsideValue.Size = new System.Drawing.Size(257, 23);
      this.trackBarControlOutsideValue.TabIndex = 23;
      this.trackBarControlOutsideValue.ValueChanged += new System.EventHandler(this.trackBarControlOutsideValue_ValueChanged);
      this.trackBarControlOutsideValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlOutsideValue_HelpRequested);
      // 
      // spinEditOutsideValue
      // 
      this.spinEditOutsideValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditOutsideValue.Location = new System.Drawing.Point(1140, 136);
      this.spinEditOutsideValue.Name = "spinEditOutsideValue";
      this.spinEditOutsideValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditOutsideValue.Size = new System.Drawing.Size(100, 20);
      this.spinEditOutsideValue.TabIndex = 24;
      this.spinEditOutsideValue.ValueChanged += new System.EventHandler(this.spinEditOutsideValue_ValueChanged);
      this.spinEditOutsideValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditOutsideValue_HelpRequested);
      // 
      // checkEditFillOutside
      // 
      this.checkEditFillOutside.Location = new System.Drawing.Point(877, 163);
      this.checkEditFillOutside.Name = "checkEditFillOutside";
      this.checkEditFillOutside.Properties.Caption = "Fill outside";
      this.checkEditFillOutside.Size = new System.Drawing.Size(75, 20);
      this.checkEditFillOutside.TabIndex = 25;
      this.checkEditFillOutside.CheckedChanged += new System.EventHandler(this.checkEditFillOutside_CheckedChanged);
      this.checkEditFillOutside.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFillOutside_HelpRequested);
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
      // simpleButtonPaste
      // 
      this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 230);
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
      this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
      this.simpleButtonReset.Name = "simpleButtonReset";
      this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonReset.TabIndex = 7;
      this.simpleButtonReset.Text = "Reset";
      this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
      this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
      // 
      // xucPreviewBitmapMain
      // 
      this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
      this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
      this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
      this.xucPreviewBitmapMain.TabIndex = 9;
      // 
      // xformCircle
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
      this.Controls.Add(this.checkEditFillOutside);
      this.Controls.Add(this.spinEditOutsideValue);
      this.Controls.Add(this.trackBarControlOutsideValue);
      this.Controls.Add(this.labelControlOutsideValue);
      this.Controls.Add(this.spinEditCircleValue);
      this.Controls.Add(this.trackBarControlCircleValue);
      this.Controls.Add(this.labelControlCircleValue);
      this.Controls.Add(this.spinEditRadius);
      this.Controls.Add(this.trackBarControlRadius);
      this.Controls.Add(this.labelControlRadius);
      this.Controls.Add(this.spinEditCenterY);
      this.Controls.Add(this.trackBarControlCenterY);
      this.Controls.Add(this.labelControlCenterY);
      this.Controls.Add(this.spinEditCenterX);
      this.Controls.Add(this.trackBarControlCenterX);
      this.Controls.Add(this.labelControlCenterX);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.Name = "xformCircle";
      this.Text = "Filled Circle";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformCircle_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformCircle_FormClosed);
      this.Load += new System.EventHandler(this.xformCircle_Load);
      this.Shown += new System.EventHandler(this.xformCircle_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformCircle_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditCenterX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditCenterY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRadius.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRadius)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCircleValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCircleValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditCircleValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutsideValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutsideValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditOutsideValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
