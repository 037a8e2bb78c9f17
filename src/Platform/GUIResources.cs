/*
 * Takes a snapshot of how many GDI and USER handles the current process holds, now and at their
 * peak, by calling the Win32 GetGuiResources function once per counter. GetProperties clears the
 * shared error flag and then refreshes all four cached counts. The read-only properties return
 * those counts until the next call, and before the first call every count reads 0.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace QUAMERA.HMES.Platform
{
    internal static class GUIResources
    {
        static bool m_nHasErrors = false;

        /// <summary>
        /// Values passed as uiFlags to GetGuiResources to choose which of the four counts it
        /// returns; they are passed through unchanged, so each must match the value the API
        /// expects.
        /// </summary>
        const uint GR_GDIOBJECTS = 0;
        const uint GR_USEROBJECTS = 1;
        const uint GR_GDIOBJECTS_PEAK = 2;
        const uint GR_USEROBJECTS_PEAK = 4;

        ///  <summary>
        ///  Load Windows user32 DLL and call GetGuiResources Windows API to get the current count of Windows controls in use 
        ///  http://msdn.microsoft.com/en-us/library/windows/desktop/ms724657(v=vs.85).aspx?cs-lang=vb#code-snippet-1 
        ///  </summary> 
        [DllImport("user32.dll", EntryPoint = "GetGuiResources")] 
        private static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);

        #region Public Properties

        public static bool HasErrors
        {
            get { return m_nHasErrors; }
        }

        static UInt32 m_uiGDIResourceCount;
        public static UInt32 GDIResourceCount
        {
            get { return m_uiGDIResourceCount; }
        }

        static UInt32 m_uiGDIResourcePeak;
        public static UInt32 GDIResourcePeak
        {
            get { return m_uiGDIResourcePeak; }
        }

        static UInt32 m_uiUSERResourceCount;
        public static UInt32 USERResourceCount
        {
            get { return m_uiUSERResourceCount; }
        }

        static UInt32 m_uiUSERResourcePeak;
        public static UInt32 USERResourcePeak
        {
            get { return m_uiUSERResourcePeak; }
        }
       
        #endregion Public Properties

        // get Windows controls resources that the application is using
        public static void GetProperties()
        {
            // HasErrors is cleared only here, so after a call it reports just whether this refresh
            // threw.
            m_nHasErrors = false;
            GetGuiResourcesCount();
        }

        // check the count of Windows controls in use 
        private static void GetGuiResourcesCount()
        {
            // Zeroing first means an early return, such as a zero process handle, leaves all four
            // counts at 0 rather than the values from the last refresh.
            m_uiGDIResourceCount = 0;
            m_uiGDIResourcePeak = 0;
            m_uiUSERResourceCount = 0;
            m_uiUSERResourcePeak = 0;

            // http://msdn.microsoft.com/en-us/library/windows/desktop/ms683217(v=vs.85).aspx  
            // http://msdn.microsoft.com/en-us/library/windows/desktop/ms724657(v=vs.85).aspx?cs-lang=vb#code-snippet-1  

            try
            {
                using (Process process = Process.GetCurrentProcess())
                {
                    IntPtr hProcess = process.Handle;
                    if (hProcess == IntPtr.Zero)
                    {
                        return;
                    }
                    // The API reports a failed call as 0, which is stored like any other count, so
                    // 0 can mean either no objects or a failed query; only exceptions set
                    // HasErrors.
                    m_uiGDIResourceCount = GetGuiResources(hProcess, GR_GDIOBJECTS);
                    m_uiGDIResourcePeak = GetGuiResources(hProcess, GR_GDIOBJECTS_PEAK);
                    m_uiUSERResourceCount = GetGuiResources(hProcess, GR_USEROBJECTS);
                    m_uiUSERResourcePeak = GetGuiResources(hProcess, GR_USEROBJECTS_PEAK);
                }
            }
            catch
            {
                m_uiGDIResourceCount = 0;
                m_uiGDIResourcePeak = 0;
                m_uiUSERResourceCount = 0;
                m_uiUSERResourcePeak = 0;
                m_nHasErrors = true;
            }
        }
    }
}
