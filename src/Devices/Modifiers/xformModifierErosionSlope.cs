/*
 * Edits a private copy of a slope-erosion device's settings and previews the result on the form's
 * OpenGL panel. The caller sets the source device (and a viewport) through the write-only
 * accessors before the form loads. Load then checks the source and copies it into the local
 * device, and the controls are filled from that copy. Each parameter handler writes straight into
 * the local device and keeps its paired track bar and spin edit in step. Previews run the local
 * device on a background worker against a fresh copy of the original datamap, and requests made
 * during a run are merged into one rerun. Only OK copies the local device back into the source.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Erosion;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Platform;


namespace QUAMERA.HMES.Devices.Modifiers
{
	internal partial class xformModifierErosionSlope : DevExpress.XtraEditors.XtraForm
	{
		// Local data

		private ErosionSlopeDevice m_cErosionSlopeDeviceLocal = new ErosionSlopeDevice();

		/// <summary>
		/// The caller's device. It is read by ResetForm and by the build-time estimate, and written
		/// only by simpleButtonOK_Click through Copy, so Cancel leaves it untouched.
		/// </summary>
		private ErosionSlopeDevice m_cErosionSlopeDeviceSource;
		/// <summary>
		/// Created once with the form and disposed in FormClosed. It has no cancellation support,
		/// so a running build has to finish before the form can close.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// Set only by the Preview button. When the build completes, focus goes back to that
		/// button, which was disabled during the run. F5 and Open leave this flag false, so focus
		/// is not moved.
		/// </summary>
		private bool m_nPreviewWithPreviewButton;
		/// <summary>
		/// Re-entrancy guard. While it is true, every parameter handler returns at once.
		/// Programmatic control updates (filling controls, mirroring a track bar into its spin
		/// edit) therefore neither write back into the local device nor bounce between the paired
		/// controls.
		/// </summary>
		private bool m_nDoBlockEvents;
		private xUCViewportControl m_cViewportControl;

		/// <summary>
		/// Busy is true from RunWorkerAsync until RunWorkerCompleted finishes, and it blocks both
		/// FormClosing and new runs. Pending records that a preview was asked for while busy. Any
		/// number of such requests collapse into a single rerun.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;		
		private volatile bool m_nIsBackgroundWorkerRunPending;


		// Constructor

		public xformModifierErosionSlope()
		{
			// InitializeFormContent configures controls created here, so it must run second.
			InitializeComponent();
			InitializeFormContent();
		}

		
		// Initialize

		private void InitializeFormContent()
		{
			// Set back to the default cursor in xformErosionSlope_Shown.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
			
			// Held during setup so any ValueChanged raised while ranges and lists are configured
			// cannot reach the local device.
			m_nDoBlockEvents = true;

			// Form

			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			// xformErosionSlope_KeyDown handles F5 at form level, so it relies on the form seeing
			// keys pressed while a child control has focus.
			XtraFormx.SetKeyPreview(this);

			// Buttons

			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			// Parameters

			TrackBarControlx.MinimumMaximum(trackBarControlErosionRate, 1, 1000);
			// Each track bar and its spin edit get the same range, so a value copied from one
			// always fits the other. Erosion rate runs from 1 to 1000.
			TrackBarControlx.LargeChange(trackBarControlErosionRate);
			TrackBarControlx.TickFrequency(trackBarControlErosionRate);
			SpinEditx.MinimumMaximum(spinEditErosionRate, 1, 1000);
			SpinEditx.FiringModeDefault(spinEditErosionRate);
			SpinEditx.MaskNumericDecimal(spinEditErosionRate);

			// Diffusion rate allows 0, unlike erosion rate.
			TrackBarControlx.MinimumMaximum(trackBarControlDiffusionRate, 0, 1000);
			TrackBarControlx.LargeChange(trackBarControlDiffusionRate);
			TrackBarControlx.TickFrequency(trackBarControlDiffusionRate);
			SpinEditx.MinimumMaximum(spinEditDiffusionRate, 0, 1000);
			SpinEditx.FiringModeDefault(spinEditDiffusionRate);
			SpinEditx.MaskNumericDecimal(spinEditDiffusionRate);

			// Rain amount starts at 1, so it cannot be set to zero from these controls.
			TrackBarControlx.MinimumMaximum(trackBarControlRainAmount, 1, 1000);
			TrackBarControlx.LargeChange(trackBarControlRainAmount);
			TrackBarControlx.TickFrequency(trackBarControlRainAmount);
			SpinEditx.MinimumMaximum(spinEditRainAmount, 1, 1000);
			SpinEditx.FiringModeDefault(spinEditRainAmount);
			SpinEditx.MaskNumericDecimal(spinEditRainAmount);
			
			// The selected index is cast straight to ErosionSlope.ERainType in the handler and
			// back in SetControlsToProperties, so the list order must match the enum order.
			ComboBoxEditx.AddRange(comboBoxEditRainType, ErosionSlope.RainTypeList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditRainType);
			
			// Evaporation rate allows 0 to 1000.
			TrackBarControlx.MinimumMaximum(trackBarControlEvaporationRate, 0, 1000);
			TrackBarControlx.LargeChange(trackBarControlEvaporationRate);
			TrackBarControlx.TickFrequency(trackBarControlEvaporationRate);
			SpinEditx.MinimumMaximum(spinEditEvaporationRate, 0, 1000);
			SpinEditx.FiringModeDefault(spinEditEvaporationRate);
			SpinEditx.MaskNumericDecimal(spinEditEvaporationRate);		

			// Smoothing has a smaller range, 0 to 100, and is stored as SmoothStrength.
			TrackBarControlx.MinimumMaximum(trackBarControlSmoothing, 0, 100);
			TrackBarControlx.LargeChange(trackBarControlSmoothing);
			TrackBarControlx.TickFrequency(trackBarControlSmoothing);
			SpinEditx.MinimumMaximum(spinEditSmoothing, 0, 100);
			SpinEditx.FiringModeDefault(spinEditSmoothing);
			SpinEditx.MaskNumericDecimal(spinEditSmoothing);

			// The time controls run from 10 to 1000 and are stored in the device's Passes
			// property.
			TrackBarControlx.MinimumMaximum(trackBarControlTime, 10, 1000);
			TrackBarControlx.LargeChange(trackBarControlTime);
			TrackBarControlx.TickFrequency(trackBarControlTime);
			SpinEditx.MinimumMaximum(spinEditTime, 10, 1000);
			SpinEditx.FiringModeDefault(spinEditTime);
			SpinEditx.MaskNumericDecimal(spinEditTime);
			
			// Masks
			
			TextEditx.MaxLengthToFileNameMaximum(textEditMaskFlow);
			
			// As with rain type, list position and FileFormats.Common.EMaskFormat value are
			// treated as the same number in both directions.
			ComboBoxEditx.AddRange(comboBoxEditFileFormat, FileFormats.Common.MaskFormatList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
			
			ButtonEditx.ButtonToolTip(buttonEditFileFolder, 0, Properties.Resources.z_ToolTip_FolderBrowse);
			ButtonEditx.SetMaxLengthToPathNameMaximum(buttonEditFileFolder);

			// Texts
			
			labelControlNotePreviewType.Text = Properties.Resources.z_NotePreviewType;
			
			// Background Worker

			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;

			// DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted are raised back
			// on the UI thread that started the worker, so they may touch controls directly.
			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
			m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			m_backgroundWorker.WorkerReportsProgress = true;
			// Because cancellation is off, FormClosing refuses to close while a build is running
			// instead of stopping it.
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
		}

	
		// Accessors
		public ErosionSlopeDevice dlgErosionSlopeDevice
		{
			// Must be set before the form loads, otherwise Load closes the form at once.
			set { m_cErosionSlopeDeviceSource = value; }
		}

		public xUCViewportControl dlgEditorViewportControl
		{
			set { m_cViewportControl = value; }
		}

		// Form events
		private void xformErosionSlope_Load(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

			// Held for the rest of Load so that filling controls from the device does not trigger
			// the parameter handlers.
			m_nDoBlockEvents = true;

			// Check validity

			if (m_cErosionSlopeDeviceSource == null)
			{
				// Any missing input (no device, no colorset, empty datamap) closes the form before
				// the preview panel is touched.
				Close();
				return;
			}

			if (m_cErosionSlopeDeviceSource.Colorset == null)
			{
				Close();
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cErosionSlopeDeviceSource.Datamap))
			{
				Close();
				return;
			}			

			// Preview
			
			xucPreviewOpenGLMain.Initialize(m_cErosionSlopeDeviceSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cErosionSlopeDeviceSource.SIMDCount, m_cErosionSlopeDeviceSource.ThreadCount);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.PreviewType = PreviewOpenGLPanel.EPreviewType.Crop;
			// The panel shows original and modified data side by side, starting in perspective
			// view.
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cErosionSlopeDeviceSource.Datamap);
			// The source colorset is a required input, checked above, because its name and
			// auto-range flag are read here.
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cErosionSlopeDeviceSource.Colorset.Name, m_cErosionSlopeDeviceSource.Colorset.IsAutoRange);

			// Controls

			ResetForm();
			// ResetForm must come first, because SetControlsToProperties reads the local device,
			// which is only filled from the source here.
			SetControlsToProperties();

			m_nDoBlockEvents = false;
		}

		private void xformErosionSlope_Shown(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void xformErosionSlope_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing mid-build is refused because DoWork still uses the preview panel and the
			// local device.
			if (m_nIsBackgroundWorkerBusy)
				{
					e.Cancel = true;
				}
		}
		
		private void xformErosionSlope_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Runs only after a close was allowed, so the worker is idle by then.
			m_backgroundWorker.Dispose();
		}

		private void xformErosionSlope_KeyDown(object sender, KeyEventArgs e)
		{
			// F5 triggers the same path as the Preview button, including the queued rerun when a
			// build is already running.
			if (e.KeyCode == Keys.F5)
			{				
				DrawPreview();
				e.Handled = true;
			}
		}


		// Button events

		private void simpleButtonOK_Click(object sender, System.EventArgs e)
		{
			// Transfer data to erosionSlope preview device
			m_cErosionSlopeDeviceLocal.FlowMaskFileName = textEditMaskFlow.Text;
			// The mask name, the three check boxes and the folder text have no change handlers.
			// They reach the local device only here, so Cancel discards them, and a preview built
			// earlier already used whatever mask values the local device held.
			m_cErosionSlopeDeviceLocal.DoSaveMasks = checkEditFileSave.Checked;
			m_cErosionSlopeDeviceLocal.DoAutoExposureMasks = checkEditMaskAuto.Checked;
			m_cErosionSlopeDeviceLocal.DoSmoothMasks = checkEditMaskSmooth.Checked;
			m_cErosionSlopeDeviceLocal.MaskFileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
			// The folder text is qualified before being stored, so a relative entry becomes a full
			// path.
			m_cErosionSlopeDeviceLocal.MasksFolder = FileSystem.Path.Qualify(buttonEditFileFolder.Text);
			
			// Transfer data to erosionSlope device
			m_cErosionSlopeDeviceSource.Copy(m_cErosionSlopeDeviceLocal);
			
			// The source now holds every local setting, including frame settings edited through
			// simpleButtonFrameSequence_Click.
			DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
		}

		private void simpleButtonPreview_Click(object sender, System.EventArgs e)
		{
			// Marks this run so the completion handler returns focus to the Preview button.
			m_nPreviewWithPreviewButton = true;
			DrawPreview();
		}

		private void simpleButtonCopy_Click(object sender, System.EventArgs e)
		{
			m_nDoBlockEvents = true;

				m_cErosionSlopeDeviceLocal.ToClipboard();
	
			m_nDoBlockEvents = false;
		}

		private void simpleButtonPaste_Click(object sender, System.EventArgs e)
		{
			m_nDoBlockEvents = true;

				// Pasting replaces the local values. The controls are then refreshed under the
				// guard so those updates are not written back again.
				m_cErosionSlopeDeviceLocal.FromClipboard();
		
				SetControlsToProperties();

			m_nDoBlockEvents = false;
		}
		
		private void simpleButtonOpen_Click(object sender, System.EventArgs e)
		{
			// LoadFile reports success as a bool. On failure nothing is refreshed and no preview
			// is started.
			if (m_cErosionSlopeDeviceLocal.LoadFile())
			{
				m_nDoBlockEvents = true;
				SetControlsToProperties();
				// The preview is redrawn straight away so the panel matches the loaded settings.
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		private void simpleButtonSave_Click(object sender, System.EventArgs e)
		{
			// Saves the local settings, including edits that OK has not yet applied.
			m_cErosionSlopeDeviceLocal.SaveFile();
		}
		
		private void simpleButtonReset_Click(object sender, System.EventArgs e)
		{
			m_nDoBlockEvents = true;

				// Discards all local edits by copying the source again, then shows those values in
				// the controls.
				ResetForm();
				SetControlsToProperties();

			m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, System.EventArgs e)
		{
			m_nDoBlockEvents = true;

				// Replaces the local settings with the device defaults. The source is still
				// unchanged until OK.
				m_cErosionSlopeDeviceLocal.Default();
				SetControlsToProperties();

			m_nDoBlockEvents = false;
		}

		private void simpleButtonFrameSequence_Click(object sender, System.EventArgs e)
		{
			// Frame settings are edited on the local device and reach the source only through OK.
			m_cErosionSlopeDeviceLocal.FrameSettings.Edit();
		}

		/// <summary>
		/// Pattern shared by all track bar handlers: store the value on the local device, then
		/// mirror it into the spin edit with the guard set. For example, dragging to 250 sets
		/// ErosionRate to 250 and the spin edit to 250, and the spin edit's own handler sees the
		/// guard and returns without a second write.
		/// </summary>
		private void trackBarControlErosionRate_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			
				m_cErosionSlopeDeviceLocal.ErosionRate = trackBarControlErosionRate.Value;
				spinEditErosionRate.Value = trackBarControlErosionRate.Value;

			m_nDoBlockEvents = false;
		}		

		/// <summary>
		/// The decimal spin value is cast to int, so any fractional part is dropped. For example,
		/// 12.7 becomes 12 on both the device and the track bar.
		/// </summary>
		private void spinEditErosionRate_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			
				m_cErosionSlopeDeviceLocal.ErosionRate = (int)spinEditErosionRate.Value;
				trackBarControlErosionRate.Value = (int)spinEditErosionRate.Value;

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Same mirror pattern as erosion rate, but 0 is a valid diffusion rate here.
		/// </summary>
		private void trackBarControlDiffusionRate_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			
				m_cErosionSlopeDeviceLocal.DiffusionRate = trackBarControlDiffusionRate.Value;
				spinEditDiffusionRate.Value = trackBarControlDiffusionRate.Value;

			m_nDoBlockEvents = false;
		}		

		/// <summary>
		/// Truncates the spin value the same way, then pushes it to the track bar under the guard.
		/// </summary>
		private void spinEditDiffusionRate_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;

				m_cErosionSlopeDeviceLocal.DiffusionRate = (int)spinEditDiffusionRate.Value;
				trackBarControlDiffusionRate.Value = (int)spinEditDiffusionRate.Value;
			
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The rain amount track bar drives both the device and the spin edit.
		/// </summary>
		private void trackBarControlRainAmount_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;
			
			m_nDoBlockEvents = true;

				m_cErosionSlopeDeviceLocal.RainAmount = trackBarControlRainAmount.Value;
				spinEditRainAmount.Value = trackBarControlRainAmount.Value;
			
			m_nDoBlockEvents = false;
		}		

		/// <summary>
		/// The reverse direction, from the spin edit to the device and the track bar.
		/// </summary>
		private void spinEditRainAmount_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;

				m_cErosionSlopeDeviceLocal.RainAmount = (int)spinEditRainAmount.Value;
				trackBarControlRainAmount.Value = (int)spinEditRainAmount.Value;
			
			m_nDoBlockEvents = false;
		}

		private void comboBoxEditRainType_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;

				// There is no paired control. The guard only stops this from running while
				// controls are being filled.
				m_cErosionSlopeDeviceLocal.RainType = (ErosionSlope.ERainType)comboBoxEditRainType.SelectedIndex;

			m_nDoBlockEvents = false;
		}

		private void trackBarControlEvaporationRate_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			
				// Evaporation rate follows the same two-way sync between the track bar and the
				// spin edit.
				m_cErosionSlopeDeviceLocal.EvaporationRate = trackBarControlEvaporationRate.Value;
				spinEditEvaporationRate.Value = trackBarControlEvaporationRate.Value;

			m_nDoBlockEvents = false;
		}		

		private void spinEditEvaporationRate_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;

				// The cast keeps the device and the track bar on the same whole number.
				m_cErosionSlopeDeviceLocal.EvaporationRate = (int)spinEditEvaporationRate.Value;
				trackBarControlEvaporationRate.Value = (int)spinEditEvaporationRate.Value;
			
			m_nDoBlockEvents = false;
		}

		private void trackBarControlSmoothing_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			
				// The smoothing controls write to SmoothStrength, limited to 0 to 100 by the
				// control ranges.
				m_cErosionSlopeDeviceLocal.SmoothStrength = trackBarControlSmoothing.Value;
				spinEditSmoothing.Value = trackBarControlSmoothing.Value;

			m_nDoBlockEvents = false;
		}		

		private void spinEditSmoothing_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;

				// Written from the spin edit side, with the track bar updated under the guard.
				m_cErosionSlopeDeviceLocal.SmoothStrength = (int)spinEditSmoothing.Value;
				trackBarControlSmoothing.Value = (int)spinEditSmoothing.Value;
			
			m_nDoBlockEvents = false;
		}

		private void trackBarControlTime_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			
				// The time controls are stored as Passes on the device.
				m_cErosionSlopeDeviceLocal.Passes = trackBarControlTime.Value;
				spinEditTime.Value = trackBarControlTime.Value;

			m_nDoBlockEvents = false;
		}		

		private void spinEditTime_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;

				// A typed time value reaches Passes and the track bar as the same truncated
				// integer.
				m_cErosionSlopeDeviceLocal.Passes = (int)spinEditTime.Value;
				trackBarControlTime.Value = (int)spinEditTime.Value;
			
			m_nDoBlockEvents = false;
		}
		
		private void comboBoxEditFileFormat_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			// This handler has no guard, so it also fires when SetControlsToProperties sets the
			// index. It then writes back the value it was just filled from.
			m_cErosionSlopeDeviceLocal.MaskFileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
		}
		
		private void buttonEditFileFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			string folder = "";
			
			// The browser starts at the local device's masks folder, not the text box. That folder
			// only changes on OK, Reset, Default, Paste or Open, and a null or empty value falls
			// back to the documents folder.
			if (!string.IsNullOrEmpty(m_cErosionSlopeDeviceLocal.MasksFolder))
			    folder = m_cErosionSlopeDeviceLocal.MasksFolder;
			else
			    folder = Folders.DocumentsFolder();
				
			using (DevExpress.XtraEditors.XtraFolderBrowserDialog dlg = new DevExpress.XtraEditors.XtraFolderBrowserDialog())
			{
				dlg.Description = Properties.Resources.z_BrowseFolder_Mask;
				dlg.ShowNewFolderButton = false;
				dlg.RootFolder = Environment.SpecialFolder.Desktop;
				dlg.SelectedPath = folder;
			
				// If the dialog is cancelled, the text box keeps its current folder.
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Only the text box changes here. The local device's MasksFolder is set from
					// it on OK.
					buttonEditFileFolder.Text = FileSystem.Path.Qualify(dlg.SelectedPath);
				}
			}
		}


		// Help events

		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each help handler shows a resource string as a popup at the mouse position, anchored
			// to the control that asked for it.
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
		}
		
		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
		}

		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
		}
		private void simpleButtonOpen_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOpen, Properties.Resources.zFormModifierErosion_ContextHelp_ButtonOpen, Cursor.Position);
		}

		private void simpleButtonSave_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonSave, Properties.Resources.zFormModifierErosion_ContextHelp_ButtonSave, Cursor.Position);
		}

		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}

		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}
		
		private void simpleButtonFrameSequence_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(simpleButtonFrameSequence, Properties.Resources.zFormModifierErosion_ContextHelp_FrameSequence, Cursor.Position);
		}

		/// <summary>
		/// A track bar and its spin edit share one help text.
		/// </summary>
		private void trackBarControlErosionRate_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlErosionRate, Properties.Resources.zFormModifierErosionSlope_ContextHelp_ErosionRate, Cursor.Position);
		}

		private void spinEditErosionRate_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditErosionRate, Properties.Resources.zFormModifierErosionSlope_ContextHelp_ErosionRate, Cursor.Position);
		}

		private void trackBarControlDiffusionRate_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlDiffusionRate, Properties.Resources.zFormModifierErosionSlope_ContextHelp_DiffusionRate, Cursor.Position);
		}

		private void spinEditDiffusionRate_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditDiffusionRate, Properties.Resources.zFormModifierErosionSlope_ContextHelp_DiffusionRate, Cursor.Position);
		}

		private void trackBarControlRainAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlRainAmount, Properties.Resources.zFormModifierErosion_ContextHelp_RainAmount, Cursor.Position);
		}

		private void spinEditRainAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(spinEditRainAmount, Properties.Resources.zFormModifierErosion_ContextHelp_RainAmount, Cursor.Position);
		}

		private void comboBoxEditRainType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditRainType, Properties.Resources.zFormModifierErosion_ContextHelp_RainType, Cursor.Position);
		}

		private void trackBarControlEvaporationRate_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlEvaporationRate, Properties.Resources.zFormModifierErosion_ContextHelp_EvaporationRate, Cursor.Position);
		}

		private void spinEditEvaporationRate_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditEvaporationRate, Properties.Resources.zFormModifierErosion_ContextHelp_EvaporationRate, Cursor.Position);
		}

		private void trackBarControlSmoothing_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlSmoothing, Properties.Resources.zFormModifierErosion_ContextHelp_Smoothing, Cursor.Position);
		}

		private void spinEditSmoothing_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditSmoothing, Properties.Resources.zFormModifierErosion_ContextHelp_Smoothing, Cursor.Position);
		}

		private void trackBarControlTime_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlTime, Properties.Resources.zFormModifierErosion_ContextHelp_Time, Cursor.Position);
		}

		private void spinEditTime_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditTime, Properties.Resources.zFormModifierErosion_ContextHelp_Time, Cursor.Position);
		}
		private void textEditMaskFlow_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(textEditMaskFlow, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFileName, Cursor.Position);
		}
		
		private void checkEditMaskAuto_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditMaskAuto, Properties.Resources.zFormModifierErosion_ContextHelp_MaskAutoexposure, Cursor.Position);
		}

		private void checkEditMaskSmooth_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditMaskSmooth, Properties.Resources.zFormModifierErosion_ContextHelp_MaskSmooth, Cursor.Position);
		}

		private void checkEditFileSave_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditFileSave, Properties.Resources.zFormModifierErosion_ContextHelp_MaskDoSave, Cursor.Position);
		}
		
		private void comboBoxEditFileFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditFileFormat, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFormat, Cursor.Position);
		}
		
		private void buttonEditFileFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditFileFolder, Properties.Resources.zFormModifierErosion_ContextHelp_MaskFolder, Cursor.Position);
		}

		
		// Local functions

		private void ResetForm()
		{
			// Source -> Local
			
			m_cErosionSlopeDeviceLocal.Copy(m_cErosionSlopeDeviceSource);
		}

		/// <summary>
		/// Callers hold m_nDoBlockEvents, except comboBoxEditFileFormat, which is unguarded. The
		/// assignments therefore do not feed back into the local device. Track bars are set before
		/// spin edits, and both read the same property.
		/// </summary>
		private void SetControlsToProperties()
		{
			// Initialize the controls with property values
			
			trackBarControlErosionRate.Value = m_cErosionSlopeDeviceLocal.ErosionRate;
			spinEditErosionRate.Value = m_cErosionSlopeDeviceLocal.ErosionRate;

			trackBarControlDiffusionRate.Value = m_cErosionSlopeDeviceLocal.DiffusionRate;
			spinEditDiffusionRate.Value = m_cErosionSlopeDeviceLocal.DiffusionRate;
			
			trackBarControlRainAmount.Value = m_cErosionSlopeDeviceLocal.RainAmount;
			spinEditRainAmount.Value = m_cErosionSlopeDeviceLocal.RainAmount;
			
			// Relies on the enum value being a valid position in the rain type list.
			comboBoxEditRainType.SelectedIndex= (int)m_cErosionSlopeDeviceLocal.RainType;
			
			trackBarControlEvaporationRate.Value = m_cErosionSlopeDeviceLocal.EvaporationRate;
			spinEditEvaporationRate.Value = m_cErosionSlopeDeviceLocal.EvaporationRate;			

			trackBarControlSmoothing.Value = m_cErosionSlopeDeviceLocal.SmoothStrength;
			spinEditSmoothing.Value = m_cErosionSlopeDeviceLocal.SmoothStrength;
			
			trackBarControlTime.Value = m_cErosionSlopeDeviceLocal.Passes;
			spinEditTime.Value = m_cErosionSlopeDeviceLocal.Passes;
			
			textEditMaskFlow.Text = m_cErosionSlopeDeviceLocal.FlowMaskFileName;
			checkEditFileSave.Checked = m_cErosionSlopeDeviceLocal.DoSaveMasks;
			checkEditMaskAuto.Checked = m_cErosionSlopeDeviceLocal.DoAutoExposureMasks;
			checkEditMaskSmooth.Checked = m_cErosionSlopeDeviceLocal.DoSmoothMasks;
			
			// The same index and enum correspondence is used, this time for the mask file format.
			comboBoxEditFileFormat.SelectedIndex = (int)m_cErosionSlopeDeviceLocal.MaskFileFormat;
			buttonEditFileFolder.Text = m_cErosionSlopeDeviceLocal.MasksFolder;
		}
		
		// Background worker

		private void DrawPreview()
		{
			// If the panel is not ready the request is dropped outright. It is not queued as
			// pending.
			if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
				return;
		
			// While a build runs, further requests only set the pending flag, so at most one extra
			// run follows.
			if (!m_nIsBackgroundWorkerBusy)
			{
				// Update controls
			
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				simpleButtonPreview.Enabled = false;
				WinForms.FormCloseButton.Enable(this, false);

				// Clear last info
			
				xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
				xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

				// Build
				m_nIsBackgroundWorkerBusy = true;
				// Busy is set before the worker starts, so a second DrawPreview on the UI thread
				// sees it immediately.
				m_backgroundWorker.RunWorkerAsync();
			}
			else
				m_nIsBackgroundWorkerRunPending = true;
		}
		/// <summary>
		/// Runs on the worker thread. If the panel lock cannot be taken, the result is false and
		/// the completion handler skips the 3D refresh but still updates the timing display.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Handover datamaps

			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
			{
				// Every run starts from the unmodified original, so previews do not accumulate
				// erosion from earlier runs. If the copy fails, the erosion step is skipped but
				// the data is still rendered.
				if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
				{
					// The worker is passed in so Execute can report progress, which
					// ProgressChanged shows in the progress bar.
					m_cErosionSlopeDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
				}

				// The lock is released before rendering, and rendering happens only on the path
				// where the lock was taken.
				xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

				// Render preview data

				xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

				e.Result = true;
			}
			else
				e.Result = false;
		}
		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Runs on the UI thread with the percentage the device reported.
			progressBarControlBuild.Position = e.ProgressPercentage;
		}
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) 
		{	
			// Error is checked first because reading Result after the worker threw would throw
			// again.
			if (e.Error == null && (bool)e.Result)
				{
					// Refresh 3D view
				    xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
				}

			// Show generated info

			int nBuildTime = m_cErosionSlopeDeviceLocal.ExecuteTime;
			// Scales the measured preview time by the ratio of the full source datamap size to the
			// preview datamap size, giving an estimate for the whole map.
			int nBuildTimeEstimatedView = DateTimex.EstimatedMilliseconds(m_cErosionSlopeDeviceSource.Datamap.Size, 
				                                                          xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nBuildTime);

			xucPreviewOpenGLMain.SetTimeToBuild(nBuildTime);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nBuildTimeEstimatedView);
			xucPreviewOpenGLMain.ShowModifiedAltitudeRange();	

			// Update controls
			
			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			simpleButtonPreview.Enabled = true;
			WinForms.FormCloseButton.Enable(this, true);

			// Progress is reset so the next run starts from empty.
			progressBarControlBuild.Position = 0;

			if (m_nPreviewWithPreviewButton)
			{
				m_nPreviewWithPreviewButton = false;
				simpleButtonPreview.Focus();
			}

			// Busy is cleared before the pending check, so the DrawPreview below can start a new
			// run instead of queueing again.
			m_nIsBackgroundWorkerBusy  = false;

			if (m_nIsBackgroundWorkerRunPending)
			{
				m_nIsBackgroundWorkerRunPending = false;
				// The queued rerun uses the local settings as they stand now, covering every edit
				// made during the previous build.
				DrawPreview();
			}
		}
	
	}
}
