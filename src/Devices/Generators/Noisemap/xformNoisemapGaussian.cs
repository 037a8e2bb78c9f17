/*
 * Runs a modal editor for the settings of a Gaussian noisemap generator and keeps a live preview
 * of the result. Load checks the source device, points the OpenGL preview at its Datamap, copies
 * the source into a local working device and shows its values in the controls. Every later edit,
 * whether from a control, a preset, a file, the clipboard or the hold buffer, changes only the
 * local device and then calls BuildNoisemap. BuildNoisemap copies the local device into a render
 * device and runs it on a BackgroundWorker, and the completion handler updates the preview and
 * statistics. OK copies the local device and the preview Colorset back into the source.
 * m_nDoBlockEvents is shared by all handlers: code sets it while it writes to controls, so the
 * controls' change events do not each start a rebuild.
 */
#nullable enable
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.WindowTheme;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Generators.Noisemap;

/// <summary>
/// Summary description for form.
/// </summary>
internal class xformNoisemapGaussian : XtraForm
{
    /// <summary>
    /// Preset names shown in the Presets combo, in the same order as EPreset. The handler casts
    /// SelectedIndex straight to EPreset, so reordering one without the other applies the wrong
    /// preset.
    /// </summary>
    private static string[] PresetList =
    [
        Properties.Resources.zNoisemap_Preset_Default,
        Properties.Resources.zNoisemap_Preset_Basic,
        Properties.Resources.zNoisemap_Preset_Cubic,
        Properties.Resources.zNoisemap_Preset_DetailNoise,
        Properties.Resources.zNoisemap_Preset_Circuit
    ];
    /// <summary>
    /// Each value equals the combo index of its preset. An index of -1, which SetUIToNoPresetOrFile
    /// and SetUIToFile assign to clear the selection, matches none of these values.
    /// </summary>
    private enum EPreset { Default, Basic, Cubic, Detail, Circuit };

    /// <summary>
    /// Working copy that every control, preset, file, clipboard and hold action edits. It reaches
    /// the source device only in the OK handler, so Cancel leaves the source as it was.
    /// </summary>
    private GaussianDevice m_cDeviceGeneratorNoisemapLocal = new();
    /// <summary>
    /// Snapshot that the background build executes. BuildNoisemap copies the local device into it
    /// just before each run, so edits made during a build change only the local device and cannot
    /// alter the data the worker thread is reading.
    /// </summary>
    private GaussianDevice m_cDeviceGeneratorNoisemapRender = new();
    /// <summary>
    /// Source of new seeds for the Randomize button. Next() returns values from 0 to int.MaxValue -
    /// 1, which fall inside the 0 to int.MaxValue range set on the seed spin edit.
    /// </summary>
    private Random m_randomSeed = new();

    /// <summary>
    /// Device the dialog edits, supplied through dlgDeviceGeneratorNoisemapGaussian before the form
    /// loads. Load closes the form when it is null, and later code dereferences it with the
    /// null-forgiving operator on that basis.
    /// </summary>
    private GaussianDevice? m_cDeviceGeneratorNoisemapSource;
    /// <summary>
    /// Set only by the Preview button. The completion handler reads it to put focus back on that
    /// button and then clears it.
    /// </summary>
    private bool m_nDoBuildWithPreviewButton;
    private BackgroundWorker m_backgroundWorker = new();
    /// <summary>
    /// Busy is true from RunWorkerAsync until the completion handler runs. Pending records any
    /// build requested in that time, so any number of requests during one build collapse into a
    /// single follow-up build.
    /// </summary>
    private bool m_nIsBackgroundWorkerBusy, m_nIsBackgroundWorkerRunPending;
    /// <summary>
    /// While true, every value and selection handler returns at once. Code sets it before it writes
    /// to controls itself, which stops a two-control pair from echoing a change back and forth and
    /// stops a batch of assignments from starting one build per control.
    /// </summary>
    private bool m_nDoBlockEvents;
    /// <summary>
    /// Filled by the dlgEditorViewportControl setter.
    /// </summary>
    private xUCViewportControl? m_cViewportControl;

    private System.ComponentModel.IContainer components;
    private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
    private ToolStrip toolStripNoisemap;
    private ToolStripButton toolStripButtonNoisemapRandom;
    private ToolStripSeparator toolStripNoisemapSeparator1;
    private ToolStripButton toolStripButtonNoisemapHold;
    private ToolStripButton toolStripButtonNoisemapSwap;
    private ToolStripSeparator toolStripNoisemapSeparator2;
    private ToolStripButton toolStripButtonNoisemapOpen;
    private ToolStripButton toolStripButtonNoisemapSave;
    private ToolStripSeparator toolStripNoisemapSeparator3;
    private ToolStripButton toolStripButtonNoisemapCopy;
    private ToolStripButton toolStripButtonNoisemapPaste;
    private ToolStripSeparator toolStripNoisemapSeparator4;
    private ToolStripButton toolStripButtonNoisemapReset;
    private ToolStripButton toolStripButtonNoisemapDefault;
    private ProgressBarControl progressBarControlBuild;
    private SimpleButton simpleButtonPreview;
    private SimpleButton simpleButtonCancel;
    private SimpleButton simpleButtonOK;
    private GroupControl groupControlNoisemap;
    private LabelControl labelControlGeneratorPresets;
    private ComboBoxEdit comboBoxEditGeneratorPresets;
    private GroupControl groupControlStatistics;
    private LabelControl labelControlStatisticsHigh;
    private LabelControl labelControlStatisticsRangeValue;
    private LabelControl labelControlStatisticsLowValue;
    private LabelControl labelControlStatisticsHighValue;
    private LabelControl labelControlStatisticsLow;
    private LabelControl labelControlStatisticsRange;
    private GroupControl groupControlSmooth;
    private ComboBoxEdit comboBoxEditSmoothSize;
    private SpinEdit spinEditSmoothStrength;
    private TrackBarControl trackBarControlSmoothSize;
    private TrackBarControl trackBarControlSmoothStrength;
    private ComboBoxEdit comboBoxEditSmoothStyle;
    private LabelControl labelControlSmoothStyle;
    private LabelControl labelControlSmoothSize;
    private LabelControl labelControlSmoothStrength;
    private GroupControl groupControlHeightfield;
    private SpinEdit spinEditHeightfieldOutputOffset;
    private SpinEdit spinEditHeightfieldStandardDeviation;
    private SpinEdit spinEditHeightfieldOutputRange;
    private TrackBarControl trackBarControlHeightfieldOutputOffset;
    private TrackBarControl trackBarControlHeightfieldStandardDeviation;
    private TrackBarControl trackBarControlHeightfieldOutputRange;
    private LabelControl labelControlHeightfieldOutputRange;
    private LabelControl labelControlHeightfieldOutputOffset;
    private LabelControl labelControlHeightfieldStandardDeviation;
    private GroupControl groupControlSize;
    private LabelControl labelControlSizeBoulder;
    private SpinEdit spinEditSize;
    private LabelControl labelControlSizeHill;
    private TrackBarControl trackBarControlSize;
    private LabelControl labelControlSizeMountain;
    private LabelControl labelControlSizeContinent;
    private GroupControl groupControlGenerator;
    private SimpleButton simpleButtonGeneratorRandomSeed;
    private SpinEdit spinEditGeneratorSeed;
    private LabelControl labelControlGeneratorSeed;
    #region AcceptButtonFormProvider

