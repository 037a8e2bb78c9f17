/*
 * Draws a textured six-sided box around the scene origin with legacy OpenGL display lists and
 * stores its settings in a fixed-layout binary block. The settings are size, height, Y offset, Y
 * rotation, colour and one image path per side; they are set through the properties, Default, Copy
 * or ReadProperties, and ValidateProperties clamps the numeric ones. Create, or UpdateDisplayList
 * and UpdateTextureList separately, turns those settings into six display lists and six texture
 * names, which Render draws and Release frees. A setting changed after that appears only once the
 * matching update method runs again.
 */
using QUAMERA.HMES.FileIO;

namespace QUAMERA.HMES.OpenGL.Scene
{
	#region Backdrop Cube (Textured) Class...

	/// <summary>
	/// This class encapsulates OpenGL cube backdrop rendering.
	/// </summary>
	internal class BackdropCubeTextured : System.IDisposable
	{
		#region Constants...

		public const int CUBE_SIZE_MINIMUM = 327680;
		public const int CUBE_SIZE_MAXIMUM = 20971520;
		public const int CUBE_SIZE_DEFAULT = 13107200;
		public const int CUBE_HEIGHT_DEFAULT = 13107200;
		public const int CUBE_YOFFSET_MINIMUM = -5242880;
		public const int CUBE_YOFFSET_MAXIMUM = 5242880;
		public const int CUBE_YOFFSET_DEFAULT = 0;
		public const int CUBE_ROTATION_MINIMUM = 0;
		public const int CUBE_ROTATION_MAXIMUM = 360;
		public const int CUBE_ROTATION_DEFAULT = 0;
		public const string CUBE_TOP_FILESPEC_DEFAULT = "";
		public const string CUBE_BOTTOM_FILESPEC_DEFAULT = "";
		public const string CUBE_FRONT_FILESPEC_DEFAULT = "";
		public const string CUBE_BACK_FILESPEC_DEFAULT = "";
		public const string CUBE_LEFT_FILESPEC_DEFAULT = "";
		public const string CUBE_RIGHT_FILESPEC_DEFAULT = "";
		public const bool ISVISIBLE_DEFAULT = false;
		/// <summary>
		/// Must stay in step with the bytes WriteProperties emits: a 32-byte name, four 4-byte
		/// integers, the colour and six 256-byte filespecs. If each fixed-length string takes its
		/// full length, 32 + 16 + 1536 = 1584, which leaves 4 bytes for the colour.
		/// </summary>
		public const int FILE_BLOCK_SIZE = 1588;
		public static readonly System.Drawing.Color CUBE_COLOR_DEFAULT = System.Drawing.Color.White;

		private const string FILE_BLOCK_NAME = "BackdropCubeTextured";
		private const int DISPLAYLIST_COUNT = 6;
		private const int CUBE_TEXTURELISTNAMES_COUNT = 6;
		/// <summary>
		/// These indices serve two purposes: they are offsets from the first display list name and
		/// slots in m_iaTextureList, so side i is drawn by list m_iDisplayList + i with texture
		/// m_iaTextureList[i].
		/// </summary>
		private const int CUBE_TEXTURE_TOP = 0;
		private const int CUBE_TEXTURE_BOTTOM = 1;
		private const int CUBE_TEXTURE_FRONT = 2;
		private const int CUBE_TEXTURE_BACK = 3;
		private const int CUBE_TEXTURE_LEFT = 4;
		private const int CUBE_TEXTURE_RIGHT = 5;

		private const int FILE_NAME_LENGTH = 32;
		private const int FILE_FILESPEC_LENGTH = 256;

		/// <summary>
		/// Standard OpenGL enum values for the named tokens, passed straight to the native calls.
		/// </summary>
		private const int GL_TRIANGLES = 0x0004;
		private const int GL_TEXTURE_2D = 0x0DE1;
		private const int GL_COMPILE = 0x1300;
		private const int GL_CLAMP_TO_EDGE = 0x812F;

		#endregion

		#region Fields...

