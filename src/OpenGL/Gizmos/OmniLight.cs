using System;

namespace QUAMERA.HMES.OpenGL.Gizmos;

// This class represents an OpenGL omni gizmo
internal class OmniLight : IDisposable
{
    // private and protected variables
    private int m_iDisplayList;

    // initialise the omni lights of the Viewport
    public OmniLight()
    {
        // Zero marks no display list. Dispose passes this field to DeleteDisplayList whether it
        // runs explicitly or from the finalizer.
        m_iDisplayList = 0;
    }
    // destroy the omni lights of the Viewport
    ~OmniLight()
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
