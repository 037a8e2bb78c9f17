using System;
using System.Management;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Platform
{
/// <summary>
/// Retrieves CPU informaton to get the current processor(s) manufacturer,
/// family, speed, and number of processor cores and logical processors.
/// </summary>
  internal static class CPU
  {
    #region Private data members
    private static bool m_nHasErrors;
    /// <summary>
    /// Count of Win32_Processor instances, which are physical packages rather than cores.
    /// </summary>
    private static int m_iCPUCount;           // The number of CPUs (or cores)
    private static string[] m_zaCPUManufacturer;
    private static string[] m_zaCPUName;      // Example: Intel...2600 2.50Ghz
    private static string[] m_zaCPUFamily;
    private static UInt32[] m_uiaCPUMaxClockSpeed;
    private static UInt32[] m_uiaNumberOfCores;
    private static UInt32[] m_uiaNumberOfLogicalProcessors;
    private static string[] m_zaCPUInformation;
    private static int m_iCPUTotalPhysicalCores;  // Number of physical cores
    private static int m_iCPUTotalLogicalCores;   // Number of logical cores
    private static int m_iCPUsThreadCount;        // Number of logical threads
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
    /// The CPU count which represents the number of physical components
    /// in the computer.
    /// </summary>
    public static int CPUCount
    {
      get { return m_iCPUCount; }
    }

    /// <summary>
    /// The aggregate total number of physical processor cores.
    /// </summary>
    public static int CPUTotalPhysicalCores
    {
      get { return m_iCPUTotalPhysicalCores; }
    }

    /// <summary>
    /// The aggregate total number of logical processor cores.
    /// </summary>
    public static int CPUTotalLogicalCores
    {
      get { return m_iCPUTotalLogicalCores; }
    }

    /// <summary>
    /// Gets the number of CPU logical threads.
    /// </summary>
    public static string CPUThreads
    {
      // Combines the thread count with localized text, such as "8" followed by the
      // logical-processor label.
      get { return Stringx.JoinWithSpace(m_iCPUsThreadCount.ToString(), Resources.zPlatform_CPU_LogicalProcessors); }
    }

    /// <summary>
    /// Gets the number of CPU logical threads.
    /// </summary>
    public static int CPUThreadCount
    {
      get { return m_iCPUsThreadCount; }
    }

    /// <summary>
    /// The CPU0 name (brand)
    /// </summary>
    public static string CPU0Name
    {
      get
      {
        // The count check guards the array read; until GetProperties succeeds the count is 0 and
        // the not-installed text is returned.
        if (m_iCPUCount >= 1)
          return m_zaCPUName[0];
        return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The CPU0 information including its manufacturer, the maximum
    /// clock speed, and the number of cores (and logical processors).
    /// </summary>
    public static string CPU0Information
    {
      get
      {
        if (m_iCPUCount >= 1)
          return m_zaCPUInformation[0];
        return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The CPU1 name (brand)
    /// </summary>
    public static string CPU1Name
    {
      get
      {
        if (m_iCPUCount >= 2)
          return m_zaCPUName[1];
        return Resources.zPlatform_NotInstalled;
      }
    }

    /// <summary>
    /// The CPU1 information including its manufacturer, the maximum
    /// clock speed, and the number of cores (and logical processors).
    /// </summary>
    public static string CPU1Information
    {
      get
      {
        if (m_iCPUCount >= 2)
          return m_zaCPUInformation[1];
        return Resources.zPlatform_NotInstalled;
      }
    }

    #endregion

    #region Public methods
    /// <summary>
    /// Get the computer CPU properties.
    /// </summary>
    public static void GetProperties()
    {
      // Clear the error flag
      m_nHasErrors = false;

      // Get CPU platform information
      GetPlatformCPUInformation();
    }

    private static void GetPlatformCPUInformation()
    {
      try
      {
        int i = 0;

        // Create an object to identify a computer to connect.
        ManagementScope orManScope = new ManagementScope();

        // Create a query object for performing the search.
        ObjectQuery orWmiQuery = new ObjectQuery("SELECT * FROM Win32_Processor");
        // The scope defaults to the local machine's default WMI namespace.
        if (orManScope == null)
        {
          m_nHasErrors = true;
          return;
        }
        if (orWmiQuery == null)
        {
          m_nHasErrors = true;
          return;
        }

        // Create a searcher object and specify the search options.
        ManagementObjectSearcher orMoSearcher = new ManagementObjectSearcher(orManScope, orWmiQuery);
        // The query runs here, and Count below enumerates the results.
        ManagementObjectCollection orMoList = orMoSearcher.Get();
        if (orMoSearcher == null)
        {
          m_nHasErrors = true;
          return;
        }
        if (orMoList == null)
        {
          m_nHasErrors = true;
          return;
        }

        // The cpu count tells us howmany CPUs are physically installed.
        m_iCPUCount = orMoList.Count;

        // An empty result counts as an error, and the arrays keep whatever earlier values they
        // held.
        if (orMoList.Count <= 0)
        {
          m_nHasErrors = true;
          return;
        }

        m_zaCPUManufacturer = new string[m_iCPUCount];
        m_zaCPUName = new string[m_iCPUCount];
        m_zaCPUFamily = new string[m_iCPUCount];
        m_uiaCPUMaxClockSpeed = new UInt32[m_iCPUCount];
        m_uiaNumberOfCores = new UInt32[m_iCPUCount];
        m_uiaNumberOfLogicalProcessors = new UInt32[m_iCPUCount];

        // ManagementObject is the result of a query for a SINGLE object.
        // ManagementObjectCollection is the result of a query that returns one OR MORE objects.
        // Therefore we use ManagementObject to query for each CPU and use 
        // ManagementObjectCollection to get the count of CPUs in the complie.
        foreach (ManagementObject item in orMoList)
        {
          // Family
          if (item.Properties["Family"].IsLocal == true)
          {
            // A property can be present but null, and calling ToString on it throws; the catch
            // then marks the whole read as failed.
            m_zaCPUFamily[i] = item.Properties["Family"].Value.ToString();
          }

          // Manufacturer
          if (item.Properties["Manufacturer"].IsLocal == true)
          {
            m_zaCPUManufacturer[i] = item.Properties["Manufacturer"].Value.ToString();
          }

          // Maximum CPU speed
          if (item.Properties["MaxClockSpeed"].IsLocal == true)
          {
            // A failed parse leaves the slot at 0, which later shows as "0.0 GHz".
            UInt32.TryParse(item.Properties["MaxClockSpeed"].Value.ToString(), out m_uiaCPUMaxClockSpeed[i]);
          }
 
          // Name
          if (item.Properties["Name"].IsLocal == true)
          {
            m_zaCPUName[i] = item.Properties["Name"].Value.ToString();
          }

          // NumberOfCores
          if (item.Properties["NumberOfCores"].IsLocal == true)
          {
            UInt32.TryParse(item.Properties["NumberOfCores"].Value.ToString(), out m_uiaNumberOfCores[i]);
          }
    
          // NumberOfLogicalProcessors
          if (item.Properties["NumberOfLogicalProcessors"].IsLocal == true)
          {
            UInt32.TryParse(item.Properties["NumberOfLogicalProcessors"].Value.ToString(), out m_uiaNumberOfLogicalProcessors[i]);
          }
  
          // The index stays in step with the arrays because they were sized from the same
          // collection count.
          i++;
        }
        

        // Massage the names so they do not exceed two lines in the dialog.
        i = 0;
        while (i < m_iCPUCount)
        {
          // A CPU name left null because its property was missing would throw here.
          m_zaCPUName[i] = m_zaCPUName[i].Replace("(R)", "®");
          m_zaCPUName[i] = m_zaCPUName[i].Replace("(TM)", "™");
          m_zaCPUName[i] = m_zaCPUName[i].Replace("(tm)", "™");
          // Each pass halves runs of spaces, so five passes shrink runs of up to 32 spaces to one.
          m_zaCPUName[i] = m_zaCPUName[i].Replace("  ", " ");
          m_zaCPUName[i] = m_zaCPUName[i].Replace("  ", " ");
          m_zaCPUName[i] = m_zaCPUName[i].Replace("  ", " ");
          m_zaCPUName[i] = m_zaCPUName[i].Replace("  ", " ");
          m_zaCPUName[i] = m_zaCPUName[i].Replace("  ", " ");
          i++;
        }

        // Get information for each CPU.
        m_zaCPUInformation = new string[m_iCPUCount];
        i = 0;
        while (i < m_iCPUCount)
        {
          // Example: "Intel, 3.20 GHz, 2 Cores, 2 Threads"
          string zStrA = m_zaCPUManufacturer[i] + ", ";
          // The clock is in MHz, so 3200 is shown as "3.2 GHz" and 2530 as "2.53 GHz".
          string zStrB = string.Format("{0:0.0#}", m_uiaCPUMaxClockSpeed[i] / 1000.0) + " GHz, ";
          string zStrC = m_uiaNumberOfCores[i].ToString() + " Cores, ";
          string zStrD = m_uiaNumberOfLogicalProcessors[i].ToString() + " Threads";
          m_zaCPUInformation[i] = zStrA + zStrB + zStrC + zStrD;
          i++;
        }

        // Platform totals
        UInt32 uiPlatformPhysicalCores = 0;
        // Counts are summed over every processor package, so two 4-core packages give 8.
        UInt32 uiPlatformLogicalCores = 0;
        i = 0;
        while (i < m_iCPUCount)
        {
          uiPlatformPhysicalCores += m_uiaNumberOfCores[i];
          uiPlatformLogicalCores += m_uiaNumberOfLogicalProcessors[i];
          i++;
        }

        // Number of physical cores
        m_iCPUTotalPhysicalCores = (int)uiPlatformPhysicalCores;

        // Number of logical cores
        m_iCPUTotalLogicalCores = (int)uiPlatformLogicalCores;

        // Number of threads for this architecture is the same as number of logical cores.
        m_iCPUsThreadCount = (int)uiPlatformLogicalCores;
      }
      catch
      {
        // An exception partway through leaves some fields updated and others unchanged.
        m_nHasErrors = true;
      }
    }
    #endregion
  }
}
