/*
 * Modal dialog that edits four integer settings of a sinewave device (X and Y wave count 0–50, X
 * and Y amplitude 0–500) against a live OpenGL preview. The caller sets dlgSinewaveDevice before
 * showing it; Load checks that device, copies it into a local working copy and pushes the values
 * into paired track bar and spin edit controls. A change in either control of a pair writes the
 * local copy, mirrors the value to its twin and calls DrawPreview, which runs a BackgroundWorker
 * that applies a scaled copy to the panel's modified datamap; requests made while a build runs
 * collapse into one rerun. The source device is written only in the OK handler, and
 * m_nDoBlockEvents stops values set from code from re-entering the ValueChanged handlers.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers;

internal partial class xformModifierSinewave : XtraForm
{
    /// <summary>
    /// Device supplied by the caller: read for its Datamap, Colorset and thread counts, used as the
    /// baseline by ResetForm, and overwritten from the local copy only on OK.
    /// </summary>
    private SinewaveDevice m_cSinewaveDeviceSource;

    /// <summary>
    /// Working copy changed by the controls, Paste and Default; it is the value set that OK
    /// commits.
    /// </summary>
    private SinewaveDevice m_cSinewaveDeviceLocal = new SinewaveDevice();

    /// <summary>
    /// Separate copy handed to the background worker, so amplitudes can be scaled to preview size
    /// without changing the values the user edits.
    /// </summary>
    private SinewaveDevice m_cSinewaveDevicePreview = new SinewaveDevice();

    /// <summary>
    /// Re-entrancy guard: while true, every ValueChanged handler does nothing, so values set from
    /// code neither write back into the local copy nor start another preview.
    /// </summary>
    private bool m_nDoBlockEvents;

    private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

    private xUCViewportControl m_cViewportControl;

    /// <summary>
    /// True from RunWorkerAsync until the completion handler finishes; it blocks closing and turns
    /// new preview requests into a pending flag.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;

    /// <summary>
    /// Records that at least one preview was requested during a build; any number of requests
    /// becomes a single rerun.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    /// <summary>
    /// Write-only; if it is not set before the form loads, Load closes the form.
    /// </summary>
    public SinewaveDevice dlgSinewaveDevice
    {
        set
        {
            m_cSinewaveDeviceSource = value;
        }
    }

    public xUCViewportControl dlgEditorViewportControl
    {
        set
        {
            m_cViewportControl = value;
        }
    }

    protected override bool SupportAdvancedTitlePainting => false;

    public xformModifierSinewave()
    {
        InitializeComponent();
        // Must follow InitializeComponent, since it configures the controls that the designer code
        // creates.
        InitializeFormContent();
    }

    private void InitializeFormContent()
    {
        Cursor.Current = Cursors.AppStarting;
        // Events are blocked while ranges and modes are applied, so any ValueChanged raised here
        // is ignored.
        m_nDoBlockEvents = true;
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        // Each track bar gets the same range as its spin edit, so copying a value from one to the
        // other stays in range.
        TrackBarControlx.MinimumMaximum(trackBarControlXWaveCount, 0, 50);
        TrackBarControlx.LargeChange(trackBarControlXWaveCount);
        TrackBarControlx.TickFrequency(trackBarControlXWaveCount);
        SpinEditx.MinimumMaximum(spinEditXWaveCount, 0m, 50m);
        SpinEditx.FiringModeDefault(spinEditXWaveCount);
        SpinEditx.MaskNumericDecimal(spinEditXWaveCount);
        TrackBarControlx.MinimumMaximum(trackBarControlYWaveCount, 0, 50);
        TrackBarControlx.LargeChange(trackBarControlYWaveCount);
        TrackBarControlx.TickFrequency(trackBarControlYWaveCount);
        SpinEditx.MinimumMaximum(spinEditYWaveCount, 0m, 50m);
        SpinEditx.FiringModeDefault(spinEditYWaveCount);
        SpinEditx.MaskNumericDecimal(spinEditYWaveCount);
        TrackBarControlx.MinimumMaximum(trackBarControlXWaveAmplitude, 0, 500);
        TrackBarControlx.LargeChange(trackBarControlXWaveAmplitude);
        TrackBarControlx.TickFrequency(trackBarControlXWaveAmplitude);
        SpinEditx.MinimumMaximum(spinEditXWaveAmplitude, 0m, 500m);
        SpinEditx.FiringModeDefault(spinEditXWaveAmplitude);
        SpinEditx.MaskNumericDecimal(spinEditXWaveAmplitude);
        TrackBarControlx.MinimumMaximum(trackBarControlYWaveAmplitude, 0, 500);
        TrackBarControlx.LargeChange(trackBarControlYWaveAmplitude);
        TrackBarControlx.TickFrequency(trackBarControlYWaveAmplitude);
        SpinEditx.MinimumMaximum(spinEditYWaveAmplitude, 0m, 500m);
        SpinEditx.FiringModeDefault(spinEditYWaveAmplitude);
        SpinEditx.MaskNumericDecimal(spinEditYWaveAmplitude);
        m_nIsBackgroundWorkerBusy = false;
        m_nIsBackgroundWorkerRunPending = false;
        // The worker reports no progress and cannot be cancelled, so a started build always runs
        // to its completion handler.
        m_backgroundWorker.DoWork += backgroundWorker_DoWork;
        m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        m_backgroundWorker.WorkerReportsProgress = false;
        m_backgroundWorker.WorkerSupportsCancellation = false;
        m_nDoBlockEvents = false;
    }

    private void xformModifierSinewave_Load(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;
        // A missing device, colorset or datamap closes the dialog before any preview setup, since
        // the setup below dereferences all three.
        if (m_cSinewaveDeviceSource == null)
        {
            Close();
            return;
        }
        if (m_cSinewaveDeviceSource.Colorset == null)
        {
            Close();
            return;
        }
        if (Datamap.IsNullOrEmpty(m_cSinewaveDeviceSource.Datamap))
        {
            Close();
            return;
        }
        // The panel is initialized with the source datamap before the local copy is filled,
        // because DrawPreview and the worker depend on the panel's original and modified datamaps.
        xucPreviewOpenGLMain.Initialize(m_cSinewaveDeviceSource.Datamap);
        xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
        xucPreviewOpenGLMain.DoShowAltitudePanel(true);
        xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
        xucPreviewOpenGLMain.SetThreadsCaption(m_cSinewaveDeviceSource.SIMDCount, m_cSinewaveDeviceSource.ThreadCount);
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cSinewaveDeviceSource.Datamap);
        xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cSinewaveDeviceSource.Colorset.Name, m_cSinewaveDeviceSource.Colorset.IsAutoRange);
        // ResetForm must come before SetControlsToProperties so the controls show the source
        // values; events are still blocked, so no preview is started here.
        ResetForm();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    private void xformModifierSinewave_Shown(object sender, EventArgs e)
    {
        // The first preview is built only once the form is visible, not during Load.
        DrawPreview();
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
        Cursor.Current = Cursors.Default;
    }

    private void xformModifierSinewave_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (m_nIsBackgroundWorkerBusy)
        {
            // Closing is refused while a build runs, because the worker writes into this form's
            // preview panel and the completion handler updates its controls.
            e.Cancel = true;
        }
    }

    private void xformModifierSinewave_FormClosed(object sender, FormClosedEventArgs e)
    {
        m_backgroundWorker.Dispose();
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        // Values are read from the spin edits; the paired handlers have already kept the track
        // bars equal to them. Events stay blocked because the form is closing.
        GetPropertiesFromControls();
        m_cSinewaveDeviceSource.Copy(m_cSinewaveDeviceLocal);
        base.DialogResult = DialogResult.OK;
        Close();
    }

    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cSinewaveDeviceLocal.ToClipboard();
        m_nDoBlockEvents = false;
    }

    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        // Paste replaces the local values, then the controls are refreshed and the preview
        // rebuilt, all under the event block so the refresh does not trigger extra builds.
        m_cSinewaveDeviceLocal.FromClipboard();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }

    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        // Reset drops all edits by copying the source device into the local copy again.
        ResetForm();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        // Default replaces the local values with the device defaults rather than with the source
        // values.
        m_cSinewaveDeviceLocal.Default();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }

    private void trackBarControlXWaveCount_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            // Blocking before setting the spin edit keeps spinEditXWaveCount_ValueChanged from
            // running and scheduling a second preview for the same change.
            m_nDoBlockEvents = true;
            m_cSinewaveDeviceLocal.XWaveCount = trackBarControlXWaveCount.Value;
            spinEditXWaveCount.Value = trackBarControlXWaveCount.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditXWaveCount_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            // The decimal spin value is cast to int, which truncates toward zero (for example 12.7
            // becomes 12), and the track bar gets the same truncated value.
            m_cSinewaveDeviceLocal.XWaveCount = (int)spinEditXWaveCount.Value;
            trackBarControlXWaveCount.Value = (int)spinEditXWaveCount.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    private void trackBarControlYWaveCount_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSinewaveDeviceLocal.YWaveCount = trackBarControlYWaveCount.Value;
            spinEditYWaveCount.Value = trackBarControlYWaveCount.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditYWaveCount_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSinewaveDeviceLocal.YWaveCount = (int)spinEditYWaveCount.Value;
            trackBarControlYWaveCount.Value = (int)spinEditYWaveCount.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Same pattern as the wave count pairs, over the 0–500 amplitude range.
    /// </summary>
    private void trackBarControlXWaveAmplitude_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSinewaveDeviceLocal.XWaveAmplitude = trackBarControlXWaveAmplitude.Value;
            spinEditXWaveAmplitude.Value = trackBarControlXWaveAmplitude.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditXWaveAmplitude_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSinewaveDeviceLocal.XWaveAmplitude = (int)spinEditXWaveAmplitude.Value;
            trackBarControlXWaveAmplitude.Value = (int)spinEditXWaveAmplitude.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    private void trackBarControlYWaveAmplitude_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSinewaveDeviceLocal.YWaveAmplitude = trackBarControlYWaveAmplitude.Value;
            spinEditYWaveAmplitude.Value = trackBarControlYWaveAmplitude.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditYWaveAmplitude_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSinewaveDeviceLocal.YWaveAmplitude = (int)spinEditYWaveAmplitude.Value;
            trackBarControlYWaveAmplitude.Value = (int)spinEditYWaveAmplitude.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        // Each help handler shows a resource string as a popup at the cursor; the X and Y controls
        // of one setting share the same text.
        Help.ShowPopup(simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCopy, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonPaste, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonReset, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonDefault, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    private void trackBarControlXWaveCount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlXWaveCount, QUAMERA.HMES.Properties.Resources.zFormModifierSinewave_ContextHelp_WaveCount, Cursor.Position);
    }

    private void spinEditXWaveCount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditXWaveCount, QUAMERA.HMES.Properties.Resources.zFormModifierSinewave_ContextHelp_WaveCount, Cursor.Position);
    }

    private void trackBarControlYWaveCount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlYWaveCount, QUAMERA.HMES.Properties.Resources.zFormModifierSinewave_ContextHelp_WaveCount, Cursor.Position);
    }

    private void spinEditYWaveCount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditYWaveCount, QUAMERA.HMES.Properties.Resources.zFormModifierSinewave_ContextHelp_WaveCount, Cursor.Position);
    }

    private void trackBarControlXWaveAmplitude_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlXWaveAmplitude, QUAMERA.HMES.Properties.Resources.zFormModifierSinewave_ContextHelp_WaveAmplitude, Cursor.Position);
    }

    private void spinEditXWaveAmplitude_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditXWaveAmplitude, QUAMERA.HMES.Properties.Resources.zFormModifierSinewave_ContextHelp_WaveAmplitude, Cursor.Position);
    }

    private void trackBarControlYWaveAmplitude_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlYWaveAmplitude, QUAMERA.HMES.Properties.Resources.zFormModifierSinewave_ContextHelp_WaveAmplitude, Cursor.Position);
    }

    private void spinEditYWaveAmplitude_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditYWaveAmplitude, QUAMERA.HMES.Properties.Resources.zFormModifierSinewave_ContextHelp_WaveAmplitude, Cursor.Position);
    }

    /// <summary>
    /// Overwrites every local edit with the source device's values.
    /// </summary>
    private void ResetForm()
    {
        m_cSinewaveDeviceLocal.Copy(m_cSinewaveDeviceSource);
    }

    /// <summary>
    /// Callers must set m_nDoBlockEvents first; otherwise each assignment would fire its handler,
    /// write back the same value and start a preview.
    /// </summary>
    private void SetControlsToProperties()
    {
        trackBarControlXWaveCount.Value = m_cSinewaveDeviceLocal.XWaveCount;
        spinEditXWaveCount.Value = m_cSinewaveDeviceLocal.XWaveCount;
        trackBarControlYWaveCount.Value = m_cSinewaveDeviceLocal.YWaveCount;
        spinEditYWaveCount.Value = m_cSinewaveDeviceLocal.YWaveCount;
        trackBarControlXWaveAmplitude.Value = m_cSinewaveDeviceLocal.XWaveAmplitude;
        spinEditXWaveAmplitude.Value = m_cSinewaveDeviceLocal.XWaveAmplitude;
        trackBarControlYWaveAmplitude.Value = m_cSinewaveDeviceLocal.YWaveAmplitude;
        spinEditYWaveAmplitude.Value = m_cSinewaveDeviceLocal.YWaveAmplitude;
    }

    /// <summary>
    /// The spin edits are the authority here; their decimal values are truncated to int.
    /// </summary>
    private void GetPropertiesFromControls()
    {
        m_cSinewaveDeviceLocal.XWaveCount = (int)spinEditXWaveCount.Value;
        m_cSinewaveDeviceLocal.YWaveCount = (int)spinEditYWaveCount.Value;
        m_cSinewaveDeviceLocal.XWaveAmplitude = (int)spinEditXWaveAmplitude.Value;
        m_cSinewaveDeviceLocal.YWaveAmplitude = (int)spinEditYWaveAmplitude.Value;
    }

    /// <summary>
    /// Returns silently if the panel is not valid. When idle it marks the worker busy, disables OK,
    /// Cancel and the close button so the dialog cannot be dismissed mid-build, shows the building
    /// caption and starts the worker; otherwise it only sets the pending flag. For example, five
    /// slider moves during one build give that build plus exactly one more, using the latest local
    /// values.
    /// </summary>
    private void DrawPreview()
    {
        if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
        {
            return;
        }
        if (!m_nIsBackgroundWorkerBusy)
        {
            m_nIsBackgroundWorkerBusy = true;
            simpleButtonOK.Enabled = false;
            simpleButtonCancel.Enabled = false;
            FormCloseButton.Enable(this, nEnable: false);
            xucPreviewOpenGLMain.SetTimeToBuild(QUAMERA.HMES.Properties.Resources.z_building);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
            m_backgroundWorker.RunWorkerAsync();
        }
        else
        {
            m_nIsBackgroundWorkerRunPending = true;
        }
    }

    /// <summary>
    /// Runs on the worker thread. The modified datamap is first reset from the original so the
    /// effect does not pile up over repeated builds. If the lock cannot be taken, the result is
    /// false and nothing is rendered.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
            {
                m_cSinewaveDevicePreview.Copy(m_cSinewaveDeviceLocal);
                // Amplitudes are in source-datamap units, so they are scaled by the
                // preview-to-source width ratio. Float division avoids integer division yielding
                // 0; for example, a source width of 4096 and a preview width of 1024 give 0.25,
                // and an amplitude of 200 becomes 50.
                float fPreviewScale = (float)xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width / (float)m_cSinewaveDeviceSource.Datamap.Width;
                m_cSinewaveDevicePreview.XWaveAmplitude = (int)(m_cSinewaveDevicePreview.XWaveAmplitude * fPreviewScale);
                m_cSinewaveDevicePreview.YWaveAmplitude = (int)(m_cSinewaveDevicePreview.YWaveAmplitude * fPreviewScale);
                m_cSinewaveDevicePreview.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
            }
            // The lock is released before rendering, and rendering happens even if the datamap
            // copy failed.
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
        // The Error check comes first, because reading e.Result after the worker threw would raise
        // an exception instead of returning a value.
        if (e.Error == null && (bool)e.Result)
        {
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
        }
        // The measured time of the preview-sized run is extrapolated to the full source datamap
        // size to give the estimated build time.
        int milliseconds = m_cSinewaveDevicePreview.ExecuteTime;
        int nEstimatedMilliseconds = DateTimex.EstimatedMilliseconds(m_cSinewaveDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, milliseconds);
        xucPreviewOpenGLMain.SetTimeToBuild(milliseconds);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedMilliseconds);
        xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
        simpleButtonOK.Enabled = true;
        simpleButtonCancel.Enabled = true;
        FormCloseButton.Enable(this, nEnable: true);
        // The busy flag must be cleared before the pending rerun, since DrawPreview only starts
        // the worker when it is not busy.
        m_nIsBackgroundWorkerBusy = false;
        if (m_nIsBackgroundWorkerRunPending)
        {
            m_nIsBackgroundWorkerRunPending = false;
            DrawPreview();
        }
    }
}
