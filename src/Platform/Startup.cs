/*
 * Gathers every platform snapshot at once by calling each class's GetProperties in a fixed order;
 * each class keeps its own results and error flag, and the bypass flag is only stored here.
 */
using System;

namespace QUAMERA.HMES.Platform
{
    internal static class Startup
    {
        static bool m_nDoBypassStartupChecks = false;
        public static bool DoBypassStartupChecks
        {
            get { return m_nDoBypassStartupChecks; }
            set { m_nDoBypassStartupChecks = value; }
        }

        public static void Initialize()
        {
            Application.GetProperties();
            CPU.GetProperties();
            Display.GetProperties();
            GPU.GetProperties();
            GUIResources.GetProperties();
            Memory.GetProperties();
            NET.GetProperties();
            OS.GetProperties();
            RAM.GetProperties();
            Screen.GetProperties();
            WPF.GetProperties();
        }
    }
}
