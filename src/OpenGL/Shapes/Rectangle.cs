/*
 * Draws a rectangle outline centred on the origin as one GL line loop, after clamping the plane,
 * width and length. XY places width on X and length on Y, XZ places them on X and Z, and YZ places
 * length on Y and width on Z. Example: width 2048 and length 1024 on XY give corners at (±1024,
 * ±512, 0).
 */
namespace QUAMERA.HMES.OpenGL.Shapes
{
    internal class Rectangle
    {
        public void Draw(Common.EAxes eAxes, float fWidth, float fLength)
        {
            if (eAxes < Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if (eAxes > Common.EAxes.YZ) eAxes = Common.EAxes.YZ;

            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;

            float fWidthHalf = fWidth / 2.0f;
            float fLengthHalf = fLength / 2.0f;
            // The corners are emitted in order around the perimeter, so the loop's closing edge
            // runs from the fourth corner back to the first. Emitting them out of order would draw
            // crossing diagonals.
            API.OpenGL32_glBegin(API.GL_LINE_LOOP);
            switch (eAxes)
            {
                case Common.EAxes.XY:
                    API.OpenGL32_glVertex3f(-fWidthHalf, -fLengthHalf, 0.0f);
                    API.OpenGL32_glVertex3f(-fWidthHalf, fLengthHalf, 0.0f);
                    API.OpenGL32_glVertex3f(fWidthHalf, fLengthHalf, 0.0f);
                    API.OpenGL32_glVertex3f(fWidthHalf, -fLengthHalf, 0.0f);
                    break;
                case Common.EAxes.XZ:
                    API.OpenGL32_glVertex3f(-fWidthHalf, 0.0f, -fLengthHalf);
                    API.OpenGL32_glVertex3f(-fWidthHalf, 0.0f, fLengthHalf);
                    API.OpenGL32_glVertex3f(fWidthHalf, 0.0f, fLengthHalf);
                    API.OpenGL32_glVertex3f(fWidthHalf, 0.0f, -fLengthHalf);
                    break;
                // Here width runs along Z rather than X, unlike the other two planes.
                case Common.EAxes.YZ:
                    API.OpenGL32_glVertex3f(0.0f, -fLengthHalf, -fWidthHalf);
                    API.OpenGL32_glVertex3f(0.0f, fLengthHalf, -fWidthHalf);
                    API.OpenGL32_glVertex3f(0.0f, fLengthHalf, fWidthHalf);
                    API.OpenGL32_glVertex3f(0.0f, -fLengthHalf, fWidthHalf);
                    break;
            }
            API.OpenGL32_glEnd();
        }
    }
}
