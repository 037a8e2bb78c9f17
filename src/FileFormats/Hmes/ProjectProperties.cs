/*
 * Holds one project's title, subject, author, company, date and comments in static fields shared
 * across the process, and moves them to and from one fixed-size binary block. SetFieldsToDefault
 * fills them for a new project, ReadBlock replaces them from a file, and WriteBlock emits them in
 * the same order. The properties dialog loads its editors from these properties and writes them
 * back on OK.
 */
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.EventLog;

using System;
using System.IO;
using System.Reflection;

namespace QUAMERA.HMES.FileFormats.Hmes
{
    static class ProjectProperties
    {
        /// <summary>
        /// Each length is both the fixed byte width of a field in the block and the dialog's input
        /// limit; 5 × 32 + 256 = 416, matching FILE_BLOCK_PROPERTIES_LENGTH.
        /// </summary>
        public const int TITLE_LENGTH = 32;
        public const int SUBJECT_LENGTH = 32;
        public const int AUTHOR_LENGTH = 32;
        public const int COMPANY_LENGTH = 32;
        public const int DATE_LENGTH = 32;
        public const int COMMENTS_LENGTH = 256;

        private const string FILE_BLOCK_NAME = "ProjectProperties";
        /// <summary>
        /// ReadBlock passes this to the name/version check, and when that check fails the block's
        /// values are not read.
        /// </summary>
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000; // 1.0.0.0
        /// <summary>
        /// The same size goes to both the start-field read and write, so changing any field width
        /// means changing this too.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 480;
        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 416;
        /// <summary>
        /// With zero, ReadBytes and WritePadding consume nothing; a nonzero value must stay equal
        /// on both sides or the end fields misalign.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;
        private const int PROPERTIES_COUNT = 6;

        /// <summary>
        /// These stay null until SetFieldsToDefault, ReadBlock or a setter assigns them.
        /// </summary>
        private static string m_zTitle;
        private static string m_zSubject;
        private static string m_zAuthor;
        private static string m_zCompany;
        private static string m_zDate;
        private static string m_zComments;

        public static string Title
        {
            get
            {
                return m_zTitle;
            }
            set
            {
                m_zTitle = value;
            }
        }

        public static string Subject
        {
            get
            {
                return m_zSubject;
            }
            set
            {
                m_zSubject = value;
            }
        }

        public static string Author
        {
            get
            {
                return m_zAuthor;
            }
            set
            {
                m_zAuthor = value;
            }
        }

        public static string Company
        {
            get
            {
                return m_zCompany;
            }
            set
            {
                m_zCompany = value;
            }
        }

        public static string Date
        {
            get
            {
                return m_zDate;
            }
            set
            {
                m_zDate = value;
            }
        }
        public static string Comments
        {
            get
            {
                return m_zComments;
            }
            set
            {
                m_zComments = value;
            }
        }

        public static long FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        #region Methods
        /// <summary>
        /// Title comes from a resource string; the date is the current local date as text, not a
        /// DateTime.
        /// </summary>
        public static void SetFieldsToDefault()
        {
            m_zTitle = Properties.Resources.zProjectProperties_Title_Default;
            m_zSubject = string.Empty;
            m_zAuthor = string.Empty;
            m_zCompany = string.Empty;
            // The longest English form, a nine-letter weekday and nine-letter month, takes 29
            // characters, so it fits DATE_LENGTH of 32.
            m_zDate = DateTime.Now.ToString("dddd, MMMM dd, yyyy");
            m_zComments = string.Empty;
        }

        #region Binary File I/O
        /// <summary>
        /// On a failed size or name/version check it logs at debug level and returns, keeping
        /// whatever values the fields held before.
        /// </summary>
        public static void ReadBlock(BinaryReader binaryReader)
        {
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            // Read order and widths must mirror WriteBlock exactly, since fields carry no
            // separators.
            m_zTitle = Binary.ReadString(binaryReader, TITLE_LENGTH);
            m_zSubject = Binary.ReadString(binaryReader, SUBJECT_LENGTH);
            m_zAuthor = Binary.ReadString(binaryReader, AUTHOR_LENGTH);
            m_zCompany = Binary.ReadString(binaryReader, COMPANY_LENGTH);
            m_zDate = Binary.ReadString(binaryReader, DATE_LENGTH);
            m_zComments = Binary.ReadString(binaryReader, COMMENTS_LENGTH);
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // Reaching here means all six fields are already overwritten, so a bad end marker is
            // only logged, not rolled back.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
        }

        /// <summary>
        /// Writes the same layout ReadBlock expects: start fields, name and version, six
        /// fixed-width strings, padding, end fields.
        /// </summary>
        public static void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, m_zTitle, TITLE_LENGTH);
            Binary.WriteString(binaryWriter, m_zSubject, SUBJECT_LENGTH);
            Binary.WriteString(binaryWriter, m_zAuthor, AUTHOR_LENGTH);
            Binary.WriteString(binaryWriter, m_zCompany, COMPANY_LENGTH);
            Binary.WriteString(binaryWriter, m_zDate, DATE_LENGTH);
            Binary.WriteString(binaryWriter, m_zComments, COMMENTS_LENGTH);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(binaryWriter);
        }
        #endregion
        #endregion
    }
}
