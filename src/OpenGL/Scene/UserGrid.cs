/*
 * Holds the settings of one user grid of lines and compiles them into an OpenGL display list. The
 * setters only store values, so Create must run after any change to rebuild the list. Render
 * replays the last compiled list under the grid's translation and rotations, and does nothing
 * while no list exists. Release frees the list.
 */
using System.Drawing;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Settings.Colors;

namespace QUAMERA.HMES.OpenGL.Scene
{
    /// <summary>
    /// Grid lines.
    /// </summary>
    internal class UserGrid
    {
        //******************************************************************************************

        public const int NAME_LENGTH = 16;
        /// <summary>
        /// Limits for Width and Length, counted in spacing steps on each side of the center.
        /// UserGrids clamps to them after reading a file; the setters here accept any value.
        /// </summary>
        public const int SIZE_MINIMUM = 2;
        public const int SIZE_MAXIMUM = 256;
        /// <summary>
        /// Limits for the distance between lines. At both maximums a half-extent is 256 × 8192 =
        /// 2,097,152, which fits in an int.
        /// </summary>
        public const int SPACING_MINIMUM = 1;
        public const int SPACING_MAXIMUM = 8192;
        public const int LOCATION_MINIMUM = -5242880;
        public const int LOCATION_MAXIMUM = 5242880;
        /// <summary>
        /// Rotations are passed to glRotatef, so they are in degrees.
        /// </summary>
        public const int ROTATION_MINIMUM = 0;
        public const int ROTATION_MAXIMUM = 360;

        //******************************************************************************************

        private int m_iDisplayList;

        private string m_zName;
        private Color m_colorColor;
        private int m_iWidth;
        private int m_iLength;
        private int m_iSpacing;
        private int m_iLocationX;
        private int m_iLocationY;
        private int m_iLocationZ;
        private int m_iRotationX;
        private int m_iRotationY;
        private int m_iRotationZ;
        private bool m_nIsVisible;

        //******************************************************************************************

        public UserGrid()
        {
            // Zero stands for no display list, so Render draws nothing until Create succeeds.
            Default();
            m_iDisplayList = 0;
        }

        //******************************************************************************************

        public string GridName
        {
            get => m_zName;
            set => m_zName = value;
        }

        public Color GridColor
        {
            get => m_colorColor;
            set => m_colorColor = value;
        }

        public int Width
        {
            get => m_iWidth;
            set => m_iWidth = value;
        }

        public int Length
        {
            get => m_iLength;
            set => m_iLength = value;
        }

        public int Spacing
        {
            get => m_iSpacing;
            set => m_iSpacing = value;
        }

        public int LocationX
        {
            get => m_iLocationX;
            set => m_iLocationX = value;
        }

        public int LocationY
        {
            get => m_iLocationY;
            set => m_iLocationY = value;
        }

        public int LocationZ
        {
            get => m_iLocationZ;
            set => m_iLocationZ = value;
        }

        public int RotationX
        {
            get => m_iRotationX;
            set => m_iRotationX = value;
        }

        public int RotationY
        {
            get => m_iRotationY;
            set => m_iRotationY = value;
        }

        public int RotationZ
        {
            get => m_iRotationZ;
            set => m_iRotationZ = value;
        }

        public bool IsVisible
        {
            get => m_nIsVisible;
            set => m_nIsVisible = value;
        }

        //******************************************************************************************

        public void Copy(UserGrid cUserGrid)
        {
            // Copies every setting except IsVisible and the display list, so the drawn lines keep
            // the old settings until Create is called on this grid.
            m_zName = cUserGrid.GridName;
            m_colorColor = cUserGrid.GridColor;
            m_iWidth = cUserGrid.Width;
            m_iLength = cUserGrid.Length;
            m_iSpacing = cUserGrid.Spacing;
            m_iLocationX = cUserGrid.LocationX;
            m_iLocationY = cUserGrid.LocationY;
            m_iLocationZ = cUserGrid.LocationZ;
            m_iRotationX = cUserGrid.RotationX;
            m_iRotationY = cUserGrid.RotationY;
            m_iRotationZ = cUserGrid.RotationZ;
        }

        //******************************************************************************************

        public void Default()
        {
            // Default is ResetProperties plus hiding the grid; ResetProperties alone leaves
            // visibility as it was.
            ResetProperties();

            m_nIsVisible = false;
        }

        //******************************************************************************************

