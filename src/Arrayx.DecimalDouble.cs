using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES
{
    internal static partial class Arrayx
    {
        public static bool GetLowHighValues(decimal[] maArray, int iWidth, int iX1, int iY1, int iX2, int iY2, out decimal mLowValue, out decimal mHighValue)
        {
            //Note:
            //  If success, the low value and high value are returned.
            //  If failure, zero is returned for low value and high value.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                mLowValue = (decimal)0.0;

                mHighValue = (decimal)0.0;

                return false;
            }

            decimal mX;

            decimal mLow;

            decimal mHigh;

            int iX;

            int iY;


            mLow = decimal.MaxValue;

            mHigh = decimal.MinValue;


            // The bounds are inclusive at both ends. Cell (x, y) sits at index y * width + x, so
            // the rectangle must lie inside the grid; no clipping is done here.
            for (iY = iY1; iY <= iY2; iY++)
            {
                for (iX = iX1; iX <= iX2; iX++)
                {
                    mX = maArray[(iY * iWidth) + iX];

                    if (mX < mLow)
                    {
                        mLow = mX;
                    }

                    if (mX > mHigh)
                    {
                        mHigh = mX;
                    }
                }
            }

            mLowValue = mLow;

            mHighValue = mHigh;


            return true;
        }

        public static decimal GetLowValue(decimal[] maArray)
        {
            //Note:
            //  If success, the low value of the array is returned.
            //  If failure, zero is returned.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return (decimal)0.0;  //failure
            }


            decimal mX;

            decimal mLow;

            int iIndex;

            int iLength;


            mLow = decimal.MaxValue;


            iLength = maArray.Length;


            for (iIndex = 0; iIndex < iLength; iIndex++)
            {
                mX = maArray[iIndex];

                if (mX < mLow)
                {
                    mLow = mX;
                }
            }


            return mLow;  //success
        }

        public static decimal GetLowValue(decimal[] maArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
        {
            //Note:
            //  If success, the low value of the region in the array is returned.
            //  If failure, zero is returned.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return (decimal)0.0;  //failure
            }


            decimal mX;

            decimal mLow;

            int iX;

            int iY;


            mLow = decimal.MaxValue;


            for (iY = iY1; iY <= iY2; iY++)
            {
                for (iX = iX1; iX <= iX2; iX++)
                {
                    mX = maArray[(iY * iWidth) + iX];

                    if (mX < mLow)
                    {
                        mLow = mX;
                    }
                }
            }


            // When the region is empty, decimal.MaxValue is returned, not zero.
            return mLow;  //success
        }

        public static decimal GetMeanValue(decimal[] maArray)
        {
            //Note:
            //  If success, the mean value of the array is returned.
            //  If failure, zero is returned.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return (decimal)0.0;  //failure
            }


            decimal mTotal;

            int iLength;

            int iIndex;


            mTotal = (decimal)0.0;


            iLength = maArray.Length;


            for (iIndex = 0; iIndex < iLength; iIndex++)
            {
                mTotal += maArray[iIndex];
            }


            return mTotal / iLength;  //success
        }

        public static decimal GetMeanValue(decimal[] maArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
        {
            //Note:
            //  If success, the mean value of the array region is returned.
            //  If failure, zero is returned.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return (decimal)0.0;  //failure
            }


            int iX;

            int iY;

            int iCount;

            decimal mTotal;


            iCount = 0;

            mTotal = (decimal)0.0;


            for (iY = iY1; iY <= iY2; iY++)
            {
                for (iX = iX1; iX <= iX2; iX++)
                {
                    mTotal += maArray[(iY * iWidth) + iX];

                    iCount++;
                }
            }


            // When the region is empty (x2 < x1 or y2 < y1), the count stays zero and the decimal
            // division throws.
            return mTotal / iCount;  //success
        }

        public static decimal GetMedianValue(decimal[] maArray, bool nCanSortArray)
        {
            //Note:
            //  If success, the median value of the array is returned.
            //  If failure, zero is returned.
            //  When passing true for nCanSortArray, the maArray array is modified.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return (decimal)0.0;  //failure
            }


            int iSize;

            int iHalf;

            bool nOdd;

            decimal[] mdaSortArray;



            iSize = maArray.Length;


            //Optimization hack for most common sizes:
            if (iSize == 1)
            {
                return maArray[0];
            }

            if (iSize == 2)
            {
                return (maArray[0] + maArray[1]) / (decimal)2.0;
            }


            iHalf = iSize / 2;

            nOdd = false;

            if (iSize % 2 != 0)
            {
                nOdd = true;
            }


            // When the caller allows sorting, the caller's array is sorted in place and stays
            // sorted after the call.
            if (nCanSortArray)
            {
                mdaSortArray = maArray;
            }
            else
            {
                try
                {
                    mdaSortArray = new decimal[iSize];
                }
                catch
                {
                    DataLog.Write(
                        DataLog.EEventLevel.Warning,
                        DataLog.EEventID.Warning_Arrayx,
                        System.Reflection.MethodBase.GetCurrentMethod(),
                        Properties.Resources.zArrayx_MemoryAllocationFailure);

                    return (decimal)0.0;  //failure
                }


                Array.Copy(maArray, mdaSortArray, iSize);
            }


            Array.Sort(mdaSortArray);


            if (nOdd)
            {
                return mdaSortArray[iHalf];
            }
            else
            {
                // For an even count the two centre elements are averaged. Example: 1, 2, 3, 4
                // gives (3 + 2) / 2 = 2.5.
                return (mdaSortArray[iHalf] + mdaSortArray[iHalf - 1]) / (decimal)2.0;
            }
        }

        public static decimal GetMedianValue(decimal[] maArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
        {
            //Note:
            //  If success, the median value of the array region is returned.
            //  If failure, zero is returned.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return (decimal)0.0;  //failure
            }


            int iSize;

            int iHalf;

            int iRegionWidth;

            bool nOdd;

            decimal[] mdaSortArray;


            iRegionWidth = Regionx.GetRegionWidth(iX1, iX2);


            iSize = Regionx.GetRegionSize(iX1, iY1, iX2, iY2);


            // A region with no cells gives zero here, before anything tries to read the array.
            if (iSize == 0)
            {
                return (decimal)0.0;  //failure
            }


            //Optimization hack for most common sizes:
            if (iSize == 1)
            {
                return maArray[(iY1 * iWidth) + iX1];
            }

            // With exactly two cells the corners (iX1,iY1) and (iX2,iY2) are the only cells, so
            // their average is the median.
            if (iSize == 2)
            {
                return (maArray[(iY1 * iWidth) + iX1] + maArray[(iY2 * iWidth) + iX2]) / (decimal)2.0;
            }


            iHalf = iSize / 2;

            nOdd = false;

            if (iSize % 2 != 0)
            {
                nOdd = true;
            }


            try
            {
                mdaSortArray = new decimal[iSize];
            }
            catch
            {
                DataLog.Write(
                    DataLog.EEventLevel.Warning,
                    DataLog.EEventID.Warning_Arrayx,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Properties.Resources.zArrayx_MemoryAllocationFailure);

                return (decimal)0.0;  //failure
            }



            // The region is copied into a packed buffer with the region's own width, so the sort
            // never touches the source grid.
            CopyRegion(maArray, iWidth, iX1, iY1, iX2, iY2, mdaSortArray, iRegionWidth, 0, 0);


            Array.Sort(mdaSortArray);


            if (nOdd)
            {
                return mdaSortArray[iHalf];
            }
            else
            {
                return (mdaSortArray[iHalf] + mdaSortArray[iHalf - 1]) / (decimal)2.0;
            }
        }

        public static decimal GetMiddleValue(decimal[] maArray)
        {
            //Note:
            //  If success, the middle value of the array is returned.
            //  Example: 0.0, 5.0, 10.0: middle = (10.0 - 0.0) / 2.0 = 5.0
            //  If failure, zero is returned.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return (decimal)0.0;  //failure
            }


            decimal mX;

            decimal mLow;

            decimal mHigh;

            int iLength;

            int iIndex;


            mLow = decimal.MaxValue;

            mHigh = decimal.MinValue;


            iLength = maArray.Length;


            for (iIndex = 0; iIndex < iLength; iIndex++)
            {
                mX = maArray[iIndex];

                if (mX < mLow)
                {
                    mLow = mX;
                }

                if (mX > mHigh)
                {
                    mHigh = mX;
                }
            }


            // This is the halfway point between the low and high values, not the median. Example:
            // 0, 1, 10 gives 0 + (10 - 0) / 2 = 5.
            return mLow + ((mHigh - mLow) / (decimal)2.0);
        }

        public static decimal GetMiddleValue(decimal[] maArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
        {
            //Note:
            //  If success, the middle value of the array region is returned.
            //  Example: 0.0, 5.0, 10.0: middle = (10.0 - 0.0) / 2.0 = 5.0
            //  If failure, zero is returned.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return (decimal)0.0;  //failure
            }


            decimal mX;

            decimal mLow;

            decimal mHigh;

            int iX;

            int iY;


            mLow = decimal.MaxValue;

            mHigh = decimal.MinValue;


            for (iY = iY1; iY <= iY2; iY++)
            {
                for (iX = iX1; iX <= iX2; iX++)
                {
                    mX = maArray[(iY * iWidth) + iX];

                    if (mX < mLow)
                    {
                        mLow = mX;
                    }

                    if (mX > mHigh)
                    {
                        mHigh = mX;
                    }
                }
            }


            return mLow + ((mHigh - mLow) / (decimal)2.0);
        }

        public static decimal GetModeValue(decimal[] maArray)
        {
            //Note:
            //  If success, the mode value is returned.
            //  If failure, zero is returned.
            //  Example: The mode value of the array of decimals { 1.0, 1.5, 2.0, 2.5, 3.0, 3.5, 3.5, 4.0, 4.5, 5.0 } is 3.5.

            const int kReferenceValues = 65536;


            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return (decimal)0.0;  //failure
            }


            int i;

            int iIndex;

            int iResult;

            int iCount;

            int iMaxCount;

            int[] iaReferenceValues;


            try
            {
                iaReferenceValues = new int[kReferenceValues];
            }
            catch
            {
                DataLog.Write(
                    DataLog.EEventLevel.Warning,
                    DataLog.EEventID.Warning_Arrayx,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Properties.Resources.zArrayx_MemoryAllocationFailure);

                return (decimal)0.0;  //failure
            }



            i = maArray.Length;


            for (iIndex = 0; iIndex < i; iIndex++)
            {
                // The value is rounded half up by adding 0.5 and truncating. Negatives truncate
                // toward zero and then go into bucket 0, and anything above 65535 goes into bucket
                // 65535.
                iResult = (int)(maArray[iIndex] + (decimal)0.5);


                if (iResult < 0)
                {
                    iResult = 0;
                }


                if (iResult > kReferenceValues - 1)
                {
                    iResult = kReferenceValues - 1;
                }


                iaReferenceValues[iResult]++;  //accumulate frequency total
            }


            iResult = 0;

            iMaxCount = 0;

            // Only a count strictly greater than the best so far replaces it, so on a tie the
            // lowest value wins. The result is always a whole number from 0 to 65535, so a mode of
            // 3.5 cannot be returned.
            for (iIndex = 0; iIndex < kReferenceValues; iIndex++)
            {
                iCount = iaReferenceValues[iIndex];

                if (iCount > iMaxCount)
                {
                    iMaxCount = iCount;

                    iResult = iIndex;
                }
            }



            return (decimal)iResult;
        }

        public static int GetStandardDeviation(decimal[] maArray)
        {
            //Note:
            //  If successful, the standard deviation is returned.
            //  If failure, zero is returned.

            if (Arrayx.IsNullOrEmpty(maArray))
            {
                return 0;  //failure
            }


            int i;

            int iIndex;

            int iMean;

            long lTotal;

            long[] iaArray;


            i = maArray.Length;


            try
            {
                iaArray = new long[i];
            }
            catch
            {
                DataLog.Write(
                    DataLog.EEventLevel.Warning,
                    DataLog.EEventID.Warning_Arrayx,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Properties.Resources.zArrayx_MemoryAllocationFailure);

                return 0;  //failure
            }


            lTotal = 0;


            for (iIndex = 0; iIndex < i; iIndex++)
            {
                // Each value is truncated to a whole number before summing, and the mean is also
                // truncated. Example: 1.9 and 2.9 sum to 3, giving a mean of 1.
                lTotal += (long)maArray[iIndex];
            }


            iMean = (int)(lTotal / i);


            for (iIndex = 0; iIndex < i; iIndex++)
            {
                // The squared deviation of each truncated value is stored as a long and rounded.
                iaArray[iIndex] = (long)(Math.Pow((long)maArray[iIndex] - iMean, 2) + 0.5);
            }


            lTotal = 0;


            for (iIndex = 0; iIndex < i; iIndex++)
            {
                lTotal += iaArray[iIndex];
            }


            // The mean of the squares is divided by the count, as for a whole population,
            // truncated, and its square root is truncated again. Example: values 0 and 4 give mean
            // 2, squares 4 and 4, and a result of 2.
            return (int)Math.Sqrt(lTotal / i);
        }

        public static bool IsNullOrEmpty(decimal[] maArray)
        {
            //Return true if the array has no data.

            if (maArray == null)
            {
                return true;
            }


            if (maArray.Length == 0)
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// Returns null instead of throwing when the length is not positive or memory runs out.
        /// </summary>
        public static decimal[] New(int iLength, decimal mValue)
        {
            //Note:
            //  If successful, the array of the specified length is returned.
            //  If failure, null is returned.

            if (iLength <= 0)
            {
                return null;
            }


            decimal[] ma_Array;


            //Allocate memory for the array:
            try
            {
                ma_Array = new decimal[iLength]; //allocate memory
            }
            catch
            {
                return null; //out of memory
            }


            //Fill the array with value:
            for (int i = iLength - 1; i >= 0; i--)
            {
                ma_Array[i] = mValue;
            }


            return ma_Array;
        }

        public static bool Allocate(ref double[] daArray, int iLength)
        {
            //Note:
            //  If successful, the array of the given length is returned.
            //  If failure, false is returned.

            if (iLength <= 0)
            {
                // The error is recorded for the caller, and the ref array is left as it was.
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayDimensionInvalidError);

                return false;  //failure
            }


            try
            {
                daArray = new double[iLength]; //allocate memory
            }
            catch (OutOfMemoryException ex)
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayMemoryAllocationFailure, ex);

                return false;  //failure
            }


            return true;  //success
        }

        public static bool BubbleSort(double[] daArray)
        {
            //Note: Sorts the array of doubles from lowest to highest numbers.
            //Upon success, returns true.
            //Upon failure, returns false.

            if (Arrayx.IsNullOrEmpty(daArray))
            {
                return false;
            }


            int i;

            double dThis;

            int iCount = daArray.Length;


            if (iCount == 1)
            {
                return true;
            }


            // The last index is skipped, since each comparison looks one element ahead.
            iCount--;


            bool nContinue = true;

            // Passes repeat until one makes no swap, so an array already in order takes a single
            // pass.
            while (nContinue)
            {
                nContinue = false;

                for (i = 0; i < iCount; i++)
                {
                    if (daArray[i] > daArray[i + 1])
                    {
                        dThis = daArray[i];

                        daArray[i] = daArray[i + 1];

                        daArray[i + 1] = dThis;

                        nContinue = true;
                    }
                }
            }


            return true;
        }

        public static bool Clamp(double[] daArray, double dMinimumValue, double dMaximumValue)
        {
            //Note:
            //  Constraints array values between the minimum and maximum values.

            if (IsNullOrEmpty(daArray))
            {
                return false;
            }


            int i = daArray.Length;


            for (int iIndex = 0; iIndex < i; iIndex++)
            {
                if (daArray[iIndex] < dMinimumValue)
                {
                    daArray[iIndex] = dMinimumValue;
                }

                // The maximum is checked after the minimum, so if the minimum is above the maximum
                // every value ends at the maximum.
                if (daArray[iIndex] > dMaximumValue)
                {
                    daArray[iIndex] = dMaximumValue;
                }
            }


            return true;  //success
        }

        public static bool Clear(double[] daArray)
        {
            if (IsNullOrEmpty(daArray))
            {
                return false;
            }


            System.Array.Clear(daArray, 0, daArray.Length);  //clear array to zeros


            return true;
        }

        public static bool Copy(double[] daSourceArray, double[] daDestinationArray)
        {
            //Note: Source and destination arrays must be of the same size.

            try
            {
                // CopyTo throws when the destination is too short or either array is null. Both
                // cases are reported through ErrorManager and return false. A longer destination
                // keeps its tail unchanged.
                daSourceArray.CopyTo(daDestinationArray, 0);
            }
            catch
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayCopyFailure);

                return false;
            }


            return true;
        }

        public static void CopyRegion(
            double[] daSource,
            int iSourceWidth,
            int iSourceX1,
            int iSourceY1,
            int iSourceX2,
            int iSourceY2,
            double[] daTarget,
            int iTargetWidth,
            int iTargetX,
            int iTargetY)
        {
            if (IsNullOrEmpty(daSource))
            {
                return;
            }


            if (IsNullOrEmpty(daTarget))
            {
                return;
            }


            int j;

            int x, y;


            for (y = iSourceY1; y <= iSourceY2; y++)
            {
                // Each source row starts again at the target's x offset, one target row further
                // down. The target must be wide and tall enough to hold the region.
                j = iTargetX;

                for (x = iSourceX1; x <= iSourceX2; x++)
                {
                    daTarget[(iTargetY * iTargetWidth) + j] = daSource[(y * iSourceWidth) + x];

                    j++;
                }

                iTargetY++;
            }
        }

        public static bool Fill(double[] daArray, double dValue)
        {
            //Note: Fills the entire array with a given value.

            if (IsNullOrEmpty(daArray))
            {
                return false;
            }


            for (int iIndex = daArray.Length - 1; iIndex >= 0; iIndex--)
            {
                daArray[iIndex] = dValue;
            }


            return true;
        }

        public static double GetHighValue(double[] daArray)
        {
            //Note:
            //  If success, the high value of the array is returned.
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            double dX;

            double dHigh;

            int iLength;

            int iIndex;


            dHigh = double.MinValue;


            iLength = daArray.Length;


            for (iIndex = 0; iIndex < iLength; iIndex++)
            {
                dX = daArray[iIndex];

                if (dX > dHigh)
                {
                    dHigh = dX;
                }
            }


            return dHigh;  //success
        }

        public static double GetHighValue(double[] daArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
        {
            //Note:
            //  If success, the high value of the region in the array is returned.
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            double dX;

            double dHigh;

            int iX;

            int iY;


            dHigh = double.MinValue;


            for (iY = iY1; iY <= iY2; iY++)
            {
                for (iX = iX1; iX <= iX2; iX++)
                {
                    dX = daArray[(iY * iWidth) + iX];

                    if (dX > dHigh)
                    {
                        dHigh = dX;
                    }
                }
            }


            // When the region is empty, double.MinValue is returned instead of the zero used for
            // failure.
            return dHigh;  //success
        }

        public static bool GetLowHighValues(double[] daArray, out double dLowValue, out double dHighValue)
        {
            //Note:
            //  If success, the low and high values are returned.
            //  If failure, false is returned, and zero is returned for each value.

            if (IsNullOrEmpty(daArray))
            {
                dLowValue = 0.0;

                dHighValue = 0.0;


                return false;  //failure
            }


            double dX;

            double dLow;

            double dHigh;

            int iLength;

            int iIndex;


            dLow = double.MaxValue;

            dHigh = double.MinValue;


            iLength = daArray.Length;


            for (iIndex = 0; iIndex < iLength; iIndex++)
            {
                dX = daArray[iIndex];

                if (dX < dLow)
                {
                    dLow = dX;
                }

                if (dX > dHigh)
                {
                    dHigh = dX;
                }
            }


            dLowValue = dLow;

            dHighValue = dHigh;


            return true;  //success
        }

        public static bool GetLowHighValues(double[] daArray, int iWidth, int iX1, int iY1, int iX2, int iY2, out double dLowValue, out double dHighValue)
        {
            //Note:
            //  If success, the low and high values are returned.
            //  If failure, false is returned, and zero is returned for each value.

            if (IsNullOrEmpty(daArray))
            {
                dLowValue = 0.0;

                dHighValue = 0.0;


                return false;  //failure
            }


            double dX;

            double dLow;

            double dHigh;

            int iX;

            int iY;


            dLow = double.MaxValue;

            dHigh = double.MinValue;


            for (iY = iY1; iY <= iY2; iY++)
            {
                for (iX = iX1; iX <= iX2; iX++)
                {
                    dX = daArray[(iY * iWidth) + iX];

                    if (dX < dLow)
                    {
                        dLow = dX;
                    }

                    if (dX > dHigh)
                    {
                        dHigh = dX;
                    }
                }
            }


            // When the region is empty the loop never runs, so low comes back as double.MaxValue
            // and high as double.MinValue while the method still returns true.
            dLowValue = dLow;

            dHighValue = dHigh;


            return true;  //success
        }

        public static double GetLowValue(double[] daArray)
        {
            //Note:
            //  If success, the low value of the array is returned.
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            double dX;

            double dLow;

            int iLength;

            int iIndex;


            dLow = double.MaxValue;


            iLength = daArray.Length;


            for (iIndex = 0; iIndex < iLength; iIndex++)
            {
                dX = daArray[iIndex];

                if (dX < dLow)
                {
                    dLow = dX;
                }
            }


            return dLow;  //success
        }

        public static double GetLowValue(double[] daArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
        {
            //Note:
            //  If success, the low value of the region in the array is returned.
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            double dX;

            double dLow;

            int iX;

            int iY;


            dLow = double.MaxValue;


            for (iY = iY1; iY <= iY2; iY++)
            {
                for (iX = iX1; iX <= iX2; iX++)
                {
                    dX = daArray[(iY * iWidth) + iX];

                    if (dX < dLow)
                    {
                        dLow = dX;
                    }
                }
            }


            return dLow;  //success
        }

        public static double GetMeanValue(double[] daArray)
        {
            //Note:
            //  If success, the mean value of the array is returned.
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            double dTotal;

            int iLength;

            int iIndex;


            dTotal = 0.0;


            iLength = daArray.Length;


            for (iIndex = 0; iIndex < iLength; iIndex++)
            {
                dTotal += daArray[iIndex];
            }


            return (dTotal / iLength);  //success
        }

        public static double GetMeanValue(double[] daArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
        {
            //Note:
            //  If success, the mean value of the array region is returned.
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            int iX;

            int iY;

            int iCount;

            double dTotal;


            iCount = 0;

            dTotal = 0.0;


            for (iY = iY1; iY <= iY2; iY++)
            {
                for (iX = iX1; iX <= iX2; iX++)
                {
                    dTotal += daArray[(iY * iWidth) + iX];

                    iCount++;
                }
            }


            // When the region is empty, the count is zero and the double division gives NaN, not
            // zero.
            return (dTotal / iCount);  //success
        }

        public static double GetMedianValue(double[] daArray, bool nCanSortArray)
        {
            //Note:
            //  If success, the median value of the array is returned.
            //  If failure, zero is returned.
            //  When passing true for nCanSortArray, the daArray array is modified.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            int iSize;

            int iHalf;

            bool nOdd;

            double[] daSortArray;



            iSize = daArray.Length;


            //Optimization hack for most common sizes:
            if (iSize == 1)
            {
                return daArray[0];
            }

            if (iSize == 2)
            {
                return (daArray[0] + daArray[1]) / 2.0;
            }


            iHalf = iSize / 2;

            nOdd = false;

            if (iSize % 2 != 0)
            {
                nOdd = true;
            }


            // When the caller allows sorting, the caller's array is sorted in place and stays
            // sorted after the call.
            if (nCanSortArray)
            {
                daSortArray = daArray;
            }
            else
            {
                try
                {
                    daSortArray = new double[iSize];
                }
                catch
                {
                    DataLog.Write(
                        DataLog.EEventLevel.Warning,
                        DataLog.EEventID.Warning_Arrayx,
                        System.Reflection.MethodBase.GetCurrentMethod(),
                        Properties.Resources.zArrayx_MemoryAllocationFailure);

                    return 0.0;  //failure
                }


                Array.Copy(daArray, daSortArray, iSize);
            }


            Array.Sort(daSortArray);


            if (nOdd)
            {
                return daSortArray[iHalf];
            }
            else
            {
                // For an even count the two centre elements are averaged. Example: 1, 2, 3, 4
                // gives 2.5.
                return (daSortArray[iHalf] + daSortArray[iHalf - 1]) / 2.0;
            }
        }

        public static double GetMedianValue(double[] daArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
        {
            //Note:
            //  If success, the median value of the array region is returned.
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            int iSize;

            int iHalf;

            int iRegionWidth;

            bool nOdd;

            double[] daSortArray;


            iRegionWidth = Regionx.GetRegionWidth(iX1, iX2);


            iSize = Regionx.GetRegionSize(iX1, iY1, iX2, iY2);


            // A region with no cells gives zero here, before anything tries to read the array.
            if (iSize == 0)
            {
                return 0.0;  //failure
            }


            //Optimization hack for most common sizes:
            if (iSize == 1)
            {
                return daArray[(iY1 * iWidth) + iX1];
            }

            if (iSize == 2)
            {
                return (daArray[(iY1 * iWidth) + iX1] + daArray[(iY2 * iWidth) + iX2]) / 2.0;
            }


            iHalf = iSize / 2;

            nOdd = false;

            if (iSize % 2 != 0)
            {
                nOdd = true;
            }


            try
            {
                daSortArray = new double[iSize];
            }
            catch
            {
                DataLog.Write(
                    DataLog.EEventLevel.Warning,
                    DataLog.EEventID.Warning_Arrayx,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Properties.Resources.zArrayx_MemoryAllocationFailure);

                return 0.0;  //failure
            }



            // The region is copied into a packed buffer with the region's own width, so the source
            // grid keeps its order.
            CopyRegion(daArray, iWidth, iX1, iY1, iX2, iY2, daSortArray, iRegionWidth, 0, 0);


            Array.Sort(daSortArray);


            if (nOdd)
            {
                return daSortArray[iHalf];
            }
            else
            {
                return (daSortArray[iHalf] + daSortArray[iHalf - 1]) / 2.0;
            }
        }

        public static double GetMiddleValue(double[] daArray)
        {
            //Note:
            //  If success, the middle value of the array is returned.
            //  Example: 0.0, 5.0, 10.0: middle = (10.0 - 0.0) / 2.0 = 5.0
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            double dX;

            double dLow;

            double dHigh;

            int iLength;

            int iIndex;


            dLow = double.MaxValue;

            dHigh = double.MinValue;


            iLength = daArray.Length;


            for (iIndex = 0; iIndex < iLength; iIndex++)
            {
                dX = daArray[iIndex];

                if (dX < dLow)
                {
                    dLow = dX;
                }

                if (dX > dHigh)
                {
                    dHigh = dX;
                }
            }


            // This is the halfway point between the low and high values. Example: 2, 3, 12 gives 2
            // + 10 / 2 = 7.
            return dLow + ((dHigh - dLow) / 2.0);
        }

        public static double GetMiddleValue(double[] daArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
        {
            //Note:
            //  If success, the middle value of the array region is returned.
            //  Example: 0.0, 5.0, 10.0: middle = (10.0 - 0.0) / 2.0 = 5.0
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            double dX;

            double dLow;

            double dHigh;

            int iX;

            int iY;


            dLow = double.MaxValue;

            dHigh = double.MinValue;


            for (iY = iY1; iY <= iY2; iY++)
            {
                for (iX = iX1; iX <= iX2; iX++)
                {
                    dX = daArray[(iY * iWidth) + iX];

                    if (dX < dLow)
                    {
                        dLow = dX;
                    }

                    if (dX > dHigh)
                    {
                        dHigh = dX;
                    }
                }
            }


            return dLow + ((dHigh - dLow) / 2.0);
        }

        public static double GetModeValue(double[] daArray)
        {
            //Note:
            //  If success, the mode value is returned.
            //  If failure, zero is returned.
            //  Example: The mode value of the array of doubles { 1.0, 1.5, 2.0, 2.5, 3.0, 3.5, 3.5, 4.0, 4.5, 5.0 } is 3.5.

            const int kReferenceValues = 65536;  //maximum range of 0 - 65535


            if (IsNullOrEmpty(daArray))
            {
                return 0.0;  //failure
            }


            int i;

            int iIndex;

            int iResult;

            int iCount;

            int iMaxCount;

            int[] iaReferenceValues;


            try
            {
                iaReferenceValues = new int[kReferenceValues];
            }
            catch
            {
                DataLog.Write(
                    DataLog.EEventLevel.Warning,
                    DataLog.EEventID.Warning_Arrayx,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Properties.Resources.zArrayx_MemoryAllocationFailure);

                return 0.0;  //failure
            }



            i = daArray.Length;


            for (iIndex = 0; iIndex < i; iIndex++)
            {
                // The value is rounded half up by adding 0.5 and truncating. Example: 3.5 goes
                // into bucket 4 and 3.4 into bucket 3, so fractional modes are counted by their
                // rounded bucket.
                iResult = (int)(daArray[iIndex] + 0.5); //round


                if (iResult < 0)
                {
                    iResult = 0;
                }


                if (iResult > kReferenceValues - 1)
                {
                    iResult = kReferenceValues - 1;
                }


                iaReferenceValues[iResult]++;  //accumulate frequency total
            }


            iResult = 0;

            iMaxCount = 0;

            // Only a count strictly greater than the best so far replaces it, so on a tie the
            // lowest bucket wins. The result is always a whole number from 0 to 65535.
            for (iIndex = 0; iIndex < kReferenceValues; iIndex++)
            {
                iCount = iaReferenceValues[iIndex];

                if (iCount > iMaxCount)
                {
                    iMaxCount = iCount;

                    iResult = iIndex;
                }
            }


            return iResult;
        }

        public static int GetStandardDeviation(double[] daArray)
        {
            //Note:
            //  If successful, the standard deviation is returned.
            //  If failure, zero is returned.

            if (IsNullOrEmpty(daArray))
            {
                return 0;  //failure
            }


            int i;

            int iIndex;

            int iMean;

            long lTotal;

            long[] iaArray;


            i = daArray.Length;


            try
            {
                iaArray = new long[i];
            }
            catch
            {
                DataLog.Write(
                    DataLog.EEventLevel.Warning,
                    DataLog.EEventID.Warning_Arrayx,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Properties.Resources.zArrayx_MemoryAllocationFailure);

                return 0;  //failure
            }


            lTotal = 0;


            for (iIndex = 0; iIndex < i; iIndex++)
            {
                // Each value is truncated toward zero before summing, and the mean is truncated
                // too. The whole result works in whole units.
                lTotal += (long)daArray[iIndex];
            }


            iMean = (int)(lTotal / i);


            for (iIndex = 0; iIndex < i; iIndex++)
            {
                iaArray[iIndex] = (long)(Math.Pow((long)daArray[iIndex] - iMean, 2) + 0.5);
            }


            lTotal = 0;


            for (iIndex = 0; iIndex < i; iIndex++)
            {
                lTotal += iaArray[iIndex];
            }


            // The mean of the squared deviations is divided by the count, as for a whole
            // population. The result is truncated to an int.
            return (int)Math.Sqrt(lTotal / i);
        }

        public static bool IsNullOrEmpty(double[] daArray)
        {
            //Return true if the array has no data.

            if (daArray == null)
            {
                return true;
            }


            if (daArray.Length == 0)
            {
                return true;
            }


            return false;
        }

        public static double[] New(int iLength, double dValue)
        {
            //Note:
            //  If successful, the array of the specified length is returned.
            //  If failure, null is returned.

            if (iLength <= 0)
            {
                return null;
            }


            double[] da_Array;


            //Allocate memory for the array:
            try
            {
                da_Array = new double[iLength]; //allocate memory
            }
            catch
            {
                return null; //out of memory
            }


            //Fill the array with value:
            for (int i = iLength - 1; i >= 0; i--)
            {
                da_Array[i] = dValue;
            }


            return da_Array;
        }

        public static bool Swap(double[] daArrayA, double[] daArrayB)
        {
            //Note: Swaps the exact same elements in each array.

            if (daArrayA == null)
            {
                return false;  //failure
            }


            if (daArrayB == null)
            {
                return false;  //failure
            }


            if (daArrayA.Length != daArrayB.Length)
            {
                return false;  //failure
            }


            double dX;


            // Elements are swapped in place, one position at a time. Arrays of different lengths
            // are rejected before any element changes.
            for (int i = 0; i < daArrayA.Length; i++)
            {
                dX = daArrayA[i];

                daArrayA[i] = daArrayB[i];

                daArrayB[i] = dX;
            }


            return true;
        }

        public static IEnumerable<Point> Line(int iX0, int iY0, int iX1, int iY1)
        {
            // This is Bresenham's line generation algorithm, which draws
            // a series of points between any two points in a given grid.

            bool steep = Math.Abs(iY1 - iY0) > Math.Abs(iX1 - iX0);
            
            // For a steep line the axes are swapped, so the loop always steps along the longer
            // axis and never leaves gaps. The points are swapped back when they are yielded.
            if (steep)
            {
                int swapD = iX0;
                iX0 = iY0;
                iY0 = swapD;

                swapD = iX1;
                iX1 = iY1;
                iY1 = swapD;
            }

            // The ends are swapped so x always increases. For lines drawn right to left this means
            // the points come back in reverse order.
            if (iX0 > iX1)
            {
                int swapX = iX0;
                iX0 = iX1;
                iX1 = swapX;

                int swapY = iY0;
                iY0 = iY1;
                iY1 = swapY;
            }
            
            int dx = iX1 - iX0;
            int dy = Math.Abs(iY1 - iY0);
            // The error term starts at half of dx, so the y step happens near the middle of each
            // run. Example: (0,0) to (4,1) yields (0,0), (1,0), (2,0), (3,1), (4,1).
            int error = dx / 2;
            int ystep = (iY0 < iY1) ? 1 : -1;
            int y = iY0;
            for (int x = iX0; x <= iX1; x++)
            {
                yield return new Point((steep ? y : x), (steep ? x : y));
                error -= dy;
                if (error < 0)
                {
                    y += ystep;
                    error += dx;
                }
            }
        }

        // This subroutine inserts a filled circle into
        // an existing array of floating point values.
        // The parameters are:
        // faArray: the array of floats.
        // iArrayWidth: width of that array, in pixels.
        // iArrayLength: length of that array, in pixels.
        // iCenterX: X location of the center of the circle.
        // iCenterY: Y location of the center of the circle.
        // iRadius: the radius, in pixels, of the circle.
        // fCircleValue: the value of the pixels inside the circle.
        // nFillOutside: true if this routine should first replace all pixels in the
        //              existing array with fOutsideValue.
        // fOutsideValue: the value to replace all other pixels in the array.
        public static void FilledCircle(
            float[] faArray,
            int iArrayWidth,
            int iArrayLength,
            int iCenterX,
            int iCenterY,
            int iRadius,
            float fCircleValue,
            bool nFillOutside,
            float fOutsideValue)
        {
            if (faArray == null)
            {
                return;
            }


            if (faArray.Length == 0)
            {
                return;
            }


            if (iArrayWidth == 0)
            {
                return;
            }


            if (iArrayLength == 0)
            {
                return;
            }


            // The width times length grid must fit in the array; otherwise nothing is drawn.
            if (iArrayWidth * iArrayLength > faArray.Length)
            {
                return;  //do NOT access outside array bounds!
            }


            int iX;

            int iY;

            int iOuterEdge;

            int iX2;

            int iY2;

            int iRadiusSquared;

            int iInnerEdge;




            // Protect against parameters being out of bounds.  If the
            // radius, channel value, center X, or center Y is too large,
            // then the destination array could be damaged.
            iCenterX = Numberx.Clamp(iCenterX, -1000000, 1000000);

            iCenterY = Numberx.Clamp(iCenterY, -1000000, 1000000);

            // The radius is kept at 1 or more, so the circle always covers at least its centre
            // when that falls inside the array.
            iRadius = Numberx.Clamp(iRadius, 1, 500000);

            // Both fill values are forced into 0 to 100, so values outside that range are never
            // written.
            fCircleValue = Numberx.Clamp(fCircleValue, 0.0f, 100.0f);

            fOutsideValue = Numberx.Clamp(fOutsideValue, 0.0f, 100.0f);



            // Fill the whole array with the outside value.
            if (nFillOutside)
            {
                // The outside fill runs before the circle is drawn, so the circle value wins
                // inside the circle.
                Fill(faArray, fOutsideValue);
            }



            // Find the boundaries of the circle.
            iOuterEdge = - iRadius;
        
            // Pre-calculate.
            iRadiusSquared = (iRadius * iRadius) - 1;
        
            // Now go through each point.
            for (iY2 = iOuterEdge; iY2 <= iRadius; iY2 ++)
            {
                for(iX2 = iOuterEdge; iX2 <= iRadius; iX2 ++)
                {
                    // Is this pixel inside the circle?
                    iInnerEdge = (iX2 * iX2) + (iY2 * iY2);
                    // The test is x² + y² <= r² - 1, so a point exactly on the radius is left out.
                    // With radius 1 only the centre pixel is set.
                    if (iInnerEdge <= iRadiusSquared)
                    {
                        iX = iCenterX + iX2;
                        iY = iCenterY + iY2;

                        // Points of the circle beyond the array edges are skipped one by one, so a
                        // circle partly off the grid is clipped instead of wrapping into the next
                        // row.
                        if (iX >= 0 && iX < iArrayWidth &&
                            iY >= 0 && iY < iArrayLength)
                        {
                            faArray[(iArrayWidth * iY) + iX] = fCircleValue;
                        }
                    }
                }
            }
        }

        // This subroutine inserts a polygon with four
        // corners into an array of floating point values.
        // For this routine, a quad is defined to be a closed
        // shape with four corners.  The order of the corners
        // doesn't matter, it is re-sorted here clockwise.
        //            
        // iX0, iY0
        // iX1, iY1
        // iX2, iY2
        // iX3, iY3
        public static void FilledPolygon(
            float[] faArray,
            int iArrayWidth,
            int iArrayLength,
            int iX0,
            int iY0,
            int iX1,
            int iY1,
            int iX2,
            int iY2,
            int iX3,
            int iY3,
            float fQuadValue,
            bool nFillOutside,
            float fOutsideValue)
        {
            int a, b;

            int iMax = 0;

            // iMin holds the last valid column and iMax the first. The names are swapped against
            // their use: iMin is the upper limit of a span and iMax the lower one.
            int iMin = iArrayWidth - 1;

            int iTopY;

            int iBottomY;

            int iX;

            int iY;

            int i;

            int iSwap;

            int iPolyCorners;

            int[] pnodeXa;

            double[] dpNodeX;

            double[] dpNodeY;


            iPolyCorners = 4;


            pnodeXa = new int[iPolyCorners];

            dpNodeX = new double[iPolyCorners];

            dpNodeY = new double[iPolyCorners];


            // The scanline fill below needs the corners in one consistent winding, so each edge
            // joins neighbouring corners. Corners given in any other order could form crossing
            // edges.
            poly_SortClockwise(ref iX0, ref iY0, ref iX1, ref iY1, ref iX2, ref iY2, ref iX3, ref iY3);



            //Find the top and bottom corners.
            if (iY0 < iY1)
            {
                iTopY = iY0;
            }
            else
            {
                iTopY = iY1;
            }

            if (iY2 < iTopY)
            {
                iTopY = iY2;
            }

            if (iY3 < iTopY)
            {
                iTopY = iY3;
            }


            if (iY0 > iY1)
            {
                iBottomY = iY0;
            }
            else
            {
                iBottomY = iY1;
            }

            if (iY2 > iBottomY)
            {
                iBottomY = iY2;
            }

            if (iY3 > iBottomY)
            {
                iBottomY = iY3;
            }




            //Just put the data into arrays suitable for
            //the algorithm coming up.
            dpNodeX[0] = iX0;

            dpNodeX[1] = iX1;

            dpNodeX[2] = iX2;

            dpNodeX[3] = iX3;



            dpNodeY[0] = iY0;

            dpNodeY[1] = iY1;

            dpNodeY[2] = iY2;

            dpNodeY[3] = iY3;



            if (nFillOutside)
            {
                Fill(faArray, fOutsideValue);
            }

            // Scanlines run from the highest to the lowest corner, inclusive.
            for (iY = iTopY; iY <= iBottomY; iY++)
            {
                //Build a list of nodes.
                i = 0;

                b = iPolyCorners - 1;


                for(a = 0; a < iPolyCorners; a++)
                {
                    // Edge a-b crosses row iY when one end lies strictly above the row and the
                    // other on or below it. This keeps the count of crossings even on rows that
                    // pass exactly through a corner.
                    if ((dpNodeY[a] < (double)iY && dpNodeY[b] >=(double)iY) ||
                        (dpNodeY[b] < (double)iY && dpNodeY[a] >=(double)iY))
                    {
                        // Intersection x of the edge from corner b to corner a with row iY,
                        // truncated toward zero. The half-open test above means each edge counts
                        // once per row and a horizontal edge is never crossed. Example: corners
                        // (0,0) and (10,10) at row 4 give 0 + 4/10*10 = 4.
                        pnodeXa[i++] = (int)(dpNodeX[a] + (iY - dpNodeY[a]) / (dpNodeY[b] - dpNodeY[a]) * (dpNodeX[b] - dpNodeX[a]));
                    }

                    b = a;
                }


                //Rows outside the array are not written.
                if (iY < 0 || iY >= iArrayLength)
                {
                    continue;
                }



                //Sort the nodes, in this case using a simple bubble sort
                //algorithm.  After a swap the index steps back one place
                //so the swapped node is compared again.
                a = 0;

                // After a swap the index steps back one place, so a small value moves all the way
                // left. With at most four nodes the cost does not matter.
                while (a < i - 1)
                {
                    if (pnodeXa[a] > pnodeXa[a + 1])
                    {
                        iSwap = pnodeXa[a]; 
                        
                        pnodeXa[a] = pnodeXa[a + 1];

                        pnodeXa[a + 1] = iSwap;

                        if (a != 0)
                        {
                            a--;
                        }
                    }
                    else
                    {
                        a++;
                    }
                }



                //Fill the pixels between nodes.
                for (a = 0; a < i; a += 2)
                {
                    // Spans come in sorted pairs, so once a span starts at or past the last column
                    // every later span does too, and the loop can stop.
                    if (pnodeXa[a] >= iMin)
                    {
                        //Important to clamp the pixels to the valid range
                        //anywhere in the function.  We don't want to access
                        //memory outside the planar pixel array, so we must
                        //not write a pixel out of range.  Skip the pixel.
                        break;
                    }
                    
                    // A span that ends at or before column 0 is skipped. Otherwise the start is
                    // raised to column 0 and the end is lowered to the last column.
                    if (pnodeXa[a + 1] > iMax)
                    {
                        if (pnodeXa[a] < iMax)
                        {
                            pnodeXa[a] = iMax;
                        }

                        if (pnodeXa[a + 1] > iMin)
                        {
                            pnodeXa[a + 1] = iMin;
                        }

                        // The end column is exclusive, so a span whose ends both fall on the same
                        // column writes nothing.
                        for (iX = pnodeXa[a]; iX < pnodeXa[a + 1]; iX++)
                        {
                            faArray[iY * iArrayWidth + iX] = fQuadValue;
                        }
                    }
                }
            }
        }
        
        private static void poly_SortClockwise(
            ref int iX0,
            ref int iY0,
            ref int iX1,
            ref int iY1,
            ref int iX2,
            ref int iY2,
            ref int iX3,
            ref int iY3)
        {
            int iXCenter, iYCenter;



            //Get the center.
            poly_FindCenter(iX0, iY0, iX1, iY1, iX2, iY2, iX3, iY3, out iXCenter, out iYCenter);


            // If A comes counter-clockwise from B, then swap A with B.
            //Keep checking until all of the corners are sorted properly.
            int iTemp;

            bool nDone = false;


            while (!nDone)
            {
                // Each pass swaps the first out-of-order neighbouring pair and then starts over.
                // The loop ends only when pairs 0-1, 1-2 and 2-3 are all in order; the pair 3-0 is
                // never checked.
                if (!poly_IsALessThanB(iX0, iY0, iX1, iY1, iXCenter, iYCenter))
                {
                    iTemp = iX0;

                    iX0 = iX1;

                    iX1 = iTemp;

                    iTemp = iY0;

                    iY0 = iY1;

                    iY1 = iTemp;
                }
                else if (!poly_IsALessThanB(iX1, iY1, iX2, iY2, iXCenter, iYCenter))
                {
                    iTemp = iX1;

                    iX1 = iX2;

                    iX2 = iTemp;

                    iTemp = iY1;

                    iY1 = iY2;

                    iY2 = iTemp;
                }
                else if (!poly_IsALessThanB(iX2, iY2, iX3, iY3, iXCenter, iYCenter))
                {
                    iTemp = iX2;

                    iX2 = iX3;

                    iX3 = iTemp;

                    iTemp = iY2;

                    iY2 = iY3;

                    iY3 = iTemp;
                }
                else
                {
                    nDone = true;
                }
            }
        }
        
        private static bool poly_IsALessThanB(int aX, int aY, int bX, int bY, int centerX, int centerY)
        {
            // Equal corners count as in order, so the sort leaves a repeated corner in place.
            if (aX == bX && aY == bY)
            {
                return true;
            }


            // Points on the right half (x at or past the centre) come before points on the left
            // half. This gives a fixed starting direction for the angular order.
            if (aX - centerX >= 0 && bX - centerX < 0)
            {
                return true;
            }


            if (aX - centerX < 0 && bX - centerX >= 0)
            {
                return false;
            }


            // Both points lie on the vertical line through the centre. If either is at or below
            // the centre, the one with the larger y comes first; otherwise the one with the
            // smaller y comes first.
            if (aX - centerX == 0 && bX - centerX == 0)
            {
                if (aY - centerY >= 0 || bY - centerY >= 0)
                {
                    return aY > bY;
                }
                else
                {
                    return bY > aY;
                }
            }


            int det;

            // This is the cross product of the centre-to-A and centre-to-B vectors. Its sign tells
            // which way B turns from A around the centre. Example: centre (0,0), A (1,0), B (0,1)
            // gives det 1, so A is not less than B.
            det = (aX - centerX) * (bY - centerY) - (bX - centerX) * (aY - centerY);

            if (det < 0)
            {
                return true;
            }


            if (det > 0)
            {
                return false;
            }

            // Points A and B are on the same line from the center.
            // Check to see which point is closest.

            int distA, distB;

            distA = (aX - centerX) * (aX - centerX) + (aY - centerY) * (aY - centerY);

            distB = (bX - centerX) * (bX - centerX) + (bY - centerY) * (bY - centerY);


            // Two points on the same ray from the centre are ordered farther first.
            return distA > distB;
        }  //End Function Poly_IsALessThanB
        
        private static void poly_FindCenter(int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, int iX3, int iY3, out int iXC, out int iYC)
        {
            //See: http://math.stackexchange.com/questions/284054/midpoint-of-a-rectangle

            int iKx, iKy;


            iKx = (iX0 + iX1 + iX2 + iX3);

            iKy = (iY0 + iY1 + iY2 + iY3);


            // Integer division truncates toward zero. Example: x values 0, 0, 3, 3 sum to 6, and 6
            // / 4 gives 1, not 1.5.
            iXC = iKx / 4;

            iYC = iKy / 4;
        }  //End Sub Poly_FindCenter
    }
}
