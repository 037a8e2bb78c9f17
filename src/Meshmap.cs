/*
 * Holds a terrain mesh as a list of vertices and a list of triangles. Each vertex has a position,
 * a normal and a texture coordinate, and each triangle stores three positions into the vertex
 * list. Width and length describe the vertices as rows when the layout is Grid. A caller first
 * allocates vertices, which sets the dimensions and marks the mesh valid, then optionally
 * allocates triangles, and then fills both, for example through FromDatamap, which adds one vertex
 * per datamap cell row by row and two triangles per grid cell. Grid-coordinate overloads turn (x,
 * y) into the list position x + y * width, and every getter and setter checks the resulting
 * position against the list's element count, returning a zeroed value or doing nothing when it is
 * out of range. Bounds are cached fields that GetBounds recomputes and that ToDatamap and
 * SetTerrainScale read.
 */
using System;
using System.Collections.Generic;
using System.Numerics;

namespace QUAMERA.HMES
{
    internal class Meshmap
    { // Support a terrain as an array of vertices.

        // Constants

        public const int MINIMUM_LIST_INDEX = 0;
        /// <summary>
        /// Upper limit for width, length and triangle count in the allocation checks; any value
        /// above it is refused there with a logged warning.
        /// </summary>
        public const int MAXIMUM_LIST_INDEX = 2146435071;

        public const int MINIMUM_LIST_COUNT = 1;
        public const int MAXIMUM_LIST_COUNT = 2146435071;

        public const int POSITION_SIZE_IN_BYTES    = 12;
        public const int NORMAL_SIZE_IN_BYTES      = 12;
        public const int TEXTUREUV_SIZE_IN_BYTES   =  8;

        /// <summary>
        /// Per-vertex byte size used by the memory figures: 12 bytes of position plus 12 of normal
        /// plus 8 of UV gives 32.
        /// </summary>
        public const int SIZEOF_VERTEX_STRUCTURE_IN_BYTES = 32;

        public const int TRIANGLEINDEX_SIZE_IN_BYTES   =  4;
        /// <summary>
        /// Per-triangle byte size: three 4-byte vertex indices give 12.
        /// </summary>
        public const int SIZEOF_TRIANGLE_STRUCTURE_IN_BYTES = 12;

        // Variables

        private string m_zName;

        /// <summary>
        /// Set true only when a vertex list is allocated, or copied in by Clone or Copy, and set
        /// back to false by Defaults when the vertex list is released; most methods refuse to work
        /// while it is false.
        /// </summary>
        private bool m_nIsValid;  

        public enum EMeshLayout
        {
            Linear = 0,
            Grid = 1
        }
        /// <summary>
        /// Linear whenever the allocated width is 1 and Grid otherwise; LinearToGrid and
        /// GridToLinear switch it without moving any vertex.
        /// </summary>
        private EMeshLayout m_eMeshLayout;

        /// <summary>
        /// In Linear layout the width is 1 and the length carries the vertex count, as
        /// AllocateVertices(iLength) and GridToLinear set them; in Grid layout vertex (x, y) sits
        /// at list position x + y * width.
        /// </summary>
        private int m_iWidth;
        private int m_iLength;  // Applies to EMeshLayout.Grid version only.

        // Structures

        public struct Vertex
        {
            /// <summary>
            /// Three floats, three floats and two floats, which add up to the 32 bytes counted per
            /// vertex above.
            /// </summary>
            public System.Numerics.Vector3 Position;
            public System.Numerics.Vector3 Normal;
            public System.Numerics.Vector2 UV;
        }

        /// <summary>
        /// Holds positions in the vertex list rather than copies of vertices, so removing or
        /// reordering vertices needs these indices rewritten, as VerticesCleanup does.
        /// </summary>
        public struct Triangle
        {
            public int A;
            public int B;
            public int C;
        }

        // Lists

        private List<Vertex> Vertices;
        /// <summary>
        /// Both lists are null until allocated and again after release; a fresh list has capacity
        /// but no elements, so the index-based setters do nothing until elements are added with
        /// AddVertex, AddTriangle or FromDatamap.
        /// </summary>
        private List<Triangle> Triangles;

        // Bounds

        private float m_fBoundsXMin;
        /// <summary>
        /// These hold only what the last GetBounds call found; Scale3D and SetTerrainScale refresh
        /// them, but setting vertex positions directly does not.
        /// </summary>
        private float m_fBoundsXMax;
        private float m_fBoundsYMin;
        private float m_fBoundsYMax;
        private float m_fBoundsZMin;
        private float m_fBoundsZMax;

        // public properties [get, set]

        public string Name { get => m_zName; set => m_zName = value; }

        // public properties [get]

        public bool IsValid { get => m_nIsValid; }

        public EMeshLayout MeshLayout { get => m_eMeshLayout; }

        public int Width { get => m_iWidth; }
        public int Length { get => m_iLength; }
        /// <summary>
        /// Both dimensions are widened to 64 bits before multiplying, so for example 50000 by 50000
        /// gives 2,500,000,000 instead of overflowing an int.
        /// </summary>
        public Int64 Size { get => ( (Int64) m_iWidth * (Int64)  m_iLength ); }

