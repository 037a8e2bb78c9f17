using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.WinForms
{
    /// <summary>
    /// Helpers for top-level windows.
    /// </summary>
    internal static class Formx
    {
        /// <summary>
        /// The buttons a dialog shows at its foot.
        /// </summary>
        public enum EDialogButtonSet
        {
            OKCancel,
            Close,
        }

        /// <summary>
        /// Places the form at a saved position when that position lies on one of the screens now
        /// attached; otherwise, for example after a monitor was removed, the form goes to the
        /// top-left corner of the primary screen's working area.
        /// </summary>
        public static void ValidateFormLocation(Form form, int iLeft, int iTop)
        {
            if (form == null) return;

            form.StartPosition = FormStartPosition.Manual;

            // The title bar must be reachable: the point a little inside the top-left corner has to
            // be on a screen's working area.
            Point oProbe = new Point(iLeft + 16, iTop + 8);
            foreach (Screen oScreen in Screen.AllScreens)
            {
                if (oScreen.WorkingArea.Contains(oProbe))
                {
                    form.Location = new Point(iLeft, iTop);
                    return;
                }
            }

            Rectangle oArea = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(oArea.Left, oArea.Top);
        }
    }
}
