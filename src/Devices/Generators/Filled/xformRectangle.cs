/*
 * Edits a filled-rectangle generator's settings in a dialog and previews the result on a datamap,
 * with the build running on a background worker. Load fits the control ranges to the source
 * datamap, copies the source device into a local working copy and pushes its values into paired
 * track bars and spin editors. Every edit goes only into the local copy; OK hands it back to the
 * source through Copy. Preview requests start the worker, or, while a build is running, are folded
 * into a single pending rerun that starts when the current build completes. The shared
 * m_nDoBlockEvents flag keeps programmatic control updates from echoing through the value
 * handlers.
 */
#region Using directives

using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using QUAMERA.HMES;

using QUAMERA.HMES.DevExpressx;



#endregion

namespace QUAMERA.HMES.Devices.Generators.Filled
{
	internal partial class xformRectangle : XtraForm
	{
		/// <summary>
		/// Device supplied by the caller through dlgRectangleDevice; Load closes the form if it is
		/// null or its datamap is null or empty, and OK writes the local settings back into it.
		/// </summary>
		private RectangleDevice m_cRectangleDeviceSource;
		/// <summary>
		/// Working copy that all control handlers, Random, Paste and Default write to, and that the
		/// worker executes against, so the source stays untouched until OK.
		/// </summary>
		private RectangleDevice m_cRectangleDeviceLocal = new RectangleDevice();

		/// <summary>
		/// Re-entrancy guard: while true the value handlers return at once, so setting one control
		/// of a pair from code does not fire the partner's handler and loop back.
		/// </summary>
		private bool m_nDoBlockEvents;
		/// <summary>
		/// Set on the UI thread just before RunWorkerAsync and cleared in RunWorkerCompleted; while
		/// true, closing is refused and new preview requests only mark a rerun as pending.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// Any number of preview requests made during a build collapse into this one flag, so at
		/// most one extra build follows the current one.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;
		/// <summary>
		/// Configured in InitializeFormContent with progress reporting on and cancellation off, and
		/// disposed in FormClosed.
		/// </summary>
		private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();

		/// <summary>
		/// InitializeComponent must run first because InitializeFormContent configures the controls
		/// it creates.
		/// </summary>
		public xformRectangle()
		{
			this.InitializeComponent();
			this.InitializeFormContent();
		}

