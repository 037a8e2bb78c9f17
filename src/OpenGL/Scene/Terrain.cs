/*
 * Builds an OpenGL terrain from a source height Datamap. Create picks a working datamap at the
 * resolution of the current LOD mode: the source itself when it is small enough, otherwise a
 * resampled copy with wider vertex spacing. It then splits that datamap into grid Sections of up
 * to 256 samples per side, fills and binds each Section's arrays, and loads one texture. Render,
 * RenderBounds, UpdateColors, SaveVertexColorsToBitmap and the memory statistics walk the first
 * m_iTotalSectionCount entries of the section array, while GetCollisionYAtXZ reads heights
 * straight from the working datamap. ReadBlock and WriteBlock persist the LOD mode and the shared
 * TerrainProperties spacing and scale in a versioned block. Release frees the sections, datamap
 * and texture and resets state through Default, keeping the source datamap and colorset.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Runtime.InteropServices;

using QUAMERA.HMES.Math3D;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.OpenGL.Objects;
using Common = QUAMERA.HMES.Material.Common;

namespace QUAMERA.HMES.OpenGL.Scene
{
	using Section = QUAMERA.HMES.OpenGL.Objects.Terrain.Section;

	/// <summary>
	/// Holds the GPU-side terrain sections and the sizes derived from them; m_nIsValid becomes true
	/// only at the end of a successful Create and goes false again through Default.
	/// </summary>
	internal class Terrain
	{
		/// <summary> TerrainLODMode constants </summary>
		public const ETerrainLODMode TERRAINLODMODE_MINIMUM = ETerrainLODMode.Aggressive;
		public const ETerrainLODMode TERRAINLODMODE_MAXIMUM = ETerrainLODMode.High;
		public const ETerrainLODMode TERRAINLODMODE_DEFAULT = ETerrainLODMode.Aggressive;
		/// <summary>
		/// Number of ETerrainLODMode members; ValidateProperties treats COUNT - 1 as the highest
		/// legal mode index.
		/// </summary>
		public const int TERRAINLODMODE_COUNT = 3;
		/// <summary> TerrainLODResolution constants </summary>
		public const EAggressiveLODResolution AGGRESSIVELODRESOLUTION_MINIMUM = EAggressiveLODResolution.res512;
		public const EAggressiveLODResolution AGGRESSIVELODRESOLUTION_MAXIMUM = EAggressiveLODResolution.res1024;
		public const EAggressiveLODResolution AGGRESSIVELODRESOLUTION_DEFAULT = EAggressiveLODResolution.res1024;
		/// <summary>
		/// The *_VALUE constants give the sample counts at the enum limits; the enum members
		/// themselves are indexes starting at 0, not sizes.
		/// </summary>
		public const int AGGRESSIVELODRESOLUTION_MINIMUM_VALUE = 512;
		public const int AGGRESSIVELODRESOLUTION_MAXIMUM_VALUE = 1024;
		public const int AGGRESSIVELODRESOLUTION_DEFAULT_VALUE = 1024;
		public const int AGGRESSIVELODRESOLUTION_COUNT = 3;
		public const ENormalLODResolution NORMALLODRESOLUTION_MINIMUM = ENormalLODResolution.res2048;
		public const ENormalLODResolution NORMALLODRESOLUTION_MAXIMUM = ENormalLODResolution.res4096;
		public const ENormalLODResolution NORMALLODRESOLUTION_DEFAULT = ENormalLODResolution.res4096;
		public const int NORMALLODRESOLUTION_MINIMUM_VALUE = 2048;
		public const int NORMALLODRESOLUTION_MAXIMUM_VALUE = 4096;
		public const int NORMALLODRESOLUTION_DEFAULT_VALUE = 4096;
		public const int NORMALLODRESOLUTION_COUNT = 3;
		/// <summary>
		/// High has a single choice, so its minimum, maximum and default are all 8192 and its count
		/// is 1.
		/// </summary>
		public const EHighLODResolution HIGHLODRESOLUTION_MINIMUM = EHighLODResolution.res8192;
		public const EHighLODResolution HIGHLODRESOLUTION_MAXIMUM = EHighLODResolution.res8192;
		public const EHighLODResolution HIGHLODRESOLUTION_DEFAULT = EHighLODResolution.res8192;
		public const int HIGHLODRESOLUTION_MINIMUM_VALUE = 8192;
		public const int HIGHLODRESOLUTION_MAXIMUM_VALUE = 8192;
		public const int HIGHLODRESOLUTION_DEFAULT_VALUE = 8192;
		public const int HIGHLODRESOLUTION_COUNT = 1;
		/// <summary>
		/// Members are 0, 1 and 2 in order, so a mode value can index TerrainLODModeList directly;
		/// Create maps each mode to a resolution from Settings.Scene.
		/// </summary>
		public enum ETerrainLODMode : int
		{
			Aggressive = 0,
			Normal, High
		}
		/// <summary>
		/// Display names in enum order: index 0 is Aggressive, 1 is Normal, 2 is High.
		/// </summary>
		public static string[] TerrainLODModeList = new string[]
		{
			Properties.Resources.zTerrain_LODMode_Aggressive,
			Properties.Resources.zTerrain_LODMode_Normal,
			Properties.Resources.zTerrain_LODMode_High
		};
		public enum EAggressiveLODResolution : int
		{
			res512 = 0,
			res768, res1024
		}
		/// <summary>
		/// Parallel to EAggressiveLODResolution: entry i is the sample count for enum value i, so
		/// res768 (value 1) gives 768.
		/// </summary>
		public static int[] AggressiveLODResolutionValue = new int[]
		{
			512, 768, 1024
		};
		/// <summary>
		/// Text forms of the same values, in the same order, for display lists.
		/// </summary>
		public static string[] AggressiveLODResolutionList = new string[]
		{
			"512", "768", "1024"
		};
		public enum ENormalLODResolution : int
		{
			res2048 = 0,
			res3072, res4096
		}
		/// <summary>
		/// Parallel to ENormalLODResolution: res3072 (value 1) gives 3072.
		/// </summary>
		public static int[] NormalLODResolutionValue = new int[]
		{
			2048, 3072, 4096
		};
		public static string[] NormalLODResolutionList = new string[]
		{
			"2048", "3072", "4096"
		};
		public enum EHighLODResolution : int
		{
			res8192 = 0
		}
		/// <summary>
		/// Single entry matching the only EHighLODResolution member.
		/// </summary>
		public static int[] HighLODResolutionValue = new int[]
		{
			8192
		};
		public static string[] HighLODResolutionList = new string[]
		{
			"8192"
		};

		/// <summary> Structure for FileBlock </summary>
		private const string FILE_BLOCK_NAME = "OpenGLSceneTerrain";
		/// <summary>
		/// Version stamps: WriteBlock always writes version 2, and ReadBlock accepts version 1 or
		/// 2.
		/// </summary>
		private const uint FILE_BLOCK_VERSION_1 = 0x01000000;
		private const uint FILE_BLOCK_VERSION_2 = 0x02000000;
		/// <summary>
		/// The two sizes differ by 16 bytes: version 2 adds one float (4 bytes) to the properties
		/// and 12 bytes of padding.
		/// </summary>
		private const long FILE_BLOCK_SIZE_1 = 80L;
		private const long FILE_BLOCK_SIZE_2 = 96L;
		/// <summary>
		/// Property bytes per version: int LOD mode + float SpacingX + float SpacingH + int ScaleH
		/// is 16, and version 2 adds the float SpacingY for 20.
		/// </summary>
		private const long FILE_BLOCK_PROPERTIES_LENGTH_1 = 16L;
		private const long FILE_BLOCK_PROPERTIES_LENGTH_2 = 20L;
		/// <summary>
		/// Padding read or written after the properties; version 1 has none.
		/// </summary>
		private const int FILE_BLOCK_PADDING_1 = 0;
		private const int FILE_BLOCK_PADDING_2 = 12;
		/// <summary> Constants </summary>
		private const int PROPERTIES_COUNT = 5;
		/// <summary> OpenGL constants </summary>
		private const int GL_NO_ERROR = 0;
		/// <summary>
		/// OpenGL enum values passed to the API wrappers in Render and to Texture.Bind.
		/// </summary>
		private const int GL_TEXTURE_2D = 0x0DE1;
		private const int GL_COLOR_ARRAY = 0x8076;
		private const int GL_TEXTURE_COORD_ARRAY = 0x8078;
		private const int GL_REPEAT = 0x2901;

		/// <summary> Members </summary>
		private Datamap m_cSourceDatamap;
		/// <summary>
		/// Working datamap the sections are built from; it is either the same object as the source
		/// datamap or a resampled copy, as recorded by m_nDatamapIsAllocated.
		/// </summary>
		private Datamap m_cTerrainDatamap;
		/// <summary>
		/// Passed to every section's UpdateColorArray in Create and UpdateColors.
		/// </summary>
		private Colorset m_cColorset;
		private bool m_nIsValid;
		/// <summary>
		/// True only when CreateLocalDatamap allocated m_cTerrainDatamap itself, so that
		/// ReleaseDatamap releases only its own copy and not a shared source datamap.
		/// </summary>
		private bool m_nDatamapIsAllocated;
		/// <summary>
		/// World width and length, truncated to int from sample count times vertex spacing; section
		/// world positions are measured from half of these.
		/// </summary>
		private int m_iWidth;
		private int m_iLength;
		private float m_fHeight;
		/// <summary>
		/// Terrain bounds centred on the origin, half the world size each way; GetCollisionYAtXZ
		/// rejects points outside them.
		/// </summary>
		private float m_fExtentsX0;
		private float m_fExtentsZ0;
		private float m_fExtentsX1;
		private float m_fExtentsZ1;
		private ETerrainLODMode m_eTerrainLODMode;
		/// <summary>
		/// Vertex spacing after LOD resampling: the TerrainProperties spacing times the
		/// source-to-working size ratio.
		/// </summary>
		private float m_fVertexSpacingXALOD;
		private float m_fVertexSpacingZALOD;
		private bool m_nIsVisible;
		private bool m_nIsDebugMode;
		private bool m_nDoDesignerOverlay;
		/// <summary>
		/// Counts from the last Render pass.
		/// </summary>
		private int m_iTotalSectionsRendered;
		private int m_iTotalTrianglesRendered;
		/// <summary>
		/// Section grid: *Sections counts full 256-sample sections per axis, *EdgeSamples is the
		/// sample count of the last, partial column or row, and the Total* counts include that
		/// edge.
		/// </summary>
		private int m_iTotalSectionCount;
		private int m_iTotalWidthSections;
		private int m_iTotalLengthSections;
		private int m_iWidthSections;
		private int m_iLengthSections;
		private int m_iWidthEdgeSamples;
		private int m_iLengthEdgeSamples;
		/// <summary>
		/// Fixed capacity for sections. With the 8192 maximum listed above, 8192 / 255 gives 32
		/// full sections and a remainder of 32 edge samples, so there are 33 per axis and 33 * 33 =
		/// 1089.
		/// </summary>
		private Section[] m_caGLTerrainSections = new Section[1089];
		/// <summary>
		/// One OpenGL texture name, generated in LoadTexture and bound in Render.
		/// </summary>
		private int[] m_iaTextureList = new int[1];

		/// <summary> Memory use members </summary>
		private long m_lMemoryUseTotal;
		/// <summary>
		/// Totals summed from all sections by GetMemoryUse after each Create.
		/// </summary>
		private long m_lMemoryUseIndex;
		private long m_lMemoryUseVertex;
		private long m_lMemoryUseNormal;
		private long m_lMemoryUseTexCoord;
		private long m_lMemoryUseColor;

		#region///// Public Interface

		/// <summary> Constructor </summary>
		public Terrain()
		{
			// Default reads the LOD mode from Settings.Scene, so a new instance starts in the
			// configured mode.
			Default();
		}

		/// <summary> Properties: Block </summary>
		public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
		/// <summary>
		/// Reports version 2 and its size, because WriteBlock writes only that layout.
		/// </summary>
		public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION_2; } }
		public static long FileBlockSize { get { return FILE_BLOCK_SIZE_2; } }

		/// <summary> Properties: Members </summary>
		public Datamap Datamap { get { return m_cSourceDatamap; } set { m_cSourceDatamap = value; } }
		/// <summary>
		/// A new colorset reaches the sections only on the next UpdateColors or Create.
		/// </summary>
		public Colorset Colorset { get { return m_cColorset; } set { m_cColorset = value; } }
		/// <summary>
		/// Read-only: the working datamap after Create, null after Default.
		/// </summary>
		public Datamap DatamapTerrain { get { return m_cTerrainDatamap; } }
		public bool IsValid { get { return m_nIsValid; } }
		public int Width { get { return m_iWidth; } }
		public int Length { get { return m_iLength; } }
		public float Height { get { return m_fHeight; } }
		/// <summary>
		/// Setting the mode leaves existing sections unchanged until the next Create.
		/// </summary>
		public ETerrainLODMode TerrainLODMode { get { return m_eTerrainLODMode; } set { m_eTerrainLODMode = value; } }
		public bool IsVisible { get { return m_nIsVisible; } set { m_nIsVisible = value; } }
		public bool IsDebugMode { get { return m_nIsDebugMode; } set { m_nIsDebugMode = value; } }
		/// <summary>
		/// Read by UpdateColors, which adds the designer colors on top of the colorset colors.
		/// </summary>
		public bool DoDesignerOverlay { get { return m_nDoDesignerOverlay; } set { m_nDoDesignerOverlay = value; } }
		public float ExtentsX0 { get { return m_fExtentsX0; } }
		public float ExtentsZ0 { get { return m_fExtentsZ0; } }
		public float ExtentsX1 { get { return m_fExtentsX1; } }
		public float ExtentsZ1 { get { return m_fExtentsZ1; } }

		/// <summary> Properties: Statistics </summary>
		public int RenderedSections { get { if (!m_nIsVisible) { return 0; } return m_iTotalSectionsRendered; } }
		/// <summary>
		/// Both statistics report zero while the terrain is hidden, whatever the last Render
		/// counted.
		/// </summary>
		public int RenderedTriangles { get { if (!m_nIsVisible) { return 0; } return m_iTotalTrianglesRendered; } }
		public int TotalSections { get { return m_iTotalSectionCount; } }
		public int TotalWidthSections { get { return m_iTotalWidthSections; } }
		public int TotalLengthSections { get { return m_iTotalLengthSections; } }
		/// <summary>
		/// These read the working datamap, so they reflect the LOD-reduced size, not the source
		/// size.
		/// </summary>
		public long TotalTriangles { get { if (Datamap.IsNullOrEmpty(m_cTerrainDatamap)) { return 0; } return m_cTerrainDatamap.Triangles; } }
		public int VertexCountWidth { get { if (Datamap.IsNullOrEmpty(m_cTerrainDatamap)) { return 0; } return m_cTerrainDatamap.Width; } }
		public int VertexCountLength { get { if (Datamap.IsNullOrEmpty(m_cTerrainDatamap)) { return 0; } return m_cTerrainDatamap.Length; } }

		/// <summary> Properties: Memory Use </summary>
		public long MemoryUseTotal { get { return m_lMemoryUseTotal; } }
		public long MemoryUseIndex { get { return m_lMemoryUseIndex; } }
		public long MemoryUseVertex { get { return m_lMemoryUseVertex; } }
		public long MemoryUseNormal { get { return m_lMemoryUseNormal; } }
		public long MemoryUseTexCoord { get { return m_lMemoryUseTexCoord; } }
		public long MemoryUseColor { get { return m_lMemoryUseColor; } }


		/// <summary> Methods: Terrain </summary>
		public void Default()
		{
			// Resets derived state only. The source datamap, colorset, extents, LOD vertex
			// spacing, section array entries and texture name are left as they are, so GPU
			// resources are released first, as Release does.
			m_cTerrainDatamap = null;
			m_nIsValid = false;
			m_iWidth = 0;
			m_iLength = 0;
			m_fHeight = 0;
			// The mode comes from the application settings rather than from a fixed constant.
			m_eTerrainLODMode = Settings.Scene.TerrainLODMode;
			m_nIsVisible = true;
			m_nIsDebugMode = false;
			m_nDoDesignerOverlay = false;
			m_iTotalSectionsRendered = 0;
			m_iTotalTrianglesRendered = 0;
			m_iTotalSectionCount = 0;
			m_iTotalWidthSections = 0;
			m_iTotalLengthSections = 0;
			m_iWidthSections = 0;
			m_iLengthSections = 0;
			m_iWidthEdgeSamples = 0;
			m_iLengthEdgeSamples = 0;
			m_lMemoryUseTotal = 0;
			m_lMemoryUseIndex = 0;
			m_lMemoryUseVertex = 0;
			m_lMemoryUseNormal = 0;
			m_lMemoryUseTexCoord = 0;
			m_lMemoryUseColor = 0;
		}

		/// <summary> Set terrain properties to their default values </summary>
		public void DefaultSpacing()
		{
			// Resets the shared TerrainProperties spacing and scale, which ReadBlock, WriteBlock
			// and Create all read.
			TerrainProperties.Default();
		}

		/// <summary> Create the scene terrain </summary>
		public bool Create()
		{
			// A null, empty or invalid source returns false before anything is released, so a
			// previously created terrain stays in place.
			if (Datamap.IsNullOrEmpty(m_cSourceDatamap) ||
				!m_cSourceDatamap.IsValid)
			{
				return false;
			}
			/// <summary> Release the terrain </summary>
			ReleaseDatamap();
			// Must run before the section counts below are recomputed, because ReleaseSections
			// walks the old m_iTotalSectionCount.
			ReleaseSections();

			/// <summary> Create the terrain datamap at the resolution of the LOD mode </summary>
			switch (m_eTerrainLODMode)
			{
				// An out-of-range mode falls through to the Aggressive resolution.
				default:
				case ETerrainLODMode.Aggressive: 	CreateLocalDatamap(Settings.Scene.AggressiveLODResolutionValue); break;
				case ETerrainLODMode.Normal: 		CreateLocalDatamap(Settings.Scene.NormalLODResolutionValue); break;
				case ETerrainLODMode.High: 			CreateLocalDatamap(Settings.Scene.HighLODResolutionValue); break;
			}

			/// <summary> Create the material if needed </summary>
			switch (Common.MaterialType)
			{
				// Material data is sized from the working datamap, so this step has to follow
				// CreateLocalDatamap.
				case Common.EMaterialType.Layer: 		Layer.Create(m_cTerrainDatamap.Width, m_cTerrainDatamap.Length); break;
				case Common.EMaterialType.Colormap: 	Colormap.Create(m_cTerrainDatamap.Width, m_cTerrainDatamap.Length); break;
				case Common.EMaterialType.AutoMaterial: AutoMaterial.Create(m_cTerrainDatamap); break;
			}

			/// <summary> Set the descriptive fields </summary>
			m_iWidth = (int)(m_cTerrainDatamap.Width * m_fVertexSpacingXALOD);
			m_iLength = (int)(m_cTerrainDatamap.Length * m_fVertexSpacingZALOD);
			// Height is the datamap range scaled by ScaleH / 100 and by SpacingH; a range of 100
			// with ScaleH 200 and SpacingH 1 gives 200.
			m_fHeight = (float)(m_cTerrainDatamap.Range) * ((float)TerrainProperties.ScaleH / 100.0f) * (float)TerrainProperties.SpacingH;
			m_fExtentsX0 = -(m_cTerrainDatamap.Width * m_fVertexSpacingXALOD / 2);
			m_fExtentsZ0 = -(m_cTerrainDatamap.Length * m_fVertexSpacingZALOD / 2);
			m_fExtentsX1 = (m_cTerrainDatamap.Width * m_fVertexSpacingXALOD / 2);
			m_fExtentsZ1 = (m_cTerrainDatamap.Length * m_fVertexSpacingZALOD / 2);

			/// <summary> Create vertex arrays </summary>
			/// <summary> Special case if within max section size of vertexes per axis, create one section </summary>
			if (m_cTerrainDatamap.Width <= 256 &&
				m_cTerrainDatamap.Length <= 256)
			{
				// Up to 256 x 256 samples fit in one section, which is then described entirely by
				// the edge sample counts.
				m_iWidthSections = 0;
				m_iLengthSections = 0;
				m_iWidthEdgeSamples = m_cTerrainDatamap.Width;
				m_iLengthEdgeSamples = m_cTerrainDatamap.Length;
				m_iTotalWidthSections = 1;
				m_iTotalLengthSections = 1;
				m_iTotalSectionCount = 1;
			}
			else
			{
				// Sections step by 255 samples but are 256 wide, so neighbours share one row or
				// column of vertices; the edge section starts at Sections * 255 and takes the
				// remaining samples.
				m_iWidthSections = (m_cTerrainDatamap.Width / 255);
				m_iLengthSections = (m_cTerrainDatamap.Length / 255);
				// Example: width 1024 gives 4 full sections starting at 0, 255, 510 and 765, plus
				// 4 edge samples starting at 1020 that cover samples 1020 to 1023.
				m_iWidthEdgeSamples = (m_cTerrainDatamap.Width % 255);
				m_iLengthEdgeSamples = (m_cTerrainDatamap.Length % 255);
				// An exact multiple of 255 would leave no edge, so one full section becomes a
				// 255-sample edge instead; width 765 gives 2 full sections and an edge of 255
				// starting at 510.
				if (m_iWidthEdgeSamples == 0)
				{
					m_iWidthSections--;
					m_iWidthEdgeSamples = 255;
				}
				if (m_iLengthEdgeSamples == 0)
				{
					m_iLengthSections--;
					m_iLengthEdgeSamples = 255;
				}
				// After the adjustment above, the edge counts are never zero here, so each axis
				// gets one more section than its full count; width and length 1024 give 5 x 5 = 25
				// sections.
				m_iTotalWidthSections = m_iWidthSections;
				if (m_iWidthEdgeSamples != 0) { m_iTotalWidthSections++; }
				m_iTotalLengthSections = m_iLengthSections;
				if (m_iLengthEdgeSamples != 0) { m_iTotalLengthSections++; }
				m_iTotalSectionCount = m_iTotalWidthSections * m_iTotalLengthSections;
			}

			/// <summary> Output data </summary>
			string sString;
			// Debug log of the grid layout for each axis.
			sString = Properties.Resources.zTerrain_EventLog_TotalWidthSections + " " + Convert.ToString(m_iTotalWidthSections) + ", " +
				Properties.Resources.zTerrain_EventLog_WidthSections + " " + Convert.ToString(m_iWidthSections) + ", " +
				Properties.Resources.zTerrain_EventLog_WidthEdgeSamples + " " + Convert.ToString(m_iWidthEdgeSamples);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, MethodBase.GetCurrentMethod(), sString);
			sString = Properties.Resources.zTerrain_EventLog_TotalLengthSections + " " + Convert.ToString(m_iTotalLengthSections) + ", " +
				Properties.Resources.zTerrain_EventLog_LengthSections + " " + Convert.ToString(m_iLengthSections) + ", " +
				Properties.Resources.zTerrain_EventLog_LengthEdgeSamples + " " + Convert.ToString(m_iLengthEdgeSamples);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, MethodBase.GetCurrentMethod(), sString);

			/// <summary> Calculate texture interval </summary>
			float fTextureUInterval;
			// Texture coordinate step per sample is the tiling repeat count spread over the
			// datamap size; a tiling of 8 over 1024 samples is 0.0078125 per sample.
			float fTextureVInterval;
			switch (Common.MaterialType)
			{
				// Every material except Texture uses the detail texture tiling; only the Texture
				// material uses its own tiling.
				case Common.EMaterialType.Grayscale:
				case Common.EMaterialType.Colorset:
				case Common.EMaterialType.Layer:
				case Common.EMaterialType.Colormap:
				case Common.EMaterialType.AutoMaterial:
				default:
				{
					fTextureUInterval = (Common.DetailTextureUTiling / (float)m_cTerrainDatamap.Width);
					fTextureVInterval = (Common.DetailTextureVTiling / (float)m_cTerrainDatamap.Length);
					break;
				}
				case Common.EMaterialType.Texture:
				{
					fTextureUInterval = (Common.TextureUTiling / (float)m_cTerrainDatamap.Width);
					fTextureVInterval = (Common.TextureVTiling / (float)m_cTerrainDatamap.Length);
					break;
				}
			}

			/// <summary> If one section </summary>
			if (m_iTotalSectionCount == 1)
			{
				// The single section covers the whole datamap from offset 0, with its corner at
				// the negative half of the int world size on X and Z.
				m_caGLTerrainSections[0] = new Section();
				m_caGLTerrainSections[0].DatamapSource = m_cTerrainDatamap;
				m_caGLTerrainSections[0].VertexSpacingX = m_fVertexSpacingXALOD;
				m_caGLTerrainSections[0].VertexSpacingY = (float)TerrainProperties.SpacingH;
				m_caGLTerrainSections[0].VertexSpacingZ = m_fVertexSpacingZALOD;
				m_caGLTerrainSections[0].TerrainScaleY = TerrainProperties.ScaleH;
				m_caGLTerrainSections[0].TextureUStart = 0.0f;
				m_caGLTerrainSections[0].TextureUInterval = fTextureUInterval;
				m_caGLTerrainSections[0].TextureVStart = 0.0f;
				m_caGLTerrainSections[0].TextureVInterval = fTextureVInterval;
				m_caGLTerrainSections[0].SectionXOffset = 0;
				m_caGLTerrainSections[0].SectionYOffset = 0;
				m_caGLTerrainSections[0].SectionWidth = m_iWidthEdgeSamples;
				m_caGLTerrainSections[0].SectionLength = m_iLengthEdgeSamples;
				m_caGLTerrainSections[0].WorldXPosition = -(float)(m_iWidth / 2);
				m_caGLTerrainSections[0].WorldZPosition = -(float)(m_iLength / 2);
				m_caGLTerrainSections[0].IsDebugMode = m_nIsDebugMode;
				// Every section kind uses this call order: all properties are set first, then
				// CreateSection, bounds, the index, vertex, normal, texture coordinate and color
				// arrays, and BindVBO last.
				m_caGLTerrainSections[0].CreateSection();
				m_caGLTerrainSections[0].CalculateSectionBounds();
				m_caGLTerrainSections[0].UpdateIndexArray();
				m_caGLTerrainSections[0].UpdateVertexArray();
				m_caGLTerrainSections[0].UpdateNormalArray();
				m_caGLTerrainSections[0].UpdateTexCoordArray();
				m_caGLTerrainSections[0].UpdateColorArray(m_cColorset);
				m_caGLTerrainSections[0].BindVBO();
				sString = Properties.Resources.zTerrain_EventLog_Section + " " + Convert.ToString(0) + ", " +
					Properties.Resources.zTerrain_EventLog_SectionWidth + " " + Convert.ToString(m_iWidthEdgeSamples) + ", " +
					Properties.Resources.zTerrain_EventLog_SectionLength + " " + Convert.ToString(m_iLengthEdgeSamples) + ", " +
					Properties.Resources.zTerrain_EventLog_SectionXOffset + " " + Convert.ToString(0) + ", " +
					Properties.Resources.zTerrain_EventLog_SectionYOffset + " " + Convert.ToString(0);
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, MethodBase.GetCurrentMethod(), sString);
			}
			/// <summary> Else sectioned: full sections, right edge, upper edge, upper right corner </summary>
			else
			{
				// iIndex runs through m_caGLTerrainSections in build order: all full sections row
				// by row, then the right edge column, the upper edge row and the corner. An index
				// therefore does not map directly to a grid position.
				int iIndex = 0;
				float fLocalWorldXPosition;
				float fLocalWorldZPosition = -(m_iLength / 2);

				// The outer loop walks rows along Z and the inner loop walks columns along X; X
				// resets to the left edge for each row.
				for (int iHeight = 0; iHeight < m_iLengthSections; iHeight++)
				{
					/// <summary> Set world position </summary>
					fLocalWorldXPosition = -(m_iWidth / 2);

					for (int iWidth = 0; iWidth < m_iWidthSections; iWidth++)
					{
						m_caGLTerrainSections[iIndex] = new Section();
						m_caGLTerrainSections[iIndex].DatamapSource = m_cTerrainDatamap;
						m_caGLTerrainSections[iIndex].VertexSpacingX = m_fVertexSpacingXALOD;
						m_caGLTerrainSections[iIndex].VertexSpacingY = (float)TerrainProperties.SpacingH;
						m_caGLTerrainSections[iIndex].VertexSpacingZ = m_fVertexSpacingZALOD;
						m_caGLTerrainSections[iIndex].TerrainScaleY = TerrainProperties.ScaleH;
						// The texture start matches the sample offset, so coordinates continue
						// across the vertex that neighbouring sections share.
						m_caGLTerrainSections[iIndex].TextureUStart = ((float)iWidth * 255 * fTextureUInterval);
						m_caGLTerrainSections[iIndex].TextureUInterval = fTextureUInterval;
						m_caGLTerrainSections[iIndex].TextureVStart = ((float)iHeight * 255 * fTextureVInterval);
						m_caGLTerrainSections[iIndex].TextureVInterval = fTextureVInterval;
						// SectionYOffset is the datamap row offset, which corresponds to world Z.
						m_caGLTerrainSections[iIndex].SectionXOffset = (iWidth * 255);
						m_caGLTerrainSections[iIndex].SectionYOffset = (iHeight * 255);
						m_caGLTerrainSections[iIndex].SectionWidth = 256;
						m_caGLTerrainSections[iIndex].SectionLength = 256;
						m_caGLTerrainSections[iIndex].WorldXPosition = fLocalWorldXPosition;
						m_caGLTerrainSections[iIndex].WorldZPosition = fLocalWorldZPosition;
						m_caGLTerrainSections[iIndex].IsDebugMode = m_nIsDebugMode;
						m_caGLTerrainSections[iIndex].CreateSection();
						m_caGLTerrainSections[iIndex].CalculateSectionBounds();
						m_caGLTerrainSections[iIndex].UpdateIndexArray();
						m_caGLTerrainSections[iIndex].UpdateVertexArray();
						m_caGLTerrainSections[iIndex].UpdateNormalArray();
						m_caGLTerrainSections[iIndex].UpdateTexCoordArray();
						m_caGLTerrainSections[iIndex].UpdateColorArray(m_cColorset);
						m_caGLTerrainSections[iIndex].BindVBO();
						sString = Properties.Resources.zTerrain_EventLog_Section + " " + Convert.ToString(iIndex) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionWidth + " " + Convert.ToString(256) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionLength + " " + Convert.ToString(256) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionXOffset + " " + Convert.ToString(iWidth * 255) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionYOffset + " " + Convert.ToString(iHeight * 255);
						DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, MethodBase.GetCurrentMethod(), sString);
						iIndex++;
						/// <summary> Next position </summary>
						fLocalWorldXPosition += (255 * m_fVertexSpacingXALOD);
					}
					/// <summary> Next position </summary>
					fLocalWorldZPosition += (255 * m_fVertexSpacingZALOD);
				}

				/// <summary> Right Edge </summary>
				if (m_iWidthEdgeSamples > 0)
				{
					// The right edge column sits after the last full column, at X offset
					// m_iWidthSections * 255 samples, with one section per full row.
					fLocalWorldXPosition = -(m_iWidth / 2) + (m_iWidthSections * 255 * m_fVertexSpacingXALOD);
					fLocalWorldZPosition = -(m_iLength / 2);

					for (int iHeight = 0; iHeight < m_iLengthSections; iHeight++)
					{
						m_caGLTerrainSections[iIndex] = new Section();
						m_caGLTerrainSections[iIndex].DatamapSource = m_cTerrainDatamap;
						m_caGLTerrainSections[iIndex].VertexSpacingX = m_fVertexSpacingXALOD;
						m_caGLTerrainSections[iIndex].VertexSpacingY = (float)TerrainProperties.SpacingH;
						m_caGLTerrainSections[iIndex].VertexSpacingZ = m_fVertexSpacingZALOD;
						m_caGLTerrainSections[iIndex].TerrainScaleY = TerrainProperties.ScaleH;
						m_caGLTerrainSections[iIndex].TextureUStart = ((float)m_iWidthSections * 255 * fTextureUInterval);
						m_caGLTerrainSections[iIndex].TextureUInterval = fTextureUInterval;
						m_caGLTerrainSections[iIndex].TextureVStart = ((float)iHeight * 255 * fTextureVInterval);
						m_caGLTerrainSections[iIndex].TextureVInterval = fTextureVInterval;
						m_caGLTerrainSections[iIndex].SectionXOffset = (m_iWidthSections * 255);
						m_caGLTerrainSections[iIndex].SectionYOffset = (iHeight * 255);
						// Only the width is partial here; each of these sections is still 256
						// samples long.
						m_caGLTerrainSections[iIndex].SectionWidth = m_iWidthEdgeSamples;
						m_caGLTerrainSections[iIndex].SectionLength = 256;
						m_caGLTerrainSections[iIndex].WorldXPosition = fLocalWorldXPosition;
						m_caGLTerrainSections[iIndex].WorldZPosition = fLocalWorldZPosition;
						m_caGLTerrainSections[iIndex].IsDebugMode = m_nIsDebugMode;
						m_caGLTerrainSections[iIndex].CreateSection();
						m_caGLTerrainSections[iIndex].CalculateSectionBounds();
						m_caGLTerrainSections[iIndex].UpdateIndexArray();
						m_caGLTerrainSections[iIndex].UpdateVertexArray();
						m_caGLTerrainSections[iIndex].UpdateNormalArray();
						m_caGLTerrainSections[iIndex].UpdateTexCoordArray();
						m_caGLTerrainSections[iIndex].UpdateColorArray(m_cColorset);
						m_caGLTerrainSections[iIndex].BindVBO();
						sString = Properties.Resources.zTerrain_EventLog_Section + " " + Convert.ToString(iIndex) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionWidth + " " + Convert.ToString(m_iWidthEdgeSamples) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionLength + " " + Convert.ToString(256) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionXOffset + " " + Convert.ToString(m_iWidthSections * 255) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionYOffset + " " + Convert.ToString(iHeight * 255);
						DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, MethodBase.GetCurrentMethod(), sString);
						iIndex++;
						/// <summary> Next position </summary>
						fLocalWorldZPosition += (255 * m_fVertexSpacingZALOD);
					}
				}

				/// <summary> Upper Edge </summary>
				if (m_iLengthEdgeSamples > 0)
				{
					// The upper edge row sits after the last full row and has one section per full
					// column, each 256 wide and m_iLengthEdgeSamples long.
					fLocalWorldXPosition = -(m_iWidth / 2);
					fLocalWorldZPosition = -(m_iLength / 2) + (m_iLengthSections * 255 * m_fVertexSpacingZALOD);

					for (int iWidth = 0; iWidth < m_iWidthSections; iWidth++)
					{
						m_caGLTerrainSections[iIndex] = new Section();
						m_caGLTerrainSections[iIndex].DatamapSource = m_cTerrainDatamap;
						m_caGLTerrainSections[iIndex].VertexSpacingX = m_fVertexSpacingXALOD;
						m_caGLTerrainSections[iIndex].VertexSpacingY = (float)TerrainProperties.SpacingH;
						m_caGLTerrainSections[iIndex].VertexSpacingZ = m_fVertexSpacingZALOD;
						m_caGLTerrainSections[iIndex].TerrainScaleY = TerrainProperties.ScaleH;
						m_caGLTerrainSections[iIndex].TextureUStart = ((float)iWidth * 255 * fTextureUInterval);
						m_caGLTerrainSections[iIndex].TextureUInterval = fTextureUInterval;
						m_caGLTerrainSections[iIndex].TextureVStart = ((float)m_iLengthSections * 255 * fTextureVInterval);
						m_caGLTerrainSections[iIndex].TextureVInterval = fTextureVInterval;
						m_caGLTerrainSections[iIndex].SectionXOffset = (iWidth * 255);
						m_caGLTerrainSections[iIndex].SectionYOffset = (m_iLengthSections * 255);
						m_caGLTerrainSections[iIndex].SectionWidth = 256;
						m_caGLTerrainSections[iIndex].SectionLength = m_iLengthEdgeSamples;
						m_caGLTerrainSections[iIndex].WorldXPosition = fLocalWorldXPosition;
						m_caGLTerrainSections[iIndex].WorldZPosition = fLocalWorldZPosition;
						m_caGLTerrainSections[iIndex].IsDebugMode = m_nIsDebugMode;
						m_caGLTerrainSections[iIndex].CreateSection();
						m_caGLTerrainSections[iIndex].CalculateSectionBounds();
						m_caGLTerrainSections[iIndex].UpdateIndexArray();
						m_caGLTerrainSections[iIndex].UpdateVertexArray();
						m_caGLTerrainSections[iIndex].UpdateNormalArray();
						m_caGLTerrainSections[iIndex].UpdateTexCoordArray();
						m_caGLTerrainSections[iIndex].UpdateColorArray(m_cColorset);
						m_caGLTerrainSections[iIndex].BindVBO();
						sString = Properties.Resources.zTerrain_EventLog_Section + " " + Convert.ToString(iIndex) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionWidth + " " + Convert.ToString(256) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionLength + " " + Convert.ToString(m_iLengthEdgeSamples) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionXOffset + " " + Convert.ToString(iWidth * 255) + ", " +
							Properties.Resources.zTerrain_EventLog_SectionYOffset + " " + Convert.ToString(m_iLengthSections * 255);
						DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, MethodBase.GetCurrentMethod(), sString);
						iIndex++;
						/// <summary> Next position </summary>
						fLocalWorldXPosition += (255 * m_fVertexSpacingXALOD);
					}
				}

				/// <summary> Upper Right Edge </summary>
				if (m_iWidthEdgeSamples > 0 && m_iLengthEdgeSamples > 0)
				{
					// The corner section covers the leftover samples on both axes and is the last
					// entry, at index m_iTotalSectionCount - 1, since (W + 1) * (L + 1) = W * L +
					// L + W + 1.
					fLocalWorldXPosition = -(m_iWidth / 2) + (m_iWidthSections * 255 * m_fVertexSpacingXALOD);
					fLocalWorldZPosition = -(m_iLength / 2) + (m_iLengthSections * 255 * m_fVertexSpacingZALOD);

					m_caGLTerrainSections[iIndex] = new Section();
					m_caGLTerrainSections[iIndex].DatamapSource = m_cTerrainDatamap;
					m_caGLTerrainSections[iIndex].VertexSpacingX = m_fVertexSpacingXALOD;
					m_caGLTerrainSections[iIndex].VertexSpacingY = (float)TerrainProperties.SpacingH;
					m_caGLTerrainSections[iIndex].VertexSpacingZ = m_fVertexSpacingZALOD;
					m_caGLTerrainSections[iIndex].TerrainScaleY = TerrainProperties.ScaleH;
					m_caGLTerrainSections[iIndex].TextureUStart = ((float)m_iWidthSections * 255 * fTextureUInterval);
					m_caGLTerrainSections[iIndex].TextureUInterval = fTextureUInterval;
					m_caGLTerrainSections[iIndex].TextureVStart = ((float)m_iLengthSections * 255 * fTextureVInterval);
					m_caGLTerrainSections[iIndex].TextureVInterval = fTextureVInterval;
					m_caGLTerrainSections[iIndex].SectionXOffset = (m_iWidthSections * 255);
					m_caGLTerrainSections[iIndex].SectionYOffset = (m_iLengthSections * 255);
					m_caGLTerrainSections[iIndex].SectionWidth = m_iWidthEdgeSamples;
					m_caGLTerrainSections[iIndex].SectionLength = m_iLengthEdgeSamples;
					m_caGLTerrainSections[iIndex].WorldXPosition = fLocalWorldXPosition;
					m_caGLTerrainSections[iIndex].WorldZPosition = fLocalWorldZPosition;
					m_caGLTerrainSections[iIndex].IsDebugMode = m_nIsDebugMode;
					m_caGLTerrainSections[iIndex].CreateSection();
					m_caGLTerrainSections[iIndex].CalculateSectionBounds();
					m_caGLTerrainSections[iIndex].UpdateIndexArray();
					m_caGLTerrainSections[iIndex].UpdateVertexArray();
					m_caGLTerrainSections[iIndex].UpdateNormalArray();
					m_caGLTerrainSections[iIndex].UpdateTexCoordArray();
					m_caGLTerrainSections[iIndex].UpdateColorArray(m_cColorset);
					m_caGLTerrainSections[iIndex].BindVBO();
					sString = Properties.Resources.zTerrain_EventLog_Section + " " + Convert.ToString(iIndex) + ", " +
						Properties.Resources.zTerrain_EventLog_SectionWidth + " " + Convert.ToString(m_iWidthEdgeSamples) + ", " +
						Properties.Resources.zTerrain_EventLog_SectionLength + " " + Convert.ToString(m_iLengthEdgeSamples) + ", " +
						Properties.Resources.zTerrain_EventLog_SectionXOffset + " " + Convert.ToString(m_iWidthSections * 255) + ", " +
						Properties.Resources.zTerrain_EventLog_SectionYOffset + " " + Convert.ToString(m_iLengthSections * 255);
					DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_General, MethodBase.GetCurrentMethod(), sString);
				}
			}

			/// <summary> Get memory use </summary>
			GetMemoryUse();
			// GetMemoryUse sums the sections just built and LoadTexture replaces the texture; the
			// terrain is marked valid only after all of this has run.
			LoadTexture();
			m_nIsValid = true;
			return true;
		}

		/// <summary> Release the scene terrain </summary>
		public void Release()
		{
			// Sections are released before Default clears m_iTotalSectionCount, which
			// ReleaseSections depends on.
			ReleaseDatamap();
			ReleaseSections();
			ReleaseTexture();
			Default();
		}

		/// <summary> Update colors </summary>
		public void UpdateColors()
		{
			// Recolors the sections in place without rebuilding their geometry.
			for (int iSection = 0; iSection < m_iTotalSectionCount; iSection++)
			{
				m_caGLTerrainSections[iSection].UpdateColorArray(m_cColorset);
				// The designer overlay is applied after the colorset colors, so it sits on top of
				// them; BindVBO is then called again after the color changes.
				if (m_nDoDesignerOverlay) { m_caGLTerrainSections[iSection].UpdateColorDesigner(); }
				m_caGLTerrainSections[iSection].BindVBO();
			}
		}

		/// <summary> Render </summary>
		public void Render()
		{
			// Until Create has succeeded, nothing is drawn and the counters keep their last
			// values.
			if (!m_nIsValid) { return; }

			/// <summary> Set states </summary>
			API.OpenGL32_glEnableClientState(GL_COLOR_ARRAY);
			// The color and texture coordinate arrays stay enabled for the whole loop and are
			// disabled again at the end.
			API.OpenGL32_glEnableClientState(GL_TEXTURE_COORD_ARRAY);

			// The texture is bound only when a detail texture is in use or the material is
			// Texture.
			if (Common.DoUseDetailTexture || Common.MaterialType == Common.EMaterialType.Texture)
			{
				API.OpenGL32_glEnable(GL_TEXTURE_2D);
				API.OpenGL32_glBindTexture(GL_TEXTURE_2D, m_iaTextureList[0]);
			}

			/// <summary> Render </summary>
			m_iTotalSectionsRendered = 0;
			// Counters restart on each call; a section counts as rendered when it reports
			// IsVisible after RenderSection.
			m_iTotalTrianglesRendered = 0;
			for (int iSection = 0; iSection < m_iTotalSectionCount; iSection++)
			{
				m_caGLTerrainSections[iSection].RenderSection(true);
				if (m_caGLTerrainSections[iSection].IsVisible)
				{
					m_iTotalSectionsRendered++;
					m_iTotalTrianglesRendered += m_caGLTerrainSections[iSection].TriangleCount;
				}
				/// <summary> If error occured, stop rendering </summary>
				if (API.OpenGL32_glGetError() != GL_NO_ERROR) { break; }
			}

			/// <summary> Clean up states </summary>
			if (Common.DoUseDetailTexture || Common.MaterialType == Common.EMaterialType.Texture)
			{
				// Uses the same condition as the setup, so each enable is paired with a disable.
				API.OpenGL32_glBindTexture(GL_TEXTURE_2D, 0);
				API.OpenGL32_glDisable(GL_TEXTURE_2D);
			}

			/// <summary> Clean up states </summary>
			API.OpenGL32_glDisableClientState(GL_TEXTURE_COORD_ARRAY);
			API.OpenGL32_glDisableClientState(GL_COLOR_ARRAY);
		}

		/// <summary> Render bounds </summary>
		public void RenderBounds()
		{
			// Bounding cubes are drawn only for a created, visible terrain.
			if (!m_nIsValid) { return; }
			if (!m_nIsVisible) { return; }

			/// <summary> Render the sections </summary>
			for (int iSection = 0; iSection < m_iTotalSectionCount; iSection++)
				m_caGLTerrainSections[iSection].RenderBoundingCube();
		}


		/// <summary> Read a block from a HMES BinaryReader </summary>
		public bool ReadBlock(BinaryReader binaryReader)
		{
			long lBlockSize;
			uint iBlockVersion;

			// The block size must match one of the two known layouts before the name and version
			// are read.
			if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, out lBlockSize)) { return false; }
			if (lBlockSize != FILE_BLOCK_SIZE_1 && lBlockSize != FILE_BLOCK_SIZE_2) { return false; }

			FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, out iBlockVersion);

			// Version 1 has no SpacingY field, so the Y spacing is copied from X.
			if (iBlockVersion == FILE_BLOCK_VERSION_1)
			{
				m_eTerrainLODMode = (ETerrainLODMode)binaryReader.ReadInt32();
				TerrainProperties.SpacingX = binaryReader.ReadSingle();
				TerrainProperties.SpacingH = binaryReader.ReadSingle();
				TerrainProperties.SpacingY = TerrainProperties.SpacingX;
				TerrainProperties.ScaleH = binaryReader.ReadInt32();
				// Version 1 padding is zero, so this reads nothing.
				binaryReader.ReadBytes(FILE_BLOCK_PADDING_1);
			}
			else if (iBlockVersion == FILE_BLOCK_VERSION_2)
			{
				// Version 2 field order is LOD mode, SpacingX, SpacingH, SpacingY, ScaleH, then 12
				// padding bytes.
				m_eTerrainLODMode = (ETerrainLODMode)binaryReader.ReadInt32();
				TerrainProperties.SpacingX = binaryReader.ReadSingle();
				TerrainProperties.SpacingH = binaryReader.ReadSingle();
				TerrainProperties.SpacingY = binaryReader.ReadSingle();
				TerrainProperties.ScaleH = binaryReader.ReadInt32();
				binaryReader.ReadBytes(FILE_BLOCK_PADDING_2);
			}
			else { return false; }

			if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader)) { return false; }

			// Loaded values are clamped here, so an out-of-range mode or spacing read from a file
			// does not reach Create.
			ValidateProperties();
			return true;
		}

		/// <summary> Write a block to a HMES BinaryWriter </summary>
		public bool WriteBlock(BinaryWriter binaryWriter)
		{
			// Always writes the version 2 layout, so a version 1 block that is read and then saved
			// is written back as version 2.
			FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE_2);
			FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION_2);
			binaryWriter.Write((int)m_eTerrainLODMode);
			binaryWriter.Write((float)TerrainProperties.SpacingX);
			binaryWriter.Write((float)TerrainProperties.SpacingH);
			binaryWriter.Write((float)TerrainProperties.SpacingY);
			// ScaleH is written as an int, matching the ReadInt32 in ReadBlock.
			binaryWriter.Write(TerrainProperties.ScaleH);
			FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING_2);
			FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
			return true;
		}



		/// <summary> Get collision Y at position </summary>
		public float GetCollisionYAtXZ(float fWorldX, float fWorldZ)
		{
			/// <summary> Validate </summary>
			if (fWorldX < m_fExtentsX0) { return 0.0f; }
			// Points outside the extents return 0 rather than a height.
			if (fWorldX > m_fExtentsX1) { return 0.0f; }
			if (fWorldZ < m_fExtentsZ0) { return 0.0f; }
			if (fWorldZ > m_fExtentsZ1) { return 0.0f; }

			/// <summary> Account for terrain bounds </summary>
			float fAdjustedWorldX = fWorldX - m_fExtentsX0;
			// Shifts the point to a 0-based position measured from the terrain's minimum corner.
			float fAdjustedWorldZ = fWorldZ - m_fExtentsZ0;

			/// <summary> 							¶
			/// Determining the X-Z sample positions ¶
			/// 											</summary>
			int iSampleX = (int)(fAdjustedWorldX / m_fVertexSpacingXALOD);
			// Sample index of the cell's lower corner; with a spacing of 2.0, an adjusted X of 5.0
			// falls in cell 2.
			int iSampleZ = (int)(fAdjustedWorldZ / m_fVertexSpacingZALOD);

			/// <summary> 							¶
			/// Determining the Y of sample positions¶
			/// 											</summary>
			int iWidth = m_cTerrainDatamap.Width;
			int iLength = m_cTerrainDatamap.Length;
			// ScaleH is divided by 100, so a value of 100 leaves heights unscaled.
			float fScale = (float)TerrainProperties.ScaleH / 100.0f;
			/// <summary> Determine Y with terrain height weighting and scale </summary>
			float fA, fB, fC, fD;
			int iSampleX2 = (iSampleX + 1);
			// On the last row or column there is no far corner, so those positions also return 0.
			if (iSampleX2 >= iWidth) { return 0.0f; }
			int iSampleZ2 = (iSampleZ + 1);
			if (iSampleZ2 >= iLength) { return 0.0f; }
			// Array is indexed by row (Z) first, then column (X); A and B are the near corners and
			// C and D the far ones.
			fA = m_cTerrainDatamap.Array[iSampleZ][iSampleX];
			fB = m_cTerrainDatamap.Array[iSampleZ][iSampleX2];
			fC = m_cTerrainDatamap.Array[iSampleZ2][iSampleX];
			fD = m_cTerrainDatamap.Array[iSampleZ2][iSampleX2];
			// Each corner has 50 subtracted and is then scaled; a sample of 70 with ScaleH 100 and
			// SpacingH 2 becomes (70 - 50) * 1 * 2 = 40.
			fA -= 50;
			fA *= fScale;
			fA *= (float)TerrainProperties.SpacingH;
			fB -= 50;
			fB *= fScale;
			fB *= (float)TerrainProperties.SpacingH;
			fC -= 50;
			fC *= fScale;
			fC *= (float)TerrainProperties.SpacingH;
			fD -= 50;
			fD *= fScale;
			fD *= (float)TerrainProperties.SpacingH;

			/// <summary> 							¶
			/// Determining the location within     ¶
			/// the sample area of the (X,Z) and    ¶
			/// create new 0-1 interval values      ¶ 
			/// 											</summary>
			float fU, fV, fHeight;
			// Fractional position inside the cell, from 0 to 1; continuing the example, 5.0 % 2.0
			// / 2.0 = 0.5.
			fU = (fAdjustedWorldX % m_fVertexSpacingXALOD) / m_fVertexSpacingXALOD;
			// The cell is split along its diagonal: fU <= 1 - fV selects triangle A, B, C and
			// otherwise B, D, C is used. At fU 0.25 and fV 0.5, 0.25 <= 0.5, so A, B, C is used.
			fV = (fAdjustedWorldZ % m_fVertexSpacingZALOD) / m_fVertexSpacingZALOD;

			/// <summary> 																		¶
			/// Using the Barycentric interpolation, get the Y of the defined 3D Triangle among ¶
			/// the sample area coord                                                           ¶
			/// 																				</summary>
			if (fU <= 1.0f - fV)
			{
				/// <summary> Triangle A B C </summary>
				fHeight = Math3D.Math.Barycentric(new Vector3f(0, fA, 0),
											new Vector3f(1, fB, 0),
											new Vector3f(0, fC, 1),
											new Vector2f(fU, fV));
			}
			else
			{
				/// <summary> Triangle B D C </summary>
				fHeight = Math3D.Math.Barycentric(new Vector3f(1, fB, 0),
											new Vector3f(1, fD, 1),
											new Vector3f(0, fC, 1),
											new Vector2f(fU, fV));
			}

			/// <summary> Return </summary>
			return fHeight;
		}


		/// <summary>
		/// Save the terrain vertex colors to a bitmap.
		/// </summary>
		public bool SaveVertexColorsToBitmap(Bitmap cBitmap)
		{
			// Copies the working datamap's vertex colors into a bitmap of exactly the same size.
			int iWidth;
			int iLength;
			int iTotalValues;
			byte[] caLocalBytes;
			BitmapData cBitmapData;

			/// <summary> Validate </summary>
			if (cBitmap == null) { return false; }
			if (!m_nIsValid) { return false; }
			iWidth = m_cTerrainDatamap.Width;
			iLength = m_cTerrainDatamap.Length;
			// The bitmap must match the working (LOD) datamap, not the source, so a resampled
			// terrain needs a bitmap smaller than the source.
			if (cBitmap.Width != iWidth) { return false; }
			if (cBitmap.Height != iLength) { return false; }

			/// <summary> Save </summary>
			try
			{
				/// <summary> Allocate and initialize array for all the bitmap values </summary>
				iTotalValues = (iWidth * iLength * sizeof(byte) * 4);
				// Four bytes per pixel: 1024 x 1024 samples need 4,194,304 bytes.
				caLocalBytes = new byte[iTotalValues];

				/// <summary> Cycle each terrain section for their color arrays </summary>
				for (int iSection = 0; iSection < m_iTotalSectionCount; iSection++)
					m_caGLTerrainSections[iSection].CopyColorArrayToBitmap(ref caLocalBytes);

				/// <summary> Finally copy the local array to the bitmap </summary>
				cBitmapData = null;
				// By this point every section has written its colors into caLocalBytes; the
				// finally block unlocks the bitmap even if the copy throws.
				try
				{
					Rectangle rectRectangle = new Rectangle(0, 0, iWidth, iLength);
					// The pixels are written in a 32-bit format, which uses 4 bytes per pixel with
					// no row padding, so the copy matches the layout.
					cBitmapData = cBitmap.LockBits(rectRectangle, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
					nint nPixelSourceDestination = cBitmapData.Scan0;
					Marshal.Copy(caLocalBytes, 0, nPixelSourceDestination, iTotalValues);
					return true;
				}
				finally { if (cBitmapData != null) { cBitmap.UnlockBits(cBitmapData); } }
			}
			catch (Exception)
			{
				// Any exception during allocation, locking or copying is logged as a warning and
				// reported as false.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Bitmap, MethodBase.GetCurrentMethod(), Properties.Resources.z_BitmapRenderWarning_EventLog);
				return false;
			}
		}

		#endregion///// Public Interface


		#region///// Term Specific Methods

		/// <summary> Create local equivalent of source Datamap </summary>
		private void CreateLocalDatamap(int iLODSize)
		{
			/// <summary> If the source datamap is smaller than the targeted LOD size, use the source datamap without changes ¶
			/// This saves system memory when editing small terrains on systems with limited memory						   </summary>
			if (m_cSourceDatamap.Width <= iLODSize && m_cSourceDatamap.Length <= iLODSize)
			{
				// Small sources are shared, not copied: the working datamap is the same object,
				// and spacing is taken unchanged from TerrainProperties.
				m_cTerrainDatamap = m_cSourceDatamap;
				m_fVertexSpacingXALOD = TerrainProperties.SpacingX;
				m_fVertexSpacingZALOD = TerrainProperties.SpacingY;
				// Marks the datamap as borrowed, so ReleaseDatamap only drops the reference.
				m_nDatamapIsAllocated = false;
				return;
			}

			Resample cResample;
			int iWidth;
			int iLength;
			/// <summary> Determine the width and length by downsizing from the initial datamap size by the LOD size </summary>
			iWidth = m_cSourceDatamap.GetScaledWidth(iLODSize, iLODSize);
			iLength = m_cSourceDatamap.GetScaledLength(iLODSize, iLODSize);

			/// <summary> Create the LOD terrain Datamap </summary>
			m_cTerrainDatamap = new Datamap();
			m_cTerrainDatamap.Allocate(iWidth, iLength);

			/// <summary> Resample the source Datamap into the terrain Datamap </summary>
			cResample = new Resample();
			// Fills the new datamap from the source at Normal quality, with a null last argument.
			cResample.Execute(m_cSourceDatamap, m_cTerrainDatamap, Resample.EQuality.Normal, null);

			/// <summary> Adjust the VertexSpacing to account for
			/// the amount of relative change in size from source to terrain. </summary>
			m_fVertexSpacingXALOD = ((float)TerrainProperties.SpacingX * ((float)m_cSourceDatamap.Width / (float)iWidth));
			// Spacing grows by the size ratio so the world size stays the same: a 2048-sample
			// source at spacing 1 resampled to 1024 samples gets spacing 2, and both cover 2048
			// units.
			m_fVertexSpacingZALOD = ((float)TerrainProperties.SpacingY * ((float)m_cSourceDatamap.Length / (float)iLength));

			m_nDatamapIsAllocated = true;
		}

		/// <summary> Release the terrain Datamap </summary>
		private void ReleaseDatamap()
		{
			// Allocated copies are released, while a borrowed source datamap is only dereferenced
			// so the caller's data survives.
			if (m_cTerrainDatamap != null)
			{
				if (!m_nDatamapIsAllocated) { m_cTerrainDatamap = null; }
				else
				{
					m_cTerrainDatamap.Release();
					m_cTerrainDatamap = null;
				}
			}
		}


		/// <summary> Release the terrain vertex arrays </summary>
		private void ReleaseSections()
		{
			// Walks the current section count and then sets it to zero, so a second call does
			// nothing.
			if (m_iTotalSectionCount == 0) { return; }
			for (int iSection = 0; iSection < m_iTotalSectionCount; iSection++)
			{
				if (m_caGLTerrainSections[iSection] != null)
					m_caGLTerrainSections[iSection].ReleaseSection();
				m_caGLTerrainSections[iSection] = null;
			}
			m_iTotalSectionCount = 0;
		}

		/// <summary> Get memory use </summary>
		private void GetMemoryUse()
		{
			// With no sections, the previous totals are kept; otherwise all six totals are rebuilt
			// from zero.
			if (m_iTotalSectionCount == 0) { return; }
			m_lMemoryUseTotal = 0;
			m_lMemoryUseIndex = 0;
			m_lMemoryUseVertex = 0;
			m_lMemoryUseNormal = 0;
			m_lMemoryUseTexCoord = 0;
			m_lMemoryUseColor = 0;
			/// <summary> Add memory use from each section </summary>
			for (int iSection = 0; iSection < m_iTotalSectionCount; iSection++)
			{
				m_lMemoryUseTotal += m_caGLTerrainSections[iSection].MemoryUseTotal;
				m_lMemoryUseIndex += m_caGLTerrainSections[iSection].MemoryUseIndex;
				m_lMemoryUseVertex += m_caGLTerrainSections[iSection].MemoryUseVertex;
				m_lMemoryUseNormal += m_caGLTerrainSections[iSection].MemoryUseNormal;
				m_lMemoryUseTexCoord += m_caGLTerrainSections[iSection].MemoryUseTexCoord;
				m_lMemoryUseColor += m_caGLTerrainSections[iSection].MemoryUseColor;
			}
		}

		/// <summary> Load the terrain texture </summary>
		private void LoadTexture()
		{
			Bitmap cBitmap = null;

			/// <summary> Create texture lists </summary>
			Texture.DeleteTextureList(1, ref m_iaTextureList);
			// Deleting the old name first means each Create holds one texture name rather than
			// accumulating them.
			API.OpenGL32_glGenTextures(1, m_iaTextureList);

			/// <summary> Load the texture bitmap </summary>
			switch (Common.MaterialType)
			{
				// Every material except Texture uses the built-in detail texture.
				case Common.EMaterialType.Grayscale:
				case Common.EMaterialType.Colorset:
				case Common.EMaterialType.Layer:
				case Common.EMaterialType.Colormap:
				case Common.EMaterialType.AutoMaterial:
				default:
				{
					/// <summary> Use the detail texture </summary>
					cBitmap = new Bitmap(Properties.Resources.imgTextureTerrainDetail);
					break;
				}
				case Common.EMaterialType.Texture:
				{
					// With no file given, or when loading the file leaves the bitmap null, the
					// built-in default texture is used.
					if (string.IsNullOrEmpty(Common.TextureDiffuseFilespec))
					{
						/// <summary> Use the default texture </summary>
						cBitmap = new Bitmap(Properties.Resources.imgTextureDefault);
					}
					else
					{
						/// <summary> Use the specified texture </summary>
						Bitmapx.LoadBitmapAs32bpp(Common.TextureDiffuseFilespec, ref cBitmap);
						if (cBitmap == null)
						{
							cBitmap = new Bitmap(Properties.Resources.imgTextureDefault);
						}
					}
					break;
				}
			}

			/// <summary> Bind the bitmap </summary>
			Texture.Bind(cBitmap, m_iaTextureList[0], true, GL_REPEAT);
			// The bitmap is disposed once Texture.Bind returns; Render later binds the GL texture
			// name in m_iaTextureList[0].
			cBitmap.Dispose();
		}

		/// <summary> Release the terrain texture </summary>
		private void ReleaseTexture()
		{
			// Called from Release; Create replaces the texture through LoadTexture instead.
			Texture.DeleteTextureList(1, ref m_iaTextureList);
		}


		/// <summary> Range validate the terrain properties </summary>
		private void ValidateProperties()
		{
			// An out-of-range mode is moved to the nearest end: negative values become Aggressive
			// and values above 2 become High.
			if ((int)m_eTerrainLODMode < 0) { m_eTerrainLODMode = ETerrainLODMode.Aggressive; }
			if ((int)m_eTerrainLODMode > (TERRAINLODMODE_COUNT - 1)) { m_eTerrainLODMode = ETerrainLODMode.High; }
			// Spacings are kept within 1 to 65536, and ScaleH, which is divided by 100 where it is
			// used, within 32 to 2048.
			TerrainProperties.SpacingX = Numberx.Clamp(TerrainProperties.SpacingX, 1.0f, 65536.0f);
			TerrainProperties.SpacingH = Numberx.Clamp(TerrainProperties.SpacingH, 1.0f, 65536.0f);
			TerrainProperties.SpacingY = Numberx.Clamp(TerrainProperties.SpacingY, 1.0f, 65536.0f);
			TerrainProperties.ScaleH = Numberx.Clamp(TerrainProperties.ScaleH, 32, 2048);
		}

		#endregion///// Term Specific Methods
	}
}
