/*
 * Turns a splatmap image into an opaque preview colour array by blending five plane colours.
 * Create allocates a splatmap array and a colormap array of width × length entries, fills the
 * splatmap with Imagemapx.LoadImageToABGRArray, stores the size and then calls Update. Update
 * gives each pixel four channel weights plus a fifth K weight for whatever those four leave
 * unused, and writes the blended result to the colormap. SplatmapFilespec must be set before
 * Create. After the plane colours change, calling Update again recomputes the preview without
 * reloading the image.
 */
using System;
using System.Drawing;

using QUAMERA.HMES.GDIImage;

namespace QUAMERA.HMES.Material
{
    internal static class Colormap
    {
        /// <summary>
        /// Loaded pixels, read by Update with R in the low byte, then G, then B, and A in the top
        /// byte.
        /// </summary>
        private static uint[]  m_uiaABGRSplatmap      = null;
        private static uint[]  m_uiaABGRColormap      = null;
        private static String  m_zSplatmapFilespec    = null;
        private static Color   m_colorRPlaneColor;
        private static Color   m_colorGPlaneColor;
        private static Color   m_colorBPlaneColor;
        private static Color   m_colorAPlaneColor;
        private static Color   m_colorKPlaneColor;
        /// <summary>
        /// Nonzero only after a successful Create, and Update treats zero as "nothing loaded".
        /// </summary>
        private static int     m_iTerrainWidth        = 0;
        private static int     m_iTerrainLength       = 0;

        /// <summary>
        /// Returns the colormap array itself, not a copy, and it is null until Create succeeds.
        /// </summary>
        public static uint[] ABGRArray
        {
            get { return m_uiaABGRColormap; }
        }
        public static String SplatmapFilespec
        {
            get { return m_zSplatmapFilespec; }
            set { m_zSplatmapFilespec = value; }
        }

        /// <summary>
        /// Changing a plane colour affects the preview only on the next Update.
        /// </summary>
        public static Color RPlaneColor
        {
            get { return m_colorRPlaneColor; }
            set { m_colorRPlaneColor = value; }
        }
        public static Color GPlaneColor
        {
            get { return m_colorGPlaneColor; }
            set { m_colorGPlaneColor = value; }
        }
        public static Color BPlaneColor
        {
            get { return m_colorBPlaneColor; }
            set { m_colorBPlaneColor = value; }
        }
        public static Color APlaneColor
        {
            get { return m_colorAPlaneColor; }
            set { m_colorAPlaneColor = value; }
        }
        public static Color KPlaneColor
        {
            get { return m_colorKPlaneColor; }
            set { m_colorKPlaneColor = value; }
        }

        /// <summary>
        /// Resets colours, drops the preview and clears the stored terrain size, so a later Update
        /// does nothing until Create succeeds again.
        /// </summary>
        public static void Default()
        {
            m_uiaABGRColormap       = null;
            m_zSplatmapFilespec     = null;
            m_iTerrainWidth         = 0;
            m_iTerrainLength        = 0;
            m_colorRPlaneColor      = Color.Red;
            m_colorGPlaneColor      = Color.Green;
            m_colorBPlaneColor      = Color.Blue;
            m_colorAPlaneColor      = Color.Yellow;
            m_colorKPlaneColor      = Color.Black;
        }