        public Int64 SizeInBytes
        {
            get
            {
                // Counts list elements, not reserved capacity: 1,000 vertices and 1,800 triangles
                // give 32,000 + 21,600 = 53,600 bytes.
                Int64 iSize = ( SIZEOF_VERTEX_STRUCTURE_IN_BYTES   * (Int64) Vertices.Count  ) +
                              ( SIZEOF_TRIANGLE_STRUCTURE_IN_BYTES * (Int64) Triangles.Count );

                return iSize;
            }
        }

        public Int64 MemoryUsage
        {
            get
            {
                // Same element-based figure as SizeInBytes.
                Int64 iSize = ( SIZEOF_VERTEX_STRUCTURE_IN_BYTES   * (Int64) Vertices.Count  ) +
                              ( SIZEOF_TRIANGLE_STRUCTURE_IN_BYTES * (Int64) Triangles.Count );

                return iSize;
            }
        }

        public Int64 MemoryUsageNormals
        {
            get
            {
                // Each vertex carries exactly one normal, so this is 12 bytes per vertex.
                Int64 iSize = ( NORMAL_SIZE_IN_BYTES * (Int64) Vertices.Count );

                return iSize;
            }
        }
   
        public Int64 MemoryUsagePositions
        {
            get
            {
                Int64 iSize = ( POSITION_SIZE_IN_BYTES * (Int64) Vertices.Count );

                return iSize;
            }
        }

        public Int64 MemoryUsageTextureUVs
        {
            get
            {
                Int64 iSize = ( TEXTUREUV_SIZE_IN_BYTES * (Int64) Vertices.Count );

                return iSize;
            }
        }

        public Int64 MemoryUsageTriangles
        {
            get
            {
                Int64 iSize = ( SIZEOF_TRIANGLE_STRUCTURE_IN_BYTES * (Int64) Triangles.Count );

                return iSize;
            }
        }

        public Int64 MemoryUsageVertices
        {
            get
            {
                Int64 iSize = ( (Int64) Vertices.Count  * SIZEOF_VERTEX_STRUCTURE_IN_BYTES   );

                return iSize;
            }
        }

        // Counters [get] 

        public int NormalsCount
        {
            get
            {
                // Normals, positions and UVs are fields of each vertex, so these counters all
                // return the vertex count.
                return Vertices.Count;
            }
        }

        public int PositionsCount
        {
            get
            {
                return Vertices.Count;
            }
        }

        public int TextureUVsCount
        {
            get
            {
                return Vertices.Count;
            }
        }

        public int TrianglesCount
        {
            get
            {
                return Triangles.Count;
            }
        }

        public int VerticesCount
        {
            get
            {
                return Vertices.Count;
            }
        }

        public bool IsSquareAspect
        {
            get
            {
                // A 1 by 1 mesh and an unallocated 0 by 0 mesh both count as square.
                if ( m_iWidth == m_iLength ) { return true; }

                return false;
            }
        }

        public int LargerDimension
        {
            get
            {
                // When width and length are equal, both LargerDimension and SmallerDimension
                // return the width.
                if ( m_iWidth >= m_iLength )
                { return m_iWidth; }
                else
                { return m_iLength; }
            }
        }

        public int SmallerDimension
        {
            get
            {
                if ( m_iWidth <= m_iLength )
                { return m_iWidth; }
                else
                { return m_iLength; }
            }
        }

        public string FormattedDimensions { get => Stringx.FormatDimensions( m_iWidth, m_iLength ); }

        public string FormattedLength { get => Convert.ToString( m_iLength ); }

        public string FormattedTriangles
        {
            get
            {
                // The N0 format adds group separators for the current culture and drops decimals,
                // so 1234567 shows as 1,234,567 in an English culture.
                string zText = string.Format( "{0:N0}", Triangles.Count );
                return zText;
            }
        }

        public string FormattedVertices
        {
            get
            {
                string zText = string.Format( "{0:N0}", Vertices.Count );
                return zText;
            }
        }

        public string FormattedWidth { get => Convert.ToString( m_iWidth ); }

        // public methods - Allocations

        public bool AllocateVertices( int iLength )
        {
            // A one-argument allocation is a single column of iLength vertices, which
            // AllocateVerticesList records as Linear layout.
            bool nSuccess = AllocateVertices( 1, iLength );

            return nSuccess;
        }

