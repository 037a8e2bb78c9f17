/*
 * Produces a smoothed version of a height map. After the same validation as the other extractors,
 * the source is copied into the output, blurred there with a Gaussian and normalized. Detail and
 * strength are clamped and passed straight to the blur.
 */
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Extractor
{
    class FrequencyLow
    {
        #region constants

        public const int FREQUENCYLOW_DETAIL_MINIMUM = 0;
        public const int FREQUENCYLOW_DETAIL_MAXIMUM = 256;
        public const int FREQUENCYLOW_DETAIL_DEFAULT = 0;

        public const int FREQUENCYLOW_STRENGTH_MINIMUM = 0;
        public const int FREQUENCYLOW_STRENGTH_MAXIMUM = 100;
        public const int FREQUENCYLOW_STRENGTH_DEFAULT = 0;

        #endregion constants


        #region public methods

        public bool Execute(Datamap cDatamapSource, Datamap cDatamapOutput, int iDetail, int iStrength)
        {
            // inputs must have a valid altitude range
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamapSource) == true)
            {
                return false;
            }

            // outputs must not be null/empty
            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }

            // source and output dimension must match
            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }


            // Detail is clamped to 0..256 and strength to 0..100.
            if (iDetail < 0)
            {
                iDetail = 0;
            }
            if (iDetail > FREQUENCYLOW_DETAIL_MAXIMUM)
            {
                iDetail = FREQUENCYLOW_DETAIL_MAXIMUM;
            }

            if (iStrength < 0)
            {
                iStrength = 0;
            }
            if (iStrength > FREQUENCYLOW_STRENGTH_MAXIMUM)
            {
                iStrength = FREQUENCYLOW_STRENGTH_MAXIMUM;
            }

            // The blur works in place on the map it is given, so the source is copied into the
            // output first and is not modified.
            cDatamapOutput.Copy(cDatamapSource);

            m_cBlur.Gaussian(cDatamapOutput, Blur.EEdgeStyle.Extend, iDetail, iStrength, 1, null);
            cDatamapOutput.Normalize();

            return true;
        }

        #endregion public methods


        #region private data

        /// <summary>
        /// One Blur instance is kept per object and reused on each call.
        /// </summary>
        private Blur m_cBlur = new Blur();

        #endregion private data

    }
}
