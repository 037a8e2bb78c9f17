using QUAMERA.HMES.OpenGL.Gizmos;

namespace QUAMERA.HMES.OpenGL
{
    /// <summary>What the terrain topology tools (copy, deform, extend, merge) show in the viewport: the terrain gizmo that
    /// previews the piece being placed, and the selection cube around the area it goes to.</summary>
    internal static class Topology
    {
        private static readonly Gizmos.Terrain m_cGizmoTerrain = new Gizmos.Terrain();
        private static readonly SelectionCube m_cSelectionCube = new SelectionCube();

        /// <summary>The terrain gizmo.</summary>
        public static Gizmos.Terrain GizmoTerrain { get { return m_cGizmoTerrain; } }

        /// <summary>Whether the selection cube is drawn.</summary>
        public static bool IsSelectionCubeVisible { get; set; }

        public static float SelectionCubeX { get; set; }
        public static float SelectionCubeY { get; set; }
        public static float SelectionCubeZ { get; set; }
        public static float SelectionCubeWidth { get; set; }
        public static float SelectionCubeLength { get; set; }
        public static float SelectionCubeHeight { get; set; }

        /// <summary>Draws the terrain gizmo, when one is made, and the selection cube, when it is visible.</summary>
        public static void Render()
        {
            m_cGizmoTerrain.Render();

            if (IsSelectionCubeVisible)
            {
                m_cSelectionCube.Render(SelectionCubeX, SelectionCubeY, SelectionCubeZ, SelectionCubeWidth, SelectionCubeLength, SelectionCubeHeight);
            }
        }
    }
}
