namespace QUAMERA.HMES
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Numerics;
    using System.Text;

    /// <summary>
    /// Optimize and Optimize2 keep all their state in locals. The m_v3 fields below are cleared and
    /// filled by each Optimize3 call and read through the properties, so they describe only the
    /// latest Optimize3 run on this instance.
    /// </summary>
    internal class MeshmapOptimize
    {
        //----------- ------------ ------------ ----------- ------------ --

        private struct HeapEntry
        {
            /// <summary>
            /// Height error of the vertex's candidate at the moment the entry was pushed; the heap
            /// orders entries by this value, smallest first.
            /// </summary>
            public float Error;
            /// <summary>
            /// Grid index of the vertex, j * width + i, used to index every per-vertex array of the
            /// working mesh.
            /// </summary>
            public int Vertex;
            /// <summary>
            /// Copy of the vertex's version counter at push time; when it no longer equals
            /// OptimizeMesh.Version for the vertex, the entry is stale and the caller discards it
            /// on pop.
            /// </summary>
            public int Version;
        }

        /// <summary>
        /// Binary min-heap stored in a flat list: the children of slot k sit at 2k + 1 and 2k + 2,
        /// and no parent has a larger Error than its children. Entries are never removed or updated
        /// early; outdated ones stay in the list until popped and are filtered by the caller
        /// through the version check.
        /// </summary>
        private class MinHeap
        {
            private List<HeapEntry> m_items = new List<HeapEntry>();

            public int Count
            {
                get
                {
                    return m_items.Count;
                }
            }


            /// <summary>
            /// Appends the entry at the end and sifts it up, swapping with its parent while the
            /// parent's Error is larger. Example: pushing 1 into [2, 5, 3] places it at slot 3,
            /// swaps with slot 1 holding 5, then with slot 0 holding 2, and leaves [1, 2, 3, 5].
            /// </summary>
            public void Push(HeapEntry entry)
            {
                m_items.Add(entry);
                int index = m_items.Count - 1;

                while (index > 0)
                {
                    int parentindex = (index - 1) / 2;

                    // The climb stops on a tie, so an entry equal to its parent stays below it and
                    // an older entry with the same error is popped first in that case.
                    if (m_items[parentindex].Error <= m_items[index].Error)
                    {
                        break;
                    }

                    Swap(parentindex, index);

                    index = parentindex;
                }
            }

            /// <summary>
            /// Removes and returns the smallest entry. The caller must check Count first, because
            /// an empty list makes the first read throw. With a single entry the root is
            /// overwritten by itself, removed, and the loop ends at once with n = 0.
            /// </summary>
            public HeapEntry Pop()
            {
                HeapEntry result = m_items[0];
                int lastindex = m_items.Count - 1;
                // Moving the last entry into the root before removing the tail keeps the list
                // dense, so the index arithmetic for children stays valid.
                m_items[0] = m_items[lastindex];
                m_items.RemoveAt(lastindex);

                // Sift-down from the root. Example: popping [1, 2, 3, 5] returns 1, moves 5 to the
                // root giving [5, 2, 3], swaps it with the smaller child 2 and stops at slot 1
                // with no children, leaving [2, 5, 3].
                int index = 0;
                int n = m_items.Count;

                while (true)
                {
                    int leftindex = 2 * index + 1;
                    int rightindex = 2 * index + 2;
                    int smallestindex = index;

                    if (leftindex < n)
                    {
                        // Strict comparisons keep the parent when a child only ties it, and the
                        // right child replaces the left one only when it is strictly smaller.
                        if (m_items[leftindex].Error < m_items[smallestindex].Error)
                        {
                            smallestindex = leftindex;
                        }
                    }

                    if (rightindex < n)
                    {
                        if (m_items[rightindex].Error < m_items[smallestindex].Error)
                        {
                            smallestindex = rightindex;
                        }
                    }

                    if (smallestindex == index)
                    {
                        break;
                    }

                    Swap(index, smallestindex);
                    index = smallestindex;
                }

                return result;
            }

            private void Swap(int a, int b)
            {
                HeapEntry temp = m_items[a];
                m_items[a] = m_items[b];
                m_items[b] = temp;
            }
        }

        /// <summary>
        /// Working copy of the mesh during decimation. Triangles only grows: a removed triangle
        /// keeps its slot and is flagged dead in TriangleAlive, so a triangle id stays a valid
        /// index into both lists for the whole run. The per-vertex arrays are indexed by grid
        /// vertex index and sized width * length.
        /// </summary>
        private class OptimizeMesh
        {
            public List<Meshmap.Triangle> Triangles = new List<Meshmap.Triangle>();
            public List<bool> TriangleAlive = new List<bool>();
            /// <summary>
            /// Number of true entries in TriangleAlive, kept in step by the add and remove helpers;
            /// it is the size passed to AllocateTriangles at write-back.
            /// </summary>
            public int LiveTriangleCount;

            /// <summary>
            /// Ids of the live triangles that have the vertex as a corner; AddTriangleToMesh
            /// appends to it and RemoveTriangleFromMesh deletes from it, so dead ids never remain
            /// here.
            /// </summary>
            public List<int>[] Incident;
            /// <summary>
            /// Starts true for every vertex and becomes false once the vertex is removed; removed
            /// vertices are never refreshed again and their leftover heap entries are skipped.
            /// </summary>
            public bool[] Active;
            /// <summary>
            /// True on the outer rows and columns of the grid. These vertices are never refreshed,
            /// pushed or removed, so the grid's outline survives every variant.
            /// </summary>
            public bool[] IsBorder;
            /// <summary>
            /// Raised each time a neighbor's removal changes this vertex's ring, so heap entries
            /// pushed before that change no longer match.
            /// </summary>
            public int[] Version;
            /// <summary>
            /// Error from the vertex's latest refresh, written alongside the heap entry.
            /// </summary>
            public float[] Error;
            /// <summary>
            /// Replacement triangles for the vertex's ring, built from ring corners only, or null
            /// when no candidate could be built or the vertex is already removed.
            /// </summary>
            public List<Meshmap.Triangle>[] Candidate;
            /// <summary>
            /// Ring from the vertex's latest refresh. After the vertex is removed it lists the
            /// vertices whose incident triangles changed, which is exactly the set the decimation
            /// loop refreshes.
            /// </summary>
            public List<int>[] LastRing;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private struct V2_HeapEntry
        {
            public float Error;
            public int Vertex;
            /// <summary>
            /// Same role as HeapEntry.Version, compared against V2_OptimizeMesh.Version when
            /// popped.
            /// </summary>
            public int Version;
        }

        /// <summary>
        /// Same binary min-heap as MinHeap, with the same tie rules, over V2_HeapEntry; used only
        /// by Optimize2.
        /// </summary>
        private class V2_MinHeap
        {
            private List<V2_HeapEntry> m_items = new List<V2_HeapEntry>();

            public int Count
            {
                get
                {
                    return m_items.Count;
                }
            }


            /// <summary>
            /// Sift-up identical to MinHeap.Push: the new entry climbs while its parent has a
            /// strictly larger error.
            /// </summary>
            public void Push(V2_HeapEntry entry)
            {
                m_items.Add(entry);
                int index = m_items.Count - 1;

                while (index > 0)
                {
                    int parentindex = (index - 1) / 2;

                    if (m_items[parentindex].Error <= m_items[index].Error)
                    {
                        break;
                    }

                    Swap(parentindex, index);

                    index = parentindex;
                }
            }

            /// <summary>
            /// Sift-down identical to MinHeap.Pop; Optimize2 checks Count before calling, since an
            /// empty list throws on the first read.
            /// </summary>
            public V2_HeapEntry Pop()
            {
                V2_HeapEntry result = m_items[0];
                int lastindex = m_items.Count - 1;
                m_items[0] = m_items[lastindex];
                m_items.RemoveAt(lastindex);

                int index = 0;
                int n = m_items.Count;

                while (true)
                {
                    int leftindex = 2 * index + 1;
                    int rightindex = 2 * index + 2;
                    int smallestindex = index;

                    if (leftindex < n)
                    {
                        if (m_items[leftindex].Error < m_items[smallestindex].Error)
                        {
                            smallestindex = leftindex;
                        }
                    }

                    if (rightindex < n)
                    {
                        if (m_items[rightindex].Error < m_items[smallestindex].Error)
                        {
                            smallestindex = rightindex;
                        }
                    }

                    if (smallestindex == index)
                    {
                        break;
                    }

                    Swap(index, smallestindex);
                    index = smallestindex;
                }

                return result;
            }

            private void Swap(int a, int b)
            {
                V2_HeapEntry temp = m_items[a];
                m_items[a] = m_items[b];
                m_items[b] = temp;
            }
        }

        /// <summary>
        /// Same working-mesh layout and invariants as OptimizeMesh, used only by Optimize2.
        /// </summary>
        private class V2_OptimizeMesh
        {
            public List<Meshmap.Triangle> Triangles = new List<Meshmap.Triangle>();
            public List<bool> TriangleAlive = new List<bool>();
            public int LiveTriangleCount;

            public List<int>[] Incident;
            public bool[] Active;
            public bool[] IsBorder;
            public int[] Version;
            public float[] Error;
            public List<Meshmap.Triangle>[] Candidate;
            public List<int>[] LastRing;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private struct V3_HeapEntry
        {
            public float Error;
            public int Vertex;
            /// <summary>
            /// Same role as HeapEntry.Version, compared against V3_OptimizeMesh.Version when
            /// popped.
            /// </summary>
            public int Version;
        }

        /// <summary>
        /// Same binary min-heap as MinHeap over V3_HeapEntry; Optimize3 counts its pushes, pops and
        /// peak size from the outside rather than inside the heap.
        /// </summary>
        private class V3_MinHeap
        {
            private List<V3_HeapEntry> m_items = new List<V3_HeapEntry>();

            public int Count
            {
                get
                {
                    return m_items.Count;
                }
            }


            /// <summary>
            /// Sift-up identical to MinHeap.Push.
            /// </summary>
            public void Push(V3_HeapEntry entry)
            {
                m_items.Add(entry);
                int index = m_items.Count - 1;

                while (index > 0)
                {
                    int parentindex = (index - 1) / 2;

                    if (m_items[parentindex].Error <= m_items[index].Error)
                    {
                        break;
                    }

                    Swap(parentindex, index);

                    index = parentindex;
                }
            }

            /// <summary>
            /// Sift-down identical to MinHeap.Pop; the decimation loop checks Count before each
            /// call.
            /// </summary>
            public V3_HeapEntry Pop()
            {
                V3_HeapEntry result = m_items[0];
                int lastindex = m_items.Count - 1;
                m_items[0] = m_items[lastindex];
                m_items.RemoveAt(lastindex);

                int index = 0;
                int n = m_items.Count;

                while (true)
                {
                    int leftindex = 2 * index + 1;
                    int rightindex = 2 * index + 2;
                    int smallestindex = index;

                    if (leftindex < n)
                    {
                        if (m_items[leftindex].Error < m_items[smallestindex].Error)
                        {
                            smallestindex = leftindex;
                        }
                    }

                    if (rightindex < n)
                    {
                        if (m_items[rightindex].Error < m_items[smallestindex].Error)
                        {
                            smallestindex = rightindex;
                        }
                    }

                    if (smallestindex == index)
                    {
                        break;
                    }

                    Swap(index, smallestindex);
                    index = smallestindex;
                }

                return result;
            }

            private void Swap(int a, int b)
            {
                V3_HeapEntry temp = m_items[a];
                m_items[a] = m_items[b];
                m_items[b] = temp;
            }
        }

        /// <summary>
        /// Same working-mesh layout as OptimizeMesh, used by Optimize3; after decimation the sanity
        /// pass also edits its triangles and incident lists through edge flips.
        /// </summary>
        private class V3_OptimizeMesh
        {
            public List<Meshmap.Triangle> Triangles = new List<Meshmap.Triangle>();
            public List<bool> TriangleAlive = new List<bool>();
            public int LiveTriangleCount;

            public List<int>[] Incident;
            public bool[] Active;
            public bool[] IsBorder;
            public int[] Version;
            public float[] Error;
            public List<Meshmap.Triangle>[] Candidate;
            public List<int>[] LastRing;
        }

        private struct V3_TriangleMetrics
        {
            /// <summary>
            /// True when the 3D cross product's length, which is twice the triangle's area, is
            /// below V3_SANITY_DEGENERATE_NORMAL_LENGTH; AbsNormalZ is then set to 0.
            /// </summary>
            public bool Degenerate;
            /// <summary>
            /// Absolute Z component of the unit normal: 1 for a level facet, 0 for a vertical one,
            /// and the same for either winding.
            /// </summary>
            public float AbsNormalZ;
            /// <summary>
            /// Unsigned area of the triangle projected onto the XY plane, half the absolute 2D
            /// cross product.
            /// </summary>
            public float XYArea;
            /// <summary>
            /// Largest squared length among the three edges of the XY projection.
            /// </summary>
            public float MaxXYEdgeLengthSquared;
        }

        //----------- ------------ ------------ ----------- ------------ --


        private const float V3_SANITY_MAX_ABS_NORMALZ = 0.25f;
        private const float V3_SANITY_MIN_XY_AREA_RATIO = 0.02f;
        private const float V3_SANITY_MAX_NEIGHBOR_AREA_RATIO = 0.1f;
        private const float V3_SANITY_MIN_XY_EDGE_LENGTH_SQUARED = 0.0000001f;
        /// <summary>
        /// Shared near-zero cutoff: the 3D normal length in V3_ComputeTriangleMetrics, edge lengths
        /// in V3_AngleAtVertex and the barycentric denominator in V3_Barycentric2D.
        /// </summary>
        private const float V3_SANITY_DEGENERATE_NORMAL_LENGTH = 0.0000001f;
        /// <summary>
        /// Upper bound on sanity passes; the pass loop also stops early when a pass flags nothing
        /// or repairs nothing.
        /// </summary>
        private const int V3_SANITY_MAX_PASSES = 4;


        /// <summary>
        /// Grid size and requested percent of the latest Optimize3 call; they stay 0 when the call
        /// fails validation before they are recorded.
        /// </summary>
        int m_v3Width;
        int m_v3Length;
        int m_v3RequestedPercent;

        /// <summary>
        /// Original is 2 * (width - 1) * (length - 1), target is the rounded requested share of it,
        /// final is the live count after the sanity pass, and removed is original minus final.
        /// </summary>
        long m_v3OriginalTriangleCount;
        long m_v3TargetTriangleCount;
        long m_v3FinalTriangleCount;
        long m_v3TrianglesRemoved;

        /// <summary>
        /// Final as a percentage of original, and whether the whole vertex budget was removed
        /// before the heap ran dry.
        /// </summary>
        float m_v3ActualPercent;
        bool m_v3TargetReached;

        /// <summary>
        /// Interior is (width - 2) * (length - 2) and border is the rest of the grid; the budget is
        /// half the triangle difference, rounded up.
        /// </summary>
        int m_v3InteriorVertexCount;
        int m_v3BorderVertexCount;
        long m_v3VerticesToRemoveTarget;
        long m_v3VerticesRemoved;

        /// <summary>
        /// Heap traffic. Each pop lands in at most one skip counter, and a pop that lands in none
        /// leads to a removal, so pops equal the three skips plus the vertices removed.
        /// </summary>
        long m_v3HeapPushCount;
        long m_v3HeapPopCount;
        int m_v3HeapPeakSize;
        long m_v3StaleVersionSkips;
        long m_v3AlreadyRemovedSkips;
        long m_v3UnremovableSkips;

        /// <summary>
        /// Refreshes past the border and active checks, rings that came back with fewer than 3
        /// corners, and candidates rejected by V3_TriangulateRing for a self-crossing ring or a
        /// backward triangle.
        /// </summary>
        long m_v3VertexRefreshCount;
        long m_v3DegenerateRingCount;
        long m_v3RingSelfIntersectionRejections;
        long m_v3FanWindingRejections;

        /// <summary>
        /// Sanity pass results: passes run, triangles flagged summed over passes, edge flips made,
        /// and flagged triangles left alive after the last pass that tried repairs.
        /// </summary>
        int m_v3SanityPassesRun;
        long m_v3SanityTrianglesFlagged;
        long m_v3SanityTrianglesRepaired;
        int m_v3SanityTrianglesUnrepaired;

        /// <summary>
        /// Total call time plus one time per phase, each taken from its own stopwatch.
        /// </summary>
        double m_v3ElapsedMilliseconds;
        double m_v3BuildMeshElapsedMilliseconds;
        double m_v3DecimationElapsedMilliseconds;
        double m_v3SanityPassElapsedMilliseconds;
        double m_v3WriteBackElapsedMilliseconds;

        /// <summary>
        /// Set by V3_FinishStatistics to the same value Optimize3 returns.
        /// </summary>
        bool m_v3Succeeded;


        //----------- ------------ ------------ ----------- ------------ --

        public bool Optimize(Meshmap cMeshmap, int iPercent)
        {
            // Returns false when Meshmap.IsNullOrEmpty is true, the layout is not Grid or the
            // percent lies outside 0 to 100. A grid under 3 in either direction, a percent of 100
            // and a zero vertex budget return true without touching the meshmap. A failed
            // AllocateTriangles returns false after the working mesh was decimated.
            if (Meshmap.IsNullOrEmpty(cMeshmap))
            {
                return false;
            }

            if (cMeshmap.MeshLayout != Meshmap.EMeshLayout.Grid)
            {
                return false;
            }

            if (iPercent < 0 || iPercent > 100)
            {
                return false;
            }

            int iwidth = cMeshmap.Width;
            int ilength = cMeshmap.Length;

            // With fewer than 3 rows or columns there is no interior vertex, so nothing can be
            // removed.
            if (iwidth < 3 || ilength < 3)
            {
                return true;
            }

            if (iPercent >= 100)
            {
                return true;
            }

            // Two triangles per grid cell, computed in long: a 10 x 10 grid has 9 * 9 cells and
            // 162 triangles.
            long loriginaltriangles = 2L * (iwidth - 1) * (ilength - 1);

            // Math.Round uses its default midpoint rule, rounding halves to even. For 162
            // triangles at 50 percent the target is exactly 81.
            long ltargettriangles = (long)Math.Round(loriginaltriangles * (iPercent / 100.0));

            // Removing a vertex whose n incident triangles close around it replaces n triangles
            // with n - 2, taking away 2, so the budget is half the difference rounded up. For 162
            // and 81 the difference is 81 and the budget 41 vertices, which can end at 80
            // triangles.
            long ltargetvertices = (loriginaltriangles - ltargettriangles + 1) / 2;

            // Zero when the rounded target equals the original count, for example a 4 x 4 grid of
            // 18 triangles at 99 percent, where 17.82 rounds back to 18.
            if (ltargetvertices <= 0)
            {
                return true;
            }

            // The working mesh starts with every vertex active, every version 0, no candidates and
            // the grid's two triangles per cell.
            OptimizeMesh mesh = BuildOptimizeMesh(cMeshmap, iwidth, ilength);

            MinHeap heap = new MinHeap();

            // Add the interior vertices to the heap
            for (int j = 1; j < ilength - 1; j++)
            {
                for (int i = 1; i < iwidth - 1; i++)
                {
                    // Only interior indices are visited; each refresh computes a ring, candidate
                    // and error and pushes the first heap entry at version 0.
                    int vertex = j * iwidth + i;
                    RefreshVertex(cMeshmap, mesh, heap, vertex);
                }
            }

            long lremoved = 0;

            // Remove the lowest error vertex from a valid candidate
            while (lremoved < ltargetvertices && heap.Count > 0)
            {
                // Entries are discarded lazily: a removed vertex, a version that moved on since
                // the push, or a vertex without a candidate all fall through to the next pop
                // without counting toward the budget.
                HeapEntry entry = heap.Pop();

                if (!mesh.Active[entry.Vertex])
                {
                    continue;
                }

                if (mesh.Version[entry.Vertex] != entry.Version)
                {
                    continue;
                }

                if (mesh.Candidate[entry.Vertex] == null)
                {
                    continue;
                }

                // The fan is swapped for the candidate before any neighbor is refreshed, because
                // each refresh rebuilds the neighbor's ring from the updated incident lists.
                RemoveVertex(mesh, entry.Vertex);
                lremoved++;

                //
                // Re-calculate all of the candidates for vertices that are
                // part of the candidates ring.
                //
                List<int> lastring = mesh.LastRing[entry.Vertex];

                // The removed vertex's LastRing is the ring its candidate was built from, so it
                // names every vertex that lost an old triangle or gained a new one.
                for (int i = 0; i < lastring.Count; i++)
                {
                    int neighborvertex = lastring[i];

                    if (mesh.IsBorder[neighborvertex])
                    {
                        continue;
                    }

                    // Bumping the version before the refresh turns every entry already in the heap
                    // for this neighbor stale; only the entry pushed by the refresh carries the
                    // new version. Border neighbors never get entries, so they are skipped.
                    mesh.Version[neighborvertex]++;
                    RefreshVertex(cMeshmap, mesh, heap, neighborvertex);
                }
            }

            // The output buffer is sized to the live count before any triangle is set; if
            // allocation fails the method returns without writing triangles.
            if (!cMeshmap.AllocateTriangles(mesh.LiveTriangleCount))
            {
                return false;
            }

            int iindex = 0;

            // Dead slots are skipped, so live triangles are packed into indices 0 to
            // LiveTriangleCount - 1 in creation order: surviving grid triangles first, then
            // candidate triangles in the order their vertices were removed.
            for (int i = 0; i < mesh.Triangles.Count; i++)
            {
                if (!mesh.TriangleAlive[i])
                {
                    continue;
                }

                // Each output slot is added first and then filled at the same running index, which
                // always equals the number of live triangles written so far.
                cMeshmap.AddTriangle();

                Meshmap.Triangle triangle = mesh.Triangles[i];

                cMeshmap.SetTriangle(iindex, triangle.A, triangle.B, triangle.C);

                iindex++;
            }

            return true;
        }


        /// <summary>
        /// Lays out the working mesh for a width x length grid whose vertex index is j * width + i.
        /// Each cell's corners are a (i, j), b (i + 1, j), c (i + 1, j + 1) and d (i, j + 1), split
        /// along a to c into a, b, c and a, c, d, which both run counter-clockwise when i and j are
        /// read as x and y. An interior vertex starts with 6 incident triangles and 6 ring
        /// neighbors.
        /// </summary>
        private OptimizeMesh BuildOptimizeMesh(Meshmap cMeshmap, int iWidth, int iLength)
        {
            int ivertices = iWidth * iLength;
            OptimizeMesh mesh = new OptimizeMesh();

            mesh.Incident = new List<int>[ivertices];
            mesh.Active = new bool[ivertices];
            mesh.IsBorder = new bool[ivertices];
            mesh.Version = new int[ivertices];
            mesh.Error = new float[ivertices];
            mesh.Candidate = new List<Meshmap.Triangle>[ivertices];
            mesh.LastRing = new List<int>[ivertices];

            for (int i = 0; i < ivertices; i++)
            {
                mesh.Incident[i] = new List<int>();
                // Every vertex starts active; Version stays at its default 0 and Candidate and
                // LastRing at null until the first refresh.
                mesh.Active[i] = true;
            }

            for (int j = 0; j < iLength; j++)
            {
                for (int i = 0; i < iWidth; i++)
                {
                    // The border is the outer frame of the index grid: row 0, row length - 1,
                    // column 0 and column width - 1.
                    bool border = (i == 0 || i == iWidth - 1 || j == 0 || j == iLength - 1);

                    if (border)
                    {
                        mesh.IsBorder[j * iWidth + i] = true;
                    }
                }
            }

            for (int j = 0; j < iLength - 1; j++)
            {
                for (int i = 0; i < iWidth - 1; i++)
                {
                    // Example: for width 4, cell (1, 1) has a = 5, b = 6, c = 10 and d = 9, giving
                    // triangles 5, 6, 10 and 5, 10, 9.
                    int ia = j * iWidth + i;
                    int ib = ia + 1;
                    int ic = ia + iWidth + 1;
                    int id = ia + iWidth;

                    AddTriangleToMesh(mesh, ia, ib, ic);
                    AddTriangleToMesh(mesh, ia, ic, id);
                }
            }

            return mesh;
        }

        /// <summary>
        /// Appends the triangle at the next id, marks it live, counts it and records the id on each
        /// of its three corners. Returns the new id; ids are never reused, because dead slots are
        /// not recycled.
        /// </summary>
        private int AddTriangleToMesh(OptimizeMesh mesh, int a, int b, int c)
        {
            Meshmap.Triangle triangle = new Meshmap.Triangle();

            triangle.A = a;
            triangle.B = b;
            triangle.C = c;

            int id = mesh.Triangles.Count;

            mesh.Triangles.Add(triangle);
            mesh.TriangleAlive.Add(true);
            mesh.LiveTriangleCount++;

            mesh.Incident[a].Add(id);
            mesh.Incident[b].Add(id);
            mesh.Incident[c].Add(id);

            return id;
        }

        /// <summary>
        /// Marks a live triangle dead and drops its id from its corners' incident lists while the
        /// slot stays in Triangles. A second call on the same id returns at once, so the live count
        /// is lowered only once per triangle.
        /// </summary>
        private void RemoveTriangleFromMesh(OptimizeMesh mesh, int id)
        {
            if (!mesh.TriangleAlive[id])
            {
                return;
            }

            mesh.TriangleAlive[id] = false;
            mesh.LiveTriangleCount--;

            Meshmap.Triangle triangle = mesh.Triangles[id];

            // List.Remove drops the first matching id, scanning the corner's incident list each
            // time.
            mesh.Incident[triangle.A].Remove(id);
            mesh.Incident[triangle.B].Remove(id);
            mesh.Incident[triangle.C].Remove(id);
        }

        /// <summary>
        /// Rebuilds one interior vertex's ring, candidate and error and pushes a fresh heap entry.
        /// Border and removed vertices are left unchanged, and a ring of fewer than 3 corners
        /// clears the candidate without any push, so the vertex gets no new entry.
        /// </summary>
        private void RefreshVertex(Meshmap cMeshmap, OptimizeMesh mesh, MinHeap heap, int vertex)
        {
            if (mesh.IsBorder[vertex])
            {
                return;
            }

            if (!mesh.Active[vertex])
            {
                return;
            }

            List<int> ring = ComputeRing(mesh, vertex);

            // Stored before the size check, so LastRing always belongs to the latest refresh even
            // when no candidate results.
            mesh.LastRing[vertex] = ring;

            if (ring.Count < 3)
            {
                mesh.Candidate[vertex] = null;
                return;
            }

            // The sort works on the stored list in place, so LastRing ends up in angle order too;
            // EarClipRing needs the corners in order around the center.
            SortRingByAngle(cMeshmap, vertex, ring);

            List<Meshmap.Triangle> candidate = EarClipRing(cMeshmap, ring);

            Vector3 center = cMeshmap.GetVertex(vertex).Position;

            // The error kept comes from one candidate triangle: the one where the center's XY
            // position has the largest smallest barycentric coordinate, which is positive only for
            // a triangle that contains it. The first triangle always replaces the float.MinValue
            // start.
            float maxerror = float.MaxValue;
            float maxbarycentor = float.MinValue;

            for (int i = 0; i < candidate.Count; i++)
            {
                Meshmap.Triangle triangle = candidate[i];

                Vector3 a = cMeshmap.GetVertex(triangle.A).Position;
                Vector3 b = cMeshmap.GetVertex(triangle.B).Position;
                Vector3 c = cMeshmap.GetVertex(triangle.C).Position;

                float u, v, w;
                Barycentric2D(center.X, center.Y, a, b, c, out u, out v, out w);

                float minbarycentor = Math.Min(u, Math.Min(v, w));

                if (minbarycentor > maxbarycentor)
                {
                    maxbarycentor = minbarycentor;

                    // Example: corners at heights 2, 4 and 6 with u = v = w = 1/3 interpolate to
                    // 4, so a center at height 5 gets error 1.
                    float interpolatedz = u * a.Z + v * b.Z + w * c.Z;

                    maxerror = Math.Abs(center.Z - interpolatedz);
                }
            }

            // The error is the vertical gap between the removed vertex and the replacement surface
            // under it, so vertices whose removal changes the height least are popped first.
            mesh.Candidate[vertex] = candidate;
            mesh.Error[vertex] = maxerror;

            HeapEntry entry = new HeapEntry();
            entry.Error = maxerror;
            entry.Vertex = vertex;
            // The entry carries the current version; the decimation loop bumps the version before
            // calling here, so this is the only entry for the vertex that can pass the version
            // check.
            entry.Version = mesh.Version[vertex];

            heap.Push(entry);
        }

        /// <summary>
        /// Collects each distinct corner of the vertex's incident triangles except the vertex
        /// itself, in the order first met. The result has no order around the center, which is why
        /// RefreshVertex sorts it by angle. List.Contains makes the collection quadratic in the
        /// ring size.
        /// </summary>
        private List<int> ComputeRing(OptimizeMesh mesh, int vertex)
        {
            List<int> ring = new List<int>();
            List<int> incidenttriangles = mesh.Incident[vertex];

            for (int i = 0; i < incidenttriangles.Count; i++)
            {
                Meshmap.Triangle triangle = mesh.Triangles[incidenttriangles[i]];

                AddRingVertex(ring, triangle.A, vertex);
                AddRingVertex(ring, triangle.B, vertex);
                AddRingVertex(ring, triangle.C, vertex);
            }

            return ring;
        }

        /// <summary>
        /// Skips the center and any corner already present, since adjacent triangles of the fan
        /// share corners.
        /// </summary>
        private void AddRingVertex(List<int> ring, int corner, int center)
        {
            if (corner == center)
            {
                return;
            }

            if (ring.Contains(corner))
            {
                return;
            }

            ring.Add(corner);
        }

        /// <summary>
        /// Replaces the vertex's fan with its candidate. The incident list is copied first because
        /// RemoveTriangleFromMesh edits that same list while the loop walks it. Requires a non-null
        /// candidate, which the loop checks before calling; afterwards the vertex has no incident
        /// triangles, since candidates use only ring corners.
        /// </summary>
        private void RemoveVertex(OptimizeMesh mesh, int vertex)
        {
            List<int> oldincident = new List<int>(mesh.Incident[vertex]);

            for (int i = 0; i < oldincident.Count; i++)
            {
                RemoveTriangleFromMesh(mesh, oldincident[i]);
            }

            List<Meshmap.Triangle> candidate = mesh.Candidate[vertex];

            for (int i = 0; i < candidate.Count; i++)
            {
                AddTriangleToMesh(mesh, candidate[i].A, candidate[i].B, candidate[i].C);
            }

            // Inactive vertices skip any entries left in the heap; LastRing is kept because the
            // caller reads it right after this call.
            mesh.Active[vertex] = false;
            mesh.Candidate[vertex] = null;
        }

        /// <summary>
        /// Orders the ring by Math.Atan2 of each corner's XY offset from the center, from -pi up to
        /// pi, which is counter-clockwise when X runs right and Y up. Example: offsets (1, 0), (0,
        /// 1) and (-1, -1) get angles 0, pi/2 and -3pi/4 and sort to (-1, -1), (1, 0), (0, 1).
        /// </summary>
        private void SortRingByAngle(Meshmap cMeshmap, int center, List<int> ring)
        {
            Vector3 centerposition = cMeshmap.GetVertex(center).Position;

            ring.Sort(delegate (int aindex, int bindex)
            {
                Vector3 a = cMeshmap.GetVertex(aindex).Position;
                Vector3 b = cMeshmap.GetVertex(bindex).Position;

                double anglea = Math.Atan2(a.Y - centerposition.Y, a.X - centerposition.X);
                double angleb = Math.Atan2(b.Y - centerposition.Y, b.X - centerposition.X);

                return anglea.CompareTo(angleb);
            });
        }

        /// <summary>
        /// Triangulates the ring polygon in XY by ear clipping: each step clips the first corner
        /// whose turn is convex and whose ear triangle holds no other ring corner strictly inside.
        /// Corners left when no ear is found, or when the iteration cap runs out, are closed with a
        /// fan from the first remaining corner. A ring of n corners always yields n - 2 triangles.
        /// </summary>
        private List<Meshmap.Triangle> EarClipRing(Meshmap cMeshmap, List<int> ring)
        {
            List<Meshmap.Triangle> list = new List<Meshmap.Triangle>();
            // Works on a copy, so the caller's ring, which is also the stored LastRing, keeps its
            // order.
            List<int> polygon = new List<int>(ring);

            // A negative shoelace area means the corners run clockwise in XY; reversing makes the
            // polygon counter-clockwise, which the sign test in IsConvexTurn assumes.
            if (SignedArea2D(cMeshmap, polygon) < 0.0f)
            {
                polygon.Reverse();
            }

            // Each clip shortens the polygon by one, so n - 3 clips finish the work; the cap of n
            // * n + 16 only bounds the loop. For a ring of 6 it is 52.
            int imaxiteration = polygon.Count * polygon.Count + 16;

            while (polygon.Count > 3 && imaxiteration > 0)
            {
                imaxiteration--;

                bool clipped = false;

                for (int i = 0; i < polygon.Count; i++)
                {
                    int iprevindex = (i - 1 + polygon.Count) % polygon.Count;
                    int inextindex = (i + 1) % polygon.Count;

                    int a = polygon[iprevindex];
                    int b = polygon[i];
                    int c = polygon[inextindex];

                    if (!IsConvexTurn(cMeshmap, a, b, c))
                    {
                        continue;
                    }

                    if (AnyPointInsideEar(cMeshmap, polygon, a, b, c))
                    {
                        continue;
                    }

                    // The ear keeps the polygon order prev, tip, next, so the triangle inherits
                    // the polygon's counter-clockwise winding.
                    Meshmap.Triangle triangle = new Meshmap.Triangle();

                    triangle.A = a;
                    triangle.B = b;
                    triangle.C = c;

                    list.Add(triangle);
                    // Removing the tip and breaking restarts the scan from index 0 on the shorter
                    // polygon.
                    polygon.RemoveAt(i);

                    clipped = true;
                    break;
                }

                if (!clipped)
                {
                    break;
                }
            }

            // With 3 corners left this adds the final triangle; with more, after a scan found no
            // ear, it fans from polygon[0] without any convexity check.
            for (int i = 1; i < polygon.Count - 1; i++)
            {
                Meshmap.Triangle triangle = new Meshmap.Triangle();

                triangle.A = polygon[0];
                triangle.B = polygon[i];
                triangle.C = polygon[i + 1];

                list.Add(triangle);
            }

            return list;
        }

        /// <summary>
        /// Shoelace formula over the XY positions, positive for a counter-clockwise polygon.
        /// Example: (0, 0), (1, 0), (1, 1), (0, 1) sums 0 + 1 + 1 + 0 = 2 and returns 1.
        /// </summary>
        private float SignedArea2D(Meshmap cMeshmap, List<int> polygon)
        {
            float sum = 0.0f;

            for (int i = 0; i < polygon.Count; i++)
            {
                Vector3 p0 = cMeshmap.GetVertex(polygon[i]).Position;
                Vector3 p1 = cMeshmap.GetVertex(polygon[(i + 1) % polygon.Count]).Position;

                sum += (p0.X * p1.Y - p1.X * p0.Y);
            }

            return sum * 0.5f;
        }

        /// <summary>
        /// Z of the cross product (b - a) x (c - a) in XY: positive when c lies left of the line
        /// from a to b, a convex corner at b in a counter-clockwise polygon. Values down to
        /// -0.00001 also pass, so nearly collinear corners count as convex. Example: a (0, 0), b
        /// (1, 0), c (1, 1) gives 1.
        /// </summary>
        private bool IsConvexTurn(Meshmap cMeshmap, int a, int b, int c)
        {
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;

            float cross =
                (pb.X - pa.X) * (pc.Y - pa.Y) -
                (pb.Y - pa.Y) * (pc.X - pa.X);

            return cross >= -0.00001f;
        }

        /// <summary>
        /// True if any other polygon corner lies strictly inside the ear, with all three
        /// barycentric coordinates above 0.00001; corners on the ear's edges do not block it.
        /// Corners equal to a, b or c by index are skipped. For an ear of near-zero XY area
        /// Barycentric2D returns 1, 0, 0, so no corner counts as inside.
        /// </summary>
        private bool AnyPointInsideEar(Meshmap cMeshmap, List<int> polygon, int a, int b, int c)
        {
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;

            for (int i = 0; i < polygon.Count; i++)
            {
                int index = polygon[i];

                if (index == a || index == b || index == c)
                {
                    continue;
                }

                Vector3 point = cMeshmap.GetVertex(index).Position;

                float u, v, w;
                Barycentric2D(point.X, point.Y, pa, pb, pc, out u, out v, out w);

                if (u > 0.00001f && v > 0.00001f && w > 0.00001f)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Barycentric coordinates of (x, y) against pa, pb, pc using only X and Y. The denominator
        /// is twice the triangle's signed XY area; near zero the corners are almost collinear and
        /// the point is reported as sitting on pa. Example: corners (0, 0), (1, 0), (0, 1) and
        /// point (0.25, 0.25) give denominator 1, u = 0.5, v = 0.25 and w = 0.25.
        /// </summary>
        private void Barycentric2D(float x, float y, Vector3 pa, Vector3 pb, Vector3 pc, out float u, out float v, out float w)
        {
            float denominator = (pb.Y - pc.Y) * (pa.X - pc.X) + (pc.X - pb.X) * (pa.Y - pc.Y);

            if (Math.Abs(denominator) < 0.0000001f)
            {
                u = 1.0f;
                v = 0.0f;
                w = 0.0f;
                return;
            }

            u = ((pb.Y - pc.Y) * (x - pc.X) + (pc.X - pb.X) * (y - pc.Y)) / denominator;
            v = ((pc.Y - pa.Y) * (x - pc.X) + (pa.X - pc.X) * (y - pc.Y)) / denominator;
            // w follows from u + v + w = 1; at least one coordinate is negative whenever the point
            // lies outside the triangle.
            w = 1.0f - u - v;
        }

        //----------- ------------ ------------ ----------- ------------ --

        public bool Optimize2(Meshmap cMeshmap, int iPercent)
        {
            // Same validation, budget, lazy heap loop and write-back as Optimize; only the ring
            // triangulation differs, choosing among valid ears the one whose triangle has the
            // largest smallest angle. The return rules are identical, including true without
            // changes for small grids, 100 percent or a zero budget.
            if (Meshmap.IsNullOrEmpty(cMeshmap))
            {
                return false;
            }

            if (cMeshmap.MeshLayout != Meshmap.EMeshLayout.Grid)
            {
                return false;
            }

            if (iPercent < 0 || iPercent > 100)
            {
                return false;
            }

            int iwidth = cMeshmap.Width;
            int ilength = cMeshmap.Length;

            if (iwidth < 3 || ilength < 3)
            {
                return true;
            }

            if (iPercent >= 100)
            {
                return true;
            }

            long loriginaltriangles = 2L * (iwidth - 1) * (ilength - 1);

            long ltargettriangles = (long)Math.Round(loriginaltriangles * (iPercent / 100.0));

            // Budget as in Optimize: half the triangle difference, rounded up, because each
            // removal of a closed fan takes away 2 triangles.
            long ltargetvertices = (loriginaltriangles - ltargettriangles + 1) / 2;

            if (ltargetvertices <= 0)
            {
                return true;
            }

            V2_OptimizeMesh mesh = V2_BuildOptimizeMesh(cMeshmap, iwidth, ilength);

            V2_MinHeap heap = new V2_MinHeap();

            // Add the interior vertices to the heap
            for (int j = 1; j < ilength - 1; j++)
            {
                for (int i = 1; i < iwidth - 1; i++)
                {
                    int vertex = j * iwidth + i;
                    V2_RefreshVertex(cMeshmap, mesh, heap, vertex);
                }
            }

            long lremoved = 0;

            // Remove the lowest error vertex from a valid candidate
            while (lremoved < ltargetvertices && heap.Count > 0)
            {
                V2_HeapEntry entry = heap.Pop();

                // Skips entries for vertices already removed, then entries whose version moved on,
                // then vertices without a candidate; none of these count toward the budget.
                if (!mesh.Active[entry.Vertex])
                {
                    continue;
                }

                if (mesh.Version[entry.Vertex] != entry.Version)
                {
                    continue;
                }

                if (mesh.Candidate[entry.Vertex] == null)
                {
                    continue;
                }

                // The fan is swapped for the candidate before the ring neighbors are refreshed
                // from the updated incident lists.
                V2_RemoveVertex(mesh, entry.Vertex);
                lremoved++;

                //
                // Re-calculate all of the candidates for vertices that are
                // part of the candidates ring.
                //
                List<int> lastring = mesh.LastRing[entry.Vertex];

                for (int i = 0; i < lastring.Count; i++)
                {
                    int neighborvertex = lastring[i];

                    if (mesh.IsBorder[neighborvertex])
                    {
                        continue;
                    }

                    // The bump makes this neighbor's older entries stale before the refresh pushes
                    // the one current entry.
                    mesh.Version[neighborvertex]++;
                    V2_RefreshVertex(cMeshmap, mesh, heap, neighborvertex);
                }
            }

            // Same write-back as Optimize: allocate for the live count, then pack live triangles
            // in creation order.
            if (!cMeshmap.AllocateTriangles(mesh.LiveTriangleCount))
            {
                return false;
            }

            int iindex = 0;

            for (int i = 0; i < mesh.Triangles.Count; i++)
            {
                if (!mesh.TriangleAlive[i])
                {
                    continue;
                }

                cMeshmap.AddTriangle();

                Meshmap.Triangle triangle = mesh.Triangles[i];

                cMeshmap.SetTriangle(iindex, triangle.A, triangle.B, triangle.C);

                iindex++;
            }

            return true;
        }


        /// <summary>
        /// Same grid layout and cell split as BuildOptimizeMesh, two counter-clockwise triangles
        /// per cell in index space.
        /// </summary>
        private V2_OptimizeMesh V2_BuildOptimizeMesh(Meshmap cMeshmap, int iWidth, int iLength)
        {
            int ivertices = iWidth * iLength;
            V2_OptimizeMesh mesh = new V2_OptimizeMesh();

            mesh.Incident = new List<int>[ivertices];
            mesh.Active = new bool[ivertices];
            mesh.IsBorder = new bool[ivertices];
            mesh.Version = new int[ivertices];
            mesh.Error = new float[ivertices];
            mesh.Candidate = new List<Meshmap.Triangle>[ivertices];
            mesh.LastRing = new List<int>[ivertices];

            for (int i = 0; i < ivertices; i++)
            {
                mesh.Incident[i] = new List<int>();
                mesh.Active[i] = true;
            }

            for (int j = 0; j < iLength; j++)
            {
                for (int i = 0; i < iWidth; i++)
                {
                    bool border = (i == 0 || i == iWidth - 1 || j == 0 || j == iLength - 1);

                    if (border)
                    {
                        mesh.IsBorder[j * iWidth + i] = true;
                    }
                }
            }

            for (int j = 0; j < iLength - 1; j++)
            {
                for (int i = 0; i < iWidth - 1; i++)
                {
                    int ia = j * iWidth + i;
                    int ib = ia + 1;
                    int ic = ia + iWidth + 1;
                    int id = ia + iWidth;

                    V2_AddTriangleToMesh(mesh, ia, ib, ic);
                    V2_AddTriangleToMesh(mesh, ia, ic, id);
                }
            }

            return mesh;
        }

        /// <summary>
        /// Appends a live triangle and records its id on its three corners; same rules as
        /// AddTriangleToMesh.
        /// </summary>
        private int V2_AddTriangleToMesh(V2_OptimizeMesh mesh, int a, int b, int c)
        {
            Meshmap.Triangle triangle = new Meshmap.Triangle();

            triangle.A = a;
            triangle.B = b;
            triangle.C = c;

            int id = mesh.Triangles.Count;

            mesh.Triangles.Add(triangle);
            mesh.TriangleAlive.Add(true);
            mesh.LiveTriangleCount++;

            mesh.Incident[a].Add(id);
            mesh.Incident[b].Add(id);
            mesh.Incident[c].Add(id);

            return id;
        }

        /// <summary>
        /// Repeated calls on one id are ignored, as in RemoveTriangleFromMesh, so the live count
        /// drops once per triangle.
        /// </summary>
        private void V2_RemoveTriangleFromMesh(V2_OptimizeMesh mesh, int id)
        {
            if (!mesh.TriangleAlive[id])
            {
                return;
            }

            mesh.TriangleAlive[id] = false;
            mesh.LiveTriangleCount--;

            Meshmap.Triangle triangle = mesh.Triangles[id];

            mesh.Incident[triangle.A].Remove(id);
            mesh.Incident[triangle.B].Remove(id);
            mesh.Incident[triangle.C].Remove(id);
        }

        /// <summary>
        /// Same as RefreshVertex except that the angle-sorted ring goes to V2_TriangulateRing; the
        /// error still comes from the candidate triangle that best contains the center in XY.
        /// </summary>
        private void V2_RefreshVertex(Meshmap cMeshmap, V2_OptimizeMesh mesh, V2_MinHeap heap, int vertex)
        {
            if (mesh.IsBorder[vertex])
            {
                return;
            }

            if (!mesh.Active[vertex])
            {
                return;
            }

            List<int> ring = V2_ComputeRing(mesh, vertex);

            mesh.LastRing[vertex] = ring;

            if (ring.Count < 3)
            {
                mesh.Candidate[vertex] = null;
                return;
            }

            V2_SortRingByAngle(cMeshmap, vertex, ring);

            List<Meshmap.Triangle> candidate = V2_TriangulateRing(cMeshmap, ring);

            Vector3 center = cMeshmap.GetVertex(vertex).Position;

            float maxerror = float.MaxValue;
            float maxbarycentor = float.MinValue;

            for (int i = 0; i < candidate.Count; i++)
            {
                Meshmap.Triangle triangle = candidate[i];

                Vector3 a = cMeshmap.GetVertex(triangle.A).Position;
                Vector3 b = cMeshmap.GetVertex(triangle.B).Position;
                Vector3 c = cMeshmap.GetVertex(triangle.C).Position;

                float u, v, w;
                V2_Barycentric2D(center.X, center.Y, a, b, c, out u, out v, out w);

                float minbarycentor = Math.Min(u, Math.Min(v, w));

                if (minbarycentor > maxbarycentor)
                {
                    maxbarycentor = minbarycentor;

                    float interpolatedz = u * a.Z + v * b.Z + w * c.Z;

                    maxerror = Math.Abs(center.Z - interpolatedz);
                }
            }

            mesh.Candidate[vertex] = candidate;
            mesh.Error[vertex] = maxerror;

            V2_HeapEntry entry = new V2_HeapEntry();
            entry.Error = maxerror;
            entry.Vertex = vertex;
            entry.Version = mesh.Version[vertex];

            heap.Push(entry);
        }

        /// <summary>
        /// Collects the distinct corners of the incident triangles other than the center,
        /// unordered, as in ComputeRing.
        /// </summary>
        private List<int> V2_ComputeRing(V2_OptimizeMesh mesh, int vertex)
        {
            List<int> ring = new List<int>();
            List<int> incidenttriangles = mesh.Incident[vertex];

            for (int i = 0; i < incidenttriangles.Count; i++)
            {
                Meshmap.Triangle triangle = mesh.Triangles[incidenttriangles[i]];

                V2_AddRingVertex(ring, triangle.A, vertex);
                V2_AddRingVertex(ring, triangle.B, vertex);
                V2_AddRingVertex(ring, triangle.C, vertex);
            }

            return ring;
        }

        private void V2_AddRingVertex(List<int> ring, int corner, int center)
        {
            if (corner == center)
            {
                return;
            }

            if (ring.Contains(corner))
            {
                return;
            }

            ring.Add(corner);
        }

        /// <summary>
        /// Swaps the fan for the candidate exactly as RemoveVertex does, copying the incident list
        /// before editing it.
        /// </summary>
        private void V2_RemoveVertex(V2_OptimizeMesh mesh, int vertex)
        {
            List<int> oldincident = new List<int>(mesh.Incident[vertex]);

            for (int i = 0; i < oldincident.Count; i++)
            {
                V2_RemoveTriangleFromMesh(mesh, oldincident[i]);
            }

            List<Meshmap.Triangle> candidate = mesh.Candidate[vertex];

            for (int i = 0; i < candidate.Count; i++)
            {
                V2_AddTriangleToMesh(mesh, candidate[i].A, candidate[i].B, candidate[i].C);
            }

            mesh.Active[vertex] = false;
            mesh.Candidate[vertex] = null;
        }

        /// <summary>
        /// Sorts the ring in place by XY angle around the center, as in SortRingByAngle.
        /// </summary>
        private void V2_SortRingByAngle(Meshmap cMeshmap, int center, List<int> ring)
        {
            Vector3 centerposition = cMeshmap.GetVertex(center).Position;

            ring.Sort(delegate (int aindex, int bindex)
            {
                Vector3 a = cMeshmap.GetVertex(aindex).Position;
                Vector3 b = cMeshmap.GetVertex(bindex).Position;

                double anglea = Math.Atan2(a.Y - centerposition.Y, a.X - centerposition.X);
                double angleb = Math.Atan2(b.Y - centerposition.Y, b.X - centerposition.X);

                return anglea.CompareTo(angleb);
            });
        }

        /// <summary>
        /// Ear clipping like EarClipRing, but each step scans every corner and clips the valid ear
        /// whose triangle has the largest smallest angle, which avoids thin slivers where a choice
        /// exists. Ties keep the earliest corner. The same orientation fix, iteration cap and fan
        /// completion apply, so a ring of n corners still gives n - 2 triangles.
        /// </summary>
        private List<Meshmap.Triangle> V2_TriangulateRing(Meshmap cMeshmap, List<int> ring)
        {
            List<Meshmap.Triangle> list = new List<Meshmap.Triangle>();
            List<int> polygon = new List<int>(ring);

            if (V2_SignedArea2D(cMeshmap, polygon) < 0.0f)
            {
                polygon.Reverse();
            }

            int imaxiteration = polygon.Count * polygon.Count + 16;

            while (polygon.Count > 3 && imaxiteration > 0)
            {
                imaxiteration--;

                // istation holds the chosen corner index; -1 means no valid ear was found in this
                // scan.
                int istation = -1;
                float maxangle = float.NegativeInfinity;

                for (int i = 0; i < polygon.Count; i++)
                {
                    int iprevindex = (i - 1 + polygon.Count) % polygon.Count;
                    int inextindex = (i + 1) % polygon.Count;

                    int a = polygon[iprevindex];
                    int b = polygon[i];
                    int c = polygon[inextindex];

                    if (!V2_IsConvexTurn(cMeshmap, a, b, c))
                    {
                        continue;
                    }

                    bool stationhasinteriorpoint = V2_AnyPointInsideEar(cMeshmap, polygon, a, b, c);

                    if (stationhasinteriorpoint)
                    {
                        continue;
                    }

                    // Angles are measured on full 3D positions, so height differences count toward
                    // them, unlike the XY-only convexity and containment tests.
                    float mintriangleangle = V2_TriangleMinAngle(cMeshmap, a, b, c);

                    if (mintriangleangle > maxangle)
                    {
                        maxangle = mintriangleangle;
                        istation = i;
                    }
                }

                // With no valid ear the loop ends and the remaining corners fall through to the
                // fan below.
                if (istation < 0)
                {
                    break;
                }

                // The neighbors of the chosen corner are found with the same wrap-around as in the
                // scan, so the triangle keeps the polygon's counter-clockwise order.
                int iprev = (istation - 1 + polygon.Count) % polygon.Count;
                int inext = (istation + 1) % polygon.Count;

                Meshmap.Triangle triangle = new Meshmap.Triangle();

                triangle.A = polygon[iprev];
                triangle.B = polygon[istation];
                triangle.C = polygon[inext];

                list.Add(triangle);
                polygon.RemoveAt(istation);
            }

            for (int i = 1; i < polygon.Count - 1; i++)
            {
                Meshmap.Triangle triangle = new Meshmap.Triangle();

                triangle.A = polygon[0];
                triangle.B = polygon[i];
                triangle.C = polygon[i + 1];

                list.Add(triangle);
            }

            return list;
        }

        /// <summary>
        /// Smallest of the three interior angles in radians, measured in 3D. Example: an
        /// equilateral triangle gives pi/3, about 1.047; a right isosceles triangle gives pi/4,
        /// about 0.785.
        /// </summary>
        private float V2_TriangleMinAngle(Meshmap cMeshmap, int a, int b, int c)
        {
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;

            float anglea = V2_AngleAtVertex(pb - pa, pc - pa);
            float angleb = V2_AngleAtVertex(pa - pb, pc - pb);
            float anglec = V2_AngleAtVertex(pa - pc, pb - pc);

            return Math.Min(anglea, Math.Min(angleb, anglec));
        }

        /// <summary>
        /// Angle between two edge vectors from Acos of their normalized dot product. A near-zero
        /// edge returns 0, ranking the ear as the worst choice. The cosine is clamped to -1..1
        /// because rounding can push it just outside, where Math.Acos returns NaN.
        /// </summary>
        private float V2_AngleAtVertex(Vector3 edge1, Vector3 edge2)
        {
            float l1 = edge1.Length();
            float l2 = edge2.Length();

            if (l1 < 0.0000001f || l2 < 0.0000001f)
            {
                return 0.0f;
            }

            float cos = Vector3.Dot(edge1, edge2) / (l1 * l2);

            cos = Math.Max(-1.0f, Math.Min(1.0f, cos));

            return (float)Math.Acos(cos);
        }

        /// <summary>
        /// Shoelace area in XY as in SignedArea2D, positive for counter-clockwise order.
        /// </summary>
        private float V2_SignedArea2D(Meshmap cMeshmap, List<int> polygon)
        {
            float sum = 0.0f;

            for (int i = 0; i < polygon.Count; i++)
            {
                Vector3 p0 = cMeshmap.GetVertex(polygon[i]).Position;
                Vector3 p1 = cMeshmap.GetVertex(polygon[(i + 1) % polygon.Count]).Position;

                sum += (p0.X * p1.Y - p1.X * p0.Y);
            }

            return sum * 0.5f;
        }

        /// <summary>
        /// Same XY cross-product test and -0.00001 tolerance as IsConvexTurn.
        /// </summary>
        private bool V2_IsConvexTurn(Meshmap cMeshmap, int a, int b, int c)
        {
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;

            float cross =
                (pb.X - pa.X) * (pc.Y - pa.Y) -
                (pb.Y - pa.Y) * (pc.X - pa.X);

            return cross >= -0.00001f;
        }

        /// <summary>
        /// Same strict containment test as AnyPointInsideEar, with the 0.00001 margin on all three
        /// coordinates.
        /// </summary>
        private bool V2_AnyPointInsideEar(Meshmap cMeshmap, List<int> polygon, int a, int b, int c)
        {
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;

            for (int i = 0; i < polygon.Count; i++)
            {
                int index = polygon[i];

                if (index == a || index == b || index == c)
                {
                    continue;
                }

                Vector3 point = cMeshmap.GetVertex(index).Position;

                float u, v, w;
                V2_Barycentric2D(point.X, point.Y, pa, pb, pc, out u, out v, out w);

                if (u > 0.00001f && v > 0.00001f && w > 0.00001f)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same barycentric computation and degenerate fallback to 1, 0, 0 as Barycentric2D.
        /// </summary>
        private void V2_Barycentric2D(float x, float y, Vector3 pa, Vector3 pb, Vector3 pc, out float u, out float v, out float w)
        {
            float denominator = (pb.Y - pc.Y) * (pa.X - pc.X) + (pc.X - pb.X) * (pa.Y - pc.Y);

            if (Math.Abs(denominator) < 0.0000001f)
            {
                u = 1.0f;
                v = 0.0f;
                w = 0.0f;
                return;
            }

            u = ((pb.Y - pc.Y) * (x - pc.X) + (pc.X - pb.X) * (y - pc.Y)) / denominator;
            v = ((pc.Y - pa.Y) * (x - pc.X) + (pa.X - pc.X) * (y - pc.Y)) / denominator;
            w = 1.0f - u - v;
        }

        //----------- ------------ ------------ ----------- ------------ --
        //
        // Public Statistics Accessors
        //

        public int Width
        {
            // Recorded only once the null, layout and percent checks have passed; otherwise 0
            // after the reset.
            get { return m_v3Width; }
        }

        public int Length
        {
            get { return m_v3Length; }
        }

        public int RequestedPercent
        {
            get { return m_v3RequestedPercent; }
        }

        public long OriginalTriangleCount
        {
            // Stays 0 when Optimize3 returns before computing the counts, for example for a grid
            // under 3 in either direction or at 100 percent.
            get { return m_v3OriginalTriangleCount; }
        }

        public long TargetTriangleCount
        {
            get { return m_v3TargetTriangleCount; }
        }

        public long FinalTriangleCount
        {
            // Live triangle count after decimation and the sanity pass; each flip swaps two
            // triangles for two, so the count is what decimation left.
            get { return m_v3FinalTriangleCount; }
        }

        public long TrianglesRemoved
        {
            // In Optimize3 every removal takes away exactly 2 triangles, because the ring walk
            // only succeeds with one corner per incident triangle and the candidate has two fewer,
            // so this equals twice VerticesRemoved.
            get { return m_v3TrianglesRemoved; }
        }

        public float ActualPercent
        {
            // Example: 80 final triangles of 162 original give about 49.38.
            get { return m_v3ActualPercent; }
        }

        public bool TargetReached
        {
            // True when the whole vertex budget was removed; false when the heap emptied first.
            get { return m_v3TargetReached; }
        }

        public int InteriorVertexCount
        {
            get { return m_v3InteriorVertexCount; }
        }

        public int BorderVertexCount
        {
            get { return m_v3BorderVertexCount; }
        }

        public long VerticesToRemoveTarget
        {
            get { return m_v3VerticesToRemoveTarget; }
        }

        public long VerticesRemoved
        {
            get { return m_v3VerticesRemoved; }
        }

        public long HeapPushCount
        {
            // Counts every push, including entries that later turn out stale or belong to vertices
            // already removed.
            get { return m_v3HeapPushCount; }
        }

        public long HeapPopCount
        {
            get { return m_v3HeapPopCount; }
        }

        public int HeapPeakSize
        {
            // Largest heap size observed right after a push; pops only shrink the heap, so this is
            // the true peak.
            get { return m_v3HeapPeakSize; }
        }

        public long StaleVersionSkips
        {
            // Pops discarded because the vertex's version moved on after the entry was pushed.
            get { return m_v3StaleVersionSkips; }
        }

        public long AlreadyRemovedSkips
        {
            // Pops discarded because the vertex had already been removed, checked before the
            // version.
            get { return m_v3AlreadyRemovedSkips; }
        }

        public long UnremovableSkips
        {
            // Pops whose vertex was active and current but held no candidate.
            get { return m_v3UnremovableSkips; }
        }

        public long VertexRefreshCount
        {
            // Counts refreshes that passed the border and active checks, including ones that ended
            // without a candidate.
            get { return m_v3VertexRefreshCount; }
        }

        public long DegenerateRingCount
        {
            // Refreshes whose ring walk failed or returned fewer than 3 corners; the walk returns
            // an empty list on any failure.
            get { return m_v3DegenerateRingCount; }
        }

        public long Collisions
        {
            // Sum of the two rejection counters of V3_TriangulateRing; each rejected candidate
            // adds to exactly one of them.
            get { return m_v3RingSelfIntersectionRejections + m_v3FanWindingRejections; }
        }

        public long RingSelfIntersectionRejections
        {
            get { return m_v3RingSelfIntersectionRejections; }
        }

        public long FanWindingRejections
        {
            get { return m_v3FanWindingRejections; }
        }

        public int SanityPassesRun
        {
            // From 1 to V3_SANITY_MAX_PASSES once decimation finishes, since the first pass always
            // runs its flagging step.
            get { return m_v3SanityPassesRun; }
        }

        public long SanityTrianglesFlagged
        {
            // Summed over passes, so a triangle still suspect in a later pass is counted again.
            get { return m_v3SanityTrianglesFlagged; }
        }

        public long SanityTrianglesRepaired
        {
            // One per edge flip; a flip is only made when neither new triangle is suspect.
            get { return m_v3SanityTrianglesRepaired; }
        }

        public int SanityTrianglesUnrepaired
        {
            // Taken from the last pass that reached its repair step: flagged triangles of that
            // pass still alive at its end.
            get { return m_v3SanityTrianglesUnrepaired; }
        }

        public double ElapsedMilliseconds
        {
            // Time from the start of Optimize3 to its return, early returns included.
            get { return m_v3ElapsedMilliseconds; }
        }

        public double BuildMeshElapsedMilliseconds
        {
            get { return m_v3BuildMeshElapsedMilliseconds; }
        }

        public double DecimationElapsedMilliseconds
        {
            get { return m_v3DecimationElapsedMilliseconds; }
        }

        public double SanityPassElapsedMilliseconds
        {
            get { return m_v3SanityPassElapsedMilliseconds; }
        }

        public double WriteBackElapsedMilliseconds
        {
            get { return m_v3WriteBackElapsedMilliseconds; }
        }

        public bool Succeeded
        {
            // Mirrors the value returned by the latest Optimize3 call.
            get { return m_v3Succeeded; }
        }

        //----------- ------------ ------------ ----------- ------------ --

        public string StatisticsSummary
        {
            get
            {
                // Builds a fixed-layout multi-line report of the Optimize3 statistics; the N0 and
                // N1 formats use the current culture's group separator. It reflects only the
                // latest Optimize3 call, never Optimize or Optimize2.
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("Optimize3 Statistics");
                sb.AppendLine("---------------------------------------------");
                sb.AppendLine(string.Format("Result                     : {0}", m_v3Succeeded ? "Succeeded" : "Failed"));
                sb.AppendLine(string.Format("Meshmap Size                : {0} x {1}", m_v3Width, m_v3Length));
                sb.AppendLine(string.Format("Requested Percent            : {0}%", m_v3RequestedPercent));
                sb.AppendLine("");
                sb.AppendLine("Triangles");
                sb.AppendLine(string.Format("  Original                  : {0:N0}", m_v3OriginalTriangleCount));
                sb.AppendLine(string.Format("  Target                    : {0:N0}", m_v3TargetTriangleCount));
                sb.AppendLine(string.Format("  Final                     : {0:N0}", m_v3FinalTriangleCount));
                sb.AppendLine(string.Format("  Removed                   : {0:N0}", m_v3TrianglesRemoved));
                sb.AppendLine(string.Format("  Actual Percent             : {0:0.00}%", m_v3ActualPercent));
                sb.AppendLine(string.Format("  Target Reached             : {0}", m_v3TargetReached));
                sb.AppendLine("");
                sb.AppendLine("Vertices");
                sb.AppendLine(string.Format("  Interior                  : {0:N0}", m_v3InteriorVertexCount));
                sb.AppendLine(string.Format("  Border                    : {0:N0}", m_v3BorderVertexCount));
                sb.AppendLine(string.Format("  Target To Remove          : {0:N0}", m_v3VerticesToRemoveTarget));
                sb.AppendLine(string.Format("  Removed                   : {0:N0}", m_v3VerticesRemoved));
                sb.AppendLine("");
                sb.AppendLine("Heap / Queue (debug)");
                sb.AppendLine(string.Format("  Pushes                    : {0:N0}", m_v3HeapPushCount));
                sb.AppendLine(string.Format("  Pops                      : {0:N0}", m_v3HeapPopCount));
                sb.AppendLine(string.Format("  Peak Size                 : {0:N0}", m_v3HeapPeakSize));
                sb.AppendLine(string.Format("  Stale Version Skips       : {0:N0}", m_v3StaleVersionSkips));
                sb.AppendLine(string.Format("  Already Removed Skips     : {0:N0}", m_v3AlreadyRemovedSkips));
                sb.AppendLine(string.Format("  Unremovable Skips         : {0:N0}", m_v3UnremovableSkips));
                sb.AppendLine("");
                sb.AppendLine("Ring / Refresh (debug)");
                sb.AppendLine(string.Format("  Vertex Refreshes          : {0:N0}", m_v3VertexRefreshCount));
                sb.AppendLine(string.Format("  Degenerate Rings          : {0:N0}", m_v3DegenerateRingCount));
                sb.AppendLine("");
                sb.AppendLine("Collisions Prevented");
                // The total is the Collisions property, the sum of the two lines below it.
                sb.AppendLine(string.Format("  Total                     : {0:N0}", Collisions));
                sb.AppendLine(string.Format("  Ring Self-Intersections   : {0:N0}", m_v3RingSelfIntersectionRejections));
                sb.AppendLine(string.Format("  Backward Fan Windings     : {0:N0}", m_v3FanWindingRejections));
                sb.AppendLine("");
                sb.AppendLine("Sanity Pass");
                sb.AppendLine(string.Format("  Passes Run                : {0:N0}", m_v3SanityPassesRun));
                sb.AppendLine(string.Format("  Triangles Flagged         : {0:N0}", m_v3SanityTrianglesFlagged));
                sb.AppendLine(string.Format("  Triangles Repaired        : {0:N0}", m_v3SanityTrianglesRepaired));
                sb.AppendLine(string.Format("  Triangles Unrepaired      : {0:N0}", m_v3SanityTrianglesUnrepaired));
                sb.AppendLine("");
                sb.AppendLine("Timing (ms)");
                sb.AppendLine(string.Format("  Build Mesh                : {0:N1}", m_v3BuildMeshElapsedMilliseconds));
                sb.AppendLine(string.Format("  Decimation                : {0:N1}", m_v3DecimationElapsedMilliseconds));
                sb.AppendLine(string.Format("  Sanity Pass               : {0:N1}", m_v3SanityPassElapsedMilliseconds));
                sb.AppendLine(string.Format("  Write Back                : {0:N1}", m_v3WriteBackElapsedMilliseconds));
                sb.AppendLine(string.Format("  Total                     : {0:N1}", m_v3ElapsedMilliseconds));

                return sb.ToString();
            }
        }

        //----------- ------------ ------------ ----------- ------------ --

        public bool Optimize3(Meshmap cMeshmap, int iPercent, Action<int, string> aProgress)
        {
            // Statistics are cleared first so an early or failed return never shows figures from
            // an earlier call; every return goes through V3_FinishStatistics, which stops the
            // stopwatch and records the result.
            V3_ResetStatistics();

            Stopwatch stopwatch = Stopwatch.StartNew();

            // Same rejections as Optimize: IsNullOrEmpty true, a non-grid layout or a percent
            // outside 0 to 100 return false with the size fields still 0.
            if (Meshmap.IsNullOrEmpty(cMeshmap))
            {
                return V3_FinishStatistics(false, stopwatch);
            }

            if (cMeshmap.MeshLayout != Meshmap.EMeshLayout.Grid)
            {
                return V3_FinishStatistics(false, stopwatch);
            }

            if (iPercent < 0 || iPercent > 100)
            {
                return V3_FinishStatistics(false, stopwatch);
            }

            int iwidth = cMeshmap.Width;
            int ilength = cMeshmap.Length;

            // Recorded after validation, so an early success for a small grid or 100 percent still
            // reports the size and percent.
            m_v3Width = iwidth;
            m_v3Length = ilength;
            m_v3RequestedPercent = iPercent;

            if (aProgress != null)
            {
                // aProgress is optional; each report passes a rough overall percentage and a
                // message.
                aProgress(10, "Determining the vertex and triangle counts ...");
            }

            if (iwidth < 3 || ilength < 3)
            {
                return V3_FinishStatistics(true, stopwatch);
            }

            if (iPercent >= 100)
            {
                return V3_FinishStatistics(true, stopwatch);
            }

            long loriginaltriangles = 2L * (iwidth - 1) * (ilength - 1);

            long ltargettriangles = (long)Math.Round(loriginaltriangles * (iPercent / 100.0));

            long ltargetvertices = (loriginaltriangles - ltargettriangles + 1) / 2;

            m_v3OriginalTriangleCount = loriginaltriangles;
            m_v3TargetTriangleCount = ltargettriangles;
            m_v3VerticesToRemoveTarget = ltargetvertices;

            // Example: a 10 x 10 grid has 64 interior and 36 border vertices; only the 64 interior
            // ones can ever be removed.
            m_v3InteriorVertexCount = (iwidth - 2) * (ilength - 2);
            m_v3BorderVertexCount = iwidth * ilength - m_v3InteriorVertexCount;

            // A zero budget returns success with the counts recorded but no mesh built.
            if (ltargetvertices <= 0)
            {
                return V3_FinishStatistics(true, stopwatch);
            }

            //
            // Build the regular grid incident vertex list and
            // the working triangle list.
            //

            if (aProgress != null)
            {
                aProgress(20, "Building the working vertex incident and triangle list ...");
            }

            Stopwatch buildstopwatch = Stopwatch.StartNew();

            V3_OptimizeMesh mesh = V3_BuildOptimizeMesh(cMeshmap, iwidth, ilength);

            // Covers only building the working mesh, not the progress callbacks around it.
            m_v3BuildMeshElapsedMilliseconds = buildstopwatch.Elapsed.TotalMilliseconds;

            if (aProgress != null)
            {
                aProgress(30, "Decimating the vertex list ...");
            }

            Stopwatch decimationstopwatch = Stopwatch.StartNew();

            V3_MinHeap heap = new V3_MinHeap();

            // Add the interior vertices to the heap
            for (int j = 1; j < ilength - 1; j++)
            {
                for (int i = 1; i < iwidth - 1; i++)
                {
                    int vertex = j * iwidth + i;
                    // The first refresh of each interior vertex pushes its entry at version 0,
                    // unless its ring walk or triangulation fails.
                    V3_RefreshVertex(cMeshmap, mesh, heap, vertex);
                }
            }

            // Remove the lowest error vertex from a valid candidate
            //
            // This intentionally removes the exact requested vertex budget.
            // Multiple geometric triangles may disappear per loop iteration,
            // so LiveTriangleCount can become less than the odd requested
            // triangle target. Do not clamp to the odd target.
            //

            if (aProgress != null)
            {
                aProgress(40, "Removing vertices with the lowest error ...");
            }

            // Example: 162 triangles at 50 percent give a target of 81 and a budget of 41
            // vertices; with exactly 2 triangles gone per removal the mesh ends at 80, one below
            // the target.
            long lremoved = 0;

            while (lremoved < ltargetvertices && heap.Count > 0)
            {
                V3_HeapEntry entry = heap.Pop();
                // Every pop is counted before the checks, so HeapPopCount equals the three skip
                // counters plus VerticesRemoved when the loop ends.
                m_v3HeapPopCount++;

                if (!mesh.Active[entry.Vertex])
                {
                    m_v3AlreadyRemovedSkips++;
                    continue;
                }

                if (mesh.Version[entry.Vertex] != entry.Version)
                {
                    m_v3StaleVersionSkips++;
                    continue;
                }

                if (mesh.Candidate[entry.Vertex] == null)
                {
                    m_v3UnremovableSkips++;
                    continue;
                }

                // The fan is swapped for its candidate before the ring neighbors are refreshed
                // from the updated incident lists; each call lowers LiveTriangleCount by 2.
                V3_RemoveVertex(mesh, entry.Vertex);
                lremoved++;

                //
                // Re-calculate all of the candidates for vertices that are
                // part of the candidates ring.
                //
                List<int> lastring = mesh.LastRing[entry.Vertex];

                // LastRing is the walked ring the candidate came from, so it lists every vertex
                // whose fan changed.
                for (int i = 0; i < lastring.Count; i++)
                {
                    int neighborvertex = lastring[i];

                    if (mesh.IsBorder[neighborvertex])
                    {
                        continue;
                    }

                    // The bump makes this neighbor's older entries stale before the refresh pushes
                    // the one current entry.
                    mesh.Version[neighborvertex]++;
                    V3_RefreshVertex(cMeshmap, mesh, heap, neighborvertex);
                }

                // Reports every 100,000 removals; the percentage stays at 50 throughout the loop.
                if (lremoved % 100000 == 0)
                {
                    if (aProgress != null)
                    {
                        aProgress(50, $"Removed {lremoved:N0} vertices with the lowest error ...");
                    }
                }
            }

            m_v3VerticesRemoved = lremoved;
            m_v3TargetReached = (lremoved >= ltargetvertices);

            // Decimation time includes the initial heap fill and the progress reports made inside
            // the loop.
            m_v3DecimationElapsedMilliseconds = decimationstopwatch.Elapsed.TotalMilliseconds;

            //
            // Sanity Check in case this looks like a disaster.
            // 
            if (aProgress != null)
            {
                aProgress(60, "Starting Sanity Check ...");
            }

            Stopwatch sanitystopwatch = Stopwatch.StartNew();

            // The sanity pass runs on the working mesh before the counts are taken, so its edge
            // flips become part of the written result.
            V3_SanityPass(cMeshmap, mesh, aProgress);

            m_v3SanityPassElapsedMilliseconds = sanitystopwatch.Elapsed.TotalMilliseconds;

            m_v3FinalTriangleCount = mesh.LiveTriangleCount;
            m_v3TrianglesRemoved = m_v3OriginalTriangleCount - m_v3FinalTriangleCount;
            // The zero check guards the division; past the early returns the original count is at
            // least 8, for a 3 x 3 grid.
            m_v3ActualPercent = m_v3OriginalTriangleCount > 0 ? (float)m_v3FinalTriangleCount / m_v3OriginalTriangleCount * 100.0f : 0.0f;

            //
            // Write back the live triangles.
            //
            if (aProgress != null)
            {
                aProgress(90, "Writing the resulting triangle list.");
            }

            Stopwatch writebackstopwatch = Stopwatch.StartNew();

            // A failed allocation returns false and leaves the write-back time at 0.
            if (!cMeshmap.AllocateTriangles(mesh.LiveTriangleCount))
            {
                return V3_FinishStatistics(false, stopwatch);
            }

            int iindex = 0;

            // Packs live triangles into indices 0 to LiveTriangleCount - 1 in creation order, as
            // in Optimize.
            for (int i = 0; i < mesh.Triangles.Count; i++)
            {
                if (!mesh.TriangleAlive[i])
                {
                    continue;
                }

                cMeshmap.AddTriangle();

                Meshmap.Triangle triangle = mesh.Triangles[i];

                cMeshmap.SetTriangle(iindex, triangle.A, triangle.B, triangle.C);

                iindex++;
            }

            m_v3WriteBackElapsedMilliseconds = writebackstopwatch.Elapsed.TotalMilliseconds;

            if (aProgress != null)
            {
                aProgress(100, "Completed the optimize.");
            }


            return V3_FinishStatistics(true, stopwatch);
        }

        //----------- ------------ ------------ ----------- ------------ --

        private void V3_ResetStatistics()
        {
            // Zeroes every statistic so each Optimize3 call starts clean; Succeeded stays false
            // until V3_FinishStatistics sets it.
            m_v3Width = 0;
            m_v3Length = 0;
            m_v3RequestedPercent = 0;

            m_v3OriginalTriangleCount = 0;
            m_v3TargetTriangleCount = 0;
            m_v3FinalTriangleCount = 0;
            m_v3TrianglesRemoved = 0;

            m_v3ActualPercent = 0.0f;
            m_v3TargetReached = false;

            m_v3InteriorVertexCount = 0;
            m_v3BorderVertexCount = 0;
            m_v3VerticesToRemoveTarget = 0;
            m_v3VerticesRemoved = 0;

            m_v3HeapPushCount = 0;
            m_v3HeapPopCount = 0;
            m_v3HeapPeakSize = 0;
            m_v3StaleVersionSkips = 0;
            m_v3AlreadyRemovedSkips = 0;
            m_v3UnremovableSkips = 0;

            m_v3VertexRefreshCount = 0;
            m_v3DegenerateRingCount = 0;
            m_v3RingSelfIntersectionRejections = 0;
            m_v3FanWindingRejections = 0;

            m_v3SanityPassesRun = 0;
            m_v3SanityTrianglesFlagged = 0;
            m_v3SanityTrianglesRepaired = 0;
            m_v3SanityTrianglesUnrepaired = 0;

            m_v3ElapsedMilliseconds = 0.0;
            m_v3BuildMeshElapsedMilliseconds = 0.0;
            m_v3DecimationElapsedMilliseconds = 0.0;
            m_v3SanityPassElapsedMilliseconds = 0.0;
            m_v3WriteBackElapsedMilliseconds = 0.0;

            m_v3Succeeded = false;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private bool V3_FinishStatistics(bool bSucceeded, Stopwatch cStopwatch)
        {
            // Stops the overall stopwatch, stores the elapsed time and the result, and hands the
            // result back so each return in Optimize3 is one statement.
            cStopwatch.Stop();

            m_v3ElapsedMilliseconds = cStopwatch.Elapsed.TotalMilliseconds;
            m_v3Succeeded = bSucceeded;

            return bSucceeded;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private V3_OptimizeMesh V3_BuildOptimizeMesh(Meshmap cMeshmap, int iWidth, int iLength)
        {
            // Same grid layout and cell split as BuildOptimizeMesh. Every triangle is created with
            // the same winding pattern, so each interior vertex starts with a closed fan of 6
            // triangles whose opposite edges chain into a ring in V3_ComputeRing.
            int ivertices = iWidth * iLength;
            V3_OptimizeMesh mesh = new V3_OptimizeMesh();

            mesh.Incident = new List<int>[ivertices];
            mesh.Active = new bool[ivertices];
            mesh.IsBorder = new bool[ivertices];
            mesh.Version = new int[ivertices];
            mesh.Error = new float[ivertices];
            mesh.Candidate = new List<Meshmap.Triangle>[ivertices];
            mesh.LastRing = new List<int>[ivertices];

            for (int i = 0; i < ivertices; i++)
            {
                mesh.Incident[i] = new List<int>();
                mesh.Active[i] = true;
            }

            for (int j = 0; j < iLength; j++)
            {
                for (int i = 0; i < iWidth; i++)
                {
                    bool border = (i == 0 || i == iWidth - 1 || j == 0 || j == iLength - 1);

                    if (border)
                    {
                        mesh.IsBorder[j * iWidth + i] = true;
                    }
                }
            }

            for (int j = 0; j < iLength - 1; j++)
            {
                for (int i = 0; i < iWidth - 1; i++)
                {
                    int ia = j * iWidth + i;
                    int ib = ia + 1;
                    int ic = ia + iWidth + 1;
                    int id = ia + iWidth;

                    V3_AddTriangleToMesh(mesh, ia, ib, ic);
                    V3_AddTriangleToMesh(mesh, ia, ic, id);
                }
            }

            return mesh;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private int V3_AddTriangleToMesh(V3_OptimizeMesh mesh, int a, int b, int c)
        {
            // Appends a live triangle at the next id and records the id on its corners; also used
            // by the sanity pass's edge flips.
            Meshmap.Triangle triangle = new Meshmap.Triangle();

            triangle.A = a;
            triangle.B = b;
            triangle.C = c;

            int id = mesh.Triangles.Count;

            mesh.Triangles.Add(triangle);
            mesh.TriangleAlive.Add(true);
            mesh.LiveTriangleCount++;

            mesh.Incident[a].Add(id);
            mesh.Incident[b].Add(id);
            mesh.Incident[c].Add(id);

            return id;
        }
        //----------- ------------ ------------ ----------- ------------ --

        private void V3_RemoveTriangleFromMesh(V3_OptimizeMesh mesh, int id)
        {
            // Marks a triangle dead and unlinks it from its corners; repeated calls on one id are
            // ignored, and the slot stays for the write-back loop to skip.
            if (!mesh.TriangleAlive[id])
            {
                return;
            }

            mesh.TriangleAlive[id] = false;
            mesh.LiveTriangleCount--;

            Meshmap.Triangle triangle = mesh.Triangles[id];

            mesh.Incident[triangle.A].Remove(id);
            mesh.Incident[triangle.B].Remove(id);
            mesh.Incident[triangle.C].Remove(id);
        }

        //----------- ------------ ------------ ----------- ------------ --

        private void V3_RefreshVertex(Meshmap cMeshmap, V3_OptimizeMesh mesh, V3_MinHeap heap, int vertex)
        {
            // Like RefreshVertex, but the ring is walked from directed edges and so needs no angle
            // sort, and V3_TriangulateRing may reject the candidate. It also counts refreshes,
            // degenerate rings, pushes and the heap's peak size.
            if (mesh.IsBorder[vertex])
            {
                return;
            }

            if (!mesh.Active[vertex])
            {
                return;
            }

            m_v3VertexRefreshCount++;

            List<int> ring = V3_ComputeRing(mesh, vertex);

            mesh.LastRing[vertex] = ring;

            // The walk returns an empty list on any failure, so this count also covers
            // neighborhoods that are open or tangled.
            if (ring.Count < 3)
            {
                m_v3DegenerateRingCount++;
                mesh.Candidate[vertex] = null;
                return;
            }


            List<Meshmap.Triangle> candidate = V3_TriangulateRing(cMeshmap, ring);

            if (candidate == null)
            {
                // Ring self-intersects or produces a backward wound triangle.

                mesh.Candidate[vertex] = null;
                return;
            }

            Vector3 center = cMeshmap.GetVertex(vertex).Position;

            // The error kept is from the candidate triangle with the largest smallest barycentric
            // coordinate for the center's XY position, as in RefreshVertex.
            float maxerror = float.MaxValue;
            float maxbarycentor = float.MinValue;

            for (int i = 0; i < candidate.Count; i++)
            {
                Meshmap.Triangle triangle = candidate[i];

                Vector3 a = cMeshmap.GetVertex(triangle.A).Position;
                Vector3 b = cMeshmap.GetVertex(triangle.B).Position;
                Vector3 c = cMeshmap.GetVertex(triangle.C).Position;

                float u, v, w;
                V3_Barycentric2D(center.X, center.Y, a, b, c, out u, out v, out w);

                float minbarycentor = Math.Min(u, Math.Min(v, w));

                if (minbarycentor > maxbarycentor)
                {
                    maxbarycentor = minbarycentor;

                    float interpolatedz = u * a.Z + v * b.Z + w * c.Z;

                    maxerror = Math.Abs(center.Z - interpolatedz);
                }
            }

            mesh.Candidate[vertex] = candidate;
            mesh.Error[vertex] = maxerror;

            V3_HeapEntry entry = new V3_HeapEntry();
            entry.Error = maxerror;
            entry.Vertex = vertex;
            entry.Version = mesh.Version[vertex];

            // The entry carries the version set by the caller's bump, so older entries for this
            // vertex fail the version check.
            heap.Push(entry);

            m_v3HeapPushCount++;

            if (heap.Count > m_v3HeapPeakSize)
            {
                m_v3HeapPeakSize = heap.Count;
            }
        }

        //----------- ------------ ------------ ----------- ------------ --

        private List<int> V3_ComputeRing(V3_OptimizeMesh mesh, int vertex)
        {
            //
            // Walk the true boundary by following directed edges of the
            // incident triangles.
            //
            // Each incident triangle contributes its directed edge opposite
            // the center vertex.  The edges are chained by linking the "to"
            // endpoint of one edge to the "from" endpoint of the next edge.
            // If the walk closes back on the first corner and every ring
            // corner is used exactly once, the result is the boundary polygon
            // of the neighborhood.
            //
            // Anything else (dangling edges, repeating corners, or a loop
            // that does not close) is returned as an empty, degenerate ring.
            //

            List<int> incidenttriangles = mesh.Incident[vertex];

            List<int> outgoingvertices = new List<int>();
            List<int> outgoingtargets = new List<int>();

            // Incident order is creation order. Example: in a 4-wide grid vertex 5's fan yields
            // edges 0 to 1, 4 to 0, 1 to 6, 9 to 4, 6 to 10 and 10 to 9, which chain into the ring
            // 0, 1, 6, 10, 9, 4 and close back at 0.
            for (int i = 0; i < incidenttriangles.Count; i++)
            {
                Meshmap.Triangle triangle = mesh.Triangles[incidenttriangles[i]];

                // Taking the edge that follows the center in corner order, B to C, C to A or A to
                // B, keeps each triangle's winding, so in a consistently wound fan all these edges
                // run the same way around the center.
                if (triangle.A == vertex)
                {
                    outgoingvertices.Add(triangle.B);
                    outgoingtargets.Add(triangle.C);
                }
                else if (triangle.B == vertex)
                {
                    outgoingvertices.Add(triangle.C);
                    outgoingtargets.Add(triangle.A);
                }
                else
                {
                    outgoingvertices.Add(triangle.A);
                    outgoingtargets.Add(triangle.B);
                }
            }

            // Fewer than 3 incident triangles cannot surround the vertex, so the ring is reported
            // as degenerate.
            if (outgoingvertices.Count < 3)
            {
                return new List<int>();
            }

            bool[] used = new bool[outgoingvertices.Count];
            List<int> ring = new List<int>();

            // The walk starts from the first incident triangle's edge; the ring records each
            // edge's from corner as the walk reaches it.
            ring.Add(outgoingvertices[0]);

            int ivertex = outgoingtargets[0];
            used[0] = true;

            // One more edge is needed per remaining triangle, and each search scans all edges, so
            // the walk is quadratic in the fan size.
            for (int remaining = outgoingvertices.Count - 1; remaining > 0; remaining--)
            {
                int ifound = -1;

                for (int j = 0; j < outgoingvertices.Count; j++)
                {
                    if (!used[j] && outgoingvertices[j] == ivertex)
                    {
                        ifound = j;
                        break;
                    }
                }

                if (ifound < 0)
                {
                    // Dangling directed edge.
                    return new List<int>();
                }

                ring.Add(ivertex);
                ivertex = outgoingtargets[ifound];
                used[ifound] = true;
            }

            // After every edge has been used once, the walk must have returned to the first
            // corner.
            if (ivertex != ring[0])
            {
                // Open boundary loop.
                return new List<int>();
            }

            // Each edge is used once, but two edges can start from the same corner; the set
            // rejects a ring in which a corner appears twice.
            HashSet<int> seen = new HashSet<int>();

            for (int i = 0; i < ring.Count; i++)
            {
                if (!seen.Add(ring[i]))
                {
                    // Repeated corner.
                    return new List<int>();
                }
            }

            return ring;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private void V3_RemoveVertex(V3_OptimizeMesh mesh, int vertex)
        {
            // Replaces the fan with the candidate as RemoveVertex does, copying the incident list
            // before editing it. A V3 candidate always holds two fewer triangles than the fan, so
            // each call lowers LiveTriangleCount by 2.
            List<int> oldincident = new List<int>(mesh.Incident[vertex]);

            for (int i = 0; i < oldincident.Count; i++)
            {
                V3_RemoveTriangleFromMesh(mesh, oldincident[i]);
            }

            List<Meshmap.Triangle> candidate = mesh.Candidate[vertex];

            for (int i = 0; i < candidate.Count; i++)
            {
                V3_AddTriangleToMesh(mesh, candidate[i].A, candidate[i].B, candidate[i].C);
            }

            mesh.Active[vertex] = false;
            mesh.Candidate[vertex] = null;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private List<Meshmap.Triangle> V3_TriangulateRing(Meshmap cMeshmap, List<int> ring)
        {
            //
            // The ring is expected to come from V3_ComputeRing which walks the
            // true outer boundary of the incident triangles.
            //
            // The ring does not need to be convex.  Concave/reflex rings are
            // handled by the 2D ear clipping below.  A ring that intersects
            // itself in 2D is rejected, and so is a result that contains any
            // backward wound triangle.
            //

            List<Meshmap.Triangle> list = new List<Meshmap.Triangle>();
            // Works on a copy so the stored LastRing keeps its walk order.
            List<int> polygon = new List<int>(ring);

            // Reversal puts the polygon counter-clockwise in XY, which the convexity test and the
            // final winding check both assume.
            if (V3_SignedArea2D(cMeshmap, polygon) < 0.0f)
            {
                polygon.Reverse();
            }

            // A ring whose edges cross in XY is rejected before any clipping and counted as a
            // self-intersection.
            if (!V3_IsSimplePolygonRing(cMeshmap, polygon))
            {
                m_v3RingSelfIntersectionRejections++;
                return null;
            }

            int imaxiteration = polygon.Count * polygon.Count + 16;

            while (polygon.Count > 3 && imaxiteration > 0)
            {
                imaxiteration--;

                // Two picks run side by side: istation is the best ear whose triangle is not
                // suspect, istationfallback the best among all valid ears, both ranked by smallest
                // 3D angle with ties kept at the earliest corner.
                int istation = -1;
                int istationfallback = -1;
                float maxangle = float.NegativeInfinity;
                float maxfallbackangle = float.NegativeInfinity;

                for (int i = 0; i < polygon.Count; i++)
                {
                    int iprevindex = (i - 1 + polygon.Count) % polygon.Count;
                    int inextindex = (i + 1) % polygon.Count;

                    int a = polygon[iprevindex];
                    int b = polygon[i];
                    int c = polygon[inextindex];

                    if (!V3_IsConvexTurn(cMeshmap, a, b, c))
                    {
                        continue;
                    }

                    if (V3_AnyPointInsideEar(cMeshmap, polygon, a, b, c))
                    {
                        continue;
                    }

                    // The fallback is updated before the suspect test, so it also covers steep and
                    // degenerate ears.
                    float mintriangleangle = V3_TriangleMinAngle(cMeshmap, a, b, c);

                    if (mintriangleangle > maxfallbackangle)
                    {
                        maxfallbackangle = mintriangleangle;
                        istationfallback = i;
                    }

                    V3_TriangleMetrics metrics = V3_ComputeTriangleMetrics(cMeshmap, a, b, c);

                    if (V3_IsSuspectTriangle(metrics))
                    {
                        continue;
                    }

                    if (mintriangleangle > maxangle)
                    {
                        maxangle = mintriangleangle;
                        istation = i;
                    }
                }

                if (istation < 0)
                {
                    // Prefer a clean strict station, but accept the best valid fallback one
                    // rather than giving up and leaving the ring rejected.

                    if (istationfallback < 0)
                    {
                        break;
                    }

                    istation = istationfallback;
                }


                // The clipped triangle keeps the polygon's prev, tip, next order, so it inherits
                // the counter-clockwise winding.
                int iprev = (istation - 1 + polygon.Count) % polygon.Count;
                int inext = (istation + 1) % polygon.Count;

                Meshmap.Triangle triangle = new Meshmap.Triangle();

                triangle.A = polygon[iprev];
                triangle.B = polygon[istation];
                triangle.C = polygon[inext];

                list.Add(triangle);
                polygon.RemoveAt(istation);
            }

            // With 3 corners left this adds the last triangle; after an early break it fans the
            // rest, which the winding check below then screens.
            for (int i = 1; i < polygon.Count - 1; i++)
            {
                Meshmap.Triangle triangle = new Meshmap.Triangle();

                triangle.A = polygon[0];
                triangle.B = polygon[i];
                triangle.C = polygon[i + 1];

                list.Add(triangle);
            }

            // Validate the winding of every candidate triangle.

            for (int i = 0; i < list.Count; i++)
            {
                // The test is strict: a zero-area triangle, which V3_IsConvexTurn's tolerance lets
                // through, rejects the whole candidate here. Example: corners (0, 0), (1, 0), (2,
                // 0) give 0 and are rejected.
                Meshmap.Triangle candidate = list[i];

                Vector3 pa = cMeshmap.GetVertex(candidate.A).Position;
                Vector3 pb = cMeshmap.GetVertex(candidate.B).Position;
                Vector3 pc = cMeshmap.GetVertex(candidate.C).Position;

                if (((pb.X - pa.X) * (pc.Y - pa.Y) - (pb.Y - pa.Y) * (pc.X - pa.X)) <= 0.0f)
                {
                    m_v3FanWindingRejections++;
                    return null;
                }
            }

            return list;
        }
        //----------- ------------ ------------ ----------- ------------ --

        private bool V3_IsSimplePolygonRing(Meshmap cMeshmap, List<int> polygon)
        {
            // Tests every pair of ring edges for a proper crossing, quadratic in the ring size.
            // Pairs sharing a corner are skipped, which covers neighbors along the ring including
            // the closing edge and edge 0. Touching or collinear overlap does not count, since
            // V3_SegmentsIntersect2D reports only proper crossings.
            int n = polygon.Count;

            for (int i = 0; i < n; i++)
            {
                int a0 = polygon[i];
                int a1 = polygon[(i + 1) % n];

                for (int j = i + 1; j < n; j++)
                {
                    int b0 = polygon[j];
                    int b1 = polygon[(j + 1) % n];

                    // Adjacent ring edges only meet at their shared corner.
                    if (b0 == a0 || b0 == a1 || b1 == a0 || b1 == a1)
                    {
                        continue;
                    }

                    if (V3_SegmentsIntersect2D(cMeshmap, a0, a1, b0, b1))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private bool V3_SegmentsIntersect2D(Meshmap cMeshmap, int a, int b, int c, int d)
        {
            // Each segment's endpoints must lie strictly on opposite sides of the other segment's
            // line, using double-precision cross products; a zero, for an endpoint on the other
            // line, gives false. Example: (0, 0) to (2, 2) against (0, 2) to (2, 0) gives d1 = -4,
            // d2 = 4, d3 = 4 and d4 = -4, so true.
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;
            Vector3 pd = cMeshmap.GetVertex(d).Position;

            double d1 = V3_Cross2D(pc, pd, pa);
            double d2 = V3_Cross2D(pc, pd, pb);
            double d3 = V3_Cross2D(pa, pb, pc);
            double d4 = V3_Cross2D(pa, pb, pd);

            bool properA = (((d1 > 0.0 && d2 < 0.0) || (d1 < 0.0 && d2 > 0.0)) && ((d3 > 0.0 && d4 < 0.0) || (d3 < 0.0 && d4 > 0.0)));

            return properA;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private double V3_Cross2D(Vector3 origin, Vector3 p1, Vector3 p2)
        {
            // Z of (p1 - origin) x (p2 - origin) in XY, in double: positive when p2 lies left of
            // the line from origin to p1.
            double dx1 = p1.X - origin.X;
            double dy1 = p1.Y - origin.Y;
            double dx2 = p2.X - origin.X;
            double dy2 = p2.Y - origin.Y;

            return (dx1 * dy2) - (dy1 * dx2);
        }

        //----------- ------------ ------------ ----------- ------------ --

        private float V3_TriangleMinAngle(Meshmap cMeshmap, int a, int b, int c)
        {
            // Smallest interior angle in radians, measured in 3D as in V2_TriangleMinAngle; used
            // to rank ears in V3_TriangulateRing.
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;

            float anglea = V3_AngleAtVertex(pb - pa, pc - pa);
            float angleb = V3_AngleAtVertex(pa - pb, pc - pb);
            float anglec = V3_AngleAtVertex(pa - pc, pb - pc);

            return Math.Min(anglea, Math.Min(angleb, anglec));
        }

        //----------- ------------ ------------ ----------- ------------ --

        private float V3_AngleAtVertex(Vector3 edge1, Vector3 edge2)
        {
            // Same as V2_AngleAtVertex, with the near-zero edge cutoff taken from
            // V3_SANITY_DEGENERATE_NORMAL_LENGTH, which has the same value 0.0000001.
            float l1 = edge1.Length();
            float l2 = edge2.Length();

            if (l1 < V3_SANITY_DEGENERATE_NORMAL_LENGTH || l2 < V3_SANITY_DEGENERATE_NORMAL_LENGTH)
            {
                return 0.0f;
            }

            float cos = Vector3.Dot(edge1, edge2) / (l1 * l2);

            cos = Math.Max(-1.0f, Math.Min(1.0f, cos));

            return (float)Math.Acos(cos);
        }

        //----------- ------------ ------------ ----------- ------------ --

        private float V3_SignedArea2D(Meshmap cMeshmap, List<int> polygon)
        {
            // Shoelace area in XY, positive for counter-clockwise order, as in SignedArea2D.
            float sum = 0.0f;

            for (int i = 0; i < polygon.Count; i++)
            {
                Vector3 p0 = cMeshmap.GetVertex(polygon[i]).Position;
                Vector3 p1 = cMeshmap.GetVertex(polygon[(i + 1) % polygon.Count]).Position;

                sum += (p0.X * p1.Y - p1.X * p0.Y);
            }

            return sum * 0.5f;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private bool V3_IsConvexTurn(Meshmap cMeshmap, int a, int b, int c)
        {
            // Same XY cross-product test as IsConvexTurn, positive for a left turn at b.
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;

            float cross = (pb.X - pa.X) * (pc.Y - pa.Y) - (pb.Y - pa.Y) * (pc.X - pa.X);

            // Small tolerance for nearly collinear corners.  The tolerance is
            // deliberately negligible in relation to the sign, so sharply
            // reflex corners are still rejected.  Steep or degenerate ears
            // are filtered afterwards by V3_IsSuspectTriangle.

            return cross >= -0.00001f;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private bool V3_AnyPointInsideEar(Meshmap cMeshmap, List<int> polygon, int a, int b, int c)
        {
            // Same strict containment test as AnyPointInsideEar; a corner lying on an ear edge
            // does not block the ear.
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;

            for (int i = 0; i < polygon.Count; i++)
            {
                int index = polygon[i];

                if (index == a || index == b || index == c)
                {
                    continue;
                }

                Vector3 point = cMeshmap.GetVertex(index).Position;

                float u, v, w;
                V3_Barycentric2D(point.X, point.Y, pa, pb, pc, out u, out v, out w);

                if (u > 0.00001f && v > 0.00001f && w > 0.00001f)
                {
                    return true;
                }
            }

            return false;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private void V3_Barycentric2D(float x, float y, Vector3 pa, Vector3 pb, Vector3 pc, out float u, out float v, out float w)
        {
            // Same as Barycentric2D, with the degenerate cutoff taken from
            // V3_SANITY_DEGENERATE_NORMAL_LENGTH, equal in value to the earlier literal.
            float denominator = (pb.Y - pc.Y) * (pa.X - pc.X) + (pc.X - pb.X) * (pa.Y - pc.Y);

            if (Math.Abs(denominator) < V3_SANITY_DEGENERATE_NORMAL_LENGTH)
            {
                u = 1.0f;
                v = 0.0f;
                w = 0.0f;
                return;
            }

            u = ((pb.Y - pc.Y) * (x - pc.X) + (pc.X - pb.X) * (y - pc.Y)) / denominator;
            v = ((pc.Y - pa.Y) * (x - pc.X) + (pa.X - pc.X) * (y - pc.Y)) / denominator;
            w = 1.0f - u - v;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private void V3_SanityPass(Meshmap cMeshmap, V3_OptimizeMesh mesh, Action<int, string> aProgress)
        {
            // Repeats up to V3_SANITY_MAX_PASSES times: rebuild the directed-edge map, flag live
            // triangles that are degenerate or steep, and try to repair each by flipping one of
            // its edges. Stops early when a pass flags nothing or repairs nothing. Flips change
            // triangles but not vertices, so the heap and versions from decimation are not
            // involved.
            for (int ipass = 0; ipass < V3_SANITY_MAX_PASSES; ipass++)
            {
                // The map is rebuilt each pass from the current live triangles; triangles created
                // by this pass's flips only enter it in the next pass.
                Dictionary<long, int> edgemap = V3_BuildEdgeMap(mesh, ipass, aProgress);

                List<int> suspectlist = new List<int>();

                // The count includes dead slots and is only used in the progress text.
                int ionecount = mesh.Triangles.Count;

                for (int i = 0; i < mesh.Triangles.Count; i++)
                {
                    if (!mesh.TriangleAlive[i])
                    {
                        continue;
                    }

                    Meshmap.Triangle triangle = mesh.Triangles[i];

                    V3_TriangleMetrics metrics = V3_ComputeTriangleMetrics(cMeshmap, triangle.A, triangle.B, triangle.C);

                    if (V3_IsSuspectTriangle(metrics))
                    {
                        suspectlist.Add(i);
                    }

                    // Progress is sent when a live triangle's index is a multiple of 10,000.
                    if (i % 10000 == 0)
                    {
                        if (aProgress != null)
                        {
                            aProgress(70, $"Sanity Check: {i:N0} / {ionecount:N0} triangles ...");
                        }
                    }
                }

                m_v3SanityPassesRun = ipass + 1;
                m_v3SanityTrianglesFlagged += suspectlist.Count;

                if (aProgress != null)
                {
                    aProgress(70, $"Sanity Check Pass Run {m_v3SanityPassesRun:N0}, Triangles Flagged {m_v3SanityTrianglesFlagged:N0} ...");
                }

                if (suspectlist.Count == 0)
                {
                    break;
                }

                bool repairedinpass = false;

                // Suspects are handled in index order; one repair can consume a later suspect as
                // its partner, which the alive check then skips.
                for (int i = 0; i < suspectlist.Count; i++)
                {
                    int triangleid = suspectlist[i];

                    if (!mesh.TriangleAlive[triangleid])
                    {
                        continue;
                    }

                    if (V3_TryRepairTriangle(cMeshmap, mesh, edgemap, triangleid))
                    {
                        repairedinpass = true;
                        m_v3SanityTrianglesRepaired++;

                        if (aProgress != null)
                        {
                            aProgress(70, $"Sanity Check Triangles Repaired: {m_v3SanityTrianglesRepaired:N0} ...");
                        }
                    }
                }

                // A suspect still alive was not flipped; one removed as another repair's partner
                // counts as gone.
                int iremain = 0;

                for (int i = 0; i < suspectlist.Count; i++)
                {
                    if (mesh.TriangleAlive[suspectlist[i]])
                    {
                        iremain++;
                    }
                }

                m_v3SanityTrianglesUnrepaired = iremain;

                if (aProgress != null)
                {
                    aProgress(70, $"Sanity Check Triangles Unrepaired: {m_v3SanityTrianglesUnrepaired:N0} ...");
                }

                // A pass with no repair leaves the mesh unchanged, so a further pass would flag
                // the same triangles again; the loop ends.
                if (!repairedinpass)
                {
                    break;
                }
            }
        }

        //----------- ------------ ------------ ----------- ------------ --

        private Dictionary<long, int> V3_BuildEdgeMap(V3_OptimizeMesh mesh, int iPass, Action<int, string> aProgress)
        {
            // Maps each directed edge of every live triangle to that triangle's id. In a
            // consistently wound mesh the neighbor across edge a to b is found by looking up b to
            // a. If two live triangles hold the same directed edge, the later id overwrites the
            // earlier.
            Dictionary<long, int> edgemap = new Dictionary<long, int>();

            int ionecount = mesh.Triangles.Count;

            for (int i = 0; i < mesh.Triangles.Count; i++)
            {
                if (!mesh.TriangleAlive[i])
                {
                    continue;
                }

                Meshmap.Triangle triangle = mesh.Triangles[i];

                edgemap[V3_EdgeKey(triangle.A, triangle.B)] = i;
                edgemap[V3_EdgeKey(triangle.B, triangle.C)] = i;
                edgemap[V3_EdgeKey(triangle.C, triangle.A)] = i;

                if ((i % 10000) == 0)
                {
                    if (aProgress != null)
                    {
                        aProgress(70, $"Sanity Check pass: {iPass + 1:N0}.  Build Edge Map: {i:N0} / {ionecount:N0} triangles ...");
                    }
                }
            }

            return edgemap;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private long V3_EdgeKey(int from, int to)
        {
            // Packs from into the high 32 bits and to into the low 32, so the key depends on
            // direction. The uint cast keeps a negative to from filling the high bits through sign
            // extension. Example: from 5 and to 7 give 5 * 2^32 + 7.
            return ((long)from << 32) | (uint)to;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private V3_TriangleMetrics V3_ComputeTriangleMetrics(Meshmap cMeshmap, int a, int b, int c)
        {
            // Measures a facet's tilt from its 3D normal and its footprint in XY. The cross
            // product's length is twice the 3D area; below V3_SANITY_DEGENERATE_NORMAL_LENGTH the
            // triangle is marked degenerate and its tilt set to 0. Example: corners (0, 0, 0), (1,
            // 0, 0), (0, 1, 0) give normal (0, 0, 1), AbsNormalZ 1 and XYArea 0.5.
            Vector3 pa = cMeshmap.GetVertex(a).Position;
            Vector3 pb = cMeshmap.GetVertex(b).Position;
            Vector3 pc = cMeshmap.GetVertex(c).Position;

            V3_TriangleMetrics metrics = new V3_TriangleMetrics();

            Vector3 normal = Vector3.Cross(pb - pa, pc - pa);
            float normallength = normal.Length();

            if (normallength < V3_SANITY_DEGENERATE_NORMAL_LENGTH)
            {
                metrics.Degenerate = true;
                metrics.AbsNormalZ = 0.0f;
            }
            else
            {
                metrics.Degenerate = false;
                // Abs makes the value independent of winding, so a clockwise and a
                // counter-clockwise facet of the same tilt score alike.
                metrics.AbsNormalZ = Math.Abs(normal.Z / normallength);
            }

            metrics.XYArea = Math.Abs((pb.X - pa.X) * (pc.Y - pa.Y) - (pb.Y - pa.Y) * (pc.X - pa.X)) * 0.5f;

            // Edge vectors of the XY projection around the triangle a to b, b to c and c to a.
            float ex1 = pb.X - pa.X;
            float ey1 = pb.Y - pa.Y;
            float ex2 = pc.X - pb.X;
            float ey2 = pc.Y - pb.Y;
            float ex3 = pa.X - pc.X;
            float ey3 = pa.Y - pc.Y;

            float e1 = ex1 * ex1 + ey1 * ey1;
            float e2 = ex2 * ex2 + ey2 * ey2;
            float e3 = ex3 * ex3 + ey3 * ey3;

            metrics.MaxXYEdgeLengthSquared = Math.Max(e1, Math.Max(e2, e3));

            return metrics;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private bool V3_IsSuspectTriangle(V3_TriangleMetrics metrics)
        {
            // A horizontal facet has its normal nearly vertical, so the Z
            // component is high.  Degenerate and vertical/steep facets are
            // the suspect ones.

            if (metrics.Degenerate)
            {
                return true;
            }

            // The 0.25 cutoff flags facets whose normal is tilted more than about 75.5 degrees
            // from vertical, since acos(0.25) is about 75.5 degrees.
            return metrics.AbsNormalZ < V3_SANITY_MAX_ABS_NORMALZ;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private bool V3_IsLocalOutlier(Meshmap cMeshmap, V3_OptimizeMesh mesh, Dictionary<long, int> edgemap, int triangleid)
        {
            Meshmap.Triangle triangle = mesh.Triangles[triangleid];

            int[] ivertices = new int[] { triangle.A, triangle.B, triangle.C };

            List<float> neighborareas = new List<float>();

            for (int i = 0; i < 3; i++)
            {
                int from = ivertices[i];
                int to = ivertices[(i + 1) % 3];

                int oppositetriangle;

                if (!edgemap.TryGetValue(V3_EdgeKey(to, from), out oppositetriangle))
                {
                    continue;
                }

                if (!mesh.TriangleAlive[oppositetriangle])
                {
                    continue;
                }

                Meshmap.Triangle opposite = mesh.Triangles[oppositetriangle];

                V3_TriangleMetrics metrics = V3_ComputeTriangleMetrics(cMeshmap, opposite.A, opposite.B, opposite.C);

                neighborareas.Add(metrics.XYArea);
            }

            if (neighborareas.Count == 0)
            {
                // No interior neighbors.
                return true;
            }

            neighborareas.Sort();

            float median = neighborareas[neighborareas.Count / 2];

            V3_TriangleMetrics selfmetrics = V3_ComputeTriangleMetrics(cMeshmap, ivertices[0], ivertices[1], ivertices[2]);

            // Sliver in the local 2D xy space should be labeled as an outlier triangle.
            return selfmetrics.XYArea < median * V3_SANITY_MAX_NEIGHBOR_AREA_RATIO;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private bool V3_TryRepairTriangle(Meshmap cMeshmap, V3_OptimizeMesh mesh, Dictionary<long, int> edgemap, int triangleid)
        {
            // Tries to replace the suspect triangle and one neighbor with the other diagonal of
            // their shared quad. For edge a to b of triangle a, b, x, the neighbor b, a, y is
            // found through the reversed edge key, and the flip gives b, x, y and x, a, y. The
            // edge whose two new triangles have the highest smaller AbsNormalZ wins; with no
            // qualifying edge it returns false and changes nothing.
            Meshmap.Triangle triangle = mesh.Triangles[triangleid];

            int[] ivertices = new int[] { triangle.A, triangle.B, triangle.C };

            int bestotherindex = -1;
            int besta = -1;
            int bestb = -1;
            int bestx = -1;
            int bestopposite = -1;
            float bestangle = float.NegativeInfinity;

            for (int i = 0; i < 3; i++)
            {
                int a = ivertices[i];
                int b = ivertices[(i + 1) % 3];
                int x = ivertices[(i + 2) % 3];

                int oppositetriangle;

                if (!edgemap.TryGetValue(V3_EdgeKey(b, a), out oppositetriangle))
                {
                    continue;
                }

                // Skips a lookup that leads back to the suspect triangle itself.
                if (oppositetriangle == triangleid)
                {
                    continue;
                }

                // The edge map is built once per pass, so an entry can point to a triangle already
                // removed by an earlier flip in the same pass.
                if (!mesh.TriangleAlive[oppositetriangle])
                {
                    continue;
                }

                Meshmap.Triangle opposite = mesh.Triangles[oppositetriangle];

                // y is the neighbor's corner off the shared edge; -1 or x means the neighbor is
                // not a distinct second triangle of a quad.
                int y = V3_OppositeVertex(opposite, b, a);

                if (y < 0 || y == x)
                {
                    continue;
                }

                // The old diagonal a to b must properly cross the new one x to y, which holds only
                // when the quad a, y, b, x is strictly convex in XY, so the two new triangles
                // cover the same area without folding.
                if (!V3_SegmentsIntersect2D(cMeshmap, a, b, x, y))
                {
                    continue;
                }

                V3_TriangleMetrics m1 = V3_ComputeTriangleMetrics(cMeshmap, b, x, y);
                V3_TriangleMetrics m2 = V3_ComputeTriangleMetrics(cMeshmap, x, a, y);

                // Both new triangles must pass the suspect test, so a flip never creates a flagged
                // triangle.
                if (V3_IsSuspectTriangle(m1) || V3_IsSuspectTriangle(m2))
                {
                    continue;
                }

                // The score is the steeper of the two new facets; the edge with the flattest worst
                // facet wins, and ties keep the first edge tried.
                float score = Math.Min(m1.AbsNormalZ, m2.AbsNormalZ);

                if (score > bestangle)
                {
                    bestangle = score;

                    bestotherindex = oppositetriangle;
                    besta = a;
                    bestb = b;
                    bestx = x;
                    bestopposite = y;
                }
            }

            if (bestotherindex < 0)
            {
                return false;
            }

            // Example: a (0, 0), b (1, 0), x (0.5, 1) with neighbor corner y (0.5, -1) flips to b,
            // x, y and x, a, y, both still counter-clockwise in XY, so the mesh keeps its winding
            // and its live triangle count.
            V3_RemoveTriangleFromMesh(mesh, triangleid);
            V3_RemoveTriangleFromMesh(mesh, bestotherindex);

            // Incident lists are updated through the add and remove helpers; the edge map is not,
            // so these new triangles can only be found after the next rebuild.
            V3_AddTriangleToMesh(mesh, bestb, bestx, bestopposite);
            V3_AddTriangleToMesh(mesh, bestx, besta, bestopposite);

            return true;
        }

        //----------- ------------ ------------ ----------- ------------ --

        private int V3_OppositeVertex(Meshmap.Triangle triangle, int excludea, int excludeb)
        {
            // Returns the first corner that is neither excluded vertex, or -1 when no such corner
            // exists, which requires repeated corner indices in the triangle.
            if (triangle.A != excludea && triangle.A != excludeb)
            {
                return triangle.A;
            }

            if (triangle.B != excludea && triangle.B != excludeb)
            {
                return triangle.B;
            }

            if (triangle.C != excludea && triangle.C != excludeb)
            {
                return triangle.C;
            }

            return -1;
        }

        //----------- ------------ ------------ ----------- ------------ --
    }
}
