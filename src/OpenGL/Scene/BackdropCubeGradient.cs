/*
 * Builds and draws a shaded backdrop box as one OpenGL display list. The box is centered on the
 * origin. Its top face takes one color and its bottom face another. Its four sides blend from the
 * top color down to a middle color at a chosen height, then on to the bottom color. The
 * properties, Copy, Default, ReadProperties and ValidateProperties only change fields;
 * UpdateDisplayList (also reached through Create) compiles them into geometry, so it must run
 * after any change before Render shows it. Release and Dispose delete the compiled list.
 */
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.OpenGL;
using System;
using System.Drawing;
using System.IO;

namespace QUAMERA.HMES.OpenGL.Scene
{
    /// <summary>
    /// BackdropCubeGradient
    /// </summary>
    internal class BackdropCubeGradient : IDisposable
    {
        #region Definitions (BackdropCubeGradient Properties)

        /// <summary>
        /// Every stored size is 320 times the foot figure in its comment (327680 / 1024 = 320).
        /// ValidateProperties clamps both CubeSize and CubeHeight to this range.
        /// </summary>
        public const int CUBE_SIZE_MINIMUM            =  327680; // 1024 (in feet)
        public const int CUBE_SIZE_MAXIMUM            = 20971520; // 65536 (in feet)
        public const int CUBE_SIZE_DEFAULT            = 13107200; // 40960 (in feet)

        /// <summary>
        /// Has no bounds of its own; ValidateProperties clamps the height with the CUBE_SIZE
        /// limits.
        /// </summary>
        public const int CUBE_HEIGHT_DEFAULT = 13107200; // 40960 (in feet)

        public static readonly Color CUBE_COLOR_DEFAULT	=   Color.FromArgb( 0xB0, 0xD0, 0xFF );
        /// <summary>
        /// Default assigns these three, not CUBE_COLOR_DEFAULT. Top colors the top face and the
        /// upper edge of every side, middle colors the gradient line, and bottom colors the bottom
        /// face and the lower edge of every side.
        /// </summary>
        public static readonly Color CUBE_TOPCOLOR_DEFAULT	 = Color.FromArgb( 0x30, 0x50, 0x7F );
        public static readonly Color CUBE_MIDDLECOLOR_DEFAULT	 = Color.FromArgb( 0x90, 0xB0, 0xDF );
        public static readonly Color CUBE_BOTTOMCOLOR_DEFAULT =  Color.FromArgb( 0xC0, 0xE0, 0xFF );

        public const int CUBE_YOFFSET_MINIMUM = -5242880; // -16384 (in feet)
        public const int CUBE_YOFFSET_MAXIMUM =  5242880; //  16384 (in feet)
        public const int CUBE_YOFFSET_DEFAULT =        0; //      0 (in feet)

        public const int CUBE_ROTATION_MINIMUM =   0; //    0 (in degree)
        public const int CUBE_ROTATION_MAXIMUM = 360; // +360 (in degree)
        public const int CUBE_ROTATION_DEFAULT =   0; //    0 (in degree)

        /// <summary>
        /// A percentage of the cube height, measured from the bottom. Clamping to 1..99 keeps the
        /// middle color line strictly between the bottom and top edges, so neither band of a side
        /// face collapses to zero height.
        /// </summary>
        public const int CUBE_GRADIENTCENTER_MINIMUM =  1;
        public const int CUBE_GRADIENTCENTER_MAXIMUM = 99;
        public const int CUBE_GRADIENTCENTER_DEFAULT = 50;

        public const bool ISVISIBLE_DEFAULT = false;

        /// <summary>
        /// Read and write handle a 32-byte name and three Int32 fields (44 bytes) plus three
        /// colors. The total of 56 holds only when each color takes 4 bytes, so update this when
        /// fields are added.
        /// </summary>
        public const int FILE_BLOCK_SIZE = 56;
        private const string FILE_BLOCK_NAME = @"BackdropCubeGradient";

        #endregion

        #region Data Members (BackdropCubeGradient Properties)

        /// <summary>
        /// Handle of the compiled list; 0 means none exists. Render draws nothing while it is 0.
        /// </summary>
        private int	  m_iDisplayList;
        /// <summary>
        /// Full edge length along X and Z; the box spans -CubeSize/2 to +CubeSize/2 on both axes.
        /// </summary>
        private int	  m_iCubeSize;
        /// <summary>
        /// Full extent along Y, independent of CubeSize, so the box need not be a true cube.
        /// </summary>
        private int	  m_iCubeHeight;
        private Color m_colorCubeTopColor;
        private Color m_colorCubeMiddleColor;
        private Color m_colorCubeBottomColor;
        /// <summary>
        /// Read by CreateDisplayList as a fraction via * 0.01f; see the gradient height worked
        /// example there.
        /// </summary>
        private int   m_iCubeGradientCenter;

