/*
 * A dialog edits the parameters of a pyramid gradient on a local working copy of the caller's
 * device, and previews the result on a background thread. Load checks the source device and its
 * datamap. It fits the X, Y and Size ranges to the datamap's dimensions, copies the source into
 * the local device and pushes its values into pairs of trackbar and spin controls. Each control
 * change mirrors its partner, writes the local device and may request a preview. DrawPreview
 * starts the worker when it is idle and otherwise queues a single rerun, which the completion
 * handler starts. Only the OK button writes the local device back to the source.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
	/// <summary>
	/// Holds two devices: the caller's source, which is written only in simpleButtonOK_Click, and a
	/// local copy that every control edits and every preview executes.
	/// </summary>
	internal class xformPyramid : XtraForm
	{
		/// <summary>
		/// Set through dlgPyramidDevice before the form loads. Load closes the form if it is null
		/// or its datamap is empty.
		/// </summary>
		PyramidDevice m_cPyramidDeviceSource;
		/// <summary>
		/// Created with the form so handlers always have a target. ResetForm overwrites it with the
		/// source's values.
		/// </summary>
		PyramidDevice m_cPyramidDeviceLocal = new PyramidDevice();
		/// <summary>
		/// Guard against re-entry. A ValueChanged handler sets it before writing its partner
		/// control, so the partner's handler returns at once instead of bouncing the value back and
		/// starting a second preview. Bulk updates such as Load, Paste, Reset and Default also set
		/// it around their control writes.
		/// </summary>
		bool m_nDoBlockEvents;

		/// <summary>
		/// Runs the device and redraws the preview off the UI thread. It is not added to
		/// components, so FormClosed disposes it.
		/// </summary>
		BackgroundWorker m_backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// Set on the UI thread just before RunWorkerAsync and cleared in RunWorkerCompleted.
		/// DrawPreview and FormClosing both test it.
		/// </summary>
		volatile bool m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// Holds at most one queued request. Any number of preview requests made during a build
		/// collapse into one rerun after it.
		/// </summary>
		volatile bool m_nIsBackgroundWorkerRunPending;

		#region xformPyramid

		public xformPyramid()
		{
			// The designer controls must exist before InitializeFormContent configures them.
			InitializeComponent();
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			// Events stay blocked while ranges are set, because changing a range can change a
			// control's value. Without the block, the handlers would write the local device or
			// request a preview before Load has run.
			m_nDoBlockEvents = true;

			DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			DevExpressx.XtraFormx.SetKeyPreview(this);
			DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			// These are the initial ranges. Load replaces the X, Y and Size limits with ones taken
			// from the datamap. Start, End and Fill keep 0 to 100.
			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX, -500000, 500000);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlX);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditX, -500000, 500000);
			DevExpressx.SpinEditx.FiringModeDelay(spinEditX);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditX);

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY, -500000, 500000);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlY);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditY, -500000, 500000);
			DevExpressx.SpinEditx.FiringModeDelay(spinEditY);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditY);

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSize, 5, 1000000);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlSize);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSize);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditSize, 5, 1000000);
			DevExpressx.SpinEditx.FiringModeDelay(spinEditSize);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSize);

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlStartValue, 0, 100);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlStartValue);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlStartValue);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditStartValue, 0, 100);
			DevExpressx.SpinEditx.FiringModeDelay(spinEditStartValue);
			DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditStartValue);

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlEndValue, 0, 100);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlEndValue);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlEndValue);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditEndValue, 0, 100);
			DevExpressx.SpinEditx.FiringModeDelay(spinEditEndValue);
			DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditEndValue);

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlFillValue, 0, 100);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlFillValue);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlFillValue);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditFillValue, 0, 100);
			DevExpressx.SpinEditx.FiringModeDelay(spinEditFillValue);
			DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFillValue);

			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
			m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			// ProgressChanged is raised only when WorkerReportsProgress is true. Execute receives
			// the worker, so it can report progress for the build bar.
			m_backgroundWorker.WorkerReportsProgress = true;
			// A started preview cannot be cancelled and always runs to completion. This is why
			// FormClosing refuses to close while a build is running.
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Write-only. It must be assigned before the form is shown, or Load closes the dialog
		/// straight away.
		/// </summary>
		public PyramidDevice dlgPyramidDevice { set { m_cPyramidDeviceSource = value; } }

		private void xformPyramid_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;

			// The dialog closes before any control is filled, and the source device is not
			// touched.
			if (m_cPyramidDeviceSource == null)
			{
				Close();
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cPyramidDeviceSource.Datamap))
			{
				Close();
				return;
			}

			// Set PreviewDatamap Panel
			xucPreviewBitmapMain.Initialize(WinForms.Preview.PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cPyramidDeviceSource.Datamap);
			xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
			xucPreviewBitmapMain.SetPopsCaption(m_cPyramidDeviceSource.SIMDCount, m_cPyramidDeviceSource.ThreadCount);

			// Set limitations
			int minX = 0;
			// Width sets the X range and Length sets the Y range. For example, a datamap 640 wide
			// and 480 long gives X from 0 to 639 and Y from 0 to 479.
			int maxX = m_cPyramidDeviceSource.Datamap.Width - 1;
			int minY = 0;
			int maxY = m_cPyramidDeviceSource.Datamap.Length - 1;

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlX, minX, maxX);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlX);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlX);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditX, minX, maxX);

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlY, minY, maxY);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlY);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlY);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditY, minY, maxY);

			// Size may reach twice the width, so a width of 640 gives Size from 5 to 1280. The
			// lower bound of 5 matches the constructor.
			int maxSize = m_cPyramidDeviceSource.Datamap.Width * 2;
			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSize, 5, maxSize);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlSize);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSize);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditSize, 5, maxSize);

			// Copy original values to local PyramidDevice
			ResetForm();
			// Set controls to local PyramidDevice
			SetControlsToProperties();

			// The ranges are narrowed before ResetForm and SetControlsToProperties run, so the
			// stored values are written into the final ranges.
			m_nDoBlockEvents = false;
		}

		private void xformPyramid_Shown(object sender, EventArgs e)
		{
			xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
			// Ends the AppStarting cursor set in InitializeFormContent and Load.
			Cursor.Current = Cursors.Default;
		}

		private void xformPyramid_FormClosing(object sender, FormClosingEventArgs e)
		{
			// DoWork uses the preview panel and the local device, and the worker cannot be
			// cancelled. A close request that arrives while a build runs is therefore refused.
			// DrawPreview disables OK, Cancel and the close button, and this check covers the
			// remaining ways to close.
			if (m_nIsBackgroundWorkerBusy)
				e.Cancel = true;
		}

		private void xformPyramid_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The worker is not held in components, so Dispose(bool) would not release it.
			if (m_backgroundWorker != null)
				m_backgroundWorker.Dispose();
		}

		private void xformPyramid_KeyDown(object sender, KeyEventArgs e)
		{
			// Refresh preview
			if (e.KeyCode == Keys.F5)
			{
				// F5 builds a preview even when real-time preview is off. The form receives the
				// key first because InitializeFormContent turns on key preview.
				DrawPreview();
				e.Handled = true;
			}
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// Store the parameters for later use.
			m_cPyramidDeviceSource.Copy(m_cPyramidDeviceLocal);
			// OK is disabled during a build, so the local device is not being executed when its
			// values are copied.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void simpleButtonRandom_Click(object sender, EventArgs e)
		{
			// Set limitations
			int minX = 0;
			// The same limits as Load, recomputed so the random values fit the current control
			// ranges.
			int maxX = m_cPyramidDeviceSource.Datamap.Width - 1;
			int minY = 0;
			int maxY = m_cPyramidDeviceSource.Datamap.Length - 1;
			int maxSize = m_cPyramidDeviceSource.Datamap.Width * 2;

			RandomNumber cRandomNumber = new RandomNumber();

			m_cPyramidDeviceLocal.X = cRandomNumber.GetNumber(minX, maxX);
			m_cPyramidDeviceLocal.Y = cRandomNumber.GetNumber(minY, maxY);
			m_cPyramidDeviceLocal.Size = cRandomNumber.GetNumber(5, maxSize);
			m_cPyramidDeviceLocal.StartValue = (float)cRandomNumber.GetNumber(0d, 100d);
			// FillValue and FillOutside are left as they are. Start and End may be fractional: the
			// spin edits show them in full and the trackbars show their truncated integers.
			m_cPyramidDeviceLocal.EndValue = (float)cRandomNumber.GetNumber(0d, 100d);

			// Events are blocked while the controls are set, so their handlers do not write
			// truncated trackbar values back or start previews of their own.
			m_nDoBlockEvents = true;
			SetControlsToProperties();
			m_nDoBlockEvents = false;
			// Called directly rather than through RealtimePreview, so a random set is always
			// previewed.
			DrawPreview();
		}

		private void simpleButtonPreview_Click(object sender, EventArgs e)
		{
			DrawPreview();
		}

		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Copies the local device, including edits not yet confirmed with OK.
			m_cPyramidDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cPyramidDeviceLocal.FromClipboard();
			// The controls are updated with events blocked, so a paste does not start a preview.
			// The Preview button or F5 shows the pasted values.
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Reset local device to original device
			ResetForm();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Set the device to default properties
			m_cPyramidDeviceLocal.Default();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Each trackbar and spin pair follows this pattern: block events, mirror the value into
		/// the partner, write the device, then maybe preview. DrawPreview only starts the worker,
		/// so the guard is cleared quickly.
		/// </summary>
		private void trackBarControlX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			spinEditX.Value = trackBarControlX.Value;
			m_cPyramidDeviceLocal.X = trackBarControlX.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void spinEditX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			// The cast truncates toward zero. X is an integer, so the trackbar and the device get
			// the same value.
			trackBarControlX.Value = (int)spinEditX.Value;
			m_cPyramidDeviceLocal.X = (int)spinEditX.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlY_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			spinEditY.Value = trackBarControlY.Value;
			m_cPyramidDeviceLocal.Y = trackBarControlY.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void spinEditY_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			trackBarControlY.Value = (int)spinEditY.Value;
			m_cPyramidDeviceLocal.Y = (int)spinEditY.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlStartValue_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			spinEditStartValue.Value = trackBarControlStartValue.Value;
			// The trackbar supplies only whole numbers, so a drag sets StartValue to an integer.
			m_cPyramidDeviceLocal.StartValue = trackBarControlStartValue.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void spinEditStartValue_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			// A fractional spin value is truncated for the trackbar only. For example, 37.6 puts
			// the trackbar at 37, while the device gets StartValue 37.6f.
			trackBarControlStartValue.Value = (int)spinEditStartValue.Value;
			m_cPyramidDeviceLocal.StartValue = (float)spinEditStartValue.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlEndValue_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			spinEditEndValue.Value = trackBarControlEndValue.Value;
			m_cPyramidDeviceLocal.EndValue = trackBarControlEndValue.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void spinEditEndValue_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			trackBarControlEndValue.Value = (int)spinEditEndValue.Value;
			// The same split as StartValue: the trackbar gets the truncated integer and the device
			// keeps the decimal as a float.
			m_cPyramidDeviceLocal.EndValue = (float)spinEditEndValue.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			spinEditSize.Value = trackBarControlSize.Value;
			m_cPyramidDeviceLocal.Size = trackBarControlSize.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void spinEditSize_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			// Size is integral, so the trackbar and the device both get the whole spin value.
			trackBarControlSize.Value = (int)spinEditSize.Value;
			m_cPyramidDeviceLocal.Size = (int)spinEditSize.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlFillValue_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			spinEditFillValue.Value = trackBarControlFillValue.Value;
			m_cPyramidDeviceLocal.FillValue = trackBarControlFillValue.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void spinEditFillValue_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_nDoBlockEvents = true;
			trackBarControlFillValue.Value = (int)spinEditFillValue.Value;
			// The same split as the other value rows: the trackbar is truncated and FillValue
			// keeps the fraction.
			m_cPyramidDeviceLocal.FillValue = (float)spinEditFillValue.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void checkEditFillOutside_CheckedChanged(object sender, EventArgs e)
		{
			// This handler does not test m_nDoBlockEvents. It also runs when
			// SetControlsToProperties changes Checked, writing the same value back and possibly
			// requesting a preview.
			m_cPyramidDeviceLocal.FillOutside = checkEditFillOutside.Checked;
			RealtimePreview();
		}

		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each HelpRequested handler shows a resource text as a popup at the cursor. The
			// trackbar and spin edit in a pair share one text.
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonRandom, Properties.Resources.zFormGeneratorGradient_ContextHelp_Random, Cursor.Position);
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

		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}

		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}

		private void trackBarControlX_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlX, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_X, Cursor.Position);
		}

		private void spinEditX_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditX, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_X, Cursor.Position);
		}

		private void trackBarControlY_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlY, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_Y, Cursor.Position);
		}

		private void spinEditY_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditY, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_Y, Cursor.Position);
		}

		private void trackBarControlSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlSize, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_Size, Cursor.Position);
		}

		private void spinEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditSize, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_Size, Cursor.Position);
		}

		private void trackBarControlStartValue_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlStartValue, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_StartValue, Cursor.Position);
		}

		private void spinEditStartValue_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditStartValue, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_StartValue, Cursor.Position);
		}

		private void trackBarControlEndValue_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlEndValue, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_EndValue, Cursor.Position);
		}

		private void spinEditEndValue_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditEndValue, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_EndValue, Cursor.Position);
		}

		private void trackBarControlFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlFillValue, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_FillValue, Cursor.Position);
		}

		private void spinEditFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditFillValue, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_FillValue, Cursor.Position);
		}

		private void checkEditFillOutside_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditFillOutside, Properties.Resources.zFormGeneratorGradientPyramid_ContextHelp_FillOutside, Cursor.Position);
		}
		#endregion

		#region Functions
		private void ResetForm()
		{
			// Called by Load and by Reset. It copies the source's values into the local device.
			m_cPyramidDeviceLocal.Copy(m_cPyramidDeviceSource);
		}

		/// <summary>
		/// Every caller blocks events around this method, so the ValueChanged handlers do not write
		/// truncated trackbar values back into the device.
		/// </summary>
		private void SetControlsToProperties()
		{
			trackBarControlX.Value = m_cPyramidDeviceLocal.X;
			spinEditX.Value = m_cPyramidDeviceLocal.X;

			trackBarControlY.Value = m_cPyramidDeviceLocal.Y;
			spinEditY.Value = m_cPyramidDeviceLocal.Y;

			trackBarControlSize.Value = m_cPyramidDeviceLocal.Size;
			spinEditSize.Value = m_cPyramidDeviceLocal.Size;

			// Float values are truncated for the trackbars and kept exact for the spin edits. For
			// example, StartValue 42.9 puts the trackbar at 42 and the spin edit at 42.9.
			trackBarControlStartValue.Value = (int)m_cPyramidDeviceLocal.StartValue;
			spinEditStartValue.Value = (decimal)m_cPyramidDeviceLocal.StartValue;

			trackBarControlEndValue.Value = (int)m_cPyramidDeviceLocal.EndValue;
			spinEditEndValue.Value = (decimal)m_cPyramidDeviceLocal.EndValue;

			trackBarControlFillValue.Value = (int)m_cPyramidDeviceLocal.FillValue;
			spinEditFillValue.Value = (decimal)m_cPyramidDeviceLocal.FillValue;

			checkEditFillOutside.Checked = m_cPyramidDeviceLocal.FillOutside;
		}

		private void RealtimePreview()
		{
			// With real-time preview off, edits change only the device. The preview waits for the
			// Preview button, F5 or Random.
			if (xucPreviewBitmapMain.IsRealTimePreview)
				DrawPreview();
		}

		private void DrawPreview()
		{
			// Runs on the UI thread. The busy flag prevents RunWorkerAsync on a running worker,
			// which throws InvalidOperationException.
			if (!m_nIsBackgroundWorkerBusy)
			{
				// Disable buttons
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				WinForms.FormCloseButton.Enable(this, false);
				xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);
				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
			}
			else
				m_nIsBackgroundWorkerRunPending = true;
		}

		/// <summary>
		/// Runs on the worker thread. The device executes only when the source datamap was copied
		/// into the modified datamap. Draw runs either way. Result is always true, so success in
		/// RunWorkerCompleted depends on Error.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Use local device to preview the image
			if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
			{
				m_cPyramidDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
			}
			xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
			e.Result = true;
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Raised on the UI thread because RunWorkerAsync was called there, so the progress bar
			// can be set directly.
			progressBarControlBuild.Position = e.ProgressPercentage;
		}

		/// <summary>
		/// Runs on the UI thread. Reading e.Result when Error is set throws
		/// TargetInvocationException, so Error must be tested first in the condition.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// When datamap is created
			if (e.Error == null && (bool)e.Result)
			{
				xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
			}

			// The build-time caption is updated even after a failed build. It then replaces the
			// building caption set in DrawPreview.
			int buildTime = m_cPyramidDeviceLocal.ExecuteTime;
			xucPreviewBitmapMain.SetTimeToBuildCaption(buildTime);

			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			WinForms.FormCloseButton.Enable(this, true);
			progressBarControlBuild.Position = 0;

			// The busy flag is cleared before the pending check, so the queued DrawPreview finds
			// the worker idle and starts a real build.
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending)
			{
				// The flag is cleared before DrawPreview, so a new request that arrives during
				// that build can queue again.
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}

		#endregion

		#region designer
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.LabelControl labelControlX;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlX;
		private DevExpress.XtraEditors.SpinEdit spinEditX;
		private DevExpress.XtraEditors.LabelControl labelControlY;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlY;
		private DevExpress.XtraEditors.SpinEdit spinEditY;
		private DevExpress.XtraEditors.LabelControl labelControlSize;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlSize;
		private DevExpress.XtraEditors.SpinEdit spinEditSize;
		private DevExpress.XtraEditors.LabelControl labelControlStartValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlStartValue;
		private DevExpress.XtraEditors.SpinEdit spinEditStartValue;
		private DevExpress.XtraEditors.LabelControl labelControlEndValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlEndValue;
		private DevExpress.XtraEditors.SpinEdit spinEditEndValue;
		private DevExpress.XtraEditors.LabelControl labelControlFillValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlFillValue;
		private DevExpress.XtraEditors.SpinEdit spinEditFillValue;
		private DevExpress.XtraEditors.CheckEdit checkEditFillOutside;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
		/// <summary>
		/// Supplies the datamap panel, the real-time flag and the captions that the preview path
		/// uses.
		/// </summary>
		private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer's container is disposed here. The worker is disposed in
			// FormClosed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			labelControlX = new DevExpress.XtraEditors.LabelControl();
			trackBarControlX = new DevExpress.XtraEditors.TrackBarControl();
			spinEditX = new DevExpress.XtraEditors.SpinEdit();
			labelControlY = new DevExpress.XtraEditors.LabelControl();
			trackBarControlY = new DevExpress.XtraEditors.TrackBarControl();
			spinEditY = new DevExpress.XtraEditors.SpinEdit();
			labelControlSize = new DevExpress.XtraEditors.LabelControl();
			trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
			spinEditSize = new DevExpress.XtraEditors.SpinEdit();
			labelControlStartValue = new DevExpress.XtraEditors.LabelControl();
			trackBarControlStartValue = new DevExpress.XtraEditors.TrackBarControl();
			spinEditStartValue = new DevExpress.XtraEditors.SpinEdit();
			labelControlEndValue = new DevExpress.XtraEditors.LabelControl();
			trackBarControlEndValue = new DevExpress.XtraEditors.TrackBarControl();
			spinEditEndValue = new DevExpress.XtraEditors.SpinEdit();
			labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
			trackBarControlFillValue = new DevExpress.XtraEditors.TrackBarControl();
			spinEditFillValue = new DevExpress.XtraEditors.SpinEdit();
			checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
			simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			xucPreviewBitmapMain = new WinForms.Preview.xUCPreviewDatamap();
			((System.ComponentModel.ISupportInitialize)trackBarControlX).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlX.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditX.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlY).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlY.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditY.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditSize.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlStartValue).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlStartValue.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditStartValue.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlEndValue).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlEndValue.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditEndValue.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFillValue).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFillValue.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditFillValue.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditFillOutside.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
			SuspendLayout();
			// 
			// simpleButtonCancel
			// 
			simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
			simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
			// 
			// simpleButtonOK
			// 
			simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
			simpleButtonOK.Margin = new Padding(15, 9, 9, 3);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += simpleButtonOK_Click;
			simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
			// 
			// labelControlX
			// 
			labelControlX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlX.Location = new System.Drawing.Point(796, 22);
			labelControlX.Margin = new Padding(9, 3, 3, 3);
			labelControlX.Name = "labelControlX";
			labelControlX.Size = new System.Drawing.Size(69, 15);
			labelControlX.TabIndex = 10;
			labelControlX.Text = "X:";
			// 
			// trackBarControlX
			// 
			trackBarControlX.EditValue = null;
			trackBarControlX.Location = new System.Drawing.Point(871, 18);
			trackBarControlX.Name = "trackBarControlX";
			trackBarControlX.Properties.AutoSize = false;
			trackBarControlX.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlX.Size = new System.Drawing.Size(263, 23);
			trackBarControlX.TabIndex = 11;
			trackBarControlX.ValueChanged += trackBarControlX_ValueChanged;
			trackBarControlX.HelpRequested += trackBarControlX_HelpRequested;
			// 
			// spinEditX
			// 
			spinEditX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditX.Location = new System.Drawing.Point(1140, 20);
			spinEditX.Margin = new Padding(3, 3, 30, 3);
			spinEditX.Name = "spinEditX";
			spinEditX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditX.Size = new System.Drawing.Size(100, 20);
			spinEditX.TabIndex = 12;
			spinEditX.ValueChanged += spinEditX_ValueChanged;
			spinEditX.HelpRequested += spinEditX_HelpRequested;
			// 
			// labelControlY
			// 
			labelControlY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlY.Location = new System.Drawing.Point(796, 51);
			labelControlY.Name = "labelControlY";
			labelControlY.Size = new System.Drawing.Size(69, 15);
			labelControlY.TabIndex = 13;
			labelControlY.Text = "Y:";
			// 
			// trackBarControlY
			// 
			trackBarControlY.EditValue = null;
			trackBarControlY.Location = new System.Drawing.Point(871, 47);
			trackBarControlY.Name = "trackBarControlY";
			trackBarControlY.Properties.AutoSize = false;
			trackBarControlY.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlY.Size = new System.Drawing.Size(263, 23);
			trackBarControlY.TabIndex = 14;
			trackBarControlY.ValueChanged += trackBarControlY_ValueChanged;
			trackBarControlY.HelpRequested += trackBarControlY_HelpRequested;
			// 
			// spinEditY
			// 
			spinEditY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditY.Location = new System.Drawing.Point(1140, 49);
			spinEditY.Name = "spinEditY";
			spinEditY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditY.Size = new System.Drawing.Size(100, 20);
			spinEditY.TabIndex = 15;
			spinEditY.ValueChanged += spinEditY_ValueChanged;
			spinEditY.HelpRequested += spinEditY_HelpRequested;
			// 
			// labelControlSize
			// 
			labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlSize.Location = new System.Drawing.Point(796, 80);
			labelControlSize.Name = "labelControlSize";
			labelControlSize.Size = new System.Drawing.Size(69, 15);
			labelControlSize.TabIndex = 16;
			labelControlSize.Text = "Size:";
			// 
			// trackBarControlSize
			// 
			trackBarControlSize.EditValue = null;
			trackBarControlSize.Location = new System.Drawing.Point(871, 76);
			trackBarControlSize.Name = "trackBarControlSize";
			trackBarControlSize.Properties.AutoSize = false;
			trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlSize.Size = new System.Drawing.Size(263, 23);
			trackBarControlSize.TabIndex = 17;
			trackBarControlSize.ValueChanged += trackBarControlSize_ValueChanged;
			trackBarControlSize.HelpRequested += trackBarControlSize_HelpRequested;
			// 
			// spinEditSize
			// 
			spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditSize.Location = new System.Drawing.Point(1140, 78);
			spinEditSize.Name = "spinEditSize";
			spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditSize.Size = new System.Drawing.Size(100, 20);
			spinEditSize.TabIndex = 18;
			spinEditSize.ValueChanged += spinEditSize_ValueChanged;
			spinEditSize.HelpRequested += spinEditSize_HelpRequested;
			// 
			// labelControlStartValue
			// 
			labelControlStartValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlStartValue.Location = new System.Drawing.Point(796, 109);
			labelControlStartValue.Name = "labelControlStartValue";
			labelControlStartValue.Size = new System.Drawing.Size(69, 15);
			labelControlStartValue.TabIndex = 19;
			labelControlStartValue.Text = "Start value:";
			// 
			// trackBarControlStartValue
			// 
			trackBarControlStartValue.EditValue = null;
			trackBarControlStartValue.Location = new System.Drawing.Point(871, 105);
			trackBarControlStartValue.Name = "trackBarControlStartValue";
			trackBarControlStartValue.Properties.AutoSize = false;
			trackBarControlStartValue.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlStartValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlStartValue.Size = new System.Drawing.Size(263, 23);
			trackBarControlStartValue.TabIndex = 20;
			trackBarControlStartValue.ValueChanged += trackBarControlStartValue_ValueChanged;
			trackBarControlStartValue.HelpRequested += trackBarControlStartValue_HelpRequested;
			// 
			// spinEditStartValue
			// 
			spinEditStartValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditStartValue.Location = new System.Drawing.Point(1140, 107);
			spinEditStartValue.Name = "spinEditStartValue";
			spinEditStartValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditStartValue.Size = new System.Drawing.Size(100, 20);
			spinEditStartValue.TabIndex = 21;
			spinEditStartValue.ValueChanged += spinEditStartValue_ValueChanged;
			spinEditStartValue.HelpRequested += spinEditStartValue_HelpRequested;
			// 
			// labelControlEndValue
			// 
			labelControlEndValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlEndValue.Location = new System.Drawing.Point(796, 138);
			labelControlEndValue.Name = "labelControlEndValue";
			labelControlEndValue.Size = new System.Drawing.Size(69, 15);
			labelControlEndValue.TabIndex = 22;
			labelControlEndValue.Text = "End value:";
			// 
			// trackBarControlEndValue
			// 
			trackBarControlEndValue.EditValue = null;
			trackBarControlEndValue.Location = new System.Drawing.Point(871, 134);
			trackBarControlEndValue.Name = "trackBarControlEndValue";
			trackBarControlEndValue.Properties.AutoSize = false;
			trackBarControlEndValue.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlEndValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlEndValue.Size = new System.Drawing.Size(263, 23);
			trackBarControlEndValue.TabIndex = 23;
			trackBarControlEndValue.ValueChanged += trackBarControlEndValue_ValueChanged;
			trackBarControlEndValue.HelpRequested += trackBarControlEndValue_HelpRequested;
			// 
			// spinEditEndValue
			// 
			spinEditEndValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditEndValue.Location = new System.Drawing.Point(1140, 136);
			spinEditEndValue.Name = "spinEditEndValue";
			spinEditEndValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditEndValue.Size = new System.Drawing.Size(100, 20);
			spinEditEndValue.TabIndex = 24;
			spinEditEndValue.ValueChanged += spinEditEndValue_ValueChanged;
			spinEditEndValue.HelpRequested += spinEditEndValue_HelpRequested;
			// 
			// labelControlFillValue
			// 
			labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlFillValue.Location = new System.Drawing.Point(796, 167);
			labelControlFillValue.Name = "labelControlFillValue";
			labelControlFillValue.Size = new System.Drawing.Size(69, 15);
			labelControlFillValue.TabIndex = 25;
			labelControlFillValue.Text = "Fill value:";
			// 
			// trackBarControlFillValue
			// 
			trackBarControlFillValue.EditValue = null;
			trackBarControlFillValue.Location = new System.Drawing.Point(871, 163);
			trackBarControlFillValue.Name = "trackBarControlFillValue";
			trackBarControlFillValue.Properties.AutoSize = false;
			trackBarControlFillValue.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlFillValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlFillValue.Size = new System.Drawing.Size(263, 23);
			trackBarControlFillValue.TabIndex = 26;
			trackBarControlFillValue.ValueChanged += trackBarControlFillValue_ValueChanged;
			trackBarControlFillValue.HelpRequested += trackBarControlFillValue_HelpRequested;
			// 
			// spinEditFillValue
			// 
			spinEditFillValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditFillValue.Location = new System.Drawing.Point(1140, 165);
			spinEditFillValue.Name = "spinEditFillValue";
			spinEditFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditFillValue.Size = new System.Drawing.Size(100, 20);
			spinEditFillValue.TabIndex = 27;
			spinEditFillValue.ValueChanged += spinEditFillValue_ValueChanged;
			spinEditFillValue.HelpRequested += spinEditFillValue_HelpRequested;
			// 
			// checkEditFillOutside
			// 
			checkEditFillOutside.Location = new System.Drawing.Point(871, 192);
			checkEditFillOutside.Name = "checkEditFillOutside";
			checkEditFillOutside.Properties.Caption = "Fill outside";
			checkEditFillOutside.Size = new System.Drawing.Size(75, 20);
			checkEditFillOutside.TabIndex = 28;
			checkEditFillOutside.CheckedChanged += checkEditFillOutside_CheckedChanged;
			checkEditFillOutside.HelpRequested += checkEditFillOutside_HelpRequested;
			// 
			// simpleButtonRandom
			// 
			simpleButtonRandom.Location = new System.Drawing.Point(1285, 82);
			simpleButtonRandom.Margin = new Padding(3, 9, 9, 3);
			simpleButtonRandom.Name = "simpleButtonRandom";
			simpleButtonRandom.Size = new System.Drawing.Size(75, 23);
			simpleButtonRandom.TabIndex = 2;
			simpleButtonRandom.Text = "Random";
			simpleButtonRandom.Click += simpleButtonRandom_Click;
			simpleButtonRandom.HelpRequested += simpleButtonRandom_HelpRequested;
			// 
			// simpleButtonPaste
			// 
			simpleButtonPaste.Location = new System.Drawing.Point(1285, 230);
			simpleButtonPaste.Margin = new Padding(3, 3, 9, 15);
			simpleButtonPaste.Name = "simpleButtonPaste";
			simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			simpleButtonPaste.TabIndex = 6;
			simpleButtonPaste.Text = "Paste";
			simpleButtonPaste.Click += simpleButtonPaste_Click;
			simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
			// 
			// simpleButtonCopy
			// 
			simpleButtonCopy.Location = new System.Drawing.Point(1285, 201);
			simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
			simpleButtonCopy.Name = "simpleButtonCopy";
			simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			simpleButtonCopy.TabIndex = 5;
			simpleButtonCopy.Text = "Copy";
			simpleButtonCopy.Click += simpleButtonCopy_Click;
			simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
			// 
			// simpleButtonDefault
			// 
			simpleButtonDefault.Location = new System.Drawing.Point(1285, 300);
			simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
			simpleButtonDefault.Name = "simpleButtonDefault";
			simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			simpleButtonDefault.TabIndex = 8;
			simpleButtonDefault.Text = "Default";
			simpleButtonDefault.Click += simpleButtonDefault_Click;
			simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
			// 
			// simpleButtonReset
			// 
			simpleButtonReset.Location = new System.Drawing.Point(1285, 271);
			simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
			simpleButtonReset.Name = "simpleButtonReset";
			simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			simpleButtonReset.TabIndex = 7;
			simpleButtonReset.Text = "Reset";
			simpleButtonReset.Click += simpleButtonReset_Click;
			simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
			// 
			// progressBarControlBuild
			// 
			progressBarControlBuild.Location = new System.Drawing.Point(1285, 155);
			progressBarControlBuild.Name = "progressBarControlBuild";
			progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			progressBarControlBuild.TabIndex = 4;
			// 
			// simpleButtonPreview
			// 
			simpleButtonPreview.Location = new System.Drawing.Point(1285, 126);
			simpleButtonPreview.Margin = new Padding(3, 18, 9, 3);
			simpleButtonPreview.Name = "simpleButtonPreview";
			simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
			simpleButtonPreview.TabIndex = 3;
			simpleButtonPreview.Text = "Preview";
			simpleButtonPreview.Click += simpleButtonPreview_Click;
			simpleButtonPreview.HelpRequested += simpleButtonPreview_HelpRequested;
			// 
			// xucPreviewBitmapMain
			// 
			xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
			xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
			xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
			xucPreviewBitmapMain.TabIndex = 9;
			// 
			// xformPyramid
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1378, 868);
			Controls.Add(xucPreviewBitmapMain);
			Controls.Add(progressBarControlBuild);
			Controls.Add(simpleButtonPreview);
			Controls.Add(simpleButtonPaste);
			Controls.Add(simpleButtonCopy);
			Controls.Add(simpleButtonDefault);
			Controls.Add(simpleButtonReset);
			Controls.Add(simpleButtonRandom);
			Controls.Add(checkEditFillOutside);
			Controls.Add(spinEditFillValue);
			Controls.Add(trackBarControlFillValue);
			Controls.Add(labelControlFillValue);
			Controls.Add(spinEditEndValue);
			Controls.Add(trackBarControlEndValue);
			Controls.Add(labelControlEndValue);
			Controls.Add(spinEditStartValue);
			Controls.Add(trackBarControlStartValue);
			Controls.Add(labelControlStartValue);
			Controls.Add(spinEditSize);
			Controls.Add(trackBarControlSize);
			Controls.Add(labelControlSize);
			Controls.Add(spinEditY);
			Controls.Add(trackBarControlY);
			Controls.Add(labelControlY);
			Controls.Add(spinEditX);
			Controls.Add(trackBarControlX);
			Controls.Add(labelControlX);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			Name = "xformPyramid";
			Text = "Pyramid Gradient";
			FormClosing += xformPyramid_FormClosing;
			FormClosed += xformPyramid_FormClosed;
			Load += xformPyramid_Load;
			Shown += xformPyramid_Shown;
			KeyDown += xformPyramid_KeyDown;
			((System.ComponentModel.ISupportInitialize)trackBarControlX.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlX).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditX.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlY.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlY).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditY.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditSize.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlStartValue.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlStartValue).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditStartValue.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlEndValue.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlEndValue).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditEndValue.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFillValue.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFillValue).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditFillValue.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditFillOutside.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
