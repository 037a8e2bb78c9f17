/*
 * Holds modifier memory, capability and cancellation flags without deriving from BDevice. It
 * repeats the matching BDevice members, except that SIMDCount and ThreadCount are not virtual
 * here. Only a derived class can set the protected fields behind the read-only properties, such as
 * WasCancelled, IsClipping and MemoryUsed.
 */
namespace QUAMERA.HMES.Devices
{
    internal class BModifier
    {
        protected long m_lMemoryUsed;

        protected bool m_nDoesSupportMultiThread;
        protected bool m_nDoesSupportSIMD;
        protected bool m_nIsClipping;
        protected bool m_nDoesSupportCancellation;
        protected bool m_nDoCancelAsync;
        protected bool m_nWasCancelled;

        public long MemoryUsed => m_lMemoryUsed;

        /// <summary>
        /// Returns 0 when SIMD is not supported; otherwise it returns the count from Scaling.
        /// </summary>
        public int SIMDCount
        {
            get
            {
                if (!m_nDoesSupportSIMD) { return 0; }
                return Scaling.GetSSEAVXCount();
            }
        }

        /// <summary>
        /// Returns 1 when multithreading is not supported, instead of the count from Scaling.
        /// </summary>
        public int ThreadCount
        {
            get
            {
                if (!m_nDoesSupportMultiThread) { return 1; }
                return Scaling.GetThreadCount();
            }
        }

        public bool IsClipping => m_nIsClipping;

        public bool DoesSupportCancellation
        {
            get => m_nDoesSupportCancellation;
            set => m_nDoesSupportCancellation = value;
        }

        public bool DoCancelAsync
        {
            get => m_nDoCancelAsync;
            set => m_nDoCancelAsync = value;
        }

        public bool WasCancelled => m_nWasCancelled;
    }
}
