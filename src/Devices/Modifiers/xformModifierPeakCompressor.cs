/*
 * A dialog for editing a peak compressor device. It works on a private copy of the caller's device
 * and keeps a trackbar and a spin edit in step for both level and ratio. It draws the transfer
 * curve in a small panel and rebuilds an OpenGL preview of the datamap on a background worker
 * after each change. Every edit goes only to the local device, and OK is the one handler that
 * copies it back into the source. A shared block flag stops handlers from reacting to each other's
 * programmatic control updates, while a busy flag and a pending flag let one build run and queue
 * at most one more.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using DevExpress.XtraEditors;

using QUAMERA.HMES;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Filter;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms.Controls;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.WindowTheme;
using Size = System.Drawing.Size;
using Interpolate = QUAMERA.HMES.Filter.Interpolate;

namespace QUAMERA.HMES.Devices.Modifiers
{
  internal class xformModifierPeakCompressor:XtraForm
  {
    // Private device attributes
    private PeakCompressorDevice m_cPeakCompressorDeviceSource;             // Peak Compressor device passed from modifier device form that contains source data
    /// <summary>
    /// Receives every edit made in the dialog; the background worker executes this device, and OK
    /// copies it into the source device.
    /// </summary>
    private PeakCompressorDevice m_cPeakCompressorDeviceLocal               // Peak Compressor device that has some local defaults
        = new PeakCompressorDevice();

    // Private variables
    private bool m_nDoBlockEvents;                                          // Block event flag
    private xUCViewportControl m_cViewportControl;                          // Editor viewport control passed from the editor viewport panel
    private BackgroundWorker m_backgroundWorker                             // Background Worker for performing background tasks
      = new BackgroundWorker();
    /// <summary>
    /// Busy is set on the UI thread just before RunWorkerAsync and cleared in the completion
    /// handler; while it is set, FormClosing refuses to close the form.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;                        // Flags to organize co-op shutdown of background worker
    /// <summary>
    /// Set when a preview is requested during a build; any number of such requests collapse into a
    /// single rerun once the build completes.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    // Designer controls
    private System.ComponentModel.IContainer components;
    private BorderPanel borderPanelShapeGraph;
    private LabelControl labelControlShape;
    private LabelControl labelControlRatio;
    private LabelControl labelControlLevelValue;
    private LabelControl labelRatioScroll;
    private LabelControl labelLevelScroll;
    private LabelControl labelControlLevel;
    private LabelControl labelControlLevelLow;
    private LabelControl labelControlLevelHigh;
    private LabelControl labelControlLow;
    private LabelControl labelControlHigh;
    private LabelControl labelControlType;
    private LabelControl labelControlSourceLow;
    private LabelControl labelControlSourceHigh;
    private AltitudePanel altitudePanelLevel;
    private xUCPreviewOpenGL xucPreviewOpenGLMain;
    private ToolTip toolTipMain;
    private SimpleButton simpleButtonCancel;
    private SimpleButton simpleButtonOK;
    private SimpleButton simpleButtonDefault;
    private SimpleButton simpleButtonReset;
    private SimpleButton simpleButtonPaste;
    private SimpleButton simpleButtonCopy;
    private ComboBoxEdit comboBoxEditType;
    private SpinEdit spinEditLevel;
    private SpinEdit spinEditRatio;
    private TrackBarControl trackBarControlLevel;
    private TrackBarControl trackBarControlRatio;
    private PanelControl panelControlPeakCompressor;

    /// <summary>
    /// Write-only, and it must be set before the form loads: Load closes the form while it is null,
    /// and later methods dereference it without checking.
    /// </summary>
    public PeakCompressorDevice dlgPeakCompressorDevice
    { set { m_cPeakCompressorDeviceSource = value; } }

    public xUCViewportControl dlgEditorViewportControl
    { set { m_cViewportControl = value; } }

    // Initialize Form
    public xformModifierPeakCompressor()
    {
      InitializeComponent();
      // Runs before the caller can set the source device, so only datamap-independent setup
      // happens here; the level ranges wait for Load.
      InitializeFormContent();
    }
    private void InitializeFormContent()
    {
      // Turn cursors to the wait state during initialization
      Cursor.Current = Cursors.AppStarting;

      // Block event processing
      m_nDoBlockEvents = true;

      // Set dialog help properties
      XtraFormx.SetFixedDialogHelpProperties(this);
      XtraFormx.SetAcceptCancelButtons(this,
        simpleButtonOK,
        simpleButtonCancel);

      // Set common edit boxes fixed properties
      SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

      // Setup border panel
      borderPanelShapeGraph.BackColor = ThemeColors.FormBackColor;
      borderPanelShapeGraph.BorderStyleII =
        BorderPanel.EBorderPanelBorderStyle.Single;
      borderPanelShapeGraph.BorderColorFlat = ThemeColors.Border;

      // Setup Initial Trackbars
      TrackBarControlx.MinimumMaximum(
        trackBarControlRatio, 0, 100);
      TrackBarControlx.LargeChange(trackBarControlRatio);
      TrackBarControlx.TickFrequency(trackBarControlRatio);

      // Setup ComboBoxes
      ComboBoxEditx.AddRange(comboBoxEditType,
        PeakCompressor.CompressionTypeList);
      ComboBoxEditx.DisableTextEditor(comboBoxEditType);

      //  Setup Initial SpinEdits
      SpinEditx.MinimumMaximum(spinEditRatio,
        decimal.Zero, 100m);
      SpinEditx.FiringModeDefault(spinEditRatio);
      SpinEditx.MaskNumericDecimal(spinEditRatio);

      // Setup Tool Tips
      toolTipMain.SetToolTip(labelControlLevelValue,
        Properties.Resources.
        zFormModifierPeakCompressor_ToolTip_LevelValue);
      toolTipMain.SetToolTip(labelControlLevelHigh,
        Properties.Resources.
        zFormModifierPeakCompressor_ToolTip_LevelHigh);
      toolTipMain.SetToolTip(labelControlLevelLow,
        Properties.Resources.
        zFormModifierPeakCompressor_ToolTip_LevelLow);
      toolTipMain.SetToolTip(labelControlSourceHigh,
        Properties.Resources.
        zFormModifier_Tooltip_AltitudeSourceHigh);
      toolTipMain.SetToolTip(labelControlSourceLow,
        Properties.Resources.
        zFormModifier_Tooltip_AltitudeSourceLow);

      // Setup background worker
      m_nIsBackgroundWorkerBusy = false;
      m_nIsBackgroundWorkerRunPending = false;
      // The handlers are attached once, and the same worker is reused for every preview build
      // until it is disposed in FormClosed.
      m_backgroundWorker.DoWork += new DoWorkEventHandler(
          backgroundWorker_DoWork);
      m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
          backgroundWorker_RunWorkerCompleted);
      m_backgroundWorker.WorkerReportsProgress = false;
      // With neither progress nor cancellation, a running build can only finish; FormClosing holds
      // the dialog open until it does.
      m_backgroundWorker.WorkerSupportsCancellation = false;

      // Unblock event processing
      m_nDoBlockEvents = false;
    }

    // Form Events
    private void formModifierPeakCompressor_Load(object sender, EventArgs e)
    {
      // Turn cursors to the wait state during initialization
      Cursor.Current = Cursors.AppStarting;

      // Block event processing
      m_nDoBlockEvents = true;

      // Each of these three checks closes the dialog before any control is bound; the rest of the
      // form assumes the source, its colorset and a non-empty datamap all exist.
      if (m_cPeakCompressorDeviceSource == null)
      {
        Close();

        return;
      }

      if (m_cPeakCompressorDeviceSource.Colorset == null)
      {
        Close();

        return;
      }

      if (Datamap.IsNullOrEmpty(m_cPeakCompressorDeviceSource.Datamap))
      {
        Close();

        return;
      }

      // The level range depends on the datamap, so it is set here rather than at construction;
      // level runs from 0 up to Datamap.Range and is relative, not an absolute altitude.
      TrackBarControlx.MinimumMaximum(
        trackBarControlLevel,
        WinForms.TrackBarx.DatamapToTrackBar(0.0f),
        WinForms.TrackBarx.DatamapToTrackBar(
        m_cPeakCompressorDeviceSource.Datamap.Range));
      TrackBarControlx.LargeChange(trackBarControlLevel);
      TrackBarControlx.TickFrequency(trackBarControlLevel);

      SpinEditx.MinimumMaximum(spinEditLevel,
        decimal.Zero,
        (decimal)m_cPeakCompressorDeviceSource.Datamap.Range);
      SpinEditx.FiringModeDefault(spinEditLevel);
      SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditLevel);

      labelControlLevelHigh.Text = Convert.ToString(
        m_cPeakCompressorDeviceSource.Datamap.Range);
      labelControlLevelLow.Text = "0.0";
      labelControlSourceHigh.Text = Convert.ToString(
        m_cPeakCompressorDeviceSource.Datamap.High);
      labelControlSourceLow.Text = Convert.ToString(
        m_cPeakCompressorDeviceSource.Datamap.Low);
      altitudePanelLevel.DisplayMode =
        AltitudePanel.EAltitudePanelDisplayMode.HighlightAltitude;
      // The altitude panel spans the absolute Low to High of the source, while ShowLevelAltitude
      // highlights Low plus the relative level.
      altitudePanelLevel.Altitude(
        m_cPeakCompressorDeviceSource.Datamap.Low,
        m_cPeakCompressorDeviceSource.Datamap.High);

      xucPreviewOpenGLMain.Initialize(m_cPeakCompressorDeviceSource.Datamap);
      xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
      xucPreviewOpenGLMain.DoShowAltitudePanel(false);
      xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
      xucPreviewOpenGLMain.SetThreadsCaption(
        m_cPeakCompressorDeviceSource.SIMDCount,
        m_cPeakCompressorDeviceSource.ThreadCount);
      // OriginalAndModified mode gives the panel two datamaps; the worker copies the original into
      // the modified one and runs the device on the copy.
      xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(
        PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
        PreviewOpenGLPanel.EViewMode.Perspective,
         m_cPeakCompressorDeviceSource.Datamap);
      xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(
        m_cPeakCompressorDeviceSource.Colorset.Name,
        m_cPeakCompressorDeviceSource.Colorset.IsAutoRange);

      // Order matters: ResetForm fills the local device from the source before
      // SetControlsToProperties reads it, and the block flag keeps those control assignments from
      // starting builds.
      ResetForm();
      SetControlsToProperties();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }
    private void formModifierPeakCompressor_Shown(object sender, EventArgs e)
    {
      // Initial inspector processing
      DrawGraph();
      // Drawing waits for Shown rather than Load; DrawPreview returns early while the preview
      // panel reports that it is not valid.
      DrawPreview();

      // Focus back to the preview control
      xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

      // Restore cursor to the default state
      Cursor.Current = Cursors.Default;
    }
    private void formModifierPeakCompressor_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Refuses to close while a build runs, because the worker is still using the preview panel
      // and the local device.
      if (m_nIsBackgroundWorkerBusy)
      {
        e.Cancel = true;
      }
    }
    private void formModifierPeakCompressor_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Disposed here rather than in Dispose; FormClosing has already ensured that no build is
      // running.
      m_backgroundWorker.Dispose();
    }

    // Button events
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      // Block event processing
      m_nDoBlockEvents = true;

      // Re-reads the controls so the local device holds what is displayed, then copies it into the
      // caller's device; events stay blocked because the form is closing.
      GetPropertiesFromControls();
      m_cPeakCompressorDeviceSource.Copy(
        m_cPeakCompressorDeviceLocal);

      // Update properties & close dialog
      DialogResult = DialogResult.OK;
      Close();
    }
    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
      // Block event processing
      m_nDoBlockEvents = true;

      m_cPeakCompressorDeviceLocal.ToClipboard();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }
    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
      // Block event processing
      m_nDoBlockEvents = true;

      // Pasted values land only in the local device; the controls, graph and preview are then
      // refreshed from it while the block flag keeps the control handlers silent.
      m_cPeakCompressorDeviceLocal.FromClipboard();
      SetControlsToProperties();
      DrawGraph();
      DrawPreview();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
      // Block event processing
      m_nDoBlockEvents = true;

      // Discards all edits by copying the source device into the local one again.
      ResetForm();
      SetControlsToProperties();
      DrawGraph();
      DrawPreview();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }
    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
      // Block event processing
      m_nDoBlockEvents = true;

      // Default replaces only the local values; the source stays untouched until OK.
      m_cPeakCompressorDeviceLocal.Default();
      SetControlsToProperties();
      DrawGraph();
      DrawPreview();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }

    // ComboBox events
    private void comboBoxEditType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Returns when setup code or another handler is already changing controls. The cast below
      // assumes CompressionTypeList is in the same order as ECompressionType.
      if (m_nDoBlockEvents)
      {
        return;
      }

      // Block event processing
      m_nDoBlockEvents = true;

      // Update local device properties
      m_cPeakCompressorDeviceLocal.CompressionType =
        (PeakCompressor.ECompressionType)
        comboBoxEditType.SelectedIndex;

      DrawGraph();
      DrawPreview();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }

    // Trackbar events
    private void trackBarControlLevel_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      // Block event processing
      m_nDoBlockEvents = true;

      // Trackbar units are converted back into datamap units before being stored; the spin edit is
      // then set inside the blocked section, so its own handler returns at once.
      float fltLevel = WinForms.TrackBarx.TrackBarToDatamap(
        trackBarControlLevel.Value);

      // Update local device properties
      m_cPeakCompressorDeviceLocal.CompressionLevel = fltLevel;

      // Update spin edit
      spinEditLevel.Value = (decimal)fltLevel;

      // Level changes also move the altitude label and highlight; ratio changes leave them alone
      // because they depend only on level.
      ShowLevelAltitude();
      DrawGraph();
      DrawPreview();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }
    private void trackBarControlRatio_ValueChanged(object sender, EventArgs e)
    {
      // The trackbar value is stored directly as the integer ratio, within the 0 to 100 range set
      // at construction.
      if (m_nDoBlockEvents)
      {
        return;
      }

      // Block event processing
      m_nDoBlockEvents = true;

      // Update local device properties
      m_cPeakCompressorDeviceLocal.CompressionRatio =
        trackBarControlRatio.Value;

      // Update spin edit
      spinEditRatio.Value = trackBarControlRatio.Value;

      DrawGraph();
      DrawPreview();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }

    // Spin Edit events
    private void spinEditLevel_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
      {
        return;
      }

      // Block event processing
      m_nDoBlockEvents = true;

      // Update local device properties
      float fltLevel = Convert.ToSingle(
        spinEditLevel.Value);
      // The device keeps the spin edit's value as a float, and the trackbar is set from the
      // TrackBarx conversion of that same value.
      m_cPeakCompressorDeviceLocal.CompressionLevel = fltLevel;

      // Update trackbar
      trackBarControlLevel.Value =
        WinForms.TrackBarx.DatamapToTrackBar(fltLevel);

      ShowLevelAltitude();
      DrawGraph();
      DrawPreview();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }
    private void spinEditRatio_ValueChanged(object sender, EventArgs e)
    {
      // The int cast below truncates any fraction typed into the spin edit, so 42.7 becomes ratio
      // 42, and the trackbar receives the same integer.
      if (m_nDoBlockEvents)
      {
        return;
      }

      // Block event processing
      m_nDoBlockEvents = true;

      // Update local device properties
      m_cPeakCompressorDeviceLocal.CompressionRatio =
        (int)spinEditRatio.Value;

      // Update trackbar
      trackBarControlRatio.Value =
        (int)spinEditRatio.Value;

      DrawGraph();
      DrawPreview();

      // Unblock event processing
      m_nDoBlockEvents = false;
    }

    // Graph event
    private void borderPanelShapeGraph_Paint(object sender, PaintEventArgs e)
    {
      int nXmap;
      int nX;

      // ClientArea rectangle is defined as 
      // consisting of Client.Width, Client.Height
      // where X and Y are equal to one but line extends
      // from 1 to Width - 2.  This is why integer is
      // used instead of floating point - so that onpixel
      // mapped values of a line are used and not the 
      // antialiased pixel values
      int nW = borderPanelShapeGraph.ClientSize.Width - 2;      // Width - 2 we want a 1px border to the left and right
      int nH = borderPanelShapeGraph.ClientSize.Height - 2;     // Height - 2 we want a 1px border at the top and bottom

      double w = nW;
      double h = nH;
      // r is the datamap range, and the level is scaled into pixels against it.
      double r = m_cPeakCompressorDeviceSource.Datamap.Range;
      double _fltCompressionLevel =
        (double)m_cPeakCompressorDeviceLocal.CompressionLevel;
      // Converts the ratio from 0 to 100 into the fraction of the remaining height that the curve
      // still climbs above the knee: ratio 0 gives 1.0 and the line runs to the top corner, ratio
      // 100 gives 0.0 and the line stays flat, and ratio 40 gives 0.6.
      double _fltCompressionRatio =
        1.0 - (double)(m_cPeakCompressorDeviceLocal.CompressionRatio / 100.0);

      int nXBegin = 1;
      int nYBegin = 1;
      // Reduces to w * level / r, the level's share of the range in pixels; for example w = 100, r
      // = 200 and level 50 give 25. A result below 1 is raised to 1.
      int nWLevel = (int)((double)w * (((double)r - ((double)r - (double)_fltCompressionLevel)) / (double)r));
      if (nWLevel < 1)
      { // Ensure min value
        nWLevel = 1;
      }
      // The knee sits on the diagonal, with x and y both equal to nWLevel.
      int nHLevel = nWLevel;
      int nXEnd = nWLevel;
      int nXR = nW;
      // Height at the right end is the knee height plus the ratio fraction of the space above it:
      // with nWLevel = 25, h = 100 and fraction 0.6 this is 25 + (int)45 = 70.
      int nYR = nWLevel + (int)(_fltCompressionRatio * (h - nWLevel));

      // The pen uses the form's ForeColor and is disposed after the switch.
      Pen cPen = new Pen(ForeColor);
      switch (m_cPeakCompressorDeviceLocal.CompressionType)
      {
        case PeakCompressor.ECompressionType.Linear:
          e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
          // Y values are flipped with nH - y because GDI+ y grows downward; the worked example
          // draws (1,99) to (25,75), then (25,75) to (100,30).
          e.Graphics.DrawLine(cPen, nXBegin, nH - nYBegin, nXEnd, nH - nHLevel);
          e.Graphics.DrawLine(cPen, nXEnd, nH - nHLevel, nXR, nH - nYR);
          e.Graphics.SmoothingMode = SmoothingMode.Default;
          break;
        // Draws the same straight segment up to the knee as Linear, then a Hermite curve to its
        // right with one vertex per pixel column.
        case PeakCompressor.ECompressionType.Curve1:
          {
            double m0 = -(double)h;
            double y0 = nHLevel;
            double y1 = ((double)nYR - 0x1);
            double m1 = nYR;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawLine(cPen, nXBegin, nH - nYBegin, nXEnd, nH - nHLevel);
            // When the knee is already at the right edge there is nothing to its right, so only
            // the straight segment is drawn.
            if (nXEnd < nW)
            {
              Point[] Vertices = new Point[nW - nXEnd + 1];
              nX = nXEnd;
              nXmap = 0;
              // t runs from 0 to (nH - nHLevel) / h; with h = 100 and nHLevel = 25 it ends at 0.75
              // after 76 vertices, starting at x = 25.
              for (int y = 0; y <= nH - nHLevel; y++, nX++)
              {
                double t = y / h;
                // The Hermite result is truncated to an integer pixel row before the flip.
                int aY = (int)Interpolate.Hermite(m0, y0, y1, m1, t, 0.0, 0.0);
                Vertices[nXmap] = new Point(nX, nH - aY);
                nXmap++;
              }
              e.Graphics.DrawLines(cPen, Vertices);
            }
            e.Graphics.SmoothingMode = SmoothingMode.Default;
          }
          break;
        case PeakCompressor.ECompressionType.Curve2:
          {
            // Curve2 does not start at the knee; it spans the full width with one vertex per
            // column, starting at x = 0.
            Point[] Vertices = new Point[nW + 1];
            double m0 = -(nYR * 4.0);
            // Both slopes scale with nYR and are clamped: with nYR = 70 and h = 100, m0 = -280 is
            // raised to -100 and m1 = 280 is lowered to 200.
            if (m0 < -(double)h)
            {
              m0 = -(double)h;
            }
            double y0 = 0.0;
            double y1 = ((double)nYR - 0x1);
            double m1 = (nYR * 4.0);
            if (m1 > h * 2)
            {
              m1 = h * 2;
            }
            // The level enters only through the final Hermite argument, expressed in quarters of
            // the range, so level 50 of range 200 gives 1.0.
            double tb = _fltCompressionLevel / (r / 4.0);
            nX = 0;
            nXmap = 0;
            for (int y = 0; y <= h; y++, nX++)
            {
              double t = y / h;
              int aY = (int)Interpolate.Hermite(m0, y0, y1, m1, t, 0.0, tb);
              Vertices[nXmap] = new Point(nX, nH - aY);
              nXmap++;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawLines(cPen, Vertices);
            e.Graphics.SmoothingMode = SmoothingMode.Default;
          }
          break;
      }
      cPen.Dispose();
    }

    // Help events
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Each HelpRequested handler shows a resource string as a popup at the cursor; level and
      // ratio share one text between their trackbar and spin edit.
      Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }
    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }
    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }
    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }
    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }
    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }
    private void comboBoxEditType_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(comboBoxEditType, Resources.zFormModifierPeakCompressor_ContextHelp_Type, Cursor.Position);
    }
    private void trackBarControlLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlLevel, Resources.zFormModifierPeakCompressor_ContextHelp_Level, Cursor.Position);
    }
    private void spinEditLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditLevel, Resources.zFormModifierPeakCompressor_ContextHelp_Level, Cursor.Position);
    }
    private void trackBarControlRatio_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(trackBarControlRatio, Resources.zFormModifierPeakCompressor_ContextHelp_Ratio, Cursor.Position);
    }
    private void spinEditRatio_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditRatio, Resources.zFormModifierPeakCompressor_ContextHelp_Ratio, Cursor.Position);
    }

    // Supporting Functions
    private void ResetForm()
    {
      // Get a working copy of the device
      m_cPeakCompressorDeviceLocal.Copy(
        m_cPeakCompressorDeviceSource);
    }
    /// <summary>
    /// Pushes the local device into the controls. Every caller sets the block flag first; otherwise
    /// each assignment would fire its ValueChanged handler and start a preview build.
    /// </summary>
    private void SetControlsToProperties()
    {
      // Type
      comboBoxEditType.SelectedIndex = (int)
        m_cPeakCompressorDeviceLocal.CompressionType;

      // Level
      trackBarControlLevel.Value = WinForms.TrackBarx.DatamapToTrackBar(
        m_cPeakCompressorDeviceLocal.CompressionLevel);
      spinEditLevel.Value = (decimal)
        m_cPeakCompressorDeviceLocal.CompressionLevel;

      // Ratio
      trackBarControlRatio.Value =
        m_cPeakCompressorDeviceLocal.CompressionRatio;
      spinEditRatio.Value =
        m_cPeakCompressorDeviceLocal.CompressionRatio;

      ShowLevelAltitude();
    }
    /// <summary>
    /// Reads the controls back into the local device, using the spin edits rather than the
    /// trackbars for level and ratio.
    /// </summary>
    private void GetPropertiesFromControls()
    {
      m_cPeakCompressorDeviceLocal.CompressionType =
        (PeakCompressor.ECompressionType)
        comboBoxEditType.SelectedIndex;
      m_cPeakCompressorDeviceLocal.CompressionLevel =
        (float)spinEditLevel.Value;
      m_cPeakCompressorDeviceLocal.CompressionRatio =
        (int)spinEditRatio.Value;
    }
    private void ShowLevelAltitude()
    {
      // Level is relative to the datamap's low altitude, so with Low = -20 and level 50 the label
      // and highlight both show 30.
      labelControlLevelValue.Text = Convert.ToString(m_cPeakCompressorDeviceSource.Datamap.Low
        + m_cPeakCompressorDeviceLocal.CompressionLevel);
      altitudePanelLevel.HighlightAltitude =
        m_cPeakCompressorDeviceSource.Datamap.Low
        + m_cPeakCompressorDeviceLocal.CompressionLevel;
    }
    private void DrawGraph()
    {
      // Only invalidates the panel; the curve is drawn later by the Paint handler from the local
      // device.
      borderPanelShapeGraph.Invalidate();
    }
    private void DrawPreview()
    {
      if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
      {
        return;
      }

      // Only one build runs at a time; a request during a build just sets the pending flag, so
      // rapid slider movement yields the running build plus one more.
      if (!m_nIsBackgroundWorkerBusy)
      {
        // OK, Cancel and the close button are locked while the worker reads the local device, so
        // the dialog cannot finish mid-build.
        simpleButtonOK.Enabled = false;
        simpleButtonCancel.Enabled = false;
        FormCloseButton.Enable(this, false);
        xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
        m_nIsBackgroundWorkerBusy = true;
        m_backgroundWorker.RunWorkerAsync();
      }
      else
      {
        m_nIsBackgroundWorkerRunPending = true;
      }
    }
    private void backgroundWorker_DoWork(object sender,
        DoWorkEventArgs e)
    {
      // Runs on a worker thread. If the panel's lock cannot be taken the build is skipped and
      // false is returned, so no 3D refresh follows.
      if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
      {
        // Resetting the modified datamap from the original each time applies the device once to
        // unmodified data instead of stacking results; if the copy fails, the device is not
        // executed.
        if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
        {
          // Execute the Peak Compressor device
          m_cPeakCompressorDeviceLocal.Execute(
            xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified,
            null);
        }
        // The lock is released before RenderPreviewData, which therefore runs outside it.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

        xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

        e.Result = true;
      }
      else
      {
        e.Result = false;
      }
    }
    private void backgroundWorker_RunWorkerCompleted(object sender,
          RunWorkerCompletedEventArgs e)
    {
      // Error is tested first because reading Result after the worker threw raises an exception,
      // and the && operator skips that read.
      if (e.Error == null && (bool)e.Result)
      {
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
      }

      // Timing is reported even when the build was skipped, from the device's last ExecuteTime;
      // the estimate is derived from that time and the sizes of the source and preview datamaps.
      int nExecutionTime = m_cPeakCompressorDeviceLocal.ExecuteTime;
      int nEstimatedTime = DateTimex.EstimatedMilliseconds(
          m_cPeakCompressorDeviceSource.Datamap.Size,
          xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size,
          nExecutionTime);
      xucPreviewOpenGLMain.SetTimeToBuild(nExecutionTime);
      xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTime);

      simpleButtonOK.Enabled = true;
      simpleButtonCancel.Enabled = true;
      FormCloseButton.Enable(this, true);
      // Busy must be cleared before the pending check, or the DrawPreview call below would only
      // set the pending flag again.
      m_nIsBackgroundWorkerBusy = false;

      // A pending request is served once here, and edits that arrive during that rerun can queue
      // one more.
      if (m_nIsBackgroundWorkerRunPending)
      {
        m_nIsBackgroundWorkerRunPending = false;
        DrawPreview();
      }
    }

    // Clean up any resources being used
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    // Designer layout
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      labelControlShape = new LabelControl();
      labelControlRatio = new LabelControl();
      labelControlLevelValue = new LabelControl();
      labelControlLevel = new LabelControl();
      labelControlLevelLow = new LabelControl();
      labelControlLevelHigh = new LabelControl();
      labelControlLow = new LabelControl();
      labelControlHigh = new LabelControl();
      labelControlType = new LabelControl();
      labelControlSourceLow = new LabelControl();
      labelControlSourceHigh = new LabelControl();
      toolTipMain = new ToolTip(components);
      simpleButtonCancel = new SimpleButton();
      simpleButtonOK = new SimpleButton();
      simpleButtonDefault = new SimpleButton();
      simpleButtonReset = new SimpleButton();
      simpleButtonPaste = new SimpleButton();
      simpleButtonCopy = new SimpleButton();
      comboBoxEditType = new ComboBoxEdit();
      spinEditLevel = new SpinEdit();
      spinEditRatio = new SpinEdit();
      xucPreviewOpenGLMain = new xUCPreviewOpenGL();
      borderPanelShapeGraph = new BorderPanel();
      trackBarControlRatio = new TrackBarControl();
      altitudePanelLevel = new AltitudePanel();
      trackBarControlLevel = new TrackBarControl();
      labelRatioScroll = new LabelControl();
      labelLevelScroll = new LabelControl();
      panelControlPeakCompressor = new PanelControl();
      ((ISupportInitialize)(comboBoxEditType.Properties)).BeginInit();
      ((ISupportInitialize)(spinEditLevel.Properties)).BeginInit();
      ((ISupportInitialize)(spinEditRatio.Properties)).BeginInit();
      ((ISupportInitialize)(trackBarControlRatio)).BeginInit();
      ((ISupportInitialize)(trackBarControlRatio.Properties)).BeginInit();
      ((ISupportInitialize)(trackBarControlLevel)).BeginInit();
      ((ISupportInitialize)(trackBarControlLevel.Properties)).BeginInit();
      ((ISupportInitialize)(panelControlPeakCompressor)).BeginInit();
      panelControlPeakCompressor.SuspendLayout();
      SuspendLayout();
      // 
      // labelControlShape
      // 
      labelControlShape.Appearance.Options.UseTextOptions = true;
      labelControlShape.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      labelControlShape.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlShape.Location = new Point(975, 99);
      labelControlShape.Margin = new Padding(3, 3, 3, 0);
      labelControlShape.Name = "labelControlShape";
      labelControlShape.Size = new Size(75, 15);
      labelControlShape.TabIndex = 22;
      labelControlShape.Text = "Shape";
      // 
      // labelControlRatio
      // 
      labelControlRatio.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlRatio.Location = new Point(826, 547);
      labelControlRatio.Name = "labelControlRatio";
      labelControlRatio.Size = new Size(75, 15);
      labelControlRatio.TabIndex = 19;
      labelControlRatio.Text = "Ratio:";
      // 
      // labelControlLevelValue
      // 
      labelControlLevelValue.Appearance.Options.UseTextOptions = true;
      labelControlLevelValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      labelControlLevelValue.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlLevelValue.Location = new Point(992, 469);
      labelControlLevelValue.Name = "labelControlLevelValue";
      labelControlLevelValue.Size = new Size(69, 15);
      labelControlLevelValue.TabIndex = 12;
      labelControlLevelValue.Text = "0.0";
      // 
      // labelControlLevel
      // 
      labelControlLevel.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlLevel.Location = new Point(826, 469);
      labelControlLevel.Name = "labelControlLevel";
      labelControlLevel.Size = new Size(75, 15);
      labelControlLevel.TabIndex = 10;
      labelControlLevel.Text = "Level:";
      // 
      // labelControlLevelLow
      // 
      labelControlLevelLow.Appearance.Options.UseTextOptions = true;
      labelControlLevelLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      labelControlLevelLow.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlLevelLow.Location = new Point(907, 521);
      labelControlLevelLow.Name = "labelControlLevelLow";
      labelControlLevelLow.Size = new Size(69, 15);
      labelControlLevelLow.TabIndex = 17;
      labelControlLevelLow.Text = "0.0";
      // 
      // labelControlLevelHigh
      // 
      labelControlLevelHigh.Appearance.Options.UseTextOptions = true;
      labelControlLevelHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      labelControlLevelHigh.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlLevelHigh.Location = new Point(907, 495);
      labelControlLevelHigh.Name = "labelControlLevelHigh";
      labelControlLevelHigh.Size = new Size(69, 15);
      labelControlLevelHigh.TabIndex = 14;
      labelControlLevelHigh.Text = "100.0";
      // 
      // labelControlLow
      // 
      labelControlLow.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlLow.Location = new Point(826, 521);
      labelControlLow.Margin = new Padding(3, 11, 3, 0);
      labelControlLow.Name = "labelControlLow";
      labelControlLow.Size = new Size(75, 15);
      labelControlLow.TabIndex = 16;
      labelControlLow.Text = "Low Altitude:";
      // 
      // labelControlHigh
      // 
      labelControlHigh.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlHigh.Location = new Point(826, 495);
      labelControlHigh.Margin = new Padding(9, 11, 3, 0);
      labelControlHigh.Name = "labelControlHigh";
      labelControlHigh.Size = new Size(75, 15);
      labelControlHigh.TabIndex = 13;
      labelControlHigh.Text = "High Altitude:";
      // 
      // labelControlType
      // 
      labelControlType.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlType.Location = new Point(826, 443);
      labelControlType.Margin = new Padding(15, 12, 3, 0);
      labelControlType.Name = "labelControlType";
      labelControlType.Size = new Size(75, 15);
      labelControlType.TabIndex = 8;
      labelControlType.Text = "Type:";
      // 
      // labelControlSourceLow
      // 
      labelControlSourceLow.Appearance.Options.UseTextOptions = true;
      labelControlSourceLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      labelControlSourceLow.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlSourceLow.Location = new Point(992, 521);
      labelControlSourceLow.Name = "labelControlSourceLow";
      labelControlSourceLow.Size = new Size(69, 15);
      labelControlSourceLow.TabIndex = 18;
      labelControlSourceLow.Text = "0.0";
      // 
      // labelControlSourceHigh
      // 
      labelControlSourceHigh.Appearance.Options.UseTextOptions = true;
      labelControlSourceHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      labelControlSourceHigh.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlSourceHigh.Location = new Point(992, 495);
      labelControlSourceHigh.Name = "labelControlSourceHigh";
      labelControlSourceHigh.Size = new Size(69, 15);
      labelControlSourceHigh.TabIndex = 15;
      labelControlSourceHigh.Text = "100.0";
      // 
      // simpleButtonCancel
      // 
      simpleButtonCancel.Location = new Point(1285, 47);
      simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
      simpleButtonCancel.Name = "simpleButtonCancel";
      simpleButtonCancel.Size = new Size(75, 23);
      simpleButtonCancel.TabIndex = 1;
      simpleButtonCancel.Text = "Cancel";
      simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
      // 
      // simpleButtonOK
      // 
      simpleButtonOK.Location = new Point(1285, 18);
      simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
      simpleButtonOK.Name = "simpleButtonOK";
      simpleButtonOK.Size = new Size(75, 23);
      simpleButtonOK.TabIndex = 0;
      simpleButtonOK.Text = "OK";
      simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
      simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
      // 
      // simpleButtonDefault
      // 
      simpleButtonDefault.Location = new Point(1285, 202);
      simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
      simpleButtonDefault.Name = "simpleButtonDefault";
      simpleButtonDefault.Size = new Size(75, 23);
      simpleButtonDefault.TabIndex = 5;
      simpleButtonDefault.Text = "Default";
      simpleButtonDefault.Click += new EventHandler(simpleButtonDefault_Click);
      simpleButtonDefault.HelpRequested += new HelpEventHandler(simpleButtonDefault_HelpRequested);
      // 
      // simpleButtonReset
      // 
      simpleButtonReset.Location = new Point(1285, 173);
      simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
      simpleButtonReset.Name = "simpleButtonReset";
      simpleButtonReset.Size = new Size(75, 23);
      simpleButtonReset.TabIndex = 4;
      simpleButtonReset.Text = "Reset";
      simpleButtonReset.Click += new EventHandler(simpleButtonReset_Click);
      simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);
      // 
      // simpleButtonPaste
      // 
      simpleButtonPaste.Location = new Point(1285, 132);
      simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
      simpleButtonPaste.Name = "simpleButtonPaste";
      simpleButtonPaste.Size = new Size(75, 23);
      simpleButtonPaste.TabIndex = 3;
      simpleButtonPaste.Text = "Paste";
      simpleButtonPaste.Click += new EventHandler(simpleButtonPaste_Click);
      simpleButtonPaste.HelpRequested += new HelpEventHandler(simpleButtonPaste_HelpRequested);
      // 
      // simpleButtonCopy
      // 
      simpleButtonCopy.Location = new Point(1285, 103);
      simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
      simpleButtonCopy.Name = "simpleButtonCopy";
      simpleButtonCopy.Size = new Size(75, 23);
      simpleButtonCopy.TabIndex = 2;
      simpleButtonCopy.Text = "Copy";
      simpleButtonCopy.Click += new EventHandler(simpleButtonCopy_Click);
      simpleButtonCopy.HelpRequested += new HelpEventHandler(simpleButtonCopy_HelpRequested);
      // 
      // comboBoxEditType
      // 
      comboBoxEditType.Location = new Point(907, 440);
      comboBoxEditType.Name = "comboBoxEditType";
      comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      comboBoxEditType.Size = new Size(121, 20);
      comboBoxEditType.TabIndex = 9;
      comboBoxEditType.SelectedIndexChanged += new EventHandler(comboBoxEditType_SelectedIndexChanged);
      comboBoxEditType.HelpRequested += new HelpEventHandler(comboBoxEditType_HelpRequested);
      // 
      // spinEditLevel
      // 
      spinEditLevel.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLevel.Location = new Point(907, 466);
      spinEditLevel.Name = "spinEditLevel";
      spinEditLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditLevel.Size = new Size(79, 20);
      spinEditLevel.TabIndex = 11;
      spinEditLevel.ValueChanged += new EventHandler(spinEditLevel_ValueChanged);
      spinEditLevel.HelpRequested += new HelpEventHandler(spinEditLevel_HelpRequested);
      // 
      // spinEditRatio
      // 
      spinEditRatio.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRatio.Location = new Point(907, 544);
      spinEditRatio.Name = "spinEditRatio";
      spinEditRatio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditRatio.Size = new Size(79, 20);
      spinEditRatio.TabIndex = 20;
      spinEditRatio.ValueChanged += new EventHandler(spinEditRatio_ValueChanged);
      spinEditRatio.HelpRequested += new HelpEventHandler(spinEditRatio_HelpRequested);
      // 
      // xucPreviewOpenGLMain
      // 
      xucPreviewOpenGLMain.Location = new Point(12, 12);
      xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
      xucPreviewOpenGLMain.Size = new Size(796, 846);
      xucPreviewOpenGLMain.TabIndex = 6;
      // 
      // borderPanelShapeGraph
      // 
      borderPanelShapeGraph.BorderStyleII = BorderPanel.EBorderPanelBorderStyle.SingleIndent;
      borderPanelShapeGraph.Location = new Point(975, 18);
      borderPanelShapeGraph.Margin = new Padding(15, 9, 3, 3);
      borderPanelShapeGraph.Name = "borderPanelShapeGraph";
      borderPanelShapeGraph.Size = new Size(75, 75);
      borderPanelShapeGraph.TabIndex = 21;
      borderPanelShapeGraph.Paint += new PaintEventHandler(borderPanelShapeGraph_Paint);
      // 
      // trackBarControlRatio
      // 
      trackBarControlRatio.EditValue = null;
      trackBarControlRatio.Location = new Point(85, 5);
      trackBarControlRatio.Margin = new Padding(6, 3, 9, 3);
      trackBarControlRatio.Name = "trackBarControlRatio";
      trackBarControlRatio.Properties.AutoSize = false;
      trackBarControlRatio.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlRatio.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlRatio.Properties.Orientation = Orientation.Vertical;
      trackBarControlRatio.Properties.TickStyle = TickStyle.Both;
      trackBarControlRatio.Size = new Size(35, 377);
      trackBarControlRatio.TabIndex = 4;
      trackBarControlRatio.ValueChanged += new EventHandler(trackBarControlRatio_ValueChanged);
      trackBarControlRatio.HelpRequested += new HelpEventHandler(trackBarControlRatio_HelpRequested);
      // 
      // altitudePanelLevel
      // 
      altitudePanelLevel.Location = new Point(55, 15);
      altitudePanelLevel.Margin = new Padding(3, 13, 3, 3);
      altitudePanelLevel.Name = "altitudePanelLevel";
      altitudePanelLevel.Size = new Size(21, 359);
      altitudePanelLevel.TabIndex = 2;
      // 
      // trackBarControlLevel
      // 
      trackBarControlLevel.EditValue = null;
      trackBarControlLevel.Location = new Point(11, 5);
      trackBarControlLevel.Margin = new Padding(9, 3, 6, 3);
      trackBarControlLevel.Name = "trackBarControlLevel";
      trackBarControlLevel.Properties.AutoSize = false;
      trackBarControlLevel.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlLevel.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlLevel.Properties.Orientation = Orientation.Vertical;
      trackBarControlLevel.Properties.TickStyle = TickStyle.Both;
      trackBarControlLevel.Size = new Size(35, 377);
      trackBarControlLevel.TabIndex = 1;
      trackBarControlLevel.ValueChanged += new EventHandler(trackBarControlLevel_ValueChanged);
      trackBarControlLevel.HelpRequested += new HelpEventHandler(trackBarControlLevel_HelpRequested);
      // 
      // labelRatioScroll
      // 
      labelRatioScroll.AutoSizeMode = LabelAutoSizeMode.None;
      labelRatioScroll.Location = new Point(85, 385);
      labelRatioScroll.Name = "labelRatioScroll";
      labelRatioScroll.Size = new Size(35, 15);
      labelRatioScroll.TabIndex = 3;
      labelRatioScroll.Text = "Ratio";
      // 
      // labelLevelScroll
      // 
      labelLevelScroll.AutoSizeMode = LabelAutoSizeMode.None;
      labelLevelScroll.Location = new Point(11, 385);
      labelLevelScroll.Name = "labelLevelScroll";
      labelLevelScroll.Size = new Size(35, 15);
      labelLevelScroll.TabIndex = 0;
      labelLevelScroll.Text = "Level";
      // 
      // panelControlPeakCompressor
      // 
      panelControlPeakCompressor.Controls.Add(labelRatioScroll);
      panelControlPeakCompressor.Controls.Add(trackBarControlRatio);
      panelControlPeakCompressor.Controls.Add(labelLevelScroll);
      panelControlPeakCompressor.Controls.Add(trackBarControlLevel);
      panelControlPeakCompressor.Controls.Add(altitudePanelLevel);
      panelControlPeakCompressor.Location = new Point(826, 18);
      panelControlPeakCompressor.Margin = new Padding(15, 9, 3, 3);
      panelControlPeakCompressor.Name = "panelControlPeakCompressor";
      panelControlPeakCompressor.Size = new Size(131, 410);
      panelControlPeakCompressor.TabIndex = 7;
      // 
      // xformModifierPeakCompressor
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(1378, 868);
      Controls.Add(panelControlPeakCompressor);
      Controls.Add(spinEditRatio);
      Controls.Add(spinEditLevel);
      Controls.Add(comboBoxEditType);
      Controls.Add(simpleButtonDefault);
      Controls.Add(simpleButtonReset);
      Controls.Add(simpleButtonPaste);
      Controls.Add(simpleButtonCopy);
      Controls.Add(simpleButtonCancel);
      Controls.Add(simpleButtonOK);
      Controls.Add(xucPreviewOpenGLMain);
      Controls.Add(labelControlSourceLow);
      Controls.Add(labelControlSourceHigh);
      Controls.Add(labelControlType);
      Controls.Add(borderPanelShapeGraph);
      Controls.Add(labelControlShape);
      Controls.Add(labelControlRatio);
      Controls.Add(labelControlLevelValue);
      Controls.Add(labelControlLevel);
      Controls.Add(labelControlLevelLow);
      Controls.Add(labelControlLevelHigh);
      Controls.Add(labelControlLow);
      Controls.Add(labelControlHigh);
      Name = "xformModifierPeakCompressor";
      Text = "Peak Compressor";
      FormClosing += new FormClosingEventHandler(formModifierPeakCompressor_FormClosing);
      FormClosed += new FormClosedEventHandler(formModifierPeakCompressor_FormClosed);
      Load += new EventHandler(formModifierPeakCompressor_Load);
      Shown += new EventHandler(formModifierPeakCompressor_Shown);
      ((ISupportInitialize)(comboBoxEditType.Properties)).EndInit();
      ((ISupportInitialize)(spinEditLevel.Properties)).EndInit();
      ((ISupportInitialize)(spinEditRatio.Properties)).EndInit();
      ((ISupportInitialize)(trackBarControlRatio.Properties)).EndInit();
      ((ISupportInitialize)(trackBarControlRatio)).EndInit();
      ((ISupportInitialize)(trackBarControlLevel.Properties)).EndInit();
      ((ISupportInitialize)(trackBarControlLevel)).EndInit();
      ((ISupportInitialize)(panelControlPeakCompressor)).EndInit();
      panelControlPeakCompressor.ResumeLayout(false);
      panelControlPeakCompressor.PerformLayout();
      ResumeLayout(false);
    }
  }
}
