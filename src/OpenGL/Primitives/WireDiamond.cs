/*
 * Draws a wireframe double pyramid over a rectangle, centred on the origin, either at once or
 * compiled into a display list held in m_iDisplayList. That handle is released through the
 * DisplayList helper.
 */
using System;
using QUAMERA.HMES.OpenGL;

namespace QUAMERA.HMES.OpenGL.Primitives
{
	internal class WireDiamond : IDisposable
	{
		private int m_iDisplayList;

		public WireDiamond()
		{
			m_iDisplayList = 0;
		}
		~WireDiamond()
		{
			Dispose(false);
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool nExplicitDispose)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
		}

		public int CreateDisplayList(float fWidth, float fHeight, float fLength)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
			m_iDisplayList = API.OpenGL32_glGenLists(1);
			if(m_iDisplayList==0) {
				return 0;
			}
			API.OpenGL32_glNewList(m_iDisplayList,API.OpenGL32_GL_COMPILE);
			Draw(fWidth,fHeight,fLength);
			API.OpenGL32_glEndList();
			return m_iDisplayList;
		}
	
		/// <summary>
		/// Each size is clamped to 1..1048576 and halved. The rectangle corners sit at (±fHW, 0,
		/// ±fHL) and the two tips at (0, ±fHH, 0).
		/// </summary>
		public void Draw(float fWidth, float fHeight, float fLength)
		{
			if(fWidth<1.0f)
				fWidth=1.0f;
			if(fWidth>1048576.0f)
				fWidth=1048576.0f;
			if(fHeight<1.0f)
				fHeight =1.0f;
			if(fHeight>1048576.0f)
				fHeight = 1048576.0f;
			if(fLength<1.0f)
				fLength =1.0f;
			if(fLength>1048576.0f)
				fLength =1048576.0f;

			float fHW = fWidth / 2.0f;
			float fHH = fHeight / 2.0f;
			float fHL = fLength / 2.0f;
	
			// Thirteen vertices make one strip of twelve segments that draws every edge exactly
			// once: the four rectangle sides, plus four edges from each tip to the corners.
			API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_STRIP);

			API.OpenGL32_glVertex3f(-fHW,0.0f,fHL);
			API.OpenGL32_glVertex3f( fHW,0.0f,fHL);
			API.OpenGL32_glVertex3f(0.0f, fHH,0.0f);
			API.OpenGL32_glVertex3f(-fHW,0.0f,fHL);
			API.OpenGL32_glVertex3f(0.0f,-fHH,0.0f);
			API.OpenGL32_glVertex3f( fHW,0.0f,fHL);
			API.OpenGL32_glVertex3f( fHW,0.0f,-fHL);
			API.OpenGL32_glVertex3f(0.0f, fHH,0.0f);
			API.OpenGL32_glVertex3f(-fHW,0.0f,-fHL);
			API.OpenGL32_glVertex3f(0.0f,-fHH,0.0f);
			API.OpenGL32_glVertex3f( fHW,0.0f,-fHL);
			API.OpenGL32_glVertex3f(-fHW,0.0f,-fHL);
			API.OpenGL32_glVertex3f(-fHW,0.0f,fHL);

			API.OpenGL32_glEnd();
		}
	}
}
