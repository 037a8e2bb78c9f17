/*
 * Builds a closed cylinder standing on the XZ plane, from y = 0 up to the given height, with a
 * bottom cap, a top cap and a side wall whose normals point outward. It offers two paths. Draw
 * sends the triangles straight to OpenGL one vertex at a time, and CreateDisplayList records those
 * same calls into a display list. CreateVertexArray fills an interleaved position-and-normal array
 * plus an indexed triangle list, and it must run before any DrawVertexArray overload, since they
 * all render from those stored arrays. The Color and transform overloads set the colour and a
 * local matrix and then delegate to the plain DrawVertexArray.
 */
using System;
using System.Drawing;

namespace QUAMERA.HMES.OpenGL.Primitives
{

    internal class SolidCylinder
    {
      //==========================
      //  CONSTANTS
      //==========================
       //  PUBLIC

         public const float RADIUS_MINIMUM = 1f;
         /// <summary>
         /// Draw clamps its radius to 10240, not to this value, and CreateVertexArray applies none
         /// of these limits.
         /// </summary>
         public const float RADIUS_MAXIMUM = 512f * 1024f;
         public const float HEIGHT_MINIMUM = 1f;
         public const float HEIGHT_MAXIMUM = 1024f * 1024f;
         public const int SIDES_MINIMUM = 3;
         public const int SIDES_MAXIMUM = 256;

      //==========================
      //  PRIVATE MEMBERS
      //==========================
       //  SUB-ARRAY SIZES

         private int m_iMemoryUsage;
         /// <summary>
         /// Each side contributes four triangles: one in each cap and two in the wall.
         /// </summary>
         private int m_iTriangleCount;
         private int m_iVertexCount;
         /// <summary>
         /// Layout is [top centre, iSides top rim][bottom centre, iSides bottom rim][iSides
         /// top/bottom wall pairs], giving 4*iSides+2 entries; the indices in m_usaIndex point into
         /// this order.
         /// </summary>
         private API.VertexAttributeVN[] m_taVertexAttributes;
         private int m_iIndexArraySize;
         private ushort[] m_usaIndex;

      //==========================


        public int CreateDisplayList(float fRadius, float fHeight, int iSides)
        {
             // glGenLists returns 0 when no list can be allocated, so 0 is passed back as the
             // failure value and no list is opened.
             int iDisplayList = API.OpenGL32_glGenLists(1);
             if(iDisplayList == 0) return 0;
             // In compile mode the immediate calls made by Draw are only recorded, not rendered,
             // so the caller must later call the list to see the cylinder.
             API.OpenGL32_glNewList(iDisplayList, API.OpenGL32_GL_COMPILE);
             Draw(fRadius, fHeight, iSides);
             API.OpenGL32_glEndList();
             return iDisplayList;

        }