        public void ResetProperties()
        {
            m_zName = Resources.zOpenGL_Scene_UserGrid_UserGrid;
            m_colorColor = Color.FromArgb(255, 95, 95, 95);
            m_iWidth = 4;
            m_iLength = 4;
            // Spacing starts at 256, so with the default width and length of 4 the grid spans
            // -1024 to 1024 on X and Z.
            m_iSpacing = SIZE_MAXIMUM;
            m_iLocationX = 0;
            m_iLocationY = 0;
            m_iLocationZ = 0;
            m_iRotationX = 0;
            m_iRotationY = 0;
            m_iRotationZ = 0;
        }

        //******************************************************************************************

        public void Create()
        {
            // The old list is deleted first so its handle is not lost when the new one is stored;
            // if compiling fails, the field holds 0.
            DisplayList.DeleteDisplayList(ref m_iDisplayList);

            m_iDisplayList = CreateDisplayList();
        }

        //******************************************************************************************

        public void Release()
        {
            DisplayList.DeleteDisplayList(ref m_iDisplayList);
        }

        //******************************************************************************************

        public void Render()
        {
            // Zero means no list was compiled, either because Create was never called or because
            // glGenLists failed.
            if (m_iDisplayList == 0)
            {
                return;
            }

            // Pushing and popping the matrix keeps this grid's translation and rotations from
            // affecting anything drawn after it.
            API.OpenGL32_glPushMatrix();

            API.OpenGL32_glTranslatef(m_iLocationX, m_iLocationY, m_iLocationZ);
            // OpenGL applies the last transform call to vertices first, so points are rotated
            // about Z, then Y, then X, and then moved to the location.
            API.OpenGL32_glRotatef(m_iRotationX, 1.0f, 0.0f, 0.0f);
            API.OpenGL32_glRotatef(m_iRotationY, 0.0f, 1.0f, 0.0f);
            API.OpenGL32_glRotatef(m_iRotationZ, 0.0f, 0.0f, 1.0f);

            API.OpenGL32_glCallList(m_iDisplayList);

            API.OpenGL32_glPopMatrix();
        }

        //******************************************************************************************

        private int CreateDisplayList()
        {
            // glGenLists returns 0 when it cannot allocate a list; the grid then has no list and
            // is not drawn.
            var iDisplayList = API.OpenGL32_glGenLists(1);
            if (iDisplayList == 0)
            {
                return 0;
            }

            // GL_COMPILE records the commands into the list without drawing them now.
            API.OpenGL32_glNewList(iDisplayList, (int)API.OpenGLListMode.GL_COMPILE);

            API.OpenGL32_glBegin((int)API.OpenGLPrimitiveMode.LINES);

            // Half-extents in world units: with width 4 and spacing 256, lines run from -1024 to
            // 1024.
            var iLineCountWidth = m_iWidth * m_iSpacing;
            var iLineCountLength = m_iLength * m_iSpacing;

            API.OpenGL32_glColor3f(m_colorColor);

            // The start is a multiple of the spacing, so X lands exactly on 0 and the skip works.
            // For width 4 this gives 9 positions and 8 lines.
            for (var X = -iLineCountWidth; X <= iLineCountWidth; X += m_iSpacing)
            {
                //Exclude center line
                if (X == 0)
                {
                    continue;
                }

                API.OpenGL32_glVertex3f(X, 0, -iLineCountLength);
                API.OpenGL32_glVertex3f(X, 0, iLineCountLength);
            }

            for (var Z = -iLineCountLength; Z <= iLineCountLength; Z += m_iSpacing)
            {
                //Exclude center line
                if (Z == 0)
                {
                    continue;
                }

                API.OpenGL32_glVertex3f(-iLineCountWidth, 0, Z);
                API.OpenGL32_glVertex3f(iLineCountWidth, 0, Z);
            }

            // The two center lines are drawn last, in the origin-line color instead of the grid
            // color, and span the full width and length.
            API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.GridOriginLines));

            API.OpenGL32_glVertex3f(-iLineCountWidth, 0, 0);
            API.OpenGL32_glVertex3f(iLineCountWidth, 0, 0);

            API.OpenGL32_glVertex3f(0, 0, -iLineCountLength);
            API.OpenGL32_glVertex3f(0, 0, iLineCountLength);

            API.OpenGL32_glEnd();

            API.OpenGL32_glEndList();

            return iDisplayList;
        }
    }
}
