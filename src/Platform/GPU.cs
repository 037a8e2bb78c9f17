using System;
using System.Management;

using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Platform
{
  /// <summary>
  /// Get computer graphical processing unit(s)' hwardware properties.
  /// </summary>
  internal static class GPU
  {
    #region Private data members
    private static bool m_nHasErrors;
    /// <summary>
    /// Count of Win32_VideoController instances, which can include virtual or remote display
    /// adapters.
    /// </summary>
    private static int m_iGPUCount;
    private static string[] m_zaGPUAdapterCompatibility;  // Interface architecture
    private static string[] m_zaGPUAdapterRAM;
    private static string[] m_zaGPUCurrentRefreshRate;
    private static string[] m_zaGPUDescription;
    private static string[] m_zaGPUDriverVersion;
    private static string[] m_zaGPUName;
    private static string[] m_zaGPUStatus;
    private static string[] m_zaGPUVideoModeDescription;
    private static string[] m_zaGPUVideoProcessor;
   #endregion

    #region Public properties
    /// <summary>
    /// An indicator that one or more methods have failed.
    /// Test for errors after calling GetProperties.
    /// </summary>
    public static bool HasErrors
    {
      get { return (m_nHasErrors); }
    }

    /// <summary>
    /// The GPU count which represents the number of video controllers
    /// in the computer.
    /// </summary>
    public static int GPUCount
    {
      get { return m_iGPUCount; }
    }
  
    /// <summary>
    /// The GPU0 AdapterCompatibility (integrated architecture)
    /// </summary>
    public static string GPU0AdapterCompatibility
    {
      get
      {
        // Every GPU getter checks the count first, which keeps the array from being read before it
        // is filled.
        if (m_iGPUCount >= 1)
          return m_zaGPUAdapterCompatibility[0];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU0 AdapterRAM
    /// </summary>
    public static string GPU0AdapterRAM
    {
      get
      {
        if (m_iGPUCount >= 1)
          return m_zaGPUAdapterRAM[0];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU0 CurrentRefreshRate in Hz
    /// </summary>
    public static string GPU0CurrentRefreshRate
    {
      get
      {
        if (m_iGPUCount >= 1)
          return m_zaGPUCurrentRefreshRate[0];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU0 Description
    /// </summary>
    public static string GPU0Description
    {
      get
      {
        if (m_iGPUCount >= 1)
          return m_zaGPUDescription[0];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU0 DriverVersion
    /// </summary>
    public static string GPU0DriverVersion
    {
      get
      {
        if (m_iGPUCount >= 1)
          return m_zaGPUDriverVersion[0];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU0 Name
    /// </summary>
    public static string GPU0Name
    {
      get
      {
        if (m_iGPUCount >= 1)
          return m_zaGPUName[0];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU0 Status
    /// </summary>
    public static string GPU0Status
    {
      get
      {
        if (m_iGPUCount >= 1)
          return m_zaGPUStatus[0];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU0 VideoModeDescription
    /// </summary>
    public static string GPU0VideoModeDescription
    {
      get
      {
        if (m_iGPUCount >= 1)
          return m_zaGPUVideoModeDescription[0];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU0 VideoProcessor
    /// </summary>
    public static string GPU0VideoProcessor
    {
      get
      {
        if (m_iGPUCount >= 1)
          return m_zaGPUVideoProcessor[0];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU1 AdapterCompatibility (integrated architecture)
    /// </summary>
    public static string GPU1AdapterCompatibility
    {
      get
      {
        if (m_iGPUCount >= 2)
          return m_zaGPUAdapterCompatibility[1];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU1 AdapterRAM
    /// </summary>
    public static string GPU1AdapterRAM
    {
      get
      {
        if (m_iGPUCount >= 2)
          return m_zaGPUAdapterRAM[1];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU1 CurrentRefreshRate in Hz
    /// </summary>
    public static string GPU1CurrentRefreshRate
    {
      get
      {
        if (m_iGPUCount >= 2)
          return m_zaGPUCurrentRefreshRate[1];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU1 Description
    /// </summary>
    public static string GPU1Description
    {
      get
      {
        if (m_iGPUCount >= 2)
          return m_zaGPUDescription[1];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU1 DriverVersion
    /// </summary>
    public static string GPU1DriverVersion
    {
      get
      {
        if (m_iGPUCount >= 2)
          return m_zaGPUDriverVersion[1];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU1 Name
    /// </summary>
    public static string GPU1Name
    {
      get
      {
        if (m_iGPUCount >= 2)
          return m_zaGPUName[1];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU1 Status
    /// </summary>
    public static string GPU1Status
    {
      get
      {
        if (m_iGPUCount >= 2)
          return m_zaGPUStatus[1];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU1 VideoModeDescription
    /// </summary>
    public static string GPU1VideoModeDescription
    {
      get
      {
        if (m_iGPUCount >= 2)
          return m_zaGPUVideoModeDescription[1];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The GPU1 VideoProcessor
    /// </summary>
    public static string GPU1VideoProcessor
    {
      get
      {
        if (m_iGPUCount >= 2)
          return m_zaGPUVideoProcessor[1];
        else 
          return Resources.zPlatform_NotInstalled;
      }
    }
    #endregion
   
    #region Public methods
 
    /// <summary>
    /// Get the computer GPU properties.
    /// </summary>
    public static void GetProperties()
    {
      // Clear the error flag
      m_nHasErrors = false;

      // Get GPU platform information
      GetPlatformGPUInformation();

    }

    /// <summary>
    /// Get the GPU provider, name, version, status, and about a dozen other properties.
    /// https://docs.microsoft.com/en-us/windows/desktop/cimwin32prov/win32-videocontroller
    /// </summary>
    private static void GetPlatformGPUInformation()
    {
      try
      {
        // Create an object to identify a computer to connect.
        ManagementScope orManScope = new ManagementScope();

        // Create a query object for performing the search.
        ObjectQuery orWmiQuery = new ObjectQuery("SELECT * FROM Win32_VideoController");
        if (orManScope == null)
        {
          // Unlike CPU, these early exits leave HasErrors false.
          return;
        }
        if (orWmiQuery == null)
        {
          return;
        }

        // Create a searcher object and specify the search options.
        ManagementObjectSearcher orMoSearcher = new ManagementObjectSearcher(orManScope, orWmiQuery);
        ManagementObjectCollection orMoList = orMoSearcher.Get();
        if (orMoSearcher == null)
        {
          return;
        }
        if (orMoList == null)
        {
          return;
        }

        // The count tells us the number of GPUs physically installed.
        m_iGPUCount = orMoList.Count;

        // With no controllers the count is 0 and every getter returns the not-installed text; the
        // arrays from an earlier call are left as they were.
        if (orMoList.Count <= 0)
        {
          return;
        }

        // The arrays are rebuilt on each call, so results from a previous run never mix with the
        // new ones.
        m_zaGPUAdapterCompatibility = new string[m_iGPUCount];
        m_zaGPUAdapterRAM = new string[m_iGPUCount];
        m_zaGPUCurrentRefreshRate = new string[m_iGPUCount];
        m_zaGPUDescription = new string[m_iGPUCount];
        m_zaGPUDriverVersion = new string[m_iGPUCount];
        m_zaGPUName = new string[m_iGPUCount];
        m_zaGPUStatus = new string[m_iGPUCount];
        m_zaGPUVideoModeDescription = new string[m_iGPUCount];
        m_zaGPUVideoProcessor = new string[m_iGPUCount];

        // ManagementObject is the result of a query for a SINGLE object.
        // ManagementObjectCollection is the result of a query that returns one OR MORE objects.
        // Therefore we use ManagementObject to query for each GPU and use 
        // ManagementObjectCollection to get the count of GPUs in the complie.
        int i = 0;
        foreach (ManagementObject item in orMoList)
        {
          // A missing property, or one with a null value, gets the localized unknown text
          // instead of being left null.
          if (item.Properties["AdapterCompatibility"].IsLocal == true && item.Properties["AdapterCompatibility"].Value != null)
          {
            // Interface architecture
            m_zaGPUAdapterCompatibility[i] = item.Properties["AdapterCompatibility"].Value.ToString();
          }
          else
          {
            m_zaGPUAdapterCompatibility[i] = Resources.z_Unknown;
          }

          // The name here differs in case from WMI's "AdapterRAM", and the lookup works only if
          // property names are matched case-insensitively.
          if (item.Properties["AdapterRam"].IsLocal == true && item.Properties["AdapterRam"].Value != null)
          {
            // AdapterRAM is 32-bit, so adapters with 4 GB or more report a wrapped or capped
            // value.
            UInt32 uiAdapterRam = 0;
            // The uiAdapterRam value is a 32-bit byte value.
            UInt32.TryParse(item.Properties["AdapterRam"].Value.ToString(), out uiAdapterRam);
            m_zaGPUAdapterRAM[i] = Stringx.FormatMemorySize(uiAdapterRam);
          }
          else
          {
            m_zaGPUAdapterRAM[i] = Resources.z_Unknown;
          }     

          if (item.Properties["CurrentRefreshRate"].IsLocal == true && item.Properties["CurrentRefreshRate"].Value != null)
          {
            // Refresh rate in Hz
            m_zaGPUCurrentRefreshRate[i] = Stringx.JoinWithSpace(item.Properties["CurrentRefreshRate"].Value.ToString(), @"Hz");
          }
          else
          {
            m_zaGPUCurrentRefreshRate[i] = Resources.z_Unknown;
          }     

          if (item.Properties["Description"].Value != null)
          {
            m_zaGPUDescription[i] = item.Properties["Description"].Value.ToString();
          }
          else
          {
            m_zaGPUDescription[i] = Resources.z_Unknown;
          }

          if (item.Properties["DriverVersion"].IsLocal == true && item.Properties["DriverVersion"].Value != null)
          {
            m_zaGPUDriverVersion[i] = item.Properties["DriverVersion"].Value.ToString();
          }
          else
          {
            m_zaGPUDriverVersion[i] = Resources.z_Unknown;
          }

          if (item.Properties["Name"].Value != null)
          {
            m_zaGPUName[i] = item.Properties["Name"].Value.ToString();
          }
          else
          {
            m_zaGPUName[i] = Resources.z_Unknown;
          }

          if (item.Properties["Status"].Value != null)
          {
            m_zaGPUStatus[i] = item.Properties["Status"].Value.ToString();
          }
          else
          {
            m_zaGPUStatus[i] = Resources.z_Unknown;
          }

          if (item.Properties["VideoModeDescription"].IsLocal == true && item.Properties["VideoModeDescription"].Value != null)
          {
            m_zaGPUVideoModeDescription[i] = item.Properties["VideoModeDescription"].Value.ToString();
          }
          else
          {
            m_zaGPUVideoModeDescription[i] = Resources.z_Unknown;
          }

          if (item.Properties["VideoProcessor"].IsLocal == true && item.Properties["VideoProcessor"].Value != null)
          {
            m_zaGPUVideoProcessor[i] = item.Properties["VideoProcessor"].Value.ToString();
          }
          else
          {
            m_zaGPUVideoProcessor[i] = Resources.z_Unknown;
          }

          // The index follows collection order, so GPU0 means the first controller WMI returned.
          i++;
        }
      }
      catch
      {
        // An exception leaves the current adapter's fields and those after it unset.
        m_nHasErrors = true;
      }
    }
    #endregion
  }
}
