using System;
using System.Collections.Generic;
using System.IO;
using TSM = QUAMERA.HMES.TerrainStack;

namespace QUAMERA.HMES.ImportTileType
{
    /// @brief class GeoTIFMosaic - Create Terrain from Mosaic of GeoTIF Tiles
    internal class GeoTIFMosaic
    {
        /// <summary>
        /// Value type. Reading an element from the list gives a copy, so any change must be written
        /// back with m_TIFTileList[i] = s.
        /// </summary>
        public struct TIFTile
        {
            public string Filespec;           ///< GeoTIF Tile Filespec
            public int Width;                 ///< GeoTIF Tile Width
            public int Length;                ///< GeoTIF Tile Length
            public double ModelPixelScaleTagX;///< GeoTIF Tile ModelPixelScaleTag
            public double ModelPixelScaleTagY;///< GeoTIF Tile ModelPixelScaleTag
            public double ModelPixelScaleTagZ;///< GeoTIF Tile ModelPixelScaleTag
            public double ModelTiePointTagI;  ///< GeoTIF Tile ModelTiePointTag
            public double ModelTiePointTagJ;  ///< GeoTIF Tile ModelTiePointTag
            public double ModelTiePointTagK;  ///< GeoTIF Tile ModelTiePointTag
            public double ModelTiePointTagX;  ///< GeoTIF Tile ModelTiePointTag
            public double ModelTiePointTagY;  ///< GeoTIF Tile ModelTiePointTag
            public double ModelTiePointTagZ;  ///< GeoTIF Tile ModelTiePointTag
            public float VoidValue;           ///< GeoTIF Tile VoidValue
            public int OffsetX;               ///< GeoTIF Tile Datamap Offset
            public int OffsetY;               ///< GeoTIF Tile Datamap Offset
            /// <summary>
            /// Only ValidateTIFTileProperties sets this, when the X or Y pixel scale differs from
            /// the first tile's.
            /// </summary>
            public bool SkipTile;             ///< GeoTIF Tile Scale mismatch
        };

        /// <summary>
        /// GetTIFTileProperties refills it, so a second scan holds only the tiles it found.
        /// </summary>
        private List<TIFTile> m_TIFTileList = new List<TIFTile> { };

        /// <summary>
        /// Marks grid cells that no tile covered. It must not collide with a real height, because
        /// FinalizeDatamap treats every cell holding it as a void.
        /// </summary>
        private const float EMPTY_VALUE = -65536.0f;

        private string[] m_zTIFFilespecs;
        private double m_dBoundsMinX;
        private double m_dBoundsMaxX;
        private double m_dBoundsMinY;
        private double m_dBoundsMaxY;
        private double m_dSizeX;
        private double m_dSizeY;
        private double m_dTerrainSpacingX;
        private double m_dTerrainSpacingY;
        private float m_fDatamapLowAltitude;
        private float m_fDatamapHighAltitude;
        private Datamap m_cMosaicDatamap = new Datamap();

