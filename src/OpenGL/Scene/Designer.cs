#region Using Statements
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using EventLog = QUAMERA.HMES.EventLog;
using FileFormats = QUAMERA.HMES.FileFormats;
using FileIO = QUAMERA.HMES.FileIO;
using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
using Resources = QUAMERA.HMES.Properties.Resources;
#endregion

namespace QUAMERA.HMES.OpenGL.Scene
{
    /// <summary>
    /// Holds the reference plane's settings and owns its two OpenGL objects: one display list and
    /// one texture name. It also owns the loaded bitmap. A GL name of 0 means that object has not
    /// been created, and Render draws nothing until both exist. The GL calls in Create, the Update
    /// methods, Render and Dispose act on whichever OpenGL context is current on the calling
    /// thread.
    /// </summary>
    class Designer : IDisposable
    {
        #region "Constants"
        /// <summary>
        /// Defines the mesh alpha minimum value.
        /// </summary>
        public const int MESHALPHA_MINIMUM = 0;

        /// <summary>
        /// Defines the mesh alpha maximum value.
        /// </summary>
        public const int MESHALPHA_MAXIMUM = 255;

        /// <summary>
        /// Defines the mesh minimum width value.
        /// </summary>
        public const int MESHWIDTH_MINIMUM = 1;

        /// <summary>
        /// Defines the mesh maximum width value.
        /// </summary>
        public const int MESHWIDTH_MAXIMUM = 10485760;

        /// <summary>
        /// Defines the mesh minimum length value.
        /// </summary>
        public const int MESHLENGTH_MINIMUM = 1;

        /// <summary>
        /// Defines the mesh maximum length value.
        /// </summary>
        public const int MESHLENGTH_MAXIMUM = 10485760;

        /// <summary>
        /// Defines the mesh minimum location value.
        /// </summary>
        public const int MESHLOCATION_MINIMUM = -5242880;

        /// <summary>
        /// Defines the mesh maximum location value.
        /// </summary>
        public const int MESHLOCATION_MAXIMUM = 5242880;

        /// <summary>
        /// Defines the default mesh color.
        /// </summary>
        public static readonly Color MESHCOLOR_DEFAULT = Color.White;

        /// <summary>
        /// Defines the default mesh alpha value.
        /// </summary>
        public const int MESHALPHA_DEFAULT = 255;

        /// <summary>
        /// Defines the default mesh width value.
        /// </summary>
        public const int MESHWIDTH_DEFAULT = 2621440; // 10240 * 256

        /// <summary>
        /// Defines the default mesh length value.
        /// </summary>
        public const int MESHLENGTH_DEFAULT = 2621440; // 10240 * 256

        /// <summary>
        /// Defines the default mesh location value.
        /// </summary>
        public const int MESHLOCATION_DEFAULT = 0;

        /// <summary>
        /// Defines the default texture filespec value.
        /// </summary>
        public const string TEXTUREFILESPEC_DEFAULT = "";

        /// <summary>
        /// Defines the default do texture flip horizontal value.
        /// </summary>
        public const bool DOTEXTUREFLIPHORIZONTAL_DEFAULT = false;

        /// <summary>
        /// Defines the default do texture flip vertical value.
        /// </summary>
        public const bool DOTEXTUREFLIPVERTICAL_DEFAULT = false;

        /// <summary>
        /// Defines the default do texture rotate value.
        /// </summary>
        public const bool DOTEXTUREROTATE_DEFAULT = false;

        /// <summary>
        /// Defines the default do texture drape over terrain value.
        /// </summary>
        public const bool DOTEXTUREDRAPE_DEFAULT = false;

        /// <summary>
        /// Defines the default visible value.
        /// </summary>
        public const bool ISVISIBLE_DEFAULT = false;

        /// <summary>
        /// Defines the file block name.
        /// </summary>
        /// <value>
        /// "OpenGLSceneDesigner"
        /// </value>
        /// <remarks>
        /// Used In:
        ///     FileBlockName, ReadBlock, WriteBlock
        /// </remarks>
        private const string FILE_BLOCK_NAME = "OpenGLSceneDesigner";

        /// <summary>
        /// Defines the file block version.
        /// </summary>
        /// <value>
        /// 16777216 (v16.0)
        /// </value>
        /// <remarks>
        /// Used In: 
        ///     FileBlockVersion, ReadBlock, WriteBlock
        /// Revision Notes:
        ///     v16.0    Original
        /// </remarks>
        private const uint FILE_BLOCK_VERSION = 16777216;

        /// <summary>
        /// Defines the file block size.
        /// </summary>
        /// <value>
        /// 368L
        /// </value>
        /// <remarks>
        /// Used In: 
        ///     FileBlockSize, ReadBlock, WriteBlock
        /// </remarks>
        private const long FILE_BLOCK_SIZE = 368;

        /// <summary>
        /// Defines the file block properties length.
        /// </summary>
        /// <value>
        /// 304L
        /// </value>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 304;

