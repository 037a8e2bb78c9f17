using System;
using System.Drawing;

using QUAMERA.HMES.Splatmap;
using EMaskFormat = QUAMERA.HMES.FileFormats.Common.EMaskFormat;

namespace QUAMERA.HMES
{
    /// <summary>
    /// The terrain's automatic material: four weight planes taken from the terrain itself, low
    /// ground (R), steep slopes (G), high ground (B) and flat ground (A), blended by the splat blend
    /// mode, with the rest going to the K plane. Each plane's colour is mixed by its weight into
    /// ABGRArray, which the terrain sections read per vertex. Altitudes are percentages of the
    /// terrain's range, slopes are angles in degrees.
    /// </summary>
    internal static class AutoMaterial
    {
        private static float                        m_fLowHigh;
        private static float                        m_fLowFalloff;
        private static float                        m_fSteepMin;
        private static float                        m_fSteepFalloff;
        private static float                        m_fHighLow;
        private static float                        m_fHighFalloff;
        private static float                        m_fFlatMax;
        private static float                        m_fFlatFalloff;
        private static Common.ESplatBlendMode       m_eSplatBlendMode;
        private static Color                        m_colorRPlaneColor;
        private static Color                        m_colorGPlaneColor;
        private static Color                        m_colorBPlaneColor;
        private static Color                        m_colorAPlaneColor;
        private static Color                        m_colorKPlaneColor;
        private static uint[]                       m_uiaABGRArray      = null;
        private static Datamap[]                    m_caPlanes          = null;

        public static uint[] ABGRArray                          { get { return m_uiaABGRArray; } }
        /// <summary>Low plane: full up to this altitude.</summary>
        public static float LowHigh                             { get { return m_fLowHigh; }        set { m_fLowHigh = value; } }
        public static float LowFalloff                          { get { return m_fLowFalloff; }     set { m_fLowFalloff = value; } }
        /// <summary>Steep plane: full from this angle up.</summary>
        public static float SteepMin                            { get { return m_fSteepMin; }       set { m_fSteepMin = value; } }
        public static float SteepFalloff                        { get { return m_fSteepFalloff; }   set { m_fSteepFalloff = value; } }
        /// <summary>High plane: full from this altitude up.</summary>
        public static float HighLow                             { get { return m_fHighLow; }        set { m_fHighLow = value; } }
        public static float HighFalloff                         { get { return m_fHighFalloff; }    set { m_fHighFalloff = value; } }
        /// <summary>Flat plane: full up to this angle.</summary>
        public static float FlatMax                             { get { return m_fFlatMax; }        set { m_fFlatMax = value; } }
        public static float FlatFalloff                         { get { return m_fFlatFalloff; }    set { m_fFlatFalloff = value; } }
        public static Common.ESplatBlendMode SplatBlendMode     { get { return m_eSplatBlendMode; } set { m_eSplatBlendMode = value; } }
        public static Color RPlaneColor                         { get { return m_colorRPlaneColor; } set { m_colorRPlaneColor = value; } }
        public static Color GPlaneColor                         { get { return m_colorGPlaneColor; } set { m_colorGPlaneColor = value; } }
        public static Color BPlaneColor                         { get { return m_colorBPlaneColor; } set { m_colorBPlaneColor = value; } }
        public static Color APlaneColor                         { get { return m_colorAPlaneColor; } set { m_colorAPlaneColor = value; } }
        public static Color KPlaneColor                         { get { return m_colorKPlaneColor; } set { m_colorKPlaneColor = value; } }

        static AutoMaterial()
        {
            Default();
        }

        /// <summary>
        /// Beaches low, rock on steep slopes, snow high and grass on the flat; the colour array is
        /// dropped until the next Create or UpdateAll.
        /// </summary>
        public static void Default()
        {
            m_fLowHigh          = 20;
            m_fLowFalloff       = 10;
            m_fSteepMin         = 45;
            m_fSteepFalloff     = 10;
            m_fHighLow          = 75;
            m_fHighFalloff      = 10;
            m_fFlatMax          = 15;
            m_fFlatFalloff      = 10;
            m_eSplatBlendMode   = Common.ESplatBlendMode.Blend;
            m_colorRPlaneColor  = Color.Red;
            m_colorGPlaneColor  = Color.Green;
            m_colorBPlaneColor  = Color.Blue;
            m_colorAPlaneColor  = Color.Yellow;
            m_colorKPlaneColor  = Color.Black;
            m_uiaABGRArray      = null;
            m_caPlanes          = null;
        }

        /// <summary>
        /// Builds the planes and colours for the terrain datamap (the one the sections are made
        /// from, so ABGRArray has one entry per vertex, row by row).
        /// </summary>
        public static bool Create(Datamap cDatamap)
        {
            return UpdateAll(cDatamap);
        }

