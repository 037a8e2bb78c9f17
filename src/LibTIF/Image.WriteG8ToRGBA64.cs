/*
 * Writes in-memory pictures to TIFF files with BitMiracle LibTiff.Net, one method per output
 * layout: 8-bit grayscale, 8- or 16-bit RGB, and 8- or 16-bit RGB with alpha. Each method checks
 * its inputs, installs the error handler, allocates one row buffer sized width times bytes per
 * pixel, and opens the file. It then sets the same baseline tags with the whole image in a single
 * strip, and fills and writes that buffer row by row from the top, reporting progress and checking
 * the BackgroundWorker after every row. Datamap overloads scale one value per pixel, let
 * ColorComponents place it in the row, and delete the file when cancelled. Imagemap.Image
 * overloads copy each pixel's own channels. Only the grayscale writer installs a tag extender and
 * writes extra tags, restoring the previous extender afterwards.
 */
using System;
using System.ComponentModel;
using BitMiracle.LibTiff.Classic;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.LibTIF;

internal static partial class Image
{
    /// <summary>
    /// Output TIFF Grayscale 8 bits per pixel.<br/> 
    /// One sample per pixel.
    /// </summary>
    /// <param name="zFilespec"></param>
    /// <param name="cImage"></param>
    /// <param name="cBackgroundWorker"></param>
    /// <param name="eTifCompression"></param>
    /// <returns>The success state.</returns>
    public static bool WriteG8(string zFilespec, Imagemap.Image cImage, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
    {
        // An empty path or an empty image ends the call with false before any LibTiff state is
        // changed or any file is created.
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }
        if (Imagemap.Common.IsNullOrEmpty(cImage))
        {
            return false;
        }
        // LibTiff.Net keeps one process-wide error handler, so each writer here installs
        // MyErrorHandler again instead of relying on an earlier call.
        Tiff.SetErrorHandler(new MyErrorHandler());

        int iWidth;
        byte[] aRowBufferG8;
        // With one 8-bit sample per pixel, the width in pixels is also the number of bytes per
        // row; Length is the number of rows.
        int iWidthG8 = cImage.Width;
        int iHeightG8 = cImage.Length;
        // A failed allocation is recorded through ErrorManager and reported as false before any
        // file is opened.
        try
        {
            aRowBufferG8 = new byte[iWidthG8];
        }
        catch
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        // The reporting interval is derived from the row count, which matches the row index later
        // passed to ReportProgress.
        BackgroundWorkerProgress.Report.SetReportProgressInterval(iHeightG8);
        // SetTagExtender returns the extender that was active, which is kept in m_parentExtender
        // so it can be put back later. The extender is installed before Tiff.Open because
        // LibTiff.Net runs tag extenders when a file is opened, so any tags that TagExtender
        // registers are known to tiffImage.
        m_parentExtender = Tiff.SetTagExtender(TagExtender);
        // Mode "w" creates or overwrites the file, and a null result means it could not be opened.
        // Leaving the using block disposes the Tiff, which flushes and closes the file.
        using (Tiff tiffImage = Tiff.Open(zFilespec, "w"))
        {
            if (tiffImage is null)
            {
                return false;
            }

            // The baseline layout is one 8-bit sample per pixel, stored top row first, with the
            // whole image in one strip because ROWSPERSTRIP equals the height. MINISBLACK makes 0
            // black and 255 white.
            tiffImage.SetField(TiffTag.IMAGEWIDTH, iWidthG8);
            tiffImage.SetField(TiffTag.IMAGELENGTH, iHeightG8);
            tiffImage.SetField(TiffTag.SAMPLESPERPIXEL, 1);
            tiffImage.SetField(TiffTag.BITSPERSAMPLE, 8);
            tiffImage.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
            tiffImage.SetField(TiffTag.ROWSPERSTRIP, iHeightG8);
            tiffImage.SetField(TiffTag.XRESOLUTION, 96.0);
            tiffImage.SetField(TiffTag.YRESOLUTION, 96.0);
            tiffImage.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
            tiffImage.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            tiffImage.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
            tiffImage.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
            // Any compression choice other than None selects LZW.
            if (eTifCompression == ETifCompression.None)
            {
                tiffImage.SetField(TiffTag.COMPRESSION, Compression.NONE);
            }
            else
            {
                tiffImage.SetField(TiffTag.COMPRESSION, Compression.LZW);
            }
            // These tags are written with the others before the first scanline, because LibTiff
            // expects the directory fields to be set before image data is written.
            WriteGeoTIFFTags(tiffImage);

            // Rows are written strictly in increasing order from 0, which LibTiff's scanline
            // interface requires when the strip is compressed. The single row buffer is reused for
            // every row.
            for (int rowY = 0; rowY < iHeightG8; rowY++)
            {
                for (iWidth = 0; iWidth < iWidthG8; iWidth++)
                {
                    // iWidth is the column index rather than the width; Grayscale supplies the
                    // byte for that column in row rowY.
                    aRowBufferG8[iWidth] = cImage.Grayscale(iWidth, rowY);
                }
            
                // A failed scanline write returns false at once, and the using block still closes
                // the file.
                if (!tiffImage.WriteScanline(aRowBufferG8, rowY))
                {
                    return false;
                }

                // After each row, progress is reported and the worker is checked; a cancellation
                // request stops the loop, leaving only the rows written so far in the file.
                BackgroundWorkerProgress.Report.ReportProgress(rowY, cBackgroundWorker);
                if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                {
                    break;
                }
            }
        }
        // Reinstates the extender that was active before the call, so later Tiff.Open calls get
        // the earlier set of tags.
        Tiff.SetTagExtender(m_parentExtender);
        return true;
    }

