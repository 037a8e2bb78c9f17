using System;
using System.Drawing;
using System.Drawing.Imaging;

using BitMiracle.LibTiff.Classic;

namespace QUAMERA.HMES.LibTIF
{
  internal static partial class Image
  {
    /// <summary>
    /// GDAL stores its no-data value in private TIFF tag 42113 as an ASCII string. The tag is
    /// registered in TagExtender and written in WriteGeoTIFFTags.
    /// </summary>
    private const TiffTag TIFFTAG_GDAL_NODATA = (TiffTag)42113;

    #region Public Static Methods

    /// <summary>
    /// Reads the data of an image and populates the corresponding member of a Datamap class
    /// </summary>
    public static bool Read(string zFilespec, Datamap cDatamap, Datamap cDatamapAlpha, ColorComponents.EColorComponent eColorComponent,
                            System.ComponentModel.BackgroundWorker cBackgroundWorker)
    {
      if (string.IsNullOrEmpty(zFilespec))        // Previously tested for 'zFilespec.Empty == true', but that is not consistent with Path.GetDirectoryName() when argument is "".
      {
        return (false);
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      if (Datamap.IsNull(cDatamapAlpha))
      {
        return (false);
      }

      // Only the G16UA, RGBA32 and RGBA64 readers receive the alpha Datamap. Every other format
      // leaves it untouched.
      switch (m_eTifFormat)
      {
        case ETifFormat.F32:
             return (ReadF32(zFilespec, cDatamap, cBackgroundWorker));

        case ETifFormat.F64:
             return (ReadF64(zFilespec, cDatamap, cBackgroundWorker));

        case ETifFormat.G8:
             return (ReadG8(zFilespec, cDatamap, cBackgroundWorker));

        case ETifFormat.G16S:
             return (ReadG16S(zFilespec, cDatamap, cBackgroundWorker));

        case ETifFormat.G16U:
             return (ReadG16U(zFilespec, cDatamap, cBackgroundWorker));

        case ETifFormat.G16UA:
             return (ReadG16UA(zFilespec, cDatamap, cDatamapAlpha, cBackgroundWorker));

        case ETifFormat.G32S:
             return (ReadG32S(zFilespec, cDatamap, cBackgroundWorker));

        case ETifFormat.G32U:
             return (ReadG32U(zFilespec, cDatamap, cBackgroundWorker));

        case ETifFormat.G64S:
             return (ReadG64S(zFilespec, cDatamap, cBackgroundWorker));

        case ETifFormat.G64U:
             return (ReadG64U(zFilespec, cDatamap, cBackgroundWorker));

        case ETifFormat.RGB24:
             return (ReadRGB24(zFilespec, cDatamap, eColorComponent, cBackgroundWorker));

        case ETifFormat.RGBA32:
             return (ReadRGBA32(zFilespec, cDatamap, cDatamapAlpha, eColorComponent, cBackgroundWorker));

        case ETifFormat.RGB48:
             return (ReadRGB48(zFilespec, cDatamap, eColorComponent, cBackgroundWorker));

        case ETifFormat.RGBA64:
             return (ReadRGBA64(zFilespec, cDatamap, cDatamapAlpha, eColorComponent, cBackgroundWorker));

        default:
             ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodBase.GetCurrentMethod());
             return (false);
      }
    }

    /// <summary>
    /// Reads the data of an image and populates the specified image
    /// </summary>
    public static bool Read(string zFilespec, Imagemap.Image cImage, System.ComponentModel.BackgroundWorker cBackgroundWorker)
    {
      if (string.IsNullOrEmpty(zFilespec))        // Previously tested for 'zFilespec.Empty == true', but that is not consistent with Path.GetDirectoryName() when argument is "".
      {
        return (false);
      }

      if (Imagemap.Common.IsNullOrEmpty(cImage))
      {
        return (false);
      }

      switch (m_eTifFormat)
      {
        case ETifFormat.F32:
             return (false);

        case ETifFormat.F64:
             return (false);

        case ETifFormat.G8:
             return (ReadG8(zFilespec, cImage, cBackgroundWorker));

        case ETifFormat.G16S:
             return (ReadG16S(zFilespec, cImage, cBackgroundWorker));

        case ETifFormat.G16U:
             return (ReadG16U(zFilespec, cImage, cBackgroundWorker));

        // G16UA is read through the plain G16U reader here, so the alpha channel is not carried
        // into the Image.
        case ETifFormat.G16UA:
             return (ReadG16U(zFilespec, cImage, cBackgroundWorker));

        case ETifFormat.G32S:
             return (ReadG32S(zFilespec, cImage, cBackgroundWorker));

        case ETifFormat.G32U:
             return (ReadG32U(zFilespec, cImage, cBackgroundWorker));

        case ETifFormat.G64S:
             return (ReadG64S(zFilespec, cImage, cBackgroundWorker));

        case ETifFormat.G64U:
             return (ReadG64U(zFilespec, cImage, cBackgroundWorker));
             
        case ETifFormat.RGB24:
             return (ReadRGB24(zFilespec, cImage, cBackgroundWorker));
             
        case ETifFormat.RGBA32:
             return (ReadRGBA32(zFilespec, cImage, cBackgroundWorker));

        case ETifFormat.RGB48:
             return (ReadRGB48(zFilespec, cImage, cBackgroundWorker));
             
        case ETifFormat.RGBA64:
             return (ReadRGBA64(zFilespec, cImage, cBackgroundWorker));

        default:
             ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodBase.GetCurrentMethod());
             return (false);
      }
    }

