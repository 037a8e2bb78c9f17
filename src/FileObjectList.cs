/*
 * Holds a fixed number of file records as parallel arrays: a name, a size, a width, a length, a
 * height and an offset per record. All share one index, and Count bounds it. Allocate must be
 * called before any data can be stored. Until then, and after Release, Count is zero, so every
 * getter returns its default and every setter does nothing. Out-of-range indexes never throw; they
 * are silently ignored.
 */
namespace QUAMERA.HMES
{
    internal class FileObjectList
    {
        /// <summary>
        /// Record count, and the length of every array below while they are allocated.
        /// </summary>
        private int m_iArraySize;
        private string[] m_zaName;
        private int[] m_iaSize;
        private int[] m_iaWidth;
        private int[] m_iaLength;
        private int[] m_iaHeight;
        private long[] m_laOffset;

        public int Count => m_iArraySize;

        /// <summary>
        /// Returns string.Empty only for an index outside 0..Count-1. A slot inside the range that
        /// was never set returns null, the array default.
        /// </summary>
        public string Name(int iIndex)
        {
            if (iIndex < 0) { return string.Empty; }
            if (iIndex >= m_iArraySize) { return string.Empty; }
            return m_zaName[iIndex];
        }

        /// <summary>
        /// A write to an index outside 0..Count-1 is dropped without any error, and the same holds
        /// for every setter below.
        /// </summary>
        public void Name(int iIndex, string zName)
        {
            if (iIndex < 0) { return; }
            if (iIndex >= m_iArraySize) { return; }
            m_zaName[iIndex] = zName;
        }

        /// <summary>
        /// An out-of-range index gives 0, which looks the same as a stored zero, and the same holds
        /// for the other numeric getters.
        /// </summary>
        public int Size(int iIndex)
        {
            if (iIndex < 0) { return 0; }
            if (iIndex >= m_iArraySize) { return 0; }
            return m_iaSize[iIndex];
        }

        public void Size(int iIndex, int iSize)
        {
            if (iIndex < 0) { return; }
            if (iIndex >= m_iArraySize) { return; }
            m_iaSize[iIndex] = iSize;
        }

        public int Width(int iIndex)
        {
            if (iIndex < 0) { return 0; }
            if (iIndex >= m_iArraySize) { return 0; }
            return m_iaWidth[iIndex];
        }

        public void Width(int iIndex, int iWidth)
        {
            if (iIndex < 0) { return; }
            if (iIndex >= m_iArraySize) { return; }
            m_iaWidth[iIndex] = iWidth;
        }

        public int Length(int iIndex)
        {
            if (iIndex < 0) { return 0; }
            if (iIndex >= m_iArraySize) { return 0; }
            return m_iaLength[iIndex];
        }

        public void Length(int iIndex, int iLength)
        {
            if (iIndex < 0) { return; }
            if (iIndex >= m_iArraySize) { return; }
            m_iaLength[iIndex] = iLength;
        }

        public int Height(int iIndex)
        {
            if (iIndex < 0) { return 0; }
            if (iIndex >= m_iArraySize) { return 0; }
            return m_iaHeight[iIndex];
        }

        public void Height(int iIndex, int iHeight)
        {
            if (iIndex < 0) { return; }
            if (iIndex >= m_iArraySize) { return; }
            m_iaHeight[iIndex] = iHeight;
        }

        public long Offset(int iIndex)
        {
            if (iIndex < 0) { return 0; }
            if (iIndex >= m_iArraySize) { return 0; }
            return m_laOffset[iIndex];
        }

        public void Offset(int iIndex, long lOffset)
        {
            if (iIndex < 0) { return; }
            if (iIndex >= m_iArraySize) { return; }
            m_laOffset[iIndex] = lOffset;
        }

        /// <summary>
        /// Replaces all six arrays with new ones of iSize slots, so earlier records are discarded
        /// and every slot starts as null or 0. Allocate(0) leaves an empty list that still has
        /// arrays.
        /// </summary>
        public void Allocate(int iSize)
        {
            m_iArraySize = iSize;
            m_zaName = new string[iSize];
            m_iaSize = new int[iSize];
            m_iaWidth = new int[iSize];
            m_iaLength = new int[iSize];
            m_iaHeight = new int[iSize];
            m_laOffset = new long[iSize];
        }

        /// <summary>
        /// Drops the arrays, so the index checks reject every access until the next Allocate.
        /// </summary>
        public void Release()
        {
            m_iArraySize = 0;
            m_zaName = null;
            m_iaSize = null;
            m_iaWidth = null;
            m_iaLength = null;
            m_iaHeight = null;
            m_laOffset = null;
        }
    }
}
