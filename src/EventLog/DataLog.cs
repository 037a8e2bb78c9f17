/*
 * Keeps one append-only text log per application version in the private data folder, and writes
 * each event to it as a tab-separated line. LoadConfig reads the enabled, backup and level
 * settings from the private profile. Initialize then builds the headers and file path and calls
 * Clear, which backs up or deletes the old file and appends a fresh header. The three other Write
 * overloads all pass their event to the Int32-ID overload, which appends one line. All of this
 * shares static fields, so LoadConfig should run before Initialize for the stored settings to
 * govern that first Clear.
 */
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.FileSystem.Filespec;
using static QUAMERA.HMES.Platform.Folders;
using System;
using System.IO;
using System.Reflection;

namespace QUAMERA.HMES.EventLog
{
    /// <summary>
    /// Writes timestamped event entries to the application's event log file. Code that logs events should use this class instead of
    /// writing to the log file directly.
    /// </summary>
    internal static class DataLog
    {
        #region Constants

        /// <summary>
        /// Fallback values passed to PrivateProfile.ReadBoolean in LoadConfig when the matching key
        /// yields no stored value.
        /// </summary>
        public const Boolean EVENTLOGENABLED_DEFAULT                  = true;
        public const Boolean BACKUPDELETEDLOGS_DEFAULT                = true;
        
        /// <summary>
        /// Column indexes of one entry as Write lays it out: timestamp (date and time joined by a
        /// space, so one column), level, hex ID, source and message, separated by tabs. A line
        /// split on tabs gives five parts unless the message itself holds tabs.
        /// </summary>
        public const Int32 EVENTLOG_EVENTFIELD_COUNT                  = 5;
        public const Int32 EVENTLOG_EVENTFIELD_DATETIME               = 0;
        public const Int32 EVENTLOG_EVENTFIELD_EVENTLEVEL             = 1;
        public const Int32 EVENTLOG_EVENTFIELD_EVENTID                = 2;
        public const Int32 EVENTLOG_EVENTFIELD_SOURCECLASS            = 3;
        public const Int32 EVENTLOG_EVENTFIELD_MESSAGE                = 4;

        /// <summary>
        /// The minimum and maximum are passed as bounds to ReadInteger in LoadConfig, and they
        /// equal the two ELoggingLevel values, 0 and 1.
        /// </summary>
        public const ELoggingLevel LOGGINGLEVEL_MINIMUM               = ELoggingLevel.Normal;
        public const ELoggingLevel LOGGINGLEVEL_MAXIMUM               = ELoggingLevel.Debug;
        public const ELoggingLevel LOGGINGLEVEL_DEFAULT               = ELoggingLevel.Normal;
        
        /// <summary>
        /// Equals the number of ELoggingLevel members and of LoggingLevelList entries.
        /// </summary>
        private const Int32        LOGGINGLEVEL_COUNT                 = 2;

        /// <summary>
        /// These span all four EEventLevel values, 0 to 3, in line with EVENTLEVEL_COUNT.
        /// </summary>
        private const EEventLevel  EVENTLEVEL_MINIMUM                 = EEventLevel.Information;
        private const EEventLevel  EVENTLEVEL_MAXIMUM                 = EEventLevel.Debug;
        private const EEventLevel  EVENTLEVEL_DEFAULT                 = EEventLevel.Information;
        
        private const Int32        EVENTLEVEL_COUNT                   = 4;

        #endregion

        #region Private Data Members

        #region Event Log Variables

        /// <summary>
        /// Set true only at the end of an Initialize that found a data folder. While it is false,
        /// Write drops every event even if logging is enabled.
        /// </summary>
        private static Boolean    m_nEventLogInitialized              = false;
        /// <summary>
        /// Cleared when a file operation fails in Clear or Write, and by Initialize when no private
        /// data folder exists. Only the property setter, including its use in LoadConfig, turns it
        /// back on.
        /// </summary>
        private static Boolean    m_nIsEventLogEnabled                = true;

        private static Boolean    m_nBackupDeletedLogs                = true;

        private static ELoggingLevel m_eLoggingLevel                = ELoggingLevel.Normal;

        /// <summary>
        /// These stay null until Initialize runs. The filespec becomes empty rather than null when
        /// no data folder is found, and Write and Clear both return at once on either value.
        /// </summary>
        private static String?    m_zEventLogFileHeader               = null;
        private static String?    m_zEventLogHeader                   = null;
        private static String?    m_zEventLogFilespec                 = null;