        public bool AllocateVertices( int iWidth, int iLength )
        {
            // Zero, negative or over-limit dimensions are logged as a warning, set as the current
            // error and refused without touching the existing lists.
            if ( iWidth < 1 || iLength < 1 || iWidth > MAXIMUM_LIST_INDEX || iLength > MAXIMUM_LIST_INDEX )
            {
                EventLog.DataLog.Write( EventLog.DataLog.EEventLevel.Warning,
                                         EventLog.DataLog.EEventID.Warning_General,
                                         System.Reflection.MethodInfo.GetCurrentMethod(),
                                         Properties.Resources.z_Array_InvalidDimensions );

                ErrorManager.SetError( Properties.Resources.z_Error_ArrayDimensionInvalidError );

                return false;
            }

            // An invalid mesh always gets a new list; a valid mesh is rebuilt only when its
            // dimensions change, and with equal dimensions the current list and its vertices are
            // kept as they are.
            if ( m_nIsValid == false )
            {
                if ( AllocateVerticesList( iWidth, iLength ) == false ) { return false; }
            }
            else if ( m_iWidth != iWidth || m_iLength != iLength )
            {
                // Releasing first resets dimensions and validity through Defaults, so if the new
                // allocation fails the mesh is left invalid rather than holding the old
                // dimensions.
                ReleaseVerticesList();

                if ( AllocateVerticesList( iWidth, iLength ) == false ) { return false; }
            }

            return true;
        }

        public bool AllocateTriangles( int iSize )
        {
            // Triangles need a valid vertex allocation first; without one the request is refused
            // before any check or log.
            if ( m_nIsValid == false ) { return false; }

            if ( iSize < 1 || iSize > Meshmap.MAXIMUM_LIST_INDEX )
            {
                EventLog.DataLog.Write( EventLog.DataLog.EEventLevel.Warning,
                                         EventLog.DataLog.EEventID.Warning_General,
                                         System.Reflection.MethodInfo.GetCurrentMethod(),
                                         Properties.Resources.z_Array_InvalidDimensions );

                ErrorManager.SetError( Properties.Resources.z_Error_ArrayDimensionInvalidError );

                return false;
            }

            // The existing list is reused only when its current element count already equals
            // iSize; otherwise it is released and replaced by an empty list with capacity iSize.
            if ( Triangles == null )
            {
                return AllocateTrianglesList( iSize );
            }
            else if ( iSize != Triangles.Count )
            {
                ReleaseTrianglesList();

                return AllocateTrianglesList( iSize );
            }

            return true;
        }

        public bool AllocateTriangles( int iWidth, int iLength )
        {
            // Two triangles per grid cell: a 3 by 3 vertex grid has 2 by 2 cells and so 8
            // triangles. A single column (width 1) gives 0, which the size check refuses.
            int iSize = ( iWidth - 1 ) * ( iLength - 1 ) * 2;

            return AllocateTriangles( iSize );
        }

        private bool AllocateVerticesList( int iWidth, int iLength )
        {
            try
            {
                // The list gets capacity width times length but stays empty; any exception here is
                // reported through ErrorManager and returns false before the dimensions are
                // changed.
                Vertices = new List<Vertex>( iWidth * iLength );
            }
            catch ( Exception e )
            {
                ErrorManager.SetError( Properties.Resources.z_Error_MeshmapAllocationFailure, e );

                return false;
            }

            // Dimensions, layout and validity are recorded only after the list exists, so a failed
            // allocation never marks the mesh valid.
            m_iWidth  = iWidth;
            m_iLength = iLength;

            if ( iWidth == 1 ) { m_eMeshLayout = EMeshLayout.Linear; }
            else               { m_eMeshLayout = EMeshLayout.Grid;   }

            m_nIsValid = true;

            return true;
        }

        private bool AllocateTrianglesList( int iSize )
        {
            try
            {
                // The list is empty with room for iSize triangles; triangles still have to be
                // added with AddTriangle or FromDatamap before SetTriangle can write them.
                Triangles = new List<Triangle>( iSize );

                return true;
            }
            catch ( Exception e )
            {
                ErrorManager.SetError( Properties.Resources.z_Error_MeshmapAllocationFailure, e );

                return false;
            }
        }

        // Defaults

        private void Defaults()
        {
            // ReleaseVerticesList calls this; it resets the state tied to the vertex list but
            // leaves the triangle list and the bounds as they are.
            m_zName = "Meshmap";
            m_nIsValid = false;

            m_eMeshLayout = EMeshLayout.Linear;

            m_iWidth  = 0;
            m_iLength = 0;
       }

        // Properties - public [get]

        public float BoundsXMin { get => m_fBoundsXMin; }
        public float BoundsXMax { get => m_fBoundsXMax; }
        public float BoundsYMin { get => m_fBoundsYMin; }
        public float BoundsYMax { get => m_fBoundsYMax; }
        public float BoundsZMin { get => m_fBoundsZMin; }
        public float BoundsZMax { get => m_fBoundsZMax; }

        // public methods - helpers

