/*
 * Draws a Datamap as a flat, textured rectangle in an OpenGL scene. Create first compiles a
 * display list for a quad on the y = 0 plane. The quad is centered on the origin and sized by the
 * Datamap's width and length times the given spacings. Create then builds the texture by
 * resampling the Datamap into a square grid, flipping it vertically, converting it to a 32-bit
 * ARGB bitmap and uploading it. Render draws only when both GL handles are nonzero, and every
 * rebuild deletes the previous handle before making a new one.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;

using QUAMERA.HMES.Material;
using QUAMERA.HMES.Modifier;

#endregion

namespace QUAMERA.HMES.OpenGL.Scene
{
    class TexturePlane : IDisposable
    {
        #region Constants
        public static readonly Color MESHCOLOR_DEFAULT = Color.White;
        #endregion
        #region Enumarations
        /// <summary>
        /// Each member's value is its index in TextureSizeList, and the edge length it selects is
        /// 512 doubled that many times, e.g. S4096 = 3 gives 512 × 2 × 2 × 2 = 4096.
        /// </summary>
        public enum ETextureSize
        {
            S512 = 0,
            S1024 = 1,
            S2048 = 2,
            S4096 = 3,
            S8192 = 4,
            S16384 = 5,
        }
        #endregion
        #region Constants
        public const bool ISVISIBLE_DEFAULT = true;
        public const ETextureSize TEXTURESIZE_DEFAULT = ETextureSize.S1024;
        public const ETextureSize TEXTURESIZE_MINIMUM = ETextureSize.S512;
        public const ETextureSize TEXTURESIZE_MAXIMUM = ETextureSize.S16384;
        /// <summary>
        /// Equals the number of ETextureSize members and of TextureSizeList entries.
        /// </summary>
        public const int TEXTURESIZE_COUNT = 6;
        #endregion
        #region Arrays
        /// <summary>
        /// Labels are in ETextureSize value order, so value 2 (S2048) lines up with the third
        /// entry.
        /// </summary>
        public static string[] TextureSizeList = new string[]
         {
            "512 × 512",
            "1024 × 1024",
            "2048 × 2048",
            "4096 × 4096",
            "8192 × 8192",
            "16384 × 16384",
        };
        #endregion
        #region Variables
        #region Constants
        private const int TEXTURELISTNAME_COUNT = 1;
        #endregion
        /// <summary>
        /// Zero means no display list exists; Render tests it before drawing.
        /// </summary>
        private int m_iDisplayList;
        /// <summary>
        /// An array of one because glGenTextures fills an array; only element 0 is read, and 0
        /// there means no texture.
        /// </summary>
        private int[] m_iaTextureList = new int[TEXTURELISTNAME_COUNT];
        /// <summary>
        /// The bitmap uploaded by the last UpdateTextureList, kept until the next rebuild or an
        /// explicit Dispose.
        /// </summary>
        private Bitmap m_bmpBitmap;
        private Datamap m_cDatamap;
        private Color m_colorMeshColor;
        private ETextureSize m_eTextureSize;
        private bool m_nIsVisible;
        #region Modifiers
        /// <summary>
        /// Both modifiers are created once and reused by every texture rebuild.
        /// </summary>
        FlipVertical m_cFlipVertical = new FlipVertical();
        Resample m_cResample = new Resample();
        #endregion
        #endregion
        #region Constructors
        public TexturePlane()
        {
            Default();
        }
        #endregion
        #region Destructors
        ~TexturePlane()
        {
            //------------------------------------------------------------------------------------
            //If Dispose wasn't called, Dispose(false) is called by the garbage collector.
            Dispose(false);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Setting the Datamap rebuilds nothing; call Create afterwards so the plane reflects the
        /// new data.
        /// </summary>
        public Datamap Datamap
        {
            get { return m_cDatamap; }
            set { m_cDatamap = value; }
        }
        /// <summary>
        /// Only read while the display list is compiled, because the color is baked into the list;
        /// a new color shows after UpdateDisplayList or Create.
        /// </summary>
        public Color MeshColor
        {
            get { return m_colorMeshColor; }
            set { m_colorMeshColor = value; }
        }
        public ETextureSize eTextureSize
        {
            get { return m_eTextureSize; }
            // Rebuilds the texture at once but discards the bool result; with no Datamap loaded
            // the rebuild returns false and the size is used at the next Create.
            set
            {
                m_eTextureSize = value;
                //--------------------------------------------------------------------------------
                UpdateTextureList();
            }
        }
        /// <summary>
        /// Render does not read this flag, so callers decide whether to draw.
        /// </summary>
        [BrowsableAttribute(false),
         DefaultValueAttribute(ISVISIBLE_DEFAULT)]
        public bool IsVisible
        {
            get { return m_nIsVisible; }
            set { m_nIsVisible = value; }
        }
        #endregion
        #region Methods
        public void Dispose()
        {
            Dispose(true);
            //--------------------------------------------------------------------------------
            //Take this object off the finalization queue and prevent finalization code for this object 
            //from executing a second time.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The bitmap is disposed only on the explicit path, following the dispose pattern in which
        /// other managed objects are not touched from the finalizer; the display list and texture
        /// deletes run on both paths.
        /// </summary>
        protected virtual void Dispose(bool nExplicitDispose)
        {
            //------------------------------------------------------------------------------------
            //If disposing equals true, dispose all managed and unmanaged resources.
            if (nExplicitDispose && m_bmpBitmap != null) m_bmpBitmap.Dispose();
            //------------------------------------------------------------------------------------
            DisplayList.DeleteDisplayList(ref m_iDisplayList);
            Texture.DeleteTextureList(TEXTURELISTNAME_COUNT, ref m_iaTextureList);
        }
        public void Default()
        {
            ResetProperties();
            //--------------------------------------------------------------------------------
            m_nIsVisible = ISVISIBLE_DEFAULT;
        }
        /// <summary>
        /// Writes the fields directly rather than through the eTextureSize setter, so no GL calls
        /// are made here and the constructor needs no GL context.
        /// </summary>
        public void ResetProperties()
        {
            m_colorMeshColor = MESHCOLOR_DEFAULT;
            m_eTextureSize = ETextureSize.S1024;
        }
        /// <summary>
        /// Returns false at the first failing step; a step already completed is not rolled back.
        /// </summary>
        public bool Create(int iSpacingX, int iSpacingZ)
        {
            if (Datamap.IsNullOrEmpty(m_cDatamap)) return false;
            //------------------------------------------------------------------------------------
            if (!UpdateDisplayList(iSpacingX, iSpacingZ)) return false;
            if (!UpdateTextureList()) return false;
            //------------------------------------------------------------------------------------
            return true;
        }
        public bool UpdateDisplayList(int iSpacingX, int iSpacingZ)
        {
            if (Datamap.IsNullOrEmpty(m_cDatamap)) return false;
            //------------------------------------------------------------------------------------
            DisplayList.DeleteDisplayList(ref m_iDisplayList);
            //------------------------------------------------------------------------------------
            int nWidth = m_cDatamap.Width * iSpacingX;
            // Example: a Datamap 100 wide and 50 long with spacings 2 and 4 gives a 200 × 200 quad
            // spanning −100 to 100 on both X and Z.
            int nHeight = m_cDatamap.Length * iSpacingZ;
            //------------------------------------------------------------------------------------
            m_iDisplayList = CreateDisplayList(nWidth, nHeight);
            // The old list was already deleted, so after this failure Render draws nothing until a
            // later rebuild succeeds.
            if (m_iDisplayList == 0) return false;
            //------------------------------------------------------------------------------------
            return true;
        }
        public bool UpdateTextureList()
        {
            //------------------------------------------------------------------------------------
            if (Datamap.IsNullOrEmpty(m_cDatamap)) return false;
            //------------------------------------------------------------------------------------
            Texture.DeleteTextureList(TEXTURELISTNAME_COUNT, ref m_iaTextureList);
            // A fresh texture name for every rebuild, since the previous one was deleted just
            // above.
            API.OpenGL32_glGenTextures(TEXTURELISTNAME_COUNT, m_iaTextureList);
            if (m_iaTextureList[0] == 0) return false;
            //------------------------------------------------------------------------------------
            if (m_bmpBitmap != null) m_bmpBitmap.Dispose();
            //------------------------------------------------------------------------------------
            Datamap cDatamapTexture = new Datamap();
            // Each case resamples the whole Datamap into a square grid of the chosen edge length
            // at normal quality and creates a matching 32-bit ARGB bitmap; S16384 needs 16384 ×
            // 16384 × 4 = 1,073,741,824 bytes for the bitmap alone.
            switch (m_eTextureSize)
            {
                case (ETextureSize.S512):
                    if (!cDatamapTexture.Allocate(512, 512)) return false;
                    if (!m_cResample.Execute(m_cDatamap, cDatamapTexture, Resample.EQuality.Normal, null)) return false;
                    m_bmpBitmap = new Bitmap(512, 512, PixelFormat.Format32bppArgb);
                    break;
                case (ETextureSize.S1024):
                    if (!cDatamapTexture.Allocate(1024, 1024)) return false;
                    if (!m_cResample.Execute(m_cDatamap, cDatamapTexture, Resample.EQuality.Normal, null)) return false;
                    m_bmpBitmap = new Bitmap(1024, 1024, PixelFormat.Format32bppArgb);
                    break;
                case (ETextureSize.S2048):
                    if (!cDatamapTexture.Allocate(2048, 2048)) return false;
                    if (!m_cResample.Execute(m_cDatamap, cDatamapTexture, Resample.EQuality.Normal, null)) return false;
                    m_bmpBitmap = new Bitmap(2048, 2048, PixelFormat.Format32bppArgb);
                    break;
                case (ETextureSize.S4096):
                // Any value outside the named members, such as a cast integer 7, lands here and
                // builds a 4096 texture.
                default:
                    if (!cDatamapTexture.Allocate(4096, 4096)) return false;
                    if (!m_cResample.Execute(m_cDatamap, cDatamapTexture, Resample.EQuality.Normal, null)) return false;
                    m_bmpBitmap = new Bitmap(4096, 4096, PixelFormat.Format32bppArgb);
                    break;
                case (ETextureSize.S8192):
                    if (!cDatamapTexture.Allocate(8192, 8192)) return false;
                    if (!m_cResample.Execute(m_cDatamap, cDatamapTexture, Resample.EQuality.Normal, null)) return false;
                    m_bmpBitmap = new Bitmap(8192, 8192, PixelFormat.Format32bppArgb);
                    break;
                case (ETextureSize.S16384):
                    if (!cDatamapTexture.Allocate(16384, 16384)) return false;
                    if (!m_cResample.Execute(m_cDatamap, cDatamapTexture, Resample.EQuality.Normal, null)) return false;
                    m_bmpBitmap = new Bitmap(16384, 16384, PixelFormat.Format32bppArgb);
                    break;
            }
            //------------------------------------------------------------------------------------
            m_cFlipVertical.Execute(cDatamapTexture, null);
            // The grid was flipped vertically just before this conversion, and the flip's result
            // is not checked; a failed conversion returns before anything is uploaded.
            if (!cDatamapTexture.ToBitmap(m_bmpBitmap, default(Colorset), false, true)) return false;
            //------------------------------------------------------------------------------------
            Texture.Bind(m_bmpBitmap, m_iaTextureList[0], true, API.OpenGL32_eTextureWrapMode.ClampToEdge);
            //------------------------------------------------------------------------------------
            cDatamapTexture.Release();
            // Only the temporary grid is freed; the bitmap stays in m_bmpBitmap after the upload.
            cDatamapTexture = null;
            //------------------------------------------------------------------------------------
            return true;
        }
        public void Render()
        {
            // Texturing is switched on only around the list call, and the texture is unbound
            // afterwards, so objects drawn later are not textured by this plane.
            if (m_iDisplayList == 0 || m_iaTextureList[0] == 0) return;
            //------------------------------------------------------------------------------------
            API.OpenGL32_glPushMatrix();
            //------------------------------------------------------------------------------------
            API.OpenGL32_glEnable(API.OpenGL32_eEnableCap.Texture2D);
            //------------------------------------------------------------------------------------
            API.OpenGL32_glBindTexture(API.OpenGL32_eTextureTarget.Texture2D, m_iaTextureList[0]);
            API.OpenGL32_glCallList(m_iDisplayList);
            API.OpenGL32_glBindTexture(API.OpenGL32_eTextureTarget.Texture2D, 0);
            //------------------------------------------------------------------------------------
            API.OpenGL32_glDisable(API.OpenGL32_eEnableCap.Texture2D);
            //------------------------------------------------------------------------------------
            API.OpenGL32_glPopMatrix();
        }
        private int CreateDisplayList(int iWidth, int iLength)
        {
            // Returns 0 when no list name is available, which callers treat as failure.
            int iDisplayList = API.OpenGL32_glGenLists(1);
            if (iDisplayList == 0) return 0;
            //------------------------------------------------------------------------------------
            float fXmin = (float)iWidth / 2.0F;
            // fXmin is the positive half-size and fXmax the negative one, e.g. iWidth 200 gives
            // fXmin 100 and fXmax −100.
            float fZmin = (float)iLength / 2.0F;
            float fXmax = -fXmin;
            float fZmax = -fZmin;
            //------------------------------------------------------------------------------------
            API.OpenGL32_glNewList(iDisplayList, API.OpenGL32_eListMode.Compile);
            //------------------------------------------------------------------------------------
            API.OpenGL32_glEnable(API.OpenGL32_eEnableCap.Blend);
            // The color is recorded into the list at compile time, not read at render time.
            API.OpenGL32_glColor4f(m_colorMeshColor, 255);
            // Of the eight strip vertices, the first four cover the quad, and vertices five and
            // six repeat three and four, giving two zero-area triangles. The last two return to
            // the first corners, so the quad is covered again with reversed winding and one pass
            // faces each side when back-face culling is on.
            API.OpenGL32_glBegin(API.OpenGL32_ePrimitiveType.TriangleStrip);
            // Texture U runs from 0 at negative X to 1 at positive X, and V is 1 at negative Z and
            // 0 at positive Z.
            API.OpenGL32_glTexCoord2f(0.0F, 1.0F);
            API.OpenGL32_glVertex3f(fXmax, 0.0F, fZmax);
            API.OpenGL32_glTexCoord2f(0.0F, 0.0F);
            API.OpenGL32_glVertex3f(fXmax, 0.0F, fZmin);
            API.OpenGL32_glTexCoord2f(1.0F, 1.0F);
            API.OpenGL32_glVertex3f(fXmin, 0.0F, fZmax);
            API.OpenGL32_glTexCoord2f(1.0F, 0.0F);
            API.OpenGL32_glVertex3f(fXmin, 0.0F, fZmin);

            API.OpenGL32_glTexCoord2f(1.0F, 1.0F);
            API.OpenGL32_glVertex3f(fXmin, 0.0F, fZmax);
            API.OpenGL32_glTexCoord2f(1.0F, 0.0F);
            API.OpenGL32_glVertex3f(fXmin, 0.0F, fZmin);
            API.OpenGL32_glTexCoord2f(0.0F, 1.0F);
            API.OpenGL32_glVertex3f(fXmax, 0.0F, fZmax);
            API.OpenGL32_glTexCoord2f(0.0F, 0.0F);
            API.OpenGL32_glVertex3f(fXmax, 0.0F, fZmin);
            API.OpenGL32_glEnd();
            // Blend is enabled and disabled inside the list, so each call of the list leaves
            // blending off even if it was on before.
            API.OpenGL32_glDisable(API.OpenGL32_eEnableCap.Blend);
            //------------------------------------------------------------------------------------
            API.OpenGL32_glEndList();
            //------------------------------------------------------------------------------------
            return iDisplayList;
        }
        #endregion
    }
}
