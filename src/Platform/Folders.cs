using System;
using QUAMERA.HMES;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Platform
{
/// <summary>
/// Provides access to our known folder locations.
/// </summary>
  internal static class Folders
  {
    /// <summary>
    /// This is shared by all the folder methods, and reading HasErrors clears it.
    /// </summary>
    private static bool m_nHasErrors;

    /// <summary>
    /// Get the property errors and reset the flag to prevent property
    /// progation to the parent.
    /// </summary>
    public static bool HasErrors
    {
      get
      {
        // Reading this property consumes the flag, so a second read returns false unless another
        // failure has occurred in between.
        bool HasErrors = m_nHasErrors;
        // reset the flag
        m_nHasErrors = false;
        return HasErrors;
      }
    }

    public static string ApplicationDataFolder()
    {
      string ResultDirectory;

      try
      {
        // Get the roaming known folder
        ResultDirectory = Path.Qualify(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
      }
      catch
      {
        m_nHasErrors = true;
        // On failure every method returns an empty string rather than null.
        ResultDirectory = String.Empty;
      }

      return ResultDirectory;
    }

    public static string CommonApplicationDataFolder()
    {
      string ResultDirectory;

      try
      {
        // Get the common known folder which is used by all users
        // because it's the proper place to store, backup, and share
        // data across users.
        ResultDirectory = Path.Qualify(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
      }
      catch
      {
        m_nHasErrors = true;
        ResultDirectory = String.Empty;
      }

      return ResultDirectory;
    }

    public static string DocumentsFolder()
    {
      string ResultDirectory;

      try
      {
        // Get the documents known folder
        ResultDirectory = Path.Qualify(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
      }
      catch
      {
        m_nHasErrors = true;
        ResultDirectory = String.Empty;
      }

      return ResultDirectory;
    }

    public static string LocalApplicationDataFolder()
    {
      string ResultDirectory;

      try
      {
        // Get the local known folder
        ResultDirectory = Path.Qualify(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
      }
      catch
      {
        m_nHasErrors = true;
        ResultDirectory = String.Empty;
      }

      return ResultDirectory;
    }

    public static string PicturesFolder()
    {
      string ResultDirectory;

      try
      {
        // Path.Qualify is applied to every result so callers can append file names directly.
        ResultDirectory = Path.Qualify(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
      }
      catch
      {
        m_nHasErrors = true;
        ResultDirectory = string.Empty;
      }

      return ResultDirectory;
    }

    public static string PrivateDataFolder()
    {
      string ResultDirectory;

      try
      {

        // Get the local known folder
        ResultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        // Qualify with a directory suffix.
        ResultDirectory = Path.Qualify(ResultDirectory);

        // Concatenate our company and product names.
        ResultDirectory = ResultDirectory + Resources.z_CompanyName + "\\" + Resources.z_ApplicationName + "\\";

        // Create the directory if it does not already exist.
        if (!System.IO.Directory.Exists(ResultDirectory))
        {
          // Directory creation can throw, for example from access denial; the catch then returns
          // an empty string.
          System.IO.Directory.CreateDirectory(ResultDirectory);
        }

      }
      catch
      {
        m_nHasErrors = true;
        ResultDirectory = string.Empty;
      }

      return ResultDirectory;
    }

    public static string TempFolder()
    {
      string ResultDirectory;

      try
      {
        // Get the temp folder path in the Local/Temp Environment
        ResultDirectory = System.IO.Path.GetTempPath();

        // If the temp folder could not be found, set to
        // known a default of C:\Windows\Temp.
        if (String.IsNullOrEmpty(ResultDirectory))
        {
          // %SystemRoot% is expanded from the environment because GetTempPath has returned
          // nothing.
          ResultDirectory = Environment.ExpandEnvironmentVariables(@"%SystemRoot%\Temp");
        }

        // Qualify in case a default was used.
        ResultDirectory = Path.Qualify(ResultDirectory);
      }
      catch
      {
        m_nHasErrors = true;
        ResultDirectory = String.Empty;
      }

      return ResultDirectory;
    }

    public static string WindowsFolder()
    {
      string ResultDirectory;

      try
      {
        // If windir is undefined, the text comes back unexpanded rather than empty.
        ResultDirectory = Environment.ExpandEnvironmentVariables(@"%windir%");
        if (String.IsNullOrEmpty(ResultDirectory))
        {
          ResultDirectory = Environment.ExpandEnvironmentVariables(@"%SYSTEMROOT%");
        }
        ResultDirectory = Path.Qualify(ResultDirectory);
      }
      catch
      {
        m_nHasErrors = true;
        ResultDirectory = String.Empty;
      }

      return ResultDirectory;
    }

    public static string WindowsSystemFolder()
    {
      string ResultDirectory;

      try
      {
        ResultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.System);
        // The ordinal search is case-sensitive, so it matches only a lowercase "system" and
        // capitalizes its first letter, turning "system32" into "System32".
        int iPosition = ResultDirectory.IndexOf(@"system", StringComparison.Ordinal);
        if (iPosition >= 0)
        {
          // Get the "S" and "System" portion of the string with correct capitilization.
          ResultDirectory = Stringx.Left(ResultDirectory, iPosition) + @"S" + ResultDirectory.Substring(iPosition + 1);
        }
        ResultDirectory = Path.Qualify(ResultDirectory);
      }
      catch
      {
        m_nHasErrors = true;
        ResultDirectory = String.Empty;
      }

      return ResultDirectory;
    }
  }
}