        public bool GetBounds()
        {
            // Nothing is recomputed for a null, unallocated or zero-sized mesh, and the bounds
            // keep their previous values.
            if ( IsNullOrEmpty( this ) ) { return false; }

            // Start with the extreme opposite.

            m_fBoundsXMin = float.MaxValue;
            // Starting each minimum at the largest float and each maximum at the smallest lets the
            // first vertex set both; if the list has no elements they stay at these extremes.
            m_fBoundsXMax = float.MinValue;

            m_fBoundsYMin = float.MaxValue;
            m_fBoundsYMax = float.MinValue;

            m_fBoundsZMin = float.MaxValue;
            m_fBoundsZMax = float.MinValue;

            // Check each vertex from the vertices list.

            for ( int i = 0; i < Vertices.Count; i++ )
            {
                Vertex vertex = Vertices[i];

                if ( vertex.Position.X < m_fBoundsXMin ) { m_fBoundsXMin = vertex.Position.X; }
                if ( vertex.Position.X > m_fBoundsXMax ) { m_fBoundsXMax = vertex.Position.X; }
                if ( vertex.Position.Y < m_fBoundsYMin ) { m_fBoundsYMin = vertex.Position.Y; }
                if ( vertex.Position.Y > m_fBoundsYMax ) { m_fBoundsYMax = vertex.Position.Y; }
                if ( vertex.Position.Z < m_fBoundsZMin ) { m_fBoundsZMin = vertex.Position.Z; }
                if ( vertex.Position.Z > m_fBoundsZMax ) { m_fBoundsZMax = vertex.Position.Z; }
            }

            return true;
        }

        public static bool IsNullOrEmpty( Meshmap cMeshmap )
        {
            if ( cMeshmap == null    )      { return true; }
            if ( cMeshmap.Vertices == null ) { return true; }
            if ( cMeshmap.IsValid == false ) { return true; }
            if ( cMeshmap.Width == 0  )      { return true; }
            if ( cMeshmap.Length == 0 )      { return true; }

            return false;
        }

        public bool LinearToGrid( int iWidth, int iLength )
        {
            // Reinterprets the same vertices as rows of iWidth without moving any. The request is
            // refused unless width times length, computed in 64 bits so it cannot wrap, equals the
            // vertex count: with 12 vertices, 4 by 3 is accepted and 5 by 3 is refused.
            if ( Vertices      == null ) { return false; }
            if ( m_nIsValid    == false  ) { return false; }

            if ( iWidth  <= 0  ) { return false; }
            if ( iLength <= 0  ) { return false; }

            Int64 iSize = (Int64) iWidth * (Int64) iLength;

            if ( iSize != Vertices.Count ) { return false; }

            m_eMeshLayout = EMeshLayout.Grid; 

            m_iWidth  = iWidth;
            m_iLength = iLength;

            return true;
        }

        public bool LinearToGrid()
        {
            if ( Vertices      == null ) { return false; }
            if ( m_nIsValid    == false  ) { return false; }

            // Row width is taken as the position of the next vertex whose X equals the first
            // vertex's X: with 12 vertices whose X repeats every 4, width is 4 and length 3. If
            // the count does not divide evenly, layout becomes Linear and false is returned with
            // width and length already overwritten; if no X repeats, nothing changes.
            float fU = GetVertex( 0 ).Position.X;

            for ( int i = 1; i < Vertices.Count; i++ )
            {
                Vertex vertex = GetVertex( i );

                if ( vertex.Position.X == fU )
                {
                    m_iWidth = i;

                    m_iLength = Vertices.Count / m_iWidth;

                    if ( ( m_iWidth * m_iLength ) == Vertices.Count )
                    {
                        m_eMeshLayout = EMeshLayout.Grid; 
                        return true;
                    }
                    else
                    {
                        m_eMeshLayout = EMeshLayout.Linear; 
                        return false;
                    }
                }
            }

            return false;
        }

        public bool GridToLinear()
        {
            if ( Vertices      == null ) { return false; }
            if ( m_nIsValid    == false  ) { return false; }

            // Only the bookkeeping changes: a 4 by 3 grid becomes width 1 and length 12, and the
            // vertex order stays the same.
            m_eMeshLayout = EMeshLayout.Linear;

            m_iLength = m_iWidth * m_iLength;
            m_iWidth = 1;

            return true;
        }

