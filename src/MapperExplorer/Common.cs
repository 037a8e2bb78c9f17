/*
 * Keeps the explorer's current zoom and tile position, a list of favorite locations saved as a
 * comma-separated file, and the routines that download one elevation tile and decode it into a
 * Datamap. Favorites live in a list of Favorite objects with a parallel list of their
 * descriptions; each change rewrites the whole file and then rebuilds the description list so both
 * lists keep the same order. Tiles travel through a fixed temp file: FetchTilePng or FetchTileTif
 * writes it, then LoadTilePng or LoadTileTif of the same format reads it and deletes it, so a
 * fetch must come before each load. All four tile methods share one stopwatch, reset at each
 * start, and store their durations in TimeToFetch and TimeToLoad.
 */
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.MapperExplorer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;

namespace QUAMERA.HMES.MapperExplorer
{
    static class Common
    {
        public const int TILE_MINIMUM = 0;
        /// <summary>
        /// 16383 is 2^14 - 1, the largest tile index at ZOOM_MAXIMUM 14.
        /// </summary>
        public const int TILE_MAXIMUM = 16383;
        public const int TILE_DIMENSION_PNG = 256;
        public const int TILE_DIMENSION_TIF = 512; // PNG tile resolution is 256x256.... TIF tile resolution is 512x512.
        public const int ZOOM_MINIMUM = 2;
        public const int ZOOM_MAXIMUM = 14;
        /// <summary>
        /// Column positions of one favorites line, in the order zoom, tile X, tile Y, description.
        /// </summary>
        public const int FAVORITES_NUM_FIELDS = 4;
        public const int FAVORITES_FIELD_ZOOMLEVEL = 0;
        public const int FAVORITES_FIELD_TILEX = 1;
        public const int FAVORITES_FIELD_TILEY = 2;
        public const int FAVORITES_FIELD_DESCRIPTION = 3;
        public const int FAVORITES_FIELD_DESCRIPTION_LENGTH = 40;

        /// <summary>
        /// Plain storage with no clamping in the setters; the start value matches ZOOM_MINIMUM.
        /// </summary>
        static int m_iZoomLevel = 2;
        static int m_iTileX = 0;
        static int m_iTileY = 0;
        /// <summary>
        /// The two lists are kept index-aligned: entry i of the description list is the Description
        /// of favorite i.
        /// </summary>
        static List<Favorite> m_listFavorites = new List<Favorite>();
        static List<string> m_listFavoritesDescription = new List<string>();
        /// <summary>
        /// Shared by the fetch and load methods, which each reset it before timing.
        /// </summary>
        static Stopwatch m_swStopwatch = new Stopwatch();
        static long m_lTimeToFetch = 0;
        static long m_lTimeToLoad = 0;

        public static int ZoomLevel
        {
            get { return m_iZoomLevel; }
            set { m_iZoomLevel = value; }
        }

        public static int TileX
        {
            get { return m_iTileX; }
            set { m_iTileX = value; }
        }

        public static int TileY
        {
            get { return m_iTileY; }
            set { m_iTileY = value; }
        }

        public static string[] FavoritesDescriptionList
        {
            // ToArray returns a new array, so callers cannot change the internal list through it.
            get { return m_listFavoritesDescription.ToArray(); }
        }

        public static long TimeToFetch
        {
            get { return m_lTimeToFetch; }
        }

        public static long TimeToLoad
        {
            get { return m_lTimeToLoad; }
        }

        public static string ConstructFavoritesFilespec()
        {
            // The subfolder is joined with a leading backslash, whereas the temp file names below
            // are appended with none.
            return Platform.Folders.LocalApplicationDataFolder() + @"\Demenzun Media\TerreSculptor\Mapper Favorites.csv";
        }

        public static string ConstructTempFilespecPng()
        {
            // A single fixed name, so each fetch replaces the previous tile and each load deletes
            // it.
            return Platform.Folders.TempFolder() + @"~TSDEMTile.png";
        }

        public static string ConstructTempFilespecTif()
        {
            return Platform.Folders.TempFolder() + @"~TSDEMTile.tif";
        }

