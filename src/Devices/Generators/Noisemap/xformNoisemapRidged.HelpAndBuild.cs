/*
 * Drives the ridged-noise generator dialog: context-help popups, syncing between its controls and
 * a local noisemap device, and building the preview on a background worker.
 * GetPropertiesFromControls writes control values into the local device, and
 * SetControlsToProperties pushes them back out. BuildNoisemap snapshots the local device into a
 * separate render device and starts the worker. The worker renders into the preview panel's
 * DatamapModified, and the completion handler refreshes the view, re-enables the UI and updates
 * timing and statistics. Two flags, busy and run-pending, turn build requests made during a build
 * into one follow-up build.
 */
using QUAMERA.HMES.Devices.Generators.Noisemap;
using QUAMERA.HMES.Material;
using static QUAMERA.HMES.Noise.Generator.Ridged;
using static QUAMERA.HMES.Noise.Generator.Warp;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Generators.Noisemap;

internal partial class xformNoisemapRidged : XtraForm
{
    /// <summary>
    /// Each help handler shows its popup at the current cursor position, anchored to the control
    /// that raised it; a track bar and its spin edit share the same resource text.
    /// </summary>
    private void trackBarControlHeightfieldAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlHeightfieldAltitude, Resources.zFormGeneratorNoisemapRidged_ContextHelp_Altitude, Cursor.Position);
    }

    private void spinEditHeightfieldAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditHeightfieldAltitude, Resources.zFormGeneratorNoisemapRidged_ContextHelp_Altitude, Cursor.Position);
    }

    private void trackBarControlHeightfieldShape_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlHeightfieldShape, Resources.zFormGeneratorNoisemapRidged_ContextHelp_Shape, Cursor.Position);
    }

    private void spinEditHeightfieldShape_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditHeightfieldShape, Resources.zFormGeneratorNoisemapRidged_ContextHelp_Shape, Cursor.Position);
    }

    private void checkEditWarpEnable_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(checkEditWarpEnable, Resources.zFormGeneratorNoisemap_ContextHelp_WarpEnable, Cursor.Position);
    }

    private void spinEditWarpSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditWarpSeed, Resources.zFormNoisemap_ContextHelp_WarpSeed, Cursor.Position);
    }

    private void simpleButtonWarpSeedRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonWarpSeedRandom, Resources.zFormGeneratorNoisemap_ContextHelp_WarpSeedRandom, Cursor.Position);
    }

    private void comboBoxEditWarpInterpolateType_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditWarpInterpolateType, Resources.zFormGeneratorNoisemap_ContextHelp_WarpInterpolateType, Cursor.Position);
    }

    private void trackBarControlWarpFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlWarpFrequency, Resources.zFormGeneratorNoisemap_ContextHelp_WarpFrequency, Cursor.Position);
    }

    private void spinEditWarpFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditWarpFrequency, Resources.zFormGeneratorNoisemap_ContextHelp_WarpFrequency, Cursor.Position);
    }

    private void trackBarControlWarpGain_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlWarpGain, Resources.zFormGeneratorNoisemap_ContextHelp_WarpGain, Cursor.Position);
    }

    private void spinEditWarpGain_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditWarpGain, Resources.zFormGeneratorNoisemap_ContextHelp_WarpGain, Cursor.Position);
    }

    /// <summary>
    /// Clearing NoisemapFilespec along with the title drops the link to any loaded file, so the
    /// plain title and the device state stay consistent.
    /// </summary>
    private void ResetTitle()
    {
        Text = Resources.zFormGeneratorNoisemapRidged_Title;
        m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
    }

    /// <summary>
    /// Discards edits by copying the source device back into the local one; the controls are not
    /// touched here, and SetControlsToProperties is what shows the restored values.
    /// </summary>
    private void ResetForm()
    {
        ResetTitle();
        m_cDeviceGeneratorNoisemapLocal.Copy(m_cDeviceGeneratorNoisemapSource);
    }

    /// <summary>
    /// Resets the generator values to their defaults and sets the preview to the Earth colorset
    /// with auto range.
    /// </summary>
    private void SelectDefault()
    {
        m_cDeviceGeneratorNoisemapLocal.Default();
        SelectColorset(Colorset.EName.Earth, nIsAutoRange: true);
    }

    /// <summary>
    /// OK, Cancel, Preview and the window close button are disabled during a build so the form
    /// cannot be committed or closed while the worker writes into the preview data. The progress
    /// bar is zeroed both when a build starts and when it ends.
    /// </summary>
    private void SetInterfaceForBuild(bool nEnabled)
    {
        simpleButtonOK.Enabled = nEnabled;
        simpleButtonCancel.Enabled = nEnabled;
        simpleButtonPreview.Enabled = nEnabled;
        FormCloseButton.Enable(this, nEnabled);
        progressBarControlBuild.Position = 0;
    }

    /// <summary>
    /// Does nothing until the OpenGL preview panel is valid. If a build is already running, it only
    /// sets the pending flag, so any number of requests during one build lead to a single rebuild
    /// afterwards.
    /// </summary>
    private void BuildNoisemap()
    {
        if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
        {
            if (!m_nIsBackgroundWorkerBusy)
            {
                SetInterfaceForBuild(nEnabled: false);
                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
                // The render device gets its own copy, so edits to the local device while the
                // worker runs cannot change the build in progress.
                m_cDeviceGeneratorNoisemapRender.Copy(m_cDeviceGeneratorNoisemapLocal);
                // Set before the worker starts and cleared only in
                // backgroundWorker_RunWorkerCompleted, so a second call cannot start
                // RunWorkerAsync on a busy worker.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }
    }

    private void SelectColorset(Colorset.EName eName, bool nIsAutoRange)
    {
        xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(eName, nIsAutoRange);
    }

    /// <summary>
    /// Each numeric value goes to both the track bar and its spin edit. Enum values become combo
    /// indexes by integer cast, so the combo item order must match the enum order for ERidgedType
    /// and EInterpolationType.
    /// </summary>
    private void SetControlsToProperties()
    {
        spinEditGeneratorNoisefieldOffsetX.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX;
        spinEditGeneratorNoisefieldOffsetY.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY;
        spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
        checkEditGeneratorReseed.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Reseed;
        comboBoxEditGeneratorType.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.RidgedType;
        trackBarControlSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
        spinEditSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
        trackBarControlHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
        spinEditHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
        trackBarControlHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
        spinEditHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
        trackBarControlHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;
        spinEditHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;
        trackBarControlHeightfieldStrength.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Strength;
        spinEditHeightfieldStrength.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Strength;
        trackBarControlHeightfieldAltitude.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Altitude;
        spinEditHeightfieldAltitude.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Altitude;
        trackBarControlHeightfieldShape.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape;
        spinEditHeightfieldShape.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape;
        trackBarControlHeightfieldOutputGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain;
        spinEditHeightfieldOutputGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain;
        trackBarControlHeightfieldOutputOffset.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;
        spinEditHeightfieldOutputOffset.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;
        checkEditWarpEnable.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable;
        spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;
        comboBoxEditWarpInterpolateType.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType;
        trackBarControlWarpFrequency.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency;
        spinEditWarpFrequency.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency;
        trackBarControlWarpGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain;
        spinEditWarpGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain;
    }

    /// <summary>
    /// Only the spin edits are read, not the track bars, so each spin edit must hold the current
    /// value. The decimal values are cast to int, which truncates any fraction. A SelectedIndex of
    /// -1 would cast to an enum value of -1.
    /// </summary>
    private void GetPropertiesFromControls()
    {
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Reseed = checkEditGeneratorReseed.Checked;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.RidgedType = (ERidgedType)comboBoxEditGeneratorType.SelectedIndex;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int)spinEditHeightfieldDetail.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int)spinEditHeightfieldDensity.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Strength = (int)spinEditHeightfieldStrength.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Altitude = (int)spinEditHeightfieldAltitude.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = (int)spinEditHeightfieldShape.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)spinEditHeightfieldOutputGain.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)spinEditWarpSeed.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (EInterpolationType)comboBoxEditWarpInterpolateType.SelectedIndex;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)spinEditWarpFrequency.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)spinEditWarpGain.Value;
    }

    /// <summary>
    /// With the ×10 option checked, each spin step moves the offsets by 10; otherwise it moves them
    /// by 1.
    /// </summary>
    private void SetNoisefieldOffsetXYIncrement()
    {
        if (!checkEditGeneratorNoisefieldOffsetXY10.Checked)
        {
            spinEditGeneratorNoisefieldOffsetX.Properties.Increment = decimal.One;
            spinEditGeneratorNoisefieldOffsetY.Properties.Increment = decimal.One;
        }
        else
        {
            spinEditGeneratorNoisefieldOffsetX.Properties.Increment = 10m;
            spinEditGeneratorNoisefieldOffsetY.Properties.Increment = 10m;
        }
    }

    /// <summary>
    /// Index -1 leaves the preset combo with no selection, showing that the current settings come
    /// from neither a preset nor a file.
    /// </summary>
    private void SetUIToNoPresetOrFile()
    {
        ResetTitle();
        comboBoxEditGeneratorPresets.SelectedIndex = -1;
    }

    private void SetUIToFile()
    {
        // The title becomes the form title and the loaded file name joined with a dash. The preset
        // selection is cleared because the values now come from the file.
        Text = Stringx.JoinWithDash(Resources.zFormGeneratorNoisemapRidged_Title, m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);
        comboBoxEditGeneratorPresets.SelectedIndex = -1;
    }

    /// <summary>
    /// Runs on the worker thread. Execute writes into the preview's modified datamap and receives
    /// the worker so it can report progress to backgroundWorker_ProgressChanged. Result is set to
    /// true only if both steps return; if either throws, e.Error carries the exception instead.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        m_cDeviceGeneratorNoisemapRender.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
        xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
        e.Result = true;
    }

    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        progressBarControlBuild.Position = e.ProgressPercentage;
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // e.Error is checked first because reading e.Result when the work failed would throw; the
        // short-circuit keeps a failed build from reaching Result.
        if (e.Error == null && (bool)e.Result)
        {
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
        }
        // Re-enabling happens whether or not the build succeeded, so a failed build never leaves
        // the buttons locked.
        SetInterfaceForBuild(nEnabled: true);
        int executeTime = m_cDeviceGeneratorNoisemapRender.ExecuteTime;
        // The estimate is derived from the source datamap size, the preview datamap size and the
        // measured preview build time, giving the expected time for the full-size datamap.
        int nEstimatedMilliseconds = DateTimex.EstimatedMilliseconds(m_cDeviceGeneratorNoisemapSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, executeTime);
        xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedMilliseconds);
        // The clipping flag and the high, low and range labels come from the render device and the
        // modified datamap just built, so they describe the shown preview rather than the current
        // control values.
        xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;
        xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
        labelControlStatisticsHighValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High.ToString();
        labelControlStatisticsLowValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low.ToString();
        labelControlStatisticsRangeValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range.ToString();
        // When the build came from the Preview button, focus returns to that button once and the
        // flag is cleared.
        if (m_nDoBuildWithPreviewButton)
        {
            m_nDoBuildWithPreviewButton = false;
            simpleButtonPreview.Focus();
        }
        // Busy is cleared before the pending check, so the BuildNoisemap call below starts a new
        // run instead of setting the pending flag again.
        m_nIsBackgroundWorkerBusy = false;
        if (m_nIsBackgroundWorkerRunPending)
        {
            m_nIsBackgroundWorkerRunPending = false;
            BuildNoisemap();
        }
    }

    /// <summary>
    /// Turns off the XtraForm's advanced title painting for this dialog.
    /// </summary>
    protected override bool SupportAdvancedTitlePainting => false;

    /// <summary>
    /// The components container is disposed only on an explicit Dispose call; base.Dispose runs in
    /// both cases.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
