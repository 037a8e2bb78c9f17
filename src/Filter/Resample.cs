/*
 * Resizes a row-major float grid, indexed row * width + column. Filter does separable resampling
 * with a chosen kernel. It builds a list of source columns and weights for each target column and
 * filters each source row into a temporary grid of target width by source length. It then builds
 * weight lists for each target row and filters every column of that grid into the target. Bilinear
 * blends the four surrounding source cells and NearestNeighbor copies the closest one. Progress is
 * reported through the background worker after each outer loop step.
 */
using System;
using System.ComponentModel;

using QUAMERA.HMES;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Filter
{
  internal static class Resample
  {
    /// <summary>
    /// One contribution: a source index along the filtered axis and its kernel weight.
    /// </summary>
    private struct FilterWindowEntry
    {
      public int pixel;
      public double weight;
    }

    /// <summary>
    /// All contributions to one target cell: n counts the used entries of p, and wsum is their
    /// weight total, used to normalize the result.
    /// </summary>
    private struct FilterWindow
    {
      public int n;

      public FilterWindowEntry[] p;

      public double wsum;
    }

    private const int BYTE_MINIMUM = 0;
    private const int BYTE_MAXIMUM = 255;

    private const int USHORT_MINIMUM = 0;
    private const int USHORT_MAXIMUM = 65535;

    private const float FLOAT_MINIMUM = 0.0f;
    private const float FLOAT_MAXIMUM = 100.0f;

    private const int SIZEOF_FILTERWINDOW = 12;
    private const int SIZEOF_FILTERWINDOWENTRY = 12;

    public enum EFilterType
    {
      Box,
      Cosine,
      Hermite,
      Triangle,
      Bell,
      Quadratic,
      QuadraticBSpline,
      CatmullRom,
      CubicBSpline,
      Mitchell,
      CubicConvolution,
      Lanczos3,
      Lanczos8
    }

    /// <summary>
    /// Kernel support radius per filter, indexed by the enum's numeric value, so its order must
    /// follow EFilterType. Each entry is the distance beyond which the matching kernel function
    /// returns 0, for example 1.0 for Triangle and 8.0 for Lanczos8.
    /// </summary>
    static double[] m_daFilterRadius = new double[] { 0.5, 
                                                      1.0, 1.0, 1.0,  
                                                      1.5, 1.5, 1.5, 
                                                      2.0, 2.0, 2.0, 
                                                      3.0, 3.0, 
                                                      8.0 };

    /// <summary>
    /// faSource and faTarget hold width times length entries each; lMemoryUsed returns 24 per cell
    /// of the longer target side plus one per temporary cell. Returns false only when the temporary
    /// grid cannot be allocated.
    /// </summary>
    public static bool Filter(float[] faSource, int iSourceWidth, int iSourceLength, float[] faTarget, int iTargetWidth, int iTargetLength, Resample.EFilterType eFilterType, out long lMemoryUsed, BackgroundWorker cBackgroundWorker)
    {
      int iPixel, iRow, iStart, iEnd;
      double dWeight, dValue, dWidth, dCenter;
      int iStartX = 0, iStartY = 0;
      double dXSum = 0, dYSum = 0;

      lMemoryUsed = 0;

      dWidth = m_daFilterRadius[(int)eFilterType];
      double dXScale = (double)iTargetWidth / (double)iSourceWidth;
      double dYScale = (double)iTargetLength / (double)iSourceLength;

      float[] faTemp;
      try
      {
        faTemp = new float[iTargetWidth * iSourceLength];
      }
      catch (OutOfMemoryException e)
      {
        ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError, e);
        return false;
      }

      if (iTargetWidth > iTargetLength)
        lMemoryUsed = (long)24 * iTargetWidth;
      else
        lMemoryUsed = (long)24 * iTargetLength;

      lMemoryUsed = lMemoryUsed + (long)iTargetWidth * iSourceLength;

      Resample.FilterWindow[] fwWindow = new FilterWindow[iTargetWidth];

      // Progress counts source rows in the first pass and then target columns, reported as
      // iSourceLength + iPixel, so the interval covers both passes.
      BackgroundWorkerProgress.Report.SetReportProgressInterval(iSourceLength + iTargetWidth);

      // When shrinking, the kernel is stretched by 1/scale so each target cell gathers from a
      // wider span and smooths detail that would otherwise alias; distances are scaled back by
      // dXScale before the kernel is evaluated.
      if (dXScale < 1.0)
      {
        double dWidthScaled = dWidth / dXScale;
        for (iPixel = 0; iPixel < iTargetWidth; iPixel++)
        {
          fwWindow[iPixel].n = 0;
          // Width 10 to 5 gives scale 0.5 and, for Triangle, a scaled radius of 2; target 0 has
          // centre 1.0, spans indices -1..3, and gets weights 0.75, 0.75 and 0.25 for columns 0, 1
          // and 2, so wsum is 1.75.
          fwWindow[iPixel].p = new FilterWindowEntry[(int)(2.0 * dWidthScaled + 1)];
          fwWindow[iPixel].wsum = 0;
          // dCenter is the target cell centre in source coordinates; dCenter - iRow - 0.5 is its
          // distance from the centre of source cell iRow.
          dCenter = ((double)(iPixel) + 0.5) / dXScale;
          iStart = (int)(dCenter - dWidthScaled);
          iEnd = (int)(dCenter + dWidthScaled);
          for (iRow = iStart; iRow <= iEnd; iRow++)
          {
            if ((iRow >= 0) && (iRow < iSourceWidth))
            {
              dValue = GetFilterValue(eFilterType, (dCenter - (double)iRow - 0.5) * dXScale);
              // Zero weights are not stored, so n can be smaller than the span.
              if (dValue != 0.0)
              {
                fwWindow[iPixel].p[fwWindow[iPixel].n].pixel = iRow;
                fwWindow[iPixel].p[fwWindow[iPixel].n].weight = dValue;
                fwWindow[iPixel].wsum += dValue;
                fwWindow[iPixel].n++;
              }
            }
          }
        }
      }
      else
      {
        // When enlarging, the kernel keeps its own radius and distances are used unscaled. Width 4
        // to 8 gives scale 2; target 3 has centre 1.75, spans 0..2, and Triangle gives column 1
        // weight 0.75 and column 2 weight 0.25, while column 0 weighs 0 and is dropped.
        for (iPixel = 0; iPixel < iTargetWidth; iPixel++)
        {
          fwWindow[iPixel].n = 0;
          fwWindow[iPixel].p = new FilterWindowEntry[(int)(2.0 * dWidth + 1)];
          fwWindow[iPixel].wsum = 0;
          dCenter = ((double)(iPixel) + 0.5) / dXScale;
          iStart = (int)(dCenter - dWidth);
          iEnd = (int)(dCenter + dWidth);
          for (iRow = iStart; iRow <= iEnd; iRow++)
          {
            if ((iRow >= 0) && (iRow < iSourceWidth))
            {
              dValue = GetFilterValue(eFilterType, dCenter - (double)iRow - 0.5);
              if (dValue != 0.0)
              {
                fwWindow[iPixel].p[fwWindow[iPixel].n].pixel = iRow;
                fwWindow[iPixel].p[fwWindow[iPixel].n].weight = dValue;
                fwWindow[iPixel].wsum += dValue;
                fwWindow[iPixel].n++;
              }
            }
          }
        }
      }

      // First pass: each source row is filtered horizontally into faTemp.
      for (iRow = 0; iRow < iSourceLength; iRow++)
      {
        for (iPixel = 0; iPixel < iTargetWidth; iPixel++)
        {
          dXSum = 0.0;
          for (iStartX = 0; iStartX < fwWindow[iPixel].n; iStartX++)
          {
            dWeight = fwWindow[iPixel].p[iStartX].weight;
            if (dWeight != 0.0)
            {
              dValue = faSource[(iRow * iSourceWidth) + fwWindow[iPixel].p[iStartX].pixel];
              dXSum = dXSum + (dValue * dWeight);
            }
          }

          // Dividing by wsum makes the weights sum to 1, so a constant input stays constant even
          // where the window is cut at an edge; negative kernel lobes can push results outside the
          // input range, hence the clamp.
          dValue = dXSum / fwWindow[iPixel].wsum;
          if (dValue < 0)
            dValue = 0;
          if (dValue > FLOAT_MAXIMUM)
            dValue = FLOAT_MAXIMUM;

          faTemp[(iRow * iTargetWidth) + iPixel] = (float)dValue;
        }

        BackgroundWorkerProgress.Report.ReportProgress(iRow, cBackgroundWorker);
      }


      // The second pass builds windows along the length axis the same way, with indices now
      // referring to rows of faTemp.
      fwWindow = new FilterWindow[iTargetLength];

      if (dYScale < 1.0)
      {
        double dWidthScaled = dWidth / dYScale;
        for (iRow = 0; iRow < iTargetLength; iRow++)
        {
          fwWindow[iRow].n = 0;
          fwWindow[iRow].p = new FilterWindowEntry[(int)(2.0 * dWidthScaled + 1)];
          fwWindow[iRow].wsum = 0;
          dCenter = ((double)(iRow) + 0.5) / dYScale;
          iStart = (int)(dCenter - dWidthScaled);
          iEnd = (int)(dCenter + dWidthScaled);
          for (iPixel = iStart; iPixel <= iEnd; iPixel++)
          {
            if ((iPixel >= 0) && (iPixel < iSourceLength))
            {
              dValue = GetFilterValue(eFilterType, (dCenter - (double)iPixel - 0.5) * dYScale);
              if (dValue != 0.0)
              {
                fwWindow[iRow].p[fwWindow[iRow].n].pixel = iPixel;
                fwWindow[iRow].p[fwWindow[iRow].n].weight = dValue;
                fwWindow[iRow].wsum += dValue;
                fwWindow[iRow].n++;
              }
            }
          }
        }
      }
      else
      {
        for (iRow = 0; iRow < iTargetLength; iRow++)
        {
          fwWindow[iRow].n = 0;
          fwWindow[iRow].p = new FilterWindowEntry[(int)(2.0 * dWidth + 1)];
          fwWindow[iRow].wsum = 0;
          dCenter = ((double)(iRow) + 0.5) / dYScale;
          iStart = (int)(dCenter - dWidth);
          iEnd = (int)(dCenter + dWidth);
          for (iPixel = iStart; iPixel <= iEnd; iPixel++)
          {
            if ((iPixel >= 0) && (iPixel < iSourceLength))
            {
              dValue = GetFilterValue(eFilterType, dCenter - (double)iPixel - 0.5);
              if (dValue != 0.0)
              {
                fwWindow[iRow].p[fwWindow[iRow].n].pixel = iPixel;
                fwWindow[iRow].p[fwWindow[iRow].n].weight = dValue;
                fwWindow[iRow].wsum += dValue;
                fwWindow[iRow].n++;
              }
            }
          }
        }
      }

      // The outer loop runs over target columns so progress is reported per column, continuing the
      // count from the first pass.
      for (iPixel = 0; iPixel < iTargetWidth; iPixel++)
      {
        for (iRow = 0; iRow < iTargetLength; iRow++)
        {
          dYSum = 0.0;
          for (iStartY = 0; iStartY < fwWindow[iRow].n; iStartY++)
          {
            dWeight = fwWindow[iRow].p[iStartY].weight;
            if (dWeight != 0.0)
            {
              // faTemp rows are iTargetWidth long, so this reads row pixel, column iPixel.
              dValue = faTemp[(fwWindow[iRow].p[iStartY].pixel * iTargetWidth) + iPixel];
              dYSum = dYSum + (dValue * dWeight);
            }
          }

          dValue = dYSum / fwWindow[iRow].wsum;
          if (dValue < 0)
            dValue = 0;
          if (dValue > FLOAT_MAXIMUM)
            dValue = FLOAT_MAXIMUM;

          faTarget[(iRow * iTargetWidth) + iPixel] = (float)dValue;
        }

        BackgroundWorkerProgress.Report.ReportProgress(iSourceLength + iPixel, cBackgroundWorker);
      }

      faTemp = null;

      return true;
    }


    /// <summary>
    /// Source over target, the reverse of the scale Filter uses; a ratio above 1 means shrinking.
    /// </summary>
    private static double GetDimensionRatio(int iSourceDimension, int iTargetDimension)
    {
      return (double)iSourceDimension / (double)iTargetDimension;
    }

    /// <summary>
    /// Nearest source index by adding 0.5 before truncating and clamping into range; index 2 with
    /// ratio 0.75 gives (int)2.0, so 2.
    /// </summary>
    private static int GetTransformedCoordinate(int iTargetCoordinate, double dTransformRatio, int iSourceDimension)
    {
      int iTransformCoordinate = (int)(iTargetCoordinate * dTransformRatio + 0.5);

      if (iTransformCoordinate < 0)
        iTransformCoordinate = 0;

      if (iTransformCoordinate >= iSourceDimension)
        iTransformCoordinate = iSourceDimension - 1;

      return iTransformCoordinate;
    }


    /// <summary>
    /// Each target cell maps to iX * ratio in source units, and the cell at the truncated position
    /// is blended with its right and lower neighbours by the fractional parts. Width 4 to 8 gives
    /// ratio 0.5, so iX 3 maps to 1.5 and reads columns 1 and 2 at weight 0.5 each.
    /// </summary>
    public static void Bilinear(float[] faSource, int iSourceWidth, int iSourceLength, float[] faTarget, int iTargetWidth, int iTargetLength, BackgroundWorker cBackgroundWorker)
    {
      int iX, iY, iPrevX, iNextX, iPrevY, iNextY;
      float fValue;
      double dXFraction, dYFraction, dWeightX, dWeightY, dValue;
      double dXTransformRatio = GetDimensionRatio(iSourceWidth, iTargetWidth);
      double dYTransformRatio = GetDimensionRatio(iSourceLength, iTargetLength);
      double dNW, dNE, dSW, dSE, dN, dS;

      BackgroundWorkerProgress.Report.SetReportProgressInterval(iTargetLength);

      for (iY = 0; iY < iTargetLength; iY++)
      {
        for (iX = 0; iX < iTargetWidth; iX++)
        {
          iPrevX = (int)(iX * dXTransformRatio);
          iPrevY = (int)(iY * dYTransformRatio);

          iNextX = iPrevX + 1;
          // On the last column or row the neighbour is the cell itself, so the blend reduces to
          // that edge value.
          if (iNextX >= iSourceWidth)
            iNextX = iPrevX;

          iNextY = iPrevY + 1;
          if (iNextY >= iSourceLength)
            iNextY = iPrevY;

          dXFraction = iX * dXTransformRatio - iPrevX;
          dYFraction = iY * dYTransformRatio - iPrevY;

          dWeightX = 1.0 - dXFraction;

          dWeightY = 1.0 - dYFraction;

          dNW = faSource[iPrevX + iPrevY * iSourceWidth];
          dSW = faSource[iPrevX + iNextY * iSourceWidth];
          dNE = faSource[iNextX + iPrevY * iSourceWidth];
          dSE = faSource[iNextX + iNextY * iSourceWidth];

          // Blend across x on the upper and lower rows first, then across y between those two
          // results.
          dN = dWeightX * dNW + dXFraction * dNE;
          dS = dWeightX * dSW + dXFraction * dSE;

          dValue = dWeightY * dN + dYFraction * dS;

          // Clamps the interpolated height to the valid range.
          fValue = (float)dValue;

          if (fValue < FLOAT_MINIMUM)
            fValue = FLOAT_MINIMUM;

          if (fValue > FLOAT_MAXIMUM)
            fValue = FLOAT_MAXIMUM;

          faTarget[(iY * iTargetWidth) + iX] = fValue;
        }

        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
      }
    }


    /// <summary>
    /// Copies the closest source cell with no blending or clamping, so values keep their source
    /// range.
    /// </summary>
    public static void NearestNeighbor(float[] faSource, int iSourceWidth, int iSourceLength, float[] faTarget, int iTargetWidth, int iTargetLength, BackgroundWorker cBackgroundWorker)
    {
      int iX, iY, iNearX, iNearY;
      double dXTransformRatio = GetDimensionRatio(iSourceWidth, iTargetWidth);
      double dYTransformRatio = GetDimensionRatio(iSourceLength, iTargetLength);

      BackgroundWorkerProgress.Report.SetReportProgressInterval(iTargetLength);

      for (iY = 0; iY < iTargetLength; iY++)
      {
        for (iX = 0; iX < iTargetWidth; iX++)
        {
          iNearX = GetTransformedCoordinate(iX, dXTransformRatio, iSourceWidth);
          iNearY = GetTransformedCoordinate(iY, dYTransformRatio, iSourceLength);

          faTarget[iY * iTargetWidth + iX] = faSource[iNearY * iSourceWidth + iNearX];
        }

        BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
      }
    }


    /// <summary>
    /// Values outside the enum fall back to the box kernel.
    /// </summary>
    private static double GetFilterValue(Resample.EFilterType eFilterType, double dInputValue)
    {
      switch (eFilterType)
      {
        case Resample.EFilterType.Box:
          return GetBoxFilterValue(dInputValue);
        case Resample.EFilterType.Cosine:
          return GetCosineFilterValue(dInputValue);
        case Resample.EFilterType.Hermite:
          return GetHermiteFilterValue(dInputValue);
        case Resample.EFilterType.Triangle:
          return GetTriangleFilterValue(dInputValue);
        case Resample.EFilterType.Bell:
          return GetBellFilterValue(dInputValue);
        case Resample.EFilterType.Quadratic:
          return GetQuadraticFilterValue(dInputValue);
        case Resample.EFilterType.QuadraticBSpline:
          return GetQuadraticBSplineFilterValue(dInputValue);
        case Resample.EFilterType.CatmullRom:
          return GetCatmullRomFilterValue(dInputValue);
        case Resample.EFilterType.CubicBSpline:
          return GetCubicBSplineFilterValue(dInputValue);
        case Resample.EFilterType.Mitchell:
          return GetMitchellFilterValue(dInputValue);
        case Resample.EFilterType.CubicConvolution:
          return GetCubicConvolutionFilterValue(dInputValue);
        case Resample.EFilterType.Lanczos3:
          return GetLanczos3FilterValue(dInputValue);
        case Resample.EFilterType.Lanczos8:
          return GetLanczos8FilterValue(dInputValue);
      }

      return GetBoxFilterValue(dInputValue);
    }


    /// <summary>
    /// 1 within half a cell, inclusive, and 0 beyond, giving a plain average of the covered cells.
    /// </summary>
    private static double GetBoxFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;
      if (a <= 0.5) return (1.0);
      return (0.0);
    }

    /// <summary>
    /// 1 at 0 falling smoothly to 0 at ±1; the range test covers both signs, so no absolute value
    /// is taken.
    /// </summary>
    private static double GetCosineFilterValue(double a)
    {
      if (a >= -1.0 && a <= 1.0)
        return ((Math.Cos(a * Math.PI) + 1.0) / 2.0);
      return (0.0);
    }

    /// <summary>
    /// 2a³ - 3a² + 1 is 1 at 0 and 0 at 1, with zero slope at both ends.
    /// </summary>
    private static double GetHermiteFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;

      if (a < 1.0)
        return ((2.0 * a - 3.0) * a * a + 1.0);

      return (0.0);
    }

    /// <summary>
    /// Falls linearly from 1 at 0 to 0 at 1.
    /// </summary>
    private static double GetTriangleFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;
      if (a < 1.0)
        return (1.0 - a);
      return (0.0);
    }

    /// <summary>
    /// Two quadratic pieces meet at a = 0.5 with value 0.5 and reach 0 at 1.5.
    /// </summary>
    private static double GetBellFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;
      if (a < 0.5)
        return (0.75 - (a * a));

      if (a < 1.5)
        return (0.5 * Math.Pow(a - 1.5, 2.0));

      return (0.0);
    }

    /// <summary>
    /// The pieces meet at 0.5 with value 0.5; the outer piece dips below 0 between 1 and 1.5, for
    /// example -0.0625 at 1.25.
    /// </summary>
    private static double GetQuadraticFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;

      if (a <= 0.5)
        return (-2.0 * a * a + 1);

      if (a <= 1.5)
        return (a * a - 2.5 * a + 1.5);

      return (0.0);
    }

    /// <summary>
    /// The pieces meet at 0.5 with value 0.5, and the outer one reaches 0 at 1.5 without going
    /// negative.
    /// </summary>
    private static double GetQuadraticBSplineFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;

      if (a <= 0.5)
        return (-a * a + 0.75);

      if (a <= 1.5)
        return (0.50 * a * a - 1.50 * a + 1.125);

      return (0.0);
    }

    /// <summary>
    /// 1 at 0 and 0 at 1 and 2; the outer piece is negative, for example -0.0625 at 1.5, which
    /// sharpens edges.
    /// </summary>
    private static double GetCatmullRomFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;

      double b = a * a;
      if (a <= 1.0)
        return (1.5 * b * a - 2.5 * b + 1.0);

      if (a <= 2.0)
        return (-0.5 * b * a + 2.5 * b - 4.0 * a + 2.0);

      return (0.0);
    }

    /// <summary>
    /// Positive inside radius 2, with 2/3 at 0 and 1/6 at 1 from both pieces, so it blurs rather
    /// than interpolates.
    /// </summary>
    private static double GetCubicBSplineFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;

      if (a < 1.0)
      {
        double b = a * a;
        return (0.5 * b * a - b + (2.0 / 3.0));
      }

      if (a < 2.0)
      {
        a = 2.0 - a;
        return (Math.Pow(a, 3.0) / 6.0);
      }

      return (0.0);
    }

    /// <summary>
    /// 8/9 at 0, 1/18 at 1 from both pieces, and 0 at 2.
    /// </summary>
    private static double GetMitchellFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;

      double b = a * a;
      if (a < 1.0)
      {
        a = 7.0 * (a * b) + (-12.0) * b + (16.0 / 3.0);
        return (a / 6.0);
      }

      if (a < 2.0)
      {
        a = (-(7.0 / 3.0)) * (a * b) + 12.0 * b - 20.0 * a + (32.0 / 3.0);
        return (a / 6.0);
      }

      return (0.0);
    }

    /// <summary>
    /// Three cubic pieces that give 1 at 0 and 0 at 1, 2 and 3.
    /// </summary>
    private static double GetCubicConvolutionFilterValue(double a)
    {
      if (a < 0.0)
        a = -a;

      double b = a * a;
      if (a <= 1.0)
        return (4.0 / 3.0 * b * a - 7.0 / 3.0 * b + 1.0);

      if (a <= 2.0)
        return (-7.0 / 12.0 * b * a + 3.0 * b - 59.0 / 12.0 * a + 2.5);

      if (a <= 3.0)
        return (1.0 / 12.0 * b * a - 2.0 / 3.0 * b + 7.0 / 4.0 * a - 1.5);

      return (0.0);
    }

    /// <summary>
    /// sinc(a) times sinc(a/3) inside radius 3.
    /// </summary>
    private static double GetLanczos3FilterValue(double a)
    {
      if (a < 0.0)
        a = -a;

      if (a < 3.0)
        return (LanczosSinC(a) * LanczosSinC(a / 3.0));

      return (0.0);
    }

    /// <summary>
    /// Same form with radius 8, giving a wider window with more lobes.
    /// </summary>
    private static double GetLanczos8FilterValue(double a)
    {
      if (a < 0.0)
        a = -a;

      if (a < 8.0)
        return (LanczosSinC(a) * LanczosSinC(a / 8.0));

      return (0.0);
    }

    /// <summary>
    /// sin(πa)/(πa), with a = 0 returning the limit 1 instead of dividing 0 by 0.
    /// </summary>
    private static double LanczosSinC(double a)
    {
      if (a != 0.0)
      {
        a *= Math.PI;

        return (Math.Sin(a) / a);
      }
      return 1.0;
    }
  }
} // end of namespace
