/*
 * Reads and writes TIFF images for a Datamap through one of three imaging APIs (GDI, LIB or WIC),
 * chosen per call by Import or Export, which store it in m_eImageAPI before anything else runs.
 * GetProperties, LoadFile and SaveFile all branch on that stored API, so it must be set first. An
 * import runs a parse dialog, checks and allocates the Datamap to the width and length found, then
 * runs a load dialog. An export shows the option dialog and then a save dialog. Each progress
 * dialog is given this object and the target file.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Image
{
	// TIF: the TIFF image, read and written through GDI+, WIC or LibTIF (BitMiracle.LibTiff; it also
	// carries the GeoTIFF tags).
	internal class TIF : BFileFormatImage
	{
		public enum EExportGDIColorFormat
		{
			Indexed8,
			RGB24,
			ARGB32,
		}

		/// <summary>
		/// IsExportColorFormatColor relies on this order: every value from RGB24 onward counts as
		/// color. A new grayscale value therefore has to go before RGB24, and
		/// ExportLIBColorFormatsList must be kept in the same order.
		/// </summary>
		public enum EExportLIBColorFormat
		{
			Gray8,
			Gray16S,
			Gray16U,
			Gray32S,
			Gray32U,
			Gray64S,
			Gray64U,
			Float32,
			Float64,
			RGB24,
			RGBA32,
			RGB48,
			RGBA64,
		}

		/// <summary>
		/// IsExportColorFormatColor treats values from BGR24 onward as color, so Indexed8 and Gray8
		/// count as non-color here.
		/// </summary>
		public enum EExportWICColorFormat
		{
			Indexed8,
			Gray8,
			BGR24,
			BGRA32,
			RGB48,
			RGBA64,
		}

		/// <summary>
		/// These static defaults are copied into each instance by the constructor. Changing one
		/// affects only instances created afterwards.
		/// </summary>
		public static EExportGDIColorFormat EXPORTGDICOLORFORMAT_DEFAULT = EExportGDIColorFormat.RGB24;
		public static EExportLIBColorFormat EXPORTLIBCOLORFORMAT_DEFAULT = EExportLIBColorFormat.Gray16U;
		public static EExportWICColorFormat EXPORTWICCOLORFORMAT_DEFAULT = EExportWICColorFormat.Gray8;

		/// <summary>
		/// Indexed by the export enums, so each list follows its enum's order.
		/// </summary>
		public static string[] ExportGDIColorFormatsList = { "Indexed 8-bit", "RGB 24-bit", "ARGB 32-bit" };
		public static string[] ExportLIBColorFormatsList = { "Grayscale 8-bit", "Grayscale 16-bit signed", "Grayscale 16-bit unsigned", "Grayscale 32-bit signed", "Grayscale 32-bit unsigned", "Grayscale 64-bit signed", "Grayscale 64-bit unsigned", "Float 32-bit", "Float 64-bit", "RGB 24-bit", "RGBA 32-bit", "RGB 48-bit", "RGBA 64-bit" };
		public static string[] ExportWICColorFormatsList = { "Indexed 8-bit", "Grayscale 8-bit", "BGR 24-bit", "BGRA 32-bit", "RGB 48-bit", "RGBA 64-bit" };

		/// <summary>
		/// Set only by the LIB branch of GetProperties. With the GDI or WIC API it keeps its last
		/// value, which for a new instance is Unknown.
		/// </summary>
		private LibTIF.Image.ETifFormat m_eImportLIBColorFormat;
		private EExportGDIColorFormat m_eExportGDIColorFormat;
		private EExportLIBColorFormat m_eExportLIBColorFormat;
		private EExportWICColorFormat m_eExportWICColorFormat;
		private GDIImage.Common.ETIFCompression m_eExportGDICompression;
		private LibTIF.Image.ETifCompression m_eExportLIBCompression;
		private WICImage.Common.ETIFCompression m_eExportWICCompression;
		private FileScale.Common.EFileScale m_eExportFileScale;

		public TIF()
		{
			m_zParseFileMessage = Resources.zFileFormatsImageTIF_Message_Parse;
			m_zLoadFileMessage = Resources.zFileFormatsImageTIF_Message_Load;
			m_zSaveFileMessage = Resources.zFileFormatsImageTIF_Message_Save;

			m_eImportLIBColorFormat = LibTIF.Image.ETifFormat.Unknown;
			m_eExportGDIColorFormat = EXPORTGDICOLORFORMAT_DEFAULT;
			m_eExportLIBColorFormat = EXPORTLIBCOLORFORMAT_DEFAULT;
			m_eExportWICColorFormat = EXPORTWICCOLORFORMAT_DEFAULT;
			m_eExportGDICompression = GDIImage.Common.TIF_COMPRESSION_DEFAULT;
			// The LIB compression starts at None rather than at a shared default like the GDI and
			// WIC ones.
			m_eExportLIBCompression = LibTIF.Image.ETifCompression.None;
			m_eExportWICCompression = WICImage.Common.TIF_COMPRESSION_DEFAULT;
			m_eExportFileScale = FileScale.Common.EFileScale.Normal;
		}

		#region Properties

		public LibTIF.Image.ETifFormat ImportLIBColorFormat => m_eImportLIBColorFormat;

		public EExportGDIColorFormat ExportGDIColorFormat { get => m_eExportGDIColorFormat; set => m_eExportGDIColorFormat = value; }
		public EExportLIBColorFormat ExportLIBColorFormat { get => m_eExportLIBColorFormat; set => m_eExportLIBColorFormat = value; }
		public EExportWICColorFormat ExportWICColorFormat { get => m_eExportWICColorFormat; set => m_eExportWICColorFormat = value; }
		public GDIImage.Common.ETIFCompression ExportGDICompression { get => m_eExportGDICompression; set => m_eExportGDICompression = value; }
		public LibTIF.Image.ETifCompression ExportLIBCompression { get => m_eExportLIBCompression; set => m_eExportLIBCompression = value; }
		public WICImage.Common.ETIFCompression ExportWICCompression { get => m_eExportWICCompression; set => m_eExportWICCompression = value; }
		public FileScale.Common.EFileScale ExportFileScale { get => m_eExportFileScale; set => m_eExportFileScale = value; }

		/// <summary>
		/// Whether the color format at this index of the current API's list has color channels.
		/// </summary>
		public bool IsExportColorFormatColor(int iColorFormatIndex)
		{
			// The index is read against whichever API is stored, so it should be called only after
			// Import or Export has set m_eImageAPI. Any API other than GDI and LIB takes the WIC
			// branch.
			switch (m_eImageAPI)
			{
				case EImageAPI.GDI:
					// Every GDI index counts as color, Indexed8 included.
					return true;
				case EImageAPI.LIB:
					// Example: index 9 casts to RGB24 and gives true, while index 2 (Gray16U)
					// gives false. Any index above 12 also gives true, because only the order is
					// compared.
					return (EExportLIBColorFormat)iColorFormatIndex >= EExportLIBColorFormat.RGB24;
				default:
					return (EExportWICColorFormat)iColorFormatIndex >= EExportWICColorFormat.BGR24;
			}
		}

		/// <summary>
		/// Gray16U has no case of its own and falls to the default G16U, along with any value
		/// outside the enum. WriteLIB calls this only from its default branch, which in practice
		/// means the four color formats.
		/// </summary>
		private LibTIF.Image.ETifFormat ExportLIBTifFormat
		{
			get
			{
				switch (m_eExportLIBColorFormat)
				{
					case EExportLIBColorFormat.Gray8: return LibTIF.Image.ETifFormat.G8;
					case EExportLIBColorFormat.Gray16S: return LibTIF.Image.ETifFormat.G16S;
					case EExportLIBColorFormat.Gray32S: return LibTIF.Image.ETifFormat.G32S;
					case EExportLIBColorFormat.Gray32U: return LibTIF.Image.ETifFormat.G32U;
					case EExportLIBColorFormat.Gray64S: return LibTIF.Image.ETifFormat.G64S;
					case EExportLIBColorFormat.Gray64U: return LibTIF.Image.ETifFormat.G64U;
					case EExportLIBColorFormat.Float32: return LibTIF.Image.ETifFormat.F32;
					case EExportLIBColorFormat.Float64: return LibTIF.Image.ETifFormat.F64;
					case EExportLIBColorFormat.RGB24: return LibTIF.Image.ETifFormat.RGB24;
					case EExportLIBColorFormat.RGBA32: return LibTIF.Image.ETifFormat.RGBA32;
					case EExportLIBColorFormat.RGB48: return LibTIF.Image.ETifFormat.RGB48;
					case EExportLIBColorFormat.RGBA64: return LibTIF.Image.ETifFormat.RGBA64;
					default: return LibTIF.Image.ETifFormat.G16U;
				}
			}
		}

		#endregion

		#region GetProperties

		public override bool GetProperties(string zFilespec)
		{
			// An empty file is rejected before any API opens it.
			if (Filex.GetFileLength(zFilespec) == 0)
			{
				ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
				return false;
			}

			switch (m_eImageAPI)
			{
				case EImageAPI.GDI:
					GDIImage.Common.GetImageProperties(zFilespec);
					// GDI reads the properties first and only then checks that the decoded format
					// is TIFF. Any other image type GDI can read fails here.
					if (GDIImage.Common.ImageProperties.ImageFormat != ImageFormat.Tiff)
					{
						ErrorManager.SetError(Resources.z_File_Error_InvalidFileType);
						return false;
					}
					m_iWidth = GDIImage.Common.ImageProperties.Width;
					m_iLength = GDIImage.Common.ImageProperties.Height;
					break;
				case EImageAPI.LIB:
					if (!LibTIF.Image.GetProperties(zFilespec))
					{
						ErrorManager.SetError(Resources.zFileFormatsImageTIF_Error_Invalid);
						return false;
					}
					m_iWidth = LibTIF.Image.Width;
					m_iLength = LibTIF.Image.Length;
					// The format is stored even when it is Unknown, so after the failure below
					// ImportLIBColorFormat reads Unknown.
					m_eImportLIBColorFormat = LibTIF.Image.TIFFormat;
					if (m_eImportLIBColorFormat == LibTIF.Image.ETifFormat.Unknown)
					{
						ErrorManager.SetError(Resources.zFileFormatsImageTIF_Error_Unsupported);
						return false;
					}
					break;
				default:
					if (!GetPropertiesWIC(zFilespec))
					{
						return false;
					}
					break;
			}

			// This check covers all three branches. Example: a file whose width is reported as 0
			// is refused even though the API accepted it.
			if (m_iWidth < 1 || m_iLength < 1)
			{
				ErrorManager.SetError(Resources.zFileFormatsImageTIF_Error_BadIFDWidth);
				return false;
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
			WICImage.Common.GetImageProperties(zFilespec);
			WICImage.Common.EWICImageImportFormat eFormat = WICImage.Common.ImageProperties.ImageFormat;
			// Only import formats from TifBlackWhite to TifRgba128Float inclusive pass. The test
			// therefore depends on the TIFF values forming one contiguous block in that enum.
			if (eFormat < WICImage.Common.EWICImageImportFormat.TifBlackWhite || eFormat > WICImage.Common.EWICImageImportFormat.TifRgba128Float)
			{
				ErrorManager.SetError(Resources.z_File_Error_InvalidFileType);
				return false;
			}
			m_iWidth = WICImage.Common.ImageProperties.Width;
			m_iLength = WICImage.Common.ImageProperties.Height;
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool LoadFileWIC(string zFilespec, Datamap cDatamap)
		{
			// The load uses the TIF_WIC file-format index and the import color source. Unlike the
			// LIB path, no normalization follows.
			return WICImage.Datamapx.LoadNewImageByFileFormatIndex(zFilespec, FileFormatIndex.EIndex.TIF_WIC, cDatamap, m_eImportColorSource);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool SaveFileWIC(string zFilespec, Datamap cDatamap)
		{
			WICImage.Common.EWICImageExportFormat eWICFormat;
			switch (m_eExportWICColorFormat)
			{
				case EExportWICColorFormat.Indexed8: eWICFormat = WICImage.Common.EWICImageExportFormat.TifIndexed8; break;
				case EExportWICColorFormat.BGR24: eWICFormat = WICImage.Common.EWICImageExportFormat.TifBgr24; break;
				case EExportWICColorFormat.BGRA32: eWICFormat = WICImage.Common.EWICImageExportFormat.TifBgra32; break;
				case EExportWICColorFormat.RGB48: eWICFormat = WICImage.Common.EWICImageExportFormat.TifRgb48; break;
				case EExportWICColorFormat.RGBA64: eWICFormat = WICImage.Common.EWICImageExportFormat.TifRgba64; break;
				// Gray8 has no case of its own, so Gray8 and any value outside the enum both
				// become TifGrayscale8.
				default: eWICFormat = WICImage.Common.EWICImageExportFormat.TifGrayscale8; break;
			}
			return WICImage.Datamapx.SaveImageByWICImageFormat(zFilespec, eWICFormat, cDatamap, m_eExportColorSource, m_eExportWICCompression);
		}

		#endregion

		#region Import and Export

		public bool ImportGDI(string zFilespec, Datamap cDatamap) => Import(EImageAPI.GDI, zFilespec, cDatamap);
		public bool ImportLIB(string zFilespec, Datamap cDatamap) => Import(EImageAPI.LIB, zFilespec, cDatamap);
		public bool ImportWIC(string zFilespec, Datamap cDatamap) => Import(EImageAPI.WIC, zFilespec, cDatamap);

		/// <summary>
		/// GeoTIFF is read by LibTIF, which also takes the GeoTIFF tags of the file.
		/// </summary>
		public bool ImportGEO(string zFilespec, Datamap cDatamap) => Import(EImageAPI.LIB, zFilespec, cDatamap);

		public bool ExportGDI(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(EImageAPI.GDI, zFilespec, cDatamap, cColorset);
		public bool ExportLIB(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(EImageAPI.LIB, zFilespec, cDatamap, cColorset);
		public bool ExportWIC(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(EImageAPI.WIC, zFilespec, cDatamap, cColorset);

		/// <summary>
		/// GeoTIFF is written by LibTIF, which writes the GeoTIFF tags with every image.
		/// </summary>
		public bool ExportGEO(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(EImageAPI.LIB, zFilespec, cDatamap, cColorset);

		/// <summary>
		/// Any result other than Cancel counts as success. The form is given this object, the file
		/// and the Datamap.
		/// </summary>
		public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
		{
			using (xformExportTIF cXform = new xformExportTIF(this, zFilespec, cDatamap))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		private bool Import(EImageAPI eImageAPI, string zFilespec, Datamap cDatamap)
		{
			// This must come first, because the parse and load steps run through GetProperties and
			// LoadFile, which branch on it.
			m_eImageAPI = eImageAPI;

			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.ParseFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				// Only Abort stops the import here. The load step below succeeds only on OK.
				if (cXform.ShowDialog() == DialogResult.Abort)
				{
					return false;
				}
			}

			// m_iWidth and m_iLength were filled by the parse step just above. If that step did
			// not set them, they hold the values from the last parse on this instance.
			if (!Dimensions.ValidateDimensions(m_iWidth, m_iLength))
			{
				return false;
			}

			// The Datamap is sized before loading, and LoadFile rejects a Datamap that is null or
			// empty. This allocation therefore has to precede the load dialog.
			if (!cDatamap.Allocate(m_iWidth, m_iLength))
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
				return false;
			}

			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.LoadFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				cXform.dlgDatamap = cDatamap;
				// The marquee flag is true for GDI and WIC and false for LIB.
				cXform.dlgUseMarqueeLoadSave = eImageAPI != EImageAPI.LIB;
				return cXform.ShowDialog() == DialogResult.OK;
			}
		}

		private bool Export(EImageAPI eImageAPI, string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			m_eImageAPI = eImageAPI;

			// A cancelled option dialog ends the export before anything is written, so no backup
			// is made.
			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.SaveFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				cXform.dlgColorset = cColorset;
				cXform.dlgDatamap = cDatamap;
				cXform.dlgUseMarqueeLoadSave = eImageAPI != EImageAPI.LIB;
				return cXform.ShowDialog() == DialogResult.OK;
			}
		}

		#endregion

		#region Load and Save

		public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			// A null or empty path, or a null or empty Datamap, returns false without setting an
			// error.
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			switch (m_eImageAPI)
			{
				case EImageAPI.GDI:
					return GDIImage.Datamapx.LoadImage(zFilespec, cDatamap, m_eImportColorSource, cBackgroundWorker);
				case EImageAPI.LIB:
					if (!LibTIF.Image.Read(zFilespec, cDatamap, m_eImportColorSource, cBackgroundWorker))
					{
						return false;
					}
					// Outside raw-file mode, the data read by LibTIF is normalized after reading.
					// In raw mode it is kept exactly as read. The GDI and WIC paths never
					// normalize.
					if (!m_nDoRawFileMode)
					{
						cDatamap.Normalize();
					}
					return true;
				default:
					return LoadFileWIC(zFilespec, cDatamap);
			}
		}

		public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			// The backup is made before any API writes. If the backup fails, the save stops and
			// the existing file is left untouched.
			if (!Filex.CreateFileBackup(zFilespec))
			{
				return false;
			}

			switch (m_eImageAPI)
			{
				case EImageAPI.GDI:
					GDIImage.Common.EGDIImageExportFormat eGDIFormat;
					// RGB24, and any value outside the enum, maps to TIF24.
					switch (m_eExportGDIColorFormat)
					{
						case EExportGDIColorFormat.Indexed8: eGDIFormat = GDIImage.Common.EGDIImageExportFormat.TIF8; break;
						case EExportGDIColorFormat.ARGB32: eGDIFormat = GDIImage.Common.EGDIImageExportFormat.TIF32; break;
						default: eGDIFormat = GDIImage.Common.EGDIImageExportFormat.TIF24; break;
					}
					return GDIImage.Datamapx.SaveImage(zFilespec, eGDIFormat, cDatamap, m_eExportColorSource, m_eExportGDICompression, cBackgroundWorker);
				case EImageAPI.LIB:
					return WriteLIB(zFilespec, cDatamap, cBackgroundWorker);
				default:
					return SaveFileWIC(zFilespec, cDatamap);
			}
		}

		/// <summary>
		/// Grayscale formats go to the writer of their sample type with the chosen file scale; color
		/// formats take the color source.
		/// </summary>
		private bool WriteLIB(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			switch (m_eExportLIBColorFormat)
			{
				case EExportLIBColorFormat.Gray8: return LibTIF.Image.WriteG8(zFilespec, cDatamap, m_eExportLIBCompression, m_eExportFileScale, cBackgroundWorker);
				case EExportLIBColorFormat.Gray16S: return LibTIF.Image.WriteG16S(zFilespec, cDatamap, m_eExportLIBCompression, m_eExportFileScale, cBackgroundWorker);
				case EExportLIBColorFormat.Gray16U: return LibTIF.Image.WriteG16U(zFilespec, cDatamap, m_eExportLIBCompression, m_eExportFileScale, cBackgroundWorker);
				case EExportLIBColorFormat.Gray32S: return LibTIF.Image.WriteG32S(zFilespec, cDatamap, m_eExportLIBCompression, m_eExportFileScale, cBackgroundWorker);
				case EExportLIBColorFormat.Gray32U: return LibTIF.Image.WriteG32U(zFilespec, cDatamap, m_eExportLIBCompression, m_eExportFileScale, cBackgroundWorker);
				case EExportLIBColorFormat.Gray64S: return LibTIF.Image.WriteG64S(zFilespec, cDatamap, m_eExportLIBCompression, m_eExportFileScale, cBackgroundWorker);
				case EExportLIBColorFormat.Gray64U: return LibTIF.Image.WriteG64U(zFilespec, cDatamap, m_eExportLIBCompression, m_eExportFileScale, cBackgroundWorker);
				case EExportLIBColorFormat.Float32: return LibTIF.Image.WriteF32(zFilespec, cDatamap, m_eExportLIBCompression, m_eExportFileScale, cBackgroundWorker);
				case EExportLIBColorFormat.Float64: return LibTIF.Image.WriteF64(zFilespec, cDatamap, m_eExportLIBCompression, m_eExportFileScale, cBackgroundWorker);
				// Gray16U never reaches this line because it has its own case above. The remaining
				// color formats are mapped through ExportLIBTifFormat.
				default: return LibTIF.Image.Write(zFilespec, cDatamap, ExportLIBTifFormat, m_eExportLIBCompression, m_eExportColorSource, cBackgroundWorker);
			}
		}

		#endregion
	}
}
