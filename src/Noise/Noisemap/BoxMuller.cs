/*
 * Builds a random noisemap by filling a scratch Datamap with BoxMuller generator values, smoothing
 * it and resampling it into the caller's map. The scratch size comes from the caller's map and
 * NoisemapSize. Each value is shifted by 0.5, scaled by the output range, offset and clamped to
 * 0..100. Progress is reported per line during the fill, then at 0, 50 and 100 percent around
 * smoothing and resampling, and the scratch map is released at the end.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;
using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Noise.Generator;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class BoxMuller : BRandom
{
    private Noise.Generator.BoxMuller m_cNoiseGeneratorBoxMuller = new Noise.Generator.BoxMuller();

    public BoxMuller() => this.Default();

    public Noise.Generator.BoxMuller NoiseGenerator => this.m_cNoiseGeneratorBoxMuller;

    /// <summary>
    /// The generator is copied through its BRandom base, which also takes the standard deviation
    /// from a BoxMuller source.
    /// </summary>
    public void Copy(BoxMuller cNoisemapBoxMuller)
    {
        // The base Copy takes the size, output and smoothing settings.
        base.Copy(cNoisemapBoxMuller);
        ((Noise.Generator.BRandom) this.m_cNoiseGeneratorBoxMuller).Copy(cNoisemapBoxMuller.NoiseGenerator);
    }

    public override void Default()
    {
        base.Default();
        this.m_cNoiseGeneratorBoxMuller.Default();
    }

    public bool Generate(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        if (Datamap.IsNullOrEmpty(cDatamap))
            return false;
        this.m_nIsClipping = false;
        int scaledWidth = cDatamap.GetScaledWidth(this.m_iNoisemapSize, this.m_iNoisemapSize);
        int scaledLength = cDatamap.GetScaledLength(this.m_iNoisemapSize, this.m_iNoisemapSize);
        // Records the scratch map's cell count; e.g. 64 by 64 gives 4096.
        this.m_lMemoryUsed = (long) (scaledWidth * scaledLength);
        Datamap cDatamap1 = new Datamap();
        try
        {
            // A false return is passed straight up without an error; only an OutOfMemoryException
            // sets one through ErrorManager.
            if (!cDatamap1.Allocate(scaledWidth, scaledLength))
                return false;
        }
        catch (OutOfMemoryException ex)
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError, ex);
            return false;
        }
        BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(1));
        Report.SetReportProgressInterval(scaledLength);
        for (int line = 0; line < scaledLength; ++line)
        {
            for (int index = 0; index < scaledWidth; ++index)
            {
                // Worked with defaults: a generator value of 0.3 gives -0.2 * 35 + 50 = 43.
                float cellValue = (float) ((this.m_cNoiseGeneratorBoxMuller.GetValue() - 0.5) * this.m_dOutputRange + this.m_dOutputOffset);
                if (cellValue < 0.0f)
                {
                    cellValue = 0.0f;
                    this.m_nIsClipping = true;
                }
                else if (cellValue > 100f)
                {
                    cellValue = 100f;
                    this.m_nIsClipping = true;
                }
                cDatamap1.Array[line][index] = cellValue;
            }
            Report.ReportProgress(line, cBackgroundWorker);
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                break;
        }
        cDatamap1.CalculateProperties();
        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0);
        // Smoothing is given only the scratch map, and Resample then reads that map into cDatamap,
        // so the caller's map receives the final values.
        new Smooth().Execute(cDatamap1, this.m_eSmoothStyle, Smooth.EEdgeStyle.Extend, this.m_eSmoothSize, this.m_iSmoothStrength, 1, null);
        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 50);
        new Resample().Execute(cDatamap1, cDatamap, Resample.EQuality.Normal, null);
        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 100);
        // Frees the scratch map once its values have been resampled into cDatamap.
        cDatamap1.Release();
        return true;
    }
}
