/*
 * Maps a short format key such as "png16" or "r32f" to a file extension and writes a Datamap to
 * disk in the format that key selects. GetSaveFilespec turns a key into a path carrying that key's
 * extension. The three-argument SaveDatamap accepts the same set of keys, builds a new format
 * object configured for that key, and hands it the path and the datamap. The two-argument
 * SaveDatamap instead picks a writer from the path's own extension and supports only PNG, TIFF and
 * TSmap. No state is kept between calls, and an unknown key or rejected input is reported as false
 * or an empty string.
 */
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.LibPNG;
using Extension = QUAMERA.HMES.FileSystem.Extension;

namespace QUAMERA.HMES.FileFormats
{
    /// <summary>
    /// Every member is static and the class holds no fields, so the methods can be called in any
    /// order and from separate callers without sharing state.
    /// </summary>
    internal static class SaveFile
    {
        /// <summary>
        /// Returns zFilespec with its extension replaced by the one belonging to zFileFormat, or an
        /// empty string when the key is not listed. Matching is exact and case-sensitive, so
        /// "PNG16" falls through to the default. A null key also reaches the default, because a
        /// switch on a null string matches no case label. Many keys share one extension, so the
        /// returned name alone does not record bit depth or sample type.
        /// </summary>
        public static string GetSaveFilespec( string zFilespec , string zFileFormat )
        {
            switch ( zFileFormat )
            {
                // Both asc keys share a single extension, so the name does not show which of the
                // two produced the file.
                case "ascf":
                case "asci":
                    return Extension.Change( zFilespec , "asc" );

                // The four BIL keys differ only in sample type, which the extension cannot
                // express, so bil8 and bil32 produce the same file name for the same input path.
                case "bil8":
                case "bil16s":
                case "bil16u":
                case "bil32":
                    return Extension.Change( zFilespec , "bil" );

                // Every BMP bit depth yields the bmp extension; a caller that later needs to know
                // whether bmp8 or bmp32 was used must keep the key itself.
                case "bmp8":
                case "bmp16":
                case "bmp24":
                case "bmp32":
                    return Extension.Change( zFilespec , "bmp" );

                // The BT keys cover one 16-bit type and two 32-bit types, one float and one
                // integer, and all three end in bt.
                case "bt16":
                case "bt32f":
                case "bt32i":
                    return Extension.Change( zFilespec , "bt" );

                // For single-variant keys such as csv the key and the extension are the same
                // string, so the key passes straight through as the extension.
                case "csv":
                    return Extension.Change( zFilespec , "csv" );

                case "exr":
                    return Extension.Change( zFilespec , "exr" );

                // The FLT keys map 8-, 16- and 32-bit output onto one flt extension, matching the
                // grouping used for hgt just below.
                case "flt8":
                case "flt16":
                case "flt32":
                    return Extension.Change( zFilespec , "flt" );

                case "gif":
                    return Extension.Change( zFilespec , "gif" );

                // Same grouping as the FLT keys: three widths, one extension.
                case "hgt8":
                case "hgt16":
                case "hgt32":
                    return Extension.Change( zFilespec , "hgt" );

                // Both JPG keys, gray and colour, share the jpg extension.
                case "jpg8":
                case "jpg24":
                    return Extension.Change( zFilespec , "jpg" );

                // All eight JXR layouts, integer and floating-point, gray and colour, map to jxr;
                // this is the largest group sharing one extension after tif.
                case "jxr8":
                case "jxr16":
                case "jxr24":
                case "jxr32":
                case "jxr32f":
                case "jxr48":
                case "jxr64":
                case "jxr128":
                    return Extension.Change( zFilespec , "jxr" );

                // pam, pfm and pgm each keep their own extension here, even though the matching
                // SaveDatamap cases configure their writer identically; the extension is therefore
                // the only thing that tells these file names apart.
                case "pam16":
                case "pam32":
                    return Extension.Change( zFilespec , "pam" );

                case "pfm16":
                case "pfm32":
                    return Extension.Change( zFilespec , "pfm" );

                case "pgm16":
                case "pgm32":
                    return Extension.Change( zFilespec , "pgm" );

                // Six PNG layouts, from 8-bit gray to 64-bit colour with alpha, all become png.
                case "png8":
                case "png16":
                case "png24":
                case "png32":
                case "png48":
                case "png64":
                    return Extension.Change( zFilespec , "png" );

                case "psv":
                    return Extension.Change( zFilespec , "psv" );

                // r8 and r16 map to extensions equal to their keys, while the 32- and 64-bit keys
                // below drop their f or i suffix.
                case "r8":
                    return Extension.Change( zFilespec , "r8" );

                case "r16":
                    return Extension.Change( zFilespec , "r16" );

                // Float and integer 32-bit raw keys share r32, so the file name cannot distinguish
                // the two sample types.
                case "r32f":
                case "r32i":
                    return Extension.Change( zFilespec , "r32" );

                // As with r32, the f and i variants collapse into one r64 extension.
                case "r64f":
                case "r64i":
                    return Extension.Change( zFilespec , "r64" );

                case "ssv":
                    return Extension.Change( zFilespec , "ssv" );

                case "ter":
                    return Extension.Change( zFilespec , "ter" );

                // Four TGA layouts, two gray and two colour, share the tga extension.
                case "tga8":
                case "tga16":
                case "tga24":
                case "tga32":
                    return Extension.Change( zFilespec , "tga" );

                // Ten TIFF keys, covering signed, unsigned, float and colour layouts, all become
                // tif. The extension-based SaveDatamap also accepts tiff, but this method never
                // produces that spelling.
                case "tif8":
                case "tif16s":
                case "tif16u":
                case "tif32f":
                case "tif32s":
                case "tif32u":
                case "tif24":
                case "tif32":
                case "tif48":
                case "tif64":
                    return Extension.Change( zFilespec , "tif" );

                // tsmap is also accepted by the extension-based overload, so a path made here can
                // be saved through either SaveDatamap.
                case "tsmap":
                    return Extension.Change( zFilespec , "tsmap" );

                case "tsv":
                    return Extension.Change( zFilespec , "tsv" );

                // An unknown key yields an empty string rather than the input path, so callers
                // must test the result before using it as a filespec.
                default:
                    return "";
            }
        }

