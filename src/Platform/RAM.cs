/*
 * Totals the installed physical memory by summing the Capacity of every Win32_PhysicalMemory
 * instance that WMI returns, and exposes the sum through SystemRAM. GetProperties clears the error
 * flag before the query, and any exception sets it.
 */
using QUAMERA.HMES.Properties;
using System;
using System.Management;

namespace QUAMERA.HMES.Platform
{
    internal static class RAM
    {
        static bool m_nHasErrors = false;
        public static bool HasErrors
        {
            get { return m_nHasErrors; }
        }

        private static ulong m_ulSystemRAM;
        public static ulong SystemRAM
        {
            get { return m_ulSystemRAM; }
        }

        public static void GetProperties()
        {
            m_nHasErrors = false;
            GetPlatformRAMInformation();
        }

        // get the amount of physical RAM installed on the machines
        private static void GetPlatformRAMInformation()
        {
            try
            {
                // Zeroing first keeps repeated calls from adding to the previous total; if an
                // exception occurs mid-loop, the sum of modules read so far is kept.
                m_ulSystemRAM = 0;

                ManagementScope objMgmtScope = new ManagementScope();
                if (objMgmtScope == null)
                {
                    m_nHasErrors = true;
                    return;
                }

                ObjectQuery objObjectQuery = new ObjectQuery(@"SELECT * FROM Win32_PhysicalMemory");
                if (objObjectQuery == null)
                {
                    m_nHasErrors = true;
                    return;
                }

                ManagementObjectSearcher objMgmtObjectSearcher = new ManagementObjectSearcher(objMgmtScope, objObjectQuery);

                ManagementObjectCollection objMgmtObjectCollection = objMgmtObjectSearcher.Get();
                if (objMgmtObjectSearcher == null)
                {
                    m_nHasErrors = true;
                    return;
                }

                if (objMgmtObjectCollection == null)
                {
                    m_nHasErrors = true;
                    return;
                }

                // With no instances the loop does nothing, and SystemRAM stays 0 without setting
                // HasErrors.
                foreach (ManagementObject objObject in objMgmtObjectCollection)
                {
                    if (objObject.Properties["Capacity"].IsLocal == true)
                    {
                        // WMI gives Capacity in bytes, so two 8 GiB modules add 8589934592 twice
                        // for 17179869184; a module whose Capacity fails the IsLocal test adds
                        // nothing.
                        m_ulSystemRAM += Convert.ToUInt64(objObject.Properties["Capacity"].Value);
                    }
                }
            }
            catch
            {
                m_nHasErrors = true;
            }
        }        
    }
}
