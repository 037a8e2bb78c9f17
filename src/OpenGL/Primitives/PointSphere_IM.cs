using System;
using System.Linq;

namespace QUAMERA.HMES.OpenGL.Primitives
{
    class PointSphere_IM
    {
        /**
         * <summary>Draws a sphere as points.</summary>
         * 
         * <param name="fRadius">Radius.</param>
         * <param name="iNumStacks">Number of stacks along the vertical axis.</param>
         * <param name="iNumSides">Number of sides around the vertical axis.</param>
         */
        public static void Draw(float fRadius, int iNumStacks, int iNumSides)
        {
            // Poles are left out here and emitted once each, so they are not repeated iNumSides
            // times. With iNumStacks 1 there are no rings and only the poles are drawn. A value
            // below 1 makes the array size negative, which throws.
            int i = (iNumStacks - 1) * iNumSides; // Number of points between the poles.
            Math3D.Vector3f[] aV = new Math3D.Vector3f[i];
            int j, k;
            int l = 0;
            float i1, fCosI1, fSinI1;
            float fx, fy, fz;
            float sides = 2 * (float)Math.PI / iNumSides; // 6.2831855F
            float stacks = (float)Math.PI / iNumStacks; // 3.1415927F

            for (j = 1; j < iNumStacks; j++) // Generates the iNumStacks - 1 rings between the poles.
            {
                // Latitude runs from +pi/2 down. With iNumStacks 4 and j 1 it is pi/4, so the ring
                // sits at y = 0.707 * fRadius.
                i1 = (float)Math.PI / 2 - j * stacks;
                fCosI1 = (float)Math.Cos(i1);
                fSinI1 = (float)Math.Sin(i1);
                fy = fSinI1 * fRadius;
                fx = fCosI1 * fRadius; // Ring radius.

                for (k = 0; k < iNumSides; k++)
                {
                    i1 = k * sides;
                    fCosI1 = fx * (float)Math.Cos((double)i1); // The vertex also serves as the normal (vector from the origin to the point).
                    // The sine is negated, which sets the direction in which points advance around
                    // the ring.
                    fSinI1 = -fx * (float)Math.Sin(i1);

                    aV[l].X = fCosI1;
                    aV[l].Y = fy;
                    aV[l].Z = fSinI1;

                    l++;
                }
            }

            // Draws 2 + (iNumStacks - 1) * iNumSides points, which is 242 for 16 by 16.
            API.OpenGL32.glBegin(API.OpenGL32.PolygonMode.POINTS);

            API.OpenGL32.glNormal3f(0.0F, 1.0F, 0.0F);
            API.OpenGL32.glVertex3f(0.0F, fRadius, 0.0F);

            for (int n = 0; n < i; n++) // The sphere part.
            {
                fCosI1 = aV[n].X;
                fSinI1 = aV[n].Y;
                fz = aV[n].Z;
                API.OpenGL32.glNormal3f(fCosI1, fSinI1, fz);
                API.OpenGL32.glVertex3f(fCosI1, fSinI1, fz);
            }

            API.OpenGL32.glNormal3f(0.0F, -1.0F, 0.0F);
            API.OpenGL32.glVertex3f(0.0F, -1.0F * fRadius, 0.0F);

            API.OpenGL32.glEnd();
        }
    }
}
