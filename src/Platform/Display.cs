using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace QUAMERA.HMES.Platform
{
  /// <summary>
  /// Retrieves the video DPIs.
  /// </summary>
  internal static class Display
  {
    #region Non-Managed API
    [DllImport("User32.dll")]
    static extern IntPtr MonitorFromPoint([In]System.Drawing.Point pt, [In]uint dwFlags);
    /// <summary>
    /// Shcore.dll ships with Windows 8.1 and later, so on older systems this call throws and is
    /// caught below.
    /// </summary>
    [DllImport("Shcore.dll")]
    static extern Int32 GetDpiForMonitor([In]IntPtr hmonitor, [In]Display.EMonitorDpiType dpiType, [Out]out uint dpiX, [Out]out uint dpiY);

    // https://pinvoke.net/default.aspx/Constants/MDT.html
    // https://pinvoke.net/default.aspx/Enums/MONITOR_DPI_TYPE.html
    private enum EMonitorDpiType
    {
      /// <summary>
      /// The values must match the native MONITOR_DPI_TYPE because they are passed straight to
      /// GetDpiForMonitor.
      /// </summary>
      Effective = 0,
      Angular = 1,
      Raw = 2,
      Default = 3
    };
    private const uint MONITOR_DEFAULTTONULL = 0x00000000;
    private const uint MONITOR_DEFAULTTOPRIMARY = 0x00000001;
    private const uint MONITOR_DEFAULTTONEAREST = 0x00000002;

    /// <summary>
    /// Retrieves the specified value from the display device context.
    /// </summary>
    [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Auto)]
    public static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

    private static int m_iDPIXAngular;
    private static int m_iDPIYAngular;
    private static int m_iDPIXEffective;
    private static int m_iDPIYEffective;
    private static int m_iDPIXRaw;
    private static int m_iDPIYRaw;
    #endregion

    #region Device Context
    /// <summary>
    /// LOGPIXELSX returns the Number of pixels per logical inch along the 
    /// screen width. In a system with multiple display monitors,
    /// this value is the same for all monitors.
    /// </summary>
    private const int LOGPIXELSX = 88;
    /// <summary>
    /// LOGPIXELSY returns the Number of pixels per logical inch along the 
    /// screen height. In a system with multiple display monitors,
    /// this value is the same for all monitors.
    /// </summary>
    private const int LOGPIXELSY = 90;
    #endregion

    #region Logical pixels
    private static int m_iDPIXLogical;    // LOGPIXELSX
    private static int m_iDPIYLogical;    // LOGPIXELSY
    #endregion

    private static bool m_nHasErrors;

    #region Public Properties
    /// <summary>
    /// An indicator that one or more methods have failed.
    /// Test for errors after calling GetProperties.
    /// </summary>
    public static bool HasErrors
    {
      get { return (m_nHasErrors); }
    }

    public static int DPIXAngular
    {
      get { return m_iDPIXAngular; }
    }

    public static int DPIYAngular
    {
      get { return m_iDPIYAngular; }
    }

    public static int DPIXEffective
    {
      get { return m_iDPIXEffective; }
    }

    public static int DPIYEffective
    {
      get { return m_iDPIYEffective; }
    }

    public static int DPIXLogical
    {
      get { return m_iDPIXLogical; }
    }

    public static int DPIYLogical
    {
      get { return m_iDPIYLogical; }
    }

    public static int DPIXRaw
    {
      get { return m_iDPIXRaw; }
    }

    public static int DPIYRaw
    {
      get { return m_iDPIYRaw; }
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Get the computer display properties.
    /// </summary>
    public static void GetProperties()
    {
      // Clear the error flag
      m_nHasErrors = false;

      //
      // Platform display
      //

      GetPlatformDisplayInformation();
    }
    #endregion

    #region Protected Methods
    private static void GetPlatformDisplayInformation()
    {
      try
      {
        UInt32 uiDPIX;
        UInt32 uiDPIY;

        // Point where the primary screen (top left corner) is left = 0, top = 0
        // Point that we will pass to MonitorFromPoint
        System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.PrimaryScreen;
        // The point sits one pixel inside the primary screen's top-left corner so it falls on that
        // monitor; the nearest-monitor flag avoids getting a null handle.
        IntPtr hPrimaryScreen = Display.MonitorFromPoint(new Point(screen.Bounds.Left + 1, screen.Bounds.Top + 1), MONITOR_DEFAULTTONEAREST);

        // The HRESULT is ignored, so on failure the outputs are whatever the call wrote, possibly
        // zeros.
        Display.GetDpiForMonitor(hPrimaryScreen, Display.EMonitorDpiType.Angular, out uiDPIX, out uiDPIY);
        m_iDPIXAngular = (int)uiDPIX;
        m_iDPIYAngular = (int)uiDPIY;

        Display.GetDpiForMonitor(hPrimaryScreen, Display.EMonitorDpiType.Effective, out uiDPIX, out uiDPIY);
        m_iDPIXEffective = (int)uiDPIX;
        m_iDPIYEffective = (int)uiDPIY;

        Display.GetDpiForMonitor(hPrimaryScreen, Display.EMonitorDpiType.Raw, out uiDPIX, out uiDPIY);
        m_iDPIXRaw = (int)uiDPIX;
        m_iDPIYRaw = (int)uiDPIY;

        // Create a graphics object based on the UI thread's primary display (whose handle is null).
        using (Graphics graphics = Graphics.FromHwnd(System.IntPtr.Zero))
        {
          // The HDC must be released before the Graphics object is disposed; calling Graphics
          // methods while it is held would throw.
          IntPtr iDisplayHdc = graphics.GetHdc();

          // The logical DPI reflects the system scale and is the same for every monitor.
          m_iDPIXLogical = Display.GetDeviceCaps(iDisplayHdc, LOGPIXELSX);
          m_iDPIYLogical = Display.GetDeviceCaps(iDisplayHdc, LOGPIXELSY);

          graphics.ReleaseHdc(iDisplayHdc);
        }
      }
      catch
      {
        // Values set before the failure are kept, so a partial result is possible.
        m_nHasErrors = true;
      }
    }
    #endregion
  }
}
