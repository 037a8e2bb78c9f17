/*
 * Routes heightmap, mask, mesh and image loads and saves to a reader or writer chosen by the file
 * extension or by a format enum, and holds the format enums with their bounds, counts and matching
 * display-name lists. Loads read the file's properties first, size the target Datamap from the
 * reported width and length, then read the samples. PNG and TIF heightmap reads depend on, and
 * reset, the shared static ReadMethod of LibPNG.Image and LibTIF.Image. Saves that write to disk
 * make a backup through Filex.CreateFileBackup before they look at the extension.
 * AddHeightmapExtension and AddMaskExtension turn an enum into an extension, and
 * GetHeightmapSaveFormat turns an extension back into an enum through a dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.LibTIF;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileFormats.Heightmap;
using QUAMERA.HMES.LibPNG;
using QUAMERA.HMES.FileFormats.Image;
using QUAMERA.HMES.FileFormats.Mesh;

namespace QUAMERA.HMES.FileFormats
{
    /// <summary>
    /// Holds no instance state. The only mutable statics are the three public format-name arrays,
    /// which are built once when the type is first used.
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// These bounds are the first and last ELoadSaveObjectType members. ObjectTypeEnumValidate
        /// clamps against the literal members rather than these constants, so both places must
        /// change together if the enum grows.
        /// </summary>
        public const ELoadSaveObjectType    OBJECTTYPE_MINIMUM = ELoadSaveObjectType.Imagemap;
        public const ELoadSaveObjectType    OBJECTTYPE_MAXIMUM = ELoadSaveObjectType.Datamap;

        /// <summary>
        /// TSmap is both the default and the maximum, and AddHeightmapExtension also falls back to
        /// the TSmap extension for values it does not recognise.
        /// </summary>
        public const EHeightmapFormat       HEIGHTMAPFORMAT_DEFAULT = EHeightmapFormat.TSmap;
        /// <summary>
        /// The range runs from PNG_G16 (0) to TSmap (6). The count is 6 - 0 + 1 = 7, which equals
        /// both the number of EHeightmapFormat members and the length of HeightmapFormatList.
        /// </summary>
        public const EHeightmapFormat       HEIGHTMAPFORMAT_MINIMUM = EHeightmapFormat.PNG_G16;
        public const EHeightmapFormat       HEIGHTMAPFORMAT_MAXIMUM = EHeightmapFormat.TSmap;
        public const int                    HEIGHTMAPFORMAT_COUNT = 7;

        /// <summary>
        /// PNG is member 2 of EImageFormat. The range runs from BMP (0) to TIF (4), giving the
        /// count 5, which matches ImageFormatList.
        /// </summary>
        public const EImageFormat           IMAGEFORMAT_DEFAULT = EImageFormat.PNG;
        public const EImageFormat           IMAGEFORMAT_MINIMUM = EImageFormat.BMP;
        public const EImageFormat           IMAGEFORMAT_MAXIMUM = EImageFormat.TIF;
        public const int                    IMAGEFORMAT_COUNT = 5;

        /// <summary>
        /// TIF_G8 is member 6 of EMaskFormat. The range runs from PNG_G8 (0) to TSmap (10), giving
        /// the count 11, which matches MaskFormatList.
        /// </summary>
        public const EMaskFormat            MASKFORMAT_DEFAULT = EMaskFormat.TIF_G8;
        public const EMaskFormat            MASKFORMAT_MINIMUM = EMaskFormat.PNG_G8;
        public const EMaskFormat            MASKFORMAT_MAXIMUM = EMaskFormat.TSmap;
        public const int                    MASKFORMAT_COUNT = 11;

        /// <summary>
        /// The match is exact and case-sensitive, so callers must pass a lowercase extension with
        /// its leading dot: ".PNG" or "png" return false. The accepted set is the same eight
        /// extensions BigLibMeshSave handles, so a true result here means the save will not reach
        /// its default branch.
        /// </summary>
        public static bool ValidateBigLibMeshFormatExtension(string zFileExtension)
        {
            switch (zFileExtension)
            {
                default:        return false;
                case ".fbx":    return true;
                case ".obj":    return true;
                case ".png":    return true;
                case ".r16":    return true;
                case ".raw":    return true;
                case ".tif":    return true;
                case ".tiff":   return true;    // Normalized, overload
                case ".tsmap":  return true;
            }
        }
        public static bool BigLibMeshSave(string zFilespec, Datamap cDatamap, int iXOriginOffset, int iYOriginOffset, int iMeshVertexSpacing, float fMeshZScale, bool nScaleByTerrainSpacing)
        {
            // The backup is made before the extension is checked, so it happens even when the
            // method then returns false for a missing or unknown extension.
            Filex.CreateFileBackup(zFilespec);

            string zFileExtension = Extension.GetExtension(zFilespec);
            if (string.IsNullOrEmpty(zFileExtension)) { return false; }
            // Lowercasing here lets "Map.OBJ" reach the ".obj" arm.
            zFileExtension = zFileExtension.ToLower();

            // Only the FBX and OBJ arms use the origin offsets, vertex spacing, Z scale and the
            // spacing-scale flag; the grid formats write cDatamap directly and ignore them. ".tif"
            // writes unsigned 16-bit grayscale while ".tiff" writes 32-bit float, so the spelling
            // of the extension chooses the precision. ".r16" and ".raw" produce the same 16-bit
            // unsigned RAW file with a header.
            return zFileExtension switch
            {
                ".fbx" => (new FBX { ExportDoScaleByTerrainSpacing = nScaleByTerrainSpacing, ExportDoCenterXY = false, ExportDoIncludeObjectName = true, ExportDoIncludeSmoothingGroup = true, ExportDoIncludeTextureCoordinates = true, ExportXOriginOffset = iXOriginOffset, ExportYOriginOffset = iYOriginOffset, ExportVertexSpacing = iMeshVertexSpacing, ExportZScale = fMeshZScale }.SaveFile(zFilespec, cDatamap, null, null)),
                ".obj" => (new OBJ { ExportDoScaleByTerrainSpacing = nScaleByTerrainSpacing, ExportDoCenterXY = false, ExportDoIncludeObjectName = true, ExportDoIncludeSmoothingGroup = true, ExportDoIncludeTextureCoordinates = true, ExportDoReverseVertexOrder = false, ExportXOriginOffset = iXOriginOffset, ExportYOriginOffset = iYOriginOffset, ExportVertexSpacing = iMeshVertexSpacing, ExportZScale = fMeshZScale }.SaveFile(zFilespec, cDatamap, null, null)),
                ".png" => LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G16, ColorComponents.EColorComponent.Grayscale, null),
                ".r16" => (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDataType = FileLayout.EDataType.UShort, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null)),
                ".raw" => (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDataType = FileLayout.EDataType.UShort, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null)),
                ".tif" => LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G16U, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null),
                ".tiff" => LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.F32, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null),
                ".tsmap" => (new QUAMERA.HMES.FileFormats.Hmes.TSmap().SaveFile(zFilespec, cDatamap, null, null)),
                    _ => false,
            };
        }

        /// <summary>
        /// Clamps an out-of-range value to the nearest end and returns in-range values unchanged.
        /// For example, (ELoadSaveObjectType)5 becomes Datamap (2), -1 becomes Imagemap (0), and 1
        /// stays Bitmap.
        /// </summary>
        public static ELoadSaveObjectType ObjectTypeEnumValidate(ELoadSaveObjectType value)
        {
            if (value < ELoadSaveObjectType.Imagemap) { value = ELoadSaveObjectType.Imagemap; }
            if (value > ELoadSaveObjectType.Datamap) { value = ELoadSaveObjectType.Datamap; }
            return value;
        }
        /// <summary>
        /// The values are contiguous from 0 to 2, so any value clamped by ObjectTypeEnumValidate
        /// lands on a defined member.
        /// </summary>
        public enum ELoadSaveObjectType
        {
            Imagemap = 0,
            Bitmap = 1,
            Datamap = 2,
        }
        
        
        public static string AddHeightmapExtension(EHeightmapFormat eHeightmapFormat, string zFilespec)
        {
            // Each format maps to one extension resource, and a cast value outside 0..6 gets the
            // TSmap extension, the same as HEIGHTMAPFORMAT_DEFAULT.
            switch (eHeightmapFormat)
            {
                case EHeightmapFormat.PNG_G16:  return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_PNG);
                case EHeightmapFormat.RAW:      return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_RAW);
                case EHeightmapFormat.R16:      return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_R16);
                case EHeightmapFormat.R32:      return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_R32);
                // TIF_G16 takes the TIF resource and TIF_F32 takes the TIFF resource. The
                // extension-based HeightmapSave and GetHeightmapSaveFormat tell the two formats
                // apart only by that spelling, so the two resources must stay distinct.
                case EHeightmapFormat.TIF_G16:  return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TIF);
                case EHeightmapFormat.TIF_F32:  return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TIFF);
                case EHeightmapFormat.TSmap:    return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TSmap);
                 default:                       return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TSmap);
            }
        }
        /// <summary>
        /// Entries are in EHeightmapFormat order so an enum value can index the list; for example,
        /// index 3 (R32) is the Float32 RAW label. The strings are copied from the resources once
        /// by the static initializer, so a later change of UI culture does not update them.
        /// </summary>
        public static string[] HeightmapFormatList = new string[] { global::QUAMERA.HMES.Properties.Resources.z_PNG_Grayscale16, global::QUAMERA.HMES.Properties.Resources.z_RAW, global::QUAMERA.HMES.Properties.Resources.z_RAW_Grayscale16, global::QUAMERA.HMES.Properties.Resources.z_RAW_Float32, global::QUAMERA.HMES.Properties.Resources.z_TIF_Grayscale16, global::QUAMERA.HMES.Properties.Resources.z_TIF_Float32, global::QUAMERA.HMES.Properties.Resources.z_TSmap_FileFormat };
        /// <summary>
        /// The members are contiguous from 0 to 6, which HEIGHTMAPFORMAT_MINIMUM,
        /// HEIGHTMAPFORMAT_MAXIMUM, HEIGHTMAPFORMAT_COUNT and the list indexing all rely on.
        /// </summary>
        public enum EHeightmapFormat
        {
            PNG_G16 = 0,
            RAW = 1,
            R16 = 2,
            R32 = 3,
            TIF_G16 = 4,
            TIF_F32 = 5,
            TSmap = 6,
        }
        /// <summary>
        /// The match is exact and case-sensitive, like the other Validate methods. Besides the
        /// extensions HeightmapSave writes, it accepts ".r64" and ".r8", which HeightmapLoad sends
        /// to its RAW branch.
        /// </summary>
        public static bool ValidateHeightmapFormatExtension(string zFileExtension)
        {
            switch (zFileExtension)
            {
                default:            return false;
                case ".png":        return true;
                case ".raw":        return true;
                case ".r16":        return true;
                case ".r32":        return true;
                case ".r64":        return true;
                case ".tif":        return true;
                case ".r8":         return true;
                case ".tiff":       return true;   // Normalized, overload
                case ".tsmap":      return true;
            }
        }
        /// <summary>
        /// Every step returns false on failure, so the steps run in order: check the arguments,
        /// find the extension, read the properties, allocate, then read. If Allocate succeeds and
        /// the read then fails, cDatamap keeps its new size without valid data.
        /// </summary>
        public static bool HeightmapLoad(string zFilespec, Datamap cDatamap)
        {
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            if (cDatamap == null) { return false; }

            string zFileExtension = Extension.GetExtension(zFilespec);
            if (string.IsNullOrEmpty(zFileExtension)) { return false; }
            zFileExtension = zFileExtension.ToLower();

            switch (zFileExtension)
            {
                default:            return false;
                case ".png":
                    {
                        // GetProperties leaves Width and Length in static properties of
                        // LibPNG.Image that the next line reads. Another PNG call between the two
                        // would replace them.
                        if (!LibPNG.Image.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(LibPNG.Image.Width, LibPNG.Image.Length)) { return false; }
                        if (!LibPNG.Image.Read(zFilespec, cDatamap, ColorComponents.EColorComponent.Grayscale, null)) { return false; }
                        // Only a PNG read that left ReadMethod at Normalize (raw samples) gets normalized here.
                        // ReadMethod is shared static state on LibPNG.Image, so it is put back to
                        // Normalize afterwards; otherwise the next PNG read anywhere would skip
                        // normalization.
                        if (LibPNG.Image.ReadMethod == LibPNG.Image.EPngReadMethod.Normalize) { cDatamap.Normalize(); }
                        LibPNG.Image.ReadMethod = LibPNG.Image.EPngReadMethod.Normalize;
                        return true;
                    }
                // All five RAW spellings share one reader. RAW.GetProperties supplies the
                // dimensions from the file, and unlike the PNG and TIF branches no normalization
                // step runs here.
                case ".raw":
                case ".r16":
                case ".r32":
                case ".r64":
                case ".r8":
                    {
                        RAW cRAW = new RAW();
                        if (!cRAW.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(cRAW.Width, cRAW.Length)) { return false; }
                        return cRAW.LoadFile(zFilespec, cDatamap, null);
                    }
                // Both TIF spellings read the same way; the G16 and F32 distinction only matters
                // when saving.
                case ".tif":
                case ".tiff":
                    {
                        if (!LibTIF.Image.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(LibTIF.Image.Width, LibTIF.Image.Length)) { return false; }
                        if (!LibTIF.Image.Read(zFilespec, cDatamap, ColorComponents.EColorComponent.Grayscale, null)) { return false; }
                        // The same conditional normalize and reset as the PNG branch, applied to
                        // LibTIF.Image's own static ReadMethod.
                        if (LibTIF.Image.ReadMethod == LibTIF.Image.ETifReadMethod.Normalize) { cDatamap.Normalize(); }
                        LibTIF.Image.ReadMethod = LibTIF.Image.ETifReadMethod.Normalize;
                        return true;
                    }
                case ".tsmap":
                    {
                        // The TSmap is loaded as stored, with no normalization.
                        TSmap cTSmap = new TSmap();
                        if (!cTSmap.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(cTSmap.Width, cTSmap.Length)) { return false; }
                        return cTSmap.LoadFile(zFilespec, cDatamap, null);
                    }
            }
        }
        /// <summary>
        /// Works like the two-argument overload but also handles alpha, and cAlpha must be non-null
        /// even for formats that carry none. PNG and TIF allocate cAlpha only when the file reports
        /// an alpha channel; otherwise it is passed to Read without being allocated or released
        /// here. RAW and TSmap release it, so after those loads cAlpha holds no data.
        /// </summary>
        public static bool HeightmapLoad(string zFilespec, Datamap cDatamap, Datamap cAlpha)
        {
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            if (cDatamap == null) { return false; }
            if (cAlpha == null) { return false; }

            string zFileExtension = Extension.GetExtension(zFilespec);
            if (string.IsNullOrEmpty(zFileExtension)) { return false; }
            zFileExtension = zFileExtension.ToLower();

            switch (zFileExtension)
            {
                default:            return false;
                case ".png":
                    {
                        if (!LibPNG.Image.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(LibPNG.Image.Width, LibPNG.Image.Length)) { return false; }
                        // PNGFormatHasAlpha is set by the GetProperties call above, together with
                        // Width and Length. The alpha map is sized to match the height data.
                        if ((LibPNG.Image.PNGFormatHasAlpha) && !cAlpha.Allocate(LibPNG.Image.Width, LibPNG.Image.Length)) { return false; }
                        if (!LibPNG.Image.Read(zFilespec, cDatamap, cAlpha, ColorComponents.EColorComponent.Grayscale, null)) { return false; }
                        if (LibPNG.Image.ReadMethod == LibPNG.Image.EPngReadMethod.Normalize) { cDatamap.Normalize(); }
                        LibPNG.Image.ReadMethod = LibPNG.Image.EPngReadMethod.Normalize;
                        return true;
                    }
                case ".raw":
                case ".r16":
                case ".r32":
                case ".r64":
                case ".r8":
                    {
                        // The release happens before the file is examined, so the alpha data is
                        // dropped even when the RAW load then fails.
                        cAlpha.Release();
                        RAW cRAW = new RAW();
                        if (!cRAW.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(cRAW.Width, cRAW.Length)) { return false; }
                        return cRAW.LoadFile(zFilespec, cDatamap, null);
                    }
                case ".tif":
                case ".tiff":
                    {
                        if (!LibTIF.Image.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(LibTIF.Image.Width, LibTIF.Image.Length)) { return false; }
                        // TIFFormatHasAlpha comes from the LibTIF.Image.GetProperties call two
                        // lines above, as in the PNG branch.
                        if ((LibTIF.Image.TIFFormatHasAlpha) && !cAlpha.Allocate(LibTIF.Image.Width, LibTIF.Image.Length)) { return false; }
                        if (!LibTIF.Image.Read(zFilespec, cDatamap, cAlpha, ColorComponents.EColorComponent.Grayscale, null)) { return false; }
                        if (LibTIF.Image.ReadMethod == LibTIF.Image.ETifReadMethod.Normalize) { cDatamap.Normalize(); }
                        LibTIF.Image.ReadMethod = LibTIF.Image.ETifReadMethod.Normalize;
                        return true;
                    }
                case ".tsmap":
                    {
                        // As with RAW, TSmap carries no alpha, so cAlpha is emptied before
                        // loading.
                        cAlpha.Release();
                        TSmap cTSmap = new TSmap();
                        if (!cTSmap.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(cTSmap.Width, cTSmap.Length)) { return false; }
                        return cTSmap.LoadFile(zFilespec, cDatamap, null);
                    }
            }
        }
        /// <summary>
        /// Preselects the dialog's format from the extension, shows the dialog modally, and returns
        /// dlgHeightmapSaveFormat after it closes. The DialogResult is not examined, so the result
        /// is whatever the property holds at close, which is the preselection if the user changed
        /// nothing. The using block disposes the form after the value is read.
        /// </summary>
        public static EHeightmapFormat GetHeightmapSaveFormat(string zFilespec)
        {
            using (xformHeightmapSave frmHeightmapSave = new xformHeightmapSave())
            {
                string zExtension = Extension.GetExtension(zFilespec);
                // Example: "hills.TIFF" becomes ".tiff" and preselects TIF_F32, while "hills.tif"
                // preselects TIF_G16.
                switch (zExtension.ToLower())
                {
                    // The default case falls through into ".png", so any extension not listed,
                    // such as ".r8" or ".r64", preselects PNG_G16.
                    default:
                    case ".png":    frmHeightmapSave.dlgHeightmapSaveFormat = EHeightmapFormat.PNG_G16; break;
                    case ".raw":    frmHeightmapSave.dlgHeightmapSaveFormat = EHeightmapFormat.RAW;     break;
                    case ".r16":    frmHeightmapSave.dlgHeightmapSaveFormat = EHeightmapFormat.R16;     break;
                    case ".r32":    frmHeightmapSave.dlgHeightmapSaveFormat = EHeightmapFormat.R32;     break;
                    case ".tif":    frmHeightmapSave.dlgHeightmapSaveFormat = EHeightmapFormat.TIF_G16; break;
                    case ".tiff":   frmHeightmapSave.dlgHeightmapSaveFormat = EHeightmapFormat.TIF_F32; break;
                    case ".tsmap":  frmHeightmapSave.dlgHeightmapSaveFormat = EHeightmapFormat.TSmap;   break;
                }
                frmHeightmapSave.ShowDialog();
                return frmHeightmapSave.dlgHeightmapSaveFormat;
            }
        }
        /// <summary>
        /// Unlike BigLibMeshSave, this requires a non-empty Datamap. The backup is made only after
        /// both checks pass, and extensions outside the seven listed below return false after the
        /// backup.
        /// </summary>
        public static bool HeightmapSave(string zFilespec, Datamap cDatamap)
        {
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }
            Filex.CreateFileBackup(zFilespec);

            string zFileExtension = Extension.GetExtension(zFilespec);
            if (string.IsNullOrEmpty(zFileExtension)) { return false; }
            zFileExtension = zFileExtension.ToLower();

            switch (zFileExtension)
            {
                default:            return false;
                case ".png":        return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G16, ColorComponents.EColorComponent.Grayscale, null);
                // ".raw" and ".r16" write the same 16-bit unsigned RAW file with a header, while
                // ".r32" below switches to 32-bit single values.
                case ".raw":        return (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDataType = FileLayout.EDataType.UShort, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case ".r16":        return (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDataType = FileLayout.EDataType.UShort, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case ".r32":        return (new RAW { Format = RAW.ERAWFormat.Raw32, ExportDataType = FileLayout.EDataType.USingle, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                // The spelling chooses the precision: ".tif" writes unsigned 16-bit grayscale and
                // ".tiff" writes 32-bit float, both uncompressed.
                case ".tif":        return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G16U, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case ".tiff":       return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.F32, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case ".tsmap":      return (new TSmap().SaveFile(zFilespec, cDatamap, null, null));
            }
        }
        /// <summary>
        /// The format enum, not the extension passed in, decides both the output type and the final
        /// extension. The path is stripped of its extension and the resource extension for the
        /// format is appended. For example, "terrain.png" saved as R32 is written to "terrain" plus
        /// the R32 extension resource.
        /// </summary>
        public static bool HeightmapSave(string zFilespec, Datamap cDatamap, EHeightmapFormat eHeightmapFormat)
        {
            if (string.IsNullOrEmpty(zFilespec)) { return false; }
            if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }
            string zFilespecWithoutExtension = QUAMERA.HMES.FileSystem.Filespec.GetFilespecWithoutExtension(zFilespec);
            Filex.CreateFileBackup(zFilespec);

            switch (eHeightmapFormat)
            {
                default:    return false;
                case EHeightmapFormat.PNG_G16:
                    zFilespec = zFilespecWithoutExtension + global::QUAMERA.HMES.Properties.Resources.z_FileExtension_PNG;
                    return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G16, ColorComponents.EColorComponent.Grayscale, null);
                // The three RAW arms here set only Format and the header flag, leaving
                // ExportDataType at RAW's initial value, unlike the extension-based overload,
                // which sets it.
                case EHeightmapFormat.RAW:
                    zFilespec = zFilespecWithoutExtension + global::QUAMERA.HMES.Properties.Resources.z_FileExtension_RAW;
                    return (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case EHeightmapFormat.R16:
                    zFilespec = zFilespecWithoutExtension + global::QUAMERA.HMES.Properties.Resources.z_FileExtension_R16;
                    return (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case EHeightmapFormat.R32:
                    zFilespec = zFilespecWithoutExtension + global::QUAMERA.HMES.Properties.Resources.z_FileExtension_R32;
                    return (new RAW { Format = RAW.ERAWFormat.Raw32, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case EHeightmapFormat.TIF_G16:
                    zFilespec = zFilespecWithoutExtension + global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TIF;
                    return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G16U, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case EHeightmapFormat.TIF_F32:
                    // TIF_F32 takes the TIFF extension resource here, as AddHeightmapExtension
                    // and GetHeightmapSaveFormat do, so a round trip through the extension keeps
                    // the format.
                    zFilespec = zFilespecWithoutExtension + global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TIFF;
                    return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.F32, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case EHeightmapFormat.TSmap:
                    zFilespec = zFilespecWithoutExtension + global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TSmap;
                    return new TSmap().SaveFile(zFilespec, cDatamap, null, null);
            }
        }
        
        
        /// <summary>
        /// Makes no backup, unlike the heightmap and mask saves. The listed extensions go through
        /// Bitmapx.SaveBitmap with the filespec, while TGA has its own writer.
        /// </summary>
        public static bool ImagePlusSaveGDI(string zFilespec, Bitmap cBitmap, bool nDo24Bit)
        {
            string zFileExtension = Extension.GetExtension(zFilespec);
            if (string.IsNullOrEmpty(zFileExtension)) { return false; }
            zFileExtension = zFileExtension.ToLower();

            switch (zFileExtension)
            {
                default:        return false;
                case ".bmp":
                case ".jpe":
                case ".jpg":
                case ".png":
                case ".tif":
                case ".jpeg":
                case ".tiff":
                    {
                        // With nDo24Bit the caller's bitmap is left untouched: a 24-bit copy is
                        // made, saved, and then disposed by the using block. A null copy returns
                        // false.
                        if (nDo24Bit)
                        {
                            using (Bitmap cBitmapCopy = Bitmapx.CopyBitmapToFormat24(cBitmap))
                            {
                                if (cBitmapCopy == null) { return false; }
                                return Bitmapx.SaveBitmap(cBitmapCopy, zFilespec);
                            }
                        }
                        else
                        {
                            return Bitmapx.SaveBitmap(cBitmap, zFilespec);
                        }
                    }
                case ".tga":
                    {
                        TGA cTGA = new TGA();
                        // Version 2 must be set before SaveFile, because SaveFile writes using
                        // this version.
                        cTGA.Version = TGA.ETGAVersion.TGAVersion2;

                        // This uses the same 24-bit copy-and-dispose path as the GDI branch above.
                        if (nDo24Bit)
                        {
                            using (Bitmap cBitmapCopy = Bitmapx.CopyBitmapToFormat24(cBitmap))
                            {
                                if (cBitmapCopy == null) { return false; }
                                return cTGA.SaveFile(zFilespec, cBitmapCopy, null);
                            }
                        }
                        else
                        {
                            return cTGA.SaveFile(zFilespec, cBitmap, null);
                        }
                    }
            }
        } 
        
        
        /// <summary>
        /// The four PNG variants share the PNG extension and the four TIF variants share TIF (never
        /// TIFF). RAW_G8 maps to R8 and RAW_G16 to R16, while TSmap and any value outside 0..10 map
        /// to TSmap. This is not MASKFORMAT_DEFAULT, which is TIF_G8.
        /// </summary>
        public static string AddMaskExtension(EMaskFormat eMaskFormat, string zFilespec)
        {
            switch (eMaskFormat)
            {
                case EMaskFormat.PNG_G8:        return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_PNG);
                case EMaskFormat.PNG_G16:       return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_PNG);
                case EMaskFormat.PNG_RGBA32:    return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_PNG);
                case EMaskFormat.PNG_RGBA64:    return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_PNG);
                case EMaskFormat.RAW_G8:        return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_R8);
                case EMaskFormat.RAW_G16:       return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_R16);
                case EMaskFormat.TIF_G8:        return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TIF);
                case EMaskFormat.TIF_G16:       return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TIF);
                case EMaskFormat.TIF_RGBA32:    return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TIF);
                case EMaskFormat.TIF_RGBA64:    return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TIF);
                case EMaskFormat.TSmap:         return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TSmap);
                default:                        return FileName.AddExtension(zFilespec, global::QUAMERA.HMES.Properties.Resources.z_FileExtension_TSmap);
            }
        }
        /// <summary>
        /// Entries are in EMaskFormat order so an enum value indexes its label; for example, index
        /// 5 (RAW_G16) is the 16-bit RAW grayscale label.
        /// </summary>
        public static string[] MaskFormatList = new string[] { global::QUAMERA.HMES.Properties.Resources.z_PNG_Grayscale8, global::QUAMERA.HMES.Properties.Resources.z_PNG_Grayscale16, global::QUAMERA.HMES.Properties.Resources.z_PNG_GrayscaleRGBA32, global::QUAMERA.HMES.Properties.Resources.z_PNG_GrayscaleRGBA64, global::QUAMERA.HMES.Properties.Resources.z_RAW_Grayscale8, global::QUAMERA.HMES.Properties.Resources.z_RAW_Grayscale16, global::QUAMERA.HMES.Properties.Resources.z_TIF_Grayscale8, global::QUAMERA.HMES.Properties.Resources.z_TIF_Grayscale16, global::QUAMERA.HMES.Properties.Resources.z_TIF_GrayscaleRGBA32, global::QUAMERA.HMES.Properties.Resources.z_TIF_GrayscaleRGBA64, global::QUAMERA.HMES.Properties.Resources.z_TSmap_FileFormat };
        /// <summary>
        /// The members are contiguous from 0 to 10, which the mask minimum, maximum, count and
        /// MaskFormatList rely on.
        /// </summary>
        public enum EMaskFormat
        {
            PNG_G8 = 0,
            PNG_G16 = 1,
            PNG_RGBA32 = 2,
            PNG_RGBA64 = 3,
            RAW_G8 = 4,
            RAW_G16 = 5,
            TIF_G8 = 6,
            TIF_G16 = 7,
            TIF_RGBA32 = 8,
            TIF_RGBA64 = 9,
            TSmap = 10,
        }
        /// <summary>
        /// The match is exact and case-sensitive, so the caller must pass a lowercase extension
        /// with its dot.
        /// </summary>
        public static bool ValidateMaskFormatExtension(string zFileExtension)
        {
            switch (zFileExtension)
            {
                default:            return false;
                case ".exr":        return true;
                case ".png":        return true;
                case ".r16":        return true;
                case ".tif":        return true;
                case ".r8":         return true;
                case ".tiff":       return true;   // Normalized, overload
                case ".tsmap":      return true;
            }
        }
        /// <summary>
        /// Unlike HeightmapLoad, PNG and TIF masks are always normalized after reading, whatever
        /// ReadMethod holds, and ReadMethod is not reset afterwards. Only ".r8" and ".r16" take the
        /// RAW branch, so ".raw" returns false here. Allocate runs before the read as in the
        /// heightmap loads.
        /// </summary>
        public static bool MaskLoad(string zFilespec, Datamap cDatamap)
        {
            string zFileExtension = Extension.GetExtension(zFilespec);
            if (string.IsNullOrEmpty(zFileExtension)) { return false; }
            zFileExtension = zFileExtension.ToLower();

            switch (zFileExtension)
            {
                default:            return false;
                case ".png":
                    {
                        if (!LibPNG.Image.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(LibPNG.Image.Width, LibPNG.Image.Length)) { return false; }
                        if (!LibPNG.Image.Read(zFilespec, cDatamap, ColorComponents.EColorComponent.Grayscale, null)) { return false; }
                        cDatamap.Normalize();
                        return true;
                    }
                case ".r8":
                case ".r16":
                    {
                        RAW cRAW = new RAW();
                        if (!cRAW.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(cRAW.Width, cRAW.Length)) { return false; }
                        return cRAW.LoadFile(zFilespec, cDatamap, null);
                    }
                case ".tif":
                case ".tiff":
                    {
                        if (!LibTIF.Image.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(LibTIF.Image.Width, LibTIF.Image.Length)) { return false; }
                        if (!LibTIF.Image.Read(zFilespec, cDatamap, ColorComponents.EColorComponent.Grayscale, null)) { return false; }
                        cDatamap.Normalize();
                        return true;
                    }
                case ".tsmap":
                    {
                        TSmap cTSmap = new TSmap();
                        if (!cTSmap.GetProperties(zFilespec)) { return false; }
                        if (!cDatamap.Allocate(cTSmap.Width, cTSmap.Length)) { return false; }
                        // The TSmap is loaded as stored, with no normalization, like the heightmap
                        // TSmap branch.
                        return cTSmap.LoadFile(zFilespec, cDatamap, null);
                    }
            }
        }
        /// <summary>
        /// Writes 8-bit grayscale for PNG and for both TIF spellings, so ".tif" and ".tiff" give
        /// the same output here, unlike the heightmap saves. The RAW sample size follows the
        /// extension: Raw8 for ".r8" and Raw16 for ".r16".
        /// </summary>
        public static bool MaskSave(string zFilespec, Datamap cDatamap)
        {
            Filex.CreateFileBackup(zFilespec);

            string zFileExtension = Extension.GetExtension(zFilespec);
            if (string.IsNullOrEmpty(zFileExtension)) { return false; }
            zFileExtension = zFileExtension.ToLower();

            switch (zFileExtension)
            {
                default:            return false;
                case ".png":        return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G8, ColorComponents.EColorComponent.Grayscale, null);
                case ".r8":         return (new RAW { Format = RAW.ERAWFormat.Raw8, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case ".r16":        return (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case ".tif":        return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G8, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case ".tiff":       return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G8, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case ".tsmap":      return (new TSmap().SaveFile(zFilespec, cDatamap, null, null));
            }
        }
        /// <summary>
        /// nSave16bit only switches PNG and TIF between 8-bit (G8) and 16-bit unsigned (G16U for
        /// TIF, G16 for PNG). The RAW size still follows the extension, with bytes for ".r8" and
        /// unsigned shorts for ".r16", whatever the flag says.
        /// </summary>
        public static bool MaskSave(string zFilespec, bool nSave16bit, Datamap cDatamap)
        {
            Filex.CreateFileBackup(zFilespec);

            string zFileExtension = Extension.GetExtension(zFilespec);
            if (string.IsNullOrEmpty(zFileExtension)) { return false; }
            zFileExtension = zFileExtension.ToLower();

            switch (zFileExtension)
            {
                default:            return false;
                case ".png":        if (!nSave16bit) return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G8, ColorComponents.EColorComponent.Grayscale, null); else return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G16, ColorComponents.EColorComponent.Grayscale, null);
                case ".r8":         return (new RAW { Format = RAW.ERAWFormat.Raw8, ExportDataType = FileLayout.EDataType.Byte, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case ".r16":        return (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDataType = FileLayout.EDataType.UShort, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case ".tif":        if (!nSave16bit) return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G8, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null); else return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G16U, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case ".tiff":       if (!nSave16bit) return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G8, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null); else return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G16U, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case ".tsmap":      return (new TSmap().SaveFile(zFilespec, cDatamap, null, null));
            }
        }
        /// <summary>
        /// The backup is taken first, then the extension from AddMaskExtension is applied, and the
        /// enum picks the writer. For example, TIF_G16 writes an uncompressed unsigned 16-bit TIF
        /// under the TIF extension.
        /// </summary>
        public static bool MaskSave(string zFilespec, EMaskFormat eMaskFormat, Datamap cDatamap)
        {
            Filex.CreateFileBackup(zFilespec);
            zFilespec = AddMaskExtension(eMaskFormat, zFilespec);

            switch (eMaskFormat)
            {
                default:                return false;
                case EMaskFormat.PNG_G8:        return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G8, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.PNG_G16:       return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G16, ColorComponents.EColorComponent.Grayscale, null);
                // Every arm of this overload writes the Grayscale component, including the RGBA
                // variants. The next overload lets the caller choose the component for those four.
                case EMaskFormat.PNG_RGBA32:    return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.RGBA32, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.PNG_RGBA64:    return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.RGBA64, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.RAW_G8:        return (new RAW { Format = RAW.ERAWFormat.Raw8, ExportDataType = FileLayout.EDataType.Byte, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case EMaskFormat.RAW_G16:       return (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDataType = FileLayout.EDataType.UShort, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case EMaskFormat.TIF_G8:        return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G8, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.TIF_G16:       return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G16U, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.TIF_RGBA32:    return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.RGBA32, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.TIF_RGBA64:    return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.RGBA64, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.TSmap:         return (new TSmap().SaveFile(zFilespec, cDatamap, null, null));
            }
        }
        /// <summary>
        /// ColorComponentAlpha is used only by the four RGBA arms (PNG and TIF at 32 and 64 bits);
        /// the grayscale, RAW and TSmap arms ignore it and behave as in the overload above.
        /// </summary>
        public static bool MaskSave(string zFilespec, EMaskFormat eMaskFormat, ColorComponents.EColorComponent ColorComponentAlpha, Datamap cDatamap)
        {
            Filex.CreateFileBackup(zFilespec);
            zFilespec = AddMaskExtension(eMaskFormat, zFilespec);

            switch (eMaskFormat)
            {
                default:                return false;
                case EMaskFormat.PNG_G8:        return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G8, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.PNG_G16:       return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.G16, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.PNG_RGBA32:    return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.RGBA32, ColorComponentAlpha, null);
                case EMaskFormat.PNG_RGBA64:    return LibPNG.Image.Write(zFilespec, cDatamap, LibPNG.Image.EPngFormat.RGBA64, ColorComponentAlpha, null);
                case EMaskFormat.RAW_G8:        return (new RAW { Format = RAW.ERAWFormat.Raw8, ExportDataType = FileLayout.EDataType.Byte, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case EMaskFormat.RAW_G16:       return (new RAW { Format = RAW.ERAWFormat.Raw16, ExportDataType = FileLayout.EDataType.UShort, ExportDoWriteHeader = true }.SaveFile(zFilespec, cDatamap, null, null));
                case EMaskFormat.TIF_G8:        return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G8, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.TIF_G16:       return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.G16U, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Grayscale, null);
                case EMaskFormat.TIF_RGBA32:    return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.RGBA32, LibTIF.Image.ETifCompression.None, ColorComponentAlpha, null);
                case EMaskFormat.TIF_RGBA64:    return LibTIF.Image.Write(zFilespec, cDatamap, LibTIF.Image.ETifFormat.RGBA64, LibTIF.Image.ETifCompression.None, ColorComponentAlpha, null);
                case EMaskFormat.TSmap:         return (new TSmap().SaveFile(zFilespec, cDatamap, null, null));
            }
        }

        /// <summary>
        /// Entries are in EImageFormat order, so index 3 (TGA) is the TGA label, and the length is
        /// IMAGEFORMAT_COUNT.
        /// </summary>
        public static string[] ImageFormatList = new string[] { global::QUAMERA.HMES.Properties.Resources.z_BMP_RGB_RGBA, global::QUAMERA.HMES.Properties.Resources.z_JPG_RGB, global::QUAMERA.HMES.Properties.Resources.z_PNG_RGB_RGBA, global::QUAMERA.HMES.Properties.Resources.z_TGA_RGB_RGBA, global::QUAMERA.HMES.Properties.Resources.z_TIF_RGB_RGBA };
        /// <summary>
        /// The members are contiguous from 0 to 4, matching IMAGEFORMAT_MINIMUM,
        /// IMAGEFORMAT_MAXIMUM and the list indexing.
        /// </summary>
        public enum EImageFormat
        {
            BMP = 0,
            JPG = 1,
            PNG = 2,
            TGA = 3,
            TIF = 4,
        }
    }
}
