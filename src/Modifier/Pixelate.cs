/*
 * Turns a height map into blocks of uniform value. It steps across the map in blocks of iXSize by
 * iYSize cells, takes the low, middle or high value of each block from the Datamap and writes it
 * into every cell of that block in place. Block sizes are clamped to the map's dimensions, and
 * blocks at the right and bottom edges are cut back to fit. Properties are recalculated once at
 * the end.
 */
using System;
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    internal class Pixelate
    {
        #region Enums

        /// <summary>
        /// Selects which Datamap value over a block is used to fill it.
        /// </summary>
        public enum EFillStyle
        {
            Low=0
            ,Middle=1
            ,High=2
        };

        #endregion

        #region Constants

        public const Int32 SIZE_MINIMUM = 1;
        public const Int32 SIZE_MAXIMUM = Dimensions.DIMENSION_MAXIMUM;
        public const Int32 SIZE_DEFAULT = 16;

        public const EFillStyle FILLSTYLE_MINIMUM = EFillStyle.Low;
        public const EFillStyle FILLSTYLE_MAXIMUM = EFillStyle.High;
        public const EFillStyle FILLSTYLE_DEFAULT = EFillStyle.Middle;
        public const Int32 FILLSTYLE_COUNT = 3;

        public static string[] FillStyleList = new string[] {
             Properties.Resources.z_FillType_Low,
             Properties.Resources.z_FillType_Middle,
             Properties.Resources.z_FillType_High
        };

        #endregion

        #region Public

        public Boolean Execute
        (Datamap cDatamap
            , Int32 iXSize
            , Int32 iYSize
            , EFillStyle eFillStyle
            , BackgroundWorker cBackgroundWorker)
        {
            //Exits
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;
            if (iXSize < SIZE_MINIMUM)
                iXSize = SIZE_MINIMUM;
            // A size equal to the map width makes a single block span each whole row.
            if (iXSize > cDatamap.Width)
                iXSize = cDatamap.Width;
            if (iYSize < SIZE_MINIMUM)
                iYSize = SIZE_MINIMUM;
            if (iYSize > cDatamap.Length)
                iYSize = cDatamap.Length;
            if (eFillStyle < EFillStyle.Low)
                eFillStyle = EFillStyle.Low;
            if (eFillStyle > EFillStyle.High)
                eFillStyle = EFillStyle.High;

            if ((iXSize == 1) && (iYSize == 1))
                return true;  //No change

            //Declares
            Int32 iX;
            Int32 iY;
            Int32 iXX;
            Int32 iYY;
            Int32 iXFill;
            Int32 iYFill;
            Int32 iWidth;
            Int32 iLength;
            Single fValue;
            Single[][] fArray;

            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;
            fArray = cDatamap.Array;

            BackgroundWorkerProgress.Report.SetReportProgressInterval
                (iLength);

            // Block starts step by the block sizes, for example columns 0, 4 and 8 for width 10
            // and iXSize 4.
            for (iY = 0; iY < iLength; iY += iYSize)
            {
                for (iX = 0; iX < iWidth; iX += iXSize)
                {
                    Regionx.ConvertRectangleToCoordinate
                        (iX
                        , iY
                        , iXSize
                        , iYSize
                        , out iXX
                        , out iYY);
                    // iXX and iYY are the block's inclusive far corner, as the fill loops below
                    // use <=. A corner at or past the edge is pulled back to the last column or
                    // row, so the final block in a row or column can be smaller.
                    if (iXX >= iWidth)
                        iXX = iWidth - 1;
                    if (iYY >= iLength)
                        iYY = iLength - 1;
                    switch (eFillStyle)
                    {
                        case EFillStyle.Low:
                            // Each block's value is read before any of its cells are overwritten.
                            fValue = cDatamap.GetLowValue(iX, iY, iXX, iYY);
                            break;
                        // Any other value falls through to Middle.
                        default:
                        case EFillStyle.Middle:
                            fValue = cDatamap.GetMiddleValue(iX, iY, iXX, iYY);
                            break;
                        case EFillStyle.High:
                            fValue = cDatamap.GetHighValue(iX, iY, iXX, iYY);
                            break;
                    }
                    // Reported once per row of blocks, using the block's top row index against an
                    // interval of the full length.
                    for (iYFill = iY; iYFill <= iYY; iYFill++)
                    {
                        for (iXFill = iX; iXFill <= iXX; iXFill++)
                        {
                            fArray[iYFill][iXFill] = fValue;
                        }
                    }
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
