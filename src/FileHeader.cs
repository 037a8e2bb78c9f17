/*
 * Reads values out of an ASCII text header. Two methods find the first line whose token, as
 * returned by Stringx.GetNextToken, equals a key, and parse that line's value as a float or an
 * int. A third finds the byte offset where numeric lines begin, and a fourth checks the token on
 * the first line. Each method opens the file itself for shared reading, so the calls are
 * independent and need no order. Matching ignores case because both the key and each line are
 * upper-cased. Read errors are passed to ErrorManager with the same read-error resource, and the
 * method then returns false or 0.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES
{
    internal static class FileHeader
    {
        /// <summary>
        /// Lines are scanned in order and the search stops at the first decision. Any non-empty
        /// line over 80 characters ends the whole search with false, even if a matching line comes
        /// later. On a matching line that Stringx.SplitKeyValuePair splits, a failed parse returns
        /// false at once, so a later duplicate entry is never tried. A matching line that doesn't
        /// split is passed over.
        /// </summary>
        public static bool GetHeaderEntryValueFloat(string zFilespec, string zHeaderEntry, out float fValue)
        {

            string zStr;
            string zToken;
            float fCandidate = 0.0f;

            zHeaderEntry = zHeaderEntry.ToUpper();
            // Set before the try, so the out value is 0 on every false path, exceptions included.
            fValue = 0.0f;

            FileStream? fileStream = null;

            try
            {
                fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (StreamReader binaryReader = new StreamReader(fileStream, Encoding.ASCII))
                {
                    // Cleared once the reader exists, so the finally block won't dispose the
                    // stream a second time. If the reader constructor throws, the stream is still
                    // set and the finally block closes it.
                    fileStream = null; // stream reader owns the file stream

                    binaryReader.BaseStream.Position = 0;
                    while ((zStr = binaryReader.ReadLine()) != null)
                    {
                        if (zStr == string.Empty) continue; // it's an empty string

                        // Return false if the length is too long for the buffer.
                        if (zStr.Length > 80)
                        {
                            return false;
                        }

                        zStr = zStr.ToUpper();
                        zToken = Stringx.GetNextToken(zStr);
                        if (string.Equals(zHeaderEntry, zToken))
                        {
                            string zKey;
                            string zValue;
                            if (Stringx.SplitKeyValuePair(zStr, out zKey, out zValue))
                            {
                                // Invariant culture with thousands allowed, so "1,024.5" parses as
                                // 1024.5 whatever the machine's culture is.
                                if (float.TryParse(zValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fCandidate))
                                {
                                    fValue = fCandidate;
                                    return true;
                                }
                                return false;
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return false;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Same scan and stopping rules as the float lookup; only the parse differs.
        /// </summary>
        public static bool GetHeaderEntryValueInt(string zFilespec, string zHeaderEntry, out int iValue)
        {

            string zStr;
            string zToken;
            int iCandidate = 0;

            zHeaderEntry = zHeaderEntry.ToUpper();
            iValue = 0;

            FileStream? fileStream = null;

            try
            {
                fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (StreamReader binaryReader = new StreamReader(fileStream, Encoding.ASCII))
                {
                    fileStream = null; // stream reader owns the file stream

                    binaryReader.BaseStream.Position = 0;
                    while ((zStr = binaryReader.ReadLine()) != null)
                    {
                        if (zStr == string.Empty) continue; // it's an empty string

                        // Return false if the length is too long for the buffer.
                        if (zStr.Length > 80)
                        {
                            return false;
                        }

                        zStr = zStr.ToUpper();
                        zToken = Stringx.GetNextToken(zStr);
                        if (string.Equals(zHeaderEntry, zToken))
                        {

                            if (Stringx.SplitKeyValuePair(zStr, out string zKey, out string zValue))
                            {
                                // Uses the current culture and the default integer style, so a
                                // value such as "1,024" or "2.0" fails and the method returns
                                // false.
                                if (int.TryParse(zValue, out iCandidate))
                                {
                                    iValue = iCandidate;
                                    return true;
                                }
                                return false;
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return false;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }
        }


        /// <summary>
        /// Returns the offset of the first line whose first byte is a digit or minus sign, or whose
        /// second byte is one after a single leading space. A result of 0 also means that no such
        /// line exists or that reading failed.
        /// </summary>
        public static long GetStartOfData(string zFilespec)
        {

            byte iByte;

            FileStream? fileStream = null;

            try
            {
                fileStream = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                long lEndOfFilePosition = fileStream.Length;

                using (BinaryReader binaryReader = new BinaryReader(fileStream, Encoding.ASCII))
                {
                    fileStream = null; // binary reader owns the file stream

                    binaryReader.BaseStream.Position = 0;

                    while (binaryReader.BaseStream.Position < lEndOfFilePosition)
                    {

                        iByte = binaryReader.ReadByte();

                        // Skip over a single leading space.
                        if (iByte == (byte)' ')
                        {
                            // Only one space is skipped, so a line starting with two spaces counts
                            // as header text. If this space is the file's last byte, ReadByte
                            // throws and the catch returns 0.
                            iByte = binaryReader.ReadByte();
                        }

                        // Return the position as soon as we hit a digit.
                        if (iByte == (byte)'-' || iByte >= (byte)'0' && iByte <= (byte)'9')
                        {
                            // Position is already past the digit, so one is subtracted. Example: a
                            // line at offset 10 reading " 12" has its space read first, then '1'
                            // at offset 11; Position becomes 12 and 11 is returned, which is the
                            // digit itself and not the line start.
                            return binaryReader.BaseStream.Position - 1;
                        }

                        // advance to the next line
                        if (iByte != (byte)'\n')
                        {
                            // A newline byte means the line was empty and the reader already sits
                            // at the next line, so the helper is called only for other bytes.
                            FileIO.Binary.AdvanceToNextLine(binaryReader, lEndOfFilePosition);
                        }
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return 0;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Only the first line is checked. It must be non-empty and at most 20 characters long, and
        /// its token must equal the entry, ignoring case. A file that can't be read also gives
        /// false.
        /// </summary>
        public static bool VerifyHeader(string zFilespec, string zHeaderEntry)
        {

            zHeaderEntry = zHeaderEntry.ToUpper();

            string zStr;
            string zToken;

            FileStream? fileStream = null;

            try
            {
                fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (StreamReader binaryReader = new StreamReader(fileStream, Encoding.ASCII))
                {
                    fileStream = null; // stream reader owns the file stream

                    binaryReader.BaseStream.Position = 0;

                    // Read the first line.
                    zStr = binaryReader.ReadLine();

                    // Some assertions.
                    if (string.IsNullOrEmpty(zStr)) return false; // it's an empty string
                    if (zStr.Length > 20) return false; // it's too long to contain a valid header

                    zStr = zStr.ToUpper();
                    zToken = Stringx.GetNextToken(zStr);

                    if (string.Equals(zHeaderEntry, zToken))
                    {
                        return true;
                    } 
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return false;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }
        }
    }
}
