using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using DevExpress.XtraEditors;

using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers {
	internal partial class xformModifierFlatDetail : XtraForm {
		/// <summary>
		/// Set by the caller through dlgFlatDetailDevice and written to only when OK is pressed.
		/// </summary>
		private FlatDetailDevice m_cFlatDetailDeviceSource;
		/// <summary>
		/// The working copy that the controls edit. It is created with the form, so it is never
		/// null, and it takes the source values on Load and on Reset.
		/// </summary>
		private FlatDetailDevice m_cFlatDetailDeviceLocal = new FlatDetailDevice();

		/// <summary>
		/// No method of this form reads or writes this field.
		/// </summary>
		private FlatDetail m_cFlatDetail = new FlatDetail();

		/// <summary>
		/// While true, the ValueChanged handlers return at once. This stops control values set from
		/// code from being written back into the local device.
		/// </summary>
		private bool m_nDoBlockEvents;

		#region FORM_METHODS
		//	The constructor below initializes the designer components and then 
		//	the form content.
		//
		//	Type:	Public
		//	Scope:	Instance
		//
		//	Using :	System.Windows.Forms
		//
		public xformModifierFlatDetail() {
			// InitializeFormContent configures the controls that the designer code creates, so it
			// must run second.
			this.InitializeComponent();
			this.InitializeFormContent();
			return;
		}
		//	The method below is the main method for the initialization of the form.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		//	Using :	System.ComponentModel
		//			System.Windows.Forms
		//
		private void InitializeFormContent() {
			// The cursor is returned to the default arrow in the Shown handler.
			Cursor.Current = Cursors.AppStarting;
			//
			this.m_nDoBlockEvents = true;
			//
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
			SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

			// These ranges bound what a user can type or spin to, and the controls take values
			// from the local device unchanged. A device value outside a range, such as a pasted
			// one, meets the control's own range handling.
			SpinEditx.MinimumMaximum(this.spinEditDetail, 1, 16);
			SpinEditx.FiringModeDefault(this.spinEditDetail);
			SpinEditx.MaskNumericDecimal(this.spinEditDetail);
			
			// The density field only holds the range 100 to 400, so its default value of zero in
			// the designer falls outside it.
			SpinEditx.MinimumMaximum(this.spinEditDensity, 100, 400);
			SpinEditx.FiringModeDefault(this.spinEditDensity);
			SpinEditx.MaskNumericDecimal(this.spinEditDensity);
			
			SpinEditx.MinimumMaximum(this.spinEditRange, 1, 10);
			SpinEditx.FiringModeDefault(this.spinEditRange);
			SpinEditx.MaskNumericDecimal(this.spinEditRange);
			
			// Bias is the only signed field, allowing -10 to 10. The Range and Slope fields are
			// stored as Single and the other three fields as Int32.
			SpinEditx.MinimumMaximum(this.spinEditBias, -10, 10);
			SpinEditx.FiringModeDefault(this.spinEditBias);
			SpinEditx.MaskNumericDecimal(this.spinEditBias);

			SpinEditx.MinimumMaximum(this.spinEditSlope, 0, +10);
			SpinEditx.FiringModeDefault(this.spinEditSlope);
			SpinEditx.MaskNumericDecimal(this.spinEditSlope);
			
			// The blur radius only holds the range 10 to 100.
			SpinEditx.MinimumMaximum(this.spinEditBlurRadius, 10, 100);
			SpinEditx.FiringModeDefault(this.spinEditBlurRadius);
			SpinEditx.MaskNumericDecimal(this.spinEditBlurRadius);

			//
			this.m_nDoBlockEvents = false;
			//
		}
		#endregion

		#region PROPERTIES
		//	The property below provides for the setting of the source flat detail device.
		//
		//	Type:	Public
		//	Scope:	Instance
		//
		public FlatDetailDevice dlgFlatDetailDevice {
			// This property can only be written. It keeps the reference itself, and the dialog
			// changes the referenced device when OK is pressed.
			set {
				this.m_cFlatDetailDeviceSource = value;
			}
		}
		#endregion

		#region EVENTHANDLERS
		//	The method below is the event handler for the Shown event of the form, 
		//	returning the mouse cursor to a simple arrow.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		//	Using :	System.Windows.Forms
		//
		private void xformModifierFlatDetail_Shown(object sender, EventArgs e) {
			Cursor.Current = Cursors.Default;
		}
		//	The method below is the event handler for the Load event of the form, 
		//	closing the form when there is no source device or datamap, otherwise 
		//	copying the source device locally and setting the control values.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		//	Using :	System.Windows.Forms
		//
		private void xformModifierFlatDetail_Load(object sender, EventArgs e) {
			Cursor.Current = Cursors.AppStarting;
			//
			this.m_nDoBlockEvents = true;
			//
			if (this.m_cFlatDetailDeviceSource == null) { this.Close(); return; }
			if (Datamap.IsNullOrEmpty(this.m_cFlatDetailDeviceSource.Datamap)) { this.Close(); return; }
			//
			this.ResetForm();
			// This runs after ResetForm so that the controls show the values just copied from the
			// source and not the defaults of a new local device.
			this.SetControlsToProperties();
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the Click event of the OK
		//	SimpleButton, designating a method for using the local property values 
		//	to set the values in the source FlatDetailDevice, then closing the form.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonOK_Click(object sender, EventArgs e) {
			// Only here does the source device receive the edited values. Cancel and closing the
			// form leave it as it was, because every edit goes to the local copy.
			this.m_cFlatDetailDeviceSource.Copy(this.m_cFlatDetailDeviceLocal);
			//
			this.DialogResult = DialogResult.OK;
			//
			this.Close();
		}
		//	The method below is the event handler for the Click event of the Copy
		//	SimpleButton, designating a method for copying the local device
		//	properties to the clipboard.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonCopy_Click(object sender, EventArgs e) {
			this.m_nDoBlockEvents = true;
			//
			this.m_cFlatDetailDeviceLocal.ToClipboard();
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the Click event of the Paste
		//	SimpleButton, designating a method for pasting the local device
		//	properties from the clipboard and setting the form control values.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonPaste_Click(object sender, EventArgs e) {
			this.m_nDoBlockEvents = true;
			//
			this.m_cFlatDetailDeviceLocal.FromClipboard();
			// FromClipboard replaces the local values, and the controls are then refreshed with
			// events blocked so the pasted values are not written back.
			this.SetControlsToProperties();
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the Click event of the Reset
		//	SimpleButton, designating a method for resetting the local device
		//	properties and the form control values.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonReset_Click(object sender, EventArgs e) {
			this.m_nDoBlockEvents = true;
			//
			this.ResetForm();
			// With events blocked, loading the controls does not alter the freshly reset local
			// device.
			this.SetControlsToProperties();
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the Click event of the Default
		//	SimpleButton, designating a method for setting the local device
		//	properties and the form control values to their default values.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonDefault_Click(object sender, EventArgs e) {
			this.m_nDoBlockEvents = true;
			//
			this.m_cFlatDetailDeviceLocal.Default();
			this.SetControlsToProperties();
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the ValueChanged event of the
		//	Detail SpinEdit, designating a method for using the value of the SpinEdit 
		//	to set the value used in the local Detail property.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditDetail_ValueChanged(object sender, EventArgs e) {
			// ValueChanged also fires when SetControlsToProperties writes the controls during
			// Load, Paste, Reset and Default; those callers raise this flag first, so the value
			// just read from the local device is not written back to it.
			if (this.m_nDoBlockEvents) return;
			// The flag is raised for the duration of the write so that any ValueChanged that the
			// device assignment sets off again is ignored instead of re-entering.
			this.m_nDoBlockEvents = true;
			//
			this.m_cFlatDetailDeviceLocal.Detail = (Int32)this.spinEditDetail.Value;
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the ValueChanged event of the
		//	Density SpinEdit, designating a method for using the value of the SpinEdit 
		//	to set the value used in the local Density property.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditDensity_ValueChanged(object sender, EventArgs e) {
			if (this.m_nDoBlockEvents) return;
			this.m_nDoBlockEvents = true;
			//
			this.m_cFlatDetailDeviceLocal.Density = (Int32)this.spinEditDensity.Value;
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the ValueChanged event of the
		//	Range SpinEdit, designating a method for using the value of the SpinEdit 
		//	to set the value used in the local Range property.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditRange_ValueChanged(object sender, EventArgs e) {
			if (this.m_nDoBlockEvents) return;
			this.m_nDoBlockEvents = true;
			//
			this.m_cFlatDetailDeviceLocal.Range = (Single)this.spinEditRange.Value;
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the ValueChanged event of the
		//	Bias SpinEdit, designating a method for using the value of the SpinEdit 
		//	to set the value used in the local Bias property.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditBias_ValueChanged(object sender, EventArgs e) {
			if (this.m_nDoBlockEvents) return;
			this.m_nDoBlockEvents = true;
			//
			this.m_cFlatDetailDeviceLocal.Bias = (Single)this.spinEditBias.Value;
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the ValueChanged event of the
		//	Slope SpinEdit, designating a method for using the value of the SpinEdit 
		//	to set the value used in the local Slope property.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditSlope_ValueChanged(object sender, EventArgs e) {
			if (this.m_nDoBlockEvents) return;
			this.m_nDoBlockEvents = true;
			//
			this.m_cFlatDetailDeviceLocal.Slope = (Single)this.spinEditSlope.Value;
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the ValueChanged event of the
		//	BlurRadius SpinEdit, designating a method for using the value of the SpinEdit 
		//	to set the value used in the local BlurRadius property.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditBlurRadius_ValueChanged(object sender, EventArgs e) {
			if (this.m_nDoBlockEvents) return;
			this.m_nDoBlockEvents = true;
			//
			this.m_cFlatDetailDeviceLocal.BlurRadius = (Int32)this.spinEditBlurRadius.Value;
			//
			this.m_nDoBlockEvents = false;
			//
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	OK SimpleButton, designating a method for the showing the help related to
		//	the button.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Cancel SimpleButton, designating a method for the showing the help related to
		//	the button.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Copy SimpleButton, designating a method for the showing the help related to
		//	the button.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Paste SimpleButton, designating a method for the showing the help related to
		//	the button.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Reset SimpleButton, designating a method for the showing the help related to
		//	the button.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Default SimpleButton, designating a method for the showing the help related to
		//	the button.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Detail SpinEdit, designating a method for the showing the help related to
		//	the spin edit.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditDetail_HelpRequested(object sender, HelpEventArgs hlpevent) {
			// The help text for the spin edits is a literal, while the help text for the buttons
			// comes from resources.
			Help.ShowPopup(this.spinEditDetail, "The perlin noise detail octaves value.", Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Density SpinEdit, designating a method for the showing the help related to
		//	the spin edit.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditDensity_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.spinEditDensity, "The perlin noise density spacing value.", Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Range SpinEdit, designating a method for the showing the help related to
		//	the spin edit.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditRange_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.spinEditRange, "The perlin noise elevation range value.", Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Bias SpinEdit, designating a method for the showing the help related to
		//	the spin edit.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditBias_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.spinEditBias, "The perlin noise elevation bias value.", Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	Slope SpinEdit, designating a method for the showing the help related to
		//	the spin edit.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditSlope_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.spinEditSlope, "The slope mask flatness value.", Cursor.Position);
		}
		//	The method below is the event handler for the HelpRequested event of the
		//	BlurRadius SpinEdit, designating a method for the showing the help related to
		//	the spin edit.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void spinEditBlurRadius_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Help.ShowPopup(this.spinEditBlurRadius, "The mask gaussian blur radius value.", Cursor.Position);
		}
		#endregion

		#region UTILITYMETHODS
		//	The method below is the main method for the resetting and saving of pertinent
		//	values in form level properties.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void ResetForm() {
			// The local device is refilled from the source, so Reset discards every edit made
			// since the form was loaded. The local copy is what the controls, Copy and Paste work
			// on.
			this.m_cFlatDetailDeviceLocal.Copy(this.m_cFlatDetailDeviceSource);
		}
		//	The method below will designate a method for copying the values
		//	from the local properties to the on-screen controls.
		//
		//	Type:	Private
		//	Scope:	Instance
		//
		private void SetControlsToProperties() {
			// The integer fields widen to decimal without loss, while the Single fields need an
			// explicit cast.
			this.spinEditDetail.Value = this.m_cFlatDetailDeviceLocal.Detail;
			this.spinEditDensity.Value = this.m_cFlatDetailDeviceLocal.Density;
			this.spinEditRange.Value = (Decimal)this.m_cFlatDetailDeviceLocal.Range;
			this.spinEditBias.Value = (Decimal)this.m_cFlatDetailDeviceLocal.Bias;
			this.spinEditSlope.Value = (Decimal)this.m_cFlatDetailDeviceLocal.Slope;
			this.spinEditBlurRadius.Value = this.m_cFlatDetailDeviceLocal.BlurRadius;
			//
		}
		#endregion
	}
}
