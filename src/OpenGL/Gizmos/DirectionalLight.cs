/*
 * Draws a wireframe gizmo for a directional light: a wire cube at the current origin, an arrow
 * placed at the light position scaled by the line length, and a line joining the two. Default
 * fills the size fields from the constants. Create compiles the cube through the WireCube helper
 * and compiles the arrow into its own display list, so it must run after the arrow or cube size
 * changes and before Render can draw anything. Render reads the line length on each call, so
 * changing it needs no rebuild. Dispose deletes the arrow list and disposes the cube helper.
 */
using System;
using GL = QUAMERA.HMES.OpenGL.API;

namespace QUAMERA.HMES.OpenGL.Gizmos;

// This class represents an OpenGL directional gizmo
internal class DirectionalLight : IDisposable
{
    // private and protected variables
    private int m_iDisplayList;
    private int m_iArrowSize;
    private int m_iCubeSize;
    private int m_iLineLength;
    private bool m_nVisible;
    /// <summary>
    /// Created and disposed with this gizmo; Create rebuilds its cube list from m_iCubeSize on
    /// every call.
    /// </summary>
    private Primitives.WireCube m_cGLWireCube = new Primitives.WireCube();
    // constants
    public const int ARROWSIZE_MINIMUM = 1;
    /// <summary>
    /// The MINIMUM and MAXIMUM values are public for callers; the property setters below store any
    /// value as given.
    /// </summary>
    public const int ARROWSIZE_MAXIMUM = 1024;
    public const int ARROWSIZE_DEFAULT = 512;
    public const int CUBESIZE_MINIMUM = 1;
    public const int CUBESIZE_MAXIMUM = 256;
    public const int CUBESIZE_DEFAULT = 16;
    /// <summary>
    /// Render multiplies the light position by the line length, so with the default 327680 a
    /// position of (0, 1, 0) places the arrow at (0, 327680, 0).
    /// </summary>
    public const int LINELENGTH_MINIMUM = 1280;
    public const int LINELENGTH_MAXIMUM = 5242880;
    public const int LINELENGTH_DEFAULT = 327680;
    public const bool VISIBLE_DEFAULT = false;

