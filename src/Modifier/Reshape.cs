/*
 * Raises or lowers the heights of a datamap inside a soft-edged shape. Execute first pulls every
 * argument into the class ranges. It then draws the chosen shape at full altitude into a scratch
 * map sized from the original map's rotated bounding box plus a margin, rotates that scratch map
 * by the angle and blurs it. The scratch value under each original cell then serves as a
 * percentage mask that moves the cell toward or away from the neutral altitude. The shape
 * generators, the rotator and the blur live in fields and are reused across calls, and progress is
 * reported once per source row.
 */
namespace QUAMERA.HMES.Modifier
{
  using System;
  using System.ComponentModel;

  using QUAMERA.HMES.Generator.Filled;

  internal class Reshape
  {
    /// <summary>
    /// Altitude is the shape's target level on the 0 to 100 height scale. ALTITUDE_DEFAULT of 50 is
    /// the neutral point: Execute shifts heights by (altitude - 50), so 50 leaves the map
    /// unchanged.
    /// </summary>
    public const Single ALTITUDE_MINIMUM = 0.0f;
    public const Single ALTITUDE_MAXIMUM = 100.0f;
    public const Single ALTITUDE_DEFAULT = 50.0f;

    /// <summary>
    /// Offsets are in original-map cells and may be negative. Execute adds the centering margin of
    /// the scratch map to them before drawing.
    /// </summary>
    public const Int32 OFFSET_MINIMUM = -1000000;
    public const Int32 OFFSET_MAXIMUM = +1000000;
    public const Int32 OFFSET_DEFAULT = 0;

    /// <summary>
    /// Sizes go to the shape generators. Circle and Square read only the first size; Diamond,
    /// Rectangle and Triangle read both.
    /// </summary>
    public const Int32 SIZE_MINIMUM = 1;
    public const Int32 SIZE_MAXIMUM = 1000000;
    public const Int32 SIZE_DEFAULT = 1;

    /// <summary>
    /// Angle is in degrees and is clamped to stay below 360.
    /// </summary>
    public const Single ANGLE_MINIMUM = 0.0f;
    public const Single ANGLE_MAXIMUM = 359.9f;
    public const Single ANGLE_DEFAULT = 0.0f;

    /// <summary>
    /// Blur settings are clamped and then passed unchanged to the Gaussian blur. The radius is at
    /// least 1 and the strength defaults to 0.
    /// </summary>
    public const Int32 BLURRADIUS_MINIMUM = 1;
    public const Int32 BLURRADIUS_MAXIMUM = 256;
    public const Int32 BLURRADIUS_DEFAULT = 1;

    public const Int32 BLURSTRENGTH_MINIMUM = 0;
    public const Int32 BLURSTRENGTH_MAXIMUM = 100;
    public const Int32 BLURSTRENGTH_DEFAULT = 0;

    /// <summary>
    /// Values run contiguously from 0. This lets Execute clamp an out-of-range cast by comparing
    /// against the first and last member, and lets the values index ShapeTypeList.
    /// </summary>
    public enum EShapeType
    {
      Circle = 0,
      Diamond = 1,
      Square = 2,
      Rectangle = 3,
      Triangle = 4
    }

    public const EShapeType SHAPETYPE_MINIMUM = EShapeType.Circle;
    public const EShapeType SHAPETYPE_MAXIMUM = EShapeType.Triangle;
    public const EShapeType SHAPETYPE_DEFAULT = EShapeType.Square;

    /// <summary>
    /// Display names are in enum order, so a list index cast to EShapeType selects the matching
    /// shape.
    /// </summary>
    public static String[] ShapeTypeList =
    {
      "Circle",
      "Diamond",
      "Square",
      "Rectangle",
      "Triangle"
    };