		/// <summary>
		/// First of six consecutive display list names, one per side in CUBE_TEXTURE_* order; 0
		/// means no lists exist, and Render then draws nothing.
		/// </summary>
		private int m_iDisplayList;
		/// <summary>
		/// Text from Texture.TextureInfo after all six sides have loaded; otherwise the no-texture
		/// resource string.
		/// </summary>
		private string m_zTextureInfo;
		private int m_iCubeSize;
		private int m_iCubeHeight;
		private int m_iCubeYOffset;
		private int m_iCubeRotation;
		private System.Drawing.Color m_colorCubeColor;
		private string m_zCubeTopFilespec;
		private string m_zCubeBottomFilespec;
		private string m_zCubeFrontFilespec;
		private string m_zCubeBackFilespec;
		private string m_zCubeLeftFilespec;
		private string m_zCubeRightFilespec;
		private bool m_nIsVisible;
		/// <summary>
		/// One texture name per side, indexed by CUBE_TEXTURE_*; 0 means no name has been
		/// generated.
		/// </summary>
		private int[] m_iaTextureList = new int[CUBE_TEXTURELISTNAMES_COUNT];

		#endregion

		#region Constructor / Destructor...

		public BackdropCubeTextured()
		{
			Default();
			// Default sets only the settings, so the GL handles are zeroed here; Release and the
			// update methods pass them to the delete helpers, and Render tests them against 0.
			m_iDisplayList = 0;
			m_iaTextureList[CUBE_TEXTURE_TOP] = 0;
			m_iaTextureList[CUBE_TEXTURE_BOTTOM] = 0;
			m_iaTextureList[CUBE_TEXTURE_FRONT] = 0;
			m_iaTextureList[CUBE_TEXTURE_BACK] = 0;
			m_iaTextureList[CUBE_TEXTURE_LEFT] = 0;
			m_iaTextureList[CUBE_TEXTURE_RIGHT] = 0;
		}

		~BackdropCubeTextured()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both the finalizer and explicit disposal call Release, whatever the flag.
		/// </summary>
		protected virtual void Dispose(bool nExplicitDispose)
		{
			Release();
		}

		#endregion

		#region Properties...

		public int CubeSize
		{
			get { return m_iCubeSize; }
			set { m_iCubeSize = value; }
		}

		public int CubeHeight
		{
			get { return m_iCubeHeight; }
			set { m_iCubeHeight = value; }
		}

		public int CubeYOffset
		{
			get { return m_iCubeYOffset; }
			set { m_iCubeYOffset = value; }
		}

		public int CubeRotation
		{
			get { return m_iCubeRotation; }
			set { m_iCubeRotation = value; }
		}

		public System.Drawing.Color CubeColor
		{
			get { return m_colorCubeColor; }
			set { m_colorCubeColor = value; }
		}

		public string CubeTopFilespec
		{
			get { return m_zCubeTopFilespec; }
			set { m_zCubeTopFilespec = value; }
		}

		public string CubeBottomFilespec
		{
			get { return m_zCubeBottomFilespec; }
			set { m_zCubeBottomFilespec = value; }
		}

		public string CubeFrontFilespec
		{
			get { return m_zCubeFrontFilespec; }
			set { m_zCubeFrontFilespec = value; }
		}

		public string CubeBackFilespec
		{
			get { return m_zCubeBackFilespec; }
			set { m_zCubeBackFilespec = value; }
		}

		public string CubeLeftFilespec
		{
			get { return m_zCubeLeftFilespec; }
			set { m_zCubeLeftFilespec = value; }
		}

		public string CubeRightFilespec
		{
			get { return m_zCubeRightFilespec; }
			set { m_zCubeRightFilespec = value; }
		}

		public string TextureInformation
		{
			get { return m_zTextureInfo; }
		}

		public bool IsVisible
		{
			get { return m_nIsVisible; }
			set { m_nIsVisible = value; }
		}

		#endregion

		#region Public Methods...