        /// <summary> Bounds Min X: </summary>
        public double BoundsMinX
        {
            get { return m_dBoundsMinX; }
        }
        /// <summary> Bounds Max X: </summary>
        public double BoundsMaxX
        {
            get { return m_dBoundsMaxX; }
        }
        /// <summary> Bounds Min Y: </summary>
        public double BoundsMinY
        {
            get { return m_dBoundsMinY; }
        }
        /// <summary> Bounds Max Y: </summary>
        public double BoundsMaxY
        {
            get { return m_dBoundsMaxY; }
        }
        /// <summary> Datamap Low Altitude: </summary>
        public float DatamapLow
        {
            get { return m_fDatamapLowAltitude; }
        }
        /// <summary> Datamap High Altitude: </summary>
        public float DatamapHigh
        {
            get { return m_fDatamapHighAltitude; }
        }
        /// <summary> Size X: </summary>
        public double SizeX
        {
            get { return m_dSizeX; }
        }
        /// <summary> Size Y: </summary>
        public double SizeY
        {
            get { return m_dSizeY; }
        }
        /// <summary> Terrain Spacing X: </summary>
        public double TerrainSpacingX
        {
            get { return m_dTerrainSpacingX; }
        }
        /// <summary> Terrain Spacing Y: </summary>
        public double TerrainSpacingY
        {
            get { return m_dTerrainSpacingY; }
        }
        /// <summary> TIF tile Filespecs </summary>
        public string[] TIFFilespecs
        {
            get { return m_zTIFFilespecs; }
        }
        /// <summary> TIF tile Data </summary>
        public List<TIFTile> TIFTileList
        {
            get { return m_TIFTileList; }
        }
        /// <summary> Get TIF Tile Count </summary>
        /// @return TIF Tile Count
        public int TIFTileListCount
        {
            get { return m_TIFTileList.Count; }
        }
        /// <summary> Get TIF Tile Filespecs from Search Path </summary>
        /// @param Search Path
        /// @return TIF Tile Filespecs were found
        public bool GetTIFTileFilespecs(string zSearchPath)
        {
            // Null or empty paths return false before the directory is touched.
            if (string.IsNullOrEmpty(zSearchPath))
            {
                return false;
            }

            // Searches only the top folder and does not recurse. An unreadable or missing path
            // throws here instead of returning false.
            m_zTIFFilespecs = Directory.GetFiles(zSearchPath, "*.tif");

            if (m_zTIFFilespecs.Length == 0)
            {
                //  No TIF tiles found at Search Path...
                return false;
            }

            return true;
        }
        /// <summary> Get TIF Tile Properties </summary>
        /// @return Filespecs are valid
        public bool GetTIFTileProperties()
        {
            // GetTIFTileFilespecs must have run first. Until then m_zTIFFilespecs is null and
            // reading Length throws. The same holds for every method below.
            if (m_zTIFFilespecs.Length == 0)
            {
                //  No TIF tile Filespecs...
                return false;
            }

            m_TIFTileList.Clear();

            for (int i = 0; i < m_zTIFFilespecs.Length; i++)
            {
                // Files whose properties cannot be read are silently left out. TIFTileList can
                // therefore be shorter than TIFFilespecs, and its indices need not match.
                if (LibTIF.Image.GetProperties(m_zTIFFilespecs[i]))
                {
                    //  No error getting TIF tile properties...

                    TIFTile s = new TIFTile();
                    s.Filespec = m_zTIFFilespecs[i];
                    s.Width = LibTIF.Image.Width;
                    s.Length = LibTIF.Image.Length;
                    s.ModelPixelScaleTagX = LibTIF.Image.PixelScaleX;
                    s.ModelPixelScaleTagY = LibTIF.Image.PixelScaleY;
                    s.ModelPixelScaleTagZ = LibTIF.Image.PixelScaleZ;
                    s.ModelTiePointTagI = LibTIF.Image.TiePoint0RasterI;
                    s.ModelTiePointTagJ = LibTIF.Image.TiePoint1RasterJ;
                    s.ModelTiePointTagK = LibTIF.Image.TiePoint2RasterK;
                    s.ModelTiePointTagX = LibTIF.Image.TiePoint3VectorX;
                    s.ModelTiePointTagY = LibTIF.Image.TiePoint4VectorY;
                    s.ModelTiePointTagZ = LibTIF.Image.TiePoint5VectorZ;
                    s.VoidValue = LibTIF.Image.VoidValue;

                    m_TIFTileList.Add(s);
                }
            }

            return true;
        }
        /// <summary> Validate TIF Tile Properties </summary>
        public void ValidateTIFTileProperties()
        {
            if (m_zTIFFilespecs.Length == 0)
            {
                //  No TIF tile Filespecs...
                return;
            }

            if (m_TIFTileList.Count == 0)
            {
                //  No TIF tile properties...
                return;
            }

            //  Check first TIF tile for spacing values...

            double fSignatureScaleX = m_TIFTileList[0].ModelPixelScaleTagX;
            double fSignatureScaleY = m_TIFTileList[0].ModelPixelScaleTagY;

            //  Check TIF tiles for correct spacing values,
            //  mark any that fail as SkipTile...

            for (int i = 0; i < m_TIFTileList.Count; i++)
            {
                TIFTile s = m_TIFTileList[i];

                // Exact floating-point comparison against tile 0. Tile 0 always matches itself, so
                // it is never flagged.
                if (s.ModelPixelScaleTagX != fSignatureScaleX)
                {
                    //  Indicate certain failure...
                    s.SkipTile = true;
                }

                if (s.ModelPixelScaleTagY != fSignatureScaleY)
                {
                    //  Indicate certain failure...
                    s.SkipTile = true;
                }

                // Writes the modified copy back; without this the flag would be lost.
                m_TIFTileList[i] = s;
            }
        }
        /// <summary> Calculate TIF Tile Bounds </summary>
        /// @return Tile Properties are valid
        public bool CalculateTIFTileBounds()
        {
            if (m_zTIFFilespecs.Length == 0)
            {
                //  No TIF tile Filespecs...
                return false;
            }

            if (m_TIFTileList.Count == 0)
            {
                //  No TIF tile properties...
                return false;
            }

            // Seeded with opposite extremes so the first tile sets both the min and the max.
            m_dBoundsMinX = double.MaxValue;
            m_dBoundsMaxX = double.MinValue;
            m_dBoundsMinY = double.MaxValue;
            m_dBoundsMaxY = double.MinValue;

            for (int i = 0; i < m_TIFTileList.Count; i++)
            {
                if (m_TIFTileList[i].SkipTile)
                {
                    continue;
                }

                if (m_TIFTileList[i].ModelTiePointTagX < m_dBoundsMinX)
                {
                    m_dBoundsMinX = m_TIFTileList[i].ModelTiePointTagX;
                }

                // The far edge is the tie point plus the pixel count times the pixel scale. With
                // tie X 500, Width 1000 and scale 1, it is 1500.
                if (m_TIFTileList[i].ModelTiePointTagX + m_TIFTileList[i].Width * m_TIFTileList[i].ModelPixelScaleTagX > m_dBoundsMaxX)
                {
                    m_dBoundsMaxX = m_TIFTileList[i].ModelTiePointTagX + m_TIFTileList[i].Width * m_TIFTileList[i].ModelPixelScaleTagX;
                }

                if (m_TIFTileList[i].ModelTiePointTagY < m_dBoundsMinY)
                {
                    m_dBoundsMinY = m_TIFTileList[i].ModelTiePointTagY;
                }

                if (m_TIFTileList[i].ModelTiePointTagY + m_TIFTileList[i].Length * m_TIFTileList[i].ModelPixelScaleTagY > m_dBoundsMaxY)
                {
                    m_dBoundsMaxY = m_TIFTileList[i].ModelTiePointTagY + m_TIFTileList[i].Length * m_TIFTileList[i].ModelPixelScaleTagY;
                }
            }

            // With min X 0 and max X 1500, SizeX is 1500. AllocateDatamap divides this by tile 0's
            // pixel scale and rounds it to an int for the grid width.
            m_dSizeX = m_dBoundsMaxX - m_dBoundsMinX;
            m_dSizeY = m_dBoundsMaxY - m_dBoundsMinY;

            return true;
        }
        /// <summary> Calculate TIF Tile Datamap Offsets </summary>
        /// @return Tile Offsets are valid
        public bool CalculateTIFTileOffsets()
        {
            if (m_zTIFFilespecs.Length == 0)
            {
                //  No TIF tile Filespecs...
                return false;
            }

            if (m_TIFTileList.Count == 0)
            {
                //  No TIF tile properties...
                return false;
            }

            for (int i = 0; i < m_TIFTileList.Count; i++)
            {
                TIFTile s = m_TIFTileList[i];
                // Column offset from the left edge of the extent. With tie X 500, min X 0 and
                // scale 1, the offset is 500. It is rounded to the nearest whole cell.
                s.OffsetX = (int)Math.Round((s.ModelTiePointTagX - m_dBoundsMinX) / m_TIFTileList[0].ModelPixelScaleTagX);
                // Rows count downward while Y grows upward, so the offset is measured from max Y.
                // With max Y 2000, tie Y 1000 and Length 1000, the offset is 2000 - 1000 - 1000 =
                // 0.
                s.OffsetY = (int)Math.Round((m_dBoundsMaxY - s.ModelTiePointTagY) / m_TIFTileList[0].ModelPixelScaleTagY) - s.Length;
                // Writes the offsets back into the list; the struct was a copy.
                m_TIFTileList[i] = s;
            }

            return true;
        }
        /// <summary> Allocate Datamap to the size specified by bounds min and max </summary>
        /// @return Datamap allocation has succeeded
        public bool AllocateDatamap()
        {
            // Offsets and size come from CalculateTIFTileBounds and CalculateTIFTileOffsets, so
            // both must run before allocation and copying.
            if (m_zTIFFilespecs.Length == 0)
            {
                //  No TIF tile Filespecs...
                return false;
            }

            if (m_TIFTileList.Count == 0)
            {
                //  No TIF tile properties...
                return false;
            }

            //  The tiles are joined in a separate Datamap, so the Stack Item Datamap is kept until all are read...

            return m_cMosaicDatamap.Allocate((int)Math.Round(m_dSizeX / m_TIFTileList[0].ModelPixelScaleTagX), (int)Math.Round(m_dSizeY / m_TIFTileList[0].ModelPixelScaleTagY), EMPTY_VALUE);
        }
        /// <summary> Copy TIF tiles to Datamap to the size specified by bounds min and max </summary>
        /// @return All TIF tiles were copied
        public bool CopyTilesToDatamap(Action<int> aProgress)
        {
            if (m_zTIFFilespecs.Length == 0)
            {
                //  No TIF tile Filespecs...
                return false;
            }

            if (m_TIFTileList.Count == 0)
            {
                //  No TIF tile properties...
                return false;
            }

            Datamap tmap = new Datamap();

            for (int i = 0; i < m_TIFTileList.Count; i++)
            {
                if (m_TIFTileList[i].SkipTile)
                {
                    if (aProgress != null)
                    {
                        aProgress((i + 1) * 100 / m_TIFTileList.Count);
                    }
                    continue;
                }

                int iSizeX = m_TIFTileList[i].Width;
                int iSizeY = m_TIFTileList[i].Length;

                // The temporary grid is reallocated at each tile's own size, because tiles may
                // differ in Width and Length.
                if (!tmap.Allocate(iSizeX, iSizeY))
                {
                    //  Datamap allocation at Width and Length failed...
                    return false;
                }

                //  Read TIF tile into temporary Datamap that is the same as tile...

                string zTIFTFilespec = m_TIFTileList[i].Filespec;

                // Tile properties are read again from the file before Read. The library state then
                // describes this tile rather than the last one loaded by GetTIFTileProperties.
                if (!LibTIF.Image.GetProperties(zTIFTFilespec))
                {
                    //  Error getting TIF tile properties...
                    return false;
                }

                // Any unreadable tile aborts the whole copy with false. The stack datamap is then
                // left as it was.
                if (!QUAMERA.HMES.LibTIF.Image.Read(zTIFTFilespec, tmap, ColorComponents.EColorComponent.Grayscale, null))
                {
                    //  Error reading TIF tile into temporary Datamap...
                    return false;
                }

                //  Interpolate horizontally using VoidValue...

                Modifier.VoidFill vf = new Modifier.VoidFill();

                // Fills the tile's own voids using its VoidValue before copying. Only cells no
                // tile reached keep EMPTY_VALUE.
                vf.Lerp1H(tmap, m_TIFTileList[i].VoidValue);

                //  Copy temporary tile...

                int iDatamapOffsetX = m_TIFTileList[i].OffsetX;
                int iDatamapOffsetY = m_TIFTileList[i].OffsetY;

                tmap.CopyRegion(0, 0, iSizeX, iSizeY,
                    iDatamapOffsetX, iDatamapOffsetY, m_cMosaicDatamap);

                //  Provide progress feedback...

                int iPercentage = (i + 1) * 100 / m_TIFTileList.Count;

                // Progress runs from 100 / count after the first tile to exactly 100 after the
                // last. Progress reporting is optional.
                if (aProgress != null)
                {
                    aProgress(iPercentage);
                }
            }

            //  Be sure to use Stack Item Datamap, which is Min/Max normalized...

            return TSM.Stack.Items[0].Datamap.Clone(m_cMosaicDatamap);
        }
        /// <summary> Finalize Datamap </summary>
        public void FinalizeDatamap()
        {
            if (m_zTIFFilespecs.Length == 0)
            {
                //  No TIF tile Filespecs...
                return;
            }

            if (m_TIFTileList.Count == 0)
            {
                //  No TIF tile properties...
                return;
            }

            //  Be sure to use Stack Item Datamap, which is Min/Max normalized...

            TSM.Stack.Items[0].Datamap.CalculateLowHighVoid(EMPTY_VALUE);

            // A second fill runs only when cells still hold EMPTY_VALUE, meaning gaps between or
            // around tiles.
            if (TSM.Stack.Items[0].Datamap.VoidCount > 0)
            {
                //  Interpolate horizontally using VoidValue...

                Modifier.VoidFill vf = new Modifier.VoidFill();

                vf.Lerp1H(TSM.Stack.Items[0].Datamap, EMPTY_VALUE);
            }

            // Captured before Normalize. DatamapLow and DatamapHigh therefore keep the heights as
            // read rather than the normalized range.
            m_fDatamapLowAltitude = TSM.Stack.Items[0].Datamap.Low;
            m_fDatamapHighAltitude = TSM.Stack.Items[0].Datamap.High;

            //  Be sure to use Stack Item Datamap, which is Min/Max normalized...

            TSM.Stack.Items[0].Datamap.Normalize();

            //  Calculate terrain spacing to be multiples of pixel scale...

            m_dTerrainSpacingX = m_TIFTileList[0].ModelPixelScaleTagX * 100.0;
            // Spacing is based on tile 0's pixel scale. A scale of 0.5 gives 50.0.
            m_dTerrainSpacingY = m_TIFTileList[0].ModelPixelScaleTagY * 100.0;
        }
        /// <summary> Get TIF Tile </summary>
        /// @param TIF Tile Index
        /// @return TIF Tile
        public TIFTile GetTIFTile(int iIndex)
        {
            if (m_zTIFFilespecs.Length == 0)
            {
                //  No TIF tile Filespecs...
                return new TIFTile();
            }

            if (m_TIFTileList.Count == 0)
            {
                //  No TIF tile properties...
                return new TIFTile();
            }

            // An out-of-range index returns a default tile whose Filespec is null and whose
            // numbers are zero. No exception is thrown.
            if (iIndex < 0)
            {
                //  Index is out-of-range...
                return new TIFTile();
            }

            if (iIndex >= m_TIFTileList.Count)
            {
                //  Index is out-of-range...
                return new TIFTile();
            }

            //  Return TIF Tile at the requested index...

            return m_TIFTileList[iIndex];
        }
    }
}
