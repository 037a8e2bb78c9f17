/*
 * Shows, updates and closes a Formx.xformWait wait form over a parent form through the static
 * SplashScreenManager. A show call must come first, because SetWaitFormDescription uses
 * SplashScreenManager.Default without a check. CloseWaitForm checks Default first and does nothing
 * when it is null.
 */
using System.Windows.Forms;

namespace QUAMERA.HMES.DevExpressx
{
    internal static class SplashScreenManagerx
    {
        public static void CloseWaitForm()
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
        }

        public static void SetWaitFormDescription(this string zWaitMessage)
        {
            if (!string.IsNullOrEmpty(zWaitMessage))
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(zWaitMessage);
            }
        }

        public static void ShowWaitForm(this Form formParent)
        {
            // The three false flags are passed to ShowForm as they are. The form type is fixed, so
            // every overload shows the same wait form.
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(formParent, typeof(Formx.xformWait), false, false, false);
        }

        public static void ShowWaitForm(this Form formParent, string zWaitMessage)
        {
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(formParent, typeof(Formx.xformWait), false, false, false);

            // A null or empty message keeps whatever description the wait form shows by default.
            if (!string.IsNullOrEmpty(zWaitMessage))
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(zWaitMessage);
            }
        }

        public static void ShowWaitFormDelay(this Form formParent)
        {
            // The trailing 500 fills the overload's pending-time argument, which holds the form
            // back for 500 milliseconds before it is shown.
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(formParent, typeof(Formx.xformWait), false, false, false, 500);
        }

        public static void ShowWaitFormDelay(this Form formParent, string zWaitMessage)
        {
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(formParent, typeof(Formx.xformWait), false, false, false, 500);

            if (!string.IsNullOrEmpty(zWaitMessage))
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(zWaitMessage);
            }
        }
    }
}