        /// <summary>
        /// Defines the file block padding.
        /// </summary>
        /// <value>
        /// 0
        /// </value>
        /// <remarks>
        /// Used In: 
        ///     ReadBlock, WriteBlock
        /// </remarks>
        private const int FILE_BLOCK_PADDING = 0;

        /// <summary>
        /// Defines the designer's property count.
        /// </summary>
        /// <value>
        /// 13
        /// </value>
        private const int PROPERTIES_COUNT = 13;

        /// <summary>
        /// Defines the designer's texture list name count.
        /// </summary>
        /// <value>
        /// 1
        /// </value>
        /// <remarks>
        /// Used In:
        ///     m_iaTextureList, UpdateTextureList, Dispose
        /// </remarks>
        private const int TEXTURELISTNAME_COUNT = 1;
        #endregion

        #region "Attributes"
        /// <summary>
        /// The designer's display list.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     ctor, Dispose, UpdateDisplayList, Render
        /// </remarks>
        private int m_iDisplayList;

        /// <summary>
        /// The designer's texture list name(s).
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     ctor, Dispose, UpdateTextureList, UpdateTextureLayout, Render
        /// </remarks>
        private int[] m_iaTextureList = new int[TEXTURELISTNAME_COUNT];

        /// <summary>
        /// The designer's bitmap.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     Dispose, UpdateTextureList, UpdateTextureLayout
        /// </remarks>
        private Bitmap m_bmpBitmap;

        /// <summary>
        /// The designer's texture information (dimensions, format, and file size). Used in the OpenGL Scene Designer Properties.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     ResetProperties, UpdateTextureList, TextureInformation
        /// </remarks>
        private string m_zTextureInformation;

        /// <summary>
        /// The designer's mesh alpha value (transparency of the mesh color).
        /// </summary>
        /// <remarks>
        /// MESHALPHA_MINIMUM <= m_iMeshAlpha <= MESHALPHA_MAXIMUM
        /// Used In:
        ///     MeshAlpha (set accessor), Copy, ResetProperties, CreateDisplayList, ReadBlock, WriteBlock
        /// </remarks>
        private int m_iMeshAlpha;

        /// <summary>
        /// The designer's mesh color.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     MeshColor (set accessor), Copy, ResetProperties, CreateDisplayList, ReadBlock, WriteBlock
        /// </remarks>
        private Color m_colorMeshColor;

        /// <summary>
        /// The designer's mesh width value.
        /// </summary>
        /// <remarks>
        /// MESHWIDTH_MINIMUM <= m_iMeshWidth <= MESHWIDTH_MAXIMUM
        /// Used In:
        ///     MeshWidth (set accessor), Copy, ResetProperties, CreateDisplayList, ReadBlock, WriteBlock
        /// </remarks>
        private int m_iMeshWidth;

        /// <summary>
        /// The designer's mesh length value.
        /// </summary>
        /// <remarks>
        /// MESHLENGTH_MINIMUM <= m_iMeshLength <= MESHLENGTH_MAXIMUM
        /// Used In:
        ///     MeshLength (set accessor), Copy, ResetProperties, CreateDisplayList, ReadBlock, WriteBlock
        /// </remarks>
        private int m_iMeshLength;

        /// <summary>
        /// The designer's mesh location x value.
        /// </summary>
        /// <remarks>
        /// MESHLOCATION_MINIMUM <= m_iMeshLocationX <= MESHLOCATION_MAXIMUM
        /// Used In:
        ///     MeshLocationX (set accessor), Copy, ResetProperties, Render, ReadBlock, WriteBlock
        /// </remarks>
        private int m_iMeshLocationX;

        /// <summary>
        /// The designer's mesh location y value.
        /// </summary>
        /// <remarks>
        /// MESHLOCATION_MINIMUM <= m_iMeshLocationY <= MESHLOCATION_MAXIMUM
        /// Used In:
        ///     MeshLocationY (set accessor), Copy, ResetProperties, Render, ReadBlock, WriteBlock
        /// </remarks>
        private int m_iMeshLocationY;

        /// <summary>
        /// The designer's mesh location z value.
        /// </summary>
        /// <remarks>
        /// MESHLOCATION_MINIMUM <= m_iMeshLocationZ <= MESHLOCATION_MAXIMUM
        /// Used In:
        ///     MeshLocationZ (set accessor), Copy, ResetProperties, Render, ReadBlock, WriteBlock
        /// </remarks>
        private int m_iMeshLocationZ;

        /// <summary>
        /// The designer's texture filespec value.
        /// </summary>
        /// <remarks>
        /// Used In: 
        ///     TextureFilespec (set accessor), Copy, ResetProperties, UpdateTextureList, ReadBlock, WriteBlock
        /// </remarks>
        private string m_zTextureFilespec;

        /// <summary>
        /// The designer's do texture flip horizontal value.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     DoTextureFlipHorizontal (set accessor), Copy, ResetProperties, UpdateTextureLayout, ReadBlock, WriteBlock
        /// </remarks>
        private bool m_nDoTextureFlipHorizontal;

