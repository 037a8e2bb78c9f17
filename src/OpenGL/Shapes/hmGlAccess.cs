namespace QUAMERA.HMES.OpenGL.Shapes
{
    /// <summary>The primitive modes the shapes draw with, under the names the shapes use; the values are API's.</summary>
    internal static class hmGlAccess
    {
        public const int GL_LINES      = API.GL_LINES;
        public const int GL_LINE_LOOP  = API.GL_LINE_LOOP;
        public const int GL_LINE_STRIP = API.GL_LINE_STRIP;
    }
}
