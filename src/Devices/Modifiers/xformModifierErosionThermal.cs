/*
 * Edits the settings of a thermal-erosion device in a modal dialog. The edits go to a local copy,
 * and only the OK handler copies that local copy back into the caller's device. The caller sets
 * the source device before the form loads. On Load the form copies the source into the local
 * device and fills the controls from it. Each track bar and spin edit pair writes to the local
 * device and mirrors its partner. The m_nDoBlockEvents flag is raised around every programmatic
 * change so that these updates do not echo back. Previews run the erosion on a BackgroundWorker
 * against the preview panel's modified datamap. While a build runs, the buttons and closing are
 * locked. A request made during a build is queued and replayed once when the build completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES;
using QUAMERA.HMES.Erosion;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.Devices.Modifiers;

/// <summary>
/// Only the OK handler writes to the source device. Every other action (Paste, Open, Reset, Default
/// and the controls) changes only m_cErosionThermalDeviceLocal.
/// </summary>
internal class xformModifierErosionThermal : XtraForm
{
    /// <summary>
    /// This is the caller's device. It is read by Load, ResetForm and the time estimate, and it is
    /// overwritten only in simpleButtonOK_Click.
    /// </summary>
    private ErosionThermalDevice m_cErosionThermalDeviceSource;

    /// <summary>
    /// This is the working copy that every control, clipboard, file and preview operation reads and
    /// writes. It is created here, so it is never null, even before Load runs.
    /// </summary>
    private ErosionThermalDevice m_cErosionThermalDeviceLocal = new ErosionThermalDevice();

    /// <summary>
    /// This is true only for builds started by the Preview button. The completion handler then puts
    /// focus back on that button. Builds started by F5 or Open leave focus where it is.
    /// </summary>
    private bool m_nPreviewWithPreviewButton;

    /// <summary>
    /// This is a re-entrancy guard. While it is true, the ValueChanged and SelectedIndexChanged
    /// handlers skip their work. Programmatic control updates therefore neither write to the local
    /// device nor bounce between the paired controls.
    /// </summary>
    private bool m_nDoBlockEvents;

    private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl;

    /// <summary>
    /// This is set on the UI thread just before RunWorkerAsync and cleared at the end of
    /// RunWorkerCompleted. It guards against a second RunWorkerAsync, which would throw, and it
    /// blocks closing the form.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;

    /// <summary>
    /// This holds preview requests made while a build is running. Any number of them collapse into
    /// a single rerun after the current build.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    /// <summary>
    /// This worker runs the erosion on the preview data off the UI thread. Its progress and
    /// completion events come back to the UI thread, so those handlers may touch controls.
    /// </summary>
    private BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();

    private IContainer components;

    private LabelControl labelControlTime;

    private LabelControl labelControlStrength;

    private LabelControl labelControlUpper;

    private LabelControl labelControlLower;

    private LabelControl labelControlWeighting;

    private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;

    private SimpleButton simpleButtonDefault;

    private SimpleButton simpleButtonReset;

    private SimpleButton simpleButtonPaste;

    private SimpleButton simpleButtonCopy;

    private SimpleButton simpleButtonPreview;

    private SimpleButton simpleButtonCancel;

    private SimpleButton simpleButtonOK;

    private ProgressBarControl progressBarControlBuild;

    private GroupControl groupControlParameters;

    private SpinEdit spinEditTime;

    private SpinEdit spinEditStrength;

    private SpinEdit spinEditUpperThreshold;

    private SpinEdit spinEditLowerThreshold;

    private TrackBarControl trackBarControlTime;

    private ComboBoxEdit comboBoxEditWeightingType;

    private TrackBarControl trackBarControlStrength;

    private TrackBarControl trackBarControlUpperThreshold;

    private TrackBarControl trackBarControlLowerThreshold;

    private GroupControl groupControlMasks;

    private TextEdit textEditMaskDeposit;

    private LabelControl labelControlMaskDeposit;

    private GroupControl groupControlFile;

    private LabelControl labelControlFileFormat;

    private ComboBoxEdit comboBoxEditFileFormat;

    private LabelControl labelControlFileFolder;

    private CheckEdit checkEditFileSave;

    private LabelControl labelControlNotePreviewType;

    private ButtonEdit buttonEditFileFolder;

    private CheckEdit checkEditMaskSmooth;

    private CheckEdit checkEditMaskAuto;

    private SimpleButton simpleButtonSave;

    private SimpleButton simpleButtonOpen;

    private SimpleButton simpleButtonFrameSequence;

    /// <summary>
    /// This property is write-only and must be set before the form is shown. If it is still null at
    /// Load time, the form closes itself at once.
    /// </summary>
    public ErosionThermalDevice dlgErosionThermalDevice
    {
        set
        {
            m_cErosionThermalDeviceSource = value;
        }
    }

    public QUAMERA.HMES.Editor.Viewport.xUCViewportControl dlgEditorViewportControl
    {
        set
        {
            m_cViewportControl = value;
        }
    }

    protected override bool SupportAdvancedTitlePainting => false;

    /// <summary>
    /// The designer controls must exist before InitializeFormContent sets their ranges, lists and
    /// worker events.
    /// </summary>
    public xformModifierErosionThermal()
    {
        InitializeComponent();
        InitializeFormContent();
    }

    private void InitializeFormContent()
    {
        // The AppStarting cursor stays until the Shown handler restores the default cursor.
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
        // Setting ranges and list items can raise ValueChanged or SelectedIndexChanged. The flag
        // keeps those events from writing into the local device during setup.
        m_nDoBlockEvents = true;
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        XtraFormx.SetKeyPreview(this);
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        // The lower threshold may go down to 0, while the upper threshold starts at 1. Each spin
        // edit gets the same range as its track bar, so a value accepted by one is also valid for
        // the other.
        TrackBarControlx.MinimumMaximum(trackBarControlLowerThreshold, 0, 100);
        TrackBarControlx.LargeChange(trackBarControlLowerThreshold);
        TrackBarControlx.TickFrequency(trackBarControlLowerThreshold);
        SpinEditx.MinimumMaximum(spinEditLowerThreshold, decimal.Zero, 100m);
        SpinEditx.FiringModeDefault(spinEditLowerThreshold);
        SpinEditx.MaskNumericDecimal(spinEditLowerThreshold);
        TrackBarControlx.MinimumMaximum(trackBarControlUpperThreshold, 1, 100);
        TrackBarControlx.LargeChange(trackBarControlUpperThreshold);
        TrackBarControlx.TickFrequency(trackBarControlUpperThreshold);
        SpinEditx.MinimumMaximum(spinEditUpperThreshold, decimal.One, 100m);
        SpinEditx.FiringModeDefault(spinEditUpperThreshold);
        SpinEditx.MaskNumericDecimal(spinEditUpperThreshold);
        TrackBarControlx.MinimumMaximum(trackBarControlStrength, 0, 100);
        TrackBarControlx.LargeChange(trackBarControlStrength);
        TrackBarControlx.TickFrequency(trackBarControlStrength);
        SpinEditx.MinimumMaximum(spinEditStrength, decimal.Zero, 100m);
        SpinEditx.FiringModeDefault(spinEditStrength);
        SpinEditx.MaskNumericDecimal(spinEditStrength);
        // SelectedIndex is later cast straight to EWeightingType. The order of WeightingTypeList
        // must therefore match the enum values, with item 0 being enum value 0.
        ComboBoxEditx.AddRange(comboBoxEditWeightingType, ErosionThermal.WeightingTypeList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditWeightingType);
        // The Time controls edit Passes, which is bounded here to 1–100.
        TrackBarControlx.MinimumMaximum(trackBarControlTime, 1, 100);
        TrackBarControlx.LargeChange(trackBarControlTime);
        TrackBarControlx.TickFrequency(trackBarControlTime);
        SpinEditx.MinimumMaximum(spinEditTime, decimal.One, 100m);
        SpinEditx.FiringModeDefault(spinEditTime);
        SpinEditx.MaskNumericDecimal(spinEditTime);
        TextEditx.MaxLengthToFileNameMaximum(textEditMaskDeposit);
        // This list follows the same rule as the weighting list: its index is cast to EMaskFormat
        // in both directions.
        ComboBoxEditx.AddRange(comboBoxEditFileFormat, QUAMERA.HMES.FileFormats.Common.MaskFormatList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
        ButtonEditx.ButtonToolTip(buttonEditFileFolder, 0, QUAMERA.HMES.Properties.Resources.z_ToolTip_FolderBrowse);
        ButtonEditx.SetMaxLengthToPathNameMaximum(buttonEditFileFolder);
        labelControlNotePreviewType.Text = QUAMERA.HMES.Properties.Resources.z_NotePreviewType;
        m_nIsBackgroundWorkerBusy = false;
        m_nIsBackgroundWorkerRunPending = false;
        // The handlers are attached once, for the whole life of the form. Each preview reuses the
        // same worker.
        m_backgroundWorker.DoWork += backgroundWorker_DoWork;
        m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
        m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        // BackgroundWorker.ReportProgress throws if progress reporting is off. The worker is
        // passed to Execute, and its progress reports drive progressBarControlBuild.
        m_backgroundWorker.WorkerReportsProgress = true;
        // Cancellation is unsupported, so every build runs to completion. FormClosing and the
        // disabled buttons make the form wait for it.
        m_backgroundWorker.WorkerSupportsCancellation = false;
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The checks are ordered so that each one can dereference what the previous one confirmed. A
    /// missing source, a missing colorset or an empty datamap closes the form before the preview
    /// panel is touched.
    /// </summary>
    private void xformErosionThermal_Load(object sender, System.EventArgs e)
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
        m_nDoBlockEvents = true;
        if (m_cErosionThermalDeviceSource == null)
        {
            Close();
            return;
        }
        if (m_cErosionThermalDeviceSource.Colorset == null)
        {
            Close();
            return;
        }
        if (Datamap.IsNullOrEmpty(m_cErosionThermalDeviceSource.Datamap))
        {
            Close();
            return;
        }
        // The source datamap is the preview's original. The erosion is only ever applied to the
        // panel's separate modified datamap.
        xucPreviewOpenGLMain.Initialize(m_cErosionThermalDeviceSource.Datamap);
        xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
        xucPreviewOpenGLMain.DoShowAltitudePanel(true);
        xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
        xucPreviewOpenGLMain.SetThreadsCaption(m_cErosionThermalDeviceSource.SIMDCount, m_cErosionThermalDeviceSource.ThreadCount);
        xucPreviewOpenGLMain.PreviewOpenGLPanel.PreviewType = QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EPreviewType.Crop;
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified, QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, m_cErosionThermalDeviceSource.Datamap);
        xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cErosionThermalDeviceSource.Colorset.Name, m_cErosionThermalDeviceSource.Colorset.IsAutoRange);
        // ResetForm must run before SetControlsToProperties. Otherwise the controls would show the
        // values of a freshly constructed device instead of the source's values.
        ResetForm();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    private void xformErosionThermal_Shown(object sender, System.EventArgs e)
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// The worker may still be writing to the preview panel, and its completion handler touches
    /// controls. Closing is refused until m_nIsBackgroundWorkerBusy is cleared.
    /// </summary>
    private void xformErosionThermal_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (m_nIsBackgroundWorkerBusy)
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// The worker is created in a field initializer rather than in the components container, so it
    /// is disposed here explicitly.
    /// </summary>
    private void xformErosionThermal_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        m_backgroundWorker.Dispose();
    }

    /// <summary>
    /// This works only because KeyPreview was enabled in InitializeFormContent. F5 does not set
    /// m_nPreviewWithPreviewButton, so focus stays where it was.
    /// </summary>
    private void xformErosionThermal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.F5)
        {
            DrawPreview();
            e.Handled = true;
        }
    }

    /// <summary>
    /// The mask name, the check boxes and the folder have no change handlers. They reach the local
    /// device only here, just before it is copied into the source. The folder text is qualified
    /// with Path.Qualify first.
    /// </summary>
    private void simpleButtonOK_Click(object sender, System.EventArgs e)
    {
        m_cErosionThermalDeviceLocal.DepositMaskFileName = textEditMaskDeposit.Text;
        m_cErosionThermalDeviceLocal.DoSaveMasks = checkEditFileSave.Checked;
        m_cErosionThermalDeviceLocal.DoAutoExposureMasks = checkEditMaskAuto.Checked;
        m_cErosionThermalDeviceLocal.DoSmoothMasks = checkEditMaskSmooth.Checked;
        m_cErosionThermalDeviceLocal.MaskFileFormat = (QUAMERA.HMES.FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
        m_cErosionThermalDeviceLocal.MasksFolder = QUAMERA.HMES.FileSystem.Path.Qualify(buttonEditFileFolder.Text);
        // This is the single point where the caller's device changes. Cancel has no Click handler,
        // so cancelling leaves the source untouched.
        m_cErosionThermalDeviceSource.Copy(m_cErosionThermalDeviceLocal);
        base.DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
    }

    private void simpleButtonPreview_Click(object sender, System.EventArgs e)
    {
        m_nPreviewWithPreviewButton = true;
        DrawPreview();
    }

    /// <summary>
    /// This copies the local device as it stands. The mask name, check boxes and folder in it still
    /// hold the values last loaded into the form, because their current text is only read on OK.
    /// </summary>
    private void simpleButtonCopy_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cErosionThermalDeviceLocal.ToClipboard();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The pasted values are pushed into the controls while events are blocked. This stops the
    /// handlers from writing the same values back or mirroring them twice.
    /// </summary>
    private void simpleButtonPaste_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cErosionThermalDeviceLocal.FromClipboard();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The controls are refreshed and a preview is started only when LoadFile reports success. A
    /// cancelled or failed open leaves everything as it was.
    /// </summary>
    private void simpleButtonOpen_Click(object sender, System.EventArgs e)
    {
        if (m_cErosionThermalDeviceLocal.LoadFile())
        {
            m_nDoBlockEvents = true;
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    private void simpleButtonSave_Click(object sender, System.EventArgs e)
    {
        m_cErosionThermalDeviceLocal.SaveFile();
    }

    /// <summary>
    /// Every edit is discarded by recopying the source into the local device. Nothing is written
    /// back to the source.
    /// </summary>
    private void simpleButtonReset_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;
        ResetForm();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The local device returns to its own defaults. The source stays unchanged until OK.
    /// </summary>
    private void simpleButtonDefault_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cErosionThermalDeviceLocal.Default();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    private void simpleButtonFrameSequence_Click(object sender, System.EventArgs e)
    {
        m_cErosionThermalDeviceLocal.FrameSettings.Edit();
    }

    /// <summary>
    /// Every paired handler follows the same pattern. It raises the guard, writes the value to the
    /// local device, sets the partner control and lowers the guard. Without the guard, setting the
    /// partner would fire the partner's handler, which would then write back to this control.
    /// </summary>
    private void trackBarControlLowerThreshold_ValueChanged(object sender, System.EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cErosionThermalDeviceLocal.LowerThreshold = trackBarControlLowerThreshold.Value;
            spinEditLowerThreshold.Value = trackBarControlLowerThreshold.Value;
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditLowerThreshold_ValueChanged(object sender, System.EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            // Casting to int truncates the decimal. A spin value of 12.7, for example, stores 12
            // and moves the track bar to 12.
            m_cErosionThermalDeviceLocal.LowerThreshold = (int)spinEditLowerThreshold.Value;
            trackBarControlLowerThreshold.Value = (int)spinEditLowerThreshold.Value;
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// The lower and upper thresholds are stored independently. Only their control ranges, 0–100
    /// and 1–100, bound them in this form.
    /// </summary>
    private void trackBarControlUpperThreshold_ValueChanged(object sender, System.EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cErosionThermalDeviceLocal.UpperThreshold = trackBarControlUpperThreshold.Value;
            spinEditUpperThreshold.Value = trackBarControlUpperThreshold.Value;
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditUpperThreshold_ValueChanged(object sender, System.EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cErosionThermalDeviceLocal.UpperThreshold = (int)spinEditUpperThreshold.Value;
            trackBarControlUpperThreshold.Value = (int)spinEditUpperThreshold.Value;
            m_nDoBlockEvents = false;
        }
    }

    private void trackBarControlStrength_ValueChanged(object sender, System.EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cErosionThermalDeviceLocal.Strength = trackBarControlStrength.Value;
            spinEditStrength.Value = trackBarControlStrength.Value;
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditStrength_ValueChanged(object sender, System.EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cErosionThermalDeviceLocal.Strength = (int)spinEditStrength.Value;
            trackBarControlStrength.Value = (int)spinEditStrength.Value;
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// There is no partner control here. The guard only stops SetControlsToProperties and pasted
    /// values from being written back.
    /// </summary>
    private void comboBoxEditWeightingType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cErosionThermalDeviceLocal.WeightingType = (QUAMERA.HMES.Erosion.ErosionThermal.EWeightingType)comboBoxEditWeightingType.SelectedIndex;
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// The Time controls drive the device's Passes value.
    /// </summary>
    private void trackBarControlTime_ValueChanged(object sender, System.EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cErosionThermalDeviceLocal.Passes = trackBarControlTime.Value;
            spinEditTime.Value = trackBarControlTime.Value;
            m_nDoBlockEvents = false;
        }
    }

    private void spinEditTime_ValueChanged(object sender, System.EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cErosionThermalDeviceLocal.Passes = (int)spinEditTime.Value;
            trackBarControlTime.Value = (int)spinEditTime.Value;
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// This handler has no guard. When SetControlsToProperties sets the index, the same format is
    /// simply written back to the local device.
    /// </summary>
    private void comboBoxEditFileFormat_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        m_cErosionThermalDeviceLocal.MaskFileFormat = (QUAMERA.HMES.FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
    }

    /// <summary>
    /// The browser starts at the local device's MasksFolder, or at the documents folder when that
    /// is null or empty. The chosen path goes only into the text box and reaches the device on OK.
    /// </summary>
    private void buttonEditFileFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        string selectedPath = (string.IsNullOrEmpty(m_cErosionThermalDeviceLocal.MasksFolder) ? QUAMERA.HMES.Platform.Folders.DocumentsFolder() : m_cErosionThermalDeviceLocal.MasksFolder);
        using DevExpress.XtraEditors.XtraFolderBrowserDialog xtraFolderBrowserDialog = new DevExpress.XtraEditors.XtraFolderBrowserDialog();
        xtraFolderBrowserDialog.Description = QUAMERA.HMES.Properties.Resources.z_BrowseFolder_Mask;
        xtraFolderBrowserDialog.ShowNewFolderButton = false;
        xtraFolderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
        xtraFolderBrowserDialog.SelectedPath = selectedPath;
        if (xtraFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            buttonEditFileFolder.Text = QUAMERA.HMES.FileSystem.Path.Qualify(xtraFolderBrowserDialog.SelectedPath);
        }
    }

    /// <summary>
    /// Each HelpRequested handler shows a resource string at the cursor. The track bar and spin
    /// edit of a pair share one string.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonPreview_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonPreview, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPreview, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonCopy, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonPaste, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonOpen_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonOpen, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_ButtonOpen, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonSave_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonSave, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_ButtonSave, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonReset, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonDefault, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonFrameSequence_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonFrameSequence, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_FrameSequence, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlLowerThreshold_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(trackBarControlLowerThreshold, QUAMERA.HMES.Properties.Resources.zFormModifierErosionThermal_ContextHelp_LowerThreshold, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditLowerThreshold_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditLowerThreshold, QUAMERA.HMES.Properties.Resources.zFormModifierErosionThermal_ContextHelp_LowerThreshold, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlUpperThreshold_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(trackBarControlUpperThreshold, QUAMERA.HMES.Properties.Resources.zFormModifierErosionThermal_ContextHelp_UpperThreshold, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditUpperThreshold_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditUpperThreshold, QUAMERA.HMES.Properties.Resources.zFormModifierErosionThermal_ContextHelp_UpperThreshold, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlStrength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(trackBarControlStrength, QUAMERA.HMES.Properties.Resources.zFormModifierErosionThermal_ContextHelp_Strength, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditStrength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditStrength, QUAMERA.HMES.Properties.Resources.zFormModifierErosionThermal_ContextHelp_Strength, System.Windows.Forms.Cursor.Position);
    }

    private void comboBoxEditWeightingType_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(comboBoxEditWeightingType, QUAMERA.HMES.Properties.Resources.zFormModifierErosionThermal_ContextHelp_WeightingType, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlTime_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(trackBarControlTime, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_Time, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditTime_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditTime, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_Time, System.Windows.Forms.Cursor.Position);
    }

    private void textEditMaskDeposit_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(textEditMaskDeposit, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_MaskFileName, System.Windows.Forms.Cursor.Position);
    }

    private void checkEditMaskAuto_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(checkEditMaskAuto, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_MaskAutoexposure, System.Windows.Forms.Cursor.Position);
    }

    private void checkEditMaskSmooth_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(checkEditMaskSmooth, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_MaskSmooth, System.Windows.Forms.Cursor.Position);
    }

    private void checkEditFileSave_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(checkEditFileSave, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_MaskDoSave, System.Windows.Forms.Cursor.Position);
    }

    private void comboBoxEditFileFormat_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(comboBoxEditFileFormat, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_MaskFormat, System.Windows.Forms.Cursor.Position);
    }

    private void buttonEditFileFolder_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(buttonEditFileFolder, QUAMERA.HMES.Properties.Resources.zFormModifierErosion_ContextHelp_MaskFolder, System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// This changes only the local device. Callers follow it with SetControlsToProperties while
    /// events are blocked, so that the controls match.
    /// </summary>
    private void ResetForm()
    {
        m_cErosionThermalDeviceLocal.Copy(m_cErosionThermalDeviceSource);
    }

    /// <summary>
    /// Every caller raises m_nDoBlockEvents first. Only comboBoxEditFileFormat's handler ignores
    /// the flag. Enum values become list indexes by a direct int cast.
    /// </summary>
    private void SetControlsToProperties()
    {
        trackBarControlLowerThreshold.Value = m_cErosionThermalDeviceLocal.LowerThreshold;
        spinEditLowerThreshold.Value = m_cErosionThermalDeviceLocal.LowerThreshold;
        trackBarControlUpperThreshold.Value = m_cErosionThermalDeviceLocal.UpperThreshold;
        spinEditUpperThreshold.Value = m_cErosionThermalDeviceLocal.UpperThreshold;
        trackBarControlStrength.Value = m_cErosionThermalDeviceLocal.Strength;
        spinEditStrength.Value = m_cErosionThermalDeviceLocal.Strength;
        comboBoxEditWeightingType.SelectedIndex = (int)m_cErosionThermalDeviceLocal.WeightingType;
        trackBarControlTime.Value = m_cErosionThermalDeviceLocal.Passes;
        spinEditTime.Value = m_cErosionThermalDeviceLocal.Passes;
        textEditMaskDeposit.Text = m_cErosionThermalDeviceLocal.DepositMaskFileName;
        checkEditFileSave.Checked = m_cErosionThermalDeviceLocal.DoSaveMasks;
        checkEditMaskAuto.Checked = m_cErosionThermalDeviceLocal.DoAutoExposureMasks;
        checkEditMaskSmooth.Checked = m_cErosionThermalDeviceLocal.DoSmoothMasks;
        comboBoxEditFileFormat.SelectedIndex = (int)m_cErosionThermalDeviceLocal.MaskFileFormat;
        buttonEditFileFolder.Text = m_cErosionThermalDeviceLocal.MasksFolder;
    }

    /// <summary>
    /// If the preview panel is not valid, the method returns without queuing anything. When the
    /// worker is idle, OK, Cancel, Preview and the form's close button are disabled before the
    /// build starts. When the worker is busy, the request is only recorded and replayed later.
    /// </summary>
    private void DrawPreview()
    {
        if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
        {
            return;
        }
        if (!m_nIsBackgroundWorkerBusy)
        {
            simpleButtonOK.Enabled = false;
            simpleButtonCancel.Enabled = false;
            simpleButtonPreview.Enabled = false;
            QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, nEnable: false);
            xucPreviewOpenGLMain.SetTimeToBuild(QUAMERA.HMES.Properties.Resources.z_building);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
            // The flag is set before RunWorkerAsync, so any DrawPreview call that arrives before
            // completion takes the pending branch instead of starting a second run.
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }
        else
        {
            m_nIsBackgroundWorkerRunPending = true;
        }
    }

    /// <summary>
    /// This runs on a worker thread. The panel lock is held while the original datamap is copied
    /// over the modified one and the erosion is executed. The result is true whenever the lock was
    /// obtained, even if the copy failed and Execute was skipped.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
        {
            // Each build starts from the unmodified original. Pressing Preview twice with the same
            // settings gives the same result instead of eroding the terrain twice.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
            {
                m_cErosionThermalDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
            }
            // The lock is released before RenderPreviewData is called.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
            e.Result = true;
        }
        else
        {
            // When the lock is not obtained, the completion handler skips Refresh3D. It still
            // updates the timings and re-enables the controls.
            e.Result = false;
        }
    }

    private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
        progressBarControlBuild.Position = e.ProgressPercentage;
    }

    /// <summary>
    /// Error is checked first because reading Result after the worker threw raises an exception.
    /// The short-circuit &amp;&amp; keeps that read from happening.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        if (e.Error == null && (bool)e.Result)
        {
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
        }
        // The time of the last Execute is passed to DateTimex.EstimatedMilliseconds together with
        // both sizes: the full source datamap and the preview's modified datamap.
        int executeTime = m_cErosionThermalDeviceLocal.ExecuteTime;
        int nEstimatedMilliseconds = DateTimex.EstimatedMilliseconds(m_cErosionThermalDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, executeTime);
        xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedMilliseconds);
        xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
        simpleButtonOK.Enabled = true;
        simpleButtonCancel.Enabled = true;
        simpleButtonPreview.Enabled = true;
        QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, nEnable: true);
        // The bar goes back to 0 so that the next build's progress starts from empty.
        progressBarControlBuild.Position = 0;
        if (m_nPreviewWithPreviewButton)
        {
            m_nPreviewWithPreviewButton = false;
            simpleButtonPreview.Focus();
        }
        // Busy is cleared before the pending flag is checked. The replayed DrawPreview then sees
        // an idle worker and starts a build. In the other order it would only set the pending flag
        // again, and nothing would run.
        m_nIsBackgroundWorkerBusy = false;
        if (m_nIsBackgroundWorkerRunPending)
        {
            m_nIsBackgroundWorkerRunPending = false;
            DrawPreview();
        }
    }

    /// <summary>
    /// Only the designer container is released here. The background worker is disposed in
    /// FormClosed.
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
    /// The designer layout also wires every Click, ValueChanged, SelectedIndexChanged and
    /// HelpRequested handler, and the form's Load, Shown, closing and KeyDown events.
    /// </summary>
    private void InitializeComponent()
    {
        this.labelControlWeighting = new DevExpress.XtraEditors.LabelControl();
        this.labelControlTime = new DevExpress.XtraEditors.LabelControl();
        this.labelControlStrength = new DevExpress.XtraEditors.LabelControl();
        this.labelControlUpper = new DevExpress.XtraEditors.LabelControl();
        this.labelControlLower = new DevExpress.XtraEditors.LabelControl();
        this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
        this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
        this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
        this.spinEditTime = new DevExpress.XtraEditors.SpinEdit();
        this.spinEditStrength = new DevExpress.XtraEditors.SpinEdit();
        this.spinEditUpperThreshold = new DevExpress.XtraEditors.SpinEdit();
        this.spinEditLowerThreshold = new DevExpress.XtraEditors.SpinEdit();
        this.trackBarControlTime = new DevExpress.XtraEditors.TrackBarControl();
        this.comboBoxEditWeightingType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.trackBarControlStrength = new DevExpress.XtraEditors.TrackBarControl();
        this.trackBarControlUpperThreshold = new DevExpress.XtraEditors.TrackBarControl();
        this.trackBarControlLowerThreshold = new DevExpress.XtraEditors.TrackBarControl();
        this.groupControlMasks = new DevExpress.XtraEditors.GroupControl();
        this.checkEditMaskAuto = new DevExpress.XtraEditors.CheckEdit();
        this.checkEditMaskSmooth = new DevExpress.XtraEditors.CheckEdit();
        this.textEditMaskDeposit = new DevExpress.XtraEditors.TextEdit();
        this.labelControlMaskDeposit = new DevExpress.XtraEditors.LabelControl();
        this.groupControlFile = new DevExpress.XtraEditors.GroupControl();
        this.buttonEditFileFolder = new DevExpress.XtraEditors.ButtonEdit();
        this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControlFileFolder = new DevExpress.XtraEditors.LabelControl();
        this.checkEditFileSave = new DevExpress.XtraEditors.CheckEdit();
        this.labelControlNotePreviewType = new DevExpress.XtraEditors.LabelControl();
        this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonFrameSequence = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
        this.groupControlParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditTime.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditUpperThreshold.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditLowerThreshold.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTime.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWeightingType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlUpperThreshold)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlUpperThreshold.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLowerThreshold)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLowerThreshold.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlMasks)).BeginInit();
        this.groupControlMasks.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskAuto.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskSmooth.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditMaskDeposit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).BeginInit();
        this.groupControlFile.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileFolder.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).BeginInit();
        this.SuspendLayout();
        // labelControlWeighting
        this.labelControlWeighting.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlWeighting.Location = new System.Drawing.Point(11, 111);
        this.labelControlWeighting.Name = "labelControlWeighting";
        this.labelControlWeighting.Size = new System.Drawing.Size(87, 15);
        this.labelControlWeighting.TabIndex = 9;
        this.labelControlWeighting.Text = "Weighting:";
        // labelControlTime
        this.labelControlTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlTime.Location = new System.Drawing.Point(11, 138);
        this.labelControlTime.Name = "labelControlTime";
        this.labelControlTime.Size = new System.Drawing.Size(87, 15);
        this.labelControlTime.TabIndex = 11;
        this.labelControlTime.Text = "Time:";
        // labelControlStrength
        this.labelControlStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlStrength.Location = new System.Drawing.Point(11, 83);
        this.labelControlStrength.Name = "labelControlStrength";
        this.labelControlStrength.Size = new System.Drawing.Size(87, 15);
        this.labelControlStrength.TabIndex = 6;
        this.labelControlStrength.Text = "Strength:";
        // labelControlUpper
        this.labelControlUpper.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlUpper.Location = new System.Drawing.Point(11, 57);
        this.labelControlUpper.Name = "labelControlUpper";
        this.labelControlUpper.Size = new System.Drawing.Size(87, 15);
        this.labelControlUpper.TabIndex = 3;
        this.labelControlUpper.Text = "Talus maximum:";
        // labelControlLower
        this.labelControlLower.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlLower.Location = new System.Drawing.Point(11, 31);
        this.labelControlLower.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
        this.labelControlLower.Name = "labelControlLower";
        this.labelControlLower.Size = new System.Drawing.Size(87, 15);
        this.labelControlLower.TabIndex = 0;
        this.labelControlLower.Text = "Talus minimum:";
        // xucPreviewOpenGLMain
        this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
        this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
        this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
        this.xucPreviewOpenGLMain.TabIndex = 11;
        // simpleButtonDefault
        this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 335);
        this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
        this.simpleButtonDefault.Name = "simpleButtonDefault";
        this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonDefault.TabIndex = 9;
        this.simpleButtonDefault.Text = "Default";
        this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
        this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
        // simpleButtonReset
        this.simpleButtonReset.Location = new System.Drawing.Point(1285, 306);
        this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonReset.Name = "simpleButtonReset";
        this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonReset.TabIndex = 8;
        this.simpleButtonReset.Text = "Reset";
        this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
        this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
        // simpleButtonPaste
        this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 195);
        this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
        this.simpleButtonPaste.Name = "simpleButtonPaste";
        this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonPaste.TabIndex = 5;
        this.simpleButtonPaste.Text = "Paste";
        this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
        this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
        // simpleButtonCopy
        this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 166);
        this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
        this.simpleButtonCopy.Name = "simpleButtonCopy";
        this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCopy.TabIndex = 4;
        this.simpleButtonCopy.Text = "Copy";
        this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
        this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
        // simpleButtonPreview
        this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
        this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
        this.simpleButtonPreview.Name = "simpleButtonPreview";
        this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonPreview.TabIndex = 2;
        this.simpleButtonPreview.Text = "Preview";
        this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
        this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
        // simpleButtonCancel
        this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
        this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonCancel.Name = "simpleButtonCancel";
        this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCancel.TabIndex = 1;
        this.simpleButtonCancel.Text = "Cancel";
        this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
        // simpleButtonOK
        this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
        this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
        this.simpleButtonOK.Name = "simpleButtonOK";
        this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonOK.TabIndex = 0;
        this.simpleButtonOK.Text = "OK";
        this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
        this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
        // progressBarControlBuild
        this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
        this.progressBarControlBuild.Name = "progressBarControlBuild";
        this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
        this.progressBarControlBuild.TabIndex = 3;
        // groupControlParameters
        this.groupControlParameters.Controls.Add(this.spinEditTime);
        this.groupControlParameters.Controls.Add(this.spinEditStrength);
        this.groupControlParameters.Controls.Add(this.spinEditUpperThreshold);
        this.groupControlParameters.Controls.Add(this.spinEditLowerThreshold);
        this.groupControlParameters.Controls.Add(this.trackBarControlTime);
        this.groupControlParameters.Controls.Add(this.comboBoxEditWeightingType);
        this.groupControlParameters.Controls.Add(this.trackBarControlStrength);
        this.groupControlParameters.Controls.Add(this.trackBarControlUpperThreshold);
        this.groupControlParameters.Controls.Add(this.trackBarControlLowerThreshold);
        this.groupControlParameters.Controls.Add(this.labelControlLower);
        this.groupControlParameters.Controls.Add(this.labelControlWeighting);
        this.groupControlParameters.Controls.Add(this.labelControlUpper);
        this.groupControlParameters.Controls.Add(this.labelControlTime);
        this.groupControlParameters.Controls.Add(this.labelControlStrength);
        this.groupControlParameters.Location = new System.Drawing.Point(820, 18);
        this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
        this.groupControlParameters.Name = "groupControlParameters";
        this.groupControlParameters.Size = new System.Drawing.Size(451, 168);
        this.groupControlParameters.TabIndex = 12;
        this.groupControlParameters.Text = "Parameters";
        // spinEditTime
        this.spinEditTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.spinEditTime.Location = new System.Drawing.Point(370, 136);
        this.spinEditTime.Name = "spinEditTime";
        this.spinEditTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditTime.Size = new System.Drawing.Size(69, 20);
        this.spinEditTime.TabIndex = 13;
        this.spinEditTime.ValueChanged += new System.EventHandler(this.spinEditTime_ValueChanged);
        this.spinEditTime.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditTime_HelpRequested);
        // spinEditStrength
        this.spinEditStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.spinEditStrength.Location = new System.Drawing.Point(370, 81);
        this.spinEditStrength.Name = "spinEditStrength";
        this.spinEditStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditStrength.Size = new System.Drawing.Size(69, 20);
        this.spinEditStrength.TabIndex = 8;
        this.spinEditStrength.ValueChanged += new System.EventHandler(this.spinEditStrength_ValueChanged);
        this.spinEditStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStrength_HelpRequested);
        // spinEditUpperThreshold
        this.spinEditUpperThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.spinEditUpperThreshold.Location = new System.Drawing.Point(370, 55);
        this.spinEditUpperThreshold.Name = "spinEditUpperThreshold";
        this.spinEditUpperThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditUpperThreshold.Size = new System.Drawing.Size(69, 20);
        this.spinEditUpperThreshold.TabIndex = 5;
        this.spinEditUpperThreshold.ValueChanged += new System.EventHandler(this.spinEditUpperThreshold_ValueChanged);
        this.spinEditUpperThreshold.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditUpperThreshold_HelpRequested);
        // spinEditLowerThreshold
        this.spinEditLowerThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.spinEditLowerThreshold.Location = new System.Drawing.Point(370, 29);
        this.spinEditLowerThreshold.Name = "spinEditLowerThreshold";
        this.spinEditLowerThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditLowerThreshold.Size = new System.Drawing.Size(69, 20);
        this.spinEditLowerThreshold.TabIndex = 2;
        this.spinEditLowerThreshold.ValueChanged += new System.EventHandler(this.spinEditLowerThreshold_ValueChanged);
        this.spinEditLowerThreshold.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLowerThreshold_HelpRequested);
        // trackBarControlTime
        this.trackBarControlTime.EditValue = null;
        this.trackBarControlTime.Location = new System.Drawing.Point(104, 135);
        this.trackBarControlTime.Name = "trackBarControlTime";
        this.trackBarControlTime.Properties.AutoSize = false;
        this.trackBarControlTime.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlTime.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlTime.Size = new System.Drawing.Size(260, 23);
        this.trackBarControlTime.TabIndex = 12;
        this.trackBarControlTime.ValueChanged += new System.EventHandler(this.trackBarControlTime_ValueChanged);
        this.trackBarControlTime.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlTime_HelpRequested);
        // comboBoxEditWeightingType
        this.comboBoxEditWeightingType.Location = new System.Drawing.Point(104, 109);
        this.comboBoxEditWeightingType.Name = "comboBoxEditWeightingType";
        this.comboBoxEditWeightingType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditWeightingType.Size = new System.Drawing.Size(179, 20);
        this.comboBoxEditWeightingType.TabIndex = 10;
        this.comboBoxEditWeightingType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWeightingType_SelectedIndexChanged);
        this.comboBoxEditWeightingType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditWeightingType_HelpRequested);
        // trackBarControlStrength
        this.trackBarControlStrength.EditValue = null;
        this.trackBarControlStrength.Location = new System.Drawing.Point(104, 80);
        this.trackBarControlStrength.Name = "trackBarControlStrength";
        this.trackBarControlStrength.Properties.AutoSize = false;
        this.trackBarControlStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlStrength.Size = new System.Drawing.Size(260, 23);
        this.trackBarControlStrength.TabIndex = 7;
        this.trackBarControlStrength.ValueChanged += new System.EventHandler(this.trackBarControlStrength_ValueChanged);
        this.trackBarControlStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlStrength_HelpRequested);
        // trackBarControlUpperThreshold
        this.trackBarControlUpperThreshold.EditValue = null;
        this.trackBarControlUpperThreshold.Location = new System.Drawing.Point(104, 54);
        this.trackBarControlUpperThreshold.Name = "trackBarControlUpperThreshold";
        this.trackBarControlUpperThreshold.Properties.AutoSize = false;
        this.trackBarControlUpperThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlUpperThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlUpperThreshold.Size = new System.Drawing.Size(260, 23);
        this.trackBarControlUpperThreshold.TabIndex = 4;
        this.trackBarControlUpperThreshold.ValueChanged += new System.EventHandler(this.trackBarControlUpperThreshold_ValueChanged);
        this.trackBarControlUpperThreshold.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlUpperThreshold_HelpRequested);
        // trackBarControlLowerThreshold
        this.trackBarControlLowerThreshold.EditValue = null;
        this.trackBarControlLowerThreshold.Location = new System.Drawing.Point(104, 28);
        this.trackBarControlLowerThreshold.Name = "trackBarControlLowerThreshold";
        this.trackBarControlLowerThreshold.Properties.AutoSize = false;
        this.trackBarControlLowerThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlLowerThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlLowerThreshold.Size = new System.Drawing.Size(260, 23);
        this.trackBarControlLowerThreshold.TabIndex = 1;
        this.trackBarControlLowerThreshold.ValueChanged += new System.EventHandler(this.trackBarControlLowerThreshold_ValueChanged);
        this.trackBarControlLowerThreshold.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlLowerThreshold_HelpRequested);
        // groupControlMasks
        this.groupControlMasks.Controls.Add(this.checkEditMaskAuto);
        this.groupControlMasks.Controls.Add(this.checkEditMaskSmooth);
        this.groupControlMasks.Controls.Add(this.textEditMaskDeposit);
        this.groupControlMasks.Controls.Add(this.labelControlMaskDeposit);
        this.groupControlMasks.Location = new System.Drawing.Point(820, 192);
        this.groupControlMasks.Name = "groupControlMasks";
        this.groupControlMasks.Size = new System.Drawing.Size(451, 110);
        this.groupControlMasks.TabIndex = 13;
        this.groupControlMasks.Text = "Output Masks";
        // checkEditMaskAuto
        this.checkEditMaskAuto.Location = new System.Drawing.Point(104, 55);
        this.checkEditMaskAuto.Name = "checkEditMaskAuto";
        this.checkEditMaskAuto.Properties.Caption = "Auto exposure";
        this.checkEditMaskAuto.Size = new System.Drawing.Size(135, 20);
        this.checkEditMaskAuto.TabIndex = 2;
        this.checkEditMaskAuto.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditMaskAuto_HelpRequested);
        // checkEditMaskSmooth
        this.checkEditMaskSmooth.Location = new System.Drawing.Point(104, 81);
        this.checkEditMaskSmooth.Name = "checkEditMaskSmooth";
        this.checkEditMaskSmooth.Properties.Caption = "Smooth mask";
        this.checkEditMaskSmooth.Size = new System.Drawing.Size(135, 20);
        this.checkEditMaskSmooth.TabIndex = 3;
        this.checkEditMaskSmooth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditMaskSmooth_HelpRequested);
        // textEditMaskDeposit
        this.textEditMaskDeposit.Location = new System.Drawing.Point(104, 29);
        this.textEditMaskDeposit.Name = "textEditMaskDeposit";
        this.textEditMaskDeposit.Size = new System.Drawing.Size(223, 20);
        this.textEditMaskDeposit.TabIndex = 1;
        this.textEditMaskDeposit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditMaskDeposit_HelpRequested);
        // labelControlMaskDeposit
        this.labelControlMaskDeposit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlMaskDeposit.Location = new System.Drawing.Point(11, 31);
        this.labelControlMaskDeposit.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
        this.labelControlMaskDeposit.Name = "labelControlMaskDeposit";
        this.labelControlMaskDeposit.Size = new System.Drawing.Size(87, 15);
        this.labelControlMaskDeposit.TabIndex = 0;
        this.labelControlMaskDeposit.Text = "Deposit mask:";
        // groupControlFile
        this.groupControlFile.Controls.Add(this.buttonEditFileFolder);
        this.groupControlFile.Controls.Add(this.labelControlFileFormat);
        this.groupControlFile.Controls.Add(this.comboBoxEditFileFormat);
        this.groupControlFile.Controls.Add(this.labelControlFileFolder);
        this.groupControlFile.Controls.Add(this.checkEditFileSave);
        this.groupControlFile.Location = new System.Drawing.Point(820, 308);
        this.groupControlFile.Name = "groupControlFile";
        this.groupControlFile.Size = new System.Drawing.Size(451, 111);
        this.groupControlFile.TabIndex = 14;
        this.groupControlFile.Text = "File Parameters";
        // buttonEditFileFolder
        this.buttonEditFileFolder.Location = new System.Drawing.Point(104, 79);
        this.buttonEditFileFolder.Name = "buttonEditFileFolder";
        this.buttonEditFileFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.buttonEditFileFolder.Size = new System.Drawing.Size(335, 20);
        this.buttonEditFileFolder.TabIndex = 4;
        this.buttonEditFileFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFileFolder_ButtonClick);
        this.buttonEditFileFolder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFileFolder_HelpRequested);
        // labelControlFileFormat
        this.labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFileFormat.Location = new System.Drawing.Point(11, 55);
        this.labelControlFileFormat.Name = "labelControlFileFormat";
        this.labelControlFileFormat.Size = new System.Drawing.Size(87, 15);
        this.labelControlFileFormat.TabIndex = 1;
        this.labelControlFileFormat.Text = "Format:";
        // comboBoxEditFileFormat
        this.comboBoxEditFileFormat.Location = new System.Drawing.Point(104, 53);
        this.comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
        this.comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditFileFormat.Size = new System.Drawing.Size(179, 20);
        this.comboBoxEditFileFormat.TabIndex = 2;
        this.comboBoxEditFileFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFileFormat_SelectedIndexChanged);
        this.comboBoxEditFileFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFileFormat_HelpRequested);
        // labelControlFileFolder
        this.labelControlFileFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFileFolder.Location = new System.Drawing.Point(11, 81);
        this.labelControlFileFolder.Name = "labelControlFileFolder";
        this.labelControlFileFolder.Size = new System.Drawing.Size(87, 15);
        this.labelControlFileFolder.TabIndex = 3;
        this.labelControlFileFolder.Text = "Folder:";
        // checkEditFileSave
        this.checkEditFileSave.Location = new System.Drawing.Point(11, 28);
        this.checkEditFileSave.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
        this.checkEditFileSave.Name = "checkEditFileSave";
        this.checkEditFileSave.Properties.Caption = "Save the mask to disk";
        this.checkEditFileSave.Size = new System.Drawing.Size(135, 20);
        this.checkEditFileSave.TabIndex = 0;
        this.checkEditFileSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFileSave_HelpRequested);
        // labelControlNotePreviewType
        this.labelControlNotePreviewType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlNotePreviewType.Location = new System.Drawing.Point(820, 452);
        this.labelControlNotePreviewType.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
        this.labelControlNotePreviewType.Name = "labelControlNotePreviewType";
        this.labelControlNotePreviewType.Size = new System.Drawing.Size(451, 15);
        this.labelControlNotePreviewType.TabIndex = 15;
        this.labelControlNotePreviewType.Text = "-";
        // simpleButtonSave
        this.simpleButtonSave.Location = new System.Drawing.Point(1285, 265);
        this.simpleButtonSave.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
        this.simpleButtonSave.Name = "simpleButtonSave";
        this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonSave.TabIndex = 7;
        this.simpleButtonSave.Text = "Save...";
        this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
        this.simpleButtonSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSave_HelpRequested);
        // simpleButtonOpen
        this.simpleButtonOpen.Location = new System.Drawing.Point(1285, 236);
        this.simpleButtonOpen.Name = "simpleButtonOpen";
        this.simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonOpen.TabIndex = 6;
        this.simpleButtonOpen.Text = "Open...";
        this.simpleButtonOpen.Click += new System.EventHandler(this.simpleButtonOpen_Click);
        this.simpleButtonOpen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOpen_HelpRequested);
        // simpleButtonFrameSequence
        this.simpleButtonFrameSequence.Location = new System.Drawing.Point(1285, 385);
        this.simpleButtonFrameSequence.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
        this.simpleButtonFrameSequence.Name = "simpleButtonFrameSequence";
        this.simpleButtonFrameSequence.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonFrameSequence.TabIndex = 10;
        this.simpleButtonFrameSequence.Text = "Frame Seq...";
        this.simpleButtonFrameSequence.Click += new System.EventHandler(this.simpleButtonFrameSequence_Click);
        this.simpleButtonFrameSequence.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonFrameSequence_HelpRequested);
        // xformModifierErosionThermal
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1378, 868);
        this.Controls.Add(this.simpleButtonFrameSequence);
        this.Controls.Add(this.simpleButtonSave);
        this.Controls.Add(this.simpleButtonOpen);
        this.Controls.Add(this.labelControlNotePreviewType);
        this.Controls.Add(this.groupControlFile);
        this.Controls.Add(this.groupControlMasks);
        this.Controls.Add(this.groupControlParameters);
        this.Controls.Add(this.simpleButtonDefault);
        this.Controls.Add(this.simpleButtonReset);
        this.Controls.Add(this.simpleButtonPaste);
        this.Controls.Add(this.simpleButtonCopy);
        this.Controls.Add(this.simpleButtonPreview);
        this.Controls.Add(this.simpleButtonCancel);
        this.Controls.Add(this.simpleButtonOK);
        this.Controls.Add(this.progressBarControlBuild);
        this.Controls.Add(this.xucPreviewOpenGLMain);
        this.Name = "xformModifierErosionThermal";
        this.Text = "Thermal Erosion";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformErosionThermal_FormClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformErosionThermal_FormClosed);
        this.Load += new System.EventHandler(this.xformErosionThermal_Load);
        this.Shown += new System.EventHandler(this.xformErosionThermal_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformErosionThermal_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
        this.groupControlParameters.ResumeLayout(false);
        this.groupControlParameters.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditTime.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditUpperThreshold.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditLowerThreshold.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTime.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWeightingType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlUpperThreshold.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlUpperThreshold)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLowerThreshold.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLowerThreshold)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlMasks)).EndInit();
        this.groupControlMasks.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskAuto.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskSmooth.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditMaskDeposit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).EndInit();
        this.groupControlFile.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileFolder.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
