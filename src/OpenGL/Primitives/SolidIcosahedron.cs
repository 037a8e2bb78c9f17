/*
 * Holds one shared icosahedron in static arrays that stay pinned for the life of the process: 12
 * vertices, 20 triangles given as 60 byte indices, and one packed colour per vertex. The two Draw
 * overloads that take a location save the matrix, translate, scale, point GL at the colour and
 * vertex arrays, and draw all 20 triangles before restoring the matrix. The parameterless Draw
 * enables the vertex array itself and draws with whatever transform and colour are current. Copy
 * gives callers references to the same arrays.
 */
using System.Runtime.InteropServices;

namespace QUAMERA.HMES.OpenGL.Primitives
{
    internal class SolidIcosahedron
    {
        /// <summary>
        /// Three floats per vertex. Every triple has length about 1, since 0.5257311² + 0.8506508²
        /// ≈ 0.2764 + 0.7236 = 1, so a scale factor equals the distance from the centre to each
        /// vertex.
        /// </summary>
        private static float[] m_faIcosaVertex = new float[36]
        {
            -0.5257311F, 0.0F, 0.8506508F,
            0.5257311F, 0.0F, 0.8506508F,
            -0.5257311F, 0.0F, -0.8506508F,
            0.5257311F, 0.0F, -0.8506508F,
            0.0F, 0.8506508F, 0.5257311F,
            0.0F, 0.8506508F, -0.5257311F,
            0.0F, -0.8506508F, 0.5257311F,
            0.0F, -0.8506508F, -0.5257311F,
            0.8506508F, 0.5257311F, 0.0F,
            -0.8506508F, 0.5257311F, 0.0F,
            0.8506508F, -0.5257311F, 0.0F,
            -0.8506508F, -0.5257311F, 0.0F
        };

        /// <summary>
        /// Three indices per triangle, each in 0..11 and naming one vertex triple above.
        /// </summary>
        private static byte[] m_baIcosaIndex = new byte[60]
        {
            0, 1, 4,
            0, 4, 9,
            9, 4, 5,
            4, 8, 5,
            4, 1, 8,
            8, 1, 10,
            8, 10, 3,
            5, 8, 3,
            5, 3, 2,
            2, 3, 7,
            7, 3, 10,
            7, 10, 6,
            7, 6, 11,
            11, 6, 0,
            0, 6, 1,
            6, 10, 1,
            9, 11, 0,
            9, 2, 11,
            9, 5, 2,
            7, 11, 2
        };

        /// <summary>
        /// One 32-bit value per vertex, which glColorPointer reads as four unsigned bytes in memory
        /// order.
        /// </summary>
        private static uint[] m_uiaIcosaColor = new uint[12]
        {
            4278255615U,
            4278253567U,
            4278253559U,
            4278251767U,
            4278251760U,
            4278249456U,
            4278249447U,
            4278247655U,
            4278247648U,
            4278245344U,
            4278245335U,
            4278243543U
        };

        // The arrays stay pinned for the life of the process so pointers handed to the driver remain valid.
        private static readonly GCHandle m_hIcosaVertex = GCHandle.Alloc(m_faIcosaVertex, GCHandleType.Pinned);
        private static readonly GCHandle m_hIcosaIndex = GCHandle.Alloc(m_baIcosaIndex, GCHandleType.Pinned);
        private static readonly GCHandle m_hIcosaColor = GCHandle.Alloc(m_uiaIcosaColor, GCHandleType.Pinned);

        /// <summary>
        /// An argument is touched only when it is non-null and has exactly the expected length; the
        /// caller's variable is then pointed at the shared static array rather than filled. A null
        /// or differently sized argument is left as it was, and writes through a returned array
        /// change what every Draw renders.
        /// </summary>
        public static void Copy(ref float[] faVertexArray, ref byte[] baIndexArray, ref uint[] uiaColorArray)
        {
            if ((faVertexArray != null) && (faVertexArray.Length == 36))
            {
                faVertexArray = m_faIcosaVertex;
            }

            if ((baIndexArray != null) && (baIndexArray.Length == 60))
            {
                baIndexArray = m_baIcosaIndex;
            }

            if ((uiaColorArray != null) && (uiaColorArray.Length == 12))
            {
                uiaColorArray = m_uiaIcosaColor;
            }
        }

        /// <summary>
        /// Translate comes before scale, so the scale acts about the solid's own centre and the
        /// location itself is not scaled.
        /// </summary>
        public static void Draw(float fLocationX, float fLocationY, float fLocationZ, float fScale)
        {
            API.OpenGL32_glPushMatrix();

            API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            API.OpenGL32_glScalef(fScale, fScale, fScale);
            // The colour and vertex pointers reference managed static arrays that stay pinned. The
            // caller must enable the colour and vertex client states beforehand.
            API.OpenGL32_glColorPointerui(4, API.GL_UNSIGNED_BYTE, 0, m_uiaIcosaColor);
            API.OpenGL32_glVertexPointerf(3, API.GL_FLOAT, 0, m_faIcosaVertex);
            API.OpenGL32_glDrawElementsb(API.GL_TRIANGLES, 60, API.GL_UNSIGNED_BYTE, m_baIcosaIndex);

            API.OpenGL32_glPopMatrix();
        }

        /// <summary>
        /// Same sequence as the uniform overload, but with a separate scale factor for each axis.
        /// </summary>
        public static void Draw(float fLocationX, float fLocationY, float fLocationZ, float fScaleX, float fScaleY, float fScaleZ)
        {
            API.OpenGL32_glPushMatrix();

            API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            API.OpenGL32_glScalef(fScaleX, fScaleY, fScaleZ);
            API.OpenGL32_glColorPointerui(4, API.GL_UNSIGNED_BYTE, 0, m_uiaIcosaColor);
            API.OpenGL32_glVertexPointerf(3, API.GL_FLOAT, 0, m_faIcosaVertex);
            API.OpenGL32_glDrawElementsb(API.GL_TRIANGLES, 60, API.GL_UNSIGNED_BYTE, m_baIcosaIndex);

            API.OpenGL32_glPopMatrix();
        }

        /// <summary>
        /// Unlike the other overloads, this sets no colour pointer and no transform, and it leaves
        /// the vertex array enabled afterwards.
        /// </summary>
        public static void Draw()
        {
            API.OpenGL32_glEnableClientState(API.GL_VERTEX_ARRAY);
            API.OpenGL32_glVertexPointerf(3, API.GL_FLOAT, 0, m_faIcosaVertex);
            API.OpenGL32_glDrawElementsb(API.GL_TRIANGLES, 60, API.GL_UNSIGNED_BYTE, m_baIcosaIndex);
        }
    }
}
