/*
 * Records how many display screens Windows Forms reports and formats the working area of the first
 * four as text. GetProperties clears the error flag and refreshes the count and all four slots.
 * There is no catch here, so an exception from the screen query reaches the caller.
 */
using QUAMERA.HMES.Properties;
using System.Windows.Forms;

namespace QUAMERA.HMES.Platform
{
    internal static class Screen
    {
        static bool m_nHasErrors = false;
        public static bool HasErrors
        {
            get { return m_nHasErrors; }
        }

        static int m_iScreenCount;
        public static int ScreenCount
        {
            get { return m_iScreenCount; }
        }

        static string m_zScreen0Area;
        static string m_zScreen1Area;
        static string m_zScreen2Area;
        static string m_zScreen3Area;
        public static string Screen0Area
        {
            get { return m_zScreen0Area; }
        }
        public static string Screen1Area
        {
            get { return m_zScreen1Area; }
        }
        public static string Screen2Area
        {
            get { return m_zScreen2Area; }
        }
        public static string Screen3Area
        {
            get { return m_zScreen3Area; }
        }

        public static void GetProperties()
        {
            m_nHasErrors = false;
            GetPlatformScreenInformation();
        }

        // get the working area of each installed screen
        private static void GetPlatformScreenInformation()
        {
            System.Windows.Forms.Screen[] aScreens = System.Windows.Forms.Screen.AllScreens;
            // GetUpperBound(0) is the last index, one less than the screen count. For example, 3
            // screens give 2, so ScreenCount is 3, slots 0 to 2 are filled and slot 3 gets the
            // not-installed text.
            int iScreenArrayUpperBound = aScreens.GetUpperBound(0);
            // Screens beyond the fourth are counted here but have no area slot.
            m_iScreenCount = iScreenArrayUpperBound + 1;
            if (iScreenArrayUpperBound >= 0)
            {
                // WorkingArea is the screen's desktop area less taskbars and docked windows, so it
                // can be smaller than the full resolution.
                m_zScreen0Area = Stringx.FormatDimensionsSpaced(aScreens[0].WorkingArea.Width, aScreens[0].WorkingArea.Height);
            }
            else
            {
                m_zScreen0Area = Properties.Resources.zPlatform_NotInstalled;
            }

            if (iScreenArrayUpperBound >= 1)
            {
                m_zScreen1Area = Stringx.FormatDimensionsSpaced(aScreens[1].WorkingArea.Width, aScreens[1].WorkingArea.Height);
            }
            else
            {
                m_zScreen1Area = Properties.Resources.zPlatform_NotInstalled;
            }
            
            if (iScreenArrayUpperBound >= 2)
            {
                m_zScreen2Area = Stringx.FormatDimensionsSpaced(aScreens[2].WorkingArea.Width, aScreens[2].WorkingArea.Height);
            }
            else
            {
                m_zScreen2Area = Properties.Resources.zPlatform_NotInstalled;
            }

            if (iScreenArrayUpperBound >= 3)
            {
                m_zScreen3Area = Stringx.FormatDimensionsSpaced(aScreens[3].WorkingArea.Width, aScreens[3].WorkingArea.Height);
            }
            else
            {
                m_zScreen3Area = Properties.Resources.zPlatform_NotInstalled;
            }
        }
    }
}
