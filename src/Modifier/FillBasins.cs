/*
 * Declares an empty class whose only member is a parameterless constructor that does nothing.
 */
namespace QUAMERA.HMES.Modifier
    {
    internal class FillBasins
        {
        public FillBasins()
            {
            }
        }
    }
