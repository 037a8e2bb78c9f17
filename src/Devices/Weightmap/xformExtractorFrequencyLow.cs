/*
 * Edits a low-frequency weightmap extractor's settings on a working copy, previews the resulting
 * mask and can save that mask to a file. The caller assigns a FrequencyLowDevice through
 * dlgFrequencyLowDevice before showing the form. Load copies that device into a local device, and
 * only the Close button copies the local device back. Each control change updates the local device
 * and, when real-time preview is on, starts a build on a BackgroundWorker that runs Execute and
 * redraws the preview panel. Requests made during a build are folded into one follow-up build, and
 * the form refuses to close while a build runs.
 */
namespace QUAMERA.HMES.Devices.Weightmap
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraEditors.Controls;
	using QUAMERA.HMES.DevExpressx;
	using QUAMERA.HMES.FileFormats;
	using QUAMERA.HMES.Modifier;
	using QUAMERA.HMES.Properties;
	using QUAMERA.HMES.Settings;
	using QUAMERA.HMES.WinForms;
	using QUAMERA.HMES.WinForms.Preview;

	internal class xformExtractorFrequencyLow : DevExpress.XtraEditors.XtraForm
	{
		#region Constants

		/// <summary>
		/// Index of the designer-created button in buttonEditFilespec's button collection; clicking
		/// it always opens Save As.
		/// </summary>
		const int EDITORBUTTONINDEX_ELLIPSES = 0;
		/// <summary>
		/// Index expected for the disk button that ButtonEditx.AddButtonDisk appends in
		/// InitializeFormContent; it saves to the remembered path when there is one.
		/// </summary>
		const int EDITORBUTTONINDEX_DISK = 1;

		#endregion
		#region Fields

		/// <summary>
		/// Re-entrancy guard: while it is true, every value-changed handler returns at once.
		/// Handlers set it before writing the twin control, so assigning the spin edit from the
		/// slider (or the reverse) neither bounces back nor starts a second preview.
		/// </summary>
		private bool m_nDoBlockEvents = false;
		/// <summary>
		/// Set only by the Preview button so that, once the build it started finishes, focus goes
		/// back to that button after SetInterfaceEnabled has re-enabled it.
		/// </summary>
		private bool m_nDoBuildWithPreviewButton = false;
		/// <summary>
		/// Path used by the disk button. Only MaskSaveAs sets it, and it is not seeded from the
		/// device's Filespec, so the first disk click after the dialog opens goes through Save As
		/// even if the text box already shows a path.
		/// </summary>
		private string m_zMaskFilespec = null;
		/// <summary>
		/// Working copy that the controls edit, the worker executes and the save writes from; the
		/// caller's device stays untouched until Close.
		/// </summary>
		private FrequencyLowDevice m_cFrequencyLowDeviceLocal = new FrequencyLowDevice();
		/// <summary>
		/// Caller's device, supplied through dlgFrequencyLowDevice; read by Load and Reset, written
		/// only by simpleButtonClose_Click.
		/// </summary>
		private FrequencyLowDevice m_cFrequencyLowDeviceSource;

		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// True from RunWorkerAsync until RunWorkerCompleted; while set, DrawPreview defers and
		/// FormClosing cancels.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy = false;
		/// <summary>
		/// Set when a preview is requested during a build. Many requests collapse into this one
		/// flag, so three slider moves during one build give exactly one extra build afterwards.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending = false;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlBuild;
		private DevExpress.XtraEditors.GroupControl groupControlFileOutput;
		private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
		private DevExpress.XtraEditors.GroupControl groupControlSmooth;
		private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
		private DevExpress.XtraEditors.CheckEdit checkEditSmoothBypass;
		private DevExpress.XtraEditors.GroupControl groupControlParameters;
		private DevExpress.XtraEditors.CheckEdit checkEditFrequencyInvert;
		private DevExpress.XtraEditors.SpinEdit spinEditFrequencyStrength;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlFrequencyStrength;
		private DevExpress.XtraEditors.SpinEdit spinEditFrequencyDetail;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlFrequencyDetail;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private xUCPreviewMask xucPreviewMaskMain;
		private DevExpress.XtraEditors.LabelControl labelControlFileName;
		private DevExpress.XtraEditors.LabelControl labelControlSmoothStrength;
		private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
		private DevExpress.XtraEditors.LabelControl labelControlFrequencyStrength;
		private DevExpress.XtraEditors.LabelControl labelControlFrequencyDetail;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
		private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileAlpha;
		private DevExpress.XtraEditors.LabelControl labelControlFileAlpha;

		#endregion
		#region Constructors/Destructors

		/// <summary>
		/// InitializeComponent must run first, since InitializeFormContent configures the controls
		/// it creates.
		/// </summary>
		public xformExtractorFrequencyLow()
		{
			this.InitializeComponent();
			this.InitializeFormContent();
		}

		/// <summary>
		/// The background worker is not in components; FormClosed disposes it instead.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Write-only input that must be set before the form loads, because Load closes the form
		/// when it is null or has an empty Datamap or ResultMaskA.
		/// </summary>
		public FrequencyLowDevice dlgFrequencyLowDevice
		{
			set
			{
				this.m_cFrequencyLowDeviceSource = value;
			}
		}

		#endregion
		#region Event handling methods

		/// <summary>
		/// Holds the guard so SetControlsToProperties can fill the controls without each handler
		/// starting a preview. ResetForm must come before SetControlsToProperties, since the
		/// controls are filled from the local copy that ResetForm has just loaded from the source.
		/// </summary>
		private void xformExtractorFrequencyLow_Load(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;

			if (this.m_cFrequencyLowDeviceSource == null)
			{
				this.Close();
				return;
			}

			if (Datamap.IsNullOrEmpty(this.m_cFrequencyLowDeviceSource.Datamap))
			{
				this.Close();
				return;
			}

			if (Datamap.IsNullOrEmpty(this.m_cFrequencyLowDeviceSource.ResultMaskA))
			{
				this.Close();
				return;
			}

			// The preview control is bound to the source device's maps, while the worker later
			// passes the local copy's Datamap and ResultMaskA to Execute.
			this.xucPreviewMaskMain.Initialize(this.m_cFrequencyLowDeviceSource.Datamap, this.m_cFrequencyLowDeviceSource.ResultMaskA);
			this.xucPreviewMaskMain.SetPopsCaption(this.m_cFrequencyLowDeviceSource.SIMDCount, this.m_cFrequencyLowDeviceSource.ThreadCount);

			this.ResetForm();
			this.SetControlsToProperties();

			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The first build starts here rather than in Load, so it begins only once the form is
		/// displayed.
		/// </summary>
		private void xformExtractorFrequencyLow_Shown(object sender, EventArgs e)
		{
			this.DrawPreview();

			this.xucPreviewMaskMain.PreviewMaskPanel.Focus();

			// Restores the cursor that InitializeFormContent set to AppStarting.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The worker supports no cancellation, so closing mid-build is refused outright; the user
		/// has to wait until RunWorkerCompleted clears the busy flag.
		/// </summary>
		private void xformExtractorFrequencyLow_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_nIsBackgroundWorkerBusy)
			{
				e.Cancel = true;
				return;
			}
		}

		private void xformExtractorFrequencyLow_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.m_backgroundWorker.Dispose();
		}

		private void xformExtractorFrequencyLow_KeyDown(object sender, KeyEventArgs e)
		{
			// F5 rebuilds regardless of the real-time setting, unlike control changes, which go
			// through RealtimePreview.
			if (e.KeyCode == Keys.F5)
			{
				this.DrawPreview();

				e.Handled = true;
			}
		}

		/// <summary>
		/// The only place that writes the local copy back to the caller's device; closing any other
		/// way leaves the source as it was. The controls are read once more first so the copy holds
		/// exactly what is shown.
		/// </summary>
		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;

			this.GetPropertiesFromControls();
			this.m_cFrequencyLowDeviceSource.Copy(this.m_cFrequencyLowDeviceLocal);

			this.Close();
		}

		/// <summary>
		/// Marks the build as button-started so RunWorkerCompleted can return focus to this button,
		/// which SetInterfaceEnabled disables for the length of the build.
		/// </summary>
		private void simpleButtonPreview_Click(object sender, EventArgs e)
		{
			this.m_nDoBuildWithPreviewButton = true;
			this.DrawPreview();
		}

		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;

			this.m_cFrequencyLowDeviceLocal.ToClipboard();

			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The guard keeps each control assignment in SetControlsToProperties from starting its own
		/// preview; a single DrawPreview follows instead. Reset and Default follow the same
		/// pattern.
		/// </summary>
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;

			this.m_cFrequencyLowDeviceLocal.FromClipboard();
			this.SetControlsToProperties();
			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Reloads the local copy from the caller's device, discarding every edit made since the
		/// dialog opened, including file settings recorded by MaskSave.
		/// </summary>
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;

			this.ResetForm();
			this.SetControlsToProperties();
			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;

			// Resets only the local copy; the caller's device still changes only through Close.
			this.m_cFrequencyLowDeviceLocal.Default();
			this.SetControlsToProperties();
			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Pattern shared by every slider and spin edit below: update the local device, mirror the
		/// value into the twin control while the guard is held, then ask for a preview. Example:
		/// dragging Detail to 128 sets Detail to 128 and the spin edit to 128; the spin edit's
		/// ValueChanged then fires but returns at the guard.
		/// </summary>
		private void trackBarControlFrequencyDetail_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			int nValue = Convert.ToInt32(this.trackBarControlFrequencyDetail.Value);
			this.m_cFrequencyLowDeviceLocal.Detail = nValue;
			this.spinEditFrequencyDetail.Value = nValue;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		private void spinEditFrequencyDetail_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			int nValue = (int)this.spinEditFrequencyDetail.Value;
			this.m_cFrequencyLowDeviceLocal.Detail = nValue;
			this.trackBarControlFrequencyDetail.Value = nValue;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		private void trackBarControlFrequencyStrength_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			int nValue = Convert.ToInt32(this.trackBarControlFrequencyStrength.Value);
			this.m_cFrequencyLowDeviceLocal.Strength = nValue;
			this.spinEditFrequencyStrength.Value = nValue;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		private void spinEditFrequencyStrength_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			int nValue = (int)this.spinEditFrequencyStrength.Value;
			this.m_cFrequencyLowDeviceLocal.Strength = nValue;
			this.trackBarControlFrequencyStrength.Value = nValue;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Check boxes have no twin control, so only the device and the preview are updated.
		/// </summary>
		private void checkEditFrequencyInvert_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			this.m_cFrequencyLowDeviceLocal.DoInvert = this.checkEditFrequencyInvert.Checked;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			this.m_cFrequencyLowDeviceLocal.DoSmoothBypass = this.checkEditSmoothBypass.Checked;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			int nValue = Convert.ToInt32(this.trackBarControlSmoothSize.Value);
			// The slider position, the combo's SelectedIndex and the ESmoothSize value are the
			// same integer, so this relies on Smooth.SmoothSizeList being in enum order and on the
			// 0 to 9 slider range set in InitializeFormContent.
			this.m_cFrequencyLowDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nValue;
			this.comboBoxEditSmoothSize.SelectedIndex = nValue;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			int nValue = this.comboBoxEditSmoothSize.SelectedIndex;
			this.m_cFrequencyLowDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nValue;
			this.trackBarControlSmoothSize.Value = nValue;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			int nValue = this.trackBarControlSmoothStrength.Value;
			this.m_cFrequencyLowDeviceLocal.SmoothStrength = nValue;
			this.spinEditSmoothStrength.Value = nValue;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;
			this.m_nDoBlockEvents = true;

			int nValue = (int)this.spinEditSmoothStrength.Value;
			this.m_cFrequencyLowDeviceLocal.SmoothStrength = nValue;
			this.trackBarControlSmoothStrength.Value = nValue;
			this.RealtimePreview();

			this.m_nDoBlockEvents = false;
		}

		private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The disk button saves straight to m_zMaskFilespec when one exists and falls back to
			// Save As when none does. The ellipsis button and any unknown index always ask for a
			// path.
			switch (e.Button.Index)
			{
				case EDITORBUTTONINDEX_DISK:
					if (string.IsNullOrEmpty(this.m_zMaskFilespec))
					{
						MaskSaveAs();
						return;
					}
					MaskSave();
					return;
				case EDITORBUTTONINDEX_ELLIPSES:
				default:
					MaskSaveAs();
					return;
			}
		}

		/// <summary>
		/// Context-help popups appear at the cursor. Each slider and its spin edit share one
		/// resource text, so both controls of a pair show the same help.
		/// </summary>
		private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
		}

		private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
		}

		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
		}

		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
		}

		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}

		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}

		private void trackBarControlFrequencyDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.trackBarControlFrequencyDetail, Resources.zFormExtractorFrequency_ContextHelp_Detail, Cursor.Position);
		}

		private void spinEditFrequencyDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.spinEditFrequencyDetail, Resources.zFormExtractorFrequency_ContextHelp_Detail, Cursor.Position);
		}

		private void trackBarControlFrequencyStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.trackBarControlFrequencyStrength, Resources.zFormExtractorFrequency_ContextHelp_Strength, Cursor.Position);
		}

		private void spinEditFrequencyStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.spinEditFrequencyStrength, Resources.zFormExtractorFrequency_ContextHelp_Strength, Cursor.Position);
		}

		private void checkEditFrequencyInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.checkEditFrequencyInvert, Resources.zFormExtractor_ContextHelp_Invert, Cursor.Position);
		}

		private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.checkEditSmoothBypass, Resources.zFormExtractor_ContextHelp_Smooth_Bypass, Cursor.Position);
		}

		private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.trackBarControlSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
		}

		private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.comboBoxEditSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
		}

		private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.trackBarControlSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
		}

		private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.spinEditSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
		}

		private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.buttonEditFilespec, Resources.zFormExtractor_ContextHelp_File_Name, Cursor.Position);
		}

		#endregion
		#region Methods

		/// <summary>
		/// Runs inside the constructor with the guard held, because setting Checked and
		/// SelectedIndex here would otherwise fire handlers that call RealtimePreview before any
		/// device has been supplied.
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			this.m_nDoBlockEvents = true;

			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonClose, this.simpleButtonClose);
			XtraFormx.SetKeyPreview(this);

			SimpleButtonx.DialogResult(this.simpleButtonClose, this.simpleButtonClose);

			// The marquee is half as wide as the bar and starts stopped; SetInterfaceEnabled runs
			// it only while the interface is disabled.
			MarqueeProgressBarControlx.MarqueeWidth(this.marqueeProgressBarControlBuild, this.marqueeProgressBarControlBuild.Width / 2);
			MarqueeProgressBarControlx.Stop(this.marqueeProgressBarControlBuild);

			// These ranges bound the values the handlers write into the device: Detail 0 to 256,
			// both strengths 0 to 100, and a smooth size index of 0 to 9.
			TrackBarControlx.MinimumMaximum(this.trackBarControlFrequencyDetail, 0, 256);
			TrackBarControlx.LargeChange(this.trackBarControlFrequencyDetail);
			TrackBarControlx.TickFrequency(this.trackBarControlFrequencyDetail);
			SpinEditx.MinimumMaximum(this.spinEditFrequencyDetail, 0m, 256m);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditFrequencyDetail);

			TrackBarControlx.MinimumMaximum(this.trackBarControlFrequencyStrength, 0, 100);
			TrackBarControlx.LargeChange(this.trackBarControlFrequencyStrength);
			TrackBarControlx.TickFrequency(this.trackBarControlFrequencyStrength);
			SpinEditx.MinimumMaximum(this.spinEditFrequencyStrength, 0m, 100m);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditFrequencyStrength);

			this.checkEditFrequencyInvert.Checked = false;

			TrackBarControlx.MinimumMaximum(this.trackBarControlSmoothSize, 0, 9);
			TrackBarControlx.LargeChange(this.trackBarControlSmoothSize);
			TrackBarControlx.TickFrequency(this.trackBarControlSmoothSize);
			ComboBoxEditx.DisableTextEditor(this.comboBoxEditSmoothSize);
			this.comboBoxEditSmoothSize.Properties.Items.AddRange(Smooth.SmoothSizeList);
			this.comboBoxEditSmoothSize.SelectedIndex = 0;

			TrackBarControlx.MinimumMaximum(this.trackBarControlSmoothStrength, 0, 100);
			TrackBarControlx.LargeChange(this.trackBarControlSmoothStrength);
			TrackBarControlx.TickFrequency(this.trackBarControlSmoothStrength);
			SpinEditx.MinimumMaximum(this.spinEditSmoothStrength, 0m, 100m);
			SpinEditx.MaskNumericDecimal(this.spinEditSmoothStrength);

			ComboBoxEditx.DisableTextEditor(this.comboBoxEditFileFormat);
			ComboBoxEditx.AddRange(this.comboBoxEditFileFormat, Common.MaskFormatList);
			// The format combo's index is cast directly to and from Common.EMaskFormat elsewhere,
			// so Common.MaskFormatList has to be in enum order.
			this.comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;

			ComboBoxEditx.AddRange(this.comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
			ComboBoxEditx.DisableTextEditor(this.comboBoxEditFileAlpha);
			ComboBoxEditx.SelectIndexZero(this.comboBoxEditFileAlpha);

			ButtonEditx.AddButtonDisk(this.buttonEditFilespec);
			ButtonEditx.ButtonToolTip(this.buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
			ButtonEditx.ButtonToolTip(this.buttonEditFilespec, EDITORBUTTONINDEX_DISK, Resources.z_ToolTip_FileSave);
			ButtonEditx.SetMaxLengthToPathMaximum(this.buttonEditFilespec);
			// Read-only, so the path changes only through the editor's buttons and
			// SetControlsToProperties.
			ButtonEditx.Readonly(this.buttonEditFilespec);

			this.m_nIsBackgroundWorkerBusy = false;
			this.m_nIsBackgroundWorkerRunPending = false;
			// Neither progress reporting nor cancellation is enabled, so a build always runs to
			// completion once started.
			this.m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
			this.m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			this.m_backgroundWorker.WorkerReportsProgress = false;
			this.m_backgroundWorker.WorkerSupportsCancellation = false;

			this.m_nDoBlockEvents = false;
		}

		private void ResetForm()
		{
			this.m_cFrequencyLowDeviceLocal.Copy(this.m_cFrequencyLowDeviceSource);
		}

		/// <summary>
		/// Only the buttons, the file editor and the form's close box are toggled. Sliders, spin
		/// edits and check boxes stay live during a build, which is why their changes end up in the
		/// pending flag. The marquee is stopped when enabled is true, so it runs exactly while the
		/// interface is disabled.
		/// </summary>
		private void SetInterfaceEnabled(bool nEnabled)
		{
			this.simpleButtonClose.Enabled = nEnabled;
			this.simpleButtonPreview.Enabled = nEnabled;
			this.simpleButtonCopy.Enabled = nEnabled;
			this.simpleButtonPaste.Enabled = nEnabled;
			this.simpleButtonReset.Enabled = nEnabled;
			this.simpleButtonDefault.Enabled = nEnabled;
			this.buttonEditFilespec.Enabled = nEnabled;
			FormCloseButton.Enable(this, nEnabled);
			MarqueeProgressBarControlx.Stopped(this.marqueeProgressBarControlBuild, nEnabled);
		}

		/// <summary>
		/// Callers must hold the guard, because every assignment here raises a change handler that
		/// would write back into the device and start a preview. Enum values are cast straight to
		/// control indices.
		/// </summary>
		private void SetControlsToProperties()
		{
			this.trackBarControlFrequencyDetail.Value = this.m_cFrequencyLowDeviceLocal.Detail;
			this.spinEditFrequencyDetail.Value = this.m_cFrequencyLowDeviceLocal.Detail;

			this.trackBarControlFrequencyStrength.Value = this.m_cFrequencyLowDeviceLocal.Strength;
			this.spinEditFrequencyStrength.Value = this.m_cFrequencyLowDeviceLocal.Strength;

			this.checkEditFrequencyInvert.Checked = this.m_cFrequencyLowDeviceLocal.DoInvert;

			this.checkEditSmoothBypass.Checked = this.m_cFrequencyLowDeviceLocal.DoSmoothBypass;

			this.trackBarControlSmoothSize.Value = (int)this.m_cFrequencyLowDeviceLocal.SmoothSize;
			this.comboBoxEditSmoothSize.SelectedIndex = (int)this.m_cFrequencyLowDeviceLocal.SmoothSize;

			this.trackBarControlSmoothStrength.Value = this.m_cFrequencyLowDeviceLocal.SmoothStrength;
			this.spinEditSmoothStrength.Value = this.m_cFrequencyLowDeviceLocal.SmoothStrength;

			this.comboBoxEditFileFormat.SelectedIndex = (int)this.m_cFrequencyLowDeviceLocal.FileFormat;
			this.comboBoxEditFileAlpha.SelectedIndex = (int)this.m_cFrequencyLowDeviceLocal.FileAlpha;
			this.buttonEditFilespec.Text = this.m_cFrequencyLowDeviceLocal.Filespec;
		}

		/// <summary>
		/// Detail and strength are read from the spin edits, but smooth size and smooth strength
		/// from the sliders; the paired handlers keep both controls equal, so either source gives
		/// the same value. Format, alpha and filespec have no change handlers and reach the device
		/// only here or in MaskSave.
		/// </summary>
		private void GetPropertiesFromControls()
		{
			this.m_cFrequencyLowDeviceLocal.Detail = (int)this.spinEditFrequencyDetail.Value;
			this.m_cFrequencyLowDeviceLocal.Strength = (int)this.spinEditFrequencyStrength.Value;
			this.m_cFrequencyLowDeviceLocal.DoInvert = this.checkEditFrequencyInvert.Checked;

			this.m_cFrequencyLowDeviceLocal.DoSmoothBypass = this.checkEditSmoothBypass.Checked;
			this.m_cFrequencyLowDeviceLocal.SmoothSize = (Smooth.ESmoothSize)this.trackBarControlSmoothSize.Value;
			this.m_cFrequencyLowDeviceLocal.SmoothStrength = this.trackBarControlSmoothStrength.Value;

			this.m_cFrequencyLowDeviceLocal.FileFormat = (Common.EMaskFormat)this.comboBoxEditFileFormat.SelectedIndex;
			this.m_cFrequencyLowDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)this.comboBoxEditFileAlpha.SelectedIndex;
			this.m_cFrequencyLowDeviceLocal.Filespec = this.buttonEditFilespec.Text;
		}

		/// <summary>
		/// With auto-naming on, the file dialog is offered a name built from the current settings;
		/// for example, Detail 64 and Strength 50 give W_FrequencyLow_64_50. Cancelling clears both
		/// the remembered path and the text box, so the next disk click asks for a path again.
		/// </summary>
		private void MaskSaveAs()
		{
			this.m_zMaskFilespec = null;
			var format = (Common.EMaskFormat)this.comboBoxEditFileFormat.SelectedIndex;
			if (Preferences.AutoNameWeightmaps)
			{
				this.m_zMaskFilespec = string.Join("_"
					, "W_FrequencyLow"
					, Convert.ToString(this.m_cFrequencyLowDeviceLocal.Detail)
					, Convert.ToString(this.m_cFrequencyLowDeviceLocal.Strength)
					);
			}
			this.m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(this.m_zMaskFilespec, format);
			if (string.IsNullOrEmpty(this.m_zMaskFilespec))
			{
				this.buttonEditFilespec.Text = null;
				return;
			}
			this.buttonEditFilespec.Text = this.m_zMaskFilespec;
			MaskSave();
		}

		private void MaskSave()
		{
			if (string.IsNullOrEmpty(this.m_zMaskFilespec))
				return;
			Cursor.Current = Cursors.AppStarting;

			SetInterfaceEnabled(false);
			// Refresh repaints the disabled state before the save, because the save then runs
			// synchronously on this thread.
			this.Refresh();

			var format = (Common.EMaskFormat)this.comboBoxEditFileFormat.SelectedIndex;
			ColorComponents.EColorComponent alpha;
			// Alpha index 1 gives BlackToAlpha and index 2 gives WhiteToAlpha; every other index,
			// including 0 and -1, falls back to Grayscale. Elsewhere the index is cast directly to
			// EColorComponent instead of going through this mapping.
			switch (this.comboBoxEditFileAlpha.SelectedIndex)
			{
				case 1: alpha = ColorComponents.EColorComponent.BlackToAlpha; break;
				case 2: alpha = ColorComponents.EColorComponent.WhiteToAlpha; break;
				default: alpha = ColorComponents.EColorComponent.Grayscale; break;
			}

			SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_Saving);
			// Writes the local device's last built ResultMaskA. The file editor is disabled during
			// builds, so a save cannot be started mid-build from its buttons.
			Common.MaskSave(this.m_zMaskFilespec, format, alpha, this.m_cFrequencyLowDeviceLocal.ResultMaskA);
			SplashScreenManagerx.CloseWaitForm();

			// Records what was saved in the local copy; these values reach the caller's device
			// only through the Close button.
			this.m_cFrequencyLowDeviceLocal.FileFormat = format;
			this.m_cFrequencyLowDeviceLocal.FileAlpha = alpha;
			this.m_cFrequencyLowDeviceLocal.Filespec = this.m_zMaskFilespec;

			SetInterfaceEnabled(true);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// When real-time preview is off, control changes only update the device, and the preview
		/// waits for F5 or the Preview button.
		/// </summary>
		private void RealtimePreview()
		{
			if (this.xucPreviewMaskMain.IsRealTimePreview)
			{
				DrawPreview();
			}
		}

		/// <summary>
		/// Entry point for every build. When idle, it disables the interface, marks the worker busy
		/// and starts it. When a build is already running, it only sets the pending flag, which
		/// RunWorkerCompleted turns into one more build.
		/// </summary>
		private void DrawPreview()
		{
			if (this.m_nIsBackgroundWorkerBusy == false)
			{
				this.SetInterfaceEnabled(false);
				this.xucPreviewMaskMain.SetTimeToBuildCaption(Resources.z_building);

				this.m_nIsBackgroundWorkerBusy = true;
				this.m_backgroundWorker.RunWorkerAsync();
				return;
			}
			this.m_nIsBackgroundWorkerRunPending = true;
		}

		/// <summary>
		/// Runs on a worker thread: Execute fills the local device's ResultMaskA from its Datamap,
		/// then the preview panel draws. Setting the result lets RunWorkerCompleted refresh the
		/// panel only after a run that finished without an exception.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			this.m_cFrequencyLowDeviceLocal.Execute(this.m_cFrequencyLowDeviceLocal.Datamap, this.m_cFrequencyLowDeviceLocal.ResultMaskA, null);
			this.xucPreviewMaskMain.PreviewMaskPanel.Draw();
			e.Result = true;
		}

		/// <summary>
		/// If DoWork threw, e.Result is not read, so busy is still cleared.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error == null && (bool)e.Result)
			{
				this.xucPreviewMaskMain.PreviewMaskPanel.Refresh();
			}
			// The caption takes ExecuteTime from the device whether or not DoWork succeeded.
			var nBuildTime = this.m_cFrequencyLowDeviceLocal.ExecuteTime;
			this.xucPreviewMaskMain.SetTimeToBuildCaption(nBuildTime);

			SetInterfaceEnabled(true);
			// Busy must be cleared before the pending check. Otherwise DrawPreview would still see
			// a running build and only set the pending flag again, and no further build would
			// start.
			this.m_nIsBackgroundWorkerBusy = false;
			if (this.m_nIsBackgroundWorkerRunPending)
			{
				this.m_nIsBackgroundWorkerRunPending = false;
				this.DrawPreview();
			}
			if (this.m_nDoBuildWithPreviewButton)
			{
				this.simpleButtonPreview.Focus();
				this.m_nDoBuildWithPreviewButton = false;
			}
		}

		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-generated layout. It wires the form's Load, Shown, FormClosing, FormClosed and
		/// KeyDown events and each control's change or click handler. The format and alpha combos
		/// get no change handler, so their values are read only when saving or closing.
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
			this.labelControlFrequencyStrength = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFrequencyDetail = new DevExpress.XtraEditors.LabelControl();
			this.checkEditFrequencyInvert = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditFrequencyStrength = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlFrequencyStrength = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditFrequencyDetail = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlFrequencyDetail = new DevExpress.XtraEditors.TrackBarControl();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.xucPreviewMaskMain = new xUCPreviewMask();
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
			((System.ComponentModel.ISupportInitialize)(this.checkEditFrequencyInvert.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFrequencyStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFrequencyDetail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyDetail.Properties)).BeginInit();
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
			this.groupControlFileOutput.Location = new System.Drawing.Point(796, 265);
			this.groupControlFileOutput.Name = "groupControlFileOutput";
			this.groupControlFileOutput.Size = new System.Drawing.Size(456, 116);
			this.groupControlFileOutput.TabIndex = 10;
			this.groupControlFileOutput.Text = "File output";
			// 
			// comboBoxEditFileFormat
			// 
			this.comboBoxEditFileFormat.Location = new System.Drawing.Point(73, 32);
			this.comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
			this.comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditFileFormat.Size = new System.Drawing.Size(175, 20);
			this.comboBoxEditFileFormat.TabIndex = 1;
			// 
			// labelControlFileFormat
			// 
			this.labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFileFormat.Location = new System.Drawing.Point(11, 34);
			this.labelControlFileFormat.Margin = new System.Windows.Forms.Padding(6, 12, 3, 0);
			this.labelControlFileFormat.Name = "labelControlFileFormat";
			this.labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
			this.labelControlFileFormat.TabIndex = 0;
			this.labelControlFileFormat.Text = "Format:";
			// 
			// labelControlFileName
			// 
			this.labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFileName.Location = new System.Drawing.Point(11, 86);
			this.labelControlFileName.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlFileName.Name = "labelControlFileName";
			this.labelControlFileName.Size = new System.Drawing.Size(56, 15);
			this.labelControlFileName.TabIndex = 4;
			this.labelControlFileName.Text = "File name:";
			// 
			// buttonEditFilespec
			// 
			this.buttonEditFilespec.Location = new System.Drawing.Point(73, 84);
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
			this.groupControlSmooth.Location = new System.Drawing.Point(796, 140);
			this.groupControlSmooth.Name = "groupControlSmooth";
			this.groupControlSmooth.Size = new System.Drawing.Size(456, 119);
			this.groupControlSmooth.TabIndex = 9;
			this.groupControlSmooth.Text = "Smooth";
			// 
			// labelControlSmoothStrength
			// 
			this.labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
			this.labelControlSmoothStrength.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
			this.labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
			this.labelControlSmoothStrength.TabIndex = 4;
			this.labelControlSmoothStrength.Text = "Strength:";
			// 
			// labelControlSmoothSize
			// 
			this.labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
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
			this.groupControlParameters.Controls.Add(this.labelControlFrequencyStrength);
			this.groupControlParameters.Controls.Add(this.labelControlFrequencyDetail);
			this.groupControlParameters.Controls.Add(this.checkEditFrequencyInvert);
			this.groupControlParameters.Controls.Add(this.spinEditFrequencyStrength);
			this.groupControlParameters.Controls.Add(this.trackBarControlFrequencyStrength);
			this.groupControlParameters.Controls.Add(this.spinEditFrequencyDetail);
			this.groupControlParameters.Controls.Add(this.trackBarControlFrequencyDetail);
			this.groupControlParameters.Location = new System.Drawing.Point(796, 18);
			this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.groupControlParameters.Name = "groupControlParameters";
			this.groupControlParameters.Size = new System.Drawing.Size(456, 116);
			this.groupControlParameters.TabIndex = 8;
			this.groupControlParameters.Text = "Parameters";
			// 
			// labelControlFrequencyStrength
			// 
			this.labelControlFrequencyStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFrequencyStrength.Location = new System.Drawing.Point(11, 59);
			this.labelControlFrequencyStrength.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlFrequencyStrength.Name = "labelControlFrequencyStrength";
			this.labelControlFrequencyStrength.Size = new System.Drawing.Size(56, 15);
			this.labelControlFrequencyStrength.TabIndex = 3;
			this.labelControlFrequencyStrength.Text = "Strength:";
			// 
			// labelControlFrequencyDetail
			// 
			this.labelControlFrequencyDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFrequencyDetail.Location = new System.Drawing.Point(11, 33);
			this.labelControlFrequencyDetail.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlFrequencyDetail.Name = "labelControlFrequencyDetail";
			this.labelControlFrequencyDetail.Size = new System.Drawing.Size(56, 15);
			this.labelControlFrequencyDetail.TabIndex = 0;
			this.labelControlFrequencyDetail.Text = "Detail:";
			// 
			// checkEditFrequencyInvert
			// 
			this.checkEditFrequencyInvert.Location = new System.Drawing.Point(11, 85);
			this.checkEditFrequencyInvert.Name = "checkEditFrequencyInvert";
			this.checkEditFrequencyInvert.Properties.Caption = "Invert";
			this.checkEditFrequencyInvert.Size = new System.Drawing.Size(75, 20);
			this.checkEditFrequencyInvert.TabIndex = 6;
			this.checkEditFrequencyInvert.CheckedChanged += new System.EventHandler(this.checkEditFrequencyInvert_CheckedChanged);
			// 
			// spinEditFrequencyStrength
			// 
			this.spinEditFrequencyStrength.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditFrequencyStrength.Location = new System.Drawing.Point(366, 57);
			this.spinEditFrequencyStrength.Name = "spinEditFrequencyStrength";
			this.spinEditFrequencyStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditFrequencyStrength.Size = new System.Drawing.Size(79, 20);
			this.spinEditFrequencyStrength.TabIndex = 5;
			this.spinEditFrequencyStrength.ValueChanged += new System.EventHandler(this.spinEditFrequencyStrength_ValueChanged);
			// 
			// trackBarControlFrequencyStrength
			// 
			this.trackBarControlFrequencyStrength.EditValue = null;
			this.trackBarControlFrequencyStrength.Location = new System.Drawing.Point(73, 56);
			this.trackBarControlFrequencyStrength.Name = "trackBarControlFrequencyStrength";
			this.trackBarControlFrequencyStrength.Properties.AutoSize = false;
			this.trackBarControlFrequencyStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlFrequencyStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlFrequencyStrength.Size = new System.Drawing.Size(287, 23);
			this.trackBarControlFrequencyStrength.TabIndex = 4;
			this.trackBarControlFrequencyStrength.ValueChanged += new System.EventHandler(this.trackBarControlFrequencyStrength_ValueChanged);
			// 
			// spinEditFrequencyDetail
			// 
			this.spinEditFrequencyDetail.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditFrequencyDetail.Location = new System.Drawing.Point(366, 31);
			this.spinEditFrequencyDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.spinEditFrequencyDetail.Name = "spinEditFrequencyDetail";
			this.spinEditFrequencyDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditFrequencyDetail.Size = new System.Drawing.Size(79, 20);
			this.spinEditFrequencyDetail.TabIndex = 2;
			this.spinEditFrequencyDetail.ValueChanged += new System.EventHandler(this.spinEditFrequencyDetail_ValueChanged);
			// 
			// trackBarControlFrequencyDetail
			// 
			this.trackBarControlFrequencyDetail.EditValue = null;
			this.trackBarControlFrequencyDetail.Location = new System.Drawing.Point(73, 30);
			this.trackBarControlFrequencyDetail.Name = "trackBarControlFrequencyDetail";
			this.trackBarControlFrequencyDetail.Properties.AutoSize = false;
			this.trackBarControlFrequencyDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlFrequencyDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlFrequencyDetail.Size = new System.Drawing.Size(287, 23);
			this.trackBarControlFrequencyDetail.TabIndex = 1;
			this.trackBarControlFrequencyDetail.ValueChanged += new System.EventHandler(this.trackBarControlFrequencyDetail_ValueChanged);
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
			this.comboBoxEditFileAlpha.Location = new System.Drawing.Point(73, 58);
			this.comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
			this.comboBoxEditFileAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditFileAlpha.Size = new System.Drawing.Size(175, 20);
			this.comboBoxEditFileAlpha.TabIndex = 3;
			// 
			// labelControlFileAlpha
			// 
			this.labelControlFileAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFileAlpha.Location = new System.Drawing.Point(11, 60);
			this.labelControlFileAlpha.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
			this.labelControlFileAlpha.Name = "labelControlFileAlpha";
			this.labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
			this.labelControlFileAlpha.TabIndex = 2;
			this.labelControlFileAlpha.Text = "Alpha:";
			// 
			// xformExtractorFrequencyLow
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
			this.Name = "xformExtractorFrequencyLow";
			this.Text = "Low Frequency Weightmap Extractor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformExtractorFrequencyLow_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExtractorFrequencyLow_FormClosed);
			this.Load += new System.EventHandler(this.xformExtractorFrequencyLow_Load);
			this.Shown += new System.EventHandler(this.xformExtractorFrequencyLow_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformExtractorFrequencyLow_KeyDown);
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
			((System.ComponentModel.ISupportInitialize)(this.checkEditFrequencyInvert.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFrequencyStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditFrequencyDetail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyDetail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
