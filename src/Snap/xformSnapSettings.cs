using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.Snap
{
    /// <summary>
    /// This form allows the user to change the snap settings.
    /// </summary>
    public partial class xformSnapSettings : XtraForm
    {
        /// <summary>
        /// The members of the constructor.
        /// </summary>
        public xformSnapSettings()
        {
            // Required for designer support.
            InitializeComponent();

            // Since the designer screws up the spinner controls
            // we have to set them after designer wrote code.
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // The starting cursor stays until the Shown handler puts back the default cursor.
            Cursor.Current = Cursors.AppStarting;

            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

            // The range is set in code after InitializeComponent. Otherwise the designer-written
            // spinner settings would apply.
            DevExpressx.SpinEditx.FiringModeDefault (spinEditSnapAngle);
            DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSnapAngle, 2);
            // Limits the angle step to 1 through 360 degrees with two decimals. For example, 15
            // gives 24 steps per full turn.
            DevExpressx.SpinEditx.MinimumMaximum(spinEditSnapAngle, (decimal)ANGLE_MINIMUM, (decimal)ANGLE_MAXIMUM);

            DevExpressx.SpinEditx.FiringModeDefault(spinEditSnapPercent);
            DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSnapPercent, 2);
            // Limits the percent step to 1 through 100, so a zero step can never be entered here.
            DevExpressx.SpinEditx.MinimumMaximum(spinEditSnapPercent, (decimal)PERCENT_MINIMUM, (decimal)PERCENT_MAXIMUM);

            // Each spin value is set only after its range is set, so the stored value is judged
            // against the final limits and not the designer's.
            checkEditDoSnapAngle.Checked = SnapManager.DoSnapAngle;
            // The float is widened to decimal for the control. A value such as 0.1f may appear
            // slightly off before the two-decimal mask rounds it.
            spinEditSnapAngle.Value = (decimal)SnapManager.SnapAngle;

            checkEditDoSnapPercent.Checked = SnapManager.DoSnapPercent;
            spinEditSnapPercent.Value = (decimal)SnapManager.SnapPercent;
        }

        /// <summary>
        /// Return cursor to normal.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xformSnapSettings_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;                           // Turn off wait cursor.
        }

        /// <summary>
        /// This routine accepts the settings and closes the window.
        /// </summary>
        /// <param name="sender">Defined by .NET</param>
        /// <param name="e">Defined by .NET</param>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
	        // The session values change only when OK is clicked. Closing the dialog any other way
	        // leaves them as they were.
	        SnapManager.DoSnapAngle = checkEditDoSnapAngle.Checked;
            // Narrowing from decimal to float can lose precision past about seven significant
            // digits. With two decimals and a maximum of 360, that does not happen.
            SnapManager.SnapAngle = (float)spinEditSnapAngle.Value;

            SnapManager.DoSnapPercent = checkEditDoSnapPercent.Checked;
            SnapManager.SnapPercent = (float)spinEditSnapPercent.Value;
              
            // DialogResult is set before Close so that a caller using ShowDialog sees OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }        

        /// <summary>
        /// This implements the help context to this control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        /// <summary>
        /// Shows the context help for the snap angle check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void checkEditDoSnapAngle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditDoSnapAngle, Properties.Resources.zUCSettingsGridSnap_ContextHelp_SnapToAngle, Cursor.Position);
        }

        /// <summary>
        /// Shows the context help for the snap angle value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void spinEditSnapAngle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSnapAngle, Properties.Resources.zUCSettingsGridSnap_ContextHelp_SnapAngleValue, Cursor.Position);
        }

        /// <summary>
        /// Shows the context help for the snap percent check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void checkEditDoSnapPercent_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditDoSnapPercent, Properties.Resources.zUCSettingsGridSnap_ContextHelp_SnapToPercent, Cursor.Position);
        }       

        /// <summary>
        /// Shows the context help for the snap percent value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void spinEditSnapPercent_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSnapPercent, Properties.Resources.zUCSettingsGridSnap_ContextHelp_SnapPercentValue, Cursor.Position);
        }
    }
}
