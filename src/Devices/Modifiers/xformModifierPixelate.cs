/*
 * Edits pixelate settings on a working copy of a caller-supplied device, previews them on a scaled
 * datamap in a background worker, and writes the copy back to the source only on OK. The caller
 * sets dlgPixelateDevice before showing the form. Load checks the source and fills the controls
 * from it. Each control change writes to the local copy and calls DrawPreview, which starts the
 * worker or marks a rerun as pending. On completion the view is refreshed, and the worker reruns
 * if a change arrived meanwhile. m_nDoBlockEvents stops handlers from reacting while code sets
 * control values.
 */
#pragma warning disable CS1591

using System;
using System.ComponentModel;
using System.Windows.Forms;

using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

using BackgroundWorker = System.ComponentModel.BackgroundWorker;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal partial class xformModifierPixelate : DevExpress.XtraEditors.XtraForm
	{
		//
		// Data members
		//
		private Devices.Modifiers.PixelateDevice m_cPixelateDeviceLocal;
		/// <summary>
		/// Supplied by the caller. ResetForm reads from it, and it is overwritten only when OK is
		/// clicked.
		/// </summary>
		private Devices.Modifiers.PixelateDevice m_cPixelateDeviceSource;
		/// <summary>
		/// Used by the worker. It is a copy of the local settings with sizes scaled to the preview
		/// datamap, so the local copy keeps full-size values.
		/// </summary>
		private Devices.Modifiers.PixelateDevice m_cPixelateDevicePreview;
		private System.ComponentModel.BackgroundWorker m_backgroundWorker;
		/// <summary>
		/// True while code is changing control values, so the ValueChanged handlers return at once
		/// instead of writing back and redrawing.
		/// </summary>
		private bool m_nDoBlockEvents;
		private xUCViewportControl m_cViewportControl;
		/// <summary>
		/// Preview datamap width divided by source datamap width, applied to pixel sizes before
		/// each preview run.
		/// </summary>
		private double m_dPreviewScale;
		/// <summary>
		/// Set on the UI thread before RunWorkerAsync and cleared in RunWorkerCompleted. While it
		/// is set, new runs are deferred and closing is refused.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// Any number of DrawPreview calls during a run collapse into this one flag, giving a
		/// single rerun that uses the latest settings.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;

		//
		// Method - xformModifierPixelate (class constructor)
		//
		public xformModifierPixelate()
		{
			// Must run first, because InitializeFormContent uses the controls it creates.
			this.InitializeComponent();
			this.InitializeFormContent();
		}

		//
		// Method - InitializeFormContent
		//
		private void InitializeFormContent()
		{
			// This busy cursor is set back to the default in the Shown handler.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
			this.m_cPixelateDeviceLocal = new Devices.Modifiers.PixelateDevice();
			this.m_cPixelateDevicePreview = new Devices.Modifiers.PixelateDevice();
			this.m_nDoBlockEvents = true;

			DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			// The handlers cast SelectedIndex straight to EFillStyle and back, so the order of
			// FillStyleList must match the enum's numeric values.
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFillStyle, HMES.Modifier.Pixelate.FillStyleList);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFillStyle);

			// Progress and cancellation are off. A running build is waited out instead, with
			// closing blocked by FormClosing.
			this.m_backgroundWorker = new BackgroundWorker();
			this.m_nIsBackgroundWorkerBusy = false;
			this.m_nIsBackgroundWorkerRunPending = false;

			this.m_backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			this.m_backgroundWorker.WorkerReportsProgress = false;
			this.m_backgroundWorker.WorkerSupportsCancellation = false;

			this.m_nDoBlockEvents = false;
		}

		//
		// Write-Only Method - dlgPixelateDevice
		//
		public Devices.Modifiers.PixelateDevice dlgPixelateDevice
		{ set { this.m_cPixelateDeviceSource = value; } }

		//
		// Write-Only Method - dlgEditorViewportControl
		//
		public xUCViewportControl dlgEditorViewportControl
		{ set { this.m_cViewportControl = value; } }

		//
		// User Event - xformModifierPixelate_Load
		//
		private void xformModifierPixelate_Load(Object sender, System.EventArgs e)
		{
			// Events stay blocked until the controls hold the source's values. The checks below
			// close the dialog at once when no source was set, or when it has no colorset or an
			// empty datamap.
			Cursor.Current = Cursors.AppStarting;
			this.m_nDoBlockEvents = true;

			if (this.m_cPixelateDeviceSource == null)
			{
				this.Close();
				return;
			}

			if (this.m_cPixelateDeviceSource.Colorset == null)
			{
				this.Close();
				return;
			}

			if (Datamap.IsNullOrEmpty(this.m_cPixelateDeviceSource.Datamap))
			{
				this.Close();
				return;
			}

			// The X size ranges from 1 to the datamap width, so a 512-wide map allows 1..512. Y
			// below uses Length in the same way.
			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlXSize, 1, this.m_cPixelateDeviceSource.Datamap.Width);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlXSize);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlXSize);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditXSize, 1M, this.m_cPixelateDeviceSource.Datamap.Width);
			DevExpressx.SpinEditx.FiringModeDefault(spinEditXSize);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditXSize);

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlYSize, 1, this.m_cPixelateDeviceSource.Datamap.Length);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlYSize);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlYSize);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditYSize, 1M, this.m_cPixelateDeviceSource.Datamap.Length);
			DevExpressx.SpinEditx.FiringModeDefault(spinEditYSize);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditYSize);

			this.xucPreviewOpenGLMain.Initialize(this.m_cPixelateDeviceSource.Datamap);
			this.xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			this.xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			this.xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			this.xucPreviewOpenGLMain.SetThreadsCaption(this.m_cPixelateDeviceSource.SIMDCount, this.m_cPixelateDeviceSource.ThreadCount);

			this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, this.m_cPixelateDeviceSource.Datamap);
			this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(this.m_cPixelateDeviceSource.Colorset.Name, this.m_cPixelateDeviceSource.Colorset.IsAutoRange);
			// Example: a 256-wide preview of a 1024-wide source gives 0.25, so an X size of 8 is
			// previewed as 2.
			this.m_dPreviewScale = this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width / (Double)this.m_cPixelateDeviceSource.Datamap.Width;

			// The source is copied into the local device before the controls are filled, so the
			// dialog opens showing the source's current settings.
			this.ResetForm();
			this.SetControlsToProperties();
			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - xformModifierPixelate_Shown
		//
		private void xformModifierPixelate_Shown(Object sender, System.EventArgs e)
		{
			// The first preview runs here rather than in Load. DrawPreview does nothing while the
			// panel reports itself invalid.
			this.DrawPreview();
			this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		//
		// User Event - xformModifierPixelate_FormClosing
		//
		private void xformModifierPixelate_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// While a build is running, closing is cancelled. DrawPreview also disables OK, Cancel
			// and the close button for that time.
			if (this.m_nIsBackgroundWorkerBusy == true)
			{
				e.Cancel = true;
			}
		}

		//
		// User Event - xformModifierPixelate_FormClosed
		//
		private void xformModifierPixelate_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			this.m_backgroundWorker.Dispose();
		}

		//
		// User Event - simpleButtonOK_Click
		//
		private void simpleButtonOK_Click(Object sender, System.EventArgs e)
		{
			this.m_nDoBlockEvents = true;
			// Values are re-read from the spin edits before the local device is copied into the
			// source. Events stay blocked because the form is closing.
			this.GetPropertiesFromControls();

			this.m_cPixelateDeviceSource.Copy(this.m_cPixelateDeviceLocal);
			this.DialogResult = DialogResult.OK;

			this.Close();
		}

		//
		// User Event - simpleButtonCopy_Click
		//
		private void simpleButtonCopy_Click(Object sender, System.EventArgs e)
		{
			this.m_nDoBlockEvents = true;
			this.m_cPixelateDeviceLocal.ToClipboard();
			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - simpleButtonPaste_Click
		//
		private void simpleButtonPaste_Click(Object sender, System.EventArgs e)
		{
			this.m_nDoBlockEvents = true;
			// The pasted settings replace the local copy. The controls are then refilled under the
			// event block so that only the one DrawPreview below runs.
			this.m_cPixelateDeviceLocal.FromClipboard();

			this.SetControlsToProperties();
			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - simpleButtonReset_Click
		//
		private void simpleButtonReset_Click(Object sender, System.EventArgs e)
		{
			this.m_nDoBlockEvents = true;
			// Drops all edits by copying the source back into the local device.
			this.ResetForm();

			this.SetControlsToProperties();
			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - simpleButtonDefault_Click
		//
		private void simpleButtonDefault_Click(Object sender, System.EventArgs e)
		{
			this.m_nDoBlockEvents = true;
			this.m_cPixelateDeviceLocal.Default();

			this.SetControlsToProperties();
			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - trackBarControlXSize_ValueChanged
		//
		private void trackBarControlXSize_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (this.m_nDoBlockEvents == true)
			{
				return;
			}

			this.m_nDoBlockEvents = true;

			// The track bar value goes to the device, and the spin edit is mirrored under the
			// block so its handler does not fire. With Lock XY checked, Y follows X on both
			// controls and on the device.
			this.m_cPixelateDeviceLocal.PixelateXSize = this.trackBarControlXSize.Value;
			this.spinEditXSize.Value = Convert.ToDecimal(this.trackBarControlXSize.Value);

			if (this.checkEditLockXY.Checked == true)
			{
				this.trackBarControlYSize.Value = this.m_cPixelateDeviceLocal.PixelateXSize;
				this.spinEditYSize.Value = Convert.ToDecimal(this.m_cPixelateDeviceLocal.PixelateXSize);
				this.m_cPixelateDeviceLocal.PixelateYSize = this.m_cPixelateDeviceLocal.PixelateXSize;
			}

			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - spinEditXSize_ValueChanged
		//
		private void spinEditXSize_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (this.m_nDoBlockEvents == true)
			{
				return;
			}

			this.m_nDoBlockEvents = true;

			// Convert.ToInt32 on a decimal rounds to the nearest even integer at halves, so 2.5
			// becomes 2 and 3.5 becomes 4.
			this.m_cPixelateDeviceLocal.PixelateXSize = Convert.ToInt32(this.spinEditXSize.Value);
			this.trackBarControlXSize.Value = Convert.ToInt32(this.spinEditXSize.Value);

			if (this.checkEditLockXY.Checked == true)
			{
				this.trackBarControlYSize.Value = this.m_cPixelateDeviceLocal.PixelateXSize;
				this.spinEditYSize.Value = Convert.ToDecimal(this.m_cPixelateDeviceLocal.PixelateXSize);
				this.m_cPixelateDeviceLocal.PixelateYSize = this.m_cPixelateDeviceLocal.PixelateXSize;
			}

			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - trackBarControlYSize_ValueChanged
		//
		private void trackBarControlYSize_ValueChanged(Object sender, System.EventArgs e)
		{
			if (this.m_nDoBlockEvents == true)
			{
				return;
			}

			this.m_nDoBlockEvents = true;

			// The Y handlers never touch X. While Lock XY is checked, the Y controls are disabled,
			// so only X drives both sizes.
			this.m_cPixelateDeviceLocal.PixelateYSize = this.trackBarControlYSize.Value;
			this.spinEditYSize.Value = Convert.ToDecimal(this.trackBarControlYSize.Value);

			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - spinEditYSize_ValueChanged
		//
		private void spinEditYSize_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (this.m_nDoBlockEvents == true)
			{
				return;
			}

			this.m_nDoBlockEvents = true;

			this.m_cPixelateDeviceLocal.PixelateYSize = Convert.ToInt32(this.spinEditYSize.Value);
			this.trackBarControlYSize.Value = Convert.ToInt32(this.spinEditYSize.Value);

			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - checkEditLockXY_CheckedChanged
		//
		private void checkEditLockXY_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (this.m_nDoBlockEvents == true)
			{
				return;
			}

			this.m_nDoBlockEvents = true;

			// Unchecking only re-enables the Y controls. Checking disables them and copies the
			// current X size into Y.
			if (this.checkEditLockXY.Checked == false)
			{
				this.trackBarControlYSize.Enabled = true;
				this.spinEditYSize.Enabled = true;
			}
			else
			{
				this.trackBarControlYSize.Enabled = false;
				this.spinEditYSize.Enabled = false;

				this.trackBarControlYSize.Value = this.m_cPixelateDeviceLocal.PixelateXSize;
				this.spinEditYSize.Value = Convert.ToDecimal(this.m_cPixelateDeviceLocal.PixelateXSize);
				this.m_cPixelateDeviceLocal.PixelateYSize = this.m_cPixelateDeviceLocal.PixelateXSize;
			}

			this.m_nDoBlockEvents = false;
		}

		//
		// User Event - comboBoxEditFillStyle_SelectedIndexChanged
		//
		private void comboBoxEditFillStyle_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (this.m_nDoBlockEvents == true)
			{
				return;
			}

			this.m_nDoBlockEvents = true;
			// The index is cast directly to the enum; see the note on FillStyleList ordering.
			this.m_cPixelateDeviceLocal.PixelateFillStyle = (HMES.Modifier.Pixelate.EFillStyle)this.comboBoxEditFillStyle.SelectedIndex;

			this.DrawPreview();

			this.m_nDoBlockEvents = false;
		}

		//
		// User Events - Root Help
		//
		private void simpleButtonOK_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Each help handler shows a popup at the cursor. The track bar and spin edit for one
			// axis share the same text.
			Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void simpleButtonCopy_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
		}

		private void simpleButtonPaste_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
		}

		private void simpleButtonReset_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}

		private void simpleButtonDefault_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}

		private void trackBarControlXSize_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.trackBarControlXSize, Resources.zFormModifierPixelate_ContextHelp_XSize, Cursor.Position);
		}

		private void spinEditXSize_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.spinEditXSize, Resources.zFormModifierPixelate_ContextHelp_XSize, Cursor.Position);
		}

		private void trackBarControlYSize_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.trackBarControlYSize, Resources.zFormModifierPixelate_ContextHelp_YSize, Cursor.Position);
		}

		private void spinEditYSize_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.spinEditYSize, Resources.zFormModifierPixelate_ContextHelp_YSize, Cursor.Position);
		}

		private void checkEditLockXY_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.checkEditLockXY, Resources.zFormModifierPixelate_ContextHelp_LockXY, Cursor.Position);
		}

		private void comboBoxEditFillStyle_HelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.comboBoxEditFillStyle, Resources.zFormModifierPixelate_ContextHelp_FillStyle, Cursor.Position);
		}

		//
		// Method - ResetForm
		//
		private void ResetForm()
		{
			// Replaces every local setting with the source's, discarding any edits.
			this.m_cPixelateDeviceLocal.Copy(this.m_cPixelateDeviceSource);
		}

		//
		// Method - SetControlsToProperties
		//
		private void SetControlsToProperties()
		{
			// Setting these values raises the controls' change events, so every caller sets
			// m_nDoBlockEvents first. The Lock XY state is not part of the device and is left as
			// it is.
			this.trackBarControlXSize.Value = this.m_cPixelateDeviceLocal.PixelateXSize;
			this.spinEditXSize.Value = Convert.ToDecimal(this.m_cPixelateDeviceLocal.PixelateXSize);

			this.trackBarControlYSize.Value = this.m_cPixelateDeviceLocal.PixelateYSize;
			this.spinEditYSize.Value = Convert.ToDecimal(this.m_cPixelateDeviceLocal.PixelateYSize);

			this.comboBoxEditFillStyle.SelectedIndex = (Int32)this.m_cPixelateDeviceLocal.PixelateFillStyle;
		}

		//
		// Method - GetPropertiesFromControls
		//
		private void GetPropertiesFromControls()
		{
			// The values are read from the spin edits. The handlers keep each track bar equal to
			// its spin edit.
			this.m_cPixelateDeviceLocal.PixelateXSize = Convert.ToInt32(this.spinEditXSize.Value);
			this.m_cPixelateDeviceLocal.PixelateYSize = Convert.ToInt32(this.spinEditYSize.Value);

			this.m_cPixelateDeviceLocal.PixelateFillStyle = (HMES.Modifier.Pixelate.EFillStyle)this.comboBoxEditFillStyle.SelectedIndex;
		}

		//
		// Method - DrawPreview
		//
		private void DrawPreview()
		{
			// When the panel is not valid, the request is dropped without being marked pending.
			if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
			{
				return;
			}

			// Only one run at a time. The busy flag is set here on the UI thread, before the
			// worker starts, so a call arriving straight after sees it.
			if (this.m_nIsBackgroundWorkerBusy == false)
			{
				this.m_nIsBackgroundWorkerBusy = true;

				this.simpleButtonOK.Enabled = false;
				this.simpleButtonCancel.Enabled = false;
				FormCloseButton.Enable(this, false);

				this.xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
				this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

				this.m_backgroundWorker.RunWorkerAsync();
			}
			else
			{
				// A change made during a run is remembered and handled by RunWorkerCompleted.
				this.m_nIsBackgroundWorkerRunPending = true;
			}
		}

		//
		// Worker Event - backgroundWorker_DoWork
		//
		private void backgroundWorker_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Runs on a worker thread. If the panel's lock cannot be taken, nothing is rendered
			// and the result is false.
			if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == true)
			{
				// The modified map is restored from the original before every run, so each run
				// pixelates clean data instead of stacking on the last result.
				if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified() == true)
				{
					this.m_cPixelateDevicePreview.Copy(this.m_cPixelateDeviceLocal);
					// The sizes are scaled to the preview resolution. With scale 0.25, sizes 8 and
					// 12 become 2 and 3.
					this.m_cPixelateDevicePreview.PixelateXSize = Numberx.ToIntRound(this.m_cPixelateDevicePreview.PixelateXSize * this.m_dPreviewScale);
					this.m_cPixelateDevicePreview.PixelateYSize = Numberx.ToIntRound(this.m_cPixelateDevicePreview.PixelateYSize * this.m_dPreviewScale);

					this.m_cPixelateDevicePreview.Execute(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
				}

				// The lock is released before rendering, and rendering happens whether or not the
				// copy succeeded.
				this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

				this.xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
				e.Result = true;
			}
			else
			{
				e.Result = false;
			}
		}

		//
		// Worker Event - backgroundWorker_RunWorkerCompleted
		//
		private void backgroundWorker_RunWorkerCompleted(Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Error is checked first because reading Result after the worker threw raises an
			// exception. The && keeps Result from being read in that case.
			if (e.Error == null && (Boolean)e.Result == true)
			{
				this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}

			// The measured preview time is scaled by the ratio of source size to preview size,
			// giving an estimate for the full-size build.
			Int32 n = this.m_cPixelateDevicePreview.ExecuteTime;
			Int32 nEstimatedTimeMSec = DateTimex.EstimatedMilliseconds(this.m_cPixelateDeviceSource.Datamap.Size, this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, n);

			this.xucPreviewOpenGLMain.SetTimeToBuild(n);
			this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTimeMSec);
			this.xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

			// The buttons are re-enabled and the busy flag is cleared before the pending check, so
			// that the rerun's DrawPreview passes its busy test.
			this.simpleButtonOK.Enabled = true;
			this.simpleButtonCancel.Enabled = true;
			FormCloseButton.Enable(this, true);
			this.m_nIsBackgroundWorkerBusy = false;

			if (this.m_nIsBackgroundWorkerRunPending == true)
			{
				// The flag is cleared before calling DrawPreview, so changes made during the rerun
				// set it again.
				this.m_nIsBackgroundWorkerRunPending = false;
				this.DrawPreview();
			}
		}

		//
		// Method -SupportAdvancedTitlePainting
		//
		protected override bool SupportAdvancedTitlePainting
		{
			// Returning false turns off the skin's advanced title painting for this form.
			get { return false; }
		}
	}
}

#pragma warning restore CS1591