		/// <summary>
		/// Copies only the settings, not visibility, texture information or GL handles, so this
		/// object must call Create afterwards before it draws the copied geometry and images.
		/// </summary>
		public void Copy(BackdropCubeTextured cBackdropCubeTextured)
		{
			m_iCubeSize = cBackdropCubeTextured.CubeSize;
			m_iCubeHeight = cBackdropCubeTextured.CubeHeight;
			m_iCubeYOffset = cBackdropCubeTextured.CubeYOffset;
			m_iCubeRotation = cBackdropCubeTextured.CubeRotation;
			m_colorCubeColor = cBackdropCubeTextured.CubeColor;
			m_zCubeTopFilespec = cBackdropCubeTextured.CubeTopFilespec;
			m_zCubeBottomFilespec = cBackdropCubeTextured.CubeBottomFilespec;
			m_zCubeFrontFilespec = cBackdropCubeTextured.CubeFrontFilespec;
			m_zCubeBackFilespec = cBackdropCubeTextured.CubeBackFilespec;
			m_zCubeLeftFilespec = cBackdropCubeTextured.CubeLeftFilespec;
			m_zCubeRightFilespec = cBackdropCubeTextured.CubeRightFilespec;
		}

		/// <summary>
		/// Leaves the display list and texture handles alone, so any existing GL objects stay alive
		/// until Release or an update method runs.
		/// </summary>
		public void Default()
		{
			m_iCubeSize = CUBE_SIZE_DEFAULT;
			m_iCubeHeight = CUBE_HEIGHT_DEFAULT;
			m_iCubeYOffset = CUBE_YOFFSET_DEFAULT;
			m_iCubeRotation = CUBE_ROTATION_DEFAULT;
			m_colorCubeColor = CUBE_COLOR_DEFAULT;
			m_zCubeTopFilespec = CUBE_TOP_FILESPEC_DEFAULT;
			m_zCubeBottomFilespec = CUBE_BOTTOM_FILESPEC_DEFAULT;
			m_zCubeFrontFilespec = CUBE_FRONT_FILESPEC_DEFAULT;
			m_zCubeBackFilespec = CUBE_BACK_FILESPEC_DEFAULT;
			m_zCubeLeftFilespec = CUBE_LEFT_FILESPEC_DEFAULT;
			m_zCubeRightFilespec = CUBE_RIGHT_FILESPEC_DEFAULT;
			m_zTextureInfo = QUAMERA.HMES.Properties.Resources.z_no_texture;
		}

		/// <summary>
		/// Builds the geometry first and then the textures; each step deletes whatever it held
		/// before, so Create can be called again after settings change.
		/// </summary>
		public void Create()
		{
			UpdateDisplayList();
			UpdateTextureList();
		}

		public void UpdateDisplayList()
		{
			// Deletes the old block of six lists before building new ones, so repeated updates do
			// not pile up lists. If CreateDisplayList fails it returns 0, and Render then skips
			// drawing.
			DisplayList.DeleteDisplayList(ref m_iDisplayList, DISPLAYLIST_COUNT);
			m_iDisplayList = CreateDisplayList();
		}

		public void UpdateTextureList()
		{
			// Deletes the previous six textures, then asks OpenGL for six new names. A top name of
			// 0 is taken to mean generation failed, and the method stops before loading any image.
			Texture.DeleteTextureList(CUBE_TEXTURELISTNAMES_COUNT, ref m_iaTextureList);
			API.OpenGL32_glGenTextures(CUBE_TEXTURELISTNAMES_COUNT, m_iaTextureList);
			if (m_iaTextureList[CUBE_TEXTURE_TOP] == 0)
				return;

			// each side is loaded in turn, stopping at the first image that fails to load
			if (!LoadSideTexture(m_zCubeTopFilespec, CUBE_TEXTURE_TOP))
				return;
			if (!LoadSideTexture(m_zCubeBottomFilespec, CUBE_TEXTURE_BOTTOM))
				return;
			if (!LoadSideTexture(m_zCubeFrontFilespec, CUBE_TEXTURE_FRONT))
				return;
			if (!LoadSideTexture(m_zCubeBackFilespec, CUBE_TEXTURE_BACK))
				return;
			if (!LoadSideTexture(m_zCubeLeftFilespec, CUBE_TEXTURE_LEFT))
				return;
			if (!LoadSideTexture(m_zCubeRightFilespec, CUBE_TEXTURE_RIGHT))
				return;

			// The texture information is updated only when all six images load; after an early
			// return it keeps its previous value.
			m_zTextureInfo = Texture.TextureInfo;
		}

