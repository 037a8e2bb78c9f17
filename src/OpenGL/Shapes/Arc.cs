/*
 * Draws a circular arc, or a pie outline, centred on the origin in one of three coordinate planes
 * as a single OpenGL line strip. Each input is first clamped to limits from Common. The first
 * point comes from sine and cosine of the start angle. Every later point is made by rotating the
 * previous one through a fixed step angle, so no sine or cosine call is needed per vertex.
 */
using System;
using static QUAMERA.HMES.OpenGL.Shapes.Common;

namespace QUAMERA.HMES.OpenGL.Shapes
{
    /// <summary>
    /// The Arc class wraps up rendering of arcs in OpenGL.
    /// </summary>
    internal class Arc
    {
        /// <summary>
        /// Draws the arc.
        /// </summary>
        /// <param name="eAxes">The orientation.</param>
        /// <param name="fRadius">The radius.</param>
        /// <param name="fStartAngle">The start angle.</param>
        /// <param name="fArcAngle">The arc angle.</param>
        /// <param name="iSegments">The number of segments.</param>
        /// <param name="nPie">To be a pie or an arc?</param>
        public void Draw(EAxes eAxes, float fRadius, float fStartAngle, float fArcAngle, int iSegments, bool nPie)
        {

            // Check parameters.
            if (eAxes < EAxes.XY)
                eAxes = EAxes.XY;
            // An axis value below XY or above YZ is pulled to that end, so the switch below is
            // given one of those planes.
            if (eAxes > EAxes.YZ)
                eAxes = EAxes.YZ;

            if (fRadius < RADIUS_MINIMUM)
                fRadius = RADIUS_MINIMUM;
            if (fRadius > RADIUS_MAXIMUM)
                fRadius = RADIUS_MAXIMUM;

            if (fStartAngle < STARTANGLE_MINIMUM)
                fStartAngle = STARTANGLE_MINIMUM;
            if (fStartAngle > STARTANGLE_MAXIMUM)
                fStartAngle = STARTANGLE_MAXIMUM;

            if (fArcAngle < ARCANGLE_MINIMUM)
                fArcAngle = ARCANGLE_MINIMUM;
            if (fArcAngle > ARCANGLE_MAXIMUM)
                fArcAngle = ARCANGLE_MAXIMUM;

            if (iSegments < SEGMENTS_MINIMUM)
                iSegments = SEGMENTS_MINIMUM;
            if (iSegments > SEGMENTS_MAXIMUM)
                iSegments = SEGMENTS_MAXIMUM;

            // Calculate start point.
            double fTheta = Mathx.DegreesToRadians(fStartAngle);
            // The step angle per segment. For example, a 90 degree arc over 4 segments gives 22.5
            // degrees, or π/8 radians.
            double fSegmentSize = Mathx.DegreesToRadians(fArcAngle) / iSegments;

            // These hold the sine and cosine of the step angle, not of the start angle.
            float fSinStart = (float)Math.Sin(fSegmentSize);
            float fCosStart = (float)Math.Cos(fSegmentSize);

            float fTemp;

            // The first point on the circle at the start angle. For example, radius 2 and start 0
            // give (2, 0). The values are kept in xortho0/yortho0 so a pie can close back to this
            // point.
            float xortho0 = (float)(fRadius * Math.Cos(fTheta));
            float yortho0 = (float)(fRadius * Math.Sin(fTheta));
            float xortho = xortho0;
            float yortho = yortho0;
            // Define the line strip.
            API.OpenGL32_glBegin(API.GL_LINE_STRIP);

            switch (eAxes)
            {
                case EAxes.XY:
                    // The loop runs iSegments + 1 times so that both ends of the arc are emitted.
                    // The rotation after the last vertex is not used.
                    for (int i = 0; i <= iSegments; i++)
                    {
                        API.OpenGL32_glVertex3f(xortho, yortho, 0);

                        fTemp = xortho;
                        // A 2D rotation by the step angle. fTemp keeps the old x because xortho is
                        // overwritten before the new y needs it.
                        xortho = fCosStart * xortho - fSinStart * yortho;
                        yortho = fSinStart * fTemp + fCosStart * yortho;

                    }
                    // Only an arc angle of exactly 360 skips this. Otherwise the strip runs to the
                    // origin and back to the first point, which draws both radii.
                    if (nPie && fArcAngle != 360)
                    {
                        API.OpenGL32_glVertex3f(0, 0, 0);
                        API.OpenGL32_glVertex3f(xortho0, yortho0, 0);
                    }

                    break;
                case EAxes.XZ:
                    for (int i = 0; i <= iSegments; i++)
                    {
                        // This plane maps the circle's second coordinate onto Z.
                        API.OpenGL32_glVertex3f(xortho, 0, yortho);

                        fTemp = xortho;
                        xortho = fCosStart * xortho - fSinStart * yortho;
                        yortho = fSinStart * fTemp + fCosStart * yortho;

                    }
                    if (nPie && fArcAngle != 360)
                    {
                        API.OpenGL32_glVertex3f(0, 0, 0);
                        API.OpenGL32_glVertex3f(xortho0, 0, yortho0);
                    }
                    break;
                case EAxes.YZ:
                    for (int i = 0; i <= iSegments; i++)
                    {
                        // This plane maps the circle's first coordinate onto Z and its second onto
                        // Y.
                        API.OpenGL32_glVertex3f(0, yortho, xortho);

                        fTemp = xortho;
                        xortho = fCosStart * xortho - fSinStart * yortho;
                        yortho = fSinStart * fTemp + fCosStart * yortho;

                    }
                    if (nPie && fArcAngle != 360)
                    {
                        API.OpenGL32_glVertex3f(0, 0, 0);
                        API.OpenGL32_glVertex3f(0, yortho0, xortho0);

                    }

                    break;
            }




            // No more.
            API.OpenGL32_glEnd();
        }
    }
}
