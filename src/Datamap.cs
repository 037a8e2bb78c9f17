/*
 * Holds a grid of float samples, normally kept between 0 and 100, as a jagged array of Length rows
 * by Width columns, and caches values derived from it: low, high, middle, range, mean, median and
 * mode. Allocate, Load, Clone or ReadBlock must build the array first, because many methods return
 * early or report false while the datamap is unallocated. Most whole-map operations ask
 * Scaling.DoUseThreadMethod whether to loop in place or to split the rows into strips, one nested
 * worker class per operation. Each strip worker writes only its own rows, and the caller joins
 * every thread before reading results. Several editing methods leave the cached low and high as
 * they were, so callers run CalculateProperties afterwards.
 */
using System;
using System.Runtime;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES
{////////////////////////////////////////////////////////////////////////////////////////////////////
    //Class: Datamap
////////////////////////////////////////////////////////////////////////////////////////////////////
    internal class Datamap
    {
        //-------------------------------------------------------------------------------------------------
        //Constants
        //-------------------------------------------------------------------------------------------------
        public const long MAXIMUM_ARRAY_SIZE = 4607183514018775041L;
        /// <summary>
        /// Upper limit on element counts. GetMedianValue checks it before sizing its
        /// one-dimensional buffer, and ToBGRA32 checks it before writing pixels; larger maps or
        /// regions make those methods return without doing any work.
        /// </summary>
        public const int MAXIMUM_ARRAY_INDEX = 0x7FEFFFFF;
        /// <summary>
        /// Each sample is a 4-byte float. SizeInBytes, the Load size check and the file block size
        /// all multiply the element count by this, so a 512 by 512 map needs 1,048,576 bytes.
        /// </summary>
        public const int ELEMENT_SIZE_IN_BYTES = 4;

        /// <summary>
        /// Lower bound of the value range, returned by MinimumValue and used by CopyAndAdjust and
        /// ValidateProperties; many other clamps in this class write the literal 0.0f directly.
        /// </summary>
        public const float MINIMUM_VALUE = 0.0f;
        /// <summary>
        /// Upper bound of the value range; Invert mirrors samples against it, so 30 becomes 70, and
        /// ValidateProperties clamps header statistics to it.
        /// </summary>
        public const float MAXIMUM_VALUE = 100.0f;
        private const float MIN = 0.0f; //Clamp fix for SubtractNoClamp ClampNegative
        private const float MAX = 100.0f; //For strict range checking.
        /// <summary>
        /// Midpoint of the 0 to 100 range. Sign subtracts it, so 30 becomes -20, and ToWorldH
        /// treats it as world height zero.
        /// </summary>
        public const float MIDDLE_VALUE = 50.0f;

        /// <summary>
        /// Integer form of the range: a value multiplied by INT32SCALE_MULTIPLIER falls between
        /// these bounds, so 37.25 becomes 3725 and 100 becomes 10000.
        /// </summary>
        public const int INT32SCALE_MINIMUM_VALUE = 0;
        public const int INT32SCALE_MAXIMUM_VALUE = 10000;
        public const float INT32SCALE_MULTIPLIER = 100.0f; //Converts to integer.
        /// <summary>
        /// Applying this divisor to an integer-scaled value restores the float, so 3725 becomes
        /// 37.25.
        /// </summary>
        public const float INT32SCALE_DIVISOR = 0.01f; //Converts to float.

        public const float FLOAT_BILEVEL_1 = 1.0f;

        //For deconversion back to float to other types we need the reciprocal of the value,
        //because datamap values go from 0.0 to 100.0.
        public const float FROM_8BIT_SCALAR = 100.0f / 255.0f;
        /// <summary>
        /// Each TO_ constant maps 100 onto the full unsigned range of its bit width, and each FROM_
        /// constant is its reciprocal: 100 times TO_8BIT_SCALAR is 255, and 65535 times
        /// FROM_16BIT_SCALAR is 100. ToBGRA32 and the bitmap methods use the 8-bit and 16-bit
        /// pairs.
        /// </summary>
        public const float TO_8BIT_SCALAR = 255.0f / 100.0f;
        public const float FROM_16BIT_SCALAR = 100.0f / 65535.0f;
        public const float TO_16BIT_SCALAR = 65535.0f / 100.0f;
        public const float FROM_24BIT_SCALAR = 100.0f / 16777215.0f;
        public const float TO_24BIT_SCALAR = 16777215.0f / 100.0f;
        public const float FROM_32BIT_SCALAR = 100.0f / 4294967295.0f;
        public const float TO_32BIT_SCALAR = 4294967295.0f / 100.0f;
        /// <summary>
        /// The 64-bit pair is evaluated in float, so these constants carry only about seven
        /// significant digits of the integer limit.
        /// </summary>
        public const float FROM_64BIT_SCALAR = 100.0f / 18446744073709551615.0f;
        public const float TO_64BIT_SCALAR = 18446744073709551615.0f / 100.0f;
        /// <summary>
        /// This pair converts between a 0 to 1 scale and the 0 to 100 scale. PasteWithBlendMask
        /// uses TO_FLOATINGPOINT_SCALAR to turn a mask value of 75 into a weight of 0.75.
        /// </summary>
        public const float FROM_FLOATINGPOINT_SCALAR = 100.0f / 1.0f;
        public const float TO_FLOATINGPOINT_SCALAR = 1.0f / 100.0f;

        //-------------------------------------------------------------------------------------------------
        //Instance Variables
        //-------------------------------------------------------------------------------------------------
        private bool m_nIsValid = false;
        /// <summary>
        /// Columns per row and row count. The array is indexed [row][column], so the y coordinate
        /// selects the row and the x coordinate the column.
        /// </summary>
        private int m_iWidth = 0;
        private int m_iLength = 0;
        /// <summary>
        /// Element count, Width times Length, set by Allocate, CalculateProperties and ReadBlock.
        /// FromFloatArray and ToFloatArray compare flat array lengths against it, and SizeInBytes
        /// is derived from it.
        /// </summary>
        private long m_lSize = 0;
        /// <summary>
        /// Cached values: low, middle, high and range are refreshed by CalculateProperties. Mean,
        /// median and mode change only through CalculateStatistics, the copy methods and ReadBlock.
        /// </summary>
        private float m_fLowValue = 0.0f;
        private float m_fMiddleValue = 0.0f;
        private float m_fHighValue = 0.0f;
        private float m_fDataRange = 0.0f;
        /// <summary>
        /// Number of samples at or below the void threshold; only CalculateLowHighVoid writes it,
        /// and Defaults resets it to 0.
        /// </summary>
        private long m_lVoidCount = 0;
        private float m_fMeanValue = 0.0f;
        private float m_fMedianValue = 0.0f;
        private float m_fModeValue = 0.0f;
        private float[][] m_faBigArray;

        //-------------------------------------------------------------------------------------------------
        //Named Datamaps
        //-------------------------------------------------------------------------------------------------
        private string m_zDatamapName = "Base Datamap";
        /// <summary>
        /// Name and comment are written and read as fixed 32-byte text fields by WriteBlock and
        /// ReadBlock; no other method changes them.
        /// </summary>
        private string m_zDatamapComment = "Base Datamap Comment";

        /// <summary>
        /// Snapshot of the dimensions, taken by HoldDimensions and compared by
        /// HaveHoldDimensionsChanged.
        /// </summary>
        private int m_iHoldWidth = 0;
        private int m_iHoldLength = 0;

        /// <summary>
        /// Threshold for ClampNegativeValues: samples at or below -9999 become 0, while a sample
        /// such as -5 is left as it is.
        /// </summary>
        private const float NEGATIVE_VALUE = -9999.0f;

        /// <summary>
        /// Calculates low and high values in the datamap and saves them in the corresponding properties.
        /// </summary>
        public void CalculateLowHigh()
        {
            // Without an array the cached low and high keep whatever values they had.
            if (!m_nIsValid)
            {
                return;
            }

            // Scaling decides from the dimensions whether to use the strip-threaded path. Both
            // paths write the same two fields, so callers see no difference in the result.
            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                CalculateLowHigh_S();
            }
            else
            {
                CalculateLowHigh_T();
            }
        }

        private void CalculateLowHigh_S()
        {
            float fF;

            // Seeding with the opposite float extremes lets the first sample replace both. For a
            // map filled with 42, both end at 42 and the range later becomes zero.
            m_fLowValue = float.MaxValue;
            m_fHighValue = float.MinValue;

            for (int j = 0; j < m_iLength; j++)
            {
                for (int i = 0; i < m_iWidth; i++)
                {
                    fF = m_faBigArray[j][i];
                    if (fF < m_fLowValue)
                    {
                        m_fLowValue = fF;
                    }
                    if (fF > m_fHighValue)
                    {
                        m_fHighValue = fF;
                    }
                }
            }
        }

        private void CalculateLowHigh_T()
        {
            int iI;
            // CalculateArrayThreadStripProperties returns the thread count for this many rows and
            // is called before ArrayThreadStripLineStart and ArrayThreadStripLineEnd are read for
            // each index. Each strip covers the rows from its start up to, but not including, its
            // end. Every threaded method in this class follows the same order.
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TCalculateLowHigh[] cThread = new TCalculateLowHigh[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TCalculateLowHigh();
                cThread[iI].Datamap = this;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            // All threads are started before any is joined, so the strips run at the same time.
            // Each worker writes only its own Low and High fields, so no locking is needed.
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            // Join waits for each worker in turn; reading Low and High before every join has
            // returned would see partial results.
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }

            // The per-strip extremes are merged the same way the sequential loop merges single
            // samples, starting again from the float extremes.
            m_fLowValue = float.MaxValue;
            m_fHighValue = float.MinValue;
            for (iI = 0; iI < iThreadCount; iI++)
            {
                if (cThread[iI].Low < m_fLowValue)
                {
                    m_fLowValue = cThread[iI].Low;
                }
                if (cThread[iI].High > m_fHighValue)
                {
                    m_fHighValue = cThread[iI].High;
                }
            }
        }

        /// <summary>
        /// Passes values to CalculateLowHighVoid_S or CalculateLowHighVoid_T, based on what conditions the Datamap is in.
        /// </summary>
        /// <param name="fVoidValue"></param>
        public void CalculateLowHighVoid(float fVoidValue)
        {
            if (!m_nIsValid)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                CalculateLowHighVoid_S(fVoidValue);
            }
            else
            {
                CalculateLowHighVoid_T(fVoidValue);
            }
        }

        /// <summary>
        /// Saves the lowest and highest float values.
        /// </summary>
        /// <param name="fVoidValue"></param>
        private void CalculateLowHighVoid_S(float fVoidValue)
        {
            float fF;

            // With a void threshold of 0, samples 0, 0, 5 and 9 give a void count of 2, low 5 and
            // high 9. If every sample is void, low stays float.MaxValue and high float.MinValue.
            m_fLowValue = float.MaxValue;
            m_fHighValue = float.MinValue;
            m_lVoidCount = 0;

            for (int j = 0; j < m_iLength; j++)
            {
                for (int i = 0; i < m_iWidth; i++)
                {
                    fF = m_faBigArray[j][i];
                    // A void sample is counted and skipped, so it never moves low or high.
                    if (fF <= fVoidValue)
                    {
                        m_lVoidCount++;
                        continue;
                    }
                    if (fF < m_fLowValue)
                    {
                        m_fLowValue = fF;
                    }
                    if (fF > m_fHighValue)
                    {
                        m_fHighValue = fF;
                    }
                }
            }
        }

        private void CalculateLowHighVoid_T(float fVoidValue)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TCalculateLowHighVoid[] cThread = new TCalculateLowHighVoid[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TCalculateLowHighVoid();
                cThread[iI].Datamap = this;
                cThread[iI].VoidValue = fVoidValue;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }

            m_fLowValue = float.MaxValue;
            m_fHighValue = float.MinValue;
            // The total void count is the sum of the per-strip counts, restarted from zero on each
            // call.
            m_lVoidCount = 0;
            for (iI = 0; iI < iThreadCount; iI++)
            {
                if (cThread[iI].Low < m_fLowValue)
                {
                    m_fLowValue = cThread[iI].Low;
                }
                if (cThread[iI].High > m_fHighValue)
                {
                    m_fHighValue = cThread[iI].High;
                }
                m_lVoidCount = m_lVoidCount + cThread[iI].Count;
            }
        }

        /// <summary>
        /// Chooses a method for calculating the mean value of the altitude map.
        /// </summary>
        /// <returns></returns>
        public float CalculateMean()
        {
            // Returns 0 without an array. The mean is returned, not stored; CalculateStatistics
            // stores it.
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                return CalculateMean_S();
            }
            else
            {
                return CalculateMean_T();
            }
        }

        /// <summary>
        /// Determine the mean and stores the value.
        /// </summary>
        /// <returns></returns>
        private float CalculateMean_S()
        {
            float fValue;

            // Summing in decimal keeps millions of small float values from being lost against a
            // large running total. For a 2 by 2 map holding 10, 20, 30 and 40, the sum 100 divided
            // by the area 4 gives 25.
            decimal dArea = (decimal)m_iWidth * (decimal)m_iLength;

            decimal dSum = 0;

            for (int j = 0; j < m_iLength; j++)
            {
                for (int i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];
                    dSum = dSum + (decimal)fValue;
                }
            }


            return (float)(dSum / dArea);
        }


        private float CalculateMean_T()
        {
            int iI;
            decimal dArea = (decimal)m_iWidth * (decimal)m_iLength;
            decimal dSum = 0;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TCalculateMean[] cThread = new TCalculateMean[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TCalculateMean();
                cThread[iI].Datamap = this;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }

            // Strip sums are added in decimal, and the single division by the full area happens
            // after all threads are joined.
            for (iI = 0; iI < iThreadCount; iI++)
            {
                dSum = dSum + cThread[iI].Sum;
            }

            return (float)(dSum / dArea);
        }

        /// <summary>
        /// Determine the median value by sorting the array rows and selecting the middle value.
        /// </summary>
        /// <returns></returns>
        public float CalculateMedian()
        {
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            float[][] faArray;
            // The pick position is column Width/2 of row Length/2, using integer division: for a 5
            // by 4 map that is column 2 of row 2.
            int j = m_iWidth / 2;
            int k = m_iLength / 2;

            try
            {
                // The rows are copied into a separate array so that sorting leaves the map
                // untouched. If the copy cannot be allocated, the failure is logged and 0 is
                // returned.
                faArray = new float[m_iLength][];
                for (int i = 0; i < m_iLength; i++)
                {
                    faArray[i] = new float[m_iWidth];
                }
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Resources.zArrayx_MemoryAllocationFailure);
                return 0.0f;
            }

            //Copy the values into the temporary array, sort them, then find the middle value.
            for (int i = 0; i < m_iLength; i++)
            {
                System.Array.Copy(m_faBigArray[i], faArray[i], m_iWidth);
            }
            for (int i = 0; i < m_iLength; i++)
            {
                // Each row is sorted on its own and the rows are not merged, so the value returned
                // is the middle element of the sorted middle row.
                System.Array.Sort(faArray[i]);
            }

            float fMedianValue = faArray[k][j];
            return fMedianValue;
        }

        /// <summary>
        /// Determine mode value by creating an array of long values.
        /// Datamaps do not usually have a mode value, but calculating it is quick.
        /// </summary>
        /// <returns></returns>
        public float CalculateMode()
        {
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            int[] iaArray;

            //Create an array of large values. Clear the values to 0
            try
            {
                // One counter for each thousandth of a unit from 0 to 99.999, so 100000 bins cover
                // the value range at three-decimal resolution.
                iaArray = new int[100000];
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Resources.zArrayx_MemoryAllocationFailure);
                return 0.0f;
            }

            //Tally up how many duplicate values are in the altitude map.
            int iI;
            for (int k = 0; k < m_iLength; k++)
            {
                for (int j = 0; j < m_iWidth; j++)
                {
                    // 12.3456 rounds to 12.346; times 1000 plus 0.5 gives 12346.5, which truncates
                    // to bin 12346. A value of 100 lands on 100000 and is clamped into bin 99999,
                    // and negative values fall into bin 0.
                    iI = (int)(Math.Round((decimal)m_faBigArray[k][j], 3, MidpointRounding.AwayFromZero) * 1000 + 0.5m);
                    if (iI < 0)
                    {
                        iI = 0;
                    }
                    if (iI > 99999)
                    {
                        iI = 99999;
                    }
                    iaArray[iI] = iaArray[iI] + 1; //count one
                }
            }

            //Look through all the values in the array to see which was the highest.
            int iX;
            int iHigh = 0;
            int iIndex = 0;
            // Strict greater-than keeps the first bin that reaches the top count, so ties go to
            // the lowest value.
            for (int i = 0; i < 100000; i++)
            {
                iX = iaArray[i];
                if (iX > iHigh)
                {
                    iHigh = iX;
                    iIndex = i;
                }
            }

            iaArray = null;
            // The bin index divided by 1000 gives the value back, so bin 12346 returns 12.346 and
            // a map of all 100 returns 99.999.
            return (float)((decimal)iIndex / 1000);
        }

        /// <summary>
        /// Calculates the datamap low and high altitudes, as well as priorly determined values.
        /// </summary>
        public void CalculateProperties()
        {
            if (!m_nIsValid)
            {
                return;
            }

            //calculates new datamap values, such as range and middle.
            m_lSize = ((long)m_iWidth * (long)m_iLength);
            // Size is recomputed from the dimensions before the low and high scan. Middle and
            // range are then derived from the fresh extremes.
            CalculateLowHigh();
            // With low 20 and high 80, the middle is 20 + 60/2 = 50 and the range is 60.
            m_fMiddleValue = m_fLowValue + ((m_fHighValue - m_fLowValue) / 2.0f);
            m_fDataRange = m_fHighValue - m_fLowValue;
        }

        [SuppressMessage("Style", "IDE0045:Convert to conditional expression", Justification = "If/Else easier to read without resorting to a nested ternary operator")]
        public int CalculateStandardDeviation()
        {
            if (!m_nIsValid)
            {
                return 0;
            }

            // Works in integers: the mean and every sample are truncated before squaring, and the
            // root is truncated too. For samples 10.9 and 20.2, the mean 15.55 becomes 15; 10 and
            // 20 each deviate by 5, squares of 25 average to 25, and the result is 5.
            int i, j;
            int iMean;
            int[][] iaVariance;

            try
            {
                // A full-size int grid holds the squared deviations. If it cannot be allocated,
                // the failure is logged and 0 is returned.
                iaVariance = new int[m_iLength][];
                for (int k = 0; k < m_iLength; k++)
                {
                    iaVariance[k] = new int[m_iWidth];
                }
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Resources.zArrayx_MemoryAllocationFailure);
                return 0;
            }

            decimal dSum = 0;
            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    dSum = dSum + (decimal)m_faBigArray[j][i];
                }
            }
            // Divides by the cached m_lSize, so the cached size must match the dimensions, as
            // Allocate and CalculateProperties keep it.
            iMean = (int)(dSum / (decimal)m_lSize);

            //Calculate the squared deviations from the mean.

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    // Math.Pow works in double. The sample is truncated to int before subtracting,
                    // and adding 0.5 before the cast rounds the square.
                    iaVariance[j][i] = (int)(Math.Pow((int)m_faBigArray[j][i] - iMean, 2) + 0.5);
                }
            }

            dSum = 0;
            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    dSum = dSum + (decimal)iaVariance[j][i];
                }
            }

            // The mean squared deviation is truncated to int before Math.Sqrt, and the root is
            // truncated again when it is returned.
            int iStandardDeviation = (int)Math.Sqrt((int)(dSum / (decimal)m_lSize));

            iaVariance = null;
            return iStandardDeviation;
        }

        /// <summary>
        /// Loads the float mean, median and mode values to these properties.
        /// </summary>
        public void CalculateStatistics()
        {
            // Each of the three calls returns 0 on an unallocated map, so such a datamap ends with
            // mean, median and mode all at 0.
            m_fMeanValue = CalculateMean();
            m_fMedianValue = CalculateMedian();
            m_fModeValue = CalculateMode();
        }

        /// <summary>
        /// Creates an exact copy of a datamap, and copies properties and statistics.
        /// </summary>
        /// <param name="cSource">Copied datamap.</param>
        /// <returns>Did the method compeltes without errors.</returns>
        public bool Copy(Datamap cSource)
        {
            try
            {
                // This datamap must already be allocated with exactly the source's dimensions;
                // Copy never reallocates, unlike Clone.
                if (!m_nIsValid)
                {
                    return false;
                }
                if (cSource == null)
                {
                    return false;
                }
                if (!cSource.IsValid)
                {
                    return false;
                }
                if (m_iWidth != cSource.Width)
                {
                    return false;
                }
                if (m_iLength != cSource.Length)
                {
                    return false;
                }

                for (int i = 0; i < m_iLength; i++)
                {
                    // CopyTo places each whole source row at the start of the matching row here.
                    // Values are copied as they are, without clamping.
                    cSource.Array[i].CopyTo(m_faBigArray[i], 0);
                }

                // The cached properties and statistics are taken from the source rather than
                // recomputed, so they are only as current as the source's were.
                _ = CopyPropertiesStatistics(cSource);

                return true;
            }
            catch
            {
                // Any exception during the row copies is logged and reported as false; rows copied
                // before the failure stay copied.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), Resources.z_Error_ArrayCopyFailure);
                return false;
            }
        }

        /// <summary>
        /// Chooses between two methods for copying and adjusting datamaps.
        /// </summary>
        /// <param name="cSource">The Source datamap.</param>
        /// <param name="fAmount">The Amount to adjust the datapoints.</param>
        /// <returns></returns>
        public bool CopyAndAdjust(Datamap cSource, float fAmount)
        {
            if (!m_nIsValid)
            {
                return false;
            }
            if (cSource == null)
            {
                return false;
            }
            if (!cSource.IsValid)
            {
                return false;
            }
            if (m_iWidth != cSource.Width)
            {
                return false;
            }
            if (m_iLength != cSource.Length)
            {
                return false;
            }

            // The source is written into this map with the offset applied and clamped. Afterwards
            // CalculateProperties refreshes low, high, middle and range from the new contents;
            // mean, median and mode are not touched.
            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                CopyAndAdjust_S(cSource, fAmount);
            }
            else
            {
                CopyAndAdjust_T(cSource, fAmount);
            }

            CalculateProperties();

            return true;
        }

        /// <summary>
        /// Copies datamap data with adjustments.
        /// </summary>
        /// <param name="cSource"></param>
        /// <param name="fAmount"></param>
        private void CopyAndAdjust_S(Datamap cSource, float fAmount)
        {
            int i, j;
            float[][] faSourceArray;

            faSourceArray = cSource.Array;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    // A source sample of 98 with an amount of 5 gives 103, stored as 100; an
                    // amount of -10 turns a sample of 4 into 0.
                    m_faBigArray[j][i] = faSourceArray[j][i] + fAmount;
                    if (m_faBigArray[j][i] < MinimumValue)
                    {
                        m_faBigArray[j][i] = MinimumValue;
                    }
                    if (m_faBigArray[j][i] > MaximumValue)
                    {
                        m_faBigArray[j][i] = MaximumValue;
                    }
                }
            }
        }

        private void CopyAndAdjust_T(Datamap cSource, float fAmount)
        {
            int iI;
            // Every worker receives both datamaps and the amount, and writes only its own rows of
            // this map from the same rows of the source.
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TCopyAndAdjust[] cThread = new TCopyAndAdjust[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TCopyAndAdjust();
                cThread[iI].Datamap = this;
                cThread[iI].SourceDatamap = cSource;
                cThread[iI].AdjustAmount = fAmount;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        /// <summary>
        /// The source must supply at least Length rows. A row longer than Width makes CopyTo throw,
        /// which the catch reports as false; a shorter row fills only the start of the destination
        /// row.
        /// </summary>
        public bool CopyArray(float[][] faSource)
        {
            try
            {
                if (faSource == null)
                {
                    return false;
                }
                if (!m_nIsValid)
                {
                    return false;
                }

                for (int i = 0; i < m_iLength; i++)
                {
                    faSource[i].CopyTo(m_faBigArray[i], 0);
                }

                // Values are copied without clamping; CalculateProperties then refreshes only the
                // cached low, high, middle and range.
                CalculateProperties();

                return true;
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), Resources.z_Error_ArrayCopyFailure);
                return false;
            }
        }

        /// <summary>
        /// Creates a copy of the properties of a source datamap.
        /// </summary>
        /// <param name="cSource">The source datamap.</param>
        /// <returns>Success.</returns>
        public bool CopyProperties(Datamap cSource)
        {
            // Only the cached size, low, middle, high and range are taken. Dimensions and array
            // contents are neither compared nor copied, so callers pair datamaps of the same
            // shape.
            if (!m_nIsValid)
            {
                return false;
            }
            if (cSource == null)
            {
                return false;
            }
            if (!cSource.IsValid)
            {
                return false;
            }

            //Width, Length and Vertices are read only properties.

            m_lSize = cSource.Size;
            m_fLowValue = cSource.Low;
            m_fMiddleValue = cSource.Middle;
            m_fHighValue = cSource.High;
            m_fDataRange = cSource.Range;

            return true;
        }

        /// <summary>
        /// Creates a copy of the properties and the statistics of a source datamap
        /// </summary>
        /// <param name="cSource">The source datamap.</param>
        /// <returns>Success.</returns>
        public bool CopyPropertiesStatistics(Datamap cSource)
        {
            // Same as CopyProperties plus mean, median and mode. Copy and Clone call it after
            // copying rows, so the copy carries the source's cached values.
            if (!m_nIsValid)
            {
                return false;
            }
            if (cSource == null)
            {
                return false;
            }
            if (!cSource.IsValid)
            {
                return false;
            }

            //Width, Length and Vertices are read only properties.

            m_lSize = cSource.Size;
            m_fLowValue = cSource.Low;
            m_fMiddleValue = cSource.Middle;
            m_fHighValue = cSource.High;
            m_fDataRange = cSource.Range;
            m_fMeanValue = cSource.Mean;
            m_fMedianValue = cSource.Median;
            m_fModeValue = cSource.Mode;

            return true;
        }

        /// <summary>
        /// Copies a section of the datamap and pastes it over the desired section of another datamap.
        /// </summary>
        /// <param name="iSourceX">The Source x-coordinate.</param>
        /// <param name="iSourceY">The Source y-coordinate.</param>
        /// <param name="iRegionWidth">The Region width.</param>
        /// <param name="iRegionLength">The Region length.</param>
        /// <param name="iDestinationX">Destination x coordinate.</param>
        /// <param name="iDestinationY">Destination y coordinate.</param>
        /// <param name="cDestinationDatamap">The Destination datamap.</param>
        /// <returns>Did this method succeed.</returns>
        public bool CopyRegion(int iSourceX, int iSourceY, int iRegionWidth, int iRegionLength,
                               int iDestinationX, int iDestinationY, Datamap cDestinationDatamap)
        {
            //fix the region coordinates.
            if (Regionx.IsEmpty(iRegionWidth, iRegionLength))
            {
                // An empty region, an unallocated source, or a missing or unallocated destination
                // gives false before any clamping takes place.
                return false;
            }
            if (!m_nIsValid)
            {
                return false;
            }
            if (cDestinationDatamap == null)
            {
                return false;
            }
            if (!cDestinationDatamap.IsValid)
            {
                return false;
            }

            // The rectangle is clamped to this map first. ClampToBounds can move the corner and
            // shrink the width and length passed by reference, or reject the region.
            if (!Regionx.ClampToBounds(ref iSourceX, ref iSourceY, ref iRegionWidth, ref iRegionLength, Width, Length))
            {
                return false;
            }

            // The destination clamp works on the already-shrunk width and length, so the block
            // that is finally copied fits both maps; either clamp can reject the region outright.
            if (!Regionx.ClampToBounds(ref iDestinationX, ref iDestinationY, ref iRegionWidth, ref iRegionLength, cDestinationDatamap.Width, cDestinationDatamap.Length))
            {
                return false;
            }

            //Determine left, right, top, bottom coordinates.
            Regionx.ConvertRectangleToCoordinate(iSourceX, iSourceY, iRegionWidth, iRegionLength, out int iXLeft, out int iYTop, out int iXRight, out int iYBottom);

            //Calculate offsets, cycle through the region copying data into the destination Datamap.
            int iJ, iI;
            // Right and bottom are inclusive, so the loops use <=. The destination cursor starts
            // at the destination corner and moves in step with the source cursor.
            float[][] faDestinationArray = cDestinationDatamap.Array;
            iJ = iDestinationY;
            for (int j = iYTop; j <= iYBottom; j++)
            {
                iI = iDestinationX;
                for (int i = iXLeft; i <= iXRight; i++)
                {
                    // Values are copied as they are, without clamping, and the destination's
                    // cached properties are not recalculated.
                    faDestinationArray[iJ][iI] = m_faBigArray[j][i];
                    iI++;
                }
                iJ++;
            }

            return true;
        }

        /// <summary>
        /// Copies the region of the datamap into a datamap of parameter dimensions, from the center.
        /// </summary>
        /// <param name="cDestinationDatamap">The Destination datamap.</param>
        /// <returns>Did this method succeed.</returns>
        public bool CopyRegion(Datamap cDestinationDatamap)
        {

            //center this datamap.
            int iSourceX = (m_iWidth - cDestinationDatamap.Width) / 2;
            // The destination's size is centred on this map: a 1024 by 1024 source and a 512 by
            // 512 destination give a source corner of (256, 256). The destination's Width and
            // Length are read here, before any null check.
            int iSourceY = (m_iLength - cDestinationDatamap.Length) / 2;

            //top left of the destination datamap.
            int iDestinationX = 0;
            int iDestinationY = 0;

            // A destination larger than this map gives a negative corner; that corner is passed on
            // to Regionx.ClampToBounds in the main overload.
            int iRegionWidth = cDestinationDatamap.Width;
            int iRegionLength = cDestinationDatamap.Length;

            return CopyRegion(iSourceX, iSourceY, iRegionWidth, iRegionLength, iDestinationX, iDestinationY, cDestinationDatamap);
        }


        public bool CopyRegion(Rectangle rcSource, Point ptDestinationXY, Datamap cDestinationDatamap)
        {
            // Rectangle Height becomes the region length; each of these overloads only unpacks its
            // arguments into the integer form.
            return CopyRegion(rcSource.X, rcSource.Y, rcSource.Width, rcSource.Height, ptDestinationXY.X, ptDestinationXY.Y, cDestinationDatamap);
        }

        public bool CopyRegion(Rectangle rcSource, int iDestinationX, int iDestinationY, Datamap cDestinationDatamap)
        {
            return CopyRegion(rcSource.X, rcSource.Y, rcSource.Width, rcSource.Height, iDestinationX, iDestinationY, cDestinationDatamap);
        }

        public bool CopyRegion(Point ptSourceXY, int iRegionWidth, int iRegionLength, Point ptDestinationXY, Datamap cDestinationDatamap)
        {
            return CopyRegion(ptSourceXY.X, ptSourceXY.Y, iRegionWidth, iRegionLength, ptDestinationXY.X, ptDestinationXY.Y, cDestinationDatamap);
        }


        public bool CopyRegion(Point ptSourceXY, int iRegionWidth, int iRegionLength, int iDestinationX, int iDestinationY, Datamap cDestinationDatamap)
        {
            return CopyRegion(ptSourceXY.X, ptSourceXY.Y, iRegionWidth, iRegionLength, iDestinationX, iDestinationY, cDestinationDatamap);
        }

        public bool CopyRegion(int iSourceX, int iSourceY, int iRegionWidth, int iRegionLength, Point ptDestinationXY, Datamap cDestinationDatamap)
        {
            return CopyRegion(iSourceX, iSourceY, iRegionWidth, iRegionLength, ptDestinationXY.X, ptDestinationXY.Y, cDestinationDatamap);
        }

        public bool CopyStatistics(Datamap cSource)
        {
            if (!m_nIsValid)
            {
                return false;
            }
            if (cSource == null)
            {
                return false;
            }
            if (!cSource.IsValid)
            {
                return false;
            }

            // Copies only mean, median and mode; dimensions and array contents are not checked.
            m_fMeanValue = cSource.Mean;
            m_fMedianValue = cSource.Median;
            m_fModeValue = cSource.Mode;

            return true;
        }

        public bool CopyTo(float[][] faDestination)
        {
            try
            {
                if (faDestination == null)
                {
                    return false;
                }
                if (!m_nIsValid)
                {
                    return false;
                }

                // The destination must have at least Length rows, each at least Width long, or
                // CopyTo throws and the catch reports false.
                for (int i = 0; i < m_iLength; i++)
                {
                    m_faBigArray[i].CopyTo(faDestination[i], 0);
                }

                return true;
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), Resources.z_Error_ArrayCopyFailure);
                return false;
            }
        }

        /// <summary>
        /// Checks if the dimensions of passed datamap are identical to that of this datamap.
        /// </summary>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public bool AreDimensionsEqual(Datamap cDatamap)
        {
            if (cDatamap == null)
            {
                return false;
            }
            if (!cDatamap.IsValid)
            {
                return false;
            }
            // A missing or unallocated datamap compares false, whatever its width and length
            // fields hold.
            return Dimensions.AreDimensionsEqual(m_iWidth, m_iLength, cDatamap.Width, cDatamap.Length);
        }

        /// <summary>
        /// Calls Dimensions.AreDimensionsEqual method with datamap dimensions.
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public bool AreDimensionsEqual(int iWidth, int iLength)
        {
            // No validity check is made here, so an unallocated datamap compares its dimensions of
            // zero.
            return Dimensions.AreDimensionsEqual(m_iWidth, m_iLength, iWidth, iLength);
        }

        /// <summary>
        /// Checks if the dimensions of the passed datamap are larger than the dimensions of this datamap.
        /// </summary>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public bool AreDimensionsLarger(Datamap cDatamap)
        {
            if (cDatamap == null)
            {
                return false;
            }
            if (!cDatamap.IsValid)
            {
                return false;
            }
            // The comparison is delegated, with this map's dimensions passed first and the other
            // map's second; the int overloads below use the same order.
            return Dimensions.AreDimensionsLarger(m_iWidth, m_iLength, cDatamap.Width, cDatamap.Length);
        }

        /// <summary>
        /// Calls Dimensions.AreDimensionsLarger with datamap dimensions.
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public bool AreDimensionsLarger(int iWidth, int iLength)
        {
            return Dimensions.AreDimensionsLarger(m_iWidth, m_iLength, iWidth, iLength);
        }

        /// <summary>
        /// Checks if the dimensions of the passed datamap are smaller than the dimensions of this datamap
        /// </summary>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public bool AreDimensionsSmaller(Datamap cDatamap)
        {
            if (cDatamap == null)
            {
                return false;
            }
            if (!cDatamap.IsValid)
            {
                return false;
            }
            return Dimensions.AreDimensionsSmaller(m_iWidth, m_iLength, cDatamap.Width, cDatamap.Length);
        }

        /// <summary>
        /// Calls Dimensions.AreDimensionsSmaller with datamap dimensions
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public bool AreDimensionsSmaller(int iWidth, int iLength)
        {
            return Dimensions.AreDimensionsSmaller(m_iWidth, m_iLength, iWidth, iLength);
        }

        public void HoldDimensions()
        {
            // Pair with HaveHoldDimensionsChanged: take the snapshot before an operation that may
            // resize, then ask afterwards whether width or length moved.
            m_iHoldWidth = m_iWidth;
            m_iHoldLength = m_iLength;
        }

        public bool HaveHoldDimensionsChanged()
        {
            // A difference on either axis counts as a change, so a swap from 512 by 256 to 256 by
            // 512 reports true.
            if (m_iWidth != m_iHoldWidth)
            {
                return true;
            }
            if (m_iLength != m_iHoldLength)
            {
                return true;
            }

            return false;
        }

        public void SwapDimensions()
        {
            // Only the two dimension fields are exchanged; m_faBigArray keeps its existing rows
            // and columns.
            Dimensions.SwapDimensions(ref m_iWidth, ref m_iLength);
        }

        public bool Load(string zFilespec)
        {
            // Reads the simple format that Save writes: an 8-byte header, width and length as
            // Int32, then Width times Length floats, row by row.
            if (String.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            int i, j;
            float fF;

            FileStream cFile = null;

            try
            {
                // Read sharing lets other readers keep the file open while it loads.
                cFile = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader binaryReader = new BinaryReader(cFile, Encoding.ASCII);
                try
                {
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.
                    // Once the reader wraps the stream, the reader owns it; clearing cFile stops
                    // the outer finally from disposing the stream a second time.
                    cFile = null;
#pragma warning restore CS8625 // Cannot convert null literal to non-nullable reference type.
                    string zHeader = FileIO.Binary.ReadString(binaryReader, 8);
                    // The header must read exactly "Datamap"; anything else returns false without
                    // touching the current array.
                    if (!string.Equals(zHeader, "Datamap"))
                    {
                        return false;
                    }

                    int iFileWidth = binaryReader.ReadInt32();
                    int iFileLength = binaryReader.ReadInt32();

                    // Dimensions below 2 are rejected here, matching the lower bound that Allocate
                    // enforces.
                    if (iFileWidth < 2 || iFileLength < 2)
                    {
                        return false;
                    }
                    long lRemainingBytes = binaryReader.BaseStream.Length - binaryReader.BaseStream.Position;
                    // The product is widened to long before multiplying, so large headers cannot
                    // overflow it. A 512 by 512 file needs 1,048,576 data bytes after the header.
                    if ((long)iFileWidth * (long)iFileLength * ELEMENT_SIZE_IN_BYTES > lRemainingBytes)
                    {
                        return false;
                    }
                    // Allocate keeps the existing array when the dimensions already match and
                    // otherwise releases and rebuilds it; it also rejects either dimension above
                    // 1,000,000.
                    if (!Allocate(iFileWidth, iFileLength))
                    {
                        return false;
                    }

                    for (j = 0; j < m_iLength; j++)
                    {
                        for (i = 0; i < m_iWidth; i++)
                        {
                            fF = binaryReader.ReadSingle();
                            // File values are stored as read, without clamping.
                            m_faBigArray[j][i] = fF;
                        }
                    }
                }
                finally
                {
                    if (binaryReader != null)
                        ((IDisposable)binaryReader).Dispose();
                }

                // Low, high, middle and range are refreshed from the loaded values; mean, median
                // and mode keep their previous values.
                CalculateProperties();

                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.z_File_Load_Successful, zFilespec));
                return true;
            }
            catch (Exception e)
            {
                // Any read or allocation exception is passed to ErrorManager and gives false; by
                // then the array may hold a partial load.
                ErrorManager.SetError(Resources.z_File_Error_Read, e);
                return false;
            }
            finally
            {
                if (cFile != null) cFile.Dispose();
            }

        }

        /// <summary>
        /// Reads a binary file to the desired structure.
        /// </summary>
        /// <param name="binaryReader">The Binary reader.</param>
        /// <param name="eByteOrder">The Byte order.</param>
        /// <param name="eDataType">The Data type.</param>
        /// <param name="eOrientation">The Orientation.</param>
        /// <param name="cBackgroundWorker">The Background worker.</param>
        public void LoadBinaryFile(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder, FileLayout.EDataType eDataType, FileLayout.EOrientation eOrientation, BackgroundWorker cBackgroundWorker)
        {
            // The array must already be allocated with the file's dimensions, because Width,
            // Length and the array are handed to FileLoadSave as they are. No properties are
            // recalculated here.
            switch (eDataType)
            {
                case FileLayout.EDataType.SByte:
                    FileLoadSave.LoadBinarySByte(binaryReader, m_faBigArray, m_iWidth, m_iLength, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Byte:
                    FileLoadSave.LoadBinaryByte(binaryReader, m_faBigArray, m_iWidth, m_iLength, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Short:
                    FileLoadSave.LoadBinaryShort(binaryReader, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.UShort:
                    FileLoadSave.LoadBinaryUShort(binaryReader, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Integer:
                    FileLoadSave.LoadBinaryInteger(binaryReader, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.UInteger:
                    FileLoadSave.LoadBinaryUInteger(binaryReader, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Long:
                    FileLoadSave.LoadBinaryLong(binaryReader, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.ULong:
                    FileLoadSave.LoadBinaryULong(binaryReader, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Single:
                // The signed and unsigned single-precision layouts share one reader, as do the two
                // double-precision layouts below.
                case FileLayout.EDataType.USingle:
                    FileLoadSave.LoadBinarySingle(binaryReader, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Double:
                case FileLayout.EDataType.UDouble:
                    FileLoadSave.LoadBinaryDouble(binaryReader, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eOrientation, cBackgroundWorker);
                    break;
                // An unsupported type sets an error and leaves the array untouched.
                default:
                    ErrorManager.SetError(Resources.z_Unsupported_FileFormat, MethodBase.GetCurrentMethod()!);
                    break;
            }
        }

        public bool LoadTextFile(string zFilespec, FileLoadSave.ETextFileType eTextFileType, long lDataOffset, FileLoadSave.EFileDelimiterType eFileDelimiterType, BackgroundWorker cBackgroundWorker)
        {
            bool nResult = false;

            // Only the bilevel and the two grayscale text types read data; the four colour types
            // return true without reading anything.
            switch (eTextFileType)
            {
                case FileLoadSave.ETextFileType.Bilevel:
                    nResult = FileLoadSave.LoadTextMonochrome(zFilespec, m_faBigArray, m_iWidth, m_iLength, lDataOffset, eFileDelimiterType, cBackgroundWorker);
                    break;
                case FileLoadSave.ETextFileType.Grayscale8:
                    nResult = FileLoadSave.LoadTextGrayscale8(zFilespec, m_faBigArray, m_iWidth, m_iLength, lDataOffset, eFileDelimiterType, cBackgroundWorker);
                    break;
                case FileLoadSave.ETextFileType.Grayscale16:
                    nResult = FileLoadSave.LoadTextGrayscale16(zFilespec, m_faBigArray, m_iWidth, m_iLength, lDataOffset, eFileDelimiterType, cBackgroundWorker);
                    break;
                case FileLoadSave.ETextFileType.RGB24:
                    nResult = true;
                    break;
                case FileLoadSave.ETextFileType.RGB48:
                    nResult = true;
                    break;
                case FileLoadSave.ETextFileType.RGBA32:
                    nResult = true;
                    break;
                case FileLoadSave.ETextFileType.RGBA64:
                    nResult = true;
                    break;
                default:
                    ErrorManager.SetError(Resources.z_Unsupported_FileFormat, MethodBase.GetCurrentMethod()!);
                    break;
            }

            return nResult;
        }

        public bool Save(string zFilespec)
        {
            // Writes the format that Load reads: the 8-byte header, width and length, then every
            // float, row by row.
            if (String.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            // If the backup of any existing file fails, the save stops before the file is opened.
            if (!Filex.CreateFileBackup(zFilespec))
            {
                return false;
            }


            int i, j;
            float fF;

            FileStream cFile = null;

            try
            {
                // FileMode.Create replaces the contents of an existing file.
                cFile = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                BinaryWriter binaryWriter = new BinaryWriter(cFile, Encoding.ASCII);
                try
                {
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.
                    // As in Load, ownership of the stream passes to the writer here, so the stream
                    // is disposed only once.
                    cFile = null;
#pragma warning restore CS8625 // Cannot convert null literal to non-nullable reference type.
                    FileIO.Binary.WriteString(binaryWriter, "Datamap", 8);
                    binaryWriter.Write(m_iWidth);
                    binaryWriter.Write(m_iLength);

                    for (j = 0; j < m_iLength; j++)
                    {
                        for (i = 0; i < m_iWidth; i++)
                        {
                            fF = m_faBigArray[j][i];
                            binaryWriter.Write(fF);
                        }
                    }

                    // Flushing before the writer is disposed pushes buffered bytes to the file
                    // while the stream is still open.
                    binaryWriter.Flush();
                }
                finally
                {
                    if (binaryWriter != null)
                        ((IDisposable)binaryWriter).Dispose();
                }

                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.z_File_Save_Successful, zFilespec));
                return true;
            }
            catch (Exception e)
            {
                // Write failures are passed to ErrorManager and give false.
                ErrorManager.SetError(Resources.z_File_Error_Write, e);
                return false;
            }
            finally
            {
                if (cFile != null) cFile.Dispose();
            }
        }

        /// <summary>
        /// Writes all the datamap data to the Binary Writer.
        /// </summary>
        /// <param name="binaryWriter">The Binary writer.</param>
        /// <param name="eByteOrder">The Byte order.</param>
        /// <param name="eDataType">The Data type.</param>
        /// <param name="eFileScale">The File scale.</param>
        /// <param name="eOrientation">The Orientation.</param>
        /// <param name="cBackgroundWorker">The Background worker.</param>
        public void SaveBinaryFile(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder, FileLayout.EDataType eDataType, FileScale.Common.EFileScale eFileScale, FileLayout.EOrientation eOrientation, BackgroundWorker cBackgroundWorker)
        {
            // Chooses the FileLoadSave writer for the element type. Every writer receives
            // eFileScale; eByteOrder goes to all but the two byte-sized writers, where byte order
            // has no meaning.
            switch (eDataType)
            {
                case FileLayout.EDataType.SByte:
                    FileLoadSave.SaveBinarySByte(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Byte:
                    FileLoadSave.SaveBinaryByte(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Short:
                    FileLoadSave.SaveBinaryShort(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.UShort:
                    FileLoadSave.SaveBinaryUShort(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Integer:
                    FileLoadSave.SaveBinaryInteger(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.UInteger:
                    FileLoadSave.SaveBinaryUInteger(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Long:
                    FileLoadSave.SaveBinaryLong(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.ULong:
                    FileLoadSave.SaveBinaryULong(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Single:
                case FileLayout.EDataType.USingle:
                    FileLoadSave.SaveBinarySingle(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                case FileLayout.EDataType.Double:
                case FileLayout.EDataType.UDouble:
                    FileLoadSave.SaveBinaryDouble(binaryWriter, m_faBigArray, m_iWidth, m_iLength, eByteOrder, eFileScale, eOrientation, cBackgroundWorker);
                    break;
                default:
                    ErrorManager.SetError(Resources.z_Unsupported_FileFormat, MethodBase.GetCurrentMethod()!);
                    break;
            }
        }

        public void SaveTextFile(StreamWriter streamWriter, FileLoadSave.ETextFileType eTextFileType, int iLineLength, FileScale.Common.EFileScale eFileScale,
                                 FileLayout.EFixedFieldPaddingChar eFixedFieldPaddingChar, FileLayout.EEOLDelimiter eEOLDelimiter,
                                 BackgroundWorker cBackgroundWorker)
        {
            // The bilevel writer does not receive the scale or padding settings; the four colour
            // text types write nothing.
            switch (eTextFileType)
            {
                case FileLoadSave.ETextFileType.Bilevel:
                    FileLoadSave.SaveTextMonochrome(streamWriter, m_faBigArray, m_iWidth, m_iLength, iLineLength, eEOLDelimiter, cBackgroundWorker);
                    break;
                case FileLoadSave.ETextFileType.Grayscale8:
                    FileLoadSave.SaveTextGrayscale8(streamWriter, m_faBigArray, m_iWidth, m_iLength, iLineLength, eFileScale, eFixedFieldPaddingChar, eEOLDelimiter, cBackgroundWorker);
                    break;
                case FileLoadSave.ETextFileType.Grayscale16:
                    FileLoadSave.SaveTextGrayscale16(streamWriter, m_faBigArray, m_iWidth, m_iLength, iLineLength, eFileScale, eFixedFieldPaddingChar, eEOLDelimiter, cBackgroundWorker);
                    break;
                case FileLoadSave.ETextFileType.RGB24:
                    break;
                case FileLoadSave.ETextFileType.RGB48:
                    break;
                case FileLoadSave.ETextFileType.RGBA32:
                    break;
                case FileLoadSave.ETextFileType.RGBA64:
                    break;
                default:
                    ErrorManager.SetError(Resources.z_Unsupported_FileFormat, MethodBase.GetCurrentMethod()!);
                    break;
            }
        }

        /// <summary>
        /// Takes one dimensional array of floats and converts it into a two dimensional equivalent.
        /// </summary>
        /// <param name="faSource">The source datamap array.</param>
        public void FromFloatArray(float[] faSource)
        {
            // The flat source is row-major, with Width elements per row, and must hold exactly
            // Size elements; any other length returns with the map unchanged.
            if (faSource == null)
            {
                return;
            }
            if (faSource.Length == 0)
            {
                return;
            }
            if (!m_nIsValid)
            {
                return;
            }

            if (m_lSize != faSource.Length)
            {
                return; //This would indicate a corrupted array.
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                FromFloatArray_S(faSource);
            }
            else
            {
                FromFloatArray_T(faSource);
            }

            // Properties are refreshed after the copy, so low and high reflect the clamped values.
            CalculateProperties();
        }

        private void FromFloatArray_S(float[] faSource)
        {
            int iIndex, iI, iJ;
            float fValue;

            for (iJ = 0; iJ < m_iLength; iJ++)
            {
                for (iI = 0; iI < m_iWidth; iI++)
                {
                    // Row-major index: with Width 4, row 2 column 1 reads element 9.
                    iIndex = iJ * m_iWidth + iI;
                    fValue = faSource[iIndex];
                    // Values are clamped into 0 to 100, so -3 is stored as 0 and 120 as 100.
                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }
                    m_faBigArray[iJ][iI] = fValue;
                }
            }
        }

        private void FromFloatArray_T(float[] faSource)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TFromFloatArray[] cThread = new TFromFloatArray[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                // Each worker receives the same flat array and computes the same row-major index
                // for its own rows.
                cThread[iI] = new TFromFloatArray
                {
                    Datamap = this,
                    FArray = faSource,
                    StripLineStart = Scaling.ArrayThreadStripLineStart(iI),
                    StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI)
                };
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        /// <summary>
        /// Takes one dimensional array of floats and converts it into a two dimensional datamap, applying a low value base 0.
        /// </summary>
        /// <param name="faSource">The source datamap array.</param>
        public void FromFloatArrayZero(float[] faSource)
        {
            // Counterpart of ToFloatArrayZero: each value gets the current cached low added back.
            // With a low of 20, an exported 15 is stored again as 35, provided the low has not
            // changed in between.
            if (faSource == null)
            {
                return;
            }
            if (faSource.Length == 0)
            {
                return;
            }
            if (!m_nIsValid)
            {
                return;
            }

            if (m_lSize != faSource.Length)
            {
                return; //This would indicate a corrupted array.
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                FromFloatArrayZero_S(faSource);
            }
            else
            {
                FromFloatArrayZero_T(faSource);
            }

            // The low added above is the one cached before this call; CalculateProperties then
            // replaces it with the new minimum.
            CalculateProperties();
        }

        private void FromFloatArrayZero_S(float[] faSource)
        {
            int iIndex, iI, iJ;
            float fValue;

            for (iJ = 0; iJ < m_iLength; iJ++)
            {
                for (iI = 0; iI < m_iWidth; iI++)
                {
                    iIndex = iJ * m_iWidth + iI;
                    fValue = faSource[iIndex];

                    // The shift uses the cached low field, not a fresh scan of the array.
                    fValue = fValue + m_fLowValue;

                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }
                    m_faBigArray[iJ][iI] = fValue;
                }
            }
        }

        private void FromFloatArrayZero_T(float[] faSource)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TFromFloatArrayZero[] cThread = new TFromFloatArrayZero[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TFromFloatArrayZero
                {
                    Datamap = this,
                    FArray = faSource,
                    StripLineStart = Scaling.ArrayThreadStripLineStart(iI),
                    StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI)
                };
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        public void GetScaledDimensions(int iDestinationWidth, int iDestinationLength, ref int iScaledWidth, ref int iScaledLength)
        {
            // These three helpers pass this map's width and length to Dimensions as the source
            // size, with the target size unchanged.
            Dimensions.GetScaledDimensions(m_iWidth, m_iLength, iDestinationWidth, iDestinationLength, ref iScaledWidth, ref iScaledLength);
        }

        public int GetScaledLength(int iDestinationWidth, int iDestinationLength)
        {
            return Dimensions.GetScaledLength(m_iWidth, m_iLength, iDestinationWidth, iDestinationLength);
        }

        public int GetScaledWidth(int iDestinationWidth, int iDestinationLength)
        {
            return Dimensions.GetScaledWidth(m_iWidth, m_iLength, iDestinationWidth, iDestinationLength);
        }

        /// <summary>
        /// Gets the value at x and y.
        /// </summary>
        /// <param name="iX">The X-coordinate.</param>
        /// <param name="iY">The Y-coordinate.</param>
        /// <returns>Datamap value at named point.</returns>
        public float GetValue(int iX, int iY)
        {
            // Returns 0 without an array. Out-of-range coordinates are pulled to the nearest edge,
            // so (-3, 600) on a 512 by 512 map reads (0, 511).
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            if (iX < 0)
            {
                iX = 0;
            }
            if (iX >= m_iWidth)
            {
                iX = m_iWidth - 1;
            }
            if (iY < 0)
            {
                iY = 0;
            }
            if (iY >= m_iLength)
            {
                iY = m_iLength - 1;
            }

            // Storage is row first, so the y coordinate selects the row.
            return m_faBigArray[iY][iX];
        }

        public byte GetValueAsByte(int iX, int iY, bool nDoNormalize)
        {
            if (!m_nIsValid)
            {
                return 0;
            }

            if (iX < 0)
            {
                iX = 0;
            }
            if (iX >= m_iWidth)
            {
                iX = m_iWidth - 1;
            }
            if (iY < 0)
            {
                iY = 0;
            }
            if (iY >= m_iLength)
            {
                iY = m_iLength - 1;
            }

            // Convert.ToByte rounds to the nearest integer and throws OverflowException for
            // results outside 0 to 255. Without normalizing, 40 times 2.55 gives 102.
            float fValue = m_faBigArray[iY][iX];
            if (!nDoNormalize)
            {
                return Convert.ToByte(fValue * TO_8BIT_SCALAR);
            }
            else
            {
                // Normalizing maps low to 0 and high to 255: with low 20 and range 60 the scalar
                // is 4.25, so 32 becomes 12 times 4.25 = 51. A range of 0 gives an infinite
                // scalar, and Convert.ToByte throws for the non-finite product.
                float fScalar = 255.0f / m_fDataRange;
                fValue = fValue - m_fLowValue;
                return Convert.ToByte(fValue * fScalar);
            }
        }

        public ushort GetValueAsUShort(int iX, int iY, bool nDoNormalize)
        {
            if (!m_nIsValid)
            {
                return 0;
            }

            if (iX < 0)
            {
                iX = 0;
            }
            if (iX >= m_iWidth)
            {
                iX = m_iWidth - 1;
            }
            if (iY < 0)
            {
                iY = 0;
            }
            if (iY >= m_iLength)
            {
                iY = m_iLength - 1;
            }

            float fValue = m_faBigArray[iY][iX];
            if (!nDoNormalize)
            {
                // Same pattern at 16 bits: 40 times 655.35 gives 26214, and Convert.ToUInt16
                // throws for results above 65535.
                return Convert.ToUInt16(fValue * TO_16BIT_SCALAR);
            }
            else
            {
                // Normalizing maps the cached low to 0 and the cached high to 65535, so those
                // values must be current.
                float fScalar = 65535.0f / m_fDataRange;
                fValue = fValue - m_fLowValue;
                return Convert.ToUInt16(fValue * fScalar);
            }
        }

        public void SetValue(int iX, int iY, float fValue)
        {
            if (!m_nIsValid)
            {
                return;
            }

            // Coordinates are pulled to the nearest edge and the value is clamped to 0 to 100. The
            // cached low, high and statistics are not updated, so callers recalculate after a
            // batch of writes.
            if (iX < 0)
            {
                iX = 0;
            }
            if (iX >= m_iWidth)
            {
                iX = m_iWidth - 1;
            }
            if (iY < 0)
            {
                iY = 0;
            }
            if (iY >= m_iLength)
            {
                iY = m_iLength - 1;
            }

            if (fValue < 0.0f)
            {
                fValue = 0.0f;
            }

            if (fValue > 100.0f)
            {
                fValue = 100.0f;
            }

            // Samples are stored one at a time; after a batch of writes, CalculateProperties
            // refreshes the cached values.
            m_faBigArray[iY][iX] = fValue;
        }


        public float GetHighValue(int iX1, int iY1, int iX2, int iY2)
        {
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            // Only the first corner is pulled into the map; the second corner is used as given and
            // must lie inside it. Both corners are inclusive.
            if (iX1 < 0)
            {
                iX1 = 0;
            }
            if (iX1 >= m_iWidth)
            {
                iX1 = m_iWidth - 1;
            }
            if (iY1 < 0)
            {
                iY1 = 0;
            }
            if (iY1 >= m_iLength)
            {
                iY1 = m_iLength - 1;
            }

            float fValue;
            // If the second corner lies before the first, no sample is read and float.MinValue is
            // returned.
            float fHigh = float.MinValue;
            for (int iY = iY1; iY <= iY2; iY++)
            {
                for (int iX = iX1; iX <= iX2; iX++)
                {
                    fValue = m_faBigArray[iY][iX];
                    if (fValue > fHigh)
                    {
                        fHigh = fValue;
                    }
                }
            }

            return fHigh;
        }


        public float GetLowValue(int iX1, int iY1, int iX2, int iY2)
        {
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            if (iX1 < 0)
            {
                iX1 = 0;
            }
            if (iX1 >= m_iWidth)
            {
                iX1 = m_iWidth - 1;
            }
            if (iY1 < 0)
            {
                iY1 = 0;
            }
            if (iY1 >= m_iLength)
            {
                iY1 = m_iLength - 1;
            }

            float fValue;
            // For an empty region, float.MaxValue is returned.
            float fLow = float.MaxValue;
            for (int iY = iY1; iY <= iY2; iY++)
            {
                for (int iX = iX1; iX <= iX2; iX++)
                {
                    fValue = m_faBigArray[iY][iX];
                    if (fValue < fLow)
                    {
                        fLow = fValue;
                    }
                }
            }

            return fLow;
        }

        public float GetMeanValue(int iX1, int iY1, int iX2, int iY2)
        {
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            if (iX1 < 0)
            {
                iX1 = 0;
            }
            if (iX1 >= m_iWidth)
            {
                iX1 = m_iWidth - 1;
            }
            if (iY1 < 0)
            {
                iY1 = 0;
            }
            if (iY1 >= m_iLength)
            {
                iY1 = m_iLength - 1;
            }

            // The sum is kept in double. A region holding 10, 20 and 60 returns 30.
            int iCount = 0;
            double fSum = 0;
            for (int iY = iY1; iY <= iY2; iY++)
            {
                for (int iX = iX1; iX <= iX2; iX++)
                {
                    fSum = fSum + m_faBigArray[iY][iX];
                    iCount++;
                }
            }

            // If no sample falls in the region, the count is zero and 0 divided by 0 gives NaN.
            return (float)(fSum / iCount);
        }


        /// <summary>
        /// Gets the median value in section.
        /// </summary>
        /// <param name="iX1"></param>
        /// <param name="iY1"></param>
        /// <param name="iX2"></param>
        /// <param name="iY2"></param>
        /// <returns></returns>
        public float GetMedianValue(int iX1, int iY1, int iX2, int iY2)
        {
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            if (iX1 < 0)
            {
                iX1 = 0;
            }
            if (iX1 >= m_iWidth)
            {
                iX1 = m_iWidth - 1;
            }
            if (iY1 < 0)
            {
                iY1 = 0;
            }
            if (iY1 >= m_iLength)
            {
                iY1 = m_iLength - 1;
            }

            //fill in an array with all the values in the region.
            long lSize = Regionx.GetRegionSize(iX1, iY1, iX2, iY2);
            // Regions larger than MAXIMUM_ARRAY_INDEX elements give 0 instead of an oversized
            // buffer. The fill loops below must visit exactly lSize samples to fill the buffer.
            if (lSize > MAXIMUM_ARRAY_INDEX)
            {
                return 0.0f;
            }
            // For an odd count of 9 the pick is index 4; for an even count of 10 the result
            // averages indexes 4 and 5.
            int iLimit = (int)lSize / 2;

            //we need to perform an array odd element check, either choose the middle
            //or average the middle elements.
            bool nOdd = false;
            if (lSize % 2 != 0)
            {
                nOdd = true;
            }

            float[] faArray;
            try
            {
                // An allocation failure is logged and gives 0.
                faArray = new float[lSize];
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Resources.zArrayx_MemoryAllocationFailure);
                return 0.0f;
            }

            int iArrayIndex = 0;
            for (int iY = iY1; iY <= iY2; iY++)
            {
                for (int iX = iX1; iX <= iX2; iX++)
                {
                    faArray[iArrayIndex] = m_faBigArray[iY][iX];
                    iArrayIndex++;
                }
            }

            //sort the array.
            System.Array.Sort(faArray);

            //evaluate the element at iLimit and return it.
            if (nOdd)
            {
                return faArray[iLimit];
            }
            else
            {
                // An even count averages the two central values, so sorted values 10, 20, 30 and
                // 40 give iLimit 2 and return 25.
                return (faArray[iLimit] + faArray[iLimit - 1]) / 2.0f;
            }
        }


        /// <summary>
        /// Gets the middle value in section.
        /// </summary>
        /// <param name="iX1"></param>
        /// <param name="iY1"></param>
        /// <param name="iX2"></param>
        /// <param name="iY2"></param>
        /// <returns></returns>
        public float GetMiddleValue(int iX1, int iY1, int iX2, int iY2)
        {
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            if (iX1 < 0)
            {
                iX1 = 0;
            }
            if (iX1 >= m_iWidth)
            {
                iX1 = m_iWidth - 1;
            }
            if (iY1 < 0)
            {
                iY1 = 0;
            }
            if (iY1 >= m_iLength)
            {
                iY1 = m_iLength - 1;
            }

            float fValue;
            float fLow = float.MaxValue;
            float fHigh = float.MinValue;
            for (int iY = iY1; iY <= iY2; iY++)
            {
                for (int iX = iX1; iX <= iX2; iX++)
                {
                    fValue = m_faBigArray[iY][iX];
                    if (fValue < fLow)
                    {
                        fLow = fValue;
                    }
                    if (fValue > fHigh)
                    {
                        fHigh = fValue;
                    }
                }
            }

            // Midpoint of the region's extremes, not a median: low 20 and high 60 give 40.
            return fLow + ((fHigh - fLow) / 2.0f);
        }


        /// <summary>
        /// Gets the mode value in section.
        /// </summary>
        /// <param name="iX1"></param>
        /// <param name="iY1"></param>
        /// <param name="iX2"></param>
        /// <param name="iY2"></param>
        /// <returns></returns>
        public float GetModeValue(int iX1, int iY1, int iX2, int iY2)
        {
            if (!m_nIsValid)
            {
                return 0.0f;
            }

            if (iX1 < 0)
            {
                iX1 = 0;
            }
            if (iX1 >= m_iWidth)
            {
                iX1 = m_iWidth - 1;
            }
            if (iY1 < 0)
            {
                iY1 = 0;
            }
            if (iY1 >= m_iLength)
            {
                iY1 = m_iLength - 1;
            }

            int[] iaArray;
            int iX, iY;
            int iI, iJ;

            //Create an array of large values. Clear the values to 0
            try
            {
                iaArray = new int[100000];
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Resources.zArrayx_MemoryAllocationFailure);
                return 0.0f;
            }

            //Tally up how many duplicate values are in the altitude map.
            for (int iY1D = iY1; iY1D <= iY2; iY1D++)
            {
                for (int iX1D = iX1; iX1D <= iX2; iX1D++)
                {
                    // Uses the same thousandth-wide bins as CalculateMode, restricted to the
                    // region. As in the other region methods, the second corner is used without
                    // clamping.
                    iI = (int)(Math.Round((decimal)m_faBigArray[iY1D][iX1D], 3, MidpointRounding.AwayFromZero) * 1000 + 0.5m);
                    if (iI < 0)
                    {
                        iI = 0;
                    }
                    if (iI > 99999)
                    {
                        iI = 99999;
                    }
                    iaArray[iI] = iaArray[iI] + 1; //count one
                }
            }

            //Look through all the values in the array to see which was the highest.
            iJ = 0;
            iY = 0;
            for (iX = 0; iX < 100000; iX++)
            {
                iI = iaArray[iX];
                // Here iY holds the best count and iJ its bin; the first bin that reaches the top
                // count wins.
                if (iI > iY)
                {
                    iY = iI;
                    iJ = iX;
                }
            }


            iaArray = null;
            return (float)((decimal)iJ / 1000);
        }


        //-------------------------------------------------------------------------------------------
        //Public Properties
        //-------------------------------------------------------------------------------------------
        public float MinimumValue
        {
            get
            {
                // CopyAndAdjust reads this property and Invert reads MaximumValue; both return the
                // class constants.
                return MINIMUM_VALUE;
            }
        }

        public float MaximumValue
        {
            get
            {
                return MAXIMUM_VALUE;
            }
        }

        public bool IsValid
        {
            get
            {
                // True only after AllocateArray has built every row. Defaults and Release clear
                // it, and ReadBlock clears it to force a fresh array.
                return m_nIsValid;
            }
        }

        public int Width
        {
            get
            {
                return m_iWidth;
            }
        }

        public int Length
        {
            get
            {
                return m_iLength;
            }
        }

        public long Size
        {
            get
            {
                return m_lSize;
            }
        }

        public long SizeInBytes
        {
            get
            {
                // Four bytes per sample: 512 by 512 gives 1,048,576. It uses the cached size, so
                // it reads 0 after Release.
                return m_lSize * ELEMENT_SIZE_IN_BYTES;
            }
        }

        public long MemoryUsage
        {
            get
            {
                // Counts only the float samples, not per-row array overhead, and equals
                // SizeInBytes.
                return m_lSize * ELEMENT_SIZE_IN_BYTES;
            }
        }

        public long Triangles
        {
            get
            {
                // Two triangles per grid cell: a 512 by 512 map has 511 times 511 cells, giving
                // 522,242 triangles.
                return (((long)m_iWidth - 1) * ((long)m_iLength - 1)) * 2;
            }
        }

        public long Vertices
        {
            get
            {
                return m_lSize;
            }
        }

        public bool IsSquareAspect
        {
            get
            {
                if (m_iWidth == m_iLength)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public int LargerDimension
        {
            get
            {
                // On a tie the width is returned; SmallerDimension likewise returns the width when
                // both sides are equal.
                if (m_iWidth >= m_iLength)
                {
                    return m_iWidth;
                }
                else
                {
                    return m_iLength;
                }
            }
        }

        public int SmallerDimension
        {
            get
            {
                if (m_iWidth <= m_iLength)
                {
                    return m_iWidth;
                }
                else
                {
                    return m_iLength;
                }
            }
        }

        //Used by Ribbon strings.
        public string FormattedDimensions
        {
            get
            {
                return Stringx.FormatDimensions(m_iWidth, m_iLength);
            }
        }

        public string FormattedLength
        {
            get
            {
                return Convert.ToString(m_iLength);
            }
        }

        public string FormattedSize
        {
            get
            {
                // N0 groups digits with the current culture's separator and drops decimals, so
                // 262144 shows as 262,144 under a comma-grouping culture.
                return string.Format("{0:N0}", m_lSize);
            }
        }

        public string FormattedTriangles
        {
            get
            {
                return string.Format("{0:N0}", Triangles);
            }
        }

        public string FormattedVertices
        {
            get
            {
                return string.Format("{0:N0}", m_lSize);
            }
        }

        public string FormattedWidth
        {
            get
            {
                return Convert.ToString(m_iWidth);
            }
        }


        /// AutorangeColorsetScalar, which is what the colorset picker should use for Autorange.
        public float AutorangeColorsetScalar
        {
            get
            {
                // Multiplier that stretches low..high onto colourset indices 0 to 65535: a range
                // of 50 gives 1310.7. A range of 0 gives infinity under float division.
                return 65535.0f / m_fDataRange;
            }
        }

        /// AutorangeGrayscaleScalar, which is what the bitmap method should use for Grayscale Autorange.
        public float AutorangeGrayscaleScalar
        {
            get
            {
                // Stretches low..high onto 0 to 255: a range of 60 gives 4.25.
                return 255.0f / m_fDataRange;
            }
        }

        public float Low
        {
            get
            {
                return m_fLowValue;
            }
        }

        public float Middle
        {
            get
            {
                return m_fMiddleValue;
            }
        }

        public float High
        {
            get
            {
                return m_fHighValue;
            }
        }

        public float Range
        {
            get
            {
                return m_fDataRange;
            }
        }

        public float Mean
        {
            get
            {
                return m_fMeanValue;
            }
        }

        public float Median
        {
            get
            {
                return m_fMedianValue;
            }
        }

        public float Mode
        {
            get
            {
                return m_fModeValue;
            }
        }

        public long VoidCount
        {
            get
            {
                return m_lVoidCount;
            }
        }

        public float[][] Array
        {
            get
            {
                // Returns the live jagged array, one float array per row, not a copy. Writes
                // through it bypass clamping and leave the cached properties unchanged; the worker
                // classes and other datamaps use it this way.
                return m_faBigArray;
            }
        }

        //-------------------------------------------------------------------------------------------------
        // Method: Allocate
        //-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Tries to  create an array of the desired datamap dimensions, and releases any previous
        /// array, if the dimensions do not match.
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public bool Allocate(int iWidth, int iLength)
        {
            // Each side must be between 2 and 1,000,000; a failed check logs a warning and sets an
            // error before returning false.
            if (iWidth < 2 || iLength < 2 || iWidth > 1000000 || iLength > 1000000)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), Resources.z_Array_InvalidDimensions);
                ErrorManager.SetError(Resources.z_Error_ArrayDimensionInvalidError);
                return false;
            }

            // An unallocated map builds a new array. An allocated map keeps its array when the
            // dimensions already match, leaving the existing samples in place, and otherwise
            // releases it first.
            if (!m_nIsValid)
            {
                if (!AllocateArray(iWidth, iLength))
                {
                    return false;
                }
            }
            else
            {
                if (m_iWidth != iWidth || m_iLength != iLength)
                {
                    // Release resets every cached field and drops the old array before the new one
                    // is requested, so a failed request leaves the map unallocated.
                    Release();
                    if (!AllocateArray(iWidth, iLength))
                    {
                        return false;
                    }
                }
            }

            m_lSize = ((long)m_iWidth * (long)m_iLength);
            // Low and high are reset to 0 without scanning, so middle and range also come out 0
            // until CalculateProperties runs.
            m_fLowValue = 0.0f;
            m_fHighValue = 0.0f;
            m_fMiddleValue = m_fLowValue + ((m_fHighValue - m_fLowValue) / 2.0f);
            m_fDataRange = m_fHighValue - m_fLowValue;

            return true;
        }

        public bool Allocate(int iWidth, int iLength, float fFillValue)
        {
            if (iWidth < 2 || iLength < 2 || iWidth > 1000000 || iLength > 1000000)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), Resources.z_Array_InvalidDimensions);
                ErrorManager.SetError(Resources.z_Error_ArrayDimensionInvalidError);
                return false;
            }

            if (!m_nIsValid)
            {
                if (!AllocateArray(iWidth, iLength))
                {
                    return false;
                }
            }
            else
            {
                if (m_iWidth != iWidth || m_iLength != iLength)
                {
                    Release();
                    if (!AllocateArray(iWidth, iLength))
                    {
                        return false;
                    }
                }
            }

            m_lSize = ((long)m_iWidth * (long)m_iLength);

            // Fill clamps the value into 0 to 100, writes every sample and recalculates
            // properties, so a fill of 30 gives low, high and middle of 30 and a range of 0.
            Fill(fFillValue);

            return true;
        }


        //-------------------------------------------------------------------------------------------------
        //PRIVATE METHODS
        //-------------------------------------------------------------------------------------------------

        /// <summary>
        /// Allocates the array with the given dimensions and marks the Datamap valid.
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>

        private bool AllocateArray(int iWidth, int iLength)
        {
            try
            {
#pragma warning disable IDE0017 // Simplify object initialization
                // One array per row, each Width floats long and zeroed by the runtime.
                m_faBigArray = new float[iLength][];
                for (int i = 0; i < iLength; i++)
                {
                    m_faBigArray[i] = new float[iWidth];
                }
#pragma warning restore IDE0017 // Simplify object initialization
            }
            catch (Exception e)
            {
                // An allocation exception is reported and false returned. Both callers reach here
                // only while the map is unallocated, so the valid flag stays false.
                ErrorManager.SetError(Resources.z_Error_DatamapAllocationFailure, e);
                return false;
            }

            // The dimension fields and the valid flag change only after every row has been
            // created.
            m_iWidth = iWidth;
            m_iLength = iLength;
            m_nIsValid = true;
            return true;
        }

        private void Defaults()
        {
            // Resets the flag, the dimensions and every cached value, but leaves the array
            // reference, name and comment alone; Release drops the array itself.
            m_nIsValid = false;
            m_iWidth = 0;
            m_iLength = 0;
            m_lSize = 0;
            m_fLowValue = 0.0f;
            m_fMiddleValue = 0.0f;
            m_fHighValue = 0.0f;
            m_fDataRange = 0.0f;
            m_lVoidCount = 0;
            m_fMeanValue = 0.0f;
            m_fMedianValue = 0.0f;
            m_fModeValue = 0.0f;
        }


        //-------------------------------------------------------------------------------------------------
        // Method: Construction
        //-------------------------------------------------------------------------------------------------
        public Datamap()
        {
            // An empty, unallocated datamap; Allocate, Load, Clone or ReadBlock must run before
            // most methods do any work.
            Defaults();
        }

        /// <summary>
        /// Constructor that allocates a datamap of the given dimensions.
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        public Datamap(int iWidth, int iLength)
        {
            Defaults();
            // The result of Allocate is discarded, so check IsValid to learn whether the array was
            // built.
            _ = Allocate(iWidth, iLength);
        }

        public Datamap(int iWidth, int iLength, float fFillValue)
        {
            Defaults();
            _ = Allocate(iWidth, iLength, fFillValue);
        }


        //-------------------------------------------------------------------------------------------------
        // Method: IsNull
        //-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Does this Datamap = null
        /// </summary>
        public static bool IsNull(Datamap cDatamap)
        {
            return cDatamap == null;
        }
        //IsNullOrEmpty, which is what most methods will use to be sure they are working on a valid datamap.

        //-------------------------------------------------------------------------------------------------
        // Method: IsNullOrEmpty
        //-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Is this Datamap null, invalid, or of zero width or length?
        /// </summary>
        /// <param name="cDatamap"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(Datamap cDatamap)
        {
            // The tests short-circuit from left to right, so Width and Length are read only on a
            // non-null datamap.
            return cDatamap == null || !cDatamap.IsValid || cDatamap.Width == 0 || cDatamap.Length == 0;
        }


        /// IsNullOrEmptyMsgBox, but for selectors that need to return an gentle error if there is no datamap.
        public static bool IsNullOrEmptyMsgBox(Datamap cDatamap)
        {
            // The same tests as IsNullOrEmpty, except that a failure also shows an information
            // message box before true is returned.
            bool nIsNull = false;

            if (cDatamap == null)
            {
                nIsNull = true;
            }
            else if (!cDatamap.IsValid)
            {
                nIsNull = true;
            }
            else if (cDatamap.Width == 0)
            {
                nIsNull = true;
            }
            else if (cDatamap.Length == 0)
            {
                nIsNull = true;
            }

            if (nIsNull)
            {
                QUAMERA.HMES.DevExpressx.MessageBoxx.Information(Resources.zDatamap_MsgBox_NullEmpty);
                return true;
            }

            return false;
        }

        /// IsNullOrEmptyOrZeroAltitudeRange which should be executed at the top of any method that depends on being able to
        /// access the contents of a datamap.
        public static bool IsNullOrEmptyOrZeroAltitudeRange(Datamap cDatamap)
        {
            // Also rejects a flat map whose cached low equals its high, where the range is zero
            // and the autorange scalars become infinite.
            return cDatamap == null || !cDatamap.IsValid || cDatamap.Width == 0 || cDatamap.Length == 0 || cDatamap.Low == cDatamap.High;
        }


        /// IsNullOrEmptyOrZeroAltitudeRangeMsgBox, but for selectors that need to return an gentle error if there is no datamap.
        public static bool IsNullOrEmptyOrZeroAltitudeRangeMsgBox(Datamap cDatamap)
        {
            bool nIsNull = false;

            if (cDatamap == null)
            {
                nIsNull = true;
            }
            else if (!cDatamap.IsValid)
            {
                nIsNull = true;
            }
            else if (cDatamap.Width == 0)
            {
                nIsNull = true;
            }
            else if (cDatamap.Length == 0)
            {
                nIsNull = true;
            }
            else if (cDatamap.Low == cDatamap.High)
            {
                nIsNull = true;
            }


            if (nIsNull)
            {
                QUAMERA.HMES.DevExpressx.MessageBoxx.Information(Resources.zDatamap_MsgBox_NullEmptyNoDatamapRange);
                return true;
            }

            return false;
        }

        //-------------------------------------------------------------------------------------------------
        // Method: Release
        //-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Releases the allocated array and forces the garbage collector to collect.
        /// </summary>
        public void Release()
        {
            // Defaults runs first, so the map reads as unallocated before the array reference is
            // dropped.
            Defaults();

            m_faBigArray = null;

            // CompactOnce asks for the large object heap to be compacted on the next full blocking
            // collection. A forced collection of every generation follows, with the blocking
            // argument set to false.
            GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced, false);
        }

        //-------------------------------------------------------------------------------------------------------
        //Section: Datamap Math Functions
        //-------------------------------------------------------------------------------------------------------

        //-------------------------------------------------------------------------------------------------------
        //Method: Add
        //-------------------------------------------------------------------------------------------------------
        public bool Add(Datamap cDatamap)
        {
            // Adds a map of identical dimensions sample by sample, clamping to 0 to 100. Returns
            // true when any sample was clamped; rejected input also returns false, so false alone
            // does not mean the add ran.
            if (!m_nIsValid)
            {
                return false;
            }
            if (IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            if (m_iWidth != cDatamap.Width)
            {
                return false;
            }
            if (m_iLength != cDatamap.Length)
            {
                return false;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                return Add_S(cDatamap);
            }
            else
            {
                return Add_T(cDatamap);
            }
        }

        private bool Add_S(Datamap cDatamap)
        {
            int i, j;
            float fValue;
            float[][] faSourceArray; //First Array.

            bool nIsClipping = false;

            faSourceArray = cDatamap.Array;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];
                    // 30 plus 80 gives 110, stored as 100 with the clipping flag set; 20 plus -25
                    // gives -5, stored as 0.
                    fValue = fValue + faSourceArray[j][i];

                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                        nIsClipping = true;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                        nIsClipping = true;
                    }

                    m_faBigArray[j][i] = fValue;
                }
            }

            return nIsClipping;
        }

        private bool Add_T(Datamap cDatamap)
        {
            int iI;
            bool nIsClipping = false;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TAddDatamap[] cThread = new TAddDatamap[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TAddDatamap();
                cThread[iI].Datamap = this;
                cThread[iI].Datamap2 = cDatamap;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }

            // The whole result is true if any strip clipped.
            for (iI = 0; iI < iThreadCount; iI++)
            {
                if (cThread[iI].IsClipping)
                {
                    nIsClipping = true;
                }
            }

            return nIsClipping;
        }

        public bool Add(float fValue)
        {
            if (!m_nIsValid)
            {
                return false;
            }

            // Adding -10 turns 5 into 0 and reports clipping. Neither overload of Add updates the
            // cached low, high or middle.
            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                return Add_S(fValue);
            }
            else
            {
                return Add_T(fValue);
            }
        }

        private bool Add_S(float fValue)
        {
            int i, j;
            float fThisValue;

            bool nIsClipping = false;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fThisValue = m_faBigArray[j][i];
                    fThisValue = fThisValue + fValue;

                    if (fThisValue < 0.0f)
                    {
                        fThisValue = 0.0f;
                        nIsClipping = true;
                    }
                    if (fThisValue > 100.0f)
                    {
                        fThisValue = 100.0f;
                        nIsClipping = true;
                    }

                    m_faBigArray[j][i] = fThisValue;
                }
            }

            return nIsClipping;
        }

        private bool Add_T(float fValue)
        {
            int iI;
            bool nIsClipping = false;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TAddValue[] cThread = new TAddValue[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TAddValue();
                cThread[iI].Datamap = this;
                cThread[iI].Value = fValue;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }

            for (iI = 0; iI < iThreadCount; iI++)
            {
                if (cThread[iI].IsClipping)
                {
                    nIsClipping = true;
                }
            }

            return nIsClipping;
        }


        //-------------------------------------------------------------------------------------------------------
        //Method: Divide
        //-------------------------------------------------------------------------------------------------------
        public void Divide(Datamap cDatamap)
        {
            // Divides sample by sample by a map of the same size, clamping to 0 to 100. Nothing is
            // returned and the cached properties are not updated.
            if (!m_nIsValid)
            {
                return;
            }
            if (IsNullOrEmpty(cDatamap))
            {
                return;
            }
            if (m_iWidth != cDatamap.Width)
            {
                return;
            }
            if (m_iLength != cDatamap.Length)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Divide_S(cDatamap);
            }
            else
            {
                Divide_T(cDatamap);
            }
        }

        private void Divide_S(Datamap cDatamap)
        {
            int i, j;
            float fValue;
            float[][] faSourceArray; //First Array.

            faSourceArray = cDatamap.Array;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];
                    // A zero divisor under a positive sample gives infinity, stored as 100. 0
                    // divided by 0 gives NaN, which fails both comparisons and is stored as NaN.
                    fValue = fValue / faSourceArray[j][i];

                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }

                    m_faBigArray[j][i] = fValue;
                }
            }
        }

        private void Divide_T(Datamap cDatamap)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TDivideDatamap[] cThread = new TDivideDatamap[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TDivideDatamap();
                cThread[iI].Datamap = this;
                cThread[iI].Datamap2 = cDatamap;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        public void Divide(float fValue)
        {
            if (!m_nIsValid)
            {
                return;
            }

            // Dividing by 2 halves each sample; a divisor of 0 sends positive samples to infinity
            // and then to 100.
            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Divide_S(fValue);
            }
            else
            {
                Divide_T(fValue);
            }
        }

        private void Divide_S(float fValue)
        {
            int i, j;
            float fThisValue;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fThisValue = m_faBigArray[j][i];
                    // Negative divisors make positive samples negative, so they are stored as 0.
                    fThisValue = fThisValue / fValue;

                    if (fThisValue < 0.0f)
                    {
                        fThisValue = 0.0f;
                    }
                    if (fThisValue > 100.0f)
                    {
                        fThisValue = 100.0f;
                    }

                    m_faBigArray[j][i] = fThisValue;
                }
            }
        }

        private void Divide_T(float fValue)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TDivideValue[] cThread = new TDivideValue[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TDivideValue();
                cThread[iI].Datamap = this;
                cThread[iI].Value = fValue;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }


        //-------------------------------------------------------------------------------------------------------
        //Method: Multiply
        //-------------------------------------------------------------------------------------------------------
        public void Multiply(Datamap cDatamap)
        {
            // Multiplying two maps on the 0 to 100 scale saturates quickly: 20 times 10 is 200,
            // stored as 100.
            if (!m_nIsValid)
            {
                return;
            }
            if (IsNullOrEmpty(cDatamap))
            {
                return;
            }
            if (m_iWidth != cDatamap.Width)
            {
                return;
            }
            if (m_iLength != cDatamap.Length)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Multiply_S(cDatamap);
            }
            else
            {
                Multiply_T(cDatamap);
            }
        }

        private void Multiply_S(Datamap cDatamap)
        {
            int i, j;
            float fValue;
            float[][] faSourceArray; //First Array.

            faSourceArray = cDatamap.Array;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];
                    // A zero in either map gives 0; the cached properties are left for the caller
                    // to refresh.
                    fValue = fValue * faSourceArray[j][i];

                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }

                    m_faBigArray[j][i] = fValue;
                }
            }
        }


        private void Multiply_T(Datamap cDatamap)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TMultiplyDatamap[] cThread = new TMultiplyDatamap[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TMultiplyDatamap();
                cThread[iI].Datamap = this;
                cThread[iI].Datamap2 = cDatamap;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        public void Multiply(float fValue)
        {
            if (!m_nIsValid)
            {
                return;
            }

            // NormalizeFromFloat01 uses a factor of 100 to lift 0..1 data onto 0..100, so 0.25
            // becomes 25.
            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Multiply_S(fValue);
            }
            else
            {
                Multiply_T(fValue);
            }
        }

        private void Multiply_S(float fValue)
        {
            int i, j;
            float fThisValue;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fThisValue = m_faBigArray[j][i];
                    fThisValue = fThisValue * fValue;

                    if (fThisValue < 0.0f)
                    {
                        fThisValue = 0.0f;
                    }
                    if (fThisValue > 100.0f)
                    {
                        fThisValue = 100.0f;
                    }

                    m_faBigArray[j][i] = fThisValue;
                }
            }
        }

        private void Multiply_T(float fValue)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TMultiplyValue[] cThread = new TMultiplyValue[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TMultiplyValue();
                cThread[iI].Datamap = this;
                cThread[iI].Value = fValue;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }


        //-------------------------------------------------------------------------------------------------------
        //Method: Subtract
        //-------------------------------------------------------------------------------------------------------
        public void Subtract(Datamap cDatamap)
        {
            // The per-sample difference is clamped at 0, so 30 minus 45 stores 0.
            if (!m_nIsValid)
            {
                return;
            }
            if (IsNullOrEmpty(cDatamap))
            {
                return;
            }
            if (m_iWidth != cDatamap.Width)
            {
                return;
            }
            if (m_iLength != cDatamap.Length)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Subtract_S(cDatamap);
            }
            else
            {
                Subtract_T(cDatamap);
            }
        }

        private void Subtract_S(Datamap cDatamap)
        {
            int i, j;
            float fValue;
            float[][] faSourceArray; //First Array.

            faSourceArray = cDatamap.Array;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];
                    fValue = fValue - faSourceArray[j][i];

                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }

                    m_faBigArray[j][i] = fValue;
                }
            }
        }


        private void Subtract_T(Datamap cDatamap)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TSubtractDatamap[] cThread = new TSubtractDatamap[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TSubtractDatamap();
                cThread[iI].Datamap = this;
                cThread[iI].Datamap2 = cDatamap;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        public void SubtractNoClamp(float fValue)
        {
            // Unlike Subtract(float), results are not clamped, so 30 minus 45 stores -15 and the
            // map can leave the 0 to 100 range.
            if (!m_nIsValid)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                SubtractNoClamp_S(fValue);
            }
            else
            {
                SubtractNoClamp_T(fValue);
            }
        }

        private void SubtractNoClamp_S(float fValue)
        {
            int i, j;
            float fThisValue;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fThisValue = m_faBigArray[j][i];
                    // No bounds are applied, and the cached properties are not refreshed.
                    fThisValue = fThisValue - fValue;

                    m_faBigArray[j][i] = fThisValue;
                }
            }
        }

        private void SubtractNoClamp_T(float fValue)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TSubtractNoClamp[] cThread = new TSubtractNoClamp[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TSubtractNoClamp();
                cThread[iI].Datamap = this;
                cThread[iI].Value = fValue;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        public void Subtract(float fValue)
        {
            if (!m_nIsValid)
            {
                return;
            }

            // Subtracting 10 turns 4 into 0 and 95 into 85.
            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Subtract_S(fValue);
            }
            else
            {
                Subtract_T(fValue);
            }
        }

        private void Subtract_S(float fValue)
        {
            int i, j;
            float fThisValue;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fThisValue = m_faBigArray[j][i];
                    fThisValue = fThisValue - fValue;

                    if (fThisValue < 0.0f)
                    {
                        fThisValue = 0.0f;
                    }
                    if (fThisValue > 100.0f)
                    {
                        fThisValue = 100.0f;
                    }

                    m_faBigArray[j][i] = fThisValue;
                }
            }
        }

        private void Subtract_T(float fValue)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TSubtractValue[] cThread = new TSubtractValue[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TSubtractValue();
                cThread[iI].Datamap = this;
                cThread[iI].Value = fValue;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }


        //-------------------------------------------------------------------------------------------------------
        //Section: Datamap Other Functions
        //-------------------------------------------------------------------------------------------------------


        //-------------------------------------------------------------------------------------------------------
        //Method: Clamp
        //-------------------------------------------------------------------------------------------------------
        public void Clamp()
        {
            // Pulls every sample into 0 to 100. ReadBlock calls this after loading raw floats from
            // a file.
            if (!m_nIsValid)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Clamp_S();
            }
            else
            {
                Clamp_T();
            }

            // The refresh here covers low, high, middle and range, so they match the clamped
            // values.
            CalculateProperties();
        }

        private void Clamp_S()
        {
            int i, j;
            float fValue;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];

                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }

                    m_faBigArray[j][i] = fValue;
                }
            }
        }

        private void Clamp_T()
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TClamp[] cThread = new TClamp[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TClamp();
                cThread[iI].Datamap = this;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        public void ClampNegativeValues()
        {
            // Only samples at or below NEGATIVE_VALUE are replaced with 0; other negative samples
            // stay negative.
            if (!m_nIsValid)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                ClampNV_S();
            }
            else
            {
                ClampNV_T();
            }

            CalculateProperties();
        }

        private void ClampNV_S()
        {
            int i, j;
            float fValue;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];

                    // -9999 and -20000 become 0, while -5 passes through unchanged.
                    if (fValue <= NEGATIVE_VALUE)
                    {
                        fValue = 0.0f;
                    }

                    m_faBigArray[j][i] = fValue;
                }
            }
        }

        private void ClampNV_T()
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TClampNV[] cThread = new TClampNV[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TClampNV();
                cThread[iI].Datamap = this;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }



        //-------------------------------------------------------------------------------------------------------
        //Method: Clear
        //-------------------------------------------------------------------------------------------------------
        public void Clear()
        {
            // Zeros every sample, after which CalculateProperties gives low, high, middle and
            // range of 0.
            if (!m_nIsValid)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Clear_S();
            }
            else
            {
                Clear_T();
            }

            CalculateProperties();
        }

        private void Clear_S()
        {
            int i, j;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    m_faBigArray[j][i] = 0.0f;
                }
            }
        }

        private void Clear_T()
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TClear[] cThread = new TClear[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TClear();
                cThread[iI].Datamap = this;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }


        /// <summary>
        /// Clones the datamap and copies the properties and the statistics.
        /// </summary>
        /// <param name="cSource"></param>
        /// <returns></returns>
        public bool Clone(Datamap cSource)
        {
            try
            {
                // Unlike Copy, this reshapes the map to match the source through Allocate, then
                // copies the rows and the cached values.
                if (cSource == null)
                {
                    return false;
                }
                // Checked before Allocate, so an invalid source never causes an allocation here.
                if (!cSource.IsValid)
                {
                    Release();
                    return true; //ok, cloning an invalid source releases the datamap.
                }

                // Allocate keeps the array when the dimensions already match, so cloning onto a
                // map of the same size reuses its storage.
                if (!Allocate(cSource.Width, cSource.Length))
                {
                    return false;
                }

                for (int i = 0; i < m_iLength; i++)
                {
                    cSource.Array[i].CopyTo(m_faBigArray[i], 0);
                }

                _ = CopyPropertiesStatistics(cSource);

                return true;
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), Resources.z_Error_ArrayCopyFailure);
                return false;
            }
        }


        //-------------------------------------------------------------------------------------------------------
        //Method: DeNormalize
        //fScalar scales the datamap values.
        //A fScalar of 1.0 keeps the values the same.
        //A fScalar greater than 1.0 makes it taller.
        //A fScalar between 0.0 and 1.0 makes it shorter.
        //fLow is added to every value as the new low base.
        //-------------------------------------------------------------------------------------------------------
        public void DeNormalize(float fScalar, float fLow)
        {
            // Each sample becomes value times fScalar plus fLow, then is clamped: 50 with scalar
            // 0.5 and low 10 gives 35, and 90 with scalar 2 and low 10 gives 190, stored as 100.
            if (!m_nIsValid)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                DeNormalize_S(fScalar, fLow);
            }
            else
            {
                DeNormalize_T(fScalar, fLow);
            }

            CalculateProperties();
        }

        private void DeNormalize_S(float fScalar, float fLow)
        {
            int i, j;
            float fValue;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];
                    fValue *= fScalar;
                    fValue += fLow;

                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }

                    m_faBigArray[j][i] = fValue;
                }
            }
        }

        private void DeNormalize_T(float fScalar, float fLow)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TDeNormalize[] cThread = new TDeNormalize[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TDeNormalize();
                cThread[iI].Datamap = this;
                cThread[iI].Scalar = fScalar;
                cThread[iI].Low = fLow;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }


        //-------------------------------------------------------------------------------------------------------
        //Method: Fill
        //-------------------------------------------------------------------------------------------------------
        public void Fill(float fValue)
        {
            // The fill value is clamped once before the loops, so Fill(-5) writes 0 everywhere.
            if (!m_nIsValid)
            {
                return;
            }

            if (fValue < 0.0f)
            {
                fValue = 0.0f;
            }
            if (fValue > 100.0f)
            {
                fValue = 100.0f;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Fill_S(fValue);
            }
            else
            {
                Fill_T(fValue);
            }

            CalculateProperties();
        }

        private void Fill_S(float fValue)
        {
            int i, j;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    m_faBigArray[j][i] = fValue;
                }
            }
        }

        private void Fill_T(float fValue)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TFill[] cThread = new TFill[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TFill();
                cThread[iI].Datamap = this;
                cThread[iI].FillValue = fValue;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }


        //-------------------------------------------------------------------------------------------------------
        //Method: Histogram
        //-------------------------------------------------------------------------------------------------------
        public void Histogram(bool nDoNormalized, long[] laDataset, int iDatasetPoints, int iDatasetRange)
        {
            // Adds one count per sample to the existing bin counts, so laDataset must be cleared
            // for a fresh histogram; the bins are then rescaled so the tallest equals
            // iDatasetRange. The array must hold at least iDatasetPoints entries, and no validity
            // check is made.
            int i, j, k, l;
            float fScalar = 0.0f;

            float fDatasetPoints = iDatasetPoints;

            //Unnormalized
            if (!nDoNormalized)
            {
                for (k = 0; k < m_iLength; k++)
                {
                    for (j = 0; j < m_iWidth; j++)
                    {
                        // Each bin is 100 divided by the point count wide: with 256 points a bin
                        // spans 0.390625, so 50 falls in bin 128, and 100 lands on 256, which is
                        // skipped when the array has 256 entries.
                        l = (int)(m_faBigArray[k][j] / (100.0f / fDatasetPoints));
                        if (l >= 0 && l < laDataset.Length)
                        {
                            laDataset[l] = laDataset[l] + 1;
                        }
                    }
                }
            }
            //Normalized
            else
            {
                float fLow = m_fLowValue;
                float fRange = m_fDataRange;

                for (k = 0; k < m_iLength; k++)
                {
                    for (j = 0; j < m_iWidth; j++)
                    {
                        // Normalized bins span the cached low..high instead: with low 20, range 60
                        // and 60 points, a sample of 35 goes to bin 15.
                        l = (int)((m_faBigArray[k][j] - fLow) / (fRange / fDatasetPoints));
                        if (l >= 0 && l < laDataset.Length)
                        {
                            laDataset[l] = laDataset[l] + 1;
                        }
                    }
                }
            }

            //find array maximum
            l = 0;
            // The tallest bin is sought among the first iDatasetPoints entries.
            for (i = 0; i < iDatasetPoints; i++)
            {
                if (laDataset[i] > l)
                {
                    l = (int)laDataset[i];
                }
            }

            //normalize the array.
            fScalar = (float)l / (float)iDatasetRange;
            // With a tallest bin of 500 and a range of 100, the scalar is 5, so each count is
            // divided by 5 and the tallest becomes 100. An empty histogram gives 0, which is
            // replaced by a tiny scalar so the division is defined.
            if (fScalar <= 0.0f)
            {
                fScalar = 0.000001f;
            }
            for (i = 0; i < iDatasetPoints; i++)
            {
                laDataset[i] = (long)(laDataset[i] / fScalar);
            }
        }


        //-------------------------------------------------------------------------------------------------------
        //Method: Invert
        //-------------------------------------------------------------------------------------------------------
        public void Invert()
        {
            // Mirrors each sample against 100, so 30 becomes 70. The cached low and high are
            // neither swapped nor recalculated.
            if (!m_nIsValid)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Invert_S();
            }
            else
            {
                Invert_T();
            }
        }

        private void Invert_S()
        {
            int i, j;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    m_faBigArray[j][i] = MaximumValue - m_faBigArray[j][i];
                }
            }
        }

        private void Invert_T()
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TInvert[] cThread = new TInvert[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TInvert();
                cThread[iI].Datamap = this;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }


        //-------------------------------------------------------------------------------------------------------
        //Method: Normalize
        //-------------------------------------------------------------------------------------------------------
        public void Normalize()
        {
            if (!m_nIsValid)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Normalize_S();
            }
            else
            {
                Normalize_T();
            }

            // The refresh after stretching sets the cached low, high, middle and range to the
            // stretched values.
            CalculateProperties();
        }

        private void Normalize_S()
        {
            //always normalize, because low value based routines (remove noise)
            //might make 15 to 16 when it should be zero.
            CalculateLowHigh();

            int i, j;
            // The arithmetic is done in double and cast back to float only when stored.
            double fValue;
            double fLow = m_fLowValue;
            // Low and high have just been rescanned, so the scalar from Mathx.NormalizeScalar uses
            // the current extremes; each sample's distance above the low is multiplied by it.
            double fScalar = Mathx.NormalizeScalar(fLow, m_fHighValue, 0.0f, 100.0f);

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];
                    fValue = fValue - fLow;
                    fValue = fValue * fScalar;
                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }
                    m_faBigArray[j][i] = (float)fValue;
                }
            }
        }

        private void Normalize_T()
        {
            //always normalize, because low value based routines (remove noise)
            //might make 15 to 16 when it should be zero.
            CalculateLowHigh();


            int i;
            // The scalar is computed once. Each worker reads the refreshed Low itself, and that
            // value stays fixed while the threads run because nothing updates it until
            // CalculateProperties after the join.
            double dFScalar = Mathx.NormalizeScalar(m_fLowValue, m_fHighValue, 0.0f, 100.0f);
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TNormalize[] cThread = new TNormalize[iThreadCount];
            for (i = 0; i < iThreadCount; i++)
            {
                cThread[i] = new TNormalize();
                cThread[i].Datamap = this;
                cThread[i].Scalar = dFScalar;
                cThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                cThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            for (i = 0; i < iThreadCount; i++)
            {
                cThread[i].Thread.Start();
            }
            for (i = 0; i < iThreadCount; i++)
            {
                cThread[i].Thread.Join();
            }
        }

        public void NormalizeFromFloat01()
        {
            if (!m_nIsValid)
            {
                return;
            }

            // Relies on the cached low and high being current. Data already within 0 to 1, such as
            // 0.25 to 0.8, is multiplied by 100 to give 25 to 80 instead of being stretched; any
            // other data goes through Normalize.
            if (m_fLowValue >= 0.0f && m_fHighValue <= 1.0f)
            {
                Multiply(100.0f);
                CalculateProperties();
                return;
            }

            Normalize();
        }

        //-------------------------------------------------------------------------------------------------------
        //Method: Scale
        //Use this to alter the values and not the size.
        //-------------------------------------------------------------------------------------------------------
        public void Scale(float fScalar)
        {
            if (!m_nIsValid)
            {
                return;
            }
            // Zero or negative scalars are ignored, as is exactly 1. 40 scaled by 1.5 gives 60,
            // and 80 gives 120, stored as 100.
            if (fScalar <= 0.0f)
            {
                return;
            }
            if (fScalar == 1.0f)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Scale_S(fScalar);
            }
            else
            {
                Scale_T(fScalar);
            }
            CalculateProperties();
        }

        private void Scale_S(float fScalar)
        {
            int i, j;
            float fValue;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = m_faBigArray[j][i];
                    fValue = fValue * fScalar;

                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }

                    m_faBigArray[j][i] = fValue;
                }
            }
        }

        private void Scale_T(float fScalar)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TScale[] cThread = new TScale[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TScale();
                cThread[iI].Datamap = this;
                cThread[iI].Scalar = fScalar;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        //-------------------------------------------------------------------------------------------------------
        //Method: Sign
        //-------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Used on Noise masks.
        /// </summary>
        public void Sign()
        {
            // Subtracts 50 from every sample without clamping, centring the map on zero, so 30
            // becomes -20 and 80 becomes 30. Properties are not recalculated.
            if (!m_nIsValid)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                Sign_S();
            }
            else
            {
                Sign_T();
            }
        }

        private void Sign_S()
        {
            int i, j;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    m_faBigArray[j][i] = m_faBigArray[j][i] - MIDDLE_VALUE;
                }
            }
        }

        private void Sign_T()
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TSign[] cThread = new TSign[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TSign();
                cThread[iI].Datamap = this;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }


        //-------------------------------------------------------------------------------------------------------
        //Method: SignMid
        //-------------------------------------------------------------------------------------------------------
        public void SignMid()
        {
            if (!m_nIsValid)
            {
                return;
            }
            // Subtracts the cached middle instead, and a middle of exactly 0 skips the work; with
            // a middle of 40, 30 becomes -10.
            if (m_fMiddleValue == 0.0f)
            {
                return;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                SignMid_S();
            }
            else
            {
                SignMid_T();
            }
        }

        private void SignMid_S()
        {
            int i, j;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    m_faBigArray[j][i] = m_faBigArray[j][i] - m_fMiddleValue;
                }
            }
        }

        private void SignMid_T()
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TSignMid[] cThread = new TSignMid[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TSignMid();
                cThread[iI].Datamap = this;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        //-------------------------------------------------------------------------------------------------------
        //Method: ZeroLow
        //-------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Can adjust float datamaps to zero. Must always recalculate low.
        /// </summary>
        public void ZeroLow()
        {
            // Shifts every sample so the cached low moves to 0: a low of 12 subtracts 12, and a
            // low of -8 adds 8. The cached properties are not refreshed, so the low must be
            // current on entry and recalculated afterwards.
            if (!m_nIsValid) { return; }
            if (m_fLowValue == 0.0f) { return; }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength)) { ZeroLow_S(); }
            else { ZeroLow_T(); }
        }

        private void ZeroLow_S()
        {
            int i, j;
            float fValue = m_fLowValue;

            // Subtracting a positive low and adding the magnitude of a negative low both amount to
            // subtracting the low.
            if (fValue > 0.0f)
            {
                for (j = 0; j < m_iLength; j++)
                {
                    for (i = 0; i < m_iWidth; i++)
                    {
                        m_faBigArray[j][i] = m_faBigArray[j][i] - fValue;
                    }
                }
                return;
            }

            fValue = Math.Abs(fValue);

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    m_faBigArray[j][i] = m_faBigArray[j][i] + fValue;
                }
            }
        }

        /// <summary>
        /// Executes threaded ZeroLow instructions.
        /// </summary>
        private void ZeroLow_T()
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TZeroLow[] cThread = new TZeroLow[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TZeroLow();
                cThread[iI].Datamap = this;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }


        //-------------------------------------------------------------------------------------------------
        //Method: Paste
        //-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Paste the datamap into the destination datamap additively.
        /// </summary>
        /// <param name="iDestinationX">The Destination x.</param>
        /// <param name="iDestinationY">The Destination y.</param>
        /// <param name="cDestinationDatamap">The Destination datamap.</param>
        /// <returns>Did the Paste succeed.</returns>
        public bool PasteAdditive(int iDestinationX, int iDestinationY, Datamap cDestinationDatamap)
        {
            // Adds the whole of this map onto the destination with its top-left at the given
            // corner.
            if (!m_nIsValid)
            {
                return false;
            }
            if (cDestinationDatamap == null)
            {
                return false;
            }
            if (!cDestinationDatamap.IsValid)
            {
                return false;
            }

            int i, j;
            float fValue, fSourceValue;
            int iI, iJ;
            int iDestinationWidth = cDestinationDatamap.Width;
            int iDestinationLength = cDestinationDatamap.Length;

            float[][] faDestinationArray = cDestinationDatamap.Array;

            iJ = iDestinationY;
            for (j = 0; j < m_iLength; j++)
            {
                iI = iDestinationX;
                for (i = 0; i < m_iWidth; i++)
                {
                    // Samples that would land outside the destination are skipped, so negative or
                    // partly outside offsets are allowed.
                    if (iI >= 0 && iI < iDestinationWidth && iJ >= 0 && iJ < iDestinationLength)
                    {
                        fSourceValue = m_faBigArray[j][i];
                        // A destination of 70 plus a source of 45 gives 115, stored as 100. The
                        // destination's cached properties are not refreshed.
                        fValue = faDestinationArray[iJ][iI] + fSourceValue;

                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }

                        faDestinationArray[iJ][iI] = fValue;
                    }
                    iI++;
                }
                iJ++;
            }

            return true;
        }


        //-------------------------------------------------------------------------------------------------
        //Method: Paste
        //-------------------------------------------------------------------------------------------------
        /// <summary>
        /// Paste the datamap into the destination datamap with a blend mask datamap.
        /// </summary>
        /// <param name="iDestinationX">The Destination x.</param>
        /// <param name="iDestinationY">The Destination y.</param>
        /// <param name="fSourceOffsetY">The offset added to the source values.</param>
        /// <param name="cDestinationDatamap">The Destination datamap.</param>
        /// <param name="cBlendMask">the Blend Mask datamap.</param>
        /// <returns></returns>
        public bool PasteWithBlendMask(int iDestinationX, int iDestinationY, float fSourceOffsetY, Datamap cDestinationDatamap, Datamap cBlendMask)
        {
            if (!m_nIsValid)
            {
                return false;
            }

            if (cDestinationDatamap == null)
            {
                return false;
            }
            if (!cDestinationDatamap.IsValid)
            {
                return false;
            }

            if (cBlendMask == null)
            {
                return false;
            }
            if (!cBlendMask.IsValid)
            {
                return false;
            }
            // The mask must match this map's size, not the destination's, because it supplies one
            // weight per source sample.
            if (cBlendMask.Width != m_iWidth)
            {
                return false;
            }
            if (cBlendMask.Length != m_iLength)
            {
                return false;
            }

            int i, j;
            float fValue, fSourceValue, fDestinationValue, fMask, fMaskInverted, fMaskScalar;
            int iI, iJ;
            int iDestinationWidth = cDestinationDatamap.Width;
            int iDestinationLength = cDestinationDatamap.Length;

            float[][] faDestinationArray = cDestinationDatamap.Array;
            float[][] faMask = cBlendMask.Array;

            iJ = iDestinationY;
            for (j = 0; j < m_iLength; j++)
            {
                iI = iDestinationX;
                for (i = 0; i < m_iWidth; i++)
                {
                    if (iI >= 0 && iI < iDestinationWidth && iJ >= 0 && iJ < iDestinationLength)
                    {
                        fSourceValue = m_faBigArray[j][i];

                        fMask = faMask[j][i];
                        fDestinationValue = faDestinationArray[iJ][iI];

                        // The offset is applied before weighting, and a negative result is floored
                        // at 0; the upper clamp comes after blending.
                        fSourceValue = fSourceValue + fSourceOffsetY;
                        if (fSourceValue < 0.0f)
                        {
                            fSourceValue = 0.0f;
                        }

                        // The mask's absolute value is scaled to a weight from 0 to 1. A mask of
                        // 75 gives 0.75, blending a source of 40 and a destination of 80 into 30
                        // plus 20, which is 50; a mask of 0 keeps the destination.
                        fMask = Math.Abs(fMask) * TO_FLOATINGPOINT_SCALAR;    // TO_FLOATINGPOINT_SCALAR = 1f / 100.0f
                        fMaskScalar = fMask;
                        fMaskInverted = 1.0f - fMask;

                        fSourceValue = fSourceValue * fMaskScalar;
                        fDestinationValue = fDestinationValue * fMaskInverted;
                        fValue = fSourceValue + fDestinationValue;

                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }

                        faDestinationArray[iJ][iI] = fValue;
                    }
                    iI++;
                }
                iJ++;
            }

            return true;
        }

        //-------------------------------------------------------------------------------------------------
        //Method: Read Array
        //-------------------------------------------------------------------------------------------------
        public void ReadArray(BinaryReader binaryReader)
        {
            // Reads Width times Length floats from the current position into the existing array,
            // clamping each into 0 to 100. The map must already have the right dimensions.
            if (!m_nIsValid)
            {
                return;
            }
            if (binaryReader == null)
            {
                return;
            }

            int i, j;
            float fValue;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fValue = binaryReader.ReadSingle();
                    if (fValue < 0.0f)
                    {
                        fValue = 0.0f;
                    }
                    if (fValue > 100.0f)
                    {
                        fValue = 100.0f;
                    }
                    m_faBigArray[j][i] = fValue;
                }
            }

            // The refresh covers low, high, middle and range; mean, median and mode are left as
            // they were.
            CalculateProperties();
        }


        //-------------------------------------------------------------------------------------------------
        // Configuration for file save In/Out.
        //-------------------------------------------------------------------------------------------------

        /// Used by Datamap WriteBlock Pad method to write a pad before the finished byte count.
        public long DatamapPadByteCount
        {
            get
            {
                // The pad is the distance from SizeInBytes up to Numberx.RoundUp(SizeInBytes, 16).
                // WriteBlock writes that many bytes after the samples and stores the count so that
                // ReadBlock can skip them.
                long lResult = Numberx.RoundUp(SizeInBytes, 16);
                if (lResult == 0)
                {
                    return 0;
                }
                else
                {
                    return lResult - SizeInBytes;
                }
            }
        }

        public string FileBlockName
        {
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        public long FileBlockSize
        {
            get
            {
                // The total written for the block: the fixed part plus the samples plus the pad.
                return FILE_BLOCK_SIZE + SizeInBytes + DatamapPadByteCount;
            }
        }

        public uint FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }

        //Class members.
        private const string FILE_BLOCK_NAME = "DatamapBase";
        /// <summary>
        /// ReadBlock accepts only this exact version value.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;

        private const long FILE_BLOCK_SIZE = 208;

        /// <summary>
        /// Width and length (4 bytes each), size (8 bytes) and seven floats (28 bytes) make 44
        /// bytes; the 4 padding bytes that follow are written and skipped separately.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 44;
        private const int FILE_BLOCK_PROPERTIES_PADDING = 4;

        /// <summary>
        /// Counts the same ten values: width, length, size and the seven cached values.
        /// </summary>
        private const int PROPERTIES_COUNT = 10;
        /// <summary>
        /// Fixed lengths of the name and comment text fields in the block.
        /// </summary>
        private const int DATAMAP_NAME_LENGTH = 32;
        private const int DATAMAP_COMMENT_LENGTH = 32;

        private const string FILE_DATAMAP_DATA = "DATAMAP->>>>>>>>"; //16
        /// <summary>
        /// The marker that opens the sample data is 16 characters long. The size and pad counts
        /// that follow it are 8 bytes each.
        /// </summary>
        private const int FILE_DATAMAP_DATA_LENGTH = 16;
        private const int FILE_DATAMAP_SIZEINBYTES_LENGTH = 8;
        private const int FILE_DATAMAP_PADDING_LENGTH = 8;


        /// <summary>
        /// Loads the datamap block from the BinaryReader.
        /// </summary>
        /// <param name="binaryReader">The Binary reader.</param>
        /// <returns>If the method succeeded.</returns>
        public bool ReadBlock(BinaryReader binaryReader)
        {
            // Reads fields in exactly the order WriteBlock writes them. A mismatch in the start
            // fields, the version or the data marker returns false, possibly after some fields
            // have already been overwritten.
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader))
            {
                return false;
            }

            //Read the Datamap Properties.
            FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, out uint iVersion);
            // Any version other than FILE_BLOCK_VERSION stops the read here.
            if (iVersion != FILE_BLOCK_VERSION)
            {
                return false;
            }

            // The name and comment replace the in-memory ones before any later check can fail.
            m_zDatamapName = FileIO.Binary.ReadString(binaryReader, DATAMAP_NAME_LENGTH);
            m_zDatamapComment = FileIO.Binary.ReadString(binaryReader, DATAMAP_COMMENT_LENGTH);

            // The header overwrites the dimension and statistic fields directly, before an array
            // of that shape exists.
            m_iWidth = binaryReader.ReadInt32();
            m_iLength = binaryReader.ReadInt32();
            m_lSize = binaryReader.ReadInt64();

            m_fLowValue = binaryReader.ReadSingle();
            m_fMiddleValue = binaryReader.ReadSingle();
            m_fHighValue = binaryReader.ReadSingle();
            m_fDataRange = binaryReader.ReadSingle();

            m_fMeanValue = binaryReader.ReadSingle();
            m_fMedianValue = binaryReader.ReadSingle();
            m_fModeValue = binaryReader.ReadSingle();

            _ = binaryReader.ReadBytes(FILE_BLOCK_PROPERTIES_PADDING);
            // Clamps the header's dimensions to 2 to 1,000,000, recomputes the size from them and
            // clamps every statistic into 0 to 100.
            ValidateProperties();

            //Read the Datamap.
            string zFileDatamapData = FileIO.Binary.ReadString(binaryReader, FILE_DATAMAP_DATA_LENGTH);
            // The marker must match exactly before any sample is read.
            if (!String.Equals(FILE_DATAMAP_DATA, zFileDatamapData))
            {
                return false;
            }
            // The stored byte count is read and discarded, because the size follows from the
            // dimensions; the pad count is kept so the pad can be skipped after the samples.
            _ = FileIO.Binary.ReadBigEndianInt64(binaryReader);
            long lPadBytes = FileIO.Binary.ReadBigEndianInt64(binaryReader);

            // The header has already replaced width and length, so the current array shape is
            // checked directly; a mismatch forces a fresh allocation.
            if (m_faBigArray == null || m_faBigArray.Length != m_iLength || m_faBigArray[0]?.Length != m_iWidth)
            {
                // Clearing the flag sends Allocate down its fresh-array path without calling
                // Release, which would otherwise reset the header fields just read.
                m_nIsValid = false;
            }
            // Allocate also zeroes low and high, so the header's low, middle, high and range are
            // replaced by Clamp and CalculateProperties below, while mean, median and mode from
            // the header stay.
            if (!Allocate(m_iWidth, m_iLength))
            {
                return false;
            }

            for (int j = 0; j < m_iLength; j++)
            {
                for (int i = 0; i < m_iWidth; i++)
                {
                    m_faBigArray[j][i] = binaryReader.ReadSingle();
                }
            }
            // Raw samples from the file are clamped into 0 to 100, and Clamp itself recalculates
            // the properties.
            Clamp();
            CalculateProperties();
            // The pad count is cast to int for ReadBytes.
            _ = binaryReader.ReadBytes((int)lPadBytes);
            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                return false;
            }
            return true;
        }

        private void ValidateProperties()
        {
            // Keeps header values usable before allocation: a width of 0 becomes 2 and 5,000,000
            // becomes 1,000,000.
            m_iWidth = Numberx.Clamp(m_iWidth, 2, 1000000);
            m_iLength = Numberx.Clamp(m_iLength, 2, 1000000);
            if (m_lSize != ((long)m_iWidth * (long)m_iLength))
            {
                m_lSize = ((long)m_iWidth * (long)m_iLength);
            }

            // A statistic outside 0 to 100, such as -3 or 250, is pulled to the nearest bound.
            m_fLowValue = Numberx.Clamp(m_fLowValue, MINIMUM_VALUE, MAXIMUM_VALUE);
            m_fMiddleValue = Numberx.Clamp(m_fMiddleValue, MINIMUM_VALUE, MAXIMUM_VALUE);
            m_fHighValue = Numberx.Clamp(m_fHighValue, MINIMUM_VALUE, MAXIMUM_VALUE);
            m_fDataRange = Numberx.Clamp(m_fDataRange, MINIMUM_VALUE, MAXIMUM_VALUE);

            m_fMeanValue = Numberx.Clamp(m_fMeanValue, MINIMUM_VALUE, MAXIMUM_VALUE);
            m_fMedianValue = Numberx.Clamp(m_fMedianValue, MINIMUM_VALUE, MAXIMUM_VALUE);
            m_fModeValue = Numberx.Clamp(m_fModeValue, MINIMUM_VALUE, MAXIMUM_VALUE);
        }

        /// <summary>
        /// Takes the datamap and applies it to the gray color components of the BGRA32 image.
        /// </summary>
        /// <param name="baByteArray"></param>
        /// <param name="iStride"></param>
        /// <param name="eColorComponent"></param>
        public void ToBGRA32(byte[] baByteArray, int iStride, ColorComponents.EColorComponent eColorComponent)
        {
            // Writes one 8-bit value per sample into an existing BGRA32 buffer with the given
            // stride; ColorComponents chooses which channels receive it. Empty input, a zero
            // stride or an unallocated map returns without writing.
            if (baByteArray == null)
            {
                return;
            }
            if (baByteArray.Length == 0)
            {
                return;
            }
            if (iStride == 0)
            {
                return;
            }
            if (!m_nIsValid)
            {
                return;
            }
            // Maps with more than MAXIMUM_ARRAY_INDEX samples are skipped.
            if (m_lSize > MAXIMUM_ARRAY_INDEX)
            {
                return;
            }


            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                ToBGRA32_S(baByteArray, iStride, eColorComponent);
            }
            else
            {
                ToBGRA32_T(baByteArray, iStride, eColorComponent);
            }
        }

        private void ToBGRA32_S(byte[] baByteArray, int iStride, ColorComponents.EColorComponent eColorComponent)
        {
            int iValue;
            int iIndex, iI, iJ;

            for (iJ = 0; iJ < m_iLength; iJ++)
            {
                for (iI = 0; iI < m_iWidth; iI++)
                {
                    // 40 times 2.55 plus 0.5 truncates to 102. The int result is clamped to 0 to
                    // 255 before the byte cast, so out-of-range samples saturate instead of
                    // wrapping.
                    iValue = (int)(m_faBigArray[iJ][iI] * TO_8BIT_SCALAR + 0.5f);
                    if (iValue < 0)
                    {
                        iValue = 0;
                    }
                    if (iValue > 255)
                    {
                        iValue = 255;
                    }
                    // Rows start every iStride bytes and each pixel takes 4, so the stride must be
                    // at least Width times 4.
                    iIndex = iJ * iStride + iI * 4;
                    ColorComponents.WriteColorToByteArrayBGRA32(baByteArray, iIndex, (byte)iValue, eColorComponent);
                }
            }
        }

        private void ToBGRA32_T(byte[] baByteArray, int iStride, ColorComponents.EColorComponent eColorComponent)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TToBGRA32[] cThread = new TToBGRA32[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TToBGRA32();
                cThread[iI].Datamap = this;
                // Every worker shares the one byte buffer but writes only the rows of its own
                // strip.
                cThread[iI].ByteArray = baByteArray;
                cThread[iI].Stride = iStride;
                cThread[iI].ColorComponent = eColorComponent;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        /// <summary>
        /// Creates a bitmap from the datamap's range, and saves it to disk.
        /// </summary>
        /// <param name="zFilespec">The Source location.</param>
        /// <param name="iTextureWidth">The Width of the new bitmap.</param>
        /// <param name="iTextureHeight">The Height of the new bitmap.</param>
        /// <returns>Returns if the operation was successful.</returns>
        public bool ToBitmap(string zFilespec, int iTextureWidth, int iTextureHeight)
        {
            // Texture sizes above 16384 on either side are refused.
            bool nResample = false;
            Datamap cDatamap = new Datamap();
            if (iTextureWidth > 16384)
            {
                return false;
            }
            if (iTextureHeight > 16384)
            {
                return false;
            }

            // Any difference from the map's own size makes the method resample; otherwise the
            // temporary map is a clone.
            if (iTextureWidth != m_iWidth || iTextureHeight != m_iLength)
            {
                nResample = true;
            }

            Bitmap cBitmap = Bitmapx.NewBitmap(iTextureWidth, iTextureHeight, PixelFormat.Format32bppArgb);
            if (cBitmap == null)
            {
                return false;
            }

            if (!nResample)
            {
                cDatamap.Clone(this);
            }
            else
            {
                Modifier.Resample cResample = new Modifier.Resample();
                // The texture height becomes the temporary map's length, and the resample fills it
                // at high quality.
                cDatamap.Allocate(iTextureWidth, iTextureHeight);
                cResample.Execute(this, cDatamap, Modifier.Resample.EQuality.High, null);
            }

            Material.Colorset cColorset = new Material.Colorset();
            // Renders with the Earth colourset and autorange, so the map's own low to high spans
            // the whole colourset.
            cColorset.Create(Material.Colorset.EName.Earth, true);
            _ = cDatamap.ToBitmap(cBitmap, cColorset, true, false);

            // The backup result is ignored, and the bitmap is saved either way.
            _ = Filex.CreateFileBackup(zFilespec);
            cBitmap.Save(zFilespec);
            // The temporary datamap and the bitmap are released on both size paths.
            cDatamap.Release();

            Bitmapx.Dispose(ref cBitmap);
            return true;
        }

        public bool ToBitmap(Bitmap cBitmap, Material.Colorset cColorset, bool nIsAutoRange, bool nIsGrayscale)
        {
            // The bitmap must be 32 bits per pixel and exactly Width by Length, because a tightly
            // packed buffer of Width times 4 bytes per row is copied straight from its first scan
            // line.
            if (cBitmap == null)
            {
                return false;
            }
            if (!m_nIsValid)
            {
                return false;
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                return ToBitmap_S(cBitmap, cColorset, nIsAutoRange, nIsGrayscale);
            }
            else
            {
                return ToBitmap_T(cBitmap, cColorset, nIsAutoRange, nIsGrayscale);
            }
        }

        private bool ToBitmap_S(Bitmap cBitmap, Material.Colorset cColorset, bool nIsAutoRange, bool nIsGrayscale)
        {
            // Without a colourset, colour mode falls back to autoranged grayscale.
            if (!nIsGrayscale && cColorset == null)
            {
                nIsAutoRange = true;
                nIsGrayscale = true;
            }

            int i, j, c, k;
            float fValue;
            uint iColor;
            byte[] baArray;

            float fAutoScaler = AutorangeColorsetScalar;
            float fGSScalar = AutorangeGrayscaleScalar;
            // Four bytes per pixel in blue, green, red, alpha order; the size is computed in int.
            int iArraySizeInBytes = m_iWidth * m_iLength * 4;

            try
            {
                baArray = new byte[iArraySizeInBytes];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            if (!nIsGrayscale)
            {
                j = 0;

                for (c = 0; c < m_iLength; c++)
                {
                    for (i = 0; i < m_iWidth; i++)
                    {
                        fValue = m_faBigArray[c][i];
                        if (!nIsAutoRange)
                        {
                            // Fixed mode maps 0 to 100 onto colourset indices 0 to 65535: 50 gives
                            // about 32768 after rounding.
                            fValue = fValue * TO_16BIT_SCALAR;
                        }
                        else
                        {
                            // Autorange maps the cached low to index 0 and the cached high to
                            // 65535, so the cached properties must be current.
                            fValue = fValue - m_fLowValue;
                            fValue = fValue * fAutoScaler;
                        }
                        k = (int)(fValue + 0.5f);

                        iColor = cColorset.ColorARGB(k); //We need Bitmapx ARGB VALUE FOR TEXTURE NOT Colorx.ARGB VALUE.

                        baArray[j] = Colorx.GetARGBComponentB(iColor);
                        j++;

                        baArray[j] = Colorx.GetARGBComponentG(iColor);
                        j++;

                        baArray[j] = Colorx.GetARGBComponentR(iColor);
                        j++;

                        // Alpha is always 255, so every pixel is fully opaque.
                        baArray[j] = (byte)0xFF;
                        j++;
                    }
                }
            }
            else
            {
                j = 0;

                for (c = 0; c < m_iLength; c++)
                {
                    for (i = 0; i < m_iWidth; i++)
                    {
                        fValue = m_faBigArray[c][i];
                        if (!nIsAutoRange)
                        {
                            // Fixed grayscale: 40 gives 102 plus 0.5, truncated to 102. Autorange
                            // stretches low..high onto 0 to 255 through the grayscale scalar.
                            fValue = fValue * TO_8BIT_SCALAR;
                        }
                        else
                        {
                            fValue = fValue - m_fLowValue;
                            fValue = fValue * fGSScalar;
                        }

                        k = (int)(fValue + 0.5f);

                        baArray[j] = (byte)k;
                        j++;

                        baArray[j] = (byte)k;
                        j++;

                        baArray[j] = (byte)k;
                        j++;

                        baArray[j] = (byte)0xFF;
                        j++;
                    }
                }
            }

            BitmapData cBitmapData = null;
            try
            {
                Rectangle cRectangle = new Rectangle(0, 0, m_iWidth, m_iLength);
                // The lock spans the map's size, and Marshal.Copy writes the buffer contiguously
                // from the first scan line.
                cBitmapData = cBitmap.LockBits(cRectangle, ImageLockMode.WriteOnly, cBitmap.PixelFormat);
                nint iPointer = cBitmapData.Scan0;
                Marshal.Copy(baArray, 0, iPointer, iArraySizeInBytes);
                return true;
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Bitmap, MethodBase.GetCurrentMethod(), Resources.z_BitmapRenderWarning_EventLog);
                return false;
            }
            finally
            {
                // UnlockBits runs whenever the lock was taken, including after a failed copy.
                if (cBitmapData != null)
                {
                    cBitmap.UnlockBits(cBitmapData);
                }
            }
        }

        private bool ToBitmap_T(Bitmap cBitmap, Material.Colorset cColorset, bool nIsAutoRange, bool nIsGrayscale)
        {
            if (!nIsGrayscale && cColorset == null)
            {
                nIsAutoRange = true;
                nIsGrayscale = true;
            }

            int i, j, c, k;
            float fValue;
            uint iColor;
            byte[] baArray;

            float fAutoScaler = AutorangeColorsetScalar;
            float fGSScalar = AutorangeGrayscaleScalar;
            int iArraySizeInBytes = m_iWidth * m_iLength * 4;

            try
            {
                baArray = new byte[iArraySizeInBytes];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            // Only the grayscale path is split into strips; the colour path below is the same
            // single loop as in ToBitmap_S.
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            if (!nIsGrayscale)
            {
                j = 0;

                for (c = 0; c < m_iLength; c++)
                {
                    for (i = 0; i < m_iWidth; i++)
                    {
                        fValue = m_faBigArray[c][i];
                        if (!nIsAutoRange)
                        {
                            fValue = fValue * TO_16BIT_SCALAR;
                        }
                        else
                        {
                            fValue = fValue - m_fLowValue;
                            fValue = fValue * fAutoScaler;
                        }
                        k = (int)(fValue + 0.5f);

                        iColor = cColorset.ColorARGB(k); //We need Bitmapx ARGB VALUE FOR TEXTURE NOT Colorx.ARGB VALUE.

                        baArray[j] = Colorx.GetARGBComponentB(iColor);
                        j++;

                        baArray[j] = Colorx.GetARGBComponentG(iColor);
                        j++;

                        baArray[j] = Colorx.GetARGBComponentR(iColor);
                        j++;

                        baArray[j] = (byte)0xFF;
                        j++;
                    }
                }
            }
            else
            {
                // Each TToBitmapGray receives the raw array, the width, the low and the scalar
                // rather than the datamap, and fills its own byte range of the shared buffer.
                TToBitmapGray[] cThread = new TToBitmapGray[iThreadCount];

                for (i = 0; i < iThreadCount; i++)
                {
                    cThread[i] = new TToBitmapGray();
                    cThread[i].Array = m_faBigArray;
                    cThread[i].ArrayWidth = m_iWidth;
                    cThread[i].ArrayLowValue = m_fLowValue;
                    cThread[i].ByteArray = baArray;
                    cThread[i].IsAutoRange = nIsAutoRange;
                    cThread[i].GSScalar = fGSScalar;
                    cThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                    cThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                }
                for (i = 0; i < iThreadCount; i++)
                {
                    cThread[i].Thread.Start();
                }
                for (i = 0; i < iThreadCount; i++)
                {
                    cThread[i].Thread.Join();
                }
            }

            BitmapData cBitmapData = null;
            try
            {
                Rectangle cRectangle = new Rectangle(0, 0, m_iWidth, m_iLength);
                cBitmapData = cBitmap.LockBits(cRectangle, ImageLockMode.WriteOnly, cBitmap.PixelFormat);
                nint iPointer = cBitmapData.Scan0;
                Marshal.Copy(baArray, 0, iPointer, iArraySizeInBytes);

                return true;
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Bitmap, MethodBase.GetCurrentMethod(), Resources.z_BitmapRenderWarning_EventLog);
                return false;
            }
            finally
            {
                if (cBitmapData != null)
                {
                    cBitmap.UnlockBits(cBitmapData);
                }
            }
        }

        public bool ToBitmap(ref Bitmap cBitmap, Material.Colorset cColorset, bool nIsAutoRange, bool nIsGrayscale)
        {
            // Builds the pixels the same way as ToBitmap_S, then replaces the caller's bitmap with
            // a new Width by Length 32-bit ARGB bitmap.
            if (!m_nIsValid)
            {
                return false;
            }

            if (!nIsGrayscale && cColorset == null)
            {
                nIsAutoRange = true;
                nIsGrayscale = true;
            }

            int i, j, c, k;
            float fValue;
            uint iColor;
            byte[] baArray;

            float fAutoScaler = AutorangeColorsetScalar;
            float fGSScalar = AutorangeGrayscaleScalar;
            int iArraySizeInBytes = m_iWidth * m_iLength * 4;

            try
            {
                baArray = new byte[iArraySizeInBytes];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            //Scale the datamap into bitmap, using the required method.
            if (!nIsGrayscale)
            {
                j = 0;

                for (c = 0; c < m_iLength; c++)
                {
                    for (i = 0; i < m_iWidth; i++)
                    {
                        fValue = m_faBigArray[c][i];
                        if (!nIsAutoRange)
                        {
                            fValue = fValue * TO_16BIT_SCALAR;
                        }
                        else
                        {
                            fValue = fValue - m_fLowValue;
                            fValue = fValue * fAutoScaler;
                        }
                        k = (int)(fValue + 0.5f);

                        iColor = cColorset.ColorARGB(k); //We need Bitmapx ARGB VALUE FOR TEXTURE NOT Colorx.ARGB VALUE.

                        baArray[j] = Colorx.GetARGBComponentB(iColor);
                        j++;

                        baArray[j] = Colorx.GetARGBComponentG(iColor);
                        j++;

                        baArray[j] = Colorx.GetARGBComponentR(iColor);
                        j++;

                        baArray[j] = (byte)0xFF;
                        j++;
                    }
                }
            }
            else
            {
                j = 0;

                for (c = 0; c < m_iLength; c++)
                {
                    for (i = 0; i < m_iWidth; i++)
                    {
                        fValue = m_faBigArray[c][i];
                        if (!nIsAutoRange)
                        {
                            fValue = fValue * TO_8BIT_SCALAR;
                        }
                        else
                        {
                            fValue = fValue - m_fLowValue;
                            fValue = fValue * fGSScalar;
                        }

                        k = (int)(fValue + 0.5f);

                        baArray[j] = (byte)k;
                        j++;

                        baArray[j] = (byte)k;
                        j++;

                        baArray[j] = (byte)k;
                        j++;

                        baArray[j] = (byte)0xFF;
                        j++;
                    }
                }
            }

            // The caller's previous bitmap is disposed before the new one is built.
            if (cBitmap != null)
            {
                cBitmap.Dispose();
            }
            try
            {
                // Pinning keeps the buffer in place while a bitmap wraps its address.
                GCHandle cGCHandle = GCHandle.Alloc(baArray, GCHandleType.Pinned);
                nint iPointer = Marshal.UnsafeAddrOfPinnedArrayElement(baArray, 0);

                // This constructor wraps the buffer rather than copying it, with a stride of width
                // * 4.
                // The wrapping bitmap is copied into one that owns its pixels before the pin ends.
                using (Bitmap cWrapped = new Bitmap(m_iWidth, m_iLength, m_iWidth * 4, PixelFormat.Format32bppArgb, iPointer))
                {
                    cBitmap = new Bitmap(cWrapped);
                }
                // The pin is released only after the owning copy exists and the wrapper has been
                // disposed, so the wrapped pixels cannot move while in use.
                cGCHandle.Free();


                return true;
            }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Bitmap, MethodBase.GetCurrentMethod(), Resources.z_BitmapRenderWarning_EventLog);
                return false;
            }
        }

        /// <summary>
        /// Takes the datamap and creates a gray scale bitmap array with it.
        /// </summary>
        /// <param name="baDestinationBitmapArray">the destination array where the Bitmap will be stored.</param>
        public void ToBitmapArray(byte[] baDestinationBitmapArray)
        {
            // Delegates with a fixed range of 0 to 100 rather than the cached low and high;
            // Bitmapx decides how the destination is filled.
            if (baDestinationBitmapArray == null)
            {
                return;
            }
            if (!m_nIsValid)
            {
                return;
            }

            //Write the grayscale into the array.
            Bitmapx.ArrayToBitmapArray(m_faBigArray, m_iWidth, m_iLength, 0.0f, 100.0f, baDestinationBitmapArray);
        }


        /// <summary>
        /// Takes two dimensional datamap, and converts it to a faDestinatination float array one dimensionally.
        /// </summary>
        /// <param name="faDestination">The destination datamap array.</param>
        public void ToFloatArray(float[] faDestination)
        {
            // The destination must hold exactly Size floats; anything else returns without
            // writing.
            if (faDestination == null)
            {
                return;
            }
            if (faDestination.Length == 0)
            {
                return;
            }
            if (!m_nIsValid)
            {
                return;
            }

            if (m_lSize != faDestination.Length)
            {
                return; //This would indicate a corrupted array.
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                ToFloatArray_S(faDestination);
            }
            else
            {
                ToFloatArray_T(faDestination);
            }
        }

        private void ToFloatArray_S(float[] faDestination)
        {
            int iIndex, iI, iJ;
            float fValue;

            for (iJ = 0; iJ < m_iLength; iJ++)
            {
                for (iI = 0; iI < m_iWidth; iI++)
                {
                    fValue = m_faBigArray[iJ][iI];
                    // Row-major: element iJ times Width plus iI holds row iJ, column iI, written
                    // without change.
                    iIndex = iJ * m_iWidth + iI;
                    faDestination[iIndex] = fValue;
                }
            }
        }

        private void ToFloatArray_T(float[] faDestination)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TToFloatArray[] cThread = new TToFloatArray[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TToFloatArray();
                cThread[iI].Datamap = this;
                cThread[iI].FArray = faDestination;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        /// <summary>
        /// Takes two dimensional datamap, and converts it to a faDestinatination float array one dimensionally, with no negative low values.
        /// </summary>
        /// <param name="faDestination">The destination datamap array.</param>
        public void ToFloatArrayZero(float[] faDestination)
        {
            // Writes each sample minus the cached low, so with a low of 20 a sample of 35 is
            // written as 15; FromFloatArrayZero adds the low back.
            if (faDestination == null)
            {
                return;
            }
            if (faDestination.Length == 0)
            {
                return;
            }
            if (!m_nIsValid)
            {
                return;
            }

            if (m_lSize != faDestination.Length)
            {
                return; //This would indicate a corrupted array.
            }

            if (!Scaling.DoUseThreadMethod(m_iWidth, m_iLength))
            {
                ToFloatArrayZero_S(faDestination);
            }
            else
            {
                ToFloatArrayZero_T(faDestination);
            }
        }

        private void ToFloatArrayZero_S(float[] faDestination)
        {
            int iIndex, iI, iJ;
            float fValue;

            for (iJ = 0; iJ < m_iLength; iJ++)
            {
                for (iI = 0; iI < m_iWidth; iI++)
                {
                    iIndex = iJ * m_iWidth + iI;
                    fValue = m_faBigArray[iJ][iI];
                    // The low comes from the cached field, so it must be current for the output to
                    // start at 0.
                    fValue = fValue - m_fLowValue;
                    faDestination[iIndex] = fValue;
                }
            }
        }

        private void ToFloatArrayZero_T(float[] faDestination)
        {
            int iI;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(m_iLength);
            TToFloatArrayZero[] cThread = new TToFloatArrayZero[iThreadCount];
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI] = new TToFloatArrayZero();
                cThread[iI].Datamap = this;
                cThread[iI].FArray = faDestination;
                cThread[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
                cThread[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Start();
            }
            for (iI = 0; iI < iThreadCount; iI++)
            {
                cThread[iI].Thread.Join();
            }
        }

        /// <summary>
        /// Converts the Datamap to Normalmap, and saves it to a file.
        /// </summary>
        /// <param name="zFilespec">FIle to be written to.</param>
        public bool ToNormalmap(string zFilespec)
        {
            // Sizes above 16384 on either side are refused before any bitmap is created.
            if (m_iWidth > 16384)
            {
                return false;
            }
            if (m_iLength > 16384)
            {
                return false;
            }

            //Create new bitmap.
            Bitmap cNormalmap = Bitmapx.NewBitmap(m_iWidth, m_iLength, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            if (cNormalmap == null)
            {
                return false;
            }

            //Go through Datamapx.CreateNormalmap
            if (!Normalmap.Datamapx.CreateNormalmap(this, ref cNormalmap, true, 1.0f, false, false, false))
            {
                // On failure the bitmap is disposed and nothing is written to disk.
                Bitmapx.Dispose(ref cNormalmap);
                return false;
            }

            //Back up any existing file.
            _ = Filex.CreateFileBackup(zFilespec);

            //Save finished bitmap.
            cNormalmap.Save(zFilespec);

            //Release Bitmap.
            Bitmapx.Dispose(ref cNormalmap);

            return true;
        }


        /// <summary>
        /// Converts the Datamap to Normalmap, and saves it to a file.
        /// </summary>
        /// <param name="zFilespec">FIle to be written to.</param>
        /// <param name="iTextureWidth">The Width of the texture map.</param>
        /// <param name="iTextureHeight">The Height of the texture map.</param>
        public bool ToNormalmap(string zFilespec, int iTextureWidth, int iTextureHeight)
        {
            // Works like the texture overload of ToBitmap: clone or resample into a temporary map,
            // build the normal map from it, back up any existing file and save, then release both.
            bool nResample = false;
            Datamap cDatamap = new Datamap();
            if (iTextureWidth > 16384)
            {
                return false;
            }
            if (iTextureHeight > 16384)
            {
                return false;
            }

            if (iTextureWidth != m_iWidth || iTextureHeight != m_iLength)
            {
                nResample = true;
            }

            //Create new bitmap.
            Bitmap cNormalmap = Bitmapx.NewBitmap(iTextureWidth, iTextureHeight, PixelFormat.Format32bppArgb);
            if (cNormalmap == null)
            {
                return false;
            }

            if (!nResample)
            {
                cDatamap.Clone(this);
            }
            else
            {
                Modifier.Resample cResample = new Modifier.Resample();

                cDatamap.Allocate(iTextureWidth, iTextureHeight);
                // The texture height becomes the temporary map's length; the resample result is
                // not checked.
                _ = cResample.Execute(this, cDatamap, Modifier.Resample.EQuality.High, null);
            }

            //Go through Datamapx.CreateNormalmap
            if (!Normalmap.Datamapx.CreateNormalmap(cDatamap, ref cNormalmap, true, 1.0f, false, false, false))
            {
                cDatamap.Release();
                Bitmapx.Dispose(ref cNormalmap);
                return false;
            }

            //Back up any existing file.
            _ = Filex.CreateFileBackup(zFilespec);

            //Save finished bitmap.
            cNormalmap.Save(zFilespec);
            cDatamap.Release();

            //Release Bitmap.
            Bitmapx.Dispose(ref cNormalmap);

            return true;
        }


        //--------------------------------------------------
        /// <summary>
        /// Scales a datamap altitude to world altitude.
        /// if the value is less than 50 it will be negative. if the value is greater
        /// than 50 it will be a positive.
        /// </summary>
        /// <param name="fDatamapH"></param>
        /// <returns></returns>
        //--------------------------------------------------
        public static float ToWorldH(float fDatamapH)
        {
            // 50 maps to world height 0: with ScaleH 100 and SpacingH 1, a value of 75 gives 25
            // and 25 gives -25.
            float fScalar = TerrainProperties.ScaleH / 100.0f;
            return (fDatamapH - MIDDLE_VALUE) * fScalar * TerrainProperties.SpacingH;
        }





        /// <summary>
        /// Writes the datamap array to a binary file.
        /// </summary>
        /// <param name="binaryWriter">The Binary writer.</param>
        public void WriteArray(BinaryWriter binaryWriter)
        {
            // Raw floats, row by row, with no header: the layout that ReadArray reads back.
            if (!m_nIsValid)
            {
                return;
            }
            if (binaryWriter == null)
            {
                return;
            }

            int i, j;
            float fF;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fF = m_faBigArray[j][i];
                    binaryWriter.Write(fF);
                }
            }
        }


        /// <summary>
        /// Writes all the Datamap file properties, followed by the datamap itself.
        /// </summary>
        /// <param name="binaryWriter">The Binary writer.</param>
        /// <returns>If the operation has suceeded.</returns>
        public bool WriteBlock(BinaryWriter binaryWriter)
        {
            // The block size written first covers the fixed part, the samples and the pad.
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FileBlockSize);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            //Write the Datamap Properties.
            FileIO.Binary.WriteString(binaryWriter, m_zDatamapName, DATAMAP_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDatamapComment, DATAMAP_COMMENT_LENGTH);

            // The field order here must stay in step with ReadBlock, which reads each field back
            // in the same order.
            binaryWriter.Write(m_iWidth);
            binaryWriter.Write(m_iLength);
            binaryWriter.Write(m_lSize);

            binaryWriter.Write(m_fLowValue);
            binaryWriter.Write(m_fMiddleValue);
            binaryWriter.Write(m_fHighValue);
            binaryWriter.Write(m_fDataRange);

            binaryWriter.Write(m_fMeanValue);
            binaryWriter.Write(m_fMedianValue);
            binaryWriter.Write(m_fModeValue);

            // Four padding bytes follow the 44 bytes of numeric properties.
            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PROPERTIES_PADDING);

            //Write the Datamap.
            FileIO.Binary.WriteString(binaryWriter, FILE_DATAMAP_DATA, FILE_DATAMAP_DATA_LENGTH);
            // The byte count and pad count go through the FileIO big-endian helpers, and ReadBlock
            // reads them back with the matching helpers.
            FileIO.Binary.WriteBigEndianInt64(binaryWriter, SizeInBytes);
            FileIO.Binary.WriteBigEndianInt64(binaryWriter, DatamapPadByteCount);

            int i, j;
            float fF;

            for (j = 0; j < m_iLength; j++)
            {
                for (i = 0; i < m_iWidth; i++)
                {
                    fF = m_faBigArray[j][i];
                    binaryWriter.Write(fF);
                }
            }

            // The pad brings the data area up to its rounded size before the end fields.
            FileIO.Binary.WritePadding(binaryWriter, DatamapPadByteCount);
            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
            // Returns true whenever it gets this far; write failures come out as exceptions from
            // the writer.
            return true;
        }



        //-------------------------------------------------------------------------------------------------------
        // Thread Subclasses
        //-------------------------------------------------------------------------------------------------------
        private class TCalculateLowHigh
        {
            /// <summary>
            /// Worker for one row strip of CalculateLowHigh. Its constructor binds a new thread to
            /// Execute; the owner sets the datamap and strip bounds, starts and joins the thread,
            /// then reads Low and High. The other worker classes below follow the same lifecycle.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            /// <summary>
            /// Starting from the opposite float extremes means an empty strip returns values that
            /// never win the merge.
            /// </summary>
            private float m_fLow = float.MaxValue;
            private float m_fHigh = float.MinValue;

            public TCalculateLowHigh()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float Low
            {
                get
                {
                    return m_fLow;
                }
            }

            public float High
            {
                get
                {
                    return m_fHigh;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faBigArray;

                iWidth = m_cDatamap!.Width;
                faBigArray = m_cDatamap.Array;

                // Rows from the strip start up to, but not including, the strip end; other workers
                // own the remaining rows.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faBigArray[j][i];
                        if (fValue < m_fLow)
                        {
                            m_fLow = fValue;
                        }
                        if (fValue > m_fHigh)
                        {
                            m_fHigh = fValue;
                        }
                    }
                }
            }
        }

        private class TCalculateLowHighVoid
        {
            /// <summary>
            /// Same lifecycle as TCalculateLowHigh; it also counts samples at or below VoidValue
            /// and leaves them out of its extremes.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float m_fVoidValue;

            private float m_fLow = float.MaxValue;
            private float m_fHigh = float.MinValue;
            private long m_lVoidCount;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TCalculateLowHighVoid()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float VoidValue
            {
                set
                {
                    m_fVoidValue = value;
                }
            }

            public float Low
            {
                get
                {
                    return m_fLow;
                }
            }

            public float High
            {
                get
                {
                    return m_fHigh;
                }
            }

            public long Count
            {
                get
                {
                    return m_lVoidCount;
                }
            }


            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faBigArray;

                iWidth = m_cDatamap!.Width;
                faBigArray = m_cDatamap.Array;

                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faBigArray[j][i];
                        // A void sample is only counted; continue skips both comparisons.
                        if (fValue <= m_fVoidValue)
                        {
                            m_lVoidCount++;
                            continue;
                        }
                        if (fValue < m_fLow)
                        {
                            m_fLow = fValue;
                        }
                        if (fValue > m_fHigh)
                        {
                            m_fHigh = fValue;
                        }
                    }
                }
            }
        }

        private class TCalculateMean
        {
            /// <summary>
            /// Accumulates its strip's sum in decimal; the owner adds the strip sums and divides
            /// once by the full area.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private decimal m_mSum;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TCalculateMean()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public decimal Sum
            {
                get
                {
                    return m_mSum;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faBigArray;

                iWidth = m_cDatamap!.Width;
                faBigArray = m_cDatamap.Array;

                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faBigArray[j][i];
                        m_mSum = m_mSum + (decimal)fValue;
                    }
                }
            }
        }

        private class TCopyAndAdjust
        {
            /// <summary>
            /// Writes this datamap's strip rows from the same rows of the source plus the amount,
            /// clamped to 0 to 100.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private Datamap? m_cSourceDatamap;
            private float m_fAmount;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TCopyAndAdjust()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public Datamap? SourceDatamap
            {
                set
                {
                    m_cSourceDatamap = value;
                }
            }

            public float AdjustAmount
            {
                set
                {
                    m_fAmount = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float[][] faArray, faSourceArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;
                faSourceArray = m_cSourceDatamap!.Array;

                //copy the arrays with adjustment amount.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        faArray[j][i] = faSourceArray[j][i] + m_fAmount;
                        if (faArray[j][i] < 0.0f)
                        {
                            faArray[j][i] = 0.0f;
                        }
                        if (faArray[j][i] > 100.0f)
                        {
                            faArray[j][i] = 100.0f;
                        }
                    }
                }
            }
        }

        private class TFromFloatArray
        {
            /// <summary>
            /// Fills this datamap's strip rows from a flat row-major array, clamping each value
            /// into 0 to 100.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float[]? m_faFArray;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TFromFloatArray()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float[] FArray
            {
                set
                {
                    m_faFArray = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iIndex, iWidth;
                float fValue;
                float[][] faBigArray;

                //fA = arrays
                faBigArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        // Row-major index into the flat source, using the datamap's width, so with
                        // width 4 row 2 column 1 is element 9.
                        iIndex = j * iWidth + i;
                        fValue = m_faFArray![iIndex];
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faBigArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TFromFloatArrayZero
        {
            /// <summary>
            /// Like TFromFloatArray, but adds the cached low first.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float[]? m_faFArray;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TFromFloatArrayZero()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float[] FArray
            {
                set
                {
                    m_faFArray = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iIndex, iWidth;
                float fValue, fLow;
                float[][] faBigArray;

                //fA = arrays
                faBigArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;
                // The datamap's cached Low is read once at the start, so every row in the strip is
                // shifted by the same amount.
                fLow = m_cDatamap.Low;

                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        iIndex = j * iWidth + i;
                        fValue = m_faFArray![iIndex];
                        fValue = fValue + fLow;
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faBigArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TAddDatamap
        {
            /// <summary>
            /// Adds the second map's strip into the first and records whether any sample there was
            /// clamped.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private Datamap? m_cDatamap2;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;
            private bool m_nIsClipping;

            public TAddDatamap()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public Datamap? Datamap2
            {
                set
                {
                    m_cDatamap2 = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public bool IsClipping
            {
                get
                {
                    return m_nIsClipping;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray1, faArray2;

                //fA = arrays
                faArray1 = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;
                faArray2 = m_cDatamap2!.Array;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray1[j][i];
                        fValue = fValue + faArray2[j][i];
                        // The clipping flag only ever changes from false to true within one run.
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                            m_nIsClipping = true;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                            m_nIsClipping = true;
                        }
                        faArray1[j][i] = fValue;
                    }
                }
            }
        }

        private class TAddValue
        {
            /// <summary>
            /// Adds a constant to the strip, clamping and recording clipping like TAddDatamap.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float m_fValue;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;
            private bool m_nIsClipping;

            public TAddValue()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float Value
            {
                set
                {
                    m_fValue = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public bool IsClipping
            {
                get
                {
                    return m_nIsClipping;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray[j][i];
                        fValue = fValue + m_fValue;
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                            m_nIsClipping = true;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                            m_nIsClipping = true;
                        }
                        faArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TDivideDatamap
        {
            /// <summary>
            /// Divides the strip by the same rows of the second map, clamping to 0 to 100.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private Datamap? m_cDatamap2;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TDivideDatamap()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public Datamap? Datamap2
            {
                set
                {
                    m_cDatamap2 = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray1, faArray2;

                //fA = arrays
                faArray1 = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;
                faArray2 = m_cDatamap2!.Array;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray1[j][i];
                        // As in Divide_S, a zero divisor gives infinity or NaN before the clamp is
                        // applied.
                        fValue = fValue / faArray2[j][i];
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faArray1[j][i] = fValue;
                    }
                }
            }
        }

        private class TDivideValue
        {
            /// <summary>
            /// Divides the strip by a constant and clamps the results.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float m_fValue;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TDivideValue()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float Value
            {
                set
                {
                    m_fValue = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray[j][i];
                        fValue = fValue / m_fValue;
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TMultiplyDatamap
        {
            /// <summary>
            /// Multiplies the strip by the same rows of the second map and clamps the products.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private Datamap? m_cDatamap2;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TMultiplyDatamap()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public Datamap? Datamap2
            {
                set
                {
                    m_cDatamap2 = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray1, faArray2;

                //fA = arrays
                faArray1 = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;
                faArray2 = m_cDatamap2!.Array;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray1[j][i];
                        fValue = fValue * faArray2[j][i];
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faArray1[j][i] = fValue;
                    }
                }
            }
        }

        private class TMultiplyValue
        {
            /// <summary>
            /// Multiplies the strip by a constant and clamps the products.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float m_fValue;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TMultiplyValue()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float Value
            {
                set
                {
                    m_fValue = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray[j][i];
                        fValue = fValue * m_fValue;
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TSubtractDatamap
        {
            /// <summary>
            /// Subtracts the second map's strip and clamps the differences to 0 to 100.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private Datamap? m_cDatamap2;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TSubtractDatamap()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public Datamap? Datamap2
            {
                set
                {
                    m_cDatamap2 = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray1, faArray2;

                //fA = arrays
                faArray1 = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;
                faArray2 = m_cDatamap2!.Array;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray1[j][i];
                        fValue = fValue - faArray2[j][i];
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faArray1[j][i] = fValue;
                    }
                }
            }
        }

        private class TSubtractNoClamp
        {
            /// <summary>
            /// Subtracts a constant with no clamp, so strip values may go below 0.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float m_fValue;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TSubtractNoClamp()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float Value
            {
                set
                {
                    m_fValue = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray[j][i];
                        fValue = fValue - m_fValue;
                        faArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TSubtractValue
        {
            /// <summary>
            /// Subtracts a constant and clamps the differences to 0 to 100.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float m_fValue;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TSubtractValue()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float Value
            {
                set
                {
                    m_fValue = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray[j][i];
                        fValue = fValue - m_fValue;
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TClamp
        {
            /// <summary>
            /// Clamps its strip into 0 to 100 in place.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TClamp()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray[j][i];
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TClampNV
        {
            /// <summary>
            /// Replaces samples at or below NEGATIVE_VALUE with 0 in its strip.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TClampNV()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray[j][i];
                        if (fValue <= NEGATIVE_VALUE)
                        {
                            fValue = 0.0f;
                        }
                        faArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TClear
        {
            /// <summary>
            /// Writes 0 to every sample in its strip.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TClear()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        faArray[j][i] = 0.0f;
                    }
                }
            }
        }

        private class TDeNormalize
        {
            /// <summary>
            /// Applies value times Scalar plus Low to its strip, clamped to 0 to 100; here Low is
            /// the caller's new base, not the datamap's cached low.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float m_fScalar;
            private float m_fLow;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TDeNormalize()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float Scalar
            {
                set
                {
                    m_fScalar = value;
                }
            }

            public float Low
            {
                set
                {
                    m_fLow = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray[j][i];
                        fValue = fValue * m_fScalar;
                        fValue = fValue + m_fLow;
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TFill
        {
            /// <summary>
            /// Writes FillValue, which Fill has already clamped, to every sample in its strip.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float m_fFillValue;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TFill()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float FillValue
            {
                set
                {
                    m_fFillValue = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        faArray[j][i] = m_fFillValue;
                    }
                }
            }
        }

        private class TInvert
        {
            /// <summary>
            /// Mirrors each strip sample against MAXIMUM_VALUE.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TInvert()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float[][] faArray;

                //fA = arrays
                iWidth = m_cDatamap!.Width;
                faArray = m_cDatamap.Array;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        faArray[j][i] = MAXIMUM_VALUE - faArray[j][i];
                    }
                }
            }
        }

        private class TNormalize
        {
            /// <summary>
            /// Receives the precomputed scalar but reads Low from the datamap at the start.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private double m_dScalar;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;


            public TNormalize()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public double Scalar
            {
                set
                {
                    m_dScalar = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                double dValue;
                double dLow;
                float[][] faArray;

                //fA = arrays
                iWidth = m_cDatamap!.Width;
                // This Low is the one Normalize_T refreshed just before starting the threads.
                dLow = m_cDatamap.Low;
                faArray = m_cDatamap.Array;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        dValue = faArray[j][i];

                        dValue = dValue - dLow;
                        dValue = dValue * m_dScalar;

                        if (dValue < 0.0f)
                        {
                            dValue = 0.0f;
                        }
                        if (dValue > 100.0f)
                        {
                            dValue = 100.0f;
                        }
                        faArray[j][i] = (float)dValue;
                    }
                }
            }
        }

        private class TScale
        {
            /// <summary>
            /// Multiplies its strip by Scalar and clamps the products to 0 to 100.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float m_fScalar;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TScale()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float Scalar
            {
                set
                {
                    m_fScalar = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fValue;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faArray[j][i];
                        fValue = fValue * m_fScalar;
                        if (fValue < 0.0f)
                        {
                            fValue = 0.0f;
                        }
                        if (fValue > 100.0f)
                        {
                            fValue = 100.0f;
                        }
                        faArray[j][i] = fValue;
                    }
                }
            }
        }

        private class TSign
        {
            /// <summary>
            /// Subtracts MIDDLE_VALUE from every sample in its strip without clamping.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TSign()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        faArray[j][i] = faArray[j][i] - MIDDLE_VALUE;
                    }
                }
            }
        }

        private class TSignMid
        {
            /// <summary>
            /// Subtracts the datamap's cached middle from its strip without clamping.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TSignMid()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fMiddle;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                // Middle is read once, so every row in the strip is shifted by the same cached
                // value.
                fMiddle = m_cDatamap.Middle;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        faArray[j][i] = faArray[j][i] - fMiddle;
                    }
                }
            }
        }

        private class TZeroLow
        {
            /// <summary>
            /// Shifts its strip so that the datamap's cached low moves to 0.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TZeroLow()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iWidth;
                float fMiddle;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                // The local fMiddle holds the datamap's Low, not its middle.
                fMiddle = m_cDatamap.Low;
                iWidth = m_cDatamap.Width;

                //Low is positive: subtract it.
                if (fMiddle > 0.0f)
                {
                    for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                    {
                        for (i = 0; i < iWidth; i++)
                        {
                            faArray[j][i] = faArray[j][i] - fMiddle;
                        }
                    }
                    return;
                }

                //Low is negative: add its magnitude.
                fMiddle = Math.Abs(fMiddle);

                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        faArray[j][i] = faArray[j][i] + fMiddle;
                    }
                }
            }
        }

        private class TToBGRA32
        {
            /// <summary>
            /// Writes 8-bit values for its strip into the shared BGRA32 buffer through
            /// ColorComponents.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private byte[]? m_baArray;
            private int m_iStride;
            private ColorComponents.EColorComponent m_eColorComponent;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TToBGRA32()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public byte[] ByteArray
            {
                set
                {
                    m_baArray = value;
                }
            }

            public int Stride
            {
                set
                {
                    m_iStride = value;
                }
            }

            public ColorComponents.EColorComponent ColorComponent
            {
                set
                {
                    m_eColorComponent = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int iByteIndex, i, j, iValue, iWidth;
                float[][] faArray;

                //fA = arrays
                faArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                //Main work.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        iValue = (int)(faArray[j][i] * TO_8BIT_SCALAR + 0.5f);
                        if (iValue < 0)
                        {
                            iValue = 0;
                        }
                        if (iValue > 255)
                        {
                            iValue = 255;
                        }
                        // Pixel offset within the shared buffer: rows step by the stride and
                        // pixels by 4 bytes.
                        iByteIndex = j * m_iStride + i * 4;
                        ColorComponents.WriteColorToByteArrayBGRA32(m_baArray, iByteIndex, (byte)iValue, m_eColorComponent);
                    }
                }
            }
        }

        private class TToBitmapGray
        {
            /// <summary>
            /// Unlike the other workers, it holds the raw array, the width and the scaling values
            /// instead of a datamap.
            /// </summary>
            private Thread? m_oThread;
            private float[][]? m_faArray;
            private int m_iWidth;
            private float m_fLowValue;
            private byte[]? m_baArray;
            private bool m_nIsAutoRange;
            private float m_fGSScalar;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TToBitmapGray()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public float[][] Array
            {
                set
                {
                    m_faArray = value;
                }
            }

            public int ArrayWidth
            {
                set
                {
                    m_iWidth = value;
                }
            }

            public float ArrayLowValue
            {
                set
                {
                    m_fLowValue = value;
                }
            }

            public byte[] ByteArray
            {
                set
                {
                    m_baArray = value;
                }
            }

            public bool IsAutoRange
            {
                set
                {
                    m_nIsAutoRange = value;
                }
            }

            public float GSScalar
            {
                set
                {
                    m_fGSScalar = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, c, k, iIndex;
                float fValue;

                // The byte cursor starts after the rows before this strip: width 100 and strip
                // start 25 give 100 times 4 times 25, which is 10,000.
                iIndex = m_iWidth * 4 * m_iStripLineStart;
                for (c = m_iStripLineStart; c < m_iStripLineEnd; c++)
                {
                    for (i = 0; i < m_iWidth; i++)
                    {
                        fValue = m_faArray![c][i];
                        if (!m_nIsAutoRange)
                        {
                            fValue = fValue * TO_8BIT_SCALAR;
                        }
                        else
                        {
                            fValue = fValue - m_fLowValue;
                            fValue = fValue * m_fGSScalar;
                        }
                        // The same rounding as the single-threaded grayscale loop; the byte cast
                        // keeps only the low eight bits of k.
                        k = (int)(fValue + 0.5f);

                        m_baArray![iIndex] = (byte)k;
                        iIndex++;

                        m_baArray[iIndex] = (byte)k;
                        iIndex++;

                        m_baArray[iIndex] = (byte)k;
                        iIndex++;

                        m_baArray[iIndex] = (byte)0xFF;
                        iIndex++;
                    }
                }
            }
        }

        private class TToFloatArray
        {
            /// <summary>
            /// Copies its strip rows into the flat array at row-major positions, without change.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float[]? m_faFArray;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TToFloatArray()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float[] FArray
            {
                set
                {
                    m_faFArray = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iIndex, iWidth;
                float fValue;
                float[][] faBigArray;

                //fA = arrays
                faBigArray = m_cDatamap!.Array;
                iWidth = m_cDatamap.Width;

                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faBigArray[j][i];
                        iIndex = j * iWidth + i;
                        m_faFArray![iIndex] = fValue;
                    }
                }
            }
        }

        private class TToFloatArrayZero
        {
            /// <summary>
            /// Copies its strip into the flat array with the cached low subtracted.
            /// </summary>
            private Thread? m_oThread;
            private Datamap? m_cDatamap;
            private float[]? m_faFArray;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public TToFloatArrayZero()
            {
                m_oThread = new Thread(Execute);
            }

            public Thread? Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap? Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public float[] FArray
            {
                set
                {
                    m_faFArray = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            public void Execute()
            {
                int i, j, iIndex, iWidth;
                float fValue, fLow;
                float[][] faBigArray;

                //fA = arrays
                faBigArray = m_cDatamap!.Array;
                // The cached Low is read once at the start, so every row in the strip is offset by
                // the same amount.
                fLow = m_cDatamap.Low;
                iWidth = m_cDatamap.Width;

                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue = faBigArray[j][i];
                        fValue = fValue - fLow;
                        iIndex = j * iWidth + i;
                        m_faFArray![iIndex] = fValue;
                    }
                }
            }
        }
    }
}