		public void Release()
		{
			// Frees both GL resources and resets the texture information, but keeps the settings,
			// so a later Create rebuilds the same cube.
			DisplayList.DeleteDisplayList(ref m_iDisplayList, DISPLAYLIST_COUNT);
			Texture.DeleteTextureList(CUBE_TEXTURELISTNAMES_COUNT, ref m_iaTextureList);
			m_zTextureInfo = QUAMERA.HMES.Properties.Resources.z_no_texture;
		}

		public void Render()
		{
			// With no display lists there is nothing to draw; texture state is checked separately
			// below.
			if (m_iDisplayList == 0)
				return;

			API.OpenGL32_glColor3f(m_colorCubeColor);
			API.OpenGL32_glPushMatrix();
			// Texturing is switched on, and later off, according to whether the top texture name
			// exists, as one switch for all six sides.
			if (m_iaTextureList[CUBE_TEXTURE_TOP] != 0)
				API.OpenGL32_glEnable(GL_TEXTURE_2D);

			// OpenGL applies the last transform given to the vertices first, so each vertex is
			// spun about the vertical axis at the origin and then raised by the Y offset. For
			// example, rotation 90 with offset 100 turns the box a quarter turn in place and then
			// lifts it 100 units.
			API.OpenGL32_glTranslatef(0f, m_iCubeYOffset, 0f);
			API.OpenGL32_glRotatef(m_iCubeRotation, 0f, 1f, 0f);

			// Binds side i's texture before calling side i's list, pairing lists and textures
			// through the shared CUBE_TEXTURE_* indices.
			for (int iSide = 0; iSide < DISPLAYLIST_COUNT; iSide++)
			{
				API.OpenGL32_glBindTexture(GL_TEXTURE_2D, m_iaTextureList[iSide]);
				API.OpenGL32_glCallList(m_iDisplayList + iSide);
			}

			// Unbinding and disabling here keeps this texture from applying to whatever is drawn
			// next; PopMatrix likewise undoes the translate and rotate.
			if (m_iaTextureList[CUBE_TEXTURE_TOP] != 0)
			{
				API.OpenGL32_glBindTexture(GL_TEXTURE_2D, 0);
				API.OpenGL32_glDisable(GL_TEXTURE_2D);
			}
			API.OpenGL32_glPopMatrix();
		}

		public void ReadProperties(System.IO.BinaryReader binaryReader)
		{
			// The stored block name is read and discarded, so the reads must stay in the same
			// order and widths as WriteProperties. No range checks happen here; ValidateProperties
			// does them.
			Binary.ReadString(binaryReader, FILE_NAME_LENGTH);
			m_iCubeSize = binaryReader.ReadInt32();
			m_iCubeHeight = binaryReader.ReadInt32();
			m_iCubeYOffset = binaryReader.ReadInt32();
			m_iCubeRotation = binaryReader.ReadInt32();
			m_colorCubeColor = Binary.ReadColor(binaryReader);
			m_zCubeTopFilespec = Binary.ReadString(binaryReader, FILE_FILESPEC_LENGTH);
			m_zCubeBottomFilespec = Binary.ReadString(binaryReader, FILE_FILESPEC_LENGTH);
			m_zCubeFrontFilespec = Binary.ReadString(binaryReader, FILE_FILESPEC_LENGTH);
			m_zCubeBackFilespec = Binary.ReadString(binaryReader, FILE_FILESPEC_LENGTH);
			m_zCubeLeftFilespec = Binary.ReadString(binaryReader, FILE_FILESPEC_LENGTH);
			m_zCubeRightFilespec = Binary.ReadString(binaryReader, FILE_FILESPEC_LENGTH);
		}

		public void WriteProperties(System.IO.BinaryWriter binaryWriter)
		{
			Binary.WriteString(binaryWriter, FILE_BLOCK_NAME, FILE_NAME_LENGTH);
			binaryWriter.Write(m_iCubeSize);
			binaryWriter.Write(m_iCubeHeight);
			binaryWriter.Write(m_iCubeYOffset);
			binaryWriter.Write(m_iCubeRotation);
			Binary.WriteColor(binaryWriter, m_colorCubeColor);
			Binary.WriteString(binaryWriter, m_zCubeTopFilespec, FILE_FILESPEC_LENGTH);
			Binary.WriteString(binaryWriter, m_zCubeBottomFilespec, FILE_FILESPEC_LENGTH);
			Binary.WriteString(binaryWriter, m_zCubeFrontFilespec, FILE_FILESPEC_LENGTH);
			Binary.WriteString(binaryWriter, m_zCubeBackFilespec, FILE_FILESPEC_LENGTH);
			Binary.WriteString(binaryWriter, m_zCubeLeftFilespec, FILE_FILESPEC_LENGTH);
			Binary.WriteString(binaryWriter, m_zCubeRightFilespec, FILE_FILESPEC_LENGTH);
		}

