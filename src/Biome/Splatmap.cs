/*
 * Declares an empty Splatmap class in the Biome namespace.
 */
namespace QUAMERA.HMES.Biome
{
    internal class Splatmap
    {
    }
}