        #endregion

        #region Data Members (Flag Properties)

        /// <summary>
        /// Default, Copy, ReadProperties and WriteProperties never touch this, so it stays false
        /// until a caller sets it.
        /// </summary>
        private bool  m_nIsVisible;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public BackdropCubeGradient()
        {
            // Sets every geometry and color field; no list is built here, so Create must still be
            // called once an OpenGL context is current.
            this.Default();

            m_iDisplayList = 0;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~BackdropCubeGradient()
        {
            // The finalizer path also ends in Release and deletes the display list.
            this.Dispose( false );
        }

        /// <summary>
        /// Handles the Dispose Event.
        /// </summary>
        public void Dispose()
        {
            // Both paths converge on Dispose(bool); SuppressFinalize stops the finalizer from
            // repeating the release after an explicit Dispose.
            this.Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Performs the actual dispose.
        /// </summary>
        protected virtual void Dispose( bool nExplicitDispose )
        {
            // The flag is ignored: explicit dispose and finalization both delete the display list.
            this.Release();
        }

        #endregion

        #region Public Methods

        #region Public Property Methods

        /// <summary>
        /// Gets or Sets the Size of the Cube.
        /// </summary>
        public int CubeSize
        {
            get { return m_iCubeSize; }
            // No clamping and no rebuild here; the new size reaches the screen only after
            // ValidateProperties (if wanted) and UpdateDisplayList.
            set { m_iCubeSize = value; }
        }

        /// <summary>
        /// Gets or Sets the Height of the Cube.
        /// </summary>
        public int CubeHeight
        {
            get { return m_iCubeHeight; }
            set { m_iCubeHeight = value; }
        }

        /// <summary>
        /// Gets or Sets the Top Color of the Cube.
        /// </summary>
        public Color CubeTopColor
        {
            get { return m_colorCubeTopColor; }
            set { m_colorCubeTopColor = value; }
        }

        /// <summary>
        /// Gets or Sets the Middle Color of the Cube.
        /// </summary>
        public Color CubeMiddleColor
        {
            get { return m_colorCubeMiddleColor; }
            set { m_colorCubeMiddleColor = value; }
        }

        /// <summary>
        /// Gets or Sets the Bottom Color of the Cube.
        /// </summary>
        public Color CubeBottomColor
        {
            get { return m_colorCubeBottomColor; }
            set { m_colorCubeBottomColor = value; }
        }

        /// <summary>
        /// Gets or Sets the Gradient Center of the Cube.
        /// </summary>
        public int CubeGradientCenter
        {
            get { return m_iCubeGradientCenter; }
            // Stored as given. A value outside 0..100 would place the middle line outside the box;
            // for example, 150 puts it at +CubeHeight, so ValidateProperties should run before the
            // list is rebuilt.
            set { m_iCubeGradientCenter = value; }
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
        /// Copies the Object Data from the Specified BackdropCubeGradient to this Instance.
        /// </summary>
        public void Copy( BackdropCubeGradient cBackdropCubeGradient )
        {
            // Primitives //
            this.m_iCubeSize           = cBackdropCubeGradient.CubeSize;
            // Copies only geometry and color fields. Neither the source's display list nor
            // IsVisible is taken, so this instance keeps drawing its old list until
            // UpdateDisplayList runs.
            this.m_iCubeHeight         = cBackdropCubeGradient.CubeHeight;
            this.m_colorCubeTopColor   = cBackdropCubeGradient.CubeTopColor;
            this.m_colorCubeMiddleColor = cBackdropCubeGradient.CubeMiddleColor;
            this.m_colorCubeBottomColor = cBackdropCubeGradient.CubeBottomColor;
            this.m_iCubeGradientCenter = cBackdropCubeGradient.CubeGradientCenter;
        }

        /// <summary>
        /// Sets the Default Colors, Size, Height and Gradient Center.
        /// </summary>
        public void Default()
        {
            // Resets geometry and colors but leaves the display list and IsVisible alone.
            this.m_iCubeSize             = CUBE_SIZE_DEFAULT;
            this.m_iCubeHeight			 = CUBE_HEIGHT_DEFAULT;
            this.m_colorCubeTopColor	 = CUBE_TOPCOLOR_DEFAULT;
            this.m_colorCubeMiddleColor	 = CUBE_MIDDLECOLOR_DEFAULT;
            this.m_colorCubeBottomColor	 = CUBE_BOTTOMCOLOR_DEFAULT;
            this.m_iCubeGradientCenter	 = CUBE_GRADIENTCENTER_DEFAULT;
        }

        /// <summary>
        /// Creates the OpenGL Display Lists.
        /// </summary>
        public void Create()
        {
            // Identical to UpdateDisplayList; both need a current OpenGL context because they
            // issue GL calls.
            UpdateDisplayList();
        }

        /// <summary>
        /// Updates the OpenGL Display Lists.
        /// </summary>
        public void UpdateDisplayList()
        {
            // Deletes the previous list before building the new one; without this, each rebuild
            // would overwrite the handle and leave the old list allocated.
            DisplayList.DeleteDisplayList( ref m_iDisplayList );
            m_iDisplayList = CreateDisplayList();
        }

        /// <summary>
        /// Releases the OpenGL Display Lists.
        /// </summary>
        public void Release()
        {
            // Reached from both Dispose paths as well as by direct calls.
            DisplayList.DeleteDisplayList( ref m_iDisplayList );
        }

        /// <summary>
        /// Renders the current state.
        /// </summary>
        public void Render()
        {
            // Skips drawing when Create was never called, the list was released, or glGenLists
            // failed.
            if(m_iDisplayList == 0) return;

            // No color is set here because every vertex color is compiled into the list. Replaying
            // it leaves the current GL color at the bottom color, the last one set. IsVisible is
            // not checked, so callers decide whether to call this.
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
            // Fields must be read in exactly the order WriteProperties writes them. The 32-byte
            // name above is read and discarded unchecked. Values are stored unclamped, and the
            // display list is not rebuilt.
            m_iCubeHeight = binaryReader.ReadInt32();
            m_colorCubeTopColor  = QUAMERA.HMES.FileIO.Binary.ReadColor(binaryReader);
            m_colorCubeMiddleColor  = QUAMERA.HMES.FileIO.Binary.ReadColor(binaryReader);
            m_colorCubeBottomColor  = QUAMERA.HMES.FileIO.Binary.ReadColor(binaryReader);
            // Last field of the block; any new field must be appended in the same position in both
            // methods.
            m_iCubeGradientCenter = binaryReader.ReadInt32();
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
            // Mirrors ReadProperties field for field; changing the order here breaks reading of
            // existing data.
            binaryWriter.Write(m_iCubeHeight);
            QUAMERA.HMES.FileIO.Binary.WriteColor(binaryWriter, m_colorCubeTopColor);
            QUAMERA.HMES.FileIO.Binary.WriteColor(binaryWriter, m_colorCubeMiddleColor);
            QUAMERA.HMES.FileIO.Binary.WriteColor(binaryWriter, m_colorCubeBottomColor);
            // Ends the block: name (32) + size + height + three colors + gradient center.
            binaryWriter.Write(m_iCubeGradientCenter);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the OpenGL Display List for the Cube.
        /// </summary>
        private int CreateDisplayList()
        {
            // glGenLists returns 0 when it cannot allocate a list; the 0 then flows to
            // m_iDisplayList and Render skips drawing.
            int iDisplayList = API.OpenGL32_glGenLists(1); // Generate 1 display list
            if(iDisplayList == 0) return 0; // Memory allocation error.

            // Pre-calc individual components //
            float fCubeHalfSize = m_iCubeSize / 2f; // DIVISION: Compiler Optimization
            // The box spans -fCubeHalfHeight to +fCubeHalfHeight on Y, centered on the origin.
            float fCubeHalfHeight = m_iCubeHeight / 2f; // DIVISION: Compiler Optimization
            // Y of the middle color line, counted from the bottom edge. Default height 13107200 at
            // center 50 gives 6553600 - 6553600 = 0, the vertical center. At center 75 it gives
            // 9830400 - 6553600 = 3276800, three quarters of the way up.
            float fCubeHalfGradientHeight = (m_iCubeHeight * (m_iCubeGradientCenter * 0.01f)) - fCubeHalfHeight;

            // GL_COMPILE only records the calls below into the list; nothing is drawn until Render
            // replays it.
            API.OpenGL32_glNewList(iDisplayList, API.OpenGLConstants.GL_COMPILE);
            {
                // One triangle batch: 2 triangles each for top and bottom and 4 for each side (two
                // per color band), 20 triangles and 60 vertices in total.
                API.OpenGL32_glBegin(API.OpenGLConstants.GL_TRIANGLES);
                {
	                #region Top Face (One Color)
    
	                // Top Face //
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);

	                // The first triangle winds counterclockwise when seen from below, that is,
	                // from inside the box.
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfHeight, -fCubeHalfSize );
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfHeight,  fCubeHalfSize );
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfHeight, -fCubeHalfSize );
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfHeight, -fCubeHalfSize );
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfHeight,  fCubeHalfSize );
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfHeight,  fCubeHalfSize );

