/*
 * Builds a flat rectangle in the y = 0 plane, centred on the origin, with width along X and length
 * along Z. It renders the rectangle through OpenGL either in immediate mode or from client-side
 * vertex and index arrays. Draw emits the faces directly, and CreateDisplayList records that same
 * output into a new display list. The array path keeps state: CreateVertexArray fills the shared
 * vertex array and sets the count fields, which the DrawVertexArray overloads and the properties
 * then read, so it must run first. An optional second face with a downward normal makes the plane
 * visible from below.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace QUAMERA.HMES.OpenGL.Primitives
{
    internal class SolidPlane
    {
        /// <summary>
        /// Draw clamps width and length into this range, so a width of 0.25 is drawn as 1.0 and a
        /// length of 2,000,000 as 1048576.
        /// </summary>
        public const float SIZE_MINIMUM = 1.0f;
        public const float SIZE_MAXIMUM = 1048576.0f;

        /// <summary>
        /// Bytes counted per vertex, the same 24-byte stride DrawVertexArray passes to OpenGL, plus
        /// one byte per index: single-sided gives 24 * 4 + 6 = 102, double-sided 24 * 8 + 12 = 204.
        /// </summary>
        private const int MEMORY_USAGE_BASICS              = 24;
        private const int INDEXARRAY_SIZE_SINGLESIDED      = 6;
        private const int INDEXARRAY_SIZE_DOUBLESIDED      = 12;
        private const int VERTEX_COUNT_SINGLESIDED         = 4;
        private const int VERTEX_COUNT_DOUBLESIDED         = 8;
        private const int TRIANGLE_COUNT_SINGLESIDED       = 2;
        private const int TRIANGLE_COUNT_DOUBLESIDED       = 4;

        /// <summary>
        /// All four stay 0 until CreateVertexArray sets them, so DrawVertexArray called earlier
        /// passes a count of 0 and draws nothing.
        /// </summary>
        private int m_iMemoryUsage;
        private int m_iTriangleCount;
        private int m_iVertexCount;
        private int m_iIndexArraySize;

        /// <summary>
        /// Entries 0 to 3 are the top corners with +Y normals, and 4 to 7 repeat the same corners
        /// with -Y normals for the underside.
        /// </summary>
        private API.VertexAttributeVN[] m_taVertexAttributes = new API.VertexAttributeVN[8];
        /// <summary>
        /// Top triangles 0,1,3 and 3,1,2 wind counter-clockwise seen from above, e.g. (v1 - v0) x
        /// (v3 - v0) = (0, 0, 2hl) x (2hw, 0, 0) = (0, 4hw*hl, 0); bottom triangles 5,4,6 and 6,4,7
        /// reverse that winding. Single-sided drawing uses only the first six entries.
        /// </summary>
        private byte[]                  m_bIndex             = new byte[] { 0, 1, 3, 
                                                                            3, 1, 2,
                                                                            5, 4, 6, 
                                                                            6, 4, 7 };


        /// <summary>
        /// Returns the new list's name, or 0 when glGenLists cannot allocate one; GL_COMPILE
        /// records Draw's commands without executing them, and the list stays allocated until the
        /// caller deletes it.
        /// </summary>
        public int CreateDisplayList(float fWidth, float fLength, bool nTwoSided)
        {
            int nList = API.OpenGL32_glGenLists(1);

            if (nList == 0)
            {
                return 0;
            }

            API.OpenGL32_glNewList(nList, API.GL_COMPILE);
            this.Draw(fWidth, fLength, nTwoSided);
            API.OpenGL32_glEndList();

            return nList;
        }


        /// <summary>
        /// Can run on its own or between glNewList and glEndList, as CreateDisplayList does.
        /// </summary>
        public void Draw(float fWidth, float fLength, bool nIsTwoSided)
        {
            if (fWidth < SIZE_MINIMUM)
            {
                fWidth = SIZE_MINIMUM;
            }
            if (fWidth > SIZE_MAXIMUM)
            {
                fWidth = SIZE_MAXIMUM;
            }

            if (fLength < SIZE_MINIMUM)
            {
                fLength = SIZE_MINIMUM;
            }
            if (fLength > SIZE_MAXIMUM)
            {
                fLength = SIZE_MAXIMUM;
            }

            // Corners sit at plus and minus half of each size, so a 4 x 6 plane spans x in [-2, 2]
            // and z in [-3, 3].
            float fHalfWidth  =  fWidth * 0.5f;
            float fNHalfWidth = -fHalfWidth;

            float fHalfLength  =  fLength * 0.5f;
            float fNHalfLength = -fHalfLength;
            
            // Top
            API.OpenGL32_glBegin(API.GL_TRIANGLE_STRIP);
            // The normal is set once before the strip, so all four vertices share it; the strip's
            // first triangle winds counter-clockwise seen from +Y, matching this normal.
            API.OpenGL32_glNormal3f(0.0f, 1.0f, 0.0f);
            API.OpenGL32_glVertex3f(fNHalfWidth, 0.0f, fNHalfLength);
            API.OpenGL32_glVertex3f(fNHalfWidth, 0.0f, fHalfLength);
            API.OpenGL32_glVertex3f(fHalfWidth,  0.0f, fNHalfLength);
            API.OpenGL32_glVertex3f(fHalfWidth,  0.0f, fHalfLength);
            API.OpenGL32_glEnd();

            if (nIsTwoSided)
            {
                // Bottom
                API.OpenGL32_glBegin(API.GL_TRIANGLE_STRIP);
                // Starting the strip from the +X side reverses the winding, so these triangles
                // face down along with the -Y normal.
                API.OpenGL32_glNormal3f(0.0f, -1.0f, 0.0f);
                API.OpenGL32_glVertex3f(fHalfWidth,  0.0f, fNHalfLength);
                API.OpenGL32_glVertex3f(fHalfWidth,  0.0f, fHalfLength);
                API.OpenGL32_glVertex3f(fNHalfWidth, 0.0f, fNHalfLength);
                API.OpenGL32_glVertex3f(fNHalfWidth, 0.0f, fHalfLength);
                API.OpenGL32_glEnd();
            }
        }


        /// <summary>
        /// Returns the internal array itself, not a copy; changing its entries changes what
        /// DrawVertexArray draws.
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
        /// 6 for single-sided, 12 for double-sided, 0 before CreateVertexArray.
        /// </summary>
        public int IndexArraySize
        {
            get
            {
                return m_iIndexArraySize;
            }   
        }


        public int MemoryUsage
        {
            get
            {
                return m_iMemoryUsage;
            }
        }


        public int TriangleCount
        {
            get
            {
                return m_iTriangleCount;
            }
        }


        public int VertexCount
        {
            get
            {
                return m_iVertexCount;
            }
        }


        /// <summary>
        /// Unlike Draw, this does not clamp width and length. All eight vertices are written on
        /// every call; only the index count decides whether the underside is drawn.
        /// </summary>
        public void CreateVertexArray(float fWidth, float fLength, bool nTwoSided)
        {
            if (nTwoSided == false)
            {
                m_iIndexArraySize = INDEXARRAY_SIZE_SINGLESIDED;
                m_iVertexCount    = VERTEX_COUNT_SINGLESIDED;
                m_iMemoryUsage    = (MEMORY_USAGE_BASICS * m_iVertexCount) + m_iIndexArraySize;
                m_iTriangleCount  = TRIANGLE_COUNT_SINGLESIDED;
            }
            else
            {
                m_iIndexArraySize = INDEXARRAY_SIZE_DOUBLESIDED;
                m_iVertexCount    = VERTEX_COUNT_DOUBLESIDED;
                m_iMemoryUsage    = (MEMORY_USAGE_BASICS * m_iVertexCount) + m_iIndexArraySize;
                m_iTriangleCount  = TRIANGLE_COUNT_DOUBLESIDED;
            }

            float fHalfWidth  =  fWidth  * 0.5f;
            float fHalfLength =  fLength * 0.5f;

            // Corners go around the rectangle in the order the index array relies on: 0 (-w,-l), 1
            // (-w,+l), 2 (+w,+l), 3 (+w,-l), with 4 to 7 repeating them.
            m_taVertexAttributes[0].fVertexX = -fHalfWidth;
            m_taVertexAttributes[0].fVertexY = 0.0f;
            m_taVertexAttributes[0].fVertexZ = -fHalfLength;

            m_taVertexAttributes[1].fVertexX = -fHalfWidth;
            m_taVertexAttributes[1].fVertexY = 0.0f;
            m_taVertexAttributes[1].fVertexZ =  fHalfLength;

            m_taVertexAttributes[2].fVertexX =  fHalfWidth;
            m_taVertexAttributes[2].fVertexY = 0.0f;
            m_taVertexAttributes[2].fVertexZ =  fHalfLength;

            m_taVertexAttributes[3].fVertexX =  fHalfWidth;
            m_taVertexAttributes[3].fVertexY = 0.0f;
            m_taVertexAttributes[3].fVertexZ = -fHalfLength;

            m_taVertexAttributes[4].fVertexX = -fHalfWidth;
            m_taVertexAttributes[4].fVertexY = 0.0f;
            m_taVertexAttributes[4].fVertexZ = -fHalfLength;

            m_taVertexAttributes[5].fVertexX = -fHalfWidth;
            m_taVertexAttributes[5].fVertexY = 0.0f;
            m_taVertexAttributes[5].fVertexZ =  fHalfLength;

            m_taVertexAttributes[6].fVertexX =  fHalfWidth;
            m_taVertexAttributes[6].fVertexY = 0.0f;
            m_taVertexAttributes[6].fVertexZ =  fHalfLength;

            m_taVertexAttributes[7].fVertexX =  fHalfWidth;
            m_taVertexAttributes[7].fVertexY = 0.0f;
            m_taVertexAttributes[7].fVertexZ = -fHalfLength;


            // Corners are duplicated rather than shared so that each face carries its own flat
            // normal.
            m_taVertexAttributes[0].fNormalX = 0.0f;
            m_taVertexAttributes[0].fNormalY = 1.0f;
            m_taVertexAttributes[0].fNormalZ = 0.0f;

            m_taVertexAttributes[1].fNormalX = 0.0f;
            m_taVertexAttributes[1].fNormalY = 1.0f;
            m_taVertexAttributes[1].fNormalZ = 0.0f;

            m_taVertexAttributes[2].fNormalX = 0.0f;
            m_taVertexAttributes[2].fNormalY = 1.0f;
            m_taVertexAttributes[2].fNormalZ = 0.0f;

            m_taVertexAttributes[3].fNormalX = 0.0f;
            m_taVertexAttributes[3].fNormalY = 1.0f;
            m_taVertexAttributes[3].fNormalZ = 0.0f;

            m_taVertexAttributes[4].fNormalX = 0.0f;
            m_taVertexAttributes[4].fNormalY = -1.0f;
            m_taVertexAttributes[4].fNormalZ = 0.0f;

            m_taVertexAttributes[5].fNormalX = 0.0f;
            m_taVertexAttributes[5].fNormalY = -1.0f;
            m_taVertexAttributes[5].fNormalZ = 0.0f;

            m_taVertexAttributes[6].fNormalX = 0.0f;
            m_taVertexAttributes[6].fNormalY = -1.0f;
            m_taVertexAttributes[6].fNormalZ = 0.0f;

            m_taVertexAttributes[7].fNormalX = 0.0f;
            m_taVertexAttributes[7].fNormalY = -1.0f;
            m_taVertexAttributes[7].fNormalZ = 0.0f;
        }


        /// <summary>
        /// The array is pinned so the garbage collector cannot move it while OpenGL reads through
        /// the raw pointer; the handle is released in finally even if a call throws.
        /// </summary>
        public void DrawVertexArray()
        {
            GCHandle gch = GCHandle.Alloc(m_taVertexAttributes, GCHandleType.Pinned);

            try
            {
                IntPtr pVertexAndNormalArray = Marshal.UnsafeAddrOfPinnedArrayElement(m_taVertexAttributes, 0);

                // Each element is read as three vertex floats and then three normal floats, so the
                // stride is 24 bytes and normals start 12 bytes in.
                API.OpenGL32_glVertexPointerip(3, API.GL_FLOAT, 24, pVertexAndNormalArray);

                IntPtr pNormalArray = IntPtr.Add(pVertexAndNormalArray, 12);

                API.OpenGL32_glNormalPointerip(API.GL_FLOAT, 24, pNormalArray);

                // Any exception from these calls is caught and dropped, so the method returns
                // normally either way.
                API.OpenGL32_glDrawElementsb(API.GL_TRIANGLES, m_iIndexArraySize, API.GL_UNSIGNED_BYTE, m_bIndex);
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
        /// The colour set here remains the current GL colour after the call; drawing uses whatever
        /// transform is already current.
        /// </summary>
        public void DrawVertexArray(System.Drawing.Color color, int iAlpha)
        {
            API.OpenGL32_glColor4f(color, iAlpha);
            this.DrawVertexArray();
        }


        /// <summary>
        /// Push and pop keep the translation from affecting later drawing; a zero offset skips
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
        /// Because OpenGL post-multiplies, issuing Z, Y, X means vertices are turned about X first,
        /// then Y, then Z, and are then moved to the location. Angles are in degrees, and zero
        /// angles are skipped.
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
