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
	/// Skydome backdrop for the OpenGL visualizer.
    /// 
    /// This skydome has been rendered using the spherical coordinate formulas to map the
    /// vertices to the surface of a sphere using specific angle increments (being the
    /// horz and vert segments). The triangles faces are oriented using the calculation of
    /// the U/V (horz/vert angle increments) per vertice and color is stored as quads and
    /// rendered as two GL_TRIANGLES per quad (vertices 1, 2, 3 and 3, 2, 4)
	/// </summary>
	internal class BackdropSkydome : IDisposable
	{
		/// <summary>
		/// Radius bounds run from 655360 to 20971520, with a default of 5242880. CreateDisplayList
		/// uses the value directly as the sphere radius.
		/// </summary>
		public const int			SKYDOME_RADIUS_MINIMUM = 10 * 65536;																// = 10 * 64K
		public const int			SKYDOME_RADIUS_MAXIMUM = 320 * 65536;																// = 320 * 64K
		public const int			SKYDOME_RADIUS_DEFAULT = 80 * 65536;																// = 80 * 64K
		/// <summary>
		/// CreateDisplayList multiplies shape by 0.05, so 1..20 becomes a height factor of
		/// 0.05..1.0. The default 10 gives 0.5, a dome half as tall as it is wide.
		/// </summary>
		public const int			SKYDOME_SHAPE_MINIMUM = 1;
		public const int			SKYDOME_SHAPE_MAXIMUM = 20;
		public const int			SKYDOME_SHAPE_DEFAULT = 10;
		/// <summary>
		/// Resolution picks a row of the step table in CreateDisplayList. 1 is the coarsest with
		/// 600 vertices, and 15 is the finest with 64800.
		/// </summary>
		public const int			SKYDOME_RESOLUTION_MINIMUM = 1;
		public const int			SKYDOME_RESOLUTION_MAXIMUM = 15;
		public const int			SKYDOME_RESOLUTION_DEFAULT = 5;
		public const int			SKYDOME_YOFFSET_MINIMUM = -(80 * 65536);															// = -(80 * 64K)
		public const int			SKYDOME_YOFFSET_MAXIMUM = +(80 * 65536);															// = +(80 * 64K)
		public const int			SKYDOME_YOFFSET_DEFAULT = 0;
		/// <summary>
		/// Rotation is in degrees about Y, and 0 and 360 give the same orientation.
		/// </summary>
		public const int			SKYDOME_ROTATION_MINIMUM = 0;
		public const int			SKYDOME_ROTATION_MAXIMUM = 360;
		public const int			SKYDOME_ROTATION_DEFAULT = 0;
		public static readonly
            Color					SKYDOME_COLOR_DEFAULT = Color.White;
		public const string			SKYDOME_TEXTURE_FILESPEC_DEFAULT = "";
		public const bool			ISVISIBLE_DEFAULT = false;

		// File Block Data
		// ◦ Statement sizes
		// ____string(32)___					// Name/header/etc
		// ____L____							// iSkydomeRadius
		// ____L____							// iSkydomeShape
		// ____L____							// iSkydomeResolution
		// ____L____							// iSkydomeYOffset
		// ____L____							// iSkydomeRotation
		// ____L____							// colorSkydomeColor
		// ____string(128)___					// sSkydomeTextureFilename
		public const int			FILE_BLOCK_SIZE = 312;													// = n bytes
		/// <summary>
		/// FILE_BLOCK_SIZE adds up as 32 (the name field) + 5 × 4 (the ints) + 4 (the color) + 256
		/// (the filespec) = 312. ReadProperties and WriteProperties must keep this exact order and
		/// width.
		/// </summary>
		private const string		FILE_BLOCK_NAME = "BackdropSkydome";									// = 16 bytes

		/// <summary>
		/// There is one texture name per dome. It is held in an array because glGenTextures and
		/// DeleteTextureList take one.
		/// </summary>
		private const int			SKYDOME_TEXTURELISTNAMES_COUNT = 1;
		private int					m_iDisplayList;
		private int[]				m_iaTextureList = new int[SKYDOME_TEXTURELISTNAMES_COUNT];
		private string				m_zTextureInfo;
		/// <summary>
		/// CreateDisplayList sets this and Release sets it back to 0.
		/// </summary>
		private int					m_iSkydomeFaceCount;

		// Skydome members
		private int					m_iSkydomeRadius;
		private int					m_iSkydomeShape;														// float in increments of 0.05
		private int					m_iSkydomeResolution;													// array indication with preset values
		private int					m_iSkydomeYOffset;														// (-80 * 65536) = -5242880, (80 * 65536) = 5242880
		private int					m_iSkydomeRotation;														// Degrees absolute (0-360)
		private Color				m_colorSkydomeColor;
		private string				m_zSkydomeTextureFilespec;
		private bool				m_nIsVisible;


		//********************************************************************
		/// <summary>
		/// Constructor
		/// </summary>
		//********************************************************************
		public BackdropSkydome()
		{
			// Default runs first so every setting is in range before any list is built. Both
			// handles then start at 0 (GL_NONE), which Render treats as nothing to draw or bind.
			Default();

			m_iDisplayList = 0;
			m_iaTextureList[0] = 0;
		}
		//********************************************************************
		/// <summary>
		/// Destructor
		/// </summary>
		//********************************************************************
		~BackdropSkydome()
		{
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
			Release();
		}

		#region --- Properties -------------------------

		//*******************
		// SkydomeRadius
		//*******************
		public int SkydomeRadius
		{
			get
			{
				return(m_iSkydomeRadius);
			}
			// Radius, shape and resolution are baked into the display list, so a change shows only
			// after UpdateDisplayList.
			set
			{
				m_iSkydomeRadius = value;
			}
		}

		//*******************
		// SkydomeShape
		//*******************
		public int SkydomeShape
		{
			get
			{
				return(m_iSkydomeShape);
			}
			set
			{
				m_iSkydomeShape = value;
			}
		}

		//*******************
		// SkydomeResolution
		//*******************
		public int SkydomeResolution
		{
			get
			{
				return(m_iSkydomeResolution);
			}
			set
			{
				m_iSkydomeResolution = value;
			}
		}

		//*******************
		// SkydomeYOffset
		//*******************
		public int SkydomeYOffset
		{
			get
			{
				return(m_iSkydomeYOffset);
			}
			// Y offset, rotation and color are read on every Render, so they apply on the next
			// frame without a rebuild.
			set
			{
				m_iSkydomeYOffset = value;
			}
		}

		//*******************
		// SkydomeRotation
		//*******************
		public int SkydomeRotation
		{
			get
			{
				return(m_iSkydomeRotation);
			}
			set
			{
				m_iSkydomeRotation = value;
			}
		}

		//*******************
		// SkydomeColor
		//*******************
		public Color SkydomeColor
		{
			get
			{
				return(m_colorSkydomeColor);
			}
			set
			{
				m_colorSkydomeColor = value;
			}
		}

		//*******************
		// SkydomeTextureFilespec
		//*******************
		public string SkydomeTextureFilespec
		{
			get
			{
				return(m_zSkydomeTextureFilespec);
			}
			// A new filespec shows only after UpdateTextureList.
			set
			{
				m_zSkydomeTextureFilespec = value;
			}
		}

		//*******************
		// SkydomeTriangleCount
		//*******************
		public int SkydomeTriangleCount
		{
			// This counts two triangles per quad in the current list, and is 0 after Release.
			get
			{
				return(m_iSkydomeFaceCount);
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
		/// <param name="cBackdropSkydome"></param>
		//********************************************************************
		public void Copy(BackdropSkydome cBackdropSkydome)
		{
			// Only the settings are copied. Visibility, GL names, face count and texture info stay
			// with this instance, so Create is needed to show the copied settings.
			m_iSkydomeRadius = cBackdropSkydome.SkydomeRadius;
			m_iSkydomeShape = cBackdropSkydome.SkydomeShape;
			m_iSkydomeResolution = cBackdropSkydome.SkydomeResolution;
			m_iSkydomeYOffset = cBackdropSkydome.SkydomeYOffset;
			m_iSkydomeRotation = cBackdropSkydome.SkydomeRotation;
			m_colorSkydomeColor = cBackdropSkydome.SkydomeColor;
			m_zSkydomeTextureFilespec = cBackdropSkydome.SkydomeTextureFilespec;
		}
		//********************************************************************
		/// <summary>
		/// Default
		/// </summary>
		//********************************************************************
		public void Default()
		{
			m_iSkydomeRadius = SKYDOME_RADIUS_DEFAULT;
			m_iSkydomeShape = SKYDOME_SHAPE_DEFAULT;
			m_iSkydomeResolution = SKYDOME_RESOLUTION_DEFAULT;
			m_iSkydomeYOffset = SKYDOME_YOFFSET_DEFAULT;
			m_iSkydomeRotation = SKYDOME_ROTATION_DEFAULT;
			m_colorSkydomeColor = SKYDOME_COLOR_DEFAULT;
			m_zSkydomeTextureFilespec = SKYDOME_TEXTURE_FILESPEC_DEFAULT;
			m_zTextureInfo = Resources.z_no_texture;
		}
		//********************************************************************
		/// <summary>
		/// Create
		/// </summary>
		//********************************************************************
		public void Create()
		{
			// Geometry and texture are built independently, so either can be rebuilt alone when
			// only its settings change.
			UpdateDisplayList();
			UpdateTextureList();
		}
		//********************************************************************
		/// <summary>
		/// Update
		/// </summary>
		//********************************************************************
		public void UpdateDisplayList()
		{
			// Deleting first keeps at most one list alive per dome across rebuilds.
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
			Texture.DeleteTextureList(SKYDOME_TEXTURELISTNAMES_COUNT, ref m_iaTextureList);

			// Generate a list, if any...
			API.OpenGL32_glGenTextures(SKYDOME_TEXTURELISTNAMES_COUNT, m_iaTextureList);
			// No texture name was generated, so the slot stays GL_NONE and Render skips texturing.
			if(m_iaTextureList[0] == API.GL_NONE)
			{
				return;
			}

			// Load the texture...
			bitmap = Texture.Load(m_zSkydomeTextureFilespec);
			if(bitmap is null)
			{
				return;
			}

			// Bind the newly generated texture...
			Texture.Bind(bitmap, m_iaTextureList[0], true, API.GL_CLAMP_TO_EDGE);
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
			DisplayList.DeleteDisplayList(ref m_iDisplayList);

			Texture.DeleteTextureList(SKYDOME_TEXTURELISTNAMES_COUNT, ref m_iaTextureList);

			m_iSkydomeFaceCount = 0;
			m_zTextureInfo = Resources.z_no_texture;
		}
		//********************************************************************
		/// <summary>
		/// Render
		/// </summary>
		//********************************************************************
		public void Render()
		{
			// Nothing is drawn until UpdateDisplayList has produced a list, including after
			// Release or a failed build. IsVisible is not checked here.
			if(m_iDisplayList == API.GL_NONE)
			{
				return;
			}

			// Skydome color gets rendered...
			API.OpenGL32_glColor3f(m_colorSkydomeColor);

			// Push nodelview matrix to stack...
			API.OpenGL32_glPushMatrix();

			// Skydome gets textured...
			if(m_iaTextureList[0] != API.GL_NONE)
			{
				// Texturing is enabled only when a texture name exists, and is disabled again
				// after drawing so later geometry is untextured.
				API.OpenGL32_glEnable(API.GL_TEXTURE_2D);
				API.OpenGL32_glBindTexture(API.GL_TEXTURE_2D, m_iaTextureList[0]);
			}

			// Translate skydome on Y-axis, rotate on Y-axis also...
			API.OpenGL32_glTranslatef(0f, m_iSkydomeYOffset, 0f);
			// A translation along Y and a rotation about Y commute, so the order of these two
			// calls does not change the result. The Push/Pop pair keeps both out of later drawing.
			API.OpenGL32_glRotatef(m_iSkydomeRotation, 0, 1, 0);

			// Draw skydome display list...
			API.OpenGL32_glCallList(m_iDisplayList);

			// Stop texturing skydome...
			if(m_iaTextureList[0] != API.GL_NONE)
			{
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
			zName = Binary.ReadString(binaryReader, 16 * 2);

			// The 32-byte name read above is not compared with anything. Fields follow the
			// WriteProperties order exactly and are stored unclamped, because clamping is left to
			// ValidateProperties.
			m_iSkydomeRadius = binaryReader.ReadInt32();
			m_iSkydomeShape = binaryReader.ReadInt32();
			m_iSkydomeResolution = binaryReader.ReadInt32();
			m_iSkydomeYOffset = binaryReader.ReadInt32();
			m_iSkydomeRotation = binaryReader.ReadInt32();
			m_colorSkydomeColor = Binary.ReadColor(binaryReader);
			m_zSkydomeTextureFilespec = Binary.ReadString(binaryReader, 128 * 2);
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

			// This order defines the file layout, and ReadProperties must match it field for
			// field.
			binaryWriter.Write(m_iSkydomeRadius);
			binaryWriter.Write(m_iSkydomeShape);
			binaryWriter.Write(m_iSkydomeResolution);
			binaryWriter.Write(m_iSkydomeYOffset);
			binaryWriter.Write(m_iSkydomeRotation);
			Binary.WriteColor(binaryWriter, m_colorSkydomeColor);
			Binary.WriteString(binaryWriter, m_zSkydomeTextureFilespec, 128 * 2);
		}
		//********************************************************************
		/// <summary>
		/// CreateDisplayList
		/// </summary>
		/// <returns></returns>
		//********************************************************************
		private int CreateDisplayList()
		{
			int i, j, k;
			double dRadius = m_iSkydomeRadius;
			int iDisplayList;
			// The height scale is shape × 0.05. For example, the default 10 gives 0.5, so the top
			// of a dome of radius 5242880 sits at 2621440.
			float fShapeTemp;
			int iStepH;
			int iStepA;
			double dRadius0;
			double dRadius1;
			double dAngleH0;
			double dAngleH1;
			Vertex[] vertexList;
			int iVertexCount;

			// Get a new display list...
			iDisplayList = API.OpenGL32_glGenLists(1);
			if(iDisplayList == API.GL_NONE)
			{
				return(API.GL_NONE);
			}

			// Calculate shape flattening...
			fShapeTemp = m_iSkydomeShape * 0.05f;

			// Get step size in degrees...
			switch(m_iSkydomeResolution)
			{
				// 36 latitudinal slices and 6 horizontal quad divisions...
				case 1:
				{
					// The loops below run exactly 360 / iStepH and 90 / iStepA times only when
					// both steps divide evenly, and the vertex count relies on that. Every row of
					// this table meets that rule.
					iStepH = 36;
					iStepA = 6;
					break;
				}

				// 30 latitudinal slices and 6 horizontal quad divisions...
				case 2:
				{
					iStepH = 30;
					iStepA = 6;
					break;
				}

				// 24 latitudinal slices and 6 horizontal quad divisions...
				case 3:
				{
					iStepH = 24;
					iStepA = 6;
					break;
				}

				// 20 latitudinal slices and 5 horizontal quad divisions...
				default:
				{
					// This branch catches resolution 4 and any value outside 1..15 that reaches
					// here without validation. SKYDOME_SHAPE_MAXIMUM supplies the 20-degree step,
					// so changing that constant also changes this mesh.
					iStepH = SKYDOME_SHAPE_MAXIMUM;
					iStepA = 5;
					break;
				}

				// 18 latitudinal slices and 5 horizontal quad divisions...
				case 5:
				{
					iStepH = 18;
					iStepA = 5;
					break;
				}

				// 15 latitudinal slices and 5 horizontal quad divisions...
				case 6:
				{
					// SKYDOME_RESOLUTION_MAXIMUM supplies the 15-degree step here.
					iStepH = SKYDOME_RESOLUTION_MAXIMUM;
					iStepA = 5;
					break;
				}

				// 12 latitudinal slices and 3 horizontal quad divisions...
				case 7:
				{
					iStepH = 12;
					iStepA = 3;
					break;
				}

				// 10 latitudinal slices and 3 horizontal quad divisions...
				case 8:
				{
					// SKYDOME_SHAPE_DEFAULT supplies the 10-degree step here.
					iStepH = SKYDOME_SHAPE_DEFAULT;
					iStepA = 3;
					break;
				}

				// 9 latitudinal slices and 3 horizontal quad divisions...
				case 9:
				{
					iStepH = 9;
					iStepA = 3;
					break;
				}

				// 8 latitudinal slices and 2 horizontal quad divisions...
				case 10:
				{
					iStepH = 8;
					iStepA = 2;
					break;
				}

				// 6 latitudinal slices and 2 horizontal quad divisions...
				case 11:
				{
					iStepH = 6;
					iStepA = 2;
					break;
				}

				// 5 latitudinal slices and 2 horizontal quad divisions...
				case 12:
				{
					iStepH = 5;
					iStepA = 2;
					break;
				}

				// 4 latitudinal slices and 1 horizontal quad divisions...
				case 13:
				{
					iStepH = 4;
					iStepA = 1;
					break;
				}

				// 3 latitudinal slices and 1 horizontal quad divisions...
				case 14:
				{
					iStepH = 3;
					iStepA = 1;
					break;
				}

				// 2 latitudinal slices and 1 horizontal quad divisions...
				case 15:
				{
					iStepH = 2;
					iStepA = 1;
					break;
				}
			}

			// Each quad has four vertices. At the default resolution 5 this is (360 / 18) × (90 /
			// 5) × 4 = 20 × 18 × 4 = 1440 vertices and 720 triangles. Resolution 15 gives 180 × 90
			// × 4 = 64800 vertices.
			iVertexCount = (360 / iStepH) * (90 / iStepA) * 4;

			// Allocat memory...
			try
			{
				// If allocation fails, GL_NONE is returned, and since UpdateDisplayList has
				// already deleted the old list, Render then draws nothing.
				vertexList = new Vertex[iVertexCount];
				for(k = 0; k < iVertexCount; k++)
				{
					vertexList[k] = new Vertex();
				}
			}
			catch
			{
				// Not enough memory available...
				return(API.GL_NONE);
			}

			// Two triangles are created for per quad...
			m_iSkydomeFaceCount = iVertexCount / 2;

			// Create a UV sphere as UPPER HEMISPHERE object quad-based INTO vertexList[]...
			k = 0;
			// j is the polar angle from the top (0) down to the horizon (90), and i is the azimuth
			// around Y. Only the upper hemisphere is built.
			for(j = 0; j <= (90 - iStepA); j += iStepA)
			{
				for(i = 0; i <= (360 - iStepH); i += iStepH)
				{
					// dAngleH0 and dRadius0 hold the polar angles of this ring and the next.
					// dAngleH1 and dRadius1 hold the azimuths of this column and the next. All are
					// in radians.
					dAngleH0 = j * Math3D.Math.DV_DEG_TO_RAD;
					dAngleH1 = i * Math3D.Math.DV_DEG_TO_RAD;
					dRadius0 = (j + iStepA) * Math3D.Math.DV_DEG_TO_RAD;
					dRadius1 = (i + iStepH) * Math3D.Math.DV_DEG_TO_RAD;

					// The corner order is (ring, column), (next ring, column), (ring, next
					// column), (next ring, next column), and the drawing loop below depends on it.
					vertexList[k].X = (float) (dRadius * System.Math.Sin(dAngleH0) * System.Math.Cos(dAngleH1));
					vertexList[k].Z = (float) (dRadius * System.Math.Sin(dAngleH0) * System.Math.Sin(dAngleH1));
					// Only Y is scaled by the shape factor, so shape changes height but never the
					// footprint radius.
					vertexList[k].Y = ((float) (dRadius * System.Math.Cos(dAngleH0))) * fShapeTemp;
					// U wraps 0..1 once around, and V runs from 0 at the top to 1 at the horizon.
					vertexList[k].U = i / 360f;
					vertexList[k].V = j / 90f;
					k++;

					vertexList[k].X = (float) (dRadius * System.Math.Sin(dRadius0) * System.Math.Cos(dAngleH1));
					vertexList[k].Z = (float) (dRadius * System.Math.Sin(dRadius0) * System.Math.Sin(dAngleH1));
					vertexList[k].Y = ((float) (dRadius * System.Math.Cos(dRadius0))) * fShapeTemp;
					vertexList[k].U = i / 360f;
					vertexList[k].V = (j + iStepA) / 90f;
					k++;

					vertexList[k].X = (float) (dRadius * System.Math.Sin(dAngleH0) * System.Math.Cos(dRadius1));
					vertexList[k].Z = (float) (dRadius * System.Math.Sin(dAngleH0) * System.Math.Sin(dRadius1));
					vertexList[k].Y = ((float) (dRadius * System.Math.Cos(dAngleH0))) * fShapeTemp;
					vertexList[k].U = (i + iStepH) / 360f;
					vertexList[k].V = j / 90f;
					k++;

					vertexList[k].X = (float) (dRadius * System.Math.Sin(dRadius0) * System.Math.Cos(dRadius1));
					vertexList[k].Z = (float) (dRadius * System.Math.Sin(dRadius0) * System.Math.Sin(dRadius1));
					vertexList[k].Y = ((float) (dRadius * System.Math.Cos(dRadius0))) * fShapeTemp;
					vertexList[k].U = (i + iStepH) / 360f;
					vertexList[k].V = (j + iStepA) / 90f;
					k++;
				}
			}

			// Copy vertexList[] BACK onto GL_TRIANGLES as 2 triangles per quad (vertices 1, 2, 3 and 3, 2, 4)...
			API.OpenGL32_glNewList(iDisplayList, API.GL_COMPILE);
			API.OpenGL32_glBegin(API.GL_TRIANGLES);
			// Triangles (0, 1, 2) and (2, 1, 3) share the 1-2 edge and wind the same way. In the
			// top row, corners 0 and 2 both sit at the pole, so that first triangle has zero area
			// but is still counted.
			for(k = 0; k < iVertexCount; k += 4)
			{
				API.OpenGL32_glTexCoord2f(vertexList[k].U, vertexList[k].V);
				API.OpenGL32_glVertex3f(vertexList[k].X, vertexList[k].Y, vertexList[k].Z);

				API.OpenGL32_glTexCoord2f(vertexList[k + 1].U, vertexList[k + 1].V);
				API.OpenGL32_glVertex3f(vertexList[k + 1].X, vertexList[k + 1].Y, vertexList[k + 1].Z);

				API.OpenGL32_glTexCoord2f(vertexList[k + 2].U, vertexList[k + 2].V);
				API.OpenGL32_glVertex3f(vertexList[k + 2].X, vertexList[k + 2].Y, vertexList[k + 2].Z);

				API.OpenGL32_glTexCoord2f(vertexList[k + 2].U, vertexList[k + 2].V);
				API.OpenGL32_glVertex3f(vertexList[k + 2].X, vertexList[k + 2].Y, vertexList[k + 2].Z);

				API.OpenGL32_glTexCoord2f(vertexList[k + 1].U, vertexList[k + 1].V);
				API.OpenGL32_glVertex3f(vertexList[k + 1].X, vertexList[k + 1].Y, vertexList[k + 1].Z);

				API.OpenGL32_glTexCoord2f(vertexList[k + 3].U, vertexList[k + 3].V);
				API.OpenGL32_glVertex3f(vertexList[k + 3].X, vertexList[k + 3].Y, vertexList[k + 3].Z);
			}
			API.OpenGL32_glEnd();
			API.OpenGL32_glEndList();

			// Release memory...
			vertexList = null;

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
			// After clamping to 1..15, the switch default is reached only for resolution 4. Color
			// and texture filespec are left as they are.
			m_iSkydomeRadius = Numberx.Clamp(m_iSkydomeRadius, SKYDOME_RADIUS_MINIMUM, SKYDOME_RADIUS_MAXIMUM);
			m_iSkydomeShape = Numberx.Clamp(m_iSkydomeShape, SKYDOME_SHAPE_MINIMUM, SKYDOME_SHAPE_MAXIMUM);
			m_iSkydomeResolution = Numberx.Clamp(m_iSkydomeResolution, SKYDOME_RESOLUTION_MINIMUM, SKYDOME_RESOLUTION_MAXIMUM);
			m_iSkydomeYOffset = Numberx.Clamp(m_iSkydomeYOffset, SKYDOME_YOFFSET_MINIMUM, SKYDOME_YOFFSET_MAXIMUM);
			m_iSkydomeRotation = Numberx.Clamp(m_iSkydomeRotation, SKYDOME_ROTATION_MINIMUM, SKYDOME_ROTATION_MAXIMUM);
		}

		#endregion
	}
}
