/*
 * Checks an update server for a newer release of the running application by comparing a downloaded
 * version string with the executing assembly's version. GetVersionFromInternet clears the shared
 * static fields and downloads a text file. It then has ParseServerData validate a header, version
 * and footer token triple and store the version, after which GetUpdateInformation splits that
 * version into four numbers and sets the availability flags and release date. Any failure clears
 * the fields and sets the error flag and message, so the read-only properties always describe the
 * most recent check. IsNewVersionAvailable is independent: it fetches a second file and reads or
 * writes none of the fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.IO;
using System.Net;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Platform;

namespace QUAMERA.HMES.SoftwareUpdate
{
    /// <summary>
    /// Software Update common functionality
    /// </summary>
    static class Common
    {
        #region Constants

        /// <summary>
        /// Indexes of the dot-separated version fields, matching the order GetUpdateInformation
        /// parses them in.
        /// </summary>
        private const int VERSION_MAJOR = 0;
        private const int VERSION_MINOR = 1;
        private const int VERSION_YEAR = 2;  // 2000-2100
        /// <summary>
        /// Index of the day-of-year field; it is compared against the assembly version's Revision,
        /// while the year field is compared against Build.
        /// </summary>
        private const int VERSION_DAYOFYEAR = 3;

        /// <summary>
        /// Passed through WebServer.Address before the request; its content must pass
        /// ParseServerData's header, version and footer checks.
        /// </summary>
        private static String m_zVersionFileUrl = "http://updates.example/support/terresculptor/terresculptor4version.txt";
        /// <summary>
        /// Only whether this file's content is empty matters, because IsNewVersionAvailable never
        /// parses it.
        /// </summary>
        private static String m_zNewVersionFileUrl = "http://updates.example/support/terresculptor/terresculptor5version.txt";

        #endregion

        #region Private Members

        /// <summary>
        /// Set only by GetUpdateInformation when a server version field is higher than the matching
        /// assembly field.
        /// </summary>
        private static Boolean m_nIsUpdateAvailable = false;
        /// <summary>
        /// True only when all four server fields equal the assembly's fields.
        /// </summary>
        private static Boolean m_nHasLatestVersion = false;
        private static String m_zLatestVersion;
        private static String m_zLatestVersionDate;
        /// <summary>
        /// Set only when GetVersionFromInternet runs to its end without an exception.
        /// </summary>
        private static String m_zUpdateCheckDateTime;
        private static Boolean m_nIsUpdateError;
        private static String m_zUpdateErrorMessage;

        #endregion

        #region Public Properties

        public static Boolean IsUpdateAvailable
        {
            get { return m_nIsUpdateAvailable; }
        }

        public static Boolean HasLatestVersion
        {
            get { return m_nHasLatestVersion; }
        }

        public static String LatestVersion
        {
            get { return m_zLatestVersion; }
        }

        public static String LatestVersionDate
        {
            get { return m_zLatestVersionDate; }
        }

        public static String UpdateCheckDateTime
        {
            get 
            {
                // Null or empty after a reset or a failed check, so callers get the unknown text
                // instead.
                if (!String.IsNullOrEmpty(m_zUpdateCheckDateTime))
                    return m_zUpdateCheckDateTime;
                else
                    return Resources.z_Unknown;
            }
        }

        public static Boolean IsUpdateError
        {
            get { return m_nIsUpdateError; }
        }

        public static String UpdateErrorMessage
        {
            get { return m_zUpdateErrorMessage; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Blocks the caller for up to the request timeout and never throws; callers check
        /// IsUpdateError and UpdateErrorMessage afterwards.
        /// </summary>
        public static void GetVersionFromInternet()
        {
            try
            {
                // Reset the internal members.
                ResetMembers();

                // Log.
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
                   MethodInfo.GetCurrentMethod(), Resources.zSoftwareUpdate_EventLog_GetVersionData);

                // Contact the Update server.
                WebRequest request = WebRequest.Create(WebServer.Address(m_zVersionFileUrl));
                // Milliseconds, so an unreachable server fails after about five seconds and lands
                // in the catch block.
                request.Timeout = 5000;
                // A null proxy makes the request connect directly, ignoring any default proxy
                // settings.
                request.Proxy = null;
                ((HttpWebRequest)request).UserAgent = Application.Name;

                // Retrieve the response and parse.
                String zServerData;
                // HttpWebRequest throws a WebException for error status codes, which the catch
                // block below turns into the error state.
                using (WebResponse response = request.GetResponse())
                {
                    using (Stream dataStream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            zServerData = reader.ReadToEnd();
                        }
                    }
                }

                // Log.
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
                   MethodInfo.GetCurrentMethod(), Resources.zSoftwareUpdate_EventLog_GotVersionData);                
            
                // Parse.
                Boolean nParsedServerData = ParseServerData(zServerData);

                // Extract the available version, if available.
                if (nParsedServerData)
                {
                    // Runs only after a successful parse, because it reads the version that
                    // ParseServerData stored.
                    nParsedServerData = GetUpdateInformation();
                }
            
                // Could not parse data.
                if (!nParsedServerData)
                {
                    // Reset.
                    ResetMembers();

                    // Log.
                    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General,
                       MethodInfo.GetCurrentMethod(), Resources.zSoftwareUpdate_EventLog_VersionDataError);

                    // Set.
                    m_nIsUpdateError = true;
                    // The earlier ResetMembers call also clears a version that ParseServerData
                    // stored when GetUpdateInformation later rejected it.
                    m_zUpdateErrorMessage = Resources.zSoftwareUpdate_EventLog_VersionDataError;
                }

                // Store when this check was completed.
                m_zUpdateCheckDateTime = Stringx.JoinWithSpace(DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());
            }
            catch (Exception exception)
            {
                // Set.
                m_nIsUpdateError = true;
                // The check time is left null on this path, so UpdateCheckDateTime reports
                // unknown.
                m_zUpdateErrorMessage = Stringx.FormatExceptionMessage(exception.Message);

                // Log.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General,
                   MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace
                   (Resources.zSoftwareUpdate_EventLog_GetVersionDataFailure, Stringx.FormatException(exception.ToString())));
            }
        }

        /// <summary>
        /// Returns true for any non-empty body, including whitespace only; a network or server
        /// failure also returns false, so false does not separate "no new version" from "could not
        /// check".
        /// </summary>
        public static Boolean IsNewVersionAvailable()
        {
            try
            {
                // Log.
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
                   MethodInfo.GetCurrentMethod(), Resources.zSoftwareUpdate_EventLog_GetNewVersionAvailable);

                // Contact the server.
                WebRequest request = WebRequest.Create(WebServer.Address(m_zNewVersionFileUrl));
                request.Timeout = 5000;
                request.Proxy = null;
                ((HttpWebRequest)request).UserAgent = Application.Name;

                // Retrieve the response and parse.
                String zServerData;
                using (WebResponse response = request.GetResponse())
                {
                    using (Stream dataStream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            zServerData = reader.ReadToEnd();
                        }
                    }
                }

                // Log.
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
                   MethodInfo.GetCurrentMethod(), Resources.zSoftwareUpdate_EventLog_GotNewVersionAvailable);

                // A result returned, new version is available.
                if (!String.IsNullOrEmpty(zServerData)) 
                { 
                    // The content itself is not inspected.
                    return true; 
                }

                // No result returned, no new version is available.
                return false;
            }
            catch (Exception exception)
            {
                // Log.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General,
                   MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace
                   (Resources.zSoftwareUpdate_EventLog_GetNewVersionAvailableFailure, Stringx.FormatException(exception.ToString())));

                // No new version could be determined.
                return false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Clears all seven state fields; called both before a check and after a failed parse, so
        /// no partial result survives.
        /// </summary>
        private static void ResetMembers()
        {
            // Reset.
            m_nIsUpdateAvailable = false;
            m_nHasLatestVersion = false;
            m_zLatestVersion = null;
            m_zLatestVersionDate = null;
            m_zUpdateCheckDateTime = null;
            m_nIsUpdateError = false;
            m_zUpdateErrorMessage = null;
        }

        private static Boolean ParseServerData(String zServerData)
        {
            try
            {
                // Verify.
                if (String.IsNullOrEmpty(zServerData)) { return false; }

                // Trim.
                zServerData = zServerData.Trim();
                // Lowercasing makes the header check case-insensitive toward the server, but the
                // resource strings must themselves be lowercase, because String.Equals compares
                // ordinally.
                zServerData = zServerData.ToLower();

                // Parse.
                String[] zVersionStrings = zServerData.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
                
                // Verify.
                if (zVersionStrings.Length < 3) { return false; }

                // Verify.
                if (!String.Equals(zVersionStrings[0], Resources.zSoftwareUpdate_DataHeader)) { return false; }
                // An empty separator array makes Split break on any whitespace, so line breaks
                // between tokens are accepted.
                if (!String.Equals(zVersionStrings[2], Resources.zSoftwareUpdate_DataFooter)) { return false; }

                // Store.
                m_zLatestVersion = zVersionStrings[1];

                // Log.
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
                   MethodInfo.GetCurrentMethod(), Resources.zSoftwareUpdate_EventLog_ParsedVersionList);

                // Done.
                return true;
            }
            catch
            {
                // Parse error.
                return false;
            }
        }
        
        /// <summary>
        /// Compares the stored dotted version with the executing assembly's version field by field.
        /// It sets both flags and formats the release date by treating the year field as an offset
        /// from 2000, e.g. 12 becomes 2012.
        /// </summary>
        private static Boolean GetUpdateInformation()
        {
            // Verify.
            if (m_zLatestVersion == null) { return false; }

            // Split into components.
            String[] zVersionStrings;
            // The assembly's Major.Minor.Build.Revision maps to major, minor, year and day of
            // year.
            Int32 nVersionMajor = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
            Int32 nVersionMinor = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor;
            Int32 nVersionYear = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build;
            Int32 nVersionDayOfYear = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision;
            zVersionStrings = m_zLatestVersion.Split('.');

            // Major.
            Int32 nNewVersionMajor;
            // A non-numeric field returns false with m_zLatestVersion still set;
            // GetVersionFromInternet then resets the fields.
            if (!Int32.TryParse(zVersionStrings[VERSION_MAJOR], out nNewVersionMajor)) { return false; }
            
            // Minor.
            Int32 nNewVersionMinor;
            if (!Int32.TryParse(zVersionStrings[VERSION_MINOR], out nNewVersionMinor)) { return false; }
          
            // Year.
            Int32 nNewVersionYear;
            if (!Int32.TryParse(zVersionStrings[VERSION_YEAR], out nNewVersionYear)) { return false; }
          
            // DayOfYear.
            Int32 nNewVersionDayOfYear;
            if (!Int32.TryParse(zVersionStrings[VERSION_DAYOFYEAR], out nNewVersionDayOfYear)) { return false; }

            // Assume version is the same and no new version is available.
            m_nIsUpdateAvailable = false;
            // Set before the comparisons, then cleared below by any mismatching field.
            m_nHasLatestVersion = true;

            // A new version may be available.
            if (nNewVersionMajor > nVersionMajor) { m_nIsUpdateAvailable = true; }
            if (nNewVersionMinor > nVersionMinor) { m_nIsUpdateAvailable = true; }
            if (nNewVersionYear > nVersionYear) { m_nIsUpdateAvailable = true; }
            // Day of year counts only within the same year, e.g. 12.201 against 12.200 is newer,
            // but 11.300 against 12.200 is not.
            if (nNewVersionYear == nVersionYear && nNewVersionDayOfYear > nVersionDayOfYear) { m_nIsUpdateAvailable = true; }

            // Check current version.
            if (nNewVersionMajor != nVersionMajor) { m_nHasLatestVersion = false; }
            // A server version older than the current one clears this flag without setting
            // IsUpdateAvailable, so both flags can be false.
            if (nNewVersionMinor != nVersionMinor) { m_nHasLatestVersion = false; }
            if (nNewVersionYear != nVersionYear) { m_nHasLatestVersion = false; }
            if (nNewVersionDayOfYear != nVersionDayOfYear) { m_nHasLatestVersion = false; }

            // Format Date.
            m_zLatestVersionDate = DateTimex.YearDayOfYearToFormatDate(2000 + nNewVersionYear, nNewVersionDayOfYear);

            // Log.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
               MethodInfo.GetCurrentMethod(), Resources.zSoftwareUpdate_EventLog_ParsedVersionInfo);

            // Done.
            return true;
        }

        #endregion
    }
}