    /// <summary>
    /// Writes the contents of the specified Datamap into the specified TIF file. Existing contents of the file are overwritten, if necessary.
    /// </summary>
    /// <param name="zFilespec">The complete path of the file</param>
    /// <returns>True if successful, false if not</returns>
    public static bool Write(string zFilespec, Datamap cDatamap, ETifFormat eTifFormat, ETifCompression eTifCompression, ColorComponents.EColorComponent eColorComponent,
                             System.ComponentModel.BackgroundWorker cBackgroundWorker)
    {
      if (string.IsNullOrEmpty(zFilespec))        // Previously tested for 'zFilespec.Empty == true', but that is not consistent with Path.GetDirectoryName() when argument is "".
      {
        return (false);
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      // Out-of-range enum values are clamped before the switch. Anything negative becomes Unknown,
      // which falls to the default branch and reports an unsupported format. Anything above 14 is
      // written as RGBA64.
      if ((int)eTifFormat < 0)
      {
        eTifFormat = ETifFormat.Unknown;
      }

      if ((int)eTifFormat > 14)
      {
        eTifFormat = ETifFormat.RGBA64;
      }

      // The backup is taken before the format is dispatched, so a backup exists even when the
      // chosen format turns out to be unsupported and nothing is written.
      Filex.CreateFileBackup(zFilespec);

      switch (eTifFormat)
      {
        case ETifFormat.F32:
             // Datamap writes always use the Normal file scale. Callers wanting another scaling
             // must call the format writer directly.
             return (WriteF32(zFilespec, cDatamap, eTifCompression, FileScale.Common.EFileScale.Normal, cBackgroundWorker));

        case ETifFormat.F64:
             return (WriteF64(zFilespec, cDatamap, eTifCompression, FileScale.Common.EFileScale.Normal, cBackgroundWorker));

        case ETifFormat.G8:
             return (WriteG8(zFilespec, cDatamap, eTifCompression, FileScale.Common.EFileScale.Normal, cBackgroundWorker));

        case ETifFormat.G16S:
             return (WriteG16S(zFilespec, cDatamap, eTifCompression, FileScale.Common.EFileScale.Normal, cBackgroundWorker));

        case ETifFormat.G16U:
             return (WriteG16U(zFilespec, cDatamap, eTifCompression, FileScale.Common.EFileScale.Normal, cBackgroundWorker));

        case ETifFormat.G32S:
             return (WriteG32S(zFilespec, cDatamap, eTifCompression, FileScale.Common.EFileScale.Normal, cBackgroundWorker));

        case ETifFormat.G32U:
             return (WriteG32U(zFilespec, cDatamap, eTifCompression, FileScale.Common.EFileScale.Normal, cBackgroundWorker));

        case ETifFormat.G64S:
             return (WriteG64S(zFilespec, cDatamap, eTifCompression, FileScale.Common.EFileScale.Normal, cBackgroundWorker));

        case ETifFormat.G64U:
             return (WriteG64U(zFilespec, cDatamap, eTifCompression, FileScale.Common.EFileScale.Normal, cBackgroundWorker));

        case ETifFormat.RGB24:
             return (WriteRGB24(zFilespec, cDatamap, eColorComponent, eTifCompression, cBackgroundWorker));

        case ETifFormat.RGBA32:
             return (WriteRGBA32(zFilespec, cDatamap, eColorComponent, eTifCompression, cBackgroundWorker));

        case ETifFormat.RGB48:
             return (WriteRGB48(zFilespec, cDatamap, eColorComponent, eTifCompression, cBackgroundWorker));

        case ETifFormat.RGBA64:
             return (WriteRGBA64(zFilespec, cDatamap, eColorComponent, eTifCompression, cBackgroundWorker));

        default:
             ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodBase.GetCurrentMethod());
             return (false);
      }
    }

