/*
 * Edits the parameters of a BeachMountainDevice in a modal dialog and previews the result as a
 * texture on an OpenGL terrain view. On Load the caller's device is copied into a local working
 * device. Every trackbar, spin edit, combo box and file field writes into that local copy, and
 * only OK copies it back to the caller's device. Build, F5 and a queued request all go through
 * DrawPreview, which runs the local device on a BackgroundWorker, turns its biome image into a
 * shared bitmap and hands that bitmap to the preview panel when the run completes. The
 * m_nDoBlockEvents flag stops paired controls and programmatic updates from feeding back into each
 * other. Two volatile flags let at most one build run and at most one more wait.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Splatmap;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Biome
{
	/// <summary>
	/// Callers set dlgBeachMountainDevice before showing the form; without it, Load closes the
	/// dialog at once.
	/// </summary>
	internal class xformBiomeBeachMountain : XtraForm
	{
		/// <summary>
		/// Device supplied by the caller; it is read by Load and Reset and written only by OK
		/// through Copy.
		/// </summary>
		private BeachMountainDevice m_cBeachMountainDeviceSource;

		/// <summary>
		/// Working copy that the controls edit and the background worker executes; Copy, Paste,
		/// Default and Reset all act on it.
		/// </summary>
		private BeachMountainDevice m_cBeachMountainDeviceLocal = new BeachMountainDevice();

		/// <summary>
		/// Set by the Build button so that focus can be returned to it once the run completes; F5
		/// and queued runs leave it false.
		/// </summary>
		private bool m_nBuildWithBuildButton;

		/// <summary>
		/// Reentrancy guard: while it is true, the ValueChanged and SelectedIndexChanged handlers
		/// ignore events. Writing one control of a pair from its partner's handler, or filling all
		/// controls from the device, therefore does not echo back into the device.
		/// </summary>
		private bool m_nDoBlockEvents;

		/// <summary>
		/// A single worker is reused for every build; only one run happens at a time because
		/// DrawPreview checks the busy flag first.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		/// <summary>
		/// True from the start of a run in DrawPreview until the end of RunWorkerCompleted; it
		/// blocks closing and turns further build requests into the pending flag.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;

		/// <summary>
		/// Records that at least one build was requested during a run; several requests collapse
		/// into one extra run.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;

		/// <summary>
		/// Texture bitmap allocated once in Load, filled on the worker thread and passed to the
		/// preview panel on completion; it is disposed in FormClosed.
		/// </summary>
		private Bitmap m_bitmapTexture;

		private xUCViewportControl m_cViewportControl;

		private IContainer components = null;

		private LabelControl labelControlSteepSlope;

		private LabelControl labelControlFlatSlope;

		private LabelControl labelControlBeachFalloff;

		private LabelControl labelControlBeachAltitude;

		private LabelControl labelControlSplatBlendMode;

		private xUCPreviewOpenGL xucPreviewOpenGLMain;

		private SimpleButton simpleButtonDefault;

		private SimpleButton simpleButtonReset;

		private SimpleButton simpleButtonPaste;

		private SimpleButton simpleButtonCopy;

		private SimpleButton simpleButtonBuild;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonOK;

		private ProgressBarControl progressBarControlBuild;

		private GroupControl groupControlParameters;

		private SpinEdit spinEditSteepSlope;

		private SpinEdit spinEditFlatSlope;

		private SpinEdit spinEditBeachFalloff;

		private SpinEdit spinEditBeachAltitude;

		private TrackBarControl trackBarControlSteepSlope;

		private ComboBoxEdit comboBoxEditSplatBlendMode;

		private TrackBarControl trackBarControlFlatSlope;

		private TrackBarControl trackBarControlBeachFalloff;

		private TrackBarControl trackBarControlBeachAltitude;

		private GroupControl groupControlRed;

		private GroupControl groupControlFile;

		private LabelControl labelControlFileFilespec;

		private ButtonEdit buttonEditFilespec;

		private GroupControl groupControlGreen;

		private SpinEdit spinEditFlatFalloff;

		private TrackBarControl trackBarControlFlatFalloff;

		private LabelControl labelControlFlatFalloff;

		private GroupControl groupControlAlpha;

		private SpinEdit spinEditSteepFalloff;

		private TrackBarControl trackBarControlSteepFalloff;

		private LabelControl labelControlSteepFalloff;

		private LabelControl labelControlBuildState;

		private GroupControl groupControlBlue;

		private SpinEdit spinEditHighFalloff;

		private LabelControl labelControlHighAltitude;

		private TrackBarControl trackBarControlHighFalloff;

		private TrackBarControl trackBarControlHighAltitude;

		private LabelControl labelControlHighFalloff;

		private SpinEdit spinEditHighAltitude;

		private CheckEdit checkEditDoSave16bit;

		private ComboBoxEdit comboBoxEditSplatRGBAMode;

		private LabelControl labelControlSplatRGBAMode;

		public BeachMountainDevice dlgBeachMountainDevice
		{
			set
			{
				m_cBeachMountainDeviceSource = value;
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

		public xformBiomeBeachMountain()
		{
			InitializeComponent();
			// InitializeFormContent must follow InitializeComponent because it configures controls
			// that InitializeComponent creates.
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			// Events are blocked while ranges are set, since changing a range can change a
			// control's value and fire its handler before the caller's values are loaded.
			m_nDoBlockEvents = true;
			QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			QUAMERA.HMES.DevExpressx.XtraFormx.SetKeyPreview(this);
			QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			// The handlers cast SelectedIndex straight to ESplatBlendMode and ESplatRGBAMode, so
			// the order of these lists must match the enum values.
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSplatBlendMode, QUAMERA.HMES.Splatmap.Common.SplatBlendModeListRGBX);
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSplatBlendMode);
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSplatRGBAMode, QUAMERA.HMES.Splatmap.Common.SplatRGBAModeList);
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSplatRGBAMode);
			// Beach and high-altitude altitude and falloff controls span 0 to 100, and the slope
			// and slope-falloff controls span 0 to 90. Each trackbar shares its range with its
			// spin edit, so the int and decimal copies made in the handlers stay within bounds.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlBeachAltitude, 0, 100);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlBeachAltitude);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlBeachAltitude);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditBeachAltitude, 0m, 100m);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditBeachAltitude);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditBeachAltitude);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlBeachFalloff, 0, 100);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlBeachFalloff);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlBeachFalloff);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditBeachFalloff, 0m, 100m);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditBeachFalloff);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditBeachFalloff);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSteepSlope, 0, 90);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlSteepSlope);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSteepSlope);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditSteepSlope, 0m, 90m);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditSteepSlope);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSteepSlope);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSteepFalloff, 0, 90);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlSteepFalloff);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSteepFalloff);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditSteepFalloff, 0m, 90m);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditSteepFalloff);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSteepFalloff);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHighAltitude, 0, 100);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlHighAltitude);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHighAltitude);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditHighAltitude, 0m, 100m);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditHighAltitude);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditHighAltitude);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHighFalloff, 0, 100);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlHighFalloff);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHighFalloff);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditHighFalloff, 0m, 100m);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditHighFalloff);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditHighFalloff);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlFlatSlope, 0, 90);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlFlatSlope);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlFlatSlope);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditFlatSlope, 0m, 90m);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditFlatSlope);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditFlatSlope);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlFlatFalloff, 0, 90);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlFlatFalloff);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlFlatFalloff);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditFlatFalloff, 0m, 90m);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditFlatFalloff);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditFlatFalloff);
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditFilespec, 0, Resources.z_Tooltip_FileBrowse);
			QUAMERA.HMES.DevExpressx.ButtonEditx.SetMaxLengthToPathNameMaximum(buttonEditFilespec);
			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			// The worker reports progress to the bar and state label. Cancellation is off, so a
			// started run cannot be stopped from the dialog and must finish before the form can
			// close.
			m_backgroundWorker.DoWork += backgroundWorker_DoWork;
			m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
			m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			m_backgroundWorker.WorkerReportsProgress = true;
			m_backgroundWorker.WorkerSupportsCancellation = false;
			m_nDoBlockEvents = false;
		}

		private void xformBiomeBeachMountain_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			// Source, colorset and datamap are all required; if any is missing, the dialog closes
			// before anything is initialised.
			if (m_cBeachMountainDeviceSource == null)
			{
				Close();
				return;
			}
			if (m_cBeachMountainDeviceSource.Colorset == null)
			{
				Close();
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cBeachMountainDeviceSource.Datamap))
			{
				Close();
				return;
			}
			// The preview is built on the caller's datamap, with local texture support enabled so
			// the bitmap from each build can be shown on it.
			xucPreviewOpenGLMain.Initialize(m_cBeachMountainDeviceSource.Datamap);
			xucPreviewOpenGLMain.DoShowToolStripColorsetButton(false);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cBeachMountainDeviceSource.SIMDCount, m_cBeachMountainDeviceSource.ThreadCount);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.DoSupportLocalTexture = true;
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalOnly, PreviewOpenGLPanel.EViewMode.Perspective, m_cBeachMountainDeviceSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Colorset.EName.Single, true);
			// ResetForm must run before SetControlsToProperties, because it copies the caller's
			// values into the local device that the controls then display. Events are still
			// blocked, so filling the controls does not write back.
			ResetForm();
			SetControlsToProperties();
			// Prepare reports whether the local device could allocate its weightmap and splatmap
			// buffers; on failure the user is told and the form is closed.
			if (!m_cBeachMountainDeviceLocal.Prepare())
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation("Unable to allocate weightmap and splatmap buffers");
				Close();
			}
			int Width = 0;
			int Length = 0;
			// The texture size is derived from the datamap's width and length, with 16384 passed
			// as the limit in each direction. DoWork relies on the bitmap having exactly this
			// size.
			Dimensions.GetSmallerDimensions(m_cBeachMountainDeviceLocal.Datamap.Width, m_cBeachMountainDeviceLocal.Datamap.Length, 16384, 16384, ref Width, ref Length);
			m_bitmapTexture = new Bitmap(Width, Length, PixelFormat.Format32bppArgb);
			m_nDoBlockEvents = false;
		}

		private void xformBiomeBeachMountain_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		private void xformBiomeBeachMountain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is refused while a build runs, so the worker never writes into a bitmap that
			// FormClosed has disposed.
			if (m_nIsBackgroundWorkerBusy)
			{
				e.Cancel = true;
			}
		}

		private void xformBiomeBeachMountain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The bitmap and worker are disposed only once closing is allowed, which FormClosing
			// restricts to times when no build is running.
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapTexture);
			m_backgroundWorker.Dispose();
		}

		private void xformBiomeBeachMountain_KeyDown(object sender, KeyEventArgs e)
		{
			// F5 starts or queues a build like the Build button does, but focus is not returned to
			// Build afterwards.
			if (e.KeyCode == Keys.F5)
			{
				DrawPreview();
				e.Handled = true;
			}
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// Copy(x) fills the receiver from x, so OK commits the local working values to the
			// caller's device. Cancel never takes this path and leaves the caller's device as it
			// was.
			m_cBeachMountainDeviceSource.Copy(m_cBeachMountainDeviceLocal);
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void simpleButtonBuild_Click(object sender, EventArgs e)
		{
			// The flag is read and cleared in RunWorkerCompleted. If DrawPreview only queues the
			// request, the flag stays set until the running build completes.
			m_nBuildWithBuildButton = true;
			DrawPreview();
		}

		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			// Copy only reads the local device, which is why SetEditControlsEnabled leaves it
			// enabled during builds.
			m_nDoBlockEvents = true;
			m_cBeachMountainDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Pasted values replace the local device, then the controls are refreshed with events
			// blocked so the refresh does not write partial values back.
			m_cBeachMountainDeviceLocal.FromClipboard();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Reset discards edits by copying the caller's device into the local one again.
			ResetForm();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Default changes only the local device; the caller's device keeps its values until
			// OK.
			m_cBeachMountainDeviceLocal.Default();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void comboBoxEditSplatBlendMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.SplatBlendMode = (QUAMERA.HMES.Splatmap.Common.ESplatBlendMode)comboBoxEditSplatBlendMode.SelectedIndex;
				m_nDoBlockEvents = false;
			}
		}

		private void comboBoxEditSplatRGBAMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.SplatRGBAMode = (QUAMERA.HMES.Splatmap.Common.ESplatRGBAMode)comboBoxEditSplatRGBAMode.SelectedIndex;
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlBeachAltitude_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// Trackbar and spin edit mirror each other: the device gets the new value and the
				// partner control is updated. The guard stops the partner's ValueChanged from
				// repeating the same update.
				m_cBeachMountainDeviceLocal.BeachAltitude = trackBarControlBeachAltitude.Value;
				spinEditBeachAltitude.Value = trackBarControlBeachAltitude.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditBeachAltitude_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// The device keeps the spin edit's fractional value, while the trackbar gets it
				// truncated. For example, 12.7 gives BeachAltitude 12.7 and a trackbar at 12.
				// Moving the trackbar afterwards stores a whole number again.
				m_cBeachMountainDeviceLocal.BeachAltitude = (float)spinEditBeachAltitude.Value;
				trackBarControlBeachAltitude.Value = (int)spinEditBeachAltitude.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlBeachFalloff_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.BeachFalloff = trackBarControlBeachFalloff.Value;
				spinEditBeachFalloff.Value = trackBarControlBeachFalloff.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditBeachFalloff_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.BeachFalloff = (float)spinEditBeachFalloff.Value;
				trackBarControlBeachFalloff.Value = (int)spinEditBeachFalloff.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlSteepSlope_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// The steep slope controls show 90 minus the stored SteepSlope, so a trackbar at
				// 30 stores SteepSlope 60. SetControlsToProperties applies the same inversion when
				// filling the controls.
				m_cBeachMountainDeviceLocal.SteepSlope = 90f - trackBarControlSteepSlope.Value;
				spinEditSteepSlope.Value = trackBarControlSteepSlope.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditSteepSlope_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// Same inversion as the trackbar handler: a spin value of 15.5 stores SteepSlope
				// 74.5 and moves the trackbar to 15.
				m_cBeachMountainDeviceLocal.SteepSlope = 90f - (float)spinEditSteepSlope.Value;
				trackBarControlSteepSlope.Value = (int)spinEditSteepSlope.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlSteepFalloff_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.SteepFalloff = trackBarControlSteepFalloff.Value;
				spinEditSteepFalloff.Value = trackBarControlSteepFalloff.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditSteepFalloff_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.SteepFalloff = (float)spinEditSteepFalloff.Value;
				trackBarControlSteepFalloff.Value = (int)spinEditSteepFalloff.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlHighAltitude_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// High altitude is inverted against 100: a trackbar at 20 stores HighAltitude 80,
				// and SetControlsToProperties turns 80 back into 20.
				m_cBeachMountainDeviceLocal.HighAltitude = 100f - trackBarControlHighAltitude.Value;
				spinEditHighAltitude.Value = trackBarControlHighAltitude.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditHighAltitude_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// A spin value of 25.5 stores HighAltitude 74.5 and sets the trackbar to 25.
				m_cBeachMountainDeviceLocal.HighAltitude = 100f - (float)spinEditHighAltitude.Value;
				trackBarControlHighAltitude.Value = (int)spinEditHighAltitude.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlHighFalloff_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.HighFalloff = trackBarControlHighFalloff.Value;
				spinEditHighFalloff.Value = trackBarControlHighFalloff.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditHighFalloff_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.HighFalloff = (float)spinEditHighFalloff.Value;
				trackBarControlHighFalloff.Value = (int)spinEditHighFalloff.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlFlatSlope_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// Flat slope and flat falloff are stored as shown, without inversion, within the 0
				// to 90 range set in InitializeFormContent.
				m_cBeachMountainDeviceLocal.FlatSlope = trackBarControlFlatSlope.Value;
				spinEditFlatSlope.Value = trackBarControlFlatSlope.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditFlatSlope_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.FlatSlope = (float)spinEditFlatSlope.Value;
				trackBarControlFlatSlope.Value = (int)spinEditFlatSlope.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlFlatFalloff_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.FlatFalloff = trackBarControlFlatFalloff.Value;
				spinEditFlatFalloff.Value = trackBarControlFlatFalloff.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditFlatFalloff_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cBeachMountainDeviceLocal.FlatFalloff = (float)spinEditFlatFalloff.Value;
				trackBarControlFlatFalloff.Value = (int)spinEditFlatFalloff.Value;
				m_nDoBlockEvents = false;
			}
		}

		private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The chosen path is written to the text, which raises EditValueChanged and so stores
			// it in the local device.
			buttonEditFilespec.Text = FileDialogx.GetImageSaveFilespec("Save Weightmaps and Splatmap", FileFilter.FilterBigImageSave, null);
		}

		private void buttonEditFilespec_EditValueChanged(object sender, EventArgs e)
		{
			// Unlike the numeric handlers, this one does not check the guard, so when
			// SetControlsToProperties sets the text, this handler stores that same filespec back.
			m_cBeachMountainDeviceLocal.Filespec = buttonEditFilespec.Text;
		}

		private void checkEditDoSave16bit_CheckedChanged(object sender, EventArgs e)
		{
			// Also unguarded: when SetControlsToProperties changes Checked, the handler stores
			// back the value it was given.
			m_cBeachMountainDeviceLocal.DoSave16bit = checkEditDoSave16bit.Checked;
		}

		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each HelpRequested handler shows its control's help text in a popup at the cursor; a
			// trackbar and its paired spin edit share the same text.
			Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void simpleButtonBuild_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonBuild, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
		}

		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
		}

		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
		}

		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}

		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}

		private void comboBoxEditSplatBlendMode_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditSplatBlendMode, Resources.zFormBiome_ContextHelp_SplatBlendMode, Cursor.Position);
		}

		private void trackBarControlBeachAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlBeachAltitude, Resources.zFormBiome_ContextHelp_BeachAltitude, Cursor.Position);
		}

		private void spinEditBeachAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditBeachAltitude, Resources.zFormBiome_ContextHelp_BeachAltitude, Cursor.Position);
		}

		private void trackBarControlBeachFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlBeachFalloff, Resources.zFormBiome_ContextHelp_BeachFalloff, Cursor.Position);
		}

		private void spinEditBeachFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditBeachFalloff, Resources.zFormBiome_ContextHelp_BeachFalloff, Cursor.Position);
		}

		private void trackBarControlSteepSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlSteepSlope, Resources.zFormBiome_ContextHelp_SteepSlope, Cursor.Position);
		}

		private void spinEditSteepSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditSteepSlope, Resources.zFormBiome_ContextHelp_SteepSlope, Cursor.Position);
		}

		private void trackBarControlSteepFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlSteepFalloff, Resources.zFormBiome_ContextHelp_SteepFalloff, Cursor.Position);
		}

		private void spinEditSteepFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditSteepFalloff, Resources.zFormBiome_ContextHelp_SteepFalloff, Cursor.Position);
		}

		private void trackBarControlHighAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlHighAltitude, Resources.zFormBiome_ContextHelp_HighAltitude, Cursor.Position);
		}

		private void spinEditHighAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHighAltitude, Resources.zFormBiome_ContextHelp_HighAltitude, Cursor.Position);
		}

		private void trackBarControlHighFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlHighFalloff, Resources.zFormBiome_ContextHelp_HighFalloff, Cursor.Position);
		}

		private void spinEditHighFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHighFalloff, Resources.zFormBiome_ContextHelp_HighFalloff, Cursor.Position);
		}

		private void trackBarControlFlatSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlFlatSlope, Resources.zFormBiome_ContextHelp_FlatSlope, Cursor.Position);
		}

		private void spinEditFlatSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditFlatSlope, Resources.zFormBiome_ContextHelp_FlatSlope, Cursor.Position);
		}

		private void trackBarControlFlatFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlFlatFalloff, Resources.zFormBiome_ContextHelp_FlatFalloff, Cursor.Position);
		}

		private void spinEditFlatFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditFlatFalloff, Resources.zFormBiome_ContextHelp_FlatFalloff, Cursor.Position);
		}

		private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditFilespec, Resources.zFormBiome_ContextHelp_Filespec, Cursor.Position);
		}

		private void ResetForm()
		{
			// Copy fills the receiver from its argument, so this overwrites the local device's
			// values with the caller's.
			m_cBeachMountainDeviceLocal.Copy(m_cBeachMountainDeviceSource);
		}

		private void SetControlsToProperties()
		{
			// Callers block events first, because each assignment below can fire the matching
			// handler. Spin edits take the exact stored value, while trackbars take it truncated
			// to int.
			comboBoxEditSplatBlendMode.SelectedIndex = (int)m_cBeachMountainDeviceLocal.SplatBlendMode;
			comboBoxEditSplatRGBAMode.SelectedIndex = (int)m_cBeachMountainDeviceLocal.SplatRGBAMode;
			trackBarControlBeachAltitude.Value = (int)m_cBeachMountainDeviceLocal.BeachAltitude;
			spinEditBeachAltitude.Value = (decimal)m_cBeachMountainDeviceLocal.BeachAltitude;
			trackBarControlBeachFalloff.Value = (int)m_cBeachMountainDeviceLocal.BeachFalloff;
			spinEditBeachFalloff.Value = (decimal)m_cBeachMountainDeviceLocal.BeachFalloff;
			// SteepSlope and HighAltitude are shown inverted, as 90 minus and 100 minus the stored
			// value, matching the inversion in their handlers.
			trackBarControlSteepSlope.Value = (int)(90f - m_cBeachMountainDeviceLocal.SteepSlope);
			spinEditSteepSlope.Value = (decimal)(90f - m_cBeachMountainDeviceLocal.SteepSlope);
			trackBarControlSteepFalloff.Value = (int)m_cBeachMountainDeviceLocal.SteepFalloff;
			spinEditSteepFalloff.Value = (decimal)m_cBeachMountainDeviceLocal.SteepFalloff;
			trackBarControlHighAltitude.Value = (int)(100f - m_cBeachMountainDeviceLocal.HighAltitude);
			spinEditHighAltitude.Value = (decimal)(100f - m_cBeachMountainDeviceLocal.HighAltitude);
			trackBarControlHighFalloff.Value = (int)m_cBeachMountainDeviceLocal.HighFalloff;
			spinEditHighFalloff.Value = (decimal)m_cBeachMountainDeviceLocal.HighFalloff;
			trackBarControlFlatSlope.Value = (int)m_cBeachMountainDeviceLocal.FlatSlope;
			spinEditFlatSlope.Value = (decimal)m_cBeachMountainDeviceLocal.FlatSlope;
			trackBarControlFlatFalloff.Value = (int)m_cBeachMountainDeviceLocal.FlatFalloff;
			spinEditFlatFalloff.Value = (decimal)m_cBeachMountainDeviceLocal.FlatFalloff;
			buttonEditFilespec.Text = m_cBeachMountainDeviceLocal.Filespec;
			checkEditDoSave16bit.Checked = m_cBeachMountainDeviceLocal.DoSave16bit;
		}

		private void DrawPreview()
		{
			// Nothing is built until the preview panel reports itself valid; until then a request
			// is dropped, not queued.
			if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
			{
				return;
			}
			if (!m_nIsBackgroundWorkerBusy)
			{
				// OK, Cancel, Build, the editing controls and the close box are disabled so the
				// dialog cannot be committed, edited or closed during a build.
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				simpleButtonBuild.Enabled = false;
				SetEditControlsEnabled(false);
				QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, false);
				xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
				xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
				// The busy flag is set before the worker starts, so any request that arrives
				// before completion is queued instead of starting a second run.
				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
			}
			else
			{
				// Only a flag is set here; the later build uses whatever values the local device
				// holds when it starts.
				m_nIsBackgroundWorkerRunPending = true;
			}
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread and reads the local device directly; the controls that
			// change the device stay disabled for the whole run.
			m_cBeachMountainDeviceLocal.Execute(m_cBeachMountainDeviceLocal.Datamap, m_backgroundWorker);
			// After Execute, which is handed the worker, this report sets the bar to 100 and the
			// state label to Texture.
			BackgroundWorkerx.ReportProgress(m_backgroundWorker, 100, "Texture");
			// A datamap larger than 16384 in either direction is first resampled into an image of
			// the same size as the texture bitmap allocated in Load, so that it fits that bitmap.
			if (m_cBeachMountainDeviceLocal.Datamap.Width > 16384 || m_cBeachMountainDeviceLocal.Datamap.Length > 16384)
			{
				QUAMERA.HMES.Imagemap.Image image = new QUAMERA.HMES.Imagemap.Image();
				image.Allocate(m_bitmapTexture.Width, m_bitmapTexture.Height);
				QUAMERA.HMES.Imagemap.Common.Resample(m_cBeachMountainDeviceLocal.GetBiomeClass.Image, image);
				QUAMERA.HMES.Imagemap.Bitmapx.ImageToBitmapRGBY(image, m_bitmapTexture);
			}
			else
			{
				QUAMERA.HMES.Imagemap.Bitmapx.ImageToBitmapRGBY(m_cBeachMountainDeviceLocal.GetBiomeClass.Image, m_bitmapTexture);
			}
			xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
			// A true result tells RunWorkerCompleted to install the texture; if DoWork throws,
			// e.Error is set instead.
			e.Result = true;
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Runs on the UI thread, and the state text is replaced only when a string is
			// supplied.
			progressBarControlBuild.Position = e.ProgressPercentage;
			if (e.UserState != null)
			{
				string state = (string)e.UserState;
				labelControlBuildState.Text = state;
			}
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Error is tested first because reading Result after a failed run throws. On failure
			// the previous texture stays and the state label keeps its last text.
			if (e.Error == null && (bool)e.Result)
			{
				xucPreviewOpenGLMain.PreviewOpenGLPanel.SetLocalTexture(m_bitmapTexture);
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
				labelControlBuildState.Text = "";
			}
			// The build time is shown and the controls are re-enabled whether or not the run
			// succeeded.
			int ms = m_cBeachMountainDeviceLocal.ExecuteTime;
			xucPreviewOpenGLMain.SetTimeToBuild(ms);
			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			simpleButtonBuild.Enabled = true;
			SetEditControlsEnabled(true);
			QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, true);
			progressBarControlBuild.Position = 0;
			if (m_nBuildWithBuildButton)
			{
				m_nBuildWithBuildButton = false;
				// Build was disabled during the run, so focus is put back on it only when the run
				// began from that button.
				simpleButtonBuild.Focus();
			}
			// The busy flag is cleared before the pending flag is checked, so the call below
			// starts a new run instead of queueing itself again.
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending)
			{
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}

		private void SetEditControlsEnabled(bool enabled)
		{
			// Copy is left out, so parameters can still be copied while a build runs.
			simpleButtonPaste.Enabled = enabled;
			simpleButtonReset.Enabled = enabled;
			simpleButtonDefault.Enabled = enabled;
			groupControlParameters.Enabled = enabled;
			groupControlRed.Enabled = enabled;
			groupControlGreen.Enabled = enabled;
			groupControlBlue.Enabled = enabled;
			groupControlAlpha.Enabled = enabled;
			groupControlFile.Enabled = enabled;
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the texture bitmap and the worker are
			// released in FormClosed.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: creates and positions the controls and attaches the control and form
		/// event handlers; the worker's handlers are attached in InitializeFormContent.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControlSplatBlendMode = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSteepSlope = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFlatSlope = new DevExpress.XtraEditors.LabelControl();
			this.labelControlBeachFalloff = new DevExpress.XtraEditors.LabelControl();
			this.labelControlBeachAltitude = new DevExpress.XtraEditors.LabelControl();
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonBuild = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditSplatRGBAMode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlSplatRGBAMode = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditSplatBlendMode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.spinEditSteepSlope = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditFlatSlope = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditBeachFalloff = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditBeachAltitude = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlSteepSlope = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlFlatSlope = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlBeachFalloff = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlBeachAltitude = new DevExpress.XtraEditors.TrackBarControl();
			this.groupControlRed = new DevExpress.XtraEditors.GroupControl();
			this.groupControlFile = new DevExpress.XtraEditors.GroupControl();
			this.checkEditDoSave16bit = new DevExpress.XtraEditors.CheckEdit();
			this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlFileFilespec = new DevExpress.XtraEditors.LabelControl();
			this.groupControlGreen = new DevExpress.XtraEditors.GroupControl();
			this.spinEditSteepFalloff = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlSteepFalloff = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlSteepFalloff = new DevExpress.XtraEditors.LabelControl();
			this.spinEditFlatFalloff = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlFlatFalloff = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlFlatFalloff = new DevExpress.XtraEditors.LabelControl();
			this.groupControlAlpha = new DevExpress.XtraEditors.GroupControl();
			this.labelControlBuildState = new DevExpress.XtraEditors.LabelControl();
			this.groupControlBlue = new DevExpress.XtraEditors.GroupControl();
			this.spinEditHighFalloff = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlHighAltitude = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlHighFalloff = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlHighAltitude = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlHighFalloff = new DevExpress.XtraEditors.LabelControl();
			this.spinEditHighAltitude = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
			this.groupControlParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatRGBAMode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatBlendMode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSteepSlope.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFlatSlope.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBeachFalloff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBeachAltitude.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFalloff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFalloff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachAltitude)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachAltitude.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlRed)).BeginInit();
			this.groupControlRed.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).BeginInit();
			this.groupControlFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDoSave16bit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlGreen)).BeginInit();
			this.groupControlGreen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSteepFalloff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFlatFalloff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlAlpha)).BeginInit();
			this.groupControlAlpha.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlBlue)).BeginInit();
			this.groupControlBlue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHighFalloff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighAltitude)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighAltitude.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHighAltitude.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlSplatBlendMode
			// 
			this.labelControlSplatBlendMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlSplatBlendMode.Location = new System.Drawing.Point(11, 32);
			this.labelControlSplatBlendMode.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlSplatBlendMode.Name = "labelControlSplatBlendMode";
			this.labelControlSplatBlendMode.Size = new System.Drawing.Size(65, 15);
			this.labelControlSplatBlendMode.TabIndex = 0;
			this.labelControlSplatBlendMode.Text = "Blend mode:";
			// 
			// labelControlSteepSlope
			// 
			this.labelControlSteepSlope.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlSteepSlope.Location = new System.Drawing.Point(11, 32);
			this.labelControlSteepSlope.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlSteepSlope.Name = "labelControlSteepSlope";
			this.labelControlSteepSlope.Size = new System.Drawing.Size(65, 15);
			this.labelControlSteepSlope.TabIndex = 0;
			this.labelControlSteepSlope.Text = "Slope:";
			// 
			// labelControlFlatSlope
			// 
			this.labelControlFlatSlope.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlFlatSlope.Location = new System.Drawing.Point(11, 32);
			this.labelControlFlatSlope.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlFlatSlope.Name = "labelControlFlatSlope";
			this.labelControlFlatSlope.Size = new System.Drawing.Size(65, 15);
			this.labelControlFlatSlope.TabIndex = 0;
			this.labelControlFlatSlope.Text = "Slope:";
			// 
			// labelControlBeachFalloff
			// 
			this.labelControlBeachFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlBeachFalloff.Location = new System.Drawing.Point(11, 59);
			this.labelControlBeachFalloff.Name = "labelControlBeachFalloff";
			this.labelControlBeachFalloff.Size = new System.Drawing.Size(65, 15);
			this.labelControlBeachFalloff.TabIndex = 3;
			this.labelControlBeachFalloff.Text = "Falloff:";
			// 
			// labelControlBeachAltitude
			// 
			this.labelControlBeachAltitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlBeachAltitude.Location = new System.Drawing.Point(11, 32);
			this.labelControlBeachAltitude.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlBeachAltitude.Name = "labelControlBeachAltitude";
			this.labelControlBeachAltitude.Size = new System.Drawing.Size(65, 15);
			this.labelControlBeachAltitude.TabIndex = 0;
			this.labelControlBeachAltitude.Text = "Altitude:";
			// 
			// xucPreviewOpenGLMain
			// 
			this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			this.xucPreviewOpenGLMain.TabIndex = 9;
			// 
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 286);
			this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
			this.simpleButtonDefault.Name = "simpleButtonDefault";
			this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDefault.TabIndex = 8;
			this.simpleButtonDefault.Text = "Default";
			this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
			this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
			// 
			// simpleButtonReset
			// 
			this.simpleButtonReset.Location = new System.Drawing.Point(1285, 257);
			this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonReset.Name = "simpleButtonReset";
			this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonReset.TabIndex = 7;
			this.simpleButtonReset.Text = "Reset";
			this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
			this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
			// 
			// simpleButtonPaste
			// 
			this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 216);
			this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
			this.simpleButtonPaste.Name = "simpleButtonPaste";
			this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPaste.TabIndex = 6;
			this.simpleButtonPaste.Text = "Paste";
			this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
			this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
			// 
			// simpleButtonCopy
			// 
			this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 187);
			this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCopy.TabIndex = 5;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
			this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
			// 
			// simpleButtonBuild
			// 
			this.simpleButtonBuild.Location = new System.Drawing.Point(1285, 91);
			this.simpleButtonBuild.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			this.simpleButtonBuild.Name = "simpleButtonBuild";
			this.simpleButtonBuild.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonBuild.TabIndex = 2;
			this.simpleButtonBuild.Text = "Build";
			this.simpleButtonBuild.Click += new System.EventHandler(this.simpleButtonBuild_Click);
			this.simpleButtonBuild.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonBuild_HelpRequested);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
			this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
			this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
			// 
			// progressBarControlBuild
			// 
			this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
			this.progressBarControlBuild.Name = "progressBarControlBuild";
			this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			this.progressBarControlBuild.TabIndex = 3;
			// 
			// groupControlParameters
			// 
			this.groupControlParameters.Controls.Add(this.comboBoxEditSplatRGBAMode);
			this.groupControlParameters.Controls.Add(this.labelControlSplatRGBAMode);
			this.groupControlParameters.Controls.Add(this.comboBoxEditSplatBlendMode);
			this.groupControlParameters.Controls.Add(this.labelControlSplatBlendMode);
			this.groupControlParameters.Location = new System.Drawing.Point(820, 18);
			this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.groupControlParameters.Name = "groupControlParameters";
			this.groupControlParameters.Size = new System.Drawing.Size(450, 85);
			this.groupControlParameters.TabIndex = 10;
			this.groupControlParameters.Text = "Parameters";
			// 
			// comboBoxEditSplatRGBAMode
			// 
			this.comboBoxEditSplatRGBAMode.Location = new System.Drawing.Point(82, 56);
			this.comboBoxEditSplatRGBAMode.Name = "comboBoxEditSplatRGBAMode";
			this.comboBoxEditSplatRGBAMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditSplatRGBAMode.Size = new System.Drawing.Size(200, 20);
			this.comboBoxEditSplatRGBAMode.TabIndex = 3;
			this.comboBoxEditSplatRGBAMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSplatRGBAMode_SelectedIndexChanged);
			// 
			// labelControlSplatRGBAMode
			// 
			this.labelControlSplatRGBAMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlSplatRGBAMode.Location = new System.Drawing.Point(11, 58);
			this.labelControlSplatRGBAMode.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlSplatRGBAMode.Name = "labelControlSplatRGBAMode";
			this.labelControlSplatRGBAMode.Size = new System.Drawing.Size(65, 15);
			this.labelControlSplatRGBAMode.TabIndex = 2;
			this.labelControlSplatRGBAMode.Text = "RGBA mode:";
			// 
			// comboBoxEditSplatBlendMode
			// 
			this.comboBoxEditSplatBlendMode.Location = new System.Drawing.Point(82, 30);
			this.comboBoxEditSplatBlendMode.Name = "comboBoxEditSplatBlendMode";
			this.comboBoxEditSplatBlendMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditSplatBlendMode.Size = new System.Drawing.Size(200, 20);
			this.comboBoxEditSplatBlendMode.TabIndex = 1;
			this.comboBoxEditSplatBlendMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSplatBlendMode_SelectedIndexChanged);
			this.comboBoxEditSplatBlendMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSplatBlendMode_HelpRequested);
			// 
			// spinEditSteepSlope
			// 
			this.spinEditSteepSlope.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditSteepSlope.Location = new System.Drawing.Point(370, 30);
			this.spinEditSteepSlope.Name = "spinEditSteepSlope";
			this.spinEditSteepSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditSteepSlope.Size = new System.Drawing.Size(69, 20);
			this.spinEditSteepSlope.TabIndex = 2;
			this.spinEditSteepSlope.ValueChanged += new System.EventHandler(this.spinEditSteepSlope_ValueChanged);
			this.spinEditSteepSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSteepSlope_HelpRequested);
			// 
			// spinEditFlatSlope
			// 
			this.spinEditFlatSlope.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditFlatSlope.Location = new System.Drawing.Point(370, 30);
			this.spinEditFlatSlope.Name = "spinEditFlatSlope";
			this.spinEditFlatSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditFlatSlope.Size = new System.Drawing.Size(69, 20);
			this.spinEditFlatSlope.TabIndex = 2;
			this.spinEditFlatSlope.ValueChanged += new System.EventHandler(this.spinEditFlatSlope_ValueChanged);
			this.spinEditFlatSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlatSlope_HelpRequested);
			// 
			// spinEditBeachFalloff
			// 
			this.spinEditBeachFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditBeachFalloff.Location = new System.Drawing.Point(370, 57);
			this.spinEditBeachFalloff.Name = "spinEditBeachFalloff";
			this.spinEditBeachFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditBeachFalloff.Size = new System.Drawing.Size(69, 20);
			this.spinEditBeachFalloff.TabIndex = 5;
			this.spinEditBeachFalloff.ValueChanged += new System.EventHandler(this.spinEditBeachFalloff_ValueChanged);
			this.spinEditBeachFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBeachFalloff_HelpRequested);
			// 
			// spinEditBeachAltitude
			// 
			this.spinEditBeachAltitude.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditBeachAltitude.Location = new System.Drawing.Point(370, 30);
			this.spinEditBeachAltitude.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.spinEditBeachAltitude.Name = "spinEditBeachAltitude";
			this.spinEditBeachAltitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditBeachAltitude.Size = new System.Drawing.Size(69, 20);
			this.spinEditBeachAltitude.TabIndex = 2;
			this.spinEditBeachAltitude.ValueChanged += new System.EventHandler(this.spinEditBeachAltitude_ValueChanged);
			this.spinEditBeachAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBeachAltitude_HelpRequested);
			// 
			// trackBarControlSteepSlope
			// 
			this.trackBarControlSteepSlope.EditValue = null;
			this.trackBarControlSteepSlope.Location = new System.Drawing.Point(82, 27);
			this.trackBarControlSteepSlope.Name = "trackBarControlSteepSlope";
			this.trackBarControlSteepSlope.Properties.AutoSize = false;
			this.trackBarControlSteepSlope.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlSteepSlope.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlSteepSlope.Size = new System.Drawing.Size(282, 23);
			this.trackBarControlSteepSlope.TabIndex = 1;
			this.trackBarControlSteepSlope.ValueChanged += new System.EventHandler(this.trackBarControlSteepSlope_ValueChanged);
			this.trackBarControlSteepSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSteepSlope_HelpRequested);
			// 
			// trackBarControlFlatSlope
			// 
			this.trackBarControlFlatSlope.EditValue = null;
			this.trackBarControlFlatSlope.Location = new System.Drawing.Point(82, 29);
			this.trackBarControlFlatSlope.Name = "trackBarControlFlatSlope";
			this.trackBarControlFlatSlope.Properties.AutoSize = false;
			this.trackBarControlFlatSlope.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlFlatSlope.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlFlatSlope.Size = new System.Drawing.Size(282, 23);
			this.trackBarControlFlatSlope.TabIndex = 1;
			this.trackBarControlFlatSlope.ValueChanged += new System.EventHandler(this.trackBarControlFlatSlope_ValueChanged);
			this.trackBarControlFlatSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFlatSlope_HelpRequested);
			// 
			// trackBarControlBeachFalloff
			// 
			this.trackBarControlBeachFalloff.EditValue = null;
			this.trackBarControlBeachFalloff.Location = new System.Drawing.Point(82, 56);
			this.trackBarControlBeachFalloff.Name = "trackBarControlBeachFalloff";
			this.trackBarControlBeachFalloff.Properties.AutoSize = false;
			this.trackBarControlBeachFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlBeachFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlBeachFalloff.Size = new System.Drawing.Size(282, 23);
			this.trackBarControlBeachFalloff.TabIndex = 4;
			this.trackBarControlBeachFalloff.ValueChanged += new System.EventHandler(this.trackBarControlBeachFalloff_ValueChanged);
			this.trackBarControlBeachFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBeachFalloff_HelpRequested);
			// 
			// trackBarControlBeachAltitude
			// 
			this.trackBarControlBeachAltitude.EditValue = null;
			this.trackBarControlBeachAltitude.Location = new System.Drawing.Point(82, 27);
			this.trackBarControlBeachAltitude.Name = "trackBarControlBeachAltitude";
			this.trackBarControlBeachAltitude.Properties.AutoSize = false;
			this.trackBarControlBeachAltitude.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlBeachAltitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlBeachAltitude.Size = new System.Drawing.Size(282, 23);
			this.trackBarControlBeachAltitude.TabIndex = 1;
			this.trackBarControlBeachAltitude.ValueChanged += new System.EventHandler(this.trackBarControlBeachAltitude_ValueChanged);
			this.trackBarControlBeachAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBeachAltitude_HelpRequested);
			// 
			// groupControlRed
			// 
			this.groupControlRed.Controls.Add(this.labelControlBeachAltitude);
			this.groupControlRed.Controls.Add(this.spinEditBeachFalloff);
			this.groupControlRed.Controls.Add(this.trackBarControlBeachAltitude);
			this.groupControlRed.Controls.Add(this.spinEditBeachAltitude);
			this.groupControlRed.Controls.Add(this.trackBarControlBeachFalloff);
			this.groupControlRed.Controls.Add(this.labelControlBeachFalloff);
			this.groupControlRed.Location = new System.Drawing.Point(820, 109);
			this.groupControlRed.Name = "groupControlRed";
			this.groupControlRed.Size = new System.Drawing.Size(450, 90);
			this.groupControlRed.TabIndex = 11;
			this.groupControlRed.Text = "Red - Beach";
			// 
			// groupControlFile
			// 
			this.groupControlFile.Controls.Add(this.checkEditDoSave16bit);
			this.groupControlFile.Controls.Add(this.buttonEditFilespec);
			this.groupControlFile.Controls.Add(this.labelControlFileFilespec);
			this.groupControlFile.Location = new System.Drawing.Point(820, 493);
			this.groupControlFile.Name = "groupControlFile";
			this.groupControlFile.Size = new System.Drawing.Size(450, 85);
			this.groupControlFile.TabIndex = 15;
			this.groupControlFile.Text = "File Parameters";
			// 
			// checkEditDoSave16bit
			// 
			this.checkEditDoSave16bit.Location = new System.Drawing.Point(104, 56);
			this.checkEditDoSave16bit.Name = "checkEditDoSave16bit";
			this.checkEditDoSave16bit.Properties.Caption = "Save weightmaps as 16-bit (PNG and TIF only)";
			this.checkEditDoSave16bit.Size = new System.Drawing.Size(335, 20);
			this.checkEditDoSave16bit.TabIndex = 2;
			this.checkEditDoSave16bit.CheckedChanged += new System.EventHandler(this.checkEditDoSave16bit_CheckedChanged);
			// 
			// buttonEditFilespec
			// 
			this.buttonEditFilespec.Location = new System.Drawing.Point(104, 30);
			this.buttonEditFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.buttonEditFilespec.Name = "buttonEditFilespec";
			this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditFilespec.Size = new System.Drawing.Size(335, 20);
			this.buttonEditFilespec.TabIndex = 1;
			this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
			this.buttonEditFilespec.EditValueChanged += new System.EventHandler(this.buttonEditFilespec_EditValueChanged);
			this.buttonEditFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFilespec_HelpRequested);
			// 
			// labelControlFileFilespec
			// 
			this.labelControlFileFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlFileFilespec.Location = new System.Drawing.Point(11, 32);
			this.labelControlFileFilespec.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlFileFilespec.Name = "labelControlFileFilespec";
			this.labelControlFileFilespec.Size = new System.Drawing.Size(87, 15);
			this.labelControlFileFilespec.TabIndex = 0;
			this.labelControlFileFilespec.Text = "Base filespec:";
			// 
			// groupControlGreen
			// 
			this.groupControlGreen.Controls.Add(this.spinEditSteepFalloff);
			this.groupControlGreen.Controls.Add(this.labelControlSteepSlope);
			this.groupControlGreen.Controls.Add(this.trackBarControlSteepFalloff);
			this.groupControlGreen.Controls.Add(this.trackBarControlSteepSlope);
			this.groupControlGreen.Controls.Add(this.labelControlSteepFalloff);
			this.groupControlGreen.Controls.Add(this.spinEditSteepSlope);
			this.groupControlGreen.Location = new System.Drawing.Point(820, 205);
			this.groupControlGreen.Name = "groupControlGreen";
			this.groupControlGreen.Size = new System.Drawing.Size(450, 90);
			this.groupControlGreen.TabIndex = 12;
			this.groupControlGreen.Text = "Green - Steep Terrain";
			// 
			// spinEditSteepFalloff
			// 
			this.spinEditSteepFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditSteepFalloff.Location = new System.Drawing.Point(370, 57);
			this.spinEditSteepFalloff.Name = "spinEditSteepFalloff";
			this.spinEditSteepFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditSteepFalloff.Size = new System.Drawing.Size(69, 20);
			this.spinEditSteepFalloff.TabIndex = 5;
			this.spinEditSteepFalloff.ValueChanged += new System.EventHandler(this.spinEditSteepFalloff_ValueChanged);
			this.spinEditSteepFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSteepFalloff_HelpRequested);
			// 
			// trackBarControlSteepFalloff
			// 
			this.trackBarControlSteepFalloff.EditValue = null;
			this.trackBarControlSteepFalloff.Location = new System.Drawing.Point(82, 56);
			this.trackBarControlSteepFalloff.Name = "trackBarControlSteepFalloff";
			this.trackBarControlSteepFalloff.Properties.AutoSize = false;
			this.trackBarControlSteepFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlSteepFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlSteepFalloff.Size = new System.Drawing.Size(282, 23);
			this.trackBarControlSteepFalloff.TabIndex = 4;
			this.trackBarControlSteepFalloff.ValueChanged += new System.EventHandler(this.trackBarControlSteepFalloff_ValueChanged);
			this.trackBarControlSteepFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSteepFalloff_HelpRequested);
			// 
			// labelControlSteepFalloff
			// 
			this.labelControlSteepFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlSteepFalloff.Location = new System.Drawing.Point(11, 59);
			this.labelControlSteepFalloff.Name = "labelControlSteepFalloff";
			this.labelControlSteepFalloff.Size = new System.Drawing.Size(65, 15);
			this.labelControlSteepFalloff.TabIndex = 3;
			this.labelControlSteepFalloff.Text = "Falloff:";
			// 
			// spinEditFlatFalloff
			// 
			this.spinEditFlatFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditFlatFalloff.Location = new System.Drawing.Point(370, 59);
			this.spinEditFlatFalloff.Name = "spinEditFlatFalloff";
			this.spinEditFlatFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditFlatFalloff.Size = new System.Drawing.Size(69, 20);
			this.spinEditFlatFalloff.TabIndex = 5;
			this.spinEditFlatFalloff.ValueChanged += new System.EventHandler(this.spinEditFlatFalloff_ValueChanged);
			this.spinEditFlatFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlatFalloff_HelpRequested);
			// 
			// trackBarControlFlatFalloff
			// 
			this.trackBarControlFlatFalloff.EditValue = null;
			this.trackBarControlFlatFalloff.Location = new System.Drawing.Point(82, 58);
			this.trackBarControlFlatFalloff.Name = "trackBarControlFlatFalloff";
			this.trackBarControlFlatFalloff.Properties.AutoSize = false;
			this.trackBarControlFlatFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlFlatFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlFlatFalloff.Size = new System.Drawing.Size(282, 23);
			this.trackBarControlFlatFalloff.TabIndex = 4;
			this.trackBarControlFlatFalloff.ValueChanged += new System.EventHandler(this.trackBarControlFlatFalloff_ValueChanged);
			this.trackBarControlFlatFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFlatFalloff_HelpRequested);
			// 
			// labelControlFlatFalloff
			// 
			this.labelControlFlatFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlFlatFalloff.Location = new System.Drawing.Point(11, 61);
			this.labelControlFlatFalloff.Name = "labelControlFlatFalloff";
			this.labelControlFlatFalloff.Size = new System.Drawing.Size(65, 15);
			this.labelControlFlatFalloff.TabIndex = 3;
			this.labelControlFlatFalloff.Text = "Falloff:";
			// 
			// groupControlAlpha
			// 
			this.groupControlAlpha.Controls.Add(this.spinEditFlatFalloff);
			this.groupControlAlpha.Controls.Add(this.labelControlFlatSlope);
			this.groupControlAlpha.Controls.Add(this.trackBarControlFlatSlope);
			this.groupControlAlpha.Controls.Add(this.trackBarControlFlatFalloff);
			this.groupControlAlpha.Controls.Add(this.spinEditFlatSlope);
			this.groupControlAlpha.Controls.Add(this.labelControlFlatFalloff);
			this.groupControlAlpha.Location = new System.Drawing.Point(820, 397);
			this.groupControlAlpha.Name = "groupControlAlpha";
			this.groupControlAlpha.Size = new System.Drawing.Size(450, 90);
			this.groupControlAlpha.TabIndex = 14;
			this.groupControlAlpha.Text = "Alpha - Flat Terrain";
			// 
			// labelControlBuildState
			// 
			this.labelControlBuildState.Appearance.Options.UseTextOptions = true;
			this.labelControlBuildState.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlBuildState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlBuildState.Location = new System.Drawing.Point(1285, 139);
			this.labelControlBuildState.Name = "labelControlBuildState";
			this.labelControlBuildState.Size = new System.Drawing.Size(75, 15);
			this.labelControlBuildState.TabIndex = 4;
			// 
			// groupControlBlue
			// 
			this.groupControlBlue.Controls.Add(this.spinEditHighFalloff);
			this.groupControlBlue.Controls.Add(this.labelControlHighAltitude);
			this.groupControlBlue.Controls.Add(this.trackBarControlHighFalloff);
			this.groupControlBlue.Controls.Add(this.trackBarControlHighAltitude);
			this.groupControlBlue.Controls.Add(this.labelControlHighFalloff);
			this.groupControlBlue.Controls.Add(this.spinEditHighAltitude);
			this.groupControlBlue.Location = new System.Drawing.Point(820, 301);
			this.groupControlBlue.Name = "groupControlBlue";
			this.groupControlBlue.Size = new System.Drawing.Size(450, 90);
			this.groupControlBlue.TabIndex = 13;
			this.groupControlBlue.Text = "Blue - High Altitude";
			// 
			// spinEditHighFalloff
			// 
			this.spinEditHighFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHighFalloff.Location = new System.Drawing.Point(370, 57);
			this.spinEditHighFalloff.Name = "spinEditHighFalloff";
			this.spinEditHighFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHighFalloff.Size = new System.Drawing.Size(69, 20);
			this.spinEditHighFalloff.TabIndex = 5;
			this.spinEditHighFalloff.ValueChanged += new System.EventHandler(this.spinEditHighFalloff_ValueChanged);
			this.spinEditHighFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHighFalloff_HelpRequested);
			// 
			// labelControlHighAltitude
			// 
			this.labelControlHighAltitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlHighAltitude.Location = new System.Drawing.Point(11, 32);
			this.labelControlHighAltitude.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlHighAltitude.Name = "labelControlHighAltitude";
			this.labelControlHighAltitude.Size = new System.Drawing.Size(65, 15);
			this.labelControlHighAltitude.TabIndex = 0;
			this.labelControlHighAltitude.Text = "Altitude:";
			// 
			// trackBarControlHighFalloff
			// 
			this.trackBarControlHighFalloff.EditValue = null;
			this.trackBarControlHighFalloff.Location = new System.Drawing.Point(82, 56);
			this.trackBarControlHighFalloff.Name = "trackBarControlHighFalloff";
			this.trackBarControlHighFalloff.Properties.AutoSize = false;
			this.trackBarControlHighFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHighFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHighFalloff.Size = new System.Drawing.Size(282, 23);
			this.trackBarControlHighFalloff.TabIndex = 4;
			this.trackBarControlHighFalloff.ValueChanged += new System.EventHandler(this.trackBarControlHighFalloff_ValueChanged);
			this.trackBarControlHighFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHighFalloff_HelpRequested);
			// 
			// trackBarControlHighAltitude
			// 
			this.trackBarControlHighAltitude.EditValue = null;
			this.trackBarControlHighAltitude.Location = new System.Drawing.Point(82, 27);
			this.trackBarControlHighAltitude.Name = "trackBarControlHighAltitude";
			this.trackBarControlHighAltitude.Properties.AutoSize = false;
			this.trackBarControlHighAltitude.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHighAltitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHighAltitude.Size = new System.Drawing.Size(282, 23);
			this.trackBarControlHighAltitude.TabIndex = 1;
			this.trackBarControlHighAltitude.ValueChanged += new System.EventHandler(this.trackBarControlHighAltitude_ValueChanged);
			this.trackBarControlHighAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHighAltitude_HelpRequested);
			// 
			// labelControlHighFalloff
			// 
			this.labelControlHighFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlHighFalloff.Location = new System.Drawing.Point(11, 59);
			this.labelControlHighFalloff.Name = "labelControlHighFalloff";
			this.labelControlHighFalloff.Size = new System.Drawing.Size(65, 15);
			this.labelControlHighFalloff.TabIndex = 3;
			this.labelControlHighFalloff.Text = "Falloff:";
			// 
			// spinEditHighAltitude
			// 
			this.spinEditHighAltitude.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHighAltitude.Location = new System.Drawing.Point(370, 30);
			this.spinEditHighAltitude.Name = "spinEditHighAltitude";
			this.spinEditHighAltitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHighAltitude.Size = new System.Drawing.Size(69, 20);
			this.spinEditHighAltitude.TabIndex = 2;
			this.spinEditHighAltitude.ValueChanged += new System.EventHandler(this.spinEditHighAltitude_ValueChanged);
			this.spinEditHighAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHighAltitude_HelpRequested);
			// 
			// xformBiomeBeachMountain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.groupControlBlue);
			this.Controls.Add(this.labelControlBuildState);
			this.Controls.Add(this.groupControlAlpha);
			this.Controls.Add(this.groupControlGreen);
			this.Controls.Add(this.groupControlFile);
			this.Controls.Add(this.groupControlRed);
			this.Controls.Add(this.groupControlParameters);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonBuild);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.progressBarControlBuild);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.HelpButton = true;
			this.Name = "xformBiomeBeachMountain";
			this.Text = "Beach Mountain";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformBiomeBeachMountain_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformBiomeBeachMountain_FormClosed);
			this.Load += new System.EventHandler(this.xformBiomeBeachMountain_Load);
			this.Shown += new System.EventHandler(this.xformBiomeBeachMountain_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformBiomeBeachMountain_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
			this.groupControlParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatRGBAMode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatBlendMode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSteepSlope.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFlatSlope.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBeachFalloff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBeachAltitude.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFalloff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFalloff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachAltitude.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachAltitude)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlRed)).EndInit();
			this.groupControlRed.ResumeLayout(false);
			this.groupControlRed.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).EndInit();
			this.groupControlFile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditDoSave16bit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlGreen)).EndInit();
			this.groupControlGreen.ResumeLayout(false);
			this.groupControlGreen.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSteepFalloff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFlatFalloff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlAlpha)).EndInit();
			this.groupControlAlpha.ResumeLayout(false);
			this.groupControlAlpha.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlBlue)).EndInit();
			this.groupControlBlue.ResumeLayout(false);
			this.groupControlBlue.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHighFalloff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighAltitude.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighAltitude)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHighAltitude.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
