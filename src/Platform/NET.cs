/*
 * Finds which .NET Framework releases are installed by walking the version subkeys under the NDP
 * setup key in HKEY_LOCAL_MACHINE and storing one display string per release. GetProperties clears
 * the error flag and runs a single scan. For each subkey the scan picks a helper by the key's
 * name, and the helper reads the Version value of that key or of its Client or Full subkey, adding
 * any service pack number. A failing helper sets the flag and returns null while the scan goes on;
 * a failure outside the helpers, such as a missing NDP key, ends the scan and keeps the fields
 * found so far.
 */
using Microsoft.Win32;
using System;

namespace QUAMERA.HMES.Platform
{
    internal static class NET
    {
        static bool m_nHasErrors = false;

        const string NETFW_REGISTRY_KEY = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";

        /// <summary>
        /// Each field stays null until a matching subkey is read; NET40Version can be set from
        /// either the v4.0 or the v4 key.
        /// </summary>
        static string m_zNETInstalledVersion10;
        static string m_zNETInstalledVersion11;
        static string m_zNETInstalledVersion20;
        static string m_zNETInstalledVersion30;
        static string m_zNETInstalledVersion35;
        static string m_zNETInstalledVersion40;
        static string m_zNETInstalledVersion45;
        static string m_zNETInstalledVersion4x;

        public static bool HasErrors
        {
            get { return m_nHasErrors; }
        }

        public static string NET10Version
        {
            get { return m_zNETInstalledVersion10; }
        }

        public static string NET11Version
        {
            get { return m_zNETInstalledVersion11; }
        }

        public static string NET20Version
        {
            get { return m_zNETInstalledVersion20; }
        }

        public static string NET30Version
        {
            get { return m_zNETInstalledVersion30; }
        }

        public static string NET35Version
        {
            get { return m_zNETInstalledVersion35; }
        }

        public static string NET40Version
        {
            get { return m_zNETInstalledVersion40; }
        }

        public static string NET45Version
        {
            get { return m_zNETInstalledVersion45; }
        }

        public static string NET4xVersion
        {
            get { return m_zNETInstalledVersion4x; }
        }

        public static void GetProperties()
        {
            m_nHasErrors = false;
            GetNETInstalledVersions();
        }

        private static void GetNETInstalledVersions()
        {
            try
            {
                using (RegistryKey ndp = Registry.LocalMachine.OpenSubKey(NETFW_REGISTRY_KEY))
                {
                    // Subkeys are visited in the order the registry returns them, so when both
                    // v4.0 and v4 give a 4.0 client version, the later key's value is the one
                    // kept.
                    foreach (string keyNETVersionName in ndp.GetSubKeyNames())
                    {
                        string zNETInstalledVersion = null;

                        // Older releases are matched on the first four characters, so a key such
                        // as v2.0.50727 counts as 2.0; v3.0, v3.5 and v4.0 need an exact name.
                        if (Stringx.Left(keyNETVersionName, 4) == "v1.0")
                        {
                            m_zNETInstalledVersion10 = GetNETVersion(ndp, keyNETVersionName);
                        }

                        if (Stringx.Left(keyNETVersionName, 4) == "v1.1")
                        {
                            m_zNETInstalledVersion11 = GetNETVersion(ndp, keyNETVersionName);
                        }

                        if (Stringx.Left(keyNETVersionName, 4) == "v2.0")
                        {
                            m_zNETInstalledVersion20 = GetNETVersion(ndp, keyNETVersionName);
                        }

                        if ((keyNETVersionName == "v3.0"))
                        {
                            m_zNETInstalledVersion30 = GetNETVersion(ndp, keyNETVersionName);
                        }

                        if ((keyNETVersionName == "v3.5"))
                        {
                            m_zNETInstalledVersion35 = GetNETVersion(ndp, keyNETVersionName);
                        }

                        if ((keyNETVersionName == "v4.0"))
                        {
                            zNETInstalledVersion = GetNETClientVersion(ndp, keyNETVersionName);
                            // An empty client version leaves the field untouched, so a value
                            // already set from the v4 key is not overwritten with null.
                            if (!(string.IsNullOrEmpty(zNETInstalledVersion)))
                            {
                                m_zNETInstalledVersion40 = zNETInstalledVersion;
                            }
                        }

                        // This key is new for .Net Framework 4.5 
                        if ((keyNETVersionName == "v4"))
                        {
                            zNETInstalledVersion = GetNETClientVersion(ndp, keyNETVersionName);
                            // The first three characters of the client version decide the slot,
                            // e.g. 4.5.51209 goes to NET45Version. A version starting with
                            // anything else fills neither slot, though NET4xVersion below still
                            // records the Full version.
                            if (Stringx.Left(zNETInstalledVersion, 3) == "4.0")
                            {
                                m_zNETInstalledVersion40 = zNETInstalledVersion;
                            }

                            if (Stringx.Left(zNETInstalledVersion, 3) == "4.5")
                            {
                                m_zNETInstalledVersion45 = zNETInstalledVersion;
                            }

                            m_zNETInstalledVersion4x = GetNETFullVersion(ndp, keyNETVersionName);
                        }
                    }
                }
            }
            catch
            {
                m_nHasErrors = true;
            }
        }

