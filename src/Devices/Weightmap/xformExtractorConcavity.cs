/*
 * Edits the settings of a concavity device on a private working copy, builds a mask preview from
 * them, and can save the built mask to a file. The caller passes the source device through
 * dlgConcavityDevice. Load copies it into the working copy and fills the controls from that copy.
 * Each slider and its number box mirror one another and write into the working copy, and each
 * change may start a rebuild on a BackgroundWorker. Only the Close button copies the working copy
 * back to the source. m_nDoBlockEvents keeps handlers from re-entering while code sets control
 * values itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Common;
	internal class xformExtractorConcavity : XtraForm
	{
		/// <summary>
		/// Index names for the two buttons of buttonEditFilespec: index 0 is the designer's button
		/// and index 1 the one added by AddButtonDisk, matching the tooltip indexes set in
		/// InitializeFormContent.
		/// </summary>
		private const int EDITORBUTTONINDEX_ELLIPSES = 0;

		private const int EDITORBUTTONINDEX_DISK = 1;

		/// <summary>
		/// Set while code changes control values. Each change handler sets it before updating its
		/// partner control, so the partner's handler returns at once instead of writing again or
		/// starting a second preview.
		/// </summary>
		private bool m_nDoBlockEvents;

		/// <summary>
		/// Set by the Preview button so that focus goes back to that button once the build ends,
		/// because SetInterfaceEnabled disables it during the build.
		/// </summary>
		private bool m_nDoBuildWithPreviewButton;

		/// <summary>
		/// Path from the last Save As. While it is null or empty, the Save button falls back to
		/// Save As.
		/// </summary>
		private string m_zMaskFilespec;

		/// <summary>
		/// Working copy that the controls edit and the previews execute. It reaches the caller's
		/// device only through simpleButtonClose_Click.
		/// </summary>
		private ConcavityDevice m_cConcavityDeviceLocal = new ConcavityDevice();

		/// <summary>
		/// Caller's device. Load closes the form if it is null or has an empty Datamap or
		/// ResultMaskA, and Close overwrites it with the working copy.
		/// </summary>
		private ConcavityDevice m_cConcavityDeviceSource;

		/// <summary>
		/// Set on the UI thread just before RunWorkerAsync and cleared in RunWorkerCompleted. While
		/// it is set, new builds are queued, file buttons are ignored and the form refuses to
		/// close.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;

		/// <summary>
		/// Any number of preview requests made during one build collapse into this single flag, so
		/// at most one extra build follows.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;

		/// <summary>
		/// Raises no progress and cannot be cancelled; it is disposed in FormClosed.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		private System.ComponentModel.IContainer components;

		private MarqueeProgressBarControl marqueeProgressBarControlBuild;

		private GroupControl groupControlFileOutput;

		private LabelControl labelControlFileName;

		private ButtonEdit buttonEditFilespec;

		private GroupControl groupControlSmooth;

		private LabelControl labelControlSmoothStrength;

		private LabelControl labelControlSmoothSize;

		private SpinEdit spinEditSmoothStrength;

		private ComboBoxEdit comboBoxEditSmoothSize;

		private TrackBarControl trackBarControlSmoothStrength;

		private TrackBarControl trackBarControlSmoothSize;

		private CheckEdit checkEditSmoothBypass;

		private GroupControl groupControlParameters;

		private LabelControl labelControlConcavityStrength;

		private LabelControl labelControlConcavityDetail;

		private CheckEdit checkEditConcavityInvert;

		private SpinEdit spinEditConcavityStrength;

		private TrackBarControl trackBarControlConcavityStrength;

		private SpinEdit spinEditConcavityDetail;

		private TrackBarControl trackBarControlConcavityDetail;

		private SimpleButton simpleButtonDefault;

		private SimpleButton simpleButtonReset;

		private SimpleButton simpleButtonPaste;

		private SimpleButton simpleButtonCopy;

		private SimpleButton simpleButtonPreview;

		private SimpleButton simpleButtonClose;

		private xUCPreviewMask xucPreviewMaskMain;

		private ComboBoxEdit comboBoxEditFileFormat;

		private LabelControl labelControlFileFormat;

		private LabelControl labelControlExposureBrightness;

		private SpinEdit spinEditExposureBrightness;

		private TrackBarControl trackBarControlExposureBrightness;

		private SpinEdit spinEditExposureIntensity;

		private TrackBarControl trackBarControlExposureIntensity;

		private SpinEdit spinEditExposureContrast;

		private TrackBarControl trackBarControlExposureContrast;

		private LabelControl labelControlExposureContrast;

		private LabelControl labelControlExposureIntensity;

		private ComboBoxEdit comboBoxEditFileAlpha;

		private LabelControl labelControlFileAlpha;

		/// <summary>
		/// Write-only, and it must be set before the form loads, because the Load handler reads the
		/// source device and closes the form without it.
		/// </summary>
		public ConcavityDevice dlgConcavityDevice
		{
			set
			{
				m_cConcavityDeviceSource = value;
			}
		}

		/// <summary>
		/// InitializeComponent must run first so that the controls exist before
		/// InitializeFormContent sets their ranges and lists.
		/// </summary>
		public xformExtractorConcavity()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		/// <summary>
		/// Events are blocked throughout, so setting ranges and selected indexes here never touches
		/// the working copy. Each slider and number box pair gets the same range (Detail 0 to 256,
		/// Strength 0 to 100, Brightness and Contrast -100 to 100, Intensity -100 to 500), so a
		/// value copied from one always fits the other. The cursor set here is restored in the
		/// Shown handler.
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
			XtraFormx.SetKeyPreview(this);
			SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
			// Integer division: the designer width of 75 gives a marquee width of 37.
			MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild, marqueeProgressBarControlBuild.Width / 2);
			MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);
			TrackBarControlx.MinimumMaximum(trackBarControlConcavityDetail, 0, 256);
			TrackBarControlx.LargeChange(trackBarControlConcavityDetail);
			TrackBarControlx.TickFrequency(trackBarControlConcavityDetail);
			SpinEditx.MinimumMaximum(spinEditConcavityDetail, 0m, 256m);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditConcavityDetail);
			TrackBarControlx.MinimumMaximum(trackBarControlConcavityStrength, 0, 100);
			TrackBarControlx.LargeChange(trackBarControlConcavityStrength);
			TrackBarControlx.TickFrequency(trackBarControlConcavityStrength);
			SpinEditx.MinimumMaximum(spinEditConcavityStrength, 0m, 100m);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditConcavityStrength);
			TrackBarControlx.MinimumMaximum(trackBarControlExposureBrightness, -100, 100);
			TrackBarControlx.LargeChange(trackBarControlExposureBrightness);
			TrackBarControlx.TickFrequency(trackBarControlExposureBrightness);
			SpinEditx.MinimumMaximum(spinEditExposureBrightness, -100m, 100m);
			SpinEditx.MaskNumericDecimal(spinEditExposureBrightness);
			TrackBarControlx.MinimumMaximum(trackBarControlExposureContrast, -100, 100);
			TrackBarControlx.LargeChange(trackBarControlExposureContrast);
			TrackBarControlx.TickFrequency(trackBarControlExposureContrast);
			SpinEditx.MinimumMaximum(spinEditExposureContrast, -100m, 100m);
			SpinEditx.MaskNumericDecimal(spinEditExposureContrast);
			TrackBarControlx.MinimumMaximum(trackBarControlExposureIntensity, -100, 500);
			TrackBarControlx.LargeChange(trackBarControlExposureIntensity);
			TrackBarControlx.TickFrequency(trackBarControlExposureIntensity);
			SpinEditx.MinimumMaximum(spinEditExposureIntensity, -100m, 500m);
			SpinEditx.MaskNumericDecimal(spinEditExposureIntensity);
			checkEditConcavityInvert.Checked = false;
			// The smooth size slider runs 0 to 9 because its value is used directly as the combo
			// box index and cast to Smooth.ESmoothSize, so the list and the enum must keep the
			// same order.
			TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
			TrackBarControlx.LargeChange(trackBarControlSmoothSize);
			TrackBarControlx.TickFrequency(trackBarControlSmoothSize);
			ComboBoxEditx.AddRange(comboBoxEditSmoothSize, Smooth.SmoothSizeList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
			comboBoxEditSmoothSize.SelectedIndex = 0;
			TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
			TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
			TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);
			SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0m, 100m);
			SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);
			ComboBoxEditx.AddRange(comboBoxEditFileFormat, Common.MaskFormatList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
			// The enum value is used as a list index, so MaskFormatList must list the formats in
			// EMaskFormat order; GetPropertiesFromControls and MaskSave cast the index back.
			comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;
			ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
			ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);
			// The added button becomes index 1. The tooltips mark index 0 as Save As and index 1
			// as Save, which is the split that buttonEditFilespec_ButtonClick uses.
			ButtonEditx.AddButtonDisk(buttonEditFilespec);
			ButtonEditx.ButtonToolTip(buttonEditFilespec, 0, Resources.z_ToolTip_FileSaveAs);
			ButtonEditx.ButtonToolTip(buttonEditFilespec, 1, Resources.z_ToolTip_FileSave);
			ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
			// The path can't be typed in; it is set only from the device's Filespec or from the
			// save dialog.
			ButtonEditx.Readonly(buttonEditFilespec);
			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			// The worker is wired once here and reused for every build; DrawPreview starts it and
			// RunWorkerCompleted finishes each run.
			m_backgroundWorker.DoWork += backgroundWorker_DoWork;
			m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			m_backgroundWorker.WorkerReportsProgress = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Any failed check closes the form before any control is filled. On success the preview
		/// control gets the source's maps, the working copy is loaded from the source, and the
		/// controls show it; the first build waits for Shown.
		/// </summary>
		private void xformExtractorConcavity_Load(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			if (m_cConcavityDeviceSource == null)
			{
				Close();
			}
			else if (Datamap.IsNullOrEmpty(m_cConcavityDeviceSource.Datamap))
			{
				Close();
			}
			else if (Datamap.IsNullOrEmpty(m_cConcavityDeviceSource.ResultMaskA))
			{
				Close();
			}
			else
			{
				xucPreviewMaskMain.Initialize(m_cConcavityDeviceSource.Datamap, m_cConcavityDeviceSource.ResultMaskA);
				xucPreviewMaskMain.SetPopsCaption(m_cConcavityDeviceSource.SIMDCount, m_cConcavityDeviceSource.ThreadCount);
				// ResetForm must run before SetControlsToProperties, because the controls are
				// filled from the working copy.
				ResetForm();
				SetControlsToProperties();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Starts the first build once the form is visible, so the window appears before the mask
		/// is computed.
		/// </summary>
		private void xformExtractorConcavity_Shown(object sender, EventArgs e)
		{
			DrawPreview();
			xucPreviewMaskMain.PreviewMaskPanel.Focus();
			Cursor.Current = Cursors.Default;
		}

		private void xformExtractorConcavity_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is refused while a build is running; the user has to close again after it
			// finishes.
			if (m_nIsBackgroundWorkerBusy)
			{
				e.Cancel = true;
			}
		}

		private void xformExtractorConcavity_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_backgroundWorker.Dispose();
		}

		/// <summary>
		/// Works from any focused control because InitializeFormContent turns on KeyPreview, so the
		/// form sees F5 first.
		/// </summary>
		private void xformExtractorConcavity_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				DrawPreview();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Reads the controls into the working copy and copies it into the source. Escape also
		/// lands here, since this button is both accept and cancel button. Closing from the title
		/// bar skips this, and the source keeps its earlier settings.
		/// </summary>
		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			GetPropertiesFromControls();
			m_cConcavityDeviceSource.Copy(m_cConcavityDeviceLocal);
			Close();
		}

		/// <summary>
		/// The flag is used only when the build finishes, to move focus back to this button.
		/// </summary>
		private void simpleButtonPreview_Click(object sender, EventArgs e)
		{
			m_nDoBuildWithPreviewButton = true;
			DrawPreview();
		}

		/// <summary>
		/// Only the parameters go to the clipboard; nothing is rebuilt.
		/// </summary>
		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cConcavityDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Events stay blocked while the controls are refreshed, so the pasted settings cause one
		/// explicit rebuild instead of one per changed control.
		/// </summary>
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cConcavityDeviceLocal.FromClipboard();
			SetControlsToProperties();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Throws away all edits by copying the source into the working copy again, then shows and
		/// builds that state.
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
		/// Loads the device's default settings into the working copy, then shows and builds them.
		/// </summary>
		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cConcavityDeviceLocal.Default();
			SetControlsToProperties();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Every slider and number box pair follows this pattern. For example, dragging Detail to
		/// 128 sets Detail to 128 and the number box to 128. The number box's handler sees the
		/// block flag and returns, so only one preview is requested.
		/// </summary>
		private void trackBarControlConcavityDetail_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				int value = trackBarControlConcavityDetail.Value;
				m_cConcavityDeviceLocal.Detail = value;
				spinEditConcavityDetail.Value = value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditConcavityDetail_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// The decimal cast truncates toward zero, so a box value of 12.7 becomes 12 in
				// both the device and the slider.
				int iDetail = (int)spinEditConcavityDetail.Value;
				m_cConcavityDeviceLocal.Detail = iDetail;
				trackBarControlConcavityDetail.Value = iDetail;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlConcavityStrength_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				int value = trackBarControlConcavityStrength.Value;
				m_cConcavityDeviceLocal.Strength = value;
				spinEditConcavityStrength.Value = value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditConcavityStrength_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				int iStrength = (int)spinEditConcavityStrength.Value;
				m_cConcavityDeviceLocal.Strength = iStrength;
				trackBarControlConcavityStrength.Value = iStrength;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Here the partner control is set before the device. The order has no effect, because the
		/// block flag already stops the partner's handler.
		/// </summary>
		private void trackBarControlExposureBrightness_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				spinEditExposureBrightness.Value = trackBarControlExposureBrightness.Value;
				m_cConcavityDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditExposureBrightness_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				// The same cast truncates negatives toward zero, so -3.9 becomes -3.
				trackBarControlExposureBrightness.Value = (int)spinEditExposureBrightness.Value;
				m_cConcavityDeviceLocal.Brightness = (int)spinEditExposureBrightness.Value;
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
				m_cConcavityDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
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
				m_cConcavityDeviceLocal.Contrast = (int)spinEditExposureContrast.Value;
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
				m_cConcavityDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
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
				m_cConcavityDeviceLocal.Intensity = (int)spinEditExposureIntensity.Value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// A check box has no partner control; it writes to the device and may start a preview.
		/// </summary>
		private void checkEditConcavityInvert_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cConcavityDeviceLocal.DoInvert = checkEditConcavityInvert.Checked;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cConcavityDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// The slider value is both the combo index and the enum value. For example, 3 selects the
		/// fourth list entry and sets SmoothSize to (ESmoothSize)3.
		/// </summary>
		private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				int value = trackBarControlSmoothSize.Value;
				m_cConcavityDeviceLocal.SmoothSize = (Smooth.ESmoothSize)value;
				comboBoxEditSmoothSize.SelectedIndex = value;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				int selectedIndex = comboBoxEditSmoothSize.SelectedIndex;
				m_cConcavityDeviceLocal.SmoothSize = (Smooth.ESmoothSize)selectedIndex;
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
				m_cConcavityDeviceLocal.SmoothStrength = value;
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
				m_cConcavityDeviceLocal.SmoothStrength = iSmoothStrength;
				trackBarControlSmoothStrength.Value = iSmoothStrength;
				RealtimePreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Ignored during a build, because saving writes the mask that the worker is filling.
		/// Button 0 always opens Save As. Button 1 saves straight to the remembered path, or opens
		/// Save As when no path is known yet.
		/// </summary>
		private void buttonEditFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (m_nIsBackgroundWorkerBusy)
			{
				return;
			}
			int index = e.Button.Index;
			if (index != 1)
			{
				MaskSaveAs();
			}
			else if (string.IsNullOrEmpty(m_zMaskFilespec))
			{
				MaskSaveAs();
			}
			else
			{
				MaskSave();
			}
		}

		/// <summary>
		/// Each help handler shows its own context help text as a popup at the mouse position, and
		/// the paired slider and number box share one text.
		/// </summary>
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

		private void trackBarControlConcavityDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlConcavityDetail, Resources.zFormExtractorConcavity_ContextHelp_Detail, Cursor.Position);
		}

		private void spinEditConcavityDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditConcavityDetail, Resources.zFormExtractorConcavity_ContextHelp_Detail, Cursor.Position);
		}

		private void trackBarControlConcavityStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlConcavityStrength, Resources.zFormExtractorConcavity_ContextHelp_Strength, Cursor.Position);
		}

		private void spinEditConcavityStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditConcavityStrength, Resources.zFormExtractorConcavity_ContextHelp_Strength, Cursor.Position);
		}

		private void trackBarControlExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlExposureBrightness, Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
		}

		private void spinEditExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditExposureBrightness, Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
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

		private void checkEditConcavityInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditConcavityInvert, Resources.zFormExtractor_ContextHelp_Invert, Cursor.Position);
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
		/// Copy makes the working copy take the source's values, the reverse of the copy done on
		/// Close.
		/// </summary>
		private void ResetForm()
		{
			m_cConcavityDeviceLocal.Copy(m_cConcavityDeviceSource);
		}

		/// <summary>
		/// Only the buttons and the window's close box are toggled. The parameter controls stay
		/// live, so edits made during a build set the pending flag. The marquee runs only while the
		/// interface is disabled.
		/// </summary>
		private void SetInterfaceEnabled(bool nEnabled)
		{
			simpleButtonClose.Enabled = nEnabled;
			simpleButtonPreview.Enabled = nEnabled;
			simpleButtonCopy.Enabled = nEnabled;
			simpleButtonPaste.Enabled = nEnabled;
			simpleButtonReset.Enabled = nEnabled;
			simpleButtonDefault.Enabled = nEnabled;
			FormCloseButton.Enable(this, nEnabled);
			MarqueeProgressBarControlx.Stopped(marqueeProgressBarControlBuild, nEnabled);
		}

		/// <summary>
		/// Every caller sets m_nDoBlockEvents first; otherwise each assignment would fire its
		/// change handler and start its own preview.
		/// </summary>
		private void SetControlsToProperties()
		{
			trackBarControlConcavityDetail.Value = m_cConcavityDeviceLocal.Detail;
			spinEditConcavityDetail.Value = m_cConcavityDeviceLocal.Detail;
			trackBarControlConcavityStrength.Value = m_cConcavityDeviceLocal.Strength;
			spinEditConcavityStrength.Value = m_cConcavityDeviceLocal.Strength;
			trackBarControlExposureBrightness.Value = m_cConcavityDeviceLocal.Brightness;
			spinEditExposureBrightness.Value = m_cConcavityDeviceLocal.Brightness;
			trackBarControlExposureContrast.Value = m_cConcavityDeviceLocal.Contrast;
			spinEditExposureContrast.Value = m_cConcavityDeviceLocal.Contrast;
			trackBarControlExposureIntensity.Value = m_cConcavityDeviceLocal.Intensity;
			spinEditExposureIntensity.Value = m_cConcavityDeviceLocal.Intensity;
			checkEditConcavityInvert.Checked = m_cConcavityDeviceLocal.DoInvert;
			checkEditSmoothBypass.Checked = m_cConcavityDeviceLocal.DoSmoothBypass;
			trackBarControlSmoothSize.Value = (int)m_cConcavityDeviceLocal.SmoothSize;
			comboBoxEditSmoothSize.SelectedIndex = (int)m_cConcavityDeviceLocal.SmoothSize;
			trackBarControlSmoothStrength.Value = m_cConcavityDeviceLocal.SmoothStrength;
			spinEditSmoothStrength.Value = m_cConcavityDeviceLocal.SmoothStrength;
			comboBoxEditFileFormat.SelectedIndex = (int)m_cConcavityDeviceLocal.FileFormat;
			comboBoxEditFileAlpha.SelectedIndex = (int)m_cConcavityDeviceLocal.FileAlpha;
			buttonEditFilespec.Text = m_cConcavityDeviceLocal.Filespec;
		}

		/// <summary>
		/// Detail and Strength are read from the number boxes and the rest from the sliders. The
		/// handlers keep each pair equal, so either source gives the same value.
		/// </summary>
		private void GetPropertiesFromControls()
		{
			m_cConcavityDeviceLocal.Detail = (int)spinEditConcavityDetail.Value;
			m_cConcavityDeviceLocal.Strength = (int)spinEditConcavityStrength.Value;
			m_cConcavityDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
			m_cConcavityDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
			m_cConcavityDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
			m_cConcavityDeviceLocal.DoInvert = checkEditConcavityInvert.Checked;
			m_cConcavityDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
			m_cConcavityDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
			m_cConcavityDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;
			m_cConcavityDeviceLocal.FileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
			m_cConcavityDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
			m_cConcavityDeviceLocal.Filespec = buttonEditFilespec.Text;
		}

		/// <summary>
		/// Clears the remembered path so a cancelled dialog leaves none. With auto-naming on,
		/// Detail 64, Strength 50, Brightness 0, Contrast -10 and Intensity 100 suggest
		/// "W_Concavity_64_50_0_-10_100". An empty result from the dialog also empties the path box
		/// and skips saving.
		/// </summary>
		private void MaskSaveAs()
		{
			m_zMaskFilespec = null;
			Common.EMaskFormat eMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
			if (Preferences.AutoNameWeightmaps)
			{
				m_zMaskFilespec = string.Join("_", "W_Concavity", Convert.ToString(m_cConcavityDeviceLocal.Detail), Convert.ToString(m_cConcavityDeviceLocal.Strength), Convert.ToString(m_cConcavityDeviceLocal.Brightness), Convert.ToString(m_cConcavityDeviceLocal.Contrast), Convert.ToString(m_cConcavityDeviceLocal.Intensity));
			}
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
		/// Does nothing without a path. It saves the working copy's ResultMaskA, which holds the
		/// mask from the last build, not necessarily from the current settings. It then records
		/// format, alpha mode and path in the working copy, so Close passes them on to the source.
		/// </summary>
		private void MaskSave()
		{
			if (!string.IsNullOrEmpty(m_zMaskFilespec))
			{
				Cursor.Current = Cursors.AppStarting;
				SetInterfaceEnabled(nEnabled: false);
				// Repaints now so the disabled buttons and the running marquee show before the
				// save blocks the UI thread.
				Refresh();
				Common.EMaskFormat eMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
				// Maps the alpha list position to a color component. Any other index, such as -1
				// when nothing is selected, falls back to Grayscale.
				ColorComponents.EColorComponent eColorComponent = comboBoxEditFileAlpha.SelectedIndex switch
				{
					0 => ColorComponents.EColorComponent.Grayscale, 
					1 => ColorComponents.EColorComponent.BlackToAlpha, 
					2 => ColorComponents.EColorComponent.WhiteToAlpha, 
					_ => ColorComponents.EColorComponent.Grayscale, 
				};
				SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_Saving);
				Common.MaskSave(m_zMaskFilespec, eMaskFormat, eColorComponent, m_cConcavityDeviceLocal.ResultMaskA);
				SplashScreenManagerx.CloseWaitForm();
				m_cConcavityDeviceLocal.FileFormat = eMaskFormat;
				m_cConcavityDeviceLocal.FileAlpha = eColorComponent;
				m_cConcavityDeviceLocal.Filespec = m_zMaskFilespec;
				SetInterfaceEnabled(nEnabled: true);
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Control changes rebuild only in the preview control's real-time mode; otherwise the
		/// Preview button or F5 starts the build.
		/// </summary>
		private void RealtimePreview()
		{
			if (xucPreviewMaskMain.IsRealTimePreview)
			{
				DrawPreview();
			}
		}

		/// <summary>
		/// Only the UI thread calls this, and the busy flag is set before RunWorkerAsync. A second
		/// call therefore queues instead of starting the worker again, which RunWorkerAsync would
		/// reject with InvalidOperationException while it is busy.
		/// </summary>
		private void DrawPreview()
		{
			if (!m_nIsBackgroundWorkerBusy)
			{
				SetInterfaceEnabled(nEnabled: false);
				xucPreviewMaskMain.SetTimeToBuildCaption(Resources.z_building);
				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
			}
			else
			{
				m_nIsBackgroundWorkerRunPending = true;
			}
		}

		/// <summary>
		/// Runs on a worker thread. It executes the working copy on its own Datamap, writing the
		/// result into its ResultMaskA, then draws the preview panel. Result is set to true so the
		/// completion handler can tell a finished run apart.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			m_cConcavityDeviceLocal.Execute(m_cConcavityDeviceLocal.Datamap, m_cConcavityDeviceLocal.ResultMaskA, null);
			xucPreviewMaskMain.PreviewMaskPanel.Draw();
			e.Result = true;
		}

		/// <summary>
		/// Runs on the UI thread. e.Error is tested first because reading e.Result throws when the
		/// work failed, and the &amp;&amp; skips that read. The build time caption is shown even
		/// after an error.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error == null && (bool)e.Result)
			{
				xucPreviewMaskMain.PreviewMaskPanel.Refresh();
			}
			int executeTime = m_cConcavityDeviceLocal.ExecuteTime;
			xucPreviewMaskMain.SetTimeToBuildCaption(executeTime);
			SetInterfaceEnabled(nEnabled: true);
			// The busy flag must be cleared before the pending check, or the queued DrawPreview
			// would just queue itself again. The queued build reads the working copy as it is now,
			// so it uses the latest settings.
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending)
			{
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
			// Focus can return only now, because the button was disabled during the build.
			if (m_nDoBuildWithPreviewButton)
			{
				simpleButtonPreview.Focus();
				m_nDoBuildWithPreviewButton = false;
			}
		}
		/// <summary>
		/// Releases the designer's component container; the background worker is disposed
		/// separately when the form closes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires the value change, click and form lifetime
		/// handlers. Control ranges and list contents are set afterward in InitializeFormContent.
		/// </summary>
		private void InitializeComponent()
		{
			this.marqueeProgressBarControlBuild = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.groupControlFileOutput = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
			this.groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
			this.labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
			this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
			this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
			this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
			this.checkEditSmoothBypass = new DevExpress.XtraEditors.CheckEdit();
			this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
			this.labelControlExposureBrightness = new DevExpress.XtraEditors.LabelControl();
			this.spinEditExposureBrightness = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlExposureBrightness = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditExposureIntensity = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlExposureIntensity = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditExposureContrast = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlExposureContrast = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlExposureContrast = new DevExpress.XtraEditors.LabelControl();
			this.labelControlExposureIntensity = new DevExpress.XtraEditors.LabelControl();
			this.labelControlConcavityStrength = new DevExpress.XtraEditors.LabelControl();
			this.labelControlConcavityDetail = new DevExpress.XtraEditors.LabelControl();
			this.checkEditConcavityInvert = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditConcavityStrength = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlConcavityStrength = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditConcavityDetail = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlConcavityDetail = new DevExpress.XtraEditors.TrackBarControl();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.xucPreviewMaskMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewMask();
			this.comboBoxEditFileAlpha = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlFileAlpha = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).BeginInit();
			this.groupControlFileOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).BeginInit();
			this.groupControlSmooth.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothBypass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
			this.groupControlParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditExposureBrightness.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditExposureIntensity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditExposureContrast.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditConcavityInvert.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditConcavityStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditConcavityDetail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityDetail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// marqueeProgressBarControlBuild
			// 
			this.marqueeProgressBarControlBuild.EditValue = 0;
			this.marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
			this.marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
			this.marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			this.marqueeProgressBarControlBuild.TabIndex = 2;
			// 
			// groupControlFileOutput
			// 
			this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileAlpha);
			this.groupControlFileOutput.Controls.Add(this.labelControlFileAlpha);
			this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileFormat);
			this.groupControlFileOutput.Controls.Add(this.labelControlFileFormat);
			this.groupControlFileOutput.Controls.Add(this.labelControlFileName);
			this.groupControlFileOutput.Controls.Add(this.buttonEditFilespec);
			this.groupControlFileOutput.Location = new System.Drawing.Point(796, 340);
			this.groupControlFileOutput.Name = "groupControlFileOutput";
			this.groupControlFileOutput.Size = new System.Drawing.Size(456, 116);
			this.groupControlFileOutput.TabIndex = 10;
			this.groupControlFileOutput.Text = "File output";
			// 
			// comboBoxEditFileFormat
			// 
			this.comboBoxEditFileFormat.Location = new System.Drawing.Point(73, 31);
			this.comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
			this.comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditFileFormat.Size = new System.Drawing.Size(175, 20);
			this.comboBoxEditFileFormat.TabIndex = 1;
			// 
			// labelControlFileFormat
			// 
			this.labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFileFormat.Location = new System.Drawing.Point(11, 34);
			this.labelControlFileFormat.Margin = new System.Windows.Forms.Padding(6, 12, 3, 0);
			this.labelControlFileFormat.Name = "labelControlFileFormat";
			this.labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
			this.labelControlFileFormat.TabIndex = 0;
			this.labelControlFileFormat.Text = "Format:";
			// 
			// labelControlFileName
			// 
			this.labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFileName.Location = new System.Drawing.Point(11, 85);
			this.labelControlFileName.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlFileName.Name = "labelControlFileName";
			this.labelControlFileName.Size = new System.Drawing.Size(56, 15);
			this.labelControlFileName.TabIndex = 4;
			this.labelControlFileName.Text = "File name:";
			// 
			// buttonEditFilespec
			// 
			this.buttonEditFilespec.Location = new System.Drawing.Point(73, 83);
			this.buttonEditFilespec.Name = "buttonEditFilespec";
			this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditFilespec.Size = new System.Drawing.Size(372, 20);
			this.buttonEditFilespec.TabIndex = 5;
			this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
			// 
			// groupControlSmooth
			// 
			this.groupControlSmooth.Controls.Add(this.labelControlSmoothStrength);
			this.groupControlSmooth.Controls.Add(this.labelControlSmoothSize);
			this.groupControlSmooth.Controls.Add(this.spinEditSmoothStrength);
			this.groupControlSmooth.Controls.Add(this.comboBoxEditSmoothSize);
			this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothStrength);
			this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothSize);
			this.groupControlSmooth.Controls.Add(this.checkEditSmoothBypass);
			this.groupControlSmooth.Location = new System.Drawing.Point(796, 215);
			this.groupControlSmooth.Name = "groupControlSmooth";
			this.groupControlSmooth.Size = new System.Drawing.Size(456, 119);
			this.groupControlSmooth.TabIndex = 9;
			this.groupControlSmooth.Text = "Smooth";
			// 
			// labelControlSmoothStrength
			// 
			this.labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
			this.labelControlSmoothStrength.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
			this.labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
			this.labelControlSmoothStrength.TabIndex = 4;
			this.labelControlSmoothStrength.Text = "Strength:";
			// 
			// labelControlSmoothSize
			// 
			this.labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
			this.labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlSmoothSize.Name = "labelControlSmoothSize";
			this.labelControlSmoothSize.Size = new System.Drawing.Size(56, 15);
			this.labelControlSmoothSize.TabIndex = 1;
			this.labelControlSmoothSize.Text = "Size:";
			// 
			// spinEditSmoothStrength
			// 
			this.spinEditSmoothStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditSmoothStrength.Location = new System.Drawing.Point(366, 86);
			this.spinEditSmoothStrength.Name = "spinEditSmoothStrength";
			this.spinEditSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditSmoothStrength.Size = new System.Drawing.Size(79, 20);
			this.spinEditSmoothStrength.TabIndex = 6;
			this.spinEditSmoothStrength.ValueChanged += new System.EventHandler(this.spinEditSmoothStrength_ValueChanged);
			// 
			// comboBoxEditSmoothSize
			// 
			this.comboBoxEditSmoothSize.Location = new System.Drawing.Point(366, 59);
			this.comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
			this.comboBoxEditSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditSmoothSize.Size = new System.Drawing.Size(79, 20);
			this.comboBoxEditSmoothSize.TabIndex = 3;
			this.comboBoxEditSmoothSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSmoothSize_SelectedIndexChanged);
			// 
			// trackBarControlSmoothStrength
			// 
			this.trackBarControlSmoothStrength.EditValue = null;
			this.trackBarControlSmoothStrength.Location = new System.Drawing.Point(73, 85);
			this.trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
			this.trackBarControlSmoothStrength.Properties.AutoSize = false;
			this.trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlSmoothStrength.Size = new System.Drawing.Size(287, 23);
			this.trackBarControlSmoothStrength.TabIndex = 5;
			this.trackBarControlSmoothStrength.ValueChanged += new System.EventHandler(this.trackBarControlSmoothStrength_ValueChanged);
			// 
			// trackBarControlSmoothSize
			// 
			this.trackBarControlSmoothSize.EditValue = null;
			this.trackBarControlSmoothSize.Location = new System.Drawing.Point(73, 58);
			this.trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
			this.trackBarControlSmoothSize.Properties.AutoSize = false;
			this.trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlSmoothSize.Size = new System.Drawing.Size(287, 23);
			this.trackBarControlSmoothSize.TabIndex = 2;
			this.trackBarControlSmoothSize.ValueChanged += new System.EventHandler(this.trackBarControlSmoothSize_ValueChanged);
			// 
			// checkEditSmoothBypass
			// 
			this.checkEditSmoothBypass.Location = new System.Drawing.Point(11, 31);
			this.checkEditSmoothBypass.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.checkEditSmoothBypass.Name = "checkEditSmoothBypass";
			this.checkEditSmoothBypass.Properties.Caption = "Bypass";
			this.checkEditSmoothBypass.Size = new System.Drawing.Size(75, 20);
			this.checkEditSmoothBypass.TabIndex = 0;
			this.checkEditSmoothBypass.CheckedChanged += new System.EventHandler(this.checkEditSmoothBypass_CheckedChanged);
			// 
			// groupControlParameters
			// 
			this.groupControlParameters.Controls.Add(this.labelControlExposureBrightness);
			this.groupControlParameters.Controls.Add(this.spinEditExposureBrightness);
			this.groupControlParameters.Controls.Add(this.trackBarControlExposureBrightness);
			this.groupControlParameters.Controls.Add(this.spinEditExposureIntensity);
			this.groupControlParameters.Controls.Add(this.trackBarControlExposureIntensity);
			this.groupControlParameters.Controls.Add(this.spinEditExposureContrast);
			this.groupControlParameters.Controls.Add(this.trackBarControlExposureContrast);
			this.groupControlParameters.Controls.Add(this.labelControlExposureContrast);
			this.groupControlParameters.Controls.Add(this.labelControlExposureIntensity);
			this.groupControlParameters.Controls.Add(this.labelControlConcavityStrength);
			this.groupControlParameters.Controls.Add(this.labelControlConcavityDetail);
			this.groupControlParameters.Controls.Add(this.checkEditConcavityInvert);
			this.groupControlParameters.Controls.Add(this.spinEditConcavityStrength);
			this.groupControlParameters.Controls.Add(this.trackBarControlConcavityStrength);
			this.groupControlParameters.Controls.Add(this.spinEditConcavityDetail);
			this.groupControlParameters.Controls.Add(this.trackBarControlConcavityDetail);
			this.groupControlParameters.Location = new System.Drawing.Point(796, 18);
			this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.groupControlParameters.Name = "groupControlParameters";
			this.groupControlParameters.Size = new System.Drawing.Size(456, 191);
			this.groupControlParameters.TabIndex = 8;
			this.groupControlParameters.Text = "Parameters";
			// 
			// labelControlExposureBrightness
			// 
			this.labelControlExposureBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlExposureBrightness.Location = new System.Drawing.Point(11, 85);
			this.labelControlExposureBrightness.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
			this.labelControlExposureBrightness.Name = "labelControlExposureBrightness";
			this.labelControlExposureBrightness.Size = new System.Drawing.Size(56, 15);
			this.labelControlExposureBrightness.TabIndex = 6;
			this.labelControlExposureBrightness.Text = "Brightness:";
			// 
			// spinEditExposureBrightness
			// 
			this.spinEditExposureBrightness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditExposureBrightness.Location = new System.Drawing.Point(366, 83);
			this.spinEditExposureBrightness.Name = "spinEditExposureBrightness";
			this.spinEditExposureBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditExposureBrightness.Size = new System.Drawing.Size(79, 20);
			this.spinEditExposureBrightness.TabIndex = 8;
			this.spinEditExposureBrightness.ValueChanged += new System.EventHandler(this.spinEditExposureBrightness_ValueChanged);
			this.spinEditExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureBrightness_HelpRequested);
			// 
			// trackBarControlExposureBrightness
			// 
			this.trackBarControlExposureBrightness.EditValue = null;
			this.trackBarControlExposureBrightness.Location = new System.Drawing.Point(73, 82);
			this.trackBarControlExposureBrightness.Name = "trackBarControlExposureBrightness";
			this.trackBarControlExposureBrightness.Properties.AutoSize = false;
			this.trackBarControlExposureBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlExposureBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlExposureBrightness.Size = new System.Drawing.Size(287, 23);
			this.trackBarControlExposureBrightness.TabIndex = 7;
			this.trackBarControlExposureBrightness.ValueChanged += new System.EventHandler(this.trackBarControlExposureBrightness_ValueChanged);
			this.trackBarControlExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureBrightness_HelpRequested);
			// 
			// spinEditExposureIntensity
			// 
			this.spinEditExposureIntensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditExposureIntensity.Location = new System.Drawing.Point(366, 135);
			this.spinEditExposureIntensity.Name = "spinEditExposureIntensity";
			this.spinEditExposureIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditExposureIntensity.Size = new System.Drawing.Size(79, 20);
			this.spinEditExposureIntensity.TabIndex = 14;
			this.spinEditExposureIntensity.ValueChanged += new System.EventHandler(this.spinEditExposureIntensity_ValueChanged);
			this.spinEditExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureIntensity_HelpRequested);
			// 
			// trackBarControlExposureIntensity
			// 
			this.trackBarControlExposureIntensity.EditValue = null;
			this.trackBarControlExposureIntensity.Location = new System.Drawing.Point(73, 134);
			this.trackBarControlExposureIntensity.Name = "trackBarControlExposureIntensity";
			this.trackBarControlExposureIntensity.Properties.AutoSize = false;
			this.trackBarControlExposureIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlExposureIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlExposureIntensity.Size = new System.Drawing.Size(287, 23);
			this.trackBarControlExposureIntensity.TabIndex = 13;
			this.trackBarControlExposureIntensity.ValueChanged += new System.EventHandler(this.trackBarControlExposureIntensity_ValueChanged);
			this.trackBarControlExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureIntensity_HelpRequested);
			// 
			// spinEditExposureContrast
			// 
			this.spinEditExposureContrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditExposureContrast.Location = new System.Drawing.Point(366, 109);
			this.spinEditExposureContrast.Name = "spinEditExposureContrast";
			this.spinEditExposureContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditExposureContrast.Size = new System.Drawing.Size(79, 20);
			this.spinEditExposureContrast.TabIndex = 11;
			this.spinEditExposureContrast.ValueChanged += new System.EventHandler(this.spinEditExposureContrast_ValueChanged);
			this.spinEditExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureContrast_HelpRequested);
			// 
			// trackBarControlExposureContrast
			// 
			this.trackBarControlExposureContrast.EditValue = null;
			this.trackBarControlExposureContrast.Location = new System.Drawing.Point(73, 108);
			this.trackBarControlExposureContrast.Name = "trackBarControlExposureContrast";
			this.trackBarControlExposureContrast.Properties.AutoSize = false;
			this.trackBarControlExposureContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlExposureContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlExposureContrast.Size = new System.Drawing.Size(287, 23);
			this.trackBarControlExposureContrast.TabIndex = 10;
			this.trackBarControlExposureContrast.ValueChanged += new System.EventHandler(this.trackBarControlExposureContrast_ValueChanged);
			this.trackBarControlExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureContrast_HelpRequested);
			// 
			// labelControlExposureContrast
			// 
			this.labelControlExposureContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlExposureContrast.Location = new System.Drawing.Point(11, 111);
			this.labelControlExposureContrast.Name = "labelControlExposureContrast";
			this.labelControlExposureContrast.Size = new System.Drawing.Size(56, 15);
			this.labelControlExposureContrast.TabIndex = 9;
			this.labelControlExposureContrast.Text = "Contrast:";
			// 
			// labelControlExposureIntensity
			// 
			this.labelControlExposureIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlExposureIntensity.Location = new System.Drawing.Point(11, 137);
			this.labelControlExposureIntensity.Name = "labelControlExposureIntensity";
			this.labelControlExposureIntensity.Size = new System.Drawing.Size(56, 15);
			this.labelControlExposureIntensity.TabIndex = 12;
			this.labelControlExposureIntensity.Text = "Intensity:";
			// 
			// labelControlConcavityStrength
			// 
			this.labelControlConcavityStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlConcavityStrength.Location = new System.Drawing.Point(11, 59);
			this.labelControlConcavityStrength.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlConcavityStrength.Name = "labelControlConcavityStrength";
			this.labelControlConcavityStrength.Size = new System.Drawing.Size(56, 15);
			this.labelControlConcavityStrength.TabIndex = 3;
			this.labelControlConcavityStrength.Text = "Strength:";
			// 
			// labelControlConcavityDetail
			// 
			this.labelControlConcavityDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlConcavityDetail.Location = new System.Drawing.Point(11, 33);
			this.labelControlConcavityDetail.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlConcavityDetail.Name = "labelControlConcavityDetail";
			this.labelControlConcavityDetail.Size = new System.Drawing.Size(56, 15);
			this.labelControlConcavityDetail.TabIndex = 0;
			this.labelControlConcavityDetail.Text = "Detail:";
			// 
			// checkEditConcavityInvert
			// 
			this.checkEditConcavityInvert.Location = new System.Drawing.Point(11, 163);
			this.checkEditConcavityInvert.Name = "checkEditConcavityInvert";
			this.checkEditConcavityInvert.Properties.Caption = "Invert";
			this.checkEditConcavityInvert.Size = new System.Drawing.Size(75, 20);
			this.checkEditConcavityInvert.TabIndex = 15;
			this.checkEditConcavityInvert.CheckedChanged += new System.EventHandler(this.checkEditConcavityInvert_CheckedChanged);
			// 
			// spinEditConcavityStrength
			// 
			this.spinEditConcavityStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditConcavityStrength.Location = new System.Drawing.Point(366, 57);
			this.spinEditConcavityStrength.Name = "spinEditConcavityStrength";
			this.spinEditConcavityStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditConcavityStrength.Size = new System.Drawing.Size(79, 20);
			this.spinEditConcavityStrength.TabIndex = 5;
			this.spinEditConcavityStrength.ValueChanged += new System.EventHandler(this.spinEditConcavityStrength_ValueChanged);
			// 
			// trackBarControlConcavityStrength
			// 
			this.trackBarControlConcavityStrength.EditValue = null;
			this.trackBarControlConcavityStrength.Location = new System.Drawing.Point(73, 56);
			this.trackBarControlConcavityStrength.Name = "trackBarControlConcavityStrength";
			this.trackBarControlConcavityStrength.Properties.AutoSize = false;
			this.trackBarControlConcavityStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlConcavityStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlConcavityStrength.Size = new System.Drawing.Size(287, 23);
			this.trackBarControlConcavityStrength.TabIndex = 4;
			this.trackBarControlConcavityStrength.ValueChanged += new System.EventHandler(this.trackBarControlConcavityStrength_ValueChanged);
			// 
			// spinEditConcavityDetail
			// 
			this.spinEditConcavityDetail.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditConcavityDetail.Location = new System.Drawing.Point(366, 31);
			this.spinEditConcavityDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.spinEditConcavityDetail.Name = "spinEditConcavityDetail";
			this.spinEditConcavityDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditConcavityDetail.Size = new System.Drawing.Size(79, 20);
			this.spinEditConcavityDetail.TabIndex = 2;
			this.spinEditConcavityDetail.ValueChanged += new System.EventHandler(this.spinEditConcavityDetail_ValueChanged);
			// 
			// trackBarControlConcavityDetail
			// 
			this.trackBarControlConcavityDetail.EditValue = null;
			this.trackBarControlConcavityDetail.Location = new System.Drawing.Point(73, 30);
			this.trackBarControlConcavityDetail.Name = "trackBarControlConcavityDetail";
			this.trackBarControlConcavityDetail.Properties.AutoSize = false;
			this.trackBarControlConcavityDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlConcavityDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlConcavityDetail.Size = new System.Drawing.Size(287, 23);
			this.trackBarControlConcavityDetail.TabIndex = 1;
			this.trackBarControlConcavityDetail.ValueChanged += new System.EventHandler(this.trackBarControlConcavityDetail_ValueChanged);
			// 
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 239);
			this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
			this.simpleButtonDefault.Name = "simpleButtonDefault";
			this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDefault.TabIndex = 6;
			this.simpleButtonDefault.Text = "Default";
			this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
			// 
			// simpleButtonReset
			// 
			this.simpleButtonReset.Location = new System.Drawing.Point(1285, 210);
			this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			this.simpleButtonReset.Name = "simpleButtonReset";
			this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonReset.TabIndex = 5;
			this.simpleButtonReset.Text = "Reset";
			this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
			// 
			// simpleButtonPaste
			// 
			this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 166);
			this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonPaste.Name = "simpleButtonPaste";
			this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPaste.TabIndex = 4;
			this.simpleButtonPaste.Text = "Paste";
			this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
			// 
			// simpleButtonCopy
			// 
			this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 137);
			this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCopy.TabIndex = 3;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
			// 
			// simpleButtonPreview
			// 
			this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 62);
			this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			this.simpleButtonPreview.Name = "simpleButtonPreview";
			this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPreview.TabIndex = 1;
			this.simpleButtonPreview.Text = "Preview";
			this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.Location = new System.Drawing.Point(1285, 18);
			this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonClose.TabIndex = 0;
			this.simpleButtonClose.Text = "Close";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			// 
			// xucPreviewMaskMain
			// 
			this.xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewMaskMain.Name = "xucPreviewMaskMain";
			this.xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
			this.xucPreviewMaskMain.TabIndex = 7;
			// 
			// comboBoxEditFileAlpha
			// 
			this.comboBoxEditFileAlpha.Location = new System.Drawing.Point(73, 57);
			this.comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
			this.comboBoxEditFileAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditFileAlpha.Size = new System.Drawing.Size(175, 20);
			this.comboBoxEditFileAlpha.TabIndex = 3;
			// 
			// labelControlFileAlpha
			// 
			this.labelControlFileAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFileAlpha.Location = new System.Drawing.Point(11, 59);
			this.labelControlFileAlpha.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlFileAlpha.Name = "labelControlFileAlpha";
			this.labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
			this.labelControlFileAlpha.TabIndex = 2;
			this.labelControlFileAlpha.Text = "Alpha:";
			// 
			// xformExtractorConcavity
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.marqueeProgressBarControlBuild);
			this.Controls.Add(this.groupControlFileOutput);
			this.Controls.Add(this.groupControlSmooth);
			this.Controls.Add(this.groupControlParameters);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonPreview);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.xucPreviewMaskMain);
			this.Name = "xformExtractorConcavity";
			this.Text = "Concavity Weightmap Extractor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformExtractorConcavity_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExtractorConcavity_FormClosed);
			this.Load += new System.EventHandler(this.xformExtractorConcavity_Load);
			this.Shown += new System.EventHandler(this.xformExtractorConcavity_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformExtractorConcavity_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).EndInit();
			this.groupControlFileOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).EndInit();
			this.groupControlSmooth.ResumeLayout(false);
			this.groupControlSmooth.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothBypass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
			this.groupControlParameters.ResumeLayout(false);
			this.groupControlParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditExposureBrightness.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditExposureIntensity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditExposureContrast.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditConcavityInvert.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditConcavityStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditConcavityDetail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityDetail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
