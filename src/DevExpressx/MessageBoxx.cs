/*
 * Extension methods on a message string that show it in a DevExpress XtraMessageBox captioned with
 * Application.Name, unless a caption is passed, or in a details dialog form. Each call shows a
 * modal box and returns only after the user closes it.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using QUAMERA.HMES.Formx;
using QUAMERA.HMES.Platform;
using Application = QUAMERA.HMES.Platform.Application;

namespace QUAMERA.HMES.DevExpressx {
    internal static class MessageBoxx {

        public static void Details(this string zMessage, string zDetails) {
            // The dialog is disposed when the using block ends, after ShowDialog returns.
            using (xformMessageBoxDetails x = new xformMessageBoxDetails()) {
                x.dlgMessage = zMessage;
                x.dlgDetails = zDetails;
                x.ShowDialog();
            }
        }

        public static void Exclamation(this string zMessage) {
            XtraMessageBox.Show(zMessage, Application.Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void Information(this string zMessage) {
            XtraMessageBox.Show(zMessage, Application.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Information(this string zMessage, string zCaption) {
            XtraMessageBox.Show(zMessage, zCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool Question(this string zMessage) {
            // Returns true for any result except No.
            return (XtraMessageBox.Show(zMessage, Application.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No);
        }

        public static DialogResult YesNoCancel(this string zMessage) {
            // The raw result is returned so callers can tell Cancel apart from No.
            return XtraMessageBox.Show(zMessage, Application.Name, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

    } // End of class

} // End of namespace
