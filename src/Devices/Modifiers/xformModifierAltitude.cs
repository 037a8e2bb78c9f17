/*
 * Provides a modal dialog that edits the low and high altitude of an AltitudeDevice on a 0 to 100
 * scale and previews the result in an OpenGL panel. The caller passes the device through
 * dlgAltitudeDevice. Load copies it into a local working device, and each spin edit, track bar,
 * percentage or button change updates that copy, keeps the paired controls in step and refreshes
 * the middle and range labels, the graph and the preview. Only OK copies the local device back to
 * the source. A shared m_nDoBlockEvents flag stops the form's own control writes from re-entering
 * the ValueChanged handlers. Preview rebuilds run on a BackgroundWorker, and requests made while
 * it is busy are merged into one rerun.
 */
using QUAMERA.HMES.Settings;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using static QUAMERA.HMES.Settings.Preferences;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.WindowTheme;
using QUAMERA.HMES.World;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Controls;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Modifier;
using DevExpress.XtraEditors;
using System.Drawing;

namespace QUAMERA.HMES.Devices.Modifiers
{
 /// <summary>
 /// Callers set dlgAltitudeDevice before showing the form. DialogResult becomes OK only after the
 /// edited values have been copied back into that device.
 /// </summary>
 internal class xformModifierAltitude : XtraForm
 {
  #region Fields ************************************************************

  /// <summary>
  /// Device supplied by the caller. It is read for the source datamap statistics and colorset, and
  /// it is overwritten only in simpleButtonOK_Click.
  /// </summary>
  AltitudeDevice m_cAltitudeDeviceSource;

  /// <summary>
  /// Working copy that every control edits. The preview executes this device, so the source stays
  /// untouched until OK.
  /// </summary>
  AltitudeDevice m_cAltitudeDeviceLocal;

  /// <summary>
  /// Set while code changes controls itself, so the ValueChanged events those writes raise return
  /// at once instead of recursing. Each handler sets it before its work and clears it afterwards.
  /// </summary>
  bool m_nDoBlockEvents;

  xUCViewportControl m_cViewportControl;

  /// <summary>
  /// True from just before RunWorkerAsync until the completion handler finishes. While it is true,
  /// preview requests are deferred and FormClosing refuses to close.
  /// </summary>
  volatile bool m_nIsBackgroundWorkerBusy;

  /// <summary>
  /// Records that at least one preview was requested during a build. Several such requests collapse
  /// into a single rerun.
  /// </summary>
  volatile bool m_nIsBackgroundWorkerRunPending;

  /// <summary>
  /// Created in the constructor, reused for every preview build, and disposed in FormClosed.
  /// </summary>
  BackgroundWorker m_backgroundWorker;

  #endregion ****************************************************************

  #region Constructors

  public xformModifierAltitude()
  {
   m_cAltitudeDeviceLocal = new AltitudeDevice();

   m_backgroundWorker = new System.ComponentModel.BackgroundWorker();

   // InitializeComponent must run before InitializeFormContent, because the latter configures
   // controls that the designer code creates.
   InitializeComponent();

   InitializeFormContent();
  }

  private void InitializeFormContent()
  {
   // The starting cursor stays in place until the Shown handler restores the default after the
   // first preview has been queued.
   Cursor.Current = Cursors.AppStarting;

   // Blocks the handlers because setting ranges and masks below can raise ValueChanged before any
   // device is loaded.
   m_nDoBlockEvents = true;

   // Form Visual

   XtraFormx.SetFixedDialogHelpProperties(this);

   // Buttons

   XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

   SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

   // TrackBarControl

   TrackBarControlx.MinimumMaximum(trackBarControlLow, 0, 10000);

   TrackBarControlx.LargeChange(trackBarControlLow);

   TrackBarControlx.TickFrequency(trackBarControlLow);

   // Like the low bar, the high bar runs from 0 to 10000, one hundredth of an altitude unit per
   // step. For example, 4235 stands for 42.35, and the GetTrackBar and SetTrackBar scaled-value
   // helpers convert in both directions.
   TrackBarControlx.MinimumMaximum(trackBarControlHigh, 0, 10000);

   TrackBarControlx.LargeChange(trackBarControlHigh);

   TrackBarControlx.TickFrequency(trackBarControlHigh);

   // The 0 to 200 range is only a starting value. Load replaces the maximum with one derived from
   // the source range.
   TrackBarControlx.MinimumMaximum(trackBarControlPercent, 0, 200);

   TrackBarControlx.LargeChange(trackBarControlPercent);
   TrackBarControlx.TickFrequency(trackBarControlPercent);


   // SpinEdit

   SpinEditx.MinimumMaximum(spinEditHigh, 0.0m, 100.0m);

   SpinEditx.FiringModeDelay(spinEditHigh);

   SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditHigh);


   // The altitude spin edits cover the same 0 to 100 scale the device uses, which is the bar value
   // divided by 100.
   SpinEditx.MinimumMaximum(spinEditLow, 0.0m, 100.0m);

   SpinEditx.FiringModeDelay(spinEditLow);

   SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditLow);

   // The percentage spin maximum is also overwritten in Load, together with the percentage bar
   // maximum.
   SpinEditx.MinimumMaximum(spinEditPercent, 0.0m, 200.0m);

   SpinEditx.FiringModeDelay(spinEditPercent);

   SpinEditx.MaskNumericFixedDecimalPlaces(spinEditPercent, 2);
  
   // ToolTips

   borderPanelLockLines.BorderColorDark = ThemeColors.ControlBorder;

   toolTipMain.SetToolTip(labelControlSourceHigh, Properties.Resources.zFormModifier_Tooltip_AltitudeSourceHigh);
   toolTipMain.SetToolTip(labelControlSourceLow, Properties.Resources.zFormModifier_Tooltip_AltitudeSourceLow);
   toolTipMain.SetToolTip(labelControlSourceMiddle, Properties.Resources.zFormModifier_Tooltip_AltitudeSourceMiddle);
   toolTipMain.SetToolTip(labelControlSourceRange, Properties.Resources.zFormModifier_Tooltip_AltitudeSourceRange);

   toolTipMain.SetToolTip(labelControlNewMiddle, Properties.Resources.zFormModifier_Tooltip_AltitudeNewMiddle);
   toolTipMain.SetToolTip(labelControlNewRange, Properties.Resources.zFormModifier_Tooltip_AltitudeNewRange);
   toolTipMain.SetToolTip(labelControlNewRealRange, Properties.Resources.zFormModifier_Tooltip_AltitudeRealRange);


   // xUCPreviewOpenGL is Initialized in Load

   m_nIsBackgroundWorkerBusy = false;

   m_nIsBackgroundWorkerRunPending = false;

