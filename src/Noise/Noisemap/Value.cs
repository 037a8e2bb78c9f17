using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class Value : BPerlin
{
    private Noise.Generator.Value m_cNoiseGeneratorValue = new Noise.Generator.Value();

    public Noise.Generator.Value NoiseGenerator => this.m_cNoiseGeneratorValue;

    public void Copy(Value cNoisemapValue)
    {
        base.Copy(cNoisemapValue);
        this.m_cNoiseGeneratorValue.Copy(cNoisemapValue.NoiseGenerator);
    }

    public override void Default()
    {
        base.Default();
        this.m_cNoiseGeneratorValue.Default();
    }

    public bool Generate(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        // Runs the shared BPerlin pipeline (offsets, layout, warp, gain, clamp) with this generator;
        // returns false for a null or empty datamap.
        return this.Execute(cDatamap, this.m_cNoiseGeneratorValue, cBackgroundWorker);
    }
}