        public static bool Create(int iTerrainWidth, int iTerrainLength)
        {
            if (0 == iTerrainWidth)
            { return false; }
            if (0 == iTerrainLength)
            { return false; }
            // Cleared first so that every early return below leaves Update as a no-op.
            m_iTerrainWidth     = 0;
            m_iTerrainLength    = 0;
            if (String.IsNullOrEmpty(m_zSplatmapFilespec))
            {
                m_uiaABGRSplatmap = null;
                m_uiaABGRColormap = null;
                return false;
            }

            // For example, 512 × 512 gives 262144 entries in each of the two arrays.
            int iLength = iTerrainWidth * iTerrainLength;
            try
            {
                m_uiaABGRSplatmap   = new uint[iLength];
                m_uiaABGRColormap   = new uint[iLength];
            }
            catch
            {
                // After a failure the filespec is cleared as well, so a retry needs
                // SplatmapFilespec set again.
                m_zSplatmapFilespec = null;
                m_uiaABGRSplatmap   = null;
                m_uiaABGRColormap   = null;

                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            if (!Imagemapx.LoadImageToABGRArray(m_zSplatmapFilespec, m_uiaABGRSplatmap, iTerrainWidth, iTerrainLength, true))
            {
                m_zSplatmapFilespec = null;
                m_uiaABGRSplatmap   = null;
                m_uiaABGRColormap   = null;
                return false;
            }

            // The size is stored only after the load succeeds, because Update's guard depends on
            // these fields.
            m_iTerrainWidth     = iTerrainWidth;
            m_iTerrainLength    = iTerrainLength;

            Colormap.Update();

            return true;
        }

        public static void Update()
        {
            if (0 == m_iTerrainWidth)
            { return; }
            if (0 == m_iTerrainLength)
            { return; }

            int iOffset;
            int iLength             = m_iTerrainWidth * m_iTerrainLength;

            float R, G, B;
            float fPlaneR, fPlaneG, fPlaneB, fPlaneA, fPlaneK;
            float fRPlaneColorR     = (float)m_colorRPlaneColor.R;
            float fRPlaneColorG     = (float)m_colorRPlaneColor.G;
            float fRPlaneColorB     = (float)m_colorRPlaneColor.B;
            float fGPlaneColorR     = (float)m_colorGPlaneColor.R;
            float fGPlaneColorG     = (float)m_colorGPlaneColor.G;
            float fGPlaneColorB     = (float)m_colorGPlaneColor.B;
            float fBPlaneColorR     = (float)m_colorBPlaneColor.R;
            float fBPlaneColorG     = (float)m_colorBPlaneColor.G;
            float fBPlaneColorB     = (float)m_colorBPlaneColor.B;
            float fAPlaneColorR     = (float)m_colorAPlaneColor.R;
            float fAPlaneColorG     = (float)m_colorAPlaneColor.G;
            float fAPlaneColorB     = (float)m_colorAPlaneColor.B;
            float fKPlaneColorR     = (float)m_colorKPlaneColor.R;
            float fKPlaneColorG     = (float)m_colorKPlaneColor.G;
            float fKPlaneColorB     = (float)m_colorKPlaneColor.B;

            // Example: a pixel of 0x00000080 has R = 128 and the other channels 0. So K = 127, and
            // the weights are about 0.502 and 0.498. With Red as the R plane colour and Black as
            // the K plane colour, the output red is about 128.
            for (iOffset = 0; iOffset < iLength; iOffset++)
            {
                //R
                fPlaneR = (float)(m_uiaABGRSplatmap[iOffset]    & 0x000000FF);
                //G
                fPlaneG = (float)((m_uiaABGRSplatmap[iOffset]   & 0x0000FF00) >> 8);
                //B
                fPlaneB = (float)((m_uiaABGRSplatmap[iOffset]   & 0x00FF0000) >> 16);
                //A
                fPlaneA = (float)((m_uiaABGRSplatmap[iOffset]   & 0xFF000000) >> 24);
                //K = 1 - R - G - B - A.
                fPlaneK = 255f - (fPlaneR + fPlaneG + fPlaneB + fPlaneA);
                // If the channels add up to more than 255, K is clamped to 0. For R = 200 and G =
                // 100, K would be -45. The remaining weights then add up to more than 1.
                if (0f > fPlaneK)
                { fPlaneK = 0f; }

                fPlaneR         /= 255f;
                fPlaneG         /= 255f;
                fPlaneB         /= 255f;
                fPlaneA         /= 255f;
                fPlaneK         /= 255f;

                // Each output channel is a weighted sum of that channel across the five plane
                // colours.
                R               = (fRPlaneColorR * fPlaneR) + (fGPlaneColorR * fPlaneG) + (fBPlaneColorR * fPlaneB) + (fAPlaneColorR * fPlaneA) + (fKPlaneColorR * fPlaneK);
                G               = (fRPlaneColorG * fPlaneR) + (fGPlaneColorG * fPlaneG) + (fBPlaneColorG * fPlaneB) + (fAPlaneColorG * fPlaneA) + (fKPlaneColorG * fPlaneK);
                B               = (fRPlaneColorB * fPlaneR) + (fGPlaneColorB * fPlaneG) + (fBPlaneColorB * fPlaneB) + (fAPlaneColorB * fPlaneA) + (fKPlaneColorB * fPlaneK);
                // The clamps are needed because the weights can add up to more than 1. For
                // example, 200/255 × 255 + 100/255 × 255 = 300 for the red plane colour, which is
                // cut to 255.
                if (0f > R)
                { R = 0f; }
                if (0f > G)
                { G = 0f; }
                if (0f > B)
                { B = 0f; }
                if (255f < R)
                { R = 255f; }
                if (255f < G)
                { G = 255f; }
                if (255f < B)
                { B = 255f; }

                // The cast to uint truncates the fraction. Alpha is always 0xFF, and the layout
                // matches the input, with R in the low byte.
                m_uiaABGRColormap[iOffset] = 0xFF000000 + ((uint)B << 16) + ((uint)G << 8) + (uint)R;
            }
        }

    }
}
