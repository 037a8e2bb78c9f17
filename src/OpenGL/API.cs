/*
 * Puts every native call the rendering code makes in one static class with no state of its own.
 * Each GL, WGL, GDI and USER entry point is bound once by a DllImport declaration. Thin managed
 * wrappers convert arguments first: enumerations, System.Drawing colours, packed RGB integers and
 * integer byte offsets. The prefixed OpenGL32_ methods, the unprefixed gl methods and the nested
 * OpenGL32 and GDI32 classes all end in the same extern, so a call does the same thing under any
 * of its names. All state lives in the driver's current context, so GL calls work only on a thread
 * where wglMakeCurrent has bound one. That context needs a device context whose pixel format was
 * set first.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;

namespace QUAMERA.HMES.OpenGL
{
    /// <summary>
    /// The OpenGL, WGL and GDI calls the program makes: the P/Invoke declarations of opengl32.dll and gdi32.dll under the
    /// names the code calls them, the GL constants and the vertex layouts handed to the driver. Where one call stands under
    /// several names (OpenGL32_glXxx, glXxx, OpenGL32.glXxx) one declaration serves and the others call it.
    /// On Windows the calls go to opengl32/gdi32/user32. Under Mono elsewhere, App.config maps opengl32.dll to the system
    /// libGL and the wgl/GDI context calls to the stand-in library libwgl.so (stubs/wgl, on GLX).
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class API
    {
        /// <summary>
        /// DllImport needs compile-time constants, so the library names are const strings. The
        /// runtime resolves a library and its entry point when an extern is first called, so a
        /// missing library or symbol raises DllNotFoundException or EntryPointNotFoundException at
        /// that call, not at startup.
        /// </summary>
        private const string DLL_OPENGL32 = "opengl32.dll";
        private const string DLL_GDI32    = "gdi32.dll";
        private const string DLL_USER32   = "user32.dll";

        #region Constants

        /// <summary>
        /// GL_NONE, GL_NO_ERROR and GL_FALSE share the value 0, so checking glGetError against
        /// GL_NO_ERROR and testing a GL boolean against GL_FALSE are the same integer test.
        /// </summary>
        public const int GL_NONE                        = 0;
        public const int GL_NO_ERROR                    = 0;
        public const int GL_FALSE                       = 0;
        public const int GL_TRUE                        = 1;

        // Primitives
        public const int GL_POINTS                      = 0x0000;
        /// <summary>
        /// These are the mode arguments of glBegin and glDrawElements. GL_QUADS and GL_QUAD_STRIP
        /// belong to the fixed-function pipeline that the rest of this class also uses.
        /// </summary>
        public const int GL_LINES                       = 0x0001;
        public const int GL_LINE_LOOP                   = 0x0002;
        public const int GL_LINE_STRIP                  = 0x0003;
        public const int GL_TRIANGLES                   = 0x0004;
        public const int GL_TRIANGLE_STRIP              = 0x0005;
        public const int GL_TRIANGLE_FAN                = 0x0006;
        public const int GL_QUADS                       = 0x0007;
        public const int GL_QUAD_STRIP                  = 0x0008;

        // Clear and attribute bits
        public const int GL_DEPTH_BUFFER_BIT            = 0x00000100;
        /// <summary>
        /// These are bit flags, so they combine with | in one glClear call. GL_COLOR_BUFFER_BIT |
        /// GL_DEPTH_BUFFER_BIT is 0x4100 and clears both buffers in one pass.
        /// </summary>
        public const int GL_COLOR_BUFFER_BIT            = 0x00004000;

        // Data types
        public const int GL_UNSIGNED_BYTE               = 0x1401;
        /// <summary>
        /// These are the type arguments of the pointer and draw calls. The index type given to
        /// glDrawElements must match the element size of the array passed, or the driver steps
        /// through the indices at the wrong width.
        /// </summary>
        public const int GL_UNSIGNED_SHORT              = 0x1403;
        public const int GL_UNSIGNED_INT                = 0x1405;
        public const int GL_FLOAT                       = 0x1406;

        // Lists
        public const int GL_COMPILE                     = 0x1300;

        // Faces, polygon modes, winding
        public const int GL_FRONT                       = 0x0404;
        /// <summary>
        /// GL_FRONT, GL_BACK and GL_FRONT_AND_BACK select faces for glPolygonMode and the material
        /// calls. GL_LINE and GL_FILL are polygon modes, GL_CCW is the front-face winding and
        /// GL_SMOOTH is a shade model.
        /// </summary>
        public const int GL_BACK                        = 0x0405;
        public const int GL_FRONT_AND_BACK              = 0x0408;
        public const int GL_LINE                        = 0x1B01;
        public const int GL_FILL                        = 0x1B02;
        public const int GL_CCW                         = 0x0901;
        public const int GL_SMOOTH                      = 0x1D01;

        // Capabilities
        public const int GL_POINT_SMOOTH                = 0x0B10;
        /// <summary>
        /// These are capabilities for glEnable and glDisable. The four *_ARRAY values further down
        /// are client states and go to glEnableClientState and glDisableClientState instead.
        /// </summary>
        public const int GL_LINE_SMOOTH                 = 0x0B20;
        public const int GL_POLYGON_SMOOTH              = 0x0B41;
        public const int GL_CULL_FACE                   = 0x0B44;
        public const int GL_LIGHTING                    = 0x0B50;
        public const int GL_COLOR_MATERIAL              = 0x0B57;
        public const int GL_FOG                         = 0x0B60;
        public const int GL_DEPTH_TEST                  = 0x0B71;
        public const int GL_BLEND                       = 0x0BE2;
        public const int GL_TEXTURE_2D                  = 0x0DE1;
        public const int GL_VERTEX_ARRAY                = 0x8074;
        public const int GL_NORMAL_ARRAY                = 0x8075;
        public const int GL_COLOR_ARRAY                 = 0x8076;
        public const int GL_TEXTURE_COORD_ARRAY         = 0x8078;

        // Hints
        public const int GL_PERSPECTIVE_CORRECTION_HINT = 0x0C50;
        /// <summary>
        /// GL_PERSPECTIVE_CORRECTION_HINT and the smooth hints are targets for glHint, and
        /// GL_DONT_CARE and GL_NICEST are its modes. Hints are requests the driver may ignore.
        /// </summary>
        public const int GL_POINT_SMOOTH_HINT           = 0x0C51;
        public const int GL_LINE_SMOOTH_HINT            = 0x0C52;
        public const int GL_DONT_CARE                   = 0x1100;
        public const int GL_NICEST                      = 0x1102;

        // Blending
        public const int GL_SRC_ALPHA                   = 0x0302;
        /// <summary>
        /// glBlendFunc(GL_SRC_ALPHA, GL_ONE_MINUS_SRC_ALPHA) gives ordinary alpha blending, and
        /// only while GL_BLEND is enabled. With a source alpha of 0.25 the result is 0.25 × source
        /// + 0.75 × destination.
        /// </summary>
        public const int GL_ONE_MINUS_SRC_ALPHA         = 0x0303;

        // Matrices
        public const int GL_MODELVIEW                   = 0x1700;
        /// <summary>
        /// GL_MODELVIEW and GL_PROJECTION select the stack for glMatrixMode. The *_MATRIX values
        /// are query names for glGetFloatv, which writes 16 floats in column-major order, so the
        /// array must hold at least 16.
        /// </summary>
        public const int GL_PROJECTION                  = 0x1701;
        public const int GL_MODELVIEW_MATRIX            = 0x0BA6;
        public const int GL_PROJECTION_MATRIX           = 0x0BA7;

        // Lights and materials
        public const int GL_LIGHT_MODEL_AMBIENT         = 0x0B53;
        /// <summary>
        /// The light names are consecutive, so light i is GL_LIGHT0 + i; light 3 is 0x4003. The
        /// parameter names after them go to glLightfv and glMaterialfv, which read four floats for
        /// colours and GL_POSITION and three for GL_SPOT_DIRECTION.
        /// </summary>
        public const int GL_LIGHT0                      = 0x4000;
        public const int GL_LIGHT1                      = 0x4001;
        public const int GL_LIGHT2                      = 0x4002;
        public const int GL_LIGHT3                      = 0x4003;
        public const int GL_LIGHT4                      = 0x4004;
        public const int GL_LIGHT5                      = 0x4005;
        public const int GL_LIGHT6                      = 0x4006;
        public const int GL_LIGHT7                      = 0x4007;
        public const int GL_AMBIENT                     = 0x1200;
        public const int GL_DIFFUSE                     = 0x1201;
        public const int GL_SPECULAR                    = 0x1202;
        public const int GL_POSITION                    = 0x1203;
        public const int GL_SPOT_DIRECTION              = 0x1204;
        public const int GL_SPOT_EXPONENT               = 0x1205;
        public const int GL_SPOT_CUTOFF                 = 0x1206;
        public const int GL_CONSTANT_ATTENUATION        = 0x1207;
        public const int GL_LINEAR_ATTENUATION          = 0x1208;
        public const int GL_QUADRATIC_ATTENUATION       = 0x1209;
        public const int GL_SHININESS                   = 0x1601;
        public const int GL_AMBIENT_AND_DIFFUSE         = 0x1602;

        // Fog
        public const int GL_FOG_DENSITY                 = 0x0B62;
        /// <summary>
        /// GL_FOG_MODE takes GL_LINEAR, GL_EXP or GL_EXP2 through glFogi. GL_FOG_START and
        /// GL_FOG_END only matter for GL_LINEAR, and GL_FOG_DENSITY only for the two exponential
        /// modes. GL_FOG_COLOR needs four floats through glFogfv.
        /// </summary>
        public const int GL_FOG_START                   = 0x0B63;
        public const int GL_FOG_END                     = 0x0B64;
        public const int GL_FOG_MODE                    = 0x0B65;
        public const int GL_FOG_COLOR                   = 0x0B66;
        public const int GL_EXP                         = 0x0800;
        public const int GL_EXP2                        = 0x0801;
        public const int GL_LINEAR                      = 0x2601;

        // Textures and pixels
        public const int GL_LINEAR_MIPMAP_LINEAR        = 0x2703;
        /// <summary>
        /// GL_LINEAR_MIPMAP_LINEAR is a minification filter that samples mipmap levels. A texture
        /// using it with only level 0 uploaded and no generated mipmaps is incomplete and draws as
        /// if texturing were off.
        /// </summary>
        public const int GL_TEXTURE_MAG_FILTER          = 0x2800;
        public const int GL_TEXTURE_MIN_FILTER          = 0x2801;
        public const int GL_TEXTURE_WRAP_S              = 0x2802;
        public const int GL_TEXTURE_WRAP_T              = 0x2803;
        public const int GL_REPEAT                      = 0x2901;
        public const int GL_CLAMP_TO_EDGE               = 0x812F;
        public const int GL_GENERATE_MIPMAP             = 0x8191;
        /// <summary>
        /// The alignment values pad each pixel row. With the default of 4, a GL_BGR_EXT upload of
        /// width 5 (15 bytes of data) is read as 16 bytes per row unless GL_UNPACK_ALIGNMENT is set
        /// to 1.
        /// </summary>
        public const int GL_UNPACK_ALIGNMENT            = 0x0CF5;
        public const int GL_PACK_ALIGNMENT              = 0x0D05;
        public const int GL_MAX_TEXTURE_SIZE            = 0x0D33;
        public const int GL_BGR_EXT                     = 0x80E0;
        public const int GL_BGRA_EXT                    = 0x80E1;
        public const int GL_RGB8                        = 0x8051;
        public const int GL_RGBA8                       = 0x8058;

        // Queries
        public const int GL_POINT_SIZE_RANGE            = 0x0B12;
        /// <summary>
        /// GL_VENDOR to GL_EXTENSIONS go to glGetString. The range values go to glGetFloatv and
        /// fill two floats, the minimum and the maximum, so their array needs two elements.
        /// </summary>
        public const int GL_POINT_SIZE_GRANULARITY      = 0x0B13;
        public const int GL_LINE_WIDTH_RANGE            = 0x0B22;
        public const int GL_LINE_WIDTH_GRANULARITY      = 0x0B23;
        public const int GL_VENDOR                      = 0x1F00;
        public const int GL_RENDERER                    = 0x1F01;
        public const int GL_VERSION                     = 0x1F02;
        public const int GL_EXTENSIONS                  = 0x1F03;

        // Buffer objects (called through Extension)
        public const int GL_ARRAY_BUFFER                = 0x8892;
        /// <summary>
        /// These are the target and usage tokens of the buffer-object calls. While a buffer is
        /// bound to the matching target, the pointer argument of the VBO forms below is read as a
        /// byte offset into that buffer.
        /// </summary>
        public const int GL_ELEMENT_ARRAY_BUFFER        = 0x8893;
        public const int GL_STREAM_DRAW                 = 0x88E0;
        public const int GL_STATIC_DRAW                 = 0x88E4;
        public const int GL_DYNAMIC_DRAW                = 0x88E8;

        // The older OpenGL32_ names of the same constants.
        public const int OpenGL32_GL_LINES               = GL_LINES;
        /// <summary>
        /// Each of these aliases a GL_ constant above, so both names compile to the same literal
        /// and can be mixed in one call.
        /// </summary>
        public const int OpenGL32_GL_LINE_LOOP           = GL_LINE_LOOP;
        public const int OpenGL32_GL_LINE_STRIP          = GL_LINE_STRIP;
        public const int OpenGL32_GL_TRIANGLES           = GL_TRIANGLES;
        public const int OpenGL32_GL_TRIANGLE_STRIP      = GL_TRIANGLE_STRIP;
        public const int OpenGL32_GL_TRIANGLE_FAN        = GL_TRIANGLE_FAN;
        public const int OpenGL32_GL_COMPILE             = GL_COMPILE;
        public const int OpenGL32_GL_FLOAT               = GL_FLOAT;
        public const int OpenGL32_GL_UNSIGNED_SHORT      = GL_UNSIGNED_SHORT;
        public const int OpenGL32_GL_BLEND               = GL_BLEND;
        public const int OpenGL32_GL_TEXTURE_2D          = GL_TEXTURE_2D;
        public const int OpenGL32_GL_CLAMP_TO_EDGE       = GL_CLAMP_TO_EDGE;
        public const int OpenGL32_GL_LIGHT0              = GL_LIGHT0;
        public const int OpenGL32_GL_LIGHT_MODEL_AMBIENT = GL_LIGHT_MODEL_AMBIENT;
        public const int OpenGL32_GL_AMBIENT             = GL_AMBIENT;
        public const int OpenGL32_GL_DIFFUSE             = GL_DIFFUSE;
        public const int OpenGL32_GL_SPECULAR            = GL_SPECULAR;
        public const int OpenGL32_GL_POSITION            = GL_POSITION;

        #endregion Constants

        #region Enumerations and constant holders

        /// <summary>
        /// These enums are backed by the GL tokens, so casting a member to int gives exactly the
        /// value the extern expects, and the typed overloads further down rely on that cast. Each
        /// lists only a few tokens; any other token goes through the int forms.
        /// </summary>
        public enum OpenGL32_eEnableCap { Blend = GL_BLEND, Texture2D = GL_TEXTURE_2D }

        public enum OpenGL32_ePrimitiveType { TriangleStrip = GL_TRIANGLE_STRIP }

        public enum OpenGL32_eListMode { Compile = GL_COMPILE }

        public enum OpenGL32_eTextureTarget { Texture2D = GL_TEXTURE_2D }

        public enum OpenGL32_eTextureWrapMode { ClampToEdge = GL_CLAMP_TO_EDGE }

        public enum OpenGLListMode { GL_COMPILE = API.GL_COMPILE }

        public enum OpenGLPrimitiveMode { LINES = GL_LINES }

        public static class OpenGLConstants
        {
            /// <summary>
            /// Const re-exports under other qualified names. Each use compiles to the literal, so a
            /// caller using these names holds no reference to the holder class.
            /// </summary>
            public const int GL_COMPILE   = API.GL_COMPILE;
            public const int GL_TRIANGLES = API.GL_TRIANGLES;
        }

        public static class OpenGL
        {
            /// <summary>
            /// Same values as the API-level constants, reachable as API.OpenGL.GL_xxx.
            /// </summary>
            public const int GL_FLOAT          = API.GL_FLOAT;
            public const int GL_UNSIGNED_SHORT = API.GL_UNSIGNED_SHORT;
            public const int GL_TRIANGLES      = API.GL_TRIANGLES;
            public const int GL_TRIANGLE_FAN   = API.GL_TRIANGLE_FAN;
            public const int GL_QUAD_STRIP     = API.GL_QUAD_STRIP;
        }

        #endregion Enumerations and constant holders

        #region Vertex layouts

        /// <summary>Interleaved vertex: position and normal, 24 bytes.</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct VertexAttributeVN
        {
            /// <summary>
            /// Six floats under Pack = 4 with no padding: position at byte 0, normal at byte 12,
            /// stride 24. Reordering or adding fields moves these offsets and the strides that
            /// callers pass.
            /// </summary>
            public float fVertexX;
            public float fVertexY;
            public float fVertexZ;
            /// <summary>
            /// The normal starts at byte 12. glNormalPointerVBO(GL_FLOAT, 24, 12) reads it from
            /// each 24-byte vertex of a bound buffer.
            /// </summary>
            public float fNormalX;
            public float fNormalY;
            public float fNormalZ;
        }

        /// <summary>Interleaved vertex: position, normal, texture coordinate and ABGR colour bytes, 36 bytes.</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct VertexAttributeVNTC
        {
            /// <summary>
            /// Position at byte 0, normal at 12, texture coordinate at 24 and colour at 32, stride
            /// 36. The byte offsets passed to the VBO pointer forms must follow this order.
            /// </summary>
            public float fVertexX;
            public float fVertexY;
            public float fVertexZ;
            public float fNormalX;
            public float fNormalY;
            public float fNormalZ;
            /// <summary>
            /// U and V sit at bytes 24 and 28, so the texture coordinate pointer takes size 2,
            /// GL_FLOAT, stride 36 and offset 24.
            /// </summary>
            public float fTexCoordU;
            public float fTexCoordV;
            /// <summary>
            /// A is the highest byte and R the lowest. On a little-endian machine the bytes lie in
            /// memory as R, G, B, A, so a colour pointer of size 4, GL_UNSIGNED_BYTE at offset 32
            /// reads them as RGBA.
            /// </summary>
            public uint  uiColorABGR;
        }

        /// <summary>The GDI pixel format descriptor.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PIXELFORMATDESCRIPTOR
        {
            /// <summary>
            /// Field order and sizes match the native struct: 8 header bytes, 20 single bytes and
            /// three ints, 40 bytes in all. nSize must hold that size and nVersion must be 1 before
            /// ChoosePixelFormat, and DescribePixelFormat takes the same size as nBytes.
            /// </summary>
            public short nSize;
            public short nVersion;
            public int   dwFlags;
            public byte  iPixelType;
            public byte  cColorBits;
            public byte  cRedBits;
            public byte  cRedShift;
            public byte  cGreenBits;
            public byte  cGreenShift;
            public byte  cBlueBits;
            public byte  cBlueShift;
            public byte  cAlphaBits;
            public byte  cAlphaShift;
            public byte  cAccumBits;
            public byte  cAccumRedBits;
            public byte  cAccumGreenBits;
            public byte  cAccumBlueBits;
            public byte  cAccumAlphaBits;
            public byte  cDepthBits;
            public byte  cStencilBits;
            public byte  cAuxBuffers;
            public byte  iLayerType;
            public byte  bReserved;
            public int   dwLayerMask;
            public int   dwVisibleMask;
            public int   dwDamageMask;
        }

        /// <summary>
        /// These flags are OR-ed into dwFlags. PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL |
        /// PFD_DOUBLEBUFFER is 0x25. PFD_GENERIC_FORMAT and PFD_GENERIC_ACCELERATED are read back
        /// from DescribePixelFormat; generic without accelerated marks the software renderer.
        /// </summary>
        public const int PFD_DOUBLEBUFFER        = 0x00000001;
        public const int PFD_DRAW_TO_WINDOW      = 0x00000004;
        public const int PFD_GENERIC_FORMAT      = 0x00000040;
        public const int PFD_SUPPORT_OPENGL      = 0x00000020;
        public const int PFD_GENERIC_ACCELERATED = 0x00001000;
        /// <summary>
        /// Both are declared as byte, so they can be assigned to iPixelType and iLayerType without
        /// a cast.
        /// </summary>
        public const byte PFD_TYPE_RGBA          = 0;
        public const byte PFD_MAIN_PLANE         = 0;

        #endregion Vertex layouts

        #region opengl32.dll

        /// <summary>
        /// EntryPoint names the native symbol, so the managed name can carry a prefix while the
        /// lookup uses the plain GL name. Between glBegin and glEnd only vertex, normal, colour and
        /// texture-coordinate calls are allowed.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glBegin")]              public static extern void OpenGL32_glBegin(int mode);
        [DllImport(DLL_OPENGL32, EntryPoint = "glEnd")]                public static extern void OpenGL32_glEnd();
        [DllImport(DLL_OPENGL32, EntryPoint = "glVertex3f")]           public static extern void OpenGL32_glVertex3f(float x, float y, float z);
        [DllImport(DLL_OPENGL32, EntryPoint = "glNormal3f")]           public static extern void OpenGL32_glNormal3f(float nx, float ny, float nz);
        [DllImport(DLL_OPENGL32, EntryPoint = "glTexCoord2f")]         public static extern void OpenGL32_glTexCoord2f(float s, float t);
        [DllImport(DLL_OPENGL32, EntryPoint = "glColor3f")]            public static extern void OpenGL32_glColor3f(float red, float green, float blue);
        [DllImport(DLL_OPENGL32, EntryPoint = "glColor4f")]            public static extern void OpenGL32_glColor4f(float red, float green, float blue, float alpha);
        /// <summary>
        /// The byte forms map 0–255 onto 0.0–1.0, so 255 is full intensity, and they need no float
        /// conversion by the caller.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glColor3ub")]           public static extern void OpenGL32_glColor3ub(byte red, byte green, byte blue);
        [DllImport(DLL_OPENGL32, EntryPoint = "glColor4ub")]           public static extern void OpenGL32_glColor4ub(byte red, byte green, byte blue, byte alpha);
        [DllImport(DLL_OPENGL32, EntryPoint = "glRasterPos2i")]        public static extern void OpenGL32_glRasterPos2i(int x, int y);
        [DllImport(DLL_OPENGL32, EntryPoint = "glRasterPos3f")]        public static extern void OpenGL32_glRasterPos3f(float x, float y, float z);
        /// <summary>
        /// The bitmap array is passed for the call only. Its rows are bit-packed and padded to
        /// GL_UNPACK_ALIGNMENT, so under the default of 4 each row takes a multiple of four bytes.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glBitmap")]             public static extern void OpenGL32_glBitmap(int width, int height, float xorig, float yorig, float xmove, float ymove, byte[] bitmap);

        /// <summary>
        /// Push and pop must pair within the current matrix mode. The modelview stack holds at
        /// least 32 entries and the projection stack at least 2; pushing past the limit raises
        /// GL_STACK_OVERFLOW.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glPushMatrix")]         public static extern void OpenGL32_glPushMatrix();
        [DllImport(DLL_OPENGL32, EntryPoint = "glPopMatrix")]          public static extern void OpenGL32_glPopMatrix();
        [DllImport(DLL_OPENGL32, EntryPoint = "glTranslatef")]         public static extern void OpenGL32_glTranslatef(float x, float y, float z);
        [DllImport(DLL_OPENGL32, EntryPoint = "glRotatef")]            public static extern void OpenGL32_glRotatef(float angle, float x, float y, float z);
        [DllImport(DLL_OPENGL32, EntryPoint = "glScalef")]             public static extern void OpenGL32_glScalef(float x, float y, float z);
        /// <summary>
        /// The matrix array must hold 16 values in column-major order, so the translation sits in
        /// elements 12, 13 and 14.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glMultMatrixf")]        public static extern void OpenGL32_glMultMatrixf(float[] m);
        [DllImport(DLL_OPENGL32, EntryPoint = "glMultMatrixd")]        public static extern void OpenGL32_glMultMatrixd(double[] m);
        [DllImport(DLL_OPENGL32, EntryPoint = "glMatrixMode")]         public static extern void OpenGL32_glMatrixMode(int mode);
        [DllImport(DLL_OPENGL32, EntryPoint = "glLoadIdentity")]       public static extern void OpenGL32_glLoadIdentity();
        /// <summary>
        /// glOrtho accepts negative near and far values. glFrustum needs both positive with near
        /// smaller than far, or it sets GL_INVALID_VALUE.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glOrtho")]              public static extern void OpenGL32_glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
        [DllImport(DLL_OPENGL32, EntryPoint = "glFrustum")]            public static extern void OpenGL32_glFrustum(double left, double right, double bottom, double top, double zNear, double zFar);
        [DllImport(DLL_OPENGL32, EntryPoint = "glViewport")]           public static extern void OpenGL32_glViewport(int x, int y, int width, int height);

        /// <summary>
        /// Returns the first of range consecutive list names, or 0 on failure, so 0 must be treated
        /// as no list. glGenLists(256) returning 1000 reserves the names 1000 to 1255.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glGenLists")]           public static extern int OpenGL32_glGenLists(int range);
        [DllImport(DLL_OPENGL32, EntryPoint = "glNewList")]            public static extern void OpenGL32_glNewList(int list, int mode);
        [DllImport(DLL_OPENGL32, EntryPoint = "glEndList")]            public static extern void OpenGL32_glEndList();
        [DllImport(DLL_OPENGL32, EntryPoint = "glCallList")]           public static extern void OpenGL32_glCallList(int list);
        [DllImport(DLL_OPENGL32, EntryPoint = "glDeleteLists")]        public static extern void OpenGL32_glDeleteLists(int list, int range);
        /// <summary>
        /// glCallLists adds the list base to each entry, so with a base of 1000 and type
        /// GL_UNSIGNED_BYTE, byte 65 calls list 1065. This pairs with lists built by
        /// wglUseFontBitmaps.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glListBase")]           public static extern void OpenGL32_glListBase(int listBase);
        [DllImport(DLL_OPENGL32, EntryPoint = "glCallLists")]          public static extern void OpenGL32_glCallListsb(int n, int type, byte[] lists);

        [DllImport(DLL_OPENGL32, EntryPoint = "glEnable")]             public static extern void OpenGL32_glEnable(int cap);
        [DllImport(DLL_OPENGL32, EntryPoint = "glDisable")]            public static extern void OpenGL32_glDisable(int cap);
        [DllImport(DLL_OPENGL32, EntryPoint = "glEnableClientState")]  public static extern void OpenGL32_glEnableClientState(int array);
        [DllImport(DLL_OPENGL32, EntryPoint = "glDisableClientState")] public static extern void OpenGL32_glDisableClientState(int array);
        /// <summary>
        /// The mask chooses the state groups to save and glPopAttrib restores them. Each push needs
        /// exactly one pop, or later pops restore the wrong state.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glPushAttrib")]         public static extern void OpenGL32_glPushAttrib(int mask);
        [DllImport(DLL_OPENGL32, EntryPoint = "glPopAttrib")]          public static extern void OpenGL32_glPopAttrib();
        [DllImport(DLL_OPENGL32, EntryPoint = "glHint")]               public static extern void OpenGL32_glHint(int target, int mode);
        [DllImport(DLL_OPENGL32, EntryPoint = "glPolygonMode")]        public static extern void OpenGL32_glPolygonMode(int face, int mode);
        [DllImport(DLL_OPENGL32, EntryPoint = "glShadeModel")]         public static extern void OpenGL32_glShadeModel(int mode);
        [DllImport(DLL_OPENGL32, EntryPoint = "glFrontFace")]          public static extern void OpenGL32_glFrontFace(int mode);
        [DllImport(DLL_OPENGL32, EntryPoint = "glBlendFunc")]          public static extern void OpenGL32_glBlendFunc(int sfactor, int dfactor);
        [DllImport(DLL_OPENGL32, EntryPoint = "glLineWidth")]          public static extern void OpenGL32_glLineWidth(float width);
        [DllImport(DLL_OPENGL32, EntryPoint = "glPointSize")]          public static extern void OpenGL32_glPointSize(float size);
        [DllImport(DLL_OPENGL32, EntryPoint = "glPixelStorei")]        public static extern void OpenGL32_glPixelStorei(int pname, int param);

        [DllImport(DLL_OPENGL32, EntryPoint = "glClear")]              public static extern void OpenGL32_glClear(int mask);
        [DllImport(DLL_OPENGL32, EntryPoint = "glClearColor")]         public static extern void OpenGL32_glClearColor(float red, float green, float blue, float alpha);
        [DllImport(DLL_OPENGL32, EntryPoint = "glFlush")]              public static extern void OpenGL32_glFlush();
        /// <summary>
        /// Returns one recorded error flag and clears it. Calling it in a loop until GL_NO_ERROR
        /// drains every pending flag.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glGetError")]           public static extern int OpenGL32_glGetError();
        /// <summary>
        /// Private and returning IntPtr because the string is owned by the driver. A string return
        /// type would make the marshaller free that memory, so the public wrapper copies the text
        /// instead.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glGetString")]          private static extern IntPtr OpenGL32_glGetStringPtr(int name);
        /// <summary>
        /// The caller sizes the array. GL_MAX_TEXTURE_SIZE needs one element, while
        /// GL_POINT_SIZE_RANGE with glGetFloatv needs two; the driver writes as many values as the
        /// query defines.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glGetIntegerv")]        public static extern void OpenGL32_glGetIntegerv(int pname, int[] data);
        [DllImport(DLL_OPENGL32, EntryPoint = "glGetFloatv")]          public static extern void OpenGL32_glGetFloatv(int pname, float[] data);
        /// <summary>
        /// The IntPtr form writes to caller-owned memory, and the byte[] form is pinned for the
        /// call. Either buffer needs height rows padded to GL_PACK_ALIGNMENT: 10 GL_BGR_EXT pixels
        /// take 30 bytes, padded to 32 under the default of 4.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glReadPixels")]         public static extern void OpenGL32_glReadPixels(int x, int y, int width, int height, int format, int type, IntPtr pixels);
        [DllImport(DLL_OPENGL32, EntryPoint = "glReadPixels")]         public static extern void OpenGL32_glReadPixels(int x, int y, int width, int height, int format, int type, byte[] pixels);

        [DllImport(DLL_OPENGL32, EntryPoint = "glLightf")]             public static extern void OpenGL32_glLightf(int light, int pname, float param);
        /// <summary>
        /// The array forms read as many floats as pname needs: four for GL_AMBIENT, GL_DIFFUSE,
        /// GL_SPECULAR and GL_POSITION. A w of 0 in GL_POSITION makes the light directional.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glLightfv")]            public static extern void OpenGL32_glLightfv(int light, int pname, float[] param);
        [DllImport(DLL_OPENGL32, EntryPoint = "glLightModelfv")]       public static extern void OpenGL32_glLightModelfv(int pname, float[] param);
        [DllImport(DLL_OPENGL32, EntryPoint = "glMaterialfv")]         public static extern void OpenGL32_glMaterialfv(int face, int pname, float[] param);
        [DllImport(DLL_OPENGL32, EntryPoint = "glMateriali")]          public static extern void OpenGL32_glMateriali(int face, int pname, int param);
        /// <summary>
        /// Takes effect only while GL_COLOR_MATERIAL is enabled. The current colour then feeds the
        /// chosen material property, for example GL_AMBIENT_AND_DIFFUSE.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glColorMaterial")]      public static extern void OpenGL32_glColorMaterial(int face, int mode);
        [DllImport(DLL_OPENGL32, EntryPoint = "glFogf")]               public static extern void OpenGL32_glFogf(int pname, float param);
        [DllImport(DLL_OPENGL32, EntryPoint = "glFogi")]               public static extern void OpenGL32_glFogi(int pname, int param);
        [DllImport(DLL_OPENGL32, EntryPoint = "glFogfv")]              public static extern void OpenGL32_glFogfv(int pname, float[] param);

        /// <summary>
        /// glGenTextures fills the first n entries of the array, so it must hold at least n.
        /// glDeleteTextures skips names of 0 and names that were never generated.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glGenTextures")]        public static extern void OpenGL32_glGenTextures(int n, int[] textures);
        [DllImport(DLL_OPENGL32, EntryPoint = "glDeleteTextures")]     public static extern void OpenGL32_glDeleteTextures(int n, int[] textures);
        [DllImport(DLL_OPENGL32, EntryPoint = "glBindTexture")]        public static extern void OpenGL32_glBindTexture(int target, int texture);
        [DllImport(DLL_OPENGL32, EntryPoint = "glTexParameteri")]      public static extern void OpenGL32_glTexParameteri(int target, int pname, int param);
        /// <summary>
        /// Width and height must not exceed GL_MAX_TEXTURE_SIZE. The pointer must cover width ×
        /// height pixels in the given format and type, or be IntPtr.Zero to allocate storage
        /// without data.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glTexImage2D")]         public static extern void OpenGL32_glTexImage2D(int target, int level, int internalformat, int width, int height, int border, int format, int type, IntPtr pixels);

        /// <summary>
        /// The ip forms take a real address when no array buffer is bound and a byte offset when
        /// one is. GL keeps the pointer and reads the data only at draw time, so memory passed here
        /// must stay in place until the draws that use it are done.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glVertexPointer")]      public static extern void OpenGL32_glVertexPointerip(int size, int type, int stride, IntPtr pointer);
        [DllImport(DLL_OPENGL32, EntryPoint = "glVertexPointer")]      public static extern void OpenGL32_glVertexPointerf(int size, int type, int stride, float[] pointer);
        [DllImport(DLL_OPENGL32, EntryPoint = "glNormalPointer")]      public static extern void OpenGL32_glNormalPointerip(int type, int stride, IntPtr pointer);
        [DllImport(DLL_OPENGL32, EntryPoint = "glColorPointer")]       public static extern void OpenGL32_glColorPointerip(int size, int type, int stride, IntPtr pointer);
        [DllImport(DLL_OPENGL32, EntryPoint = "glColorPointer")]       public static extern void OpenGL32_glColorPointerui(int size, int type, int stride, uint[] pointer);
        [DllImport(DLL_OPENGL32, EntryPoint = "glTexCoordPointer")]    public static extern void OpenGL32_glTexCoordPointerip(int size, int type, int stride, IntPtr pointer);
        /// <summary>
        /// Four managed signatures share one native symbol. The IntPtr form is an offset into a
        /// bound element buffer; the array forms pass indices directly with type GL_UNSIGNED_BYTE,
        /// GL_UNSIGNED_SHORT or GL_UNSIGNED_INT to match. count is the number of indices, such as 6
        /// for two triangles.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "glDrawElements")]       public static extern void OpenGL32_glDrawElementsVBO(int mode, int count, int type, IntPtr offset);
        [DllImport(DLL_OPENGL32, EntryPoint = "glDrawElements")]       public static extern void OpenGL32_glDrawElementsb(int mode, int count, int type, byte[] indices);
        [DllImport(DLL_OPENGL32, EntryPoint = "glDrawElements")]       public static extern void OpenGL32_glDrawElementsus(int mode, int count, int type, ushort[] indices);
        [DllImport(DLL_OPENGL32, EntryPoint = "glDrawElements")]       public static extern void OpenGL32_glDrawElementsi(int mode, int count, int type, int[] indices);

        /// <summary>The GL string (GL_VENDOR, GL_RENDERER, GL_VERSION, GL_EXTENSIONS); empty without a current context.</summary>
        public static string OpenGL32_glGetString(int name)
        {
            // GL returns a null pointer without a current context or for an unknown name, and that
            // becomes an empty string. Otherwise the bytes up to the first zero are copied as ANSI
            // text.
            IntPtr ptr = OpenGL32_glGetStringPtr(name);
            return (ptr == IntPtr.Zero) ? string.Empty : Marshal.PtrToStringAnsi(ptr);
        }

        // Forms that take the program's colour values.

        /// <summary>Colour from a System.Drawing colour, alpha ignored.</summary>
        public static void OpenGL32_glColor3f(System.Drawing.Color color)
        {
            // Passes the R, G and B bytes to glColor3ub, so no float division is done here and
            // Color.A is dropped.
            OpenGL32_glColor3ub(color.R, color.G, color.B);
        }

        /// <summary>Colour from a 0xRRGGBB value.</summary>
        public static void OpenGL32_glColor3f(int iColor)
        {
            // Takes bits 23–16, 15–8 and 7–0 by shifting and casting to byte, so 0x3366CC gives
            // red 0x33, green 0x66 and blue 0xCC. Any bits above 23 are cut off by the cast.
            OpenGL32_glColor3ub((byte)(iColor >> 16), (byte)(iColor >> 8), (byte)iColor);
        }

        /// <summary>Colour from a System.Drawing colour with an alpha of 0 to 255.</summary>
        public static void OpenGL32_glColor4f(System.Drawing.Color color, int iAlpha)
        {
            // Alpha goes through ClampByte, so 300 becomes 255 and -5 becomes 0 instead of
            // wrapping around in the byte cast.
            OpenGL32_glColor4ub(color.R, color.G, color.B, ClampByte(iAlpha));
        }

        /// <summary>Colour from a 0xRRGGBB value with an alpha of 0 to 255.</summary>
        public static void OpenGL32_glColor4b(int iColor, int iAlpha)
        {
            // The colour bytes are unpacked as in the 0xRRGGBB form above and only alpha is
            // clamped. 0x3366CC with alpha 128 gives a half-transparent blue.
            OpenGL32_glColor4ub((byte)(iColor >> 16), (byte)(iColor >> 8), (byte)iColor, ClampByte(iAlpha));
        }

        /// <summary>
        /// Without this clamp, (byte)256 would wrap to 0 and make a colour meant to be opaque fully
        /// transparent.
        /// </summary>
        private static byte ClampByte(int iValue)
        {
            return (byte)((iValue < 0) ? 0 : ((iValue > 255) ? 255 : iValue));
        }

        // Forms that take the enumerations.

        public static void OpenGL32_glEnable(OpenGL32_eEnableCap cap)                     { OpenGL32_glEnable((int)cap); }
        /// <summary>
        /// These forms cast back to int and call the extern, so the enum only limits what compiles.
        /// Overload resolution picks them when the argument's static type is the enum.
        /// </summary>
        public static void OpenGL32_glDisable(OpenGL32_eEnableCap cap)                    { OpenGL32_glDisable((int)cap); }
        public static void OpenGL32_glBegin(OpenGL32_ePrimitiveType mode)                 { OpenGL32_glBegin((int)mode); }
        public static void OpenGL32_glNewList(int list, OpenGL32_eListMode mode)          { OpenGL32_glNewList(list, (int)mode); }
        public static void OpenGL32_glBindTexture(OpenGL32_eTextureTarget target, int texture) { OpenGL32_glBindTexture((int)target, texture); }

        // Forms with other argument types.

        public static void OpenGL32_glOrthof(float left, float right, float bottom, float top, float zNear, float zFar)
        {
            // The float arguments widen to double without loss, so this only adapts the signature
            // for callers that hold floats.
            OpenGL32_glOrtho(left, right, bottom, top, zNear, zFar);
        }

        /// <summary>Vertex array at a byte offset into the bound array buffer.</summary>
        public static void OpenGL32_glVertexPointerVBO(int size, int type, int stride, int offset)   { OpenGL32_glVertexPointerip(size, type, stride, new IntPtr(offset)); }
        /// <summary>Normal array at a byte offset into the bound array buffer.</summary>
        public static void OpenGL32_glNormalPointerVBO(int type, int stride, int offset)             { OpenGL32_glNormalPointerip(type, stride, new IntPtr(offset)); }
        /// <summary>Colour array at a byte offset into the bound array buffer.</summary>
        public static void OpenGL32_glColorPointerVBO(int size, int type, int stride, int offset)    { OpenGL32_glColorPointerip(size, type, stride, new IntPtr(offset)); }
        /// <summary>Texture coordinate array at a byte offset into the bound array buffer.</summary>
        public static void OpenGL32_glTexCoordPointerVBO(int size, int type, int stride, int offset) { OpenGL32_glTexCoordPointerip(size, type, stride, new IntPtr(offset)); }
        /// <summary>Elements at a byte offset into the bound element array buffer.</summary>
        public static void OpenGL32_glDrawElementsVBO(int mode, int count, int type, int offset)     { OpenGL32_glDrawElementsVBO(mode, count, type, new IntPtr(offset)); }

        // The unprefixed names.

        public static void glEnable(int cap)                                  { OpenGL32_glEnable(cap); }
        /// <summary>
        /// Each of the plain-name methods forwards to one OpenGL32_ method, so a change to that
        /// method's signature or behaviour reaches these names too.
        /// </summary>
        public static void glDisable(int cap)                                 { OpenGL32_glDisable(cap); }
        public static void glLineWidth(float width)                           { OpenGL32_glLineWidth(width); }
        public static void glPushMatrix()                                     { OpenGL32_glPushMatrix(); }
        public static void glPopMatrix()                                      { OpenGL32_glPopMatrix(); }
        public static void glTranslatef(float x, float y, float z)            { OpenGL32_glTranslatef(x, y, z); }
        public static void glRotatef(float angle, float x, float y, float z)  { OpenGL32_glRotatef(angle, x, y, z); }
        public static void glScalef(float x, float y, float z)                { OpenGL32_glScalef(x, y, z); }
        public static void glColor4f(float red, float green, float blue, float alpha) { OpenGL32_glColor4f(red, green, blue, alpha); }
        /// <summary>
        /// Goes through the clamping System.Drawing form, so alpha outside 0–255 is pinned to the
        /// nearest end.
        /// </summary>
        public static void glColor4f(System.Drawing.Color color, int iAlpha)  { OpenGL32_glColor4f(color, iAlpha); }

        #endregion opengl32.dll

        #region WGL (opengl32.dll)

        /// <summary>
        /// Needs a DC whose pixel format was already set with SetPixelFormat. Returns IntPtr.Zero
        /// on failure, and SetLastError = true lets Marshal.GetLastWin32Error read the reason right
        /// after the call.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "wglCreateContext", SetLastError = true)]  public static extern IntPtr OpenGL32_wglCreateContext(IntPtr hDC);
        /// <summary>
        /// Returns the Win32 BOOL as int: nonzero on success, 0 on failure. The result should be
        /// compared with 0 rather than with GL_TRUE.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "wglDeleteContext", SetLastError = true)]  public static extern int OpenGL32_wglDeleteContext(IntPtr hGLRC);
        /// <summary>
        /// Binds the context to the calling thread only, and passing IntPtr.Zero for hGLRC releases
        /// it. A context can be current on one thread at a time, so a second thread must release
        /// before another binds.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "wglMakeCurrent", SetLastError = true)]    public static extern int OpenGL32_wglMakeCurrent(IntPtr hDC, IntPtr hGLRC);
        /// <summary>
        /// CharSet.Ansi with BestFitMapping off sends the name as ANSI without swapping in
        /// look-alike characters. The returned address applies to the context current at the time
        /// of the call, and some drivers return 1, 2, 3 or -1 rather than zero on failure.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "wglGetProcAddress", CharSet = CharSet.Ansi, BestFitMapping = false)] public static extern IntPtr OpenGL32_wglGetProcAddress(string name);
        /// <summary>
        /// Builds count display lists from the font selected into hDC, one per character code
        /// starting at first, and needs a current context. With first 32, count 96 and listBase
        /// 1000, list 1000 draws the space character.
        /// </summary>
        [DllImport(DLL_OPENGL32, EntryPoint = "wglUseFontBitmapsA", SetLastError = true)] public static extern int OpenGL32_wglUseFontBitmaps(IntPtr hDC, int first, int count, int listBase);

        #endregion WGL (opengl32.dll)

        #region gdi32.dll and user32.dll

        /// <summary>
        /// Returns the 1-based index of the closest matching format, or 0 on failure. The match can
        /// differ from the request, so DescribePixelFormat shows what was actually chosen.
        /// </summary>
        [DllImport(DLL_GDI32, EntryPoint = "ChoosePixelFormat", SetLastError = true)]    public static extern int GDI32_ChoosePixelFormat(IntPtr hDC, ref PIXELFORMATDESCRIPTOR pfd);
        /// <summary>
        /// A window's pixel format can be set only once, so a second call on the same window fails
        /// and only a new window can get another format.
        /// </summary>
        [DllImport(DLL_GDI32, EntryPoint = "SetPixelFormat", SetLastError = true)]       public static extern int GDI32_SetPixelFormat(IntPtr hDC, int iPixelFormat, ref PIXELFORMATDESCRIPTOR pfd);
        /// <summary>
        /// Returns the highest pixel format index the DC supports, and fills pfd when nBytes equals
        /// the struct size.
        /// </summary>
        [DllImport(DLL_GDI32, EntryPoint = "DescribePixelFormat", SetLastError = true)]  public static extern int GDI32_DescribePixelFormat(IntPtr hDC, int iPixelFormat, int nBytes, ref PIXELFORMATDESCRIPTOR pfd);
        /// <summary>
        /// Presents the back buffer, so it only has an effect for PFD_DOUBLEBUFFER formats. Returns
        /// nonzero on success.
        /// </summary>
        [DllImport(DLL_GDI32, EntryPoint = "SwapBuffers", SetLastError = true)]          public static extern int GDI32_SwapBuffers(IntPtr hDC);
        /// <summary>
        /// Returns a font handle or IntPtr.Zero. A negative nHeight asks for the character height
        /// and a positive one for the cell height. The caller owns the handle and frees it with
        /// DeleteObject once the font is no longer selected into a DC.
        /// </summary>
        [DllImport(DLL_GDI32, EntryPoint = "CreateFontA", CharSet = CharSet.Ansi, BestFitMapping = false)]
        public static extern IntPtr GDI32_CreateFont(int nHeight, int nWidth, int nEscapement, int nOrientation, int fnWeight, int fdwItalic, int fdwUnderline, int fdwStrikeOut,
                                                     int fdwCharSet, int fdwOutputPrecision, int fdwClipPrecision, int fdwQuality, int fdwPitchAndFamily, string lpszFace);
        /// <summary>
        /// Returns the object that was selected before. Selecting it back restores the DC before
        /// the new font is deleted.
        /// </summary>
        [DllImport(DLL_GDI32, EntryPoint = "SelectObject")]                              public static extern IntPtr GDI32_SelectObject(IntPtr hDC, IntPtr hObject);
        [DllImport(DLL_GDI32, EntryPoint = "DeleteObject")]                              public static extern int GDI32_DeleteObject(IntPtr hObject);

        /// <summary>
        /// Each DC from GetDC must be returned with ReleaseDC, passing the same window handle. Both
        /// return their Win32 results without error codes.
        /// </summary>
        [DllImport(DLL_USER32, EntryPoint = "GetDC")]                                    public static extern IntPtr USER32_GetDC(IntPtr hWnd);
        [DllImport(DLL_USER32, EntryPoint = "ReleaseDC")]                                public static extern int USER32_ReleaseDC(IntPtr hWnd, IntPtr hDC);

        #endregion gdi32.dll and user32.dll

        #region Older nested names

        /// <summary>The older nested form of the opengl32.dll calls.</summary>
        public static class OpenGL32
        {
            /// <summary>
            /// Same values as the API-level constants, reached as API.OpenGL32.GL_xxx, so both
            /// spellings compile to identical literals.
            /// </summary>
            public const int GL_LINES                       = API.GL_LINES;
            public const int GL_TRIANGLES                   = API.GL_TRIANGLES;
            public const int GL_FLOAT                       = API.GL_FLOAT;
            public const int GL_UNSIGNED_SHORT              = API.GL_UNSIGNED_SHORT;
            public const int GL_COLOR_BUFFER_BIT            = API.GL_COLOR_BUFFER_BIT;
            public const int GL_DEPTH_BUFFER_BIT            = API.GL_DEPTH_BUFFER_BIT;
            public const int GL_CULL_FACE                   = API.GL_CULL_FACE;
            public const int GL_DEPTH_TEST                  = API.GL_DEPTH_TEST;
            public const int GL_LIGHTING                    = API.GL_LIGHTING;
            public const int GL_CCW                         = API.GL_CCW;
            public const int GL_NICEST                      = API.GL_NICEST;
            public const int GL_PERSPECTIVE_CORRECTION_HINT = API.GL_PERSPECTIVE_CORRECTION_HINT;
            public const int GL_FRONT_AND_BACK              = API.GL_FRONT_AND_BACK;
            public const int GL_FILL                        = API.GL_FILL;
            public const int GL_SMOOTH                      = API.GL_SMOOTH;
            public const int GL_SRC_ALPHA                   = API.GL_SRC_ALPHA;
            public const int GL_ONE_MINUS_SRC_ALPHA         = API.GL_ONE_MINUS_SRC_ALPHA;
            public const int GL_VERTEX_ARRAY                = API.GL_VERTEX_ARRAY;
            public const int GL_NORMAL_ARRAY                = API.GL_NORMAL_ARRAY;
            public const int GL_PROJECTION                  = API.GL_PROJECTION;
            public const int GL_MODELVIEW                   = API.GL_MODELVIEW;
            public const int GL_ARRAY_BUFFER                = API.GL_ARRAY_BUFFER;
            public const int GL_ELEMENT_ARRAY_BUFFER        = API.GL_ELEMENT_ARRAY_BUFFER;
            public const int GL_STATIC_DRAW                 = API.GL_STATIC_DRAW;

            public static class PolygonMode
            {
                public const int POINTS = API.GL_POINTS;
            }

            public static void glBegin(int mode)                                 { OpenGL32_glBegin(mode); }
            public static void glEnd()                                           { OpenGL32_glEnd(); }
            public static void glVertex3f(float x, float y, float z)             { OpenGL32_glVertex3f(x, y, z); }
            public static void glNormal3f(float nx, float ny, float nz)          { OpenGL32_glNormal3f(nx, ny, nz); }
            public static void glColor3f(float red, float green, float blue)     { OpenGL32_glColor3f(red, green, blue); }
            /// <summary>
            /// Takes unsigned bytes and forwards to glColor3ub, so 255 is full intensity and 0 is
            /// none, as with the byte forms above.
            /// </summary>
            public static void glColor3b(byte red, byte green, byte blue)        { OpenGL32_glColor3ub(red, green, blue); }
            public static void glPushMatrix()                                    { OpenGL32_glPushMatrix(); }
            public static void glPopMatrix()                                     { OpenGL32_glPopMatrix(); }
            public static void glTranslatef(float x, float y, float z)           { OpenGL32_glTranslatef(x, y, z); }
            public static void glRotatef(float angle, float x, float y, float z) { OpenGL32_glRotatef(angle, x, y, z); }
            public static void glMatrixMode(int mode)                            { OpenGL32_glMatrixMode(mode); }
            public static void glLoadIdentity()                                  { OpenGL32_glLoadIdentity(); }
            public static void glEnable(int cap)                                 { OpenGL32_glEnable(cap); }
            public static void glDisable(int cap)                                { OpenGL32_glDisable(cap); }
            public static void glEnableClientState(int array)                    { OpenGL32_glEnableClientState(array); }
            public static void glFrontFace(int mode)                             { OpenGL32_glFrontFace(mode); }
            public static void glHint(int target, int mode)                      { OpenGL32_glHint(target, mode); }
            public static void glPolygonMode(int face, int mode)                 { OpenGL32_glPolygonMode(face, mode); }
            public static void glShadeModel(int mode)                            { OpenGL32_glShadeModel(mode); }
            public static void glBlendFunc(int sfactor, int dfactor)             { OpenGL32_glBlendFunc(sfactor, dfactor); }
            public static void glClear(int mask)                                 { OpenGL32_glClear(mask); }
            public static void glFlush()                                         { OpenGL32_glFlush(); }
            /// <summary>
            /// These keep the int byte-offset form. The offset is read relative to whichever buffer
            /// is bound to the matching target when the call is made.
            /// </summary>
            public static void glVertexPointerVBO(int size, int type, int stride, int offset) { OpenGL32_glVertexPointerVBO(size, type, stride, offset); }
            public static void glNormalPointerVBO(int type, int stride, int offset)           { OpenGL32_glNormalPointerVBO(type, stride, offset); }
            public static void glDrawElementsVBO(int mode, int count, int type, int offset)   { OpenGL32_glDrawElementsVBO(mode, count, type, offset); }
            /// <summary>
            /// Returns the raw BOOL as int: nonzero on success and 0 on failure.
            /// </summary>
            public static int wglMakeCurrent(IntPtr hDC, IntPtr hGLRC)           { return OpenGL32_wglMakeCurrent(hDC, hGLRC); }
        }

        /// <summary>The older nested form of the gdi32.dll calls.</summary>
        public static class GDI32
        {
            /// <summary>
            /// Forwards to the declared extern and returns its nonzero-on-success result unchanged.
            /// </summary>
            public static int SwapBuffers(IntPtr hDC) { return GDI32_SwapBuffers(hDC); }
        }

        #endregion Older nested names
    }
}
