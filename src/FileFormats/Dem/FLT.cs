using System;
using System.Globalization;
using System.ComponentModel;
using System.IO;

namespace QUAMERA.HMES.FileFormats.Dem
{
  /// <summary>
  /// HMES Heightmap Dem Module #2 - Flt File
  /// </summary>
    internal class FLT : BFileFormatBinaryHeader
    {
        /// <summary>
        /// Default Void/NODATA Height Constant. Replaces all areas of void data in the heightmap with this height value
        /// </summary>
        public const float NODATA_VALUE_DEFAULT = -9999;

        /// <summary>
        /// Minimum Void/NODATA Height Constant. Value is the minimum number that a Microsoft .Net float type number can be.
        /// </summary>
        public const float NODATA_VALUE_MINIMUM = float.MinValue;

        /// <summary>
        /// Maximum Void/NODATA Height Constant. Value is the maximum number that a Microsoft .Net float type number can be.
        /// </summary>
        public const float NODATA_VALUE_MAXIMUM = float.MaxValue;

        /// <summary>
        /// .flt file specified X Center in degrees.
        /// </summary>
        private double m_dImportXllCenter;

        /// <summary>
        /// .flt file specified Y Center in degrees.
        /// </summary>
        private double m_dImportYllCenter;

        /// <summary>
        /// .flt file specified X Corner in degrees. Corner is the distance from West in the heightmap extent.
        /// </summary>
        private double m_dImportXllCorner;

        /// <summary>
        /// .flt file specified Y Corner in degrees. Corner is the distance from South in the heightmap extent.
        /// </summary>
        private double m_dImportYllCorner;

        /// <summary>
        /// .flt file specified cell size, which implies both X and Y resolution in degrees.
        /// </summary>
        private double m_dImportCellSize;

        /// <summary>
        /// Module #2 - Constructor.
        /// </summary>
        public FLT()
        {
            m_zParseFileMessage = QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_Message_Parse;
            m_zLoadFileMessage = QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_Message_Load;
            m_zSaveFileMessage = QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_Message_Save;
            // Void value starts at -9999 and is replaced only by a header NODATA or NODATA_VALUE
            // entry.
            m_fVoidNodataValue = NODATA_VALUE_DEFAULT;
        }

        /// <summary>
        /// Import .flt file Resolution property method.
        /// </summary>
        public double ImportResolution
        {
            get
            {
                // Zero when no header was read or the header had no CELLSIZE.
                return m_dImportCellSize;
            }
        }


        /// <summary>
        /// Get .flt file properties ; extract test metadata parameters from file parameters.
        /// </summary>
        /// <param name="zFilespec">Full path with filename and with file extension .flt.</param>
        /// <returns>TRUE for success ; FALSE otherwise.</returns>
        public override bool GetProperties(string zFilespec)
        {
            double dRealValue;
            int iIntegerValue;
            string zKeyValue;

            // Checks
            long lFileLength = Filex.GetFileLength(zFilespec);
            // An empty file is rejected before any size arithmetic, since it would give a 0 x 0
            // grid.
            if (lFileLength == 0L)
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_LengthIsZero);
                return false;
            }

            // Hypothesis
            m_iWidth = (int)Math.Sqrt(lFileLength / 4L);
            m_iLength = m_iWidth;
            m_lImportFileLength = lFileLength;
            // Little-endian is the default byte order until a header says otherwise; a file
            // without a header is always read this way.
            m_eImportByteOrder = FileLayout.EByteOrder.Intel;

