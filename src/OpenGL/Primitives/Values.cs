namespace QUAMERA.HMES.OpenGL.Primitives
{
    /// <summary>The list and primitive modes the wire primitives draw with; the values are API's.</summary>
    internal static class Values
    {
        public const int GL_COMPILE    = API.GL_COMPILE;
        public const int GL_LINES      = API.GL_LINES;
        public const int GL_LINE_LOOP  = API.GL_LINE_LOOP;
        public const int GL_LINE_STRIP = API.GL_LINE_STRIP;
    }
}
