/*
 * Runs a modal dialog that edits a stripes pattern generator on a private working copy and
 * previews the result on a datamap. On load the caller's device is copied into the working copy,
 * and each pair of track bar and spin editor is filled from it. Every edit writes to the working
 * copy and, when real-time preview is on, starts a build on a BackgroundWorker that runs the
 * device over a modified copy of the source datamap and reports progress. Requests that arrive
 * during a build collapse into one re-run. Only OK writes the working copy back to the caller's
 * device, and closing is refused while a build is running.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
namespace QUAMERA.HMES.Devices.Generators.Pattern;

internal class xformStripes : XtraForm
{
    /// <summary>
    /// Device supplied by the caller. It is read on Load and Reset and written only when OK is
    /// clicked.
    /// </summary>
    private StripesDevice m_cStripesDeviceSource;
    /// <summary>
    /// Working copy that all controls, clipboard actions and preview builds act on. It is simply
    /// discarded on Cancel.
    /// </summary>
    private StripesDevice m_cStripesDeviceLocal = new StripesDevice();
    /// <summary>
    /// Re-entrancy guard. While set, every ValueChanged handler returns at once, so code that
    /// assigns control values (filling from the device, or mirroring one control into its partner)
    /// does not echo back or start extra previews.
    /// </summary>
    private bool m_nDoBlockEvents;
    private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
    /// <summary>
    /// True from just before RunWorkerAsync until RunWorkerCompleted. It stops a second
    /// RunWorkerAsync from starting, which BackgroundWorker rejects while busy, and it blocks
    /// closing the form.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Set when a preview is requested during a build. Any number of such requests become a single
    /// re-run once the build completes.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;
    private IContainer components;
    private SimpleButton simpleButtonCancel;
    private SimpleButton simpleButtonOK;
    private LabelControl labelControlStripeCount;
    private TrackBarControl trackBarControlStripeCount;
    private SpinEdit spinEditStripeCount;
    private LabelControl labelControlStripeWidth;
    private TrackBarControl trackBarControlStripeWidth;
    private SpinEdit spinEditStripeWidth;
    private LabelControl labelControlStripeColor;
    private TrackBarControl trackBarControlStripeColor;
    private SpinEdit spinEditStripeColor;
    private LabelControl labelControlBackColor;
    private TrackBarControl trackBarControlBackColor;
    private SpinEdit spinEditBackColor;
    private ProgressBarControl progressBarControlBuild;
    private SimpleButton simpleButtonPreview;
    private SimpleButton simpleButtonPaste;
    private SimpleButton simpleButtonCopy;
    private SimpleButton simpleButtonDefault;
    private SimpleButton simpleButtonReset;
    private xUCPreviewDatamap xucPreviewBitmapMain;

    /// <summary>
    /// Write-only input that must be set before the form loads; otherwise Load closes the dialog at
    /// once.
    /// </summary>
    public StripesDevice dlgStripesDevice
    {
        set
        {
            m_cStripesDeviceSource = value;
        }
    }

    public xformStripes()
    {
        InitializeComponent();
        InitializeFormContent();
    }

    /// <summary>
    /// Events stay blocked during setup so that configuring ranges cannot fire the ValueChanged
    /// handlers.
    /// </summary>
    private void InitializeFormContent()
    {
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        XtraFormx.SetKeyPreview(this);
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        // Each track bar and its spin editor get the same range because the handlers copy one
        // value straight into the other. Count and width use 1 to 100; the two colours use 0 to
        // 100.
        TrackBarControlx.MinimumMaximum(trackBarControlStripeCount, 1, 100);
        TrackBarControlx.LargeChange(trackBarControlStripeCount);
        TrackBarControlx.TickFrequency(trackBarControlStripeCount);
        SpinEditx.MinimumMaximum(spinEditStripeCount, 1m, 100m);
        SpinEditx.FiringModeDelay(spinEditStripeCount);
        SpinEditx.MaskNumericDecimal(spinEditStripeCount);
        TrackBarControlx.MinimumMaximum(trackBarControlStripeWidth, 1, 100);
        TrackBarControlx.LargeChange(trackBarControlStripeWidth);
        TrackBarControlx.TickFrequency(trackBarControlStripeWidth);
        SpinEditx.MinimumMaximum(spinEditStripeWidth, 1m, 100m);
        SpinEditx.FiringModeDelay(spinEditStripeWidth);
        SpinEditx.MaskNumericDecimal(spinEditStripeWidth);
        TrackBarControlx.MinimumMaximum(trackBarControlStripeColor, 0, 100);
        TrackBarControlx.LargeChange(trackBarControlStripeColor);
        TrackBarControlx.TickFrequency(trackBarControlStripeColor);
        SpinEditx.MinimumMaximum(spinEditStripeColor, 0m, 100m);
        SpinEditx.FiringModeDelay(spinEditStripeColor);
        // The colour spin editors keep fractional values while their track bars hold integers. A
        // spin value of 42.5 sets the track bar to 42 through the int cast, while the device
        // receives 42.5.
        SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditStripeColor);
        TrackBarControlx.MinimumMaximum(trackBarControlBackColor, 0, 100);
        TrackBarControlx.LargeChange(trackBarControlBackColor);
        TrackBarControlx.TickFrequency(trackBarControlBackColor);
        SpinEditx.MinimumMaximum(spinEditBackColor, 0m, 100m);
        SpinEditx.FiringModeDelay(spinEditBackColor);
        SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditBackColor);
        m_nIsBackgroundWorkerBusy = false;
        m_nIsBackgroundWorkerRunPending = false;
        m_backgroundWorker.DoWork += backgroundWorker_DoWork;
        m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
        m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        m_backgroundWorker.WorkerReportsProgress = true;
        // Cancellation is off, so a build that has started always runs to completion; closing the
        // form is refused rather than aborting it.
        m_backgroundWorker.WorkerSupportsCancellation = false;
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The dialog closes without further setup if no device was supplied or its datamap is null or
    /// empty. Otherwise the preview is bound to that datamap, and only then is the working copy
    /// loaded and pushed to the controls, with events blocked so that filling them starts no build.
    /// </summary>
    private void xformStripes_Load(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;
        if (m_cStripesDeviceSource == null)
        {
            Close();
            return;
        }

        if (Datamap.IsNullOrEmpty(m_cStripesDeviceSource.Datamap))
        {
            Close();
            return;
        }

        xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cStripesDeviceSource.Datamap);
        xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
        xucPreviewBitmapMain.SetPopsCaption(m_cStripesDeviceSource.SIMDCount, m_cStripesDeviceSource.ThreadCount);
        ResetForm();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    private void xformStripes_Shown(object sender, EventArgs e)
    {
        xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Cancelling the close while a build is running keeps the worker from finishing against a
    /// closed form. OK, Cancel and the close button are already disabled during builds, and this
    /// covers any other close route.
    /// </summary>
    private void xformStripes_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (m_nIsBackgroundWorkerBusy)
        {
            e.Cancel = true;
        }
    }

    private void xformStripes_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (m_backgroundWorker != null)
        {
            m_backgroundWorker.Dispose();
        }
    }

    /// <summary>
    /// F5 is handled at form level and does the same as the Preview button: it starts a build or
    /// queues one.
    /// </summary>
    private void xformStripes_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F5)
        {
            DrawPreview();
            e.Handled = true;
        }
    }

    /// <summary>
    /// Copies the working copy into the caller's device; this is the only place the source is
    /// changed.
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        m_cStripesDeviceSource.Copy(m_cStripesDeviceLocal);
        base.DialogResult = DialogResult.OK;
        Close();
    }

    private void simpleButtonPreview_Click(object sender, EventArgs e)
    {
        DrawPreview();
    }

    /// <summary>
    /// Only serialises the working copy, so no control changes and no preview follows.
    /// </summary>
    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cStripesDeviceLocal.ToClipboard();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Pasted settings replace the working copy and are pushed to the controls with events blocked,
    /// so no real-time preview runs until the next edit.
    /// </summary>
    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cStripesDeviceLocal.FromClipboard();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Reset restores the settings the dialog opened with, taken from the caller's device. Default,
    /// below, loads the device's own defaults instead.
    /// </summary>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        ResetForm();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cStripesDeviceLocal.Default();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Every ValueChanged handler follows this shape: block events, mirror the value into the
    /// partner control, store it in the working copy, maybe preview, then unblock. Blocking before
    /// the mirror assignment stops the partner's handler from running a second, duplicate update.
    /// </summary>
    private void trackBarControlStripeCount_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            spinEditStripeCount.Value = trackBarControlStripeCount.Value;
            m_cStripesDeviceLocal.StripeCount = trackBarControlStripeCount.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditStripeCount_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            trackBarControlStripeCount.Value = (int)spinEditStripeCount.Value;
            m_cStripesDeviceLocal.StripeCount = (int)spinEditStripeCount.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void trackBarControlStripeWidth_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            spinEditStripeWidth.Value = trackBarControlStripeWidth.Value;
            m_cStripesDeviceLocal.StripeWidth = trackBarControlStripeWidth.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditStripeWidth_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            trackBarControlStripeWidth.Value = (int)spinEditStripeWidth.Value;
            m_cStripesDeviceLocal.StripeWidth = (int)spinEditStripeWidth.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void trackBarControlStripeColor_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            spinEditStripeColor.Value = trackBarControlStripeColor.Value;
            m_cStripesDeviceLocal.StripeColor = trackBarControlStripeColor.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditStripeColor_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            trackBarControlStripeColor.Value = (int)spinEditStripeColor.Value;
            // The decimal from the spin editor is narrowed to float for the device, while the
            // track bar gets the truncated integer part.
            m_cStripesDeviceLocal.StripeColor = (float)spinEditStripeColor.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void trackBarControlBackColor_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            spinEditBackColor.Value = trackBarControlBackColor.Value;
            m_cStripesDeviceLocal.BackColor = trackBarControlBackColor.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditBackColor_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            trackBarControlBackColor.Value = (int)spinEditBackColor.Value;
            m_cStripesDeviceLocal.BackColor = (float)spinEditBackColor.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Each HelpRequested handler shows a resource text as a popup at the current cursor position.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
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

    /// <summary>
    /// The stripe controls reuse the brick generator's help texts: count uses BrickCountX, width
    /// uses BrickCountY, stripe colour uses BrickColor, and back colour uses LineColor.
    /// </summary>
    private void trackBarControlStripeCount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlStripeCount, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountX, Cursor.Position);
    }

    private void spinEditStripeCount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditStripeCount, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountX, Cursor.Position);
    }

    private void trackBarControlStripeWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlStripeWidth, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountY, Cursor.Position);
    }

    private void spinEditStripeWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditStripeWidth, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountY, Cursor.Position);
    }

    private void trackBarControlStripeColor_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlStripeColor, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickColor, Cursor.Position);
    }

    private void spinEditStripeColor_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditStripeColor, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickColor, Cursor.Position);
    }

    private void trackBarControlBackColor_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlBackColor, Resources.zFormGeneratorPatternBrick_ContextHelp_LineColor, Cursor.Position);
    }

    private void spinEditBackColor_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditBackColor, Resources.zFormGeneratorPatternBrick_ContextHelp_LineColor, Cursor.Position);
    }

    /// <summary>
    /// Overwrites the working copy with the caller's device. It is used on Load and on Reset.
    /// </summary>
    private void ResetForm()
    {
        m_cStripesDeviceLocal.Copy(m_cStripesDeviceSource);
    }

    /// <summary>
    /// Pushes the working copy into both controls of every pair. Callers must block events first;
    /// otherwise each assignment would run a handler and could start a preview. The colour values
    /// are truncated to int for the track bars but kept in full in the spin editors.
    /// </summary>
    private void SetControlsToProperties()
    {
        trackBarControlStripeCount.Value = m_cStripesDeviceLocal.StripeCount;
        spinEditStripeCount.Value = m_cStripesDeviceLocal.StripeCount;
        trackBarControlStripeWidth.Value = m_cStripesDeviceLocal.StripeWidth;
        spinEditStripeWidth.Value = m_cStripesDeviceLocal.StripeWidth;
        trackBarControlStripeColor.Value = (int)m_cStripesDeviceLocal.StripeColor;
        spinEditStripeColor.Value = (decimal)m_cStripesDeviceLocal.StripeColor;
        trackBarControlBackColor.Value = (int)m_cStripesDeviceLocal.BackColor;
        spinEditBackColor.Value = (decimal)m_cStripesDeviceLocal.BackColor;
    }

    /// <summary>
    /// Builds only when the preview control's real-time option is on; otherwise edits wait for
    /// Preview or F5.
    /// </summary>
    private void RealtimePreview()
    {
        if (xucPreviewBitmapMain.IsRealTimePreview)
        {
            DrawPreview();
        }
    }

    /// <summary>
    /// When idle, the method locks OK, Cancel and the close button, shows a building caption, and
    /// sets the busy flag before RunWorkerAsync so that any request arriving meanwhile is queued.
    /// When busy, it only marks a re-run as pending.
    /// </summary>
    private void DrawPreview()
    {
        if (!m_nIsBackgroundWorkerBusy)
        {
            simpleButtonOK.Enabled = false;
            simpleButtonCancel.Enabled = false;
            FormCloseButton.Enable(this, false);
            xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }
        else
        {
            m_nIsBackgroundWorkerRunPending = true;
        }
    }

    /// <summary>
    /// Runs on the worker thread. It refills the modified datamap from the source and, only if that
    /// copy succeeds, applies the working device to it, passing the worker so the device can report
    /// progress. It then draws the panel in either case and reports success through Result.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
        {
            m_cStripesDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
        }

        xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
        e.Result = true;
    }

    /// <summary>
    /// Progress values arrive here from the device's reports and drive the build progress bar.
    /// </summary>
    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        progressBarControlBuild.Position = e.ProgressPercentage;
    }

    /// <summary>
    /// Error is checked first because reading Result after DoWork has thrown would rethrow that
    /// exception. The panel is refreshed only after a successful build, but the caption, buttons
    /// and progress bar are restored in every case.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Error == null && (bool)e.Result)
        {
            xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
        }

        // The caption shows the device's last execution time in milliseconds.
        int nCaptionMs = m_cStripesDeviceLocal.ExecuteTime;
        xucPreviewBitmapMain.SetTimeToBuildCaption(nCaptionMs);
        simpleButtonOK.Enabled = true;
        simpleButtonCancel.Enabled = true;
        FormCloseButton.Enable(this, true);
        progressBarControlBuild.Position = 0;
        // The busy flag is cleared before the pending check; otherwise the queued DrawPreview
        // would only set the pending flag again. For example, three slider moves during one build
        // produce a single re-run, which uses the latest values in the working copy.
        m_nIsBackgroundWorkerBusy = false;
        if (m_nIsBackgroundWorkerRunPending)
        {
            m_nIsBackgroundWorkerRunPending = false;
            DrawPreview();
        }
    }

    /// <summary>
    /// Disposes designer-created components. The worker is disposed separately in FormClosed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: the preview fills the left side, the editor pairs sit in rows at the
    /// middle, and the action buttons with the progress bar form a right column. Every control's
    /// ValueChanged, Click and HelpRequested events, plus the form's lifecycle and key events, are
    /// wired here.
    /// </summary>
    private void InitializeComponent()
    {
        simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        labelControlStripeCount = new DevExpress.XtraEditors.LabelControl();
        trackBarControlStripeCount = new DevExpress.XtraEditors.TrackBarControl();
        spinEditStripeCount = new DevExpress.XtraEditors.SpinEdit();
        labelControlStripeWidth = new DevExpress.XtraEditors.LabelControl();
        trackBarControlStripeWidth = new DevExpress.XtraEditors.TrackBarControl();
        spinEditStripeWidth = new DevExpress.XtraEditors.SpinEdit();
        labelControlStripeColor = new DevExpress.XtraEditors.LabelControl();
        trackBarControlStripeColor = new DevExpress.XtraEditors.TrackBarControl();
        spinEditStripeColor = new DevExpress.XtraEditors.SpinEdit();
        labelControlBackColor = new DevExpress.XtraEditors.LabelControl();
        trackBarControlBackColor = new DevExpress.XtraEditors.TrackBarControl();
        spinEditBackColor = new DevExpress.XtraEditors.SpinEdit();
        progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
        simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
        xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeCount).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeCount.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spinEditStripeCount.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeWidth).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeWidth.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spinEditStripeWidth.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeColor).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeColor.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spinEditStripeColor.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlBackColor).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlBackColor.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spinEditBackColor.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
        SuspendLayout();
        simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
        simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        simpleButtonCancel.Name = "simpleButtonCancel";
        simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        simpleButtonCancel.TabIndex = 1;
        simpleButtonCancel.Text = "Cancel";
        simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
        simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
        simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
        simpleButtonOK.Name = "simpleButtonOK";
        simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        simpleButtonOK.TabIndex = 0;
        simpleButtonOK.Text = "OK";
        simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
        simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
        labelControlStripeCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        labelControlStripeCount.Location = new System.Drawing.Point(796, 22);
        labelControlStripeCount.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
        labelControlStripeCount.Name = "labelControlStripeCount";
        labelControlStripeCount.Size = new System.Drawing.Size(69, 15);
        labelControlStripeCount.TabIndex = 9;
        labelControlStripeCount.Text = "Count:";
        trackBarControlStripeCount.EditValue = null;
        trackBarControlStripeCount.Location = new System.Drawing.Point(871, 18);
        trackBarControlStripeCount.Name = "trackBarControlStripeCount";
        trackBarControlStripeCount.Properties.AutoSize = false;
        trackBarControlStripeCount.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlStripeCount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        trackBarControlStripeCount.Size = new System.Drawing.Size(263, 23);
        trackBarControlStripeCount.TabIndex = 10;
        trackBarControlStripeCount.ValueChanged += new System.EventHandler(trackBarControlStripeCount_ValueChanged);
        trackBarControlStripeCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlStripeCount_HelpRequested);
        spinEditStripeCount.EditValue = new decimal(new int[4]);
        spinEditStripeCount.Location = new System.Drawing.Point(1140, 20);
        spinEditStripeCount.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
        spinEditStripeCount.Name = "spinEditStripeCount";
        spinEditStripeCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        spinEditStripeCount.Size = new System.Drawing.Size(100, 20);
        spinEditStripeCount.TabIndex = 11;
        spinEditStripeCount.ValueChanged += new System.EventHandler(spinEditStripeCount_ValueChanged);
        spinEditStripeCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditStripeCount_HelpRequested);
        labelControlStripeWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        labelControlStripeWidth.Location = new System.Drawing.Point(796, 51);
        labelControlStripeWidth.Name = "labelControlStripeWidth";
        labelControlStripeWidth.Size = new System.Drawing.Size(69, 15);
        labelControlStripeWidth.TabIndex = 12;
        labelControlStripeWidth.Text = "Width:";
        trackBarControlStripeWidth.EditValue = null;
        trackBarControlStripeWidth.Location = new System.Drawing.Point(871, 47);
        trackBarControlStripeWidth.Name = "trackBarControlStripeWidth";
        trackBarControlStripeWidth.Properties.AutoSize = false;
        trackBarControlStripeWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlStripeWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        trackBarControlStripeWidth.Size = new System.Drawing.Size(263, 23);
        trackBarControlStripeWidth.TabIndex = 13;
        trackBarControlStripeWidth.ValueChanged += new System.EventHandler(trackBarControlStripeWidth_ValueChanged);
        trackBarControlStripeWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlStripeWidth_HelpRequested);
        spinEditStripeWidth.EditValue = new decimal(new int[4]);
        spinEditStripeWidth.Location = new System.Drawing.Point(1140, 49);
        spinEditStripeWidth.Name = "spinEditStripeWidth";
        spinEditStripeWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        spinEditStripeWidth.Size = new System.Drawing.Size(100, 20);
        spinEditStripeWidth.TabIndex = 14;
        spinEditStripeWidth.ValueChanged += new System.EventHandler(spinEditStripeWidth_ValueChanged);
        spinEditStripeWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditStripeWidth_HelpRequested);
        labelControlStripeColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        labelControlStripeColor.Location = new System.Drawing.Point(796, 80);
        labelControlStripeColor.Name = "labelControlStripeColor";
        labelControlStripeColor.Size = new System.Drawing.Size(69, 15);
        labelControlStripeColor.TabIndex = 15;
        labelControlStripeColor.Text = "Stripe color:";
        trackBarControlStripeColor.EditValue = null;
        trackBarControlStripeColor.Location = new System.Drawing.Point(871, 76);
        trackBarControlStripeColor.Name = "trackBarControlStripeColor";
        trackBarControlStripeColor.Properties.AutoSize = false;
        trackBarControlStripeColor.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlStripeColor.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        trackBarControlStripeColor.Size = new System.Drawing.Size(263, 23);
        trackBarControlStripeColor.TabIndex = 16;
        trackBarControlStripeColor.ValueChanged += new System.EventHandler(trackBarControlStripeColor_ValueChanged);
        trackBarControlStripeColor.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlStripeColor_HelpRequested);
        spinEditStripeColor.EditValue = new decimal(new int[4]);
        spinEditStripeColor.Location = new System.Drawing.Point(1140, 78);
        spinEditStripeColor.Name = "spinEditStripeColor";
        spinEditStripeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        spinEditStripeColor.Size = new System.Drawing.Size(100, 20);
        spinEditStripeColor.TabIndex = 17;
        spinEditStripeColor.ValueChanged += new System.EventHandler(spinEditStripeColor_ValueChanged);
        spinEditStripeColor.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditStripeColor_HelpRequested);
        labelControlBackColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        labelControlBackColor.Location = new System.Drawing.Point(796, 109);
        labelControlBackColor.Name = "labelControlBackColor";
        labelControlBackColor.Size = new System.Drawing.Size(69, 15);
        labelControlBackColor.TabIndex = 18;
        labelControlBackColor.Text = "Back color:";
        trackBarControlBackColor.EditValue = null;
        trackBarControlBackColor.Location = new System.Drawing.Point(871, 105);
        trackBarControlBackColor.Name = "trackBarControlBackColor";
        trackBarControlBackColor.Properties.AutoSize = false;
        trackBarControlBackColor.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlBackColor.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        trackBarControlBackColor.Size = new System.Drawing.Size(263, 23);
        trackBarControlBackColor.TabIndex = 19;
        trackBarControlBackColor.ValueChanged += new System.EventHandler(trackBarControlBackColor_ValueChanged);
        trackBarControlBackColor.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlBackColor_HelpRequested);
        spinEditBackColor.EditValue = new decimal(new int[4]);
        spinEditBackColor.Location = new System.Drawing.Point(1140, 107);
        spinEditBackColor.Name = "spinEditBackColor";
        spinEditBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        spinEditBackColor.Size = new System.Drawing.Size(100, 20);
        spinEditBackColor.TabIndex = 20;
        spinEditBackColor.ValueChanged += new System.EventHandler(spinEditBackColor_ValueChanged);
        spinEditBackColor.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditBackColor_HelpRequested);
        progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
        progressBarControlBuild.Name = "progressBarControlBuild";
        progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
        progressBarControlBuild.TabIndex = 3;
        simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
        simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
        simpleButtonPreview.Name = "simpleButtonPreview";
        simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
        simpleButtonPreview.TabIndex = 2;
        simpleButtonPreview.Text = "Preview";
        simpleButtonPreview.Click += new System.EventHandler(simpleButtonPreview_Click);
        simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPreview_HelpRequested);
        simpleButtonPaste.Location = new System.Drawing.Point(1285, 195);
        simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 15);
        simpleButtonPaste.Name = "simpleButtonPaste";
        simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
        simpleButtonPaste.TabIndex = 5;
        simpleButtonPaste.Text = "Paste";
        simpleButtonPaste.Click += new System.EventHandler(simpleButtonPaste_Click);
        simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPaste_HelpRequested);
        simpleButtonCopy.Location = new System.Drawing.Point(1285, 166);
        simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
        simpleButtonCopy.Name = "simpleButtonCopy";
        simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
        simpleButtonCopy.TabIndex = 4;
        simpleButtonCopy.Text = "Copy";
        simpleButtonCopy.Click += new System.EventHandler(simpleButtonCopy_Click);
        simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCopy_HelpRequested);
        simpleButtonDefault.Location = new System.Drawing.Point(1285, 265);
        simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
        simpleButtonDefault.Name = "simpleButtonDefault";
        simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
        simpleButtonDefault.TabIndex = 7;
        simpleButtonDefault.Text = "Default";
        simpleButtonDefault.Click += new System.EventHandler(simpleButtonDefault_Click);
        simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonDefault_HelpRequested);
        simpleButtonReset.Location = new System.Drawing.Point(1285, 236);
        simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        simpleButtonReset.Name = "simpleButtonReset";
        simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        simpleButtonReset.TabIndex = 6;
        simpleButtonReset.Text = "Reset";
        simpleButtonReset.Click += new System.EventHandler(simpleButtonReset_Click);
        simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonReset_HelpRequested);
        xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
        xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
        xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
        xucPreviewBitmapMain.TabIndex = 8;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(1378, 868);
        base.Controls.Add(xucPreviewBitmapMain);
        base.Controls.Add(progressBarControlBuild);
        base.Controls.Add(simpleButtonPreview);
        base.Controls.Add(simpleButtonPaste);
        base.Controls.Add(simpleButtonCopy);
        base.Controls.Add(simpleButtonDefault);
        base.Controls.Add(simpleButtonReset);
        base.Controls.Add(spinEditBackColor);
        base.Controls.Add(trackBarControlBackColor);
        base.Controls.Add(labelControlBackColor);
        base.Controls.Add(spinEditStripeColor);
        base.Controls.Add(trackBarControlStripeColor);
        base.Controls.Add(labelControlStripeColor);
        base.Controls.Add(spinEditStripeWidth);
        base.Controls.Add(trackBarControlStripeWidth);
        base.Controls.Add(labelControlStripeWidth);
        base.Controls.Add(spinEditStripeCount);
        base.Controls.Add(trackBarControlStripeCount);
        base.Controls.Add(labelControlStripeCount);
        base.Controls.Add(simpleButtonCancel);
        base.Controls.Add(simpleButtonOK);
        base.Name = "xformStripes";
        Text = "Pattern Stripes";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(xformStripes_FormClosing);
        FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformStripes_FormClosed);
        Load += new System.EventHandler(xformStripes_Load);
        Shown += new System.EventHandler(xformStripes_Shown);
        KeyDown += new System.Windows.Forms.KeyEventHandler(xformStripes_KeyDown);
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeCount.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeCount).EndInit();
        ((System.ComponentModel.ISupportInitialize)spinEditStripeCount.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeWidth.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeWidth).EndInit();
        ((System.ComponentModel.ISupportInitialize)spinEditStripeWidth.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeColor.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlStripeColor).EndInit();
        ((System.ComponentModel.ISupportInitialize)spinEditStripeColor.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlBackColor.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlBackColor).EndInit();
        ((System.ComponentModel.ISupportInitialize)spinEditBackColor.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
