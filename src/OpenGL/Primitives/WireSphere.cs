/*
 * Create draws a circle of radius 0.5 in the y = 0 plane, centred on the origin, and then a line
 * from each circle vertex to the point (0, 1, 0). The circle's vertices are stored during the
 * first loop so the second loop can reuse them. Dispose and the finalizer pass the display-list
 * field to DisplayList.DeleteDisplayList.
 */
using System;
using System.Drawing;

namespace QUAMERA.HMES.OpenGL.Primitives
{
    internal class WireSphere : IDisposable
    {
        #region API

        #region Constructor

        public WireSphere()
        {
            m_iDisplayList = 0;
        }

        #endregion

        #region Destructor

        ~WireSphere()
        {
            Dispose(false);
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool nExplicitDispose)
        {
            DisplayList.DeleteDisplayList(ref m_iDisplayList);
        }

        #endregion

        #region Draw

        public void Draw(float fRadius, int iSegments, Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ, float fRotationX, float fRotationY, float fRotationZ)
        {
        }

        #endregion

        public void Create(int iSides)
        {
            double[] xValues = new double[iSides];
            double[] zValues = new double[iSides];
            // Each step rotates the previous point by fIncrement using the sine and cosine
            // computed here, so no trig call runs inside the loop. With iSides 4 the points are
            // (0.5, 0, 0), (0, 0, 0.5), (-0.5, 0, 0) and (0, 0, -0.5), up to rounding. With iSides
            // 0 the increment is infinite, but both loops are skipped.
            double fIncrement = (2.0f * Math.PI) / iSides;
            double fSin = Math.Sin(fIncrement);
            double fCos = Math.Cos(fIncrement);
            double x;
            double x2 = 0.5f;
            double z2 = 0;
            int i;

            API.OpenGL32_glBegin(API.GL_LINE_LOOP);

            for (i = 0; i < iSides; i++)
            {
                API.OpenGL32_glVertex3f((float)x2, 0.0f, (float)z2);
                xValues[i] = x2;
                zValues[i] = z2;
                // The old x is kept because x2 is overwritten before z2 needs it.
                x = x2;
                x2 = (fCos * x2) - (fSin * z2);
                z2 = (fSin * x) + (fCos * z2);
            }

            API.OpenGL32_glEnd();

            API.OpenGL32_glBegin(API.GL_LINES);

            for (i = 0; i < iSides; i++)
            {
                API.OpenGL32_glVertex3f((float)xValues[i], 0.0f, (float)zValues[i]);
                API.OpenGL32_glVertex3f(0.0f, 1.0f, 0.0f);
            }

            API.OpenGL32_glEnd();
        }

        #endregion

        #region Data

        private int m_iDisplayList;

        #endregion
    }
}
