/*
 * Stand-in for the Windows OpenGL context calls (opengl32 wgl*, gdi32 pixel format/SwapBuffers/font objects,
 * user32 GetDC/ReleaseDC/SendMessage) that QUAMERA.HMES.OpenGL.API declares. Not the Windows libraries: a small GLX
 * version for Mono on X11, loaded through the <dllentry> lines of src/App.config. The GL calls themselves go
 * straight to the system libGL.
 *
 * A window handle under Mono WinForms is an X11 window id. The "device context" handed out by GetDC is that
 * window id. The library opens its own connection to the X server named by DISPLAY, chooses a double-buffered
 * RGBA frame-buffer configuration with depth that matches the window's visual, makes the GLX context current
 * on the window and swaps its buffers. Fonts are X core fonts turned into display lists by glXUseXFont.
 *
 * Build: gcc -shared -fPIC -O2 -o libwgl.so wgl.c -lGL -lX11
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <X11/Xlib.h>
#include <GL/gl.h>
#include <GL/glx.h>

typedef int BOOL;
typedef void *HANDLE;

/* The Windows PIXELFORMATDESCRIPTOR (40 bytes). */
typedef struct {
    uint16_t nSize, nVersion;
    uint32_t dwFlags;
    uint8_t  iPixelType, cColorBits, cRedBits, cRedShift, cGreenBits, cGreenShift, cBlueBits, cBlueShift,
             cAlphaBits, cAlphaShift, cAccumBits, cAccumRedBits, cAccumGreenBits, cAccumBlueBits, cAccumAlphaBits,
             cDepthBits, cStencilBits, cAuxBuffers, iLayerType, bReserved;
    uint32_t dwLayerMask, dwVisibleMask, dwDamageMask;
} PFD;

#define PFD_DOUBLEBUFFER   0x00000001
#define PFD_DRAW_TO_WINDOW 0x00000004
#define PFD_SUPPORT_OPENGL 0x00000020
#define PFD_DEPTH_DONTCARE 0x20000000

/* A font object made by CreateFontA. */
typedef struct { uint32_t magic; int height; int weight; int italic; char face[64]; } FONTOBJ;
#define FONT_MAGIC 0x544E4F46u

/* What is remembered per window: the chosen pixel format and the selected font. */
#define MAX_WINDOWS 64
typedef struct { Window win; int format; FONTOBJ *font; } WININFO;

/* A rendering context: the GLX context and the configuration it was made for. */
typedef struct { GLXContext ctx; int format; } RC;

static Display     *g_dpy;
static GLXFBConfig *g_configs;
static int          g_nconfigs;
static WININFO      g_windows[MAX_WINDOWS];
static int        (*g_prev_handler)(Display *, XErrorEvent *);

/* X errors on this connection (a window destroyed under a context, a font not found) are reported, not fatal. */
static int wgl_error_handler(Display *dpy, XErrorEvent *ev)
{
    if (dpy != g_dpy && g_prev_handler) { return g_prev_handler(dpy, ev); }
    fprintf(stderr, "wgl: X error %d (request %d.%d)\n", ev->error_code, ev->request_code, ev->minor_code);
    return 0;
}

static Display *display(void)
{
    if (!g_dpy) {
        g_dpy = XOpenDisplay(NULL);
        if (!g_dpy) { return NULL; }
        g_prev_handler = XSetErrorHandler(wgl_error_handler);
        int attribs[] = { GLX_X_RENDERABLE, True, GLX_DRAWABLE_TYPE, GLX_WINDOW_BIT, GLX_RENDER_TYPE, GLX_RGBA_BIT,
                          GLX_DOUBLEBUFFER, True, GLX_RED_SIZE, 1, GLX_GREEN_SIZE, 1, GLX_BLUE_SIZE, 1, None };
        g_configs = glXChooseFBConfig(g_dpy, DefaultScreen(g_dpy), attribs, &g_nconfigs);
        if (!g_configs) { g_nconfigs = 0; }
    }
    return g_dpy;
}