        // ========================================================================

        public static bool SaveDatamap( string zFilespec , Datamap cDatamap )
        {
            // Chooses the writer from the path's extension rather than from a format key. An empty
            // or null path and a datamap for which Datamap.IsNullOrEmpty is true are both rejected
            // before the extension is looked at.
            if ( string.IsNullOrEmpty( zFilespec ) ) return false;
            if ( Datamap.IsNullOrEmpty( cDatamap ) ) return false;

            // The case labels are lower-case with a leading dot, and lowering the extension first
            // lets "MAP.PNG" and "map.png" take the same branch.
            var zExt = Extension.GetExtension( zFilespec );
            switch ( zExt.ToLower() )
            {
                // The PNG format setting comes from LoadFile.PNGFormat, so the file written here
                // follows whatever value LoadFile holds at the moment of the call. Grayscale is
                // the colour source, and the last argument is passed as null.
                case ".png":
                    return LibPNG.Image.Write( zFilespec , cDatamap , LoadFile.PNGFormat , ColorComponents.EColorComponent.Grayscale , null );

                // Both .tif and .tiff go to the TIFF library uncompressed, with the format read
                // from LoadFile.TIFFormat at call time in the same way as the PNG branch.
                case ".tif":
                case ".tiff":
                    return LibTIF.Image.Write( zFilespec , cDatamap , LoadFile.TIFFormat ,
                        LibTIF.Image.ETifCompression.None , ColorComponents.EColorComponent.Grayscale , null );

                // TSmap needs no settings here; a fresh default instance does the write and its
                // result is returned unchanged.
                case ".tsmap":
                    QUAMERA.HMES.FileFormats.Hmes.TSmap cTSmap = new();
                    return cTSmap.SaveFile( zFilespec , cDatamap );

                // Every other extension returns false before anything is written, including bmp,
                // jpg and the raw and text formats that the keyed overload supports.
                default:
                    return false;
            }
        }