		/// <summary>
		/// Out-of-range values are pulled to the nearest bound: a rotation of 400 becomes 360, a
		/// size of 100 becomes CUBE_SIZE_MINIMUM, and an offset of -6000000 becomes -5242880.
		/// </summary>
		public void ValidateProperties()
		{
			m_iCubeSize = Numberx.Clamp(m_iCubeSize, CUBE_SIZE_MINIMUM, CUBE_SIZE_MAXIMUM);
			// Height is clamped against the size limits, since the class defines no separate
			// height range.
			m_iCubeHeight = Numberx.Clamp(m_iCubeHeight, CUBE_SIZE_MINIMUM, CUBE_SIZE_MAXIMUM);
			m_iCubeYOffset = Numberx.Clamp(m_iCubeYOffset, CUBE_YOFFSET_MINIMUM, CUBE_YOFFSET_MAXIMUM);
			m_iCubeRotation = Numberx.Clamp(m_iCubeRotation, CUBE_ROTATION_MINIMUM, CUBE_ROTATION_MAXIMUM);
		}

		#endregion

		#region Private Methods...

		private bool LoadSideTexture(string zFilespec, int iSide)
		{
			// A null bitmap ends loading and reports failure; that side's texture name stays
			// generated but receives no image from this method.
			System.Drawing.Bitmap bitmap = Texture.Load(zFilespec);
			if (bitmap == null)
				return false;

			Texture.Bind(bitmap, m_iaTextureList[iSide], true, GL_CLAMP_TO_EDGE);
			// The bitmap is disposed as soon as Bind returns, so each image is held only while its
			// side is bound.
			bitmap.Dispose();
			return true;
		}

		private void AddVertex(float fU, float fV, float fX, float fY, float fZ)
		{
			// In immediate mode the current texture coordinate attaches to the next vertex, so it
			// must be set before glVertex3f.
			API.OpenGL32_glTexCoord2f(fU, fV);
			API.OpenGL32_glVertex3f(fX, fY, fZ);
		}