        /// <summary>
        /// The designer's do texture flip vertical value.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     DoTextureFlipVertical (set accessor), Copy, ResetProperties, UpdateTextureLayout, ReadBlock, WriteBlock
        /// </remarks>
        private bool m_nDoTextureFlipVertical;

        /// <summary>
        /// The designer's do texture rotation value.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     DoTextureRotate (set accessor), Copy, ResetProperties, UpdateTextureLayout, ReadBlock, WriteBlock
        /// </remarks>
        private bool m_nDoTextureRotate;

        /// <summary>
        /// The designer's do texture drape over terrain value.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     DoTextureDrapeOverTerrain (set accessor), Copy, ResetProperties, ReadBlock, WriteBlock
        /// </remarks>
        private bool m_nDoTextureDrapeOverTerrain;

        /// <summary>
        /// The designer's visible value.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     IsVisible(set accessor), Default, ReadBlock, WriteBlock
        /// </remarks>
        private bool m_nIsVisible;
        #endregion

        #region "Construction Finalization"
        /// <summary>
        /// Initializes a new instance of the Designer class.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     OpenGL.Scene.Almanac.Create
        /// </remarks>
        public Designer()
        {
            // default the designer settings
            this.Default();

            // initialize the display list and the texture list
            m_iDisplayList = 0;
            // Zero marks "no texture yet". Render checks this slot and returns early, so a
            // designer that has not run Create is simply not drawn.
            m_iaTextureList[0] = 0;
        }

        /// <summary>
        /// Finalization of the class instance (object destructor).
        /// </summary>
        ~Designer()
        {
            // Passes false so a finalizer never touches m_bmpBitmap, which may already have been
            // finalized itself. Only the GL names are released on this path.
            this.Dispose(false);
        }

