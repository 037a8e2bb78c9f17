/*
 * Keeps per-user application settings as registry values in the 64-bit view of HKEY_CURRENT_USER,
 * under a base key built from resource strings and Assemblyx.VersionMajZero(). Each public method
 * opens the hive itself, resolves the base key or a named group key beneath it, performs one read,
 * write, delete or count, then closes both handles. No state is kept between calls, so calls may
 * come in any order. Failures are swallowed: reads fall back to the caller's default (or null or
 * 0), and writes and deletes report false. Booleans and floats are stored as strings, integers as
 * DWORD and byte arrays as binary, and each reader expects the form its matching writer produces.
 */
using System;
using System.Globalization;
using Microsoft.Win32;


namespace QUAMERA.HMES
{
    #region Extensions
    internal static class Registryx
    {
        #region Properties
        /// <summary>
        /// Rebuilt on every access as a path relative to the hive, in the form
        /// Software\&lt;company&gt;\&lt;application&gt;\&lt;version segment&gt;, so settings
        /// written under one version segment are not seen under another.
        /// </summary>
        public static string AppBaseSubKey
        {
            get
            {
                return @"Software\" +
                    Properties.Resources.z_CompanyName + @"\" +
                    Properties.Resources.z_ApplicationName + @"\" +
                    Assemblyx.VersionMajZero();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Removes a named value directly on the base key, not in any group; a value that does not
        /// exist makes DeleteValue throw, so the result is false.
        /// </summary>
        public static bool DeleteKey(string zKeyName)
        {
            try
            {
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                // CreateSubKey is used here because it returns a writable handle, which
                // DeleteValue needs; it also creates the base key when it is missing.
                RegistryKey AppKey = FHKey.CreateSubKey(AppBaseSubKey);
                if (AppKey != null)
                {
                    AppKey.DeleteValue(zKeyName);
                    AppKey.Close();

                }
                FHKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the base key with every group and value beneath it; when the key is already
        /// absent nothing is deleted and true is still returned.
        /// </summary>
        public static bool DeleteSubKeyTree()
        {
            try
            {
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                // This read-only handle only tests that the key exists; the deletion itself goes
                // through the parent hive handle.
                RegistryKey AppKey = FHKey.OpenSubKey(AppBaseSubKey);
                if (AppKey != null)
                {
                    FHKey.DeleteSubKeyTree(AppBaseSubKey);
                    AppKey.Close();
                }

                FHKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when the key is missing, when the value is missing, or when the stored
        /// value is not binary, because the failed cast is caught.
        /// </summary>
        public static byte[] ReadBinary(string zKeyGroup, string zKeyName)
        {
            try
            {
                string zSubKey;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                // A null or empty group addresses the base key itself; a group such as "Window"
                // addresses <base>\Window.
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.OpenSubKey(zSubKey);
                if (AppKey == null)
                {
                    FHKey.Close();
                    return null;
                }
                byte[] baValue = (byte[])AppKey.GetValue(zKeyName);
                AppKey.Close();
                FHKey.Close();
                return baValue;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Missing keys, missing values, non-string kinds (the cast throws) and text that is not
        /// "true" or "false" in any letter case all yield nDefault.
        /// </summary>
        public static bool ReadBoolean(string zKeyGroup, string zKeyName, bool nDefault)
        {
            try
            {
                string zSubKey;
                string zValue;
                bool fResult = false;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.OpenSubKey(zSubKey);
                if (AppKey == null)
                {
                    FHKey.Close();
                    return nDefault;
                }
                zValue = (string)AppKey.GetValue(zKeyName);
                AppKey.Close();
                FHKey.Close();
                // A missing value leaves zValue null, which TryParse rejects, so the default is
                // returned.
                if (!bool.TryParse(zValue, out fResult)) { return nDefault; }
                return fResult;
            }
            catch
            {
                return nDefault;
            }
        }

        /// <summary>
        /// Reads the text written by WriteFloat and parses it with the invariant culture, so "1.5"
        /// reads as 1.5 under any user locale.
        /// </summary>
        public static float ReadFloat(string zKeyGroup, string zKeyName, float fDefault)
        {
            try
            {
                string zSubKey;
                string zValue;
                float fValue = 0.0f;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.OpenSubKey(zSubKey);
                if (AppKey == null)
                {
                    FHKey.Close();
                    return fDefault;
                }
                zValue = (string)AppKey.GetValue(zKeyName);
                AppKey.Close();
                FHKey.Close();
                NumberStyles styles = NumberStyles.Float;
                CultureInfo cultures = CultureInfo.InvariantCulture;
                // NumberStyles.Float allows a sign, a decimal point and an exponent but no group
                // separators, so "1,5" fails and returns fDefault.
                if (!float.TryParse(zValue, styles, cultures, out fValue)) { return fDefault; }
                return fValue;
            }
            catch
            {
                return fDefault;
            }
        }

        /// <summary>
        /// Accepts both DWORD values and numeric strings, because the stored value is first turned
        /// into text.
        /// </summary>
        public static int ReadInteger(string zKeyGroup, string zKeyName, int iDefault)
        {
            try
            {
                string zSubKey;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.OpenSubKey(zSubKey);
                if (AppKey == null)
                {
                    FHKey.Close();
                    return iDefault;
                }
                // For a DWORD 42 this gives "42"; for a missing value Convert.ToString(null) gives
                // an empty string, which the next check maps to iDefault.
                string zValue = Convert.ToString(AppKey.GetValue(zKeyName));
                AppKey.Close();
                FHKey.Close();
                if (String.IsNullOrEmpty(zValue)) { return iDefault; }
                // Non-numeric text throws FormatException and values beyond the int range throw
                // OverflowException; both are caught and return iDefault.
                return Convert.ToInt32(zValue);
            }
            catch
            {
                return iDefault;
            }
        }

        /// <summary>
        /// Non-string value kinds make the cast throw and return zDefault.
        /// </summary>
        public static string ReadString(string zKeyGroup, string zKeyName, string zDefault)
        {
            try
            {
                string zSubKey;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.OpenSubKey(zSubKey);
                if (AppKey == null)
                {
                    FHKey.Close();
                    return zDefault;
                }
                string zValue = (string)AppKey.GetValue(zKeyName);
                AppKey.Close();
                FHKey.Close();
                // An empty stored string is treated the same as an absent one.
                if (string.IsNullOrEmpty(zValue)) { return zDefault; }
                return zValue;
            }
            catch
            {
                return zDefault;
            }
        }

        /// <summary>
        /// Counts only the group keys directly beneath the base key; a missing key and an error
        /// both give 0, the same as an empty key.
        /// </summary>
        public static int SubKeyCount()
        {
            try
            {
                int iCount;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                RegistryKey AppKey = FHKey.OpenSubKey(AppBaseSubKey);
                if (AppKey != null)
                {
                    iCount = AppKey.SubKeyCount;
                    AppKey.Close();
                    FHKey.Close();
                    return iCount;
                }
                else
                {
                    FHKey.Close();
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts only the values on the base key itself, not those inside groups.
        /// </summary>
        public static int ValueCount()
        {
            try
            {
                int iCount;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                RegistryKey AppKey = FHKey.OpenSubKey(AppBaseSubKey);
                if (AppKey != null)
                {
                    iCount = AppKey.ValueCount;
                    AppKey.Close();
                    FHKey.Close();
                    return iCount;
                }
                else
                {
                    FHKey.Close();
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// CreateSubKey creates the base key and group key when they are missing, so a first write
        /// succeeds on an empty hive; a null array makes SetValue throw and returns false.
        /// </summary>
        public static bool WriteBinary(string zKeyGroup, string zKeyName, byte[] baValue)
        {
            try
            {
                string zSubKey;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.CreateSubKey(zSubKey);
                AppKey.SetValue(zKeyName, baValue, RegistryValueKind.Binary);
                AppKey.Close();
                FHKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool WriteBoolean(string zKeyGroup, string zKeyName, bool nValue)
        {
            try
            {
                string zSubKey;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.CreateSubKey(zSubKey);
                // bool.ToString writes "True" or "False", which ReadBoolean parses back.
                AppKey.SetValue(zKeyName, nValue.ToString(), RegistryValueKind.String);
                AppKey.Close();
                FHKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool WriteFloat(string zKeyGroup, string zKeyName, float fValue)
        {
            try
            {
                string zSubKey;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.CreateSubKey(zSubKey);
                // Invariant formatting writes 1.5f as "1.5" whatever the current culture is, which
                // keeps it readable by ReadFloat.
                AppKey.SetValue(zKeyName, fValue.ToString(CultureInfo.InvariantCulture), RegistryValueKind.String);
                AppKey.Close();
                FHKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool WriteInteger(string zKeyGroup, string zKeyName, int iValue)
        {
            try
            {
                string zSubKey;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.CreateSubKey(zSubKey);
                // Stored as a 32-bit DWORD; ReadInteger reads it back through its text form.
                AppKey.SetValue(zKeyName, iValue, RegistryValueKind.DWord);
                AppKey.Close();
                FHKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool WriteString(string zKeyGroup, string zKeyName, string zValue)
        {
            try
            {
                string zSubKey;
                RegistryKey FHKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                if (String.IsNullOrEmpty(zKeyGroup)) { zSubKey = AppBaseSubKey; }
                else { zSubKey = string.Join(@"\", new string[] { AppBaseSubKey, zKeyGroup }); }
                RegistryKey AppKey = FHKey.CreateSubKey(zSubKey);
                // A null zValue makes SetValue throw, so null cannot be stored and the method
                // returns false.
                AppKey.SetValue(zKeyName, zValue, RegistryValueKind.String);
                AppKey.Close();
                FHKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
#endregion
