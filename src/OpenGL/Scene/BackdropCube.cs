using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.OpenGL;
using System;
using System.Drawing;
using System.IO;

namespace QUAMERA.HMES.OpenGL.Scene
{
    /// <summary>
    /// BackdropCube
    /// </summary>
    internal class BackdropCube : IDisposable
    {
        #region Definitions

        /// <summary>
        /// Values are in units of 1/320 foot, as the trailing feet show: 327680 / 320 = 1024 feet,
        /// 13107200 / 320 = 40960 feet.
        /// </summary>
        public const int   CUBE_SIZE_MINIMUM      =  327680; // 1024 (in feet)
        public const int   CUBE_SIZE_MAXIMUM      = 20971520; // 65536 (in feet)
        public const int   CUBE_SIZE_DEFAULT      = 13107200; // 40960 (in feet)
        public const int   CUBE_HEIGHT_DEFAULT    = 13107200; // 40960 (in feet)
        /// <summary>
        /// FromArgb(int) reads the top byte as alpha, so this default has alpha 0 until
        /// ValidateProperties sets every color's alpha to 255.
        /// </summary>
        public static readonly Color CUBE_COLOR_DEFAULT = Color.FromArgb( 0x00B0D0FF );

        public const int CUBE_YOFFSET_MINIMUM = -5242880; // -16384 (in feet)
        public const int CUBE_YOFFSET_MAXIMUM =  5242880; //  16384 (in feet)
        public const int CUBE_YOFFSET_DEFAULT =        0; //      0 (in feet)

        public const int CUBE_ROTATION_MINIMUM =   0; //    0 (in degree)
        public const int CUBE_ROTATION_MAXIMUM = 360; // +360 (in degree)
        public const int CUBE_ROTATION_DEFAULT =   0; //    0 (in degree)

        public const bool ISVISIBLE_DEFAULT = false;

        /// <summary>
        /// Bytes per block in WriteProperties order: 32 for the padded name and 4 for the Int32
        /// size, leaving 4 for the color. Keep in step with the read and write order.
        /// </summary>
        public const int FILE_BLOCK_SIZE = 40;
        private const string FILE_BLOCK_NAME = @"BackdropCube";

        #endregion

        #region Data Members (Backdrop Cube Properties)

        /// <summary>
        /// OpenGL list name. 0 means no list, so Render draws nothing until Create succeeds.
        /// </summary>
        private int	  m_iDisplayList;
        /// <summary>
        /// Full edge length; the cube spans -size/2 to +size/2 on every axis. The vertices are
        /// baked into the list, so a new size shows only after UpdateDisplayList.
        /// </summary>
        private int	  m_iCubeSize;
        /// <summary>
        /// Applied in Render rather than stored in the list, so a new color shows on the next frame
        /// without a rebuild.
        /// </summary>
        private Color m_colorCubeColor;

        #endregion

        #region Data Members (Flag Information)

