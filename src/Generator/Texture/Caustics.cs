/*
 * Declares an internal class whose only member is an empty parameterless constructor.
 */
using QUAMERA.HMES.GIS;

namespace QUAMERA.HMES.Generator.Texture
{
    class Caustics
    {
        #region Construction

        public Caustics()
        {
        }
        #endregion

    }

}