static WININFO *wininfo(Window win, int create)
{
    int i;
    for (i = 0; i < MAX_WINDOWS; i++) { if (g_windows[i].win == win) { return &g_windows[i]; } }
    if (!create) { return NULL; }
    for (i = 0; i < MAX_WINDOWS; i++) {
        if (g_windows[i].win == 0) { memset(&g_windows[i], 0, sizeof(WININFO)); g_windows[i].win = win; return &g_windows[i]; }
    }
    /* Full: forget the windows that no longer exist and try again. */
    for (i = 0; i < MAX_WINDOWS; i++) {
        XWindowAttributes wa;
        if (!g_dpy || !XGetWindowAttributes(g_dpy, g_windows[i].win, &wa)) { g_windows[i].win = 0; }
    }
    for (i = 0; i < MAX_WINDOWS; i++) {
        if (g_windows[i].win == 0) { memset(&g_windows[i], 0, sizeof(WININFO)); g_windows[i].win = win; return &g_windows[i]; }
    }
    return NULL;
}

static int attr(int format, int name)
{
    int value = 0;
    if (format >= 1 && format <= g_nconfigs) { glXGetFBConfigAttrib(g_dpy, g_configs[format - 1], name, &value); }
    return value;
}

/* ---- user32 ---- */

HANDLE GetDC(HANDLE hwnd)
{
    if (!display()) { return NULL; }
    return hwnd;
}

/* The window's pixel format and font are forgotten with its device context; a context keeps its own format. */
int ReleaseDC(HANDLE hwnd, HANDLE hdc)
{
    WININFO *wi = wininfo((Window)(uintptr_t)hdc, 0);
    (void)hwnd;
    if (wi && !wi->font) { wi->win = 0; }
    return 1;
}

/* ---- gdi32: pixel formats ---- */

int DescribePixelFormat(HANDLE hdc, int format, unsigned int bytes, PFD *pfd)
{
    (void)hdc;
    if (!display()) { return 0; }
    if (pfd && bytes >= sizeof(PFD) && format >= 1 && format <= g_nconfigs) {
        memset(pfd, 0, sizeof(PFD));
        pfd->nSize = sizeof(PFD);
        pfd->nVersion = 1;
        pfd->dwFlags = PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL | (attr(format, GLX_DOUBLEBUFFER) ? PFD_DOUBLEBUFFER : 0);
        pfd->iPixelType = 0;
        pfd->cRedBits = attr(format, GLX_RED_SIZE);
        pfd->cGreenBits = attr(format, GLX_GREEN_SIZE);
        pfd->cBlueBits = attr(format, GLX_BLUE_SIZE);
        pfd->cAlphaBits = attr(format, GLX_ALPHA_SIZE);
        pfd->cColorBits = pfd->cRedBits + pfd->cGreenBits + pfd->cBlueBits;
        pfd->cBlueShift = 0;
        pfd->cGreenShift = pfd->cBlueBits;
        pfd->cRedShift = pfd->cBlueBits + pfd->cGreenBits;
        pfd->cAlphaShift = pfd->cColorBits;
        pfd->cAccumRedBits = attr(format, GLX_ACCUM_RED_SIZE);
        pfd->cAccumGreenBits = attr(format, GLX_ACCUM_GREEN_SIZE);
        pfd->cAccumBlueBits = attr(format, GLX_ACCUM_BLUE_SIZE);
        pfd->cAccumAlphaBits = attr(format, GLX_ACCUM_ALPHA_SIZE);
        pfd->cAccumBits = pfd->cAccumRedBits + pfd->cAccumGreenBits + pfd->cAccumBlueBits + pfd->cAccumAlphaBits;
        pfd->cDepthBits = attr(format, GLX_DEPTH_SIZE);
        pfd->cStencilBits = attr(format, GLX_STENCIL_SIZE);
        pfd->cAuxBuffers = attr(format, GLX_AUX_BUFFERS);
    }
    return g_nconfigs;
}

