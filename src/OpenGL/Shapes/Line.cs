/*
 * Draws single line segments through OpenGL's GL_LINES mode, with three overloads. The first draws
 * an axis line of clamped length centred on the origin. The second maps two 2D endpoints into the
 * chosen plane. The third takes raw 3D endpoints and does no clamping.
 */
namespace QUAMERA.HMES.OpenGL.Shapes
{
    internal class Line
    {
        /// <summary>
        /// The line runs along X for XY, along Z for XZ and along Y for YZ. Example: length 2048 on
        /// XY gives (−1024, 0, 0) to (1024, 0, 0).
        /// </summary>
        public void Draw(Common.EAxes eAxes, float fLength)
        {
            if (eAxes < Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if (eAxes > Common.EAxes.YZ) eAxes = Common.EAxes.YZ;

            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;

            float fLengthHalf = fLength / 2.0f;
            API.OpenGL32_glBegin(API.GL_LINES);
            switch (eAxes)
            {
                case Common.EAxes.XY:
                    API.OpenGL32_glVertex3f(-fLengthHalf, 0.0f, 0.0f);
                    API.OpenGL32_glVertex3f(fLengthHalf, 0.0f, 0.0f);
                    break;
                case Common.EAxes.XZ:
                    API.OpenGL32_glVertex3f(0.0f, 0.0f, -fLengthHalf);
                    API.OpenGL32_glVertex3f(0.0f, 0.0f, fLengthHalf);
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glVertex3f(0.0f, -fLengthHalf, 0.0f);
                    API.OpenGL32_glVertex3f(0.0f, fLengthHalf, 0.0f);
                    break;
            }
            API.OpenGL32_glEnd();
        }
        /// <summary>
        /// Endpoints are passed through without any range clamp. The YZ case maps the first
        /// coordinate to Z and the second to Y.
        /// </summary>
        public void Draw(Common.EAxes eAxes, float fX1, float fY1, float fX2, float fY2)
        {
            if (eAxes < Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if (eAxes > Common.EAxes.YZ) eAxes = Common.EAxes.YZ;

            API.OpenGL32_glBegin(API.GL_LINES);
            switch (eAxes)
            {
                case Common.EAxes.XY:
                    API.OpenGL32_glVertex3f(fX1, fY1, 0.0f);
                    API.OpenGL32_glVertex3f(fX2, fY2, 0.0f);
                    break;
                case Common.EAxes.XZ:
                    API.OpenGL32_glVertex3f(fX1, 0.0f, fY1);
                    API.OpenGL32_glVertex3f(fX2, 0.0f, fY2);
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glVertex3f(0.0f, fY1, fX1);
                    API.OpenGL32_glVertex3f(0.0f, fY2, fX2);
                    break;
            }
            API.OpenGL32_glEnd();
        }
        public void Draw(float fX1, float fY1, float fZ1, float fX2, float fY2, float fZ2)
        {
            API.OpenGL32_glBegin(API.GL_LINES);
            API.OpenGL32_glVertex3f(fX1, fY1, fZ1);
            API.OpenGL32_glVertex3f(fX2, fY2, fZ2);
            API.OpenGL32_glEnd();
        }
    }
}
