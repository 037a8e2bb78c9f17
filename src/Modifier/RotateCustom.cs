/*
 * Rotates a datamap by an arbitrary angle. The public Execute overloads clamp their arguments and
 * fold a signed angle plus a direction into a single angle from 0 to 360. They skip whole turns
 * and hand exact quarter and half turns to the Rotate180, RotateClockwise and
 * RotateCounterclockwise helpers, which move cells without interpolation. Any other angle goes to
 * NearestNeighbor or Bilinear. These walk the rotated bounding box, map each cell back through the
 * inverse rotation about source cell (0,0), and treat points outside the source according to the
 * fill style. Both write into a scratch map, which TransferRotateDatamapToDatamap then adopts
 * whole or crops back to the original size.
 */
namespace QUAMERA.HMES.Modifier
{
  using System;
  using System.ComponentModel;

  using QUAMERA.HMES.Properties;

  internal class RotateCustom
  {
    /// <summary>
    /// ANGLE_NEG_MINIMUM is used only by the overload that takes a direction. The other overload
    /// clamps angles to 0 through 360.
    /// </summary>
    public const Single ANGLE_NEG_MINIMUM = -360.0f;
    public const Single ANGLE_MINIMUM = 0.0f;
    public const Single ANGLE_MAXIMUM = 360.0f;
    public const Single ANGLE_DEFAULT = 0.0f;

    public const Boolean MAINTAINSIZE_DEFAULT = false;

    /// <summary>
    /// Fill values use the same 0 to 100 scale as heights. The Minimum, Center and Maximum fill
    /// styles return these three constants.
    /// </summary>
    public const Single CUSTOMFILLVALUE_MINIMUM = 0.0f;
    public const Single CUSTOMFILLVALUE_MAXIMUM = 100.0f;
    public const Single CUSTOMFILLVALUE_DEFAULT = 50.0f;

    /// <summary>
    /// Values run contiguously from 0 and follow the same order as RotateStyleList.
    /// </summary>
    public enum ERotateStyle
    {
      Nearest = 0,
      Bilinear = 1
    }

    public const ERotateStyle ROTATESTYLE_MINIMUM = ERotateStyle.Nearest;
    public const ERotateStyle ROTATESTYLE_MAXIMUM = ERotateStyle.Bilinear;
    public const ERotateStyle ROTATESTYLE_DEFAULT = ERotateStyle.Bilinear;
    public const Int32 ROTATESTYLE_COUNT = 2;

    public static String[] RotateStyleList =
    {
      Resources.z_Interpolation_NearestNeighbor,
      Resources.z_Interpolation_Bilinear,
    };

    /// <summary>
    /// Counterclockwise is not rotated directly. The direction-taking overload converts it into the
    /// complementary angle.
    /// </summary>
    public enum ERotateDirection
    {
      Clockwise = 0,
      CounterClockwise = 1
    }

    public const ERotateDirection ROTATEDIRECTION_MINIMUM = ERotateDirection.Clockwise;
    public const ERotateDirection ROTATEDIRECTION_MAXIMUM = ERotateDirection.CounterClockwise;
    public const ERotateDirection ROTATEDIRECTION_DEFAULT = ERotateDirection.Clockwise;
    public const Int32 ROTATEDIRECTION_COUNT = 2;

    /// <summary>
    /// Minimum through Custom fill out-of-range cells with one constant from GetFillStyleFillValue.
    /// Duplicate, Fold, Mirror and Wrap instead remap the out-of-range source index through the
    /// matching Arrayx helper, so they never use a fill value.
    /// </summary>
    public enum EFillStyle
    {
      Minimum = 0,
      Center = 1,
      Maximum = 2,
      Low = 3,
      Middle = 4,
      High = 5,
      Custom = 6,
      Duplicate = 7,
      Fold = 8,
      Mirror = 9,
      Wrap = 10
    }

    public const EFillStyle FILLSTYLE_MINIMUM = EFillStyle.Minimum;
    public const EFillStyle FILLSTYLE_MAXIMUM = EFillStyle.Wrap;
    public const EFillStyle FILLSTYLE_DEFAULT = EFillStyle.Low;
    public const Int32 FILLSTYLE_COUNT = 11;

