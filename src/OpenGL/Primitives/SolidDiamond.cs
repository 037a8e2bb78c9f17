/*
 * Builds an eight-faced solid and renders it with OpenGL in one of three ways. Its apexes sit at
 * ±half height on Y and its waist is a rectangle of ±half width by ±half length on the XZ plane.
 * Draw emits the triangles in immediate mode with one flat normal per face, and CreateDisplayList
 * records that same output into a display list. CreateVertexArray fills the instance's interleaved
 * vertex/normal array and its byte index array, which the DrawVertexArray overloads hand to
 * glDrawElements, so it must run before any DrawVertexArray call. Those arrays are instance state,
 * so a later CreateVertexArray call changes what every following DrawVertexArray draws.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace QUAMERA.HMES.OpenGL.Primitives
{
    internal class SolidDiamond
    {
        /// <summary>
        /// Draw clamps each extent into this range before halving it, so a width of 0.2 becomes 1
        /// and gives corners at x = ±0.5; CreateVertexArray applies no clamp.
        /// </summary>
        public const float SIZE_MINIMUM = 1.0F;
        public const float SIZE_MAXIMUM = 1048576.0F;

        /// <summary>
        /// Matches the vertex data's footprint: 24 entries at the 24-byte stride used in
        /// DrawVertexArray give 576 bytes, plus 24 one-byte indices, for 600.
        /// </summary>
        private const int MEMORY_USAGE = 600;
        private const int TRIANGLE_COUNT = 8;
        /// <summary>
        /// Each of the 8 triangles owns three entries rather than sharing corners, so every face
        /// can carry its own flat normal: 8 × 3 = 24.
        /// </summary>
        private const int VERTEX_COUNT = 24;
        /// <summary>
        /// One byte index per vertex entry; the indices are the identity 0..23 because the entries
        /// are already laid out triangle by triangle.
        /// </summary>
        private const int INDEXARRAY_SIZE = 24;

        /// <summary>
        /// Interleaved storage read by DrawVertexArray, with each entry's position at byte offset 0
        /// and its normal at offset 12 of a 24-byte record. Each consecutive triple of entries
        /// forms one triangle, apex first.
        /// </summary>
        private API.VertexAttributeVN[] m_taVertexAttributes = new API.VertexAttributeVN[VERTEX_COUNT];
        private byte[] m_bIndex = new byte[INDEXARRAY_SIZE];

        /// <summary>
        /// Same-size overload for a solid whose three extents are equal.
        /// </summary>
        public int CreateDisplayList(float fSize)
        {
            return CreateDisplayList(fSize, fSize, fSize);
        }

        public int CreateDisplayList(float fWidth, float fHeight, float fLength)
        {
            // glGenLists returns 0 when no list name is available, and that value is passed back
            // unchanged so callers can test for failure.
            int iIndex = API.OpenGL32_glGenLists(1);
            if (iIndex == 0)
            {
                return 0;
            }

            // GL_COMPILE records the commands issued by Draw without drawing them now; the clamped
            // sizes are baked into the list, so a different size needs a new list.
            API.OpenGL32_glNewList(iIndex, API.GL_COMPILE);
            Draw(fWidth, fHeight, fLength);
            API.OpenGL32_glEndList();

            return iIndex;
        }

        public void Draw(float fSize)
        {
            Draw(fSize, fSize, fSize);
        }

        /// <summary>
        /// Emits the eight faces between glBegin and glEnd. Each face's normal is computed from its
        /// three corners and issued before them, so all three corners share one normal and the
        /// surface shades flat.
        /// </summary>
        public void Draw(float fWidth, float fHeight, float fLength)
        {
            // Clamp each extent into [SIZE_MINIMUM, SIZE_MAXIMUM]; a value above 1048576 is cut to
            // it.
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

            float fV1x, fV1y, fV1z;
            float fV2x, fV2y, fV2z;
            float fV3x, fV3y, fV3z;
            float fNx, fNy, fNz;
            float fHalfWidth = fWidth * 0.5F;
            // The fDelta values are the negative half extents, used for the −X, −Y and −Z sides.
            // For example, width 4, height 6 and length 2 give waist corners at x = ±2, z = ±1 and
            // apexes at y = ±3.
            float fDeltaX = -fHalfWidth;
            float fHalfHeight = fHeight * 0.5F;
            float fDeltaY = -fHalfHeight;
            float fHalfLength = fLength * 0.5F;
            float fDeltaZ = -fHalfLength;

            API.OpenGL32_glBegin(API.GL_TRIANGLES);

            // Initialised only because they are passed by ref; VectorNormal writes them for every
            // face.
            fNx = 0.0F;
            fNy = 0.0F;
            fNz = 0.0F;

            // Upper four faces: each joins the top apex (0, +half height, 0) to one edge of the
            // waist rectangle.
            fV1x = 0.0F;
            fV1y = fHalfHeight;
            fV1z = 0.0F;
            fV2x = fDeltaX;
            fV2y = 0.0F;
            fV2z = fHalfLength;
            fV3x = fHalfWidth;
            fV3y = 0.0F;
            fV3z = fHalfLength;
            // The corners reach VectorNormal in the same order they are sent to glVertex3f, so the
            // normal and the emitted triangle follow one ordering; swapping V2 and V3 changes both
            // together.
            VectorMath.VectorNormal(fV1x, fV1y, fV1z, fV2x, fV2y, fV2z, fV3x, fV3y, fV3z, ref fNx, ref fNy, ref fNz);
            API.OpenGL32_glNormal3f(fNx, fNy, fNz);
            API.OpenGL32_glVertex3f(fV1x, fV1y, fV1z);
            API.OpenGL32_glVertex3f(fV2x, fV2y, fV2z);
            API.OpenGL32_glVertex3f(fV3x, fV3y, fV3z);

            fV1x = 0.0F;
            fV1y = fHalfHeight;
            fV1z = 0.0F;
            fV2x = fHalfWidth;
            fV2y = 0.0F;
            fV2z = fDeltaZ;
            fV3x = fDeltaX;
            fV3y = 0.0F;
            fV3z = fDeltaZ;
            VectorMath.VectorNormal(fV1x, fV1y, fV1z, fV2x, fV2y, fV2z, fV3x, fV3y, fV3z, ref fNx, ref fNy, ref fNz);
            API.OpenGL32_glNormal3f(fNx, fNy, fNz);
            API.OpenGL32_glVertex3f(fV1x, fV1y, fV1z);
            API.OpenGL32_glVertex3f(fV2x, fV2y, fV2z);
            API.OpenGL32_glVertex3f(fV3x, fV3y, fV3z);

            fV1x = 0.0F;
            fV1y = fHalfHeight;
            fV1z = 0.0F;
            fV2x = fDeltaX;
            fV2y = 0.0F;
            fV2z = fDeltaZ;
            fV3x = fDeltaX;
            fV3y = 0.0F;
            fV3z = fHalfLength;
            VectorMath.VectorNormal(fV1x, fV1y, fV1z, fV2x, fV2y, fV2z, fV3x, fV3y, fV3z, ref fNx, ref fNy, ref fNz);
            API.OpenGL32_glNormal3f(fNx, fNy, fNz);
            API.OpenGL32_glVertex3f(fV1x, fV1y, fV1z);
            API.OpenGL32_glVertex3f(fV2x, fV2y, fV2z);
            API.OpenGL32_glVertex3f(fV3x, fV3y, fV3z);

            fV1x = 0.0F;
            fV1y = fHalfHeight;
            fV1z = 0.0F;
            fV2x = fHalfWidth;
            fV2y = 0.0F;
            fV2z = fHalfLength;
            fV3x = fHalfWidth;
            fV3y = 0.0F;
            fV3z = fDeltaZ;
            VectorMath.VectorNormal(fV1x, fV1y, fV1z, fV2x, fV2y, fV2z, fV3x, fV3y, fV3z, ref fNx, ref fNy, ref fNz);
            API.OpenGL32_glNormal3f(fNx, fNy, fNz);
            API.OpenGL32_glVertex3f(fV1x, fV1y, fV1z);
            API.OpenGL32_glVertex3f(fV2x, fV2y, fV2z);
            API.OpenGL32_glVertex3f(fV3x, fV3y, fV3z);

            // Lower four faces: each joins the bottom apex (0, −half height, 0) to one waist edge,
            // with the two waist corners in reverse order relative to the matching upper face.
            fV1x = 0.0F;
            fV1y = fDeltaY;
            fV1z = 0.0F;
            fV2x = fHalfWidth;
            fV2y = 0.0F;
            fV2z = fHalfLength;
            fV3x = fDeltaX;
            fV3y = 0.0F;
            fV3z = fHalfLength;
            VectorMath.VectorNormal(fV1x, fV1y, fV1z, fV2x, fV2y, fV2z, fV3x, fV3y, fV3z, ref fNx, ref fNy, ref fNz);
            API.OpenGL32_glNormal3f(fNx, fNy, fNz);
            API.OpenGL32_glVertex3f(fV1x, fV1y, fV1z);
            API.OpenGL32_glVertex3f(fV2x, fV2y, fV2z);
            API.OpenGL32_glVertex3f(fV3x, fV3y, fV3z);

            fV1x = 0.0F;
            fV1y = fDeltaY;
            fV1z = 0.0F;
            fV2x = fDeltaX;
            fV2y = 0.0F;
            fV2z = fDeltaZ;
            fV3x = fHalfWidth;
            fV3y = 0.0F;
            fV3z = fDeltaZ;
            VectorMath.VectorNormal(fV1x, fV1y, fV1z, fV2x, fV2y, fV2z, fV3x, fV3y, fV3z, ref fNx, ref fNy, ref fNz);
            API.OpenGL32_glNormal3f(fNx, fNy, fNz);
            API.OpenGL32_glVertex3f(fV1x, fV1y, fV1z);
            API.OpenGL32_glVertex3f(fV2x, fV2y, fV2z);
            API.OpenGL32_glVertex3f(fV3x, fV3y, fV3z);

            fV1x = 0.0F;
            fV1y = fDeltaY;
            fV1z = 0.0F;
            fV2x = fDeltaX;
            fV2y = 0.0F;
            fV2z = fHalfLength;
            fV3x = fDeltaX;
            fV3y = 0.0F;
            fV3z = fDeltaZ;
            VectorMath.VectorNormal(fV1x, fV1y, fV1z, fV2x, fV2y, fV2z, fV3x, fV3y, fV3z, ref fNx, ref fNy, ref fNz);
            API.OpenGL32_glNormal3f(fNx, fNy, fNz);
            API.OpenGL32_glVertex3f(fV1x, fV1y, fV1z);
            API.OpenGL32_glVertex3f(fV2x, fV2y, fV2z);
            API.OpenGL32_glVertex3f(fV3x, fV3y, fV3z);

            fV1x = 0.0F;
            fV1y = fDeltaY;
            fV1z = 0.0F;
            fV2x = fHalfWidth;
            fV2y = 0.0F;
            fV2z = fDeltaZ;
            fV3x = fHalfWidth;
            fV3y = 0.0F;
            fV3z = fHalfLength;
            VectorMath.VectorNormal(fV1x, fV1y, fV1z, fV2x, fV2y, fV2z, fV3x, fV3y, fV3z, ref fNx, ref fNy, ref fNz);
            API.OpenGL32_glNormal3f(fNx, fNy, fNz);
            API.OpenGL32_glVertex3f(fV1x, fV1y, fV1z);
            API.OpenGL32_glVertex3f(fV2x, fV2y, fV2z);
            API.OpenGL32_glVertex3f(fV3x, fV3y, fV3z);

            API.OpenGL32_glEnd();
        }

        /// <summary>
        /// Returns the live array rather than a copy, so changes made through it change what
        /// DrawVertexArray draws.
        /// </summary>
        public byte[] IndexArray
        {
            get { return m_bIndex; }
        }

        /// <summary>
        /// Also the live array; its contents are only meaningful after CreateVertexArray has filled
        /// it.
        /// </summary>
        public API.VertexAttributeVN[] VertexAttributeArray
        {
            get { return m_taVertexAttributes; }
        }

        public int IndexArraySize
        {
            get { return INDEXARRAY_SIZE; }
        }

        /// <summary>
        /// Fixed from MEMORY_USAGE and independent of the extents passed to CreateVertexArray.
        /// </summary>
        public int MemoryUsage
        {
            get { return MEMORY_USAGE; }
        }

        public int TriangleCount
        {
            get { return TRIANGLE_COUNT; }
        }

        public int VertexCount
        {
            get { return VERTEX_COUNT; }
        }

        public void CreateVertexArray(float fSize)
        {
            CreateVertexArray(fSize, fSize, fSize);
        }

        /// <summary>
        /// Writes positions into the 24 slots in triangle groups (slots 0-2, 3-5, … 21-23), then
        /// derives one normal per group and fills the index array. Sizes are used as given, without
        /// the clamp that Draw applies.
        /// </summary>
        public void CreateVertexArray(float fWidth, float fHeight, float fLength)
        {
            int iV;

            float fHalfWidth = fWidth * 0.5F;
            float fHalfHeight = fHeight * 0.5F;
            float fHalfLength = fLength * 0.5F;

            float fNx = 0.0F;
            float fNy = 0.0F;
            float fNz = 0.0F;

            // Slots 0, 3, 6 and 9 hold the top apex, the first corner of each upper triangle.
            m_taVertexAttributes[0].fVertexX = 0.0F;
            m_taVertexAttributes[0].fVertexY = fHalfHeight;
            m_taVertexAttributes[0].fVertexZ = 0.0F;

            m_taVertexAttributes[3].fVertexX = 0.0F;
            m_taVertexAttributes[3].fVertexY = fHalfHeight;
            m_taVertexAttributes[3].fVertexZ = 0.0F;

            m_taVertexAttributes[6].fVertexX = 0.0F;
            m_taVertexAttributes[6].fVertexY = fHalfHeight;
            m_taVertexAttributes[6].fVertexZ = 0.0F;

            m_taVertexAttributes[9].fVertexX = 0.0F;
            m_taVertexAttributes[9].fVertexY = fHalfHeight;
            m_taVertexAttributes[9].fVertexZ = 0.0F;

            // A waist corner is written separately into every slot that uses it; for example
            // (−half width, 0, +half length) appears in slots 1, 11, 14 and 22.
            m_taVertexAttributes[1].fVertexX = -fHalfWidth;
            m_taVertexAttributes[1].fVertexY = 0.0F;
            m_taVertexAttributes[1].fVertexZ = fHalfLength;

            m_taVertexAttributes[14].fVertexX = -fHalfWidth;
            m_taVertexAttributes[14].fVertexY = 0.0F;
            m_taVertexAttributes[14].fVertexZ = fHalfLength;

            m_taVertexAttributes[11].fVertexX = -fHalfWidth;
            m_taVertexAttributes[11].fVertexY = 0.0F;
            m_taVertexAttributes[11].fVertexZ = fHalfLength;

            m_taVertexAttributes[22].fVertexX = -fHalfWidth;
            m_taVertexAttributes[22].fVertexY = 0.0F;
            m_taVertexAttributes[22].fVertexZ = fHalfLength;

            m_taVertexAttributes[2].fVertexX = fHalfWidth;
            m_taVertexAttributes[2].fVertexY = 0.0F;
            m_taVertexAttributes[2].fVertexZ = fHalfLength;

            m_taVertexAttributes[13].fVertexX = fHalfWidth;
            m_taVertexAttributes[13].fVertexY = 0.0F;
            m_taVertexAttributes[13].fVertexZ = fHalfLength;

            m_taVertexAttributes[4].fVertexX = fHalfWidth;
            m_taVertexAttributes[4].fVertexY = 0.0F;
            m_taVertexAttributes[4].fVertexZ = fHalfLength;

            m_taVertexAttributes[17].fVertexX = fHalfWidth;
            m_taVertexAttributes[17].fVertexY = 0.0F;
            m_taVertexAttributes[17].fVertexZ = fHalfLength;

            m_taVertexAttributes[5].fVertexX = fHalfWidth;
            m_taVertexAttributes[5].fVertexY = 0.0F;
            m_taVertexAttributes[5].fVertexZ = -fHalfLength;

            m_taVertexAttributes[16].fVertexX = fHalfWidth;
            m_taVertexAttributes[16].fVertexY = 0.0F;
            m_taVertexAttributes[16].fVertexZ = -fHalfLength;

            m_taVertexAttributes[7].fVertexX = fHalfWidth;
            m_taVertexAttributes[7].fVertexY = 0.0F;
            m_taVertexAttributes[7].fVertexZ = -fHalfLength;

            m_taVertexAttributes[20].fVertexX = fHalfWidth;
            m_taVertexAttributes[20].fVertexY = 0.0F;
            m_taVertexAttributes[20].fVertexZ = -fHalfLength;

            m_taVertexAttributes[8].fVertexX = -fHalfWidth;
            m_taVertexAttributes[8].fVertexY = 0.0F;
            m_taVertexAttributes[8].fVertexZ = -fHalfLength;

            m_taVertexAttributes[19].fVertexX = -fHalfWidth;
            m_taVertexAttributes[19].fVertexY = 0.0F;
            m_taVertexAttributes[19].fVertexZ = -fHalfLength;

            m_taVertexAttributes[10].fVertexX = -fHalfWidth;
            m_taVertexAttributes[10].fVertexY = 0.0F;
            m_taVertexAttributes[10].fVertexZ = -fHalfLength;

            m_taVertexAttributes[23].fVertexX = -fHalfWidth;
            m_taVertexAttributes[23].fVertexY = 0.0F;
            m_taVertexAttributes[23].fVertexZ = -fHalfLength;

            // Slots 12, 15, 18 and 21 hold the bottom apex, the first corner of each lower
            // triangle.
            m_taVertexAttributes[12].fVertexX = 0.0F;
            m_taVertexAttributes[12].fVertexY = -fHalfHeight;
            m_taVertexAttributes[12].fVertexZ = 0.0F;

            m_taVertexAttributes[15].fVertexX = 0.0F;
            m_taVertexAttributes[15].fVertexY = -fHalfHeight;
            m_taVertexAttributes[15].fVertexZ = 0.0F;

            m_taVertexAttributes[18].fVertexX = 0.0F;
            m_taVertexAttributes[18].fVertexY = -fHalfHeight;
            m_taVertexAttributes[18].fVertexZ = 0.0F;

            m_taVertexAttributes[21].fVertexX = 0.0F;
            m_taVertexAttributes[21].fVertexY = -fHalfHeight;
            m_taVertexAttributes[21].fVertexZ = 0.0F;

            // Steps one triangle at a time. Slots iV, iV+1 and iV+2 give the normal, which is then
            // stored in all three so the face shades flat; with VERTEX_COUNT 24 the loop runs 8
            // times.
            for (iV = 0; iV < VERTEX_COUNT; iV += 3)
            {
                VectorMath.VectorNormal(m_taVertexAttributes[iV].fVertexX, m_taVertexAttributes[iV].fVertexY, m_taVertexAttributes[iV].fVertexZ,
                                        m_taVertexAttributes[iV + 1].fVertexX, m_taVertexAttributes[iV + 1].fVertexY, m_taVertexAttributes[iV + 1].fVertexZ,
                                        m_taVertexAttributes[iV + 2].fVertexX, m_taVertexAttributes[iV + 2].fVertexY, m_taVertexAttributes[iV + 2].fVertexZ,
                                        ref fNx, ref fNy, ref fNz);

                m_taVertexAttributes[iV + 0].fNormalX = fNx;
                m_taVertexAttributes[iV + 0].fNormalY = fNy;
                m_taVertexAttributes[iV + 0].fNormalZ = fNz;

                m_taVertexAttributes[iV + 1].fNormalX = fNx;
                m_taVertexAttributes[iV + 1].fNormalY = fNy;
                m_taVertexAttributes[iV + 1].fNormalZ = fNz;

                m_taVertexAttributes[iV + 2].fNormalX = fNx;
                m_taVertexAttributes[iV + 2].fNormalY = fNy;
                m_taVertexAttributes[iV + 2].fNormalZ = fNz;
            }

            // Identity indices 0..23 make glDrawElements visit the slots in order, three per
            // triangle.
            for (iV = 0; iV < INDEXARRAY_SIZE; iV++)
            {
                m_bIndex[iV] = (byte)iV;
            }
        }

        /// <summary>
        /// Only sets the pointers and draws, using the current matrix and colour, so the caller
        /// must already have enabled the vertex and normal client arrays.
        /// </summary>
        public void DrawVertexArray()
        {
            // Pinning keeps the managed array at a fixed address while glVertexPointer,
            // glNormalPointer and glDrawElements use it; the handle is released in finally.
            GCHandle instancePointer = GCHandle.Alloc(m_taVertexAttributes, GCHandleType.Pinned);
            try
            {
                IntPtr pfVertex = Marshal.UnsafeAddrOfPinnedArrayElement(m_taVertexAttributes, 0);
                // Stride of 24 bytes per entry: three position floats followed by three normal
                // floats.
                API.OpenGL32_glVertexPointerip(3, API.GL_FLOAT, 24, pfVertex);
                // Normals start 12 bytes, three floats, into the first entry.
                IntPtr pfNormal = IntPtr.Add(pfVertex, 12);
                API.OpenGL32_glNormalPointerip(API.GL_FLOAT, 24, pfNormal);
                // 24 byte indices make 8 triangles.
                API.OpenGL32_glDrawElementsb(API.GL_TRIANGLES, 24, API.GL_UNSIGNED_BYTE, m_bIndex);
            }
            catch
            {
            }
            finally
            {
                instancePointer.Free();
            }
        }

        public void DrawVertexArray(Color color, int iAlpha)
        {
            // Sets the current colour, which stays in GL state after the draw.
            API.OpenGL32_glColor4f(color, iAlpha);
            DrawVertexArray();
        }

        public void DrawVertexArray(Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ)
        {
            // Push and pop keep the translation local to this draw; the colour set below is not
            // matrix state and remains current afterwards.
            API.OpenGL32_glPushMatrix();

            // A zero offset skips the translate call, which gives the same result as translating
            // by zero.
            if ((fLocationX != 0.0F) || (fLocationY != 0.0F) || (fLocationZ != 0.0F))
            {
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            }

            API.OpenGL32_glColor4f(color, iAlpha);
            DrawVertexArray();

            API.OpenGL32_glPopMatrix();
        }

        /// <summary>
        /// Rotation angles are in degrees, as glRotatef takes them.
        /// </summary>
        public void DrawVertexArray(Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ, float fRotationX, float fRotationY, float fRotationZ)
        {
            API.OpenGL32_glPushMatrix();

            if ((fLocationX != 0.0F) || (fLocationY != 0.0F) || (fLocationZ != 0.0F))
            {
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            }

            // Issued Z, then Y, then X after the translate. Because the last-issued transform
            // applies to vertices first, the solid is turned about X, then Y, then Z, and then
            // moved to the location.
            if (fRotationZ != 0.0F)
            {
                API.OpenGL32_glRotatef(fRotationZ, 0.0F, 0.0F, 1.0F);
            }

            if (fRotationY != 0.0F)
            {
                API.OpenGL32_glRotatef(fRotationY, 0.0F, 1.0F, 0.0F);
            }

            if (fRotationX != 0.0F)
            {
                API.OpenGL32_glRotatef(fRotationX, 1.0F, 0.0F, 0.0F);
            }

            API.OpenGL32_glColor4f(color, iAlpha);
            DrawVertexArray();

            API.OpenGL32_glPopMatrix();
        }
    }
}
