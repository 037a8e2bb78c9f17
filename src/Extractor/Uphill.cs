using System;

namespace QUAMERA.HMES.Extractor
{
    /// <summary>
    /// Uphill weightmap. Each cell gets the total rise to the higher of its 8 neighbours, so the
    /// feet of slopes and the floors of valleys stand out while peaks and ridges stay at 0. The
    /// result is normalized and then shaped by brightness, contrast and intensity.
    /// </summary>
    class Uphill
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
                    // Neighbours outside the map are skipped, so border cells sum fewer rises.
                    float fCenter = faSource[y][x];
                    float fRise = 0;
                    for (int j = Math.Max(0, y - 1); j <= Math.Min(iLength - 1, y + 1); j++)
                    {
                        for (int i = Math.Max(0, x - 1); i <= Math.Min(iWidth - 1, x + 1); i++)
                        {
                            if (faSource[j][i] > fCenter) fRise += faSource[j][i] - fCenter;
                        }
                    }
                    faOutput[y][x] = fRise;
                }
            }

            // Normalize also recalculates the properties that Exposure checks.
            cDatamapOutput.Normalize();
            m_cExposure.Execute(cDatamapOutput, iBrightness, iContrast, iIntensity, null);
            return true;
        }
    }
}
