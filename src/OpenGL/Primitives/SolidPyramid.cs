/*
 * Builds a four-sided pyramid with its apex at (0, height, 0) over a rectangular base in the y = 0
 * plane, centred on the origin, with width along X and length along Z. It renders the pyramid
 * through OpenGL in immediate mode or from client-side arrays. Draw emits four side triangles,
 * each with a normal from VectorMath.VectorNormal, followed by a base facing down, and
 * CreateDisplayList records that output into a display list. CreateVertexArray fills sixteen
 * vertices and eighteen indices with the same geometry; the DrawVertexArray overloads read those
 * shared arrays, so it must run before them. The single-size overloads pass one value for all
 * three dimensions.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace QUAMERA.HMES.OpenGL.Primitives
{
    internal class SolidPyramid
    {
        /// <summary>
        /// Draw clamps width, height and length into this range, so a height of 0 is drawn as 1.0;
        /// CreateVertexArray uses its sizes as given.
        /// </summary>
        public const float SIZE_MINIMUM = 1.0f;
        public const float SIZE_MAXIMUM = 1048576.0f;

        /// <summary>
        /// 16 vertices at 24 bytes plus 18 one-byte indices gives 16 * 24 + 18 = 402 bytes; 18
        /// indices form 6 triangles, four sides and two for the base.
        /// </summary>
        private const int MEMORY_USAGE         = 402;
        private const int TRIANGLE_COUNT       = 6;
        private const int VERTEX_COUNT         = 16;
        private const int INDEXARRAY_SIZE      = 18;

        /// <summary>
        /// Entries 0 to 11 are four side triangles listed apex first, and 12 to 15 are base
        /// corners. Both arrays hold zeros until CreateVertexArray fills them, so an earlier draw
        /// produces only degenerate triangles at the origin.
        /// </summary>
        private API.VertexAttributeVN[] m_taVertexAttributes = new API.VertexAttributeVN[VERTEX_COUNT];
        private byte[]                  m_bIndex             = new byte[INDEXARRAY_SIZE];


        public int CreateDisplayList(float fSize)
        {
            return this.CreateDisplayList(fSize, fSize, fSize);
        }


        /// <summary>
        /// Returns the new list's name, or 0 when glGenLists cannot allocate one; GL_COMPILE
        /// records Draw's commands without executing them.
        /// </summary>
        public int CreateDisplayList(float fWidth, float fHeight, float fLength)
        {
            int nList = API.OpenGL32_glGenLists(1);

            if (nList == 0)
            {
                return 0;
            }

            API.OpenGL32_glNewList(nList, API.GL_COMPILE);
            this.Draw(fWidth, fHeight, fLength);
            API.OpenGL32_glEndList();

            return nList;
        }


        public void Draw(float fSize)
        {
            Draw(fSize, fSize, fSize);
        }


        /// <summary>
        /// The nV variables are reused for every side: nV1 to nV3 hold the apex, nV4 to nV6 and
        /// nV10 to nV12 the two base corners, and nV7 to nV9 receive the normal.
        /// </summary>
        public void Draw(float fWidth, float fHeight, float fLength)
        {
            if (fWidth < SIZE_MINIMUM)
            {
                fWidth = SIZE_MINIMUM;
            }
            if (fWidth > SIZE_MAXIMUM)
            {
                fWidth = SIZE_MAXIMUM;
            }

            if (fHeight < SIZE_MINIMUM)
            {
                fHeight = SIZE_MINIMUM;
            }
            if (fHeight > SIZE_MAXIMUM)
            {
                fHeight = SIZE_MAXIMUM;
            }

            if (fLength < SIZE_MINIMUM)
            {
                fLength = SIZE_MINIMUM;
            }
            if (fLength > SIZE_MAXIMUM)
            {
                fLength = SIZE_MAXIMUM;
            }

            // A 2 x 3 x 4 pyramid (width, height, length) has its base spanning x in [-1, 1] and z
            // in [-2, 2] and its apex at y = 3.
            float nHalfWidthSize   =  fWidth  * 0.5f;
            float nNHalfWidthSize  = -nHalfWidthSize;

            float nHalfLengthSize  = fLength  * 0.5f;
            float nNHalfLengthSize = -nHalfLengthSize;

            // Front
            float nV7 = 0.0f;
            float nV8 = 0.0f;
            float nV9 = 0.0f;

            float nV1 = 0.0f;
            float nV2 = fHeight;
            float nV3 = 0.0f;

            float nV4 = nNHalfWidthSize;
            float nV5 = 0.0f;
            float nV6 = nHalfLengthSize;

            float nV10 = nHalfWidthSize;
            float nV11 = 0.0f;
            float nV12 = nHalfLengthSize;

            // Front (+Z) side: apex, (-w,0,+l), (+w,0,+l), passed here and emitted below in the
            // same order. Its edges from the apex give (-w,-h,l) x (w,-h,l) = (0, 2wl, 2hw),
            // pointing up and out along +Z.
            VectorMath.VectorNormal(nV1, nV2, nV3, nV4, nV5, nV6, nV10, nV11, nV12, ref nV7, ref nV8, ref nV9);


            API.OpenGL32_glBegin(API.GL_TRIANGLES);
            // The normal is set before the three vertices, so all three take it and the side
            // shades flat.
            API.OpenGL32_glNormal3f(nV7, nV8, nV9);
            API.OpenGL32_glVertex3f(nV1, nV2, nV3);
            API.OpenGL32_glVertex3f(nV4, nV5, nV6);
            API.OpenGL32_glVertex3f(nV10, nV11, nV12);

            // Back (-Z) side: apex, (+w,0,-l), (-w,0,-l).
            nV1 = 0.0f;
            nV2 = fHeight;
            nV3 = 0.0f;

            nV4 = nHalfWidthSize;
            nV5 = 0.0f;
            nV6 = nNHalfLengthSize;

            nV10 = nNHalfWidthSize;
            nV11 = 0.0f;
            nV12 = nNHalfLengthSize;

            VectorMath.VectorNormal(nV1, nV2, nV3, nV4, nV5, nV6, nV10, nV11, nV12, ref nV7, ref nV8, ref nV9);

            API.OpenGL32_glNormal3f(nV7, nV8, nV9);
            API.OpenGL32_glVertex3f(nV1, nV2, nV3);
            API.OpenGL32_glVertex3f(nV4, nV5, nV6);
            API.OpenGL32_glVertex3f(nV10, nV11, nV12);


            // Left (-X) side: apex, (-w,0,-l), (-w,0,+l).
            nV1 = 0.0f;
            nV2 = fHeight;
            nV3 = 0.0f;

            nV4 = nNHalfWidthSize;
            nV5 = 0.0f;
            nV6 = nNHalfLengthSize;

            nV10 = nNHalfWidthSize;
            nV11 = 0.0f;
            nV12 = nHalfLengthSize;

            VectorMath.VectorNormal(nV1, nV2, nV3, nV4, nV5, nV6, nV10, nV11, nV12, ref nV7, ref nV8, ref nV9);

            API.OpenGL32_glNormal3f(nV7, nV8, nV9);
            API.OpenGL32_glVertex3f(nV1, nV2, nV3);
            API.OpenGL32_glVertex3f(nV4, nV5, nV6);
            API.OpenGL32_glVertex3f(nV10, nV11, nV12);


            // Right (+X) side: apex, (+w,0,+l), (+w,0,-l).
            nV1 = 0.0f;
            nV2 = fHeight;
            nV3 = 0.0f;

            nV4 = nHalfWidthSize;
            nV5 = 0.0f;
            nV6 = nHalfLengthSize;

            nV10 = nHalfWidthSize;
            nV11 = 0.0f;
            nV12 = nNHalfLengthSize;

            VectorMath.VectorNormal(nV1, nV2, nV3, nV4, nV5, nV6, nV10, nV11, nV12, ref nV7, ref nV8, ref nV9);

            API.OpenGL32_glNormal3f(nV7, nV8, nV9);
            API.OpenGL32_glVertex3f(nV1, nV2, nV3);
            API.OpenGL32_glVertex3f(nV4, nV5, nV6);
            API.OpenGL32_glVertex3f(nV10, nV11, nV12);
            
            // The side batch must end here because the base uses a different primitive type.
            API.OpenGL32_glEnd();


            // Bottom
            API.OpenGL32_glBegin(API.GL_TRIANGLE_STRIP);
            // The strip order (-w,+l), (-w,-l), (+w,+l), (+w,-l) winds the first triangle to face
            // -Y, matching this normal, so the base faces out of the pyramid.
            API.OpenGL32_glNormal3f(0.0f, -1.0f, 0.0f);
            API.OpenGL32_glVertex3f(nNHalfWidthSize, 0.0f, nHalfLengthSize);
            API.OpenGL32_glVertex3f(nNHalfWidthSize, 0.0f, nNHalfLengthSize);
            API.OpenGL32_glVertex3f(nHalfWidthSize,  0.0f, nHalfLengthSize);
            API.OpenGL32_glVertex3f(nHalfWidthSize,  0.0f, nNHalfLengthSize);
            API.OpenGL32_glEnd();
        }


        /// <summary>
        /// Returns the internal array, not a copy; edits to it change what DrawVertexArray draws.
        /// </summary>
        public byte[] IndexArray
        {
            get
            {
                return m_bIndex;
            }
        }


        public API.VertexAttributeVN[] VertexAttributeArray
        {
            get
            {
                return m_taVertexAttributes;
            }
        }


        /// <summary>
        /// These four properties report the fixed constants, even before CreateVertexArray has
        /// filled the arrays.
        /// </summary>
        public int IndexArraySize
        {
            get
            {
                return INDEXARRAY_SIZE;
            }   
        }


        public int MemoryUsage
        {
            get
            {
                return MEMORY_USAGE;
            }
        }


        public int TriangleCount
        {
            get
            {
                return TRIANGLE_COUNT;
            }
        }


        public int VertexCount
        {
            get
            {
                return VERTEX_COUNT;
            }
        }


        public void CreateVertexArray(float fSize)
        {
            CreateVertexArray(fSize, fSize, fSize);
        }


        /// <summary>
        /// Each face gets its own copies of its corners so it can carry its own flat normal, which
        /// is why five distinct points become sixteen vertices.
        /// </summary>
        public void CreateVertexArray(float fWidth, float fHeight, float fLength)
        {
            float fHalfWidthSize  = fWidth  * 0.5f;
            float fHalfLengthSize = fLength * 0.5f;

            float fX = 0.0f;
            float fY = 0.0f;
            float fZ = 0.0f;

            // Writes the apex into entries 0, 3, 6, 9 and 12; entry 12 is overwritten with a base
            // corner further down, leaving the apexes at 0, 3, 6 and 9.
            for (int nI = 0; nI <= 12; nI = nI + 3)
            {
                m_taVertexAttributes[nI].fVertexX = 0.0f;
                m_taVertexAttributes[nI].fVertexY = fHeight;
                m_taVertexAttributes[nI].fVertexZ = 0.0f;
            }

            // Side triangles: 0-2 front (+Z), 3-5 right (+X), 6-8 back (-Z), 9-11 left (-X), each
            // listing its corners in the same order Draw uses for that side.
            m_taVertexAttributes[1].fVertexX = -fHalfWidthSize;
            m_taVertexAttributes[1].fVertexY = 0.0f;
            m_taVertexAttributes[1].fVertexZ = fHalfLengthSize;

            m_taVertexAttributes[2].fVertexX = fHalfWidthSize;
            m_taVertexAttributes[2].fVertexY = 0.0f;
            m_taVertexAttributes[2].fVertexZ = fHalfLengthSize;
            m_taVertexAttributes[4].fVertexX = fHalfWidthSize;
            m_taVertexAttributes[4].fVertexY = 0.0f;
            m_taVertexAttributes[4].fVertexZ = fHalfLengthSize;

            m_taVertexAttributes[5].fVertexX = fHalfWidthSize;
            m_taVertexAttributes[5].fVertexY = 0.0f;
            m_taVertexAttributes[5].fVertexZ = -fHalfLengthSize;
            m_taVertexAttributes[7].fVertexX = fHalfWidthSize;
            m_taVertexAttributes[7].fVertexY = 0.0f;
            m_taVertexAttributes[7].fVertexZ = -fHalfLengthSize;

            m_taVertexAttributes[8].fVertexX = -fHalfWidthSize;
            m_taVertexAttributes[8].fVertexY = 0.0f;
            m_taVertexAttributes[8].fVertexZ = -fHalfLengthSize;
            m_taVertexAttributes[10].fVertexX = -fHalfWidthSize;
            m_taVertexAttributes[10].fVertexY = 0.0f;
            m_taVertexAttributes[10].fVertexZ = -fHalfLengthSize;
            m_taVertexAttributes[13].fVertexX = -fHalfWidthSize;
            m_taVertexAttributes[13].fVertexY = 0.0f;
            m_taVertexAttributes[13].fVertexZ = -fHalfLengthSize;

            // Together with entry 13 above, entries 12 to 15 are the base corners in the order of
            // Draw's base strip: (-w,+l), (-w,-l), (+w,+l), (+w,-l).
            m_taVertexAttributes[11].fVertexX = -fHalfWidthSize;
            m_taVertexAttributes[11].fVertexY = 0.0f;
            m_taVertexAttributes[11].fVertexZ = fHalfLengthSize;
            m_taVertexAttributes[12].fVertexX = -fHalfWidthSize;
            m_taVertexAttributes[12].fVertexY = 0.0f;
            m_taVertexAttributes[12].fVertexZ = fHalfLengthSize;
            m_taVertexAttributes[14].fVertexX = fHalfWidthSize;
            m_taVertexAttributes[14].fVertexY = 0.0f;
            m_taVertexAttributes[14].fVertexZ = fHalfLengthSize;
            m_taVertexAttributes[15].fVertexX = fHalfWidthSize;
            m_taVertexAttributes[15].fVertexY = 0.0f;
            m_taVertexAttributes[15].fVertexZ = -fHalfLengthSize;

            // Runs for 0, 3, 6 and 9, one side per pass. The normal from each triangle's three
            // vertices is copied to all three, and fX, fY, fZ are overwritten on each pass.
            for (int nI = 0; nI <= 11; nI = nI + 3)
            {
                VectorMath.VectorNormal(m_taVertexAttributes[nI].fVertexX, m_taVertexAttributes[nI].fVertexY, m_taVertexAttributes[nI].fVertexZ,
                                        m_taVertexAttributes[nI+1].fVertexX, m_taVertexAttributes[nI+1].fVertexY, m_taVertexAttributes[nI+1].fVertexZ,
                                        m_taVertexAttributes[nI+2].fVertexX, m_taVertexAttributes[nI+2].fVertexY, m_taVertexAttributes[nI+2].fVertexZ,
                                        ref fX, ref fY, ref fZ);

                m_taVertexAttributes[nI].fNormalX   = fX;
                m_taVertexAttributes[nI].fNormalY   = fY;
                m_taVertexAttributes[nI].fNormalZ   = fZ;
                m_taVertexAttributes[nI+1].fNormalX = fX;
                m_taVertexAttributes[nI+1].fNormalY = fY;
                m_taVertexAttributes[nI+1].fNormalZ = fZ;
                m_taVertexAttributes[nI+2].fNormalX = fX;
                m_taVertexAttributes[nI+2].fNormalY = fY;
                m_taVertexAttributes[nI+2].fNormalZ = fZ;
            }

            // Base vertices take a fixed downward normal rather than a computed one.
            for (int nI = 12; nI <= 15; nI++)
            {
                m_taVertexAttributes[nI].fNormalX = 0.0f;
                m_taVertexAttributes[nI].fNormalY = -1.0f;
                m_taVertexAttributes[nI].fNormalZ = 0.0f;
            }

            // Indices 0 to 14 map straight to vertices, covering the four sides (0 to 11) and the
            // first base triangle 12, 13, 14.
            for (int nI = 0; nI < 15; nI++)
            {
                m_bIndex[nI] = (byte) nI;
            }
            // These three entries form the second base triangle 14, 13, 15. VERTEX_COUNT is 16, so
            // it addresses the second-last slot. Both base triangles wind to face down.
            m_bIndex[15]             = 14;
            m_bIndex[VERTEX_COUNT]   = 13;
            m_bIndex[INDEXARRAY_SIZE-1] = 15;
        }


        /// <summary>
        /// Pins the array so the garbage collector cannot move it while OpenGL reads the raw
        /// pointer; the handle is freed in finally.
        /// </summary>
        public void DrawVertexArray()
        {
            GCHandle gch = GCHandle.Alloc(m_taVertexAttributes, GCHandleType.Pinned);

            try
            {
                IntPtr pVertexAndNormalArray = Marshal.UnsafeAddrOfPinnedArrayElement(m_taVertexAttributes, 0);

                // Stride 24 with normals 12 bytes in: each element is read as three vertex floats
                // followed by three normal floats.
                API.OpenGL32_glVertexPointerip(3, API.GL_FLOAT, 24, pVertexAndNormalArray);

                IntPtr pNormalArray = IntPtr.Add(pVertexAndNormalArray, 12);

                API.OpenGL32_glNormalPointerip(API.GL_FLOAT, 24, pNormalArray);

                // All 18 indices are drawn as triangles; any exception from these calls is caught
                // and dropped.
                API.OpenGL32_glDrawElementsb(API.GL_TRIANGLES, INDEXARRAY_SIZE, API.GL_UNSIGNED_BYTE, m_bIndex);
            }
            catch
            {
                // DO NOTHING
            }
            finally
            {
                gch.Free();
            }
        }


        /// <summary>
        /// The colour set here remains the current GL colour after return; the current transform is
        /// used as is.
        /// </summary>
        public void DrawVertexArray(System.Drawing.Color color, int iAlpha)
        {
            API.OpenGL32_glColor4f(color, iAlpha);
            this.DrawVertexArray();
        }


        /// <summary>
        /// Push and pop keep the translation from reaching later drawing; a zero offset skips
        /// glTranslatef with the same result.
        /// </summary>
        public void DrawVertexArray(System.Drawing.Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ)
        {
            API.OpenGL32_glPushMatrix();
            if ((fLocationX != 0.0f) || (fLocationY != 0.0f) || (fLocationZ != 0.0f))
            {
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            }

            API.OpenGL32_glColor4f(color, iAlpha);
            this.DrawVertexArray();
            API.OpenGL32_glPopMatrix();
        }


        /// <summary>
        /// Because OpenGL post-multiplies, issuing Z, Y, X rotates vertices about X first, then Y,
        /// then Z, before the translation is applied. Angles are in degrees, and zero angles are
        /// skipped.
        /// </summary>
        public void DrawVertexArray(System.Drawing.Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ, 
                                                                            float fRotationX, float fRotationY, float fRotationZ)
        {
            API.OpenGL32_glPushMatrix();
            if ((fLocationX != 0.0f) || (fLocationY != 0.0f) || (fLocationZ != 0.0f))
            {
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            }

            if (fRotationZ != 0.0f)
            {
                API.OpenGL32_glRotatef(fRotationZ, 0.0f, 0.0f, 1.0f);
            }

            if (fRotationY != 0.0f)
            {
                API.OpenGL32_glRotatef(fRotationY, 0.0f, 1.0f, 0.0f);
            }

            if (fRotationX != 0.0f)
            {
                API.OpenGL32_glRotatef(fRotationX, 1.0f, 0.0f, 0.0f);
            }

            API.OpenGL32_glColor4f(color, iAlpha);
            this.DrawVertexArray();
            API.OpenGL32_glPopMatrix();
        }
    }
}
