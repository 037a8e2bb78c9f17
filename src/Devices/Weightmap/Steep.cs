/*
 * Runs the Steep extractor from one datamap into another, inverts the output when asked, then
 * recalculates the output's properties; it returns without work when Datamap.IsNullOrEmpty reports
 * either map.
 */
using QUAMERA.HMES.Extractor;

namespace QUAMERA.HMES.Devices.Weightmap
{
    internal class Steep
    {
        /// <summary>
        /// Fully qualified because this wrapper class has the same name, Steep.
        /// </summary>
        private QUAMERA.HMES.Extractor.Steep m_cSteep = new QUAMERA.HMES.Extractor.Steep();

        public void Execute(Datamap cDatamap, Datamap cDatamapOutput, int iBrightness, int iContrast, int iIntensity, bool nDoInvert)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return;
            }

            if (Datamap.IsNullOrEmpty(cDatamapOutput))
            {
                return;
            }

            m_cSteep.Execute(cDatamap, cDatamapOutput, iBrightness, iContrast, iIntensity);

            if (nDoInvert)
            {
                cDatamapOutput.Invert();
            }

            cDatamapOutput.CalculateProperties();
        }
    }
}
