/*
 * Extents of minus and plus 5,242,880 together span WORLD_SIZE, 10,485,760.
 */
namespace QUAMERA.HMES.OpenGL.Scene;

internal static class World
{
    public const int WORLD_SIZE = 10 * 1024 * 1024;

    public const int WORLD_EXTENT_MINIMUM = -5 * 1024 * 1024;

    public const int WORLD_EXTENT_MAXIMUM = 5 * 1024 * 1024;
}