		/// <summary>
		/// Runs with events blocked so that range and mask changes do not reach the value handlers
		/// before a device is loaded.
		/// </summary>
		private void InitializeFormContent()
		{
			// The busy cursor is put back to default in the Shown handler.
			Cursor.Current = Cursors.AppStarting;
			this.m_nDoBlockEvents = true;
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
			XtraFormx.SetKeyPreview(this);
			SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);
			// These wide bounds are placeholders; Load narrows the offset, width and length ranges
			// to the actual datamap size.
			TrackBarControlx.MinimumMaximum(this.trackBarControlXOffset, -1000000, 1000000);
			TrackBarControlx.LargeChange(this.trackBarControlXOffset);
			TrackBarControlx.TickFrequency(this.trackBarControlXOffset);
			SpinEditx.MinimumMaximum(this.spinEditXOffset, -1000000, 1000000);
		    SpinEditx.FiringModeDelay(this.spinEditXOffset);
		    SpinEditx.MaskNumericDecimal(this.spinEditXOffset);
			TrackBarControlx.MinimumMaximum(this.trackBarControlYOffset, -1000000, 1000000);
			TrackBarControlx.LargeChange(this.trackBarControlYOffset);
			TrackBarControlx.TickFrequency(this.trackBarControlYOffset);
			SpinEditx.MinimumMaximum(this.spinEditYOffset, -1000000, 1000000);
		    SpinEditx.FiringModeDelay(this.spinEditYOffset);
		    SpinEditx.MaskNumericDecimal(this.spinEditYOffset);
			TrackBarControlx.MinimumMaximum(this.trackBarControlWidth, 1, 1000000);
			TrackBarControlx.LargeChange(this.trackBarControlWidth);
			TrackBarControlx.TickFrequency(this.trackBarControlWidth);
			SpinEditx.MinimumMaximum(this.spinEditWidth, 1, 1000000);
		    SpinEditx.FiringModeDelay(this.spinEditWidth);
		    SpinEditx.MaskNumericDecimal(this.spinEditWidth);
			TrackBarControlx.MinimumMaximum(this.trackBarControlLength, 1, 1000000);
			TrackBarControlx.LargeChange(this.trackBarControlLength);
			TrackBarControlx.TickFrequency(this.trackBarControlLength);
			SpinEditx.MinimumMaximum(this.spinEditLength, 1, 1000000);
		    SpinEditx.FiringModeDelay(this.spinEditLength);
		    SpinEditx.MaskNumericDecimal(this.spinEditLength);
			// Rectangle and outside values share a 0 to 100 range, and their spin editors use a
			// fixed-decimal mask so fractional values can be typed, unlike the geometry editors.
			TrackBarControlx.MinimumMaximum(this.trackBarControlRectangleValue, 0, 100);
			TrackBarControlx.LargeChange(this.trackBarControlRectangleValue);
			TrackBarControlx.TickFrequency(this.trackBarControlRectangleValue);
			SpinEditx.MinimumMaximum(this.spinEditRectangleValue, 0, 100);
		    SpinEditx.FiringModeDelay(this.spinEditRectangleValue);
		    SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditRectangleValue);
			TrackBarControlx.MinimumMaximum(this.trackBarControlOutsideValue, 0, 100);
			TrackBarControlx.LargeChange(this.trackBarControlOutsideValue);
			TrackBarControlx.TickFrequency(this.trackBarControlOutsideValue);
			SpinEditx.MinimumMaximum(this.spinEditOutsideValue, 0, 100);
		    SpinEditx.FiringModeDelay(this.spinEditOutsideValue);
		    SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditOutsideValue);

			// Both flags start cleared so the first DrawPreview call starts a build rather than
			// queuing one.
			this.m_nIsBackgroundWorkerBusy = false;
			this.m_nIsBackgroundWorkerRunPending = false;
			this.m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
			this.m_backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
			this.m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			this.m_backgroundWorker.WorkerReportsProgress = true;
			this.m_backgroundWorker.WorkerSupportsCancellation = false;
			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Write-only; must be set before the form is shown, otherwise Load finds it null and
		/// closes the dialog.
		/// </summary>
		public RectangleDevice dlgRectangleDevice	{ set { this.m_cRectangleDeviceSource = value; } }

		private void xformRectangle_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			this.m_nDoBlockEvents = true;
			// Both checks close the dialog before any control is initialised.
			if (this.m_cRectangleDeviceSource == null) { this.Close(); return; };
			if (Datamap.IsNullOrEmpty(this.m_cRectangleDeviceSource.Datamap)) { this.Close(); return; };
			this.xucPreviewBitmapMain.Initialize(WinForms.Preview.PreviewDatamapPanel.EPanelMode.OriginalAndModified, this.m_cRectangleDeviceSource.Datamap);
			this.xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
			this.xucPreviewBitmapMain.SetPopsCaption(this.m_cRectangleDeviceSource.SIMDCount, this.m_cRectangleDeviceSource.ThreadCount);
			// Ranges follow the datamap: offsets run from 0 to size minus 1 and sizes from 1 to
			// the full size. For a datamap 640 wide and 480 long, X offset is 0 to 639, width 1 to
			// 640, Y offset 0 to 479 and length 1 to 480.
			int nXXOffsetMinimum = 0;
			int nXXOffset = this.m_cRectangleDeviceSource.Datamap.Width - 1;
			int nYYOffsetMinimum = 0;
			int nYYOffset = this.m_cRectangleDeviceSource.Datamap.Length - 1;
			int nWidthMinimum = 1;
			int nWidth = this.m_cRectangleDeviceSource.Datamap.Width;
			int nLengthMinimum = 1;
			int nLength = this.m_cRectangleDeviceSource.Datamap.Length;
			TrackBarControlx.MinimumMaximum(this.trackBarControlXOffset, nXXOffsetMinimum, nXXOffset);
			TrackBarControlx.LargeChange(this.trackBarControlXOffset);
			TrackBarControlx.TickFrequency(this.trackBarControlXOffset);
			SpinEditx.MinimumMaximum(this.spinEditXOffset, nXXOffsetMinimum, nXXOffset);
			TrackBarControlx.MinimumMaximum(this.trackBarControlYOffset, nYYOffsetMinimum, nYYOffset);
			TrackBarControlx.LargeChange(this.trackBarControlYOffset);
			TrackBarControlx.TickFrequency(this.trackBarControlYOffset);
			SpinEditx.MinimumMaximum(this.spinEditYOffset, nYYOffsetMinimum, nYYOffset);
			TrackBarControlx.MinimumMaximum(this.trackBarControlWidth, nWidthMinimum, nWidth);
			TrackBarControlx.LargeChange(this.trackBarControlWidth);
			TrackBarControlx.TickFrequency(this.trackBarControlWidth);
			SpinEditx.MinimumMaximum(this.spinEditWidth, nWidthMinimum, nWidth);
			TrackBarControlx.MinimumMaximum(this.trackBarControlLength, nLengthMinimum, nLength);
			TrackBarControlx.LargeChange(this.trackBarControlLength);
			TrackBarControlx.TickFrequency(this.trackBarControlLength);
			SpinEditx.MinimumMaximum(this.spinEditLength, nLengthMinimum, nLength);
			// The ranges are set before the values are pushed, so the loaded values are placed
			// within the datamap-sized bounds.
			this.ResetForm();
			this.SetControlsToProperties();
			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Focus goes to the preview panel once the form is visible, and the busy cursor set during
		/// construction and Load is cleared.
		/// </summary>
		private void xformRectangle_Shown(object sender, EventArgs e)
		{
			this.xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Refuses to close while a build runs, because the worker is still writing into the
		/// preview panel and the local device.
		/// </summary>
		private void xformRectangle_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.m_nIsBackgroundWorkerBusy) { e.Cancel = true; }
		}

		private void xformRectangle_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.m_backgroundWorker != null) { this.m_backgroundWorker.Dispose(); }
		}

		/// <summary>
		/// Fires at form level because SetKeyPreview was applied in InitializeFormContent; F5
		/// requests a preview regardless of the real-time setting.
		/// </summary>
		private void xformRectangle_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5) { this.DrawPreview(); e.Handled = true; }
		}

		/// <summary>
		/// Only here does the local working copy reach the source device; Cancel and the close
		/// button leave the source as it was.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			this.m_cRectangleDeviceSource.Copy(this.m_cRectangleDeviceLocal);
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Offsets are drawn within the datamap bounds, and Width and Length are drawn from the
		/// same ranges as the X and Y offsets. OutsideValue and DoFillOutside are left unchanged.
		/// </summary>
		private void simpleButtonRandom_Click(object sender, EventArgs e)
		{
			int nXXOffsetMin = 0;
			int nXXOffsetMax = this.m_cRectangleDeviceSource.Datamap.Width - 1;
			int nYYOffsetMin = 0;
			int nYYOffsetMax = this.m_cRectangleDeviceSource.Datamap.Length - 1;
			RandomNumber cRandomNumber = new RandomNumber();
			this.m_cRectangleDeviceLocal.XOffset = cRandomNumber.GetNumber(nXXOffsetMin, nXXOffsetMax);
			this.m_cRectangleDeviceLocal.YOffset = cRandomNumber.GetNumber(nYYOffsetMin, nYYOffsetMax);
			this.m_cRectangleDeviceLocal.Width = cRandomNumber.GetNumber(nXXOffsetMin, nXXOffsetMax);
			this.m_cRectangleDeviceLocal.Length = cRandomNumber.GetNumber(nYYOffsetMin, nYYOffsetMax);
			this.m_cRectangleDeviceLocal.RectangleValue = (float)cRandomNumber.GetNumber(0d, 100d);
			// Events are not blocked here, so each control that changes runs its handler, which
			// writes the control value back into the local device and, in real-time mode, requests
			// a preview; the explicit DrawPreview below then starts or queues one more build.
			this.SetControlsToProperties();
			this.DrawPreview();
		}

		private void simpleButtonPreview_Click(object sender, EventArgs e) { this.DrawPreview(); }

		/// <summary>
		/// Only serialises the local device; controls and preview are left as they are.
		/// </summary>
		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;
			this.m_cRectangleDeviceLocal.ToClipboard();
			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The pasted settings replace the local copy and are shown in the controls with events
		/// blocked, so no value handler requests a preview; the user must preview explicitly.
		/// </summary>
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;
			this.m_cRectangleDeviceLocal.FromClipboard();
			this.SetControlsToProperties();
			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Discards all edits by copying the source device back into the local copy.
		/// </summary>
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;
			this.ResetForm();
			this.SetControlsToProperties();
			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Restores the generator's own defaults, which can differ from the source device's values
		/// that Reset restores.
		/// </summary>
		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			this.m_nDoBlockEvents = true;
			this.m_cRectangleDeviceLocal.Default();
			this.SetControlsToProperties();
			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Each value handler follows the same order: leave if blocked, block, mirror the value
		/// into the partner control, store it in the local device, request a real-time preview,
		/// unblock. Blocking before the mirror step stops the partner's handler from repeating the
		/// work.
		/// </summary>
		private void trackBarControlXOffset_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.spinEditXOffset.Value = this.trackBarControlXOffset.Value;
			this.m_cRectangleDeviceLocal.XOffset = this.trackBarControlXOffset.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void spinEditXOffset_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			// The cast truncates any fractional part, so 12.7 typed in the spin editor becomes 12
			// in both the track bar and the device.
			this.trackBarControlXOffset.Value = (int)this.spinEditXOffset.Value;
			this.m_cRectangleDeviceLocal.XOffset = (int)this.spinEditXOffset.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void trackBarControlYOffset_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.spinEditYOffset.Value = this.trackBarControlYOffset.Value;
			this.m_cRectangleDeviceLocal.YOffset = this.trackBarControlYOffset.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void spinEditYOffset_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.trackBarControlYOffset.Value = (int)this.spinEditYOffset.Value;
			this.m_cRectangleDeviceLocal.YOffset = (int)this.spinEditYOffset.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void trackBarControlWidth_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.spinEditWidth.Value = this.trackBarControlWidth.Value;
			this.m_cRectangleDeviceLocal.Width = this.trackBarControlWidth.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void spinEditWidth_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.trackBarControlWidth.Value = (int)this.spinEditWidth.Value;
			this.m_cRectangleDeviceLocal.Width = (int)this.spinEditWidth.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void trackBarControlLength_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.spinEditLength.Value = this.trackBarControlLength.Value;
			this.m_cRectangleDeviceLocal.Length = this.trackBarControlLength.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void spinEditLength_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.trackBarControlLength.Value = (int)this.spinEditLength.Value;
			this.m_cRectangleDeviceLocal.Length = (int)this.spinEditLength.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void trackBarControlRectangleValue_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.spinEditRectangleValue.Value = this.trackBarControlRectangleValue.Value;
			// Moving the track bar always stores a whole number, since the track bar only holds
			// integers.
			this.m_cRectangleDeviceLocal.RectangleValue = this.trackBarControlRectangleValue.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void spinEditRectangleValue_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			// The track bar gets the truncated value while the device keeps the fraction: 42.5
			// sets the track bar to 42 and RectangleValue to 42.5.
			this.trackBarControlRectangleValue.Value = (int)this.spinEditRectangleValue.Value;
			this.m_cRectangleDeviceLocal.RectangleValue = (float)this.spinEditRectangleValue.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void trackBarControlOutsideValue_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.spinEditOutsideValue.Value = this.trackBarControlOutsideValue.Value;
			this.m_cRectangleDeviceLocal.OutsideValue = this.trackBarControlOutsideValue.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		private void spinEditOutsideValue_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents) { return; }
			this.m_nDoBlockEvents = true;
			this.trackBarControlOutsideValue.Value = (int)this.spinEditOutsideValue.Value;
			// As with the rectangle value, the device keeps the fractional spin value while the
			// track bar shows the truncated integer.
			this.m_cRectangleDeviceLocal.OutsideValue = (float)this.spinEditOutsideValue.Value;
			this.RealtimePreview();
			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// This handler has no guard check, so it also runs when SetControlsToProperties changes
		/// Checked, and then requests a real-time preview.
		/// </summary>
		private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
		{
			this.m_cRectangleDeviceLocal.DoFillOutside = this.checkEditFillOutside.Checked;
			this.RealtimePreview();
		}

		/// <summary>
		/// Each help handler shows a popup at the cursor with a resource text; a track bar and its
		/// spin editor always share the same text.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)	{	System.Windows.Forms.Help.ShowPopup(this.simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);	}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) {	System.Windows.Forms.Help.ShowPopup(this.simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);	}

		private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.simpleButtonRandom, Properties.Resources.zFormGeneratorShape_ContextHelp_Random, Cursor.Position); }

		private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent) {	System.Windows.Forms.Help.ShowPopup(this.simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);	}

		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent) {	System.Windows.Forms.Help.ShowPopup(this.simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);	}

		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent) {	System.Windows.Forms.Help.ShowPopup(this.simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);	}

		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent) {	System.Windows.Forms.Help.ShowPopup(this.simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);	}

		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent) {	System.Windows.Forms.Help.ShowPopup(this.simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);	}

		private void trackBarControlXOffset_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.trackBarControlXOffset, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_XOffset, Cursor.Position); }

		private void spinEditXOffset_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.spinEditXOffset, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_XOffset, Cursor.Position); }

		private void trackBarControlYOffset_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.trackBarControlYOffset, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_YOffset, Cursor.Position); }

		private void spinEditYOffset_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.spinEditYOffset, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_YOffset, Cursor.Position); }

		private void trackBarControlWidth_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.trackBarControlWidth, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_Width, Cursor.Position); }

		private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.spinEditWidth, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_Width, Cursor.Position); }

		private void trackBarControlLength_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.trackBarControlLength, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_Length, Cursor.Position); }

		private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.spinEditLength, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_Length, Cursor.Position); }

		private void trackBarControlRectangleValue_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.trackBarControlRectangleValue, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_RectangleValue, Cursor.Position); }

		private void spinEditRectangleValue_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.spinEditRectangleValue, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_RectangleValue, Cursor.Position); }

		private void trackBarControlOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.trackBarControlOutsideValue, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_OutsideValue, Cursor.Position); }

		private void spinEditOutsideValue_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.spinEditOutsideValue, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_OutsideValue, Cursor.Position); }

		private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent) { System.Windows.Forms.Help.ShowPopup(this.checkEditFillOutside, Properties.Resources.zFormGeneratorShapeFilledRectangle_ContextHelp_FillOutside, Cursor.Position); }

		//Private methods.
		private void ResetForm() { this.m_cRectangleDeviceLocal.Copy(this.m_cRectangleDeviceSource); }

		/// <summary>
		/// Pushes all local device values into the controls; callers block events first so the
		/// handlers do not write the values straight back. Float values are truncated for the track
		/// bars and passed as decimals to the spin editors.
		/// </summary>
		private void SetControlsToProperties()
		{
			this.trackBarControlXOffset.Value = this.m_cRectangleDeviceLocal.XOffset;
			this.spinEditXOffset.Value = this.m_cRectangleDeviceLocal.XOffset;
			this.trackBarControlYOffset.Value = this.m_cRectangleDeviceLocal.YOffset;
			this.spinEditYOffset.Value = this.m_cRectangleDeviceLocal.YOffset;
			this.trackBarControlWidth.Value = this.m_cRectangleDeviceLocal.Width;
			this.spinEditWidth.Value = this.m_cRectangleDeviceLocal.Width;
			this.trackBarControlLength.Value = this.m_cRectangleDeviceLocal.Length;
			this.spinEditLength.Value = this.m_cRectangleDeviceLocal.Length;
			this.trackBarControlRectangleValue.Value = (int)this.m_cRectangleDeviceLocal.RectangleValue;
			this.spinEditRectangleValue.Value = (decimal)this.m_cRectangleDeviceLocal.RectangleValue;
			this.trackBarControlOutsideValue.Value = (int)this.m_cRectangleDeviceLocal.OutsideValue;
			this.spinEditOutsideValue.Value = (decimal)this.m_cRectangleDeviceLocal.OutsideValue;
			this.checkEditFillOutside.Checked = this.m_cRectangleDeviceLocal.DoFillOutside;
		}

		/// <summary>
		/// Only builds when the preview control is in real-time mode; otherwise edits are shown
		/// after Preview or F5.
		/// </summary>
		private void RealtimePreview()
		{
			if (this.xucPreviewBitmapMain.IsRealTimePreview) { this.DrawPreview(); }
		}

		/// <summary>
		/// OK, Cancel and the window close button are disabled for the duration of the build, and
		/// the busy flag is set before the worker starts so that any request arriving in the
		/// meantime is queued instead of calling RunWorkerAsync on a busy worker.
		/// </summary>
		private void DrawPreview()
		{
			if (!this.m_nIsBackgroundWorkerBusy)
			{
				this.simpleButtonOK.Enabled = false;
				this.simpleButtonCancel.Enabled = false;
				WinForms.FormCloseButton.Enable(this, false);
				this.xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);
				this.m_nIsBackgroundWorkerBusy = true;
				this.m_backgroundWorker.RunWorkerAsync();
				return;
			}
			// Reached when a build is already running; RunWorkerCompleted picks the flag up and
			// starts one more build.
			this.m_nIsBackgroundWorkerRunPending = true;
		}

		/// <summary>
		/// Runs on the worker thread: the source datamap is copied into the modified buffer, and
		/// only if that copy succeeds is the rectangle applied to it, with the worker passed in so
		/// Execute can report progress. The panel is drawn either way.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			if (this.xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
			{
				this.m_cRectangleDeviceLocal.Execute(this.xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, this.m_backgroundWorker);
			}
			this.xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
			e.Result = true;
		}

		/// <summary>
		/// Raised on the UI thread, so the progress bar can be updated directly.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) { this.progressBarControlBuild.Position = e.ProgressPercentage; }

		/// <summary>
		/// Runs on the UI thread; the panel is refreshed only when the work finished without an
		/// error and returned true. The build time shown is read from the local device after it has
		/// executed.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Error == null && (bool)e.Result) { this.xucPreviewBitmapMain.PreviewDatamapPanel.Refresh(); }
			int nExecuteTime = this.m_cRectangleDeviceLocal.ExecuteTime;
			this.xucPreviewBitmapMain.SetTimeToBuildCaption(nExecuteTime);
			this.simpleButtonOK.Enabled = true;
			this.simpleButtonCancel.Enabled = true;
			WinForms.FormCloseButton.Enable(this, true);
			this.progressBarControlBuild.Position = 0;
			// The busy flag must be cleared before the pending check, otherwise the DrawPreview
			// call below would only set the pending flag again and no rerun would start.
			this.m_nIsBackgroundWorkerBusy = false;
			// The pending flag is cleared before DrawPreview so that only requests arriving during
			// the new build cause another rerun.
			if (this.m_nIsBackgroundWorkerRunPending) { this.m_nIsBackgroundWorkerRunPending = false; this.DrawPreview(); }
		}
	}
}
