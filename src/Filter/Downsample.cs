/*
 * Shrinks a grid of float values to a smaller width and length. The Datamap overload checks the
 * sizes, runs the array overload into a temporary Datamap, then reallocates the given map to the
 * new size and copies the result into it. The array overload works in two passes over jagged
 * arrays indexed [row][column]. The horizontal pass averages a window of source columns for each
 * target cell. The vertical pass averages a window of source rows and takes the mean of the two
 * results, and every stored value is clamped to 0..100.
 */
using System;
using System.ComponentModel;

using QUAMERA.HMES;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Filter
{
  internal static class Downsample
  {
    /// <summary>
    /// Returns true with the map untouched when the requested size equals the current one; sizes
    /// must lie in 2..1,000,000 and not exceed the current dimensions, since only shrinking is
    /// handled.
    /// </summary>
    public static bool Execute(Datamap cDatamap, int iNewWidth, int iNewLength, BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
        return false;

      if (iNewWidth < 2)
        return false;

      if (iNewWidth > 1000000)
        return false;

      if (iNewLength < 2)
        return false;

      if (iNewLength > 1000000)
        return false;

      if (iNewWidth > cDatamap.Width)
        return false;

      if (iNewLength > cDatamap.Length)
        return false;

      if (cDatamap.AreDimensionsEqual(iNewWidth, iNewLength))
        return true;

      // cDatamap is reallocated to the new size before the copy, so the result has to live in a
      // separate buffer until then.
      Datamap datamap = new Datamap();

      if (!datamap.Allocate(iNewWidth, iNewLength))
      {
        ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      Downsample.Execute(cDatamap.Array, cDatamap.Width, cDatamap.Length, datamap.Array, iNewWidth, iNewLength, cBackgroundWorker);

      if (!cDatamap.Allocate(iNewWidth, iNewLength))
        return false;

      cDatamap.Copy(datamap);

      datamap.Release();
      datamap = null;

      return true;
    }


    /// <summary>
    /// Writes into faTargetArray, which must already hold iTargetLength rows of at least
    /// iTargetWidth entries; the same range and no-enlarging rules as the Datamap overload apply.
    /// </summary>
    public static bool Execute(float[][] faSourceArray, int iSourceWidth, int iSourceLength, float[][] faTargetArray, int iTargetWidth, int iTargetLength, BackgroundWorker cBackgroundWorker)
    {
      if (faSourceArray == null)
        return false;

      if (iSourceWidth < 2)
        return false;

      if (iSourceWidth > 1000000)
        return false;

      if (iSourceLength < 2)
        return false;

      if (iSourceLength > 1000000)
        return false;

      if (faTargetArray == null)
        return false;

      if (iTargetWidth < 2)
        return false;

      if (iTargetWidth > 1000000)
        return false;

      if (iTargetLength < 2)
        return false;

      if (iTargetLength > 1000000)
        return false;

      if (iTargetWidth > iSourceWidth)
        return false;

      if (iTargetLength > iSourceLength)
        return false;

      if ((iTargetWidth == iSourceWidth) && (iTargetLength == iSourceLength))
      {
        // Array.CopyTo on a jagged array copies row references, so afterwards both arrays share
        // the same row arrays.
        faSourceArray.CopyTo(faTargetArray, 0);
        return true;
      }

      int iX, iY, iNearX, iNearY;
      int iStartXInteger, iMiddleXIntegerCount, iStartYInteger, iMiddleYIntegerCount;
      float fFilterValue;
      float fStartXPercent, fMiddleXPercent, fEndXPercent, fStartYPercent, fMiddleYPercent, fEndYPercent;
      float fXTransformRatio = GetDimensionRatio(iSourceWidth, iTargetWidth);
      float fYTransformRatio = GetDimensionRatio(iSourceLength, iTargetLength);
      double dX, dY;

      // Because the target width never exceeds the source width, the ratio is at least 1; it is
      // exactly 1 only for equal widths, which the else branch handles.
      if (fXTransformRatio > 1)
      {
        for (iY = 0; iY < iTargetLength; iY++)
        {
          for (iX = 0; iX < iTargetWidth; iX++)
          {
            // Each target column covers fXTransformRatio source columns starting at dX, split into
            // a partial first cell, whole middle cells and a partial last cell. Width 10 to 4
            // gives ratio 2.5: iX 1 has dX 2.5, so 0.5 of column 2, whole columns 3 and 4, end 0;
            // iX 0 starts exactly on column 0, so start 0, whole columns 0 and 1, then 0.5 of
            // column 2.
            dX = iX * fXTransformRatio;
            iStartXInteger = (int)dX;

            if (iStartXInteger == dX)
            {
              fStartXPercent = 0.0f;
              iMiddleXIntegerCount = (int)fXTransformRatio;
              fEndXPercent = fXTransformRatio - (float)iMiddleXIntegerCount;
            }
            else
            {
              fStartXPercent = 1.0f - (float)(dX - (double)iStartXInteger);
              iMiddleXIntegerCount = (int)(fXTransformRatio - fStartXPercent);
              fEndXPercent = fXTransformRatio - (float)iMiddleXIntegerCount - fStartXPercent;
            }

            // The horizontal pass samples one source row per target row, taken from
            // Numberx.ToIntRound of iY times the row ratio.
            iNearY = Numberx.ToIntRound(iY * fYTransformRatio);

            fFilterValue = GetRowWindowValue(faSourceArray, iSourceWidth, iStartXInteger, iNearY, fXTransformRatio, fStartXPercent, iMiddleXIntegerCount, fEndXPercent);

            fFilterValue = Numberx.Clamp(fFilterValue, 0.0f, 100.0f);

            faTargetArray[iY][iX] = fFilterValue;
          }
        }
      }
      else
      {
        // Equal widths: each target cell takes the source value at the nearest mapped row and
        // column, and progress is reported per target row.
        for (iY = 0; iY < iTargetLength; iY++)
        {
          for (iX = 0; iX < iTargetWidth; iX++)
          {
            iNearX = GetTransformedCoordinate(iX, fXTransformRatio, iSourceWidth);
            iNearY = GetTransformedCoordinate(iY, fYTransformRatio, iSourceLength);

            faTargetArray[iY][iX] = faSourceArray[iNearY][iNearX];
          }

          BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
        }
      }

      // The vertical pass averages down one source column and then averages that with the value
      // the horizontal pass stored, so each result is the mean of a row window and a column
      // window, not of a full rectangle.
      if (fYTransformRatio > 1)
      {
        for (iY = 0; iY < iTargetLength; iY++)
        {
          for (iX = 0; iX < iTargetWidth; iX++)
          {
            iNearX = Numberx.ToIntRound(iX * fXTransformRatio);
            dY = iY * fYTransformRatio;
            iStartYInteger = (int)dY;

            if (iStartYInteger == dY)
            {
              fStartYPercent = 0.0f;
              iMiddleYIntegerCount = (int)fYTransformRatio;
              fEndYPercent = fYTransformRatio - (float)iMiddleYIntegerCount;
            }
            else
            {
              fStartYPercent = 1.0f - (float)(dY - (double)iStartYInteger);
              iMiddleYIntegerCount = (int)(fYTransformRatio - fStartYPercent);
              fEndYPercent = fYTransformRatio - (float)iMiddleYIntegerCount - fStartYPercent;
            }

            fFilterValue = GetColWindowValue(faSourceArray, iSourceWidth, iSourceLength, iNearX, iStartYInteger, fYTransformRatio, fStartYPercent, iMiddleYIntegerCount, fEndYPercent);

            // dY is reused to hold the first-pass value before the cell is overwritten.
            dY = faTargetArray[iY][iX];

            fFilterValue = (float)((fFilterValue + dY) / 2.0f);

            fFilterValue = Numberx.Clamp(fFilterValue, 0.0f, 100.0f);

            faTargetArray[iY][iX] = fFilterValue;
          }
        }
      }
      else
      {
        // Equal lengths: the second value comes straight from source row iY at the nearest mapped
        // column and is still averaged with the first-pass value.
        for (iY = 0; iY < iTargetLength; iY++)
        {
          for (iX = 0; iX < iTargetWidth; iX++)
          {
            iNearX = GetTransformedCoordinate(iX, fXTransformRatio, iSourceWidth);
            iNearY = iY;

            fFilterValue = faSourceArray[iNearY][iNearX];

            dY = faTargetArray[iY][iX];

            fFilterValue = (float)((fFilterValue + dY) / 2.0f);

            fFilterValue = Numberx.Clamp(fFilterValue, 0.0f, 100.0f);

            faTargetArray[iY][iX] = fFilterValue;
          }
        }
      }

      return true;
    }


    private static float GetDimensionRatio(int iSourceDimension, int iTargetDimension)
    {
      return (float)iSourceDimension / (float)iTargetDimension;
    }

    /// <summary>
    /// Maps a target index to the nearest source index by adding 0.5 before truncating, then clamps
    /// into 0..iSourceDimension-1; index 3 with ratio 1.5 gives 4.5 + 0.5, so 5.
    /// </summary>
    private static int GetTransformedCoordinate(int iTargetCoordinate, float fTransformRatio, int iSourceDimension)
    {
      int iTransformCoordinate = (int)(iTargetCoordinate * fTransformRatio + 0.5f);

      if (iTransformCoordinate < 0)
        iTransformCoordinate = 0;

      if (iTransformCoordinate >= iSourceDimension)
        iTransformCoordinate = iSourceDimension - 1;

      return iTransformCoordinate;
    }


    /// <summary>
    /// Sums a weighted run along row iY: the partial start cell, then iMiddleCount whole cells,
    /// then the partial end cell, cutting the run at the row end. It then divides by fWindowSize;
    /// in the 2.5 example the weights 0.5 + 1 + 1 add up to the window size, giving a plain mean.
    /// </summary>
    private static float GetRowWindowValue(float[][] faArray, int iWidth, int iX, int iY, float fWindowSize, float fStartFractional, int iMiddleCount, float fEndFractional)
    {
      int iCount;
      float fEntry = 0.0f;

      // With no partial start the whole-cell run begins at iX itself; otherwise iX is used by the
      // partial cell and the run starts one further on.
      if (fStartFractional > 0.0f)
      {
        if (iX >= iWidth)
          iX = iWidth - 1;
        fEntry = faArray[iY][iX] * fStartFractional;
        iX++;
      }

      if (iMiddleCount > 0)
      {
        if ((iX + iMiddleCount) > iWidth)
          iMiddleCount = iWidth - iX;

        for (iCount = iX; iCount < (iX + iMiddleCount); iCount++)
          fEntry += faArray[iY][iCount];

        iX = iX + iMiddleCount;
      }

      if ((fEndFractional > 0.0f) && (iX < iWidth))
        fEntry += faArray[iY][iX] * fEndFractional;

      fEntry = fEntry / fWindowSize;

      return fEntry;
    }


    /// <summary>
    /// Same scheme as GetRowWindowValue, walking down column iX over rows and cutting off at
    /// iLength.
    /// </summary>
    private static float GetColWindowValue(float[][] faArray, int iWidth, int iLength, int iX, int iY, float fWindowSize, float fStartFractional, int iMiddleCount, float fEndFractional)
    {
      int iCount;
      float fEntry = 0.0f;

      if (fStartFractional > 0.0f)
      {
        if (iY >= iLength)
          iY = iLength - 1;
        fEntry = faArray[iY][iX] * fStartFractional;
        iY++;
      }

      if (iMiddleCount > 0)
      {
        if ((iY + iMiddleCount) > iLength)
          iMiddleCount = iLength - iY;

        for (iCount = iY; iCount < (iY + iMiddleCount); iCount++)
          fEntry += faArray[iCount][iX];

        iY = iY + iMiddleCount;
      }

      if ((fEndFractional > 0.0f) && (iY < iLength))
        fEntry += faArray[iY][iX] * fEndFractional;

      fEntry = fEntry / fWindowSize;

      return fEntry;
    }
  }
} // end of namespace
