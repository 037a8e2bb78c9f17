using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAMERA.HMES.WinForms
{
    /// <summary>
    /// Enables or disables a form's close button while the form runs work that must not be
    /// interrupted. A disabled form refuses to be closed by the user (close button, Alt+F4); the
    /// caller enables it again when the work is done.
    /// </summary>
    internal static class FormCloseButton
    {
        private static readonly HashSet<Form> m_cDisabledForms = new HashSet<Form>();

        public static void Enable(Form cForm, bool nEnable = true)
        {
            if (cForm == null) return;

            if (nEnable)
            {
                if (m_cDisabledForms.Remove(cForm)) cForm.FormClosing -= Form_FormClosing;
            }
            else if (m_cDisabledForms.Add(cForm))
            {
                cForm.FormClosing += Form_FormClosing;
            }
        }

        public static void Disable(Form cForm)
        {
            Enable(cForm, false);
        }

        private static void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A form that closes itself sets its DialogResult first (a progress dialog when its work is
            // done); only a close without a result, the user's, is refused.
            if (e.CloseReason == CloseReason.UserClosing && ((Form)sender).DialogResult == DialogResult.None) e.Cancel = true;
        }
    }
}
