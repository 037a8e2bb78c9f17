/*
 * Builds a random noisemap from Gaussian generator values in three stages: fill a scratch Datamap
 * sized from the caller's map and NoisemapSize, smooth it, then resample it into the caller's map.
 * Each value becomes (value - 0.5) * OutputRange + OutputOffset, clamped to 0..100, and any clamp
 * sets the clipping flag. Unlike BoxMuller and Random, a failed allocation is detected only by
 * Allocate returning false, and this method sets the error itself.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;
using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Noise.Generator;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class Gaussian : BRandom
{
    private Noise.Generator.Gaussian m_cNoiseGeneratorGaussian = new Noise.Generator.Gaussian();

    public Gaussian() => this.Default();

    public Noise.Generator.Gaussian NoiseGenerator => this.m_cNoiseGeneratorGaussian;

    public void Copy(Gaussian cNoisemapGaussian)
    {
        base.Copy(cNoisemapGaussian);
        this.m_cNoiseGeneratorGaussian.Copy(cNoisemapGaussian.NoiseGenerator);
    }

    public override void Default()
    {
        base.Default();
        this.m_cNoiseGeneratorGaussian.Default();
    }

    public bool Generate(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        if (Datamap.IsNullOrEmpty(cDatamap))
            return false;
        this.m_nIsClipping = false;
        int scaledWidth = cDatamap.GetScaledWidth(this.m_iNoisemapSize, this.m_iNoisemapSize);
        int scaledLength = cDatamap.GetScaledLength(this.m_iNoisemapSize, this.m_iNoisemapSize);
        // The memory figure is the scratch map's cell count, not a byte count.
        this.m_lMemoryUsed = (long) (scaledWidth * scaledLength);
        Datamap cDatamap1 = new Datamap();
        if (!cDatamap1.Allocate(scaledWidth, scaledLength))
        {
            ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(1));
        Report.SetReportProgressInterval(scaledLength);
        for (int line = 0; line < scaledLength; ++line)
        {
            for (int index = 0; index < scaledWidth; ++index)
            {
                // Worked with defaults: 0.5 maps to 50; 2.0 would give 102.5, which is clamped to
                // 100 and sets the flag.
                float cellValue = (float) ((this.m_cNoiseGeneratorGaussian.GetValue() - 0.5) * this.m_dOutputRange + this.m_dOutputOffset);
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
            // Cancellation stops the fill at a line boundary.
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                break;
        }
        cDatamap1.CalculateProperties();
        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0);
        new Smooth().Execute(cDatamap1, this.m_eSmoothStyle, Smooth.EEdgeStyle.Extend, this.m_eSmoothSize, this.m_iSmoothStrength, 1, null);
        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 50);
        // Resample reads the smoothed scratch map and writes into cDatamap; the scratch map is
        // released afterwards.
        new Resample().Execute(cDatamap1, cDatamap, Resample.EQuality.Normal, null);
        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 100);
        cDatamap1.Release();
        return true;
    }
}
