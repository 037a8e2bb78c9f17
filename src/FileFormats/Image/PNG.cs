/*
 * Reads and writes PNG images through one of three back ends: GDI+, a LibPNG wrapper or WIC. Each
 * import or export entry point first picks the API, then runs a fixed chain of modal forms. For
 * import, that chain is a parse form, a dimension check, the import dialog, datamap allocation and
 * a load form. For export, it is the export dialog and then a save form. GetProperties, LoadFile
 * and SaveFile switch on the selected API, and WIC is also the fallback for any unmatched value.
 * Export color formats are kept per API as enums whose order matches the display string lists, so
 * a list index casts straight to the enum.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Drawing.Imaging;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.WICImage;

namespace QUAMERA.HMES.FileFormats.Image
{
    /// <summary>
    /// Keeps per-API import and export color format state next to the inherited width, length,
    /// color sources and selected API. Every public import or export call overwrites the API choice
    /// before doing anything else, so the state read by the later load or save belongs to the most
    /// recent call.
    /// </summary>
    internal class PNG : BFileFormatImage
    {
        // Constants:
        public const int NODATA_VALUE_DEFAULT = 0;
        /// <summary>
        /// The nodata bounds span the whole int range and the default is 0, so these constants add
        /// no limit beyond the type itself.
        /// </summary>
        public const int NODATA_VALUE_MINIMUM = int.MinValue;
        public const int NODATA_VALUE_MAXIMUM = int.MaxValue;

        // Supported color formats enumerations.
        public enum EExportGDIColorFormat
        {
            /// <summary>
            /// Positions match ExportGDIColorFormatList: 0 is Indexed8, 1 is RGB24 and 2 is RGBA32.
            /// Adding a format means inserting it at the same place in both.
            /// </summary>
            Indexed8,
            RGB24,
            RGBA32
        }
        public enum EExportLIBColorFormat
        {
            /// <summary>
            /// Positions match ExportLIBColorFormatList, so IsExportColorFormatColor(int) can cast
            /// a combobox index directly. For example, index 1 is Gray16 and index 3 is RGBA32.
            /// </summary>
            Gray8,
            Gray16,
            RGB24,
            RGBA32,
            RGB48,
            RGBA64
        }
        public enum EExportWICColorFormat
        {
            /// <summary>
            /// Positions match ExportWICColorFormatList. Indexed8 is first here, so index 0 means a
            /// palette image, and IsExportColorFormatColor counts it as color.
            /// </summary>
            Indexed8,
            Gray8,
            Gray16,
            BGR24,
            BGRA32,
            RGB48,
            RGBA64
        }

        // Fields.
        private System.Drawing.Imaging.PixelFormat m_eImportGDIColorFormat;
        /// <summary>
        /// The constructor sets the export formats from the static defaults. The import formats
        /// keep their type defaults until GetProperties fills the one belonging to the active API.
        /// </summary>
        private EExportGDIColorFormat m_eExportGDIColorFormat;
        private QUAMERA.HMES.LibPNG.Image.EPngFormat m_eImportLIBColorFormat;
        private EExportLIBColorFormat m_eExportLIBColorFormat;
        // Held boxed: a WPF struct field would make the class need PresentationCore to load, which
        // Mono does not have, and every format switch that names this class would then fail.
        private object m_eImportWICColorFormat;
        private EExportWICColorFormat m_eExportWICColorFormat;
        /// <summary>
        /// This default is public, static and writable. The constructor copies it, so changing it
        /// affects only instances created afterwards.
        /// </summary>
        public static EExportGDIColorFormat EXPORTGDICOLORFORMAT_DEFAULT = EExportGDIColorFormat.RGB24;
        /// <summary>
        /// Display strings in the same order as EExportGDIColorFormat, so a combobox built from
        /// this list yields indexes that are valid enum values.
        /// </summary>
        public static string[] ExportGDIColorFormatList =
        {
            Resources.z_Color_Indexed8bit,
            Resources.z_Color_ColorRGB24bit,
            Resources.z_Color_ColorRGBA32bit
        };
        /// <summary>
        /// Gray16 is also what SaveFile writes for a LIB export format that matches none of its
        /// cases.
        /// </summary>
        public static EExportLIBColorFormat EXPORTLIBCOLORFORMAT_DEFAULT = EExportLIBColorFormat.Gray16;
        /// <summary>
        /// Six strings, one per EExportLIBColorFormat value, in enum order.
        /// </summary>
        public static string[] ExportLIBColorFormatList =
        {
            Resources.z_Color_Grayscale8bit,
            Resources.z_Color_Grayscale16bit,
            Resources.z_Color_ColorRGB24bit,
            Resources.z_Color_ColorRGBA32bit,
            Resources.z_Color_ColorRGB48bit,
            Resources.z_Color_ColorRGBA64bit
        };
        /// <summary>
        /// Gray16 is also what SaveFileWIC writes for a WIC export format that matches none of its
        /// cases.
        /// </summary>
        public static EExportWICColorFormat EXPORTWICCOLORFORMAT_DEFAULT = EExportWICColorFormat.Gray16;
        /// <summary>
        /// Seven strings, one per EExportWICColorFormat value, in enum order, starting with
        /// Indexed8.
        /// </summary>
        public static string[] ExportWICColorFormatList =
        {
            Resources.z_Color_Indexed8bit,
            Resources.z_Color_Grayscale8bit,
            Resources.z_Color_Grayscale16bit,
            Resources.z_Color_ColorBGR24bit,
            Resources.z_Color_ColorBGRA32bit,
            Resources.z_Color_ColorRGB48bit,
            Resources.z_Color_ColorRGBA64bit
        };

        // Constructors.
        public PNG()
        {
            // Configure message box strings for load and save dialog.
            m_zParseFileMessage = Resources.zFileFormatsImagePNG_Message_Parse;
            // These messages are stored for the progress and message forms used by the parse, load
            // and save steps.
            m_zLoadFileMessage = Resources.zFileFormatsImagePNG_Message_Load;
            m_zSaveFileMessage = Resources.zFileFormatsImagePNG_Message_Save;

            // Initialize export combobox color format indices.
            m_eExportGDIColorFormat = EXPORTGDICOLORFORMAT_DEFAULT;
            // Only the export formats get values here. m_eImportWICColorFormat stays null until
            // GetPropertiesWIC runs, which is why its property getter checks for null.
            m_eExportLIBColorFormat = EXPORTLIBCOLORFORMAT_DEFAULT;
            m_eExportWICColorFormat = EXPORTWICCOLORFORMAT_DEFAULT;
        }

        // Properties.
        public System.Drawing.Imaging.PixelFormat ImportGDIColorFormat
        {
            get { return m_eImportGDIColorFormat; }
            set { m_eImportGDIColorFormat = value; }
        }
        public EExportGDIColorFormat ExportGDIColorFormat
        {
            get { return m_eExportGDIColorFormat; }
            set { m_eExportGDIColorFormat = value; }
        }
        public QUAMERA.HMES.LibPNG.Image.EPngFormat ImportLIBColorFormat
        {
            get { return m_eImportLIBColorFormat; }
            set { m_eImportLIBColorFormat = value; }
        }
        public EExportLIBColorFormat ExportLIBColorFormat
        {
            get { return m_eExportLIBColorFormat; }
            set { m_eExportLIBColorFormat = value; }
        }
        public System.Windows.Media.PixelFormat ImportWICColorFormat
        {
            // Unboxes the stored pixel format. Before any WIC properties have been read the field
            // is null, and the default PixelFormat is returned instead of failing on the cast.
            get { return m_eImportWICColorFormat == null ? default(System.Windows.Media.PixelFormat) : (System.Windows.Media.PixelFormat)m_eImportWICColorFormat; }
            // The setter boxes the struct into the object field, so only code that touches this
            // property needs the WPF type.
            set { m_eImportWICColorFormat = value; }
        }
        public EExportWICColorFormat ExportWICColorFormat
        {
            get { return m_eExportWICColorFormat; }
            set { m_eExportWICColorFormat = value; }
        }

        // Methods - Public
        public override bool GetProperties(string zFilespec)
        {
            // Return if import file does not exist or has zero length.
            if (Filex.GetFileLength(zFilespec) == 0)
            {
                // A zero length stops here without calling ErrorManager, unlike the GDI and WIC
                // format checks below.
                return false;
            }
            // Use selected image API to get PNG file properties.
            switch (m_eImageAPI)
            {
                case EImageAPI.GDI:
                    // Fills the shared GDIImage.Common.ImageProperties, so the format check and
                    // the copies below must come straight after this call.
                    GDIImage.Common.GetImageProperties(zFilespec);
                    // Validate image format is PNG.
                    if (GDIImage.Common.ImageProperties.ImageFormat != ImageFormat.Png)
                    {
                        // A file that GDI reads as any format other than PNG is refused with the
                        // invalid file type error, and no dimensions are stored.
                        ErrorManager.SetError(Resources.z_File_Error_InvalidFileType);
                        return false;
                    }
                    // GDI's Height goes into m_iLength; the vertical extent is called length
                    // throughout this class.
                    m_iWidth = GDIImage.Common.ImageProperties.Width;
                    m_iLength = GDIImage.Common.ImageProperties.Height;
                    m_eImportGDIColorFormat = GDIImage.Common.ImageProperties.PixelFormat;
                    break;
                case EImageAPI.LIB:
                    // Validate the opened PNG is properly formatted and not corrupted.
                    if (!LibPNG.Image.GetProperties(zFilespec))
                    {
                        return false;
                    }
                    // LibPNG.Image is used through its type, as shared state, so these values
                    // belong to the file just passed to GetProperties.
                    m_iWidth = LibPNG.Image.Width;
                    m_iLength = LibPNG.Image.Length;
                    m_eImportLIBColorFormat = LibPNG.Image.PNGFormat;
                    break;
                case EImageAPI.WIC:
                default:
                    // WIC also handles any API value not matched above.
                    if (!GetPropertiesWIC(zFilespec))
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }
        /// <summary>
        /// The WIC (WPF) calls sit in methods of their own, so the methods that choose the API
        /// still run where WPF is missing (Mono) when another API is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetPropertiesWIC(string zFilespec)
        {
            // Fills the shared WICImage.Common.ImageProperties, which is read right after.
            WICImage.Common.GetImageProperties(zFilespec);
            // Validate image format is supported by app.
            WICImage.Common.EWICImageImportFormat eWICImageFormat = WICImage.Common.ImageProperties.ImageFormat;
            // Accepts thirteen PNG layouts: black and white; grayscale at 2, 4, 8 and 16 bits;
            // BGR24; BGRA32; RGB48; RGBA64; and indexed at 1, 2, 4 and 8 bits. Any other result
            // sets the invalid file type error and leaves width and length untouched.
            if (eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngBlackWhite &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngGrayscale2 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngGrayscale4 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngGrayscale8 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngGrayscale16 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngBgr24 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngBgra32 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngRgb48 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngRgba64 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngIndexed1 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngIndexed2 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngIndexed4 &&
                eWICImageFormat != WICImage.Common.EWICImageImportFormat.PngIndexed8)
            {
                ErrorManager.SetError(Resources.z_File_Error_InvalidFileType);
                return false;
            }
            m_iWidth = WICImage.Common.ImageProperties.Width;
            m_iLength = WICImage.Common.ImageProperties.Height;
            // The WPF pixel format is stored boxed in the object field described at its
            // declaration.
            m_eImportWICColorFormat = WICImage.Common.ImageProperties.PixelFormat;
            return true;
        }
        public bool IsExportColorFormatColor()
        {
            // Validate selected color format is color.
            switch (m_eImageAPI)
            {
                // Indexed8 is included here, so under GDI the stored export format never changes
                // the answer.
                case EImageAPI.GDI:
                    // All GDI export color formats are color.
                    return true;
                case EImageAPI.LIB:
                    // Only Gray8 and Gray16 answer false; RGB24, RGBA32, RGB48 and RGBA64 answer
                    // true.
                    switch (m_eExportLIBColorFormat)
                    {
                        case EExportLIBColorFormat.Gray8:
                        case EExportLIBColorFormat.Gray16:
                            return false;
                        default:
                            return true;
                    }
                case EImageAPI.WIC:
                default:
                    // WIC also covers any unmatched API value. Indexed8 and all the BGR and RGB
                    // formats answer true; only Gray8 and Gray16 answer false.
                    switch (m_eExportWICColorFormat)
                    {
                        case EExportWICColorFormat.Gray8:
                        case EExportWICColorFormat.Gray16:
                            return false;
                        default:
                            return true;
                    }
            }
        }
        /// <summary>
        /// Same test as the overload above, but for a list index instead of the stored format. The
        /// index is cast to the enum of the active API. For example, index 1 is Gray16 under LIB
        /// and Gray8 under WIC, and both answer false; index 3 is RGBA32 or BGR24, and both answer
        /// true.
        /// </summary>
        public bool IsExportColorFormatColor(int iColorFormatIndex)
        {
            // Validate selected color format is color.
            switch (m_eImageAPI)
            {
                // Under GDI the index is ignored entirely, and every value answers true.
                case EImageAPI.GDI:
                    // All GDI export color formats are color.
                    return true;
                case EImageAPI.LIB:
                    // Casting an int to an enum never throws. An index outside the list, such as
                    // 9, matches no case and answers true.
                    EExportLIBColorFormat eExportLIBColorFormat = (EExportLIBColorFormat)iColorFormatIndex;
                    switch (eExportLIBColorFormat)
                    {
                        case EExportLIBColorFormat.Gray8:
                        case EExportLIBColorFormat.Gray16:
                            return false;
                        default:
                            return true;
                    }
                case EImageAPI.WIC:
                default:
                    EExportWICColorFormat eExportWICColorFormat = (EExportWICColorFormat)iColorFormatIndex;
                    switch (eExportWICColorFormat)
                    {
                        case EExportWICColorFormat.Gray8:
                        case EExportWICColorFormat.Gray16:
                            return false;
                        default:
                            return true;
                    }
            }
        }
        /// <summary>
        /// The form is given this object and is disposed before returning. Only a Cancel result
        /// gives false, so any other way of closing the form lets the import continue.
        /// </summary>
        public bool ShowImportDialog(string zFilespec)
        {
            using (xformImportPNG frmImportPNG = new xformImportPNG(this, zFilespec))
            {
                // Abort import if cancel button is pressed.
                if (frmImportPNG.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// The export form receives this object and the datamap, and is disposed before returning.
        /// Only a Cancel result gives false.
        /// </summary>
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            using (xformExportPNG frmExportPNG = new xformExportPNG(this, zFilespec, cDatamap))
            {
                // Abort export if cancel button is pressed.
                if (frmExportPNG.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Selects GDI, shows the export dialog, then runs the save progress form with this object,
        /// the datamap and the colorset. Only an OK result from that form gives true.
        /// </summary>
        public bool ExportGDI(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            // Set image API for export.
            ImageAPIToUse = EImageAPI.GDI;

            // Show export dialog and abort export if cancel is pressed.
            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                // A cancelled dialog ends the export before the progress form opens, so no backup
                // is made and no file is written.
                return false;
            }

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgColorset = cColorset;
                frmFileProgress.dlgDatamap = cDatamap;
                // GDI and WIC exports use the marquee style; LIB is the only export path that
                // turns it off.
                frmFileProgress.dlgUseMarqueeLoadSave = true;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same sequence as ExportGDI with LIB selected, so SaveFile dispatches on the stored LIB
        /// export format.
        /// </summary>
        public bool ExportLIB(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            // Set image API for export.
            ImageAPIToUse = EImageAPI.LIB;

            // Show export dialog and abort export if cancel is pressed.
            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgColorset = cColorset;
                frmFileProgress.dlgDatamap = cDatamap;
                // LIB alone runs its save form without the marquee style.
                frmFileProgress.dlgUseMarqueeLoadSave = false;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same sequence as ExportGDI with WIC selected. SaveFile then passes the stored WIC export
        /// format to SaveFileWIC.
        /// </summary>
        public bool ExportWIC(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            // Set image API for export.
            ImageAPIToUse = EImageAPI.WIC;

            // Show export dialog and abort export if cancel is pressed.
            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgColorset = cColorset;
                frmFileProgress.dlgDatamap = cDatamap;
                frmFileProgress.dlgUseMarqueeLoadSave = true;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// WIC export that forces BGR24 output built from the RGB16 color source. Both values are
        /// set before the dialog opens.
        /// </summary>
        public bool ExportWICRGB16(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            // Set image API for export.
            ImageAPIToUse = EImageAPI.WIC;

            // Use BGR24 format with RGB16 color source.
            m_eExportWICColorFormat = EExportWICColorFormat.BGR24;
            m_eExportColorSource = ColorComponents.EColorComponent.RGB16;

            // Show export dialog and abort export if cancel is pressed.
            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }

            // Assigned again after the dialog returns. The dialog holds this object, so whatever
            // it left in these fields, the save still writes BGR24 from RGB16.
            m_eExportWICColorFormat = EExportWICColorFormat.BGR24;
            m_eExportColorSource = ColorComponents.EColorComponent.RGB16;

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgColorset = cColorset;
                frmFileProgress.dlgDatamap = cDatamap;
                frmFileProgress.dlgUseMarqueeLoadSave = true;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same as ExportWICRGB16, but the BGR24 output is built from the RGB24 color source.
        /// </summary>
        public bool ExportWICRGB24(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            // Set image API for export.
            ImageAPIToUse = EImageAPI.WIC;

            // Use BGR24 format with RGB24 color source.
            m_eExportWICColorFormat = EExportWICColorFormat.BGR24;
            m_eExportColorSource = ColorComponents.EColorComponent.RGB24;

            // Show export dialog and abort export if cancel is pressed.
            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }

            // Reasserted after the dialog for the same reason as in ExportWICRGB16, so the save
            // always uses BGR24 with RGB24.
            m_eExportWICColorFormat = EExportWICColorFormat.BGR24;
            m_eExportColorSource = ColorComponents.EColorComponent.RGB24;

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgColorset = cColorset;
                frmFileProgress.dlgDatamap = cDatamap;
                frmFileProgress.dlgUseMarqueeLoadSave = true;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Import sequence shared by every import entry point: parse form, dimension check, import
        /// dialog, datamap allocation, then the load form. A failing step returns false and skips
        /// the rest, so a refused or cancelled file never gets a datamap allocated.
        /// </summary>
        public bool ImportGDI(string zFilespec, Datamap cDatamap)
        {
            // Set image API for import.
            ImageAPIToUse = EImageAPI.GDI;

            // Parse PNG image and verify that file is not corrupted,
            // and file dimensions are valid.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                // Only an Abort result stops the import here. OK, Cancel or any other result goes
                // on to the dimension check.
                if (frmFileProgress.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }

            // Validate image dimensions.
            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                // An unacceptable size is refused before the import dialog opens and before any
                // datamap memory is taken.
                return false;
            }

            // Show import dialog and abort import if cancel is pressed.
            if (!ShowImportDialog(zFilespec))
            {
                // A cancelled import dialog returns before allocation, so the datamap passed in is
                // left as it was.
                return false;
            }

            // Allocate datamap.
            if (!cDatamap.Allocate(Width, Length))
            {
                // Allocation failure is the one step that shows its own message box. The load form
                // is never opened.
                DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgDatamap = cDatamap;
                // The load form gets this object and the freshly allocated datamap. Only an OK
                // result counts as success.
                frmFileProgress.dlgUseMarqueeLoadSave = true;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same sequence as ImportGDI with LIB selected; its load form runs without the marquee
        /// style.
        /// </summary>
        public bool ImportLIB(string zFilespec, Datamap cDatamap)
        {
            // Set image API for import.
            ImageAPIToUse = EImageAPI.LIB;

            // Parse PNG image and verify that file is not corrupted,
            // and file dimensions are valid.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                if (frmFileProgress.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }

            // Validate image dimensions.
            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                return false;
            }

            // Show import dialog and abort import if cancel is pressed.
            if (!ShowImportDialog(zFilespec))
            {
                return false;
            }

            // Allocate datamap.
            if (!cDatamap.Allocate(Width, Length))
            {
                DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgDatamap = cDatamap;
                // LIB alone loads without the marquee style, matching the LIB export.
                frmFileProgress.dlgUseMarqueeLoadSave = false;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same sequence as ImportGDI with WIC selected, so the load goes through LoadFileWIC.
        /// </summary>
        public bool ImportWIC(string zFilespec, Datamap cDatamap)
        {
            // Set image API for import.
            ImageAPIToUse = EImageAPI.WIC;

            // Parse PNG image and verify that file is not corrupted,
            // and file dimensions are valid.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                if (frmFileProgress.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }

            // Validate image dimensions.
            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                return false;
            }

            // Show import dialog and abort import if cancel is pressed.
            if (!ShowImportDialog(zFilespec))
            {
                return false;
            }

            // Allocate datamap.
            if (!cDatamap.Allocate(Width, Length))
            {
                DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgDatamap = cDatamap;
                frmFileProgress.dlgUseMarqueeLoadSave = true;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// WIC import that forces the RGB16 color source for the load. The source is set before the
        /// import dialog opens.
        /// </summary>
        public bool ImportWICRGB16(string zFilespec, Datamap cDatamap)
        {
            // Set image API for import.
            ImageAPIToUse = EImageAPI.WIC;

            // Parse PNG image and verify that file is not corrupted,
            // and file dimensions are valid.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                if (frmFileProgress.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }

            // Validate image dimensions.
            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                return false;
            }

            // Use RGB16 color source for import.
            m_eImportColorSource = ColorComponents.EColorComponent.RGB16;

            // Show import dialog and abort import if cancel is pressed.
            if (!ShowImportDialog(zFilespec))
            {
                return false;
            }

            // Allocate datamap.
            if (!cDatamap.Allocate(Width, Length))
            {
                DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            // Set again after the dialog and allocation. The dialog holds this object, so whatever
            // it left here, the load reads through RGB16.
            m_eImportColorSource = ColorComponents.EColorComponent.RGB16;

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgDatamap = cDatamap;
                frmFileProgress.dlgUseMarqueeLoadSave = true;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same as ImportWICRGB16, but the load reads through the RGB24 color source.
        /// </summary>
        public bool ImportWICRGB24(string zFilespec, Datamap cDatamap)
        {
            // Set image API for import.
            ImageAPIToUse = EImageAPI.WIC;

            // Parse PNG image and verify that file is not corrupted,
            // and file dimensions are valid.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                if (frmFileProgress.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }

            // Validate image dimensions.
            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                return false;
            }

            // Use RGB24 color source for import.
            m_eImportColorSource = ColorComponents.EColorComponent.RGB24;

            // Show import dialog and abort import if cancel is pressed.
            if (!ShowImportDialog(zFilespec))
            {
                return false;
            }

            // Allocate datamap.
            if (!cDatamap.Allocate(Width, Length))
            {
                DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            // Reasserted after the dialog for the same reason as in ImportWICRGB16, so the load
            // reads through RGB24.
            m_eImportColorSource = ColorComponents.EColorComponent.RGB24;

            // Show progress bar form.
            using (xformFileProgress frmFileProgress = new xformFileProgress())
            {
                frmFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
                frmFileProgress.dlgBFileFormat = this;
                frmFileProgress.dlgFilespec = zFilespec;
                frmFileProgress.dlgDatamap = cDatamap;
                frmFileProgress.dlgUseMarqueeLoadSave = true;
                if (frmFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Bitmap path that ignores the selected API: loads the file as a 32bpp bitmap through
        /// Bitmapx and hands it back through the ref parameter.
        /// </summary>
        public bool LoadFile(string zFilespec, ref System.Drawing.Bitmap cBitmap, BackgroundWorker cBackgroundWorker)
        {
            // Return if filespec is null or empty.
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            // Load PNG file into bitmap.
            return Bitmapx.LoadBitmapAs32bpp(zFilespec, ref cBitmap);
        }
        /// <summary>
        /// Expects a datamap already allocated to the image size. A null or empty datamap returns
        /// false before any reading.
        /// </summary>
        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            // Return if filespec is null or empty.
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            // Return if datamap is null or empty.
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // Use selected import image API.
            switch (m_eImageAPI)
            {
                case EImageAPI.GDI:
                    // GDI reads the whole file into the datamap through the import color source in
                    // one call.
                    return GDIImage.Datamapx.LoadImage(zFilespec, cDatamap, m_eImportColorSource, cBackgroundWorker);
                case EImageAPI.LIB:
                    // LIB reads through shared static state. A failed read returns before
                    // ReadMethod is reset, so the next read keeps whatever method was set.
                    if (!LibPNG.Image.Read(zFilespec, cDatamap, m_eImportColorSource, cBackgroundWorker))
                    {
                        return false;
                    }
                    if (LibPNG.Image.ReadMethod == LibPNG.Image.EPngReadMethod.Normalize)
                    {
                        // Normalization runs only when the read method is Normalize; any other
                        // method leaves the values exactly as read.
                        cDatamap.Normalize();
                    }
                    // Reset after every successful read, so a non-default read method set before
                    // this call applies to one read only.
                    LibPNG.Image.ReadMethod = LibPNG.Image.EPngReadMethod.Normalize;
                    return true;
                case EImageAPI.WIC:
                default:
                    // WIC and any unmatched API value load through LoadFileWIC, which does not
                    // receive the BackgroundWorker.
                    return LoadFileWIC(zFilespec, cDatamap);
            }
        }
        /// <summary>
        /// Writes the bitmap as PNG through Bitmapx. Unlike the datamap overload, it makes no
        /// backup first.
        /// </summary>
        public bool SaveFile(string zFilespec, System.Drawing.Bitmap cBitmap, BackgroundWorker cBackgroundWorker)
        {
            // Return if filespec is null or empty.
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            // Save bitmap to PNG file.
            return Bitmapx.SaveBitmap(zFilespec, cBitmap, ImageFormat.Png);
        }
        /// <summary>
        /// Checks the inputs, backs up the target file, then writes through the selected API. The
        /// BackgroundWorker is passed on only to the GDI and LIB writers.
        /// </summary>
        public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
        {
            // Return if filespec is null or empty.
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            // Return if datamap is null or empty.
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // Create backup file for current file being saved.
            if (!Filex.CreateFileBackup(zFilespec))
            {
                // If the backup cannot be made, the save stops before the target file is touched.
                return false;
            }

            // Use selected export image API.
            switch (m_eImageAPI)
            {
                case EImageAPI.GDI:
                    // Indexed8 maps to PNG8 and RGBA32 to PNG32; RGB24 and any unmatched value map
                    // to PNG24. Every GDI format receives the export color source.
                    switch (m_eExportGDIColorFormat)
                    {
                        case EExportGDIColorFormat.Indexed8:
                            return GDIImage.Datamapx.SaveImage(zFilespec, GDIImage.Common.EGDIImageExportFormat.PNG8,
                                cDatamap, m_eExportColorSource, cBackgroundWorker);
                        case EExportGDIColorFormat.RGB24:
                        default:
                            return GDIImage.Datamapx.SaveImage(zFilespec, GDIImage.Common.EGDIImageExportFormat.PNG24,
                                cDatamap, m_eExportColorSource, cBackgroundWorker);
                        case EExportGDIColorFormat.RGBA32:
                            return GDIImage.Datamapx.SaveImage(zFilespec, GDIImage.Common.EGDIImageExportFormat.PNG32,
                                cDatamap, m_eExportColorSource, cBackgroundWorker);
                    }
                case EImageAPI.LIB:
                    // The grayscale writers take only the datamap, so the export color source
                    // affects just RGB24, RGB48, RGBA32 and RGBA64. Unmatched values write Gray16.
                    switch (m_eExportLIBColorFormat)
                    {
                        case EExportLIBColorFormat.Gray8:
                            return LibPNG.Image.WriteG8(zFilespec, cDatamap, cBackgroundWorker);
                        default:
                        case EExportLIBColorFormat.Gray16:
                            return LibPNG.Image.WriteG16(zFilespec, cDatamap, cBackgroundWorker);
                        case EExportLIBColorFormat.RGB24:
                            return LibPNG.Image.WriteRGB24(zFilespec, cDatamap, m_eExportColorSource, cBackgroundWorker);
                        case EExportLIBColorFormat.RGB48:
                            return LibPNG.Image.WriteRGB48(zFilespec, cDatamap, m_eExportColorSource, cBackgroundWorker);
                        case EExportLIBColorFormat.RGBA32:
                            return LibPNG.Image.WriteRGBA32(zFilespec, cDatamap, m_eExportColorSource, cBackgroundWorker);
                        case EExportLIBColorFormat.RGBA64:
                            return LibPNG.Image.WriteRGBA64(zFilespec, cDatamap, m_eExportColorSource, cBackgroundWorker);
                    }
                case EImageAPI.WIC:
                default:
                    // WIC and any unmatched API value save through SaveFileWIC, which receives
                    // neither the colorset nor the BackgroundWorker.
                    return SaveFileWIC(zFilespec, cDatamap);
            }
        }
        /// <summary>
        /// Not inlined, for the same reason given on GetPropertiesWIC. Loads by the PNG_WIC file
        /// format index through the import color source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool LoadFileWIC(string zFilespec, Datamap cDatamap)
        {
            return WICImage.Datamapx.LoadNewImageByFileFormatIndex(zFilespec, FileFormatIndex.EIndex.PNG_WIC,cDatamap, m_eImportColorSource);
        }
        /// <summary>
        /// Not inlined, for the same reason given on GetPropertiesWIC. Maps each WIC export enum to
        /// the matching WIC PNG format; Gray16 and any unmatched value write PngGrayscale16. Every
        /// format receives the export color source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveFileWIC(string zFilespec, Datamap cDatamap)
        {
            switch (m_eExportWICColorFormat)
            {
                case EExportWICColorFormat.Indexed8:
                    return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.PngIndexed8,
                        cDatamap, m_eExportColorSource);
                case EExportWICColorFormat.Gray8:
                    return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.PngGrayscale8,
                        cDatamap, m_eExportColorSource);
                default:
                case EExportWICColorFormat.Gray16:
                    return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.PngGrayscale16,
                        cDatamap, m_eExportColorSource);
                // BGR24 is the format that ExportWICRGB16 and ExportWICRGB24 force, so both end up
                // here.
                case EExportWICColorFormat.BGR24:
                    return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.PngBgr24,
                        cDatamap, m_eExportColorSource);
                case EExportWICColorFormat.BGRA32:
                    return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.PngBgra32,
                        cDatamap, m_eExportColorSource);
                case EExportWICColorFormat.RGB48:
                    return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.PngRgb48,
                        cDatamap, m_eExportColorSource);
                case EExportWICColorFormat.RGBA64:
                    return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.PngRgba64,
                        cDatamap, m_eExportColorSource);
            }
        }
    }
}