        public void Draw(float fRadius, float fHeight, int iSides)
        {
           if(fRadius < RADIUS_MINIMUM) fRadius = RADIUS_MINIMUM;
           if(fRadius > 10240f) fRadius = 10240f;
           if(fHeight < HEIGHT_MINIMUM) fHeight = HEIGHT_MINIMUM;
           if(fHeight > HEIGHT_MAXIMUM) fHeight = HEIGHT_MAXIMUM;
           if(iSides < SIDES_MINIMUM) iSides = SIDES_MINIMUM;
           if(iSides > SIDES_MAXIMUM) iSides = SIDES_MAXIMUM;

           int i;
           // Rim points from the bottom cap are kept here so the top cap and the wall reuse the
           // exact same coordinates instead of recomputing them.
           float[] x = new float[iSides];
           float[] z = new float[iSides];
           // This is the step angle in radians, despite the name. Rotating (fX, fZ) by it each
           // pass walks the rim counter-clockwise, starting from (fRadius, 0).
           double fAngleDegrees = 2 * Math.PI / iSides;
           float fCosine = (float)Math.Cos(fAngleDegrees);
           float fSine = (float)Math.Sin(fAngleDegrees);
           float fTempValue;
           float fX = fRadius, fZ = 0f;

            //-------------------------
            API.OpenGL32_glBegin(API.OpenGL32_GL_TRIANGLE_FAN);
                API.OpenGL32_glNormal3f(0f, -1f, 0f);
                API.OpenGL32_glVertex3f(0f, 0f, 0f);
                // Worked example for iSides = 4 and radius 1: the rim points are approximately
                // (1,0), (0,1), (-1,0), (0,-1), with small float drift from the repeated rotation.
                for(i=0; i<iSides; i++)
                {
                    API.OpenGL32_glVertex3f(fX, 0f, fZ);
                    x[i] = fX;
                    z[i] = fZ;
                    fTempValue = fX;
                    fX = fCosine * fX - fSine * fZ;
                    fZ = fSine * fTempValue + fCosine * fZ;
                }
                // Repeating the first rim point closes the fan, so the last wedge reaches back to
                // the start.
                API.OpenGL32_glVertex3f(x[0], 0f, z[0]);
            API.OpenGL32_glEnd();

            //-------------------------

            API.OpenGL32_glBegin(API.OpenGL32_GL_TRIANGLE_FAN);
                API.OpenGL32_glNormal3f(0f, 1f, 0f);
                API.OpenGL32_glVertex3f(0f, fHeight, 0f);
               // The top rim is emitted in reverse order so its winding is opposite to the bottom
               // cap, matching its +Y normal.
               for(i=iSides-1; i>=0; i--)
                   API.OpenGL32_glVertex3f(x[i], fHeight, z[i]);
                // Ending on the first point this fan emitted closes the top cap.
                API.OpenGL32_glVertex3f(x[iSides-1], fHeight, z[iSides-1]);
            API.OpenGL32_glEnd();

            //-------------------------
            API.OpenGL32_glBegin(API.OpenGL32_GL_TRIANGLE_STRIP);
                for(i=iSides-1; i>=0; i--)
                {
                    // The normal angle i*2π/iSides matches the angle at which x[i], z[i] was
                    // generated, so each normal points radially out through its rim vertex.
                    double fNormalAngle = ((double)i / (double)iSides) * 2 * Math.PI;
                    fX = (float)Math.Cos(fNormalAngle);
                    fZ = (float)Math.Sin(fNormalAngle);
                    API.OpenGL32_glNormal3f(fX, 0f, fZ);
                    API.OpenGL32_glVertex3f(x[i], fHeight, z[i]);
                    API.OpenGL32_glVertex3f(x[i], 0, z[i]);
                }
                double fSidesOverValue = iSides - (1d / iSides);
                double fNormalAngleLast = fSidesOverValue * 2 * Math.PI;
                fX = (float)Math.Cos(fNormalAngleLast);
                fZ = (float)Math.Sin(fNormalAngleLast);
                API.OpenGL32_glNormal3f(fX, 0f, fZ);
                // Repeating the pair the strip started with closes the wall seam.
                API.OpenGL32_glVertex3f(x[iSides-1], fHeight, z[iSides-1]);
                API.OpenGL32_glVertex3f(x[iSides-1], 0, z[iSides-1]);
            API.OpenGL32_glEnd();
        }



