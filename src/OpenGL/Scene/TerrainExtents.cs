/*
 * Draws the terrain's bounds as a wire cube in the editor's terrain-extents color, using the
 * terrain's width and length plus the global spacing times scale; an invalid terrain draws
 * nothing.
 */
using QUAMERA.HMES.OpenGL.Primitives;
using static QUAMERA.HMES.Settings.Colors;

namespace QUAMERA.HMES.OpenGL.Scene
{
    /// <summary>
    /// The terrain extents box.
    /// </summary>
    internal class TerrainExtents
    {
        private WireCube m_cGLWireCube = new();

        //******************************************************************************************

        public void Render(Terrain cTerrain)
        {
            if (!cTerrain.IsValid)
            {
                return;
            }

            var fWidth = cTerrain.Width;
            var fResolution = TerrainProperties.SpacingH * TerrainProperties.ScaleH;
            var fLength = cTerrain.Length;

            // Set before Draw so the cube takes this color.
            API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Editor.TerrainExtents));

            m_cGLWireCube.Draw(fWidth, fResolution, fLength);
        }
    }
}