    /// <summary>
    /// Writes the contents of the specified image into the specified TIF file. Existing contents of the file are overwritten, if necessary.
    /// </summary>
    /// <param name="zFilespec">The complete path of the file</param>
    /// <returns>True if successful, false if not</returns>
    public static bool Write(string zFilespec, Imagemap.Image cImage, ETifFormat eTifFormat, ETifCompression eTifCompression, System.ComponentModel.BackgroundWorker cBackgroundWorker)
    {
      if (string.IsNullOrEmpty(zFilespec))        // Previously tested for 'zFilespec.Empty == true', but that is not consistent with Path.GetDirectoryName() when argument is "".
      {
        return (false);
      }

      if (Imagemap.Common.IsNullOrEmpty(cImage))
      {
        return (false);
      }

      // Same clamping as the Datamap writer: negative becomes Unknown, above 14 becomes RGBA64.
      if ((int)eTifFormat < 0)
      {
        eTifFormat = ETifFormat.Unknown;
      }
      if ((int)eTifFormat > 14)
      {
        eTifFormat = ETifFormat.RGBA64;
      }

      // The backup is made even for formats that return false below without writing.
      Filex.CreateFileBackup(zFilespec);

      switch (eTifFormat)
      {
        // F32, F64 and the signed gray formats have no Image writer and return false without
        // setting an error.
        case ETifFormat.F32:
             return (false);

        case ETifFormat.F64:
             return (false);

        case ETifFormat.G8:
             return (WriteG8(zFilespec, cImage, eTifCompression, cBackgroundWorker));

        case ETifFormat.G16S:
             return (false);

        case ETifFormat.G16U:
             return (WriteG16U(zFilespec, cImage, eTifCompression, cBackgroundWorker));

        case ETifFormat.G32S:
             return (false);

        case ETifFormat.G32U:
             return (WriteG32U(zFilespec, cImage, eTifCompression, cBackgroundWorker));

        case ETifFormat.G64S:
             return (false);

        case ETifFormat.G64U:
             return (WriteG64U(zFilespec, cImage, eTifCompression, cBackgroundWorker));

        case ETifFormat.RGB24:
             return (WriteRGB24(zFilespec, cImage, eTifCompression, cBackgroundWorker));

        case ETifFormat.RGBA32:
             return (WriteRGBA32(zFilespec, cImage, eTifCompression, cBackgroundWorker));

        case ETifFormat.RGB48:
             return (WriteRGB48(zFilespec, cImage, eTifCompression, cBackgroundWorker));

        case ETifFormat.RGBA64:
             return (WriteRGBA64(zFilespec, cImage, eTifCompression, cBackgroundWorker));

        default:
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodBase.GetCurrentMethod());
                return (false);
      }
    }

    #endregion Public Static Methods

    #region Internal Static Methods

    /// <summary>
    /// Callback function called by libtiff classic library, allows it to read and write custom TIFF
    /// tags that are otherwise ignored.
    /// </summary>
    public static void TagExtender(Tiff tif)
    {
      if (m_baGeoKeyDirectory == null)
      {
        m_baGeoKeyDirectory = new byte[2];
      }
      if (m_baGeoDoubleParams == null)
      {
        m_baGeoDoubleParams = new byte[8];
      }
      if (m_zGeoASCIIParam == null)
      {
        m_zGeoASCIIParam = "";
      }

      // Pixel scale has exactly 3 doubles, the tie point 6 (one raster I,J,K plus one model
      // X,Y,Z), and the transformation a 4x4 matrix of 16. GeoKeyDirectory is counted in 16-bit
      // shorts, so its byte length is halved. GeoDoubleParams is counted in doubles, so its byte
      // length is divided by 8. The GDAL no-data tag uses -1 for a variable count because its
      // string length is not known in advance.
      TiffFieldInfo[] cTagExtend = new TiffFieldInfo[]
                                   {
                                     new TiffFieldInfo(TiffTag.GEOTIFF_MODELPIXELSCALETAG, 3,                            3,                              TiffType.DOUBLE, 65, false, true, "MODELPIXELSCALETAG"),
                                     new TiffFieldInfo(TiffTag.GEOTIFF_MODELTIEPOINTTAG,   6,                            6,                              TiffType.DOUBLE, 65, false, true, "MODELTILEPOINTTAG"),
                                     new TiffFieldInfo(TiffTag.GEOTIFF_MODELTRANSFORMATIONTAG, 16,                       16,                             TiffType.DOUBLE, 65, false, true, "MODELTRANSFORMATIONTAG"),
                                     new TiffFieldInfo(TiffTag.GEOTIFF_GEOKEYDIRECTORYTAG, (short)(m_baGeoKeyDirectory.Length / 2), (short)(m_baGeoKeyDirectory.Length / 2),    TiffType.SHORT,  65, false, true, "GEOKEYDIRECTORYTAG"),
                                     new TiffFieldInfo(TiffTag.GEOTIFF_GEODOUBLEPARAMSTAG, (short)(m_baGeoDoubleParams.Length / 8), (short)(m_baGeoDoubleParams.Length / 8),  TiffType.DOUBLE, 65, false, true, "GEODOUBLEPARAMSTAG"),
                                     new TiffFieldInfo(TiffTag.GEOTIFF_GEOASCIIPARAMSTAG, (short)(m_zGeoASCIIParam.Length),     (short)(m_zGeoASCIIParam.Length),      TiffType.ASCII,  65, false, true, "GEOASCIIPARAMSTAG"),
                                     new TiffFieldInfo(TIFFTAG_GDAL_NODATA,               (-1),                          (-1),                            TiffType.ASCII,  65, false, true, ""+(int)TIFFTAG_GDAL_NODATA)
                                   };

      // Merging registers the tags on this Tiff instance, so they are read and written instead of
      // being ignored.
      tif.MergeFieldInfo(cTagExtend, cTagExtend.Length);

      // Any extender that was installed before this one is still called, so tags registered
      // elsewhere keep working.
      if (m_parentExtender != null) 
      {
        m_parentExtender(tif);
      }
    }

    /// <summary>
    /// Writes the GeoTIFF tags.
    /// </summary>
    private static void WriteGeoTIFFTags(Tiff output)
    { 
      if (m_nHaveTagGEOTIFF_MODELPIXELSCALETAG)
      {
        double [] dCopy = new double[] { m_dPixelScaleX, m_dPixelScaleY, m_dPixelScaleZ };

        output.SetField(TiffTag.GEOTIFF_MODELPIXELSCALETAG, 3, dCopy);
      }
      else
      {
        // Default scale of one model unit per pixel on all three axes.
        double[] dCopy = new double[] { 1, 1, 1 };

        output.SetField(TiffTag.GEOTIFF_MODELPIXELSCALETAG, 3, dCopy);
      }
                    
      if (m_nHaveTagGEOTIFF_MODELTIEPOINTTAG)
      {
        double [] dCopy = new double[] { m_dTiePoint0RasterI, m_dTiePoint1RasterJ, m_dTiePoint2RasterK, 
                                         m_dTiePoint3VectorX, m_dTiePoint4VectorY, m_dTiePoint5VectorZ };

        output.SetField(TiffTag.GEOTIFF_MODELTIEPOINTTAG, 6, dCopy);
      }
      else
      {
        // Default tie point is all zeros, which maps raster origin 0,0,0 to model origin 0,0,0.
        double[] dCopy = new double[6];

        output.SetField(TiffTag.GEOTIFF_MODELTIEPOINTTAG, 6, dCopy);
      }
      
      if (m_nHaveTagGEOTIFF_MODELTRANSFORMATIONTAG)
      {
        // The matrix is held as raw bytes, so the count is bytes / 8 doubles. A full 4x4 matrix is
        // 128 bytes, giving 16.
        output.SetField(TiffTag.GEOTIFF_MODELTRANSFORMATIONTAG, m_baModelTransformation.Length / 8, m_baModelTransformation);
      }

      if (m_nHaveTagGEOTIFF_GEOKEYDIRECTORYTAG)
      {
        // The key directory is held as raw bytes, so the count is bytes / 2 shorts. For example,
        // 32 bytes gives 16 shorts, which is four keys of four shorts each.
        output.SetField(TiffTag.GEOTIFF_GEOKEYDIRECTORYTAG, m_baGeoKeyDirectory.Length / 2, m_baGeoKeyDirectory);
      }

      if (m_nHaveTagGEOTIFF_GEODOUBLEPARAMSTAG)
      {
        output.SetField(TiffTag.GEOTIFF_GEODOUBLEPARAMSTAG, m_baGeoDoubleParams.Length / 8, m_baGeoDoubleParams);
      }

      if (m_nHaveTagGEOTIFF_GEOASCIIPARAMSTAG)
      {
        output.SetField(TiffTag.GEOTIFF_GEOASCIIPARAMSTAG, m_zGeoASCIIParam.Length, m_zGeoASCIIParam);
      }
      else
      {
        output.SetField(TiffTag.GEOTIFF_GEOASCIIPARAMSTAG, "TerreSculptor".Length, "TerreSculptor");
      }

      if (m_nHaveTagNODATA)
      {
        string zNODATA;

        // Void values below -32768 are written in exponential form with 9 fractional digits, so
        // very large negative values such as float.MinValue keep their precision in the string.
        // Values at or above -32768 use the default formatting, for example "-32768".
        if (m_fVoidValue < -32768f)
        {
          zNODATA = m_fVoidValue.ToString("e9", System.Globalization.CultureInfo.InvariantCulture);
        }
        else
        {
          zNODATA = m_fVoidValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

          // The count is the string length, matching the variable-length ASCII registration in
          // TagExtender.
          output.SetField(TIFFTAG_GDAL_NODATA, zNODATA.Length, zNODATA);
      }
    }

    #endregion Internal Static Methods

    #region Format Read Methods

    /// <summary>
    /// Reads 32-bit float samples into cDatamap. Every value also goes to FileScale.ScaleValues so
    /// the value range is known after reading. The Datamap must already match the header size; only
    /// the first m_iImageLength rows and m_iImageWidth columns are written.
    /// </summary>
    public static bool ReadF32(string zFilespec, Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
    {
      int i, j, k, tmx, tmy, tmyh, tx, ty;

      byte[] p_baBuffer = null;                                   // The direct counterpart to the _tdata_t of libtiff C library

      float[] p_fData = new float[1];

      if (string.IsNullOrEmpty(zFilespec))        // Previously tested for 'zFilespec.Empty == true', but that is not consistent with Path.GetDirectoryName() when argument is "".
      {
        return (false);
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      Tiff.SetErrorHandler(new MyErrorHandler());

      // Progress is scaled to the image height because the row index i is what gets reported, both
      // per scanline and per tile row.
      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.Float32);
      FileScale.ScaleValues.Reset();                                  // Scale values are only used within FileScale project. Used in FindScaleValuesX() and its kin.

      using (Tiff tif = Tiff.Open(zFilespec, "r"))
      {
        if (tif == null)                                       // Could happen if file is opened by something else first and held open.
        {
          return (false);
        }

        if (m_nIsTiled == false)                                       // Scanline (i.e. non-tiled) image
        {                                                             // All bits in a scanline, including _any_ unused bits, are still there
          int iScanlineSize = (m_iImageWidth * sizeof(float));        // in the scanline. In other words, the buffer must be at least 4 times width.

          // The buffer is sized for exactly width * 4 bytes. If libtiff reports a different
          // scanline size, the layout is not packed 32-bit samples (for example padding or extra
          // samples), and reading stops rather than misaligning every value. For example, width
          // 1000 needs 4000 bytes.
          if (iScanlineSize != m_iScanlineSize)
          {
            return (false);
          }

          try
          {
            p_baBuffer = new byte[iScanlineSize];
          }
          catch                                                       // Normally OutOfMemoryException
          {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
            return (false);
          }
                  
          for (i = 0; i < m_iImageLength; i++)                        // The outer loop, run length is the image height.
          {
            if (tif.ReadScanline(p_baBuffer, i) == false)
            {
              return (false);
            }
            else
            {
              ty = 0;                                                 // ty is the byte index inside the scanline buffer.

              for (j = 0; j < m_iImageWidth; j++)                     // The inner loop, run length is typically the image width.
              {
                // Copies 4 raw bytes into a float without conversion, so the bytes are taken in
                // the machine's byte order. On x86 and x64 that is little-endian.
                Buffer.BlockCopy(p_baBuffer, ty, p_fData, 0, sizeof(float)); 

                FileScale.ScaleValues.SetNewValue(p_fData[0]);
                cDatamap.Array[i][j] = p_fData[0];

                ty += sizeof(float);
              }

              BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            }
          }
        }
        else                                                  // Tiled image
        {
          try
          {
            // One tile buffer is reused for every tile, so its size must cover the largest tile
            // libtiff returns.
            p_baBuffer = new byte[tif.TileSize()];               // Corresponds to _TIFFMalloc() of libtiff C library
          }
          catch                                               // Normally OutOfMemoryException
          {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
            return (false);
          }
                        
          tmy = 0;                                            // tmy is denotion of tile row number (first index)
          i = 0;                                              // i is the row index within the Datamap (first index)

          while (i < m_iImageLength)                         // This needs to march only <iImageLength> lines in the Datamap. Caller guarantees that the grid size is the same.
          {
            tmx = 0;                                          // tmx is denotion of tile column number (second index)   
            j = 0;                                            // j is the column index within the Datamap (first index)

            // Tiles are walked left to right by stepping j in whole tile widths. ReadTile takes
            // the pixel coordinate (j, i) and returns the tile containing it.
            while (j < m_iImageWidth)                         // This needs to march only <iImageWidth> points in the Datamap. Caller guarantees that the grid size is the same.
            {
              if (tif.ReadTile(p_baBuffer, 0, j, i, 0, 0) < 0)
              {
                return (false);
              }

              // k advances for every pixel of the tile, including those outside the image. This
              // keeps the byte offset aligned with the tile's row-major layout.
              k = 0;                                          // k is the byte index inside the tile buffer.

              for (ty = 0; ty < m_iTileLength; ty++)          // The outer loop, run length is the tile height.
              {
                for (tx = 0; tx < m_iTileWidth; tx++)         // The inner loop, run length is the tile width.
                {
                  Buffer.BlockCopy(p_baBuffer, k, p_fData, 0, sizeof(float));

                  tmyh = tmy + ty;                                  // Offset to image row

                  // Edge tiles extend past the image, and their padding is dropped here. For
                  // example, width 1000 with tile width 256 reads 4 tile columns, and the last one
                  // covers columns 768 to 1023, so its final 24 columns are skipped.
                  if ((tmyh >= 0) && (tmyh < m_iImageLength))
                  {
                    int tmxw = tmx + tx;                           // Offset to image column

                    if ((tmxw >= 0) && (tmxw < m_iImageWidth))
                    {
                      FileScale.ScaleValues.SetNewValue(p_fData[0]);
                      cDatamap.Array[tmyh][tmxw] = p_fData[0];
                    }
                  }

                  k += sizeof(float);
                }
              }
              tmx += m_iTileWidth;
              j += m_iTileWidth;
            }

            tmy += m_iTileLength;
            // Progress is reported once per tile row, so it advances in steps of m_iTileLength.
            BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            i += m_iTileLength;
          }
        }
      }

      // Properties are recalculated only after every value is in place. An early return leaves the
      // Datamap partly filled and not recalculated.
      cDatamap.CalculateProperties();

      return (true);
    }

    /// <summary>
    /// Same layout as ReadF32 but with 64-bit samples. FileScale sees the full double value, while
    /// the Datamap stores it narrowed to float, so precision beyond float is lost in the grid.
    /// </summary>
    public static bool ReadF64(string zFilespec, Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
    {
      int i, j, k, tmx, tmy, tmyh, tx, ty;

      byte[] p_baBuffer = null;                                   // The direct counterpart to the _tdata_t of libtiff C library

      double[] dData = new double[1];

      if (string.IsNullOrEmpty(zFilespec))        // Previously tested for 'zFilespec.Empty == true', but that is not consistent with Path.GetDirectoryName() when argument is "".
      {
        return (false);
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      Tiff.SetErrorHandler(new MyErrorHandler());

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.Float32);
      FileScale.ScaleValues.Reset();                                  // Scale values are only used within FileScale project. Used in FindScaleValuesX() and its kin.

      using (Tiff tif = Tiff.Open(zFilespec, "r"))
      {
        if (tif == null)                                       // Could happen if file is opened by something else first and held open.
        {
          return (false);
        }

        if (m_nIsTiled == false)                                       // Scanline (i.e. non-tiled) image
        {                                                             // All bits in a scanline, including _any_ unused bits, are still there
          // Each double takes 8 bytes. For example, width 1000 needs an 8000-byte scanline, or the
          // read is refused.
          int iScanlineSize = (m_iImageWidth * sizeof(double));       // in the scanline. In other words, the buffer must be at least 8 times width.

          if (iScanlineSize != m_iScanlineSize)
          {
            return (false);
          }
                  
          try
          {
            p_baBuffer = new byte[iScanlineSize];
          }
          catch                                                       // Normally OutOfMemoryException
          {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
            return (false);
          }
                  
          for (i = 0; i < m_iImageLength; i++)                        // The outer loop, run length is the image height.
          {
            if (tif.ReadScanline(p_baBuffer, i) == false)
            {
              return (false);
            }
            else
            {
              ty = 0;                                                 // ty is the byte index inside the scanline buffer.

              for (j = 0; j < m_iImageWidth; j++)                     // The inner loop, run length is typically the image width.
              {
                Buffer.BlockCopy(p_baBuffer, ty, dData, 0, sizeof(double)); 

                FileScale.ScaleValues.SetNewValue(dData[0]);
                // Narrowing to float rounds to about 7 significant digits, and values beyond
                // float's range become infinity.
                cDatamap.Array[i][j] = (float)dData[0];

                ty += sizeof(double);
              }
              BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            }
          }
        }
        else                                                  // Tiled image
        {
          try
          {
            p_baBuffer = new byte[tif.TileSize()];               // Corresponds to _TIFFMalloc() of libtiff C library
          }
          catch                                                 // Normally OutOfMemoryException
          {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
            return (false);
          }
                        
          tmy = 0;                                              // tmy is denotion of tile row number (first index)
          i = 0;                                                // i is the row index within the Datamap (first index)

          while (i < m_iImageLength)                           // This needs to march only <iImageLength> lines in the Datamap. Caller guarantees that the grid size is the same.
          {
            tmx = 0;                                            // tmx is denotion of tile column number (second index)   
            j = 0;                                              // j is the column index within the Datamap (first index)

            while (j < m_iImageWidth)                           // This needs to march only <iImageWidth> points in the Datamap. Caller guarantees that the grid size is the same.
            {
              if (tif.ReadTile(p_baBuffer, 0, j, i, 0, 0) < 0)
              {
                return (false);
              }

              k = 0;                                            // k is the byte index inside the tile buffer.

              for (ty = 0; ty < m_iTileLength; ty++)            // The outer loop, run length is the tile height.
              {
                for (tx = 0; tx < m_iTileWidth; tx++)           // The inner loop, run length is the tile width.
                {
                  Buffer.BlockCopy(p_baBuffer, k, dData, 0, sizeof(double));

                  tmyh = tmy + ty;                  // Offset to image row

                  if ((tmyh >= 0) && (tmyh < m_iImageLength))
                  {
                    int tmxw = tmx + tx;                           // Offset to image column

                    if ((tmxw >= 0) && (tmxw < m_iImageWidth))
                    {
                      FileScale.ScaleValues.SetNewValue(dData[0]);
                      cDatamap.Array[tmyh][tmxw] = (float)dData[0];
                    }
                  }

                  k += sizeof(double);
                }
              }
              tmx += m_iTileWidth;
              j += m_iTileWidth;
            }

            tmy += m_iTileLength;
            BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            i += m_iTileLength;
          }
        }
      }

      cDatamap.CalculateProperties();
      return (true);
    }

    /// <summary>
    /// Reads signed 16-bit samples stored low byte first, decoding two's complement by hand into an
    /// int.
    /// </summary>
    public static bool ReadG16S(string zFilespec, Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
    {
      int i, j, k, tmx, tmy, tmyh, tx, ty;

      if (string.IsNullOrEmpty(zFilespec))       // Previously tested for 'zFilespec.Empty == true', but that is not consistent with Path.GetDirectoryName() when argument is "".
      {
        return (false);
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      Tiff.SetErrorHandler(new MyErrorHandler());

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.Gray16);
      FileScale.ScaleValues.Reset();                                  // Scale values are only used within FileScale project. Used in FindScaleValuesX() and its kin.

      using (Tiff tif = Tiff.Open(zFilespec, "r"))
      {
        if (tif == null)                                       // Could happen if file is opened by something else first and held open.
        {
          return (false);
        }

        if (m_nIsTiled == false)                                       // Scanline (i.e. non-tiled) image
        {                                                             // All bits in a scanline, including _any_ unused bits, are still there
          byte[] p_baBuffer = null;                                   // The direct counterpart to the _tdata_t of libtiff C library

          // Each sample takes 2 bytes, so width 1000 needs 2000 bytes. Any other reported size
          // means a layout this loop cannot walk.
          int iScanlineSize = (m_iImageWidth * sizeof(UInt16));       // in the scanline. In other words, the buffer must be at least 2 times width.

          if (iScanlineSize != m_iScanlineSize)
          {
            return (false);
          }
                  
          try
          {
            p_baBuffer = new byte[iScanlineSize];
          }
          catch                                                       // Normally OutOfMemoryException
          {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
            return (false);
          }
                  
          int iValue;

          for (i = 0; i < m_iImageLength; i++)                        // The outer loop, run length is the image height.
          {
            if (tif.ReadScanline(p_baBuffer, i) == false)
            {
              return (false);
            }
            else
            {
              ty = 0;                                                   // ty is the byte index inside the scanline buffer.

              for (j = 0; j < m_iImageWidth; j++)                       // The inner loop, run length is typically the image width.
              {
                // The low byte comes first, then the high byte.
                int c0 = p_baBuffer[ty++];
                int c1 = p_baBuffer[ty++];

                // A high byte of 0 to 127 means the sign bit is clear, and the value is simply
                // high * 256 + low, for example bytes 0x34, 0x12 give 4660.
                if (c1 <= 127)                                          // Value is A) unsigned, or B) signed and positive.
                {
                  iValue = (c1 << 8) + c0;
                }
                else                                                    // Value is signed and negative.
                {
                  // With the sign bit set, the lower 15 bits are taken and 32768 is subtracted.
                  // For example, bytes 0xFF, 0xFF give 32767 - 32768 = -1, and bytes 0x00, 0x80
                  // give 0 - 32768 = -32768. The result range is -32768 to 32767.
                  c1 &= 0x7F;                                           // Remove sign bit
                  iValue = (c1 << 8) + c0;
                  iValue -= 0x008000;
                }

                FileScale.ScaleValues.SetNewValue(iValue);
                cDatamap.Array[i][j] = iValue;
              }

              BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            }
          }
        }
        else                                                  // Tiled image
        {
          byte[] p_baBuffer = null;   // The direct counterpart to the _tdata_t of libtiff C library

          try
          {
            p_baBuffer = new byte[tif.TileSize()];               // Corresponds to _TIFFMalloc() of libtiff C library
          }
          catch                                               // Normally OutOfMemoryException
          {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
            return (false);
          }
                  
          int iValue;

          tmy = 0;                                              // tmy is denotion of tile row number (first index)
          i = 0;                                                // i is the row index within the Datamap (first index)

          while (i < m_iImageLength)                           // This needs to march only <iImageLength> lines in the Datamap. Caller guarantees that the grid size is the same.
          {
            tmx = 0;                                            // tmx is denotion of tile column number (second index)   
            j = 0;                                              // j is the column index within the Datamap (first index)

            while (j < m_iImageWidth)                           // This needs to march only <iImageWidth> points in the Datamap. Caller guarantees that the grid size is the same.
            {
              if (tif.ReadTile(p_baBuffer, 0, j, i, 0, 0) < 0)
              {
                return (false);
              }

              k = 0;                                          // k is the byte index inside the tile buffer.

              for (ty = 0; ty < m_iTileLength; ty++)          // The outer loop, run length is the tile height.
              {
                for (tx = 0; tx < m_iTileWidth; tx++)         // The inner loop, run length is the tile width.
                {
                  // Same little-endian two's complement decoding as the scanline branch. k
                  // advances 2 bytes per pixel whether or not the pixel lies inside the image.
                  int c0 = p_baBuffer[k++];
                  int c1 = p_baBuffer[k++];

                  if (c1 <= 127)                                          // Value is A) unsigned, or B) signed and positive.
                  {
                    iValue = (c1 << 8) + c0;
                  }
                  else                                                    // Value is signed and negative.
                  {
                    c1 &= 0x7F;                                           // Remove sign bit
                    iValue = (c1 << 8) + c0;
                    iValue -= 0x008000;
                  }

                  tmyh = tmy + ty;                  // Offset to image row

                  if ((tmyh >= 0) && (tmyh < m_iImageLength))
                  {
                    int tmxw = tmx + tx;                           // Offset to image column

                    if ((tmxw >= 0) && (tmxw < m_iImageWidth))
                    {
                      FileScale.ScaleValues.SetNewValue(iValue);
                      cDatamap.Array[tmyh][tmxw] = iValue;
                    }
                  }

                  iValue = 0;
                }
              }
              tmx += m_iTileWidth;
              j += m_iTileWidth;
            }

            tmy += m_iTileLength;
            BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            i += m_iTileLength;
          }
        }
      }

      cDatamap.CalculateProperties();

      return (true);
    }

    /// <summary>
    /// Renders signed 16-bit samples as opaque gray pixels in cImage. FileScale is not updated
    /// here.
    /// </summary>
    public static bool ReadG16S(string zFilespec, Imagemap.Image cImage, System.ComponentModel.BackgroundWorker cBackgroundWorker)
    {
      int i, j, k, tmx, tmy, tmyh, tx, ty;

      if (string.IsNullOrEmpty(zFilespec))        // Previously tested for 'zFilespec.Empty == true', but that is not consistent with Path.GetDirectoryName() when argument is "".
      {
        return (false);
      }

      if (Imagemap.Common.IsNullOrEmpty(cImage))
      {
        return (false);
      }

      Tiff.SetErrorHandler(new MyErrorHandler());

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.Gray16);

      using (Tiff tif = Tiff.Open(zFilespec, "r"))
      {
        if (tif == null)                                       // Could happen if file is opened by something else first and held open.
        {
            return (false);
        }

        if (m_nIsTiled == false)                                       // Scanline (i.e. non-tiled) image
        {                                                             // All bits in a scanline, including _any_ unused bits, are still there
          byte[] p_baBuffer = null;                                   // The direct counterpart to the _tdata_t of libtiff C library

          int iScanlineSize = (m_iImageWidth * sizeof(UInt16));       // in the scanline. In other words, the buffer must be at least 2 times width.
          
          if (iScanlineSize != m_iScanlineSize)
          {
            return (false);
          }
                  
          try
          {
            p_baBuffer = new byte[iScanlineSize];
          }
          catch                                                       // Normally OutOfMemoryException
          {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
            return (false);
          }
                  
          int iValue;

          for (i = 0; i < m_iImageLength; i++)                        // The outer loop, run length is the image height.
          {
            if (tif.ReadScanline(p_baBuffer, i) == false)
            {
              return (false);
            }
            else
            {
              ty = 0;                                                   // ty is the byte index inside the scanline buffer.

              for (j = 0; j < m_iImageWidth; j++)                       // The inner loop, run length is typically the image width.
              {
                int c0 = p_baBuffer[ty++];
                int c1 = p_baBuffer[ty++];

                if (c1 <= 127)                                          // Value is A) unsigned, or B) signed and positive.
                {
                  iValue = (c1 << 8) + c0;
                }
                else                                                    // Value is signed and negative.
                {
                  c1 &= 0x7F;                                           // Remove sign bit
                  iValue = (c1 << 8) + c0;
                }

                // Dividing by 256 maps 0 to 32767 onto 0 to 127. For example, 32767 / 256 = 127,
                // so the gray level never exceeds 127 and the byte cast cannot overflow.
                iValue /= 256;
                // Alpha is fixed at 255. SetARGB takes the column first, then the row.
                cImage.SetARGB(j, i, 255, (byte)iValue, (byte)iValue, (byte)iValue);
              }

              BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
            }
          }
        }
        else                                                  // Tiled image
        {
        byte[] p_baBuffer = null;     // The direct counterpart to the _tdata_t of libtiff C library

        try
        {
          p_baBuffer = new byte[tif.TileSize()];                 // Corresponds to _TIFFMalloc() of libtiff C library
        }
        catch                                               // Normally OutOfMemoryException
        {
          ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
          return (false);
        }
                        
        int iValue;

        tmy = 0;                                            // tmy is denotion of tile row number (first index)
        i = 0;                                              // i is the row index within the Datamap (first index)

        while (i < m_iImageLength)                         // This needs to march only <iImageLength> lines in the Datamap. Caller guarantees that the grid size is the same.
        {
          tmx = 0;                                          // tmx is denotion of tile column number (second index)   
          j = 0;                                            // j is the column index within the Datamap (first index)

          while (j < m_iImageWidth)                         // This needs to march only <iImageWidth> points in the Datamap. Caller guarantees that the grid size is the same.
          {
            if (tif.ReadTile(p_baBuffer, 0, j, i, 0, 0) < 0)
            {
              return (false);
            }

            k = 0;                                        // k is the byte index inside the tile buffer.

            for (ty = 0; ty < m_iTileLength; ty++)        // The outer loop, run length is the tile height.
            {
              for (tx = 0; tx < m_iTileWidth; tx++)       // The inner loop, run length is the tile width.
              {
                int c0 = p_baBuffer[k++];
                int c1 = p_baBuffer[k++];

                if (c1 <= 127)                                   // Value is A) unsigned, or B) signed and positive.
                {
                  iValue = (c1 << 8) + c0;
                }
                else                                            // Value is signed and negative.
                {
                  // Same masking as the scanline branch: 0 to 32767 with no negative offset.
                  c1 &= 0x7F;                                     // Remove sign bit
                  iValue = (c1 << 8) + c0;
                }

                tmyh = tmy + ty;                  // Offset to image row

                if ((tmyh >= 0) && (tmyh < m_iImageLength))
                {
                  int tmxw = tmx + tx;                           // Offset to image column

                  if ((tmxw >= 0) && (tmxw < m_iImageWidth))
                  {
                    // The same 0 to 127 gray mapping is applied only to pixels inside the image.
                    // Padding pixels in edge tiles are decoded but never drawn.
                    iValue /= 256;
                    cImage.SetARGB(tmxw, tmyh, 255, (byte)iValue, (byte)iValue, (byte)iValue);
                  }
                }

                iValue = 0;
              }
            }
            tmx += m_iTileWidth;
            j += m_iTileWidth;
          }

          tmy += m_iTileLength;

            BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);

          i += m_iTileLength;
        }
      }
        }
      // Nothing is recalculated on the Image after reading. Success only means every scanline or
      // tile was read.
      return (true);
    }

    #endregion Format Read Methods
  }
}
