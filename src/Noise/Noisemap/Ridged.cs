/*
 * Ridged noisemap: pairs a Ridged generator with the shared BPerlin fill that Generate runs.
 */
using System.ComponentModel;
using QUAMERA.HMES.BgndWorker;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class Ridged : BPerlin
{
    private Noise.Generator.Ridged m_cNoiseGeneratorRidged = new Noise.Generator.Ridged();

    public Noise.Generator.Ridged NoiseGenerator => this.m_cNoiseGeneratorRidged;

    public void Copy(Ridged cNoisemapRidged)
    {
        base.Copy(cNoisemapRidged);
        this.m_cNoiseGeneratorRidged.Copy(cNoisemapRidged.NoiseGenerator);
    }

    /// <summary>
    /// This also runs from the base constructor; the generator field is already initialized by
    /// then, because C# runs field initializers first.
    /// </summary>
    public override void Default()
    {
        base.Default();
        this.m_cNoiseGeneratorRidged.Default();
    }

    public bool Generate(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        return this.Execute(cDatamap, this.m_cNoiseGeneratorRidged, cBackgroundWorker);
    }
}