   // Handlers are attached once here. The worker neither reports progress nor supports
   // cancellation, so a running build must finish before the form can close.
   m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);

   m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);

   m_backgroundWorker.WorkerReportsProgress = false;

   m_backgroundWorker.WorkerSupportsCancellation = false;


   // Event handling starts only after setup is done. Load blocks it again while it fills the
   // controls.
   m_nDoBlockEvents = false;
  }



  /// <summary>
  /// Must be set before the form loads. Load closes the dialog if this device is null, has no
  /// colorset, or has a null or empty datamap.
  /// </summary>
  public AltitudeDevice dlgAltitudeDevice
  {
   set
   {
    m_cAltitudeDeviceSource = value;
   }
  }

  public xUCViewportControl dlgEditorViewportControl
  {
   set
   {
    m_cViewportControl = value;
   }
  }

  #endregion Constructors

  #region Methods

  private void xformModifierAltitude_Load(object sender, EventArgs e)
  {
   m_nDoBlockEvents = true;

   // Each of these three checks closes the dialog without an OK result, because every later step
   // reads the source datamap or colorset.
   if (m_cAltitudeDeviceSource == null)
   {
    Close();

    return;
   }

   if (m_cAltitudeDeviceSource.Colorset == null)
   {
    Close();

    return;
   }

   if (Datamap.IsNullOrEmpty(m_cAltitudeDeviceSource.Datamap))
   {
    Close();

    return;
   }

   // The source statistics are written once here and do not change while the dialog is open.
   labelControlSourceHigh.Text = AccuracyDecimalPlacesFormatValue(m_cAltitudeDeviceSource.Datamap.High);

   labelControlSourceLow.Text = AccuracyDecimalPlacesFormatValue(m_cAltitudeDeviceSource.Datamap.Low);

   labelControlSourceMiddle.Text = AccuracyDecimalPlacesFormatValue(m_cAltitudeDeviceSource.Datamap.Middle);

   labelControlSourceRange.Text = AccuracyDecimalPlacesFormatValue(m_cAltitudeDeviceSource.Datamap.Range);

   // xUCAltitudeGraph

   altitudePanelGraph.DisplayMode = AltitudePanel.EAltitudePanelDisplayMode.NewAltitudeRange;

   // The graph receives the source bounds only here. DrawGraph later passes just the local bounds
   // through NewAltitude.
   altitudePanelGraph.Altitude(m_cAltitudeDeviceSource.Datamap.Low, m_cAltitudeDeviceSource.Datamap.High);

   // The percentage maximum is the percentage that stretches the source range to the full 100.
   // With Range 50 it is (100 / 50) * 100 = 200, and with Range 25 it is 400. A zero range leaves
   // no room, so both maxima become 0.
   if (m_cAltitudeDeviceSource.Datamap.Range != 0.0f)
   {
    float fValue = ((100.0f / m_cAltitudeDeviceSource.Datamap.Range) * 100.0f);

    spinEditPercent.Properties.MaxValue = (decimal)fValue;

    // The bar maximum is rounded to a whole number, so it can exceed the spin maximum by a
    // fraction. For example, Range 60 gives a spin maximum of 166.67 and a bar maximum of 167.
    trackBarControlPercent.Properties.Maximum = Numberx.ToIntRound(fValue);
   }
   else
   {
    spinEditPercent.Properties.MaxValue = 0.0m;

    trackBarControlPercent.Properties.Maximum = 0;
   }


   // The preview is built on the source datamap, and its panel shows the original next to a
   // modified copy that the worker rewrites.
   xucPreviewOpenGLMain.Initialize(m_cAltitudeDeviceSource.Datamap);

   xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);

   xucPreviewOpenGLMain.DoShowAltitudePanel(false);

   xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);

   xucPreviewOpenGLMain.SetThreadsCaption(m_cAltitudeDeviceSource.SIMDCount, m_cAltitudeDeviceSource.ThreadCount);

   xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cAltitudeDeviceSource.Datamap);

   xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cAltitudeDeviceSource.Colorset.Name, m_cAltitudeDeviceSource.Colorset.IsAutoRange);


   // ResetForm must copy the source into the local device before SetControlsToProperties writes
   // those values into the controls. In the reverse order the controls would show the values of a
   // freshly constructed device.
   ResetForm();

   SetControlsToProperties();

   m_nDoBlockEvents = false;
  }

  private void xformModifierAltitude_Shown(object sender, EventArgs e)
  {
   // The graph and preview are drawn in Shown rather than in Load, so the first build starts only
   // once the form is visible.
   DrawGraph();

   DrawPreview();

   xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

   Cursor.Current = Cursors.Default;
  }
  
  private void xformModifierAltitude_FormClosing(object sender, FormClosingEventArgs e)
  {
   // Closing is refused while a build runs, because the worker is still using the preview panel.
   if (m_nIsBackgroundWorkerBusy == true)
   {
    e.Cancel = true;
   }
  }

  private void xformModifierAltitude_FormClosed(object sender, FormClosedEventArgs e)
  {
   m_backgroundWorker.Dispose();
  }

  private void simpleButtonOK_Click(object sender, EventArgs e)
  {
   m_nDoBlockEvents = true;

   // The values are read from the spin edits, not from the bars, so the spin edits' decimal
   // precision is what reaches the device.
   GetPropertiesFromControls();

   // Copy writes the local values into the caller's device. The block flag stays set because the
   // form closes right after.
   m_cAltitudeDeviceSource.Copy(m_cAltitudeDeviceLocal);

   DialogResult = System.Windows.Forms.DialogResult.OK;

   Close();
  }

  private void simpleButtonCopy_Click(object sender, EventArgs e)
  {
   m_nDoBlockEvents = true;

   m_cAltitudeDeviceLocal.ToClipboard();

   m_nDoBlockEvents = false;
  }

  private void simpleButtonPaste_Click(object sender, EventArgs e)
  {
   m_nDoBlockEvents = true;

   // The pasted values replace the local device. SetControlsToProperties then pushes them into the
   // controls and also clears both lock boxes.
   m_cAltitudeDeviceLocal.FromClipboard();

   SetControlsToProperties();

   CalculateNewMid();

   CalculateNewRange();

   DrawGraph();

   DrawPreview();

   m_nDoBlockEvents = false;
  }

  private void simpleButtonCenterTop_Click(object sender, EventArgs e)
  {
   // A low of exactly 50 counts as already centered at the top, so nothing is recalculated or
   // rebuilt.
   if (m_cAltitudeDeviceLocal.AltitudeLow == 50.0f)
   {
    return;
   }

   m_nDoBlockEvents = true;

   float fLowValue = m_cAltitudeDeviceLocal.AltitudeLow;

   float fHighValue = m_cAltitudeDeviceLocal.AltitudeHigh;

   // The new bounds come back through the ref arguments and are stored in the local device before
   // the controls are refreshed.
   AltitudeCenterTop.CalculateCenterTop(ref fLowValue, ref fHighValue);

   m_cAltitudeDeviceLocal.AltitudeLow = fLowValue;

   m_cAltitudeDeviceLocal.AltitudeHigh = fHighValue;

   SetControlsToProperties();

   CalculateNewMid();

   CalculateNewRange();

   DrawGraph();

   DrawPreview();

   m_nDoBlockEvents = false;
  }

  private void simpleButtonCenter_Click(object sender, EventArgs e)
  {
   m_nDoBlockEvents = true;

   // Moves both bounds so that their midpoint lands on 50. For example, high 90 and low 60 (middle
   // 75) both drop by 25, giving 65 and 35.
   MaintainMidRelationship(50.0f);

   SetControlsToProperties();

   CalculateNewMid();

   CalculateNewRange();

   DrawGraph();

   DrawPreview();

   m_nDoBlockEvents = false;
  }

  private void simpleButtonCenterBottom_Click(object sender, EventArgs e)
  {
   // A high of exactly 50 counts as already centered at the bottom, so nothing is recalculated or
   // rebuilt.
   if (m_cAltitudeDeviceLocal.AltitudeHigh == 50.0f)
   {
    return;
   }

   m_nDoBlockEvents = true;

   float fLowValue = m_cAltitudeDeviceLocal.AltitudeLow;

   float fHighValue = m_cAltitudeDeviceLocal.AltitudeHigh;

   AltitudeCenterBottom.CalculateCenterBottom(ref fLowValue, ref fHighValue);

   m_cAltitudeDeviceLocal.AltitudeLow = fLowValue;

   m_cAltitudeDeviceLocal.AltitudeHigh = fHighValue;

   SetControlsToProperties();

   CalculateNewMid();

   CalculateNewRange();

   DrawGraph();

   DrawPreview();

   m_nDoBlockEvents = false;
  }

  private void simpleButtonMaximum_Click(object sender, EventArgs e)
  {
   m_nDoBlockEvents = true;

   // Spreads the new range over the full scale. Unlike the centering buttons, this handler also
   // recomputes the percentage from the new bounds.
   m_cAltitudeDeviceLocal.AltitudeHigh = 100.0f;

   m_cAltitudeDeviceLocal.AltitudeLow = 0.0f;

   SetControlsToProperties();

   CalculateNewPercentageFromHighLow();

   CalculateNewMid();

   CalculateNewRange();

   DrawGraph();

   DrawPreview();

   m_nDoBlockEvents = false;
  }

  private void simpleButtonReset_Click(object sender, EventArgs e)
  {
   m_nDoBlockEvents = true;

   // ResetForm restores the source bounds, sets the percentage to 100 and updates the middle and
   // range labels. The graph and preview are redrawn afterwards.
   ResetForm();

   SetControlsToProperties();

   DrawGraph();

   DrawPreview();

   m_nDoBlockEvents = false;
  }

  private void simpleButtonDefault_Click(object sender, EventArgs e)
  {
   m_nDoBlockEvents = true;

   // The controls and derived labels are rebuilt from whatever values Default leaves in the local
   // device, and the percentage is derived from them.
   m_cAltitudeDeviceLocal.Default();

   SetControlsToProperties();

   CalculateNewPercentageFromHighLow();

   CalculateNewMid();

   CalculateNewRange();

   DrawGraph();

   DrawPreview();

   m_nDoBlockEvents = false;
  }

  /// <summary>
  /// spinEditHigh_ValueChanged:
  /// Value is decimal in the interval of [0.0..1..100.0]
  /// </summary>
  private void spinEditHighValue_ValueChanged(object sender, EventArgs e)
  {
   // Returns when the change came from code rather than from the user.
   if (m_nDoBlockEvents == true)
   {
    return;
   }

   m_nDoBlockEvents = true;

   // With high and low locked, lowering the high lowers the low by the same amount. The change is
   // rejected if the low would fall below 0. For example, high 60 and low 10 moved to a high of 45
   // would give a low of -5, so the spin edit reverts to 60.
   if (checkEditLockHighLow.Checked == true)
   {
    if ((float)spinEditHigh.Value < m_cAltitudeDeviceLocal.AltitudeHigh)
    {
     float fLowTest = m_cAltitudeDeviceLocal.AltitudeLow - (m_cAltitudeDeviceLocal.AltitudeHigh - (float)spinEditHigh.Value);

     if (fLowTest < 0.0f)
     {
      spinEditHigh.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeHigh;
     }
    }
   }

   // With the middle locked, lowering the high raises the low by the same amount, so the high may
   // not drop below the current middle. CalculateNewMid also refreshes the middle label here.
   if (checkEditLockMiddle.Checked == true)
   {
    if ((float)spinEditHigh.Value <= m_cAltitudeDeviceLocal.AltitudeHigh)
    {
     float fMidValue = CalculateNewMid();

     if ((float)spinEditHigh.Value < fMidValue)
     {
      spinEditHigh.Value = (decimal)fMidValue;
     }
    }
   }

   // Only a real change continues. Values that were reverted or left unchanged skip the update and
   // the rebuild.
   if ((float)spinEditHigh.Value != m_cAltitudeDeviceLocal.AltitudeHigh)
   {
    MaintainHighRelationship((float)spinEditHigh.Value);

    // SetTrackBarHighScaledValue rounds to the nearest step, so 42.347 becomes 4235.
    SetTrackBarHighScaledValue(m_cAltitudeDeviceLocal.AltitudeHigh);

    CalculateNewMid();

    CalculateNewPercentageFromHighLow();

    CalculateNewRange();

    DrawGraph();

    DrawPreview();
   }

   m_nDoBlockEvents = false;
  }
  
  /// <summary>
  /// trackBarControlHigh_ValueChanged:
  /// Value in the interval of [0..10000] as to be trformed to [0.0..1..100.0]
  /// </summary>
  private void trackBarControlHigh_ValueChanged(object sender, EventArgs e)
  {
   if (m_nDoBlockEvents == true)
   {
    return;
   }

   m_nDoBlockEvents = true;

   // Converts the bar position to an altitude, so 4235 gives 42.35.
   float fHighValue = GetTrackBarHighScaledValue();

   if (checkEditLockHighLow.Checked == true)
   {
    if (fHighValue < m_cAltitudeDeviceLocal.AltitudeHigh)
    {
     float fLowTest = m_cAltitudeDeviceLocal.AltitudeLow - (m_cAltitudeDeviceLocal.AltitudeHigh - fHighValue);

     if (fLowTest < 0.0f)
     {
      SetTrackBarHighScaledValue(m_cAltitudeDeviceLocal.AltitudeHigh);
     }
    }
   }

   // Re-read because the lock check may have moved the bar back.
   fHighValue = GetTrackBarHighScaledValue();

   if (checkEditLockMiddle.Checked == true)
   {
    if (fHighValue <= m_cAltitudeDeviceLocal.AltitudeHigh)
    {
     // The middle is rounded to a whole number before the comparison, so 50.37 becomes 50 and the
     // bar is set to 5000 rather than to the exact middle.
     int iMidValueInt = Numberx.ToIntRound(CalculateNewMid());

     if (fHighValue < iMidValueInt)
     {
      SetTrackBarHighScaledValue(iMidValueInt);
     }
    }
   }

   fHighValue = GetTrackBarHighScaledValue();

   if (fHighValue != m_cAltitudeDeviceLocal.AltitudeHigh)
   {
    MaintainHighRelationship(fHighValue);

    // The spin edit follows the bar. Because events are blocked, its ValueChanged handler returns
    // at once.
    spinEditHigh.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeHigh;

    CalculateNewMid();

    CalculateNewPercentageFromHighLow();

    CalculateNewRange();

    DrawGraph();

    DrawPreview();
   }

   m_nDoBlockEvents = false;
  }

  /// <summary>
  /// spinEditLow_ValueChanged:
  /// Value is decimal in the interval of [0.0..1..100.0]
  /// </summary>
  private void spinEditLowValue_ValueChanged(object sender, EventArgs e)
  {
   if (m_nDoBlockEvents == true)
   {
    return;
   }

   m_nDoBlockEvents = true;

   // With high and low locked, raising the low raises the high by the same amount, and the change
   // is rejected if the high would pass 100. For example, high 95 and low 40 moved to a low of 50
   // would give a high of 105, so the spin edit reverts to 40.
   if (checkEditLockHighLow.Checked == true)
   {
    if ((float)spinEditLow.Value > m_cAltitudeDeviceLocal.AltitudeLow)
    {
     float fHighTest = m_cAltitudeDeviceLocal.AltitudeHigh + ((float)spinEditLow.Value - m_cAltitudeDeviceLocal.AltitudeLow);

     if (fHighTest > 100.0f)
     {
      spinEditLow.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeLow;
     }
    }
   }

   // With the middle locked, raising the low lowers the high by the same amount, so the low may
   // not rise above the current middle.
   if (checkEditLockMiddle.Checked == true)
   {
    if ((float)spinEditLow.Value >= m_cAltitudeDeviceLocal.AltitudeLow)
    {
     float fMidValue = CalculateNewMid();

     if ((float)spinEditLow.Value > fMidValue)
     {
      spinEditLow.Value = (decimal)fMidValue;
     }
    }
   }

   // Only a real change continues to the update and rebuild.
   if ((float)spinEditLow.Value != m_cAltitudeDeviceLocal.AltitudeLow)
   {
    MaintainLowRelationship((float)spinEditLow.Value);

    SetTrackBarLowScaledValue(m_cAltitudeDeviceLocal.AltitudeLow);

    CalculateNewMid();

    CalculateNewPercentageFromHighLow();

    CalculateNewRange();

    DrawGraph();

    DrawPreview();
   }

   m_nDoBlockEvents = false;
  }

      /// <summary>
      /// trackBarControlLow_ValueChanged:
      /// Value in the interval of [0..10000] as to be trformed to [0.0..1..100.0]
      /// </summary>
      private void trackBarControlLow_ValueChanged(object sender, EventArgs e)
  {
   if (m_nDoBlockEvents == true)
   {
    return;
   }

   m_nDoBlockEvents = true;

   float fLowValue = GetTrackBarLowScaledValue();

   if (checkEditLockHighLow.Checked == true)
   {
    if (fLowValue > m_cAltitudeDeviceLocal.AltitudeLow)
    {
     float fHighTest = m_cAltitudeDeviceLocal.AltitudeHigh + (fLowValue - m_cAltitudeDeviceLocal.AltitudeLow);

     if (fHighTest > 100.0f)
     {
      SetTrackBarLowScaledValue(m_cAltitudeDeviceLocal.AltitudeLow);
     }
    }
   }

   // Re-read because the lock check may have restored the previous low.
   fLowValue = GetTrackBarLowScaledValue();

   if (checkEditLockMiddle.Checked == true)
   {
    if (fLowValue >= m_cAltitudeDeviceLocal.AltitudeLow)
    {
     // As in the high bar handler, the middle is rounded to a whole number, and a low above it is
     // set to that whole value.
     int iMidValueInt = Numberx.ToIntRound(CalculateNewMid());

     if (fLowValue > iMidValueInt)
     {
      SetTrackBarLowScaledValue(iMidValueInt);
     }
    }
   }

   fLowValue = GetTrackBarLowScaledValue();

   if (fLowValue != m_cAltitudeDeviceLocal.AltitudeLow)
   {
    MaintainLowRelationship(fLowValue);

    // The spin edit follows the bar while events are blocked.
    spinEditLow.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeLow;

    CalculateNewMid();

    CalculateNewPercentageFromHighLow();

    CalculateNewRange();

    DrawGraph();

    DrawPreview();
   }

   m_nDoBlockEvents = false;
  }

  /// <summary>
  /// spinEditPercent_ValueChanged:
  /// Value is decimal in the interval of [0.0..200.0]
  /// </summary>
  private void spinEditPercentValue_ValueChanged(object sender, EventArgs e)
  {
   if (m_nDoBlockEvents == true)
   {
    return;
   }

   m_nDoBlockEvents = true;

   float fPercentValue = (float)spinEditPercent.Value;

   // The bar gets the rounded and clamped percentage, while the high and low are computed from the
   // exact spin value.
   SetTrackBarPercentClamped(fPercentValue);

   CalculateNewHighLowFromPercentage(fPercentValue);

   CalculateNewMid();

   CalculateNewRange();

   DrawGraph();

   DrawPreview();

   m_nDoBlockEvents = false;
  }

  /// <summary>
  /// trackBarControlPercent_ValueChanged:
  /// Value in the interval of [0..200], limited to the maximum of spinEditPercent
  /// </summary>
  private void trackBarControlPercent_ValueChanged(object sender, EventArgs e)
  {
   if (m_nDoBlockEvents == true)
   {
    return;
   }

   m_nDoBlockEvents = true;

   float fPercentValue = trackBarControlPercent.Value;

   // The bar maximum is rounded, so it can pass the spin maximum. The value is limited to the spin
   // maximum before it is used, so Range 60 turns a bar value of 167 into 166.67.
   if (fPercentValue > (float)spinEditPercent.Properties.MaxValue)
   {
    fPercentValue = (float)spinEditPercent.Properties.MaxValue;
   }

   spinEditPercent.Value = (decimal)fPercentValue;


   // The percentage overrides any earlier manual high and low, because it is applied to the source
   // datamap bounds.
   CalculateNewHighLowFromPercentage(fPercentValue);

   CalculateNewMid();

   CalculateNewRange();

   DrawGraph();

   DrawPreview();

   m_nDoBlockEvents = false;
  }


 #region Help ************************************************************

  /// <summary>
  /// Each HelpRequested handler pops up its control's resource text at the mouse position. The low
  /// and high bars share text with their spin edits, and the percentage bar shares text with the
  /// percentage spin edit.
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

  private void simpleButtonCenterTop_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(simpleButtonCenterTop, Properties.Resources.zFormModifierAltitude_ContextHelp_CenterTop, Cursor.Position);
  }

  private void simpleButtonCenter_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(simpleButtonCenter, Properties.Resources.zFormModifierAltitude_ContextHelp_Center, Cursor.Position);
  }

  private void simpleButtonCenterBottom_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(simpleButtonCenterBottom, Properties.Resources.zFormModifierAltitude_ContextHelp_CenterBottom, Cursor.Position);
  }

  private void simpleButtonMaximum_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(simpleButtonMaximum, Properties.Resources.zFormModifierAltitude_ContextHelp_MaxRange, Cursor.Position);
  }

  private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
  }

  private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
  }

  private void spinEditHigh_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(spinEditHigh, Properties.Resources.zFormModifierAltitude_ContextHelp_NewHigh, Cursor.Position);
  }

  private void spinEditLow_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(spinEditLow, Properties.Resources.zFormModifierAltitude_ContextHelp_NewLow, Cursor.Position);
  }

  private void checkBoxLockHighLow_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(checkEditLockHighLow, Properties.Resources.zFormModifierAltitude_ContextHelp_LockHighLow, Cursor.Position);
  }

  private void checkBoxLockMiddle_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(checkEditLockMiddle, Properties.Resources.zFormModifierAltitude_ContextHelp_LockMiddle, Cursor.Position);
  }

  private void spinEditPercent_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(spinEditPercent, Properties.Resources.zFormModifierAltitude_ContextHelp_Percent, Cursor.Position);
  }

  private void trackBarControlLow_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(trackBarControlLow, Properties.Resources.zFormModifierAltitude_ContextHelp_NewLow, Cursor.Position);
  }

  private void trackBarControlHigh_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(trackBarControlHigh, Properties.Resources.zFormModifierAltitude_ContextHelp_NewHigh, Cursor.Position);
  }

  private void trackBarControlPercent_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
   Help.ShowPopup(trackBarControlPercent, Properties.Resources.zFormModifierAltitude_ContextHelp_Percent, Cursor.Position);
  }

  #endregion HElp

  private void ResetForm()
  {
   // Callers must hold the block flag, because the percentage writes below would otherwise run the
   // percentage handlers. A percentage of 100 reproduces the source spread around its middle.
   m_cAltitudeDeviceLocal.Copy(m_cAltitudeDeviceSource);

   spinEditPercent.Value = 100;

   trackBarControlPercent.Value = 100;

   CalculateNewMid();

   CalculateNewRange();
  }

  /// <summary>
  /// Writes the local bounds into all four altitude controls while the caller holds the block flag.
  /// The bars truncate, so 42.347 gives 4234. Both lock boxes are cleared on every call, so any
  /// button action ends an active lock.
  /// </summary>
  private void SetControlsToProperties()
  {
   spinEditHigh.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeHigh;

   trackBarControlHigh.Value = (int)(m_cAltitudeDeviceLocal.AltitudeHigh * 100.0f);

   spinEditLow.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeLow;

   trackBarControlLow.Value = (int)(m_cAltitudeDeviceLocal.AltitudeLow * 100.0f);

   checkEditLockHighLow.Checked = false;

   checkEditLockMiddle.Checked = false;
  }

  private void GetPropertiesFromControls()
  {
   // Reverses the scaling that the controls show. The spin values are cast to float without any
   // clamping.
   m_cAltitudeDeviceLocal.AltitudeHigh = (float)spinEditHigh.Value;

   m_cAltitudeDeviceLocal.AltitudeLow = (float)spinEditLow.Value;
  }



  /// <summary>
  /// Applies a new high according to the lock mode and updates the low controls whenever the low
  /// moves. The callers have already rejected values that would push the low out of range in the
  /// locked modes.
  /// </summary>
  private void MaintainHighRelationship(float fHighValue)
  {
   if (checkEditLockHighLow.Checked == true)
   {
    if (fHighValue > m_cAltitudeDeviceLocal.AltitudeHigh)
    {
     // With high and low locked, the low moves by the same delta as the high, so the range stays
     // the same.
     m_cAltitudeDeviceLocal.AltitudeLow += (fHighValue - m_cAltitudeDeviceLocal.AltitudeHigh);
    }

    if (fHighValue < m_cAltitudeDeviceLocal.AltitudeHigh)
    {
     m_cAltitudeDeviceLocal.AltitudeLow -= (m_cAltitudeDeviceLocal.AltitudeHigh - fHighValue);
    }

    m_cAltitudeDeviceLocal.AltitudeHigh = fHighValue;

    spinEditLow.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeLow;

    trackBarControlLow.Value = (int)(m_cAltitudeDeviceLocal.AltitudeLow * 100.0f);
   }
   else
   if (checkEditLockMiddle.Checked == true)
   {
    // With the middle locked, the low moves opposite to the high. For example, high 80 and low 20
    // moved to a high of 70 gives a low of 30, and the middle stays at 50.
    m_cAltitudeDeviceLocal.AltitudeLow += (m_cAltitudeDeviceLocal.AltitudeHigh - fHighValue);

    spinEditLow.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeLow;

    trackBarControlLow.Value = (int)(m_cAltitudeDeviceLocal.AltitudeLow * 100.0f);

    m_cAltitudeDeviceLocal.AltitudeHigh = fHighValue;
   }
   else
   {
    m_cAltitudeDeviceLocal.AltitudeHigh = fHighValue;

    // Without any lock, a high that falls below the low pulls the low down to it, so the low never
    // exceeds the high.
    if (m_cAltitudeDeviceLocal.AltitudeHigh < m_cAltitudeDeviceLocal.AltitudeLow)
    {
     m_cAltitudeDeviceLocal.AltitudeLow = m_cAltitudeDeviceLocal.AltitudeHigh;

     spinEditLow.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeLow;

     trackBarControlLow.Value = (int)(m_cAltitudeDeviceLocal.AltitudeLow * 100.0f);
    }
   }
  }

  /// <summary>
  /// Mirror of MaintainHighRelationship for a new low: it shifts the high, mirrors it, or pushes it
  /// up, depending on the lock mode.
  /// </summary>
  private void MaintainLowRelationship(float fLowValue)
  {
   if (checkEditLockHighLow.Checked == true)
   {
    if (fLowValue > m_cAltitudeDeviceLocal.AltitudeLow)
    {
     m_cAltitudeDeviceLocal.AltitudeHigh += (fLowValue - m_cAltitudeDeviceLocal.AltitudeLow);
    }

    if (fLowValue < m_cAltitudeDeviceLocal.AltitudeLow)
    {
     m_cAltitudeDeviceLocal.AltitudeHigh -= (m_cAltitudeDeviceLocal.AltitudeLow - fLowValue);
    }
    
    m_cAltitudeDeviceLocal.AltitudeLow = fLowValue;

    spinEditHigh.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeHigh;

    trackBarControlHigh.Value = (int)(m_cAltitudeDeviceLocal.AltitudeHigh * 100.0f);
   }
   else
   if (checkEditLockMiddle.Checked == true)
   {
    // With the middle locked, low 20 and high 80 moved to a low of 30 gives a high of 70.
    m_cAltitudeDeviceLocal.AltitudeHigh += (m_cAltitudeDeviceLocal.AltitudeLow - fLowValue);

    spinEditHigh.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeHigh;

    trackBarControlHigh.Value = (int)(m_cAltitudeDeviceLocal.AltitudeHigh * 100.0f);

    m_cAltitudeDeviceLocal.AltitudeLow = fLowValue;
   }
   else
   {
    m_cAltitudeDeviceLocal.AltitudeLow = fLowValue;

    // Without any lock, a low that rises above the high pushes the high up to it.
    if (m_cAltitudeDeviceLocal.AltitudeLow > m_cAltitudeDeviceLocal.AltitudeHigh)
    {
     m_cAltitudeDeviceLocal.AltitudeHigh = m_cAltitudeDeviceLocal.AltitudeLow;

     spinEditHigh.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeHigh;

     trackBarControlHigh.Value = (int)(m_cAltitudeDeviceLocal.AltitudeHigh * 100.0f);
    }
   }
  }

  /// <summary>
  /// Shifts both bounds by the distance between the requested middle and the current one. The range
  /// is kept unless a bound reaches 0 or 100, where each bound is clamped on its own and the range
  /// shrinks.
  /// </summary>
  private void MaintainMidRelationship(float fMidValue)
  {
   float fRangeMid = ((m_cAltitudeDeviceLocal.AltitudeHigh - m_cAltitudeDeviceLocal.AltitudeLow) / 2.0f) + m_cAltitudeDeviceLocal.AltitudeLow;

   // An exact match returns without touching the controls.
   if (fMidValue == fRangeMid)
   {
    return;
   }

   if (fMidValue > fRangeMid)
   {
    float fValue = fMidValue - fRangeMid;

    m_cAltitudeDeviceLocal.AltitudeHigh += fValue;

    if (m_cAltitudeDeviceLocal.AltitudeHigh > 100.0f)
    {
     m_cAltitudeDeviceLocal.AltitudeHigh = 100.0f;
    }

    m_cAltitudeDeviceLocal.AltitudeLow += fValue;

    if (m_cAltitudeDeviceLocal.AltitudeLow > 100.0f)
    {
     m_cAltitudeDeviceLocal.AltitudeLow = 100.0f;
    }

    spinEditHigh.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeHigh;

    trackBarControlHigh.Value = (int)(m_cAltitudeDeviceLocal.AltitudeHigh * 100.0f);

    spinEditLow.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeLow;

    trackBarControlLow.Value = (int)(m_cAltitudeDeviceLocal.AltitudeLow * 100.0f);
   }
   else
   {
    float fValue = fRangeMid - fMidValue;

    m_cAltitudeDeviceLocal.AltitudeHigh -= fValue;

    if (m_cAltitudeDeviceLocal.AltitudeHigh < 0.0f)
    {
     m_cAltitudeDeviceLocal.AltitudeHigh = 0.0f;
    }

    m_cAltitudeDeviceLocal.AltitudeLow -= fValue;

    if (m_cAltitudeDeviceLocal.AltitudeLow < 0.0f)
    {
     m_cAltitudeDeviceLocal.AltitudeLow = 0.0f;
    }

    spinEditHigh.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeHigh;

    trackBarControlHigh.Value = (int)(m_cAltitudeDeviceLocal.AltitudeHigh * 100.0f);

    spinEditLow.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeLow;

    trackBarControlLow.Value = (int)(m_cAltitudeDeviceLocal.AltitudeLow * 100.0f);
   }
  }

  /// <summary>
  /// Scales the source datamap's spread above and below its Middle by fPercent / 100, independent
  /// of the current local values. With High 80, Middle 50, Low 20 and 150 percent, the result is 95
  /// and 5. At 200 percent the raw results of 110 and -10 are clamped to 100 and 0.
  /// </summary>
  private void CalculateNewHighLowFromPercentage(float fPercent)
  {
   float fHigh = m_cAltitudeDeviceSource.Datamap.High;

   float fMiddle = m_cAltitudeDeviceSource.Datamap.Middle;
   
   float fLow = m_cAltitudeDeviceSource.Datamap.Low;
   
   float fValue = fPercent / 100.0f;

   float fTestHigh = (fMiddle + (((fHigh - fMiddle) * fValue)));
   
   float fTestLow = (fMiddle - ((fMiddle - fLow) * fValue));

   if (fTestHigh > 100.0f)
   {
    fTestHigh = 100.0f;
   }

   if (fTestLow < 0.0f)
   {
    fTestLow = 0.0f;
   }

   m_cAltitudeDeviceLocal.AltitudeHigh = fTestHigh;
   
   m_cAltitudeDeviceLocal.AltitudeLow = fTestLow;

   spinEditHigh.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeHigh;

   trackBarControlHigh.Value = (int)(m_cAltitudeDeviceLocal.AltitudeHigh * 100.0f);

   spinEditLow.Value = (decimal)m_cAltitudeDeviceLocal.AltitudeLow;

   trackBarControlLow.Value = (int)(m_cAltitudeDeviceLocal.AltitudeLow * 100.0f);
  }

  /// <summary>
  /// Inverse of CalculateNewHighLowFromPercentage: it expresses the local spread as a percentage of
  /// the source Range, clamped to 0 and the spin maximum. For example, local bounds 70 and 30 with
  /// Range 50 give 80.
  /// </summary>
  private void CalculateNewPercentageFromHighLow()
  {
   float fRange = m_cAltitudeDeviceSource.Datamap.Range;

   float fValue = ((m_cAltitudeDeviceLocal.AltitudeHigh - m_cAltitudeDeviceLocal.AltitudeLow) / fRange * 100.0f);

   if (fValue < 0.0f)
   {
    fValue = 0.0f;
   }

   if (fValue > (float)spinEditPercent.Properties.MaxValue)
   {
    fValue = (float)spinEditPercent.Properties.MaxValue;
   }

   spinEditPercent.Value = (decimal)fValue;

   SetTrackBarPercentClamped(fValue);
  }

  /// <summary>
  /// Returns the midpoint of the local bounds and also writes it into the middle label. The
  /// handlers call it both to refresh the label and to get the lock-middle limit.
  /// </summary>
  private float CalculateNewMid()
  {
   float fHigh = m_cAltitudeDeviceLocal.AltitudeHigh;

   float fLow = m_cAltitudeDeviceLocal.AltitudeLow;

   float fMid = ((fHigh - fLow) / 2.0f) + fLow;

   labelControlNewMiddle.Text = AccuracyDecimalPlacesFormatValue(fMid);

   return fMid;
  }
  
  /// <summary>
  /// Both labels show the local spread. The second one is formatted by Area.GetAreaZString.
  /// </summary>
  private void CalculateNewRange()
  {
   float fRange = m_cAltitudeDeviceLocal.AltitudeHigh - m_cAltitudeDeviceLocal.AltitudeLow;

   labelControlNewRange.Text = AccuracyDecimalPlacesFormatValue(fRange);

   labelControlNewRealRange.Text = Area.GetAreaZString(fRange);
  }

  private float GetTrackBarHighScaledValue()
  {
   // Divides the bar value by 100, the inverse of the scaling used when the bars are set.
   return (float)(0.01f * trackBarControlHigh.Value);
  }

  private void SetTrackBarHighScaledValue(float value)
  {
   // Adding 0.5 before the cast rounds non-negative values to the nearest step instead of
   // truncating.
   trackBarControlHigh.Value = (int)((value * 100.0f) + 0.5f);
  }

  private float GetTrackBarLowScaledValue()
  {
   return (float)(0.01f * trackBarControlLow.Value);
  }

  private void SetTrackBarLowScaledValue(float value)
  {
   trackBarControlLow.Value = (int)((value * 100.0f) + 0.5f);
  }

  /// <summary>
  /// SetTrackBarPercentClamped:
  /// Clamps the value to TrackBarControlPercent:
  /// </summary>
  private void SetTrackBarPercentClamped(float value)
  {
   // Rounds half up, so 99.6 becomes 100, and then cuts the result to the bar maximum that Load
   // derived from the source range.
   int iValue = (int)(value + 0.5f);
   
   iValue = Numberx.Clamp(iValue, 0, trackBarControlPercent.Properties.Maximum);

   trackBarControlPercent.Value = iValue;
  }

  private void DrawGraph()
  {
   // Shows the local bounds against the source bounds that Load gave the graph.
   altitudePanelGraph.NewAltitude(m_cAltitudeDeviceLocal.AltitudeLow, m_cAltitudeDeviceLocal.AltitudeHigh);
  }

  private void DrawPreview()
  {
   // No build runs while the preview panel is not valid. The request is dropped, not deferred.
   if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
   {
    return;
   }

   if (m_nIsBackgroundWorkerBusy == false)
   {
    // OK, Cancel and the close box stay disabled until the completion handler enables them again,
    // so the local device cannot be committed during a build.
    simpleButtonOK.Enabled = false;

    simpleButtonCancel.Enabled = false;

    FormCloseButton.Enable(this, false);

    xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);

    xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

    // The busy flag is set before RunWorkerAsync, so later calls from the UI thread defer instead
    // of restarting a worker that is already busy, which would throw.
    m_nIsBackgroundWorkerBusy = true;

    m_backgroundWorker.RunWorkerAsync();
   }
   else
   {
    m_nIsBackgroundWorkerRunPending = true;
   }
  }

  /// <summary>
  /// Runs on the worker thread. Under the panel's access lock it refreshes the modified datamap
  /// from the original and executes the local device on it, then renders after releasing the lock.
  /// If the lock cannot be taken, the preview is left alone and the result is false.
  /// </summary>
  private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
  {
   if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == true)
   {
    // Execute runs only when the copy from the original succeeds. Rendering happens in either
    // case.
    if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
    {
     m_cAltitudeDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
    }

    xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

    xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

    e.Result = true;
   }
   else
   {
    e.Result = false;
   }
  }

  private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
  {
   // Runs on the UI thread. Error is tested first because reading Result after the work has thrown
   // raises an exception. The 3D view refreshes only after a run that succeeded and took the lock.
   if (e.Error == null && (bool)e.Result == true)
   {
    xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
   }

   int iExecuteTime = m_cAltitudeDeviceLocal.ExecuteTime;

   // Passes both datamap sizes and the measured execution time to DateTimex.EstimatedMilliseconds
   // to fill the estimate label. Timings and buttons are updated even after a failed run.
   int iEsitmatedTime = DateTimex.EstimatedMilliseconds(m_cAltitudeDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, iExecuteTime);

   xucPreviewOpenGLMain.SetTimeToBuild(iExecuteTime);

   xucPreviewOpenGLMain.SetEstimatedTimeToBuild(iEsitmatedTime);

   simpleButtonOK.Enabled = true;

   simpleButtonCancel.Enabled = true;

   FormCloseButton.Enable(this, true);

   // The busy flag is cleared before the pending check, so the rerun below can start the worker
   // again.
   m_nIsBackgroundWorkerBusy = false;

   if (m_nIsBackgroundWorkerRunPending)
   {
    m_nIsBackgroundWorkerRunPending = false;

    DrawPreview();
   }
  }

  #endregion Methods

  #region TitlePaints ***************************************************************

  protected override Boolean SupportAdvancedTitlePainting
  {
   get
   {
    // Returning false turns off the advanced title painting of the XtraForm base class for this
    // dialog.
    return (false);
   }
  }

  #endregion TitlePaint

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   // Releases the designer components, including the tool tip. The worker is disposed separately
   // in FormClosed.
   if (disposing)
   {
    if (components != null)
    {
     components.Dispose();
    }
   }
   base.Dispose(disposing);
  }

  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components;





  /// <summary>
  /// Creates and lays out the controls and wires their events, including Load, Shown, FormClosing
  /// and FormClosed. The lock check boxes get only help handlers, so their state is read whenever
  /// an altitude changes rather than acted on when they are toggled.
  /// </summary>
  private void InitializeComponent()
  {
            this.components = new System.ComponentModel.Container();
            labelControlLow = new DevExpress.XtraEditors.LabelControl();
            labelControlHigh = new DevExpress.XtraEditors.LabelControl();
            labelControlPercent = new DevExpress.XtraEditors.LabelControl();
            labelControlSourceHigh = new DevExpress.XtraEditors.LabelControl();
            labelControlSourceLow = new DevExpress.XtraEditors.LabelControl();
            labelControlRange = new DevExpress.XtraEditors.LabelControl();
            labelControlSourceRange = new DevExpress.XtraEditors.LabelControl();
            labelControlNewRange = new DevExpress.XtraEditors.LabelControl();
            labelControlNewRealRange = new DevExpress.XtraEditors.LabelControl();
            toolTipMain = new System.Windows.Forms.ToolTip(components);
            labelControlMiddle = new DevExpress.XtraEditors.LabelControl();
            labelControlSourceMiddle = new DevExpress.XtraEditors.LabelControl();
            labelControlNewMiddle = new DevExpress.XtraEditors.LabelControl();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCenterTop = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCenter = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCenterBottom = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonMaximum = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            spinEditHigh = new DevExpress.XtraEditors.SpinEdit();
            spinEditLow = new DevExpress.XtraEditors.SpinEdit();
            spinEditPercent = new DevExpress.XtraEditors.SpinEdit();
            checkEditLockHighLow = new DevExpress.XtraEditors.CheckEdit();
            checkEditLockMiddle = new DevExpress.XtraEditors.CheckEdit();
            panelControlAltitude = new DevExpress.XtraEditors.PanelControl();
            trackBarControlHigh = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlLow = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlPercent = new DevExpress.XtraEditors.TrackBarControl();
            labelControlTrackbarPercent = new DevExpress.XtraEditors.LabelControl();
            altitudePanelGraph = new WinForms.Controls.AltitudePanel();
            labelControlTrackbarHigh = new DevExpress.XtraEditors.LabelControl();
            labelControlTrackbarLow = new DevExpress.XtraEditors.LabelControl();
            xucPreviewOpenGLMain = new WinForms.Preview.xUCPreviewOpenGL();
            borderPanelLockLines = new WinForms.Controls.BorderPanel();
            ((System.ComponentModel.ISupportInitialize)spinEditHigh.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLow.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditPercent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLockHighLow.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLockMiddle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControlAltitude).BeginInit();
            panelControlAltitude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBarControlHigh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlHigh.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLow.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlPercent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlPercent.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlLow
            // 
            labelControlLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlLow.Location = new System.Drawing.Point(826, 468);
            labelControlLow.Name = "labelControlLow";
            labelControlLow.Size = new System.Drawing.Size(75, 15);
            labelControlLow.TabIndex = 15;
            labelControlLow.Text = "Low Altitude:";
            // 
            // labelControlHigh
            // 
            labelControlHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlHigh.Location = new System.Drawing.Point(826, 442);
            labelControlHigh.Margin = new System.Windows.Forms.Padding(15, 12, 3, 0);
            labelControlHigh.Name = "labelControlHigh";
            labelControlHigh.Size = new System.Drawing.Size(75, 15);
            labelControlHigh.TabIndex = 12;
            labelControlHigh.Text = "High Altitude:";
            // 
            // labelControlPercent
            // 
            labelControlPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlPercent.Location = new System.Drawing.Point(826, 520);
            labelControlPercent.Name = "labelControlPercent";
            labelControlPercent.Size = new System.Drawing.Size(75, 15);
            labelControlPercent.TabIndex = 24;
            labelControlPercent.Text = "Percentage:";
            // 
            // labelControlSourceHigh
            // 
            labelControlSourceHigh.Appearance.Options.UseTextOptions = true;
            labelControlSourceHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlSourceHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSourceHigh.Location = new System.Drawing.Point(907, 442);
            labelControlSourceHigh.Name = "labelControlSourceHigh";
            labelControlSourceHigh.Size = new System.Drawing.Size(69, 15);
            labelControlSourceHigh.TabIndex = 13;
            labelControlSourceHigh.Text = "100.00000";
            // 
            // labelControlSourceLow
            // 
            labelControlSourceLow.Appearance.Options.UseTextOptions = true;
            labelControlSourceLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlSourceLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSourceLow.Location = new System.Drawing.Point(907, 468);
            labelControlSourceLow.Name = "labelControlSourceLow";
            labelControlSourceLow.Size = new System.Drawing.Size(69, 15);
            labelControlSourceLow.TabIndex = 16;
            labelControlSourceLow.Text = "0";
            // 
            // labelControlRange
            // 
            labelControlRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlRange.Location = new System.Drawing.Point(826, 547);
            labelControlRange.Name = "labelControlRange";
            labelControlRange.Size = new System.Drawing.Size(75, 15);
            labelControlRange.TabIndex = 26;
            labelControlRange.Text = "Range:";
            // 
            // labelControlSourceRange
            // 
            labelControlSourceRange.Appearance.Options.UseTextOptions = true;
            labelControlSourceRange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlSourceRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSourceRange.Location = new System.Drawing.Point(907, 547);
            labelControlSourceRange.Name = "labelControlSourceRange";
            labelControlSourceRange.Size = new System.Drawing.Size(69, 15);
            labelControlSourceRange.TabIndex = 27;
            labelControlSourceRange.Text = "0";
            // 
            // labelControlNewRange
            // 
            labelControlNewRange.Appearance.Options.UseTextOptions = true;
            labelControlNewRange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlNewRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlNewRange.Location = new System.Drawing.Point(982, 547);
            labelControlNewRange.Name = "labelControlNewRange";
            labelControlNewRange.Size = new System.Drawing.Size(89, 15);
            labelControlNewRange.TabIndex = 28;
            labelControlNewRange.Text = "0";
            // 
            // labelControlNewRealRange
            // 
            labelControlNewRealRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlNewRealRange.Location = new System.Drawing.Point(1077, 547);
            labelControlNewRealRange.Name = "labelControlNewRealRange";
            labelControlNewRealRange.Size = new System.Drawing.Size(90, 15);
            labelControlNewRealRange.TabIndex = 29;
            labelControlNewRealRange.Text = "0";
            // 
            // labelControlMiddle
            // 
            labelControlMiddle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlMiddle.Location = new System.Drawing.Point(826, 495);
            labelControlMiddle.Name = "labelControlMiddle";
            labelControlMiddle.Size = new System.Drawing.Size(75, 15);
            labelControlMiddle.TabIndex = 20;
            labelControlMiddle.Text = "Mid Altitude:";
            // 
            // labelControlSourceMiddle
            // 
            labelControlSourceMiddle.Appearance.Options.UseTextOptions = true;
            labelControlSourceMiddle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlSourceMiddle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSourceMiddle.Location = new System.Drawing.Point(907, 495);
            labelControlSourceMiddle.Name = "labelControlSourceMiddle";
            labelControlSourceMiddle.Size = new System.Drawing.Size(69, 15);
            labelControlSourceMiddle.TabIndex = 21;
            labelControlSourceMiddle.Text = "0";
            // 
            // labelControlNewMiddle
            // 
            labelControlNewMiddle.Appearance.Options.UseTextOptions = true;
            labelControlNewMiddle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControlNewMiddle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlNewMiddle.Location = new System.Drawing.Point(982, 495);
            labelControlNewMiddle.Name = "labelControlNewMiddle";
            labelControlNewMiddle.Size = new System.Drawing.Size(89, 15);
            labelControlNewMiddle.TabIndex = 22;
            labelControlNewMiddle.Text = "0";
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
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
            simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 2;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += simpleButtonCopy_Click;
            simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
            simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 3;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += simpleButtonPaste_Click;
            simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
            // 
            // simpleButtonCenterTop
            // 
            simpleButtonCenterTop.Location = new System.Drawing.Point(1285, 173);
            simpleButtonCenterTop.Name = "simpleButtonCenterTop";
            simpleButtonCenterTop.Size = new System.Drawing.Size(75, 23);
            simpleButtonCenterTop.TabIndex = 4;
            simpleButtonCenterTop.Text = "Top Center";
            simpleButtonCenterTop.Click += simpleButtonCenterTop_Click;
            simpleButtonCenterTop.HelpRequested += simpleButtonCenterTop_HelpRequested;
            // 
            // simpleButtonCenter
            // 
            simpleButtonCenter.Location = new System.Drawing.Point(1285, 202);
            simpleButtonCenter.Name = "simpleButtonCenter";
            simpleButtonCenter.Size = new System.Drawing.Size(75, 23);
            simpleButtonCenter.TabIndex = 5;
            simpleButtonCenter.Text = "Center";
            simpleButtonCenter.Click += simpleButtonCenter_Click;
            simpleButtonCenter.HelpRequested += simpleButtonCenter_HelpRequested;
            // 
            // simpleButtonCenterBottom
            // 
            simpleButtonCenterBottom.Location = new System.Drawing.Point(1285, 231);
            simpleButtonCenterBottom.Name = "simpleButtonCenterBottom";
            simpleButtonCenterBottom.Size = new System.Drawing.Size(75, 23);
            simpleButtonCenterBottom.TabIndex = 6;
            simpleButtonCenterBottom.Text = "Btm Center";
            simpleButtonCenterBottom.Click += simpleButtonCenterBottom_Click;
            simpleButtonCenterBottom.HelpRequested += simpleButtonCenterBottom_HelpRequested;
            // 
            // simpleButtonMaximum
            // 
            simpleButtonMaximum.Location = new System.Drawing.Point(1285, 260);
            simpleButtonMaximum.Name = "simpleButtonMaximum";
            simpleButtonMaximum.Size = new System.Drawing.Size(75, 23);
            simpleButtonMaximum.TabIndex = 7;
            simpleButtonMaximum.Text = "Maximum";
            simpleButtonMaximum.Click += simpleButtonMaximum_Click;
            simpleButtonMaximum.HelpRequested += simpleButtonMaximum_HelpRequested;
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(1285, 301);
            simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 8;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += simpleButtonReset_Click;
            simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new System.Drawing.Point(1285, 330);
            simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 9;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += simpleButtonDefault_Click;
            simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
            // 
            // spinEditHigh
            // 
            spinEditHigh.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditHigh.Location = new System.Drawing.Point(982, 440);
            spinEditHigh.Name = "spinEditHigh";
            spinEditHigh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditHigh.Size = new System.Drawing.Size(90, 20);
            spinEditHigh.TabIndex = 14;
            spinEditHigh.ValueChanged += spinEditHighValue_ValueChanged;
            spinEditHigh.HelpRequested += spinEditHigh_HelpRequested;
            // 
            // spinEditLow
            // 
            spinEditLow.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLow.Location = new System.Drawing.Point(982, 466);
            spinEditLow.Name = "spinEditLow";
            spinEditLow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditLow.Size = new System.Drawing.Size(90, 20);
            spinEditLow.TabIndex = 17;
            spinEditLow.ValueChanged += spinEditLowValue_ValueChanged;
            spinEditLow.HelpRequested += spinEditLow_HelpRequested;
            // 
            // spinEditPercent
            // 
            spinEditPercent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditPercent.Location = new System.Drawing.Point(982, 518);
            spinEditPercent.Name = "spinEditPercent";
            spinEditPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditPercent.Size = new System.Drawing.Size(90, 20);
            spinEditPercent.TabIndex = 25;
            spinEditPercent.ValueChanged += spinEditPercentValue_ValueChanged;
            spinEditPercent.HelpRequested += spinEditPercent_HelpRequested;
            // 
            // checkEditLockHighLow
            // 
            checkEditLockHighLow.Location = new System.Drawing.Point(1077, 454);
            checkEditLockHighLow.Name = "checkEditLockHighLow";
            checkEditLockHighLow.Properties.Caption = "Lock";
            checkEditLockHighLow.Size = new System.Drawing.Size(60, 20);
            checkEditLockHighLow.TabIndex = 19;
            checkEditLockHighLow.HelpRequested += checkBoxLockHighLow_HelpRequested;
            // 
            // checkEditLockMiddle
            // 
            checkEditLockMiddle.Location = new System.Drawing.Point(1077, 493);
            checkEditLockMiddle.Name = "checkEditLockMiddle";
            checkEditLockMiddle.Properties.Caption = "Lock";
            checkEditLockMiddle.Size = new System.Drawing.Size(60, 20);
            checkEditLockMiddle.TabIndex = 23;
            checkEditLockMiddle.HelpRequested += checkBoxLockMiddle_HelpRequested;
            // 
            // panelControlAltitude
            // 
            panelControlAltitude.Controls.Add(trackBarControlHigh);
            panelControlAltitude.Controls.Add(trackBarControlLow);
            panelControlAltitude.Controls.Add(trackBarControlPercent);
            panelControlAltitude.Controls.Add(labelControlTrackbarPercent);
            panelControlAltitude.Controls.Add(altitudePanelGraph);
            panelControlAltitude.Controls.Add(labelControlTrackbarHigh);
            panelControlAltitude.Controls.Add(labelControlTrackbarLow);
            panelControlAltitude.Location = new System.Drawing.Point(826, 18);
            panelControlAltitude.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
            panelControlAltitude.Name = "panelControlAltitude";
            panelControlAltitude.Size = new System.Drawing.Size(188, 410);
            panelControlAltitude.TabIndex = 11;
            // 
            // trackBarControlHigh
            // 
            trackBarControlHigh.EditValue = null;
            trackBarControlHigh.Location = new System.Drawing.Point(85, 5);
            trackBarControlHigh.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            trackBarControlHigh.Name = "trackBarControlHigh";
            trackBarControlHigh.Properties.AutoSize = false;
            trackBarControlHigh.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlHigh.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlHigh.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBarControlHigh.Properties.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            trackBarControlHigh.Size = new System.Drawing.Size(35, 377);
            trackBarControlHigh.TabIndex = 3;
            trackBarControlHigh.ValueChanged += trackBarControlHigh_ValueChanged;
            trackBarControlHigh.HelpRequested += trackBarControlHigh_HelpRequested;
            // 
            // trackBarControlLow
            // 
            trackBarControlLow.EditValue = null;
            trackBarControlLow.Location = new System.Drawing.Point(11, 5);
            trackBarControlLow.Margin = new System.Windows.Forms.Padding(9, 3, 6, 3);
            trackBarControlLow.Name = "trackBarControlLow";
            trackBarControlLow.Properties.AutoSize = false;
            trackBarControlLow.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLow.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlLow.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBarControlLow.Size = new System.Drawing.Size(35, 377);
            trackBarControlLow.TabIndex = 0;
            trackBarControlLow.ValueChanged += trackBarControlLow_ValueChanged;
            trackBarControlLow.HelpRequested += trackBarControlLow_HelpRequested;
            // 
            // trackBarControlPercent
            // 
            trackBarControlPercent.EditValue = null;
            trackBarControlPercent.Location = new System.Drawing.Point(132, 5);
            trackBarControlPercent.Margin = new System.Windows.Forms.Padding(6, 3, 9, 3);
            trackBarControlPercent.Name = "trackBarControlPercent";
            trackBarControlPercent.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlPercent.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlPercent.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBarControlPercent.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            trackBarControlPercent.Size = new System.Drawing.Size(45, 377);
            trackBarControlPercent.TabIndex = 5;
            trackBarControlPercent.ValueChanged += trackBarControlPercent_ValueChanged;
            trackBarControlPercent.HelpRequested += trackBarControlPercent_HelpRequested;
            // 
            // labelControlTrackbarPercent
            // 
            labelControlTrackbarPercent.Appearance.Options.UseTextOptions = true;
            labelControlTrackbarPercent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControlTrackbarPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlTrackbarPercent.Location = new System.Drawing.Point(132, 385);
            labelControlTrackbarPercent.Margin = new System.Windows.Forms.Padding(0);
            labelControlTrackbarPercent.Name = "labelControlTrackbarPercent";
            labelControlTrackbarPercent.Size = new System.Drawing.Size(45, 15);
            labelControlTrackbarPercent.TabIndex = 6;
            labelControlTrackbarPercent.Text = "%";
            // 
            // altitudePanelGraph
            // 
            altitudePanelGraph.Location = new System.Drawing.Point(55, 15);
            altitudePanelGraph.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            altitudePanelGraph.Name = "altitudePanelGraph";
            altitudePanelGraph.Size = new System.Drawing.Size(21, 359);
            altitudePanelGraph.TabIndex = 2;
            // 
            // labelControlTrackbarHigh
            // 
            labelControlTrackbarHigh.Appearance.Options.UseTextOptions = true;
            labelControlTrackbarHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControlTrackbarHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlTrackbarHigh.Location = new System.Drawing.Point(85, 385);
            labelControlTrackbarHigh.Margin = new System.Windows.Forms.Padding(0);
            labelControlTrackbarHigh.Name = "labelControlTrackbarHigh";
            labelControlTrackbarHigh.Size = new System.Drawing.Size(35, 15);
            labelControlTrackbarHigh.TabIndex = 4;
            labelControlTrackbarHigh.Text = "High";
            // 
            // labelControlTrackbarLow
            // 
            labelControlTrackbarLow.Appearance.Options.UseTextOptions = true;
            labelControlTrackbarLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControlTrackbarLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlTrackbarLow.Location = new System.Drawing.Point(11, 385);
            labelControlTrackbarLow.Margin = new System.Windows.Forms.Padding(0);
            labelControlTrackbarLow.Name = "labelControlTrackbarLow";
            labelControlTrackbarLow.Size = new System.Drawing.Size(35, 15);
            labelControlTrackbarLow.TabIndex = 1;
            labelControlTrackbarLow.Text = "Low";
            // 
            // xucPreviewOpenGLMain
            // 
            xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            xucPreviewOpenGLMain.TabIndex = 10;
            // 
            // borderPanelLockLines
            // 
            borderPanelLockLines.BorderColorFocus = System.Drawing.Color.Empty;
            borderPanelLockLines.BorderStyleII = WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.LockLines;
            borderPanelLockLines.Location = new System.Drawing.Point(1074, 451);
            borderPanelLockLines.Name = "borderPanelLockLines";
            borderPanelLockLines.Size = new System.Drawing.Size(11, 26);
            borderPanelLockLines.TabIndex = 18;
            // 
            // xformModifierAltitude
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1378, 868);
            Controls.Add(panelControlAltitude);
            Controls.Add(checkEditLockMiddle);
            Controls.Add(checkEditLockHighLow);
            Controls.Add(spinEditPercent);
            Controls.Add(spinEditLow);
            Controls.Add(spinEditHigh);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonMaximum);
            Controls.Add(simpleButtonCenterBottom);
            Controls.Add(simpleButtonCenter);
            Controls.Add(simpleButtonCenterTop);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(labelControlNewMiddle);
            Controls.Add(labelControlSourceMiddle);
            Controls.Add(labelControlMiddle);
            Controls.Add(xucPreviewOpenGLMain);
            Controls.Add(labelControlNewRealRange);
            Controls.Add(labelControlNewRange);
            Controls.Add(labelControlSourceRange);
            Controls.Add(labelControlRange);
            Controls.Add(labelControlSourceLow);
            Controls.Add(labelControlSourceHigh);
            Controls.Add(labelControlLow);
            Controls.Add(labelControlHigh);
            Controls.Add(labelControlPercent);
            Controls.Add(borderPanelLockLines);
            Name = "xformModifierAltitude";
            Text = "Altitude";
            FormClosing += xformModifierAltitude_FormClosing;
            FormClosed += xformModifierAltitude_FormClosed;
            Load += xformModifierAltitude_Load;
            Shown += xformModifierAltitude_Shown;
            ((System.ComponentModel.ISupportInitialize)spinEditHigh.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLow.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditPercent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLockHighLow.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLockMiddle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControlAltitude).EndInit();
            panelControlAltitude.ResumeLayout(false);
            panelControlAltitude.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)trackBarControlHigh.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlHigh).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLow.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLow).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlPercent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlPercent).EndInit();
            ResumeLayout(false);
        }

        private LabelControl labelControlLow;
        
        private LabelControl labelControlHigh;
        
        private LabelControl labelControlPercent;
        
        private LabelControl labelControlSourceHigh;
        
        private LabelControl labelControlSourceLow;

        private LabelControl labelControlRange;

        private LabelControl labelControlSourceRange;

        private LabelControl labelControlNewRange;

        private BorderPanel borderPanelLockLines;

        private LabelControl labelControlNewRealRange;

        private AltitudePanel altitudePanelGraph;

        private LabelControl labelControlTrackbarLow;
        
        private LabelControl labelControlTrackbarPercent;

        private LabelControl labelControlTrackbarHigh;
                
        private xUCPreviewOpenGL xucPreviewOpenGLMain;
        
        private System.Windows.Forms.ToolTip toolTipMain;
        
        private LabelControl labelControlMiddle;
        
        private LabelControl labelControlSourceMiddle;
        
        private LabelControl labelControlNewMiddle;
        
        private SimpleButton simpleButtonOK;
        
        private SimpleButton simpleButtonCancel;
        
        private SimpleButton simpleButtonCopy;
        
        private SimpleButton simpleButtonPaste;
        
        private SimpleButton simpleButtonCenterTop;
        
        /// <summary>
        /// Whole-number percentage bar. Its maximum comes from the source range, and it is clamped
        /// through SetTrackBarPercentClamped.
        /// </summary>
        private TrackBarControl trackBarControlPercent;
        
        private SimpleButton simpleButtonCenter;
        
        private SimpleButton simpleButtonCenterBottom;
        
        private SimpleButton simpleButtonMaximum;

        private SimpleButton simpleButtonReset;

        private SimpleButton simpleButtonDefault;

        /// <summary>
        /// The altitude spin edits are the values OK commits. The bars mirror them in hundredths.
        /// </summary>
        private SpinEdit spinEditHigh;

        private SpinEdit spinEditLow;

        private SpinEdit spinEditPercent;

        /// <summary>
        /// Read by the altitude handlers and the Maintain methods, and cleared by
        /// SetControlsToProperties.
        /// </summary>
        private CheckEdit checkEditLockHighLow;
        
        private CheckEdit checkEditLockMiddle;

        private TrackBarControl trackBarControlLow;

        private TrackBarControl trackBarControlHigh;

        private PanelControl panelControlAltitude;
  }
}
