/*
 * Floods every cell of a non-empty Datamap with one value clamped to 0..100 through Fill; a null
 * or empty map is left alone.
 */
namespace QUAMERA.HMES.Generator.General
{
    class Constant
    {
        public const float CONSTANT_DEFAULT = 50.0f;
        public const float CONSTANT_MINIMUM = 0.0f;
        public const float CONSTANT_MAXIMUM = 100.0f;

        public void
        Execute(Datamap cDatamap, float fConstant)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) return;

            // Validate fConstant
            if (fConstant < CONSTANT_MINIMUM) fConstant = CONSTANT_MINIMUM;
            if (fConstant > CONSTANT_MAXIMUM) fConstant = CONSTANT_MAXIMUM;

            cDatamap.Fill(fConstant);
        }
    }
}
