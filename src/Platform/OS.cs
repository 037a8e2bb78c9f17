/*
 * Collects a description of the running Windows version from three sources and caches it in static
 * fields read through properties. GetProperties clears the shared error flag and runs four steps
 * in order. These are the process bitness from the pointer size; a version code and label from
 * Environment.OSVersion; the caption, service pack and build number from WMI's
 * Win32_OperatingSystem; and a product name, release and build line from the registry. Each step
 * catches its own exceptions and sets the flag, so a failure in one does not stop the others.
 */
using QUAMERA.HMES.Properties;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Management;

namespace QUAMERA.HMES.Platform
{
    internal static class OS
    {
        /// <summary>
        /// Named members carry the same integer as the matching version code, so for a recognised
        /// version the enum value equals VersionInteger. Unknown, Unsupported and Untested use 0, 1
        /// and 255, which no recognised code uses.
        /// </summary>
        public enum Versions
        {
            Unknown = 0,
            Unsupported = 1,
            WindowsXP = VERSION_XP,
            Windows2003 = VERSION_XP64_2003_2003R2,
            WindowsVista = VERSION_VISTA_2008,
            Windows7 = VERSION_7_2008R2,
            Windows8 = VERSION_8,
            Untested = 255
        }

        static bool m_nHasErrors = false;

        /// <summary>
        /// Version codes are the major version times ten plus the minor, e.g. 6.1 gives 61.
        /// </summary>
        const int VERSION_2000 = (5 * 10) + 0;

        const int VERSION_XP = (5 * 10) + 1;

        const int VERSION_XP64_2003_2003R2 = (5 * 10) + 2;

        const int VERSION_VISTA_2008 = (6 * 10) + 0;

        const int VERSION_7_2008R2 = (6 * 10) + 1;

        const int VERSION_8 = (6 * 10) + 2;

        /// <summary>
        /// Version, VersionInteger and VersionString are filled together by GetOSVersionNumber, the
        /// captions and build number by the WMI query, and the registry line by
        /// GetOSVersionRegistry.
        /// </summary>
        static Versions m_eVersion;
        static int m_iVersion;
        static string m_zVersion;

        static string m_zCaption;
        static string m_zCaptionExtended;
        static string m_zBuildNumber;
        static string m_zVersionNumberRegistry;

        public static bool HasErrors
        {
            get { return m_nHasErrors; }
        }

        public static void GetProperties()
        {
            m_nHasErrors = false;
            GetApplicationMode();
            GetOSVersionNumber();
            GetOSVersionInformation();
            GetOSVersionRegistry();
        }

        /// <summary>
        /// Set by GetApplicationMode, which GetOSVersionInformation also calls again for the
        /// extended caption.
        /// </summary>
        static bool m_nApplicationModeIs64bit;
        public static bool Is64Bit
        {
            get { return m_nApplicationModeIs64bit; }
        }

        // NOTE: this method determines how the application was built - it does not determine the OS mode since the WPF application must be
        // built to a specific OS platform (see development options) and not as AnyCPU - so it is a design-time IL setting not a runtime setting
        private static bool GetApplicationMode()
        {
            if (IntPtr.Size == 8)
            {
                m_nApplicationModeIs64bit = true;
                return true;
            }
            else
            {
                m_nApplicationModeIs64bit = false;
                return false;
            }
        }

        public static Versions Version
        {
            get { return m_eVersion; }
        }

        public static int VersionInteger
        {
            get { return m_iVersion; }
        }

        public static string VersionString
        {
            get { return m_zVersion; }
        }

        public static string Caption
        {
            get { return m_zCaption; }
        }

        public static string CaptionExtended
        {
            get { return m_zCaptionExtended; }
        }

        public static string BuildNumber
        {
            get { return m_zBuildNumber; }
        }

        public static string OSVersionRegistry
        {
            get { return m_zVersionNumberRegistry; }
        }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/ms724832.aspx  

