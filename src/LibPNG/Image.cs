/*
 * Reads and writes PNG files through the Pngcs library, moving pixels between the file and two
 * in-memory targets: float Datamap grids and 8-bit-per-channel ARGB Image objects. GetProperties
 * must run first. It classifies the file's bit depth and channel layout into an EPngFormat and
 * stores width, length and format in static fields. The Read dispatchers then choose a per-format
 * reader from that format, and the readers size their row buffers from the stored width. Writers
 * instead take an explicit format and their target's own dimensions, back up any existing file,
 * and emit rows in order. Every reader and writer reports progress per row and turns exceptions
 * into a false return.
 */
using QUAMERA.HMES.Imagemap;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Hjg.Pngcs;
using Hjg.Pngcs.Chunks;

namespace QUAMERA.HMES.LibPNG
{
    internal static class Image
    {
        /////////////////////////////////////////////////////////////////////////
        // CONSTANTS
        /////////////////////////////////////////////////////////////////////////

        public const EPngFormat PNGFORMAT_DEFAULT = EPngFormat.G16;
        /// <summary>
        /// These bounds span the whole EPngFormat enum, from Unknown (0) to RGBA64 (8), which are
        /// the same two limits the Write dispatchers clamp a requested format against.
        /// </summary>
        public const EPngFormat PNGFORMAT_MINIMUM = EPngFormat.Unknown;
        public const EPngFormat PNGFORMAT_MAXIMUM = EPngFormat.RGBA64;
        public const int PNGFORMAT_COUNT = 8;

        /// <summary>
        /// Normalize stores each raw sample value as read. Scale divides it so the sample's full
        /// range lands on 0 to 100: about 100 for 65535 / 655.35 on 16-bit data, and for 255 / 2.55
        /// on 8-bit data.
        /// </summary>
        public const EPngReadMethod PNGREADMETHOD_DEFAULT = EPngReadMethod.Normalize;
        public const EPngReadMethod PNGREADMETHOD_MINIMUM = EPngReadMethod.Normalize;
        public const EPngReadMethod PNGREADMETHOD_MAXIMUM = EPngReadMethod.Scale;
        /// <summary>
        /// Scale has the value 1, so this evaluates to 2: one slot per read method, the same length
        /// as PngReadMethodList.
        /// </summary>
        public const int PNGREADMETHOD_COUNT = (int)PNGREADMETHOD_MAXIMUM + 1;

        /////////////////////////////////////////////////////////////////////////
        // PNG METHODS
        /////////////////////////////////////////////////////////////////////////


        private static EPngReadMethod m_ePngReadMethod = EPngReadMethod.Normalize;
        /// <summary>
        /// The list is indexed by EPngReadMethod value. Slot 0 names Normalize and slot 1 names
        /// Scale, so its order must follow the enum's numbering.
        /// </summary>
        public static string[] PngReadMethodList = { Properties.Resources.z_Normalize, Properties.Resources.z_Scale };
        /// <summary>
        /// Only GetProperties writes this shared state; the Read dispatchers and the ReadMethod
        /// getter read it. It stays Unknown until a file has been classified into one of the
        /// supported layouts.
        /// </summary>
        private static EPngFormat m_ePngFormat = EPngFormat.Unknown;
        /// <summary>
        /// These hold the width and length of the last file GetProperties accepted. The readers
        /// size their row buffers from m_iImageWidth, and most of them also bound their loops with
        /// these two fields rather than with the file header. GetProperties must therefore be
        /// called on the same file before any read.
        /// </summary>
        private static int m_iImageWidth = 0;
        private static int m_iImageLength = 0;
        /// <summary>
        /// This flag is assigned from the header before the zero-size checks, so it changes even on
        /// a call that then returns false. The width, length and format fields are only updated
        /// later.
        /// </summary>
        private static bool m_nFormatHasAlpha = false;

        /// <summary>
        /// Image Width.
        ///
        /// Sets by Image.GetProperties().
        /// </summary>
        public static int Width
        {
            // The width is zero until the first successful GetProperties call. A later failed call
            // leaves the previous value in place, because the fields are committed only after row
            // 0 decodes.
            get { return m_iImageWidth; }
        }

        /// <summary>
        /// Image Length.
        ///
        /// Sets by Image.GetProperties().
        /// </summary>
        public static int Length
        {
            get { return m_iImageLength; }
        }

        /// <summary>
        /// Get PNG file format.
        ///
        /// Sets by Image.GetProperties().
        /// </summary>
        public static EPngFormat PNGFormat
        {
            get { return m_ePngFormat; }
        }

        /// <summary>
        /// Get PNG file format has alpha channel.
        ///
        /// Sets by Image.GetProperties().
        /// </summary>
        public static bool PNGFormatHasAlpha
        {
            get { return m_nFormatHasAlpha; }
        }

        /// <summary>
        /// Set the read method for the current PNG File Format.
        /// </summary>
        public static EPngReadMethod ReadMethod
        {
            // The setter stores any value without validation. The readers test this backing field
            // directly, not the getter, so the getter's Unknown-format fallback never changes how
            // a read scales its samples.
            set
            {
                m_ePngReadMethod = value;
            }
            get
            {
                // The stored method is reported only when the current format is one of the eight
                // supported layouts. For Unknown it reports Normalize: that covers no successful
                // GetProperties yet, depths below 8, and 8-bit gray with alpha.
                switch (m_ePngFormat)
                {
                    case EPngFormat.G8:
                    case EPngFormat.G16:
                    case EPngFormat.G16A:
                    case EPngFormat.Index8:
                    case EPngFormat.RGB24:
                    case EPngFormat.RGBA32:
                    case EPngFormat.RGB48:
                    case EPngFormat.RGBA64:
                        break;

                    default:
                        return EPngReadMethod.Normalize;
                }

                return m_ePngReadMethod;
            }
        }

        /// <summary>
        /// Get PNG file properties.
        /// </summary>
        /// <param name="zFilespec">PNG file.</param>
        /// <returns>True if successful otherwise no file properties.</returns>
        public static bool GetProperties(string zFilespec)
        {
            int iImgWidth;
            int iImgLength;

            // The file is opened once, the header is checked, row 0 is decoded and the reader is
            // ended. Classification happens only after all of that succeeds, so a file whose first
            // row cannot be decoded returns false through the catch and keeps the earlier width,
            // length and format.
            try
            {
                // A null or empty path returns false before any static field is touched, including
                // the alpha flag.
                if (string.IsNullOrEmpty(zFilespec))
                    return false;

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);

                iImgWidth = pngr.ImgInfo.Cols;
                iImgLength = pngr.ImgInfo.Rows;

                int iBitDepth = pngr.ImgInfo.BitDepth;                     // Read will alwasy be 8 or 16 bits file can be 1,2,4,8 or 16 bits
                int nChannels = pngr.ImgInfo.Channels;                     // 1,2,3 or 4
                bool nGrayscale = pngr.ImgInfo.Greyscale;
                bool nPaletteUsed = pngr.ImgInfo.Indexed;
                bool nAlpha = pngr.ImgInfo.Alpha;
                m_nFormatHasAlpha = nAlpha;

                // A zero width or length is rejected before row 0 is read. The stored dimensions
                // and format stay as they were, but m_nFormatHasAlpha has already been overwritten
                // above.
                if (iImgWidth == 0)
                    return false;

                if (iImgLength == 0)
                    return false;

                // Decoding the first row shows that the compressed pixel data can actually be
                // read. Any exception here jumps to the catch and returns false. End then finishes
                // with the reader so the file is not left open.
                pngr.ReadRowByte(0);
                pngr.End();

                // Dimensions are committed only after the row read succeeded, and before
                // classification; classification is pure assignment and cannot throw.
                m_iImageWidth = iImgWidth;
                m_iImageLength = iImgLength;

                // Bit depth and channel count together pick the format. Depths below 8 all map to
                // Unknown even though the header accepted them. Example: an 8-bit, one-channel,
                // paletted file becomes Index8, while an 8-bit gray file with alpha (two channels)
                // falls to Unknown.
                switch (iBitDepth)
                {
                    case 1:
                        m_ePngFormat = EPngFormat.Unknown;
                        break;

                    case 2:
                        m_ePngFormat = EPngFormat.Unknown;
                        break;

                    case 3:
                        m_ePngFormat = EPngFormat.Unknown;
                        break;

                    case 4:
                        m_ePngFormat = EPngFormat.Unknown;
                        break;

                    case 8:
                        switch (nChannels)
                        {
                            // With one 8-bit channel the greyscale flag is tested before the
                            // indexed flag. A file that reports neither stays Unknown.
                            case 1:
                                if (nGrayscale)
                                    m_ePngFormat = EPngFormat.G8;
                                else if (nPaletteUsed)
                                    m_ePngFormat = EPngFormat.Index8;
                                else
                                    m_ePngFormat = EPngFormat.Unknown;
                                break;

                            case 2:
                                m_ePngFormat = EPngFormat.Unknown;
                                break;

                            // Three and four 8-bit channels map to RGB24 and RGBA32 by channel
                            // count alone; the alpha flag is not consulted.
                            case 3:
                                m_ePngFormat = EPngFormat.RGB24;
                                break;

                            case 4:
                                m_ePngFormat = EPngFormat.RGBA32;
                                break;

                            default:
                                m_ePngFormat = EPngFormat.Unknown;
                                break;
                        }
                        break;

                    case 16:
                        switch (nChannels)
                        {
                            case 1:
                                if (nGrayscale)
                                    m_ePngFormat = EPngFormat.G16;
                                else
                                    m_ePngFormat = EPngFormat.Unknown;
                                break;

                            // Two 16-bit channels qualify as G16A only when the header reports
                            // both greyscale and alpha. Any other two-channel combination stays
                            // Unknown.
                            case 2:
                                if (nGrayscale && nAlpha)
                                    m_ePngFormat = EPngFormat.G16A;
                                else
                                    m_ePngFormat = EPngFormat.Unknown;
                                break;

                            // Three and four 16-bit channels likewise map to RGB48 and RGBA64 by
                            // count alone, without checking the greyscale or alpha flags.
                            case 3:
                                m_ePngFormat = EPngFormat.RGB48;
                                break;

                            case 4:
                                m_ePngFormat = EPngFormat.RGBA64;
                                break;

                            default:
                                m_ePngFormat = EPngFormat.Unknown;
                                break;
                        }
                        break;

                    // Any other bit depth, including values the PNG header format never produces,
                    // leaves the format Unknown.
                    default:
                        m_ePngFormat = EPngFormat.Unknown;
                        break;
                }

                // True means the dimensions were stored, not that the layout is supported. The
                // format may still be Unknown, which every Read dispatcher rejects with an
                // unsupported-format error.
                return true;
            }
            catch
            {
                // Any exception from opening the file, reading header fields or decoding row 0
                // ends here and yields false.
                return false;
            }
        }