        /// <summary>
        /// Releases all the resources used by this object.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     OpenGL.Scene.SceneDesigner.Dispose, OpenGL.Scene.Almanac.Dispose
        /// </remarks>
        public void Dispose()
        {
            // The explicit path disposes the bitmap as well as the display list and texture name.
            this.Dispose(true);
            // After an explicit dispose the finalizer is suppressed, so the same resources are not
            // released a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Designer and optionally releases the managed resources.
        /// </summary>
        /// <param name="nExplicitDispose">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        /// <remarks>
        /// Used In:
        ///     Designer.Dispose
        /// </remarks>
        protected virtual void Dispose(bool nExplicitDispose)
        {
            // dispose managed resources
            if (nExplicitDispose)
            {
                // dispose of the bitmap
                if (m_bmpBitmap != null) m_bmpBitmap.Dispose();
            }

            // dispose display list
            OpenGL.DisplayList.DeleteDisplayList(ref m_iDisplayList);

            // dispose texture list
            Texture.DeleteTextureList(TEXTURELISTNAME_COUNT, ref m_iaTextureList);
        }
        #endregion

        #region "Public Properties"
        /// <summary>
        /// Gets the file block name ("OpenGLSceneDesigner"). Used in the reading and writing files.
        /// </summary>
        /// <returns>
        /// A string value representing the file block name.
        /// </returns>
        public static string FileBlockName
        {
            // This name is written at the head of every block and checked on read. Changing it
            // makes saved blocks fail the name check in ReadBlock.
            get { return FILE_BLOCK_NAME; }
        }

        /// <summary>
        /// Gets the file block size. Used in the reading and writing files.
        /// </summary>
        /// <returns>
        /// A long value representing the file block size.
        /// </returns>
        public static long FileBlockSize
        {
            // The same size is passed to both the start-field writer and the start-field check. It
            // must be kept in step with the bytes WriteBlock actually writes between those fields.
            get { return FILE_BLOCK_SIZE; }
        }

        /// <summary>
        /// Gets the file block version. Used in the reading and writing files.
        /// </summary>
        /// <returns>
        /// A uint value representing the file block version.
        /// </returns>
        public static uint FileBlockVersion
        {
            // Write and read use this one value. When the property layout changes, the version
            // must change too, or older blocks will be read with the wrong field order.
            get { return FILE_BLOCK_VERSION; }
        }

        /// <summary>
        /// Gets or sets the designer's mesh alpha value (transparency of the mesh color).
        /// </summary>
        /// <value>
        /// MESHALPHA_MINIMUM <= m_iMeshAlpha <= MESHALPHA_MAXIMUM
        /// </value>
        /// <returns>
        /// An integer value representing the designer's mesh alpha value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public int MeshAlpha
        {
            get { return m_iMeshAlpha; }
            // The setter stores the value without clamping. The stated range is applied only by
            // ValidateProperties after a file read. Alpha is compiled into the display list, so a
            // new value shows only after UpdateDisplayList.
            set { m_iMeshAlpha = value; }
        }

        /// <summary>
        /// Gets or sets the designer's mesh color.
        /// </summary>
        /// <value>
        /// System.Drawing.Color
        /// </value>
        /// <returns>
        /// A System.Drawing.Color value representing the designer's mesh color.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public Color MeshColor
        {
            get { return m_colorMeshColor; }
            // The colour is compiled into the display list together with the alpha, so a change
            // shows only after UpdateDisplayList.
            set { m_colorMeshColor = value; }
        }

        /// <summary>
        /// Gets or sets the designer's mesh width value.
        /// </summary>
        /// <value>
        /// MESHWIDTH_MINIMUM <= m_iMeshWidth <= MESHWIDTH_MAXIMUM
        /// </value>
        /// <returns>
        /// An integer value representing the designer's mesh width value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public int MeshWidth
        {
            get { return m_iMeshWidth; }
            // Width is stored unclamped here. It sets the plane's X extent when the display list
            // is built, so it takes effect only after UpdateDisplayList.
            set { m_iMeshWidth = value; }
        }

        /// <summary>
        /// Gets or sets the designer's mesh length value.
        /// </summary>
        /// <value>
        /// MESHLENGTH_MINIMUM <= m_iMeshLength <= MESHLENGTH_MAXIMUM
        /// </value>
        /// <returns>
        /// An integer value representing the designer's mesh length value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public int MeshLength
        {
            get { return m_iMeshLength; }
            // Length is stored unclamped here. It sets the plane's Z extent when the display list
            // is built, so it takes effect only after UpdateDisplayList.
            set { m_iMeshLength = value; }
        }

        /// <summary>
        /// Gets or sets the designer's mesh location x value.
        /// </summary>
        /// <value>
        /// MESHLOCATION_MINIMUM <= m_iMeshLocationX <= MESHLOCATION_MAXIMUM
        /// </value>
        /// <returns>
        /// An integer value representing the designer's mesh location x value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public int MeshLocationX
        {
            get { return m_iMeshLocationX; }
            // Location is read by Render on every draw, so unlike size and colour it takes effect
            // without rebuilding anything.
            set { m_iMeshLocationX = value; }
        }

        /// <summary>
        /// Gets or sets the designer's mesh location y value.
        /// </summary>
        /// <value>
        /// MESHLOCATION_MINIMUM <= m_iMeshLocationY <= MESHLOCATION_MAXIMUM
        /// </value>
        /// <returns>
        /// An integer value representing the designer's mesh location y value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public int MeshLocationY
        {
            get { return m_iMeshLocationY; }
            // The plane's vertices all lie at y = 0, so this value alone sets the plane's height
            // in the scene.
            set { m_iMeshLocationY = value; }
        }

        /// <summary>
        /// Gets or sets the designer's mesh location z value.
        /// </summary>
        /// <value>
        /// MESHLOCATION_MINIMUM <= m_iMeshLocationZ <= MESHLOCATION_MAXIMUM
        /// </value>
        /// <returns>
        /// An integer value representing the designer's mesh location z value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public int MeshLocationZ
        {
            get { return m_iMeshLocationZ; }
            set { m_iMeshLocationZ = value; }
        }

        /// <summary>
        /// Gets or sets the designer's texture filespec value.
        /// </summary>
        /// <returns>
        /// A string value representing the designer's texture filespec value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs), Open OpenGL Scene Designer FileMenuItem_Click (OpenGL.Scene.SceneDesigner.SceneDesignerForm.cs)
        /// </remarks>
        public string TextureFilespec
        {
            get { return m_zTextureFilespec; }
            // The file is loaded only in UpdateTextureList. Setting this property leaves the
            // current texture and TextureInformation unchanged until then.
            set { m_zTextureFilespec = value; }
        }

        /// <summary>
        /// Gets or sets the designer's do texture flip horizontal value.
        /// </summary>
        /// <returns>
        /// A bool value representing the designer's do texture flip horizontal value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public bool DoTextureFlipHorizontal
        {
            get { return m_nDoTextureFlipHorizontal; }
            // Orientation flags are applied to a clone of the bitmap in UpdateTextureLayout. They
            // take effect only when that method runs again.
            set { m_nDoTextureFlipHorizontal = value; }
        }

        /// <summary>
        /// Gets or sets the designer's do texture flip vertical value.
        /// </summary>
        /// <returns>
        /// A bool value representing the designer's do texture flip vertical value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public bool DoTextureFlipVertical
        {
            get { return m_nDoTextureFlipVertical; }
            // Like the horizontal flag, this takes effect only when UpdateTextureLayout runs
            // again.
            set { m_nDoTextureFlipVertical = value; }
        }

        /// <summary>
        /// Gets or sets the designer's do texture rotation value.
        /// </summary>
        /// <returns>
        /// A bool value representing the designer's do texture rotation value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public bool DoTextureRotate
        {
            get { return m_nDoTextureRotate; }
            // Like the flip flags, this takes effect only when UpdateTextureLayout runs again.
            set { m_nDoTextureRotate = value; }
        }

        /// <summary>
        /// Gets or sets the designer's do texture drape over terrain value.
        /// </summary>
        /// <returns>
        /// A bool value representing the designer's do texture drape over terrain value.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public bool DoTextureDrapeOverTerrain
        {
            get { return m_nDoTextureDrapeOverTerrain; }
            set { m_nDoTextureDrapeOverTerrain = value; }
        }

        /// <summary>
        /// Gets the designer's texture information (dimensions, format, and file size). Used in the OpenGL Scene Designer Properties.
        /// </summary>
        /// <returns>
        /// A string value representing the designer's texture information.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public string TextureInformation
        {
            // This holds the resource default after ResetProperties. It is replaced from
            // Texture.TextureInfo only after UpdateTextureList reaches the bitmap load.
            get { return m_zTextureInformation; }
        }

        /// <summary>
        /// Gets or sets whether the designer and its associated designs are visible.
        /// </summary>
        /// <returns>
        /// A bool value representing whether the designer and its associated designs are visible.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     OpenGL.Scene.Almanac.Render, Open OpenGL Scene Designer FileMenuItem_Click (OpenGL.Scene.SceneDesigner.SceneDesignerForm.cs)
        /// </remarks>
        public bool IsVisible
        {
            get { return m_nIsVisible; }
            // Visibility is saved in the file, but Copy leaves it alone, and ResetProperties does
            // not change it either.
            set { m_nIsVisible = value; }
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Copy the passed designer's properties into this designer's properties.
        /// </summary>
        /// <param name="cDesigner">
        /// (Designer) - The designer to copy.
        /// </param>
        /// <remarks>
        /// Used In:
        ///     Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public void Copy(Designer cDesigner)
        {
            // Copies settings only. IsVisible, TextureInformation, the bitmap and the GL names are
            // not copied, and no display list or texture is rebuilt. A null cDesigner throws on
            // the first property read.
            m_iMeshAlpha = cDesigner.MeshAlpha;
            m_colorMeshColor = cDesigner.MeshColor;
            m_iMeshWidth = cDesigner.MeshWidth;
            m_iMeshLength = cDesigner.MeshLength;
            m_iMeshLocationX = cDesigner.MeshLocationX;
            m_iMeshLocationY = cDesigner.MeshLocationY;
            m_iMeshLocationZ = cDesigner.MeshLocationZ;
            m_zTextureFilespec = cDesigner.TextureFilespec;
            m_nDoTextureFlipHorizontal = cDesigner.DoTextureFlipHorizontal;
            m_nDoTextureFlipVertical = cDesigner.DoTextureFlipVertical;
            m_nDoTextureRotate = cDesigner.DoTextureRotate;
            m_nDoTextureDrapeOverTerrain = cDesigner.DoTextureDrapeOverTerrain;
        }

        /// <summary>
        /// Default the designer.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     Designer ctor
        /// </remarks>
        public void Default()
        {
            // Default differs from ResetProperties only in also hiding the designer. That lets the
            // properties form reset values without changing visibility.
            this.ResetProperties();
            m_nIsVisible = false;
        }

        /// <summary>
        /// Resets the designer's properties to their default values.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     Designer.Default, Designer Properties (OpenGL.Scene.SceneDesigner.SceneDesignerPropertiesForm.cs)
        /// </remarks>
        public void ResetProperties()
        {
            // Only the stored settings are reset. The existing display list, texture and bitmap
            // keep showing the old values until the Update methods run.
            m_iMeshAlpha = MESHALPHA_DEFAULT;
            m_colorMeshColor = MESHCOLOR_DEFAULT;
            m_iMeshWidth = MESHWIDTH_DEFAULT;
            m_iMeshLength = MESHLENGTH_DEFAULT;
            m_iMeshLocationX = MESHLOCATION_DEFAULT;
            m_iMeshLocationY = MESHLOCATION_DEFAULT;
            m_iMeshLocationZ = MESHLOCATION_DEFAULT;
            m_zTextureFilespec = TEXTUREFILESPEC_DEFAULT;
            m_nDoTextureFlipHorizontal = DOTEXTUREFLIPHORIZONTAL_DEFAULT;
            m_nDoTextureFlipVertical = DOTEXTUREFLIPVERTICAL_DEFAULT;
            m_nDoTextureRotate = DOTEXTUREROTATE_DEFAULT;
            m_nDoTextureDrapeOverTerrain = DOTEXTUREDRAPE_DEFAULT;
            // The texture description goes back to the resource default even though the bitmap
            // loaded earlier is still held.
            m_zTextureInformation = Resources.z_Default;
        }

        /// <summary>
        /// Creates the OpenGL display list and the OpenGL texture for the designer.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     OpenGL.Scene.Almanac.Create
        /// </remarks>
        public void Create()
        {
            // update the display list
            this.UpdateDisplayList();

            // update the texture
            this.UpdateTextureList();

            // update the texture layout (flip horizontal/vertical, rotation)
            this.UpdateTextureLayout();
        }

        /// <summary>
        /// Updates the display list for the designer.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     Create, OpenGL.Scene.Almanac.Properties
        /// </remarks>
        public void UpdateDisplayList()
        {
            // dispose of the display list
            OpenGL.DisplayList.DeleteDisplayList(ref m_iDisplayList);

            // create a new display list
            m_iDisplayList = CreateDisplayList();
        }

        /// <summary>
        /// Updates the texture list for the designer.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     Create, OpenGL.Scene.Almanac.Properties
        /// </remarks>
        public void UpdateTextureList()
        {
            // dispose of the current texture list
            Texture.DeleteTextureList(TEXTURELISTNAME_COUNT, ref m_iaTextureList);

            // create a new texture list
            API.OpenGL32_glGenTextures(TEXTURELISTNAME_COUNT, m_iaTextureList);
            // A zero name means texture generation failed. The bitmap load is skipped, the
            // information text is not updated, and Render returns early because it checks this
            // name.
            if (m_iaTextureList[0] == 0) return;

            // dispose of the bitmap
            if (m_bmpBitmap != null) m_bmpBitmap.Dispose();

            // create a new bitmap
            m_bmpBitmap = Texture.Load(m_zTextureFilespec);

            // update the information
            m_zTextureInformation = QUAMERA.HMES.OpenGL.Texture.TextureInfo;
        }

        /// <summary>
        /// Updates the texture layout (flipping horizontal/vertical, rotation) for the designer.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     Create, OpenGL.Scene.Designer.Properties (OpenGL.Scene.SceneDesigner.SceneDesignerContainer.cs)
        /// </remarks>
        public void UpdateTextureLayout()
        {
            // m_bmpBitmap stays null until UpdateTextureList loads one. The clone below means each
            // call starts again from the unflipped source, so repeated calls never pile up flips.
            if (m_bmpBitmap == null) return;

            // clone bitmap in the texture list
            Bitmap bitmapClone = m_bmpBitmap.Clone(new Rectangle(0, 0, m_bmpBitmap.Width, m_bmpBitmap.Height), PixelFormat.Format32bppArgb);

            // process all the combinations of do: Flip H/V and Rotation
            if (m_nDoTextureFlipHorizontal == false && m_nDoTextureFlipVertical == false && m_nDoTextureRotate == false)
            {
                // Every layout includes a base vertical flip. With no options set, only that base
                // flip is applied.
                bitmapClone.RotateFlip(RotateFlipType.RotateNoneFlipY);
            }
            else if (m_nDoTextureFlipHorizontal == true && m_nDoTextureFlipVertical == false && m_nDoTextureRotate == false)
            {
                // The requested horizontal flip plus the base vertical flip gives FlipXY.
                bitmapClone.RotateFlip(RotateFlipType.RotateNoneFlipXY);
            }
            else if (m_nDoTextureFlipHorizontal == false && m_nDoTextureFlipVertical == false && m_nDoTextureRotate == true)
            {
                // The rotation is combined with the base vertical flip in a single RotateFlip
                // call.
                bitmapClone.RotateFlip(RotateFlipType.Rotate90FlipY);
            }
            else if (m_nDoTextureFlipHorizontal == true && m_nDoTextureFlipVertical == true && m_nDoTextureRotate == false)
            {
                // The requested vertical flip cancels the base FlipY, leaving only the horizontal
                // flip.
                bitmapClone.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            else if (m_nDoTextureFlipHorizontal == true && m_nDoTextureFlipVertical == false && m_nDoTextureRotate == true)
            {
                bitmapClone.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            else if (m_nDoTextureFlipHorizontal == false && m_nDoTextureFlipVertical == true && m_nDoTextureRotate == true)
            {
                bitmapClone.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            else if (m_nDoTextureFlipHorizontal == true && m_nDoTextureFlipVertical == true && m_nDoTextureRotate == true)
            {
                bitmapClone.RotateFlip(RotateFlipType.Rotate90FlipX);
            }

            // texture this bitmap
            Texture.Bind(bitmapClone, m_iaTextureList[0], true, API.GL_CLAMP_TO_EDGE);

            // dispose of the bitmap clone
            bitmapClone.Dispose();
        }

        /// <summary>
        /// Renders the designer by calling the transformations (translations needed + rotations) and the layout.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     OpenGL.Scene.Almanac.Render
        /// </remarks>
        public void Render()
        {
            // check the display list
            if (m_iDisplayList == 0 || m_iaTextureList[0] == 0) return;

            // save current settings
            API.OpenGL32_glPushMatrix();

            // translate this if necessary
            if (m_iMeshLocationX != MESHLOCATION_DEFAULT || m_iMeshLocationY != MESHLOCATION_DEFAULT || m_iMeshLocationZ != MESHLOCATION_DEFAULT)
            {
                // The plane is built centred on the origin, so this moves its centre. The
                // int-to-float conversion is exact across the location range, whose largest
                // magnitude 5242880 is below 2^24. An all-zero location skips the call because the
                // translation would be identity.
                API.OpenGL32_glTranslatef(m_iMeshLocationX, m_iMeshLocationY, m_iMeshLocationZ);
            }

            // enable this designer
            API.OpenGL32_glEnable(API.GL_TEXTURE_2D);
            // The texture is bound here rather than compiled into the display list. That is why
            // UpdateTextureList and UpdateTextureLayout take effect without rebuilding the list.
            API.OpenGL32_glBindTexture(API.GL_TEXTURE_2D, m_iaTextureList[0]);

            // call the display list
            API.OpenGL32_glCallList(m_iDisplayList);

            // disable this designer
            API.OpenGL32_glBindTexture(API.GL_TEXTURE_2D, 0);
            // Texturing is unbound and disabled again so later scene objects are not drawn with
            // this image.
            API.OpenGL32_glDisable(API.GL_TEXTURE_2D);

            // restore settings
            API.OpenGL32_glPopMatrix();
        }

        /// <summary>
        /// Reads the designer information from the opened binary file.
        /// </summary>
        /// <param name="binaryReader">
        /// (System.IO.BinaryReader) - The opened binary file.
        /// </param>
        /// <remarks>
        /// Used In:
        ///     Open OpenGL Scene Designer FileMenuItem_Click (OpenGL.Scene.SceneDesigner.SceneDesignerForm.cs)
        /// </remarks>
        public void ReadBlock(BinaryReader binaryReader)
        {
            // block size field
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                // The size check failed. The properties are not read and the designer keeps its
                // current values.
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                // ValidateProperties is also skipped on this path, but the values kept are the
                // ones already in memory.
                return;
            }

            // block name, version fields
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                // The name or version check failed. The block is skipped and the current values
                // stay in place.
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // properties
            m_iMeshAlpha = binaryReader.ReadInt32();
            // Fields are read in exactly the order WriteBlock writes them, with no tags.
            // Reordering either method alone misreads every later field.
            m_colorMeshColor = FileIO.Binary.ReadColor(binaryReader);
            m_iMeshWidth = binaryReader.ReadInt32();
            m_iMeshLength = binaryReader.ReadInt32();
            m_iMeshLocationX = binaryReader.ReadInt32();
            m_iMeshLocationY = binaryReader.ReadInt32();
            m_iMeshLocationZ = binaryReader.ReadInt32();
            // The 256 here must match the length WriteString uses, or every field after the
            // filespec shifts.
            m_zTextureFilespec = FileIO.Binary.ReadString(binaryReader, 256);
            m_nDoTextureFlipHorizontal = FileIO.Binary.ReadBool(binaryReader);
            m_nDoTextureFlipVertical = FileIO.Binary.ReadBool(binaryReader);
            m_nDoTextureRotate = FileIO.Binary.ReadBool(binaryReader);
            m_nDoTextureDrapeOverTerrain = FileIO.Binary.ReadBool(binaryReader);
            // Visibility is restored from the file, unlike Copy, which leaves it unchanged.
            m_nIsVisible = FileIO.Binary.ReadBool(binaryReader);
            // This reads FILE_BLOCK_PADDING bytes, which is zero at the current value. It must
            // equal what WritePadding writes.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // block end field
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                // block end does not match
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // validate properties
            this.ValidateProperties();
        }

        /// <summary>
        /// Writes the designer information to the open binary file.
        /// </summary>
        /// <param name="binaryWriter">
        /// (System.IO.BinaryWriter) - The open binary file.
        /// </param>
        /// <remarks>
        /// Used In:
        ///     Save Scene FileMenuItem_Click (OpenGL.Scene.SceneDesigner.SceneDesignerForm.cs)
        /// </remarks>
        public bool WriteBlock(BinaryWriter binaryWriter)
        {
            // block size field
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // block name, version fields
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // write properties
            binaryWriter.Write(m_iMeshAlpha);
            // This sequence mirrors ReadBlock field for field. Any change here needs the same
            // change there, plus a new block version.
            FileIO.Binary.WriteColor(binaryWriter, m_colorMeshColor);
            binaryWriter.Write(m_iMeshWidth);
            binaryWriter.Write(m_iMeshLength);
            binaryWriter.Write(m_iMeshLocationX);
            binaryWriter.Write(m_iMeshLocationY);
            binaryWriter.Write(m_iMeshLocationZ);
            // This uses the same fixed 256 length that ReadBlock reads back.
            FileIO.Binary.WriteString(binaryWriter, m_zTextureFilespec, 256);
            FileIO.Binary.WriteBool(binaryWriter, m_nDoTextureFlipHorizontal);
            FileIO.Binary.WriteBool(binaryWriter, m_nDoTextureFlipVertical);
            FileIO.Binary.WriteBool(binaryWriter, m_nDoTextureRotate);
            FileIO.Binary.WriteBool(binaryWriter, m_nDoTextureDrapeOverTerrain);
            // Visibility is saved so that ReadBlock can restore it.
            FileIO.Binary.WriteBool(binaryWriter, m_nIsVisible);
            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // block end field
            Common.WriteDataBlockEndFields(binaryWriter);

            // Every path returns true. A failed write surfaces as an exception from the writer,
            // not as false.
            return true;
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Creates the OpenGL display list for the designer.
        /// </summary>
        /// <returns>
        /// An integer value representing the OpenGL display list index.
        /// </returns>
        /// <remarks>
        /// Used In:
        ///     UpdateDisplayList
        /// </remarks>
        private int CreateDisplayList()
        {
            // generate an OpenGL display list name
            int iDisplayList = API.OpenGL32_glGenLists(1);
            // glGenLists returns 0 when it cannot allocate a list. Returning 0 here makes Render
            // skip drawing.
            if (iDisplayList == 0) return 0;

            // start half-width
            float faHalfWidth = (float)(m_iMeshWidth / 2.0);

            // start half-length
            float faHalfLength = (float)(m_iMeshLength / 2.0);

            // start left
            float faLeft = -faHalfWidth;
            
            // start front
            float faFront = -faHalfLength;

            // begin display list
            API.OpenGL32_glNewList(iDisplayList, API.GL_COMPILE);

            // enable blending
            API.OpenGL32_glEnable(API.GL_BLEND);

            // set color
            API.OpenGL32_glColor4f(m_colorMeshColor, m_iMeshAlpha);

            // draw the mesh triangle strip (in strip order)
            API.OpenGL32_glBegin(API.GL_TRIANGLE_STRIP);
                // The plane lies flat at y = 0, centred on the origin. With the default width
                // 2621440, x runs from -1310720 to 1310720. s runs from 0 at the left to 1 at the
                // right, and t from 1 at the front (negative z) to 0 at the back.
                API.OpenGL32_glTexCoord2f(0.0f, 1.0f);
                API.OpenGL32_glVertex3f(faLeft, 0.0f, faFront);
                API.OpenGL32_glTexCoord2f(0.0f, 0.0f);
                API.OpenGL32_glVertex3f(faLeft, 0.0f, faHalfLength);
                API.OpenGL32_glTexCoord2f(1.0f, 1.0f);
                API.OpenGL32_glVertex3f(faHalfWidth, 0.0f, faFront);
                API.OpenGL32_glTexCoord2f(1.0f, 0.0f);
                API.OpenGL32_glVertex3f(faHalfWidth, 0.0f, faHalfLength);
                // The last four vertices repeat the corners in the order right-front, right-back,
                // left-front, left-back. The first two triangles they form with earlier vertices
                // have zero area. The last two cover the same rectangle with the opposite winding,
                // so a face points each way if face culling is enabled.
                API.OpenGL32_glTexCoord2f(1.0f, 1.0f);
                API.OpenGL32_glVertex3f(faHalfWidth, 0.0f, faFront);
                API.OpenGL32_glTexCoord2f(1.0f, 0.0f);
                API.OpenGL32_glVertex3f(faHalfWidth, 0.0f, faHalfLength);
                API.OpenGL32_glTexCoord2f(0.0f, 1.0f);
                API.OpenGL32_glVertex3f(faLeft, 0.0f, faFront);
                API.OpenGL32_glTexCoord2f(0.0f, 0.0f);
                API.OpenGL32_glVertex3f(faLeft, 0.0f, faHalfLength);
            API.OpenGL32_glEnd();

            // disable blending
            API.OpenGL32_glDisable(API.GL_BLEND);

            // end display list
            API.OpenGL32_glEndList();

            // The caller owns the returned name. UpdateDisplayList deletes the previous list
            // before calling this.
            return iDisplayList;
        }

        /// <summary>
        /// Validates the designer's properties.
        /// </summary>
        /// <remarks>
        /// Used In:
        ///     ReadBlock
        /// </remarks>
        private void ValidateProperties()
        {
            // validate the designer's mesh alpha value
            m_iMeshAlpha = Numberx.Clamp(m_iMeshAlpha, MESHALPHA_MINIMUM, MESHALPHA_MAXIMUM);

            // validate the designer's mesh color value
            m_colorMeshColor = Color.FromArgb(0, m_colorMeshColor);

            // validate the designer's mesh width value
            m_iMeshWidth = Numberx.Clamp(m_iMeshWidth, MESHWIDTH_MINIMUM, MESHWIDTH_MAXIMUM);

            // validate the designer's mesh length value
            m_iMeshLength = Numberx.Clamp(m_iMeshLength, MESHLENGTH_MINIMUM, MESHLENGTH_MAXIMUM);

            // validate the designer's mesh location x/y/z values
            m_iMeshLocationX = Numberx.Clamp(m_iMeshLocationX, MESHLOCATION_MINIMUM, MESHLOCATION_MAXIMUM);
            // Each axis uses the same limits. MESHLOCATION_MAXIMUM (5242880) is half of
            // MESHWIDTH_MAXIMUM (10485760).
            m_iMeshLocationY = Numberx.Clamp(m_iMeshLocationY, MESHLOCATION_MINIMUM, MESHLOCATION_MAXIMUM);
            // This runs even when the block's end fields failed to match, so the stored values
            // still pass through validation.
            m_iMeshLocationZ = Numberx.Clamp(m_iMeshLocationZ, MESHLOCATION_MINIMUM, MESHLOCATION_MAXIMUM);
        }
        #endregion
    }
}
