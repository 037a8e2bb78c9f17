/*
 * Declares an empty internal class with no fields or methods.
 */
namespace QUAMERA.HMES.OpenGL.Shader
{
    internal class ShaderProgram
    {
    }
}
