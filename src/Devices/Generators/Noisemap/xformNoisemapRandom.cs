/*
 * Hosts a modal dialog in which the user edits the settings of a random noisemap generator and
 * watches the resulting heightfield rebuild in an OpenGL preview. The caller hands in a source
 * device, which Load checks and copies into a local working device. Every control edit, preset,
 * toolbar action or seed change writes into that local copy and then asks BuildNoisemap for a new
 * preview. Each build copies the local device into a separate render device and runs it on a
 * BackgroundWorker, so later edits never touch the settings a running build reads, and requests
 * that arrive mid-build are folded into one follow-up run. A shared m_nDoBlockEvents flag stops
 * paired controls from re-entering each other's handlers while values are pushed into them, and
 * only OK writes the local settings and the preview's colorset back into the source device.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WindowTheme;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using static QUAMERA.HMES.Modifier.Smooth;


namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
internal class xformNoisemapRandom : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Display names for the preset combo. SelectedIndex is cast straight to EPreset, so this order
    /// must match the enum order; for example, index 3 becomes EPreset.Detail.
    /// </summary>
    private static string[] PresetList = new string[] {
                                                Resources.zNoisemap_Preset_Default,
                                                Resources.zNoisemap_Preset_Basic,
                                                Resources.zNoisemap_Preset_Cubic,
                                                Resources.zNoisemap_Preset_DetailNoise
                                              };

    /// <summary>
    /// Preset identifiers in combo order. An index of -1, set by SetUIToNoPresetOrFile or
    /// SetUIToFile, matches none of them.
    /// </summary>
    private enum EPreset { Default, Basic, Cubic, Detail}

    /// <summary>
    /// Device handed in by the caller through dlgDeviceGeneratorNoisemapRandom. This class writes
    /// to it only in the OK handler, which copies the local device and the preview colorset into
    /// it.
    /// </summary>
    private RandomDevice        m_cDeviceGeneratorNoisemapSource;
    /// <summary>
    /// Working copy that every control handler, preset, toolbar action and
    /// GetPropertiesFromControls edits; ResetForm refills it from the source.
    /// </summary>
    private RandomDevice        m_cDeviceGeneratorNoisemapLocal = new RandomDevice();
    /// <summary>
    /// Snapshot copied from the local device at the start of each build and read by the worker
    /// thread, so edits made on the UI thread while a build runs cannot change the settings
    /// mid-build. Its ExecuteTime and Noisemap.IsClipping feed the completion handler.
    /// </summary>
    private RandomDevice        m_cDeviceGeneratorNoisemapRender = new RandomDevice();

    /// <summary>
    /// Shared by every Randomize click; Next() yields 0 to int.MaxValue - 1, which always fits the
    /// seed spin edit's range of 0 to int.MaxValue.
    /// </summary>
    private System.Random       m_randomSeed = new System.Random();

    /// <summary>
    /// Set by the Preview button and cleared by the completion handler, which then returns focus to
    /// that button; builds started by F5 or by control edits leave it false.
    /// </summary>
    private bool            m_nDoBuildWithPreviewButton;

    /// <summary>
    /// Re-entrancy guard: while it is true, every value-change handler returns at once. Code that
    /// pushes values into paired controls (track bar and spin edit, or track bar and combo)
    /// therefore does not trigger a second write and an extra build. Each setter clears it again
    /// when done.
    /// </summary>
    private bool            m_nDoBlockEvents;


    /// <summary>
    /// Viewport reference stored by dlgEditorViewportControl.
    /// </summary>
    private Editor.Viewport.xUCViewportControl m_cViewportControl;

    /// <summary>
    /// Runs RandomDevice.Execute off the UI thread. Its handlers are attached in
    /// InitializeFormContent, and it is disposed in FormClosed.
    /// </summary>
    private System.ComponentModel.BackgroundWorker  m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
    /// <summary>
    /// True from RunWorkerAsync until the completion handler finishes. BuildNoisemap checks it
    /// because calling RunWorkerAsync on a busy BackgroundWorker throws InvalidOperationException.
    /// </summary>
    private bool                                    m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Records that at least one build was requested while the worker was busy. Any number of such
    /// requests collapse into one rerun from the completion handler, which builds with the latest
    /// local settings.
    /// </summary>
    private bool                                    m_nIsBackgroundWorkerRunPending;

    /// <summary>
    /// Component container released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Preview user control. Its PreviewOpenGLPanel holds the modified datamap that each build
    /// writes and that the statistics labels read.
    /// </summary>
    private WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
    private System.Windows.Forms.ToolStrip toolStripNoisemap;
    private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapRandom;
    private System.Windows.Forms.ToolStripSeparator toolStripNoisemapSeparator1;
    private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapHold;
    private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapSwap;
    private System.Windows.Forms.ToolStripSeparator toolStripNoisemapSeparator2;
    private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapOpen;
    private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapSave;
    private System.Windows.Forms.ToolStripSeparator toolStripNoisemapSeparator3;
    private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapCopy;
    private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapPaste;
    private System.Windows.Forms.ToolStripSeparator toolStripNoisemapSeparator4;
    private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapReset;
    private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapDefault;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.GroupControl groupControlNoisemap;
    private DevExpress.XtraEditors.LabelControl labelControlGeneratorPresets;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGeneratorPresets;
    private DevExpress.XtraEditors.GroupControl groupControlStatistics;
    private DevExpress.XtraEditors.LabelControl labelControlStatisticsHigh;
    private DevExpress.XtraEditors.LabelControl labelControlStatisticsRangeValue;
    private DevExpress.XtraEditors.LabelControl labelControlStatisticsLowValue;
    private DevExpress.XtraEditors.LabelControl labelControlStatisticsHighValue;
    private DevExpress.XtraEditors.LabelControl labelControlStatisticsLow;
    private DevExpress.XtraEditors.LabelControl labelControlStatisticsRange;
    private DevExpress.XtraEditors.GroupControl groupControlSmooth;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
    private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothStyle;
    private DevExpress.XtraEditors.LabelControl labelControlSmoothStyle;
    private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
    private DevExpress.XtraEditors.LabelControl labelControlSmoothStrength;
    private DevExpress.XtraEditors.GroupControl groupControlHeightfield;
    private DevExpress.XtraEditors.SpinEdit spinEditHeightfieldOutputOffset;
    private DevExpress.XtraEditors.SpinEdit spinEditHeightfieldOutputRange;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlHeightfieldOutputOffset;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlHeightfieldOutputRange;
    private DevExpress.XtraEditors.LabelControl labelControlHeightfieldOutputRange;
    private DevExpress.XtraEditors.LabelControl labelControlHeightfieldOutputOffset;
    private DevExpress.XtraEditors.GroupControl groupControlSize;
    private DevExpress.XtraEditors.LabelControl labelControlSizeBoulder;
    private DevExpress.XtraEditors.SpinEdit spinEditSize;
    private DevExpress.XtraEditors.LabelControl labelControlSizeHill;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSize;
    private DevExpress.XtraEditors.LabelControl labelControlSizeMountain;
    private DevExpress.XtraEditors.LabelControl labelControlSizeContinent;
    private DevExpress.XtraEditors.GroupControl groupControlGenerator;
    private DevExpress.XtraEditors.SimpleButton simpleButtonGeneratorRandomSeed;
    private DevExpress.XtraEditors.SpinEdit spinEditGeneratorSeed;
    private DevExpress.XtraEditors.LabelControl labelControlGeneratorSeed;

    /// <summary>
    /// The controls must exist before InitializeFormContent configures their ranges, item lists and
    /// images.
    /// </summary>
    public xformNoisemapRandom()
    {
        InitializeComponent();

        InitializeFormContent();
    }

    /// <summary>
    /// Configures every control and the worker once, with events blocked, so the range and item
    /// settings made here cannot fire value handlers before any device is loaded. The busy cursor
    /// set here is reset in the Shown handler.
    /// </summary>
    private void InitializeFormContent()
    {
        Cursor.Current = Cursors.AppStarting;

        m_nDoBlockEvents = true;

        // Initialize Workflows.
        ResetTitle();

        // Apply look and feel.
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        XtraFormx.SetKeyPreview(this);

        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

        toolStripNoisemap.Renderer = new ToolStripProfessionalRenderer(new ColorTableToolStripControl());

        toolStripButtonNoisemapRandom.Image = Resources.imgDice;
        toolStripButtonNoisemapRandom.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorRandom;

        toolStripButtonNoisemapHold.Image = Resources.imgObjectHold;
        toolStripButtonNoisemapHold.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorHold;

        toolStripButtonNoisemapSwap.Image = Resources.imgObjectSwap;
        toolStripButtonNoisemapSwap.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSwap;

        toolStripButtonNoisemapOpen.Image = Resources.imgMenuFileOpen;
        toolStripButtonNoisemapOpen.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorOpenFile;

        toolStripButtonNoisemapSave.Image = Resources.imgMenuFileSave;
        toolStripButtonNoisemapSave.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSaveFile;

        toolStripButtonNoisemapCopy.Image = Resources.imgMenuEditCopy;
        toolStripButtonNoisemapCopy.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorCopy;

        toolStripButtonNoisemapPaste.Image = Resources.imgMenuEditPaste;
        toolStripButtonNoisemapPaste.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorPaste;

        toolStripButtonNoisemapReset.Image = Resources.imgReset;
        toolStripButtonNoisemapReset.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorReset;

        toolStripButtonNoisemapDefault.Image = Resources.imgDefault;
        toolStripButtonNoisemapDefault.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorDefault;


        // The preset combo accepts only list choices, and its items follow PresetList order.
        ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorPresets);

        comboBoxEditGeneratorPresets.Properties.Items.AddRange(PresetList);


        SpinEditx.FiringModeDefault(spinEditGeneratorSeed);
        SpinEditx.MaskNumericDecimal(spinEditGeneratorSeed);
        // Seeds are limited to non-negative ints, so the (int) casts in the seed handlers cannot
        // overflow.
        SpinEditx.MinimumMaximum(spinEditGeneratorSeed, 0, int.MaxValue);

        // The track bar and spin edit share the range 2 to 4096, so either value can be copied
        // into the other without clamping.
        TrackBarControlx.MinimumMaximum(trackBarControlSize, 2, 4096);
        TrackBarControlx.LargeChange(trackBarControlSize);
        TrackBarControlx.TickFrequency(trackBarControlSize);

        SpinEditx.FiringModeDefault(spinEditSize);
        SpinEditx.MaskNumericDecimal(spinEditSize);
        SpinEditx.MinimumMaximum(spinEditSize, 2, 4096);

        // Range and offset both run from 0 to 100 on their track bars and on their spin edits.
        TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputRange, 0, 100);
        TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputRange);
        TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputRange);

        SpinEditx.FiringModeDefault(spinEditHeightfieldOutputRange);
        SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputRange);
        SpinEditx.MinimumMaximum(spinEditHeightfieldOutputRange, 0, 100);

        TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputOffset, 0, 100);
        TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputOffset);
        TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputOffset);

        SpinEditx.FiringModeDefault(spinEditHeightfieldOutputOffset);
        SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputOffset);
        SpinEditx.MinimumMaximum(spinEditHeightfieldOutputOffset, 0, 100);

        ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothStyle);
        comboBoxEditSmoothStyle.Properties.Items.AddRange(Smooth.SmoothStyleList);

        // Smooth size positions 0 to 9 are used directly as ESmoothSize values and as indexes into
        // the SmoothSizeList combo, so that list and the enum must stay in the same order.
        TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
        TrackBarControlx.LargeChange(trackBarControlSmoothSize);
        TrackBarControlx.TickFrequency(trackBarControlSmoothSize);

        ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
        comboBoxEditSmoothSize.Properties.Items.AddRange(Smooth.SmoothSizeList);

        // Strength runs from 0 to 100 on both the track bar and the spin edit, matching the
        // mirrored assignments in its handlers.
        TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
        TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
        TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);

        SpinEditx.FiringModeDefault(spinEditSmoothStrength);
        SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);
        SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0, 100);


        // Initialize the BackGroundWorker utility.
        m_nIsBackgroundWorkerBusy = false;

        // The worker's ProgressChanged event drives the progress bar, and RunWorkerCompleted
        // resumes UI work after each build.
        m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
        m_backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler (backgroundWorker_ProgressChanged);
        m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);

        m_backgroundWorker.WorkerReportsProgress = true;
        // Builds cannot be cancelled; a newer request waits through
        // m_nIsBackgroundWorkerRunPending instead.
        m_backgroundWorker.WorkerSupportsCancellation = false;


        // Unblock events.
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Must be set before the form loads; Load closes the dialog when this is null or its datamap
    /// is empty.
    /// </summary>
    public RandomDevice dlgDeviceGeneratorNoisemapRandom
    {
        set 
        { 
            m_cDeviceGeneratorNoisemapSource = value; 
        }
    }

    /// <summary>
    /// Write-only property; the reference is kept in m_cViewportControl.
    /// </summary>
    public Editor.Viewport.xUCViewportControl dlgEditorViewportControl
    {
        set 
        { 
            m_cViewportControl = value; 
        }
    }

    /// <summary>
    /// Checks the source device, sets up the preview control around the source datamap, copies the
    /// source into the local device and fills the controls, all with events blocked. No build
    /// happens here: BuildNoisemap returns early until the preview panel reports IsValid, and the
    /// first build is started from Shown.
    /// </summary>
    private void xformNoisemapRandom_Load(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;

        // With no source there is nothing to edit or commit, so the dialog closes before it
        // touches the preview.
        if (m_cDeviceGeneratorNoisemapSource == null)
        {
            Close();
            return;
        }
        if (Datamap.IsNullOrEmpty(m_cDeviceGeneratorNoisemapSource.Datamap))
        {
            Close();
            return;
        }

        // Initialize xucPreviewOpenGLMain.
        // Note: This only initializes the user control, it does not initialize the preview panel yet.
        // All of the initialization of the preview control is prepped here because the user may switch between normal, modified-only or disable view modes.
        xucPreviewOpenGLMain.Initialize(m_cDeviceGeneratorNoisemapSource.Datamap);

        xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
        xucPreviewOpenGLMain.DoShowAltitudePanel(true);
        xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);

        // SIMD and thread counts come from the source device and are used only for the preview
        // caption.
        int nSIMDCount = m_cDeviceGeneratorNoisemapSource.SIMDCount;
        int nThreadCount = m_cDeviceGeneratorNoisemapSource.ThreadCount;

        xucPreviewOpenGLMain.SetThreadsCaption(nSIMDCount, nThreadCount);

        // Initialize xucPreviewOpenGLMain.PreviewOpenGLPanel.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.ModifiedOnly, PreviewOpenGLPanel.EViewMode.Perspective, m_cDeviceGeneratorNoisemapSource.Datamap);
        // Earth colorset with auto range on, the same choice that SelectDefault makes.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Colorset.EName.Earth, true);

        // ResetForm must run before SetControlsToProperties, so that the controls show the copied
        // source values rather than the local device's initial state.
        ResetForm();
        SetControlsToProperties();

        m_nDoBlockEvents = false;
    }

    private void xformNoisemapRandom_Shown(object sender, System.EventArgs e)
    {
        // Clears the busy cursor set in InitializeFormContent.
        Cursor.Current = Cursors.Default;

        // First preview build, started once the form and its preview are on screen.
        BuildNoisemap();
    }

    private void xformNoisemapRandom_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        // Releases the worker that was created with the form.
        m_backgroundWorker.Dispose();
    }

    private void xformNoisemapRandom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // F5 runs the same build as Preview but leaves m_nDoBuildWithPreviewButton false, so focus
        // is not moved afterwards.
        if (e.KeyCode == System.Windows.Forms.Keys.F5)
        {
            BuildNoisemap ();
            e.Handled = true;
        }
    }

    /// <summary>
    /// Commits the edit: the controls are read back into the local device, which is then copied
    /// into the source together with the preview panel's current colorset, and the dialog returns
    /// OK.
    /// </summary>
    private void simpleButtonOK_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;

        // Coalesce the control values into the Properties.
        GetPropertiesFromControls();

        // Function set changes for the incoming object.
        m_cDeviceGeneratorNoisemapSource.Copy(m_cDeviceGeneratorNoisemapLocal);
        // The colorset belongs to the preview panel, not to the local device, so it is copied
        // separately.
        m_cDeviceGeneratorNoisemapSource.Colorset.Copy(xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);

        // Accept changes and close.
        DialogResult = DialogResult.OK;
        Close();
    }

    private void simpleButtonPreview_Click(object sender, System.EventArgs e)
    {
        // The completion handler reads this flag to move focus back to this button.
        m_nDoBuildWithPreviewButton = true;

        BuildNoisemap();
    }

    /// <summary>
    /// The toolbar handlers follow one pattern: block events, change the local device, push its
    /// values into the controls, rebuild, then update the title and preset combo. The block also
    /// covers the preset combo reset, so setting SelectedIndex to -1 does not run the preset
    /// handler.
    /// </summary>
    private void toolStripButtonNoisemapRandom_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;

        m_cDeviceGeneratorNoisemapLocal.RandomizeProperties();

        SetControlsToProperties();

        BuildNoisemap();

        SetUIToNoPresetOrFile();

        m_nDoBlockEvents = false;
    }

    private void toolStripButtonNoisemapHold_Click(object sender, System.EventArgs e)
    {
        // Hold stores the local settings without rebuilding, and the swap button's image is
        // updated to show what is now held.
        m_cDeviceGeneratorNoisemapLocal.CopyToHold();
        toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
    }

    private void toolStripButtonNoisemapSwap_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;

        // Exchanges the local settings with the held ones, so the controls and the preview have to
        // be refreshed afterwards.
        m_cDeviceGeneratorNoisemapLocal.SwapWithHold();
        toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;

        SetControlsToProperties();

        BuildNoisemap();

        SetUIToNoPresetOrFile();

        m_nDoBlockEvents = false;
    }

    private void toolStripButtonNoisemapOpen_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;

        // Only a successful load changes the controls, and the title then shows the file name.
        if (m_cDeviceGeneratorNoisemapLocal.LoadFile())
        { 
            SetControlsToProperties();

            BuildNoisemap();

            SetUIToFile();
        }

        m_nDoBlockEvents = false;
    }

    private void toolStripButtonNoisemapSave_Click(object sender, System.EventArgs e)
    {
        // On success, the title switches to the file name and the preset selection is cleared.
        // ErrorManager.ShowErrorMsgbox is called whether or not the save succeeded.
        if (m_cDeviceGeneratorNoisemapLocal.SaveFile())
        {
            SetUIToFile();
        }

        ErrorManager.ShowErrorMsgbox();
    }

    private void toolStripButtonNoisemapCopy_Click(object sender, System.EventArgs e)
    {
        // Copies the local settings out; nothing changes, so there is no rebuild.
        m_cDeviceGeneratorNoisemapLocal.ToClipboard();
    }

    private void toolStripButtonNoisemapPaste_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;

        // The controls and the preview are refreshed from the local device after the paste.
        m_cDeviceGeneratorNoisemapLocal.FromClipboard();

        SetControlsToProperties();

        BuildNoisemap();

        SetUIToNoPresetOrFile();

        m_nDoBlockEvents = false;
    }

    private void toolStripButtonNoisemapReset_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;

        // Discards local edits by copying the source device back in and clearing the file title.
        ResetForm();

        SetControlsToProperties();

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Setting the preset combo to Default happens while events are blocked, so its handler does
    /// not fire; SelectDefault is called directly instead, and ResetTitle first drops any file
    /// association.
    /// </summary>
    private void toolStripButtonNoisemapDefault_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;

        ResetTitle();

        comboBoxEditGeneratorPresets.SelectedIndex = (int)EPreset.Default;

        SelectDefault ();

        SetControlsToProperties();

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Applies a preset to the local device and the colorset. Blocking events during the switch
    /// stops the control updates in SetControlsToProperties from each starting a build, which
    /// leaves one build at the end. An index of -1 matches no case, so the current settings are
    /// only redisplayed and rebuilt.
    /// </summary>
    private void comboBoxEditGeneratorPresets_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        // Switch control selection with new preset.
        switch ((EPreset)comboBoxEditGeneratorPresets.SelectedIndex)
        {
        case EPreset.Default:
            
            SelectDefault();

            break;

        case EPreset.Basic:
            
            // Basic and Cubic differ only in the third argument and in the smooth style, and both
            // select Earth with auto range off.
            m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 48, 80, 50, ESmoothStyle.Gaussian, 100, ESmoothSize.Size9x9);

            SelectColorset(Colorset.EName.Earth, false);

            break;

        case EPreset.Cubic:
            
            m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 48, 50, 50, ESmoothStyle.Median,  100, ESmoothSize.Size9x9);

            SelectColorset(Colorset.EName.Earth, false);

            break;

        case EPreset.Detail:
            
            // Detail uses Average smoothing at 3x3 and turns colorset auto range on, as the
            // Default preset does.
            m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 1024, 5, 50, ESmoothStyle.Average,     0, ESmoothSize.Size3x3);

            SelectColorset(Colorset.EName.Earth, true);

            break;
        }

        SetControlsToProperties();

        BuildNoisemap();

        // ResetTitle also clears the local device's file spec, so a preset never keeps a loaded
        // file name in the title.
        ResetTitle();

        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Value handlers are paired per setting. Each writes the new value to the local noisemap,
    /// mirrors it to the twin control while events are blocked so the twin's handler returns early,
    /// and then rebuilds. Without the block, moving the track bar would set the spin edit, whose
    /// handler would write the same value again and queue a second build.
    /// </summary>
    private void spinEditGeneratorSeed_ValueChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        // The spin range of 0 to int.MaxValue makes this cast lossless.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int) spinEditGeneratorSeed.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void simpleButtonGeneratorRandomSeed_Click(object sender, System.EventArgs e)
    {
        m_nDoBlockEvents = true;

        // Next() returns a value from 0 to int.MaxValue - 1, which lies inside the spin edit's
        // range, so the assignment below is not clamped.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = m_randomSeed.Next();

        // The spin edit's own handler returns early here because events are blocked, so the build
        // below is the only one.
        spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void trackBarControlSize_ValueChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        // The track bar and spin edit share the range 2 to 4096, so dragging to 512, for example,
        // writes 512 to the noisemap and to the spin edit without clamping.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize = trackBarControlSize.Value;

        spinEditSize.Value = trackBarControlSize.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void spinEditSize_ValueChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize = (int) spinEditSize.Value;

        trackBarControlSize.Value = (int)spinEditSize.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void trackBarControlHeightfieldOutputRange_ValueChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        // Range values reach the noisemap as whole numbers from 0 to 100, whichever control
        // supplies them.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange = trackBarControlHeightfieldOutputRange.Value;

        spinEditHeightfieldOutputRange.Value = trackBarControlHeightfieldOutputRange.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void spinEditHeightfieldOutputRange_ValueChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange = (int) spinEditHeightfieldOutputRange.Value;

        trackBarControlHeightfieldOutputRange.Value = (int)spinEditHeightfieldOutputRange.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void trackBarControlHeightfieldOutputOffset_ValueChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;

        spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void spinEditHeightfieldOutputOffset_ValueChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int) spinEditHeightfieldOutputOffset.Value;

        trackBarControlHeightfieldOutputOffset.Value = (int)spinEditHeightfieldOutputOffset.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void comboBoxEditSmoothStyle_SelectedIndexChanged(object sender, System.EventArgs e)
    { 
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        // The combo index is cast straight to ESmoothStyle, so Smooth.SmoothStyleList must list
        // the styles in enum order.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStyle = (ESmoothStyle) comboBoxEditSmoothStyle.SelectedIndex;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void trackBarControlSmoothStrength_ValueChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength = trackBarControlSmoothStrength.Value;

        spinEditSmoothStrength.Value = trackBarControlSmoothStrength.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void spinEditSmoothStrength_ValueChanged(object sender, System.EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength = (int) spinEditSmoothStrength.Value;

        trackBarControlSmoothStrength.Value = (int)spinEditSmoothStrength.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void trackBarControlSmoothSize_ValueChanged(object sender, System.EventArgs e)
    { 
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        // The track position serves as both the enum value and the size combo's index; position 0,
        // for example, selects the first ESmoothSize and the first list item.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize = (ESmoothSize)trackBarControlSmoothSize.Value;

        comboBoxEditSmoothSize.SelectedIndex = trackBarControlSmoothSize.Value;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, System.EventArgs e)
    { 
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize = (ESmoothSize) comboBoxEditSmoothSize.SelectedIndex;

        trackBarControlSmoothSize.Value = comboBoxEditSmoothSize.SelectedIndex;

        BuildNoisemap();

        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Each help handler shows a context popup at the mouse position with a resource string for its
    /// control. The twin controls of the size, range, offset, strength and smooth size settings
    /// share one text per setting.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Control.MousePosition);
    }

    private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Control.MousePosition);
    }

    private void simpleButtonPreview_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, System.Windows.Forms.Control.MousePosition);
    }

    private void comboBoxEditGeneratorPresets_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.comboBoxEditGeneratorPresets, Resources.zFormGeneratorNoisemap_ContextHelp_Preset, System.Windows.Forms.Control.MousePosition);
    }

    private void spinEditGeneratorSeed_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditGeneratorSeed, Resources.zFormGeneratorNoisemap_ContextHelp_Seed, System.Windows.Forms.Control.MousePosition);
    }

    private void simpleButtonGeneratorRandomSeed_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonGeneratorRandomSeed, Resources.zFormGeneratorNoisemap_ContextHelp_SeedRandom, System.Windows.Forms.Control.MousePosition);
    }

    private void trackBarControlSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.trackBarControlSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, System.Windows.Forms.Control.MousePosition);
    }

    private void spinEditSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, System.Windows.Forms.Control.MousePosition);
    }

    private void trackBarControlHeightfieldOutputRange_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.trackBarControlHeightfieldOutputRange, Resources.zFormGeneratorNoisemapRandom_ContextHelp_Range, System.Windows.Forms.Control.MousePosition);
    }

    private void spinEditHeightfieldOutputRange_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditHeightfieldOutputRange, Resources.zFormGeneratorNoisemapRandom_ContextHelp_Range, System.Windows.Forms.Control.MousePosition);
    }

    private void trackBarControlHeightfieldOutputOffset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.trackBarControlHeightfieldOutputOffset, Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, System.Windows.Forms.Control.MousePosition);
    }

    private void spinEditHeightfieldOutputOffset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditHeightfieldOutputOffset, Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, System.Windows.Forms.Control.MousePosition);
    }

    private void comboBoxEditSmoothStyle_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.comboBoxEditSmoothStyle, Resources.zFormGeneratorNoisemapRandom_ContextHelp_SmoothStyle, System.Windows.Forms.Control.MousePosition);
    }

    private void trackBarControlSmoothStrength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.trackBarControlSmoothStrength, Resources.zFormGeneratorNoisemapRandom_ContextHelp_SmoothStrength, System.Windows.Forms.Control.MousePosition);
    }

    private void spinEditSmoothStrength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditSmoothStrength, Resources.zFormGeneratorNoisemapRandom_ContextHelp_SmoothStrength, System.Windows.Forms.Control.MousePosition);
    }

    private void trackBarControlSmoothSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.trackBarControlSmoothSize, Resources.zFormNoisemapRandom_ContextHelp_SmoothSize, System.Windows.Forms.Control.MousePosition);
    }

    private void comboBoxEditSmoothSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.comboBoxEditSmoothSize, Resources.zFormNoisemapRandom_ContextHelp_SmoothSize, System.Windows.Forms.Control.MousePosition);
    }

    /// <summary>
    /// Restores the plain title and clears the local device's file spec, so the title and the file
    /// association stay in step.
    /// </summary>
    private void ResetTitle()
    {
        Text = Resources.zFormGeneratorNoisemapRandom_Title;

        m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
    }

    // Copy From Original To Local Workflow.
    private void ResetForm()
    {
        ResetTitle ();

        m_cDeviceGeneratorNoisemapLocal.Copy(m_cDeviceGeneratorNoisemapSource);
    }

    // Do Defaults Workflow.
    private void SelectDefault ()
    {
        // Generate the Defaults specified properties.
        m_cDeviceGeneratorNoisemapLocal.Default();
        // Auto range is on here, matching the Detail preset and the colorset picked in Load.
        SelectColorset(Colorset.EName.Earth, true);
    }

    /// <summary>
    /// Locks OK, Cancel, Preview and the close button while a build runs (false) and unlocks them
    /// on completion (true), so the dialog cannot commit or close while the worker uses the render
    /// device and the preview data.
    /// </summary>
    private void SetInterfaceForBuild(bool nEnabled)
    {
        simpleButtonOK.Enabled = nEnabled;
        simpleButtonCancel.Enabled = nEnabled;
        simpleButtonPreview.Enabled = nEnabled;

        FormCloseButton.Enable(this, nEnabled);

        progressBarControlBuild.Position = 0; // Important for animation effect.
    }

    /// <summary>
    /// Starts a background build from a snapshot of the local settings, or marks one as pending
    /// when a build is already running. Because the snapshot is copied here on the UI thread, each
    /// build reflects every edit made before it starts.
    /// </summary>
    private void BuildNoisemap()
    {
        // The 3D viewport may not have been initialized yet.
        if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            return;
        
        if (!m_nIsBackgroundWorkerBusy)
        {
            // The buttons are locked before the worker starts, and the completion handler unlocks
            // them.
            SetInterfaceForBuild(false);

            xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

            // From here on, edits go only to the local device, and the worker reads this copy.
            m_cDeviceGeneratorNoisemapRender.Copy(m_cDeviceGeneratorNoisemapLocal);

            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }
        else
        {
            // Several requests during one build collapse into a single rerun. For example, three
            // slider moves while a build runs yield exactly one more build, which uses the
            // settings from the last move.
            m_nIsBackgroundWorkerRunPending = true;
        }
    }

    /// <summary>
    /// The colorset choice lives on the preview panel, and OK copies it into the source.
    /// </summary>
    private void SelectColorset(Colorset.EName eName, bool nIsAutoRange)
    {
        xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(eName, nIsAutoRange);
    }

    // Function's Purpose: Set Controls to Properties.
    private void SetControlsToProperties()
    {
        // Callers must hold m_nDoBlockEvents, or each assignment below would run its value handler
        // and start a build. Both twins of each pair are set from the same property, so they agree
        // afterwards.
        spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
        
        trackBarControlSize.Value       = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize;
        spinEditSize.Value              = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize;

        // OutputRange and OutputOffset are cast to int for the track bars and to decimal for the
        // spin edits.
        trackBarControlHeightfieldOutputRange.Value = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange;
        spinEditHeightfieldOutputRange.Value        = (decimal)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange;

        trackBarControlHeightfieldOutputOffset.Value    = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;
        spinEditHeightfieldOutputOffset.Value           = (decimal)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;

        comboBoxEditSmoothStyle.SelectedIndex       = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStyle;
        trackBarControlSmoothStrength.Value         = m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength;
        spinEditSmoothStrength.Value                = m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength;
        trackBarControlSmoothSize.Value             = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize;
        comboBoxEditSmoothSize.SelectedIndex        = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize;
    }

    // Function's Purpose: Get Properties from Controls.
    private void GetPropertiesFromControls()
    {
        // Reads only the spin edits and combos; the value handlers keep the track bars equal to
        // them.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int) spinEditGeneratorSeed.Value;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize = (int) spinEditSize.Value;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange  = (int) spinEditHeightfieldOutputRange.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int) spinEditHeightfieldOutputOffset.Value;

        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStyle    = (ESmoothStyle) comboBoxEditSmoothStyle.SelectedIndex;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength = (int) spinEditSmoothStrength.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize     = (ESmoothSize) comboBoxEditSmoothSize.SelectedIndex;
    }

    /// <summary>
    /// Used after random, swap and paste, when the settings no longer match a preset or a file.
    /// </summary>
    private void SetUIToNoPresetOrFile()
    {
        ResetTitle();

        comboBoxEditGeneratorPresets.SelectedIndex = -1;
    }

    /// <summary>
    /// The title becomes the base title joined with the loaded file name. The preset selection is
    /// cleared because settings from a file need not match any preset.
    /// </summary>
    private void SetUIToFile()
    {
        Text = Stringx.JoinWithDash(Resources.zFormGeneratorNoisemapRandom_Title, 
                                     m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);

        comboBoxEditGeneratorPresets.SelectedIndex = -1;
    }

    /// <summary>
    /// Runs on the worker thread. It executes the snapshot into the preview panel's modified
    /// datamap, passing the worker, whose ProgressChanged event drives the progress bar, and then
    /// refreshes the preview data. Only the render device is used here, never the local one.
    /// </summary>
    private void backgroundWorker_DoWork(object? sender, System.ComponentModel.DoWorkEventArgs e)
    {
        m_cDeviceGeneratorNoisemapRender.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);

        // Only an update to the highmap geometry.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

        // The completion handler refreshes the 3D view only when this is true and no exception
        // escaped DoWork.
        e.Result = true;
    }

    /// <summary>
    /// Raised on the UI thread that started the worker, so the progress bar can be set directly.
    /// </summary>
    private void backgroundWorker_ProgressChanged(object? sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
        progressBarControlBuild.Position = e.ProgressPercentage;
    }

    /// <summary>
    /// Back on the UI thread, this handler redraws the preview, unlocks the buttons, shows timing
    /// and altitude statistics, restores Preview focus if asked, and finally starts any pending
    /// build.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object? sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        // The && short-circuit leaves e.Result unread when the worker threw, because reading
        // Result while Error is set raises an exception.
        if (e.Error == null && (bool)e.Result)
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();

        SetInterfaceForBuild(true);

        // Calculate the timing result.
        int nTimeResult = m_cDeviceGeneratorNoisemapRender.ExecuteTime;

        // Estimate next time it might take given the changed density.
        int nEstimatedTime = DateTimex.EstimatedMilliseconds(m_cDeviceGeneratorNoisemapSource.Datamap.Size,
                                                              xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nTimeResult);

        // The measured time of this build and the estimate for the next one are both shown on the
        // preview control.
        xucPreviewOpenGLMain.SetTimeToBuild(nTimeResult);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTime);

        // Update the altitude panel clipping range.
        xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;

        xucPreviewOpenGLMain.ShowModifiedAltitudeRange();


        // High, Low and Range come from the modified datamap that the worker just wrote.
        labelControlStatisticsHighValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High.ToString();

        labelControlStatisticsLowValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low.ToString();

        labelControlStatisticsRangeValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range.ToString();


        if (m_nDoBuildWithPreviewButton)
        {
            m_nDoBuildWithPreviewButton = false;

            // Workflow: The user expects to see the user interface after pressing the preview button.
            // Restore control focus to the preview button.
            simpleButtonPreview.Focus();
        }

        // Busy must be cleared before the pending check. Otherwise BuildNoisemap would still see
        // the worker as busy, would only set the pending flag again, and the rerun would never
        // start.
        m_nIsBackgroundWorkerBusy = false;
        if (m_nIsBackgroundWorkerRunPending)
        {
            m_nIsBackgroundWorkerRunPending = false;
            BuildNoisemap();
        }
    }

    /// <summary>
    /// Turns off the form's advanced title painting.
    /// </summary>
    protected override bool SupportAdvancedTitlePainting
    {
        get { return false; }
    }

    /// <summary>
    /// Disposes the designer components; the background worker is disposed separately in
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
    /// Creates and lays out the controls, then attaches the form's Load, Shown, KeyDown and
    /// FormClosed handlers and each control's value, click and help handlers. The Cancel button
    /// gets only a help handler here.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xformNoisemapRandom));
            this.toolStripNoisemap = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNoisemapRandom = new System.Windows.Forms.ToolStripButton();
            this.toolStripNoisemapSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNoisemapHold = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNoisemapSwap = new System.Windows.Forms.ToolStripButton();
            this.toolStripNoisemapSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNoisemapOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNoisemapSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripNoisemapSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNoisemapCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNoisemapPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripNoisemapSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNoisemapReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNoisemapDefault = new System.Windows.Forms.ToolStripButton();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlNoisemap = new DevExpress.XtraEditors.GroupControl();
            this.labelControlGeneratorPresets = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditGeneratorPresets = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlStatistics = new DevExpress.XtraEditors.GroupControl();
            this.labelControlStatisticsHigh = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsRangeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsLowValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsHighValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsLow = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsRange = new DevExpress.XtraEditors.LabelControl();
            this.groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.comboBoxEditSmoothStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSmoothStyle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
            this.groupControlHeightfield = new DevExpress.XtraEditors.GroupControl();
            this.spinEditHeightfieldOutputOffset = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditHeightfieldOutputRange = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlHeightfieldOutputOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlHeightfieldOutputRange = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlHeightfieldOutputRange = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHeightfieldOutputOffset = new DevExpress.XtraEditors.LabelControl();
            this.groupControlSize = new DevExpress.XtraEditors.GroupControl();
            this.labelControlSizeBoulder = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSizeHill = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlSizeMountain = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSizeContinent = new DevExpress.XtraEditors.LabelControl();
            this.groupControlGenerator = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonGeneratorRandomSeed = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditGeneratorSeed = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlGeneratorSeed = new DevExpress.XtraEditors.LabelControl();
            this.toolStripNoisemap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNoisemap)).BeginInit();
            this.groupControlNoisemap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatistics)).BeginInit();
            this.groupControlStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).BeginInit();
            this.groupControlSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlHeightfield)).BeginInit();
            this.groupControlHeightfield.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSize)).BeginInit();
            this.groupControlSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGenerator)).BeginInit();
            this.groupControlGenerator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripNoisemap
            // 
            this.toolStripNoisemap.AutoSize = false;
            this.toolStripNoisemap.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripNoisemap.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripNoisemap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNoisemapRandom,
            this.toolStripNoisemapSeparator1,
            this.toolStripButtonNoisemapHold,
            this.toolStripButtonNoisemapSwap,
            this.toolStripNoisemapSeparator2,
            this.toolStripButtonNoisemapOpen,
            this.toolStripButtonNoisemapSave,
            this.toolStripNoisemapSeparator3,
            this.toolStripButtonNoisemapCopy,
            this.toolStripButtonNoisemapPaste,
            this.toolStripNoisemapSeparator4,
            this.toolStripButtonNoisemapReset,
            this.toolStripButtonNoisemapDefault});
            this.toolStripNoisemap.Location = new System.Drawing.Point(11, 22);
            this.toolStripNoisemap.Margin = new System.Windows.Forms.Padding(9, 0, 0, 3);
            this.toolStripNoisemap.Name = "toolStripNoisemap";
            this.toolStripNoisemap.Size = new System.Drawing.Size(310, 25);
            this.toolStripNoisemap.TabIndex = 0;
            // 
            // toolStripButtonNoisemapRandom
            // 
            this.toolStripButtonNoisemapRandom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapRandom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapRandom.Image")));
            this.toolStripButtonNoisemapRandom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapRandom.Name = "toolStripButtonNoisemapRandom";
            this.toolStripButtonNoisemapRandom.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapRandom.Click += new System.EventHandler(this.toolStripButtonNoisemapRandom_Click);
            // 
            // toolStripNoisemapSeparator1
            // 
            this.toolStripNoisemapSeparator1.Name = "toolStripNoisemapSeparator1";
            this.toolStripNoisemapSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNoisemapHold
            // 
            this.toolStripButtonNoisemapHold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapHold.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapHold.Image")));
            this.toolStripButtonNoisemapHold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapHold.Name = "toolStripButtonNoisemapHold";
            this.toolStripButtonNoisemapHold.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapHold.Click += new System.EventHandler(this.toolStripButtonNoisemapHold_Click);
            // 
            // toolStripButtonNoisemapSwap
            // 
            this.toolStripButtonNoisemapSwap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapSwap.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapSwap.Image")));
            this.toolStripButtonNoisemapSwap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapSwap.Name = "toolStripButtonNoisemapSwap";
            this.toolStripButtonNoisemapSwap.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapSwap.Click += new System.EventHandler(this.toolStripButtonNoisemapSwap_Click);
            // 
            // toolStripNoisemapSeparator2
            // 
            this.toolStripNoisemapSeparator2.Name = "toolStripNoisemapSeparator2";
            this.toolStripNoisemapSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNoisemapOpen
            // 
            this.toolStripButtonNoisemapOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapOpen.Image")));
            this.toolStripButtonNoisemapOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapOpen.Name = "toolStripButtonNoisemapOpen";
            this.toolStripButtonNoisemapOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapOpen.Click += new System.EventHandler(this.toolStripButtonNoisemapOpen_Click);
            // 
            // toolStripButtonNoisemapSave
            // 
            this.toolStripButtonNoisemapSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapSave.Image")));
            this.toolStripButtonNoisemapSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapSave.Name = "toolStripButtonNoisemapSave";
            this.toolStripButtonNoisemapSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapSave.Click += new System.EventHandler(this.toolStripButtonNoisemapSave_Click);
            // 
            // toolStripNoisemapSeparator3
            // 
            this.toolStripNoisemapSeparator3.Name = "toolStripNoisemapSeparator3";
            this.toolStripNoisemapSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNoisemapCopy
            // 
            this.toolStripButtonNoisemapCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapCopy.Image")));
            this.toolStripButtonNoisemapCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapCopy.Name = "toolStripButtonNoisemapCopy";
            this.toolStripButtonNoisemapCopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapCopy.Click += new System.EventHandler(this.toolStripButtonNoisemapCopy_Click);
            // 
            // toolStripButtonNoisemapPaste
            // 
            this.toolStripButtonNoisemapPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapPaste.Image")));
            this.toolStripButtonNoisemapPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapPaste.Name = "toolStripButtonNoisemapPaste";
            this.toolStripButtonNoisemapPaste.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapPaste.Click += new System.EventHandler(this.toolStripButtonNoisemapPaste_Click);
            // 
            // toolStripNoisemapSeparator4
            // 
            this.toolStripNoisemapSeparator4.Name = "toolStripNoisemapSeparator4";
            this.toolStripNoisemapSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNoisemapReset
            // 
            this.toolStripButtonNoisemapReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapReset.Image")));
            this.toolStripButtonNoisemapReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapReset.Name = "toolStripButtonNoisemapReset";
            this.toolStripButtonNoisemapReset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapReset.Click += new System.EventHandler(this.toolStripButtonNoisemapReset_Click);
            // 
            // toolStripButtonNoisemapDefault
            // 
            this.toolStripButtonNoisemapDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapDefault.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapDefault.Image")));
            this.toolStripButtonNoisemapDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapDefault.Name = "toolStripButtonNoisemapDefault";
            this.toolStripButtonNoisemapDefault.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapDefault.Click += new System.EventHandler(this.toolStripButtonNoisemapDefault_Click);
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 4;
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 3;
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
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // groupControlNoisemap
            // 
            this.groupControlNoisemap.Controls.Add(this.labelControlGeneratorPresets);
            this.groupControlNoisemap.Controls.Add(this.toolStripNoisemap);
            this.groupControlNoisemap.Controls.Add(this.comboBoxEditGeneratorPresets);
            this.groupControlNoisemap.Location = new System.Drawing.Point(820, 18);
            this.groupControlNoisemap.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlNoisemap.Name = "groupControlNoisemap";
            this.groupControlNoisemap.Size = new System.Drawing.Size(451, 81);
            this.groupControlNoisemap.TabIndex = 5;
            this.groupControlNoisemap.Text = "Noisemap";
            // 
            // labelControlGeneratorPresets
            // 
            this.labelControlGeneratorPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGeneratorPresets.Location = new System.Drawing.Point(8, 55);
            this.labelControlGeneratorPresets.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlGeneratorPresets.Name = "labelControlGeneratorPresets";
            this.labelControlGeneratorPresets.Size = new System.Drawing.Size(65, 15);
            this.labelControlGeneratorPresets.TabIndex = 1;
            this.labelControlGeneratorPresets.Text = "Presets:";
            // 
            // comboBoxEditGeneratorPresets
            // 
            this.comboBoxEditGeneratorPresets.Location = new System.Drawing.Point(79, 53);
            this.comboBoxEditGeneratorPresets.Name = "comboBoxEditGeneratorPresets";
            this.comboBoxEditGeneratorPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGeneratorPresets.Size = new System.Drawing.Size(161, 20);
            this.comboBoxEditGeneratorPresets.TabIndex = 2;
            this.comboBoxEditGeneratorPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditGeneratorPresets_SelectedIndexChanged);
            this.comboBoxEditGeneratorPresets.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditGeneratorPresets_HelpRequested);
            // 
            // groupControlStatistics
            // 
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsHigh);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsRangeValue);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsLowValue);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsHighValue);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsLow);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsRange);
            this.groupControlStatistics.Location = new System.Drawing.Point(820, 448);
            this.groupControlStatistics.Name = "groupControlStatistics";
            this.groupControlStatistics.Size = new System.Drawing.Size(451, 51);
            this.groupControlStatistics.TabIndex = 10;
            this.groupControlStatistics.Text = "Statistics";
            // 
            // labelControlStatisticsHigh
            // 
            this.labelControlStatisticsHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsHigh.Location = new System.Drawing.Point(8, 28);
            this.labelControlStatisticsHigh.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.labelControlStatisticsHigh.Name = "labelControlStatisticsHigh";
            this.labelControlStatisticsHigh.Size = new System.Drawing.Size(49, 15);
            this.labelControlStatisticsHigh.TabIndex = 0;
            this.labelControlStatisticsHigh.Text = "High:";
            // 
            // labelControlStatisticsRangeValue
            // 
            this.labelControlStatisticsRangeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsRangeValue.Location = new System.Drawing.Point(315, 28);
            this.labelControlStatisticsRangeValue.Name = "labelControlStatisticsRangeValue";
            this.labelControlStatisticsRangeValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlStatisticsRangeValue.TabIndex = 5;
            this.labelControlStatisticsRangeValue.Text = "0";
            // 
            // labelControlStatisticsLowValue
            // 
            this.labelControlStatisticsLowValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsLowValue.Location = new System.Drawing.Point(189, 28);
            this.labelControlStatisticsLowValue.Name = "labelControlStatisticsLowValue";
            this.labelControlStatisticsLowValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlStatisticsLowValue.TabIndex = 3;
            this.labelControlStatisticsLowValue.Text = "0";
            // 
            // labelControlStatisticsHighValue
            // 
            this.labelControlStatisticsHighValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsHighValue.Location = new System.Drawing.Point(63, 28);
            this.labelControlStatisticsHighValue.Name = "labelControlStatisticsHighValue";
            this.labelControlStatisticsHighValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlStatisticsHighValue.TabIndex = 1;
            this.labelControlStatisticsHighValue.Text = "0";
            // 
            // labelControlStatisticsLow
            // 
            this.labelControlStatisticsLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsLow.Location = new System.Drawing.Point(134, 28);
            this.labelControlStatisticsLow.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControlStatisticsLow.Name = "labelControlStatisticsLow";
            this.labelControlStatisticsLow.Size = new System.Drawing.Size(49, 15);
            this.labelControlStatisticsLow.TabIndex = 2;
            this.labelControlStatisticsLow.Text = "Low:";
            // 
            // labelControlStatisticsRange
            // 
            this.labelControlStatisticsRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsRange.Location = new System.Drawing.Point(260, 28);
            this.labelControlStatisticsRange.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControlStatisticsRange.Name = "labelControlStatisticsRange";
            this.labelControlStatisticsRange.Size = new System.Drawing.Size(49, 15);
            this.labelControlStatisticsRange.TabIndex = 4;
            this.labelControlStatisticsRange.Text = "Range:";
            // 
            // groupControlSmooth
            // 
            this.groupControlSmooth.Controls.Add(this.comboBoxEditSmoothSize);
            this.groupControlSmooth.Controls.Add(this.spinEditSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.comboBoxEditSmoothStyle);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothStyle);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothStrength);
            this.groupControlSmooth.Location = new System.Drawing.Point(820, 333);
            this.groupControlSmooth.Name = "groupControlSmooth";
            this.groupControlSmooth.Size = new System.Drawing.Size(451, 109);
            this.groupControlSmooth.TabIndex = 9;
            this.groupControlSmooth.Text = "Smooth";
            // 
            // comboBoxEditSmoothSize
            // 
            this.comboBoxEditSmoothSize.Location = new System.Drawing.Point(374, 54);
            this.comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
            this.comboBoxEditSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSmoothSize.Size = new System.Drawing.Size(69, 20);
            this.comboBoxEditSmoothSize.TabIndex = 4;
            this.comboBoxEditSmoothSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSmoothSize_SelectedIndexChanged);
            this.comboBoxEditSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSmoothSize_HelpRequested);
            // 
            // spinEditSmoothStrength
            // 
            this.spinEditSmoothStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSmoothStrength.Location = new System.Drawing.Point(374, 80);
            this.spinEditSmoothStrength.Name = "spinEditSmoothStrength";
            this.spinEditSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSmoothStrength.Size = new System.Drawing.Size(69, 20);
            this.spinEditSmoothStrength.TabIndex = 7;
            this.spinEditSmoothStrength.ValueChanged += new System.EventHandler(this.spinEditSmoothStrength_ValueChanged);
            this.spinEditSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSmoothStrength_HelpRequested);
            // 
            // trackBarControlSmoothSize
            // 
            this.trackBarControlSmoothSize.EditValue = null;
            this.trackBarControlSmoothSize.Location = new System.Drawing.Point(79, 53);
            this.trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
            this.trackBarControlSmoothSize.Properties.AutoSize = false;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSmoothSize.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlSmoothSize.TabIndex = 3;
            this.trackBarControlSmoothSize.ValueChanged += new System.EventHandler(this.trackBarControlSmoothSize_ValueChanged);
            this.trackBarControlSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothSize_HelpRequested);
            // 
            // trackBarControlSmoothStrength
            // 
            this.trackBarControlSmoothStrength.EditValue = null;
            this.trackBarControlSmoothStrength.Location = new System.Drawing.Point(79, 79);
            this.trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
            this.trackBarControlSmoothStrength.Properties.AutoSize = false;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSmoothStrength.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlSmoothStrength.TabIndex = 6;
            this.trackBarControlSmoothStrength.ValueChanged += new System.EventHandler(this.trackBarControlSmoothStrength_ValueChanged);
            this.trackBarControlSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothStrength_HelpRequested);
            // 
            // comboBoxEditSmoothStyle
            // 
            this.comboBoxEditSmoothStyle.Location = new System.Drawing.Point(79, 28);
            this.comboBoxEditSmoothStyle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.comboBoxEditSmoothStyle.Name = "comboBoxEditSmoothStyle";
            this.comboBoxEditSmoothStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSmoothStyle.Size = new System.Drawing.Size(161, 20);
            this.comboBoxEditSmoothStyle.TabIndex = 1;
            this.comboBoxEditSmoothStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSmoothStyle_SelectedIndexChanged);
            this.comboBoxEditSmoothStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSmoothStyle_HelpRequested);
            // 
            // labelControlSmoothStyle
            // 
            this.labelControlSmoothStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSmoothStyle.Location = new System.Drawing.Point(8, 30);
            this.labelControlSmoothStyle.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlSmoothStyle.Name = "labelControlSmoothStyle";
            this.labelControlSmoothStyle.Size = new System.Drawing.Size(65, 15);
            this.labelControlSmoothStyle.TabIndex = 0;
            this.labelControlSmoothStyle.Text = "Style:";
            // 
            // labelControlSmoothSize
            // 
            this.labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSmoothSize.Location = new System.Drawing.Point(8, 56);
            this.labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlSmoothSize.Name = "labelControlSmoothSize";
            this.labelControlSmoothSize.Size = new System.Drawing.Size(65, 15);
            this.labelControlSmoothSize.TabIndex = 2;
            this.labelControlSmoothSize.Text = "Size:";
            // 
            // labelControlSmoothStrength
            // 
            this.labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSmoothStrength.Location = new System.Drawing.Point(8, 82);
            this.labelControlSmoothStrength.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            this.labelControlSmoothStrength.Size = new System.Drawing.Size(65, 15);
            this.labelControlSmoothStrength.TabIndex = 5;
            this.labelControlSmoothStrength.Text = "Strength:";
            // 
            // groupControlHeightfield
            // 
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldOutputOffset);
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldOutputRange);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputOffset);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputRange);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputRange);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputOffset);
            this.groupControlHeightfield.Location = new System.Drawing.Point(820, 244);
            this.groupControlHeightfield.Name = "groupControlHeightfield";
            this.groupControlHeightfield.Size = new System.Drawing.Size(451, 83);
            this.groupControlHeightfield.TabIndex = 8;
            this.groupControlHeightfield.Text = "Heightfield";
            // 
            // spinEditHeightfieldOutputOffset
            // 
            this.spinEditHeightfieldOutputOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeightfieldOutputOffset.Location = new System.Drawing.Point(374, 54);
            this.spinEditHeightfieldOutputOffset.Name = "spinEditHeightfieldOutputOffset";
            this.spinEditHeightfieldOutputOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHeightfieldOutputOffset.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldOutputOffset.TabIndex = 5;
            this.spinEditHeightfieldOutputOffset.ValueChanged += new System.EventHandler(this.spinEditHeightfieldOutputOffset_ValueChanged);
            this.spinEditHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldOutputOffset_HelpRequested);
            // 
            // spinEditHeightfieldOutputRange
            // 
            this.spinEditHeightfieldOutputRange.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeightfieldOutputRange.Location = new System.Drawing.Point(374, 28);
            this.spinEditHeightfieldOutputRange.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
            this.spinEditHeightfieldOutputRange.Name = "spinEditHeightfieldOutputRange";
            this.spinEditHeightfieldOutputRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHeightfieldOutputRange.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldOutputRange.TabIndex = 2;
            this.spinEditHeightfieldOutputRange.ValueChanged += new System.EventHandler(this.spinEditHeightfieldOutputRange_ValueChanged);
            this.spinEditHeightfieldOutputRange.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldOutputRange_HelpRequested);
            // 
            // trackBarControlHeightfieldOutputOffset
            // 
            this.trackBarControlHeightfieldOutputOffset.EditValue = null;
            this.trackBarControlHeightfieldOutputOffset.Location = new System.Drawing.Point(79, 53);
            this.trackBarControlHeightfieldOutputOffset.Name = "trackBarControlHeightfieldOutputOffset";
            this.trackBarControlHeightfieldOutputOffset.Properties.AutoSize = false;
            this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHeightfieldOutputOffset.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldOutputOffset.TabIndex = 4;
            this.trackBarControlHeightfieldOutputOffset.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldOutputOffset_ValueChanged);
            this.trackBarControlHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldOutputOffset_HelpRequested);
            // 
            // trackBarControlHeightfieldOutputRange
            // 
            this.trackBarControlHeightfieldOutputRange.EditValue = null;
            this.trackBarControlHeightfieldOutputRange.Location = new System.Drawing.Point(79, 27);
            this.trackBarControlHeightfieldOutputRange.Name = "trackBarControlHeightfieldOutputRange";
            this.trackBarControlHeightfieldOutputRange.Properties.AutoSize = false;
            this.trackBarControlHeightfieldOutputRange.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldOutputRange.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHeightfieldOutputRange.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldOutputRange.TabIndex = 1;
            this.trackBarControlHeightfieldOutputRange.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldOutputRange_ValueChanged);
            this.trackBarControlHeightfieldOutputRange.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldOutputRange_HelpRequested);
            // 
            // labelControlHeightfieldOutputRange
            // 
            this.labelControlHeightfieldOutputRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlHeightfieldOutputRange.Location = new System.Drawing.Point(8, 30);
            this.labelControlHeightfieldOutputRange.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlHeightfieldOutputRange.Name = "labelControlHeightfieldOutputRange";
            this.labelControlHeightfieldOutputRange.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldOutputRange.TabIndex = 0;
            this.labelControlHeightfieldOutputRange.Text = "Range:";
            // 
            // labelControlHeightfieldOutputOffset
            // 
            this.labelControlHeightfieldOutputOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlHeightfieldOutputOffset.Location = new System.Drawing.Point(8, 56);
            this.labelControlHeightfieldOutputOffset.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
            this.labelControlHeightfieldOutputOffset.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldOutputOffset.TabIndex = 3;
            this.labelControlHeightfieldOutputOffset.Text = "Offset:";
            // 
            // groupControlSize
            // 
            this.groupControlSize.Controls.Add(this.labelControlSizeBoulder);
            this.groupControlSize.Controls.Add(this.spinEditSize);
            this.groupControlSize.Controls.Add(this.labelControlSizeHill);
            this.groupControlSize.Controls.Add(this.trackBarControlSize);
            this.groupControlSize.Controls.Add(this.labelControlSizeMountain);
            this.groupControlSize.Controls.Add(this.labelControlSizeContinent);
            this.groupControlSize.Location = new System.Drawing.Point(820, 167);
            this.groupControlSize.Name = "groupControlSize";
            this.groupControlSize.Size = new System.Drawing.Size(451, 71);
            this.groupControlSize.TabIndex = 7;
            this.groupControlSize.Text = "Size";
            // 
            // labelControlSizeBoulder
            // 
            this.labelControlSizeBoulder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSizeBoulder.Location = new System.Drawing.Point(303, 51);
            this.labelControlSizeBoulder.Name = "labelControlSizeBoulder";
            this.labelControlSizeBoulder.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeBoulder.TabIndex = 5;
            this.labelControlSizeBoulder.Text = "Boulder";
            // 
            // spinEditSize
            // 
            this.spinEditSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSize.Location = new System.Drawing.Point(374, 28);
            this.spinEditSize.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
            this.spinEditSize.Name = "spinEditSize";
            this.spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSize.Size = new System.Drawing.Size(69, 20);
            this.spinEditSize.TabIndex = 1;
            this.spinEditSize.ValueChanged += new System.EventHandler(this.spinEditSize_ValueChanged);
            this.spinEditSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSize_HelpRequested);
            // 
            // labelControlSizeHill
            // 
            this.labelControlSizeHill.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSizeHill.Location = new System.Drawing.Point(189, 51);
            this.labelControlSizeHill.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
            this.labelControlSizeHill.Name = "labelControlSizeHill";
            this.labelControlSizeHill.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeHill.TabIndex = 4;
            this.labelControlSizeHill.Text = "Hill";
            // 
            // trackBarControlSize
            // 
            this.trackBarControlSize.EditValue = null;
            this.trackBarControlSize.Location = new System.Drawing.Point(11, 27);
            this.trackBarControlSize.Name = "trackBarControlSize";
            this.trackBarControlSize.Properties.AutoSize = false;
            this.trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSize.Size = new System.Drawing.Size(357, 23);
            this.trackBarControlSize.TabIndex = 0;
            this.trackBarControlSize.ValueChanged += new System.EventHandler(this.trackBarControlSize_ValueChanged);
            this.trackBarControlSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSize_HelpRequested);
            // 
            // labelControlSizeMountain
            // 
            this.labelControlSizeMountain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSizeMountain.Location = new System.Drawing.Point(88, 51);
            this.labelControlSizeMountain.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.labelControlSizeMountain.Name = "labelControlSizeMountain";
            this.labelControlSizeMountain.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeMountain.TabIndex = 3;
            this.labelControlSizeMountain.Text = "Mountain";
            // 
            // labelControlSizeContinent
            // 
            this.labelControlSizeContinent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSizeContinent.Location = new System.Drawing.Point(8, 51);
            this.labelControlSizeContinent.Name = "labelControlSizeContinent";
            this.labelControlSizeContinent.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeContinent.TabIndex = 2;
            this.labelControlSizeContinent.Text = "Continent";
            // 
            // groupControlGenerator
            // 
            this.groupControlGenerator.Controls.Add(this.simpleButtonGeneratorRandomSeed);
            this.groupControlGenerator.Controls.Add(this.spinEditGeneratorSeed);
            this.groupControlGenerator.Controls.Add(this.labelControlGeneratorSeed);
            this.groupControlGenerator.Location = new System.Drawing.Point(820, 105);
            this.groupControlGenerator.Name = "groupControlGenerator";
            this.groupControlGenerator.Size = new System.Drawing.Size(451, 56);
            this.groupControlGenerator.TabIndex = 6;
            this.groupControlGenerator.Text = "Generator";
            // 
            // simpleButtonGeneratorRandomSeed
            // 
            this.simpleButtonGeneratorRandomSeed.Location = new System.Drawing.Point(246, 26);
            this.simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
            this.simpleButtonGeneratorRandomSeed.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonGeneratorRandomSeed.TabIndex = 2;
            this.simpleButtonGeneratorRandomSeed.Text = "Randomize";
            this.simpleButtonGeneratorRandomSeed.Click += new System.EventHandler(this.simpleButtonGeneratorRandomSeed_Click);
            this.simpleButtonGeneratorRandomSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonGeneratorRandomSeed_HelpRequested);
            // 
            // spinEditGeneratorSeed
            // 
            this.spinEditGeneratorSeed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGeneratorSeed.Location = new System.Drawing.Point(79, 28);
            this.spinEditGeneratorSeed.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
            this.spinEditGeneratorSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGeneratorSeed.Size = new System.Drawing.Size(161, 20);
            this.spinEditGeneratorSeed.TabIndex = 1;
            this.spinEditGeneratorSeed.ValueChanged += new System.EventHandler(this.spinEditGeneratorSeed_ValueChanged);
            this.spinEditGeneratorSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGeneratorSeed_HelpRequested);
            // 
            // labelControlGeneratorSeed
            // 
            this.labelControlGeneratorSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGeneratorSeed.Location = new System.Drawing.Point(8, 30);
            this.labelControlGeneratorSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
            this.labelControlGeneratorSeed.Size = new System.Drawing.Size(65, 15);
            this.labelControlGeneratorSeed.TabIndex = 0;
            this.labelControlGeneratorSeed.Text = "Seed:";
            // 
            // xformNoisemapRandom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.groupControlNoisemap);
            this.Controls.Add(this.groupControlStatistics);
            this.Controls.Add(this.groupControlSmooth);
            this.Controls.Add(this.groupControlHeightfield);
            this.Controls.Add(this.groupControlSize);
            this.Controls.Add(this.groupControlGenerator);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformNoisemapRandom";
            this.Text = "Random Noisemap Generator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformNoisemapRandom_FormClosed);
            this.Load += new System.EventHandler(this.xformNoisemapRandom_Load);
            this.Shown += new System.EventHandler(this.xformNoisemapRandom_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformNoisemapRandom_KeyDown);
            this.toolStripNoisemap.ResumeLayout(false);
            this.toolStripNoisemap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNoisemap)).EndInit();
            this.groupControlNoisemap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatistics)).EndInit();
            this.groupControlStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).EndInit();
            this.groupControlSmooth.ResumeLayout(false);
            this.groupControlSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlHeightfield)).EndInit();
            this.groupControlHeightfield.ResumeLayout(false);
            this.groupControlHeightfield.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSize)).EndInit();
            this.groupControlSize.ResumeLayout(false);
            this.groupControlSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGenerator)).EndInit();
            this.groupControlGenerator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).EndInit();
            this.ResumeLayout(false);

    }
}
}
