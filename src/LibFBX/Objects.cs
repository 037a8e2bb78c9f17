/*
 * Writes the Objects section of an ASCII FBX file for one terrain, taken from either a regular
 * height grid or a prebuilt triangle mesh. Both SaveChunk overloads write text straight into the
 * given StreamWriter in a fixed order: a Geometry block holding vertices, polygon indices and the
 * normal, UV and smoothing layers, then a Model block, then an optional Material, then an optional
 * Video and Texture pair, and last the brace that closes Objects. Grid input is split into quads
 * here and its normals are computed through VectorMath. Mesh input supplies its own triangles,
 * normals and UVs. The writer must already sit where the Objects section belongs, and nothing here
 * flushes or closes it.
 */
using System;
using System.Globalization;
using System.IO;

namespace QUAMERA.HMES.LibFBX {

    /// <summary>
    /// Handles exporting FBX Object section
    /// </summary>
    internal static class Objects {

        /// <summary>
        /// Exports a height grid as one quad mesh. Every value in the grid becomes a vertex, and
        /// every 2x2 block of neighbouring values becomes one four-sided polygon. The blocks are
        /// written one after another into a single StreamWriter. The counts in each "*N" header are
        /// worked out up front from width and length, so each header comes before its data.
        /// </summary>
        public static void SaveChunk(StreamWriter streamWriter, Datamap cDatamap, bool nDoScaleByTerrainSpacing, int iVertexSpacing, bool nDoCenterXY, int iXOriginOffset, int iYOriginOffset, float fZScale, bool nDoCreateMaterial, bool nDoSaveTextures, string zTextureFileExtension) {
            //Setup variables
            int width = cDatamap.Width;
            int length = cDatamap.Length;
            // The heights are indexed as arrayFloat[y][x], so the outer array runs along length
            // and each inner array along width. Every loop below relies on that order.
            float[][] arrayFloat = cDatamap.Array;

            int iPolygonWidth = width - 1;
            int iPolygonLength = length - 1;

            // Worked counts for a 3x3 grid: 9 vertices, 27 vertex floats, 2x2 = 4 quads, 16
            // polygon indices, and 48 normal floats (4 corners times 3 components per quad).
            int iVertexCount = width * length;
            int iVertexArrayCount = iVertexCount * 3;
            int iPolyCount = iPolygonWidth * iPolygonLength;
            int iPolyIndexArrayCount = iPolyCount * 4;

            // This is the zero-based index of the last NormalsW entry. The NormalsW loop uses it
            // to leave out the comma after the final zero.
            int iColorTwo = (iPolyCount * 4) - 1;
            int iNormalElements = iPolyCount * 4 * 3;

            // This is the zero-based index of the last smoothing entry. It plays the same role for
            // the Smoothing loop.
            int iSmoothingElements = iPolyCount - 1;

            float fSpacingX, fSpacingY, fScaleH, fSpacingH;
            // Without terrain spacing, X and Y are both stepped by iVertexSpacing and the height
            // factor comes from fZScale alone. For example, fZScale 100 gives fSpacingH 1.0, while
            // fScaleH stays at 1.
            if (!nDoScaleByTerrainSpacing) {
                fSpacingX = iVertexSpacing;
                fSpacingY = iVertexSpacing;
                fSpacingH = fZScale * 0.01f;
                fScaleH = 1;
            } else {
                // With terrain spacing, all three spacings come from TerrainProperties, and ScaleH
                // is read as a percentage. For example, ScaleH 200 gives fScaleH 2.0.
                fSpacingX = TerrainProperties.SpacingX; fSpacingY = TerrainProperties.SpacingY; fSpacingH = TerrainProperties.SpacingH; fScaleH = TerrainProperties.ScaleH / 100.0f;
            }

            //Vertex position and index
            streamWriter.WriteLine("; Object properties");
            streamWriter.WriteLine(";------------------------------------------------------------------");
            streamWriter.WriteLine("");
            streamWriter.WriteLine("Objects:  {");
            streamWriter.WriteLine("\tGeometry: 2249307344, \"Geometry::\", \"Mesh\" {");
            streamWriter.WriteLine("\t\tProperties70:  {");
            streamWriter.WriteLine("\t\t\tP: \"Color\", \"ColorRGB\", \"Color\", \"\",0.2,0.5,0.9");
            streamWriter.WriteLine("\t\t}");

            //Vertices
            streamWriter.WriteLine("\t\tVertices: *" + iVertexArrayCount.ToString() + " {");
            streamWriter.Write("\t\t\t\ta: "); //No Tabs
            int iRow, iCol;
            // Centering starts the row counter at minus half the length, using integer division. A
            // length of 5 gives rows -2 to 2. A length of 4 gives rows -2 to 1, so even sizes sit
            // one step off centre. iYOriginOffset is added afterwards in both cases.
            if (nDoCenterXY) {
                iRow = -(length / 2);
            } else {
                iRow = 0;
            }
            iRow += iYOriginOffset;
            for (int y = 0; y < length; y++) {
                if (nDoCenterXY) {
                    // The column counter resets at the start of every row and is centered the same
                    // way, using width. iXOriginOffset then shifts it.
                    iCol = -(width / 2);
                } else {
                    iCol = 0;
                }
                iCol += iXOriginOffset;
                for (int x = 0; x < width; x++) {
                    // A height of 50 maps to Z = 0. For example, a height of 75 with fSpacingH 1
                    // and fScaleH 1 gives Z = 25, and a height of 40 gives Z = -10.
                    float fPosH = ((arrayFloat[y][x] - 50f) * fSpacingH) * fScaleH;
                    // ToString here uses the invariant culture. The values are separated by commas,
                    // so the output always writes a dot as the decimal
                    // separator.
                    streamWriter.Write("" + (iCol * fSpacingX).ToString(CultureInfo.InvariantCulture) + "," + (iRow * fSpacingY).ToString(CultureInfo.InvariantCulture) + "," + fPosH.ToString(CultureInfo.InvariantCulture) + ",");
                    iCol++;
                }
                iRow++;
            }
            // An explicit CRLF ends the data line, so its line ending does not depend on the
            // writer's NewLine setting.
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t}");