        public static void FavoritesAdd(int iZoomLevel, int iTileX, int iTileY, string zDescription)
        {
            // Out-of-range values are clamped, not rejected: zoom 20 is stored as 14 and tile -5
            // as 0. The tile bound is the zoom-14 maximum whatever the zoom.
            if (iZoomLevel < ZOOM_MINIMUM) iZoomLevel = ZOOM_MINIMUM;
            if (iZoomLevel > ZOOM_MAXIMUM) iZoomLevel = ZOOM_MAXIMUM;
            if (iTileX < TILE_MINIMUM) iTileX = TILE_MINIMUM;
            if (iTileX > TILE_MAXIMUM) iTileX = TILE_MAXIMUM;
            if (iTileY < TILE_MINIMUM) iTileY = TILE_MINIMUM;
            if (iTileY > TILE_MAXIMUM) iTileY = TILE_MAXIMUM;

            // The new entry is appended, so its index is Count - 1.
            m_listFavorites.Add(new Favorite());
            int iIndex = m_listFavorites.Count - 1;
            m_listFavorites[iIndex].ZoomLevel = iZoomLevel;
            m_listFavorites[iIndex].TileX = iTileX;
            m_listFavorites[iIndex].TileY = iTileY;
            m_listFavorites[iIndex].Description = zDescription;

            m_listFavoritesDescription.Add(zDescription);

            // The whole file is rewritten on every add.
            FavoritesSave();
        }

        public static void FavoritesLoad()
        {
            int iValue;
            string zDescription;
            string zFilespec = ConstructFavoritesFilespec();

            // Both lists are cleared before the existence check, so a missing file leaves no
            // favorites.
            m_listFavorites.Clear();
            m_listFavoritesDescription.Clear();

            if (!File.Exists(zFilespec)) return;

            // Any read error is swallowed; records parsed before the error stay in the lists.
            try
            {
                using (StreamReader cStreamReader = new StreamReader(zFilespec))
                {
                    while (!cStreamReader.EndOfStream)
                    {
                        string[] zTokens = cStreamReader.ReadLine().Split(',');
                        // Lines with any other field count are skipped; a blank line splits into
                        // one token and is skipped too.
                        if (zTokens.Length != FAVORITES_NUM_FIELDS) continue;

                        m_listFavorites.Add(new Favorite());
                        int iIndex = m_listFavorites.Count - 1;

                        // TryParse sets iValue to 0 on failure, so a non-numeric zoom becomes 0
                        // and is then clamped to 2, and a non-numeric tile becomes 0.
                        Int32.TryParse(zTokens[FAVORITES_FIELD_ZOOMLEVEL], out iValue);
                        if (iValue < ZOOM_MINIMUM) iValue = ZOOM_MINIMUM;
                        if (iValue > ZOOM_MAXIMUM) iValue = ZOOM_MAXIMUM;
                        m_listFavorites[iIndex].ZoomLevel = iValue;

                        Int32.TryParse(zTokens[FAVORITES_FIELD_TILEX], out iValue);
                        if (iValue < TILE_MINIMUM) iValue = TILE_MINIMUM;
                        if (iValue > TILE_MAXIMUM) iValue = TILE_MAXIMUM;
                        m_listFavorites[iIndex].TileX = iValue;

                        Int32.TryParse(zTokens[FAVORITES_FIELD_TILEY], out iValue);
                        if (iValue < TILE_MINIMUM) iValue = TILE_MINIMUM;
                        if (iValue > TILE_MAXIMUM) iValue = TILE_MAXIMUM;
                        m_listFavorites[iIndex].TileY = iValue;

                        zDescription = zTokens[FAVORITES_FIELD_DESCRIPTION];
                        // Descriptions are cut to 40 characters when read back.
                        zDescription = Stringx.Left(zDescription, FAVORITES_FIELD_DESCRIPTION_LENGTH);
                        m_listFavorites[iIndex].Description = zDescription;

                        m_listFavoritesDescription.Add(zDescription);
                    }
                }
            }
            catch { }
        }

