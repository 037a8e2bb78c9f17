/*
 * Sets the point size, clamped to 1..10240 (0.5 becomes 1), then draws one point at the origin.
 * The size stays in GL state afterwards.
 */
namespace QUAMERA.HMES.OpenGL.Shapes
{
    internal class Point
    {
        public void Draw(float fSize)
        {
            if (fSize < Common.SIZE_MINIMUM) fSize = Common.SIZE_MINIMUM;
            if (fSize > Common.SIZE_MAXIMUM) fSize = Common.SIZE_MAXIMUM;
            API.OpenGL32_glPointSize(fSize);
            API.OpenGL32_glBegin(API.GL_POINTS);
            API.OpenGL32_glVertex3f(0.0f, 0.0f, 0.0f);
            API.OpenGL32_glEnd();
        }
    }
}
