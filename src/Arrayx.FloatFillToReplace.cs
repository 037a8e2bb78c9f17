/*
 * Computes statistics and in-place transforms for float arrays, treated either as flat buffers, as
 * row-major images addressed by a width and inclusive x/y corners, or as jagged row arrays. Many
 * whole-array operations are split into a dispatcher and workers. The dispatcher rejects null or
 * empty input, then uses Scaling and Settings.Systemx checks on the length to choose a threaded
 * (_T), vector (_V), threaded-vector (_TV) or scalar (_S) worker. Threaded workers get a strip
 * count from Scaling, fetch each strip's bounds by index, start every thread object, join them
 * all, and only then merge per-strip fields such as High, Low or Sum. Region overloads run one
 * nested loop on the calling thread; the region median and mode first copy the rectangle into a
 * packed buffer. Methods that allocate their own working buffer log a failed allocation through
 * EventLog.DataLog and return 0.
 */
using System;
using System.Diagnostics;
using System.Numerics;
using System.Reflection;

namespace QUAMERA.HMES
{
  static internal partial class Arrayx
  {
    // ==========================================================================
    internal static void Fill_T(float[] faArray, float fValue)
    {
      // The strip count comes from Scaling for this array length, and the per-strip start and end
      // below are requested by index only after this call.
      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TFillFloat[] ta;
      ta = new TFillFloat[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        // Each worker holds a reference to the caller's array, the fill value and its own strip
        // bounds, so the threads write straight into the caller's memory.
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].FillValue = fValue;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      // Every thread is started before any is joined, so the strips run at the same time. The
      // method returns only after every strip has finished.
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();
    }

    // ==========================================================================
    internal static float GetHighValue(float[] faArray)
    {
      // Null or empty input returns 0, which looks the same as a real maximum of 0. Callers that
      // must tell these apart have to test IsNullOrEmpty themselves.
      if (IsNullOrEmpty(faArray)) return 0;

      // Scaling decides from the length alone whether the threaded worker is used.
      if (Scaling.DoUseThreadMethod(faArray.Length))
        return GetHighValue_T(faArray);

      return GetHighValue_S(faArray);
    }

    // ==========================================================================
    internal static float GetHighValue(float[] faArray,
      int iWidth, int iX1, int iY1, int iX2, int iY2)
    {
      // The region bounds are inclusive on both axes and indexed row-major as iy * iWidth + ix;
      // with width 10, the cell at x 3, y 2 is element 23. The only null check is on the whole
      // array, and corners outside it throw IndexOutOfRangeException from the array access.
      if (IsNullOrEmpty(faArray)) return 0;

      // High is seeded with float.MinValue, the most negative finite float, so any finite cell
      // replaces it. If the rectangle is empty (iX1 > iX2 or iY1 > iY2), the seed itself is
      // returned.
      float
        fValue,
        High = float.MinValue;

      int Index;

      for (int iy = iY1; iy <= iY2; iy++)
      {
        for (int ix = iX1; ix <= iX2; ix++)
        {
          Index = iy * iWidth + ix;

          fValue = faArray[Index];

          if (fValue > High) High = fValue;
        }
      }

      return High;
    }

    // ==========================================================================
    internal static float GetHighValue_S(float[] faArray)
    {
      // Scans the whole array once. Comparisons with NaN are false, so NaN entries never win, and
      // an all-NaN array returns the float.MinValue seed.
      float 
        fValue, 
        High = float.MinValue;

      int
        iLen = faArray.Length;

      for (int i = 0; i < iLen; i++)
      {
        fValue = faArray[i];

        if (fValue > High) High = fValue;
      }

      return High;
    }

