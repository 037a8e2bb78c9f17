/*
 * A modal dialog that edits the brightness, contrast, intensity and gamma of an ExposureDevice and
 * previews the result on its datamap. Load copies the caller's device into a private working copy
 * and pushes it into four slider and spin-box pairs; each pair's handlers write the working copy,
 * mirror the partner control and request a preview. Previews run on a BackgroundWorker that
 * rebuilds the modified datamap from the source, applies the working copy and redraws, and one
 * further pass is queued when requests arrive mid-run. The caller's device receives the edits only
 * on OK, and closing is refused while a pass runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
  ///===========================================================================
  internal class xformModifierExposure : XtraForm
  {
    /// <summary>
    /// The caller's device, supplied through dlgExposureDevice before the form loads; it is read on
    /// Load and Reset and written only when OK is clicked.
    /// </summary>
    private ExposureDevice m_cExposureDeviceSource = null;
    /// <summary>
    /// Working copy that every control edit, clipboard action and preview pass operates on, so
    /// Cancel leaves the caller's device unchanged.
    /// </summary>
    private ExposureDevice m_cExposureDeviceLocal = new ExposureDevice();

    /// <summary>
    /// Re-entrancy guard shared by all ValueChanged handlers: while true they return at once, so
    /// programmatic control updates neither bounce between partner controls nor start extra
    /// previews.
    /// </summary>
    private bool m_nDoBlockEvents = false;

    /// <summary>
    /// Runs each preview pass off the UI thread; its completion handler runs back on the UI thread
    /// because RunWorkerAsync is called from it.
    /// </summary>
    private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
    /// <summary>
    /// True from the start of a preview pass until its completion handler ends it; it guards
    /// RunWorkerAsync, which throws if called while the worker is already running, and it blocks
    /// form closing.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy = false;
    /// <summary>
    /// Set when a preview is requested during a pass; the completion handler then runs exactly one
    /// more pass, so any number of requests made during a pass collapse into a single rerun with
    /// the latest values.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending = false;

    /// <summary>
    /// Designer container; InitializeComponent never assigns it, so it stays null and Dispose skips
    /// it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private LabelControl labelControlContrast;
    private LabelControl labelControlBrightness;
    private SimpleButton simpleButtonCancel;
    private SimpleButton simpleButtonOK;
    private TrackBarControl trackBarControlBrightness;
    private SpinEdit spinEditBrightness;
    private TrackBarControl trackBarControlContrast;
    private SpinEdit spinEditContrast;
    private SimpleButton simpleButtonDefault;
    private SimpleButton simpleButtonReset;
    private SimpleButton simpleButtonPaste;
    private SimpleButton simpleButtonCopy;
    /// <summary>
    /// Preview control holding both the original and the modified datamap; the worker rebuilds and
    /// draws the modified one.
    /// </summary>
    private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;
    private LabelControl labelControlGamma;
    private LabelControl labelControlIntensity;
    private TrackBarControl trackBarControlIntensity;
    private SpinEdit spinEditIntensity;
    private TrackBarControl trackBarControlGamma;
    private SpinEdit spinEditGamma;
    private SimpleButton simpleButtonPreview;
    /// <summary>
    /// Narrow panel beside the preview whose low and high values follow the modified datamap after
    /// each pass.
    /// </summary>
    private QUAMERA.HMES.WinForms.Controls.AltitudePanel altitudePanelMain;
    //=========================================================================
    public xformModifierExposure()
    {
      //-----------------------------------------------------------------------
      InitializeComponent();
      //-----------------------------------------------------------------------
      InitializeFormContent();
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void InitializeFormContent()
    {
      //-----------------------------------------------------------------------
      Cursor.Current = Cursors.AppStarting;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-----------------------------------------------------------------------
      //init controls
      //-----------------------------------------------------------------------
      XtraFormx.SetFixedDialogHelpProperties(this);
      // WinForms maps Enter and Escape to a form's AcceptButton and CancelButton, so the keyboard
      // reaches the same buttons that are disabled during a preview pass.
      XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
      // The form's KeyDown handler acts on F5, and WinForms routes keys from a focused child
      // control to the form only when KeyPreview is set.
      XtraFormx.SetKeyPreview(this);
      //-----------------------------------------------------------------------
      //brightness
      SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
      // Each slider and its spin box must share one range, since every handler copies one
      // control's value straight into the other; brightness spans -100 to 100.
      TrackBarControlx.MinimumMaximum(trackBarControlBrightness, -100, 100);
      TrackBarControlx.LargeChange(trackBarControlBrightness);
      TrackBarControlx.TickFrequency(trackBarControlBrightness);
      // The spin box's -100 to 100 matches the slider above, so values copied between them always
      // fit.
      SpinEditx.MinimumMaximum(spinEditBrightness, -100M, 100M);
      SpinEditx.FiringModeDefault(spinEditBrightness);
      SpinEditx.MaskNumericDecimal(spinEditBrightness);

      //contrast
      TrackBarControlx.MinimumMaximum(trackBarControlContrast, -100, 100);
      // Contrast uses the same symmetric -100 to 100 range as brightness.
      TrackBarControlx.LargeChange(trackBarControlContrast);
      TrackBarControlx.TickFrequency(trackBarControlContrast);
      // Kept equal to the contrast slider's range for the same mirroring reason.
      SpinEditx.MinimumMaximum(spinEditContrast, -100M, 100M);
      SpinEditx.FiringModeDefault(spinEditContrast);
      SpinEditx.MaskNumericDecimal(spinEditContrast);

      //intensity
      TrackBarControlx.MinimumMaximum(trackBarControlIntensity, -100, 500);
      // Intensity is asymmetric, -100 to 500, so it can be pushed much further up than down.
      TrackBarControlx.LargeChange(trackBarControlIntensity);
      TrackBarControlx.TickFrequency(trackBarControlIntensity);
      // Matches the intensity slider's -100 to 500 so both controls accept any value the other
      // holds.
      SpinEditx.MinimumMaximum(spinEditIntensity, -100M, 500M);
      SpinEditx.FiringModeDefault(spinEditIntensity);
      SpinEditx.MaskNumericDecimal(spinEditIntensity);

      //gamma
      TrackBarControlx.MinimumMaximum(trackBarControlGamma, Colorx.TranslateGammaToInteger(0.1f), Colorx.TranslateGammaToInteger(10.0));
      // Gamma is a float while the slider is an integer, so the slider's ends are the translated
      // positions of gamma 0.1 and 10, and every exchange between slider and gamma goes through
      // the same Colorx translation pair.
      TrackBarControlx.LargeChange(trackBarControlGamma);
      TrackBarControlx.TickFrequency(trackBarControlGamma);
      // The spin box holds gamma itself, from 0.1 to 10, matching the translated slider ends.
      SpinEditx.MinimumMaximum(spinEditGamma, 0.1M, 10M);
      SpinEditx.FiringModeDefault(spinEditGamma);
      // Each spin-button click moves gamma by 0.1, e.g. 1.0 to 1.1.
      SpinEditx.Increment(spinEditGamma, 0.1M);
      // Gamma is shown with two decimals, so 1.5 displays as 1.50.
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditGamma, 2);
      //-----------------------------------------------------------------------
      //init background worker
      //-----------------------------------------------------------------------
      m_nIsBackgroundWorkerBusy = false;
      // Both flags start cleared so the first DrawPreview call starts a pass instead of queuing
      // one.
      m_nIsBackgroundWorkerRunPending = false;

      // DoWork copies the source datamap into the modified one, applies the working copy only when
      // that copy succeeds, then draws, so each pass starts from unmodified data instead of
      // stacking adjustments.
      m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
      // The completion handler refreshes the panel, shows the build time, updates the altitude
      // range, re-enables the buttons and starts any queued pass.
      m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);

      // With neither progress nor cancellation, a pass always runs to its end, which is why
      // closing waits for it.
      m_backgroundWorker.WorkerReportsProgress = false;
      m_backgroundWorker.WorkerSupportsCancellation = false;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    public ExposureDevice dlgExposureDevice
    {
      // Write-only; must be set before the form is shown because Load closes the form at once when
      // it is still null.
      set { m_cExposureDeviceSource = value; }
    }
    //=========================================================================
    private void xformModifierExposure_Load(object sender, System.EventArgs e)
    {
      //-----------------------------------------------------------------------
      Cursor.Current = Cursors.AppStarting;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-----------------------------------------------------------------------
      if (m_cExposureDeviceSource == null) { this.Close(); return; }
      //-----------------------------------------------------------------------
      if (m_cExposureDeviceSource.Colorset == null) { this.Close(); return; }
      // A device without a colour set or with a null or empty datamap has nothing to preview, so
      // the dialog closes before it is ever shown.
      if (Datamap.IsNullOrEmpty(m_cExposureDeviceSource.Datamap)) { this.Close(); return; }
      //-----------------------------------------------------------------------
      xucPreviewBitmapMain.Initialize(QUAMERA.HMES.WinForms.Preview.PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cExposureDeviceSource.Datamap);
      // The normalize button is hidden from the preview toolbar.
      xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
      // The caption shows the SIMD and thread counts taken from the source device.
      xucPreviewBitmapMain.SetPopsCaption(m_cExposureDeviceSource.SIMDCount, m_cExposureDeviceSource.ThreadCount);
      //-----------------------------------------------------------------------
      ResetForm();
      // ResetForm fills the working copy from the source, then the controls are set from it; the
      // guard set above keeps those assignments from firing handlers.
      SetControlsToProperties();
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void xformModifierExposure_Shown(object sender, System.EventArgs e)
    {
      // The first preview is drawn only in real-time mode; otherwise it waits for the Preview
      // button or F5.
      RealtimePreview();
      // Focus goes to the preview panel rather than to the first editing control.
      xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
      //-----------------------------------------------------------------------
      Cursor.Current = Cursors.Default;
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void xformModifierExposure_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Cancelling the close while a pass runs keeps the form alive until the worker's completion
      // handler, which touches the form's controls, has run.
      if (m_nIsBackgroundWorkerBusy)
      {
        //-------------------------------------------------------
        e.Cancel = true; return;
        //-------------------------------------------------------
      }
    }
    //=========================================================================
    private void xformModifierExposure_FormClosed(object sender, FormClosedEventArgs e)
    {
      // The worker is disposed only after closing, which FormClosing allows only when no pass is
      // running.
      if (m_backgroundWorker != null) { m_backgroundWorker.Dispose(); }
    }
    //=========================================================================
    private void xformModifierExposure_KeyDown(object sender, KeyEventArgs e)
    {
      // F5 always draws, even when real-time preview is off, and goes through the same busy check
      // as every other request.
      if (e.KeyCode == Keys.F5)
      {
        //------------------------------------------------------------------
        DrawPreview();
        // Marking the key handled keeps F5 from also reaching the focused control.
        e.Handled = true;
        //------------------------------------------------------------------
      }
    }
    //=========================================================================
    private void simpleButtonOK_Click(object sender, System.EventArgs e)
    {
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //----------------------------------------------------------------------- 

      GetPropertiesFromControls();
      // Before copying, the spin boxes are read again so the caller's device receives exactly the
      // values shown; the guard stays set because the form is closing.
      m_cExposureDeviceSource.Copy(m_cExposureDeviceLocal);

      // DialogResult is set explicitly before Close so the caller sees OK.
      DialogResult = DialogResult.OK;
      // OK is clickable only while no pass runs, so FormClosing lets this close through.
      Close();
    }
    //=========================================================================
    private void simpleButtonPreview_Click(object sender, System.EventArgs e)
    {
      // Unlike the control handlers, this button draws regardless of the real-time setting.
      DrawPreview();
    }
    //=========================================================================
    private void simpleButtonCopy_Click(object sender, System.EventArgs e)
    {
      // Copies the working copy, including edits not yet confirmed with OK, rather than the
      // caller's device.
      m_nDoBlockEvents = true;
      //--------------------------
      m_cExposureDeviceLocal.ToClipboard();
      //--------------------------
      m_nDoBlockEvents = false;
    }
    //=========================================================================
    private void simpleButtonPaste_Click(object sender, System.EventArgs e)
    {
      // Without the guard, each of the eight control assignments in SetControlsToProperties could
      // start or queue a preview; with it, the single RealtimePreview call below makes one
      // request.
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.FromClipboard();
      //-------------------------------------------------------
      SetControlsToProperties();
      //-------------------------------------------------------
      RealtimePreview();
      //-------------------------------------------------------
      m_nDoBlockEvents = false;
    }
    //=========================================================================
    private void simpleButtonReset_Click(object sender, System.EventArgs e)
    {
      // Reset discards every edit by refilling the working copy from the caller's device, which
      // stays unchanged until OK.
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      ResetForm();
      SetControlsToProperties();
      //-------------------------------------------------------
      RealtimePreview();
      //-------------------------------------------------------
      m_nDoBlockEvents = false;
    }
    //=========================================================================
    private void simpleButtonDefault_Click(object sender, System.EventArgs e)
    {
      // Default resets only the working copy; the caller's device changes only if OK follows.
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.Default();
      // The controls are refreshed from the defaulted copy under the guard, then one preview is
      // requested.
      SetControlsToProperties();
      //-------------------------------------------------------
      RealtimePreview();
      //-------------------------------------------------------
      m_nDoBlockEvents = false;
    }
    //=========================================================================
    private void trackBarControlBrightness_ValueChanged(object sender, System.EventArgs e)
    {
      // Setting the partner spin box below fires its ValueChanged re-entrantly; the guard makes
      // that call return at once, e.g. slider moves to 40, spin box is set to 40, its handler sees
      // the flag and stops.
      if (m_nDoBlockEvents) return;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.BrightnessValue = trackBarControlBrightness.Value;
      // The spin box is kept in step so both controls show the value just stored.
      spinEditBrightness.Value = trackBarControlBrightness.Value;

      // Runs inside the guard, so a queued or started pass already sees the new brightness.
      RealtimePreview();

      //-------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------

    }
    //=========================================================================
    private void spinEditBrightness_ValueChanged(object sender, System.EventArgs e)
    {
      // The same guard stops the slider assignment below from re-entering its own handler.
      if (m_nDoBlockEvents) return;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.BrightnessValue = (int)(spinEditBrightness.Value);
      // The int cast truncates toward zero, so a spin value of 12.7 gives 12 and -3.5 gives -3,
      // and the slider receives the same truncated value as the device.
      trackBarControlBrightness.Value = (int)(spinEditBrightness.Value);

      // In real-time mode every spin step triggers a preview request; requests during a pass
      // collapse into one rerun.
      RealtimePreview();

      //-------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------

    }
    //=========================================================================
    private void trackBarControlContrast_ValueChanged(object sender, System.EventArgs e)
    {
      // Contrast follows the same pattern as brightness: store, mirror, preview, all under the
      // guard.
      if (m_nDoBlockEvents) return;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.ContrastValue = trackBarControlContrast.Value;
      // Mirrors the slider into the spin box; its handler returns early because of the guard.
      spinEditContrast.Value = trackBarControlContrast.Value;

      // Request a preview with the new contrast if real-time preview is on.
      RealtimePreview();

      //-------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void spinEditContrast_ValueChanged(object sender, System.EventArgs e)
    {
      // Return early when the change comes from code, not from the user.
      if (m_nDoBlockEvents) return;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.ContrastValue = (int)(spinEditContrast.Value);
      // Truncates the same way as brightness before storing and mirroring.
      trackBarControlContrast.Value = (int)(spinEditContrast.Value);

      // Same real-time preview request as the other handlers.
      RealtimePreview();

      //-------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------

    }
    //=========================================================================
    private void trackBarControlIntensity_ValueChanged(object sender, System.EventArgs e)
    {
      // Intensity follows the same store, mirror, preview pattern within its wider range.
      if (m_nDoBlockEvents) return;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.IntensityValue = trackBarControlIntensity.Value;
      // Any slider position from -100 to 500 is valid for the spin box too.
      spinEditIntensity.Value = trackBarControlIntensity.Value;

      // Request the preview after the working copy holds the new intensity.
      RealtimePreview();

      //-------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void spinEditIntensity_ValueChanged(object sender, System.EventArgs e)
    {
      // Guard against re-entry from the slider assignment below.
      if (m_nDoBlockEvents) return;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.IntensityValue = (int)(spinEditIntensity.Value);
      // Truncated to int before storing and mirroring, as for the other integer properties.
      trackBarControlIntensity.Value = (int)(spinEditIntensity.Value);

      // Same real-time preview request.
      RealtimePreview();

      //-------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void trackBarControlGamma_ValueChanged(object sender, System.EventArgs e)
    {
      // Gamma is translated from the slider's integer position to a float before it is stored.
      if (m_nDoBlockEvents) return;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.GammaValue = Colorx.TranslateIntegerToGamma(trackBarControlGamma.Value);
      // The spin box shows the stored float gamma, so the two controls agree on the value the
      // device holds.
      spinEditGamma.Value = (decimal)(m_cExposureDeviceLocal.GammaValue);

      // Request a preview with the new gamma.
      RealtimePreview();

      //-------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void spinEditGamma_ValueChanged(object sender, System.EventArgs e)
    {
      // Guard against re-entry from the slider assignment below.
      if (m_nDoBlockEvents) return;
      //-----------------------------------------------------------------------
      m_nDoBlockEvents = true;
      //-------------------------------------------------------
      m_cExposureDeviceLocal.GammaValue = (float)(spinEditGamma.Value);
      // The decimal is converted to float for the device, then translated back to a slider
      // position.
      trackBarControlGamma.Value = Colorx.TranslateGammaToInteger(m_cExposureDeviceLocal.GammaValue);

      // Same real-time preview request.
      RealtimePreview();

      //-------------------------------------------------------
      m_nDoBlockEvents = false;
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Each help handler shows a resource string in a popup at the mouse position for the control
      // that requested help.
      Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }
    //=========================================================================
    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Help text for Cancel.
      Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }
    //=========================================================================
    private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Help text for Preview.
      Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
    }
    //=========================================================================
    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Help text for Copy.
      Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }
    //=========================================================================
    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Help text for Paste.
      Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }
    //=========================================================================
    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Help text for Reset.
      Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }
    //=========================================================================
    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Help text for Default.
      Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }
    //=========================================================================
    private void trackBarControlBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // The slider and spin box of each pair share one help text.
      Help.ShowPopup(trackBarControlBrightness, Resources.zFormModifier_ContextHelp_Brightness, Cursor.Position);
    }
    //=========================================================================
    private void spinEditBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Same brightness text as its slider.
      Help.ShowPopup(spinEditBrightness, Resources.zFormModifier_ContextHelp_Brightness, Cursor.Position);
    }
    //=========================================================================
    private void trackBarControlContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Contrast help for the slider.
      Help.ShowPopup(trackBarControlContrast, Resources.zFormModifier_ContextHelp_Contrast, Cursor.Position);
    }
    //=========================================================================
    private void spinEditContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Same contrast text as its slider.
      Help.ShowPopup(spinEditContrast, Resources.zFormModifier_ContextHelp_Contrast, Cursor.Position);
    }
    //=========================================================================
    private void trackBarControlIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Intensity help for the slider.
      Help.ShowPopup(trackBarControlIntensity, Resources.zFormModifier_ContextHelp_Intensity, Cursor.Position);
    }
    //=========================================================================
    private void spinEditIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Same intensity text as its slider.
      Help.ShowPopup(spinEditIntensity, Resources.zFormModifier_ContextHelp_Intensity, Cursor.Position);
    }
    //=========================================================================
    private void trackBarControlGamma_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Gamma help for the slider.
      Help.ShowPopup(trackBarControlGamma, Resources.zFormModifier_ContextHelp_Gamma, Cursor.Position);
    }
    //=========================================================================
    private void spinEditGamma_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Same gamma text as its slider.
      Help.ShowPopup(spinEditGamma, Resources.zFormModifier_ContextHelp_Gamma, Cursor.Position);
    }
    //=========================================================================
    private void ResetForm()
    {
      // Refills the working copy from the caller's device; the caller's device itself is never
      // changed here.
      m_cExposureDeviceLocal.Copy(m_cExposureDeviceSource);
    }
    //=========================================================================
    private void SetControlsToProperties()
    {
      //-----------------------------------------------------------------------
      trackBarControlBrightness.Value = m_cExposureDeviceLocal.BrightnessValue;
      // Callers set the guard first; otherwise each assignment here would fire a handler that
      // writes back to the working copy and requests a preview.
      spinEditBrightness.Value = m_cExposureDeviceLocal.BrightnessValue;
      //-----------------------------------
      trackBarControlContrast.Value = m_cExposureDeviceLocal.ContrastValue;
      // Contrast pair loaded from the working copy.
      spinEditContrast.Value = m_cExposureDeviceLocal.ContrastValue;
      //-----------------------------------
      trackBarControlIntensity.Value = m_cExposureDeviceLocal.IntensityValue;
      // Intensity pair loaded from the working copy.
      spinEditIntensity.Value = m_cExposureDeviceLocal.IntensityValue;
      //-----------------------------------
      trackBarControlGamma.Value = Colorx.TranslateGammaToInteger(m_cExposureDeviceLocal.GammaValue);
      // The slider gets the translated position and the spin box the gamma itself, the same
      // mapping the gamma handlers use.
      spinEditGamma.Value = (decimal)(m_cExposureDeviceLocal.GammaValue);
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void GetPropertiesFromControls()
    {
      //-----------------------------------------------------------------------
      m_cExposureDeviceLocal.BrightnessValue = (int)(spinEditBrightness.Value);
      // Reads the spin boxes, not the sliders, truncating the integer properties toward zero.
      m_cExposureDeviceLocal.ContrastValue = (int)(spinEditContrast.Value);
      // Intensity is read the same way, within -100 to 500.
      m_cExposureDeviceLocal.IntensityValue = (int)(spinEditIntensity.Value);
      // Gamma goes from decimal to float, the same conversion the gamma spin handler makes.
      m_cExposureDeviceLocal.GammaValue = (float)(spinEditGamma.Value);
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void RealtimePreview()
    {
      //-----------------------------------------------------------------------
      if (xucPreviewBitmapMain.IsRealTimePreview) DrawPreview();
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void DrawPreview()
    {
      //-----------------------------------------------------------------------
      if (m_nIsBackgroundWorkerBusy) { m_nIsBackgroundWorkerRunPending = true; return; }
      //-----------------------------------------------------------------------

      //-----------------------------------------------------------------------
      simpleButtonOK.Enabled = false;
      // OK and Cancel are disabled for the whole pass and re-enabled in the completion handler, so
      // the dialog cannot be accepted or dismissed mid-pass.
      simpleButtonCancel.Enabled = false;
      // The title-bar close button is disabled too; FormClosing still rejects any other close
      // attempt while busy.
      FormCloseButton.Enable(this, false);

      //-----------------------------------------------------------------------
      xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);
      //-----------------------------------------------------------------------
      m_nIsBackgroundWorkerBusy = true;
      //-----------------------------------------------------------------------
      m_backgroundWorker.RunWorkerAsync();
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      //-----------------------------------------------------------------------
      if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
      {
        //-------------------------------------------------------
        m_cExposureDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, null);
        //-------------------------------------------------------
      }
      //-----------------------------------------------------------------------
      xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
      //-----------------------------------------------------------------------
      e.Result = true; return;
      //-----------------------------------------------------------------------

    }
    //=========================================================================
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      //-----------------------------------------------------------------------
      if (e.Error == null && (bool)(e.Result) == true)
      {
        //-------------------------------------------------------
        xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
        //-------------------------------------------------------
      }
      //-----------------------------------------------------------------------
      int x = m_cExposureDeviceLocal.ExecuteTime;
      //-----------------------------------------------------------------------
      xucPreviewBitmapMain.SetTimeToBuildCaption(x);
      //-----------------------------------------------------------------------
      altitudePanelMain.AltitudeLow = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.Low;
      // With the Low value above, the altitude panel spans the modified datamap's range after each
      // pass, whether or not the pass succeeded.
      altitudePanelMain.AltitudeHigh = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.High;
      //-----------------------------------------------------------------------
      simpleButtonOK.Enabled = true;
      // The buttons come back before the busy flag clears, on the UI thread where the completion
      // handler runs.
      simpleButtonCancel.Enabled = true;
      // The busy flag must be cleared before the pending check that follows; otherwise DrawPreview
      // would only mark the request pending again and no pass would start.
      FormCloseButton.Enable(this, true);

      //-----------------------------------------------------------------------
      m_nIsBackgroundWorkerBusy = false;
      //-----------------------------------------------------------------------
      if (m_nIsBackgroundWorkerRunPending)
      {
        //-------------------------------------------------------
        m_nIsBackgroundWorkerRunPending = false;
        //-------------------------------------------------------
        DrawPreview();
        //-------------------------------------------------------
      }
      //-----------------------------------------------------------------------
    }
    //=========================================================================
    protected override void Dispose(bool disposing)
    {
      // Standard designer dispose; the worker is disposed separately in FormClosed.
      if (disposing && (components != null))
      {
        // Only reached when a designer container exists, which this form never creates.
        components.Dispose();
      }
      // The base form disposes its child controls.
      base.Dispose(disposing);
    }
    //=========================================================================
    private void InitializeComponent()
    {
      this.labelControlContrast = new DevExpress.XtraEditors.LabelControl();
      this.labelControlBrightness = new DevExpress.XtraEditors.LabelControl();
      this.labelControlGamma = new DevExpress.XtraEditors.LabelControl();
      this.labelControlIntensity = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
      this.trackBarControlBrightness = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditBrightness = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlContrast = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditContrast = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlIntensity = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditIntensity = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlGamma = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditGamma = new DevExpress.XtraEditors.SpinEdit();
      this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
      this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
      this.altitudePanelMain = new QUAMERA.HMES.WinForms.Controls.AltitudePanel();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditBrightness.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditContrast.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditIntensity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditGamma.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControlContrast
      // 
      this.labelControlContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlContrast.Location = new System.Drawing.Point(824, 57);
      this.labelControlContrast.Name = "labelControlContrast";
      this.labelControlContrast.Size = new System.Drawing.Size(65, 15);
      this.labelControlContrast.TabIndex = 12;
      this.labelControlContrast.Text = "Contrast:";
      // 
      // labelControlBrightness
      // 
      this.labelControlBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlBrightness.Location = new System.Drawing.Point(824, 22);
      this.labelControlBrightness.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlBrightness.Name = "labelControlBrightness";
      this.labelControlBrightness.Size = new System.Drawing.Size(65, 15);
      this.labelControlBrightness.TabIndex = 9;
      this.labelControlBrightness.Text = "Brightness:";
      // 
      // labelControlGamma
      // 
      this.labelControlGamma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlGamma.Location = new System.Drawing.Point(824, 131);
      this.labelControlGamma.Name = "labelControlGamma";
      this.labelControlGamma.Size = new System.Drawing.Size(65, 15);
      this.labelControlGamma.TabIndex = 18;
      this.labelControlGamma.Text = "Gamma:";
      // 
      // labelControlIntensity
      // 
      this.labelControlIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlIntensity.Location = new System.Drawing.Point(824, 94);
      this.labelControlIntensity.Name = "labelControlIntensity";
      this.labelControlIntensity.Size = new System.Drawing.Size(65, 15);
      this.labelControlIntensity.TabIndex = 15;
      this.labelControlIntensity.Text = "Intensity:";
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
      this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 0;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
      this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
      // 
      // simpleButtonDefault
      // 
      this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 246);
      this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
      this.simpleButtonDefault.Name = "simpleButtonDefault";
      this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonDefault.TabIndex = 6;
      this.simpleButtonDefault.Text = "Default";
      this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
      this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
      // 
      // simpleButtonReset
      // 
      this.simpleButtonReset.Location = new System.Drawing.Point(1285, 217);
      this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      this.simpleButtonReset.Name = "simpleButtonReset";
      this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonReset.TabIndex = 5;
      this.simpleButtonReset.Text = "Reset";
      this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
      this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
      // 
      // simpleButtonPaste
      // 
      this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 176);
      this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
      this.simpleButtonPaste.Name = "simpleButtonPaste";
      this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonPaste.TabIndex = 4;
      this.simpleButtonPaste.Text = "Paste";
      this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
      this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
      // 
      // simpleButtonCopy
      // 
      this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 147);
      this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
      this.simpleButtonCopy.Name = "simpleButtonCopy";
      this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCopy.TabIndex = 3;
      this.simpleButtonCopy.Text = "Copy";
      this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
      this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
      // 
      // trackBarControlBrightness
      // 
      this.trackBarControlBrightness.EditValue = null;
      this.trackBarControlBrightness.Location = new System.Drawing.Point(895, 17);
      this.trackBarControlBrightness.Name = "trackBarControlBrightness";
      this.trackBarControlBrightness.Properties.AutoSize = false;
      this.trackBarControlBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlBrightness.Size = new System.Drawing.Size(272, 31);
      this.trackBarControlBrightness.TabIndex = 10;
      this.trackBarControlBrightness.ValueChanged += new System.EventHandler(this.trackBarControlBrightness_ValueChanged);
      this.trackBarControlBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBrightness_HelpRequested);
      // 
      // spinEditBrightness
      // 
      this.spinEditBrightness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditBrightness.Location = new System.Drawing.Point(1173, 20);
      this.spinEditBrightness.Name = "spinEditBrightness";
      this.spinEditBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditBrightness.Size = new System.Drawing.Size(79, 20);
      this.spinEditBrightness.TabIndex = 11;
      this.spinEditBrightness.ValueChanged += new System.EventHandler(this.spinEditBrightness_ValueChanged);
      this.spinEditBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBrightness_HelpRequested);
      // 
      // trackBarControlContrast
      // 
      this.trackBarControlContrast.EditValue = null;
      this.trackBarControlContrast.Location = new System.Drawing.Point(895, 54);
      this.trackBarControlContrast.Name = "trackBarControlContrast";
      this.trackBarControlContrast.Properties.AutoSize = false;
      this.trackBarControlContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlContrast.Size = new System.Drawing.Size(272, 31);
      this.trackBarControlContrast.TabIndex = 13;
      this.trackBarControlContrast.ValueChanged += new System.EventHandler(this.trackBarControlContrast_ValueChanged);
      this.trackBarControlContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlContrast_HelpRequested);
      // 
      // spinEditContrast
      // 
      this.spinEditContrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditContrast.Location = new System.Drawing.Point(1173, 55);
      this.spinEditContrast.Name = "spinEditContrast";
      this.spinEditContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditContrast.Size = new System.Drawing.Size(79, 20);
      this.spinEditContrast.TabIndex = 14;
      this.spinEditContrast.ValueChanged += new System.EventHandler(this.spinEditContrast_ValueChanged);
      this.spinEditContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditContrast_HelpRequested);
      // 
      // trackBarControlIntensity
      // 
      this.trackBarControlIntensity.EditValue = null;
      this.trackBarControlIntensity.Location = new System.Drawing.Point(895, 91);
      this.trackBarControlIntensity.Name = "trackBarControlIntensity";
      this.trackBarControlIntensity.Properties.AutoSize = false;
      this.trackBarControlIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlIntensity.Size = new System.Drawing.Size(272, 31);
      this.trackBarControlIntensity.TabIndex = 16;
      this.trackBarControlIntensity.ValueChanged += new System.EventHandler(this.trackBarControlIntensity_ValueChanged);
      this.trackBarControlIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlIntensity_HelpRequested);
      // 
      // spinEditIntensity
      // 
      this.spinEditIntensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditIntensity.Location = new System.Drawing.Point(1173, 92);
      this.spinEditIntensity.Name = "spinEditIntensity";
      this.spinEditIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditIntensity.Size = new System.Drawing.Size(79, 20);
      this.spinEditIntensity.TabIndex = 17;
      this.spinEditIntensity.ValueChanged += new System.EventHandler(this.spinEditIntensity_ValueChanged);
      this.spinEditIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditIntensity_HelpRequested);
      // 
      // trackBarControlGamma
      // 
      this.trackBarControlGamma.EditValue = null;
      this.trackBarControlGamma.Location = new System.Drawing.Point(895, 128);
      this.trackBarControlGamma.Name = "trackBarControlGamma";
      this.trackBarControlGamma.Properties.AutoSize = false;
      this.trackBarControlGamma.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlGamma.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlGamma.Size = new System.Drawing.Size(272, 31);
      this.trackBarControlGamma.TabIndex = 19;
      this.trackBarControlGamma.ValueChanged += new System.EventHandler(this.trackBarControlGamma_ValueChanged);
      this.trackBarControlGamma.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlGamma_HelpRequested);
      // 
      // spinEditGamma
      // 
      this.spinEditGamma.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditGamma.Location = new System.Drawing.Point(1173, 129);
      this.spinEditGamma.Name = "spinEditGamma";
      this.spinEditGamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditGamma.Size = new System.Drawing.Size(79, 20);
      this.spinEditGamma.TabIndex = 20;
      this.spinEditGamma.ValueChanged += new System.EventHandler(this.spinEditGamma_ValueChanged);
      this.spinEditGamma.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGamma_HelpRequested);
      // 
      // xucPreviewBitmapMain
      // 
      this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
      this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
      this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
      this.xucPreviewBitmapMain.TabIndex = 7;
      // 
      // simpleButtonPreview
      // 
      this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
      this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
      this.simpleButtonPreview.Name = "simpleButtonPreview";
      this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonPreview.TabIndex = 2;
      this.simpleButtonPreview.Text = "Preview";
      this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
      this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
      // 
      // altitudePanelMain
      // 
      this.altitudePanelMain.Location = new System.Drawing.Point(790, 12);
      this.altitudePanelMain.Name = "altitudePanelMain";
      this.altitudePanelMain.Size = new System.Drawing.Size(16, 846);
      this.altitudePanelMain.TabIndex = 8;
      // 
      // xformModifierExposure
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1378, 868);
      this.Controls.Add(this.altitudePanelMain);
      this.Controls.Add(this.simpleButtonPreview);
      this.Controls.Add(this.xucPreviewBitmapMain);
      this.Controls.Add(this.spinEditGamma);
      this.Controls.Add(this.trackBarControlGamma);
      this.Controls.Add(this.spinEditIntensity);
      this.Controls.Add(this.trackBarControlIntensity);
      this.Controls.Add(this.spinEditContrast);
      this.Controls.Add(this.trackBarControlContrast);
      this.Controls.Add(this.spinEditBrightness);
      this.Controls.Add(this.trackBarControlBrightness);
      this.Controls.Add(this.simpleButtonDefault);
      this.Controls.Add(this.simpleButtonReset);
      this.Controls.Add(this.simpleButtonPaste);
      this.Controls.Add(this.simpleButtonCopy);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.Controls.Add(this.labelControlIntensity);
      this.Controls.Add(this.labelControlGamma);
      this.Controls.Add(this.labelControlContrast);
      this.Controls.Add(this.labelControlBrightness);
      this.Name = "xformModifierExposure";
      this.Text = "Exposure";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierExposure_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierExposure_FormClosed);
      this.Load += new System.EventHandler(this.xformModifierExposure_Load);
      this.Shown += new System.EventHandler(this.xformModifierExposure_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformModifierExposure_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditBrightness.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditContrast.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditIntensity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditGamma.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    //=========================================================================

  }
  ///===========================================================================
}
