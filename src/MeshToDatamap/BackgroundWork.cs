using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;

using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.MeshToDatamap
{
    /// <summary>
	/// Bubble sort for single dimension float array, sorts it to ascending order.
	/// Detailed algorithm info is available on the Web.
	/// </summary>
    internal class TBubbleSortArray
    {
        /// <summary>
        /// Execute is bound to this thread in the constructor. A Thread can be started only once,
        /// so each instance serves a single run.
        /// </summary>
        private Thread m_oThread;
        private float[] m_faArray;
        private int m_iElementCount;
        private int m_iSwapCount;

        public Thread Thread
        {
            get { return m_oThread; }
        }

        public float[] Array
        {
            set { m_faArray = value; }
        }

        public int ElementCount
        {
            set { m_iElementCount = value; }
        }

        public int SwapCount
        {
            get { return m_iSwapCount; }
        }

        public TBubbleSortArray()
        {
            m_oThread = new Thread(Execute);
        }

        /// <summary>
        /// Sorts the first ElementCount elements in place, in ascending order. It repeats full
        /// passes until a pass makes no swap, so an array that is already sorted costs one pass.
        /// </summary>
        public void Execute()
        {
            if (m_faArray == null)
                return;
            if (m_iElementCount == 0)
                return;

            int index;
            float value;
            bool no_swapped_elements = true;

            // This flag is true whenever the previous pass swapped something, which means another
            // pass is needed.
            while (no_swapped_elements)
            {
                no_swapped_elements = false;

                // The loop stops one short of ElementCount because each step compares an element
                // with the one after it.
                for (index = 0; index < m_iElementCount - 1; index++)
                {

                    if (m_faArray[index] > m_faArray[index + 1])
                    {
                        value = m_faArray[index];
                        m_faArray[index] = m_faArray[index + 1];
                        m_faArray[index + 1] = value;
                        // Counts every swap over all passes. For { 3, 1, 2 } the count is 2: 3 and
                        // 1 swap, then 3 and 2 swap.
                        m_iSwapCount++;
                        no_swapped_elements = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Calculates average spacing of elements in float array, this information is useful in determining
    /// if double measurement would occur when converting from double to the float. There is threshold value,
    /// since user might put some jittering within the values, and randomness has bad effect on the
    /// converted average spacing results. Minimum value for spacing threshold is zero, maximum is set to 256.
    /// </summary>
    internal class TCalculateAverageElementSpacing
    {
        private Thread m_oThread;
        private float[] m_faArray;
        private int m_iElementCount;
        private float m_fSpacingThreshold;

        private float m_fAverageSpacing;

        public Thread Thread
        {
            get { return m_oThread; }
        }

        public float[] Array
        {
            set { m_faArray = value; }
        }

        public int ElementCount
        {
            set { m_iElementCount = value; }
        }

        public float SpacingThreshold
        {
            set { m_fSpacingThreshold = value; }
        }

        public float AverageSpacing
        {
            get { return m_fAverageSpacing; }
        }

        public TCalculateAverageElementSpacing()
        {
            m_oThread = new Thread(Execute);
        }

        /// <summary>
        /// Averages the gaps between neighbouring elements, counting only gaps at or above the
        /// threshold. The array is read in its current order, so it should already be sorted
        /// ascending.
        /// </summary>
        public void Execute()
        {
            int index;
            int total = 0;
            float spacing;
            float totalspacing = 0.0f;

            if (m_faArray == null)
                return;
            if (m_iElementCount == 0)
                return;

            // The threshold is clamped to 0..256 before use, and the clamped value is written back
            // to the field.
            if (m_fSpacingThreshold < 0.0f) m_fSpacingThreshold = 0.0f;
            if (m_fSpacingThreshold > 256.0f) m_fSpacingThreshold = 256.0f;

            for (index = 0; index < m_iElementCount - 1; index++)
            {

                // Example with threshold 0.5 and values { 0, 0.1, 2, 4 }: the 0.1 gap is skipped,
                // and the gaps of 1.9 and 2 give an average of 1.95.
                spacing = m_faArray[index + 1] - m_faArray[index];

                if (spacing >= m_fSpacingThreshold)
                {
                    totalspacing += spacing;
                    total++;
                }
            }

            if (total > 0)
                m_fAverageSpacing = totalspacing / total;
        }
    }

    /// <summary>
	/// Divides float array with specific value, this is very basic and supposes that
	/// this was solicited after average element spacing has been solved.
	/// </summary>
    internal class TDivideArrayToWhole
    {
        private Thread m_oThread;
        private float[] m_faArray;
        private int m_iElementCount;
        private float m_fDivisor;

        public Thread Thread
        {
            get { return m_oThread; }
        }

        public float[] Array
        {
            set { m_faArray = value; }
        }

        public int ElementCount
        {
            set { m_iElementCount = value; }
        }

        public float Divisor
        {
            set { m_fDivisor = value; }
        }

        public TDivideArrayToWhole()
        {
            m_oThread = new Thread(Execute);
        }

        /// <summary>
        /// Divides each element by Divisor and rounds it to a whole number, in place. A divisor of
        /// 0 or 1 leaves the array untouched.
        /// </summary>
        public void Execute()
        {
            if (m_faArray == null)
                return;
            if (m_iElementCount == 0)
                return;

            if (m_fDivisor == 0.0f)
                return;
            if (m_fDivisor == 1.0f) // no operation required!
                return;

            int index;

            for (index = 0; index < m_iElementCount; index++)
            {
                m_faArray[index] /= m_fDivisor;
                // Adding 0.5 and flooring rounds half up, negative values included. For
                // example, 37 / 4 = 9.25, plus 0.5 gives 9.75, which becomes 9, and
                // -2.7 + 0.5 = -2.2, which becomes -3.
                m_faArray[index] = (int)Math.Floor(m_faArray[index] + 0.5f);
            }
        }
    }

    /// <summary>
	/// Get unique elements from single dimension float array. Uniques are stored
	/// in second array, which must have the same length as the source array.
	/// Empty and null guards exist for all variables, ie. when no actual uniques
	/// are detected then returned unique count is zero.
	/// </summary>
    internal class TGetUniqueElements
    {
        private Thread m_oThread;
        private float[] m_faSourceArray;
        private float[] m_faUniqueArray;

        private int m_iElementCount;
        private int m_iUniqueCount;

        public Thread Thread
        {
            get { return m_oThread; }
        }

        public float[] SourceArray
        {
            set { m_faSourceArray = value; }
        }

        public float[] UniqueArray
        {
            set { m_faUniqueArray = value; }
        }

        public int ElementCount
        {
            set { m_iElementCount = value; }
        }

        public int UniqueCount
        {
            get { return m_iUniqueCount; }
        }

        public TGetUniqueElements()
        {
            m_oThread = new Thread(Execute);
        }

        /// <summary>
        /// Copies each distinct value, in order of first appearance, to the front of UniqueArray.
        /// UniqueCount tells how many slots are filled. Comparison uses exact float equality, so
        /// 1.0f and 1.0000001f are kept as two values.
        /// </summary>
        public void Execute()
        {
            if (m_faSourceArray == null)
                return;
            if (m_faUniqueArray == null)
                return;
            if (m_iElementCount == 0)
                return;
            // Work proceeds only when both arrays have equal length. The null, empty and length
            // guards all return with UniqueCount unchanged.
            if (m_faSourceArray.Length != m_faUniqueArray.Length)
                return;

            float source;

            for (int index = 0; index < m_iElementCount; index++)
            {

                source = m_faSourceArray[index];

                // Only the filled front of UniqueArray is searched. Any later slots may hold stale
                // data.
                if (!IsValueInArray(source, m_faUniqueArray, m_iUniqueCount))
                {
                    m_faUniqueArray[m_iUniqueCount] = source;
                    m_iUniqueCount++;
                }
            }
        }

        /// <summary>
        /// Linear search, slow for large arrays.
        /// </summary>
        /// <param name="fValue">value to check</param>
        /// <param name="faArray">single dimension float array to look from</param>
        /// <param name="iCount">amount of elements in array to be checked from</param>
        /// <returns>true if value already exists in array</returns>
        private bool IsValueInArray(float fValue, float[] faArray, int iCount)
        {
            bool istrue = false;

            for (int index = 0; index < iCount; index++)
            {
                if (faArray[index] == fValue)
                {
                    istrue = true;
                    break;
                }
            }

            return istrue;
        }
    }

    /// <summary>
    /// Removes array jittering with jitter threshold. Threshold (low to high) is
    /// from zero to four.
    /// </summary>
    internal class TRemoveArrayJitter
    {
        private Thread m_oThread;
        private float[] m_faArray;
        private int m_iElementCount;
        private int m_iJitterThreshold;

        public Thread Thread
        {
            get { return m_oThread; }
        }

        public float[] Array
        {
            set { m_faArray = value; }
        }

        public int ElementCount
        {
            set { m_iElementCount = value; }
        }

        public int JitterThreshold
        {
            set { m_iJitterThreshold = value; }
        }

        public TRemoveArrayJitter()
        {
            m_oThread = new Thread(Execute);
        }

        /// <summary>
        /// Rounds each element to a whole number and then clears its lowest JitterThreshold bits.
        /// Each value snaps down to a multiple of 1, 2, 4, 8 or 16.
        /// </summary>
        public void Execute()
        {
            if (m_faArray == null)
                return;
            if (m_iElementCount == 0)
                return;

            // Values outside 0..4 are clamped, so the default branch below is reached only through
            // the same rounding as case 0.
            if (m_iJitterThreshold < 0)
                m_iJitterThreshold = 0;
            if (m_iJitterThreshold > 4)
                m_iJitterThreshold = 4;

            for (int index = 0; index < m_iElementCount; index++)
            {
                // ~1, ~3, ~7, ~15 clear the lowest bits
                // zero only rounds to whole number
                switch (m_iJitterThreshold)
                {
                    case 0:
                        m_faArray[index] = (int)Math.Floor(m_faArray[index] + 0.5f);
                        break;
                    case 1:
                        m_faArray[index] = (int)Math.Floor(m_faArray[index] + 0.5f) & ~1;
                        break;
                    case 2:
                        // Example for threshold 2: 13.4 + 0.5 = 13.9, which becomes 13, and 13 &
                        // ~3 = 12. The result is stored back as float.
                        m_faArray[index] = (int)Math.Floor(m_faArray[index] + 0.5f) & ~3;
                        break;
                    case 3:
                        m_faArray[index] = (int)Math.Floor(m_faArray[index] + 0.5f) & ~7;
                        break;
                    case 4:
                        m_faArray[index] = (int)Math.Floor(m_faArray[index] + 0.5f) & ~15;
                        break;
                    default:
                        m_faArray[index] = (int)Math.Floor(m_faArray[index] + 0.5f);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Converts vertex xyz array with x and y coordinates to datamap of heights clamped
    /// between zero and 100 with given width and length. This needs the X and Y coordinate
    /// arrays in sequential single dimentional float arrays as well.
    /// </summary>
    internal class TVertexArrayToDatamapArray
    {
        private Thread m_oThread;
        private float[] m_faVertexArrayX;
        private float[] m_faVertexArrayY;
        private float[] m_faVertexArrayZ;
        private float[] m_faXCoordinateArray;
        private float[] m_faYCoordinateArray;
        private int m_iVertexArraySize;
        private float[] m_faTargetArray;
        private int m_iYCoordinateOffset;
        private int m_iWidth;
        private int m_iLength;
        private BackgroundWorker m_oBackgroundWorker;

        public Thread Thread
        {
            get { return m_oThread; }
        }

        public float[] VertexArrayX
        {
            set { m_faVertexArrayX = value; }
        }

        public float[] VertexArrayY
        {
            set { m_faVertexArrayY = value; }
        }

        public float[] VertexArrayZ
        {
            set { m_faVertexArrayZ = value; }
        }

        public float[] XCoordinateArray
        {
            set { m_faXCoordinateArray = value; }
        }

        public float[] YCoordinateArray
        {
            set { m_faYCoordinateArray = value; }
        }

        public int VertexArraySize
        {
            set { m_iVertexArraySize = value; }
        }

        public float[] TargetArray
        {
            set { m_faTargetArray = value; }
        }

        public int YCoordinateOffset
        {
            set { m_iYCoordinateOffset = value; }
        }

        public int Width
        {
            set { m_iWidth = value; }
        }

        public int Length
        {
            set { m_iLength = value; }
        }

        public BackgroundWorker BackgroundWorker
        {
            set { m_oBackgroundWorker = value; }
        }

        public TVertexArrayToDatamapArray()
        {
            m_oThread = new Thread(Execute);
        }

        /// <summary>
        /// Fills TargetArray row by row, with Width cells per row and Length rows, at index index_y
        /// * Width + index_x. TargetArray must hold at least Width * Length elements.
        /// </summary>
        public void Execute()
        {
            int index_arrayx, index_x, index_y;
            float vertexz_value = 0.0f;
            int iProgress = 0;

            for (index_y = 0; index_y < m_iLength; index_y++)
            {
                for (index_x = 0; index_x < m_iWidth; index_x++)
                {
                    vertexz_value = 0.0f;
                    // Linear scan for the first vertex whose X and Y exactly equal this cell's
                    // coordinates. Its Z is taken as the height.
                    for (index_arrayx = 0; index_arrayx < m_iVertexArraySize; index_arrayx++)
                    {
                        // Row y reads YCoordinateArray at YCoordinateOffset + y, so a grid can
                        // start partway into the Y list. XCoordinateArray is always read from
                        // index 0.
                        if ((m_faVertexArrayX[index_arrayx] == m_faXCoordinateArray[index_x])
                          && (m_faVertexArrayY[index_arrayx] == m_faYCoordinateArray[m_iYCoordinateOffset + index_y]))
                        {
                            vertexz_value = m_faVertexArrayZ[index_arrayx];
                            break;
                        }
                    }

                    // Heights are clamped to 0..100. For example, a Z of 140 is stored as 100 and
                    // a Z of -3 is stored as 0.
                    if (vertexz_value < 0.0f) vertexz_value = 0.0f;
                    if (vertexz_value > 100.0f) vertexz_value = 100.0f;
                    m_faTargetArray[index_y * m_iWidth + index_x] = vertexz_value;
                }

                // Progress is reported once per finished row and scaled by the row count. A null
                // worker simply skips reporting.
                if (m_oBackgroundWorker != null)
                    m_oBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(++iProgress, m_iLength));
            }
        }
    }
}