    // ==========================================================================
    internal static float GetHighValue_T(float[] faArray)
    {
      // The strip setup matches Fill_T. Each TGetHighValue leaves the maximum of its own strip in
      // its High field.
      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TGetHighValue[] ta;
      ta = new TGetHighValue[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();

      // The merge runs only after every join, because reading High earlier would read a strip that
      // may still be running. The result is the largest per-strip High.
      float High = float.MinValue;

      for (int i = 0; i < iStripCount; i++)
      {
        if (ta[i].High > High) High = ta[i].High;
      }

      return High;
    }

    // ==========================================================================
    internal static bool GetLowHighValues(float[] faArray,
      out float fLow, out float fHigh)
    {
      // Null or empty input gives false with both outputs set to 0. Any other input gives true,
      // with fLow and fHigh filled by the threaded or the scalar worker.
      if (IsNullOrEmpty(faArray))
      {
        fLow = 0;
        fHigh = 0;
        return false;
      }

      if (Scaling.DoUseThreadMethod(faArray.Length))
      {
        GetLowHighValues_T(faArray, out fLow, out fHigh);
        return true;
      }

      GetLowHighValues_S(faArray, out fLow, out fHigh);
      return true;
    }

    // ==========================================================================
    internal static bool GetLowHighValues(float[] faArray,
      int iWidth, int iX1, int iY1, int iX2, int iY2, out float fLow, out float fHigh)
    {
      // Tracks both extremes in one pass over the inclusive rectangle. An empty rectangle still
      // returns true, leaving fLow at float.MaxValue and fHigh at float.MinValue.
      if (IsNullOrEmpty(faArray))
      {
        fLow = 0;
        fHigh = 0;
        return false;
      }

      float
        fValue,
        Low = float.MaxValue,
        High = float.MinValue;

      int Index;

      for (int iy = iY1; iy <= iY2; iy++)
      {
        for (int ix = iX1; ix <= iX2; ix++)
        {
          Index = iy * iWidth + ix;

          fValue = faArray[Index];

          if (fValue < Low) Low = fValue;
          if (fValue > High) High = fValue;
        }
      }

      fLow = Low;
      fHigh = High;
      return true;
    }

    // ==========================================================================
    internal static bool GetLowHighValues(float[][] faArray,
      out float fLow, out float fHigh)
    {
      // In this jagged overload, the emptiness check and the threading decision both use the row
      // count, not the total number of elements.
      if (IsNullOrEmpty(faArray))
      {
        fLow = 0;
        fHigh = 0;
        return false;
      }

      if (Scaling.DoUseThreadMethod(faArray.Length))
      {
        GetLowHighValues_T(faArray, out fLow, out fHigh);
        return true;
      }

      GetLowHighValues_S(faArray, out fLow, out fHigh);
      return true;
    }

    // ==========================================================================
    internal static void GetLowHighValues_S(float[] faArray,
      out float fLow, out float fHigh)
    {
      float
        fValue,
        Low = float.MaxValue,
        High = float.MinValue;

      int
        iLen = faArray.Length;

      for (int i = 0; i < iLen; i++)
      {
        fValue = faArray[i];

        if (fValue < Low) Low = fValue;
        if (fValue > High) High = fValue;
      }

      fLow = Low;
      fHigh = High;
    }

    // ==========================================================================
    internal static void GetLowHighValues_S(float[][] faArray,
      out float fLow, out float fHigh)
    {
      float
        fValue,
        Low = float.MaxValue,
        High = float.MinValue;

      // Every row is read up to the first row's length, so each row must hold at least that many
      // elements. Any extra elements in a longer row are not examined.
      int
        iLen0 = faArray.Length,
        iLen1 = faArray[0].Length;

      for (int i0 = 0; i0 < iLen0; i0++)
      {
        for (int i1 = 0; i1 < iLen1; i1++)
        {
          fValue = faArray[i0][i1];

          if (fValue < Low) Low = fValue;
          if (fValue > High) High = fValue;
        }
      }

      fLow = Low;
      fHigh = High;
    }

    // ==========================================================================
    internal static void GetLowHighValues_T(float[] faArray,
      out float fLow, out float fHigh)
    {
      // Each TGetLowHighValues strip reports its own Low and High, and these are folded into one
      // pair after all joins.
      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TGetLowHighValues[] ta;
      ta = new TGetLowHighValues[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();

      float
        Low = float.MaxValue,
        High = float.MinValue;

      for (int i = 0; i < iStripCount; i++)
      {
        if (ta[i].Low < Low) Low = ta[i].Low;
        if (ta[i].High > High) High = ta[i].High;
      }

      fLow = Low;
      fHigh = High;
    }

    // ==========================================================================
    internal static void GetLowHighValues_T(float[][] faArray,
      out float fLow, out float fHigh)
    {
      // The strip count is computed from the number of rows of the jagged array.
      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TGetLowHighValuesJagged[] ta;
      ta = new TGetLowHighValuesJagged[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();

      float
        Low = float.MaxValue,
        High = float.MinValue;

      // The merge works as in the flat version: the smallest Low and the largest High across all
      // strips.
      for (int i = 0; i < iStripCount; i++)
      {
        if (ta[i].Low < Low) Low = ta[i].Low;
        if (ta[i].High > High) High = ta[i].High;
      }

      fLow = Low;
      fHigh = High;
    }

    // ==========================================================================
    internal static float GetLowValue(float[] faArray)
    {
      // Null or empty input returns 0. Otherwise the threaded or scalar minimum search is used,
      // depending on the length.
      if (IsNullOrEmpty(faArray)) return 0;

      if (Scaling.DoUseThreadMethod(faArray.Length))
        return GetLowValue_T(faArray);

      return GetLowValue_S(faArray);
    }

    // ==========================================================================
    internal static float GetLowValue(float[] faArray,
      int iWidth, int iX1, int iY1, int iX2, int iY2)
    {
      // Mirrors the region GetHighValue with a float.MaxValue seed, which is also the result for
      // an empty rectangle.
      if (IsNullOrEmpty(faArray)) return 0;

      float
        fValue,
        Low = float.MaxValue;

      int Index;

      for (int iy = iY1; iy <= iY2; iy++)
      {
        for (int ix = iX1; ix <= iX2; ix++)
        {
          Index = iy * iWidth + ix;

          fValue = faArray[Index];

          if (fValue < Low) Low = fValue;
        }
      }

      return Low;
    }

    // ==========================================================================
    internal static float GetLowValue_S(float[] faArray)
    {
      // Scans once. NaN entries never replace the seed, because the comparison is false.
      float
        fValue,
        Low = float.MaxValue;

      int
        iLen = faArray.Length;

      for (int i = 0; i < iLen; i++)
      {
        fValue = faArray[i];

        if (fValue < Low) Low = fValue;
      }

      return Low;
    }

    // ==========================================================================
    internal static float GetLowValue_T(float[] faArray)
    {
      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TGetLowValue[] ta;
      ta = new TGetLowValue[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();

      // Folds the per-strip Low values after all threads have joined.
      float Low = float.MaxValue;

      for (int i = 0; i < iStripCount; i++)
      {
        if (ta[i].Low < Low) Low = ta[i].Low; ;
      }

      return Low;
    }

    // ==========================================================================
    internal static float GetMeanValue(float[] faArray)
    {
      // Null or empty input returns 0 before any worker runs, so the workers never divide by a
      // zero length.
      if (IsNullOrEmpty(faArray)) return 0.0f;

      if (Scaling.DoUseThreadMethod(faArray.Length))
        return GetMeanValue_T(faArray);

      return GetMeanValue_S(faArray);
    }

    // ==========================================================================
    internal static float GetMeanValue(float[] faArray,
      int iWidth, int iX1, int iY1, int iX2, int iY2)
    {
      if (IsNullOrEmpty(faArray)) return 0.0f;

      // Sum is a double, so long runs of float additions keep more precision than a float
      // accumulator would. iLen counts the cells actually visited, so a 2x2 region holding 1, 2,
      // 3, 4 gives 10 / 4 = 2.5. An empty rectangle divides 0 by 0 in double, which gives NaN.
      int iLen = 0;
      double Sum = 0;

      for (int iy = iY1; iy <= iY2; iy++)
      {
        for (int ix = iX1; ix <= iX2; ix++)
        {
          Sum += faArray[iy * iWidth + ix];
          iLen++;
        }
      }

      return (float)(Sum / iLen);
    }

    // ==========================================================================
    internal static float GetMeanValue_S(float[] faArray)
    {
      // Accumulates in double and divides once at the end. Called directly on an empty array, it
      // gives 0/0 = NaN.
      double Sum = 0;
      int iLen = faArray.Length;

      for (int i = 0; i < iLen; i++)
      {
        Sum += faArray[i];
      }

      return (float)(Sum / iLen);
    }

    // ==========================================================================
    internal static float GetMeanValue_T(float[] faArray)
    {
      // The per-strip Sum fields are partial totals. They are added together and divided by the
      // full length, so strips of unequal size do not skew the mean the way averaging strip means
      // would.
      double Sum = 0;
      int iLen = faArray.Length;

      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TGetMeanValue[] ta;
      ta = new TGetMeanValue[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();

      for (int i = 0; i < iStripCount; i++)
      {
        Sum += ta[i].Sum;
      }

      return (float)(Sum / iLen);
    }

    // ==========================================================================
    internal static float GetMedianValue(float[] faArray, bool nCanSortArray)
    {
      // Lengths 1 and 2 are answered directly, without allocating or sorting.
      if (IsNullOrEmpty(faArray)) return 0;

      int iLen = faArray.Length;

      if (iLen == 1)
        return faArray[0];

      if (iLen == 2)
        return (faArray[0] + faArray[1]) / 2.0f;

      // For an odd length, Mid1 is the middle index after sorting: length 5 gives index 2. For an
      // even length, the two central elements are Mid1 - 1 and Mid1: sorted [1,2,3,4] gives Mid1 2
      // and (3 + 2) / 2 = 2.5.
      int Mid1 = iLen / 2;
      bool IsOdd = false;

      if ((iLen % 2) != 0) IsOdd = true;

      float[] MedianArray;

      // When nCanSortArray is true, the caller's own array is sorted in place and stays reordered
      // afterwards. Otherwise a copy is sorted and the input keeps its order.
      if (nCanSortArray == true)
        MedianArray = faArray;
      else
      {
        try
        {
          MedianArray = new float[iLen];
        }
        catch
        {
          // If the copy cannot be allocated, a warning is written to the data log and 0 is
          // returned instead of throwing.
          EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning,
            EventLog.DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(),
            Properties.Resources.zArrayx_MemoryAllocationFailure);
          return 0;
        }

        Array.Copy(faArray, MedianArray, iLen);
      }

      Array.Sort(MedianArray);

      if (IsOdd) 
        return MedianArray[Mid1];
      else 
        return (MedianArray[Mid1] + MedianArray[Mid1 - 1]) / 2.0f;
    }

    // ==========================================================================
    internal static float GetMedianValue(float[] faArray,
      int iWidth, int iX1, int iY1, int iX2, int iY2)
    {
      if (IsNullOrEmpty(faArray)) return 0;

      // The region width and cell count come from Regionx. A zero count returns 0 before any cell
      // is read.
      int iRegionWidth = Regionx.GetRegionWidth(iX1, iX2);
      int RegionSize = Regionx.GetRegionSize(iX1, iY1, iX2, iY2);

      if (RegionSize == 0) return 0;

      if (RegionSize == 1)
        return faArray[iY1 * iWidth + iX1];

      // In a two-cell region, the two corners (iX1,iY1) and (iX2,iY2) are the two cells, so their
      // average is the median.
      if (RegionSize == 2)
        return (faArray[iY1 * iWidth + iX1] + faArray[iY2 * iWidth + iX2]) / 2.0f;

      int Mid1 = RegionSize / 2;
      bool IsOdd = false;

      if ((RegionSize % 2) != 0) IsOdd = true;

      float[] farrayMedian;

      try
      {
        farrayMedian = new float[RegionSize];
      }
      catch
      {
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning,
          EventLog.DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(),
          Properties.Resources.zArrayx_MemoryAllocationFailure);
        return 0;
      }

      // CopyRegion packs the rectangle into the buffer at 0,0, using the region's own width as the
      // stride. This gives a dense run of RegionSize values to sort.
      CopyRegion(faArray, iWidth, iX1, iY1, iX2, iY2,
        farrayMedian, iRegionWidth, 0, 0);

      // The buffer is private to this call, so sorting it leaves the source image untouched.
      Array.Sort(farrayMedian);

      if (IsOdd) 
        return farrayMedian[Mid1];
      else 
        return (farrayMedian[Mid1] + farrayMedian[Mid1 - 1]) / 2.0f;
    }

    // ==========================================================================
    internal static float GetMiddleValue(float[] faArray)
    {
      if (IsNullOrEmpty(faArray)) return 0;

      // The midpoint of the value range comes from the dispatcher's low and high; with low 2 and
      // high 10 the result is 2 + 8 / 2 = 6.
      if (GetLowHighValues(faArray,
        out float fLow, out float fHigh) == false) return 0;

      return fLow + (fHigh - fLow) / 2.0f;
    }

    // ==========================================================================
    internal static float GetMiddleValue(float[] faArray,
      int iWidth, int iX1, int iY1, int iX2, int iY2)
    {
      // One pass over the inclusive rectangle finds both extremes. An empty rectangle leaves the
      // seeds at float.MaxValue and float.MinValue and returns their midpoint.
      if (IsNullOrEmpty(faArray)) return 0;

      float
        fValue,
        Low = float.MaxValue,
        High = float.MinValue;

      int Index;

      for (int iy = iY1; iy <= iY2; iy++)
      {
        for (int ix = iX1; ix <= iX2; ix++)
        {
          Index = iy * iWidth + ix;

          fValue = faArray[Index];

          if (fValue < Low) Low = fValue;
          if (fValue > High) High = fValue;
        }
      }

      return Low + (High - Low) / 2.0f;
    }

    // ==========================================================================
    internal static float GetMiddleValue(float[][] faArray)
    {
      if (IsNullOrEmpty(faArray)) return 0;

      // The jagged variant takes its extremes from the jagged GetLowHighValues, so the
      // first-row-length rule applies here too.
      if (GetLowHighValues(faArray,
        out float fLow, out float fHigh) == false) return 0;

      return fLow + (fHigh - fLow) / 2.0f;
    }

    // ==========================================================================
    // Mode = Statistical Parameter (Not a Morphological Filter).
    //   Find the data values, if any, that appear the most times in the array.
    //   Input maybe be float, rounding to nearest uint16.

    internal static float GetModeValue(float[] faArray)
    {
      if (IsNullOrEmpty(faArray)) return 0;

      int[] ia;

      try
      {
        // One integer counter per ushort value, 65536 bins in all, indexed by the rounded sample.
        ia = new int[ushort.MaxValue + 1];
      }
      catch
      {
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning,
          EventLog.DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(),
          Properties.Resources.zArrayx_MemoryAllocationFailure);
        return 0;
      }

      // Fill each Histogram array to estimate the probability function.

      int iValue;
      int iLen = faArray.Length;

      for (int i = 0; i < iLen; i++)
      {
        // Adding 0.5 and casting truncates toward zero, so non-negative values round half up: 2.5
        // gives 3 and 2.4 gives 2. A negative value such as -0.7 becomes (int)(-0.2) = 0, and any
        // value still below 0 or above 65535 is clamped into the end bins.
        iValue = (int)(faArray[i] + 0.5f);

        if (iValue < 0) iValue = 0;
        if (iValue > ushort.MaxValue) iValue = ushort.MaxValue;

        ia[iValue]++;
      }

      // Find a data value with the highest count.

      int iCurrent;
      int iMode = 0;
      int iMaxNum = 0;

      // The strict > keeps the first bin that reaches the top count, so ties resolve to the
      // smallest value: [1,1,3,3,5] gives 1. The input is non-empty, so at least one bin is
      // positive.
      for (int i = 0; i < ushort.MaxValue + 1; i++)
      {
        iCurrent = ia[i];

        if (iCurrent > iMaxNum)
        {
          iMaxNum = iCurrent;
          iMode = i;
        }
      }

      ia = null;

      // The mode is a bin index, so the result is always a whole number, even for fractional
      // input.
      return iMode;
    }

    // ==========================================================================
    internal static float GetModeValue(float[] faArray,
      int iWidth, int iX1, int iY1, int iX2, int iY2)
    {
      if (IsNullOrEmpty(faArray)) return 0;

      // Size and width come from Regionx as in the region median, and a zero size returns 0.
      int iRegionWidth = Regionx.GetRegionWidth(iX1, iX2);
      int RegionSize = Regionx.GetRegionSize(iX1, iY1, iX2, iY2);

      if (RegionSize == 0) return 0;
      // Small regions take shortcuts without building a histogram. Size 2 returns the first cell.
      // Size 3 returns the cell at the integer-averaged corners: a one-row region with x 4..6
      // returns the cell at x 5.
      if (RegionSize == 1) return faArray[iY1 * iWidth + iX1];
      if (RegionSize == 2) return faArray[iY1 * iWidth + iX1];
      if (RegionSize == 3) return faArray[((iY1 + iY2) / 2) * iWidth + (iX1 + iX2) / 2];

      float[] farrayMode;

      try
      {
        farrayMode = new float[RegionSize];
      }
      catch
      {
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning,
          EventLog.DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(),
          Properties.Resources.zArrayx_MemoryAllocationFailure);
        return 0;
      }

      // The rectangle is packed into the temporary buffer with the region width as its stride.
      CopyRegion(faArray, iWidth, iX1, iY1, iX2, iY2,
        farrayMode, iRegionWidth, 0, 0);

      // Unlike the whole-array GetModeValue, which bins whole numbers, the region version bins at
      // 0.001 resolution.
      return GetModeValueRounded(farrayMode);
    }

    // ==========================================================================
    // Mode = Statistical Parameter (Not a Morphological Filter).
    //   Find the data values, if any, that appear the most times in the array.
    //   Input maybe be float and this will round to nearest 0.001.

    internal static float GetModeValueRounded(float[] faArray)
    {
      if (IsNullOrEmpty(faArray)) return 0;

      int[] ia;

      try
      {
        // 100000 bins, one per thousandth, covering values from 0.000 to 99.999.
        ia = new int[100000];
      }
      catch
      {
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning,
          EventLog.DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(),
          Properties.Resources.zArrayx_MemoryAllocationFailure);
        return 0;
      }

      // Fill each Histogram array to estimate the probability function.

      int iValue;
      int iLen = faArray.Length;

      for (int i = 0; i < iLen; i++)
      {
        // Each float is converted to decimal, rounded to three places away from zero, scaled by
        // 1000, then increased by 0.5 and truncated. The scaled value is already whole, so the 0.5
        // leaves non-negative values unchanged: 2.5 becomes 2500.5 and lands in bin 2500. NaN, or
        // a magnitude beyond the decimal range, makes the conversion throw OverflowException.
        iValue = (int)(Math.Round((decimal)faArray[i], 3, MidpointRounding.AwayFromZero) * 1000.0m + 0.5m);

        // Negative results go to bin 0, and values that round to 100.000 or more go to bin 99999.
        if (iValue < 0) iValue = 0;
        if (iValue > 99999) iValue = 99999;

        ia[iValue]++;
      }

      // Find a data value with the highest count.

      int iCurrent;
      int iMode = 0;
      int iMaxNum = 0;

      // Ties go to the lowest bin, because only a strictly larger count replaces the current mode.
      for (int i = 0; i < 100000; i++)
      {
        iCurrent = ia[i];

        if (iCurrent > iMaxNum)
        {
          iMaxNum = iCurrent;
          iMode = i;
        }
      }

      ia = null;

      // Dividing in decimal gives an exact thousandth before the float conversion, so bin 2500
      // returns 2.5.
      return (float)((decimal)iMode / 1000.0m);
    }

