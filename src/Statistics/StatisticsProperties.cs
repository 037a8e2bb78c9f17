/*
 * Exposes read-only statistics about a height datamap and its optional terrain mesh to a property
 * grid, which groups and labels the getters through their Category, DisplayName and Description
 * attributes. Callers hand over the objects through the write-only setters cDatamap and cTerrain.
 * Every getter except MaximumDimension, MaximumSize and GCTotalMemory reads the datamap, so
 * cDatamap must be set before the grid reads this object. Values are computed at each read, so
 * they follow the current state of the datamap. When no terrain is set, the mesh memory rows are
 * estimated from vertex and triangle counts times fixed byte sizes; otherwise the terrain's own
 * figures are shown.
 */
using System;
using System.ComponentModel;

using QUAMERA.HMES.World;

namespace QUAMERA.HMES.Statistics;

internal class StatisticsProperties {
    /// <summary>
    /// Equals the DisplayName of GCTotalMemory, which at 19 characters is the longest display name
    /// declared in this class.
    /// </summary>
    public const string g_zLongestString = "Allocated GC memory";

    //----------------------------------------------------------------
    // wizard method variables.
    //----------------------------------------------------------------

    private Datamap m_cDatamap;
    /// <summary>
    /// Optional; null selects the estimated branch in each mesh memory getter below.
    /// </summary>
    private QUAMERA.HMES.OpenGL.Scene.Terrain? m_cTerrain;

    //----------------------------------------------------------------
    // wizard method set functions.
    //----------------------------------------------------------------

    public Datamap cDatamap {
        // Write-only: the class has no public way to read the datamap back.
        set {
            m_cDatamap = value;
        }
    }

    /// <summary>
    /// May be set to null to return the mesh memory rows to their estimated values.
    /// </summary>
    public QUAMERA.HMES.OpenGL.Scene.Terrain? cTerrain {
        set {
            m_cTerrain = value;
        }
    }