        #endregion

        #endregion
        #region Public String Arrays

        /// <summary>
        /// Display names in ELoggingLevel order, so (int)LoggingLevel indexes the matching entry.
        /// </summary>
        public static String[] LoggingLevelList = 
        [
            Resources.zEventLog_LoggingLevelListNormal,
            Resources.zEventLog_LoggingLevelListDebug
        ];

        #endregion

        public enum ELoggingLevel : int { Normal = 0, Debug = 1 };
        public enum EEventLevel : Int32 { Information = 0, Warning = 1, Error = 2, Debug = 3 }

        #region Event IDs

        /// <summary>
        /// Each ID's top hex digit follows its level group: 1 for Information, 2 for Warning, 3 for
        /// Error and 4 for Debug, with per-area entries in steps of 0x1000. Error_HttpRequest takes
        /// 0x3000A000, so the Error entries from Mathx on sit one step higher than the same-named
        /// entries in the other groups. An area's ID therefore cannot be carried across groups by
        /// changing only the top digit.
        /// </summary>
        public enum EEventID : Int32
        {
            //--------
            // Debug
            //--------
            Debug_General                       = unchecked((int)0x40000000),
            Debug_Arrayx                        = unchecked((int)0x40001000),
            Debug_Bitmap                        = unchecked((int)0x40002000),
            Debug_CommandLine                   = unchecked((int)0x40003000),
            Debug_ConsoleParser                 = unchecked((int)0x40004000),
            Debug_ErrorManager                  = unchecked((int)0x40005000),
            Debug_FileFormat                    = unchecked((int)0x40006000),
            Debug_FileSystem                    = unchecked((int)0x40007000),
            Debug_Filex                         = unchecked((int)0x40008000),
            Debug_Forms                         = unchecked((int)0x40009000),
            Debug_Mathx                         = unchecked((int)0x4000A000),
            Debug_MatrixMath                    = unchecked((int)0x4000B000),
            Debug_Noise                         = unchecked((int)0x4000C000),
            Debug_OpenAL                        = unchecked((int)0x4000D000),
            Debug_OpenGL                        = unchecked((int)0x4000E000),
            Debug_Platform                      = unchecked((int)0x4000F000),
            Debug_PrivateProfile                = unchecked((int)0x40010000),
            Debug_Scene                         = unchecked((int)0x40011000),
            Debug_Settings                      = unchecked((int)0x40012000),
            Debug_Stringx                       = unchecked((int)0x40013000),
            Debug_TerrainStack                  = unchecked((int)0x40014000),
            Debug_Viewport                      = unchecked((int)0x40015000),

            /// <summary>
            /// Stands apart from the Debug run at 0x40020000 and has no counterpart in the other
            /// groups.
            /// </summary>
            Debug_FileBlock                     = unchecked((int)0x40020000),

            //--------------
            // Information
            //--------------
            Information_General                 = unchecked((int)0x10000000),
            Information_Arrayx                  = unchecked((int)0x10001000),
            Information_Bitmap                  = unchecked((int)0x10002000),
            Information_CommandLine             = unchecked((int)0x10003000),
            Information_ConsoleParser           = unchecked((int)0x10004000),
            Information_ErrorManager            = unchecked((int)0x10005000),
            Information_FileFormat              = unchecked((int)0x10006000),
            Information_FileSystem              = unchecked((int)0x10007000),
            Information_Filex                   = unchecked((int)0x10008000),
            Information_Forms                   = unchecked((int)0x10009000),
            Information_Mathx                   = unchecked((int)0x1000A000),
            Information_MatrixMath              = unchecked((int)0x1000B000),
            Information_Noise                   = unchecked((int)0x1000C000),
            Information_OpenAL                  = unchecked((int)0x1000D000),
            Information_OpenGL                  = unchecked((int)0x1000E000),
            Information_Platform                = unchecked((int)0x1000F000),
            Information_PrivateProfile          = unchecked((int)0x10010000),
            Information_Scene                   = unchecked((int)0x10011000),
            Information_Settings                = unchecked((int)0x10012000),
            Information_Stringx                 = unchecked((int)0x10013000),
            Information_TerrainStack            = unchecked((int)0x10014000),
            Information_Viewport                = unchecked((int)0x10015000),

