using System.Globalization;
using System.IO;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES
{
    /// <summary>
    /// The program's settings file: plain ini text ("[Section]" lines, then "Key=Value" lines) in
    /// the private data folder, named after the application and its major version like the event
    /// log. Each call reads the file again and each write rewrites it, so the file is always
    /// current. Section and key names match without regard to case. A read of a missing or
    /// unparsable entry returns the default; numbers are clamped to the given range.
    /// </summary>
    internal static class PrivateProfile
    {
        private static readonly object m_oLock = new object();

        /// <summary>
        /// Empty when the private data folder can't be had.
        /// </summary>
        private static string IniFilespec()
        {
            string zFolder = Folders.PrivateDataFolder();
            if (string.IsNullOrEmpty(zFolder))
                return string.Empty;

            return zFolder + Resources.z_ApplicationName + " " + Assemblyx.VersionMajZero() + "." + Resources.zPrivateProfile_IniFileExtension;
        }

        /// <summary>
        /// Creates an empty settings file, replacing any that exists. Returns false when it
        /// can't be written.
        /// </summary>
        public static bool CreateIniFile()
        {
            try
            {
                lock (m_oLock)
                    File.WriteAllText(IniFilespec(), string.Empty);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        #region Read

        public static string ReadString(string zSection, string zKey, string zDefault)
        {
            return ReadValue(zSection, zKey) ?? zDefault;
        }

        public static bool ReadBoolean(string zSection, string zKey, bool nDefault)
        {
            string zValue = ReadValue(zSection, zKey);
            if (bool.TryParse(zValue, out bool nValue))
                return nValue;
            if (int.TryParse(zValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out int iValue))
                return iValue != 0;
            return nDefault;
        }

        public static int ReadInteger(string zSection, string zKey, int iDefault, int iMinimum, int iMaximum)
        {
            if (!int.TryParse(ReadValue(zSection, zKey), NumberStyles.Integer, CultureInfo.InvariantCulture, out int iValue))
                return iDefault;
            return (iValue < iMinimum) ? iMinimum : (iValue > iMaximum) ? iMaximum : iValue;
        }

        public static float ReadSingle(string zSection, string zKey, float fDefault, float fMinimum, float fMaximum)
        {
            if (!float.TryParse(ReadValue(zSection, zKey), NumberStyles.Float, CultureInfo.InvariantCulture, out float fValue) || float.IsNaN(fValue))
                return fDefault;
            return (fValue < fMinimum) ? fMinimum : (fValue > fMaximum) ? fMaximum : fValue;
        }

        public static double ReadDouble(string zSection, string zKey, double dDefault, double dMinimum, double dMaximum)
        {
            if (!double.TryParse(ReadValue(zSection, zKey), NumberStyles.Float, CultureInfo.InvariantCulture, out double dValue) || double.IsNaN(dValue))
                return dDefault;
            return (dValue < dMinimum) ? dMinimum : (dValue > dMaximum) ? dMaximum : dValue;
        }

        #endregion

        #region Write

        public static void WriteString(string zSection, string zKey, string zValue)
        {
            WriteValue(zSection, zKey, zValue ?? string.Empty);
        }

        public static void WriteBoolean(string zSection, string zKey, bool nValue)
        {
            WriteValue(zSection, zKey, nValue ? "1" : "0");
        }

        public static void WriteInteger(string zSection, string zKey, int iValue)
        {
            WriteValue(zSection, zKey, iValue.ToString(CultureInfo.InvariantCulture));
        }

        public static void WriteSingle(string zSection, string zKey, float fValue)
        {
            WriteValue(zSection, zKey, fValue.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void WriteDouble(string zSection, string zKey, double dValue)
        {
            WriteValue(zSection, zKey, dValue.ToString("R", CultureInfo.InvariantCulture));
        }

        #endregion

        #region File

        /// <summary>
        /// The text after "=" of the key in the section, or null when the file, section or key
        /// is missing.
        /// </summary>
        private static string ReadValue(string zSection, string zKey)
        {
            string zFilespec = IniFilespec();
            string[] zaLines;
            lock (m_oLock)
            {
                if (zFilespec.Length == 0 || !File.Exists(zFilespec))
                    return null;
                zaLines = File.ReadAllLines(zFilespec);
            }

            bool nInSection = false;
            foreach (string zLine in zaLines)
            {
                string zTrimmed = zLine.Trim();
                if (zTrimmed.StartsWith("["))
                {
                    nInSection = IsSection(zTrimmed, zSection);
                    continue;
                }
                if (nInSection && IsKey(zTrimmed, zKey, out string zValue))
                    return zValue;
            }
            return null;
        }

        /// <summary>
        /// Returns false when the file can't be written; the settings callers go on with the
        /// value in memory, as they do after a failed read.
        /// </summary>
        private static bool WriteValue(string zSection, string zKey, string zValue)
        {
            string zFilespec = IniFilespec();
            try
            {
                lock (m_oLock)
                {
                    List<string> listLines = File.Exists(zFilespec) ? new List<string>(File.ReadAllLines(zFilespec)) : new List<string>();
                    string zEntry = zKey + "=" + zValue;

                    int iSection = listLines.FindIndex(zLine => IsSection(zLine.Trim(), zSection));
                    if (iSection < 0)
                    {
                        if (listLines.Count > 0 && listLines[listLines.Count - 1].Trim().Length > 0)
                            listLines.Add(string.Empty);
                        listLines.Add("[" + zSection + "]");
                        listLines.Add(zEntry);
                    }
                    else
                    {
                        // The entry goes after the section's last non-blank line.
                        int iInsert = iSection + 1;
                        int i;
                        for (i = iSection + 1; i < listLines.Count && !listLines[i].Trim().StartsWith("["); i++)
                        {
                            if (IsKey(listLines[i].Trim(), zKey, out _))
                                break;
                            if (listLines[i].Trim().Length > 0)
                                iInsert = i + 1;
                        }
                        if (i < listLines.Count && !listLines[i].Trim().StartsWith("["))
                            listLines[i] = zEntry;
                        else
                            listLines.Insert(iInsert, zEntry);
                    }
                    File.WriteAllLines(zFilespec, listLines);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private static bool IsSection(string zTrimmedLine, string zSection)
        {
            return zTrimmedLine.StartsWith("[") && zTrimmedLine.EndsWith("]")
                && string.Equals(zTrimmedLine.Substring(1, zTrimmedLine.Length - 2).Trim(), zSection, System.StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string zTrimmedLine, string zKey, out string zValue)
        {
            zValue = null;
            int iEquals = zTrimmedLine.IndexOf('=');
            if (iEquals <= 0 || !string.Equals(zTrimmedLine.Substring(0, iEquals).Trim(), zKey, System.StringComparison.OrdinalIgnoreCase))
                return false;
            zValue = zTrimmedLine.Substring(iEquals + 1).Trim();
            return true;
        }

        #endregion
    }
}
