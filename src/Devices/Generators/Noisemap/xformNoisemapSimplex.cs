/*
 * Lets the user edit a SimplexDevice's noise parameters and see the resulting heightfield in an
 * OpenGL preview before committing them. The caller sets the source device; Load copies it into a
 * local working device and fills the controls from it. Each control change writes straight into
 * that local device and calls BuildNoisemap, which copies local into a third render device and
 * runs it on a BackgroundWorker, queuing at most one follow-up build while a run is active. The
 * shared m_nDoBlockEvents flag stops code-driven control updates from re-entering handlers, and OK
 * copies the local device back into the source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Noise.Generator;
using Random = System.Random;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WindowTheme;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    //////////////////////////////////////////////////////////////////////
    //
    // xformNoisemapSimplex
    //
    //////////////////////////////////////////////////////////////////////
    internal class xformNoisemapSimplex : XtraForm
    {
        //////////////////////////////////////////////////////////////////
        // Designer Controls
        //////////////////////////////////////////////////////////////////
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hosts the preview panel: its IsValid gate decides whether BuildNoisemap runs at all, and
        /// its DatamapModified is the buffer each background build writes into.
        /// </summary>
        private xUCPreviewOpenGL xucPreviewOpenGLMain;

        // Noisemap controls
        private ToolStrip toolStripNoisemap;
        /// <summary>
        /// Toolbar buttons for randomize, hold/swap, file open/save, clipboard copy/paste, reset
        /// and default; the images the designer loads for them are replaced in
        /// InitializeFormContent.
        /// </summary>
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
        /// <summary>
        /// Passed together with the shape image combo to Common.SetShapeComboBoxEdit when the form
        /// content is initialized.
        /// </summary>
        private ImageList imageListShape;

        // Status and control box
        private ProgressBarControl progressBarControlBuild;
        /// <summary>
        /// Disabled with OK and Cancel while a build runs; when a build started from this button
        /// completes, focus is put back on it.
        /// </summary>
        private SimpleButton simpleButtonPreview;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;

        // Noisemap grouping
        private GroupControl groupControlNoisemap;
        /// <summary>
        /// Entries come from PresetList, so an item's index is also its EPreset value.
        /// </summary>
        private ComboBoxEdit comboBoxEditGeneratorPresets;
        private LabelControl labelControlGeneratorPresets;

        // Statistics grouping
        private GroupControl groupControlStatistics;
        /// <summary>
        /// The three Value labels are rewritten with High, Low and Range of the modified datamap
        /// after every completed build; the others are fixed captions.
        /// </summary>
        private LabelControl labelControlStatisticsHigh;
        private LabelControl labelControlStatisticsRangeValue;
        private LabelControl labelControlStatisticsLowValue;
        private LabelControl labelControlStatisticsHighValue;
        private LabelControl labelControlStatisticsLow;
        private LabelControl labelControlStatisticsRange;

        // Heightfield grouping
        private GroupControl groupControlHeightfield;
        /// <summary>
        /// Each trackbar here is paired with a spin edit (shape pairs with the image combo
        /// instead); both get the same range in InitializeFormContent and each one's handler
        /// mirrors its value into the other.
        /// </summary>
        private TrackBarControl trackBarControlHeightfieldOutputOffset;
        private TrackBarControl trackBarControlHeightfieldOutputGain;
        private TrackBarControl trackBarControlHeightfieldDensity;
        private TrackBarControl trackBarControlHeightfieldShape;
        private TrackBarControl trackBarControlHeightfieldRoughness;
        private TrackBarControl trackBarControlHeightfieldDetail;
        private TrackBarControl trackBarControlHeightfieldNoisefieldLayout;
        /// <summary>
        /// Holds shape as a zero-based index: combo index = shape − 1, so trackbar shape 1 is item
        /// 0 and shape 19 is item 18.
        /// </summary>
        private ImageComboBoxEdit imageComboBoxEditHeightfieldShape;
        private SpinEdit spinEditHeightfieldOutputOffset;
        private SpinEdit spinEditHeightfieldOutputGain;
        private LabelControl labelControlHeightfieldNoisefieldLayout;
        private SpinEdit spinEditHeightfieldDensity;
        private SpinEdit spinEditHeightfieldRoughness;
        private SpinEdit spinEditHeightfieldDetail;
        private SpinEdit spinEditHeightfieldNoisefieldLayout;
        private LabelControl labelControlHeightfieldOutputGain;
        private LabelControl labelControlHeightfieldShape;
        private LabelControl labelControlHeightfieldDensity;
        private LabelControl labelControlHeightfieldDetail;
        private LabelControl labelControlHeightfieldRoughness;
        private LabelControl labelControlHeightfieldOutputOffset;

        // Size grouping
        private GroupControl groupControlSize;
        /// <summary>
        /// Size trackbar and spin edit share the range 5 to 10000 and both drive
        /// NoiseGenerator.Size.
        /// </summary>
        private TrackBarControl trackBarControlSize;
        private LabelControl labelControlSizeBoulder;
        private SpinEdit spinEditSize;
        private LabelControl labelControlSizeHill;
        private LabelControl labelControlSizeContinent;
        private LabelControl labelControlSizeMountain;

        // Generator grouping
        private GroupControl groupControlGenerator;
        private LabelControl labelControlGeneratorNoisefieldOffsetXY;
        /// <summary>
        /// Toggles NoiseGenerator.DoReseed; its handler leaves the event-blocking flag alone
        /// because it updates no other control.
        /// </summary>
        private CheckEdit checkEditGeneratorReseed;
        private LabelControl labelControlGeneratorNoisefieldOffsetX;
        /// <summary>
        /// Seed spin edit limited to 0 through Int32.MaxValue, which covers every value
        /// Random.Next() can return for the Randomize button.
        /// </summary>
        private SpinEdit spinEditGeneratorSeed;
        private LabelControl labelControlGeneratorNoisefieldOffsetY;
        private SpinEdit spinEditGeneratorNoisefieldOffsetY;
        private LabelControl labelControlGeneratorSeed;
        private SpinEdit spinEditGeneratorNoisefieldOffsetX;
        private SimpleButton simpleButtonGeneratorNoisefieldOffsetXYZero;
        /// <summary>
        /// When checked, the offset spin edits step by 10 instead of 1; its first state comes from
        /// Preferences.NoisemapOffsetXYx10.
        /// </summary>
        private CheckEdit checkEditGeneratorNoisefieldOffsetXY10;
        private SimpleButton simpleButtonGeneratorRandomSeed;
        /// <summary>
        /// Item index is cast straight to Perlin.EType, so the list order must match the enum
        /// order.
        /// </summary>
        private ComboBoxEdit comboBoxEditGeneratorType;
        private LabelControl labelControlGeneratorType;

        // Warp grouping
        private GroupControl groupControlWarp;
        /// <summary>
        /// Item index is cast straight to Warp.EInterpolationType, so the list order must match
        /// that enum.
        /// </summary>
        private ComboBoxEdit comboBoxEditWarpInterpolateType;
        private SimpleButton simpleButtonWarpSeedRandom;
        private LabelControl labelControlWarpInterpolationType;
        private SpinEdit spinEditWarpSeed;
        private LabelControl labelControlWarpSeed;
        private CheckEdit checkEditWarpEnable;
        private SpinEdit spinEditWarpFrequency;
        private TrackBarControl trackBarControlWarpFrequency;
        private LabelControl labelControlWarpFrequency;
        private TrackBarControl trackBarControlWarpGain;
        private SpinEdit spinEditWarpGain;
        private LabelControl labelControlWarpGain;

        // Preset options
        private enum EPreset
        {
            /// <summary>
            /// Numbering mirrors PresetList order: the preset handler casts the combo's
            /// SelectedIndex to EPreset, so a new preset must take the same position in both.
            /// </summary>
            Default = 0,
            Basic = 1,
            Canopy = 2,
            Dunes = 3,
            Fluid = 4,
            IslandChain = 5,
            Lakes = 6,
            MountainRange = 7,
            Peak = 8,
            Splatter = 9
        }

        //////////////////////////////////////////////////////////////////
        // Private Storage
        //////////////////////////////////////////////////////////////////

        // Localized preset list to display
        private static String[] PresetList =
            {
                Resources.zNoisemap_Preset_Default,         // 0
                Resources.zNoisemap_Preset_Basic,           // 1
                Resources.zNoisemap_Preset_Canopy,          // 2
                Resources.zNoisemap_Preset_Dunes,           // 3
                Resources.zNoisemap_Preset_Fluid,           // 4
                Resources.zNoisemap_Preset_IslandChain,     // 5
                Resources.zNoisemap_Preset_Lakes,           // 6
                Resources.zNoisemap_Preset_MountainRange,   // 7
                Resources.zNoisemap_Preset_Peak,            // 8
                Resources.zNoisemap_Preset_Splatter         // 9
            };

        /// <summary>
        /// Device handed in by the caller; read on Load, by Reset and for its datamap size after
        /// each build, and written only when OK copies the local device into it.
        /// </summary>
        private SimplexDevice m_cDeviceGeneratorNoisemapSource;   // An external Simplex device to base things off of
        /// <summary>
        /// Working copy that every control handler edits and that hold/swap, file and clipboard
        /// actions act on; the worker thread never touches it.
        /// </summary>
        private SimplexDevice m_cDeviceGeneratorNoisemapLocal = new SimplexDevice();  // An internal Simplex device for local maniuplation (will be copied out to source on OK)
        /// <summary>
        /// Snapshot taken from the local device when each build starts and executed on the worker
        /// thread, so controls can keep editing the local device during a build; its ExecuteTime
        /// and IsClipping are read after completion.
        /// </summary>
        private SimplexDevice m_cDeviceGeneratorNoisemapRender = new SimplexDevice(); // An internal Simplex device for the background worker to modify directly from

        /// <summary>
        /// Source of fresh seeds for the generator and warp Randomize buttons.
        /// </summary>
        private Random m_randomSeed = new Random();         // Random seed generator

        /// <summary>
        /// Runs the render device off the UI thread; progress reporting is on and cancellation is
        /// off, so a started build always runs to completion.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();        // Threaded BackgroundWorker class to execute Device off the main UI

        /// <summary>
        /// Set only by the Preview button and cleared by RunWorkerCompleted, which then returns
        /// focus to that button; a build started any other way leaves it false.
        /// </summary>
        private bool m_nDoBuildWithPreviewButton;           // Flag to detemine how to build (local variable as it is modified across several calls to the background worker)

        /// <summary>
        /// While true, every control change handler returns at once, so code can assign control
        /// values without each assignment writing the device again and starting another build.
        /// </summary>
        private bool m_nDoBlockEvents;                      // Global flag to disable all events EXCEPT the background worker
        /// <summary>
        /// True from just before RunWorkerAsync until RunWorkerCompleted has updated the UI;
        /// BuildNoisemap checks it so a second run never starts while one is active.
        /// </summary>
        private bool m_nIsBackgroundWorkerBusy;             // Background worker is NOT allowed to interfere with itself (so keep track of whether or not it is busy building)
        /// <summary>
        /// Records that a build was asked for while one was running; being a single flag, any
        /// number of requests during one build collapse into one follow-up build using the local
        /// device's settings at that time.
        /// </summary>
        private bool m_nIsBackgroundWorkerRunPending;

        private xUCViewportControl m_cViewportControl;      // External Viewport control 

        //////////////////////////////////////////////////////////////////
        // Constructor
        //////////////////////////////////////////////////////////////////
        public xformNoisemapSimplex()
        {
            // InitializeComponent must run first because InitializeFormContent configures the
            // controls it creates.
            InitializeComponent();
            InitializeFormContent();
        }

        //////////////////////////////////////////////////////////////////
        // Initialize form content
        //////////////////////////////////////////////////////////////////
        private void InitializeFormContent()
        {
            // Signify loading is taking place so we don't want stray events to fire
            Cursor.Current = Cursors.AppStarting;

            // Setting ranges and values below can raise control change events; the flag keeps
            // those handlers from writing the device or building before any source device has been
            // loaded.
            m_nDoBlockEvents = true;

            // Sets the dialog title and clears the local device's file spec, so a fresh form shows
            // no file name.
            ResetTitle();

            // Standardize the form's typical button layout and size for HMES
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            // SetKeyPreview matters here because the F5 handler is attached to the form's own
            // KeyDown event rather than to any control.
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Initialize Noisemap controls
            toolStripNoisemap.Renderer = new ToolStripProfessionalRenderer(new ColorTableToolStripControl());
            // These assignments replace the images the designer loaded from the form's resource
            // file.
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

            // Initialize generator presets combobox control
            ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorPresets);
            // Items are added in PresetList order, which fixes the index-to-EPreset mapping the
            // preset handler relies on.
            comboBoxEditGeneratorPresets.Properties.Items.AddRange(PresetList);

            // Initialize generator offset controls
            SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetX);
            SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetX);
            // Offsets may be negative; ±999999 bounds the spin edit, and the handlers truncate its
            // decimal value with an int cast, e.g. 12.9 becomes 12 and −12.9 becomes −12.
            SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetX, -999999, 999999);
            SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetY);
            SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetY);
            SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetY, -999999, 999999);

            // Initialize generator seed controls
            SpinEditx.FiringModeDefault(spinEditGeneratorSeed);
            SpinEditx.MaskNumericDecimal(spinEditGeneratorSeed);
            // Upper bound Int32.MaxValue keeps the decimal value castable to int without overflow
            // in the seed handler.
            SpinEditx.MinimumMaximum(spinEditGeneratorSeed, 0, Int32.MaxValue);

            // Initialize generator noise type controls
            ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorType);
            // The list's order must match Perlin.EType because SelectedIndex and the enum are cast
            // into each other in both directions.
            comboBoxEditGeneratorType.Properties.Items.AddRange(Perlin.TypeList);

            // Initialize heightfield size controls
            TrackBarControlx.MinimumMaximum(trackBarControlSize, 5, 10000);
            TrackBarControlx.LargeChange(trackBarControlSize);
            TrackBarControlx.TickFrequency(trackBarControlSize);
            SpinEditx.FiringModeDefault(spinEditSize);
            SpinEditx.MaskNumericDecimal(spinEditSize);
            SpinEditx.MinimumMaximum(spinEditSize, 5, 10000);

            // Initialize heightfield controls
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldNoisefieldLayout, 0, 1000);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldNoisefieldLayout);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldNoisefieldLayout);
            SpinEditx.FiringModeDefault(spinEditHeightfieldNoisefieldLayout);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldNoisefieldLayout);
            SpinEditx.MinimumMaximum(spinEditHeightfieldNoisefieldLayout, 0, 1000);
            // Detail runs 1 to 16 and is written to NoiseGenerator.Detail.
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDetail, 1, 16);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldDetail);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldDetail);
            SpinEditx.FiringModeDefault(spinEditHeightfieldDetail);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldDetail);
            SpinEditx.MinimumMaximum(spinEditHeightfieldDetail, 1, 16);
            // Roughness runs 1 to 100.
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldRoughness, 1, 100);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldRoughness);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldRoughness);
            SpinEditx.FiringModeDefault(spinEditHeightfieldRoughness);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldRoughness);
            SpinEditx.MinimumMaximum(spinEditHeightfieldRoughness, 1, 100);
            // Shape runs 1 to 19 on the trackbar; its partner is the zero-based image combo, so
            // the handlers subtract or add one when mirroring.
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldShape, 1, 19);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldShape);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldShape);
            // Fills the shape combo using imageListShape; for the index mapping to hold, the combo
            // needs one entry per shape value 1 to 19.
            Common.SetShapeComboBoxEdit(imageComboBoxEditHeightfieldShape, imageListShape);
            // Density runs 100 to 400.
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDensity, 100, 400);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldDensity);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldDensity);
            SpinEditx.FiringModeDefault(spinEditHeightfieldDensity);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldDensity);
            SpinEditx.MinimumMaximum(spinEditHeightfieldDensity, 100, 400);
            // Output gain runs 1 to 300 and is written to Noisemap.OutputGain.
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputGain, 1, 300);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputGain);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputGain);
            SpinEditx.FiringModeDefault(spinEditHeightfieldOutputGain);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputGain);
            SpinEditx.MinimumMaximum(spinEditHeightfieldOutputGain, 1, 300);
            // Output offset runs 0 to 1000 and is written to Noisemap.OutputOffset.
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputOffset, 0, 1000);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputOffset);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputOffset);
            SpinEditx.FiringModeDefault(spinEditHeightfieldOutputOffset);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputOffset);
            SpinEditx.MinimumMaximum(spinEditHeightfieldOutputOffset, 0, 1000);

            // Initialize warp controls
            SpinEditx.FiringModeDefault(spinEditWarpSeed);
            SpinEditx.MaskNumericDecimal(spinEditWarpSeed);
            // Warp seed uses the same 0 to Int32.MaxValue range as the generator seed.
            SpinEditx.MinimumMaximum(spinEditWarpSeed, 0, Int32.MaxValue);

            // Initialize warp interpolation type controls
            ComboBoxEditx.DisableTextEditor(comboBoxEditWarpInterpolateType);
            // Order must match Warp.EInterpolationType because SelectedIndex is cast to it.
            comboBoxEditWarpInterpolateType.Properties.Items.AddRange(Warp.InterpolationTypeList);

            // Initialize warp frequency controls
            TrackBarControlx.MinimumMaximum(trackBarControlWarpFrequency, 1, 2000);
            TrackBarControlx.LargeChange(trackBarControlWarpFrequency);
            TrackBarControlx.TickFrequency(trackBarControlWarpFrequency);
            SpinEditx.FiringModeDefault(spinEditWarpFrequency);
            SpinEditx.MaskNumericDecimal(spinEditWarpFrequency);
            SpinEditx.MinimumMaximum(spinEditWarpFrequency, 1, 2000);

            // Initialize warp gain controls
            TrackBarControlx.MinimumMaximum(trackBarControlWarpGain, 1, 100);
            TrackBarControlx.LargeChange(trackBarControlWarpGain);
            TrackBarControlx.TickFrequency(trackBarControlWarpGain);
            SpinEditx.FiringModeDefault(spinEditWarpGain);
            SpinEditx.MaskNumericDecimal(spinEditWarpGain);
            SpinEditx.MinimumMaximum(spinEditWarpGain, 1, 100);

            // Set checkbox controls from preferences
            checkEditGeneratorNoisefieldOffsetXY10.Checked = Preferences.NoisemapOffsetXYx10;
            SetNoisefieldOffsetXYIncrement();

            //
            // Create background worker
            //
            m_nIsBackgroundWorkerBusy = false;              // Background worker is NOT allowed to interfere with itself (so keep track of whether or not it is busy building)
            // Handlers are attached once here; DoWork runs on a pool thread, while ProgressChanged
            // and RunWorkerCompleted come back on the UI thread because RunWorkerAsync is called
            // from it.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Lets SimplexDevice.Execute report percentages through the worker, which
            // ProgressChanged puts into the progress bar.
            m_backgroundWorker.WorkerReportsProgress = true;
            // With no cancellation, RunWorkerCompleted is the only place the busy flag clears, so
            // every started build must finish before another can start.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Enable events from this point forward
            m_nDoBlockEvents = false;
        }

        //////////////////////////////////////////////////////////////////
        // External Device (to be duplicated and stored locally)
        //////////////////////////////////////////////////////////////////
        public SimplexDevice dlgDeviceGeneratorNoisemapSimplex
        {
            // Must be set before the form loads; Load closes the form when it is still null.
            set
            {
                // The reference is kept as is; edits go to the local copy and reach this object
                // only when OK is pressed.
                m_cDeviceGeneratorNoisemapSource = value;
            }
        }

        //////////////////////////////////////////////////////////////////
        // External Viewport controller
        //////////////////////////////////////////////////////////////////
        public xUCViewportControl dlgEditorViewportControl
        {
            // Write-only property holding the caller's viewport control.
            set
            {
                m_cViewportControl = value;
            }
        }

        //////////////////////////////////////////////////////////////////
        // Load form (sanity checks)
        //////////////////////////////////////////////////////////////////
        private void xformNoisemapSimplex_Load(System.Object sender, System.EventArgs e)
        {
            // Signify loading is taking place so we don't want stray events to fire
            m_nDoBlockEvents = true;

            // Verify external device has passed and exists
            if (m_cDeviceGeneratorNoisemapSource == null)
            {
                // Without a source device there is nothing to copy or preview, so the dialog
                // closes before any control is filled.
                this.Close();
                return;
            }

            // Verify datamap is usable
            if (Datamap.IsNullOrEmpty(m_cDeviceGeneratorNoisemapSource.Datamap))
            {
                // An empty source datamap leaves nothing to size the preview from, so the dialog
                // closes the same way.
                this.Close();
                return;
            }

            // Initialize preview
            xucPreviewOpenGLMain.Initialize(m_cDeviceGeneratorNoisemapSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);     // Show the altitude panel
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(false); // Hide the source buttons on the preview panel
            // The caption shows the source device's SIMD and thread counts.
            xucPreviewOpenGLMain.SetThreadsCaption(  // Display thread information on device
                m_cDeviceGeneratorNoisemapSource.SIMDCount,
                m_cDeviceGeneratorNoisemapSource.ThreadCount);

            // Datamaps are standardized to Earth and Auto-range
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.ModifiedOnly, PreviewOpenGLPanel.EViewMode.Perspective, m_cDeviceGeneratorNoisemapSource.Datamap);
            // Earth colorset with auto-range is the starting point; presets and Default later
            // switch colorsets through SelectColorset.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Material.Colorset.EName.Earth, true);

            // Init form controls from the external device
            ResetForm();
            SetControlsToProperties();

            // Enable events from this point forward
            m_nDoBlockEvents = false;
        }

        //////////////////////////////////////////////////////////////////
        // Shown form (build datamap)
        //////////////////////////////////////////////////////////////////
        private void xformNoisemapSimplex_Shown(System.Object sender, System.EventArgs e)
        {
            // Clears the AppStarting cursor set at the start of InitializeFormContent.
            Cursor.Current = Cursors.Default;

            // The first build runs here rather than in Load, so it starts once the form is on
            // screen.
            BuildNoisemap();
        }

        //////////////////////////////////////////////////////////////////
        // Close form (destroy background worker)
        //////////////////////////////////////////////////////////////////
        private void xformNoisemapSimplex_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the worker when the window closes; the close, OK and Cancel buttons are
            // disabled while a build runs.
            m_backgroundWorker.Dispose();
        }

        //////////////////////////////////////////////////////////////////
        // KeyDown eventhandler
        //////////////////////////////////////////////////////////////////
        private void xformNoisemapSimplex_KeyDown(object sender, KeyEventArgs e)
        {
            // Capture F5 keystroke anywhere in the form
            if (e.KeyCode == Keys.F5)
            {
                // F5 rebuilds from the current local device like the Preview button, but leaves
                // focus alone afterwards; while a build runs it only sets the pending flag.
                BuildNoisemap();
                // Marks the key as handled so the focused control does not also act on F5.
                e.Handled = true;
            }
        }

        //////////////////////////////////////////////////////////////////
        // Control eventhandling
        //////////////////////////////////////////////////////////////////
        private void simpleButtonOK_Click(System.Object sender, EventArgs e)
        {
            // Events stay blocked because the form closes below. The controls are read back into
            // the local device first so the source receives exactly what is shown, and then the
            // preview's current colorset is copied into the source too.
            m_nDoBlockEvents = true;

            // Commit controls back to the local device
            GetPropertiesFromControls();

            // Commit back to source
            m_cDeviceGeneratorNoisemapSource.Copy(m_cDeviceGeneratorNoisemapLocal);

            // Send current color chart selection back to source
            m_cDeviceGeneratorNoisemapSource.Colorset.Copy(xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);

            // Pass the "generate button" the callers way
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // DialogResult OK tells the caller the source device now holds the new settings;
            // Cancel leaves the source untouched because only this handler writes it.
            this.Close();
        }

        /// <summary>
        /// Sets the focus flag before building; if a build is already running the request becomes
        /// pending, and the flag is consumed by whichever build completes next.
        /// </summary>
        private void simpleButtonPreview_Click(System.Object sender, EventArgs e)
        {
            // Flag to handle the focus on the control when the background worker is done
            m_nDoBuildWithPreviewButton = true;

            // Rebuild the preview datamap
            BuildNoisemap();
        }

        //////////////////////////////////////////////////////////////////
        // Noisemap eventhandling
        //////////////////////////////////////////////////////////////////
        private void toolStripButtonNoisemapRandom_Click(System.Object sender, EventArgs e)
        {
            // Blocks events so the control refresh below does not fire each control's handler and
            // build; one BuildNoisemap covers every change.
            m_nDoBlockEvents = true;

            // Randomize replaces the local device's properties; the controls are then refreshed
            // from it.
            m_cDeviceGeneratorNoisemapLocal.RandomizeProperties();
            SetControlsToProperties();

            // Build the preview datamap
            BuildNoisemap();

            // Randomized values match no preset or file, so the preset combo is cleared and the
            // title reset; the clear happens while blocked, so the preset handler does not run.
            SetUIToNoPresetOrFile();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Stores the local device's current state in its hold buffer and shows that buffer's image
        /// on the Swap button; no rebuild follows because the local settings have not changed.
        /// </summary>
        private void toolStripButtonNoisemapHold_Click(System.Object sender, EventArgs e)
        {
            m_cDeviceGeneratorNoisemapLocal.CopyToHold();
            toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
        }
        private void toolStripButtonNoisemapSwap_Click(System.Object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Exchanges the local settings with the hold buffer; the Swap button then shows the
            // image of what is now held.
            m_cDeviceGeneratorNoisemapLocal.SwapWithHold();
            toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
            SetControlsToProperties();

            // Build the preview datamap
            BuildNoisemap();

            // Swapped-in settings need not match any preset or file, so preset and file
            // association are cleared.
            SetUIToNoPresetOrFile();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The file load happens under the event block; when LoadFile returns false nothing else
        /// changes and no build runs.
        /// </summary>
        private void toolStripButtonNoisemapOpen_Click(System.Object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            if (m_cDeviceGeneratorNoisemapLocal.LoadFile())
            {
                SetControlsToProperties();

                // Build the preview datamap
                BuildNoisemap();

                // Titles the form with the loaded file name and clears the preset selection.
                SetUIToFile();
            }

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Not blocked and not rebuilt, since saving changes no parameter. The error message box
        /// runs whether or not the save succeeded, so any device errors recorded during the save
        /// are shown and cleared.
        /// </summary>
        private void toolStripButtonNoisemapSave_Click(System.Object sender, EventArgs e)
        {
            if (m_cDeviceGeneratorNoisemapLocal.SaveFile())
            {
                SetUIToFile();
            }

            // Alert user of any datamap device errors that occurred and clear messages out
            ErrorManager.ShowErrorMsgbox();
        }

        /// <summary>
        /// Copies the local device's settings to the clipboard; nothing on the form changes.
        /// </summary>
        private void toolStripButtonNoisemapCopy_Click(System.Object sender, EventArgs e)
        {
            m_cDeviceGeneratorNoisemapLocal.ToClipboard();
        }

        private void toolStripButtonNoisemapPaste_Click(System.Object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Pasted settings replace the local device's; the controls are then refreshed from it
            // and one build runs.
            m_cDeviceGeneratorNoisemapLocal.FromClipboard();
            SetControlsToProperties();

            // Build the preview datamap
            BuildNoisemap();

            SetUIToNoPresetOrFile();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Discards every edit made in this dialog by copying the source device back over the local
        /// device; the colorset and the preset selection are left as they are.
        /// </summary>
        private void toolStripButtonNoisemapReset_Click(System.Object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetForm();
            SetControlsToProperties();

            // Build the preview datamap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Loads the device's built-in defaults with the Earth colorset and shows Default in the
        /// preset combo.
        /// </summary>
        private void toolStripButtonNoisemapDefault_Click(System.Object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetTitle();
            // Set while events are blocked, so the preset handler does not also run; SelectDefault
            // is called directly on the next line instead.
            comboBoxEditGeneratorPresets.SelectedIndex = (int)EPreset.Default;
            SelectDefault();
            SetControlsToProperties();

            // Build the preview datamap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        //////////////////////////////////////////////////////////////////
        // Generator event handling
        //////////////////////////////////////////////////////////////////
        private void comboBoxEditGeneratorPresets_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            // Returns when the index was changed by code that holds the block, so the Default
            // button's own index change does not apply the preset a second time.
            if (m_nDoBlockEvents)
                return;

            // Blocks events because SetControlsToProperties below changes nearly every control.
            m_nDoBlockEvents = true;

            // SelectedIndex maps to EPreset by position, e.g. index 3 is Dunes. An index with no
            // case here changes no property but still refreshes the controls and builds.
            switch ((EPreset)comboBoxEditGeneratorPresets.SelectedIndex)
            {
                case EPreset.Default:
                    SelectDefault();
                    break;

                case EPreset.Basic:
                    // Each preset passes a fixed argument list to SetProperties, whose parameter
                    // order is defined by SimplexDevice, and pairs it with a colorset chosen with
                    // auto-range on.
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Normal, 1000, 750, 15, 15, 3, 330, 25, 500, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
                    SelectColorset(Material.Colorset.EName.Earth, true);
                    break;

                case EPreset.Canopy:
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Normal, 60, 340, 10, 45, 1, 230, 100, 180, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
                    SelectColorset(Material.Colorset.EName.Earth, true);
                    break;

                case EPreset.Dunes:
                    // Dunes is the only preset here passing true as the fourteenth argument and
                    // non-zero last two arguments, and the only one using the Desert colorset.
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Ridged, 300, 0, 4, 25, 13, 230, 28, 515, true, 0, Warp.EInterpolationType.Quintic, 650, 50);
                    SelectColorset(Material.Colorset.EName.Desert, true);
                    break;

                case EPreset.Fluid:
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, false, Perlin.EType.Normal, 420, 750, 7, 55, 11, 130, 100, 500, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
                    SelectColorset(Material.Colorset.EName.Arctic, true);
                    break;

                case EPreset.IslandChain:
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, false, Perlin.EType.Island, 390, 620, 16, 30, 1, 220, 18, 460, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
                    SelectColorset(Material.Colorset.EName.Earth, true);
                    break;

                case EPreset.Lakes:
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, false, Perlin.EType.Bumpy, 300, 620, 16, 30, 1, 225, 27, 370, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
                    SelectColorset(Material.Colorset.EName.Earth, true);
                    break;

                case EPreset.MountainRange:
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, false, Perlin.EType.RidgedRiver, 355, 0, 16, 28, 1, 225, 18, 450, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
                    SelectColorset(Material.Colorset.EName.WoodlandLake, true);
                    break;

                case EPreset.Peak:
                    // Peak is the only preset with non-zero first two arguments.
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(200, 700, 0, true, Perlin.EType.River, 340, 0, 16, 30, 1, 330, 24, 330, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
                    SelectColorset(Material.Colorset.EName.Earth, true);
                    break;

                case EPreset.Splatter:
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Normal, 75, 700, 10, 30, 14, 390, 150, 500, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
                    SelectColorset(Material.Colorset.EName.Earth, true);
                    break;
            }

            // Controls are refreshed from the device after the switch, so each one shows the
            // preset before the build copies it.
            SetControlsToProperties();

            // Build the preview datamap
            BuildNoisemap();

            // Runs after the preset is applied: it clears any file name from the title and the
            // local device's file spec, since preset settings no longer match a loaded file.
            ResetTitle();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Writes the X offset to the local device and rebuilds; the truncating int cast drops any
        /// fraction, e.g. 4.6 becomes 4.
        /// </summary>
        private void spinEditGeneratorNoisefieldOffsetX_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)(spinEditGeneratorNoisefieldOffsetX.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same as the X handler, for the Y offset; both share the ±999999 range and the x10 step
        /// setting.
        /// </summary>
        private void spinEditGeneratorNoisefieldOffsetY_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)(spinEditGeneratorNoisefieldOffsetY.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }



        /// <summary>
        /// Only changes the spin edits' step size; no device property depends on it, so no build
        /// runs.
        /// </summary>
        private void checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            SetNoisefieldOffsetXYIncrement();
        }

        /// <summary>
        /// Zeroes both spin edits under the block so neither ValueChanged handler builds on its
        /// own, then writes both offsets and builds once; without the block, zeroing X and Y would
        /// each request a build.
        /// </summary>
        private void simpleButtonGeneratorNoisefieldOffsetXYZero_Click(System.Object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            spinEditGeneratorNoisefieldOffsetX.Value = 0;
            spinEditGeneratorNoisefieldOffsetY.Value = 0;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = 0;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = 0;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The seed from the spin edit goes to NoiseGenerator.Seed; its 0 to Int32.MaxValue range
        /// keeps the cast in bounds.
        /// </summary>
        private void spinEditGeneratorSeed_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)(spinEditGeneratorSeed.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Random.Next() yields 0 to Int32.MaxValue − 1, inside the spin edit's range. The spin
        /// edit is updated under the block so its handler does not write the seed and build a
        /// second time.
        /// </summary>
        private void simpleButtonGeneratorRandomSeed_Click(System.Object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = m_randomSeed.Next();
            spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Writes NoiseGenerator.DoReseed and builds; no other control changes here, so it runs
        /// without setting the block.
        /// </summary>
        private void checkEditGeneratorReseed_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;

            // Rebuild noisemap
            BuildNoisemap();
        }


        /// <summary>
        /// SelectedIndex is cast to Perlin.EType and written to the generator; only the device
        /// changes, so no blocking is done.
        /// </summary>
        private void comboBoxEditGeneratorType_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Type = (Perlin.EType)(comboBoxEditGeneratorType.SelectedIndex);

            // Rebuild noisemap
            BuildNoisemap();
        }

        /// <summary>
        /// Trackbar side of the size pair: writes NoiseGenerator.Size, then mirrors into
        /// spinEditSize under the block so the spin edit's handler returns. E.g. dragging to 750
        /// sets Size 750, the spin edit shows 750, and one build runs.
        /// </summary>
        private void trackBarControlSize_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = trackBarControlSize.Value;
            spinEditSize.Value = trackBarControlSize.Value;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Spin edit side of the size pair, the mirror of the trackbar handler; a typed 1234.7 is
        /// truncated to 1234 for both the device and the trackbar.
        /// </summary>
        private void spinEditSize_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)(spinEditSize.Value);
            trackBarControlSize.Value = (int)(spinEditSize.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Layout pair (0 to 1000), trackbar side; same write, mirror and build pattern as size,
        /// but writing Noisemap.Layout rather than a NoiseGenerator property.
        /// </summary>
        private void trackBarControlHeightfieldNoisefieldLayout_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = trackBarControlHeightfieldNoisefieldLayout.Value;
            spinEditHeightfieldNoisefieldLayout.Value = trackBarControlHeightfieldNoisefieldLayout.Value;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Layout pair, spin edit side.
        /// </summary>
        private void spinEditHeightfieldNoisefieldLayout_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)(spinEditHeightfieldNoisefieldLayout.Value);
            trackBarControlHeightfieldNoisefieldLayout.Value = (int)(spinEditHeightfieldNoisefieldLayout.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Detail pair (1 to 16), trackbar side, writing NoiseGenerator.Detail.
        /// </summary>
        private void trackBarControlHeightfieldDetail_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = trackBarControlHeightfieldDetail.Value;
            spinEditHeightfieldDetail.Value = trackBarControlHeightfieldDetail.Value;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Detail pair, spin edit side; the cast result stays within 1 to 16 because the spin edit
        /// is limited to that range.
        /// </summary>
        private void spinEditHeightfieldDetail_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int)(spinEditHeightfieldDetail.Value);
            trackBarControlHeightfieldDetail.Value = (int)(spinEditHeightfieldDetail.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Roughness pair (1 to 100), trackbar side.
        /// </summary>
        private void trackBarControlHeightfieldRoughness_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = trackBarControlHeightfieldRoughness.Value;
            spinEditHeightfieldRoughness.Value = trackBarControlHeightfieldRoughness.Value;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Roughness pair, spin edit side.
        /// </summary>
        private void spinEditHeightfieldRoughness_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int)(spinEditHeightfieldRoughness.Value);
            trackBarControlHeightfieldRoughness.Value = (int)(spinEditHeightfieldRoughness.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Shape trackbar (1 to 19): writes NoiseGenerator.Shape and selects combo item Value − 1,
        /// e.g. shape 7 selects item 6; the combo's handler is blocked, so only one build runs.
        /// </summary>
        private void trackBarControlHeightfieldShape_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;
            imageComboBoxEditHeightfieldShape.SelectedIndex = trackBarControlHeightfieldShape.Value - 1;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Shape combo: item index + 1 is the shape, e.g. item 0 gives shape 1; the trackbar is
        /// moved to match under the block.
        /// </summary>
        private void imageComboBoxEditShape_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;
            trackBarControlHeightfieldShape.Value = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Density pair (100 to 400), trackbar side.
        /// </summary>
        private void trackBarControlHeightfieldDensity_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = trackBarControlHeightfieldDensity.Value;
            spinEditHeightfieldDensity.Value = trackBarControlHeightfieldDensity.Value;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Density pair, spin edit side.
        /// </summary>
        private void spinEditHeightfieldDensity_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int)(spinEditHeightfieldDensity.Value);
            trackBarControlHeightfieldDensity.Value = (int)(spinEditHeightfieldDensity.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Output gain pair (1 to 300), trackbar side, writing Noisemap.OutputGain.
        /// </summary>
        private void trackBarControlHeightfieldOutputGain_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = trackBarControlHeightfieldOutputGain.Value;
            spinEditHeightfieldOutputGain.Value = trackBarControlHeightfieldOutputGain.Value;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Output gain pair, spin edit side.
        /// </summary>
        private void spinEditHeightfieldOutputGain_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)(spinEditHeightfieldOutputGain.Value);
            trackBarControlHeightfieldOutputGain.Value = (int)(spinEditHeightfieldOutputGain.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Output offset pair (0 to 1000), trackbar side, writing Noisemap.OutputOffset.
        /// </summary>
        private void trackBarControlHeightfieldOutputOffset_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;
            spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Output offset pair, spin edit side.
        /// </summary>
        private void spinEditHeightfieldOutputOffset_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)(spinEditHeightfieldOutputOffset.Value);
            trackBarControlHeightfieldOutputOffset.Value = (int)(spinEditHeightfieldOutputOffset.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Toggles warp on the local device and rebuilds; the warp seed, interpolation, frequency
        /// and gain keep their values either way.
        /// </summary>
        private void checkEditWarpEnable_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Warp seed from the spin edit; same 0 to Int32.MaxValue range as the generator seed.
        /// </summary>
        private void spinEditWarpSeed_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)(spinEditWarpSeed.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Same pattern as the generator Randomize button, for Noisemap.WarpSeed: new value first,
        /// then the spin edit under the block, then one build.
        /// </summary>
        private void simpleButtonWarpSeedRandom_Click(System.Object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = m_randomSeed.Next();
            spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// SelectedIndex is cast to Warp.EInterpolationType, so the item order must follow that
        /// enum.
        /// </summary>
        private void comboBoxEditWarpInterpolateType_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (Warp.EInterpolationType)(comboBoxEditWarpInterpolateType.SelectedIndex);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Warp frequency pair (1 to 2000), trackbar side.
        /// </summary>
        private void trackBarControlWarpFrequency_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = trackBarControlWarpFrequency.Value;
            spinEditWarpFrequency.Value = trackBarControlWarpFrequency.Value;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Warp frequency pair, spin edit side.
        /// </summary>
        private void spinEditWarpFrequency_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)(spinEditWarpFrequency.Value);
            trackBarControlWarpFrequency.Value = (int)(spinEditWarpFrequency.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Warp gain pair (1 to 100), trackbar side.
        /// </summary>
        private void trackBarControlWarpGain_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = trackBarControlWarpGain.Value;
            spinEditWarpGain.Value = trackBarControlWarpGain.Value;

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Warp gain pair, spin edit side.
        /// </summary>
        private void spinEditWarpGain_ValueChanged(System.Object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)(spinEditWarpGain.Value);
            trackBarControlWarpGain.Value = (int)(spinEditWarpGain.Value);

            // Rebuild noisemap
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        //////////////////////////////////////////////////////////////////
        // ContextHelp (F1) eventhandling for each control
        //////////////////////////////////////////////////////////////////
        // Standard dialog controls
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each F1 handler shows a popup with a resource string at the mouse position; the two
            // controls of a pair share one string.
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

        // Noisemap controls
        private void comboBoxEditGeneratorPresets_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditGeneratorPresets, Resources.zFormGeneratorNoisemap_ContextHelp_Preset, Cursor.Position);
        }

        // Generator controls
        private void spinEditGeneratorNoisefieldOffsetX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGeneratorNoisefieldOffsetX, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetX, Cursor.Position);
        }
        private void spinEditGeneratorNoisefieldOffsetY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGeneratorNoisefieldOffsetY, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetY, Cursor.Position);
        }
        private void checkEditGeneratorNoisefieldOffsetXY10_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditGeneratorNoisefieldOffsetXY10, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYx10, Cursor.Position);
        }
        private void simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonGeneratorNoisefieldOffsetXYZero, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYZero, Cursor.Position);
        }

        private void spinEditGeneratorSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGeneratorSeed, Resources.zFormGeneratorNoisemap_ContextHelp_Seed, Cursor.Position);
        }
        private void simpleButtonGeneratorRandomSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonGeneratorRandomSeed, Resources.zFormGeneratorNoisemap_ContextHelp_SeedRandom, Cursor.Position);
        }
        private void checkEditGeneratorReseed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditGeneratorReseed, Resources.zFormGeneratorNoisemap_ContextHelp_Reseed, Cursor.Position);
        }

        private void comboBoxEditGeneratorType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditGeneratorType, Resources.zFormGeneratorNoisemap_ContextHelp_Type, Cursor.Position);
        }

        // Size controls
        private void trackBarControlSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The size trackbar and spin edit show the same help text, as do the other trackbar
            // and spin edit pairs below.
            Help.ShowPopup(trackBarControlSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
        }
        private void spinEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
        }

        // Heightfield controls
        private void trackBarControlHeightfieldNoisefieldLayout_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldNoisefieldLayout, Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
        }
        private void spinEditHeightfieldNoisefieldLayout_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldNoisefieldLayout, Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
        }

        private void trackBarControlHeightfieldDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldDetail, Resources.zFormGeneratorNoisemap_ContextHelp_Detail, Cursor.Position);
        }
        private void spinEditHeightfieldDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldDetail, Resources.zFormGeneratorNoisemap_ContextHelp_Detail, Cursor.Position);
        }

        private void trackBarControlHeightfieldRoughness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldRoughness, Resources.zFormGeneratorNoisemap_ContextHelp_Roughness, Cursor.Position);
        }
        private void spinEditHeightfieldRoughness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldRoughness, Resources.zFormGeneratorNoisemap_ContextHelp_Roughness, Cursor.Position);
        }
        private void trackBarControlHeightfieldShape_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldShape, Resources.zFormGeneratorNoisemap_ContextHelp_Shape, Cursor.Position);
        }

        private void imageComboBoxEditShape_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Shape help is shared by the trackbar and the image combo.
            Help.ShowPopup(imageComboBoxEditHeightfieldShape, Resources.zFormGeneratorNoisemap_ContextHelp_Shape, Cursor.Position);
        }

        private void trackBarControlHeightfieldDensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldDensity, Resources.zFormGeneratorNoisemap_ContextHelp_Density, Cursor.Position);
        }
        private void spinEditHeightfieldDensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldDensity, Resources.zFormGeneratorNoisemap_ContextHelp_Density, Cursor.Position);
        }

        private void trackBarControlHeightfieldOutputGain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldOutputGain, Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, Cursor.Position);
        }
        private void spinEditHeightfieldOutputGain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldOutputGain, Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, Cursor.Position);
        }
        private void trackBarControlHeightfieldOutputOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldOutputOffset, Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, Cursor.Position);
        }
        private void spinEditHeightfieldOutputOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldOutputOffset, Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, Cursor.Position);
        }

        // Warp controls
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

        //////////////////////////////////////////////////////////////////
        // Reset form title
        //////////////////////////////////////////////////////////////////
        private void ResetTitle()
        {
            // Restores the plain dialog title and sets the local device's file spec to null;
            // callers use it whenever the settings stop matching a loaded or saved file.
            this.Text = Resources.zFormGeneratorNoisemapSimplex_Title;

            m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
        }

        //////////////////////////////////////////////////////////////////
        // Reset to original source passed to the form
        //////////////////////////////////////////////////////////////////
        private void ResetForm()
        {
            // Title and file spec are cleared, then the source is copied over the local device,
            // discarding every edit made since Load.
            ResetTitle();

            m_cDeviceGeneratorNoisemapLocal.Copy(m_cDeviceGeneratorNoisemapSource);
        }

        //////////////////////////////////////////////////////////////////
        // Select default generator properties and colorset
        //////////////////////////////////////////////////////////////////
        private void SelectDefault()
        {
            // Restores the device's own defaults plus the Earth colorset with auto-range; used by
            // the Default button and the Default preset.
            m_cDeviceGeneratorNoisemapLocal.Default();

            SelectColorset(Material.Colorset.EName.Earth, true);
        }

        //////////////////////////////////////////////////////////////////
        // Set the form interface before the noisemap build takes place
        //////////////////////////////////////////////////////////////////
        private void SetInterfaceForBuild(bool nEnabled)
        {
            // Disable/enable; global buttons, top control bar and preview panel
            simpleButtonOK.Enabled = nEnabled;
            // Called with false when a build starts and true when it ends, so the OK, Cancel,
            // Preview and window close buttons are unavailable mid-build and the progress bar is
            // zeroed at both points. Parameter controls stay enabled; their changes become a
            // pending build.
            simpleButtonCancel.Enabled = nEnabled;
            simpleButtonPreview.Enabled = nEnabled;
            FormCloseButton.Enable(this, nEnabled);

            // Reset progress bar to zero
            progressBarControlBuild.Position = 0;
        }

        //////////////////////////////////////////////////////////////////
        // Build noisemap in a background thread
        //////////////////////////////////////////////////////////////////
        private void BuildNoisemap()
        {
            // Exit if there is nothing to build
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
                return;

            // If a build is running the request is only recorded; otherwise a build starts now.
            // Example: three slider moves during one build set the pending flag three times, and
            // exactly one extra build follows.
            if (!m_nIsBackgroundWorkerBusy)
            {
                // Disabled first so the dialog cannot be committed or closed once the worker has
                // started.
                SetInterfaceForBuild(false);    // Force user to wait for thread to finish

                // The time caption shows the building text until RunWorkerCompleted replaces it
                // with the measured time.
                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // Clone the local device to the background copy for modification
                // (The original local device must stay in tact and not be modified until we know the background copy has returned the datamap we're after.)
                m_cDeviceGeneratorNoisemapRender.Copy(m_cDeviceGeneratorNoisemapLocal);

                // This is the only place where we enable the background worker
                // (Be sure to keep track of this so no two threads walk into each other)
                m_nIsBackgroundWorkerBusy = true;
                // Busy is set before RunWorkerAsync so every BuildNoisemap call until completion
                // takes the pending branch; a BackgroundWorker throws if RunWorkerAsync is called
                // again while it is still busy.
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Not a queue: once the current run finishes, only the local device's latest
                // settings are built.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        //////////////////////////////////////////////////////////////////
        // A select colorset command from the source
        //////////////////////////////////////////////////////////////////
        private void SelectColorset(Material.Colorset.EName eName, Boolean nIsAutoRange)
        {
            // Passed through to the preview panel; the colorset held there is what OK copies into
            // the source.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(eName, nIsAutoRange);
        }

        //////////////////////////////////////////////////////////////////
        // Set controls to a local device properties
        //////////////////////////////////////////////////////////////////
        private void SetControlsToProperties()
        {
            // Noisemap controls
            spinEditGeneratorNoisefieldOffsetX.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX;
            // Writes every control from the local device. Each caller shown holds m_nDoBlockEvents
            // while this runs; without it every assignment would fire its handler, write the
            // device again and request a build.
            spinEditGeneratorNoisefieldOffsetY.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY;
            spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
            checkEditGeneratorReseed.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed;
            // The enum value becomes the combo index, the inverse of the cast in the type handler.
            comboBoxEditGeneratorType.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Type;
            // Both members of each pair are set here, since the mirroring the handlers normally do
            // is suppressed by the block.
            trackBarControlSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
            spinEditSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
            trackBarControlHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
            spinEditHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
            trackBarControlHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
            spinEditHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
            trackBarControlHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;
            spinEditHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;
            trackBarControlHeightfieldShape.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape;
            // Shape is stored from 1 while the combo counts from 0: shape 1 selects item 0.
            imageComboBoxEditHeightfieldShape.SelectedIndex = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape - 1;
            trackBarControlHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;
            spinEditHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;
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

        //////////////////////////////////////////////////////////////////
        // Get local device properties from controls
        //////////////////////////////////////////////////////////////////
        private void GetPropertiesFromControls()
        {
            // Noisemap controls
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;
            // Inverse of SetControlsToProperties, called only by OK; because every handler writes
            // the device as its control changes, this mostly re-reads values already written.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Type = (Perlin.EType)comboBoxEditGeneratorType.SelectedIndex;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int)spinEditHeightfieldDetail.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int)spinEditHeightfieldRoughness.Value;
            // Shape is read from the trackbar, which holds the value from 1 directly; the other
            // pairs are read from their spin edits.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int)spinEditHeightfieldDensity.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)spinEditHeightfieldOutputGain.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)spinEditWarpSeed.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (Warp.EInterpolationType)comboBoxEditWarpInterpolateType.SelectedIndex;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)spinEditWarpFrequency.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)spinEditWarpGain.Value;
        }

        //////////////////////////////////////////////////////////////////
        // Set UI increments for datamap offset X and Y
        //////////////////////////////////////////////////////////////////
        private void SetNoisefieldOffsetXYIncrement()
        {
            // Unchecked gives a step of 1, checked gives 10: with x10 on, one click moves an
            // offset from 40 to 50. Typed values are not affected.
            if (!checkEditGeneratorNoisefieldOffsetXY10.Checked)
            {
                spinEditGeneratorNoisefieldOffsetX.Properties.Increment = 1;
                spinEditGeneratorNoisefieldOffsetY.Properties.Increment = 1;
            }
            else
            {
                spinEditGeneratorNoisefieldOffsetX.Properties.Increment = 10;
                spinEditGeneratorNoisefieldOffsetY.Properties.Increment = 10;
            }
        }

        //////////////////////////////////////////////////////////////////
        // Set User Interface to no preset or last used file
        //////////////////////////////////////////////////////////////////
        private void SetUIToNoPresetOrFile()
        {
            // Used after randomize, swap and paste, which all hold the event block, so setting
            // index −1 does not run the preset handler.
            ResetTitle();
            comboBoxEditGeneratorPresets.SelectedIndex = -1;
        }

        //////////////////////////////////////////////////////////////////
        // Set User Interface to a loaded file
        //////////////////////////////////////////////////////////////////
        private void SetUIToFile()
        {
            // The title becomes the dialog title joined with a dash to the local device's file
            // name, after a successful load or save.
            this.Text = Stringx.JoinWithDash(Resources.zFormGeneratorNoisemapSimplex_Title, m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);
            comboBoxEditGeneratorPresets.SelectedIndex = -1;
        }

        //////////////////////////////////////////////////////////////////
        // Background worker thread
        //////////////////////////////////////////////////////////////////
        private void backgroundWorker_DoWork(System.Object sender, DoWorkEventArgs e)
        {
            // Directly manipulate; Device, Datamap and Timer
            m_cDeviceGeneratorNoisemapRender.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);

            // Render the preview data to an image
            xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
            // Runs on the worker thread: Execute builds from the render snapshot into the
            // preview's DatamapModified and reports progress through the worker, then the preview
            // data is rendered; true is the result RunWorkerCompleted checks before refreshing the
            // 3D view.
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; the percentage comes from the progress reports made during
            // Execute.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// Completion handler on the UI thread. Its numbered steps run in order: the UI and
        /// statistics are updated from the render device and the modified datamap before the busy
        /// flag clears, and the pending build starts only after that.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork only ever sets true. An exception in DoWork leaves Result unset, and reading
            // e.Result would then rethrow that exception here, so Error is checked first.
            if (e.Error == null && (bool)e.Result == true)
            {
                // The 3D view is refreshed only on success; after an error it keeps its earlier
                // image, but the interface is still re-enabled below.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // 1) UI update
            SetInterfaceForBuild(true);

            // 2) Estimated time to build
            int nExecuteTime = m_cDeviceGeneratorNoisemapRender.ExecuteTime;
            // The render device still holds this build's ExecuteTime, because it is only recopied
            // when the next build starts; the estimate is worked out from that time and the sizes
            // of the source datamap and the preview's modified datamap.
            int nEstimatedTime = DateTimex.EstimatedMilliseconds(m_cDeviceGeneratorNoisemapSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteTime);
            xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTime);

            // 3) Show/Hide clipping
            xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;

            // 4) Update altitude panel
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            // 5) Update statistics panel
            labelControlStatisticsHighValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High.ToString();
            labelControlStatisticsLowValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low.ToString();
            labelControlStatisticsRangeValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range.ToString();

            // 6) When clicked, return focus to the control
            if (m_nDoBuildWithPreviewButton)
            {
                // Cleared before focusing, so a later build started by some other control leaves
                // focus where it is.
                m_nDoBuildWithPreviewButton = false;
                simpleButtonPreview.Focus();
            }

            // 7) Background worker is complete and can be enabled again.
            m_nIsBackgroundWorkerBusy = false;

            // 8) Check to see if the background worker needs to run another pending cycle
            if (m_nIsBackgroundWorkerRunPending)
            {
                // Cleared first; busy was already cleared above, so BuildNoisemap starts a new run
                // at once instead of marking itself pending again. If busy were cleared after this
                // block, the follow-up would only be recorded as pending and never start.
                m_nIsBackgroundWorkerRunPending = false;
                BuildNoisemap();
            }
        }

        //////////////////////////////////////////////////////////////////
        // Title painting
        //////////////////////////////////////////////////////////////////
        protected override bool SupportAdvancedTitlePainting
        {
            get
            {
                // Returning false turns off DevExpress's advanced title painting for this form.
                return false;
            }
        }

        //////////////////////////////////////////////////////////////////
        // Clean up any resources being used
        //////////////////////////////////////////////////////////////////
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components; the background worker is disposed separately in
            // FormClosed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and event wiring: the change, click and help handlers above and the
        /// form's Load, Shown, FormClosed and KeyDown handlers are attached here. Spin edits start
        /// at 0 and trackbars with a null EditValue until Load fills them; value ranges are set in
        /// InitializeFormContent rather than here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xformNoisemapSimplex));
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
            this.imageListShape = new System.Windows.Forms.ImageList(this.components);
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlNoisemap = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditGeneratorPresets = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlGeneratorPresets = new DevExpress.XtraEditors.LabelControl();
            this.groupControlStatistics = new DevExpress.XtraEditors.GroupControl();
            this.labelControlStatisticsHigh = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsRangeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsLowValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsHighValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsLow = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsRange = new DevExpress.XtraEditors.LabelControl();
            this.groupControlHeightfield = new DevExpress.XtraEditors.GroupControl();
            this.trackBarControlHeightfieldOutputOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlHeightfieldOutputGain = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlHeightfieldDensity = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlHeightfieldShape = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlHeightfieldRoughness = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlHeightfieldDetail = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.TrackBarControl();
            this.imageComboBoxEditHeightfieldShape = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.spinEditHeightfieldOutputOffset = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditHeightfieldOutputGain = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.LabelControl();
            this.spinEditHeightfieldDensity = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditHeightfieldRoughness = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditHeightfieldDetail = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlHeightfieldOutputGain = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHeightfieldShape = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHeightfieldDensity = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHeightfieldDetail = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHeightfieldRoughness = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHeightfieldOutputOffset = new DevExpress.XtraEditors.LabelControl();
            this.groupControlSize = new DevExpress.XtraEditors.GroupControl();
            this.trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlSizeBoulder = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSizeHill = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSizeContinent = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSizeMountain = new DevExpress.XtraEditors.LabelControl();
            this.groupControlGenerator = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditGeneratorType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlGeneratorType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGeneratorNoisefieldOffsetXY = new DevExpress.XtraEditors.LabelControl();
            this.checkEditGeneratorReseed = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.LabelControl();
            this.spinEditGeneratorSeed = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.LabelControl();
            this.spinEditGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlGeneratorSeed = new DevExpress.XtraEditors.LabelControl();
            this.spinEditGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonGeneratorNoisefieldOffsetXYZero = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditGeneratorNoisefieldOffsetXY10 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonGeneratorRandomSeed = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlWarp = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditWarpInterpolateType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonWarpSeedRandom = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlWarpInterpolationType = new DevExpress.XtraEditors.LabelControl();
            this.spinEditWarpSeed = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlWarpSeed = new DevExpress.XtraEditors.LabelControl();
            this.checkEditWarpEnable = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditWarpFrequency = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlWarpFrequency = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlWarpFrequency = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlWarpGain = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditWarpGain = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlWarpGain = new DevExpress.XtraEditors.LabelControl();
            this.toolStripNoisemap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNoisemap)).BeginInit();
            this.groupControlNoisemap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatistics)).BeginInit();
            this.groupControlStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlHeightfield)).BeginInit();
            this.groupControlHeightfield.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldShape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldRoughness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldRoughness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldNoisefieldLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldNoisefieldLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditHeightfieldShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldDensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldRoughness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldNoisefieldLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSize)).BeginInit();
            this.groupControlSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGenerator)).BeginInit();
            this.groupControlGenerator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorReseed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorNoisefieldOffsetXY10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWarp)).BeginInit();
            this.groupControlWarp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWarpInterpolateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWarpSeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWarpEnable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWarpFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWarpGain.Properties)).BeginInit();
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
            // imageListShape
            // 
            this.imageListShape.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListShape.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListShape.TransparentColor = System.Drawing.Color.Transparent;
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
            this.groupControlNoisemap.Controls.Add(this.toolStripNoisemap);
            this.groupControlNoisemap.Controls.Add(this.comboBoxEditGeneratorPresets);
            this.groupControlNoisemap.Controls.Add(this.labelControlGeneratorPresets);
            this.groupControlNoisemap.Location = new System.Drawing.Point(820, 18);
            this.groupControlNoisemap.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlNoisemap.Name = "groupControlNoisemap";
            this.groupControlNoisemap.Size = new System.Drawing.Size(451, 81);
            this.groupControlNoisemap.TabIndex = 5;
            this.groupControlNoisemap.Text = "Noisemap";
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
            // labelControlGeneratorPresets
            // 
            this.labelControlGeneratorPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGeneratorPresets.Location = new System.Drawing.Point(8, 55);
            this.labelControlGeneratorPresets.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlGeneratorPresets.Name = "labelControlGeneratorPresets";
            this.labelControlGeneratorPresets.Size = new System.Drawing.Size(65, 15);
            this.labelControlGeneratorPresets.TabIndex = 1;
            this.labelControlGeneratorPresets.Text = "Presets:";
            // 
            // groupControlStatistics
            // 
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsHigh);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsRangeValue);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsLowValue);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsHighValue);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsLow);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsRange);
            this.groupControlStatistics.Location = new System.Drawing.Point(820, 710);
            this.groupControlStatistics.Name = "groupControlStatistics";
            this.groupControlStatistics.Size = new System.Drawing.Size(451, 51);
            this.groupControlStatistics.TabIndex = 10;
            this.groupControlStatistics.Text = "Statistics";
            // 
            // labelControlStatisticsHigh
            // 
            this.labelControlStatisticsHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsHigh.Location = new System.Drawing.Point(8, 28);
            this.labelControlStatisticsHigh.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.labelControlStatisticsHigh.Name = "labelControlStatisticsHigh";
            this.labelControlStatisticsHigh.Size = new System.Drawing.Size(49, 15);
            this.labelControlStatisticsHigh.TabIndex = 0;
            this.labelControlStatisticsHigh.Text = "High:";
            // 
            // labelControlStatisticsRangeValue
            // 
            this.labelControlStatisticsRangeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsRangeValue.Location = new System.Drawing.Point(315, 28);
            this.labelControlStatisticsRangeValue.Name = "labelControlStatisticsRangeValue";
            this.labelControlStatisticsRangeValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlStatisticsRangeValue.TabIndex = 5;
            this.labelControlStatisticsRangeValue.Text = "0";
            // 
            // labelControlStatisticsLowValue
            // 
            this.labelControlStatisticsLowValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsLowValue.Location = new System.Drawing.Point(189, 28);
            this.labelControlStatisticsLowValue.Name = "labelControlStatisticsLowValue";
            this.labelControlStatisticsLowValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlStatisticsLowValue.TabIndex = 3;
            this.labelControlStatisticsLowValue.Text = "0";
            // 
            // labelControlStatisticsHighValue
            // 
            this.labelControlStatisticsHighValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsHighValue.Location = new System.Drawing.Point(63, 28);
            this.labelControlStatisticsHighValue.Name = "labelControlStatisticsHighValue";
            this.labelControlStatisticsHighValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlStatisticsHighValue.TabIndex = 1;
            this.labelControlStatisticsHighValue.Text = "0";
            // 
            // labelControlStatisticsLow
            // 
            this.labelControlStatisticsLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsLow.Location = new System.Drawing.Point(134, 28);
            this.labelControlStatisticsLow.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControlStatisticsLow.Name = "labelControlStatisticsLow";
            this.labelControlStatisticsLow.Size = new System.Drawing.Size(49, 15);
            this.labelControlStatisticsLow.TabIndex = 2;
            this.labelControlStatisticsLow.Text = "Low:";
            // 
            // labelControlStatisticsRange
            // 
            this.labelControlStatisticsRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsRange.Location = new System.Drawing.Point(260, 28);
            this.labelControlStatisticsRange.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControlStatisticsRange.Name = "labelControlStatisticsRange";
            this.labelControlStatisticsRange.Size = new System.Drawing.Size(49, 15);
            this.labelControlStatisticsRange.TabIndex = 4;
            this.labelControlStatisticsRange.Text = "Range:";
            // 
            // groupControlHeightfield
            // 
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputOffset);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputGain);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldDensity);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldShape);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldRoughness);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldDetail);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldNoisefieldLayout);
            this.groupControlHeightfield.Controls.Add(this.imageComboBoxEditHeightfieldShape);
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldOutputOffset);
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldOutputGain);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldNoisefieldLayout);
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldDensity);
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldRoughness);
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldDetail);
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldNoisefieldLayout);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputGain);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldShape);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldDensity);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldDetail);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldRoughness);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputOffset);
            this.groupControlHeightfield.Location = new System.Drawing.Point(820, 323);
            this.groupControlHeightfield.Name = "groupControlHeightfield";
            this.groupControlHeightfield.Size = new System.Drawing.Size(451, 212);
            this.groupControlHeightfield.TabIndex = 8;
            this.groupControlHeightfield.Text = "Heightfield";
            // 
            // trackBarControlHeightfieldOutputOffset
            // 
            this.trackBarControlHeightfieldOutputOffset.EditValue = null;
            this.trackBarControlHeightfieldOutputOffset.Location = new System.Drawing.Point(79, 183);
            this.trackBarControlHeightfieldOutputOffset.Name = "trackBarControlHeightfieldOutputOffset";
            this.trackBarControlHeightfieldOutputOffset.Properties.AutoSize = false;
            this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHeightfieldOutputOffset.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldOutputOffset.TabIndex = 19;
            this.trackBarControlHeightfieldOutputOffset.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldOutputOffset_ValueChanged);
            this.trackBarControlHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldOutputOffset_HelpRequested);
            // 
            // trackBarControlHeightfieldOutputGain
            // 
            this.trackBarControlHeightfieldOutputGain.EditValue = null;
            this.trackBarControlHeightfieldOutputGain.Location = new System.Drawing.Point(79, 157);
            this.trackBarControlHeightfieldOutputGain.Name = "trackBarControlHeightfieldOutputGain";
            this.trackBarControlHeightfieldOutputGain.Properties.AutoSize = false;
            this.trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHeightfieldOutputGain.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldOutputGain.TabIndex = 16;
            this.trackBarControlHeightfieldOutputGain.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldOutputGain_ValueChanged);
            this.trackBarControlHeightfieldOutputGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldOutputGain_HelpRequested);
            // 
            // trackBarControlHeightfieldDensity
            // 
            this.trackBarControlHeightfieldDensity.EditValue = null;
            this.trackBarControlHeightfieldDensity.Location = new System.Drawing.Point(79, 131);
            this.trackBarControlHeightfieldDensity.Name = "trackBarControlHeightfieldDensity";
            this.trackBarControlHeightfieldDensity.Properties.AutoSize = false;
            this.trackBarControlHeightfieldDensity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldDensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHeightfieldDensity.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldDensity.TabIndex = 13;
            this.trackBarControlHeightfieldDensity.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldDensity_ValueChanged);
            this.trackBarControlHeightfieldDensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldDensity_HelpRequested);
            // 
            // trackBarControlHeightfieldShape
            // 
            this.trackBarControlHeightfieldShape.EditValue = null;
            this.trackBarControlHeightfieldShape.Location = new System.Drawing.Point(79, 105);
            this.trackBarControlHeightfieldShape.Name = "trackBarControlHeightfieldShape";
            this.trackBarControlHeightfieldShape.Properties.AutoSize = false;
            this.trackBarControlHeightfieldShape.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldShape.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHeightfieldShape.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldShape.TabIndex = 10;
            this.trackBarControlHeightfieldShape.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldShape_ValueChanged);
            this.trackBarControlHeightfieldShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldShape_HelpRequested);
            // 
            // trackBarControlHeightfieldRoughness
            // 
            this.trackBarControlHeightfieldRoughness.EditValue = null;
            this.trackBarControlHeightfieldRoughness.Location = new System.Drawing.Point(79, 79);
            this.trackBarControlHeightfieldRoughness.Name = "trackBarControlHeightfieldRoughness";
            this.trackBarControlHeightfieldRoughness.Properties.AutoSize = false;
            this.trackBarControlHeightfieldRoughness.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldRoughness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHeightfieldRoughness.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldRoughness.TabIndex = 7;
            this.trackBarControlHeightfieldRoughness.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldRoughness_ValueChanged);
            this.trackBarControlHeightfieldRoughness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldRoughness_HelpRequested);
            // 
            // trackBarControlHeightfieldDetail
            // 
            this.trackBarControlHeightfieldDetail.EditValue = null;
            this.trackBarControlHeightfieldDetail.Location = new System.Drawing.Point(79, 53);
            this.trackBarControlHeightfieldDetail.Name = "trackBarControlHeightfieldDetail";
            this.trackBarControlHeightfieldDetail.Properties.AutoSize = false;
            this.trackBarControlHeightfieldDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHeightfieldDetail.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldDetail.TabIndex = 4;
            this.trackBarControlHeightfieldDetail.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldDetail_ValueChanged);
            this.trackBarControlHeightfieldDetail.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldDetail_HelpRequested);
            // 
            // trackBarControlHeightfieldNoisefieldLayout
            // 
            this.trackBarControlHeightfieldNoisefieldLayout.EditValue = null;
            this.trackBarControlHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(79, 27);
            this.trackBarControlHeightfieldNoisefieldLayout.Name = "trackBarControlHeightfieldNoisefieldLayout";
            this.trackBarControlHeightfieldNoisefieldLayout.Properties.AutoSize = false;
            this.trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldNoisefieldLayout.TabIndex = 1;
            this.trackBarControlHeightfieldNoisefieldLayout.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldNoisefieldLayout_ValueChanged);
            this.trackBarControlHeightfieldNoisefieldLayout.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldNoisefieldLayout_HelpRequested);
            // 
            // imageComboBoxEditHeightfieldShape
            // 
            this.imageComboBoxEditHeightfieldShape.Location = new System.Drawing.Point(374, 106);
            this.imageComboBoxEditHeightfieldShape.Name = "imageComboBoxEditHeightfieldShape";
            this.imageComboBoxEditHeightfieldShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditHeightfieldShape.Size = new System.Drawing.Size(69, 20);
            this.imageComboBoxEditHeightfieldShape.TabIndex = 11;
            this.imageComboBoxEditHeightfieldShape.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEditShape_SelectedIndexChanged);
            this.imageComboBoxEditHeightfieldShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.imageComboBoxEditShape_HelpRequested);
            // 
            // spinEditHeightfieldOutputOffset
            // 
            this.spinEditHeightfieldOutputOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeightfieldOutputOffset.Location = new System.Drawing.Point(374, 184);
            this.spinEditHeightfieldOutputOffset.Name = "spinEditHeightfieldOutputOffset";
            this.spinEditHeightfieldOutputOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHeightfieldOutputOffset.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldOutputOffset.TabIndex = 20;
            this.spinEditHeightfieldOutputOffset.ValueChanged += new System.EventHandler(this.spinEditHeightfieldOutputOffset_ValueChanged);
            this.spinEditHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldOutputOffset_HelpRequested);
            // 
            // spinEditHeightfieldOutputGain
            // 
            this.spinEditHeightfieldOutputGain.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeightfieldOutputGain.Location = new System.Drawing.Point(374, 158);
            this.spinEditHeightfieldOutputGain.Name = "spinEditHeightfieldOutputGain";
            this.spinEditHeightfieldOutputGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHeightfieldOutputGain.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldOutputGain.TabIndex = 17;
            this.spinEditHeightfieldOutputGain.ValueChanged += new System.EventHandler(this.spinEditHeightfieldOutputGain_ValueChanged);
            this.spinEditHeightfieldOutputGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldOutputGain_HelpRequested);
            // 
            // labelControlHeightfieldNoisefieldLayout
            // 
            this.labelControlHeightfieldNoisefieldLayout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(8, 30);
            this.labelControlHeightfieldNoisefieldLayout.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlHeightfieldNoisefieldLayout.Name = "labelControlHeightfieldNoisefieldLayout";
            this.labelControlHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldNoisefieldLayout.TabIndex = 0;
            this.labelControlHeightfieldNoisefieldLayout.Text = "Layout:";
            // 
            // spinEditHeightfieldDensity
            // 
            this.spinEditHeightfieldDensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeightfieldDensity.Location = new System.Drawing.Point(374, 132);
            this.spinEditHeightfieldDensity.Name = "spinEditHeightfieldDensity";
            this.spinEditHeightfieldDensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHeightfieldDensity.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldDensity.TabIndex = 14;
            this.spinEditHeightfieldDensity.ValueChanged += new System.EventHandler(this.spinEditHeightfieldDensity_ValueChanged);
            this.spinEditHeightfieldDensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldDensity_HelpRequested);
            // 
            // spinEditHeightfieldRoughness
            // 
            this.spinEditHeightfieldRoughness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeightfieldRoughness.Location = new System.Drawing.Point(374, 80);
            this.spinEditHeightfieldRoughness.Name = "spinEditHeightfieldRoughness";
            this.spinEditHeightfieldRoughness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHeightfieldRoughness.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldRoughness.TabIndex = 8;
            this.spinEditHeightfieldRoughness.ValueChanged += new System.EventHandler(this.spinEditHeightfieldRoughness_ValueChanged);
            this.spinEditHeightfieldRoughness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldRoughness_HelpRequested);
            // 
            // spinEditHeightfieldDetail
            // 
            this.spinEditHeightfieldDetail.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeightfieldDetail.Location = new System.Drawing.Point(374, 54);
            this.spinEditHeightfieldDetail.Name = "spinEditHeightfieldDetail";
            this.spinEditHeightfieldDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHeightfieldDetail.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldDetail.TabIndex = 5;
            this.spinEditHeightfieldDetail.ValueChanged += new System.EventHandler(this.spinEditHeightfieldDetail_ValueChanged);
            this.spinEditHeightfieldDetail.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldDetail_HelpRequested);
            // 
            // spinEditHeightfieldNoisefieldLayout
            // 
            this.spinEditHeightfieldNoisefieldLayout.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(374, 28);
            this.spinEditHeightfieldNoisefieldLayout.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
            this.spinEditHeightfieldNoisefieldLayout.Name = "spinEditHeightfieldNoisefieldLayout";
            this.spinEditHeightfieldNoisefieldLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldNoisefieldLayout.TabIndex = 2;
            this.spinEditHeightfieldNoisefieldLayout.ValueChanged += new System.EventHandler(this.spinEditHeightfieldNoisefieldLayout_ValueChanged);
            this.spinEditHeightfieldNoisefieldLayout.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldNoisefieldLayout_HelpRequested);
            // 
            // labelControlHeightfieldOutputGain
            // 
            this.labelControlHeightfieldOutputGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHeightfieldOutputGain.Location = new System.Drawing.Point(8, 160);
            this.labelControlHeightfieldOutputGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlHeightfieldOutputGain.Name = "labelControlHeightfieldOutputGain";
            this.labelControlHeightfieldOutputGain.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldOutputGain.TabIndex = 15;
            this.labelControlHeightfieldOutputGain.Text = "Gain:";
            // 
            // labelControlHeightfieldShape
            // 
            this.labelControlHeightfieldShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHeightfieldShape.Location = new System.Drawing.Point(8, 108);
            this.labelControlHeightfieldShape.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlHeightfieldShape.Name = "labelControlHeightfieldShape";
            this.labelControlHeightfieldShape.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldShape.TabIndex = 9;
            this.labelControlHeightfieldShape.Text = "Shape:";
            // 
            // labelControlHeightfieldDensity
            // 
            this.labelControlHeightfieldDensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHeightfieldDensity.Location = new System.Drawing.Point(8, 134);
            this.labelControlHeightfieldDensity.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlHeightfieldDensity.Name = "labelControlHeightfieldDensity";
            this.labelControlHeightfieldDensity.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldDensity.TabIndex = 12;
            this.labelControlHeightfieldDensity.Text = "Density:";
            // 
            // labelControlHeightfieldDetail
            // 
            this.labelControlHeightfieldDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHeightfieldDetail.Location = new System.Drawing.Point(8, 56);
            this.labelControlHeightfieldDetail.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlHeightfieldDetail.Name = "labelControlHeightfieldDetail";
            this.labelControlHeightfieldDetail.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldDetail.TabIndex = 3;
            this.labelControlHeightfieldDetail.Text = "Detail:";
            // 
            // labelControlHeightfieldRoughness
            // 
            this.labelControlHeightfieldRoughness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHeightfieldRoughness.Location = new System.Drawing.Point(8, 82);
            this.labelControlHeightfieldRoughness.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlHeightfieldRoughness.Name = "labelControlHeightfieldRoughness";
            this.labelControlHeightfieldRoughness.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldRoughness.TabIndex = 6;
            this.labelControlHeightfieldRoughness.Text = "Roughness:";
            // 
            // labelControlHeightfieldOutputOffset
            // 
            this.labelControlHeightfieldOutputOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHeightfieldOutputOffset.Location = new System.Drawing.Point(8, 186);
            this.labelControlHeightfieldOutputOffset.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
            this.labelControlHeightfieldOutputOffset.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldOutputOffset.TabIndex = 18;
            this.labelControlHeightfieldOutputOffset.Text = "Offset:";
            // 
            // groupControlSize
            // 
            this.groupControlSize.Controls.Add(this.trackBarControlSize);
            this.groupControlSize.Controls.Add(this.labelControlSizeBoulder);
            this.groupControlSize.Controls.Add(this.spinEditSize);
            this.groupControlSize.Controls.Add(this.labelControlSizeHill);
            this.groupControlSize.Controls.Add(this.labelControlSizeContinent);
            this.groupControlSize.Controls.Add(this.labelControlSizeMountain);
            this.groupControlSize.Location = new System.Drawing.Point(820, 246);
            this.groupControlSize.Name = "groupControlSize";
            this.groupControlSize.Size = new System.Drawing.Size(451, 71);
            this.groupControlSize.TabIndex = 7;
            this.groupControlSize.Text = "Size";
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
            // labelControlSizeBoulder
            // 
            this.labelControlSizeBoulder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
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
            this.labelControlSizeHill.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSizeHill.Location = new System.Drawing.Point(189, 51);
            this.labelControlSizeHill.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
            this.labelControlSizeHill.Name = "labelControlSizeHill";
            this.labelControlSizeHill.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeHill.TabIndex = 4;
            this.labelControlSizeHill.Text = "Hill";
            // 
            // labelControlSizeContinent
            // 
            this.labelControlSizeContinent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSizeContinent.Location = new System.Drawing.Point(8, 51);
            this.labelControlSizeContinent.Name = "labelControlSizeContinent";
            this.labelControlSizeContinent.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeContinent.TabIndex = 2;
            this.labelControlSizeContinent.Text = "Continent";
            // 
            // labelControlSizeMountain
            // 
            this.labelControlSizeMountain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSizeMountain.Location = new System.Drawing.Point(88, 51);
            this.labelControlSizeMountain.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.labelControlSizeMountain.Name = "labelControlSizeMountain";
            this.labelControlSizeMountain.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeMountain.TabIndex = 3;
            this.labelControlSizeMountain.Text = "Mountain";
            // 
            // groupControlGenerator
            // 
            this.groupControlGenerator.Controls.Add(this.comboBoxEditGeneratorType);
            this.groupControlGenerator.Controls.Add(this.labelControlGeneratorType);
            this.groupControlGenerator.Controls.Add(this.labelControlGeneratorNoisefieldOffsetXY);
            this.groupControlGenerator.Controls.Add(this.checkEditGeneratorReseed);
            this.groupControlGenerator.Controls.Add(this.labelControlGeneratorNoisefieldOffsetX);
            this.groupControlGenerator.Controls.Add(this.spinEditGeneratorSeed);
            this.groupControlGenerator.Controls.Add(this.labelControlGeneratorNoisefieldOffsetY);
            this.groupControlGenerator.Controls.Add(this.spinEditGeneratorNoisefieldOffsetY);
            this.groupControlGenerator.Controls.Add(this.labelControlGeneratorSeed);
            this.groupControlGenerator.Controls.Add(this.spinEditGeneratorNoisefieldOffsetX);
            this.groupControlGenerator.Controls.Add(this.simpleButtonGeneratorNoisefieldOffsetXYZero);
            this.groupControlGenerator.Controls.Add(this.checkEditGeneratorNoisefieldOffsetXY10);
            this.groupControlGenerator.Controls.Add(this.simpleButtonGeneratorRandomSeed);
            this.groupControlGenerator.Location = new System.Drawing.Point(820, 105);
            this.groupControlGenerator.Name = "groupControlGenerator";
            this.groupControlGenerator.Size = new System.Drawing.Size(451, 135);
            this.groupControlGenerator.TabIndex = 6;
            this.groupControlGenerator.Text = "Generator";
            // 
            // comboBoxEditGeneratorType
            // 
            this.comboBoxEditGeneratorType.Location = new System.Drawing.Point(79, 106);
            this.comboBoxEditGeneratorType.Name = "comboBoxEditGeneratorType";
            this.comboBoxEditGeneratorType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGeneratorType.Size = new System.Drawing.Size(161, 20);
            this.comboBoxEditGeneratorType.TabIndex = 12;
            this.comboBoxEditGeneratorType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditGeneratorType_SelectedIndexChanged);
            this.comboBoxEditGeneratorType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditGeneratorType_HelpRequested);
            // 
            // labelControlGeneratorType
            // 
            this.labelControlGeneratorType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGeneratorType.Location = new System.Drawing.Point(8, 108);
            this.labelControlGeneratorType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlGeneratorType.Name = "labelControlGeneratorType";
            this.labelControlGeneratorType.Size = new System.Drawing.Size(65, 15);
            this.labelControlGeneratorType.TabIndex = 11;
            this.labelControlGeneratorType.Text = "Type:";
            // 
            // labelControlGeneratorNoisefieldOffsetXY
            // 
            this.labelControlGeneratorNoisefieldOffsetXY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGeneratorNoisefieldOffsetXY.Location = new System.Drawing.Point(8, 31);
            this.labelControlGeneratorNoisefieldOffsetXY.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlGeneratorNoisefieldOffsetXY.Name = "labelControlGeneratorNoisefieldOffsetXY";
            this.labelControlGeneratorNoisefieldOffsetXY.Size = new System.Drawing.Size(43, 15);
            this.labelControlGeneratorNoisefieldOffsetXY.TabIndex = 0;
            this.labelControlGeneratorNoisefieldOffsetXY.Text = "Offset:";
            // 
            // checkEditGeneratorReseed
            // 
            this.checkEditGeneratorReseed.Location = new System.Drawing.Point(79, 81);
            this.checkEditGeneratorReseed.Name = "checkEditGeneratorReseed";
            this.checkEditGeneratorReseed.Properties.Caption = "Re-seed each Detail level";
            this.checkEditGeneratorReseed.Size = new System.Drawing.Size(148, 20);
            this.checkEditGeneratorReseed.TabIndex = 10;
            this.checkEditGeneratorReseed.CheckedChanged += new System.EventHandler(this.checkEditGeneratorReseed_CheckedChanged);
            this.checkEditGeneratorReseed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditGeneratorReseed_HelpRequested);
            // 
            // labelControlGeneratorNoisefieldOffsetX
            // 
            this.labelControlGeneratorNoisefieldOffsetX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(56, 31);
            this.labelControlGeneratorNoisefieldOffsetX.Name = "labelControlGeneratorNoisefieldOffsetX";
            this.labelControlGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(17, 15);
            this.labelControlGeneratorNoisefieldOffsetX.TabIndex = 1;
            this.labelControlGeneratorNoisefieldOffsetX.Text = "X:";
            // 
            // spinEditGeneratorSeed
            // 
            this.spinEditGeneratorSeed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGeneratorSeed.Location = new System.Drawing.Point(79, 55);
            this.spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
            this.spinEditGeneratorSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGeneratorSeed.Size = new System.Drawing.Size(161, 20);
            this.spinEditGeneratorSeed.TabIndex = 8;
            this.spinEditGeneratorSeed.ValueChanged += new System.EventHandler(this.spinEditGeneratorSeed_ValueChanged);
            this.spinEditGeneratorSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGeneratorSeed_HelpRequested);
            // 
            // labelControlGeneratorNoisefieldOffsetY
            // 
            this.labelControlGeneratorNoisefieldOffsetY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(151, 31);
            this.labelControlGeneratorNoisefieldOffsetY.Name = "labelControlGeneratorNoisefieldOffsetY";
            this.labelControlGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(17, 15);
            this.labelControlGeneratorNoisefieldOffsetY.TabIndex = 3;
            this.labelControlGeneratorNoisefieldOffsetY.Text = "Y:";
            // 
            // spinEditGeneratorNoisefieldOffsetY
            // 
            this.spinEditGeneratorNoisefieldOffsetY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(174, 29);
            this.spinEditGeneratorNoisefieldOffsetY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.spinEditGeneratorNoisefieldOffsetY.Name = "spinEditGeneratorNoisefieldOffsetY";
            this.spinEditGeneratorNoisefieldOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(66, 20);
            this.spinEditGeneratorNoisefieldOffsetY.TabIndex = 4;
            this.spinEditGeneratorNoisefieldOffsetY.ValueChanged += new System.EventHandler(this.spinEditGeneratorNoisefieldOffsetY_ValueChanged);
            this.spinEditGeneratorNoisefieldOffsetY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGeneratorNoisefieldOffsetY_HelpRequested);
            // 
            // labelControlGeneratorSeed
            // 
            this.labelControlGeneratorSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGeneratorSeed.Location = new System.Drawing.Point(8, 57);
            this.labelControlGeneratorSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
            this.labelControlGeneratorSeed.Size = new System.Drawing.Size(65, 15);
            this.labelControlGeneratorSeed.TabIndex = 7;
            this.labelControlGeneratorSeed.Text = "Seed:";
            // 
            // spinEditGeneratorNoisefieldOffsetX
            // 
            this.spinEditGeneratorNoisefieldOffsetX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(79, 29);
            this.spinEditGeneratorNoisefieldOffsetX.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.spinEditGeneratorNoisefieldOffsetX.Name = "spinEditGeneratorNoisefieldOffsetX";
            this.spinEditGeneratorNoisefieldOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(66, 20);
            this.spinEditGeneratorNoisefieldOffsetX.TabIndex = 2;
            this.spinEditGeneratorNoisefieldOffsetX.ValueChanged += new System.EventHandler(this.spinEditGeneratorNoisefieldOffsetX_ValueChanged);
            this.spinEditGeneratorNoisefieldOffsetX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGeneratorNoisefieldOffsetX_HelpRequested);
            // 
            // simpleButtonGeneratorNoisefieldOffsetXYZero
            // 
            this.simpleButtonGeneratorNoisefieldOffsetXYZero.Location = new System.Drawing.Point(292, 27);
            this.simpleButtonGeneratorNoisefieldOffsetXYZero.Name = "simpleButtonGeneratorNoisefieldOffsetXYZero";
            this.simpleButtonGeneratorNoisefieldOffsetXYZero.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonGeneratorNoisefieldOffsetXYZero.TabIndex = 6;
            this.simpleButtonGeneratorNoisefieldOffsetXYZero.Text = "Zero";
            this.simpleButtonGeneratorNoisefieldOffsetXYZero.Click += new System.EventHandler(this.simpleButtonGeneratorNoisefieldOffsetXYZero_Click);
            this.simpleButtonGeneratorNoisefieldOffsetXYZero.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested);
            // 
            // checkEditGeneratorNoisefieldOffsetXY10
            // 
            this.checkEditGeneratorNoisefieldOffsetXY10.Location = new System.Drawing.Point(246, 29);
            this.checkEditGeneratorNoisefieldOffsetXY10.Name = "checkEditGeneratorNoisefieldOffsetXY10";
            this.checkEditGeneratorNoisefieldOffsetXY10.Properties.Caption = "x10";
            this.checkEditGeneratorNoisefieldOffsetXY10.Size = new System.Drawing.Size(40, 20);
            this.checkEditGeneratorNoisefieldOffsetXY10.TabIndex = 5;
            this.checkEditGeneratorNoisefieldOffsetXY10.CheckedChanged += new System.EventHandler(this.checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged);
            this.checkEditGeneratorNoisefieldOffsetXY10.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditGeneratorNoisefieldOffsetXY10_HelpRequested);
            // 
            // simpleButtonGeneratorRandomSeed
            // 
            this.simpleButtonGeneratorRandomSeed.Location = new System.Drawing.Point(246, 53);
            this.simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
            this.simpleButtonGeneratorRandomSeed.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonGeneratorRandomSeed.TabIndex = 9;
            this.simpleButtonGeneratorRandomSeed.Text = "Randomize";
            this.simpleButtonGeneratorRandomSeed.Click += new System.EventHandler(this.simpleButtonGeneratorRandomSeed_Click);
            this.simpleButtonGeneratorRandomSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonGeneratorRandomSeed_HelpRequested);
            // 
            // groupControlWarp
            // 
            this.groupControlWarp.Controls.Add(this.comboBoxEditWarpInterpolateType);
            this.groupControlWarp.Controls.Add(this.simpleButtonWarpSeedRandom);
            this.groupControlWarp.Controls.Add(this.labelControlWarpInterpolationType);
            this.groupControlWarp.Controls.Add(this.spinEditWarpSeed);
            this.groupControlWarp.Controls.Add(this.labelControlWarpSeed);
            this.groupControlWarp.Controls.Add(this.checkEditWarpEnable);
            this.groupControlWarp.Controls.Add(this.spinEditWarpFrequency);
            this.groupControlWarp.Controls.Add(this.trackBarControlWarpFrequency);
            this.groupControlWarp.Controls.Add(this.labelControlWarpFrequency);
            this.groupControlWarp.Controls.Add(this.trackBarControlWarpGain);
            this.groupControlWarp.Controls.Add(this.spinEditWarpGain);
            this.groupControlWarp.Controls.Add(this.labelControlWarpGain);
            this.groupControlWarp.Location = new System.Drawing.Point(820, 541);
            this.groupControlWarp.Name = "groupControlWarp";
            this.groupControlWarp.Size = new System.Drawing.Size(451, 163);
            this.groupControlWarp.TabIndex = 9;
            this.groupControlWarp.Text = "Warp";
            // 
            // comboBoxEditWarpInterpolateType
            // 
            this.comboBoxEditWarpInterpolateType.Location = new System.Drawing.Point(79, 82);
            this.comboBoxEditWarpInterpolateType.Name = "comboBoxEditWarpInterpolateType";
            this.comboBoxEditWarpInterpolateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditWarpInterpolateType.Size = new System.Drawing.Size(161, 20);
            this.comboBoxEditWarpInterpolateType.TabIndex = 5;
            this.comboBoxEditWarpInterpolateType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWarpInterpolateType_SelectedIndexChanged);
            this.comboBoxEditWarpInterpolateType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditWarpInterpolateType_HelpRequested);
            // 
            // simpleButtonWarpSeedRandom
            // 
            this.simpleButtonWarpSeedRandom.Location = new System.Drawing.Point(249, 54);
            this.simpleButtonWarpSeedRandom.Name = "simpleButtonWarpSeedRandom";
            this.simpleButtonWarpSeedRandom.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonWarpSeedRandom.TabIndex = 3;
            this.simpleButtonWarpSeedRandom.Text = "Randomize";
            this.simpleButtonWarpSeedRandom.Click += new System.EventHandler(this.simpleButtonWarpSeedRandom_Click);
            this.simpleButtonWarpSeedRandom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonWarpSeedRandom_HelpRequested);
            // 
            // labelControlWarpInterpolationType
            // 
            this.labelControlWarpInterpolationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWarpInterpolationType.Location = new System.Drawing.Point(8, 84);
            this.labelControlWarpInterpolationType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlWarpInterpolationType.Name = "labelControlWarpInterpolationType";
            this.labelControlWarpInterpolationType.Size = new System.Drawing.Size(65, 15);
            this.labelControlWarpInterpolationType.TabIndex = 4;
            this.labelControlWarpInterpolationType.Text = "Interpolate:";
            // 
            // spinEditWarpSeed
            // 
            this.spinEditWarpSeed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWarpSeed.Location = new System.Drawing.Point(79, 56);
            this.spinEditWarpSeed.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
            this.spinEditWarpSeed.Name = "spinEditWarpSeed";
            this.spinEditWarpSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditWarpSeed.Size = new System.Drawing.Size(161, 20);
            this.spinEditWarpSeed.TabIndex = 2;
            this.spinEditWarpSeed.ValueChanged += new System.EventHandler(this.spinEditWarpSeed_ValueChanged);
            this.spinEditWarpSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWarpSeed_HelpRequested);
            // 
            // labelControlWarpSeed
            // 
            this.labelControlWarpSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWarpSeed.Location = new System.Drawing.Point(8, 59);
            this.labelControlWarpSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlWarpSeed.Name = "labelControlWarpSeed";
            this.labelControlWarpSeed.Size = new System.Drawing.Size(65, 15);
            this.labelControlWarpSeed.TabIndex = 1;
            this.labelControlWarpSeed.Text = "Seed:";
            // 
            // checkEditWarpEnable
            // 
            this.checkEditWarpEnable.Location = new System.Drawing.Point(11, 28);
            this.checkEditWarpEnable.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
            this.checkEditWarpEnable.Name = "checkEditWarpEnable";
            this.checkEditWarpEnable.Properties.Caption = "Enable";
            this.checkEditWarpEnable.Size = new System.Drawing.Size(75, 20);
            this.checkEditWarpEnable.TabIndex = 0;
            this.checkEditWarpEnable.CheckedChanged += new System.EventHandler(this.checkEditWarpEnable_CheckedChanged);
            this.checkEditWarpEnable.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditWarpEnable_HelpRequested);
            // 
            // spinEditWarpFrequency
            // 
            this.spinEditWarpFrequency.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWarpFrequency.Location = new System.Drawing.Point(374, 109);
            this.spinEditWarpFrequency.Name = "spinEditWarpFrequency";
            this.spinEditWarpFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditWarpFrequency.Size = new System.Drawing.Size(69, 20);
            this.spinEditWarpFrequency.TabIndex = 8;
            this.spinEditWarpFrequency.ValueChanged += new System.EventHandler(this.spinEditWarpFrequency_ValueChanged);
            this.spinEditWarpFrequency.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWarpFrequency_HelpRequested);
            // 
            // trackBarControlWarpFrequency
            // 
            this.trackBarControlWarpFrequency.EditValue = null;
            this.trackBarControlWarpFrequency.Location = new System.Drawing.Point(79, 108);
            this.trackBarControlWarpFrequency.Name = "trackBarControlWarpFrequency";
            this.trackBarControlWarpFrequency.Properties.AutoSize = false;
            this.trackBarControlWarpFrequency.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlWarpFrequency.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlWarpFrequency.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlWarpFrequency.TabIndex = 7;
            this.trackBarControlWarpFrequency.ValueChanged += new System.EventHandler(this.trackBarControlWarpFrequency_ValueChanged);
            this.trackBarControlWarpFrequency.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlWarpFrequency_HelpRequested);
            // 
            // labelControlWarpFrequency
            // 
            this.labelControlWarpFrequency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWarpFrequency.Location = new System.Drawing.Point(8, 111);
            this.labelControlWarpFrequency.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlWarpFrequency.Name = "labelControlWarpFrequency";
            this.labelControlWarpFrequency.Size = new System.Drawing.Size(65, 15);
            this.labelControlWarpFrequency.TabIndex = 6;
            this.labelControlWarpFrequency.Text = "Frequency:";
            // 
            // trackBarControlWarpGain
            // 
            this.trackBarControlWarpGain.EditValue = null;
            this.trackBarControlWarpGain.Location = new System.Drawing.Point(79, 134);
            this.trackBarControlWarpGain.Name = "trackBarControlWarpGain";
            this.trackBarControlWarpGain.Properties.AutoSize = false;
            this.trackBarControlWarpGain.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlWarpGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlWarpGain.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlWarpGain.TabIndex = 10;
            this.trackBarControlWarpGain.ValueChanged += new System.EventHandler(this.trackBarControlWarpGain_ValueChanged);
            this.trackBarControlWarpGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlWarpGain_HelpRequested);
            // 
            // spinEditWarpGain
            // 
            this.spinEditWarpGain.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWarpGain.Location = new System.Drawing.Point(374, 135);
            this.spinEditWarpGain.Name = "spinEditWarpGain";
            this.spinEditWarpGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditWarpGain.Size = new System.Drawing.Size(69, 20);
            this.spinEditWarpGain.TabIndex = 11;
            this.spinEditWarpGain.ValueChanged += new System.EventHandler(this.spinEditWarpGain_ValueChanged);
            this.spinEditWarpGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWarpGain_HelpRequested);
            // 
            // labelControlWarpGain
            // 
            this.labelControlWarpGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWarpGain.Location = new System.Drawing.Point(8, 137);
            this.labelControlWarpGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.labelControlWarpGain.Name = "labelControlWarpGain";
            this.labelControlWarpGain.Size = new System.Drawing.Size(65, 15);
            this.labelControlWarpGain.TabIndex = 9;
            this.labelControlWarpGain.Text = "Gain:";
            // 
            // xformNoisemapSimplex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.groupControlStatistics);
            this.Controls.Add(this.groupControlWarp);
            this.Controls.Add(this.groupControlGenerator);
            this.Controls.Add(this.groupControlHeightfield);
            this.Controls.Add(this.groupControlSize);
            this.Controls.Add(this.groupControlNoisemap);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformNoisemapSimplex";
            this.Text = "Simplex Noisemap generator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformNoisemapSimplex_FormClosed);
            this.Load += new System.EventHandler(this.xformNoisemapSimplex_Load);
            this.Shown += new System.EventHandler(this.xformNoisemapSimplex_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformNoisemapSimplex_KeyDown);
            this.toolStripNoisemap.ResumeLayout(false);
            this.toolStripNoisemap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNoisemap)).EndInit();
            this.groupControlNoisemap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatistics)).EndInit();
            this.groupControlStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlHeightfield)).EndInit();
            this.groupControlHeightfield.ResumeLayout(false);
            this.groupControlHeightfield.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldShape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldRoughness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldRoughness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldNoisefieldLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldNoisefieldLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditHeightfieldShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldDensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldRoughness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldNoisefieldLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSize)).EndInit();
            this.groupControlSize.ResumeLayout(false);
            this.groupControlSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGenerator)).EndInit();
            this.groupControlGenerator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorReseed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorNoisefieldOffsetXY10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWarp)).EndInit();
            this.groupControlWarp.ResumeLayout(false);
            this.groupControlWarp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWarpInterpolateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWarpSeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWarpEnable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWarpFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWarpGain.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