	                #endregion

	                #region Bottom Face (One Color)

	                // Bottom Face //
	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);

	                // Solid bottom color on every vertex; the first triangle winds
	                // counterclockwise seen from above, inside the box.
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfHeight, -fCubeHalfSize);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, -fCubeHalfHeight, -fCubeHalfSize);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, -fCubeHalfHeight, -fCubeHalfSize);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, -fCubeHalfHeight,  fCubeHalfSize);

	                #endregion

	                #region Back Face (Gradient)

	                // Back Face //
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                // Back face at z = -half. Its first two triangles form the upper band, from
	                // the top edge down to the gradient line. Color is set before each vertex so
	                // GL's default smooth shading blends top into middle.
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize);

	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfHeight, -fCubeHalfSize);

	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize);

	                // The lower band pairs gradient line vertices with bottom edge vertices, so
	                // the second two triangles blend middle into bottom.
	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize);

	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, -fCubeHalfHeight, -fCubeHalfSize);

	                #endregion

	                #region Front Face (Gradient)

	                // Front Face //
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                // Front face at z = +half, built with the same two-band, four-triangle pattern
	                // as the back face.
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize);

	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, -fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize);

	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, -fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfHeight,  fCubeHalfSize);

	                #endregion

	                #region Left Face (Gradient)

	                // Left Face //
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                // Left face at x = -half, with the same upper band from top to middle.
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight, fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight, fCubeHalfSize);

	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                // Lower band of the left face, from middle to bottom.
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize,  fCubeHalfGradientHeight, -fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize);

	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfHeight,  fCubeHalfSize);
	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f(-fCubeHalfSize, -fCubeHalfHeight, -fCubeHalfSize);
                    #endregion

                    #region Right Face (Gradient)

	                // Right Face //
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                // Right face at x = +half; upper band first, then the lower band below.
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfHeight, -fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfHeight,  fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeTopColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfHeight,  fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight, -fCubeHalfSize );

	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                // Last two triangles of the whole list: the lower band of the right face.
	                API.OpenGL32_glVertex3f( fCubeHalfSize, -fCubeHalfHeight, -fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeMiddleColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, fCubeHalfGradientHeight,  fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, -fCubeHalfHeight, -fCubeHalfSize );
	                API.OpenGL32_glColor3f(m_colorCubeBottomColor);
	                API.OpenGL32_glVertex3f( fCubeHalfSize, -fCubeHalfHeight,  fCubeHalfSize );

	                #endregion
                }
                // Closes the triangle batch before the list itself is closed.
                API.OpenGL32_glEnd();
            }
            API.OpenGL32_glEndList();

            // Either a valid list handle or 0 from the early return above.
            return iDisplayList;
        }

        #region Properties Methods

        /// <summary>
        /// Validates the Properties.
        /// </summary>
        public void ValidateProperties()
        {
            // Validate Ranges //
            m_iCubeSize = Numberx.Clamp( m_iCubeSize, CUBE_SIZE_MINIMUM, CUBE_SIZE_MAXIMUM );
            // Height reuses the size bounds, so it ranges over 327680..20971520 like CubeSize.
            m_iCubeHeight = Numberx.Clamp( m_iCubeHeight, CUBE_SIZE_MINIMUM, CUBE_SIZE_MAXIMUM );

            // Validate Color(s) //
            m_colorCubeTopColor = Color.FromArgb(255, m_colorCubeTopColor);
            // Forces full opacity while keeping the RGB channels, so any alpha read from the file
            // or set by a caller is dropped.
            m_colorCubeMiddleColor = Color.FromArgb(255, m_colorCubeMiddleColor);
            m_colorCubeBottomColor = Color.FromArgb(255, m_colorCubeBottomColor);
            // Clamped last; after this, the gradient line in CreateDisplayList lies strictly
            // inside the box (center 1 gives -6422528 at the default height).
            m_iCubeGradientCenter = Numberx.Clamp( m_iCubeGradientCenter, CUBE_GRADIENTCENTER_MINIMUM, CUBE_GRADIENTCENTER_MAXIMUM );
        }

        #endregion

        #endregion
    }
}
