/*
 * Declares an empty internal class with no members.
 */
namespace QUAMERA.HMES.FileFormats.Dem;

internal class Common
{
}
