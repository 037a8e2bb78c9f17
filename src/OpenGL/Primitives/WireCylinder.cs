/*
 * Draws a wireframe open cylinder standing on the XZ plane, either at once or compiled into a
 * display list held in m_iDisplayList. That handle is passed to the DisplayList helper before each
 * new list and on disposal.
 */
using System;
using QUAMERA.HMES.OpenGL;

namespace QUAMERA.HMES.OpenGL.Primitives
{
	internal class WireCylinder : IDisposable
	{
		private int m_iDisplayList;

		public WireCylinder()
		{
			m_iDisplayList = 0;
		}
		~WireCylinder()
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
			if(m_iDisplayList == 0) {
				return 0;
			}
			API.OpenGL32_glNewList(m_iDisplayList,API.OpenGL32_GL_COMPILE);
			Draw(fRadius,fHeight,iSides);
			API.OpenGL32_glEndList();
			return m_iDisplayList;
		}

		/// <summary>
		/// The radius is clamped to 1..10240, the height to 1..1048576 and iSides to 3..256. The
		/// bottom ring lies at y = 0 and the top ring at y = fHeight.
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

			// Ring points come from repeatedly rotating (fRadius, 0) by 2π/iSides. With iSides = 3
			// the step is 120°.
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

			// The top ring reuses the stored bottom points, so each top point sits exactly above
			// its partner and the side lines below are vertical.
			API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_LOOP);
			for(int iCount = 0; iCount < iSides; iCount++) {
				API.OpenGL32_glVertex3f(fPX[iCount],fHeight,fPZ[iCount]);
			}
			API.OpenGL32_glEnd();
			API.OpenGL32_glBegin(API.OpenGL32_GL_LINES);
			for(int iCount = 0; iCount < iSides; iCount++) {
				API.OpenGL32_glVertex3f(fPX[iCount],0.0f,fPZ[iCount]);
				API.OpenGL32_glVertex3f(fPX[iCount],fHeight,fPZ[iCount]);
			}
			API.OpenGL32_glEnd();
		}
	}
}