    // ==========================================================================
    internal static int GetStandardDeviation(float[] faArray)
    {
      // Computes an integer population standard deviation, returning 0 for null or empty input.
      if (IsNullOrEmpty(faArray)) return 0;

      int iiResult;
      int iLen = faArray.Length;

      int Mean;
      long Sum;
      int[] ia;

      try
      {
        // The buffer holds one squared deviation per element. If it cannot be allocated, a warning
        // is logged and 0 is returned.
        ia = new int[iLen];
      }
      catch
      {
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning,
          EventLog.DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(),
          Properties.Resources.zArrayx_MemoryAllocationFailure);
        return 0;
      }

      // Find the Mean Value.

      Sum = 0;

      for (int i = 0; i < iLen; i++)
      {
        // Each element is truncated toward zero to long before summing, so 2.9 counts as 2. The
        // mean is then an integer division.
        Sum = Sum + (long)faArray[i];
      }

      Mean = (int)(Sum / iLen);

      // Find the difference between the Mean and current value.

      for (int i = 0; i < iLen; i++)
      {
        // Each deviation is taken from the integer mean, squared in double by Math.Pow, and
        // rounded to nearest by adding 0.5 before the int cast.
        ia[i] = (int)(Math.Pow((int)faArray[i] - Mean, 2) + 0.5);
      }

