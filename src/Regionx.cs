/*
 * Static helpers for rectangular regions. A region is given either as an origin plus width and
 * length, or as inclusive corner coordinates, and most methods are built on
 * System.Drawing.Rectangle. The clamp and bounds tests intersect a region with a bounds rectangle.
 * The child/parent helpers check, correct or snap a child position using only the parent's Width
 * and Height, so child coordinates are relative to the parent's origin. The conversion helpers map
 * a zero size to an end equal to the start, and map equal start and end back to zero size.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace QUAMERA.HMES
{
    internal static class Regionx
    {
        /// <summary>
        /// Treats the bounds as starting at (0,0) and delegates to the full overload.
        /// </summary>
        public static bool ClampToBounds(ref int iRegionX, ref int iRegionY, ref int iRegionWidth, ref int iRegionLength, int iBoundsWidth, int iBoundsLength)
        {
            return Regionx.ClampToBounds(ref iRegionX, ref iRegionY, ref iRegionWidth, ref iRegionLength, 0, 0, iBoundsWidth, iBoundsLength);
        }

        /// <summary>
        /// Shrinks the region in place to its overlap with the bounds. A zero size or no overlap
        /// clears all four refs to 0 and returns false. Example: region (-5,10,20,20) in bounds
        /// (0,0,100,50) has left max(-5,0)=0, right min(15,100)=15, top 10 and bottom
        /// min(30,50)=30, giving (0,10,15,20) and true.
        /// </summary>
        public static bool ClampToBounds(ref int iRegionX, ref int iRegionY, ref int iRegionWidth, ref int iRegionLength, int iBoundsX, int iBoundsY, int iBoundsWidth, int iBoundsLength)
        {
            // Only exact zeros are caught here, before any Rectangle is built.
            if (iRegionWidth == 0 || iRegionLength == 0 || iBoundsWidth == 0 || iBoundsLength == 0)
            {
                iRegionX = 0;
                iRegionY = 0;
                iRegionWidth = 0;
                iRegionLength = 0;
                return false;
            }
            Rectangle rectangle = new Rectangle(iRegionX, iRegionY, iRegionWidth, iRegionLength);
            Rectangle rectangle2 = new Rectangle(iBoundsX, iBoundsY, iBoundsWidth, iBoundsLength);
            // IntersectsWith uses strict comparisons, so rectangles that only share an edge count
            // as not overlapping and are cleared.
            if (!rectangle.IntersectsWith(rectangle2))
            {
                iRegionX = 0;
                iRegionY = 0;
                iRegionWidth = 0;
                iRegionLength = 0;
                return false;
            }
            // Intersect overwrites the local rectangle with the overlap; the refs are then copied
            // from it.
            rectangle.Intersect(rectangle2);
            iRegionX = rectangle.X;
            iRegionY = rectangle.Y;
            iRegionWidth = rectangle.Width;
            iRegionLength = rectangle.Height;
            return true;
        }

        /// <summary>
        /// Runs the same checks as ClampToBounds without changing anything. It is true only when no
        /// size is zero and the rectangles overlap by more than a shared edge.
        /// </summary>
        public static bool IsInBounds(int iRegionX, int iRegionY, int iRegionWidth, int iRegionLength, int iBoundsX, int iBoundsY, int iBoundsWidth, int iBoundsLength)
        {
            if (iRegionWidth == 0 || iRegionLength == 0 || iBoundsWidth == 0 || iBoundsLength == 0)
            {
                return false;
            }
            Rectangle rectangle = new Rectangle(iRegionX, iRegionY, iRegionWidth, iRegionLength);
            Rectangle rectangle2 = new Rectangle(iBoundsX, iBoundsY, iBoundsWidth, iBoundsLength);
            return rectangle.IntersectsWith(rectangle2);
        }

        /// <summary>
        /// Compares only Width and Height; the positions of the two rectangles are ignored.
        /// </summary>
        public static bool AreChildParentEqualSize(Rectangle rcChild, Rectangle rcParent)
        {
            bool result = false;
            if (rcChild.Width == rcParent.Width && rcChild.Height == rcParent.Height)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Checks a requested child position (iX,iY) and corrects it in place so the child lies
        /// inside the parent's size. It returns true only if the request was already valid.
        /// Example: a 30x20 child in a 100x50 parent asked to move to (80,-5) ends at (70,0) and
        /// returns false. Invalid rectangles set both refs to -1.
        /// </summary>
        public static bool CanChildMoveTo(Rectangle rcChild, Rectangle rcParent, ref int iX, ref int iY)
        {
            bool result = true;
            // Rectangle.IsEmpty is true only when X, Y, Width and Height are all zero, so a
            // zero-size rectangle at a nonzero position is not rejected here.
            if (rcChild.IsEmpty)
            {
                iX = -1;
                iY = -1;
                return false;
            }
            if (rcParent.IsEmpty)
            {
                iX = -1;
                iY = -1;
                return false;
            }
            if (Regionx.IsChildLargerThanParent(rcChild, rcParent))
            {
                iX = -1;
                iY = -1;
                return false;
            }
            // An equal-size child fits only at (0,0); any other request is reset to (0,0) and
            // reported as false.
            if (Regionx.AreChildParentEqualSize(rcChild, rcParent))
            {
                if (iX == 0 && iY == 0)
                {
                    return true;
                }
                iX = 0;
                iY = 0;
                return false;
            }
            else
            {
                // The four checks run independently and any one clears result. Because the child
                // is known not to be larger, clamping to 0 never pushes it past the far edge.
                if (iX < 0)
                {
                    iX = 0;
                    result = false;
                }
                if (iY < 0)
                {
                    iY = 0;
                    result = false;
                }
                if (iX + rcChild.Width > rcParent.Width)
                {
                    iX = rcParent.Width - rcChild.Width;
                    result = false;
                }
                if (iY + rcChild.Height > rcParent.Height)
                {
                    iY = rcParent.Height - rcChild.Height;
                    result = false;
                }
                return result;
            }
        }

        /// <summary>
        /// Gives the free space along each axis, for example 70 and 30 for a 30x20 child in a
        /// 100x50 parent. Both outputs are -1 on failure.
        /// </summary>
        public static bool GetChildMargins(Rectangle rcChild, Rectangle rcParent, out int iXMargin, out int iYMargin)
        {
            if (rcChild.IsEmpty)
            {
                iXMargin = -1;
                iYMargin = -1;
                return false;
            }
            if (rcParent.IsEmpty)
            {
                iXMargin = -1;
                iYMargin = -1;
                return false;
            }
            if (Regionx.IsChildLargerThanParent(rcChild, rcParent))
            {
                iXMargin = -1;
                iYMargin = -1;
                return false;
            }
            iXMargin = rcParent.Width - rcChild.Width;
            iYMargin = rcParent.Height - rcChild.Height;
            return true;
        }

        /// <summary>
        /// X-only form of GetChildMargins. A valid margin is never negative here, so -1 can mark
        /// failure.
        /// </summary>
        public static int GetChildXMargin(Rectangle rcChild, Rectangle rcParent)
        {
            if (rcChild.IsEmpty)
            {
                return -1;
            }
            if (rcParent.IsEmpty)
            {
                return -1;
            }
            if (Regionx.IsChildLargerThanParent(rcChild, rcParent))
            {
                return -1;
            }
            return rcParent.Width - rcChild.Width;
        }

        /// <summary>
        /// Y-only form of GetChildMargins, with the same -1 failure value.
        /// </summary>
        public static int GetChildYMargin(Rectangle rcChild, Rectangle rcParent)
        {
            if (rcChild.IsEmpty)
            {
                return -1;
            }
            if (rcParent.IsEmpty)
            {
                return -1;
            }
            if (Regionx.IsChildLargerThanParent(rcChild, rcParent))
            {
                return -1;
            }
            return rcParent.Height - rcChild.Height;
        }

        /// <summary>
        /// Equal dimensions do not count as larger; one oversized axis is enough.
        /// </summary>
        public static bool IsChildLargerThanParent(Rectangle rcChild, Rectangle rcParent)
        {
            return rcChild.Width > rcParent.Width || rcChild.Height > rcParent.Height;
        }

        /// <summary>
        /// Applies the same position correction as CanChildMoveTo, then writes the result into
        /// rcChild. Failing checks return before rcChild is touched.
        /// </summary>
        public static bool MoveChildTo(ref Rectangle rcChild, Rectangle rcParent, ref int iX, ref int iY)
        {
            bool result = true;
            if (rcChild.IsEmpty)
            {
                iX = -1;
                iY = -1;
                return false;
            }
            if (rcParent.IsEmpty)
            {
                iX = -1;
                iY = -1;
                return false;
            }
            if (Regionx.IsChildLargerThanParent(rcChild, rcParent))
            {
                iX = -1;
                iY = -1;
                return false;
            }
            // Unlike CanChildMoveTo, this case falls through to the edge checks. Once reset to
            // (0,0) they cannot fire, because the sizes are equal.
            if (Regionx.AreChildParentEqualSize(rcChild, rcParent))
            {
                if (iX == 0 && iY == 0)
                {
                    result = true;
                }
                else
                {
                    iX = 0;
                    iY = 0;
                    result = false;
                }
            }
            if (iX < 0)
            {
                iX = 0;
                result = false;
            }
            if (iY < 0)
            {
                iY = 0;
                result = false;
            }
            if (iX + rcChild.Width > rcParent.Width)
            {
                iX = rcParent.Width - rcChild.Width;
                result = false;
            }
            if (iY + rcChild.Height > rcParent.Height)
            {
                iY = rcParent.Height - rcChild.Height;
                result = false;
            }
            // Only the position changes; the child's size is kept.
            rcChild.X = iX;
            rcChild.Y = iY;
            return result;
        }

        /// <summary>
        /// The corner and center helpers do not compare sizes, so a child taller than the parent
        /// gets a negative Y here.
        /// </summary>
        public static bool MoveChildToBottomLeft(ref Rectangle rcChild, Rectangle rcParent)
        {
            if (rcChild.IsEmpty)
            {
                return false;
            }
            if (rcParent.IsEmpty)
            {
                return false;
            }
            rcChild.X = 0;
            rcChild.Y = rcParent.Height - rcChild.Height;
            return true;
        }

        public static bool MoveChildToBottomRight(ref Rectangle rcChild, Rectangle rcParent)
        {
            if (rcChild.IsEmpty)
            {
                return false;
            }
            if (rcParent.IsEmpty)
            {
                return false;
            }
            rcChild.X = rcParent.Width - rcChild.Width;
            rcChild.Y = rcParent.Height - rcChild.Height;
            return true;
        }

        public static bool MoveChildToCenter(ref Rectangle rcChild, Rectangle rcParent)
        {
            if (rcChild.IsEmpty)
            {
                return false;
            }
            if (rcParent.IsEmpty)
            {
                return false;
            }
            // Integer division truncates: a parent width of 101 and a child width of 30 give X =
            // 35.
            rcChild.X = (rcParent.Width - rcChild.Width) / 2;
            rcChild.Y = (rcParent.Height - rcChild.Height) / 2;
            return true;
        }

        public static bool MoveChildToTopLeft(ref Rectangle rcChild, Rectangle rcParent)
        {
            if (rcChild.IsEmpty)
            {
                return false;
            }
            if (rcParent.IsEmpty)
            {
                return false;
            }
            rcChild.X = 0;
            rcChild.Y = 0;
            return true;
        }

        public static bool MoveChildToTopRight(ref Rectangle rcChild, Rectangle rcParent)
        {
            if (rcChild.IsEmpty)
            {
                return false;
            }
            if (rcParent.IsEmpty)
            {
                return false;
            }
            rcChild.X = rcParent.Width - rcChild.Width;
            rcChild.Y = 0;
            return true;
        }

        /// <summary>
        /// Converts inclusive corners to origin and size. Example: (10,5)-(19,14) gives origin
        /// (10,5) with width 10 and length 10. Equal coordinates on an axis give a size of 0.
        /// </summary>
        public static void ConvertCoordinateToRectangle(int iX1, int iY1, int iX2, int iY2, out int iX, out int iY, out int iWidth, out int iLength)
        {
            iX = iX1;
            iY = iY1;
            if (iX2 == iX1)
            {
                iWidth = 0;
            }
            else
            {
                iWidth = iX2 - iX1 + 1;
            }
            if (iY2 == iY1)
            {
                iLength = 0;
                return;
            }
            iLength = iY2 - iY1 + 1;
        }

        /// <summary>
        /// Inverse of ConvertCoordinateToRectangle: the end is start + size - 1, so x 10 with width
        /// 10 gives 19. A zero size leaves the end equal to the start.
        /// </summary>
        public static void ConvertRectangleToCoordinate(int iX, int iY, int iWidth, int iLength, out int iX2, out int iY2)
        {
            if (iWidth == 0)
            {
                iX2 = iX;
            }
            else
            {
                iX2 = iX + iWidth - 1;
            }
            if (iLength == 0)
            {
                iY2 = iY;
                return;
            }
            iY2 = iY + iLength - 1;
        }

        /// <summary>
        /// Same as the previous overload but also copies the start corner into iX1 and iY1.
        /// </summary>
        public static void ConvertRectangleToCoordinate(int iX, int iY, int iWidth, int iLength, out int iX1, out int iY1, out int iX2, out int iY2)
        {
            iX1 = iX;
            iY1 = iY;
            if (iWidth == 0)
            {
                iX2 = iX;
            }
            else
            {
                iX2 = iX + iWidth - 1;
            }
            if (iLength == 0)
            {
                iY2 = iY;
                return;
            }
            iY2 = iY + iLength - 1;
        }

        /// <summary>
        /// Single-axis form returning the inclusive end through an out parameter.
        /// </summary>
        public static void ConvertRectangleToCoordinate(int iX, int iWidth, out int iX2)
        {
            if (iWidth == 0)
            {
                iX2 = iX;
                return;
            }
            iX2 = iX + iWidth - 1;
        }

        /// <summary>
        /// Single-axis form returning the inclusive end as a value.
        /// </summary>
        public static int ConvertRectangleToCoordinate(int iX, int iWidth)
        {
            int result;
            if (iWidth == 0)
            {
                result = iX;
            }
            else
            {
                result = iX + iWidth - 1;
            }
            return result;
        }

        /// <summary>
        /// Right and Bottom are X+Width and Y+Height, so these ends are exclusive, unlike the
        /// inclusive ends from ConvertRectangleToCoordinate. Example: (0,0,10,10) and (5,5,10,10)
        /// give 5,5,10,10. Separated rectangles become Rectangle.Empty, so all outputs are 0 and
        /// the result is false.
        /// </summary>
        public static bool Intersect(Rectangle rcRegionA, Rectangle rcRegionB, out int iX1, out int iY1, out int iX2, out int iY2)
        {
            rcRegionA.Intersect(rcRegionB);
            iX1 = rcRegionA.X;
            iY1 = rcRegionA.Y;
            iX2 = rcRegionA.Right;
            iY2 = rcRegionA.Bottom;
            return !rcRegionA.IsEmpty;
        }

        /// <summary>
        /// Builds both rectangles from separate components, then intersects them exactly like the
        /// Rectangle overload, with exclusive right and bottom.
        /// </summary>
        public static bool Intersect(int iAX, int iAY, int iAWidth, int iALength, int iBX, int iBY, int iBWidth, int iBLength, out int iX1, out int iY1, out int iX2, out int iY2)
        {
            Rectangle rectangle = default(Rectangle);
            Rectangle rectangle2 = default(Rectangle);
            rectangle.X = iAX;
            rectangle.Y = iAY;
            rectangle.Width = iAWidth;
            rectangle.Height = iALength;
            rectangle2.X = iBX;
            rectangle2.Y = iBY;
            rectangle2.Width = iBWidth;
            rectangle2.Height = iBLength;
            rectangle.Intersect(rectangle2);
            iX1 = rectangle.Left;
            iY1 = rectangle.Top;
            iX2 = rectangle.Right;
            iY2 = rectangle.Bottom;
            return !rectangle.IsEmpty;
        }

        /// <summary>
        /// Only an exact zero on either axis counts as empty.
        /// </summary>
        public static bool IsEmpty(int iWidth, int iLength)
        {
            return iWidth == 0 || iLength == 0;
        }

        /// <summary>
        /// Corner form: equal start and end on an axis count as empty, which matches GetRegionWidth
        /// and GetRegionLength returning 0.
        /// </summary>
        public static bool IsEmpty(int iX1, int iY1, int iX2, int iY2)
        {
            return iX1 == iX2 || iY1 == iY2;
        }

        /// <summary>
        /// Space left after the region ends. Example: dimension 100, coordinate 30 and size 50 give
        /// 20; the result is negative when the region runs past the dimension.
        /// </summary>
        public static int GetMargin(int iDimension, int iCoordinate, int iRegionSize)
        {
            return iDimension - (iCoordinate + iRegionSize);
        }

        /// <summary>
        /// Finds the largest start at which a region of iRegionSize still fits, and reports whether
        /// the current coordinate is beyond it. Example: dimension 100 with size 30 gives 70, and a
        /// current coordinate of 80 returns true. A negative size gives dimension - 1; a size
        /// larger than the dimension gives 0.
        /// </summary>
        public static bool GetCoordFromRegionSize(int iDimension, int iRegionSize, int iCurrentCoordinate, out int iActualCoordinate)
        {
            if (iRegionSize < 0)
            {
                iActualCoordinate = iDimension - 1;
            }
            else if (iRegionSize > iDimension)
            {
                iActualCoordinate = 0;
            }
            else
            {
                iActualCoordinate = iDimension - iRegionSize;
            }
            return iCurrentCoordinate > iActualCoordinate;
        }

        /// <summary>
        /// Inclusive length, so 5 to 14 gives 10; equal ends give 0.
        /// </summary>
        public static int GetRegionLength(int iY1, int iY2)
        {
            if (iY1 == iY2)
            {
                return 0;
            }
            return iY2 - iY1 + 1;
        }

        /// <summary>
        /// Area from inclusive corners. Example: (0,0)-(9,4) gives 10 * 5 = 50. A zero-width or
        /// zero-length axis returns 0 before any multiplication.
        /// </summary>
        public static int GetRegionSize(int iX1, int iY1, int iX2, int iY2)
        {
            if (iX1 == iX2)
            {
                return 0;
            }
            if (iY1 == iY2)
            {
                return 0;
            }
            return Regionx.GetRegionWidth(iX1, iX2) * Regionx.GetRegionLength(iY1, iY2);
        }

        /// <summary>
        /// Finds the largest size that fits from iCoordinate to the end of the dimension, and
        /// reports whether the current size exceeds it. Example: dimension 100 with coordinate 70
        /// gives 30, and a current size of 40 returns true. A negative coordinate allows the full
        /// dimension; a coordinate at or past the end allows 0.
        /// </summary>
        public static bool GetRegionSizeFromCoord(int iDimension, int iCoordinate, int iCurrentRegionSize, out int iActualRegionSize)
        {
            if (iCoordinate < 0)
            {
                iActualRegionSize = iDimension;
            }
            else if (iCoordinate >= iDimension)
            {
                iActualRegionSize = 0;
            }
            else
            {
                iActualRegionSize = iDimension - iCoordinate;
            }
            return iCurrentRegionSize > iActualRegionSize;
        }

        /// <summary>
        /// Inclusive width along X, following the same rule as GetRegionLength.
        /// </summary>
        public static int GetRegionWidth(int iX1, int iX2)
        {
            if (iX1 == iX2)
            {
                return 0;
            }
            return iX2 - iX1 + 1;
        }
    }
}