      //==========================
      //  PUBLIC ACCESSOR METHODS
      //==========================
         public ushort[] IndexArray { get { return m_usaIndex; } }
         /// <summary>
         /// The accessors return the internal arrays themselves, so any change a caller makes to
         /// them also changes what DrawVertexArray renders.
         /// </summary>
         public API.VertexAttributeVN[] VertexAttributeArray { get { return m_taVertexAttributes; } }
         public int IndexArraySize { get { return m_iIndexArraySize; } }
         public int MemoryUsage { get { return m_iMemoryUsage; } }
         public int TriangleCount { get { return m_iTriangleCount; } }
         public int VertexCount { get { return m_iVertexCount; } }
         //-----------------------
        public void CreateVertexArray(float fRadius, float fHeight, int iSides)
        {
            int i, j, k;
            // Each cap needs three indices per side, and the wall needs six, for two triangles per
            // side.
            int iFanSizeTop = iSides * 3;
            int iFanSizeBottom = iSides * 3;
            int iStripSize = iSides * 3 * 2;
            double fAngleDegrees = 2 * Math.PI / iSides;    
           float fCosine = (float)Math.Cos(fAngleDegrees), fSine = (float)Math.Sin(fAngleDegrees);
            float fTempValue;
            float fX = fRadius, fZ = 0f;

           // For iSides = 3 this gives 14 vertices and, below, 9 + 9 + 18 = 36 indices. The
           // largest index is 4*iSides+1, which has to fit in a ushort.
           m_iVertexCount = (iSides * 4) + 2;
           m_taVertexAttributes = new API.VertexAttributeVN[m_iVertexCount];

            //-------------------------
            //   TOP FAN
            m_taVertexAttributes[0].fVertexX = 0f;
            m_taVertexAttributes[0].fVertexY = fHeight;
            m_taVertexAttributes[0].fVertexZ = 0f;
            m_taVertexAttributes[0].fNormalX = 0f;
            m_taVertexAttributes[0].fNormalY = 1f;
            m_taVertexAttributes[0].fNormalZ = 0f;
           for(i=1; i<=iSides; i++)
           {
                m_taVertexAttributes[i].fVertexX = fX;
                m_taVertexAttributes[i].fVertexY = fHeight;
                m_taVertexAttributes[i].fVertexZ = fZ;
                m_taVertexAttributes[i].fNormalX = 0f;
                m_taVertexAttributes[i].fNormalY = 1f;
                m_taVertexAttributes[i].fNormalZ = 0f;
                fTempValue = fX;
                fX = fCosine * fX - fSine * fZ;
                fZ = fSine * fTempValue + fCosine * fZ;
           }
            // The rim walk restarts from (fRadius, 0) so the bottom and wall rims line up with the
            // top rim.
            fX = fRadius;
            fZ = 0;

            //-------------------------
            //BOTTOM FAN
            m_taVertexAttributes[iSides+1].fVertexX = 0f;
            m_taVertexAttributes[iSides+1].fVertexY = 0f;
            m_taVertexAttributes[iSides+1].fVertexZ = 0f;
            m_taVertexAttributes[iSides+1].fNormalX = 0f;
            m_taVertexAttributes[iSides+1].fNormalY = -1f;
            m_taVertexAttributes[iSides+1].fNormalZ = 0f;
           for(i=iSides+2; i<=iSides+iSides + 1; i++)
           {
                m_taVertexAttributes[i].fVertexX = fX;
                m_taVertexAttributes[i].fVertexY = 0f;
                m_taVertexAttributes[i].fVertexZ = fZ;
                m_taVertexAttributes[i].fNormalX = 0f;
                m_taVertexAttributes[i].fNormalY = -1f;
                m_taVertexAttributes[i].fNormalZ = 0f;
                fTempValue = fX;
                fX = fCosine * fX - fSine * fZ;
                fZ = fSine * fTempValue + fCosine * fZ;
           }
            fX = fRadius;
            fZ = 0;

            //-------------------------
            //   STRIP
            j = 0;
           // Each pass writes a top vertex at i and the bottom vertex below it at i+1, so i steps
           // by 2 for iSides passes and ends at 4*iSides.
           for(i=iSides+iSides+2; i<iSides+iSides+iSides+iSides+1; i+=2)
           {
                m_taVertexAttributes[i].fVertexX = fX;
                m_taVertexAttributes[i].fVertexY = fHeight;
                m_taVertexAttributes[i].fVertexZ = fZ;
                m_taVertexAttributes[i+1].fVertexX = fX;
                m_taVertexAttributes[i+1].fVertexY = 0f;
                m_taVertexAttributes[i+1].fVertexZ = fZ;
                double fNormalAngle = ((double)j / (double)iSides) * 2 * Math.PI;
                float fNormalCosineF = (float)Math.Cos(fNormalAngle);
                float fNormalSineF = (float)Math.Sin(fNormalAngle);
                m_taVertexAttributes[i].fNormalX = fNormalCosineF;
                m_taVertexAttributes[i].fNormalY = 0f;
                m_taVertexAttributes[i].fNormalZ = fNormalSineF;
                m_taVertexAttributes[i+1].fNormalX = fNormalCosineF;
                m_taVertexAttributes[i+1].fNormalY = 0f;
                m_taVertexAttributes[i+1].fNormalZ = fNormalSineF;
                fTempValue = fX;
                fX = fCosine * fX - fSine * fZ;
                fZ = fSine * fTempValue + fCosine * fZ;
                j++;
           }

            //----------------------
            //  INDEXES
            m_iIndexArraySize = iFanSizeTop + iFanSizeBottom + iStripSize;
            m_usaIndex = new ushort[m_iIndexArraySize];
            j = 1;
            k = 0;
           // Each top triangle is (centre, j+1, j). On the last pass j+1 would be iSides+1, the
           // bottom centre, so the fix-up after the loop replaces it with 1 to wrap back to the
           // first rim vertex.
           for(i=0; i<iFanSizeTop; i+=3)
           {
                m_usaIndex[i] = 0;
                m_usaIndex[i+1] = (ushort)(j+1);
                m_usaIndex[i+2] = (ushort)(j);
                j++;
           }
            m_usaIndex[iFanSizeTop-2] = 1;

            j = iSides + 2;
            k = iFanSizeTop;
           for(i=0; i<iFanSizeBottom; i+=3)
           {
                // The last bottom triangle would use 2*iSides+2, the first wall vertex, as its
                // third corner, so the following fix-up wraps it to iSides+2.
                m_usaIndex[k+i] = (ushort)(iSides+1);
                m_usaIndex[k+i+1] = (ushort)(j);
                m_usaIndex[k+i+2] = (ushort)(j+1);
                j++;
           }
            m_usaIndex[k+iFanSizeBottom-1] = (ushort)(iSides+2);

            j = iSides + iSides + 2;
            k = iFanSizeTop + iFanSizeBottom;
           for(i=0; i<iStripSize; i+=6)
           {
                // A quad from pair j (top j, bottom j+1) and the next pair (top j+2, bottom j+3)
                // is split into triangles (j, j+3, j+1) and (j, j+2, j+3).
                m_usaIndex[k+i] = (ushort)(j);
                m_usaIndex[k+i+1] = (ushort)(j+3);
                m_usaIndex[k+i+2] = (ushort)(j+1);
                m_usaIndex[k+i+3] = (ushort)(j);
                m_usaIndex[k+i+4] = (ushort)(j+2);
                m_usaIndex[k+i+5] = (ushort)(j+3);
                j+=2;
           }
            // On the final quad, j+2 and j+3 would run past the end of the vertex array. These
            // three writes point them back to the first wall pair (2*iSides+2, 2*iSides+3),
            // closing the seam.
            m_usaIndex[k+iStripSize-5] = (ushort)(iSides+iSides+3);
            m_usaIndex[k+iStripSize-2] = (ushort)(iSides+iSides+2);
            m_usaIndex[k+iStripSize-1] = (ushort)(iSides+iSides+3);

            //---------------------
            //  OBJECT PROPERTIES
            m_iTriangleCount = iSides * 4;
            // Each index is a 2-byte ushort, and each vertex is six floats, or 24 bytes.
            m_iMemoryUsage = (m_iIndexArraySize * 2) + (m_iVertexCount * 24);

        }