        // ========================================================================

        public static bool SaveDatamap( string zFilespec , string zFileFormat , Datamap cDatamap )
        {
            // All three inputs are validated before dispatch: an empty path, an empty key or an
            // empty datamap each return false, so no format object is created for them.
            if ( string.IsNullOrEmpty( zFilespec ) ) return false;
            if ( string.IsNullOrEmpty( zFileFormat ) ) return false;
            if ( Datamap.IsNullOrEmpty( cDatamap ) ) return false;

            // The key selects both the writer class and its export settings. The key set matches
            // GetSaveFilespec exactly, so a path from that method can be passed here with the same
            // key. Each case builds a new, independently configured object inside its own braces,
            // which lets the cases reuse variable names without clashing.
            switch ( zFileFormat )
            {
                case "ascf":
                {
                    // The ascf writer is used with its default settings; nothing about the datamap
                    // or path changes its configuration here.
                    QUAMERA.HMES.FileFormats.Dem.ASC_GRD cASCF = new();
                    return cASCF.SaveFile( zFilespec , cDatamap );
                }

                case "bil8":
                {
                    // Every BIL case asks for a header alongside the samples and varies only
                    // ExportDataType: Byte, Short, UShort and USingle for bil8, bil16s, bil16u and
                    // bil32.
                    QUAMERA.HMES.FileFormats.Dem.BIL cBILFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Dem.BIL.EBILDataType.Byte ,
                        ExportDoWriteHeader = true ,
                    };
                    return cBILFormat.SaveFile( zFilespec , cDatamap );
                }

                case "bil16s":
                {
                    // bil16s and bil16u differ only in the signedness of the 16-bit sample type,
                    // which is what the s and u suffixes of the keys select.
                    QUAMERA.HMES.FileFormats.Dem.BIL cBILFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Dem.BIL.EBILDataType.Short ,
                        ExportDoWriteHeader = true ,
                    };
                    return cBILFormat.SaveFile( zFilespec , cDatamap );
                }

                case "bil16u":
                {
                    QUAMERA.HMES.FileFormats.Dem.BIL cBILFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Dem.BIL.EBILDataType.UShort ,
                        ExportDoWriteHeader = true ,
                    };
                    return cBILFormat.SaveFile( zFilespec , cDatamap );
                }

