/*
 * Simplex noisemap: pairs a Simplex generator with the shared BPerlin fill that Generate runs.
 */
using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class Simplex : BPerlin
{
    private Noise.Generator.Simplex m_cNoiseGeneratorSimplex = new Noise.Generator.Simplex();

    public Noise.Generator.Simplex NoiseGenerator => this.m_cNoiseGeneratorSimplex;

    /// <summary>
    /// Settings come through the base Copy; the generator is copied separately, so each map keeps
    /// its own generator object.
    /// </summary>
    public void Copy(Simplex cNoisemapSimplex)
    {
        base.Copy(cNoisemapSimplex);
        this.m_cNoiseGeneratorSimplex.Copy(cNoisemapSimplex.NoiseGenerator);
    }

    public override void Default()
    {
        base.Default();
        this.m_cNoiseGeneratorSimplex.Default();
    }

    public bool Generate(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        return this.Execute(cDatamap, this.m_cNoiseGeneratorSimplex, cBackgroundWorker);
    }
}
