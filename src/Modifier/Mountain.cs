/*
 * Declares Mountain, an internal class in the modifier namespace with no members.
 */
namespace QUAMERA.HMES.Modifier
{
    internal class Mountain
    {
    }
}