    /// <summary>
    /// Is the form one where the theme can provide a blue border?
    /// </summary>
    protected override bool SupportAdvancedTitlePainting => false;

    #endregion

    #region Constructor, Dispose

    public xformNoisemapGaussian()
    {
        // InitializeComponent must run first, because InitializeFormContent configures the
        // controls it creates.
        InitializeComponent();
        InitializeFormContent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on an explicit Dispose, not on the finalizer path.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xformNoisemapGaussian));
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
        this.spinEditHeightfieldStandardDeviation = new DevExpress.XtraEditors.SpinEdit();
        this.spinEditHeightfieldOutputRange = new DevExpress.XtraEditors.SpinEdit();
        this.trackBarControlHeightfieldOutputOffset = new DevExpress.XtraEditors.TrackBarControl();
        this.trackBarControlHeightfieldStandardDeviation = new DevExpress.XtraEditors.TrackBarControl();
        this.trackBarControlHeightfieldOutputRange = new DevExpress.XtraEditors.TrackBarControl();
        this.labelControlHeightfieldOutputRange = new DevExpress.XtraEditors.LabelControl();
        this.labelControlHeightfieldOutputOffset = new DevExpress.XtraEditors.LabelControl();
        this.labelControlHeightfieldStandardDeviation = new DevExpress.XtraEditors.LabelControl();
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
        ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldStandardDeviation.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputRange.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldStandardDeviation)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldStandardDeviation.Properties)).BeginInit();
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
        this.groupControlStatistics.Location = new System.Drawing.Point(820, 474);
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
        this.groupControlSmooth.Location = new System.Drawing.Point(820, 359);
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
        this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldStandardDeviation);
        this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldOutputRange);
        this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputOffset);
        this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldStandardDeviation);
        this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputRange);
        this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputRange);
        this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputOffset);
        this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldStandardDeviation);
        this.groupControlHeightfield.Location = new System.Drawing.Point(820, 244);
        this.groupControlHeightfield.Name = "groupControlHeightfield";
        this.groupControlHeightfield.Size = new System.Drawing.Size(451, 109);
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
        this.spinEditHeightfieldOutputOffset.Location = new System.Drawing.Point(374, 80);
        this.spinEditHeightfieldOutputOffset.Name = "spinEditHeightfieldOutputOffset";
        this.spinEditHeightfieldOutputOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditHeightfieldOutputOffset.Size = new System.Drawing.Size(69, 20);
        this.spinEditHeightfieldOutputOffset.TabIndex = 8;
        this.spinEditHeightfieldOutputOffset.ValueChanged += new System.EventHandler(this.spinEditHeightfieldOutputOffset_ValueChanged);
        this.spinEditHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldOutputOffset_HelpRequested);
        // 
        // spinEditHeightfieldStandardDeviation
        // 
        this.spinEditHeightfieldStandardDeviation.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.spinEditHeightfieldStandardDeviation.Location = new System.Drawing.Point(374, 54);
        this.spinEditHeightfieldStandardDeviation.Name = "spinEditHeightfieldStandardDeviation";
        this.spinEditHeightfieldStandardDeviation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditHeightfieldStandardDeviation.Size = new System.Drawing.Size(69, 20);
        this.spinEditHeightfieldStandardDeviation.TabIndex = 5;
        this.spinEditHeightfieldStandardDeviation.ValueChanged += new System.EventHandler(this.spinEditHeightfieldStandardDeviation_ValueChanged);
        this.spinEditHeightfieldStandardDeviation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldStandardDeviation_HelpRequested);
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
        this.trackBarControlHeightfieldOutputOffset.Location = new System.Drawing.Point(79, 79);
        this.trackBarControlHeightfieldOutputOffset.Name = "trackBarControlHeightfieldOutputOffset";
        this.trackBarControlHeightfieldOutputOffset.Properties.AutoSize = false;
        this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlHeightfieldOutputOffset.Size = new System.Drawing.Size(289, 23);
        this.trackBarControlHeightfieldOutputOffset.TabIndex = 7;
        this.trackBarControlHeightfieldOutputOffset.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldOutputOffset_ValueChanged);
        this.trackBarControlHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldOutputOffset_HelpRequested);
        // 
        // trackBarControlHeightfieldStandardDeviation
        // 
        this.trackBarControlHeightfieldStandardDeviation.EditValue = null;
        this.trackBarControlHeightfieldStandardDeviation.Location = new System.Drawing.Point(79, 53);
        this.trackBarControlHeightfieldStandardDeviation.Name = "trackBarControlHeightfieldStandardDeviation";
        this.trackBarControlHeightfieldStandardDeviation.Properties.AutoSize = false;
        this.trackBarControlHeightfieldStandardDeviation.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlHeightfieldStandardDeviation.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlHeightfieldStandardDeviation.Size = new System.Drawing.Size(289, 23);
        this.trackBarControlHeightfieldStandardDeviation.TabIndex = 4;
        this.trackBarControlHeightfieldStandardDeviation.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldStandardDeviation_ValueChanged);
        this.trackBarControlHeightfieldStandardDeviation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldStandardDeviation_HelpRequested);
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
        this.labelControlHeightfieldOutputOffset.Location = new System.Drawing.Point(8, 82);
        this.labelControlHeightfieldOutputOffset.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
        this.labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
        this.labelControlHeightfieldOutputOffset.Size = new System.Drawing.Size(65, 15);
        this.labelControlHeightfieldOutputOffset.TabIndex = 6;
        this.labelControlHeightfieldOutputOffset.Text = "Offset:";
        // 
        // labelControlHeightfieldStandardDeviation
        // 
        this.labelControlHeightfieldStandardDeviation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlHeightfieldStandardDeviation.Location = new System.Drawing.Point(8, 56);
        this.labelControlHeightfieldStandardDeviation.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
        this.labelControlHeightfieldStandardDeviation.Name = "labelControlHeightfieldStandardDeviation";
        this.labelControlHeightfieldStandardDeviation.Size = new System.Drawing.Size(65, 15);
        this.labelControlHeightfieldStandardDeviation.TabIndex = 3;
        this.labelControlHeightfieldStandardDeviation.Text = "Std Dev:";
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
        // xformNoisemapGaussian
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
        this.Name = "xformNoisemapGaussian";
        this.Text = "Gaussian Noisemap Generator";
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformNoisemapGaussian_FormClosed);
        this.Load += new System.EventHandler(this.xformNoisemapGaussian_Load);
        this.Shown += new System.EventHandler(this.xformNoisemapGaussian_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformNoisemapGaussian_KeyDown);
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
        ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldStandardDeviation.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputRange.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldStandardDeviation.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldStandardDeviation)).EndInit();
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
    #endregion

    #region Initialization, Shown, Closed, KeyDown events

    /// <summary>
    /// Initialize form components
    /// </summary>
    private void InitializeFormContent()
    {
        // Shows the busy cursor until the Shown handler sets it back to Default.
        Cursor.Current = Cursors.AppStarting;
        // Blocks the change handlers while ranges and item lists are set, so any change event
        // these setup calls raise does not write into the local device or request a build.
        m_nDoBlockEvents = true;
        ResetTitle();
        this.SetFixedDialogHelpProperties();
        this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
        this.SetKeyPreview();
        // Binds OK and Cancel to dialog results, together with the accept and cancel button setup
        // above.
        simpleButtonOK.DialogResult(simpleButtonCancel);

        // Replaces the default renderer with the themed color table before the button images are
        // assigned.
        toolStripNoisemap.Renderer = new ToolStripProfessionalRenderer(new ColorTableToolStripControl());
        toolStripButtonNoisemapRandom.Image = Properties.Resources.imgDice;
        toolStripButtonNoisemapRandom.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorRandom;
        toolStripButtonNoisemapHold.Image = Properties.Resources.imgObjectHold;
        toolStripButtonNoisemapHold.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorHold;
        toolStripButtonNoisemapSwap.Image = Properties.Resources.imgObjectSwap;
        toolStripButtonNoisemapSwap.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSwap;
        toolStripButtonNoisemapOpen.Image = Properties.Resources.imgMenuFileOpen;
        toolStripButtonNoisemapOpen.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorOpenFile;
        toolStripButtonNoisemapSave.Image = Properties.Resources.imgMenuFileSave;
        toolStripButtonNoisemapSave.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSaveFile;
        toolStripButtonNoisemapCopy.Image = Properties.Resources.imgMenuEditCopy;
        toolStripButtonNoisemapCopy.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorCopy;
        toolStripButtonNoisemapPaste.Image = Properties.Resources.imgMenuEditPaste;
        toolStripButtonNoisemapPaste.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorPaste;
        toolStripButtonNoisemapReset.Image = Properties.Resources.imgReset;
        toolStripButtonNoisemapReset.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorReset;
        toolStripButtonNoisemapDefault.Image = Properties.Resources.imgDefault;
        toolStripButtonNoisemapDefault.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorDefault;
        // The preset combo accepts only list selections, so SelectedIndex always refers to a
        // PresetList entry or is -1.
        comboBoxEditGeneratorPresets.DisableTextEditor();
        // Items are added in PresetList order, so combo index n is EPreset value n.
        comboBoxEditGeneratorPresets.Properties.Items.AddRange(PresetList);

        spinEditGeneratorSeed.FiringModeDefault();
        spinEditGeneratorSeed.MaskNumericDecimal();
        // The seed spin edit covers the whole non-negative int range, so the (int) casts of its
        // decimal Value cannot overflow.
        spinEditGeneratorSeed.MinimumMaximum(0, int.MaxValue);
        // Each track bar and its paired spin edit get the same range, here 2 to 4096, so mirroring
        // one control's value into the other never falls outside the target's limits.
        trackBarControlSize.MinimumMaximum(2, 4096);
        trackBarControlSize.LargeChange();
        trackBarControlSize.TickFrequency();
        spinEditSize.FiringModeDefault();
        spinEditSize.MaskNumericDecimal();
        spinEditSize.MinimumMaximum(2, 4096);
        // Output range runs from 0 to 100 on both of its controls.
        trackBarControlHeightfieldOutputRange.MinimumMaximum(0, 100);
        trackBarControlHeightfieldOutputRange.LargeChange();
        trackBarControlHeightfieldOutputRange.TickFrequency();
        spinEditHeightfieldOutputRange.FiringModeDefault();
        spinEditHeightfieldOutputRange.MaskNumericDecimal();
        spinEditHeightfieldOutputRange.MinimumMaximum(0, 100);
        // Standard deviation starts at 1, not 0, on both of its controls.
        trackBarControlHeightfieldStandardDeviation.MinimumMaximum(1, 100);
        trackBarControlHeightfieldStandardDeviation.LargeChange();
        trackBarControlHeightfieldStandardDeviation.TickFrequency();
        spinEditHeightfieldStandardDeviation.FiringModeDefault();
        spinEditHeightfieldStandardDeviation.MaskNumericDecimal();
        spinEditHeightfieldStandardDeviation.MinimumMaximum(1, 100);
        // Output offset runs from 0 to 100 on both of its controls.
        trackBarControlHeightfieldOutputOffset.MinimumMaximum(0, 100);
        trackBarControlHeightfieldOutputOffset.LargeChange();
        trackBarControlHeightfieldOutputOffset.TickFrequency();
        spinEditHeightfieldOutputOffset.FiringModeDefault();
        spinEditHeightfieldOutputOffset.MaskNumericDecimal();
        spinEditHeightfieldOutputOffset.MinimumMaximum(0, 100);
        comboBoxEditSmoothStyle.DisableTextEditor();
        // Smooth style items come from Modifier.Smooth.SmoothStyleList. The selected index is cast
        // directly to ESmoothStyle, so the list order must follow the enum order.
        comboBoxEditSmoothStyle.Properties.Items.AddRange(Modifier.Smooth.SmoothStyleList);
        trackBarControlSmoothStrength.MinimumMaximum(0, 100);
        trackBarControlSmoothStrength.LargeChange();
        trackBarControlSmoothStrength.TickFrequency();
        // The smooth size track bar runs from 0 to 9 and its value is used directly as the size
        // combo index and as an ESmoothSize value. Both handlers depend on SmoothSizeList and the
        // enum sharing the same order.
        trackBarControlSmoothSize.MinimumMaximum(0, 9);
        trackBarControlSmoothSize.LargeChange();
        trackBarControlSmoothSize.TickFrequency();
        spinEditSmoothStrength.FiringModeDefault();
        spinEditSmoothStrength.MaskNumericDecimal();
        spinEditSmoothStrength.MinimumMaximum(0, 100);
        comboBoxEditSmoothSize.DisableTextEditor();
        // Size items are added without a text editor, so the combo index stays in step with the
        // track bar.
        comboBoxEditSmoothSize.Properties.Items.AddRange(Modifier.Smooth.SmoothSizeList);

        // No build is running yet, so the first BuildNoisemap can start the worker.
        m_nIsBackgroundWorkerBusy = false;
        m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
        m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
        m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
        // Progress reporting must be on for the device's Execute to report through the worker to
        // backgroundWorker_ProgressChanged.
        m_backgroundWorker.WorkerReportsProgress = true;
        // Builds cannot be cancelled, so each run ends in backgroundWorker_RunWorkerCompleted,
        // which clears the busy flag and starts any pending build.
        m_backgroundWorker.WorkerSupportsCancellation = false;

        // Setup is finished and user edits may now reach the handlers.
        m_nDoBlockEvents = false;
    }

    #region Properties

    /// <summary>
    /// SET - Source device
    /// </summary>
    public GaussianDevice? dlgDeviceGeneratorNoisemapGaussian { set => m_cDeviceGeneratorNoisemapSource = value; }

    /// <summary>
    /// SET - Viewport Control
    /// </summary>
    public xUCViewportControl? dlgEditorViewportControl { set => m_cViewportControl = value; }

    #endregion

    /// <summary>
    /// - Close the form when the source device or its Datamap is missing
    /// - Initialize the preview with the source Datamap
    /// - Copy source GaussianDevice Properties to local GaussianDevice
    /// - Display GaussianDevice Properties in interface controls
    /// </summary>
    private void xformNoisemapGaussian_Load(object? sender, EventArgs e)
    {
        // Blocks the change handlers while the controls are filled from the device.
        m_nDoBlockEvents = true;
        // Without a source device there is nothing to edit, so the form closes before any later
        // step uses the source.
        if (m_cDeviceGeneratorNoisemapSource == null)
        {
            Close();
            return;
        }
        // An empty source Datamap also closes the form, because the preview and the build time
        // estimate both depend on it.
        if (Datamap.IsNullOrEmpty(m_cDeviceGeneratorNoisemapSource.Datamap))
        {
            Close();
            return;
        }

        // Preview initialization comes before any build. BuildNoisemap returns early while
        // PreviewOpenGLPanel.IsValid is false.
        xucPreviewOpenGLMain.Initialize(m_cDeviceGeneratorNoisemapSource.Datamap);
        xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
        xucPreviewOpenGLMain.DoShowAltitudePanel(true);
        xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
        // Shows the SIMD and thread counts the source device reports.
        xucPreviewOpenGLMain.SetThreadsCaption(m_cDeviceGeneratorNoisemapSource.SIMDCount, m_cDeviceGeneratorNoisemapSource.ThreadCount);
        // The panel shows only the modified map. The worker writes each build into its
        // DatamapModified.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(WinForms.Preview.PreviewOpenGLPanel.EPanelMode.ModifiedOnly,
                                                           WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective,
                                                           m_cDeviceGeneratorNoisemapSource.Datamap);
        // Starts with the Earth colorset and automatic range, which is also the colorset
        // SelectDefault applies.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Material.Colorset.EName.Earth, true);

        // Copies the source into the local device. This must follow the null checks above, because
        // ResetForm uses the source with the null-forgiving operator.
        ResetForm();
        // Shows the copied values while events are still blocked, so no handler runs and no build
        // starts here.
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// - Force cursor to Default
    /// - Rebuild Noisemap
    /// </summary>
    private void xformNoisemapGaussian_Shown(object? sender, EventArgs e)
    {
        // The first build starts here and not in Load, so it begins once the form is visible and
        // clears the busy cursor set at construction.
        Cursor.Current = Cursors.Default;
        BuildNoisemap();
    }

    /// <summary>
    /// Delete members
    /// </summary>
    private void xformNoisemapGaussian_FormClosed(object? sender, FormClosedEventArgs e)
    {
        // The worker is released only here. SetInterfaceForBuild disables OK, Cancel and the close
        // button during a build, so the form cannot normally reach this point while a build runs.
        m_backgroundWorker.Dispose();
    }

    /// <summary>
    /// Rebuild Noisemap when the user presses a hot key.
    /// </summary>
    private void xformNoisemapGaussian_KeyDown(object? sender, KeyEventArgs e)
    {
        // F5 requests a rebuild from anywhere on the form. Marking the key handled stops the
        // focused control from also acting on it.
        if (e.KeyCode == Keys.F5)
        {
            // Goes through the same busy and pending checks as every other build request.
            BuildNoisemap();
            e.Handled = true;
        }
    }

    /// <summary>
    /// Save form settings only if form results are OK.
    /// - Copy local GaussianDevice to the source GaussianDevice
    /// - Copy the preview Colorset to the source GaussianDevice
    /// </summary>
    private void simpleButtonOK_Click(object? sender, EventArgs e)
    {
        // Blocks the handlers during the final write-back, in case reading the controls raises
        // change events.
        m_nDoBlockEvents = true;
        // Reads the spin edits and combos back into the local device, so it holds exactly what the
        // controls show at the moment OK is pressed.
        GetPropertiesFromControls();

        // Load has already closed the form when the source is null, so the null-forgiving operator
        // holds here.
        m_cDeviceGeneratorNoisemapSource!.Copy(m_cDeviceGeneratorNoisemapLocal);
        // The colorset chosen in the preview, including any preset change, is stored in the source
        // device together with the generator settings.
        m_cDeviceGeneratorNoisemapSource.Colorset.Copy(xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);
        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Rebuild Noisemap at the request of the user using the Preview button.
    /// </summary>
    private void simpleButtonPreview_Click(object? sender, EventArgs e)
    {
        // Set before the build request. If a build is already running, the flag stays set and the
        // next completion puts focus back on Preview.
        m_nDoBuildWithPreviewButton = true;
        BuildNoisemap();
    }

    #endregion

    #region ToolStrip events

    /// <summary>
    /// Randomize
    /// </summary>
    private void toolStripButtonNoisemapRandom_Click(object? sender, EventArgs e)
    {
        // Blocked so that SetControlsToProperties does not start one build per control. Exactly
        // one explicit build follows.
        m_nDoBlockEvents = true;
        m_cDeviceGeneratorNoisemapLocal.RandomizeProperties();
        SetControlsToProperties();
        BuildNoisemap();
        // Randomized values match no preset or file, so the title is reset and the preset
        // selection is cleared.
        SetUIToNoPresetOrFile();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Copy the properties to the holding buffer.
    /// </summary>
    private void toolStripButtonNoisemapHold_Click(object? sender, EventArgs e)
    {
        // Storing the hold buffer leaves the local settings unchanged, so no rebuild is needed.
        // The swap button image is updated to show the held state.
        m_cDeviceGeneratorNoisemapLocal.CopyToHold();
        toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
    }

    /// <summary>
    /// Swap with holding buffer and rebuild.
    /// </summary>
    private void toolStripButtonNoisemapSwap_Click(object? sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        // Swaps the local settings with the hold buffer, then refreshes the swap image, the
        // controls and the preview from the values now in the local device.
        m_cDeviceGeneratorNoisemapLocal.SwapWithHold();
        toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
        SetControlsToProperties();
        BuildNoisemap();
        SetUIToNoPresetOrFile();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Load form settings from file and rebuild if user selects a filename.
    /// </summary>
    private void toolStripButtonNoisemapOpen_Click(object? sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        // LoadFile reporting false leaves the controls, the preview and the title unchanged.
        if (m_cDeviceGeneratorNoisemapLocal.LoadFile())
        {
            SetControlsToProperties();
            BuildNoisemap();
            // After a load the title names the file and the preset selection is cleared.
            SetUIToFile();
        }
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Save form settings to file if user selects a filename.
    /// </summary>
    private void toolStripButtonNoisemapSave_Click(object? sender, EventArgs e)
    {
        // On a successful save the title shows the file name. ShowErrorMsgbox is then called
        // whether or not the save succeeded.
        if (m_cDeviceGeneratorNoisemapLocal.SaveFile())
        {
            SetUIToFile();
        }
        ErrorManager.ShowErrorMsgbox();
    }

    /// <summary>
    /// Copy form settings to clipboard
    /// </summary>
    private void toolStripButtonNoisemapCopy_Click(object? sender, EventArgs e)
    {
        // Only the local settings go to the clipboard, and nothing is rebuilt.
        m_cDeviceGeneratorNoisemapLocal.ToClipboard();
    }

    /// <summary>
    /// Paste form settings from clipboard
    /// </summary>
    private void toolStripButtonNoisemapPaste_Click(object? sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        // The result of FromClipboard is not checked. The controls are refreshed, a build is
        // requested and the preset selection is cleared in every case.
        m_cDeviceGeneratorNoisemapLocal.FromClipboard();
        SetControlsToProperties();
        BuildNoisemap();
        SetUIToNoPresetOrFile();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Convenience to set edit controls to the original value at the start of editing.
    /// </summary>
    private void toolStripButtonNoisemapReset_Click(object? sender, EventArgs e)
    {
        // Copies the source device back into the local device, discarding every edit made in this
        // dialog, then shows those values and rebuilds. The preset selection is left as it is.
        m_nDoBlockEvents = true;
        ResetForm();
        SetControlsToProperties();
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Reset form settings to default and set the Presets combo to the Default preset.
    /// </summary>
    private void toolStripButtonNoisemapDefault_Click(object? sender, EventArgs e)
    {
        // Blocking first makes the SelectedIndex assignment below return early in the preset
        // handler. The default settings are then applied explicitly by SelectDefault.
        m_nDoBlockEvents = true;
        ResetTitle();
        // Shows Default as the selected preset, matching the values SelectDefault is about to
        // load.
        comboBoxEditGeneratorPresets.SelectedIndex = (int)EPreset.Default;
        SelectDefault();
        SetControlsToProperties();
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    #endregion

    #region Preset events

    /// <summary>
    /// Select and apply a Preset.
    /// </summary>
    private void comboBoxEditGeneratorPresets_SelectedIndexChanged(object? sender, EventArgs e)
    {
        // Returns for selections made by code, for example from the Default button or from
        // clearing the selection to -1.
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // An index of -1 matches no case. The local device is then left unchanged, but the
        // controls are still refreshed and a build is still requested.
        switch ((EPreset)comboBoxEditGeneratorPresets.SelectedIndex)
        {
        case EPreset.Default:
            SelectDefault();
            break;

        case EPreset.Basic:
            // The eight positional values are passed straight to SetProperties, which defines
            // their order. The Cubic and Circuit presets use the same call with different values.
            m_cDeviceGeneratorNoisemapLocal.SetProperties(
                0,
                48,
                30,
                80,
                50,
                Modifier.Smooth.ESmoothStyle.Gaussian,
                100,
                Modifier.Smooth.ESmoothSize.Size9x9);
            // The second argument is nIsAutoRange. The Basic, Cubic and Circuit presets use Earth
            // with it off, while Detail and Default turn it on.
            SelectColorset(Material.Colorset.EName.Earth, false);
            break;

        case EPreset.Cubic:
            m_cDeviceGeneratorNoisemapLocal.SetProperties(
                0,
                48,
                30,
                50,
                50,
                Modifier.Smooth.ESmoothStyle.Median,
                100,
                Modifier.Smooth.ESmoothSize.Size9x9);
            SelectColorset(Material.Colorset.EName.Earth, false);
            break;

        case EPreset.Detail:
            m_cDeviceGeneratorNoisemapLocal.SetProperties(
                0,
                1024,
                30,
                5,
                50,
                Modifier.Smooth.ESmoothStyle.Average,
                0,
                Modifier.Smooth.ESmoothSize.Size3x3);
            // Detail is the only explicit preset that keeps automatic range on the preview
            // colorset.
            SelectColorset(Material.Colorset.EName.Earth, true);
            break;

        case EPreset.Circuit:
            m_cDeviceGeneratorNoisemapLocal.SetProperties(
                0,
                256,
                75,
                30,
                50,
                Modifier.Smooth.ESmoothStyle.Middle,
                100,
                Modifier.Smooth.ESmoothSize.Size11x11);
            SelectColorset(Material.Colorset.EName.Earth, false);
            break;
        }
        // These steps run after every case: show the new values, rebuild, and reset the title,
        // which also clears the local device's file reference.
        SetControlsToProperties();
        BuildNoisemap();
        ResetTitle();
        m_nDoBlockEvents = false;
    }

    #endregion

    #region GeneratorGaussian events

    /// <summary>
    /// Assign the new Seed to Noisemap/Generator/Gaussian/Noise/Seed and rebuild.
    /// </summary>
    private void spinEditGeneratorSeed_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // The spin edit is limited to 0 to int.MaxValue, so this cast from decimal stays within
        // int.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Generate Random number as Noisemap/Generator/Gaussian/Noise/Seed and rebuild.
    /// </summary>
    private void simpleButtonGeneratorRandomSeed_Click(object? sender, EventArgs e)
    {
        // Blocked because setting the spin edit Value below raises its ValueChanged event. Without
        // the block, that handler would request a second build.
        m_nDoBlockEvents = true;
        // The new seed is written to the device first, then shown in the spin edit, so the control
        // and the device hold the same value.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = m_randomSeed.Next();
        spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    #endregion

    #region Size events

    /// <summary>
    /// Assign the new NoisemapSize to Noisemap/Noisemap/Size and rebuild.
    /// </summary>
    private void trackBarControlSize_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        // Blocking here turns the mirrored assignment to the spin edit into a display-only update.
        // Its own handler returns early, so one drag step requests one build.
        m_nDoBlockEvents = true;
        // The track bar limits the value to 2 to 4096, the same range as the spin edit it is
        // copied into.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize = trackBarControlSize.Value;
        spinEditSize.Value = trackBarControlSize.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new NoisemapSize to Noisemap/Noisemap/Size and rebuild.
    /// </summary>
    private void spinEditSize_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        // Same pattern as the track bar handler, with the spin edit as the source.
        m_nDoBlockEvents = true;
        // The (int) cast truncates toward zero, so a spin value of 37.9 becomes a size of 37.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize = (int)spinEditSize.Value;
        trackBarControlSize.Value = (int)spinEditSize.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    #endregion

    #region Heightfield events

    /// <summary>
    /// Assign the new Range percentage to Noisemap/Noisemap/OutputRange and rebuild.
    /// </summary>
    private void trackBarControlHeightfieldOutputRange_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        // Output range follows the same mirrored-pair pattern: the device is written, the paired
        // control is updated while blocked, and one build is requested.
        m_nDoBlockEvents = true;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange = trackBarControlHeightfieldOutputRange.Value;
        spinEditHeightfieldOutputRange.Value = trackBarControlHeightfieldOutputRange.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new Range percentage to Noisemap/Noisemap/OutputRange and rebuild.
    /// </summary>
    private void spinEditHeightfieldOutputRange_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // The spin value is truncated to int before it is stored and before it is copied into the
        // track bar.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange = (int)spinEditHeightfieldOutputRange.Value;
        trackBarControlHeightfieldOutputRange.Value = (int)spinEditHeightfieldOutputRange.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new StandardDeviation percentage to Noisemap/Generator/Gaussian/Noise/StandardDeviation and rebuild.
    /// </summary>
    private void trackBarControlHeightfieldStandardDeviation_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // Writes into the noise generator's standard deviation, which the controls keep between 1
        // and 100.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation = trackBarControlHeightfieldStandardDeviation.Value;
        spinEditHeightfieldStandardDeviation.Value = trackBarControlHeightfieldStandardDeviation.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new StandardDeviation percentage to Noisemap/Generator/Gaussian/Noise/StandardDeviation and rebuild.
    /// </summary>
    private void spinEditHeightfieldStandardDeviation_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // Truncating to int keeps the device and the track bar on the same whole number.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation = (int)spinEditHeightfieldStandardDeviation.Value;
        trackBarControlHeightfieldStandardDeviation.Value = (int)spinEditHeightfieldStandardDeviation.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new Minimum percentage to Noisemap/Noisemap/OutputOffset and rebuild.
    /// </summary>
    private void trackBarControlHeightfieldOutputOffset_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // Output offset, 0 to 100, is stored on the noisemap itself, not on the noise generator.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;
        spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new Minimum percentage to Noisemap/Noisemap/OutputOffset and rebuild.
    /// </summary>
    private void spinEditHeightfieldOutputOffset_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // Same truncation as the other spin edits, so a value like 12.6 becomes 12 on both the
        // device and the track bar.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
        trackBarControlHeightfieldOutputOffset.Value = (int)spinEditHeightfieldOutputOffset.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    #endregion

    #region Smooth events

    /// <summary>
    /// Assign the new SmoothStyle to Noisemap/Noisemap/Smooth/Style and rebuild.
    /// </summary>
    private void comboBoxEditSmoothStyle_SelectedIndexChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // The selected index is cast directly to ESmoothStyle. This depends on SmoothStyleList
        // following the enum order.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStyle = (Modifier.Smooth.ESmoothStyle)comboBoxEditSmoothStyle.SelectedIndex;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new Strength percentage to Noisemap/Noisemap/Smooth/Strength and rebuild.
    /// </summary>
    private void trackBarControlSmoothStrength_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // Smooth strength follows the mirrored-pair pattern with a 0 to 100 range.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength = trackBarControlSmoothStrength.Value;
        spinEditSmoothStrength.Value = trackBarControlSmoothStrength.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new Strength percentage to Noisemap/Noisemap/Smooth/Strength and rebuild.
    /// </summary>
    private void spinEditSmoothStrength_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // Blocking here keeps the track bar update below from requesting a second build.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength = (int)spinEditSmoothStrength.Value;
        trackBarControlSmoothStrength.Value = (int)spinEditSmoothStrength.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new SmoothSize to Noisemap/Noisemap/Smooth/Size and rebuild.
    /// </summary>
    private void trackBarControlSmoothSize_ValueChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // The track bar value, 0 to 9, is used as the enum value and then as the combo index.
        // Track bar value 2, for example, selects the third SmoothSizeList item and ESmoothSize
        // value 2.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize = (Modifier.Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
        comboBoxEditSmoothSize.SelectedIndex = trackBarControlSmoothSize.Value;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Assign the new SmoothSize to Noisemap/Noisemap/Smooth/Size and rebuild.
    /// </summary>
    private void comboBoxEditSmoothSize_SelectedIndexChanged(object? sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;
        // The reverse mapping: the combo index becomes both the enum value and the track bar
        // position.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize = (Modifier.Smooth.ESmoothSize)comboBoxEditSmoothSize.SelectedIndex;
        trackBarControlSmoothSize.Value = comboBoxEditSmoothSize.SelectedIndex;
        BuildNoisemap();
        m_nDoBlockEvents = false;
    }

    #endregion

    #region Help events

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the OK control.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        // Shows the resource text in a popup at the current mouse position. Every help handler
        // below follows this pattern with its own control and resource string.
        System.Windows.Forms.Help.ShowPopup(simpleButtonOK,
                                            Properties.Resources.zForm_ContextHelp_ButtonOK,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Cancel control.
    /// </summary>
    private void simpleButtonCancel_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonCancel,
                                            Properties.Resources.zForm_ContextHelp_ButtonCancel,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Preview control.
    /// </summary>
    private void simpleButtonPreview_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonPreview,
                                            Properties.Resources.zForm_ContextHelp_ButtonPreview,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Preset control.
    /// </summary>
    private void comboBoxEditGeneratorPresets_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(comboBoxEditGeneratorPresets,
                                            Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Preset,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Seed control.
    /// </summary>
    private void spinEditGeneratorSeed_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditGeneratorSeed,
                                            Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Seed,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the RandomSeed control.
    /// </summary>
    private void simpleButtonGeneratorRandomSeed_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(simpleButtonGeneratorRandomSeed,
                                            Properties.Resources.zFormGeneratorNoisemap_ContextHelp_SeedRandom,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Size on the TrackBar control.
    /// </summary>
    private void trackBarControlSize_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        // The size track bar and spin edit show the same help text, as do the other control pairs
        // below.
        System.Windows.Forms.Help.ShowPopup(trackBarControlSize,
                                            Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Size,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Size on the Spin control.
    /// </summary>
    private void spinEditSize_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditSize,
                                            Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Size,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Range on the TrackBarControl control.
    /// </summary>
    private void trackBarControlHeightfieldOutputRange_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        // Both output range controls use the same help resource.
        System.Windows.Forms.Help.ShowPopup(trackBarControlHeightfieldOutputRange,
                                            Properties.Resources.zFormGeneratorNoisemapRandom_ContextHelp_Range,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Range on the SpinEdit control.
    /// </summary>
    private void spinEditHeightfieldOutputRange_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditHeightfieldOutputRange,
                                            Properties.Resources.zFormGeneratorNoisemapRandom_ContextHelp_Range,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the StandardDeviation on the TrackBar control.
    /// </summary>
    private void trackBarControlHeightfieldStandardDeviation_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(trackBarControlHeightfieldStandardDeviation,
                                            Properties.Resources.zFormGeneratorNoisemapRandom_ContextHelp_StandardDeviation,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the StandardDeviation on the Spin control.
    /// </summary>
    private void spinEditHeightfieldStandardDeviation_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditHeightfieldStandardDeviation,
                                            Properties.Resources.zFormGeneratorNoisemapRandom_ContextHelp_StandardDeviation,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Offset on the TrackBar control.
    /// </summary>
    private void trackBarControlHeightfieldOutputOffset_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(trackBarControlHeightfieldOutputOffset,
                                            Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the Offset on the Spin control.
    /// </summary>
    private void spinEditHeightfieldOutputOffset_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditHeightfieldOutputOffset,
                                            Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the SmoothStyle control.
    /// </summary>
    private void comboBoxEditSmoothStyle_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        // Smooth style has a single control, so only one help handler is needed.
        System.Windows.Forms.Help.ShowPopup(comboBoxEditSmoothStyle,
                                            Properties.Resources.zFormGeneratorNoisemapRandom_ContextHelp_SmoothStyle,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the SmoothStrength on the TrackBar control.
    /// </summary>
    private void trackBarControlSmoothStrength_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(trackBarControlSmoothStrength,
                                            Properties.Resources.zFormGeneratorNoisemapRandom_ContextHelp_SmoothStrength,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the SmoothStrength on the Spin control.
    /// </summary>
    private void spinEditSmoothStrength_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(spinEditSmoothStrength,
                                            Properties.Resources.zFormGeneratorNoisemapRandom_ContextHelp_SmoothStrength,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the SmoothSize on the TrackBar control.
    /// </summary>
    private void trackBarControlSmoothSize_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        // Both smooth size controls share this help resource.
        System.Windows.Forms.Help.ShowPopup(trackBarControlSmoothSize,
                                            Properties.Resources.zFormNoisemapRandom_ContextHelp_SmoothSize,
                                            System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Display handcrafted explanation when the user presses Help then clicks the SmoothSize on the ComboBox control.
    /// </summary>
    private void comboBoxEditSmoothSize_HelpRequested(object? sender, HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(comboBoxEditSmoothSize,
                                            Properties.Resources.zFormNoisemapRandom_ContextHelp_SmoothSize,
                                            System.Windows.Forms.Cursor.Position);
    }

    #endregion

    #region UI Methods

    /// <summary>
    /// Update Title bar with resource string for built-in type.
    /// </summary>
    private void ResetTitle()
    {
        // Also clears the local device's file reference, so after a preset, a reset or the Default
        // button the device no longer points to a loaded file.
        Text = Properties.Resources.zFormGeneratorNoisemapGaussian_Title;
        m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
    }

    /// <summary>
    /// Copy original device properties into local device and reset title bar.
    /// </summary>
    private void ResetForm()
    {
        // Resets the title first, then overwrites the local device with the source device.
        ResetTitle();
        // Relies on Load having already closed the form when the source is null.
        m_cDeviceGeneratorNoisemapLocal.Copy(m_cDeviceGeneratorNoisemapSource!);
    }

    /// <summary>
    /// Copy default device properties into local device.
    /// </summary>
    private void SelectDefault()
    {
        // Loads the device's default settings and pairs them with the Earth colorset on automatic
        // range.
        m_cDeviceGeneratorNoisemapLocal.Default();
        SelectColorset(Material.Colorset.EName.Earth, true);
    }

    /// <summary>
    /// Set busy status on controls in form while build is occurring.
    /// </summary>
    private void SetInterfaceForBuild(bool nEnabled)
    {
        // With false, OK, Cancel, Preview and the close button are disabled, so the dialog cannot
        // be accepted or closed while the worker uses the render device and the preview panel.
        simpleButtonOK.Enabled = nEnabled;
        simpleButtonCancel.Enabled = nEnabled;
        simpleButtonPreview.Enabled = nEnabled;
        WinForms.FormCloseButton.Enable(this, nEnabled);
        // The gauge returns to 0 both when a build starts and when it ends.
        progressBarControlBuild.Position = 0;
    }
    /// <summary>
    /// Use the Background Worker to rebuild the Noisemap in another thread.
    /// </summary>
    private void BuildNoisemap()
    {
        // Before the preview is initialized, a build request is dropped and not queued.
        if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
        {
            return;
        }
        // A request during a running build is queued only as a flag. The completion handler then
        // starts one build with the latest local values, however many requests arrived.
        if (m_nIsBackgroundWorkerBusy)
        {
            m_nIsBackgroundWorkerRunPending = true;
            return;
        }
        SetInterfaceForBuild(false);
        xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
        // The snapshot is taken at start time. If a slider is dragged through three values during
        // a build, the pending rebuild uses only the last one.
        m_cDeviceGeneratorNoisemapRender.Copy(m_cDeviceGeneratorNoisemapLocal);
        // Busy is set before the start. RunWorkerAsync throws if the worker is already running,
        // and this flag keeps the method from calling it twice.
        m_nIsBackgroundWorkerBusy = true;
        m_backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Select the Colorset used by the preview.
    /// </summary>
    private void SelectColorset(Material.Colorset.EName eName, bool nIsAutoRange)
    {
        // Applies the colorset to the preview panel, which OK later copies into the source device.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(eName, nIsAutoRange);
    }

    /// <summary>
    /// Assign device properties to the interface controls.
    /// </summary>
    private void SetControlsToProperties()
    {
        // Every caller shown sets m_nDoBlockEvents first, so these assignments do not run the
        // handlers. That is why both controls of each pair are set explicitly here instead of
        // relying on the mirroring.
        spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
        trackBarControlSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize;
        spinEditSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize;
        // Output range and offset are cast to int for the track bars and to decimal for the spin
        // edits.
        trackBarControlHeightfieldOutputRange.Value = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange;
        spinEditHeightfieldOutputRange.Value = (decimal)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange;
        trackBarControlHeightfieldStandardDeviation.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation;
        spinEditHeightfieldStandardDeviation.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation;
        trackBarControlHeightfieldOutputOffset.Value = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;
        spinEditHeightfieldOutputOffset.Value = (decimal)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;
        comboBoxEditSmoothStyle.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStyle;
        trackBarControlSmoothStrength.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength;
        spinEditSmoothStrength.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength;
        trackBarControlSmoothSize.Value = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize;
        // The smooth size enum value is used directly as the combo index, the same mapping the
        // size handlers use.
        comboBoxEditSmoothSize.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize;
    }

    /// <summary>
    /// Assign interface control values into device properties.
    /// </summary>
    private void GetPropertiesFromControls()
    {
        // Values are read from the spin edits and combos only. The track bars are kept equal to
        // them by the mirroring handlers.
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize = (int)spinEditSize.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange = (int)spinEditHeightfieldOutputRange.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation = (int)spinEditHeightfieldStandardDeviation.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStyle = (Modifier.Smooth.ESmoothStyle)comboBoxEditSmoothStyle.SelectedIndex;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength = (int)spinEditSmoothStrength.Value;
        m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize = (Modifier.Smooth.ESmoothSize)comboBoxEditSmoothSize.SelectedIndex;
    }

    /// <summary>
    /// Reset title bar and Preset selection when properties have changed or properties have been randomized.
    /// </summary>
    private void SetUIToNoPresetOrFile()
    {
        ResetTitle();
        // An index of -1 shows no preset selected, because the current values no longer match a
        // preset.
        comboBoxEditGeneratorPresets.SelectedIndex = -1;
    }

    /// <summary>
    /// Update Title bar with filename.
    /// Clears the Presets selection to indicate no preset is selected.
    /// </summary>
    private void SetUIToFile()
    {
        // The title is a title resource and the loaded file name, joined with a dash.
        Text = Stringx.JoinWithDash(Properties.Resources.zFormGeneratorNoisemapRandom_Title, m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);
        comboBoxEditGeneratorPresets.SelectedIndex = -1;
    }

    #region BackgroundWorker Events

    /// <summary>
    /// Build the preview.
    /// </summary>
    private void backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
    {
        // Runs on a worker thread. Execute writes the rendered noisemap into the preview's
        // modified Datamap and reports progress through the worker, then RenderPreviewData
        // prepares the preview from it.
        m_cDeviceGeneratorNoisemapRender.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
        xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
        // The completion handler reads this flag to decide whether to refresh the 3D view.
        e.Result = true;
    }

    /// <summary>
    /// Assign the percentage complete to the interface busy gauge.
    /// </summary>
    private void backgroundWorker_ProgressChanged(object? sender, ProgressChangedEventArgs e)
    {
        // The worker raises this on the thread that started it, so the gauge can be updated here
        // directly.
        progressBarControlBuild.Position = e.ProgressPercentage;
    }

    /// <summary>
    /// Compute the time to complete the renewed build, set the altitude panel clipping state and update the statistics.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        // When DoWork throws, e.Error is set and reading e.Result would throw too. The && stops
        // the cast from running in that case.
        if (e.Error == null && (bool)e.Result)
        {
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
        }
        // Re-enables the buttons and the close button whether or not the build succeeded.
        SetInterfaceForBuild(true);
        int execution_time = m_cDeviceGeneratorNoisemapRender.ExecuteTime;
        // Passes the full source Datamap size, the preview Datamap size and the measured
        // milliseconds to EstimatedMilliseconds to get the estimated build time.
        int computed_time = DateTimex.EstimatedMilliseconds(m_cDeviceGeneratorNoisemapSource!.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, execution_time);
        xucPreviewOpenGLMain.SetTimeToBuild(execution_time);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild(computed_time);
        // The clipping state comes from the render device, which holds the settings that produced
        // this preview.
        xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;
        xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
        // High, Low and Range come from the preview's modified Datamap, so they describe the build
        // that just finished.
        labelControlStatisticsHighValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High.ToString();
        labelControlStatisticsLowValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low.ToString();
        labelControlStatisticsRangeValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range.ToString();
        // Focus returns to Preview only after a build that the Preview button requested, then the
        // flag is cleared.
        if (m_nDoBuildWithPreviewButton)
        {
            m_nDoBuildWithPreviewButton = false;
            simpleButtonPreview.Focus();
        }
        // Busy must be cleared before the pending check, or the BuildNoisemap call below would
        // just set pending again and return.
        m_nIsBackgroundWorkerBusy = false;

        // Starts the single queued build, which takes a new snapshot of the local device with
        // every edit made during the previous build.
        if (m_nIsBackgroundWorkerRunPending)
        {
            m_nIsBackgroundWorkerRunPending = false;
            BuildNoisemap();
        }
    }

    #endregion
    #endregion
}
