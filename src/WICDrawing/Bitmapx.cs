using System;
using System.Drawing; //Must include "System.Drawing" on the References Tab - "Specific References: Add..."
using System.Windows; //Must include "PresentationCore" on the References Tab - "Specific References: Add..."
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Reflection; //For method name retrieval.
using System.IO;
using System.Drawing.Imaging;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties; //For resource string file use.

namespace QUAMERA.HMES.WICDrawing
{
    internal static class Bitmapx
    {
        //--------------------------------------------------------------------------------
        public static Bitmap CopyBitmapSourceToBitmap(BitmapSource bmpBitmapSource)
        {
            // Any failure, including a null argument, gives null instead of an exception.
            try
            {
                Bitmap cBmpSys = null;
                Bitmap cBitmap = null;
                using (MemoryStream cMemoryStream = new MemoryStream())
                {
                    // Encoding to PNG and decoding again moves the pixels between the two bitmap
                    // models without lossy compression.
                    PngBitmapEncoder cPngBitmapEncoder = new PngBitmapEncoder();
                    cPngBitmapEncoder.Frames.Add(BitmapFrame.Create(bmpBitmapSource));
                    cPngBitmapEncoder.Save(cMemoryStream);
                    // The Bitmap is built while the stream is still open, because a System.Drawing
                    // Bitmap read from a stream keeps using that stream.
                    cBmpSys = new Bitmap(cMemoryStream); //All test pass.
                    if (cBmpSys is not null)
                    {
                        // Copying into a new Bitmap cuts its tie to the stream, which is disposed when
                        // the using block ends, so the returned bitmap stays usable after that.
                        try
                        { cBitmap = new(cBmpSys); }
                        finally
                        { cBmpSys.Dispose(); }
                    }
                }
                return cBitmap;
            }
            catch
            { return null; }
        }
        //--------------------------------------------------------------------------------
        public static BitmapSource CopyBitmapToBitmapSource(Bitmap cBitmap)
        {
            // Any failure, including a null bitmap, gives null instead of an exception.
            try
            {
                using (MemoryStream cMemoryStream = new MemoryStream()) //All test pass.
                {
                    cBitmap.Save(cMemoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    // The stream is at its end after Save; without the rewind the decoder would
                    // read no data.
                    cMemoryStream.Position = 0; //Reset position.
                    BitmapImage cBitmapImage = new BitmapImage();
                    cBitmapImage.BeginInit();
                    cBitmapImage.StreamSource = cMemoryStream;
                    // OnLoad decodes all pixels during EndInit, so the returned image no longer
                    // needs the memory stream that is disposed when the using block ends.
                    cBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    cBitmapImage.EndInit();
                    return cBitmapImage;
                }
            }
            catch
            { return null; }
        }
        //--------------------------------------------------------------------------------
        public static bool CropAndSave(BitmapSource bitmapSource, Int32Rect rectCrop, string zFilespec)
        {
            // A crop rectangle that falls outside the source makes CroppedBitmap throw, which is
            // turned into a false result here.
            try
            {
                if ((bitmapSource == null) == true)
                { return false; } //Could not load file?
                //
                if (string.IsNullOrEmpty(zFilespec) == true)
                { return false; }
                //
                CroppedBitmap cCroppedBitmap = new CroppedBitmap(bitmapSource, rectCrop);
                //Cropping to the new width & height can produce a bitmap that is shifted to the left by a pixel or two.
                //This is not a problem with this code and is likely and issue with the system .NET code.
                return SaveBitmap(cCroppedBitmap, zFilespec);
            }
            catch
            { return false; }
        }
        //--------------------------------------------------------------------------------
        public static bool CropAndSave(BitmapSource bitmapSource, int iX, int iY, int iWidth, int iHeight, string zFilespec)
        {
            try
            {
                if ((bitmapSource == null) == true)
                { return false; } //Could not load file?
                //
                if (string.IsNullOrEmpty(zFilespec) == true)
                { return false; }
                //
                if (iWidth == 0)
                { return false; }
                //
                if (iHeight == 0)
                { return false; }
                //
                Int32Rect rectCrop = new(iX, iY, iWidth, iHeight);
                CroppedBitmap cCroppedBitmap = new CroppedBitmap(bitmapSource, rectCrop);
                //Cropping to the new width & height can produce a bitmap that is shifted to the left by a pixel or two.
                //This is not a problem with this code and is likely and issue with the system .NET code.
                return SaveBitmap(cCroppedBitmap, zFilespec);
            }
            catch
            { return false; }
        }
        //--------------------------------------------------------------------------------
        public static byte[] GetByteArray(BitmapSource bitmapSource)
        {
            int iHeight = bitmapSource.PixelHeight;
            int iStride = GetStride(bitmapSource);

            // Height times stride is the exact size CopyPixels needs; a smaller buffer makes
            // CopyPixels throw. The product can overflow int for very large images.
            byte[] baBitmap = new byte[iHeight * iStride];
            bitmapSource.CopyPixels(baBitmap, iStride, 0);
            return baBitmap;
        }
        //--------------------------------------------------------------------------------
        public static int GetBytesPerPixel(BitmapSource bitmapSource)
        {
            // Rounds bits up to whole bytes, so 24 bits gives 3, 32 gives 4, and any 1 to 8 bit
            // format gives 1.
            return (bitmapSource.Format.BitsPerPixel + 7) / 8;
        }
        //--------------------------------------------------------------------------------
        //Used when the Width of the bitmap is not known and the byte array was changed "By-Val".
        public static int GetHeight(byte[] baBitmapArray, int iStride)
        {
            // Gives the row count only when the array length is a whole multiple of the stride;
            // any remainder is truncated. A zero stride divides a float by zero and the cast
            // result is undefined, so iStride must be positive.
            return (int)((float)baBitmapArray.Length / (iStride));
        }
        //--------------------------------------------------------------------------------
        //WIC uses BGRA.
        public static int GetPixelAverage(ref byte[] baBitmapArray, int iX, int iY, int iStride, int iBytesPerPixel)
        {
            float fPixelAverage = 0;
            for (int i = 0; i < iBytesPerPixel; i++)
            { fPixelAverage += baBitmapArray[(iX * iBytesPerPixel) + (iY * iStride) + i]; }
            // The factor 255 / (255 * iBytesPerPixel) reduces to 1 / iBytesPerPixel, so this is
            // the plain mean of the channel bytes, truncated toward zero. Example: BGRA bytes 10,
            // 20, 30, 255 sum to 315, and 315 / 4 = 78.75 returns 78. Alpha is counted as a
            // channel when present.
            return (int)(fPixelAverage * (255f / (255f * iBytesPerPixel)));
        }
        //--------------------------------------------------------------------------------
        //Used for setting and reading the individual pixels in the byte array.
        public static int GetStride(BitmapSource bitmapSource)
        {
            // Rounds the row bits up to whole bytes with no padding to a 4-byte boundary, so the
            // buffer is exactly PixelWidth * BitsPerPixel / 8 per row, rounded up. Example: 5
            // pixels at 24 bits gives (120 + 7) / 8 = 15 bytes, not 16. Every offset in the pixel
            // helpers assumes this stride.
            return (bitmapSource.PixelWidth * bitmapSource.Format.BitsPerPixel + 7) / 8;
        }
        //--------------------------------------------------------------------------------
        //Used when the Width of the bitmap is needed and the byte array was changed "By-Ref".
        public static int GetWidth(int iStride, int iBytesPerPixel)
        {
            // Gives the pixel width only when the stride has no padding bytes, as GetStride
            // produces; a stride of 15 with 3 bytes per pixel gives 5.
            return (int)((float)iStride / iBytesPerPixel);
        }
        //--------------------------------------------------------------------------------
        public static BitmapSource LoadBitmap(string zFilespec)
        {
            try
            {
                //General WIC reference can be found here: http://msdn2.microsoft.com/en-us/library/aa964257.aspx
                //Handling of indexed bitmaps is explained here: http://blogs.msdn.com/jaimer/archive/2007/08/01/steering-indexed-bitmaps-in-wpf-and-silverlight.aspx
                BitmapSource bmpBitmapSource = null;
                //
                if (string.IsNullOrEmpty(zFilespec) == true)
                { return null; }
                string zSelectedFileExt = Extension.GetExtension(zFilespec);
                if (string.IsNullOrEmpty(zSelectedFileExt) == true)
                { return null; }
                // The extension is compared in lower case, so ".PNG" and ".png" both load.
                zSelectedFileExt = zSelectedFileExt.ToLower();
                // An extension not listed here drops through and leaves the result null, the same
                // as a failed load.
                switch (zSelectedFileExt)
                {
                    case ".bmp": //WIC supported formats from: http://msdn.microsoft.com/en-us/library/aa970369.aspx
                        // OnLoad decodes the whole frame before the stream is disposed at the end
                        // of the using block, so the returned source does not hold the file open.
                        // Only the first frame is kept, so multi-frame GIF and TIFF files give
                        // just their first image.
                        using (Stream cLoadImageStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read)) //FileAccess.ReadWrite will conflict with other running programs and display errors.
                        { bmpBitmapSource = new BmpBitmapDecoder(cLoadImageStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad).Frames[0]; }
                        break;
                    case ".gif":
                        using (Stream cLoadImageStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read)) //FileAccess.ReadWrite will conflict with other running programs and display errors.
                        { bmpBitmapSource = new GifBitmapDecoder(cLoadImageStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad).Frames[0]; }
                        break;
                    case ".jpe": case ".jpg": case ".jpeg":
                        using (Stream cLoadImageStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read)) //FileAccess.ReadWrite will conflict with other running programs and display errors.
                        { bmpBitmapSource = new JpegBitmapDecoder(cLoadImageStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad).Frames[0]; }
                        break;
                    case ".png":
                        using (Stream cLoadImageStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read)) //FileAccess.ReadWrite will conflict with other running programs and display errors.
                        { bmpBitmapSource = new PngBitmapDecoder(cLoadImageStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad).Frames[0]; }
                        break;
                    case ".tif": case ".tiff":
                        using (Stream cLoadImageStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read)) //FileAccess.ReadWrite will conflict with other running programs and display errors.
                        { bmpBitmapSource = new TiffBitmapDecoder(cLoadImageStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad).Frames[0]; }
                        break;
                }
                //
                return bmpBitmapSource;
            }
            catch
            { return null; }
        }
        //--------------------------------------------------------------------------------
        public static void ResizeBitmapSource(ref BitmapSource bmpBitmapSource, int iNewWidth, int iNewHeight)
        {
            // PixelWidth and PixelHeight are used so the scale factors give the requested size in
            // pixels whatever the image DPI is.
            double fSrcWidth = bmpBitmapSource.PixelWidth;
            double fSrcHeight = bmpBitmapSource.PixelHeight;
            //
            double fScaleX = iNewWidth / fSrcWidth;
            double fScaleY = iNewHeight / fSrcHeight;
            // A zero source width or height gives an infinite or NaN scale factor.
            TransformedBitmap cResizedBitmapSource = new TransformedBitmap(bmpBitmapSource, new ScaleTransform(fScaleX, fScaleY));
            bmpBitmapSource = null; //Free memory.
            // The caller's reference is replaced; the TransformedBitmap computes its pixels from
            // the original source when they are read.
            bmpBitmapSource = cResizedBitmapSource;
        }
        //--------------------------------------------------------------------------------
        public static bool SaveBitmap(BitmapSource bmpSource, string zFilespec)
        {
            if (bmpSource == null)
            { return false; }
            if (string.IsNullOrEmpty(zFilespec) == true)
            { return false; }
            // A backup copy of any existing file is made before the encoder overwrites it with
            // FileMode.Create.
            Filex.CreateFileBackup(zFilespec);
            // Extension.GetExtension is expected to return a non-null value here, since ToLower is
            // called on it directly and nothing outside the switch catches an exception.
            string zFileExt = Extension.GetExtension(zFilespec).ToLower();
            switch (FileFilter.FileTypeFromExtension(zFileExt))
            {
                case FileFilter.EFileType.BMP:
                    return SaveBitmapSourceToBMPFile(zFilespec, bmpSource);
                case FileFilter.EFileType.GIF:
                    return SaveBitmapSourceToGIFFile(zFilespec, bmpSource);
                case FileFilter.EFileType.JPG:
                    return SaveBitmapSourceToJPGFile(zFilespec, bmpSource);
                case FileFilter.EFileType.PNG:
                    return SaveBitmapSourceToPNGFile(zFilespec, bmpSource);
                case FileFilter.EFileType.TIF:
                    return SaveBitmapSourceToTIFFile(zFilespec, bmpSource);
                // Types that are not listed return false without writing anything, although the
                // backup step above has already run.
                default:
                    return false;
            }
        }
        //--------------------------------------------------------------------------------
        private static bool SaveBitmapSourceToBMPFile(string zFilespec, BitmapSource bmpSource)
        {
            try
            {
                BmpBitmapEncoder cBmpBitmapEncoder = new BmpBitmapEncoder();
                cBmpBitmapEncoder.Frames.Add(BitmapFrame.Create(bmpSource));
                //Cannot modify the file while a previous version is open or while another application has it open.
                using (FileStream cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                { cBmpBitmapEncoder.Save(cFileStream); }
                // True is returned only after the encoder has written the whole file and the
                // stream has been closed.
                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged and handed to ErrorManager, so callers only need to check
                // the false result.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Bitmap, MethodBase.GetCurrentMethod(), Resources.z_BitmapSaveWarning_EventLog);
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                return false;
            }
        }
        //--------------------------------------------------------------------------------
        private static bool SaveBitmapSourceToGIFFile(string zFilespec, BitmapSource bmpSource)
        {
            try
            {
                GifBitmapEncoder cGifBitmapEncoder = new GifBitmapEncoder();
                cGifBitmapEncoder.Frames.Add(BitmapFrame.Create(bmpSource));
                //Cannot modify the file while a previous version is open or while another application has it open.
                using (FileStream cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                { cGifBitmapEncoder.Save(cFileStream); }
                return true;
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Bitmap, MethodBase.GetCurrentMethod(), Resources.z_BitmapSaveWarning_EventLog);
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                return false;
            }
        }
        //--------------------------------------------------------------------------------
        private static bool SaveBitmapSourceToJPGFile(string zFilespec, BitmapSource bmpSource)
        {
            try
            {
                JpegBitmapEncoder cJpegBitmapEncoder = new JpegBitmapEncoder();
                // 100 is the top of the JPEG quality range of 1 to 100; the output is still lossy.
                cJpegBitmapEncoder.QualityLevel = 100; //High quality
                cJpegBitmapEncoder.Frames.Add(BitmapFrame.Create(bmpSource));
                //Cannot modify the file while a previous version is open or while another application has it open.
                using (FileStream cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                { cJpegBitmapEncoder.Save(cFileStream); }
                return true;
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Bitmap, MethodBase.GetCurrentMethod(), Resources.z_BitmapSaveWarning_EventLog);
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                return false;
            }
        }
        //--------------------------------------------------------------------------------
        private static bool SaveBitmapSourceToPNGFile(string zFilespec, BitmapSource bmpSource)
        {
            try
            {
                PngBitmapEncoder cPngBitmapEncoder = new PngBitmapEncoder();
                cPngBitmapEncoder.Interlace = PngInterlaceOption.Off; //PNG supports reduced image lines during download with interlacing.
                cPngBitmapEncoder.Frames.Add(BitmapFrame.Create(bmpSource));
                //Cannot modify the file while a previous version is open or while another application has it open.
                using (FileStream cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                { cPngBitmapEncoder.Save(cFileStream); }
                return true;
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Bitmap, MethodBase.GetCurrentMethod(), Resources.z_BitmapSaveWarning_EventLog);
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                return false;
            }
        }
        //--------------------------------------------------------------------------------
        private static bool SaveBitmapSourceToTIFFile(string zFilespec, BitmapSource bmpSource)
        {
            try
            {
                TiffBitmapEncoder cTiffBitmapEncoder = new TiffBitmapEncoder();
                // No compression keeps the pixel data exactly as given and readable by the widest
                // range of TIFF readers.
                cTiffBitmapEncoder.Compression = TiffCompressOption.None;
                cTiffBitmapEncoder.Frames.Add(BitmapFrame.Create(bmpSource));
                //Cannot modify the file while a previous version is open or while another application has it open.
                using (FileStream cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                { cTiffBitmapEncoder.Save(cFileStream); }
                return true;
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Bitmap, MethodBase.GetCurrentMethod(), Resources.z_BitmapSaveWarning_EventLog);
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                return false;
            }
        }
        //--------------------------------------------------------------------------------
        //WIC uses BGRA.
        public static void SetPixelBgra32(ref byte[] baBitmapArray, int iX, int iY, int iStride, System.Windows.Media.Color cColor)
        {
            // Offsets assume a 4-byte Bgra32 or Pbgra32 layout; bytes go in the order B, G, R, A.
            // An offset past the end of the array throws IndexOutOfRangeException.
            baBitmapArray[iX * 4 + iY * iStride] = cColor.B;
            baBitmapArray[iX * 4 + iY * iStride + 1] = cColor.G;
            baBitmapArray[iX * 4 + iY * iStride + 2] = cColor.R;
            baBitmapArray[iX * 4 + iY * iStride + 3] = cColor.A;
        }
        //--------------------------------------------------------------------------------
        public static void SetPixelRgb24(ref byte[] baBitmapArray, int iX, int iY, int iStride, System.Windows.Media.Color cColor)
        {
            // Offsets assume a 3-byte Rgb24 layout, so bytes go in the order R, G, B. For a Bgr24
            // buffer this would swap red and blue.
            baBitmapArray[iX * 3 + iY * iStride] = cColor.R;
            baBitmapArray[iX * 3 + iY * iStride + 1] = cColor.G;
            baBitmapArray[iX * 3 + iY * iStride + 2] = cColor.B;
        }
        //--------------------------------------------------------------------------------
    }
}