        private static void GetOSVersionNumber()
        {
            try
            {
                // For example 6.1 gives (6 * 10) + 1 = 61, which the switch maps to Windows7.
                m_iVersion = (Environment.OSVersion.Version.Major * 10) + Environment.OSVersion.Version.Minor;
                // Codes below 51 are Unsupported and codes above 62 are Untested, e.g. 5.0 gives
                // 50 and 6.3 gives 63; only 51 to 62 reach the switch.
                if (m_iVersion < VERSION_XP)
                {
                    m_eVersion = Versions.Unsupported;
                    m_zVersion = Properties.Resources.zPlatform_OS_Unsupported;
                }
                else
                {
                    if (m_iVersion > VERSION_8)
                    {
                        m_eVersion = Versions.Untested;
                        m_zVersion = Properties.Resources.zPlatform_OS_Untested;
                    }
                    else
                    {
                        switch (m_iVersion)
                        {
                            case VERSION_XP:
                                m_eVersion = Versions.WindowsXP;
                                m_zVersion = Properties.Resources.zPlatform_OS_WindowsXP;
                                break;
                            case VERSION_XP64_2003_2003R2:
                                m_eVersion = Versions.Windows2003;
                                m_zVersion = Properties.Resources.zPlatform_OS_Windows2003;
                                break;
                            case VERSION_VISTA_2008:
                                m_eVersion = Versions.WindowsVista;
                                m_zVersion = Properties.Resources.zPlatform_OS_WindowsVista;
                                break;
                            case VERSION_7_2008R2:
                                m_eVersion = Versions.Windows7;
                                m_zVersion = Properties.Resources.zPlatform_OS_Windows7;
                                break;
                            case VERSION_8:
                                m_eVersion = Versions.Windows8;
                                m_zVersion = Properties.Resources.zPlatform_OS_Windows8;
                                break;
                            // Codes inside 51 to 62 that no case lists, such as 53 or 55, fall
                            // here.
                            default:
                                m_eVersion = Versions.Unknown;
                                m_zVersion = Properties.Resources.zPlatform_OS_Unknown;
                                break;
                        }
                    }
                }
            }
            catch
            {
                // On failure the code is reset to 0 and the label emptied, so VersionString is
                // empty rather than a resource string.
                m_eVersion = Versions.Unknown;
                m_iVersion = 0;
                m_zVersion = string.Empty;
                m_nHasErrors = true;
            }
        }

        #region WMI version information

        // https://msdn.microsoft.com/en-us/library/aa394239(v=vs.85).aspx
        // https://msdn.microsoft.com/en-us/library/ms725494(v=vs.85).aspx

