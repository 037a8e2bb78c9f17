/*
 * Converts between STL triangle meshes, in ASCII or binary form, and a Datamap grid of heights. On
 * import, GetProperties detects the form and records the triangle and vertex counts. It derives
 * Width and Length from the distinct X and Y coordinates and rejects files that do not have
 * exactly two triangles per grid cell. LoadFile then reads every vertex again, keeps only its
 * height and samples one vertex per grid point, relying on the six-entries-per-cell order that the
 * writers produce. Export walks the grid cell by cell, writing two triangles per cell through
 * WriteAsciiXY or WriteBinaryXY. Import and Export run these steps between progress and option
 * dialogs, and the format, count, width and length fields carry results from one step to the next.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;


namespace QUAMERA.HMES.FileFormats.Mesh
{
    /// <summary>
    /// Grid size is read from m_iWidth and m_iLength, and the options from the m_nImport...,
    /// m_nExport..., m_iExport..., m_fExport... and m_eExport... fields. None of these are declared
    /// here, so they come from BFileFormatMesh.
    /// </summary>
    class STL : BFileFormatMesh
    {
        /// <summary>
        /// Display names for the two concrete formats only. Unknown has no entry, so this list
        /// holds two items while STLFORMAT_COUNT, which includes Unknown, is 3.
        /// </summary>
        public static string[] STLFormatList = { Resources.z_ASCII,
                                                 Resources.z_Binary, };
        /// <summary>
        /// Unknown means no detector has accepted a file yet. LoadFile and SaveFile send it down
        /// the Binary path.
        /// </summary>
        public enum ESTLFormat
        {
            Unknown = 0,
            ASCII   = 1,
            Binary  = 2,
        }
        /// <summary>
        /// Integer bounds run from Unknown (0) to Binary (2). The default, Binary, is also the form
        /// LoadFile and SaveFile fall back to.
        /// </summary>
        public const int                STLFORMAT_MINIMUM_INT = (int)ESTLFormat.Unknown;
        public const int                STLFORMAT_MAXIMUM_INT = (int)ESTLFormat.Binary;
        public const int                STLFORMAT_DEFAULT_INT = (int)ESTLFormat.Binary;
        public const ESTLFormat         STLFORMAT_MINIMUM = ESTLFormat.Unknown;
        public const ESTLFormat         STLFORMAT_MAXIMUM = ESTLFormat.Binary;
        public const ESTLFormat         STLFORMAT_DEFAULT = ESTLFormat.Binary;
        /// <summary>
        /// 2 - 0 + 1 = 3, so Unknown is counted.
        /// </summary>
        public const int                STLFORMAT_COUNT = STLFORMAT_MAXIMUM_INT - STLFORMAT_MINIMUM_INT + 1;

        /// <summary>
        /// Set by IsSTLAscii or IsSTLBinary when one of them accepts a file, or through STLFormat.
        /// It selects the reader in LoadFile and the writer in SaveFile.
        /// </summary>
        private       ESTLFormat        m_eSTLFormat;
        /// <summary>
        /// For ASCII files, the first line with its first token removed, or "solid" when nothing
        /// follows that token. For binary files, the 80-byte header read as a string.
        /// </summary>
        private       string            m_zImportComment;
        /// <summary>
        /// Taken from the binary header, or from the ASCII vertex-line count divided by 3.
        /// GetProperties compares it with (Width - 1) * (Length - 1) * 2.
        /// </summary>
        private       int               m_iImportTriangleCount;
        /// <summary>
        /// Three times the triangle count in both info passes. It sizes the height buffer in both
        /// loaders, and the start index of the final grid row is computed from it.
        /// </summary>
        private       int               m_iImportVertexCount;
        private       int               m_iImportDuplicateXVertexCount;
        private       int               m_iImportDuplicateYVertexCount;


        /// <summary>
        /// Stores the parse, load and save message resources in fields this class reads but does
        /// not declare. It starts with no detected format, so loading or saving before detection or
        /// the STLFormat setter uses the binary code.
        /// </summary>
        public STL()
        {
            m_zParseFileMessage = Resources.zFileFormatsMeshSTL_Message_Parse;
            m_zLoadFileMessage =  Resources.zFileFormatsMeshSTL_Message_Load;
            m_zSaveFileMessage =  Resources.zFileFormatsMeshSTL_Message_Save;

            m_eSTLFormat = ESTLFormat.Unknown;
        }
        /// <summary>
        /// Setting this before SaveFile chooses the output form. A later GetProperties call
        /// overwrites it whenever a detector accepts the file.
        /// </summary>
        public ESTLFormat STLFormat
        {
            get
            {
                return m_eSTLFormat;
            }
            set
            {
                m_eSTLFormat = value;
            }
        }
        /// <summary>
        /// Null until GetSTLAsciiInfo or GetSTLBinaryInfo has run.
        /// </summary>
        public string ImportComment
        {
            get
            {
                return m_zImportComment;
            }
        }
        /// <summary>
        /// Zero until an info pass runs. After that it describes the file last passed to
        /// GetProperties.
        /// </summary>
        public int ImportTriangleCount
        {
            get
            {
                return m_iImportTriangleCount;
            }
        }


        /// <summary>
        /// Validates a file for import and fills the format, counts, Width and Length. Only a
        /// heightfield grid passes: with W distinct X values and L distinct Y values, the file must
        /// hold exactly (W - 1) * (L - 1) * 2 triangles. Each failure records a message through
        /// ErrorManager, except the Unknown branch, and returns false.
        /// </summary>
        public override bool GetProperties(string zFilespec)
        {
            try
            {
                // FileInfo.Length throws when the file does not exist. The catch reports that as
                // an information error instead of a zero-length error.
                System.IO.FileInfo fi = new System.IO.FileInfo(zFilespec);

                if (fi.Length == 0)
                {
                    ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
                    return false;
                }
            }
            catch
            {
                ErrorManager.SetError(Resources.z_File_Error_Information);
                return false;
            }

            // The && short-circuits, so IsSTLBinary runs only after IsSTLAscii has rejected the
            // file. A file that starts with "solid" but fails the later text checks is therefore
            // still tried as binary. Whichever detector accepts the file sets m_eSTLFormat, and
            // that value chooses the info pass below.
            if (IsSTLAscii(zFilespec) == false && IsSTLBinary(zFilespec) == false)
            {
                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_InvalidFile);
                return false;
            }
            if (m_eSTLFormat == ESTLFormat.ASCII)
            {
                if (GetSTLAsciiInfo(zFilespec) == false) return false;
            }
            else if (m_eSTLFormat == ESTLFormat.Binary)
            {
                if (GetSTLBinaryInfo(zFilespec) == false) return false;
            }
            else
            {
                return false;
            }

            // Width and Length here are the distinct-coordinate counts from the info pass. For
            // example, a 4 by 3 grid needs 3 * 2 * 2 = 12 triangles, and a file with 11 or 13 is
            // rejected as non-planar.
            if (m_iImportTriangleCount != (m_iWidth - 1) * (m_iLength - 1) * 2)
            {
                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_NonPlanar);
                return false;
            }
        
            return true;
        }
        /// <summary>
        /// Returns false only for DialogResult.Cancel; any other result counts as accepted. The
        /// dialog receives this instance and the file name, and using disposes it on every path.
        /// </summary>
        public bool ShowImportDialog(string zFilespec)
        {
            using (xformImportSTL dlg = new xformImportSTL(this, zFilespec))
            {
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Same rule as ShowImportDialog: only Cancel yields false. The dialog is also given the
        /// Datamap being exported.
        /// </summary>
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            using (xformExportSTL dlg = new xformExportSTL(this, zFilespec, cDatamap))
            {
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Shows the export options first and then a progress dialog in SaveFile mode. The result
        /// is true only when that second dialog ends with OK, so cancelling at either step returns
        /// false.
        /// </summary>
        public bool Export(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            if (ShowExportDialog(zFilespec, cDatamap) == false) return false;


            using (xformFileProgress dlg = new xformFileProgress())
            {
                dlg.dlgMode           = xformFileProgress.EMode.SaveFile;
                dlg.dlgBFileFormat    = this;
                dlg.dlgFilespec       = zFilespec;
                dlg.dlgColorset       = cColorset;
                dlg.dlgDatamap        = cDatamap;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Runs these steps in order: a parse progress dialog, a size check on Width and Length,
        /// the options dialog, Datamap allocation, and a load progress dialog. Allocate uses the
        /// Width and Length that ValidateDimensions has just checked, so the check has to come
        /// first.
        /// </summary>
        public bool Import(string zFilespec, Datamap cDatamap)
        {
            using (xformFileProgress dlg = new xformFileProgress())
            {
                dlg.dlgMode        = xformFileProgress.EMode.ParseFile;
                dlg.dlgBFileFormat = this;
                dlg.dlgFilespec    = zFilespec;

                // Only Abort stops here. Cancel or OK both go on to the size check.
                if (dlg.ShowDialog() == DialogResult.Abort) return false;
            }

            if (Dimensions.ValidateDimensions(Width, Length) == false) return false;

            if (ShowImportDialog(zFilespec) == false) return false;

            // On allocation failure a message box is shown directly rather than an error being set
            // through ErrorManager.
            if (cDatamap.Allocate(Width, Length) == false)
            {
                DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            using (xformFileProgress dlg = new xformFileProgress())
            {
                dlg.dlgMode        = xformFileProgress.EMode.LoadFile; 
                dlg.dlgBFileFormat = this;
                dlg.dlgFilespec    = zFilespec;
                dlg.dlgDatamap     = cDatamap;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Reads with whatever format the last GetProperties call found. The buffer size, triangle
        /// count, Width and Length also come from that call, so both calls must be made on the same
        /// unchanged file.
        /// </summary>
        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            // An empty file name or an empty Datamap returns false without setting an error.
            if (string.IsNullOrEmpty(zFilespec)) return false;
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;

            switch (m_eSTLFormat)
            {
                case ESTLFormat.ASCII:  return LoadASCII(zFilespec, cDatamap, cBackgroundWorker);
                default:
                // The default label shares this case, so Unknown is loaded as binary.
                case ESTLFormat.Binary: return LoadBinary(zFilespec, cDatamap, cBackgroundWorker);
            }
        }
        /// <summary>
        /// Reads the text a second time, storing one height per vertex line in file order, then
        /// samples that buffer into the Datamap. With the Y/Z swap off, the height is the third
        /// number on the line; with it on, it is the second. The first number is parsed only to
        /// check that it is a number.
        /// </summary>
        private bool LoadASCII(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            int     x, y, yi, ya, i;
            string  zLine;
            float   fValue;
            float[] faBuffer;

            i = 0;

            try
            {
                // The size comes from GetSTLAsciiInfo. If the allocation throws, for example for a
                // very large count, the error is reported as a memory error and false is returned.
                faBuffer = new float[m_iImportVertexCount];
            }

            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            FileStream fs = null;

            try
            {
                fs = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (StreamReader sr = new StreamReader(fs, Encoding.ASCII))
                {
                    // Once the reader owns the stream, fs is set to null so the finally block does
                    // not dispose it a second time. If creating the reader throws, fs is still set
                    // and finally releases it.
                    fs = null;

                
                    ya = 0;
                    // Only lines whose first token is "vertex", in any letter case, are used.
                    // Facet, loop and solid lines are skipped.
                    while ((zLine = sr.ReadLine()) != null)
                    {
                        zLine = zLine.Trim();
                        if (string.Equals(Stringx.GetNextToken(zLine), "vertex", StringComparison.OrdinalIgnoreCase))
                        {
                            // Drops the keyword. An empty remainder means the line ends before
                            // three coordinates.
                            zLine = Stringx.TrimNextToken(zLine);
                            if (zLine.Length == 0)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListLine);
                                return false;
                            }
                            if (float.TryParse(Stringx.GetNextToken(zLine), out fValue) == false)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListVertex);
                                return false;
                            }
                            zLine = Stringx.TrimNextToken(zLine);
                            if (zLine.Length == 0)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListLine);
                                return false;
                            }
                            if (float.TryParse(Stringx.GetNextToken(zLine), out fValue) == false)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListVertex);
                                return false;
                            }
                            // With the swap on, this second number is kept as the height, and the
                            // third number is only checked for being a number.
                            if (m_nImportDoSwapYZAxis) faBuffer[ya] = fValue;
                            zLine = Stringx.TrimNextToken(zLine);
                            if (zLine.Length == 0)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListLine);
                                return false;
                            }
                            if (float.TryParse(Stringx.GetNextToken(zLine), out fValue) == false)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListVertex);
                                return false;
                            }
                            if (m_nImportDoSwapYZAxis == false) faBuffer[ya] = fValue;
                            // ya counts stored heights in the same file order that GetSTLAsciiInfo
                            // counted them.
                            ya++;
                            if (ya > faBuffer.Length)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexIndexCount);
                                return false;
                            }
                        }
                    }
                }

                // Stores data from tem STL buffer into Internal Datamap
                if (m_nImportDoFlipYAxis == false)
                {
                    // yi is the Datamap row being filled. With flipping on, the first grid row of
                    // the file goes to the last Datamap row and rows fill upward.
                    yi = 0;
                }
                else
                {
                    yi = m_iLength - 1;
                }

                // Each grid cell contributes six buffer entries, two triangles of three vertices.
                // Cells run row by row with Width - 1 per row, so at the start of grid row y, ya
                // is y * (Width - 1) * 6.
                ya = 0;
                for (y = 0; y < m_iLength; y++)
                {
                    // we take the last vertex entry relative to the width in the vertex list
                    if (y == m_iLength - 1)
                    {
                        // The final grid row has no cells of its own. The index restarts at the
                        // second vertex of the final row of cells, which is (W-1)*6 entries before
                        // the end of the buffer plus one, the cell's corner on the next row.
                        ya = (m_iImportVertexCount) - ((m_iWidth - 1) * 6) + 1;
                    }

                    // Example with Width 3 and Length 3, which gives 24 entries: row 0 reads
                    // entries 0 and 6 for x = 0 and 1. ya is then 12, so x = 2 reads entry 9, the
                    // first vertex of the second triangle in cell (1, 0).
                    for (x = 0; x < m_iWidth; x++)
                    {
                        // Make sure last entry maintains the same as the rest of the mesh
                        if (x == m_iWidth - 1)
                        {
                            // The last column has no cell starting on it. ya-3 is the first vertex
                            // of the previous cell's second triangle, which in the default winding
                            // is that cell's corner at x+1 on the same row. On the final grid row,
                            // ya-2 is that cell's last vertex, its corner at x+1 on the next row.
                            fValue = faBuffer[(y == m_iLength - 1) ? ya - 2 : ya - 3];
                        }
                        else
                        {
                            // Continuing the 3 by 3 example, the final row starts at 24 - 12 + 1 =
                            // 13 and reads 13 and 19. ya is then 25, so the last point reads 25 -
                            // 2 = 23, the final buffer entry.
                            fValue = faBuffer[ya];
                            ya += 6;
                        }
                        // x always runs left to right. Only the row index depends on the flip
                        // option.
                        cDatamap.Array[yi][x] = fValue;
                    }

                    if (m_nImportDoFlipYAxis == false)
                    {
                        yi++;
                    }
                    else
                    {
                        yi--;
                    }

                    // Progress is reported once per grid row as i out of Length. A null worker
                    // skips reporting, and cancellation is not checked in this loop.
                    if (cBackgroundWorker != null ) 
                    {
                        i++;
                        cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(i, m_iLength)); 
                    }
                }

                // Called once, after every row is filled and before the success entry is logged.
                cDatamap.Normalize();
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
                                        Stringx.JoinWithSpace(Resources.zFileFormatsMeshSTL_EventLog_LoadFileAsciiSuccessful, zFilespec));

                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }
        /// <summary>
        /// Uses the same grid sampling as LoadASCII, but takes the heights from binary STL records.
        /// Each record is 50 bytes: a 12-byte normal, three 12-byte vertices and a 2-byte
        /// attribute.
        /// </summary>
        private bool LoadBinary(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            int     x, y, yi, ya, t, v, i;
            float   fValue;
            float[] faBuffer;

            i = 0;

            try
            {
                faBuffer = new float[m_iImportVertexCount];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            FileStream fs = null;

            try
            {
                fs = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader br = new BinaryReader(fs))
                {
                    fs = null;

                    br.BaseStream.Position = 84;    // Toss the header comment and the triangle count
                    ya = 0;
                    // Reads exactly m_iImportTriangleCount records, the count from
                    // GetSTLBinaryInfo. A file that ends early makes ReadSingle throw, which the
                    // catch reports as a read error.
                    for (t = 0; t < m_iImportTriangleCount; t++)
                    {
                        br.ReadSingle();            // Don't care about surface normals
                        br.ReadSingle();
                        br.ReadSingle();
                        for (v = 0; v < 3; v++)
                        {
                            // Each vertex is X, Y, Z as 4-byte floats. X is read only to move past
                            // it.
                            fValue = br.ReadSingle();   // Add X-values
                            fValue = br.ReadSingle();   // Add Y-values
                            // With the swap on, Y is kept as the height; otherwise Z overwrites
                            // nothing and is stored two lines down.
                            if (m_nImportDoSwapYZAxis) faBuffer[ya] = fValue;
                            fValue = br.ReadSingle();   // Add Z-values
                            if (m_nImportDoSwapYZAxis == false) faBuffer[ya] = fValue;
                            ya++;
                        }
                        br.ReadUInt16();            // Skip the angle attribute
                    }
                }

                if (m_nImportDoFlipYAxis == false)
                {
                    yi = 0;
                }
                else
                {
                    yi = m_iLength - 1;
                }
                ya = 0;
                // The sampling below matches LoadASCII and depends on the same
                // six-entries-per-cell layout.
                for (y = 0; y < m_iLength; y++)
                {
                    // take the last vertex entry relative to the width in the vertex list
                    if (y == m_iLength - 1)
                    {
                        // Example with Width 4 and Length 3: six cells give 36 entries, so the
                        // final row starts at 36 - 18 + 1 = 19 and reads 19, 25 and 31.
                        ya = (m_iImportVertexCount) - ((m_iWidth - 1) * 6) + 1;
                    }
                    for (x = 0; x < m_iWidth; x++)
                    {
                        // Make sure last entry maintains the same as the rest of the mesh
                        if (x == m_iWidth - 1)
                        {
                            // With Width 4, row 0 reads entries 0, 6 and 12, then x = 3 reads 18 -
                            // 3 = 15. On the final row, ya is 37 and 37 - 2 = 35, the last entry.
                            fValue = faBuffer[(y == m_iLength - 1) ? ya - 2 : ya - 3];
                        }
                        else
                        {
                            fValue = faBuffer[ya];
                            ya += 6;

                        }
                        cDatamap.Array[yi][x] = fValue;
                    }

                    if (m_nImportDoFlipYAxis == false)
                    {
                        yi++;
                    }
                    else
                    {
                        yi--;
                    }
                    // One progress report per grid row. Cancellation is not polled.
                    if (cBackgroundWorker != null ) 
                    {
                        i++;
                        cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(i, m_iLength)); 
                    }
                }

                cDatamap.Normalize();
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
                    Stringx.JoinWithSpace(Resources.zFileFormatsMeshSTL_EventLog_LoadFileBinarySuccessful, zFilespec));

                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// Filex.CreateFileBackup runs before anything is written, and a false result stops the
        /// save. Empty inputs return false without an error message.
        /// </summary>
        public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec)) return false;
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;
            if (Filex.CreateFileBackup(zFilespec) == false ) return false; 

            switch (m_eSTLFormat)
            {
                case ESTLFormat.ASCII:  return SaveFileASCII(zFilespec, cDatamap, cBackgroundWorker);
                default:
                // Unknown shares this case and is written as binary.
                case ESTLFormat.Binary: return SaveFileBinary(zFilespec, cDatamap, cBackgroundWorker);
            }
        }
        /// <summary>
        /// Writes two facets per grid cell, (Width - 1) * (Length - 1) * 2 in all, cell row by cell
        /// row. That is the triangle count GetProperties requires on import.
        /// </summary>
        private bool SaveFileASCII(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            int		x, y, yi, ia, yOffset, xOffset;
            string	zAccuracyFormat;
            int		iDatamapWidth, iDatamapLength;
            float   fMiddle;
            float[][] faDatamap;
            float   fZScale;

            // The prefix "{0:########0." is 13 characters, so padding to 13 + accuracy appends
            // that many zeros as fixed decimal places. For example, accuracy 3 gives
            // "{0:########0.000}", which prints 2.5 as 2.500.
            zAccuracyFormat = "{0:########0.".PadRight(13 + m_iExportVertexAccuracy, '0') + "}";
            iDatamapWidth   = cDatamap.Width;
            iDatamapLength  = cDatamap.Length;
            fMiddle         = cDatamap.Middle;
            faDatamap       = cDatamap.Array;
            // m_fExportZScale is a percentage: 100 leaves heights unchanged and 50 halves them.
            fZScale         = m_fExportZScale / 100.0f;

            FileStream fs = null;

            try
            {
                // FileMode.Create replaces any existing file with that name.
                fs = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (StreamWriter sw = new StreamWriter(fs, Encoding.ASCII))
                {
                    fs = null;

                    var zWidth = Convert.ToString(iDatamapWidth).PadLeft(6, '0');
                    var zLength = Convert.ToString(iDatamapLength).PadLeft(6, '0');

                    var zVertices = Convert.ToString(cDatamap.Vertices).PadLeft(15, '0');

                    var zTriangles = Convert.ToString(cDatamap.Triangles).PadLeft(15, '0');

                    // Records width, length, vertex and triangle counts zero-padded, so width 512
                    // becomes W=000512. GetSTLAsciiInfo keeps this text after "solid" as the
                    // import comment but does not parse these fields.
                    sw.WriteLine("solid STLASCII TS4MESH S=01 W=" + zWidth + " L=" + zLength + " V=" + zVertices + " T=" + zTriangles);

                    // Make pointers and directional movement more intuitive
                    if (m_nExportDoFlipYAxis == false)
                    {
                        // yi walks the Datamap rows and ia is the step to the second row of each
                        // cell. yi + ia therefore names the cell's other row whether rows run
                        // forward or backward.
                        yi = 0;
                        ia = 1;
                    }
                    else
                    {
                        yi = iDatamapLength - 1;
                        ia = -1;
                    }

                    // if the mesh is to be centered on both axes [origin (0,0)]
                    if (m_nExportDoCenterXY)
                    {
                        // Integer division: Length 5 gives -2, so output rows run from -2 to 2
                        // before the Y origin offset is added. Length 4 gives rows -2 to 1.
                        yOffset = -iDatamapLength / 2;
                    }
                    else
                    {
                        yOffset = 0;
                    }
                    // if the origin has been offset on the Y-axis
                    yOffset += m_iExportYOriginOffset;

                    // The loops run over cells, not points: Length - 1 rows of Width - 1 cells.
                    // Each cell reads its own row yi and the next row yi + ia.
                    for (y = 0; y < iDatamapLength - 1; y++)
                    {
                        // if the mesh is to be centered on both axes [origin (0,0)]
                        if (m_nExportDoCenterXY)
                        {
                            // Reset for every cell row so that each row starts at the same X
                            // coordinate. Width 5 gives -2.
                            xOffset = -(iDatamapWidth / 2);
                        }
                        else
                        {
                            xOffset = 0;
                        }
                        // if the origin has been offset on the X-axis
                        xOffset += m_iExportXOriginOffset;

                        for (x = 0; x < iDatamapWidth - 1; x++)
                        {
                            // The default order per cell is (x, y), (x, y+1), (x+1, y) and then
                            // (x+1, y), (x, y+1), (x+1, y+1). The loaders index their buffers by
                            // this order, in which entry 0 of each cell is its (x, y) corner and
                            // entry 3 is (x+1, y). The reversed branch swaps two vertices in each
                            // triangle.
                            if (m_nExportDoReverseVertexOrder == false)
                            {
                                // First Triangle
                                sw.WriteLine("  facet normal 0.0 0.0 0.0");
                                sw.WriteLine("    outer loop");
                                WriteAsciiXY(sw, x, xOffset, yOffset, yi, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                WriteAsciiXY(sw, x, xOffset, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                WriteAsciiXY(sw, x + 1, xOffset + 1, yOffset, yi, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                sw.WriteLine("    endloop");
                                sw.WriteLine("  endfacet");
                                // Second Triangle
                                sw.WriteLine("  facet normal 0.0 0.0 0.0");
                                sw.WriteLine("    outer loop");
                                WriteAsciiXY(sw, x + 1, xOffset + 1, yOffset, yi, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                WriteAsciiXY(sw, x, xOffset, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                WriteAsciiXY(sw, x + 1, xOffset + 1, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                sw.WriteLine("    endloop");
                                sw.WriteLine("  endfacet");
                            }
                            else
                            {
                                // First Triangle
                                sw.WriteLine("  facet normal 0.0 0.0 0.0");
                                sw.WriteLine("    outer loop");
                                WriteAsciiXY(sw, x, xOffset, yOffset, yi, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                WriteAsciiXY(sw, x + 1, xOffset + 1, yOffset, yi, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                WriteAsciiXY(sw, x, xOffset, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                sw.WriteLine("    endloop");
                                sw.WriteLine("  endfacet");
                                // Second Triangle
                                sw.WriteLine("  facet normal 0.0 0.0 0.0");
                                sw.WriteLine("    outer loop");
                                WriteAsciiXY(sw, x, xOffset, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                WriteAsciiXY(sw, x + 1, xOffset + 1, yOffset, yi, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                WriteAsciiXY(sw, x + 1, xOffset + 1, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, zAccuracyFormat, fMiddle, fZScale);
                                sw.WriteLine("    endloop");
                                sw.WriteLine("  endfacet");
                            }
                            // xOffset rises with x, so the written X coordinate is (start + x)
                            // times the vertex spacing.
                            xOffset++;
                        }
                        yOffset++;
                        if (m_nExportDoFlipYAxis == false)
                        {
                            yi++;
                        }
                        else
                        {
                            yi--;
                        }
                        // Progress and cancellation are checked once per cell row. A cancelled
                        // save returns false after the rows written so far, without the endsolid
                        // line.
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, y, iDatamapLength);

                        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker)) return false;
                    }

                    sw.WriteLine("endsolid STLASCII TS4MESH");
                    sw.Flush();
                }

                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
                    Stringx.JoinWithSpace(Resources.zFileFormatsMeshSTL_EventLog_SaveFileAsciiSuccessful, zFilespec));
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }
        /// <summary>
        /// Follows the same cell walk and vertex order as SaveFileASCII, written in binary STL
        /// layout: an 80-byte header, a 32-bit triangle count, then 50 bytes per triangle.
        /// </summary>
        private bool SaveFileBinary(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            int		x, y, yi, ia, yOffset, xOffset;
            int		iDatamapWidth, iDatamapLength;
            float   fMiddle;
            float[][] faDatamap;
            float   fZScale;

            iDatamapWidth = cDatamap.Width;
            iDatamapLength = cDatamap.Length;
            fMiddle = cDatamap.Middle;
            faDatamap = cDatamap.Array;
            fZScale = m_fExportZScale / 100.0f;

            FileStream fs = null;

            try
            {
                fs = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (BinaryWriter bw = new BinaryWriter(fs, Encoding.ASCII))
                {
                    fs = null;

                    var zWidth = Convert.ToString(iDatamapWidth).PadLeft(6, '0');
                    var zLength = Convert.ToString(iDatamapLength).PadLeft(6, '0');

                    var zVertices = Convert.ToString(cDatamap.Vertices).PadLeft(15, '0');

                    var zTriangles = Convert.ToString(cDatamap.Triangles).PadLeft(15, '0');

                    // When every count fits its padding, this text is exactly 80 characters: 25 up
                    // to "W=", 6 for the width, 3 + 6 for the length, 3 + 15 twice for the counts,
                    // and 4 spaces. That matches the 80-byte header before the count IsSTLBinary
                    // reads at offset 80.
                    Binary.WriteString(bw, "STLBINARY TS4MESH S=01 W=" + zWidth + " L=" + zLength + " V=" + zVertices + " T=" + zTriangles + "    ");
                    // IsSTLBinary accepts the file only if this count equals (file length - 84) /
                    // 50. It therefore has to match the (Width - 1) * (Length - 1) * 2 records the
                    // loops write.
                    bw.Write((uint)cDatamap.Triangles);

                    // Make pointers and directional movement more intuitive
                    if (m_nExportDoFlipYAxis == false)
                    {
                        yi = 0;
                        ia = 1;
                    }
                    else
                    {
                        yi = iDatamapLength - 1;
                        ia = -1;
                    }

                    // if the mesh is to be centered on both axes [origin (0,0)]
                    if (m_nExportDoCenterXY)
                    {
                        yOffset = -(iDatamapLength / 2);
                    }
                    else
                    {
                        yOffset = 0;
                    }
                    // if the origin has been offset on the Y-axis
                    yOffset += m_iExportYOriginOffset;

                    for (y = 0; y < iDatamapLength - 1; y++)
                    {
                        // if the mesh is to be centered on both axes [origin (0,0)]
                        if (m_nExportDoCenterXY)
                        {
                            xOffset = -(iDatamapWidth / 2);
                        }
                        else
                        {
                            xOffset = 0;
                        }
                        // if the origin has been offset on the X-axis
                        xOffset += m_iExportXOriginOffset;

                        for (x = 0; x < iDatamapWidth - 1; x++)
                        {
                            // Each record holds a fixed normal, (0, 0, 1) here or (0, 0, -1) in
                            // the reversed branch, then three 12-byte vertices from WriteBinaryXY
                            // and a zero 2-byte attribute, 50 bytes in all.
                            if (m_nExportDoReverseVertexOrder == false)
                            {
                                //First Triangle
                                bw.Write(0.0f);
                                bw.Write(0.0f);
                                bw.Write(1.0f);
                                WriteBinaryXY(bw, x, xOffset, yOffset, yi, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                WriteBinaryXY(bw, x, xOffset, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                WriteBinaryXY(bw, x + 1, xOffset + 1, yOffset, yi, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                bw.Write((ushort)0);
                                //Second Triangle
                                bw.Write(0.0f);
                                bw.Write(0.0f);
                                bw.Write(1.0f);
                                WriteBinaryXY(bw, x + 1, xOffset + 1, yOffset, yi, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                WriteBinaryXY(bw, x, xOffset, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                WriteBinaryXY(bw, x + 1, xOffset + 1, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                bw.Write((ushort)0);
                            }
                            else
                            {
                                //First Triangle
                                bw.Write(0.0f);
                                bw.Write(0.0f);
                                bw.Write(-1.0f);
                                WriteBinaryXY(bw, x, xOffset, yOffset, yi, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                WriteBinaryXY(bw, x + 1, xOffset + 1, yOffset, yi, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                WriteBinaryXY(bw, x, xOffset, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                bw.Write((ushort)0);
                                //Second Triangle
                                bw.Write(0.0f);
                                bw.Write(0.0f);
                                bw.Write(-1.0f);
                                WriteBinaryXY(bw, x, xOffset, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                WriteBinaryXY(bw, x + 1, xOffset + 1, yOffset, yi, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                WriteBinaryXY(bw, x + 1, xOffset + 1, yOffset + 1, yi + ia, faDatamap, iDatamapWidth, fMiddle, fZScale);
                                bw.Write((ushort)0);
                            }
                            xOffset++;
                        }
                        yOffset++;
                        if (m_nExportDoFlipYAxis == false)
                        {
                            yi++;
                        }
                        else
                        {
                            yi--;
                        }
                        // On cancellation the method returns before the Flush, and the using block
                        // still disposes the writer.
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, y, iDatamapLength);

                        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker)) return false;
                    }
                    bw.Flush();
                }

                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
                    Stringx.JoinWithSpace(Resources.zFileFormatsMeshSTL_EventLog_SaveFileBinarySuccessful, zFilespec));
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }


        /// <summary>
        /// Accepts a file as ASCII STL only if its first five characters are "solid" in any letter
        /// case, Binary.IsFileASCII accepts it, and no line is longer than 80 characters. A
        /// mismatch in the first test returns false without a message, while the later two tests
        /// record one. m_eSTLFormat changes only on acceptance.
        /// </summary>
        private bool IsSTLAscii(string zFilespec)
        {
            string zLine;

            FileStream fs = null;

            try
            {
                fs = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader br = new BinaryReader(fs, Encoding.ASCII))
                {
                    fs = null;

                    // Only the first five characters are read here. The reader is closed before
                    // the whole-file checks below, which are given the file name rather than this
                    // reader.
                    zLine = Binary.ReadString(br, 5);
                }
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }

            if (string.Equals(zLine, "solid", StringComparison.OrdinalIgnoreCase) == false)
            {
                return false;
            }

            if (Binary.IsFileASCII(zFilespec) == false)
            {
                ErrorManager.SetError(Resources.z_File_Error_FileNotAscii);
                return false;
            }

            if (Binary.GetLongestLineLength(zFilespec) > 80)
            {
                ErrorManager.SetError(Resources.z_File_Error_BadLineLength);
                return false;
            }

            m_eSTLFormat = ESTLFormat.ASCII;

            return true;
        }
        /// <summary>
        /// Makes two passes over the text. The first counts vertex lines to size the arrays and set
        /// the counts. The second collects the distinct X values and the distinct values on the
        /// other ground axis, whose numbers become Width and Length.
        /// </summary>
        private bool GetSTLAsciiInfo(string zFilespec)
        {
            string  zLine;
            int     i;
            float   fValue;
            int     ix, iy;
            float[] faXArray, faYArray;

            FileStream fs = null;

            try
            {
                fs = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (StreamReader sr = new StreamReader(fs, Encoding.ASCII))
                {
                    fs = null;
                    
                    // The first line is treated as the solid line: its first token is dropped and
                    // the rest becomes the import comment.
                    zLine = sr.ReadLine();
                    zLine = zLine.Trim();
                    Stringx.GetNextToken(zLine);
                    zLine = Stringx.TrimNextToken(zLine);
                    if (zLine.Length != 0)
                    {
                        m_zImportComment = zLine;
                    }
                    else
                    {
                        m_zImportComment = "solid";
                    }

                    i = 0;
                    while ((zLine = sr.ReadLine()) != null)
                    {
                        zLine = zLine.Trim();
                        if (string.Equals(Stringx.GetNextToken(zLine), "vertex", StringComparison.OrdinalIgnoreCase))
                        {
                            i++;
                        }
                    }
                    // Facets come with three vertex lines each, so zero lines or a count not
                    // divisible by 3 is rejected.
                    if (i == 0)
                    {
                        ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_NoVertexLines);
                        return false;
                    }
                    else if (i % 3 != 0)
                    {
                        ErrorManager.SetError(Resources.zFileFormatsMesh_Error_InvalidVertexCount);
                        return false;
                    }

                    // For example, 24 vertex lines give 8 triangles, the number a 3 by 3 grid
                    // needs.
                    m_iImportVertexCount   = i;
                    m_iImportTriangleCount = i / 3;

                    faXArray = new float[i];
                    faYArray = new float[i];

                    // StreamReader reads ahead into its buffer, so restarting needs the buffer
                    // discarded as well as the position reset. Reading then begins again at the
                    // first line.
                    sr.BaseStream.Position = 0;
                    sr.DiscardBufferedData();
                    sr.BaseStream.Position = 0;

                    m_iImportDuplicateXVertexCount = 0;
                    m_iImportDuplicateYVertexCount = 0;
                    ix = 0;
                    iy = 0;
                    while ((zLine = sr.ReadLine()) != null)
                    {
                        zLine = zLine.Trim();
                        if (string.Equals(Stringx.GetNextToken(zLine), "vertex", StringComparison.OrdinalIgnoreCase))
                        {
                            zLine = Stringx.TrimNextToken(zLine);
                            if (zLine.Length == 0)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListLine);
                                return false;
                            }
                            if (float.TryParse(Stringx.GetNextToken(zLine), out fValue) == false)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListVertex);
                                return false;
                            }
                            // Only the first ix entries are searched, so the zero-filled unused
                            // tail cannot match a coordinate of 0. The comparison is exact float
                            // equality, so values that differ only in the last digit count as
                            // separate columns.
                            if (Array.IndexOf(faXArray, fValue, 0, ix) == -1)
                            {
                                faXArray[ix] = fValue;
                                ix++;
                            }
                            else
                            {
                                m_iImportDuplicateXVertexCount++;
                            }
                            zLine = Stringx.TrimNextToken(zLine);
                            if (zLine.Length == 0)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListLine);
                                return false;
                            }
                            if (float.TryParse(Stringx.GetNextToken(zLine), out fValue) == false)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListVertex);
                                return false;
                            }
                            // The Y list takes the second number, or the third when the swap
                            // option is on. That is the axis LoadASCII does not use as the height.
                            if (m_nImportDoSwapYZAxis == false)
                            {
                                if (Array.IndexOf(faYArray, fValue, 0, iy) == -1)
                                {
                                    faYArray[iy] = fValue;
                                    iy++;
                                }
                                else
                                {
                                    m_iImportDuplicateYVertexCount++;
                                }
                            }
                            zLine = Stringx.TrimNextToken(zLine);
                            if (zLine.Length == 0)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListLine);
                                return false;
                            }
                            if (float.TryParse(Stringx.GetNextToken(zLine), out fValue) == false)
                            {
                                ErrorManager.SetError(Resources.zFileFormatsMeshSTL_Error_BadVertexListVertex);
                                return false;
                            }
                            if (m_nImportDoSwapYZAxis)
                            {
                                if (Array.IndexOf(faYArray, fValue, 0, iy) == -1)
                                {
                                    faYArray[iy] = fValue;
                                    iy++;
                                }
                                else
                                {
                                    m_iImportDuplicateYVertexCount++;
                                }
                            }
                        }
                    }
                }

                // Width is the number of distinct X values and Length the number of distinct
                // ground-axis values. Points at x = 0, 1, 2 and y = 0, 1, 2 give 3 and 3.
                m_iWidth  = ix;
                m_iLength = iy;

                // (Width + (2 left / right / t / b) * (Length - 2) * Width) + Width
                m_iImportDuplicateXVertexCount -= m_iWidth + (m_iWidth * 2 * (m_iLength - 2)) + m_iWidth;
                m_iImportDuplicateYVertexCount -= m_iLength + (m_iLength * 2 * (m_iWidth - 2)) + m_iLength;
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }
        /// <summary>
        /// Accepts a file when the 32-bit count at offset 80 equals (length - 84) / 50 with integer
        /// division. A one-triangle file is 80 + 4 + 50 = 134 bytes and gives 1. A file shorter
        /// than 84 bytes makes ReadUInt32 throw, which is reported as a read error.
        /// </summary>
        private bool IsSTLBinary(string zFilespec)
        {
            uint   size;
            long   inputFileLength;

            FileStream fs = null;

            try
            {
                fs = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader br = new BinaryReader(fs, Encoding.ASCII))
                {
                    fs = null;

                    inputFileLength = br.BaseStream.Length;
                    br.BaseStream.Position = 80;
                    size = br.ReadUInt32();
                }
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }

            // size is widened to long for this comparison with the file-length expression.
            if ((size) == ((inputFileLength - 80 - 4) / 50))
            {
                m_eSTLFormat = ESTLFormat.Binary;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the header as the import comment, then the triangle count, then every record once.
        /// It collects distinct X and distinct Y values, or Z values when swapped, the same way
        /// GetSTLAsciiInfo does.
        /// </summary>
        private bool GetSTLBinaryInfo(string zFilespec)
        {
            int    i, j, k;
            float  fValue;
            int    ix, iy;
            float[] faXArray, faYArray;

            FileStream fs = null;

            try
            {
                fs = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader br = new BinaryReader(fs, Encoding.ASCII))
                {
                    fs = null;
                    
                    m_zImportComment = Binary.ReadString(br, 80);
                    // Seeks back to 80 so the count is read from its fixed offset, whatever
                    // position ReadString left the stream at.
                    br.BaseStream.Position = 80;
                    k = (int)br.ReadUInt32();
                    m_iImportTriangleCount = k;
                    // Three vertices per triangle. Both arrays have room for every vertex being
                    // distinct.
                    m_iImportVertexCount = k * 3;

                    faXArray = new float[m_iImportVertexCount];
                    faYArray = new float[m_iImportVertexCount];

                    m_iImportDuplicateXVertexCount = 0;
                    m_iImportDuplicateYVertexCount = 0;
                    ix = 0;
                    iy = 0;
                    // Each iteration consumes one 50-byte record. Fewer records than the count
                    // makes a read throw, which the catch reports as a read error.
                    for (i = 0; i < k; i++)
                    {
                        br.ReadSingle();            // Don't care about surface normals
                        br.ReadSingle();
                        br.ReadSingle();
                        for (j = 0; j < 3; j++)
                        {
                            fValue = br.ReadSingle();
                            // Same bounded search as the ASCII pass: only filled entries are
                            // compared.
                            if (Array.IndexOf(faXArray, fValue, 0, ix) == -1)
                            {
                                faXArray[ix] = fValue;
                                ix++;
                            }
                            else
                            {
                                m_iImportDuplicateXVertexCount++;
                            }
                            fValue = br.ReadSingle();
                            if (m_nImportDoSwapYZAxis == false)
                            {
                                if (Array.IndexOf(faYArray, fValue, 0, iy) == -1)
                                {
                                    faYArray[iy] = fValue;
                                    iy++;
                                }
                                else
                                {
                                    m_iImportDuplicateYVertexCount++;
                                }
                            }
                            fValue = br.ReadSingle();
                            if (m_nImportDoSwapYZAxis)
                            {
                                if (Array.IndexOf(faYArray, fValue, 0, iy) == -1)
                                {
                                    faYArray[iy] = fValue;
                                    iy++;
                                }
                                else
                                {
                                    m_iImportDuplicateYVertexCount++;
                                }
                            }
                        }
                        br.ReadUInt16();            // Skip the angle attribute
                    }
                }

                // GetProperties next checks these two counts against the triangle count.
                m_iWidth = ix;
                m_iLength = iy;

                // (Width + (2 left / right / t / b) * (Length - 2) * Width) + Width
                m_iImportDuplicateXVertexCount -= m_iWidth + (m_iWidth * 2 * (m_iLength - 2)) + m_iWidth;
                m_iImportDuplicateYVertexCount -= m_iLength + (m_iLength * 2 * (m_iWidth - 2)) + m_iLength;

                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes one vertex line. X and Y are the integer offsets times m_iExportVertexSpacing,
        /// and Z is the Datamap height at row iy, column x, shifted by the chosen Z offset and then
        /// scaled.
        /// </summary>
        private void WriteAsciiXY(StreamWriter streamWriter, int x, int xo, int yo, int iy, float[][] faArray, int iArrayWidth,
                         string zAccuracyFormat, float fMiddle, float fZScale)
        {
            string  zX, zY, zZ;
            float   fValue;

            // InvariantCulture keeps the decimal separator a period regardless of the system
            // locale.
            zX = string.Format(CultureInfo.InvariantCulture, zAccuracyFormat, (xo * m_iExportVertexSpacing));
            zY = string.Format(CultureInfo.InvariantCulture, zAccuracyFormat, (yo * m_iExportVertexSpacing));

            fValue = faArray[iy][x];
            // Example: height 80 with RangeCenter and a Z scale of 50 percent becomes (80 - 50) *
            // 0.5 = 15. With ObjectCenter, the Datamap's Middle is subtracted instead of 50.
            switch (m_eExportZOffset)
            {
                case FileLayout.EMeshZOffset.RangeCenter:
                    fValue -= 50.0f;
                    break;
                case FileLayout.EMeshZOffset.ObjectCenter:
                    fValue -= fMiddle;
                    break;
                case FileLayout.EMeshZOffset.Absolute:
                default:
                    break;
            }

            // Recenter the Z-Axis if required
            //	range 0 -> 100	: set to 0 -> 100	(no change)
            //					: set to -50 -> 50	(subtract 50)
            //	range 3 -> 47	: set to 3 -> 47	(no change)
            //					: set to -25 -> 25	(subtract middle)
            fValue *= fZScale;

            zZ = string.Format(CultureInfo.InvariantCulture, zAccuracyFormat, fValue);
            // With the swap on, the line reads X, height, Y, so the height is the second number.
            if (m_nExportDoSwapYZAxis == false)
            {
                streamWriter.WriteLine("      vertex " + zX + " " + zY + " " + zZ);
            }
            else
            {
                streamWriter.WriteLine("      vertex " + zX + " " + zZ + " " + zY);
            }
        }
        /// <summary>
        /// Binary counterpart of WriteAsciiXY. It writes three 4-byte floats, 12 bytes, using the
        /// same offset, scale and swap rules but with no rounding to an accuracy.
        /// </summary>
        private void WriteBinaryXY(BinaryWriter binaryWriter, int x, int xo, int yo, int iy, float[][] faArray, int iArrayWidth,
             float fMiddle, float fZScale)
        {
            float   fX, fZ;

            // The offset and spacing are multiplied as integers, and the product is converted to
            // float afterwards.
            fX = (float)(xo * m_iExportVertexSpacing);
            fZ = faArray[iy][x];

            switch (m_eExportZOffset)
            {
                case FileLayout.EMeshZOffset.RangeCenter:
                    fZ -= 50.0f;
                    break;
                case FileLayout.EMeshZOffset.ObjectCenter:
                    fZ -= fMiddle;
                    break;
                case FileLayout.EMeshZOffset.Absolute:
                default:
                    break;
            }

      
            // Recenter the Z-Axis if required
            //	range 0 -> 100	: set to 0 -> 100	(no change)
            //					: set to -50 -> 50	(subtract 50)
            //	range 3 -> 47	: set to 3 -> 47	(no change)
            //					: set to -25 -> 25	(subtract middle)
            fZ *= fZScale;

            binaryWriter.Write((float)fX);
            // With the swap off the order is X, Y, height; with it on it is X, height, Y.
            if (m_nExportDoSwapYZAxis == false)
            {
                binaryWriter.Write((float)(yo * m_iExportVertexSpacing));
                binaryWriter.Write((float)fZ);
            }
            else
            {
                binaryWriter.Write((float)fZ);
                binaryWriter.Write((float)(yo * m_iExportVertexSpacing));
                    
            }
        }
    }
}