            // HMES Associated file to heightmap: Header and Projection or Prj (text) files
            m_zHeaderFilespec = FileSystem.Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.HDR));
            m_zProjectionFilespec = FileSystem.Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.PRJ));

            // Note: optional .Header file
            if (FileKeyValuePair.Validate(m_zHeaderFilespec))
            {
                m_nImportDoesHeaderExist = true;

                FileKeyValuePair cHeaderFile = new FileKeyValuePair();
                if (cHeaderFile.Read(m_zHeaderFilespec, FileKeyValuePair.EDelimiter.WhiteSpace, FileKeyValuePair.ECase.Upper) == false)
                {
                    ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_HeaderFileInvalid);
                    return false;
                }

                // Optional ; use file parameters else assume defaults
                if (cHeaderFile.Search("BYTEORDER", out zKeyValue, string.Empty) == false)
                {
                    ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_Error_ByteOrderMissing);
                    return false;
                }

                // Keys are read upper-cased, so values are matched in upper case; any other
                // spelling fails the import.
                switch (zKeyValue)
                {
                    case "LSBFIRST":
                    {
                        m_eImportByteOrder = FileLayout.EByteOrder.Intel;
                        break;
                    }
                    case "MSBFIRST":
                    {
                        m_eImportByteOrder = FileLayout.EByteOrder.Motorola;
                        break;
                    }
                    default:
                    {
                        ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_Error_ByteOrderInvalid);
                        return false;
                    }
                }

                if (cHeaderFile.Search("NCOLS", out iIntegerValue, 0) == false)
                {
                    ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_Error_NcolsMissing);
                    return false;
                }

                m_iWidth = iIntegerValue;

                if (cHeaderFile.Search("NROWS", out iIntegerValue, 0) == false)
                {
                    ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_Error_NrowsMissing);
                    return false;
                }

                m_iLength = iIntegerValue;

                if (cHeaderFile.Search("XLLCENTER", out dRealValue, 0d) == true)
                {
                    m_dImportXllCenter = dRealValue;
                }

                if (cHeaderFile.Search("YLLCENTER", out dRealValue, 0d) == true)
                {
                    m_dImportYllCenter = dRealValue;
                }

                if (cHeaderFile.Search("XLLCORNER", out dRealValue, 0d) == true)
                {
                    m_dImportXllCorner = dRealValue;
                }

                if (cHeaderFile.Search("YLLCORNER", out dRealValue, 0d) == true)
                {
                    m_dImportYllCorner = dRealValue;
                }

                if (cHeaderFile.Search("CELLSIZE", out dRealValue, 0d) == true)
                {
                    m_dImportCellSize = dRealValue;
                }

                if (cHeaderFile.Search("NODATA", out dRealValue, 0d) == true)
                {
                    // The header value is a double narrowed to float, so a void value outside
                    // float range becomes infinity.
                    m_fVoidNodataValue = (float)dRealValue;
                }

                // Both keys are accepted; when a header holds both, NODATA_VALUE wins because it
                // is read last.
                if (cHeaderFile.Search("NODATA_VALUE", out dRealValue, 0d) == true)
                {
                    m_fVoidNodataValue = (float)dRealValue;
                }

                // Report File Dimensions Sanity Check
                // (compare .flt file size) to (m_iWidth * m_iLength * sizeof float)
                if (((long)m_iWidth * (long)m_iLength * 4L) != m_lImportFileLength)
                {
                    ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_Error_DimensionsInvalid);
                    return false;
                }
            }
            else
            {
                ErrorManager.ClearError();
                m_nImportDoesHeaderExist = false;
            }

            // Defaults
            FileScale.ScaleValues.Default();
            GIS.Common.Default();

            // Calculate X Original
            if (m_dImportXllCenter != 0)
            {
                GIS.Common.Longitude = m_dImportXllCenter;
            }
            else if (m_dImportXllCorner != 0)
            {
                GIS.Common.Longitude = m_dImportXllCorner;
            }
            else
            {
                GIS.Common.Longitude = 0;
            }

            // Calculate Y Original
            if (m_dImportYllCenter != 0)
            {
                GIS.Common.Latitude = m_dImportYllCenter;
            }
            else if (m_dImportYllCorner != 0)
            {
                GIS.Common.Latitude = m_dImportYllCorner;
            }
            else
            {
                GIS.Common.Latitude = 0;
            }

            // Assume X & Y Resolution Equal Cell Size
            GIS.Common.XResolution = m_dImportCellSize;
            GIS.Common.YResolution = m_dImportCellSize;
            GIS.Common.HResolution = 1;

            FileScale.ScaleValues.VoidValue = m_fVoidNodataValue;
            GIS.Common.VoidValue = m_fVoidNodataValue;
            GIS.Common.Width = m_iWidth;
            GIS.Common.Length = m_iLength;

            // Note: optional projection file
            if (Filex.FileExists(m_zProjectionFilespec) == true)
            {
                m_nImportDoesProjectionExist = true;
            }

            // Called whether or not the projection file exists, so the parse must cope with a
            // missing file.
            GIS.Common.ParseFLTPrj(m_zProjectionFilespec);
            GIS.Common.SetFLTProperties();

            GIS.Common.DEMFileFormat = GIS.Common.EDEMFileFormat.FLT;

            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), 
                Stringx.JoinWithSpace(QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_EventLog_GetPropertiesSuccessful, zFilespec));

            return true;
        }

        /// <summary>
        /// Import Processing method to display the Import Heightmap Dialog to enter properties of the Heightmap file being imported.
        /// </summary>
        /// <param name="zFilespec">The filename to be imported.</param>
        /// <returns>TRUE for success ; FALSE otherwise.</returns>
        public bool ShowImportDialog(string zFilespec)
        {
            using (xformImportFLT dlgImportFlt = new xformImportFLT(this, zFilespec))
            {
                if (dlgImportFlt.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Export Processing method to display the Export Heightmap Dialog to enter properties of the Heightmap file being exported to a destination file.
        /// </summary>
        /// <param name="zFilespec">The filename to be exported.</param>
        /// <param name="cDatamap">The Elevation Datamap being exported.</param>
        /// <returns>TRUE for success ; FALSE otherwise.</returns>
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            using (xformExportFLT dlgExportFlt = new xformExportFLT(this, zFilespec, cDatamap))
            {
                if (dlgExportFlt.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// A processing method to export the Heightmap into the provided filename.
        /// </summary>
        /// <param name="zFilespec">Full path with filename and with file extension .flt.</param>
        /// <param name="cDatamap">The Elevation Datamap being exported.</param>
        /// <param name="cColorset">The Color Colorset being exported with the Datamap.</param>
        /// <returns>TRUE for success ; FALSE otherwise.</returns>
        public bool Export(string zFilespec, Datamap cDatamap, HMES.Material.Colorset cColorset)
        {
            if (ShowExportDialog(zFilespec, cDatamap) == false)
            {
                return false;
            }

            using (xformFileProgress dlgFileProgress = new xformFileProgress())
            {
                dlgFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                dlgFileProgress.dlgBFileFormat = this;
                dlgFileProgress.dlgFilespec = zFilespec;
                dlgFileProgress.dlgColorset = cColorset;
                dlgFileProgress.dlgDatamap = cDatamap;

                if (dlgFileProgress.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// A processing method to import a heightmap, allocate datamap, load elevation datamap, and show a progress bar through calc.
        /// </summary>
        /// <param name="zFilespec">Full path with filename and with file extension .flt.</param>
        /// <param name="cDatamap">The datamap to be imported.</param>
        /// <returns>TRUE for success ; FALSE otherwise.</returns>
        public bool Import(string zFilespec, Datamap cDatamap)
        {
            // Recall file properties
            // Note: During GetProperties, if valid then static Common Heightmap class exists
            using (xformFileProgress dlgFileProgress = new xformFileProgress())
            {
                dlgFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
                dlgFileProgress.dlgBFileFormat = this;
                dlgFileProgress.dlgFilespec = zFilespec;

                // Only Abort stops the import here; any other parse result continues.
                if (dlgFileProgress.ShowDialog() == System.Windows.Forms.DialogResult.Abort)
                {
                    return false;
                }
            }

            // Ensure valid elevation data dimensions
            if (Dimensions.ValidateDimensions(Width, Length) == false)
            {
                return false;
            }

            // Get properties from user
            if (ShowImportDialog(zFilespec) == false)
            {
                return false;
            }

            // Create datamap to receive elevation data
            if (cDatamap.Allocate(Width, Length) == false)
            {
                DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            // Deploy worker process as a separate thread
            using (xformFileProgress dlgFileProgress = new xformFileProgress())
            {
                dlgFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
                dlgFileProgress.dlgBFileFormat = this;
                dlgFileProgress.dlgFilespec = zFilespec;
                dlgFileProgress.dlgDatamap = cDatamap;

                if (dlgFileProgress.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// A worker process to load a heightmap file into an elevation datamap.
        /// </summary>
        /// <param name="zFilespec">Full path with filename and with file extension .flt.</param>
        /// <param name="cDatamap">An elevation datamap to be loaded for the file.</param>
        /// <param name="cBackgroundWorker">Background worker class for multi-thread progress support.</param>
        /// <returns>TRUE for success ; FALSE otherwise.</returns>
        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec) == true)
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap) == true)
            {
                return false;
            }

            FileStream cFileStream = null;

            try
            {
                cFileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader cFileReader = new BinaryReader(cFileStream, System.Text.Encoding.ASCII))
                {
                    // Ownership of the stream now belongs to the reader, whose disposal closes it;
                    // nulling it stops the finally block from disposing it a second time.
                    cFileStream = null;

                    // Load Dem Data
                    cDatamap.LoadBinaryFile(cFileReader, m_eImportByteOrder, FileLayout.EDataType.Single, FileLayout.EOrientation.LeftRightTopBottom, cBackgroundWorker);
                }

                // Scale values are refreshed from the shared GIS state after the raw cells are
                // read and before void filling and normalizing.
                GIS.Common.GetFileScaleValues();

                // During GUI Raw Import, Void Fill, Normal
                if (m_nDoRawFileMode == false)
                {
                    if (m_nDoVoidFill == true)
                    {
                        Modifier.VoidFill cVoidFill = new Modifier.VoidFill();
                        // Fill uses the void value read from the header, or -9999 when none was
                        // given.
                        cVoidFill.Execute(cDatamap, m_eVoidFillType, m_fVoidNodataValue, 0, m_zVoidProxyFilespec);
                    }

                    cDatamap.Normalize();
                }

                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_EventLog_LoadFileSuccessful, zFilespec));
                return true;
            }
            catch (Exception eException)
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Read, eException);
                return false;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// A worker process to save an elevation datamap to a Heightmap file.
        /// </summary>
        /// <param name="zFilespec">Full path with filename and with file extension .flt.</param>
        /// <param name="cDatamap">The datamap to be exported.</param>
        /// <param name="cColorset">The colorset to be exported.</param>
        /// <param name="cBackgroundWorker">Background worker class for multi-thread progress support.</param>
        /// <returns>TRUE for success ; FALSE otherwise.</returns>
        public override bool SaveFile(string zFilespec, Datamap cDatamap, HMES.Material.Colorset cColorset, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec) == true)
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap) == true)
            {
                return false;
            }

            // Export recall values
            m_zHeaderFilespec = FileSystem.Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.HDR));
            m_zProjectionFilespec = FileSystem.Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.PRJ));

            // Save Heightmap Header And Projection Files
            if (m_nExportDoWriteHeader == true)
            {
                // A header write failure stops the export before the data file is touched, but a
                // projection write failure does not, since SaveProjectFile only records the error.
                if (SaveHeaderFile(m_zHeaderFilespec, cDatamap.Width, cDatamap.Length, m_eExportByteOrder) == false)
                {
                    return false;
                }

                SaveProjectFile(m_zProjectionFilespec);
            }

            // The existing data file is backed up first; if that backup fails nothing is written.
            if (Filex.CreateFileBackup(zFilespec) == false)
            {
                return false;
            }

            FileStream cFileStream = null;

            try
            {
                // FileMode.Create truncates an existing file so a smaller grid leaves no old
                // trailing bytes.
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (BinaryWriter cFileWriter = new BinaryWriter(cFileStream, System.Text.Encoding.ASCII))
                {
                    // As with loading, the writer now owns the stream and the finally block must
                    // not dispose it again.
                    cFileStream = null;

                    cDatamap.SaveBinaryFile(cFileWriter, m_eExportByteOrder, FileLayout.EDataType.Single, m_eExportFileScale, FileLayout.EOrientation.LeftRightTopBottom, cBackgroundWorker);
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true)
                    {
                        cFileWriter.Close();
                        File.Delete(zFilespec);
                        return false;
                    }
                    cFileWriter.Flush();
                }

                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_EventLog_SaveFileSuccessful, zFilespec));
                return true;
            }
            catch (Exception eException)
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Write, eException);
                return false;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// A worker process to save an associated header file to the .flt project file.
        /// </summary>
        /// <param name="zFilespec">Full path with filename and with file extension .flt.</param>
        /// <param name="iWidth">The Width dimension of the header file.</param>
        /// <param name="iHeight">The Height dimension of the header file.</param>
        /// <param name="eByteOrder">The byte order for the header file.</param>
        /// <returns>TRUE for success ; FALSE otherwise.</returns>
        public bool SaveHeaderFile(string zFilespec, int iWidth, int iHeight, FileLayout.EByteOrder eByteOrder)
        {
            if (Filex.CreateFileBackup(zFilespec) == false)
            {
                return false;
            }

            FileStream cFileStream = null;

            try
            {
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (StreamWriter cFileWriter = new StreamWriter(cFileStream, System.Text.Encoding.ASCII))
                {
                    cFileStream = null;

                    // The leading semicolon marks the first line as a comment naming the data file
                    // this header goes with.
                    cFileWriter.WriteLine(";HMES Heightmap FLT Header for file \"" + FileSystem.FileName.GetFileNameWithoutExtension(zFilespec) + FileFilter.FileTypeExtension(FileFilter.EFileType.FLT) + "\"");
                    cFileWriter.WriteLine("ncols        " + Convert.ToString(iWidth));
                    cFileWriter.WriteLine("nrows        " + Convert.ToString(iHeight));

                    // Any byte order other than Intel is written as MSBFIRST, matching the two
                    // values GetProperties accepts.
                    if (eByteOrder == FileLayout.EByteOrder.Intel)
                    {
                        cFileWriter.WriteLine("byteorder    LSBFIRST");
                    }
                    else
                    {
                        cFileWriter.WriteLine("byteorder    MSBFIRST");
                    }
                    // Origin is always written as corner keys even when it was imported from
                    // center keys, so a center-referenced file round-trips as corners.
                    cFileWriter.WriteLine("xllcorner    " + Convert.ToString(GIS.Common.Longitude, CultureInfo.InvariantCulture));
                    cFileWriter.WriteLine("yllcorner    " + Convert.ToString(GIS.Common.Latitude, CultureInfo.InvariantCulture));
                    // Only the X resolution is written; a differing Y resolution is not kept.
                    cFileWriter.WriteLine("cellsize     " + Convert.ToString(GIS.Common.XResolution, CultureInfo.InvariantCulture));
                    // Written under the NODATA key, which GetProperties reads back as the void
                    // value.
                    cFileWriter.WriteLine("nodata       " + Convert.ToString(GIS.Common.VoidValue, CultureInfo.InvariantCulture));

                    cFileWriter.Flush();
                }

                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(QUAMERA.HMES.Properties.Resources.zFileFormatsDemFLT_EventLog_SaveHeaderFileSuccessful, zFilespec));
                return true;
            }
            catch (Exception eException)
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Write, eException);
                return false;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// A worker process to save an associated projection file to the .flt project file.
        /// </summary>
        /// <param name="zFilespec">Full path with filename and with file extension .flt.</param>
        private void SaveProjectFile(string zFilespec)
        {
            // Projection output is skipped silently when the backup fails; the caller gets no
            // result from this method.
            if (Filex.CreateFileBackup(zFilespec) == false)
            {
                return;
            }

            FileStream cFileStream = null;

            try
            {
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (StreamWriter cFileWriter = new StreamWriter(cFileStream, System.Text.Encoding.ASCII))
                {
                    cFileStream = null;

                    cFileWriter.WriteLine("PROJECTION    " + GIS.Common.Projection);
                    cFileWriter.WriteLine("DATUM         " + GIS.Common.Datum);
                    cFileWriter.WriteLine("ZUNITS        " + GIS.Common.ZUnits);
                    cFileWriter.WriteLine("UNITS         " + GIS.Common.Units);
                    cFileWriter.WriteLine("SPHEROID      " + GIS.Common.Spheroid);
                    // Shifts are always written as zero.
                    cFileWriter.WriteLine("XSHIFT        0.0000000000");
                    cFileWriter.WriteLine("YSHIFT        0.0000000000");
                    cFileWriter.WriteLine("Parameters");

                    cFileWriter.Flush();
                }

            }
            catch (Exception eException)
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Write, eException);
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }
    }
}