      // Find the average of these differences.

      Sum = 0;

      for (int i = 0; i < iLen; i++)
      {
        Sum = Sum + ia[i];
      }

      // The variance is divided by the element count, not count minus one. For [2,4,4,4,5,5,7,9]:
      // sum 40, mean 5, squares 9,1,1,1,0,0,4,16 summing to 32, 32 / 8 = 4, square root 2.
      iiResult = (int)(Sum / iLen);

      // The square root is truncated to an int, so 2.9 would be reported as 2.
      return (int)Math.Sqrt(iiResult);
    }
    // ==========================================================================
    internal static long GetValueCount(float[] faArray, float fValue)
    {
      if (IsNullOrEmpty(faArray)) return 0;

      long Count = 0;

      int iLen = faArray.Length;

      for (int i = 0; i < iLen; i++)
      {
        // Uses exact == comparison, so values that differ only by rounding are not counted, and a
        // NaN fValue never matches anything.
        if (faArray[i] == fValue) Count++;
      }

      return Count;
    }

    // ==========================================================================
    internal static bool Invert(float[] faArray)
    {
      // Workers are tried in this order: threaded vector, then threaded, then single-thread vector
      // if Settings.Systemx enables it, then scalar. The method returns false only for null or
      // empty input.
      if (IsNullOrEmpty(faArray)) return false;

      if (Scaling.DoUseThreadVectorMethod(faArray.Length))
      {
        Invert_TV(faArray);
        return true;
      }

      if (Scaling.DoUseThreadMethod(faArray.Length))
      {
        Invert_T(faArray);
        return true;
      }

      if (Settings.Systemx.DoUseVectoring)
      {
        Invert_V(faArray);
        return true;
      }

      Invert_S(faArray);
      return true;
    }

