using System;
using System.Reflection;
using System.Threading;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES
{
   /// <summary>
   /// Provides helper methods for arrays.
   /// </summary>
   static partial class Arrayx
   {
      public static float FLOAT_MINIMUM = 0;
      public static float FLOAT_MAXIMUM = 100;

      public static string[] TriangleStyleList = new string[] 
      {
         Properties.Resources.zDraw_FilledTriangle_Style_Coordinate,
         Properties.Resources.zDraw_FilledTriangle_Style_Isosceles
      };

      public static string[] TriangleDirectionList = new string[] 
      {
         Properties.Resources.zDraw_FilledTriangle_Direction_Up,
         Properties.Resources.zDraw_FilledTriangle_Direction_Down,
         Properties.Resources.zDraw_FilledTriangle_Direction_Left,
         Properties.Resources.zDraw_FilledTriangle_Direction_Right
      };

      public static string[] DiagonalDirectionList = new string[] 
      {
         Properties.Resources.z_GradientFill_Diagonal_TopLeftToBottomRight,
         Properties.Resources.z_GradientFill_Diagonal_TopRightToBottomLeft,
         Properties.Resources.z_GradientFill_Diagonal_BottomLeftToTopRight,
         Properties.Resources.z_GradientFill_Diagonal_BottomRightToTopLeft
      };

      /////////////////////////////////////////////////////////////////////////
      //ulong[] methods
      /////////////////////////////////////////////////////////////////////////
      #region ulong[] methods


      public static ulong GetMedianValue(
         ulong[] ulaArray, 
         int iWidth, 
         int iX1, int iY1, int iX2, int iY2
         )
      {
         if( IsNullOrEmpty( ulaArray ) ) return 0;

         int iRegionWidth = Regionx.GetRegionWidth( iX1, iX2 );
         int iRegionSize = Regionx.GetRegionSize( iX1, iY1, iX2, iY2 );
         if( iRegionSize == 0 ) return 0;
         // A single-cell region returns the cell at (iX1, iY1); the two-cell case below averages
         // the cells at (iX1, iY1) and (iX2, iY2).
         if( iRegionSize == 1 ) return ulaArray[( iY1 * iWidth ) + iX1];
         // The sum of two ulong values wraps past ulong.MaxValue before the division, so two
         // values above half of ulong.MaxValue give a wrong average.
         if( iRegionSize == 2 ) return ( ulaArray[( iY1 * iWidth ) + iX1] + ulaArray[( iY2 * iWidth ) + iX2] ) / 2;

         int iMiddle = iRegionSize / 2;
         bool boOddNumbered = false;
         if( ( iRegionSize % 2 ) != 0 ) boOddNumbered = true;

         ulong[] ulaRegion;
         try 
         {
            ulaRegion = new ulong[iRegionSize];
         } 
         catch 
         {
            DataLog.Write( DataLog.EEventLevel.Warning,
               DataLog.EEventID.Warning_Arrayx,
               MethodInfo.GetCurrentMethod(),
               Properties.Resources.zArrayx_MemoryAllocationFailure );
            return 0;
         }

         //Copy the region to ulaRegion.
         CopyRegion( 
            ulaArray, iWidth, iX1, iY1, iX2, iY2, 
            ulaRegion, iRegionWidth, 0, 0 );

         Array.Sort( ulaRegion );
         if( boOddNumbered ) return ulaRegion[iMiddle];

         // Even-sized regions average the two central sorted values, rounding down; the sum can
         // wrap like the two-cell case. Example: sorted 2, 4, 7, 9 gives (4 + 7) / 2 = 5.
         return ( ulaRegion[iMiddle] + ulaRegion[iMiddle - 1] ) / 2;
      }


      public static ulong GetMiddleValue( ulong[] ulaArray )
      {
         if( IsNullOrEmpty( ulaArray ) ) return 0;

         ulong ulLow = ulong.MaxValue;
         ulong ulHigh = 0;
         ulong ulValue;
         for( 
           int i = 0, j = ulaArray.Length;
           i < j;
           i++ ) 
         {
            ulValue = ulaArray[i];
            if( ulValue < ulLow ) ulLow = ulValue;
            if( ulValue > ulHigh ) ulHigh = ulValue;
         }
         // Adding half the spread to the low value avoids the overflow that (low + high) / 2 would
         // hit near ulong.MaxValue. Example: low 10, high 21 gives 10 + 5 = 15.
         return ulLow + ( ( ulHigh - ulLow ) / 2 );
      }


      public static ulong GetMiddleValue( 
         ulong[] ulaArray, int iWidth, 
         int iX1, int iY1, int iX2, int iY2 )
      {
         if( IsNullOrEmpty( ulaArray ) ) return 0;

         ulong ulLow = ulong.MaxValue;
         ulong ulHigh = 0;
         ulong ulValue;

         for( int y = iY1; y <= iY2; y++ ) 
         {
            for( int x = iX1; x <= iX2; x++ ) 
            {
               ulValue = ulaArray[( y * iWidth ) + x];
               if( ulValue < ulLow ) ulLow = ulValue;
               if( ulValue > ulHigh ) ulHigh = ulValue;
            }
         }
         // Region bounds are inclusive on both ends and are not checked against the array, so a
         // region outside it throws IndexOutOfRangeException.
         return ulLow + ( ( ulHigh - ulLow ) / 2 );
      }


      /// <summary>
      /// Returns the number occuring most often in the array.
      /// Values above 65535 are counted as 65535.
      /// </summary>
      /// <param name="ulaArray">The array to process</param>
      /// <returns>The most occuring value. In case of a tie the first 
      /// that occurs.</returns>
      public static ulong GetModeValue( ulong[] ulaArray )
      {
         if( IsNullOrEmpty( ulaArray ) ) return 0;

         int[] iaFrequencyCounter;
         try 
         {
            iaFrequencyCounter = new int[65536];
         } 
         catch 
         {
            DataLog.Write( DataLog.EEventLevel.Warning,
               DataLog.EEventID.Warning_Arrayx,
               MethodInfo.GetCurrentMethod(),
               Properties.Resources.zArrayx_MemoryAllocationFailure );
            return 0;
         }
         int i;
         ulong ulValue;

         //Loop the array and increment the counter for each value.
         int j = ulaArray.Length;
         for( i = 0; i < j; i++ ) 
         {
            ulValue = ulaArray[i];
            // A ulong is never below zero, so this test never changes the value; only the upper
            // clamp has an effect.
            if( ulValue < 0 ) ulValue = 0;
            // Every value above 65535 is counted in the last bucket, so an array of large values
            // reports 65535 as its mode.
            if( ulValue > 65535 ) ulValue = 65535;
            iaFrequencyCounter[ulValue]++;
         }

         int iFrequencyValue;
         int iModeValue = 0;
         int iHighFrequency = 0;

         for( i = 0; i < 65536; i++ ) 
         {
            iFrequencyValue = iaFrequencyCounter[i];
            // The strict comparison keeps the lowest value among equal counts, since buckets are
            // scanned from 0 upward; the tie goes to the smallest value, not the first one met in
            // the array.
            if( iFrequencyValue > iHighFrequency ) 
            {
               iHighFrequency = iFrequencyValue;
               iModeValue = i;
            }
         }
         iaFrequencyCounter = null;
         return (ulong)iModeValue;
      }


      /// <summary>
      /// Standard Deviation is that number of points to be left and right of
      /// the mid value, which together make up 68% of the whole arrays 
      /// values.
      ///</summary>
      ///<param name="ulaArray">The array to check</param>
      public static int GetStandardDeviation( ulong[] ulaArray )
      {
         if( IsNullOrEmpty( ulaArray ) ) return 0;

         int iMiddleValue, i, iLength = ulaArray.Length;
         long lSum;
         long[] iaSquaredResult;
         try 
         {
            iaSquaredResult = new long[iLength];
         } 
         catch 
         {
            DataLog.Write( DataLog.EEventLevel.Warning,
               DataLog.EEventID.Warning_Arrayx,
               MethodInfo.GetCurrentMethod(),
               Properties.Resources.zArrayx_MemoryAllocationFailure );
            return 0;
         }

         lSum = 0;
         for( i = 0; i < iLength; i++ )
            lSum += (long)ulaArray[i];
         // The mean is truncated to an int, and lSum wraps if the values add up past
         // long.MaxValue.
         iMiddleValue = (int)( lSum / iLength );

         for( i = 0; i < iLength; i++ )
            iaSquaredResult[i] = (long)( Math.Pow( (long)ulaArray[i] - iMiddleValue, 2 ) + 0.5 );

         lSum = 0;
         for( i = 0; i < iLength; i++ )
            lSum += (long)iaSquaredResult[i];

         // Population deviation, dividing by the count and not count minus one; the result is
         // truncated. Example: squares 25 and 25 give sqrt(50 / 2) = 5.
         return (int)Math.Sqrt( lSum / (long)iLength );
      }


      /// <summary>
      /// Tests if the ulong array is null or if it has no members.
      /// </summary>
      /// <param name="ulaArray">The array</param>
      /// <returns>True is the array is null or has zero member</returns>
      public static bool IsNullOrEmpty( ulong[] ulaArray ) 
      {
         if( ulaArray == null ) return true;
         if( ulaArray.Length == 0 ) return true;
         return false;
      }


      /// <summary>
      /// Creates a one dimensional array of ulong values filled with a value.
      /// </summary>
      /// <param name="iLength">Width multiplied by Height</param>
      /// <param name="ulValue">The value to fill the array with</param>
      /// <returns>The new array, null if it could not be allocated</returns>
      public static ulong[] New( int iLength, ulong ulValue )
      {
         // Zero and negative lengths give null rather than an empty array, so callers must test
         // for null.
         if( iLength <= 0 ) return null;
         ulong[] ulaArray;

         try 
         {
            ulaArray = new ulong[iLength];
         } 
         catch 
         {
            return null;
         }

         // The fill runs from the end toward the start; the order has no effect on the result.
         for( int i = iLength - 1; i >= 0; i-- ) 
         {
            ulaArray[i] = ulValue;
         }
         return ulaArray;
      }


      #endregion
      /////////////////////////////////////////////////////////////////////////
      //ushort[] methods
      /////////////////////////////////////////////////////////////////////////
      #region ushort[] methods



      public static bool AddArray( ushort[] usaArray, ushort[] usaArrayToAdd )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         if( IsNullOrEmpty( usaArrayToAdd ) ) return false;

         if( usaArray.Length != usaArrayToAdd.Length ) return false;

         // Sums are built in an int so values past 65535 saturate instead of wrapping. Example:
         // 60000 + 10000 = 70000 is stored as 65535.
         int i, j, k = usaArray.Length;
         for( i = 0; i < k; i++ ) 
         {
            j = usaArray[i];
            j += (int)usaArrayToAdd[i];
            // Both operands are ushort, so the sum is never negative; only the upper clamp takes
            // effect.
            if( j < 0 ) j = 0;
            if( j > 65535 ) j = 65535;
            usaArray[i] = (ushort)j;
         }

         return true;
      }


      public static bool AddValue( ushort[] usaArray, ushort usValueToAdd )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         // Each cell saturates at 65535 instead of wrapping; adding 0 leaves the array unchanged
         // but still returns true.
         int i, j, k = usaArray.Length;
         for( i = 0; i < k; i++ ) 
         {
            j = usaArray[i];
            j += (int)usValueToAdd;
            if( j < 0 ) j = 0;
            if( j > 65535 ) j = 65535;
            usaArray[i] = (ushort)j;
         }

         return true;
      }


      /// <summary>
      /// Allocates the memory for an one dimensional array of ushort values.
      /// </summary>
      /// <param name="usaArray">The one bitted array</param>
      /// <param name="iLength">Width multiplied by Height</param>
      /// <returns>True if the memory could be successfully allocated</returns>
      public static bool Allocate( ref ushort[] usaArray, int iLength )
      {
         // On failure the passed reference is left as it was, and the reason is recorded through
         // ErrorManager rather than thrown.
         if( iLength <= 0 ) 
         {
            ErrorManager.SetError( Properties.Resources.z_Error_ArrayDimensionInvalidError );
            return false;
         }
         try 
         {
            usaArray = new ushort[iLength];
         } 
         catch( OutOfMemoryException oomex ) 
         {
            ErrorManager.SetError( Properties.Resources.z_Error_ArrayMemoryAllocationFailure, oomex );
            return false;
         }

         return true;
      }


      /// <summary>
      /// Sorts the given array using the bubble sort algorithm.
      /// </summary>
      /// <param name="usaArray">The array to sort</param>
      public static bool BubbleSort( ushort[] usaArray )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         int n = usaArray.Length;
         // A single element is already sorted; returning true keeps single-element and sorted
         // arrays alike for callers.
         if( n == 1 ) return true;

         int index;
         ushort usTemp;
         bool boPass = true;
         // The last index has no right neighbour, so comparisons stop one short of the end.
         n--;

         //This is the outer loop, looping as long as
         //value in the array aren't sorted according 
         //to their locations. This is signified by boPass
         //equal to false)
         while( boPass ) 
         {
            // Each pass moves the largest unsorted value to the end; the loop stops after the
            // first pass without a swap, so a sorted array costs one pass.
            boPass = false;
            for( index = 0; index < n; index++ ) 
            {
               if( usaArray[index] > usaArray[index + 1] ) 
               {
                  usTemp = usaArray[index];
                  usaArray[index] = usaArray[index + 1];
                  usaArray[index + 1] = usTemp;
                  boPass = true;
               }
            }
         }
         return true;
      }


      /// <summary>
      /// Sets numbers above a max, and bellow a min to the min and
      /// max value.
      /// </summary>
      /// <param name="usaArray">The array to process</param>
      /// <param name="usMaximumValue">The maximum allowed value</param>
      /// <param name="usMinimumValue">The minimum allowed value</param>
      public static bool Clamp( ushort[] usaArray, ushort usMinimumValue, ushort usMaximumValue )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         // The minimum is applied first, so when the minimum exceeds the maximum every value ends
         // at the maximum.
         for( int i = usaArray.Length, j = 0; j < i; j++ ) 
         {
            if( usaArray[j] < usMinimumValue ) usaArray[j] = usMinimumValue;
            if( usaArray[j] > usMaximumValue ) usaArray[j] = usMaximumValue;
         }
         return true;
      }


      /// <summary>
      /// Clears the content of a one dimensional array of ushort.
      /// </summary>
      /// <param name="usaArray">The one bitted array</param>
      public static bool Clear( ushort[] usaArray )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         Array.Clear( usaArray, 0, usaArray.Length );
         return true;
      }


      /// <summary>
      /// Converts a one dimensional array of ushort to byte clamping
      /// each value at 255.
      /// </summary>
      /// <param name="usaSourceArray">The input array in ushort</param>
      /// <param name="baDestinationArray">The output array in byte</param>
      public static bool ConvertClamp( ushort[] usaSourceArray, byte[] baDestinationArray )
      {
         if( IsNullOrEmpty( usaSourceArray ) ) return false;

         if( IsNullOrEmpty( baDestinationArray ) ) return false;

         if( usaSourceArray.Length != baDestinationArray.Length ) return false;

         int i = usaSourceArray.Length;

         for( int j = 0; j < i; j++ ) 
         {
            // Values saturate rather than wrap. Example: 300 and 256 both become 255.
            baDestinationArray[j] = (byte)( usaSourceArray[j] > 255 ? 255 : usaSourceArray[j] );
         }
         return true;
      }


      /// <summary>
      /// Converts a one dimensional array of ushort values to a float
      /// array clamping at the max float.
      /// </summary>
      /// <param name="usaSourceArray">The input array in ushort</param>
      /// <param name="faDestinationArray">The output array in float</param>
      /// <returns>True is successful</returns>
      public static bool ConvertClamp( ushort[] usaSourceArray, float[] faDestinationArray )
      {
         if( IsNullOrEmpty( usaSourceArray ) ) return false;

         if( IsNullOrEmpty( faDestinationArray ) ) return false;

         if( usaSourceArray.Length != faDestinationArray.Length ) return false;

         int i = usaSourceArray.Length;
         float f;

         for( int j = 0; j < i; j++ ) 
         {
            f = usaSourceArray[j];
            // Values are clamped to FLOAT_MINIMUM..FLOAT_MAXIMUM, not scaled, so with the defaults
            // 0 and 100 every source value above 100 becomes 100.
            if( f < FLOAT_MINIMUM ) f = FLOAT_MINIMUM;
            if( f > FLOAT_MAXIMUM ) f = FLOAT_MAXIMUM;
            faDestinationArray[j] = f;
         }
         return true;
      }


      /// <summary>
      /// Converts a one dimensional array of ushort values to a byte array.
      /// </summary>
      /// <param name="usaSourceArray">The input array in ushort</param>
      /// <param name="baDestinationArray">The output array in byte</param>
      /// <returns>True if the conversion is successful</returns>
      public static bool ConvertNormalize(
         ushort[] usaSourceArray,
         byte[] baDestinationArray
         )
      {
         ushort usLowValue;
         ushort usHighValue;

         // The return value is ignored; an empty source yields 0 and 0 here, and the overload
         // below then rejects the empty array.
         GetLowHighValues( usaSourceArray,
           out usLowValue, out usHighValue );

         return ConvertNormalize(
            usaSourceArray,
            usLowValue,
            usHighValue,
            baDestinationArray
            );
      }

      /// <summary>
      /// Converts a one dimensional array of ushort values to a byte array.
      /// </summary>
      /// <param name="usaSourceArray">The input array in ushort</param>
      /// <param name="usLowValue">The low value</param>
      /// <param name="usHighValue">The high value</param>
      /// <param name="baDestinationArray">The output array in byte</param>
      /// <returns>True if the conversion is successful</returns>
      public static bool ConvertNormalize(
         ushort[] usaSourceArray,
         ushort usLowValue,
         ushort usHighValue,
         byte[] baDestinationArray
         )
      {
         if( IsNullOrEmpty( usaSourceArray ) ) return false;

         if( IsNullOrEmpty( baDestinationArray ) ) return false;

         if( usaSourceArray.Length != baDestinationArray.Length ) return false;

         double dScalar = Mathx.NormalizeTo8bitScalar( usLowValue, usHighValue );

         int iValue;
         int i = usaSourceArray.Length;

         for( int j = 0; j < i; j++ ) 
         {
            iValue = usaSourceArray[j];
            // Values are shifted so the low value maps to 0 before scaling to the byte range.
            iValue -= usLowValue;
            // Adding .5 before truncation rounds to nearest for the non-negative values expected
            // here; the clamps catch values outside the given low and high.
            iValue = (int)( ( iValue * dScalar ) + .5 );
            if( iValue < 0 ) iValue = 0;
            if( iValue > 255 ) iValue = 255;
            baDestinationArray[j] = (byte)iValue;
         }
         return true;
      }

      /// <summary>
      /// Converts a one dimensional array of ushort values to a float array.
      /// </summary>
      /// <param name="usaSourceArray">The input array in ushort</param>
      /// <param name="faDestinationArray">The output array in float</param>
      /// <returns>True if the conversion is successful</returns>
      public static bool ConvertNormalize(
         ushort[] usaSourceArray,
         float[] faDestinationArray
         )
      {
         ushort usLowValue;
         ushort usHighValue;

         GetLowHighValues( usaSourceArray,
           out usLowValue, out usHighValue );

         return ConvertNormalize(
            usaSourceArray,
            usLowValue,
            usHighValue,
            faDestinationArray
            );
      }


      /// <summary>
      /// Converts a one dimensional array of ushort values to a float array.
      /// </summary>
      /// <param name="usaSourceArray">The input array in ushort</param>
      /// <param name="usLowValue">The low value</param>
      /// <param name="usHighValue">The high value</param>
      /// <param name="faDestinationArray">The output array in float</param>
      /// <returns>True if the conversion is successful</returns>
      public static bool ConvertNormalize(
         ushort[] usaSourceArray,
         ushort usLowValue,
         ushort usHighValue,
         float[] faDestinationArray
         )
      {
         if( IsNullOrEmpty( usaSourceArray ) ) return false;

         if( IsNullOrEmpty( faDestinationArray ) ) return false;

         if( usaSourceArray.Length != faDestinationArray.Length ) return false;

         float fScalar = (float)Mathx.NormalizeTo100Scalar( usLowValue, usHighValue );

         float f;
         int i = usaSourceArray.Length;

         for( int j = 0; j < i; j++ ) 
         {
            // Values below usLowValue go negative here and are clamped to 0; values above
            // usHighValue are clamped to 100.
            f = usaSourceArray[j] - usLowValue;
            f *= fScalar;
            if( f < 0 ) f = 0;
            if( f > 100 ) f = 100;
            faDestinationArray[j] = f;
         }
         return true;
      }


      /// <summary>
      /// Converts a one dimensional array of ushort values to a byte array
      /// by keeping the high byte of each value.
      /// </summary>
      /// <param name="usaSourceArray">The input array in ushort</param>
      /// <param name="baDestinationArray">The output array in byte</param>
      /// <returns>True if the conversion is successful</returns>
      public static bool ConvertScale( ushort[] usaSourceArray, byte[] baDestinationArray )
      {
         if( IsNullOrEmpty( usaSourceArray ) ) return false;
         if( IsNullOrEmpty( baDestinationArray ) ) return false;
         if( usaSourceArray.Length != baDestinationArray.Length ) return false;

         for( int i = usaSourceArray.Length, j = 0; j < i; j++ ) 
         {
            // Keeping the high byte divides by 256 with truncation. Example: 65535 becomes 255 and
            // 511 becomes 1.
            baDestinationArray[j] = (byte)( usaSourceArray[j] >> 8 );
         }
         return true;
      }

      
      /// <summary>
      /// Converts a one dimensional array of ushort values to a float array 
      /// by scaling the ushort range to the float range.
      /// </summary>
      /// <param name="usaSourceArray">The input array in ushort</param>
      /// <param name="faDestinationArray">The output array in float</param>
      /// <returns>True if the conversion is successful</returns>
      public static bool ConvertScale( ushort[] usaSourceArray, float[] faDestinationArray )
      {
         if( IsNullOrEmpty( usaSourceArray ) ) return false;

         if( IsNullOrEmpty( faDestinationArray ) ) return false;

         if( usaSourceArray.Length != faDestinationArray.Length ) return false;

         float f;
         int i = usaSourceArray.Length;
         // The scalar is computed once for the full 0 to 65535 range and then applied to every
         // cell.
         float fScalar = Mathx.ScalerToFloat( 0, 65535 );

         for( int j = 0; j < i; j++ ) 
         {
            f = usaSourceArray[j];
            f *= fScalar;
            faDestinationArray[j] = f;
         }
         return true;
      }


      /// <summary>
      /// Copies the content of one array to another.
      /// </summary>
      /// <param name="usaSourceArray">The source array</param>
      /// <param name="usaDestinationArray">The destination array</param>
      public static bool Copy( ushort[] usaSourceArray, ushort[] usaDestinationArray )
      {
         try 
         {
            // Any failure, such as a null array or a destination that is too short, is reported
            // through ErrorManager and turns into false rather than an exception.
            usaSourceArray.CopyTo( usaDestinationArray, 0 );
         } 
         catch 
         {
            ErrorManager.SetError( Properties.Resources.z_Error_ArrayCopyFailure );
            return false;
         }

         return true;
      }


      /// <summary>
      /// Copies the inclusive rectangle (iSourceX1, iSourceY1)-(iSourceX2, iSourceY2) so its
      /// top-left lands at (iTargetX, iTargetY); the bounds are not checked against either array.
      /// </summary>
      public static void CopyRegion(
         ushort[] usaSource, int iSourceWidth,
         int iSourceX1, int iSourceY1, int iSourceX2, int iSourceY2,
         ushort[] usaTarget, int iTargetWidth,
         int iTargetX, int iTargetY
         )
      {
         if( IsNullOrEmpty( usaSource ) ) return;

         if( IsNullOrEmpty( usaTarget ) ) return;

         //Loop source rows
         int x, y = iSourceY1;
         for( ; y <= iSourceY2; y++ ) 
         {
            //Loop source row pixels
            int iTempX = iTargetX;
            for( x = iSourceX1; x <= iSourceX2; x++ ) 
            {
               usaTarget[( iTargetY * iTargetWidth ) + iTempX] =
                  usaSource[( y * iSourceWidth ) + x];
               iTempX++;
            }
            iTargetY++;
         }
      }

      /// <summary>
      /// Scales the values of a ushort array and adds the low offset,
      /// clamping the result to the 0 to 65535 range.
      /// </summary>
      /// <param name="usaArray">The one bitted array</param>
      /// <returns>True if the cast is successful</returns>
      public static bool DeNormalize(
         ushort[] usaArray,
         float fScalar,
         ushort usLowOffset
         )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         int i;
         double dLowOffset = (double)usLowOffset;

         for( int j = usaArray.Length, k = 0; k < j; k++ ) 
         {
            // Each value is scaled and then offset, the inverse of shifting by the low value and
            // scaling. Example: 100 with scalar 2 and offset 50 gives 250.
            i = (int)( ( (double)usaArray[k] * fScalar ) + dLowOffset + .5 );
            if( i < 0 ) i = 0;
            if( i > 65535 ) i = 65535;
            usaArray[k] = (ushort)i;
         }
         return true;
      }


      /// <summary>
      /// Fills a 1d ushort array with a given value.
      /// </summary>
      /// <param name="usaArray">The 1d ushort array</param>
      /// <param name="usValue">The value to fill the array with</param>
      public static bool Fill( ushort[] usaArray, ushort usValue )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         for( int i = usaArray.Length - 1; i >= 0; i-- ) 
         {
            usaArray[i] = usValue;
         }
         return true;
      }


      /// <summary>
      /// Returns the highest value in a ushort array.
      /// </summary>
      /// <param name="usaArray">The array to process</param>
      /// <returns>The highest value encountered</returns>
      public static ushort GetHighValue( ushort[] usaArray )
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         // Starting at 0 is safe because ushort values cannot be lower, so a non-empty array
         // always returns a real value.
         ushort usHighValue = 0;
         ushort usValue;

         for( int i = usaArray.Length, j = 0; j < i; j++ ) 
         {
            usValue = usaArray[j];
            if( usValue > usHighValue ) usHighValue = usValue;
         }
         return usHighValue;
      }


      /// <summary>
      /// Finds the highest value in a 2D array.
      /// </summary>
      /// <param name="usaArray">The 1D array as if it were 2D</param>
      /// <param name="iWidth">The width of the array</param>
      /// <param name="iX1">The starting x location of the region to check</param>
      /// <param name="iY1">The starting y location of the region to check</param>
      /// <param name="iX2">The ending x location of the region to check</param>
      /// <param name="iY2">The ending y location of the region to check</param>
      /// <returns>The highest value in the rectangular region</returns>
      public static ushort GetHighValue(
         ushort[] usaArray, int iWidth,
         int iX1, int iY1, int iX2, int iY2 )
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         ushort usValue;
         ushort usHighValue = 0;

         for( int y = iY1; y <= iY2; y++ ) 
         {
            for( int x = iX1; x <= iX2; x++ ) 
            {
               usValue = usaArray[( y * iWidth ) + x];
               if( usValue > usHighValue ) usHighValue = usValue;
            }
         }
         return usHighValue;
      }



      /// <summary>
      /// Returns the low and high values in a ushort array.
      /// </summary>
      public static bool GetLowHighValues(
         ushort[] usaArray,
         out ushort usLowValue,
         out ushort usHighValue
         ) 
      {
         if( IsNullOrEmpty( usaArray ) ) 
         {
            usLowValue = 0;
            usHighValue = 0;
            return false;
         }

         ushort usValue;
         // The low starts at the maximum and the high at the minimum so the first element replaces
         // both.
         ushort usLow = UInt16.MaxValue;
         ushort usHigh = UInt16.MinValue;

         for( int i = usaArray.Length, j = 0; j < i; j++ ) 
         {
            usValue = usaArray[j];
            if( usValue < usLow ) usLow = usValue;
            if( usValue > usHigh ) usHigh = usValue;
         }
         usLowValue = usLow;
         usHighValue = usHigh;

         return true;
      }


      /// <summary>
      /// Returns the low and high values in a ushort 2d array.
      /// </summary>
      /// <param name="usaArray">The array to search</param>
      /// <param name="iWidth">Width of the array</param>
      /// <param name="iX1">The starting x location of the region to check</param>
      /// <param name="iY1">The starting y location of the region to check</param>
      /// <param name="iX2">The ending x location of the region to check</param>
      /// <param name="iY2">The ending y location of the region to check</param>
      /// <param name="usLowValue">The low value found in the region</param>
      /// <param name="usHighValue">The high value found in the region</param>
      /// <returns>True if the search is successful</returns>
      public static bool GetLowHighValues(
         ushort[] usaArray,
         int iWidth,
         int iX1, int iY1, int iX2, int iY2,
         out ushort usLowValue,
         out ushort usHighValue
         ) 
      {
         if( IsNullOrEmpty( usaArray ) ) 
         {
            usLowValue = 0;
            usHighValue = 0;
            return false;
         }

         ushort usValue;
         ushort usLow = UInt16.MaxValue;
         ushort usHigh = UInt16.MinValue;

         for( int y = iY1; y <= iY2; y++ ) 
         {
            for( int x = iX1; x <= iX2; x++ ) 
            {
               usValue = usaArray[( y * iWidth ) + x];
               if( usValue < usLow ) usLow = usValue;
               if( usValue > usHigh ) usHigh = usValue;
            }
         }
         usLowValue = usLow;
         usHighValue = usHigh;

         return true;
      }


      /// <summary>
      /// Returns the lowest value in a ushort array
      /// </summary>
      /// <param name="usaArray">The array to search</param>
      /// <returns>The lowest value encountered</returns>
      public static ushort GetLowValue( ushort[] usaArray ) 
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         ushort usValue;
         ushort usLowValue = 65535;

         for( int i = usaArray.Length, j = 0; j < i; j++ ) 
         {
            usValue = usaArray[j];
            if( usValue < usLowValue ) usLowValue = usValue;
         }
         return usLowValue;
      }
 

      /// <summary>
      /// Finds the lowest value in a 2D array.
      /// </summary>
      /// <param name="usaArray">The 1D array as if it were 2D</param>
      /// <param name="iWidth">The width of the array</param>
      /// <param name="iX1">The starting x location of the region to check</param>
      /// <param name="iY1">The starting y location of the region to check</param>
      /// <param name="iX2">The ending x location of the region to check</param>
      /// <param name="iY2">The ending y location of the region to check</param>
      /// <returns>The lowest value in the rectangular region</returns>
      public static ushort GetLowValue(
         ushort[] usaArray, int iWidth,
         int iX1, int iY1, int iX2, int iY2
         )
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         ushort usValue;
         ushort usLowValue = 65535;

         for( int y = iY1; y <= iY2; y++ ) 
         {
            for( int x = iX1; x <= iX2; x++ ) 
            {
               usValue = usaArray[( y * iWidth ) + x];
               if( usValue < usLowValue ) usLowValue = usValue;
            }
         }
         return usLowValue;
      }


      /// <summary>
      /// Calculates the mean value of a ushort array.
      /// </summary>
      public static ushort GetMeanValue( ushort[] usaArray )
      {
         //try-casted to ushort, since value is always within range 0 to 65535

         if( IsNullOrEmpty( usaArray ) ) return 0;

         decimal dSum = 0;
         int iLength = usaArray.Length;
         for( int i = 0; i < iLength; i++ ) 
         {  
            dSum += usaArray[i];
         }
         // The decimal sum cannot overflow for any array length, and a mean of ushort values
         // always fits back into ushort.
         return (ushort)( dSum / iLength );
      }


      /// <summary>
      /// Calculates the mean value of the specified ushort region.
      /// </summary>
      public static ushort GetMeanValue(
         ushort[] usaArray, int iWidth,
         int iX1, int iY1, int iX2, int iY2)
      {
         //try-casted to ushort, since value is always within range 0 to 65535

         if( IsNullOrEmpty( usaArray ) ) return 0;

         int iCount = 0;
         decimal dSum = 0;
         for( int y = iY1; y <= iY2; y++ ) 
         {
            for( int x= iX1; x <= iX2; x++) 
            {
               dSum += usaArray[( y * iWidth ) + x];
               iCount++;
            }
         }
         // An inverted region (iX2 < iX1 or iY2 < iY1) leaves iCount at 0, and decimal division by
         // zero throws DivideByZeroException.
         return (ushort)( dSum / iCount );
      }


      /// <summary>
      /// Returns the median value or second order position of the array.
      /// </summary>
      /// <param name="usaArray">The array to process</param>
      /// <param name="nCanSortArray">True if the array can be sorted</param>
      /// <returns>The median value, 0 if nothing found</returns>
      public static ushort GetMedianValue( ushort[] usaArray, bool nCanSortArray )
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         int iArraySize = usaArray.Length;
         if( iArraySize == 1 ) return usaArray[0];
         // Both operands are promoted to int before the addition, so unlike the ulong version the
         // sum cannot overflow.
         if( iArraySize == 2 ) return (ushort)( ( usaArray[0] + usaArray[1] ) / 2 );

         int iMiddle = iArraySize / 2;
         bool boOddNumbered = false;
         if( ( iArraySize % 2 ) != 0 ) boOddNumbered = true;

         //Sorting a copy of usaArray to save it's integrity
         ushort[] usaCopyArray;
         if( nCanSortArray ) 
         {
            // With nCanSortArray set, the caller's array is sorted in place and keeps that order
            // afterwards.
            usaCopyArray = usaArray;
         } 
         else 
         {
            try 
            {
               usaCopyArray = new ushort[iArraySize];
            } 
            catch 
            {
               DataLog.Write( DataLog.EEventLevel.Warning,
                  DataLog.EEventID.Warning_Arrayx,
                  MethodInfo.GetCurrentMethod(),
                  Properties.Resources.zArrayx_MemoryAllocationFailure );
               return 0;
            }
            Array.Copy( usaArray, usaCopyArray, iArraySize );
         }

         Array.Sort( usaCopyArray );
         if( boOddNumbered ) return usaCopyArray[iMiddle];

         return (ushort)( ( usaCopyArray[iMiddle] + usaCopyArray[iMiddle - 1] ) / 2 );
      }


      /// <summary>
      /// Returns the median value or second order position of the array.
      /// </summary>
      /// <param name="usaArray">The array to process</param>
      /// <param name="iWidth">The width of the array</param>
      /// <param name="iX1">The starting x location of the region to check</param>
      /// <param name="iY1">The starting y location of the region to check</param>
      /// <param name="iX2">The ending x location of the region to check</param>
      /// <param name="iY2">The ending y location of the region to check</param>
      /// <returns>The median value, 0 if nothing found</returns>
      public static ushort GetMedianValue(
         ushort[] usaArray, 
         int iWidth, 
         int iX1, int iY1, int iX2, int iY2
         )
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         int iRegionWidth = Regionx.GetRegionWidth( iX1, iX2 );
         int iRegionSize = Regionx.GetRegionSize( iX1, iY1, iX2, iY2 );
         if( iRegionSize == 0 ) return 0;
         // As in the ulong version, the one- and two-cell shortcuts read the corner cells of the
         // region.
         if( iRegionSize == 1 ) return usaArray[( iY1 * iWidth ) + iX1];
         if( iRegionSize == 2 ) return (ushort)( ( usaArray[( iY1 * iWidth ) + iX1] + usaArray[( iY2 * iWidth ) + iX2] ) / 2 );

         int iMiddle = iRegionSize / 2;
         bool boOddNumbered = false;
         if( ( iRegionSize % 2 ) != 0 ) boOddNumbered = true;

         ushort[] usaRegion;
         try 
         {
            usaRegion = new ushort[iRegionSize];
         } 
         catch 
         {
            DataLog.Write( DataLog.EEventLevel.Warning,
               DataLog.EEventID.Warning_Arrayx,
               MethodInfo.GetCurrentMethod(),
               Properties.Resources.zArrayx_MemoryAllocationFailure );
            return 0;
         }

         //Copy the region to usaRegion.
         CopyRegion( 
            usaArray, iWidth, iX1, iY1, iX2, iY2, 
            usaRegion, iRegionWidth, 0, 0 );

         Array.Sort( usaRegion );
         if( boOddNumbered ) return usaRegion[iMiddle];

         return (ushort)( ( usaRegion[iMiddle] + usaRegion[iMiddle - 1] ) / 2 );
      }


      /// <summary>
      /// Returns the average of the highest and lowest values in a ushort array.
      /// </summary>
      /// <param name="usaArray">The array to process</param>
      /// <returns>The average of the highest and lowest values</returns>
      public static ushort GetMiddleValue( ushort[] usaArray ) 
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         ushort usValue;
         ushort usLowValue = 65535;
         ushort usHighValue = 0;

         for( int i = usaArray.Length, j = 0; j < i; j++ ) 
         {
            usValue = usaArray[j];
            if( usValue < usLowValue ) usLowValue = usValue;
            if( usValue > usHighValue ) usHighValue = usValue;
         }
         return (ushort)( usLowValue + ( ( usHighValue - usLowValue ) / 2 ) );
      }


      /// <summary>
      /// Returns the average of the highest and lowest values in a 2D array.
      /// </summary>
      /// <param name="usaArray">The 1D integer array as if it were 2D</param>
      /// <param name="iWidth">The width of the array</param>
      /// <param name="iX1">The starting x location of the region to check</param>
      /// <param name="iY1">The starting y location of the region to check</param>
      /// <param name="iX2">The ending x location of the region to check</param>
      /// <param name="iY2">The ending y location of the region to check</param>
      /// <returns>Returns the midValue of the rectangular region</returns>
      public static ushort GetMiddleValue(
         ushort[] usaArray, int iWidth,
         int iX1, int iY1, int iX2, int iY2 )
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         ushort usValue;
         ushort usLowValue = 65535;
         ushort usHighValue = 0;

         for( int y = iY1; y <= iY2; y++ ) 
         {
            for( int x = iX1; x <= iX2; x++ ) 
            {
               usValue = usaArray[( y * iWidth ) + x];
               if( usValue < usLowValue ) usLowValue = usValue;
               if( usValue > usHighValue ) usHighValue = usValue;
            }
         }
         return (ushort)( usLowValue + ( ( usHighValue - usLowValue ) / 2 ) );
      }


      /// <summary>
      /// Returns the number occuring most often in the array.
      /// The given array can contain values from 0 to 65535.
      /// </summary>
      /// <param name="usaArray">The array to process</param>
      /// <returns>The most occuring value. In case of a tie the first 
      /// that occurs.</returns>
      public static ushort GetModeValue( ushort[] usaArray ) 
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         int[] iaFrequencyCounter;
         try 
         {
            iaFrequencyCounter = new int[65536];
         } 
         catch 
         {
            DataLog.Write( DataLog.EEventLevel.Warning,
               DataLog.EEventID.Warning_Arrayx,
               MethodInfo.GetCurrentMethod(),
               Properties.Resources.zArrayx_MemoryAllocationFailure );
            return 0;
         }
         int i;
         ushort usValue;

         //Loop the array and increment the counter for each value.
         int j = usaArray.Length;
         for( i = 0; i < j; i++ ) 
         {
            usValue = usaArray[i];
            // A ushort can index all 65536 buckets directly, so no clamping is needed here.
            iaFrequencyCounter[usValue]++;
         }

         int iFrequencyValue;
         int iModeValue = 0;
         int iHighFrequency = 0;

         for( i = 0; i < 65536; i++ ) 
         {
            iFrequencyValue = iaFrequencyCounter[i];
            if( iFrequencyValue > iHighFrequency ) 
            {
               iHighFrequency = iFrequencyValue;
               iModeValue = i;
            }
         }
         iaFrequencyCounter = null;
         return (ushort)iModeValue;
      }


      /// <summary>
      /// Standard Deviation is that number of points to be left and right of
      /// the mid value, which together make up 68% of the whole arrays 
      /// values.
      ///</summary>
      ///<param name="usaArray">The array to check</param>
      public static int GetStandardDeviation( ushort[] usaArray )
      {
         if( IsNullOrEmpty( usaArray ) ) return 0;

         int iMiddleValue, i, iLength = usaArray.Length;
         long lSum;
         long[] iaSquaredResult;
         try 
         {
            iaSquaredResult = new long[iLength];
         } 
         catch 
         {
            DataLog.Write( DataLog.EEventLevel.Warning,
               DataLog.EEventID.Warning_Arrayx,
               MethodInfo.GetCurrentMethod(),
               Properties.Resources.zArrayx_MemoryAllocationFailure );
            return 0;
         }

         lSum = 0;
         for( i = 0; i < iLength; i++ )
            lSum += (long)usaArray[i];
         iMiddleValue = (int)( lSum / iLength );

         for( i = 0; i < iLength; i++ )
            iaSquaredResult[i] = (long)( Math.Pow( (long)usaArray[i] - iMiddleValue, 2 ) + 0.5 );

         lSum = 0;
         for( i = 0; i < iLength; i++ )
            lSum += (long)iaSquaredResult[i];

         return (int)Math.Sqrt( lSum / (long)iLength );
      }


      /// <summary>
      /// Inverts a ushort array by subtracting every value from 65535.
      /// </summary>
      /// <param name="usaArray">The array to invert</param>
      public static bool Invert( ushort[] usaArray )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         for( int i = usaArray.Length, j = 0; j < i; j++ ) 
         {
            // Mirrors each value within 0..65535, so inverting twice restores the original values.
            usaArray[j] = (ushort)( 65535 - usaArray[j] );
         }
         return true;
      }


      /// <summary>
      /// Tests if the ushort array is null or if it has no members.
      /// </summary>
      /// <param name="usaArray">The array</param>
      /// <returns>True is the array is null or has zero member</returns>
      public static bool IsNullOrEmpty( ushort[] usaArray ) 
      {
         if( usaArray == null ) return true;
         if( usaArray.Length == 0 ) return true;
         return false;
      }


      /// <summary>
      /// Creates a one dimensional array of ushort values filled with a value.
      /// </summary>
      /// <param name="iLength">Width multiplied by Height</param>
      /// <param name="usValue">The value to fill the array with</param>
      /// <returns>The new array, null if it could not be allocated</returns>
      public static ushort[] New( int iLength, ushort usValue )
      {
         if( iLength <= 0 ) return null;
         ushort[] usaArray;

         try 
         {
            usaArray = new ushort[iLength];
         } 
         catch 
         {
            return null;
         }

         for( int i = iLength - 1; i >= 0; i-- ) 
         {
            usaArray[i] = usValue;
         }
         return usaArray;
      }


      /// <summary>
      /// Stretches the values of a ushort array from their low and high
      /// values to the 0 - 65535 range.
      /// </summary>
      /// <param name="usaArray">The 1d ushort array</param>
      public static bool Normalize( ushort[] usaArray )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         ushort usLowValue;
         ushort usHighValue;
         GetLowHighValues(
            usaArray,
            out usLowValue,
            out usHighValue
            );
         return Normalize( usaArray, usLowValue, usHighValue );
      }


      /// <summary>
      /// Stretches the values of a ushort array from the given low and high
      /// values to the 0 - 65535 range.
      /// </summary>
      /// <param name="usaArray">The 1d ushort array</param>
      public static bool Normalize(
         ushort[] usaArray,
         ushort usLowValue,
         ushort usHighValue )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;
         // Equal bounds would make the scalar divide by zero, so the array is left unchanged and
         // the call reports success.
         if( usLowValue == usHighValue ) return true;

         double dScalar = Mathx.NormalizeTo16bitScalar( usLowValue, usHighValue );

         int i;
         double dLowValue = usLowValue;

         for( int j = usaArray.Length, k = 0; k < j; k++ ) 
         {
            // Example: with low 1000 and high 2000, a value of 1500 becomes about 32768.
            i = (int)( ( (double)usaArray[k] - dLowValue ) * dScalar + .5 );
            if( i < 0 ) i = 0;
            if( i > 65535 ) i = 65535;
            usaArray[k] = (ushort)i;
         }

         return true;
      }


      /// <summary>
      /// Scales the values in the array.
      /// </summary>
      /// <param name="usaArray">The array to process</param>
      /// <param name="dScalar">The scalar</param>
      /// <returns>True if successful</returns>
      public static bool Scale( ushort[] usaArray, double dScalar )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;
         // Zero and negative scalars are ignored and the array is left unchanged while true is
         // still returned; a scalar of 1 is skipped as a no-op.
         if( dScalar <= 0 ) return true;
         if( dScalar == 1 ) return true;

         int i;
         for( int j = usaArray.Length, k = 0; k < j; k++ ) 
         {
            i = (int)( usaArray[k] * dScalar + 0.5 );
            if( i < 0 ) i = 0;
            if( i > 65535 ) i = 65535;
            usaArray[k] = (ushort)i;
         }
         return true;
      }


      /// <summary>
      /// Subtracts one array to another.
      /// </summary>
      /// <param name="usaArray">The array to subtract from</param>
      /// <param name="usaArrayToSubtract">The array to subtract with</param>
      public static bool SubtractArray( ushort[] usaArray, ushort[] usaArrayToSubtract )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;
         if( IsNullOrEmpty( usaArrayToSubtract ) ) return false;
         if( usaArray.Length != usaArrayToSubtract.Length ) return false;

         int i, j, k = usaArray.Length;
         for( i = 0; i < k; i++ ) 
         {
            j = usaArray[i];
            j -= (int)usaArrayToSubtract[i];
            // The difference saturates at 0 instead of wrapping. Example: 100 - 300 is stored as
            // 0.
            if( j < 0 ) j = 0;
            if( j > 65535 ) j = 65535;
            usaArray[i] = (ushort)j;
         }

         return true;
      }


      /// <summary>
      /// Subtracts a value from every member of an array.
      /// </summary>
      /// <param name="usaArray">The array to subtract from</param>
      /// <param name="usValueToSubtract">The value to subtract with</param>
      public static bool SubtractValue( ushort[] usaArray, ushort usValueToSubtract )
      {
         if( IsNullOrEmpty( usaArray ) ) return false;

         int i, j, k = usaArray.Length;
         for( i = 0; i < k; i++ ) 
         {
            j = usaArray[i];
            j -= (int)usValueToSubtract;
            if( j < 0 ) j = 0;
            if( j > 65535 ) j = 65535;
            usaArray[i] = (ushort)j;
         }
         return true;
      }


      /// <summary>
      /// Swaps the content of two arrays.
      /// </summary>
      /// <param name="usaArrayA">One array</param>
      /// <param name="usaArrayB">The other array</param>
      public static bool Swap( ushort[] usaArrayA, ushort[] usaArrayB )
      {
         // Unlike the other methods this accepts two empty arrays and returns true for them.
         if( usaArrayA == null ) return false;
         if( usaArrayB == null ) return false;
         if( usaArrayA.Length != usaArrayB.Length ) return false;

         for( int i = usaArrayA.Length, j = 0; j < i; j++ ) 
         {
            ushort us = usaArrayA[j];
            usaArrayA[j] = usaArrayB[j];
            usaArrayB[j] = us; 
         }
         return true;
      }


      #endregion
      /////////////////////////////////////////////////////////////////////////
      //Parallel methods
      /////////////////////////////////////////////////////////////////////////
      #region Parallel methods


      private class TAddArrayFloat
      {
         private Thread m_oThread;
         private float[] m_faArray;
         private float[] m_faArrayToAdd;
         private float m_fMaximum;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;

         public Thread Thread
         {
            get { return m_oThread; }
         }

         public float[] Array
         {
            set { m_faArray = value; }
         }

         public float[] ArrayToAdd
         {
            set { m_faArrayToAdd = value; }
         }

         public float Maximum
         {
            set { m_fMaximum = value; }
         }

         public int StripLineStart
         {
            set { m_iStripLineStart = value; }
         }

         public int StripLineEnd
         {
            set { m_iStripLineEnd = value; }
         }

         public TAddArrayFloat()
         {
            // The thread is only created here; the caller must set every property before starting
            // it, because Execute reads the fields without checks.
            m_oThread = new Thread( Execute );
         }

         public void Execute()
         {
            float fNumber;
            // The strip is half-open, [StripLineStart, StripLineEnd), so neighbouring workers can
            // share a boundary value without overlapping.
            for( int i = m_iStripLineStart; i < m_iStripLineEnd; i++ )
            {
               fNumber = m_faArray[i];
               fNumber += m_faArrayToAdd[i];
               // Only an upper cap is applied; sums below zero are kept as they are.
               if( fNumber > m_fMaximum ) fNumber = m_fMaximum;
               m_faArray[i] = fNumber;
            }
         }
      }


      /// <summary>
      /// Same strip worker as above, but adds one constant to every cell in the range.
      /// </summary>
      private class TAddValueFloat
      {
         private Thread m_oThread;
         private float[] m_faArray;
         private float m_fValueToAdd;
         private float m_fMaximum;
         private int m_iStripLineStart;
         private int m_iStripLineEnd;

         public Thread Thread
         {
            get { return m_oThread; }
         }

         public float[] Array
         {
            set { m_faArray = value; }
         }

         public float ValueToAdd
         {
            set { m_fValueToAdd = value; }
         }

         public float Maximum
         {
            set { m_fMaximum = value; }
         }

         public int StripLineStart
         {
            set { m_iStripLineStart = value; }
         }

         public int StripLineEnd
         {
            set { m_iStripLineEnd = value; }
         }

         public TAddValueFloat()
         {
            m_oThread = new Thread( Execute );
         }

         public void Execute()
         {
            float fNumber;
            for( int i = m_iStripLineStart; i < m_iStripLineEnd; i++ )
            {
               fNumber = m_faArray[i];
               fNumber += m_fValueToAdd;
               if( fNumber > m_fMaximum ) fNumber = m_fMaximum;
               m_faArray[i] = fNumber;
            }
         }
      }


      #endregion
   }
}
