/*
 * Hosts a modal dialog that edits the parameters of a CurveMinDevice and previews the weight mask
 * it produces. The caller assigns the source device, and Load copies it into a local working copy.
 * The track bars, spin edits, combo boxes and check boxes write into that local copy, and each
 * change may start a rebuild on a BackgroundWorker, which runs Execute and redraws the preview
 * panel. Builds never overlap: one requested during a build is queued and run once the current
 * build completes. Only the Close button copies the local settings back to the source. A
 * file-output group saves the current result mask to disk in a chosen format and alpha mode.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Common;
	/// <summary>
	/// The form edits m_cCurveMinDeviceLocal and writes it back to m_cCurveMinDeviceSource only
	/// when the Close button is clicked.
	/// </summary>
	internal class xformExtractorCurveMin : XtraForm
	{
		private IContainer components;

		private xUCPreviewMask xucPreviewMaskMain;

		private SimpleButton simpleButtonClose;

		private SimpleButton simpleButtonPreview;

		private SimpleButton simpleButtonCopy;

		private SimpleButton simpleButtonPaste;

		private SimpleButton simpleButtonReset;

		private SimpleButton simpleButtonDefault;

		private GroupControl groupControlParameters;

		private LabelControl labelControlExposureIntensity;

		private LabelControl labelControlExposureContrast;

		private SpinEdit spinEditExposureIntensity;

		private TrackBarControl trackBarControlExposureIntensity;

		private SpinEdit spinEditExposureContrast;

		private TrackBarControl trackBarControlExposureContrast;

		private SpinEdit spinEditCellSize;

		private TrackBarControl trackBarControlCellSize;

		private LabelControl labelControlCellSize;

		private CheckEdit checkEditFlowmapInvert;

		private GroupControl groupControlSmooth;

		private LabelControl labelControlFileName;

		private LabelControl labelControlSmoothStrength;

		private LabelControl labelControlSmoothSize;

		private SpinEdit spinEditSmoothStrength;

		private ComboBoxEdit comboBoxEditSmoothSize;

		private TrackBarControl trackBarControlSmoothStrength;

		private TrackBarControl trackBarControlSmoothSize;

		private CheckEdit checkEditSmoothBypass;

		private GroupControl groupControlFileOutput;

		private ButtonEdit buttonEditFilespec;

		private ComboBoxEdit comboBoxEditFileFormat;

		private LabelControl labelControlFileFormat;

		private LabelControl labelControlExposureBrightness;

		private SpinEdit spinEditExposureBrightness;

		private TrackBarControl trackBarControlExposureBrightness;

		private SpinEdit spinEditTerrainHeight;

		private TrackBarControl trackBarControlTerrainHeight;

		private LabelControl labelControlTerrainHeight;

		private MarqueeProgressBarControl marqueeProgressBarControlBuild;

		private ComboBoxEdit comboBoxEditFileAlpha;

		private LabelControl labelControlFileAlpha;

		/// <summary>
		/// Index of the designer-created button in buttonEditFilespec's button list, given the Save
		/// As tooltip in InitializeFormContent.
		/// </summary>
		private const int EDITORBUTTONINDEX_ELLIPSES = 0;

		/// <summary>
		/// Index of the button appended by AddButtonDisk. The ButtonClick handler matches this
		/// index as a literal 1 to choose a plain save.
		/// </summary>
		private const int EDITORBUTTONINDEX_DISK = 1;

		/// <summary>
		/// Re-entrancy guard for the control handlers. While it is true, every ValueChanged,
		/// SelectedIndexChanged and CheckedChanged handler returns at once. A handler that sets its
		/// partner control therefore does not trigger the partner's handler, and bulk updates in
		/// SetControlsToProperties do not start one build per control.
		/// </summary>
		private bool m_nDoBlockEvents;

		/// <summary>
		/// Set only by the Preview button, so that focus can return to that button after the build
		/// it started completes, even while the interface was disabled.
		/// </summary>
		private bool m_nDoBuildWithPreviewButton;

		/// <summary>
		/// Path of the last mask file chosen in the save dialog. Null or empty means there is no
		/// path yet, so the disk button falls back to Save As.
		/// </summary>
		private string m_zMaskFilespec;

		/// <summary>
		/// Working copy edited by the controls and used by the background build. Its settings reach
		/// the caller only through the Close button.
		/// </summary>
		private CurveMinDevice m_cCurveMinDeviceLocal = new CurveMinDevice();

		/// <summary>
		/// Device supplied by the caller. It is read at Load and on Reset, and overwritten from the
		/// local copy on Close.
		/// </summary>
		private CurveMinDevice m_cCurveMinDeviceSource;

		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		/// <summary>
		/// True from the moment DrawPreview starts the worker until RunWorkerCompleted finishes. It
		/// blocks overlapping builds and also prevents the form from closing.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;

		/// <summary>
		/// Records that at least one build was requested while the worker was busy. Several such
		/// requests collapse into this single flag, so only one extra build follows.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;

		/// <summary>
		/// Write-only. It must be set before the form loads, because Load closes the form when the
		/// source is null or holds an empty datamap or result mask.
		/// </summary>
		public CurveMinDevice dlgCurveMinDevice
		{
			set
			{
				m_cCurveMinDeviceSource = value;
			}
		}

		/// <summary>
		/// Designer layout comes first so that the controls exist before InitializeFormContent
		/// configures their ranges and lists.
		/// </summary>
		public xformExtractorCurveMin()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		/// <summary>
		/// Runs with m_nDoBlockEvents set, because setting Checked and SelectedIndex here raises
		/// the control handlers. Without the guard, those handlers would write into the local
		/// device and start builds before any source device exists.
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
			XtraFormx.SetKeyPreview(this);
			SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
			// The marquee segment is half the bar's width, and the marquee stays stopped until a
			// build disables the interface.
			MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild, marqueeProgressBarControlBuild.Width / 2);
			MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);
			// Each track bar and its spin edit get identical ranges, because the handlers copy
			// values between them directly. A narrower spin range would reject values that the
			// track bar can produce.
			TrackBarControlx.MinimumMaximum(trackBarControlCellSize, 1, 200);
			TrackBarControlx.LargeChange(trackBarControlCellSize);
			TrackBarControlx.TickFrequency(trackBarControlCellSize);
			SpinEditx.MinimumMaximum(spinEditCellSize, 1, 200);
			SpinEditx.MaskNumericDecimal(spinEditCellSize);
			TrackBarControlx.MinimumMaximum(trackBarControlTerrainHeight, 1, 200);
			TrackBarControlx.LargeChange(trackBarControlTerrainHeight);
			TrackBarControlx.TickFrequency(trackBarControlTerrainHeight);
			SpinEditx.MinimumMaximum(spinEditTerrainHeight, 1, 200);
			SpinEditx.MaskNumericDecimal(spinEditTerrainHeight);
			TrackBarControlx.MinimumMaximum(trackBarControlExposureBrightness, -100, 100);
			TrackBarControlx.LargeChange(trackBarControlExposureBrightness);
			TrackBarControlx.TickFrequency(trackBarControlExposureBrightness);
			SpinEditx.MinimumMaximum(spinEditExposureBrightness, -100, 100);
			SpinEditx.MaskNumericDecimal(spinEditExposureBrightness);
			TrackBarControlx.MinimumMaximum(trackBarControlExposureContrast, -100, 100);
			TrackBarControlx.LargeChange(trackBarControlExposureContrast);
			TrackBarControlx.TickFrequency(trackBarControlExposureContrast);
			SpinEditx.MinimumMaximum(spinEditExposureContrast, -100, 100);
			SpinEditx.MaskNumericDecimal(spinEditExposureContrast);
			TrackBarControlx.MinimumMaximum(trackBarControlExposureIntensity, -100, 500);
			TrackBarControlx.LargeChange(trackBarControlExposureIntensity);
			TrackBarControlx.TickFrequency(trackBarControlExposureIntensity);
			SpinEditx.MinimumMaximum(spinEditExposureIntensity, -100, 500);
			SpinEditx.MaskNumericDecimal(spinEditExposureIntensity);
			checkEditFlowmapInvert.Checked = false;
			// The smooth-size track bar range 0–9 is used as a combo index and as an ESmoothSize
			// value. SmoothSizeList must hold an entry for each of these positions, in enum order.
			TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
			TrackBarControlx.LargeChange(trackBarControlSmoothSize);
			TrackBarControlx.TickFrequency(trackBarControlSmoothSize);
			ComboBoxEditx.AddRange(comboBoxEditSmoothSize, Smooth.SmoothSizeList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
			comboBoxEditSmoothSize.SelectedIndex = 0;
			TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
			TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
			TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);
			SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0, 100);
			SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);
			ComboBoxEditx.AddRange(comboBoxEditFileFormat, Common.MaskFormatList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
			// The default format enum is used directly as a list index, so MaskFormatList must be
			// ordered like EMaskFormat.
			comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;
			ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
			ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);
			// Appends the disk button at index 1, after the designer's button at index 0. The two
			// tooltip calls below rely on that order.
			ButtonEditx.AddButtonDisk(buttonEditFilespec);
			ButtonEditx.ButtonToolTip(buttonEditFilespec, 0, Resources.z_ToolTip_FileSaveAs);
			ButtonEditx.ButtonToolTip(buttonEditFilespec, 1, Resources.z_ToolTip_FileSave);
			ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
			// The path is read-only and changes only through the save dialog, so m_zMaskFilespec
			// and the displayed text stay in step.
			ButtonEditx.Readonly(buttonEditFilespec);
			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			// Neither progress nor cancellation is enabled, so a started build always runs to
			// completion. This is why the form refuses to close while a build is busy.
			m_backgroundWorker.DoWork += backgroundWorker_DoWork;
			m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			m_backgroundWorker.WorkerReportsProgress = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Each failed check closes the form before any control is filled. On success, ResetForm
		/// must run before SetControlsToProperties so the controls show the source's values rather
		/// than the local device's defaults.
		/// </summary>
		private void xformExtractorCurveMin_Load(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			if (m_cCurveMinDeviceSource == null)
			{
				Close();
			}
			else if (Datamap.IsNullOrEmpty(m_cCurveMinDeviceSource.Datamap))
			{
				Close();
			}
			else if (Datamap.IsNullOrEmpty(m_cCurveMinDeviceSource.ResultMaskA))
			{
				Close();
			}
			else
			{
				// The preview control is bound to the source device's datamap and result mask.
				xucPreviewMaskMain.Initialize(m_cCurveMinDeviceSource.Datamap, m_cCurveMinDeviceSource.ResultMaskA);
				xucPreviewMaskMain.SetPopsCaption(m_cCurveMinDeviceSource.SIMDCount, m_cCurveMinDeviceSource.ThreadCount);
				ResetForm();
				SetControlsToProperties();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// The first build is started only once the form is visible. This also restores the cursor
		/// set to AppStarting during initialization.
		/// </summary>
		private void xformExtractorCurveMin_Shown(object sender, EventArgs e)
		{
			DrawPreview();
			// Focus goes to the preview panel rather than the Close button.
			xucPreviewMaskMain.PreviewMaskPanel.Focus();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The background build uses the local device and the preview panel, so closing is refused
		/// until m_nIsBackgroundWorkerBusy clears in RunWorkerCompleted.
		/// </summary>
		private void xformExtractorCurveMin_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_nIsBackgroundWorkerBusy)
			{
				e.Cancel = true;
			}
		}

		private void xformExtractorCurveMin_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_backgroundWorker.Dispose();
		}

		/// <summary>
		/// This handler receives keys even when a child control has focus, because SetKeyPreview
		/// was applied during initialization. F5 rebuilds regardless of the real-time setting.
		/// </summary>
		private void xformExtractorCurveMin_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				DrawPreview();
				e.Handled = true;
			}
		}

		/// <summary>
		/// The guard is set and not cleared because the form is closing. Closing through the title
		/// bar does not run this handler, so edits made in the dialog are then not copied back to
		/// the source.
		/// </summary>
		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			GetPropertiesFromControls();
			// Controls are read into the local device first, so the source receives the values
			// currently on screen.
			m_cCurveMinDeviceSource.Copy(m_cCurveMinDeviceLocal);
			Close();
		}

		private void simpleButtonPreview_Click(object sender, EventArgs e)
		{
			// Tells RunWorkerCompleted to focus the Preview button after the build. If a build is
			// already running, the flag is consumed by that build's completion instead.
			m_nDoBuildWithPreviewButton = true;
			DrawPreview();
		}

		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cCurveMinDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// With events blocked, SetControlsToProperties updates every control without per-control
		/// builds. A single DrawPreview then rebuilds with the pasted settings.
		/// </summary>
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cCurveMinDeviceLocal.FromClipboard();
			SetControlsToProperties();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Discards all edits by copying the source device back into the local one, then refreshes
		/// the controls and rebuilds.
		/// </summary>
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			ResetForm();
			SetControlsToProperties();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Same sequence as Reset, but starting from the device's own defaults instead of the
		/// source.
		/// </summary>
		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cCurveMinDeviceLocal.Default();
			SetControlsToProperties();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Every paired handler below follows the same pattern. Example: dragging the bar to 50
		/// sets the spin to 50. The spin's handler sees the guard and returns, CellSize becomes 50,
		/// and at most one build starts.
		/// </summary>
		private void trackBarControlCellSize_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				spinEditCellSize.Value = trackBarControlCellSize.Value;
				m_cCurveMinDeviceLocal.CellSize = trackBarControlCellSize.Value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// The cast from decimal to int truncates toward zero, so a spin value of 12.7 would give
		/// 12 for both the track bar and CellSize.
		/// </summary>
		private void spinEditCellSize_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				trackBarControlCellSize.Value = (int)spinEditCellSize.Value;
				m_cCurveMinDeviceLocal.CellSize = (int)spinEditCellSize.Value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlTerrainHeight_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				spinEditTerrainHeight.Value = trackBarControlTerrainHeight.Value;
				m_cCurveMinDeviceLocal.TerrainHeight = trackBarControlTerrainHeight.Value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditTerrainHeight_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				trackBarControlTerrainHeight.Value = (int)spinEditTerrainHeight.Value;
				m_cCurveMinDeviceLocal.TerrainHeight = (int)spinEditTerrainHeight.Value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlExposureBrightness_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				spinEditExposureBrightness.Value = trackBarControlExposureBrightness.Value;
				m_cCurveMinDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditExposureBrightness_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				trackBarControlExposureBrightness.Value = (int)spinEditExposureBrightness.Value;
				m_cCurveMinDeviceLocal.Brightness = (int)spinEditExposureBrightness.Value;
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
				m_cCurveMinDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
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
				m_cCurveMinDeviceLocal.Contrast = (int)spinEditExposureContrast.Value;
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
				m_cCurveMinDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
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
				m_cCurveMinDeviceLocal.Intensity = (int)spinEditExposureIntensity.Value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Check boxes have no partner control, so the guard here only stops nested handlers from
		/// firing during RealtimePreview.
		/// </summary>
		private void checkEditFlowmapInvert_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cCurveMinDeviceLocal.DoInvert = checkEditFlowmapInvert.Checked;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cCurveMinDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// The track bar position serves as the combo index and the ESmoothSize value. Example:
		/// position 3 selects the fourth list entry and enum value 3.
		/// </summary>
		private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				int value = trackBarControlSmoothSize.Value;
				m_cCurveMinDeviceLocal.SmoothSize = (Smooth.ESmoothSize)value;
				comboBoxEditSmoothSize.SelectedIndex = value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// The reverse of the track-bar handler. A SelectedIndex of -1 (nothing selected) would be
		/// passed to both the enum and the track bar unchanged.
		/// </summary>
		private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				int selectedIndex = comboBoxEditSmoothSize.SelectedIndex;
				m_cCurveMinDeviceLocal.SmoothSize = (Smooth.ESmoothSize)selectedIndex;
				trackBarControlSmoothSize.Value = selectedIndex;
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
				m_cCurveMinDeviceLocal.SmoothStrength = value;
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
				m_cCurveMinDeviceLocal.SmoothStrength = iSmoothStrength;
				trackBarControlSmoothStrength.Value = iSmoothStrength;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Index 1 (disk) saves to the known path, or falls back to Save As when there is none. Any
		/// other index, including the designer button at 0, always opens Save As.
		/// </summary>
		private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			switch (e.Button.Index)
			{
			case 1:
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
			Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
		}

		private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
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

		private void trackBarControlCellSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlCellSize, Resources.zFormExtractorCurve_ContextHelp_CellSize, Cursor.Position);
		}

		private void spinEditCellSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditCellSize, Resources.zFormExtractorCurve_ContextHelp_CellSize, Cursor.Position);
		}

		private void trackBarControlTerrainHeight_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlTerrainHeight, Resources.zFormExtractorCurve_ContextHelp_TerrainHeight, Cursor.Position);
		}

		private void spinEditTerrainHeight_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditTerrainHeight, Resources.zFormExtractorCurve_ContextHelp_TerrainHeight, Cursor.Position);
		}

		private void trackBarControlExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlCellSize, Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
		}

		private void spinEditExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditCellSize, Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
		}

		private void trackBarControlExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlExposureContrast, Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);
		}

		private void spinEditExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditExposureContrast, Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);
		}

		private void trackBarControlExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlExposureIntensity, Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);
		}

		private void spinEditExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditExposureIntensity, Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);
		}

		private void checkEditExposureInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditFlowmapInvert, Resources.zFormExtractor_ContextHelp_Invert, Cursor.Position);
		}

		private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditSmoothBypass, Resources.zFormExtractor_ContextHelp_Smooth_Bypass, Cursor.Position);
		}

		private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
		}

		private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
		}

		private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
		}

		private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
		}

		private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditFilespec, Resources.zFormExtractor_ContextHelp_File_Name, Cursor.Position);
		}

		/// <summary>
		/// Overwrites every local setting with the source's. It is used at Load and by Reset.
		/// </summary>
		private void ResetForm()
		{
			m_cCurveMinDeviceLocal.Copy(m_cCurveMinDeviceSource);
		}

		/// <summary>
		/// Only the action buttons, the file path and the form's close box are toggled. Parameter
		/// controls stay usable during a build, and their changes are queued through
		/// m_nIsBackgroundWorkerRunPending. The marquee is stopped when nEnabled is true and runs
		/// while the interface is disabled.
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
			MarqueeProgressBarControlx.Stopped(marqueeProgressBarControlBuild, nEnabled);
		}

		/// <summary>
		/// Callers set m_nDoBlockEvents first, because each assignment here would otherwise fire a
		/// handler and start a build. Smooth size is written to the track bar and the combo from
		/// the same enum value.
		/// </summary>
		private void SetControlsToProperties()
		{
			trackBarControlCellSize.Value = m_cCurveMinDeviceLocal.CellSize;
			spinEditCellSize.Value = m_cCurveMinDeviceLocal.CellSize;
			trackBarControlTerrainHeight.Value = m_cCurveMinDeviceLocal.TerrainHeight;
			spinEditTerrainHeight.Value = m_cCurveMinDeviceLocal.TerrainHeight;
			trackBarControlExposureBrightness.Value = m_cCurveMinDeviceLocal.Brightness;
			spinEditExposureBrightness.Value = m_cCurveMinDeviceLocal.Brightness;
			trackBarControlExposureContrast.Value = m_cCurveMinDeviceLocal.Contrast;
			spinEditExposureContrast.Value = m_cCurveMinDeviceLocal.Contrast;
			trackBarControlExposureIntensity.Value = m_cCurveMinDeviceLocal.Intensity;
			spinEditExposureIntensity.Value = m_cCurveMinDeviceLocal.Intensity;
			checkEditFlowmapInvert.Checked = m_cCurveMinDeviceLocal.DoInvert;
			checkEditSmoothBypass.Checked = m_cCurveMinDeviceLocal.DoSmoothBypass;
			trackBarControlSmoothSize.Value = (int)m_cCurveMinDeviceLocal.SmoothSize;
			comboBoxEditSmoothSize.SelectedIndex = (int)m_cCurveMinDeviceLocal.SmoothSize;
			trackBarControlSmoothStrength.Value = m_cCurveMinDeviceLocal.SmoothStrength;
			spinEditSmoothStrength.Value = m_cCurveMinDeviceLocal.SmoothStrength;
			comboBoxEditFileFormat.SelectedIndex = (int)m_cCurveMinDeviceLocal.FileFormat;
			comboBoxEditFileAlpha.SelectedIndex = (int)m_cCurveMinDeviceLocal.FileAlpha;
			buttonEditFilespec.Text = m_cCurveMinDeviceLocal.Filespec;
		}

		/// <summary>
		/// Values are taken from the track bars rather than the spin edits. The handlers keep each
		/// pair equal, so either source would give the same result.
		/// </summary>
		private void GetPropertiesFromControls()
		{
			m_cCurveMinDeviceLocal.CellSize = trackBarControlCellSize.Value;
			m_cCurveMinDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
			m_cCurveMinDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
			m_cCurveMinDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
			m_cCurveMinDeviceLocal.DoInvert = checkEditFlowmapInvert.Checked;
			m_cCurveMinDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
			m_cCurveMinDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
			m_cCurveMinDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;
			m_cCurveMinDeviceLocal.FileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
			m_cCurveMinDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
			m_cCurveMinDeviceLocal.Filespec = buttonEditFilespec.Text;
		}

		/// <summary>
		/// The path is cleared first, so a cancelled dialog leaves no path and the next disk click
		/// opens Save As again. With auto-naming enabled, CellSize 20, Brightness -5, Contrast 10
		/// and Intensity 100 produce the suggested name "W_CurveMin_20_-5_10_100".
		/// </summary>
		private void MaskSaveAs()
		{
			m_zMaskFilespec = null;
			Common.EMaskFormat eMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
			if (Preferences.AutoNameWeightmaps)
			{
				m_zMaskFilespec = string.Join("_", "W_CurveMin", Convert.ToString(m_cCurveMinDeviceLocal.CellSize), Convert.ToString(m_cCurveMinDeviceLocal.Brightness), Convert.ToString(m_cCurveMinDeviceLocal.Contrast), Convert.ToString(m_cCurveMinDeviceLocal.Intensity));
			}
			// The dialog receives the suggested name (or null) and the selected format. An empty
			// or null return is treated as a cancel and clears the shown path.
			m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, eMaskFormat);
			if (string.IsNullOrEmpty(m_zMaskFilespec))
			{
				buttonEditFilespec.Text = null;
				return;
			}
			buttonEditFilespec.Text = m_zMaskFilespec;
			MaskSave();
		}

		/// <summary>
		/// Does nothing without a path. The save runs on the UI thread, so Refresh repaints the
		/// disabled controls before the blocking write starts. It writes whatever mask the last
		/// completed build left in ResultMaskA.
		/// </summary>
		private void MaskSave()
		{
			if (!string.IsNullOrEmpty(m_zMaskFilespec))
			{
				Cursor.Current = Cursors.AppStarting;
				SetInterfaceEnabled(nEnabled: false);
				Refresh();
				Common.EMaskFormat eFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
				ColorComponents.EColorComponent eAlpha;
				// Maps combo positions 0–2 to alpha modes. Any other index, such as -1 when
				// nothing is selected, falls back to Grayscale.
				switch (comboBoxEditFileAlpha.SelectedIndex)
				{
				case 0:
					eAlpha = ColorComponents.EColorComponent.Grayscale;
					break;
				case 1:
					eAlpha = ColorComponents.EColorComponent.BlackToAlpha;
					break;
				case 2:
					eAlpha = ColorComponents.EColorComponent.WhiteToAlpha;
					break;
				default:
					eAlpha = ColorComponents.EColorComponent.Grayscale;
					break;
				}
				SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_Saving);
				Common.MaskSave(m_zMaskFilespec, eFormat, eAlpha, m_cCurveMinDeviceLocal.ResultMaskA);
				SplashScreenManagerx.CloseWaitForm();
				// The saved format, alpha mode and path are stored on the local device, so a later
				// Close passes them to the source along with the other settings.
				m_cCurveMinDeviceLocal.FileFormat = eFormat;
				m_cCurveMinDeviceLocal.FileAlpha = eAlpha;
				m_cCurveMinDeviceLocal.Filespec = m_zMaskFilespec;
				SetInterfaceEnabled(nEnabled: true);
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Control changes rebuild immediately only when the preview control's real-time option is
		/// on. Otherwise they wait for the Preview button or F5.
		/// </summary>
		private void RealtimePreview()
		{
			if (xucPreviewMaskMain.IsRealTimePreview)
			{
				DrawPreview();
			}
		}

		/// <summary>
		/// Starts a build or queues one. Example: three slider moves during a running build each
		/// set the pending flag. When the build completes, exactly one new build runs with the
		/// latest settings.
		/// </summary>
		private void DrawPreview()
		{
			if (!m_nIsBackgroundWorkerBusy)
			{
				SetInterfaceEnabled(nEnabled: false);
				xucPreviewMaskMain.SetTimeToBuildCaption(Resources.z_building);
				// The flag is set on the UI thread before RunWorkerAsync. A second call arriving
				// before the worker starts is therefore queued rather than calling RunWorkerAsync
				// on a busy worker.
				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
			}
			else
			{
				m_nIsBackgroundWorkerRunPending = true;
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread. Execute receives the worker itself, and the preview panel
		/// draws the new mask before Result is set to true.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			m_cCurveMinDeviceLocal.Execute(m_cCurveMinDeviceLocal.Datamap, m_cCurveMinDeviceLocal.ResultMaskA, m_backgroundWorker);
			xucPreviewMaskMain.PreviewMaskPanel.Draw();
			e.Result = true;
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Error is checked first because reading Result after the work threw raises an
			// exception. When the build failed, the preview is not refreshed.
			if (e.Error == null && (bool)e.Result)
			{
				xucPreviewMaskMain.PreviewMaskPanel.Refresh();
			}
			// The build time is displayed and the interface re-enabled even when the build failed.
			int executeTime = m_cCurveMinDeviceLocal.ExecuteTime;
			xucPreviewMaskMain.SetTimeToBuildCaption(executeTime);
			SetInterfaceEnabled(nEnabled: true);
			// The busy flag must be cleared before the pending check. Otherwise DrawPreview would
			// only queue another request instead of starting the build.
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
		/// Releases designer components. The worker itself is disposed in FormClosed.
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
		/// Builds and positions all controls, wires their handlers, and brackets the setup with
		/// BeginInit/EndInit and layout suspension so the settings are applied together. The
		/// ranges, lists and initial values are set afterwards by InitializeFormContent.
		/// </summary>
		private void InitializeComponent()
		{
			xucPreviewMaskMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewMask();
			labelControlExposureIntensity = new DevExpress.XtraEditors.LabelControl();
			labelControlExposureContrast = new DevExpress.XtraEditors.LabelControl();
			labelControlFileName = new DevExpress.XtraEditors.LabelControl();
			labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
			labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
			simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			groupControlParameters = new DevExpress.XtraEditors.GroupControl();
			labelControlTerrainHeight = new DevExpress.XtraEditors.LabelControl();
			spinEditTerrainHeight = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlTerrainHeight = new DevExpress.XtraEditors.TrackBarControl();
			labelControlExposureBrightness = new DevExpress.XtraEditors.LabelControl();
			spinEditExposureBrightness = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlExposureBrightness = new DevExpress.XtraEditors.TrackBarControl();
			labelControlCellSize = new DevExpress.XtraEditors.LabelControl();
			checkEditFlowmapInvert = new DevExpress.XtraEditors.CheckEdit();
			spinEditExposureIntensity = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlExposureIntensity = new DevExpress.XtraEditors.TrackBarControl();
			spinEditExposureContrast = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlExposureContrast = new DevExpress.XtraEditors.TrackBarControl();
			spinEditCellSize = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlCellSize = new DevExpress.XtraEditors.TrackBarControl();
			groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
			spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
			comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
			trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
			checkEditSmoothBypass = new DevExpress.XtraEditors.CheckEdit();
			groupControlFileOutput = new DevExpress.XtraEditors.GroupControl();
			comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
			buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
			marqueeProgressBarControlBuild = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			comboBoxEditFileAlpha = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControlFileAlpha = new DevExpress.XtraEditors.LabelControl();
			groupControlParameters.BeginInit();
			groupControlParameters.SuspendLayout();
			spinEditTerrainHeight.Properties.BeginInit();
			trackBarControlTerrainHeight.BeginInit();
			trackBarControlTerrainHeight.Properties.BeginInit();
			spinEditExposureBrightness.Properties.BeginInit();
			trackBarControlExposureBrightness.BeginInit();
			trackBarControlExposureBrightness.Properties.BeginInit();
			checkEditFlowmapInvert.Properties.BeginInit();
			spinEditExposureIntensity.Properties.BeginInit();
			trackBarControlExposureIntensity.BeginInit();
			trackBarControlExposureIntensity.Properties.BeginInit();
			spinEditExposureContrast.Properties.BeginInit();
			trackBarControlExposureContrast.BeginInit();
			trackBarControlExposureContrast.Properties.BeginInit();
			spinEditCellSize.Properties.BeginInit();
			trackBarControlCellSize.BeginInit();
			trackBarControlCellSize.Properties.BeginInit();
			groupControlSmooth.BeginInit();
			groupControlSmooth.SuspendLayout();
			spinEditSmoothStrength.Properties.BeginInit();
			comboBoxEditSmoothSize.Properties.BeginInit();
			trackBarControlSmoothStrength.BeginInit();
			trackBarControlSmoothStrength.Properties.BeginInit();
			trackBarControlSmoothSize.BeginInit();
			trackBarControlSmoothSize.Properties.BeginInit();
			checkEditSmoothBypass.Properties.BeginInit();
			groupControlFileOutput.BeginInit();
			groupControlFileOutput.SuspendLayout();
			comboBoxEditFileFormat.Properties.BeginInit();
			buttonEditFilespec.Properties.BeginInit();
			marqueeProgressBarControlBuild.Properties.BeginInit();
			comboBoxEditFileAlpha.Properties.BeginInit();
			SuspendLayout();
			xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
			xucPreviewMaskMain.Name = "xucPreviewMaskMain";
			xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
			xucPreviewMaskMain.TabIndex = 7;
			labelControlExposureIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlExposureIntensity.Location = new System.Drawing.Point(11, 138);
			labelControlExposureIntensity.Name = "labelControlExposureIntensity";
			labelControlExposureIntensity.Size = new System.Drawing.Size(56, 15);
			labelControlExposureIntensity.TabIndex = 9;
			labelControlExposureIntensity.Text = "Intensity:";
			labelControlExposureContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlExposureContrast.Location = new System.Drawing.Point(11, 112);
			labelControlExposureContrast.Name = "labelControlExposureContrast";
			labelControlExposureContrast.Size = new System.Drawing.Size(56, 15);
			labelControlExposureContrast.TabIndex = 6;
			labelControlExposureContrast.Text = "Contrast:";
			labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlFileName.Location = new System.Drawing.Point(11, 86);
			labelControlFileName.Name = "labelControlFileName";
			labelControlFileName.Size = new System.Drawing.Size(56, 15);
			labelControlFileName.TabIndex = 4;
			labelControlFileName.Text = "File name:";
			labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
			labelControlSmoothStrength.Name = "labelControlSmoothStrength";
			labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
			labelControlSmoothStrength.TabIndex = 4;
			labelControlSmoothStrength.Text = "Strength:";
			labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
			labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(9, 9, 3, 0);
			labelControlSmoothSize.Name = "labelControlSmoothSize";
			labelControlSmoothSize.Size = new System.Drawing.Size(56, 15);
			labelControlSmoothSize.TabIndex = 1;
			labelControlSmoothSize.Text = "Size:";
			simpleButtonClose.Location = new System.Drawing.Point(1285, 18);
			simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
			simpleButtonClose.Name = "simpleButtonClose";
			simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			simpleButtonClose.TabIndex = 0;
			simpleButtonClose.Text = "Close";
			simpleButtonClose.Click += new System.EventHandler(simpleButtonClose_Click);
			simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonClose_HelpRequested);
			simpleButtonPreview.Location = new System.Drawing.Point(1285, 62);
			simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			simpleButtonPreview.Name = "simpleButtonPreview";
			simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
			simpleButtonPreview.TabIndex = 1;
			simpleButtonPreview.Text = "Preview";
			simpleButtonPreview.Click += new System.EventHandler(simpleButtonPreview_Click);
			simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPreview_HelpRequested);
			simpleButtonCopy.Location = new System.Drawing.Point(1285, 137);
			simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			simpleButtonCopy.Name = "simpleButtonCopy";
			simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			simpleButtonCopy.TabIndex = 3;
			simpleButtonCopy.Text = "Copy";
			simpleButtonCopy.Click += new System.EventHandler(simpleButtonCopy_Click);
			simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCopy_HelpRequested);
			simpleButtonPaste.Location = new System.Drawing.Point(1285, 166);
			simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			simpleButtonPaste.Name = "simpleButtonPaste";
			simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			simpleButtonPaste.TabIndex = 4;
			simpleButtonPaste.Text = "Paste";
			simpleButtonPaste.Click += new System.EventHandler(simpleButtonPaste_Click);
			simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPaste_HelpRequested);
			simpleButtonReset.Location = new System.Drawing.Point(1285, 210);
			simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			simpleButtonReset.Name = "simpleButtonReset";
			simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			simpleButtonReset.TabIndex = 5;
			simpleButtonReset.Text = "Reset";
			simpleButtonReset.Click += new System.EventHandler(simpleButtonReset_Click);
			simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonReset_HelpRequested);
			simpleButtonDefault.Location = new System.Drawing.Point(1285, 239);
			simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
			simpleButtonDefault.Name = "simpleButtonDefault";
			simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			simpleButtonDefault.TabIndex = 6;
			simpleButtonDefault.Text = "Default";
			simpleButtonDefault.Click += new System.EventHandler(simpleButtonDefault_Click);
			simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonDefault_HelpRequested);
			groupControlParameters.Controls.Add(labelControlTerrainHeight);
			groupControlParameters.Controls.Add(spinEditTerrainHeight);
			groupControlParameters.Controls.Add(trackBarControlTerrainHeight);
			groupControlParameters.Controls.Add(labelControlExposureBrightness);
			groupControlParameters.Controls.Add(spinEditExposureBrightness);
			groupControlParameters.Controls.Add(trackBarControlExposureBrightness);
			groupControlParameters.Controls.Add(labelControlCellSize);
			groupControlParameters.Controls.Add(checkEditFlowmapInvert);
			groupControlParameters.Controls.Add(spinEditExposureIntensity);
			groupControlParameters.Controls.Add(trackBarControlExposureIntensity);
			groupControlParameters.Controls.Add(spinEditExposureContrast);
			groupControlParameters.Controls.Add(trackBarControlExposureContrast);
			groupControlParameters.Controls.Add(spinEditCellSize);
			groupControlParameters.Controls.Add(trackBarControlCellSize);
			groupControlParameters.Controls.Add(labelControlExposureContrast);
			groupControlParameters.Controls.Add(labelControlExposureIntensity);
			groupControlParameters.Location = new System.Drawing.Point(796, 18);
			groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			groupControlParameters.Name = "groupControlParameters";
			groupControlParameters.Size = new System.Drawing.Size(456, 193);
			groupControlParameters.TabIndex = 8;
			groupControlParameters.Text = "Parameters";
			labelControlTerrainHeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlTerrainHeight.Location = new System.Drawing.Point(11, 60);
			labelControlTerrainHeight.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
			labelControlTerrainHeight.Name = "labelControlTerrainHeight";
			labelControlTerrainHeight.Size = new System.Drawing.Size(56, 15);
			labelControlTerrainHeight.TabIndex = 13;
			labelControlTerrainHeight.Text = "Height:";
			spinEditTerrainHeight.EditValue = new decimal(new int[4]);
			spinEditTerrainHeight.Location = new System.Drawing.Point(366, 58);
			spinEditTerrainHeight.Name = "spinEditTerrainHeight";
			spinEditTerrainHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditTerrainHeight.Size = new System.Drawing.Size(79, 20);
			spinEditTerrainHeight.TabIndex = 15;
			spinEditTerrainHeight.ValueChanged += new System.EventHandler(spinEditTerrainHeight_ValueChanged);
			spinEditTerrainHeight.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditTerrainHeight_HelpRequested);
			trackBarControlTerrainHeight.EditValue = null;
			trackBarControlTerrainHeight.Location = new System.Drawing.Point(73, 57);
			trackBarControlTerrainHeight.Name = "trackBarControlTerrainHeight";
			trackBarControlTerrainHeight.Properties.AutoSize = false;
			trackBarControlTerrainHeight.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlTerrainHeight.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlTerrainHeight.Size = new System.Drawing.Size(287, 23);
			trackBarControlTerrainHeight.TabIndex = 14;
			trackBarControlTerrainHeight.ValueChanged += new System.EventHandler(trackBarControlTerrainHeight_ValueChanged);
			trackBarControlTerrainHeight.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlTerrainHeight_HelpRequested);
			labelControlExposureBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlExposureBrightness.Location = new System.Drawing.Point(11, 86);
			labelControlExposureBrightness.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
			labelControlExposureBrightness.Name = "labelControlExposureBrightness";
			labelControlExposureBrightness.Size = new System.Drawing.Size(56, 15);
			labelControlExposureBrightness.TabIndex = 3;
			labelControlExposureBrightness.Text = "Brightness:";
			spinEditExposureBrightness.EditValue = new decimal(new int[4]);
			spinEditExposureBrightness.Location = new System.Drawing.Point(366, 84);
			spinEditExposureBrightness.Name = "spinEditExposureBrightness";
			spinEditExposureBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditExposureBrightness.Size = new System.Drawing.Size(79, 20);
			spinEditExposureBrightness.TabIndex = 5;
			spinEditExposureBrightness.ValueChanged += new System.EventHandler(spinEditExposureBrightness_ValueChanged);
			spinEditExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditExposureBrightness_HelpRequested);
			trackBarControlExposureBrightness.EditValue = null;
			trackBarControlExposureBrightness.Location = new System.Drawing.Point(73, 83);
			trackBarControlExposureBrightness.Name = "trackBarControlExposureBrightness";
			trackBarControlExposureBrightness.Properties.AutoSize = false;
			trackBarControlExposureBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlExposureBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlExposureBrightness.Size = new System.Drawing.Size(287, 23);
			trackBarControlExposureBrightness.TabIndex = 4;
			trackBarControlExposureBrightness.ValueChanged += new System.EventHandler(trackBarControlExposureBrightness_ValueChanged);
			trackBarControlExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlExposureBrightness_HelpRequested);
			labelControlCellSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlCellSize.Location = new System.Drawing.Point(11, 34);
			labelControlCellSize.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
			labelControlCellSize.Name = "labelControlCellSize";
			labelControlCellSize.Size = new System.Drawing.Size(56, 15);
			labelControlCellSize.TabIndex = 0;
			labelControlCellSize.Text = "Size:";
			checkEditFlowmapInvert.Location = new System.Drawing.Point(11, 164);
			checkEditFlowmapInvert.Name = "checkEditFlowmapInvert";
			checkEditFlowmapInvert.Properties.Caption = "Invert";
			checkEditFlowmapInvert.Size = new System.Drawing.Size(75, 20);
			checkEditFlowmapInvert.TabIndex = 12;
			checkEditFlowmapInvert.CheckedChanged += new System.EventHandler(checkEditFlowmapInvert_CheckedChanged);
			checkEditFlowmapInvert.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditExposureInvert_HelpRequested);
			spinEditExposureIntensity.EditValue = new decimal(new int[4]);
			spinEditExposureIntensity.Location = new System.Drawing.Point(366, 136);
			spinEditExposureIntensity.Name = "spinEditExposureIntensity";
			spinEditExposureIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditExposureIntensity.Size = new System.Drawing.Size(79, 20);
			spinEditExposureIntensity.TabIndex = 11;
			spinEditExposureIntensity.ValueChanged += new System.EventHandler(spinEditExposureIntensity_ValueChanged);
			spinEditExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditExposureIntensity_HelpRequested);
			trackBarControlExposureIntensity.EditValue = null;
			trackBarControlExposureIntensity.Location = new System.Drawing.Point(73, 135);
			trackBarControlExposureIntensity.Name = "trackBarControlExposureIntensity";
			trackBarControlExposureIntensity.Properties.AutoSize = false;
			trackBarControlExposureIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlExposureIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlExposureIntensity.Size = new System.Drawing.Size(287, 23);
			trackBarControlExposureIntensity.TabIndex = 10;
			trackBarControlExposureIntensity.ValueChanged += new System.EventHandler(trackBarControlExposureIntensity_ValueChanged);
			trackBarControlExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlExposureIntensity_HelpRequested);
			spinEditExposureContrast.EditValue = new decimal(new int[4]);
			spinEditExposureContrast.Location = new System.Drawing.Point(366, 110);
			spinEditExposureContrast.Name = "spinEditExposureContrast";
			spinEditExposureContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditExposureContrast.Size = new System.Drawing.Size(79, 20);
			spinEditExposureContrast.TabIndex = 8;
			spinEditExposureContrast.ValueChanged += new System.EventHandler(spinEditExposureContrast_ValueChanged);
			spinEditExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditExposureContrast_HelpRequested);
			trackBarControlExposureContrast.EditValue = null;
			trackBarControlExposureContrast.Location = new System.Drawing.Point(73, 109);
			trackBarControlExposureContrast.Name = "trackBarControlExposureContrast";
			trackBarControlExposureContrast.Properties.AutoSize = false;
			trackBarControlExposureContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlExposureContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlExposureContrast.Size = new System.Drawing.Size(287, 23);
			trackBarControlExposureContrast.TabIndex = 7;
			trackBarControlExposureContrast.ValueChanged += new System.EventHandler(trackBarControlExposureContrast_ValueChanged);
			trackBarControlExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlExposureContrast_HelpRequested);
			spinEditCellSize.EditValue = new decimal(new int[4]);
			spinEditCellSize.Location = new System.Drawing.Point(366, 32);
			spinEditCellSize.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			spinEditCellSize.Name = "spinEditCellSize";
			spinEditCellSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditCellSize.Size = new System.Drawing.Size(79, 20);
			spinEditCellSize.TabIndex = 2;
			spinEditCellSize.ValueChanged += new System.EventHandler(spinEditCellSize_ValueChanged);
			spinEditCellSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditCellSize_HelpRequested);
			trackBarControlCellSize.EditValue = null;
			trackBarControlCellSize.Location = new System.Drawing.Point(73, 31);
			trackBarControlCellSize.Name = "trackBarControlCellSize";
			trackBarControlCellSize.Properties.AutoSize = false;
			trackBarControlCellSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlCellSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlCellSize.Size = new System.Drawing.Size(287, 23);
			trackBarControlCellSize.TabIndex = 1;
			trackBarControlCellSize.ValueChanged += new System.EventHandler(trackBarControlCellSize_ValueChanged);
			trackBarControlCellSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlCellSize_HelpRequested);
			groupControlSmooth.Controls.Add(spinEditSmoothStrength);
			groupControlSmooth.Controls.Add(comboBoxEditSmoothSize);
			groupControlSmooth.Controls.Add(trackBarControlSmoothStrength);
			groupControlSmooth.Controls.Add(trackBarControlSmoothSize);
			groupControlSmooth.Controls.Add(checkEditSmoothBypass);
			groupControlSmooth.Controls.Add(labelControlSmoothSize);
			groupControlSmooth.Controls.Add(labelControlSmoothStrength);
			groupControlSmooth.Location = new System.Drawing.Point(796, 217);
			groupControlSmooth.Name = "groupControlSmooth";
			groupControlSmooth.Size = new System.Drawing.Size(456, 119);
			groupControlSmooth.TabIndex = 9;
			groupControlSmooth.Text = "Smooth";
			spinEditSmoothStrength.EditValue = new decimal(new int[4]);
			spinEditSmoothStrength.Location = new System.Drawing.Point(366, 86);
			spinEditSmoothStrength.Name = "spinEditSmoothStrength";
			spinEditSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditSmoothStrength.Size = new System.Drawing.Size(79, 20);
			spinEditSmoothStrength.TabIndex = 6;
			spinEditSmoothStrength.ValueChanged += new System.EventHandler(spinEditSmoothStrength_ValueChanged);
			spinEditSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditSmoothStrength_HelpRequested);
			comboBoxEditSmoothSize.Location = new System.Drawing.Point(366, 59);
			comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
			comboBoxEditSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			comboBoxEditSmoothSize.Size = new System.Drawing.Size(79, 20);
			comboBoxEditSmoothSize.TabIndex = 3;
			comboBoxEditSmoothSize.SelectedIndexChanged += new System.EventHandler(comboBoxEditSmoothSize_SelectedIndexChanged);
			comboBoxEditSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditSmoothSize_HelpRequested);
			trackBarControlSmoothStrength.EditValue = null;
			trackBarControlSmoothStrength.Location = new System.Drawing.Point(73, 85);
			trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
			trackBarControlSmoothStrength.Properties.AutoSize = false;
			trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlSmoothStrength.Size = new System.Drawing.Size(287, 23);
			trackBarControlSmoothStrength.TabIndex = 5;
			trackBarControlSmoothStrength.ValueChanged += new System.EventHandler(trackBarControlSmoothStrength_ValueChanged);
			trackBarControlSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlSmoothStrength_HelpRequested);
			trackBarControlSmoothSize.EditValue = null;
			trackBarControlSmoothSize.Location = new System.Drawing.Point(73, 58);
			trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
			trackBarControlSmoothSize.Properties.AutoSize = false;
			trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlSmoothSize.Size = new System.Drawing.Size(287, 23);
			trackBarControlSmoothSize.TabIndex = 2;
			trackBarControlSmoothSize.ValueChanged += new System.EventHandler(trackBarControlSmoothSize_ValueChanged);
			trackBarControlSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlSmoothSize_HelpRequested);
			checkEditSmoothBypass.Location = new System.Drawing.Point(11, 31);
			checkEditSmoothBypass.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			checkEditSmoothBypass.Name = "checkEditSmoothBypass";
			checkEditSmoothBypass.Properties.Caption = "Bypass";
			checkEditSmoothBypass.Size = new System.Drawing.Size(75, 20);
			checkEditSmoothBypass.TabIndex = 0;
			checkEditSmoothBypass.CheckedChanged += new System.EventHandler(checkEditSmoothBypass_CheckedChanged);
			checkEditSmoothBypass.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditSmoothBypass_HelpRequested);
			groupControlFileOutput.Controls.Add(comboBoxEditFileAlpha);
			groupControlFileOutput.Controls.Add(labelControlFileAlpha);
			groupControlFileOutput.Controls.Add(comboBoxEditFileFormat);
			groupControlFileOutput.Controls.Add(labelControlFileFormat);
			groupControlFileOutput.Controls.Add(buttonEditFilespec);
			groupControlFileOutput.Controls.Add(labelControlFileName);
			groupControlFileOutput.Location = new System.Drawing.Point(796, 342);
			groupControlFileOutput.Name = "groupControlFileOutput";
			groupControlFileOutput.Size = new System.Drawing.Size(456, 119);
			groupControlFileOutput.TabIndex = 10;
			groupControlFileOutput.Text = "File output";
			comboBoxEditFileFormat.Location = new System.Drawing.Point(73, 32);
			comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
			comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			comboBoxEditFileFormat.Size = new System.Drawing.Size(175, 20);
			comboBoxEditFileFormat.TabIndex = 1;
			labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlFileFormat.Location = new System.Drawing.Point(11, 34);
			labelControlFileFormat.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			labelControlFileFormat.Name = "labelControlFileFormat";
			labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
			labelControlFileFormat.TabIndex = 0;
			labelControlFileFormat.Text = "Format:";
			buttonEditFilespec.Location = new System.Drawing.Point(73, 84);
			buttonEditFilespec.Name = "buttonEditFilespec";
			buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			buttonEditFilespec.Size = new System.Drawing.Size(372, 20);
			buttonEditFilespec.TabIndex = 5;
			buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEditFilespec_ButtonClick);
			buttonEditFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(buttonEditFilespec_HelpRequested);
			marqueeProgressBarControlBuild.EditValue = 0;
			marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
			marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
			marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			marqueeProgressBarControlBuild.TabIndex = 11;
			comboBoxEditFileAlpha.Location = new System.Drawing.Point(73, 58);
			comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
			comboBoxEditFileAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			comboBoxEditFileAlpha.Size = new System.Drawing.Size(175, 20);
			comboBoxEditFileAlpha.TabIndex = 3;
			labelControlFileAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlFileAlpha.Location = new System.Drawing.Point(11, 60);
			labelControlFileAlpha.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			labelControlFileAlpha.Name = "labelControlFileAlpha";
			labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
			labelControlFileAlpha.TabIndex = 2;
			labelControlFileAlpha.Text = "Alpha:";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1378, 868);
			base.Controls.Add(marqueeProgressBarControlBuild);
			base.Controls.Add(groupControlFileOutput);
			base.Controls.Add(groupControlSmooth);
			base.Controls.Add(groupControlParameters);
			base.Controls.Add(simpleButtonDefault);
			base.Controls.Add(simpleButtonReset);
			base.Controls.Add(simpleButtonPaste);
			base.Controls.Add(simpleButtonCopy);
			base.Controls.Add(simpleButtonPreview);
			base.Controls.Add(simpleButtonClose);
			base.Controls.Add(xucPreviewMaskMain);
			base.Name = "xformExtractorCurveMin";
			Text = "CurveMin Weightmap Extractor";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(xformExtractorCurveMin_FormClosing);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformExtractorCurveMin_FormClosed);
			base.Load += new System.EventHandler(xformExtractorCurveMin_Load);
			base.Shown += new System.EventHandler(xformExtractorCurveMin_Shown);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(xformExtractorCurveMin_KeyDown);
			groupControlParameters.EndInit();
			groupControlParameters.ResumeLayout(false);
			groupControlParameters.PerformLayout();
			spinEditTerrainHeight.Properties.EndInit();
			trackBarControlTerrainHeight.Properties.EndInit();
			trackBarControlTerrainHeight.EndInit();
			spinEditExposureBrightness.Properties.EndInit();
			trackBarControlExposureBrightness.Properties.EndInit();
			trackBarControlExposureBrightness.EndInit();
			checkEditFlowmapInvert.Properties.EndInit();
			spinEditExposureIntensity.Properties.EndInit();
			trackBarControlExposureIntensity.Properties.EndInit();
			trackBarControlExposureIntensity.EndInit();
			spinEditExposureContrast.Properties.EndInit();
			trackBarControlExposureContrast.Properties.EndInit();
			trackBarControlExposureContrast.EndInit();
			spinEditCellSize.Properties.EndInit();
			trackBarControlCellSize.Properties.EndInit();
			trackBarControlCellSize.EndInit();
			groupControlSmooth.EndInit();
			groupControlSmooth.ResumeLayout(false);
			groupControlSmooth.PerformLayout();
			spinEditSmoothStrength.Properties.EndInit();
			comboBoxEditSmoothSize.Properties.EndInit();
			trackBarControlSmoothStrength.Properties.EndInit();
			trackBarControlSmoothStrength.EndInit();
			trackBarControlSmoothSize.Properties.EndInit();
			trackBarControlSmoothSize.EndInit();
			checkEditSmoothBypass.Properties.EndInit();
			groupControlFileOutput.EndInit();
			groupControlFileOutput.ResumeLayout(false);
			comboBoxEditFileFormat.Properties.EndInit();
			buttonEditFilespec.Properties.EndInit();
			marqueeProgressBarControlBuild.Properties.EndInit();
			comboBoxEditFileAlpha.Properties.EndInit();
			ResumeLayout(false);
		}
	}
}
