using System;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Numerics;
using QUAMERA.HMES.DataTypes;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Settings;


namespace QUAMERA.HMES
{
    #region Class Arrayx
    /// <summary>Class with operations for arrays.</summary>
    internal static partial class Arrayx
    {
        #region GetLowHighValues


        /// <summary>
        /// The bounds are inclusive (X1..X2, Y1..Y2) and rows are iWidth apart. The coordinates are
        /// not checked, so out-of-range values throw IndexOutOfRangeException. If X1 &gt; X2 or Y1
        /// &gt; Y2 the loops do nothing and the result is Low = short.MaxValue and High =
        /// short.MinValue while the method still returns true.
        /// </summary>
        public static bool GetLowHighValues(short[] saArray, int iWidth, int iX1, int iY1, int iX2, int iY2, out short sLowValue, out short sHighValue)
        {
            // For a null or empty array both outputs are 0 and the method returns false. Callers
            // must check the result before using the 0s.
            if (IsNullOrEmpty(saArray)) { sLowValue = 0; sHighValue = 0; return false; }

            short sValue;
            // Starting at the opposite extremes lets any first value replace both, so no separate
            // first-element case is needed.
            short sLow = short.MaxValue;
            short sHigh = short.MinValue;

            for (int y = iY1; y <= iY2; y++)
            {
                for (int x = iX1; x <= iX2; x++)
                {
                    sValue = saArray[(y * iWidth) + x];
                    if (sValue < sLow) { sLow = sValue; }
                    if (sValue > sHigh) { sHigh = sValue; }
                }
            }
            sLowValue = sLow;
            sHighValue = sHigh;
            return true;
        }
        #endregion


        #region GetLowValue


        /// <summary>
        /// Returns 0 for a null or empty array, which cannot be told apart from a real low of 0.
        /// </summary>
        public static short GetLowValue(short[] saArray)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }

            short sValue;
            short sLow = short.MaxValue;
            int iLength = saArray.Length;
            for (int i = 0; i < iLength; i++)
            {
                sValue = saArray[i];
                if (sValue < sLow) { sLow = sValue; }
            }
            return sLow;
        }

        /// <summary>
        /// The region bounds are inclusive and unchecked. For an inverted region the loops never
        /// run and short.MaxValue comes back.
        /// </summary>
        public static short GetLowValue(short[] saArray, int iWidth,
            int iX1, int iY1, int iX2, int iY2)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }

            short sValue;
            short sLow = short.MaxValue;

            for (int y = iY1; y <= iY2; y++)
            {
                for (int x = iX1; x <= iX2; x++)
                {
                    sValue = saArray[(y * iWidth) + x];
                    if (sValue < sLow) { sLow = sValue; }
                }
            }
            return sLow;
        }
        #endregion


        #region GetMeanValue


        public static short GetMeanValue(short[] saArray)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }

            // The running sum is held in decimal so that any number of shorts can be added without
            // overflow.
            decimal dbArraySum = 0;
            int iLength = saArray.Length;

            for (int i = 0; i < iLength; i++)
            {
                dbArraySum = dbArraySum + (decimal)saArray[i];
            }
            // The decimal division is then cast to short, which truncates toward zero, e.g. 7 / 2
            // gives 3 and -7 / 2 gives -3.
            return (short)(dbArraySum / (decimal)iLength);
        }

        public static short GetMeanValue(short[] saArray, int iWidth,
            int iX1, int iY1, int iX2, int iY2)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }

            int iCount = 0;
            decimal dbArraySum = 0;

            for (int y = iY1; y <= iY2; y++)
            {
                for (int x = iX1; x <= iX2; x++)
                {
                    dbArraySum = dbArraySum + (decimal)saArray[(y * iWidth) + x];
                    iCount++;
                }
            }
            // For an inverted region iCount stays 0 and the decimal division throws
            // DivideByZeroException.
            return (short)(dbArraySum / (decimal)iCount);
        }
        #endregion


        #region GetMedianValue


        /// <param name="nCanSortArray">Pass true if you allow this method to sort the entire source array.  It is faster to let the sort occur
        /// on the source since no duplicate array is created, but it does modify the source array.  Pass false if you do not want the source array sorted.</param>
        public static short GetMedianValue(short[] saArray, bool nCanSortArray)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }

            int iLength = saArray.Length;
            if (iLength == 1) { return saArray[0]; }
            // With two values the median is their average. The sum is taken in int, so it cannot
            // overflow the short range before the division, which truncates toward zero.
            if (iLength == 2) { return (short)((saArray[0] + saArray[1]) / 2); }

            int iMidLength = iLength / 2;           // The number of values between 0 and the median value (median value index)
            bool nIsLengthOdd = false;              // If the given array has an odd number of values, say 7, then the index of the middle value is iLength / 2  or  7 / 2 = 3.
            if ((iLength % 2) != 0)                 // If it has an even number of values, say 8, then the middle values are at iLength / 2 and iLength / 2 - 1  or  4 and 3
            { nIsLengthOdd = true; }                // Meaning, for odd number of values, we don't need to average the 2 center values

            short[] saWorkingArray;                 // Declare a working array
            if (nCanSortArray)
            { saWorkingArray = saArray; }           // Save time and memory by letting the sort happen directly on the source array
            else
            {   // Otherwise, we need to make a copy of the array and sort on the copy
                try { saWorkingArray = new short[iLength]; }
                catch
                {
                    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
                    return 0;
                }
                Array.Copy(saArray, saWorkingArray, iLength);
            }

            // When nCanSortArray is true this reorders the caller's array in place, and the caller
            // sees it sorted afterwards.
            Array.Sort(saWorkingArray);                 // Sort the working array

            if (nIsLengthOdd)                           // return the middle index value if the given array's length is odd
            { return saWorkingArray[iMidLength]; }
            else                                        // otherwise return the average of the middle 2 values
            { return (short)((saWorkingArray[iMidLength]
                            + saWorkingArray[iMidLength - 1]) / 2); }
        }

        /// <summary>
        /// The region bounds are inclusive on both ends and are not range checked. The source array
        /// is never modified here, because the region is always copied before sorting.
        /// </summary>
        public static short GetMedianValue(short[] saArray, int iWidth,
            int iX1, int iY1, int iX2, int iY2)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }

            int iRegionWidth = Regionx.GetRegionWidth(iX1, iX2);
            int iRegionSize = Regionx.GetRegionSize(iX1, iY1, iX2, iY2);

            // An empty region would otherwise make a zero-length working array and index it at -1
            // below.
            if (iRegionSize == 0) { return 0; }

            int iMidArray = iRegionSize / 2;           // The number of grid points between 0 and the median value (median value index)
            bool bIsSizeOdd = false;                   // If the given array has an odd number of values, say 7, then the index of the middle value is iLength / 2  or  7 / 2 = 3.
            if ((iRegionSize % 2) != 0)                // If it has an even number of values, say 8, then the middle values are at iLength / 2 and iLength / 2 - 1  or  4 and 3
            { bIsSizeOdd = true; }                     // Meaning, for odd number of values, we don't need to average the 2 center values

            short[] saWorkingArray;                 // Declare a working array
            try { saWorkingArray = new short[iRegionSize]; }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
                return 0;
            }
            // The region is packed into a dense buffer with the region's own width as its stride,
            // so the sort and the median index apply to the region values only.
            CopyRegion(saArray, iWidth, iX1, iY1, iX2, iY2,
                    saWorkingArray, iRegionWidth, 0, 0);     // Copy the region values in the region array

            Array.Sort(saWorkingArray);                 // Sort the working array

            if (bIsSizeOdd)                             // return the middle index value if the given array's length is odd
            { return saWorkingArray[iMidArray]; }
            else                                        // otherwise return the average of the middle 2 values
            { return (short)((saWorkingArray[iMidArray]
                            + saWorkingArray[iMidArray - 1]) / 2); }
        }
        #endregion


        #region GetMiddleValue


        public static short GetMiddleValue(short[] saArray)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }
            //==============================================
            // Get Range min and max values
            //==============================================
            short sValue;
            short sLow = short.MaxValue;
            short sHigh = short.MinValue;
            int iLength = saArray.Length;

            for (int i = 0; i < iLength; i++)
            {
                sValue = saArray[i];
                if (sValue < sLow) { sLow = sValue; }
                if (sValue > sHigh) { sHigh = sValue; }
            }
            // This is the midpoint of the range, not the mean. The subtraction is done in int, so
            // sHigh - sLow cannot overflow even for -32768..32767; e.g. low -100 and high 300 give
            // -100 + 200 = 100.
            return (short)(sLow + ((sHigh - sLow) /2));
        }

        public static short GetMiddleValue(short[] saArray, int iWidth,
            int iX1, int iY1, int iX2, int iY2)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }
            //==============================================
            // Get Range min and max values
            //==============================================
            short sValue;
            short sLow = short.MaxValue;
            short sHigh = short.MinValue;

            for (int y = iY1; y <= iY2; y++)
            {
                for (int x = iX1; x <= iX2; x++)
                {
                    sValue = saArray[(y * iWidth) + x];
                    if (sValue < sLow) { sLow = sValue; }
                    if (sValue > sHigh) { sHigh = sValue; }
                }
            }
            // This is the midpoint of the region's low and high, computed as low plus half the
            // span so that the int arithmetic stays inside the short range.
            return (short)(sLow + ((sHigh - sLow) / 2));
        }
        #endregion


        #region GetModeValue


        public static short GetModeValue(short[] saArray)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }
            // Create indexing array of a dimension 65536
            int[] iaIndexArray;
            // One counter per possible 16-bit value, so the histogram costs 65536 ints however
            // small the input array is.
            try { iaIndexArray = new int[System.UInt16.MaxValue + 1]; }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
                return 0;
            }
            int i, sArray;
            int iArrayLength = saArray.Length;
            // Do a histogram
            for (i = 0; i < iArrayLength; i++)
            {
                // Shifting by 32768 maps the signed range -32768..32767 onto the slots 0..65535,
                // e.g. -5 lands in slot 32763.
                sArray = (int)saArray[i];
                sArray += 32768;
                iaIndexArray[sArray]++;
            }
            int iCount;
            int sMode = 00000;
            int iMaxCount = 0;
            // Then loop thru the indexing array and find the 
            // most prominent entry which is the mode
            for (i = 0; i < 65536; i++)
            {
                iCount = iaIndexArray[i];
                // The strict greater-than keeps the first (lowest) value reached when several
                // values share the highest count.
                if (iCount > iMaxCount)
                {
                    iMaxCount = iCount;
                    sMode = i;
                }
            }
            iaIndexArray = null;
            // The histogram index i was offset by +32768 so that short.MinValue maps to slot 0;
            // subtracting it back gives the signed value. On a tie the lowest value wins, because
            // only a strictly greater count replaces the current mode.
            return (short)(sMode - 32768);
        }
        #endregion


        #region GetStandardDeviation
        /// <summary>
        /// Computes the population standard deviation (divided by n, not n - 1) of the whole array.
        /// Returns 0 for a null or empty array, or when the working buffer cannot be allocated.
        /// </summary>
        public static int GetStandardDeviation(short[] saArray)
        {
            if (IsNullOrEmpty(saArray)) { return 0; }

            int iValue;
            int iArrayLength = saArray.Length;
            // Allocate an array large enough to hold a difference from
            // mean value for every array value
            long[] iaBuffer;
            try { iaBuffer = new long[iArrayLength]; }
            catch
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
                return 0;
            }
            // Calculate values mean
            long lSum = 0;
            for (iValue = 0; iValue < iArrayLength; iValue++)
            { lSum = lSum + (int)(saArray[iValue]); }   // Compute sum of data
            // Integer division truncates the mean toward zero before the deviations are taken,
            // e.g. a sum of 7 over 2 values gives 3, not 3.5.
            int iMean = (int)(lSum / iArrayLength);
            // Subtract mean and square times
            for (iValue = 0; iValue < iArrayLength; iValue++)
            {
                // A difference of up to 65535 squares past Int32.MaxValue, so the square is a long.
                // The + 0.5 rounds the double returned by Math.Pow before the cast truncates it.
                iaBuffer[iValue] = (long)(
                    Math.Pow((long)(saArray[iValue]) - iMean, 2) + 0.5);
            }
            // Sum the differences
            lSum = 0;
            for (iValue = 0; iValue < iArrayLength; iValue++)
            {
                lSum = lSum + iaBuffer[iValue];
            }
            // Calculate the sqrt of the sum divided by the array length
            return (int)(Math.Sqrt(lSum / iArrayLength));
        }

        #endregion


        #region IsNullOrEmpty
        public static bool IsNullOrEmpty(short[] saArray)
        {
            if (saArray == null) { return true; }
            if (saArray.Length == 0) { return true; }
            return false;
        }
        #endregion


        #region MoveToZeroLow
        /// <summary>
        /// Shifts every value down by the array's lowest value so that the new minimum is exactly
        /// 0. The array is modified in place.
        /// </summary>
        public static bool MoveToZeroLow(ushort[] usaArray)
        {
            if (IsNullOrEmpty(usaArray)) { return false; }

            ushort usLow = GetLowValue(usaArray);
            // Returning early when the low is already 0 skips a pass that would leave every value
            // unchanged.
            if (usLow == 0) { return true; }

            int iLength = usaArray.Length;
            for (int i = 0; i < iLength; i++)
            {
                // The subtraction cannot wrap below zero, because usLow is the minimum of this
                // same array.
                usaArray[i] = (ushort)(usaArray[i] - usLow);
            }
            return true;
        }
        #endregion


        #region New
        /// <summary>
        /// Returns null, not an exception, for a non-positive length or a failed allocation, so
        /// callers must check for null.
        /// </summary>
        public static short[] New(int iLength, short sValue)    
        {
            if (iLength <= 0) { return null; }

            short[] saArray;
            try { saArray = new short[iLength]; }
            catch
            { return null; }

            for (int i = (iLength - 1); i >= 0; i--)
            {
                saArray[i] = sValue;
            }
            return saArray;
        }
        #endregion


        #region QUAMERA Properties Since 3.8.14.37652

        /// <summary>
        /// Adds faArrayToAdd element by element into faArray in place, capping each sum at
        /// fMaximum. Only the upper bound is enforced, so sums below any minimum pass through
        /// unchanged. Both arrays must be non-empty and of equal length, or the method returns
        /// false without touching faArray.
        /// </summary>
        public static bool AddArray(float[] faArray, float[] faArrayToAdd, float fMaximum)
        {
            if (IsNullOrEmpty(faArray)) { return false; }
            if (IsNullOrEmpty(faArrayToAdd)) { return false; }
            if (faArray.Length != faArrayToAdd.Length) { return false; }

            // Large arrays are split into strips, one per thread. Smaller arrays take the
            // single-threaded loop.
            if (Scaling.DoUseThreadMethod(faArray.Length))
            {
                AddArray_T(faArray, faArrayToAdd, fMaximum);
                return true;
            }
            AddArray_S(faArray, faArrayToAdd, fMaximum);
            return true;
        }

        public static void AddArray_S(float[] faArray, float[] faArrayToAdd, float fMaximum)
        {
            float fValue;
            int length = faArray.Length;
            for (int i = 0; i < length; i++)
            {
                fValue = faArray[i];
                fValue += faArrayToAdd[i];
                if (fValue > fMaximum) { fValue = fMaximum; }
                faArray[i] = fValue;
            }
        }

        public static void AddArray_T(float[] faArray, float[] faArrayToAdd, float fMaximum)
        {
            int i;
            // This call sets up the strip layout that ArrayThreadStripLineStart and
            // ArrayThreadStripLineEnd read below, so it must come before the structures are
            // filled.
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);
            // declare the structures into which we are going to pass the values
            TAddArrayFloat[] ThreadData = new TAddArrayFloat[iThreadCount];
            // initialize the structures
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i] = new TAddArrayFloat();
                ThreadData[i].Array = faArray;
                ThreadData[i].ArrayToAdd = faArrayToAdd;
                ThreadData[i].Maximum = fMaximum;
                ThreadData[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ThreadData[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            // start the threads
            for (i = 0; i < iThreadCount; i++)
            {
                // All threads are started before any is joined so that the strips run at the same
                // time. Each thread writes only its own strip of the shared array.
                ThreadData[i].Thread.Start();
            }
            // join the threads
            for (i = 0; i < iThreadCount; i++)
            {
                // Joining every thread before returning guarantees the whole array has been
                // written when the caller resumes.
                ThreadData[i].Thread.Join();
            }
        }

        /// <summary>
        /// The choice of method is ordered: threads first for large arrays, then vector
        /// instructions if enabled, then the plain loop. The vector method is never used for arrays
        /// large enough to take the threaded method.
        /// </summary>
        public static bool AddValue(float[] faArray, float fValueToAdd, float fMaximum)
        {
            if (IsNullOrEmpty(faArray)) { return false; }

            if (Scaling.DoUseThreadMethod(faArray.Length))
            {
                AddValue_T(faArray, fValueToAdd, fMaximum);
                return true;
            }
            if (Systemx.DoUseVectoring)
            {
                AddValue_V(faArray, fValueToAdd, fMaximum);
                return true;
            }
            AddValue_S(faArray, fValueToAdd, fMaximum);
            return true;
        }

        public static void AddValue_S(float[] faArray, float fValueToAdd, float fMaximum)
        {
            float fValue;
            int length = faArray.Length;
            for (int i = 0; i < length; i++)
            {
                fValue = faArray[i];
                fValue += fValueToAdd;
                if (fValue > fMaximum) { fValue = fMaximum; }
                faArray[i] = fValue;
            }
        }

        public static void AddValue_T(float[] faArray, float fValueToAdd, float fMaximum)
        {
            int i;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);
            // declare the structures into which we are going to pass the values
            TAddValueFloat[] ThreadData = new TAddValueFloat[iThreadCount];
            // initialize the structures
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i] = new TAddValueFloat();
                ThreadData[i].Array = faArray;
                ThreadData[i].ValueToAdd = fValueToAdd;
                ThreadData[i].Maximum = fMaximum;
                ThreadData[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ThreadData[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            // start the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Start();
            }
            // join the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Join();
            }
        }

        public static void AddValue_V(float[] faArray, float fValueToAdd, float fMaximum)
        {
            Vector<float> VectorValue = new Vector<float>(fValueToAdd);     // initialize a vector with the amount we want each value in the array to increase by
            Vector<float> VectorMaximum = new Vector<float>(fMaximum);      // initialize a vector with the maximum value that we don't want to go over
            int iLength = faArray.Length;                                   // read the array length (doesn't have to be a multiple of vector length)
            int iVectorCount = Vector<float>.Count;                         // determines the length of the array processed at a time (platform specific)
            int incf = 0;                                                   // counter in position of array read and write
            // The condition uses <= iLength - iVectorCount so a full vector read never runs past
            // the end of the array. For example, with length 10 and a count of 4, the loop covers
            // indices 0..7.
            while (incf <= iLength - iVectorCount)                          // loop while a whole vector still fits in the array
            {
                Vector<float> Vector1 = new Vector<float>(faArray, incf);   // read an array of the length (Count) starting at the array index
                Vector1 = Vector.Add<float>(Vector1, VectorValue);          // add the vector from the array to the value vector
                // Vector.Min caps each lane at fMaximum, which matches the scalar check in the
                // tail loop below.
                Vector1 = Vector.Min(Vector1, VectorMaximum);               // clip high values down to the maximum vector value
                Vector1.CopyTo(faArray, incf);                              // copy the vector's contents to the array at starting index
                incf += iVectorCount;                                       // increment the index by the array length
            }
            // The leftover elements (at most Count - 1 of them) are handled with the scalar rule
            // so the whole array gets the same result.
            for (; incf < iLength; incf++)                                  // process the remaining values that don't fill a whole vector
            {
                float fValue = faArray[incf] + fValueToAdd;
                if (fValue > fMaximum) { fValue = fMaximum; }
                faArray[incf] = fValue;
            }
        }

        /// <summary>
        /// Replaces the caller's reference with a new zeroed array only when the allocation
        /// succeeds. On failure the error is recorded and the original reference is left as it was.
        /// </summary>
        public static bool Allocate(ref float[] faArray, int iLength)
        {
            // Allocate given length float array, Return values: 
            // true, float array allocated; false, function failed

            if (iLength <= 0)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_ArrayDimensionInvalidError);
                return false;
            }
            try { faArray = new float[iLength]; }
            catch (OutOfMemoryException exception)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_ArrayMemoryAllocationFailure, exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sorts ascending in place, with O(n²) cost in the worst case. The pass loop stops after
        /// the first pass that makes no swap.
        /// </summary>
        public static bool BubbleSort(float[] faArray)
        {
            // Sort an array; Return values: true, sort successful; false, 
            // an error occurred 
            if (IsNullOrEmpty(faArray)) { return false; }

            int i;                  // loop counter
            float fTempValue;       // temporary variable to use when switching
            int iLength = faArray.Length;
            // first, if the array only has one element, then the function is finished
            if (iLength == 1) { return true; }
            // adjust the length to compensate for zero-flooring
            iLength = iLength - 1;
            // this flag is used to show whether or not we have finished the sort
            // (will initially be set to true, which means we haven't)
            bool bNeedToSort = true;
            // loop until the array is sorted
            while (bNeedToSort)
            {
                // start with the flag showing the array is sorted
                // (reset it to conitue the sorting)
                bNeedToSort = false;
                // perform a pass through the array
                for (i = 0; i < iLength; i++)
                {
                    // if we find a value out of place, then the array
                    // needs more sorting
                    if (faArray[i] > faArray[i + 1])
                    {
                        // sort these two elements
                        fTempValue = faArray[i];
                        faArray[i] = faArray[i + 1];
                        faArray[i + 1] = fTempValue;
                        // set a flag to sort again
                        bNeedToSort = true;
                    }
                }
            }
            return true;        // ... end loop once no more out-of-place was found
        }

        public static bool Clamp(float[] faArray, float fMinimum, float fMaximum)
        {
            // Clamp array between minimum and maximum value, Return values: 
            // true, array clamped; false, function failed

            if (IsNullOrEmpty(faArray)) { return false; }

            if (Scaling.DoUseThreadMethod(faArray.Length))
            {
                Clamp_T(faArray, fMinimum, fMaximum);
                return true;
            }
            Clamp_S(faArray, fMinimum, fMaximum);
            return true;
        }

        /// <summary>
        /// Uses range partitions so that each task clamps a contiguous block of the array. It
        /// assumes a non-null array, because nothing is checked here.
        /// </summary>
        public static void Clamp_P(float[] faArray, float fMinimum, float fMaximum)
        // Clamp array between minimum and maximum value
        {
            // Clamp the float array
            Parallel.ForEach(Partitioner.Create(0, faArray.Length), (range, loopstate) =>
            {
                for (int incfArray = range.Item1; incfArray < range.Item2; incfArray++)
                {
                    float fValue = faArray[incfArray];
                    // The minimum is applied first and the maximum second, so when fMinimum >
                    // fMaximum every value ends up as fMaximum.
                    if (fValue < fMinimum) { fValue = fMinimum; }
                    if (fValue > fMaximum) { fValue = fMaximum; }
                    faArray[incfArray] = fValue;
                }
            });
        }

        public static void Clamp_S(float[] faArray, float fMinimum, float fMaximum)
        {
            int length = faArray.Length;
            for (int i = 0; i < length; i++)
            {
                // The same order applies here: the minimum is checked first, so an inverted pair
                // of bounds yields fMaximum.
                if (faArray[i] < fMinimum) { faArray[i] = fMinimum; }
                if (faArray[i] > fMaximum) { faArray[i] = fMaximum; }
            }
        }

        public static void Clamp_T(float[] faArray, float fMinimum, float fMaximum)
        {
            int i;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);
            // declare the structures into which we are going to pass the max and min values
            TClampFloat[] ThreadData = new TClampFloat[iThreadCount];
            // initialize the structures
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i] = new TClampFloat();
                ThreadData[i].Array = faArray;
                ThreadData[i].Minimum = fMinimum;
                ThreadData[i].Maximum = fMaximum;
                ThreadData[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ThreadData[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            // start the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Start();
            }
            // join the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Join();
            }
        }

        public static bool Clear(float[] faArray)
        {
            // Fill array with zeros, Return values: true, array filled; false,
            // function failed 

            if (IsNullOrEmpty(faArray)) { return false; }

            Array.Clear(faArray, 0, faArray.Length);
            return true;
        }

        public static bool ConvertClamp(float[] faSourceArray, byte[] baDestinationArray)
        {
            // Convert array to 8 bit array with clamping, Return values: true, 
            // array converted; false, function failed

            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(baDestinationArray)) { return false; }
            if (faSourceArray.Length != baDestinationArray.Length) { return false; }

            int iArrayValue;
            float fSourceValue;
            int length = faSourceArray.Length;
            for (int i = 0; i < length; i++)
            {
                fSourceValue = faSourceArray[i];
                // Adding 0.5 and casting rounds to the nearest value only for positive values,
                // because the cast truncates toward zero; e.g. 2.6 gives 3, while -0.7 gives 0,
                // not -1.
                iArrayValue = (int)(fSourceValue + 0.5f);
                if (iArrayValue < 0) { iArrayValue = 0; }
                // Values are clamped into the byte range before the cast, so no value wraps
                // around.
                if (iArrayValue > 255) { iArrayValue = 255; }
                baDestinationArray[i] = (byte)(iArrayValue);
            }

            return true;
        }

        public static bool ConvertClamp(float[] faSourceArray, ushort[] usaDestinationArray)
        {
            // Convert array to 16 bit array with clamping, Return values: true, 
            // array converted; false, function failed

            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(usaDestinationArray)) { return false; }
            if (faSourceArray.Length != usaDestinationArray.Length) { return false; }

            int iArrayValue;
            float fSourceValue;
            int length = faSourceArray.Length;
            for (int i = 0; i < length; i++)
            {
                fSourceValue = faSourceArray[i];
                iArrayValue = (int)(fSourceValue + 0.5f);
                if (iArrayValue < 0) { iArrayValue = 0; }
                // Values are clamped into the 0..65535 ushort range before the cast, so no value
                // wraps around.
                if (iArrayValue > 65535) { iArrayValue = 65535; }
                usaDestinationArray[i] = (ushort)(iArrayValue);
            }
            return true;
        }

        public static bool ConvertNormalize(float[] faSourceArray, byte[] baDestinationArray)
        {
            // Convert array to 8 bit array with normalization, Return values: 
            // true, array converted; false, function failed

            float fSourceLow, fSourceHigh;

            // The result of GetLowHighValues is ignored; a null or empty source is rejected by the
            // overload called next.
            GetLowHighValues(faSourceArray, out fSourceLow, out fSourceHigh);

            return ConvertNormalize(faSourceArray, fSourceLow, fSourceHigh, baDestinationArray);
        }

        public static bool ConvertNormalize(float[] faSourceArray, float fLow, float fHigh, byte[] baDestinationArray)
        {
            // Convert array to 8 bit array with normalization, Return values: 
            // true, array converted; false, function failed

            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(baDestinationArray)) { return false; }
            if (faSourceArray.Length != baDestinationArray.Length) { return false; }

            // Calculate normalization scaling factor 
            float fScalar = (float)Mathx.NormalizeTo8bitScalar(fLow, fHigh);
            int iArrayValue;
            int length = faSourceArray.Length;
            for (int i = 0; i < length; i++)
            {
                // Subtracting fLow before scaling places the low end at 0. The + 0.5 rounds, and
                // the clamp guards against values outside fLow..fHigh.
                iArrayValue = (int)((faSourceArray[i] - fLow) * fScalar + 0.5f);
                if (iArrayValue < 0) { iArrayValue = 0; }
                if (iArrayValue > 255) { iArrayValue = 255; }
                baDestinationArray[i] = (byte)(iArrayValue);
            }
            return true;
        }

        public static bool ConvertNormalize(float[] faSourceArray, ushort[] usaDestinationArray)
        {
            // Convert array to 16 bit array with normalization, Return values: 
            // true, array converted; false, function failed

            float fSourceLow, fSourceHigh;

            GetLowHighValues(faSourceArray, out fSourceLow, out fSourceHigh);

            return ConvertNormalize(faSourceArray, fSourceLow, fSourceHigh, usaDestinationArray);
        }

        public static bool ConvertNormalize(float[] faSourceArray, float fLow, float fHigh, ushort[] usaDestinationArray)
        {
            // Convert array to 16 bit array with normalization, Return values: 
            // true, array converted; false, function failed 

            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(usaDestinationArray)) { return false; }
            if (faSourceArray.Length != usaDestinationArray.Length) { return false; }

            // Calculate normalization scaling factor 
            float fScalar = (float)Mathx.NormalizeTo16bitScalar(fLow, fHigh);
            int iArrayValue;
            int length = faSourceArray.Length;
            for (int i = 0; i < length; i++)
            {
                iArrayValue = (int)((faSourceArray[i] - fLow) * fScalar + 0.5f);
                if (iArrayValue < 0) { iArrayValue = 0; }
                if (iArrayValue > 65535) { iArrayValue = 65535; }
                usaDestinationArray[i] = (ushort)(iArrayValue);
            }
            return true;
        }

        public static bool ConvertNormalize(float[] faSourceArray, float[] faDestinationArray)
        {
            // Convert a float array to a float array in 0.0f - 100.0f range, 
            // Return values: true, array converted; false, function failed

            float fSourceLow, fSourceHigh;

            // The low and high are read before any shift, so the shift below is computed from the
            // original range.
            GetLowHighValues(faSourceArray, out fSourceLow, out fSourceHigh);
            // Move all needed values above - high negative values would result
            //  in values too low for a float variable to make any sense
            if (fSourceLow < 0)
            {
                // Get the absolute of the fLow value added to the high value
                // to create the extremes we must not go under
                // This requires the array to take on the fLow value then the
                // lowest value will be 0.0 and our scale will remain correct
                float fLow = System.Math.Abs(fSourceLow);
                fSourceLow = fSourceLow + fLow;
                fSourceHigh = fSourceHigh + fLow;
                // The source array itself is shifted up here, so the caller's data is changed by
                // this overload. The new high is passed as the cap, so no value is clipped by the
                // shift. For example, a range of -20..80 becomes 0..100.
                AddValue(faSourceArray, fLow, fSourceHigh);
            }
            return ConvertNormalize(faSourceArray, fSourceLow, fSourceHigh, faDestinationArray);
        }

        public static bool ConvertNormalize(float[] faSourceArray, float fLow, float fHigh, float[] faDestinationArray)
        {
            // Convert a float array to a float array in 0.0f - 100.0f range, 
            // Return values: true, array normalized into specified array;
            // false, function failed

            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(faDestinationArray)) { return false; }
            if (faSourceArray.Length != faDestinationArray.Length) { return false; }

            float fValue;
            //==================================================================
            // Calculate normalization scaling factor
            //==================================================================
            float fScalar = (float)Mathx.NormalizeTo100Scalar(fLow, fHigh);
            int length = faSourceArray.Length;
            for (int i = 0; i < length; i++)
            {
                fValue = faSourceArray[i];
                fValue -= fLow;
                fValue *= fScalar;
                // The result is clamped to 0..100 so that values outside fLow..fHigh cannot leave
                // the target range.
                if (fValue < 0.0f) { fValue = 0.0f; }
                if (fValue > 100.0f) { fValue = 100.0f; }
                faDestinationArray[i] = fValue;
            }
            return true;
        }

        public static bool ConvertScale(float[] faSourceArray, byte[] baDestinationArray)
        {
            // Convert array to 8 bit array with global scale, Return values: 
            // true, array converted; false, function failed

            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(baDestinationArray)) { return false; }
            if (faSourceArray.Length != baDestinationArray.Length) { return false; }

            int iValue;
            int iArrayLength = faSourceArray.Length;
            // The scale is fixed by FLOAT_MINIMUM and FLOAT_MAXIMUM, not by the data, so the same
            // float maps to the same byte in every array. Only the scalar is applied; no minimum
            // offset is subtracted.
            float fScalar = Mathx.ScalerToByte(Arrayx.FLOAT_MINIMUM, Arrayx.FLOAT_MAXIMUM);

            for (int i = 0; i < iArrayLength; i++)
            {
                // This is a product with rounding: the value is scaled, 0.5 is added, and the cast
                // truncates.
                iValue = (int)(faSourceArray[i] * fScalar + 0.5f);
                if (iValue < 0) { iValue = 0; }
                if (iValue > 255) { iValue = 255; }
                baDestinationArray[i] = (byte)(iValue);
            }
            return true;
        }

        public static bool ConvertScale(float[] faSourceArray, ushort[] usaDestinationArray)
        {
            // Convert array to 16 bit array with global scale, Return values: 
            // true, array converted; false, function failed
            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(usaDestinationArray)) { return false; }
            if (faSourceArray.Length != usaDestinationArray.Length) { return false; }

            int iValue;
            int iArrayLength = faSourceArray.Length;
            // The same fixed scale is used here, mapped onto the 16-bit range instead.
            float fScalar = Mathx.ScalerToUShort(Arrayx.FLOAT_MINIMUM, Arrayx.FLOAT_MAXIMUM);

            for (int i = 0; i < iArrayLength; i++)
            {
                iValue = (int)(faSourceArray[i] * fScalar + 0.5f);
                if (iValue < 0) { iValue = 0; }
                if (iValue > 65535) { iValue = 65535; }
                usaDestinationArray[i] = (ushort)(iValue);
            }
            return true;
        }

        /// <summary>
        /// Any failure, such as a null array or a destination too short for the source, is caught
        /// and reported as false. A destination longer than the source keeps its tail unchanged.
        /// </summary>
        public static bool Copy(float[] faSourceArray, float[] faDestinationArray)
        {
            // Copy an array to another array, Return values: true, 
            // array copied; false, function failed

            try { faSourceArray.CopyTo(faDestinationArray, 0); }
            catch { ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure); return false; }
            return true;
        }

        public static bool CopyClamp(float[] faSourceArray, float[] faDestinationArray)
        {
            // Copy an array to another array with clipping, Return values: 
            // true, array copied; false, function failed
            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(faDestinationArray)) { return false; }
            if (faSourceArray.Length != faDestinationArray.Length) { return false; }

            if (Scaling.DoUseThreadMethod(faSourceArray.Length))
            {
                CopyClamp_T(faSourceArray, faDestinationArray);
                return true;
            }
            CopyClamp_S(faSourceArray, faDestinationArray);
            return true;
        }

        public static bool CopyClampAdd(float[] faSourceArray, float[] faDestinationArray, float fAddValue)
        {
            // Copy an array to another array with clipping while adding a value, Return values: 
            // true, array copied; false, function failed
            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(faDestinationArray)) { return false; }
            if (faSourceArray.Length != faDestinationArray.Length) { return false; }

            if (Scaling.DoUseThreadMethod(faSourceArray.Length))
            {
                CopyClampAdd_T(faSourceArray, faDestinationArray, fAddValue);
                return true;
            }
            CopyClampAdd_S(faSourceArray, faDestinationArray, fAddValue);
            return true;
        }

        public static void CopyClampAdd_S(float[] faSourceArray, float[] faDestinationArray, float fAddValue)
        {
            float fValue;
            int length = faSourceArray.Length;
            for (int i = 0; i < length; i++)
            {
                fValue = faSourceArray[i];
                fValue += fAddValue;
                // The sum is clamped to the fixed FLOAT_MINIMUM..FLOAT_MAXIMUM range, not to a
                // range supplied by the caller.
                if (fValue < FLOAT_MINIMUM) { fValue = FLOAT_MINIMUM; }
                if (fValue > FLOAT_MAXIMUM) { fValue = FLOAT_MAXIMUM; }
                faDestinationArray[i] = fValue;
            }
        }

        public static void CopyClampAdd_T(float[] faSourceArray, float[] faDestinationArray, float fAddValue)
        {
            int i;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(faSourceArray.Length);
            // declare the structures into which we are going to pass the values
            TCopyClampAdd[] ThreadData = new TCopyClampAdd[iThreadCount];
            // initialize the structures
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i] = new TCopyClampAdd();
                ThreadData[i].SourceArray = faSourceArray;
                ThreadData[i].DestinationArray = faDestinationArray;
                ThreadData[i].AddValue = fAddValue;
                ThreadData[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ThreadData[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            // start the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Start();
            }
            // join the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Join();
            }
        }

        public static bool CopyClampSubtract(float[] faSourceArray, float[] faDestinationArray, float fSubtractValue)
        {
            // Copy an array to another array with clipping while subtracting a value, Return values: 
            // true, array copied; false, function failed
            if (IsNullOrEmpty(faSourceArray)) { return false; }
            if (IsNullOrEmpty(faDestinationArray)) { return false; }
            if (faSourceArray.Length != faDestinationArray.Length) { return false; }

            if (Scaling.DoUseThreadMethod(faSourceArray.Length))
            {
                CopyClampSubtract_T(faSourceArray, faDestinationArray, fSubtractValue);
                return true;
            }
            CopyClampSubtract_S(faSourceArray, faDestinationArray, fSubtractValue);
            return true;
        }

        public static void CopyClampSubtract_S(float[] faSourceArray, float[] faDestinationArray, float fSubtractValue)
        {
            float fValue;
            int length = faSourceArray.Length;
            for (int i = 0; i < length; i++)
            {
                fValue = faSourceArray[i];
                fValue -= fSubtractValue;
                if (fValue < FLOAT_MINIMUM) { fValue = FLOAT_MINIMUM; }
                if (fValue > FLOAT_MAXIMUM) { fValue = FLOAT_MAXIMUM; }
                faDestinationArray[i] = fValue;
            }
        }

        public static void CopyClampSubtract_T(float[] faSourceArray, float[] faDestinationArray, float fSubtractValue)
        {
            int i;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(faSourceArray.Length);
            // declare the structures into which we are going to pass the values
            TCopyClampSubtract[] ThreadData = new TCopyClampSubtract[iThreadCount];
            // initialize the structures
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i] = new TCopyClampSubtract();
                ThreadData[i].SourceArray = faSourceArray;
                ThreadData[i].DestinationArray = faDestinationArray;
                ThreadData[i].SubtractValue = fSubtractValue;
                ThreadData[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ThreadData[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            // start the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Start();
            }
            // join the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Join();
            }
        }

        public static void CopyClamp_S(float[] faSourceArray, float[] faDestinationArray)
        {
            float fValue;
            int length = faSourceArray.Length;
            for (int i = 0; i < length; i++)
            {
                fValue = faSourceArray[i];
                if (fValue < FLOAT_MINIMUM) { fValue = FLOAT_MINIMUM; }
                if (fValue > FLOAT_MAXIMUM) { fValue = FLOAT_MAXIMUM; }
                faDestinationArray[i] = fValue;
            }
        }

        public static void CopyClamp_T(float[] faSourceArray, float[] faDestinationArray)
        {
            int i;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(faSourceArray.Length);
            // declare the structures into which we are going to pass the values
            TCopyClamp[] ThreadData = new TCopyClamp[iThreadCount];
            // initialize the structures
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i] = new TCopyClamp();
                ThreadData[i].SourceArray = faSourceArray;
                ThreadData[i].DestinationArray = faDestinationArray;
                ThreadData[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ThreadData[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            // start the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Start();
            }
            // join the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Join();
            }
        }

        /// <summary>
        /// The region bounds are inclusive and not range checked. The region lands in the target
        /// starting at (iTargetX, iTargetY), using the target's own row stride.
        /// </summary>
        public static void CopyRegion(float[] faSource, int iSourceWidth, int iSourceX1, int iSourceY1, int iSourceX2, int iSourceY2, float[] faTarget, int iTargetWidth, int iTargetX, int iTargetY)
        {
            // Copy an array Region to another array from the specific given 
            // coordinates- Not range checked

            if (IsNullOrEmpty(faSource)) { return; }
            if (IsNullOrEmpty(faTarget)) { return; }

            int x, y, iTempX;

            // Loop through and copy the whole region in
            for (y = iSourceY1; y <= iSourceY2; y++)
            {
                // The target column is reset at the start of each source row, while iTargetY moves
                // forward one row per source row.
                iTempX = iTargetX;
                for (x = iSourceX1; x <= iSourceX2; x++)
                {
                    faTarget[(iTargetY * iTargetWidth) + iTempX]
                        = faSource[(y * iSourceWidth) + x];
                    iTempX++;
                }
                iTargetY++;
            }
        }

        /// <summary>
        /// This undoes a normalization by computing value * fScalar + fLowOffset, then clamps the
        /// result to the fixed float range. For example, with a scalar of 2 and an offset of 10, a
        /// value of 5 becomes 20.
        /// </summary>
        public static bool DeNormalize(float[] faArray, float fScalar, float fLowOffset)
        {
            // DeNormalize array, Return values: true, array DeNormalized; false,
            // function failed

            if (IsNullOrEmpty(faArray)) { return false; }

            if (Scaling.DoUseThreadMethod(faArray.Length))
            {
                DeNormalize_T(faArray, fScalar, fLowOffset);
                return true;
            }
            DeNormalize_S(faArray, fScalar, fLowOffset);
            return true;
        }

        public static void DeNormalize_S(float[] faArray, float fScalar, float fLowOffset)
        {
            float fValue;
            int length = faArray.Length;
            for (int i = 0; i < length; i++)
            {
                fValue = faArray[i];
                fValue *= fScalar;
                fValue += fLowOffset;
                if (fValue < FLOAT_MINIMUM) { fValue = FLOAT_MINIMUM; }
                if (fValue > FLOAT_MAXIMUM) { fValue = FLOAT_MAXIMUM; }
                faArray[i] = fValue;
            }
        }

        public static void DeNormalize_T(float[] faArray, float fScalar, float fLowOffset)
        {
            int i;
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);
            // declare the structures into which we are going to pass the values
            TDeNormalize[] ThreadData = new TDeNormalize[iThreadCount];
            // initialize the structures
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i] = new TDeNormalize();
                ThreadData[i].SourceArray = faArray;
                ThreadData[i].Scalar = fScalar;
                ThreadData[i].LowOffset = fLowOffset;
                ThreadData[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                ThreadData[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }
            // start the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Start();
            }
            // join the threads
            for (i = 0; i < iThreadCount; i++)
            {
                ThreadData[i].Thread.Join();
            }
        }

        public static bool Fill(float[] faArray, float fValue)
        {
            // Fill array with a constant value, Return values: true, array
            // filled; false, function failed
            if (IsNullOrEmpty(faArray)) { return false; }

            if (Scaling.DoUseThreadMethod(faArray.Length))
            {
                Fill_T(faArray, fValue);
                return true;
            }
            Fill_S(faArray, fValue);
            return true;
        }

        public static void Fill_S(float[] faArray, float fValue)
        // Fill the float array with the given value
        {
            int length = faArray.Length;
            // The loop runs from the end toward the start, which gives the same result as running
            // forward.
            for (int i = (length - 1); i >= 0; i--)
            {
                faArray[i] = fValue;
            }
        }
        #endregion
    }
    #endregion
}