    /// <summary>
    /// Display names are in EFillStyle order, so index i names the style whose value is i.
    /// </summary>
    public static String[] FillStyleList =
    {
      Resources.z_FillType_Minimum,
      Resources.z_FillType_Center,
      Resources.z_FillType_Maximum,
      Resources.z_FillType_Low,
      Resources.z_FillType_Middle,
      Resources.z_FillType_High,
      Resources.z_FillType_Custom,
      Resources.z_FillType_Duplicate,
      Resources.z_FillType_Fold,
      Resources.z_FillType_Mirror,
      Resources.z_FillType_Wrap
    };

    /// <summary>
    /// Angles outside 0 to 360 are clamped, not wrapped. For example, -10 becomes 0 and leaves the
    /// map unchanged.
    /// </summary>
    public Boolean Execute(Datamap cDatamap,
                           ERotateStyle eRotateStyle,
                           Single fAngle,
                           Boolean nMaintainSize,
                           EFillStyle eFillStyle,
                           Single fCustomFillValue,
                           BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      if (eRotateStyle < ERotateStyle.Nearest)
      {
        eRotateStyle = ERotateStyle.Nearest;
      }

      if (eRotateStyle > ERotateStyle.Bilinear)
      {
        eRotateStyle = ERotateStyle.Bilinear;
      }

      if (fAngle < ANGLE_MINIMUM)
      {
        fAngle = ANGLE_MINIMUM;
      }

      if (fAngle > ANGLE_MAXIMUM)
      {
        fAngle = ANGLE_MAXIMUM;
      }

      if (eFillStyle < EFillStyle.Minimum)
      {
        eFillStyle = EFillStyle.Minimum;
      }

      if (eFillStyle > EFillStyle.Wrap)
      {
        eFillStyle = EFillStyle.Wrap;
      }

      if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM)
      {
        fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
      }

      if (fCustomFillValue > CUSTOMFILLVALUE_MAXIMUM)
      {
        fCustomFillValue = CUSTOMFILLVALUE_MAXIMUM;
      }

      // A zero or full turn returns success without touching the map, so no properties are
      // recalculated.
      if ((fAngle == ANGLE_MINIMUM) || (fAngle == ANGLE_MAXIMUM))
      {
        return true;
      }

      // Exact right angles go to the index-swapping helpers. These ignore eRotateStyle,
      // nMaintainSize and the fill settings, so a 90 or 270 degree turn of a non-square map always
      // swaps its dimensions.
      if (fAngle == 90.0f)
      {
        return m_cRotateClockwise.Execute(cDatamap,
                                          cBackgroundWorker
                                          );
      }

      if (fAngle == 180.0f)
      {
        return m_cRotate180.Execute(cDatamap,
                                    cBackgroundWorker
                                    );
      }

      if (fAngle == 270.0f)
      {
        return m_cRotateCounterclockwise.Execute(cDatamap,
                                                 cBackgroundWorker
                                                 );
      }

      // After the clamps above, only the two defined styles remain, so one of these cases returns.
      switch (eRotateStyle)
      {
        case ERotateStyle.Nearest:
          return NearestNeighbor(cDatamap,
                                 fAngle,
                                 nMaintainSize,
                                 eFillStyle,
                                 fCustomFillValue,
                                 cBackgroundWorker
                                 );
        case ERotateStyle.Bilinear:
          return Bilinear(cDatamap,
                          fAngle,
                          nMaintainSize,
                          eFillStyle,
                          fCustomFillValue,
                          cBackgroundWorker
                          );
      }

      return true;
    }

    /// <summary>
    /// Accepts -360 to 360 plus a direction and normalizes them into the 0 to 360 form used by the
    /// first overload. It then delegates to that overload, which clamps every argument again.
    /// </summary>
    public Boolean Execute(Datamap cDatamap,
                           ERotateStyle eRotateStyle,
                           Single fAngle,
                           ERotateDirection eDirection,
                           Boolean nMaintainSize,
                           EFillStyle eFillStyle,
                           Single fCustomFillValue,
                           BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      if (eRotateStyle < ERotateStyle.Nearest)
      {
        eRotateStyle = ERotateStyle.Nearest;
      }

      if (eRotateStyle > ERotateStyle.Bilinear)
      {
        eRotateStyle = ERotateStyle.Bilinear;
      }

      if (fAngle < ANGLE_NEG_MINIMUM)
      {
        fAngle = ANGLE_NEG_MINIMUM;
      }

      if (fAngle > ANGLE_MAXIMUM)
      {
        fAngle = ANGLE_MAXIMUM;
      }

      if (eDirection < ERotateDirection.Clockwise)
      {
        eDirection = ERotateDirection.Clockwise;
      }

      if (eDirection > ERotateDirection.CounterClockwise)
      {
        eDirection = ERotateDirection.CounterClockwise;
      }

      if (eFillStyle < EFillStyle.Minimum)
      {
        eFillStyle = EFillStyle.Minimum;
      }

      if (eFillStyle > EFillStyle.Wrap)
      {
        eFillStyle = EFillStyle.Wrap;
      }

      if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM)
      {
        fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
      }