        public void FromDatamap( Datamap datamap )
        {
            // Returns silently unless the datamap's dimensions match the current allocation, so
            // AllocateVertices with the datamap's width and length must come first.
            if ( datamap           == null     ) { return; }
            if ( datamap.IsValid   == false    ) { return; }
            if ( Vertices          == null     ) { return; }
            if ( m_nIsValid        == false    ) { return; }
            if ( datamap.Width     != m_iWidth ) { return; }
            if ( datamap.Length    != m_iLength) { return; }

            m_zName = "Datamap";

            // The list is emptied and refilled row by row with Add, so each new vertex lands at
            // position j + i * width, exactly where the grid-coordinate setters called right after
            // it write.
            Vertices.Clear();

            // Vertices

            int iWidth  = datamap.Width;
            int iLength = datamap.Length;

            float fSpacingX = TerrainProperties.SpacingX;
            // Grid X uses SpacingX and grid Y uses SpacingY, while the datamap value becomes Z
            // through ToWorldHeight, so Z is the height axis.
            float fSpacingZ = TerrainProperties.SpacingY;
            float fSpacingH = TerrainProperties.SpacingH;

            // UV steps are chosen so the last column and row reach 1.0: with width 5, U runs 0,
            // 0.25, 0.5, 0.75, 1.0.
            float fU = 1.0f / ( iWidth  - 1 );
            float fV = 1.0f / ( iLength - 1 );

            float fTexturePositionV = 0.0f;

            for ( int i = 0; i < iLength; i++ )
            {
                float fTexturePositionU = 0.0f;

                for ( int j = 0; j < iWidth; j++ )
                {
                    Vertices.Add( new Vertex() );

                    SetVertexPosition( j, i, j * fSpacingX, i * fSpacingZ, TerrainProperties.ToWorldHeight( datamap.Array[i][j] ) );
                    // Every normal points along +Z, the height axis here, whatever the slope.
                    SetVertexNormal( j, i, 0.0f, 0.0f, 1.0f );
                    SetVertexUV( j, i, fTexturePositionU, fTexturePositionV );

                    fTexturePositionU += fU;
                }

                fTexturePositionV += fV;
            }

            // Triangles

            if ( Triangles == null ) { return; }

            // Triangles are written only when a triangle list was allocated beforehand; clearing
            // and re-adding makes the count (width - 1) * (length - 1) * 2 regardless of the
            // capacity reserved.
            Triangles.Clear();

            int iIndexT;
            int iIndexA;
            int iIndexB;

            int iTriangle = 0;

            for ( int i = 0; i < ( iLength - 1 ); i++ )
            {
                for ( int j = 0; j < ( iWidth - 1 ); j++ )
                {
                    // Triangle top right.

                    Triangles.Add( new Triangle() );

                    // For cell (j, i) = (0, 0) with width 3 this triangle is vertices 3, 0, 1: the
                    // vertex in the next row, then the two in the current row.
                    iIndexT = (   j   ) + ( (   i   + 1 ) * iWidth );
                    iIndexA = (   j   ) + ( (   i       ) * iWidth );
                    iIndexB = ( j + 1 ) + ( (   i       ) * iWidth );

                    // The triangle was added just above and iTriangle tracks the list's count, so
                    // SetTriangle fills the element just appended.
                    SetTriangle( iTriangle, iIndexT, iIndexA, iIndexB );

                    iTriangle += 1;

                    // Triangle lower left.

                    Triangles.Add( new Triangle() );

                    // The second triangle of the same cell is 3, 1, 4, sharing the edge 3 to 1
                    // with the first, so the pair covers the square.
                    iIndexT = (   j   ) + ( (   i   + 1 ) * iWidth );
                    iIndexA = ( j + 1 ) + ( (   i       ) * iWidth );
                    iIndexB = ( j + 1 ) + ( (   i   + 1 ) * iWidth );

                    SetTriangle( iTriangle, iIndexT, iIndexA, iIndexB );

                    iTriangle += 1;
                }
            }
        }

        public void ToDatamap( Datamap datamap )
        {
            if ( datamap         == null     ) { return; }
            if ( datamap.IsValid == false    ) { return; }
            if ( Vertices        == null     ) { return; }
            if ( m_nIsValid      == false    ) { return; }
            if ( m_iWidth        != datamap.Width  ) { return; }
            if ( m_iLength       != datamap.Length ) { return; }

            // Heights are taken relative to BoundsZMin, so GetBounds must have run on the current
            // positions; the lowest vertex maps to height 0 before FromWorldHeight converts it.
            for ( int i = 0; i < m_iLength; i++ )
            {
                for ( int j = 0; j < m_iWidth; j++ )
                {
                    float fHeight = GetVertex( j, i ).Position.Z  - BoundsZMin;
                    datamap.Array[i][j] = TerrainProperties.FromWorldHeight( fHeight );
                }
            }

            // Lets the datamap recompute its derived values from the heights just written.
            datamap.CalculateProperties();
        }

        // public methods - i/o

        public Meshmap Clone()
        {
            // Only validity, layout, dimensions and the two lists are copied; the name and the
            // bounds are not.
            if ( m_nIsValid == false ) { return null; }

            Meshmap cMeshmap = new Meshmap();

            cMeshmap.m_nIsValid = true;

            cMeshmap.m_eMeshLayout = m_eMeshLayout;
            cMeshmap.m_iWidth = m_iWidth;
            cMeshmap.m_iLength = m_iLength;

            // Vertex and Triangle are structs, so the new lists hold their own copies and later
            // edits to either mesh do not reach the other.
            cMeshmap.Vertices  = new List<Vertex>( Vertices );
            cMeshmap.Triangles = new List<Triangle>( Triangles );

            return cMeshmap;
        }

        public void Copy( Meshmap meshmap )
        {
            // Copies from this mesh into the argument, overwriting its layout, dimensions and
            // lists; nothing happens when this mesh is invalid.
            if ( m_nIsValid == false ) { return; }

            meshmap.m_nIsValid = true;

            meshmap.m_eMeshLayout = m_eMeshLayout;
            meshmap.m_iWidth  = m_iWidth;
            meshmap.m_iLength = m_iLength;

            meshmap.Vertices  = new List<Vertex>( this.Vertices );
            meshmap.Triangles = new List<Triangle>( this.Triangles );
        }

        // public methods - Clear

