using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.OpenGL
{
    /// <summary>Supported OpenGL extension methods and functions, will silently fail if extension or extension method/function not supported.</summary>
    internal static class Extension
    {
        #region Variables

        /// <summary>Supported; ARB point parameters.</summary>
        private static bool m_nOpenGLExtensionPointParametersIsSupported = false;

        /// <summary>OpenGL point parameter one arguement function.</summary>
        private static IntPtr m_ptr_glPointParameterf = IntPtr.Zero;
        /// <summary>OpenGL point parameter one arguement function.</summary>
        private static IntPtr m_ptr_glPointParameteri = IntPtr.Zero;
        /// <summary>OpenGL point parameter vector function.</summary>
        private static IntPtr m_ptr_glPointParameterfv = IntPtr.Zero;
        /// <summary>OpenGL point parameter vector function.</summary>
        private static IntPtr m_ptr_glPointParameteriv = IntPtr.Zero;

        /// <summary>Delegate method interface for an imported point parameter function with an single floating point arugument.</summary>
        private static glPointParameterf delegate_glPointParameterf;
        /// <summary>Delegate method interface for an imported point parameter function with an single integer arugument.</summary>
        private static glPointParameteri delegate_glPointParameteri;
        /// <summary>Delegate method interface for an imported point parameter function with a floating point vector.</summary>
        private static glPointParameterfv delegate_glPointParameterfv;
        /// <summary>Delegate method interface for an imported point parameter function with an integer vector.</summary>
        private static glPointParameteriv delegate_glPointParameteriv;

        /// <summary>Supported; WGL swap intervals.</summary>
        private static bool m_nOpenGLExtensionSwapIntervalIsSupported = false;
        /// <summary>Changing the swap interval is supported by hardware or driver.</summary>
        private static bool m_nOpenGLExtensionCanSwapInterval = false;

        /// <summary>WGL get swap interval address.</summary>
        private static IntPtr m_ptr_wglGetSwapIntervalEXT = IntPtr.Zero;
        /// <summary>WGL set swap interval address.</summary>
        private static IntPtr m_ptr_wglSwapIntervalEXT = IntPtr.Zero;

        /// <summary>Delegate method interface for an imported get swap interval function.</summary>
        private static wglGetSwapIntervalEXT delegate_wglGetSwapIntervalEXT;
        /// <summary>Delegate method interface for an imported set swap interval function.</summary>
        private static wglSwapIntervalEXT delegate_wglSwapIntervalEXT;

        /// <summary>Supported; ARB vertex buffer object.</summary>
        private static bool m_nOpenGLExtensionVBOIsSupported = false;

        /// <summary>ARB generate buffer function address.</summary>
        private static IntPtr m_ptr_glGenBuffersARB = IntPtr.Zero;
        /// <summary>ARB bind buffer function address.</summary>
        private static IntPtr m_ptr_glBindBufferARB = IntPtr.Zero;
        /// <summary>ARB buffer data function address.</summary>
        private static IntPtr m_ptr_glBufferDataARB = IntPtr.Zero;
        /// <summary>ARB delete buffers function address.</summary>
        private static IntPtr m_ptr_glDeleteBuffersARB = IntPtr.Zero;

        /// <summary>Delegate method interface for an imported generate buffer function.</summary>
        private static glGenBuffersARB delegate_glGenBuffersARB;
        /// <summary>Delegate method interface for an imported bind buffer function.</summary>
        private static glBindBufferARB delegate_glBindBufferARB;
        /// <summary>Delegate method interface for an imported buffer data function.</summary>
        private static glBufferDataARB delegate_glBufferDataARB;
        /// <summary>Delegate method interface for an imported delete buffers function.</summary>
        private static glDeleteBuffersARB delegate_glDeleteBuffersARB;

        #endregion Variables

        #region Methods

        /// <summary>Fix up a replaced pointer.</summary>
        /// <param name="ptr">Pointer.</param>
        /// <returns>Pointer.</returns>
        private static IntPtr FixupPtr(IntPtr ptr)
        {
            // Besides zero, the values 1 and 2 are also treated as "not found", so these results
            // never become callable delegates. Any other value is passed through unchanged.
            if(ptr == IntPtr.Zero || ptr == new IntPtr(1) || ptr == new IntPtr(2))
            {
                return IntPtr.Zero;
            }

            return ptr;
        }

        /// <summary>Whether point parameters are supported.</summary>
        public static bool IsSupportedPointParameter
        {
            get { return(m_nOpenGLExtensionPointParametersIsSupported); }
        }

        /// <summary>This method gets support for OpenGL ARB point parameters, function pointers, and declares them as delegates, if supported.</summary>
        public static void GetExtensionPointParameters()
        {
            try
            {
                // The flag is cleared first so that any early return or exception below leaves the
                // feature reported as unsupported, even if it was supported before.
                m_nOpenGLExtensionPointParametersIsSupported = false;

                // The extension string is checked before any address is requested, because a
                // returned address alone is not relied on to prove support.
                if(!Core.IsExtensionSupported("GL_ARB_point_parameters")) { return; }

                // The entry points are looked up without the ARB suffix. Lookup needs a current
                // rendering context, so this must run after one is made current.
                m_ptr_glPointParameterf = API.OpenGL32_wglGetProcAddress("glPointParameterf");
                m_ptr_glPointParameteri = API.OpenGL32_wglGetProcAddress("glPointParameteri");
                m_ptr_glPointParameterfv = API.OpenGL32_wglGetProcAddress("glPointParameterfv");
                m_ptr_glPointParameteriv = API.OpenGL32_wglGetProcAddress("glPointParameteriv");

                // Fixup method address.
                m_ptr_glPointParameterf = FixupPtr(m_ptr_glPointParameterf);
                m_ptr_glPointParameteri = FixupPtr(m_ptr_glPointParameteri);
                m_ptr_glPointParameterfv = FixupPtr(m_ptr_glPointParameterfv);
                m_ptr_glPointParameteriv = FixupPtr(m_ptr_glPointParameteriv);

                // All four functions must resolve. If any one is missing, the feature stays off
                // and no delegates are created, which means wrappers never call a half-initialised
                // set.
                if(m_ptr_glPointParameterf == IntPtr.Zero) { return; }
                if(m_ptr_glPointParameteri == IntPtr.Zero) { return; }
                if(m_ptr_glPointParameterfv == IntPtr.Zero) { return; }
                if(m_ptr_glPointParameteriv == IntPtr.Zero) { return; }

                // Each delegate wraps the native address with the signature declared below. A
                // signature mismatch would corrupt the native call rather than throw a clear
                // error.
                delegate_glPointParameterf = (glPointParameterf)Marshal.GetDelegateForFunctionPointer(m_ptr_glPointParameterf, typeof(glPointParameterf));
                delegate_glPointParameteri = (glPointParameteri)Marshal.GetDelegateForFunctionPointer(m_ptr_glPointParameteri, typeof(glPointParameteri));
                delegate_glPointParameterfv = (glPointParameterfv)Marshal.GetDelegateForFunctionPointer(m_ptr_glPointParameterfv, typeof(glPointParameterfv));
                delegate_glPointParameteriv = (glPointParameteriv)Marshal.GetDelegateForFunctionPointer(m_ptr_glPointParameteriv, typeof(glPointParameteriv));

                // The flag is set only after all four delegates exist, because the wrappers rely
                // on it to guarantee every delegate is non-null.
                m_nOpenGLExtensionPointParametersIsSupported = true;

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_PointParameter_Enabled);
            }
            catch
            {
                // Any failure while resolving or wrapping leaves the feature off and logs a
                // warning instead of throwing.
                m_nOpenGLExtensionPointParametersIsSupported = false;

                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_PointParameter_Unsupported);
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="pname">Name of parameter.</param>
        /// <param name="fparam">Floating type parameter.</param>
        public static void OpenGL32_glPointParameterf(int pname, float fparam)
        {
            // When the feature is unsupported the call does nothing, so callers need no checks of
            // their own.
            if(!m_nOpenGLExtensionPointParametersIsSupported) { return; }

            try
            {
                // Exceptions from the native call are logged and swallowed, and OpenGL errors are
                // not checked here.
                delegate_glPointParameterf(pname, fparam);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_PointParameter_FunctionError);
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="pname">Name of parameter.</param>
        /// <param name="iparam">Integer type parameter.</param>
        public static void OpenGL32_glPointParameteri(int pname, int iparam)
        {
            if(!m_nOpenGLExtensionPointParametersIsSupported) { return; }

            try
            {
                delegate_glPointParameteri(pname, iparam);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_PointParameter_FunctionError);
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="pname">Name of parameter.</param>
        /// <param name="faparam">Floating type parameter.</param>
        public static void OpenGL32_glPointParameterfv(int pname, float[] faparam)
        {
            if(!m_nOpenGLExtensionPointParametersIsSupported) { return; }

            try
            {
                // The float array is marshalled by the delegate's default array marshalling. It
                // must hold as many values as the named parameter expects.
                delegate_glPointParameterfv(pname, faparam);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_PointParameter_FunctionError);
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="pname">Name of parameter.</param>
        /// <param name="iaparam">Integer type parameter.</param>
        public static void OpenGL32_glPointParameteriv(int pname, int[] iaparam)
        {
            if(!m_nOpenGLExtensionPointParametersIsSupported) { return; }

            try
            {
                // The integer array must hold as many values as the named parameter expects.
                delegate_glPointParameteriv(pname, iaparam);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_PointParameter_FunctionError);
            }
        }

        /// <summary>Whether swap intervals are supported.</summary>
        public static bool IsSupportedSwapInterval
        {
            get { return(m_nOpenGLExtensionSwapIntervalIsSupported); }
        }

        /// <summary>Tests successfully if we can change the swap interval.</summary>
        public static bool CanChangeSwapInterval
        {
            get 
            {
                return(m_nOpenGLExtensionCanSwapInterval);
            }
        }

        /// <summary>This method gets support for OpenGL ARB swap intervals for VSync, function pointers, and declares them as delegates, if supported.</summary>
        public static void GetExtensionSwapInterval()
        {
            try
            {
                // The flag is cleared first so that any early return or failure reports the
                // feature as unsupported.
                m_nOpenGLExtensionSwapIntervalIsSupported = false;

                // This checks the extension string for the swap-control extension before looking
                // up its functions.
                if(!Core.IsExtensionSupported("WGL_EXT_swap_control")) { return; }

                m_ptr_wglGetSwapIntervalEXT = API.OpenGL32_wglGetProcAddress("wglGetSwapIntervalEXT");
                m_ptr_wglSwapIntervalEXT = API.OpenGL32_wglGetProcAddress("wglSwapIntervalEXT");

                // Fixup method address.
                m_ptr_wglGetSwapIntervalEXT = FixupPtr(m_ptr_wglGetSwapIntervalEXT);
                m_ptr_wglSwapIntervalEXT = FixupPtr(m_ptr_wglSwapIntervalEXT);

                // Both the get and the set functions are required. If either is missing, vertical
                // sync control stays off.
                if(m_ptr_wglGetSwapIntervalEXT == IntPtr.Zero) { return; }
                if(m_ptr_wglSwapIntervalEXT == IntPtr.Zero) { return; }

                delegate_wglGetSwapIntervalEXT = (wglGetSwapIntervalEXT)Marshal.GetDelegateForFunctionPointer(m_ptr_wglGetSwapIntervalEXT, typeof(wglGetSwapIntervalEXT));
                delegate_wglSwapIntervalEXT = (wglSwapIntervalEXT)Marshal.GetDelegateForFunctionPointer(m_ptr_wglSwapIntervalEXT, typeof(wglSwapIntervalEXT));

                // The flag is set only once both delegates exist, so the wrappers below can call
                // them without null checks.
                m_nOpenGLExtensionSwapIntervalIsSupported = true;

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_SwapInterval_Enabled);
            }
            catch
            {
                m_nOpenGLExtensionSwapIntervalIsSupported = false;

                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_SwapInterval_Unsupported);
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        public static int OpenGL32_wglGetSwapIntervalEXT()
        {
            // Zero is returned both when unsupported and when the call fails, so callers cannot
            // tell "off" from "unavailable" by this value alone. Check IsSupportedSwapInterval for
            // that.
            if(!m_nOpenGLExtensionSwapIntervalIsSupported) { return(0); }

            try
            {
                return(delegate_wglGetSwapIntervalEXT());
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_SwapInterval_FunctionError);

                return(0);
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="interval">Enable or disable vertical synchronization.</param>
        public static bool OpenGL32_wglSwapIntervalEXT(int interval)
        {
            if(!m_nOpenGLExtensionSwapIntervalIsSupported) { return(false); }

            try
            {
                // The native function reports failure as zero. Any nonzero result is taken as
                // success.
                if(delegate_wglSwapIntervalEXT(interval) == 0) { return(false); }
                return(true);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_SwapInterval_FunctionError);
                
                return(false);
            }
        }

        /// <summary>Experimental. Test whether we can set VSync for swaps.</summary>
        public static bool TestSwapInterval()
        {
            // The test works by changing the interval and reading it back, then restoring the
            // value found at the start.
            int eValue, eResult;

            // Reset.
            m_nOpenGLExtensionCanSwapInterval = false;

            // 1. If no extensions.
            if(!m_nOpenGLExtensionSwapIntervalIsSupported) { return(false); }

            // 2. Receive current status.
            eValue = OpenGL32_wglGetSwapIntervalEXT();
            // An OpenGL error after any step aborts the test with false. CanChangeSwapInterval has
            // already been reset and stays false.
            if(API.OpenGL32_glGetError() != 0) { return(false); }

            // 3. If off.
            if(eValue == 0)
            {
                // A. Set on.
                OpenGL32_wglSwapIntervalEXT(1);
                // Any error raised by the set call aborts the test.
                if(API.OpenGL32_glGetError() != 0) { return(false); }

                // B. Receive current status.
                eResult = OpenGL32_wglGetSwapIntervalEXT();
                // The interval is read back to confirm the driver actually applied the change,
                // instead of trusting the set call's result.
                if(API.OpenGL32_glGetError() != 0) { return(false); }

                // C. Invalid.
                if(eResult != 1) { return(false); }

                // D. Set back to original.
                OpenGL32_wglSwapIntervalEXT(eValue);
                // The starting value of zero is written back so the test leaves vertical sync as
                // it found it.
                if(API.OpenGL32_glGetError() != 0) { return(false); }

                // Support is confirmed only after a full change, read-back and restore with no
                // errors.
                m_nOpenGLExtensionCanSwapInterval = true;

                return(true);
            }

            // 4. Set off.
            OpenGL32_wglSwapIntervalEXT(0);
            // When the interval starts nonzero, the test switches it off instead. This proves the
            // driver allows a change away from the current value.
            if(API.OpenGL32_glGetError() != 0) { return(false); }

            // 5. Receive current status.
            eResult = OpenGL32_wglGetSwapIntervalEXT();
            // Any error while reading back the interval aborts the test.
            if(API.OpenGL32_glGetError() != 0) { return(false); }

            // 6. Invalid.
            if(eResult != 0) { return(false); }

            // 7. Set back to original.
            OpenGL32_wglSwapIntervalEXT(eValue);
            // The original nonzero interval is restored, which may be larger than 1.
            if(API.OpenGL32_glGetError() != 0) { return(false); }

            // Both branches set the flag only on a full round trip with no errors.
            m_nOpenGLExtensionCanSwapInterval = true;

            return(true);
        }

        /// <summary>This method disabled and enabled SwapInterval (VSync).</summary>
        /// <param name="nEnable">Enable or disable vertical synchronization.</param>
        public static void EnableVSync(bool nEnable)
        {
            // False maps to interval 0 and true maps to 1, which syncs to every refresh. The
            // result is ignored, and when unsupported the call does nothing.
            if(!nEnable)
            {
                OpenGL32_wglSwapIntervalEXT(0);
            }
            else
            {
                OpenGL32_wglSwapIntervalEXT(1);
            }
        }

        /// <summary>Whether VBO are supported.</summary>
        public static bool IsSupportedVBO
        {
            get { return(m_nOpenGLExtensionVBOIsSupported); }
        }

        /// <summary>This method gets support for OpenGL ARB vertex buffer object, function pointers, and declares them as delegates, if supported.</summary>
        public static void GetExtensionVBO()
        {
            try
            {
                // The flag is cleared first so that any failure path reports VBO as unsupported.
                m_nOpenGLExtensionVBOIsSupported = false;

                // The ARB extension string is checked, and the ARB-suffixed names are used to
                // match it.
                if(!Core.IsExtensionSupported("GL_ARB_vertex_buffer_object")) { return; }

                m_ptr_glGenBuffersARB = API.OpenGL32_wglGetProcAddress("glGenBuffersARB");
                m_ptr_glBindBufferARB = API.OpenGL32_wglGetProcAddress("glBindBufferARB");
                m_ptr_glBufferDataARB = API.OpenGL32_wglGetProcAddress("glBufferDataARB");
                m_ptr_glDeleteBuffersARB = API.OpenGL32_wglGetProcAddress("glDeleteBuffersARB");

                // Fixup method address.
                m_ptr_glGenBuffersARB = FixupPtr(m_ptr_glGenBuffersARB);
                m_ptr_glBindBufferARB = FixupPtr(m_ptr_glBindBufferARB);
                m_ptr_glBufferDataARB = FixupPtr(m_ptr_glBufferDataARB);
                m_ptr_glDeleteBuffersARB = FixupPtr(m_ptr_glDeleteBuffersARB);

                // All four buffer functions must resolve. If any is missing, VBO support stays off
                // and no wrapper calls native code.
                if(m_ptr_glGenBuffersARB == IntPtr.Zero) { return; }
                if(m_ptr_glBindBufferARB == IntPtr.Zero) { return; }
                if(m_ptr_glBufferDataARB == IntPtr.Zero) { return; }
                if(m_ptr_glDeleteBuffersARB == IntPtr.Zero) { return; }

                delegate_glGenBuffersARB = (glGenBuffersARB)Marshal.GetDelegateForFunctionPointer(m_ptr_glGenBuffersARB, typeof(glGenBuffersARB));
                delegate_glBindBufferARB = (glBindBufferARB)Marshal.GetDelegateForFunctionPointer(m_ptr_glBindBufferARB, typeof(glBindBufferARB));
                delegate_glBufferDataARB = (glBufferDataARB)Marshal.GetDelegateForFunctionPointer(m_ptr_glBufferDataARB, typeof(glBufferDataARB));
                delegate_glDeleteBuffersARB = (glDeleteBuffersARB)Marshal.GetDelegateForFunctionPointer(m_ptr_glDeleteBuffersARB, typeof(glDeleteBuffersARB));

                // The flag is set only after all four delegates are created.
                m_nOpenGLExtensionVBOIsSupported = true;

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_Enabled);
            }
            catch
            {
                m_nOpenGLExtensionVBOIsSupported = false;

                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_Unsupported);
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="n">Number of buffers objects to generate.</param>
        /// <param name="buffers">Vector of vertex buffer object identifiers, which are numbers.</param>
        public static void OpenGL32_glGenBuffers(int n, uint[] buffers)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            // The array is pinned so the garbage collector cannot move it while the driver writes
            // the generated names into it. It must have room for at least n entries.
            GCHandle handle = GCHandle.Alloc(buffers, GCHandleType.Pinned);
            try
            {
                // Exceptions are logged and swallowed, so on failure the array keeps whatever
                // values it held before.
                delegate_glGenBuffersARB(n, handle.AddrOfPinnedObject());
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
            finally
            {
                // Release memory.
                handle.Free();
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="target">Type of vertex buffer object identifier, i.e. GL_ARRAY_BUFFER_ARB.</param>
        /// <param name="buffer">Vertex buffer object identifier.</param>
        public static void OpenGL32_glBindBuffer(int target, uint buffer)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            try
            {
                // The buffer bound here is used by later buffer-data calls on the same target.
                // Binding 0 unbinds the target.
                delegate_glBindBufferARB(target, buffer);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="target">Type of vertex buffer object identifier, i.e. GL_ARRAY_BUFFER_ARB.</param>
        /// <param name="size">Size of data, in bytes.</param>
        /// <param name="data">Pointer, cast from Short[], to a location within the vertex buffer object.</param>
        /// <param name="usage">Usage, i.e. GL_STATIC_DRAW_ARB.</param>
        public static void OpenGL32_glBufferData(int target, int size, ushort[] data, int usage)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            // The data is pinned only for the duration of the upload. The driver copies it within
            // this call, so the array may be reused afterwards.
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                // Size is in bytes and is not derived from the array. For example, 100 ushort
                // values need a size of 200, and a size larger than the array reads past its end.
                delegate_glBufferDataARB(target, size, handle.AddrOfPinnedObject(), usage);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
            finally
            {
                // Release memory.
                handle.Free();
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="target">Type of vertex buffer object identifier, i.e. GL_ARRAY_BUFFER_ARB.</param>
        /// <param name="size">Size of data, in bytes.</param>
        /// <param name="data">Pointer, cast from Integer[], to a location within the vertex buffer object.</param>
        /// <param name="usage">Usage, i.e. GL_STATIC_DRAW_ARB.</param>
        public static void OpenGL32_glBufferData(int target, int size, int[] data, int usage)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                // For int data, size is four bytes per element, so 100 values need 400.
                delegate_glBufferDataARB(target, size, handle.AddrOfPinnedObject(), usage);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
            finally
            {
                // Release memory.
                handle.Free();
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="target">Type of vertex buffer object identifier, i.e. GL_ARRAY_BUFFER_ARB.</param>
        /// <param name="size">Size of data, in bytes.</param>
        /// <param name="data">Pointer, cast from UInteger[], to a location within the vertex buffer object.</param>
        /// <param name="usage">Usage, i.e. GL_STATIC_DRAW_ARB.</param>
        public static void OpenGL32_glBufferData(int target, int size, uint[] data, int usage)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                // For uint data, size is four bytes per element, so 100 values need 400.
                delegate_glBufferDataARB(target, size, handle.AddrOfPinnedObject(), usage);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
            finally
            {
                // Release memory.
                handle.Free();
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="target">Type of vertex buffer object identifier, i.e. GL_ARRAY_BUFFER_ARB.</param>
        /// <param name="size">Size of data, in bytes.</param>
        /// <param name="data">Pointer, cast from Float[], to a location within the vertex buffer object.</param>
        /// <param name="usage">Usage, i.e. GL_STATIC_DRAW_ARB.</param>
        public static void OpenGL32_glBufferData(int target, int size, float[] data, int usage)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                // For float data, size is four bytes per element, so 100 values need 400.
                delegate_glBufferDataARB(target, size, handle.AddrOfPinnedObject(), usage);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
            finally
            {
                // Release memory.
                handle.Free();
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="target">Type of vertex buffer object identifier, i.e. GL_ARRAY_BUFFER_ARB.</param>
        /// <param name="size">Size of data, in bytes.</param>
        /// <param name="data">Pointer, cast from VertexAttributeVN[], to a location within the vertex buffer object.</param>
        /// <param name="usage">Usage, i.e. GL_STATIC_DRAW_ARB.</param>
        public static void OpenGL32_glBufferData(int target, int size, API.VertexAttributeVN[] data, int usage)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                // Size must be the element count times the struct's unmanaged size. The struct
                // layout must match the vertex format the buffer is later drawn with.
                delegate_glBufferDataARB(target, size, handle.AddrOfPinnedObject(), usage);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
            finally
            {
                // Release memory.
                handle.Free();
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="target">Type of vertex buffer object identifier, i.e. GL_ARRAY_BUFFER_ARB.</param>
        /// <param name="size">Size of data, in bytes.</param>
        /// <param name="data">Pointer, cast from VertexAttributeVNTC[], to a location within the vertex buffer object.</param>
        /// <param name="usage">Usage, i.e. GL_STATIC_DRAW_ARB.</param>
        public static void OpenGL32_glBufferData(int target, int size, API.VertexAttributeVNTC[] data, int usage)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                // Size must be the element count times the struct's unmanaged size, and the layout
                // must match how the buffer is later read.
                delegate_glBufferDataARB(target, size, handle.AddrOfPinnedObject(), usage);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
            finally
            {
                // Release memory.
                handle.Free();
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="target">Type of vertex buffer object identifier, i.e. GL_ARRAY_BUFFER_ARB.</param>
        /// <param name="size">Unused; a size of zero is passed.</param>
        /// <param name="data">Unused; a null pointer is passed.</param>
        /// <param name="usage">Usage, i.e. GL_STATIC_DRAW_ARB.</param>
        public static void OpenGL32_glBufferData(int target, int size, int data, int usage)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            try
            {
                // The size and data arguments are ignored, and a zero-byte store with no data is
                // always requested for the bound buffer.
                delegate_glBufferDataARB(target, 0, IntPtr.Zero, usage);
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="n">Number of buffer objects.</param>
        /// <param name="buffers">Pointer to an array of vertex buffer object identifiers.</param>
        public static void OpenGL32_glDeleteBuffers(int n, uint[] buffers)
        {
            if(!m_nOpenGLExtensionVBOIsSupported) { return; }

            // The array is pinned while the driver reads the names to delete. Deleting n names
            // requires at least n entries.
            GCHandle handle = GCHandle.Alloc(buffers, GCHandleType.Pinned);
            try
            {
                delegate_glDeleteBuffersARB(n, handle.AddrOfPinnedObject());
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_OpenGL, MethodBase.GetCurrentMethod(), Resources.zOpenGL_Extension_EventLog_VBO_FunctionError);
            }
            finally
            {
                // Release memory.
                handle.Free();
            }
        }

        /// <summary>This method extends the standard functionality of OpenGL.</summary>
        /// <param name="n">Number of buffer objects.</param>
        /// <param name="buffers">Pointer to an array of vertex buffer object identifiers.</param>
        public static void OpenGL32_glDeleteBuffers(int n, ref uint[] buffers)
        {
            // A null array means the buffers are already released, so repeated calls are harmless.
            if(buffers == null) { return; }

            // The pinning overload is called to do the actual delete.
            OpenGL32_glDeleteBuffers(n, buffers);

            // The caller's array reference is cleared even if the delete was skipped as
            // unsupported or failed, so a later call on it will not retry.
            buffers = null;
        }

        /// <summary>The older nested names of the vertex buffer object calls.</summary>
        public static class OpenGL32
        {
            public static void glGenBuffers(int n, uint[] buffers)                                 { OpenGL32_glGenBuffers(n, buffers); }
            public static void glBindBuffer(int target, uint buffer)                               { OpenGL32_glBindBuffer(target, buffer); }
            public static void glBufferData(int target, int size, ushort[] data, int usage)        { OpenGL32_glBufferData(target, size, data, usage); }
            public static void glBufferData(int target, int size, API.VertexAttributeVN[] data, int usage) { OpenGL32_glBufferData(target, size, data, usage); }
            public static void glDeleteBuffers(int n, ref uint[] buffers)                          { OpenGL32_glDeleteBuffers(n, ref buffers); }
        }

        #endregion Methods

        #region Delegates

        /// <summary>Delegate method interface for an imported bind buffer function.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate void glBindBufferARB(int target, uint buffer);

        /// <summary>Delegate method interface for an imported buffer data function.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate void glBufferDataARB(int target, int size, IntPtr data, int usage);

        /// <summary>Delegate method interface for an imported delete buffers function.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate void glDeleteBuffersARB(int n, IntPtr buffers);

        /// <summary>Delegate method interface for an imported generate buffer function.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate void glGenBuffersARB(int n, IntPtr buffers);

        /// <summary>Delegate method interface for an imported point parameter function with an single floating point argument.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate void glPointParameterf(int pname, float fparam);

        /// <summary>Delegate method interface for an imported point parameter function with a floating point vector.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate void glPointParameterfv(int pname, float[] faparams);

        /// <summary>Delegate method interface for an imported point parameter function with an single integer argument.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate void glPointParameteri(int pname, int iparam);

        /// <summary>Delegate method interface for an imported point parameter function with an integer vector.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate void glPointParameteriv(int pname, int[] iaparams);

        /// <summary>Delegate method interface for an imported get swap interval function.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate int wglGetSwapIntervalEXT();

        /// <summary>Delegate method interface for an imported set swap interval function.</summary>
        [SuppressUnmanagedCodeSecurity]
        private delegate int wglSwapIntervalEXT(int interval);

        #endregion Delegates
    }
}
