using QUAMERA.HMES.OpenGL.Primitives;

namespace QUAMERA.HMES.OpenGL.Gizmos;

// This class represents an OpenGL selection cube gizmo
internal class SelectionCube
{
    // private and protected variables
    private WireCube m_cGLWireCube = new WireCube();

    // initialise the selection cubes of the Viewport
    public SelectionCube()
    {
    }
    // public methods
    public void Render(float fLocationX, float fLocationY, float fLocationZ, float fWidth, float fLength, float fHeight)
    {
        // Any non-positive dimension draws nothing. These checks come before the push, so no
        // matrix is left to pop.
        if (fWidth <= 0) return;
        if (fHeight <= 0) return;
        if (fLength <= 0) return;
        API.OpenGL32_glPushMatrix();
        API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
        API.OpenGL32_glColor3f(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Gizmo.Selection));
        // Draw takes width, height, length, which differs from Render's order of width, length,
        // height.
        m_cGLWireCube.Draw(((float)fWidth), ((float)fHeight), ((float)fLength));
        API.OpenGL32_glPopMatrix();
    }
}
