/*
 * Draws an ellipse outline centred on the origin in one of three coordinate planes as a single
 * OpenGL line loop. After clamping the inputs, it starts at (width/2, 0) and rotates that point by
 * one fixed angle per segment, using one precomputed cosine/sine pair. It then scales the second
 * coordinate by length/width, so the extent on that axis becomes length/2.
 */
using System;

namespace QUAMERA.HMES.OpenGL.Shapes
{
    internal class Ellipse
    {
        public void Draw(Common.EAxes eAxes, float fWidth, float fLength, int iSegments)
        {
            // Same clamp as ValidateAxesEnum, done inline.
            if (eAxes < Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if (eAxes > Common.EAxes.YZ) eAxes = Common.EAxes.YZ;

            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;
            if (iSegments < Common.SEGMENTS_MINIMUM) iSegments = Common.SEGMENTS_MINIMUM;
            if (iSegments > Common.SEGMENTS_MAXIMUM) iSegments = Common.SEGMENTS_MAXIMUM;

            // After clamping, width is at least 1, so the ratio never divides by zero. Equal sides
            // give 1, the same value the ratio would give.
            float fYScale;
            if (fWidth == fLength)
            {
                fYScale = 1.0f;
            }
            else
            {
                fYScale = fLength / fWidth;
            }

            // Angle per segment in radians. Example: 4 segments give π/2, C ≈ 0 and S = 1. The
            // loop then emits (w/2, 0), (0, w/2), (−w/2, 0) and (0, −w/2), and scaling turns the
            // second coordinate into ±length/2.
            double Step = Math.PI * 2.0 / (double)iSegments;

            float C = (float)Math.Cos(Step);
            float S = (float)Math.Sin(Step);
            float Tempx;
            float fWidthHalf = fWidth / 2.0f;
            float y = 0.0f;

            API.OpenGL32_glBegin(API.GL_LINE_LOOP);
            switch (eAxes)
            {
                case Common.EAxes.XY:
                    {
                        for (int i = 0; i < iSegments; i++)
                        {
                            API.OpenGL32_glVertex3f(fWidthHalf, y * fYScale, 0.0f);

                            // Keeps the old x value, because x is overwritten before y's rotation
                            // needs it.
                            Tempx = fWidthHalf;
                            fWidthHalf = C * fWidthHalf - S * y;
                            y = S * Tempx + C * y;
                        }
                        break;
                    }
                case Common.EAxes.XZ:
                    {
                        for (int i = 0; i < iSegments; i++)
                        {
                            // XZ puts width on X and length on Z.
                            API.OpenGL32_glVertex3f(fWidthHalf, 0.0f, y * fYScale);

                            Tempx = fWidthHalf;
                            fWidthHalf = C * fWidthHalf - S * y;
                            y = S * Tempx + C * y;
                        }
                        break;
                    }
                case Common.EAxes.YZ:
                    {
                        for (int i = 0; i < iSegments; i++)
                        {
                            // YZ puts length on Y and width on Z.
                            API.OpenGL32_glVertex3f(0.0f, y * fYScale, fWidthHalf);

                            Tempx = fWidthHalf;
                            fWidthHalf = C * fWidthHalf - S * y;
                            y = S * Tempx + C * y;
                        }
                        break;
                    }
            }
            // Closes the begin/end pair; GL_LINE_LOOP joins the last vertex back to the first.
            API.OpenGL32_glEnd();
        }
    }
}
