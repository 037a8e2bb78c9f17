/*
 * Converts pixel data between WPF bitmaps and the program's Image pixel map, and loads and saves
 * image files through that conversion. On import, LoadNewImageByFileExtension picks a decoder from
 * the file extension, decodes the file, and allocates the Image to the decoded size.
 * CopyBitmapSourceToImagemap then dispatches on the source pixel format; rarer formats are first
 * turned into Gray8, Rgb24, Bgr24 or Rgb48 by FormatConvertedBitmap and handled by those copiers.
 * Each copier writes every pixel as 8-bit ARGB through SetARGB, narrowing 16-bit samples to their
 * high byte and scaling floats by 255, and then sets the Image's PixelFormat tag. On export,
 * SaveImageByWICImageFormat maps an export choice to an encoder and a WPF pixel format,
 * CopyImagemapToWriteableBitmap builds a 96-DPI WriteableBitmap of that format from the Image's
 * 8-bit channel accessors, and the encoder settings are stored before the bitmap is written.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.WICImage.Common;

namespace QUAMERA.HMES.WICImage;

/// <summary>
/// Holds no fields of its own. Apart from the Image and bitmaps passed in, a save also writes the
/// shared encoder settings.
/// </summary>
internal static class Imagemapx
{
    /// <summary>
    /// Requires cImage to be allocated already: the copiers take their loop bounds from
    /// cImage.Width and cImage.Length, not from the source, and an empty image is rejected here.
    /// Returns true only when a copier runs and succeeds. Premultiplied formats and any format not
    /// listed return false and leave cImage untouched.
    /// </summary>
    public static bool CopyBitmapSourceToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        if (bitmapSource is null)
        {
            return false;
        }

        if (cImage.IsNullOrEmpty())
        {
            return false;
        }

        // Formats are compared one at a time in a fixed order. The first match picks the copier,
        // so each listed format reaches exactly one handler.
        if (bitmapSource.Format == PixelFormats.BlackWhite)
        {
            return CopyBlackWhiteToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Gray2)
        {
            return CopyGray2ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Gray4)
        {
            return CopyGray4ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Gray8)
        {
            return CopyGray8ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Gray16)
        {
            return CopyGray16ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Gray32Float)
        {
            return CopyGray32FloatToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Indexed1)
        {
            return CopyIndexed1ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Indexed2)
        {
            return CopyIndexed2ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Indexed4)
        {
            return CopyIndexed4ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Indexed8)
        {
            return CopyIndexed8ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Cmyk32)
        {
            return CopyCmyk32ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Bgr555)
        {
            return CopyBGR555ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Bgr565)
        {
            return CopyBGR565ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Bgr101010)
        {
            return CopyBGR101010ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Bgr24)
        {
            return CopyBGR24ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Bgr32)
        {
            return CopyBGR32ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Bgra32)
        {
            return CopyBGRA32ToImagemap(bitmapSource, cImage);
        }

        // Premultiplied-alpha formats have no copier and are refused here instead of being
        // converted.
        if (bitmapSource.Format == PixelFormats.Pbgra32)
        {
            return false;
        }

        if (bitmapSource.Format == PixelFormats.Prgba64)
        {
            return false;
        }

        if (bitmapSource.Format == PixelFormats.Prgba128Float)
        {
            return false;
        }

        if (bitmapSource.Format == PixelFormats.Rgb24)
        {
            return CopyRGB24ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Rgb48)
        {
            return CopyRGB48ToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Rgb128Float)
        {
            return CopyRGB128FloatToImagemap(bitmapSource, cImage);
        }

        if (bitmapSource.Format == PixelFormats.Rgba64)
        {
            return CopyRGBA64ToImagemap(bitmapSource, cImage);
        }

        // This last check also serves as the fallback: an unlisted format fails the equality test,
        // and the && short-circuits to false without calling the copier.
        return bitmapSource.Format == PixelFormats.Rgba128Float && CopyRGBA128FloatToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// 1-bit black/white is widened to 8-bit gray by FormatConvertedBitmap and copied by the Gray8
    /// path, so the Image ends up tagged G8.
    /// </summary>
    private static bool CopyBlackWhiteToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0.0);
        return CopyGray8ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// Same widening to Gray8 as the black/white case. The result is tagged G8.
    /// </summary>
    private static bool CopyGray2ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0.0);
        return CopyGray8ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// Same widening to Gray8 as the black/white case. The result is tagged G8.
    /// </summary>
    private static bool CopyGray4ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0.0);
        return CopyGray8ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// Copies one byte per pixel into all three color channels at full opacity. The buffer is sized
    /// from the source's row width and the image's row count, and CopyPixels fills it from the
    /// whole source.
    /// </summary>
    private static bool CopyGray8ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x;
        int y;
        int index;
        int width = cImage.Width;

        var length = cImage.Length;

        var depth = 1;

        // Stride is in bytes, and with one byte per pixel it equals PixelWidth. Example: a
        // 640-wide source gives stride 640, and 480 rows need 307200 bytes.
        var stride = bitmapSource.PixelWidth * depth;

        byte[] pixels;

        // Any exception from the allocation becomes a false return instead of propagating, and the
        // image is not modified.
        try
        {
            pixels = new byte[stride * length];
        }
        catch
        {
            return false;
        }

        // Reads the whole source into the buffer starting at offset 0. The stride tells WPF how
        // many buffer bytes each row occupies.
        bitmapSource.CopyPixels(pixels, stride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                // Example: with stride 640, pixel (3, 2) is at 2 * 640 + 3 = 1283.
                index = ((y * stride) + (x * depth));

                var b = pixels[index];

                // The gray level b is repeated into red, green and blue, with alpha fixed at 255.
                cImage.SetARGB(x, y, 255, b, b, b);
            }
        }

        // The tag is set only after every pixel is written, so an early false return never changes
        // it.
        cImage.PixelFormat = Image.EPixelFormat.G8;

        return true;
    }

    /// <summary>
    /// Reads 16-bit gray into a ushort buffer, keeps only the high byte of each sample for the
    /// 8-bit channels, and tags the image G16.
    /// </summary>
    private static bool CopyGray16ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x;
        int y;
        int index;
        int width = cImage.Width;
        var length = cImage.Length;

        var gsDepth = 2;
        var dstDepth = 1;

        // gsStride is the row size in bytes, which CopyPixels needs. dstStride is the row size in
        // ushort elements, used for the buffer length and for indexing. Example: 640 pixels wide
        // gives 1280 bytes and 640 elements per row.
        var gsStride = bitmapSource.PixelWidth * gsDepth;
        var dstStride = bitmapSource.PixelWidth * dstDepth;

        ushort[] pixels;

        try
        {
            // An element count of dstStride * length equals gsStride * length in bytes, which is
            // exactly what CopyPixels fills.
            pixels = new ushort[dstStride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, gsStride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                // index is an element index, not a byte index, so one ushort is one pixel.
                index = ((y * dstStride) + (x * dstDepth));

                int b = pixels[index];

                // Shifting right by 8 keeps the top byte: 51400 >> 8 = 200, and 65535 >> 8 = 255.
                b >>= 8;

                cImage.SetARGB(x, y, 255, (byte)b, (byte)b, (byte)b);
            }
        }

        // The tag reflects the 16-bit source even though each channel was stored through the 8-bit
        // SetARGB.
        cImage.PixelFormat = Image.EPixelFormat.G16;

        return true;
    }

    /// <summary>
    /// Reads one float per pixel, scales it by 255 to an 8-bit gray, and tags the image G8.
    /// </summary>
    private static bool CopyGray32FloatToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x;
        int y;
        int index;

        var width = cImage.Width;

        var length = cImage.Length;

        var gsDepth = 4;
        var dstDepth = 1;

        // gsStride is 4 bytes per pixel, for CopyPixels. dstStride counts float elements. Example:
        // 100 pixels wide gives 400 bytes and 100 floats per row.
        var gsStride = bitmapSource.PixelWidth * gsDepth;
        var dstStride = bitmapSource.PixelWidth * dstDepth;

        float[] pixels;

        try
        {
            pixels = new float[dstStride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, gsStride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                index = ((y * dstStride) + (x * dstDepth));

                var b = pixels[index];

                // Scaling and then casting truncates toward zero: 0.5 becomes 127.5 and then 127,
                // while 1.0 becomes 255.
                b *= 255f;

                cImage.SetARGB(x, y, 255, (byte)b, (byte)b, (byte)b);
            }
        }

        cImage.PixelFormat = Image.EPixelFormat.G8;

        return true;
    }

    /// <summary>
    /// Palette images are expanded to 24-bit RGB by FormatConvertedBitmap, so their palette colors
    /// reach the image rather than their index values. The result is tagged RGB24.
    /// </summary>
    private static bool CopyIndexed1ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Rgb24, null, 0.0);
        return CopyRGB24ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// Same expansion to Rgb24 as the 1-bit indexed case.
    /// </summary>
    private static bool CopyIndexed2ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Rgb24, null, 0.0);
        return CopyRGB24ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// Same expansion to Rgb24 as the 1-bit indexed case.
    /// </summary>
    private static bool CopyIndexed4ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Rgb24, null, 0.0);
        return CopyRGB24ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// Same expansion to Rgb24 as the 1-bit indexed case.
    /// </summary>
    private static bool CopyIndexed8ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Rgb24, null, 0.0);
        return CopyRGB24ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// CMYK is converted to Rgb24 by WPF before copying, so no separate ink channels are kept. The
    /// image is tagged RGB24.
    /// </summary>
    private static bool CopyCmyk32ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Rgb24, null, 0.0);
        return CopyRGB24ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// Packed 5-bit channels are widened to Bgr24 and copied by the Bgr24 path.
    /// </summary>
    private static bool CopyBGR555ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Bgr24, null, 0.0);
        return CopyBGR24ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// Packed 5-6-5 channels are widened to Bgr24 and copied by the Bgr24 path.
    /// </summary>
    private static bool CopyBGR565ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Bgr24, null, 0.0);
        return CopyBGR24ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// 10-bit channels are converted to Rgb48 and pass through the 16-bit copier, so each ends as
    /// the high byte of its 16-bit value. The tag becomes RGB48.
    /// </summary>
    private static bool CopyBGR101010ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Rgb48, null, 0.0);
        return CopyRGB48ToImagemap(bitmapSource, cImage);
    }

    /// <summary>
    /// Copies 3-byte pixels stored as blue, green, red into the image with alpha 255, and tags it
    /// RGB24.
    /// </summary>
    private static bool CopyBGR24ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x, y, index;

        var width = cImage.Width;

        var length = cImage.Length;

        var depth = 3;

        // Rows are laid out tightly at PixelWidth * 3 bytes. CopyPixels writes the buffer with
        // exactly this stride, so the buffer carries no row padding. Example: width 101 gives 303
        // bytes per row.
        var stride = bitmapSource.PixelWidth * depth;

        byte[] pixels;

        try
        {
            pixels = new byte[stride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, stride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                // Example: at width 101 (stride 303), pixel (2, 1) starts at 303 + 6 = 309, so
                // blue is byte 309, green 310 and red 311.
                index = (y * stride) + (x * depth);

                var b = pixels[index];
                var g = pixels[index + 1];
                var r = pixels[index + 2];

                // SetARGB takes alpha, red, green, blue in that order, so the blue-first bytes are
                // reordered here.
                cImage.SetARGB(x, y, 255, r, g, b);
            }
        }

        cImage.PixelFormat = Image.EPixelFormat.RGB24;

        return true;
    }

    /// <summary>
    /// Uses the same layout as the Bgr24 copier, but red is the first byte. The indexed and CMYK
    /// converters feed into this method.
    /// </summary>
    private static bool CopyRGB24ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x, y, index;

        var width = cImage.Width;

        var length = cImage.Length;

        var depth = 3;

        var stride = bitmapSource.PixelWidth * depth;

        byte[] pixels;

        try
        {
            pixels = new byte[stride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, stride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                index = (y * stride) + (x * depth);

                // Red comes first in Rgb24, the reverse of the Bgr24 copier.
                var r = pixels[index];
                var g = pixels[index + 1];
                var b = pixels[index + 2];

                cImage.SetARGB(x, y, 255, r, g, b);
            }
        }

        cImage.PixelFormat = Image.EPixelFormat.RGB24;

        return true;
    }

    /// <summary>
    /// Copies 4-byte pixels of which only the first three carry color. The fourth byte is skipped,
    /// alpha is forced to 255, and the image is tagged ARGB32.
    /// </summary>
    private static bool CopyBGR32ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x, y, index;

        var width = cImage.Width;

        var length = cImage.Length;

        // Four bytes per pixel, so pixel (x, y) starts at y * stride + 4x. Example: width 50 gives
        // stride 200, and pixel (5, 1) starts at 220.
        var depth = 4;

        var stride = bitmapSource.PixelWidth * depth;

        byte[] pixels;

        try
        {
            pixels = new byte[stride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, stride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                index = (y * stride) + (x * depth);

                var b = pixels[index];
                var g = pixels[index + 1];
                var r = pixels[index + 2];

                cImage.SetARGB(x, y, 255, r, g, b);
            }
        }

        cImage.PixelFormat = Image.EPixelFormat.ARGB32;

        return true;
    }

    /// <summary>
    /// Uses the same layout as the Bgr32 copier, but the fourth byte is passed through as alpha.
    /// WPF's Bgra32 is not premultiplied, so the channels are copied unchanged.
    /// </summary>
    private static bool CopyBGRA32ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x, y, index;

        var width = cImage.Width;

        var length = cImage.Length;

        var depth = 4;

        var stride = bitmapSource.PixelWidth * depth;

        byte[] pixels;

        try
        {
            pixels = new byte[stride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, stride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                index = (y * stride) + (x * depth);

                var b = pixels[index];
                var g = pixels[index + 1];
                var r = pixels[index + 2];
                var a = pixels[index + 3];

                // The source's alpha is kept here, unlike in the Bgr32 copier.
                cImage.SetARGB(x, y, a, r, g, b);
            }
        }

        cImage.PixelFormat = Image.EPixelFormat.ARGB32;

        return true;
    }

    /// <summary>
    /// Reads three 16-bit samples per pixel, keeps each sample's high byte, and tags the image
    /// RGB48. Bgr101010 sources also arrive here after conversion.
    /// </summary>
    private static bool CopyRGB48ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x, y, index;

        var width = cImage.Width;

        var length = cImage.Length;

        var gsDepth = 6;
        var dstDepth = 3;

        // gsStride is bytes per row for CopyPixels, at 6 per pixel. dstStride is ushort elements
        // per row, at 3 per pixel. Example: width 200 gives 1200 bytes and 600 elements.
        var gsStride = bitmapSource.PixelWidth * gsDepth;
        var dstStride = bitmapSource.PixelWidth * dstDepth;

        ushort[] pixels;

        try
        {
            pixels = new ushort[dstStride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, gsStride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                index = (y * dstStride) + (x * dstDepth);

                ushort r = pixels[index];
                ushort g = pixels[index + 1];
                ushort b = pixels[index + 2];

                // Example: a sample of 0x8040 (32832) shifted right by 8 gives 0x80 (128).
                r >>= 8;
                g >>= 8;
                b >>= 8;

                cImage.SetARGB(x, y, 255, (byte)r, (byte)g, (byte)b);
            }
        }

        cImage.PixelFormat = Image.EPixelFormat.RGB48;

        return true;
    }

    /// <summary>
    /// Works like the Rgb48 copier but with a fourth 16-bit alpha sample. All four samples are
    /// narrowed to their high byte, and the image is tagged ARGB64.
    /// </summary>
    private static bool CopyRGBA64ToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x, y, index;

        var width = cImage.Width;

        var length = cImage.Length;

        var gsDepth = 8;

        var dstDepth = 4;

        // 8 bytes per pixel for CopyPixels and 4 ushort elements per pixel for indexing. Example:
        // width 10 gives 80 bytes and 40 elements per row.
        var gsStride = bitmapSource.PixelWidth * gsDepth;

        var dstStride = bitmapSource.PixelWidth * dstDepth;

        ushort[] pixels;

        try
        {
            pixels = new ushort[dstStride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, gsStride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                index = (y * dstStride) + (x * dstDepth);

                ushort r = pixels[index];
                ushort g = pixels[index + 1];
                ushort b = pixels[index + 2];
                ushort a = pixels[index + 3];

                r >>= 8;
                g >>= 8;
                b >>= 8;
                a >>= 8;

                // Alpha comes from the source's fourth sample after the same narrowing, so 65535
                // becomes 255.
                cImage.SetARGB(x, y, (byte)a, (byte)r, (byte)g, (byte)b);
            }
        }

        cImage.PixelFormat = Image.EPixelFormat.ARGB64;

        return true;
    }

    /// <summary>
    /// Reads four floats per pixel but uses only the first three. The fourth is ignored, alpha is
    /// fixed at 255, and the image is tagged ARGB64.
    /// </summary>
    private static bool CopyRGB128FloatToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x, y, index;

        var width = cImage.Width;

        var length = cImage.Length;

        var gsDepth = 16;
        var dstDepth = 4;

        // 16 bytes per pixel for CopyPixels and 4 float elements per pixel for indexing. Example:
        // width 10 gives 160 bytes and 40 floats per row.
        var gsStride = bitmapSource.PixelWidth * gsDepth;
        var dstStride = bitmapSource.PixelWidth * dstDepth;

        float[] pixels;

        try
        {
            pixels = new float[dstStride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, gsStride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                index = (y * dstStride) + (x * dstDepth);

                var r = pixels[index];
                var g = pixels[index + 1];
                var b = pixels[index + 2];

                // Each 0..1 channel is scaled by 255 and truncated. Example: 0.25 gives 63.75 and
                // then 63.
                cImage.SetARGB(x, y, 255, (byte)(r * 255f), (byte)(g * 255f), (byte)(b * 255f));
            }
        }

        cImage.PixelFormat = Image.EPixelFormat.ARGB64;

        return true;
    }

    /// <summary>
    /// Works like the Rgb128Float copier, but the fourth float is used as alpha with the same 255
    /// scaling.
    /// </summary>
    private static bool CopyRGBA128FloatToImagemap(BitmapSource bitmapSource, Image cImage)
    {
        int x, y, index;

        var width = cImage.Width;

        var length = cImage.Length;

        var gsDepth = 16;
        var dstDepth = 4;

        var gsStride = bitmapSource.PixelWidth * gsDepth;
        var dstStride = bitmapSource.PixelWidth * dstDepth;

        float[] pixels;

        try
        {
            pixels = new float[dstStride * length];
        }
        catch
        {
            return false;
        }

        bitmapSource.CopyPixels(pixels, gsStride, 0);

        for (y = 0; y < length; y++)
        {
            for (x = 0; x < width; x++)
            {
                index = (y * dstStride) + (x * dstDepth);

                var r = pixels[index];
                var g = pixels[index + 1];
                var b = pixels[index + 2];
                var a = pixels[index + 3];

                // Alpha 1.0 becomes 255 and 0.0 becomes 0. Rgba128Float is the non-premultiplied
                // float format, so the color channels need no division by alpha.
                cImage.SetARGB(x, y, (byte)(a * 255f), (byte)(r * 255f), (byte)(g * 255f), (byte)(b * 255f));
            }
        }

        cImage.PixelFormat = Image.EPixelFormat.ARGB64;

        return true;
    }

    /// <summary>
    /// Builds a new WriteableBitmap in the requested format from the image's 8-bit channels and
    /// returns it through the ref parameter. An empty image returns false before the reference is
    /// cleared, so the caller's value is left as it was. Otherwise the reference is cleared first,
    /// so an unlisted format comes back null with false.
    /// </summary>
    public static bool CopyImagemapToWriteableBitmap(Image cImage, ref WriteableBitmap writeableBitmap, PixelFormat pixelFormat)
    {
        if (cImage.IsNullOrEmpty())
        {
            return false;
        }

        writeableBitmap = null;

        if (pixelFormat == PixelFormats.Gray8)
        {
            return CopyImagemapToWriteableBitmapGray8(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Gray16)
        {
            return CopyImagemapToWriteableBitmapGray16(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Gray32Float)
        {
            return CopyImagemapToWriteableBitmapGray32Float(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Indexed8)
        {
            return CopyImagemapToWriteableBitmapIndexed8(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Bgr24)
        {
            return CopyImagemapToWriteableBitmapBGR24(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Bgr32)
        {
            return CopyImagemapToWriteableBitmapBGR32(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Bgra32)
        {
            return CopyImagemapToWriteableBitmapBGRA32(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Rgb24)
        {
            return CopyImagemapToWriteableBitmapRGB24(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Rgb48)
        {
            return CopyImagemapToWriteableBitmapRGB48(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Rgba64)
        {
            return CopyImagemapToWriteableBitmapRGBA64(cImage, ref writeableBitmap);
        }

        if (pixelFormat == PixelFormats.Rgb128Float)
        {
            return CopyImagemapToWriteableBitmapRGB128Float(cImage, ref writeableBitmap);
        }

        // Unlisted formats fall through to here, and the short-circuit returns false.
        return pixelFormat == PixelFormats.Rgba128Float && CopyImagemapToWriteableBitmapRGBA128Float(cImage, ref writeableBitmap);
    }

    /// <summary>
    /// Writes the image's gray value for each pixel into a 96-DPI Gray8 bitmap. Any exception in
    /// the body is recorded with ErrorManager and turned into false. Because the bitmap is assigned
    /// before WritePixels runs, a throw there leaves the caller's reference holding the unfilled
    /// bitmap.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapGray8(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            var width = cImage.Width;
            var height = cImage.Length;

            var dstDepth = 1;

            // Rows are packed with no padding, at width bytes each, and WritePixels receives this
            // same stride.
            var dstStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Gray8, null);

            var pixels = new byte[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * dstStride) + (x * dstDepth));

                    // Grayscale is the image's per-pixel gray accessor, and its result is stored
                    // as is.
                    var b = cImage.Grayscale(x, y);

                    pixels[index] = b;
                }
            }

            // A single WritePixels call copies the whole buffer into the full rectangle at offset
            // 0.
            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, dstStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Widens each 8-bit gray to 16 bits by shifting it left 8, and writes a Gray16 bitmap.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapGray16(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            int b;
            var width = cImage.Width;
            var height = cImage.Length;

            var srcDepth = 2;
            var dstDepth = 1;

            // srcStride is the byte stride WritePixels needs, at 2 per pixel. dstStride is ushort
            // elements per row, used for indexing and the buffer length.
            var srcStride = width * srcDepth;
            var dstStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Gray16, null);

            var pixels = new ushort[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * dstStride) + (x * dstDepth));

                    b = cImage.Grayscale(x, y);

                    // Example: gray 200 becomes 51200, and 255 becomes 65280; the original value
                    // lands in the high byte.
                    b <<= 8;

                    pixels[index] = (ushort)b;
                }
            }

            // The stride is passed in bytes, width * 2, which matches the ushort buffer's row
            // length.
            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, srcStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Maps each 8-bit gray to a 0..1 float by dividing by 255, and writes a Gray32Float bitmap.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapGray32Float(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            float b;
            var width = cImage.Width;
            var height = cImage.Length;

            var srcDepth = 4;
            var dstDepth = 1;

            var srcStride = width * srcDepth;
            // srcStride is bytes per row at 4 per pixel, for WritePixels. dstStride is float
            // elements per row.
            var dstStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Gray32Float, null);

            var pixels = new float[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * dstStride) + (x * dstDepth));

                    b = cImage.Grayscale(x, y);

                    // Example: 255 gives 1.0 and 51 gives 0.2.
                    b /= 255f;

                    pixels[index] = b;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, srcStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Writes the gray value as a palette index into an Indexed8 bitmap that carries the 256-entry
    /// gray palette.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapIndexed8(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            var width = cImage.Width;
            var height = cImage.Length;

            var dstDepth = 1;

            var dstStride = width * dstDepth;

            // The Gray256 palette is attached when the bitmap is created, and the bytes written
            // below are indexes into it.
            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Indexed8, BitmapPalettes.Gray256);

            var pixels = new byte[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * dstStride) + (x * dstDepth));

                    var b = cImage.Grayscale(x, y);

                    pixels[index] = b;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, dstStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Writes the red, green and blue accessor values into 3-byte pixels in blue, green, red order.
    /// Alpha is dropped.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapBGR24(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            byte r, g, b;
            var width = cImage.Width;
            var height = cImage.Length;

            var dstDepth = 3;

            var dstStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Bgr24, null);

            var pixels = new byte[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    // Example: width 10 gives stride 30, so pixel (4, 2) starts at 60 + 12 = 72.
                    index = ((y * dstStride) + (x * dstDepth));

                    r = cImage.Red(x, y);
                    g = cImage.Green(x, y);
                    b = cImage.Blue(x, y);

                    // Blue goes first to match the Bgr24 byte order.
                    pixels[index] = b;
                    pixels[index + 1] = g;
                    pixels[index + 2] = r;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, dstStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Works like the Bgr24 writer but with 4-byte pixels. The fourth byte of each pixel is never
    /// written and stays 0 from the array default; Bgr32 treats that byte as unused.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapBGR32(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            byte r, g, b;
            var width = cImage.Width;
            var height = cImage.Length;

            var dstDepth = 4;

            var dstStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Bgr32, null);

            var pixels = new byte[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    // Example: width 10 gives stride 40, so pixel (1, 1) starts at 44.
                    index = ((y * dstStride) + (x * dstDepth));

                    r = cImage.Red(x, y);
                    g = cImage.Green(x, y);
                    b = cImage.Blue(x, y);

                    pixels[index] = b;
                    pixels[index + 1] = g;
                    pixels[index + 2] = r;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, dstStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Writes alpha as the fourth byte of each pixel after blue, green and red, so the image's
    /// transparency is kept.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapBGRA32(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            byte r, g, b, a;
            var width = cImage.Width;
            var height = cImage.Length;

            var dstDepth = 4;

            var dstStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Bgra32, null);

            var pixels = new byte[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * dstStride) + (x * dstDepth));

                    a = cImage.Alpha(x, y);
                    r = cImage.Red(x, y);
                    g = cImage.Green(x, y);
                    b = cImage.Blue(x, y);

                    pixels[index] = b;
                    pixels[index + 1] = g;
                    pixels[index + 2] = r;
                    // Alpha goes in the fourth byte, matching the Bgra32 byte order.
                    pixels[index + 3] = a;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, dstStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Works like the Bgr24 writer but with red first, matching the Rgb24 byte order.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapRGB24(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            byte r, g, b;
            var width = cImage.Width;
            var height = cImage.Length;

            var dstDepth = 3;

            var dstStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Rgb24, null);

            var pixels = new byte[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * dstStride) + (x * dstDepth));

                    r = cImage.Red(x, y);
                    g = cImage.Green(x, y);
                    b = cImage.Blue(x, y);

                    pixels[index] = r;
                    pixels[index + 1] = g;
                    pixels[index + 2] = b;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, dstStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Widens each 8-bit channel to 16 bits by shifting it left 8, and writes an Rgb48 bitmap.
    /// Alpha is dropped.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapRGB48(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index, r, g, b;
            var width = cImage.Width;
            var height = cImage.Length;

            var gsDepth = 6;
            var dstDepth = 3;

            // Here dstStride (width * 6) is the byte stride passed to WritePixels, while gsStride
            // (width * 3) is the ushort element stride used for the buffer and for indexing.
            // Example: width 100 gives 600 bytes and 300 elements per row.
            var dstStride = width * gsDepth;
            var gsStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Rgb48, null);

            var pixels = new ushort[gsStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * gsStride) + (x * dstDepth));

                    r = cImage.Red(x, y);
                    g = cImage.Green(x, y);
                    b = cImage.Blue(x, y);

                    // Example: red 128 becomes 32768 and 255 becomes 65280.
                    r <<= 8;
                    g <<= 8;
                    b <<= 8;

                    pixels[index] = (ushort)r;
                    pixels[index + 1] = (ushort)g;
                    pixels[index + 2] = (ushort)b;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, dstStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Widens all four channels, alpha included, to 16 bits and stores them as red, green, blue,
    /// alpha.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapRGBA64(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index, r, g, b, a;
            var width = cImage.Width;
            var height = cImage.Length;

            var srcDepth = 8;
            var dstDepth = 4;

            // srcStride (width * 8) is the byte stride for WritePixels. dstStride (width * 4)
            // counts ushort elements.
            var srcStride = width * srcDepth;
            var dstStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Rgba64, null);

            var pixels = new ushort[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * dstStride) + (x * dstDepth));

                    a = cImage.Alpha(x, y);
                    r = cImage.Red(x, y);
                    g = cImage.Green(x, y);
                    b = cImage.Blue(x, y);

                    a <<= 8;
                    r <<= 8;
                    g <<= 8;
                    b <<= 8;

                    pixels[index] = (ushort)r;
                    pixels[index + 1] = (ushort)g;
                    pixels[index + 2] = (ushort)b;
                    pixels[index + 3] = (ushort)a;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, srcStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Writes the channels as 0..1 floats in four-float pixels. The fourth float of each pixel
    /// stays 0, and alpha is dropped.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapRGB128Float(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            float r, g, b;
            var width = cImage.Width;
            var height = cImage.Length;

            var gsDepth = 16;
            var dstDepth = 4;

            // dstStride (width * 16) is the byte stride for WritePixels, and gsStride (width * 4)
            // is the float element stride for the buffer and indexing.
            var dstStride = width * gsDepth;
            var gsStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Rgb128Float, null);

            var pixels = new float[gsStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * gsStride) + (x * dstDepth));

                    r = cImage.Red(x, y);
                    g = cImage.Green(x, y);
                    b = cImage.Blue(x, y);

                    // Example: 255 gives 1.0, 0 gives 0.0, and 102 gives 0.4.
                    r /= 255f;
                    g /= 255f;
                    b /= 255f;

                    pixels[index] = r;
                    pixels[index + 1] = g;
                    pixels[index + 2] = b;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, dstStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }

    /// <summary>
    /// Works like the Rgb128Float writer, but alpha is scaled the same way and stored as the fourth
    /// float.
    /// </summary>
    private static bool CopyImagemapToWriteableBitmapRGBA128Float(Image cImage, ref WriteableBitmap writeableBitmap)
    {
        try
        {
            if (cImage.IsNullOrEmpty())
            {
                return false;
            }

            writeableBitmap = null;

            int x;
            int y;
            int index;
            float r, g, b, a;
            var width = cImage.Width;
            var height = cImage.Length;

            var srcDepth = 16;
            var dstDepth = 4;

            // srcStride is bytes per row, at 16 per pixel. dstStride is floats per row, at 4 per
            // pixel.
            var srcStride = width * srcDepth;
            var dstStride = width * dstDepth;

            writeableBitmap = new WriteableBitmap(width, height, 96.0, 96.0, PixelFormats.Rgba128Float, null);

            var pixels = new float[dstStride * height];

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    index = ((y * dstStride) + (x * dstDepth));

                    a = cImage.Alpha(x, y);
                    r = cImage.Red(x, y);
                    g = cImage.Green(x, y);
                    b = cImage.Blue(x, y);

                    a /= 255f;
                    r /= 255f;
                    g /= 255f;
                    b /= 255f;

                    pixels[index] = r;
                    pixels[index + 1] = g;
                    pixels[index + 2] = b;
                    pixels[index + 3] = a;
                }
            }

            writeableBitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, srcStride, 0);

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_Error_DatamapToBitmapFailure, ex);

            return false;
        }
    }


    /// <summary>
    /// Decodes a file chosen by its extension, sizes the image to the decoded pixels, and then
    /// copies them in. The image only needs to be non-null, because Allocate sizes it before
    /// CopyBitmapSourceToImagemap, which would reject an empty image. An empty path or a missing
    /// extension returns false without calling ErrorManager here.
    /// </summary>
    public static bool LoadNewImageByFileExtension(string zFilespec, Image cImage)
    {
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }

        if (cImage is null)
        {
            return false;
        }

        BitmapSource bitmapSource = null;

        // The returned extension is compared below against dotted names such as .bmp.
        var zExt = FileSystem.Extension.GetExtension(zFilespec);

        if (string.IsNullOrEmpty(zExt))
        {
            return false;
        }

        // Lowercasing makes the match case-insensitive, so a file ending in .JPG hits the .jpg
        // case. ToLower uses the current culture.
        zExt = zExt.ToLower();

        switch (zExt)
        {
            case ".bmp":
                // The decoder is chosen from the extension, not from the file's contents.
                if (!LoadFileToBitmapSource(zFilespec, EWICImageEncoder.BMP, ref bitmapSource))
                {
                    return false;
                }

                // Allocation must come before the copy. The copiers use the image's Width and
                // Length as loop bounds and the source's PixelWidth for strides, so the two sizes
                // must agree.
                if (!cImage.Allocate(bitmapSource.PixelWidth, bitmapSource.PixelHeight))
                {
                    return false;
                }

                return CopyBitmapSourceToImagemap(bitmapSource, cImage);

            case ".gif":
                if (!LoadFileToBitmapSource(zFilespec, EWICImageEncoder.GIF, ref bitmapSource))
                {
                    return false;
                }

                if (!cImage.Allocate(bitmapSource.PixelWidth, bitmapSource.PixelHeight))
                {
                    return false;
                }

                return CopyBitmapSourceToImagemap(bitmapSource, cImage);

            // Three JPEG spellings share one decoder.
            case ".jpe":
            case ".jpg":
            case ".jpeg":
                if (!LoadFileToBitmapSource(zFilespec, EWICImageEncoder.JPG, ref bitmapSource))
                {
                    return false;
                }

                if (!cImage.Allocate(bitmapSource.PixelWidth, bitmapSource.PixelHeight))
                {
                    return false;
                }

                return CopyBitmapSourceToImagemap(bitmapSource, cImage);

            // The JPEG XR extensions share the JXR decoder.
            case ".jxr":
            case ".hdp":
            case ".wdp":
                if (!LoadFileToBitmapSource(zFilespec, EWICImageEncoder.JXR, ref bitmapSource))
                {
                    return false;
                }

                if (!cImage.Allocate(bitmapSource.PixelWidth, bitmapSource.PixelHeight))
                {
                    return false;
                }

                return CopyBitmapSourceToImagemap(bitmapSource, cImage);

            case ".png":
                if (!LoadFileToBitmapSource(zFilespec, EWICImageEncoder.PNG, ref bitmapSource))
                {
                    return false;
                }

                if (!cImage.Allocate(bitmapSource.PixelWidth, bitmapSource.PixelHeight))
                {
                    return false;
                }

                return CopyBitmapSourceToImagemap(bitmapSource, cImage);

            // Both TIFF spellings share one decoder.
            case ".tif":
            case ".tiff":
                if (!LoadFileToBitmapSource(zFilespec, EWICImageEncoder.TIF, ref bitmapSource))
                {
                    return false;
                }

                if (!cImage.Allocate(bitmapSource.PixelWidth, bitmapSource.PixelHeight))
                {
                    return false;
                }

                return CopyBitmapSourceToImagemap(bitmapSource, cImage);
            // Any other extension records an invalid-extension error before returning false.
            default:
                ErrorManager.SetError(Resources.z_File_Error_InvalidFileExtension);
                return false;
        }
    }

    /// <summary>
    /// Convenience overload that fills in the defaults: JPG quality 100, JXR quality 1, no PNG
    /// interlace, and LZW TIFF compression.
    /// </summary>
    public static bool SaveImageByWICImageFormat(string zFilespec, EWICImageExportFormat eImageFormat, Image cImage)
    {
        return SaveImageByWICImageFormat(zFilespec, eImageFormat, cImage, 100, 1f, false, ETIFCompression.LZW);
    }

    /// <summary>
    /// Same as the defaults except for the given JPG quality.
    /// </summary>
    public static bool SaveImageByWICImageFormat(string zFilespec, EWICImageExportFormat eImageFormat, Image cImage, int iJPGQualityLevel)
    {
        return SaveImageByWICImageFormat(zFilespec, eImageFormat, cImage, iJPGQualityLevel, 1f, false, ETIFCompression.LZW);
    }

    /// <summary>
    /// Same as the defaults except for the given JXR quality.
    /// </summary>
    public static bool SaveImageByWICImageFormat(string zFilespec, EWICImageExportFormat eImageFormat, Image cImage, float fJXRImageQualityLevel)
    {
        return SaveImageByWICImageFormat(zFilespec, eImageFormat, cImage, 100, fJXRImageQualityLevel, false, ETIFCompression.LZW);
    }

    /// <summary>
    /// Same as the defaults except for the PNG interlace flag.
    /// </summary>
    public static bool SaveImageByWICImageFormat(string zFilespec, EWICImageExportFormat eImageFormat, Image cImage, bool nPNGInterlace)
    {
        return SaveImageByWICImageFormat(zFilespec, eImageFormat, cImage, 100, 1f, nPNGInterlace, ETIFCompression.LZW);
    }

    /// <summary>
    /// Same as the defaults except for the TIFF compression.
    /// </summary>
    public static bool SaveImageByWICImageFormat(string zFilespec, EWICImageExportFormat eImageFormat, Image cImage, ETIFCompression eTIFCompressed)
    {
        return SaveImageByWICImageFormat(zFilespec, eImageFormat, cImage, 100, 1f, false, eTIFCompressed);
    }

    /// <summary>
    /// Maps the export choice to an encoder and a WPF pixel format, converts the image into a new
    /// bitmap of that format, stores the encoder settings, and writes the file. A backup of the
    /// target is requested first, and a false result from it stops the save before any conversion.
    /// </summary>
    public static bool SaveImageByWICImageFormat(string zFilespec, EWICImageExportFormat eImageFormat, Image cImage, int iJPGQualityLevel, float fJXRImageQualityLevel, bool nPNGInterlace, ETIFCompression eTIFCompression)
    {
        if (string.IsNullOrEmpty(zFilespec))
        {
            return false;
        }

        if (cImage.IsNullOrEmpty())
        {
            return false;
        }

        // This runs before conversion, so a false result here means nothing is converted or
        // written.
        if (!Filex.CreateFileBackup(zFilespec))
        {
            return false;
        }

        WriteableBitmap writeableBitmap = null;

        // Every listed case overwrites both of these starting values, and an unlisted export
        // choice returns false at the default branch.
        var formatDst = PixelFormats.Gray8;

        var imageEncoder = EWICImageEncoder.PNG;

        switch (eImageFormat)
        {
            // Each case pairs an encoder with the pixel format the image is converted to. The same
            // format can appear under several encoders; Gray8, for example, is used for JPG, JXR,
            // PNG and TIF.
            case EWICImageExportFormat.BmpIndexed8:
                imageEncoder = EWICImageEncoder.BMP;
                formatDst = PixelFormats.Indexed8;
                break;
            case EWICImageExportFormat.BmpBgr24:
                imageEncoder = EWICImageEncoder.BMP;
                formatDst = PixelFormats.Bgr24;
                break;
            case EWICImageExportFormat.BmpBgr32:
                imageEncoder = EWICImageEncoder.BMP;
                formatDst = PixelFormats.Bgr32;
                break;
            case EWICImageExportFormat.GifIndexed8:
                imageEncoder = EWICImageEncoder.GIF;
                formatDst = PixelFormats.Indexed8;
                break;
            case EWICImageExportFormat.JpgGrayscale8:
                imageEncoder = EWICImageEncoder.JPG;
                formatDst = PixelFormats.Gray8;
                break;
            case EWICImageExportFormat.JpgBgr24:
                imageEncoder = EWICImageEncoder.JPG;
                formatDst = PixelFormats.Bgr24;
                break;
            // JXR is the only encoder given the 32-bit and 128-bit float formats.
            case EWICImageExportFormat.JxrGrayscale8:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Gray8;
                break;
            case EWICImageExportFormat.JxrGrayscale16:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Gray16;
                break;
            case EWICImageExportFormat.JxrGrayscale32Float:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Gray32Float;
                break;
            case EWICImageExportFormat.JxrBgr24:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Bgr24;
                break;
            case EWICImageExportFormat.JxrRgb24:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Rgb24;
                break;
            case EWICImageExportFormat.JxrBgr32:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Bgr32;
                break;
            case EWICImageExportFormat.JxrBgra32:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Bgra32;
                break;
            case EWICImageExportFormat.JxrRgb48:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Rgb48;
                break;
            case EWICImageExportFormat.JxrRgba64:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Rgba64;
                break;
            case EWICImageExportFormat.JxrRgb128Float:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Rgb128Float;
                break;
            case EWICImageExportFormat.JxrRgba128Float:
                imageEncoder = EWICImageEncoder.JXR;
                formatDst = PixelFormats.Rgba128Float;
                break;
            case EWICImageExportFormat.PngIndexed8:
                imageEncoder = EWICImageEncoder.PNG;
                formatDst = PixelFormats.Indexed8;
                break;
            case EWICImageExportFormat.PngGrayscale8:
                imageEncoder = EWICImageEncoder.PNG;
                formatDst = PixelFormats.Gray8;
                break;
            case EWICImageExportFormat.PngGrayscale16:
                imageEncoder = EWICImageEncoder.PNG;
                formatDst = PixelFormats.Gray16;
                break;
            case EWICImageExportFormat.PngBgr24:
                imageEncoder = EWICImageEncoder.PNG;
                formatDst = PixelFormats.Bgr24;
                break;
            case EWICImageExportFormat.PngBgra32:
                imageEncoder = EWICImageEncoder.PNG;
                formatDst = PixelFormats.Bgra32;
                break;
            case EWICImageExportFormat.PngRgb48:
                imageEncoder = EWICImageEncoder.PNG;
                formatDst = PixelFormats.Rgb48;
                break;
            case EWICImageExportFormat.PngRgba64:
                imageEncoder = EWICImageEncoder.PNG;
                formatDst = PixelFormats.Rgba64;
                break;
            case EWICImageExportFormat.TifGrayscale8:
                imageEncoder = EWICImageEncoder.TIF;
                formatDst = PixelFormats.Gray8;
                break;
            case EWICImageExportFormat.TifGrayscale16:
                imageEncoder = EWICImageEncoder.TIF;
                formatDst = PixelFormats.Gray16;
                break;
            case EWICImageExportFormat.TifBgr24:
                imageEncoder = EWICImageEncoder.TIF;
                formatDst = PixelFormats.Bgr24;
                break;
            case EWICImageExportFormat.TifBgra32:
                imageEncoder = EWICImageEncoder.TIF;
                formatDst = PixelFormats.Bgra32;
                break;
            case EWICImageExportFormat.TifRgb48:
                imageEncoder = EWICImageEncoder.TIF;
                formatDst = PixelFormats.Rgb48;
                break;
            case EWICImageExportFormat.TifRgba64:
                imageEncoder = EWICImageEncoder.TIF;
                formatDst = PixelFormats.Rgba64;
                break;
            // Unlisted export choices return false before any bitmap is built.
            default:
                return false;
        }

        // Exceptions inside the chosen writer have already been recorded with ErrorManager by the
        // time false arrives here.
        if (!CopyImagemapToWriteableBitmap(cImage, ref writeableBitmap, formatDst))
        {
            return false;
        }

        // The encoder settings are assigned only after a successful conversion. They are stored as
        // shared settings rather than passed to the save call, so each save replaces the values
        // left by the previous one.
        JPGQualityLevel = iJPGQualityLevel;

        JXRImageQualityLevel = fJXRImageQualityLevel;

        PNGInterlaceOption = nPNGInterlace;

        TIFCompression = eTIFCompression;

        // Writes the bitmap with the chosen encoder, and that result becomes the method's result.
        return SaveWritableBitmapToFile(zFilespec, imageEncoder, writeableBitmap);
    }
}
