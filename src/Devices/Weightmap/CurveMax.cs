/*
 * Builds a weightmap from a heightmap datamap: the extractor writes into an output map of the same
 * size, and the result is then normalized, adjusted for exposure, optionally inverted, and has its
 * properties recalculated. The exposure step works on values that have already been normalized,
 * and inversion is applied after it.
 */
using System;
using System.ComponentModel;

using QUAMERA.HMES.Extractor;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Weightmap
{
    internal class CurveMax
    {
        private QUAMERA.HMES.Extractor.CurveMax m_cCurveMax = new QUAMERA.HMES.Extractor.CurveMax();
        private QUAMERA.HMES.Modifier.Exposure m_cExposure = new QUAMERA.HMES.Modifier.Exposure();

        public CurveMax()
        {
        }

        public void Execute(Datamap cDatamap, Datamap cDatamapOutput, int iCellSize, int iTerrainHeight, int iBrightness, int iContrast, int iIntensity, bool nDoInvert, BackgroundWorker cBackgroundWorker)
        {
            // If either map is null or empty, or their dimensions differ, the method returns at
            // once and leaves the output map exactly as it was.
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return;
            }

            if (Datamap.IsNullOrEmpty(cDatamapOutput))
            {
                return;
            }

            if (!cDatamap.AreDimensionsEqual(cDatamapOutput))
            {
                return;
            }

            m_cCurveMax.Execute(cDatamap, cDatamapOutput, iCellSize, iTerrainHeight);

            cDatamapOutput.Normalize();

            m_cExposure.Execute(cDatamapOutput, iBrightness, iContrast, iIntensity, null);

            if (nDoInvert)
            {
                cDatamapOutput.Invert();
            }

            cDatamapOutput.CalculateProperties();
        }
    }
}
