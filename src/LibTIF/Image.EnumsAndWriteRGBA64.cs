/*
 * Writes an 8-bit-per-channel image from the Imagemap namespace to a TIF file as 16-bit RGBA, one
 * scanline at a time. It also declares the format enums, option lists and static TIFF description
 * fields of the partial Image class. WriteRGBA64 installs MyErrorHandler, allocates one row buffer
 * and sets the TIFF tags. It then fills and writes each row, reporting progress and checking for
 * cancellation after every row, and returns false on any failure.
 */
using BitMiracle.LibTiff.Classic;
using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.LibTIF
{
    internal static partial class Image
    {
        #region Enum and Array
        public enum ETifReadMethod
        {
            Normalize,
            Scale
        }

        public enum ETifCompression
        {
            None,
            LZW,
        }

        public enum ETifFormat
        {
            Unknown,
            G8,  // Grayscale8
            G16S,
            G16U,
            G16UA,
            G32S,
            G32U,
            G64S,
            G64U,  // Grayscale64
            F32,
            F64,
            RGB24,
            RGBA32,
            RGB48,
            RGBA64
        }
        #endregion

        #region Variable
        /// <summary>
        /// Entries follow the member order of ETifCompression and ETifReadMethod, so index 0 of
        /// each list names the first member (None, Normalize) and index 1 the second.
        /// </summary>
        public static string[] TifCompressionList = new string[] { Resources.zLibTif_Compression_None, Resources.zLibTif_Compression_LZW };
        public static string[] TifReadMethodList = new string[] { Resources.z_Normalize, Resources.z_Scale };

        /// <summary>
        /// Static fields describing a TIF's layout, shared by the whole static partial class rather
        /// than held per call; WriteRGBA64 does not read or set them.
        /// </summary>
        private static Image.ETifFormat m_eTifFormat = Image.ETifFormat.Unknown;
        private static int m_iImageWidth = 0;
        private static int m_iImageLength = 0;
        private static int m_iTileWidth = 0; 
        private static int m_iTileLength = 0;
        private static int m_iSamplesPerPixel = 0;
        private static int m_iBitsPerSample = 0;
        private static int m_iSampleFormat = 0;
        private static int m_iCompression = 0;
        private static int m_iScanlineSize = 0;
        private static bool m_nIsTiled = false;
        private static bool m_nFormatHasAlpha = false;
        private static int m_iVoidValueLength = 0;
        private static float m_fVoidValue = 0.0f;

        #endregion

        #region Private Function
        /// <summary>
        /// TIF RGBA64的输出。
        /// </summary>
        public static bool WriteRGBA64(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec)) return false;
            if (cImage.IsNullOrEmpty()) return false;
            
            // Installed before Tiff.Open so that LibTiff errors raised while opening or writing
            // reach ErrorManager; the handler applies to the whole process.
            Tiff.SetErrorHandler(new MyErrorHandler());
            int iWidth = cImage.Width;
            int iLength = cImage.Length;

            byte[] pBuffer;
            try
            {
                // One row holds four samples of two bytes per pixel, so a width of 1000 gives 8000
                // bytes; a product that overflows int turns negative, and the allocation then
                // throws and lands in the catch.
                pBuffer = new byte[iWidth * 8];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);

                return false;
            }
            // Sets the progress range to the row count before the loop calls ReportProgress with
            // each row index.
            Report.SetReportProgressInterval(iLength);

            using (Tiff cTiff = Tiff.Open(zFilespec, "w"))
            {
                if (cTiff == null) return false;

                cTiff.SetField(TiffTag.IMAGEWIDTH, iWidth);
                cTiff.SetField(TiffTag.IMAGELENGTH, iLength);
                cTiff.SetField(TiffTag.SAMPLESPERPIXEL, 4); 
                // Declares the fourth sample as unassociated alpha, so readers do not treat the
                // colour samples as premultiplied.
                cTiff.SetField(TiffTag.EXTRASAMPLES, 1, new short[] { (short)ExtraSample.UNASSALPHA });
                cTiff.SetField(TiffTag.BITSPERSAMPLE, 16);
                cTiff.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                // The whole image forms a single strip.
                cTiff.SetField(TiffTag.ROWSPERSTRIP, iLength);
                cTiff.SetField(TiffTag.XRESOLUTION, 96.0);
                cTiff.SetField(TiffTag.YRESOLUTION, 96.0);
                cTiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                cTiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                cTiff.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                cTiff.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);

                switch (eTifCompression)
                {
                    case ETifCompression.None:
                        cTiff.SetField(TiffTag.COMPRESSION, Compression.NONE);
                        break;
                    default:
                        // Any value other than None selects LZW.
                        cTiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
                        break;
                }

                int pOffsetBuffer;
                for (int y = 0; y < iLength; y++)
                {
                    // Each row restarts at the start of the buffer, and the same buffer is reused
                    // for every row.
                    pOffsetBuffer = 0;
                    for (int x = 0; x < iWidth; x++)
                    {
                        // Each colour byte is paired with a zero byte in its 16-bit sample, so its
                        // stored value depends on the file's byte order. Alpha fills both bytes,
                        // so 255 becomes 0xFFFF and 0 stays 0 in either order.
                        pBuffer[pOffsetBuffer++] = 0;
                        pBuffer[pOffsetBuffer++] = cImage.Red(x, y);
                        pBuffer[pOffsetBuffer++] = 0;
                        pBuffer[pOffsetBuffer++] = cImage.Green(x, y);
                        pBuffer[pOffsetBuffer++] = 0;
                        pBuffer[pOffsetBuffer++] = cImage.Blue(x, y);
                        pBuffer[pOffsetBuffer++] = cImage.Alpha(x, y);
                        pBuffer[pOffsetBuffer++] = cImage.Alpha(x, y);
                    }
                    // A failed write leaves a partial file and returns false; the using block
                    // still closes the Tiff.
                    if (!cTiff.WriteScanline(pBuffer, y)) return false;
                    Report.ReportProgress(y, cBackgroundWorker);
                    // Cancelling stops after the current row and returns false, since the file
                    // then has fewer rows than its declared length.
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker)) return false;
                }
            }

            return true;
        }
        #endregion
    }
}