        public void DrawVertexArray()
        {
            // Pinning keeps the garbage collector from moving the array while OpenGL reads it
            // through raw pointers during the draw call.
            System.Runtime.InteropServices.GCHandle handleVertsNormals = System.Runtime.InteropServices.GCHandle.Alloc(m_taVertexAttributes, System.Runtime.InteropServices.GCHandleType.Pinned);
         try {
            IntPtr pinnedArray = System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement(m_taVertexAttributes, 0);
            // The stride is 24 bytes, one whole VertexAttributeVN. Positions start at offset 0 and
            // normals 12 bytes later. The vertex and normal client arrays must already be enabled,
            // because nothing here enables them.
            API.OpenGL32_glVertexPointerip(3, API.OpenGL32_GL_FLOAT, 24, pinnedArray);
            IntPtr normalOffset = IntPtr.Add(pinnedArray, 12); // Offset por 12 bytes (3 floats)
            API.OpenGL32_glNormalPointerip(API.OpenGL32_GL_FLOAT, 24, normalOffset);
            // The handle is freed in finally whether or not the draw throws, so the pin never
            // outlives this call.
            API.OpenGL32_glDrawElementsus(API.OpenGL32_GL_TRIANGLES, m_iIndexArraySize, API.OpenGL32_GL_UNSIGNED_SHORT, m_usaIndex);
         } catch { } finally { handleVertsNormals.Free(); } }

        public void DrawVertexArray(Color color, int iAlpha)
        {
            API.OpenGL32_glColor4f(color, iAlpha);
            DrawVertexArray();
        }
        //--------------------------------------
        public void DrawVertexArray(Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ)
        {
            API.OpenGL32_glPushMatrix();
            // Push/Pop restore the caller's matrix afterwards. The translation is skipped when it
            // would be zero.
            if((fLocationX != 0f) || (fLocationY != 0) || (fLocationZ != 0))
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            API.OpenGL32_glColor4f(color, iAlpha);
            DrawVertexArray();
            API.OpenGL32_glPopMatrix();
        }
        //-----------------------------------
        public void DrawVertexArray(Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ,
          float fRotationX, float fRotationY, float fRotationZ)
        {
            API.OpenGL32_glPushMatrix();
            if((fLocationX != 0f) || (fLocationY != 0) || (fLocationZ != 0))
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            // OpenGL multiplies each rotation onto the current matrix, so the vertices are
            // effectively rotated about X first, then Y, then Z, and then translated.
            if(fRotationZ != 0) API.OpenGL32_glRotatef(fRotationZ, 0f, 0f, 1f);
            if(fRotationY != 0) API.OpenGL32_glRotatef(fRotationY, 0f, 1f, 0f);
            if(fRotationX != 0) API.OpenGL32_glRotatef(fRotationX, 1f, 0f, 0f);
            API.OpenGL32_glColor4f(color, iAlpha);
            DrawVertexArray();
            API.OpenGL32_glPopMatrix();
        }
        //-------------------------------------
    }
}