    // ==========================================================================
    internal static void Invert_S(float[] faArray)
    {
      int iLen = faArray.Length;

      for (int i = 0; i < iLen; i++)
      {
        // Each value v becomes FLOAT_MAXIMUM - v, so applying the inversion twice restores v up to
        // float rounding.
        faArray[i] = (FLOAT_MAXIMUM - faArray[i]);
      }
    }

    // ==========================================================================
    internal static void Invert_T(float[] faArray)
    {
      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TInvertFloat[] ta;
      ta = new TInvertFloat[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();
    }

    // ==========================================================================
    internal static void Invert_TV(float[] faArray)
    {
      // Uses the aligned variant of the strip calculation, feeding the vector-based thread
      // workers. Bounds are then fetched per strip as elsewhere.
      int iStripCount = Scaling.CalculateArrayThreadStripPropertiesAligned(faArray.Length);

      TVInvertFloat[] ta;
      ta = new TVInvertFloat[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();
    }

    // ==========================================================================
    internal static void Invert_V(float[] faArray)
    {
      // FLOAT_MAXIMUM is broadcast into every lane, so one subtraction inverts Vector<float>.Count
      // elements at a time.
      Vector<float> vMax = new Vector<float>(FLOAT_MAXIMUM);

      int iLen = faArray.Length;
      int iStripSize = Vector<float>.Count;

      int i = 0;
      // The loop runs while a full vector still fits. With length 10 and a lane count of 8, one
      // vector covers 0..7 and the scalar tail below handles 8 and 9. The lane count depends on
      // the hardware.
      for (; i <= iLen - iStripSize; i += iStripSize)
      {
        var v = new Vector<float>(faArray, i);
        v = Vector.Subtract(vMax, v);
        v.CopyTo(faArray, i);
      }
      // The scalar tail applies the same formula to the remaining elements.
      for (; i < iLen; i++) faArray[i] = (FLOAT_MAXIMUM - faArray[i]);
    }

    // ==========================================================================
    internal static bool IsItemInArray(float[] faArray,
      float fItem)
    {
      if (IsNullOrEmpty(faArray)) return false;

      // Array.IndexOf returns a negative index when the item is absent, which is mapped to false.
      int Index = Array.IndexOf(faArray, fItem);

      if (Index < 0) return false;

      return true;
    }

    // ==========================================================================
    internal static bool IsNullOrEmpty(float[] faArray)
    {
      if (faArray is null) return true;
      if (faArray.Length == 0) return true;
      return false;
    }

    // ==========================================================================
    internal static bool IsNullOrEmpty(float[][] faArray)
    {
      // Only the outer array is checked, so individual rows may still be null or empty.
      if (faArray is null) return true;
      if (faArray.Length == 0) return true;
      return false;
    }

    // ==========================================================================
    internal static bool MoveToZeroLow(float[] faArray)
    {
      if (IsNullOrEmpty(faArray)) return false;

      // Shifts every value so that the minimum becomes 0.
      float fLow = GetLowValue(faArray);

      // A minimum of exactly 0 leaves the array untouched and still reports success.
      if (fLow == 0) return true;

      if (Scaling.DoUseThreadMethod(faArray.Length))
      {
        MoveToZeroLow_T(faArray, fLow);
        return true;
      }

      MoveToZeroLow_S(faArray, fLow);
      return true;
    }

    // ==========================================================================
    internal static void MoveToZeroLow_S(float[] faArray, float fLow)
    {
      int iLen = faArray.Length;

      // Both branches compute v - fLow: a positive minimum is subtracted, and a negative one has
      // its magnitude added. With minimum -3, -3 becomes 0 and 5 becomes 8.
      if (fLow > 0)
      {
        for (int i = 0; i < iLen; i++)
        {
          faArray[i] -= fLow;
        }
      }
      else
      {
        fLow = Math.Abs(fLow);
        for (int i = 0; i < iLen; i++)
        {
          faArray[i] += fLow;
        }
      }
    }

    // ==========================================================================
    internal static void MoveToZeroLow_T(float[] faArray, float fLow)
    {
      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TMoveToZeroLow[] ta;
      ta = new TMoveToZeroLow[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        // Each worker receives the signed minimum, not its absolute value.
        ta[i].Low = fLow;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();
    }

    // ==========================================================================
    internal static bool MoveToZeroMid(float[] faArray)
    {
      if (IsNullOrEmpty(faArray)) return false;

      // Non-empty input is already guaranteed, so this call always fills fLow and fHigh.
      GetLowHighValues(faArray, out float fLow, out float fHigh);

      // The midpoint of the range is moved to 0. With low 2 and high 10 the midpoint is 6, and the
      // values end up spanning -4..4.
      float fMid = ((fHigh - fLow) * 0.5f) + fLow;

      if (fMid == 0) return true;

      if (Scaling.DoUseThreadMethod(faArray.Length))
      {
        MoveToZeroMid_T(faArray, fMid);
        return true;
      }

      MoveToZeroMid_S(faArray, fMid);
      return true;
    }

    // ==========================================================================
    internal static void MoveToZeroMid_S(float[] faArray, float fMid)
    {
      int iLen = faArray.Length;

      // As in MoveToZeroLow_S, both branches amount to subtracting the signed midpoint.
      if (fMid > 0)
      {
        for (int i = 0; i < iLen; i++)
        {
          faArray[i] -= fMid;
        }
      }
      else
      {
        fMid = Math.Abs(fMid);
        for (int i = 0; i < iLen; i++)
        {
          faArray[i] += fMid;
        }
      }
    }

    // ==========================================================================
    internal static void MoveToZeroMid_T(float[] faArray, float fMid)
    {
      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TMoveToZeroMid[] ta;
      ta = new TMoveToZeroMid[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        // Every strip worker shifts by the same precomputed midpoint.
        ta[i].Mid = fMid;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();
    }

    // ==========================================================================
    // Constructor

    internal static float[] New(int iLength,
      float fValue)
    {
      float[] faArray = null;

      // Returns null for a non-positive length, or when Allocate or Fill reports false. Otherwise
      // it returns the new array after Fill with fValue.
      if (iLength <= 0) return null;

      if (Allocate(ref faArray, iLength) == false) return null;

      if (Fill(faArray, fValue) == false) return null;

      return faArray;
    }

    // ==========================================================================
    internal static bool Normalize(float[] faArray)
    {
      if (IsNullOrEmpty(faArray)) return false;

      // Maps the array's current low..high range onto FLOAT_MINIMUM..FLOAT_MAXIMUM.
      GetLowHighValues(faArray, out float fCurrentMinimum, out float fCurrentMaximum);
      return Normalize(faArray, fCurrentMinimum, fCurrentMaximum,
        FLOAT_MINIMUM, FLOAT_MAXIMUM);
    }

    // ==========================================================================
    internal static bool Normalize(float[] faArray,
      float fMinimum, float fMaximum)
    {
      if (IsNullOrEmpty(faArray)) return false;

      // Maps the current range onto the caller's fMinimum..fMaximum.
      GetLowHighValues(faArray, out float fCurrentMinimum, out float fCurrentMaximum);

      return Normalize(faArray, fCurrentMinimum, fCurrentMaximum, fMinimum, fMaximum);
    }

    // ==========================================================================
    internal static bool Normalize(float[] faArray,
      float fLow, float fHigh, float fMinimum, float fMaximum)
    {
      if (IsNullOrEmpty(faArray)) return false;
      // Each of these returns true with the array unchanged: flat input (fLow == fHigh), a
      // zero-width target, or a source range that already equals the target. The nested ifs
      // require both ends to match.
      if (fLow == fHigh) return true;
      if (fMinimum == fMaximum) return true;
      if (fLow == fMinimum) if (fHigh == fMaximum) return true;

      // Workers are tried in this order: threaded, then single-thread vector if enabled, then
      // scalar.
      if (Scaling.DoUseThreadMethod(faArray.Length))
      {
        Normalize_T(faArray, fLow, fHigh, fMinimum, fMaximum);
        return true;
      }

      if (Settings.Systemx.DoUseVectoring)
      {
        Normalize_V(faArray, fLow, fHigh, fMinimum, fMaximum);
        return true;
      }

      Normalize_S(faArray, fLow, fHigh, fMinimum, fMaximum);
      return true;
    }

    // ==========================================================================
    // Precalculcate extrema and set scalar normally, so array is as intended.

    internal static void Normalize_S(float[] faArray, float fLow,
      float fHigh, float fMinimum, float fMaximum)
    {
      float fValue;

      // The scalar comes from Mathx.NormalizeScalar and is computed once for every element.
      float fScalar = Mathx.NormalizeScalar(fLow, fHigh, fMinimum, fMaximum);

      int iLen = faArray.Length;

      for (int i = 0; i < iLen; i++)
      {
        fValue = faArray[i];
        // Each sample is shifted so that fLow maps to 0 before scaling, then moved up to fMinimum.
        fValue -= fLow;
        fValue *= fScalar;
        fValue += fMinimum;
        // Only the upper bound is clamped; results below fMinimum are not raised. With low 10,
        // scalar 2, minimum 0 and maximum 100: 15 becomes 10, and 70 becomes 120, which is clamped
        // to 100.
        if (fValue > fMaximum) fValue = fMaximum;

        faArray[i] = fValue;
      }
    }

    // ==========================================================================
    // Precalculcate extrema and set scalar normally, so array is as intended.

    internal static void Normalize_T(float[] faArray, float fLow,
      float fHigh, float fMinimum, float fMaximum)
    {
      // The scalar is computed once and handed to every strip, together with the low, minimum and
      // maximum, so all strips apply the same mapping.
      float fScalar = Mathx.NormalizeScalar(fLow, fHigh, fMinimum, fMaximum);

      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TNormalizeFloat[] ta;
      ta = new TNormalizeFloat[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].Low = fLow;
        ta[i].Minimum = fMinimum;
        ta[i].Maximum = fMaximum;
        ta[i].Scalar = fScalar;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();
    }

    // ==========================================================================
    // Precalculcate extrema and set scalar normally, so array is as intended.

    internal static void Normalize_TV(float[] faArray, float fLow,
      float fHigh, float fMinimum, float fMaximum)
    {
      // Same setup as Normalize_T, but with the TVNormalizeFloat workers.
      float fScalar = Mathx.NormalizeScalar(fLow, fHigh, fMinimum, fMaximum);

      int iStripCount = Scaling.CalculateArrayThreadStripProperties(faArray.Length);

      TVNormalizeFloat[] ta;
      ta = new TVNormalizeFloat[iStripCount];

      for (int i = 0; i < iStripCount; i++)
      {
        ta[i] = new();
        ta[i].Array = faArray;
        ta[i].Low = fLow;
        ta[i].Minimum = fMinimum;
        ta[i].Maximum = fMaximum;
        ta[i].Scalar = fScalar;
        ta[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
        ta[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
      }

      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Start();
      for (int i = 0; i < iStripCount; i++) ta[i].Thread.Join();
    }

    // ==========================================================================
    // Precalculcate extrema and set scalar normally, so array is as intended.

    internal static void Normalize_V(float[] faArray, float fLow,
      float fHigh, float fMinimum, float fMaximum)
    {
      float fScalar = Mathx.NormalizeScalar(fLow, fHigh, fMinimum, fMaximum);

      // Each constant is broadcast across all lanes for the vector loop.
      Vector<float> vLow = new Vector<float>(fLow);
      Vector<float> vMin = new Vector<float>(fMinimum);
      Vector<float> vMax = new Vector<float>(fMaximum);
      Vector<float> vScalar = new Vector<float>(fScalar);

      int iLen = faArray.Length;
      int iStripSize = Vector<float>.Count;

      int i = 0;
      // The vector body subtracts the low, multiplies by the scalar, adds the minimum, and uses
      // Vector.Min with the maximum as the upper clamp. This matches the scalar formula, and the
      // tail applies that same formula to any leftover elements.
      for(; i <= iLen - iStripSize; i += iStripSize)
      {
        Vector<float> v = new Vector<float>(faArray, i);
        v = Vector.Subtract(v, vLow);
        v = Vector.Multiply(v, vScalar);
        v = Vector.Add(v, vMin);
        v = Vector.Min(v, vMax);
        v.CopyTo(faArray, i);
      }
      for (; i < iLen; i++)
      {
        float fValue = (faArray[i] - fLow) * fScalar + fMinimum;
        if (fValue > fMaximum) fValue = fMaximum;
        faArray[i] = fValue;
      }
    }

    // ==========================================================================
    internal static bool ReplaceValue(float[] faArray, float fValueToReplace,
      float fNewValue)
    {
      // Returns false only for null or empty input; otherwise the threaded or scalar replacement
      // runs and the method reports true.
      if (IsNullOrEmpty(faArray)) return false;

      if (Scaling.DoUseThreadMethod(faArray.Length))
      {
        ReplaceValue_T(faArray, fValueToReplace, fNewValue);
        return true;
      }

      ReplaceValue_S(faArray, fValueToReplace, fNewValue);
      return true;
    }
  }
}
