/*
 * Runs a modal editor that tunes a "steep" weightmap extraction on a working copy of a
 * caller-supplied SteepDevice, previews the resulting mask, saves it to a file and hands the
 * settings back on Close. The caller sets dlgSteepDevice before showing the form; Load refuses to
 * continue without that device, its Datamap and its ResultMaskA. Each parameter has a trackbar and
 * a spin or combo editor that mirror each other under the m_nDoBlockEvents guard, write into
 * m_cSteepDeviceLocal and may request a rebuild. Rebuilds run on one BackgroundWorker; requests
 * made while it is busy collapse into a single follow-up run started from the completion handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

#nullable disable

namespace QUAMERA.HMES.Devices.Weightmap;
using Common = QUAMERA.HMES.FileFormats.Common;

internal class xformExtractorSteep : XtraForm
{
    /// <summary>
    /// Index of the filespec editor's first button; the click handler routes it and every index
    /// other than EDITORBUTTONINDEX_DISK to Save As.
    /// </summary>
    private const int EDITORBUTTONINDEX_ELLIPSES = 0;

    /// <summary>
    /// Index of the button that InitializeFormContent gives the "file save" tooltip; a click saves
    /// straight to the remembered path when one exists.
    /// </summary>
    private const int EDITORBUTTONINDEX_DISK = 1;

    /// <summary>
    /// Re-entrancy guard. A handler sets it while it copies a value into the partner control, so
    /// the partner's own handler returns early. Moving the brightness trackbar to 40 sets the spin
    /// edit to 40, the spin's ValueChanged sees the flag, and only one preview is requested. Bulk
    /// updates (load, paste, reset, default) also hold it so that no per-control previews fire.
    /// </summary>
    private bool m_nDoBlockEvents;

    /// <summary>
    /// Set only by the Preview button, so that the completion handler puts focus back on that
    /// button after the build re-enables it.
    /// </summary>
    private bool m_nDoBuildWithPreviewButton;

    /// <summary>
    /// Path used for direct saves. Only MaskSaveAs assigns it, so a file name loaded from the
    /// device's stored Filespec does not by itself allow a save without a dialog.
    /// </summary>
    private string m_zMaskFilespec;

    /// <summary>
    /// Caller's device. It is read once into the local copy and written back only by the Close
    /// button.
    /// </summary>
    private SteepDevice m_cSteepDeviceSource;

    /// <summary>
    /// Marks a running build. Both flags are volatile because the worker and the UI thread both
    /// touch the device and these flags.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;

    /// <summary>
    /// Set when a rebuild is requested during a build. Several requests made in that time collapse
    /// into one rerun.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    private IContainer components;

    private xUCPreviewMask xucPreviewMaskMain;

    private LabelControl labelControlExposureIntensity;

    private LabelControl labelControlExposureContrast;

    private LabelControl labelControlFileName;

    private LabelControl labelControlSmoothSize;

    private LabelControl labelControlSmoothStrength;

    private SimpleButton simpleButtonClose;

    private SimpleButton simpleButtonPreview;

    private SimpleButton simpleButtonCopy;

    private SimpleButton simpleButtonPaste;

    private SimpleButton simpleButtonReset;

    private SimpleButton simpleButtonDefault;

    private GroupControl groupControlParameters;

    private CheckEdit checkEditSteepInvert;

    private SpinEdit spinEditExposureIntensity;

    private TrackBarControl trackBarControlExposureIntensity;

    private SpinEdit spinEditExposureContrast;

    private TrackBarControl trackBarControlExposureContrast;

    private SpinEdit spinEditExposureBrightness;

    private TrackBarControl trackBarControlExposureBrightness;

    private GroupControl groupControlSmooth;

    private SpinEdit spinEditSmoothStrength;

    private ComboBoxEdit comboBoxEditSmoothSize;

    private TrackBarControl trackBarControlSmoothStrength;

    private TrackBarControl trackBarControlSmoothSize;

    private CheckEdit checkEditSmoothBypass;

    private GroupControl groupControlFileOutput;

    private ButtonEdit buttonEditFilespec;

    private MarqueeProgressBarControl marqueeProgressBarControlBuild;

    private ComboBoxEdit comboBoxEditFileFormat;

    private LabelControl labelControlFileFormat;

    private LabelControl labelControlExposureBrightness;

    private ComboBoxEdit comboBoxEditFileAlpha;

    private LabelControl labelControlFileAlpha;

    /// <summary>
    /// Working copy that every control edits and that the worker builds from, so a queued rerun
    /// always uses the latest values.
    /// </summary>
    private SteepDevice m_cSteepDeviceLocal = new SteepDevice();

    private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

    public xformExtractorSteep()
    {
        InitializeComponent();
        InitializeFormContent();
    }

    /// <summary>
    /// Configures control ranges, lists and the worker once, holding m_nDoBlockEvents so that
    /// setting SelectedIndex here does not start previews before Load has copied the device.
    /// </summary>
    private void InitializeFormContent()
    {
        // The AppStarting cursor stays until the Shown handler restores the default cursor after
        // the first preview is queued.
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;
        this.SetFixedDialogHelpProperties();
        this.SetAcceptCancelButtons(simpleButtonClose, simpleButtonClose);
        this.SetKeyPreview();
        SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
        marqueeProgressBarControlBuild.MarqueeWidth(marqueeProgressBarControlBuild.Width / 2);
        marqueeProgressBarControlBuild.Stop();
        trackBarControlExposureBrightness.MinimumMaximum(-100, 100);
        trackBarControlExposureBrightness.LargeChange();
        trackBarControlExposureBrightness.TickFrequency();
        spinEditExposureBrightness.MinimumMaximum(-100m, 100m);
        spinEditExposureBrightness.MaskNumericDecimal();
        trackBarControlExposureContrast.MinimumMaximum(-100, 100);
        trackBarControlExposureContrast.LargeChange();
        trackBarControlExposureContrast.TickFrequency();
        spinEditExposureContrast.MinimumMaximum(-100m, 100m);
        spinEditExposureContrast.MaskNumericDecimal();
        // Intensity allows -100 to 500, while brightness and contrast allow -100 to 100. The spin
        // edit range must match its trackbar, or mirroring one value into the other can fail or
        // clamp.
        trackBarControlExposureIntensity.MinimumMaximum(-100, 500);
        trackBarControlExposureIntensity.LargeChange();
        trackBarControlExposureIntensity.TickFrequency();
        spinEditExposureIntensity.MinimumMaximum(-100m, 500m);
        spinEditExposureIntensity.MaskNumericDecimal();
        checkEditSteepInvert.Checked = false;
        // Trackbar positions 0 to 9, combo indices and Smooth.ESmoothSize values are cast into one
        // another, so SmoothSizeList must be in enum order with one entry per position.
        trackBarControlSmoothSize.MinimumMaximum(0, 9);
        trackBarControlSmoothSize.LargeChange();
        trackBarControlSmoothSize.TickFrequency();
        comboBoxEditSmoothSize.DisableTextEditor();
        comboBoxEditSmoothSize.Properties.Items.AddRange(Smooth.SmoothSizeList);
        comboBoxEditSmoothSize.SelectedIndex = 0;
        trackBarControlSmoothStrength.MinimumMaximum(0, 100);
        trackBarControlSmoothStrength.LargeChange();
        trackBarControlSmoothStrength.TickFrequency();
        spinEditSmoothStrength.MinimumMaximum(0m, 100m);
        spinEditSmoothStrength.MaskNumericDecimal();
        comboBoxEditFileFormat.DisableTextEditor();
        comboBoxEditFileFormat.AddRange(Common.MaskFormatList);
        // The file-format combo index is used directly as a Common.EMaskFormat value, both here
        // and when saving.
        comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;
        comboBoxEditFileAlpha.AddRange(ColorComponents.ColorComponentAlphaList);
        comboBoxEditFileAlpha.DisableTextEditor();
        comboBoxEditFileAlpha.SelectIndexZero();
        buttonEditFilespec.AddButtonDisk();
        buttonEditFilespec.ButtonToolTip(0, Properties.Resources.z_ToolTip_FileSaveAs);
        buttonEditFilespec.ButtonToolTip(1, Properties.Resources.z_ToolTip_FileSave);
        buttonEditFilespec.SetMaxLengthToPathMaximum();
        buttonEditFilespec.Readonly();
        m_nIsBackgroundWorkerBusy = false;
        m_nIsBackgroundWorkerRunPending = false;
        // Only completion is handled; progress and cancellation stay off, so a started build
        // always runs to its end.
        m_backgroundWorker.DoWork += backgroundWorker_DoWork;
        m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        m_backgroundWorker.WorkerReportsProgress = false;
        m_backgroundWorker.WorkerSupportsCancellation = false;
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Must be set before the form loads; Load closes the form at once when it is null.
    /// </summary>
    public SteepDevice dlgSteepDevice
    {
        set
        {
            m_cSteepDeviceSource = value;
        }
    }

    /// <summary>
    /// Closes early when the device, its Datamap or its ResultMaskA is missing or empty. Otherwise
    /// it binds the preview to the source maps, copies the source into the local device and then
    /// pushes the values into the controls while events are blocked.
    /// </summary>
    private void xformExtractorSteep_Load(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        if (m_cSteepDeviceSource == null)
        {
            Close();
            return;
        }
        if (Datamap.IsNullOrEmpty(m_cSteepDeviceSource.Datamap))
        {
            Close();
            return;
        }
        if (Datamap.IsNullOrEmpty(m_cSteepDeviceSource.ResultMaskA))
        {
            Close();
            return;
        }
        xucPreviewMaskMain.Initialize(m_cSteepDeviceSource.Datamap, m_cSteepDeviceSource.ResultMaskA);
        xucPreviewMaskMain.SetPopsCaption(m_cSteepDeviceSource.SIMDCount, m_cSteepDeviceSource.ThreadCount);
        ResetForm();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Starts the first build only after the form is visible, so the window appears before any
    /// extraction work.
    /// </summary>
    private void xformExtractorSteep_Shown(object sender, EventArgs e)
    {
        DrawPreview();
        xucPreviewMaskMain.PreviewMaskPanel.Focus();
        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Vetoes any close while a build is running, because the worker still uses the local device
    /// and the preview panel.
    /// </summary>
    private void xformExtractorSteep_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (m_nIsBackgroundWorkerBusy)
        {
            e.Cancel = true;
        }
    }

    private void xformExtractorSteep_FormClosed(object sender, FormClosedEventArgs e)
    {
        m_backgroundWorker.Dispose();
    }

    /// <summary>
    /// F5 rebuilds even when real-time preview is off.
    /// </summary>
    private void xformExtractorSteep_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F5)
        {
            DrawPreview();
            e.Handled = true;
        }
    }

    /// <summary>
    /// Reads the controls into the local device and copies it over the caller's device. Only this
    /// path hands edits back; the other close paths shown here leave the source untouched. The flag
    /// stays set so that no handler fires during teardown.
    /// </summary>
    private void simpleButtonClose_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        GetPropertiesFromControls();
        m_cSteepDeviceSource.Copy(m_cSteepDeviceLocal);
        Close();
    }

    private void simpleButtonPreview_Click(object sender, EventArgs e)
    {
        m_nDoBuildWithPreviewButton = true;
        DrawPreview();
    }

    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cSteepDeviceLocal.ToClipboard();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Replaces the local parameters from the clipboard, refreshes the controls with events
    /// blocked, then runs one explicit build.
    /// </summary>
    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cSteepDeviceLocal.FromClipboard();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Discards edits by copying the caller's device into the local copy again, then rebuilds once.
    /// </summary>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        ResetForm();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cSteepDeviceLocal.Default();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Brightness, contrast and intensity share one pattern: the trackbar's integer value is
    /// mirrored into the spin edit and stored on the device.
    /// </summary>
    private void trackBarControlExposureBrightness_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            spinEditExposureBrightness.Value = trackBarControlExposureBrightness.Value;
            m_cSteepDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditExposureBrightness_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            // The decimal spin value is truncated by the int cast, so 12.7 becomes 12 on both the
            // trackbar and the device.
            trackBarControlExposureBrightness.Value = (int)spinEditExposureBrightness.Value;
            m_cSteepDeviceLocal.Brightness = (int)spinEditExposureBrightness.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void trackBarControlExposureContrast_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            spinEditExposureContrast.Value = trackBarControlExposureContrast.Value;
            m_cSteepDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditExposureContrast_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            trackBarControlExposureContrast.Value = (int)spinEditExposureContrast.Value;
            m_cSteepDeviceLocal.Contrast = (int)spinEditExposureContrast.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void trackBarControlExposureIntensity_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            spinEditExposureIntensity.Value = trackBarControlExposureIntensity.Value;
            m_cSteepDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditExposureIntensity_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            trackBarControlExposureIntensity.Value = (int)spinEditExposureIntensity.Value;
            m_cSteepDeviceLocal.Intensity = (int)spinEditExposureIntensity.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void checkEditSteepInvert_CheckedChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSteepDeviceLocal.DoInvert = checkEditSteepInvert.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSteepDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// The trackbar position is taken as the smoothing-size enum and mirrored into the combo as the
    /// same index, so position 3 selects list entry 3.
    /// </summary>
    private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            Smooth.ESmoothSize eSmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            m_cSteepDeviceLocal.SmoothSize = eSmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int)eSmoothSize;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            Smooth.ESmoothSize eSmoothSize = (Smooth.ESmoothSize)comboBoxEditSmoothSize.SelectedIndex;
            m_cSteepDeviceLocal.SmoothSize = eSmoothSize;
            trackBarControlSmoothSize.Value = (int)eSmoothSize;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            int value = trackBarControlSmoothStrength.Value;
            m_cSteepDeviceLocal.SmoothStrength = value;
            spinEditSmoothStrength.Value = value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            int iSmoothStrength = (int)spinEditSmoothStrength.Value;
            m_cSteepDeviceLocal.SmoothStrength = iSmoothStrength;
            trackBarControlSmoothStrength.Value = iSmoothStrength;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// With a remembered path the disk button saves silently. Without one, or for any other button,
    /// the Save As dialog opens.
    /// </summary>
    private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Index)
        {
            case EDITORBUTTONINDEX_DISK:
                if (string.IsNullOrEmpty(m_zMaskFilespec))
                {
                    MaskSaveAs();
                }
                else
                {
                    MaskSave();
                }
                break;
            default:
                MaskSaveAs();
                break;
        }
    }

    private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonClose, Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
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

    private void trackBarControlExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlExposureBrightness, Properties.Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
    }

    private void spinEditExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditExposureBrightness, Properties.Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
    }

    private void trackBarControlExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlExposureContrast, Properties.Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);
    }

    private void spinEditExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditExposureContrast, Properties.Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);
    }

    private void trackBarControlExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlExposureIntensity, Properties.Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);
    }

    private void spinEditExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditExposureIntensity, Properties.Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);
    }

    private void checkEditExposureInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(checkEditSteepInvert, Properties.Resources.zFormExtractor_ContextHelp_Invert, Cursor.Position);
    }

    private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(checkEditSmoothBypass, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Bypass, Cursor.Position);
    }

    private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlSmoothSize, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
    }

    private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditSmoothSize, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
    }

    private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlSmoothStrength, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
    }

    private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditSmoothStrength, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
    }

    private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(buttonEditFilespec, Properties.Resources.zFormExtractor_ContextHelp_File_Name, Cursor.Position);
    }

    /// <summary>
    /// Copies the caller's device into the working copy; called on load and by Reset.
    /// </summary>
    private void ResetForm()
    {
        m_cSteepDeviceLocal.Copy(m_cSteepDeviceSource);
    }

    /// <summary>
    /// Disables every action that could start a save, a paste, a reset or a close during a build.
    /// The parameter editors stay enabled, so edits made during a build queue a rerun. The
    /// marquee's stopped state follows the enabled state.
    /// </summary>
    private void SetInterfaceEnabled(bool nEnabled)
    {
        simpleButtonClose.Enabled = nEnabled;
        simpleButtonPreview.Enabled = nEnabled;
        simpleButtonCopy.Enabled = nEnabled;
        simpleButtonPaste.Enabled = nEnabled;
        simpleButtonReset.Enabled = nEnabled;
        simpleButtonDefault.Enabled = nEnabled;
        buttonEditFilespec.Enabled = nEnabled;
        FormCloseButton.Enable(this, nEnabled);
        marqueeProgressBarControlBuild.Stopped(nEnabled);
    }

    /// <summary>
    /// Each paired control is set to the same device value. Callers hold m_nDoBlockEvents so that
    /// these assignments do not write back to the device or start previews.
    /// </summary>
    private void SetControlsToProperties()
    {
        trackBarControlExposureBrightness.Value = m_cSteepDeviceLocal.Brightness;
        spinEditExposureBrightness.Value = m_cSteepDeviceLocal.Brightness;
        trackBarControlExposureContrast.Value = m_cSteepDeviceLocal.Contrast;
        spinEditExposureContrast.Value = m_cSteepDeviceLocal.Contrast;
        trackBarControlExposureIntensity.Value = m_cSteepDeviceLocal.Intensity;
        spinEditExposureIntensity.Value = m_cSteepDeviceLocal.Intensity;
        checkEditSteepInvert.Checked = m_cSteepDeviceLocal.DoInvert;
        checkEditSmoothBypass.Checked = m_cSteepDeviceLocal.DoSmoothBypass;
        trackBarControlSmoothSize.Value = (int)m_cSteepDeviceLocal.SmoothSize;
        comboBoxEditSmoothSize.SelectedIndex = (int)m_cSteepDeviceLocal.SmoothSize;
        trackBarControlSmoothStrength.Value = m_cSteepDeviceLocal.SmoothStrength;
        spinEditSmoothStrength.Value = m_cSteepDeviceLocal.SmoothStrength;
        comboBoxEditFileFormat.SelectedIndex = (int)m_cSteepDeviceLocal.FileFormat;
        comboBoxEditFileAlpha.SelectedIndex = (int)m_cSteepDeviceLocal.FileAlpha;
        buttonEditFilespec.Text = m_cSteepDeviceLocal.Filespec;
    }

    /// <summary>
    /// Reads the trackbars rather than the spin edits; the two are kept equal by the handlers. The
    /// file format, alpha and filespec have no change handlers, so they reach the device only here
    /// or after a save.
    /// </summary>
    private void GetPropertiesFromControls()
    {
        m_cSteepDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
        m_cSteepDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
        m_cSteepDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
        m_cSteepDeviceLocal.DoInvert = checkEditSteepInvert.Checked;
        m_cSteepDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
        m_cSteepDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
        m_cSteepDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;
        m_cSteepDeviceLocal.FileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
        m_cSteepDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
        m_cSteepDeviceLocal.Filespec = buttonEditFilespec.Text;
    }

    /// <summary>
    /// Clears the remembered path first, so cancelling the dialog leaves no path and the next disk
    /// click opens Save As again.
    /// </summary>
    private void MaskSaveAs()
    {
        m_zMaskFilespec = null;
        Common.EMaskFormat eMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
        if (Settings.Preferences.AutoNameWeightmaps)
        {
            // With Brightness 10, Contrast -5 and Intensity 200 the suggested name becomes
            // "W_Steep_10_-5_200".
            m_zMaskFilespec = string.Join("_", "W_Steep", Convert.ToString(m_cSteepDeviceLocal.Brightness), Convert.ToString(m_cSteepDeviceLocal.Contrast), Convert.ToString(m_cSteepDeviceLocal.Intensity));
        }
        // The dialog gets the suggestion (null when auto-naming is off) and the chosen format, and
        // returns the chosen path or an empty result when cancelled.
        m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, eMaskFormat);
        if (string.IsNullOrEmpty(m_zMaskFilespec))
        {
            buttonEditFilespec.Text = null;
        }
        else
        {
            buttonEditFilespec.Text = m_zMaskFilespec;
            MaskSave();
        }
    }

    /// <summary>
    /// Writes the local ResultMaskA, the last finished build, because the filespec editor is
    /// disabled while a build runs. The interface is disabled and repainted before the synchronous
    /// save.
    /// </summary>
    private void MaskSave()
    {
        if (string.IsNullOrEmpty(m_zMaskFilespec))
        {
            return;
        }
        Cursor.Current = Cursors.AppStarting;
        SetInterfaceEnabled(nEnabled: false);
        Refresh();
        Common.EMaskFormat eMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
        // Maps combo index 0, 1 or 2 to Grayscale, BlackToAlpha or WhiteToAlpha. Any other index,
        // including -1 for no selection, falls back to Grayscale.
        ColorComponents.EColorComponent eColorComponent = comboBoxEditFileAlpha.SelectedIndex switch
        {
            0 => ColorComponents.EColorComponent.Grayscale,
            1 => ColorComponents.EColorComponent.BlackToAlpha,
            2 => ColorComponents.EColorComponent.WhiteToAlpha,
            _ => ColorComponents.EColorComponent.Grayscale,
        };
        SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormWait_Saving);
        Common.MaskSave(m_zMaskFilespec, eMaskFormat, eColorComponent, m_cSteepDeviceLocal.ResultMaskA);
        SplashScreenManagerx.CloseWaitForm();
        // Records the format, alpha and path actually used on the local device, so that Close
        // passes them back to the caller.
        m_cSteepDeviceLocal.FileFormat = eMaskFormat;
        m_cSteepDeviceLocal.FileAlpha = eColorComponent;
        m_cSteepDeviceLocal.Filespec = m_zMaskFilespec;
        SetInterfaceEnabled(nEnabled: true);
        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Called by every parameter handler; when real-time mode is off, changes wait for the Preview
    /// button or F5.
    /// </summary>
    private void RealtimePreview()
    {
        if (xucPreviewMaskMain.IsRealTimePreview)
        {
            DrawPreview();
        }
    }

    /// <summary>
    /// Starts a build only when none is running; otherwise it just raises the pending flag. The
    /// busy flag is set on the UI thread before RunWorkerAsync, so a second request can never start
    /// a second run.
    /// </summary>
    private void DrawPreview()
    {
        if (!m_nIsBackgroundWorkerBusy)
        {
            SetInterfaceEnabled(nEnabled: false);
            xucPreviewMaskMain.SetTimeToBuildCaption(Properties.Resources.z_building);
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }
        else
        {
            m_nIsBackgroundWorkerRunPending = true;
        }
    }

    /// <summary>
    /// Runs off the UI thread: it extracts from the local device's Datamap into its ResultMaskA
    /// with the current parameters and prepares the preview panel's image. Setting Result to true
    /// marks success; an exception instead leaves Error set.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        m_cSteepDeviceLocal.Execute(m_cSteepDeviceLocal.Datamap, m_cSteepDeviceLocal.ResultMaskA, null);
        xucPreviewMaskMain.PreviewMaskPanel.Draw();
        e.Result = true;
    }

    /// <summary>
    /// Runs on the UI thread after each build: it shows the result, reports the build time and
    /// re-enables the interface.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // The order of the two tests matters: reading Result when Error is set throws, so a failed
        // build skips the refresh.
        if (e.Error == null && (bool)e.Result)
        {
            xucPreviewMaskMain.PreviewMaskPanel.Refresh();
        }
        // The execute time is shown even when the build failed.
        int executeTime = m_cSteepDeviceLocal.ExecuteTime;
        xucPreviewMaskMain.SetTimeToBuildCaption(executeTime);
        SetInterfaceEnabled(nEnabled: true);
        // Busy must be cleared before the pending rerun, or DrawPreview would only raise the
        // pending flag again and no build would start. Three slider moves during one build thus
        // produce one extra build using the final values.
        m_nIsBackgroundWorkerBusy = false;
        if (m_nIsBackgroundWorkerRunPending)
        {
            m_nIsBackgroundWorkerRunPending = false;
            DrawPreview();
        }
        if (m_nDoBuildWithPreviewButton)
        {
            simpleButtonPreview.Focus();
            m_nDoBuildWithPreviewButton = false;
        }
    }

    /// <summary>
    /// Disposes designer components; the worker is disposed separately in FormClosed.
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
    /// Builds the layout and is the only place the event handlers are attached, so renaming a
    /// handler means editing its subscription here. The invert checkbox's help is wired to
    /// checkEditExposureInvert_HelpRequested. The file format and alpha combos get no change
    /// handlers.
    /// </summary>
    private void InitializeComponent()
    {
        xucPreviewMaskMain = new xUCPreviewMask();
        labelControlExposureIntensity = new LabelControl();
        labelControlExposureContrast = new LabelControl();
        labelControlFileName = new LabelControl();
        labelControlSmoothStrength = new LabelControl();
        labelControlSmoothSize = new LabelControl();
        simpleButtonClose = new SimpleButton();
        simpleButtonPreview = new SimpleButton();
        simpleButtonCopy = new SimpleButton();
        simpleButtonPaste = new SimpleButton();
        simpleButtonReset = new SimpleButton();
        simpleButtonDefault = new SimpleButton();
        groupControlParameters = new GroupControl();
        labelControlExposureBrightness = new LabelControl();
        checkEditSteepInvert = new CheckEdit();
        spinEditExposureIntensity = new SpinEdit();
        trackBarControlExposureIntensity = new TrackBarControl();
        spinEditExposureContrast = new SpinEdit();
        trackBarControlExposureContrast = new TrackBarControl();
        spinEditExposureBrightness = new SpinEdit();
        trackBarControlExposureBrightness = new TrackBarControl();
        groupControlSmooth = new GroupControl();
        spinEditSmoothStrength = new SpinEdit();
        comboBoxEditSmoothSize = new ComboBoxEdit();
        trackBarControlSmoothStrength = new TrackBarControl();
        trackBarControlSmoothSize = new TrackBarControl();
        checkEditSmoothBypass = new CheckEdit();
        groupControlFileOutput = new GroupControl();
        comboBoxEditFileFormat = new ComboBoxEdit();
        labelControlFileFormat = new LabelControl();
        buttonEditFilespec = new ButtonEdit();
        marqueeProgressBarControlBuild = new MarqueeProgressBarControl();
        comboBoxEditFileAlpha = new ComboBoxEdit();
        labelControlFileAlpha = new LabelControl();
        ((ISupportInitialize)groupControlParameters).BeginInit();
        groupControlParameters.SuspendLayout();
        ((ISupportInitialize)checkEditSteepInvert.Properties).BeginInit();
        ((ISupportInitialize)spinEditExposureIntensity.Properties).BeginInit();
        ((ISupportInitialize)trackBarControlExposureIntensity).BeginInit();
        ((ISupportInitialize)trackBarControlExposureIntensity.Properties).BeginInit();
        ((ISupportInitialize)spinEditExposureContrast.Properties).BeginInit();
        ((ISupportInitialize)trackBarControlExposureContrast).BeginInit();
        ((ISupportInitialize)trackBarControlExposureContrast.Properties).BeginInit();
        ((ISupportInitialize)spinEditExposureBrightness.Properties).BeginInit();
        ((ISupportInitialize)trackBarControlExposureBrightness).BeginInit();
        ((ISupportInitialize)trackBarControlExposureBrightness.Properties).BeginInit();
        ((ISupportInitialize)groupControlSmooth).BeginInit();
        groupControlSmooth.SuspendLayout();
        ((ISupportInitialize)spinEditSmoothStrength.Properties).BeginInit();
        ((ISupportInitialize)comboBoxEditSmoothSize.Properties).BeginInit();
        ((ISupportInitialize)trackBarControlSmoothStrength).BeginInit();
        ((ISupportInitialize)trackBarControlSmoothStrength.Properties).BeginInit();
        ((ISupportInitialize)trackBarControlSmoothSize).BeginInit();
        ((ISupportInitialize)trackBarControlSmoothSize.Properties).BeginInit();
        ((ISupportInitialize)checkEditSmoothBypass.Properties).BeginInit();
        ((ISupportInitialize)groupControlFileOutput).BeginInit();
        groupControlFileOutput.SuspendLayout();
        ((ISupportInitialize)comboBoxEditFileFormat.Properties).BeginInit();
        ((ISupportInitialize)buttonEditFilespec.Properties).BeginInit();
        ((ISupportInitialize)marqueeProgressBarControlBuild.Properties).BeginInit();
        ((ISupportInitialize)comboBoxEditFileAlpha.Properties).BeginInit();
        SuspendLayout();
        // 
        // xucPreviewMaskMain
        // 
        xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
        xucPreviewMaskMain.Name = "xucPreviewMaskMain";
        xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
        xucPreviewMaskMain.TabIndex = 7;
        // 
        // labelControlExposureIntensity
        // 
        labelControlExposureIntensity.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlExposureIntensity.Location = new System.Drawing.Point(11, 86);
        labelControlExposureIntensity.Name = "labelControlExposureIntensity";
        labelControlExposureIntensity.Size = new System.Drawing.Size(56, 15);
        labelControlExposureIntensity.TabIndex = 6;
        labelControlExposureIntensity.Text = "Intensity:";
        // 
        // labelControlExposureContrast
        // 
        labelControlExposureContrast.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlExposureContrast.Location = new System.Drawing.Point(11, 60);
        labelControlExposureContrast.Name = "labelControlExposureContrast";
        labelControlExposureContrast.Size = new System.Drawing.Size(56, 15);
        labelControlExposureContrast.TabIndex = 3;
        labelControlExposureContrast.Text = "Contrast:";
        // 
        // labelControlFileName
        // 
        labelControlFileName.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFileName.Location = new System.Drawing.Point(11, 86);
        labelControlFileName.Name = "labelControlFileName";
        labelControlFileName.Size = new System.Drawing.Size(56, 15);
        labelControlFileName.TabIndex = 4;
        labelControlFileName.Text = "File name:";
        // 
        // labelControlSmoothStrength
        // 
        labelControlSmoothStrength.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
        labelControlSmoothStrength.Name = "labelControlSmoothStrength";
        labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
        labelControlSmoothStrength.TabIndex = 4;
        labelControlSmoothStrength.Text = "Strength:";
        // 
        // labelControlSmoothSize
        // 
        labelControlSmoothSize.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
        labelControlSmoothSize.Margin = new Padding(9, 9, 3, 0);
        labelControlSmoothSize.Name = "labelControlSmoothSize";
        labelControlSmoothSize.Size = new System.Drawing.Size(56, 15);
        labelControlSmoothSize.TabIndex = 1;
        labelControlSmoothSize.Text = "Size:";
        // 
        // simpleButtonClose
        // 
        simpleButtonClose.Location = new System.Drawing.Point(1285, 18);
        simpleButtonClose.Margin = new Padding(30, 9, 9, 3);
        simpleButtonClose.Name = "simpleButtonClose";
        simpleButtonClose.Size = new System.Drawing.Size(75, 23);
        simpleButtonClose.TabIndex = 0;
        simpleButtonClose.Text = "Close";
        simpleButtonClose.Click += simpleButtonClose_Click;
        simpleButtonClose.HelpRequested += simpleButtonClose_HelpRequested;
        // 
        // simpleButtonPreview
        // 
        simpleButtonPreview.Location = new System.Drawing.Point(1285, 62);
        simpleButtonPreview.Margin = new Padding(3, 18, 9, 3);
        simpleButtonPreview.Name = "simpleButtonPreview";
        simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
        simpleButtonPreview.TabIndex = 1;
        simpleButtonPreview.Text = "Preview";
        simpleButtonPreview.Click += simpleButtonPreview_Click;
        simpleButtonPreview.HelpRequested += simpleButtonPreview_HelpRequested;
        // 
        // simpleButtonCopy
        // 
        simpleButtonCopy.Location = new System.Drawing.Point(1285, 137);
        simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
        simpleButtonCopy.Name = "simpleButtonCopy";
        simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
        simpleButtonCopy.TabIndex = 3;
        simpleButtonCopy.Text = "Copy";
        simpleButtonCopy.Click += simpleButtonCopy_Click;
        simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
        // 
        // simpleButtonPaste
        // 
        simpleButtonPaste.Location = new System.Drawing.Point(1285, 166);
        simpleButtonPaste.Margin = new Padding(3, 3, 9, 3);
        simpleButtonPaste.Name = "simpleButtonPaste";
        simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
        simpleButtonPaste.TabIndex = 4;
        simpleButtonPaste.Text = "Paste";
        simpleButtonPaste.Click += simpleButtonPaste_Click;
        simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
        // 
        // simpleButtonReset
        // 
        simpleButtonReset.Location = new System.Drawing.Point(1285, 210);
        simpleButtonReset.Margin = new Padding(3, 18, 9, 3);
        simpleButtonReset.Name = "simpleButtonReset";
        simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        simpleButtonReset.TabIndex = 5;
        simpleButtonReset.Text = "Reset";
        simpleButtonReset.Click += simpleButtonReset_Click;
        simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
        // 
        // simpleButtonDefault
        // 
        simpleButtonDefault.Location = new System.Drawing.Point(1285, 239);
        simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
        simpleButtonDefault.Name = "simpleButtonDefault";
        simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
        simpleButtonDefault.TabIndex = 6;
        simpleButtonDefault.Text = "Default";
        simpleButtonDefault.Click += simpleButtonDefault_Click;
        simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
        // 
        // groupControlParameters
        // 
        groupControlParameters.Controls.Add(labelControlExposureBrightness);
        groupControlParameters.Controls.Add(checkEditSteepInvert);
        groupControlParameters.Controls.Add(spinEditExposureIntensity);
        groupControlParameters.Controls.Add(trackBarControlExposureIntensity);
        groupControlParameters.Controls.Add(spinEditExposureContrast);
        groupControlParameters.Controls.Add(trackBarControlExposureContrast);
        groupControlParameters.Controls.Add(spinEditExposureBrightness);
        groupControlParameters.Controls.Add(trackBarControlExposureBrightness);
        groupControlParameters.Controls.Add(labelControlExposureContrast);
        groupControlParameters.Controls.Add(labelControlExposureIntensity);
        groupControlParameters.Location = new System.Drawing.Point(796, 18);
        groupControlParameters.Margin = new Padding(9, 3, 3, 3);
        groupControlParameters.Name = "groupControlParameters";
        groupControlParameters.Size = new System.Drawing.Size(456, 141);
        groupControlParameters.TabIndex = 8;
        groupControlParameters.Text = "Parameters";
        // 
        // labelControlExposureBrightness
        // 
        labelControlExposureBrightness.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlExposureBrightness.Location = new System.Drawing.Point(11, 34);
        labelControlExposureBrightness.Margin = new Padding(9, 12, 3, 3);
        labelControlExposureBrightness.Name = "labelControlExposureBrightness";
        labelControlExposureBrightness.Size = new System.Drawing.Size(56, 15);
        labelControlExposureBrightness.TabIndex = 0;
        labelControlExposureBrightness.Text = "Brightness:";
        // 
        // checkEditSteepInvert
        // 
        checkEditSteepInvert.Location = new System.Drawing.Point(11, 112);
        checkEditSteepInvert.Name = "checkEditSteepInvert";
        checkEditSteepInvert.Properties.Caption = "Invert";
        checkEditSteepInvert.Size = new System.Drawing.Size(75, 20);
        checkEditSteepInvert.TabIndex = 9;
        checkEditSteepInvert.CheckedChanged += checkEditSteepInvert_CheckedChanged;
        checkEditSteepInvert.HelpRequested += checkEditExposureInvert_HelpRequested;
        // 
        // spinEditExposureIntensity
        // 
        spinEditExposureIntensity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditExposureIntensity.Location = new System.Drawing.Point(366, 84);
        spinEditExposureIntensity.Name = "spinEditExposureIntensity";
        spinEditExposureIntensity.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditExposureIntensity.Size = new System.Drawing.Size(79, 20);
        spinEditExposureIntensity.TabIndex = 8;
        spinEditExposureIntensity.ValueChanged += spinEditExposureIntensity_ValueChanged;
        spinEditExposureIntensity.HelpRequested += spinEditExposureIntensity_HelpRequested;
        // 
        // trackBarControlExposureIntensity
        // 
        trackBarControlExposureIntensity.EditValue = null;
        trackBarControlExposureIntensity.Location = new System.Drawing.Point(73, 83);
        trackBarControlExposureIntensity.Name = "trackBarControlExposureIntensity";
        trackBarControlExposureIntensity.Properties.AutoSize = false;
        trackBarControlExposureIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlExposureIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        trackBarControlExposureIntensity.Size = new System.Drawing.Size(287, 23);
        trackBarControlExposureIntensity.TabIndex = 7;
        trackBarControlExposureIntensity.ValueChanged += trackBarControlExposureIntensity_ValueChanged;
        trackBarControlExposureIntensity.HelpRequested += trackBarControlExposureIntensity_HelpRequested;
        // 
        // spinEditExposureContrast
        // 
        spinEditExposureContrast.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditExposureContrast.Location = new System.Drawing.Point(366, 58);
        spinEditExposureContrast.Name = "spinEditExposureContrast";
        spinEditExposureContrast.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditExposureContrast.Size = new System.Drawing.Size(79, 20);
        spinEditExposureContrast.TabIndex = 5;
        spinEditExposureContrast.ValueChanged += spinEditExposureContrast_ValueChanged;
        spinEditExposureContrast.HelpRequested += spinEditExposureContrast_HelpRequested;
        // 
        // trackBarControlExposureContrast
        // 
        trackBarControlExposureContrast.EditValue = null;
        trackBarControlExposureContrast.Location = new System.Drawing.Point(73, 57);
        trackBarControlExposureContrast.Name = "trackBarControlExposureContrast";
        trackBarControlExposureContrast.Properties.AutoSize = false;
        trackBarControlExposureContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlExposureContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        trackBarControlExposureContrast.Size = new System.Drawing.Size(287, 23);
        trackBarControlExposureContrast.TabIndex = 4;
        trackBarControlExposureContrast.ValueChanged += trackBarControlExposureContrast_ValueChanged;
        trackBarControlExposureContrast.HelpRequested += trackBarControlExposureContrast_HelpRequested;
        // 
        // spinEditExposureBrightness
        // 
        spinEditExposureBrightness.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditExposureBrightness.Location = new System.Drawing.Point(366, 32);
        spinEditExposureBrightness.Margin = new Padding(3, 3, 9, 3);
        spinEditExposureBrightness.Name = "spinEditExposureBrightness";
        spinEditExposureBrightness.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditExposureBrightness.Size = new System.Drawing.Size(79, 20);
        spinEditExposureBrightness.TabIndex = 2;
        spinEditExposureBrightness.ValueChanged += spinEditExposureBrightness_ValueChanged;
        spinEditExposureBrightness.HelpRequested += spinEditExposureBrightness_HelpRequested;
        // 
        // trackBarControlExposureBrightness
        // 
        trackBarControlExposureBrightness.EditValue = null;
        trackBarControlExposureBrightness.Location = new System.Drawing.Point(73, 31);
        trackBarControlExposureBrightness.Name = "trackBarControlExposureBrightness";
        trackBarControlExposureBrightness.Properties.AutoSize = false;
        trackBarControlExposureBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlExposureBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        trackBarControlExposureBrightness.Size = new System.Drawing.Size(287, 23);
        trackBarControlExposureBrightness.TabIndex = 1;
        trackBarControlExposureBrightness.ValueChanged += trackBarControlExposureBrightness_ValueChanged;
        trackBarControlExposureBrightness.HelpRequested += trackBarControlExposureBrightness_HelpRequested;
        // 
        // groupControlSmooth
        // 
        groupControlSmooth.Controls.Add(spinEditSmoothStrength);
        groupControlSmooth.Controls.Add(comboBoxEditSmoothSize);
        groupControlSmooth.Controls.Add(trackBarControlSmoothStrength);
        groupControlSmooth.Controls.Add(trackBarControlSmoothSize);
        groupControlSmooth.Controls.Add(checkEditSmoothBypass);
        groupControlSmooth.Controls.Add(labelControlSmoothSize);
        groupControlSmooth.Controls.Add(labelControlSmoothStrength);
        groupControlSmooth.Location = new System.Drawing.Point(796, 165);
        groupControlSmooth.Name = "groupControlSmooth";
        groupControlSmooth.Size = new System.Drawing.Size(456, 119);
        groupControlSmooth.TabIndex = 9;
        groupControlSmooth.Text = "Smooth";
        // 
        // spinEditSmoothStrength
        // 
        spinEditSmoothStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditSmoothStrength.Location = new System.Drawing.Point(366, 86);
        spinEditSmoothStrength.Name = "spinEditSmoothStrength";
        spinEditSmoothStrength.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditSmoothStrength.Size = new System.Drawing.Size(79, 20);
        spinEditSmoothStrength.TabIndex = 6;
        spinEditSmoothStrength.ValueChanged += spinEditSmoothStrength_ValueChanged;
        spinEditSmoothStrength.HelpRequested += spinEditSmoothStrength_HelpRequested;
        // 
        // comboBoxEditSmoothSize
        // 
        comboBoxEditSmoothSize.Location = new System.Drawing.Point(366, 59);
        comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
        comboBoxEditSmoothSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        comboBoxEditSmoothSize.Size = new System.Drawing.Size(79, 20);
        comboBoxEditSmoothSize.TabIndex = 3;
        comboBoxEditSmoothSize.SelectedIndexChanged += comboBoxEditSmoothSize_SelectedIndexChanged;
        comboBoxEditSmoothSize.HelpRequested += comboBoxEditSmoothSize_HelpRequested;
        // 
        // trackBarControlSmoothStrength
        // 
        trackBarControlSmoothStrength.EditValue = null;
        trackBarControlSmoothStrength.Location = new System.Drawing.Point(73, 85);
        trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
        trackBarControlSmoothStrength.Properties.AutoSize = false;
        trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        trackBarControlSmoothStrength.Size = new System.Drawing.Size(287, 23);
        trackBarControlSmoothStrength.TabIndex = 5;
        trackBarControlSmoothStrength.ValueChanged += trackBarControlSmoothStrength_ValueChanged;
        trackBarControlSmoothStrength.HelpRequested += trackBarControlSmoothStrength_HelpRequested;
        // 
        // trackBarControlSmoothSize
        // 
        trackBarControlSmoothSize.EditValue = null;
        trackBarControlSmoothSize.Location = new System.Drawing.Point(73, 58);
        trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
        trackBarControlSmoothSize.Properties.AutoSize = false;
        trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        trackBarControlSmoothSize.Size = new System.Drawing.Size(287, 23);
        trackBarControlSmoothSize.TabIndex = 2;
        trackBarControlSmoothSize.ValueChanged += trackBarControlSmoothSize_ValueChanged;
        trackBarControlSmoothSize.HelpRequested += trackBarControlSmoothSize_HelpRequested;
        // 
        // checkEditSmoothBypass
        // 
        checkEditSmoothBypass.Location = new System.Drawing.Point(11, 31);
        checkEditSmoothBypass.Margin = new Padding(3, 9, 3, 3);
        checkEditSmoothBypass.Name = "checkEditSmoothBypass";
        checkEditSmoothBypass.Properties.Caption = "Bypass";
        checkEditSmoothBypass.Size = new System.Drawing.Size(75, 20);
        checkEditSmoothBypass.TabIndex = 0;
        checkEditSmoothBypass.CheckedChanged += checkEditSmoothBypass_CheckedChanged;
        checkEditSmoothBypass.HelpRequested += checkEditSmoothBypass_HelpRequested;
        // 
        // groupControlFileOutput
        // 
        groupControlFileOutput.Controls.Add(comboBoxEditFileAlpha);
        groupControlFileOutput.Controls.Add(labelControlFileAlpha);
        groupControlFileOutput.Controls.Add(comboBoxEditFileFormat);
        groupControlFileOutput.Controls.Add(labelControlFileFormat);
        groupControlFileOutput.Controls.Add(buttonEditFilespec);
        groupControlFileOutput.Controls.Add(labelControlFileName);
        groupControlFileOutput.Location = new System.Drawing.Point(796, 290);
        groupControlFileOutput.Name = "groupControlFileOutput";
        groupControlFileOutput.Size = new System.Drawing.Size(456, 116);
        groupControlFileOutput.TabIndex = 10;
        groupControlFileOutput.Text = "File output";
        // 
        // comboBoxEditFileFormat
        // 
        comboBoxEditFileFormat.Location = new System.Drawing.Point(73, 32);
        comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
        comboBoxEditFileFormat.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        comboBoxEditFileFormat.Size = new System.Drawing.Size(175, 20);
        comboBoxEditFileFormat.TabIndex = 1;
        // 
        // labelControlFileFormat
        // 
        labelControlFileFormat.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFileFormat.Location = new System.Drawing.Point(11, 34);
        labelControlFileFormat.Margin = new Padding(9, 12, 3, 0);
        labelControlFileFormat.Name = "labelControlFileFormat";
        labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
        labelControlFileFormat.TabIndex = 0;
        labelControlFileFormat.Text = "Format:";
        // 
        // buttonEditFilespec
        // 
        buttonEditFilespec.Location = new System.Drawing.Point(73, 84);
        buttonEditFilespec.Name = "buttonEditFilespec";
        buttonEditFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        buttonEditFilespec.Size = new System.Drawing.Size(372, 20);
        buttonEditFilespec.TabIndex = 5;
        buttonEditFilespec.ButtonClick += buttonEditFilespec_ButtonClick;
        buttonEditFilespec.HelpRequested += buttonEditFilespec_HelpRequested;
        // 
        // marqueeProgressBarControlBuild
        // 
        marqueeProgressBarControlBuild.EditValue = 0;
        marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
        marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
        marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
        marqueeProgressBarControlBuild.TabIndex = 2;
        // 
        // comboBoxEditFileAlpha
        // 
        comboBoxEditFileAlpha.Location = new System.Drawing.Point(73, 58);
        comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
        comboBoxEditFileAlpha.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        comboBoxEditFileAlpha.Size = new System.Drawing.Size(175, 20);
        comboBoxEditFileAlpha.TabIndex = 3;
        // 
        // labelControlFileAlpha
        // 
        labelControlFileAlpha.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFileAlpha.Location = new System.Drawing.Point(11, 60);
        labelControlFileAlpha.Margin = new Padding(9, 12, 3, 0);
        labelControlFileAlpha.Name = "labelControlFileAlpha";
        labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
        labelControlFileAlpha.TabIndex = 2;
        labelControlFileAlpha.Text = "Alpha:";
        // 
        // xformExtractorSteep
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1378, 868);
        Controls.Add(marqueeProgressBarControlBuild);
        Controls.Add(groupControlFileOutput);
        Controls.Add(groupControlSmooth);
        Controls.Add(groupControlParameters);
        Controls.Add(simpleButtonDefault);
        Controls.Add(simpleButtonReset);
        Controls.Add(simpleButtonPaste);
        Controls.Add(simpleButtonCopy);
        Controls.Add(simpleButtonPreview);
        Controls.Add(simpleButtonClose);
        Controls.Add(xucPreviewMaskMain);
        Name = "xformExtractorSteep";
        Text = "Steep Weightmap Extractor";
        FormClosing += xformExtractorSteep_FormClosing;
        FormClosed += xformExtractorSteep_FormClosed;
        Load += xformExtractorSteep_Load;
        Shown += xformExtractorSteep_Shown;
        KeyDown += xformExtractorSteep_KeyDown;
        ((ISupportInitialize)groupControlParameters).EndInit();
        groupControlParameters.ResumeLayout(false);
        groupControlParameters.PerformLayout();
        ((ISupportInitialize)checkEditSteepInvert.Properties).EndInit();
        ((ISupportInitialize)spinEditExposureIntensity.Properties).EndInit();
        ((ISupportInitialize)trackBarControlExposureIntensity.Properties).EndInit();
        ((ISupportInitialize)trackBarControlExposureIntensity).EndInit();
        ((ISupportInitialize)spinEditExposureContrast.Properties).EndInit();
        ((ISupportInitialize)trackBarControlExposureContrast.Properties).EndInit();
        ((ISupportInitialize)trackBarControlExposureContrast).EndInit();
        ((ISupportInitialize)spinEditExposureBrightness.Properties).EndInit();
        ((ISupportInitialize)trackBarControlExposureBrightness.Properties).EndInit();
        ((ISupportInitialize)trackBarControlExposureBrightness).EndInit();
        ((ISupportInitialize)groupControlSmooth).EndInit();
        groupControlSmooth.ResumeLayout(false);
        groupControlSmooth.PerformLayout();
        ((ISupportInitialize)spinEditSmoothStrength.Properties).EndInit();
        ((ISupportInitialize)comboBoxEditSmoothSize.Properties).EndInit();
        ((ISupportInitialize)trackBarControlSmoothStrength.Properties).EndInit();
        ((ISupportInitialize)trackBarControlSmoothStrength).EndInit();
        ((ISupportInitialize)trackBarControlSmoothSize.Properties).EndInit();
        ((ISupportInitialize)trackBarControlSmoothSize).EndInit();
        ((ISupportInitialize)checkEditSmoothBypass.Properties).EndInit();
        ((ISupportInitialize)groupControlFileOutput).EndInit();
        groupControlFileOutput.ResumeLayout(false);
        ((ISupportInitialize)comboBoxEditFileFormat.Properties).EndInit();
        ((ISupportInitialize)buttonEditFilespec.Properties).EndInit();
        ((ISupportInitialize)marqueeProgressBarControlBuild.Properties).EndInit();
        ((ISupportInitialize)comboBoxEditFileAlpha.Properties).EndInit();
        ResumeLayout(false);
    }
}
