/*
 * Builds a weightmap from a source datamap. It first checks that both maps are non-empty and the
 * same size, then runs the curve-min extractor into the output. Next it calls Normalize, applies
 * Exposure with the brightness, contrast and intensity settings, optionally inverts, and finally
 * recalculates the output's properties.
 */
using QUAMERA.HMES.Extractor;
using QUAMERA.HMES.Modifier;
using System.ComponentModel;

namespace QUAMERA.HMES.Devices.Weightmap
{
    class CurveMin
    {
        readonly Extractor.CurveMin m_cCurveMin = new();
        readonly Exposure m_cExposure = new();

        #region // Methods - Execute

        public void Execute(Datamap cDatamap, Datamap cDatamapOutput, int iCellSize, int iTerrainHeight,
            int iBrightness, int iContrast, int iIntensity, bool nDoInvert,
            BackgroundWorker cBackgroundWorker)
        {
            // If any of these checks fails, the method returns and the output is left exactly as
            // it was.
            if (Datamap.IsNullOrEmpty(cDatamap)) { return; }
            if (Datamap.IsNullOrEmpty(cDatamapOutput)) { return; }
            if (!cDatamap.AreDimensionsEqual(cDatamapOutput)) { return; }

            m_cCurveMin.Execute(cDatamap, cDatamapOutput, iCellSize, iTerrainHeight);

            cDatamapOutput.Normalize();
            m_cExposure.Execute(cDatamapOutput, iBrightness, iContrast, iIntensity, null);

            if (nDoInvert) { cDatamapOutput.Invert(); }
            cDatamapOutput.CalculateProperties();
        }

        #endregion // Methods - Execute
    }
}