        /// <summary>
        /// Get File Properties list for displaying in ListView.
        /// </summary>
        /// <param name="zFilespec">full file path and name</param>
        /// <returns>File Property list</returns>
        public static List<FileFormats.FilePropertyItem> GetFileProperties(string zFilespec)
        {
            // Rows are built for a ListView. Each item carries a running Index taken from iIndex,
            // a fixed label and a string value. The Filespec row is added before the path is
            // checked.
            List<FileFormats.FilePropertyItem> cProperties = new List<FileFormats.FilePropertyItem>();
            int iIndex = 0;

            cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Filespec", Value = FileSystem.FileName.GetFileName(zFilespec) });

            // With a null or empty path only the Filespec row is returned, and no reader is
            // opened.
            if (string.IsNullOrEmpty(zFilespec))
                return cProperties;

            try
            {
                // This is a second, independent reader. None of the static fields set by
                // GetProperties are read or changed by this method.
                PngReader pngr = FileHelper.CreatePngReader(zFilespec);

                int ImgWidth = pngr.ImgInfo.Cols;
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Width", Value = ImgWidth.ToString() });

                int ImgHeight = pngr.ImgInfo.Rows;
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Height", Value = ImgHeight.ToString() });

                int iBitDepth = pngr.ImgInfo.BitDepth;                              // bits per sample (bits per channel) 1,2,4,8,16
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Bit Depth", Value = iBitDepth.ToString() });

                int BitspPixel = pngr.ImgInfo.BitspPixel;                           // BitDepth multiplied by number of chnnels
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Bits per Pixel", Value = BitspPixel.ToString() });

                int BytesPerRow = pngr.ImgInfo.BytesPerRow;                         // Bytes per row (approximate) 
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Bytes per Row", Value = BytesPerRow.ToString() });

                int BytesPixel = pngr.ImgInfo.BytesPixel;                           // bytes for pixel (used for filters) = (BitsPerSample * Channels + 7) /8, minimum 1
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Bytes per Pixel", Value = BytesPixel.ToString() });

                int Channels = pngr.ImgInfo.Channels;                               // 1,2,3 or 4 without palette
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Channels", Value = Channels.ToString() });

                int SamplesPerRow = pngr.ImgInfo.SamplesPerRow;                     // Number of samples per row
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Samples per Row", Value = SamplesPerRow.ToString() });

                bool Alpha = pngr.ImgInfo.Alpha;
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Has Alpha", Value = Alpha.ToString() });

                bool Indexed = pngr.ImgInfo.Indexed;
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Is Paletted", Value = Indexed.ToString() });

                bool Greyscale = pngr.ImgInfo.Greyscale;
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Is Grayscale", Value = Greyscale.ToString() });

                bool Packed = pngr.ImgInfo.Packed;
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Is Packed", Value = Packed.ToString() });

                pngr.GetMetadata();

                // Reading every row moves the reader past the image data, so ancillary chunks
                // stored after it, such as text and time, are parsed before the metadata queries
                // below. The full decode is the cost of listing properties: a 4000-row file
                // decodes all 4000 rows.
                for (int row = 0; row < pngr.ImgInfo.Rows; row++)
                {
                    pngr.ReadRowInt(row);
                }

                pngr.GetMetadata();

                // Only the first element of the returned resolution pair is shown.
                double[] resDpi = pngr.GetMetadata().GetDpi();
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Dots per Inch", Value = resDpi[0].ToString() });

                string zTime = pngr.GetMetadata().GetTimeAsString();
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Time", Value = zTime });

                // Each standard text keyword is looked up in turn. Whatever GetTxtForKey returns
                // for an absent keyword is stored unchanged as that row's value.
                string zProperty = pngr.GetMetadata().GetTxtForKey("Author");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Author", Value = zProperty });

                zProperty = pngr.GetMetadata().GetTxtForKey("Comment");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Comment", Value = zProperty });

                zProperty = pngr.GetMetadata().GetTxtForKey("Copyright");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Copyright", Value = zProperty });

                zProperty = pngr.GetMetadata().GetTxtForKey("Creation Time");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Creation Time", Value = zProperty });

                zProperty = pngr.GetMetadata().GetTxtForKey("Description");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Description", Value = zProperty });

                zProperty = pngr.GetMetadata().GetTxtForKey("Disclaimer");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Disclaimer", Value = zProperty });

                zProperty = pngr.GetMetadata().GetTxtForKey("Software");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Software", Value = zProperty });

                zProperty = pngr.GetMetadata().GetTxtForKey("Source");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Source", Value = zProperty });

                zProperty = pngr.GetMetadata().GetTxtForKey("Title");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Title", Value = zProperty });

                zProperty = pngr.GetMetadata().GetTxtForKey("Warning");
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Warning", Value = zProperty });

                // This lists every chunk the reader has seen. After the full row pass, that
                // includes chunks placed after the image data.
                zProperty = pngr.GetChunksList().ToStringFull();
                cProperties.Add(new FileFormats.FilePropertyItem { Index = iIndex++, Property = "Chunks", Value = zProperty });

                pngr.End();

                return cProperties;

            }
            catch
            {
                // On any failure the rows gathered so far are returned. A damaged file therefore
                // yields a partial list rather than an exception; for example, it may hold only
                // Filespec, Width and Height.
                return cProperties;
            }
        }

