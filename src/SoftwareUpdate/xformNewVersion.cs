using System;
using System.Diagnostics.CodeAnalysis;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using System.Windows.Forms;

namespace QUAMERA.HMES.SoftwareUpdate
{
    /// <summary>
    /// Software Update form.
    /// </summary>
    public partial class xformNewVersion : DevExpress.XtraEditors.XtraForm
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public xformNewVersion()
        {
            // Required designer variable.
            InitializeComponent();

            // Initialize the form.
            InitializeFormContent();            
        }

        #endregion

        #region Event Handlers

        #region InitializationEvents

        /// <summary>
        /// Sets a busy cursor while the form is set up. The Shown handler restores the normal
        /// cursor.
        /// </summary>
        private void InitializeFormContent()
        {
            // Set the mouse cursor to an hour glass while long running processes are occurring.
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Set form appearance.  
            XtraFormx.SetFixedDialogHelpProperties(this);

            // Form Buttons.
            XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonOK);
            // OK is both the accept and the cancel button, so Enter and Escape both close the
            // dialog with OK as its result.
            SimpleButtonx.DialogResultOK(this.simpleButtonOK);
        }

        #endregion

        #region FormOwnerEvents

        private void xformNewVersion_Shown(object sender, EventArgs e)
        {
            // Return the mouse cursor.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        #endregion

        #region ControlEvents
        /// <summary>
        /// Buy Now click.
        /// </summary>
        /// <param name="sender">Standard validation check parameter.</param>
        /// <param name="e">Standard validation check parameter.</param>
        private void simpleButtonBuyNow_Click(object sender, EventArgs e)
        {
            // This only opens the purchase link. The dialog stays open until OK is pressed.
            LinkLauncher.LaunchUrlShopify();
        }
        #endregion
        #endregion
    }
}
