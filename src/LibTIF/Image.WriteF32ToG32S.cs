/*
 * Saves a single-band heightmap or a grayscale image to a TIFF file through LibTiff.Net, as 32- or
 * 64-bit floats or as 16- or 32-bit integers. Every writer takes the same path: it rejects an
 * empty path or map, installs the error handler, allocates one row buffer, sets the progress
 * interval, swaps in the tag extender, opens the file and sets its tags. It then converts each
 * row's samples into the buffer and writes that buffer as one scanline, top row first. The static
 * m_parentExtender keeps the extender that was installed before, so it can be put back once the
 * file is closed. After each row, progress is reported and cancellation is checked, and a
 * cancelled heightmap save deletes the file after it is closed.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES;
using QUAMERA.HMES.FileScale;
using BitMiracle.LibTiff.Classic;
using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.Imagemap;
using static QUAMERA.HMES.FileScale.Common;

namespace QUAMERA.HMES.LibTIF
{
    internal static partial class Image
    {
        #region Write
        /// <summary>
        /// Writes the heightmap as one 32-bit IEEE float sample per pixel, one scanline per row,
        /// top row first. It returns false on an empty path, an empty map, a failed buffer
        /// allocation, a file that cannot be opened or a failed scanline write. A cancelled save
        /// deletes the part-written file and returns false.
        /// </summary>
        public static bool WriteF32(string zFilespec, Datamap cDatamap, Image.ETifCompression eTifCompression, EFileScale eFileScale, BackgroundWorker cBackgroundWorker) {
            //
            int a, b, c;
            // Holds one encoded row at 4 bytes per pixel and is reused for every row, because
            // WriteScanline reads it from offset 0 each time; a width of 1000 pixels needs 4000
            // bytes.
            byte[] bBuf;
            // A one-element array, so Buffer.BlockCopy can copy the raw bytes of a single
            // converted float sample into bBuf.
            float[] fBuf;
            //
            fBuf = new float[1];
            //
            //  Filespec
            //
            if (String.IsNullOrEmpty(zFilespec)) return false;
            //
            //  Datamap
            //
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;
            //
            //  Errors and Warnings
            //
            Tiff.SetErrorHandler(new MyErrorHandler());
            //
            int m, n;
            //
            m = cDatamap.Width;
            // m is the pixel count per row and sizes bBuf; n is the row count and drives the outer
            // loop, the single strip size and the progress interval.
            n = cDatamap.Length;
            //
            //  Buffer
            //
            try { bBuf = new byte[m * 4]; } catch { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
            //
            //  Progress Indicator
            //
            Report.SetReportProgressInterval(n);
            //
            //  Define tag extenders
            //
            m_parentExtender = Tiff.SetTagExtender(TagExtender);
            //
            //  Open
            //
            using (BitMiracle.LibTiff.Classic.Tiff cTIFF = Tiff.Open(zFilespec, "w")) {
                //
                if (cTIFF == null) return false;
                //
                //  Properties
                //
                cTIFF.SetField(TiffTag.IMAGEWIDTH, m);
                cTIFF.SetField(TiffTag.IMAGELENGTH, n);
                // One sample per pixel with contiguous planar layout means a scanline is simply
                // the m samples placed side by side.
                cTIFF.SetField(TiffTag.SAMPLESPERPIXEL, 1);             // Grayscale
                // The width set here and the IEEE float format below must agree with the 4 bytes
                // per pixel that BlockCopy writes into bBuf, or readers will misalign every sample
                // after the first.
                cTIFF.SetField(TiffTag.BITSPERSAMPLE, 32);              // 32-bit data
                cTIFF.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.IEEEFP);
                cTIFF.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                // Rows per strip equal to the image height puts the whole image in one strip, so
                // rows go out in order 0 to n-1, which is the order the loop below uses.
                cTIFF.SetField(TiffTag.ROWSPERSTRIP, n);
                // The resolution tags are fixed at 96 per inch for every file and do not depend on
                // the map.
                cTIFF.SetField(TiffTag.XRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.YRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                cTIFF.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                // Min-is-black tells readers that the smallest sample value is shown darkest.
                cTIFF.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                cTIFF.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
                //Write To Compression
                if (eTifCompression == Image.ETifCompression.None) {
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.NONE);
                } else {
                    // Any ETifCompression value other than None selects Deflate here, so a new
                    // compression choice in that enum still produces Deflate unless this branch
                    // changes.
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.ADOBE_DEFLATE);
                }
                //
                //  Format
                //
                cTIFF.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.IEEEFP);
                //
                //  GeoTIFF Extension
                //
                WriteGeoTIFFTags(cTIFF);
                //
                //  Rows Top->Bottom
                //
                for (c = 0; c < n; c++) {
                    //
                    //  Row Top[c]
                    //
                    a = 0;
                    // Fills bBuf from left to right; a grows by 4 per pixel, so pixel b starts at
                    // byte 4*b and the row ends exactly at m*4.
                    for (b = 0; b < m; b++) {
                        //
                        //  Scale?
                        //
                        switch (eFileScale) {
                            // Normal multiplies the stored value by 0.01, so a stored 50 is
                            // written as 0.5 and 100 as 1.0.
                            case EFileScale.Normal: {
                                    //
                                    //  Normal Float
                                    //
                                    fBuf[0] = cDatamap.Array[c][b] * 0.01f;
                                    //
                                    break;
                                }
                            // Scale passes the value together with the map's Low and High bounds
                            // to GetScaledValue and narrows the result to float before it is
                            // copied.
                            case EFileScale.Scale: {
                                    //
                                    //  Scale Float
                                    //
                                    fBuf[0] = (float)ScaleValues.GetScaledValue(cDatamap.Array[c][b], cDatamap.Low, cDatamap.High);
                                    //
                                    break;
                                }
                            // Any scale value other than Normal or Scale is written the same way
                            // as Normal.
                            default: {
                                    //
                                    //  Normal Float
                                    //
                                    fBuf[0] = cDatamap.Array[c][b] * 0.01f;
                                    //
                                    break;
                                }
                        }
                        //
                        //  Buffer
                        //
                        Buffer.BlockCopy(fBuf, 0, bBuf, a, 4); a += 4;
                    }
                    //
                    //  Output Buffer
                    //
                    if (cTIFF.WriteScanline(bBuf, c) == false) return false;
                    //
                    //  Progress
                    //
                    Report.ReportProgress(c, cBackgroundWorker);
                    //
                    //  Exit?
                    //
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) break;
                }
            }
            //
            //  Remove tag extenders
            //
            Tiff.SetTagExtender(m_parentExtender);
            //
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) { System.IO.File.Delete(zFilespec); return false; }
            // The delete above runs only after the using block has disposed the Tiff and so closed
            // the file. True means the loop wrote all n rows and no cancellation was pending at
            // the end.
            return true;
        }

        /// <summary>
        /// Same layout as WriteF32, but with 64-bit IEEE samples of 8 bytes each. The same return
        /// rules apply, and a cancelled save deletes the file and returns false.
        /// </summary>
        public static bool WriteF64(string zFilespec, Datamap cDatamap, Image.ETifCompression eTifCompression, EFileScale eFileScale, BackgroundWorker cBackgroundWorker) {
            //
            int a, b, c;
            // Holds one encoded row at 8 bytes per pixel to match the 64-bit sample width; a width
            // of 1000 pixels needs 8000 bytes.
            byte[] bBuf;
            // One-element double array that serves as the BlockCopy source for each sample's 8 raw
            // bytes.
            double[] fBuf;
            //
            fBuf = new double[1];
            //
            //  Filespec
            //
            if (String.IsNullOrEmpty(zFilespec)) return false;
            //
            //  Datamap
            //
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;
            //
            //  Errors and Warnings
            //
            Tiff.SetErrorHandler(new MyErrorHandler());
            //
            int m, n;
            //
            m = cDatamap.Width;
            // Width sizes the row buffer, and length drives the row loop, the single strip and the
            // progress interval.
            n = cDatamap.Length;
            //
            //  Buffer
            //
            try { bBuf = new byte[m * 8]; } catch { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
            //
            //  Progress Indicator
            //
            Report.SetReportProgressInterval(n);
            //
            //  Define tag extenders
            //
            m_parentExtender = Tiff.SetTagExtender(TagExtender);
            //
            //  Open
            //
            using (BitMiracle.LibTiff.Classic.Tiff cTIFF = Tiff.Open(zFilespec, "w")) {
                //
                if (cTIFF == null) return false;
                //
                //  Properties
                //
                cTIFF.SetField(TiffTag.IMAGEWIDTH, m);
                cTIFF.SetField(TiffTag.IMAGELENGTH, n);
                cTIFF.SetField(TiffTag.SAMPLESPERPIXEL, 1);             // Grayscale
                // 64 bits together with the IEEE float format marks each sample as a double; the 8
                // bytes per pixel copied into bBuf must match this width.
                cTIFF.SetField(TiffTag.BITSPERSAMPLE, 64);              // 64-bit data
                cTIFF.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.IEEEFP);
                cTIFF.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                // A single strip covering all n rows, so the rows are written strictly in order
                // from the top, as the loop does.
                cTIFF.SetField(TiffTag.ROWSPERSTRIP, n);
                // Fixed 96 per inch resolution, the same as in the other writers.
                cTIFF.SetField(TiffTag.XRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.YRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                cTIFF.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                cTIFF.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                cTIFF.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
                //Write To Compression
                if (eTifCompression == Image.ETifCompression.None) {
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.NONE);
                } else {
                    // Every choice except None selects Deflate compression.
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.ADOBE_DEFLATE);
                }
                //
                //  Format
                //
                cTIFF.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.IEEEFP);
                //
                //  GeoTIFF Extension
                //
                WriteGeoTIFFTags(cTIFF);
                //
                //  Rows Top->Bottom
                //
                for (c = 0; c < n; c++) {
                    //
                    //  Row Top[c]
                    //
                    a = 0;
                    // a grows by 8 per pixel, so pixel b starts at byte 8*b and a full row fills
                    // all m*8 bytes.
                    for (b = 0; b < m; b++) {
                        //
                        //  Scale?
                        //
                        switch (eFileScale) {
                            // Normal multiplies by 0.01 as WriteF32 does, so a stored 250 becomes
                            // 2.5 before it is stored as a double.
                            case EFileScale.Normal: {
                                    //
                                    //  Normal Float
                                    //
                                    fBuf[0] = cDatamap.Array[c][b] * 0.01f;
                                    //
                                    break;
                                }
                            // Unlike WriteF32, the result of GetScaledValue is assigned without
                            // narrowing to float, so the sample keeps double precision.
                            case EFileScale.Scale: {
                                    //
                                    //  Scale Float
                                    //
                                    fBuf[0] = ScaleValues.GetScaledValue(cDatamap.Array[c][b], cDatamap.Low, cDatamap.High);
                                    //
                                    break;
                                }
                            // Unknown scale values are treated as Normal.
                            default: {
                                    //
                                    //  Normal Float
                                    //
                                    fBuf[0] = cDatamap.Array[c][b] * 0.01f;
                                    //
                                    break;
                                }
                        }
                        //
                        //  Buffer
                        //
                        Buffer.BlockCopy(fBuf, 0, bBuf, a, 8); a += 8;
                    }
                    //
                    //  Output Buffer
                    //
                    if (cTIFF.WriteScanline(bBuf, c) == false) return false;
                    //
                    //  Progress
                    //
                    Report.ReportProgress(c, cBackgroundWorker);
                    //
                    //  Exit?
                    //
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) break;
                }
            }
            //
            //  Remove tag extenders
            //
            Tiff.SetTagExtender(m_parentExtender);
            //
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) { System.IO.File.Delete(zFilespec); return false; }
            // Reached only when no cancellation is pending once the file is closed; a cancelled
            // save has already deleted the file and returned false above.
            return true;
        }

        /// <summary>
        /// Writes 16-bit signed samples. Each value is first built as an unsigned 16-bit number,
        /// then moved down by 32768 into the signed range and stored low byte first. It returns
        /// false on the same inputs and failures as the other writers, and a cancelled save deletes
        /// the file and returns false.
        /// </summary>
        public static bool WriteG16S(string zFilespec, Datamap cDatamap, Image.ETifCompression eTifCompression, EFileScale eFileScale, BackgroundWorker cBackgroundWorker) {
            //
            //  Filespec
            //
            if (String.IsNullOrEmpty(zFilespec)) return false;
            //
            //  Datamap
            //
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;
            //
            //  Errors and Warnings
            //
            Tiff.SetErrorHandler(new MyErrorHandler());
            //
            int a, b, c;
            // Holds one encoded row at 2 bytes per pixel; a width of 1000 pixels needs 2000 bytes.
            byte[] bBuf;
            // m is the pixels per row and n is the row count, read from the map below.
            int m, n;
            //
            m = cDatamap.Width;
            n = cDatamap.Length;
            //
            //  Buffer
            //
            try { bBuf = new byte[m * 2]; } catch { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
            //
            //  Progress Indicator
            //
            Report.SetReportProgressInterval(n);
            //
            //  Define tag extenders
            //
            m_parentExtender = Tiff.SetTagExtender(TagExtender);
            //
            //  Open
            //
            using (BitMiracle.LibTiff.Classic.Tiff cTIFF = Tiff.Open(zFilespec, "w")) {
                //
                if (cTIFF == null) return false;
                //
                //  Properties
                //
                cTIFF.SetField(TiffTag.IMAGEWIDTH, m);
                cTIFF.SetField(TiffTag.IMAGELENGTH, n);
                cTIFF.SetField(TiffTag.SAMPLESPERPIXEL, 1);             // Grayscale
                // 16 bits per sample, matching the two bytes written for each pixel in the inner
                // loop.
                cTIFF.SetField(TiffTag.BITSPERSAMPLE, 16);              // 16-bit data
                // The signed integer format tells readers to read each pair of bytes as a
                // two's-complement value, which is what the shift below produces.
                cTIFF.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.INT);
                cTIFF.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                // One strip holding all rows, written in order from top to bottom.
                cTIFF.SetField(TiffTag.ROWSPERSTRIP, n);
                cTIFF.SetField(TiffTag.XRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.YRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                cTIFF.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                cTIFF.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                cTIFF.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
                //Write To Compression
                if (eTifCompression == Image.ETifCompression.None) {
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.NONE);
                } else {
                    // Any compression choice other than None selects Deflate.
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.ADOBE_DEFLATE);
                }
                //
                //  GeoTIFF Extension
                //
                WriteGeoTIFFTags(cTIFF);
                //
                //  Rows Top->Bottom
                //
                for (c = 0; c < n; c++) {
                    //
                    //  Row Top[c]
                    //
                    a = 0;
                    // Two bytes per pixel, so pixel b's low byte lands at 2*b and its high byte at
                    // 2*b+1.
                    for (b = 0; b < m; b++) {
                        //
                        //  Scale?
                        //
                        ushort ui;
                        // Normal multiplies by 655.35, so a stored 100 gives 65535, and a stored
                        // 50 gives 32767.5, which the cast truncates to 32767.
                        switch (eFileScale) {
                            case EFileScale.Normal: {
                                    //
                                    //  Normal 16-bit Signed
                                    //
                                    ui = (ushort)(cDatamap.Array[c][b] * 655.35f);
                                    //
                                    break;
                                }
                            // Scale narrows the result of GetScaledValue to ushort before the
                            // signed shift.
                            case EFileScale.Scale: {
                                    //
                                    //  Scale 16-bit Signed
                                    //
                                    ui = (ushort)ScaleValues.GetScaledValue(cDatamap.Array[c][b], cDatamap.Low, cDatamap.High);
                                    //
                                    break;
                                }
                            // Scale values other than Normal and Scale are converted the same way
                            // as Normal.
                            default: {
                                    //
                                    //  Normal 16-bit Signed
                                    //
                                    ui = (ushort)(cDatamap.Array[c][b] * 655.35f);
                                    //
                                    break;
                                }
                        }
                        //
                        //  Buffer
                        //
                        short i = (short)((int)ui - short.MaxValue - 1);        // https://stackoverflow.com/a/15584822
                        //
                        byte b1, b2;
                        //
                        b1 = (byte)(i & 0xFF);
                        // The shift above subtracts 32768 in int arithmetic, so 0 becomes -32768,
                        // 32768 becomes 0 and 65535 becomes 32767. The low byte then comes from
                        // bits 0-7 and the high byte from bits 8-15 of the sign-extended value: -1
                        // gives 0xFF, 0xFF, and -32768 gives 0x00, 0x80.
                        b2 = (byte)((i >> 8) & 0xFF);
                        //
                        bBuf[a++] = b1;
                        // The high byte follows the low byte, so each pixel takes two consecutive
                        // bytes in bBuf.
                        bBuf[a++] = b2;
                    }
                    //
                    //  Output Buffer
                    //
                    if (cTIFF.WriteScanline(bBuf, c) == false) return false;
                    //
                    //  Progress
                    //
                    Report.ReportProgress(c, cBackgroundWorker);
                    //
                    //  Exit?
                    //
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) break;
                }
            }
            //
            //  Remove tag extenders
            //
            Tiff.SetTagExtender(m_parentExtender);
            //
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) { System.IO.File.Delete(zFilespec); return false; }
            // True means all n rows were written and no cancellation was pending after the file
            // closed.
            return true;
        }

        /// <summary>
        /// Writes 16-bit unsigned samples from the heightmap with no signed shift. The return rules
        /// match the other writers, and a cancelled save deletes the file and returns false.
        /// </summary>
        public static bool WriteG16U(string zFilespec, Datamap cDatamap, Image.ETifCompression eTifCompression, EFileScale eFileScale, BackgroundWorker cBackgroundWorker) {
            //
            //  Filespec
            //
            if (String.IsNullOrEmpty(zFilespec)) return false;
            //
            //  Datamap
            //
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;
            //
            //  Errors and Warnings
            //
            Tiff.SetErrorHandler(new MyErrorHandler());
            //
            int a, b, c;
            // Holds one encoded row at 2 bytes per pixel, reused for every row.
            byte[] bBuf;
            // m is the pixels per row and n is the row count, taken from the map below.
            int m, n;
            //
            m = cDatamap.Width;
            // Length gives the row count that sets the loop bound, the strip height and the
            // progress interval.
            n = cDatamap.Length;
            //
            //  Buffer
            //
            try { bBuf = new byte[m * 2]; } catch { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
            //
            //  Progress Indicator
            //
            Report.SetReportProgressInterval(n);
            //
            //  Define tag extenders
            //
            m_parentExtender = Tiff.SetTagExtender(TagExtender);
            //
            //  Open
            //
            using (BitMiracle.LibTiff.Classic.Tiff cTIFF = Tiff.Open(zFilespec, "w")) {
                //
                if (cTIFF == null) return false;
                //
                //  Properties
                //
                cTIFF.SetField(TiffTag.IMAGEWIDTH, m);
                cTIFF.SetField(TiffTag.IMAGELENGTH, n);
                cTIFF.SetField(TiffTag.SAMPLESPERPIXEL, 1);             // Grayscale
                // 16 bits per sample, matching the two bytes written for each pixel.
                cTIFF.SetField(TiffTag.BITSPERSAMPLE, 16);              // 16-bit data
                // The unsigned format means the values 0 to 65535 are stored as they are, with no
                // signed shift.
                cTIFF.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.UINT);
                cTIFF.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                // The whole image is one strip, so rows are written from 0 to n-1 in order.
                cTIFF.SetField(TiffTag.ROWSPERSTRIP, n);
                cTIFF.SetField(TiffTag.XRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.YRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                cTIFF.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                cTIFF.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                cTIFF.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
                //Write To Compression
                if (eTifCompression == Image.ETifCompression.None) {
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.NONE);
                } else {
                    // Any choice other than None selects Deflate compression.
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.ADOBE_DEFLATE);
                }
                //
                //  GeoTIFF Extension
                //
                WriteGeoTIFFTags(cTIFF);
                //
                //  Rows Top->Bottom
                //
                for (c = 0; c < n; c++) {
                    //
                    //  Row Top[c]
                    //
                    a = 0;
                    // a grows by 2 per pixel, so pixel b occupies bytes 2*b and 2*b+1.
                    for (b = 0; b < m; b++) {
                        //
                        //  Scale?
                        //
                        ushort ui;
                        switch (eFileScale) {
                            // Normal multiplies by 655.35, so a stored 100 gives 65535, and 25
                            // gives 16383.75, which the cast truncates to 16383.
                            case EFileScale.Normal: {
                                    //
                                    //  Normal 16-bit Unsigned
                                    //
                                    ui = (ushort)(cDatamap.Array[c][b] * 655.35f);
                                    //
                                    break;
                                }
                            // Scale narrows the result of GetScaledValue to ushort, with no
                            // further shift.
                            case EFileScale.Scale: {
                                    //
                                    //  Scale 16-bit Unsigned
                                    //
                                    ui = (ushort)ScaleValues.GetScaledValue(cDatamap.Array[c][b], cDatamap.Low, cDatamap.High);
                                    //
                                    break;
                                }
                            // Other scale values are handled as Normal.
                            default: {
                                    //
                                    //  Normal 16-bit Unsigned
                                    //
                                    ui = (ushort)(cDatamap.Array[c][b] * 655.35f);
                                    //
                                    break;
                                }
                        }
                        //
                        //  Buffer
                        //
                        byte b1, b2;
                        //
                        b1 = (byte)(ui & 0xFF);
                        // The value is split into its low and high bytes, so 0x1234 gives 0x34
                        // above and 0x12 here.
                        b2 = (byte)((ui >> 8) & 0xFF);
                        //
                        bBuf[a++] = b1;
                        // The low byte is written first and the high byte second, for each pixel.
                        bBuf[a++] = b2;
                    }
                    //
                    //  Output Buffer
                    //
                    if (cTIFF.WriteScanline(bBuf, c) == false) return false;
                    //
                    //  Progress
                    //
                    Report.ReportProgress(c, cBackgroundWorker);
                    //
                    //  Exit?
                    //
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) break;
                }
            }
            //
            //  Remove tag extenders
            //
            Tiff.SetTagExtender(m_parentExtender);
            //
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) { System.IO.File.Delete(zFilespec); return false; }
            // True means every row was written and no cancellation was pending once the file was
            // closed.
            return true;
        }

        /// <summary>
        /// Writes an Imagemap image as 16-bit unsigned samples, with each pixel's 8-bit gray level
        /// in the high byte and zero in the low byte. It returns false on an empty path, an empty
        /// image, a failed buffer allocation, a file that cannot be opened or a failed scanline
        /// write, and it takes no scale option.
        /// </summary>
        public static bool WriteG16U(string zFilespec, Imagemap.Image cImage, Image.ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker) {
            //
            //  Filespec
            //
            if (String.IsNullOrEmpty(zFilespec)) return false;
            //
            //  Image
            //
            if (Imagemap.Common.IsNullOrEmpty(cImage)) return false;
            //
            //  Errors and Warnings
            //
            Tiff.SetErrorHandler(new MyErrorHandler());
            //
            int a, b, c;
            // Holds one encoded row at 2 bytes per pixel; a width of 1000 pixels needs 2000 bytes.
            byte[] bBuf;
            // m is the pixels per row and n is the row count, read from the image.
            int m, n;
            //
            m = cImage.Width;
            // Length gives the row count, which bounds the loop and sets the strip height and the
            // progress interval.
            n = cImage.Length;
            //
            //  Buffer
            //
            try { bBuf = new byte[m * 2]; } catch { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
            //
            //  Progress Indicator
            //
            Report.SetReportProgressInterval(n);
            //
            //  Define tag extenders
            //
            m_parentExtender = Tiff.SetTagExtender(TagExtender);
            //
            //  Open
            //
            using (BitMiracle.LibTiff.Classic.Tiff cTIFF = Tiff.Open(zFilespec, "w")) {
                //
                if (cTIFF == null) return false;
                //
                //  Properties
                //
                cTIFF.SetField(TiffTag.IMAGEWIDTH, m);
                cTIFF.SetField(TiffTag.IMAGELENGTH, n);
                cTIFF.SetField(TiffTag.SAMPLESPERPIXEL, 1);             // Grayscale
                // 16 bits per sample, even though each source pixel carries only an 8-bit gray
                // level.
                cTIFF.SetField(TiffTag.BITSPERSAMPLE, 16);              // 16-bit data
                // The unsigned format matches the zero low byte and gray high byte built below.
                cTIFF.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.UINT);
                cTIFF.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                // A single strip of all rows, written in order from the top.
                cTIFF.SetField(TiffTag.ROWSPERSTRIP, n);
                cTIFF.SetField(TiffTag.XRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.YRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                cTIFF.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                cTIFF.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                cTIFF.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
                //Write To Compression
                if (eTifCompression == Image.ETifCompression.None) {
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.NONE);
                } else {
                    // Any choice other than None selects Deflate compression.
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.ADOBE_DEFLATE);
                }
                //
                //  GeoTIFF Extension
                //
                WriteGeoTIFFTags(cTIFF);
                //
                //  Rows Top->Bottom
                //
                for (c = 0; c < n; c++) {
                    //
                    //  Row Top[c]
                    //
                    a = 0;
                    // Two bytes per pixel, so pixel b occupies bytes 2*b and 2*b+1.
                    for (b = 0; b < m; b++) {
                        //
                        //  Grayscale
                        //
                        byte ui = 0;
                        // Grayscale takes the column b first and the row c second.
                        byte gs = cImage.Grayscale(b, c);
                        //
                        //  Buffer
                        //
                        byte b1, b2;
                        //
                        b1 = (byte)(ui & 0xFF);
                        // With the low byte fixed at zero and the gray level as the high byte,
                        // reading the bytes low first gives gray*256, so 200 becomes 51200 and 0
                        // to 255 spread over 0 to 65280.
                        b2 = gs;
                        //
                        bBuf[a++] = b1;
                        // The gray byte follows the zero byte in each pixel.
                        bBuf[a++] = b2;
                    }
                    //
                    //  Output Buffer
                    //
                    if (cTIFF.WriteScanline(bBuf, c) == false) return false;
                    //
                    //  Progress
                    //
                    Report.ReportProgress(c, cBackgroundWorker);
                    //
                    //  Exit?
                    //
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) break;
                }
            }
            //
            //  Remove tag extenders
            //
            Tiff.SetTagExtender(m_parentExtender);
            //
            return true;
        }

        /// <summary>
        /// Writes 32-bit signed samples. The value is built as an unsigned 32-bit number and then
        /// shifted by 2^31 into the signed range. A cancelled save deletes the file and returns false.
        /// </summary>
        public static bool WriteG32S(string zFilespec, Datamap cDatamap, Image.ETifCompression eTifCompression, EFileScale eFileScale, BackgroundWorker cBackgroundWorker) {
            //
            //  Filespec
            //
            if (String.IsNullOrEmpty(zFilespec)) return false;
            //
            //  Datamap
            //
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;
            //
            //  Errors and Warnings
            //
            Tiff.SetErrorHandler(new MyErrorHandler());
            //
            int a, b, c;
            // Holds one encoded row at 4 bytes per pixel; a width of 1000 pixels needs 4000 bytes.
            byte[] bBuf;
            // m is the pixels per row and n is the row count, read from the map below.
            int m, n;
            //
            m = cDatamap.Width;
            // Length gives the row count for the loop, the strip height and the progress interval.
            n = cDatamap.Length;
            //
            //  Buffer
            //
            try { bBuf = new byte[m * 4]; } catch { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
            //
            //  Progress Indicator
            //
            Report.SetReportProgressInterval(n);
            //
            //  Define tag extenders
            //
            m_parentExtender = Tiff.SetTagExtender(TagExtender);
            //
            //  Open
            //
            using (BitMiracle.LibTiff.Classic.Tiff cTIFF = Tiff.Open(zFilespec, "w")) {
                //
                if (cTIFF == null) return false;
                //
                //  Properties
                //
                cTIFF.SetField(TiffTag.IMAGEWIDTH, m);
                cTIFF.SetField(TiffTag.IMAGELENGTH, n);
                cTIFF.SetField(TiffTag.SAMPLESPERPIXEL, 1);             // Grayscale
                // 32 bits per sample, matching the four bytes written for each pixel.
                cTIFF.SetField(TiffTag.BITSPERSAMPLE, 32);              // 32-bit data
                // The signed integer format tells readers to read the shifted values as two's
                // complement.
                cTIFF.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.INT);
                cTIFF.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                // A single strip of all n rows, so rows are written strictly from the top down.
                cTIFF.SetField(TiffTag.ROWSPERSTRIP, n);
                cTIFF.SetField(TiffTag.XRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.YRESOLUTION, 96.0);
                cTIFF.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                cTIFF.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                cTIFF.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                cTIFF.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);
                //Write To Compression
                if (eTifCompression == Image.ETifCompression.None) {
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.NONE);
                } else {
                    // Any choice other than None selects Deflate compression.
                    cTIFF.SetField(TiffTag.COMPRESSION, Compression.ADOBE_DEFLATE);
                }
                //
                //  GeoTIFF Extension
                //
                WriteGeoTIFFTags(cTIFF);
                //
                //  Rows Top->Bottom
                //
                for (c = 0; c < n; c++) {
                    //
                    //  Row Top[c]
                    //
                    a = 0;
                    // a grows by 4 per pixel, so pixel b occupies bytes 4*b through 4*b+3.
                    for (b = 0; b < m; b++) {
                        //
                        //  Scale?
                        //
                        uint ui;
                        switch (eFileScale) {
                            // Normal multiplies by 42949672.95, so 100 reaches the uint maximum of
                            // 4294967295 and 50 gives about 2147483647. The multiplication is done
                            // in double, so large results keep enough precision to stay in range.
                            case EFileScale.Normal: {
                                    //
                                    //  Normal 32-bit Signed
                                    //
                                    ui = (uint)(cDatamap.Array[c][b] * 42949672.95);
                                    //
                                    break;
                                }
                            // Scale narrows the result of GetScaledValue to uint before the same
                            // signed shift.
                            case EFileScale.Scale: {
                                    //
                                    //  Scale 32-bit Signed
                                    //
                                    ui = (uint)ScaleValues.GetScaledValue(cDatamap.Array[c][b], cDatamap.Low, cDatamap.High);
                                    //
                                    break;
                                }
                            // Scale values other than Normal and Scale are converted as Normal.
                            default: {
                                    //
                                    //  Normal 32-bit Signed
                                    //
                                    ui = (uint)(cDatamap.Array[c][b] * 42949672.95);
                                    //
                                    break;
                                }
                        }
                        //
                        //  Buffer
                        //
                        int i = (int)ui - int.MaxValue - 1;              // https://stackoverflow.com/a/15584822
                        //
                        byte b1, b2, b3, b4;
                        //
                        b1 = (byte)(i & 0xFF);
                        // The shift relies on C#'s default unchecked int arithmetic, which matches
                        // flipping the top bit. 0 becomes -2147483648 and 2147483648 becomes 0.
                        // 4294967295 is reinterpreted as -1, and -1 - 2147483647 - 1 wraps to
                        // 2147483647. b1 above takes bits 0-7, and these lines take bits 8-15,
                        // 16-23 and 24-31.
                        b2 = (byte)((i >> 8) & 0xFF);
                        // Bits 16-23 of the shifted value.
                        b3 = (byte)((i >> 16) & 0xFF);
                        // Bits 24-31, which hold the sign bit.
                        b4 = (byte)((i >> 24) & 0xFF);
                        //
                        bBuf[a++] = b1;
                        // Bytes are stored least significant first, so -2147483648 is written as
                        // 00 00 00 80.
                        bBuf[a++] = b2;
                        // The third byte of the pixel's four.
                        bBuf[a++] = b3;
                        // The most significant byte comes last, completing the four bytes at 4*b.
                        bBuf[a++] = b4;
                    }
                    //
                    //  Output Buffer
                    //
                    if (cTIFF.WriteScanline(bBuf, c) == false) return false;
                    //
                    //  Progress
                    //
                    Report.ReportProgress(c, cBackgroundWorker);
                    //
                    //  Exit?
                    //
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) break;
                }
            }
            //
            //  Remove tag extenders
            //
            Tiff.SetTagExtender(m_parentExtender);
            //
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true) { System.IO.File.Delete(zFilespec); return false; }
            // True means all n rows were written and no cancellation was pending after the file
            // closed.
            return true;
        }
        #endregion
    }
}
