/*
 * Builds and draws one rectangular tile of a terrain mesh from a window into a shared height map.
 * A caller sets the window's offsets and size, world placement, spacing, height scale and texture
 * range through the setters, then calls CreateSection to size the index and interleaved vertex
 * arrays and, in buffer-object modes, to generate two GL buffers. The Update methods fill
 * positions, normals, texture coordinates, indices and colours into those arrays, and BindVBO then
 * uploads them. CalculateSectionBounds sets the cube and sphere used for culling and for the
 * outline, and RenderSection draws either from pinned client memory or from the buffers.
 * ReleaseSection puts every field back to zero.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Primitives;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES.OpenGL.Objects.Terrain;
using Common = QUAMERA.HMES.Material.Common;
internal class Section
{
  /// <summary>
  /// Height map shared with other sections; each is read as Array[row][column], with rows mapping
  /// to world Z and columns to world X.
  /// </summary>
  private Datamap m_cDatamapSource;
  private bool m_nIsVisible;
  private bool m_nIsDebugMode;

  public Datamap DatamapSource
  {
    set =>
      this.m_cDatamapSource = value;
  }

  /// <summary>
  /// Top-left sample of this section within the data map: X counts columns and Y counts rows.
  /// </summary>
  private int m_iSectionXOffset;
  private int m_iSectionYOffset;
  /// <summary>
  /// Samples per row and rows per section. Neighbouring sections must share an edge row or column
  /// to join, because cells are formed only between samples inside one section.
  /// </summary>
  private int m_iSectionWidth;
  private int m_iSectionLength;
  private float m_fWorldXPosition;
  private float m_fWorldZPosition;
  private float m_fVertexSpacingX;
  private float m_fVertexSpacingY;
  private float m_fVertexSpacingZ;

  public int SectionXOffset
  {
    set =>
      this.m_iSectionXOffset = value;
  }

  public int SectionYOffset
  {
    set =>
      this.m_iSectionYOffset = value;
  }

  public int SectionWidth
  {
    set =>
      this.m_iSectionWidth = value;
  }

  public int SectionLength
  {
    set =>
      this.m_iSectionLength = value;
  }

  public float WorldXPosition
  {
    set =>
      this.m_fWorldXPosition = value;
  }

  public float WorldZPosition
  {
    set =>
      this.m_fWorldZPosition = value;
  }

  public float VertexSpacingX
  {
    set =>
      this.m_fVertexSpacingX = value;
  }

  public float VertexSpacingY
  {
    set =>
      this.m_fVertexSpacingY = value;
  }

  public float VertexSpacingZ
  {
    set =>
      this.m_fVertexSpacingZ = value;
  }

  /// <summary>
  /// Height scale in percent: 100 keeps the stored heights, and 200 doubles their distance from the
  /// mid value 50.
  /// </summary>
  private int m_iTerrainScaleY;

  public int TerrainScaleY
  {
    set =>
      this.m_iTerrainScaleY = value;
  }

  /// <summary>
  /// Texture coordinate at the first sample, and the step added per column (U) or per row (V).
  /// </summary>
  private float m_fTextureUStart;
  private float m_fTextureUInterval;
  private float m_fTextureVStart;
  private float m_fTextureVInterval;

  public float TextureUStart
  {
    set =>
      this.m_fTextureUStart = value;
  }

  public float TextureUInterval
  {
    set =>
      this.m_fTextureUInterval = value;
  }

  public float TextureVStart
  {
    set =>
      this.m_fTextureVStart = value;
  }

  public float TextureVInterval
  {
    set =>
      this.m_fTextureVInterval = value;
  }

  private bool m_nIsMeshAllocated;
  private int m_iMeshIndexCount;
  private int m_iMeshVertexCount;
  private int m_iMeshTriangleCount;

  public int TriangleCount
  {
    get =>
      this.m_iMeshTriangleCount;
  }

  public int VertexCount
  {
    get =>
      this.m_iMeshVertexCount;
  }

  /// <summary>
  /// Slot 0 holds the index buffer and slot 1 the interleaved vertex buffer. Both BindVBO and
  /// RenderSection rely on this layout.
  /// </summary>
  private const int VBO_COUNT = 2;
  private const int VBO_IDX_INDEX = 0;
  private const int VBO_IDX_VNTC = 1;
  private uint[] m_uiaVBOBufferObjects;
  /// <summary>
  /// GL usage hint for the vertex buffer, set in CreateSection from the mesh buffer mode.
  /// </summary>
  private int m_iVBOBufferUsage;
  private ushort[] m_usaMeshIndex;
  /// <summary>
  /// One interleaved record per grid sample, stored row-major at iY * width + iX. Each record is 36
  /// bytes: position 12, normal 12, texture coordinate 8, colour 4.
  /// </summary>
  private API.VertexAttributeVNTC[] m_eaVertexAttributes;

  /// <summary>
  /// Sixteen ABGR colours. In debug mode UpdateColorArray picks one from the section's offsets so
  /// that neighbouring sections are tinted apart.
  /// </summary>
  private uint[] m_uiaDebugColors = new uint[16]
  {
        4288230144U,
        4278222592U,
        4278190207U,
        4286545664U,
        4286513279U,
        4278216294U,
        4288243302U,
        4278203238U,
        4291585587U,
        4281584793U,
        4281545676U,
        4291611699U,
        4291585740U,
        4278242508U,
        4294941081U,
        4278216396U
  };

  /// <summary>
  /// Byte counts of the CPU-side arrays, computed once in CreateSection and reported through the
  /// getters.
  /// </summary>
  private int m_iMemoryUseTotal;
  private int m_iMemoryUseIndex;
  private int m_iMemoryUseVertex;
  private int m_iMemoryUseNormal;
  private int m_iMemoryUseTexCoord;
  private int m_iMemoryUseColor;

  public int MemoryUseTotal
  {
    get =>
      this.m_iMemoryUseTotal;
  }

  public int MemoryUseIndex
  {
    get =>
      this.m_iMemoryUseIndex;
  }

  public int MemoryUseVertex
  {
    get =>
      this.m_iMemoryUseVertex;
  }

  public int MemoryUseNormal
  {
    get =>
      this.m_iMemoryUseNormal;
  }

  public int MemoryUseTexCoord
  {
    get =>
      this.m_iMemoryUseTexCoord;
  }

  public int MemoryUseColor
  {
    get =>
      this.m_iMemoryUseColor;
  }

  /// <summary>
  /// Bounding sphere for frustum culling and bounding box for the outline, both in world space and
  /// filled by CalculateSectionBounds.
  /// </summary>
  private float m_fSphereCenterX;
  private float m_fSphereCenterY;
  private float m_fSphereCenterZ;
  private float m_fSphereRadius;
  private float m_fCubeCenterX;
  private float m_fCubeCenterY;
  private float m_fCubeCenterZ;
  private float m_fCubeWidth;
  private float m_fCubeHeight;
  private float m_fCubeLength;
  private WireCube m_cGLWireCube = new WireCube();

  public bool IsVisible
  {
    get =>
      this.m_nIsVisible;
    set =>
      this.m_nIsVisible = value;
  }

  public bool IsDebugMode
  {
    set =>
      this.m_nIsDebugMode = value;
  }

  /// <summary>
  /// Sizes and allocates the mesh arrays, picks the vertex buffer usage and generates GL buffers in
  /// buffer-object modes. It returns false when the map is missing or invalid, when either
  /// dimension is zero, or when allocation fails. The arrays are left unfilled, so the Update
  /// methods must run before anything is uploaded or drawn.
  /// </summary>
  public bool CreateSection()
  {
    if (Datamap.IsNullOrEmpty(this.m_cDatamapSource) || !this.m_cDatamapSource.IsValid)
      return false;
    if (this.m_iSectionWidth == 0 || this.m_iSectionLength == 0)
      return false;
    if (this.m_nIsMeshAllocated)
      return false;
    // Worked example for a 64 by 64 section: 4096 vertices, 63 * 63 * 2 = 7938 triangles and 23814
    // indices.
    this.m_iMeshVertexCount = this.m_iSectionWidth * this.m_iSectionLength;
    this.m_iMeshTriangleCount = (this.m_iSectionWidth - 1) * (this.m_iSectionLength - 1) * 2;
    this.m_iMeshIndexCount = this.m_iMeshTriangleCount * 3;
    try
    {
      this.m_usaMeshIndex = new ushort[this.m_iMeshIndexCount];
      this.m_eaVertexAttributes = new API.VertexAttributeVNTC[this.m_iMeshVertexCount];
    }
    catch
    {
      // Clears all settings, not only the arrays, so the caller must set every property again
      // before another try.
      this.ReleaseSection();
      ErrorManager.SetError(Resources.z_Error_AllocateMeshBufferError);
      return false;
    }
    switch (Systemx.MeshBufferMode)
    {
      case Systemx.EMeshBufferMode.VBODynamic:
        // Any other buffer mode leaves the usage at its previous value.
        this.m_iVBOBufferUsage = API.GL_DYNAMIC_DRAW;
        break;
      case Systemx.EMeshBufferMode.VBOStream:
        this.m_iVBOBufferUsage = API.GL_STREAM_DRAW;
        break;
    }
    // Vertex-array mode creates no buffer objects and draws straight from the managed arrays.
    if (Systemx.IsMeshBufferModeVBO())
    {
      this.m_uiaVBOBufferObjects = new uint[VBO_COUNT];
      Extension.OpenGL32_glGenBuffers(VBO_COUNT, this.m_uiaVBOBufferObjects);
    }
    // Bytes per element: 2 for each ushort index, 12 each for position and normal (three floats),
    // 8 for two texture floats, and 4 for packed colour. The 64 by 64 example gives 47628 bytes of
    // indices.
    this.m_iMemoryUseIndex = this.m_iMeshIndexCount * 2;
    this.m_iMemoryUseVertex = this.m_iMeshVertexCount * 12;
    this.m_iMemoryUseNormal = this.m_iMeshVertexCount * 12;
    this.m_iMemoryUseTexCoord = this.m_iMeshVertexCount * 8;
    this.m_iMemoryUseColor = this.m_iMeshVertexCount * 4;
    this.m_iMemoryUseTotal = this.m_iMemoryUseIndex + this.m_iMemoryUseVertex + this.m_iMemoryUseNormal + this.m_iMemoryUseTexCoord + this.m_iMemoryUseColor;
    return true;
  }

  /// <summary>
  /// Returns the section to its unconfigured state and deletes its GL buffers in buffer-object
  /// modes. The debug flag and the wire cube are kept.
  /// </summary>
  public void ReleaseSection()
  {
    this.m_cDatamapSource = null;
    this.m_nIsVisible = false;
    this.m_iSectionXOffset = 0;
    this.m_iSectionYOffset = 0;
    this.m_iSectionWidth = 0;
    this.m_iSectionLength = 0;
    this.m_fWorldXPosition = 0.0f;
    this.m_fWorldZPosition = 0.0f;
    this.m_fVertexSpacingX = 0.0f;
    this.m_fVertexSpacingY = 0.0f;
    this.m_fVertexSpacingZ = 0.0f;
    this.m_iTerrainScaleY = 0;
    this.m_fTextureUStart = 0.0f;
    this.m_fTextureUInterval = 0.0f;
    this.m_fTextureVStart = 0.0f;
    this.m_fTextureVInterval = 0.0f;
    this.m_nIsMeshAllocated = false;
    this.m_iMeshIndexCount = 0;
    this.m_iMeshVertexCount = 0;
    this.m_iMeshTriangleCount = 0;
    if (Systemx.IsMeshBufferModeVBO())
    {
      Extension.OpenGL32_glDeleteBuffers(VBO_COUNT, ref this.m_uiaVBOBufferObjects);
    }
    this.m_usaMeshIndex = null;
    this.m_eaVertexAttributes = null;
    this.m_iMemoryUseTotal = 0;
    this.m_iMemoryUseIndex = 0;
    this.m_iMemoryUseVertex = 0;
    this.m_iMemoryUseNormal = 0;
    this.m_iMemoryUseTexCoord = 0;
    this.m_iMemoryUseColor = 0;
    this.m_fSphereCenterX = 0.0f;
    this.m_fSphereCenterY = 0.0f;
    this.m_fSphereCenterZ = 0.0f;
    this.m_fSphereRadius = 0.0f;
    this.m_fCubeCenterX = 0.0f;
    this.m_fCubeCenterY = 0.0f;
    this.m_fCubeCenterZ = 0.0f;
    this.m_fCubeWidth = 0.0f;
    this.m_fCubeHeight = 0.0f;
    this.m_fCubeLength = 0.0f;
  }

  /// <summary>
  /// Derives the axis-aligned box and enclosing sphere from the lowest and highest samples in the
  /// window. It uses the same height transform as UpdateVertexArray, so the box matches the drawn
  /// mesh.
  /// </summary>
  public void CalculateSectionBounds()
  {
    // The minimum starts at 100 and the maximum at 0, so the minimum never exceeds 100 and the
    // maximum never drops below 0, whatever the samples hold.
    float ufHeightMinValue = 100f;
    float fHeightScalar = (float) ((double) this.m_iTerrainScaleY / 100.0);
    float ufHeightMaxValue = 0.0f;
    int iSectionArrayWidth = this.m_cDatamapSource.Width;
    for (int iY = 0; iY < this.m_iSectionLength; ++iY)
    {
      for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
      {
        float ufHeight = this.m_cDatamapSource.Array[this.m_iSectionYOffset + iY][this.m_iSectionXOffset + iX];
        if ((double) ufHeight < (double) ufHeightMinValue)
          ufHeightMinValue = ufHeight;
        if ((double) ufHeight > (double) ufHeightMaxValue)
          ufHeightMaxValue = ufHeight;
      }
    }
    // Worked example: samples from 20 to 80, scale 200 and Y spacing 0.5 give (80 - 50) * 2 * 0.5
    // = 30 and (20 - 50) * 2 * 0.5 = -30.
    float fHeightMax = ufHeightMaxValue - 50f;
    float fHeightMin = ufHeightMinValue - 50f;
    fHeightMax *= fHeightScalar;
    fHeightMin *= fHeightScalar;
    fHeightMax *= this.m_fVertexSpacingY;
    fHeightMin *= this.m_fVertexSpacingY;
    this.m_fCubeWidth = (float) (this.m_iSectionWidth - 1) * this.m_fVertexSpacingX;
    this.m_fCubeLength = (float) (this.m_iSectionLength - 1) * this.m_fVertexSpacingZ;
    this.m_fCubeHeight = fHeightMax - fHeightMin;
    // A flat section would otherwise give a box of zero height, so it gets a height of 1 instead.
    if ((double) this.m_fCubeHeight == 0.0)
      this.m_fCubeHeight = 1f;
    this.m_fCubeCenterX = this.m_fWorldXPosition + this.m_fCubeWidth / 2f;
    this.m_fCubeCenterZ = this.m_fWorldZPosition + this.m_fCubeLength / 2f;
    this.m_fCubeCenterY = (fHeightMax - fHeightMin) / 2f + fHeightMin;
    this.m_fSphereCenterX = this.m_fCubeCenterX;
    this.m_fSphereCenterY = this.m_fCubeCenterY;
    this.m_fSphereCenterZ = this.m_fCubeCenterZ;
    // The radius is half the larger horizontal side times the square root of 2, so the sphere
    // encloses a square footprint of that side. Example: a box 63 wide gives 31.5 * 1.414, about
    // 44.5. The height of the box does not enter the radius.
    if ((double) this.m_fCubeWidth > (double) this.m_fCubeLength)
      this.m_fSphereRadius = this.m_fCubeWidth;
    else
      this.m_fSphereRadius = this.m_fCubeLength;
    this.m_fSphereRadius /= 2f;
    this.m_fSphereRadius *= 1.41421354f;
  }

  /// <summary>
  /// Draws the section unless culling is on and its sphere lies outside the frustum. IsVisible
  /// records the outcome. CalculateSectionBounds must run first for the cull test to hold, and in
  /// buffer-object modes BindVBO must already have uploaded the data.
  /// </summary>
  public void RenderSection(bool nUseFrustumCulling)
  {
    if (nUseFrustumCulling && !Frustum.SphereInFrustum(this.m_fSphereCenterX, this.m_fSphereCenterY, this.m_fSphereCenterZ, this.m_fSphereRadius))
    {
      this.m_nIsVisible = false;
    }
    else
    {
      switch (Systemx.MeshBufferMode)
      {
        case Systemx.EMeshBufferMode.VA:
          // Pinning stops the garbage collector from moving the array while GL holds raw pointers
          // into it for the draw call.
          GCHandle gcHandle1 = GCHandle.Alloc(this.m_eaVertexAttributes, GCHandleType.Pinned);
          try
          {
            IntPtr elementAddress = Marshal.UnsafeAddrOfPinnedArrayElement<API.VertexAttributeVNTC>(this.m_eaVertexAttributes, 0);
            // Each attribute pointer advances by the byte size of the previous field inside the
            // 36-byte record: 0, 12, 24 and 32.
            API.OpenGL32_glVertexPointerip(3, API.GL_FLOAT, 36, elementAddress);
            IntPtr ptr = IntPtr.Add(elementAddress, 12);
            API.OpenGL32_glNormalPointerip(API.GL_FLOAT, 36, ptr);
            IntPtr pointer = IntPtr.Add(ptr, 12);
            API.OpenGL32_glTexCoordPointerip(2, API.GL_FLOAT, 36, pointer);
            IntPtr pointerColor = IntPtr.Add(pointer, 8);
            API.OpenGL32_glColorPointerip(4, API.GL_UNSIGNED_BYTE, 36, pointerColor);
            API.OpenGL32_glDrawElementsus(API.GL_TRIANGLES, this.m_iMeshIndexCount, API.GL_UNSIGNED_SHORT, this.m_usaMeshIndex);
            break;
          }
          catch
          {
            break;
          }
          finally
          {
            if (gcHandle1.IsAllocated)
              gcHandle1.Free();
          }
        default:
          // Offsets here are byte offsets into the bound buffer instead of client pointers.
          Extension.OpenGL32_glBindBuffer(API.GL_ARRAY_BUFFER, this.m_uiaVBOBufferObjects[VBO_IDX_VNTC]);
          API.OpenGL32_glVertexPointerVBO(3, API.GL_FLOAT, 36, 0);
          API.OpenGL32_glNormalPointerVBO(API.GL_FLOAT, 36, 12);
          API.OpenGL32_glTexCoordPointerVBO(2, API.GL_FLOAT, 36, 24);
          API.OpenGL32_glColorPointerVBO(4, API.GL_UNSIGNED_BYTE, 36, 32 /*0x20*/);
          Extension.OpenGL32_glBindBuffer(API.GL_ELEMENT_ARRAY_BUFFER, this.m_uiaVBOBufferObjects[VBO_IDX_INDEX]);
          API.OpenGL32_glDrawElementsVBO(API.GL_TRIANGLES, this.m_iMeshIndexCount, API.GL_UNSIGNED_SHORT, (IntPtr) 0);
          // Unbinding restores client-memory addressing, so later vertex-array draws are not read
          // as offsets into these buffers.
          Extension.OpenGL32_glBindBuffer(API.GL_ARRAY_BUFFER, 0U);
          Extension.OpenGL32_glBindBuffer(API.GL_ELEMENT_ARRAY_BUFFER, 0U);
          break;
      }
      this.m_nIsVisible = true;
    }
  }

  /// <summary>
  /// Draws the box from CalculateSectionBounds as a wire outline in the editor's section-extents
  /// colour, with no rotation.
  /// </summary>
  public void RenderBoundingCube()
  {
    Color color = Colors.InterfaceColors.GetColor(InterfaceColors.Editor.TerrainSectionExtents);
    this.m_cGLWireCube.Draw(this.m_fCubeWidth, this.m_fCubeHeight, this.m_fCubeLength, color, (int) byte.MaxValue, this.m_fCubeCenterX, this.m_fCubeCenterY, this.m_fCubeCenterZ, 0.0f, 0.0f, 0.0f);
  }

  /// <summary>
  /// Writes one packed ABGR colour per vertex, taken either from the debug table or from the active
  /// material type. Texture coordinates and positions are left untouched. In buffer-object modes
  /// the result reaches the GPU only after BindVBO.
  /// </summary>
  public void UpdateColorArray(Colorset cColorset)
  {
    if (this.m_nIsDebugMode)
    {
      // Two bits from each offset choose the table entry. Example: X offset 510 gives 2 and Y
      // offset 255 gives 1, so the index is 2 | 1 << 2 = 6.
      int iDebugX = this.m_iSectionXOffset / (int) byte.MaxValue & 3;
      int iDebugY = this.m_iSectionYOffset / (int) byte.MaxValue & 3;
      uint abgr = this.m_uiaDebugColors[(iDebugX | iDebugY << 2) & 15 /*0x0F*/];
      for (int index = 0; index < this.m_iMeshVertexCount; ++index)
        this.m_eaVertexAttributes[index].uiColorABGR = abgr;
    }
    else
    {
      int width = this.m_cDatamapSource.Width;
      switch (Common.MaterialType)
      {
        case Common.EMaterialType.Grayscale:
          for (int iY = 0; iY < this.m_iSectionLength; ++iY)
          {
            for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
            {
              // Maps a height of 0 to 100 onto 0 to 255 with rounding: 50 * 2.55 + 0.5 = 128. The
              // same gray goes into the red, green and blue bytes, with alpha set to full.
              int iGray = (int) (this.m_cDatamapSource.Array[this.m_iSectionYOffset + iY][this.m_iSectionXOffset + iX] * 2.55f + 0.5f);
              this.m_eaVertexAttributes[iY * this.m_iSectionWidth + iX].uiColorABGR = (uint) ((long) iGray + ((long) iGray << 8) + ((long) iGray << 16 /*0x10*/) + 4278190080L /*0xFF000000*/);
            }
          }
          break;
        case Common.EMaterialType.Colorset:
          if (!cColorset.IsAutoRange)
          {
            for (int iY = 0; iY < this.m_iSectionLength; ++iY)
            {
              for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
              {
                float ufValue = this.m_cDatamapSource.Array[this.m_iSectionYOffset + iY][this.m_iSectionXOffset + iX];
                this.m_eaVertexAttributes[iY * this.m_iSectionWidth + iX].uiColorABGR = cColorset.ColorABGR(ufValue);
              }
            }
            break;
          }
          // Auto-range colour sets are handed the map's low value and scalar so that the colours
          // can follow the map's actual height range.
          float autorangeColorsetScalar = this.m_cDatamapSource.AutorangeColorsetScalar;
          float low = this.m_cDatamapSource.Low;
          for (int iY = 0; iY < this.m_iSectionLength; ++iY)
          {
            for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
            {
              float ufValue = this.m_cDatamapSource.Array[this.m_iSectionYOffset + iY][this.m_iSectionXOffset + iX];
              this.m_eaVertexAttributes[iY * this.m_iSectionWidth + iX].uiColorABGR = cColorset.ColorABGR(ufValue, low, autorangeColorsetScalar);
            }
          }
          break;
        case Common.EMaterialType.Layer:
          // When no layer image exists, every vertex gets one fixed colour instead.
          if (Layer.ABGRArray == null)
          {
            for (int iVertex = 0; iVertex < this.m_iMeshVertexCount; ++iVertex)
              this.m_eaVertexAttributes[iVertex].uiColorABGR = 0xFF0000C0U;
            break;
          }
          for (int iY = 0; iY < this.m_iSectionLength; ++iY)
          {
            for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
            {
              uint[] abgrArray = Layer.ABGRArray;
              // Material arrays cover the whole map, so they are indexed by map position using the
              // map width, while the vertex array uses the section-local index.
              int iMapIndex = (this.m_iSectionYOffset + iY) * width + (this.m_iSectionXOffset + iX);
              this.m_eaVertexAttributes[iY * this.m_iSectionWidth + iX].uiColorABGR = abgrArray[iMapIndex];
            }
          }
          break;
        case Common.EMaterialType.Colormap:
          if (QUAMERA.HMES.Material.Colormap.ABGRArray == null)
          {
            for (int iVertex = 0; iVertex < this.m_iMeshVertexCount; ++iVertex)
              this.m_eaVertexAttributes[iVertex].uiColorABGR = 0xFF0000C0U;
            break;
          }
          for (int iY = 0; iY < this.m_iSectionLength; ++iY)
          {
            for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
            {
              uint[] abgrArray = QUAMERA.HMES.Material.Colormap.ABGRArray;
              int iMapIndex = (this.m_iSectionYOffset + iY) * width + (this.m_iSectionXOffset + iX);
              this.m_eaVertexAttributes[iY * this.m_iSectionWidth + iX].uiColorABGR = abgrArray[iMapIndex];
            }
          }
          break;
        case Common.EMaterialType.Texture:
          // Every vertex gets the same colour, leaving the look to the texture.
          for (int iVertex = 0; iVertex < this.m_iMeshVertexCount; ++iVertex)
            this.m_eaVertexAttributes[iVertex].uiColorABGR = Common.TextureVertexColor;
          break;
        case Common.EMaterialType.AutoMaterial:
          if (AutoMaterial.ABGRArray == null)
          {
            for (int iVertex = 0; iVertex < this.m_iMeshVertexCount; ++iVertex)
              this.m_eaVertexAttributes[iVertex].uiColorABGR = 0xFF0000C0U;
            break;
          }
          for (int iY = 0; iY < this.m_iSectionLength; ++iY)
          {
            for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
            {
              uint[] abgrArray = AutoMaterial.ABGRArray;
              int iMapIndex = (this.m_iSectionYOffset + iY) * width + (this.m_iSectionXOffset + iX);
              this.m_eaVertexAttributes[iY * this.m_iSectionWidth + iX].uiColorABGR = abgrArray[iMapIndex];
            }
          }
          break;
      }
    }
  }

  /// <summary>
  /// Splits each grid cell into two triangles. The index list depends only on width and length, so
  /// it changes only when the section is resized.
  /// </summary>
  public void UpdateIndexArray()
  {
    int iIndex = 0;
    int iSectionWidth = this.m_iSectionWidth;
    int iSectionLength = this.m_iSectionLength;
    for (int iY = 0; iY < iSectionLength - 1; ++iY)
    {
      for (int iX = 0; iX < iSectionWidth - 1; ++iX)
      {
        // The ushort cast keeps only the low 16 bits, so the indices are correct only while width
        // times length is at most 65536.
        int iTopLeft = iY * iSectionWidth + iX;
        int iBottomLeft = (iY + 1) * iSectionWidth + iX;
        int iTopRight = iY * iSectionWidth + iX + 1;
        int iBottomRight = (iY + 1) * iSectionWidth + iX + 1;
        // Example for a width of 3: cell (0,0) gives triangles 0,3,1 and 1,3,4, both in the same
        // winding.
        this.m_usaMeshIndex[iIndex++] = (ushort) iTopLeft;
        this.m_usaMeshIndex[iIndex++] = (ushort) iBottomLeft;
        this.m_usaMeshIndex[iIndex++] = (ushort) iTopRight;
        this.m_usaMeshIndex[iIndex++] = (ushort) iTopRight;
        this.m_usaMeshIndex[iIndex++] = (ushort) iBottomLeft;
        this.m_usaMeshIndex[iIndex++] = (ushort) iBottomRight;
      }
    }
  }

  /// <summary>
  /// Computes a per-vertex normal from the vertex and its neighbours one row and one column further
  /// on. All heights go through the same centring and scaling as the positions, so the slopes match
  /// the drawn surface.
  /// </summary>
  public void UpdateNormalArray()
  {
    float fNormalX = 0.0f;
    float fNormalY = 0.0f;
    float fNormalZ = 0.0f;
    int iSectionWidth = this.m_iSectionWidth;
    int iSectionLength = this.m_iSectionLength;
    int iVertex = 0;
    float fHeightScalar = (float) ((double) this.m_iTerrainScaleY / 100.0);
    for (int iY = 0; iY < iSectionLength; ++iY)
    {
      for (int iX = 0; iX < iSectionWidth; ++iX)
      {
        float fHeight = (float) this.m_cDatamapSource.GetValue(this.m_iSectionXOffset + iX, this.m_iSectionYOffset + iY);
        // On the last row and last column these reads reach one sample past the section, so what
        // they return depends on GetValue.
        float fNextRowHeight = (float) this.m_cDatamapSource.GetValue(this.m_iSectionXOffset + iX, this.m_iSectionYOffset + iY + 1);
        float fNextColumnHeight = (float) this.m_cDatamapSource.GetValue(this.m_iSectionXOffset + iX + 1, this.m_iSectionYOffset + iY);
        float fCentredHeight = fHeight - 50f;
        float fCentredNextRowHeight = fNextRowHeight - 50f;
        float fCentredNextColumnHeight = fNextColumnHeight - 50f;
        float fScaledHeight = fCentredHeight * fHeightScalar;
        float fScaledNextRowHeight = fCentredNextRowHeight * fHeightScalar;
        float fScaledNextColumnHeight = fCentredNextColumnHeight * fHeightScalar;
        float fVertexY = (float) ((double) fScaledHeight * (double) this.m_fVertexSpacingY);
        float fNextRowY = (float) ((double) fScaledNextRowHeight * (double) this.m_fVertexSpacingY);
        float fNextColumnY = (float) ((double) fScaledNextColumnHeight * (double) this.m_fVertexSpacingY);
        // The three points are given in local coordinates with the vertex at the horizontal
        // origin, so only height differences and spacing shape the normal.
        VectorMath.VectorNormal(0.0f, fVertexY, 0.0f, 0.0f, fNextRowY, this.m_fVertexSpacingX, this.m_fVertexSpacingZ, fNextColumnY, 0.0f, ref fNormalX, ref fNormalY, ref fNormalZ);
        this.m_eaVertexAttributes[iVertex].fNormalX = fNormalX;
        this.m_eaVertexAttributes[iVertex].fNormalY = fNormalY;
        this.m_eaVertexAttributes[iVertex].fNormalZ = fNormalZ;
        ++iVertex;
      }
    }
  }

  /// <summary>
  /// Example: a U start of 0.25 with an interval of 0.01 gives U = 0.35 at column 10. V steps with
  /// the row in the same way.
  /// </summary>
  public void UpdateTexCoordArray()
  {
    int iVertex = 0;
    for (int iY = 0; iY < this.m_iSectionLength; ++iY)
    {
      for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
      {
        this.m_eaVertexAttributes[iVertex].fTexCoordU = this.m_fTextureUStart + (float) iX * this.m_fTextureUInterval;
        this.m_eaVertexAttributes[iVertex].fTexCoordV = this.m_fTextureVStart + (float) iY * this.m_fTextureVInterval;
        ++iVertex;
      }
    }
  }

  /// <summary>
  /// Places each sample on a regular grid from the world position. Height becomes (sample - 50) *
  /// scale / 100 * Y spacing, so a sample of 50 always lands at Y = 0.
  /// </summary>
  public void UpdateVertexArray()
  {
    int iVertex = 0;
    float fHeightScalar = (float) ((double) this.m_iTerrainScaleY / 100.0);
    for (int iY = 0; iY < this.m_iSectionLength; ++iY)
    {
      for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
      {
        float fHeight = (this.m_cDatamapSource.Array[this.m_iSectionYOffset + iY][this.m_iSectionXOffset + iX] - 50f) * fHeightScalar;
        float fVertexX = this.m_fWorldXPosition + (float) iX * this.m_fVertexSpacingX;
        float fVertexY = (float) ((double) fHeight * (double) this.m_fVertexSpacingY);
        float fVertexZ = this.m_fWorldZPosition + (float) iY * this.m_fVertexSpacingZ;
        this.m_eaVertexAttributes[iVertex].fVertexX = fVertexX;
        this.m_eaVertexAttributes[iVertex].fVertexY = fVertexY;
        this.m_eaVertexAttributes[iVertex].fVertexZ = fVertexZ;
        ++iVertex;
      }
    }
  }

  /// <summary>
  /// Blends the designer overlay into the colours already in the vertex array, so it must run after
  /// UpdateColorArray; running it twice blends the overlay twice.
  /// </summary>
  public void UpdateColorDesigner()
  {
    int width = this.m_cDatamapSource.Width;
    int length = this.m_cDatamapSource.Length;
    for (int iArrayYOffset = 0; iArrayYOffset < this.m_iSectionLength; ++iArrayYOffset)
    {
      for (int iArrayXOffset = 0; iArrayXOffset < this.m_iSectionWidth; ++iArrayXOffset)
      {
        this.m_eaVertexAttributes[iArrayYOffset * this.m_iSectionWidth + iArrayXOffset].uiColorABGR = Designer.DesignerOverlay.GetBlendPixel(width, length, this.m_iSectionXOffset + iArrayXOffset, this.m_iSectionYOffset + iArrayYOffset, this.m_eaVertexAttributes[iArrayYOffset * this.m_iSectionWidth + iArrayXOffset].uiColorABGR);
      }
    }
  }

  /// <summary>
  /// Uploads indices and interleaved vertices to the two buffers. It must run again after any
  /// Update call for buffer-object rendering to show the change.
  /// </summary>
  public void BindVBO()
  {
    if (!Systemx.IsMeshBufferModeVBO())
      return;
    Extension.OpenGL32_glBindBuffer(API.GL_ELEMENT_ARRAY_BUFFER, this.m_uiaVBOBufferObjects[VBO_IDX_INDEX]);
    // Indices are uploaded with the static-draw hint since they change only with the grid
    // shape; vertex data uses the usage chosen in CreateSection.
    Extension.OpenGL32_glBufferData(API.GL_ELEMENT_ARRAY_BUFFER, this.m_iMeshIndexCount * 2, this.m_usaMeshIndex, API.GL_STATIC_DRAW);
    Extension.OpenGL32_glBindBuffer(API.GL_ARRAY_BUFFER, this.m_uiaVBOBufferObjects[VBO_IDX_VNTC]);
    // 36 bytes per vertex, matching the record layout and the stride used in RenderSection.
    Extension.OpenGL32_glBufferData(API.GL_ARRAY_BUFFER, this.m_iMeshVertexCount * 36, this.m_eaVertexAttributes, this.m_iVBOBufferUsage);
  }

  /// <summary>
  /// Copies this section's vertex colours into a whole-map BGRA image at the section's map
  /// position, one pixel per sample with alpha forced to 255. The buffer must hold 4 bytes per map
  /// sample, at least through the section's last row.
  /// </summary>
  public void CopyColorArrayToBitmap(ref byte[] baBGRAArray)
  {
    int iDatamapWidth = this.m_cDatamapSource.Width;
    for (int iY = 0; iY < this.m_iSectionLength; ++iY)
    {
      for (int iX = 0; iX < this.m_iSectionWidth; ++iX)
      {
        uint uiColorABGR = this.m_eaVertexAttributes[iY * this.m_iSectionWidth + iX].uiColorABGR;
        int iPixelIndex = (this.m_iSectionYOffset + iY) * iDatamapWidth + (this.m_iSectionXOffset + iX);
        int iByteIndex = iPixelIndex * 4;
        baBGRAArray[iByteIndex] = Colorx.GetABGRComponentB(uiColorABGR);
        baBGRAArray[iByteIndex + 1] = Colorx.GetABGRComponentG(uiColorABGR);
        baBGRAArray[iByteIndex + 2] = Colorx.GetABGRComponentR(uiColorABGR);
        baBGRAArray[iByteIndex + 3] = byte.MaxValue;
      }
    }
  }
}
