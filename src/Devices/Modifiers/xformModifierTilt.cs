/*
 * A dialog that edits the two values of a tilt modifier, degrees (0–360) and angle (0–100), on a
 * working copy. It previews the result on a background thread and writes the copy back to the
 * caller's device only when OK is clicked. The caller must set dlgTiltDevice before showing the
 * form; Load then copies that device into the local copy. Each edit mirrors the value into its
 * paired control, with m_nDoBlockEvents suppressing the echoed event, and then calls DrawPreview.
 * DrawPreview starts one worker run at a time and queues at most one more, so a burst of edits
 * ends in a single rebuild using the latest values.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Editor.Viewport;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal class xformModifierTilt : XtraForm
	{
		/// <summary>
		/// Device supplied by the caller. It is read at load and on Reset, and it is overwritten
		/// only by the OK handler.
		/// </summary>
		private TiltDevice
			m_cTiltDeviceSource;
		/// <summary>
		/// Working copy that the controls edit and that the worker executes against the preview
		/// datamap.
		/// </summary>
		private TiltDevice
			m_cTiltDeviceLocal = new TiltDevice();
		private BackgroundWorker
			m_backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// Set while code writes to controls, so that the ValueChanged handlers return early.
		/// Without it, a trackbar and its spin edit would keep re-firing each other and start extra
		/// previews.
		/// </summary>
		private bool
			m_nDoBlockEvents;
		private xUCViewportControl
			m_cViewportControl;
		/// <summary>
		/// True from the moment DrawPreview starts the worker until RunWorkerCompleted finishes. It
		/// stops a second RunWorkerAsync call, which BackgroundWorker rejects while busy, and it
		/// stops the form from closing.
		/// </summary>
		private volatile bool
			m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// A single flag, not a counter. Five edits made during one run still trigger only one
		/// rerun, and that rerun reads the current local values.
		/// </summary>
		private volatile bool
			m_nIsBackgroundWorkerRunPending;
			

		#region Form's COnstructors

		//Initializes a new instance of the xformModifierTilt class.
		public xformModifierTilt()
		{
			InitializeComponent();
			InitializeFormContent();
		}
		#endregion


		#region Form's Methods

		/// <summary>
		/// Runs from the constructor, before Load supplies a device. Events are blocked so that
		/// range changes cannot reach the handlers.
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;

			m_nDoBlockEvents = true;

			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			
			// The paired trackbar and spin edit for each value get the same range, so each handler
			// can copy one into the other directly.
			TrackBarControlx.MinimumMaximum(trackBarControlDegrees, 0, 360);
			TrackBarControlx.LargeChange(trackBarControlDegrees);
			TrackBarControlx.TickFrequency(trackBarControlDegrees);
			
			SpinEditx.MinimumMaximum(spinEditDegrees, 0, 360);
			SpinEditx.FiringModeDefault(spinEditDegrees);
			SpinEditx.MaskNumericDecimal(spinEditDegrees);
			
			TrackBarControlx.MinimumMaximum(trackBarControlAngle, 0, 100);
			TrackBarControlx.LargeChange(trackBarControlAngle);
			TrackBarControlx.TickFrequency(trackBarControlAngle);
			
			SpinEditx.MinimumMaximum(spinEditAngle, 0, 100);
			SpinEditx.FiringModeDefault(spinEditAngle);
			// The angle spin edit keeps two decimals while its trackbar holds integers. Entering
			// 12.34 stores 12.34f locally and moves the trackbar to 12.
			SpinEditx.MaskNumericFixedDecimalPlaces(spinEditAngle, 2);

			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			// The handlers are attached once here. DoWork runs on a pool thread, and
			// RunWorkerCompleted runs back on the UI thread when the worker is started from it.
			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			m_backgroundWorker.WorkerReportsProgress = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
			
			return;
		}


		#endregion
 
		
		#region Form's Properties

		/// <summary>
		/// Write-only, and it must be set before the form loads; otherwise Load closes the dialog
		/// at once.
		/// </summary>
		public TiltDevice dlgTiltDevice
		{
			set
			{
				m_cTiltDeviceSource = value;
			}
		}


		public xUCViewportControl dlgEditorViewportControl
		{
			set
			{
				m_cViewportControl = value;
			}
		}
				
		
		#endregion


		#region Form's Generated Event Handlers


		/// <summary>
		/// Each failed check closes the form before the preview is set up. On success the panel is
		/// given the source datamap, the local copy is filled from the source, and then the
		/// controls are filled from the local copy. The first render waits until Shown.
		/// </summary>
		private void xformModifierTilt_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			
			m_nDoBlockEvents = true;

			if (m_cTiltDeviceSource == null)
			{
				Close();
				return;
			}
			
			if (m_cTiltDeviceSource.Colorset == null)
			{
				Close();
				return;
			}
			
			if (Datamap.IsNullOrEmpty(m_cTiltDeviceSource.Datamap))
			{
				Close();
				return;
			}

			xucPreviewOpenGLMain.Initialize(m_cTiltDeviceSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cTiltDeviceSource.SIMDCount, m_cTiltDeviceSource.ThreadCount);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cTiltDeviceSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cTiltDeviceSource.Colorset.Name, m_cTiltDeviceSource.Colorset.IsAutoRange);

			ResetForm();

			SetControlsToProperties();
			
			m_nDoBlockEvents = false;
			
			return;
		}


		/// <summary>
		/// The first preview is built here, after the window is visible.
		/// </summary>
		private void xformModifierTilt_Shown(object sender, EventArgs e)
		{
			DrawPreview();
			
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

			Cursor.Current = Cursors.Default;

			return;
		}


		/// <summary>
		/// Closing is refused while the worker still uses the preview panel and the local device.
		/// The OK and Cancel buttons and the close box are also disabled during that time.
		/// </summary>
		private void xformModifierTilt_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_nIsBackgroundWorkerBusy)
			{
				e.Cancel = true;
				return;
			}

			return;
		}


		private void xformModifierTilt_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_backgroundWorker.Dispose();
			
			return;
		}


		/// <summary>
		/// Events stay blocked because the form is closing. The values are read from the spin
		/// edits, which hold the decimals that the trackbars drop.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			//The local properties will skip Validating, so reset those from the TextBoxes:
			GetPropertiesFromControls();

			// The only place the source device changes; Cancel leaves it as it was.
			m_cTiltDeviceSource.Copy(m_cTiltDeviceLocal);

			DialogResult = DialogResult.OK;
			Close();
			
			return;
		}
		
		
		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// The clipboard receives the local copy, including edits that OK has not confirmed
			// yet.
			m_cTiltDeviceLocal.ToClipboard();

			m_nDoBlockEvents = false;

			return;
		}


		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// The local copy is replaced, then the controls and the preview are refreshed from it.
			m_cTiltDeviceLocal.FromClipboard();

			SetControlsToProperties();

			DrawPreview();

			m_nDoBlockEvents = false;

			return;
		}


		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// Discards the edits by copying the source into the local copy again.
			ResetForm();

			SetControlsToProperties();

			DrawPreview();

			m_nDoBlockEvents = false;
			
			return;
		}


		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			
			m_cTiltDeviceLocal.Default();

			SetControlsToProperties();

			DrawPreview();

			m_nDoBlockEvents = false;
			
			return;
		}
		
		
		/// <summary>
		/// The value is mirrored into the spin edit while events are blocked, so the spin edit's
		/// own handler returns without a second preview.
		/// </summary>
		private void trackBarControlDegrees_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			
			m_nDoBlockEvents = true;

			m_cTiltDeviceLocal.TiltDegrees = trackBarControlDegrees.Value;

			spinEditDegrees.Value = trackBarControlDegrees.Value;

			DrawPreview();

			m_nDoBlockEvents = false;

			return;
		}
		
		
		private void spinEditDegrees_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			
			m_nDoBlockEvents = true;
			
			// The local copy keeps the exact value, while the trackbar receives it truncated: 45.7
			// stores 45.7f and moves the trackbar to 45.
			m_cTiltDeviceLocal.TiltDegrees = (float)spinEditDegrees.Value;

			trackBarControlDegrees.Value = (int)spinEditDegrees.Value;

			DrawPreview();

			m_nDoBlockEvents = false;

			return;
		}
		
		
		private void trackBarControlAngle_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			
			m_nDoBlockEvents = true;

			m_cTiltDeviceLocal.TiltAngle = trackBarControlAngle.Value;

			spinEditAngle.Value = trackBarControlAngle.Value;

			DrawPreview();

			m_nDoBlockEvents = false;

			return;
		}
		
		
		private void spinEditAngle_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			
			m_nDoBlockEvents = true;
			
			m_cTiltDeviceLocal.TiltAngle = (float)spinEditAngle.Value;

			trackBarControlAngle.Value = (int)spinEditAngle.Value;

			DrawPreview();

			m_nDoBlockEvents = false;

			return;
		}
		
		
		/// <summary>
		/// Each help handler shows its resource text as a popup at the cursor position.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
			
			return;
		}


		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
			
			return;
		}


		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);

			return;
		}
		
		
		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);

			return;
		}
		
		
		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);

			return;
		}
		
		
		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);

			return;
		}
		
		
		private void trackBarControlDegrees_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlDegrees, Properties.Resources.zFormModifierTilt_ContextHelp_Degrees, Cursor.Position);
			
			return;
		}
		
		
		private void spinEditDegrees_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditDegrees, Properties.Resources.zFormModifierTilt_ContextHelp_Degrees, Cursor.Position);
			
			return;
		}
		
		
		private void trackBarControlAngle_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlAngle, Properties.Resources.zFormModifierTilt_ContextHelp_Angle, Cursor.Position);
			
			return;
		}
		
		
		private void spinEditAngle_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditAngle, Properties.Resources.zFormModifierTilt_ContextHelp_Angle, Cursor.Position);
			
			return;
		}


		#endregion


		#region Form's Custom Methods


		//Method:	Tidiness method
		private void ResetForm()
		{
			// Loads the local copy from the source; the receiver of Copy is the target, as in the
			// OK handler.
			m_cTiltDeviceLocal.Copy(m_cTiltDeviceSource);

			return;
		}


		/// <summary>
		/// Callers block events around this method. Trackbars get truncated integers, while spin
		/// edits get the exact values.
		/// </summary>
		private void SetControlsToProperties()
		{
			trackBarControlDegrees.Value = (int)m_cTiltDeviceLocal.TiltDegrees;
			spinEditDegrees.Value = (decimal)m_cTiltDeviceLocal.TiltDegrees;
			
			trackBarControlAngle.Value = (int)m_cTiltDeviceLocal.TiltAngle;
			spinEditAngle.Value = (decimal)m_cTiltDeviceLocal.TiltAngle;
						
			return;
		}
		
		
		/// <summary>
		/// The spin edits are read rather than the trackbars because only they keep the fractional
		/// part.
		/// </summary>
		private void GetPropertiesFromControls()
		{
			m_cTiltDeviceLocal.TiltDegrees = (float)spinEditDegrees.Value;
			m_cTiltDeviceLocal.TiltAngle = (float)spinEditAngle.Value;
			
			return;
		}
		
		
		private void DrawPreview()
		{
			// Does nothing until the preview panel reports itself valid.
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
			{
				return;
			}
			
			// Every caller in this form runs on the UI thread, so this check and the set that
			// follows cannot interleave between callers.
			if (m_nIsBackgroundWorkerBusy == false)
			{
				m_nIsBackgroundWorkerBusy = true;
				
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				FormCloseButton.Enable(this, false);
				
				xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
				xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
				
				m_backgroundWorker.RunWorkerAsync();
				
				return;
			}
			
			// A run is already in progress, so this request is recorded and RunWorkerCompleted
			// restarts the preview.
			m_nIsBackgroundWorkerRunPending = true;
			return;
		}
		
		
		
		/// <summary>
		/// Runs off the UI thread. If the panel lock is not obtained, the result is false and
		/// nothing is rendered. Otherwise the original datamap is copied over the modified one
		/// before executing, so each run starts from unmodified data rather than stacking tilts.
		/// The lock is released before RenderPreviewData.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == false)
			{
				e.Result = false;
				return;
			}
			
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
			{
				m_cTiltDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
			}

			xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
			
			xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
			
			e.Result = true;
					
			return;
		}
		
		
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Error is checked first because reading Result after an exception would throw. A
			// false result, when the lock was not taken, skips the refresh.
			if (e.Error == null && (bool)e.Result)
			{
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}
			
			int nExecuteTime = m_cTiltDeviceLocal.ExecuteTime;
			// The estimate comes from the source datamap size, the preview datamap size and the
			// measured execution time of this run.
			int nEstimatedMilliseconds = DateTimex.EstimatedMilliseconds(m_cTiltDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteTime);
			xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTime);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedMilliseconds);

			xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cTiltDeviceLocal.IsClipping;

			xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			FormCloseButton.Enable(this, true);
			// Busy is cleared before the pending check so that the queued DrawPreview starts a new
			// run instead of queuing again.
			m_nIsBackgroundWorkerBusy = false;
			
			if (m_nIsBackgroundWorkerRunPending)
			{
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}

			return;
		}
		

		#endregion


		#region Windows Form Designer generated code

		private IContainer components = null;
		private LabelControl labelControlAngle;
		private LabelControl labelControlDegrees;
		private xUCPreviewOpenGL xucPreviewOpenGLMain;
		private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonOK;
		private SimpleButton simpleButtonDefault;
		private SimpleButton simpleButtonReset;
		private SimpleButton simpleButtonPaste;
		private SimpleButton simpleButtonCopy;
		private TrackBarControl trackBarControlDegrees;
		private SpinEdit spinEditDegrees;
		private TrackBarControl trackBarControlAngle;
		private SpinEdit spinEditAngle;


		protected override bool SupportAdvancedTitlePainting
		{
			get
			{
				return false;
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Designer layout code. The trackbars start with a null EditValue and the spin edits start
		/// at 0 until InitializeFormContent sets their ranges.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControlAngle = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDegrees = new DevExpress.XtraEditors.LabelControl();
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.trackBarControlDegrees = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditDegrees = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlAngle = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditAngle = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlDegrees)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlDegrees.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDegrees.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlAngle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlAngle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditAngle.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlAngle
			// 
			this.labelControlAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlAngle.Location = new System.Drawing.Point(826, 57);
			this.labelControlAngle.Name = "labelControlAngle";
			this.labelControlAngle.Size = new System.Drawing.Size(69, 15);
			this.labelControlAngle.TabIndex = 10;
			this.labelControlAngle.Text = "Angle:";
			// 
			// labelControlDegrees
			// 
			this.labelControlDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlDegrees.Location = new System.Drawing.Point(826, 22);
			this.labelControlDegrees.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlDegrees.Name = "labelControlDegrees";
			this.labelControlDegrees.Size = new System.Drawing.Size(69, 15);
			this.labelControlDegrees.TabIndex = 7;
			this.labelControlDegrees.Text = "Degrees:";
			// 
			// xucPreviewOpenGLMain
			// 
			this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			this.xucPreviewOpenGLMain.TabIndex = 6;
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
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
			this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
			this.simpleButtonDefault.Name = "simpleButtonDefault";
			this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDefault.TabIndex = 5;
			this.simpleButtonDefault.Text = "Default";
			this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
			this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
			// 
			// simpleButtonReset
			// 
			this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
			this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonReset.Name = "simpleButtonReset";
			this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonReset.TabIndex = 4;
			this.simpleButtonReset.Text = "Reset";
			this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
			this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
			// 
			// simpleButtonPaste
			// 
			this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
			this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
			this.simpleButtonPaste.Name = "simpleButtonPaste";
			this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPaste.TabIndex = 3;
			this.simpleButtonPaste.Text = "Paste";
			this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
			this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
			// 
			// simpleButtonCopy
			// 
			this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
			this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCopy.TabIndex = 2;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
			this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
			// 
			// trackBarControlDegrees
			// 
			this.trackBarControlDegrees.EditValue = null;
			this.trackBarControlDegrees.Location = new System.Drawing.Point(901, 18);
			this.trackBarControlDegrees.Name = "trackBarControlDegrees";
			this.trackBarControlDegrees.Properties.AutoSize = false;
			this.trackBarControlDegrees.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlDegrees.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlDegrees.Size = new System.Drawing.Size(266, 31);
			this.trackBarControlDegrees.TabIndex = 8;
			this.trackBarControlDegrees.ValueChanged += new System.EventHandler(this.trackBarControlDegrees_ValueChanged);
			this.trackBarControlDegrees.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDegrees_HelpRequested);
			// 
			// spinEditDegrees
			// 
			this.spinEditDegrees.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditDegrees.Location = new System.Drawing.Point(1173, 20);
			this.spinEditDegrees.Name = "spinEditDegrees";
			this.spinEditDegrees.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditDegrees.Size = new System.Drawing.Size(79, 20);
			this.spinEditDegrees.TabIndex = 9;
			this.spinEditDegrees.ValueChanged += new System.EventHandler(this.spinEditDegrees_ValueChanged);
			this.spinEditDegrees.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDegrees_HelpRequested);
			// 
			// trackBarControlAngle
			// 
			this.trackBarControlAngle.EditValue = null;
			this.trackBarControlAngle.Location = new System.Drawing.Point(901, 55);
			this.trackBarControlAngle.Name = "trackBarControlAngle";
			this.trackBarControlAngle.Properties.AutoSize = false;
			this.trackBarControlAngle.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlAngle.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlAngle.Size = new System.Drawing.Size(266, 31);
			this.trackBarControlAngle.TabIndex = 11;
			this.trackBarControlAngle.ValueChanged += new System.EventHandler(this.trackBarControlAngle_ValueChanged);
			this.trackBarControlAngle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlAngle_HelpRequested);
			// 
			// spinEditAngle
			// 
			this.spinEditAngle.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditAngle.Location = new System.Drawing.Point(1173, 55);
			this.spinEditAngle.Name = "spinEditAngle";
			this.spinEditAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditAngle.Size = new System.Drawing.Size(79, 20);
			this.spinEditAngle.TabIndex = 12;
			this.spinEditAngle.ValueChanged += new System.EventHandler(this.spinEditAngle_ValueChanged);
			this.spinEditAngle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditAngle_HelpRequested);
			// 
			// xformModifierTilt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.spinEditAngle);
			this.Controls.Add(this.trackBarControlAngle);
			this.Controls.Add(this.spinEditDegrees);
			this.Controls.Add(this.trackBarControlDegrees);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.labelControlAngle);
			this.Controls.Add(this.labelControlDegrees);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Name = "xformModifierTilt";
			this.Text = "Tilt";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierTilt_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierTilt_FormClosed);
			this.Load += new System.EventHandler(this.xformModifierTilt_Load);
			this.Shown += new System.EventHandler(this.xformModifierTilt_Shown);
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlDegrees.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlDegrees)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDegrees.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlAngle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlAngle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditAngle.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
