/*
 * Builds and draws a wireframe preview of a datamap. Create resamples the source into a small
 * gizmo grid and compiles it into an OpenGL display list, and Render draws that list with the
 * stored translate, rotate and scale values. Translate, Rotate and Scale only store values, which
 * take effect on the next Render. The mesh is sized from the source dimensions and terrain
 * spacing, so it covers the same world extent as the full datamap. Release deletes the list.
 */
#region Using Directives

using System;

using Math     = System.Math;
using GL       = QUAMERA.HMES.OpenGL.API;
using Datamaps = QUAMERA.HMES.OpenGL.Scene.Terrain;

#endregion

namespace QUAMERA.HMES.OpenGL.Gizmos
{
	internal class Terrain
	{
		private const int	TERRAIN_GIZMO_SIZE = 32;

		private int			m_iTerrainWidth;
		private int			m_iTerrainLength;

		/// <summary>
		/// True only while m_iDisplayList holds a list created by GLSetup.
		/// </summary>
		private bool		m_nIsValid;
		private int			m_iDisplayList;

		private float		m_fTranslateX;
		private float		m_fTranslateY;
		private float		m_fTranslateZ;
		private float		m_fRotateY;
		private float		m_fScaleX;
		private float		m_fScaleY;
		private float		m_fScaleZ;

		private Datamap		m_cDatamapSource;
		/// <summary>
		/// Reduced-resolution copy of the source that the display list is built from.
		/// </summary>
		private Datamap		m_cDatamapGizmo = new Datamap();
		private QUAMERA.HMES.Modifier.Resample m_cResample = new QUAMERA.HMES.Modifier.Resample();
		private Datamaps	m_cTerrain;

		/// <summary>
		/// Returns without changes if the datamap is null or empty, or if the terrain is missing or
		/// invalid. If allocation or resampling fails, it returns before building the list and
		/// leaves any earlier list in place.
		/// </summary>
		public void Create(Datamap cDatamap, Datamaps cTerrain)
		{

			if (Datamap.IsNullOrEmpty(cDatamap) == true) return;
			if (cTerrain == null) return;
			if (cTerrain.IsValid == false) return;

			this.m_cDatamapSource = cDatamap;
			this.m_cTerrain = cTerrain;

			// Derives the gizmo dimensions by scaling the source size against TERRAIN_GIZMO_SIZE.
			Dimensions.GetScaledDimensions(cDatamap.Width, cDatamap.Length, TERRAIN_GIZMO_SIZE, TERRAIN_GIZMO_SIZE, ref this.m_iTerrainWidth, ref this.m_iTerrainLength);

			if (this.m_cDatamapGizmo.Allocate(this.m_iTerrainWidth, this.m_iTerrainLength) == false) return;

			if (this.m_cResample.Execute(cDatamap, this.m_cDatamapGizmo, QUAMERA.HMES.Modifier.Resample.EQuality.Fast, null) == false) return;

			this.GLSetup();

			// The transforms are reset only after the list has been built.
			this.m_fTranslateX = 0.0f;
			this.m_fTranslateY = 0.0f;
			this.m_fTranslateZ = 0.0f;
			this.m_fRotateY = 0.0f;
			this.m_fScaleX = 1.0f;
			this.m_fScaleY = 1.0f;
			this.m_fScaleZ = 1.0f;
		}
		public void Release()
		{
			this.GLRelease();
		}

		/// <summary>
		/// Draws nothing until a list exists.
		/// </summary>
		public void Render()
		{

			if (this.m_nIsValid == false) return;
			if (this.m_iDisplayList == 0) return;

			GL.OpenGL32_glPushMatrix();
			// Switches to line mode for the wireframe and restores fill afterwards. The matrix
			// push and pop keep the gizmo transforms from affecting later drawing.
			GL.OpenGL32_glPolygonMode(GL.GL_FRONT_AND_BACK, GL.GL_LINE);

			// Translations are in grid units and are converted to world units by the terrain
			// spacing.
			float xDisplacement = this.m_fTranslateX * TerrainProperties.SpacingX;
			float zDisplacement = this.m_fTranslateZ * TerrainProperties.SpacingY;
			// Adds half the gizmo's height range times the extra Y scale to the Y translation.
			// Example: a range of 100 and a scale of 2 add 50 before spacing and height scale
			// apply.
			float spacingAdjustor = this.m_cDatamapGizmo.Range * 0.5f * ( this.m_fScaleY - 1.0f );
			float yDisplacement = ( this.m_fTranslateY + spacingAdjustor ) * TerrainProperties.SpacingH * ( TerrainProperties.ScaleH / 100.0f );

			GL.OpenGL32_glTranslatef( xDisplacement, yDisplacement, zDisplacement );
			// Applied in the order translate, rotate, scale, so vertices are scaled first, then
			// turned about the negated Y axis, then moved.
			GL.OpenGL32_glRotatef(this.m_fRotateY, 0.0f, -1.0f, 0.0f);
			GL.OpenGL32_glScalef(this.m_fScaleX, this.m_fScaleY, this.m_fScaleZ);
			GL.OpenGL32_glCallList(this.m_iDisplayList);

			GL.OpenGL32_glPolygonMode(GL.GL_FRONT_AND_BACK, GL.GL_FILL);
			GL.OpenGL32_glPopMatrix();

		}

		public void Translate(float fTranslateX, float fTranslateY, float fTranslateZ)
		{
			this.m_fTranslateX = fTranslateX;
			this.m_fTranslateY = fTranslateY;
			this.m_fTranslateZ = fTranslateZ;
		}
		public void Rotate(float fRotateY)
		{
			this.m_fRotateY = fRotateY;
		}
		public void Scale(float fScaleX, float fScaleY, float fScaleZ)
		{
			this.m_fScaleX = fScaleX;
			this.m_fScaleY = fScaleY;
			this.m_fScaleZ = fScaleZ;
		}