        static void FavoritesSave()
        {
            string zFilespec = ConstructFavoritesFilespec();
            // The backup call comes before File.Create, which truncates the existing file.
            Filex.CreateFileBackup(zFilespec);
            try
            {
                // Write errors are swallowed, so the in-memory list can differ from the file.
                using (StreamWriter cStreamWriter = new StreamWriter(File.Create(zFilespec)))
                {
                    for (int i = 0; i < m_listFavorites.Count; i++)
                    {
                        string zZoomLevel = Convert.ToString(m_listFavorites[i].ZoomLevel);
                        string zTileX = Convert.ToString(m_listFavorites[i].TileX);
                        string zTileY = Convert.ToString(m_listFavorites[i].TileY);
                        string zDescription = m_listFavorites[i].Description;
                        // Produces a line such as "9,82,197,Alps", matching the FAVORITES_FIELD_
                        // positions that FavoritesLoad expects.
                        string zLine = String.Join(",", zZoomLevel, zTileX, zTileY, zDescription);
                        cStreamWriter.WriteLine(zLine);
                    }
                    cStreamWriter.Close();
                }
            }
            catch { }
        }

        public static void FavoritesDelete(int iFavoritesIndex)
        {
            // An out-of-range index is clamped to the nearest entry. For example, index 10 with
            // three favorites removes index 2. On an empty list the index becomes -1 and RemoveAt
            // throws ArgumentOutOfRangeException.
            if (iFavoritesIndex < 0) iFavoritesIndex = 0;
            if (iFavoritesIndex >= m_listFavorites.Count) iFavoritesIndex = (m_listFavorites.Count - 1);

            m_listFavorites.RemoveAt(iFavoritesIndex);
            FavoritesSave();

            // The description list is rebuilt after removal so it stays aligned with the
            // favorites.
            m_listFavoritesDescription.Clear();
            for (int i = 0; i < m_listFavorites.Count; i++) m_listFavoritesDescription.Add(m_listFavorites[i].Description);
        }

        public static void FavoritesRename(int iFavoritesIndex, string zNewDescription)
        {
            if (iFavoritesIndex < 0) iFavoritesIndex = 0;
            if (iFavoritesIndex >= m_listFavorites.Count) iFavoritesIndex = (m_listFavorites.Count - 1);

            // Truncated to the same 40-character limit used on load.
            zNewDescription = Stringx.Left(zNewDescription, FAVORITES_FIELD_DESCRIPTION_LENGTH);
            m_listFavorites[iFavoritesIndex].Description = zNewDescription;
            FavoritesSave();

            m_listFavoritesDescription.Clear();
            for (int i = 0; i < m_listFavorites.Count; i++) m_listFavoritesDescription.Add(m_listFavorites[i].Description);
        }

        public static void FavoritesSort()
        {
            // string.CompareTo uses a culture-sensitive comparison. List.Sort is not stable, so
            // favorites with equal descriptions may swap places.
            m_listFavorites.Sort((x, y) => x.Description.CompareTo(y.Description));
            FavoritesSave();

            m_listFavoritesDescription.Clear();
            for (int i = 0; i < m_listFavorites.Count; i++) m_listFavoritesDescription.Add(m_listFavorites[i].Description);
        }

        /// <summary>
        /// Uses the same index clamping as FavoritesDelete, so an empty list gives index -1 and the
        /// indexer throws.
        /// </summary>
        public static int GetFavoritesItemZoom(int iFavoritesIndex)
        {
            if (iFavoritesIndex < 0) iFavoritesIndex = 0;
            if (iFavoritesIndex >= m_listFavorites.Count) iFavoritesIndex = (m_listFavorites.Count - 1);

            return m_listFavorites[iFavoritesIndex].ZoomLevel;
        }
        public static int GetFavoritesItemTileX(int iFavoritesIndex)
        {
            if (iFavoritesIndex < 0) iFavoritesIndex = 0;
            if (iFavoritesIndex >= m_listFavorites.Count) iFavoritesIndex = (m_listFavorites.Count - 1);

            return m_listFavorites[iFavoritesIndex].TileX;
        }
        public static int GetFavoritesItemTileY(int iFavoritesIndex)
        {
            if (iFavoritesIndex < 0) iFavoritesIndex = 0;
            if (iFavoritesIndex >= m_listFavorites.Count) iFavoritesIndex = (m_listFavorites.Count - 1);

            return m_listFavorites[iFavoritesIndex].TileY;
        }