            //Polygon indices
            streamWriter.WriteLine("\t\tPolygonVertexIndex: *" + iPolyIndexArrayCount.ToString() + " {");
            streamWriter.Write("\t\t\ta: ");
            // iStart is the vertex index of the lower-left corner of the current quad. Vertex
            // indices follow the order in which vertices were written above: row by row, with
            // width vertices per row.
            int iStart = 0;
            for (int row = 0; row < iPolygonLength; row++) {
                for (int col = 0; col < iPolygonWidth; col++) {
                    //Build Polygon
                    streamWriter.Write("" + (iStart).ToString() + "," + (iStart + 1).ToString() + "," + (iStart + 1 + width).ToString() + "," + (-(iStart + 1 + width)).ToString());
                    iStart++;
                    // A comma follows every quad except the last one in the grid, so the index
                    // list has no trailing separator.
                    if (row != iPolygonLength - 1 || col != iPolygonWidth - 1) {
                        streamWriter.Write(",");
                    }
                }
                // After a row of quads, iStart points at the last vertex of that row. Adding 1
                // (width minus iPolygonWidth) moves it to the first vertex of the next row. With
                // width 3, iStart goes from 2 to 3.
                iStart += width - iPolygonWidth; //Return cursor to the left of the next row
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t}");
            streamWriter.WriteLine("\t\tGeometryVersion: 124");

