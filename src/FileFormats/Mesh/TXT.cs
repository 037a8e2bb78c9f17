/*
 * Writes a height map to a plain text table with one "X Y Z" line per map point, in ASCII with
 * CRLF line ends. Export first shows the text export dialog, then hands this format object, the
 * target path, the datamap and the colorset to a file progress dialog in save mode. Success is the
 * progress dialog's OK result. SaveFile does the writing: it reads the scale and delimiter
 * settings held in this object's fields, walks the datamap row by row and reports progress through
 * the supplied BackgroundWorker after each row. Loading, importing and property reading return
 * true without reading anything.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Mesh {
    //--------------------------------------------------------------------------
    /// Class for text (.txt) file format, a custom file format, which provides
    /// X, Y, Z table for each map point.
    //--------------------------------------------------------------------------
    /// X               Y               Z
    /// 00000000.00000  00000000.00000  00000255.00000
    /// 00000000.00000  00000001.00000  00000255.00000
    /// 00000000.00000  00000002.00000  00000255.00000 ...
    //--------------------------------------------------------------------------
    internal class TXT : BFileFormat {
        //----------------------------------------------------------------------
        // Variables - Export.
        //----------------------------------------------------------------------
        public const int EXPORTSCALE_MINIMUM = 1;
        /// <summary>
        /// Allowed range and default for the export scale factors. The setters below store any
        /// value they are given, so these limits apply only where a caller uses them.
        /// </summary>
        public const int EXPORTSCALE_MAXIMUM = 10000;
        public const int EXPORTSCALE_DEFAULT = 1;

        /// <summary>
        /// Integer multipliers applied to the column index, the row index and the height value as
        /// each line is written. With the default of 1, X and Y are the raw grid indices and Z is
        /// the stored height.
        /// </summary>
        private int m_iExportScaleX;
        private int m_iExportScaleY;
        private int m_iExportScaleZ;

        public enum EExportDelimiter { SPACE, TAB }
        /// <summary>
        /// Chooses both the header layout and the separator written between the three fields of
        /// every line.
        /// </summary>
        private EExportDelimiter m_eExportDelimiter;

        //----------------------------------------------------------------------
        // Constructors
        //----------------------------------------------------------------------
        public TXT() {
            // Exception guidelines: BackgroundWorker Exception Handling
            //  http://msdn.microsoft.com/en-us/library/cc221403(v=vs.95).aspx

            // Messages
            m_zParseFileMessage = Resources.zFileFormatsMeshTXT_Message_Parse;
            m_zLoadFileMessage = Resources.zFileFormatsMeshTXT_Message_Load;
            m_zSaveFileMessage = Resources.zFileFormatsMeshTXT_Message_Save;

            // Export defaults - Scale.
            m_iExportScaleX = EXPORTSCALE_DEFAULT;
            m_iExportScaleY = EXPORTSCALE_DEFAULT;
            m_iExportScaleZ = EXPORTSCALE_DEFAULT;

            // Export defaults - Delimiter.
            m_eExportDelimiter = EExportDelimiter.SPACE;
        }

        //----------------------------------------------------------------------
        /// Properties - Export
        //----------------------------------------------------------------------
        public int ExportScaleX {
            get { return m_iExportScaleX; }
            set { m_iExportScaleX = value; }
        }
        public int ExportScaleY {
            get { return m_iExportScaleY; }
            set { m_iExportScaleY = value; }
        }
        public int ExportScaleZ {
            get { return m_iExportScaleZ; }
            set { m_iExportScaleZ = value; }
        }

        public EExportDelimiter ExportDelimiter {
            get { return m_eExportDelimiter; }
            set { m_eExportDelimiter = value; }
        }

        //----------------------------------------------------------------------
        /// Methods
        //----------------------------------------------------------------------
        public override bool GetProperties(string zFilespec) {
            return (true);
        }

        //----------------------------------------------------------------------
        // Methods - Export - Show Dialog
        //----------------------------------------------------------------------
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap) {
            // Invokes xformExportTXT form to configure text export.

            using (xformExportTXT xformExportDialog = new xformExportTXT(this, zFilespec, cDatamap)) {
                // Only an explicit Cancel result aborts the export, and any other result counts as
                // confirmed.
                if (xformExportDialog.ShowDialog() == DialogResult.Cancel) {
                    return (false);
                }
                return (true);
            }
        }

        //----------------------------------------------------------------------
        // Methods - Export - Export
        //----------------------------------------------------------------------
        public bool Export(string zFilespec, Datamap cDatamap, Colorset cColorset) {
            // Configure Export
            if (!ShowExportDialog(zFilespec, cDatamap)) {
                return (false); // Cancelled by user.
            }
            // The progress dialog gets everything needed for the save, including this object with
            // the settings the export dialog just set.
            using (xformFileProgress cxformFileProgress = new xformFileProgress()) {
                cxformFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                cxformFileProgress.dlgBFileFormat = this;
                cxformFileProgress.dlgFilespec = zFilespec;
                cxformFileProgress.dlgColorset = cColorset;
                cxformFileProgress.dlgDatamap = cDatamap;
                // Anything other than OK, such as a cancelled or failed save, makes Export return
                // false.
                if (cxformFileProgress.ShowDialog() == DialogResult.OK) {
                    return (true);
                }
                return (false);
            }
        }

        //----------------------------------------------------------------------
        // Methods - Import
        //----------------------------------------------------------------------
        public bool Import(string zFilespec, Datamap cDatamap) {
            return (true);
        }

        //----------------------------------------------------------------------
        // Methods - LoadFile
        //----------------------------------------------------------------------
        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker) {
            return (true);
        }

        //----------------------------------------------------------------------
        // Methods - SaveFile
        //----------------------------------------------------------------------
        public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker) {
            // Nothing is written, and no backup is made, when there is no path or no map data.
            if (String.IsNullOrEmpty(zFilespec)) { return (false); }
            if (Datamap.IsNullOrEmpty(cDatamap)) { return (false); }

            // Create backup filespec.
            if (!Filex.CreateFileBackup(zFilespec)) {
                // The backup is taken first because FileMode.Create below truncates an existing
                // file at this path.
                return (false);
            }

            // Stream
            FileStream cFileStream; StreamWriter cStreamWriter;
            try {
                // If opening fails, there is no writer to close yet, so the method returns here,
                // before the try/finally that closes the streams.
                cFileStream = System.IO.File.Open(zFilespec, FileMode.Create);
                cStreamWriter = new StreamWriter(cFileStream, Encoding.ASCII);
            } catch {
                ErrorManager.SetError(Resources.z_File_Error_Create);
                return (false);
            }

            // Write
            int iX, iY, iColumns, iRows;
            try {
                // Variables
                iColumns = cDatamap.Width;
                // Width is the number of columns (X) and Length the number of rows (Y), and the
                // map is indexed as Array[row][column].
                iRows = cDatamap.Length;

                // Write Header
                if (m_eExportDelimiter == EExportDelimiter.SPACE) {
                    // Each field is 14 characters wide and fields are joined by two spaces, so "X"
                    // plus 15 spaces puts "Y" at column 16, over the start of the second field.
                    cStreamWriter.Write("X               Y               Z" + "\r\n");
                } else {
                    // "X" and "Y" are padded to 14 characters to match the field width, with a tab
                    // after each, as in the body lines.
                    cStreamWriter.Write("X             " + "\t" + "Y             " + "\t" + "Z" + "\r\n");
                }
                // Write Body
                for (iY = 0; iY < iRows; iY++) {
                    // Row-major order: every X of row 0 comes first, then row 1. For iX=3, iY=2,
                    // height 255 and all scales 1, the space layout gives "00000003.00000
                    // 00000002.00000  00000255.00000".
                    for (iX = 0; iX < iColumns; iX++) {
                        // X
                        cStreamWriter.Write(String.Format(CultureInfo.InvariantCulture, "{0:00000000.00000}", iX * m_iExportScaleX));
                        if (m_eExportDelimiter == EExportDelimiter.SPACE) {
                            cStreamWriter.Write("  ");
                        } else {
                            cStreamWriter.Write("\t");
                        }
                        // Y
                        cStreamWriter.Write(String.Format(CultureInfo.InvariantCulture, "{0:00000000.00000}", iY * m_iExportScaleY));
                        if (m_eExportDelimiter == EExportDelimiter.SPACE) {
                            cStreamWriter.Write("  ");
                        } else {
                            cStreamWriter.Write("\t");
                        }
                        // Z
                        cStreamWriter.Write(String.Format(CultureInfo.InvariantCulture, "{0:00000000.00000}", cDatamap.Array[iY][iX] * m_iExportScaleZ));
                        // End
                        cStreamWriter.Write("\r\n");
                    }
                    // Report Progress
                    BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, iRows);
                    // Check Cancel
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker)) {
                        // Cancelling stops after the current row and returns false, so the
                        // partial file is not reported as a successful save.
                        return (false);
                    }
                }
                // Flushing inside the try means a failure to write the buffered text is caught and
                // reported below, and the success log is written only after the data reached the
                // file stream.
                cStreamWriter.Flush();

                // Log successful file save.
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
                                          Stringx.JoinWithSpace(Resources.zFileFormatsMeshTXT_EventLog_SaveFileSuccessful, zFilespec));
                return (true);
            } catch (Exception cException) {
                // After any exception the method reports the error and returns false. The file may
                // then be partly written, while the backup made earlier remains.
                ErrorManager.SetError(Resources.z_File_Error_Write, cException);
                return (false);
            } finally {
                // Runs on every exit from the try, whether success, cancellation or an exception.
                // It closes the writer before the underlying file stream.
                cStreamWriter.Close();
                cFileStream.Close();
                cFileStream.Dispose();
            }
        }
    }
}
