/*
 * Declares an empty internal class Fold that has no members.
 */
namespace QUAMERA.HMES.Modifier
{
    internal class Fold
    {
    }
}
