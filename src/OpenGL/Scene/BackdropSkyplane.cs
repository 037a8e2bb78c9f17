/*
 * Builds, textures, draws, saves and loads a square sky plane that is bent into a downward-opening
 * paraboloid and drawn around the scene. Settings live in plain fields; ValidateProperties clamps
 * them, Create (or UpdateDisplayList and UpdateTextureList on their own) turns them into an OpenGL
 * display list and texture name, and Render replays that list with the colour, Y offset and Y
 * rotation applied at draw time. Changing a setting has no visible effect until the matching
 * Update method rebuilds the GL object. Release and Dispose free both GL objects, and
 * ReadProperties and WriteProperties move the settings through a fixed-size binary block.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.OpenGL.Surface;
using QUAMERA.HMES.Properties;

#pragma warning disable CA1050

namespace QUAMERA.HMES.OpenGL.Scene
{
	/// <summary>
	/// Skyplane backdrop for the OpenGL visualizer...
	/// </summary>
	internal class BackdropSkyplane : IDisposable
	{
		/// <summary>
		/// Radius and Y offset are whole multiples of 65536, and the radius is fed straight into
		/// the geometry as the paraboloid's R and the outer radius used for the plane width.
		/// </summary>
		public const int			SKYPLANE_RADIUS_MINIMUM = 10 * 65536;																// = 10 * 64K
		public const int			SKYPLANE_RADIUS_MAXIMUM = 1280 * 65536;																// = 1280 * 64K
		public const int			SKYPLANE_RADIUS_DEFAULT = 320 * 65536;																// = 320 * 64K
		/// <summary>
		/// Thickness is subtracted from the radius to get the inner radius used for the plane
		/// width; the default equals the maximum.
		/// </summary>
		public const int			SKYPLANE_THICKNESS_MINIMUM = 5 * 2048;																// = 5 * 2K
		public const int			SKYPLANE_THICKNESS_MAXIMUM = 1280 * 2048;															// = 1280 * 2K
		public const int			SKYPLANE_THICKNESS_DEFAULT = 1280 * 2048;															// = 1280 * 2K
		public const int			SKYPLANE_SEGMENTS_MINIMUM = 8;
		public const int			SKYPLANE_SEGMENTS_MAXIMUM = 64;
		public const int			SKYPLANE_SEGMENTS_DEFAULT = 16;
		public const int			SKYPLANE_YOFFSET_MINIMUM = -(80 * 65536);															// = -(80 * 64K)
		public const int			SKYPLANE_YOFFSET_MAXIMUM = +(80 * 65536);															// = +(80 * 64K)
		public const int			SKYPLANE_YOFFSET_DEFAULT = -(10 * 65536);															// = -(10 * 64K)
		public const int			SKYPLANE_ROTATION_MINIMUM = 0;
		public const int			SKYPLANE_ROTATION_MAXIMUM = 360;
		public const int			SKYPLANE_ROTATION_DEFAULT = 0;
		/// <summary>
		/// Texture tile count multiplies both U and V, so the texture repeats this many times
		/// across the plane in each direction.
		/// </summary>
		public const int			SKYPLANE_TILE_MINIMUM = 1;
		public const int			SKYPLANE_TILE_MAXIMUM = 256;
		public const int			SKYPLANE_TILE_DEFAULT = 1;
		public static readonly
            Color					SKYPLANE_COLOR_DEFAULT = Color.White;
		public const string			SKYPLANE_TEXTURE_FILESPEC_DEFAULT = "";
		public const bool			ISVISIBLE_DEFAULT = false;

		// File Block Data
		// ◦ Statement sizes
		// ____string(32)___					// Name/header/etc
		// ____L____							// iSkyplaneRadius
		// ____L____							// iSkyplaneThickness
		// ____L____							// iSkyplaneSegments
		// ____L____							// iSkyplaneYOffset
		// ____L____							// iSkyplaneRotation
		// ____L____							// colorSkyplaneColor
		// ____string(128)___					// sSkyplaneTextureFilename
		// ____L____							// iSkyplaneTextureTileUV
		public const int			FILE_BLOCK_SIZE = 316;													// = n bytes
		/// <summary>
		/// FILE_BLOCK_SIZE of 316 is 32 name bytes plus six 4-byte fields, 256 filespec bytes and
		/// the trailing 4-byte tile value in the layout above, so ReadProperties and
		/// WriteProperties must keep that exact field order.
		/// </summary>
		private const string		FILE_BLOCK_NAME = "BackdropSkyplane";									// = 16 bytes

		/// <summary>
		/// Holds the single texture name; GL_NONE in element 0 means no texture, and Render checks
		/// exactly that before binding.
		/// </summary>
		private int[]               m_iaTextureList = new int[SKYPLANE_TEXTURELISTNAMES_COUNT];
		private const int			SKYPLANE_TEXTURELISTNAMES_COUNT = 1;
		/// <summary>
		/// GL_NONE here means no geometry has been built yet, and Render then draws nothing.
		/// </summary>
		private int					m_iDisplayList;
		private string				m_zTextureInfo;
		/// <summary>
		/// Set by CreateDisplayList to segments × segments × 2 and reset to 0 by Release;
		/// SkyplaneTriangleCount reports it.
		/// </summary>
		private int					m_iSkyplaneFaceCount;

		// Skyplane members
		private int					m_iSkyplaneRadius;
		private int					m_iSkyplaneThickness;
		private int					m_iSkyplaneSegments;
		private int					m_iSkyplaneYOffset;
		private int					m_iSkyplaneRotation;
		private Color				m_colorSkyplaneColor;
		private string				m_zSkyplaneTextureFilespec;
		private int					m_iSkyplaneTextureTileUV;
		private bool				m_nIsVisible;


		//********************************************************************
		/// <summary>
		/// Constructor
		/// </summary>
		//********************************************************************
		public BackdropSkyplane()
		{
			// Defaults are loaded first, then both GL names start at GL_NONE, so nothing is drawn
			// until Create is called.
			Default();

			m_iDisplayList = API.GL_NONE;
			m_iaTextureList[0] = API.GL_NONE;
		}
		//********************************************************************
		/// <summary>
		/// Destructor
		/// </summary>
		//********************************************************************
		~BackdropSkyplane()
		{
			// The finalizer path also ends in Release, so GL names are freed even if Dispose was
			// never called.
			Dispose(false);
		}
		//********************************************************************
		/// <summary>
		/// Dispose()
		/// </summary>
		//********************************************************************
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		//********************************************************************
		/// <summary>
		/// Dispose(bool)
		/// </summary>
		//********************************************************************
		protected virtual void Dispose(bool nExplicitDispose)
		{
			// Both dispose paths do the same work regardless of the flag.
			Release();
		}

		#region --- Properties -------------------------

		//*******************
		// SkyplaneRadius
		//*******************
		public int SkyplaneRadius
		{
			get
			{
				return(m_iSkyplaneRadius);
			}
			set
			{
				m_iSkyplaneRadius = value;
			}
		}

		//*******************
		// SkyplaneThickness
		//*******************
		public int SkyplaneThickness
		{
			get
			{
				return(m_iSkyplaneThickness);
			}
			set
			{
				m_iSkyplaneThickness = value;
			}
		}

		//*******************
		// SkyplaneSegments
		//*******************
		public int SkyplaneSegments
		{
			get
			{
				return(m_iSkyplaneSegments);
			}
			set
			{
				m_iSkyplaneSegments = value;
			}
		}

		//*******************
		// SkyplaneYOffset
		//*******************
		public int SkyplaneYOffset
		{
			get
			{
				return(m_iSkyplaneYOffset);
			}
			set
			{
				m_iSkyplaneYOffset = value;
			}
		}

		//*******************
		// SkyplaneRotation
		//*******************
		public int SkyplaneRotation
		{
			get
			{
				return(m_iSkyplaneRotation);
			}
			set
			{
				m_iSkyplaneRotation = value;
			}
		}

		//*******************
		// SkyplaneColor
		//*******************
		public Color SkyplaneColor
		{
			get
			{
				return(m_colorSkyplaneColor);
			}
			set
			{
				m_colorSkyplaneColor = value;
			}
		}

		//*******************
		// SkyplaneTextureFilespec
		//*******************
		public string SkyplaneTextureFilespec
		{
			get
			{
				return(m_zSkyplaneTextureFilespec);
			}
			set
			{
				m_zSkyplaneTextureFilespec = value;
			}
		}

		//*******************
		// SkyplaneTextureTileUV
		//*******************
		public int SkyplaneTextureTileUV
		{
			get
			{
				return(m_iSkyplaneTextureTileUV);
			}
			set
			{
				m_iSkyplaneTextureTileUV = value;
			}
		}

		//*******************
		// SkyplaneTriangleCount
		//*******************
		public int SkyplaneTriangleCount
		{
			get
			{
				return(m_iSkyplaneFaceCount);
			}
		}

		//*******************
		// TextureInformation
		//*******************
		public string TextureInformation
		{
			get
			{
				return(m_zTextureInfo);
			}
		}

		//*******************
		// IsVisible
		//*******************
		public bool IsVisible
		{
			get
			{
				return(m_nIsVisible);
			}
			set
			{
				m_nIsVisible = value;
			}
		}

		#endregion

		#region --- Methods ----------------------------

		//********************************************************************
		/// <summary>
		/// Copy
		/// </summary>
		/// <param name="cBackdropSkyplane"></param>
		//********************************************************************
		public void Copy(BackdropSkyplane cBackdropSkyplane)
		{
			// Only the stored settings are copied; the display list, texture name, face count and
			// texture info of this instance are left as they were, so the copy shows only after
			// the Update methods run again.
			m_iSkyplaneRadius = cBackdropSkyplane.SkyplaneRadius;
			m_iSkyplaneThickness = cBackdropSkyplane.SkyplaneThickness;
			m_iSkyplaneSegments = cBackdropSkyplane.SkyplaneSegments;
			m_iSkyplaneYOffset = cBackdropSkyplane.SkyplaneYOffset;
			m_iSkyplaneRotation = cBackdropSkyplane.SkyplaneRotation;
			m_colorSkyplaneColor = cBackdropSkyplane.SkyplaneColor;
			m_zSkyplaneTextureFilespec = cBackdropSkyplane.SkyplaneTextureFilespec;
			m_iSkyplaneTextureTileUV = cBackdropSkyplane.SkyplaneTextureTileUV;
		}
		//********************************************************************
		/// <summary>
		/// Default
		/// </summary>
		//********************************************************************
		public void Default()
		{
			// GL names and the visibility flag are not touched here, only the settings and the
			// texture info text.
			m_iSkyplaneRadius = SKYPLANE_RADIUS_DEFAULT;
			m_iSkyplaneThickness = SKYPLANE_THICKNESS_DEFAULT;
			m_iSkyplaneSegments = SKYPLANE_SEGMENTS_DEFAULT;
			m_iSkyplaneYOffset = SKYPLANE_YOFFSET_DEFAULT;
			m_iSkyplaneRotation = SKYPLANE_ROTATION_DEFAULT;
			m_colorSkyplaneColor = SKYPLANE_COLOR_DEFAULT;
			m_zSkyplaneTextureFilespec = SKYPLANE_TEXTURE_FILESPEC_DEFAULT;
			m_iSkyplaneTextureTileUV = SKYPLANE_TILE_DEFAULT;
			m_zTextureInfo = Resources.z_no_texture;
		}
		//********************************************************************
		/// <summary>
		/// Create
		/// </summary>
		//********************************************************************
		public void Create()
		{
			// Geometry is built before the texture; the two are independent, so either can also be
			// rebuilt on its own.
			UpdateDisplayList();
			UpdateTextureList();
		}
		//********************************************************************
		/// <summary>
		/// UpdateDisplayList
		/// </summary>
		//********************************************************************
		public void UpdateDisplayList()
		{
			// The old list is deleted before a new one is created so repeated updates do not leak
			// display list names.
			DisplayList.DeleteDisplayList(ref m_iDisplayList);

			m_iDisplayList = CreateDisplayList();
		}
		//********************************************************************
		/// <summary>
		/// UpdateTextureList
		/// </summary>
		//********************************************************************
		public void UpdateTextureList()
		{
			Bitmap bitmap;

			// Free the current list, if any...
			Texture.DeleteTextureList(SKYPLANE_TEXTURELISTNAMES_COUNT, ref m_iaTextureList);

			// Generate a list, if any...
			API.OpenGL32_glGenTextures(SKYPLANE_TEXTURELISTNAMES_COUNT, m_iaTextureList);
			// If no texture name could be generated, the method stops and Render draws the plane
			// untextured.
			if(m_iaTextureList[0] == API.GL_NONE)
			{
				return;
			}

			// Load the texture...
			bitmap = Texture.Load(m_zSkyplaneTextureFilespec);
			// A missing or unreadable file leaves the texture info text unchanged and returns
			// before binding.
			if(bitmap is null)
			{
				return;
			}

			// Bind the newly generated texture...
			Texture.Bind(bitmap, m_iaTextureList[0], true, API.GL_REPEAT);
			// GL_REPEAT, passed to Bind just above, lets U and V run past 1 so the tile factor
			// repeats the image; the bitmap is disposed once bound.
			bitmap.Dispose();
			m_zTextureInfo = Texture.TextureInfo;
		}
		//********************************************************************
		/// <summary>
		/// Release
		/// </summary>
		//********************************************************************
		public void Release()
		{
			// Both GL objects are freed through helpers that take the fields by ref, then the
			// derived face count and texture text are reset.
			DisplayList.DeleteDisplayList(ref m_iDisplayList);

			Texture.DeleteTextureList(SKYPLANE_TEXTURELISTNAMES_COUNT, ref m_iaTextureList);

			m_iSkyplaneFaceCount = 0;
			m_zTextureInfo = Resources.z_no_texture;
		}
		//********************************************************************
		/// <summary>
		/// Render
		/// </summary>
		//********************************************************************
		public void Render()
		{
			// Without a display list there is nothing to draw, so colour and matrix state are left
			// untouched.
			if(m_iDisplayList == API.GL_NONE)
			{
				return;
			}

			// Set color for the skyplane...
			API.OpenGL32_glColor3f(m_colorSkyplaneColor);

			// Push nodelview matrix to stack...
			API.OpenGL32_glPushMatrix();

			// If texture exists, bind it...
			if(m_iaTextureList[0] != API.GL_NONE)
			{
				// Texturing is switched on only for this draw and switched off again after the
				// list is called, so later scene objects are not textured by accident.
				API.OpenGL32_glEnable(API.GL_TEXTURE_2D);
				API.OpenGL32_glBindTexture(API.GL_TEXTURE_2D, m_iaTextureList[0]);
			}

			// Translate skyplane on Y-axis, rotate on Y-axis also...
			API.OpenGL32_glTranslatef(0f, m_iSkyplaneYOffset, 0f);
			// Rotation is in degrees about the vertical axis; together with the Y translation it
			// is applied on top of the centring shift compiled into the display list.
			API.OpenGL32_glRotatef(m_iSkyplaneRotation, 0f, 1f, 0f);

			// Draw skyplane display list...
			API.OpenGL32_glCallList(m_iDisplayList);

			// Stop texturing skyplane...
			if(m_iaTextureList[0] != API.GL_NONE)
			{
				// Unbinding and disabling mirror the enable above and run only when it did.
				API.OpenGL32_glBindTexture(API.GL_TEXTURE_2D, API.GL_NONE);
				API.OpenGL32_glDisable(API.GL_TEXTURE_2D);
			}

			// Pop nodelview matrix from stack...
			API.OpenGL32_glPopMatrix();
		}

		#region --- Internal Operations ----------------

		//********************************************************************
		/// <summary>
		/// ReadProperties
		/// </summary>
		/// <param name="cBinaryReader"></param>
		//********************************************************************
		public void ReadProperties(BinaryReader binaryReader)
		{
			string zName;

			// File block
			zName = Binary.ReadString(binaryReader, 32);

			// The header name is read only to step past it and is not checked; values are stored
			// as read, and ValidateProperties is what brings them into range.
			m_iSkyplaneRadius = binaryReader.ReadInt32();
			m_iSkyplaneThickness = binaryReader.ReadInt32();
			m_iSkyplaneSegments = binaryReader.ReadInt32();
			m_iSkyplaneYOffset = binaryReader.ReadInt32();
			m_iSkyplaneRotation = binaryReader.ReadInt32();
			m_colorSkyplaneColor = Binary.ReadColor(binaryReader);
			m_zSkyplaneTextureFilespec = Binary.ReadString(binaryReader, 128 * 2);
			// Tile count is the last field, after the 256-byte filespec, matching WriteProperties.
			m_iSkyplaneTextureTileUV = binaryReader.ReadInt32();
		}
		//********************************************************************
		/// <summary>
		/// WriteProperties
		/// </summary>
		/// <param name="cBinaryWriter"></param>
		//********************************************************************
		public void WriteProperties(BinaryWriter binaryWriter)
		{
			// File Block
			Binary.WriteString(binaryWriter, FILE_BLOCK_NAME, 16 * 2);

			// Fields are written in the same order ReadProperties reads them; changing either side
			// breaks existing files.
			binaryWriter.Write(m_iSkyplaneRadius);
			binaryWriter.Write(m_iSkyplaneThickness);
			binaryWriter.Write(m_iSkyplaneSegments);
			binaryWriter.Write(m_iSkyplaneYOffset);
			binaryWriter.Write(m_iSkyplaneRotation);
			Binary.WriteColor(binaryWriter, m_colorSkyplaneColor);
			Binary.WriteString(binaryWriter, m_zSkyplaneTextureFilespec, 128 * 2);
			binaryWriter.Write(m_iSkyplaneTextureTileUV);
		}
		//********************************************************************
		/// <summary>
		/// CreateDisplayList
		/// </summary>
		/// <returns></returns>
		//********************************************************************
		private int CreateDisplayList()
		{
			int i, j;
			float fOuterRadius;
			float fInnerRadius;
            int iDisplayList;
            float fPlaneX;
            float fPlaneZ;
			float fTX;
			float fTY;
			// This start value is the smallest positive normal float, so any positive fPlaneR
			// replaces it; fHorzMin starts at MaxValue for the same reason.
			float fHorzMax = 1.1754944e-38f;
			float fHorzMin = float.MaxValue;
			float fHorzDiff;
			Vertex vertex = new Vertex();
			Vertex[] vertexList;
			int iVertexCount;
			int[] indiceList;
			int iIndiceCount;

			// Get a new display list...
			iDisplayList = API.OpenGL32_glGenLists(1);
			if(iDisplayList == API.GL_NONE)
			{
				return(API.GL_NONE);
			}

			// Calculate vertex & index sizes...
			iVertexCount = (m_iSkyplaneSegments + 1) * (m_iSkyplaneSegments + 1);
			// Each grid cell gives two triangles of three indices. With the default 16 segments:
			// 17 × 17 = 289 vertices, 16 × 16 × 6 = 1536 indices and 512 faces.
			iIndiceCount = m_iSkyplaneSegments * m_iSkyplaneSegments * 2 * 3;

			// Allocate memory for vertices and indices...
			try
			{
				// If either array cannot be allocated, GL_NONE is returned so Render skips
				// drawing.
				vertexList = new Vertex[iVertexCount];
				indiceList = new int[iIndiceCount];
			}
			catch
			{
				// Not enough memory available...
				return(API.GL_NONE);
			}

			// Each segment subdivides into 2 triangle faces...
			m_iSkyplaneFaceCount = m_iSkyplaneSegments * m_iSkyplaneSegments * 2;

			// Inner radius is the outer radius less the thickness; it only sets the plane width
			// below.
			fOuterRadius = m_iSkyplaneRadius;
			fInnerRadius = m_iSkyplaneRadius - m_iSkyplaneThickness;
			
			// Width is the chord of a circle of radius R at distance r from its centre, 2·√(R² −
			// r²). Defaults: R = 20,971,520, r = 18,350,080, giving a width of about 20,306,000.
			fHorzDiff = 2f * (float) System.Math.Sqrt((fOuterRadius * fOuterRadius) - (fInnerRadius * fInnerRadius));
			float fStepX = fHorzDiff / m_iSkyplaneSegments;
			// fStepX spaces the grid in world units; fStepZ is only used for texture coordinates,
			// where j × fStepZ × 0.5 equals j / segments, running 0 to 1.
			float fStepZ = 2f / m_iSkyplaneSegments;

			// Build plane as a linear grid and project it onto a paraboloid
			//	   y = -((X * X)/R) - ((Z * Z)/R)
			//	   where R = outer radius
			
			// Create grid of points on a square...
			for(i = 0; i <= m_iSkyplaneSegments; i++)
			{
				for(j = 0; j <= m_iSkyplaneSegments; j++)
				{
					// Both X (from j) and Z (from i) use fStepX, so the grid is a square centred
					// on the origin, running from −width/2 to +width/2.
					fPlaneX = -0.5f * fHorzDiff + (j * fStepX);
					fPlaneZ = -0.5f * fHorzDiff + (i * fStepX);

					float fPlaneXS = (fPlaneX * fPlaneX) / fOuterRadius;		// = fPlaneX ^ 2 / fOuterRadius
					float fPlaneZS = (fPlaneZ * fPlaneZ) / fOuterRadius;		// = fPlaneZ ^ 2 / fOuterRadius
					// Vertex depth is (X² + Z²) / R, so Y falls off from the centre. A corner with
					// X = Z = width/2 drops by width² / (2R); with defaults that is 9,830,400.
					float fPlaneR = fPlaneXS + fPlaneZS;						// Total radial distance projects onto paraboloid
					
					vertex.X = fPlaneX;
					vertex.Y = 0f - fPlaneR;
					vertex.Z = fPlaneZ;

					// U goes 0 to tile across j and V goes tile down to 0 across i; with 16
					// segments and tile 1, j = 8 gives U = 0.5.
					fTX = m_iSkyplaneTextureTileUV * (j * fStepZ * 0.5f);
					fTY = m_iSkyplaneTextureTileUV * (1f - i * fStepZ * 0.5f);

					vertex.U = fTX;
					vertex.V = fTY;

					// Each slot gets its own Vertex object so the scratch vertex can be refilled
					// on the next pass.
					vertexList[(i * (m_iSkyplaneSegments + 1)) + j] = new Vertex();
					vertexList[(i * (m_iSkyplaneSegments + 1)) + j].Copy(vertex);

					// Min and max depth are tracked to centre the dish vertically when the list is
					// compiled.
					if(fPlaneR > fHorzMax)
					{
						fHorzMax = fPlaneR;
					}
					if(fPlaneR < fHorzMin)
					{
						fHorzMin = fPlaneR;
					}
				}
			}

			// Now assign vertex indexes to form triangle faces...
			int iIndice;
			int k = 0;
						
			for(i = 0; i < m_iSkyplaneSegments; i++)
			{
				for(j = 0; j < m_iSkyplaneSegments; j++)
				{
					// Vertex (i, j) sits at i × (segments + 1) + j, and each cell becomes
					// triangles (v, v+1, v+row) and (v+1, v+row+1, v+row). With 16 segments the
					// first cell gives 0, 1, 17 and 1, 18, 17.
					iIndice = i * (m_iSkyplaneSegments + 1) + j;
					indiceList[k++] = iIndice;						// Triangle index 0
					indiceList[k++] = iIndice + 1;
					indiceList[k++] = iIndice + (m_iSkyplaneSegments + 1);
					
					indiceList[k++] = iIndice + 1;					// Triangle index 1
					indiceList[k++] = iIndice + (m_iSkyplaneSegments + 1) + 1;
					indiceList[k++] = iIndice + (m_iSkyplaneSegments + 1);
				}
			}

			// Copy vertexList[] BACK onto GL_TRIANGLES...
			API.OpenGL32_glNewList(iDisplayList, API.GL_COMPILE);
			API.OpenGL32_glPushMatrix();
			// The shift is compiled into the list inside its own push/pop. With an even segment
			// count the centre point gives fHorzMin = 0, so the default depth range of −9,830,400
			// to 0 becomes −4,915,200 to +4,915,200.
			API.OpenGL32_glTranslatef(0f, ((fHorzMax - fHorzMin) / 2f) - fHorzMin, 0f);
			API.OpenGL32_glBegin(API.GL_TRIANGLES);
			// Triangles are sent by walking the index list, so shared grid vertices are sent once
			// per triangle that uses them.
			for(i = 0; i < iIndiceCount; i++)
			{
				API.OpenGL32_glTexCoord2f(vertexList[indiceList[i]].U, vertexList[indiceList[i]].V);
				API.OpenGL32_glVertex3f(vertexList[indiceList[i]].X, vertexList[indiceList[i]].Y, vertexList[indiceList[i]].Z);
			}
			API.OpenGL32_glEnd();
			API.OpenGL32_glPopMatrix();
			API.OpenGL32_glEndList();

			// Release memory...
			vertexList = null;
			indiceList = null;

			return(iDisplayList);
		}
		#endregion

		//********************************************************************
		/// <summary>
		/// ValidateProperties
		/// </summary>
		//********************************************************************
		public void ValidateProperties()
		{
			// Colour and filespec are not checked. The segment minimum of 8 keeps the divisions in
			// CreateDisplayList away from zero, and the maximum of 64 caps the geometry at 4225
			// vertices and 24576 indices.
			m_iSkyplaneRadius = Numberx.Clamp(m_iSkyplaneRadius, SKYPLANE_RADIUS_MINIMUM, SKYPLANE_RADIUS_MAXIMUM);
			m_iSkyplaneThickness = Numberx.Clamp(m_iSkyplaneThickness, SKYPLANE_THICKNESS_MINIMUM, SKYPLANE_THICKNESS_MAXIMUM);
			m_iSkyplaneSegments = Numberx.Clamp(m_iSkyplaneSegments, SKYPLANE_SEGMENTS_MINIMUM, SKYPLANE_SEGMENTS_MAXIMUM);
			m_iSkyplaneYOffset = Numberx.Clamp(m_iSkyplaneYOffset, SKYPLANE_YOFFSET_MINIMUM, SKYPLANE_YOFFSET_MAXIMUM);
			m_iSkyplaneRotation = Numberx.Clamp(m_iSkyplaneRotation, SKYPLANE_ROTATION_MINIMUM, SKYPLANE_ROTATION_MAXIMUM);
			m_iSkyplaneTextureTileUV = Numberx.Clamp(m_iSkyplaneTextureTileUV, SKYPLANE_TILE_MINIMUM, SKYPLANE_TILE_MAXIMUM);
		}

		#endregion
	}
}