        private static string GetNETVersion(RegistryKey keyNDP, string keyNETVersionName)
        {
            try
            {
                // When the key has no Version value the key name itself is returned, e.g.
                // v2.0.50727. An SP value of 2 turns 2.0.50727.4927 into 2.0.50727.4927 SP2.
                string zNETInstalledVersion = (string)keyNDP.OpenSubKey(keyNETVersionName).GetValue("Version", keyNETVersionName);
                // Convert.ToString turns a missing SP value (null) into an empty string, which
                // then skips the suffix.
                string zNETInstalledVersionSP = Convert.ToString(keyNDP.OpenSubKey(keyNETVersionName).GetValue("SP"));
                if (string.IsNullOrEmpty(zNETInstalledVersionSP))
                {
                    return zNETInstalledVersion;
                }
                else
                {
                    return zNETInstalledVersion + " SP" + zNETInstalledVersionSP;
                }
            }
            catch
            {
                m_nHasErrors = true;
                return null;
            }
        }

        private static string GetNETClientVersion(RegistryKey keyNDP, string keyNETVersionName)
        {
            try
            {
                string keyNETVersionNameClient = keyNETVersionName + @"\Client";
                // The version comes from the Client subkey, while the service pack below is read
                // from the parent version key.
                string zNETInstalledVersion = (string)keyNDP.OpenSubKey(keyNETVersionNameClient).GetValue("Version");
                if (string.IsNullOrEmpty(zNETInstalledVersion))
                {
                    return null;
                }

                string zNETInstalledVersionSP = Convert.ToString(keyNDP.OpenSubKey(keyNETVersionName).GetValue("SP"));
                if (string.IsNullOrEmpty(zNETInstalledVersionSP))
                {
                    return zNETInstalledVersion;
                }
                else
                {
                    return zNETInstalledVersion + " SP" + zNETInstalledVersionSP;
                }
            }
            catch
            {
                m_nHasErrors = true;
                return null;
            }
        }


        private static string GetNETFullVersion(RegistryKey keyNDP, string keyNETVersionName)
        {
            try
            {
                string keyNETVersionNameFull = keyNETVersionName + @"\Full";
                // Unlike the other helpers, no service pack is appended to the Full version.
                string zNETInstalledVersion = (string)keyNDP.OpenSubKey(keyNETVersionNameFull).GetValue("Version");
                if (string.IsNullOrEmpty(zNETInstalledVersion))
                {
                    return null;
                }
                else
                {
                    return zNETInstalledVersion;
                }
            }
            catch
            {
                m_nHasErrors = true;
                return null;
            }
        }
    }
}
