using System;
using System.Drawing;
using System.IO;
using System.Reflection;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.OpenGL.Scene
{

  /// <summary>
  /// Water data object
  /// </summary>
  internal class Water : IDisposable
  {
    /// <summary>
    /// File block identifier
    /// </summary>
    private const string FILE_BLOCK_NAME = "EditorSceneWater";

    /// <summary>
    /// File block version number
    /// </summary>
    private const uint FILE_BLOCK_VERSION = 0x01000000;

    /// <summary>
    /// File block total size
    /// </summary>
    private const int FILE_BLOCK_SIZE = 896;

    /// <summary>
    /// File block properties data length
    /// </summary>
    private const int FILE_BLOCK_PROPERTIES_LENGTH = 828;

    /// <summary>
    /// File block padding length needed to make the entire block evenly divisible by 4
    /// </summary>
    private const int FILE_BLOCK_PADDING = 4;

    /// <summary>
    /// Mesh alpha minimum
    /// </summary>
    public const int MESHALPHA_MINIMUM = 0;

    /// <summary>
    /// Mesh alpha maximum
    /// </summary>
    public const int MESHALPHA_MAXIMUM = 255;

    /// <summary>
    /// Mesh alpha default
    /// </summary>
    public const int MESHALPHA_DEFAULT = 95;

    /// <summary>
    /// Mesh size minimum
    /// </summary>
    public const int MESHSIZE_MINIMUM = 1;

    /// <summary>
    /// Mesh size maximum
    /// </summary>
    public const int MESHSIZE_MAXIMUM = 10485760;

    /// <summary>
    /// Mesh size default
    /// </summary>
    public const int MESHSIZE_DEFAULT = 2621440;

    /// <summary>
    /// Mesh segments minimum
    /// </summary>
    public const int MESHSEGMENTS_MINIMUM = 1;

    /// <summary>
    /// Mesh segments maximum
    /// </summary>
    public const int MESHSEGMENTS_MAXIMUM = 16;

    /// <summary>
    /// Mesh segments default
    /// </summary>
    public const int MESHSEGMENTS_DEFAULT = 8;

    /// <summary>
    /// Mesh location minimum
    /// </summary>
    public const float MESHLOCATION_MINIMUM = -5242880.0f;

    /// <summary>
    /// Mesh location maximum
    /// </summary>
    public const float MESHLOCATION_MAXIMUM = 5242880.0f;

    /// <summary>
    /// Mesh location default
    /// </summary>
    public const float MESHLOCATION_DEFAULT = 0.0f;

    /// <summary>
    /// Mesh color default
    /// </summary>
    public static readonly Color MESHCOLOR_DEFAULT = Color.FromArgb(0x004080C0);

    /// <summary>
    /// Texture diffuse, normal, and specular filespec default
    /// </summary>
    public const string TEXTUREFILESPEC_DEFAULT = "";

    /// <summary>
    /// Texture tile minimum
    /// </summary>
    public const float TEXTURETILE_MINIMUM = 1.0f;

    /// <summary>
    /// Texture tile maximum
    /// </summary>
    public const float TEXTURETILE_MAXIMUM = 256.0f;

    /// <summary>
    /// Texture tile default
    /// </summary>
    public const float TEXTURETILE_DEFAULT = 1.0f;

    /// <summary>
    /// Visbility default
    /// </summary>
    public const bool ISVISIBLE_DEFAULT = false;

    /// <summary>
    /// Water style minimum
    /// </summary>
    public const EWaterStyle WATERSTYLE_MINIMUM = EWaterStyle.Color;

    /// <summary>
    /// Water style maximum
    /// </summary>
    public const EWaterStyle WATERSTYLE_MAXIMUM = EWaterStyle.Texture;

    /// <summary>
    /// Water style default
    /// </summary>
    public const EWaterStyle WATERSTYLE_DEFAULT = EWaterStyle.Color;

    /// <summary>
    /// Number of properties
    /// </summary>
    private const int PROPERTIES_COUNT = 18;

    /// <summary>
    /// Number of texture display list names
    /// </summary>
    private const int TEXTURELISTNAME_COUNT = 1;

    /// <summary>
    /// Water meshrendering style
    /// </summary>
    public enum EWaterStyle
    {
      /// <summary>
      /// Stored in the project file as an int, so these numbers fix the meaning of saved blocks.
      /// ValidateProperties clamps anything read outside Color..Texture back into this range.
      /// </summary>
      Color = 0,
      Texture = 1
    };

    /// <summary>
    /// Style list
    /// </summary>
    public static string[] WaterStyleList = new string[]{ Resources.zEditorScene_Water_WaterStyle_Color,
                                                          Resources.zEditorScene_Water_WaterStyle_Texture };

    /// <summary>
    /// Water color custom color set
    /// </summary>
    public static readonly Color[] WaterCustomColorsetColors =
    {
      Color.FromArgb(unchecked((int)0xFF000000)),
      Color.FromArgb(unchecked((int)0xFF204080)),
      Color.FromArgb(unchecked((int)0xFF206080)),
      Color.FromArgb(unchecked((int)0xFF208080)),
      Color.FromArgb(unchecked((int)0xFF306080)),
      Color.FromArgb(unchecked((int)0xFF408080)),
      Color.FromArgb(unchecked((int)0xFF4080A0)),
      Color.FromArgb(unchecked((int)0xFF4080C0)),
      Color.FromArgb(unchecked((int)0xFF40A0A0)),
      Color.FromArgb(unchecked((int)0xFF40A0C0)),
      Color.FromArgb(unchecked((int)0xFF603000)),
      Color.FromArgb(unchecked((int)0xFF804000)),
      Color.FromArgb(unchecked((int)0xFFA05000)),
      Color.FromArgb(unchecked((int)0xFFC06000)),
      Color.FromArgb(unchecked((int)0xFFE07000)),
      Color.FromArgb(unchecked((int)0xFF404000))
    };

    /// <summary>
    /// Holds the same sixteen colours as WaterCustomColorsetColors, entry for entry, packed as
    /// 0x00BBGGRR with no alpha. For example, 0xFF204080 there is 0x00804020 here. Keep the two
    /// arrays in the same order when editing either.
    /// </summary>
    public static int[] WaterCustomColorset =
    {
      unchecked((int)0x00000000),
      unchecked((int)0x00804020),
      unchecked((int)0x00806020),
      unchecked((int)0x00808020),
      unchecked((int)0x00806030),
      unchecked((int)0x00808040),
      unchecked((int)0x00A08040),
      unchecked((int)0x00C08040),
      unchecked((int)0x00A0A040),
      unchecked((int)0x00C0A040),
      unchecked((int)0x00003060),
      unchecked((int)0x00004080),
      unchecked((int)0x000050A0),
      unchecked((int)0x000060C0),
      unchecked((int)0x000070E0),
      unchecked((int)0x00004040)
    };

    /// <summary>
    /// Display list name
    /// </summary>
    private int m_iDisplayList;

    /// <summary>
    /// Display list texture names
    /// </summary>
    private int[] m_iaTextureList = new int[TEXTURELISTNAME_COUNT];

    /// <summary>
    /// Texture information
    /// </summary>
    /// <remarks>This is not saved to a file</remarks>
    private string m_zTextureInformation;

    /// <summary>
    /// Property: Water meshrendering style
    /// </summary>
    private EWaterStyle m_eWaterStyle;

    /// <summary>
    /// Property: Mesh alpha
    /// </summary>
    private int m_iMeshAlpha;

    /// <summary>
    /// Property: Mesh color
    /// </summary>
    private Color m_colorMeshColor;

    /// <summary>
    /// Property: Mesh width
    /// </summary>
    private int m_iMeshWidth;

    /// <summary>
    /// Property: Mesh length
    /// </summary>
    private int m_iMeshLength;

    /// <summary>
    /// Property: Mesh width segments
    /// </summary>
    private int m_iMeshWidthSegments;

    /// <summary>
    /// Property: Mesh length segments
    /// </summary>
    private int m_iMeshLengthSegments;

    /// <summary>
    /// Property: Mesh vertical location
    /// </summary>
    private float m_fMeshLocationY;

    /// <summary>
    /// Property: Texture diffuse filespec
    /// </summary>
    private string m_zTextureDiffuseFilespec;

    /// <summary>
    /// Property: Texture diffuse U tile
    /// </summary>
    private float m_fTextureDiffuseTileU;

    /// <summary>
    /// Property: Texture diffuse V tile
    /// </summary>
    private float m_fTextureDiffuseTileV;

    /// <summary>
    /// Property: Texture normal filespec
    /// </summary>
    private string m_zTextureNormalFilespec;

    /// <summary>
    /// Property: Texture normal U tile
    /// </summary>
    private float m_fTextureNormalTileU;

    /// <summary>
    /// Property: Texture normal V tile
    /// </summary>
    private float m_fTextureNormalTileV;

    /// <summary>
    /// Property: Texture specular filespec
    /// </summary>
    private string m_zTextureSpecularFilespec;

    /// <summary>
    /// Property: Texture specular U tile
    /// </summary>
    private float m_fTextureSpecularTileU;

    /// <summary>
    /// Property: Texture specular V tile
    /// </summary>
    private float m_fTextureSpecularTileV;

    /// <summary>
    /// Property: Visibility
    /// </summary>
    private bool m_nIsVisible;

    /// <summary>
    /// Constructor
    /// </summary>
    public Water()
    {
      // Display list and texture name 0 mean "none", so Render, Dispose and the Update methods can
      // run before Create has built anything.
      Default();
      m_iDisplayList = 0;
      m_iaTextureList[0] = 0;
    }

    /// <summary>
    /// Finalizer
    /// </summary>
    ~Water()
    {
      Dispose(false);
    }

    /// <summary>
    /// Called by Dispose()
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose
    /// </summary>
    /// <param name="nExplicitDispose"></param>
    protected virtual void Dispose(bool nExplicitDispose)
    {
      // Release display lists and texture
      DisplayList.DeleteDisplayList(ref m_iDisplayList);
      Texture.DeleteTextureList(TEXTURELISTNAME_COUNT, ref m_iaTextureList);
    }

    /// <summary>
    /// Block name
    /// </summary>
    public static string FileBlockName
    {
      // Identifies this block in the project file. ReadBlock skips a block whose name or version
      // differs from these constants.
      get { return FILE_BLOCK_NAME; }
    }

    /// <summary>
    /// Block size
    /// </summary>
    /// <remarks>This is the total number of bytes taken by the block in the file</remarks>
    public static long FileBlockSize
    {
      // Covers the whole block, including the start, name/version and end fields as well as the
      // properties. ReadBlock skips a block recorded with any other size.
      get { return FILE_BLOCK_SIZE; }
    }

    /// <summary>
    /// Block version
    /// </summary>
    public static uint FileBlockVersion
    {
      get { return FILE_BLOCK_VERSION; }
    }

    /// <summary>
    /// Property: Water meshrendering style
    /// </summary>  
    public EWaterStyle Style
    {
      get { return m_eWaterStyle; }
      set { m_eWaterStyle = value; }
    }

    /// <summary>
    /// Property: Mesh alpha
    /// </summary>  
    public int MeshAlpha
    {
      get { return m_iMeshAlpha; }
      set { m_iMeshAlpha = value; }
    }

    /// <summary>
    /// Property: Mesh color
    /// </summary>  
    public Color MeshColor
    {
      get { return m_colorMeshColor; }
      set { m_colorMeshColor = value; }
    }

    /// <summary>
    /// Property: Mesh width
    /// </summary>  
    public int MeshWidth
    {
      get { return m_iMeshWidth; }
      // These setters store values as given. Callers must keep them within the MINIMUM/MAXIMUM
      // constants, because ValidateProperties only runs from ReadBlock. Size, segment, colour,
      // alpha and diffuse tile changes are seen only after UpdateDisplayList.
      set { m_iMeshWidth = value; }
    }

    /// <summary>
    /// Property: Mesh length
    /// </summary>  
    public int MeshLength
    {
      get { return m_iMeshLength; }
      set { m_iMeshLength = value; }
    }

    /// <summary>
    /// Property: Mesh width segments
    /// </summary>  
    public int MeshWidthSegments
    {
      get { return m_iMeshWidthSegments; }
      set { m_iMeshWidthSegments = value; }
    }

    /// <summary>
    /// Property: Mesh length segments
    /// </summary>  
    public int MeshLengthSegments
    {
      get { return m_iMeshLengthSegments; }
      set { m_iMeshLengthSegments = value; }
    }

    /// <summary>
    /// Property: Mesh vertical location
    /// </summary>  
    public float MeshLocationY
    {
      get { return m_fMeshLocationY; }
      // Applied as a translation in Render, so a new height needs no display-list rebuild.
      set { m_fMeshLocationY = value; }
    }

    /// <summary>
    /// Property: Texture diffuse filespec
    /// </summary>  
    public string TextureDiffuseFilespec
    {
      get { return m_zTextureDiffuseFilespec; }
      // Only this filespec is loaded as a texture, and only by UpdateTextureList in Texture style.
      set { m_zTextureDiffuseFilespec = value; }
    }

    /// <summary>
    /// Property: Texture diffuse U tile
    /// </summary>  
    public float TextureDiffuseTileU
    {
      get { return m_fTextureDiffuseTileU; }
      set { m_fTextureDiffuseTileU = value; }
    }

    /// <summary>
    /// Property: Texture diffuse V tile
    /// </summary>  
    public float TextureDiffuseTileV
    {
      get { return m_fTextureDiffuseTileV; }
      set { m_fTextureDiffuseTileV = value; }
    }
    /// <summary>
    /// Property: Texture normal filespec
    /// </summary>  
    public string TextureNormalFilespec
    {
      get { return m_zTextureNormalFilespec; }
      // The normal and specular filespecs and tiles are kept, copied and saved, but nothing here
      // loads or draws them.
      set { m_zTextureNormalFilespec = value; }
    }

    /// <summary>
    /// Property: Texture normal U tile
    /// </summary>  
    public float TextureNormalTileU
    {
      get { return m_fTextureNormalTileU; }
      set { m_fTextureNormalTileU = value; }
    }

    /// <summary>
    /// Property: Texture normal V tile
    /// </summary>  
    public float TextureNormalTileV
    {
      get { return m_fTextureNormalTileV; }
      set { m_fTextureNormalTileV = value; }
    }

    /// <summary>
    /// Property: Texture specular filespec
    /// </summary>  
    public string TextureSpecularFilespec
    {
      get { return m_zTextureSpecularFilespec; }
      set { m_zTextureSpecularFilespec = value; }
    }

    /// <summary>
    /// Property: Texture specular U tile
    /// </summary>  
    public float TextureSpecularTileU
    {
      get { return m_fTextureSpecularTileU; }
      set { m_fTextureSpecularTileU = value; }
    }

    /// <summary>
    /// Property: Texture specular V tile
    /// </summary>  
    public float TextureSpecularTileV
    {
      get { return m_fTextureSpecularTileV; }
      set { m_fTextureSpecularTileV = value; }
    }

    /// <summary>
    /// Currently loaded texture diffuse map specifications
    /// </summary>   
    public string TextureInformation
    {
      // Changes only when a diffuse texture loads successfully, and resets on ResetProperties. It
      // is never saved.
      get { return m_zTextureInformation; }
    }

    /// <summary>
    /// Number of triangles in the mesh
    /// </summary>   
    public int TriangleCount
    {
      // Two triangles per grid cell for one face: the default 8 x 8 gives 128. The display list
      // draws every cell on both faces, so it holds twice this count.
      get { return (m_iMeshWidthSegments * m_iMeshLengthSegments) * 2; }
    }

    /// <summary>
    /// Property: Mesh visibility
    /// </summary>  
    public bool IsVisible
    {
      get { return m_nIsVisible; }
      set { m_nIsVisible = value; }
    }

    /// <summary>
    /// Copy
    /// </summary>
    /// <param name="cWater"></param>
    public void Copy(Water cWater)
    {
      // Copies every saved property except visibility. Display list, texture name and
      // TextureInformation stay with this object, so call the Update methods to see the copied
      // values.
      m_eWaterStyle = cWater.Style;
      m_iMeshAlpha = cWater.MeshAlpha;
      m_colorMeshColor = cWater.MeshColor;
      m_iMeshWidth = cWater.MeshWidth;
      m_iMeshLength = cWater.MeshLength;
      m_iMeshWidthSegments = cWater.MeshWidthSegments;
      m_iMeshLengthSegments = cWater.MeshLengthSegments;
      m_fMeshLocationY = cWater.MeshLocationY;
      m_zTextureDiffuseFilespec = cWater.TextureDiffuseFilespec;
      m_fTextureDiffuseTileU = cWater.TextureDiffuseTileU;
      m_fTextureDiffuseTileV = cWater.TextureDiffuseTileV;
      m_zTextureNormalFilespec = cWater.TextureNormalFilespec;
      m_fTextureNormalTileU = cWater.TextureNormalTileU;
      m_fTextureNormalTileV = cWater.TextureNormalTileV;
      m_zTextureSpecularFilespec = cWater.TextureSpecularFilespec;
      m_fTextureSpecularTileU = cWater.TextureSpecularTileU;
      m_fTextureSpecularTileV = cWater.TextureSpecularTileV;
    }

    /// <summary>
    /// Set all properties to default values and clear visbility
    /// </summary>
    public void Default()
    {
      // Unlike ResetProperties, this also hides the water.
      ResetProperties();
      m_nIsVisible = false;
    }

    /// <summary>
    /// Set all properties to default values
    /// </summary>
    public void ResetProperties()
    {
      m_eWaterStyle = EWaterStyle.Color;
      m_iMeshAlpha = MESHALPHA_DEFAULT;
      m_colorMeshColor = MESHCOLOR_DEFAULT;
      m_iMeshWidth = MESHSIZE_DEFAULT;
      m_iMeshLength = MESHSIZE_DEFAULT;
      m_iMeshWidthSegments = MESHSEGMENTS_DEFAULT;
      m_iMeshLengthSegments = MESHSEGMENTS_DEFAULT;
      m_fMeshLocationY = MESHLOCATION_DEFAULT;
      m_zTextureDiffuseFilespec = TEXTUREFILESPEC_DEFAULT;
      m_fTextureDiffuseTileU = TEXTURETILE_DEFAULT;
      m_fTextureDiffuseTileV = TEXTURETILE_DEFAULT;
      m_zTextureNormalFilespec = TEXTUREFILESPEC_DEFAULT;
      m_fTextureNormalTileU = TEXTURETILE_DEFAULT;
      m_fTextureNormalTileV = TEXTURETILE_DEFAULT;
      m_zTextureSpecularFilespec = TEXTUREFILESPEC_DEFAULT;
      m_fTextureSpecularTileU = TEXTURETILE_DEFAULT;
      m_fTextureSpecularTileV = TEXTURETILE_DEFAULT;
      // Marks that no texture is loaded. It is reset here even though an existing texture name is
      // not released.
      m_zTextureInformation = Resources.z_no_texture;
    }

    /// <summary>
    /// New
    /// </summary>
    public void Create()
    {
      UpdateDisplayList();
      UpdateTextureList();
    }

    /// <summary>
    /// Update display list
    /// </summary>
    public void UpdateDisplayList()
    {
      // Releases the previous list before compiling a new one, so repeated updates do not
      // accumulate lists.
      DisplayList.DeleteDisplayList(ref m_iDisplayList);
      m_iDisplayList = CreateDisplayList();
    }

    /// <summary>
    /// Update texture list
    /// </summary>
    public void UpdateTextureList()
    {
      // Color style loads nothing and leaves any earlier texture name and TextureInformation in
      // place. Render ignores them in this style.
      if (m_eWaterStyle == EWaterStyle.Color) return;

      // The old texture name is released before a new one is generated for the reload.
      Texture.DeleteTextureList(TEXTURELISTNAME_COUNT, ref m_iaTextureList);

      API.OpenGL32_glGenTextures(TEXTURELISTNAME_COUNT, m_iaTextureList);

      // A name of 0 means no texture is available. Render then draws the list untextured.
      if (m_iaTextureList[0] == 0)
      {
        return;
      }

      // When the load returns null, the new name stays bound to no image and TextureInformation
      // keeps its previous text.
      Bitmap cTextureMap = Texture.Load(m_zTextureDiffuseFilespec);

      if (cTextureMap == null)
      {
        return;
      }

      // Repeat wrapping is required because the texture coordinates reach the tile count (up to
      // 256), not just 1.
      Texture.Bind(cTextureMap, m_iaTextureList[0], true, Texture.TEXTURE_WRAP_REPEAT);

      cTextureMap.Dispose();
      // Read after Bind so that it describes this texture.
      m_zTextureInformation = Texture.TextureInfo;
    }

    /// <summary>
    /// Render
    /// </summary>
    public void Render()
    {
      // No list means never created or glGenLists failed. Nothing is drawn and the matrix stack is
      // left untouched.
      if (m_iDisplayList == 0) return;

      API.OpenGL32_glPushMatrix();
      // The mesh is compiled at y = 0. Its height comes only from this translation.
      API.OpenGL32_glTranslatef(0.0f, m_fMeshLocationY, 0.0f);

      switch (m_eWaterStyle)
      {
        case EWaterStyle.Texture:
          {
            // With no texture name, the list is still drawn with its compiled colour.
            if (m_iaTextureList[0] != 0)
            {
              API.OpenGL32_glEnable(API.OpenGL32_GL_TEXTURE_2D);
              API.OpenGL32_glBindTexture(API.OpenGL32_GL_TEXTURE_2D, m_iaTextureList[0]);
            }
            API.OpenGL32_glCallList(m_iDisplayList);
            if (m_iaTextureList[0] != 0)
            {
              // Unbinding and disabling here keep the water texture off objects drawn after it.
              API.OpenGL32_glBindTexture(API.OpenGL32_GL_TEXTURE_2D, 0);
              API.OpenGL32_glDisable(API.OpenGL32_GL_TEXTURE_2D);
            }
            break;
          }

        case EWaterStyle.Color:
        default:
          {
            API.OpenGL32_glCallList(m_iDisplayList);
            break;
          }
      }

      API.OpenGL32_glPopMatrix();
    }

    /// <summary>
    /// Read a file block
    /// </summary>
    /// <param name="binaryReader"></param>
    public void ReadBlock(BinaryReader binaryReader)
    {
      // Read data block header
      if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
      {
        // On a size mismatch, or a name/version mismatch below, the method returns before reading
        // any field, so every property keeps its previous value.
        DataLog.Write (DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                         MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }
      if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
      {
        DataLog.Write (DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                         MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      // The field order must match WriteBlock exactly. Values are taken unchecked here and
      // range-clamped by ValidateProperties at the end.
      m_eWaterStyle = (EWaterStyle)(binaryReader.ReadInt32());
      m_iMeshAlpha = binaryReader.ReadInt32();
      m_colorMeshColor = Binary.ReadColor(binaryReader);
      m_iMeshWidth = binaryReader.ReadInt32();
      m_iMeshLength = binaryReader.ReadInt32();
      m_iMeshWidthSegments = binaryReader.ReadInt32();
      m_iMeshLengthSegments = binaryReader.ReadInt32();
      m_fMeshLocationY = binaryReader.ReadSingle();
      // Each filespec occupies a fixed 256-byte field.
      m_zTextureDiffuseFilespec = Binary.ReadString(binaryReader, 256);
      m_fTextureDiffuseTileU = binaryReader.ReadSingle();
      m_fTextureDiffuseTileV = binaryReader.ReadSingle();
      m_zTextureNormalFilespec = Binary.ReadString(binaryReader, 256);
      m_fTextureNormalTileU = binaryReader.ReadSingle();
      m_fTextureNormalTileV = binaryReader.ReadSingle();
      m_zTextureSpecularFilespec = Binary.ReadString(binaryReader, 256);
      m_fTextureSpecularTileU = binaryReader.ReadSingle();
      m_fTextureSpecularTileV = binaryReader.ReadSingle();
      // Loading restores visibility, which Copy does not.
      m_nIsVisible = Binary.ReadBool(binaryReader);

      // Skips the same dummy bytes WriteBlock adds after the bool, keeping the end fields aligned.
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      // A bad end field is only logged. The values already read are kept and still validated.
      if (Common.ReadDataBlockEndFields(binaryReader) == false)
      {
        DataLog.Write (DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                         MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }

      // Validate properties
      ValidateProperties();
    }

    /// <summary>
    /// Write a file block
    /// </summary>
    /// <param name="binaryWriter"></param>
    /// <remarks>
    /// Byte fields must be padded (dummy) to ensure the next field begins
    /// on a 4-byte alignment
    /// </remarks>
    public bool WriteBlock(BinaryWriter binaryWriter)
    {
      // Write data block header
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      // The order and widths must mirror ReadBlock. Any change here needs a new FILE_BLOCK_VERSION
      // and FILE_BLOCK_SIZE, because ReadBlock skips blocks whose size or version differs. The
      // three 256-byte strings account for 768 bytes.
      binaryWriter.Write((int)m_eWaterStyle);
      binaryWriter.Write(m_iMeshAlpha);
      Binary.WriteColor(binaryWriter, m_colorMeshColor);
      binaryWriter.Write(m_iMeshWidth);
      binaryWriter.Write(m_iMeshLength);
      binaryWriter.Write(m_iMeshWidthSegments);
      binaryWriter.Write(m_iMeshLengthSegments);
      binaryWriter.Write(m_fMeshLocationY);
      Binary.WriteString(binaryWriter, m_zTextureDiffuseFilespec, 256);
      binaryWriter.Write(m_fTextureDiffuseTileU);
      binaryWriter.Write(m_fTextureDiffuseTileV);
      Binary.WriteString(binaryWriter, m_zTextureNormalFilespec, 256);
      binaryWriter.Write(m_fTextureNormalTileU);
      binaryWriter.Write(m_fTextureNormalTileV);
      Binary.WriteString(binaryWriter, m_zTextureSpecularFilespec, 256);
      binaryWriter.Write(m_fTextureSpecularTileU);
      binaryWriter.Write(m_fTextureSpecularTileV);
      Binary.WriteBool(binaryWriter, m_nIsVisible);

      // Dummy bytes so the end fields start on a 4-byte boundary.
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      Common.WriteDataBlockEndFields(binaryWriter);

      // Always true; write failures surface as exceptions from the writer.
      return true;
    }

    /// <summary>
    /// Create display list
    /// </summary>
    private int CreateDisplayList()
    {
      // Create display list
      int iDisplayList = API.OpenGL32_glGenLists(1);

      // 0 means no list could be generated. Render draws nothing for it.
      if (iDisplayList == 0)
      {
        return 0;
      }

      int iwc;   // Width counter
      int ilc;   // Length counter

      // The mesh is centred on the origin. The default size of 2621440 runs from -1310720 to
      // +1310720 on each axis.
      float fMeshHalfWidth  = ((float)m_iMeshWidth / 2.0f);
      float fMeshHalfLength = ((float)m_iMeshLength / 2.0f);

      float fMeshWidthLeft   = -fMeshHalfWidth;
      float fMeshLengthDown  = -fMeshHalfLength;

      // Default 2621440 over 8 segments gives cells of 327680. Segments must be at least 1, as
      // ResetProperties and ValidateProperties ensure.
      float fMeshWidthSegmentSize  = ((float)m_iMeshWidth / (float)m_iMeshWidthSegments);
      float fMeshLengthSegmentSize = ((float)m_iMeshLength / (float)m_iMeshLengthSegments);

      // U and V texture coordinates
      float fTexCoordU;
      float fTexCoordV;

      // Each cell advances the texture by tile / segments. A tile of 1 over 8 segments gives 0.125
      // per cell, so the image spans the mesh once per tile.
      float fTexCoordSegmentSizeU = m_fTextureDiffuseTileU / m_iMeshWidthSegments;
      float fTexCoordSegmentSizeV = m_fTextureDiffuseTileV / m_iMeshLengthSegments;

      // Start building display list
      API.OpenGL32_glNewList(iDisplayList, API.OpenGL32_GL_COMPILE);

      // Mesh is transparent
      API.OpenGL32_glEnable(API.OpenGL32_GL_BLEND);
      // Colour, alpha and blending are compiled into the list, so changing MeshColor or MeshAlpha
      // needs UpdateDisplayList.
      API.OpenGL32_glColor4f(m_colorMeshColor, m_iMeshAlpha);

      // Start drawing mesh
      API.OpenGL32_glBegin(API.OpenGL32_GL_TRIANGLES);

      //---------------------------------------------------------------------------
      // Mesh Plane (Top)
      //---------------------------------------------------------------------------

      fTexCoordU = 0.0f;
      // Texture coordinates restart at 0 for each face.
      fTexCoordV = 0.0f;

      // Segments start in the upper-left corner
      for (ilc = 0; ilc < m_iMeshLengthSegments; ilc++)
      {
        fTexCoordU = 0.0f;
        for (iwc = 0; iwc < m_iMeshWidthSegments; iwc++)
        {
          // Counter-clockwise, starting in the upper-left corner
          API.OpenGL32_glTexCoord2f(fTexCoordU,                  fTexCoordV);
          // Each cell is two triangles: upper-left, lower-left, upper-right, then upper-right,
          // lower-left, lower-right.
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize),
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize));

          API.OpenGL32_glTexCoord2f(fTexCoordU,                  fTexCoordV + fTexCoordSegmentSizeV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize),
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize) + fMeshLengthSegmentSize);

          API.OpenGL32_glTexCoord2f(fTexCoordU + fTexCoordSegmentSizeU,    fTexCoordV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize) + fMeshWidthSegmentSize,
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize));

          API.OpenGL32_glTexCoord2f(fTexCoordU + fTexCoordSegmentSizeU, fTexCoordV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize) + fMeshWidthSegmentSize,
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize));

          API.OpenGL32_glTexCoord2f(fTexCoordU,                  fTexCoordV + fTexCoordSegmentSizeV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize),
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize) + fMeshLengthSegmentSize);

          API.OpenGL32_glTexCoord2f(fTexCoordU + fTexCoordSegmentSizeU, fTexCoordV + fTexCoordSegmentSizeV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize) + fMeshWidthSegmentSize,
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize) + fMeshLengthSegmentSize);

          fTexCoordU += fTexCoordSegmentSizeU;
        }

        fTexCoordV += fTexCoordSegmentSizeV;
      }

      //---------------------------------------------------------------------------
      // Mesh Plane (Bottom)
      //---------------------------------------------------------------------------

      fTexCoordU = 0.0f;
      fTexCoordV = 0.0f;

      // Segments start in the lower-left corner
      for (ilc = 0; ilc < m_iMeshLengthSegments; ilc++)
      {
        fTexCoordU = 0.0f;
        // The same cells again with the winding reversed, so the plane faces both up and down when
        // back faces are culled. This doubles the triangle count.
        for (iwc = 0; iwc < m_iMeshWidthSegments; iwc++)
        {
          // Clockwise, starting in the lower-left corner
          API.OpenGL32_glTexCoord2f(fTexCoordU + fTexCoordSegmentSizeU,    fTexCoordV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize) + fMeshWidthSegmentSize,
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize));

          API.OpenGL32_glTexCoord2f(fTexCoordU + fTexCoordSegmentSizeU, fTexCoordV + fTexCoordSegmentSizeV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize) + fMeshWidthSegmentSize,
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize) + fMeshLengthSegmentSize);

          API.OpenGL32_glTexCoord2f(fTexCoordU,                  fTexCoordV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize),
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize));

          API.OpenGL32_glTexCoord2f(fTexCoordU,                  fTexCoordV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize),
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize));

          API.OpenGL32_glTexCoord2f(fTexCoordU + fTexCoordSegmentSizeU, fTexCoordV + fTexCoordSegmentSizeV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize) + fMeshWidthSegmentSize,
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize) + fMeshLengthSegmentSize);

          API.OpenGL32_glTexCoord2f(fTexCoordU,                  fTexCoordV + fTexCoordSegmentSizeV);
          API.OpenGL32_glVertex3f(fMeshWidthLeft + (iwc * fMeshWidthSegmentSize),
                                  0.0f,
                                  fMeshLengthDown + (ilc * fMeshLengthSegmentSize) + fMeshLengthSegmentSize);

          fTexCoordU += fTexCoordSegmentSizeU;
        }

        fTexCoordV += fTexCoordSegmentSizeV;
      }

      // Done with drawing mesh
      API.OpenGL32_glEnd();

      // Done with transparency
      API.OpenGL32_glDisable(API.OpenGL32_GL_BLEND);

      // Done with display list
      API.OpenGL32_glEndList();

      // Return display list
      return (iDisplayList);
    }

    /// <summary>
    /// Validate properties
    /// </summary>
    private void ValidateProperties()
    {
      // Requires: EWaterStyle

      // Water meshrendering style
      if (m_eWaterStyle < EWaterStyle.Color)   m_eWaterStyle = EWaterStyle.Color;
      // The enum cast in ReadBlock accepts any int, so out-of-range styles are pulled to the
      // nearest valid one.
      if (m_eWaterStyle > EWaterStyle.Texture) m_eWaterStyle = EWaterStyle.Texture;

      // Requires: MESHALPHA_MINIMUM, MESHALPHA_MAXIMUM

      // Mesh alpha
      m_iMeshAlpha = Numberx.Clamp(m_iMeshAlpha, MESHALPHA_MINIMUM, MESHALPHA_MAXIMUM);

      // Ensure Alpha channel of Color is also clamped to max value. This should prevent any
      //  chance of us having a question mark icon instead of a properly sized color representation.
      m_colorMeshColor = Color.FromArgb(MESHALPHA_MAXIMUM, m_colorMeshColor);

      // Requires: MESHSIZE_MINIMUM, MESHSIZE_MAXIMUM

      // Mesh size
      m_iMeshWidth = Numberx.Clamp(m_iMeshWidth, MESHSIZE_MINIMUM, MESHSIZE_MAXIMUM);
      // Widths run from 1 to 10485760, the same edge length WorldExtents gives its cube. The
      // vertical location limits of ±5242880 are half of that.
      m_iMeshLength = Numberx.Clamp(m_iMeshLength, MESHSIZE_MINIMUM, MESHSIZE_MAXIMUM);

      // Requires: MESHSEGMENTS_MINIMUM, MESHSEGMENTS_MAXIMUM

      // Mesh segments
      m_iMeshWidthSegments = Numberx.Clamp(m_iMeshWidthSegments, MESHSEGMENTS_MINIMUM, MESHSEGMENTS_MAXIMUM);
      // The minimum of 1 keeps the segment divisions in CreateDisplayList away from zero.
      m_iMeshLengthSegments = Numberx.Clamp(m_iMeshLengthSegments, MESHSEGMENTS_MINIMUM, MESHSEGMENTS_MAXIMUM);

      // Requires: MESHLOCATION_MINIMUM, MESHLOCATION_MAXIMUM

      // Mesh vertical location
      m_fMeshLocationY = Numberx.Clamp(m_fMeshLocationY, MESHLOCATION_MINIMUM, MESHLOCATION_MAXIMUM);

      // Requires: TEXTURETILE_MINIMUM, TEXTURETILE_MAXIMUM

      // Texture diffuse tile
      m_fTextureDiffuseTileU = Numberx.Clamp(m_fTextureDiffuseTileU, TEXTURETILE_MINIMUM, TEXTURETILE_MAXIMUM);
      // The diffuse tiles feed the texture coordinates directly. A tile of 256 over 16 segments
      // advances 16 per cell.
      m_fTextureDiffuseTileV = Numberx.Clamp(m_fTextureDiffuseTileV, TEXTURETILE_MINIMUM, TEXTURETILE_MAXIMUM);

      // Texture normal tile
      m_fTextureNormalTileU = Numberx.Clamp(m_fTextureNormalTileU, TEXTURETILE_MINIMUM, TEXTURETILE_MAXIMUM);
      // The normal and specular tiles are clamped to the same 1 to 256 range, although nothing
      // here draws with them.
      m_fTextureNormalTileV = Numberx.Clamp(m_fTextureNormalTileV, TEXTURETILE_MINIMUM, TEXTURETILE_MAXIMUM);

      // Texture specular tile
      m_fTextureSpecularTileU = Numberx.Clamp(m_fTextureSpecularTileU, TEXTURETILE_MINIMUM, TEXTURETILE_MAXIMUM);
      m_fTextureSpecularTileV = Numberx.Clamp(m_fTextureSpecularTileV, TEXTURETILE_MINIMUM, TEXTURETILE_MAXIMUM);
    }
  }

}
