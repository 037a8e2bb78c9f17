/*
 * Builds a detail map from a height map. The source is copied and normalized, a Gaussian-blurred
 * copy of that is made, and Filter.Difference combines the normalized map and its blur into the
 * output, which is then normalized again. Detail sets the blur size, and strength sets the factor
 * passed to the difference. Two scratch maps hold the intermediate data, so the source is not
 * modified.
 */
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Extractor
{
    class FrequencyHigh
    {
        #region constants

        public const int FREQUENCYHIGH_DETAIL_MINIMUM = 0;
        public const int FREQUENCYHIGH_DETAIL_MAXIMUM = 50;
        public const int FREQUENCYHIGH_DETAIL_DEFAULT = 0;

        public const int FREQUENCYHIGH_STRENGTH_MINIMUM = 0;
        public const int FREQUENCYHIGH_STRENGTH_MAXIMUM = 100;
        public const int FREQUENCYHIGH_STRENGTH_DEFAULT = 0;

        #endregion constants


        #region public methods

        public bool Execute(Datamap cDatamapSource, Datamap cDatamapOutput, int iDetail, int iStrength)
        {
            Datamap cDatamapSourceCopy = new Datamap();
            Datamap cDatamapOutputCopy = new Datamap();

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

            // Detail is clamped to 0..50 and strength to 0..100 before use.
            if (iDetail < 0)
            {
                iDetail = 0;
            }
            if (iDetail > FREQUENCYHIGH_DETAIL_MAXIMUM)
            {
                iDetail = FREQUENCYHIGH_DETAIL_MAXIMUM;
            }
            if (iStrength < 0)
            {
                iStrength = 0;
            }
            if (iStrength > FREQUENCYHIGH_STRENGTH_MAXIMUM)
            {
                iStrength = FREQUENCYHIGH_STRENGTH_MAXIMUM;
            }

            // Strength is inverted and scaled into the factor given to Filter.Difference: 0 gives
            // 25, 60 gives 10, and 100 gives 0.
            float fStrength = (100 - iStrength) * 0.25f;

            if (cDatamapSourceCopy.Allocate(cDatamapSource.Width, cDatamapSource.Length) == false)
            {
                return false;
            }
            if (cDatamapOutputCopy.Allocate(cDatamapSource.Width, cDatamapSource.Length) == false)
            {
                return false;
            }

            // The output is cleared only after both scratch maps are allocated, so an allocation
            // failure returns false with the output unchanged.
            cDatamapOutput.Clear();

            cDatamapOutputCopy.Copy(cDatamapSource);
            cDatamapOutputCopy.Normalize();

            cDatamapSourceCopy.Copy(cDatamapOutputCopy);

            // Blurs only the scratch copy, in place, with the fixed strength 100 and the detail as
            // its size argument. The unblurred normalized map stays in cDatamapOutputCopy for the
            // difference.
            m_cBlur.Gaussian(cDatamapSourceCopy, Blur.EEdgeStyle.Extend, iDetail, FREQUENCYHIGH_STRENGTH_MAXIMUM, 1, null);


            Filter.Difference.Execute(cDatamapOutputCopy, cDatamapSourceCopy, cDatamapOutput, fStrength);



            cDatamapOutput.Normalize();

            return true;
        }

        #endregion public methods


        #region private data

        private Blur m_cBlur = new Blur();

        #endregion private data

    }
}
