/*
 * Draws a north indicator into a 50 by 50 pixel viewport at the top-right corner of the window: a
 * circle with four tick marks and a two-coloured triangle, compiled into one display list from the
 * size setting. DrawHUDIcon rotates that list about the view axis by the camera pan plus an offset
 * chosen by the north-direction setting. Size, colours and the smoothing setting are read only
 * while the list compiles, so Create must run again after any of them changes. Render draws the
 * same list in the caller's current matrices instead.
 */
using System;

using QUAMERA.HMES.OpenGL.Shapes;
using GL = QUAMERA.HMES.OpenGL.API;

namespace QUAMERA.HMES.OpenGL.HUD;

// This class represents the HUD compass indicator used to indicate the absolute north direction
internal class Compass : IDisposable
{
    // constants
    public const int SIZE_MINIMUM = 1;
    public const int SIZE_MAXIMUM = 256;
    public const int SIZE_DEFAULT = 32;
    public const CompassNorthDirection NORTHDIRECTION_DEFAULT = CompassNorthDirection.ND000;
    public const bool VISIBLE_DEFAULT = true;
    // private and protected variables
    private int m_iDisplayList;
    private int m_iSize;
    private CompassNorthDirection m_eNorthDirection;
    private bool m_nVisible;
    private Circle m_cCircle = new Circle();
    /// <summary>
    /// Holds four resource strings in the same order as the enum values 0 to 3, so an enum value
    /// cast to int indexes its string.
    /// </summary>
    public static string[] NorthDirectionList = new string[] { Properties.Resources.zOpenGL_Objects_HUD_Compass_North000, Properties.Resources.zOpenGL_Objects_HUD_Compass_North090, Properties.Resources.zOpenGL_Objects_HUD_Compass_North180, Properties.Resources.zOpenGL_Objects_HUD_Compass_North270 };
    public enum CompassNorthDirection
    {
        ND000 = 0,
        ND090 = 1,
        ND180 = 2,
        ND270 = 3
    }
    // initialise the compass of the HUD
    public Compass()
    {
        Default();
        m_iDisplayList = 0;
    }
    // destroy the compass of the HUD
    ~Compass()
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
        DisplayList.DeleteDisplayList(ref m_iDisplayList);
    }
    // properties
    public int Size
    {
        get { return m_iSize; }
        set { m_iSize = value; }
    }
    public CompassNorthDirection NorthDirection
    { 
        get { return m_eNorthDirection; }
        set { m_eNorthDirection = value; }
    }
    public bool Visible
    {
        get { return m_nVisible; }
        set { m_nVisible = value; }
    }
    // public methods
    public void Copy(Compass cCompass)
    {
        // Copies size and north direction but not visibility, and compiles nothing.
        m_iSize = cCompass.Size;
        m_eNorthDirection = cCompass.NorthDirection;
    }
    public void Default()
    {
        m_iSize = SIZE_DEFAULT;
        m_eNorthDirection = NORTHDIRECTION_DEFAULT;
        m_nVisible = VISIBLE_DEFAULT;
    }
    public void Create()
    {
        // Deletes any earlier list first, so repeated calls replace it.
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
        API.OpenGL32_glCallList(m_iDisplayList);
    }
    public void Render(float fLocationX, float fLocationY, float fLocationZ)
    {
        if (m_iDisplayList == 0) return;
        if (m_nVisible == false) return;
        // Translates only when some coordinate is non-zero, skipping the push/pop at the origin.
        if (fLocationX != 0 || fLocationY != 0 || fLocationZ != 0)
        {
            API.OpenGL32_glPushMatrix();
            API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            API.OpenGL32_glCallList(m_iDisplayList);
            API.OpenGL32_glPopMatrix();
        }
        else
            API.OpenGL32_glCallList(m_iDisplayList);
    }
    public void DrawHUDIcon(int iViewportWidth, int iViewportHeight, float fCameraPanDirection)
    {
        // Display List must be created
        if (m_iDisplayList == 0) return;
        // if the compass is visible then draw it
        if (m_nVisible == false) return;
        // Set the viewport and perspective
        API.OpenGL32_glViewport(iViewportWidth - 50, iViewportHeight - 50, 50, 50);
        API.OpenGL32_glMatrixMode(GL.GL_PROJECTION);
        API.OpenGL32_glLoadIdentity();
        API.OpenGL32_glOrtho(-25, 25, -25, 25, 0, 50);
        // Set the model in the scene
        API.OpenGL32_glMatrixMode(GL.GL_MODELVIEW);
        API.OpenGL32_glLoadIdentity();
        Core.LookAt(0, 0, -25);
        // Set North CardinalDirection by rotating compass by 0/90/180/270 degrees
        switch (m_eNorthDirection)
        {
            // ND000 passes the pan angle unchanged. The other cases add 90, 180 or 270 and pass
            // the sum through Mathx.NormalizeDegrees; for example, ND090 with a pan of 30 rotates
            // by the normalized 120 about z.
            case CompassNorthDirection.ND000:
                API.OpenGL32_glRotatef(fCameraPanDirection, 0, 0, 1);
                break;
            case CompassNorthDirection.ND090:
                API.OpenGL32_glRotatef(Mathx.NormalizeDegrees(90.0F + fCameraPanDirection), 0, 0, 1);
                break;
            case CompassNorthDirection.ND180: API.OpenGL32_glRotatef(Mathx.NormalizeDegrees(180.0F + fCameraPanDirection), 0, 0, 1);
                break;
            case CompassNorthDirection.ND270: API.OpenGL32_glRotatef(Mathx.NormalizeDegrees(270.0f + fCameraPanDirection), 0, 0, 1);
                break;
        }
        // Draw the compass
        API.OpenGL32_glCallList(m_iDisplayList);
    }

    // private and protected methods
    private int CreateDisplayList()
    {
        // Generates a contiguous set of empty display lists, one for each output.
        int iDisplayList = API.OpenGL32_glGenLists(1);
        if (iDisplayList == 0) return 0;
        // Every part scales from half the size. At the default 32, f is 16, so the radius is 16
        // and ticks span 14.4 to 17.6. The triangle tip is at y -13.2, and its base lies at y 10
        // with corners at x ±4.8.
        float f = ((float)m_iSize) * 0.5F;
        float fRadiusX = f;
        float fRadiusY = f;
        float fMajorArrowLength = f * 0.1F;
        float fMinorArrowSize1 = f * 0.825F;
        float fMinorArrowSize2 = f * 0.625F;
        float fMinorArrowSize3 = f * 0.3F;
        API.OpenGL32_glNewList(iDisplayList, GL.GL_COMPILE);
        // The setting is read at compile time, so the enables and the matching disables below are
        // recorded in the list. After the list runs, blending, line smoothing and polygon
        // smoothing are left off.
        if (Settings.Viewport.HudSmoothing)
        {
            // Turn on Anti-Aliasing
            API.OpenGL32_glEnable(GL.GL_BLEND);
            API.OpenGL32_glHint(GL.GL_POINT_SMOOTH_HINT, GL.GL_DONT_CARE);
            API.OpenGL32_glEnable(GL.GL_LINE_SMOOTH);
            API.OpenGL32_glHint(GL.GL_LINE_SMOOTH_HINT, GL.GL_DONT_CARE);
            API.OpenGL32_glEnable(GL.GL_POLYGON_SMOOTH);
        }
        // Draw Circle
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Grid));
        m_cCircle.Draw(Shapes.Common.EAxes.XY, fRadiusX, 16);
        // Draw Arrows
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.GridMajorLines));
        API.OpenGL32_glBegin(GL.GL_LINES);
        // Each pair is one tick crossing the circle, set at z -1, behind the triangle at z 0.
        API.OpenGL32_glVertex3f(-fRadiusX - fMajorArrowLength, 0f, -1f);
        API.OpenGL32_glVertex3f(-fRadiusX + fMajorArrowLength, 0f, -1f);
        API.OpenGL32_glVertex3f(fRadiusX - fMajorArrowLength, 0f, -1f);
        API.OpenGL32_glVertex3f(fRadiusX + fMajorArrowLength, 0f, -1f);
        API.OpenGL32_glVertex3f(0f, -fRadiusY - fMajorArrowLength, -1f);
        API.OpenGL32_glVertex3f(0f, -fRadiusY + fMajorArrowLength, -1f);
        API.OpenGL32_glVertex3f(0f, fRadiusY - fMajorArrowLength, -1f);
        API.OpenGL32_glVertex3f(0f, fRadiusY + fMajorArrowLength, -1f);
        API.OpenGL32_glEnd();
        API.OpenGL32_glBegin(GL.GL_TRIANGLES);
        // Colours are per vertex: the tip takes CompassLight, and both base corners take
        // CompassDark.
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.CompassLight));
        API.OpenGL32_glVertex3f(0, -fMinorArrowSize1, 0);
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.CompassDark));
        API.OpenGL32_glVertex3f(-fMinorArrowSize3, fMinorArrowSize2, 0);
        API.OpenGL32_glVertex3f(fMinorArrowSize3, fMinorArrowSize2, 0);
        API.OpenGL32_glEnd();
        if (Settings.Viewport.HudSmoothing)
        {
            // Turn off Anti-Aliasing
            API.OpenGL32_glDisable(GL.GL_POLYGON_SMOOTH);
            API.OpenGL32_glDisable(GL.GL_LINE_SMOOTH);
            API.OpenGL32_glDisable(GL.GL_BLEND);
        }
        API.OpenGL32_glEndList();
        return iDisplayList;
    }
}