/* The best configuration for the request whose visual is the window's own visual, so that GLX can draw into it. */
int ChoosePixelFormat(HANDLE hdc, const PFD *pfd)
{
    XWindowAttributes wa;
    VisualID vid = 0;
    int i, best = 0, bestscore = -1;
    if (!display() || !pfd) { return 0; }
    if (hdc && XGetWindowAttributes(g_dpy, (Window)(uintptr_t)hdc, &wa)) { vid = XVisualIDFromVisual(wa.visual); }
    for (i = 1; i <= g_nconfigs; i++) {
        int score = 0, color = attr(i, GLX_RED_SIZE) + attr(i, GLX_GREEN_SIZE) + attr(i, GLX_BLUE_SIZE);
        if (vid && (VisualID)attr(i, GLX_VISUAL_ID) != vid) { continue; }
        if (!attr(i, GLX_VISUAL_ID)) { continue; }
        if (((pfd->dwFlags & PFD_DOUBLEBUFFER) != 0) != (attr(i, GLX_DOUBLEBUFFER) != 0)) { continue; }
        if (color >= pfd->cColorBits || color >= 24) { score += 8; }
        if (!(pfd->dwFlags & PFD_DEPTH_DONTCARE) && attr(i, GLX_DEPTH_SIZE) >= pfd->cDepthBits) { score += 4; }
        if (attr(i, GLX_STENCIL_SIZE) >= pfd->cStencilBits) { score += 2; }
        if (attr(i, GLX_ACCUM_RED_SIZE) == 0) { score += 1; }
        if (score > bestscore) { bestscore = score; best = i; }
    }
    if (best == 0 && vid) {
        /* No configuration with the window's visual: fall back to any that fits the request. */
        PFD any = *pfd;
        return (ChoosePixelFormat(NULL, &any));
    }
    return best;
}

BOOL SetPixelFormat(HANDLE hdc, int format, const PFD *pfd)
{
    WININFO *wi;
    (void)pfd;
    if (!display() || format < 1 || format > g_nconfigs) { return 0; }
    wi = wininfo((Window)(uintptr_t)hdc, 1);
    if (!wi || wi->format != 0) { return wi ? (wi->format == format) : 0; }
    wi->format = format;
    return 1;
}

BOOL SwapBuffers(HANDLE hdc)
{
    if (!display() || !hdc) { return 0; }
    glXSwapBuffers(g_dpy, (Window)(uintptr_t)hdc);
    return 1;
}

/* ---- opengl32: contexts ---- */

HANDLE wglCreateContext(HANDLE hdc)
{
    WININFO *wi;
    RC *rc;
    if (!display()) { return NULL; }
    wi = wininfo((Window)(uintptr_t)hdc, 0);
    if (!wi || wi->format == 0) { return NULL; }
    rc = calloc(1, sizeof(RC));
    if (!rc) { return NULL; }
    rc->format = wi->format;
    rc->ctx = glXCreateNewContext(g_dpy, g_configs[wi->format - 1], GLX_RGBA_TYPE, NULL, True);
    if (!rc->ctx) { free(rc); return NULL; }
    return rc;
}

BOOL wglMakeCurrent(HANDLE hdc, HANDLE hglrc)
{
    RC *rc = (RC *)hglrc;
    Bool ok;
    if (!display()) { return 0; }
    if (!rc) { return glXMakeCurrent(g_dpy, None, NULL) ? 1 : 0; }
    if (!hdc) { return 0; }
    ok = glXMakeCurrent(g_dpy, (Window)(uintptr_t)hdc, rc->ctx);
    XSync(g_dpy, False);
    return ok ? 1 : 0;
}

BOOL wglDeleteContext(HANDLE hglrc)
{
    RC *rc = (RC *)hglrc;
    if (!display() || !rc) { return 0; }
    if (glXGetCurrentContext() == rc->ctx) { glXMakeCurrent(g_dpy, None, NULL); }
    glXDestroyContext(g_dpy, rc->ctx);
    free(rc);
    return 1;
}

void *wglGetProcAddress(const char *name)
{
    return (void *)glXGetProcAddressARB((const GLubyte *)name);
}

