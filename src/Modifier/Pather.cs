/*
 * Flattens a rectangular band of a height map row by row. In each band row, every cell between the
 * band's left and right edges is set to one value taken from those two edge cells. Execute clamps
 * the rectangle into the map and samples each row's first and last band cells. It picks their
 * average or one of them by path type, writes that value across the band in place and finally
 * recalculates the map's properties. Rows outside the band are not touched.
 */
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    internal class Pather
    {
        #region Enums

        /// <summary>
        /// Selects the fill value for each row: the mean of the two edge cells, or the left or the
        /// right one.
        /// </summary>
        public enum EPathType
        {
            Average
            , Left
            , Right
        }

        public static string[] PathTypeList = new string[] {
             Properties.Resources.z_PathType_Average
            ,Properties.Resources.z_PathType_Left
            ,Properties.Resources.z_PathType_Right
        };

        #endregion

        #region Constants

        /// <summary>
        /// Execute uses the two offset minimums, but takes its other limits from the map's own
        /// size.
        /// </summary>
        public const Int32 TOPOFFSET_MINIMUM = 0;
        public const Int32 TOPOFFSET_MAXIMUM = Dimensions.DIMENSION_MAXIMUM;
        public const Int32 TOPOFFSET_DEFAULT = 0;

        public const Int32 LEFTOFFSET_MINIMUM = 0;
        public const Int32 LEFTOFFSET_MAXIMUM = Dimensions.DIMENSION_MAXIMUM;
        public const Int32 LEFTOFFSET_DEFAULT = 0;

        public const Int32 WIDTH_MINIMUM = 1;
        public const Int32 WIDTH_MAXIMUM = Dimensions.DIMENSION_MAXIMUM;
        public const Int32 WIDTH_DEFAULT = 1;

        public const Int32 LENGTH_MINIMUM = 1;
        public const Int32 LENGTH_MAXIMUM = Dimensions.DIMENSION_MAXIMUM;
        public const Int32 LENGTH_DEFAULT = 1;

        public const EPathType PATHTYPE_MINIMUM = EPathType.Average;
        public const EPathType PATHTYPE_MAXIMUM = EPathType.Right;
        public const EPathType PATHTYPE_DEFAULT = EPathType.Average;
        public const Int32 PATHTYPE_COUNT = 3;

        #endregion

        #region Public

        public Boolean Execute
        (Datamap cDatamap
            , Int32 iPathTopOffset
            , Int32 iPathLeftOffset
            , Int32 iPathWidth
            , Int32 iPathLength
            , EPathType ePathType
            , BackgroundWorker cBackgroundWorker)
        {
            //Exits
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;
            if (ePathType < EPathType.Average)
                ePathType = EPathType.Average;
            if (ePathType> EPathType.Right)
                ePathType = EPathType.Right;

            //Declares
            Int32 iX;
            Int32 iY;
            Int32 iXStart;
            Int32 iXEnd;
            Int32 iYStart;
            Int32 iYEnd;
            Int32 iWidth;
            Int32 iLength;
            Single fValue;
            Single fLeftValue;
            Single fRightValue;
            Single fAverageValue;
            Single[][] fArray;

            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;
            fArray = cDatamap.Array;

            if (iPathTopOffset < TOPOFFSET_MINIMUM)
                iPathTopOffset = TOPOFFSET_MINIMUM;
            // The top offset ends up between 0 and Length - 1, so the band starts on an existing
            // row.
            if (iPathTopOffset >= iLength)
                iPathTopOffset = (iLength - 1);
            if (iPathLeftOffset < LEFTOFFSET_MINIMUM)
                iPathLeftOffset = LEFTOFFSET_MINIMUM;
            if (iPathLeftOffset >= iWidth)
                iPathLeftOffset = (iWidth - 1);
            if (iPathWidth < 0)
                iPathWidth = 0;
            if (iPathWidth > iWidth)
                iPathWidth = iWidth;
            // The width is cut so the band stops at the right edge. For a map width of 100, left
            // offset 90 and path width 30, the path width becomes 10.
            if ((iPathLeftOffset + iPathWidth) > iWidth)
                iPathWidth = (iWidth - iPathLeftOffset);
            if (iPathWidth < 0)
                iPathWidth = 0;

            if (iPathLength < 0)
                iPathLength = 0;
            if (iPathLength > iLength)
                iPathLength = iLength;
            // The same cut applies to the length against the bottom edge.
            if ((iPathTopOffset + iPathLength) > iLength)
                iPathLength = (iLength - iPathTopOffset);
            if (iPathLength < 0)
                iPathLength = 0;

            // The interval is the full map length because ReportProgress gets the real row index
            // iY, not a count from the band start.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            iYStart = iPathTopOffset;
            iYEnd = (iPathTopOffset + iPathLength);

            iXStart = iPathLeftOffset;
            iXEnd = (iPathLeftOffset + iPathWidth);

            // Example: a row 10, 40, 70, 20 with left offset 1 and width 2 samples 40 and 70.
            // Average writes 55 to columns 1 and 2, Left writes 40 and Right writes 70.
            for (iY = iYStart; iY < iYEnd; iY++)
            {
                fLeftValue = fArray[iY][iXStart];
                // iXEnd is one past the strip, so the right sample is the strip's last cell,
                // held at the left edge when the strip has no width.
                fRightValue = fArray[iY][Math.Max(iXStart, iXEnd - 1)];
                fAverageValue = (fLeftValue + fRightValue) / 2;
                switch (ePathType)
                {
                    // Any other value falls through to Average.
                    default:
                    case EPathType.Average:
                        fValue = fAverageValue;
                        break;
                    case EPathType.Left:
                        fValue = fLeftValue;
                        break;
                    case EPathType.Right:
                        fValue = fRightValue;
                        break;
                }
                // With a path width of 0, iXEnd equals iXStart and this loop writes nothing.
                for (iX = iXStart; iX < iXEnd; iX++)
                {
                    fArray[iY][iX] = fValue;
                }

                //Make progress report
                BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
            }

            cDatamap.CalculateProperties();

            return true;
        }

        #endregion

    }
}
