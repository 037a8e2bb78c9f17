/*
 * Fills the output datamap with a slope weightmap using the extractor's slope routine and the
 * given slope range and falloff, optionally inverts it, then recomputes its properties.
 */
using QUAMERA.HMES.Extractor;

namespace QUAMERA.HMES.Devices.Weightmap
{
    #region EXTRACTORS
    internal class Slope
    {
        #region MEMBER FIELDS

        private Extractor.Slope m_cSlope = new Extractor.Slope();

        #endregion
        #region PUBLIC METHODS

        /// <summary>
        /// CalculateProperties runs last so it sees the map after any inversion.
        /// </summary>
        public void Execute(Datamap cDatamap, Datamap cDatamapOutput, float fSlopeMinimum, float fSlopeMaximum, float fFalloff, bool nDoInvert)
        {            
            //Create the slope map.
            m_cSlope.Execute(cDatamap, cDatamapOutput, fSlopeMinimum, fSlopeMaximum, fFalloff);
            //Invert the map if desired.
            if (nDoInvert) cDatamapOutput.Invert();
            //Force property recalc.
            cDatamapOutput.CalculateProperties();
        }

        #endregion
    }
    #endregion
}