/* ---- gdi32: fonts ---- */

HANDLE CreateFontA(int height, int width, int escapement, int orientation, int weight, unsigned int italic,
                   unsigned int underline, unsigned int strikeout, unsigned int charset, unsigned int outprecision,
                   unsigned int clipprecision, unsigned int quality, unsigned int pitchfamily, const char *face)
{
    FONTOBJ *f = calloc(1, sizeof(FONTOBJ));
    (void)width; (void)escapement; (void)orientation; (void)underline; (void)strikeout; (void)charset;
    (void)outprecision; (void)clipprecision; (void)quality; (void)pitchfamily;
    if (!f) { return NULL; }
    f->magic = FONT_MAGIC;
    f->height = height < 0 ? -height : height;
    f->weight = weight;
    f->italic = italic != 0;
    if (face) { strncpy(f->face, face, sizeof(f->face) - 1); }
    return f;
}

HANDLE SelectObject(HANDLE hdc, HANDLE obj)
{
    WININFO *wi;
    FONTOBJ *prev;
    if (obj && ((FONTOBJ *)obj)->magic != FONT_MAGIC) { return NULL; }
    wi = wininfo((Window)(uintptr_t)hdc, 1);
    if (!wi) { return NULL; }
    prev = wi->font;
    wi->font = (FONTOBJ *)obj;
    return prev;
}

BOOL DeleteObject(HANDLE obj)
{
    FONTOBJ *f = (FONTOBJ *)obj;
    int i;
    if (!f || f->magic != FONT_MAGIC) { return 0; }
    for (i = 0; i < MAX_WINDOWS; i++) { if (g_windows[i].font == f) { return 0; } }
    f->magic = 0;
    free(f);
    return 1;
}

/* Display lists listBase .. listBase+count-1 hold the glyphs first .. first+count-1 of the font selected into hdc. */
BOOL wglUseFontBitmapsA(HANDLE hdc, unsigned int first, unsigned int count, unsigned int listBase)
{
    WININFO *wi = wininfo((Window)(uintptr_t)hdc, 0);
    XFontStruct *xf = NULL;
    char pattern[256];
    if (!display()) { return 0; }
    if (wi && wi->font) {
        const char *weight = wi->font->weight >= 600 ? "bold" : "medium";
        const char *slant = wi->font->italic ? "i" : "r";
        /* The face by name, then any scalable or bitmap font of that pixel size, then the server's "fixed". */
        snprintf(pattern, sizeof(pattern), "-*-%s-%s-%s-normal--%d-*-*-*-*-*-iso8859-1", wi->font->face, weight, slant, wi->font->height);
        xf = XLoadQueryFont(g_dpy, pattern);
        if (!xf) {
            snprintf(pattern, sizeof(pattern), "-*-*-%s-r-normal--%d-*-*-*-*-*-iso8859-1", weight, wi->font->height);
            xf = XLoadQueryFont(g_dpy, pattern);
        }
    }
    if (!xf) { xf = XLoadQueryFont(g_dpy, "fixed"); }
    if (!xf) { return 0; }
    glXUseXFont(xf->fid, (int)first, (int)count, (int)listBase);
    XFreeFont(g_dpy, xf);
    /* Mesa flags GL_OUT_OF_MEMORY for glyphs without pixels (the space) although every list is made: judge by the lists. */
    while (glGetError() != GL_NO_ERROR) { }
    return count == 0 || (glIsList(listBase) && glIsList(listBase + count - 1));
}

BOOL wglUseFontBitmapsW(HANDLE hdc, unsigned int first, unsigned int count, unsigned int listBase)
{
    return wglUseFontBitmapsA(hdc, first, count, listBase);
}

/* user32 SendMessage, which DevExpressx/MemoEditx.cs sends to a native edit control (EM_SETTABSTOPS). Under
 * Mono the editors are not native Windows controls, so no window handles the message: the result is 0, as
 * for a message a window does not process. */
intptr_t SendMessage(HANDLE hwnd, int msg, intptr_t wParam, void *lParam)
{
    (void)hwnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}
