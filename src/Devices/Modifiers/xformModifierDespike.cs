/*
 * Edits a DespikeDevice's minimum distance, reduce-by percentage and pass count on a private
 * working copy, and writes that copy back to the caller's device only when OK is pressed. The
 * caller sets dlgDespikeDevice before showing the form, and Load copies that source into the
 * working copy. Each setting appears on a track bar and a spin edit, and their ValueChanged
 * handlers keep the pair and the working copy in step. The m_nDoBlockEvents flag stops those
 * handlers from reacting while code is setting control values.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal partial class xformModifierDespike : XtraForm
	{
		/// <summary>
		/// Track bars hold integers, so the minimum distance is scaled by this factor: track bar
		/// values 1 to 1000 map to distances 0.001 to 1, and a track value of 250 means 0.25.
		/// </summary>
		private const    float          TRACKBAR_MULTIPLIER    = 1000f;
		/// <summary>
		/// The caller's device; it is read by Reset and Load and written only in the OK handler.
		/// </summary>
		private          DespikeDevice  m_cDespikeDeviceSource = null;

		/// <summary>
		/// Working copy that every control, Copy, Paste, Default and Reset act on, so Cancel leaves
		/// the source untouched.
		/// </summary>
		private DespikeDevice m_cDespikeDeviceLocal = new DespikeDevice();
		/// <summary>
		/// While true, every ValueChanged handler returns at once; this keeps a handler from
		/// re-entering itself through the partner control it updates.
		/// </summary>
		private bool          m_nDoBlockEvents      = false;

		public xformModifierDespike()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		/// <summary>
		/// The ranges of each pair must agree once scaling is applied: distance 1..1000 on the
		/// track bar against 0.001..1 on the spin edit, percent 1..200 on both, and passes 1..5 on
		/// both.
		/// </summary>
		private void InitializeFormContent()
		{
			// The busy cursor set here and in Load is restored in the Shown handler.
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			// General form initialization.
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			// Buttons.
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			// Minimum distance controls.
			TrackBarControlx.MinimumMaximum(trackBarControlMinimumDistance, 1, 1000);
			TrackBarControlx.LargeChange(trackBarControlMinimumDistance);
			TrackBarControlx.TickFrequency(trackBarControlMinimumDistance);
			SpinEditx.MinimumMaximum(spinEditMinimumDistance, 0.001M, 1M);
			SpinEditx.FiringModeDefault(spinEditMinimumDistance);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditMinimumDistance);
			// Reduce by percentage controls.
			TrackBarControlx.MinimumMaximum(trackBarControlReduceByPercent, 1, 200);
			TrackBarControlx.LargeChange(trackBarControlReduceByPercent);
			TrackBarControlx.TickFrequency(trackBarControlReduceByPercent);
			SpinEditx.MinimumMaximum(spinEditReduceByPercent, 1M, 200M);
			SpinEditx.FiringModeDefault(spinEditReduceByPercent);
			SpinEditx.MaskNumericDecimal(spinEditReduceByPercent);
			// Number of passes controls.
			TrackBarControlx.MinimumMaximum(trackBarControlPasses, 1, 5);
			TrackBarControlx.LargeChange(trackBarControlPasses);
			TrackBarControlx.TickFrequency(trackBarControlPasses);
			SpinEditx.MinimumMaximum(spinEditPasses, 1M, 5M);
			SpinEditx.FiringModeDefault(spinEditPasses);
			SpinEditx.MaskNumericDecimal(spinEditPasses);
			// Form initialization completed.
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Write-only; it must be set before the form loads, or Load closes the form.
		/// </summary>
		public DespikeDevice dlgDespikeDevice
		{
			set { m_cDespikeDeviceSource = value; }
		}

		private void xformModifierDespike_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			// Make sure there is an active data map.
			if (m_cDespikeDeviceSource == null)
			{
				Close();
				return;
			}
			// Also closes when the source has no usable data map, so the dialog never edits a
			// device with nothing to act on.
			if (Datamap.IsNullOrEmpty(m_cDespikeDeviceSource.Datamap))
			{
				Close();
				return;
			}
			// Initialise form.
			ResetForm();
			// ResetForm runs first so the controls show the source's values rather than the
			// defaults of a new DespikeDevice.
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void xformModifierDespike_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Reads the spin edits, which hold the exact values, before the working copy is pushed
			// into the source; the flag is left set because the form closes next.
			GetPropertiesFromControls();
			m_cDespikeDeviceSource.Copy(m_cDespikeDeviceLocal);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Copying changes no control, so the flag only guards against side effects of the
			// clipboard call.
			m_cDespikeDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cDespikeDeviceLocal.FromClipboard();
			// The pasted values reach the controls only through this refresh.
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Discards all edits by copying the source into the working copy again.
			ResetForm();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Default changes only the working copy; the source keeps its values until OK.
			m_cDespikeDeviceLocal.Default();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void trackBarControlMinimumDistance_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;
			m_nDoBlockEvents = true;
			// A track value of 37 gives 0.037, which is also written to the spin edit.
			float FMinimumDistance = trackBarControlMinimumDistance.Value / TRACKBAR_MULTIPLIER;
			m_cDespikeDeviceLocal.MinimumDistance = FMinimumDistance;
			spinEditMinimumDistance.Value         = (decimal)FMinimumDistance;
			m_nDoBlockEvents = false;
		}

		private void spinEditMinimumDistance_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;
			m_nDoBlockEvents = true;
			float FMinimumDistance = (float)spinEditMinimumDistance.Value;
			m_cDespikeDeviceLocal.MinimumDistance      = FMinimumDistance;
			// The cast truncates toward zero, so a spin value of 0.0375 becomes 37.5 and then 37
			// on the track bar.
			trackBarControlMinimumDistance.Value = (int)(FMinimumDistance * TRACKBAR_MULTIPLIER);
			m_nDoBlockEvents = false;
		}

		private void trackBarControlReduceByPercent_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;
			m_nDoBlockEvents = true;
			m_cDespikeDeviceLocal.ReduceByPercent = trackBarControlReduceByPercent.Value;
			spinEditReduceByPercent.Value               = trackBarControlReduceByPercent.Value;
			m_nDoBlockEvents = false;
		}

		private void spinEditReduceByPercent_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;
			m_nDoBlockEvents = true;
			// The cast drops any fraction the spin edit holds, so 12.7 is stored as 12.
			m_cDespikeDeviceLocal.ReduceByPercent      = (int)spinEditReduceByPercent.Value;
			trackBarControlReduceByPercent.Value = (int)spinEditReduceByPercent.Value;
			m_nDoBlockEvents = false;
		}

		private void trackBarControlPasses_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;
			m_nDoBlockEvents = true;
			m_cDespikeDeviceLocal.Passes  = trackBarControlPasses.Value;
			spinEditPasses.Value          = trackBarControlPasses.Value;
			m_nDoBlockEvents = false;
		}

		private void spinEditPasses_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;
			m_nDoBlockEvents = true;
			m_cDespikeDeviceLocal.Passes = (int)spinEditPasses.Value;
			trackBarControlPasses.Value        = (int)spinEditPasses.Value;
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Each help handler shows a resource string at the cursor; both controls in a pair share
		/// one text.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position); }

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position); }

		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position); }

		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position); }

		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position); }

		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position); }

		private void trackBarControlMinimumDistance_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(trackBarControlMinimumDistance, Resources.zFormModifierDespike_ContextHelp_MinimumDistance, Cursor.Position); }

		private void spinEditMinimumDistance_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(spinEditMinimumDistance, Resources.zFormModifierDespike_ContextHelp_MinimumDistance, Cursor.Position); }

		private void trackBarControlReduceByPercent_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(trackBarControlReduceByPercent, Resources.zFormModifierDespike_ContextHelp_ReduceBy, Cursor.Position); }

		private void spinEditReduceByPercent_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(spinEditReduceByPercent, Resources.zFormModifierDespike_ContextHelp_ReduceBy, Cursor.Position); }

		private void trackBarControlPasses_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(trackBarControlPasses, Resources.zFormModifierDespike_ContextHelp_Passes, Cursor.Position); }

		private void spinEditPasses_HelpRequested(object sender, HelpEventArgs hlpevent) { Help.ShowPopup(spinEditPasses, Resources.zFormModifierDespike_ContextHelp_Passes, Cursor.Position); }

		private void ResetForm()
		{
			// Needs a non-null source; Load checks this before the first call.
			m_cDespikeDeviceLocal.Copy(m_cDespikeDeviceSource);
		}

		private void SetControlsToProperties()
		{
			// Callers set the flag first, or each assignment would fire its sync handler; a
			// distance of 0.5 sets the track bar to 500.
			trackBarControlMinimumDistance.Value = (int)(m_cDespikeDeviceLocal.MinimumDistance * TRACKBAR_MULTIPLIER);
			spinEditMinimumDistance.Value         = (decimal)m_cDespikeDeviceLocal.MinimumDistance;
			trackBarControlReduceByPercent.Value = m_cDespikeDeviceLocal.ReduceByPercent;
			spinEditReduceByPercent.Value         = m_cDespikeDeviceLocal.ReduceByPercent;
			trackBarControlPasses.Value  = m_cDespikeDeviceLocal.Passes;
			spinEditPasses.Value          = m_cDespikeDeviceLocal.Passes;
		}

		private void GetPropertiesFromControls()
		{
			// The spin edits are read rather than the track bars because they hold the unscaled
			// values.
			m_cDespikeDeviceLocal.MinimumDistance      = (float)spinEditMinimumDistance.Value;
			m_cDespikeDeviceLocal.ReduceByPercent = (int)spinEditReduceByPercent.Value;
			m_cDespikeDeviceLocal.Passes  = (int)spinEditPasses.Value;
		}
	}
}
