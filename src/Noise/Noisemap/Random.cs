/*
 * Builds a noisemap from plain Random generator values: it fills a scratch Datamap sized from the
 * caller's map and NoisemapSize, smooths it, resamples it into the caller's map and then releases
 * the scratch map. Each cell is (value - 0.5) * OutputRange + OutputOffset, clamped to 0..100, and
 * any clamp sets the clipping flag. An OutOfMemoryException during allocation is reported through
 * ErrorManager and turned into a false return.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;
using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Noise.Generator;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class Random : BRandom
{
    private Noise.Generator.Random m_cNoiseGeneratorRandom = new Noise.Generator.Random();

    public Random() => this.Default();

    public Noise.Generator.Random NoiseGenerator => this.m_cNoiseGeneratorRandom;

    public void Copy(Random cNoisemapRandom)
    {
        base.Copy(cNoisemapRandom);
        this.m_cNoiseGeneratorRandom.Copy(cNoisemapRandom.NoiseGenerator);
    }

    public override void Default()
    {
        base.Default();
        this.m_cNoiseGeneratorRandom.Default();
    }

    public bool Generate(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        if (Datamap.IsNullOrEmpty(cDatamap))
            return false;
        this.m_nIsClipping = false;
        int scaledWidth = cDatamap.GetScaledWidth(this.m_iNoisemapSize, this.m_iNoisemapSize);
        int scaledLength = cDatamap.GetScaledLength(this.m_iNoisemapSize, this.m_iNoisemapSize);
        // Cell count of the scratch map; e.g. 128 by 128 gives 16384.
        this.m_lMemoryUsed = (long) (scaledWidth * scaledLength);
        Datamap cDatamap1 = new Datamap();
        try
        {
            // Allocate reports a failure by returning false, and false is returned before any
            // fill.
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
                // Worked with range 100 and offset 50: a value of 0 gives 0 and a value of 1 gives
                // 100, exactly the edges of the clamp.
                float cellValue = (float) ((this.m_cNoiseGeneratorRandom.GetValue() - 0.5) * this.m_dOutputRange + this.m_dOutputOffset);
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
            // Checked once per line, after that line's progress report.
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                break;
        }
        cDatamap1.CalculateProperties();
        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0);
        // The smoothing strength comes straight from the setting, whose default is 0.
        new Smooth().Execute(cDatamap1, this.m_eSmoothStyle, Smooth.EEdgeStyle.Extend, this.m_eSmoothSize, this.m_iSmoothStrength, 1, null);
        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 50);
        // Progress moves to 50 before resampling and to 100 after it; the smoothed scratch map is
        // the source and cDatamap the target.
        new Resample().Execute(cDatamap1, cDatamap, Resample.EQuality.Normal, null);
        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 100);
        cDatamap1.Release();
        return true;
    }
}