        /// <summary>
        /// Recomputes the four planes from the datamap and the current settings, then the colours.
        /// A null or empty datamap clears the colours and returns false.
        /// </summary>
        public static bool UpdateAll(Datamap cDatamap)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                m_uiaABGRArray = null;
                m_caPlanes = null;
                return false;
            }

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            Datamap[] caPlanes = new Datamap[4];
            Datamap cNormalized = new Datamap();

            try
            {
                for (int i = 0; i < 4; i++)
                {
                    caPlanes[i] = new Datamap();
                    if (!caPlanes[i].Allocate(iWidth, iLength)) { throw new OutOfMemoryException(); }
                }
                if (!cNormalized.Allocate(iWidth, iLength)) { throw new OutOfMemoryException(); }
                m_uiaABGRArray = new uint[iWidth * iLength];
            }
            catch (OutOfMemoryException)
            {
                m_uiaABGRArray = null;
                m_caPlanes = null;
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            // Altitudes and slopes are measured on the terrain scaled to 0..100; a flat terrain
            // leaves every plane empty, so it is all K.
            cNormalized.Copy(cDatamap);
            if (cDatamap.Range > 0.0f)
            {
                cNormalized.Normalize();
                new Extractor.Altitude().Execute(cNormalized, caPlanes[0], 0.0f, m_fLowHigh, m_fLowFalloff);
                new Extractor.Slope().Execute(cNormalized, caPlanes[1], m_fSteepMin, 90.0f, m_fSteepFalloff);
                new Extractor.Altitude().Execute(cNormalized, caPlanes[2], m_fHighLow, 100.0f, m_fHighFalloff);
                new Extractor.Slope().Execute(cNormalized, caPlanes[3], 0.0f, m_fFlatMax, m_fFlatFalloff);
                Splatmap.Datamapx.SplatBlendRGBA(m_eSplatBlendMode, Common.ESplatRGBAMode.RGBAK, caPlanes[0], caPlanes[1], caPlanes[2], caPlanes[3]);
            }
            cNormalized.Release();

            m_caPlanes = caPlanes;
            UpdateColors();

            return true;
        }

        /// <summary>
        /// Saves the five planes as masks beside the chosen file: name_R, name_G, name_B, name_A and
        /// name_K, with the extension of the chosen format.
        /// </summary>
        public static bool Export(string zFilespec, EMaskFormat eMaskFormat)
        {
            if (m_caPlanes == null || String.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            string zBase = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(zFilespec) ?? String.Empty, System.IO.Path.GetFileNameWithoutExtension(zFilespec));
            string[] zaSuffix = { "_R", "_G", "_B", "_A" };
            bool nResult = true;

            for (int i = 0; i < 4; i++)
            {
                nResult &= FileFormats.Common.MaskSave(zBase + zaSuffix[i], eMaskFormat, m_caPlanes[i]);
            }

            Datamap cK = new Datamap();
            if (cK.Allocate(m_caPlanes[0].Width, m_caPlanes[0].Length))
            {
                for (int y = 0; y < cK.Length; y++)
                {
                    for (int x = 0; x < cK.Width; x++)
                    {
                        cK.Array[y][x] = PlaneK(y, x);
                    }
                }
                cK.CalculateProperties();
                nResult &= FileFormats.Common.MaskSave(zBase + "_K", eMaskFormat, cK);
                cK.Release();
            }

            return nResult;
        }

        /// <summary>
        /// What the four planes leave of 100 at the cell, never below 0.
        /// </summary>
        private static float PlaneK(int y, int x)
        {
            float fSum = m_caPlanes[0].Array[y][x] + m_caPlanes[1].Array[y][x] + m_caPlanes[2].Array[y][x] + m_caPlanes[3].Array[y][x];

            return (fSum < 100.0f) ? 100.0f - fSum : 0.0f;
        }

        /// <summary>
        /// Mixes the plane colours by their weights (0..100 each), opaque, red in the low byte.
        /// </summary>
        private static void UpdateColors()
        {
            Color[] colors = { m_colorRPlaneColor, m_colorGPlaneColor, m_colorBPlaneColor, m_colorAPlaneColor, m_colorKPlaneColor };
            int iWidth = m_caPlanes[0].Width;
            int iLength = m_caPlanes[0].Length;

            for (int y = 0; y < iLength; y++)
            {
                for (int x = 0; x < iWidth; x++)
                {
                    float R = 0.0f, G = 0.0f, B = 0.0f;

                    for (int p = 0; p < 5; p++)
                    {
                        float fWeight = ((p < 4) ? m_caPlanes[p].Array[y][x] : PlaneK(y, x)) / 100.0f;

                        R += colors[p].R * fWeight;
                        G += colors[p].G * fWeight;
                        B += colors[p].B * fWeight;
                    }

                    m_uiaABGRArray[y * iWidth + x] = 0xFF000000 + ((uint)Clamp255(B) << 16) + ((uint)Clamp255(G) << 8) + (uint)Clamp255(R);
                }
            }
        }

        private static float Clamp255(float f)
        {
            return (f < 0.0f) ? 0.0f : (f > 255.0f) ? 255.0f : f;
        }
    }
}