    //----------------------------------------------------------------
    // wizard method properties.
    //----------------------------------------------------------------

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Altitude")]
    [DisplayName("Altitude range")]
    [Description("The altitude range in floating-point (0.0 to 100.0).")]
    public float AltitudeRange {
        get {
            return m_cDatamap.Range;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Altitude")]
    [DisplayName("Low altitude")]
    [Description("The lowest altitude value.")]
    public float AltitudeLow {
        get {
            return m_cDatamap.Low;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Altitude")]
    [DisplayName("Middle altitude")]
    [Description("The middle altitude value.")]
    public float AltitudeMiddle {
        get {
            return m_cDatamap.Middle;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Altitude")]
    [DisplayName("High altitude")]
    [Description("The highest altitude value.")]
    public float AltitudeHigh {
        get {
            return m_cDatamap.High;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Altitude")]
    [DisplayName("Mean altitude")]
    [Description("The mean altitude value (mathematical sum average altitude value).")]
    public float AltitudeMean {
        get {
            return m_cDatamap.Mean;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Altitude")]
    [DisplayName("Median altitude")]
    [Description("The median altitude value (mid value in array).")]
    public float AltitudeMedian {
        get {
            return m_cDatamap.Median;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Altitude")]
    [DisplayName("Mode altitude")]
    [Description("The mode altitude value (most common altitude value).")]
    public float AltitudeMode {
        get {
            return m_cDatamap.Mode;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Altitude")]
    [DisplayName("Standard Deviation")]
    [Description("The standard deviation value (how much the altitude data varies from the mean value).")]
    public float AltitudeStandardDeviation {
        get {
            // Unlike the other altitude rows, which read stored datamap values, this one calls a
            // calculation on every read, so it costs work each time the grid refreshes.
            return m_cDatamap.CalculateStandardDeviation();
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Area")]
    [DisplayName("Area X")]
    [Description("The Datamap area along the x (width).")]
    public string AreaX {
        get {
            return Area.GetAreaXString(m_cDatamap.Width);
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Area")]
    [DisplayName("Area Y")]
    [Description("The Datamap area along the y (length).")]
    public string AreaY {
        get {
            return Area.GetAreaYString(m_cDatamap.Length);
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Area")]
    [DisplayName("Area Z")]
    [Description("The Datamap area along the z (altitude height).")]
    public string AreaZ {
        get {
            // Uses the altitude Range rather than a sample count, unlike the X and Y rows that
            // pass Width and Length.
            return Area.GetAreaZString(m_cDatamap.Range);
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Dimensions")]
    [DisplayName("Datamap width")]
    [Description("The width of the Datamap in sample points.")]
    public int Width {
        get {
            return m_cDatamap.Width;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Dimensions")]
    [DisplayName("Datamap length")]
    [Description("The length of the Datamap in sample points.")]
    public int Length {
        get {
            return m_cDatamap.Length;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Dimensions")]
    [DisplayName("Datamap size")]
    [Description("The total number of Datamap sample points.")]
    public string Size {
        get {
            return m_cDatamap.FormattedSize;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Dimensions")]
    [DisplayName("Memory usage")]
    [Description("The total amount of memory bytes required for the Datamap data.")]
    public string MemoryUsage {
        get {
            // The "{0:n0}" format groups digits without decimals in the current culture, for
            // example 1048576 becomes "1,048,576" under en-US, and it is joined with a two-place
            // size string from FormatMemorySize.
            return Stringx.ConcatWithParentheses(string.Format("{0:n0}", m_cDatamap.MemoryUsage), Stringx.FormatMemorySize(m_cDatamap.MemoryUsage, 2));
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Maximum")]
    [DisplayName("Maximum dimension")]
    [Description("The maximum supported Datamap dimension in sample points.")]
    public int MaximumDimension {
        get {
            // A fixed constant, not read from Dimensions or the datamap.
            return 1000000;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Maximum")]
    [DisplayName("Maximum size")]
    [Description("The maximum supported Datamap size in sample points.")]
    public string MaximumSize {
        get {
            // Only the sample count comes from Dimensions; the parenthesised text is a fixed
            // literal.
            return Stringx.ConcatWithParentheses(string.Format("{0:n0}", Dimensions.MaximumSamples), "4GiB maximum");
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Mesh")]
    [DisplayName("Count Vertices")]
    [Description("The equivalent total Datamap mesh vertices.")]
    public string MeshVertices {
        get {
            return m_cDatamap.FormattedVertices;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Mesh")]
    [DisplayName("Count Triangles")]
    [Description("The equivalent total Datamap mesh triangles.")]
    public string MeshTriangles {
        get {
            return m_cDatamap.FormattedTriangles;
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Mesh")]
    [DisplayName("Array Color")]
    [Description("The equivalent total mesh color array memory usage in bytes.\nVertex count * 1 uint ARGB (4 bytes per vertex)")]
    public string ColorMemory {
        get {
            long bytes;
            if(m_cTerrain == null) {
                // One 4-byte uint per vertex, so 10,000 vertices give 40,000 bytes; the long
                // literal makes the product long, so an int count cannot overflow here.
                bytes = m_cDatamap.Vertices * 4L; // Default minimum.
            }
            else {
                bytes = m_cTerrain.MemoryUseColor;
            }
            return Stringx.ConcatWithParentheses(string.Format("{0:n0}", bytes), Stringx.FormatMemorySize(bytes, 2));
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Mesh")]
    [DisplayName("Array Index")]
    [Description("The equivalent total mesh index array memory usage in bytes.\nTriangle count * 3 ushort ia,ib,ic (6 bytes per triangle)")]
    public string IndexMemory {
        get {
            long bytes;
            if(m_cTerrain == null) {
                // Three 2-byte ushort indices per triangle give 6 bytes, so 1,800 triangles give
                // 10,800 bytes.
                bytes = m_cDatamap.Triangles * 6L;
            }
            else {
                bytes = m_cTerrain.MemoryUseIndex;
            }
            return Stringx.ConcatWithParentheses(string.Format("{0:n0}", bytes), Stringx.FormatMemorySize(bytes, 2));
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Mesh")]
    [DisplayName("Array Normal")]
    [Description("The equivalent total mesh normal array memory usage in bytes.\nVertex count * 3 float nx,ny,nz (12 bytes per vertex)")]
    public string NormalMemory {
        get {
            long bytes;
            if(m_cTerrain == null) {
                // Three 4-byte floats per vertex give 12 bytes per vertex.
                bytes = m_cDatamap.Vertices * 12L; // Default minimum.
            }
            else {
                bytes = m_cTerrain.MemoryUseNormal;
            }
            return Stringx.ConcatWithParentheses(string.Format("{0:n0}", bytes), Stringx.FormatMemorySize(bytes, 2));
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Mesh")]
    [DisplayName("Array TexCoord")]
    [Description("The equivalent total mesh texcoord array memory usage in bytes.\nVertex count * 2 float u,v (8 bytes per vertex)")]
    public string TexCoordMemory {
        get {
            long bytes;
            if(m_cTerrain == null) {
                // Two 4-byte floats per vertex give 8 bytes per vertex.
                bytes = m_cDatamap.Vertices * 8L; // Default minimum.
            }
            else {
                bytes = m_cTerrain.MemoryUseTexCoord;
            }
            return Stringx.ConcatWithParentheses(string.Format("{0:n0}", bytes), Stringx.FormatMemorySize(bytes, 2));
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Mesh")]
    [DisplayName("Array Vertex")]
    [Description("The equivalent total mesh vertex array memory usage in bytes.\nVertex count * 3 float vx,vy,vz (12 bytes per vertex)")]
    public string VertexMemory {
        get {
            long bytes;
            if(m_cTerrain == null) {
                // Three 4-byte floats per vertex, the same 12 bytes as the normal array.
                bytes = m_cDatamap.Vertices * 12L; // Default minimum.
            }
            else {
                bytes = m_cTerrain.MemoryUseVertex;
            }
            return Stringx.ConcatWithParentheses(string.Format("{0:n0}", bytes), Stringx.FormatMemorySize(bytes, 2));
        }
    }

    // Color      : Vertex count * 1 uint    ARGB
    // Index      : Triangle count * 3 ushort ia,ib,ic
    // Normal     : Vertex count * 3 float   nx,ny,nz
    // TexCoord   : Vertex count * 2 float   u,v
    // Vertex     : Vertex count * 3 float   vx,vy,vz

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("Mesh")]
    [DisplayName("Total Memory")]
    [Description("The equivalent total heightmap mesh memory usage in bytes.")]
    public string MeshMemory {
        get {
            long bytes;
            if(m_cTerrain == null) {
                // Computed on its own from 36 bytes per vertex and 6 per triangle, not from the
                // Array getters above, so it must be changed separately. For example, 1,000
                // vertices and 1,800 triangles give 36,000 + 10,800 = 46,800 bytes.
                bytes = (m_cDatamap.Vertices * 36L) + (m_cDatamap.Triangles * 6L); // Default minimum.
            }
            else {
                // Taken as reported by the terrain, not summed from the five per-array values.
                bytes = m_cTerrain.MemoryUseTotal;
            }
            return Stringx.ConcatWithParentheses(string.Format("{0:n0}", bytes), Stringx.FormatMemorySize(bytes, 2));
        }
    }

    [Browsable(true)]
    [ReadOnly(true)]
    [Category("System")]
    [DisplayName("Allocated GC memory")]
    [Description("The amount of allocated GC memory.")]
    public string GCTotalMemory {
        get {
            // Passing false reads the current allocation without forcing a collection first, so
            // the figure includes garbage not yet collected and changes between reads.
            return Stringx.FormatMemorySize(GC.GetTotalMemory(false), 2);
        }
    }
}
