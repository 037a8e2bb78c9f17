using System;

namespace QUAMERA.HMES.Extractor
{
    /// <summary>
    /// Steepness weightmap. Each cell gets the steepness of its 3x3 neighbourhood as Slope measures
    /// it, atan(maximum - minimum) over a run of one cell, with 90 degrees giving 100. The result is
    /// normalized and then shaped by brightness, contrast and intensity.
    /// </summary>
    class Steep
    {
        private Modifier.Exposure m_cExposure = new Modifier.Exposure();

        public bool Execute(Datamap cDatamapSource, Datamap cDatamapOutput, int iBrightness, int iContrast, int iIntensity)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamapSource)) return false;
            if (Datamap.IsNullOrEmpty(cDatamapOutput)) return false;
            if (!cDatamapSource.AreDimensionsEqual(cDatamapOutput)) return false;

            int iWidth = cDatamapSource.Width;
            int iLength = cDatamapSource.Length;
            float[][] faSource = cDatamapSource.Array;
            float[][] faOutput = cDatamapOutput.Array;

            for (int y = 0; y < iLength; y++)
            {
                for (int x = 0; x < iWidth; x++)
                {
                    // Border cells clamp their neighbour indices, as in Slope.
                    float fMinimum = float.MaxValue;
                    float fMaximum = float.MinValue;
                    for (int j = Math.Max(0, y - 1); j <= Math.Min(iLength - 1, y + 1); j++)
                    {
                        for (int i = Math.Max(0, x - 1); i <= Math.Min(iWidth - 1, x + 1); i++)
                        {
                            float fDatum = faSource[j][i];
                            if (fDatum < fMinimum) fMinimum = fDatum;
                            if (fDatum > fMaximum) fMaximum = fDatum;
                        }
                    }
                    faOutput[y][x] = (float)(Math.Atan(fMaximum - fMinimum) * 180.0 / Math.PI) * (100.0f / 90.0f);
                }
            }

            // Normalize also recalculates the properties that Exposure checks.
            cDatamapOutput.Normalize();
            m_cExposure.Execute(cDatamapOutput, iBrightness, iContrast, iIntensity, null);
            return true;
        }
    }
}