      if (fCustomFillValue > CUSTOMFILLVALUE_MAXIMUM)
      {
        fCustomFillValue = CUSTOMFILLVALUE_MAXIMUM;
      }

      // The clamps above keep angles from -360 to 360; the negative branch below counts them back
      // from 360.
      fAngle = Numberx.Clamp(fAngle, ANGLE_NEG_MINIMUM, ANGLE_MAXIMUM);

      // Example: -90 becomes 360 + (-90) = 270.
      if(fAngle < 0.0f)
      {
        fAngle = ANGLE_MAXIMUM + fAngle;
      }

      // Counterclockwise becomes the complementary angle. 90 counterclockwise becomes 270 and is
      // routed to RotateCounterclockwise, and -90 counterclockwise becomes 270 and then 90. An
      // input of 0 becomes 360, which the first overload still treats as no rotation.
      if(eDirection == ERotateDirection.CounterClockwise)
      {
        fAngle = ANGLE_MAXIMUM - fAngle;
      }

      return Execute(cDatamap,
                     eRotateStyle,
                     fAngle,
                     nMaintainSize,
                     eFillStyle,
                     fCustomFillValue,
                     cBackgroundWorker);
    }

    /// <summary>
    /// Builds the rotated map by mapping each destination cell back to a single source cell. The
    /// source is only read here; it is overwritten later by TransferRotateDatamapToDatamap.
    /// </summary>
    private Boolean NearestNeighbor(Datamap cDatamap,
                                    Single fAngle,
                                    Boolean nMaintainSize,
                                    EFillStyle eFillStyle,
                                    Single fCustomFillValue,
                                    BackgroundWorker cBackgroundWorker)
    {
      int x, y;
      int x1, y1;
      int iOriginalWidth, iOriginalLength;
      int iTempWidth, iTempLength;
      int iMinX, iMaxX;
      int iMinY, iMaxY;
      int iBufferWidth, iBufferLength;
      Single fCosine, fSine;
      Single fFillValue;

      Datamap cTempDatamap = new Datamap();

      iOriginalWidth = cDatamap.Width;
      iOriginalLength = cDatamap.Length;

      Single[][] fSource = cDatamap.Array;

      GetCosineSineFactors(fAngle,
                           out fCosine,
                           out fSine
                           );

      // The loops walk the iMinX to iMaxX and iMinY to iMaxY ranges, so x and y are rotated-space
      // coordinates rather than scratch indices. iBufferWidth and iBufferLength size the scratch
      // map.
      Arrayx.GetRotatedArrayDimensions(iOriginalWidth,
                                       iOriginalLength,
                                       fAngle,
                                       out iMinX, 
                                       out iMaxX,
                                       out iMinY,
                                       out iMaxY,
                                       out iBufferWidth,
                                       out iBufferLength
                                       );

      if (!cTempDatamap.Allocate(iBufferWidth, iBufferLength))
      {
        ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      Single[][] fTemp = cTempDatamap.Array;

      // Computed once per call. The index-remapping styles get 0 here but never read it.
      fFillValue = GetFillStyleFillValue(cDatamap,
                                         eFillStyle,
                                         fCustomFillValue
                                         );

      BackgroundWorkerProgress.Report.SetReportProgressInterval(iMaxY - iMinY);

      // iTempLength and iTempWidth are the write cursors into the scratch map. They advance in
      // step with y and x but start at 0.
      iTempLength = 0;
      for (y = iMinY; y < iMaxY; y++)
      {
        iTempWidth = 0;
        for (x = iMinX; x < iMaxX; x++)
        {
          // This is the inverse rotation about source cell (0,0). Example at 45 degrees:
          // destination (10, 0) maps to about (7.07, -7.07). Its negative y puts it outside the
          // source, so a constant fill style writes fFillValue there.
          x1 = Numberx.FloatToInt32((x * fCosine) + (y * fSine));
          y1 = Numberx.FloatToInt32((y * fCosine) - (x * fSine));

          // The default branch covers every constant-value style. An out-of-range cell gets the
          // fill and continue skips the shared copy below, so the write cursor must also be
          // advanced here.
          switch(eFillStyle)
          {
            default:
            {
              if (!Arrayx.IsInBounds(x1, y1, iOriginalWidth, iOriginalLength))
              {
                fTemp[iTempLength][iTempWidth] = fFillValue;
                ++iTempWidth;
                continue;
              }
              break;
            }
            // Remap styles change x1 and y1 in place, and the shared copy below then reads from
            // the remapped index.
            case EFillStyle.Duplicate:
            {
              x1 = Arrayx.ClampIndexToBounds(x1, iOriginalWidth);
              y1 = Arrayx.ClampIndexToBounds(y1, iOriginalLength);
              break;
            }
            case EFillStyle.Fold:
            {
              x1 = Arrayx.FoldIndexToBounds(x1, iOriginalWidth);
              y1 = Arrayx.FoldIndexToBounds(y1, iOriginalLength);
              break;
            }
            case EFillStyle.Mirror:
            {
              x1 = Arrayx.MirrorIndexToBounds(x1, iOriginalWidth);
              y1 = Arrayx.MirrorIndexToBounds(y1, iOriginalLength);
              break;
            }
            case EFillStyle.Wrap:
            {
              x1 = Arrayx.WrapIndexToBounds(x1, iOriginalWidth);
              y1 = Arrayx.WrapIndexToBounds(y1, iOriginalLength);
              break;
            }
          }

          fTemp[iTempLength][iTempWidth] = fSource[y1][x1];
          ++iTempWidth;
        }
        ++iTempLength;
        BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
      }

      return TransferRotateDatamapToDatamap(cDatamap,
                                            cTempDatamap,
                                            nMaintainSize
                                            );
    }

    /// <summary>
    /// Uses the same walk and fill-style handling as NearestNeighbor. The difference is that each
    /// destination cell blends the four source cells around the unrounded inverse-mapped point.
    /// </summary>
    private Boolean Bilinear(Datamap cDatamap,
                                    Single fAngle,
                                    Boolean nMaintainSize,
                                    EFillStyle eFillStyle,
                                    Single fCustomFillValue,
                                    BackgroundWorker cBackgroundWorker)
    {
      int x, y;
      int xf, yf;
      int xf1, yf1;
      int x1, y1;
      int iOriginalWidth, iOriginalLength;
      int iTempWidth, iTempLength;
      int iMinX, iMaxX;
      int iMinY, iMaxY;
      int iBufferWidth, iBufferLength;
      Single fCosine, fSine;
      Single fFillValue;

      Datamap cTempDatamap = new Datamap();

      iOriginalWidth = cDatamap.Width;
      iOriginalLength = cDatamap.Length;

      Single[][] fSource = cDatamap.Array;

      GetCosineSineFactors(fAngle,
                           out fCosine,
                           out fSine
                           );

      Arrayx.GetRotatedArrayDimensions(iOriginalWidth,
                                       iOriginalLength,
                                       fAngle,
                                       out iMinX, 
                                       out iMaxX,
                                       out iMinY,
                                       out iMaxY,
                                       out iBufferWidth,
                                       out iBufferLength
                                       );

      if (!cTempDatamap.Allocate(iBufferWidth, iBufferLength))
      {
        ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      Single[][] fTemp = cTempDatamap.Array;

      fFillValue = GetFillStyleFillValue(cDatamap,
                                         eFillStyle,
                                         fCustomFillValue
                                         );

      BackgroundWorkerProgress.Report.SetReportProgressInterval(iMaxY - iMinY);

      iTempLength = 0;
      for (y = iMinY; y < iMaxY; y++)
      {
        iTempWidth = 0;
        for (x = iMinX; x < iMaxX; x++)
        {
          // The unrounded source position is kept because the fractional parts become the
          // interpolation weights.
          float x_rot = (x * fCosine) + (y * fSine);
          float y_rot = (y * fCosine) - (x * fSine);

          // Floors by hand: a cast truncates toward zero, so negative values step down one more.
          // -0.3 gives -1. An exact -2.0 gives -3, and the fraction below is then 1, which puts
          // all the weight on index -2.
          xf = x_rot < 0.0f ? (int) x_rot - 1 : (int) x_rot;
          yf = y_rot < 0.0f ? (int) y_rot - 1 : (int) y_rot;

          switch(eFillStyle)
          {
            // Only the lower corner (xf, yf) is tested. If it is inside the map but on the last
            // column or row, the +1 neighbour is pulled back onto it, so edge cells blend with
            // themselves. A point such as x_rot = -0.5 floors to -1 and gets the fill value
            // outright.
            default:
            {
              if (!Arrayx.IsInBounds(xf, yf, iOriginalWidth, iOriginalLength))
              {
                fTemp[iTempLength][iTempWidth] =fFillValue;
                ++iTempWidth;
                continue;
              }

              x1 = xf;
              xf1 = x1 + 1;
              if(xf1 >= iOriginalWidth)
              {
                xf1 = x1;
              }

              y1 = yf;
              yf1 = y1 + 1;
              if(yf1 >= iOriginalLength)
              {
                yf1 = y1;
              }
              break;
            }
            // In the remap styles, each of the four corner indices is remapped on its own,
            // including the +1 neighbours.
            case EFillStyle.Duplicate:
            {
              x1 = Arrayx.ClampIndexToBounds(xf, iOriginalWidth);
              y1 = Arrayx.ClampIndexToBounds(yf, iOriginalLength);
              xf1 = Arrayx.ClampIndexToBounds(xf + 1, iOriginalWidth);
              yf1 = Arrayx.ClampIndexToBounds(yf + 1, iOriginalLength);
              break;
            }
            case EFillStyle.Fold:
            {
              x1 = Arrayx.FoldIndexToBounds(xf, iOriginalWidth);
              y1 = Arrayx.FoldIndexToBounds(yf, iOriginalLength);
              xf1 = Arrayx.FoldIndexToBounds(xf + 1, iOriginalWidth);
              yf1 = Arrayx.FoldIndexToBounds(yf + 1, iOriginalLength);
              break;
            }
            case EFillStyle.Mirror:
            {
              x1 = Arrayx.MirrorIndexToBounds(xf, iOriginalWidth);
              y1 = Arrayx.MirrorIndexToBounds(yf, iOriginalLength);
              xf1 = Arrayx.MirrorIndexToBounds(xf + 1, iOriginalWidth);
              yf1 = Arrayx.MirrorIndexToBounds(yf + 1, iOriginalLength);
              break;
            }
            case EFillStyle.Wrap:
            {
              x1 = Arrayx.WrapIndexToBounds(xf, iOriginalWidth);
              y1 = Arrayx.WrapIndexToBounds(yf, iOriginalLength);
              xf1 = Arrayx.WrapIndexToBounds(xf + 1, iOriginalWidth);
              yf1 = Arrayx.WrapIndexToBounds(yf + 1, iOriginalLength);
              break;
            }
          }

          // dx and dy repeat the floor above to give the fractional position inside the cell,
          // which ranges from 0 up to and including 1.
          float dx = x_rot - (x_rot < 0.0f ? (int) x_rot - 1 : (int) x_rot);
          float dy = y_rot - (y_rot < 0.0f ? (int) y_rot - 1 : (int) y_rot);
          float oneMinusDx = 1.0f - dx;
          float oneMinusDy = 1.0f - dy;
          // p10 is the next row down and p01 is the next column over.
          float p00 = fSource[y1][x1];
          float p10 = fSource[yf1][x1];
          float p01 = fSource[y1][xf1];
          float p11 = fSource[yf1][xf1];

          // Interpolates along x within both rows, then along y between the two results. Example:
          // dx 0.25 and dy 0.5 with p00 10, p01 20, p10 30 and p11 40 give row values of 12.5 and
          // 32.5, then a final value of 22.5.
          float x1Result = (oneMinusDx * p00) + (dx * p01);
          float x2Result = (oneMinusDx * p10) + (dx * p11);
          float result = (oneMinusDy * x1Result) + (dy * x2Result);

          // Ensure result is within bounds
          result = Numberx.Clamp(result, 0.0f, CUSTOMFILLVALUE_MAXIMUM);

          fTemp[iTempLength][iTempWidth] = result;
          ++iTempWidth;
        }
        ++iTempLength;
        BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
      }

      return TransferRotateDatamapToDatamap(cDatamap,
                                            cTempDatamap,
                                            nMaintainSize
                                            );
    }

    /// <summary>
    /// Converts degrees to radians before taking the cosine and sine. The results are rounded to
    /// single precision.
    /// </summary>
    private void GetCosineSineFactors(Single fAngle, out Single fCosine, out Single fSine)
    {
      Double b = Math.PI * fAngle / 180.0;

      fCosine = (Single)Math.Cos(b);
      fSine = (Single)Math.Sin(b);
    }

    /// <summary>
    /// Constant styles map to fixed heights of 0, 50 or 100, to the map's Low, Middle or High
    /// values, or to the caller's value. Any other style yields 0.
    /// </summary>
    private Single GetFillStyleFillValue(Datamap cDatamap, EFillStyle eFillStyle, Single fCustomFillValue)
    {
      switch (eFillStyle)
      {
        case EFillStyle.Minimum:
          return CUSTOMFILLVALUE_MINIMUM;

        case EFillStyle.Center:
          return CUSTOMFILLVALUE_DEFAULT;

        case EFillStyle.Maximum:
          return CUSTOMFILLVALUE_MAXIMUM;

        case EFillStyle.Low:
          return cDatamap.Low;

        case EFillStyle.Middle:
          return cDatamap.Middle;

        case EFillStyle.High:
          return cDatamap.High;

        case EFillStyle.Custom:
          return fCustomFillValue;
      }

      return CUSTOMFILLVALUE_MINIMUM;
    }

    /// <summary>
    /// Writes the scratch result back into cDatamap, then calls CalculateProperties on every
    /// successful path. Without nMaintainSize, the map takes the scratch size. With it, the
    /// original size is kept and the centered part of the scratch map is copied into the existing
    /// array.
    /// </summary>
    private Boolean TransferRotateDatamapToDatamap(Datamap cDatamap, Datamap cTempDatamap, Boolean nMaintainSize)
    {
      int x, y;
      int x1, y1;
      int iFinalWidth, iFinalLength;

      Single[][] fFinal = cDatamap.Array;
      Single[][] fTemp = cTempDatamap.Array;

      iFinalWidth = cTempDatamap.Width;
      iFinalLength = cTempDatamap.Length;

      // In this branch, an axis longer than 1,000,000 cells is cut to 1,000,000 by keeping its
      // centered window. Otherwise the scratch map is copied whole.
      if (nMaintainSize == false)
      {
        if ((iFinalWidth > 1000000) ||
            (iFinalLength > 1000000)
            )
        {
          Int32 iTruncatedWidth;
          Int32 iTruncatedLength;

          iTruncatedWidth = iFinalWidth;
          iTruncatedLength = iFinalLength;

          if (iTruncatedWidth > 1000000)
          {
            iTruncatedWidth = 1000000;
          }
          if (iTruncatedLength > 1000000)
          {
            iTruncatedLength = 1000000;
          }

          if (!cDatamap.Allocate(iTruncatedWidth, iTruncatedLength))
          {
            return false;
          }

          fFinal = cDatamap.Array;

          // Example: a scratch width of 1,000,010 is cut to 1,000,000 starting at column
          // (1,000,010 - 1,000,000) / 2 = 5.
          x1 = (iFinalWidth - iTruncatedWidth) / 2;
          y1 = (iFinalLength - iTruncatedLength) / 2;
          for (y = 0; y < iTruncatedLength; y++)
          {
            for (x = 0; x < iTruncatedWidth; x++)
            {
              fFinal[y][x] = fTemp[y1 + y][x1 + x];
            }
          }
        }
        else
        {
          if (!cDatamap.Allocate(iFinalWidth, iFinalLength))
          {
            return false;
          }

          cDatamap.Copy(cTempDatamap);
        }
      }
      else
      {
        // cDatamap still has its original size here, because only the other branch reallocates it.
        // Example: a 100-wide map rotated into a 142-wide scratch map is read from column (142 -
        // 100) / 2 = 21 onward.
        int iOriginalWidth = cDatamap.Width;
        int iOriginalLength = cDatamap.Length;

        x1 = (iFinalWidth - iOriginalWidth) / 2;
        y1 = (iFinalLength - iOriginalLength) / 2;
        for (y = 0; y < iOriginalLength; y++)
        {
          for (x = 0; x < iOriginalWidth; x++)
          {
            fFinal[y][x] = fTemp[y1 + y][x1 + x];
          }
        }
      }

      // Runs for every successful path, whether the map was resized, truncated or cropped.
      cDatamap.CalculateProperties();

      return true;
    }

    /// <summary>
    /// These are the right-angle helpers used by the first Execute overload, created once per
    /// instance.
    /// </summary>
    private Rotate180 m_cRotate180 = new Rotate180();
    private RotateClockwise m_cRotateClockwise = new RotateClockwise();
    private RotateCounterclockwise m_cRotateCounterclockwise = new RotateCounterclockwise();
  }
}
