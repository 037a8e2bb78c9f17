/*
 * Draws axis-aligned wireframe boxes centred on the origin, optionally with interior grid slices
 * or with a one-off transform and colour. It can also compile a box into a display list.
 * CreateDisplayList hands any earlier handle in m_iDisplayList to the DisplayList helper,
 * generates a new list and records a Draw overload into it, and RenderDisplayList replays that
 * list. Dispose and the finaliser pass the handle to the same helper.
 */
using System;
using System.Drawing;
using QUAMERA.HMES.OpenGL;

namespace QUAMERA.HMES.OpenGL.Primitives
{
	internal class WireCube : IDisposable
	{
		private const int MAX_SEGMENTS = 256;
		
		private int m_iDisplayList;

		public WireCube()
		{
			m_iDisplayList = 0;
		}
		~WireCube()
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
		/// The colour is compiled into the list, so every replay also sets the current colour for
		/// anything drawn after it.
		/// </summary>
		public int CreateDisplayList(Color color, float fWidth, float fHeight, float fLength)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
			m_iDisplayList = API.OpenGL32_glGenLists(1);
			if(m_iDisplayList==0) {
				return 0;
			}
			API.OpenGL32_glNewList(m_iDisplayList,API.OpenGL32_GL_COMPILE);
			API.OpenGL32_glColor3f(color);
			Draw(fWidth,fHeight,fLength);
			API.OpenGL32_glEndList();
			return m_iDisplayList;
		}
		public int CreateDisplayList(float fWidth, float fHeight, float fLength, int iSegments)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
			m_iDisplayList = API.OpenGL32_glGenLists(1);
			if(m_iDisplayList==0) {
				return 0;
			}
			API.OpenGL32_glNewList(m_iDisplayList,API.OpenGL32_GL_COMPILE);
			Draw(fWidth,fHeight,fLength,iSegments);
			API.OpenGL32_glEndList();
			return m_iDisplayList;
		}
		public int CreateDisplayList(Color color, float fWidth, float fHeight, float fLength,
			int iSegments)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
			m_iDisplayList = API.OpenGL32_glGenLists(1);
			if(m_iDisplayList==0) {
				return 0;
			}
			API.OpenGL32_glNewList(m_iDisplayList,API.OpenGL32_GL_COMPILE);
			API.OpenGL32_glColor3f(color);
			Draw(fWidth,fHeight,fLength,iSegments);
			API.OpenGL32_glEndList();
			return m_iDisplayList;
		}

		/// <summary>
		/// Skips the call while the handle is zero, which is the value the constructor sets and a
		/// failed create leaves behind.
		/// </summary>
		public void RenderDisplayList()
		{
			if(m_iDisplayList==0) {
				return;
			}
			API.OpenGL32_glCallList(m_iDisplayList);
		}

		/// <summary>
		/// Width and length are clamped to 1..10485760, but height only to 1..1048576. The box
		/// spans ±half of each size.
		/// </summary>
		public void Draw(float fWidth, float fHeight, float fLength)
		{
			if(fWidth<1.0f)
				fWidth=1.0f;
			if(fWidth>10485760.0f)
				fWidth=10485760.0f;
			if(fHeight<1.0f)
				fHeight=1.0f;
			if(fHeight>1048576.0f)
				fHeight=1048576.0f;
			if(fLength<1.0f)
				fLength=1.0f;
			if(fLength>10485760.0f)
				fLength=10485760.0f;

			float fHW = fWidth / 2.0f;
			float fHH = fHeight / 2.0f;
			float fHL = fLength / 2.0f;
	
			// One strip covers nine edges: the four of the z = +fHL face, the top-left edge along
			// z, then the four of the z = -fHL face. The three LINES pairs below add the remaining
			// depth edges, giving all twelve.
			API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_STRIP);
			API.OpenGL32_glVertex3f(-fHW, fHH, fHL);
			API.OpenGL32_glVertex3f(-fHW, -fHH, fHL);
			API.OpenGL32_glVertex3f(fHW, -fHH, fHL);
			API.OpenGL32_glVertex3f(fHW, fHH, fHL);
			API.OpenGL32_glVertex3f(-fHW, fHH, fHL);
			API.OpenGL32_glVertex3f(-fHW, fHH, -fHL);
			API.OpenGL32_glVertex3f(-fHW, -fHH, -fHL);
			API.OpenGL32_glVertex3f(fHW, -fHH, -fHL);
			API.OpenGL32_glVertex3f(fHW, fHH, -fHL);
			API.OpenGL32_glVertex3f(-fHW, fHH, -fHL);
			API.OpenGL32_glEnd();
			API.OpenGL32_glBegin(API.OpenGL32_GL_LINES);
			API.OpenGL32_glVertex3f(-fHW, -fHH,  fHL);
			API.OpenGL32_glVertex3f(-fHW, -fHH, -fHL);
			API.OpenGL32_glVertex3f(fHW, -fHH,  fHL);
			API.OpenGL32_glVertex3f(fHW, -fHH, -fHL);	
			API.OpenGL32_glVertex3f(fHW,  fHH,  fHL);
			API.OpenGL32_glVertex3f(fHW,  fHH, -fHL);	
			API.OpenGL32_glEnd();
		}
		/// <summary>
		/// Draws the box once in immediate mode inside a push/pop pair, so the caller's modelview
		/// matrix is restored afterwards. A zero translation and zero angles are skipped. Each
		/// glRotatef multiplies onto the current matrix, so X, issued last, is the first rotation
		/// applied to the vertices, then Y, then Z, then the translation.
		/// </summary>
		public void Draw(float fWidth, float fHeight, float fLength, Color color, int iAlpha,
			float fLocationX, float fLocationY, float fLocationZ,
			float fRotationX, float fRotationY, float fRotationZ)
		{
			API.OpenGL32_glPushMatrix();
			if (fLocationX != 0.0f || fLocationY != 0.0f || fLocationZ != 0.0f) {
				API.OpenGL32_glTranslatef(fLocationX,fLocationY,fLocationZ);
			}
			if(fRotationZ != 0.0f) {
				API.OpenGL32_glRotatef(fRotationZ,0.0f,0.0f,1.0f);
			}
			if(fRotationY != 0.0f) {
				API.OpenGL32_glRotatef(fRotationY,0.0f,1.0f,0.0f);
			}
			if(fRotationX != 0.0f) {
				API.OpenGL32_glRotatef(fRotationX,1.0f,0.0f,0.0f);
			}
			API.OpenGL32_glColor4f(color,iAlpha);
			Draw(fWidth,fHeight,fLength);
			API.OpenGL32_glPopMatrix();
		}
		/// <summary>
		/// Draws the outer box, then iSegments rectangles across each axis. All sizes are clamped
		/// to 1..1048576 and iSegments to 4..1024, then capped again at MAX_SEGMENTS, so at most
		/// 256 slices per axis are drawn.
		/// </summary>
		public void Draw(float fWidth, float fHeight, float fLength, int iSegments)
		{
			if(fWidth <1.0f)
				fWidth  =1.0f;
			if(fWidth >1048576.0f)
				fWidth =1048576.0f;
			if(fHeight<1.0f)
				fHeight =1.0f;
			if(fHeight>1048576.0f)
				fHeight =1048576.0f;
			if(fLength <1.0f)
				fLength  =1.0f;
			if(fLength >1048576.0f)
				fLength =1048576.0f;
			if(iSegments < 4)
				iSegments = 4;
			if(iSegments > 1024)
				iSegments = 1024;

			Draw(fWidth,fHeight,fLength);
			if(iSegments>MAX_SEGMENTS)
				iSegments = MAX_SEGMENTS;
	
			float fHW = fWidth / 2.0f;
			float fHH = fHeight / 2.0f;
			float fHL = fLength / 2.0f;
			float fStartW = fWidth / (float)(iSegments);
			float fStartH = fHeight / (float)(iSegments);
			float fStartL = fLength / (float)(iSegments);
			float fPos;
			int iCount;

			// Slices start one step in from the negative face and advance by size / iSegments. For
			// width 8 and 4 segments the step is 2, so the slices fall at x = -2, 0, 2 and 4, the
			// last one on the +x face.
			fPos = -fHW + fStartW;
			for(iCount=0;iCount<iSegments;iCount++) {
				API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_LOOP);
				API.OpenGL32_glVertex3f(fPos, -fHH, fHL);
				API.OpenGL32_glVertex3f(fPos, fHH, fHL);
				API.OpenGL32_glVertex3f(fPos, fHH, -fHL);
				API.OpenGL32_glVertex3f(fPos, -fHH, -fHL);
				API.OpenGL32_glEnd();
				fPos = fPos + fStartW;
			}
			fPos = -fHH + fStartH;
			for(iCount=0;iCount<iSegments;iCount++) {
				API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_LOOP);
				API.OpenGL32_glVertex3f(fHW, fPos, fHL);
				API.OpenGL32_glVertex3f(-fHW, fPos, fHL);
				API.OpenGL32_glVertex3f(-fHW, fPos, -fHL);
				API.OpenGL32_glVertex3f(fHW, fPos, -fHL);
				API.OpenGL32_glEnd();
				fPos = fPos + fStartH;
			}
			fPos = -fHL + fStartL;
			for(iCount=0;iCount<iSegments;iCount++) {
				API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_LOOP);
				API.OpenGL32_glVertex3f(-fHW, -fHH, fPos);
				API.OpenGL32_glVertex3f(-fHW, fHH, fPos);
				API.OpenGL32_glVertex3f( fHW, fHH, fPos);
				API.OpenGL32_glVertex3f( fHW, -fHH, fPos);
				API.OpenGL32_glEnd();
				fPos = fPos + fStartL;
			}
		}
	}
}
