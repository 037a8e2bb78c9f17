/*
 * Holds the settings shared by mesh formats: import axis flips, the export vertex spacing, origin,
 * Z scale and accuracy, which optional elements to write, and the texture file format and size.
 * Every import and export option except the texture format and resolution is copied from Settings
 * when an instance is constructed; those two start as PNG and Default. The public constants give
 * the accepted range of each numeric export option, and the static lists pair display text with
 * the texture enums by index.
 */
using QUAMERA.HMES.Material;

namespace QUAMERA.HMES.FileFormats
{
	// this is the base class to all mesh file format classes

	class BFileFormatMesh : BFileFormat
	{
		/// <summary>
		/// Range for ExportVertexSpacing; like the other bounds here, the matching property setter
		/// stores values unchecked, so callers clamp against them.
		/// </summary>
		public const int EXPORT_VERTEXSPACING_MINIMUM = 1;
		public const int EXPORT_VERTEXSPACING_MAXIMUM = 65536;

		/// <summary>
		/// These equal int.MinValue and int.MaxValue, so any int origin offset lies in range.
		/// </summary>
		public const int EXPORT_MESHORIGINOFFSET_MINIMUM = -2147483648;
		public const int EXPORT_MESHORIGINOFFSET_MAXIMUM = +2147483647;

		/// <summary>
		/// Z scale range from 0.01 to 250000, with a companion count of 4 fraction digits.
		/// </summary>
		public const float EXPORT_ZSCALE_MINIMUM = 0.01f;
		public const float EXPORT_ZSCALE_MAXIMUM = 250000.0f;
		public const int EXPORT_ZSCALE_DECIMALPLACES = 4;

		/// <summary>
		/// Range for ExportVertexAccuracy, from 1 to 8.
		/// </summary>
		public const int EXPORT_VERTEXACCURACY_MINIMUM = 1;
		public const int EXPORT_VERTEXACCURACY_MAXIMUM = 8;

		/// <summary>
		/// The two texture lists and ETextureFileFormat share one order, so an enum value cast to
		/// int indexes both: PNG is 1, selecting the PNG label and extension. Reordering or adding
		/// a format means changing all three together. The arrays are static and not readonly, so
		/// their elements are shared by every instance and can be replaced at run time.
		/// </summary>
		public static string[] TextureFileFormatList = new string[3] { Properties.Resources.z_BMP_RGBA32, Properties.Resources.z_PNG_RGBA32, Properties.Resources.z_TIF_RGBA32 };
		public static string[] TextureFileFormatExtensionList = new string[3] { Properties.Resources.z_FileExtension_BMP, Properties.Resources.z_FileExtension_PNG, Properties.Resources.z_FileExtension_TIF };
		public enum ETextureFileFormat
		{
			BMP,
			PNG,
			TIF,
		};

		/// <summary>
		/// Same index pairing for resolution: Res4096 casts to 4, selecting the label 4096×4096 and
		/// the size 4096. Default maps to size 0, which names no square size of its own.
		/// </summary>
		public static string[] TextureResolutionList = new string[7] { "Default", "512×512", "1024×1024", "2048×2048", "4096×4096", "8192×8192", "16384×16384" };
		public static int[] TextureResolutionSizeList = new int[7] { 0, 512, 1024, 2048, 4096, 8192, 16384 };
		public enum ETextureResolution
		{
			Default,
			Res512,
			Res1024,
			Res2048,
			Res4096,
			Res8192,
			Res16384,
		};

		/// <summary>
		/// Both flags start false in the constructor and have public setters, so code outside the
		/// class can mark them after construction.
		/// </summary>
		protected bool m_nHasTerreSculptorHeader;
		protected bool m_nHasPropertiesMismatch;

		/// <summary>
		/// Import axis options, copied from Settings.Import.Mesh at construction.
		/// </summary>
		protected bool m_nImportDoFlipYAxis;
		protected bool m_nImportDoSwapYZAxis;

		/// <summary>
		/// Export options, each copied from Settings.Export.Mesh at construction except the texture
		/// format and resolution below.
		/// </summary>
		protected bool m_nExportDoScaleByTerrainSpacing;
		protected int m_iExportVertexSpacing;
		protected bool m_nExportDoCenterXY;
		protected int m_iExportXOriginOffset;
		protected int m_iExportYOriginOffset;
		protected FileLayout.EMeshZOffset m_eExportZOffset;
		protected float m_fExportZScale;
		protected int m_iExportVertexAccuracy;
		protected bool m_nExportDoReverseVertexOrder;
		protected bool m_nExportDoFlipYAxis;
		protected bool m_nExportDoSwapYZAxis;
		protected bool m_nExportDoIncludeObjectName;
		protected bool m_nExportDoIncludeSmoothingGroup;
		protected bool m_nExportDoIncludeTextureCoordinates;
		protected bool m_nExportDoIncludeVertexColors;
		protected bool m_nExportDoCreateMaterial;
		protected bool m_nExportDoSaveTextures;
		/// <summary>
		/// Exposed as ExportTextureFileFormat and ExportTextureResolution, though these field names
		/// lack the Export prefix.
		/// </summary>
		protected ETextureFileFormat m_eTextureFileFormat;
		protected ETextureResolution m_eTextureResolution;

