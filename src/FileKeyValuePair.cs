/*
 * Loads a small text file into an in-memory table with one key/value row per line and answers
 * lookups against it. Read fills the table. The Search overloads then return the first row whose
 * key matches, ignoring case, as a string, int or double, and ToLower/ToUpper rewrite the stored
 * text. Until a Read succeeds, or after one fails, the table is null and every Search returns its
 * default with false. The static Validate checks a file's existence, size, encoding and line
 * length, and reports the first failure through ErrorManager.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES
{
    internal class FileKeyValuePair
    {

        public enum ECase
        {
            Ignore = 0, // No case conversion
            Lower, // Make everything lower case
            Upper // Make everything upper case
        }

        public enum EDelimiter
        {
            Equals = 0, // The '=' character is the delimiter
            Space, // The space ' ' character is the delimiter
            Tab, // The tab '\t' character is the delimiter
            WhiteSpace // White space as defined by the function char.isWhiteSpace is the delimiter
        }

        private const int MAXIMUM_LINES = 100;
        private const int MAXIMUM_LINE_LENGTH = 120;

        /// <summary>
        /// Row i holds line i of the file: column 0 is the key and column 1 the value, with empty
        /// strings where a part is missing.
        /// </summary>
        private string[,]? m_zaKeyValueArray;
        /// <summary>
        /// Equals the number of lines read, blank lines included, and bounds every loop over the
        /// table.
        /// </summary>
        private int m_iKeyValuePairCount;

        /// <summary>
        /// Splits each line at the first white space and keeps the case as written.
        /// </summary>
        public bool Read(string zFilespec)
        {
            return Read(zFilespec, EDelimiter.WhiteSpace, ECase.Ignore);
        }

        public bool Read(string zFilespec, EDelimiter eDelimiter, ECase eCase)
        {
            // These early returns leave any table from an earlier Read in place.
            if (string.IsNullOrEmpty(zFilespec)) return false;
            if (!File.Exists(zFilespec)) return false;

            try
            {
                string[] zaLineArray = System.IO.File.ReadAllLines(zFilespec, Encoding.ASCII);

                int iLineCount = zaLineArray.Length;

                // An empty file also returns false without replacing the previous table.
                if (iLineCount == 0) return false;

                // The old table is replaced here, before any line is parsed.
                m_zaKeyValueArray = new string[iLineCount, 2];

                string zStr;
                string[] zaStrArray;
                for (int i = 0; i < iLineCount; i++)
                {
                    zStr = zaLineArray[i];
                    zStr = zStr.Trim();

                    // Convert the cases based on the user's preferences (if any)
                    switch (eCase)
                    {
                        case ECase.Lower:
                            zStr = zStr.ToLower();
                            break;
                        case ECase.Upper:
                            zStr = zStr.ToUpper();
                            break;
                    }

                    switch (eDelimiter)
                    {
                        case EDelimiter.Equals:
                            char[] cDelimiterArray1 = { '=' };
                            // Each split yields at most two parts, so everything after the first
                            // delimiter stays in the value. The parts are not trimmed: with the
                            // Equals delimiter, "width = 512" gives key "width " and value " 512",
                            // and a search for "width" does not match that key.
                            zaStrArray = zStr.Split(cDelimiterArray1, 2, StringSplitOptions.RemoveEmptyEntries);
                            break;
                        case EDelimiter.Space:
                            char[] cDelimiterArray2 = { ' ' };
                            zaStrArray = zStr.Split(cDelimiterArray2, 2, StringSplitOptions.RemoveEmptyEntries);
                            break;
                        case EDelimiter.Tab:
                            char[] cDelimiterArray3 = { '\t' };
                            zaStrArray = zStr.Split(cDelimiterArray3, 2, StringSplitOptions.RemoveEmptyEntries);
                            break;
                        case EDelimiter.WhiteSpace:
                        default:
                            // A null separator array splits on any char.IsWhiteSpace character, so
                            // "GAIN 1.5 dB" gives key "GAIN" and value "1.5 dB".
                            zaStrArray = zStr.Split((char[]?)null, 2, StringSplitOptions.RemoveEmptyEntries);
                            break;
                    }

                    // A blank line splits into no parts and becomes a row with an empty key and
                    // value. Such a row can never match, because Search rejects an empty key.
                    if (zaStrArray.Length >= 1)
                    {
                        m_zaKeyValueArray[i, 0] = zaStrArray[0];
                    } 
                    else
                    {
                        m_zaKeyValueArray[i, 0] = string.Empty;
                    }
                    if (zaStrArray.Length >= 2)
                    {
                        m_zaKeyValueArray[i, 1] = zaStrArray[1];
                    }
                    else
                    {
                        m_zaKeyValueArray[i, 1] = string.Empty;
                    }
                }

                m_iKeyValuePairCount = m_zaKeyValueArray.GetLength(0);

                return true;

            }
            catch
            {
                // Make certain we didn't leave anything allocated.
                
                m_zaKeyValueArray = null;
                // Any exception resets the object to the null, zero-count state, so later searches
                // fall back to their defaults; no error is recorded.
                m_iKeyValuePairCount = 0;
                
                return false;
            }

        }


        /// <summary>
        /// Matches with an ordinal comparison that ignores case, and the loop returns on the first
        /// hit, so when a key appears twice the earlier line wins. True means only that the key was
        /// found; the value may be empty.
        /// </summary>
        public bool Search(string zSearchKey, out string zKeyValue, string zDefault)
        {

            // Validate all the conditions.

            if (m_zaKeyValueArray == null)
            {
                zKeyValue = zDefault;
                return false;
            }
            if (m_zaKeyValueArray.Length == 0)
            {
                zKeyValue = zDefault;
                return false;
            }
            if (m_iKeyValuePairCount == 0)
            {
                zKeyValue = zDefault;
                return false;
            }
            if (string.IsNullOrEmpty(zSearchKey))
            {
                zKeyValue = zDefault;
                return false;
            }

            for (int i = 0; i < m_iKeyValuePairCount; i++)
            {
                if (string.Equals(m_zaKeyValueArray[i, 0], zSearchKey, StringComparison.OrdinalIgnoreCase))
                {
                    zKeyValue = m_zaKeyValueArray[i, 1];
                    return true;
                }
            }

            zKeyValue = zDefault;
            return false;
        }

        public bool Search(string zSearchKey, out int iKeyValue, int iDefault)
        {

            // Validate all the conditions.

            if (m_zaKeyValueArray == null)
            {
                iKeyValue = iDefault;
                return false;
            }
            if (m_zaKeyValueArray.Length == 0)
            {
                iKeyValue = iDefault;
                return false;
            }
            if (m_iKeyValuePairCount == 0)
            {
                iKeyValue = iDefault;
                return false;
            }
            if (string.IsNullOrEmpty(zSearchKey))
            {
                iKeyValue = iDefault;
                return false;
            }

            for (int i = 0; i < m_iKeyValuePairCount; i++)
            {
                if (string.Equals(m_zaKeyValueArray[i, 0], zSearchKey, StringComparison.OrdinalIgnoreCase))
                {
                    // A found key with an unparsable value still returns true, with the default as
                    // its value. So the result reports that the key exists, not that it parsed; a
                    // line "COUNT abc" gives true and iKeyValue equal to iDefault.
                    if (int.TryParse(m_zaKeyValueArray[i, 1], out int iCandidate))
                    {
                        iKeyValue = iCandidate;
                    } 
                    else
                    {
                        iKeyValue = iDefault;
                    }
                    return true;
                }
            }

            iKeyValue = iDefault;
            return false;
        }

        public bool Search(string zSearchKey, out double dKeyValue, double dDefault)
        {

            // Validate all the conditions.

            if (m_zaKeyValueArray == null)
            {
                dKeyValue = dDefault;
                return false;
            }
            if (m_zaKeyValueArray.Length == 0)
            {
                dKeyValue = dDefault;
                return false;
            }
            if (m_iKeyValuePairCount == 0)
            {
                dKeyValue = dDefault;
                return false;
            }
            if (string.IsNullOrEmpty(zSearchKey))
            {
                dKeyValue = dDefault;
                return false;
            }

            for (int i = 0;i < m_iKeyValuePairCount;i++)
            {
                if (string.Equals(m_zaKeyValueArray[i, 0], zSearchKey, StringComparison.OrdinalIgnoreCase))
                {
                    // The current culture is tried first and the invariant culture second. Under a
                    // culture whose decimal separator is a comma, "1,5" parses as 1.5 on the first
                    // try. "1.5" fails there, because NumberStyles.Float allows no group
                    // separators, and then parses as 1.5 on the second try.
                    if (double.TryParse(m_zaKeyValueArray[i, 1], NumberStyles.Float, CultureInfo.CurrentCulture, out double dCandidate) ||
                        double.TryParse(m_zaKeyValueArray[i, 1], NumberStyles.Float, CultureInfo.InvariantCulture, out dCandidate))
                    {
                        dKeyValue = dCandidate;
                    }
                    else
                    {
                        dKeyValue = dDefault;
                    }
                    return true;
                }
            }

            dKeyValue = dDefault;
            return false;

        }

        /// <summary>
        /// Lower-cases every stored key and value in place. Matching already ignores case, so this
        /// only changes the text that Search hands back. It does nothing until a Read has
        /// succeeded.
        /// </summary>
        public void ToLower()
        {
            // Validate all the conditions.

            if (m_zaKeyValueArray == null) return;
            if (m_zaKeyValueArray.Length == 0) return;
            if (m_iKeyValuePairCount == 0) return;

            for (int i = 0;i < m_iKeyValuePairCount;i++)
            {
                m_zaKeyValueArray[i, 0] = m_zaKeyValueArray[i,0].ToLower();
                m_zaKeyValueArray[i, 1] = m_zaKeyValueArray[i, 1].ToLower();
            }

        }

        /// <summary>
        /// Upper-case counterpart of ToLower, with the same cases where it does nothing.
        /// </summary>
        public void ToUpper()
        {
            // Validate all the conditions.

            if (m_zaKeyValueArray == null) return;
            if (m_zaKeyValueArray.Length == 0) return;
            if (m_iKeyValuePairCount == 0) return;

            for (int i = 0; i < m_iKeyValuePairCount; i++)
            {
                m_zaKeyValueArray[i, 0] = m_zaKeyValueArray[i, 0].ToUpper();
                m_zaKeyValueArray[i, 1] = m_zaKeyValueArray[i, 1].ToUpper();
            }
        }

        /// <summary>
        /// Static, and independent of any loaded table. The checks run in order and stop at the
        /// first failure, each recording its own resource message, so the error names the first
        /// rule broken.
        /// </summary>
        public static bool Validate(string zFilespec)
        {
            // Make certain the file in question exist.
            if (!File.Exists(zFilespec))
            {
                ErrorManager.SetError(Resources.z_Error_HeaderFileDoesntExist);
                return false;
            }

            // Make certain the length is something reasonable, and not zero.
            long lLength = Filex.GetFileLength(zFilespec);

            // Accepts files of 1 to 12000 bytes.
            if (lLength == 0 || lLength > 12000)
            {
                ErrorManager.SetError(Resources.z_File_Error_HeaderFileInvalid);
                return false;
            }

            // Make certain this is a valid ASCII header file.
            if (!FileIO.Binary.IsFileASCII(zFilespec))
            {
                ErrorManager.SetError(Resources.z_Error_HeaderFileNotAscii);
                return false;
            }

            // The longest line must not exceed the maximum line length.
            if (FileIO.Binary.GetLongestLineLength(zFilespec) > MAXIMUM_LINE_LENGTH)
            {
                ErrorManager.SetError(Resources.z_Error_HeaderFileBadLineLength);
                return false;
            }

            // The file is valid.
            return true;
        }
    }
}