                case "bil32":
                {
                    // The 32-bit BIL key selects the USingle data type rather than an integer
                    // type.
                    QUAMERA.HMES.FileFormats.Dem.BIL cBILFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Dem.BIL.EBILDataType.USingle ,
                        ExportDoWriteHeader = true ,
                    };
                    return cBILFormat.SaveFile( zFilespec , cDatamap );
                }

                case "bmp8":
                {
                    // BMP cases pair an image API with an EBMPColorFormat and draw on the
                    // grayscale component; bmp8, bmp24 and bmp32 go through WIC.
                    QUAMERA.HMES.FileFormats.Image.BMP cBMP = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.WIC ,
                        ColorFormat = QUAMERA.HMES.FileFormats.Image.BMP.EBMPColorFormat.Grayscale8 ,
                        // ========================================================================
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                    };
                    return cBMP.SaveFile( zFilespec , cDatamap );
                }

                case "bmp16":
                {
                    // bmp16 is the one BMP case routed through the GDI API instead of WIC, paired
                    // with the Grayscale16 layout; changing the API here changes which encoder
                    // handles that layout.
                    QUAMERA.HMES.FileFormats.Image.BMP cBMP = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.GDI ,
                        ColorFormat = QUAMERA.HMES.FileFormats.Image.BMP.EBMPColorFormat.Grayscale16 ,
                        // ========================================================================
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                    };
                    return cBMP.SaveFile( zFilespec , cDatamap );
                }

                case "bmp24":
                {
                    // The colour layouts BGR24 and BGRA32 still take Grayscale as their source, so
                    // these keys change the pixel layout written, not the datamap component
                    // exported.
                    QUAMERA.HMES.FileFormats.Image.BMP cBMP = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.WIC ,
                        ColorFormat = QUAMERA.HMES.FileFormats.Image.BMP.EBMPColorFormat.BGR24 ,
                        // ========================================================================
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                    };
                    return cBMP.SaveFile( zFilespec , cDatamap );
                }

                case "bmp32":
                {
                    QUAMERA.HMES.FileFormats.Image.BMP cBMP = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.WIC ,
                        ColorFormat = QUAMERA.HMES.FileFormats.Image.BMP.EBMPColorFormat.BGRA32 ,
                        // ========================================================================
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                    };
                    return cBMP.SaveFile( zFilespec , cDatamap );
                }

                case "bt16":
                {
                    // BT cases set only ExportDataType and leave every other BT setting at its
                    // default: SignedShort for bt16, SignedSingle for bt32f and SignedInteger for
                    // bt32i.
                    QUAMERA.HMES.FileFormats.Dem.BT cBTFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Dem.BT.EBTDataType.SignedShort ,
                    };
                    return cBTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "bt32f":
                {
                    QUAMERA.HMES.FileFormats.Dem.BT cBTFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Dem.BT.EBTDataType.SignedSingle ,
                    };
                    return cBTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "bt32i":
                {
                    QUAMERA.HMES.FileFormats.Dem.BT cBTFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Dem.BT.EBTDataType.SignedInteger ,
                    };
                    return cBTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "csv":
                {
                    // The four delimited text formats share one configuration (ASCII encoding,
                    // USingle values, a Field header, CRLF line ends and an ExportLineLength of
                    // 1024) and differ only in Format and Delimiter. Keeping them aligned means
                    // editing csv, psv, ssv and tsv together.
                    QUAMERA.HMES.FileFormats.Heightmap.TXT cTXTFormat = new()
                    {
                        Format = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTFormat.CSV ,
                        Delimiter = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTDelimiter.Comma ,
                        ExportDataType = FileLayout.EDataTypeSubset.USingle ,
                        Encoding = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTEncoding.ASCII ,
                        ExportLineLength = 1024 ,
                        HeaderType = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTHeaderType.Field ,
                        LineDelimiter = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTLineDelimiter.CRLF ,
                    };
                    return cTXTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "exr":
                {
                    // EXR is written with default settings; no bit depth or colour source is
                    // chosen here.
                    QUAMERA.HMES.FileFormats.Image.EXR cEXRFormat = new();
                    return cEXRFormat.SaveFile( zFilespec , cDatamap );
                }

                case "flt8":
                {
                    // FLT cases mirror the HGT and RAW cases: a header is requested and
                    // ExportDataType steps through Byte, UShort and USingle for the 8, 16 and 32
                    // suffixes.
                    QUAMERA.HMES.FileFormats.Dem.FLT cFLTFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.Byte ,
                        ExportDoWriteHeader = true
                    };
                    return cFLTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "flt16":
                {
                    QUAMERA.HMES.FileFormats.Dem.FLT cFLTFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.UShort ,
                        ExportDoWriteHeader = true
                    };
                    return cFLTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "flt32":
                {
                    QUAMERA.HMES.FileFormats.Dem.FLT cFLTFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.USingle ,
                        ExportDoWriteHeader = true
                    };
                    return cFLTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "gif":
                {
                    // GIF has a single key, so only the API and the grayscale source are set and
                    // no colour layout is chosen.
                    QUAMERA.HMES.FileFormats.Image.GIF cGIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.WIC ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                    };
                    return cGIFFormat.SaveFile( zFilespec , cDatamap );
                }

                case "hgt8":
                {
                    // HGT uses the same FileLayout.EDataType values and header flag as FLT; only
                    // the writer class differs.
                    QUAMERA.HMES.FileFormats.Dem.HGT cHGTFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.Byte ,
                        ExportDoWriteHeader = true
                    };
                    return cHGTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "hgt16":
                {
                    QUAMERA.HMES.FileFormats.Dem.HGT cHGTFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.UShort ,
                        ExportDoWriteHeader = true
                    };
                    return cHGTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "hgt32":
                {
                    QUAMERA.HMES.FileFormats.Dem.HGT cHGTFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.USingle ,
                        ExportDoWriteHeader = true
                    };
                    return cHGTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "jpg8":
                {
                    // JPG cases go through WIC at quality 100 with the grayscale source; jpg8 asks
                    // WIC for Gray8.
                    QUAMERA.HMES.FileFormats.Image.JPG cJPGFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.WIC ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportWICColorFormat = QUAMERA.HMES.FileFormats.Image.JPG.EExportWICColorFormat.Gray8 ,
                        ExportJPGQuality = 100
                    };
                    return cJPGFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "jpg24":
                {
                    // Identical to jpg8 except that WIC is asked for the BGR24 colour layout.
                    QUAMERA.HMES.FileFormats.Image.JPG cJPGFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.WIC ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportWICColorFormat = QUAMERA.HMES.FileFormats.Image.JPG.EExportWICColorFormat.BGR24 ,
                        ExportJPGQuality = 100
                    };
                    return cJPGFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "jxr8":
                {
                    // JXR cases set no ImageAPIToUse, so the JXR class default applies. Each uses
                    // quality 100 and the grayscale source, and only ExportColorFormat changes
                    // across the eight keys.
                    QUAMERA.HMES.FileFormats.Image.JXR cJXRFormat = new()
                    {
                        ExportColorFormat = QUAMERA.HMES.FileFormats.Image.JXR.EExportColorFormat.Gray8 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportJXRQuality = 100 ,
                    };
                    return cJXRFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "jxr16":
                {
                    QUAMERA.HMES.FileFormats.Image.JXR cJXRFormat = new()
                    {
                        ExportColorFormat = QUAMERA.HMES.FileFormats.Image.JXR.EExportColorFormat.Gray16 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportJXRQuality = 100 ,
                    };
                    return cJXRFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "jxr24":
                {
                    QUAMERA.HMES.FileFormats.Image.JXR cJXRFormat = new()
                    {
                        ExportColorFormat = QUAMERA.HMES.FileFormats.Image.JXR.EExportColorFormat.BGR24 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportJXRQuality = 100 ,
                    };
                    return cJXRFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "jxr32":
                {
                    QUAMERA.HMES.FileFormats.Image.JXR cJXRFormat = new()
                    {
                        ExportColorFormat = QUAMERA.HMES.FileFormats.Image.JXR.EExportColorFormat.BGRA32 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportJXRQuality = 100 ,
                    };
                    return cJXRFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "jxr32f":
                {
                    // jxr32f selects Gray32Float while jxr32 selects BGRA32, so the f suffix, not
                    // the bit count, separates a float gray layout from a colour one.
                    QUAMERA.HMES.FileFormats.Image.JXR cJXRFormat = new()
                    {
                        ExportColorFormat = QUAMERA.HMES.FileFormats.Image.JXR.EExportColorFormat.Gray32Float ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportJXRQuality = 100 ,
                    };
                    return cJXRFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "jxr48":
                {
                    // jxr48 and jxr64 use the RGB48 and RGBA64 layouts, and jxr128 uses
                    // RGBA128Float, again from the grayscale source.
                    QUAMERA.HMES.FileFormats.Image.JXR cJXRFormat = new()
                    {
                        ExportColorFormat = QUAMERA.HMES.FileFormats.Image.JXR.EExportColorFormat.RGB48 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportJXRQuality = 100 ,
                    };
                    return cJXRFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "jxr64":
                {
                    QUAMERA.HMES.FileFormats.Image.JXR cJXRFormat = new()
                    {
                        ExportColorFormat = QUAMERA.HMES.FileFormats.Image.JXR.EExportColorFormat.RGBA64 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportJXRQuality = 100 ,
                    };
                    return cJXRFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "jxr128":
                {
                    QUAMERA.HMES.FileFormats.Image.JXR cJXRFormat = new()
                    {
                        ExportColorFormat = QUAMERA.HMES.FileFormats.Image.JXR.EExportColorFormat.RGBA128Float ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportJXRQuality = 100 ,
                    };
                    return cJXRFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "pam16":
                {
                    // PNM cases set only ExportDataType: UnsignedShort for every key ending in 16
                    // and Float for every key ending in 32.
                    QUAMERA.HMES.FileFormats.Heightmap.PNM cPNMFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Heightmap.PNM.EDataType.UnsignedShort ,
                    };
                    return cPNMFormat.SaveFile( zFilespec , cDatamap );
                }

                case "pam32":
                {
                    QUAMERA.HMES.FileFormats.Heightmap.PNM cPNMFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Heightmap.PNM.EDataType.Float ,
                    };
                    return cPNMFormat.SaveFile( zFilespec , cDatamap );
                }

                case "pfm16":
                {
                    // pfm16 is configured exactly like pam16 and pgm16; within this method the
                    // three differ only in the switch label, so the filespec is the only other
                    // input that can set their outputs apart.
                    QUAMERA.HMES.FileFormats.Heightmap.PNM cPNMFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Heightmap.PNM.EDataType.UnsignedShort ,
                    };
                    return cPNMFormat.SaveFile( zFilespec , cDatamap );
                }

                case "pfm32":
                {
                    QUAMERA.HMES.FileFormats.Heightmap.PNM cPNMFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Heightmap.PNM.EDataType.Float ,
                    };
                    return cPNMFormat.SaveFile( zFilespec , cDatamap );
                }

                case "pgm16":
                {
                    QUAMERA.HMES.FileFormats.Heightmap.PNM cPNMFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Heightmap.PNM.EDataType.UnsignedShort ,
                    };
                    return cPNMFormat.SaveFile( zFilespec , cDatamap );
                }

                case "pgm32":
                {
                    QUAMERA.HMES.FileFormats.Heightmap.PNM cPNMFormat = new()
                    {
                        ExportDataType = QUAMERA.HMES.FileFormats.Heightmap.PNM.EDataType.Float ,
                    };
                    return cPNMFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "png8":
                {
                    // PNG cases use the LIB API with an ExportLIBColorFormat per key and the
                    // grayscale source, matching the grayscale source used by the extension-based
                    // PNG branch.
                    QUAMERA.HMES.FileFormats.Image.PNG cPNGFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.PNG.EExportLIBColorFormat.Gray8 ,
                    };
                    return cPNGFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "png16":
                {
                    QUAMERA.HMES.FileFormats.Image.PNG cPNGFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.PNG.EExportLIBColorFormat.Gray16 ,
                    };
                    return cPNGFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "png24":
                {
                    // From png24 on the layouts are colour (RGB24, RGBA32, RGB48, RGBA64), still
                    // filled from the grayscale source.
                    QUAMERA.HMES.FileFormats.Image.PNG cPNGFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.PNG.EExportLIBColorFormat.RGB24 ,
                    };
                    return cPNGFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "png32":
                {
                    QUAMERA.HMES.FileFormats.Image.PNG cPNGFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.PNG.EExportLIBColorFormat.RGBA32 ,
                    };
                    return cPNGFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "png48":
                {
                    QUAMERA.HMES.FileFormats.Image.PNG cPNGFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.PNG.EExportLIBColorFormat.RGB48 ,
                    };
                    return cPNGFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "png64":
                {
                    QUAMERA.HMES.FileFormats.Image.PNG cPNGFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.PNG.EExportLIBColorFormat.RGBA64 ,
                    };
                    return cPNGFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "psv":
                {
                    // Same settings as csv except for the PSV format and the pipe delimiter.
                    QUAMERA.HMES.FileFormats.Heightmap.TXT cTXTFormat = new()
                    {
                        Format = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTFormat.PSV ,
                        Delimiter = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTDelimiter.Pipe ,
                        ExportDataType = FileLayout.EDataTypeSubset.USingle ,
                        Encoding = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTEncoding.ASCII ,
                        ExportLineLength = 1024 ,
                        HeaderType = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTHeaderType.Field ,
                        LineDelimiter = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTLineDelimiter.CRLF ,
                    };
                    return cTXTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "r8":
                {
                    // RAW cases request a header and map the key's width and suffix to a data
                    // type: r8 Byte, r16 UShort, r32f USingle, r32i UInteger, r64f UDouble, r64i
                    // ULong.
                    QUAMERA.HMES.FileFormats.Heightmap.RAW cRAWFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.Byte ,
                        ExportDoWriteHeader = true
                    };
                    return cRAWFormat.SaveFile( zFilespec , cDatamap );
                }

                case "r16":
                {
                    QUAMERA.HMES.FileFormats.Heightmap.RAW cRAWFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.UShort ,
                        ExportDoWriteHeader = true
                    };
                    return cRAWFormat.SaveFile( zFilespec , cDatamap );
                }

                case "r32f":
                {
                    QUAMERA.HMES.FileFormats.Heightmap.RAW cRAWFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.USingle ,
                        ExportDoWriteHeader = true
                    };
                    return cRAWFormat.SaveFile( zFilespec , cDatamap );
                }

                case "r32i":
                {
                    // The i suffix selects the integer type of the same width, so r32i and r32f
                    // write different sample types under the same r32 extension.
                    QUAMERA.HMES.FileFormats.Heightmap.RAW cRAWFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.UInteger ,
                        ExportDoWriteHeader = true
                    };
                    return cRAWFormat.SaveFile( zFilespec , cDatamap );
                }

                case "r64f":
                {
                    QUAMERA.HMES.FileFormats.Heightmap.RAW cRAWFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.UDouble ,
                        ExportDoWriteHeader = true
                    };
                    return cRAWFormat.SaveFile( zFilespec , cDatamap );
                }

                case "r64i":
                {
                    QUAMERA.HMES.FileFormats.Heightmap.RAW cRAWFormat = new()
                    {
                        ExportDataType = FileLayout.EDataType.ULong ,
                        ExportDoWriteHeader = true
                    };
                    return cRAWFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "ssv":
                {
                    // Same settings as csv except for the SSV format and the semicolon delimiter.
                    QUAMERA.HMES.FileFormats.Heightmap.TXT cTXTFormat = new()
                    {
                        Format = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTFormat.SSV ,
                        Delimiter = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTDelimiter.Semicolon ,
                        ExportDataType = FileLayout.EDataTypeSubset.USingle ,
                        Encoding = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTEncoding.ASCII ,
                        ExportLineLength = 1024 ,
                        HeaderType = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTHeaderType.Field ,
                        LineDelimiter = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTLineDelimiter.CRLF ,
                    };
                    return cTXTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "ter":
                {
                    // TER is written with default settings, like EXR and TSmap.
                    QUAMERA.HMES.FileFormats.Heightmap.TER cTERFormat = new();
                    return cTERFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tga8":
                {
                    // TGA cases set no image API and vary only ColorFormat, with grayscale as the
                    // source in each.
                    QUAMERA.HMES.FileFormats.Image.TGA cTGAFormat = new()
                    {
                        ColorFormat = QUAMERA.HMES.FileFormats.Image.TGA.ETGAColorFormat.Grayscale8 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                    };
                    return cTGAFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tga16":
                {
                    QUAMERA.HMES.FileFormats.Image.TGA cTGAFormat = new()
                    {
                        ColorFormat = QUAMERA.HMES.FileFormats.Image.TGA.ETGAColorFormat.Grayscale16 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                    };
                    return cTGAFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tga24":
                {
                    QUAMERA.HMES.FileFormats.Image.TGA cTGAFormat = new()
                    {
                        ColorFormat = QUAMERA.HMES.FileFormats.Image.TGA.ETGAColorFormat.BGR24 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                    };
                    return cTGAFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tga32":
                {
                    QUAMERA.HMES.FileFormats.Image.TGA cTGAFormat = new()
                    {
                        ColorFormat = QUAMERA.HMES.FileFormats.Image.TGA.ETGAColorFormat.BGRA32 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                    };
                    return cTGAFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "tif8":
                {
                    // TIF cases all use the LIB API with ETifCompression.None, so files are
                    // written uncompressed, and only ExportLIBColorFormat changes per key.
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.Gray8 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tif16s":
                {
                    // tif16s and tif16u differ only in Gray16S versus Gray16U, signed versus
                    // unsigned 16-bit gray.
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.Gray16S ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tif16u":
                {
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.Gray16U ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tif32f":
                {
                    // Four keys carry 32 in their names: tif32f (Float32), tif32s (Gray32S),
                    // tif32u (Gray32U) and tif32 (RGBA32). The suffix, or its absence, is what
                    // selects float, signed, unsigned or colour.
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.Float32 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tif32s":
                {
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.Gray32S ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tif32u":
                {
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.Gray32U ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }

                // tif24, tif32, tif48 and tif64 select colour layouts but keep the grayscale
                // source, like the colour cases of the other image formats.
                case "tif24":
                {
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.RGB24 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tif32":
                {
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.RGBA32 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tif48":
                {
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.RGB48 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }

                case "tif64":
                {
                    QUAMERA.HMES.FileFormats.Image.TIF cTIFFormat = new()
                    {
                        ImageAPIToUse = BFileFormatImage.EImageAPI.LIB ,
                        ExportLIBColorFormat = QUAMERA.HMES.FileFormats.Image.TIF.EExportLIBColorFormat.RGBA64 ,
                        ExportColorSource = ColorComponents.EColorComponent.Grayscale ,
                        ExportLIBCompression = QUAMERA.HMES.LibTIF.Image.ETifCompression.None ,
                    };
                    return cTIFFormat.SaveFile( zFilespec , cDatamap );
                }
					
                case "tsmap":
                {
                    // Creates and calls TSmap exactly as the extension-based overload does, so
                    // given the same path and datamap both entry points make the same call.
                    QUAMERA.HMES.FileFormats.Hmes.TSmap cTSmap = new();
                    return cTSmap.SaveFile( zFilespec , cDatamap );
                }

                case "tsv":
                {
                    // Same settings as csv except for the TSV format and the tab delimiter.
                    QUAMERA.HMES.FileFormats.Heightmap.TXT cTXTFormat = new()
                    {
                        Format = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTFormat.TSV ,
                        Delimiter = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTDelimiter.Tab ,
                        ExportDataType = FileLayout.EDataTypeSubset.USingle ,
                        Encoding = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTEncoding.ASCII ,
                        ExportLineLength = 1024 ,
                        HeaderType = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTHeaderType.Field ,
                        LineDelimiter = QUAMERA.HMES.FileFormats.Heightmap.TXT.ETXTLineDelimiter.CRLF ,
                    };
                    return cTXTFormat.SaveFile( zFilespec , cDatamap );
                }

                case "asci":
                    return true;

                // An unrecognised or differently cased key returns false without creating a
                // writer.
                default:
                    return false;
            }
        }
    }
}
