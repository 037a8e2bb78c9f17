/*
 * Reads and writes a DEM stored as a bare grid of 16-bit big-endian signed heights. The grid may
 * have a whitespace-delimited key/value header next to it, with the same name and the HDR
 * extension. GetProperties works out the grid size from the file length or from that header. It
 * puts width, length, void value and resolution into the shared GIS.Common and
 * FileScale.ScaleValues state. Import and Export drive a progress form in parse, load or save
 * mode, passing this object to it, with the matching dialog in between. LoadFile and SaveFile do
 * the actual binary reading and writing, and SaveFile can write the header first through
 * SaveHeaderFile.
 */
using System;
using System.Globalization;
using System.Text;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.FileFormats.Dem
{
 /// <summary>
 /// Width, length, void value, header path and the void-fill and export options are fields of
 /// BFileFormatBinaryHeader. Methods here report failure by returning false, usually after setting
 /// ErrorManager, rather than by throwing.
 /// </summary>
 internal class HGT : BFileFormatBinaryHeader
 {
  // SPATIALRESOLUTION_DECIMALPLACES		Decimal Place Fixes
  //					4 =   11 Meter Resolution
  //					3 =  111 Meter Resolution
  //					2 = 1111 Meter Resolution

  public const Single NODATA_VALUE_DEFAULT = -9999f;
  public const decimal SPATIALRESOLUTION_MINIMUM = 0.0M;
  public const decimal SPATIALRESOLUTION_MAXIMUM = 100000.0M;

  public const Single NODATA_VALUE_MINIMUM = Single.MinValue;
  public const Single NODATA_VALUE_MAXIMUM = Single.MaxValue;
  public const Int32 SPATIALRESOLUTION_DECIMALPLACES = 4;

  /// <summary>
  /// Set from the header's RESOLUTION key, or 0.0 when that key is absent. It is copied to both the
  /// X and Y resolution of GIS.Common. SaveFile writes it to the header unless
  /// ExportDoUseUnitsForResolution is true.
  /// </summary>
  private Double m_dSpatialResolution;
  /// <summary>
  /// Chooses the Resolution value SaveFile writes into the header: true takes
  /// GIS.Common.XResolution, false takes SpatialResolution.
  /// </summary>
  private Boolean m_nExportDoUseUnitsForResolution;

  // ◄Constructors and Finalizer►
  public HGT()
  {
   m_zParseFileMessage          = Properties.Resources.zFileFormatsDemHGT_Message_Parse;
   m_zLoadFileMessage           = Properties.Resources.zFileFormatsDemHGT_Message_Load;
   m_zSaveFileMessage           = Properties.Resources.zFileFormatsDemHGT_Message_Save;
   // Used as the void value when no header exists, and as the fallback when a header lacks a
   // NODATA key.
   m_fVoidNodataValue          = HGT.NODATA_VALUE_DEFAULT;
   m_nExportDoUseUnitsForResolution = false;
  }

  // ◄Properties►
  public Double SpatialResolution
  {
   get { return m_dSpatialResolution; }
   set { m_dSpatialResolution = value; }
  }
  public Boolean ExportDoUseUnitsForResolution
  {
   get { return m_nExportDoUseUnitsForResolution; }
   set { m_nExportDoUseUnitsForResolution = value; }
  }

  // ◄Class Methods►
  public override Boolean GetProperties(String zFilespec)
  {
   Int32       iValue;
   Double      dValue;

   // A zero-length file has no samples, so it is rejected before the square-root guess below.
   Int64 lFileLength = Filex.GetFileLength(zFilespec);

   if (lFileLength == 0)
   {
    ErrorManager.SetError(Properties.Resources.z_File_Error_LengthIsZero);
    return (false);
   }
   // Every sample is two bytes, so an odd length cannot hold a whole number of samples.
   if (!Numberx.IsEven(lFileLength))
   {
    ErrorManager.SetError(Properties.Resources.z_File_Error_FileLengthNonEvenError);
    return (false);
   }

   // Dem.HGT
   // Admit defeat.  The format simply has too little information in it to be able to say
   // anything about the data other then its square, which makes everything a mathematical
   // guess until we check for an HDR file.
   m_iWidth  = (Int32) Math.Sqrt((Double) (lFileLength / 2));
   m_iLength = m_iWidth;
   // The root is truncated, so only an exact square survives this check. A 25,934,402-byte file
   // has 12,967,201 samples, root 3601, and 3601*3601*2 matches. A 1000-byte file has 500 samples,
   // root 22.36 truncated to 22, and 22*22*2 = 968 fails. The Int64 cast keeps the product from
   // overflowing Int32.
   if ((m_iWidth * (Int64) m_iLength * 2) != lFileLength)
   {
    ErrorManager.SetError(Properties.Resources.zFileFormatsDemHGT_Error_AspectInvalid);
    return (false);
   }

   // Import the parameters
   m_lImportFileLength = lFileLength;

   // Dem.HGT
   // Temporarily save header file spec.
   m_zHeaderFilespec = zFilespec.Change(FileFilter.FileTypeExtension(FileFilter.EFileType.HDR));
   // No valid header is not an error. The error is cleared, defaults are loaded, and the square
   // guess above becomes the grid size with the default void value.
   if (!FileKeyValuePair.Validate(m_zHeaderFilespec))
   {
    ErrorManager.ClearError();

    m_nImportDoesHeaderExist = false;

    FileScale.ScaleValues.Default();
    GIS.Common.Default();
    FileScale.ScaleValues.VoidValue = m_fVoidNodataValue;
    GIS.Common.VoidValue        = m_fVoidNodataValue;
    GIS.Common.Width            = m_iWidth;
    GIS.Common.Length           = m_iLength;
    GIS.Common.SetHGTProperties();
    GIS.Common.DEMFileFormat         = GIS.Common.EDEMFileFormat.HGT;

    return (true);
   }
   m_nImportDoesHeaderExist = true;

   FileKeyValuePair cFileKeyValuePair = new FileKeyValuePair();

   // Dem.HGT originally SRTM values were semi-colon delimiter now white space
   if (!cFileKeyValuePair.Read(m_zHeaderFilespec, FileKeyValuePair.EDelimiter.WhiteSpace, FileKeyValuePair.ECase.Upper))
   {
    ErrorManager.SetError(Properties.Resources.z_File_Error_HeaderFileInvalid);
    return (false);
   }

   // The header values replace the square guess, so non-square grids are possible when a header
   // exists. The key is searched in upper case because the file was read with ECase.Upper, while
   // SaveHeaderFile writes mixed-case keys such as Width.
   if (!cFileKeyValuePair.Search("WIDTH", out iValue, 0))
   {
    ErrorManager.SetError(Properties.Resources.zFileFormatsDemHGT_Error_WidthMissing);
    return (false);
   }
   m_iWidth = iValue;
   if (!cFileKeyValuePair.Search("HEIGHT", out iValue, 0))
   {
    ErrorManager.SetError(Properties.Resources.zFileFormatsDemHGT_Error_HeightMissing);
    return (false);
   }
   m_iLength = iValue;

   // RESOLUTION is optional. The search result is ignored, and dValue holds the 0.0 default when
   // the key is missing.
   cFileKeyValuePair.Search("RESOLUTION", out dValue, 0.0);
   m_dSpatialResolution = dValue;

   // NODATA is optional and defaults to -9999. It is read as a Double and narrowed to Single.
   cFileKeyValuePair.Search("NODATA", out dValue, (Double) HGT.NODATA_VALUE_DEFAULT);
   m_fVoidNodataValue = (Single) dValue;

   // The header's dimensions must still match the file exactly. A 1201 by 1201 header needs
   // 1201*1201*2 = 2,884,802 bytes.
   if ((m_iWidth * (Int64) m_iLength * 2) != m_lImportFileLength)
   {
    ErrorManager.SetError(Properties.Resources.zFileFormatsDemHGT_Error_DimensionsInvalid);
    return (false);
   }

   // Set the default values before loading the header file;
   FileScale.ScaleValues.Default();

   // Default GIS.Common.
   GIS.Common.Default();

   // Save SRTM values to GIS.Common.
   GIS.Common.XResolution       = m_dSpatialResolution;
   GIS.Common.YResolution       = m_dSpatialResolution;
   GIS.Common.HResolution       = 1.0;

   // Save file format values to GIS.Common
   FileScale.ScaleValues.VoidValue = m_fVoidNodataValue;
   GIS.Common.VoidValue        = m_fVoidNodataValue;
   GIS.Common.Width            = m_iWidth;
   GIS.Common.Length           = m_iLength;

   GIS.Common.SetHGTProperties();
   GIS.Common.DEMFileFormat         = GIS.Common.EDEMFileFormat.HGT;
   DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemHGT_EventLog_GetPropertiesSuccessful, zFilespec));

   return (true);
  }

  /// <summary>
  /// Only Cancel counts as refusal; any other dialog result returns true.
  /// </summary>
  public Boolean ShowImportDialog(String zFilespec)
  {
   DialogResult eDialogResult;

   using (xformImportHGT cScreenDataFile = new xformImportHGT(this, zFilespec))
   {
    eDialogResult = cScreenDataFile.ShowDialog();
    if (eDialogResult == DialogResult.Cancel)
    {
     return (false);
    }
   }

   return (true);
  }

  public Boolean ShowExportDialog(String zFilespec, Datamap cDatamap)
  {
   DialogResult eDialogResult;

   using (xformExportHGT cScreenDataFile = new xformExportHGT(this, zFilespec, cDatamap))
   {
    eDialogResult = cScreenDataFile.ShowDialog();
    if (eDialogResult == DialogResult.Cancel)
    {
     return (false);
    }
   }

   return (true);
  }

  /// <summary>
  /// Asks for export settings first, then writes through the progress form in save mode. Here only
  /// an OK result from that form counts as success.
  /// </summary>
  public Boolean Export(String zFilespec, Datamap cDatamap, Material.Colorset cColorset)
  {
   DialogResult eDialogResult;

   // Save the parameters
   if (!ShowExportDialog(zFilespec, cDatamap))
   {
    return (false);
   }

   using (xformFileProgress cScreenFileProgress = new xformFileProgress())
   {
    cScreenFileProgress.dlgMode        = xformFileProgress.EMode.SaveFile;
    cScreenFileProgress.dlgBFileFormat = this;
    cScreenFileProgress.dlgFilespec    = zFilespec;
    cScreenFileProgress.dlgColorset    = cColorset;
    cScreenFileProgress.dlgDatamap     = cDatamap;
    eDialogResult               = cScreenFileProgress.ShowDialog();
    if (eDialogResult != DialogResult.OK)
    {
     return (false);
    }
   }

   return (true);
  }

  /// <summary>
  /// The steps run in a fixed order. The parse pass fills Width and Length, which are then
  /// validated. The import dialog sets the load options before the Datamap is allocated to those
  /// dimensions and filled by the load pass.
  /// </summary>
  public Boolean Import(String zFilespec, Datamap cDatamap)
  {
   DialogResult eDialogResult;

   // Parse the file, getting importing buffer dimensions
   using (xformFileProgress cScreenFileProgress = new xformFileProgress())
   {
    cScreenFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
    cScreenFileProgress.dlgBFileFormat = this;
    cScreenFileProgress.dlgFilespec = zFilespec;
    eDialogResult = cScreenFileProgress.ShowDialog();
    // Only Abort stops the import after parsing; any other result, Cancel included, goes on to
    // dimension validation.
    if (eDialogResult == DialogResult.Abort)
    {
     return (false);
    }
   }

   if (!Dimensions.ValidateDimensions(this.Width, this.Length))
   {
    return (false);
   }

   // Save the parameters
   if (!ShowImportDialog(zFilespec))
   {
    return (false);
   }

   // Allocate the buffer
   if (!cDatamap.Allocate(this.Width, this.Length))
   {
    MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
    return (false);
   }

   // Load the buffer
   using (xformFileProgress cScreenFileProgress = new xformFileProgress())
   {
    cScreenFileProgress.dlgMode        = xformFileProgress.EMode.LoadFile;
    cScreenFileProgress.dlgBFileFormat = this;
    cScreenFileProgress.dlgFilespec    = zFilespec;
    cScreenFileProgress.dlgDatamap     = cDatamap;
    eDialogResult               = cScreenFileProgress.ShowDialog();
    if (eDialogResult != DialogResult.OK)
    {
     return (false);
    }
   }

   return (true);
  }

  // Dem HGT (not using HDR)
  public override Boolean LoadFile(String zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
  {
   // Reads the whole file as big-endian shorts in rows from left to right, top to bottom. It does
   // not consult the header, so the Datamap must already be allocated to the parsed size.
   if (String.IsNullOrEmpty(zFilespec))
   {
    return (false);
   }
   if (Datamap.IsNullOrEmpty(cDatamap))
   {
    return (false);
   }

   FileStream cFileStream = null;

   try
   {
    cFileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);

    using (BinaryReader cBinaryReader = new BinaryReader(cFileStream, Encoding.ASCII))
    {
     // The reader now owns the stream. Clearing the local keeps the finally block from disposing
     // it a second time. If the reader constructor throws, the local is still set and finally
     // closes the stream.
     cFileStream = null; // The binary reader disposes the file stream.

     // Load the file
     cDatamap.LoadBinaryFile(cBinaryReader, FileLayout.EByteOrder.Motorola, FileLayout.EDataType.Short, FileLayout.EOrientation.LeftRightTopBottom, cBackgroundWorker);
    }

    // Reload file scale values from GIS.Common
    GIS.Common.GetFileScaleValues();

    // When Raw file mode it means all bytes of the source file were contained in the Datamap buffer,
    // nothing if any was treat as NODATA.  Because it is raw, Normailze and Sink Masking (which reduces
    // the buffer's minimum and maximum values) should not be performed.

    if (!m_nDoRawFileMode)
    {
     // Raw mode skips both void fill and normalization. Otherwise void fill runs before
     // normalization, using the fill type, void value and proxy file chosen for the import.
     if (m_nDoVoidFill)
     {
      Modifier.VoidFill cModifierVoidFill = new Modifier.VoidFill();
      cModifierVoidFill.Execute(cDatamap, m_eVoidFillType, m_fVoidNodataValue, 0, m_zVoidProxyFilespec);
     }

     cDatamap.Normalize();
    }

    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemHGT_EventLog_LoadFileSuccessful, zFilespec));

    return (true);
   }
   catch (Exception ex)
   {
    ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
    return (false);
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
  /// Writes the header first when asked, then backs up the existing file and writes the grid in the
  /// same big-endian short layout that LoadFile reads. The header path is derived from the output
  /// name even when no header is written.
  /// </summary>
  public override Boolean SaveFile(String zFilespec, Datamap cDatamap, Material.Colorset cColorset, BackgroundWorker cBackgroundWorker)
  {
   if (String.IsNullOrEmpty(zFilespec))
   {
    return (false);
   }
   if (Datamap.IsNullOrEmpty(cDatamap))
   {
    return (false);
   }

   // Save header file if required.
   m_zHeaderFilespec = zFilespec.Change(FileFilter.FileTypeExtension(FileFilter.EFileType.HDR));

   if (m_nExportDoWriteHeader)
   {
    Double dResolution;
    if (m_nExportDoUseUnitsForResolution)
    {
     dResolution = GIS.Common.XResolution;
    }
    else
    {
     dResolution = m_dSpatialResolution;
    }

    // A failed header write stops the save before the data file is touched.
    if (!SaveHeaderFile(m_zHeaderFilespec, cDatamap.Width, cDatamap.Length, dResolution))
    {
     return (false);
    }
   }

   // Back up the output file
   if (!Filex.CreateFileBackup(zFilespec))
   {
    return (false);
   }

   FileStream cFileStream = null;

   // Write the output file.
   try
   {
    // FileMode.Create truncates any existing file, which is why the backup is made first.
    cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

    using (BinaryWriter cBinaryWriter = new BinaryWriter(cFileStream, Encoding.ASCII))
    {
     cFileStream = null; // The binary writer disposes the file stream.

     // Save the file
     cDatamap.SaveBinaryFile(cBinaryWriter, FileLayout.EByteOrder.Motorola, FileLayout.EDataType.Short, m_eExportFileScale, FileLayout.EOrientation.LeftRightTopBottom, cBackgroundWorker);
     // On cancellation the writer is closed before the partial file is deleted, so no truncated
     // grid is left under the output name.
     if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
     {
      cBinaryWriter.Close();
      File.Delete(zFilespec);
      return (false);
     }
     cBinaryWriter.Flush();
    }

    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemHGT_EventLog_SaveFileSuccessful, zFilespec));

    return (true);
   }
   catch (Exception ex)
   {
    ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
    return (false);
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
  /// Writes a plain-text header with each key padded by spaces, so the whitespace-delimited read in
  /// GetProperties can parse it. That method reads only Width, Height, Resolution and NoData back.
  /// The NoData value comes from GIS.Common.VoidValue, not from this object's void value.
  /// </summary>
  public Boolean SaveHeaderFile(String zFilespec, Int32 iWidth, Int32 iHeight, Double dResolution)
  {
   // Back up the output file
   if (!Filex.CreateFileBackup(zFilespec))
   {
    return (false);
   }

   FileStream cFileStream = null;

   // Write the output file.
   try
   {
    cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

    using (StreamWriter cStreamWriter = new StreamWriter(cFileStream, Encoding.ASCII))
    {
     cFileStream = null; // The StreamWriter disposes it.

     // The title line names the data file: the header's base name with the HGT extension.
     cStreamWriter.WriteLine("SRTM HGT file \"" + FileName.GetFileNameWithoutExtension(zFilespec) + FileFilter.FileTypeExtension(FileFilter.EFileType.HGT) + "\"");
     cStreamWriter.WriteLine("Width         " + Convert.ToString(iWidth));
     cStreamWriter.WriteLine("Height        " + Convert.ToString(iHeight));
     cStreamWriter.WriteLine("DataBits      16");
     cStreamWriter.WriteLine("DataType      SignedInt");
     cStreamWriter.WriteLine("ByteOrder     Motorola");
     cStreamWriter.WriteLine("SkipBytes     0");
     // InvariantCulture keeps the decimal separator as a point whatever the system locale, so the
     // number parses the same way when read back.
     cStreamWriter.WriteLine("Resolution    " + Convert.ToString(dResolution, CultureInfo.InvariantCulture));
     cStreamWriter.WriteLine("NoData        " + Convert.ToString(GIS.Common.VoidValue, CultureInfo.InvariantCulture));
     cStreamWriter.Flush();
    }

    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemHGT_EventLog_SaveHeaderFileSuccessful, zFilespec));

    return (true);
   }
   catch (Exception ex)
   {
    ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
    return (false);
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
