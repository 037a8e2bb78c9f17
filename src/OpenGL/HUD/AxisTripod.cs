/*
 * Draws the axis tripod indicator, three coloured axis lines with 8x8 bitmap labels, into a 50 by
 * 50 pixel viewport at the lower-left corner of the window. The perspective icon rotates the
 * tripod by camera tilt and pan. DrawHUDIcon draws it by calling the display list that Create
 * compiles, and DrawHUDIconPerspective issues the same commands directly. The five orthographic
 * icons draw a flat two-axis picture directly through shared private helpers. Each DrawHUDIcon
 * method resets the viewport and both matrices from identity and does not restore them, so the
 * caller must set up its own view again before drawing the scene. Render only calls the list in
 * the current matrices.
 */
using System;
using System.Drawing;

using QUAMERA.HMES.Math3D;
using GL = QUAMERA.HMES.OpenGL.API;

namespace QUAMERA.HMES.OpenGL.HUD;

// This class represents the HUD indicator used to indicate the positive axis direction of the spatial axis
internal class AxisTripod : IDisposable
{
    // private and protected variables
    private int m_iDisplayList;
    private int m_iSize;
    private bool m_nVisible;
    /// <summary>
    /// Each label is an 8x8 bitmap of eight one-byte rows, passed to glBitmap and shared by all
    /// instances.
    /// </summary>
    private static byte[] m_baCharAxisX = { 0, 136, 136, 80, 32, 80, 136, 136 };
    private static byte[] m_baCharAxisY = { 0, 32, 32, 32, 80, 136, 136, 136 };
    private static byte[] m_baCharAxisZ = { 0, 248, 128, 64, 32, 16, 8, 248 };
    // constants
    public const int SIZE_MINIMUM = 1;
    public const int SIZE_MAXIMUM = 256;
    public const int SIZE_DEFAULT = 50;
    public const bool VISIBLE_DEFAULT = true;
    /// <summary>
    /// The icon area is 50 by 50 pixels. The orthographic projection of -25 to 25 across it gives
    /// one unit per pixel.
    /// </summary>
    private const int VIEWPORT_SIZE = 50;
    /// <summary>
    /// With one unit per pixel, each orthographic axis line is 15 pixels long.
    /// </summary>
    private const float ORTHO_AXIS_LINE_LENGTH = 15;
    /// <summary>
    /// Perspective axes are 0.5 model units long, and their labels sit at 0.55, just past the line
    /// ends.
    /// </summary>
    private const float PERSPECTIVE_AXIS_LINE_LENGTH = 0.5F;
    private const float PERSPECTIVE_AXIS_TEXT_LOCATION = 0.55F;
    private const double PERSPECTIVE_FOV = 60;
    /// <summary>
    /// An aspect of 1 matches the square viewport.
    /// </summary>
    private const double PERSPECTIVE_ASPECT = 1;
    private const double PERSPECTIVE_ZNEAR = 1;
    private const double PERSPECTIVE_ZFAR = 100;
    // initialise the axis tripod of the HUD
    public AxisTripod()
    {
        Default();
        // A handle of 0 means no list yet, so the list-based draw methods return early until
        // Create runs.
        m_iDisplayList = 0;
    }
    // destroy the axis tripod of the HUD
    ~AxisTripod()
    {
        Dispose(false);
    }
    // dispose
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    // clean up any resources being used
    protected virtual void Dispose(bool nExplicitDispose)
    {
        // Runs the same way from Dispose and from the finalizer; the handle is passed by ref so
        // the helper can update the field.
        DisplayList.DeleteDisplayList(ref m_iDisplayList);
    }
    // properties
    public int Size
    {
        get { return m_iSize; }
        set { m_iSize = value; }
    }
    public bool Visible
    {
        get { return m_nVisible; }
        set { m_nVisible = value; }
    }
    // public methods
    public void Copy(AxisTripod cAxisTripod)
    {
        // Copies only the size; visibility and the compiled list are left as they are.
        m_iSize = cAxisTripod.Size;
    }
    public void Default()
    {
        m_iSize = SIZE_DEFAULT;
        m_nVisible = VISIBLE_DEFAULT;
    }
    public void Create()
    {
        // Deletes any earlier list before compiling, so Create can be called repeatedly. Axis
        // colours are fixed into the list when it compiles, so a colour change needs another
        // Create.
        DisplayList.DeleteDisplayList(ref m_iDisplayList);
        m_iDisplayList = CreateDisplayList();
    }
    public void Create(int iSize)
    {
        m_iSize = iSize;
        Create();
    }
    public void Render()
    {
        if (m_iDisplayList == 0) return;
        if (m_nVisible == false) return;
        // Draws in whatever viewport and matrices are current, unlike the DrawHUDIcon methods,
        // which replace them.
        API.OpenGL32_glCallList(m_iDisplayList);
    }
    public void Render(Position3f pPosition)
    {
        if (m_iDisplayList == 0) return;
        if (m_nVisible == false) return;
        // Translates only for a non-zero position, skipping the push/pop at the origin.
        if (pPosition.IsNonZero())
        {
            API.OpenGL32_glPushMatrix();
            API.OpenGL32_glTranslatef(pPosition.X, pPosition.Y, pPosition.Z);
            API.OpenGL32_glCallList(m_iDisplayList);
            API.OpenGL32_glPopMatrix();
        }
        else
            API.OpenGL32_glCallList(m_iDisplayList);
    }
    public void DrawHUDIcon(float fCameraTiltAngle, float fCameraPanDirection)
    {
        // Display List must be created
        if (m_iDisplayList == 0) return;
        // if the axis tripod is visible then draw it
        if (m_nVisible == false) return;
        // Set the viewport and perspective
        API.OpenGL32_glViewport(0, 0, VIEWPORT_SIZE, VIEWPORT_SIZE);
        API.OpenGL32_glMatrixMode(GL.GL_PROJECTION);
        API.OpenGL32_glLoadIdentity();
        // Aspect 1 keeps the square viewport undistorted.
        Core.SetPerspective(PERSPECTIVE_FOV, PERSPECTIVE_ASPECT, PERSPECTIVE_ZNEAR, PERSPECTIVE_ZFAR);
        // Set the model in the scene
        API.OpenGL32_glMatrixMode(GL.GL_MODELVIEW);
        API.OpenGL32_glLoadIdentity();
        // Moving 3 units back puts the tripod inside the 1 to 100 depth range. Vertices are
        // rotated by pan about y first, then by tilt about x, because OpenGL applies the later
        // rotation to vertices first.
        API.OpenGL32_glTranslatef(0, 0, -3);
        API.OpenGL32_glRotatef(fCameraTiltAngle, 1, 0, 0);
        API.OpenGL32_glRotatef(fCameraPanDirection, 0, 1, 0);
        // Draw the axis tripod
        API.OpenGL32_glCallList(m_iDisplayList);
    }
    /// <summary>
    /// Issues the same commands as CreateDisplayList directly, so it works without Create and reads
    /// the current colours on every call.
    /// </summary>
    public void DrawHUDIconPerspective(float fCameraTiltAngle, float fCameraPanDirection)
    {
        // if the axis tripod is visible then draw it
        if (m_nVisible == false) return;
        // Get the colors
        Color cAxisX = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisX);
        Color cAxisY = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisY);
        Color cAxisZ = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisZ);
        // Set the viewport and perspective
        API.OpenGL32_glViewport(0, 0, VIEWPORT_SIZE, VIEWPORT_SIZE);
        API.OpenGL32_glMatrixMode(GL.GL_PROJECTION);
        API.OpenGL32_glLoadIdentity();
        Core.SetPerspective(PERSPECTIVE_FOV, PERSPECTIVE_ASPECT, PERSPECTIVE_ZNEAR, PERSPECTIVE_ZFAR);
        // Set the model in the scene
        API.OpenGL32_glMatrixMode(GL.GL_MODELVIEW);
        API.OpenGL32_glLoadIdentity();
        API.OpenGL32_glTranslatef(0, 0, -3);
        API.OpenGL32_glRotatef(fCameraTiltAngle, 1, 0, 0);
        API.OpenGL32_glRotatef(fCameraPanDirection, 0, 1, 0);
        // Draw the axis tripod
        API.OpenGL32_glPixelStorei(GL.GL_UNPACK_ALIGNMENT, 1);
        API.OpenGL32_glPushMatrix();
        API.OpenGL32_glColor3f(cAxisX);
        // Raster positions pass through the modelview, so the labels follow the rotation while the
        // bitmaps stay flat on screen.
        API.OpenGL32_glRasterPos3f(-0.55F, -0.1F, 0);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, m_baCharAxisX);
        API.OpenGL32_glColor3f(cAxisY);
        API.OpenGL32_glRasterPos3f(0, PERSPECTIVE_AXIS_TEXT_LOCATION, 0);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, m_baCharAxisY);
        API.OpenGL32_glColor3f(cAxisZ);
        API.OpenGL32_glRasterPos3f(0, -0.1F, PERSPECTIVE_AXIS_TEXT_LOCATION);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, m_baCharAxisZ);
        API.OpenGL32_glPopMatrix();
        // Each axis runs 0.5 from the origin. The X line points toward negative x, with its label
        // at x -0.55, and Y and Z point positive, with labels at 0.55.
        API.OpenGL32_glBegin(GL.GL_LINES);
        API.OpenGL32_glColor3f(cAxisX);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(-PERSPECTIVE_AXIS_LINE_LENGTH, 0, 0);
        API.OpenGL32_glColor3f(cAxisY);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(0, PERSPECTIVE_AXIS_LINE_LENGTH, 0);
        API.OpenGL32_glColor3f(cAxisZ);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(0, 0, PERSPECTIVE_AXIS_LINE_LENGTH);
        API.OpenGL32_glEnd();
    }
    public void DrawHUDIconOrthoTop()
    {
        // if the axis tripod is visible then draw it
        if (m_nVisible == false) return;
        // The top view shows X to the right and a Z line pointing down the screen. The Z label
        // starts at (-3, -24), spanning y -24 to -16, just past the line end at -15.
        SetOrthoTFBLRAxisIconViewport();
        // Depth testing is off so the icon draws over the scene. It is switched on at the end
        // whether or not it was on before.
        API.OpenGL32_glDisable(GL.GL_DEPTH_TEST);
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisX));
        DrawOrthoTFBLRAxisIconHorzPos(m_baCharAxisX);
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisZ));
        API.OpenGL32_glPushMatrix();
        API.OpenGL32_glRasterPos3f(-3, -24, 0);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, m_baCharAxisZ);
        API.OpenGL32_glPopMatrix();
        API.OpenGL32_glBegin(GL.GL_LINES);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(0, -ORTHO_AXIS_LINE_LENGTH, 0);
        API.OpenGL32_glEnd();
        API.OpenGL32_glEnable(GL.GL_DEPTH_TEST);
    }
    public void DrawHUDIconOrthoFront()
    {
        // if the axis tripod is visible then draw it
        if (m_nVisible == false) return;
        SetOrthoTFBLRAxisIconViewport();
        API.OpenGL32_glDisable(GL.GL_DEPTH_TEST);
        // The front, back, left and right views share the upward Y line; the front view adds X
        // pointing right.
        DrawOrthoTFBLRAxisIconPosY();
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisX));
        DrawOrthoTFBLRAxisIconHorzPos(m_baCharAxisX);
        API.OpenGL32_glEnable(GL.GL_DEPTH_TEST);
    }
    public void DrawHUDIconOrthoBack()
    {
        // if the axis tripod is visible then draw it
        if (m_nVisible == false) return;
        SetOrthoTFBLRAxisIconViewport();
        API.OpenGL32_glDisable(GL.GL_DEPTH_TEST);
        DrawOrthoTFBLRAxisIconPosY();
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisX));
        // The back view mirrors the front view by drawing X toward the left.
        DrawOrthoTFBLRAxisIconHorzNeg(m_baCharAxisX);
        API.OpenGL32_glEnable(GL.GL_DEPTH_TEST);
    }
    public void DrawHUDIconOrthoLeft()
    {
        // if the axis tripod is visible then draw it
        if (m_nVisible == false) return;
        SetOrthoTFBLRAxisIconViewport();
        API.OpenGL32_glDisable(GL.GL_DEPTH_TEST);
        DrawOrthoTFBLRAxisIconPosY();
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisZ));
        // The left and right views show Z horizontally in place of X; the right view draws it
        // toward the left.
        DrawOrthoTFBLRAxisIconHorzPos(m_baCharAxisZ);
        API.OpenGL32_glEnable(GL.GL_DEPTH_TEST);
    }
    public void DrawHUDIconOrthoRight()
    {
        // if the axis tripod is visible then draw it
        if (m_nVisible == false) return;
        SetOrthoTFBLRAxisIconViewport();
        API.OpenGL32_glDisable(GL.GL_DEPTH_TEST);
        DrawOrthoTFBLRAxisIconPosY();
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisZ));
        DrawOrthoTFBLRAxisIconHorzNeg(m_baCharAxisZ);
        API.OpenGL32_glEnable(GL.GL_DEPTH_TEST);
    }
    
    // private and protected methods
    private void SetOrthoTFBLRAxisIconViewport()
    {
        API.OpenGL32_glViewport(0, 0, VIEWPORT_SIZE, VIEWPORT_SIZE);
        API.OpenGL32_glMatrixMode(GL.GL_PROJECTION);
        API.OpenGL32_glLoadIdentity();
        // Across the 50-pixel viewport this gives one unit per pixel, so the line lengths and
        // raster offsets below are in pixels.
        API.OpenGL32_glOrthof(-25, 25, -25, 25, 0, 50);
        API.OpenGL32_glMatrixMode(GL.GL_MODELVIEW);
        API.OpenGL32_glLoadIdentity();
        Core.LookAt(0, 0, 25);
        API.OpenGL32_glPixelStorei(GL.GL_UNPACK_ALIGNMENT, 1);
    }
    private void DrawOrthoTFBLRAxisIconPosY()
    {
        // Display Y direction
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisY));
        API.OpenGL32_glPushMatrix();
        // The label spans x -3 to 5 and y 15 to 23, sitting on top of the 15-unit line.
        API.OpenGL32_glRasterPos3f(-3, ORTHO_AXIS_LINE_LENGTH, 0);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, m_baCharAxisY);
        API.OpenGL32_glPopMatrix();
        API.OpenGL32_glBegin(GL.GL_LINES);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(0, ORTHO_AXIS_LINE_LENGTH, 0);
        API.OpenGL32_glEnd();
    }
    private void DrawOrthoTFBLRAxisIconHorzPos(byte[] bChar)
    {
        // Display pos X or Z direction
        API.OpenGL32_glPushMatrix();
        // The label spans x 16 to 24 and y -4 to 4: one pixel past the line end and centred on it
        // vertically.
        API.OpenGL32_glRasterPos3f(16, -4, 0);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, bChar);
        API.OpenGL32_glPopMatrix();
        API.OpenGL32_glBegin(GL.GL_LINES);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(ORTHO_AXIS_LINE_LENGTH, 0, 0);
        API.OpenGL32_glEnd();
    }
    private void DrawOrthoTFBLRAxisIconHorzNeg(byte[] bChar)
    {
        // Display neg X or Z direction
        API.OpenGL32_glPushMatrix();
        // The label spans x -21 to -13 and y -4 to 4 on the negative side.
        API.OpenGL32_glRasterPos3f(-21, -4, 0);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, bChar);
        API.OpenGL32_glPopMatrix();
        API.OpenGL32_glBegin(GL.GL_LINES);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(-ORTHO_AXIS_LINE_LENGTH, 0, 0);
        API.OpenGL32_glEnd();
    }
    private int CreateDisplayList()
    {
        // Generates a contiguous set of empty display lists, one for each output.
        int iDisplayList = API.OpenGL32_glGenLists(1);
        // If no list name is generated, 0 is returned, and the list-based draws stay disabled.
        if (iDisplayList == 0) return 0;
        API.OpenGL32_glNewList(iDisplayList, GL.GL_COMPILE);
        // The colours fetched here are recorded in the list as fixed values.
        Color cAxisX = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisX);
        Color cAxisY = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisY);
        Color cAxisZ = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.AxisZ);
        // Draw Perspective Axis Tripod
        API.OpenGL32_glPixelStorei(GL.GL_UNPACK_ALIGNMENT, 1);
        API.OpenGL32_glPushMatrix();
        API.OpenGL32_glColor3f(cAxisX);
        API.OpenGL32_glRasterPos3f(-0.55F, -0.1F, 0);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, m_baCharAxisX);
        API.OpenGL32_glColor3f(cAxisY);
        API.OpenGL32_glRasterPos3f(0, PERSPECTIVE_AXIS_TEXT_LOCATION, 0);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, m_baCharAxisY);
        API.OpenGL32_glColor3f(cAxisZ);
        API.OpenGL32_glRasterPos3f(0, -0.1F, PERSPECTIVE_AXIS_TEXT_LOCATION);
        API.OpenGL32_glBitmap(8, 8, 0, 0, 0, 0, m_baCharAxisZ);
        API.OpenGL32_glPopMatrix();
        API.OpenGL32_glBegin(GL.GL_LINES);
        API.OpenGL32_glColor3f(cAxisX);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(-PERSPECTIVE_AXIS_LINE_LENGTH, 0, 0);
        API.OpenGL32_glColor3f(cAxisY);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(0, PERSPECTIVE_AXIS_LINE_LENGTH, 0);
        API.OpenGL32_glColor3f(cAxisZ);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(0, 0, PERSPECTIVE_AXIS_LINE_LENGTH);
        API.OpenGL32_glEnd();
        API.OpenGL32_glEndList();
        return iDisplayList;
    }
}
