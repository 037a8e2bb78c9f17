/*
 * Applies in-place edits to a meshmap: it computes per-vertex normals from neighbouring positions,
 * mirrors heights along either grid axis, and scales coordinates. Each method reads a vertex by
 * grid position or linear index, changes it, and writes it back through a setter. Null or empty
 * input returns false before anything is changed. The normal and flip methods also refuse any
 * layout other than Grid, while both Scale overloads accept any layout. The class holds no state,
 * and normals are only set by CalculateNormals, never by the flips or scales.
 */
using System;

namespace QUAMERA.HMES
{
    /// <summary>
    /// Modifier class for HMES meshmap
    /// </summary>
    class MeshmapModifiers
    {
        #region Functions ----------------------------------------------

        /// <summary>
        /// Calculate the normal vector for all vertices in the meshmap
        /// </summary>
        /// <param name="cMeshmap">Meshmap object</param>
        /// <returns>False if error</returns>
        public bool CalculateNormals(Meshmap cMeshmap)
        {
            if (Meshmap.IsNullOrEmpty(cMeshmap)) return false;
            if (cMeshmap.MeshLayout != Meshmap.EMeshLayout.Grid) return false; // Not yet implemented

            // j walks the Length axis, which supplies the north direction, and i walks the Width
            // axis, which supplies the east direction.
            for (int j = 0; j < cMeshmap.Length; j++)
            {
                for (int i = 0; i < cMeshmap.Width; i++)
                {
                    // Local point and the points around it
                    System.Numerics.Vector3 PositionPt = cMeshmap.GetVertex(i, j).Position;
                    
                    // Distance vector in east direction
                    System.Numerics.Vector3 DirEast;
                    // A single-column grid has no east neighbour, so a fixed unit X vector keeps
                    // the cross product nonzero and avoids reading column i+1.
                    if (cMeshmap.Width < 2)
                    {
                        DirEast = new System.Numerics.Vector3(1, 0, 0); // Do not allow zero vector
                    }
                    else if (i == 0)
                    {
                        // Edge vertices use a one-sided difference to their only neighbour, while
                        // interior vertices use the two neighbours.
                        DirEast = cMeshmap.GetVertex(i+1, j).Position - PositionPt;
                    }
                    else if (i == cMeshmap.Width - 1)
                    {
                        DirEast = PositionPt - cMeshmap.GetVertex(i - 1, j).Position;
                    }
                    else
                    {
                        // This central difference spans two cells, for example X values 0 and 2
                        // give (2,0,dz). The length does not matter because the normal is
                        // normalised afterwards.
                        DirEast = cMeshmap.GetVertex(i + 1, j).Position - cMeshmap.GetVertex(i - 1, j).Position;
                    }

                    // Distance vector in north direction
                    System.Numerics.Vector3 DirNorth;
                    if (cMeshmap.Length < 2)
                    {
                        DirNorth = new System.Numerics.Vector3(0, 1, 0); // Do not allow zero vector
                    }
                    else if (j == 0)
                    {
                        DirNorth = cMeshmap.GetVertex(i, j + 1).Position - PositionPt;
                    }
                    else if (j == cMeshmap.Length - 1)
                    {
                        DirNorth = PositionPt - cMeshmap.GetVertex(i, j - 1).Position;
                    }
                    else
                    {
                        DirNorth = cMeshmap.GetVertex(i, j + 1).Position - cMeshmap.GetVertex(i, j - 1).Position;
                    }

                    // Determine normal vector
                    System.Numerics.Vector3 DirNormal = System.Numerics.Vector3.Cross(DirEast, DirNorth);
                    // Normalize direction
                    if (DirNormal.LengthSquared() > 0)
                    {
                        // East is crossed with north, so on a flat grid (2,0,0)×(0,2,0)=(0,0,4)
                        // normalises to (0,0,1), pointing toward +Z.
                        DirNormal = System.Numerics.Vector3.Normalize(DirNormal);
                    }
                    else
                    {
                        // A zero cross product occurs when the east and north vectors are parallel
                        // or zero, for example with coincident vertex positions, so straight up is
                        // used instead.
                        DirNormal = new System.Numerics.Vector3(0, 0, 1); // Up
                    }

                    // Update vertex normal
                    cMeshmap.SetVertexNormal(i, j, DirNormal);
                }
            }

            return true;
        }

