/*
 * Samples two memory figures on demand: the system-wide available physical memory from a
 * performance counter and the private bytes committed by the current process. GetProperties clears
 * the shared error flag and then runs both reads in turn. Each failure zeroes only its own figure
 * and sets the flag, which stays set for the rest of that call.
 */
using System;
using System.Diagnostics;

namespace QUAMERA.HMES.Platform
{
    internal static class Memory
    {
        static bool m_nHasErrors = false;
        public static bool HasErrors
        {
            get { return m_nHasErrors; }
        }

        static long m_lMemoryAvailable;
        public static long MemoryAvailable
        {
            get { return m_lMemoryAvailable; }
        }

        static long m_lMemoryInUse;
        public static long MemoryInUse
        {
            get { return m_lMemoryInUse; }
        }

        public static void GetProperties()
        {
            m_nHasErrors = false;
            GetMemoryAvailable();
            GetMemoryInUse();
        }

        private static void GetMemoryAvailable()
        {
            m_lMemoryAvailable = 0;
            try
            {
                // http://support.microsoft.com/?scid=kb%3Ben-us%3B106163&x=7&y=13  
                // http://msdn.microsoft.com/en-us/library/system.diagnostics.performancecounter(v=vs.110).aspx  

                // Mono has no "Memory" category (it reads 0 from it) and serves the same figure under its own name.
                using (PerformanceCounter objPerf = Type.GetType("Mono.Runtime") == null ? new PerformanceCounter("Memory", "Available Bytes") : new PerformanceCounter("Mono Memory", "Available Physical Memory"))
                {
                    // NextValue returns a float count of bytes, and Convert.ToInt64 rounds it to
                    // the nearest whole number, e.g. 2147483647.6 becomes 2147483648.
                    m_lMemoryAvailable = Convert.ToInt64((objPerf.NextValue()));
                }
            }
            catch
            {
                m_lMemoryAvailable = 0;
                m_nHasErrors = true;
            }
        }

        private static void GetMemoryInUse()
        {
            m_lMemoryInUse = 0;

            try
            {
                // http://support.microsoft.com/?scid=kb%3Ben-us%3B106163&x=7&y=13  
                // http://msdn.microsoft.com/en-us/library/system.diagnostics.performancecounter(v=vs.110).aspx  
                // http://msdn.microsoft.com/en-us/library/system.diagnostics.process.privatememorysize64(v=vs.110).aspx  

                using (Process currentProcess = Process.GetCurrentProcess())
                {
                    // PrivateMemorySize64 is the process's private memory in bytes, the part that
                    // cannot be shared with other processes, read from a fresh Process snapshot
                    // that is disposed straight away.
                    m_lMemoryInUse = currentProcess.PrivateMemorySize64;
                }
            }
            catch
            {
                m_lMemoryInUse = 0;
                m_nHasErrors = true;
            }
        }
    }
}
