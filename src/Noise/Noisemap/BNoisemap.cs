/*
 * Holds the clipping flag and memory-use figure that the noisemap builders inherit; Default resets
 * both to false and zero.
 */
using QUAMERA.HMES.BgndWorker;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class BNoisemap
{
    protected bool m_nIsClipping;
    protected long m_lMemoryUsed;

    public virtual bool IsClipping => this.m_nIsClipping;

    public virtual long MemoryUsed => this.m_lMemoryUsed;

    public virtual void Default()
    {
        this.m_nIsClipping = false;
        this.m_lMemoryUsed = 0L;
    }
}
