/*
 * Reads an image file into caller-supplied pixel storage: a flat uint array packed as ABGR or
 * ARGB, a flat byte array of gray levels, or the row arrays of an Imagemap Image. Each method
 * follows the same path. It checks its arguments, loads the file as a 32bpp GDI bitmap through
 * Bitmapx.LoadBitmapAs32bpp, copies the pixels into a byte buffer and compares the bitmap size
 * with the destination size. It then either copies pixel for pixel or, when resizing is allowed,
 * picks the nearest source pixel for each destination cell. A failed load or a refused size
 * mismatch records a message through ErrorManager.SetError before returning false, while bad
 * arguments return false without a message; the destination is never allocated here and must
 * already be large enough.
 */
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.GDIImage
{
    /// <summary>
    /// This module handles functions that convert system bitmaps to image data
    /// </summary>
    internal static class Imagemapx
    {
        /// <summary>
        /// CONVERSION: Converts a file into the bytes that make up the corresponding image data array
        /// </summary>
        // ------------------------------------------------------------------------------
        // 10Aug11 Created
        // 06Mar18 Resizes if different and if specified
        // ------------------------------------------------------------------------------
        public static bool LoadImageToABGRArray(string zFilespec, uint[] uiaABGRArray, int iArrayWidth, int iArrayLength, bool nDoResizeIfDifferent)
        {
            // Working variables are declared once and reused for every pixel in both the resize
            // loop and the direct-copy loop.
            int pixelAddr, x, y;
            uint pixelValueABGR;
            byte Red, Green, Blue;
            // Starts as null and is filled through the ref parameter of LoadBitmapAs32bpp; it
            // stays null if loading produced no bitmap.
            System.Drawing.Bitmap bGDI_Bitmap = null;

            // precondition: Filespec valid
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            // A null destination fails quietly, with no message recorded, unlike a failed load.
            if (uiaABGRArray == null) { return false; }

            // precondition: ArrayWidth valid
            if (iArrayWidth == 0) { return false; }
            // Zero is rejected because both dimensions later divide the bitmap size to get the
            // scale factors. Only zero is tested, not negative values.
            if (iArrayLength == 0) { return false; }

            // load bitmap
            if (!Bitmapx.LoadBitmapAs32bpp(zFilespec, ref bGDI_Bitmap)) { ErrorManager.SetError(Resources.z_File_Error_Read); return false; }
            // A second guard covers a loader that reports success but leaves the bitmap reference
            // null; both cases record the same read error.
            if (bGDI_Bitmap == null)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read);
                return false;
            }

            // copy the bitmap into a plain array of bytes
            byte[] baBitmap = QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitmapToByteArray(bGDI_Bitmap);
            // Bytes per row for 32 bits per pixel, rounded up to a multiple of 4 bytes. Because
            // each pixel is already 4 bytes this equals Width times 4; for width 5, (160 + 31) /
            // 32 = 5 and 5 * 4 = 20. Every pixel address below treats the buffer as rows of this
            // many bytes, with row y starting at y times this stride.
            int iWidthPad = 4 * (((bGDI_Bitmap.Width * 32) + 31) / 32);

            //.................................................................................
            //. check
            if (bGDI_Bitmap.Width != iArrayWidth || bGDI_Bitmap.Height != iArrayLength)
            {
                // Without permission to resize, any difference in width or height is an error, and
                // the message appends the required size built by Stringx.JoinWithMultiply.
                if (!nDoResizeIfDifferent)
                {
                    ErrorManager.SetError(Resources.z_Error_BitmapDimensionsMismatch + "\r\nRequires " + Stringx.JoinWithMultiply(iArrayWidth, iArrayLength));
                    return false;
                }
                //.................................................................................
                //. resize
                int iSourceX, iSourceY;
                // Source pixels per destination pixel on each axis. A 200 by 100 bitmap loaded
                // into a 100 by 100 array gives 2.0 and 1.0, so destination column 37 samples
                // source column 74. Values below 1 enlarge the image by repeating source pixels.
                double dScaleWidth = ((double)bGDI_Bitmap.Width) / ((double)iArrayWidth);
                double dScaleHeight = ((double)bGDI_Bitmap.Height) / ((double)iArrayLength);

                // loop y
                for (y = 0; y < iArrayLength; y++)
                {
                    // loop x
                    for (x = 0; x < iArrayWidth; x++)
                    {
                        //.............................................................
                        //. determine source pixel position
                        iSourceX = (int)(x * dScaleWidth);
                        // The cast truncates, which gives plain nearest-lower sampling with no
                        // averaging of neighbouring pixels; destination row 3 with scale 1.5 reads
                        // source row 4.
                        iSourceY = (int)(y * dScaleHeight);

                        // Clamping keeps the sampled position inside the bitmap, so floating-point
                        // rounding in the scaled coordinate can never index past the last row or
                        // column of the buffer.
                        if (iSourceX < 0) { iSourceX = 0; }
                        if (iSourceX >= bGDI_Bitmap.Width) { iSourceX = (bGDI_Bitmap.Width - 1); }
                        if (iSourceY < 0) { iSourceY = 0; }
                        if (iSourceY >= bGDI_Bitmap.Height) { iSourceY = (bGDI_Bitmap.Height - 1); }
                        // Byte offset of the sampled pixel; with stride 20, source column 3 of row
                        // 2 starts at 2 * 20 + 3 * 4 = 52.
                        pixelAddr = (iSourceY * iWidthPad) + (iSourceX * 4);

                        //.............................................................
                        //. extract pixel color
                        {
                            // Within each 4-byte pixel the buffer is read as blue at offset 0,
                            // green at 1 and red at 2, with alpha at 3 read directly in the
                            // packing below.
                            Blue = baBitmap[pixelAddr + 0];
                            Green = baBitmap[pixelAddr + 1];
                            Red = baBitmap[pixelAddr + 2];
                        }
                        //............................................................
                        //. set pixel color
                        {
                            // Packs alpha into the top byte, then blue, green and red, so blue
                            // 0x10, green 0x20, red 0x30 with alpha 0xFF give 0xFF102030. The sum
                            // is computed as int, so alpha above 127 makes it negative; the uint
                            // cast keeps the intended bit pattern in the default unchecked
                            // context.
                            pixelValueABGR = (uint)(
                                (baBitmap[pixelAddr + 3] << 24) +
                                (Blue << 16) +
                                (Green << 8) +
                                (Red << 0)
                            );

                            // The destination is row-major with the requested width as its row
                            // length, so row 2, column 3 in a 100-wide array is index 203; the
                            // array must hold at least width times length entries.
                            uiaABGRArray[(y * iArrayWidth) + x] = pixelValueABGR;
                        }
                    }
                }
            }
            else
            {
                //.................................................................................
                //. loop y
                for (y = 0; y < iArrayLength; y++)
                {
                    //.............................................................
                    //. loop x
                    for (x = 0; x < iArrayWidth; x++)
                    {
                        //.............................................................
                        //. determine pixel position
                        pixelAddr = (y * iWidthPad) + (x * 4);

                        //.............................................................
                        //. extract pixel color
                        {
                            // The sizes match exactly here, so the destination position maps
                            // straight to the same source position and no scaling or clamping is
                            // needed.
                            Blue = baBitmap[pixelAddr + 0];
                            Green = baBitmap[pixelAddr + 1];
                            Red = baBitmap[pixelAddr + 2];
                        }

                        //............................................................
                        //. set pixel color
                        {
                            pixelValueABGR = (uint)(
                                (baBitmap[pixelAddr + 3] << 24) +
                                (Blue << 16) +
                                (Green << 8) +
                                (Red << 0)
                            );

                            // Same row-major indexing and packing as the resize branch, so both
                            // paths fill the array identically when the sizes agree.
                            uiaABGRArray[(y * iArrayWidth) + x] = pixelValueABGR;
                        }
                    }
                }
            }

            // dispose the bitmap and unset the array reference
            QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref bGDI_Bitmap);
            // Releases the buffer reference after the bitmap has been disposed through Bitmapx;
            // the caller's array keeps the converted pixels.
            baBitmap = null;

            // success
            return true;
        }

        // ------------------------------------------------------------------------------
        // 10Aug11 Created
        // 06Mar18 Resizes if different and if specified
        // ------------------------------------------------------------------------------
        public static bool LoadImageToARGBArray(string zFilespec, uint[] uiaARGBArray, int iArrayWidth, int iArrayLength, bool nDoResizeIfDifferent)
        {
            // The steps match the ABGR loader, and only the byte order of the packed value
            // differs.
            int pixelAddr, x, y;
            uint pixelValueARGB;
            byte Red, Green, Blue;
            System.Drawing.Bitmap bGDI_Bitmap = null;

            // precondition: Filespec valid
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            // A null destination returns false without setting an error message.
            if (uiaARGBArray == null) { return false; }

            // precondition: ArrayWidth valid
            if (iArrayWidth == 0) { return false; }
            // A zero length would otherwise make the vertical scale factor divide by zero.
            if (iArrayLength == 0) { return false; }

            // load bitmap
            if (!Bitmapx.LoadBitmapAs32bpp(zFilespec, ref bGDI_Bitmap)) { ErrorManager.SetError(Resources.z_File_Error_Read); return false; }
            // Guards against a successful load call that still yields no bitmap.
            if (bGDI_Bitmap == null)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read);
                return false;
            }

            // copy the bitmap into a plain array of bytes
            byte[] baBitmap = QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitmapToByteArray(bGDI_Bitmap);
            // Row stride in bytes, equal to Width times 4 for 32bpp data, used to locate row y in
            // the copied buffer.
            int iWidthPad = 4 * (((bGDI_Bitmap.Width * 32) + 31) / 32);

            //.................................................................................
            //. check
            if (bGDI_Bitmap.Width != iArrayWidth || bGDI_Bitmap.Height != iArrayLength)
            {
                // A size mismatch is only accepted when the caller asks for resizing; otherwise
                // the required dimensions are reported.
                if (!nDoResizeIfDifferent)
                {
                    ErrorManager.SetError(Resources.z_Error_BitmapDimensionsMismatch + "\r\nRequires " + Stringx.JoinWithMultiply(iArrayWidth, iArrayLength));
                    return false;
                }
                //.................................................................................
                //. resize
                int iSourceX, iSourceY;
                // Ratios of source size to destination size; a 50-wide bitmap into a 100-wide
                // array gives 0.5, so columns 0 and 1 both read source column 0.
                double dScaleWidth = ((double)bGDI_Bitmap.Width) / ((double)iArrayWidth);
                double dScaleHeight = ((double)bGDI_Bitmap.Height) / ((double)iArrayLength);

                // loop y
                for (y = 0; y < iArrayLength; y++)
                {
                    // loop x
                    for (x = 0; x < iArrayWidth; x++)
                    {
                        //.............................................................
                        //. determine source pixel position
                        iSourceX = (int)(x * dScaleWidth);
                        // Truncation picks the source row at or below the scaled position.
                        iSourceY = (int)(y * dScaleHeight);

                        // Clamping keeps the sampled indices within the bitmap bounds.
                        if (iSourceX < 0) { iSourceX = 0; }
                        if (iSourceX >= bGDI_Bitmap.Width) { iSourceX = (bGDI_Bitmap.Width - 1); }
                        if (iSourceY < 0) { iSourceY = 0; }
                        if (iSourceY >= bGDI_Bitmap.Height) { iSourceY = (bGDI_Bitmap.Height - 1); }
                        pixelAddr = (iSourceY * iWidthPad) + (iSourceX * 4);

                        //.............................................................
                        //. extract pixel color
                        {
                            Blue = baBitmap[pixelAddr + 0];
                            Green = baBitmap[pixelAddr + 1];
                            Red = baBitmap[pixelAddr + 2];
                        }
                        //............................................................
                        //. set pixel color
                        {
                            // Red goes into the second byte and blue into the lowest, so alpha
                            // 0xFF, red 0x30, green 0x20, blue 0x10 give 0xFF302010, the reverse
                            // of the ABGR loader's colour order.
                            pixelValueARGB = (uint)(
                                (baBitmap[pixelAddr + 3] << 24) +
                                (Red << 16) +
                                (Green << 8) +
                                (Blue << 0)
                            );

                            // Written row-major using the destination width.
                            uiaARGBArray[(y * iArrayWidth) + x] = pixelValueARGB;
                        }
                    }
                }
            }
            else
            {
                //.................................................................................
                //. loop y
                for (y = 0; y < iArrayLength; y++)
                {
                    //.............................................................
                    //. loop x
                    for (x = 0; x < iArrayWidth; x++)
                    {
                        //.............................................................
                        //. determine pixel position
                        pixelAddr = (y * iWidthPad) + (x * 4);

                        //.............................................................
                        //. extract pixel color
                        {
                            // The sizes match, so each destination cell reads the source pixel at
                            // the same column and row.
                            Blue = baBitmap[pixelAddr + 0];
                            Green = baBitmap[pixelAddr + 1];
                            Red = baBitmap[pixelAddr + 2];
                        }

                        //............................................................
                        //. set pixel color
                        {
                            pixelValueARGB = (uint)(
                                (baBitmap[pixelAddr + 3] << 24) +
                                (Red << 16) +
                                (Green << 8) +
                                (Blue << 0)
                            );

                            // Written at the same row-major index as in the resize branch.
                            uiaARGBArray[(y * iArrayWidth) + x] = pixelValueARGB;
                        }
                    }
                }
            }

            // dispose the bitmap and unset the array reference
            QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref bGDI_Bitmap);
            baBitmap = null;

            // success
            return true;
        }

        // ------------------------------------------------------------------------------
        // 10Aug11 Created
        // 06Mar18 Resizes if different and if specified
        // ------------------------------------------------------------------------------
        public static bool LoadImageToByteArray(string zFilespec, byte[] baByteArray, int iArrayWidth, int iArrayLength, bool nDoResizeIfDifferent)
        {
            int pixelAddr, x, y;
            // Holds the gray level before it is narrowed to a byte.
            int pixelValueAverage;
            byte Red, Green, Blue;
            System.Drawing.Bitmap bGDI_Bitmap = null;

            // precondition: Filespec valid
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            // A null destination returns false without a message.
            if (baByteArray == null) { return false; }

            // precondition: ArrayWidth valid
            if (iArrayWidth == 0) { return false; }
            // Zero dimensions are refused before they can be used as divisors for the scale
            // factors.
            if (iArrayLength == 0) { return false; }

            // load bitmap
            if (!Bitmapx.LoadBitmapAs32bpp(zFilespec, ref bGDI_Bitmap)) { ErrorManager.SetError(Resources.z_File_Error_Read); return false; }
            // A missing bitmap after the load call is treated as a read failure.
            if (bGDI_Bitmap == null)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read);
                return false;
            }

            // copy the bitmap into a plain array of bytes
            byte[] baBitmap = QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitmapToByteArray(bGDI_Bitmap);
            // Stride of each row in the copied buffer, 4 bytes per pixel.
            int iWidthPad = 4 * (((bGDI_Bitmap.Width * 32) + 31) / 32);

            //....................................................................
            //. check
            if (bGDI_Bitmap.Width != iArrayWidth || bGDI_Bitmap.Height != iArrayLength)
            {
                // Without resizing, the bitmap must match the array size exactly.
                if (!nDoResizeIfDifferent)
                {
                    ErrorManager.SetError(Resources.z_Error_BitmapDimensionsMismatch + "\r\nRequires " + Stringx.JoinWithMultiply(iArrayWidth, iArrayLength));
                    return false;
                }
                //.................................................................................
                //. resize
                int iSourceX, iSourceY;
                // Scale factors for nearest-pixel sampling, as in the colour loaders.
                double dScaleWidth = ((double)bGDI_Bitmap.Width) / ((double)iArrayWidth);
                double dScaleHeight = ((double)bGDI_Bitmap.Height) / ((double)iArrayLength);

                // loop y
                for (y = 0; y < iArrayLength; y++)
                {
                    // loop x
                    for (x = 0; x < iArrayWidth; x++)
                    {
                        //.............................................................
                        //. determine source pixel position
                        iSourceX = (int)(x * dScaleWidth);
                        iSourceY = (int)(y * dScaleHeight);

                        if (iSourceX < 0) { iSourceX = 0; }
                        if (iSourceX >= bGDI_Bitmap.Width) { iSourceX = (bGDI_Bitmap.Width - 1); }
                        if (iSourceY < 0) { iSourceY = 0; }
                        // Indices are clamped to the last valid row and column.
                        if (iSourceY >= bGDI_Bitmap.Height) { iSourceY = (bGDI_Bitmap.Height - 1); }
                        pixelAddr = (iSourceY * iWidthPad) + (iSourceX * 4);

                        //.............................................................
                        //. extract pixel color
                        {
                            // Only the three colour bytes are read; alpha is ignored, so a fully
                            // transparent pixel still contributes its stored colour values.
                            Blue = baBitmap[pixelAddr + 0];
                            Green = baBitmap[pixelAddr + 1];
                            Red = baBitmap[pixelAddr + 2];
                        }

                        //............................................................
                        //. set pixel color
                        {
                            // An unweighted mean of the three channels, truncated toward zero: red
                            // 10, green 20, blue 31 sum to 61, and 61 / 3 = 20.33 gives 20. The
                            // result is always between 0 and 255, so the byte cast below cannot
                            // overflow.
                            pixelValueAverage = (int)((((float)Red) + ((float)Green) + ((float)Blue)) / 3);

                            // One byte per pixel, row-major with the requested width as the row
                            // length.
                            baByteArray[(y * iArrayWidth) + x] = (byte)pixelValueAverage;
                        }
                    }
                }
            }
            else
            {
                //.................................................................................
                //. loop y
                for (y = 0; y < iArrayLength; y++)
                {
                    //.............................................................
                    //. loop x
                    for (x = 0; x < iArrayWidth; x++)
                    {
                        //.............................................................
                        //. determine pixel position
                        pixelAddr = (y * iWidthPad) + (x * 4);

                        //.............................................................
                        //. extract pixel color
                        {
                            // Direct addressing applies because the bitmap already has the
                            // requested size.
                            Blue = baBitmap[pixelAddr + 0];
                            Green = baBitmap[pixelAddr + 1];
                            Red = baBitmap[pixelAddr + 2];
                        }

                        //............................................................
                        //. set pixel color
                        {
                            // Same truncated three-channel average as in the resize branch.
                            pixelValueAverage = (int)((((float)Red) + ((float)Green) + ((float)Blue)) / 3);

                            baByteArray[(y * iArrayWidth) + x] = (byte)pixelValueAverage;
                        }
                    }
                }
            }

            // dispose the bitmap and unset the array reference
            QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref bGDI_Bitmap);
            // Drops the buffer reference after the bitmap is disposed.
            baBitmap = null;

            // success
            return true;
        }

        // ------------------------------------------------------------------------------
        // 10Aug11 Created
        // 06Aug23 Calls Imagemapx.Image()
        // ------------------------------------------------------------------------------
        public static bool LoadImageToImagemap(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, bool nDoResizeIfDifferent)
        {
            // The size is taken from the target image rather than from parameters, and pixels are
            // written in ARGB order.
            int pixelAddr, x, y;
            uint pixelValueARGB;
            byte Red, Green, Blue;
            System.Drawing.Bitmap bGDI_Bitmap = null;

            // precondition: Filespec valid
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            // The target image must pass Imagemap.Common.IsNullOrEmpty before its Width and Length
            // are read.
            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage)) { return false; }

            // Only this loader checks that the file exists before loading, and a missing file
            // returns false without recording an error message.
            if (!Filex.FileExists(zFilespec)) { return false; }

            // Width is the row length and Length is the number of rows; together they serve as the
            // destination size for the comparison and loops below.
            int iWidth = cImage.Width;
            int iLength = cImage.Length;

            // load bitmap
            if (!Bitmapx.LoadBitmapAs32bpp(zFilespec, ref bGDI_Bitmap)) { ErrorManager.SetError(Resources.z_File_Error_Read); return false; }
            // A null bitmap after loading is reported as a read error.
            if (bGDI_Bitmap == null)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read);
                return false;
            }

            // copy the bitmap into a plain array of bytes
            byte[] baBitmap = QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitmapToByteArray(bGDI_Bitmap);
            // Row stride of the 32bpp buffer, Width times 4 bytes.
            int iWidthPad = 4 * (((bGDI_Bitmap.Width * 32) + 31) / 32);

            //.................................................................................
            //. check
            if (bGDI_Bitmap.Width != iWidth || bGDI_Bitmap.Height != iLength)
            {
                // A mismatch fails unless resizing is allowed, and the message reports the image's
                // own size.
                if (!nDoResizeIfDifferent)
                {
                    ErrorManager.SetError(Resources.z_Error_BitmapDimensionsMismatch + "\r\nRequires " + Stringx.JoinWithMultiply(iWidth, iLength));
                    return false;
                }
                //.................................................................................
                //. resize
                int iSourceX, iSourceY;
                // Scale factors from the image size; Width and Length are nonzero here only if
                // IsNullOrEmpty rejects empty images, which this division relies on.
                double dScaleWidth = ((double)bGDI_Bitmap.Width) / ((double)iWidth);
                double dScaleHeight = ((double)bGDI_Bitmap.Height) / ((double)iLength);

                // loop y
                for (y = 0; y < iLength; y++)
                {
                    // loop x
                    for (x = 0; x < iWidth; x++)
                    {
                        //.............................................................
                        //. determine source pixel position
                        iSourceX = (int)(x * dScaleWidth);
                        iSourceY = (int)(y * dScaleHeight);

                        if (iSourceX < 0) { iSourceX = 0; }
                        if (iSourceX >= bGDI_Bitmap.Width) { iSourceX = (bGDI_Bitmap.Width - 1); }
                        if (iSourceY < 0) { iSourceY = 0; }
                        // Clamping keeps sampling within the source bitmap.
                        if (iSourceY >= bGDI_Bitmap.Height) { iSourceY = (bGDI_Bitmap.Height - 1); }
                        pixelAddr = (iSourceY * iWidthPad) + (iSourceX * 4);

                        //.............................................................
                        //. extract pixel color
                        {
                            Blue = baBitmap[pixelAddr + 0];
                            Green = baBitmap[pixelAddr + 1];
                            Red = baBitmap[pixelAddr + 2];
                        }
                        //............................................................
                        //. set pixel color
                        {
                            // Packed in ARGB order, the same layout as LoadImageToARGBArray.
                            pixelValueARGB = (uint)(
                                (baBitmap[pixelAddr + 3] << 24) +
                                (Red << 16) +
                                (Green << 8) +
                                (Blue << 0)
                            );

                            // The image stores pixels as an array of rows, indexed by row first
                            // and then column.
                            cImage.Array[y][x] = pixelValueARGB;
                        }
                    }
                }
            }
            else
            {
                //.................................................................................
                //. loop y
                for (y = 0; y < iLength; y++)
                {
                    //.............................................................
                    //. loop x
                    for (x = 0; x < iWidth; x++)
                    {
                        //.............................................................
                        //. determine pixel position
                        pixelAddr = (y * iWidthPad) + (x * 4);

                        //.............................................................
                        //. extract pixel color
                        {
                            // Sizes match, so source and destination coordinates coincide.
                            Blue = baBitmap[pixelAddr + 0];
                            Green = baBitmap[pixelAddr + 1];
                            Red = baBitmap[pixelAddr + 2];
                        }

                        //............................................................
                        //. set pixel color
                        {
                            pixelValueARGB = (uint)(
                                (baBitmap[pixelAddr + 3] << 24) +
                                (Red << 16) +
                                (Green << 8) +
                                (Blue << 0)
                            );

                            // Each row array of the image must be at least Width entries long.
                            cImage.Array[y][x] = pixelValueARGB;
                        }
                    }
                }
            }

            // dispose the bitmap and unset the array reference
            QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref bGDI_Bitmap);
            // The buffer reference is dropped once the image holds the converted pixels.
            baBitmap = null;

            // success
            return true;
        }
    }
}
