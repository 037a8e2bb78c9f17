/*
 * Builds a wireframe four-sided pyramid with a rectangular base in the y = 0 plane, centred on the
 * origin, and its apex straight above the centre. CreateDisplayList records Draw's vertex calls
 * into a display list that the instance owns and deletes on Dispose or finalisation. Draw first
 * clamps width, height and length to the Common limits.
 */
using System;

namespace QUAMERA.HMES.OpenGL.Primitives
{
    internal class WirePyramid : IDisposable
    {
        #region API

        #region Constructor

        public WirePyramid()
        {
            m_iDisplayList = 0;
        }

        #endregion

        #region Destructor

        ~WirePyramid()
        {
            Dispose(false);
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool nExplicitDispose)
        {
            DisplayList.DeleteDisplayList(ref m_iDisplayList);
        }

        #endregion

        #region CreateDisplayList

        /// <summary>
        /// Deletes any earlier list before generating a new one, and returns 0 if glGenLists gives
        /// no id.
        /// </summary>
        public int CreateDisplayList(float fWidth, float fHeight, float fLength)
        {
            DisplayList.DeleteDisplayList(ref m_iDisplayList);

            m_iDisplayList = API.OpenGL32_glGenLists(1);

            if (m_iDisplayList == 0)
            {
                return 0;
            }

            API.OpenGL32_glNewList(m_iDisplayList, API.GL_COMPILE);

            Draw(fWidth, fHeight, fLength);

            API.OpenGL32_glEndList();

            return m_iDisplayList;
        }

        #endregion

        #region Draw

        public void Draw(float fWidth, float fHeight, float fLength)
        {
            if (fWidth < Common.WIDTH_MINIMUM)
            {
                fWidth = Common.WIDTH_MINIMUM;
            }

            if (fWidth > Common.WIDTH_MAXIMUM)
            {
                fWidth = Common.WIDTH_MAXIMUM;
            }

            if (fHeight < Common.HEIGHT_MINIMUM)
            {
                fHeight = Common.HEIGHT_MINIMUM;
            }

            if (fHeight > Common.HEIGHT_MAXIMUM)
            {
                fHeight = Common.HEIGHT_MAXIMUM;
            }

            if (fLength < Common.LENGTH_MINIMUM)
            {
                fLength = Common.LENGTH_MINIMUM;
            }

            if (fLength > Common.LENGTH_MAXIMUM)
            {
                fLength = Common.LENGTH_MAXIMUM;
            }

            // For width 2, length 4 and height 3, the base corners are (±1, 0, ±2) and the apex is
            // (0, 3, 0).
            float fW2 = fWidth / 2.0f;
            float fL2 = fLength / 2.0f;

            // One strip of ten vertices covers all eight edges. It runs along the front edge, up
            // to the apex and down to the front-right corner, along the right edge, up to the apex
            // and down to back-left, along the back edge twice, and finally along the left edge.
            API.OpenGL32_glBegin(API.GL_LINE_STRIP);

            API.OpenGL32_glVertex3f(fW2, 0.0f, fL2);
            API.OpenGL32_glVertex3f(-fW2, 0.0f, fL2);
            API.OpenGL32_glVertex3f(0.0f, fHeight, 0.0f);

            API.OpenGL32_glVertex3f(fW2, 0.0f, fL2);
            API.OpenGL32_glVertex3f(fW2, 0.0f, -fL2);
            API.OpenGL32_glVertex3f(0.0f, fHeight, 0.0f);

            API.OpenGL32_glVertex3f(-fW2, 0.0f, -fL2);
            API.OpenGL32_glVertex3f(fW2, 0.0f, -fL2);
            API.OpenGL32_glVertex3f(-fW2, 0.0f, -fL2);
            API.OpenGL32_glVertex3f(-fW2, 0.0f, fL2);

            API.OpenGL32_glEnd();
        }

        #endregion

        #endregion

        #region Data

        private int m_iDisplayList;

        #endregion
    }
}
