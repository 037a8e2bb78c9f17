/*
 * Builds a flat wireframe grid in the y = 0 plane, centred on the origin, and either draws it
 * immediately or records it into an OpenGL display list. CreateDisplayList places Draw between
 * glNewList and glEndList, so the same vertex calls are captured instead of executed. The instance
 * keeps the list id so that Dispose or the finalizer can delete it. Draw clamps the size and
 * segment counts to the Common limits before it emits any lines.
 */
using System;

namespace QUAMERA.HMES.OpenGL.Primitives
{
    internal class WirePlane : IDisposable
    {
        #region API

        #region Constructor

        public WirePlane()
        {
            m_iDisplayList = 0;
        }

        #endregion

        #region Destructor

        ~WirePlane()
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
        /// Any list from an earlier call is deleted first, so repeated calls do not pile up lists.
        /// Returns 0 when glGenLists yields no id; otherwise returns the id, which this instance
        /// still owns.
        /// </summary>
        public int CreateDisplayList(float fWidth, float fLength, int iWidthSegments, int iLengthSegments)
        {
            DisplayList.DeleteDisplayList(ref m_iDisplayList);

            m_iDisplayList = API.OpenGL32_glGenLists(1);

            if (m_iDisplayList == 0)
            {
                return 0;
            }

            API.OpenGL32_glNewList(m_iDisplayList, API.GL_COMPILE);

            Draw(fWidth, fLength, iWidthSegments, iLengthSegments);

            API.OpenGL32_glEndList();

            return m_iDisplayList;
        }

        #endregion

        #region Draw

        public void Draw(float fWidth, float fLength, int iWidthSegments, int iLengthSegments)
        {
            if (fWidth < Common.WIDTH_MINIMUM)
            {
                fWidth = Common.WIDTH_MINIMUM;
            }

            if (fWidth > Common.WIDTH_MAXIMUM)
            {
                fWidth = Common.WIDTH_MAXIMUM;
            }

            if (fLength < Common.LENGTH_MINIMUM)
            {
                fLength = Common.LENGTH_MINIMUM;
            }

            if (fLength > Common.LENGTH_MAXIMUM)
            {
                fLength = Common.LENGTH_MAXIMUM;
            }

            if (iWidthSegments < Common.WIDTHSEGMENTS_MINIMUM)
            {
                iWidthSegments = Common.WIDTHSEGMENTS_MINIMUM;
            }

            if (iWidthSegments > Common.WIDTHSEGMENTS_MAXIMUM)
            {
                iWidthSegments = Common.WIDTHSEGMENTS_MAXIMUM;
            }

            if (iLengthSegments < Common.LENGTHSEGMENTS_MINIMUM)
            {
                iLengthSegments = Common.LENGTHSEGMENTS_MINIMUM;
            }

            if (iLengthSegments > Common.LENGTHSEGMENTS_MAXIMUM)
            {
                iLengthSegments = Common.LENGTHSEGMENTS_MAXIMUM;
            }

            // Lines sit at steps of fWS from one edge to the other; for width 4 with 2 segments,
            // fW2 is 2 and fWS is 2, giving lines at x = -2, 0 and 2.
            float fW2 = fWidth / 2.0f;
            float fL2 = fLength / 2.0f;
            float fWS = fWidth / iWidthSegments;
            float fLS = fLength / iLengthSegments;
            float fS;
            int i;

            // A segment count n gives n + 1 lines because both borders are included. The first
            // loop draws lines running along z and the second draws lines running along x.
            // Positions are summed step by step, so the last line can miss the border by float
            // rounding.
            API.OpenGL32_glBegin(API.GL_LINES);

            fS = -fW2;

            for (i = 0; i <= iWidthSegments; i++)
            {
                API.OpenGL32_glVertex3f(fS, 0.0f, -fL2);
                API.OpenGL32_glVertex3f(fS, 0.0f, fL2);

                fS += fWS;
            }

            fS = -fL2;

            for (i = 0; i <= iLengthSegments; i++)
            {
                API.OpenGL32_glVertex3f(-fW2, 0.0f, fS);
                API.OpenGL32_glVertex3f(fW2, 0.0f, fS);

                fS += fLS;
            }

            API.OpenGL32_glEnd();
        }

        #endregion

        #endregion

        #region Data

        private int m_iDisplayList;

        #endregion
    }
}
