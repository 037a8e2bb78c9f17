/*
 * Runs the high-frequency extractor from one datamap into another and can invert the result in
 * place. Execute returns false on a null or empty map or a failed extraction.
 */
using QUAMERA.HMES.Extractor;

namespace QUAMERA.HMES.Devices.Weightmap
{
    class FrequencyHigh
    {
        #region New Declaration

        /// <summary>
        /// Named in full, since inside this namespace the bare name FrequencyHigh means this
        /// wrapper class.
        /// </summary>
        private QUAMERA.HMES.Extractor.FrequencyHigh m_cFrequencyHigh = new QUAMERA.HMES.Extractor.FrequencyHigh();

        #endregion

        #region General Implementation

        public bool Execute(Datamap cDatamap, Datamap cDatamapOutput, int iDetail, int iStrength, bool nDoInvert)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamapOutput))
            {
                return false;
            }

            if (m_cFrequencyHigh.Execute(cDatamap, cDatamapOutput, iDetail, iStrength) == false)
            {
                return false;
            }

            if (nDoInvert == true)
            {
                cDatamapOutput.Invert();
            }

            return true;
        }

        #endregion
    }
}