        /// <summary>
        /// Get file format string description.
        /// </summary>
        /// <param name="pixelFormat">pixel format</param>
        /// <returns>string description</returns>
        public static string GetPixelFormatString(EPngFormat pixelFormat)
        {
            switch (pixelFormat)
            {
                case EPngFormat.G8:
                    return Properties.Resources.zLibPng_PixelFormat_8bppGrayscale;

                case EPngFormat.G16:
                    return Properties.Resources.zLibPng_PixelFormat_16bppGrayscale;

                // G16A reuses the 16-bit grayscale description, so it is displayed the same way as
                // G16.
                case EPngFormat.G16A:
                    return Properties.Resources.zLibPng_PixelFormat_16bppGrayscale;

                case EPngFormat.Index8:
                    return Properties.Resources.zLibPng_PixelFormat_8bppIndex;

                case EPngFormat.RGB24:
                    return Properties.Resources.zLibPng_PixelFormat_24bppRgb;

                case EPngFormat.RGBA32:
                    return Properties.Resources.zLibPng_PixelFormat_32bppRgba;

                case EPngFormat.RGB48:
                    return Properties.Resources.zLibPng_PixelFormat_48bppRgb;

                case EPngFormat.RGBA64:
                    return Properties.Resources.zLibPng_PixelFormat_64bppRgba;
            }

            // Unknown and any value outside the enum fall through to an empty string.
            return string.Empty;

        }

        /// <summary>
        /// Check if format is color image.
        /// </summary>
        /// <param name="pixelFormat">file format</param>
        /// <returns>true is color image file</returns>
        public static bool IsPixelFormatColor(EPngFormat pixelFormat)
        {
            switch (pixelFormat)
            {
                case EPngFormat.G8:
                case EPngFormat.G16:
                case EPngFormat.G16A:
                    return false;

                // Index8 counts as color because its pixels are expanded through RGB palette
                // entries. Unknown and out-of-range values reach the final return and count as not
                // color.
                case EPngFormat.Index8:
                case EPngFormat.RGB24:
                case EPngFormat.RGBA32:
                case EPngFormat.RGB48:
                case EPngFormat.RGBA64:
                    return true;
            }

            return false;
        }

        /////////////////////////////////////////////////////////////////////////
        // LOAD METHODS
        /////////////////////////////////////////////////////////////////////////

