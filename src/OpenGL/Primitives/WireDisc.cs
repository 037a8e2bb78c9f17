/*
 * Draws a wireframe disc in the XZ plane at y = 0, made of a rim and spokes to the centre. It is
 * drawn at once or compiled into a display list held in m_iDisplayList, and that handle is
 * released through the DisplayList helper.
 */
using System;
using QUAMERA.HMES.OpenGL;

namespace QUAMERA.HMES.OpenGL.Primitives
{
	internal class WireDisc : IDisposable
	{
		private int m_iDisplayList;

		public WireDisc()
		{
			m_iDisplayList = 0;
		}
		~WireDisc()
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

		public int CreateDisplayList(float fRadius, int iSegments)
		{
			DisplayList.DeleteDisplayList(ref m_iDisplayList);
			m_iDisplayList = API.OpenGL32_glGenLists(1);
			if(m_iDisplayList == 0) {
				return 0;
			}
			API.OpenGL32_glNewList(m_iDisplayList,API.OpenGL32_GL_COMPILE);
			Draw(fRadius,iSegments);
			API.OpenGL32_glEndList();
			return m_iDisplayList;
		}

		/// <summary>
		/// The radius is clamped to 1..10240 and iSegments to 4..1024, a higher limit than the 256
		/// sides allowed by the cone and cylinder.
		/// </summary>
		public void Draw(float fRadius, int iSegments)
		{
			if(fRadius<1.0f)
				fRadius = 1.0f;
			if(fRadius>10240.0f)
				fRadius = 10240.0f;
			if(iSegments<4)
				iSegments = 4;
			if(iSegments>1024)
				iSegments = 1024;
		
			float[] fPX = new float[iSegments];
			float[] fPZ = new float[iSegments];

			// Rim points come from repeatedly rotating (fRadius, 0) by 2π/iSegments. With 8
			// segments the step is 45°.
			double fAngle = Math.PI * 2.0f / (double)(iSegments);
			float fCos = (float)Math.Cos(fAngle);
			float fSin = (float)Math.Sin(fAngle);

			float fVecX = (float)(fRadius);
			float fVecZ = (float)(0.0f);
			float fTemp;

			API.OpenGL32_glBegin(API.OpenGL32_GL_LINE_LOOP);
			for(int iCount = 0; iCount < iSegments; iCount++) {
				API.OpenGL32_glVertex3f(fVecX,0.0f,fVecZ);
				fPX[iCount] = fVecX;
				fPZ[iCount] = fVecZ;
				fTemp = fVecX;
				fVecX = fCos * fVecX - fSin * fVecZ;
				fVecZ = fSin * fTemp + fCos * fVecZ;
			}
			API.OpenGL32_glEnd();
			// Each stored rim point gets one spoke to the origin, so the disc shows iSegments
			// spokes.
			API.OpenGL32_glBegin(API.OpenGL32_GL_LINES);
			for(int iCount = 0; iCount < iSegments; iCount++) {
				API.OpenGL32_glVertex3f(fPX[iCount],0.0f,fPZ[iCount]);
				API.OpenGL32_glVertex3f(0.0f,0.0f,0.0f);
			}
			API.OpenGL32_glEnd();
		}
	}
}
