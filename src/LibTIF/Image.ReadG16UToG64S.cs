using System;
using System.ComponentModel;
using BitMiracle.LibTiff.Classic;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.BackgroundWorkerProgress;
using Properties = QUAMERA.HMES.Properties;
using Common = QUAMERA.HMES.Imagemap.Common;

namespace QUAMERA.HMES.LibTIF
   {
    internal static partial class Image
       {
        #region ReadG16U Datamap functions

         /// <summary>
         /// Unsigned 16 bit signed precise functions
         /// </summary>
         public static bool ReadG16U(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Datamap.IsNullOrEmpty(cDatamap))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             // The caller must already have set the image width, length and scanline size from
             // this file's header. They are taken from static fields, not read from the file here.
             int xPosition_l, x_l, y_l;
             byte[] ScanlineBuffer;

             // Get scanline buffer and verify same size as indicated in tiff file (per error handler)
             int BufferSize_l = m_iImageWidth * 2;             // 16 bits are 2 bytes
             // The stored row length must equal width times 2 bytes. Any other layout, such as
             // extra samples or a different bit depth, is refused here so the loop never reads
             // past a row.
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             // An allocation failure is reported through ErrorManager and turns into a false
             // return, not an exception.
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             {  ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
             }

             // Set up ReadBackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             // File info is recorded before the file is opened. A later open or read failure
             // therefore still leaves this image's size registered.
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray16);
             // Clear the running value range so that the min and max reflect only this file.
             ScaleValues.Reset();

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 // Tiff.Open gives null when the file cannot be opened. The using block disposes
                 // the handle on every return path, including the early returns inside the loop.
                 if (tiff == null)
                    return false;
                                                // Read scan line by scan line
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                        return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                     // The first byte of each sample is treated as the low byte. Bytes 34 12 give
                     // 0x1234.
                     for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        {int LB = ScanlineBuffer[xPosition_l++];            // low byte
                         int HB = ScanlineBuffer[xPosition_l++];            // high byte
                          int iWord = (HB << 8) + LB;
                          // Track the raw 0..65535 value before any scaling, so the recorded range
                          // stays in file units whichever read method is chosen.
                          ScaleValues.SetNewValue(iWord);
                         if(m_eTifReadMethod == ETifReadMethod.Normalize)
                            cDatamap.Array[y_l][x_l] = (float)iWord;
                         else
                            cDatamap.Array[y_l][x_l] = (float)iWord / 655.35f;
                        }
                      // Progress is reported once per row, scaled by the interval set from the
                      // image length.
                      Report.ReportProgress(y_l, cBackgroundWorker);
                     }
                }
             // set datamap properties
             cDatamap.CalculateProperties();

             // A false return from inside the loop skips CalculateProperties. The datamap is then
             // left partly filled with stale properties.
             return true;
         }
         #endregion

        #region Read Imagemap functions

         /// <summary>
         /// Unsigned 16 bit signed precise functions
         /// </summary>
         public static bool ReadG16U(string zFilespec, Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Common.IsNullOrEmpty(cImage))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int xPosition_l, x_l, y_l;
             byte[] ScanlineBuffer;

             // Get scanline buffer and verify same size as indicated in tiff file (per error handler)
             int BufferSize_l = m_iImageWidth * 2;             // 16 bits are 2 bytes
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                 return false;
             }

             // Set up ReadBackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             // The preview path does not reset or update ScaleValues. The range from the last
             // datamap read is left as it was.
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray16);

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 // A null handle means the file could not be opened. The using block closes the
                 // file on every return.
                 if (tiff == null)
                     return false;

                 // Read scan line by scan line
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {
                     if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                         return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                     for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        {
                         int     LB = ScanlineBuffer[xPosition_l++];            // low byte
                         int     HB = ScanlineBuffer[xPosition_l++];            // high byte
                         int     iWord = (HB << 8) + LB;
                         // Keeping only the high byte maps 0..65535 onto 0..255 for display. For
                         // example 0x1234 becomes 0x12 (18).
                         iWord /= 256;
                         // Gray samples have no alpha, so the preview is always fully opaque.
                         cImage.SetARGB(x_l, y_l, (byte)255, (byte)iWord, (byte)iWord, (byte)iWord);
                        }
                     Report.ReportProgress(y_l, cBackgroundWorker);
                     }
                }

             return true;
         }
        #endregion


        #region ReadG16UA Datamap functions

         /// <summary>
         /// Unsigned 16 bit gray with alpha precise functions
         /// </summary>
         public static bool ReadG16UA(string zFilespec, Datamap cDatamap, Datamap cDatamapAlpha, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Datamap.IsNullOrEmpty(cDatamap))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int   xPosition_l, x_l, y_l;
             byte[] ScanlineBuffer;

             // Each pixel is a gray word followed by an alpha word, so a row is 4 bytes per pixel.
             int     BufferSize_l = m_iImageWidth * 4;             // 16 bits are 2 bytes
             // Files whose stored row length differs from width times 4 are rejected before any
             // allocation, because the loop below assumes exactly this interleaved layout.
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             // Get scanline buffer and verify same size as indicated in tiff file (per error handler)
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                 return false;
             }

             // Set up BackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray16);
             ScaleValues.Reset();

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 // Read scan line by scan line
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                        return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                     for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        {int     LGB = ScanlineBuffer[xPosition_l++];           // low gray low byte
                         int     LGHB = ScanlineBuffer[xPosition_l++];          // low gray high byte
                         int     LAB = ScanlineBuffer[xPosition_l++];           // Low alpha low byte
                         int     LAHB = ScanlineBuffer[xPosition_l++];          // Low alpha high byte
                         // Gray and alpha are both assembled low byte first.
                         int     LGray = (LGHB << 8) + LGB;
                         int     LAlpha = (LAHB << 8) + LAB;
                         ScaleValues.SetNewValue(LGray);
                         if(m_eTifReadMethod == ETifReadMethod.Normalize)
                            cDatamap.Array[y_l][x_l] = (float)LGray;
                         else
                            cDatamap.Array[y_l][x_l] = (float)LGray / 655.35f;

                         if(cDatamapAlpha != null)
                            cDatamapAlpha.Array[y_l][x_l] = (float)LAlpha / 655.35f;
                        }
                     Report.ReportProgress(y_l, cBackgroundWorker);
                     }
                }
             // Set Properties
             cDatamap.CalculateProperties();
             // Alpha properties are computed only when an alpha map was supplied. They are
             // computed after the loop, so a read that fails part way leaves them stale.
             if(cDatamapAlpha != null)
                 cDatamapAlpha.CalculateProperties();

             return true;
         }
         #endregion


        #region ReadG16UA imagemap functions

         /// <summary>
         /// Unsigned 16 bit gray with alpha precise functions
         /// </summary>
         public static bool ReadG16UA(string zFilespec, Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Common.IsNullOrEmpty(cImage))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int     xPosition_l, x_l, y_l;
             byte[]  ScanlineBuffer;

             int     BufferSize_l = m_iImageWidth * 4;             // 16 bits are 2 bytes
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             // Get scanline buffer and verify same size as indicated in tiff file (per error handler)
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                 return false;
             }

             // Set up BackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray16);

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 // Read scan line by scan line
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                        return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                     for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        {int     LGB = ScanlineBuffer[xPosition_l++];           // low gray low byte
                         int     LGHB = ScanlineBuffer[xPosition_l++];          // low gray high byte
                         int     LAB = ScanlineBuffer[xPosition_l++];           // Low alpha low byte
                         int     LAHB = ScanlineBuffer[xPosition_l++];          // Low alpha high byte
                         int     LGray = (LGHB << 8) + LGB;
                         int     LAlpha = (LAHB << 8) + LAB;
                         // Both channels keep only their high byte. An alpha of 0x8000 becomes
                         // 128, which is about half opaque.
                         LGray /= 256;
                         LAlpha /= 256;
                         cImage.SetARGB(x_l, y_l, (byte)LAlpha, (byte)LGray, (byte)LGray, (byte)LGray);
                        }
                     Report.ReportProgress(y_l, cBackgroundWorker);
                     }
                }
             return true;
         }
        #endregion


        #region ReadG16UAScaled Datamap functions

         /// <summary>
         /// readG16UAScaled - Reads gray and alpha values and scales both
         ///                   when assigning them to the datamaps.
         ///
         /// </summary>
         /// <param name="zFilespec"></param>
         /// <param name="cDatamap"></param>
         /// <param name="cBackgroundWorker"></param>
         /// <returns></returns>
         public static bool ReadG16UAScaled(string zFilespec, Datamap cDatamap, Datamap cDatamapAlpha, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Datamap.IsNullOrEmpty(cDatamap))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int xPosition_l, x_l, y_l;
             byte[] ScanlineBuffer;

             int BufferSize_l = m_iImageWidth * 4;             // 16 bits are 2 bytes
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             // Get scanline buffer and verify same size as indicated in tiff file (per error handler)
             try
             {
                 ScanlineBuffer = new Byte[BufferSize_l];
             }
             catch
             { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                 return false;
             }

             // Set up BackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray16);
             ScaleValues.Reset();

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 // Read scan line by scan line
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                        return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                     for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        {int LGB = ScanlineBuffer[xPosition_l++];           // low gray low byte
                         int LGHB = ScanlineBuffer[xPosition_l++];          // low gray high byte
                         int LAB = ScanlineBuffer[xPosition_l++];           // Low alpha low byte
                         int LAHB = ScanlineBuffer[xPosition_l++];          // Low alpha high byte
                         int LGray = (LGHB << 8) + LGB;
                         int LAlpha = (LAHB << 8) + LAB;
                         ScaleValues.SetNewValue(LGray);
                         // Unlike ReadG16UA, this always scales to 0..100 and ignores the read
                         // method setting.
                         cDatamap.Array[y_l][x_l] = (float)LGray / 655.35f;
                         if(cDatamapAlpha != null)
                            cDatamapAlpha.Array[y_l][x_l] = (float)LAlpha / 655.35f;
                        }
                     Report.ReportProgress(y_l, cBackgroundWorker);
                     }
                }
             // Set Properties
             cDatamap.CalculateProperties();
             if(cDatamapAlpha != null)
                 cDatamapAlpha.CalculateProperties();

             return true;
         }
         #endregion


        #region ReadG16UScaled datamap functions

         /// <summary>
         /// readG16UScaled - Reads gray values and scales them
         ///                   when assigning them to the datamap.
         ///
         /// </summary>
         /// <param name="zFilespec"></param>
         /// <param name="cDatamap"></param>
         /// <param name="cBackgroundWorker"></param>
         /// <returns></returns>
         public static bool ReadG16UScaled(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Datamap.IsNullOrEmpty(cDatamap))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int xPosition_l, x_l, y_l;
             byte[] ScanlineBuffer;

             int BufferSize_l = m_iImageWidth * 2;             // 16 bits are 2 bytes
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             // Get scanline buffer and verify same size as indicated in tiff file (per error handler)
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                 return false;
             }

             // Set up BackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray16);
             ScaleValues.Reset();

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 // Read scan line by scan line
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                        return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                     for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        {int LB = ScanlineBuffer[xPosition_l++];            // low byte
                         int HB = ScanlineBuffer[xPosition_l++];            // high byte
                         int iWord = (HB << 8) + LB;
                         ScaleValues.SetNewValue(iWord);
                         // The value is always scaled to 0..100, regardless of the read method
                         // setting.
                         cDatamap.Array[y_l][x_l] = (float)iWord / 655.35f;
                        }
                     Report.ReportProgress(y_l, cBackgroundWorker);
                     }
                }
             // set datamap properties
             cDatamap.CalculateProperties();

             return true;
         }
         #endregion


        #region ReadG32S datamap functions

         /// <summary>
         /// Signed 32 bit signed precise functions
         /// </summary>
         public static bool ReadG32S(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Datamap.IsNullOrEmpty(cDatamap))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int x_l, y_l;
             int xPosition_l;
             long lWord;

             // 32-bit samples take 4 bytes per pixel, so any other stored row length is rejected.
             int BufferSize_l = m_iImageWidth * 4;             // 16 bits are 2 bytes
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             // Buffer allocate based upon size reported by errorhadnler callback
             byte[] ScanlineBuffer;
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                 return false;
             }

             // Set up ReadBackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray32);
             // Reset the range so the min and max include negative values from this file only.
             ScaleValues.Reset();

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 // Read scan line by scan line
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                        return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                     for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        {
                         //  Combine sign with 32 bits. The data stream actually contains
                         // value then sign but we read as sign then data since the
                         // data after muliplying by 16 must be signed.
                         long     lLP = ScanlineBuffer[xPosition_l++];             // low low byte
                         long     lHLP = ScanlineBuffer[xPosition_l++];            // high low byte
                         long     lLHP = ScanlineBuffer[xPosition_l++];            // low high byte
                         long     lSign = ScanlineBuffer[xPosition_l++];           // high high byte
                         // The top byte carries the sign bit. Clearing it and subtracting 2^31
                         // gives the two's complement value, so bytes FF FF FF FF become
                         // 0x7FFFFFFF - 2147483648 = -1, and 00 00 00 80 becomes -2147483648.
                         if (lSign <= 127)
                             lWord = (lSign << 24) + (lLHP << 16) + (lHLP << 8) + lLP;
                         else
                            {lSign &= (byte)127;
                             // The same byte assembly as the positive branch, but with bit 31
                             // removed so the sum stays within 0..0x7FFFFFFF before the offset is
                             // subtracted.
                             lWord = (lSign << 24) + (lLHP << 16) + (lHLP << 8) + lLP;
                             // Shifting by 2^31 restores the negative range. The result always
                             // lies in -2147483648..-1.
                             lWord -= 2147483648;
                            }

                         // The range is tracked on the signed value, so negative elevations count
                         // toward the minimum.
                         ScaleValues.SetNewValue(lWord);
                         // The value is stored as float. Magnitudes above 2^24 lose their low
                         // bits.
                         cDatamap.Array[y_l][x_l] = lWord;
                        }
                     Report.ReportProgress(y_l, cBackgroundWorker);
                     }
                }

             // Set up datamap
             cDatamap.CalculateProperties();

             return true;
         }
        #endregion


        #region ReadG32S imagemap functions

         /// <summary>
         /// Signed 32 bit precise functions
         /// </summary>
         public static bool ReadG32S(string zFilespec, Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Common.IsNullOrEmpty(cImage))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int x_l, y_l;
             int xPosition_l;

             int BufferSize_l = m_iImageWidth * 4;             // 16 bits are 2 bytes
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             // Buffer allocate based upon size reported by errorhadnler callback
             byte[] ScanlineBuffer;
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                 return false;
             }

             // Set up ReadBackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray32);

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 // Read scan line by scan line
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                        return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                     for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        {
                         //  Combine sign with 32 bits. The data stream actually contains
                         // value then sign but we read as sign then data since the
                         // data after muliplying by 16 must be signed.
                         long     lLP = ScanlineBuffer[xPosition_l++];             // low low byte
                         long     lHLP = ScanlineBuffer[xPosition_l++];            // high low byte
                         long     lLHP = ScanlineBuffer[xPosition_l++];            // low high byte
                         long     lSign = ScanlineBuffer[xPosition_l++];           // high high byte
                         // Masking the sign bit keeps the preview gray in 0..127. Negative values
                         // therefore show as the magnitude of their top seven bits, not as darker
                         // than zero.
                         if (lSign > 127)
                            {lSign &= (byte)127;
                            }
                         // Only the most significant byte is drawn, which gives a coarse preview.
                         // For example 0x12345678 shows as gray 0x12 (18).
                         cImage.SetARGB(x_l, y_l, (byte)255, (byte)lSign, (byte)lSign, (byte)lSign);
                        }
                     Report.ReportProgress(y_l, cBackgroundWorker);
                     }
                }

             return true;
         }
        #endregion


        #region ReadG32U datamap functions

         /// <summary>
         /// Unsigned 32 bit signed precise functions
         /// </summary>
         public static bool ReadG32U(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Datamap.IsNullOrEmpty(cDatamap))
                 return false;


             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int i_x, i_y, xPosition_l, i_Buffer, j, k, l;
             uint lWord;
             byte[] ScanlineBuffer;

             int BufferSize_l = m_iImageWidth * 4;
             if (BufferSize_l != m_iScanlineSize)
                 return false;


             // Get scanline buffer
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             {  ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
             }

             // Set up ReadBackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray32);
             ScaleValues.Reset();

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 // Striped files are read row by row. Tiled files use the tile geometry that was
                 // read earlier.
                 if (m_nIsTiled == false)
                    {for (i_y = 0; i_y < m_iImageLength; i_y++)
                        {if (!tiff.ReadScanline(ScanlineBuffer, i_y))
                             return false;

                         // Fill the datamap from scanline
                         xPosition_l = 0;          // xPosition_l +++equals ScanlineBuffer position
                         for (i_x = 0; i_x < m_iImageWidth; i_x++)
                            {uint LLP = ScanlineBuffer[xPosition_l++];           // low low byte
                             uint HLP = ScanlineBuffer[xPosition_l++];          // high low byte
                             uint LHP = ScanlineBuffer[xPosition_l++];          // low high byte
                             // The cast to uint before the shift keeps the top byte in unsigned
                             // arithmetic. A high byte of 0xFF then gives 0xFF000000 rather than a
                             // negative int.
                             uint HHP = (uint)ScanlineBuffer[xPosition_l++] << 24;   // high high byte

                             // The first byte in the buffer is treated as least significant. Bytes
                             // 01 00 00 00 give 1.
                             lWord =  HHP + (LHP << 16) + (HLP << 8) + LLP;
                             ScaleValues.SetNewValue(lWord);
                             // The value is stored as float, so values above 2^24 are rounded to
                             // the nearest representable float.
                             cDatamap.Array[i_y][i_x] = lWord;
                            }
                         // enhance speed by only doing this one scanline at a time
                         Report.ReportProgress(i_y, cBackgroundWorker);
                        }
                    }

                 // Do Tiled Files
                 else
                    {// Allocate a buffer of sufficient size for a single tile
                     // The tiled path replaces the scanline buffer. A tile holds tile width times
                     // tile length samples, so it can be larger or smaller than one image row.
                     try
                        {ScanlineBuffer = new Byte[tiff.TileSize()];
                        }
                     catch
                        {ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                         return false;
                        }

                     // i_Buffer tracks the image row where the current band of tiles starts. It
                     // advances by the tile length and stays equal to i_y.
                     i_Buffer = 0;
                     for (i_y = 0; i_y < m_iImageLength; i_y += m_iTileLength)
                        {j = 0;
                         // j tracks the image column where the current tile starts. It is reset
                         // for each band of tiles and advances by the tile width.
                         for (i_x = 0; i_x < m_iImageWidth; i_x += m_iTileWidth)
                            {if (tiff.ReadTile(ScanlineBuffer, 0, i_x, i_y, 0, 0) < 0)
                                return false;

                             // Each tile buffer is laid out as tile rows of tile width pixels at 4
                             // bytes each, independent of the image width. So the read position
                             // restarts at 0 for every tile.
                             xPosition_l = 0;
                             for (int i_TileLine = 0; i_TileLine < m_iTileLength; ++i_TileLine)
                                {for (int i_TilePixel = 0; i_TilePixel < m_iTileWidth; ++i_TilePixel)
                                    {uint LLP = ScanlineBuffer[xPosition_l++];   // low low byte
                                     uint HLP = ScanlineBuffer[xPosition_l++];  // high low byte
                                     uint LHP = ScanlineBuffer[xPosition_l++];  // low high byte
                                     uint HHP = (uint)ScanlineBuffer[xPosition_l++] << 24; // high high byte

                                     // Fill the Datamap from the scanline buffer
                                     k = i_Buffer + i_TileLine;
                                     // Edge tiles are padded past the image border. Rows beyond
                                     // the image length are decoded but not stored, so the datamap
                                     // never receives the padding.
                                     if (k >= 0 && k < m_iImageLength)
                                        {l = j + i_TilePixel;
                                         // The same guard applies to columns. With a
                                         // 100-pixel-wide image and 64-pixel tiles, the second
                                         // tile covers x 64..127, and only 64..99 are kept.
                                         if (l >= 0 && l < m_iImageWidth)
                                            {lWord =  HHP + (LHP << 16) + (HLP << 8) + LLP;
                                             ScaleValues.SetNewValue(lWord);
                                             cDatamap.Array[k][l] = lWord;
                                            }
                                        }
                                    }
                                }
                             j += m_iTileWidth;
                            }
                         i_Buffer += m_iTileLength;
                         // Progress is reported once per band of tiles, using the first image row
                         // of that band.
                         Report.ReportProgress(i_y, cBackgroundWorker);
                        }
                    }
                }

             // Set up datamap
             cDatamap.CalculateProperties();

             return true;
         }
        #endregion


        #region ReadG32U imagemap functions

         /// <summary>
         /// Unsigned 32 bit signed precise functions
         /// </summary>
         public static bool ReadG32U(string zFilespec, Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate image is sized and allocated
             if (Common.IsNullOrEmpty(cImage))
                 return false;


             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int     i_x, i_y, xPosition_l, i_Buffer, j, k, l;
             byte[] ScanlineBuffer;

             int BufferSize_l = m_iImageWidth * 4;
             if (BufferSize_l != m_iScanlineSize)
                 return false;


             // Get scanline buffer
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             {  ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
             }

             // Set up ReadBackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray32);

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 if (m_nIsTiled == false)
                    {for (i_y = 0; i_y < m_iImageLength; i_y++)
                        {if (!tiff.ReadScanline(ScanlineBuffer, i_y))
                             return false;

                         // Fill the datamap from scanline
                         xPosition_l = 0;          // xPosition_l +++equals ScanlineBuffer position
                         for (i_x = 0; i_x < m_iImageWidth; i_x++)
                            {uint LLP = ScanlineBuffer[xPosition_l++];           // low low byte
                             uint HLP = ScanlineBuffer[xPosition_l++];          // high low byte
                             uint LHP = ScanlineBuffer[xPosition_l++];          // low high byte
                             uint HHP = ScanlineBuffer[xPosition_l++];   // high high byte

                             // The top byte alone sets the preview brightness, so 0..0xFFFFFFFF
                             // maps onto 0..255. For example 0xFF000000 shows as 255.
                             cImage.SetARGB(i_x, i_y, (byte)255, (byte)HHP, (byte)HHP, (byte)HHP);
                            }

                         // enhance speed by only doing this one scanline at a time
                         Report.ReportProgress(i_y, cBackgroundWorker);
                        }
                    }

                 // Do Tiled Files
                 else
                    {// Allocate a buffer of sufficient size for a single tile
                     try
                        {ScanlineBuffer = new Byte[tiff.TileSize()];
                        }
                     catch
                        {ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                         return false;
                        }

                     i_Buffer = 0;
                     for (i_y = 0; i_y < m_iImageLength; i_y += m_iTileLength)
                        {j = 0;
                         for (i_x = 0; i_x < m_iImageWidth; i_x += m_iTileWidth)
                            {if (tiff.ReadTile(ScanlineBuffer, 0, i_x, i_y, 0, 0) < 0)
                                return false;

                             xPosition_l = 0;
                             for (int i_TileLine = 0; i_TileLine < m_iTileLength; ++i_TileLine)
                                {for (int i_TilePixel = 0; i_TilePixel < m_iTileWidth; ++i_TilePixel)
                                    {uint LLP = ScanlineBuffer[xPosition_l++];   // low low byte
                                     uint HLP = ScanlineBuffer[xPosition_l++];  // high low byte
                                     uint LHP = ScanlineBuffer[xPosition_l++];  // low high byte
                                     uint HHP = ScanlineBuffer[xPosition_l++];  // high high byte

                                     // Fill the Datamap from the scanline buffer
                                     k = i_Buffer + i_TileLine;
                                     // Same edge guard as the datamap reader. Padding rows and
                                     // columns of edge tiles are skipped before drawing.
                                     if (k >= 0 && k < m_iImageLength)
                                        {l = j + i_TilePixel;
                                         if (l >= 0 && l < m_iImageWidth)
                                            {cImage.SetARGB(l, k, (byte)255, (byte)HHP, (byte)HHP, (byte)HHP);
                                            }
                                        }
                                    }
                                }
                             j += m_iTileWidth;
                            }
                         i_Buffer += m_iTileLength;
                         Report.ReportProgress(i_y, cBackgroundWorker);
                        }
                    }
                }

             return true;
         }
        #endregion


        #region ReadG64S datamap functions

         /// <summary>
         /// 64 bit signed precise functions
         /// </summary>
         public static bool ReadG64S(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Datamap.IsNullOrEmpty(cDatamap))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int x_l, y_l;
             int xPosition_l;
             decimal     dWord;

             // Each 64-bit sample is 8 bytes, so a row must be width times 8 bytes.
             int BufferSize_l = m_iImageWidth * 8;             // 16 bits are 2 bytes
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             // Buffer allocate based upon size reported by errorhadnler callback
             byte[] ScanlineBuffer;
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                 return false;
             }

             // Set up ReadBackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray32);
             ScaleValues.Reset();

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 // Read scan line by scan line
                 
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {
                     if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                        return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                    for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        { long     LLLP = ScanlineBuffer[xPosition_l++];   // low low low byte
                          long     LHLP = ScanlineBuffer[xPosition_l++];   // high low low byte
                          long     LLHP = ScanlineBuffer[xPosition_l++];   // low high low byte
                          long     HHLP = ScanlineBuffer[xPosition_l++];   // high high low byte
                          long     LLHP2 = ScanlineBuffer[xPosition_l++];   // low low hight byte
                          long     LHHP2 = ScanlineBuffer[xPosition_l++];   // high low hight byte
                          long     LLHP2p = ScanlineBuffer[xPosition_l++];   // low high hight byte
                          long     HHHP2 = ScanlineBuffer[xPosition_l++];   // high high hight byte
                         //  Combine sign with 64 bits. The data stream actually contains
                         // value then sign but we read as sign then data since the
                         // data after muliplying by 16 must be signed.
                         if (HHHP2 <= 127)
                             dWord = (HHHP2 << 56) + (LLHP2p << 48) + (LHHP2 << 40) + (LLHP2 << 32) + (HHLP << 24) + (LLHP << 16) + (LHLP << 8) + LLLP;
                         else
                            { HHHP2 &= (byte)127;
                              dWord = (HHHP2 << 56) + (LLHP2p << 48) + (LHHP2 << 40) + (LLHP2 << 32) + (HHLP << 24) + (LLHP << 16) + (LHLP << 8) + LLLP;
                              dWord -= 9223372036854775808;
                            }

                         // The range is tracked in double and the datamap in float, so very large
                         // values are kept only to float precision.
                         ScaleValues.SetNewValue((double)dWord);
                         cDatamap.Array[y_l][x_l] = (float)dWord;
                        }
                     Report.ReportProgress(y_l, cBackgroundWorker);
                   }
                }
             // set datamap properties
             cDatamap.CalculateProperties();

             return true;
         }
        #endregion


        #region ReadG64S imagemap functions

         /// <summary>
         /// 64 bit signed precise functions
         /// </summary>
         public static bool ReadG64S(string zFilespec, Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
         {
             // Validate
             if (string.IsNullOrEmpty(zFilespec))
                 return false;

             // Validate datamap is sized and allocated
             if (Common.IsNullOrEmpty(cImage))
                 return false;

             // Tiff Error handling
             Tiff.SetErrorHandler(new MyErrorHandler());

             int x_l, y_l;
             int xPosition_l;
             decimal     dWord;

             int BufferSize_l = m_iImageWidth * 8;             // 16 bits are 2 bytes
             if (BufferSize_l != m_iScanlineSize)
                 return false;

             // Buffer allocate based upon size reported by errorhadnler callback
             byte[] ScanlineBuffer;
             try
             { ScanlineBuffer = new Byte[BufferSize_l]; }
             catch
             { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                 return false;
             }

             // Set up ReadBackGround function to report progress and  initialize data
             Report.SetReportProgressInterval(m_iImageLength);
             FileInfo.SetFileInfo(m_iImageWidth, m_iImageLength, FileInfo.EFileType.Gray32);

             // Read tiff and fill datamap
             using (Tiff tiff = Tiff.Open(zFilespec, "r"))
                {
                 if (tiff == null)
                     return false;

                 // Read scan line by scan line
                 for (y_l = 0; y_l < m_iImageLength; y_l++)
                    {if (!tiff.ReadScanline(ScanlineBuffer, y_l))
                        return false;

                     // Fill the datamap from scanline
                     xPosition_l = 0;          // ScanlineBuffer position
                     for (x_l = 0; x_l < m_iImageWidth; x_l++)
                        {
                            long     LLLP = ScanlineBuffer[xPosition_l++];   // low low low byte
                            long     LHLP = ScanlineBuffer[xPosition_l++];   // high low low byte
                            long     LLHP = ScanlineBuffer[xPosition_l++];   // low high low byte
                            long     HHLP = ScanlineBuffer[xPosition_l++];   // high high low byte
                            long     LLHP2 = ScanlineBuffer[xPosition_l++];   // low low hight byte
                            long     LHHP2 = ScanlineBuffer[xPosition_l++];   // high low hight byte
                            long     LLHP2p = ScanlineBuffer[xPosition_l++];   // low high hight byte
                            long     HHHP2 = ScanlineBuffer[xPosition_l++];   // high high hight byte

                             // Only the top byte with the sign bit cleared reaches the preview, so
                             // the gray level is always in 0..127. dWord is assembled but never
                             // used for the pixel.
                             if (HHHP2 <= 127)
                             dWord = (HHHP2 << 56) + (LLHP2p << 48) + (LHHP2 << 40) + (LLHP2 << 32) + (HHLP << 24) + (LLHP << 16) + (LHLP << 8) + LLLP;
                             else
                                {HHHP2 &= (byte)127;
                                 dWord = (HHHP2 << 56) + (LLHP2p << 48) + (LHHP2 << 40) + (LLHP2 << 32) + (HHLP << 24) + (LLHP << 16) + (LHLP << 8) + LLLP;
                                }

                             // Negative and positive samples with the same magnitude in the top
                             // seven bits get the same gray level, because the sign bit was masked
                             // off.
                             cImage.SetARGB(x_l, y_l, (byte)255, (byte)HHHP2, (byte)HHHP2, (byte)HHHP2);
                        }
                     Report.ReportProgress(y_l, cBackgroundWorker);
                     }
                }
             return true;
             }
        #endregion
     }
    }
