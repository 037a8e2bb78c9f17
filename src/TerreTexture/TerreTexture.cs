/*
 * Holds terrain texture settings: a lightmap mode and an anti-aliasing level, both starting at
 * None, plus an integer size and tile count.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using TinyEXR;

namespace QUAMERA.HMES.TerreTexture
{
    class TerreTexture
    {
        public enum LightmapTypes
        {
            None,
            PerVertex,
            PerPixel
        }

        /// <summary>
        /// Underlying values follow declaration order, so x2, x4 and x8 are 1, 2 and 3, not sample
        /// counts.
        /// </summary>
        public enum AntiAliasingTypes
        {
            None,
            x2,
            x4,
            x8
        }

        private LightmapTypes m_eLightmapType = LightmapTypes.None;
        private AntiAliasingTypes m_eAntiAliasingType = AntiAliasingTypes.None;
        private int m_iTerreTextureSize;
        private int m_iTextureTiles;
    }
}
