/*
 * Downloads one map tile from a selectable online tile server and loads it into a 256-pixel image,
 * keeping the chosen server, zoom level and tile column and row in static state. FetchTile clamps
 * the request to a valid tile, builds the server-specific URL and writes the response body to a
 * single fixed temporary file. LoadTile then reads that file into the caller's image, fills it
 * with a flat colour if reading fails, and deletes the file. The two calls must run in that order,
 * since they share only the temporary path and one stopwatch, which records the duration of each
 * step.
 */
using QUAMERA.HMES.Platform;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.GDIImage;
using System.Net;

namespace QUAMERA.HMES.TopographyExplorer
{
    internal static class Common
    {
        /// <summary>
        /// Member order matches TileServerList, so a list index can be cast straight to this enum.
        /// </summary>
        public enum ETileServer
        {
            ArcGisSatmap,
            ArcGisTopomap,
            ArcGisNatGeo,
            ArcGisHillshade,
            GoogleMaps,
            MeMoMapsTransport,
            OpenStreetmap,
            OpenTopomap,
            StravaHeatmap
        }

        public const int TILE_MINIMUM = 0;
        /// <summary>
        /// Largest tile index at ZOOM_MAXIMUM, where each axis has 2^zoom tiles numbered from zero.
        /// </summary>
        public const int TILE_MAXIMUM = 16383;      // 2^14 - 1

        /// <summary>
        /// LoadTile rejects any image whose width or length differs from this.
        /// </summary>
        public const int TILE_DIMENSION_PNG = 256;

        /// <summary>
        /// FetchTile clamps requested zoom levels into this range before building a URL.
        /// </summary>
        public const int ZOOM_MINIMUM = 2;
        public const int ZOOM_MAXIMUM = 14;

        /// <summary>
        /// Selection read by FetchTile to choose the URL format and request headers.
        /// </summary>
        private static ETileServer m_eTileServer = ETileServer.ArcGisSatmap;
        private static int m_iZoomLevel = ZOOM_MINIMUM;
        private static int m_iTileX = 0;
        private static int m_iTileY = 0;

        /// <summary>
        /// Shared by FetchTile and LoadTile; each resets it on entry, so only the latest timing of
        /// each step is kept.
        /// </summary>
        private static Stopwatch m_swStopwatch = new Stopwatch();
        private static long m_lTimeToFetch = 0;
        private static long m_lTimeToLoad = 0;


        /// <summary>
        /// Display names in the same order as ETileServer, nine entries for nine members.
        /// </summary>
        public static string[] TileServerList =
        {
            "ArcGIS Online - Satmap",
            "ArcGIS Online - Topomap",
            "ArcGIS Online - NatGeo",
            "ArcGIS Online - Hillshade",
            "Google - Satmap",
            "MeMoMaps - Transport",
            "OpenStreetMap - Streetmap",
            "OpenTopoMap - Topomap",
            "Strava - Heatmap"
        };


        public static ETileServer TileServer
        {
            get { return m_eTileServer; }
            set { m_eTileServer = value; }
        }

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

        public static long TimeToFetch
        {
            get { return m_lTimeToFetch; }
        }

        public static long TimeToLoad
        {
            get { return m_lTimeToLoad; }
        }



        /// <summary>
        /// Every fetch and load uses this one file name, so only one tile can be in transit at a
        /// time.
        /// </summary>
        public static string ConstructTempFilespec()
        {
            return Folders.TempFolder() + "~TSTopoTile.png";
        }

        /// <summary>
        /// Clamps zoom and coordinates, builds the URL for the current server, downloads it into
        /// the temp file and stores the elapsed milliseconds in TimeToFetch.
        /// </summary>
        public static bool FetchTile(int iZoomLevel, int iXCoord, int iYCoord)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Clamp zoom-level, if necessary:
            if (iZoomLevel < ZOOM_MINIMUM) { iZoomLevel = ZOOM_MINIMUM; }
            if (iZoomLevel > ZOOM_MAXIMUM) { iZoomLevel = ZOOM_MAXIMUM; }

            // Negative coordinates clamp to the first tile instead of being rejected.
            if (iXCoord < 0) { iXCoord = 0; }
            if (iYCoord < 0) { iYCoord = 0; }

            // At zoom 3 the grid is 8 by 8, so iTileMax is 7 and a requested X of 10 becomes 7.
            int iTileMax = (int)Math.Pow(2, iZoomLevel) - 1;
            if (iXCoord > iTileMax) { iXCoord = iTileMax; }
            if (iYCoord > iTileMax) { iYCoord = iTileMax; }

            string strTempFilespec = ConstructTempFilespec();