        public static bool Read(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            // Both guards return false without recording an error, unlike the unsupported-format
            // branch below.
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // The dispatch uses the format stored by the last GetProperties call, not anything
            // read from zFilespec here. Both calls must therefore name the same file.
            switch (m_ePngFormat)
            {
                case EPngFormat.G8:
                    return ReadG8(zFilespec, cDatamap, cBackgroundWorker);

                case EPngFormat.G16:
                    return ReadG16(zFilespec, cDatamap, cBackgroundWorker);

                case EPngFormat.G16A:
                    return ReadG16A(zFilespec, cDatamap, null, cBackgroundWorker);              // null Alpha channel

                case EPngFormat.Index8:
                    return ReadIndex8(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGB24:
                    return ReadRGB24(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGBA32:
                    return ReadRGBA32(zFilespec, cDatamap, null, eColorComponent, cBackgroundWorker); // null Alpha channel

                case EPngFormat.RGB48:
                    return ReadRGB48(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGBA64:
                    return ReadRGBA64(zFilespec, cDatamap, null, eColorComponent, cBackgroundWorker);  // null Alpha channel

                // Unknown lands here. An unsupported-format error is recorded, with the current
                // method passed as context, and false is returned.
                default:
                    ErrorManager.SetError(Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodBase.GetCurrentMethod());
                    return false;
            }
        }

        public static bool Read(string zFilespec, Datamap cDatamap, Datamap cDatamapAlpha, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // Only a null alpha target is rejected, not an empty one. The dispatch matches the
            // overload above, except that the alpha target is filled for G16A, RGBA32 and RGBA64.
            // The other formats ignore it.
            if (Datamap.IsNull(cDatamapAlpha))
                return false;

            switch (m_ePngFormat)
            {
                case EPngFormat.G8:
                    return ReadG8(zFilespec, cDatamap, cBackgroundWorker);

                case EPngFormat.G16:
                    return ReadG16(zFilespec, cDatamap, cBackgroundWorker);

                case EPngFormat.G16A:
                    return ReadG16A(zFilespec, cDatamap, cDatamapAlpha, cBackgroundWorker);

                case EPngFormat.Index8:
                    return ReadIndex8(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGB24:
                    return ReadRGB24(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGBA32:
                    return ReadRGBA32(zFilespec, cDatamap, cDatamapAlpha, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGB48:
                    return ReadRGB48(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGBA64:
                    return ReadRGBA64(zFilespec, cDatamap, cDatamapAlpha, eColorComponent, cBackgroundWorker);

                default:
                    ErrorManager.SetError(Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodBase.GetCurrentMethod());
                    return false;
            }
        }

        public static bool Read(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            // Image targets take no color component or read method. Each reader converts the
            // samples to 8-bit ARGB directly; 16-bit samples keep their high byte.
            switch (m_ePngFormat)
            {
                case EPngFormat.G8:
                    return ReadG8(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.G16:
                    return ReadG16(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.G16A:
                    return ReadG16A(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.Index8:
                    return ReadIndex8(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.RGB24:
                    return ReadRGB24(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.RGBA32:
                    return ReadRGBA32(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.RGB48:
                    return ReadRGB48(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.RGBA64:
                    return ReadRGBA64(zFilespec, cImage, cBackgroundWorker);

                default:
                    ErrorManager.SetError(Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodBase.GetCurrentMethod());
                    return false;
            }
        }


        /////////////////////////////////////////////////////////////////////////
        // SAVE METHODS
        /////////////////////////////////////////////////////////////////////////

        public static bool Write(string zFilespec, Datamap cDatamap, EPngFormat ePngFormat, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // The requested format is clamped to the enum range. A negative value becomes Unknown
            // and then fails in the default branch. Anything above RGBA64 is written as RGBA64, so
            // a value of 12 produces an RGBA64 file.
            if (ePngFormat < 0)
                ePngFormat = EPngFormat.Unknown;

            if (ePngFormat > EPngFormat.RGBA64)
                ePngFormat = EPngFormat.RGBA64;

            // The backup is taken before the format switch, so it happens even when the format
            // turns out to be unsupported. The writers then open the target with overwrite
            // allowed.
            Filex.CreateFileBackup(zFilespec);

            // G16A and Index8 have readers but no writers, so they share the unsupported-format
            // branch with Unknown.
            switch (ePngFormat)
            {
                case EPngFormat.G8:
                    return WriteG8(zFilespec, cDatamap, cBackgroundWorker);

                case EPngFormat.G16:
                    return WriteG16(zFilespec, cDatamap, cBackgroundWorker);

                case EPngFormat.RGB24:
                    return WriteRGB24(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGBA32:
                    return WriteRGBA32(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGB48:
                    return WriteRGB48(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                case EPngFormat.RGBA64:
                    return WriteRGBA64(zFilespec, cDatamap, eColorComponent, cBackgroundWorker);

                default:
                    ErrorManager.SetError(Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodBase.GetCurrentMethod());
                    return false;
            }
        }

        public static bool Write(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, EPngFormat ePngFormat, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            if (ePngFormat < 0)
                ePngFormat = EPngFormat.Unknown;

            if (ePngFormat > EPngFormat.RGBA64)
                ePngFormat = EPngFormat.RGBA64;

            Filex.CreateFileBackup(zFilespec);

            // The format set and fallback are the same as in the Datamap overload. The Image
            // writers take their colors from the image, so there is no component argument.
            switch (ePngFormat)
            {
                case EPngFormat.G8:
                    return WriteG8(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.G16:
                    return WriteG16(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.RGB24:
                    return WriteRGB24(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.RGBA32:
                    return WriteRGBA32(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.RGB48:
                    return WriteRGB48(zFilespec, cImage, cBackgroundWorker);

                case EPngFormat.RGBA64:
                    return WriteRGBA64(zFilespec, cImage, cBackgroundWorker);

                default:
                    ErrorManager.SetError(Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodBase.GetCurrentMethod());
                    return false;
            }
        }

        /////////////////////////////////////////////////////////////////////////
        // READ METHODS
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Read Grayscale 16-Bit PNG file.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool ReadG16(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // File info is recorded from the target's dimensions before any reading. It is
            // therefore set even if the read fails afterwards.
            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.Gray16);

            int x;
            int y;
            int i;

            int[] iRGBA64;

            try
            {
                // The buffer holds one gray sample per column, sized from the width stored by
                // GetProperties, so it matches the file only when GetProperties ran on this same
                // file.
                iRGBA64 = new int[m_iImageWidth];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                // Progress is paced against the stored length, and each finished row reports its
                // index y.
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                // Zero disables the reader's cap on total bytes read, so large images are not cut
                // short by that limit.
                pngr.MaxTotalBytesRead = 0;

                // Here the loops are bounded by the file header, while the buffer size comes from
                // m_iImageWidth and the destination is cDatamap. The datamap must be at least as
                // large as the file in both directions.
                for (y = 0; y < pngr.ImgInfo.Rows; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    for (x = 0; x < pngr.ImgInfo.Cols; x++)
                    {
                        i = iRGBA64[x];

                        // Normalize keeps the raw 0 to 65535 sample; Scale maps it onto 0 to 100.
                        // Example: sample 32768 is stored as 32768 under Normalize and as about
                        // 50.0 under Scale (32768 / 655.35).
                        if (m_ePngReadMethod == EPngReadMethod.Normalize)
                            cDatamap.Array[y][x] = i;
                        else
                            cDatamap.Array[y][x] = i / 655.35F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                // This runs only after every row is stored, so the datamap's derived properties
                // describe the complete grid.
                cDatamap.CalculateProperties();
                return true;
            }
            catch (Exception)
            {
                // On any exception false is returned. Rows already stored stay in the datamap, and
                // CalculateProperties is skipped.
                return false;
            }
        }

        /// <summary>
        /// Read Grayscale 16-Bit PNG file.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool ReadG16(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            FileFormats.FileInfo.SetFileInfo(cImage.Width, cImage.Length, FileFormats.FileInfo.EFileType.Gray16);

            int x;
            int y;
            int iValue;
            int[] iRGBA64;

            try
            {
                iRGBA64 = new int[m_iImageWidth];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < pngr.ImgInfo.Rows; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    for (x = 0; x < pngr.ImgInfo.Cols; x++)
                    {
                        iValue = iRGBA64[x];
                        // Integer division by 256 keeps only the high byte. 65535 becomes 255, 511
                        // becomes 1 and 255 becomes 0.
                        iValue = iValue / 256;

                        // The gray value is copied into red, green and blue with full opacity
                        // (alpha 255).
                        cImage.SetARGB(x, y, 255, (byte)iValue, (byte)iValue, (byte)iValue);
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Read Grayscale 16-Bit and Alpha PNG file and
        /// scale from 16-Bit to 21.11-Bit.
        /// if ReadMethod is set to Scale.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool ReadG16A(string zFilespec, Datamap cDatamap, Datamap cDatamapAlpha, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.Gray16);

            int x;
            int y;
            int iIndex;
            int iColor;
            int iAlpha;
            int[] iRGBA64;

            try
            {
                // Each pixel has two samples, gray then alpha, so the buffer is twice the stored
                // width.
                iRGBA64 = new int[m_iImageWidth * 2];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                // Unlike ReadG16, both loops here are bounded by the stored length and width from
                // GetProperties rather than by the file header.
                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    iIndex = 0;
                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        // iIndex walks the interleaved row two entries per pixel: for pixel x,
                        // gray sits at 2x and alpha at 2x+1.
                        iColor = iRGBA64[iIndex++];
                        iAlpha = iRGBA64[iIndex++];

                        // Only the gray value follows the read method. Alpha is always divided by
                        // 655.35, so an alpha of 65535 lands at about 100 under either method.
                        if (m_ePngReadMethod == EPngReadMethod.Normalize)
                            cDatamap.Array[y][x] = iColor;
                        else
                            cDatamap.Array[y][x] = iColor / 655.35F;

                        // A null alpha target is allowed and just skips the alpha channel; the
                        // first Read dispatcher calls this method that way.
                        if (cDatamapAlpha != null)
                            cDatamapAlpha.Array[y][x] = iAlpha / 655.35F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();

                cDatamap.CalculateProperties();

                // The alpha grid gets its properties recalculated only when it was supplied and
                // filled.
                if (cDatamapAlpha != null)
                    cDatamapAlpha.CalculateProperties();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Read Grayscale 16-Bit and Alpha PNG file (do not scale properties).
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool ReadG16A(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            FileFormats.FileInfo.SetFileInfo(cImage.Width, cImage.Length, FileFormats.FileInfo.EFileType.Gray16);

            int x;
            int y;
            int iIndex;
            int iColor;
            int iAlpha;
            int[] iRGBA64;

            try
            {
                iRGBA64 = new int[m_iImageWidth * 2];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    iIndex = 0;
                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        iColor = iRGBA64[iIndex++];
                        iAlpha = iRGBA64[iIndex++];

                        // Both samples keep only their high byte. Gray 40000 becomes 156, and
                        // alpha 65535 becomes 255.
                        iColor = iColor / 256;
                        iAlpha = iAlpha / 256;

                        // The alpha byte goes into the ARGB alpha slot, so the file's transparency
                        // is carried into the image.
                        cImage.SetARGB(x, y, (byte)iAlpha, (byte)iColor, (byte)iColor, (byte)iColor);
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Read Grayscale 16-Bit and Alpha PNG file and
        /// scale from 16-Bit to 21.11-Bit.
        ///
        /// Does not take into account ReadMethod
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool ReadG16AScaled(string zFilespec, Datamap cDatamap, Datamap cDatamapAlpha, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.Gray16);

            int x;
            int y;
            int iIndex;
            int iColor;
            int iAlpha;
            int[] iRGBA64;

            try
            {
                iRGBA64 = new int[m_iImageWidth * 2];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    iIndex = 0;
                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        iColor = iRGBA64[iIndex++];
                        iAlpha = iRGBA64[iIndex++];

                        // Gray and alpha are always divided by 655.35, whatever the read method,
                        // so both land on 0 to 100. None of the dispatchers in this class calls
                        // this method.
                        cDatamap.Array[y][x] = iColor / 655.35F;

                        if (cDatamapAlpha != null)
                            cDatamapAlpha.Array[y][x] = iAlpha / 655.35F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();

                cDatamap.CalculateProperties();

                if (cDatamapAlpha != null)
                    cDatamapAlpha.CalculateProperties();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Read Grayscale 16-Bit PNG file and
        /// scale from 16-Bit to 21.11-Bit.
        ///
        /// Does not take into account ReadMethod
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool ReadG16Scaled(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.Gray16);

            int x;
            int y;
            int i;

            int[] iRGBA64;

            try
            {
                iRGBA64 = new int[m_iImageWidth];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < pngr.ImgInfo.Rows; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    for (x = 0; x < pngr.ImgInfo.Cols; x++)
                    {
                        i = iRGBA64[x];
                        // This behaves like ReadG16 with Scale forced. Sample 65535 becomes about
                        // 100, and 6553 becomes about 10.
                        cDatamap.Array[y][x] = i / 655.35F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                cDatamap.CalculateProperties();
                return true;
            }

            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Read Grayscale 8-Bit PNG file (raw color values 0-255).
        ///
        /// Bitdepth ReadMethod:Normalize;
        /// Colors are read as is and written in heightmap, this gives a
        /// sparsly spaced heightmap with many empty values between actual values.
        ///
        /// Scale ReadMethod is used to convert to 21.11 heightmap,
        /// which is more suitable heightmap.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool ReadG8(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.Gray8);

            int x;
            int y;
            int i;

            int[] iRGB8;

            try
            {
                // The buffer holds one 8-bit gray sample per column, each stored in an int.
                iRGB8 = new int[m_iImageWidth];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                // As in ReadG16A, both loops use the stored length and width rather than the file
                // header.
                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGB8 = pngr.ReadRow(iRGB8, y);

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        i = iRGB8[x];

                        // Normalize stores the 0 to 255 value as is; Scale divides by 2.55 onto 0
                        // to 100. Example: 128 stays 128, or becomes about 50.2 under Scale.
                        if (m_ePngReadMethod == EPngReadMethod.Normalize)
                            cDatamap.Array[y][x] = i;
                        else
                            cDatamap.Array[y][x] = i / 2.55F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                cDatamap.CalculateProperties();
                return true;
            }
            catch
            {
                // Any exception returns false. Rows already stored stay in the datamap, and
                // CalculateProperties is skipped.
                return false;
            }
        }


        /// <summary>
        /// Read Grayscale 8-Bit PNG file (greyscale float values 0-255).
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImgmap"></param>
        /// <returns></returns>
        public static bool ReadG8(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            FileFormats.FileInfo.SetFileInfo(cImage.Width, cImage.Length, FileFormats.FileInfo.EFileType.Gray8);

            int x;
            int y;
            int iValue;
            int[] iRGB8;

            try
            {
                iRGB8 = new int[m_iImageWidth];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGB8 = pngr.ReadRow(iRGB8, y);

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        iValue = iRGB8[x];

                        // 8-bit samples already fit a byte, so the gray value is copied unchanged
                        // into red, green and blue with alpha 255.
                        cImage.SetARGB(x, y, 255, (byte)iValue, (byte)iValue, (byte)iValue);
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 8-Bit PNG Index Color file.
        ///
        /// ColorComponent is not normally required and will be ignored,
        /// but allows to select which color channel to read.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImgmap"></param>
        /// <param name="eColorComponent">Color Channel</param>
        /// <returns></returns>
        public static bool ReadIndex8(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // File info is recorded as RGB24 because the palette indices are expanded to RGB
            // triplets before use.
            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.RGB24);

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                int x;
                int y;
                int r;
                int g;
                int b;
                float i;

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                // The palette chunk is fetched once, before the row loop, and serves every row.
                PngChunkPLTE palette = pngr.GetMetadata().GetPLTE();
                int[] indexed = null;

                for (y = 0; y < pngr.ImgInfo.Rows; y++)
                {
                    // Palette2rgb converts the row's indices into RGB triplets through the
                    // palette. No transparency chunk is passed, so each pixel yields three
                    // entries. The previous array is handed back in, so the helper can reuse it
                    // from row to row.
                    indexed = ImageLineHelper.Palette2rgb(pngr.ReadRowInt(y), palette, null, indexed);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        // xx advances three entries per pixel: pixel x reads entries 3x, 3x+1 and
                        // 3x+2.
                        r = indexed[xx++];
                        g = indexed[xx++];
                        b = indexed[xx++];

                        // One channel is selected, or all three are averaged. default is stacked
                        // with Grayscale, so any other component value, such as BlackToAlpha, also
                        // averages.
                        switch (eColorComponent)
                        {
                            case ColorComponents.EColorComponent.Red:
                                i = r;
                                break;

                            case ColorComponents.EColorComponent.Green:
                                i = g;
                                break;

                            case ColorComponents.EColorComponent.Blue:
                                i = b;
                                break;

                            default:
                            case ColorComponents.EColorComponent.Grayscale:
                                // Float division keeps the fraction. r 255, g 0, b 0 gives 85.0,
                                // and r 1, g 1, b 2 gives about 1.33.
                                i = ((r + g + b) / 3F);
                                break;
                        }

                        // Under Scale the 0 to 255 value is divided by 2.55, so the red-only
                        // example above becomes about 33.3.
                        if (m_ePngReadMethod == EPngReadMethod.Normalize)
                            cDatamap.Array[y][x] = i;
                        else
                            cDatamap.Array[y][x] = i / 2.55F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                cDatamap.CalculateProperties();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 8-Bit PNG Index Color file with Index color data.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool ReadIndex8(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            FileFormats.FileInfo.SetFileInfo(cImage.Width, cImage.Length, FileFormats.FileInfo.EFileType.RGB24);

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                int x;
                int y;
                int r;
                int g;
                int b;

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                PngChunkPLTE palette = pngr.GetMetadata().GetPLTE();
                int[] indexed = null;

                for (y = 0; y < pngr.ImgInfo.Rows; y++)
                {
                    // The palette expansion is the same as in the Datamap overload. Each pixel's
                    // RGB triplet is written as bytes with alpha 255.
                    indexed = ImageLineHelper.Palette2rgb(pngr.ReadRowInt(y), palette, null, indexed);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        r = indexed[xx++];
                        g = indexed[xx++];
                        b = indexed[xx++];

                        cImage.SetARGB(x, y, 255, (byte)r, (byte)g, (byte)b);
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 24-Bit non-alpha data PNG file.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool ReadRGB24(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.RGB24);

            int x;
            int y;
            int r;
            int g;
            int b;
            float i;
            int[] iRGBA8;

            try
            {
                // Each pixel has three samples, in red, green, blue order, so the buffer is three
                // times the stored width.
                iRGBA8 = new int[m_iImageWidth * 3];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    // ReadRow fills row y, and the returned array replaces the local reference for
                    // the next iteration.
                    iRGBA8 = pngr.ReadRow(iRGBA8, y);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        r = iRGBA8[xx++];
                        g = iRGBA8[xx++];
                        b = iRGBA8[xx++];

                        // Channel selection matches ReadIndex8: a single channel, or the float
                        // average for Grayscale and any unlisted component.
                        switch (eColorComponent)
                        {
                            case ColorComponents.EColorComponent.Red:
                                i = r;
                                break;

                            case ColorComponents.EColorComponent.Green:
                                i = g;
                                break;

                            case ColorComponents.EColorComponent.Blue:
                                i = b;
                                break;

                            default:
                            case ColorComponents.EColorComponent.Grayscale:
                                i = ((r + g + b) / 3F);
                                break;
                        }

                        // Scaling uses the 8-bit divisor. White, which averages to 255, becomes
                        // about 100 under Scale.
                        if (m_ePngReadMethod == EPngReadMethod.Normalize)
                            cDatamap.Array[y][x] = i;
                        else
                            cDatamap.Array[y][x] = i / 2.55F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                cDatamap.CalculateProperties();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 24-Bit non-alpha data PNG file.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool ReadRGB24(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            FileFormats.FileInfo.SetFileInfo(cImage.Width, cImage.Length, FileFormats.FileInfo.EFileType.RGB24);

            int x;
            int y;
            int r;
            int g;
            int b;
            int[] iRGBA8;

            try
            {
                iRGBA8 = new int[m_iImageWidth * 3];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA8 = pngr.ReadRow(iRGBA8, y);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        r = iRGBA8[xx++];
                        g = iRGBA8[xx++];
                        b = iRGBA8[xx++];

                        // The samples are already 0 to 255 and are copied straight into the ARGB
                        // bytes, with alpha fixed at 255.
                        cImage.SetARGB(x, y, 255, (byte)r, (byte)g, (byte)b);
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 48-Bit non-alpha data PNG file and scale values from
        /// 16-Bpp to 21.11 format (divide by 655.35F).
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool ReadRGB48(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.RGB48);

            int x;
            int y;
            int r;
            int g;
            int b;
            float i;
            int[] iRGBA64;

            try
            {
                // Each pixel has three 16-bit samples, and each sample is held in an int.
                iRGBA64 = new int[m_iImageWidth * 3];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        r = iRGBA64[xx++];
                        g = iRGBA64[xx++];
                        b = iRGBA64[xx++];

                        switch (eColorComponent)
                        {
                            case ColorComponents.EColorComponent.Red:
                                i = r;
                                break;

                            case ColorComponents.EColorComponent.Green:
                                i = g;
                                break;

                            case ColorComponents.EColorComponent.Blue:
                                i = b;
                                break;

                            default:
                            case ColorComponents.EColorComponent.Grayscale:
                                i = ((r + g + b) / 3F);
                                break;
                        }

                        // Normalize keeps the selected 0 to 65535 value; Scale divides by 655.35.
                        // Example: r 65535, g 0, b 0 averages to 21845, which Scale turns into
                        // about 33.3.
                        if (m_ePngReadMethod == EPngReadMethod.Normalize)
                            cDatamap.Array[y][x] = i;
                        else
                            cDatamap.Array[y][x] = i / 655.35F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                cDatamap.CalculateProperties();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 48-Bit non-alpha data PNG file.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool ReadRGB48(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            FileFormats.FileInfo.SetFileInfo(cImage.Width, cImage.Length, FileFormats.FileInfo.EFileType.RGB48);

            int x;
            int y;
            int r;
            int g;
            int b;
            int[] iRGBA64;

            try
            {
                iRGBA64 = new int[m_iImageWidth * 3];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        r = iRGBA64[xx++];
                        g = iRGBA64[xx++];
                        b = iRGBA64[xx++];

                        // Each 16-bit channel keeps its high byte by division by 256. For example,
                        // 512 becomes 2 and 511 becomes 1.
                        r = r / 256;
                        g = g / 256;
                        b = b / 256;

                        cImage.SetARGB(x, y, 255, (byte)r, (byte)g, (byte)b);
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 32-Bit with alpha data PNG file.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap">image data</param>
        /// <param name="cDatamapAlpha">alpha data, can be null</param>
        /// <returns></returns>
        public static bool ReadRGBA32(string zFilespec, Datamap cDatamap, Datamap cDatamapAlpha, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.RGBA32);

            int x;
            int y;
            int r;
            int g;
            int b;
            int a;
            float i;
            int[] iRGBA8;

            try
            {
                // Each pixel has four samples, in red, green, blue, alpha order, so the buffer is
                // four times the stored width.
                iRGBA8 = new int[m_iImageWidth * 4];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA8 = pngr.ReadRow(iRGBA8, y);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        r = iRGBA8[xx++];
                        g = iRGBA8[xx++];
                        b = iRGBA8[xx++];
                        // Alpha is read for every pixel so the index stays aligned, even when no
                        // alpha target was supplied.
                        a = iRGBA8[xx++];

                        switch (eColorComponent)
                        {
                            case ColorComponents.EColorComponent.Red:
                                i = r;
                                break;

                            case ColorComponents.EColorComponent.Green:
                                i = g;
                                break;

                            case ColorComponents.EColorComponent.Blue:
                                i = b;
                                break;

                            default:
                            case ColorComponents.EColorComponent.Grayscale:
                                i = ((r + g + b) / 3F);
                                break;
                        }

                        // The color value follows the read method, as in ReadRGB24.
                        if (m_ePngReadMethod == EPngReadMethod.Normalize)
                            cDatamap.Array[y][x] = i;
                        else
                            cDatamap.Array[y][x] = i / 2.55F;

                        // Alpha always uses the 2.55 divisor, whatever the read method. 255
                        // becomes about 100 and 0 stays 0.
                        if (cDatamapAlpha != null)
                            cDatamapAlpha.Array[y][x] = a / 2.55F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();

                cDatamap.CalculateProperties();

                if (cDatamapAlpha != null)
                    cDatamapAlpha.CalculateProperties();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 32-Bit PNG file with alpha data.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage">image data</param>
        /// <returns></returns>
        public static bool ReadRGBA32(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            FileFormats.FileInfo.SetFileInfo(cImage.Width, cImage.Length, FileFormats.FileInfo.EFileType.RGBA32);

            int x;
            int y;
            int r;
            int g;
            int b;
            int a;
            int[] iRGBA8;

            try
            {
                iRGBA8 = new int[m_iImageWidth * 4];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA8 = pngr.ReadRow(iRGBA8, y);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        r = iRGBA8[xx++];
                        g = iRGBA8[xx++];
                        b = iRGBA8[xx++];
                        a = iRGBA8[xx++];

                        // SetARGB takes alpha first and then red, green, blue, so the file's RGBA
                        // order is rearranged here.
                        cImage.SetARGB(x, y, (byte)a, (byte)r, (byte)g, (byte)b);
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 64-Bit with alpha data PNG file data.
        /// </summary>
        /// <param name="zFilespec">file</param>
        /// <param name="cDatamap">image data</param>
        /// <param name="cDatamapAlpha">alpha data, can be null</param>
        /// <returns></returns>
        public static bool ReadRGBA64(string zFilespec, Datamap cDatamap, Datamap cDatamapAlpha, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            FileFormats.FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileFormats.FileInfo.EFileType.RGBA64);

            int x;
            int y;
            int r;
            int g;
            int b;
            int a;
            float i;
            int[] iRGBA64;

            try
            {
                // Each pixel has four 16-bit samples, in red, green, blue, alpha order.
                iRGBA64 = new int[m_iImageWidth * 4];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        r = iRGBA64[xx++];
                        g = iRGBA64[xx++];
                        b = iRGBA64[xx++];
                        a = iRGBA64[xx++];

                        switch (eColorComponent)
                        {
                            case ColorComponents.EColorComponent.Red:
                                i = r;
                                break;

                            case ColorComponents.EColorComponent.Green:
                                i = g;
                                break;

                            case ColorComponents.EColorComponent.Blue:
                                i = b;
                                break;

                            default:
                            case ColorComponents.EColorComponent.Grayscale:
                                i = ((r + g + b) / 3F);
                                break;
                        }

                        // Channel selection matches the 8-bit readers, but Scale divides by
                        // 655.35, so 65535 maps to about 100.
                        if (m_ePngReadMethod == EPngReadMethod.Normalize)
                            cDatamap.Array[y][x] = i;
                        else
                            cDatamap.Array[y][x] = i / 655.35F;

                        // Alpha is always divided by 655.35; for example, 32768 becomes about
                        // 50.0.
                        if (cDatamapAlpha != null)
                            cDatamapAlpha.Array[y][x] = a / 655.35F;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();

                cDatamap.CalculateProperties();

                if (cDatamapAlpha != null)
                    cDatamapAlpha.CalculateProperties();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read 64-Bit with alpha data PNG file.
        /// </summary>
        /// <param name="zFilespec">file</param>
        /// <param name="cImage">image data</param>
        /// <returns></returns>
        public static bool ReadRGBA64(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            FileFormats.FileInfo.SetFileInfo(cImage.Width, cImage.Length, FileFormats.FileInfo.EFileType.RGBA64);

            int x;
            int y;
            int r;
            int g;
            int b;
            int a;
            int[] iRGBA64;

            try
            {
                iRGBA64 = new int[m_iImageWidth * 4];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iImageLength);

                PngReader pngr = FileHelper.CreatePngReader(zFilespec);
                pngr.MaxTotalBytesRead = 0;

                for (y = 0; y < m_iImageLength; y++)
                {
                    iRGBA64 = pngr.ReadRow(iRGBA64, y);

                    int xx = 0;

                    for (x = 0; x < m_iImageWidth; x++)
                    {
                        r = iRGBA64[xx++];
                        g = iRGBA64[xx++];
                        b = iRGBA64[xx++];
                        a = iRGBA64[xx++];

                        // All four channels drop to their high byte. 65535 becomes 255, and any
                        // alpha below 256 becomes 0, fully transparent.
                        r = r / 256;
                        g = g / 256;
                        b = b / 256;
                        a = a / 256;

                        cImage.SetARGB(x, y, (byte)a, (byte)r, (byte)g, (byte)b);
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

                pngr.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write Grayscale 16-Bit PNG file values 0-65535.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool WriteG16(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            int x;
            int y;
            int r;
            int[] iRGBA64;

            // The writers take dimensions from the target itself, not from the static fields, so
            // they need no prior GetProperties call.
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;

            try
            {
                // One int per column, refilled and reused for every row.
                iRGBA64 = new int[iWidth];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                // The arguments are columns, rows, bit depth, alpha, grayscale and indexed: a
                // 16-bit single-channel gray image with no alpha and no palette.
                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 16, false, true, false);
                // The final true allows an existing file to be overwritten. The Write dispatchers
                // have already made their backup call by this point.
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                // Every writer in this class sets the same metadata before its first row: 96 DPI,
                // the current time, a creation-time text, and fixed description, software and
                // title texts. The description is "Heightmap" for datamaps and "Image" for images.
                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                // The creation-time text is formatted with the current culture, using a 12-hour
                // clock and that culture's AM/PM designator.
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Heightmap");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The datamap's 0 to 100 range maps onto 0 to 65535, and the cast
                        // truncates. Example: 50 gives 32767, from 32767.5.
                        r = (int)(cDatamap.Array[y][x] * 655.35F);
                        iRGBA64[x] = r;
                    }

                    // Each filled int row is written for index y, so rows go out in ascending
                    // order from 0.
                    pngw.WriteRow(iRGBA64, y);
                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    // Cancellation is checked after each row. Breaking out leaves the loop early,
                    // and End is still called below.
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write Grayscale 16-Bit PNG file, with greyscale color.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool WriteG16(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            int x;
            int y;
            int r;
            int[] iRGBA64;

            int iWidth = cImage.Width;
            int iLength = cImage.Length;

            try
            {
                iRGBA64 = new int[iWidth];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 16, false, true, false);
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Image");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The 8-bit gray level is shifted into the high byte. 255 becomes 65280
                        // and 1 becomes 256.
                        r = cImage.Grayscale(x, y) * 256;
                        iRGBA64[x] = r;
                    }

                    pngw.WriteRow(iRGBA64, y);
                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 8-Bit PNG Final Heightmap data, values 0-255.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool WriteG8(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            int x;
            int y;
            int r;
            int[] iRGBA8;             // 8-Bit Pixel Row Array

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;

            try
            {
                iRGBA8 = new int[iWidth];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                // The image is 8-bit gray, with no alpha and no palette.
                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 8, false, true, false);
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Heightmap");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The factor 2.55 maps 0 to 100 onto 0 to 255, with truncation. Example:
                        // 50 gives 127, from 127.5.
                        r = (int)(cDatamap.Array[y][x] * 2.55F);
                        iRGBA8[x] = r;
                    }

                    pngw.WriteRow(iRGBA8, y);
                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 8-Bit PNG Final Grayscale Image data, 0-255 greyscale color.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool WriteG8(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            int x;
            int y;
            int r;
            int[] iRGBA8;             // 8-Bit Pixel Row Array

            int iWidth = cImage.Width;
            int iLength = cImage.Length;

            try
            {
                iRGBA8 = new int[iWidth];
            }
            catch
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 8, false, true, false);
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Image");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The image's gray level is written as is, one int per column.
                        r = cImage.Grayscale(x, y);
                        iRGBA8[x] = r;
                    }

                    pngw.WriteRow(iRGBA8, y);
                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 24-Bit PNG file with non-transparent surface based on selected colorcomponent Channel.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <param name="eColorComponent"></param>
        /// <returns></returns>
        public static bool WriteRGB24(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            int x;
            int y;
            int i;
            int r;
            int g;
            int b;

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 8, false, false, false);       // 8 bits per channel, no alpha
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Heightmap");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                // A single ImageLine is reused. Each row sets every column before it is written,
                // so no values carry over from the previous row.
                ImageLine imgl = new ImageLine(iminfo);
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The value is scaled once per pixel, before the channel choice.
                        i = (int)(cDatamap.Array[y][x] * 2.55F);

                        // A single component puts the value in that channel and zero in the other
                        // two. Grayscale, and through default any other component, copies it to
                        // all three.
                        switch (eColorComponent)
                        {
                            case ColorComponents.EColorComponent.Red:
                                r = i;
                                g = 0;
                                b = 0;
                                break;

                            case ColorComponents.EColorComponent.Green:
                                r = 0;
                                g = i;
                                b = 0;
                                break;

                            case ColorComponents.EColorComponent.Blue:
                                r = 0;
                                g = 0;
                                b = i;
                                break;

                            default:
                            case ColorComponents.EColorComponent.Grayscale:
                                r = i;
                                g = i;
                                b = i;
                                break;
                        }

                        ImageLineHelper.SetPixel(imgl, x, r, g, b);
                    }

                    // The ImageLine overload of WriteRow is used here because SetPixel has packed
                    // red, green and blue into the line.
                    pngw.WriteRow(imgl, y);

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 24-Bit PNG file with non-transparent color image.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool WriteRGB24(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            int x;
            int y;
            int r;
            int g;
            int b;

            int iWidth = cImage.Width;
            int iLength = cImage.Length;

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 8, false, false, false);       // 8 bits per channel, no alpha
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Image");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                ImageLine imgl = new ImageLine(iminfo);
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The channel bytes are copied as is. The image's alpha is not written in
                        // this 24-bit format.
                        r = cImage.Red(x, y);
                        g = cImage.Green(x, y);
                        b = cImage.Blue(x, y);

                        ImageLineHelper.SetPixel(imgl, x, r, g, b);
                    }

                    pngw.WriteRow(imgl, y);

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 48-Bit PNG file with non-transparent surface based on selected colorcomponent Channel and scale up by * 655.35F.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <param name="eColorComponent"></param>
        /// <returns></returns>
        public static bool WriteRGB48(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            int x;
            int y;
            int i;
            int r;
            int g;
            int b;

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 16, false, false, false);       // 16 bits per channel, no alpha
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Heightmap");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                ImageLine imgl = new ImageLine(iminfo);
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The 16-bit scale applies: 25 becomes 16383, from 16383.75, truncated.
                        i = (int)(cDatamap.Array[y][x] * 655.35F);

                        switch (eColorComponent)
                        {
                            case ColorComponents.EColorComponent.Red:
                                r = i;
                                g = 0;
                                b = 0;
                                break;

                            case ColorComponents.EColorComponent.Green:
                                r = 0;
                                g = i;
                                b = 0;
                                break;

                            case ColorComponents.EColorComponent.Blue:
                                r = 0;
                                g = 0;
                                b = i;
                                break;

                            default:
                            case ColorComponents.EColorComponent.Grayscale:
                                r = i;
                                g = i;
                                b = i;
                                break;
                        }

                        ImageLineHelper.SetPixel(imgl, x, r, g, b);
                    }

                    pngw.WriteRow(imgl, y);

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 48-Bit PNG file with non-transparent color image values 16-Bit range.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool WriteRGB48(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            int x;
            int y;
            int r;
            int g;
            int b;

            int iWidth = cImage.Width;
            int iLength = cImage.Length;

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 16, false, false, false);       // 16 bits per channel, no alpha
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Image");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                ImageLine imgl = new ImageLine(iminfo);
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // Each 8-bit channel is widened by multiplying by 256, so 255 becomes
                        // 65280 rather than 65535.
                        r = cImage.Red(x, y) * 256;
                        g = cImage.Green(x, y) * 256;
                        b = cImage.Blue(x, y) * 256;

                        ImageLineHelper.SetPixel(imgl, x, r, g, b);
                    }

                    pngw.WriteRow(imgl, y);

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 32-Bit with alpha PNG Heightmap data file.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap">heightmap</param>
        /// <param name="eColorComponent"></param>
        /// <returns></returns>
        public static bool WriteRGBA32(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            int x;
            int y;
            int i;
            int r;
            int g;
            int b;
            int a;

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 8, true, false, false);       // 8 bits per channel, with alpha
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Heightmap");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                ImageLine imgl = new ImageLine(iminfo);
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The value is scaled by 2.55 and truncated. The alpha rules below compare
                        // against this integer, not the original float.
                        i = (int)(cDatamap.Array[y][x] * 2.55F);

                        switch (eColorComponent)
                        {
                            // Plain channel choices, Grayscale and any unlisted component write
                            // fully opaque pixels (alpha 255).
                            case ColorComponents.EColorComponent.Red:
                                r = i;
                                g = 0;
                                b = 0;
                                a = 255;
                                break;

                            case ColorComponents.EColorComponent.Green:
                                r = 0;
                                g = i;
                                b = 0;
                                a = 255;
                                break;

                            case ColorComponents.EColorComponent.Blue:
                                r = 0;
                                g = 0;
                                b = i;
                                a = 255;
                                break;

                            default:
                            case ColorComponents.EColorComponent.Grayscale:
                                r = i;
                                g = i;
                                b = i;
                                a = 255;
                                break;

                            // The output is gray, and only pixels whose scaled value is 0 become
                            // transparent. Any datamap value below about 0.39 (1 / 2.55) truncates
                            // to 0. Example: 0.3 gives 0.765, truncated to 0, so alpha is 0.
                            case ColorComponents.EColorComponent.BlackToAlpha:
                                r = i;
                                g = i;
                                b = i;
                                if (i == 0)
                                    a = 0;
                                else
                                    a = 255;
                                break;

                            // This mirrors BlackToAlpha: only a scaled value of exactly 255
                            // becomes transparent. A value of 99.9 gives 254 and stays opaque.
                            case ColorComponents.EColorComponent.WhiteToAlpha:
                                r = i;
                                g = i;
                                b = i;
                                if (i == 255)
                                    a = 0;
                                else
                                    a = 255;
                                break;
                        }


                        // The five-argument SetPixel also writes alpha into the line.
                        ImageLineHelper.SetPixel(imgl, x, r, g, b, a);
                    }

                    pngw.WriteRow(imgl, y);

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 32-Bit PNG file with alpha channel.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool WriteRGBA32(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            int x;
            int y;
            int r;
            int g;
            int b;
            int a;

            int iWidth = cImage.Width;
            int iLength = cImage.Length;

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 8, true, false, false);       // 8 bits per channel, with alpha
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Image");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                ImageLine imgl = new ImageLine(iminfo);
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        r = cImage.Red(x, y);
                        g = cImage.Green(x, y);
                        b = cImage.Blue(x, y);
                        // Alpha comes straight from the image, so its transparency is preserved.
                        a = cImage.Alpha(x, y);

                        ImageLineHelper.SetPixel(imgl, x, r, g, b, a);
                    }

                    pngw.WriteRow(imgl, y);

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write PNG file as colormap in RGBA-32.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cColormap">colormap</param>
        /// <returns></returns>
        public static bool WriteRGBA32(string zFilespec, Datamap cColormap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cColormap))
                return false;

            int x;
            int y;
            int i;
            int r;
            int g;
            int b;
            int a;

            int iWidth = cColormap.Width;
            int iLength = cColormap.Length;

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 8, true, false, false);       // 8 bits per channel, with alpha
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Heightmap");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                ImageLine imgl = new ImageLine(iminfo);
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // Each cell is read as an integer class code by truncating the float, then
                        // clamped to 0 to 16. Example: 3.9 becomes 3, -2 becomes 0 and 40 becomes
                        // 16. None of the dispatchers in this class calls this overload.
                        i = (int)cColormap.Array[y][x];
                        if (i < 0)
                            i = 0;
                        if (i > 16)
                            i = 16;

                        // Each code maps to a fixed color. Codes 0 to 5 are red, green, blue,
                        // yellow, magenta and cyan at 255. Codes 6 to 11 repeat those hues at 127.
                        // Code 12 is (127, 63, 0). Codes 13 to 16 step from white through two
                        // grays to black.
                        switch (i)
                        {
                            // default shares the code-0 color, though the clamp above already
                            // keeps every code within 0 to 16.
                            default:
                            case 0:       //unspecified
                                {
                                    r = 255;
                                    g = 0;
                                    b = 0;
                                    a = 255;
                                }
                                break;

                            case 1:       //beach
                                {
                                    r = 0;
                                    g = 255;
                                    b = 0;
                                    a = 255;
                                }
                                break;

                            case 2:     //ocean
                                {
                                    r = 0;
                                    g = 0;
                                    b = 255;
                                    a = 255;
                                }
                                break;

                            case 3:     //sea
                                {
                                    r = 255;
                                    g = 255;
                                    b = 0;
                                    a = 255;
                                }
                                break;

                            case 4:     //flows
                                {
                                    r = 255;
                                    g = 0;
                                    b = 255;
                                    a = 255;
                                }
                                break;

                            case 5:     //moat
                                {
                                    r = 0;
                                    g = 255;
                                    b = 255;
                                    a = 255;
                                }
                                break;

                            case 6:
                                {
                                    r = 127;
                                    g = 0;
                                    b = 0;
                                    a = 255;
                                }
                                break;

                            case 7:     //beach
                                {
                                    r = 0;
                                    g = 127;
                                    b = 0;
                                    a = 255;
                                }
                                break;

                            case 8:     //ocean
                                {
                                    r = 0;
                                    g = 0;
                                    b = 127;
                                    a = 255;
                                }
                                break;

                            case 9:    //sea
                                {
                                    r = 127;
                                    g = 127;
                                    b = 0;
                                    a = 255;
                                }
                                break;

                            case 10:    //flows
                                {
                                    r = 127;
                                    g = 0;
                                    b = 127;
                                    a = 255;
                                }
                                break;

                            case 11:    //moat
                                {
                                    r = 0;
                                    g = 127;
                                    b = 127;
                                    a = 255;
                                }
                                break;

                            case 12:    //t7
                                {
                                    r = 127;
                                    g = 63;
                                    b = 0;
                                    a = 255;
                                }
                                break;

                            case 13:    //redef
                                {
                                    r = 255;
                                    g = 255;
                                    b = 255;
                                    a = 255;
                                }
                                break;

                            case 14:    //Road
                                {
                                    r = 127;
                                    g = 127;
                                    b = 127;
                                    a = 255;
                                }
                                break;

                            case 15:    //road tunnel
                                {
                                    r = 63;
                                    g = 63;
                                    b = 63;
                                    a = 255;
                                }
                                break;

                            case 16:    //Black low settlement
                                {
                                    r = 0;
                                    g = 0;
                                    b = 0;
                                    a = 255;
                                }
                                break;
                        }

                        // Every code is opaque, so the alpha channel is 255 throughout this
                        // output.
                        ImageLineHelper.SetPixel(imgl, x, r, g, b, a);
                    }

                    pngw.WriteRow(imgl, y);

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 64-Bit with alpha channel PNG Heightmap file.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cDatamap"></param>
        /// <param name="eColorComponent"></param>
        /// <returns></returns>
        public static bool WriteRGBA64(string zFilespec, Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            int x;
            int y;
            int i;
            int r;
            int g;
            int b;
            int a;

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);
                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 16, true, false, false);       // 16 bits per channel, with alpha
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Heightmap");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                ImageLine imgl = new ImageLine(iminfo);
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // The 16-bit scale matches WriteRGB48. The alpha tests below use this
                        // truncated integer.
                        i = (int)(cDatamap.Array[y][x] * 655.35F);

                        switch (eColorComponent)
                        {
                            // Opaque here means 65535, the 16-bit maximum, for every plain channel
                            // choice.
                            case ColorComponents.EColorComponent.Red:
                                r = i;
                                g = 0;
                                b = 0;
                                a = 65535;
                                break;

                            case ColorComponents.EColorComponent.Green:
                                r = 0;
                                g = i;
                                b = 0;
                                a = 65535;
                                break;

                            case ColorComponents.EColorComponent.Blue:
                                r = 0;
                                g = 0;
                                b = i;
                                a = 65535;
                                break;

                            default:
                            case ColorComponents.EColorComponent.Grayscale:
                                r = i;
                                g = i;
                                b = i;
                                a = 65535;
                                break;

                            // A pixel is transparent only where the scaled value is 0, which means
                            // datamap values below about 0.0015 (1 / 655.35).
                            case ColorComponents.EColorComponent.BlackToAlpha:
                                r = i;
                                g = i;
                                b = i;
                                if (i==0)
                                     a = 0;
                                  else
                                     a = 65535;
                                break;

                            // A pixel is transparent only at exactly 65535. A value of 99.99 gives
                            // 65528 and stays opaque.
                            case ColorComponents.EColorComponent.WhiteToAlpha:
                                r = i;
                                g = i;
                                b = i;
                                if (i == 65535)
                                    a = 0;
                                  else
                                    a = 65535;
                                break;
                        }

                        ImageLineHelper.SetPixel(imgl, x, r, g, b, a);
                    }

                    pngw.WriteRow(imgl, y);

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Write 64-Bit PNG file.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="cImage"></param>
        /// <returns></returns>
        public static bool WriteRGBA64(string zFilespec, QUAMERA.HMES.Imagemap.Image cImage, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage))
                return false;

            int x;
            int y;
            int r;
            int g;
            int b;
            int a;

            int iWidth = cImage.Width;
            int iLength = cImage.Length;

            try
            {
                BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

                ImageInfo iminfo = new ImageInfo(iWidth, iLength, 16, true, false, false);       // 16 bits per channel, with alpha
                PngWriter pngw = FileHelper.CreatePngWriter(zFilespec, iminfo, true);

                pngw.GetMetadata().SetDpi(96d);
                pngw.GetMetadata().SetTimeNow(0);
                pngw.GetMetadata().SetText("Creation Time", DateTime.Now.ToString("yyyy/MM/dd h:mm:ss tt"));
                pngw.GetMetadata().SetText("Description", "Image");
                pngw.GetMetadata().SetText("Software", "TerreSculptor");
                pngw.GetMetadata().SetText("Title", "TerreSculptor");

                ImageLine imgl = new ImageLine(iminfo);
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        r = cImage.Red(x, y) * 256;
                        g = cImage.Green(x, y) * 256;
                        b = cImage.Blue(x, y) * 256;
                        // Alpha is widened by 256 like the color channels, so a fully opaque 255
                        // alpha is written as 65280.
                        a = cImage.Alpha(x, y) * 256;

                        ImageLineHelper.SetPixel(imgl, x, r, g, b, a);
                    }

                    pngw.WriteRow(imgl, y);

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);

                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        break;
                }

                pngw.End();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The numeric order matters. Write clamps against RGBA64 as the top value, and Unknown (0)
        /// is the fallback for negative requests and for unclassified files.
        /// </summary>
        public enum EPngFormat : int
        {
            Unknown = 0,
            G8 = 1,
            G16 = 2,
            G16A = 3,
            Index8 = 4,
            RGB24 = 5,
            RGBA32 = 6,
            RGB48 = 7,
            RGBA64 = 8,
        }

        /// <summary>
        /// These values also serve as indexes into PngReadMethodList and set PNGREADMETHOD_COUNT.
        /// </summary>
        public enum EPngReadMethod : int
        {
            Normalize = 0,
            Scale = 1,
        }
    }
}
