/*
 * Declares a FaultLine modifier class that has no members.
 */
namespace QUAMERA.HMES.Modifier
{
    internal class FaultLine
    {
    }
}