        public void Clear()
        {
            // Triangles are released before vertices; releasing the vertices also resets the name,
            // validity and dimensions.
            ReleaseTrianglesList();
            ReleaseVerticesList();
        }

        // public methods - Vertex

        public bool AddVertex()
        {
            // Appends a zeroed vertex, which raises Count so the index-based setters can then
            // write to it.
            if ( Vertices == null ) { return false; }

            Vertices.Add( new Vertex() );

            return true;
        }

        public Vertex GetVertex( int iIndex )
        {
            // Out-of-range or unallocated reads return a zeroed vertex instead of throwing, so a
            // caller cannot tell a missing vertex from one at the origin with zero normal and UV.
            if ( Vertices == null ) { return new Vertex(); }

            if ( iIndex < 0 )              { return new Vertex(); }
            if ( iIndex >= Vertices.Count) { return new Vertex(); }

            return Vertices[iIndex];
        }

        public Vertex GetVertex( int iX, int iY )
        {
            if ( Vertices == null ) { return new Vertex(); }

            // Only the combined position is checked, so an X beyond the width wraps into the next
            // row: with width 4, (5, 0) reads the same vertex as (1, 1).
            int iIndex = iX + ( iY * m_iWidth );

            if ( iIndex < 0 )              { return new Vertex(); }
            if ( iIndex >= Vertices.Count) { return new Vertex(); }

            return Vertices[iIndex];
        }

        public void SetVertex( int iIndex, Vertex vertex )
        {
            if ( Vertices == null ) { return; }

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertices[iIndex] = vertex;
        }

        public void SetVertex( int iX, int iY, Vertex vertex )
        {
            if ( Vertices == null ) { return; }

            int iIndex = iX + ( iY * m_iWidth );

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertices[iIndex] = vertex;
        }

        public void SetVertex( int iIndex, System.Numerics.Vector3 position, System.Numerics.Vector3 normal, System.Numerics.Vector2 uv )
        {
            if ( Vertices == null ) { return; }

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = new Vertex();

            vertex.Position = position;
            vertex.Normal   = normal;
            vertex.UV       = uv;

            Vertices[ iIndex ] = vertex;
        }

        public void SetVertex( int iX, int iY, System.Numerics.Vector3 position, System.Numerics.Vector3 normal, System.Numerics.Vector2 uv )
        {
            if ( Vertices == null ) { return; }

            int iIndex = iX + ( iY * m_iWidth );

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = new Vertex();

            vertex.Position = position;
            vertex.Normal   = normal;
            vertex.UV       = uv;

            Vertices[ iIndex ] = vertex;
        }

