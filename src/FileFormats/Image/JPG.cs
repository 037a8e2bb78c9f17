/*
 * Handles JPEG import and export for datamaps through either GDI or WIC, chosen by the inherited
 * m_eImageAPI. Import runs in a fixed order: a parse pass in a progress dialog, a check on Width
 * and Length, the import options dialog, datamap allocation, then a load pass. GetProperties reads
 * a file's dimensions and source pixel format and rejects anything that is not JPEG. Export shows
 * the options dialog, then a progress dialog that saves with the chosen color format and quality.
 * The export enums, their display lists and the quality value are state shared between the
 * dialogs, which receive this object, and the save path.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WICImage;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Image
{
    /// <summary>
    /// Keeps the parsed source format and the chosen export format separately for each API, so
    /// setting one API's values leaves the other's as they were.
    /// </summary>
    internal class JPG : BFileFormatImage
    {
        /// <summary>
        /// RGB24 is the only GDI export layout, so every GDI save writes 24-bit JPEG whatever this
        /// field holds.
        /// </summary>
        public enum EExportGDIColorFormat
        {
            RGB24
        };

        public static EExportGDIColorFormat EXPORTGDICOLORFORMAT_DEFAULT = EExportGDIColorFormat.RGB24;
        /// <summary>
        /// Display names by position; entry 0 is the single GDI format.
        /// </summary>
        public static string[] ExportGDIColorFormatsList = new string[] { Resources.z_Color_ColorRGB24bit};

        /// <summary>
        /// ExportWICColorFormatsList must keep this enum's order, because
        /// IsExportColorFormatColor(int) casts a list index straight to it: index 0 is Gray8 and
        /// index 1 is BGR24.
        /// </summary>
        public enum EExportWICColorFormat
        {
            Gray8,
            BGR24
        };

        public static EExportWICColorFormat EXPORTWICCOLORFORMAT_DEFAULT = EExportWICColorFormat.BGR24;
        public static string[] ExportWICColorFormatsList = new string[] { Resources.z_Color_Grayscale8bit, Resources.z_Color_ColorBGR24bit };

        /// <summary>
        /// Set by GetProperties on the GDI path and exposed through ImportGDIColorFormat; the save
        /// path here does not read it.
        /// </summary>
        private PixelFormat m_eImportGDIColorFormat;
        private EExportGDIColorFormat m_eExportGDIColorFormat;

        // Held boxed: a WPF struct field would make the class need PresentationCore to load, which
        // Mono does not have, and every format switch that names this class would then fail.
        private object m_eImportWICColorFormat;
        private EExportWICColorFormat m_eExportWICColorFormat;

        /// <summary>
        /// Passed unchanged to every save path except the Bitmap overload; nothing here clamps it
        /// to a range.
        /// </summary>
        private int m_iExportJPGQuality;

        public JPG()
        {
            // Progress messages go into inherited fields, one each for the parse, load and save
            // steps.
            m_zParseFileMessage = Resources.zFileFormatsImageJPG_Message_Parse;
            m_zLoadFileMessage = Resources.zFileFormatsImageJPG_Message_Load;
            m_zSaveFileMessage = Resources.zFileFormatsImageJPG_Message_Save;

            m_eExportGDIColorFormat = EXPORTGDICOLORFORMAT_DEFAULT;
            m_eExportWICColorFormat = EXPORTWICCOLORFORMAT_DEFAULT;
            // New instances export at the highest JPEG quality until a dialog or caller changes
            // it.
            m_iExportJPGQuality = 100;
        }

        public PixelFormat ImportGDIColorFormat
        {
            get => m_eImportGDIColorFormat;
            set => m_eImportGDIColorFormat = value;
        }
        public EExportGDIColorFormat ExportGDIColorFormat
        {
            get => m_eExportGDIColorFormat;
            set => m_eExportGDIColorFormat = value;
        }

        public System.Windows.Media.PixelFormat ImportWICColorFormat
        {
            // A null field means no WIC parse has stored a format yet, so the getter returns the
            // default PixelFormat instead of failing on the unboxing cast.
            get => m_eImportWICColorFormat == null ? default(System.Windows.Media.PixelFormat) : (System.Windows.Media.PixelFormat)m_eImportWICColorFormat;
            set => m_eImportWICColorFormat = value;
        }
        public EExportWICColorFormat ExportWICColorFormat
        {
            get => m_eExportWICColorFormat;
            set => m_eExportWICColorFormat = value;
        }

        public int ExportJPGQuality
        {
            get => m_iExportJPGQuality;
            set => m_iExportJPGQuality = value;
        }

        public override bool GetProperties(string zFilespec)
        {
            // An empty file fails here without calling ErrorManager.SetError, unlike the format
            // checks below.
            if (Filex.GetFileLength(zFilespec) == 0)
                return false;

            switch (m_eImageAPI)
            {
                case EImageAPI.GDI:
                    {
                        // The call leaves its result in the shared
                        // GDIImage.Common.ImageProperties, which is read straight after, so it
                        // must come first.
                        GDIImage.Common.GetImageProperties(zFilespec);

                        if (GDIImage.Common.ImageProperties.ImageFormat != ImageFormat.Jpeg)
                        {
                            ErrorManager.SetError(Resources.z_File_Error_InvalidFileType);
                            return false;
                        }

                        // Extract Dimensions.
                        m_iWidth = GDIImage.Common.ImageProperties.Width;
                        // m_iLength carries the image height.
                        m_iLength = GDIImage.Common.ImageProperties.Height;

                        m_eImportGDIColorFormat = GDIImage.Common.ImageProperties.PixelFormat;

                        break;
                    }

                case EImageAPI.WIC:
                default:
                    {
                        WICImage.Common.GetImageProperties(zFilespec);

                        // Only the two JPEG layouts, 8-bit gray and 24-bit BGR, are accepted; any
                        // other reported import format is treated as the wrong file type.
                        if ((WICImage.Common.ImageProperties.ImageFormat != WICImage.Common.EWICImageImportFormat.JpgGrayscale8)
                            && (WICImage.Common.ImageProperties.ImageFormat != WICImage.Common.EWICImageImportFormat.JpgBgr24))
                        {
                            ErrorManager.SetError(Resources.z_File_Error_InvalidFileType);
                            return false;
                        }

                        // Extract Dimensions.
                        m_iWidth = WICImage.Common.ImageProperties.Width;
                        m_iLength = WICImage.Common.ImageProperties.Height;

                        // Stored boxed in the object field described above.
                        m_eImportWICColorFormat = WICImage.Common.ImageProperties.PixelFormat;

                        break;
                    }
            }

            return true;
        }

        public bool IsExportColorFormatColor()
        {
            // In the GDI branch, RGB24 returns true and any other value breaks to the final return
            // true, so GDI always reports color.
            switch (m_eImageAPI)
            {
                case EImageAPI.GDI:
                    {
                        switch (m_eExportGDIColorFormat)
                        {
                            case EExportGDIColorFormat.RGB24:
                                return true;
                        }
                        break;
                    }

                case EImageAPI.WIC:
                default:
                    {
                        switch (m_eExportWICColorFormat)
                        {
                            case EExportWICColorFormat.Gray8:
                                return false;

                            case EExportWICColorFormat.BGR24:
                            default:
                                return true;
                        }
                    }
            }

            return true;
        }

        /// <summary>
        /// Answers for a candidate index rather than the current setting. With WIC, index 0 casts
        /// to Gray8 and gives false, 1 gives true, and an index outside the enum, such as 5, falls
        /// to default and also gives true. The GDI branch ignores the index.
        /// </summary>
        public bool IsExportColorFormatColor(int iColorFormatIndex)
        {
            switch (m_eImageAPI)
            {
                case EImageAPI.GDI:
                    {
                        // This format is always color.
                        return true;
                    }

                case EImageAPI.WIC:
                default:
                    {
                        switch ((EExportWICColorFormat)iColorFormatIndex)
                        {
                            case EExportWICColorFormat.Gray8:
                                return false;

                            case EExportWICColorFormat.BGR24:
                            default:
                                return true;
                        }
                    }
            }
        }

        public bool ShowImportDialog(string zFilespec)
        {
            // The dialog receives this object, so the choices made in it land in the fields read
            // by the later steps; Cancel stops the import.
            using (xformImportJPG dlg = new xformImportJPG(this, zFilespec))
            {
                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return false;

                return true;
            }
        }
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            using (xformExportJPG dlg = new xformExportJPG(this, zFilespec, cDatamap))
            {
                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return false;

                return true;
            }
        }

        public bool ExportGDI(string zFilespec, Datamap cDatamap, Material.Colorset cColorset)
        {
            // ImageAPIToUse is set before any dialog runs, since both dialogs receive this object;
            // ExportWIC differs only in this line.
            ImageAPIToUse = EImageAPI.GDI;

            if (!ShowExportDialog(zFilespec, cDatamap))
                return false;

            using (xformFileProgress dlg = new xformFileProgress())
            {
                dlg.dlgMode = xformFileProgress.EMode.SaveFile;
                dlg.dlgBFileFormat = this;
                dlg.dlgFilespec = zFilespec;
                dlg.dlgColorset = cColorset;
                dlg.dlgDatamap = cDatamap;

                dlg.dlgUseMarqueeLoadSave = true;
                // Only OK counts as success; any other result from the save dialog returns false.
                if (dlg.ShowDialog() == DialogResult.OK)
                    return true;

                return false;
            }
        }

        public bool ExportWIC(string zFilespec, Datamap cDatamap, Material.Colorset cColorset)
        {
            ImageAPIToUse = EImageAPI.WIC;

            if (!ShowExportDialog(zFilespec, cDatamap))
                return false;

            using (xformFileProgress dlg = new xformFileProgress())
            {
                dlg.dlgMode = xformFileProgress.EMode.SaveFile;
                dlg.dlgBFileFormat = this;
                dlg.dlgFilespec = zFilespec;
                dlg.dlgColorset = cColorset;
                dlg.dlgDatamap = cDatamap;

                dlg.dlgUseMarqueeLoadSave = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                    return true;

                return false;
            }
        }

        public bool ImportGDI(string zFilespec, Datamap cDatamap)
        {
            // ImageAPIToUse is set before the parse dialog runs, since that dialog receives this
            // object; ImportWIC differs only in this line.
            ImageAPIToUse = EImageAPI.GDI;

            // Parse image file.
            using (xformFileProgress parsedlg = new xformFileProgress())
            {
                parsedlg.dlgMode = xformFileProgress.EMode.ParseFile;
                parsedlg.dlgBFileFormat = this;
                parsedlg.dlgFilespec = zFilespec;

                // Only Abort stops the import here; any other parse result, Cancel included, goes
                // on to the dimension check.
                if (parsedlg.ShowDialog() == DialogResult.Abort)
                    return false;
            }

            // Validate dimensions.
            if (!Dimensions.ValidateDimensions(Width, Length))
                return false;

            // Show import dialog.
            if (!ShowImportDialog(zFilespec))
                return false;

            // Allocate datamap.
            if (!cDatamap.Allocate(Width, Length))
            {
                // Allocation failure is reported to the user here, while the earlier steps return
                // false without a message from this method.
                MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            // Load image file.
            using (xformFileProgress loaddlg = new xformFileProgress())
            {
                // The datamap was sized to Width by Length just above, so the load pass fills a
                // map whose size matches the parsed image.
                loaddlg.dlgMode = xformFileProgress.EMode.LoadFile;
                loaddlg.dlgBFileFormat = this;
                loaddlg.dlgFilespec = zFilespec;
                loaddlg.dlgDatamap = cDatamap;

                loaddlg.dlgUseMarqueeLoadSave = true;
                if (loaddlg.ShowDialog() == DialogResult.OK)
                    return true;

                return false;
            }
        }

        public bool ImportWIC(string zFilespec, Datamap cDatamap)
        {
            // Same sequence as ImportGDI, with WIC chosen before parsing.
            ImageAPIToUse = EImageAPI.WIC;

            // Parse image file.
            using (xformFileProgress parsedlg = new xformFileProgress())
            {
                parsedlg.dlgMode = xformFileProgress.EMode.ParseFile;
                parsedlg.dlgBFileFormat = this;
                parsedlg.dlgFilespec = zFilespec;

                // As in ImportGDI, only Abort ends the import at this point.
                if (parsedlg.ShowDialog() == DialogResult.Abort)
                    return false;
            }

            // Validate dimensions.
            if (!Dimensions.ValidateDimensions(Width, Length))
                return false;

            // Show import dialog.
            if (!ShowImportDialog(zFilespec))
                return false;

            // Allocate datamap.
            if (!cDatamap.Allocate(Width, Length))
            {
                MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            // Load image file.
            using (xformFileProgress loaddlg = new xformFileProgress())
            {
                loaddlg.dlgMode = xformFileProgress.EMode.LoadFile;
                loaddlg.dlgBFileFormat = this;
                loaddlg.dlgFilespec = zFilespec;
                loaddlg.dlgDatamap = cDatamap;

                loaddlg.dlgUseMarqueeLoadSave = true;
                if (loaddlg.ShowDialog() == DialogResult.OK)
                    return true;

                return false;
            }
        }

        public bool LoadFile(string zFilespec, ref Bitmap cBitmap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            // Any source layout is loaded as 32 bits per pixel and reaches the caller through the
            // ref argument; the worker is not used.
            return Bitmapx.LoadBitmapAs32bpp(zFilespec, ref cBitmap);
        }
        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            // A null or empty datamap fails before any file is opened.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            switch (m_eImageAPI)
            {
                case EImageAPI.GDI:
                    {
                        // Only the GDI path is handed the worker; the WIC call below takes none.
                        return GDIImage.Datamapx.LoadImage(zFilespec, cDatamap, m_eImportColorSource, cBackgroundWorker);
                    }

                case EImageAPI.WIC:
                default:
                    {
                        // Both paths pass the inherited m_eImportColorSource to pick which source
                        // data fills the datamap.
                        return WICImage.Datamapx.LoadNewImageByFileFormatIndex(zFilespec, FileFormatIndex.EIndex.JPG_WIC, cDatamap, m_eImportColorSource);
                    }
            }
        }

        public bool SaveFile(string zFilespec, Bitmap cBitmap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            // Only ImageFormat.Jpeg is passed, so ExportJPGQuality and the export color format
            // play no part on this path.
            return Bitmapx.SaveBitmap(zFilespec, cBitmap, ImageFormat.Jpeg);
        }
        public override bool SaveFile(string zFilespec, Datamap cDatamap, Material.Colorset cColorset, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return false;

            // Validate data.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // Make a backup of the file, if needed.
            if (!Filex.CreateFileBackup(zFilespec))
                return false;

            // The backup step runs before either encoder, so a failed backup returns false before
            // this method writes anything.
            switch (m_eImageAPI)
            {
                case EImageAPI.GDI:
                    {
                        switch (m_eExportGDIColorFormat)
                        {
                            case EExportGDIColorFormat.RGB24:
                            default:
                                // Every GDI save writes JPG24, since RGB24 and the default case
                                // share this line; the worker goes only to this call.
                                return GDIImage.Datamapx.SaveImage(zFilespec, GDIImage.Common.EGDIImageExportFormat.JPG24, cDatamap, m_eExportColorSource, m_iExportJPGQuality, cBackgroundWorker);
                        }
                    }

                case EImageAPI.WIC:
                default:
                    {
                        switch (m_eExportWICColorFormat)
                        {
                            case EExportWICColorFormat.Gray8:
                                // Quality and the export color source go to both WIC calls alike;
                                // only the export format differs.
                                return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.JpgGrayscale8, cDatamap, m_eExportColorSource, m_iExportJPGQuality);

                            case EExportWICColorFormat.BGR24:
                            default:
                                // BGR24 and any value outside the enum fall through to 24-bit
                                // color output.
                                return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.JpgBgr24, cDatamap, m_eExportColorSource, m_iExportJPGQuality);
                        }
                    }
            }
        }
    }
}
