/*
 * Builds a concavity weightmap in three steps on the output datamap. The extractor writes a mask
 * from the input, the exposure modifier adjusts that mask in place, and the mask may then be
 * inverted before its properties are calculated.
 */
namespace QUAMERA.HMES.Devices.Weightmap
{
    internal class Concavity
    {
        #region Private Objects

        private Extractor.Concavity m_cConcavity = new Extractor.Concavity();
        private Modifier.Exposure m_cExposure = new Modifier.Exposure();

        #endregion
        #region Public Methods


        /// <summary>
        /// The order is fixed so that exposure works on the raw extractor mask and inversion
        /// applies to the adjusted mask.
        /// </summary>
        public bool Execute(Datamap cDatamap, Datamap cDatamapOutput,
                            int iDetail, int iStrength,
                            int iBrightness, int iContrast, int iIntensity, bool nDoInvert)
        {
            // If either datamap is null or empty, it returns false before the output is touched.
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;
            if (Datamap.IsNullOrEmpty(cDatamapOutput)) return false;

            // Find concavity (caves) and create inverted mask
            m_cConcavity.Execute(cDatamap, cDatamapOutput,
                iDetail, iStrength);

            // Improve the mask quality with various adjustments
            m_cExposure.Execute(cDatamapOutput,
                                iBrightness,
                                iContrast,
                                iIntensity,
                                null);

            // Invert
            if (nDoInvert) cDatamapOutput.Invert();

            // Analysis
            cDatamapOutput.CalculateProperties();

            // return successfully
            return true;
        }
        #endregion
    }
}
