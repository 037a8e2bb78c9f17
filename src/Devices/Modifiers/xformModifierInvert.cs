/*
 * A modal dialog that edits the settings of an invert device on a private working copy, shows a
 * before-and-after preview of the device's datamap, and writes the working copy back to the
 * caller's device only when OK is pressed. The caller sets dlgInvertDevice before showing the
 * form. Load checks that device, fills the statistics labels, prepares the preview panel and loads
 * the working copy into the controls. Each control handler updates the working copy and calls
 * DrawPreview. DrawPreview runs one background build at a time and queues at most one more, which
 * the completion handler starts. A shared event-blocking flag keeps handlers from reacting while
 * the code itself sets control values.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static QUAMERA.HMES.Constants;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using static QUAMERA.HMES.Modifier.Invert;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
	/// <summary>
	/// Every edit lands in m_cInvertDeviceLocal; m_cInvertDeviceSource changes only in
	/// simpleButtonOK_Click, so Cancel or closing the window leaves the caller's device as it was.
	/// </summary>
	internal class xformModifierInvert : XtraForm
	{
		//==[ private class member variables ]================================================================================================================
		private InvertDevice m_cInvertDeviceLocal = new InvertDevice();
		/// <summary>
		/// Device supplied by the caller; if it is null, or has no colorset or an empty datamap,
		/// Load closes the dialog at once.
		/// </summary>
		private InvertDevice m_cInvertDeviceSource;
		/// <summary>
		/// Runs one preview build at a time on a pool thread; it is disposed in FormClosed, not in
		/// Dispose.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// True while code, not the user, changes controls or the working copy; every
		/// CheckedChanged and ValueChanged handler returns at once when it is set, so programmatic
		/// updates neither write back into the working copy nor start extra previews.
		/// </summary>
		private Boolean m_nDoBlockEvents = false;
		private xUCViewportControl m_cViewportControl;
		/// <summary>
		/// True from just before RunWorkerAsync until the completion handler finishes; it decides
		/// whether DrawPreview starts a build or only queues one, and it stops the form from
		/// closing mid-build.
		/// </summary>
		private volatile Boolean m_nIsBackgroundWorkerBusy = false;
		/// <summary>
		/// Set when a preview is requested during a build and cleared in the completion handler, so
		/// any number of changes made during one build collapse into a single follow-up build.
		/// </summary>
		private volatile Boolean m_nIsBackgroundWorkerRunPending = false;
		private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
		private DevExpress.XtraEditors.CheckEdit checkEditDataCenter;
		private DevExpress.XtraEditors.CheckEdit checkEditFullCenter;
		private DevExpress.XtraEditors.GroupControl groupControlInvert;
		private DevExpress.XtraEditors.GroupControl groupControlStatistics;
		private DevExpress.XtraEditors.CheckEdit checkEditCustom;
		private DevExpress.XtraEditors.SpinEdit spinEditCustom;
		private DevExpress.XtraEditors.LabelControl labelControlFullCenterValue;
		private DevExpress.XtraEditors.LabelControl labelControlDataCenterValue;
		private DevExpress.XtraEditors.LabelControl labelControlAltitudeRangeValue;
		private DevExpress.XtraEditors.LabelControl labelControlAltitudeLowValue;
		private DevExpress.XtraEditors.LabelControl labelControlAltitudeHighValue;
		private DevExpress.XtraEditors.LabelControl labelControlAltitudeRange;
		private DevExpress.XtraEditors.LabelControl labelControlAltitudeLow;
		private DevExpress.XtraEditors.LabelControl labelControlAltitudeHigh;
		private DevExpress.XtraEditors.LabelControl labelControlRangeTo;
		private DevExpress.XtraEditors.LabelControl labelControlRangeFrom;
		private DevExpress.XtraEditors.LabelControl labelControlCustomValue;
		private DevExpress.XtraEditors.SpinEdit spinEditRangeTo;
		private DevExpress.XtraEditors.SpinEdit spinEditRangeFrom;
		private DevExpress.XtraEditors.CheckEdit checkEditRange;
		/// <summary>
		/// Designer component container, released in Dispose.
		/// </summary>
		private IContainer components = null;
		//==[ constructor ]===================================================================================================================================
		public xformModifierInvert()
		{
			// Controls must exist before InitializeFormContent configures them, so the two calls
			// cannot swap.
			InitializeComponent();
			InitializeFormContent();
		}
		//==[ private ]=======================================================================================================================================
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			// Handlers are already wired by InitializeComponent, so events stay blocked while the
			// controls are configured below.
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			//------------------------------------------------------------------------------------------------------------------
			CheckEditx.SetToRadioStyle(checkEditDataCenter);
			CheckEditx.SetRadioGroup(checkEditDataCenter, 0);
			CheckEditx.SetToRadioStyle(checkEditFullCenter);
			CheckEditx.SetRadioGroup(checkEditFullCenter, 0);
			CheckEditx.SetToRadioStyle(checkEditCustom);
			CheckEditx.SetRadioGroup(checkEditCustom, 0);
			// The custom value and both range limits are edited within 0 to 100.
			SpinEditx.MinimumMaximum(spinEditCustom, 0M, 100M);
			SpinEditx.FiringModeDelay(spinEditCustom);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditCustom);
			//------------------------------------------------------------------------------------------------------------------
			CheckEditx.SetToRadioStyle(checkEditRange);
			CheckEditx.SetRadioGroup(checkEditRange, 0);
			SpinEditx.MinimumMaximum(spinEditRangeFrom, 0M, 100M);
			SpinEditx.FiringModeDelay(spinEditRangeFrom);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditRangeFrom);
			SpinEditx.MinimumMaximum(spinEditRangeTo, 0M, 100M);
			SpinEditx.FiringModeDelay(spinEditRangeTo);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditRangeTo);
			//------------------------------------------------------------------------------------------------------------------
			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			//------------------------------------------------------------------------------------------------------------------
			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			m_backgroundWorker.WorkerReportsProgress = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Write-only; it must be set before the form loads, or Load finds null and closes the
		/// dialog.
		/// </summary>
		public InvertDevice dlgInvertDevice
		{
			set
			{
				m_cInvertDeviceSource = value;
			}
		}
		/// <summary>
		/// Write-only; it stores the viewport control passed in by the caller.
		/// </summary>
		public xUCViewportControl dlgEditorViewportControl
		{
			set
			{
				m_cViewportControl = value;
			}
		}
		//------------------------------------------------------------------------------------------------------------------
		private void xformModifierInvert_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			// Blocking events here lets ResetForm and SetControlsToProperties check boxes and set
			// spin values without running the change handlers.
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			if (m_cInvertDeviceSource == null)
			{
				// Each of the three guards closes the dialog before anything else is touched, so
				// the rest of Load can rely on a non-null device, colorset and datamap.
				Close();
				return;
			}
			if (m_cInvertDeviceSource.Colorset == null)
			{
				Close();
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cInvertDeviceSource.Datamap))
			{
				Close();
				return;
			}
			//------------------------------------------------------------------------------------------------------------------
			labelControlDataCenterValue.Text = Preferences.AccuracyDecimalPlacesFormatValue(m_cInvertDeviceSource.Datamap.Middle);
			labelControlAltitudeHighValue.Text = Preferences.AccuracyDecimalPlacesFormatValue(m_cInvertDeviceSource.Datamap.High);
			labelControlAltitudeLowValue.Text = Preferences.AccuracyDecimalPlacesFormatValue(m_cInvertDeviceSource.Datamap.Low);
			labelControlAltitudeRangeValue.Text = Preferences.AccuracyDecimalPlacesFormatValue(m_cInvertDeviceSource.Datamap.Range);
			//------------------------------------------------------------------------------------------------------------------
			xucPreviewOpenGLMain.Initialize(m_cInvertDeviceSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(false);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cInvertDeviceSource.SIMDCount, m_cInvertDeviceSource.ThreadCount);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Front, m_cInvertDeviceSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cInvertDeviceSource.Colorset.Name, m_cInvertDeviceSource.Colorset.IsAutoRange);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified();
			//------------------------------------------------------------------------------------------------------------------
			ResetForm();
			SetControlsToProperties();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void xformModifierInvert_Shown(object sender, EventArgs e)
		{
			// Starts the first build with the loaded settings; later builds come from the control
			// handlers.
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
			//------------------------------------------------------------------------------------------------------------------
			Cursor.Current = Cursors.Default;
		}
		private void xformModifierInvert_FormClosing(object sender, FormClosingEventArgs e)
		{
			// OK, Cancel and the close button are disabled during a build, but this check also
			// refuses any other close request while a build is running.
			if (m_nIsBackgroundWorkerBusy == true)
			{
				e.Cancel = true;
			}
		}
		private void xformModifierInvert_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_backgroundWorker != null)
			{
				// The worker is released here because Dispose releases only the designer
				// container.
				m_backgroundWorker.Dispose();
			}
		}
		//==[ etc. ]==========================================================================================================================================
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// Events stay blocked because the form closes at once; Copy reads from its argument
			// into the source device, the reverse of ResetForm.
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			m_cInvertDeviceSource.Copy(m_cInvertDeviceLocal);
			//------------------------------------------------------------------------------------------------------------------
			DialogResult = DialogResult.OK;
			Close();
		}
		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			m_cInvertDeviceLocal.ToClipboard();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			m_cInvertDeviceLocal.FromClipboard();
			SetControlsToProperties();
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			ResetForm();
			SetControlsToProperties();
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			m_cInvertDeviceLocal.Default();
			SetControlsToProperties();
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void checkEditDataCenter_CheckedChanged(object sender, EventArgs e)
		{
			// The mode handlers set the type only when their box becomes checked; the box that
			// loses its check also fires and, with Checked false, only requests a preview, which
			// during a build just sets the pending flag.
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			if (checkEditDataCenter.Checked == true)
			{
				m_cInvertDeviceLocal.InvertType = EInvertType.DataCenter;
			}
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void checkEditFullCenter_CheckedChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			if (checkEditFullCenter.Checked == true)
			{
				m_cInvertDeviceLocal.InvertType = EInvertType.FullCenter;
			}
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void checkEditCustom_CheckedChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			if (checkEditCustom.Checked == true)
			{
				// The spin value is copied again here so the custom value always matches the spin
				// edit once Custom is selected.
				m_cInvertDeviceLocal.InvertType = EInvertType.Custom;
				m_cInvertDeviceLocal.InvertCustomValue = (float)spinEditCustom.Value;
			}
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void spinEditCustom_ValueChanged(object sender, EventArgs e)
		{
			// The custom value is stored and a preview requested even when another mode is
			// selected.
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			m_cInvertDeviceLocal.InvertCustomValue = (float)spinEditCustom.Value;
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void checkEditRange_CheckedChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			if (checkEditRange.Checked == true)
			{
				// Both limits are copied from the spin edits so the working copy matches what the
				// user sees when Range is selected.
				m_cInvertDeviceLocal.InvertType = EInvertType.Range;
				m_cInvertDeviceLocal.InvertRangeFrom = (float)spinEditRangeFrom.Value;
				m_cInvertDeviceLocal.InvertRangeTo = (float)spinEditRangeTo.Value;
			}
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void spinEditRangeFrom_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			float lFrom = (float)spinEditRangeFrom.Value;
			float lTo = (float)spinEditRangeTo.Value;
			if (lFrom > lTo)
			{
				lFrom = lTo;
			}
			spinEditRangeFrom.Value = (Decimal)lFrom;
			m_cInvertDeviceLocal.InvertRangeFrom = (float)spinEditRangeFrom.Value;
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		private void spinEditRangeTo_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = true;
			//------------------------------------------------------------------------------------------------------------------
			float lFrom = (float)spinEditRangeFrom.Value;
			float lTo = (float)spinEditRangeTo.Value;
			if (lTo < lFrom)
			{
				lTo = lFrom;
			}
			spinEditRangeTo.Value = (Decimal)lTo;
			m_cInvertDeviceLocal.InvertRangeTo = (float)spinEditRangeTo.Value;
			//------------------------------------------------------------------------------------------------------------------
			DrawPreview();
			//------------------------------------------------------------------------------------------------------------------
			m_nDoBlockEvents = false;
		}
		//------------------------------------------------------------------------------------------------------------------
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each help handler shows the control's help text from the resources as a popup at the
			// mouse position.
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
		private void checkEditDataCenter_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditDataCenter, Resources.zFormModifierInvert_ContextHelp_DataCenter, Cursor.Position);
		}
		private void checkEditFullCenter_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditFullCenter, Resources.zFormModifierInvert_ContextHelp_FullCenter, Cursor.Position);
		}
		private void checkEditCustom_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditCustom, Resources.zFormModifierInvert_ContextHelp_Custom, Cursor.Position);
		}
		private void spinEditCustom_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditCustom, Resources.zFormModifierInvert_ContextHelp_CustomValue, Cursor.Position);
		}
		private void checkEditRange_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditRange, Resources.zFormModifierInvert_ContextHelp_Range, Cursor.Position);
		}
		private void spinEditRangeFrom_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditRangeFrom, Resources.zFormModifierInvert_ContextHelp_RangeFrom, Cursor.Position);
		}
		private void spinEditRangeTo_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditRangeTo, Resources.zFormModifierInvert_ContextHelp_RangeTo, Cursor.Position);
		}
		//==[ private ]=======================================================================================================================================
		private void ResetForm()
		{
			// Copies from the source into the working copy; Load has already checked that the
			// source is not null.
			m_cInvertDeviceLocal.Copy(m_cInvertDeviceSource);
		}
		private void SetControlsToProperties()
		{
			// Checking a radio box here relies on events being blocked by every caller; otherwise
			// the mode handlers would write back and start a preview. An unknown type checks Data
			// center but leaves InvertType unchanged.
			switch (m_cInvertDeviceLocal.InvertType)
			{
				case EInvertType.DataCenter:
					checkEditDataCenter.Checked = true;
					break;
				case EInvertType.FullCenter:
					checkEditFullCenter.Checked = true;
					break;
				case EInvertType.Custom:
					checkEditCustom.Checked = true;
					break;
				case EInvertType.Range:
					checkEditRange.Checked = true;
					break;
				default:
					checkEditDataCenter.Checked = true;
					break;
			}
			// Spin values are written after the mode so all three always show the working copy's
			// numbers, whatever mode is selected.
			spinEditCustom.Value = (Decimal)m_cInvertDeviceLocal.InvertCustomValue;
			spinEditRangeFrom.Value = (Decimal)m_cInvertDeviceLocal.InvertRangeFrom;
			spinEditRangeTo.Value = (Decimal)m_cInvertDeviceLocal.InvertRangeTo;
		}
		//------------------------------------------------------------------------------------------------------------------
		private void DrawPreview()
		{
			// Until the preview panel is valid, requests are dropped and no build is queued.
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
			{
				return;
			}
			//------------------------------------------------------------------------------------------------------------------
			if (m_nIsBackgroundWorkerBusy == false)
			{
				// While a build runs, OK, Cancel and the window close button are disabled so the
				// dialog cannot commit or close mid-build. The busy flag is set before
				// RunWorkerAsync so the next request is queued instead of starting a second run.
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				FormCloseButton.Enable(this, false);
				xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
				xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
			}
			else
			{
				// Only one request is remembered; the completion handler turns it into a fresh
				// build with the settings current at that moment.
				m_nIsBackgroundWorkerRunPending = true;
			}
		}
		//------------------------------------------------------------------------------------------------------------------
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a pool thread. The panel lock guards its datamaps; if the lock is not taken,
			// nothing is rendered and the result is false.
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == true)
			{
				// The modified datamap is refilled from the original before every run, so each
				// build inverts the original data rather than the previous result.
				if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified() == true)
				{
					m_cInvertDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
				}
				// The lock is released before rendering, and the result is true even if the copy
				// failed.
				xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
				xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
				e.Result = true;
			}
			else
			{
				e.Result = false;
			}
		}
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// e.Result is read only when Error is null, because reading the result of a failed run
			// throws; the preview is refreshed only after a successful build.
			if (e.Error == null && (Boolean)e.Result == true)
			{
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}
			// Timing is shown even after a failed build, using the device's last measured execute
			// time; the estimate comes from the device datamap size, the preview datamap size and
			// that time.
			int lTimeMs = m_cInvertDeviceLocal.ExecuteTime;
			int lTimeEstimate = DateTimex.EstimatedMilliseconds(m_cInvertDeviceLocal.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, lTimeMs);
			xucPreviewOpenGLMain.SetTimeToBuild(lTimeMs);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(lTimeEstimate);
			//------------------------------------------------------------------------------------------------------------------
			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			FormCloseButton.Enable(this, true);
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending == true)
			{
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}
		/// <summary>
		/// Releases the designer components; the background worker is disposed in FormClosed
		/// instead.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			//------------------------------------------------------------------------------------------------------------------
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Returns false, turning off the advanced title bar painting that XtraForm offers.
		/// </summary>
		protected override bool SupportAdvancedTitlePainting
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Designer layout: creates and places all controls and wires every Click, CheckedChanged,
		/// ValueChanged, HelpRequested and form lifecycle handler. BeginInit/EndInit and
		/// SuspendLayout/ResumeLayout group the property setup.
		/// </summary>
		private void InitializeComponent()
		{
			xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			checkEditDataCenter = new DevExpress.XtraEditors.CheckEdit();
			checkEditFullCenter = new DevExpress.XtraEditors.CheckEdit();
			groupControlInvert = new DevExpress.XtraEditors.GroupControl();
			labelControlRangeTo = new DevExpress.XtraEditors.LabelControl();
			labelControlRangeFrom = new DevExpress.XtraEditors.LabelControl();
			labelControlCustomValue = new DevExpress.XtraEditors.LabelControl();
			spinEditRangeTo = new DevExpress.XtraEditors.SpinEdit();
			spinEditRangeFrom = new DevExpress.XtraEditors.SpinEdit();
			checkEditRange = new DevExpress.XtraEditors.CheckEdit();
			labelControlFullCenterValue = new DevExpress.XtraEditors.LabelControl();
			labelControlDataCenterValue = new DevExpress.XtraEditors.LabelControl();
			spinEditCustom = new DevExpress.XtraEditors.SpinEdit();
			checkEditCustom = new DevExpress.XtraEditors.CheckEdit();
			groupControlStatistics = new DevExpress.XtraEditors.GroupControl();
			labelControlAltitudeRangeValue = new DevExpress.XtraEditors.LabelControl();
			labelControlAltitudeLowValue = new DevExpress.XtraEditors.LabelControl();
			labelControlAltitudeHighValue = new DevExpress.XtraEditors.LabelControl();
			labelControlAltitudeRange = new DevExpress.XtraEditors.LabelControl();
			labelControlAltitudeLow = new DevExpress.XtraEditors.LabelControl();
			labelControlAltitudeHigh = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(checkEditDataCenter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(checkEditFullCenter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(groupControlInvert)).BeginInit();
			groupControlInvert.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(spinEditRangeTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(spinEditRangeFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(checkEditRange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(spinEditCustom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(checkEditCustom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(groupControlStatistics)).BeginInit();
			groupControlStatistics.SuspendLayout();
			SuspendLayout();
			//
			// xucPreviewOpenGLMain
			//
			xucPreviewOpenGLMain.Location = new Point(12, 12);
			xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			xucPreviewOpenGLMain.Size = new Size(795, 845);
			xucPreviewOpenGLMain.TabIndex = 6;
			//
			// simpleButtonCancel
			//
			simpleButtonCancel.Location = new Point(1285, 47);
			simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
			//
			// simpleButtonOK
			//
			simpleButtonOK.Location = new Point(1285, 18);
			simpleButtonOK.Margin = new Padding(15, 9, 9, 3);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
			simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
			//
			// simpleButtonDefault
			//
			simpleButtonDefault.Location = new Point(1285, 202);
			simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
			simpleButtonDefault.Name = "simpleButtonDefault";
			simpleButtonDefault.Size = new Size(75, 23);
			simpleButtonDefault.TabIndex = 5;
			simpleButtonDefault.Text = "Default";
			simpleButtonDefault.Click += new EventHandler(simpleButtonDefault_Click);
			simpleButtonDefault.HelpRequested += new HelpEventHandler(simpleButtonDefault_HelpRequested);
			//
			// simpleButtonReset
			//
			simpleButtonReset.Location = new Point(1285, 173);
			simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
			simpleButtonReset.Name = "simpleButtonReset";
			simpleButtonReset.Size = new Size(75, 23);
			simpleButtonReset.TabIndex = 4;
			simpleButtonReset.Text = "Reset";
			simpleButtonReset.Click += new EventHandler(simpleButtonReset_Click);
			simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);
			//
			// simpleButtonPaste
			//
			simpleButtonPaste.Location = new Point(1285, 132);
			simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
			simpleButtonPaste.Name = "simpleButtonPaste";
			simpleButtonPaste.Size = new Size(75, 23);
			simpleButtonPaste.TabIndex = 3;
			simpleButtonPaste.Text = "Paste";
			simpleButtonPaste.Click += new EventHandler(simpleButtonPaste_Click);
			simpleButtonPaste.HelpRequested += new HelpEventHandler(simpleButtonPaste_HelpRequested);
			//
			// simpleButtonCopy
			//
			simpleButtonCopy.Location = new Point(1285, 103);
			simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
			simpleButtonCopy.Name = "simpleButtonCopy";
			simpleButtonCopy.Size = new Size(75, 23);
			simpleButtonCopy.TabIndex = 2;
			simpleButtonCopy.Text = "Copy";
			simpleButtonCopy.Click += new EventHandler(simpleButtonCopy_Click);
			simpleButtonCopy.HelpRequested += new HelpEventHandler(simpleButtonCopy_HelpRequested);
			//
			// checkEditDataCenter
			//
			checkEditDataCenter.Location = new Point(11, 31);
			checkEditDataCenter.Margin = new Padding(9, 9, 3, 3);
			checkEditDataCenter.Name = "checkEditDataCenter";
			checkEditDataCenter.Properties.Caption = "Data center";
			checkEditDataCenter.Size = new Size(120, 20);
			checkEditDataCenter.TabIndex = 0;
			checkEditDataCenter.CheckedChanged += new EventHandler(checkEditDataCenter_CheckedChanged);
			checkEditDataCenter.HelpRequested += new HelpEventHandler(checkEditDataCenter_HelpRequested);
			//
			// checkEditFullCenter
			//
			checkEditFullCenter.Location = new Point(11, 56);
			checkEditFullCenter.Name = "checkEditFullCenter";
			checkEditFullCenter.Properties.Caption = "Full center";
			checkEditFullCenter.Size = new Size(120, 20);
			checkEditFullCenter.TabIndex = 2;
			checkEditFullCenter.CheckedChanged += new EventHandler(checkEditFullCenter_CheckedChanged);
			checkEditFullCenter.HelpRequested += new HelpEventHandler(checkEditFullCenter_HelpRequested);
			//
			// groupControlInvert
			//
			groupControlInvert.Controls.Add(labelControlRangeTo);
			groupControlInvert.Controls.Add(labelControlRangeFrom);
			groupControlInvert.Controls.Add(labelControlCustomValue);
			groupControlInvert.Controls.Add(spinEditRangeTo);
			groupControlInvert.Controls.Add(spinEditRangeFrom);
			groupControlInvert.Controls.Add(checkEditRange);
			groupControlInvert.Controls.Add(labelControlFullCenterValue);
			groupControlInvert.Controls.Add(labelControlDataCenterValue);
			groupControlInvert.Controls.Add(spinEditCustom);
			groupControlInvert.Controls.Add(checkEditCustom);
			groupControlInvert.Controls.Add(checkEditDataCenter);
			groupControlInvert.Controls.Add(checkEditFullCenter);
			groupControlInvert.Location = new Point(820, 18);
			groupControlInvert.Margin = new Padding(9, 9, 3, 3);
			groupControlInvert.Name = "groupControlInvert";
			groupControlInvert.Size = new Size(305, 215);
			groupControlInvert.TabIndex = 7;
			groupControlInvert.Text = "Invert";
			//
			// labelControlRangeTo
			//
			labelControlRangeTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlRangeTo.Location = new Point(11, 185);
			labelControlRangeTo.Name = "labelControlRangeTo";
			labelControlRangeTo.Size = new Size(35, 15);
			labelControlRangeTo.TabIndex = 10;
			labelControlRangeTo.Text = "To:";
			//
			// labelControlRangeFrom
			//
			labelControlRangeFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlRangeFrom.Location = new Point(11, 159);
			labelControlRangeFrom.Name = "labelControlRangeFrom";
			labelControlRangeFrom.Size = new Size(35, 15);
			labelControlRangeFrom.TabIndex = 8;
			labelControlRangeFrom.Text = "From:";
			//
			// labelControlCustomValue
			//
			labelControlCustomValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlCustomValue.Location = new Point(11, 108);
			labelControlCustomValue.Name = "labelControlCustomValue";
			labelControlCustomValue.Size = new Size(35, 15);
			labelControlCustomValue.TabIndex = 5;
			labelControlCustomValue.Text = "Value:";
			//
			// spinEditRangeTo
			//
			spinEditRangeTo.EditValue = new decimal(new int[] {0, 0, 0, 0});
			spinEditRangeTo.Location = new Point(52, 183);
			spinEditRangeTo.Name = "spinEditRangeTo";
			spinEditRangeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			spinEditRangeTo.Size = new Size(100, 20);
			spinEditRangeTo.TabIndex = 11;
			spinEditRangeTo.ValueChanged += new EventHandler(spinEditRangeTo_ValueChanged);
			spinEditRangeTo.HelpRequested += new HelpEventHandler(spinEditRangeTo_HelpRequested);
			//
			// spinEditRangeFrom
			//
			spinEditRangeFrom.EditValue = new decimal(new int[] {0, 0, 0, 0});
			spinEditRangeFrom.Location = new Point(52, 157);
			spinEditRangeFrom.Name = "spinEditRangeFrom";
			spinEditRangeFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			spinEditRangeFrom.Size = new Size(100, 20);
			spinEditRangeFrom.TabIndex = 9;
			spinEditRangeFrom.ValueChanged += new EventHandler(spinEditRangeFrom_ValueChanged);
			spinEditRangeFrom.HelpRequested += new HelpEventHandler(spinEditRangeFrom_HelpRequested);
			//
			// checkEditRange
			//
			checkEditRange.Location = new Point(11, 132);
			checkEditRange.Name = "checkEditRange";
			checkEditRange.Properties.Caption = "Range:";
			checkEditRange.Size = new Size(120, 20);
			checkEditRange.TabIndex = 7;
			checkEditRange.CheckedChanged += new EventHandler(checkEditRange_CheckedChanged);
			checkEditRange.HelpRequested += new HelpEventHandler(checkEditRange_HelpRequested);
			//
			// labelControlFullCenterValue
			//
			labelControlFullCenterValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlFullCenterValue.Location = new Point(137, 58);
			labelControlFullCenterValue.Name = "labelControlFullCenterValue";
			labelControlFullCenterValue.Size = new Size(79, 15);
			labelControlFullCenterValue.TabIndex = 3;
			labelControlFullCenterValue.Text = "50.00000";
			//
			// labelControlDataCenterValue
			//
			labelControlDataCenterValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlDataCenterValue.Location = new Point(137, 33);
			labelControlDataCenterValue.Name = "labelControlDataCenterValue";
			labelControlDataCenterValue.Size = new Size(79, 15);
			labelControlDataCenterValue.TabIndex = 1;
			labelControlDataCenterValue.Text = "100.00000";
			//
			// spinEditCustom
			//
			spinEditCustom.EditValue = new decimal(new int[] {0, 0, 0, 0});
			spinEditCustom.Location = new Point(52, 106);
			spinEditCustom.Name = "spinEditCustom";
			spinEditCustom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			spinEditCustom.Size = new Size(100, 20);
			spinEditCustom.TabIndex = 6;
			spinEditCustom.ValueChanged += new EventHandler(spinEditCustom_ValueChanged);
			spinEditCustom.HelpRequested += new HelpEventHandler(spinEditCustom_HelpRequested);
			//
			// checkEditCustom
			//
			checkEditCustom.Location = new Point(11, 81);
			checkEditCustom.Name = "checkEditCustom";
			checkEditCustom.Properties.Caption = "Custom:";
			checkEditCustom.Size = new Size(120, 20);
			checkEditCustom.TabIndex = 4;
			checkEditCustom.CheckedChanged += new EventHandler(checkEditCustom_CheckedChanged);
			checkEditCustom.HelpRequested += new HelpEventHandler(checkEditCustom_HelpRequested);
			//
			// groupControlStatistics
			//
			groupControlStatistics.Controls.Add(labelControlAltitudeRangeValue);
			groupControlStatistics.Controls.Add(labelControlAltitudeLowValue);
			groupControlStatistics.Controls.Add(labelControlAltitudeHighValue);
			groupControlStatistics.Controls.Add(labelControlAltitudeRange);
			groupControlStatistics.Controls.Add(labelControlAltitudeLow);
			groupControlStatistics.Controls.Add(labelControlAltitudeHigh);
			groupControlStatistics.Location = new Point(820, 239);
			groupControlStatistics.Name = "groupControlStatistics";
			groupControlStatistics.Size = new Size(305, 100);
			groupControlStatistics.TabIndex = 8;
			groupControlStatistics.Text = "Statistics";
			//
			// labelControlAltitudeRangeValue
			//
			labelControlAltitudeRangeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlAltitudeRangeValue.Location = new Point(96, 73);
			labelControlAltitudeRangeValue.Name = "labelControlAltitudeRangeValue";
			labelControlAltitudeRangeValue.Size = new Size(79, 15);
			labelControlAltitudeRangeValue.TabIndex = 5;
			labelControlAltitudeRangeValue.Text = "100.00000";
			//
			// labelControlAltitudeLowValue
			//
			labelControlAltitudeLowValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlAltitudeLowValue.Location = new Point(96, 52);
			labelControlAltitudeLowValue.Name = "labelControlAltitudeLowValue";
			labelControlAltitudeLowValue.Size = new Size(79, 15);
			labelControlAltitudeLowValue.TabIndex = 3;
			labelControlAltitudeLowValue.Text = "0.00000";
			//
			// labelControlAltitudeHighValue
			//
			labelControlAltitudeHighValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlAltitudeHighValue.Location = new Point(96, 31);
			labelControlAltitudeHighValue.Name = "labelControlAltitudeHighValue";
			labelControlAltitudeHighValue.Size = new Size(79, 15);
			labelControlAltitudeHighValue.TabIndex = 1;
			labelControlAltitudeHighValue.Text = "100.00000";
			//
			// labelControlAltitudeRange
			//
			labelControlAltitudeRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlAltitudeRange.Location = new Point(11, 73);
			labelControlAltitudeRange.Name = "labelControlAltitudeRange";
			labelControlAltitudeRange.Size = new Size(79, 15);
			labelControlAltitudeRange.TabIndex = 4;
			labelControlAltitudeRange.Text = "Altitude range:";
			//
			// labelControlAltitudeLow
			//
			labelControlAltitudeLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlAltitudeLow.Location = new Point(11, 52);
			labelControlAltitudeLow.Name = "labelControlAltitudeLow";
			labelControlAltitudeLow.Size = new Size(79, 15);
			labelControlAltitudeLow.TabIndex = 2;
			labelControlAltitudeLow.Text = "Low altitude:";
			//
			// labelControlAltitudeHigh
			//
			labelControlAltitudeHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlAltitudeHigh.Location = new Point(11, 31);
			labelControlAltitudeHigh.Margin = new Padding(9, 9, 3, 3);
			labelControlAltitudeHigh.Name = "labelControlAltitudeHigh";
			labelControlAltitudeHigh.Size = new Size(79, 15);
			labelControlAltitudeHigh.TabIndex = 0;
			labelControlAltitudeHigh.Text = "High altitude:";
			//
			// xformModifierInvert
			//
			AutoScaleDimensions = new SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1378, 868);
			Controls.Add(groupControlStatistics);
			Controls.Add(groupControlInvert);
			Controls.Add(simpleButtonDefault);
			Controls.Add(simpleButtonReset);
			Controls.Add(simpleButtonPaste);
			Controls.Add(simpleButtonCopy);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			Controls.Add(xucPreviewOpenGLMain);
			Name = "xformModifierInvert";
			Text = "Invert";
			FormClosing += new FormClosingEventHandler(xformModifierInvert_FormClosing);
			FormClosed += new FormClosedEventHandler(xformModifierInvert_FormClosed);
			Load += new EventHandler(xformModifierInvert_Load);
			Shown += new EventHandler(xformModifierInvert_Shown);
			((System.ComponentModel.ISupportInitialize)(checkEditDataCenter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(checkEditFullCenter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(groupControlInvert)).EndInit();
			groupControlInvert.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(spinEditRangeTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(spinEditRangeFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(checkEditRange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(spinEditCustom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(checkEditCustom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(groupControlStatistics)).EndInit();
			groupControlStatistics.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
