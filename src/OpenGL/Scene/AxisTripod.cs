/*
 * Builds an OpenGL display list that draws an axis tripod and replays it on demand. The tripod has
 * three coloured axis lines from the origin, a small square in each coordinate plane and a cone
 * head on each axis. Create compiles the list from the current Size, so a later Size change has no
 * effect until Create runs again. Render draws nothing until a list exists and Visible is true.
 * Dispose and the finalizer delete the list.
 */
using System;

using QUAMERA.HMES.OpenGL.Primitives;
using static QUAMERA.HMES.Settings.Colors;

namespace QUAMERA.HMES.OpenGL.Scene
{
    internal class AxisTripod : IDisposable
    {
        public const int SIZE_MINIMUM = 1;
        public const int SIZE_MAXIMUM = 256;
        public const int SIZE_DEFAULT = 32;

        public const bool VISIBLE_DEFAULT = true;


        /// <summary>
        /// OpenGL display list name; 0 means no list is compiled, and both Render overloads then
        /// return without drawing.
        /// </summary>
        private int m_iDisplayList;
        /// <summary>
        /// Base length from which every tripod dimension is derived, read only while the list is
        /// compiled.
        /// </summary>
        private int m_iSize;

        private bool m_nVisible;


        public AxisTripod()
        {
            Default();

            m_iDisplayList = 0;
        }

        ~AxisTripod()
        {
            Dispose(false);
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool nExplicitDispose)
        {
            // Deletes the compiled list on both the explicit and the finalizer path; the flag is
            // not consulted.
            DisplayList.DeleteDisplayList(ref m_iDisplayList);
        }


        public int Size
        {
            get
            {
                return m_iSize;
            }
            set
            {
                // Only stores the value; the drawn tripod keeps its old size until Create
                // recompiles the list.
                m_iSize = value;
            }
        }

        public bool Visible
        {
            get
            {
                return m_nVisible;
            }
            set
            {
                m_nVisible = value;
            }
        }


        /// <summary>
        /// Copies only the size.
        /// </summary>
        public void Copy(AxisTripod cAxisTripod)
        {
            m_iSize = cAxisTripod.Size;
        }

        public void Default()
        {
            m_iSize = AxisTripod.SIZE_DEFAULT;
            m_nVisible = VISIBLE_DEFAULT;
        }


        public void Create()
        {
            // Deleting the previous list first stops repeated Create calls from leaving earlier
            // lists allocated.
            DisplayList.DeleteDisplayList(ref m_iDisplayList);
            m_iDisplayList = CreateDisplayList();
        }

        public void Create(int iSize)
        {
            // Goes through the Size property and then compiles with that value.
            Size = iSize;

            this.Create();
        }


        public void Render()
        {
            if (m_iDisplayList == 0) {
                return;
            }

            if (!m_nVisible) {
                return;
            }


            API.OpenGL32_glCallList(m_iDisplayList);
        }

        public void Render(float fLocationX, float fLocationY, float fLocationZ)
        {
            if (m_iDisplayList == 0) {
                return;
            }

            if (!m_nVisible) {
                return;
            }


            // The matrix is pushed and popped only when there is an offset, so the caller's
            // modelview matrix is unchanged afterwards; at the origin the list is called directly.
            if ((fLocationX != 0.0f) || (fLocationY != 0.0f) || (fLocationZ != 0.0f)) {
                API.OpenGL32_glPushMatrix();
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
                API.OpenGL32_glCallList(m_iDisplayList);
                API.OpenGL32_glPopMatrix();
            }
            else {
                API.OpenGL32_glCallList(m_iDisplayList);
            }
        }


        private int CreateDisplayList()
        {
            // glGenLists returns 0 when no list can be allocated; returning 0 keeps Render a
            // no-op.
            int iDisplayList = API.OpenGL32_glGenLists(1);

            if (iDisplayList == 0) {
                return 0;
            }


            API.OpenGL32_glNewList(iDisplayList, API.GL_COMPILE);


            // Worked example with the default size 32: fA = 24 (axis length and cone position), fB
            // = fC = 8, fD = 1.6.
            float fSize = m_iSize;

            float fA = fSize * 0.75f;
            float fB = fSize * 0.25f;
            float fC = fSize * 0.25f;
            float fD = fSize * 0.05f;


            // The width change is recorded in the list, so each replay sets 1.25 and restores 1.0
            // after the lines.
            API.OpenGL32_glLineWidth(1.25f);
            API.OpenGL32_glBegin(API.GL_LINES);

            // X-axis
            API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisX));
            API.OpenGL32_glVertex3f(0.0f, 0.0f, 0.0f);
            API.OpenGL32_glVertex3f(fA, 0.0f, 0.0f);

            // Each axis gets two segments at distance fB, running parallel to the other two axes.
            // Their ends meet the matching segments of the neighbouring axes at (fB,fB,0),
            // (fB,0,fB) and (0,fB,fB), closing a square in each coordinate plane.
            API.OpenGL32_glVertex3f(fB, 0.0f, 0.0f);
            API.OpenGL32_glVertex3f(fB, fB, 0.0f);

            API.OpenGL32_glVertex3f(fB, 0.0f, 0.0f);
            API.OpenGL32_glVertex3f(fB, 0.0f, fB);


            // Y-axis
            API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisY));
            API.OpenGL32_glVertex3f(0.0f, 0.0f, 0.0f);
            API.OpenGL32_glVertex3f(0.0f, fA, 0.0f);

            API.OpenGL32_glVertex3f(0.0f, fB, 0.0f);
            API.OpenGL32_glVertex3f(fB, fB, 0.0f);

            API.OpenGL32_glVertex3f(0.0f, fB, 0.0f);
            API.OpenGL32_glVertex3f(0.0f, fB, fB);


            // Z-axis
            API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisZ));
            API.OpenGL32_glVertex3f(0.0f, 0.0f, 0.0f);
            API.OpenGL32_glVertex3f(0.0f, 0.0f, fA);

            API.OpenGL32_glVertex3f(0.0f, 0.0f, fB);
            API.OpenGL32_glVertex3f(fB, 0.0f, fB);

            API.OpenGL32_glVertex3f(0.0f, 0.0f, fB);
            API.OpenGL32_glVertex3f(0.0f, fB, fB);

            API.OpenGL32_glEnd();
            API.OpenGL32_glLineWidth(1.0f);


            // Axis heads
            API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Gizmo.Selection));

            // The cones are drawn before glEndList, so any GL commands they issue are recorded
            // into this list in the selection colour set just above.
            SolidCone cCone = new SolidCone();
            cCone.Draw(fD, fC, 0, fA, 0.0f, 0.0f, true);
            cCone.Draw(fD, fC, 1, 0.0f, fA, 0.0f, false);
            cCone.Draw(fD, fC, 2, 0.0f, 0.0f, fA, true);

            API.OpenGL32_glEndList();


            return iDisplayList;
        }
    }
}
