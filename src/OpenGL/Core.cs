/*
 * Works in two phases. Initialize makes a throwaway context on a given window, fills the static
 * fields that the read-only properties expose, and looks up extension entry points while that
 * context is current; its finally block deletes the context on every path. Each viewport then
 * calls CreateRenderContext, makes the context current itself, and later hands both handles back
 * to DeleteRenderContext with the same window. The view helpers only multiply onto the current
 * matrix, so the caller picks the matrix mode and loads identity first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.OpenGL
{
    /// <summary>Owns the OpenGL rendering contexts: checks at start that a context can be made and reads what the driver offers,
    /// makes and deletes the per-panel contexts, and sets up the view and projection matrices.</summary>
    internal static class Core
    {
        #region Variables

        /// <summary>Oldest OpenGL version the viewports work with (vertex arrays, texture objects).</summary>
        private const float OPENGL_VERSION_MINIMUM = 1.1f;
        /// <summary>Smallest largest-texture size the viewports work with.</summary>
        private const int TEXTURE_SIZE_MINIMUM = 1024;

        /// <summary>
        /// These hold zero, empty strings and an empty array until Initialize reaches the step that
        /// reads each one. A failed Initialize keeps whatever was read before the failure.
        /// </summary>
        private static float    m_fVersion;
        private static string   m_zVersionString  = string.Empty;
        private static string   m_zVendorString   = string.Empty;
        private static string   m_zRendererString = string.Empty;
        /// <summary>
        /// Starts empty rather than null, so ExtensionsCount and IsExtensionSupported work before
        /// Initialize and simply report nothing.
        /// </summary>
        private static string[] m_zaExtensions    = new string[0];

        /// <summary>
        /// Index returned by ChoosePixelFormat; 0 means no format was set.
        /// </summary>
        private static int   m_iPixelFormatIndex;
        /// <summary>
        /// Only colour, depth and stencil bits are compared; accumulation bits are read but not
        /// checked.
        /// </summary>
        private static bool  m_nDesiredPixelFormat;
        private static bool  m_nPFDIsHardware;
        private static int   m_iPFDColorBits;
        private static int   m_iPFDDepthBits;
        private static int   m_iPFDStencilBits;
        private static int   m_iPFDAccumBits;
        /// <summary>
        /// Bit depth of the primary screen, not of the screen the test window is on.
        /// </summary>
        private static int   m_iScreenColorBits;
        private static int   m_iTextureSizeMaximum;
        private static float m_fPointSizeMinimum;
        private static float m_fPointSizeMaximum;
        private static float m_fPointSizeGranularity;
        private static float m_fLineWidthMinimum;
        private static float m_fLineWidthMaximum;
        private static float m_fLineWidthGranularity;

        #endregion Variables

        #region Properties

        public static float    Version              { get { return m_fVersion; } }
        public static string   VersionString        { get { return m_zVersionString; } }
        public static string   VendorString         { get { return m_zVendorString; } }
        public static string   RendererString       { get { return m_zRendererString; } }
        public static string[] Extensions           { get { return m_zaExtensions; } }
        public static int      ExtensionsCount      { get { return m_zaExtensions.Length; } }
        public static int      PixelFormatIndex     { get { return m_iPixelFormatIndex; } }
        /// <summary>Whether the pixel format has every bit count that was asked for.</summary>
        public static bool     DesiredPixelFormat   { get { return m_nDesiredPixelFormat; } }
        public static bool     PFDIsHardware        { get { return m_nPFDIsHardware; } }
        public static int      PFDColorBits         { get { return m_iPFDColorBits; } }
        public static int      PFDDepthBits         { get { return m_iPFDDepthBits; } }
        public static int      PFDStencilBits       { get { return m_iPFDStencilBits; } }
        public static int      PFDAccumBits         { get { return m_iPFDAccumBits; } }
        public static int      ScreenColorBits      { get { return m_iScreenColorBits; } }
        public static int      TextureSizeMaximum   { get { return m_iTextureSizeMaximum; } }
        public static float    PointSizeMinimum     { get { return m_fPointSizeMinimum; } }
        public static float    PointSizeMaximum     { get { return m_fPointSizeMaximum; } }
        public static float    PointSizeGranularity { get { return m_fPointSizeGranularity; } }
        public static float    LineWidthMinimum     { get { return m_fLineWidthMinimum; } }
        public static float    LineWidthMaximum     { get { return m_fLineWidthMaximum; } }
        public static float    LineWidthGranularity { get { return m_fLineWidthGranularity; } }

        #endregion Properties

        #region Context

        /// <summary>The pixel format every viewport asks for: RGBA, double buffered, 24-bit colour, 24-bit depth, 8-bit stencil.</summary>
        private static API.PIXELFORMATDESCRIPTOR DesiredDescriptor()
        {
            // 40 is the byte size of PIXELFORMATDESCRIPTOR. Fields not set here stay zero, so no
            // alpha, accumulation or auxiliary bits are asked for.
            API.PIXELFORMATDESCRIPTOR pfd = new API.PIXELFORMATDESCRIPTOR();
            pfd.nSize        = 40;
            pfd.nVersion     = 1;
            pfd.dwFlags      = API.PFD_DRAW_TO_WINDOW | API.PFD_SUPPORT_OPENGL | API.PFD_DOUBLEBUFFER;
            pfd.iPixelType   = API.PFD_TYPE_RGBA;
            pfd.cColorBits   = 24;
            pfd.cDepthBits   = 24;
            pfd.cStencilBits = 8;
            pfd.iLayerType   = API.PFD_MAIN_PLANE;
            return pfd;
        }

        /// <summary>Chooses and sets the desired pixel format on a device context; returns the format index, 0 on failure.</summary>
        private static int SetPixelFormat(IntPtr hDC, out API.PIXELFORMATDESCRIPTOR pfdChosen)
        {
            API.PIXELFORMATDESCRIPTOR pfd = DesiredDescriptor();
            pfdChosen = new API.PIXELFORMATDESCRIPTOR();

            // ChoosePixelFormat returns the closest format the driver has, which may have fewer
            // bits than asked for; 0 means none.
            int iFormat = API.GDI32_ChoosePixelFormat(hDC, ref pfd);
            if (iFormat == 0) { return 0; }
            // The chosen format is described before it is set, so the caller sees its real bit
            // counts rather than the requested ones. On failure pfdChosen may be partly filled, so
            // callers test the returned index first.
            if (API.GDI32_DescribePixelFormat(hDC, iFormat, 40, ref pfdChosen) == 0) { return 0; }
            // Windows allows a window's pixel format to be set only once, so the window given to
            // Initialize keeps this format after its test context is gone.
            if (API.GDI32_SetPixelFormat(hDC, iFormat, ref pfd) == 0) { return 0; }
            return iFormat;
        }

        /// <summary>Checks that a rendering context can be made on a window and reads the OpenGL environment: version, vendor,
        /// renderer, extensions, pixel format and limits. The context is deleted again afterwards.</summary>
        /// <param name="hWnd">Handle of a window to make the test context on.</param>
        /// <returns>False when no usable context can be made; the program cannot show any viewport then.</returns>
        public static bool Initialize(IntPtr hWnd)
        {
            // Both start at zero so the finally block releases only what was actually obtained.
            IntPtr hDC  = IntPtr.Zero;
            IntPtr hGLRC = IntPtr.Zero;
            MethodBase method = MethodBase.GetCurrentMethod();

            try
            {
                // Read first, so this value is set even when the context checks below fail.
                m_iScreenColorBits = System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel;

                hDC = API.USER32_GetDC(hWnd);
                if (hDC == IntPtr.Zero)
                {
                    DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_GetDeviceContextError);
                    return false;
                }
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_GotDeviceContext);

                API.PIXELFORMATDESCRIPTOR pfd;
                m_iPixelFormatIndex = SetPixelFormat(hDC, out pfd);
                if (m_iPixelFormatIndex == 0)
                {
                    DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_NoPixelFormatError);
                    return false;
                }
                API.PIXELFORMATDESCRIPTOR pfdDesired = DesiredDescriptor();
                m_iPFDColorBits       = pfd.cColorBits;
                m_iPFDDepthBits       = pfd.cDepthBits;
                m_iPFDStencilBits     = pfd.cStencilBits;
                m_iPFDAccumBits       = pfd.cAccumBits;
                // A format counts as hardware when it is not the generic software format, or when
                // it is generic but flagged as accelerated.
                m_nPFDIsHardware      = (pfd.dwFlags & API.PFD_GENERIC_FORMAT) == 0 || (pfd.dwFlags & API.PFD_GENERIC_ACCELERATED) != 0;
                // For example, a format with 24-bit colour and 16-bit depth makes this false, yet
                // Initialize carries on; only a missing format is an error.
                m_nDesiredPixelFormat = pfd.cColorBits >= pfdDesired.cColorBits && pfd.cDepthBits >= pfdDesired.cDepthBits && pfd.cStencilBits >= pfdDesired.cStencilBits;
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_GotPixelFormatDescriptor);

                hGLRC = API.OpenGL32_wglCreateContext(hDC);
                if (hGLRC == IntPtr.Zero)
                {
                    DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_CreateRenderContextError);
                    return false;
                }
                // The glGet calls below need a current context; without one they return nothing
                // useful.
                if (API.OpenGL32_wglMakeCurrent(hDC, hGLRC) == 0)
                {
                    DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, Resources.zOpenGL_Core_MakeRenderContextCurrentError);
                    return false;
                }
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_CreateRenderContext);

                m_zVendorString   = API.OpenGL32_glGetString(API.GL_VENDOR);
                m_zRendererString = API.OpenGL32_glGetString(API.GL_RENDERER);
                m_zVersionString  = API.OpenGL32_glGetString(API.GL_VERSION);
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_GotOpenGLStrings);

                // A version string such as "1.1.0" parses to 1.1 and passes; "1.0" stops here.
                m_fVersion = ParseVersion(m_zVersionString);
                if (m_fVersion < OPENGL_VERSION_MINIMUM)
                {
                    DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_OpenGLVersionError);
                    return false;
                }

                // Each extension once, in the order the driver lists them.
                List<string> zlExtensions = new List<string>();
                // RemoveEmptyEntries drops the empty pieces left by doubled or trailing spaces. If
                // the call returns null, Split throws and the catch turns it into a false result.
                foreach (string zExtension in API.OpenGL32_glGetString(API.GL_EXTENSIONS).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!zlExtensions.Contains(zExtension)) { zlExtensions.Add(zExtension); }
                }
                m_zaExtensions = zlExtensions.ToArray();
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_GotOpenGLExtensionStrings);

                // GL_MAX_TEXTURE_SIZE gives one value; only the first element is read.
                int[] iaValue = new int[2];
                API.OpenGL32_glGetIntegerv(API.GL_MAX_TEXTURE_SIZE, iaValue);
                m_iTextureSizeMaximum = iaValue[0];
                // A driver whose largest texture is under 1024 pixels fails the check; for
                // example, 512 ends Initialize here.
                if (m_iTextureSizeMaximum < TEXTURE_SIZE_MINIMUM)
                {
                    DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_TextureSizeError);
                    return false;
                }

                // The range queries fill two floats (smallest, largest) and the granularity
                // queries fill one, so the same array is reused and only element 0 is read for
                // granularity.
                float[] faValue = new float[2];
                API.OpenGL32_glGetFloatv(API.GL_POINT_SIZE_RANGE, faValue);
                m_fPointSizeMinimum = faValue[0];
                m_fPointSizeMaximum = faValue[1];
                API.OpenGL32_glGetFloatv(API.GL_POINT_SIZE_GRANULARITY, faValue);
                m_fPointSizeGranularity = faValue[0];
                API.OpenGL32_glGetFloatv(API.GL_LINE_WIDTH_RANGE, faValue);
                m_fLineWidthMinimum = faValue[0];
                m_fLineWidthMaximum = faValue[1];
                API.OpenGL32_glGetFloatv(API.GL_LINE_WIDTH_GRANULARITY, faValue);
                m_fLineWidthGranularity = faValue[0];
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_GotEnvironmentProperties);

                // The extension entry points are looked up while a context is current.
                Extension.GetExtensionVBO();
                Extension.GetExtensionPointParameters();
                Extension.GetExtensionSwapInterval();

                // The finally block still runs, so the test context is deleted even on success;
                // viewports must make their own through CreateRenderContext.
                return true;
            }
            catch (Exception exception)
            {
                DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, exception.Message);
                return false;
            }
            finally
            {
                // Runs on every return and on exceptions, releasing and clearing both handles.
                DeleteRenderContext(hWnd, ref hDC, ref hGLRC);
            }
        }

        /// <summary>Reads "major.minor" from the start of the GL version string; 0 when there is none.</summary>
        private static float ParseVersion(string zVersion)
        {
            // Null or empty strings give 0, which fails the minimum version check.
            if (string.IsNullOrEmpty(zVersion)) { return 0.0f; }

            int iLength = 0;
            int iDots = 0;
            // Takes leading digits and at most one dot, so "4.6.0 x" keeps "4.6". The
            // post-increment runs only on a dot: it lets the first dot through and stops at the
            // second. A string that starts with text keeps nothing, and the empty substring fails
            // to parse, giving 0.
            while (iLength < zVersion.Length && (char.IsDigit(zVersion[iLength]) || (zVersion[iLength] == '.' && iDots++ == 0)))
            {
                iLength++;
            }

            float fVersion;
            // InvariantCulture keeps the dot as the decimal separator whatever the user's locale.
            return float.TryParse(zVersion.Substring(0, iLength), NumberStyles.Float, CultureInfo.InvariantCulture, out fVersion) ? fVersion : 0.0f;
        }

        /// <summary>Makes a rendering context for a window with the program's pixel format. The caller makes it current.</summary>
        /// <param name="hWnd">Window to draw into.</param>
        /// <param name="hDC">Gets the window's device context.</param>
        /// <param name="hGLRC">Gets the rendering context.</param>
        /// <returns>True when both were made.</returns>
        public static bool CreateRenderContext(IntPtr hWnd, ref IntPtr hDC, ref IntPtr hGLRC)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            try
            {
                // Each call gets the window's own DC. On each checked failure after this point the
                // DC is released and hDC is zeroed before returning.
                hDC = API.USER32_GetDC(hWnd);
                if (hDC == IntPtr.Zero)
                {
                    DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, Resources.zOpenGL_Core_Initialize_EventLog_GetDeviceContextError);
                    return false;
                }

                API.PIXELFORMATDESCRIPTOR pfd;
                if (SetPixelFormat(hDC, out pfd) == 0)
                {
                    DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, Resources.zOpenGL_Core_CreateRenderContext_SetFormatError);
                    API.USER32_ReleaseDC(hWnd, hDC);
                    hDC = IntPtr.Zero;
                    return false;
                }

                // Needs the pixel format set just above; hGLRC stays zero on failure.
                hGLRC = API.OpenGL32_wglCreateContext(hDC);
                if (hGLRC == IntPtr.Zero)
                {
                    DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, Resources.zOpenGL_Core_CreateRenderContextError);
                    API.USER32_ReleaseDC(hWnd, hDC);
                    hDC = IntPtr.Zero;
                    return false;
                }

                // Both handles now belong to the caller, who passes them, with the same hWnd, to
                // DeleteRenderContext.
                return true;
            }
            catch (Exception exception)
            {
                DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_OpenGL, method, exception.Message);
                return false;
            }
        }

        /// <summary>Deletes a rendering context made by CreateRenderContext and releases the device context.</summary>
        public static void DeleteRenderContext(IntPtr hWnd, ref IntPtr hDC, ref IntPtr hGLRC)
        {
            try
            {
                if (hGLRC != IntPtr.Zero)
                {
                    // Clears the thread's current context first, so the deleted context is not
                    // left current.
                    API.OpenGL32_wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);
                    API.OpenGL32_wglDeleteContext(hGLRC);
                    DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Core_Initialize_EventLog_ReleaseRenderContext);
                }
                if (hDC != IntPtr.Zero)
                {
                    // ReleaseDC needs the window the DC came from, so hWnd is passed along with
                    // the handles.
                    API.USER32_ReleaseDC(hWnd, hDC);
                    DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Core_Initialize_EventLog_ReleaseDeviceContext);
                }
            }
            catch (Exception exception)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), exception.Message);
            }

            // Zeroed after the try, so even if a call threw, a second call finds nothing to
            // release. Zero handles on entry do nothing but get cleared.
            hGLRC = IntPtr.Zero;
            hDC = IntPtr.Zero;
        }

        /// <summary>Whether the driver lists an extension.</summary>
        public static bool IsExtensionSupported(string zExtension)
        {
            // Exact, case-sensitive match on a whole extension name; always false before
            // Initialize has filled the list.
            return Array.IndexOf(m_zaExtensions, zExtension) >= 0;
        }

        #endregion Context

        #region View

        /// <summary>Sets the colour glClear fills the colour buffer with.</summary>
        public static void ClearColor(System.Drawing.Color color)
        {
            // Colour bytes 0 to 255 become 0 to 1; for example, R 128 gives about 0.502.
            API.OpenGL32_glClearColor(color.R / 255.0f, color.G / 255.0f, color.B / 255.0f, color.A / 255.0f);
        }

        /// <summary>Multiplies the current matrix by a perspective projection.</summary>
        /// <param name="dFieldOfView">Vertical field of view in degrees.</param>
        /// <param name="dAspectRatio">Width divided by height.</param>
        /// <param name="dNear">Distance of the near clip plane.</param>
        /// <param name="dFar">Distance of the far clip plane.</param>
        public static void SetPerspective(double dFieldOfView, double dAspectRatio, double dNear, double dFar)
        {
            // PI/360 both converts degrees to radians and halves the angle. A 45 degree view with
            // near 1 gives top = tan(22.5°) ≈ 0.414, and aspect 2 makes right ≈ 0.828. glFrustum
            // rejects a near or far distance of zero or less.
            double dTop = dNear * System.Math.Tan(dFieldOfView * System.Math.PI / 360.0);
            double dRight = dTop * dAspectRatio;
            API.OpenGL32_glFrustum(-dRight, dRight, -dTop, dTop, dNear, dFar);
        }

        /// <summary>Multiplies the current matrix by a view from an eye point towards the origin, Y up.</summary>
        public static void LookAt(double dEyeX, double dEyeY, double dEyeZ)
        {
            LookAt(dEyeX, dEyeY, dEyeZ, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0);
        }

        /// <summary>Multiplies the current matrix by a view from an eye point towards a centre point with an up direction.</summary>
        public static void LookAt(double dEyeX, double dEyeY, double dEyeZ, double dCenterX, double dCenterY, double dCenterZ, double dUpX, double dUpY, double dUpZ)
        {
            // Forward
            double fx = dCenterX - dEyeX, fy = dCenterY - dEyeY, fz = dCenterZ - dEyeZ;
            double d = System.Math.Sqrt(fx * fx + fy * fy + fz * fz);
            // An eye on the centre gives no direction, so the matrix is left untouched.
            if (d == 0.0) { return; }
            fx /= d; fy /= d; fz /= d;

            // Side = forward x up
            double sx = fy * dUpZ - fz * dUpY, sy = fz * dUpX - fx * dUpZ, sz = fx * dUpY - fy * dUpX;
            d = System.Math.Sqrt(sx * sx + sy * sy + sz * sz);
            // An up vector parallel to the view direction gives a zero side vector, and the matrix
            // is again left untouched.
            if (d == 0.0) { return; }
            sx /= d; sy /= d; sz /= d;

            // Up = side x forward
            double ux = sy * fz - sz * fy, uy = sz * fx - sx * fz, uz = sx * fy - sy * fx;

            // Column-major
            double[] m = { sx, ux, -fx, 0.0,
                           sy, uy, -fy, 0.0,
                           sz, uz, -fz, 0.0,
                           0.0, 0.0, 0.0, 1.0 };
            // Each column of this array holds the x, y or z part of side, recomputed up and
            // negated forward, so those vectors form the rotation's rows. Up is rebuilt as side ×
            // forward so the three axes are perpendicular.
            API.OpenGL32_glMultMatrixd(m);
            // The translation is multiplied after the rotation, so it acts on vertices first,
            // moving the eye to the origin before rotating.
            API.OpenGL32_glTranslatef((float)-dEyeX, (float)-dEyeY, (float)-dEyeZ);
        }

        #endregion View
    }
}
