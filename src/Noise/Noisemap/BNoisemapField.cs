/*
 * Stores the integer settings for coherent-noise maps (offset, layout, output gain and offset, and
 * domain-warp options), with their allowed ranges and defaults. The GetLocal helpers turn these
 * settings into the doubles that the generation loop uses, scaling each one down by a divisor or
 * multiplier constant so that one integer step maps to a fixed fraction. The constructor runs
 * Default, so a new instance starts from the DEFAULT constants. Copy takes every setting from
 * another instance. The setters store values without any range check.
 */
using QUAMERA.HMES.Noise.Generator;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class BNoisemapField : BNoisemap
{
    /// <summary>
    /// Offsets are in 1/4096ths of the map span, so 4096 moves the pattern by one full width or
    /// length whatever the map size.
    /// </summary>
    public const int OFFSETX_MINIMUM = -999999;
    public const int OFFSETX_MAXIMUM = 999999;
    public const int OFFSETX_DEFAULT = 0;
    public const int OFFSETY_MINIMUM = -999999;
    public const int OFFSETY_MAXIMUM = 999999;
    public const int OFFSETY_DEFAULT = 0;
    public const int LAYOUT_MINIMUM = 0;
    public const int LAYOUT_MAXIMUM = 1000;
    public const int LAYOUT_DEFAULT = 0;
    /// <summary>
    /// Gain 1..300 becomes a multiplier of 0.5..150 on the generator value through
    /// GetLocalOutputGainValue; the default 25 gives 12.5.
    /// </summary>
    public const int OUTPUT_GAIN_MINIMUM = 1;
    public const int OUTPUT_GAIN_MAXIMUM = 300;
    public const int OUTPUT_GAIN_DEFAULT = 25;
    /// <summary>
    /// Offset 0..1000 is in tenths, giving 0.0..100.0 added after the gain; the default 500 sends a
    /// generator value of 0 to 50.
    /// </summary>
    public const int OUTPUT_OFFSET_MINIMUM = 0;
    public const int OUTPUT_OFFSET_MAXIMUM = 1000;
    public const int OUTPUT_OFFSET_DEFAULT = 500;
    public const bool WARP_ENABLE_DEFAULT = false;
    public const int WARP_SEED_MINIMUM = 0;
    public const int WARP_SEED_MAXIMUM = 2147483647;
    public const int WARP_SEED_DEFAULT = 0;
    public const Warp.EInterpolationType WARP_INTERPOLATIONTYPE_MINIMUM = Warp.EInterpolationType.Linear;
    public const Warp.EInterpolationType WARP_INTERPOLATIONTYPE_MAXIMUM = Warp.EInterpolationType.Quintic;
    public const Warp.EInterpolationType WARP_INTERPOLATIONTYPE_DEFAULT = Warp.EInterpolationType.Quintic;
    /// <summary>
    /// Frequency 1..2000 is in hundredths (0.01..20.0) and warp gain 1..100 in thousandths
    /// (0.001..0.1); both are used only when warping is enabled.
    /// </summary>
    public const int WARP_FREQUENCY_MINIMUM = 1;
    public const int WARP_FREQUENCY_MAXIMUM = 2000;
    public const int WARP_FREQUENCY_DEFAULT = 1;
    public const int WARP_GAIN_MINIMUM = 1;
    public const int WARP_GAIN_MAXIMUM = 100;
    public const int WARP_GAIN_DEFAULT = 1;
    /// <summary>
    /// Worked: width 1024 and OffsetX 2048 give 2048 * 1024 / 4096 = 512 cells, which shifts x by
    /// 0.5 once divided by the width.
    /// </summary>
    protected const double OFFSETXY_DIVISOR = 4096.0;
    protected const double LAYOUT_MULTIPLIER = 1000.0;
    protected const double OUTPUT_GAIN_MULTIPLIER = 100.0;
    protected const double OUTPUT_OFFSET_MULTIPLIER = 10.0;
    protected const double WARP_FREQUENCY_MULTIPLIER = 100.0;
    protected const double WARP_GAIN_MULTIPLIER = 1000.0;
    protected int m_iOffsetX;
    protected int m_iOffsetY;
    protected int m_iLayout;
    protected int m_iOutputGain;
    protected int m_iOutputOffset;
    protected bool m_nWarpEnable;
    protected int m_iWarpSeed;
    protected Warp.EInterpolationType m_eWarpInterpolationType;
    protected int m_iWarpFrequency;
    protected int m_iWarpGain;

    public BNoisemapField() => this.Default();

    public virtual int OffsetX
    {
        get => this.m_iOffsetX;
        set => this.m_iOffsetX = value;
    }

    public virtual int OffsetY
    {
        get => this.m_iOffsetY;
        set => this.m_iOffsetY = value;
    }

    public virtual int Layout
    {
        get => this.m_iLayout;
        set => this.m_iLayout = value;
    }

    public virtual int OutputGain
    {
        get => this.m_iOutputGain;
        set => this.m_iOutputGain = value;
    }

    public virtual int OutputOffset
    {
        get => this.m_iOutputOffset;
        set => this.m_iOutputOffset = value;
    }

    public virtual bool IsWarpEnable
    {
        get => this.m_nWarpEnable;
        set => this.m_nWarpEnable = value;
    }

    public virtual int WarpSeed
    {
        get => this.m_iWarpSeed;
        set => this.m_iWarpSeed = value;
    }

    public virtual Warp.EInterpolationType WarpInterpolationType
    {
        get => this.m_eWarpInterpolationType;
        set => this.m_eWarpInterpolationType = value;
    }

    public virtual int WarpFrequency
    {
        get => this.m_iWarpFrequency;
        set => this.m_iWarpFrequency = value;
    }

    public virtual int WarpGain
    {
        get => this.m_iWarpGain;
        set => this.m_iWarpGain = value;
    }

    /// <summary>
    /// Copies the field settings only; the clipping flag and memory figure from BNoisemap are not
    /// taken from the source.
    /// </summary>
    public virtual void Copy(BNoisemapField source)
    {
        this.m_iOffsetX = source.OffsetX;
        this.m_iOffsetY = source.OffsetY;
        this.m_iLayout = source.Layout;
        this.m_iOutputGain = source.OutputGain;
        this.m_iOutputOffset = source.OutputOffset;
        this.m_nWarpEnable = source.IsWarpEnable;
        this.m_iWarpSeed = source.WarpSeed;
        this.m_eWarpInterpolationType = source.WarpInterpolationType;
        this.m_iWarpFrequency = source.WarpFrequency;
        this.m_iWarpGain = source.WarpGain;
    }

    /// <summary>
    /// Resets the base state first, then every setting to its DEFAULT constant; the derived
    /// noisemaps call this and then reset their own generators.
    /// </summary>
    public override void Default()
    {
        base.Default();
        this.m_iOffsetX = OFFSETX_DEFAULT;
        this.m_iOffsetY = OFFSETY_DEFAULT;
        this.m_iLayout = LAYOUT_DEFAULT;
        this.m_iOutputGain = OUTPUT_GAIN_DEFAULT;
        this.m_iOutputOffset = OUTPUT_OFFSET_DEFAULT;
        this.m_nWarpEnable = WARP_ENABLE_DEFAULT;
        this.m_iWarpSeed = WARP_SEED_DEFAULT;
        this.m_eWarpInterpolationType = WARP_INTERPOLATIONTYPE_DEFAULT;
        this.m_iWarpFrequency = WARP_FREQUENCY_DEFAULT;
        this.m_iWarpGain = WARP_GAIN_DEFAULT;
    }

    /// <summary>
    /// Layout 0..1000 becomes z from 0.0 to 1.0, e.g. 250 gives 0.25; it is passed to the generator
    /// as the z coordinate.
    /// </summary>
    protected double GetLocalLayoutValue() => (double) this.m_iLayout / LAYOUT_MULTIPLIER;

    /// <summary>
    /// Worked: gain 100 gives 50 * 1.0 = 50; gain 300 gives 150.
    /// </summary>
    protected double GetLocalOutputGainValue()
    {
        return 50.0 * ((double) this.m_iOutputGain / OUTPUT_GAIN_MULTIPLIER);
    }

    protected double GetLocalOutputOffsetValue()
    {
        return (double) this.m_iOutputOffset / OUTPUT_OFFSET_MULTIPLIER;
    }

    protected double GetLocalWarpFrequencyValue() => (double) this.m_iWarpFrequency / WARP_FREQUENCY_MULTIPLIER;

    protected double GetLocalWarpGainValue() => (double) this.m_iWarpGain / WARP_GAIN_MULTIPLIER;
}
