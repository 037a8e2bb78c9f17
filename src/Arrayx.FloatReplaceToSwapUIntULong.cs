/*
 * Adds to the partial Arrayx class in-place float operations (replacing, scaling, subtracting and
 * swapping values), a string index lookup, and uint and ulong helpers for allocating, copying,
 * filling and region copying, plus statistics. The float methods without a suffix reject null,
 * empty or mismatched arrays by returning false. Most of them then choose a serial _S, threaded _T
 * or vector _V worker based on the array length or a system setting. Each _T worker gets its strip
 * bounds from Scaling; all threads are started before any is joined, so the caller gets the array
 * back only when it is finished. Region overloads treat a flat array as a row-major grid of the
 * given width, with inclusive corner coordinates.
 */
using System;
using System.Reflection;
using System.Threading;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES
{
   static partial class Arrayx
   {
      /// <summary>
      /// Replaces every occurrence of fValueToReplace with the smallest other value in the array.
      /// It returns false only for a null or empty array, and returns true without changes when the
      /// value is absent. For example, {3, 0, 5, 0} with 0 to replace becomes {3, 3, 5, 3}.
      /// </summary>
      public static bool ReplaceValueWithLow(float[] faArray, float fValueToReplace)
      {
         if (IsNullOrEmpty(faArray)) return false;
         if (!IsItemInArray(faArray, fValueToReplace)) return true;
         int i;
         float fValue, fNewValue;
         int length = faArray.Length;
         // The search starts at float.MaxValue, so if every element equals fValueToReplace, no
         // smaller value is found and they all become float.MaxValue.
         fNewValue = float.MaxValue;
         // The first pass must finish before any element is overwritten, so that the replacement
         // is the lowest of the original values.
         for (i = 0; i < length; i++)
         {
            fValue = faArray[i];
            if (fValue != fValueToReplace && fValue < fNewValue) fNewValue = fValue;
         }
         for (i = 0; i < length; i++)
         {
            if (faArray[i] == fValueToReplace) faArray[i] = fNewValue;
         }
         return true;
      }

      /// <summary>
      /// Serial worker with no null check: a null array throws on the Length read, so callers must
      /// validate it first.
      /// </summary>
      public static void ReplaceValue_S(float[] faArray, float fValueToReplace, float fNewValue)
      {
         int length = faArray.Length;
         for (int i = 0; i < length; i++)
         {
            if (faArray[i] == fValueToReplace) faArray[i] = fNewValue;
         }
      }

      public static void ReplaceValue_T(float[] faArray, float fValueToReplace, float fNewValue)
      {
         int i;
         // The strip properties are calculated before the per-index start and end lines are read,
         // and the returned count sizes the worker array.
         int iThreads = Scaling.CalculateArrayThreadStripProperties(faArray.Length);
         TReplaceValue[] tv = new TReplaceValue[iThreads];
         for (i = 0; i < iThreads; i++)
         {
            tv[i] = new TReplaceValue();
            // Every worker shares the same array reference and writes only inside its own strip,
            // so results land directly in the caller's array.
            tv[i].Array = faArray;
            tv[i].ValueToReplace = fValueToReplace;
            tv[i].NewValue = fNewValue;
            tv[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
            tv[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
         }
         // All threads are started before the first Join, so the strips run concurrently; the
         // second loop blocks until every strip is done.
         for (i = 0; i < iThreads; i++) tv[i].Thread.Start();
         for (i = 0; i < iThreads; i++) tv[i].Thread.Join();
      }

      /// <summary>
      /// Multiplies every element by fScalar in place. A scalar of zero or less, or exactly 1,
      /// returns true with the array unchanged. A null or empty array returns false. Large arrays
      /// go to the threaded worker and small ones to the serial worker.
      /// </summary>
      public static bool Scale(float[] faArray, float fScalar)
      {
         if (IsNullOrEmpty(faArray)) return false;
         if (fScalar <= 0.0f) return true;
         if (fScalar == 1.0f) return true;
         if (Scaling.DoUseThreadMethod(faArray.Length))
         {
            Scale_T(faArray, fScalar);
         }
         else
         {
            Scale_S(faArray, fScalar);
         }
         return true;
      }

      /// <summary>
      /// Maps the range fArrayLow..fArrayHigh onto 0..fMaximum in place. Each value is shifted so
      /// that the low becomes zero, multiplied by fMaximum / (high - low), and clamped to
      /// 0..fMaximum. For example, with a low of -10, a high of 30 and a maximum of 100, the scalar
      /// is 2.5 and the value 10 becomes (10 + 10) * 2.5 = 50.
      /// </summary>
      public static bool ScaleUnsign(float[] faArray, float fArrayLow, float fArrayHigh, float fMaximum)
      {
         if (IsNullOrEmpty(faArray)) return false;
         float fValue;
         bool nNegative;
         float fScalar;
         int length = faArray.Length;
         fScalar = fMaximum / (fArrayHigh - fArrayLow);
         // A non-positive scalar, such as one from a reversed low and high, leaves the array
         // untouched. A scalar of 1 with a low of zero needs no shift, and that is skipped too.
         if (fScalar <= 0.0f) return true;
         if (fScalar == 1.0f && fArrayLow == 0.0f) return true;
         // Both branches compute value minus fArrayLow: adding the absolute value of a negative
         // low is the same as subtracting it.
         if (fArrayLow < 0.0f) nNegative = true; else nNegative = false;
         float fArrayLowAbs = Math.Abs(fArrayLow);
         for (int i = 0; i < length; i++)
         {
            fValue = faArray[i];
            if (nNegative) fValue += fArrayLowAbs;
            else fValue -= fArrayLow;
            fValue *= fScalar;
            // Values below fArrayLow go negative after the shift, and values above fArrayHigh
            // exceed the maximum after scaling, so both are clamped.
            if (fValue < 0.0f) fValue = 0.0f;
            if (fValue > fMaximum) fValue = fMaximum;
            faArray[i] = fValue;
         }
         return true;
      }

      /// <summary>
      /// Serial scaling that clamps each product to the class's FLOAT_MINIMUM..FLOAT_MAXIMUM
      /// bounds. It does no validation and is reached from Scale once the scalar checks have
      /// passed.
      /// </summary>
      public static void Scale_S(float[] faArray, float fScalar)
      {
         float fValue;
         int length = faArray.Length;
         for (int i = 0; i < length; i++)
         {
            fValue = faArray[i];
            fValue *= fScalar;
            if (fValue < FLOAT_MINIMUM) fValue = FLOAT_MINIMUM;
            if (fValue > FLOAT_MAXIMUM) fValue = FLOAT_MAXIMUM;
            faArray[i] = fValue;
         }
      }

      public static void Scale_T(float[] faArray, float fScalar)
      {
         int i;
         int iThreads = Scaling.CalculateArrayThreadStripProperties(faArray.Length);
         TScale[] ts = new TScale[iThreads];
         for (i = 0; i < iThreads; i++)
         {
            ts[i] = new TScale();
            ts[i].Array = faArray;
            ts[i].Scalar = fScalar;
            ts[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
            ts[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
         }
         for (i = 0; i < iThreads; i++) ts[i].Thread.Start();
         for (i = 0; i < iThreads; i++) ts[i].Thread.Join();
      }

      /// <summary>
      /// Subtracts faArrayToSubtract from faArray element by element, in place, and floors each
      /// result at fMinimum. Both arrays must be non-empty and of equal length; otherwise it
      /// returns false and nothing changes.
      /// </summary>
      public static bool SubtractArray(float[] faArray, float[] faArrayToSubtract, float fMinimum)
      {
         if (IsNullOrEmpty(faArray)) return false;
         if (IsNullOrEmpty(faArrayToSubtract)) return false;
         if (faArray.Length != faArrayToSubtract.Length) return false;
         if (Scaling.DoUseThreadMethod(faArray.Length))
         {
            SubtractArray_T(faArray, faArrayToSubtract, fMinimum);
         }
         else
         {
            SubtractArray_S(faArray, faArrayToSubtract, fMinimum);
         }
         return true;
      }

      /// <summary>
      /// The second array is only read. With {5, 2} minus {1, 4} and a minimum of 0, the result is
      /// {4, 0}.
      /// </summary>
      public static void SubtractArray_S(float[] faArray, float[] faArrayToSubtract, float fMinimum)
      {
         float fValue;
         int length = faArray.Length;
         for (int i = 0; i < length; i++)
         {
            fValue = faArray[i];
            fValue -= faArrayToSubtract[i];
            if (fValue < fMinimum) fValue = fMinimum;
            faArray[i] = fValue;
         }
      }

      public static void SubtractArray_T(float[] faArray, float[] faArrayToSubtract, float fMinimum)
      {
         int i;
         int iThreads = Scaling.CalculateArrayThreadStripProperties(faArray.Length);
         TSubtractArrayFloat[] ts = new TSubtractArrayFloat[iThreads];
         for (i = 0; i < iThreads; i++)
         {
            ts[i] = new TSubtractArrayFloat();
            ts[i].Array = faArray;
            ts[i].ArrayToSubtract = faArrayToSubtract;
            ts[i].Minimum = fMinimum;
            ts[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
            ts[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
         }
         for (i = 0; i < iThreads; i++) ts[i].Thread.Start();
         for (i = 0; i < iThreads; i++) ts[i].Thread.Join();
      }

      /// <summary>
      /// Subtracts a constant from every element and floors each result at fMinimum. The threaded
      /// worker is checked first, so on large arrays it wins even when vectoring is enabled. The
      /// SIMD worker is used only for arrays below the thread threshold.
      /// </summary>
      public static bool SubtractValue(float[] faArray, float fValueToSubtract, float fMinimum)
      {
         if (IsNullOrEmpty(faArray)) return false;
         if (Scaling.DoUseThreadMethod(faArray.Length))
         {
            SubtractValue_T(faArray, fValueToSubtract, fMinimum);
         }
         else if (QUAMERA.HMES.Settings.Systemx.DoUseVectoring)
         {
            SubtractValue_V(faArray, fValueToSubtract, fMinimum);
         }
         else
         {
            SubtractValue_S(faArray, fValueToSubtract, fMinimum);
         }
         return true;
      }

      /// <summary>
      /// Serial worker with no validation. For example, a value of 3 minus 5 with a minimum of 0 is
      /// stored as 0.
      /// </summary>
      public static void SubtractValue_S(float[] faArray, float fValueToSubtract, float fMinimum)
      {
         float fValue;
         int length = faArray.Length;
         for (int i = 0; i < length; i++)
         {
            fValue = faArray[i];
            fValue -= fValueToSubtract;
            if (fValue < fMinimum) fValue = fMinimum;
            faArray[i] = fValue;
         }
      }

      public static void SubtractValue_T(float[] faArray, float fValueToSubtract, float fMinimum)
      {
         int i;
         int iThreads = Scaling.CalculateArrayThreadStripProperties(faArray.Length);
         TSubtractValueFloat[] ts = new TSubtractValueFloat[iThreads];
         for (i = 0; i < iThreads; i++)
         {
            ts[i] = new TSubtractValueFloat();
            ts[i].Array = faArray;
            ts[i].ValueToSubtract = fValueToSubtract;
            ts[i].Minimum = fMinimum;
            ts[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
            ts[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
         }
         for (i = 0; i < iThreads; i++) ts[i].Thread.Start();
         for (i = 0; i < iThreads; i++) ts[i].Thread.Join();
      }

      /// <summary>
      /// SIMD worker that handles Vector&lt;float&gt;.Count elements per step, then finishes the
      /// leftovers with scalar code that applies the same floor.
      /// </summary>
      public static void SubtractValue_V(float[] faArray, float fValueToSubtract, float fMinimum)
      {
         System.Numerics.Vector<float> vValueToSubtract = new System.Numerics.Vector<float>(fValueToSubtract);
         System.Numerics.Vector<float> vMinimum = new System.Numerics.Vector<float>(fMinimum);

         int faLength = faArray.Length;
         // The lane count depends on the hardware, so it is read at run time and not assumed.
         int rLength = System.Numerics.Vector<float>.Count;
         int i = 0;

         // The condition lets a full vector be loaded only when Count elements remain. For
         // example, with 8 lanes and 20 elements, vectors cover indexes 0 to 15 and i leaves the
         // loop at 16.
         while (i <= faLength - rLength)
         {
            System.Numerics.Vector<float> f = new System.Numerics.Vector<float>(faArray, i);

            f = System.Numerics.Vector.Subtract(f, vValueToSubtract);
            // Taking the element-wise Max against a vector of fMinimum floors every lane at once,
            // matching the scalar check in the tail loop.
            f = System.Numerics.Vector.Max(f, vMinimum);

            f.CopyTo(faArray, i);

            i += rLength;
         }

         // The tail loop picks up at the index where the vector loop stopped, so each element is
         // processed exactly once.
         for (; i < faLength; i++)
         {
            float fValue = faArray[i] - fValueToSubtract;
            if (fValue < fMinimum) fValue = fMinimum;
            faArray[i] = fValue;
         }
      }

      /// <summary>
      /// Exchanges the contents of two equal-length arrays element by element; the array references
      /// themselves stay with their callers. Null, empty or mismatched arrays return false with
      /// nothing changed.
      /// </summary>
      public static bool Swap(float[] faArrayA, float[] faArrayB)
      {
         if (IsNullOrEmpty(faArrayA)) return false;
         if (IsNullOrEmpty(faArrayB)) return false;
         if (faArrayA.Length != faArrayB.Length) return false;
         if (Scaling.DoUseThreadMethod(faArrayA.Length))
         {
            Swap_T(faArrayA, faArrayB);
         }
         else
         {
            Swap_S(faArrayA, faArrayB);
         }
         return true;
      }

      /// <summary>
      /// A temporary holds each A element while B's element is written over it, so no value is
      /// lost.
      /// </summary>
      public static void Swap_S(float[] faArrayA, float[] faArrayB)
      {
         float fValue;
         int length = faArrayA.Length;
         for (int i = 0; i < length; i++)
         {
            fValue = faArrayA[i];
            faArrayA[i] = faArrayB[i];
            faArrayB[i] = fValue;
         }
      }

      public static void Swap_T(float[] faArrayA, float[] faArrayB)
      {
         int i;
         int iThreads = Scaling.CalculateArrayThreadStripProperties(faArrayA.Length);
         TSwap[] ts = new TSwap[iThreads];
         for (i = 0; i < iThreads; i++)
         {
            ts[i] = new TSwap();
            ts[i].ArrayA = faArrayA;
            ts[i].ArrayB = faArrayB;
            ts[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
            ts[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
         }
         for (i = 0; i < iThreads; i++) ts[i].Thread.Start();
         for (i = 0; i < iThreads; i++) ts[i].Thread.Join();
      }

      /// <summary>
      /// Returns the position of zItem in zaArray, or a clamped default when it is absent. A null
      /// or empty item or array returns 0 whatever the default is.
      /// </summary>
      public static int GetIndexOf(string zItem, string[] zaArray, int iDefault)
      {
         if (String.IsNullOrEmpty(zItem)) return 0;
         if (IsNullOrEmpty(zaArray)) return 0;
         int iLength = zaArray.Length;
         // The default is forced into 0..length-1, so the result is always a valid index. For
         // example, with 3 elements and a default of 5, a missing item gives 2.
         if (iDefault < 0) iDefault = 0;
         if (iDefault >= iLength) iDefault = iLength - 1;
         // Array.IndexOf uses string equality and returns -1 when the item is not found, which
         // selects the default.
         int iResult = Array.IndexOf(zaArray, zItem);
         if (iResult < 0) iResult = iDefault;
         if (iResult >= iLength) iResult = iDefault;
         return iResult;
      }

      public static bool IsNullOrEmpty(string[] zaArray)
      {
         if (zaArray == null) return true;
         if (zaArray.Length == 0) return true;
         return false;
      }




      //
      // uint
      //
      public static bool Allocate(ref uint[] uiaArray, int iLength)
      {
         // For a length of zero or less, the error is recorded and the ref argument is left as it
         // was.
         if (iLength <= 0)
         {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayDimensionInvalidError);
            return false;
         }
         try
         {
            uiaArray = new uint[iLength];
         }
         catch (OutOfMemoryException e)
         {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayMemoryAllocationFailure, e);
            return false;
         }
         return true;
      }
      public static bool Clear(uint[] uiaArray)
      {
         if (IsNullOrEmpty(uiaArray)) return false;
         // Sets every element to zero; the array keeps its length and identity.
         Array.Clear(uiaArray, 0, uiaArray.Length);
         return true;
      }
      /// <summary>
      /// CopyTo writes the whole source into the destination starting at index 0, so the
      /// destination must be at least as long as the source; any extra elements keep their values.
      /// Any exception, including one from a null or short array, is recorded and reported as
      /// false.
      /// </summary>
      public static bool Copy(uint[] uiaSourceArray, uint[] uiaDestinationArray)
      {
         try
         {
            uiaSourceArray.CopyTo(uiaDestinationArray, 0);
         }
         catch
         {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayCopyFailure);
            return false;
         }
         return true;
      }
      /// <summary>
      /// Copies the inclusive rectangle from X1,Y1 to X2,Y2 of a row-major source into the target,
      /// with its top-left at iTargetX,iTargetY. The indexes are not checked, so a rectangle that
      /// runs past either array throws.
      /// </summary>
      public static void CopyRegion
      (
      uint[] uiaSource, int iSourceWidth, int iSourceX1, int iSourceY1, int iSourceX2, int iSourceY2,
      uint[] uiaTarget, int iTargetWidth, int iTargetX, int iTargetY
      )
      {
         if (IsNullOrEmpty(uiaSource)) return;
         if (IsNullOrEmpty(uiaTarget)) return;
         int i;
         int j;
         // Each source row starts a new target row at iTargetX. For example, with a source width
         // of 10, the region 2,1 to 4,2 copies 3 elements from index 12 and 3 from index 22.
         for (j = iSourceY1; j <= iSourceY2; j++)
         {
            i = iTargetX;
            for (int x = iSourceX1; x <= iSourceX2; x++)
            {
               uiaTarget[(iTargetY * iTargetWidth) + i] = uiaSource[(j * iSourceWidth) + x];
               i++;
            }
            // iTargetY is a value parameter, so advancing it here moves the write row without
            // affecting the caller's variable.
            iTargetY++;
         }
      }
      public static bool Fill(uint[] uiaArray, uint uiValue)
      {
         if (IsNullOrEmpty(uiaArray)) return false;
         for (int i = uiaArray.Length - 1; i >= 0; i--) uiaArray[i] = uiValue;
         return true;
      }
      /// <summary>
      /// Starts from zero, the smallest uint, so any element can replace it. An empty or null array
      /// also returns 0, which a caller cannot tell apart from an array of zeros.
      /// </summary>
      public static uint GetHighValue(uint[] uiaArray)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         uint value;
         uint highValue = 0;
         int length = uiaArray.Length;
         for (int i = 0; i < length; i++)
         {
            value = uiaArray[i];
            if (value > highValue) highValue = value;
         }
         return highValue;
      }
      /// <summary>
      /// Scans the inclusive rectangle at index row * iWidth + column. If X2 is below X1 or Y2 is
      /// below Y1, nothing is visited and 0 is returned.
      /// </summary>
      public static uint GetHighValue(uint[] uiaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         uint value;
         uint highValue = 0;
         for (int j = iY1; j <= iY2; j++)
         {
            for (int i = iX1; i <= iX2; i++)
            {
               value = uiaArray[(j * iWidth) + i];
               if (value > highValue) highValue = value;
            }
         }
         return highValue;
      }
      /// <summary>
      /// One pass tracks both extremes. The low starts at uint.MaxValue and the high at 0, so the
      /// first element sets both. On null or empty input both outputs are 0 and the result is
      /// false.
      /// </summary>
      public static bool GetLowHighValues(uint[] uiaArray, out uint uiLowValue, out uint uiHighValue)
      {
         if (IsNullOrEmpty(uiaArray))
         {
            uiLowValue = 0;
            uiHighValue = 0;
            return false;
         }
         uint value;
         uint lowValue = uint.MaxValue;
         uint highValue = 0;
         int length = uiaArray.Length;
         for (int i = 0; i < length; i++)
         {
            value = uiaArray[i];
            if (value < lowValue) lowValue = value;
            if (value > highValue) highValue = value;
         }
         uiLowValue = lowValue;
         uiHighValue = highValue;
         return true;
      }
      /// <summary>
      /// Region version of the low-high scan, using the same inclusive row-major indexing as the
      /// other region overloads.
      /// </summary>
      public static bool GetLowHighValues(uint[] uiaArray, int iWidth, int iX1, int iY1, int iX2, int iY2, out uint uiLowValue, out uint uiHighValue)
      {
         if (IsNullOrEmpty(uiaArray))
         {
            uiLowValue = 0;
            uiHighValue = 0;
            return false;
         }
         uint value;
         uint lowValue = uint.MaxValue;
         uint highValue = 0;
         for (int j = iY1; j <= iY2; j++)
         {
            for (int i = iX1; i <= iX2; i++)
            {
               value = uiaArray[(j * iWidth) + i];
               if (value < lowValue) lowValue = value;
               if (value > highValue) highValue = value;
            }
         }
         uiLowValue = lowValue;
         uiHighValue = highValue;
         return true;
      }
      /// <summary>
      /// The low starts at uint.MaxValue, so an array that holds only that value returns it
      /// correctly.
      /// </summary>
      public static uint GetLowValue(uint[] uiaArray)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         uint value;
         uint lowValue = uint.MaxValue;
         int length = uiaArray.Length;
         for (int i = 0; i < length; i++)
         {
            value = uiaArray[i];
            if (value < lowValue) lowValue = value;
         }
         return lowValue;
      }
      public static uint GetLowValue(uint[] uiaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         uint value;
         uint lowValue = uint.MaxValue;
         for (int j = iY1; j <= iY2; j++)
         {
            for (int i = iX1; i <= iX2; i++)
            {
               value = uiaArray[(j * iWidth) + i];
               if (value < lowValue) lowValue = value;
            }
         }
         return lowValue;
      }
      /// <summary>
      /// The sum is kept in decimal so that a large total of uint values cannot overflow. The
      /// division result is truncated toward zero when cast, so {1, 2, 2} gives 5 / 3 = 1.
      /// </summary>
      public static uint GetMeanValue(uint[] uiaArray)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         decimal dValue;
         decimal dTotal = new decimal();
         int iCount = uiaArray.Length;
         for (int i = 0; i < iCount; i++)
         {
            dValue = uiaArray[i];
            dTotal += dValue;
         }
         return (uint)(dTotal / iCount);
      }
      /// <summary>
      /// The divisor counts the elements actually visited in the inclusive rectangle, not the array
      /// length.
      /// </summary>
      public static uint GetMeanValue(uint[] uiaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         int iCount = 0;
         decimal dValue;
         decimal dTotal = new decimal();
         for (int j = iY1; j <= iY2; j++)
         {
            for (int i = iX1; i <= iX2; i++)
            {
               dValue = uiaArray[(j * iWidth) + i];
               dTotal += dValue;
               iCount++;
            }
         }
         return (uint)(dTotal / iCount);
      }
      /// <summary>
      /// Returns the middle element of the sorted values, or the truncated mean of the two middle
      /// ones when the count is even. When nCanSortArray is true, the caller's array is sorted in
      /// place. Otherwise a copy is sorted and the input is left untouched.
      /// </summary>
      public static uint GetMedianValue(uint[] uiaArray, bool nCanSortArray)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         int iCount = uiaArray.Length;
         if (iCount == 1)
         {
            return uiaArray[0];
         }
         else if (iCount == 2)
         {
            // Two elements are averaged directly without sorting; the integer division truncates,
            // so {3, 4} gives 3.
            return (uiaArray[0] + uiaArray[1]) / 2;
         }
         // For 5 elements x is 2, the middle; for 4 elements x is 2 too, and the result averages
         // indexes 1 and 2.
         int x = iCount / 2;
         bool nOdd = false;
         if (iCount % 2 != 0)
         {
            nOdd = true;
         }
         uint[] uiaTempArray;
         if (nCanSortArray)
         {
            uiaTempArray = uiaArray;
         }
         else
         {
            try
            {
               uiaTempArray = new uint[iCount];
            }
            catch
            {
               // A failed allocation is logged as a warning and reported as 0, the same value the
               // empty case returns.
               DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zArrayx_MemoryAllocationFailure);
               return 0;
            }
            Array.Copy(uiaArray, uiaTempArray, iCount);
         }
         Array.Sort(uiaTempArray);
         if (nOdd)
         {
            return uiaTempArray[x];
         }
         return (uiaTempArray[x] + uiaTempArray[x - 1]) / 2;
      }
      /// <summary>
      /// Region median: the rectangle is copied into a temporary array and then sorted, so the
      /// source is never reordered. Region width and size come from Regionx for the same corners.
      /// </summary>
      public static uint GetMedianValue(uint[] uiaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         int width = Regionx.GetRegionWidth(iX1, iX2);
         int iCount = Regionx.GetRegionSize(iX1, iY1, iX2, iY2);
         // A region Regionx reports as empty gives 0 before any array access.
         if (iCount == 0) return 0;
         if (iCount == 1)
         {
            return uiaArray[(iY1 * iWidth) + iX1];
         }
         else if (iCount == 2)
         {
            // For a two-element region, the two corners are the only cells, so they are averaged
            // with truncation.
            return (uiaArray[(iY1 * iWidth) + iX1] + uiaArray[(iY2 * iWidth) + iX2]) / 2;
         }
         int x = iCount / 2;
         bool nOdd = false;
         if (iCount % 2 != 0)
         {
            nOdd = true;
         }
         uint[] uiaTempArray;
         try
         {
            uiaTempArray = new uint[iCount];
         }
         catch
         {
            DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zArrayx_MemoryAllocationFailure);
            return 0;
         }
         // The target width equals the region width and the copy starts at 0,0, so the rows are
         // packed back to back and fill exactly iCount slots.
         CopyRegion(uiaArray, iWidth, iX1, iY1, iX2, iY2, uiaTempArray, width, 0, 0);
         Array.Sort(uiaTempArray);
         if (nOdd)
         {
            return uiaTempArray[x];
         }
         return (uiaTempArray[x] + uiaTempArray[x - 1]) / 2;
      }
      /// <summary>
      /// Returns the midpoint of the lowest and highest values, not the median.
      /// </summary>
      public static uint GetMiddleValue(uint[] uiaArray)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         uint value;
         uint lowValue = uint.MaxValue;
         uint highValue = 0;
         int length = uiaArray.Length;
         for (int i = 0; i < length; i++)
         {
            value = uiaArray[i];
            if (value < lowValue) lowValue = value;
            if (value > highValue) highValue = value;
         }
         // Written as low plus half the spread so that low + high is never formed and cannot
         // overflow. For example, a low of 10 and a high of 15 give 10 + 2 = 12.
         return (lowValue + (highValue - lowValue) / 2);
      }
      /// <summary>
      /// Region midpoint, built on the same inclusive row-major scan as the region low-high
      /// overload.
      /// </summary>
      public static uint GetMiddleValue(uint[] uiaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         uint value;
         uint lowValue = uint.MaxValue;
         uint highValue = 0;
         for (int j = iY1; j <= iY2; j++)
         {
            for (int i = iX1; i <= iX2; i++)
            {
               value = uiaArray[(j * iWidth) + i];
               if (value < lowValue) lowValue = value;
               if (value > highValue) highValue = value;
            }
         }
         return (lowValue + (highValue - lowValue) / 2);
      }
      /// <summary>
      /// Finds the most frequent value with a 65536-bin histogram. Values above 65535 are counted
      /// in the last bin, so the result never exceeds 65535.
      /// </summary>
      public static uint GetModeValue(uint[] uiaArray)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         int[] iaArray;
         try
         {
            iaArray = new int[65536];
         }
         catch
         {
            DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zArrayx_MemoryAllocationFailure);
            return 0;
         }
         uint iValue;
         int iLength = uiaArray.Length;
         for (int i = 0; i < iLength; i++)
         {
            iValue = uiaArray[i];
            if (iValue < 0) iValue = 0;
            if (iValue > 65535) iValue = 65535;
            iaArray[iValue]++;
         }
         int iValueCount;
         int iMode = 0;
         int iMaximum = 0;
         // The strict greater-than keeps the first bin that reaches the highest count, so ties
         // resolve to the lowest value. For example, {4, 7, 7, 4} returns 4.
         for (int i = 0; i < 65536; i++)
         {
            iValueCount = iaArray[i];
            if (iValueCount > iMaximum)
            {
               iMaximum = iValueCount;
               iMode = i;
            }
         }
         iaArray = null;
         return (uint)iMode;
      }
      /// <summary>
      /// Population standard deviation truncated to an int. The mean is truncated first, each
      /// squared deviation is rounded, and their sum is divided with integer division before the
      /// square root. For example, {2, 4, 4, 4, 5, 5, 7, 9} has mean 5 and squared deviations
      /// summing to 32, so 32 / 8 = 4 and the root is 2.
      /// </summary>
      public static int GetStandardDeviation(uint[] uiaArray)
      {
         if (IsNullOrEmpty(uiaArray)) return 0;
         int i;
         int iLength = uiaArray.Length;
         int iMean;
         long lTotal;
         long[] squaredDeviation;
         try
         {
            squaredDeviation = new long[iLength];
         }
         catch
         {
            DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zArrayx_MemoryAllocationFailure);
            return 0;
         }
         lTotal = 0;
         for (i = 0; i < iLength; i++)
         {
            lTotal += uiaArray[i];
         }
         iMean = (int)(lTotal / iLength);
         for (i = 0; i < iLength; i++)
         {
            // Math.Pow returns a double. Adding 0.5 before the cast rounds the non-negative square
            // to the nearest whole number, where a plain cast would truncate it.
            squaredDeviation[i] = (long)(Math.Pow((long)uiaArray[i] - iMean, 2) + 0.5);
         }
         lTotal = 0;
         for (i = 0; i < iLength; i++)
         {
            lTotal += squaredDeviation[i];
         }
         // lTotal / iLength is long division, so the variance is truncated before Math.Sqrt, and
         // the root is truncated again by the int cast.
         return (int)Math.Sqrt(lTotal / iLength);
      }
      public static bool IsNullOrEmpty(uint[] uiaArray)
      {
         if (uiaArray == null) return true;
         if (uiaArray.Length == 0) return true;
         return false;
      }
      /// <summary>
      /// Creates an array filled with uiValue. A length of zero or less, or any allocation
      /// exception, returns null and records no error, unlike Allocate.
      /// </summary>
      public static uint[] New(int iLength, uint uiValue)
      {
         if (iLength <= 0) return null;
         uint[] uiaArray;
         try
         {
            uiaArray = new uint[iLength];
         }
         catch
         {
            return null;
         }
         for (int i = iLength - 1; i >= 0; i--) uiaArray[i] = uiValue;
         return uiaArray;
      }


      //
      // ulong
      //
      public static bool Allocate(ref ulong[] ulaArray, int iLength)
      {
         if (iLength <= 0)
         {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayDimensionInvalidError);
            return false;
         }
         try
         {
            ulaArray = new ulong[iLength];
         }
         catch (OutOfMemoryException e)
         {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayMemoryAllocationFailure, e);
            return false;
         }
         return true;
      }
      public static bool Clear(ulong[] ulaArray)
      {
         if (IsNullOrEmpty(ulaArray)) return false;
         Array.Clear(ulaArray, 0, ulaArray.Length);
         return true;
      }
      /// <summary>
      /// As in the uint version, the destination must be at least as long as the source, and any
      /// copy exception is recorded and returned as false.
      /// </summary>
      public static bool Copy(ulong[] ulaSourceArray, ulong[] ulaDestinationArray)
      {
         try
         {
            ulaSourceArray.CopyTo(ulaDestinationArray, 0);
         }
         catch
         {
            ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayCopyFailure);
            return false;
         }
         return true;
      }
      /// <summary>
      /// Same inclusive, row-major rectangle copy as the uint overload, with no bounds checks.
      /// </summary>
      public static void CopyRegion
      (
      ulong[] ulaSource, int iSourceWidth, int iSourceX1, int iSourceY1, int iSourceX2, int iSourceY2,
      ulong[] ulaTarget, int iTargetWidth, int iTargetX, int iTargetY
      )
      {
         if (IsNullOrEmpty(ulaSource)) return;
         if (IsNullOrEmpty(ulaTarget)) return;
         int i;
         int j;
         for (j = iSourceY1; j <= iSourceY2; j++)
         {
            i = iTargetX;
            for (int x = iSourceX1; x <= iSourceX2; x++)
            {
               ulaTarget[(iTargetY * iTargetWidth) + i] = ulaSource[(j * iSourceWidth) + x];
               i++;
            }
            iTargetY++;
         }
      }
      public static bool Fill(ulong[] ulaArray, ulong ulValue)
      {
         if (IsNullOrEmpty(ulaArray)) return false;
         for (int i = ulaArray.Length - 1; i >= 0; i--) ulaArray[i] = ulValue;
         return true;
      }
      /// <summary>
      /// Starts at zero, so empty or null input and an all-zero array both return 0.
      /// </summary>
      public static ulong GetHighValue(ulong[] ulaArray)
      {
         if (IsNullOrEmpty(ulaArray)) return 0;
         ulong value;
         ulong highValue = 0;
         int length = ulaArray.Length;
         for (int i = 0; i < length; i++)
         {
            value = ulaArray[i];
            if (value > highValue) highValue = value;
         }
         return highValue;
      }
      public static ulong GetHighValue(ulong[] ulaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
      {
         if (IsNullOrEmpty(ulaArray)) return 0;
         ulong value;
         ulong highValue = 0;
         for (int j = iY1; j <= iY2; j++)
         {
            for (int i = iX1; i <= iX2; i++)
            {
               value = ulaArray[(j * iWidth) + i];
               if (value > highValue) highValue = value;
            }
         }
         return highValue;
      }
      /// <summary>
      /// Single pass over both extremes; the low starts at ulong.MaxValue so that the first element
      /// sets it.
      /// </summary>
      public static bool GetLowHighValues(ulong[] ulaArray, out ulong ulLowValue, out ulong ulHighValue)
      {
         if (IsNullOrEmpty(ulaArray))
         {
            ulLowValue = 0;
            ulHighValue = 0;
            return false;
         }
         ulong value;
         ulong lowValue = ulong.MaxValue;
         ulong highValue = 0;
         int length = ulaArray.Length;
         for (int i = 0; i < length; i++)
         {
            value = ulaArray[i];
            if (value < lowValue) lowValue = value;
            if (value > highValue) highValue = value;
         }
         ulLowValue = lowValue;
         ulHighValue = highValue;
         return true;
      }
      public static bool GetLowHighValues(ulong[] ulaArray, int iWidth, int iX1, int iY1, int iX2, int iY2, out ulong ulLowValue, out ulong ulHighValue)
      {
         if (IsNullOrEmpty(ulaArray))
         {
            ulLowValue = 0;
            ulHighValue = 0;
            return false;
         }
         ulong value;
         ulong lowValue = ulong.MaxValue;
         ulong highValue = 0;
         for (int j = iY1; j <= iY2; j++)
         {
            for (int i = iX1; i <= iX2; i++)
            {
               value = ulaArray[(j * iWidth) + i];
               if (value < lowValue) lowValue = value;
               if (value > highValue) highValue = value;
            }
         }
         ulLowValue = lowValue;
         ulHighValue = highValue;
         return true;
      }
      public static ulong GetLowValue(ulong[] ulaArray)
      {
         if (IsNullOrEmpty(ulaArray)) return 0;
         ulong value;
         ulong lowValue = ulong.MaxValue;
         int length = ulaArray.Length;
         for (int i = 0; i < length; i++)
         {
            value = ulaArray[i];
            if (value < lowValue) lowValue = value;
         }
         return lowValue;
      }
      public static ulong GetLowValue(ulong[] ulaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
      {
         if (IsNullOrEmpty(ulaArray)) return 0;
         ulong value;
         ulong lowValue = ulong.MaxValue;
         for (int j = iY1; j <= iY2; j++)
         {
            for (int i = iX1; i <= iX2; i++)
            {
               value = ulaArray[(j * iWidth) + i];
               if (value < lowValue) lowValue = value;
            }
         }
         return lowValue;
      }
      /// <summary>
      /// The sum uses decimal, because adding even two large ulong values could overflow a ulong,
      /// while decimal's range is far above any total an array can produce. The cast truncates the
      /// quotient.
      /// </summary>
      public static ulong GetMeanValue(ulong[] ulaArray)
      {
         if (IsNullOrEmpty(ulaArray)) return 0;
         decimal dValue;
         decimal dTotal = new decimal();
         int iCount = ulaArray.Length;
         for (int i = 0; i < iCount; i++)
         {
            dValue = ulaArray[i];
            dTotal += dValue;
         }
         return (ulong)(dTotal / iCount);
      }
      public static ulong GetMeanValue(ulong[] ulaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
      {
         if (IsNullOrEmpty(ulaArray)) return 0;
         int iCount = 0;
         decimal dValue;
         decimal dTotal = new decimal();
         for (int j = iY1; j <= iY2; j++)
         {
            for (int i = iX1; i <= iX2; i++)
            {
               dValue = ulaArray[(j * iWidth) + i];
               dTotal += dValue;
               iCount++;
            }
         }
         return (ulong)(dTotal / iCount);
      }
      /// <summary>
      /// Same median rules as the uint version: sorting happens in place only when nCanSortArray is
      /// true, and even counts average the two middle values with truncation.
      /// </summary>
      public static ulong GetMedianValue(ulong[] ulaArray, bool nCanSortArray)
      {
         if (IsNullOrEmpty(ulaArray)) return 0;
         int iCount = ulaArray.Length;
         if (iCount == 1)
         {
            return ulaArray[0];
         }
         else if (iCount == 2)
         {
            return (ulaArray[0] + ulaArray[1]) / 2;
         }
         int x = iCount / 2;
         bool nOdd = false;
         if (iCount % 2 != 0)
         {
            nOdd = true;
         }
         ulong[] ulaTempArray;
         if (nCanSortArray)
         {
            ulaTempArray = ulaArray;
         }
         else
         {
            try
            {
               ulaTempArray = new ulong[iCount];
            }
            catch
            {
               DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zArrayx_MemoryAllocationFailure);
               return 0;
            }
            Array.Copy(ulaArray, ulaTempArray, iCount);
         }
         // Array.Sort orders ulong values numerically, so index x is the upper middle for even
         // counts and the exact middle for odd ones.
         Array.Sort(ulaTempArray);
         if (nOdd)
         {
            return ulaTempArray[x];
         }
         return (ulaTempArray[x] + ulaTempArray[x - 1]) / 2;
      }
   }
}
