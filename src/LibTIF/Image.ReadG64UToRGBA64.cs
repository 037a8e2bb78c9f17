/*
 * Reads pixel data from TIFF files through BitMiracle LibTiff.Net. There is one overloaded pair
 * per layout: 64-bit gray, 8-bit gray, RGB 24/48 and RGBA 32/64. The Datamap overloads turn each
 * pixel into one float, either the gray value or a colour component chosen by eColorComponent.
 * They feed that value to FileScale.ScaleValues after resetting it, and finish with
 * CalculateProperties. The Imagemap.Image overloads write 8-bit ARGB pixels instead. The methods
 * only read the class-level fields m_iImageWidth, m_iImageLength, m_iScanlineSize and, where used,
 * m_nIsTiled, m_iTileWidth, m_iTileLength and m_eTifReadMethod, so these must already describe the
 * file before any call.
 */
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.LibTIF
{
  #region Image class

  internal static partial class Image
  {
    #region ReadG64U method

    /// <summary>
    /// Builds each pixel from eight bytes, the first least significant, and stores it as a float in
    /// cDatamap.Array[row][column], with no division applied whatever m_eTifReadMethod holds.
    /// Returns true only after every row was read and CalculateProperties ran. A failed scanline
    /// read returns false with earlier rows already written and without CalculateProperties.
    /// </summary>
    public static bool ReadG64U(string zFilespec,
                                Datamap cDatamap,
                                BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      // An empty path or an empty target rejects the call before the error handler, FileInfo,
      // progress interval or scale statistics are touched.
      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      #endregion

      // Tiff.SetErrorHandler is static in LibTiff.Net, so this replaces the library-wide handler
      // before the file is opened; messages raised during this read go to MyErrorHandler.
      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int i;
      int j;
      int k;
      byte[] nBytelineBuffer;
      // Eight bytes per pixel. This must equal m_iScanlineSize, otherwise the rows do not have the
      // layout this loop decodes and the call returns false. Example: width 1000 needs a scanline
      // of exactly 8000 bytes.
      int nByteBufferLength = m_iImageWidth * 8;

      if (nByteBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        // One buffer is reused for every row. An allocation failure is the only false return here
        // that also records an error through ErrorManager.
        nBytelineBuffer = new byte[nByteBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      // Progress is measured in rows, matching the row index k passed to ReportProgress at the end
      // of each row.
      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

      FileFormats.FileInfo.SetFileInfo(m_iImageWidth,
                                       m_iImageLength,
                                       FileFormats.FileInfo.EFileType.Gray32);

      // Clears the running statistics so that only this file's pixels reach SetNewValue.
      FileScale.ScaleValues.Reset();

      // The using block closes the file on every exit, including the early returns inside it; Open
      // yields null when the file cannot be opened.
      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          // Row k is decoded into the shared buffer, overwriting the previous row; rows are
          // requested in order from 0.
          if (!cTiff.ReadScanline(nBytelineBuffer, k))
          {
            return false;
          }

          // i walks the byte buffer and advances eight bytes per pixel, while j counts pixels.
          i = 0;

          for (j = 0; j < m_iImageWidth; j++)
          {
            ulong i0 = nBytelineBuffer[i++];
            ulong i1 = nBytelineBuffer[i++];
            ulong i2 = nBytelineBuffer[i++];
            ulong i3 = nBytelineBuffer[i++];
            ulong i4 = nBytelineBuffer[i++];
            ulong i5 = nBytelineBuffer[i++];
            ulong i6 = nBytelineBuffer[i++];
            ulong i7 = nBytelineBuffer[i++];
            // Little-endian assembly: i0 is the low byte and i7 the high byte. Example: bytes 34
            // 12 00 00 00 00 00 00 give 0x1234 = 4660. A float keeps 24 significant bits, so large
            // values lose low bits in the Datamap, while SetNewValue is given the ulong before
            // that conversion.
            ulong nGray64U = (i7 << (7 * 8)) + (i6 << (6 * 8)) + (i5 << (5 * 8)) + (i4 << (4 * 8)) + (i3 << (3 * 8)) + (i2 << (2 * 8)) + (i1 << 8) + i0;

            FileScale.ScaleValues.SetNewValue(nGray64U);
            cDatamap.Array[k][j] = (float)nGray64U;
          }

          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      // Must follow the row loop so the properties are computed over the complete image.
      cDatamap.CalculateProperties();

      return true;
    }

    #endregion
    #region ReadG64U method

    /// <summary>
    /// Writes one opaque gray pixel per sample. Does not reset or feed FileScale.ScaleValues and
    /// needs no Datamap.
    /// </summary>
    public static bool ReadG64U(string zFilespec,
                                Imagemap.Image cImage,
                                BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Imagemap.Common.IsNullOrEmpty(cImage))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int i;
      int j;
      int k;
      byte[] nByteLineBuffer;
      int nByteLineBufferLength = m_iImageWidth * 8;

      if (nByteLineBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        nByteLineBuffer = new byte[nByteLineBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);
      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.Gray32);

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          if (!cTiff.ReadScanline(nByteLineBuffer, k))
          {
            return false;
          }

          i = 0;

          for (j = 0; j < m_iImageWidth; j++)
          {
            ulong i0 = nByteLineBuffer[i++];
            ulong i1 = nByteLineBuffer[i++];
            ulong i2 = nByteLineBuffer[i++];
            ulong i3 = nByteLineBuffer[i++];
            ulong i4 = nByteLineBuffer[i++];
            ulong i5 = nByteLineBuffer[i++];
            ulong i6 = nByteLineBuffer[i++];
            ulong i7 = nByteLineBuffer[i++];
            // Only the most significant byte i7 is kept. Example: 0xFF00000000000000 gives 255,
            // and any value below 2^56 gives 0.
            byte nGray64Uto8Bit = (byte)i7;
            // SetARGB receives column j and row k, then alpha 255, so every pixel is opaque, with
            // the same byte in red, green and blue.
            cImage.SetARGB(j, k, 255, nGray64Uto8Bit, nGray64Uto8Bit, nGray64Uto8Bit);
          }

          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      return true;
    }

    #endregion
    #region ReadG8 method

    /// <summary>
    /// One byte per pixel, so the expected scanline size equals the width. With m_eTifReadMethod
    /// set to Normalize the raw 0..255 value is stored; any other mode divides it by 2.55, mapping
    /// it onto 0..100.
    /// </summary>
    public static bool ReadG8(string zFilespec,
                              Datamap cDatamap,
                              BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int j;
      int k;
      float nGray;
      byte[] nByteLineBuffer;
      int nByteLineBufferLength = m_iImageWidth;

      if (nByteLineBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        nByteLineBuffer = new byte[nByteLineBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);
      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.Gray8);

      // Reset here and fed per pixel below, so the scale reflects only this file.
      FileScale.ScaleValues.Reset();

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          if (!cTiff.ReadScanline(nByteLineBuffer, k))
          {
            return false;
          }

          for (j = 0; j < m_iImageWidth; j++)
          {
            // The statistics get the raw byte in both modes, so the scale stays in 0..255 even
            // when the Datamap holds the divided value.
            FileScale.ScaleValues.SetNewValue(nByteLineBuffer[j]);

            nGray = nByteLineBuffer[j];

            if (m_eTifReadMethod == ETifReadMethod.Normalize)
            {
              cDatamap.Array[k][j] = nGray;
            }
            else
            {
              // Example: 255 / 2.55 = 100, and 128 / 2.55 ≈ 50.2.
              cDatamap.Array[k][j] = nGray / 2.55f;
            }
          }

          // Called once per completed row, after every pixel of row k is stored.
          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      cDatamap.CalculateProperties();

      return true;
    }

    #endregion
    #region ReadG8 method

    /// <summary>
    /// Copies each byte into red, green and blue with alpha 255. No statistics, read method or
    /// Datamap are involved.
    /// </summary>
    public static bool ReadG8(string zFilespec,
                              Imagemap.Image cImage,
                              BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Imagemap.Common.IsNullOrEmpty(cImage))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int j;
      int k;
      byte[] nByteLineBuffer;
      int nByteLineBufferLength = m_iImageWidth;

      if (nByteLineBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        nByteLineBuffer = new byte[nByteLineBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);
      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.Gray8);

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          if (!cTiff.ReadScanline(nByteLineBuffer, k))
          {
            return false;
          }

          for (j = 0; j < m_iImageWidth; j++)
          {
            byte nGray8 = nByteLineBuffer[j];
            cImage.SetARGB(j, k, 255, nGray8, nGray8, nGray8);
          }

          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      return true;
    }

    #endregion

    #region ReadRGB24 method

    /// <summary>
    /// Reduces each RGB pixel to one float through GetGRGB24ColorComponentValue for
    /// eColorComponent. Handles both scanline and tiled layout, chosen by m_nIsTiled. Outside
    /// Normalize mode the value is divided by 2.55.
    /// </summary>
    public static bool ReadRGB24(string zFilespec,
                                 Datamap cDatamap,
                                 ColorComponents.EColorComponent eColorComponent,
                                 BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);
      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.RGB24);

      FileScale.ScaleValues.Reset();

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        // The scanline size check belongs only to this branch and runs after the file is open. The
        // tiled branch sizes its buffer from TileSize instead.
        if (!m_nIsTiled)
        {
          int j;
          int k;
          byte[] nByteLineBuffer;
          // Three bytes per pixel in R, G, B order. Example: width 640 needs a 1920-byte scanline.
          int nByteLineBufferLength = m_iImageWidth * 3;

          if (nByteLineBufferLength != m_iScanlineSize)
          {
            return false;
          }

          try
          {
            nByteLineBuffer = new byte[nByteLineBufferLength];
          }
          catch
          {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
          }

          for (k = 0; k < m_iImageLength; k++)
          {
            if (!cTiff.ReadScanline(nByteLineBuffer, k))
            {
              return false;
            }

            int i = 0;

            for (j = 0; j < m_iImageWidth; j++)
            {
              byte nRed = nByteLineBuffer[i++];
              byte nGreen = nByteLineBuffer[i++];
              byte nBlue = nByteLineBuffer[i++];

              float nValue = ColorComponents.GetGRGB24ColorComponentValue(eColorComponent, nRed, nGreen, nBlue);

              // The statistics receive the component value before any division by 2.55.
              FileScale.ScaleValues.SetNewValue(nValue);

              if (m_eTifReadMethod == ETifReadMethod.Normalize)
              {
                cDatamap.Array[k][j] = nValue;
              }
              else
              {
                cDatamap.Array[k][j] = nValue / 2.55f;
              }
            }

            BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
          }
        }
        else
        {
          // Holds one whole tile, interleaved R, G, B like a scanline, with m_iTileWidth pixels in
          // each tile row.
          byte[] nByteBuffer;

          try
          {
            nByteBuffer = new byte[cTiff.TileSize()];
          }
          catch
          {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
          }

          int m;
          int n;
          int o;

          // v follows u and w follows m, so they hold the image row and column where the current
          // tile starts.
          int v = 0;
          int u;

          // The outer loop steps down one tile row at a time and the inner loop steps across tile
          // columns. Every tile is decoded at full tile size, including partial tiles at the right
          // and bottom edges.
          for (u = 0; u < m_iImageLength; u += m_iTileLength)
          {
            int w = 0;

            for (m = 0; m < m_iImageWidth; m += m_iTileWidth)
            {
              // ReadTile takes a column (m) and row (u) inside the wanted tile, here its top-left
              // corner, with depth and sample plane 0. A negative result means the read failed,
              // and the method returns false.
              if (cTiff.ReadTile(nByteBuffer, 0, m, u, 0, 0) < 0)
              {
                return false;
              }

              // In this branch j is the byte index inside the tile buffer and restarts at 0 for
              // each tile.
              int j = 0;

              for (o = 0; o < m_iTileLength; o++)
              {
                for (n = 0; n < m_iTileWidth; n++)
                {
                  byte nRed = nByteBuffer[j++];
                  byte nGreen = nByteBuffer[j++];
                  byte nBlue = nByteBuffer[j++];

                  float nValue = ColorComponents.GetGRGB24ColorComponentValue(eColorComponent, nRed, nGreen, nBlue);

                  FileScale.ScaleValues.SetNewValue(nValue);

                  // Row in the image of tile row o. Example: image length 100 and tile length 64
                  // give a second tile row starting at 64, where o = 36..63 maps to rows 100..127.
                  int nLine = v + o;

                  // Rows past the image bottom come from the padding of an edge tile and are
                  // skipped without being stored.
                  if ((nLine < 0) ||
                      (nLine >= m_iImageLength))
                  {
                    continue;
                  }

                  int nPixi = w + n;

                  // Same rule for columns. Example: width 100 and tile width 64 give tiles at
                  // columns 0 and 64; in the second tile, n = 36..63 maps to columns 100..127,
                  // which are skipped.
                  if ((nPixi < 0) ||
                      (nPixi >= m_iImageWidth))
                  {
                    continue;
                  }

                  // Only in-image pixels are written, with the same mode choice as the scanline
                  // branch.
                  if (m_eTifReadMethod == ETifReadMethod.Normalize)
                  {
                    cDatamap.Array[nLine][nPixi] = nValue;
                  }
                  else
                  {
                    cDatamap.Array[nLine][nPixi] = nValue / 2.55f;
                  }

                  nValue = 0;
                }
              }

              // w advances by the same step as m, so w equals m for every tile.
              w = w + m_iTileWidth;
            }

            v = v + m_iTileLength;

            // Reports u, the first row of the finished tile row, against the interval of
            // m_iImageLength rows, so progress moves in jumps of m_iTileLength.
            BackgroundWorkerProgress.Report.ReportProgress(u, cBackgroundWorker);
          }
        }
      }

      // Both layouts reach this point, so the properties are computed once whichever branch filled
      // the Datamap.
      cDatamap.CalculateProperties();

      return true;
    }

    #endregion
    #region ReadRGB24 method

    /// <summary>
    /// Scanline layout only, with no tiled branch. Copies red, green and blue unchanged into an
    /// opaque pixel, and checks the scanline size before opening the file.
    /// </summary>
    public static bool ReadRGB24(string zFilespec,
                                 Imagemap.Image cImage,
                                 BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Imagemap.Common.IsNullOrEmpty(cImage))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int j;
      int k;
      byte[] nByteLineBuffer;
      int nByteLineBufferLength = m_iImageWidth * 3;

      if (nByteLineBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        nByteLineBuffer = new byte[nByteLineBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);
      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.RGB24);

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          if (!cTiff.ReadScanline(nByteLineBuffer, k))
          {
            return false;
          }

          int i = 0;

          for (j = 0; j < m_iImageWidth; j++)
          {
            byte nRed = nByteLineBuffer[i++];
            byte nGreen = nByteLineBuffer[i++];
            byte nBlue = nByteLineBuffer[i++];

            cImage.SetARGB(j, k, 255, nRed, nGreen, nBlue);
          }

          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      return true;
    }

    #endregion

    #region ReadRGB48 method

    /// <summary>
    /// Six bytes per pixel, three 16-bit channels each stored low byte first. The component comes
    /// from GetGRGB48ColorComponentValue. Outside Normalize mode it is divided by 655.35, so
    /// 0..65535 maps onto 0..100. Scanline layout only.
    /// </summary>
    public static bool ReadRGB48(string zFilespec,
                                 Datamap cDatamap,
                                 ColorComponents.EColorComponent eColorComponent,
                                 BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int j;
      int k;
      byte[] nByteLineBuffer;
      int nByteLineBufferLength = m_iImageWidth * 6;

      if (nByteLineBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        nByteLineBuffer = new byte[nByteLineBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

      FileFormats.FileInfo.SetFileInfo(m_iImageWidth,
                                       m_iImageLength,
                                       FileFormats.FileInfo.EFileType.RGB48);

      FileScale.ScaleValues.Reset();

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          if (!cTiff.ReadScanline(nByteLineBuffer, k))
          {
            return false;
          }

          int i = 0;

          for (j = 0; j < m_iImageWidth; j++)
          {
            int i0 = nByteLineBuffer[i++];
            int i1 = nByteLineBuffer[i++];
            int i2 = nByteLineBuffer[i++];
            int i3 = nByteLineBuffer[i++];
            int i4 = nByteLineBuffer[i++];
            int i5 = nByteLineBuffer[i++];

            // Example: i0 = 0xCD and i1 = 0xAB give r = 0xABCD = 43981. The sum of two bytes fits
            // in 16 bits, so the cast loses nothing.
            ushort r = (ushort)((i1 << 8) + i0);
            ushort g = (ushort)((i3 << 8) + i2);
            ushort b = (ushort)((i5 << 8) + i4);

            float nValue = ColorComponents.GetGRGB48ColorComponentValue(eColorComponent, r, g, b);
            // The statistics see the component before division, on the 0..65535 range.
            FileScale.ScaleValues.SetNewValue(nValue);

            if (m_eTifReadMethod == ETifReadMethod.Normalize)
            {
              cDatamap.Array[k][j] = nValue;
            }
            else
            {
              // Example: 65535 / 655.35 = 100, and 32768 / 655.35 ≈ 50.0.
              cDatamap.Array[k][j] = nValue / 655.35f;
            }
          }

          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      cDatamap.CalculateProperties();

      return true;
    }

    #endregion
    #region ReadRGB48 method

    /// <summary>
    /// Reduces each 16-bit channel to its high byte and writes an opaque pixel.
    /// </summary>
    public static bool ReadRGB48(string zFilespec,
                                 Imagemap.Image cImage,
                                 BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Imagemap.Common.IsNullOrEmpty(cImage))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int j;
      int k;
      byte[] nByteLineBuffer;
      int nByteLineBufferLength = m_iImageWidth * 6;

      if (nByteLineBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        nByteLineBuffer = new byte[nByteLineBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);
      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.RGB48);

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          if (!cTiff.ReadScanline(nByteLineBuffer, k))
          {
            return false;
          }

          int i = 0;

          for (j = 0; j < m_iImageWidth; j++)
          {
            int i0 = nByteLineBuffer[i++];
            int i1 = nByteLineBuffer[i++];
            int i2 = nByteLineBuffer[i++];
            int i3 = nByteLineBuffer[i++];
            int i4 = nByteLineBuffer[i++];
            int i5 = nByteLineBuffer[i++];

            // i1, i3 and i5 are the high bytes of red, green and blue. Example: red 0xABCD becomes
            // 0xAB = 171. The low bytes are read only to keep i on the next pixel.
            cImage.SetARGB(j, k, 255, (byte)i1, (byte)i3, (byte)i5);
          }

          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      return true;
    }

    #endregion

    #region ReadRGBA32 method

    /// <summary>
    /// Like the 24-bit reader, with a fourth byte, alpha, after R, G and B, and with both scanline
    /// and tiled layouts. cDatamapAlpha may be null. When it is given, it is indexed with the same
    /// row and column as cDatamap, so it needs at least the same dimensions; only cDatamap is
    /// checked up front.
    /// </summary>
    public static bool ReadRGBA32(string zFilespec,
                                  Datamap cDatamap,
                                  Datamap cDatamapAlpha,
                                  ColorComponents.EColorComponent eColorComponent,
                                  BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);
      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.RGBA32);

      FileScale.ScaleValues.Reset();

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        if (!m_nIsTiled)
        {
          int j;
          int k;
          byte[] nByteLineBuffer;
          // Four bytes per pixel. Example: width 640 needs a 2560-byte scanline.
          int nByteLineBufferLength = m_iImageWidth * 4;

          if (nByteLineBufferLength != m_iScanlineSize)
          {
            return false;
          }

          try
          {
            nByteLineBuffer = new byte[nByteLineBufferLength];
          }
          catch
          {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
          }

          for (k = 0; k < m_iImageLength; k++)
          {
            if (!cTiff.ReadScanline(nByteLineBuffer, k))
            {
              return false;
            }

            int i = 0;

            for (j = 0; j < m_iImageWidth; j++)
            {
              byte nRed = nByteLineBuffer[i++];
              byte nGreen = nByteLineBuffer[i++];
              byte nBlue = nByteLineBuffer[i++];
              byte nAlpha = nByteLineBuffer[i++];

              // Alpha comes first in the argument list, although the bytes arrive as R, G, B, A.
              float nValue = ColorComponents.GetGRGBA32ColorComponentValue(eColorComponent, nAlpha, nRed, nGreen, nBlue);

              FileScale.ScaleValues.SetNewValue(nValue);

              if (m_eTifReadMethod == ETifReadMethod.Normalize)
              {
                cDatamap.Array[k][j] = nValue;
              }
              else
              {
                cDatamap.Array[k][j] = nValue / 2.55f;
              }

              if (cDatamapAlpha != null)
              {
                // Alpha always goes to 0..100 by dividing by 2.55, whatever m_eTifReadMethod
                // holds. Example: 255 gives 100.
                cDatamapAlpha.Array[k][j] = nAlpha / 2.55f;
              }
            }

            BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
          }
        }
        else
        {
          byte[] nByteBuffer;

          try
          {
            // One tile of four-byte pixels, so each tile row spans m_iTileWidth * 4 bytes.
            nByteBuffer = new byte[cTiff.TileSize()];
          }
          catch
          {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
          }

          int m;
          int n;
          int o;

          int v = 0;
          int u;

          for (u = 0; u < m_iImageLength; u += m_iTileLength)
          {
            int w = 0;

            for (m = 0; m < m_iImageWidth; m += m_iTileWidth)
            {
              // As in the 24-bit reader, the top-left corner of each tile selects it, and a
              // negative result aborts with false.
              if (cTiff.ReadTile(nByteBuffer, 0, m, u, 0, 0) < 0)
              {
                return false;
              }

              int j = 0;

              for (o = 0; o < m_iTileLength; o++)
              {
                for (n = 0; n < m_iTileWidth; n++)
                {
                  byte nRed = nByteBuffer[j++];
                  byte nGreen = nByteBuffer[j++];
                  byte nBlue = nByteBuffer[j++];
                  byte nAlpha = nByteBuffer[j++];

                  float nValue = ColorComponents.GetGRGBA32ColorComponentValue(eColorComponent, nAlpha, nRed, nGreen, nBlue);

                  FileScale.ScaleValues.SetNewValue(nValue);

                  int nLine = v + o;

                  if ((nLine < 0) ||
                      (nLine >= m_iImageLength))
                  {
                    continue;
                  }

                  int nPixi = w + n;

                  // Padding columns of right-edge tiles are skipped here, after their bytes were
                  // already consumed, so j stays aligned with the tile layout.
                  if ((nPixi < 0) ||
                      (nPixi >= m_iImageWidth))
                  {
                    continue;
                  }

                  if (m_eTifReadMethod == ETifReadMethod.Normalize)
                  {
                    cDatamap.Array[nLine][nPixi] = nValue;
                  }
                  else
                  {
                    cDatamap.Array[nLine][nPixi] = nValue / 2.55f;
                  }

                  if (cDatamapAlpha != null)
                  {
                    // Written only for in-image pixels, since the bounds checks above continue
                    // before this point.
                    cDatamapAlpha.Array[nLine][nPixi] = nAlpha / 2.55f;
                  }

                  nValue = 0;
                }
              }

              w = w + m_iTileWidth;
            }

            v = v + m_iTileLength;

            BackgroundWorkerProgress.Report.ReportProgress(u, cBackgroundWorker);
          }
        }
      }

      cDatamap.CalculateProperties();

      // The alpha map gets its properties computed only when it was supplied.
      if (cDatamapAlpha != null)
      {
        cDatamapAlpha.CalculateProperties();
      }

      return true;
    }

    #endregion
    #region ReadRGBA32 method

    /// <summary>
    /// Passes the alpha byte from the file to SetARGB instead of forcing 255. Scanline layout only.
    /// </summary>
    public static bool ReadRGBA32(string zFilespec,
                                  Imagemap.Image cImage,
                                  BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Imagemap.Common.IsNullOrEmpty(cImage))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int j;
      int k;
      byte[] nByteLineBuffer;
      int nByteLineBufferLength = m_iImageWidth * 4;

      if (nByteLineBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        nByteLineBuffer = new byte[nByteLineBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);
      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.RGBA32);

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          if (!cTiff.ReadScanline(nByteLineBuffer, k))
          {
            return false;
          }

          int i = 0;

          for (j = 0; j < m_iImageWidth; j++)
          {
            byte nRed = nByteLineBuffer[i++];
            byte nGreen = nByteLineBuffer[i++];
            byte nBlue = nByteLineBuffer[i++];
            byte nAlpha = nByteLineBuffer[i++];

            cImage.SetARGB(j, k, nAlpha, nRed, nGreen, nBlue);
          }

          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      return true;
    }

    #endregion

    #region ReadRGBA64 method

    /// <summary>
    /// Eight bytes per pixel, four little-endian 16-bit channels R, G, B, A. Scanline layout only.
    /// The component (outside Normalize mode) and the optional alpha map are both divided by 655.35
    /// to reach 0..100.
    /// </summary>
    public static bool ReadRGBA64(string zFilespec,
                                  Datamap cDatamap,
                                  Datamap cDatamapAlpha,
                                  ColorComponents.EColorComponent eColorComponent,
                                  BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int j;
      int k;
      byte[] nByteLineBuffer;
      int nByteLineBufferLength = m_iImageWidth * 8;

      if (nByteLineBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        nByteLineBuffer = new byte[nByteLineBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

      FileFormats.FileInfo.SetFileInfo(m_iImageWidth,
                                       m_iImageLength,
                                       FileFormats.FileInfo.EFileType.RGBA64);

      FileScale.ScaleValues.Reset();

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          if (!cTiff.ReadScanline(nByteLineBuffer, k))
          {
            return false;
          }

          int i = 0;

          for (j = 0; j < m_iImageWidth; j++)
          {
            int i0 = nByteLineBuffer[i++];
            int i1 = nByteLineBuffer[i++];
            int i2 = nByteLineBuffer[i++];
            int i3 = nByteLineBuffer[i++];
            int i4 = nByteLineBuffer[i++];
            int i5 = nByteLineBuffer[i++];
            int i6 = nByteLineBuffer[i++];
            int i7 = nByteLineBuffer[i++];

            ushort r = (ushort)((i1 << 8) + i0);
            ushort g = (ushort)((i3 << 8) + i2);
            ushort b = (ushort)((i5 << 8) + i4);
            // Example: i6 = 0xFF and i7 = 0xFF give a = 65535, which the alpha map stores as 100.
            ushort a = (ushort)((i7 << 8) + i6);

            // As in the 32-bit reader, alpha is passed first, ahead of red, green and blue.
            float nValue = ColorComponents.GetGRGBA64ColorComponentValue(eColorComponent, a, r, g, b);
            FileScale.ScaleValues.SetNewValue(nValue);

            if (m_eTifReadMethod == ETifReadMethod.Normalize)
            {
              cDatamap.Array[k][j] = nValue;
            }
            else
            {
              cDatamap.Array[k][j] = nValue / 655.35f;
            }

            if (cDatamapAlpha != null)
            {
              // Unlike the component, alpha is divided in every read mode.
              cDatamapAlpha.Array[k][j] = a / 655.35f;
            }
          }

          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      cDatamap.CalculateProperties();

      if (cDatamapAlpha != null)
      {
        cDatamapAlpha.CalculateProperties();
      }

      return true;
    }

    #endregion
    #region ReadRGBA64 method

    /// <summary>
    /// Reduces each 16-bit channel, alpha included, to its high byte.
    /// </summary>
    public static bool ReadRGBA64(string zFilespec,
                                  Imagemap.Image cImage,
                                  BackgroundWorker cBackgroundWorker)
    {
      #region First verify

      if (String.IsNullOrEmpty(zFilespec))
      {
        return false;
      }

      if (Imagemap.Common.IsNullOrEmpty(cImage))
      {
        return false;
      }

      #endregion

      BitMiracle.LibTiff.Classic.Tiff.SetErrorHandler(new MyErrorHandler());

      int j;
      int k;
      byte[] nByteLineBuffer;
      int nByteLineBufferLength = m_iImageWidth * 8;

      if (nByteLineBufferLength != m_iScanlineSize)
      {
        return false;
      }

      try
      {
        nByteLineBuffer = new byte[nByteLineBufferLength];
      }
      catch
      {
        ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);
      FileFormats.FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileFormats.FileInfo.EFileType.RGBA64);

      using (BitMiracle.LibTiff.Classic.Tiff cTiff = BitMiracle.LibTiff.Classic.Tiff.Open(zFilespec, "r"))
      {
        if (cTiff == null)
        {
          return false;
        }

        for (k = 0; k < m_iImageLength; k++)
        {
          if (!cTiff.ReadScanline(nByteLineBuffer, k))
          {
            return false;
          }

          int i = 0;

          for (j = 0; j < m_iImageWidth; j++)
          {
            int i0 = nByteLineBuffer[i++];
            int i1 = nByteLineBuffer[i++];
            int i2 = nByteLineBuffer[i++];
            int i3 = nByteLineBuffer[i++];
            int i4 = nByteLineBuffer[i++];
            int i5 = nByteLineBuffer[i++];
            int i6 = nByteLineBuffer[i++];
            int i7 = nByteLineBuffer[i++];

            // Alpha is i7, the high byte of the fourth channel; red, green and blue are i1, i3 and
            // i5. Example: alpha 0x80FF gives 0x80 = 128.
            cImage.SetARGB(j, k, (byte)i7, (byte)i1, (byte)i3, (byte)i5);
          }

          BackgroundWorkerProgress.Report.ReportProgress(k, cBackgroundWorker);
        }
      }

      return true;
    }

    #endregion
  }
  #endregion
}
