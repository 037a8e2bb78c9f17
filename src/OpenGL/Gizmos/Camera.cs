using System;

namespace QUAMERA.HMES.OpenGL.Gizmos;

// This class represents an OpenGL camera gizmo
internal class Camera : IDisposable
{
    // private and protected variables
    private int m_iDisplayList;

    // initialise the cameras of the Viewport
    public Camera()
    {
        // Zero marks no display list. Dispose hands this field to DeleteDisplayList on both the
        // explicit and the finalizer path.
        m_iDisplayList = 0;
    }
    // destroy the cameras of the Viewport
    ~Camera()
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

    // public methods
    public void Create()
    {
    }
    public void Render(float fTranslateX, float fTranslateY, float fTranslateZ)
    {
    }
}
