/*
 * Runs the extractor's uphill pass from one datamap into an output datamap, then optionally
 * inverts the output and recalculates its properties.
 */
using QUAMERA.HMES.Extractor;

namespace QUAMERA.HMES.Devices.Weightmap
{
    internal class Uphill
    {
        private readonly Extractor.Uphill m_cUphill = new();

        public Uphill()
        {
        }

        public void Execute(Datamap cDatamap,
                            Datamap cDatamapOutput,
                            int iBrightness,
                            int iContrast,
                            int iIntensity,
                            bool nDoInvert)
        {
            // If either datamap is null or empty, the method returns before any work, leaving the
            // output untouched.
            if (Datamap.IsNullOrEmpty(cDatamap)) return;
            if (Datamap.IsNullOrEmpty(cDatamapOutput)) return;

            m_cUphill.Execute(cDatamap, cDatamapOutput, iBrightness, iContrast, iIntensity);

            // The inversion runs after extraction, so it flips the finished weightmap.
            if (nDoInvert) cDatamapOutput.Invert();

            cDatamapOutput.CalculateProperties();
        }
    }
}