            //------------
            // Warning
            //------------
            Warning_General                     = unchecked((int)0x20000000),
            Warning_Arrayx                      = unchecked((int)0x20001000),
            Warning_Bitmap                      = unchecked((int)0x20002000),
            Warning_CommandLine                 = unchecked((int)0x20003000),
            Warning_ConsoleParser               = unchecked((int)0x20004000),
            Warning_ErrorManager                = unchecked((int)0x20005000),
            Warning_FileFormat                  = unchecked((int)0x20006000),
            Warning_FileSystem                  = unchecked((int)0x20007000),
            Warning_Filex                       = unchecked((int)0x20008000),
            Warning_Forms                       = unchecked((int)0x20009000),
            Warning_Mathx                       = unchecked((int)0x2000A000),
            Warning_MatrixMath                  = unchecked((int)0x2000B000),
            Warning_Noise                       = unchecked((int)0x2000C000),
            Warning_OpenAL                      = unchecked((int)0x2000D000),
            Warning_OpenGL                      = unchecked((int)0x2000E000),
            Warning_Platform                    = unchecked((int)0x2000F000),
            Warning_PrivateProfile              = unchecked((int)0x20010000),
            Warning_Scene                       = unchecked((int)0x20011000),
            Warning_Settings                    = unchecked((int)0x20012000),
            Warning_Stringx                     = unchecked((int)0x20013000),
            Warning_TerrainStack                = unchecked((int)0x20014000),
            Warning_Viewport                    = unchecked((int)0x20015000),

            //-----------
            // Error
            //-----------
            Error_General                       = unchecked((int)0x30000000),
            Error_Arrayx                        = unchecked((int)0x30001000),
            Error_Bitmap                        = unchecked((int)0x30002000),
            Error_CommandLine                   = unchecked((int)0x30003000),
            Error_ConsoleParser                 = unchecked((int)0x30004000),
            Error_ErrorManager                  = unchecked((int)0x30005000),
            Error_FileFormat                    = unchecked((int)0x30006000),
            Error_FileSystem                    = unchecked((int)0x30007000),
            Error_Filex                         = unchecked((int)0x30008000),
            Error_Forms                         = unchecked((int)0x30009000),
            Error_HttpRequest                   = unchecked((int)0x3000A000),
            Error_Mathx                         = unchecked((int)0x3000B000),
            Error_MatrixMath                    = unchecked((int)0x3000C000),
            Error_Noise                         = unchecked((int)0x3000D000),
            Error_OpenAL                        = unchecked((int)0x3000E000),
            Error_OpenGL                        = unchecked((int)0x3000F000),
            Error_Platform                      = unchecked((int)0x30010000),
            Error_PrivateProfile                = unchecked((int)0x30011000),
            Error_Scene                         = unchecked((int)0x30012000),
            Error_Settings                      = unchecked((int)0x30013000),
            Error_Stringx                       = unchecked((int)0x30014000),
            Error_TerrainStack                  = unchecked((int)0x30015000),
            Error_Viewport                      = unchecked((int)0x30016000)
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Resets the log file. With backups on, the file is handed to Filex.CreateFileBackup;
        /// otherwise it goes to Filex.SafeFileDelete, and then the bracketed file header is
        /// appended while logging is enabled. An empty filespec, as left by Initialize when no data
        /// folder exists, makes this a no-op.
        /// </summary>
        public static void Clear()
        {
            try
            {
                if (String.IsNullOrEmpty(m_zEventLogFilespec))
                    return;

                if (m_nBackupDeletedLogs)
                    Filex.CreateFileBackup(m_zEventLogFilespec);
                else
                    Filex.SafeFileDelete(m_zEventLogFilespec);

                // With logging off, no header is appended. Later Write calls return early anyway,
                // because they check the same flag.
                if (m_nIsEventLogEnabled)
                    File.AppendAllText(m_zEventLogFilespec, m_zEventLogFileHeader);
            }
            catch
            {
                // A failed backup, delete or append turns logging off for later Write calls rather
                // than throwing to the caller.
                m_nIsEventLogEnabled = false;
            }
        }

        #endregion
        #region Public Properties

        public static Boolean BackupDeletedLogs
        {
            get => m_nBackupDeletedLogs; set => m_nBackupDeletedLogs = value;
        }

