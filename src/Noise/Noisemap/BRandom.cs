/*
 * Holds the settings shared by the random-value noisemaps: the size passed when scaling their
 * scratch map, the output range and offset that scale each value, and the smoothing style, size
 * and strength applied before resampling. The constructor runs Default. The setters do not check
 * the MINIMUM and MAXIMUM constants.
 */
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class BRandom : BNoisemap
{
    /// <summary>
    /// Size 2..4096 is passed as both arguments to GetScaledWidth and GetScaledLength; the default
    /// is 64.
    /// </summary>
    public const int NOISEMAP_SIZE_MINIMUM = 2;
    public const int NOISEMAP_SIZE_MAXIMUM = 4096;
    public const int NOISEMAP_SIZE_DEFAULT = 64;
    /// <summary>
    /// Range and offset combine as (value - 0.5) * range + offset; the defaults 35 and 50 map 0.5
    /// to 50 and 0.9 to 64.
    /// </summary>
    public const double OUTPUT_RANGE_MINIMUM = 0.0;
    public const double OUTPUT_RANGE_MAXIMUM = 100.0;
    public const double OUTPUT_RANGE_DEFAULT = 35.0;
    public const double OUTPUT_OFFSET_MINIMUM = 0.0;
    public const double OUTPUT_OFFSET_MAXIMUM = 100.0;
    public const double OUTPUT_OFFSET_DEFAULT = 50.0;
    protected int m_iNoisemapSize;
    protected double m_dOutputRange;
    protected double m_dOutputOffset;
    protected Smooth.ESmoothStyle m_eSmoothStyle;
    protected Smooth.ESmoothSize m_eSmoothSize;
    protected int m_iSmoothStrength;

    public BRandom() => this.Default();

    public virtual int NoisemapSize
    {
        get => this.m_iNoisemapSize;
        set => this.m_iNoisemapSize = value;
    }

    public virtual double OutputRange
    {
        get => this.m_dOutputRange;
        set => this.m_dOutputRange = value;
    }

    public virtual double OutputOffset
    {
        get => this.m_dOutputOffset;
        set => this.m_dOutputOffset = value;
    }

    public virtual Smooth.ESmoothStyle SmoothStyle
    {
        get => this.m_eSmoothStyle;
        set => this.m_eSmoothStyle = value;
    }

    public virtual Smooth.ESmoothSize SmoothSize
    {
        get => this.m_eSmoothSize;
        set => this.m_eSmoothSize = value;
    }

    public virtual int SmoothStrength
    {
        get => this.m_iSmoothStrength;
        set => this.m_iSmoothStrength = value;
    }

    /// <summary>
    /// Copies only these settings, not the clipping flag or memory figure; the subclasses copy
    /// their generators themselves.
    /// </summary>
    public virtual void Copy(BRandom cNoisemapRandom)
    {
        this.m_iNoisemapSize = cNoisemapRandom.NoisemapSize;
        this.m_dOutputRange = cNoisemapRandom.OutputRange;
        this.m_dOutputOffset = cNoisemapRandom.OutputOffset;
        this.m_eSmoothStyle = cNoisemapRandom.SmoothStyle;
        this.m_eSmoothSize = cNoisemapRandom.SmoothSize;
        this.m_iSmoothStrength = cNoisemapRandom.SmoothStrength;
    }

    public override void Default()
    {
        base.Default();
        this.m_iNoisemapSize = NOISEMAP_SIZE_DEFAULT;
        this.m_dOutputRange = OUTPUT_RANGE_DEFAULT;
        this.m_dOutputOffset = OUTPUT_OFFSET_DEFAULT;
        this.m_eSmoothStyle = Smooth.ESmoothStyle.Average;
        this.m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
        this.m_iSmoothStrength = 0;
    }
}
