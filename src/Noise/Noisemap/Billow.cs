/*
 * Billow noisemap: binds a Billow generator to the shared BPerlin fill, which Generate runs.
 */
using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class Billow : BPerlin
{
    private Noise.Generator.Billow m_cNoiseGeneratorBillow = new Noise.Generator.Billow();

    public Noise.Generator.Billow NoiseGenerator => this.m_cNoiseGeneratorBillow;

    public void Copy(Billow cNoisemapBillow)
    {
        base.Copy(cNoisemapBillow);
        this.m_cNoiseGeneratorBillow.Copy(cNoisemapBillow.NoiseGenerator);
    }

    public override void Default()
    {
        // This also runs from the base constructor; C# runs field initializers first, so the
        // generator already exists by then.
        base.Default();
        this.m_cNoiseGeneratorBillow.Default();
    }

    public bool Generate(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        return this.Execute(cDatamap, this.m_cNoiseGeneratorBillow, cBackgroundWorker);
    }
}
