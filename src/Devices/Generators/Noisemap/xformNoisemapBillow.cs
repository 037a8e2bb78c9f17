/*
 * Runs a modal editor for a billow noisemap generator, with a live 3D preview that is rebuilt on a
 * background thread. It holds three BillowDevice instances. The caller-supplied source is read on
 * load and on reset, and is written only when OK is pressed. The local copy is what every control
 * edits. The render copy is a snapshot taken just before each build, so the UI thread can keep
 * changing the local copy while a build runs. The m_nDoBlockEvents flag stops control change
 * events from re-entering while code itself sets controls. A build requested while another is
 * running is folded into a single pending rebuild, which starts when the running build completes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Noise.Generator;
using Random = System.Random;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
	internal class xformNoisemapBillow : XtraForm
	{
		/// <summary>
		/// Each value equals an index into PresetList.
		/// comboBoxEditGeneratorPresets_SelectedIndexChanged casts the combo's SelectedIndex
		/// straight to this enum, so the two orders must stay in step.
		/// </summary>
		private enum EPreset
		{
			Default = 0,
			Basic = 1,
			Bumpy = 2,
			Coastal = 3,
			GoWithTheFlow = 4,
			Islands = 5,
			Knots = 6,
			Lakes = 7,
			PuffMountains = 8,
			Rivers = 9
		}

		/// <summary>
		/// Set through dlgDeviceGeneratorNoisemapBillow before the form loads. Load closes the form
		/// when this is null or its Datamap is null or empty. Its settings are overwritten only in
		/// simpleButtonOK_Click, and its Datamap size feeds the full-size time estimate.
		/// </summary>
		private BillowDevice m_cDeviceGeneratorNoisemapSource;

		/// <summary>
		/// Working copy that all control handlers write into. It is refreshed from the source by
		/// ResetForm and pushed back to the source on OK.
		/// </summary>
		private BillowDevice m_cDeviceGeneratorNoisemapLocal = new BillowDevice();

		/// <summary>
		/// Snapshot copied from the local device in BuildNoisemap and executed on the worker
		/// thread. It keeps the running build apart from edits made on the UI thread meanwhile.
		/// </summary>
		private BillowDevice m_cDeviceGeneratorNoisemapRender = new BillowDevice();

		/// <summary>
		/// Re-entrancy guard. Code that sets control values sets this first, so the controls'
		/// change handlers return at once instead of writing back to the device and starting extra
		/// builds.
		/// </summary>
		private bool m_nDoBlockEvents;

		private xUCViewportControl m_cViewportControl;

		/// <summary>
		/// Shared by both seed Randomize buttons. Random.Next() returns 0 up to int.MaxValue - 1,
		/// which lies within the 0 to 2147483647 range given to the seed spin edits.
		/// </summary>
		private Random m_randomSeed = new Random();

		/// <summary>
		/// Order must match EPreset. The presets combo is filled from this array in
		/// InitializeFormContent.
		/// </summary>
		private static string[] PresetList = new string[10] { Resources.zNoisemap_Preset_Default, Resources.zNoisemap_Preset_Basic, Resources.zNoisemap_Preset_Bumpy, Resources.zNoisemap_Preset_Coastal, Resources.zNoisemap_Preset_GoWithTheFlow, Resources.zNoisemap_Preset_Islands, Resources.zNoisemap_Preset_Knots, Resources.zNoisemap_Preset_Lakes, Resources.zNoisemap_Preset_PuffMountains, Resources.zNoisemap_Preset_Rivers };

		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		/// <summary>
		/// Set only by the Preview button. RunWorkerCompleted then clears it and returns focus to
		/// that button, which SetInterfaceForBuild had disabled during the build.
		/// </summary>
		private bool m_nDoBuildWithPreviewButton;

		/// <summary>
		/// True from RunWorkerAsync until RunWorkerCompleted. BuildNoisemap checks it so that only
		/// one build runs at a time.
		/// </summary>
		private bool m_nIsBackgroundWorkerBusy;

		/// <summary>
		/// Records that at least one build was requested while busy. Any number of such requests
		/// collapse into one rebuild, and that rebuild copies the latest local settings when it
		/// starts.
		/// </summary>
		private bool m_nIsBackgroundWorkerRunPending;

		private IContainer components;

		private LabelControl labelControlHeightfieldDetail;

		private LabelControl labelControlHeightfieldRoughness;

		private LabelControl labelControlHeightfieldOutputOffset;

		private LabelControl labelControlHeightfieldDensity;

		private LabelControl labelControlHeightfieldOutputGain;

		private LabelControl labelControlSizeHill;

		private LabelControl labelControlSizeMountain;

		private LabelControl labelControlSizeContinent;

		private LabelControl labelControlGeneratorSeed;

		private LabelControl labelControlGeneratorPresets;

		private LabelControl labelControlGeneratorNoisefieldOffsetXY;

		private LabelControl labelControlGeneratorNoisefieldOffsetY;

		private LabelControl labelControlGeneratorNoisefieldOffsetX;

		private LabelControl labelControlSizeBoulder;

		private LabelControl labelControlHeightfieldShape;

		private LabelControl labelControlHeightfieldNoisefieldLayout;

		private xUCPreviewOpenGL xucPreviewOpenGLMain;

		private LabelControl labelControlGeneratorType;

		private LabelControl labelControlStatisticsHigh;

		private LabelControl labelControlStatisticsRangeValue;

		private LabelControl labelControlStatisticsHighValue;

		private LabelControl labelControlStatisticsRange;

		private LabelControl labelControlStatisticsLow;

		private LabelControl labelControlStatisticsLowValue;

		private ToolStrip toolStripNoisemap;

		private ToolStripButton toolStripButtonNoisemapRandom;

		private ToolStripButton toolStripButtonNoisemapHold;

		private ToolStripButton toolStripButtonNoisemapSwap;

		private ToolStripSeparator toolStripNoisemapSeparator2;

		private ToolStripButton toolStripButtonNoisemapOpen;

		private ToolStripSeparator toolStripNoisemapSeparator3;

		private ToolStripSeparator toolStripNoisemapSeparator1;

		private ToolStripButton toolStripButtonNoisemapSave;

		private ToolStripButton toolStripButtonNoisemapCopy;

		private ToolStripButton toolStripButtonNoisemapPaste;

		private ToolStripSeparator toolStripNoisemapSeparator4;

		private ToolStripButton toolStripButtonNoisemapReset;

		private ToolStripButton toolStripButtonNoisemapDefault;

		private ImageList imageListShape;

		private SimpleButton simpleButtonOK;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonPreview;

		private ProgressBarControl progressBarControlBuild;

		private SimpleButton simpleButtonGeneratorNoisefieldOffsetXYZero;

		private SimpleButton simpleButtonGeneratorRandomSeed;

		private CheckEdit checkEditGeneratorNoisefieldOffsetXY10;

		private SpinEdit spinEditGeneratorNoisefieldOffsetX;

		private SpinEdit spinEditGeneratorNoisefieldOffsetY;

		private SpinEdit spinEditGeneratorSeed;

		private CheckEdit checkEditGeneratorReseed;

		private ComboBoxEdit comboBoxEditGeneratorPresets;

		private ComboBoxEdit comboBoxEditGeneratorType;

		private SpinEdit spinEditSize;

		private GroupControl groupControlNoisemap;

		private GroupControl groupControlGenerator;

		private GroupControl groupControlStatistics;

		private GroupControl groupControlHeightfield;

		private GroupControl groupControlSize;

		private SpinEdit spinEditHeightfieldNoisefieldLayout;

		private SpinEdit spinEditHeightfieldDetail;

		private SpinEdit spinEditHeightfieldRoughness;

		private SpinEdit spinEditHeightfieldDensity;

		private SpinEdit spinEditHeightfieldOutputGain;

		private SpinEdit spinEditHeightfieldOutputOffset;

		private ImageComboBoxEdit imageComboBoxEditHeightfieldShape;

		private TrackBarControl trackBarControlSize;

		private TrackBarControl trackBarControlHeightfieldNoisefieldLayout;

		private TrackBarControl trackBarControlHeightfieldDetail;

		private TrackBarControl trackBarControlHeightfieldRoughness;

		private TrackBarControl trackBarControlHeightfieldShape;

		private TrackBarControl trackBarControlHeightfieldDensity;

		private TrackBarControl trackBarControlHeightfieldOutputGain;

		private TrackBarControl trackBarControlHeightfieldOutputOffset;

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
		/// Write-only. It must be set before the form is shown, or Load closes the form.
		/// </summary>
		public BillowDevice dlgDeviceGeneratorNoisemapBillow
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
		/// InitializeComponent must run first, because InitializeFormContent configures the
		/// controls it creates.
		/// </summary>
		public xformNoisemapBillow()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		/// <summary>
		/// Sets up control ranges, images and the worker with events blocked, so no change handler
		/// fires against the still-default local device. Each trackbar and its paired spin edit get
		/// the same range, because their handlers copy values between them directly.
		/// </summary>
		private void InitializeFormContent()
		{
			// Replaced by the default cursor in the Shown handler, after the first build has been
			// started.
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			ResetFormTitle();
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			XtraFormx.SetKeyPreview(this);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			toolStripNoisemap.Renderer = new ToolStripProfessionalRenderer(new WindowTheme.ColorTableToolStripControl());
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
			// DisableTextEditor leaves the presets combo selectable only, which keeps
			// SelectedIndex a valid EPreset index or -1.
			ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorPresets);
			comboBoxEditGeneratorPresets.Properties.Items.AddRange(PresetList);
			SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetX);
			SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetX);
			SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetX, -999999m, 999999m);
			SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetY);
			SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetY);
			SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetY, -999999m, 999999m);
			SpinEditx.FiringModeDefault(spinEditGeneratorSeed);
			SpinEditx.MaskNumericDecimal(spinEditGeneratorSeed);
			// Seed range spans the non-negative int values, so the (int) casts on this spin edit
			// in the handlers cannot overflow.
			SpinEditx.MinimumMaximum(spinEditGeneratorSeed, 0m, 2147483647m);
			ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorType);
			comboBoxEditGeneratorType.Properties.Items.AddRange(Billow.BillowTypeList);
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
			TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDetail, 1, 16);
			TrackBarControlx.LargeChange(trackBarControlHeightfieldDetail);
			TrackBarControlx.TickFrequency(trackBarControlHeightfieldDetail);
			SpinEditx.FiringModeDefault(spinEditHeightfieldDetail);
			SpinEditx.MaskNumericDecimal(spinEditHeightfieldDetail);
			SpinEditx.MinimumMaximum(spinEditHeightfieldDetail, 1m, 16m);
			TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldRoughness, 1, 100);
			TrackBarControlx.LargeChange(trackBarControlHeightfieldRoughness);
			TrackBarControlx.TickFrequency(trackBarControlHeightfieldRoughness);
			SpinEditx.FiringModeDefault(spinEditHeightfieldRoughness);
			SpinEditx.MaskNumericDecimal(spinEditHeightfieldRoughness);
			SpinEditx.MinimumMaximum(spinEditHeightfieldRoughness, 1m, 100m);
			// Shape runs 1 to 19 on the trackbar, while the image combo filled by
			// SetShapeComboBoxEdit is indexed from 0. The shape handlers convert between them with
			// a plus or minus 1. This trackbar has no paired spin edit.
			TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldShape, 1, 19);
			TrackBarControlx.LargeChange(trackBarControlHeightfieldShape);
			TrackBarControlx.TickFrequency(trackBarControlHeightfieldShape);
			Common.SetShapeComboBoxEdit(imageComboBoxEditHeightfieldShape, imageListShape);
			TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDensity, 100, 400);
			TrackBarControlx.LargeChange(trackBarControlHeightfieldDensity);
			TrackBarControlx.TickFrequency(trackBarControlHeightfieldDensity);
			SpinEditx.FiringModeDefault(spinEditHeightfieldDensity);
			SpinEditx.MaskNumericDecimal(spinEditHeightfieldDensity);
			SpinEditx.MinimumMaximum(spinEditHeightfieldDensity, 100m, 400m);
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
			// Setting Checked here fires no useful handler, because events are blocked.
			// SetNoisefieldOffsetXYIncrement is therefore called explicitly to apply the
			// increment.
			checkEditGeneratorNoisefieldOffsetXY10.Checked = Preferences.NoisemapOffsetXYx10;
			SetNoisefieldOffsetXYIncrement();
			m_nIsBackgroundWorkerBusy = false;
			// ProgressChanged and RunWorkerCompleted are marshalled back to the UI thread by
			// BackgroundWorker, so they may touch controls. DoWork runs on a pool thread.
			m_backgroundWorker.DoWork += backgroundWorker_DoWork;
			m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
			m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			m_backgroundWorker.WorkerReportsProgress = true;
			// Cancellation is off, so a started build runs to the end. SetInterfaceForBuild keeps
			// the form from being closed until then.
			m_backgroundWorker.WorkerSupportsCancellation = false;
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Returns early with Close when the source device or its datamap is missing, leaving the
		/// event block on because the form is closing. Otherwise it sets up the preview on the
		/// source datamap, copies the source into the local device, then fills the controls. The
		/// first build is left to the Shown handler.
		/// </summary>
		private void xformNoisemapBillow_Load(object sender, EventArgs e)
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
			xucPreviewOpenGLMain.Initialize(m_cDeviceGeneratorNoisemapSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cDeviceGeneratorNoisemapSource.SIMDCount, m_cDeviceGeneratorNoisemapSource.ThreadCount);
			// In ModifiedOnly mode the panel exposes DatamapModified. backgroundWorker_DoWork
			// renders into it, and the statistics labels read from it.
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.ModifiedOnly, PreviewOpenGLPanel.EViewMode.Perspective, m_cDeviceGeneratorNoisemapSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Colorset.EName.Earth, true);
			ResetForm();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The first preview build starts here rather than in Load. BuildNoisemap does nothing if
		/// the preview panel is not yet valid.
		/// </summary>
		private void xformNoisemapBillow_Shown(object sender, EventArgs e)
		{
			BuildNoisemap();
			Cursor.Current = Cursors.Default;
		}

		private void xformNoisemapBillow_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_backgroundWorker.Dispose();
		}

		/// <summary>
		/// F5 requests a rebuild. If a build is already running, it is queued as pending instead of
		/// running twice.
		/// </summary>
		private void xformNoisemapBillow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				BuildNoisemap();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Re-reads every control into the local device, then copies the local device and the
		/// preview's current colorset into the caller's source. Events stay blocked so the reads
		/// start no new build. The source is not touched unless this button is used.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			GetPropertiesFromControls();
			m_cDeviceGeneratorNoisemapSource.Copy(m_cDeviceGeneratorNoisemapLocal);
			m_cDeviceGeneratorNoisemapSource.Colorset.Copy(xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);
			Close();
		}

		private void simpleButtonPreview_Click(object sender, EventArgs e)
		{
			m_nDoBuildWithPreviewButton = true;
			BuildNoisemap();
		}

		/// <summary>
		/// Randomizes the local device, pushes it to the controls and rebuilds. It then clears the
		/// preset selection and file name, since the settings no longer match either. All of this
		/// happens with events blocked, so neither the controls nor the preset combo react.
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
		/// Stores the current local settings in the device's hold buffer and shows that buffer's
		/// image on the Swap button.
		/// </summary>
		private void toolStripButtonNoisemapHold_Click(object sender, EventArgs e)
		{
			m_cDeviceGeneratorNoisemapLocal.CopyToHold();
			toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
		}

		/// <summary>
		/// Exchanges the live settings with the hold buffer, refreshes the Swap button image and
		/// the controls, then rebuilds with the swapped-in settings.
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
		/// The controls, the preview and the file title are updated only when LoadFile returns
		/// true. A declined or failed load leaves the form as it was.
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
		/// The title shows the file name only after a successful save. ErrorManager.ShowErrorMsgbox
		/// is called whether or not SaveFile succeeded.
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

		/// <summary>
		/// Replaces the local settings with the clipboard contents, then refreshes the controls and
		/// preview and clears any preset or file association.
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

		/// <summary>
		/// Discards all edits by copying the caller's source into the local device again.
		/// ResetFormTitle, called from ResetForm, also drops any loaded file name.
		/// </summary>
		private void toolStripButtonNoisemapReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			ResetForm();
			SetControlsToProperties();
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Selects preset 0 while events are blocked, so the preset handler does not run.
		/// SelectDefault is applied directly instead.
		/// </summary>
		private void toolStripButtonNoisemapDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			ResetFormTitle();
			comboBoxEditGeneratorPresets.SelectedIndex = 0;
			SelectDefault();
			SetControlsToProperties();
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Applies the chosen preset to the local device, refreshes the controls and rebuilds.
		/// ResetFormTitle afterwards drops any file association. An index of -1 matches no case, so
		/// only the refresh and rebuild run, with the settings unchanged.
		/// </summary>
		private void comboBoxEditGeneratorPresets_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			switch ((EPreset)comboBoxEditGeneratorPresets.SelectedIndex)
			{
			case EPreset.Default:
				SelectDefault();
				break;
			case EPreset.Basic:
                // The eighteen positional values are passed straight to
                // BillowDevice.SetProperties, which defines what each one sets. Every preset shown
                // also picks the Earth colorset.
                m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Billow.EBillowType.Type1Billow, 800, 0, 6, 42, 1, 180, 65, 540, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Earth);
				break;
			case EPreset.Bumpy:
                m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Billow.EBillowType.Type3Bumpy, 500, 0, 16, 40, 1, 200, 80, 572, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Earth);
				break;
			case EPreset.Coastal:
                m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Billow.EBillowType.Type3Bumpy, 270, 345, 8, 35, 10, 200, 76, 562, true, 0, Warp.EInterpolationType.Quintic, 2000, 20);
				SelectColorset(Colorset.EName.Earth);
				break;
			case EPreset.GoWithTheFlow:
                m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Billow.EBillowType.Type2River, 500, 1000, 16, 40, 10, 200, 72, 555, true, 0, Warp.EInterpolationType.Quintic, 1000, 50);
				SelectColorset(Colorset.EName.Earth);
				break;
			case EPreset.Islands:
                m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Billow.EBillowType.Type5Island, 750, 760, 16, 40, 1, 200, 44, 483, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Earth);
				break;
			case EPreset.Knots:
                m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Billow.EBillowType.Type3Bumpy, 500, 0, 16, 50, 17, 200, 106, 636, true, 0, Warp.EInterpolationType.Quintic, 2000, 50);
				SelectColorset(Colorset.EName.Earth);
				break;
			case EPreset.Lakes:
                m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Billow.EBillowType.Type4Lake, 550, 145, 16, 40, 1, 200, 49, 494, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Earth);
				break;
			case EPreset.PuffMountains:
                m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Billow.EBillowType.Type1Billow, 800, 500, 16, 40, 1, 200, 58, 518, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Earth);
				break;
			case EPreset.Rivers:
                m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Billow.EBillowType.Type2River, 500, 300, 16, 40, 1, 200, 89, 596, false, 0, Warp.EInterpolationType.Quintic, 0, 0);
				SelectColorset(Colorset.EName.Earth);
				break;
			}
			SetControlsToProperties();
			BuildNoisemap();
			ResetFormTitle();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The decimal spin value is truncated to int. The plus or minus 999999 range fits in an
		/// int. The X and Y offsets are edited only by spin edits, so no partner control needs
		/// mirroring.
		/// </summary>
		private void spinEditGeneratorNoisefieldOffsetX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditGeneratorNoisefieldOffsetY_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Changes only the spin step between 1 and 10. The offsets themselves are unchanged and no
		/// rebuild is triggered.
		/// </summary>
		private void checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				SetNoisefieldOffsetXYIncrement();
			}
		}

		/// <summary>
		/// Both spin edits are zeroed under the event block, so their handlers do not each start a
		/// build. The device offsets are set directly and a single build follows.
		/// </summary>
		private void simpleButtonGeneratorNoisefieldOffsetXYZero_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			spinEditGeneratorNoisefieldOffsetX.Value = 0m;
			spinEditGeneratorNoisefieldOffsetY.Value = 0m;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = 0;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = 0;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// An edit to the seed spin value becomes the generator seed, followed by a rebuild.
		/// </summary>
		private void spinEditGeneratorSeed_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The new seed goes into the device first and is then mirrored into the spin edit, with
		/// events blocked so the spin handler does not build a second time.
		/// </summary>
		private void simpleButtonGeneratorRandomSeed_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = m_randomSeed.Next();
			spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// This handler does not set the event block, because it updates no other control.
		/// BuildNoisemap does not touch the controls, so no handler re-enters.
		/// </summary>
		private void checkEditGeneratorReseed_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;
				BuildNoisemap();
			}
		}

		/// <summary>
		/// SelectedIndex is cast to Billow.EBillowType, which relies on Billow.BillowTypeList
		/// having the same order as that enum.
		/// </summary>
		private void comboBoxEditGeneratorType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.BillowType = (Billow.EBillowType)comboBoxEditGeneratorType.SelectedIndex;
				BuildNoisemap();
			}
		}

		/// <summary>
		/// This is the trackbar half of a paired control. It writes the device, then mirrors the
		/// value into the spin edit under the block so the spin handler does not fire. For example,
		/// dragging to 500 sets Size to 500 and the spin edit to 500, and starts exactly one build.
		/// The later trackbar and spin pairs follow this same pattern.
		/// </summary>
		private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = trackBarControlSize.Value;
			spinEditSize.Value = trackBarControlSize.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Reverse direction of the Size pair. The (int) cast truncates the decimal before it is
		/// stored and before the trackbar is moved.
		/// </summary>
		private void spinEditSize_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;
			trackBarControlSize.Value = (int)spinEditSize.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlHeightfieldNoisefieldLayout_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = trackBarControlHeightfieldNoisefieldLayout.Value;
			spinEditHeightfieldNoisefieldLayout.Value = trackBarControlHeightfieldNoisefieldLayout.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditHeightfieldNoisefieldLayout_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
			trackBarControlHeightfieldNoisefieldLayout.Value = (int)spinEditHeightfieldNoisefieldLayout.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlHeightfieldDetail_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = trackBarControlHeightfieldDetail.Value;
			spinEditHeightfieldDetail.Value = trackBarControlHeightfieldDetail.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditHeightfieldDetail_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int)spinEditHeightfieldDetail.Value;
			trackBarControlHeightfieldDetail.Value = (int)spinEditHeightfieldDetail.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlHeightfieldRoughness_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = trackBarControlHeightfieldRoughness.Value;
			spinEditHeightfieldRoughness.Value = trackBarControlHeightfieldRoughness.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditHeightfieldRoughness_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int)spinEditHeightfieldRoughness.Value;
			trackBarControlHeightfieldRoughness.Value = (int)spinEditHeightfieldRoughness.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Converts the 1-based trackbar value to the 0-based image combo index. For example,
		/// trackbar value 5 selects combo item 4.
		/// </summary>
		private void trackBarControlHeightfieldShape_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;
			imageComboBoxEditHeightfieldShape.SelectedIndex = trackBarControlHeightfieldShape.Value - 1;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Reverse of the trackbar mapping: combo index 4 becomes Shape 5 and trackbar value 5.
		/// </summary>
		private void imageComboBoxHeightfieldShape_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;
			trackBarControlHeightfieldShape.Value = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlHeightfieldDensity_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = trackBarControlHeightfieldDensity.Value;
			spinEditHeightfieldDensity.Value = trackBarControlHeightfieldDensity.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditHeightfieldDensity_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int)spinEditHeightfieldDensity.Value;
			trackBarControlHeightfieldDensity.Value = (int)spinEditHeightfieldDensity.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlHeightfieldOutputGain_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = trackBarControlHeightfieldOutputGain.Value;
			spinEditHeightfieldOutputGain.Value = trackBarControlHeightfieldOutputGain.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditHeightfieldOutputGain_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)spinEditHeightfieldOutputGain.Value;
			trackBarControlHeightfieldOutputGain.Value = (int)spinEditHeightfieldOutputGain.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlHeightfieldOutputOffset_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;
			spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditHeightfieldOutputOffset_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
			trackBarControlHeightfieldOutputOffset.Value = (int)spinEditHeightfieldOutputOffset.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The warp settings are stored whether or not warp is enabled. This checkbox only toggles
		/// IsWarpEnable and rebuilds.
		/// </summary>
		private void checkEditWarpEnable_CheckedChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditWarpSeed_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)spinEditWarpSeed.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Works like the generator seed button, but writes WarpSeed and its spin edit.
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
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			// SelectedIndex is cast to Warp.EInterpolationType, so Warp.InterpolationTypeList must
			// list its entries in enum order.
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (Warp.EInterpolationType)comboBoxEditWarpInterpolateType.SelectedIndex;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlWarpFrequency_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = trackBarControlWarpFrequency.Value;
			spinEditWarpFrequency.Value = trackBarControlWarpFrequency.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditWarpFrequency_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)spinEditWarpFrequency.Value;
			trackBarControlWarpFrequency.Value = (int)spinEditWarpFrequency.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlWarpGain_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = trackBarControlWarpGain.Value;
			spinEditWarpGain.Value = trackBarControlWarpGain.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		private void spinEditWarpGain_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)spinEditWarpGain.Value;
			trackBarControlWarpGain.Value = (int)spinEditWarpGain.Value;
			BuildNoisemap();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The help handlers show a popup at the cursor with a resource string for their control.
		/// The paired trackbar and spin edit handlers share one string.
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

		private void checkEditGeneratorReseed_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditGeneratorReseed, Resources.zFormGeneratorNoisemap_ContextHelp_Reseed, Cursor.Position);
		}

		private void comboBoxEditGeneratorType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditGeneratorType, Resources.zFormGeneratorNoisemap_ContextHelp_Type, Cursor.Position);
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

		private void imageComboBoxHeightfieldShape_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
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

		private void checkEditWarpEnable_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditWarpEnable, Resources.zFormGeneratorNoisemap_ContextHelp_WarpEnable, Cursor.Position);
		}

		private void spinEditWarpSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// This handler uses a zFormNoisemap_ prefixed resource, unlike the
			// zFormGeneratorNoisemap_ names used by its neighbours.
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
		/// Besides restoring the plain title, this clears the local device's filespec. Callers use
		/// it whenever the settings stop matching a loaded or saved file.
		/// </summary>
		private void ResetFormTitle()
		{
			base.Text = Resources.zFormGeneratorNoisemapBillow_Title;
			m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
		}

		/// <summary>
		/// The title is reset before the copy. Copying the source into the local device then brings
		/// back the caller's settings.
		/// </summary>
		private void ResetForm()
		{
			ResetFormTitle();
			m_cDeviceGeneratorNoisemapLocal.Copy(m_cDeviceGeneratorNoisemapSource);
		}

		/// <summary>
		/// Restores the device defaults and the Earth colorset with auto range, the same colorset
		/// every preset uses.
		/// </summary>
		private void SelectDefault()
		{
			m_cDeviceGeneratorNoisemapLocal.Default();
			SelectColorset(Colorset.EName.Earth);
		}

		/// <summary>
		/// Disabling OK, Cancel, Preview and the close box keeps the form from committing or
		/// closing mid-render, which matters because the worker cannot be cancelled. The progress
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
		/// Called on the UI thread. An invalid preview panel drops the request outright, without
		/// queuing it. When idle, it takes a fresh snapshot into the render device before
		/// RunWorkerAsync, so the worker never reads the live local device. When busy, it only
		/// marks a pending rerun.
		/// </summary>
		private void BuildNoisemap()
		{
			if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
			{
				return;
			}
			if (!m_nIsBackgroundWorkerBusy)
			{
				SetInterfaceForBuild(nEnabled: false);
				xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
				xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
				m_cDeviceGeneratorNoisemapRender.Copy(m_cDeviceGeneratorNoisemapLocal);
				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
			}
			else
			{
				m_nIsBackgroundWorkerRunPending = true;
			}
		}

		/// <summary>
		/// nIsAutoRange defaults to true, so presets and defaults fit the colors to the data's
		/// range.
		/// </summary>
		private void SelectColorset(Colorset.EName eName, bool nIsAutoRange = true)
		{
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(eName, nIsAutoRange);
		}

		/// <summary>
		/// Writes every device value into its controls. Callers must set m_nDoBlockEvents first, or
		/// each assignment would run its handler and start a build. Load and the toolbar handlers
		/// all do this.
		/// </summary>
		private void SetControlsToProperties()
		{
			spinEditGeneratorNoisefieldOffsetX.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX;
			spinEditGeneratorNoisefieldOffsetY.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY;
			spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
			checkEditGeneratorReseed.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed;
			comboBoxEditGeneratorType.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.BillowType;
			trackBarControlSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
			spinEditSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
			trackBarControlHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
			spinEditHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
			trackBarControlHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
			spinEditHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
			trackBarControlHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;
			spinEditHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;
			trackBarControlHeightfieldShape.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape;
			// Shape is 1-based and the image combo is 0-based, so Shape 1 selects item 0.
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

		/// <summary>
		/// Reads the controls back into the local device just before OK copies it out. Shape comes
		/// from the 1-based trackbar rather than the image combo, and spin values are truncated to
		/// int.
		/// </summary>
		private void GetPropertiesFromControls()
		{
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.BillowType = (Billow.EBillowType)comboBoxEditGeneratorType.SelectedIndex;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int)spinEditHeightfieldDetail.Value;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int)spinEditHeightfieldRoughness.Value;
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

		private void SetNoisefieldOffsetXYIncrement()
		{
			// The step size applies to both offset spin edits together. For example, with x10
			// checked, one spin click moves OffsetX from 0 to 10.
			if (checkEditGeneratorNoisefieldOffsetXY10.Checked)
			{
				spinEditGeneratorNoisefieldOffsetX.Properties.Increment = 10m;
				spinEditGeneratorNoisefieldOffsetY.Properties.Increment = 10m;
			}
			else
			{
				spinEditGeneratorNoisefieldOffsetX.Properties.Increment = 1m;
				spinEditGeneratorNoisefieldOffsetY.Properties.Increment = 1m;
			}
		}

		/// <summary>
		/// Setting index -1 is done by callers with events blocked, so the preset handler does not
		/// run for it.
		/// </summary>
		private void SetUIToNoPresetOrFile()
		{
			ResetFormTitle();
			comboBoxEditGeneratorPresets.SelectedIndex = -1;
		}

		/// <summary>
		/// The title becomes the base title joined by a dash with the loaded or saved file name.
		/// The preset selection is cleared because the file's settings replace any preset.
		/// </summary>
		private void SetUIToFile()
		{
			base.Text = Stringx.JoinWithDash(Resources.zFormGeneratorNoisemapBillow_Title, m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);
			comboBoxEditGeneratorPresets.SelectedIndex = -1;
		}

		/// <summary>
		/// Runs off the UI thread. The render device writes into the panel's DatamapModified and
		/// reports progress through the worker, and the preview data is prepared here too. An
		/// exception would reach RunWorkerCompleted as e.Error.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			m_cDeviceGeneratorNoisemapRender.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
			e.Result = true;
		}

		/// <summary>
		/// Receives the percentages that Execute reports through m_backgroundWorker.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBarControlBuild.Position = e.ProgressPercentage;
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// e.Error is tested first, so e.Result is read only after a build without an
			// exception, and only then is the 3D view refreshed.
			if (e.Error == null && (bool)e.Result)
			{
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}
			SetInterfaceForBuild(nEnabled: true);
			// The time for the preview-sized build is scaled by EstimatedMilliseconds, using the
			// source datamap size and the preview datamap size, to give the estimate for a
			// full-size build.
			int nTimeMillisecondsToBuild = m_cDeviceGeneratorNoisemapRender.ExecuteTime;
			int nEstimatedMilliseconds = DateTimex.EstimatedMilliseconds(m_cDeviceGeneratorNoisemapSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nTimeMillisecondsToBuild);
			xucPreviewOpenGLMain.SetTimeToBuild(nTimeMillisecondsToBuild);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedMilliseconds);
			xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;
			xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
			// High, Low and Range come from the freshly rendered preview datamap, not from the
			// source.
			labelControlStatisticsHighValue.Text = Convert.ToString(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High);
			labelControlStatisticsLowValue.Text = Convert.ToString(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low);
			labelControlStatisticsRangeValue.Text = Convert.ToString(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range);
			if (m_nDoBuildWithPreviewButton)
			{
				m_nDoBuildWithPreviewButton = false;
				simpleButtonPreview.Focus();
			}
			// The busy flag must be cleared before the pending check. Otherwise BuildNoisemap
			// would just set the pending flag again and no rerun would ever start.
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending)
			{
				m_nIsBackgroundWorkerRunPending = false;
				BuildNoisemap();
			}
		}

		/// <summary>
		/// Disposes the designer's component container, which owns imageListShape. The worker is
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
		/// Creates the controls, lays them out and wires their events to the handlers above.
		/// Renaming a handler needs the matching change here. Cancel has a HelpRequested handler
		/// but no Click handler in this wiring.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAMERA.HMES.Devices.Generators.Noisemap.xformNoisemapBillow));
			this.comboBoxEditGeneratorPresets = new DevExpress.XtraEditors.ComboBoxEdit();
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
			this.labelControlStatisticsHigh = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsRangeValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsHighValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsRange = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsLow = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsLowValue = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditGeneratorType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEditGeneratorReseed = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditGeneratorSeed = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.SpinEdit();
			this.checkEditGeneratorNoisefieldOffsetXY10 = new DevExpress.XtraEditors.CheckEdit();
			this.simpleButtonGeneratorRandomSeed = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlGeneratorType = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonGeneratorNoisefieldOffsetXYZero = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlGeneratorSeed = new DevExpress.XtraEditors.LabelControl();
			this.labelControlGeneratorNoisefieldOffsetXY = new DevExpress.XtraEditors.LabelControl();
			this.labelControlGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.LabelControl();
			this.labelControlGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldShape = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldDetail = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldRoughness = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldOutputOffset = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldDensity = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldOutputGain = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSizeBoulder = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSizeHill = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSizeMountain = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSizeContinent = new DevExpress.XtraEditors.LabelControl();
			this.labelControlGeneratorPresets = new DevExpress.XtraEditors.LabelControl();
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.imageListShape = new System.Windows.Forms.ImageList(this.components);
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
			this.groupControlNoisemap = new DevExpress.XtraEditors.GroupControl();
			this.groupControlStatistics = new DevExpress.XtraEditors.GroupControl();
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
			this.spinEditHeightfieldDensity = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditHeightfieldRoughness = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditHeightfieldDetail = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.SpinEdit();
			this.groupControlSize = new DevExpress.XtraEditors.GroupControl();
			this.trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
			this.groupControlGenerator = new DevExpress.XtraEditors.GroupControl();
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
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).BeginInit();
			this.toolStripNoisemap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorReseed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorNoisefieldOffsetXY10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlNoisemap)).BeginInit();
			this.groupControlNoisemap.SuspendLayout();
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
			((System.ComponentModel.ISupportInitialize)(this.groupControlGenerator)).BeginInit();
			this.groupControlGenerator.SuspendLayout();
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
			// labelControlStatisticsHighValue
			// 
			this.labelControlStatisticsHighValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlStatisticsHighValue.Location = new System.Drawing.Point(63, 28);
			this.labelControlStatisticsHighValue.Name = "labelControlStatisticsHighValue";
			this.labelControlStatisticsHighValue.Size = new System.Drawing.Size(65, 15);
			this.labelControlStatisticsHighValue.TabIndex = 1;
			this.labelControlStatisticsHighValue.Text = "0";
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
			// labelControlStatisticsLowValue
			// 
			this.labelControlStatisticsLowValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlStatisticsLowValue.Location = new System.Drawing.Point(189, 28);
			this.labelControlStatisticsLowValue.Name = "labelControlStatisticsLowValue";
			this.labelControlStatisticsLowValue.Size = new System.Drawing.Size(65, 15);
			this.labelControlStatisticsLowValue.TabIndex = 3;
			this.labelControlStatisticsLowValue.Text = "0";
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
			// labelControlGeneratorType
			// 
			this.labelControlGeneratorType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlGeneratorType.Location = new System.Drawing.Point(8, 108);
			this.labelControlGeneratorType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlGeneratorType.Name = "labelControlGeneratorType";
			this.labelControlGeneratorType.Size = new System.Drawing.Size(65, 15);
			this.labelControlGeneratorType.TabIndex = 11;
			this.labelControlGeneratorType.Text = "Type:";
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
			// labelControlGeneratorSeed
			// 
			this.labelControlGeneratorSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlGeneratorSeed.Location = new System.Drawing.Point(8, 57);
			this.labelControlGeneratorSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
			this.labelControlGeneratorSeed.Size = new System.Drawing.Size(65, 15);
			this.labelControlGeneratorSeed.TabIndex = 7;
			this.labelControlGeneratorSeed.Text = "Seed:";
			// 
			// labelControlGeneratorNoisefieldOffsetXY
			// 
			this.labelControlGeneratorNoisefieldOffsetXY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlGeneratorNoisefieldOffsetXY.Location = new System.Drawing.Point(8, 31);
			this.labelControlGeneratorNoisefieldOffsetXY.Margin = new System.Windows.Forms.Padding(6, 9, 3, 3);
			this.labelControlGeneratorNoisefieldOffsetXY.Name = "labelControlGeneratorNoisefieldOffsetXY";
			this.labelControlGeneratorNoisefieldOffsetXY.Size = new System.Drawing.Size(43, 15);
			this.labelControlGeneratorNoisefieldOffsetXY.TabIndex = 0;
			this.labelControlGeneratorNoisefieldOffsetXY.Text = "Offset:";
			// 
			// labelControlGeneratorNoisefieldOffsetY
			// 
			this.labelControlGeneratorNoisefieldOffsetY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(151, 31);
			this.labelControlGeneratorNoisefieldOffsetY.Name = "labelControlGeneratorNoisefieldOffsetY";
			this.labelControlGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(17, 15);
			this.labelControlGeneratorNoisefieldOffsetY.TabIndex = 3;
			this.labelControlGeneratorNoisefieldOffsetY.Text = "Y:";
			// 
			// labelControlGeneratorNoisefieldOffsetX
			// 
			this.labelControlGeneratorNoisefieldOffsetX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(56, 31);
			this.labelControlGeneratorNoisefieldOffsetX.Name = "labelControlGeneratorNoisefieldOffsetX";
			this.labelControlGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(17, 15);
			this.labelControlGeneratorNoisefieldOffsetX.TabIndex = 1;
			this.labelControlGeneratorNoisefieldOffsetX.Text = "X:";
			// 
			// labelControlHeightfieldNoisefieldLayout
			// 
			this.labelControlHeightfieldNoisefieldLayout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(8, 30);
			this.labelControlHeightfieldNoisefieldLayout.Margin = new System.Windows.Forms.Padding(6, 9, 3, 3);
			this.labelControlHeightfieldNoisefieldLayout.Name = "labelControlHeightfieldNoisefieldLayout";
			this.labelControlHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldNoisefieldLayout.TabIndex = 0;
			this.labelControlHeightfieldNoisefieldLayout.Text = "Layout:";
			// 
			// labelControlHeightfieldShape
			// 
			this.labelControlHeightfieldShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlHeightfieldShape.Location = new System.Drawing.Point(8, 108);
			this.labelControlHeightfieldShape.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldShape.Name = "labelControlHeightfieldShape";
			this.labelControlHeightfieldShape.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldShape.TabIndex = 9;
			this.labelControlHeightfieldShape.Text = "Shape:";
			// 
			// labelControlHeightfieldDetail
			// 
			this.labelControlHeightfieldDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlHeightfieldDetail.Location = new System.Drawing.Point(8, 56);
			this.labelControlHeightfieldDetail.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldDetail.Name = "labelControlHeightfieldDetail";
			this.labelControlHeightfieldDetail.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldDetail.TabIndex = 3;
			this.labelControlHeightfieldDetail.Text = "Detail:";
			// 
			// labelControlHeightfieldRoughness
			// 
			this.labelControlHeightfieldRoughness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlHeightfieldRoughness.Location = new System.Drawing.Point(8, 82);
			this.labelControlHeightfieldRoughness.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldRoughness.Name = "labelControlHeightfieldRoughness";
			this.labelControlHeightfieldRoughness.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldRoughness.TabIndex = 6;
			this.labelControlHeightfieldRoughness.Text = "Roughness:";
			// 
			// labelControlHeightfieldOutputOffset
			// 
			this.labelControlHeightfieldOutputOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlHeightfieldOutputOffset.Location = new System.Drawing.Point(8, 186);
			this.labelControlHeightfieldOutputOffset.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
			this.labelControlHeightfieldOutputOffset.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldOutputOffset.TabIndex = 18;
			this.labelControlHeightfieldOutputOffset.Text = "Offset:";
			// 
			// labelControlHeightfieldDensity
			// 
			this.labelControlHeightfieldDensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlHeightfieldDensity.Location = new System.Drawing.Point(8, 134);
			this.labelControlHeightfieldDensity.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldDensity.Name = "labelControlHeightfieldDensity";
			this.labelControlHeightfieldDensity.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldDensity.TabIndex = 12;
			this.labelControlHeightfieldDensity.Text = "Density:";
			// 
			// labelControlHeightfieldOutputGain
			// 
			this.labelControlHeightfieldOutputGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlHeightfieldOutputGain.Location = new System.Drawing.Point(8, 160);
			this.labelControlHeightfieldOutputGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldOutputGain.Name = "labelControlHeightfieldOutputGain";
			this.labelControlHeightfieldOutputGain.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldOutputGain.TabIndex = 15;
			this.labelControlHeightfieldOutputGain.Text = "Gain:";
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
			// labelControlSizeHill
			// 
			this.labelControlSizeHill.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSizeHill.Location = new System.Drawing.Point(189, 51);
			this.labelControlSizeHill.Margin = new System.Windows.Forms.Padding(33, 0, 3, 0);
			this.labelControlSizeHill.Name = "labelControlSizeHill";
			this.labelControlSizeHill.Size = new System.Drawing.Size(65, 15);
			this.labelControlSizeHill.TabIndex = 4;
			this.labelControlSizeHill.Text = "Hill";
			// 
			// labelControlSizeMountain
			// 
			this.labelControlSizeMountain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSizeMountain.Location = new System.Drawing.Point(88, 51);
			this.labelControlSizeMountain.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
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
			// labelControlGeneratorPresets
			// 
			this.labelControlGeneratorPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlGeneratorPresets.Location = new System.Drawing.Point(8, 55);
			this.labelControlGeneratorPresets.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
			this.labelControlGeneratorPresets.Name = "labelControlGeneratorPresets";
			this.labelControlGeneratorPresets.Size = new System.Drawing.Size(65, 15);
			this.labelControlGeneratorPresets.TabIndex = 1;
			this.labelControlGeneratorPresets.Text = "Presets:";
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
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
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
			// progressBarControlBuild
			// 
			this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
			this.progressBarControlBuild.Name = "progressBarControlBuild";
			this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			this.progressBarControlBuild.TabIndex = 3;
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
			// groupControlNoisemap
			// 
			this.groupControlNoisemap.Controls.Add(this.comboBoxEditGeneratorPresets);
			this.groupControlNoisemap.Controls.Add(this.toolStripNoisemap);
			this.groupControlNoisemap.Controls.Add(this.labelControlGeneratorPresets);
			this.groupControlNoisemap.Location = new System.Drawing.Point(820, 18);
			this.groupControlNoisemap.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.groupControlNoisemap.Name = "groupControlNoisemap";
			this.groupControlNoisemap.Size = new System.Drawing.Size(451, 81);
			this.groupControlNoisemap.TabIndex = 5;
			this.groupControlNoisemap.Text = "Noisemap";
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
			this.imageComboBoxEditHeightfieldShape.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxHeightfieldShape_SelectedIndexChanged);
			this.imageComboBoxEditHeightfieldShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.imageComboBoxHeightfieldShape_HelpRequested);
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
			// groupControlGenerator
			// 
			this.groupControlGenerator.Controls.Add(this.comboBoxEditGeneratorType);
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
			this.groupControlGenerator.Controls.Add(this.labelControlGeneratorType);
			this.groupControlGenerator.Controls.Add(this.simpleButtonGeneratorRandomSeed);
			this.groupControlGenerator.Location = new System.Drawing.Point(820, 105);
			this.groupControlGenerator.Name = "groupControlGenerator";
			this.groupControlGenerator.Size = new System.Drawing.Size(451, 135);
			this.groupControlGenerator.TabIndex = 6;
			this.groupControlGenerator.Text = "Generator";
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
			this.labelControlWarpInterpolationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
			this.labelControlWarpSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
			this.labelControlWarpFrequency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
			this.labelControlWarpGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlWarpGain.Location = new System.Drawing.Point(8, 137);
			this.labelControlWarpGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlWarpGain.Name = "labelControlWarpGain";
			this.labelControlWarpGain.Size = new System.Drawing.Size(65, 15);
			this.labelControlWarpGain.TabIndex = 9;
			this.labelControlWarpGain.Text = "Gain:";
			// 
			// xformNoisemapBillow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.groupControlStatistics);
			this.Controls.Add(this.groupControlWarp);
			this.Controls.Add(this.groupControlSize);
			this.Controls.Add(this.groupControlHeightfield);
			this.Controls.Add(this.groupControlGenerator);
			this.Controls.Add(this.groupControlNoisemap);
			this.Controls.Add(this.progressBarControlBuild);
			this.Controls.Add(this.simpleButtonPreview);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Name = "xformNoisemapBillow";
			this.Text = "Billow Noisemap Generator";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformNoisemapBillow_FormClosed);
			this.Load += new System.EventHandler(this.xformNoisemapBillow_Load);
			this.Shown += new System.EventHandler(this.xformNoisemapBillow_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformNoisemapBillow_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).EndInit();
			this.toolStripNoisemap.ResumeLayout(false);
			this.toolStripNoisemap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorReseed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorNoisefieldOffsetXY10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlNoisemap)).EndInit();
			this.groupControlNoisemap.ResumeLayout(false);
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
			((System.ComponentModel.ISupportInitialize)(this.groupControlGenerator)).EndInit();
			this.groupControlGenerator.ResumeLayout(false);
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
	}
}
