/*
 * Wraps file handling: checking for files, reading their length, deleting them, sending them to
 * the Recycle Bin, and turning an existing file into a backup before it is overwritten.
 * ConfirmOverwrite asks the user and then calls CreateFileBackup. CreateFileBackup and
 * RenameFileToBackup move the file to its path with the BAK extension appended. Both clear an old
 * backup through SendFileToRecycleBin and SafeFileDelete first, because File.Move throws if the
 * target exists. Most methods report failure through ErrorManager and a false or zero result
 * rather than by throwing. The exceptions are SendFileToRecycleBin, which only writes warnings to
 * DataLog, and GetFileInformation, which catches nothing.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Platform;

namespace QUAMERA.HMES
{
    internal static class Filex
    {
        /// <summary>
        /// Operation codes for the wFunc field of the shell file-operation structure.
        /// </summary>
        private const uint FO_MOVE = 0x1;
        private const uint FO_COPY = 0x2;
        private const uint FO_DELETE = 0x3;
        private const uint FO_RENAME = 0x4;
        /// <summary>
        /// Bit flags for fFlags; FOF_NO_UI combines the four flags that suppress progress,
        /// confirmation, error and directory-creation dialogs.
        /// </summary>
        private const ushort FOF_MULTIDESTFILES = 0x1;
        private const ushort FOF_CONFIRMMOUSE = 0x2;
        private const ushort FOF_SILENT = 0x4;
        private const ushort FOF_RENAMEONCOLLISION = 0x8;
        private const ushort FOF_NOCONFIRMATION = 0x10;
        private const ushort FOF_WANTMAPPINGHANDLE = 0x20;
        private const ushort FOF_ALLOWUNDO = 0x40;
        private const ushort FOF_FILESONLY = 0x80;
        private const ushort FOF_SIMPLEPROGRESS = 0x100;
        private const ushort FOF_NOCONFIRMMKDIR = 0x200;
        private const ushort FOF_NOERRORUI = 0x400;
        private const ushort FOF_NOCOPYSECURITYATTRIBS = 0x800;
        private const ushort FOF_NORECURSION = 0x1000;
        private const ushort FOF_NO_CONNECTED_ELEMENTS = 0x2000;
        private const ushort FOF_WANTNUKEWARNING = 0x4000;
        private const ushort FOF_NORECURSEREPARSE = 0x8000;
        private const ushort FOF_NO_UI = (FOF_SILENT | FOF_NOCONFIRMATION | FOF_NOERRORUI | FOF_NOCONFIRMMKDIR);

        /// <summary>
        /// Two layouts of the shell file-operation structure that differ only in packing.
        /// SendFileToRecycleBin fills whichever matches OS.Is64Bit, and each layout has its own
        /// import so the marshaller lays it out that way.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        private struct SHFILEOPSTRUCTx32
        {
            public IntPtr hwnd;
            public UInt32 wFunc;
            public IntPtr pFrom;
            public IntPtr pTo;
            public UInt16 fFlags;
            public Int32 fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Unicode)]
        private struct SHFILEOPSTRUCTx64
        {
            public IntPtr hwnd;
            public UInt32 wFunc;
            public IntPtr pFrom;
            public IntPtr pTo;
            public UInt16 fFlags;
            public Int32 fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        /// <summary>
        /// Both imports bind the same shell32 entry point, differing only in the structure type
        /// they pass by reference.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHFileOperation", CharSet = CharSet.Unicode)]
        private static extern Int32 SHFileOperation32(ref SHFILEOPSTRUCTx32 lpFileOp);

        [DllImport("shell32.dll", EntryPoint = "SHFileOperation", CharSet = CharSet.Unicode)]
        private static extern Int32 SHFileOperation64(ref SHFILEOPSTRUCTx64 lpFileOp);

        /// <summary>
        /// Returns true at once when there is nothing to overwrite, and false if the user declines.
        /// CreateFileBackup's result is not checked: once the user agrees, the method returns true,
        /// and any backup failure is recorded in ErrorManager by CreateFileBackup itself.
        /// </summary>
        public static bool ConfirmOverwrite(string zFilespec)
        {
            try
            {
                if (!System.IO.File.Exists(zFilespec)) { return true; }

                if (!QUAMERA.HMES.DevExpressx.MessageBoxx.Question(Resources.zFilex_ConfirmOverwrite)) { return false; }

                CreateFileBackup(zFilespec);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General,
                              System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFilex_ConfirmOverwrite_EventLog);

                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Overwrite, ex);
                return false;
            }
        }

        /// <summary>
        /// Works in two guarded phases. First, if CreateBackupOnSave is set, the file is moved to
        /// its BAK path. Second, anything still at the original path is recycled (when that setting
        /// is on) and deleted. With backups turned off, only the second phase acts, so the original
        /// is removed without a backup. Each phase reports its own ErrorManager message.
        /// </summary>
        public static bool CreateFileBackup(string zFilespec) // existing file
        {
            if (!File.Exists(zFilespec)) { return true; }

            // First move existing file to [FILESPEC].BAK

            try
            {
                if (Settings.General.CreateBackupOnSave)
                {
                    string zBakFile;

                    zBakFile = zFilespec + FileFilter.FileTypeExtension(FileFilter.EFileType.BAK);

                    // File.Move throws when the target exists, so the old backup is cleared first.
                    // If recycling succeeded, SafeFileDelete finds nothing and returns true;
                    // otherwise it deletes the file permanently.
                    if (File.Exists(zBakFile))
                    {
                        if (Settings.General.UseRecycleBinOnOverwrite)
                        {
                            SendFileToRecycleBin(zBakFile);
                        }

                        SafeFileDelete(zBakFile);
                    }

                    // If SafeFileDelete failed, the backup is still there, so this throws and the
                    // catch reports a move error.
                    File.Move(zFilespec, zBakFile);

                    if (File.Exists(zFilespec))
                    {
                        DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General,
                            System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFilex_RenameFileFailed_EventLog);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_FileBackupMoveError, ex);
                return false;
            }

            // Now delete the original file

            try
            {
                // After a successful move this check ends the method, so the delete below only
                // runs when no move happened or the move left the file in place.
                if (!File.Exists(zFilespec)) { return true; }

                if (Settings.General.UseRecycleBinOnOverwrite)
                {
                    SendFileToRecycleBin(zFilespec);
                }

                SafeFileDelete(zFilespec);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General,
                              System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFilex_CreateFileBackup_EventLog);

                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_FileBackupDeleteError, ex);
                return false;
            }
        }

        public static bool FileExists(string zFilespec)
        {
            return File.Exists(zFilespec);
        }

        /// <summary>
        /// Builds a text such as a formatted size, " - ", and the last access time in the current
        /// culture's general short format. Nothing is caught, so a missing file makes
        /// FileInfo.Length throw to the caller.
        /// </summary>
        public static string GetFileInformation(string zFilespec)
        {
            System.IO.FileInfo fileInfo;
            long lFilesize;
            DateTime accessDateTime;

            fileInfo = new System.IO.FileInfo(zFilespec);
            lFilesize = fileInfo.Length;
            accessDateTime = fileInfo.LastAccessTime;

            return Stringx.FormatMemorySize(lFilesize, 2) + " - " + accessDateTime.ToString("g");
        }

        /// <summary>
        /// Returns 0 for an empty path, a missing file, a read error and a zero-length file alike.
        /// Each case sets a different ErrorManager message, and that message is the only way a
        /// caller can tell them apart.
        /// </summary>
        public static long GetFileLength(string zFilespec)
        {
            long lFilesize = 0;

            if (string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Resources.z_File_Error_InvalidFilespec);
                return 0;
            }

            // Check if the file actually exists.
            if (!System.IO.File.Exists(zFilespec))
            {
                ErrorManager.SetError(Resources.z_File_Error_DoesNotExist);
                return 0;
            }

            try
            {
                System.IO.FileInfo fileInfo;

                fileInfo = new System.IO.FileInfo(zFilespec);
                lFilesize = fileInfo.Length;

            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Information, ex);
                return 0;
            }

            if (lFilesize == 0)
            {
                ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
                return 0;
            }

            return lFilesize;
        }

        /// <summary>
        /// Unlike CreateFileBackup, this ignores both settings: an old backup is always recycled
        /// and then deleted, and the file is always moved.
        /// </summary>
        public static bool RenameFileToBackup(string zFilespec)
        {
            if (!File.Exists(zFilespec)) { return true; }

            try
            {
                string zBakFile;

                zBakFile = zFilespec + FileFilter.FileTypeExtension(FileFilter.EFileType.BAK);

                if (File.Exists(zBakFile))
                {
                    SendFileToRecycleBin(zBakFile);
                    SafeFileDelete(zBakFile);
                }

                File.Move(zFilespec, zBakFile);

                // If the move left the original in place, it is recycled and deleted so the path
                // ends up free, and true is still returned.
                if (File.Exists(zFilespec))
                {
                    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General,
                                  System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFilex_RenameFileFailed_EventLog);

                    SendFileToRecycleBin(zFilespec);
                    SafeFileDelete(zFilespec);
                }

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFilex_RenameFileToBackup_EventLog);

                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_FileBackupMoveError, ex);
                return false;
            }
        }

        /// <summary>
        /// A null or empty path, or one with no file, counts as success. A delete failure is caught
        /// and returned as false rather than thrown.
        /// </summary>
        public static bool SafeFileDelete(string zFilespec)
        {
            try
            {
                if (string.IsNullOrEmpty(zFilespec)) { return true; }
                if (!File.Exists(zFilespec)) { return true; }

                File.Delete(zFilespec);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFilex_SafeFileDelete_EventLog);

                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Delete, ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes through the shell with FOF_ALLOWUNDO so the file goes to the Recycle Bin, and
        /// with the other three flags so no dialog appears. A missing file counts as success.
        /// </summary>
        public static bool SendFileToRecycleBin(string zFilespec)
        {
            try
            {
                if (!File.Exists(zFilespec)) { return true; }

                Int32 iResult;
                Int32 iAborted;
                string zList;
                ushort fFlags;

                // The shell reads pFrom as a list of paths ended by an extra null, so the list
                // string built here is what gets marshalled.
                zList = Stringx.AppendDoubleNull(zFilespec);
                fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION | FOF_NOERRORUI | FOF_SILENT;

                if (!OS.Is64Bit)
                {
                    SHFILEOPSTRUCTx32 fileOp;

                    fileOp = new SHFILEOPSTRUCTx32();
                    fileOp.hwnd = System.IntPtr.Zero;
                    fileOp.wFunc = FO_DELETE;
                    // The unmanaged copy of the list must stay allocated until the call returns.
                    // It is freed only after the aborted flag has been read back from the
                    // structure.
                    fileOp.pFrom = Marshal.StringToHGlobalUni(zList);
                    fileOp.pTo = System.IntPtr.Zero;
                    fileOp.fFlags = fFlags;
                    fileOp.fAnyOperationsAborted = 0;
                    fileOp.hNameMappings = System.IntPtr.Zero;
                    fileOp.lpszProgressTitle = null;
                    iResult = SHFileOperation32(ref fileOp);
                    iAborted = fileOp.fAnyOperationsAborted;
                    Marshal.FreeHGlobal(fileOp.pFrom);
                }
                else
                {
                    SHFILEOPSTRUCTx64 fileOp;

                    fileOp = new SHFILEOPSTRUCTx64();
                    fileOp.hwnd = System.IntPtr.Zero;
                    fileOp.wFunc = FO_DELETE;
                    fileOp.pFrom = Marshal.StringToHGlobalUni(zList);
                    fileOp.pTo = System.IntPtr.Zero;
                    fileOp.fFlags = fFlags;
                    fileOp.fAnyOperationsAborted = 0;
                    fileOp.hNameMappings = System.IntPtr.Zero;
                    fileOp.lpszProgressTitle = null;
                    iResult = SHFileOperation64(ref fileOp);
                    iAborted = fileOp.fAnyOperationsAborted;
                    Marshal.FreeHGlobal(fileOp.pFrom);
                }

                // This debug entry is written whatever the outcome, before the result is checked.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.ConcatWithParentheses(Resources.zFilex_SendFileToRecycleBin_EventLog, zFilespec));

                // A nonzero return code and a nonzero aborted flag are each logged as a warning
                // and return false. The return code is appended to the message as a number.
                if (iResult != 0)
                {
                    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFilex_SendFileToRecycleBin_Failure_EventLog + iResult.ToString());

                    return false;
                }
                else if (iAborted != 0)
                {
                    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFilex_SendFileToRecycleBin_Failure_EventLog + Resources.z_Aborted);

                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged in full to DataLog and not passed to ErrorManager, so
                // callers only see the false result.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFilex_SendFileToRecycleBin_Failure_EventLog + ex.ToString());

                return false;
            }
        }
    }
}
