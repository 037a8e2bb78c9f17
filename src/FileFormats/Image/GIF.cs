/*
 * Reads and checks the GIF header, and drives import and export of GIF images through the shared
 * progress and settings dialogs. GetProperties parses the 13-byte header into the struct, checks
 * the signature and version, and stores the screen size and colour-table figures that the import
 * dialog can read through the public properties. The Import methods run a parse pass, validate the
 * size, show the import dialog, allocate the datamap and then run the load pass. LoadFile and
 * SaveFile pick GDI or WIC from ImageAPIToUse, which the Import and Export entry points set first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WICImage;

namespace QUAMERA.HMES.FileFormats.Image
{
    /// <summary>
    /// The dialog entry points hand this instance to the dialogs, so the dialogs and the later load
    /// or save calls share its fields and its chosen image API.
    /// </summary>
    internal class GIF : BFileFormatImage
    {
        // /////////////////////
        // Class Variables
        // /////////////////////

        private int m_iColorResolution;
        /// <summary>
        /// Count of entries in the global colour table, a power of two from 2 to 256, taken from
        /// the low three bits of the flags byte.
        /// </summary>
        private int m_iNumberOfColorTableEntries;
        /// <summary>
        /// Byte length of the global colour table, three bytes (red, green, blue) per entry.
        /// </summary>
        private int m_iSizeOfColorTable;

        /// <summary>
        /// Masks for the bit fields of the packed flags byte in the logical screen descriptor.
        /// </summary>
        private const byte GCTF = 0x80;
        private const byte COLORRES = 0x70;
        private const byte SORTFLAG = 0x08;
        private const byte SIZEGCT = 0x07;

        // /////////////////////
        // STRUCT DEFINITIONS
        // /////////////////////

        private struct GIFFILEHEADER
        {
            /// <summary>
            /// Fields are read in this order from the first 11 bytes of the file: 3 signature, 3
            /// version, 2 width, 2 height and 1 flags byte.
            /// </summary>
            public byte[] baSignature;
            public byte[] baVersion;
            public short sWidth;
            public short sHeight;
            public byte bFlags;
        }

        // /////////////////////
        // CONSTRUCTORS
        // /////////////////////

        public GIF()
        {
            // Do Language Initializations
            m_zParseFileMessage = Resources.zFileFormatsImageGIF_Message_Parse;
            m_zLoadFileMessage = Resources.zFileFormatsImageGIF_Message_Load;
            m_zSaveFileMessage = Resources.zFileFormatsImageGIF_Message_Save;
        }

        // ///////////////////
        // Public Properties
        // ///////////////////

        public int ImportColorResolution
        {
            // Set by GetProperties to a value from 1 to 8, which is the three colour-resolution
            // bits plus one.
            get { return m_iColorResolution; }
            set { m_iColorResolution = value; }
        }

        public int ImportColorTableEntries
        {
            get { return m_iNumberOfColorTableEntries; }
            set { m_iNumberOfColorTableEntries = value; }
        }

        // ///////////////
        // Public Methods
        // ///////////////

        public override bool GetProperties(string zFilespec)
        {
            string zSignature;
            FileStream cFileStream = null;

            try
            {
                //
                // Build GIFFILEHEADER Struct
                //
                // Open for reading
                cFileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                // An empty file gets its own error message, so it does not fall through to a read
                // exception.
                if (cFileStream.Length == 0)
                {
                    ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
                    return false;
                }

                var cGIFFileHeader = new GIFFILEHEADER();
                int iNumOfGlobalCTEntries;

                using (var cBinaryReader = new BinaryReader(cFileStream, System.Text.Encoding.ASCII))
                {
                    // The reader now owns the stream and disposes it. Clearing the local keeps the
                    // finally block from disposing the stream a second time.
                    cFileStream = null;

                    // BinaryReader reads Int16 values little-endian, which is the byte order GIF
                    // uses for width and height.
                    cGIFFileHeader.baSignature = cBinaryReader.ReadBytes(3);
                    cGIFFileHeader.baVersion = cBinaryReader.ReadBytes(3);
                    cGIFFileHeader.sWidth = cBinaryReader.ReadInt16();
                    cGIFFileHeader.sHeight = cBinaryReader.ReadInt16();
                    cGIFFileHeader.bFlags = cBinaryReader.ReadByte();
                }

                //
                // Check Validity Of File
                //
                zSignature = Stringx.FromByteArray(cGIFFileHeader.baSignature);
                // A file shorter than 10 bytes throws in ReadInt16 and lands in the catch block. A
                // shorter signature array can never equal "GIF".
                if (zSignature != "GIF")
                {
                    ErrorManager.SetError(Resources.zFileFormatsImageGIF_Error_InvalidFile);
                    return false;
                }

                zSignature = Stringx.FromByteArray(cGIFFileHeader.baVersion);
                // Only the two GIF versions, 87a and 89a, are accepted. Any other version string
                // is reported as an invalid file.
                if (zSignature != "87a" && zSignature != "89a")
                {
                    ErrorManager.SetError(Resources.zFileFormatsImageGIF_Error_InvalidFile);
                    return false;
                }

                // Do Logical Screen Dimensions
                m_iWidth = cGIFFileHeader.sWidth;
                m_iLength = cGIFFileHeader.sHeight;

                //
                // Color Table
                // -------------------------	
                // Do Color Resolution
                m_iColorResolution = ((cGIFFileHeader.bFlags & COLORRES) >> 4) + 1;

                // Do Number Of Global Color Table Entries
                // 2^(N + 1)
                iNumOfGlobalCTEntries = (cGIFFileHeader.bFlags & SIZEGCT) + 1;
                // Bits 0–2 hold N, and the table has 2^(N+1) entries. For example, flags 0xF7
                // gives N = 7, so 1 << 8 = 256 entries. The same byte gives a colour resolution of
                // ((0x70 >> 4) + 1) = 8.
                m_iNumberOfColorTableEntries = 1 << iNumOfGlobalCTEntries;
                // Continuing the example, 256 entries take 768 bytes, and N = 0 gives 2 entries of
                // 6 bytes.
                m_iSizeOfColorTable = 3 * m_iNumberOfColorTableEntries;

                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
                              Stringx.JoinWithSpace(Resources.zFileFormatsImageGIF_EventLog_GetProperties_Successful, zFilespec));
                return true;
            }
            catch (Exception cException)
            {
                // A read exception, such as a truncated header or an unreadable file, is reported
                // with the generic read error, and the method returns false.
                ErrorManager.SetError(Resources.z_File_Error_Read, cException);
                return false;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns false only on Cancel. Any other dialog result counts as accepted.
        /// </summary>
        public bool ShowImportDialog(string zFilespec)
        {
            using (var cXformImportGIF = new xformImportGIF(this, zFilespec))
            {
                if (cXformImportGIF.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                return true;
            }
        }

        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            using (var cXformExportGIF = new xformExportGIF(this, zFilespec, cDatamap))
            {
                if (cXformExportGIF.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                return true;
            }
        }

        public bool ExportGDI(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            // The API must be chosen before the dialogs run, because SaveFile switches on
            // ImageAPIToUse when the progress form saves.
            ImageAPIToUse = EImageAPI.GDI;

            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }

            using (var cXformFileProgress = new xformFileProgress())
            {
                cXformFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                cXformFileProgress.dlgBFileFormat = this;
                cXformFileProgress.dlgFilespec = zFilespec;
                cXformFileProgress.dlgColorset = cColorset;
                cXformFileProgress.dlgDatamap = cDatamap;
                cXformFileProgress.dlgUseMarqueeLoadSave = true;
                // Only OK counts as success, so an abort or a cancel during the save returns
                // false.
                if (cXformFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        public bool ExportWIC(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            ImageAPIToUse = EImageAPI.WIC;

            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }

            using (var cXformFileProgress = new xformFileProgress())
            {
                cXformFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                cXformFileProgress.dlgBFileFormat = this;
                cXformFileProgress.dlgFilespec = zFilespec;
                cXformFileProgress.dlgColorset = cColorset;
                cXformFileProgress.dlgDatamap = cDatamap;
                cXformFileProgress.dlgUseMarqueeLoadSave = true;
                if (cXformFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The order matters. The parse pass comes first, so Width and Length are known for
        /// validation and allocation. The import dialog runs before allocation, so a cancel
        /// allocates nothing.
        /// </summary>
        public bool ImportGDI(string zFilespec, Datamap cDatamap)
        {
            ImageAPIToUse = EImageAPI.GDI;

            using (var cXformFileProgress = new xformFileProgress())
            {
                cXformFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
                cXformFileProgress.dlgBFileFormat = this;
                cXformFileProgress.dlgFilespec = zFilespec;
                // Only Abort stops the import here. Any other result from the parse pass carries
                // on to the dimension check.
                if (cXformFileProgress.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }

            // Dimensions that fail validation stop the import before any dialog or allocation.
            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                return false;
            }

            if (!ShowImportDialog(zFilespec))
            {
                return false;
            }

            // If the datamap cannot be sized to Width by Length, the user is warned and no load is
            // attempted.
            if (!cDatamap.Allocate(Width, Length))
            {
                MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            using (var cXformFileProgress = new xformFileProgress())
            {
                cXformFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
                cXformFileProgress.dlgBFileFormat = this;
                cXformFileProgress.dlgFilespec = zFilespec;
                cXformFileProgress.dlgDatamap = cDatamap;
                cXformFileProgress.dlgUseMarqueeLoadSave = true;
                if (cXformFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same sequence as ImportGDI. Only the API flag differs, and LoadFile reads that flag to
        /// choose the WIC loader.
        /// </summary>
        public bool ImportWIC(string zFilespec, Datamap cDatamap)
        {
            ImageAPIToUse = EImageAPI.WIC;

            using (var cXformFileProgress = new xformFileProgress())
            {
                cXformFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
                cXformFileProgress.dlgBFileFormat = this;
                cXformFileProgress.dlgFilespec = zFilespec;
                if (cXformFileProgress.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }

            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                return false;
            }

            if (!ShowImportDialog(zFilespec))
            {
                return false;
            }

            if (!cDatamap.Allocate(Width, Length))
            {
                MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            using (var cXformFileProgress = new xformFileProgress())
            {
                cXformFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
                cXformFileProgress.dlgBFileFormat = this;
                cXformFileProgress.dlgFilespec = zFilespec;
                cXformFileProgress.dlgDatamap = cDatamap;
                cXformFileProgress.dlgUseMarqueeLoadSave = true;
                if (cXformFileProgress.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        public bool LoadFile(string zFilespec, ref Bitmap cBitmap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            // The caller's bitmap reference is replaced by a 32-bit-per-pixel bitmap loaded from
            // the file.
            return Bitmapx.LoadBitmapAs32bpp(zFilespec, ref cBitmap);
        }

        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // Only GDI is matched explicitly. Any other API value falls to the WIC loader with the
            // GIF_WIC format index.
            switch (ImageAPIToUse)
            {
                case EImageAPI.GDI:
                    return GDIImage.Datamapx.LoadImage(zFilespec, cDatamap, ImportColorSource, cBackgroundWorker);
                default:
                    return WICImage.Datamapx.LoadImageByFileFormatIndex(zFilespec, FileFormatIndex.EIndex.GIF_WIC, cDatamap, ImportColorSource);
            }
        }

        public bool SaveFile(string zFilespec, Bitmap cBitmap, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            return Bitmapx.SaveBitmap(zFilespec, cBitmap, ImageFormat.Gif);
        }

        public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // The existing file is backed up first. If the backup fails, nothing is written and
            // the method returns false.
            if (!Filex.CreateFileBackup(zFilespec))
            {
                return false;
            }

            switch (ImageAPIToUse)
            {
                case EImageAPI.GDI:
                    // GDI writes an 8-bit GIF, and the WIC branch below writes an indexed 8-bit
                    // GIF. Both use the export colour source chosen in the export dialog.
                    return GDIImage.Datamapx.SaveImage(zFilespec,
                                                GDIImage.Common.EGDIImageExportFormat.GIF8,
                                                cDatamap,
                                                m_eExportColorSource,
                                                cBackgroundWorker);
                default:
                    return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, 
                                                WICImage.Common.EWICImageExportFormat.GifIndexed8,
                                                cDatamap,
                                                m_eExportColorSource);
            }
        }
    }
}
