/*
 * Builds an altitude-band weightmap mask from a source datamap by calling the extractor's
 * Altitude, optionally inverting it, then recalculating the output's properties. A null or empty
 * map, or maps of unequal dimensions, make it return without touching the output.
 */
using QUAMERA.HMES.Extractor;

namespace QUAMERA.HMES.Devices.Weightmap
{
    ////////////////////////////////////////////////////////////////////////////////
    //
    // Altitude
    //
    ////////////////////////////////////////////////////////////////////////////////

    internal class Altitude
    {
        private QUAMERA.HMES.Extractor.Altitude m_cAltitude = new QUAMERA.HMES.Extractor.Altitude();

        public void Execute(Datamap cDatamap, Datamap cDatamapOutput, float fLow, float fHigh, float fFalloff, bool nDoInvert)
        {
            // Validate arguments
            if (Datamap.IsNullOrEmpty(cDatamap))
                return;
            if (Datamap.IsNullOrEmpty(cDatamapOutput))
                return;
            // The output must match the source's dimensions, since extraction writes into it
            // directly.
            if (!cDatamap.AreDimensionsEqual(cDatamapOutput))
                return;

            // Extract the output mask from the source
            m_cAltitude.Execute(cDatamap, cDatamapOutput, fLow, fHigh, fFalloff);
            // Inversion comes before CalculateProperties, so the recalculated properties describe
            // the inverted mask.
            if (nDoInvert)
                cDatamapOutput.Invert();

            // Recalculate datamap properties
            cDatamapOutput.CalculateProperties();
        }
    }
}
