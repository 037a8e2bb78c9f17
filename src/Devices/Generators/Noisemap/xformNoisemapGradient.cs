/*
 * A DevExpress dialog for editing the settings of a gradient noisemap generator, with a live
 * OpenGL preview. The caller passes a GradientDevice through a write-only property before showing
 * the form. Load closes the form at once if that device or its datamap is missing; otherwise it
 * sets up the preview and fills the controls. All edits and toolbar actions work on a local
 * GradientDevice. Only the OK handler copies the local settings and the preview colorset back into
 * the caller's device. m_nDoBlockEvents is raised around each programmatic update of the controls,
 * and the form's BackgroundWorker is wired once at construction and disposed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
	internal partial class xformNoisemapGradient : XtraForm
	{
		/// <summary>
		/// Device supplied by the caller through dlgDeviceGeneratorNoisemapGradient. Its datamap
		/// feeds the preview. Here it is only written by the OK handler, which copies the local
		/// device and the preview colorset into it.
		/// </summary>
		private GradientDevice m_cDeviceGeneratorNoisemapSource;

		/// <summary>
		/// Working copy that every edit and toolbar action here changes: randomize, hold, swap,
		/// open, save, copy and paste. It is created with the form, so it is never null.
		/// </summary>
		private GradientDevice m_cDeviceGeneratorNoisemapLocal = new GradientDevice();

		private GradientDevice m_cDeviceGeneratorNoisemapRender = new GradientDevice();

		/// <summary>
		/// Set by the Preview button just before it calls BuildNoisemap, so that build can tell it
		/// was started from the button.
		/// </summary>
		private bool m_nDoBuildWithPreviewButton;

		/// <summary>
		/// Guard flag, true while the code itself changes control values, so that control-change
		/// handlers can tell programmatic updates from user edits. Each setter here clears it again
		/// when it finishes, except the early returns in Load, which close the form.
		/// </summary>
		private bool m_nDoBlockEvents;

		/// <summary>
		/// Viewport control handed in by the caller through dlgEditorViewportControl.
		/// </summary>
		private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl;

		/// <summary>
		/// A single Random instance kept for the whole life of the form.
		/// </summary>
		private Random m_randomSeed = new Random();

		/// <summary>
		/// Worker whose DoWork, ProgressChanged and RunWorkerCompleted handlers are attached once
		/// in InitializeFormContent. It reports progress, does not support cancellation, and is
		/// disposed in FormClosed.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		private bool m_nIsBackgroundWorkerBusy;

		private bool m_nIsBackgroundWorkerRunPending;

		private IContainer components;

		private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;

		private LabelControl labelControlModifiersAbsModifier;

		private LabelControl labelControlModifiersDampen;

		private LabelControl labelControlModifiersDisplace;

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

		private ImageList imageListShape;

		private ProgressBarControl progressBarControlBuild;

		private SimpleButton simpleButtonPreview;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonOK;

		private XtraScrollableControl xtraScrollableControlNoisemap;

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

		private TrackBarControl trackBarControlHeightfieldDensity;

		private TrackBarControl trackBarControlHeightfieldShape;

		private TrackBarControl trackBarControlHeightfieldRoughness;

		private TrackBarControl trackBarControlHeightfieldDetail;

		private TrackBarControl trackBarControlHeightfieldNoisefieldLayout;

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

		private CheckEdit checkEditGeneratorReseed;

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

		private GroupControl groupControlModifiers;

		private ComboBoxEdit comboBoxEditModifiersAbsModifier;

		private TrackBarControl trackBarControlModifiersDisplace;

		private TrackBarControl trackBarControlModifiersDampen;

		private SpinEdit spinEditModifiersDisplace;

		private SpinEdit spinEditModifiersDampen;

		private CheckEdit checkEditModifiersAddDerivativeY;

		private CheckEdit checkEditModifiersAddDerivativeX;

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
		/// Write-only. It must be set before the form loads, because Load closes the form when no
		/// source device is present.
		/// </summary>
		public GradientDevice dlgDeviceGeneratorNoisemapGradient
		{
			set
			{
				m_cDeviceGeneratorNoisemapSource = value;
			}
		}

		/// <summary>
		/// Write-only. It stores the caller's viewport control for the form.
		/// </summary>
		public QUAMERA.HMES.Editor.Viewport.xUCViewportControl dlgEditorViewportControl
		{
			set
			{
				m_cViewportControl = value;
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because InitializeFormContent configures the
		/// controls it creates.
		/// </summary>
		public xformNoisemapGradient()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		/// <summary>
		/// Sets the AppStarting cursor, which the Shown handler resets to Default. Events are
		/// blocked for the whole method so that setting ranges, items and the x10 checkbox does not
		/// fire change handlers before any device is attached.
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			ResetTitle();
			// Dialog helpers apply fixed-dialog and help properties, map OK and Cancel to Accept
			// and Cancel, and turn on KeyPreview. KeyPreview lets the form-level KeyDown handler
			// see F5 before the focused control does.
			QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			QUAMERA.HMES.DevExpressx.XtraFormx.SetKeyPreview(this);
			QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			// The toolbar gets a professional renderer driven by the application's theme color
			// table.
			toolStripNoisemap.Renderer = new ToolStripProfessionalRenderer(new QUAMERA.HMES.WindowTheme.ColorTableToolStripControl());
			// Each toolbar button gets an icon and a tooltip from the application resources.
			// Swap's image is replaced later by the hold buffer image.
			toolStripButtonNoisemapRandom.Image = QUAMERA.HMES.Properties.Resources.imgDice;
			toolStripButtonNoisemapRandom.ToolTipText = QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorRandom;
			toolStripButtonNoisemapHold.Image = QUAMERA.HMES.Properties.Resources.imgObjectHold;
			toolStripButtonNoisemapHold.ToolTipText = QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorHold;
			toolStripButtonNoisemapSwap.Image = QUAMERA.HMES.Properties.Resources.imgObjectSwap;
			toolStripButtonNoisemapSwap.ToolTipText = QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSwap;
			toolStripButtonNoisemapOpen.Image = QUAMERA.HMES.Properties.Resources.imgMenuFileOpen;
			toolStripButtonNoisemapOpen.ToolTipText = QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorOpenFile;
			toolStripButtonNoisemapSave.Image = QUAMERA.HMES.Properties.Resources.imgMenuFileSave;
			toolStripButtonNoisemapSave.ToolTipText = QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSaveFile;
			toolStripButtonNoisemapCopy.Image = QUAMERA.HMES.Properties.Resources.imgMenuEditCopy;
			toolStripButtonNoisemapCopy.ToolTipText = QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorCopy;
			toolStripButtonNoisemapPaste.Image = QUAMERA.HMES.Properties.Resources.imgMenuEditPaste;
			toolStripButtonNoisemapPaste.ToolTipText = QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorPaste;
			toolStripButtonNoisemapReset.Image = QUAMERA.HMES.Properties.Resources.imgReset;
			toolStripButtonNoisemapReset.ToolTipText = QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorReset;
			toolStripButtonNoisemapDefault.Image = QUAMERA.HMES.Properties.Resources.imgDefault;
			toolStripButtonNoisemapDefault.ToolTipText = QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorDefault;
			// With text editing disabled, the presets combo accepts only items from PresetList.
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorPresets);
			comboBoxEditGeneratorPresets.Properties.Items.AddRange(PresetList);
			// For every numeric spin edit, the firing mode, a decimal mask and a range are set in
			// that order.
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetX);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetX);
			// The X and Y noisefield offsets each run from -999999 to 999999.
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetX, new decimal(-1L * 999999L), new decimal(999999L));
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetY);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetY);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetY, new decimal(-1L * 999999L), new decimal(999999L));
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditGeneratorSeed);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditGeneratorSeed);
			// The generator seed runs from 0 to 2147483647, which is int.MaxValue, so any value
			// entered still fits in an int.
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditGeneratorSeed, 0m, new decimal(2147483647L));
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorType);
			comboBoxEditGeneratorType.Properties.Items.AddRange(QUAMERA.HMES.Noise.Generator.Gradient.GradientTypeList);
			// Each track bar is given the same range as its paired spin edit, so a value can move
			// between the two without clamping. Size runs from 5 to 10000 on both.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSize, 5, 10000);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlSize);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSize);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditSize);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSize);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditSize, 5m, 10000m);
			// Noisefield layout runs from 0 to 1000 on both the track bar and the spin edit.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldNoisefieldLayout, 0, 1000);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlHeightfieldNoisefieldLayout);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHeightfieldNoisefieldLayout);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditHeightfieldNoisefieldLayout);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditHeightfieldNoisefieldLayout);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditHeightfieldNoisefieldLayout, 0m, 1000m);
			// Detail runs from 1 to 16.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDetail, 1, 16);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlHeightfieldDetail);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHeightfieldDetail);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditHeightfieldDetail);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditHeightfieldDetail);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditHeightfieldDetail, 1m, 16m);
			// Roughness runs from 1 to 100.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldRoughness, 1, 100);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlHeightfieldRoughness);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHeightfieldRoughness);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditHeightfieldRoughness);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditHeightfieldRoughness);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditHeightfieldRoughness, 1m, 100m);
			// Shape has no spin edit. Its track bar runs from 1 to 19, and it is paired instead
			// with an image combo that Common.SetShapeComboBoxEdit fills from imageListShape.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldShape, 1, 19);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlHeightfieldShape);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHeightfieldShape);
			Common.SetShapeComboBoxEdit(imageComboBoxEditHeightfieldShape, imageListShape);
			// Density runs from 100 to 400, so its lowest value is 100, not 0 or 1.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDensity, 100, 400);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlHeightfieldDensity);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHeightfieldDensity);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditHeightfieldDensity);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditHeightfieldDensity);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditHeightfieldDensity, 100m, 400m);
			// Output gain runs from 1 to 300, and output offset from 0 to 1000.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputGain, 1, 300);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputGain);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputGain);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditHeightfieldOutputGain);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputGain);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditHeightfieldOutputGain, 1m, 300m);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputOffset, 0, 1000);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputOffset);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputOffset);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditHeightfieldOutputOffset);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputOffset);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditHeightfieldOutputOffset, 0m, 1000m);
			// The abs-modifier choices come from the Gradient type's own list, and text entry is
			// disabled.
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditModifiersAbsModifier);
			comboBoxEditModifiersAbsModifier.Properties.Items.AddRange(QUAMERA.HMES.Noise.Generator.Gradient.GradientAbsModifierList);
			// Dampen runs from 1 to 200, and displace from 0 to 1000.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlModifiersDampen, 1, 200);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlModifiersDampen);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlModifiersDampen);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditModifiersDampen);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditModifiersDampen);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditModifiersDampen, 1m, 200m);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlModifiersDisplace, 0, 1000);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlModifiersDisplace);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlModifiersDisplace);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditModifiersDisplace);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditModifiersDisplace);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditModifiersDisplace, 0m, 1000m);
			// The warp seed has the same 0 to int.MaxValue range as the generator seed, and no
			// track bar.
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditWarpSeed);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWarpSeed);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditWarpSeed, 0m, 2147483647m);
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditWarpInterpolateType);
			comboBoxEditWarpInterpolateType.Properties.Items.AddRange(QUAMERA.HMES.Noise.Generator.Warp.InterpolationTypeList);
			// Warp frequency runs from 1 to 2000, and warp gain from 1 to 100.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlWarpFrequency, 1, 2000);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlWarpFrequency);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlWarpFrequency);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditWarpFrequency);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWarpFrequency);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditWarpFrequency, 1m, 2000m);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlWarpGain, 1, 100);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlWarpGain);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlWarpGain);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditWarpGain);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWarpGain);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditWarpGain, 1m, 100m);
			// The x10 offset checkbox starts from the saved preference.
			// SetNoisefieldOffsetXYIncrement then applies the step that goes with it; events are
			// still blocked at this point.
			checkEditGeneratorNoisefieldOffsetXY10.Checked = QUAMERA.HMES.Settings.Preferences.NoisemapOffsetXYx10;
			SetNoisefieldOffsetXYIncrement();
			// The worker starts idle. Its handlers are attached here only, so each worker event
			// calls its handler once.
			m_nIsBackgroundWorkerBusy = false;
			m_backgroundWorker.DoWork += backgroundWorker_DoWork;
			m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
			m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			m_backgroundWorker.WorkerReportsProgress = true;
			m_backgroundWorker.WorkerSupportsCancellation = false;
			// From here on, control changes made by the user reach their handlers.
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Blocks events for the whole setup. If there is no source device, or its datamap is null
		/// or empty, the form closes at once and nothing else in this method runs.
		/// </summary>
		private void xformNoisemapGradient_Load(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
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
			// The preview is initialized from the source device's datamap, not the local copy's.
			xucPreviewOpenGLMain.Initialize(m_cDeviceGeneratorNoisemapSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
			// The preview's thread caption shows the source device's SIMD count and thread count.
			xucPreviewOpenGLMain.SetThreadsCaption(m_cDeviceGeneratorNoisemapSource.SIMDCount, m_cDeviceGeneratorNoisemapSource.ThreadCount);
			// The panel starts in ModifiedOnly mode with a perspective view of the same source
			// datamap.
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EPanelMode.ModifiedOnly, QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, m_cDeviceGeneratorNoisemapSource.Datamap);
			// Earth is the starting colorset. Whatever colorset the panel holds when OK is pressed
			// is copied into the source device.
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(QUAMERA.HMES.Material.Colorset.EName.Earth, true);
			// ResetForm runs before SetControlsToProperties, so the controls end up showing the
			// device properties.
			ResetForm();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The first build runs only once the form is visible, after Load has filled the controls.
		/// The cursor set in InitializeFormContent is restored here.
		/// </summary>
		private void xformNoisemapGradient_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
			BuildNoisemap();
		}

		/// <summary>
		/// Disposes the worker that was created with the form.
		/// </summary>
		private void xformNoisemapGradient_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_backgroundWorker.Dispose();
		}

		/// <summary>
		/// F5 rebuilds the noisemap from anywhere on the form, because KeyPreview is on. Handled
		/// stops the key from being processed any further.
		/// </summary>
		private void xformNoisemapGradient_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				BuildNoisemap();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Events are blocked so that reading the controls cannot trigger another build. The
		/// controls are read into the local device, which is then copied into the source device
		/// along with the preview colorset. The form closes with DialogResult OK.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			GetPropertiesFromControls();
			m_cDeviceGeneratorNoisemapSource.Copy(m_cDeviceGeneratorNoisemapLocal);
			m_cDeviceGeneratorNoisemapSource.Colorset.Copy(xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The flag is raised before the build so that BuildNoisemap sees it during this call.
		/// </summary>
		private void simpleButtonPreview_Click(object sender, EventArgs e)
		{
			m_nDoBuildWithPreviewButton = true;
			BuildNoisemap();
		}

		/// <summary>
		/// Randomizes the local device, then pushes its values into the controls with events
		/// blocked so that only one explicit build runs. The preset or file marker is cleared
		/// afterwards, since the settings no longer match either.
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

		/// <summary>
		/// Stores the current local settings in the hold buffer, with no rebuild. The Swap button
		/// then shows the hold buffer's image, so it previews what Swap will restore.
		/// </summary>
		private void toolStripButtonNoisemapHold_Click(object sender, EventArgs e)
		{
			m_cDeviceGeneratorNoisemapLocal.CopyToHold();
			toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
		}

		/// <summary>
		/// Exchanges the local settings with the hold buffer. The swap button image is refreshed,
		/// the controls are refilled with events blocked, the noisemap is rebuilt, and the preset
		/// and file markers are cleared.
		/// </summary>
		private void toolStripButtonNoisemapSwap_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.SwapWithHold();
			toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
			SetControlsToProperties();
			BuildNoisemap();
			SetUIToNoPresetOrFile();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The controls are refreshed, the build runs and the UI is marked as file-based only when
		/// LoadFile returns true. If it returns false, the dialog's state is left as it was.
		/// </summary>
		private void toolStripButtonNoisemapOpen_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			if (m_cDeviceGeneratorNoisemapLocal.LoadFile())
			{
				SetControlsToProperties();
				BuildNoisemap();
				SetUIToFile();
			}
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The UI is marked as file-based only when SaveFile succeeds. ErrorManager.ShowErrorMsgbox
		/// is called whether or not the save succeeded.
		/// </summary>
		private void toolStripButtonNoisemapSave_Click(object sender, EventArgs e)
		{
			if (m_cDeviceGeneratorNoisemapLocal.SaveFile())
			{
				SetUIToFile();
			}
			ErrorManager.ShowErrorMsgbox();
		}

		/// <summary>
		/// Only copies the local settings to the clipboard. No control changes, so no event
		/// blocking is needed.
		/// </summary>
		private void toolStripButtonNoisemapCopy_Click(object sender, EventArgs e)
		{
			m_cDeviceGeneratorNoisemapLocal.ToClipboard();
		}

		/// <summary>
		/// FromClipboard's outcome is not tested. The controls are refilled, the noisemap is
		/// rebuilt and the preset or file marker is cleared every time, all with events blocked.
		/// </summary>
		private void toolStripButtonNoisemapPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.FromClipboard();
			SetControlsToProperties();
			BuildNoisemap();
			SetUIToNoPresetOrFile();
			m_nDoBlockEvents = false;
		}
	}
}
