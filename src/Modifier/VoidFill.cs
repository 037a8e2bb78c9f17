/*
 * Fills void cells in a height grid. A void is any cell at or below a chosen void value. Execute
 * picks one of several strategies: replacing voids with a constant or a grid statistic, replacing
 * them with sea level, masked blur or smooth blends, an eight-direction neighbour average, row and
 * column linear interpolation, or heights taken from a proxy grid or file. Execute first counts
 * the voids and, in the same pass, gathers the lowest, middle and highest non-void heights. It
 * then dispatches to the chosen fill, logs the count and recalculates the grid's properties. The
 * eight-direction fill passes each direction's result through static fields: the scan calls write
 * them, then GetCount and GetAverage read them, so these calls must run in that order for each
 * cell. A separate VoidFix step turns no-data flags, and sharp jumps along a row, into the void
 * value so that a later fill can repair them.
 */
using System;
using System.IO;
using System.Reflection;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.FileFormats.Dem;
using QUAMERA.HMES.LibTIF;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.GIS;
using QUAMERA.HMES.EventLog;
using Common = QUAMERA.HMES.GIS.Common;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Holds no per-instance data. Its only fields are the static direction heights written during
    /// FillHoles, and every instance shares those.
    /// </summary>
    class VoidFill
    {
        #region Constants

        /// <summary>
        /// Enum values are list positions. VoidFillTypeList and VoidFillTypeListEx hold display
        /// names in this same order, so a list index can be cast straight to this enum. Custom, at
        /// 13, appears only in VoidFillTypeListEx.
        /// </summary>
        public enum EVoidFillType
        {
            Minimum         = 0,
            Center          = 1,
            Maximum         = 2,
            Low             = 3,
            Middle          = 4,
            High            = 5,
            SeaLevel        = 6,
            BlendEdge       = 7,
            FillHoles       = 8,
            Lerp1H          = 9,
            Lerp2HV         = 10,
            LerpSmooth      = 11,
            Proxy           = 12,
            Custom          = 13
        }

        /// <summary>
        /// Bounds for the void threshold. With the default of 0, only cells at or below 0 count as
        /// voids in every method that takes fVoidValue.
        /// </summary>
        public const float                  VOIDVALUE_MINIMUM                   =   0;
        public const float                  VOIDVALUE_MAXIMUM                   = 100;
        public const float                  VOIDVALUE_DEFAULT                   =   0;

        /// <summary>
        /// Bounds for the value that the Custom fill type writes into every void cell through
        /// Replace.
        /// </summary>
        public const float                  CUSTOMFILLVALUE_MINIMUM             =   0;
        public const float                  CUSTOMFILLVALUE_MAXIMUM             = 100;
        public const float                  CUSTOMFILLVALUE_DEFAULT             =   0;

        public const EVoidFillType          VOIDFILLTYPE_MINIMUM                = EVoidFillType.Minimum;
        public const EVoidFillType          VOIDFILLTYPE_MAXIMUM                = EVoidFillType.Custom;
        public const EVoidFillType          VOIDFILLTYPE_DEFAULT                = EVoidFillType.FillHoles;
        /// <summary>
        /// Equals the number of entries in VoidFillTypeList (13), which leaves out Custom. The enum
        /// itself has 14 members.
        /// </summary>
        public const int                    VOIDFILLTYPE_COUNT                  =             13;

        /// <summary>
        /// Entries run in enum order from Minimum to Proxy, so entry i is the display name of
        /// (EVoidFillType)i for i from 0 to 12.
        /// </summary>
        public static string[]              VoidFillTypeList                    = new string[] {Resources.z_FillType_Minimum,
                                                                                                Resources.z_FillType_Center,
                                                                                                Resources.z_FillType_Maximum,
                                                                                                Resources.z_FillType_Low,
                                                                                                Resources.z_FillType_Middle,
                                                                                                Resources.z_FillType_High,
                                                                                                "Sea level",
                                                                                                Resources.z_FillType_BlendEdge,
                                                                                                Resources.z_FillType_FillHoles,
                                                                                                Resources.z_FillType_Lerp1H,
                                                                                                Resources.z_FillType_Lerp2HV,
                                                                                                Resources.z_FillType_LerpSmooth,
                                                                                                Resources.z_FillType_Proxy};

        /// <summary>
        /// Same entries as VoidFillTypeList plus Custom at index 13, giving one name for every enum
        /// member.
        /// </summary>
        public static string[]              VoidFillTypeListEx                  = new string[] {Resources.z_FillType_Minimum,
                                                                                                Resources.z_FillType_Center,
                                                                                                Resources.z_FillType_Maximum,
                                                                                                Resources.z_FillType_Low,
                                                                                                Resources.z_FillType_Middle,
                                                                                                Resources.z_FillType_High,
                                                                                                "Sea level",
                                                                                                Resources.z_FillType_BlendEdge,
                                                                                                Resources.z_FillType_FillHoles,
                                                                                                Resources.z_FillType_Lerp1H,
                                                                                                Resources.z_FillType_Lerp2HV,
                                                                                                Resources.z_FillType_LerpSmooth,
                                                                                                Resources.z_FillType_Proxy,
                                                                                                Resources.z_FillType_Custom};

        /// <summary>
        /// FillHoles clamps its scan distance to this range. For example, a requested distance of 0
        /// becomes 1, and 250 becomes 100.
        /// </summary>
        public const int                    FILLHOLES_SCANDISTANCE_MINIMUM      =   1;
        public const int                    FILLHOLES_SCANDISTANCE_MAXIMUM      = 100;
        public const int                    FILLHOLES_SCANDISTANCE_DEFAULT      =  50;

        #endregion
        #region Declarations

        /// <summary>
        /// Each field holds the nearest non-void height found by the most recent scan in its
        /// direction. When the scan found nothing or could not move, the field holds
        /// VOIDFIX_VALUE_MINIMUM (float.MinValue). GetCount and GetAverage treat any value above
        /// that sentinel as found.
        /// </summary>
        static float                        m_fHeightN;
        static float                        m_fHeightNE;
        static float                        m_fHeightE;
        static float                        m_fHeightSE;
        static float                        m_fHeightS;
        static float                        m_fHeightSW;
        static float                        m_fHeightW;
        static float                        m_fHeightNW;

        #endregion
        #region Accessors
    
        /// <summary>
        /// Same as the full overload, but the FillHoles scan distance is taken from the modifier
        /// settings instead of from the caller.
        /// </summary>
        public bool Execute(Datamap cDatamap, EVoidFillType eVoidFillType, float fVoidValue, float fCustomFillValue, string zVoidProxyFilespec)
        {
            return (Execute(cDatamap, eVoidFillType, fVoidValue, fCustomFillValue, Settings.Modifiers.VoidFillFillHolesDistance, zVoidProxyFilespec));
        }


        /// <summary>
        /// Returns false only for a null or empty grid. Returns true without changing anything when
        /// there are no voids, and true after running the chosen fill otherwise. The void test is
        /// inclusive: a cell equal to fVoidValue is a void.
        /// </summary>
        public bool Execute(Datamap cDatamap, EVoidFillType eVoidFillType, float fVoidValue, float fCustomFillValue, int iFillHolesDistance, string zVoidProxyFilespec)
        {
            float                           fLow;
            float                           fMiddle;
            float                           fHigh;
            float                           fEditorSeaLevel;
            long                            lVoidCount;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            // One pass yields the void count plus fLow and fHigh, taken over non-void cells only,
            // with fMiddle halfway between them. For example, non-void heights of 10, 40 and 70
            // give fLow 10, fMiddle 40 and fHigh 70. These values feed the Low, Middle, High and
            // BlendEdge cases.
            lVoidCount = GetVoidCount(cDatamap, fVoidValue, out fLow, out fMiddle, out fHigh);
            
            // With nothing to fill, the log entry, the property recalculation and the VoidsFilled
            // flag are all skipped.
            if (0 == lVoidCount)
            {
                return (true);
            }

            switch (eVoidFillType)
            {
                // Minimum, Center and Maximum write the fixed heights 0, 50 and 100, which match
                // the VOIDVALUE bounds. They do not depend on this grid's data.
                case EVoidFillType.Minimum:
                {
                    Replace(cDatamap, fVoidValue, 0);

                    break;
                }

                case EVoidFillType.Center:
                {
                    Replace(cDatamap, fVoidValue, 50);

                    break;
                }

                case EVoidFillType.Maximum:
                {
                    Replace(cDatamap, fVoidValue, 100);

                    break;
                }

                // Low, Middle and High use the statistics just measured over this grid's non-void
                // cells, so the fill comes from the grid's own height range.
                case EVoidFillType.Low:
                {
                    Replace(cDatamap, fVoidValue, fLow);

                    break;
                }

                case EVoidFillType.Middle:
                {
                    Replace(cDatamap, fVoidValue, fMiddle);

                    break;
                }

                case EVoidFillType.High:
                {
                    Replace(cDatamap, fVoidValue, fHigh);

                    break;
                }

                case EVoidFillType.SeaLevel:
                {
                    // Sea level is read from the shared editor setting when the fill runs, not
                    // when the fill type is chosen.
                    fEditorSeaLevel = Common.GetEditorSeaLevel();

                    Replace(cDatamap, fVoidValue, fEditorSeaLevel);

                    break;
                }

                case EVoidFillType.BlendEdge:
                {
                    // BlendEdge first flattens voids to fLow, the lowest non-void height, then
                    // blurs the area around them.
                    BlendEdge(cDatamap, fVoidValue, fLow);

                    break;
                }

                case EVoidFillType.FillHoles:
                {
                    // FillHoles clamps iFillHolesDistance itself, so an out-of-range setting is
                    // accepted here.
                    FillHoles(cDatamap, fVoidValue, iFillHolesDistance);

                    break;
                }

                case EVoidFillType.Lerp1H:
                {
                    Lerp1H(cDatamap, fVoidValue);

                    break;
                }

                case EVoidFillType.Lerp2HV:
                {
                    Lerp2HV(cDatamap, fVoidValue);

                    break;
                }

                case EVoidFillType.LerpSmooth:
                {
                    LerpSmooth(cDatamap, fVoidValue);

                    break;
                }

                case EVoidFillType.Proxy:
                {
                    // Proxy returns false before touching cDatamap when the file is missing, has
                    // an unsupported extension or fails to load, so the grid keeps its voids in
                    // those cases.
                    Proxy(cDatamap, zVoidProxyFilespec, fVoidValue);

                    break;
                }

                case EVoidFillType.Custom:
                {
                    // Custom behaves like the constant fills but writes the caller's value.
                    Replace(cDatamap, fVoidValue, fCustomFillValue);
                    
                    break;
                }
            }

            // Logs the void count measured before filling. Because lVoidCount is nonzero here, the
            // "#,#" format always prints digits with thousands grouping; for example, 12345 prints
            // as "12,345".
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zModify_VoidFill_EventLog_VoidCountFilled + ": " + lVoidCount.ToString("#,#"));

            // Recalculated here even though most fills already do so. Fills such as Proxy do not,
            // so this call makes sure the grid statistics reflect the new heights.
            cDatamap.CalculateProperties();

            // The shared VoidsFilled flag is set whenever at least one void existed. The return
            // value of the chosen fill is not consulted.
            Common.VoidsFilled = true;

            return (true);
        }


        /// <summary>
        /// Returns the one value a constant-style fill type writes. Minimum, Center and Maximum
        /// give 0, 50 and 100. Low, Middle and High give the datamap's stored Low, Middle and High
        /// properties. SeaLevel gives the editor sea level, and Custom gives the caller's value.
        /// Types that compute a value per cell have no single value and fall through to 0.
        /// </summary>
        public float GetFillTypeFillValue(Datamap cDatamap, EVoidFillType eVoidFillType, float fCustomFillValue)
        {
            float                           fLow;
            float                           fMiddle;
            float                           fHigh;

            GetVoidCount(cDatamap, VOIDVALUE_MINIMUM, out fLow, out fMiddle, out fHigh);
            
            switch (eVoidFillType)
            {
                case EVoidFillType.Minimum:
                {
                    return (0);
                }

                case EVoidFillType.Center:
                {
                    return (50);
                }

                case EVoidFillType.Maximum:
                {
                    return (100);
                }

                case EVoidFillType.Low:
                {
                    return (cDatamap.Low);
                }

                case EVoidFillType.Middle:
                {
                    return (cDatamap.Middle);
                }

                case EVoidFillType.High:
                {
                    return (cDatamap.High);
                }

                case EVoidFillType.SeaLevel:
                {
                    return (Common.GetEditorSeaLevel());
                }

                // BlendEdge, FillHoles, the three interpolation types and Proxy compute their fill
                // per cell, so each breaks out to the final return of 0.
                case EVoidFillType.BlendEdge:
                {

                    break;
                }

                case EVoidFillType.FillHoles:
                {

                    break;
                }

                case EVoidFillType.Lerp1H:
                {

                    break;
                }

                case EVoidFillType.Lerp2HV:
                {

                    break;
                }

                case EVoidFillType.LerpSmooth:
                {

                    break;
                }

                case EVoidFillType.Proxy:
                {

                    break;
                }

                case EVoidFillType.Custom:
                {
                    return (fCustomFillValue);
                }
            }

            // Reached by the per-cell types and by any integer outside the enum's named values.
            return (0);
        }


        /// <summary>
        /// Fills voids with fLow, then blends a Gaussian-blurred copy of the grid back in. The
        /// blend is weighted by a mask that covers the voids plus a soft band around them, so
        /// filled areas and their rims are smoothed while distant cells keep their heights. Returns
        /// false if the mask cannot be built or the clone fails.
        /// </summary>
        public bool BlendEdge(Datamap cDatamap, float fVoidValue, float fLow)
        {
            Blur                            cBlur;
            Dilate                          cDilate;
            Smooth                          cSmooth;
            Datamap                         cBlurred;
            Datamap                         cMask;

            cBlur = new Blur();
            cDilate = new Dilate();
            cSmooth = new Smooth();

            // The mask is 100 on void cells and 0 elsewhere; it must be built before Replace
            // removes the voids.
            cMask = VoidToMask(cDatamap, fVoidValue);

            if (Datamap.IsNullOrEmpty(cMask))
            {
                return (false);
            }

            // Dilation grows the void region outward. The 5x5 Gaussian smooth then softens its
            // edge, so the mask ramps from 100 inside the voids down to 0 some cells away. That
            // ramp becomes the per-cell blend weight.
            cDilate.Execute(cMask, 5, 5, null);

            cSmooth.Execute(cMask, Smooth.ESmoothStyle.Gaussian, Smooth.EEdgeStyle.Extend, Smooth.ESmoothSize.Size5x5, 100, 1, null);

            // Voids are flattened to fLow before cloning so that the blur averages real heights,
            // not void values. If Clone then fails, the grid keeps this flat fill.
            Replace(cDatamap, fVoidValue, fLow);

            cBlurred = new Datamap();
            
            if (!cBlurred.Clone(cDatamap))
            {
                return (false);
            }

            // Only the copy is blurred. cDatamap keeps the unblurred heights so that VoidMaskBlend
            // can mix the two.
            cBlur.Execute(cBlurred, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, 128, 100, 1, null);

            // Each cell becomes original * (1 - m/100) + blurred * (m/100). Void cells, where m is
            // 100, take the blurred value; cells outside the grown mask keep their own; the band
            // between them mixes the two.
            VoidMaskBlend(cDatamap, cBlurred, cMask);

            cDatamap.CalculateProperties();

            // The mask and the blurred copy are released only on this success path.
            cMask.Release(); cMask = null;
            cBlurred.Release(); cBlurred = null;

            return (true);
        }

        
        /// <summary>
        /// Visits void cells in row-major order. Each one gets the average of the nearest non-void
        /// heights found in up to eight directions within iScanDistance. Results are written in
        /// place, so cells filled earlier (above or to the left) can be sources for later cells in
        /// the same pass. A void with no source in any direction stays void. Returns false only for
        /// a null or empty grid.
        /// </summary>
        public bool FillHoles(Datamap cDatamap, float fVoidValue, int iScanDistance)
        {
            int                             x;
            int                             y;
            int                             iCount;
            float                           fAltitude;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (iScanDistance < FILLHOLES_SCANDISTANCE_MINIMUM)
            {
                iScanDistance = FILLHOLES_SCANDISTANCE_MINIMUM;
            }

            if (iScanDistance > FILLHOLES_SCANDISTANCE_MAXIMUM)
            {
                iScanDistance = FILLHOLES_SCANDISTANCE_MAXIMUM;
            }

            for (y = 0; y < cDatamap.Length; y++)
            {
                for (x = 0; x < cDatamap.Width; x++)
                {
                    fAltitude = cDatamap.Array[y][x];
                    
                    // Only void cells are scanned; non-void cells are never changed by this
                    // method.
                    if (fAltitude <= fVoidValue)
                    {
                        // All eight scans must run before GetCount and GetAverage, because the
                        // results pass only through the static fields. Each scan resets its own
                        // field first, so no height carries over from the previous cell.
                        GetHeightN(cDatamap, x, y, fVoidValue, iScanDistance);
                        GetHeightNE(cDatamap, x, y, fVoidValue, iScanDistance);
                        GetHeightE(cDatamap, x, y, fVoidValue, iScanDistance);
                        GetHeightSE(cDatamap, x, y, fVoidValue, iScanDistance);
                        GetHeightS(cDatamap, x, y, fVoidValue, iScanDistance);
                        GetHeightSW(cDatamap, x, y, fVoidValue, iScanDistance);
                        GetHeightW(cDatamap, x, y, fVoidValue, iScanDistance);
                        GetHeightNW(cDatamap, x, y, fVoidValue, iScanDistance);

                        // A count of zero means no non-void height lay within reach in any
                        // direction. The cell is then left untouched, which also keeps GetAverage
                        // from dividing by zero.
                        iCount = GetCount();
                        
                        if (iCount > 0)
                        {
                            // For example, if N found 10, E found 20 and S found 30 and the other
                            // five found nothing, the count is 3 and the cell becomes 20.
                            cDatamap.Array[y][x] = GetAverage(iCount);
                        }
                   }
                }
            }

            // Recalculates statistics such as Low and High, because in-place filling has changed
            // the height range.
            cDatamap.CalculateProperties();

            return (true);
        }

        /// <summary>
        /// Walks up the column from the cell itself to iScanDistance rows above, inclusive, and
        /// stops at the first value above fVoidValue. For example, iY 80 with distance 50 checks
        /// rows 80 down to 30, which is 51 cells. iY 3 checks rows 3 down to 0. Row 0 has nothing
        /// above it, so the scan returns immediately with the sentinel.
        /// </summary>
        private void GetHeightN(Datamap cDatamap, int iX, int iY, float fVoidValue, int iScanDistance)
        {
            int                             i;
            int                             iTop;
            int                             iBottom;

            // The sentinel is set first, so every early return and every unsuccessful scan reports
            // "not found".
            m_fHeightN = VOIDFIX_VALUE_MINIMUM;

            if (0 == iY)
            {
                return;
            }

            iTop = iY;

            // Clamped to row 0 so the walk never indexes above the grid.
            iBottom = iY - iScanDistance;
            
            if (iBottom < 0)
            {
                iBottom = 0;
            }

            for (i = iTop; i >= iBottom; i--)
            {
                if (cDatamap.Array[i][iX] > fVoidValue)
                {
                    m_fHeightN = cDatamap.Array[i][iX];
                    
                    return;
                }
            }
        }

        /// <summary>
        /// Walks diagonally up and to the right. iDistance is the smallest of the scan distance,
        /// the rows above (iY) and the columns to the right (Width - 1 - iX). The do-while starts
        /// on the cell itself and checks iDistance cells, so the farthest diagonal step reached is
        /// iDistance - 1. For example, iY 2, iX 5, width 10 and distance 50 give iDistance 2, which
        /// checks (row 2, column 5) and (row 1, column 6).
        /// </summary>
        private void GetHeightNE(Datamap cDatamap, int iX, int iY, float fVoidValue, int iScanDistance)
        {
            int                             iDistance;
            int                             iDistanceY;
            int                             iDistanceX;

            m_fHeightNE = VOIDFIX_VALUE_MINIMUM;

            if (0 == iY)
            {
                return;
            }

            // A cell in the last column has no up-right neighbour, so the scan reports not found.
            if (iX == cDatamap.Width - 1)
            {
                return;
            }

            iDistance = iScanDistance;
            
            if (iDistance > iY)
            {
                iDistance = iY;
            }

            iDistanceY = iScanDistance;
            
            if (iDistanceY > cDatamap.Width - 1 - iX)
            {
                iDistanceY = cDatamap.Width - 1 - iX;
            }

            if (iDistanceY < iDistance)
            {
                iDistance = iDistanceY;
            }

            // In this walk, iDistanceX carries the row index and iDistanceY the column index. Each
            // step decrements the row and increments the column.
            iDistanceX = iY;
            
            iDistanceY = iX;
            
            do
            {
                if (cDatamap.Array[iDistanceX][iDistanceY] > fVoidValue)
                {
                    m_fHeightNE = cDatamap.Array[iDistanceX][iDistanceY];
                    
                    return;
                }

                iDistanceX--;

                iDistanceY++;

                iDistance--;
            }
            while (iDistance > 0);
        }

        /// <summary>
        /// Walks right from the cell itself for iScanDistance columns; the end bound is exclusive
        /// and clamped to Width. For example, iX 10 with distance 5 checks columns 10 to 14, and iX
        /// 97 in a width of 100 checks 97 to 99. The last column returns at once.
        /// </summary>
        private void GetHeightE(Datamap cDatamap, int iX, int iY, float fVoidValue, int iScanDistance)
        {
            int                             i;
            int                             iLeft;
            int                             iRight;

            m_fHeightE = VOIDFIX_VALUE_MINIMUM;

            if (iX == cDatamap.Width - 1)
            {
                return;
            }

            iLeft = iX;

            iRight = iX + iScanDistance;
            
            if (iRight > cDatamap.Width)
            {
                iRight = cDatamap.Width;
            }

            for (i = iLeft; i < iRight; i++)
            {
                if (cDatamap.Array[iY][i] > fVoidValue)
                {
                    m_fHeightE = cDatamap.Array[iY][i];
                    
                    return;
                }
            }
        }

        /// <summary>
        /// Walks diagonally down and to the right. The walk is limited by the scan distance, the
        /// rows below (Length - 1 - iY) and the columns to the right, and is counted from the cell
        /// itself as in the up-right scan. The last row or last column returns not found
        /// immediately.
        /// </summary>
        private void GetHeightSE(Datamap cDatamap, int iX, int iY, float fVoidValue, int iScanDistance)
        {
            int                             iDistance;
            int                             iDistanceY;
            int                             iDistanceX;

            m_fHeightSE = VOIDFIX_VALUE_MINIMUM;

            if (iY == cDatamap.Length - 1)
            {
                return;
            }

            if (iX == cDatamap.Width - 1)
            {
                return;
            }

            iDistance = iScanDistance;
            
            if (iDistance > cDatamap.Length - 1 - iY)
            {
                iDistance = cDatamap.Length - 1 - iY;
            }

            iDistanceY = iScanDistance;
            
            if (iDistanceY > cDatamap.Width - 1 - iX)
            {
                iDistanceY = cDatamap.Width - 1 - iX;
            }

            if (iDistanceY < iDistance)
            {
                iDistance = iDistanceY;
            }

            // Row index in iDistanceX and column index in iDistanceY both increase by one per
            // step.
            iDistanceX = iY;
            
            iDistanceY = iX;
            
            do
            {
                if (cDatamap.Array[iDistanceX][iDistanceY] > fVoidValue)
                {
                    m_fHeightSE = cDatamap.Array[iDistanceX][iDistanceY];
                    
                    return;
                }

                iDistanceX++;

                iDistanceY++;

                iDistance--;
            }
            while (iDistance > 0);
        }

        /// <summary>
        /// Walks down from the cell itself for iScanDistance rows; the end bound is exclusive and
        /// clamped to Length. For example, iY 10 with distance 5 checks rows 10 to 14. The last row
        /// returns at once.
        /// </summary>
        private void GetHeightS(Datamap cDatamap, int iX, int iY, float fVoidValue, int iScanDistance)
        {
            int                             i;
            int                             iTop;
            int                             iBottom;

            m_fHeightS = VOIDFIX_VALUE_MINIMUM;

            if (iY == cDatamap.Length - 1)
            {
                return;
            }

            iTop = iY;

            iBottom = iY + iScanDistance;
            
            if (iBottom > cDatamap.Length)
            {
                iBottom = cDatamap.Length;
            }

            for (i = iTop; i < iBottom; i++)
            {
                if (cDatamap.Array[i][iX] > fVoidValue)
                {
                    m_fHeightS = cDatamap.Array[i][iX];
                    
                    return;
                }
            }
        }

        /// <summary>
        /// Walks diagonally down and to the left. The walk is limited by the scan distance, the
        /// rows below and the columns to the left (iX), counting the cell itself as the first
        /// check. The last row or first column returns not found immediately.
        /// </summary>
        private void GetHeightSW(Datamap cDatamap, int iX, int iY, float fVoidValue, int iScanDistance)
        {
            int                             iDistance;
            int                             iDistanceY;
            int                             iDistanceX;

            m_fHeightSW = VOIDFIX_VALUE_MINIMUM;

            if (iY == cDatamap.Length - 1)
            {
                return;
            }

            if (iX == 0)
            {
                return;
            }

            iDistance = iScanDistance;
            
            if (iDistance > cDatamap.Length - 1 - iY)
            {
                iDistance = cDatamap.Length - 1 - iY;
            }

            iDistanceY = iScanDistance;
            
            if (iDistanceY > iX)
            {
                iDistanceY = iX;
            }

            if (iDistanceY < iDistance)
            {
                iDistance = iDistanceY;
            }

            // The row index rises and the column index falls by one per step.
            iDistanceX = iY;
            
            iDistanceY = iX;
            
            do
            {
                if (cDatamap.Array[iDistanceX][iDistanceY] > fVoidValue)
                {
                    m_fHeightSW = cDatamap.Array[iDistanceX][iDistanceY];
                    
                    return;
                }

                iDistanceX++;

                iDistanceY--;

                iDistance--;
            }
            while (iDistance > 0);
        }

        /// <summary>
        /// Walks left from the cell itself to iScanDistance columns away, inclusive, clamped at
        /// column 0. For example, iX 60 with distance 50 checks columns 60 down to 10. Column 0
        /// returns at once.
        /// </summary>
        private void GetHeightW(Datamap cDatamap, int iX, int iY, float fVoidValue, int iScanDistance)
        {
            int                             i;
            int                             iLeft;
            int                             iRight;

            m_fHeightW = VOIDFIX_VALUE_MINIMUM;

            if (0 == iX)
            {
                return;
            }

            iLeft = iX;

            iRight = iX - iScanDistance;
            
            if (iRight < 0)
            {
                iRight = 0;
            }

            for (i = iLeft; i >= iRight; i--)
            {
                if (cDatamap.Array[iY][i] > fVoidValue)
                {
                    m_fHeightW = cDatamap.Array[iY][i];
                    
                    return;
                }
            }
        }

        /// <summary>
        /// Walks diagonally up and to the left. The walk is limited by the scan distance, iY and
        /// iX, and starts on the cell itself. The first row or first column returns not found
        /// immediately.
        /// </summary>
        private void GetHeightNW(Datamap cDatamap, int iX, int iY, float fVoidValue, int iScanDistance)
        {
            int                             iDistance;
            int                             iDistanceY;
            int                             iDistanceX;

            m_fHeightNW = VOIDFIX_VALUE_MINIMUM;

            if (0 == iY)
            {
                return;
            }

            if (0 == iX)
            {
                return;
            }

            iDistance = iScanDistance;
            
            if (iDistance > iY)
            {
                iDistance = iY;
            }

            iDistanceY = iScanDistance;
            
            if (iDistanceY > iX)
            {
                iDistanceY = iX;
            }

            if (iDistanceY < iDistance)
            {
                iDistance = iDistanceY;
            }

            // Row and column indexes both fall by one per step.
            iDistanceX = iY;
            
            iDistanceY = iX;
            
            do
            {
                if (cDatamap.Array[iDistanceX][iDistanceY] > fVoidValue)
                {
                    m_fHeightNW = cDatamap.Array[iDistanceX][iDistanceY];
                    
                    return;
                }

                iDistanceX--;

                iDistanceY--;

                iDistance--;
            }
            while (iDistance > 0);
        }

        /// <summary>
        /// Counts the directions whose field is above the float.MinValue sentinel. Any found height
        /// qualifies because it had to exceed fVoidValue, which cannot be below float.MinValue. The
        /// result ranges from 0 to 8.
        /// </summary>
        private int GetCount()
        {
            int                             iCount;
            
            iCount = 0;

            if (m_fHeightN > VOIDFIX_VALUE_MINIMUM)
            {
                iCount++;
            }

            if (m_fHeightNE > VOIDFIX_VALUE_MINIMUM)
            {
                iCount++;
            }

            if (m_fHeightE > VOIDFIX_VALUE_MINIMUM)
            {
                iCount++;
            }

            if (m_fHeightSE > VOIDFIX_VALUE_MINIMUM)
            {
                iCount++;
            }

            if (m_fHeightS > VOIDFIX_VALUE_MINIMUM)
            {
                iCount++;
            }

            if (m_fHeightSW > VOIDFIX_VALUE_MINIMUM)
            {
                iCount++;
            }

            if (m_fHeightW > VOIDFIX_VALUE_MINIMUM)
            {
                iCount++;
            }

            if (m_fHeightNW > VOIDFIX_VALUE_MINIMUM)
            {
                iCount++;
            }

            return (iCount);
        }

        /// <summary>
        /// Sums the found direction heights, using the same sentinel test as GetCount, and divides
        /// by iCount. The caller must pass GetCount's result for the same scans and must skip this
        /// call when that result is 0.
        /// </summary>
        private float GetAverage(int iCount)
        {
            float                           fHeight;
            
            fHeight = 0;

            if (m_fHeightN > VOIDFIX_VALUE_MINIMUM)
            {
                fHeight += m_fHeightN;
            }

            if (m_fHeightNE > VOIDFIX_VALUE_MINIMUM)
            {
                fHeight += m_fHeightNE;
            }

            if (m_fHeightE > VOIDFIX_VALUE_MINIMUM)
            {
                fHeight += m_fHeightE;
            }

            if (m_fHeightSE > VOIDFIX_VALUE_MINIMUM)
            {
                fHeight += m_fHeightSE;
            }

            if (m_fHeightS > VOIDFIX_VALUE_MINIMUM)
            {
                fHeight += m_fHeightS;
            }

            if (m_fHeightSW > VOIDFIX_VALUE_MINIMUM)
            {
                fHeight += m_fHeightSW;
            }

            if (m_fHeightW > VOIDFIX_VALUE_MINIMUM)
            {
                fHeight += m_fHeightW;
            }

            if (m_fHeightNW > VOIDFIX_VALUE_MINIMUM)
            {
                fHeight += m_fHeightNW;
            }

            fHeight /= iCount;

            return (fHeight);
        }

        /// <summary>
        /// Counts cells at or below fVoidValue. A null or empty grid counts as 0. The long counter
        /// holds counts beyond the int range for very large grids.
        /// </summary>
        public long GetVoidCount(Datamap cDatamap, float fVoidValue)
        {
            int                             x;
            int                             y;
            int                             iWidth;
            int                             iLength;
            float[][]                       faArray;
            long                            lVoidCount;

            lVoidCount = 0;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (0);
            }

            iWidth = cDatamap.Width;
            
            iLength = cDatamap.Length;
            
            faArray = cDatamap.Array;

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    if (faArray[y][x] <= fVoidValue)
                    {
                        lVoidCount++;
                    }
                }
            }
            
            return (lVoidCount);
        }

        /// <summary>
        /// Counts voids the same way and also reports the lowest and highest non-void heights. If
        /// every cell is a void, fLow stays at float.MaxValue and fHigh at float.MinValue. On a
        /// null or empty grid, the method returns 0 with those sentinels and fMiddle 0.
        /// </summary>
        public long GetVoidCount(Datamap cDatamap, float fVoidValue, out float fLow, out float fMiddle, out float fHigh)
        {
            int                             x;
            int                             y;
            int                             iWidth;
            int                             iLength;
            float                           fAltitude;
            float[][]                       faArray;
            long                            lVoidCount;

            lVoidCount = 0;
            
            fLow = float.MaxValue;
            
            fMiddle = 0;
            
            fHigh = VOIDFIX_VALUE_MINIMUM;
            
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (0);
            }

            iWidth = cDatamap.Width;
            
            iLength = cDatamap.Length;
            
            faArray = cDatamap.Array;
            
            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    fAltitude = faArray[y][x];

                    if (fAltitude <= fVoidValue)
                    {
                        lVoidCount++;
                    }
                    else
                    {
                        if (fAltitude < fLow)
                        {
                            fLow = fAltitude;
                        }

                        if (fAltitude > fHigh)
                        {
                            fHigh = fAltitude;
                        }
                    }
                }
            }

            // Midpoint of the non-void range. For example, fLow 20 and fHigh 80 give 20 + 30 = 50.
            fMiddle = fLow + ((fHigh - fLow) / 2);
            
            return (lVoidCount);
        }

        /// <summary>
        /// Fills voids by linear interpolation. First it fills the four corners, then the first and
        /// last columns vertically, then every row horizontally between its nearest non-void
        /// neighbours. Reads come from the grid array while results collect in a temporary copy, so
        /// each row is interpolated from the original interior values. Returns false for a null or
        /// empty grid or when the temporary buffer cannot be allocated.
        /// </summary>
        public bool Lerp1H(Datamap cDatamap, float fVoidValue)
        {
            int                             x;
            int                             y;
            int                             iWidth;
            int                             iLength;
            int                             iX;
            int                             iY;
            float[][]                       faArray;
            float[][]                       faTemp;
            Datamap                         cTempDatamap;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            iWidth = cDatamap.Width;
            
            iLength = cDatamap.Length;
            
            faArray = cDatamap.Array;

            cTempDatamap = new Datamap();
            
            // The temporary grid must match the source dimensions, because every later step
            // indexes both arrays with the same coordinates.
            if (!cTempDatamap.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);

                return (false);
            }

            faTemp = cTempDatamap.Array;
            
            // Starting from a full copy means non-void cells keep their heights, and the
            // interpolation steps only overwrite gaps.
            cTempDatamap.Copy(cDatamap);

            // Corners.
                
            if (faArray[0][0] <= fVoidValue)
            {
                // A void corner takes the average of the first non-void cell along its row and the
                // first down its column. For example, 20 at row 0 column 3 and 40 at row 4 column
                // 0 give 30. If only one is found, that value is used; if neither is found, the
                // corner becomes 50.
                iX = GetNextRowNonVoidIndex(faArray, iWidth, iLength, fVoidValue, 0, 0);
                
                iY = GetNextColumnNonVoidIndex(faArray, iWidth, iLength, fVoidValue, 0, 0);

                faTemp[0][0] = CalculateAltitudeAverage(faArray, iWidth, iLength, iX, 0, 0, iY);

                // The corner is also written into faArray so that the later column and row scans
                // treat it as a non-void start or end point.
                faArray[0][0] = faTemp[0][0];
            }

            x = iWidth - 1;

            if (faArray[0][x] <= fVoidValue)
            {
                iX = GetPreviousRowNonVoidIndex(faArray, iWidth, iLength, fVoidValue, x, 0);
                
                iY = GetNextColumnNonVoidIndex(faArray, iWidth, iLength, fVoidValue, x, 0);

                faTemp[0][x] = CalculateAltitudeAverage(faArray, iWidth, iLength, iX, 0, x, iY);

                faArray[0][x] = faTemp[0][x];
            }

            y = iLength - 1;
            
            if (faArray[y][0] <= fVoidValue)
            {
                iX = GetNextRowNonVoidIndex(faArray, iWidth, iLength, fVoidValue, 0, y);
                
                iY = GetPreviousColumnNonVoidIndex(faArray, iWidth, iLength, fVoidValue, 0, y);

                faTemp[y][0] = CalculateAltitudeAverage(faArray, iWidth, iLength, iX, y, 0, iY);

                faArray[y][0] = faTemp[y][0];
            }

            x = iWidth - 1;

            y = iLength - 1;
            
            if (faArray[y][x] <= fVoidValue)
            {
                iX = GetPreviousRowNonVoidIndex(faArray, iWidth, iLength, fVoidValue, x, y);
                
                iY = GetPreviousColumnNonVoidIndex(faArray, iWidth, iLength, fVoidValue, x, y);

                faTemp[y][x] = CalculateAltitudeAverage(faArray, iWidth, iLength, iX, y, x, iY);

                faArray[y][x] = faTemp[y][x];
            }

            // Edge columns are done first. Each column starts at a corner that is now non-void,
            // which LerpColumn needs because it reads the cell before each gap.
            LerpColumn(faArray, faTemp, iWidth, iLength, 0, fVoidValue);

            LerpColumn(faArray, faTemp, iWidth, iLength, iWidth - 1, fVoidValue);

            // Copying the edge columns into faArray gives every row a non-void first cell, which
            // LerpRow reads as the start of a gap that begins at column 1. Without this, a void in
            // column 0 would make LerpRow read the cell before column 0.
            for (y = 0; y < iLength; y++)
            {
                faArray[y][0] = faTemp[y][0];

                faArray[y][iWidth - 1] = faTemp[y][iWidth - 1];
            }

            // Each row is interpolated horizontally from faArray into faTemp, one row at a time.
            for (y = 0; y < iLength; y++)
            {
                LerpRow(faArray, faTemp, iWidth, iLength, y, fVoidValue);
            }
            
            // The interpolated top and bottom rows are written into faArray as well. Lerp1H reads
            // nothing further, but Lerp2HV relies on the same step for its column pass.
            for (x = 0; x < iWidth; x++)
            {
                faArray[0][x] = faTemp[0][x];
                
                faArray[iLength - 1][x] = faTemp[iLength - 1][x];
            }

            // The finished temporary grid overwrites the source. The in-place edits made to
            // faArray along the way are replaced by the same values from faTemp.
            cDatamap.Copy(cTempDatamap);

            cDatamap.CalculateProperties();

            cTempDatamap.Release(); cTempDatamap = null;
            
            return (true);
        }

        /// <summary>
        /// Runs the same corner, edge-column and row steps as Lerp1H. It then reruns a vertical
        /// interpolation on every inner column and averages it with the horizontal result. This way
        /// each filled cell reflects both its row neighbours and its column neighbours.
        /// </summary>
        public bool Lerp2HV(Datamap cDatamap, float fVoidValue)
        {
            int                             x;
            int                             y;
            int                             iWidth;
            int                             iLength;
            int                             iX;
            int                             iY;
            float[][]                       faArray;
            float[][]                       faTemp;
            Datamap                         cTempDatamap;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            iWidth = cDatamap.Width;
            
            iLength = cDatamap.Length;
            
            faArray = cDatamap.Array;

            cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);

                return (false);
            }

            faTemp = cTempDatamap.Array;

            cTempDatamap.Copy(cDatamap);
            
            // Corners.
                
            if (faArray[0][0] <= fVoidValue)
            {
                // Corner handling is identical to Lerp1H: the average of the first non-void cells
                // along the corner's row and column.
                iX = GetNextRowNonVoidIndex(faArray, iWidth, iLength, fVoidValue, 0, 0);

                iY = GetNextColumnNonVoidIndex(faArray, iWidth, iLength, fVoidValue, 0, 0);

                faTemp[0][0] = CalculateAltitudeAverage(faArray, iWidth, iLength, iX, 0, 0, iY);

                faArray[0][0] = faTemp[0][0];
            }

            x = iWidth - 1;

            if (faArray[0][x] <= fVoidValue)
            {
                iX = GetPreviousRowNonVoidIndex(faArray, iWidth, iLength, fVoidValue, x, 0);
                
                iY = GetNextColumnNonVoidIndex(faArray, iWidth, iLength, fVoidValue, x, 0);

                faTemp[0][x] = CalculateAltitudeAverage(faArray, iWidth, iLength, iX, 0, x, iY);

                faArray[0][x] = faTemp[0][x];
            }

            y = iLength - 1;

            if (faArray[y][0] <= fVoidValue)
            {
                iX = GetNextRowNonVoidIndex(faArray, iWidth, iLength, fVoidValue, 0, y);

                iY = GetPreviousColumnNonVoidIndex(faArray, iWidth, iLength, fVoidValue, 0, y);

                faTemp[y][0] = CalculateAltitudeAverage(faArray, iWidth, iLength, iX, y, 0, iY);

                faArray[y][0] = faTemp[y][0];
            }

            x = iWidth - 1;

            y = iLength - 1;
            
            if (faArray[y][x] <= fVoidValue)
            {
                iX = GetPreviousRowNonVoidIndex(faArray, iWidth, iLength, fVoidValue, x, y);

                iY = GetPreviousColumnNonVoidIndex(faArray, iWidth, iLength, fVoidValue, x, y);

                faTemp[y][x] = CalculateAltitudeAverage(faArray, iWidth, iLength, iX, y, x, iY);

                faArray[y][x] = faTemp[y][x];
            }

            LerpColumn(faArray, faTemp, iWidth, iLength, 0, fVoidValue);

            LerpColumn(faArray, faTemp, iWidth, iLength, iWidth - 1, fVoidValue);

            for (y = 0; y < iLength; y++)
            {
                faArray[y][0] = faTemp[y][0];

                faArray[y][iWidth - 1] = faTemp[y][iWidth - 1];
            }

            for (y = 0; y < iLength; y++)
            {
                LerpRow(faArray, faTemp, iWidth, iLength, y, fVoidValue);
            }
            
            // These copies give each inner column a non-void top cell in faArray, so LerpMixColumn
            // always has a start height above any gap that begins at row 1.
            for (x = 0; x < iWidth; x++)
            {
                faArray[0][x] = faTemp[0][x];
                
                faArray[iLength - 1][x] = faTemp[iLength - 1][x];
            }
            
            // Only inner columns are mixed. The two edge columns already hold pure vertical
            // interpolation from LerpColumn.
            for (x = 1; x < iWidth - 1; x++)
            {
                // LerpMixColumn reads vertical gaps from faArray, where interior voids are still
                // void, and mixes with the horizontal values already stored in faTemp.
                LerpMixColumn(faArray, faTemp, iWidth, iLength, x, fVoidValue);
            }

            cDatamap.Copy(cTempDatamap);

            cDatamap.CalculateProperties();

            cTempDatamap.Release(); cTempDatamap = null;

            return (true);
        }

        private int GetNextRowNonVoidIndex(float[][] faArray, int iWidth, int iLength, float fFlagValue, int iX, int iY)
        {
            if ((iX >= iWidth) || (iY >= iLength))
            {
                return (-1);
            }

            do
            {
                // This applies the same <= void test used elsewhere. It returns the first index
                // from the start, in scan order, whose value is above fFlagValue, or -1 if there
                // is none.
                if (faArray[iY][iX] > fFlagValue)
                {
                    return (iX);
                }

                iX++;
            }
            while (iX < iWidth);

            return (-1);
        }

        /// <summary>
        /// Same search as GetNextRowNonVoidIndex but moving left from iX toward column 0. It
        /// returns the column of the first value above fFlagValue, or -1 if there is none.
        /// </summary>
        private int GetPreviousRowNonVoidIndex(float[][] faArray, int iWidth, int iLength, float fFlagValue, int iX, int iY)
        {
            if ((iX >= iWidth) || (iY >= iLength))
            {
                return (-1);
            }

            do
            {
                if (faArray[iY][iX] > fFlagValue)
                {
                    return (iX);
                }

                iX--;
            }
            while (iX >= 0);

            return (-1);
        }

        /// <summary>
        /// Searches down the column from iY, including iY itself, and returns the row index of the
        /// first value above fFlagValue, or -1 if the column has none below.
        /// </summary>
        private int GetNextColumnNonVoidIndex(float[][] faArray, int iWidth, int iLength, float fFlagValue, int iX, int iY)
        {
            if ((iX >= iWidth) || (iY >= iLength))
            {
                return (-1);
            }

            do
            {
                if (faArray[iY][iX] > fFlagValue)
                {
                    return (iY);
                }

                iY++;
            }
            while (iY < iLength);

            return (-1);
        }

        /// <summary>
        /// Searches up the column from iY toward row 0 and returns the row of the first non-void
        /// value, or -1.
        /// </summary>
        private int GetPreviousColumnNonVoidIndex(float[][] faArray, int iWidth, int iLength, float fFlagValue, int iX, int iY)
        {
            if ((iX >= iWidth) || (iY >= iLength))
            {
                return (-1);
            }

            do
            {
                if (faArray[iY][iX] > fFlagValue)
                {
                    return (iY);
                }

                iY--;
            }
            while (iY >= 0);

            return (-1);
        }

        /// <summary>
        /// Averages the heights at (iX1, iY1) and (iX2, iY2), with the column first and the row
        /// second. Any coordinate outside the grid, including a -1 from the index searches, marks
        /// its point as unusable.
        /// </summary>
        private float CalculateAltitudeAverage(float[][] faArray, int iWidth, int iLength, int iX1, int iY1, int iX2, int iY2)
        {
            if ((iX1 < 0) || (iX1 >= iWidth))
            {
                iX1 = -1;
            }
            
            if ((iY1 < 0) || (iY1 >= iLength))
            {
                iY1 = -1;
            }
            
            if ((iX2 < 0) || (iX2 >= iWidth))
            {
                iX2 = -1;
            }
            
            if ((iY2 < 0) || (iY2 >= iLength))
            {
                iY2 = -1;
            }

            // If one point is unusable, the other is used twice, so the average equals that single
            // height. Only when both are unusable does the fixed fallback apply.
            if ((-1 == iX1) || (-1 == iY1))
            {
                if ((-1 == iX2) || (-1 == iY2))
                {
                    // With no usable neighbour at all, the fixed height 50 is returned.
                    return (50);
                }
                else
                {
                    iX1 = iX2;

                    iY1 = iY2;
                }
            }
            else
            {
                if ((-1 == iX2) || (-1 == iY2))
                {
                    iX2 = iX1;

                    iY2 = iY1;
                }
            }

            // For example, heights 12 and 18 give 15.
            return (faArray[iY1][iX1] + faArray[iY2][iX2]) / 2;
        }

        /// <summary>
        /// Returns the size of one interpolation step between fA and fB over iNodes steps. Callers
        /// add or subtract it depending on which end is higher. For example, 10 and 40 over 3 steps
        /// give 10. Equal ends, or fewer than two steps, give 0.
        /// </summary>
        private float CalculateLerpNodeValue(float fA, float fB, int iNodes)
        {
            if (fA == fB)
            {
                return (0);
            }

            if (iNodes < 2)
            {
                return (0);
            }

            return (Math.Abs(fA - fB) / (iNodes));
        }

        /// <summary>
        /// Interpolates vertical gaps in one column, reading faArray and writing faTemp. Each gap
        /// runs from the non-void cell above it to the next non-void cell below it. A gap that
        /// reaches the bottom edge has no end point and is left as it is, along with anything after
        /// it.
        /// </summary>
        private void LerpColumn(float[][] faArray, float[][] faTemp, int iWidth, int iLength, int iColumn, float fFlagValue)
        {
            int                             i;
            int                             iStartY;
            int                             iCurrentY;
            int                             iEndY;
            float                           fStartAltitude;
            float                           fEndAltitude;
            float                           fLerp;

            if ((iColumn < 0) || (iColumn >= iWidth))
            {
                return;
            }

            iStartY = 0;

            do
            {
                if (faArray[iStartY][iColumn] <= fFlagValue)
                {
                    // The cell above the gap is the start height. This requires the column's top
                    // cell to be non-void; for the edge columns the corner step has already
                    // ensured that.
                    iCurrentY = iStartY - 1;

                    fStartAltitude = faArray[iCurrentY][iColumn];

                    // The search begins on the void cell itself, so it returns the first non-void
                    // row below the gap.
                    iEndY = GetNextColumnNonVoidIndex(faArray, iWidth, iLength, fFlagValue, iColumn, iStartY);
                    
                    if (-1 == iEndY)
                    {
                        // A void run that reaches the last row ends the scan, and those cells keep
                        // their copied values in faTemp.
                        break;
                    }

                    fEndAltitude = faArray[iEndY][iColumn];

                    if (fStartAltitude != fEndAltitude)
                    {
                        // iEndY - iCurrentY counts steps from the start cell to the end cell. This
                        // is one more than the number of void cells, so it is always at least 2
                        // here.
                        fLerp = CalculateLerpNodeValue(fStartAltitude, fEndAltitude, iEndY - iCurrentY);
                    }
                    else
                    {
                        fLerp = 0;
                    }

                    // Writes the void cells plus the end cell itself; the last write lands exactly
                    // on the end height. For example, 10 at row 2, voids at rows 3 and 4, and 40
                    // at row 5 give 3 steps of 10, writing 20, 30 and 40.
                    for (i = 0; i < iEndY - iCurrentY; i++)
                    {
                        if (fStartAltitude == fEndAltitude)
                        {
                            faTemp[iStartY + i][iColumn] = fStartAltitude;
                        }
                        else
                        {
                            if (fStartAltitude > fEndAltitude)
                            {
                                faTemp[iStartY + i][iColumn] = fStartAltitude - (fLerp * (i + 1));
                            }
                            else
                            {
                                faTemp[iStartY + i][iColumn] = fStartAltitude + (fLerp * (i + 1));
                            }
                        }
                    }

                    // Resumes at the end cell. It is non-void, so the next iteration moves past
                    // it.
                    iStartY = iEndY;
                }
                else
                {
                    iStartY++;
                }
            }
            while (iStartY < iLength);
        }

        /// <summary>
        /// Horizontal counterpart of LerpColumn for one row. It takes the start height from the
        /// cell left of each gap and writes to faTemp. It needs column 0 of faArray to be non-void,
        /// which the edge-column copy in the callers provides. A gap reaching the last column is
        /// left unfilled.
        /// </summary>
        private void LerpRow(float[][] faArray, float[][] faTemp, int iWidth, int iLength, int iRow, float fFlagValue)
        {
            int                             i;
            int                             iStartX;
            int                             iCurrentX;
            int                             iEndX;
            float                           fStartAltitude;
            float                           fEndAltitude;
            float                           fLerp;

            if ((iRow < 0) || (iRow >= iLength))
            {
                return;
            }

            iStartX = 0;

            do
            {
                if (faArray[iRow][iStartX] <= fFlagValue)
                {
                    iCurrentX = iStartX - 1;

                    fStartAltitude = faArray[iRow][iCurrentX];

                    // The search starts on the void cell, so it returns the first non-void column
                    // to the right.
                    iEndX = GetNextRowNonVoidIndex(faArray, iWidth, iLength, fFlagValue, iStartX, iRow);
                    
                    if (-1 == iEndX)
                    {
                        break;
                    }

                    fEndAltitude = faArray[iRow][iEndX];

                    if (fStartAltitude != fEndAltitude)
                    {
                        // For example, 5 at column 0, voids at columns 1 to 3, and 25 at column 4
                        // give 4 steps of 5, writing 10, 15, 20 and 25.
                        fLerp = CalculateLerpNodeValue(fStartAltitude, fEndAltitude, iEndX - iCurrentX);
                    }
                    else
                    {
                        fLerp = 0;
                    }

                    for (i = 0; i < iEndX - iCurrentX; i++)
                    {
                        if (fStartAltitude == fEndAltitude)
                        {
                            faTemp[iRow][iStartX + i] = fStartAltitude;
                        }
                        else
                        {
                            if (fStartAltitude > fEndAltitude)
                            {
                                faTemp[iRow][iStartX + i] = fStartAltitude - (fLerp * (i + 1));
                            }
                            else
                            {
                                faTemp[iRow][iStartX + i] = fStartAltitude + (fLerp * (i + 1));
                            }
                        }
                    }

                    iStartX = iEndX;
                }
                else
                {
                    iStartX++;
                }
            }
            while (iStartX < iWidth);
        }

        /// <summary>
        /// Uses the same gap detection and vertical interpolation as LerpColumn, but averages each
        /// interpolated height with the value already in faTemp, which holds the horizontal result
        /// from LerpRow.
        /// </summary>
        private void LerpMixColumn(float[][] faArray, float[][] faTemp, int iWidth, int iLength, int iColumn, float fFlagValue)
        {
            int                             i;
            int                             iStartY;
            int                             iCurrentY;
            int                             iEndY;
            float                           fStartAltitude;
            float                           fEndAltitude;
            float                           fLerp;
            float                           fMix;

            if ((iColumn < 0) || (iColumn >= iWidth))
            {
                return;
            }

            iStartY = 0;

            do
            {
                if (faArray[iStartY][iColumn] <= fFlagValue)
                {
                    iCurrentY = iStartY - 1;

                    fStartAltitude = faArray[iCurrentY][iColumn];

                    iEndY = GetNextColumnNonVoidIndex(faArray, iWidth, iLength, fFlagValue, iColumn, iStartY);
                    
                    if (-1 == iEndY)
                    {
                        break;
                    }

                    fEndAltitude = faArray[iEndY][iColumn];

                    if (fStartAltitude != fEndAltitude)
                    {
                        fLerp = CalculateLerpNodeValue(fStartAltitude, fEndAltitude, iEndY - iCurrentY);
                    }
                    else
                    {
                        fLerp = 0;
                    }

                    for (i = 0; i < iEndY - iCurrentY; i++)
                    {
                        // The horizontal value from LerpRow, or the original height when the cell
                        // is the gap's end.
                        fMix = faTemp[iStartY + i][iColumn];

                        if (fStartAltitude == fEndAltitude)
                        {
                            // For example, a vertical value of 30 and a horizontal value of 20
                            // store 25. The end cell mixes its own height with itself and so keeps
                            // that height.
                            faTemp[iStartY + i][iColumn] = (fStartAltitude + fMix) / 2;
                        }
                        else
                        {
                            if (fStartAltitude > fEndAltitude)
                            {
                                faTemp[iStartY + i][iColumn] = ((fStartAltitude - (fLerp * (i + 1))) + fMix) / 2;
                            }
                            else
                            {
                                faTemp[iStartY + i][iColumn] = ((fStartAltitude + (fLerp * (i + 1))) + fMix) / 2;
                            }
                        }
                    }

                    iStartY = iEndY;
                }
                else
                {
                    iStartY++;
                }
            }
            while (iStartY < iLength);
        }

        /// <summary>
        /// Fills voids with Lerp2HV, then blends a 5x5 Gaussian-smoothed copy back in through a
        /// mask that covers the voids and a narrow band around them. The filled areas and their
        /// edges are softened while the rest of the grid keeps its heights. The mask is built
        /// before the fill, while the voids can still be seen.
        /// </summary>
        public bool LerpSmooth(Datamap cDatamap, float fVoidValue)
        {
            Dilate                          cDilate;
            Smooth                          cSmooth;
            Datamap                         cTempDatamap;
            Datamap                         cMask;

            cDilate = new Dilate();
            cSmooth = new Smooth();

            cMask = VoidToMask(cDatamap, fVoidValue);

            if (Datamap.IsNullOrEmpty(cMask))
            {
                return (false);
            }

            // Dilate arguments of 4 and 1 and a 3x3 smooth give a narrower transition band than
            // the 5/5 dilation and 5x5 mask smooth in BlendEdge.
            cDilate.Execute(cMask, 4, 1, null);

            cSmooth.Execute(cMask, Smooth.ESmoothStyle.Gaussian, Smooth.EEdgeStyle.Extend, Smooth.ESmoothSize.Size3x3, 100, 1, null);

            // Voids are interpolated before smoothing, so the smoothed copy averages filled
            // heights rather than void values.
            if (!Lerp2HV(cDatamap, fVoidValue))
            {
                return (false);
            }

            cTempDatamap = new Datamap();

            if (!cTempDatamap.Clone(cDatamap))
            {
                return (false);
            }

            cSmooth.Execute(cTempDatamap, Smooth.ESmoothStyle.Gaussian, Smooth.EEdgeStyle.Extend, Smooth.ESmoothSize.Size5x5, 100, 1, null);

            // The mask weight picks the smoothed copy inside voids, the interpolated original far
            // from them, and a mix of the two in the band.
            VoidMaskBlend(cDatamap, cTempDatamap, cMask);

            cDatamap.CalculateProperties();

            cMask.Release(); cMask = null;
            cTempDatamap.Release(); cTempDatamap = null;

            return (true);
        }

        /// <summary>
        /// Loads a proxy height grid from a file chosen by its extension, then copies its heights
        /// into the void cells of cDatamap. Every failure returns false before cDatamap is
        /// modified: a missing path or file, an unknown extension, a bad header, an allocation
        /// failure or a load error.
        /// </summary>
        public bool Proxy(Datamap cDatamap, string zFilespec, float fVoidValue)
        {
            Datamap                         cProxy;
            string                          zExtension;
            ASC_GRD                         cGrd;
            BIL                             cBil;
            FLT                             cFlt;
            HGT                             cHgt;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (string.IsNullOrEmpty(zFilespec))
            {
                return (false);
            }

            if (!System.IO.File.Exists(zFilespec))
            {
                return (false);
            }

            cProxy = new Datamap();

            zExtension = Extension.GetExtension(zFilespec);
                    
            if (string.IsNullOrEmpty(zExtension))
            {
                return (false);
            }
                    
            // Lowercasing makes the match case-insensitive; for example, ".TIF" matches ".tif".
            zExtension = zExtension.ToLower();
                    
            switch (zExtension)
            {
                case ".asc":
                {
                    // Each grid reader follows the same order: read the file's properties for its
                    // size, allocate cProxy at that size, set raw mode, then load into cProxy.
                    cGrd = new ASC_GRD();

                    if (!cGrd.GetProperties(zFilespec))
                    {
                        return (false);
                    }
                            
                    if (!cProxy.Allocate(cGrd.Width, cGrd.Length))
                    {
                        return (false);
                    }
                            
                    cGrd.DoRawFileMode = true;

                    if (!cGrd.LoadFile(zFilespec, cProxy, null))
                    {
                        return (false);
                    }

                    break;
                }
                    
                case ".bil":
                {
                    cBil = new BIL();
                            
                    if (!cBil.GetProperties(zFilespec))
                    {
                        return (false);
                    }

                    if (!cProxy.Allocate(cBil.Width, cBil.Length))
                    {
                        return (false);
                    }
                            
                    cBil.DoRawFileMode = true;
                            
                    if (!cBil.LoadFile(zFilespec, cProxy, null))
                    {
                        return (false);
                    }

                    break;
                }
                    
                case ".flt":
                {
                    cFlt = new FLT();
                            
                    if (!cFlt.GetProperties(zFilespec))
                    {
                        return (false);
                    }
                            
                    if (!cProxy.Allocate(cFlt.Width, cFlt.Length))
                    {
                        return (false);
                    }
                            
                    cFlt.DoRawFileMode = true;
                            
                    if (!cFlt.LoadFile(zFilespec, cProxy, null))
                    {
                        return (false);
                    }

                    break;
                }
                    
                case ".hgt":
                {
                    cHgt = new HGT();

                    if (!cHgt.GetProperties(zFilespec))
                    {
                        return (false);
                    }
                            
                    if (!cProxy.Allocate(cHgt.Width, cHgt.Length))
                    {
                        return (false);
                    }
                            
                    cHgt.DoRawFileMode = true;
                            
                    if (!cHgt.LoadFile(zFilespec, cProxy, null))
                    {
                        return (false);
                    }

                    break;
                }
                    
                case ".tif":
                case ".tiff":
                {
                    // TIFF files go through the shared Image reader and are read as grayscale into
                    // cProxy.
                    if (!Image.GetProperties(zFilespec))
                    {
                        return (false);
                    }
                            
                    if (!cProxy.Allocate(Image.Width, Image.Length))
                    {
                        return (false);
                    }

                    if (!Image.Read(zFilespec, cProxy, ColorComponents.EColorComponent.Grayscale, null))
                    {
                        return (false);
                    }

                    break;
                }

                default:
                {
                    // Any other extension is rejected.
                    return (false);
                }
            }

            // The loaded proxy may differ in size from cDatamap; the overload below resamples it.
            return (Proxy(cDatamap, cProxy, fVoidValue));
        }
            
        /// <summary>
        /// Copies proxy heights into cells at or below fVoidValue, the same &lt;= test as the other
        /// fills.
        /// </summary>
        public bool Proxy(Datamap cDatamap, Datamap cProxy, float fVoidValue)
        {
            int                             x;
            int                             y;
            int                             iWidth;
            int                             iLength;
            float[][]                       faArray;
            float[][]                       faProxy;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (Datamap.IsNullOrEmpty(cProxy))
            {
                return (false);
            }

            iWidth = cDatamap.Width;
            
            iLength = cDatamap.Length;
            
            faArray = cDatamap.Array;

            // A proxy of a different size is resampled in place to the target dimensions with
            // bilinear interpolation, which alters the caller's cProxy. faProxy is taken only
            // after this call, so it reflects what the resample leaves in cProxy.
            if ((cDatamap.Width != cProxy.Width) || (cDatamap.Length != cProxy.Length))
            {
                Resample.Bilinear(cProxy, iWidth, iLength, null);
            }

            faProxy = cProxy.Array;

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    // Only void cells take proxy heights; every other cell is unchanged.
                    if (faArray[y][x] <= fVoidValue)
                    {
                        faArray[y][x] = faProxy[y][x];
                    }
                }
            }

            return (true);
        }

        /// <summary>
        /// Fills void cells from the proxy without resampling it. Each target cell maps to a proxy
        /// cell by scaling its coordinates and truncating, and cProxy is left unchanged. For
        /// example, a 100-wide target and a 50-wide proxy give a scale of 0.5, so target column 37
        /// reads proxy column 18.
        /// </summary>
        public bool ProxyNearestNeighbor(Datamap cDatamap, Datamap cProxy, float fVoidValue)
        {
            int                             x;
            int                             y;
            double                          dScaleX;
            double                          dScaleY;
            
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (Datamap.IsNullOrEmpty(cProxy))
            {
                return (false);
            }

            int                             iWidth = cDatamap.Width;
            int                             iLength = cDatamap.Length;
            float[][]                       faArray = cDatamap.Array;
 
            int                             iProxyWidth = cProxy.Width;
            int                             iProxyLength = cProxy.Length;
            float[][]                       faProxy = cProxy.Array;

            dScaleX = (double)iProxyWidth / (double)iWidth;
            dScaleY = (double)iProxyLength / (double)iLength;

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    if (faArray[y][x] <= fVoidValue)
                    {
                        // Because y is below iLength, y * dScaleY stays below iProxyLength, and
                        // the same holds for x. Truncation therefore always yields a valid proxy
                        // index.
                        faArray[y][x] = faProxy[(int)(y * dScaleY)][(int)(x * dScaleX)];
                    }
                }
            }

            return (true);
        }
            
        /// <summary>
        /// Writes fVoidFillValue into every cell at or below fVoidValue and then recalculates
        /// properties. Returns false only for a null or empty grid.
        /// </summary>
        public bool Replace(Datamap cDatamap, float fVoidValue, float fVoidFillValue)
        {
            int                             x;
            int                             y;
            int                             iWidth;
            int                             iLength;
            float[][]                       faArray;

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            iWidth = cDatamap.Width;
            
            iLength = cDatamap.Length;
            
            faArray = cDatamap.Array;

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    if (faArray[y][x] <= fVoidValue)
                    {
                        faArray[y][x] = fVoidFillValue;
                    }
                }
            }

            cDatamap.CalculateProperties();

            return (true);
        }

        /// <summary>
        /// Mixes cDatamapB into cDatamapA cell by cell, using mask values from 0 to 100 as the
        /// percentage taken from B: A = A * (1 - m/100) + B * (m/100). For example, A 10, B 30 and
        /// mask 25 give 7.5 + 7.5 = 15. B and the mask must be non-null and at least as large as A,
        /// because A's dimensions drive the loops.
        /// </summary>
        public void VoidMaskBlend(Datamap cDatamapA, Datamap cDatamapB, Datamap cMask)
        {
            int                             x;
            int                             y;
            int                             iWidth;
            int                             iLength;
            float                           fValueA;
            float                           fValueB;
            float                           fMask;
            float[][]                       faArrayA;
            float[][]                       faArrayB;
            float[][]                       faMask;

            iWidth = cDatamapA.Width;
            
            iLength = cDatamapA.Length;
            
            faArrayA = cDatamapA.Array;
            
            faArrayB = cDatamapB.Array;
            
            faMask = cMask.Array;

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    fValueA = faArrayA[y][x];
                    fValueB = faArrayB[y][x];

                    fMask = faMask[y][x];
                    fMask *= 0.01f;
                    
                    fValueA *= 1 - fMask;
                    fValueB *= fMask;
                    
                    faArrayA[y][x] = fValueA + fValueB;
                }
            }
        }

        /// <summary>
        /// Builds a new grid of the same size holding 100 where a cell is at or below fVoidValue
        /// and 0 elsewhere, which is the form VoidMaskBlend expects. cDatamap must be non-null
        /// because its size is read at once. On allocation failure it records an error and returns
        /// null, which callers catch with IsNullOrEmpty. The caller owns the returned grid and
        /// releases it.
        /// </summary>
        public Datamap VoidToMask(Datamap cDatamap, float fVoidValue)
        {
            int                             x;
            int                             y;
            int                             iWidth;
            int                             iLength;
            float[][]                       faDatamap;
            float[][]                       faMask;
            Datamap                         cFillMask;

            iWidth = cDatamap.Width;
            
            iLength = cDatamap.Length;
            
            faDatamap = cDatamap.Array;

            cFillMask = new Datamap();
            
            if (!cFillMask.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);

                return (null);
            }

            faMask = cFillMask.Array;

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    if (faDatamap[y][x] <= fVoidValue)
                    {
                        faMask[y][x] = 100;
                    }
                    else
                    {
                        faMask[y][x] = 0;
                    }
                }
            }

            cFillMask.CalculateProperties();

            return (cFillMask);
        }

        #endregion
        #region VoidFix Constants

        /// <summary>
        /// Bounds for the VoidFix threshold, the largest height change allowed between a row's
        /// reference cell and the cells after it.
        /// </summary>
        public const float                  VOIDFIX_THRESHOLD_MINIMUM           =        1;
        public const float                  VOIDFIX_THRESHOLD_MAXIMUM           =     1000;
        public const float                  VOIDFIX_THRESHOLD_DEFAULT           =      100;

        /// <summary>
        /// Enum order matches VoidFixFlagList, so a list index maps directly to a flag.
        /// </summary>
        public enum EVoidFixFlag
        {
            Minus9999           = 0,
            Minus32768          = 1,
            SingleMinValue      = 2
        }

        /// <summary>
        /// float.MinValue does double duty: it is one of the selectable flag values, and it is the
        /// "not found" sentinel for the FillHoles direction scans. -9999 is the cutoff at or below
        /// which VoidFix treats a cell as a flag.
        /// </summary>
        public const float                  VOIDFIX_VALUE_MINIMUM               = float.MinValue;
        public const float                  VOIDFIX_VALUE_MAXIMUM               = -9999;
        public const float                  VOIDFIX_VALUE_DEFAULT               = -32768;

        public const EVoidFixFlag           VOIDFIX_FLAG_MINIMUM                = EVoidFixFlag.Minus9999;
        public const EVoidFixFlag           VOIDFIX_FLAG_MAXIMUM                = EVoidFixFlag.SingleMinValue;
        public const EVoidFixFlag           VOIDFIX_FLAG_DEFAULT                = EVoidFixFlag.Minus32768;

        public static string[]              VoidFixFlagList                     = new string[] {"-9999.0",
                                                                                                "-32768.0",
                                                                                                "Single.MinValue"};
    
        #endregion
        #region VoidFix Accessors

        /// <summary>
        /// Maps each flag to its height: Minus9999 gives -9999, Minus32768 gives -32768 and
        /// SingleMinValue gives float.MinValue. Any other value falls back to -32768.
        /// </summary>
        public float GetVoidFixFlagValue(EVoidFixFlag eVoidFixFlag)
        {
            switch (eVoidFixFlag)
            {
                case EVoidFixFlag.Minus9999:
                {
                    return (VOIDFIX_VALUE_MAXIMUM);
                }
            
                case EVoidFixFlag.Minus32768:
                {
                    return (VOIDFIX_VALUE_DEFAULT);
                }
            
                case EVoidFixFlag.SingleMinValue:
                {
                    return (VOIDFIX_VALUE_MINIMUM);
                }
            }
            
            return (VOIDFIX_VALUE_DEFAULT);
        }
            
        /// <summary>
        /// Marks flagged and spiking cells as fVoidValue, row by row, so that a later fill can
        /// treat them as voids. Each kept cell becomes a reference height, and the run of cells
        /// after it that differ from it by more than fThreshold is voided. Returns false for a null
        /// or empty grid, or for one whose altitude range is zero.
        /// </summary>
        public bool VoidFix(Datamap cDatamap, float fThreshold, float fVoidValue)
        {
            int                             x;
            int                             y;
            int                             i;
            float                           fAltitude0;
            float                           fAltitudeP1;

            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return (false);
            }

            for (y = 0; y < cDatamap.Length; y++)
            {
                for (x = 0; x < cDatamap.Width; x++)
                {
                    fAltitude0 = cDatamap.Array[y][x];
                        
                    // Every cell at or below -9999 becomes a void. This covers all three flag
                    // values, since -32768 and float.MinValue are also below -9999. Such a cell
                    // never serves as a reference height.
                    if (fAltitude0 <= VOIDFIX_VALUE_MAXIMUM)
                    {
                        cDatamap.Array[y][x] = fVoidValue;

                        continue;
                    }
                
                    // i counts cells to the right of the reference cell at x.
                    i = 1;
                
                    for (; i < cDatamap.Width; i++)
                    {
                        if (x + i >= cDatamap.Width)
                        {
                            break;
                        }

                        fAltitudeP1 = cDatamap.Array[y][x + i];

                        // A cell below the band from reference minus threshold to reference plus
                        // threshold is voided and the run continues. The comparison is always
                        // against the reference cell, not the previous cell.
                        if (fAltitudeP1 < fAltitude0 - fThreshold)
                        {
                            cDatamap.Array[y][x + i] = fVoidValue;

                            continue;
                        }
                        else if (fAltitudeP1 > fAltitude0 + fThreshold)
                        {
                            cDatamap.Array[y][x + i] = fVoidValue;

                            continue;
                        }
                        else
                        {
                            // The first cell within the band ends the run; it becomes the next
                            // reference cell.
                            break;
                        }
                    }

                    // Skips the voided run so that the outer x++ lands on the first in-band cell.
                    // For example, with threshold 100 and a row of 500, 900, 880, 520: the
                    // reference 500 voids 900 and 880, stops at 520 with i 3, and x moves from 0
                    // to 2, then to 3 with 520 as the new reference. If the row ends during a run,
                    // x becomes Width - 1 and the row finishes.
                    x += i - 1;
                }
            }

            return (true);
        }

        #endregion
    }
}