    // initialise the directional lights of the Viewport
    public DirectionalLight()
    {
        // The handle starts at 0, which Render and Create treat as no arrow list yet.
        Default();
        m_iDisplayList = 0;
    }
    // destroy the directional lights of the Viewport
    ~DirectionalLight()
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
        m_cGLWireCube.Dispose();
    }
    // properties
    public int ArrowSize
    {
        get { return m_iArrowSize; }
        set { m_iArrowSize = value; }
    }
    public int CubeSize
    {
        get { return m_iCubeSize; }
        set { m_iCubeSize = value; }
    }
    public int LineLength
    {
        get { return m_iLineLength; }
        set { m_iLineLength = value; }
    }
    public bool IsVisible
    {
        get { return m_nVisible; }
        set { m_nVisible = value; }
    }
    // public methods
    public void Copy(DirectionalLight cDirectionalLight)
    {
        // Copies the three sizes but always clears visibility, and compiles nothing; call Create
        // afterwards for the copied sizes to appear.
        m_iArrowSize = cDirectionalLight.ArrowSize;
        m_iCubeSize = cDirectionalLight.CubeSize;
        m_iLineLength = cDirectionalLight.LineLength;
        m_nVisible = false;
    }
    public void Default()
    {
        m_iArrowSize = ARROWSIZE_DEFAULT;
        m_iCubeSize = CUBESIZE_DEFAULT;
        m_iLineLength = LINELENGTH_DEFAULT;
        m_nVisible = VISIBLE_DEFAULT;
    }
    public void Create()
    {
        // The cube list is rebuilt on every call, and any existing arrow list is deleted before
        // the new one is compiled, so repeated Create calls replace the lists.
        m_cGLWireCube.CreateDisplayList(((float)m_iCubeSize), ((float)m_iCubeSize), ((float)m_iCubeSize));
        if (m_iDisplayList != 0)
            DisplayList.DeleteDisplayList(ref m_iDisplayList);
        m_iDisplayList = CreateDisplayList();
    }
    /// <summary>
    /// Leaves m_iLineLength unchanged; only the two sizes feed the compiled lists.
    /// </summary>
    public void Create(int iArrowSize, int iCubeSize)
    {
        m_iArrowSize = iArrowSize;
        m_iCubeSize = iCubeSize;
        Create();
    }
    public void Create(int iArrowSize, int iCubeSize, int iLength)
    {
        m_iArrowSize = iArrowSize;
        m_iCubeSize = iCubeSize;
        m_iLineLength = iLength;
        Create();
    }
    public void Render(float fLightPositionX, float fLightPositionY, float fLightPositionZ)
    {
        // Scales the light position into the arrow's translation; for example, position (0.5, 0,
        // 0) with length 327680 gives (163840, 0, 0).
        float fTranslateX = fLightPositionX * m_iLineLength;
        float fTranslateY = fLightPositionY * m_iLineLength;
        float fTranslateZ = fLightPositionZ * m_iLineLength;
        // Draws nothing until Create has produced an arrow list, and nothing while the gizmo is
        // hidden.
        if (m_iDisplayList == 0) return;
        if (m_nVisible == false) return;
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Gizmo.Light));
        // Each part sits in its own push/pop pair, so its reorientation and translation do not
        // carry into the next part or into the caller's matrix.
        API.OpenGL32_glPushMatrix();
        Utility.glReOrientate(0, 1, 0, fLightPositionX, fLightPositionY, fLightPositionZ);
        m_cGLWireCube.RenderDisplayList();  // Render the light source point
        API.OpenGL32_glPopMatrix();
        API.OpenGL32_glPushMatrix();
        API.OpenGL32_glTranslatef(fTranslateX, fTranslateY, fTranslateZ);
        Utility.glReOrientate(0, 1, 0, fLightPositionX, fLightPositionY, fLightPositionZ);
        API.OpenGL32_glCallList(m_iDisplayList);    // Render the light source arrow
        API.OpenGL32_glPopMatrix();
        // The target line is drawn in the caller's matrix, from the origin to the arrow's
        // translated position.
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Gizmo.TargetLine));
        API.OpenGL32_glBegin(GL.GL_LINES);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(fTranslateX, fTranslateY, fTranslateZ);
        API.OpenGL32_glEnd();
    }
    
    // private and protected methods
    private int CreateDisplayList()
    {
        // Generates a contiguous set of empty display lists, one for each output.
        int iDisplayList = API.OpenGL32_glGenLists(1);
        if (iDisplayList == 0) return 0;
        // Arrow proportions come from m_iArrowSize; at the default 512 these are 96, 192, 256 and
        // 512. The head runs from its tip at the origin to a 384-wide base at y 256, and the shaft
        // is a 192-wide box from y 256 to 512.
        float fArrowSize1 = m_iArrowSize * 0.1875F;
        float fArrowSize2 = m_iArrowSize * 0.375F;
        float fArrowSize3 = m_iArrowSize * 0.5F;
        float fArrowSize4 = m_iArrowSize;
        API.OpenGL32_glNewList(iDisplayList, GL.GL_COMPILE);
        // Passes through the tip and the four base corners, drawing all four sloped edges and
        // three base sides; the GL_LINES pair below closes the fourth side.
        API.OpenGL32_glBegin(GL.GL_LINE_STRIP);    // Arrow:  Top poly
        API.OpenGL32_glVertex3f(-fArrowSize2, fArrowSize3, fArrowSize2);
        API.OpenGL32_glVertex3f(fArrowSize2, fArrowSize3, fArrowSize2);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(-fArrowSize2, fArrowSize3, fArrowSize2);
        API.OpenGL32_glVertex3f(-fArrowSize2, fArrowSize3, -fArrowSize2);
        API.OpenGL32_glVertex3f(0, 0, 0);
        API.OpenGL32_glVertex3f(fArrowSize2, fArrowSize3, -fArrowSize2);
        API.OpenGL32_glVertex3f(fArrowSize2, fArrowSize3, fArrowSize2);
        API.OpenGL32_glEnd();
        API.OpenGL32_glBegin(GL.GL_LINES);     // Tip Base
        API.OpenGL32_glVertex3f(fArrowSize2, fArrowSize3, -fArrowSize2);
        API.OpenGL32_glVertex3f(-fArrowSize2, fArrowSize3, -fArrowSize2);
        API.OpenGL32_glEnd();
        // Draws the four vertical edges of the shaft box and five sides of its two end squares;
        // the GL_LINES block that follows adds the other three sides.
        API.OpenGL32_glBegin(GL.GL_LINE_STRIP);    // Arrow:  Bottom poly
        API.OpenGL32_glVertex3f(-fArrowSize1, fArrowSize4, fArrowSize1);
        API.OpenGL32_glVertex3f(-fArrowSize1, fArrowSize3, fArrowSize1);
        API.OpenGL32_glVertex3f(fArrowSize1, fArrowSize3, fArrowSize1);
        API.OpenGL32_glVertex3f(fArrowSize1, fArrowSize4, fArrowSize1);
        API.OpenGL32_glVertex3f(-fArrowSize1, fArrowSize4, fArrowSize1);
        API.OpenGL32_glVertex3f(-fArrowSize1, fArrowSize4, -fArrowSize1);
        API.OpenGL32_glVertex3f(-fArrowSize1, fArrowSize3, -fArrowSize1);
        API.OpenGL32_glVertex3f(fArrowSize1, fArrowSize3, -fArrowSize1);
        API.OpenGL32_glVertex3f(fArrowSize1, fArrowSize4, -fArrowSize1);
        API.OpenGL32_glVertex3f(-fArrowSize1, fArrowSize4, -fArrowSize1);
        API.OpenGL32_glEnd();
        API.OpenGL32_glBegin(GL.GL_LINES);
        API.OpenGL32_glVertex3f(-fArrowSize1, fArrowSize3, fArrowSize1);
        API.OpenGL32_glVertex3f(-fArrowSize1, fArrowSize3, -fArrowSize1);
        API.OpenGL32_glVertex3f(fArrowSize1, fArrowSize3, fArrowSize1);
        API.OpenGL32_glVertex3f(fArrowSize1, fArrowSize3, -fArrowSize1);
        API.OpenGL32_glVertex3f(fArrowSize1, fArrowSize4, fArrowSize1);
        API.OpenGL32_glVertex3f(fArrowSize1, fArrowSize4, -fArrowSize1);
        API.OpenGL32_glEnd();
        API.OpenGL32_glEndList();
        return iDisplayList;
    }
}