        public void SetVertexPosition( int iIndex, float fPositionX, float fPositionY, float fPositionZ )
        {
            if ( Vertices == null ) { return; }

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            System.Numerics.Vector3 position = new System.Numerics.Vector3();

            position.X = fPositionX;
            position.Y = fPositionY;
            position.Z = fPositionZ;

            // Vertex is a struct, so the list indexer returns a copy; the changed copy must be
            // stored back or the edit is lost. The same holds for every partial setter below.
            Vertex vertex  = Vertices[iIndex];
            vertex.Position = position;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexPosition( int iIndex, System.Numerics.Vector3 position )
        {
            if ( Vertices == null ) { return; }

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex  = Vertices[iIndex];
            vertex.Position = position;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexPosition( int iX, int iY, float fPositionX, float fPositionY, float fPositionZ )
        {
            if ( Vertices == null ) { return; }

            int iIndex = iX + ( iY * m_iWidth );

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            System.Numerics.Vector3 position = new System.Numerics.Vector3();

            position.X = fPositionX;
            position.Y = fPositionY;
            position.Z = fPositionZ;

            Vertex vertex  = Vertices[iIndex];
            vertex.Position = position;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexPosition( int iX, int iY, System.Numerics.Vector3 position )
        {
            if ( Vertices == null ) { return; }

            int iIndex = iX + ( iY * m_iWidth );

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex  = Vertices[iIndex];
            vertex.Position = position;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexNormal( int iIndex, System.Numerics.Vector3 normal )
        {
            if ( Vertices == null ) { return; }

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = Vertices[iIndex];
            vertex.Normal = normal;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexNormal( int iIndex, float fNormalX, float fNormalY, float fNormalZ )
        {
            if ( Vertices == null ) { return; }

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = Vertices[iIndex];

            // All three components are overwritten, so nothing of the old normal survives, just as
            // when a whole vector is assigned.
            vertex.Normal.X = fNormalX;
            vertex.Normal.Y = fNormalY;
            vertex.Normal.Z = fNormalZ;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexNormal( int iX, int iY, System.Numerics.Vector3 normal )
        {
            if ( Vertices == null ) { return; }

            int iIndex = iX + ( iY * m_iWidth );

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = Vertices[iIndex];
            vertex.Normal = normal;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexNormal( int iX, int iY, float fNormalX, float fNormalY, float fNormalZ )
        {
            if ( Vertices == null ) { return; }

            int iIndex = iX + ( iY * m_iWidth );

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = Vertices[iIndex];

            vertex.Normal.X = fNormalX;
            vertex.Normal.Y = fNormalY;
            vertex.Normal.Z = fNormalZ;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexUV( int iIndex, System.Numerics.Vector2 uv )
        {
            if ( Vertices == null ) { return; }

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = Vertices[iIndex];
            vertex.UV     = uv;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexUV( int iIndex, float fU ,float fV )
        {
            if ( Vertices == null ) { return; }

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = Vertices[iIndex];

            vertex.UV.X = fU;
            vertex.UV.Y = fV;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexUV( int iX, int iY, System.Numerics.Vector2 uv )
        {
            if ( Vertices == null ) { return; }

            int iIndex = iX + ( iY * m_iWidth );

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = Vertices[iIndex];
            vertex.UV     = uv;

            Vertices[iIndex] = vertex;
        }

        public void SetVertexUV( int iX, int iY, float fU ,float fV )
        {
            if ( Vertices == null ) { return; }

            int iIndex = iX + ( iY * m_iWidth );

            if ( iIndex < 0 )              { return; }
            if ( iIndex >= Vertices.Count) { return; }

            Vertex vertex = Vertices[iIndex];

            vertex.UV.X = fU;
            vertex.UV.Y = fV;

            Vertices[iIndex] = vertex;
        }

        // public methods - Triangle

        public bool AddTriangle()
        {
            if ( Triangles == null ) { return false; }

            Triangles.Add( new Triangle() );

            return true;
        }

        public Triangle GetTriangle( int iIndex )
        {
            // An invalid index returns a triangle whose three indices are all 0.
            if ( Triangles == null ) { return new Triangle(); }

            if ( iIndex < 0 )                { return new Triangle(); }
            if ( iIndex >= Triangles.Count ) { return new Triangle(); }

            return Triangles[iIndex];
        }

        public void SetTriangle( int iIndex, Triangle triangle )
        {
            if ( Triangles == null ) { return; }

            if ( iIndex < 0 )                { return; }
            if ( iIndex >= Triangles.Count ) { return; }

            Triangles[iIndex] = triangle;
        }

        /// <summary>
        /// Indices are stored as given, without checking them against the vertex list.
        /// </summary>
        public void SetTriangle( int iIndex, int iVertexA, int iVertexB, int iVertexC )
        {
            if ( Triangles == null ) { return; }

            if ( iIndex < 0 )                { return; }
            if ( iIndex >= Triangles.Count ) { return; }

            Triangle triangle = new Triangle();

            triangle.A = iVertexA;
            triangle.B = iVertexB;
            triangle.C = iVertexC;

            Triangles[iIndex] = triangle;
        }

        // public methods - Release

        public void ReleaseVerticesList()
        {
            // Defaults runs before the null check, so the name, validity and dimensions are reset
            // even when there is no list.
            Defaults();

            if ( Vertices == null ) { return; }

            Vertices.Clear();
            // Clear followed by TrimExcess drops the backing array. CompactOnce then asks for the
            // large object heap, where big arrays are placed, to be compacted, and a full
            // collection of all generations is requested.
            Vertices.TrimExcess();

            Vertices = null;

            System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
            System.GC.Collect( System.GC.MaxGeneration, GCCollectionMode.Forced, false );
        }

        public void ReleaseTrianglesList()
        {
            // Unlike the vertex release, this leaves validity and dimensions untouched.
            if ( Triangles == null ) { return; }

            Triangles.Clear();
            Triangles.TrimExcess();

            Triangles = null;

            System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
            System.GC.Collect( System.GC.MaxGeneration, GCCollectionMode.Forced, false );
        }

        // public methods - Scale

        public const float SCALE_MINIMUM =     0.00001f;
        /// <summary>
        /// Factors are accepted only from 0.00001 to 1000 inclusive, so zero and negative factors
        /// are refused and the mesh is never flattened or mirrored.
        /// </summary>
        public const float SCALE_MAXIMUM = 1000.0f;

        public bool Scale3D( float fScale )
        {
            if ( IsNullOrEmpty( this ) ) { return false; }
            if ( fScale < SCALE_MINIMUM ) { return false; }
            if ( fScale > SCALE_MAXIMUM ) { return false; }

            // A factor of exactly 1 returns success without touching the vertices or the bounds.
            if ( fScale == 1.0f ) { return true; }

            for (int i = 0; i < Vertices.Count; i++)
            {
                Vertex vertex = Vertices[i];

                vertex.Position.X = vertex.Position.X * fScale;
                vertex.Position.Y = vertex.Position.Y * fScale;
                vertex.Position.Z = vertex.Position.Z * fScale;

                Vertices[i] = vertex;
            }

            // Bounds are refreshed so ToDatamap and SetTerrainScale see the scaled extents.
            GetBounds();

            return true;
        }

        public bool Scale3D( float fScaleX, float fScaleY, float fScaleZ )
        {
            if ( IsNullOrEmpty( this ) ) { return false; }

            if ( fScaleX < SCALE_MINIMUM ) { return false; }
            if ( fScaleX > SCALE_MAXIMUM ) { return false; }

            if ( fScaleY < SCALE_MINIMUM ) { return false; }
            if ( fScaleY > SCALE_MAXIMUM ) { return false; }

            if ( fScaleZ < SCALE_MINIMUM ) { return false; }
            if ( fScaleZ > SCALE_MAXIMUM ) { return false; }

            // Each axis is range-checked on its own; the loop is skipped only when all three
            // factors are exactly 1.
            if ( fScaleX == 1.0f && fScaleY == 1.0f && fScaleZ == 1.0f ) { return true; }

            for (int i = 0; i < Vertices.Count; i++)
            {
                Vertex vertex = Vertices[i];

                vertex.Position.X = vertex.Position.X * fScaleX;
                vertex.Position.Y = vertex.Position.Y * fScaleY;
                vertex.Position.Z = vertex.Position.Z * fScaleZ;

                Vertices[i] = vertex;
            }

            GetBounds();

            return true;
        }

        public bool SetTerrainScale()
        {
            if ( IsNullOrEmpty( this ) ) { return false; }
            if ( GetBounds() == false )  { return false; }

            // The X step between the first two vertices becomes both horizontal spacings: X values
            // 0 and 2.5 give spacing 2.5.
            Vertex vertexA = Vertices[ 0 ];
            Vertex vertexC = Vertices[ 1 ];

            float fScaleX = vertexC.Position.X - vertexA.Position.X;
            TerrainProperties.SpacingX = fScaleX;
            TerrainProperties.SpacingY = fScaleX;

            float fScaleH = BoundsZMax - BoundsZMin;

            // Height spacing is the total height range divided by ScaleH from the settings: a
            // range of 100 with ScaleH 50 gives 2.
            TerrainProperties.ScaleH   = Settings.Units.WorldUnits.ScaleH;
            TerrainProperties.SpacingH = fScaleH / TerrainProperties.ScaleH;

            return true;
        }

        public int VerticesCleanup()
        {
            if ( Vertices == null ) { return 0; }
            if ( Triangles == null ) { return 0; }
            if ( m_nIsValid == false ) { return 0; }

            // Example: 5 vertices with triangles using only 0, 2 and 4 map 0 to 0, 2 to 1 and 4 to
            // 2, remove 2 vertices and rewrite the triangle indices as 0, 1 and 2.
            int originalCount = Vertices.Count;

            // Step 1: Mark which vertices are actually used
            bool[] isUsed = new bool[originalCount];

            for ( int i = 0; i < Triangles.Count; i++ )
            {
                // Indices outside the list are skipped, so they neither keep a vertex alive nor
                // get rewritten later.
                Triangle tri = Triangles[ i ];

                // Mark vertices as used (with bounds checking)
                if ( tri.A >= 0 && tri.A < originalCount ) 
                    isUsed[ tri.A ] = true;

                if ( tri.B >= 0 && tri.B < originalCount ) 
                    isUsed[ tri.B ] = true;

                if ( tri.C >= 0 && tri.C < originalCount ) 
                    isUsed[ tri.C ] = true;
            }

            // Step 2: Build mapping from old indices to new indices
            int[] oldToNewIndex = new int[originalCount];
            int newVertexCount = 0;

            for ( int i = 0; i < originalCount; i++ )
            {
                if ( isUsed[ i ] )
                {
                    oldToNewIndex[ i ] = newVertexCount;

                    // Compact vertices in place (move vertex if needed)
                    if ( newVertexCount != i )
                    {
                        // Copying forward cannot overwrite a vertex still to be read, because
                        // newVertexCount never exceeds i.
                        Vertices[ newVertexCount ] = Vertices[ i ];
                    }

                    newVertexCount++;
                }
                else
                {
                    oldToNewIndex[ i ] = -1; // Unused vertex
                }
            }

            // Step 3: Remove unused vertices from the end of the list
            int removedCount = originalCount - newVertexCount;

            // When every vertex is used, both lists are left exactly as they were.
            if ( removedCount == 0 ) { return 0; } // No cleanup needed

            // Remove the unused vertices from the end
            Vertices.RemoveRange( newVertexCount, removedCount );

            // Step 4: Update all triangle indices
            for ( int i = 0; i < Triangles.Count; i++ )
            {
                // Out-of-range indices keep their old values; every other index takes its
                // compacted position from the map.
                Triangle tri = Triangles[ i ];

                // Update indices with bounds checking
                if ( tri.A >= 0 && tri.A < originalCount ) 
                    tri.A = oldToNewIndex[ tri.A ];

                if ( tri.B >= 0 && tri.B < originalCount ) 
                    tri.B = oldToNewIndex[ tri.B ];

                if ( tri.C >= 0 && tri.C < originalCount ) 
                    tri.C = oldToNewIndex[ tri.C ];

                Triangles[ i ] = tri;
            }

            // Returns the number of vertices removed, and 0 for an unallocated, invalid or fully
            // used mesh.
            return removedCount;
        }
    }
}
