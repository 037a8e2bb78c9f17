namespace QUAMERA.HMES.Planner
{
    /// <summary>The OpenGL capabilities the planner switches; the values are OpenGL.API's.</summary>
    internal static class OpenGLAPI
    {
        public const int GL_TEXTURE_2D = QUAMERA.HMES.OpenGL.API.GL_TEXTURE_2D;
    }
}
