using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class Voronoi : BPerlin
{
    private Noise.Generator.Voronoi m_cNoiseGeneratorVoronoi = new Noise.Generator.Voronoi();

    public Noise.Generator.Voronoi NoiseGenerator => this.m_cNoiseGeneratorVoronoi;

    public void Copy(Voronoi cNoisemapVoronoi)
    {
        base.Copy(cNoisemapVoronoi);
        this.m_cNoiseGeneratorVoronoi.Copy(cNoisemapVoronoi.NoiseGenerator);
    }

    public override void Default()
    {
        base.Default();
        this.m_cNoiseGeneratorVoronoi.Default();
    }

    public bool Generate(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        // Runs the shared BPerlin pipeline (offsets, layout, warp, gain, clamp) with this generator;
        // returns false for a null or empty datamap.
        return this.Execute(cDatamap, this.m_cNoiseGeneratorVoronoi, cBackgroundWorker);
    }
}
