using System;
using QUAMERA.HMES.OpenGL;

namespace QUAMERA.HMES.WinForms.Preview
{
	/// <summary>The preview's ground grid: lines on the XZ plane around the origin, the two through the origin in the origin colour.</summary>
	internal class SimpleGrid : IDisposable
	{
		private int m_iDisplayList;

		/// <summary>Whether Render draws the grid.</summary>
		public bool Visible { get; set; } = true;

		/// <summary>Builds the grid: iExtents cells of iSpacing units each way from the origin.</summary>
		public void Create(int iExtents, int iSpacing)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);

			int iDisplayList = API.OpenGL32_glGenLists(1);
			if (iDisplayList == 0) { return; }

			float fLimit = iExtents * iSpacing;

			API.OpenGL32_glNewList(iDisplayList, API.GL_COMPILE);
			API.OpenGL32_glBegin(API.GL_LINES);
			API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Grid));
			for (int i = -iExtents; i <= iExtents; i++)
			{
				if (i == 0) { continue; }
				float fLine = i * iSpacing;
				API.OpenGL32_glVertex3f(fLine, 0.0f, -fLimit);
				API.OpenGL32_glVertex3f(fLine, 0.0f, fLimit);
				API.OpenGL32_glVertex3f(-fLimit, 0.0f, fLine);
				API.OpenGL32_glVertex3f(fLimit, 0.0f, fLine);
			}
			API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.GridOriginLines));
			API.OpenGL32_glVertex3f(0.0f, 0.0f, -fLimit);
			API.OpenGL32_glVertex3f(0.0f, 0.0f, fLimit);
			API.OpenGL32_glVertex3f(-fLimit, 0.0f, 0.0f);
			API.OpenGL32_glVertex3f(fLimit, 0.0f, 0.0f);
			API.OpenGL32_glEnd();
			API.OpenGL32_glEndList();

			m_iDisplayList = iDisplayList;
		}

		public void Render()
		{
			if (Visible == false) { return; }

			DisplayList.DrawDisplayList(m_iDisplayList);
		}

		public void Dispose()
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
		}
	}
}
