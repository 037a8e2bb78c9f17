using System;
using System.Drawing;

namespace QUAMERA.HMES
{
  /// <summary>
  /// Extensions for the rectangle class. This adds adjust and resize
  /// </summary>
  internal static class ExtensionRectangle
  {
    #region Rectangle

    /// <summary>
    /// Adjust changes the position and extents of a rectangle
    /// </summary>
    public static Rectangle Adjust(this Rectangle rect, Int32 x, Int32 y, Int32 width, Int32 height)
    {
      // Rectangle is a struct passed by value, so the caller's rectangle is unchanged and only the
      // returned copy holds the result.
      rect.X += x;
      rect.Y += y;
      rect.Width += width;
      rect.Height += height;

      return rect;
    }

    /// <summary>
    /// Center returns the center point of a rectangle as an integer
    /// </summary>
    public static Point Center(this Rectangle rect)
    {
      // Integer division truncates toward zero: a width of 5 at Left 0 gives an X of 2, whereas
      // CenterF gives 2.5.
      return (new Point(rect.Left + (rect.Width / 2), rect.Top + (rect.Height / 2)));
    }

    /// <summary>
    /// Center returns the center point of a rectangle as float
    /// </summary>
    public static PointF CenterF(this Rectangle rect)
    {
      return (new PointF(rect.Left + (rect.Width / 2.00F), rect.Top + (rect.Height / 2.00F)));
    }

    /// <summary>
    /// Resize changes the extents of a rectangle relative to its current extents
    /// </summary>
    public static Rectangle Resize(this Rectangle rect, Int32 width, Int32 height)
    {
      // Negative values shrink the rectangle and can leave a negative width or height, since no
      // check is made.
      rect.Width += width;
      rect.Height += height;

      return rect;
    }
    #endregion
  }
}
