/*
 * A dialog that edits an exponent device's Exponent and Multiplier on a private working copy while
 * previewing the result on the device's datamap. Load checks the source device, copies it into the
 * working copy and pushes the values into paired track bar and spin edit controls. Each control
 * change updates the copy and calls DrawPreview, which applies the device on a background worker;
 * requests made during a run are merged into one follow-up run started from the completion
 * handler. Only the OK button writes the working copy back to the source device. All handlers
 * share m_nDoBlockEvents to stop code-driven control updates from re-entering.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal class xformModifierExponent : XtraForm
	{
		/// <summary>
		/// Working copy that the controls edit and the preview runs; it reaches the source device
		/// only through the OK button.
		/// </summary>
		private ExponentDevice m_cExponentDeviceLocal = new ExponentDevice();

		/// <summary>
		/// Device supplied through dlgExponentDevice; read on load, reset and timing, and
		/// overwritten from the working copy on OK.
		/// </summary>
		private ExponentDevice m_cExponentDeviceSource;

		/// <summary>
		/// Re-entrancy guard: while true, the value-changed handlers ignore events, so setting one
		/// control from its twin or from the device neither loops nor redraws.
		/// </summary>
		private bool m_nDoBlockEvents;

		private xUCViewportControl m_cViewportControl;

		/// <summary>
		/// Runs the exponent computation off the UI thread; disposed once the form has closed.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		/// <summary>
		/// True from the moment DrawPreview starts a run until the completion handler finishes;
		/// while set, closing is refused and OK and Cancel are disabled.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;

		/// <summary>
		/// Folds any number of redraw requests made during a run into a single follow-up run.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;

		private IContainer components;

		private LabelControl labelControlLow;

		private LabelControl labelControlLowLabel;

		private LabelControl labelControlHigh;

		private LabelControl labelControlHighLabel;

		private LabelControl labelControlMultiplier;

		private LabelControl labelControlExponent;

		private xUCPreviewOpenGL xucPreviewOpenGLMain;

		private SimpleButton simpleButtonOK;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonCopy;

		private SimpleButton simpleButtonPaste;

		private SimpleButton simpleButtonReset;

		private SimpleButton simpleButtonDefault;

		private TrackBarControl trackBarControlExponent;

		private SpinEdit spinEditExponent;

		private TrackBarControl trackBarControlMultiplier;

		private SpinEdit spinEditMultiplier;

		public xformModifierExponent()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		/// <summary>
		/// Sets the control ranges (exponent 1 to 10000, multiplier 1 to 1000) and wires the
		/// worker; events stay blocked so range changes cannot write into the working device before
		/// Load copies the source.
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			TrackBarControlx.MinimumMaximum(trackBarControlExponent, 1, 10000);
			TrackBarControlx.LargeChange(trackBarControlExponent);
			TrackBarControlx.TickFrequency(trackBarControlExponent);
			SpinEditx.MinimumMaximum(spinEditExponent, 1m, 10000m);
			SpinEditx.FiringModeDefault(spinEditExponent);
			SpinEditx.MaskNumericDecimal(spinEditExponent);
			TrackBarControlx.MinimumMaximum(trackBarControlMultiplier, 1, 1000);
			TrackBarControlx.LargeChange(trackBarControlMultiplier);
			TrackBarControlx.TickFrequency(trackBarControlMultiplier);
			SpinEditx.MinimumMaximum(spinEditMultiplier, 1m, 1000m);
			SpinEditx.FiringModeDefault(spinEditMultiplier);
			SpinEditx.MaskNumericDecimal(spinEditMultiplier);
			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			m_backgroundWorker.DoWork += backgroundWorker_DoWork;
			m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			m_backgroundWorker.WorkerReportsProgress = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// must be set/called before form is initialized
		/// </summary>
		public ExponentDevice dlgExponentDevice
		{
			set
			{
				m_cExponentDeviceSource = value;
			}
		}

		/// <summary>
		/// must be set/called before form is initialized
		/// </summary>
		public xUCViewportControl dlgEditorViewportControl
		{
			set
			{
				m_cViewportControl = value;
			}
		}

		/// <summary>
		/// Closes the dialog unchanged when the source device, its colorset or its datamap is
		/// missing. Otherwise the preview gets the source datamap and colorset, and the working
		/// copy is filled before the controls are set from it, with events blocked so no redraw
		/// starts before the form is shown.
		/// </summary>
		private void xformModifierExponent_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			if (m_cExponentDeviceSource == null)
			{
				Close();
				return;
			}
			if (m_cExponentDeviceSource.Colorset == null)
			{
				Close();
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cExponentDeviceSource.Datamap))
			{
				Close();
				return;
			}
			xucPreviewOpenGLMain.Initialize(m_cExponentDeviceSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cExponentDeviceSource.SIMDCount, m_cExponentDeviceSource.ThreadCount);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cExponentDeviceSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cExponentDeviceSource.Colorset.Name, m_cExponentDeviceSource.Colorset.IsAutoRange);
			ResetForm();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The first preview is drawn here rather than in Load, so the run starts once the form is
		/// visible.
		/// </summary>
		private void xformModifierExponent_Shown(object sender, EventArgs e)
		{
			DrawPreview();
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Refuses to close during a run, because the completion handler still updates this form's
		/// controls.
		/// </summary>
		private void xformModifierExponent_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_nIsBackgroundWorkerBusy)
			{
				e.Cancel = true;
			}
		}

		private void xformModifierExponent_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_backgroundWorker.Dispose();
		}

		/// <summary>
		/// Reads the spin edits as the authoritative values, then copies the working device into
		/// the source; OK is disabled during runs, so the worker is not executing the device at
		/// this point.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			GetPropertiesFromControls();
			m_cExponentDeviceSource.Copy(m_cExponentDeviceLocal);
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Puts the working copy, including unsaved edits, on the clipboard.
		/// </summary>
		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cExponentDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Loads the clipboard into the working copy only; the source changes only if OK follows.
		/// </summary>
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cExponentDeviceLocal.FromClipboard();
			SetControlsToProperties();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Discards edits by copying the source back into the working copy.
		/// </summary>
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			ResetForm();
			SetControlsToProperties();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cExponentDeviceLocal.Default();
			SetControlsToProperties();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Each of the four value-changed handlers sets the device field, mirrors the value into
		/// its twin control while blocked, then redraws. Spin edit values are decimal and the int
		/// cast drops any fraction, so 2.7 becomes 2 in both the device and the track bar.
		/// </summary>
		private void trackBarControlExponent_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cExponentDeviceLocal.Exponent = trackBarControlExponent.Value;
				spinEditExponent.Value = trackBarControlExponent.Value;
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditExponent_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cExponentDeviceLocal.Exponent = (int)spinEditExponent.Value;
				trackBarControlExponent.Value = (int)spinEditExponent.Value;
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		private void trackBarControlMultiplier_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cExponentDeviceLocal.Multiplier = trackBarControlMultiplier.Value;
				spinEditMultiplier.Value = trackBarControlMultiplier.Value;
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditMultiplier_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cExponentDeviceLocal.Multiplier = (int)spinEditMultiplier.Value;
				trackBarControlMultiplier.Value = (int)spinEditMultiplier.Value;
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Shows a context-help popup at the cursor; the exponent and multiplier track bar and spin
		/// edit share one text per value.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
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

		private void trackBarControlExponent_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlExponent, Resources.zFormModifierExponent_ContextHelp_Exponent, Cursor.Position);
		}

		private void spinEditExponent_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditExponent, Resources.zFormModifierExponent_ContextHelp_Exponent, Cursor.Position);
		}

		private void trackBarControlMultiplier_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlMultiplier, Resources.zFormModifierExponent_ContextHelp_Multiplier, Cursor.Position);
		}

		private void spinEditMultiplier_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditMultiplier, Resources.zFormModifierExponent_ContextHelp_Multiplier, Cursor.Position);
		}

		/// <summary>
		/// Requires a non-null source device, which Load checks before its first call.
		/// </summary>
		private void ResetForm()
		{
			m_cExponentDeviceLocal.Copy(m_cExponentDeviceSource);
		}

		/// <summary>
		/// Sets both members of each pair; every caller blocks events around it so these writes
		/// start no redraw.
		/// </summary>
		private void SetControlsToProperties()
		{
			trackBarControlExponent.Value = m_cExponentDeviceLocal.Exponent;
			spinEditExponent.Value = m_cExponentDeviceLocal.Exponent;
			trackBarControlMultiplier.Value = m_cExponentDeviceLocal.Multiplier;
			spinEditMultiplier.Value = m_cExponentDeviceLocal.Multiplier;
		}

		private void GetPropertiesFromControls()
		{
			m_cExponentDeviceLocal.Exponent = (int)spinEditExponent.Value;
			m_cExponentDeviceLocal.Multiplier = (int)spinEditMultiplier.Value;
		}

		/// <summary>
		/// Shows the modified datamap's range, formatted with the accuracy preference; called after
		/// each run.
		/// </summary>
		private void ShowHighLow()
		{
			labelControlHigh.Text = Preferences.AccuracyDecimalPlacesFormatValue(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High);
			labelControlLow.Text = Preferences.AccuracyDecimalPlacesFormatValue(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low);
		}

		/// <summary>
		/// Does nothing while the preview panel is invalid. Otherwise starts a run if none is
		/// active, disabling OK, Cancel and the close box so nothing is committed mid-run; else
		/// marks a rerun pending. Three slider moves during one run yield one extra run using the
		/// latest working values.
		/// </summary>
		private void DrawPreview()
		{
			if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
			{
				return;
			}
			if (!m_nIsBackgroundWorkerBusy)
			{
				m_nIsBackgroundWorkerBusy = true;
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				FormCloseButton.Enable(this, false);
				xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
				xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
				m_backgroundWorker.RunWorkerAsync();
			}
			else
			{
				m_nIsBackgroundWorkerRunPending = true;
			}
		}

		/// <summary>
		/// Runs on the worker thread. Under the panel's access lock the modified datamap is reset
		/// from the original before the device is applied, so runs never stack their effects. If
		/// the copy fails the device is skipped but the panel still renders; without the lock the
		/// result is false.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
			{
				if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
				{
					m_cExponentDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
				}
				xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
				xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
				e.Result = true;
			}
			else
			{
				e.Result = false;
			}
		}

		/// <summary>
		/// The short-circuit avoids reading e.Result after an error, where it would throw;
		/// Refresh3D runs only after a successful run. The estimate scales the measured execution
		/// time by the source and preview datamap sizes.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error == null && (bool)e.Result)
			{
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}
			int executeTime = m_cExponentDeviceLocal.ExecuteTime;
			int nMilliseconds = DateTimex.EstimatedMilliseconds(m_cExponentDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, executeTime);
			xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nMilliseconds);
			xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cExponentDeviceLocal.IsClipping;
			xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
			ShowHighLow();
			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			FormCloseButton.Enable(this, true);
			// Busy must be cleared before the pending check so the replayed DrawPreview can start
			// a new run instead of marking itself pending again.
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending)
			{
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}

		/// <summary>
		/// Returns false so this form's title bar is not drawn with advanced skin painting.
		/// </summary>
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
		/// Creates and lays out the controls and wires every handler used above; the Cancel button
		/// gets no Click handler here.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControlLow = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLowLabel = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHigh = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHighLabel = new DevExpress.XtraEditors.LabelControl();
			this.labelControlMultiplier = new DevExpress.XtraEditors.LabelControl();
			this.labelControlExponent = new DevExpress.XtraEditors.LabelControl();
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.trackBarControlExponent = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditExponent = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlMultiplier = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditMultiplier = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExponent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExponent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditExponent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlMultiplier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlMultiplier.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMultiplier.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlLow
			// 
			this.labelControlLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlLow.Location = new System.Drawing.Point(901, 123);
			this.labelControlLow.Name = "labelControlLow";
			this.labelControlLow.Size = new System.Drawing.Size(69, 15);
			this.labelControlLow.TabIndex = 16;
			this.labelControlLow.Text = "0.00000";
			// 
			// labelControlLowLabel
			// 
			this.labelControlLowLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlLowLabel.Location = new System.Drawing.Point(826, 123);
			this.labelControlLowLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.labelControlLowLabel.Name = "labelControlLowLabel";
			this.labelControlLowLabel.Size = new System.Drawing.Size(69, 15);
			this.labelControlLowLabel.TabIndex = 15;
			this.labelControlLowLabel.Text = "Low:";
			// 
			// labelControlHigh
			// 
			this.labelControlHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlHigh.Location = new System.Drawing.Point(901, 102);
			this.labelControlHigh.Name = "labelControlHigh";
			this.labelControlHigh.Size = new System.Drawing.Size(69, 15);
			this.labelControlHigh.TabIndex = 14;
			this.labelControlHigh.Text = "100.00000";
			// 
			// labelControlHighLabel
			// 
			this.labelControlHighLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlHighLabel.Location = new System.Drawing.Point(826, 102);
			this.labelControlHighLabel.Name = "labelControlHighLabel";
			this.labelControlHighLabel.Size = new System.Drawing.Size(69, 15);
			this.labelControlHighLabel.TabIndex = 13;
			this.labelControlHighLabel.Text = "High:";
			// 
			// labelControlMultiplier
			// 
			this.labelControlMultiplier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlMultiplier.Location = new System.Drawing.Point(826, 57);
			this.labelControlMultiplier.Margin = new System.Windows.Forms.Padding(3, 20, 3, 0);
			this.labelControlMultiplier.Name = "labelControlMultiplier";
			this.labelControlMultiplier.Size = new System.Drawing.Size(69, 15);
			this.labelControlMultiplier.TabIndex = 10;
			this.labelControlMultiplier.Text = "Multiplier:";
			// 
			// labelControlExponent
			// 
			this.labelControlExponent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlExponent.Location = new System.Drawing.Point(826, 22);
			this.labelControlExponent.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlExponent.Name = "labelControlExponent";
			this.labelControlExponent.Size = new System.Drawing.Size(69, 15);
			this.labelControlExponent.TabIndex = 7;
			this.labelControlExponent.Text = "Exponent:";
			// 
			// xucPreviewOpenGLMain
			// 
			this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			this.xucPreviewOpenGLMain.TabIndex = 6;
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
			// trackBarControlExponent
			// 
			this.trackBarControlExponent.EditValue = null;
			this.trackBarControlExponent.Location = new System.Drawing.Point(901, 18);
			this.trackBarControlExponent.Name = "trackBarControlExponent";
			this.trackBarControlExponent.Properties.AutoSize = false;
			this.trackBarControlExponent.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlExponent.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlExponent.Size = new System.Drawing.Size(276, 31);
			this.trackBarControlExponent.TabIndex = 8;
			this.trackBarControlExponent.ValueChanged += new System.EventHandler(this.trackBarControlExponent_ValueChanged);
			this.trackBarControlExponent.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExponent_HelpRequested);
			// 
			// spinEditExponent
			// 
			this.spinEditExponent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditExponent.Location = new System.Drawing.Point(1183, 20);
			this.spinEditExponent.Name = "spinEditExponent";
			this.spinEditExponent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditExponent.Size = new System.Drawing.Size(69, 20);
			this.spinEditExponent.TabIndex = 9;
			this.spinEditExponent.ValueChanged += new System.EventHandler(this.spinEditExponent_ValueChanged);
			this.spinEditExponent.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExponent_HelpRequested);
			// 
			// trackBarControlMultiplier
			// 
			this.trackBarControlMultiplier.EditValue = null;
			this.trackBarControlMultiplier.Location = new System.Drawing.Point(901, 53);
			this.trackBarControlMultiplier.Name = "trackBarControlMultiplier";
			this.trackBarControlMultiplier.Properties.AutoSize = false;
			this.trackBarControlMultiplier.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlMultiplier.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlMultiplier.Size = new System.Drawing.Size(276, 31);
			this.trackBarControlMultiplier.TabIndex = 11;
			this.trackBarControlMultiplier.ValueChanged += new System.EventHandler(this.trackBarControlMultiplier_ValueChanged);
			this.trackBarControlMultiplier.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlMultiplier_HelpRequested);
			// 
			// spinEditMultiplier
			// 
			this.spinEditMultiplier.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditMultiplier.Location = new System.Drawing.Point(1183, 55);
			this.spinEditMultiplier.Name = "spinEditMultiplier";
			this.spinEditMultiplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditMultiplier.Size = new System.Drawing.Size(69, 20);
			this.spinEditMultiplier.TabIndex = 12;
			this.spinEditMultiplier.ValueChanged += new System.EventHandler(this.spinEditMultiplier_ValueChanged);
			this.spinEditMultiplier.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditMultiplier_HelpRequested);
			// 
			// xformModifierExponent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.trackBarControlMultiplier);
			this.Controls.Add(this.spinEditMultiplier);
			this.Controls.Add(this.trackBarControlExponent);
			this.Controls.Add(this.spinEditExponent);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.labelControlLow);
			this.Controls.Add(this.labelControlLowLabel);
			this.Controls.Add(this.labelControlHigh);
			this.Controls.Add(this.labelControlHighLabel);
			this.Controls.Add(this.labelControlMultiplier);
			this.Controls.Add(this.labelControlExponent);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Name = "xformModifierExponent";
			this.Text = "Exponential Curve";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierExponent_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierExponent_FormClosed);
			this.Load += new System.EventHandler(this.xformModifierExponent_Load);
			this.Shown += new System.EventHandler(this.xformModifierExponent_Shown);
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExponent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlExponent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditExponent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlMultiplier.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlMultiplier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMultiplier.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
