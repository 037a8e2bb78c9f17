/*
 * Converts between GDI+ bitmaps and Datamap grids of floats on a 0–100 scale, and loads and saves
 * such grids as image files. Reading goes from a file through LoadImage, LoadImagePixel or
 * LoadNewImage, then usually through BitmapToDatamap, which maps each pixel's chosen colour
 * component to a float. Writing goes through SaveImage, which picks DatamapToBitmap8bpp, 24bpp or
 * 32bpp by bit depth and then a Bitmapx file writer by container. The three writers fill a pinned
 * byte array, on one thread or on strips of lines handled by the nested thread classes, and then
 * copy the result into a bitmap that owns its pixels. Errors are reported through
 * ErrorManager.SetError and a false return, not by throwing.
 */
using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.ComponentModel;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.GDIDrawing;

namespace QUAMERA.HMES.GDIImage
{
	/// <summary>
	/// Stateless helpers; every method works only on the bitmap, datamap and buffers passed to it,
	/// so calls on different objects do not share data.
	/// </summary>
	internal static class Datamapx
	{
        #region Bitmap to Datamap

        /// <summary>
        /// Fills an existing, already allocated datamap from a bitmap of exactly the same width and
        /// height. Returns true on success. The bitmap passed in is disposed on each path that
        /// returns, so the caller must not use it after the call.
        /// </summary>
        public static bool BitmapToDatamap(Bitmap cBitmap, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            int x, y, index, iStride;
            float fValue;
            byte byteGray, byteRed, byteGreen, byteBlue;
            byte[] baBitmapArray;

            // Each early exit sets an error and disposes the bitmap, so ownership passes to this
            // method whatever the outcome.
            if (GDIDrawing.Bitmapx.IsNullOrEmpty(ref cBitmap))
            {
                ErrorManager.SetError(Resources.z_Error_BitmapIsNullOrEmpty);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapIsNullOrEmpty);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }

            // The datamap's Length is its row count and is compared with the bitmap height; no
            // scaling is done, so a 640x480 bitmap needs a 640x480 datamap.
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            if (cBitmap.Width != iWidth || cBitmap.Height != iLength)
            {
                ErrorManager.SetError(Resources.z_Error_DimensionsNotEqual);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }

            // Three formats are read in place; any other format is first converted to a 32-bit
            // copy, so the pixel loop below only has to handle 1, 3 or 4 bytes per pixel.
            switch (cBitmap.PixelFormat)
            {
                case PixelFormat.Format8bppIndexed:
                case PixelFormat.Format24bppRgb:
                case PixelFormat.Format32bppArgb:

                    baBitmapArray = GDIDrawing.Bitmapx.CopyBitmapToByteArray(cBitmap);
                    iStride = GDIDrawing.Bitmapx.GetStride(cBitmap);

                    break;
                default:
                    // The conversion is refused when the bitmap is too large for a 32-bit copy,
                    // before any buffer is made.
                    if (Common.ValidateMaxResRGBA32(cBitmap) == false)
                    {
                        ErrorManager.SetError(Resources.z_Error_BitmapResolutionTooLarge);
                        GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                        return false;
                    }
                    // Only the byte array and stride are kept; the converted bitmap is disposed at
                    // the end of this block.
                    using (Bitmap oFormat32Bitmap = GDIDrawing.Bitmapx.ConvertBitmapToFormat32(cBitmap))
                    {
                        baBitmapArray = GDIDrawing.Bitmapx.CopyBitmapToByteArray(oFormat32Bitmap);
                        iStride = GDIDrawing.Bitmapx.GetStride(oFormat32Bitmap);
                    }
                    break;
            }
            try
            {
                // Walks row by row using the stride, so padding bytes at the end of each row are
                // skipped.
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The switch tests the original bitmap's format. A converted bitmap falls
                        // to the default case, which reads 4 bytes per pixel and matches the
                        // 32-bit copy.
                        switch (cBitmap.PixelFormat)
                        {
                            // The palette is not consulted: the index byte itself is used for all
                            // three channels, so index 200 is read as grey level 200.
                            case PixelFormat.Format8bppIndexed:
                                index = y * iStride + x;
                                byteBlue = baBitmapArray[index];
                                byteGreen = baBitmapArray[index];
                                byteRed = baBitmapArray[index];
                                break;
                            case PixelFormat.Format24bppRgb:
                                // 24-bit rows hold B, G, R in that order; for x = 10 the pixel
                                // starts at byte 30 of its row.
                                index = y * iStride + (x * 3);
                                byteBlue = baBitmapArray[index];
                                byteGreen = baBitmapArray[index + 1];
                                byteRed = baBitmapArray[index + 2];
                                break;
                            // 32-bit ARGB data is stored B, G, R, A, so the alpha byte at index +
                            // 3 is ignored.
                            default:
                                index = y * iStride + (x * 4);
                                byteBlue = baBitmapArray[index];
                                byteGreen = baBitmapArray[index + 1];
                                byteRed = baBitmapArray[index + 2];
                                break;
                        }

                        fValue = ColorComponents.GetGRGB24ColorComponentValue(eColorComponent, byteRed, byteGreen, byteBlue);

                        fValue *= 0.392156870f;	// = 100 / 255

                        // Scales 0–255 to 0–100: 255 gives 100 and 128 gives about 50.2. The
                        // clamps keep the stored value in 0–100 whatever the component function
                        // returns.
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }

