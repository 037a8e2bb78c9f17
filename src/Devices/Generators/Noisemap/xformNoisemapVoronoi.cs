/*
 * Runs a modal dialog for editing a Voronoi noisemap generator and previewing its output before
 * the caller's device is changed. The caller hands in a source device, which is copied into a
 * local working device. Every control edits that local device and then asks for a rebuild. Each
 * rebuild copies the local device into a separate render device, which a BackgroundWorker executes
 * into the preview panel's modified datamap while the UI stays responsive. Only OK writes the
 * local settings and the preview colour set back into the source device. A shared m_nDoBlockEvents
 * flag stops programmatic control updates from re-entering the change handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Noise.Generator;
using Random = System.Random;
using static QUAMERA.HMES.Noise.Generator.Voronoi;
using static QUAMERA.HMES.Noise.Generator.Warp;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WindowTheme;
using QUAMERA.HMES.WinForms;
using System.Drawing;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
	internal class xformNoisemapVoronoi : XtraForm
	{
		/// <summary>
		/// Each value is produced by casting comboBoxEditGeneratorPresets.SelectedIndex, so the
		/// member order must match the order of PresetList. Index 0 is Default and index 11 is
		/// WeirdWorld.
		/// </summary>
		private enum EPreset
		{
			Default,
			Basic,
			BigDunes,
			CartoonCanyons,
			DistortionDunes,
			Hive,
			Ice,
			RealDunes,
			SmallDunes,
			TronCircuit,
			Tutankhamun,
			WeirdWorld
		};

		/// <summary>
		/// These are the display names added to the presets combo, in EPreset order. Inserting or
		/// reordering an entry without changing the enum would make the combo apply the wrong
		/// preset.
		/// </summary>
		private static string[] PresetList = new string[12]
		{
			Resources.zNoisemap_Preset_Default,
			Resources.zNoisemap_Preset_Basic,
			Resources.zNoisemap_Preset_BigDunes,
			Resources.zNoisemap_Preset_CartoonCanyons,
			Resources.zNoisemap_Preset_DistortionDunes,
			Resources.zNoisemap_Preset_Hive,
			Resources.zNoisemap_Preset_Ice,
			Resources.zNoisemap_Preset_RealDunes,
			Resources.zNoisemap_Preset_SmallDunes,
			Resources.zNoisemap_Preset_TronCircuit,
			Resources.zNoisemap_Preset_Tutankhamun,
			Resources.zNoisemap_Preset_WeirdWorld
		};

		/// <summary>
		/// This is the caller's device. It is read to initialise the dialog and for its datamap
		/// size, and it is written only when OK is clicked. If it is still null at Load, the form
		/// closes itself.
		/// </summary>
		private VoronoiDevice m_cDeviceGeneratorNoisemapSource;

		/// <summary>
		/// This is the working copy that all controls, presets, file, clipboard and hold operations
		/// edit. It is the only device GetPropertiesFromControls and SetControlsToProperties touch.
		/// </summary>
		private VoronoiDevice m_cDeviceGeneratorNoisemapLocal = new VoronoiDevice();

		/// <summary>
		/// This snapshot of the local device is taken just before each background build. The worker
		/// thread reads it while the UI thread keeps changing the local device.
		/// </summary>
		private VoronoiDevice m_cDeviceGeneratorNoisemapRender = new VoronoiDevice();

		/// <summary>
		/// This one generator is shared by both seed Randomize buttons.
		/// </summary>
		private Random m_randomSeed = new Random();

		/// <summary>
		/// The Preview button sets this flag so that the completion handler returns focus to that
		/// button. F5 and control edits leave it false.
		/// </summary>
		private bool m_nDoBuildWithPreviewButton;

		/// <summary>
		/// This guard is set while code writes control values or applies a group of changes. Change
		/// handlers that see it return at once, so a single user action triggers one model update
		/// and one rebuild, not a cascade.
		/// </summary>
		private bool m_nDoBlockEvents;

		private Editor.Viewport.xUCViewportControl m_cViewportControl;

		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		/// <summary>
		/// This is true from RunWorkerAsync until the completion handler runs. While it is set,
		/// BuildNoisemap records a pending request instead of starting the worker again.
		/// </summary>
		private bool m_nIsBackgroundWorkerBusy;

		/// <summary>
		/// Any number of rebuild requests made during a build collapse into this single flag. It
		/// causes one more build with the newest local settings once the current build completes.
		/// </summary>
		private bool m_nIsBackgroundWorkerRunPending;

		private IContainer components = null;

		private LabelControl labelControlGeneratorShape;

		private WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;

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

		private ComboBoxEdit comboBoxEditGeneratorPresets;

		private LabelControl labelControlGeneratorPresets;

		private GroupControl groupControlStatistics;

		private LabelControl labelControlStatisticsHigh;

		private LabelControl labelControlStatisticsRangeValue;

		private LabelControl labelControlStatisticsLowValue;

		private LabelControl labelControlStatisticsHighValue;

		private LabelControl labelControlStatisticsLow;

		private LabelControl labelControlStatisticsRange;

		private GroupControl groupControlHeightfield;

		private TrackBarControl trackBarControlHeightfieldOutputOffset;

		private TrackBarControl trackBarControlHeightfieldOutputGain;

		private TrackBarControl trackBarControlHeightfieldDisplacement;

		private TrackBarControl trackBarControlHeightfieldNoisefieldLayout;

		private SpinEdit spinEditHeightfieldOutputOffset;

		private SpinEdit spinEditHeightfieldOutputGain;

		private LabelControl labelControlHeightfieldNoisefieldLayout;

		private SpinEdit spinEditHeightfieldDisplacement;

		private SpinEdit spinEditHeightfieldNoisefieldLayout;

		private LabelControl labelControlHeightfieldOutputGain;

		private LabelControl labelControlHeightfieldDisplacement;

		private LabelControl labelControlHeightfieldOutputOffset;

		private GroupControl groupControlSize;

		private TrackBarControl trackBarControlSize;

		private LabelControl labelControlSizeBoulder;

		private SpinEdit spinEditSize;

		private LabelControl labelControlSizeHill;

		private LabelControl labelControlSizeContinent;

		private LabelControl labelControlSizeMountain;

		private GroupControl groupControlGenerator;

		private ComboBoxEdit comboBoxEditGeneratorType;

		private LabelControl labelControlGeneratorNoisefieldOffsetXY;

		private LabelControl labelControlGeneratorNoisefieldOffsetX;

		private SpinEdit spinEditGeneratorSeed;

		private LabelControl labelControlGeneratorNoisefieldOffsetY;

		private SpinEdit spinEditGeneratorNoisefieldOffsetY;

		private LabelControl labelControlGeneratorSeed;

		private SpinEdit spinEditGeneratorNoisefieldOffsetX;

		private SimpleButton simpleButtonGeneratorNoisefieldOffsetXYZero;

		private CheckEdit checkEditGeneratorNoisefieldOffsetXY10;

		private LabelControl labelControlGeneratorType;

		private SimpleButton simpleButtonGeneratorRandomSeed;

		private ComboBoxEdit comboBoxEditGeneratorShape;

		private GroupControl groupControlWarp;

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

		/// <summary>
		/// InitializeComponent must run first, because InitializeFormContent configures the
		/// controls that it creates.
		/// </summary>
		public xformNoisemapVoronoi()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		/// <summary>
		/// Configures images, tooltips, list items and numeric ranges, and wires up the background
		/// worker, all before any datamap exists.
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			// Setting items, limits and the x10 checkbox can raise change events. The flag makes
			// those handlers return before they try to build with no source device yet.
			m_nDoBlockEvents = true;
			ResetTitle();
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
			ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorPresets);
			// The combo receives the names in EPreset order, so SelectedIndex can be cast straight
			// back to the enum.
			comboBoxEditGeneratorPresets.Properties.Items.AddRange(PresetList);
			SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetX);
			SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetX);
			// Offsets may be negative. With the increment of 1 or 10 set below, one spin step
			// moves the noise field by that many units.
			SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetX, -999999m, 999999m);
			SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetY);
			SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetY);
			SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetY, -999999m, 999999m);
			SpinEditx.FiringModeDefault(spinEditGeneratorSeed);
			SpinEditx.MaskNumericDecimal(spinEditGeneratorSeed);
			// The upper limit equals int.MaxValue, so the (int) casts of this spin's Value in the
			// handlers cannot overflow.
			SpinEditx.MinimumMaximum(spinEditGeneratorSeed, 0m, 2147483647m);
			ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorType);
			// The handlers cast the combo index to EVoronoiType, and SetControlsToProperties casts
			// the enum back to an index. The list order must therefore follow the enum order.
			comboBoxEditGeneratorType.Properties.Items.AddRange(Voronoi.VoronoiTypeList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorShape);
			// The shape index is cast to EVoronoiDistanceMethod in the same way, so this list must
			// follow that enum's order.
			comboBoxEditGeneratorShape.Properties.Items.AddRange(Voronoi.VoronoiDistanceMethodList);
			// Each track bar and its paired spin edit get the same range, here 5 to 10000. Copying
			// a value from one to the other therefore stays inside the other's limits.
			TrackBarControlx.MinimumMaximum(trackBarControlSize, 5, 10000);
			TrackBarControlx.LargeChange(trackBarControlSize);
			TrackBarControlx.TickFrequency(trackBarControlSize);
			SpinEditx.FiringModeDefault(spinEditSize);
			SpinEditx.MaskNumericDecimal(spinEditSize);
			SpinEditx.MinimumMaximum(spinEditSize, 5m, 10000m);
			TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldNoisefieldLayout, 0, 1000);
			TrackBarControlx.LargeChange(trackBarControlHeightfieldNoisefieldLayout);
			TrackBarControlx.TickFrequency(trackBarControlHeightfieldNoisefieldLayout);
			SpinEditx.FiringModeDefault(spinEditHeightfieldNoisefieldLayout);
			SpinEditx.MaskNumericDecimal(spinEditHeightfieldNoisefieldLayout);
			SpinEditx.MinimumMaximum(spinEditHeightfieldNoisefieldLayout, 0m, 1000m);
			TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDisplacement, 0, 200);
			TrackBarControlx.LargeChange(trackBarControlHeightfieldDisplacement);
			TrackBarControlx.TickFrequency(trackBarControlHeightfieldDisplacement);
			SpinEditx.FiringModeDefault(spinEditHeightfieldDisplacement);
			SpinEditx.MaskNumericDecimal(spinEditHeightfieldDisplacement);
			SpinEditx.MinimumMaximum(spinEditHeightfieldDisplacement, 0m, 200m);
			TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputGain, 1, 300);
			TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputGain);
			TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputGain);
			SpinEditx.FiringModeDefault(spinEditHeightfieldOutputGain);
			SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputGain);
			SpinEditx.MinimumMaximum(spinEditHeightfieldOutputGain, 1m, 300m);
			TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputOffset, 0, 1000);
			TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputOffset);
			TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputOffset);
			SpinEditx.FiringModeDefault(spinEditHeightfieldOutputOffset);
			SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputOffset);
			SpinEditx.MinimumMaximum(spinEditHeightfieldOutputOffset, 0m, 1000m);
			SpinEditx.FiringModeDefault(spinEditWarpSeed);
			SpinEditx.MaskNumericDecimal(spinEditWarpSeed);
			SpinEditx.MinimumMaximum(spinEditWarpSeed, 0m, 2147483647m);
			ComboBoxEditx.DisableTextEditor(comboBoxEditWarpInterpolateType);
			// The interpolation index is cast to EInterpolationType, so this list must follow that
			// enum's order.
			comboBoxEditWarpInterpolateType.Properties.Items.AddRange(Warp.InterpolationTypeList);
			TrackBarControlx.MinimumMaximum(trackBarControlWarpFrequency, 1, 2000);
			TrackBarControlx.LargeChange(trackBarControlWarpFrequency);
			TrackBarControlx.TickFrequency(trackBarControlWarpFrequency);
			SpinEditx.FiringModeDefault(spinEditWarpFrequency);
			SpinEditx.MaskNumericDecimal(spinEditWarpFrequency);
			SpinEditx.MinimumMaximum(spinEditWarpFrequency, 1m, 2000m);
			TrackBarControlx.MinimumMaximum(trackBarControlWarpGain, 1, 100);
			TrackBarControlx.LargeChange(trackBarControlWarpGain);
			TrackBarControlx.TickFrequency(trackBarControlWarpGain);
			SpinEditx.FiringModeDefault(spinEditWarpGain);
			SpinEditx.MaskNumericDecimal(spinEditWarpGain);
			SpinEditx.MinimumMaximum(spinEditWarpGain, 1m, 100m);
			// The x10 state starts from the saved preference. SetNoisefieldOffsetXYIncrement is
			// called directly because the CheckedChanged handler is blocked at this point.
			checkEditGeneratorNoisefieldOffsetXY10.Checked = Preferences.NoisemapOffsetXYx10;
			SetNoisefieldOffsetXYIncrement();
			m_nIsBackgroundWorkerBusy = false;
			// The handlers are attached once here. The worker has progress reporting on and
			// cancellation off, so each build runs to its end, and newer requests wait on
			// m_nIsBackgroundWorkerRunPending.
			m_backgroundWorker.DoWork += backgroundWorker_DoWork;
			m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
			m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			m_backgroundWorker.WorkerReportsProgress = true;
			m_backgroundWorker.WorkerSupportsCancellation = false;
			// Events are unblocked only after every control has its final limits.
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// This write-only property must be set before the form loads. Load checks it and closes
		/// the form when it is null or its datamap is empty.
		/// </summary>
		public VoronoiDevice dlgDeviceGeneratorNoisemapVoronoi
		{
			set
			{
				m_cDeviceGeneratorNoisemapSource = value;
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

		/// <summary>
		/// Load checks the source, binds the preview to the source datamap, copies the source into
		/// the local device and shows its values. The first build happens later, in Shown.
		/// </summary>
		private void xformNoisemapVoronoi_Load(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// With no source device the dialog closes without building. The caller then sees
			// whatever DialogResult Close leaves, never OK.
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
			// The preview is bound to the source datamap. Builds write into the panel's
			// DatamapModified, and the completion handler reads its size and statistics.
			xucPreviewOpenGLMain.Initialize(m_cDeviceGeneratorNoisemapSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cDeviceGeneratorNoisemapSource.SIMDCount, m_cDeviceGeneratorNoisemapSource.ThreadCount);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(WinForms.Preview.PreviewOpenGLPanel.EPanelMode.ModifiedOnly, WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, m_cDeviceGeneratorNoisemapSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Colorset.EName.Earth, true);
			// ResetForm fills the local device from the source before SetControlsToProperties
			// pushes it into the controls. Reversing these two calls would show stale values.
			ResetForm();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void xformNoisemapVoronoi_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
			// The first build starts here rather than in Load, so the form is already on screen
			// while the worker runs.
			BuildNoisemap();
		}

		private void xformNoisemapVoronoi_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The worker is disposed when the form closes. Closing is disabled while a build runs,
			// through SetInterfaceForBuild.
			m_backgroundWorker.Dispose();
		}

		private void xformNoisemapVoronoi_KeyDown(object sender, KeyEventArgs e)
		{
			// F5 rebuilds like the Preview button but leaves m_nDoBuildWithPreviewButton false, so
			// focus is not moved afterwards.
			if (e.KeyCode == Keys.F5)
			{
				BuildNoisemap();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Blocking events first stops any change handler from firing and starting a build while
		/// the dialog is committing.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Every control is read back into the local device before the copy, so the source
			// receives exactly what the controls show.
			GetPropertiesFromControls();
			m_cDeviceGeneratorNoisemapSource.Copy(m_cDeviceGeneratorNoisemapLocal);
			// The colour set chosen in the preview is copied as well, so presets that select a
			// colour set carry it into the caller's device.
			m_cDeviceGeneratorNoisemapSource.Colorset.Copy(xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void simpleButtonPreview_Click(object sender, EventArgs e)
		{
			// The flag is cleared in the completion handler once focus has been returned to this
			// button.
			m_nDoBuildWithPreviewButton = true;
			BuildNoisemap();
		}

		/// <summary>
		/// The local device is randomised, its values shown and a build started. The preset
		/// selection and file title are then cleared, because the values no longer match either.
		/// </summary>
		private void toolStripButtonNoisemapRandom_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.RandomizeProperties();
			SetControlsToProperties();
			BuildNoisemap();
			SetUIToNoPresetOrFile();
			m_nDoBlockEvents = false;
		}

		private void toolStripButtonNoisemapHold_Click(object sender, EventArgs e)
		{
			// The hold buffer receives a copy of the current settings, and the Swap button shows
			// the image that the device gives for that buffer.
			m_cDeviceGeneratorNoisemapLocal.CopyToHold();
			toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
		}

		private void toolStripButtonNoisemapSwap_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Swapping exchanges the current and held settings. The button image is refreshed
			// because the hold buffer now holds the previous current settings.
			m_cDeviceGeneratorNoisemapLocal.SwapWithHold();
			toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
			SetControlsToProperties();
			BuildNoisemap();
			SetUIToNoPresetOrFile();
			m_nDoBlockEvents = false;
		}

		private void toolStripButtonNoisemapOpen_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Controls, build and title change only when the load reports success. A cancelled or
			// failed open leaves everything as it was.
			if (m_cDeviceGeneratorNoisemapLocal.LoadFile())
			{
				SetControlsToProperties();
				BuildNoisemap();
				SetUIToFile();
			}
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// When the save succeeds, the title shows the saved file name and the preset selection is
		/// cleared.
		/// </summary>
		private void toolStripButtonNoisemapSave_Click(object sender, EventArgs e)
		{
			if (m_cDeviceGeneratorNoisemapLocal.SaveFile())
			{
				SetUIToFile();
			}
			ErrorManager.ShowErrorMsgbox();
		}

		private void toolStripButtonNoisemapCopy_Click(object sender, EventArgs e)
		{
			m_cDeviceGeneratorNoisemapLocal.ToClipboard();
		}

		private void toolStripButtonNoisemapPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Pasted settings replace the local device. The UI then treats the result as neither a
			// preset nor a file.
			m_cDeviceGeneratorNoisemapLocal.FromClipboard();
			SetControlsToProperties();
			BuildNoisemap();
			SetUIToNoPresetOrFile();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Reset discards all edits by copying the source device back into the local device and
		/// rebuilding.
		/// </summary>
		private void toolStripButtonNoisemapReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			ResetForm();
			SetControlsToProperties();
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void toolStripButtonNoisemapDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			ResetTitle();
			// Selecting index 0 while events are blocked only updates the combo. SelectDefault is
			// then called directly, so the preset handler does not run as well.
			comboBoxEditGeneratorPresets.SelectedIndex = 0;
			SelectDefault();
			SetControlsToProperties();
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Presets rewrite the whole local device through SetProperties, choose a colour set for
		/// the preview and then rebuild once.
		/// </summary>
		private void comboBoxEditGeneratorPresets_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Programmatic selection changes, such as setting index -1 in SetUIToNoPresetOrFile or
			// index 0 in the Default button, end here.
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			// An index with no matching case, such as -1, changes no properties, but the controls
			// are still refreshed and a build still starts.
			switch ((EPreset)comboBoxEditGeneratorPresets.SelectedIndex)
			{
			case EPreset.Default:
				SelectDefault();
				break;
			case EPreset.Basic:
				// The arguments are positional, and their meaning is fixed by the parameter order
				// of SetProperties. When adding a preset, copy an existing call and change values
				// by position.
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.First, EVoronoiDistanceMethod.DM1Length, 600, 0, 0, 55, 506, false, 0, EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Grayscale);
				break;
			case EPreset.BigDunes:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.First, EVoronoiDistanceMethod.DM1Length, 800, 19, 0, 52, 500, false, 0, EInterpolationType.Quintic, 0, 0);
				// Desert-style presets pass nIsAutoRange false to the preview colour set. Every
				// other call relies on the default of true.
				SelectColorset(Colorset.EName.Desert, nIsAutoRange: false);
				break;
			case EPreset.CartoonCanyons:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.Difference21, EVoronoiDistanceMethod.DM5Minkowski4, 400, 120, 0, 56, 507, false, 0, EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.CanyonRiver);
				break;
			case EPreset.DistortionDunes:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.Difference21, EVoronoiDistanceMethod.DM5Minkowski4, 500, 0, 0, 47, 485, false, 0, EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Desert, nIsAutoRange: false);
				break;
			case EPreset.Hive:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.First, EVoronoiDistanceMethod.DM1Length, 1000, 0, 100, 100, 624, false, 0, EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.WoodlandLake);
				break;
			case EPreset.Ice:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.First, EVoronoiDistanceMethod.DM5Minkowski4, 600, 0, 200, 54, 494, false, 0, EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Arctic);
				break;
			case EPreset.RealDunes:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.First, EVoronoiDistanceMethod.DM1Length, 300, 0, 0, 100, 535, true, 0, EInterpolationType.Quintic, 1000, 50);
				SelectColorset(Colorset.EName.Desert, nIsAutoRange: false);
				break;
			case EPreset.SmallDunes:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.First, EVoronoiDistanceMethod.DM1Length, 4000, 0, 0, 10, 500, false, 0, EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Desert, nIsAutoRange: false);
				break;
			case EPreset.TronCircuit:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.Fourth, EVoronoiDistanceMethod.DM3Chebychev, 500, 0, 100, 25, 500, false, 0, EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Arctic);
				break;
			case EPreset.Tutankhamun:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.First, EVoronoiDistanceMethod.DM2Manhattan, 400, 250, 0, 49, 492, false, 0, EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.DesertOasis, nIsAutoRange: false);
				break;
			case EPreset.WeirdWorld:
				m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, EVoronoiType.Difference41, EVoronoiDistanceMethod.DM5Minkowski4, 400, 0, 100, 90, 600, false, 0, EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.SandstoneWater);
				break;
			}
			// The controls are updated after the switch while events are still blocked, so these
			// writes do not start extra builds.
			SetControlsToProperties();
			BuildNoisemap();
			// The title is reset after the build. This also clears the local device's file path,
			// because a preset is not a file.
			ResetTitle();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Each single-value handler follows the same pattern. It returns when blocked, otherwise
		/// it blocks, writes the control value into the local device, rebuilds and unblocks.
		/// </summary>
		private void spinEditGeneratorNoisefieldOffsetX_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// The (int) cast of a decimal truncates toward zero, so a typed value of 12.7
				// would be stored as 12.
				m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditGeneratorNoisefieldOffsetY_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Only the spin step size changes here. The offsets themselves stay as they are, and no
		/// build starts.
		/// </summary>
		private void checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				SetNoisefieldOffsetXYIncrement();
			}
		}

		private void simpleButtonGeneratorNoisefieldOffsetXYZero_Click(object sender, EventArgs e)
		{
			// Both spin edits are zeroed while blocked, so their handlers do not each start a
			// build. The model is then zeroed directly and one build runs.
			m_nDoBlockEvents = true;
			spinEditGeneratorNoisefieldOffsetX.Value = 0m;
			spinEditGeneratorNoisefieldOffsetY.Value = 0m;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = 0;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = 0;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditGeneratorSeed_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void simpleButtonGeneratorRandomSeed_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Random.Next() returns a value from 0 up to int.MaxValue - 1, which always lies
			// inside the seed spin's range. The spin can therefore take the value without
			// clamping.
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = m_randomSeed.Next();
			// The spin is set after the model and while blocked, so its ValueChanged handler
			// returns without building a second time.
			spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void comboBoxEditGeneratorType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				// The type index goes straight into the model. SetStateShape then enables or
				// disables the shape combo according to the new type.
				m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.VoronoiType = (EVoronoiType)comboBoxEditGeneratorType.SelectedIndex;
				BuildNoisemap();
				SetStateShape();
			}
		}

		private void comboBoxEditGeneratorShape_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DistanceMethod = (EVoronoiDistanceMethod)comboBoxEditGeneratorShape.SelectedIndex;
				BuildNoisemap();
			}
		}

		/// <summary>
		/// Each track bar and spin edit pair mirrors the other. For example, dragging size to 800
		/// sets the model to 800 and the spin to 800, and the spin's handler returns because of the
		/// flag, so exactly one build runs.
		/// </summary>
		private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = trackBarControlSize.Value;
				spinEditSize.Value = trackBarControlSize.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// This is the mirror of the track bar handler. A value typed into the spin is truncated to
		/// int, stored, and copied onto the track bar.
		/// </summary>
		private void spinEditSize_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;
				trackBarControlSize.Value = (int)spinEditSize.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlHeightfieldNoisefieldLayout_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = trackBarControlHeightfieldNoisefieldLayout.Value;
				spinEditHeightfieldNoisefieldLayout.Value = trackBarControlHeightfieldNoisefieldLayout.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditHeightfieldNoisefieldLayout_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
				trackBarControlHeightfieldNoisefieldLayout.Value = (int)spinEditHeightfieldNoisefieldLayout.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlHeightfieldDisplacement_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Displacement = trackBarControlHeightfieldDisplacement.Value;
				spinEditHeightfieldDisplacement.Value = trackBarControlHeightfieldDisplacement.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditHeightfieldDisplacement_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Displacement = (int)spinEditHeightfieldDisplacement.Value;
				trackBarControlHeightfieldDisplacement.Value = (int)spinEditHeightfieldDisplacement.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlHeightfieldOutputGain_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = trackBarControlHeightfieldOutputGain.Value;
				spinEditHeightfieldOutputGain.Value = trackBarControlHeightfieldOutputGain.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditHeightfieldOutputGain_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)spinEditHeightfieldOutputGain.Value;
				trackBarControlHeightfieldOutputGain.Value = (int)spinEditHeightfieldOutputGain.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlHeightfieldOutputOffset_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;
				spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditHeightfieldOutputOffset_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
				trackBarControlHeightfieldOutputOffset.Value = (int)spinEditHeightfieldOutputOffset.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Toggling warp only flips the model flag. The warp seed, interpolation, frequency and
		/// gain controls stay enabled either way.
		/// </summary>
		private void checkEditWarpEnable_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditWarpSeed_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)spinEditWarpSeed.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Works like the generator seed Randomize button, but writes the warp seed. Both buttons
		/// draw from the same m_randomSeed.
		/// </summary>
		private void simpleButtonWarpSeedRandom_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = m_randomSeed.Next();
			spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void comboBoxEditWarpInterpolateType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (EInterpolationType)comboBoxEditWarpInterpolateType.SelectedIndex;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlWarpFrequency_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = trackBarControlWarpFrequency.Value;
				spinEditWarpFrequency.Value = trackBarControlWarpFrequency.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditWarpFrequency_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)spinEditWarpFrequency.Value;
				trackBarControlWarpFrequency.Value = (int)spinEditWarpFrequency.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlWarpGain_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = trackBarControlWarpGain.Value;
				spinEditWarpGain.Value = trackBarControlWarpGain.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditWarpGain_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)spinEditWarpGain.Value;
				trackBarControlWarpGain.Value = (int)spinEditWarpGain.Value;
				BuildNoisemap();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Each HelpRequested handler shows a popup next to the mouse pointer with that control's
		/// help text from Resources. Paired track bars and spin edits share one text.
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

		private void comboBoxEditGeneratorPresets_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditGeneratorPresets, Resources.zFormGeneratorNoisemap_ContextHelp_Preset, Cursor.Position);
		}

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

		private void trackBarControlSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
		}

		private void spinEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
		}

		private void trackBarControlHeightfieldNoisefieldLayout_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlHeightfieldNoisefieldLayout, Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
		}

		private void spinEditHeightfieldNoisefieldLayout_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightfieldNoisefieldLayout, Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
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

		private void comboBoxEditGeneratorType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditGeneratorType, Resources.zFormGeneratorNoisemapVoronoi_ContextHelp_Type, Cursor.Position);
		}

		private void comboBoxEditGeneratorShape_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditGeneratorShape, Resources.zFormGeneratorNoisemapVoronoi_ContextHelp_Shape, Cursor.Position);
		}

		private void trackBarControlHeightfieldDisplacement_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlHeightfieldDisplacement, Resources.zFormGeneratorNoisemapVoronoi_ContextHelp_Displacement, Cursor.Position);
		}

		private void spinEditHeightfieldDisplacement_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightfieldDisplacement, Resources.zFormGeneratorNoisemapVoronoi_ContextHelp_Displacement, Cursor.Position);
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
		/// Restores the plain dialog title and clears the local device's file path. Later
		/// file-related UI then no longer refers to a previously opened or saved file.
		/// </summary>
		private void ResetTitle()
		{
			base.Text = Resources.zFormGeneratorNoisemapVoronoi_Title;
			m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
		}

		/// <summary>
		/// ResetTitle runs before the copy, so the title is reset first and then the local device
		/// takes all of the source device's settings.
		/// </summary>
		private void ResetForm()
		{
			ResetTitle();
			m_cDeviceGeneratorNoisemapLocal.Copy(m_cDeviceGeneratorNoisemapSource);
		}

		/// <summary>
		/// The local device returns to its built-in defaults, and the preview switches to the Earth
		/// colour set with auto range.
		/// </summary>
		private void SelectDefault()
		{
			m_cDeviceGeneratorNoisemapLocal.Default();
			SelectColorset(Colorset.EName.Earth);
		}

		/// <summary>
		/// Passing false disables OK, Cancel, Preview and the window close button, so the dialog
		/// cannot close or commit mid-build. The progress bar is reset to 0 in both cases.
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
		/// Builds the preview on the worker thread. If a build is already running, the request is
		/// queued as one pending rebuild.
		/// </summary>
		private void BuildNoisemap()
		{
			// When the preview panel is not valid, the request is dropped completely, and no
			// pending build is recorded either.
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
			{
				if (!m_nIsBackgroundWorkerBusy)
				{
					SetInterfaceForBuild(nEnabled: false);
					xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
					xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
					// The render copy is taken on the UI thread before the worker starts. Later
					// edits to the local device therefore cannot change the data that the running
					// build reads.
					m_cDeviceGeneratorNoisemapRender.Copy(m_cDeviceGeneratorNoisemapLocal);
					m_nIsBackgroundWorkerBusy = true;
					m_backgroundWorker.RunWorkerAsync();
				}
				else
				{
					// Several requests during one build only set this flag once, so at most one
					// extra build follows, and it uses the settings current at that time.
					m_nIsBackgroundWorkerRunPending = true;
				}
			}
		}

		/// <summary>
		/// Presets call this, and so does SelectDefault. The chosen colour set lives in the preview
		/// panel, and OK copies it into the source device.
		/// </summary>
		private void SelectColorset(Colorset.EName eName, bool nIsAutoRange = true)
		{
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(eName, nIsAutoRange);
		}

		/// <summary>
		/// Each assignment here can raise a change handler, so every caller sets m_nDoBlockEvents
		/// first. Without the flag, one refresh would start about twenty builds.
		/// </summary>
		private void SetControlsToProperties()
		{
			spinEditGeneratorNoisefieldOffsetX.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX;
			spinEditGeneratorNoisefieldOffsetY.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY;
			spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
			comboBoxEditGeneratorType.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.VoronoiType;
			comboBoxEditGeneratorShape.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DistanceMethod;
			trackBarControlSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
			spinEditSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
			trackBarControlHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
			spinEditHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
			trackBarControlHeightfieldDisplacement.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Displacement;
			spinEditHeightfieldDisplacement.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Displacement;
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
			// The shape combo's enabled state follows the voronoi type just loaded.
			SetStateShape();
		}

		/// <summary>
		/// Reads every control back into the local device, using the spin edit, not the track bar,
		/// for each paired value. The (int) casts truncate any decimal part.
		/// </summary>
		private void GetPropertiesFromControls()
		{
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.VoronoiType = (EVoronoiType)comboBoxEditGeneratorType.SelectedIndex;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DistanceMethod = (EVoronoiDistanceMethod)comboBoxEditGeneratorShape.SelectedIndex;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Displacement = (int)spinEditHeightfieldDisplacement.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)spinEditHeightfieldOutputGain.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)spinEditWarpSeed.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (EInterpolationType)comboBoxEditWarpInterpolateType.SelectedIndex;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)spinEditWarpFrequency.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)spinEditWarpGain.Value;
		}

		/// <summary>
		/// An unchecked box gives a step of 1 per click and a checked box gives 10, so ten clicks
		/// with x10 move an offset by 100.
		/// </summary>
		private void SetNoisefieldOffsetXYIncrement()
		{
			if (!checkEditGeneratorNoisefieldOffsetXY10.Checked)
			{
				spinEditGeneratorNoisefieldOffsetX.Properties.Increment = 1m;
				spinEditGeneratorNoisefieldOffsetY.Properties.Increment = 1m;
			}
			else
			{
				spinEditGeneratorNoisefieldOffsetX.Properties.Increment = 10m;
				spinEditGeneratorNoisefieldOffsetY.Properties.Increment = 10m;
			}
		}

		/// <summary>
		/// The result is then neither a preset nor a file. The title and file path reset, and index
		/// -1 empties the presets combo.
		/// </summary>
		private void SetUIToNoPresetOrFile()
		{
			ResetTitle();
			comboBoxEditGeneratorPresets.SelectedIndex = -1;
		}

		/// <summary>
		/// The title becomes the base title joined with the local device's file name. The preset
		/// selection is cleared because the values came from a file.
		/// </summary>
		private void SetUIToFile()
		{
			Text = Stringx.JoinWithDash(Resources.zFormGeneratorNoisemapVoronoi_Title, m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);
			comboBoxEditGeneratorPresets.SelectedIndex = -1;
		}

		/// <summary>
		/// The six flat voronoi types disable the shape combo, and every other type enables it. The
		/// combo keeps its last selected value while it is disabled.
		/// </summary>
		private void SetStateShape()
		{
			switch (m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.VoronoiType)
			{
			case EVoronoiType.Flat1:
			case EVoronoiType.Flat2:
			case EVoronoiType.Flat3:
			case EVoronoiType.Flat4:
			case EVoronoiType.Flat5:
			case EVoronoiType.Flat6:
				comboBoxEditGeneratorShape.Enabled = false;
				break;
			default:
				comboBoxEditGeneratorShape.Enabled = true;
				break;
			}
		}

		/// <summary>
		/// Runs on the worker thread. The render device fills the preview's modified datamap and
		/// reports progress through the worker passed in.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			m_cDeviceGeneratorNoisemapRender.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
			// A true result is what the completion handler checks before refreshing the 3D view.
			e.Result = true;
		}

		/// <summary>
		/// BackgroundWorker raises this on the UI thread, so the progress bar can be set directly.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBarControlBuild.Position = e.ProgressPercentage;
		}

		/// <summary>
		/// Runs on the UI thread after each build. It refreshes the view, times and statistics,
		/// restores the controls, and starts any queued rebuild.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The cast is read only when DoWork finished normally. If DoWork threw, reading
			// e.Result would throw here instead.
			if (e.Error == null && (bool)e.Result)
			{
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}
			// Controls are re-enabled even when the worker threw, so the dialog never stays
			// locked.
			SetInterfaceForBuild(nEnabled: true);
			int executeTime = m_cDeviceGeneratorNoisemapRender.ExecuteTime;
			// The estimate is computed from the source datamap size, the preview datamap size and
			// the measured time of the render device, which is the device that actually ran.
			int estimatedTime = DateTimex.EstimatedMilliseconds(m_cDeviceGeneratorNoisemapSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, executeTime);
			xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(estimatedTime);
			// The clipping flag comes from the render device, because it ran this build, while the
			// local device may already hold newer edits.
			xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;
			xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
			// High, low and range are read from the freshly built preview datamap.
			labelControlStatisticsHighValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High.ToString();
			labelControlStatisticsLowValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low.ToString();
			labelControlStatisticsRangeValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range.ToString();
			if (m_nDoBuildWithPreviewButton)
			{
				m_nDoBuildWithPreviewButton = false;
				simpleButtonPreview.Focus();
			}
			// The busy flag must be cleared before the pending check, otherwise the BuildNoisemap
			// call below would only set the pending flag again and no build would start.
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending)
			{
				m_nIsBackgroundWorkerRunPending = false;
				BuildNoisemap();
			}
		}

		/// <summary>
		/// Disposes the designer components container when disposing is true. The worker is
		/// disposed separately in FormClosed.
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
		/// Builds the layout and attaches every Click, ValueChanged, SelectedIndexChanged,
		/// CheckedChanged and HelpRequested handler used above, along with the form's Load, Shown,
		/// KeyDown and FormClosed handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xformNoisemapVoronoi));
			toolStripNoisemap = new System.Windows.Forms.ToolStrip();
			toolStripButtonNoisemapRandom = new System.Windows.Forms.ToolStripButton();
			toolStripNoisemapSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButtonNoisemapHold = new System.Windows.Forms.ToolStripButton();
			toolStripButtonNoisemapSwap = new System.Windows.Forms.ToolStripButton();
			toolStripNoisemapSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButtonNoisemapOpen = new System.Windows.Forms.ToolStripButton();
			toolStripButtonNoisemapSave = new System.Windows.Forms.ToolStripButton();
			toolStripNoisemapSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButtonNoisemapCopy = new System.Windows.Forms.ToolStripButton();
			toolStripButtonNoisemapPaste = new System.Windows.Forms.ToolStripButton();
			toolStripNoisemapSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButtonNoisemapReset = new System.Windows.Forms.ToolStripButton();
			toolStripButtonNoisemapDefault = new System.Windows.Forms.ToolStripButton();
			labelControlGeneratorShape = new DevExpress.XtraEditors.LabelControl();
			xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			groupControlNoisemap = new DevExpress.XtraEditors.GroupControl();
			comboBoxEditGeneratorPresets = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControlGeneratorPresets = new DevExpress.XtraEditors.LabelControl();
			groupControlStatistics = new DevExpress.XtraEditors.GroupControl();
			labelControlStatisticsHigh = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsRangeValue = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsLowValue = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsHighValue = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsLow = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsRange = new DevExpress.XtraEditors.LabelControl();
			groupControlHeightfield = new DevExpress.XtraEditors.GroupControl();
			trackBarControlHeightfieldOutputOffset = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlHeightfieldOutputGain = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlHeightfieldDisplacement = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.TrackBarControl();
			spinEditHeightfieldOutputOffset = new DevExpress.XtraEditors.SpinEdit();
			spinEditHeightfieldOutputGain = new DevExpress.XtraEditors.SpinEdit();
			labelControlHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.LabelControl();
			spinEditHeightfieldDisplacement = new DevExpress.XtraEditors.SpinEdit();
			spinEditHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.SpinEdit();
			labelControlHeightfieldOutputGain = new DevExpress.XtraEditors.LabelControl();
			labelControlHeightfieldDisplacement = new DevExpress.XtraEditors.LabelControl();
			labelControlHeightfieldOutputOffset = new DevExpress.XtraEditors.LabelControl();
			groupControlSize = new DevExpress.XtraEditors.GroupControl();
			trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
			labelControlSizeBoulder = new DevExpress.XtraEditors.LabelControl();
			spinEditSize = new DevExpress.XtraEditors.SpinEdit();
			labelControlSizeHill = new DevExpress.XtraEditors.LabelControl();
			labelControlSizeContinent = new DevExpress.XtraEditors.LabelControl();
			labelControlSizeMountain = new DevExpress.XtraEditors.LabelControl();
			groupControlGenerator = new DevExpress.XtraEditors.GroupControl();
			comboBoxEditGeneratorShape = new DevExpress.XtraEditors.ComboBoxEdit();
			comboBoxEditGeneratorType = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControlGeneratorNoisefieldOffsetXY = new DevExpress.XtraEditors.LabelControl();
			labelControlGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.LabelControl();
			spinEditGeneratorSeed = new DevExpress.XtraEditors.SpinEdit();
			labelControlGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.LabelControl();
			spinEditGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.SpinEdit();
			labelControlGeneratorSeed = new DevExpress.XtraEditors.LabelControl();
			spinEditGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.SpinEdit();
			simpleButtonGeneratorNoisefieldOffsetXYZero = new DevExpress.XtraEditors.SimpleButton();
			checkEditGeneratorNoisefieldOffsetXY10 = new DevExpress.XtraEditors.CheckEdit();
			labelControlGeneratorType = new DevExpress.XtraEditors.LabelControl();
			simpleButtonGeneratorRandomSeed = new DevExpress.XtraEditors.SimpleButton();
			groupControlWarp = new DevExpress.XtraEditors.GroupControl();
			comboBoxEditWarpInterpolateType = new DevExpress.XtraEditors.ComboBoxEdit();
			simpleButtonWarpSeedRandom = new DevExpress.XtraEditors.SimpleButton();
			labelControlWarpInterpolationType = new DevExpress.XtraEditors.LabelControl();
			spinEditWarpSeed = new DevExpress.XtraEditors.SpinEdit();
			labelControlWarpSeed = new DevExpress.XtraEditors.LabelControl();
			checkEditWarpEnable = new DevExpress.XtraEditors.CheckEdit();
			spinEditWarpFrequency = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlWarpFrequency = new DevExpress.XtraEditors.TrackBarControl();
			labelControlWarpFrequency = new DevExpress.XtraEditors.LabelControl();
			trackBarControlWarpGain = new DevExpress.XtraEditors.TrackBarControl();
			spinEditWarpGain = new DevExpress.XtraEditors.SpinEdit();
			labelControlWarpGain = new DevExpress.XtraEditors.LabelControl();
			toolStripNoisemap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlNoisemap).BeginInit();
			groupControlNoisemap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorPresets.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlStatistics).BeginInit();
			groupControlStatistics.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupControlHeightfield).BeginInit();
			groupControlHeightfield.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputOffset.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputOffset).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputGain.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputGain).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDisplacement.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDisplacement).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldOutputOffset.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldOutputGain.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldDisplacement.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldNoisefieldLayout.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlSize).BeginInit();
			groupControlSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditSize.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlGenerator).BeginInit();
			groupControlGenerator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorShape.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorType.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorSeed.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorNoisefieldOffsetY.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorNoisefieldOffsetX.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditGeneratorNoisefieldOffsetXY10.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlWarp).BeginInit();
			groupControlWarp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxEditWarpInterpolateType.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpSeed.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditWarpEnable.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpFrequency.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpFrequency.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpFrequency).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpGain.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpGain).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpGain.Properties).BeginInit();
			SuspendLayout();
			toolStripNoisemap.AutoSize = false;
			toolStripNoisemap.Dock = System.Windows.Forms.DockStyle.None;
			toolStripNoisemap.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			toolStripNoisemap.Items.AddRange(new System.Windows.Forms.ToolStripItem[13] { toolStripButtonNoisemapRandom, toolStripNoisemapSeparator1, toolStripButtonNoisemapHold, toolStripButtonNoisemapSwap, toolStripNoisemapSeparator2, toolStripButtonNoisemapOpen, toolStripButtonNoisemapSave, toolStripNoisemapSeparator3, toolStripButtonNoisemapCopy, toolStripButtonNoisemapPaste, toolStripNoisemapSeparator4, toolStripButtonNoisemapReset, toolStripButtonNoisemapDefault });
			toolStripNoisemap.Location = new System.Drawing.Point(11, 22);
			toolStripNoisemap.Margin = new System.Windows.Forms.Padding(9, 0, 0, 3);
			toolStripNoisemap.Name = "toolStripNoisemap";
			toolStripNoisemap.Size = new System.Drawing.Size(310, 25);
			toolStripNoisemap.TabIndex = 0;
			toolStripButtonNoisemapRandom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapRandom.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapRandom.Image");
			toolStripButtonNoisemapRandom.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapRandom.Name = "toolStripButtonNoisemapRandom";
			toolStripButtonNoisemapRandom.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapRandom.Click += new System.EventHandler(toolStripButtonNoisemapRandom_Click);
			toolStripNoisemapSeparator1.Name = "toolStripNoisemapSeparator1";
			toolStripNoisemapSeparator1.Size = new System.Drawing.Size(6, 25);
			toolStripButtonNoisemapHold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapHold.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapHold.Image");
			toolStripButtonNoisemapHold.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapHold.Name = "toolStripButtonNoisemapHold";
			toolStripButtonNoisemapHold.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapHold.Click += new System.EventHandler(toolStripButtonNoisemapHold_Click);
			toolStripButtonNoisemapSwap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapSwap.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapSwap.Image");
			toolStripButtonNoisemapSwap.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapSwap.Name = "toolStripButtonNoisemapSwap";
			toolStripButtonNoisemapSwap.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapSwap.Click += new System.EventHandler(toolStripButtonNoisemapSwap_Click);
			toolStripNoisemapSeparator2.Name = "toolStripNoisemapSeparator2";
			toolStripNoisemapSeparator2.Size = new System.Drawing.Size(6, 25);
			toolStripButtonNoisemapOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapOpen.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapOpen.Image");
			toolStripButtonNoisemapOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapOpen.Name = "toolStripButtonNoisemapOpen";
			toolStripButtonNoisemapOpen.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapOpen.Click += new System.EventHandler(toolStripButtonNoisemapOpen_Click);
			toolStripButtonNoisemapSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapSave.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapSave.Image");
			toolStripButtonNoisemapSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapSave.Name = "toolStripButtonNoisemapSave";
			toolStripButtonNoisemapSave.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapSave.Click += new System.EventHandler(toolStripButtonNoisemapSave_Click);
			toolStripNoisemapSeparator3.Name = "toolStripNoisemapSeparator3";
			toolStripNoisemapSeparator3.Size = new System.Drawing.Size(6, 25);
			toolStripButtonNoisemapCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapCopy.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapCopy.Image");
			toolStripButtonNoisemapCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapCopy.Name = "toolStripButtonNoisemapCopy";
			toolStripButtonNoisemapCopy.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapCopy.Click += new System.EventHandler(toolStripButtonNoisemapCopy_Click);
			toolStripButtonNoisemapPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapPaste.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapPaste.Image");
			toolStripButtonNoisemapPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapPaste.Name = "toolStripButtonNoisemapPaste";
			toolStripButtonNoisemapPaste.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapPaste.Click += new System.EventHandler(toolStripButtonNoisemapPaste_Click);
			toolStripNoisemapSeparator4.Name = "toolStripNoisemapSeparator4";
			toolStripNoisemapSeparator4.Size = new System.Drawing.Size(6, 25);
			toolStripButtonNoisemapReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapReset.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapReset.Image");
			toolStripButtonNoisemapReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapReset.Name = "toolStripButtonNoisemapReset";
			toolStripButtonNoisemapReset.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapReset.Click += new System.EventHandler(toolStripButtonNoisemapReset_Click);
			toolStripButtonNoisemapDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapDefault.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapDefault.Image");
			toolStripButtonNoisemapDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapDefault.Name = "toolStripButtonNoisemapDefault";
			toolStripButtonNoisemapDefault.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapDefault.Click += new System.EventHandler(toolStripButtonNoisemapDefault_Click);
			labelControlGeneratorShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlGeneratorShape.Location = new System.Drawing.Point(8, 109);
			labelControlGeneratorShape.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlGeneratorShape.Name = "labelControlGeneratorShape";
			labelControlGeneratorShape.Size = new System.Drawing.Size(65, 15);
			labelControlGeneratorShape.TabIndex = 12;
			labelControlGeneratorShape.Text = "Shape:";
			xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			xucPreviewOpenGLMain.TabIndex = 4;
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
			simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
			simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
			simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
			simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
			groupControlNoisemap.Controls.Add(toolStripNoisemap);
			groupControlNoisemap.Controls.Add(comboBoxEditGeneratorPresets);
			groupControlNoisemap.Controls.Add(labelControlGeneratorPresets);
			groupControlNoisemap.Location = new System.Drawing.Point(820, 18);
			groupControlNoisemap.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			groupControlNoisemap.Name = "groupControlNoisemap";
			groupControlNoisemap.Size = new System.Drawing.Size(451, 81);
			groupControlNoisemap.TabIndex = 5;
			groupControlNoisemap.Text = "Noisemap";
			comboBoxEditGeneratorPresets.Location = new System.Drawing.Point(79, 53);
			comboBoxEditGeneratorPresets.Name = "comboBoxEditGeneratorPresets";
			comboBoxEditGeneratorPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditGeneratorPresets.Size = new System.Drawing.Size(161, 20);
			comboBoxEditGeneratorPresets.TabIndex = 2;
			comboBoxEditGeneratorPresets.SelectedIndexChanged += new System.EventHandler(comboBoxEditGeneratorPresets_SelectedIndexChanged);
			comboBoxEditGeneratorPresets.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditGeneratorPresets_HelpRequested);
			labelControlGeneratorPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlGeneratorPresets.Location = new System.Drawing.Point(8, 55);
			labelControlGeneratorPresets.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlGeneratorPresets.Name = "labelControlGeneratorPresets";
			labelControlGeneratorPresets.Size = new System.Drawing.Size(65, 15);
			labelControlGeneratorPresets.TabIndex = 1;
			labelControlGeneratorPresets.Text = "Presets:";
			groupControlStatistics.Controls.Add(labelControlStatisticsHigh);
			groupControlStatistics.Controls.Add(labelControlStatisticsRangeValue);
			groupControlStatistics.Controls.Add(labelControlStatisticsLowValue);
			groupControlStatistics.Controls.Add(labelControlStatisticsHighValue);
			groupControlStatistics.Controls.Add(labelControlStatisticsLow);
			groupControlStatistics.Controls.Add(labelControlStatisticsRange);
			groupControlStatistics.Location = new System.Drawing.Point(820, 632);
			groupControlStatistics.Name = "groupControlStatistics";
			groupControlStatistics.Size = new System.Drawing.Size(451, 51);
			groupControlStatistics.TabIndex = 10;
			groupControlStatistics.Text = "Statistics";
			labelControlStatisticsHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlStatisticsHigh.Location = new System.Drawing.Point(8, 28);
			labelControlStatisticsHigh.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
			labelControlStatisticsHigh.Name = "labelControlStatisticsHigh";
			labelControlStatisticsHigh.Size = new System.Drawing.Size(49, 15);
			labelControlStatisticsHigh.TabIndex = 0;
			labelControlStatisticsHigh.Text = "High:";
			labelControlStatisticsRangeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlStatisticsRangeValue.Location = new System.Drawing.Point(315, 28);
			labelControlStatisticsRangeValue.Name = "labelControlStatisticsRangeValue";
			labelControlStatisticsRangeValue.Size = new System.Drawing.Size(65, 15);
			labelControlStatisticsRangeValue.TabIndex = 5;
			labelControlStatisticsRangeValue.Text = "0";
			labelControlStatisticsLowValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlStatisticsLowValue.Location = new System.Drawing.Point(189, 28);
			labelControlStatisticsLowValue.Name = "labelControlStatisticsLowValue";
			labelControlStatisticsLowValue.Size = new System.Drawing.Size(65, 15);
			labelControlStatisticsLowValue.TabIndex = 3;
			labelControlStatisticsLowValue.Text = "0";
			labelControlStatisticsHighValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlStatisticsHighValue.Location = new System.Drawing.Point(63, 28);
			labelControlStatisticsHighValue.Name = "labelControlStatisticsHighValue";
			labelControlStatisticsHighValue.Size = new System.Drawing.Size(65, 15);
			labelControlStatisticsHighValue.TabIndex = 1;
			labelControlStatisticsHighValue.Text = "0";
			labelControlStatisticsLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlStatisticsLow.Location = new System.Drawing.Point(134, 28);
			labelControlStatisticsLow.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			labelControlStatisticsLow.Name = "labelControlStatisticsLow";
			labelControlStatisticsLow.Size = new System.Drawing.Size(49, 15);
			labelControlStatisticsLow.TabIndex = 2;
			labelControlStatisticsLow.Text = "Low:";
			labelControlStatisticsRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlStatisticsRange.Location = new System.Drawing.Point(260, 28);
			labelControlStatisticsRange.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			labelControlStatisticsRange.Name = "labelControlStatisticsRange";
			labelControlStatisticsRange.Size = new System.Drawing.Size(49, 15);
			labelControlStatisticsRange.TabIndex = 4;
			labelControlStatisticsRange.Text = "Range:";
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldOutputOffset);
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldOutputGain);
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldDisplacement);
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldNoisefieldLayout);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldOutputOffset);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldOutputGain);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldNoisefieldLayout);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldDisplacement);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldNoisefieldLayout);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldOutputGain);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldDisplacement);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldOutputOffset);
			groupControlHeightfield.Location = new System.Drawing.Point(820, 323);
			groupControlHeightfield.Name = "groupControlHeightfield";
			groupControlHeightfield.Size = new System.Drawing.Size(451, 134);
			groupControlHeightfield.TabIndex = 8;
			groupControlHeightfield.Text = "Heightfield";
			trackBarControlHeightfieldOutputOffset.EditValue = null;
			trackBarControlHeightfieldOutputOffset.Location = new System.Drawing.Point(79, 105);
			trackBarControlHeightfieldOutputOffset.Name = "trackBarControlHeightfieldOutputOffset";
			trackBarControlHeightfieldOutputOffset.Properties.AutoSize = false;
			trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldOutputOffset.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldOutputOffset.TabIndex = 10;
			trackBarControlHeightfieldOutputOffset.ValueChanged += new System.EventHandler(trackBarControlHeightfieldOutputOffset_ValueChanged);
			trackBarControlHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlHeightfieldOutputOffset_HelpRequested);
			trackBarControlHeightfieldOutputGain.EditValue = null;
			trackBarControlHeightfieldOutputGain.Location = new System.Drawing.Point(79, 79);
			trackBarControlHeightfieldOutputGain.Name = "trackBarControlHeightfieldOutputGain";
			trackBarControlHeightfieldOutputGain.Properties.AutoSize = false;
			trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldOutputGain.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldOutputGain.TabIndex = 7;
			trackBarControlHeightfieldOutputGain.ValueChanged += new System.EventHandler(trackBarControlHeightfieldOutputGain_ValueChanged);
			trackBarControlHeightfieldOutputGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlHeightfieldOutputGain_HelpRequested);
			trackBarControlHeightfieldDisplacement.EditValue = null;
			trackBarControlHeightfieldDisplacement.Location = new System.Drawing.Point(79, 53);
			trackBarControlHeightfieldDisplacement.Name = "trackBarControlHeightfieldDisplacement";
			trackBarControlHeightfieldDisplacement.Properties.AutoSize = false;
			trackBarControlHeightfieldDisplacement.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldDisplacement.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldDisplacement.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldDisplacement.TabIndex = 4;
			trackBarControlHeightfieldDisplacement.ValueChanged += new System.EventHandler(trackBarControlHeightfieldDisplacement_ValueChanged);
			trackBarControlHeightfieldDisplacement.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlHeightfieldDisplacement_HelpRequested);
			trackBarControlHeightfieldNoisefieldLayout.EditValue = null;
			trackBarControlHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(79, 27);
			trackBarControlHeightfieldNoisefieldLayout.Name = "trackBarControlHeightfieldNoisefieldLayout";
			trackBarControlHeightfieldNoisefieldLayout.Properties.AutoSize = false;
			trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldNoisefieldLayout.TabIndex = 1;
			trackBarControlHeightfieldNoisefieldLayout.ValueChanged += new System.EventHandler(trackBarControlHeightfieldNoisefieldLayout_ValueChanged);
			trackBarControlHeightfieldNoisefieldLayout.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlHeightfieldNoisefieldLayout_HelpRequested);
			spinEditHeightfieldOutputOffset.EditValue = new decimal(new int[4]);
			spinEditHeightfieldOutputOffset.Location = new System.Drawing.Point(374, 106);
			spinEditHeightfieldOutputOffset.Name = "spinEditHeightfieldOutputOffset";
			spinEditHeightfieldOutputOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldOutputOffset.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldOutputOffset.TabIndex = 11;
			spinEditHeightfieldOutputOffset.ValueChanged += new System.EventHandler(spinEditHeightfieldOutputOffset_ValueChanged);
			spinEditHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditHeightfieldOutputOffset_HelpRequested);
			spinEditHeightfieldOutputGain.EditValue = new decimal(new int[4]);
			spinEditHeightfieldOutputGain.Location = new System.Drawing.Point(374, 80);
			spinEditHeightfieldOutputGain.Name = "spinEditHeightfieldOutputGain";
			spinEditHeightfieldOutputGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldOutputGain.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldOutputGain.TabIndex = 8;
			spinEditHeightfieldOutputGain.ValueChanged += new System.EventHandler(spinEditHeightfieldOutputGain_ValueChanged);
			spinEditHeightfieldOutputGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditHeightfieldOutputGain_HelpRequested);
			labelControlHeightfieldNoisefieldLayout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(8, 30);
			labelControlHeightfieldNoisefieldLayout.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldNoisefieldLayout.Name = "labelControlHeightfieldNoisefieldLayout";
			labelControlHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldNoisefieldLayout.TabIndex = 0;
			labelControlHeightfieldNoisefieldLayout.Text = "Layout:";
			spinEditHeightfieldDisplacement.EditValue = new decimal(new int[4]);
			spinEditHeightfieldDisplacement.Location = new System.Drawing.Point(374, 54);
			spinEditHeightfieldDisplacement.Name = "spinEditHeightfieldDisplacement";
			spinEditHeightfieldDisplacement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldDisplacement.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldDisplacement.TabIndex = 5;
			spinEditHeightfieldDisplacement.ValueChanged += new System.EventHandler(spinEditHeightfieldDisplacement_ValueChanged);
			spinEditHeightfieldDisplacement.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditHeightfieldDisplacement_HelpRequested);
			spinEditHeightfieldNoisefieldLayout.EditValue = new decimal(new int[4]);
			spinEditHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(374, 28);
			spinEditHeightfieldNoisefieldLayout.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
			spinEditHeightfieldNoisefieldLayout.Name = "spinEditHeightfieldNoisefieldLayout";
			spinEditHeightfieldNoisefieldLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldNoisefieldLayout.TabIndex = 2;
			spinEditHeightfieldNoisefieldLayout.ValueChanged += new System.EventHandler(spinEditHeightfieldNoisefieldLayout_ValueChanged);
			spinEditHeightfieldNoisefieldLayout.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditHeightfieldNoisefieldLayout_HelpRequested);
			labelControlHeightfieldOutputGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlHeightfieldOutputGain.Location = new System.Drawing.Point(8, 82);
			labelControlHeightfieldOutputGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldOutputGain.Name = "labelControlHeightfieldOutputGain";
			labelControlHeightfieldOutputGain.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldOutputGain.TabIndex = 6;
			labelControlHeightfieldOutputGain.Text = "Gain:";
			labelControlHeightfieldDisplacement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlHeightfieldDisplacement.Location = new System.Drawing.Point(8, 56);
			labelControlHeightfieldDisplacement.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldDisplacement.Name = "labelControlHeightfieldDisplacement";
			labelControlHeightfieldDisplacement.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldDisplacement.TabIndex = 3;
			labelControlHeightfieldDisplacement.Text = "Displace:";
			labelControlHeightfieldOutputOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlHeightfieldOutputOffset.Location = new System.Drawing.Point(8, 108);
			labelControlHeightfieldOutputOffset.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
			labelControlHeightfieldOutputOffset.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldOutputOffset.TabIndex = 9;
			labelControlHeightfieldOutputOffset.Text = "Offset:";
			groupControlSize.Controls.Add(trackBarControlSize);
			groupControlSize.Controls.Add(labelControlSizeBoulder);
			groupControlSize.Controls.Add(spinEditSize);
			groupControlSize.Controls.Add(labelControlSizeHill);
			groupControlSize.Controls.Add(labelControlSizeContinent);
			groupControlSize.Controls.Add(labelControlSizeMountain);
			groupControlSize.Location = new System.Drawing.Point(820, 246);
			groupControlSize.Name = "groupControlSize";
			groupControlSize.Size = new System.Drawing.Size(451, 71);
			groupControlSize.TabIndex = 7;
			groupControlSize.Text = "Size";
			trackBarControlSize.EditValue = null;
			trackBarControlSize.Location = new System.Drawing.Point(11, 27);
			trackBarControlSize.Name = "trackBarControlSize";
			trackBarControlSize.Properties.AutoSize = false;
			trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlSize.Size = new System.Drawing.Size(357, 23);
			trackBarControlSize.TabIndex = 0;
			trackBarControlSize.ValueChanged += new System.EventHandler(trackBarControlSize_ValueChanged);
			trackBarControlSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlSize_HelpRequested);
			labelControlSizeBoulder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlSizeBoulder.Location = new System.Drawing.Point(303, 51);
			labelControlSizeBoulder.Name = "labelControlSizeBoulder";
			labelControlSizeBoulder.Size = new System.Drawing.Size(65, 15);
			labelControlSizeBoulder.TabIndex = 5;
			labelControlSizeBoulder.Text = "Boulder";
			spinEditSize.EditValue = new decimal(new int[4]);
			spinEditSize.Location = new System.Drawing.Point(374, 28);
			spinEditSize.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
			spinEditSize.Name = "spinEditSize";
			spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditSize.Size = new System.Drawing.Size(69, 20);
			spinEditSize.TabIndex = 1;
			spinEditSize.ValueChanged += new System.EventHandler(spinEditSize_ValueChanged);
			spinEditSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditSize_HelpRequested);
			labelControlSizeHill.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlSizeHill.Location = new System.Drawing.Point(189, 51);
			labelControlSizeHill.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
			labelControlSizeHill.Name = "labelControlSizeHill";
			labelControlSizeHill.Size = new System.Drawing.Size(65, 15);
			labelControlSizeHill.TabIndex = 4;
			labelControlSizeHill.Text = "Hill";
			labelControlSizeContinent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlSizeContinent.Location = new System.Drawing.Point(8, 51);
			labelControlSizeContinent.Name = "labelControlSizeContinent";
			labelControlSizeContinent.Size = new System.Drawing.Size(65, 15);
			labelControlSizeContinent.TabIndex = 2;
			labelControlSizeContinent.Text = "Continent";
			labelControlSizeMountain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlSizeMountain.Location = new System.Drawing.Point(88, 51);
			labelControlSizeMountain.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			labelControlSizeMountain.Name = "labelControlSizeMountain";
			labelControlSizeMountain.Size = new System.Drawing.Size(65, 15);
			labelControlSizeMountain.TabIndex = 3;
			labelControlSizeMountain.Text = "Mountain";
			groupControlGenerator.Controls.Add(comboBoxEditGeneratorShape);
			groupControlGenerator.Controls.Add(labelControlGeneratorShape);
			groupControlGenerator.Controls.Add(comboBoxEditGeneratorType);
			groupControlGenerator.Controls.Add(labelControlGeneratorNoisefieldOffsetXY);
			groupControlGenerator.Controls.Add(labelControlGeneratorNoisefieldOffsetX);
			groupControlGenerator.Controls.Add(spinEditGeneratorSeed);
			groupControlGenerator.Controls.Add(labelControlGeneratorNoisefieldOffsetY);
			groupControlGenerator.Controls.Add(spinEditGeneratorNoisefieldOffsetY);
			groupControlGenerator.Controls.Add(labelControlGeneratorSeed);
			groupControlGenerator.Controls.Add(spinEditGeneratorNoisefieldOffsetX);
			groupControlGenerator.Controls.Add(simpleButtonGeneratorNoisefieldOffsetXYZero);
			groupControlGenerator.Controls.Add(checkEditGeneratorNoisefieldOffsetXY10);
			groupControlGenerator.Controls.Add(labelControlGeneratorType);
			groupControlGenerator.Controls.Add(simpleButtonGeneratorRandomSeed);
			groupControlGenerator.Location = new System.Drawing.Point(820, 105);
			groupControlGenerator.Name = "groupControlGenerator";
			groupControlGenerator.Size = new System.Drawing.Size(451, 135);
			groupControlGenerator.TabIndex = 6;
			groupControlGenerator.Text = "Generator";
			comboBoxEditGeneratorShape.Location = new System.Drawing.Point(79, 107);
			comboBoxEditGeneratorShape.Name = "comboBoxEditGeneratorShape";
			comboBoxEditGeneratorShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditGeneratorShape.Size = new System.Drawing.Size(161, 20);
			comboBoxEditGeneratorShape.TabIndex = 13;
			comboBoxEditGeneratorShape.SelectedIndexChanged += new System.EventHandler(comboBoxEditGeneratorShape_SelectedIndexChanged);
			comboBoxEditGeneratorShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditGeneratorShape_HelpRequested);
			comboBoxEditGeneratorType.Location = new System.Drawing.Point(79, 81);
			comboBoxEditGeneratorType.Name = "comboBoxEditGeneratorType";
			comboBoxEditGeneratorType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditGeneratorType.Size = new System.Drawing.Size(161, 20);
			comboBoxEditGeneratorType.TabIndex = 11;
			comboBoxEditGeneratorType.SelectedIndexChanged += new System.EventHandler(comboBoxEditGeneratorType_SelectedIndexChanged);
			comboBoxEditGeneratorType.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditGeneratorType_HelpRequested);
			labelControlGeneratorNoisefieldOffsetXY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlGeneratorNoisefieldOffsetXY.Location = new System.Drawing.Point(8, 31);
			labelControlGeneratorNoisefieldOffsetXY.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlGeneratorNoisefieldOffsetXY.Name = "labelControlGeneratorNoisefieldOffsetXY";
			labelControlGeneratorNoisefieldOffsetXY.Size = new System.Drawing.Size(43, 15);
			labelControlGeneratorNoisefieldOffsetXY.TabIndex = 0;
			labelControlGeneratorNoisefieldOffsetXY.Text = "Offset:";
			labelControlGeneratorNoisefieldOffsetX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(56, 31);
			labelControlGeneratorNoisefieldOffsetX.Name = "labelControlGeneratorNoisefieldOffsetX";
			labelControlGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(17, 15);
			labelControlGeneratorNoisefieldOffsetX.TabIndex = 1;
			labelControlGeneratorNoisefieldOffsetX.Text = "X:";
			spinEditGeneratorSeed.EditValue = new decimal(new int[4]);
			spinEditGeneratorSeed.Location = new System.Drawing.Point(79, 55);
			spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
			spinEditGeneratorSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditGeneratorSeed.Size = new System.Drawing.Size(161, 20);
			spinEditGeneratorSeed.TabIndex = 8;
			spinEditGeneratorSeed.ValueChanged += new System.EventHandler(spinEditGeneratorSeed_ValueChanged);
			spinEditGeneratorSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditGeneratorSeed_HelpRequested);
			labelControlGeneratorNoisefieldOffsetY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(151, 31);
			labelControlGeneratorNoisefieldOffsetY.Name = "labelControlGeneratorNoisefieldOffsetY";
			labelControlGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(17, 15);
			labelControlGeneratorNoisefieldOffsetY.TabIndex = 3;
			labelControlGeneratorNoisefieldOffsetY.Text = "Y:";
			spinEditGeneratorNoisefieldOffsetY.EditValue = new decimal(new int[4]);
			spinEditGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(174, 29);
			spinEditGeneratorNoisefieldOffsetY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			spinEditGeneratorNoisefieldOffsetY.Name = "spinEditGeneratorNoisefieldOffsetY";
			spinEditGeneratorNoisefieldOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(66, 20);
			spinEditGeneratorNoisefieldOffsetY.TabIndex = 4;
			spinEditGeneratorNoisefieldOffsetY.ValueChanged += new System.EventHandler(spinEditGeneratorNoisefieldOffsetY_ValueChanged);
			spinEditGeneratorNoisefieldOffsetY.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditGeneratorNoisefieldOffsetY_HelpRequested);
			labelControlGeneratorSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlGeneratorSeed.Location = new System.Drawing.Point(8, 57);
			labelControlGeneratorSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
			labelControlGeneratorSeed.Size = new System.Drawing.Size(65, 15);
			labelControlGeneratorSeed.TabIndex = 7;
			labelControlGeneratorSeed.Text = "Seed:";
			spinEditGeneratorNoisefieldOffsetX.EditValue = new decimal(new int[4]);
			spinEditGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(79, 29);
			spinEditGeneratorNoisefieldOffsetX.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			spinEditGeneratorNoisefieldOffsetX.Name = "spinEditGeneratorNoisefieldOffsetX";
			spinEditGeneratorNoisefieldOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(66, 20);
			spinEditGeneratorNoisefieldOffsetX.TabIndex = 2;
			spinEditGeneratorNoisefieldOffsetX.ValueChanged += new System.EventHandler(spinEditGeneratorNoisefieldOffsetX_ValueChanged);
			spinEditGeneratorNoisefieldOffsetX.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditGeneratorNoisefieldOffsetX_HelpRequested);
			simpleButtonGeneratorNoisefieldOffsetXYZero.Location = new System.Drawing.Point(292, 27);
			simpleButtonGeneratorNoisefieldOffsetXYZero.Name = "simpleButtonGeneratorNoisefieldOffsetXYZero";
			simpleButtonGeneratorNoisefieldOffsetXYZero.Size = new System.Drawing.Size(75, 23);
			simpleButtonGeneratorNoisefieldOffsetXYZero.TabIndex = 6;
			simpleButtonGeneratorNoisefieldOffsetXYZero.Text = "Zero";
			simpleButtonGeneratorNoisefieldOffsetXYZero.Click += new System.EventHandler(simpleButtonGeneratorNoisefieldOffsetXYZero_Click);
			simpleButtonGeneratorNoisefieldOffsetXYZero.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested);
			checkEditGeneratorNoisefieldOffsetXY10.Location = new System.Drawing.Point(246, 29);
			checkEditGeneratorNoisefieldOffsetXY10.Name = "checkEditGeneratorNoisefieldOffsetXY10";
			checkEditGeneratorNoisefieldOffsetXY10.Properties.Caption = "x10";
			checkEditGeneratorNoisefieldOffsetXY10.Size = new System.Drawing.Size(40, 20);
			checkEditGeneratorNoisefieldOffsetXY10.TabIndex = 5;
			checkEditGeneratorNoisefieldOffsetXY10.CheckedChanged += new System.EventHandler(checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged);
			checkEditGeneratorNoisefieldOffsetXY10.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditGeneratorNoisefieldOffsetXY10_HelpRequested);
			labelControlGeneratorType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlGeneratorType.Location = new System.Drawing.Point(8, 83);
			labelControlGeneratorType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlGeneratorType.Name = "labelControlGeneratorType";
			labelControlGeneratorType.Size = new System.Drawing.Size(65, 15);
			labelControlGeneratorType.TabIndex = 10;
			labelControlGeneratorType.Text = "Type:";
			simpleButtonGeneratorRandomSeed.Location = new System.Drawing.Point(246, 53);
			simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
			simpleButtonGeneratorRandomSeed.Size = new System.Drawing.Size(75, 23);
			simpleButtonGeneratorRandomSeed.TabIndex = 9;
			simpleButtonGeneratorRandomSeed.Text = "Randomize";
			simpleButtonGeneratorRandomSeed.Click += new System.EventHandler(simpleButtonGeneratorRandomSeed_Click);
			simpleButtonGeneratorRandomSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonGeneratorRandomSeed_HelpRequested);
			groupControlWarp.Controls.Add(comboBoxEditWarpInterpolateType);
			groupControlWarp.Controls.Add(simpleButtonWarpSeedRandom);
			groupControlWarp.Controls.Add(labelControlWarpInterpolationType);
			groupControlWarp.Controls.Add(spinEditWarpSeed);
			groupControlWarp.Controls.Add(labelControlWarpSeed);
			groupControlWarp.Controls.Add(checkEditWarpEnable);
			groupControlWarp.Controls.Add(spinEditWarpFrequency);
			groupControlWarp.Controls.Add(trackBarControlWarpFrequency);
			groupControlWarp.Controls.Add(labelControlWarpFrequency);
			groupControlWarp.Controls.Add(trackBarControlWarpGain);
			groupControlWarp.Controls.Add(spinEditWarpGain);
			groupControlWarp.Controls.Add(labelControlWarpGain);
			groupControlWarp.Location = new System.Drawing.Point(820, 463);
			groupControlWarp.Name = "groupControlWarp";
			groupControlWarp.Size = new System.Drawing.Size(451, 163);
			groupControlWarp.TabIndex = 9;
			groupControlWarp.Text = "Warp";
			comboBoxEditWarpInterpolateType.Location = new System.Drawing.Point(79, 82);
			comboBoxEditWarpInterpolateType.Name = "comboBoxEditWarpInterpolateType";
			comboBoxEditWarpInterpolateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditWarpInterpolateType.Size = new System.Drawing.Size(161, 20);
			comboBoxEditWarpInterpolateType.TabIndex = 5;
			comboBoxEditWarpInterpolateType.SelectedIndexChanged += new System.EventHandler(comboBoxEditWarpInterpolateType_SelectedIndexChanged);
			comboBoxEditWarpInterpolateType.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditWarpInterpolateType_HelpRequested);
			simpleButtonWarpSeedRandom.Location = new System.Drawing.Point(249, 54);
			simpleButtonWarpSeedRandom.Name = "simpleButtonWarpSeedRandom";
			simpleButtonWarpSeedRandom.Size = new System.Drawing.Size(75, 23);
			simpleButtonWarpSeedRandom.TabIndex = 3;
			simpleButtonWarpSeedRandom.Text = "Randomize";
			simpleButtonWarpSeedRandom.Click += new System.EventHandler(simpleButtonWarpSeedRandom_Click);
			simpleButtonWarpSeedRandom.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonWarpSeedRandom_HelpRequested);
			labelControlWarpInterpolationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlWarpInterpolationType.Location = new System.Drawing.Point(8, 84);
			labelControlWarpInterpolationType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlWarpInterpolationType.Name = "labelControlWarpInterpolationType";
			labelControlWarpInterpolationType.Size = new System.Drawing.Size(65, 15);
			labelControlWarpInterpolationType.TabIndex = 4;
			labelControlWarpInterpolationType.Text = "Interpolate:";
			spinEditWarpSeed.EditValue = new decimal(new int[4]);
			spinEditWarpSeed.Location = new System.Drawing.Point(79, 56);
			spinEditWarpSeed.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
			spinEditWarpSeed.Name = "spinEditWarpSeed";
			spinEditWarpSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditWarpSeed.Size = new System.Drawing.Size(161, 20);
			spinEditWarpSeed.TabIndex = 2;
			spinEditWarpSeed.ValueChanged += new System.EventHandler(spinEditWarpSeed_ValueChanged);
			spinEditWarpSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditWarpSeed_HelpRequested);
			labelControlWarpSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlWarpSeed.Location = new System.Drawing.Point(8, 59);
			labelControlWarpSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlWarpSeed.Name = "labelControlWarpSeed";
			labelControlWarpSeed.Size = new System.Drawing.Size(65, 15);
			labelControlWarpSeed.TabIndex = 1;
			labelControlWarpSeed.Text = "Seed:";
			checkEditWarpEnable.Location = new System.Drawing.Point(11, 28);
			checkEditWarpEnable.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
			checkEditWarpEnable.Name = "checkEditWarpEnable";
			checkEditWarpEnable.Properties.Caption = "Enable";
			checkEditWarpEnable.Size = new System.Drawing.Size(75, 20);
			checkEditWarpEnable.TabIndex = 0;
			checkEditWarpEnable.CheckedChanged += new System.EventHandler(checkEditWarpEnable_CheckedChanged);
			checkEditWarpEnable.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditWarpEnable_HelpRequested);
			spinEditWarpFrequency.EditValue = new decimal(new int[4]);
			spinEditWarpFrequency.Location = new System.Drawing.Point(374, 109);
			spinEditWarpFrequency.Name = "spinEditWarpFrequency";
			spinEditWarpFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditWarpFrequency.Size = new System.Drawing.Size(69, 20);
			spinEditWarpFrequency.TabIndex = 8;
			spinEditWarpFrequency.ValueChanged += new System.EventHandler(spinEditWarpFrequency_ValueChanged);
			spinEditWarpFrequency.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditWarpFrequency_HelpRequested);
			trackBarControlWarpFrequency.EditValue = null;
			trackBarControlWarpFrequency.Location = new System.Drawing.Point(79, 108);
			trackBarControlWarpFrequency.Name = "trackBarControlWarpFrequency";
			trackBarControlWarpFrequency.Properties.AutoSize = false;
			trackBarControlWarpFrequency.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlWarpFrequency.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlWarpFrequency.Size = new System.Drawing.Size(289, 23);
			trackBarControlWarpFrequency.TabIndex = 7;
			trackBarControlWarpFrequency.ValueChanged += new System.EventHandler(trackBarControlWarpFrequency_ValueChanged);
			trackBarControlWarpFrequency.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlWarpFrequency_HelpRequested);
			labelControlWarpFrequency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlWarpFrequency.Location = new System.Drawing.Point(8, 111);
			labelControlWarpFrequency.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlWarpFrequency.Name = "labelControlWarpFrequency";
			labelControlWarpFrequency.Size = new System.Drawing.Size(65, 15);
			labelControlWarpFrequency.TabIndex = 6;
			labelControlWarpFrequency.Text = "Frequency:";
			trackBarControlWarpGain.EditValue = null;
			trackBarControlWarpGain.Location = new System.Drawing.Point(79, 134);
			trackBarControlWarpGain.Name = "trackBarControlWarpGain";
			trackBarControlWarpGain.Properties.AutoSize = false;
			trackBarControlWarpGain.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlWarpGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlWarpGain.Size = new System.Drawing.Size(289, 23);
			trackBarControlWarpGain.TabIndex = 10;
			trackBarControlWarpGain.ValueChanged += new System.EventHandler(trackBarControlWarpGain_ValueChanged);
			trackBarControlWarpGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlWarpGain_HelpRequested);
			spinEditWarpGain.EditValue = new decimal(new int[4]);
			spinEditWarpGain.Location = new System.Drawing.Point(374, 135);
			spinEditWarpGain.Name = "spinEditWarpGain";
			spinEditWarpGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditWarpGain.Size = new System.Drawing.Size(69, 20);
			spinEditWarpGain.TabIndex = 11;
			spinEditWarpGain.ValueChanged += new System.EventHandler(spinEditWarpGain_ValueChanged);
			spinEditWarpGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditWarpGain_HelpRequested);
			labelControlWarpGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlWarpGain.Location = new System.Drawing.Point(8, 137);
			labelControlWarpGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlWarpGain.Name = "labelControlWarpGain";
			labelControlWarpGain.Size = new System.Drawing.Size(65, 15);
			labelControlWarpGain.TabIndex = 9;
			labelControlWarpGain.Text = "Gain:";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1378, 868);
			base.Controls.Add(groupControlStatistics);
			base.Controls.Add(groupControlWarp);
			base.Controls.Add(groupControlGenerator);
			base.Controls.Add(groupControlHeightfield);
			base.Controls.Add(groupControlSize);
			base.Controls.Add(groupControlNoisemap);
			base.Controls.Add(progressBarControlBuild);
			base.Controls.Add(simpleButtonPreview);
			base.Controls.Add(simpleButtonCancel);
			base.Controls.Add(simpleButtonOK);
			base.Controls.Add(xucPreviewOpenGLMain);
			base.Name = "xformNoisemapVoronoi";
			Text = "Voronoi Noisemap Generator";
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformNoisemapVoronoi_FormClosed);
			base.Load += new System.EventHandler(xformNoisemapVoronoi_Load);
			base.Shown += new System.EventHandler(xformNoisemapVoronoi_Shown);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(xformNoisemapVoronoi_KeyDown);
			toolStripNoisemap.ResumeLayout(false);
			toolStripNoisemap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlNoisemap).EndInit();
			groupControlNoisemap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorPresets.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlStatistics).EndInit();
			groupControlStatistics.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupControlHeightfield).EndInit();
			groupControlHeightfield.ResumeLayout(false);
			groupControlHeightfield.PerformLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputOffset.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputOffset).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputGain.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputGain).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDisplacement.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDisplacement).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldOutputOffset.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldOutputGain.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldDisplacement.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldNoisefieldLayout.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlSize).EndInit();
			groupControlSize.ResumeLayout(false);
			groupControlSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditSize.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlGenerator).EndInit();
			groupControlGenerator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorShape.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorType.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorSeed.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorNoisefieldOffsetY.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorNoisefieldOffsetX.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditGeneratorNoisefieldOffsetXY10.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlWarp).EndInit();
			groupControlWarp.ResumeLayout(false);
			groupControlWarp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxEditWarpInterpolateType.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpSeed.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditWarpEnable.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpFrequency.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpFrequency.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpFrequency).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpGain.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpGain).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpGain.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
