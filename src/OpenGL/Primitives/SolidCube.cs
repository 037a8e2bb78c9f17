using System;
using System.Runtime.InteropServices;

namespace QUAMERA.HMES.OpenGL.Primitives
{
    /// <summary>
    /// Box centred on the origin, width along X, height along Y and length along Z, the same
    /// extents as WireCube. It can be drawn directly, compiled into a display list, or built as
    /// an indexed vertex array.
    /// </summary>
    internal class SolidCube
    {
        public const float SIZE_MAXIMUM = 1048576.0f;

        /// <summary>Each face has its own four vertices so that it carries its own normal.</summary>
        private const int VERTEX_COUNT    = 24;
        /// <summary>6 faces of 2 triangles, 36 indices.</summary>
        private const int INDEXARRAY_SIZE = 36;

        /// <summary>Face normals, and for each face its corners as signs of the half extents, counter-clockwise seen from outside.</summary>
        private static readonly float[,] m_faFaces = new float[6, 15]
        {
            {  0,  0,  1,   -1, -1,  1,    1, -1,  1,    1,  1,  1,   -1,  1,  1 },    // front  (+Z)
            {  0,  0, -1,    1, -1, -1,   -1, -1, -1,   -1,  1, -1,    1,  1, -1 },    // back   (-Z)
            {  1,  0,  0,    1, -1,  1,    1, -1, -1,    1,  1, -1,    1,  1,  1 },    // right  (+X)
            { -1,  0,  0,   -1, -1, -1,   -1, -1,  1,   -1,  1,  1,   -1,  1, -1 },    // left   (-X)
            {  0,  1,  0,   -1,  1,  1,    1,  1,  1,    1,  1, -1,   -1,  1, -1 },    // top    (+Y)
            {  0, -1,  0,   -1, -1, -1,    1, -1, -1,    1, -1,  1,   -1, -1,  1 },    // bottom (-Y)
        };

        private API.VertexAttributeVN[] m_taVertexAttributes = new API.VertexAttributeVN[VERTEX_COUNT];
        private byte[]                  m_bIndex             = new byte[INDEXARRAY_SIZE];


        /// <summary>Returns 0 when no list could be allocated.</summary>
        public int CreateDisplayList(float fSize)
        {
            int nList = API.OpenGL32_glGenLists(1);

            if (nList == 0)
            {
                return 0;
            }

            API.OpenGL32_glNewList(nList, API.GL_COMPILE);
            this.Draw(fSize, fSize, fSize);
            API.OpenGL32_glEndList();

            return nList;
        }


        /// <summary>Each dimension is clamped to [1, SIZE_MAXIMUM] before use.</summary>
        public void Draw(float fWidth, float fHeight, float fLength)
        {
            float fHW = Clamp(fWidth)  * 0.5f;
            float fHH = Clamp(fHeight) * 0.5f;
            float fHL = Clamp(fLength) * 0.5f;

            API.OpenGL32_glBegin(API.GL_QUADS);
            for (int nFace = 0; nFace < 6; nFace++)
            {
                API.OpenGL32_glNormal3f(m_faFaces[nFace, 0], m_faFaces[nFace, 1], m_faFaces[nFace, 2]);
                for (int nCorner = 0; nCorner < 4; nCorner++)
                {
                    int n = 3 + nCorner * 3;
                    API.OpenGL32_glVertex3f(m_faFaces[nFace, n] * fHW, m_faFaces[nFace, n + 1] * fHH, m_faFaces[nFace, n + 2] * fHL);
                }
            }
            API.OpenGL32_glEnd();
        }


        public void CreateVertexArray(float fSize)
        {
            CreateVertexArray(fSize, fSize, fSize);
        }


        /// <summary>Sizes are not clamped here. Run this before DrawVertexArray.</summary>
        public void CreateVertexArray(float fWidth, float fHeight, float fLength)
        {
            float fHW = fWidth  * 0.5f;
            float fHH = fHeight * 0.5f;
            float fHL = fLength * 0.5f;

            for (int nFace = 0; nFace < 6; nFace++)
            {
                for (int nCorner = 0; nCorner < 4; nCorner++)
                {
                    int nVertex = nFace * 4 + nCorner;
                    int n = 3 + nCorner * 3;
                    m_taVertexAttributes[nVertex].fVertexX = m_faFaces[nFace, n] * fHW;
                    m_taVertexAttributes[nVertex].fVertexY = m_faFaces[nFace, n + 1] * fHH;
                    m_taVertexAttributes[nVertex].fVertexZ = m_faFaces[nFace, n + 2] * fHL;
                    m_taVertexAttributes[nVertex].fNormalX = m_faFaces[nFace, 0];
                    m_taVertexAttributes[nVertex].fNormalY = m_faFaces[nFace, 1];
                    m_taVertexAttributes[nVertex].fNormalZ = m_faFaces[nFace, 2];
                }

                // Two triangles per face: corners (0, 1, 2) and (0, 2, 3).
                int nBase = nFace * 4;
                m_bIndex[nFace * 6]     = (byte) nBase;
                m_bIndex[nFace * 6 + 1] = (byte)(nBase + 1);
                m_bIndex[nFace * 6 + 2] = (byte)(nBase + 2);
                m_bIndex[nFace * 6 + 3] = (byte) nBase;
                m_bIndex[nFace * 6 + 4] = (byte)(nBase + 2);
                m_bIndex[nFace * 6 + 5] = (byte)(nBase + 3);
            }
        }


        /// <summary>Uses the arrays filled by CreateVertexArray. The caller must have enabled the vertex and normal client arrays.</summary>
        public void DrawVertexArray()
        {
            GCHandle gch = GCHandle.Alloc(m_taVertexAttributes, GCHandleType.Pinned);

            try
            {
                IntPtr pVertexAndNormalArray = Marshal.UnsafeAddrOfPinnedArrayElement(m_taVertexAttributes, 0);

                // 24-byte stride: position, then the normal 12 bytes in.
                API.OpenGL32_glVertexPointerip(3, API.GL_FLOAT, 24, pVertexAndNormalArray);
                API.OpenGL32_glNormalPointerip(API.GL_FLOAT, 24, IntPtr.Add(pVertexAndNormalArray, 12));
                API.OpenGL32_glDrawElementsb(API.GL_TRIANGLES, INDEXARRAY_SIZE, API.GL_UNSIGNED_BYTE, m_bIndex);
            }
            finally
            {
                gch.Free();
            }
        }


        private static float Clamp(float fValue)
        {
            if (fValue < 1.0f) { return 1.0f; }
            if (fValue > SIZE_MAXIMUM) { return SIZE_MAXIMUM; }
            return fValue;
        }
    }
}