            string strURL;
            switch (m_eTileServer)
            {
                // An unlisted enum value falls through to the ArcGIS satellite URL.
                default:
                case ETileServer.ArcGisSatmap:      // Uses {Z}/{Y}/{X} not {Z}/{X}/{Y}
                    strURL = "https://server.arcgisonline.com/ArcGIS/rest/services/World_Imagery/MapServer/tile/" 
                        + iZoomLevel.ToString() + "/" 
                        + iYCoord.ToString() + "/" 
                        + iXCoord.ToString() 
                        + ".jpg";
                    break;

                case ETileServer.ArcGisTopomap:     // Uses {Z}/{Y}/{X} not {Z}/{X}/{Y}
                    strURL = "https://server.arcgisonline.com/ArcGIS/rest/services/World_Topo_Map/MapServer/tile/" 
                        + iZoomLevel.ToString() + "/" 
                        + iYCoord.ToString() + "/" 
                        + iXCoord.ToString() 
                        + ".jpg";
                    break;

                case ETileServer.ArcGisNatGeo:     // Uses {Z}/{Y}/{X} not {Z}/{X}/{Y}
                    strURL = "https://services.arcgisonline.com/ArcGIS/rest/services/NatGeo_World_Map/MapServer/tile/" 
                        + iZoomLevel.ToString() + "/" 
                        + iYCoord.ToString() + "/" 
                        + iXCoord.ToString() 
                        + ".jpg";
                    break;

                case ETileServer.ArcGisHillshade:     // Uses {Z}/{Y}/{X} not {Z}/{X}/{Y}
                    strURL = "https://services.arcgisonline.com/ArcGIS/rest/services/Elevation/World_Hillshade/MapServer/tile/" 
                        + iZoomLevel.ToString() + "/" 
                        + iYCoord.ToString() + "/" 
                        + iXCoord.ToString() 
                        + ".jpg";
                    break;

                // Zoom, X and Y go into the encoded parameter string after the 1i, 2i and 3i
                // markers rather than into path segments.
                case ETileServer.GoogleMaps:        // Uses {Z}/{X}/{Y}
                    strURL = "https://www.google.se/maps/vt/pb=!1m5!1m4!1i" // Uses {Z}/{X}/{Y}
                        + iZoomLevel.ToString() 
                        + "!2i" 
                        + iXCoord.ToString() 
                        + "!3i" 
                        + iYCoord.ToString() 
                        + "!4i256!2m2!1e1!3i198!4e0";
                    break;

                case ETileServer.MeMoMapsTransport:      // Uses {Z}/{X}/{Y}
                    strURL = "http://tile.memomaps.de/tilegen/" + iZoomLevel.ToString() + "/" + iXCoord.ToString() + "/" + iYCoord.ToString() + ".png";
                    break;

                case ETileServer.OpenStreetmap:     // Uses {Z}/{X}/{Y}
                    strURL = "https://a.tile.openstreetmap.org/" + iZoomLevel.ToString() + "/" + iXCoord.ToString() + "/" + iYCoord.ToString() + ".png";
                    break;

                case ETileServer.OpenTopomap:     // Uses {Z}/{X}/{Y}
                    strURL = "https://a.tile.opentopomap.org/" + iZoomLevel.ToString() + "/" + iXCoord.ToString() + "/" + iYCoord.ToString() + ".png";
                    break;

                case ETileServer.StravaHeatmap:      // Uses {Z}/{X}/{Y}
                    strURL = "https://heatmap-external-c.strava.com/tiles/all/hot/" 
                        + iZoomLevel.ToString() + "/" 
                        + iXCoord.ToString() + "/" 
                        + iYCoord.ToString() + ".png?v=19&px=256";
                    break;
            }

            // https://stackoverflow.com/questions/7967236/how-do-i-download-a-file-over-http-using-c
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(WebServer.Address(strURL));
                // Only Google and OpenStreetMap requests get an explicit UserAgent; the other
                // servers use the request default.
                if (m_eTileServer == ETileServer.GoogleMaps)
                {
                    request.UserAgent = "Mozilla/5.0 (Win64)";
                }
                else if (m_eTileServer == ETileServer.OpenStreetmap)
                {
                    request.UserAgent = "TerreSculptor/3.0 (Win64)";
                }

                // Five-second timeout, in milliseconds, so an unreachable server does not hold up
                // the caller for long.
                request.Timeout = 5000;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                // A non-OK reply leaves the temp file untouched and returns false.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    response.Close();
                    response.Dispose();
                    return false;
                }

                // File.OpenWrite does not truncate an existing file, so LoadTile's deletion of the
                // temp file keeps a shorter download from ending with bytes of an earlier one.
                using (Stream output = File.OpenWrite(strTempFilespec))
                using (Stream input = response.GetResponseStream())
                {
                    input.CopyTo(output);
                }
                response.Close();
                response.Dispose();
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_HttpRequest, MethodBase.GetCurrentMethod(), ex.Message);
            }

            // The timing covers URL building, the request and the file write.
            m_swStopwatch.Stop();
            m_lTimeToFetch = m_swStopwatch.ElapsedMilliseconds;
            return true;
        }

        /// <summary>
        /// Requires a non-empty 256 by 256 image, reads the downloaded temp file into it, removes
        /// the file and stores the elapsed milliseconds in TimeToLoad.
        /// </summary>
        public static bool LoadTile(Image cImage)
        {
            // Size checks come before the stopwatch starts, so a rejected image leaves TimeToLoad
            // at its earlier value.
            if (QUAMERA.HMES.Imagemap.Common.IsNullOrEmpty(cImage)) { return false; }

            if (cImage.Width != TILE_DIMENSION_PNG) { return false; }
            if (cImage.Length != TILE_DIMENSION_PNG) { return false; }

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            string strTempFilespec = ConstructTempFilespec();
            // The false argument is passed through to the loader unchanged.
            if (!Imagemapx.LoadImageToImagemap(strTempFilespec, cImage, false))
            {
                // Usually tile retrieval fails because we're in a location that's not
                // covered by any tile server...
                cImage.Fill(151, 210, 227);     // Sky blue.
            }
            // Runs after either a successful load or the fill, so the image leaves this method
            // opaque in both cases.
            cImage.SetAlpha255();

            // Removing the file after each load means a later LoadTile without a fresh fetch fails
            // to read and shows the fill colour.
            Filex.SafeFileDelete(strTempFilespec);

            m_swStopwatch.Stop();
            m_lTimeToLoad = m_swStopwatch.ElapsedMilliseconds;
            return true;
        }
    }
}
