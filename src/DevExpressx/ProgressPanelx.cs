/*
 * Extension methods that each set one ProgressPanel property: centered content, the description
 * text, a simple border, or the line-style waiting animation.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Animation;
using System.Drawing;

namespace QUAMERA.HMES.DevExpressx
{
    internal static class ProgressPanelx
    {
        public static void ContentCentered(this ProgressPanel progressPanel)
        {
            progressPanel.ContentAlignment = ContentAlignment.MiddleCenter;
        }

        public static void Description(this ProgressPanel progressPanel, string zDescription)
        {
            // The text is assigned as given; null and empty strings are not filtered here.
            progressPanel.Description = zDescription;
        }

        public static void SimpleBorderStyle(this ProgressPanel progressPanel)
        {
            progressPanel.BorderStyle = BorderStyles.Simple;
        }
        public static void WaitAnimationLine(this ProgressPanel progressPanel)
        {
            progressPanel.WaitAnimationType = WaitingAnimatorType.Line;
        }
    }
}