    /// <summary>
    /// Returns false only when the map is null or empty, or when the scratch map cannot be
    /// allocated. Otherwise the map is changed in place and true is returned. Out-of-range
    /// arguments are clamped rather than rejected.
    /// </summary>
    public Boolean Execute(Datamap cDatamap,
                           EShapeType eShapeType,
                           Single fAltitude,
                           Int32 iOffsetX,
                           Int32 iOffsetY,
                           Int32 iSize1,
                           Int32 iSize2,
                           Single fAngle,
                           Int32 iBlurRadius,
                           Int32 iBlurStrength,
                           BackgroundWorker cBackgroundWorker)
    {
      int x, y;
      int iOriginalWidth, iOriginalLength;
      int iTempWidth, iTempLength;
      int iOffsetTempArrayX, iOffsetTempArrayY;
      Single fMaskValue;
      Single fHeight;
      Single fNewHeight;

      // The scratch map holds the shape mask. It is allocated only after the rotated size is
      // known.
      Datamap cTempDatamap = new Datamap();

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      // An integer cast outside the enum is pulled to the nearest end, so -1 draws a circle and 99
      // draws a triangle.
      if (eShapeType < EShapeType.Circle)
      {
        eShapeType = EShapeType.Circle;
      }

      if (eShapeType > EShapeType.Triangle)
      {
        eShapeType = EShapeType.Triangle;
      }

      if (fAltitude < ALTITUDE_MINIMUM)
      {
        fAltitude = ALTITUDE_MINIMUM;
      }

      if (fAltitude > ALTITUDE_MAXIMUM)
      {
        fAltitude = ALTITUDE_MAXIMUM;
      }

      if (iOffsetX < OFFSET_MINIMUM)
      {
        iOffsetX = OFFSET_MINIMUM;
      }

      if (iOffsetX > OFFSET_MAXIMUM)
      {
        iOffsetX = OFFSET_MAXIMUM;
      }

      if (iOffsetY < OFFSET_MINIMUM)
      {
        iOffsetY = OFFSET_MINIMUM;
      }

      if (iOffsetY > OFFSET_MAXIMUM)
      {
        iOffsetY = OFFSET_MAXIMUM;
      }

      if (iSize1 < SIZE_MINIMUM)
      {
        iSize1 = SIZE_MINIMUM;
      }

      if (iSize1 > SIZE_MAXIMUM)
      {
        iSize1 = SIZE_MAXIMUM;
      }

      if (iSize2 < SIZE_MINIMUM)
      {
        iSize2 = SIZE_MINIMUM;
      }

      if (iSize2 > SIZE_MAXIMUM)
      {
        iSize2 = SIZE_MAXIMUM;
      }

      if (fAngle < ANGLE_MINIMUM)
      {
        fAngle = ANGLE_MINIMUM;
      }

      if (fAngle > ANGLE_MAXIMUM)
      {
        fAngle = ANGLE_MAXIMUM;
      }

      if (iBlurRadius < BLURRADIUS_MINIMUM)
      {
        iBlurRadius = BLURRADIUS_MINIMUM;
      }

      if (iBlurRadius > BLURRADIUS_MAXIMUM)
      {
        iBlurRadius = BLURRADIUS_MAXIMUM;
      }

      if (iBlurStrength < BLURSTRENGTH_MINIMUM)
      {
        iBlurStrength = BLURSTRENGTH_MINIMUM;
      }

      if (iBlurStrength > BLURSTRENGTH_MAXIMUM)
      {
        iBlurStrength = BLURSTRENGTH_MAXIMUM;
      }

      iOriginalWidth = cDatamap.Width;
      iOriginalLength = cDatamap.Length;

      Single[][] fSource = cDatamap.Array;

      // The scratch map is sized from the original map's dimensions after rotation by fAngle. The
      // mask is later read back through a centering offset.
      Arrayx.GetRotatedArrayDimensions(iOriginalWidth,
                                       iOriginalLength,
                                       fAngle,
                                       out iTempWidth,
                                       out iTempLength);

      // Adds four cells per axis. After centering, this leaves about two cells of margin on each
      // side.
      iTempWidth += 4;
      iTempLength += 4;

      // This is the offset of the original map inside the scratch map. It is used both to place
      // the shape and to read the mask back. Example: a 100-wide map whose rotated width comes
      // back as 141 gets a scratch width of 145 and an offset of (145 - 100) / 2 = 22.
      iOffsetTempArrayX = (iTempWidth - iOriginalWidth) / 2;
      iOffsetTempArrayY = (iTempLength - iOriginalLength) / 2;

      if (!cTempDatamap.Allocate(iTempWidth, iTempLength))
      {
        return false;
      }

      Single[][] fTemp = cTempDatamap.Array;

      // Every shape is drawn at ALTITUDE_MAXIMUM, so mask values run up to 100 and act as a
      // percentage in the blend below. The caller's altitude is applied only in that blend.
      switch (eShapeType)
      {
        case EShapeType.Circle:
          m_cCircle.Execute(cTempDatamap,
                            iOffsetX + iOffsetTempArrayX,
                            iOffsetY + iOffsetTempArrayY,
                            iSize1,
                            ALTITUDE_MAXIMUM,
                            false,
                            0.0f);
          break;
        case EShapeType.Diamond:
          m_cDiamond.Execute(cTempDatamap,
                             iOffsetX + iOffsetTempArrayX,
                             iOffsetY + iOffsetTempArrayY,
                             iSize1,
                             iSize2,
                             ALTITUDE_MAXIMUM,
                             false,
                             0.0f);
          break;
        case EShapeType.Square:
          m_cSquare.Execute(cTempDatamap,
                            iOffsetX + iOffsetTempArrayX,
                            iOffsetY + iOffsetTempArrayY,
                            iSize1,
                            ALTITUDE_MAXIMUM,
                            false,
                            0.0f);
          break;
        case EShapeType.Rectangle:
          m_cRectangle.Execute(cTempDatamap,
                               iOffsetX + iOffsetTempArrayX,
                               iOffsetY + iOffsetTempArrayY,
                               iSize1,
                               iSize2,
                               ALTITUDE_MAXIMUM,
                               false,
                               0.0f);
          break;
        case EShapeType.Triangle:
          // The triangle is always drawn pointing Up. Any other orientation comes only from the
          // rotation that follows.
          m_cTriangle.Execute(cTempDatamap,
                              Triangle.EFilledTriangleDirection.Up,
                              iOffsetX + iOffsetTempArrayX,
                              iOffsetY + iOffsetTempArrayY,
                              iSize1,
                              iSize2,
                              ALTITUDE_MAXIMUM,
                              false,
                              0.0f);
          break;
      }

      // The mask is rotated first and blurred second, so the soft edge produced by the blur
      // follows the rotated outline.
      m_cRotate.Bilinear(cTempDatamap,
                         fAngle,
                         true,
                         Rotate.EFillStyle.Custom,
                         0.0f,
                         null);

      m_cBlur.Gaussian(cTempDatamap,
                       Blur.EEdgeStyle.Extend,
                       iBlurRadius,
                       iBlurStrength,
                       1,
                       null);

      // Only cells of the original map are visited. The scratch margin is reached only through the
      // centering offset.
      BackgroundWorkerProgress.Report.SetReportProgressInterval(iOriginalLength);
      for (y = 0; y < iOriginalLength; y++)
      {
        for (x = 0; x < iOriginalWidth; x++)
        {
          fMaskValue = fTemp[y + iOffsetTempArrayY][x + iOffsetTempArrayX];
          fHeight = fSource[y][x];

          // Cells with a zero mask are skipped entirely. Their heights stay exactly as they were,
          // even a height outside 0 to 100, instead of being rewritten through the clamp.
          if (fMaskValue != 0.0f)
          {
            // The shift is (altitude - 50) scaled by mask / 100. Example: altitude 80 with mask
            // 100 adds 30, and the same altitude under a blurred edge of mask 50 adds 15. Altitude
            // 0 with mask 100 subtracts 50.
            fNewHeight = fHeight + ((fAltitude - ALTITUDE_DEFAULT) * (fMaskValue * 0.01f));

            // The result is kept on the 0 to 100 scale, so a height of 90 raised by 30 stops at
            // 100.
            if (fNewHeight < 0.0f)
            {
              fNewHeight = 0.0f;
            }

            if (fNewHeight > ALTITUDE_MAXIMUM)
            {
              fNewHeight = ALTITUDE_MAXIMUM;
            }

            fSource[y][x] = fNewHeight;
          }
        }
        BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
      }

      // Runs once, after the whole pass, rather than once per changed cell.
      cDatamap.CalculateProperties();

      return true;
    }

    /// <summary>
    /// Generators and filters are created once per Reshape instance and reused by every Execute
    /// call.
    /// </summary>
    private Circle m_cCircle = new Circle();
    private Diamond m_cDiamond = new Diamond();
    private Rectangle m_cRectangle = new Rectangle();
    private Square m_cSquare = new Square();
    private Triangle m_cTriangle = new Triangle();

    private Blur m_cBlur = new Blur();
    private Rotate m_cRotate = new Rotate();
  }
}
