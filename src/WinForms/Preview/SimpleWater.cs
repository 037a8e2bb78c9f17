using System;
using QUAMERA.HMES.OpenGL;

namespace QUAMERA.HMES.WinForms.Preview
{
	/// <summary>The preview's water: a square on the XZ plane drawn see-through in the scene's water colour and alpha.</summary>
	internal class SimpleWater : IDisposable
	{
		private int m_iDisplayList;

		/// <summary>Whether Render draws the water.</summary>
		public bool Visible { get; set; } = true;

		/// <summary>Builds the water square, iExtents units each way from the origin.</summary>
		public void Create(int iExtents)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);

			int iDisplayList = API.OpenGL32_glGenLists(1);
			if (iDisplayList == 0) { return; }

			float fLimit = iExtents;

			API.OpenGL32_glNewList(iDisplayList, API.GL_COMPILE);
			API.OpenGL32_glBegin(API.GL_TRIANGLE_STRIP);
			API.OpenGL32_glNormal3f(0.0f, 1.0f, 0.0f);
			API.OpenGL32_glVertex3f(-fLimit, 0.0f, -fLimit);
			API.OpenGL32_glVertex3f(-fLimit, 0.0f, fLimit);
			API.OpenGL32_glVertex3f(fLimit, 0.0f, -fLimit);
			API.OpenGL32_glVertex3f(fLimit, 0.0f, fLimit);
			API.OpenGL32_glEnd();
			API.OpenGL32_glEndList();

			m_iDisplayList = iDisplayList;
		}

		/// <summary>Draws the water with its surface at the given position.</summary>
		public void Render(float fX, float fY, float fZ)
		{
			if (Visible == false) { return; }
			if (m_iDisplayList == 0) { return; }

			API.OpenGL32_glPushMatrix();
			API.OpenGL32_glTranslatef(fX, fY, fZ);
			API.OpenGL32_glEnable(API.GL_BLEND);
			API.OpenGL32_glColor4f(Settings.Scene.Water.MeshColor, Settings.Scene.Water.MeshAlpha);
			API.OpenGL32_glCallList(m_iDisplayList);
			API.OpenGL32_glDisable(API.GL_BLEND);
			API.OpenGL32_glPopMatrix();
		}

		public void Dispose()
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
		}
	}
}