            //Normals
            streamWriter.WriteLine("\t\tLayerElementNormal: 0 {");
            streamWriter.WriteLine("\t\t\tVersion: 102");
            streamWriter.WriteLine("\t\t\tName: \"\"");
            streamWriter.WriteLine("\t\t\tMappingInformationType: \"ByPolygonVertex\"");
            streamWriter.WriteLine("\t\t\tReferenceInformationType: \"Direct\"");
            // The count is declared as four corners times three floats per quad, matching the
            // "ByPolygonVertex" and "Direct" mapping written above.
            streamWriter.WriteLine("\t\t\tNormals: *" + iNormalElements.ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            float x1Normal = 0, y1Normal = 0, z1Normal = 0;
            // Normal rows are taken from the highest y down to 1. Each pass reads row y and row
            // y-1, so y-1 never drops below 0.
            for (int y = iPolygonLength; y > 0; y--) {
                for (int x = 0; x < iPolygonWidth; x++) {
                    int x1 = x;
                    int x2 = x + 1;
                    int x3 = x;
                    int x4 = x + 1;
                    int y1 = y;
                    int y2 = y;
                    int y3 = y - 1;
                    int y4 = y - 1;
                    // The normal inputs use grid indices for X and Y and the height minus 50 for
                    // Z. They do not include the spacing and scale factors that were applied to
                    // the vertex positions.
                    float z1 = arrayFloat[y1][x1] - 50f;
                    float z2 = arrayFloat[y2][x2] - 50f;
                    float z3 = arrayFloat[y3][x3] - 50f;
                    float z4 = arrayFloat[y4][x4] - 50f;
                    // The call takes three points and returns three floats through the shared ref
                    // variables, which are overwritten for each corner. The result must therefore
                    // be written out before the next call.
                    VectorMath.VectorNormal(x1, y1, z1, x3, y3, z3, x2, y2, z2, ref x1Normal, ref y1Normal, ref z1Normal);
                    streamWriter.Write(x1Normal.ToString(CultureInfo.InvariantCulture) + "," + y1Normal.ToString(CultureInfo.InvariantCulture) + "," + z1Normal.ToString(CultureInfo.InvariantCulture) + ",");
                    VectorMath.VectorNormal(x2, y2, z2, x1, y1, z1, x4, y4, z4, ref x1Normal, ref y1Normal, ref z1Normal);
                    streamWriter.Write(x1Normal.ToString(CultureInfo.InvariantCulture) + "," + y1Normal.ToString(CultureInfo.InvariantCulture) + "," + z1Normal.ToString(CultureInfo.InvariantCulture) + ",");
                    VectorMath.VectorNormal(x3, y3, z3, x4, y4, z4, x1, y1, z1, ref x1Normal, ref y1Normal, ref z1Normal);
                    streamWriter.Write(x1Normal.ToString(CultureInfo.InvariantCulture) + "," + y1Normal.ToString(CultureInfo.InvariantCulture) + "," + z1Normal.ToString(CultureInfo.InvariantCulture) + ",");
                    VectorMath.VectorNormal(x4, y4, z4, x2, y2, z2, x3, y3, z3, ref x1Normal, ref y1Normal, ref z1Normal);
                    streamWriter.Write(x1Normal.ToString(CultureInfo.InvariantCulture) + "," + y1Normal.ToString(CultureInfo.InvariantCulture) + "," + z1Normal.ToString(CultureInfo.InvariantCulture) + ",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t\tNormalsW: *" + iPolyIndexArrayCount.ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            // One zero is written per polygon corner, the same count as the normals, with commas
            // between the values but not after the last.
            for (int i = 0; i < iPolyIndexArrayCount; i++) {
                streamWriter.Write("0");
                if (i < iColorTwo) {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t}");

            //UV Coords
            streamWriter.WriteLine("\t\tLayerElementUV: 0 {");
            streamWriter.WriteLine("\t\t\tVersion: 101");
            streamWriter.WriteLine("\t\t\tName: \"UVChannel_1\"");
            streamWriter.WriteLine("\t\t\tMappingInformationType: \"ByPolygonVertex\"");
            streamWriter.WriteLine("\t\t\tReferenceInformationType: \"IndexToDirect\"");
            // There is one UV pair per grid vertex, so the count is iVertexCount*2. The UVIndex
            // block below refers into this list.
            streamWriter.WriteLine("\t\t\tUV: *" + (iVertexCount * 2).ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            // Rows are visited from the top index down to 0, and the V formula maps the first row
            // visited to V = 0.
            for (int y = iPolygonLength; y >= 0; y--) {
                for (int x = 0; x < width; x++) {
                    // U spreads the columns evenly from 0 to 1. With width 3, U takes the values
                    // 0, 0.5 and 1. A width of 1 makes the divisor zero, and float division then
                    // yields NaN instead of throwing.
                    float U = (x / (float)iPolygonWidth);
                    // V spreads the rows from 0 to 1 in the order they are visited. With length 3,
                    // y = 2, 1, 0 gives V = 0, 0.5, 1.
                    float V = ((iPolygonLength - y) / (float)iPolygonLength);
                    streamWriter.Write("" + U.ToString(CultureInfo.InvariantCulture) + "," + V.ToString(CultureInfo.InvariantCulture) + ",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t\tUVIndex: *" + iPolyIndexArrayCount.ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            for (int y = 0; y < iPolygonLength; y++) {
                for (int x = 0; x < iPolygonWidth; x++) {
                    // These are the same four corners the polygon index list uses, in the same
                    // order, but none of them is negated. With width 3, the quad at x=0, y=1 gives
                    // 3,4,7,6.
                    int index1 = x + (y * width);
                    int index2 = x + (y * width) + 1;
                    int index3 = x + (y * width) + 1 + width;
                    int index4 = x + (y * width) + width;
                    streamWriter.Write("" + index1.ToString() + "," + index2.ToString() + "," + index3.ToString() + "," + index4.ToString() + ",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t}");

            //Smoothing Groups
            streamWriter.WriteLine("\t\tLayerElementSmoothing: 0 {");
            streamWriter.WriteLine("\t\t\tVersion: 102");
            streamWriter.WriteLine("\t\t\tName: \"\"");
            streamWriter.WriteLine("\t\t\tMappingInformationType: \"ByPolygon\"");
            streamWriter.WriteLine("\t\t\tReferenceInformationType: \"Direct\"");
            // Smoothing is written once per polygon ("ByPolygon"), so its count is the quad count,
            // not the corner count.
            streamWriter.WriteLine("\t\t\tSmoothing: *" + iPolyCount.ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            for (int i = 0; i < iPolyCount; i++) {
                // Every quad is put in smoothing group 1.
                streamWriter.Write("1");
                if (i < iSmoothingElements) {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t}");

            //Other
            streamWriter.WriteLine("\t\tLayer: 0 {");
            streamWriter.WriteLine("\t\t\tVersion: 100");
            streamWriter.WriteLine("\t\t\tLayerElement:  {");
            streamWriter.WriteLine("\t\t\t\tType: \"LayerElementNormal\"");
            streamWriter.WriteLine("\t\t\t\tTypedIndex: 0");
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t\tLayerElement:  {");
            streamWriter.WriteLine("\t\t\t\tType: \"LayerElementSmoothing\"");
            streamWriter.WriteLine("\t\t\t\tTypedIndex: 0");
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t\tLayerElement:  {");
            streamWriter.WriteLine("\t\t\t\tType: \"LayerElementUV\"");
            streamWriter.WriteLine("\t\t\t\tTypedIndex: 0");
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t}");
            streamWriter.WriteLine("\t}");

            // The Model block carries fixed properties and does not depend on any parameter. The
            // same literal IDs appear in both overloads.
            streamWriter.WriteLine("\tModel: 2256439984, \"Model::Plane001\", \"Mesh\" {");
            streamWriter.WriteLine("\t\tVersion: 232");
            streamWriter.WriteLine("\t\tProperties70:  {");
            streamWriter.WriteLine("\t\t\tP: \"InheritType\", \"enum\", \"\", \"\",1");
            streamWriter.WriteLine("\t\t\tP: \"ScalingMax\", \"Vector3D\", \"Vector\", \"\",0,0,0");
            streamWriter.WriteLine("\t\t\tP: \"DefaultAttributeIndex\", \"int\", \"Integer\", \"\",0");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement use global settings\", \"Bool\", \"\", \"AU\",1");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement view dependent\", \"Bool\", \"\", \"AU\",1");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement method\", \"Integer\", \"\", \"AU\",6,6,6");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement smoothing on\", \"Bool\", \"\", \"AU\",1");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement edge length\", \"Number\", \"\", \"AU\",2,2,2");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement max displace\", \"Number\", \"\", \"AU\",20,20,20");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement parametric subdivision level\", \"Integer\", \"\", \"AU\",5,5,5");
            streamWriter.WriteLine("\t\t\tP: \"MaxHandle\", \"int\", \"Integer\", \"UH\",2");
            streamWriter.WriteLine("\t\t}");
            streamWriter.WriteLine("\t\tShading: T");
            streamWriter.WriteLine("\t\tCulling: \"CullingOff\"");
            streamWriter.WriteLine("\t}");

            // Material properties are fixed literals. The only control is whether the block is
            // written at all.
            if (nDoCreateMaterial) {
                streamWriter.WriteLine("\tMaterial: 2758384784, \"Material::01 - Default\", \"\" {");
                streamWriter.WriteLine("\t\tVersion: 102");
                streamWriter.WriteLine("\t\tShadingModel: \"phong\"");
                streamWriter.WriteLine("\t\tMultiLayer: 0");
                streamWriter.WriteLine("\t\tProperties70:  {");
                streamWriter.WriteLine("\t\t\tP: \"ShadingModel\", \"KString\", \"\", \"\", \"phong\"");
                streamWriter.WriteLine("\t\t\tP: \"EmissiveFactor\", \"Number\", \"\", \"A\",0");
                streamWriter.WriteLine("\t\t\tP: \"AmbientColor\", \"Color\", \"\", \"A\",0.588235318660736,0.588235318660736,0.588235318660736");
                streamWriter.WriteLine("\t\t\tP: \"DiffuseColor\", \"Color\", \"\", \"A\",0.588235318660736,0.588235318660736,0.588235318660736");
                streamWriter.WriteLine("\t\t\tP: \"TransparentColor\", \"Color\", \"\", \"A\",1,1,1");
                streamWriter.WriteLine("\t\t\tP: \"SpecularColor\", \"Color\", \"\", \"A\",0.899999976158142,0.899999976158142,0.899999976158142");
                streamWriter.WriteLine("\t\t\tP: \"SpecularFactor\", \"Number\", \"\", \"A\",0");
                streamWriter.WriteLine("\t\t\tP: \"ShininessExponent\", \"Number\", \"\", \"A\",1.99999988079071");
                streamWriter.WriteLine("\t\t\tP: \"Emissive\", \"Vector3D\", \"Vector\", \"\",0,0,0");
                streamWriter.WriteLine("\t\t\tP: \"Ambient\", \"Vector3D\", \"Vector\", \"\",0.588235318660736,0.588235318660736,0.588235318660736");
                streamWriter.WriteLine("\t\t\tP: \"Diffuse\", \"Vector3D\", \"Vector\", \"\",0.588235318660736,0.588235318660736,0.588235318660736");
                streamWriter.WriteLine("\t\t\tP: \"Specular\", \"Vector3D\", \"Vector\", \"\",0,0,0");
                streamWriter.WriteLine("\t\t\tP: \"Shininess\", \"double\", \"Number\", \"\",1.99999988079071");
                streamWriter.WriteLine("\t\t\tP: \"Opacity\", \"double\", \"Number\", \"\",1");
                streamWriter.WriteLine("\t\t\tP: \"Reflectivity\", \"double\", \"Number\", \"\",0");
                streamWriter.WriteLine("\t\t}");
                streamWriter.WriteLine("\t}");
            }

            // The Video and Texture pair is written only when textures are being saved.
            if (nDoSaveTextures) {
                streamWriter.WriteLine("\tVideo: 2249238208, \"Video::Map #1\", \"Clip\" {");
                streamWriter.WriteLine("\t\tType: \"Clip\"");
                streamWriter.WriteLine("\t\tProperties70:  {");
                streamWriter.WriteLine("\t\t\tP: \"Path\", \"KString\", \"XRefUrl\", \"\", \"TexMapDiffuse.png\"");
                streamWriter.WriteLine("\t\t}");
                streamWriter.WriteLine("\t\tUseMipMap: 0");
                // The file name is "TexMapDiffuse" followed directly by zTextureFileExtension,
                // with no dot added. The extension must therefore include its leading dot, for
                // example ".jpg" to get TexMapDiffuse.jpg.
                streamWriter.WriteLine("\t\tFilename: \"TexMapDiffuse" + zTextureFileExtension + "\"");
                streamWriter.WriteLine("\t\tRelativeFilename: \"TexMapDiffuse" + zTextureFileExtension + "\"");
                streamWriter.WriteLine("\t}");

                streamWriter.WriteLine("\tTexture: 2758365584, \"Texture::Map #1\", \"\" {");
                streamWriter.WriteLine("\t\tType: \"TextureVideoClip\"");
                streamWriter.WriteLine("\t\tVersion: 202");
                streamWriter.WriteLine("\t\tTextureName: \"Texture::Map #1\"");
                streamWriter.WriteLine("\t\tProperties70:  {");
                streamWriter.WriteLine("\t\t\tP: \"UVSet\", \"KString\", \"\", \"\", \"UVChannel_1\"");
                streamWriter.WriteLine("\t\t\tP: \"UseMaterial\", \"bool\", \"\", \"\",1");
                streamWriter.WriteLine("\t\t}");
                streamWriter.WriteLine("\t\tMedia: \"Video::Map #1\"");
                streamWriter.WriteLine("\t\tFileName: \"TexMapDiffuse" + zTextureFileExtension + "\"");
                streamWriter.WriteLine("\t\tRelativeFilename: \"TexMapDiffuse" + zTextureFileExtension + "\"");
                streamWriter.WriteLine("\t\tModelUVTranslation: 0,0");
                streamWriter.WriteLine("\t\tModelUVScaling: 1,1");
                streamWriter.WriteLine("\t\tTexture_Alpha_Source: \"None\"");
                streamWriter.WriteLine("\t\tCropping: 0,0,0,0");
                streamWriter.WriteLine("\t}");
            }

            // This closes the Objects block opened above. Every earlier block must be balanced
            // before this point.
            streamWriter.WriteLine("}");
        }

        /// <summary>
        /// Exports an already triangulated mesh. Unlike the grid overload, it takes vertex
        /// positions, normals and UVs as they are from the Meshmap and computes none of them.
        /// </summary>
        public static void SaveChunk(StreamWriter streamWriter, Meshmap cMeshmap, int iXOriginOffset, int iYOriginOffset, bool nDoCreateMaterial, bool nDoSaveTextures, string zTextureFileExtension) {
            //Setup variables
            int iVertexCount = cMeshmap.VerticesCount;
            // Each vertex contributes three floats, and each triangle contributes three polygon
            // indices.
            int iVertexArrayCount = cMeshmap.VerticesCount * 3;
            int iTriCount = cMeshmap.TrianglesCount;
            int iTriIndexArrayCount = iTriCount * 3;
            // This is the zero-based index of the last NormalsW entry. It stops the comma after
            // the final zero.
            int iTriangleLast = (iTriCount * 3) - 1;

            //Vertex position and index
            streamWriter.WriteLine("; Object properties");
            streamWriter.WriteLine(";------------------------------------------------------------------");
            streamWriter.WriteLine("");
            streamWriter.WriteLine("Objects:  {");
            streamWriter.WriteLine("\tGeometry: 2249307344, \"Geometry::\", \"Mesh\" {");
            streamWriter.WriteLine("\t\tProperties70:  {");
            streamWriter.WriteLine("\t\t\tP: \"Color\", \"ColorRGB\", \"Color\", \"\",0.2,0.5,0.9");
            streamWriter.WriteLine("\t\t}");

            //Vertices
            streamWriter.WriteLine("\t\tVertices: *" + iVertexArrayCount.ToString() + " {");
            streamWriter.Write("\t\t\t\ta: "); //No Tabs
            Meshmap.Vertex zVertexOne = new Meshmap.Vertex();
            // The whole-step origin offsets are turned into world units with the TerrainProperties
            // spacing, whatever scaling the grid path would have used. Z is written without any
            // offset.
            float fXOffset = iXOriginOffset * TerrainProperties.SpacingX;
            float fYOffset = iYOriginOffset * TerrainProperties.SpacingY;
            for (int i = 0; i < cMeshmap.VerticesCount; i++) {
                zVertexOne = cMeshmap.GetVertex(i);
                streamWriter.Write((zVertexOne.Position.X + fXOffset).ToString(CultureInfo.InvariantCulture) + "," + (zVertexOne.Position.Y + fYOffset).ToString(CultureInfo.InvariantCulture) + "," + zVertexOne.Position.Z.ToString(CultureInfo.InvariantCulture));
                // The vertex list is comma-separated with nothing after the final vertex.
                if (i != cMeshmap.VerticesCount - 1) {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t}");

            //Triangle indices
            streamWriter.WriteLine("\t\tPolygonVertexIndex: *" + iTriIndexArrayCount.ToString() + " {");
            streamWriter.Write("\t\t\ta: ");
            Meshmap.Triangle zTriangleOne = new Meshmap.Triangle();
            for (int i = 0; i < iTriCount; i++) {
                zTriangleOne = cMeshmap.GetTriangle(i);
                // Each triangle closes on its third index in FBX's end-of-polygon form -(index+1).
                // With A=0, B=1 and C=2, the output is 0,1,-3.
                streamWriter.Write(zTriangleOne.A.ToString() + "," + zTriangleOne.B.ToString() + "," + (-(zTriangleOne.C + 1)).ToString());
                if (i < iTriCount - 1) {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t}");
            streamWriter.WriteLine("\t\tGeometryVersion: 124");

            //Normals
            streamWriter.WriteLine("\t\tLayerElementNormal: 0 {");
            streamWriter.WriteLine("\t\t\tVersion: 102");
            streamWriter.WriteLine("\t\t\tName: \"\"");
            streamWriter.WriteLine("\t\t\tMappingInformationType: \"ByPolygonVertex\"");
            streamWriter.WriteLine("\t\t\tReferenceInformationType: \"Direct\"");
            // The declared size is triangles times nine: three corners, each with three normal
            // components.
            streamWriter.WriteLine("\t\t\tNormals: *" + (iTriIndexArrayCount * 3).ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            Meshmap.Triangle zTriangle = new Meshmap.Triangle();
            Meshmap.Vertex zVertexNormalOne = new Meshmap.Vertex();
            Meshmap.Vertex zVertexNormalTwo = new Meshmap.Vertex();
            Meshmap.Vertex zVertexNormalThree = new Meshmap.Vertex();
            // The normals come from the vertices each triangle references. A vertex shared by
            // several triangles therefore repeats the same normal at each of its corners.
            for (int i = 0; i < iTriCount; i++) {
                zTriangle = cMeshmap.GetTriangle(i);
                zVertexNormalOne = cMeshmap.GetVertex(zTriangle.A);
                zVertexNormalTwo = cMeshmap.GetVertex(zTriangle.B);
                zVertexNormalThree = cMeshmap.GetVertex(zTriangle.C);
                streamWriter.Write(zVertexNormalOne.Normal.X.ToString(CultureInfo.InvariantCulture) + "," + zVertexNormalOne.Normal.Y.ToString(CultureInfo.InvariantCulture) + "," + zVertexNormalOne.Normal.Z.ToString(CultureInfo.InvariantCulture) + ",");
                streamWriter.Write(zVertexNormalTwo.Normal.X.ToString(CultureInfo.InvariantCulture) + "," + zVertexNormalTwo.Normal.Y.ToString(CultureInfo.InvariantCulture) + "," + zVertexNormalTwo.Normal.Z.ToString(CultureInfo.InvariantCulture) + ",");
                streamWriter.Write(zVertexNormalThree.Normal.X.ToString(CultureInfo.InvariantCulture) + "," + zVertexNormalThree.Normal.Y.ToString(CultureInfo.InvariantCulture) + "," + zVertexNormalThree.Normal.Z.ToString(CultureInfo.InvariantCulture));
                if (i < iTriCount - 1) {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t\tNormalsW: *" + iTriIndexArrayCount.ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            // One zero is written per triangle corner, matching the number of normals.
            for (int i = 0; i < iTriIndexArrayCount; i++) {
                streamWriter.Write("0");
                if (i < iTriangleLast) {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t}");

            //UV Coords
            streamWriter.WriteLine("\t\tLayerElementUV: 0 {");
            streamWriter.WriteLine("\t\t\tVersion: 101");
            streamWriter.WriteLine("\t\t\tName: \"UVChannel_1\"");
            streamWriter.WriteLine("\t\t\tMappingInformationType: \"ByPolygonVertex\"");
            streamWriter.WriteLine("\t\t\tReferenceInformationType: \"IndexToDirect\"");
            // UVs are stored one pair per vertex, in vertex order, so the UVIndex entries below
            // can be plain vertex indices.
            streamWriter.WriteLine("\t\t\tUV: *" + (iVertexCount * 2).ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            Meshmap.Vertex zVertexNormalTemp = new Meshmap.Vertex();
            for (int i = 0; i < cMeshmap.VerticesCount; i++) {
                zVertexNormalTemp = cMeshmap.GetVertex(i);
                streamWriter.Write("" + zVertexNormalTemp.UV.X.ToString(CultureInfo.InvariantCulture) + "," + zVertexNormalTemp.UV.Y.ToString(CultureInfo.InvariantCulture) + "");
                if (i != cMeshmap.VerticesCount - 1) {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t\tUVIndex: *" + iTriIndexArrayCount.ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            Meshmap.Triangle zTriangleUV = new Meshmap.Triangle();
            for (int i = 0; i < iTriCount; i++) {
                zTriangleUV = cMeshmap.GetTriangle(i);
                // The UV indices repeat A, B and C without the end-of-polygon negation, because
                // they point into the per-vertex UV list.
                streamWriter.Write(zTriangleUV.A.ToString() + "," + zTriangleUV.B.ToString() + "," + zTriangleUV.C.ToString());
                if (i < iTriCount - 1) {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t}");

            //Smoothing Groups
            streamWriter.WriteLine("\t\tLayerElementSmoothing: 0 {");
            streamWriter.WriteLine("\t\t\tVersion: 102");
            streamWriter.WriteLine("\t\t\tName: \"\"");
            streamWriter.WriteLine("\t\t\tMappingInformationType: \"ByPolygon\"");
            streamWriter.WriteLine("\t\t\tReferenceInformationType: \"Direct\"");
            // There is one smoothing value per triangle, and all triangles go into group 1.
            streamWriter.WriteLine("\t\t\tSmoothing: *" + iTriCount.ToString() + " {");
            streamWriter.Write("\t\t\t\ta: ");
            for (int i = 0; i < iTriCount; i++) {
                streamWriter.Write("1");
                if (i < iTriCount - 1) {
                    streamWriter.Write(",");
                }
            }
            streamWriter.Write("\r\n"); //No Tabs
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t}");

            //Other
            streamWriter.WriteLine("\t\tLayer: 0 {");
            streamWriter.WriteLine("\t\t\tVersion: 100");
            streamWriter.WriteLine("\t\t\tLayerElement:  {");
            streamWriter.WriteLine("\t\t\t\tType: \"LayerElementNormal\"");
            streamWriter.WriteLine("\t\t\t\tTypedIndex: 0");
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t\tLayerElement:  {");
            streamWriter.WriteLine("\t\t\t\tType: \"LayerElementSmoothing\"");
            streamWriter.WriteLine("\t\t\t\tTypedIndex: 0");
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t\tLayerElement:  {");
            streamWriter.WriteLine("\t\t\t\tType: \"LayerElementUV\"");
            streamWriter.WriteLine("\t\t\t\tTypedIndex: 0");
            streamWriter.WriteLine("\t\t\t}");
            streamWriter.WriteLine("\t\t}");
            streamWriter.WriteLine("\t}");

            // This is the same fixed Model block, with the same literal ID, as the grid overload
            // writes.
            streamWriter.WriteLine("\tModel: 2256439984, \"Model::Plane001\", \"Mesh\" {");
            streamWriter.WriteLine("\t\tVersion: 232");
            streamWriter.WriteLine("\t\tProperties70:  {");
            streamWriter.WriteLine("\t\t\tP: \"InheritType\", \"enum\", \"\", \"\",1");
            streamWriter.WriteLine("\t\t\tP: \"ScalingMax\", \"Vector3D\", \"Vector\", \"\",0,0,0");
            streamWriter.WriteLine("\t\t\tP: \"DefaultAttributeIndex\", \"int\", \"Integer\", \"\",0");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement use global settings\", \"Bool\", \"\", \"AU\",1");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement view dependent\", \"Bool\", \"\", \"AU\",1");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement method\", \"Integer\", \"\", \"AU\",6,6,6");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement smoothing on\", \"Bool\", \"\", \"AU\",1");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement edge length\", \"Number\", \"\", \"AU\",2,2,2");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement max displace\", \"Number\", \"\", \"AU\",20,20,20");
            streamWriter.WriteLine("\t\t\tP: \"mr displacement parametric subdivision level\", \"Integer\", \"\", \"AU\",5,5,5");
            streamWriter.WriteLine("\t\t\tP: \"MaxHandle\", \"int\", \"Integer\", \"UH\",2");
            streamWriter.WriteLine("\t\t}");
            streamWriter.WriteLine("\t\tShading: T");
            streamWriter.WriteLine("\t\tCulling: \"CullingOff\"");
            streamWriter.WriteLine("\t}");

            // This is the same optional fixed Material as in the grid overload.
            if (nDoCreateMaterial) {
                streamWriter.WriteLine("\tMaterial: 2758384784, \"Material::01 - Default\", \"\" {");
                streamWriter.WriteLine("\t\tVersion: 102");
                streamWriter.WriteLine("\t\tShadingModel: \"phong\"");
                streamWriter.WriteLine("\t\tMultiLayer: 0");
                streamWriter.WriteLine("\t\tProperties70:  {");
                streamWriter.WriteLine("\t\t\tP: \"ShadingModel\", \"KString\", \"\", \"\", \"phong\"");
                streamWriter.WriteLine("\t\t\tP: \"EmissiveFactor\", \"Number\", \"\", \"A\",0");
                streamWriter.WriteLine("\t\t\tP: \"AmbientColor\", \"Color\", \"\", \"A\",0.588235318660736,0.588235318660736,0.588235318660736");
                streamWriter.WriteLine("\t\t\tP: \"DiffuseColor\", \"Color\", \"\", \"A\",0.588235318660736,0.588235318660736,0.588235318660736");
                streamWriter.WriteLine("\t\t\tP: \"TransparentColor\", \"Color\", \"\", \"A\",1,1,1");
                streamWriter.WriteLine("\t\t\tP: \"SpecularColor\", \"Color\", \"\", \"A\",0.899999976158142,0.899999976158142,0.899999976158142");
                streamWriter.WriteLine("\t\t\tP: \"SpecularFactor\", \"Number\", \"\", \"A\",0");
                streamWriter.WriteLine("\t\t\tP: \"ShininessExponent\", \"Number\", \"\", \"A\",1.99999988079071");
                streamWriter.WriteLine("\t\t\tP: \"Emissive\", \"Vector3D\", \"Vector\", \"\",0,0,0");
                streamWriter.WriteLine("\t\t\tP: \"Ambient\", \"Vector3D\", \"Vector\", \"\",0.588235318660736,0.588235318660736,0.588235318660736");
                streamWriter.WriteLine("\t\t\tP: \"Diffuse\", \"Vector3D\", \"Vector\", \"\",0.588235318660736,0.588235318660736,0.588235318660736");
                streamWriter.WriteLine("\t\t\tP: \"Specular\", \"Vector3D\", \"Vector\", \"\",0,0,0");
                streamWriter.WriteLine("\t\t\tP: \"Shininess\", \"double\", \"Number\", \"\",1.99999988079071");
                streamWriter.WriteLine("\t\t\tP: \"Opacity\", \"double\", \"Number\", \"\",1");
                streamWriter.WriteLine("\t\t\tP: \"Reflectivity\", \"double\", \"Number\", \"\",0");
                streamWriter.WriteLine("\t\t}");
                streamWriter.WriteLine("\t}");
            }

            // This is the same optional texture pair. zTextureFileExtension must again carry its
            // own leading dot.
            if (nDoSaveTextures) {
                streamWriter.WriteLine("\tVideo: 2249238208, \"Video::Map #1\", \"Clip\" {");
                streamWriter.WriteLine("\t\tType: \"Clip\"");
                streamWriter.WriteLine("\t\tProperties70:  {");
                streamWriter.WriteLine("\t\t\tP: \"Path\", \"KString\", \"XRefUrl\", \"\", \"TexMapDiffuse.png\"");
                streamWriter.WriteLine("\t\t}");
                streamWriter.WriteLine("\t\tUseMipMap: 0");
                streamWriter.WriteLine("\t\tFilename: \"TexMapDiffuse" + zTextureFileExtension + "\"");
                streamWriter.WriteLine("\t\tRelativeFilename: \"TexMapDiffuse" + zTextureFileExtension + "\"");
                streamWriter.WriteLine("\t}");

                streamWriter.WriteLine("\tTexture: 2758365584, \"Texture::Map #1\", \"\" {");
                streamWriter.WriteLine("\t\tType: \"TextureVideoClip\"");
                streamWriter.WriteLine("\t\tVersion: 202");
                streamWriter.WriteLine("\t\tTextureName: \"Texture::Map #1\"");
                streamWriter.WriteLine("\t\tProperties70:  {");
                streamWriter.WriteLine("\t\t\tP: \"UVSet\", \"KString\", \"\", \"\", \"UVChannel_1\"");
                streamWriter.WriteLine("\t\t\tP: \"UseMaterial\", \"bool\", \"\", \"\",1");
                streamWriter.WriteLine("\t\t}");
                streamWriter.WriteLine("\t\tMedia: \"Video::Map #1\"");
                streamWriter.WriteLine("\t\tFileName: \"TexMapDiffuse" + zTextureFileExtension + "\"");
                streamWriter.WriteLine("\t\tRelativeFilename: \"TexMapDiffuse" + zTextureFileExtension + "\"");
                streamWriter.WriteLine("\t\tModelUVTranslation: 0,0");
                streamWriter.WriteLine("\t\tModelUVScaling: 1,1");
                streamWriter.WriteLine("\t\tTexture_Alpha_Source: \"None\"");
                streamWriter.WriteLine("\t\tCropping: 0,0,0,0");
                streamWriter.WriteLine("\t}");
            }

            // This closes the Objects block. After this, the writer is positioned for whatever
            // section the caller writes next.
            streamWriter.WriteLine("}");
        }
    }
}