        private static void GetOSVersionInformation()
        {
            try
            {
                int iCounter = 0;
                int iRepresentationQuantity;

                string[] zBuildNumbers;
                string[] zCaptions;
                string[] zCSDVersions;

                ManagementScope objMgmtScope = new ManagementScope();
                if (objMgmtScope == null)
                {
                    return;
                }

                ObjectQuery objObjectQuery = new ObjectQuery(@"SELECT * FROM Win32_OperatingSystem");
                if (objObjectQuery == null)
                {
                    return;
                }

                ManagementObjectSearcher objMgmtObjectSearcher = new ManagementObjectSearcher(objMgmtScope, objObjectQuery);

                ManagementObjectCollection objMgmtObjectCollection = objMgmtObjectSearcher.Get();
                if (objMgmtObjectSearcher == null)
                {
                    return;
                }

                if (objMgmtObjectCollection == null)
                {
                    return;
                }

                // With no Win32_OperatingSystem instance the method returns here, leaving the
                // caption, extended caption and build number as the previous call left them, or
                // null.
                if (objMgmtObjectCollection.Count <= 0)
                {
                    return;
                }

                // The three arrays hold one slot per returned instance, filled in the order the
                // collection enumerates; only slot 0 is used below.
                iRepresentationQuantity = objMgmtObjectCollection.Count;

                zBuildNumbers = new string[iRepresentationQuantity];
                zCaptions = new string[iRepresentationQuantity];
                zCSDVersions = new string[iRepresentationQuantity];

                // iCounter advances once per instance, so each array stays aligned with the same
                // instance.
                foreach (ManagementObject objObject in objMgmtObjectCollection)
                {
                    // A property is copied only when IsLocal is true, so a slot whose property
                    // fails that test stays null.
                    if (objObject.Properties["BuildNumber"].IsLocal == true)
                    {
                        zBuildNumbers[iCounter] = objObject.Properties["BuildNumber"].Value.ToString();
                    }

                    if (objObject.Properties["Caption"].IsLocal == true)
                    {
                        zCaptions[iCounter] = objObject.Properties["Caption"].Value.ToString().Trim();
                    }

                    if (objObject.Properties["CSDVersion"].IsLocal == true)
                    {
                        zCSDVersions[iCounter] = Convert.ToString(objObject.Properties["CSDVersion"].Value);
                    }

                    iCounter += 1;
                }

                if (iRepresentationQuantity >= 1)
                {
                    // CSDVersion holds the service pack text; when present it is appended with a
                    // space, otherwise the caption is used alone.
                    if (!(string.IsNullOrEmpty(zCSDVersions[0])))
                    {
                        m_zCaption = Stringx.JoinWithSpace(zCaptions[0], zCSDVersions[0]);
                    }
                    else
                    {
                        m_zCaption = zCaptions[0];
                    }
                }
                else
                {
                    m_zCaption = Properties.Resources.zPlatform_OS_Unknown;
                }

                if (iRepresentationQuantity >= 1)
                {
                    // The bitness suffix comes from the process pointer size, so a 32-bit build on
                    // 64-bit Windows gets the 32-bit resource text.
                    if (!GetApplicationMode())
                    {
                        m_zCaptionExtended = zCaptions[0] + @" " + Properties.Resources.zPlatform_OS_32bit;
                    }
                    else
                    {
                        m_zCaptionExtended = zCaptions[0] + @" " + Properties.Resources.zPlatform_OS_64bit;
                    }
                }
                else
                {
                    m_zCaptionExtended = Properties.Resources.zPlatform_OS_Unknown;
                }

                // The build number is kept as the text WMI returns, not parsed.
                if (iRepresentationQuantity >= 1)
                {
                    m_zBuildNumber = zBuildNumbers[0];
                }
                else
                {
                    m_zBuildNumber = Properties.Resources.zPlatform_OS_Unknown;
                }
            }
            catch
            {
                m_nHasErrors = true;
            }
        }
        #endregion

        private static void GetOSVersionRegistry()
        {
            try
            {
                // The key is opened read-only under HKEY_LOCAL_MACHINE; if it is absent objKey is
                // null, the GetValue call throws and control lands in the catch.
                RegistryKey objKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");

                string zKeyProductName = (string)objKey.GetValue("ProductName");

                // Microsoft changed how they stored the release version for the operating system
                // https://support.microsoft.com/en-us/help/13853/windows-lists-version-history
                string zKeyDisplayVersion = (string)objKey.GetValue("DisplayVersion");
                string zKeyCurrentBuild = (string)objKey.GetValue("CurrentBuild");

                // A missing value comes back null and concatenates as empty, e.g. with no
                // DisplayVersion the line reads the product name, two spaces, then Build and the
                // build number.
                m_zVersionNumberRegistry = zKeyProductName + @" " + zKeyDisplayVersion + @" " + @"Build" + @" " + zKeyCurrentBuild;

                objKey.Close();
            }
            catch
            {
                // A fixed text replaces the registry line on any failure, so OSVersionRegistry is
                // not left null after a failed read.
                m_zVersionNumberRegistry = "Registry Parse Error";
                m_nHasErrors = true;
            }
        }
    }
}