        /// <summary>
        /// Setting this true lets writing resume after a failure turned it off, but Write still
        /// requires that Initialize completed.
        /// </summary>
        public static Boolean IsEventLogEnabled
        {
            get => m_nIsEventLogEnabled; set => m_nIsEventLogEnabled = value;
        }

        /// <summary>
        /// EventLogHeader wrapped in square brackets. It is null until Initialize finds a data
        /// folder.
        /// </summary>
        public static String? EventLogFileHeader
        {
            get => m_zEventLogFileHeader;
        }

        /// <summary>
        /// Full path of the log file. It is null before Initialize and empty when no private data
        /// folder was available.
        /// </summary>
        public static String? EventLogFilespec
        {
            get => m_zEventLogFilespec;
        }

        public static String? EventLogHeader
        {
            get => m_zEventLogHeader;
        }

        public static ELoggingLevel LoggingLevel
        {
            get => m_eLoggingLevel; set => m_eLoggingLevel = value;
        }

        #endregion

        #region Configuration Methods

        /// <summary>
        /// Reads the three event-log keys from the system section, falling back to the DEFAULT
        /// constants. The logging level is read as an integer with Normal (0) and Debug (1) passed
        /// as bounds, then cast to ELoggingLevel. Call this before Initialize so the loaded backup
        /// and enabled flags apply to its Clear.
        /// </summary>
        public static void LoadConfig()
        {
            String zSectionName = Resources.zSettings_System_SectionName;

            IsEventLogEnabled = PrivateProfile.ReadBoolean(zSectionName, "EventLogEnabled", EVENTLOGENABLED_DEFAULT);
            BackupDeletedLogs = PrivateProfile.ReadBoolean(zSectionName, "EventLogBackup", BACKUPDELETEDLOGS_DEFAULT);

            LoggingLevel = (ELoggingLevel)PrivateProfile.ReadInteger(zSectionName, "EventLoggingLevel", (Int32)LOGGINGLEVEL_DEFAULT, (Int32)LOGGINGLEVEL_MINIMUM, (Int32)LOGGINGLEVEL_MAXIMUM);
        }

        /// <summary>
        /// Writes the same three keys that LoadConfig reads. The key names must stay identical in
        /// both methods for settings to round-trip.
        /// </summary>
        public static void SaveConfig()
        {
            String zSectionName = Resources.zSettings_System_SectionName;

            PrivateProfile.WriteBoolean(zSectionName, "EventLogEnabled", IsEventLogEnabled);
            PrivateProfile.WriteBoolean(zSectionName, "EventLogBackup", BackupDeletedLogs);
            PrivateProfile.WriteInteger(zSectionName, "EventLoggingLevel", (Int32)LoggingLevel);
        }

        #endregion

        #region Initialization Methods

        /// <summary>
        /// Builds the headers and log path, then clears the file. Without a private data folder it
        /// disables logging and leaves an empty filespec, so Write and Clear become no-ops.
        /// </summary>
        public static void Initialize()
        {
            if (String.IsNullOrEmpty(PrivateDataFolder()))
            {
                m_nEventLogInitialized = false;
                m_nIsEventLogEnabled = false;
                m_zEventLogFilespec = String.Empty;
                return;
            }

            m_zEventLogHeader = Stringx.JoinWithSpace(Resources.z_ApplicationName, Resources.zEventLog_FileHeader);
            m_zEventLogFileHeader = "[" + m_zEventLogHeader + "]";
            // The folder string is concatenated with no separator added. The file name is the
            // application name, a space, Assemblyx.VersionMajZero() and the resource extension, so
            // each distinct version string gets its own log file.
            m_zEventLogFilespec = PrivateDataFolder() + Resources.z_ApplicationName + " " + Assemblyx.VersionMajZero() + Resources.zEventLog_FileExtension;

            // Runs before the initialized flag is set. If Clear fails it turns logging off, yet
            // the flag below still becomes true, and Write then stops at the enabled check.
            Clear();

            m_nEventLogInitialized = true;
        }


        #endregion
        #region Standard Logging Methods