    /// <summary>
    /// Output TIFF RGB 24 Standard TIFF.<br/>
    /// Colors are from component.<br/>
    /// 24 bits per pixel.<br/>
    /// RGB.<br/>
    /// 8 bits per sample.<br/>
    /// </summary>
    /// <param name="zFilespec"></param>
    /// <param name="cDatamap"></param>
    /// <param name="eColorComponent"></param>
    /// <param name="cBackgroundWorker"></param>
    /// <param name="eTifCompression"></param>
    /// <returns>The success state.</returns>
    public static bool WriteRGB24(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
    {
        // The same input checks as the other writers return false before anything is opened.
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }
        if (Datamap.IsNullOrEmpty(cDatamap))
        {
            return false;
        }
        Tiff.SetErrorHandler(new MyErrorHandler());

        int x, y, i;
        byte[] dataArray;
        byte dataByte;
        // Each pixel takes one value from cDatamap.Array, indexed [row][column]. The buffer holds
        // three bytes per pixel, so a 100-pixel row needs 300 bytes.
        int imageWidth = cDatamap.Width;
        int imageLength = cDatamap.Length;
        
        try
        {
            dataArray = new byte[imageWidth * 3];
        }
        catch
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        BackgroundWorkerProgress.Report.SetReportProgressInterval(imageLength);
        using (Tiff img = Tiff.Open(zFilespec, "w"))
        {
            if (img is null)
            {
                return false;
            }

            // Three 8-bit samples per pixel are interleaved in one plane (CONTIG) in R, G, B
            // order. No tag extender is installed here, unlike in WriteG8.
            img.SetField(TiffTag.IMAGEWIDTH, imageWidth);
            img.SetField(TiffTag.IMAGELENGTH, imageLength);
            img.SetField(TiffTag.SAMPLESPERPIXEL, 3);
            img.SetField(TiffTag.BITSPERSAMPLE, 8);
            img.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
            img.SetField(TiffTag.ROWSPERSTRIP, imageLength);
            img.SetField(TiffTag.XRESOLUTION, 96.0);
            img.SetField(TiffTag.YRESOLUTION, 96.0);
            img.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
            img.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            img.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
            img.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
            if (eTifCompression == ETifCompression.None)
            {
                img.SetField(TiffTag.COMPRESSION, Compression.NONE);
            }
            else
            {
                img.SetField(TiffTag.COMPRESSION, Compression.LZW);
            }

            for (y = 0; y < imageLength; y++)
            {
                // x is the byte offset of the current pixel in dataArray and is reset at the start
                // of each row.
                x = 0;
                for (i = 0; i < imageWidth; i++)
                {
                    // The factor 2.55 maps 100 onto 255, and the cast drops the fraction: a value
                    // of 50 gives about 127.5 and is stored as 127.
                    dataByte = (byte)(cDatamap.Array[y][i] * 2.55f);
                    // WriteColorToByteArrayRGB24 decides from eColorComponent how dataByte fills
                    // the three bytes at offset x; x then advances by the 3-byte pixel stride.
                    ColorComponents.WriteColorToByteArrayRGB24(dataArray, x, dataByte, eColorComponent);
                    x += 3;
                }
            
                // A write failure returns false right away, leaving the file as it stands when the
                // using block closes it.
                if (!img.WriteScanline(dataArray, y))
                {
                    return false;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                {
                    break;
                }
            }
        }
        // The check runs after the using block, so the Tiff is already disposed and the file
        // closed when File.Delete runs. A cancelled export leaves no file and reports false.
        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
        {
            System.IO.File.Delete(zFilespec);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Output TIFF RGB 24 Standard TIFF.<br/>
    /// Colors are from image ignore transparency.<br/>
    /// 24 bits per pixel.<br/>
    /// RGB.<br/>
    /// 8 bits per sample.<br/>
    /// </summary>
    /// <param name="zFilespec"></param>
    /// <param name="cImage"></param>
    /// <param name="cBackgroundWorker"></param>
    /// <param name="eTifCompression"></param>
    /// <returns>The success state.</returns>
    public static bool WriteRGB24(string zFilespec, Imagemap.Image cImage, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
    {
        // Returns false on an empty path or empty image before touching LibTiff.
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }
        if (Imagemap.Common.IsNullOrEmpty(cImage))
        {
            return false;
        }
        Tiff.SetErrorHandler(new MyErrorHandler());

        int x, imageX, imageY;
        byte[] dataArray;
        // Each pixel becomes three bytes in R, G, B order, matching Photometric.RGB with
        // contiguous samples; the image's alpha is not read.
        int imageWidth = cImage.Width;
        int imageLength = cImage.Length;
        
        try
        {
            dataArray = new byte[imageWidth * 3];
        }
        catch
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }

        BackgroundWorkerProgress.Report.SetReportProgressInterval(imageLength);
        using (Tiff img = Tiff.Open(zFilespec, "w"))
        {
            if (img is null)
            {
                return false;
            }

            img.SetField(TiffTag.IMAGEWIDTH, imageWidth);
            img.SetField(TiffTag.IMAGELENGTH, imageLength);
            img.SetField(TiffTag.SAMPLESPERPIXEL, 3);
            img.SetField(TiffTag.BITSPERSAMPLE, 8);
            img.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
            img.SetField(TiffTag.ROWSPERSTRIP, imageLength);
            img.SetField(TiffTag.XRESOLUTION, 96.0);
            img.SetField(TiffTag.YRESOLUTION, 96.0);
            img.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
            img.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            img.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
            img.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
            if (eTifCompression == ETifCompression.None)
            {
                img.SetField(TiffTag.COMPRESSION, Compression.NONE);
            }
            else
            {
                img.SetField(TiffTag.COMPRESSION, Compression.LZW);
            }

            for (imageY = 0; imageY < imageLength; imageY++)
            {
                x = 0;
                // Channels are copied unscaled, so each 8-bit image value becomes the 8-bit sample
                // directly.
                for (imageX = 0; imageX < imageWidth; imageX++)
                {
                    dataArray[x++] = cImage.Red(imageX, imageY);
                    dataArray[x++] = cImage.Green(imageX, imageY);
                    dataArray[x++] = cImage.Blue(imageX, imageY);
                }
            
                // A failed write returns false, and the file is closed as it stands.
                if (!img.WriteScanline(dataArray, imageY))
                {
                    return false;
                }

                BackgroundWorkerProgress.Report.ReportProgress(imageY, cBackgroundWorker);
                // A cancellation request stops the loop. This overload keeps the file and still
                // returns true, unlike the Datamap overloads.
                if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                {
                    break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Output TIFF RGB 48 Standard TIFF.<br/> 
    /// Colors are from component.<br/>
    /// 48 bits per pixel.<br/>
    /// RGB.<br/>
    /// 16 bits per sample.<br/>
    /// </summary>
    /// <param name="zFilespec"></param>
    /// <param name="cDatamap"></param>
    /// <param name="eColorComponent"></param>
    /// <param name="cBackgroundWorker"></param>
    /// <param name="eTifCompression"></param>
    /// <returns>The success state.</returns>
    public static bool WriteRGB48(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
    {
        // Returns false on an empty path or empty map before any file is created.
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }
        if (Datamap.IsNullOrEmpty(cDatamap))
        {
            return false;
        }
        Tiff.SetErrorHandler(new MyErrorHandler());

        int x, y, i;
        byte[] dataArray;
        ushort dataByte;
        int imageWidth = cDatamap.Width;
        int imageLength = cDatamap.Length;
        
        try
        {
            // Six bytes per pixel hold three 16-bit samples, so a 100-pixel row needs 600 bytes.
            dataArray = new byte[imageWidth * 6];
        }
        catch
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        BackgroundWorkerProgress.Report.SetReportProgressInterval(imageLength);
        using (Tiff img = Tiff.Open(zFilespec, "w"))
        {
            if (img is null)
            {
                return false;
            }

            img.SetField(TiffTag.IMAGEWIDTH, imageWidth);
            img.SetField(TiffTag.IMAGELENGTH, imageLength);
            img.SetField(TiffTag.SAMPLESPERPIXEL, 3);
            // Each sample is 16 bits wide, which is why the buffer stride is 6 rather than 3.
            img.SetField(TiffTag.BITSPERSAMPLE, 16);
            img.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
            img.SetField(TiffTag.ROWSPERSTRIP, imageLength);
            img.SetField(TiffTag.XRESOLUTION, 96.0);
            img.SetField(TiffTag.YRESOLUTION, 96.0);
            img.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
            img.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            img.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
            img.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
            if (eTifCompression == ETifCompression.None)
            {
                img.SetField(TiffTag.COMPRESSION, Compression.NONE);
            }
            else
            {
                img.SetField(TiffTag.COMPRESSION, Compression.LZW);
            }

            for (y = 0; y < imageLength; y++)
            {
                // x is the pixel's byte offset in the row buffer and starts again at 0 on every
                // row.
                x = 0;
                for (i = 0; i < imageWidth; i++)
                {
                    // The factor 655.35 maps 100 onto 65535, and the cast drops the fraction: 50
                    // gives about 32767.5 and is stored as 32767.
                    dataByte = (ushort)(cDatamap.Array[y][i] * 655.35f);
                    // WriteColorToByteArrayRGB48 decides from eColorComponent how the 16-bit value
                    // is laid into the six bytes at offset x, including its byte order; x then
                    // moves on by 6.
                    ColorComponents.WriteColorToByteArrayRGB48(dataArray, x, dataByte, eColorComponent);
                    x += 6;
                }
            
                if (!img.WriteScanline(dataArray, y))
                {
                    return false;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                {
                    break;
                }
            }
        }
        // Because this runs after the Tiff is disposed, the closed file can be deleted. A
        // cancelled export reports false and leaves no file behind.
        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
        {
            System.IO.File.Delete(zFilespec);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Output TIFF RGB 48 Standard TIFF.<br/> 
    /// Colors are from image, ignore transparency.<br/>
    /// 48 bits per pixel.<br/>
    /// RGB.<br/>
    /// 16 bits per sample.<br/>
    /// </summary>
    /// <param name="zFilespec"></param>
    /// <param name="cImage"></param>
    /// <param name="cBackgroundWorker"></param>
    /// <param name="eTifCompression"></param>
    /// <returns>The success state.</returns>
    public static bool WriteRGB48(string zFilespec, Imagemap.Image cImage, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
    {
        // Returns false on an empty path or empty image.
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }
        if (Imagemap.Common.IsNullOrEmpty(cImage))
        {
            return false;
        }
        Tiff.SetErrorHandler(new MyErrorHandler());

        int x, imageX, imageY;
        byte[] dataArray;
        int imageWidth = cImage.Width;
        int imageLength = cImage.Length;
        
        try
        {
            // Six bytes per pixel give three 16-bit samples filled from 8-bit channels.
            dataArray = new byte[imageWidth * 6];
        }
        catch
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        BackgroundWorkerProgress.Report.SetReportProgressInterval(imageLength);
        using (Tiff img = Tiff.Open(zFilespec, "w"))
        {
            if (img is null)
            {
                return false;
            }

            img.SetField(TiffTag.IMAGEWIDTH, imageWidth);
            img.SetField(TiffTag.IMAGELENGTH, imageLength);
            img.SetField(TiffTag.SAMPLESPERPIXEL, 3);
            // The output declares 16 bits per sample even though each source channel has only 8
            // bits.
            img.SetField(TiffTag.BITSPERSAMPLE, 16);
            img.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
            img.SetField(TiffTag.ROWSPERSTRIP, imageLength);
            img.SetField(TiffTag.XRESOLUTION, 96.0);
            img.SetField(TiffTag.YRESOLUTION, 96.0);
            img.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
            img.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            img.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
            img.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
            if (eTifCompression == ETifCompression.None)
            {
                img.SetField(TiffTag.COMPRESSION, Compression.NONE);
            }
            else
            {
                img.SetField(TiffTag.COMPRESSION, Compression.LZW);
            }

            for (imageY = 0; imageY < imageLength; imageY++)
            {
                x = 0;
                for (imageX = 0; imageX < imageWidth; imageX++)
                {
                    // Each 16-bit sample is two bytes, with 0 first and the 8-bit channel second.
                    // LibTiff.Net stores samples in host byte order by default, so on a
                    // little-endian host the stored value is the channel times 256: 255 becomes
                    // 65280, and 1 becomes 256.
                    dataArray[x++] = 0;
                    dataArray[x++] = cImage.Red(imageX, imageY);
                    dataArray[x++] = 0;
                    dataArray[x++] = cImage.Green(imageX, imageY);
                    dataArray[x++] = 0;
                    dataArray[x++] = cImage.Blue(imageX, imageY);
                }
            
                // A write failure returns false, and the using block closes the file.
                if (!img.WriteScanline(dataArray, imageY))
                {
                    return false;
                }

                BackgroundWorkerProgress.Report.ReportProgress(imageY, cBackgroundWorker);
                // A cancellation request stops the loop; the file is kept and the method returns
                // true.
                if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                {
                    break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Output TIFF RGBA 32 Standard TIFF.<br/>
    /// Colors are from component.<br/>
    /// 32 bits per pixel.<br/>
    /// RGB + Transparent.<br/>
    /// 8 bits per sample.
    /// </summary>
    /// <param name="zFilespec"></param>
    /// <param name="cDatamap"></param>
    /// <param name="eColorComponent"></param>
    /// <param name="cBackgroundWorker"></param>
    /// <param name="eTifCompression"></param>
    /// <returns>The success state.</returns>
    public static bool WriteRGBA32(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
    {
        // Returns false on an empty path or empty map before any file is created.
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }
        if (Datamap.IsNullOrEmpty(cDatamap))
        {
            return false;
        }
        Tiff.SetErrorHandler(new MyErrorHandler());

        int x, y, i;
        byte[] dataArray;
        byte dataByte;
        int imageWidth = cDatamap.Width;
        int imageLength = cDatamap.Length;
        
        try
        {
            // Four bytes per pixel hold R, G, B and alpha, so a 100-pixel row needs 400 bytes.
            dataArray = new byte[imageWidth * 4];
        }
        catch
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        BackgroundWorkerProgress.Report.SetReportProgressInterval(imageLength);
        using (Tiff img = Tiff.Open(zFilespec, "w"))
        {
            if (img is null)
            {
                return false;
            }

            img.SetField(TiffTag.IMAGEWIDTH, imageWidth);
            img.SetField(TiffTag.IMAGELENGTH, imageLength);
            img.SetField(TiffTag.SAMPLESPERPIXEL, 4);
            // The four samples are declared as three colour samples plus one extra sample.
            // UNASSALPHA marks that extra sample as unassociated alpha, meaning the colour values
            // are not premultiplied by it.
            img.SetField(TiffTag.EXTRASAMPLES, 1, new short[] { (short)ExtraSample.UNASSALPHA });
            img.SetField(TiffTag.BITSPERSAMPLE, 8);
            img.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
            img.SetField(TiffTag.ROWSPERSTRIP, imageLength);
            img.SetField(TiffTag.XRESOLUTION, 96.0);
            img.SetField(TiffTag.YRESOLUTION, 96.0);
            img.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
            img.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            img.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
            img.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
            if (eTifCompression == ETifCompression.None)
            {
                img.SetField(TiffTag.COMPRESSION, Compression.NONE);
            }
            else
            {
                img.SetField(TiffTag.COMPRESSION, Compression.LZW);
            }

            for (y = 0; y < imageLength; y++)
            {
                x = 0;
                for (i = 0; i < imageWidth; i++)
                {
                    // Uses the same 0..100 to 0..255 scaling as the 24-bit writer: 50 is stored as
                    // 127.
                    dataByte = (byte)(cDatamap.Array[y][i] * 2.55f);
                    // The pixel occupies bytes x to x+3, the last being the alpha sample;
                    // WriteColorToByteArrayRGBA32 fills them from dataByte and eColorComponent.
                    ColorComponents.WriteColorToByteArrayRGBA32(dataArray, x, dataByte, eColorComponent);
                    x += 4;
                }
            
                // A failed write returns false right away.
                if (!img.WriteScanline(dataArray, y))
                {
                    return false;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                {
                    break;
                }
            }
        }
        // Runs after disposal so the closed file can be deleted. Cancellation yields false and no
        // file.
        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
        {
            System.IO.File.Delete(zFilespec);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Output TIFF RGBA 32 Standard TIFF.<br/>
    /// Colors are from image.<br/>
    /// 32 bits per pixel.<br/>
    /// RGB + Transparent.<br/>
    /// 8 bits per sample.
    /// </summary>
    /// <param name="zFilespec"></param>
    /// <param name="cImage"></param>
    /// <param name="cBackgroundWorker"></param>
    /// <param name="eTifCompression"></param>
    /// <returns>The success state.</returns>
    public static bool WriteRGBA32(string zFilespec, Imagemap.Image cImage, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
    {
        // Returns false on an empty path or empty image.
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }
        if (Imagemap.Common.IsNullOrEmpty(cImage))
        {
            return false;
        }
        Tiff.SetErrorHandler(new MyErrorHandler());

        int x, imageX, imageY;
        byte[] dataArray;
        int imageWidth = cImage.Width;
        int imageLength = cImage.Length;
        
        try
        {
            // The row buffer holds four bytes per pixel for R, G, B and alpha.
            dataArray = new byte[imageWidth * 4];
        }
        catch
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        BackgroundWorkerProgress.Report.SetReportProgressInterval(imageLength);
        using (Tiff img = Tiff.Open(zFilespec, "w"))
        {
            if (img is null)
            {
                return false;
            }

            img.SetField(TiffTag.IMAGEWIDTH, imageWidth);
            img.SetField(TiffTag.IMAGELENGTH, imageLength);
            img.SetField(TiffTag.SAMPLESPERPIXEL, 4);
            // The fourth sample is declared as unassociated alpha, so the image's alpha values are
            // stored beside colour that is not premultiplied.
            img.SetField(TiffTag.EXTRASAMPLES, 1, new short[] { (short)ExtraSample.UNASSALPHA });
            img.SetField(TiffTag.BITSPERSAMPLE, 8);
            img.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
            img.SetField(TiffTag.ROWSPERSTRIP, imageLength);
            img.SetField(TiffTag.XRESOLUTION, 96.0);
            img.SetField(TiffTag.YRESOLUTION, 96.0);
            img.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
            img.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            img.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
            img.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
            if (eTifCompression == ETifCompression.None)
            {
                img.SetField(TiffTag.COMPRESSION, Compression.NONE);
            }
            else
            {
                img.SetField(TiffTag.COMPRESSION, Compression.LZW);
            }

            for (imageY = 0; imageY < imageLength; imageY++)
            {
                x = 0;
                for (imageX = 0; imageX < imageWidth; imageX++)
                {
                    // Bytes go in R, G, B, A order to match the three colour samples followed by
                    // the declared extra sample. All four channels are copied unscaled.
                    dataArray[x++] = cImage.Red(imageX, imageY);
                    dataArray[x++] = cImage.Green(imageX, imageY);
                    dataArray[x++] = cImage.Blue(imageX, imageY);
                    dataArray[x++] = cImage.Alpha(imageX, imageY);
                }
            
                // A write failure returns false, and the file is closed as it stands.
                if (!img.WriteScanline(dataArray, imageY))
                {
                    return false;
                }

                BackgroundWorkerProgress.Report.ReportProgress(imageY, cBackgroundWorker);
                // A cancellation request stops the loop; the file is kept and the method returns
                // true.
                if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                {
                    break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Output TIFF RGBA 64 Standard TIFF.<br/>
    /// Colors are from component.<br/>
    /// 64 bits per pixel.<br/>
    /// RGB + Transparent.<br/>
    /// 16 bits per sample.<br/>
    /// </summary>
    /// <param name="zFilespec"></param>
    /// <param name="cDatamap"></param>
    /// <param name="eColorComponent"></param>
    /// <param name="cBackgroundWorker"></param>
    /// <param name="eTifCompression"></param>
    /// <returns>The success state.</returns>
    public static bool WriteRGBA64(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
    {
        // Returns false on an empty path or empty map before any file is created.
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }
        if (Datamap.IsNullOrEmpty(cDatamap))
        {
            return false;
        }
        Tiff.SetErrorHandler(new MyErrorHandler());

        int x, y, i;
        byte[] dataArray;
        ushort dataByte;
        int imageWidth = cDatamap.Width;
        int imageLength = cDatamap.Length;
        
        try
        {
            // Eight bytes per pixel hold four 16-bit samples, so a 100-pixel row needs 800 bytes.
            dataArray = new byte[imageWidth * 8];
        }
        catch
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        BackgroundWorkerProgress.Report.SetReportProgressInterval(imageLength);
        using (Tiff img = Tiff.Open(zFilespec, "w"))
        {
            if (img is null)
            {
                return false;
            }

            img.SetField(TiffTag.IMAGEWIDTH, imageWidth);
            img.SetField(TiffTag.IMAGELENGTH, imageLength);
            img.SetField(TiffTag.SAMPLESPERPIXEL, 4);
            // The extra sample is declared as unassociated alpha and, like the colour samples, is
            // 16 bits wide.
            img.SetField(TiffTag.EXTRASAMPLES, 1, new short[] { (short)ExtraSample.UNASSALPHA });
            img.SetField(TiffTag.BITSPERSAMPLE, 16);
            img.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
            img.SetField(TiffTag.ROWSPERSTRIP, imageLength);
            img.SetField(TiffTag.XRESOLUTION, 96.0);
            img.SetField(TiffTag.YRESOLUTION, 96.0);
            img.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
            img.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            img.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
            img.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
            if (eTifCompression == ETifCompression.None)
            {
                img.SetField(TiffTag.COMPRESSION, Compression.NONE);
            }
            else
            {
                img.SetField(TiffTag.COMPRESSION, Compression.LZW);
            }

            for (y = 0; y < imageLength; y++)
            {
                // x tracks the pixel's starting byte in the row buffer and is reset for each row.
                x = 0;
                for (i = 0; i < imageWidth; i++)
                {
                    // The factor 655.35 maps 100 onto 65535 and the fraction is dropped, so 50 is
                    // stored as 32767.
                    dataByte = (ushort)(cDatamap.Array[y][i] * 655.35f);
                    // WriteColorToByteArrayRGBA64 fills bytes x to x+7 (three colour samples and
                    // the alpha sample) from the value and eColorComponent; x then advances by 8.
                    ColorComponents.WriteColorToByteArrayRGBA64(dataArray, x, dataByte, eColorComponent);
                    x += 8;
                }
            
                // A failed write returns false at once.
                if (!img.WriteScanline(dataArray, y))
                {
                    return false;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                {
                    break;
                }
            }
        }
        // Because the Tiff is already disposed here, the file can be deleted. A cancelled export
        // returns false and leaves no file.
        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
        {
            System.IO.File.Delete(zFilespec);
            return false;
        }
        return true;
    }
}
