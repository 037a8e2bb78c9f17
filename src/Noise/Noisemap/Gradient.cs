/*
 * Gradient noisemap: pairs a Gradient generator with the BPerlin fill, exposed as a two-argument
 * Execute overload rather than a Generate method.
 */
using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class Gradient : BPerlin
{
    private Noise.Generator.Gradient m_cNoiseGeneratorGradient = new Noise.Generator.Gradient();

    public Noise.Generator.Gradient NoiseGenerator => this.m_cNoiseGeneratorGradient;

    public void Copy(Gradient cNoisemapGradient)
    {
        base.Copy(cNoisemapGradient);
        this.m_cNoiseGeneratorGradient.Copy(cNoisemapGradient.NoiseGenerator);
    }

    public override void Default()
    {
        // Base settings are reset first, then the generator; this also runs from the base
        // constructor, after the field initializers.
        base.Default();
        this.m_cNoiseGeneratorGradient.Default();
    }

    public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        return this.Execute(cDatamap, this.m_cNoiseGeneratorGradient, cBackgroundWorker);
    }
}