        /// <summary>
        /// Derives the source column from the declaring type's name and the method name joined by
        /// Stringx.JoinWithPeriod. A null methodBase gives an empty source, which the core overload
        /// logs as "?".
        /// </summary>
        public static void Write(EEventLevel eEventLevel, Int32 iEventID, MethodBase? methodBase, String zEventText)
        {
            if (methodBase == null)
            {
                Write(eEventLevel, iEventID, String.Empty, zEventText);
            }
            else
            {
                Write(eEventLevel, iEventID, Stringx.JoinWithPeriod(methodBase.DeclaringType!.Name, methodBase.Name), zEventText);
            }
        }

        /// <summary>
        /// Same as the overload above, but takes an EEventID, which is cast to its Int32 value.
        /// </summary>
        public static void Write(EEventLevel eEventLevel, EEventID eEventID, MethodBase? methodBase, String zEventText)
        {
            if (methodBase == null)
            {
                Write(eEventLevel, (Int32)eEventID, String.Empty, zEventText);
            }
            else
            {
                Write(eEventLevel, (Int32)eEventID, Stringx.JoinWithPeriod(methodBase.DeclaringType!.Name, methodBase.Name), zEventText);
            }
        }

        /// <summary>
        /// Casts the EEventID and passes the caller's source text through unchanged.
        /// </summary>
        public static void Write(EEventLevel eEventLevel, EEventID eEventID, String zSourceClass, String zEventText)
        {
            Write(eEventLevel, (Int32)eEventID, zSourceClass, zEventText);
        }

        /// <summary>
        /// Appends one entry after four checks in order: a filespec is set, Initialize finished,
        /// logging is enabled, and the event is not Debug-level while the logging level is Normal.
        /// At logging level Debug, every event level passes. An empty source or text becomes "?",
        /// so no column is blank.
        /// </summary>
        public static void Write(EEventLevel eEventLevel, Int32 iEventID, String zSourceClass, String zEventText)
        {
            if (String.IsNullOrEmpty(m_zEventLogFilespec))
                return;

            if (!m_nEventLogInitialized)
                return;

            if (!m_nIsEventLogEnabled)
                return;

            if (m_eLoggingLevel == ELoggingLevel.Normal && eEventLevel == EEventLevel.Debug)
                return;

            // X8 gives eight uppercase hex digits, zero-padded, and Substring(2) drops the literal
            // "0x". For Error_Filex (0x30008000) the column reads 30008000, and a negative ID such
            // as -1 prints as FFFFFFFF.
            String zHexEventID = String.Format("0x{0:X8}", iEventID);
            zHexEventID = zHexEventID.Substring(2);

            if (String.IsNullOrEmpty(zSourceClass))
                zSourceClass = "?";

            if (String.IsNullOrEmpty(zEventText))
                zEventText = "?";

            try
            {
                // Builds the timestamp from local time: four-digit year, two-digit month and day
                // joined by periods, then 24-hour hours, minutes and seconds joined by colons.
                String zDateX = (DateTime.Now.Year.ToString("0000") + "." + DateTime.Now.Month.ToString("00") + "." + DateTime.Now.Day.ToString("00"));
                String zTimeX = (DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + ":" + DateTime.Now.Second.ToString("00"));

                String zEventLevel;

                // Warning, Error and Debug labels are right-padded with spaces to 11 characters.
                // The Information label, also used as the fallback for any other value, is written
                // as stored.
                switch (eEventLevel)
                {
                case EEventLevel.Information:  zEventLevel = Resources.zEventLog_EventLevelInformation;     break;
                case EEventLevel.Warning:       zEventLevel = Resources.zEventLog_EventLevelWarning.PadRight(11);        break;
                case EEventLevel.Error:         zEventLevel = Resources.zEventLog_EventLevelError.PadRight(11);          break;
                case EEventLevel.Debug:         zEventLevel = Resources.zEventLog_zEventLevelDebug.PadRight(11);         break;
                default:                        zEventLevel = Resources.zEventLog_EventLevelInformation;     break;
                }

                // The entry starts with CRLF rather than ending with one. Each entry therefore
                // lands on its own line after the header or the previous entry, and the file has
                // no trailing line break.
                String zLogEntry = "\r\n" + zDateX + " " + zTimeX + "\t" + zEventLevel + "\t" + zHexEventID + "\t" + zSourceClass + "\t" + zEventText;

                File.AppendAllText(m_zEventLogFilespec, zLogEntry);
            }
            catch
            {
                // A failed append disables logging for the rest of the run instead of throwing to
                // the caller.
                m_nIsEventLogEnabled = false;
            }
        }

        #endregion
    }
}
