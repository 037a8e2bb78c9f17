namespace QUAMERA.HMES.Material
{  
    /// <summary>
    /// Encapsulates the global 4-layer color mapping object used by the Terrain Viewer to create a schematic terrain color map.
    /// </summary>
    /// <remarks>
    /// The Terrain Viewer allows the user to overlay a 4-layer color map (maximum) on top of a rendered terrain viewbitmap. The Layer
    /// class maintains a RGB talletts of the 4 color overlays based their strengths.
    /// </remarks>
    static class Layer
    {

        /// <summary>
        /// Gray scale talletts (0..255) for the 4 color overlay layers.
        /// </summary>
        private static byte[] m_baGrayLayer1;
        private static byte[] m_baGrayLayer2;
        private static byte[] m_baGrayLayer3;
        private static byte[] m_baGrayLayer4;
        
        /// <summary>
        /// Working ABGR colormap (hence the uint) that is feed directly to the terrain viewer screen bitmap each time the
        /// viewscreen update.
        /// </summary>
        private static uint[] m_uiaABGRColormap;
        
        // Palletizer filepecs for each layer map.
        private static string m_zLayer1Filespec;
        private static string m_zLayer2Filespec;
        private static string m_zLayer3Filespec;
        private static string m_zLayer4Filespec;

        // Base color for each layer.
        private static System.Drawing.Color m_colorLayer1Color;
        private static System.Drawing.Color m_colorLayer2Color;
        private static System.Drawing.Color m_colorLayer3Color;
        private static System.Drawing.Color m_colorLayer4Color;
        private static System.Drawing.Color m_colorBaseColor;

        private static int m_iTerrainWidth;
        private static int m_iTerrainLength;
        #region Public Properties

        /// <summary>
        /// Read only access for the ABGR colormap.
        /// </summary>
        public static uint[] ABGRArray
        {
            // This returns the live array, not a copy. Update rewrites it in place, and it may be
            // null.
            get { return m_uiaABGRColormap; }
        }

        public static string Layer1Filespec
        {
            set { m_zLayer1Filespec = value; }
            get { return m_zLayer1Filespec; }
        }

        public static string Layer2Filespec
        {
            set { m_zLayer2Filespec = value; }
            get { return m_zLayer2Filespec; }
        }

        public static string Layer3Filespec
        {
            set { m_zLayer3Filespec = value; }
            get { return m_zLayer3Filespec; }
        }

        public static string Layer4Filespec
        {
            set { m_zLayer4Filespec = value; }
            get { return m_zLayer4Filespec; }
        }

        public static System.Drawing.Color Layer1Color
        {
            set { m_colorLayer1Color = value; }
            get { return m_colorLayer1Color; }
        }

        public static System.Drawing.Color Layer2Color
        {
            set { m_colorLayer2Color = value; }
            get { return m_colorLayer2Color; }
        }

        public static System.Drawing.Color Layer3Color
        {
            set { m_colorLayer3Color = value; }
            get { return m_colorLayer3Color; }
        }

        public static System.Drawing.Color Layer4Color
        {
            set { m_colorLayer4Color = value; }
            get { return m_colorLayer4Color; }
        }

        public static System.Drawing.Color BaseColor
        {
            set { m_colorBaseColor = value; }
            get { return m_colorBaseColor; }
        }

       #endregion

        /// <summary>
        /// Initialize the layer from a start state.
        /// </summary>
        public static void Default()
        {
            // The colormap, layer arrays and stored terrain sizes are cleared here.
            m_iTerrainWidth = 0;
            m_iTerrainLength = 0;
            m_baGrayLayer1 = null;
            m_baGrayLayer2 = null;
            m_baGrayLayer3 = null;
            m_baGrayLayer4 = null;
            m_uiaABGRColormap = null;
            m_zLayer1Filespec = null;
            m_zLayer2Filespec = null;
            m_zLayer3Filespec = null;
            m_zLayer4Filespec = null;
            m_colorLayer1Color = System.Drawing.Color.Red;
            m_colorLayer2Color = System.Drawing.Color.Green;
            m_colorLayer3Color = System.Drawing.Color.Blue;
            m_colorLayer4Color = System.Drawing.Color.Yellow;
            m_colorBaseColor = System.Drawing.Color.Black;
        }//Default

        /// <summary>
        /// (CreateTerrainViewer) Allocates arrays for the 4 layer masks and the colormap that will displayed on viewscreen/export and returns true if successful.
        /// </summary>
        /// <remarks>
        /// This is called from the Terrainviewer when it is displayed for the first time and after a close and then re-open.
        /// </remarks>
        public static bool Create(int iTerrainWidth, int iTerrainLength)
        {
            bool bAnyLayerAvailable = false;

            if (iTerrainWidth == 0) { return false; }
            if (iTerrainLength == 0) { return false; }

            // One byte per cell per layer and one uint per cell for the colormap. The width*length
            // product is not checked for overflow.
            int iTerrainSiz = iTerrainLength * iTerrainWidth;
            try
            {
                // A layer is enabled only by a non-null, non-empty filespec. Set the filespecs
                // before calling Create, because layers are allocated from them here.
                if (m_zLayer1Filespec != null && m_zLayer1Filespec.Length > 0)
                {
                    m_baGrayLayer1 = new byte[iTerrainSiz]; bAnyLayerAvailable = true;
                }
                else
                { m_baGrayLayer1 = null; }

                if (m_zLayer2Filespec != null && m_zLayer2Filespec.Length > 0)
                {
                    m_baGrayLayer2 = new byte[iTerrainSiz]; bAnyLayerAvailable = true;
                }
                else
                { m_baGrayLayer2 = null; }

                if (m_zLayer3Filespec != null && m_zLayer3Filespec.Length > 0)
                {
                    m_baGrayLayer3 = new byte[iTerrainSiz]; bAnyLayerAvailable = true;
                }
                else
                { m_baGrayLayer3 = null; }

                if (m_zLayer4Filespec != null && m_zLayer4Filespec.Length > 0)
                {
                    m_baGrayLayer4 = new byte[iTerrainSiz]; bAnyLayerAvailable = true;
                }
                else
                { m_baGrayLayer4 = null; }

                if (bAnyLayerAvailable)
                {
                    m_uiaABGRColormap = new uint[iTerrainSiz];
                }
                else
                { m_uiaABGRColormap = null; m_iTerrainWidth = 0; m_iTerrainLength = 0; return true; }

            }   // end of try
            catch
            {
                // A failed allocation clears the filespecs as well, so every layer stays disabled
                // until new filespecs are set.
                m_zLayer1Filespec = null;
                m_zLayer2Filespec = null;
                m_zLayer3Filespec = null;
                m_zLayer4Filespec = null;

                m_baGrayLayer1 = null;
                m_baGrayLayer2 = null;
                m_baGrayLayer3 = null;
                m_baGrayLayer4 = null;
                m_uiaABGRColormap = null;
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            // Disabled layers pass a null filespec and a null buffer to the loader.
            GDIImage.Imagemapx.LoadImageToByteArray(m_zLayer1Filespec, m_baGrayLayer1, iTerrainWidth, iTerrainLength, true);
            GDIImage.Imagemapx.LoadImageToByteArray(m_zLayer2Filespec, m_baGrayLayer2, iTerrainWidth, iTerrainLength, true);
            GDIImage.Imagemapx.LoadImageToByteArray(m_zLayer3Filespec, m_baGrayLayer3, iTerrainWidth, iTerrainLength, true);
            GDIImage.Imagemapx.LoadImageToByteArray(m_zLayer4Filespec, m_baGrayLayer4, iTerrainWidth, iTerrainLength, true);

            // These sizes are stored only after allocation and loading, so Update sees new sizes
            // only together with the matching arrays.
            m_iTerrainWidth = iTerrainWidth;
            m_iTerrainLength = iTerrainLength;

            Update();
            return true;

        }//Create

        public static void Update()
        {
            // Width and length are stored only after Create succeeds with at least one layer, so
            // zero here means there is nothing to build.
            if (m_iTerrainWidth == 0) { return; }
            if (m_iTerrainLength == 0) { return; }

            int i;
            int iTerrainSiz = m_iTerrainWidth * m_iTerrainLength;

            float r, g, b;
            float fScale1, fScale2, fScale3, fScale4, fScale5;

            // These locals carry colour-style prefixes, but they always hold Layer1..Layer4 in
            // that order, whatever colours the user picked.
            float bR = (float)m_colorLayer1Color.R;
            float bG = (float)m_colorLayer1Color.G;
            float bB = (float)m_colorLayer1Color.B;

            float rR = (float)m_colorLayer2Color.R;
            float rG = (float)m_colorLayer2Color.G;
            float rB = (float)m_colorLayer2Color.B;

            float gR = (float)m_colorLayer3Color.R;
            float gG = (float)m_colorLayer3Color.G;
            float gB = (float)m_colorLayer3Color.B;

            float yR = (float)m_colorLayer4Color.R;
            float yG = (float)m_colorLayer4Color.G;
            float yB = (float)m_colorLayer4Color.B;

            float gray5R = (float)m_colorBaseColor.R;
            float gray5G = (float)m_colorBaseColor.G;
            float gray5B = (float)m_colorBaseColor.B;

            // Indexing assumes every non-null layer array and the colormap hold at least
            // width*length entries, as allocated together in Create. Changing the size fields
            // without calling Create would break this.
            for (i = 0; i < iTerrainSiz; i++)
            {
                // A null layer array means that layer has no filespec, so it adds nothing and
                // leaves its share to the base colour.
                if (m_baGrayLayer1 == null) { fScale1 = 0; } else { fScale1 = m_baGrayLayer1[i]; }
                if (m_baGrayLayer2 == null) { fScale2 = 0; } else { fScale2 = m_baGrayLayer2[i]; }
                if (m_baGrayLayer3 == null) { fScale3 = 0; } else { fScale3 = m_baGrayLayer3[i]; }
                if (m_baGrayLayer4 == null) { fScale4 = 0; } else { fScale4 = m_baGrayLayer4[i]; }

                // The base colour gets whatever weight the four layers leave out of 255. When the
                // layer sum reaches or passes 255 the base weight is clamped to 0, so the base
                // colour does not show there. Example: strengths 100, 80, 0, 0 give a base weight
                // of 75.
                fScale5 = 255f - (fScale1 + fScale2 + fScale3 + fScale4);
                if (fScale5 < 0) { fScale5 = 0; }

                // Normalize
                fScale1 /= 255f; fScale2 /= 255f; fScale3 /= 255f; fScale4 /= 255f; fScale5 /= 255f;

                r = bR * fScale1 + rR * fScale2 + gR * fScale3 + yR * fScale4 + gray5R * fScale5; 
                g = bG * fScale1 + rG * fScale2 + gG * fScale3 + yG * fScale4 + gray5G * fScale5; 
                b = bB * fScale1 + rB * fScale2 + gB * fScale3 + yB * fScale4 + gray5B * fScale5;

                // Clamping is needed because the layer weights are not capped. Strengths 200 and
                // 200 on two pure-red layers give r = 400 before the clamp, and casting that to
                // uint unclamped would spill into the green byte.
                if (r < 0) r = 0; if (r > 255) r = 255;
                if (g < 0) g = 0; if (g > 255) g = 255;
                if (b < 0) b = 0; if (b > 255) b = 255;

                // Packs opaque ABGR: 4278190080u is 0xFF000000 (alpha 255), then blue in bits
                // 16-23, green in 8-15, red in 0-7. Example r=200, g=100, b=50 gives 0xFF3264C8.
                m_uiaABGRColormap[i] = 4278190080u + (((uint)b) << 16) + (((uint)g) << 8) + ((uint)r);
            }   // for i

            return;
        } // Update

    }//Layer
}