        /// <summary>
        /// Flip meshmap horizontal
        /// </summary>
        /// <param name="cMeshmap">Meshmap object</param>
        /// <returns>False if error</returns>
        public bool FlipHorizontal(Meshmap cMeshmap)
        {
            if (Meshmap.IsNullOrEmpty(cMeshmap)) return false;
            if (cMeshmap.MeshLayout != Meshmap.EMeshLayout.Grid) return false; // Not yet implemented

            int iFlip;
            for (int j = 0; j < cMeshmap.Length; j++)
            {
                // The mirror index restarts at the last column for every row and moves inward as i
                // moves outward.
                iFlip = cMeshmap.Width - 1;
                // Width/2 gives the number of pairs. With Width 5 the pairs are (0,4) and (1,3),
                // and the middle column 2 is left untouched.
                for (int i = 0; i < cMeshmap.Width / 2; i++)
                {
                    Meshmap.Vertex cA = cMeshmap.GetVertex(i, j);
                    Meshmap.Vertex cB = cMeshmap.GetVertex(iFlip, j);
                    float fHeightA = cA.Position.Z;
                    float fHeightB = cB.Position.Z;
                    // Only heights are swapped; X, Y and the rest of each vertex stay in their
                    // grid slot, so the grid spacing is unchanged.
                    cA.Position.Z = fHeightB;
                    cB.Position.Z = fHeightA;
                    // Both modified vertices must be written back for the swap to reach the
                    // meshmap.
                    cMeshmap.SetVertex(i, j, cA);
                    cMeshmap.SetVertex(iFlip, j, cB);
                    iFlip--;
                }
            }

            return true;
        }

        /// <summary>
        /// Flip meshmap vertical
        /// </summary>
        /// <param name="cMeshmap">Meshmap object</param>
        /// <returns>False if error</returns>
        public bool FlipVertical(Meshmap cMeshmap)
        {
            if (Meshmap.IsNullOrEmpty(cMeshmap)) return false;
            if (cMeshmap.MeshLayout != Meshmap.EMeshLayout.Grid) return false; // Not yet implemented

            int jFlip;
            for (int i = 0; i < cMeshmap.Width; i++)
            {
                // This works like the horizontal flip but along each column. With Length 4 the
                // pairs are (0,3) and (1,2), and with an odd Length the middle row stays as it is.
                jFlip = cMeshmap.Length - 1;
                for (int j = 0; j < cMeshmap.Length / 2; j++)
                {
                    Meshmap.Vertex cA = cMeshmap.GetVertex(i, j);
                    Meshmap.Vertex cB = cMeshmap.GetVertex(i, jFlip);
                    float fHeightA = cA.Position.Z;
                    float fHeightB = cB.Position.Z;
                    cA.Position.Z = fHeightB;
                    cB.Position.Z = fHeightA;
                    cMeshmap.SetVertex(i, j, cA);
                    cMeshmap.SetVertex(i, jFlip, cB);
                    jFlip--;
                }
            }

            return true;
        }

        /// <summary>
        /// Scale coordinates uniformly
        /// </summary>
        /// <param name="cMeshmap">Meshmap object</param>
        /// <param name="fScale">Scale factor</param>
        /// <returns>False if error</returns>
        public bool Scale(Meshmap cMeshmap, float fScale)
        {
            if (Meshmap.IsNullOrEmpty(cMeshmap)) return false;

            // The loop uses linear indices over every vertex, so unlike the flips it works on any
            // layout.
            for (int i = 0; i < cMeshmap.VerticesCount; i++)
            {
                Meshmap.Vertex cVertex = cMeshmap.GetVertex(i);
                // A negative factor mirrors all three axes and zero collapses them to the origin.
                // Normals are left as they were.
                cVertex.Position.X = fScale * cVertex.Position.X;
                cVertex.Position.Y = fScale * cVertex.Position.Y;
                cVertex.Position.Z = fScale * cVertex.Position.Z;
                cMeshmap.SetVertex(i, cVertex);
            }

            return true;
        }

        /// <summary>
        /// Scale coordinates
        /// </summary>
        /// <param name="cMeshmap">Meshmap object</param>
        /// <param name="fScaleX">X scale</param>
        /// <param name="fScaleY">Y scale</param>
        /// <param name="fScaleZ">Z scale</param>
        /// <returns>False if error</returns>
        public bool Scale(Meshmap cMeshmap, float fScaleX, float fScaleY, float fScaleZ)
        {
            if (Meshmap.IsNullOrEmpty(cMeshmap)) return false;

            for (int i = 0; i < cMeshmap.VerticesCount; i++)
            {
                Meshmap.Vertex cVertex = cMeshmap.GetVertex(i);
                // Each axis is scaled independently, so unequal factors change slopes. Normals are
                // not updated and no longer match the surface until CalculateNormals runs again.
                cVertex.Position.X = fScaleX * cVertex.Position.X;
                cVertex.Position.Y = fScaleY * cVertex.Position.Y;
                cVertex.Position.Z = fScaleZ * cVertex.Position.Z;
                cMeshmap.SetVertex(i, cVertex);
            }

            return true;
        }

        #endregion
    }
}