                        // The datamap is indexed [row][column], the reverse of the bitmap's (x,
                        // y).
                        cDatamap.Array[y][x] = fValue;
                    }
                    // Reports progress once per finished row, against the total row count.
                    BackgroundWorkerx.ReportProgress(cBackgroundWorker, y, iLength);
                }
                // Derived properties are recalculated only after every cell is written, so they
                // reflect the whole image.
                cDatamap.CalculateProperties();
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return true;
            }
            catch (Exception oEx)
            {
                // An index outside the byte array or a failure in the component function ends up
                // here; the datamap may then be partly overwritten.
                ErrorManager.SetError(Resources.z_Error_BitmapCopyError, oEx);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }
        }

        #endregion
        #region Datamap to Bitmap

        /// <summary>
        /// Copies a bitmap that wraps a pinned buffer into one that owns its pixels, with the same
        /// format and palette, so that the buffer can be unpinned; the wrapping bitmap is disposed.
        /// </summary>
        private static Bitmap CopyWrappedBitmap(Bitmap cWrapped)
        {
            Rectangle oRectangle = new Rectangle(0, 0, cWrapped.Width, cWrapped.Height);
            Bitmap cCopy = new Bitmap(cWrapped.Width, cWrapped.Height, cWrapped.PixelFormat);
            // An indexed bitmap needs its palette copied, or the copy would show the indices with
            // a default palette.
            if ((cWrapped.PixelFormat & PixelFormat.Indexed) != 0)
            {
                cCopy.Palette = cWrapped.Palette;
            }
            BitmapData oSource = cWrapped.LockBits(oRectangle, ImageLockMode.ReadOnly, cWrapped.PixelFormat);
            BitmapData oTarget = cCopy.LockBits(oRectangle, ImageLockMode.WriteOnly, cCopy.PixelFormat);
            // Only the bytes present in both rows are copied. For 24-bit width 4 the wrapped
            // stride is 16 while GDI+ makes a 12-byte row, so 12 bytes are copied per row and the
            // extra padding is dropped.
            byte[] baRow = new byte[Math.Min(oSource.Stride, oTarget.Stride)];
            for (int y = 0; y < oRectangle.Height; y++)
            {
                // Scan0 plus y times stride is the start of row y in each locked image, so rows
                // line up even when the strides differ.
                Marshal.Copy(oSource.Scan0 + y * oSource.Stride, baRow, 0, baRow.Length);
                Marshal.Copy(baRow, 0, oTarget.Scan0 + y * oTarget.Stride, baRow.Length);
            }
            // Both bitmaps are unlocked before the wrapped one is disposed, and the returned copy
            // no longer reads from the caller's buffer.
            cWrapped.UnlockBits(oSource);
            cCopy.UnlockBits(oTarget);
            cWrapped.Dispose();
            return cCopy;
        }

        /// <summary>
        /// Renders the datamap as a 24-bit bitmap, replacing whatever the ref parameter held. The
        /// value is written to the channels chosen by the colour component. Returns false and sets
        /// an error if the datamap is empty or any step throws.
        /// </summary>
        public static bool DatamapToBitmap24bpp(Datamap cDatamap, ref Bitmap cBitmap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            int x, y, IndexRGB24, iColor;
            byte[] baBitmapArray;
            GCHandle oGCBitmapArray;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapIsNullOrEmpty);
                return false;
            }

            // The previous bitmap is disposed up front, even if the conversion later fails.
            GDIDrawing.Bitmapx.Dispose(ref cBitmap);

            int w = cDatamap.Width;
            int h = cDatamap.Length;

            try
            {
                // Derives a row length that is a multiple of 4, as GDI+ needs. For w = 5: 15
                // bytes, 15 & 3 = 3, pad 1, stride 16. For w = 4: 12 bytes, 12 & 3 = 0, pad 4,
                // stride 16.
                int iWidth = w * 3;
                int iPad = 4 - (iWidth & 0x00000003);
                int iStride = iWidth + iPad;

                baBitmapArray = new byte[iStride * h];

                // The array is pinned so its address stays fixed while the bitmap below reads
                // pixels straight from it.
                oGCBitmapArray = GCHandle.Alloc(baBitmapArray, GCHandleType.Pinned);
                IntPtr pnBitmapArray = Marshal.UnsafeAddrOfPinnedArrayElement(baBitmapArray, 0);

                // This bitmap does not own its pixels; it views the pinned array and is replaced
                // by an owning copy before the pin is released.
                cBitmap = new Bitmap(w, h, iStride, PixelFormat.Format24bppRgb, pnBitmapArray);

                // Scaling decides from the image size whether to split the work across threads;
                // both branches produce the same bytes.
                bool bUseThreadMethod = Scaling.DoUseThreadMethod(w, h);
                if (bUseThreadMethod == false)
                {
                    for (y = 0; y < h; y++)
                    {
                        for (x = 0; x < w; x++)
                        {
                            // Maps 0–100 back to 0–255 with rounding: 50 gives 127.5 + 0.5 = 128,
                            // and 100 gives 255.5, truncated to 255. Values below about -0.2 or
                            // above 100 are clamped to 0 or 255.
                            iColor = (int)((cDatamap.Array[y][x] * 2.55f) + 0.5f);
                            if (iColor < 0)
                            {
                                iColor = 0;
                            }
                            if (iColor > 255)
                            {
                                iColor = 255;
                            }

                            // Each pixel takes 3 bytes in BGR order; padding bytes at the row end
                            // stay zero.
                            IndexRGB24 = y * iStride + x * 3;
                            ColorComponents.WriteColorToByteArrayBGR24(baBitmapArray, IndexRGB24, (byte)iColor, eColorComponent);
                        }
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, y, h);
                    }
                }
                else
                {
                    // Scaling works out how many strips to use from the row count. It also holds
                    // each strip's line range, read below through ArrayThreadStripLineStart and
                    // ArrayThreadStripLineEnd.
                    int iThreads = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
                    // All strip objects share the same datamap and byte array; each writes only
                    // the rows in its own line range.
                    TDatamapToBitmap24[] oThreadStrip = new TDatamapToBitmap24[iThreads];
                    for (int i = 0; i < iThreads; ++i)
                    {
                        oThreadStrip[i] = new TDatamapToBitmap24();
                        oThreadStrip[i].DatamapArray = cDatamap.Array;
                        oThreadStrip[i].DatamapWidth = cDatamap.Width;
                        oThreadStrip[i].BitmapArray = baBitmapArray;
                        oThreadStrip[i].BitmapStride = iStride;
                        oThreadStrip[i].ColorComponent = eColorComponent;
                        oThreadStrip[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                        oThreadStrip[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                        oThreadStrip[i].BackgroundWorker = cBackgroundWorker;
                    }
                    // All threads are started before any join, so the strips run in parallel.
                    for (int i = 0; i < iThreads; ++i)
                    {
                        oThreadStrip[i].Thread.Start();
                    }
                    // Joining every thread guarantees the whole buffer is written before it is
                    // copied below.
                    for (int i = 0; i < iThreads; ++i)
                    {
                        oThreadStrip[i].Thread.Join();
                    }
                }
                // The copy must come before Free: once unpinned, the garbage collector may move
                // the array while the wrapping bitmap still points at its old address.
                cBitmap = CopyWrappedBitmap(cBitmap);
                oGCBitmapArray.Free();
                pnBitmapArray = IntPtr.Zero;
                return true;
            }
            catch (Exception oEx)
            {
                // On failure the ref parameter may still hold the wrapping bitmap or null, and
                // false is returned.
                ErrorManager.SetError(Resources.z_Error_ObjectCopyError, oEx);
                return false;
            }
        }

        /// <summary>
        /// Renders the datamap as a 32-bit ARGB bitmap in the same way as the 24-bit method. The
        /// alpha byte is set by WriteColorToByteArrayBGRA32.
        /// </summary>
        public static bool DatamapToBitmap32bpp(Datamap cDatamap, ref Bitmap cBitmap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            int x, y, iIndex, iColor;
            byte[] baBitmapArray;
            GCHandle oGCBitmapArray;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapIsNullOrEmpty);
                return false;
            }
            try
            {
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);

                int w = cDatamap.Width;
                int h = cDatamap.Length;
                // Four bytes per pixel always gives a multiple of 4, so no padding is needed; for
                // w = 5 the stride is 20.
                int iStride = w * 4;
                baBitmapArray = new byte[iStride * h];

                oGCBitmapArray = GCHandle.Alloc(baBitmapArray, GCHandleType.Pinned);
                IntPtr pnBitmapArray = Marshal.UnsafeAddrOfPinnedArrayElement(baBitmapArray, 0);

                // As in the 24-bit case, this bitmap only views the pinned array until it is
                // copied below.
                cBitmap = new Bitmap(w, h, iStride, PixelFormat.Format32bppArgb, pnBitmapArray);

                bool bUseThreadMethod = Scaling.DoUseThreadMethod(w, h);
                if (bUseThreadMethod == false)
                {
                    for (y = 0; y < h; y++)
                    {
                        for (x = 0; x < w; x++)
                        {
                            iColor = (int)((cDatamap.Array[y][x] * 2.55f) + 0.5f);
                            if (iColor < 0)
                            {
                                iColor = 0;
                            }
                            if (iColor > 255)
                            {
                                iColor = 255;
                            }

                            iIndex = y * iStride + x * 4;
                            ColorComponents.WriteColorToByteArrayBGRA32(baBitmapArray, iIndex, (byte)iColor, eColorComponent);
                        }
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, y, h);
                    }
                }
                else
                {
                    int iThreads = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
                    TDatamapToBitmap32[] oThreadStrip = new TDatamapToBitmap32[iThreads];
                    for (int i = 0; i < iThreads; ++i)
                    {
                        oThreadStrip[i] = new TDatamapToBitmap32();
                        oThreadStrip[i].DatamapArray = cDatamap.Array;
                        oThreadStrip[i].DatamapWidth = cDatamap.Width;
                        oThreadStrip[i].BitmapArray = baBitmapArray;
                        oThreadStrip[i].BitmapStride = iStride;
                        oThreadStrip[i].ColorComponent = eColorComponent;
                        oThreadStrip[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                        oThreadStrip[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                        oThreadStrip[i].BackgroundWorker = cBackgroundWorker;
                    }
                    for (int i = 0; i < iThreads; ++i)
                    {
                        oThreadStrip[i].Thread.Start();
                    }
                    for (int i = 0; i < iThreads; ++i)
                    {
                        oThreadStrip[i].Thread.Join();
                    }
                }
                // Copy first, then unpin, for the same reason as in the 24-bit method.
                cBitmap = CopyWrappedBitmap(cBitmap);
                oGCBitmapArray.Free();
                pnBitmapArray = IntPtr.Zero;
                return true;
            }
            catch (Exception oEx)
            {
                ErrorManager.SetError(Resources.z_Error_ObjectCopyError, oEx);
                return false;
            }
        }

        /// <summary>
        /// Renders a 32-bit bitmap without pinning or threads. It builds the pixels in a managed
        /// array through Datamap.ToBGRA32 and copies them into a bitmap that owns its memory. No
        /// progress is reported.
        /// </summary>
        public static bool DatamapToBitmap32bppLockBits(Datamap cDatamap, ref Bitmap cBitmap, ColorComponents.EColorComponent eColorComponent)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapIsNullOrEmpty);
                return false;
            }
            byte[] baBitmapArray;
            BitmapData oBitmapData = null;
            try
            {
                int w = cDatamap.Width;
                int h = cDatamap.Length;
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);

                cBitmap = new Bitmap(w, h, PixelFormat.Format32bppArgb);
                Rectangle rRectangle = new Rectangle(0, 0, w, h);
                // The bitmap is locked for writing so its pixel memory can be filled directly
                // through Scan0.
                oBitmapData = cBitmap.LockBits(rRectangle, ImageLockMode.WriteOnly, cBitmap.PixelFormat);

                // The stride comes from GDI+, so the managed buffer has the same layout as the
                // locked image.
                int iStride = oBitmapData.Stride; 
                baBitmapArray = new byte[iStride * h];
                
                // Datamap.ToBGRA32 fills the buffer row by row using the given stride and colour
                // component.
                cDatamap.ToBGRA32(baBitmapArray, iStride, eColorComponent);

                IntPtr pnBitmapArray = oBitmapData.Scan0;
                int iCount = iStride * h;
                // Copies stride times height bytes, the whole locked image, in one call.
                Marshal.Copy(baBitmapArray, 0, pnBitmapArray, iCount);
                return true;
            }
            catch (Exception oEx)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapCopyError, oEx);
                return false;
            }
            finally
            {
                // Unlocks on both success and failure, but only if LockBits succeeded.
                if (oBitmapData != null)
                {
                    cBitmap.UnlockBits(oBitmapData);
                }
            }
        }

        /// <summary>
        /// Renders the datamap as an 8-bit indexed bitmap. Each byte holds the grey level 0–255,
        /// and the colour component only shapes the palette set by BitmapGrayscalePalette.
        /// </summary>
        public static bool DatamapToBitmap8bpp(Datamap cDatamap, ref Bitmap cBitmap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            int x, y, iIndex, iColor;
            byte[] baBitmapArray;
            GCHandle oGCBitmapArray;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapIsNullOrEmpty);
                return false;
            }

            GDIDrawing.Bitmapx.Dispose(ref cBitmap);

            int w = cDatamap.Width;
            int h = cDatamap.Length;

            try
            {
                // Rounds the row up past the next multiple of 4: w = 6 gives 6 & 3 = 2 and stride
                // 8; w = 8 gives 0 and stride 12.
                int iStride = w + (4 - (w & 0x00000003));
                baBitmapArray = new byte[iStride * h];
                oGCBitmapArray = GCHandle.Alloc(baBitmapArray, GCHandleType.Pinned);
                IntPtr pnBitmapArray = Marshal.UnsafeAddrOfPinnedArrayElement(baBitmapArray, 0);

                cBitmap = new Bitmap(w, h, iStride, PixelFormat.Format8bppIndexed, pnBitmapArray);
                // The palette is set on the wrapping bitmap and carried over by CopyWrappedBitmap,
                // which copies palettes of indexed formats.
                GDIDrawing.Bitmapx.BitmapGrayscalePalette(cBitmap, eColorComponent);

                bool bUseThreadMethod = Scaling.DoUseThreadMethod(w, h);
                if (bUseThreadMethod == false)
                {
                    for (y = 0; y < h; y++)
                    {
                        for (x = 0; x < w; x++)
                        {
                            iColor = (int)((cDatamap.Array[y][x] * 2.55f) + 0.5f);
                            if (iColor < 0)
                            {
                                iColor = 0;
                            }
                            if (iColor > 255)
                            {
                                iColor = 255;
                            }
                            iIndex = y * iStride + x;
                            // One byte per pixel, written as the level itself; the palette turns
                            // it into a colour.
                            baBitmapArray[iIndex] = (byte)iColor;
                        }
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, y, h);
                    }
                }
                else
                {
                    // The 8-bit thread strips take no colour component, because the bytes do not
                    // depend on it.
                    int iThreads = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
                    TDatamapToBitmap8[] oThreadStrip = new TDatamapToBitmap8[iThreads];
                    for (int i = 0; i < iThreads; ++i)
                    {
                        oThreadStrip[i] = new TDatamapToBitmap8();
                        oThreadStrip[i].DatamapArray = cDatamap.Array;
                        oThreadStrip[i].DatamapWidth = cDatamap.Width;
                        oThreadStrip[i].BitmapArray = baBitmapArray;
                        oThreadStrip[i].BitmapStride = iStride;
                        oThreadStrip[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                        oThreadStrip[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                        oThreadStrip[i].BackgroundWorker = cBackgroundWorker;
                    }
                    for (int i = 0; i < iThreads; ++i)
                    {
                        oThreadStrip[i].Thread.Start();
                    }
                    for (int i = 0; i < iThreads; ++i)
                    {
                        oThreadStrip[i].Thread.Join();
                    }
                }
                // Same copy-then-unpin order as the other writers.
                cBitmap = CopyWrappedBitmap(cBitmap);
                oGCBitmapArray.Free();
                pnBitmapArray = IntPtr.Zero;
                return true;
            }
            catch (Exception oEx)
            {
                ErrorManager.SetError(Resources.z_Error_ObjectCopyError, oEx);
                return false;
            }
        }

        #endregion
        #region Load / Save

        /// <summary>
        /// Loads an image file into an existing datamap of matching size. The file is read fully
        /// into memory and the bitmap is decoded from that copy. Conversion is then done by
        /// BitmapToDatamap, which also disposes the bitmap.
        /// </summary>
        public static bool LoadImage(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            Bitmap oBitmap = null;

            if (String.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Resources.z_Error_FilespecInvalid);
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapIsNullOrEmpty);
                return false;
            }
            try
            {
                // A file that cannot be read or decoded, or that decodes to an image that is not a
                // Bitmap, fails the cast inside this try and is reported as a read error.
                oBitmap = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(zFilespec)));
            }
            catch (Exception oEx)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, oEx);
                GDIDrawing.Bitmapx.Dispose(ref oBitmap);
                return false;
            }

            // The size check is made here so the bitmap can be disposed before returning;
            // BitmapToDatamap would also reject it.
            if (oBitmap.Width != cDatamap.Width || oBitmap.Height != cDatamap.Length)
            {
                ErrorManager.SetError(Resources.z_Error_DimensionsNotEqual);
                GDIDrawing.Bitmapx.Dispose(ref oBitmap);
                return false;
            }
            return BitmapToDatamap(oBitmap, cDatamap, eColorComponent, cBackgroundWorker);
        }

        /// <summary>
        /// Reads the file pixel by pixel with GetPixel rather than from the raw bytes. This is
        /// slower, but GetPixel resolves palettes, so indexed images give their palette colours
        /// rather than their index bytes.
        /// </summary>
        public static bool LoadImagePixel(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            float fValue;
            Color oColor;
            Bitmap oBitmap;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;

            try
            {
                oBitmap = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(zFilespec)));
            }
            catch (Exception oEx)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, oEx);
                return false;
            }

            // A size mismatch is reported with its own error, different from the one LoadImage
            // uses.
            if (oBitmap.Width != iWidth || oBitmap.Height != iLength)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapDataMismatch);
                return false;
            }

            try
            {
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // GetPixel takes (x, y), column first, while the datamap below is indexed
                        // row first.
                        oColor = oBitmap.GetPixel(x, y);
                        fValue = ColorComponents.GetGRGB24ColorComponentValue(eColorComponent, oColor.R, oColor.G, oColor.B);
                        // Same 0–255 to 0–100 scaling and clamping as BitmapToDatamap.
                        fValue *= 0.392156870f;	// = 100 / 255
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        cDatamap.Array[y][x] = fValue;
                    }
                    BackgroundWorkerx.ReportProgress(cBackgroundWorker, y, iLength);
                }
                // The bitmap is disposed before the properties are recalculated; the recalculation
                // reads only the datamap.
                oBitmap.Dispose();
                cDatamap.CalculateProperties();
                return true;
            }
            catch (Exception oEx)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapCopyError, oEx);
                return false;
            }
        }

        /// <summary>
        /// Loads an image file into a datamap sized to fit the image, releasing any earlier
        /// contents first. If the read or any later check fails, the datamap is left released or
        /// empty.
        /// </summary>
        public static bool LoadNewImage(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            Bitmap oBitmap = null;

            if (String.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Resources.z_Error_FilespecInvalid);
                return false;
            }
            // Release is called only on a datamap that holds data, so an empty one is passed
            // straight to Allocate.
            if (Datamap.IsNullOrEmpty(cDatamap) == false)
            {
                cDatamap.Release();
            }
            try
            {
                oBitmap = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(zFilespec)));
            }
            catch (Exception oEx)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, oEx);
                GDIDrawing.Bitmapx.Dispose(ref oBitmap);
                return false;
            }

            // Each side must be from 2 to 1,000,000 pixels; a 1-pixel-wide image or a
            // 2,000,000-pixel side is rejected.
            if (oBitmap.Width < 2)
            {
                ErrorManager.SetError(Resources.z_Error_DimensionInvalid);
                return false;
            }
            if (oBitmap.Width > 1000000)
            {
                ErrorManager.SetError(Resources.z_Error_DimensionInvalid);
                return false;
            }
            if (oBitmap.Height < 2)
            {
                ErrorManager.SetError(Resources.z_Error_DimensionInvalid);
                return false;
            }
            if (oBitmap.Height > 1000000)
            {
                ErrorManager.SetError(Resources.z_Error_DimensionInvalid);
                return false;
            }
            // The datamap is allocated to the bitmap's width and height, so the size check in
            // BitmapToDatamap passes.
            if (cDatamap.Allocate(oBitmap.Width, oBitmap.Height) == false)
            {
                ErrorManager.SetError(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }
            // BitmapToDatamap takes over the bitmap from here and disposes it.
            return BitmapToDatamap(oBitmap, cDatamap, eColorComponent, cBackgroundWorker);
        }

        /// <summary>
        /// These overloads fill in a JPEG quality of 100 and LZW TIFF compression when the caller
        /// gives none.
        /// </summary>
        public static bool SaveImage(string zFilespec, Common.EGDIImageExportFormat eImageFormat, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            return SaveImage(zFilespec, eImageFormat, cDatamap, eColorComponent, 100, Common.ETIFCompression.LZW, cBackgroundWorker);
        }

        public static bool SaveImage(string zFilespec, Common.EGDIImageExportFormat eImageFormat, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, int iJPGQuality, BackgroundWorker cBackgroundWorker)
        {
            return SaveImage(zFilespec, eImageFormat, cDatamap, eColorComponent, iJPGQuality, Common.ETIFCompression.LZW, cBackgroundWorker);
        }

        public static bool SaveImage(string zFilespec, Common.EGDIImageExportFormat eImageFormat, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, Common.ETIFCompression eTIFCompression, BackgroundWorker cBackgroundWorker)
        {
            return SaveImage(zFilespec, eImageFormat, cDatamap, eColorComponent, 100, eTIFCompression, cBackgroundWorker);
        }

        /// <summary>
        /// Saves the datamap in the format chosen by the export enum, which pairs a container with
        /// a bit depth. JPEG quality applies only to the JPG formats and TIFF compression only to
        /// the TIF formats.
        /// </summary>
        public static bool SaveImage(string zFilespec, Common.EGDIImageExportFormat eImageFormat, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, int iJPGQuality, Common.ETIFCompression eTIFCompression, BackgroundWorker cBackgroundWorker)
        {
            Bitmap oBitmap = null;
            if (String.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Resources.z_Error_FilespecInvalid);
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                ErrorManager.SetError(Resources.z_Error_DatamapIsNullOrEmpty);
                return false;
            }

            // First step: build a bitmap of the right bit depth. GIF exists only at 8 bits, JPEG
            // at 8 and 24, and BMP, PNG and TIF at all three.
            switch (eImageFormat)
            {
                case Common.EGDIImageExportFormat.BMP8:
                case Common.EGDIImageExportFormat.GIF8:
                case Common.EGDIImageExportFormat.JPG8:
                case Common.EGDIImageExportFormat.PNG8:
                case Common.EGDIImageExportFormat.TIF8:
                    if (DatamapToBitmap8bpp(cDatamap, ref oBitmap, eColorComponent, cBackgroundWorker) == false)
                    {
                        return false;
                    }
                    break;
                case Common.EGDIImageExportFormat.BMP24:
                case Common.EGDIImageExportFormat.JPG24:
                case Common.EGDIImageExportFormat.PNG24:
                case Common.EGDIImageExportFormat.TIF24:
                    if (DatamapToBitmap24bpp(cDatamap, ref oBitmap, eColorComponent, cBackgroundWorker) == false)
                    {
                        return false;
                    }
                    break;
                case Common.EGDIImageExportFormat.BMP32:
                case Common.EGDIImageExportFormat.PNG32:
                case Common.EGDIImageExportFormat.TIF32:
                    if (DatamapToBitmap32bpp(cDatamap, ref oBitmap, eColorComponent, cBackgroundWorker) == false)
                    {
                        return false;
                    }
                    break;
                // A format not listed returns false here without setting an error message.
                default:
                    return false;
            }

            // Second step: the same format value chooses the file writer for the bitmap built
            // above.
            switch (eImageFormat)
            {
                case Common.EGDIImageExportFormat.BMP8:
                case Common.EGDIImageExportFormat.BMP24:
                case Common.EGDIImageExportFormat.BMP32:
                    if (Bitmapx.SaveBitmapToBmpFile(zFilespec, oBitmap) == false)
                    {
                        return false;
                    }
                    break;
                case Common.EGDIImageExportFormat.GIF8:
                    if (Bitmapx.SaveBitmapToGifFile(zFilespec, oBitmap) == false)
                    {
                        return false;
                    }
                    break;
                case Common.EGDIImageExportFormat.JPG8:
                case Common.EGDIImageExportFormat.JPG24:
                    {
                        // The JPEG writer receives the quality given by the caller, or 100 from
                        // the shorter overloads.
                        if (Bitmapx.SaveBitmapToJpgFile(zFilespec, oBitmap, iJPGQuality) == false)
                        {
                            return false;
                        }
                    }
                    break;
                case Common.EGDIImageExportFormat.PNG8:
                case Common.EGDIImageExportFormat.PNG24:
                case Common.EGDIImageExportFormat.PNG32:
                    if (Bitmapx.SaveBitmapToPngFile(zFilespec, oBitmap) == false)
                    {
                        return false;
                    }
                    break;
                case Common.EGDIImageExportFormat.TIF8:
                case Common.EGDIImageExportFormat.TIF24:
                case Common.EGDIImageExportFormat.TIF32:
                    // The TIFF writer receives the chosen compression, or LZW from the shorter
                    // overloads.
                    if (Bitmapx.SaveBitmapToTifFile(zFilespec, oBitmap, eTIFCompression) == false)
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        #endregion
        #region Threading

        /// <summary>
        /// Converts one strip of datamap rows into BGR bytes on its own thread. Every field is set
        /// through the write-only properties before Thread.Start; Execute reads them without
        /// locking.
        /// </summary>
        private class TDatamapToBitmap24
        {
            /// <summary>
            /// Created in the constructor to run Execute. It is started and joined by the caller
            /// and can be started only once.
            /// </summary>
            private Thread m_oThread;
            private float[][] m_faDatamapArray;
            private int m_iDatamapWidth;
            private byte[] m_baBitmapArray;
            private int m_iBitmapStride;
            private ColorComponents.EColorComponent m_eColorComponent;
            /// <summary>
            /// The strip covers rows from StripLineStart up to, but not including, StripLineEnd.
            /// </summary>
            private int m_iStripLineStart;
            private int m_iStripLineEnd;
            private BackgroundWorker m_cBackgroundWorker;

            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }
            public float[][] DatamapArray
            {
                set
                {
                    m_faDatamapArray = value;
                }
            }
            public int DatamapWidth
            {
                set
                {
                    m_iDatamapWidth = value;
                }
            }
            public byte[] BitmapArray
            {
                set
                {
                    m_baBitmapArray = value;
                }
            }
            public int BitmapStride
            {
                set
                {
                    m_iBitmapStride = value;
                }
            }
            public ColorComponents.EColorComponent ColorComponent
            {
                set
                {
                    m_eColorComponent = value;
                }
            }
            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }
            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }
            public BackgroundWorker BackgroundWorker
            {
                set
                {
                    m_cBackgroundWorker = value;
                }
            }
            /// <summary>
            /// The thread is created but not started, so the properties can still be set.
            /// </summary>
            public TDatamapToBitmap24()
            {
                m_oThread = new Thread(new ThreadStart(Execute));
            }
            /// <summary>
            /// Uses the same rounding, clamping and 3-byte BGR layout as the single-thread loop in
            /// DatamapToBitmap24bpp. It writes only rows in its own range of the shared byte array.
            /// </summary>
            public void Execute()
            {
                int x, y, index, iColor;
                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < m_iDatamapWidth; x++)
                    {
                        iColor = (int)((m_faDatamapArray[y][x] * 2.55f) + 0.5f);
                        if (iColor < 0)
                        {
                            iColor = 0;
                        }
                        if (iColor > 255)
                        {
                            iColor = 255;
                        }

                        index = y * m_iBitmapStride + x * 3;
                        ColorComponents.WriteColorToByteArrayBGR24(m_baBitmapArray, index, (byte)iColor, m_eColorComponent);
                    }
                    // Only the strip that starts at row 0 reports progress, measured against its
                    // own end row, so the bar tracks the first strip alone.
                    if (m_iStripLineStart == 0)
                    {
                        BackgroundWorkerx.ReportProgress(m_cBackgroundWorker, y, m_iStripLineEnd);
                    }
                }
            }
        }

        /// <summary>
        /// Converts one strip of rows into BGRA bytes on its own thread. It is set up and run the
        /// same way as the 24-bit strip class.
        /// </summary>
        private class TDatamapToBitmap32
        {
            private Thread m_oThread;
            private float[][] m_faDatamapArray;
            private int m_iDatamapWidth;
            private byte[] m_baBitmapArray;
            private int m_iBitmapStride;
            private ColorComponents.EColorComponent m_eColorComponent;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;
            private BackgroundWorker m_cBackgroundWorker;
            
            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }
            public float[][] DatamapArray
            {
                set
                {
                    m_faDatamapArray = value;
                }
            }
            public int DatamapWidth
            {
                set
                {
                    m_iDatamapWidth = value;
                }
            }
            public byte[] BitmapArray
            {
                set
                {
                    m_baBitmapArray = value;
                }
            }
            public int BitmapStride
            {
                set
                {
                    m_iBitmapStride = value;
                }
            }
            public ColorComponents.EColorComponent ColorComponent
            {
                set
                {
                    m_eColorComponent = value;
                }
            }
            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }
            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }
            public BackgroundWorker BackgroundWorker
            {
                set
                {
                    m_cBackgroundWorker = value;
                }
            }
            public TDatamapToBitmap32()
            {
                m_oThread = new Thread(new ThreadStart(Execute));
            }
            /// <summary>
            /// Writes rows StripLineStart up to StripLineEnd with 4 bytes per pixel at the given
            /// stride.
            /// </summary>
            public void Execute()
            {
                int x, y, index, iColor;
                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < m_iDatamapWidth; x++)
                    {
                        iColor = (int)((m_faDatamapArray[y][x] * 2.55f) + 0.5f);
                        if (iColor < 0)
                        {
                            iColor = 0;
                        }
                        if (iColor > 255)
                        {
                            iColor = 255;
                        }

                        index = y * m_iBitmapStride + x * 4;
                        ColorComponents.WriteColorToByteArrayBGRA32(m_baBitmapArray, index, (byte)iColor, m_eColorComponent);
                    }
                    // As in the 24-bit strip, progress comes only from the strip that starts at
                    // row 0.
                    if (m_iStripLineStart == 0)
                    {
                        BackgroundWorkerx.ReportProgress(m_cBackgroundWorker, y, m_iStripLineEnd);
                    }
                }
            }
        }

        /// <summary>
        /// Converts one strip of rows into 8-bit grey levels. It has no colour component field,
        /// because the palette carries the colour.
        /// </summary>
        private class TDatamapToBitmap8
        {
            private Thread m_oThread;
            private float[][] m_faDatamapArray;
            private int m_iDatamapWidth;
            private byte[] m_baBitmapArray;
            private int m_iBitmapStride;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;
            private BackgroundWorker m_cBackgroundWorker;

            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }
            public float[][] DatamapArray
            {
                set
                {
                    m_faDatamapArray = value;
                }
            }
            public int DatamapWidth
            {
                set
                {
                    m_iDatamapWidth = value;
                }
            }
            public byte[] BitmapArray
            {
                set
                {
                    m_baBitmapArray = value;
                }
            }
            public int BitmapStride
            {
                set
                {
                    m_iBitmapStride = value;
                }
            }
            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }
            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }
            public BackgroundWorker BackgroundWorker
            {
                set
                {
                    m_cBackgroundWorker = value;
                }
            }
            public TDatamapToBitmap8()
            {
                m_oThread = new Thread(new ThreadStart(Execute));
            }
            /// <summary>
            /// Rounds and clamps each value to 0–255 and writes it as a single byte at row times
            /// stride plus column.
            /// </summary>
            public void Execute()
            {
                int x, y, iColor;
                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < m_iDatamapWidth; x++)
                    {
                        iColor = (int)((m_faDatamapArray[y][x] * 2.55f) + 0.5f);
                        if (iColor < 0)
                        {
                            iColor = 0;
                        }
                        if (iColor > 255)
                        {
                            iColor = 255;
                        }
                        m_baBitmapArray[y * m_iBitmapStride + x] = (byte)iColor;
                    }
                    // Progress is again reported only by the strip that starts at row 0.
                    if (m_iStripLineStart == 0)
                    {
                        BackgroundWorkerx.ReportProgress(m_cBackgroundWorker, y, m_iStripLineEnd);
                    }
                }
            }
        }
        #endregion
    }
}