        public static bool FetchTilePng(int iZoomLevel, int iXCoord, int iYCoord)
        {
            // Started before clamping and the download, so TimeToFetch covers the whole call.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            if (iZoomLevel < ZOOM_MINIMUM) iZoomLevel = ZOOM_MINIMUM; // The minimum zoom level is 2... Image format is 256x256.
            if (iZoomLevel > ZOOM_MAXIMUM) iZoomLevel = ZOOM_MAXIMUM;
            if (iXCoord < 0) iXCoord = 0;
            if (iYCoord < 0) iYCoord = 0;
            // A zoom level z has 2^z tiles per axis. At zoom 3 the maximum is 7, so x = 10 becomes
            // 7.
            int iMaximum = (int)Math.Pow(2, iZoomLevel) - 1;
            if (iXCoord > iMaximum) iXCoord = iMaximum; // Maximum X coordinate for the Zoom level...
            if (iYCoord > iMaximum) iYCoord = iMaximum; // Maximum Y coordinate for the Zoom level...

            string zTempFilespec = Common.ConstructTempFilespecPng();
            // The tile path is zoom/x/y under the terrarium PNG set.
            string zURL = "https://s3.amazonaws.com/elevation-tiles-prod/terrarium/" + iZoomLevel.ToString() + "/" + iXCoord.ToString() + "/" + iYCoord.ToString() + ".png";

            try
            {
                // The URL goes through Platform.WebServer.Address before the request is created.
                HttpWebRequest cWebRequest = (HttpWebRequest)WebRequest.Create(Platform.WebServer.Address(zURL));
                cWebRequest.Timeout = 5000; // 5000ms == 5 seconds max time to connect to the website and fetch the tile...

                // HttpWebRequest throws a WebException for error statuses, which the catch below
                // absorbs; the explicit check covers any other status that is not 200.
                HttpWebResponse cWebResponse = (HttpWebResponse)cWebRequest.GetResponse();
                if (cWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    cWebResponse.Close();
                    cWebResponse.Dispose();
                    return false;
                }

                // Writes to the temp path that LoadTilePng later reads.
                using (Stream cWritePNG = File.OpenWrite(zTempFilespec))
                {
                    using (Stream cReadPNG = cWebResponse.GetResponseStream())
                    {
                        cReadPNG.CopyTo(cWritePNG);
                    }
                }

                cWebResponse.Close();
                cWebResponse.Dispose();
            }
            catch { }

            // Reached after success or after any swallowed exception, so the recorded time
            // includes failed attempts.
            m_swStopwatch.Stop();
            m_lTimeToFetch = m_swStopwatch.ElapsedMilliseconds;

            // True even when the download failed; LoadTilePng then fills the map with 50.0 if the
            // temp file cannot be decoded.
            return true;
        }

        /// <summary>
        /// Same clamping and temp-file flow as FetchTilePng, but with no status check. Exceptions
        /// are logged rather than silently ignored, and the fetched tile can also be copied to a
        /// folder.
        /// </summary>
        public static bool FetchTileTif(int iZoomLevel, int iXCoord, int iYCoord, bool nSaveTile, string zSaveFolder)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            if (iZoomLevel < ZOOM_MINIMUM) iZoomLevel = ZOOM_MINIMUM; // The minimum zoom level is 2... Image format is 256x256.
            if (iZoomLevel > ZOOM_MAXIMUM) iZoomLevel = ZOOM_MAXIMUM;
            if (iXCoord < 0) iXCoord = 0;
            if (iYCoord < 0) iYCoord = 0;
            int iMaximum = (int)Math.Pow(2, iZoomLevel) - 1;
            if (iXCoord > iMaximum) iXCoord = iMaximum; // Maximum X coordinate for the Zoom level...
            if (iYCoord > iMaximum) iYCoord = iMaximum; // Maximum Y coordinate for the Zoom level...

            string zTempFilespec = Common.ConstructTempFilespecTif();
            // Same zoom/x/y layout under the geotiff set.
            string zURL = "https://s3.amazonaws.com/elevation-tiles-prod/geotiff/" + iZoomLevel.ToString() + "/" + iXCoord.ToString() + "/" + iYCoord.ToString() + ".tif";

