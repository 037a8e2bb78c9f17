/*
 * Draws the world's bounding box as a wireframe cube through a single WireCube. Create builds the
 * cube's display list from the interface colour setting and the scene segment setting, Render
 * replays that list, and Dispose releases the cube only when called explicitly.
 */
using System;
using System.Drawing;
using QUAMERA.HMES.OpenGL.Primitives;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using static QUAMERA.HMES.Settings.Colors;

namespace QUAMERA.HMES.OpenGL.Scene
{
  /// <summary>
  /// World extents data object (wireframe cube)
  /// </summary>
  internal class WorldExtents : IDisposable
  {
    // Object that creates and renders the wireframe cube
    private WireCube m_cGLWireCube = new WireCube();

    /// <summary>
    /// Number of segments
    /// </summary>
    public enum ESegments
    {
      /// <summary>
      /// Each value n stands for 2^n segments, which Create computes; for example Segments08 = 3
      /// gives 2^3 = 8.
      /// </summary>
      Segments01 = 0,
      Segments02 = 1,
      Segments04 = 2,
      Segments08 = 3,
      Segments16 = 4,
      Segments32 = 5,
      Segments64 = 6
    };

    /// <summary>
    /// Entries follow the ESegments order, so one index selects both the label and the enum value.
    /// </summary>
    public static string[] SegmentsList = new string[]{ Resources.zOpenGL_Scene_WorldExtents_Segments_01,
                                                        Resources.zOpenGL_Scene_WorldExtents_Segments_02,
                                                        Resources.zOpenGL_Scene_WorldExtents_Segments_04,
                                                        Resources.zOpenGL_Scene_WorldExtents_Segments_08,
                                                        Resources.zOpenGL_Scene_WorldExtents_Segments_16,
                                                        Resources.zOpenGL_Scene_WorldExtents_Segments_32,
                                                        Resources.zOpenGL_Scene_WorldExtents_Segments_64 };

    /// <summary>
    /// The bounds are the ESegments indices 0 to 6, and the count is the seven members.
    /// </summary>
    public const int SEGMENTS_MINIMUM = 0;
    public const int SEGMENTS_MAXIMUM = 6;
    public const int SEGMENTS_DEFAULT = 0;
    public const int SEGMENTS_COUNT   = 7;

    /// <summary>
    /// Constructor
    /// </summary>
    public WorldExtents()
    {
    }

    /// <summary>
    /// Finalizer
    /// </summary>
    ~WorldExtents()
    {
      Dispose(false);
    }

    /// <summary>
    /// Called by Dispose()
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose
    /// </summary>
    /// <param name="nExplicitDispose"></param>
    protected virtual void Dispose(bool nExplicitDispose)
    {
      // Release managed objects
      if (nExplicitDispose == true)
      {
        // The finalizer path passes false, so the cube is released only here.
        m_cGLWireCube.Dispose();
      }
    }

    // Create the wireframe cube
    public void Create()
    {
        Color colorEditorColors_WorldExtents = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Editor.WorldExtents);
        // The enum index becomes a power of two; for example Segments16 (4) gives 16.
        int iSegments = (int)Math.Pow(2.0, (double)(int)Settings.Scene.WorldExtentsCubeSegments);
        // Each side is 1048576 × 10 = 10485760 units, the same value as Water.MESHSIZE_MAXIMUM.
        m_cGLWireCube.CreateDisplayList(colorEditorColors_WorldExtents, 1048576.0f * 10.0f, 1048576.0f * 10.0f, 1048576.0f * 10.0f, iSegments);
    }

    // Render the wireframe cube
    public void Render()
    {
      m_cGLWireCube.RenderDisplayList();
    }
  }
}
