/*
 * Flattens a border of a datamap to one fill value and can feather the transition into the
 * interior. Execute clamps its inputs and splits the edge width into a solid band and a feather
 * band. It writes the solid band on all four sides, then walks the feather band one ring at a
 * time, blending each ring between the fill value and the cell's own value with a weight that
 * grows toward the interior. GetFillStyleFillValue chooses the fill value, GetEdgeWidthMaximum
 * bounds the edge width by the map's size, and GetPercentValueBetweenFlatAndDatamap performs the
 * per-cell blend.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
    {
    internal class FlattenEdges
        {
        public const Int32 EDGEWIDTH_MINIMUM = 1;
        public const Int32 EDGEWIDTH_MAXIMUM = 256;
        public const Int32 EDGEWIDTH_DEFAULT = 1;

        public const Int32 FEATHERWIDTH_MINIMUM = 0;
        public const Int32 FEATHERWIDTH_MAXIMUM = 100;
        public const Int32 FEATHERWIDTH_DEFAULT = 0;

        public const Single CUSTOMFILLVALUE_MINIMUM = 0;
        public const Single CUSTOMFILLVALUE_MAXIMUM = 100;
        public const Single CUSTOMFILLVALUE_DEFAULT = 50;

        public enum EFillStyle
            {
            Minimum,
            Center,
            Maximum,
            Low,
            Middle,
            High,
            Custom
            }
        public const EFillStyle FILLSTYLE_MINIMUM = EFillStyle.Minimum;
        public const EFillStyle FILLSTYLE_MAXIMUM = EFillStyle.Custom;
        public const EFillStyle FILLSTYLE_DEFAULT = EFillStyle.Low;
        public const Int32 FILLSTYLE_COUNT = 7;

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

        public bool Execute(Datamap cDatamap, Int32 iEdgeWidth, Int32 iFeatherWidth, EFillStyle eFillStyle, Single fCustomFillValue, BackgroundWorker cBackgroundWorker)
            {
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            Int32 iStep, iLine;
            Int32 x, y;
            Int32 iScanwidth;
            Int32 iFeatherCenter;

            Single fOffset;
            Single fValue, fFillValue;

            // The upper bound comes from the map's size as well as from EDGEWIDTH_MAXIMUM, so
            // small maps get a narrower limit.
            Int32 iEdgeMaximum = GetEdgeWidthMaximum(cDatamap);

            if (iEdgeWidth < EDGEWIDTH_MINIMUM) iEdgeWidth = EDGEWIDTH_MINIMUM;
            if (iEdgeWidth > iEdgeMaximum) iEdgeWidth = iEdgeMaximum;

            if (iFeatherWidth < FEATHERWIDTH_MINIMUM) iFeatherWidth = FEATHERWIDTH_MINIMUM;
            if (iFeatherWidth > FEATHERWIDTH_MAXIMUM) iFeatherWidth = FEATHERWIDTH_MAXIMUM;

            if ((Int32)eFillStyle < 0) eFillStyle = EFillStyle.Minimum;
            if ((Int32)eFillStyle > (Int32)EFillStyle.Custom) eFillStyle = EFillStyle.Custom;

            if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM) fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
            if (fCustomFillValue > FlattenEdges.CUSTOMFILLVALUE_MAXIMUM) fCustomFillValue = FlattenEdges.CUSTOMFILLVALUE_MAXIMUM;

            // Feather width is a percentage of the edge width: an edge of 20 with feather 25 gives
            // iFeatherCenter = (Int32)(20 * 0.25) = 5 feather rings and iScanwidth = 15 solid
            // rows. Feather 0 makes the whole edge solid, and feather 100 makes all 20 rows
            // feathered with no solid band.
            if (iFeatherWidth == 0)
                {
                iScanwidth = iEdgeWidth;
                iFeatherCenter = iFeatherWidth;
                }
            else
                {
                fOffset = iFeatherWidth * 0.01f;
                iFeatherCenter = (Int32)(iEdgeWidth * fOffset);
                iScanwidth = iEdgeWidth - iFeatherCenter;
                }

            // Computed before any cell changes, so Low, Middle and High describe the map as it was
            // on entry.
            fFillValue = GetFillStyleFillValue(cDatamap, eFillStyle, fCustomFillValue);

            Int32 iWidth = cDatamap.Width;
            Int32 iLength = cDatamap.Length;
            Single[][] fArray = cDatamap.Array;

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 25);

            // When the feather covers the whole edge, iScanwidth is 0 and all four solid-band
            // passes are skipped.
            if (iScanwidth > 0)
                {
                y = 0;
                for (iLine = 0; iLine < iScanwidth; iLine++)
                    {
                    for (x = 0; x < iWidth; x++)
                        {
                        fArray[y + iLine][x] = fFillValue;
                        }
                    }
                }

            if (iScanwidth > 0)
                {
                // The bottom band starts iScanwidth rows before the end, so rows
                // iLength-iScanwidth through iLength-1 are filled.
                y = iLength - (iScanwidth);
                for (iLine = 0; iLine < iScanwidth; iLine++)
                    {
                    for (x = 0; x < iWidth; x++)
                        {
                        fArray[y + iLine][x] = fFillValue;
                        }
                    }
                }
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 50);

            if (iScanwidth > 0)
                {
                x = 0;
                for (iLine = 0; iLine < iScanwidth; iLine++)
                    {
                    // The side bands cover only the rows between the top and bottom bands, because
                    // the full-width passes have already filled the corners.
                    for (y = iScanwidth; y < (iLength - iScanwidth); y++)
                        {
                        fArray[y][x + iLine] = fFillValue;
                        }
                    }
                }

            if (iScanwidth > 0)
                {
                x = iWidth - (iScanwidth);
                for (iLine = 0; iLine < iScanwidth; iLine++)
                    {
                    for (y = iScanwidth; y < (iLength - iScanwidth); y++)
                        {
                        fArray[y][x + iLine] = fFillValue;
                        }
                    }
                }
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75);

            // When iFeatherCenter is 0 this float division yields infinity rather than throwing;
            // the value then goes unused because the loop below is skipped.
            Single fDoffset = (1.0f / iFeatherCenter);
            // The weight starts at one step, 1/iFeatherCenter, for the ring next to the solid band
            // and rises by that step per ring; with 5 rings the weights are 0.2, 0.4, 0.6, 0.8 and
            // 1.0, so the innermost ring keeps its own values.
            fOffset = fDoffset;
            if (iFeatherCenter > 0)
                {
                for (iStep = 0; iStep < iFeatherCenter; iStep++)
                    {
                    // Ring iStep lies iScanwidth+iStep cells in from each edge, and its top and
                    // bottom rows span the ring's full width.
                    y = iScanwidth + iStep;
                    for (x = iScanwidth + iStep; x < (iWidth - iScanwidth - iStep); x++)
                        {
                        fValue = fArray[y][x];
                        fValue = GetPercentValueBetweenFlatAndDatamap(fFillValue, fValue, fOffset);
                        fArray[y][x] = fValue;
                        }

                    y = iLength - 1 - iScanwidth - iStep;
                    for (x = iScanwidth + iStep; x < (iWidth - iScanwidth - iStep); x++)
                        {
                        fValue = fArray[y][x];
                        fValue = GetPercentValueBetweenFlatAndDatamap(fFillValue, fValue, fOffset);
                        fArray[y][x] = fValue;
                        }

                    x = iScanwidth + iStep;
                    // Side columns start one row lower and stop one row earlier because the top
                    // and bottom rows of this ring have already blended those corner cells, so
                    // each cell is blended once per ring.
                    for (y = iScanwidth + iStep + 1; y < (iLength - iScanwidth - iStep - 1); y++)
                        {
                        fValue = fArray[y][x];
                        fValue = GetPercentValueBetweenFlatAndDatamap(fFillValue, fValue, fOffset);
                        fArray[y][x] = fValue;
                        }

                    x = iWidth - 1 - iScanwidth - iStep;
                    for (y = iScanwidth + iStep + 1; y < (iLength - iScanwidth - iStep - 1); y++)
                        {
                        fValue = fArray[y][x];
                        fValue = GetPercentValueBetweenFlatAndDatamap(fFillValue, fValue, fOffset);
                        fArray[y][x] = fValue;
                        }

                    fOffset += fDoffset;
                    }
                }
            // Passes the value of FEATHERWIDTH_MAXIMUM, which is 100, as the final percentage.
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, FlattenEdges.FEATHERWIDTH_MAXIMUM);

            cDatamap.CalculateProperties();
            return true;
            }

        // ----------------------------------------------------------------
        // Public Methods
        // ----------------------------------------------------------------
        public Single GetFillStyleFillValue(Datamap cDatamap, EFillStyle eFillStyle, Single fCustomFillValue)
            {
            if (Datamap.IsNullOrEmpty(cDatamap))
                return 0;

            if ((Int32)eFillStyle < 0) eFillStyle = EFillStyle.Minimum;
            if ((Int32)eFillStyle > (Int32)EFillStyle.Custom) eFillStyle = EFillStyle.Custom;

            if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM) fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
            if (fCustomFillValue > FlattenEdges.CUSTOMFILLVALUE_MAXIMUM) fCustomFillValue = FlattenEdges.CUSTOMFILLVALUE_MAXIMUM;

            // Same mapping as FillRegion's method but without a Void style: the fixed values 0, 50
            // and 100, the map's own Low, Middle and High, or the clamped custom value.
            switch (eFillStyle)
                {
                case EFillStyle.Minimum:
                    return 0;

                case EFillStyle.Center:
                    return FlattenEdges.CUSTOMFILLVALUE_DEFAULT;

                case EFillStyle.Maximum:
                    return FlattenEdges.CUSTOMFILLVALUE_MAXIMUM;

                case EFillStyle.Low:
                    return cDatamap.Low;

                case EFillStyle.Middle:
                    return cDatamap.Middle;

                case EFillStyle.High:
                    return cDatamap.High;

                case EFillStyle.Custom:
                    return fCustomFillValue;

                default:
                    return 0;
                }
            }
        /// <summary>
        /// The edge width is capped at half the smaller dimension, rounded, and never more than 256.
        /// </summary>
        public static Int32 GetEdgeWidthMaximum(Datamap cDatamap)
            {
            // A 100 by 60 map gives 30, while a 1000 by 800 map gives 400, which the next line
            // reduces to 256.
            Int32 iValue = Numberx.IntDivideWithRounding(Math.Min(cDatamap.Width, cDatamap.Length), 2);
            if (iValue > FlattenEdges.EDGEWIDTH_MAXIMUM) iValue = FlattenEdges.EDGEWIDTH_MAXIMUM;
            return iValue;
            }

        // ----------------------------------------------------------------
        // Private Methods
        // ----------------------------------------------------------------
        private Single GetPercentValueBetweenFlatAndDatamap(Single flatAltitude, Single datamapAltitude, Single percent)
            {
            // Equal values need no blend; otherwise both branches return flat + (datamap - flat) *
            // percent. For example, flat 10, datamap 30 and percent 0.2 give 14, and flat 30,
            // datamap 10 give 10 + 20 * 0.8 = 26. A percent of 0 keeps the flat value and 1 keeps
            // the datamap value.
            if (flatAltitude == datamapAltitude)
                return flatAltitude;

            Single fRange;
            Single fMinimum;

            if (flatAltitude < datamapAltitude)
                {
                fMinimum = flatAltitude;
                fRange = datamapAltitude - flatAltitude;
                }
            else
                {
                fMinimum = datamapAltitude;
                fRange = flatAltitude - datamapAltitude;
                percent = 1 - percent;
                }

            fRange *= percent;
            fRange += fMinimum;
            return fRange;
            }
        }
    }