		public BFileFormatMesh()
		{
			m_nHasTerreSculptorHeader = false;
			m_nHasPropertiesMismatch = false;

			m_nImportDoFlipYAxis = Settings.Import.Mesh.DoFlipYAxis;
			m_nImportDoSwapYZAxis = Settings.Import.Mesh.DoSwapYZAxis;

			m_nExportDoScaleByTerrainSpacing = Settings.Export.Mesh.DoScaleByTerrainSpacing;
			m_iExportVertexSpacing = Settings.Export.Mesh.VertexSpacing;
			m_nExportDoCenterXY = Settings.Export.Mesh.DoCenterXY;
			m_iExportXOriginOffset = Settings.Export.Mesh.XOriginOffset;
			m_iExportYOriginOffset = Settings.Export.Mesh.YOriginOffset;
			m_eExportZOffset = Settings.Export.Mesh.ZOffset;
			m_fExportZScale = Settings.Export.Mesh.ZScale;
			m_iExportVertexAccuracy = Settings.Export.Mesh.VertexAccuracy;
			m_nExportDoReverseVertexOrder = Settings.Export.Mesh.DoReverseVertexOrder;
			m_nExportDoFlipYAxis = Settings.Export.Mesh.DoFlipYAxis;
			m_nExportDoSwapYZAxis = Settings.Export.Mesh.DoSwapYZAxis;
			m_nExportDoIncludeObjectName = Settings.Export.Mesh.DoIncludeObjectName;
			m_nExportDoIncludeSmoothingGroup = Settings.Export.Mesh.DoIncludeSmoothingGroup;
			m_nExportDoIncludeTextureCoordinates = Settings.Export.Mesh.DoIncludeTextureCoordinates;
			m_nExportDoIncludeVertexColors = Settings.Export.Mesh.DoIncludeVertexColors;
			m_nExportDoCreateMaterial = Settings.Export.Mesh.DoCreateMaterial;
			m_nExportDoSaveTextures = Settings.Export.Mesh.DoSaveTextures;
			// Fixed start values rather than settings, so each new instance exports textures as
			// PNG at the Default resolution until changed.
			m_eTextureFileFormat = ETextureFileFormat.PNG;
			m_eTextureResolution = ETextureResolution.Default;
		}

		public bool HasTerreSculptorHeader
		{
			get { return m_nHasTerreSculptorHeader; }
			set { m_nHasTerreSculptorHeader = value; }
		}

		public bool HasPropertiesMismatch
		{
			get { return m_nHasPropertiesMismatch; }
			set { m_nHasPropertiesMismatch = value; }
		}

		public bool ImportDoFlipYAxis
		{
			get { return m_nImportDoFlipYAxis; }
			set { m_nImportDoFlipYAxis = value; }
		}

		public bool ImportDoSwapYZAxis
		{
			get { return m_nImportDoSwapYZAxis; }
			set { m_nImportDoSwapYZAxis = value; }
		}

		public bool ExportDoScaleByTerrainSpacing
		{
			get { return m_nExportDoScaleByTerrainSpacing; }
			set { m_nExportDoScaleByTerrainSpacing = value; }
		}

		public int ExportVertexSpacing
		{
			get { return m_iExportVertexSpacing; }
			set { m_iExportVertexSpacing = value; }
		}

		public bool ExportDoCenterXY
		{
			get { return m_nExportDoCenterXY; }
			set { m_nExportDoCenterXY = value; }
		}

		public int ExportXOriginOffset
		{
			get { return m_iExportXOriginOffset; }
			set { m_iExportXOriginOffset = value; }
		}

		public int ExportYOriginOffset
		{
			get { return m_iExportYOriginOffset; }
			set { m_iExportYOriginOffset = value; }
		}

		public FileLayout.EMeshZOffset ExportZOffset
		{
			get { return m_eExportZOffset; }
			set { m_eExportZOffset = value; }
		}

		public float ExportZScale
		{
			get { return m_fExportZScale; }
			set { m_fExportZScale = value; }
		}

		public int ExportVertexAccuracy
		{
			get { return m_iExportVertexAccuracy; }
			set { m_iExportVertexAccuracy = value; }
		}

		public bool ExportDoReverseVertexOrder
		{
			get { return m_nExportDoReverseVertexOrder; }
			set { m_nExportDoReverseVertexOrder = value; }
		}

		public bool ExportDoFlipYAxis
		{
			get { return m_nExportDoFlipYAxis; }
			set { m_nExportDoFlipYAxis = value; }
		}

		public bool ExportDoSwapYZAxis
		{
			get { return m_nExportDoSwapYZAxis; }
			set { m_nExportDoSwapYZAxis = value; }
		}

		public bool ExportDoIncludeObjectName
		{
			get { return m_nExportDoIncludeObjectName; }
			set { m_nExportDoIncludeObjectName = value; }
		}

		public bool ExportDoIncludeSmoothingGroup
		{
			get { return m_nExportDoIncludeSmoothingGroup; }
			set { m_nExportDoIncludeSmoothingGroup = value; }
		}

		public bool ExportDoIncludeTextureCoordinates
		{
			get { return m_nExportDoIncludeTextureCoordinates; }
			set { m_nExportDoIncludeTextureCoordinates = value; }
		}

		public bool ExportDoIncludeVertexColors
		{
			get { return m_nExportDoIncludeVertexColors; }
			set { m_nExportDoIncludeVertexColors = value; }
		}

		public bool ExportDoCreateMaterial
		{
			get { return m_nExportDoCreateMaterial; }
			set { m_nExportDoCreateMaterial = value; }
		}

		public bool ExportDoSaveTextures
		{
			get { return m_nExportDoSaveTextures; }
			set { m_nExportDoSaveTextures = value; }
		}

		public ETextureFileFormat ExportTextureFileFormat
		{
			get { return m_eTextureFileFormat; }
			set { m_eTextureFileFormat = value; }
		}

		/// <summary>
		/// Its integer value indexes TextureResolutionList and TextureResolutionSizeList, so
		/// Default yields a size of 0.
		/// </summary>
		public ETextureResolution ExportTextureResolution
		{
			get { return m_eTextureResolution; }
			set { m_eTextureResolution = value; }
		}
	}
}
