/*
 * Edits the low and high clamp limits of a clamp device in a dialog and previews the result live.
 * The caller passes the device in through dlgClampDevice before showing the form. Load checks it
 * and copies it into a local working device. Every slider or spin edit change updates that local
 * copy, keeps low at or below high, redraws the altitude graph and queues a background preview
 * run. Only OK writes the local copy back to the caller's device. A busy flag and a pending flag
 * keep at most one preview job running, and the form refuses to close while one is in progress.
 */
#region Namespaces

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Controls;
using QUAMERA.HMES.WinForms.Preview;

#endregion

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Control = System.Windows.Forms.Control;
    #region Class xformModifierClamp
    internal class xformModifierClamp : XtraForm
    {
        #region Constructors
        public xformModifierClamp()
        {
            InitializeComponent();
            InitializeFormContent();
		}

        /// <summary>
        /// Everything here runs with m_nDoBlockEvents set, because setting ranges on the editors
        /// can raise ValueChanged and the handlers must ignore those calls. The track bars get
        /// their 0..100 range through TrackBarx.DatamapToTrackBar while the spin edits take 0..100
        /// directly, so both editors of a pair cover the same data range in their own units. The
        /// worker's handlers are attached here rather than in InitializeComponent.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
            DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlLow, TrackBarx.DatamapToTrackBar(0f), TrackBarx.DatamapToTrackBar(100f));
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlLow);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlLow);

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlHigh, TrackBarx.DatamapToTrackBar(0f), TrackBarx.DatamapToTrackBar(100f));
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlHigh);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlHigh);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditHigh, 0m, 100m);
            DevExpressx.SpinEditx.FiringModeDelay(this.spinEditHigh);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditHigh);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditLow, 0m, 100m);
            DevExpressx.SpinEditx.FiringModeDelay(this.spinEditLow);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditLow);

            this.toolTipMain.SetToolTip(this.labelControlSourceHigh, Resources.zFormModifier_Tooltip_AltitudeSourceHigh);
            this.toolTipMain.SetToolTip(this.labelControlSourceLow, Resources.zFormModifier_Tooltip_AltitudeSourceLow);
            this.toolTipMain.SetToolTip(this.labelControlSourceRange, Resources.zFormModifier_Tooltip_AltitudeSourceRange);
            this.toolTipMain.SetToolTip(this.labelControlNewRange, Resources.zFormModifier_Tooltip_AltitudeNewRange);
            
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			m_backgroundWorker.WorkerReportsProgress = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Write-only input. If it is not set before the form loads, Load closes the dialog at
		/// once.
		/// </summary>
		public ClampDevice dlgClampDevice
		{
			set
			{
				m_cClampDeviceSource = value;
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

		#region Event Handlers
		/// <summary>
		/// Closes the dialog if the device, its colorset or its datamap is missing. Otherwise it
		/// fills the source labels, graph and preview from the source datamap. ResetForm must come
		/// before SetControlsToProperties because the controls are filled from the local copy,
		/// which is empty until ResetForm copies the source into it.
		/// </summary>
		private void xformModifierClamp_Load(object sender, EventArgs e)
		{
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            if (m_cClampDeviceSource == null)
			{
				this.Close();
				return;
			}
			if (m_cClampDeviceSource.Colorset == null)
			{
				this.Close();
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cClampDeviceSource.Datamap))
			{
				this.Close();
				return;
			}

			this.labelControlSourceHigh.Text = Preferences.AccuracyDecimalPlacesFormatValue(m_cClampDeviceSource.Datamap.High);
			this.labelControlSourceLow.Text = Preferences.AccuracyDecimalPlacesFormatValue(m_cClampDeviceSource.Datamap.Low);
			this.labelControlSourceRange.Text = Preferences.AccuracyDecimalPlacesFormatValue(m_cClampDeviceSource.Datamap.Range);

			this.altitudePanelGraph.DisplayMode = AltitudePanel.EAltitudePanelDisplayMode.NewAltitudeRange;
			this.altitudePanelGraph.Altitude(m_cClampDeviceSource.Datamap.Low, m_cClampDeviceSource.Datamap.High);

			this.xucPreviewOpenGLMain.Initialize(m_cClampDeviceSource.Datamap);
			this.xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			this.xucPreviewOpenGLMain.DoShowAltitudePanel(false);
			this.xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			this.xucPreviewOpenGLMain.SetThreadsCaption(m_cClampDeviceSource.SIMDCount, m_cClampDeviceSource.ThreadCount);
			this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cClampDeviceSource.Datamap);
			this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cClampDeviceSource.Colorset.Name, m_cClampDeviceSource.Colorset.IsAutoRange);

			ResetForm();
			SetControlsToProperties();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Drawing waits until the form is shown. This is where the first background preview run
		/// starts.
		/// </summary>
		private void xformModifierClamp_Shown(object sender, EventArgs e)
        {
            DrawGraph();
            DrawPreview();
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// DoWork uses the preview panel and the local device on another thread, so closing is
        /// refused until the run completes. While a run is in progress DrawPreview also disables
        /// OK, Cancel and the window close button.
        /// </summary>
        private void xformModifierClamp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// The worker is created in its field initializer rather than in the components container,
        /// so Dispose(bool) does not release it and it is disposed here.
        /// </summary>
        private void xformModifierClamp_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
            {
                m_backgroundWorker.Dispose();
            }
        }

		/// <summary>
		/// Events stay blocked so that nothing reacts while the dialog closes. The values are read
		/// back from the spin edits, then the local device is copied into the caller's device. This
		/// is the only place the source device is changed.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			GetPropertiesFromControls();
			m_cClampDeviceSource.Copy(m_cClampDeviceLocal);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
            m_nDoBlockEvents = true;
            m_cClampDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Replaces the local device from the clipboard, then pushes its values into the controls.
		/// Events are blocked so those assignments do not trigger the value-changed handlers.
		/// </summary>
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
            m_nDoBlockEvents = true;
            m_cClampDeviceLocal.FromClipboard();
			SetControlsToProperties();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Drops all edits by copying the source device into the local copy again.
		/// </summary>
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
            m_nDoBlockEvents = true;
            ResetForm();
			SetControlsToProperties();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
            m_nDoBlockEvents = true;
            m_cClampDeviceLocal.Default();
			SetControlsToProperties();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The guard stops re-entry: setting spinEditLow.Value below raises
		/// spinEditLow_ValueChanged, which returns at once while the flag is set. The tick position
		/// is converted back into data units before it is stored.
		/// </summary>
		private void trackBarControlLow_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			float fTemp = TrackBarx.TrackBarToDatamap(trackBarControlLow.Value);
			m_cClampDeviceLocal.ClampLow = fTemp;
			this.spinEditLow.Value = (decimal)fTemp;
			LowChange();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Mirrors the track bar handler. The decimal spin value is narrowed to float, and the
		/// track bar is then moved to the matching tick.
		/// </summary>
		private void spinEditLow_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			float fTemp = (float)(this.spinEditLow.Value);
			m_cClampDeviceLocal.ClampLow = fTemp;
			this.trackBarControlLow.Value = TrackBarx.DatamapToTrackBar(fTemp);
			LowChange();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Same flow as the low track bar, but HighChange pulls low down when high drops below it.
		/// </summary>
		private void trackBarControlHigh_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			float fTemp = TrackBarx.TrackBarToDatamap(trackBarControlHigh.Value);
			m_cClampDeviceLocal.ClampHigh = fTemp;
			this.spinEditHigh.Value = (decimal)fTemp;
			HighChange();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		private void spinEditHigh_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}
			m_nDoBlockEvents = true;
			float fTemp = (float)(this.spinEditHigh.Value);
			m_cClampDeviceLocal.ClampHigh = fTemp;
			this.trackBarControlHigh.Value = TrackBarx.DatamapToTrackBar(fTemp);
			HighChange();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Each HelpRequested handler in this group shows a resource text popup next to its control
		/// at the current cursor position.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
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

		private void trackBarControlLow_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.trackBarControlLow, Resources.zFormModifierClamp_ContextHelp_LowAltitude, Cursor.Position);
		}

		private void spinEditLow_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.spinEditLow, Resources.zFormModifierClamp_ContextHelp_LowAltitude, Cursor.Position);
		}

		private void trackBarControlHigh_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.trackBarControlHigh, Resources.zFormModifierClamp_ContextHelp_HighAltitude, Cursor.Position);
		}

		private void spinEditHigh_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.spinEditHigh, Resources.zFormModifierClamp_ContextHelp_HighAltitude, Cursor.Position);
		}
		#endregion

		#region Public Methods
		#endregion

		#region Protected Methods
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
		#endregion

		#region Private Methods
		/// <summary>
		/// Overwrites the working copy with the caller's device, so any unsaved slider or spin
		/// edits are discarded.
		/// </summary>
		private void ResetForm()
		{
			m_cClampDeviceLocal.Copy(m_cClampDeviceSource);
		}

		/// <summary>
		/// Callers must set m_nDoBlockEvents first, because each assignment here raises
		/// ValueChanged. Every caller in this form does so.
		/// </summary>
		private void SetControlsToProperties()
		{
			this.trackBarControlLow.Value = TrackBarx.DatamapToTrackBar(m_cClampDeviceLocal.ClampLow);
			this.spinEditLow.Value = (decimal)m_cClampDeviceLocal.ClampLow;
			this.trackBarControlHigh.Value = TrackBarx.DatamapToTrackBar(m_cClampDeviceLocal.ClampHigh);
			this.spinEditHigh.Value = (decimal)m_cClampDeviceLocal.ClampHigh;
		}

		/// <summary>
		/// The spin edits are the source of truth, so their decimal values are copied into the
		/// local device.
		/// </summary>
		private void GetPropertiesFromControls()
		{
			m_cClampDeviceLocal.ClampLow = (float)(this.spinEditLow.Value);
			m_cClampDeviceLocal.ClampHigh = (float)(this.spinEditHigh.Value);
		}

		/// <summary>
		/// Keeps low at or below high by pushing high up. Example: high is 60 and low is moved to
		/// 70, so high becomes 70 and both editor pairs are resynced.
		/// </summary>
		private void LowChange()
		{
			if (m_cClampDeviceLocal.ClampLow > m_cClampDeviceLocal.ClampHigh)
			{
				m_cClampDeviceLocal.ClampHigh = m_cClampDeviceLocal.ClampLow;
				SetControlsToProperties();
			}
		}

		/// <summary>
		/// Keeps high at or above low by pulling low down. Example: low is 30 and high is moved to
		/// 20, so low becomes 20.
		/// </summary>
		private void HighChange()
		{
			if (m_cClampDeviceLocal.ClampHigh < m_cClampDeviceLocal.ClampLow)
			{
				m_cClampDeviceLocal.ClampLow = m_cClampDeviceLocal.ClampHigh;
				SetControlsToProperties();
			}
		}

		/// <summary>
		/// The new range label shows high minus low. Example: low 30 and high 80 show 50.
		/// </summary>
		private void DrawGraph()
		{
			this.altitudePanelGraph.NewAltitude(m_cClampDeviceLocal.ClampLow, m_cClampDeviceLocal.ClampHigh);
			this.labelControlNewRange.Text = Preferences.AccuracyDecimalPlacesFormatValue(m_cClampDeviceLocal.ClampHigh - m_cClampDeviceLocal.ClampLow);
		}

		/// <summary>
		/// Does nothing until the preview panel reports itself valid. If no run is in progress, it
		/// disables closing, shows the building text and starts the worker. If a run is in
		/// progress, it only sets the pending flag, so any number of changes during one run lead to
		/// a single extra run with the latest values.
		/// </summary>
		private void DrawPreview()
		{
			if (!this.xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
			{
                return;
			}
			if (!m_nIsBackgroundWorkerBusy)
			{
                this.simpleButtonOK.Enabled = false;
                this.simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                this.xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
				this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
			}
			else
			{
				m_nIsBackgroundWorkerRunPending = true;
			}
		}

		/// <summary>
		/// Runs on the worker thread. If the panel lock cannot be taken, the result is false and
		/// nothing is drawn. Otherwise the original datamap is copied into the modified one and the
		/// clamp is applied to that copy, so repeated runs always start from the unclamped data.
		/// The lock is released before rendering.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
			{
				if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
				{
					m_cClampDeviceLocal.Execute(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
				}
				this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                e.Result = true;
			}
			else
			{
				e.Result = false;
			}
		}

        /// <summary>
        /// The worker is started from the UI thread, so this runs on the UI thread. The 3D view is
        /// refreshed only on success, but the timing captions are updated either way. The estimate
        /// is scaled from the source and modified datamap sizes and the measured execute time. The
        /// busy flag must be cleared before the pending check, otherwise the call to DrawPreview
        /// would only set the pending flag again and no further run would start.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Result is not read if DoWork threw an exception, because it then cannot be read.
			bool bSuccess = e.Error == null && (bool)e.Result;
			if (bSuccess)
			{
				this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}
			int nExecuteTime = m_cClampDeviceLocal.ExecuteTime;
			int nEstimatedTime = DateTimex.EstimatedMilliseconds(m_cClampDeviceSource.Datamap.Size, this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteTime);
			this.xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTime);
			this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTime);
            this.simpleButtonOK.Enabled = true;
            this.simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending)
			{
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}

		/// <summary>
		/// Builds the designer layout. The ValueChanged hooks on the two track bars and two spin
		/// edits are what drive editing, and the form's Load, Shown and closing events are wired at
		/// the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.labelControlSourceLow = new LabelControl();
			this.labelControlSourceHigh = new LabelControl();
			this.labelControlLow = new LabelControl();
			this.labelControlHigh = new LabelControl();
			this.labelControlSourceRange = new LabelControl();
			this.labelControlRange = new LabelControl();
			this.labelControlNewRange = new LabelControl();
			this.toolTipMain = new ToolTip(this.components);
			this.trackBarControlHigh = new TrackBarControl();
			this.labelControlTrackbarHigh = new LabelControl();
			this.trackBarControlLow = new TrackBarControl();
			this.labelControlTrackbarLow = new LabelControl();
			this.simpleButtonCancel = new SimpleButton();
			this.simpleButtonOK = new SimpleButton();
			this.simpleButtonPaste = new SimpleButton();
			this.simpleButtonCopy = new SimpleButton();
			this.simpleButtonDefault = new SimpleButton();
			this.simpleButtonReset = new SimpleButton();
			this.spinEditLow = new SpinEdit();
			this.spinEditHigh = new SpinEdit();
			this.panelControlClamp = new PanelControl();
			this.altitudePanelGraph = new AltitudePanel();
			this.xucPreviewOpenGLMain = new xUCPreviewOpenGL();
			((ISupportInitialize)(this.trackBarControlHigh)).BeginInit();
			((ISupportInitialize)(this.trackBarControlHigh.Properties)).BeginInit();
			((ISupportInitialize)(this.trackBarControlLow)).BeginInit();
			((ISupportInitialize)(this.trackBarControlLow.Properties)).BeginInit();
			((ISupportInitialize)(this.spinEditLow.Properties)).BeginInit();
			((ISupportInitialize)(this.spinEditHigh.Properties)).BeginInit();
			((ISupportInitialize)(this.panelControlClamp)).BeginInit();
			this.panelControlClamp.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControlSourceLow
			// 
			this.labelControlSourceLow.Appearance.Options.UseTextOptions = true;
			this.labelControlSourceLow.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.labelControlSourceLow.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlSourceLow.Location = new Point(907, 468);
			this.labelControlSourceLow.Name = "labelControlSourceLow";
			this.labelControlSourceLow.Size = new Size(69, 15);
			this.labelControlSourceLow.TabIndex = 12;
			this.labelControlSourceLow.Text = "0.00000";
			// 
			// labelControlSourceHigh
			// 
			this.labelControlSourceHigh.Appearance.Options.UseTextOptions = true;
			this.labelControlSourceHigh.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.labelControlSourceHigh.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlSourceHigh.Location = new Point(907, 442);
			this.labelControlSourceHigh.Name = "labelControlSourceHigh";
			this.labelControlSourceHigh.Size = new Size(69, 15);
			this.labelControlSourceHigh.TabIndex = 9;
			this.labelControlSourceHigh.Text = "100.00000";
			// 
			// labelControlLow
			// 
			this.labelControlLow.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlLow.Location = new Point(826, 468);
			this.labelControlLow.Name = "labelControlLow";
			this.labelControlLow.Size = new Size(75, 15);
			this.labelControlLow.TabIndex = 11;
			this.labelControlLow.Text = "Low Altitude:";
			// 
			// labelControlHigh
			// 
			this.labelControlHigh.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlHigh.Location = new Point(826, 442);
			this.labelControlHigh.Margin = new Padding(15, 12, 3, 0);
			this.labelControlHigh.Name = "labelControlHigh";
			this.labelControlHigh.Size = new Size(75, 15);
			this.labelControlHigh.TabIndex = 8;
			this.labelControlHigh.Text = "High Altitude:";
			// 
			// labelControlSourceRange
			// 
			this.labelControlSourceRange.Appearance.Options.UseTextOptions = true;
			this.labelControlSourceRange.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.labelControlSourceRange.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlSourceRange.Location = new Point(907, 495);
			this.labelControlSourceRange.Name = "labelControlSourceRange";
			this.labelControlSourceRange.Size = new Size(69, 15);
			this.labelControlSourceRange.TabIndex = 15;
			this.labelControlSourceRange.Text = "100.00000";
			// 
			// labelControlRange
			// 
			this.labelControlRange.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlRange.Location = new Point(826, 495);
			this.labelControlRange.Margin = new Padding(3, 12, 3, 0);
			this.labelControlRange.Name = "labelControlRange";
			this.labelControlRange.Size = new Size(75, 15);
			this.labelControlRange.TabIndex = 14;
			this.labelControlRange.Text = "Range:";
			// 
			// labelControlNewRange
			// 
			this.labelControlNewRange.Appearance.Options.UseTextOptions = true;
			this.labelControlNewRange.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.labelControlNewRange.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlNewRange.Location = new Point(982, 492);
			this.labelControlNewRange.Name = "labelControlNewRange";
			this.labelControlNewRange.Size = new Size(90, 20);
			this.labelControlNewRange.TabIndex = 16;
			this.labelControlNewRange.Text = "100.00000";
			// 
			// trackBarControlHigh
			// 
			this.trackBarControlHigh.EditValue = null;
			this.trackBarControlHigh.Location = new Point(85, 5);
			this.trackBarControlHigh.Margin = new Padding(6, 3, 9, 3);
			this.trackBarControlHigh.Name = "trackBarControlHigh";
			this.trackBarControlHigh.Properties.AutoSize = false;
			this.trackBarControlHigh.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHigh.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.trackBarControlHigh.Properties.Orientation = Orientation.Vertical;
			this.trackBarControlHigh.Properties.TickStyle = TickStyle.TopLeft;
			this.trackBarControlHigh.Size = new Size(35, 377);
			this.trackBarControlHigh.TabIndex = 1;
			this.trackBarControlHigh.ValueChanged += new EventHandler(this.trackBarControlHigh_ValueChanged);
			this.trackBarControlHigh.HelpRequested += new HelpEventHandler(this.trackBarControlHigh_HelpRequested);
			// 
			// labelControlTrackbarHigh
			// 
			this.labelControlTrackbarHigh.Appearance.Options.UseTextOptions = true;
			this.labelControlTrackbarHigh.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.labelControlTrackbarHigh.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlTrackbarHigh.Location = new Point(85, 385);
			this.labelControlTrackbarHigh.Margin = new Padding(0);
			this.labelControlTrackbarHigh.Name = "labelControlTrackbarHigh";
			this.labelControlTrackbarHigh.Size = new Size(35, 15);
			this.labelControlTrackbarHigh.TabIndex = 1;
			this.labelControlTrackbarHigh.Text = "High";
			// 
			// trackBarControlLow
			// 
			this.trackBarControlLow.EditValue = null;
			this.trackBarControlLow.Location = new Point(11, 5);
			this.trackBarControlLow.Margin = new Padding(9, 3, 6, 3);
			this.trackBarControlLow.Name = "trackBarControlLow";
			this.trackBarControlLow.Properties.AutoSize = false;
			this.trackBarControlLow.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlLow.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.trackBarControlLow.Properties.Orientation = Orientation.Vertical;
			this.trackBarControlLow.Size = new Size(35, 377);
			this.trackBarControlLow.TabIndex = 0;
			this.trackBarControlLow.ValueChanged += new EventHandler(this.trackBarControlLow_ValueChanged);
			this.trackBarControlLow.HelpRequested += new HelpEventHandler(this.trackBarControlLow_HelpRequested);
			// 
			// labelControlTrackbarLow
			// 
			this.labelControlTrackbarLow.Appearance.Options.UseTextOptions = true;
			this.labelControlTrackbarLow.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.labelControlTrackbarLow.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlTrackbarLow.Location = new Point(11, 385);
			this.labelControlTrackbarLow.Margin = new Padding(0);
			this.labelControlTrackbarLow.Name = "labelControlTrackbarLow";
			this.labelControlTrackbarLow.Size = new Size(35, 15);
			this.labelControlTrackbarLow.TabIndex = 0;
			this.labelControlTrackbarLow.Text = "Low";
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new Point(1285, 47);
			this.simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new Point(1285, 18);
			this.simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
			// 
			// simpleButtonPaste
			// 
			this.simpleButtonPaste.Location = new Point(1285, 132);
			this.simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
			this.simpleButtonPaste.Name = "simpleButtonPaste";
			this.simpleButtonPaste.Size = new Size(75, 23);
			this.simpleButtonPaste.TabIndex = 3;
			this.simpleButtonPaste.Text = "Paste";
			this.simpleButtonPaste.Click += new EventHandler(this.simpleButtonPaste_Click);
			this.simpleButtonPaste.HelpRequested += new HelpEventHandler(this.simpleButtonPaste_HelpRequested);
			// 
			// simpleButtonCopy
			// 
			this.simpleButtonCopy.Location = new Point(1285, 103);
			this.simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new Size(75, 23);
			this.simpleButtonCopy.TabIndex = 2;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new EventHandler(this.simpleButtonCopy_Click);
			this.simpleButtonCopy.HelpRequested += new HelpEventHandler(this.simpleButtonCopy_HelpRequested);
			// 
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new Point(1285, 202);
			this.simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
			this.simpleButtonDefault.Name = "simpleButtonDefault";
			this.simpleButtonDefault.Size = new Size(75, 23);
			this.simpleButtonDefault.TabIndex = 5;
			this.simpleButtonDefault.Text = "Default";
			this.simpleButtonDefault.Click += new EventHandler(this.simpleButtonDefault_Click);
			this.simpleButtonDefault.HelpRequested += new HelpEventHandler(this.simpleButtonDefault_HelpRequested);
			// 
			// simpleButtonReset
			// 
			this.simpleButtonReset.Location = new Point(1285, 173);
			this.simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
			this.simpleButtonReset.Name = "simpleButtonReset";
			this.simpleButtonReset.Size = new Size(75, 23);
			this.simpleButtonReset.TabIndex = 4;
			this.simpleButtonReset.Text = "Reset";
			this.simpleButtonReset.Click += new EventHandler(this.simpleButtonReset_Click);
			this.simpleButtonReset.HelpRequested += new HelpEventHandler(this.simpleButtonReset_HelpRequested);
			// 
			// spinEditLow
			// 
			this.spinEditLow.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditLow.Location = new Point(982, 466);
			this.spinEditLow.Name = "spinEditLow";
			this.spinEditLow.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.spinEditLow.Size = new Size(90, 20);
			this.spinEditLow.TabIndex = 13;
			this.spinEditLow.ValueChanged += new EventHandler(this.spinEditLow_ValueChanged);
			this.spinEditLow.HelpRequested += new HelpEventHandler(this.spinEditLow_HelpRequested);
			// 
			// spinEditHigh
			// 
			this.spinEditHigh.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditHigh.Location = new Point(982, 440);
			this.spinEditHigh.Name = "spinEditHigh";
			this.spinEditHigh.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.spinEditHigh.Size = new Size(90, 20);
			this.spinEditHigh.TabIndex = 10;
			this.spinEditHigh.ValueChanged += new EventHandler(this.spinEditHigh_ValueChanged);
			this.spinEditHigh.HelpRequested += new HelpEventHandler(this.spinEditHigh_HelpRequested);
			// 
			// panelControlClamp
			// 
			this.panelControlClamp.Controls.Add(this.trackBarControlHigh);
			this.panelControlClamp.Controls.Add(this.trackBarControlLow);
			this.panelControlClamp.Controls.Add(this.labelControlTrackbarHigh);
			this.panelControlClamp.Controls.Add(this.altitudePanelGraph);
			this.panelControlClamp.Controls.Add(this.labelControlTrackbarLow);
			this.panelControlClamp.Location = new Point(826, 18);
			this.panelControlClamp.Margin = new Padding(15, 9, 3, 3);
			this.panelControlClamp.Name = "panelControlClamp";
			this.panelControlClamp.Size = new Size(131, 410);
			this.panelControlClamp.TabIndex = 17;
			// 
			// altitudePanelGraph
			// 
			this.altitudePanelGraph.Location = new Point(55, 15);
			this.altitudePanelGraph.Margin = new Padding(3, 13, 3, 3);
			this.altitudePanelGraph.Name = "altitudePanelGraph";
			this.altitudePanelGraph.Size = new Size(21, 359);
			this.altitudePanelGraph.TabIndex = 2;
			// 
			// xucPreviewOpenGLMain
			// 
			this.xucPreviewOpenGLMain.Location = new Point(12, 12);
			this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			this.xucPreviewOpenGLMain.Size = new Size(796, 846);
			this.xucPreviewOpenGLMain.TabIndex = 6;
			// 
			// xformModifierClamp
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1378, 868);
			this.Controls.Add(this.panelControlClamp);
			this.Controls.Add(this.spinEditLow);
			this.Controls.Add(this.spinEditHigh);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Controls.Add(this.labelControlNewRange);
			this.Controls.Add(this.labelControlSourceRange);
			this.Controls.Add(this.labelControlRange);
			this.Controls.Add(this.labelControlSourceLow);
			this.Controls.Add(this.labelControlSourceHigh);
			this.Controls.Add(this.labelControlLow);
			this.Controls.Add(this.labelControlHigh);
			this.Name = "xformModifierClamp";
			this.Text = "Clamp";
			this.FormClosing += new FormClosingEventHandler(this.xformModifierClamp_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.xformModifierClamp_FormClosed);
			this.Load += new EventHandler(this.xformModifierClamp_Load);
			this.Shown += new EventHandler(this.xformModifierClamp_Shown);
			((ISupportInitialize)(this.trackBarControlHigh.Properties)).EndInit();
			((ISupportInitialize)(this.trackBarControlHigh)).EndInit();
			((ISupportInitialize)(this.trackBarControlLow.Properties)).EndInit();
			((ISupportInitialize)(this.trackBarControlLow)).EndInit();
			((ISupportInitialize)(this.spinEditLow.Properties)).EndInit();
			((ISupportInitialize)(this.spinEditHigh.Properties)).EndInit();
			((ISupportInitialize)(this.panelControlClamp)).EndInit();
			this.panelControlClamp.ResumeLayout(false);
			this.panelControlClamp.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Fields
		/// <summary>
		/// The caller's device. It is read by Load, Reset and the time estimate, and written only
		/// by OK.
		/// </summary>
		private ClampDevice m_cClampDeviceSource;
		/// <summary>
		/// The working copy that the editors change and that the preview worker executes against
		/// the modified datamap.
		/// </summary>
		private ClampDevice m_cClampDeviceLocal = new ClampDevice();
		/// <summary>
		/// Re-entry guard for the value-changed handlers. It is set around every block of code that
		/// assigns editor values.
		/// </summary>
		private bool m_nDoBlockEvents;
		private xUCViewportControl m_cViewportControl;
		/// <summary>
		/// Created with the form and disposed in FormClosed. Progress reports and cancellation are
		/// turned off for it.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// The busy flag and the pending flag below serialize preview runs between DrawPreview and
		/// the completion handler.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;
		private volatile bool m_nIsBackgroundWorkerRunPending;

		private IContainer components;
		private LabelControl labelControlSourceLow;
		private LabelControl labelControlSourceHigh;
		private LabelControl labelControlLow;
		private LabelControl labelControlHigh;
		private LabelControl labelControlSourceRange;
		private LabelControl labelControlRange;
		private LabelControl labelControlNewRange;
		private AltitudePanel altitudePanelGraph;
		private LabelControl labelControlTrackbarLow;
		private LabelControl labelControlTrackbarHigh;
		private xUCPreviewOpenGL xucPreviewOpenGLMain;
		private ToolTip toolTipMain;
		private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonOK;
		private SimpleButton simpleButtonPaste;
		private SimpleButton simpleButtonCopy;
		private SimpleButton simpleButtonDefault;
		private SimpleButton simpleButtonReset;
		private SpinEdit spinEditLow;
		private SpinEdit spinEditHigh;
		private TrackBarControl trackBarControlLow;
		private TrackBarControl trackBarControlHigh;
		private PanelControl panelControlClamp;
		#endregion
	}
	#endregion
}
