/*
 * Copies the application-wide Interface.DoShowProgressInTaskbar setting onto a progress bar, so
 * every bar that calls it follows one switch.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Animation;
using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES.DevExpressx
{
    internal static class ProgressBarControlx
    {
        public static void ShowProgressInTaskBar(this ProgressBarControl progressBarControl)
        {
            progressBarControl.ShowProgressInTaskBar = Interface.DoShowProgressInTaskbar;
        }
    }
}
