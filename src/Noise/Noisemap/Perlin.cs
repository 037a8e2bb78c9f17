/*
 * Perlin noisemap: pairs a Perlin generator with the BPerlin fill; Generate may be called without
 * a BackgroundWorker.
 */
using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class Perlin : BPerlin
{
    private Noise.Generator.Perlin m_cNoiseGeneratorPerlin = new Noise.Generator.Perlin();

    public Noise.Generator.Perlin NoiseGenerator => this.m_cNoiseGeneratorPerlin;

    /// <summary>
    /// Copies the field settings through the base, then the generator's own settings from the
    /// source's generator.
    /// </summary>
    public void Copy(Perlin cNoisemapPerlin)
    {
        base.Copy(cNoisemapPerlin);
        this.m_cNoiseGeneratorPerlin.Copy(cNoisemapPerlin.NoiseGenerator);
    }

    public override void Default()
    {
        base.Default();
        this.m_cNoiseGeneratorPerlin.Default();
    }

    public bool Generate(Datamap cDatamap, BackgroundWorker cBackgroundWorker = null)
    {
        return this.Execute(cDatamap, this.m_cNoiseGeneratorPerlin, cBackgroundWorker);
    }
}