		/// <summary>
		/// Releases any previous list first, so re-creating does not leave the old one allocated.
		/// </summary>
		private void GLSetup()
		{

			this.GLRelease();

			this.m_iDisplayList = this.CreateDisplayList();

			if (this.m_iDisplayList != 0)
				this.m_nIsValid = true;
			else
				this.m_nIsValid = false;

		}
		private void GLRelease()
		{

			if (this.m_nIsValid == false) return;

			DisplayList.DeleteDisplayList( ref this.m_iDisplayList );

			this.m_nIsValid = false;
		}

		/// <summary>
		/// Returns 0 when glGenLists gives no list name, and Render then draws nothing.
		/// </summary>
		private int CreateDisplayList()
		{

			int iList = GL.OpenGL32_glGenLists(1);

			if (iList == 0) return 0;

			int		x;
			int		z;
			float	fX;
			float	fZ;
			float	fAltitude;
			float	fSizeX;
			float	fSizeZ;
			float	fHalfWidth;
			float	fHalfLength;
			float	fOffset = 50.0f;
			float	fAltitudeScale = TerrainProperties.ScaleH / 100.0f;
			float	fPenalization  = TerrainProperties.SpacingH;

			// Cell size in world units. With a source 512 wide and a gizmo 32 wide, each cell
			// spans 16 × SpacingX, so the mesh covers the full source width.
			fSizeX = (float)this.m_cDatamapSource.Width / (float)this.m_cDatamapGizmo.Width * TerrainProperties.SpacingX;
			fSizeZ = (float)this.m_cDatamapSource.Length / (float)this.m_cDatamapGizmo.Length * TerrainProperties.SpacingY;

			fHalfWidth  = this.m_cDatamapSource.Width * TerrainProperties.SpacingX / 2.0f;
			fHalfLength = this.m_cDatamapSource.Length * TerrainProperties.SpacingY / 2.0f;
			// Negated so the mesh starts at minus half the extent and is centred on the origin.
			fHalfWidth  = -fHalfWidth;
			fHalfLength = -fHalfLength;

			GL.OpenGL32_glNewList(iList, GL.GL_COMPILE);
			// The colour is compiled into the list, so a colour change shows only after Create
			// runs again.
			GL.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Gizmo.Selection));

			GL.OpenGL32_glBegin(GL.GL_TRIANGLES);

			// Each cell emits two triangles: (x,z),(x,z+1),(x+1,z) and (x+1,z),(x,z+1),(x+1,z+1).
			// The last column and row read neighbours one past the grid, which GetDatamapAltitude
			// clamps to the edge.
			for (z = 0; z < this.m_iTerrainLength; z++)
			{

				for (x = 0; x < this.m_iTerrainWidth; x++)
				{
					fX = x;
					fZ = z;

					fAltitude = GetDatamapAltitude(x, z);
					// fOffset is subtracted from the altitude, which is then scaled by ScaleH
					// percent and by SpacingH.
					fAltitude = (fAltitude - fOffset) * fAltitudeScale * fPenalization;
					GL.OpenGL32_glVertex3f(fHalfWidth + fX * fSizeX, fAltitude, fHalfLength + fZ * fSizeZ);

					fAltitude = (GetDatamapAltitude(x, z + 1) - fOffset) *fAltitudeScale * fPenalization;
					GL.OpenGL32_glVertex3f(fHalfWidth + fX * fSizeX, fAltitude, fHalfLength + (fZ * fSizeZ) + fSizeZ);

					fAltitude = (GetDatamapAltitude(x + 1, z) - fOffset) * fAltitudeScale * fPenalization;
					GL.OpenGL32_glVertex3f(fHalfWidth + (fX * fSizeX) + fSizeX, fAltitude, fHalfLength + fZ * fSizeZ);

					fAltitude = (GetDatamapAltitude(x + 1, z) - fOffset) * fAltitudeScale * fPenalization;
					GL.OpenGL32_glVertex3f(fHalfWidth + (fX * fSizeX) + fSizeX, fAltitude, fHalfLength + fZ * fSizeZ);

					fAltitude = (GetDatamapAltitude(x, z + 1) - fOffset) * fAltitudeScale * fPenalization;
					GL.OpenGL32_glVertex3f(fHalfWidth + fX * fSizeX, fAltitude, fHalfLength + (fZ * fSizeZ) + fSizeZ);

					fAltitude = (GetDatamapAltitude(x + 1, z + 1) - fOffset) * fAltitudeScale * fPenalization;
					GL.OpenGL32_glVertex3f(fHalfWidth + (fX * fSizeX) + fSizeX, fAltitude, fHalfLength + (fZ * fSizeZ) + fSizeZ);
				}
			}

			GL.OpenGL32_glEnd();
			GL.OpenGL32_glEndList();
			return iList;
		}
		/// <summary>
		/// Only the upper edges are clamped, and callers pass indices from 0 upward. The array is
		/// indexed by row (Z) first.
		/// </summary>
		private float GetDatamapAltitude(int iX, int iZ)
		{
			if (iX >= this.m_cDatamapGizmo.Width)
				iX = this.m_cDatamapGizmo.Width - 1;

			if (iZ >= this.m_cDatamapGizmo.Length)
				iZ = this.m_cDatamapGizmo.Length - 1;

			return this.m_cDatamapGizmo.Array[iZ][iX];
		}
	}
}
