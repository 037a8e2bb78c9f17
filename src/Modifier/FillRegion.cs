/*
 * Overwrites a rectangular block of a datamap with one fill value chosen by style. Execute clamps
 * the rectangle, style and custom value into range and asks GetFillStyleFillValue for the value.
 * It then converts the rectangle into inclusive far-corner coordinates through Regionx, writes the
 * block row by row and recalculates the map's properties. GetFillStyleFillValue is public and
 * applies the same clamping itself, so it gives the same value when called on its own.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
    {
    internal class FillRegion
        {
        public const Int32 COORDINATE_MINIMUM = 0;
        public const Int32 COORDINATE_MAXIMUM = 999999;
        public const Int32 COORDINATE_DEFAULT = 0;

        public const Int32 DIMENSION_MINIMUM = 1;
        public const Int32 DIMENSION_MAXIMUM = 1000000;
        public const Int32 DIMENSION_DEFAULT = 1;

        public const Single CUSTOMFILLVALUE_MINIMUM = 0;
        public const Single CUSTOMFILLVALUE_MAXIMUM = 100;
        public const Single CUSTOMFILLVALUE_DEFAULT = 50;
        /// <summary>
        /// Returned for the Void style; it lies far below the 0..100 span that the fixed and custom
        /// styles produce.
        /// </summary>
        private const Single VOIDVALUE = -32768;

        public enum ERegionShape
            {
            Rectangle
            }
        public const ERegionShape REGIONSHAPE_MINIMUM = ERegionShape.Rectangle;
        public const ERegionShape REGIONSHAPE_MAXIMUM = ERegionShape.Rectangle;
        public const ERegionShape REGIONSHAPE_DEFAULT = ERegionShape.Rectangle;
        public const Int32 REGIONSHAPE_COUNT = 1;

        public static String[] RegionShapeList =
            {
            Resources.zDevices_Modifiers_FillRegion_RegionShape_Rectangle
            };

        public enum EFillStyle
            {
            Minimum,
            Center,
            Maximum,
            Low,
            Middle,
            High,
            Custom,
            Void
            }
        public const EFillStyle FILLSTYLE_MINIMUM = EFillStyle.Minimum;
        public const EFillStyle FILLSTYLE_MAXIMUM = EFillStyle.Void;
        public const EFillStyle FILLSTYLE_DEFAULT = EFillStyle.Center;
        public const Int32 FILLSTYLE_COUNT = 8;

        public static String[] FillStyleList =
            {
            Resources.z_FillType_Minimum,
            Resources.z_FillType_Center,
            Resources.z_FillType_Maximum,
            Resources.z_FillType_Low,
            Resources.z_FillType_Middle,
            Resources.z_FillType_High,
            Resources.z_FillType_Custom
            };

        public bool Execute(Datamap cDatamap, ERegionShape eRegionShape, Int32 iLeft, Int32 iTop, Int32 iWidth, Int32 iLength, EFillStyle eFillStyle, Single fCustomFillValue, BackgroundWorker cBackgroundWorker)
            {
            // Null or empty maps are rejected with false and nothing is written.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // With Rectangle as the only shape, any cast value other than 0 is forced back to it.
            if ((Int32)eRegionShape < 0) eRegionShape = ERegionShape.Rectangle;
            if ((Int32)eRegionShape > 0) eRegionShape = ERegionShape.Rectangle;

            // The corner is clamped into the grid, left to 0..Width-1 and top to 0..Length-1,
            // while width and length are separately clamped to 1 up to the map's own dimensions.
            if (iLeft < 0) iLeft = 0;
            if (iLeft > (cDatamap.Width - 1)) iLeft = (cDatamap.Width - 1);
            if (iTop < 0) iTop = 0;
            if (iTop > (cDatamap.Length - 1)) iTop = (cDatamap.Length - 1);

            if (iWidth < 1) iWidth = 1;
            if (iWidth > cDatamap.Width) iWidth = cDatamap.Width;
            if (iLength < 1) iLength = 1;
            if (iLength > cDatamap.Length) iLength = cDatamap.Length;

            if ((Int32)eFillStyle < 0) eFillStyle = EFillStyle.Minimum;
            if ((Int32)eFillStyle > (Int32)EFillStyle.Void) eFillStyle = EFillStyle.Void;

            if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM) fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
            if (fCustomFillValue > FillRegion.CUSTOMFILLVALUE_MAXIMUM) fCustomFillValue = FillRegion.CUSTOMFILLVALUE_MAXIMUM;

            Int32 x, y, u, v;
            // The fill value is taken before any cell is written, so Low, Middle and High describe
            // the map as it was on entry.
            Single fFill = GetFillStyleFillValue(cDatamap, eFillStyle, fCustomFillValue);
            Single[][] f = cDatamap.Array;

            // The loops below use u and v as the last column and last row to fill, both inclusive.
            Regionx.ConvertRectangleToCoordinate(iLeft, iTop, iWidth, iLength, out u, out v);

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            for (y = iTop; y <= v; ++y)
                {
                for (x = iLeft; x <= u; ++x)
                    f[y][x] = fFill;
                // Reports the absolute row index y, which starts at iTop, against an interval
                // based on the block's length.
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }

            cDatamap.CalculateProperties();

            return true;
            }

        // ----------------------------------------------------------------
        // Public Methods
        // ----------------------------------------------------------------
        public Single GetFillStyleFillValue(Datamap cDatamap, EFillStyle eFillStyle, Single fCustomFillValue)
            {
            // Null or empty maps give 0, the same value the Minimum style returns.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return 0;

            if ((Int32)eFillStyle < 0) eFillStyle = EFillStyle.Minimum;
            if ((Int32)eFillStyle > (Int32)EFillStyle.Void) eFillStyle = EFillStyle.Void;

            if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM) fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
            if (fCustomFillValue > FillRegion.CUSTOMFILLVALUE_MAXIMUM) fCustomFillValue = FillRegion.CUSTOMFILLVALUE_MAXIMUM;

            // For a map whose Low is 12 and High is 88, Low returns 12 and High returns 88, while
            // Minimum, Center and Maximum return the fixed 0, 50 and 100 regardless of the map; a
            // custom value of 150 has already been clamped to 100 above.
            switch (eFillStyle)
                {
                case EFillStyle.Minimum:
                    return 0;

                case EFillStyle.Center:
                    return FillRegion.CUSTOMFILLVALUE_DEFAULT;

                case EFillStyle.Maximum:
                    return FillRegion.CUSTOMFILLVALUE_MAXIMUM;

                case EFillStyle.Low:
                    return cDatamap.Low;

                case EFillStyle.Middle:
                    return cDatamap.Middle;

                case EFillStyle.High:
                    return cDatamap.High;

                case EFillStyle.Custom:
                    return fCustomFillValue;

                case EFillStyle.Void:
                    return VOIDVALUE;

                default:
                    return 0;
                }
            }
        }
    }
