/*
 * Draws a square outline centred on the origin as one GL line loop, with its side clamped to
 * 1..10240. Each corner sits at ±size/2 on the two axes of the chosen plane; for example, size
 * 1024 gives corners at ±512.
 */
namespace QUAMERA.HMES.OpenGL.Shapes
{
    internal class Square
    {
        public void Draw(Common.EAxes eAxes, float fSize)
        {
            if (eAxes < Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if (eAxes > Common.EAxes.YZ) eAxes = Common.EAxes.YZ;

            if (fSize < Common.SIZE_MINIMUM) fSize = Common.SIZE_MINIMUM;
            if (fSize > Common.SIZE_MAXIMUM) fSize = Common.SIZE_MAXIMUM;

            float fSizeHalf = fSize / 2.0f;
            // Corners are emitted in perimeter order so that the line loop closes into a square
            // instead of crossing itself.
            API.OpenGL32_glBegin(API.GL_LINE_LOOP);
            switch (eAxes)
            {
                case Common.EAxes.XY:
                    API.OpenGL32_glVertex3f(-fSizeHalf, -fSizeHalf, 0.0f);
                    API.OpenGL32_glVertex3f(-fSizeHalf, fSizeHalf, 0.0f);
                    API.OpenGL32_glVertex3f(fSizeHalf, fSizeHalf, 0.0f);
                    API.OpenGL32_glVertex3f(fSizeHalf, -fSizeHalf, 0.0f);
                    break;
                case Common.EAxes.XZ:
                    API.OpenGL32_glVertex3f(-fSizeHalf, 0.0f, -fSizeHalf);
                    API.OpenGL32_glVertex3f(-fSizeHalf, 0.0f, fSizeHalf);
                    API.OpenGL32_glVertex3f(fSizeHalf, 0.0f, fSizeHalf);
                    API.OpenGL32_glVertex3f(fSizeHalf, 0.0f, -fSizeHalf);
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glVertex3f(0.0f, -fSizeHalf, -fSizeHalf);
                    API.OpenGL32_glVertex3f(0.0f, -fSizeHalf, fSizeHalf);
                    API.OpenGL32_glVertex3f(0.0f, fSizeHalf, fSizeHalf);
                    API.OpenGL32_glVertex3f(0.0f, fSizeHalf, -fSizeHalf);
                    break;
            }
            API.OpenGL32_glEnd();
        }
    }
}