		private int CreateDisplayList()
		{
			// glGenLists reserves six consecutive names and returns the first, or 0 on failure;
			// each side is compiled into first + its CUBE_TEXTURE_* index.
			int iList = API.OpenGL32_glGenLists(DISPLAYLIST_COUNT);
			if (iList == 0)
				return 0;

			// The box is centred on the origin. With the default size 13107200, the half size is
			// 6553600, so X and Z run from -6553600 to 6553600; height sets the Y extent the same
			// way.
			float fHalfSize = m_iCubeSize / 2f;
			float fHalfHeight = m_iCubeHeight / 2f;

			// top
			API.OpenGL32_glNewList(iList + CUBE_TEXTURE_TOP, GL_COMPILE);
			API.OpenGL32_glBegin(GL_TRIANGLES);
			// Each face is two triangles of three vertices each. The second triangle reuses two
			// corners of the first along a shared diagonal, so the face covers the full 0 to 1
			// range of texture coordinates.
			AddVertex(1f, 1f, fHalfSize, fHalfHeight, -fHalfSize);
			AddVertex(1f, 0f, fHalfSize, fHalfHeight, fHalfSize);
			AddVertex(0f, 1f, -fHalfSize, fHalfHeight, -fHalfSize);
			AddVertex(0f, 1f, -fHalfSize, fHalfHeight, -fHalfSize);
			AddVertex(1f, 0f, fHalfSize, fHalfHeight, fHalfSize);
			AddVertex(0f, 0f, -fHalfSize, fHalfHeight, fHalfSize);
			API.OpenGL32_glEnd();
			API.OpenGL32_glEndList();

			// bottom
			API.OpenGL32_glNewList(iList + CUBE_TEXTURE_BOTTOM, GL_COMPILE);
			API.OpenGL32_glBegin(GL_TRIANGLES);
			AddVertex(0f, 0f, -fHalfSize, -fHalfHeight, -fHalfSize);
			AddVertex(0f, 1f, -fHalfSize, -fHalfHeight, fHalfSize);
			AddVertex(1f, 0f, fHalfSize, -fHalfHeight, -fHalfSize);
			AddVertex(1f, 0f, fHalfSize, -fHalfHeight, -fHalfSize);
			AddVertex(0f, 1f, -fHalfSize, -fHalfHeight, fHalfSize);
			AddVertex(1f, 1f, fHalfSize, -fHalfHeight, fHalfSize);
			API.OpenGL32_glEnd();
			API.OpenGL32_glEndList();

			// front
			API.OpenGL32_glNewList(iList + CUBE_TEXTURE_FRONT, GL_COMPILE);
			API.OpenGL32_glBegin(GL_TRIANGLES);
			AddVertex(0f, 0f, -fHalfSize, fHalfHeight, -fHalfSize);
			AddVertex(0f, 1f, -fHalfSize, -fHalfHeight, -fHalfSize);
			AddVertex(1f, 0f, fHalfSize, fHalfHeight, -fHalfSize);
			AddVertex(1f, 0f, fHalfSize, fHalfHeight, -fHalfSize);
			AddVertex(0f, 1f, -fHalfSize, -fHalfHeight, -fHalfSize);
			AddVertex(1f, 1f, fHalfSize, -fHalfHeight, -fHalfSize);
			API.OpenGL32_glEnd();
			API.OpenGL32_glEndList();

			// back
			API.OpenGL32_glNewList(iList + CUBE_TEXTURE_BACK, GL_COMPILE);
			API.OpenGL32_glBegin(GL_TRIANGLES);
			AddVertex(0f, 0f, fHalfSize, fHalfHeight, fHalfSize);
			AddVertex(0f, 1f, fHalfSize, -fHalfHeight, fHalfSize);
			AddVertex(1f, 0f, -fHalfSize, fHalfHeight, fHalfSize);
			AddVertex(1f, 0f, -fHalfSize, fHalfHeight, fHalfSize);
			AddVertex(0f, 1f, fHalfSize, -fHalfHeight, fHalfSize);
			AddVertex(1f, 1f, -fHalfSize, -fHalfHeight, fHalfSize);
			API.OpenGL32_glEnd();
			API.OpenGL32_glEndList();

			// left
			API.OpenGL32_glNewList(iList + CUBE_TEXTURE_LEFT, GL_COMPILE);
			API.OpenGL32_glBegin(GL_TRIANGLES);
			AddVertex(0f, 0f, -fHalfSize, fHalfHeight, fHalfSize);
			AddVertex(0f, 1f, -fHalfSize, -fHalfHeight, fHalfSize);
			AddVertex(1f, 0f, -fHalfSize, fHalfHeight, -fHalfSize);
			AddVertex(1f, 0f, -fHalfSize, fHalfHeight, -fHalfSize);
			AddVertex(0f, 1f, -fHalfSize, -fHalfHeight, fHalfSize);
			AddVertex(1f, 1f, -fHalfSize, -fHalfHeight, -fHalfSize);
			API.OpenGL32_glEnd();
			API.OpenGL32_glEndList();

			// right
			API.OpenGL32_glNewList(iList + CUBE_TEXTURE_RIGHT, GL_COMPILE);
			API.OpenGL32_glBegin(GL_TRIANGLES);
			AddVertex(0f, 0f, fHalfSize, fHalfHeight, -fHalfSize);
			AddVertex(0f, 1f, fHalfSize, -fHalfHeight, -fHalfSize);
			AddVertex(1f, 0f, fHalfSize, fHalfHeight, fHalfSize);
			AddVertex(1f, 0f, fHalfSize, fHalfHeight, fHalfSize);
			AddVertex(0f, 1f, fHalfSize, -fHalfHeight, -fHalfSize);
			AddVertex(1f, 1f, fHalfSize, -fHalfHeight, fHalfSize);
			API.OpenGL32_glEnd();
			API.OpenGL32_glEndList();

			// Returns the first name of the block; UpdateDisplayList stores it, and Render adds
			// side offsets to it.
			return iList;
		}

		#endregion
	}

	#endregion
}
