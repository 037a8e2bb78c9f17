using System;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;
using System.Reflection;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.Platform
{
  /// <summary>
  /// This class provides the application name and version properties.
  /// </summary>
  internal static class Application
  {

    /// <summary>
    /// Get the name of the current executable.
    /// </summary>
    /// <returns>Returns the name of the current application.</returns>
    static public string GetExecutableName()
    {
      string Result;

      try
      {
        // Element 0 of the command-line arguments is the program path; any failure reading it
        // yields an empty name rather than an exception.
        Result = FileName.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]);
      }
      catch
      {
        Result = string.Empty;
      }

      return Result;
    }

    #region Private data members
    /// <summary>
    /// Set only by a failed version read and cleared by each GetProperties call.
    /// </summary>
    private static bool m_nHasErrors;
    private static int m_iVersionNumber;
    private static string m_zVersionLong;
    private static string m_zVersionShort;
    private static string m_zVersionDate;
    #endregion

    #region Public properties
    #region Internal methods
    /// <summary>
    /// Have the platform utilities found error(s) while attempting an action.
    /// </summary>
    public static bool HasErrors
    {
      // Reflects only the most recent GetProperties call; the version properties stay null until
      // that call has run.
      get { return m_nHasErrors; }
    }

    /// <summary>
    /// Get all properties for the Application.
    /// </summary>
    public static void GetProperties()
    {
      // Clear the error flag
      m_nHasErrors = false;

      // Get the application version
      GetApplicationVersion();

    }
    #endregion

    /// <summary>
    /// Returns the complete platform assembly name.
    /// </summary>
    public static string AssemblyName
    {
      get
      {
        try
        {
          // The new assembly name is set using its assembly information file.
          return Assembly.GetExecutingAssembly().GetName().Name;
        }
        catch
        {
          // This name is only used until just after painting the splash screen.
          return Resources.z_ApplicationName;
        }
      }

    }

    /// <summary>
    /// Returns the complete application executable name.
    /// </summary>
    public static string Name
    {
      get
      {
        // Assembly.GetExecutingAssembly is not applicable to the application,
        // only to the platform assembly, therefore we read from Resources
        // using the desired application assembly name.
        return Resources.z_ApplicationName;
      }
    }

    /// <summary>
    /// Returns the version number assembled from the major and minor version.
    /// </summary>
    public static int VersionNumber
    {
      // Major times 100 plus minor, so version 3.7 gives 307; a minor of 100 or more would overlap
      // the next major.
      get { return m_iVersionNumber; }
    }

    /// <summary>
    /// Returns the full version number including minor and build.
    /// </summary>
    public static string VersionLong
    {
      get { return m_zVersionLong; }
    }

    /// <summary>
    /// Returns the short version number (excludes the build version.)
    /// </summary>
    public static string VersionShort
    {
      get { return m_zVersionShort; }
    }
    /// <summary>
    /// Returns the date of the application version.
    /// </summary>
    public static string VersionDate
    {
      get { return m_zVersionDate; }
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Get the application assembly version properties.
    /// </summary>
    private static void GetApplicationVersion()
    {
      try
      {
        // Get the assembly version properties from the environment 
        // rather than from the platform assembly resource file.
        int iMajor = Assembly.GetExecutingAssembly().GetName().Version.Major;
        // Each read repeats the reflection call; all four values come from the same assembly, so
        // they stay consistent.
        int iMinor = Assembly.GetExecutingAssembly().GetName().Version.Minor;
        int iBuild = Assembly.GetExecutingAssembly().GetName().Version.Build;
        int iRevision = Assembly.GetExecutingAssembly().GetName().Version.Revision;

        // Calculate the version number
        m_iVersionNumber = iMajor * 100;
        // Zero here also marks a failed read, since the catch block resets it to 0.
        m_iVersionNumber += iMinor;

        // The long version number
        m_zVersionLong = Convert.ToString(iMajor);
        m_zVersionLong = m_zVersionLong + "." + Convert.ToString(iMinor);
        m_zVersionLong = m_zVersionLong + "." + Convert.ToString(iBuild);
        m_zVersionLong = m_zVersionLong + "." + string.Format("{0:000}", iRevision);

        m_zVersionShort = Stringx.JoinWithPeriod(Convert.ToString(iMajor), Convert.ToString(iMinor));

        // Convert the version date from being based on the revision value to 
        // being based on the build plus revision values (each being constant).
        m_zVersionDate = DateTimex.YearDayOfYearToFormatDate(2000 + iBuild, iRevision);
      }
      catch
      {
        // All string properties fall back to the localized error text so callers never receive
        // null after a failure.
        m_iVersionNumber = 0;
        m_zVersionLong = Resources.z_Error;
        m_zVersionShort = Resources.z_Error;
        m_zVersionDate = Resources.z_Error;
        m_nHasErrors = true;
      }
    }
    #endregion

  }
}
