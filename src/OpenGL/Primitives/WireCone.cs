/*
 * Builds wireframe cones and truncated cones from OpenGL lines, either drawing them at once or
 * compiling them into a display list. Each CreateDisplayList overload hands the handle in
 * m_iDisplayList to the DisplayList helper, generates a new handle and records the matching Draw
 * overload into it. Dispose and the finaliser pass the handle to the same helper.
 */
using System;
using QUAMERA.HMES.OpenGL;

namespace QUAMERA.HMES.OpenGL.Primitives
{
	internal class WireCone : IDisposable
	{
		private int m_iDisplayList;

		public WireCone()
		{
			m_iDisplayList = 0;
		}
		~WireCone()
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

		public int CreateDisplayList(float fRadius, float fHeight, int iSides)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
			m_iDisplayList = API.OpenGL32_glGenLists(1);
			// A zero handle means glGenLists could not allocate a list. The caller gets 0 and
			// nothing is recorded.
			if(m_iDisplayList == 0) {
				return 0;
			}
			// GL_COMPILE records the Draw calls without rendering them, so nothing appears while
			// the list is built.
			API.OpenGL32_glNewList(m_iDisplayList, API.OpenGL32_GL_COMPILE);
			Draw(fRadius, fHeight, iSides);
			API.OpenGL32_glEndList();
			return m_iDisplayList;
		}
		public int CreateDisplayList(float fBaseRadius, float fTopRadius, float fHeight, int iSides)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
			m_iDisplayList = API.OpenGL32_glGenLists(1);
			if(m_iDisplayList == 0) {
				return 0;
			}
			API.OpenGL32_glNewList(m_iDisplayList, API.OpenGL32_GL_COMPILE);
			Draw(fBaseRadius, fTopRadius, fHeight, iSides);
			API.OpenGL32_glEndList();
			return m_iDisplayList;
		}

		/// <summary>
		/// Draws a base ring of radius fRadius in the XZ plane at y = 0, with one line from each
		/// rim point to the apex at (0, fHeight, 0). The radius is clamped to 1..10240, the height
		/// to 1..1048576 and iSides to 3..256.
		/// </summary>
		public void Draw(float fRadius, float fHeight, int iSides)
		{
			if(fRadius<1.0f)
				fRadius = 1.0f;
			if(fRadius>10240.0f)
				fRadius = 10240.0f;
			if(fHeight<1.0f)
				fHeight = 1.0f;
			if(fHeight>1048576.0f)
				fHeight = 1048576.0f;
			if(iSides<3)
				iSides = 3;
			if(iSides>256)
				iSides = 256;
		
			float[] fPX = new float[iSides];
			float[] fPZ = new float[iSides];

			// Rim points come from repeatedly rotating (fVecX, fVecZ) by 2π/iSides, with no Cos or
			// Sin call per vertex. With iSides = 4 the step is 90°, so the points are (r, 0), (0,
			// r), (-r, 0) and (0, -r), and float rounding grows with each step.
			double fAngle = Math.PI * 2.0f / (double)(iSides);
			float fCos = (float)Math.Cos(fAngle);
			float fSin = (float)Math.Sin(fAngle);

			float fVecX = (float)(fRadius);
			float fVecZ = (float)(0.0f);
			float fTemp;

			API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_LOOP);
			for(int iCount = 0; iCount < iSides; iCount++) {
				API.OpenGL32_glVertex3f(fVecX,0.0f,fVecZ);
				fPX[iCount] = fVecX;
				fPZ[iCount] = fVecZ;
				fTemp = fVecX;
				fVecX = fCos * fVecX - fSin * fVecZ;
				fVecZ = fSin * fTemp + fCos * fVecZ;
			}
			API.OpenGL32_glEnd();
			API.OpenGL32_glBegin(API.OpenGL32_GL_LINES);
			for(int iCount = 0; iCount < iSides; iCount++) {
				API.OpenGL32_glVertex3f(fPX[iCount],0.0f,fPZ[iCount]);
				API.OpenGL32_glVertex3f(0.0f,fHeight,0.0f);
			}
			API.OpenGL32_glEnd();
		}
		/// <summary>
		/// Draws a base ring of fBaseRadius at y = 0 and a top ring of fTopRadius at y = fHeight,
		/// joined by one line per side. Both radii are clamped to at least 1, so the top never
		/// becomes a single point.
		/// </summary>
		public void Draw(float fBaseRadius, float fTopRadius, float fHeight, int iSides)
		{
			if(fBaseRadius<1.0f)
				fBaseRadius = 1.0f;
			if(fBaseRadius>10240.0f)
				fBaseRadius = 10240.0f;
			if(fTopRadius < 1.0f)
				fTopRadius = 1.0f;
			if(fTopRadius > 10240.0f)
				fTopRadius = 10240.0f;
			if(fHeight<1.0f)
				fHeight = 1.0f;
			if(fHeight>1048576.0f)
				fHeight = 1048576.0f;
			if(iSides<3)
				iSides = 3;
			if(iSides>256)
				iSides = 256;
		
			float[] fBPX = new float[iSides];
			float[] fBPZ = new float[iSides];
			float[] fTPX = new float[iSides];
			float[] fTPZ = new float[iSides];

			double fAngle = Math.PI * 2.0f / (double)(iSides);
			float fCos = (float)Math.Cos(fAngle);
			float fSin = (float)Math.Sin(fAngle);

			float fVecX = fBaseRadius;
			float fVecZ = (float)(0.0);
			float fTemp;

			API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_LOOP);
			for(int iCount = 0; iCount < iSides; iCount++) {
				API.OpenGL32_glVertex3f(fVecX,0.0f,fVecZ);
				fBPX[iCount] = fVecX;
				fBPZ[iCount] = fVecZ;
				fTemp = fVecX;
				fVecX = fCos * fVecX - fSin * fVecZ;
				fVecZ = fSin * fTemp + fCos * fVecZ;
			}
			API.OpenGL32_glEnd();
			// The top ring restarts at angle zero, so its i-th point lies in the same vertical
			// plane through the axis as the base ring's i-th point.
			fVecX = fTopRadius;
			fVecZ = (float)(0.0);
			API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_LOOP);
			for(int iCount = 0; iCount < iSides; iCount++) {
				API.OpenGL32_glVertex3f(fVecX,fHeight,fVecZ);
				fTPX[iCount] = fVecX;
				fTPZ[iCount] = fVecZ;
				fTemp = fVecX;
				fVecX = fCos * fVecX - fSin * fVecZ;
				fVecZ = fSin * fTemp + fCos * fVecZ;
			}
			API.OpenGL32_glEnd();
			API.OpenGL32_glBegin(API.OpenGL32_GL_LINES);
			for(int iCount = 0; iCount < iSides; iCount++) {
				API.OpenGL32_glVertex3f(fBPX[iCount],0.0f,fBPZ[iCount]);
				API.OpenGL32_glVertex3f(fTPX[iCount],fHeight,fTPZ[iCount]);
			}
			API.OpenGL32_glEnd();
		}
	}
}
