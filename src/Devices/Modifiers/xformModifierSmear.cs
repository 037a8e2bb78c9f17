/*
 * A dialog that edits the SmearX setting of one SmearDevice and shows a live 3D preview. The
 * caller assigns the source device through dlgSmearDevice before the form loads. Load copies the
 * source into a local working device, and the track bar and spin edit keep that device's SmearX in
 * step. Every change calls DrawPreview, which runs a background worker; the worker copies the
 * local settings into a separate preview device, rescales SmearX to the preview map's width and
 * executes it. Only the OK handler writes the local settings back to the source. A blocking flag
 * stops programmatic control updates from re-entering the handlers, and busy and pending flags
 * merge overlapping preview requests.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
	partial class xformModifierSmear : XtraForm
	{
		// *************************************************
		private SmearDevice						m_cSmearDeviceSource;
		// *************************************************
		private SmearDevice						m_cSmearDeviceLocal				= new SmearDevice();
		/// <summary>
		/// Written only by the worker thread, so rescaling SmearX for the preview never changes the
		/// value the user is editing in the local device.
		/// </summary>
		private SmearDevice						m_cSmearDevicePreview			= new SmearDevice();

		/// <summary>
		/// Set while code changes control values, so the ValueChanged handlers return at once
		/// instead of triggering each other and redrawing repeatedly.
		/// </summary>
		private bool							m_nDoBlockEvents;
		private xUCViewportControl				m_cViewportControl;
		/// <summary>
		/// True from the moment DrawPreview starts a run until the completion handler ends it;
		/// FormClosing refuses to close while it is true.
		/// </summary>
		private volatile bool					m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// Set when DrawPreview is called during a run; however many calls arrive in that time, the
		/// completion handler starts exactly one more run.
		/// </summary>
		private volatile bool					m_nIsBackgroundWorkerRunPending;
		private System.ComponentModel.BackgroundWorker	m_backgroundWorker = new System.ComponentModel.BackgroundWorker();

		// *************************************************
		public xformModifierSmear()
		{
			// Must run first, so that the controls exist before InitializeFormContent configures
			// them.
			InitializeComponent();

			InitializeFormContent();
		}
		// *************************************************
		private void InitializeFormContent()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

			m_nDoBlockEvents = true;

			// Adjust the form
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			// Background

			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;

			// Do not add the background worker to the container,
			// since otherwise it will be disposed after the form is closed
			m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
			// BackgroundWorker raises RunWorkerCompleted on the thread that started it (here the
			// UI thread), so that handler can update controls directly.
			m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			m_backgroundWorker.WorkerReportsProgress = false;
			// No cancellation is supported, so a started preview cannot be aborted; closing has to
			// wait for it instead.
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
		}
		// *************************************************
		public SmearDevice							dlgSmearDevice						{ set { m_cSmearDeviceSource = value; } }
		public xUCViewportControl					dlgEditorViewportControl			{ set { m_cViewportControl = value; } }
		// *************************************************
		private void xformModifierSmear_Load(object sender, EventArgs e)
		{
			// The cursor stays AppStarting until Shown resets it.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

			m_nDoBlockEvents = true;

			// Each guard closes the dialog from Load and returns before any control or preview
			// setup, so later code can rely on a source device, a colorset and a non-empty
			// datamap.
			if (m_cSmearDeviceSource == null)
			{
				Close();
				return;
			}

			if (m_cSmearDeviceSource.Colorset == null)
			{
				Close();
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cSmearDeviceSource.Datamap))
			{
				Close();
				return;
			}

			// Adjust the controls
			TrackBarControlx.MinimumMaximum(								trackBarControlSmearX					, 0, m_cSmearDeviceSource.Datamap.Width - 1);
			TrackBarControlx.LargeChange(trackBarControlSmearX);
			TrackBarControlx.TickFrequency(trackBarControlSmearX);

			// Both controls span 0 to Width - 1 of the source datamap, in source-map pixels; for
			// example, a 1024-wide map allows SmearX 0 to 1023. The worker rescales this value for
			// the smaller preview map.
			SpinEditx.MinimumMaximum(										spinEditSmearX							, 0, m_cSmearDeviceSource.Datamap.Width - 1);
			SpinEditx.FiringModeDefault(									spinEditSmearX);
			SpinEditx.MaskNumericDecimal(									spinEditSmearX);

			// Preview panel
			xucPreviewOpenGLMain.Initialize(m_cSmearDeviceSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cSmearDeviceSource.SIMDCount, m_cSmearDeviceSource.ThreadCount);

			// OriginalAndModified gives the panel two datamaps; the worker rebuilds the modified
			// one from the original on every run.
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
																PreviewOpenGLPanel.EViewMode.Perspective,
																m_cSmearDeviceSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(	m_cSmearDeviceSource.Colorset.Name,
																	m_cSmearDeviceSource.Colorset.IsAutoRange);
			
			// Ignore any events due to changes of the dialog controls
			ResetForm();
			// Must follow ResetForm so the controls show the source values just copied into the
			// local device; the first preview is left to Shown.
			SetControlsToProperties();

			m_nDoBlockEvents = false;
		}
		// *************************************************
		private void xformModifierSmear_Shown(object sender, EventArgs e)
		{
			// Processing-heavy

			DrawPreview();

			// Set the focus back to the 3D preview panel,
			// so that controls can immediately get keyboard input
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

			// DrawPreview only starts the worker, so the cursor returns to normal before the
			// preview has finished.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		// *************************************************
		private void xformModifierSmear_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Dispose of the background worker is causing exceptions,
			// so instead we just wait here till all background
			// processing has completed

			if (m_nIsBackgroundWorkerBusy)
			{
				// The close is refused, not postponed; nothing in the completion handler retries
				// it, so the user must close again.
				e.Cancel = true;
				return;
			}
		}
		// *************************************************
		private void xformModifierSmear_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Safe only after FormClosing has ensured that no run is in progress.
			m_backgroundWorker.Dispose();
		}
		// *************************************************
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// The spin edit is read again so that the value copied back is exactly the one shown.
			// Events stay blocked from here on because the form is closing.
			GetPropertiesFromControls();

			// Copy the local settings back to the original
			m_cSmearDeviceSource.Copy(m_cSmearDeviceLocal);

			DialogResult = DialogResult.OK;
			Close();
		}
		// *************************************************
		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// Only the local settings go to the clipboard; the source and the preview are
			// untouched.
			m_cSmearDeviceLocal.ToClipboard();

			m_nDoBlockEvents = false;
		}
		// *************************************************
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// The pasted settings replace the local device, then the controls and preview are
			// refreshed while events are blocked, so neither ValueChanged handler fires.
			m_cSmearDeviceLocal.FromClipboard();
			SetControlsToProperties();

			DrawPreview();

			m_nDoBlockEvents = false;
		}
		// *************************************************
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// Discards every unsaved edit by copying the source over the local device again.
			ResetForm();
			SetControlsToProperties();

			DrawPreview();

			m_nDoBlockEvents = false;
		}
		// *************************************************
		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			m_cSmearDeviceLocal.Default();
			SetControlsToProperties();

			DrawPreview();

			m_nDoBlockEvents = false;
		}
		// *************************************************
		private void trackBarControlSmearX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			// Without this, setting the spin edit below would run its handler, which writes SmearX
			// and redraws a second time. Dragging to 5 gives local SmearX 5, spin edit 5 and one
			// DrawPreview.
			m_nDoBlockEvents = true;

			m_cSmearDeviceLocal.SmearX = trackBarControlSmearX.Value;
			spinEditSmearX.Value = trackBarControlSmearX.Value;

			DrawPreview();

			m_nDoBlockEvents = false;
		}
		// *************************************************
		private void spinEditSmearX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;

			// The cast from decimal truncates toward zero; for example, 3.7 becomes 3 in both the
			// device and the track bar.
			m_cSmearDeviceLocal.SmearX = (int)spinEditSmearX.Value;
			trackBarControlSmearX.Value = (int)spinEditSmearX.Value;

			DrawPreview();

			m_nDoBlockEvents = false;
		}
		// *************************************************
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}
		// *************************************************
		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}
		// *************************************************
		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
		}
		// *************************************************
		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
		}
		// *************************************************
		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}
		// *************************************************
		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}
		// *************************************************
		private void trackBarControlSmearX_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Both SmearX controls show the same help text; every HelpRequested handler pops up
			// its resource string at the cursor.
			Help.ShowPopup(trackBarControlSmearX, Resources.zFormModifierSmear_ContextHelp_SmearX, Cursor.Position);
		}
		// *************************************************
		private void spinEditSmearX_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditSmearX, Resources.zFormModifierSmear_ContextHelp_SmearX, Cursor.Position);
		}
		// *************************************************
		// INTERNAL
		// *************************************************
		private void ResetForm()
		{
			// Copy writes the argument's settings into the receiver; this is used both at Load and
			// by Reset.
			m_cSmearDeviceLocal.Copy(m_cSmearDeviceSource);
		}
		// *************************************************
		private void SetControlsToProperties()
		{
			// Callers block events first, so setting these two controls triggers neither
			// ValueChanged handler.
			trackBarControlSmearX.Value = m_cSmearDeviceLocal.SmearX;
			spinEditSmearX.Value = m_cSmearDeviceLocal.SmearX;
		}
		// *************************************************
		private void GetPropertiesFromControls()
		{
			// Only the spin edit is read; the ValueChanged handlers are relied on to keep the
			// track bar equal to it.
			m_cSmearDeviceLocal.SmearX = (int)spinEditSmearX.Value;
		}
		// *************************************************
		private void DrawPreview()
		{
			// Ignore calls when the panel has not yet initialized
			if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
				return;

			// Due to the fact that generating the preview may be slow,
			// perform this in the background
			if (!m_nIsBackgroundWorkerBusy)
			{
				// Set before starting, because RunWorkerAsync throws if the worker is already
				// busy. Disabling OK, Cancel and the close button keeps the user from accepting or
				// leaving while a run is in progress.
				m_nIsBackgroundWorkerBusy					= true;

				simpleButtonOK.Enabled						= false;
				simpleButtonCancel.Enabled					= false;
				FormCloseButton.Enable(this, false);

				// Placeholder text until the completion handler reports the measured time.
				xucPreviewOpenGLMain.SetTimeToBuild(		Resources.z_building);
				xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

				m_backgroundWorker.RunWorkerAsync();
			}
			else
				m_nIsBackgroundWorkerRunPending = true;
		}
		// *************************************************
		// PRIVATE
		// *************************************************
		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Lock the library to enable exclusive writing
			// or lock if busy
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
			{
				// The smear runs only if the original map was copied into the modified one; if the
				// copy fails, the panel is still unlocked and rendered.
				if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
				{
					m_cSmearDevicePreview.Copy(m_cSmearDeviceLocal);

					float nResolutionRatio = (float)xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width / (float)m_cSmearDeviceLocal.Datamap.Width;
					// SmearX is scaled to the preview resolution and truncated. A 2048-wide source
					// with a 512-wide preview gives a ratio of 0.25, so SmearX 100 becomes 25,
					// while SmearX 3 becomes 0.
					m_cSmearDevicePreview.SmearX = (int)(m_cSmearDeviceLocal.SmearX * nResolutionRatio);

					m_cSmearDevicePreview.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
				}

				// Unlocked before rendering, and on both branches of the copy check.
				xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

				// Render to graphics
				xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

				// True whenever the lock was acquired, even if the copy failed.
				e.Result = true;
			}
			else
			{
				// Lock was busy: nothing is rendered and Refresh3D is skipped. There is no
				// automatic retry unless another request set the pending flag.
				e.Result = false;
			}
		}
		// *************************************************
		private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Refresh 3D graphics if rendering OpenGL was successful
			if (e.Error == null && (bool)e.Result)
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();

			// Time to build
			int nTimeToBuild = m_cSmearDevicePreview.ExecuteTime;

			// ExecuteTime comes from the preview device, so after a failed run it still holds the
			// previous run's time. The estimate is derived from the source map size, the preview
			// map size and that time.
			int nEstimatedMilliseconds = DateTimex.EstimatedMilliseconds(m_cSmearDeviceSource.Datamap.Size,
																		xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size,
																		nTimeToBuild);
			
			xucPreviewOpenGLMain.SetTimeToBuild(nTimeToBuild);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedMilliseconds);
			xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
			
			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			FormCloseButton.Enable(this, true);

			// Cleared only after the controls are re-enabled, and before the pending check, so the
			// DrawPreview call below takes the start branch instead of setting the pending flag
			// again.
			m_nIsBackgroundWorkerBusy = false;

			// Redraw if there has been an update request while busy
			if (m_nIsBackgroundWorkerRunPending)
			{
				// Cleared before redrawing, so requests that arrive during the new run set it
				// afresh.
				m_nIsBackgroundWorkerRunPending = false;

				DrawPreview();
			}
		}
		// *************************************************
	}
}
