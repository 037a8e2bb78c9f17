/*
 * Draws a circle outline centred on the local origin as one OpenGL line loop in a plane chosen by
 * Common.EAxes. The plane selector, radius and segment count are clamped to limits held in Common
 * first.
 */
using System;

namespace QUAMERA.HMES.OpenGL.Shapes
{
    /// <summary>
    /// Class Circle.
    /// </summary>
    internal class Circle
    {
        /// <summary>
        /// Draws the specified axes.
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fRadius">The radius.</param>
        /// <param name="iSegments">The segments.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void Draw(Common.EAxes eAxes, float fRadius, int iSegments)
        {
            int i;
            double dAngleSteps;
            float fXCos, fYCos;
            float fX, fY, fW;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fRadius < Common.RADIUS_MINIMUM) fRadius = Common.RADIUS_MINIMUM;
            if (fRadius > Common.RADIUS_MAXIMUM) fRadius = Common.RADIUS_MAXIMUM;
            if (iSegments < Common.SEGMENTS_MINIMUM) iSegments = Common.SEGMENTS_MINIMUM;
            if (iSegments > Common.SEGMENTS_MAXIMUM) iSegments = Common.SEGMENTS_MAXIMUM;
            // The circle is split into iSegments equal angles, and the cosine and sine of one step
            // are computed once. Each vertex is the previous one rotated by that step, starting
            // from (fRadius, 0). For 4 segments the step is π/2, giving about (r,0), (0,r),
            // (-r,0), (0,-r).
            dAngleSteps = System.Math.PI * 2 / iSegments;
            fXCos = (float)System.Math.Cos(dAngleSteps);
            fYCos = (float)System.Math.Sin(dAngleSteps);
            fX = fRadius;
            fY = 0;
            API.OpenGL32_glBegin(API.GL_LINE_LOOP);
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    for (i = 0; i < iSegments; i++)
                    {
                        API.OpenGL32_glVertex3f(fX, 0, fY);
                        // fW keeps the old fX because the new fY needs the value from before the
                        // rotation. Rounding error builds up over the steps, and the loop's
                        // closing edge joins the last vertex to the first.
                        fW = fX;
                        fX = (fXCos * fX) - (fYCos * fY);
                        fY = (fYCos * fW) + (fXCos * fY);
                    }
                    break;
                case Common.EAxes.YZ:
                    for (i = 0; i < iSegments; i++)
                    {
                        // In YZ the rotated x goes to Z and y goes to Y.
                        API.OpenGL32_glVertex3f(0, fY, fX);
                        fW = fX;
                        fX = (fXCos * fX) - (fYCos * fY);
                        fY = (fYCos * fW) + (fXCos * fY);
                    }
                    break;
                default:
                    for (i = 0; i < iSegments; i++)
                    {
                        API.OpenGL32_glVertex3f(fX, fY, 0);
                        fW = fX;
                        fX = (fXCos * fX) - (fYCos * fY);
                        fY = (fYCos * fW) + (fXCos * fY);
                    }
                    break;
            }
            API.OpenGL32_glEnd();
        }
    }
}