            try
            {
                HttpWebRequest cWebRequest = (HttpWebRequest)WebRequest.Create(Platform.WebServer.Address(zURL));
                cWebRequest.Timeout = 5000; // 5000ms == 5 seconds max time to connect to the website and fetch the tile...

                HttpWebResponse cWebResponse = (HttpWebResponse)cWebRequest.GetResponse();

                using (Stream cWriteTIF = File.OpenWrite(zTempFilespec))
                {
                    using (Stream cReadTIF = cWebResponse.GetResponseStream())
                    {
                        cReadTIF.CopyTo(cWriteTIF);
                    }
                }
                cWebResponse.Close();
            }
            catch (Exception cException)
            {
                // Records the failure with the current method, then carries on to the optional
                // copy and the timing.
                DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_HttpRequest, MethodBase.GetCurrentMethod(), cException.Message);
            }

            // OPTIONAL:  Save the tile coordinates being fetched, used for debugging/testing to see what the requested tiles contain...
            if (nSaveTile)
            {
                // zSaveFolder is joined directly, so it needs its own trailing separator. The name
                // uses the clamped coordinates, for example Tile_X5_Y12.tif. File.Copy without
                // overwrite throws if that name exists, and the error is swallowed.
                string zRawFilespec = zSaveFolder + "Tile_X" + iXCoord.ToString() + "_Y" + iYCoord.ToString() + ".tif";
                try { File.Copy(zTempFilespec, zRawFilespec); }
                catch { }
            }

            m_swStopwatch.Stop();
            m_lTimeToFetch = m_swStopwatch.ElapsedMilliseconds;

            // Always true; failures show up only in the log and in the load step's fallback fill.
            return true;
        }

        public static bool LoadTilePng(Datamap cDatamap)
        {
            // A null, empty or wrongly sized map returns false before the timer starts, and the
            // temp file is left in place.
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;
            if (cDatamap.Width != TILE_DIMENSION_PNG) return false;
            if (cDatamap.Length != TILE_DIMENSION_PNG) return false;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            string zTempFilespec = Common.ConstructTempFilespecPng();

            // If decoding fails, the map is filled with the constant 50.0 so the caller still gets
            // a full tile.
            if (WICImage.Datamapx.LoadImageByFileFormatIndex(zTempFilespec, FileFormatIndex.EIndex.PNG_WIC, cDatamap, ColorComponents.EColorComponent.RGB24) == false) cDatamap.Fill(50.0f); // Absolute fail safe...

            // Deleted whether or not decoding succeeded, so every load needs a fresh fetch.
            Filex.SafeFileDelete(zTempFilespec);

            m_swStopwatch.Stop();
            m_lTimeToLoad = m_swStopwatch.ElapsedMilliseconds;

            return true;
        }

        public static bool LoadTileTif(Datamap cDatamap)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;
            if (cDatamap.Width != TILE_DIMENSION_TIF) return false;
            if (cDatamap.Length != TILE_DIMENSION_TIF) return false;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            string zTempFilespec = Common.ConstructTempFilespecTif();
            
            // The header is read first. If it cannot be read, or its terrain format is
            // FORMAT_INVALID, the map gets the 50.0 fill instead of a read.
            if (LibTIF.Image.GetProperties(zTempFilespec))
            {
                if (LibTIF.Image.TIFFormat == LibTIF.TIF_TERRAIN_FORMAT_ID.FORMAT_INVALID)
                {
                    cDatamap.Fill(50.0f);
                }
                else
                {
                    // Read as a single grayscale channel into the 512x512 map.
                    bool nSuccess = LibTIF.Image.Read(zTempFilespec, cDatamap, ColorComponents.EColorComponent.Grayscale, null);
                    if (!nSuccess) cDatamap.Fill(50.0f);
                }
            }
            else
            {
                cDatamap.Fill(50.0f); // Absolute fail safe...
            }

            Filex.SafeFileDelete(zTempFilespec);

            m_swStopwatch.Stop();
            m_lTimeToLoad = m_swStopwatch.ElapsedMilliseconds;

            // True whenever the map passed the size checks, even if it was only filled with the
            // fallback value.
            return true;
        }

    }
}