        private bool m_nIsVisible;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public BackdropCube()
        {
            // Sets size and color only. The list is built later by Create, which needs a current
            // OpenGL context.
            this.Default();

            m_iDisplayList	= 0;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~BackdropCube()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Handles the Dispose EVent.
        /// </summary>
        public void Dispose()
        {
            this.Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Performs the actual dispose.
        /// </summary>
        protected virtual void Dispose( bool nExplicitDispose )
        {
            this.Release();
        }

        #region Public Property Methods

        /// <summary>
        /// Gets or Sets the Size of the Cube.
        /// </summary>
        public int CubeSize
        {
            get { return m_iCubeSize; }
            set { m_iCubeSize = value; }
        }

        /// <summary>
        /// Gets or Sets the Color of the Cube.
        /// </summary>
        public Color CubeColor
        {
            get { return m_colorCubeColor; }
            set { m_colorCubeColor = value; }
        }

        /// <summary>
        /// Gets or Sets the Visibility.
        /// </summary>
        public bool IsVisible
        {
            get { return m_nIsVisible; }
            set { m_nIsVisible = value; }
        }

        #endregion

        /// <summary>
        /// Copies the Object Data from the Specified BackdropCube to this Instance.
        /// </summary>
        public void Copy( BackdropCube cBackdropCube )
        {
            // Primitives //
            this.m_iCubeSize       = cBackdropCube.CubeSize;
            // Only size and color are taken. Visibility and the display list stay as they were, so
            // call UpdateDisplayList after copying a new size.
            this.m_colorCubeColor  = cBackdropCube.CubeColor;
        }

        /// <summary>
        /// Sets the Default Color and Size.
        /// </summary>
        public void Default()
        {
            this.m_iCubeSize		= CUBE_SIZE_DEFAULT;
            this.m_colorCubeColor	= CUBE_COLOR_DEFAULT;
        }

        /// <summary>
        /// Creates the OpenGL Display Lists.
        /// </summary>
        public void Create()
        {
            UpdateDisplayList();
        }

        /// <summary>
        /// Updates the OpenGL Display Lists.
        /// </summary>
        public void UpdateDisplayList()
        {
            // The old list is freed before a new one is made, so repeated updates do not pile up
            // lists. If generation fails, the field ends up 0 and Render skips drawing.
            DisplayList.DeleteDisplayList( ref m_iDisplayList );
            m_iDisplayList = CreateDisplayList();
        }

        /// <summary>
        /// Releases the OpenGL Display Lists.
        /// </summary>
        public void Release()
        {
            DisplayList.DeleteDisplayList( ref m_iDisplayList );
        }

        /// <summary>
        /// Renders the current state.
        /// </summary>
        public void Render()
        {
            if(m_iDisplayList == 0) return;

            // The list holds no color of its own, so the current color must be set before it is
            // called.
            API.OpenGL32_glColor3f(m_colorCubeColor);
            API.OpenGL32_glCallList(m_iDisplayList); // Draw the cube
        }

        /// <summary>
        /// Reads the Properties from the specified BinaryReader.
        /// </summary>
        public void ReadProperties(System.IO.BinaryReader binaryReader)
        {
            // File Block Name //
            QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, 32);

            // Properties //
            m_iCubeSize  = binaryReader.ReadInt32();
            // Fields must be read in the order WriteProperties writes them. The block name read
            // above is discarded without a check, so the reader must already be at this block.
            m_colorCubeColor  = QUAMERA.HMES.FileIO.Binary.ReadColor(binaryReader);
        }

        /// <summary>
        /// Writes the Properties to the specified BinaryWriter.
        /// </summary>
        public void WriteProperties(System.IO.BinaryWriter binaryWriter)
        {
            // File Block Name //
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, FILE_BLOCK_NAME, 32);

            // Properties //
            binaryWriter.Write(m_iCubeSize);
            QUAMERA.HMES.FileIO.Binary.WriteColor(binaryWriter, m_colorCubeColor);
        }

        /// <summary>
        /// Creates the OpenGL Display List for the Cube.
        /// </summary>
        private int CreateDisplayList()
        {
            // OpenGL never hands out 0 as a list name, so 0 serves as the failure value here.
            int iDisplayList = API.OpenGL32_glGenLists(1); // Generate 1 display list
            if(iDisplayList == 0) return 0; // Memory allocation error.

            // Pre-calc individual components //
            float fCubeHalfSize = (float)(m_iCubeSize / 2f); // DIVISION: Compiler Optimization

            // GL_COMPILE only records the calls and draws nothing yet. The size is fixed from this
            // point on: the default 13107200 puts the corners at ±6553600.
            API.OpenGL32_glNewList(iDisplayList, API.OpenGLConstants.GL_COMPILE);
            {
                // Two triangles per face, wound counter-clockwise as seen from the center. Under
                // OpenGL's default front-face rule, the inside of the box is the front side.
                API.OpenGL32_glBegin(API.OpenGLConstants.GL_TRIANGLES);
                {
                    // Build the Top Face //
                    API.OpenGL32_glVertex3f(fCubeHalfSize, fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfSize,  fCubeHalfSize);

                    // Build the Bottom Face //
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, -fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, -fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, -fCubeHalfSize,  fCubeHalfSize);

                    // Build the Back Face //
                    API.OpenGL32_glVertex3f(-fCubeHalfSize,  fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize,  fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize,  fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, -fCubeHalfSize, -fCubeHalfSize);

                    // Build the Front Face //
                    API.OpenGL32_glVertex3f(fCubeHalfSize,  fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, -fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize,  fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize,  fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, -fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfSize,  fCubeHalfSize);

                    // Build the Left Face //
                    API.OpenGL32_glVertex3f(-fCubeHalfSize,  fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize,  fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize,  fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfSize, -fCubeHalfSize);

                    // Build the Right Face //
                    API.OpenGL32_glVertex3f(fCubeHalfSize,  fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, -fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize,  fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize,  fCubeHalfSize,  fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, -fCubeHalfSize, -fCubeHalfSize);
                    API.OpenGL32_glVertex3f(fCubeHalfSize, -fCubeHalfSize,  fCubeHalfSize);
                }
                API.OpenGL32_glEnd();
            }
            API.OpenGL32_glEndList();

            return iDisplayList;
        }

        /// <summary>
        /// Validates the Properties.
        /// </summary>
        public void ValidateProperties()
        {
            // Validate Ranges //
            m_iCubeSize = Numberx.Clamp( m_iCubeSize, CUBE_SIZE_MINIMUM, CUBE_SIZE_MAXIMUM );

            // Validate Color(s) //
            m_colorCubeColor = Color.FromArgb(255, m_colorCubeColor);
        }
    }
}
