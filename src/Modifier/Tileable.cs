/*
 * Makes a height map seamless for tiling by blending the strips along opposite edges toward each
 * other, first along each row, then along each column. Execute clamps the widths and styles,
 * copies the map into a scratch Datamap, and rewrites the cells near each chosen edge in place.
 * Each rewritten cell comes from a Catmull-Rom blend of the cell and its mirror cell. The result
 * is then copied back and the map's properties are recalculated. The vertical pass reads cells the
 * horizontal pass has already changed, so corner cells carry both blends.
 */
using System;
using System.ComponentModel;

using QUAMERA.HMES;
using QUAMERA.HMES.Filter;
using QUAMERA.HMES.Generator;

namespace QUAMERA.HMES.Modifier
{
    internal class Tileable
    {
        /// <summary>
        /// Display strings for the blend styles, in the same order as EBlendStyle, so index 0 is
        /// Linear and index 1 is Curved.
        /// </summary>
        public static string[] BlendStyleList = new string[]
        {
            Properties.Resources.zDevices_Modifiers_Tileable_BlendStyle_Linear,
            Properties.Resources.zDevices_Modifiers_Tileable_BlendStyle_Curved
        };
        /// <summary>
        /// Display strings for the horizontal side choices; the third entry names both edges
        /// together.
        /// </summary>
        public static string[] HBlendSideList = new string[]
        {
            Properties.Resources.z_Side_Left,
            Properties.Resources.z_Side_Right,
            Properties.Resources.z_Side_LeftAndRight
        };
        public static string[] VBlendSideList = new string[]
        {
            Properties.Resources.z_Side_Top,
            Properties.Resources.z_Side_Bottom,
            Properties.Resources.z_Side_TopAndBottom
        };

        public enum EBlendStyle
        {
            Linear,
            Curved
        };

        public const int WIDTH_MINIMUM = 0;
        public const int WIDTH_MAXIMUM = 1000000;
        public const int WIDTH_DEFAULT = 0;

        public const bool SIDE_DEFAULT = true;

        public const EBlendStyle BLENDSTYLE_MINIMUM = EBlendStyle.Linear;
        public const EBlendStyle BLENDSTYLE_MAXIMUM = EBlendStyle.Curved;
        public const EBlendStyle BLENDSTYLE_DEFAULT = EBlendStyle.Linear;
        public const int BLENDSTYLE_COUNT = 2;


        /// <summary>
        /// Returns false for a null, empty or zero-range map or a failed allocation, and true
        /// otherwise; the caller's map is changed only on the true path.
        /// </summary>
        public bool Execute(Datamap cDatamap, int iHBlendWidth, EBlendStyle eHBlendStyle, bool nHBlendLeft, bool nHBlendRight, int iVBlendWidth, EBlendStyle eVBlendStyle, bool nVBlendTop, bool nVBlendBottom, BackgroundWorker cBackgroundWorker)
        {
            int x;
            int y;
            float a;
            float b;
            float z;
            float wz;
            float xz;
            float az;
            int iWidth;
            int iLength;
            Datamap cDestDatamap;
            float[][] pfDestArray;

            // A flat map is rejected instead of passed through, so a map with no altitude range
            // makes this return false.
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true)
            {
                return false;
            }

            //
            // don't allow negative blendwidth
            //
            if (iHBlendWidth < WIDTH_MINIMUM)
            {
                iHBlendWidth = WIDTH_MINIMUM;
            }

            //
            // don't allow blendwidth greater than half the width/length
            //
            if (iHBlendWidth > (cDatamap.Width / 2))
            {
                // Integer division caps the strip; with Width 9 a request of 7 becomes 4, so the
                // left and right strips meet at the middle column instead of crossing it.
                iHBlendWidth = (cDatamap.Width / 2);
            }


            //
            // don't allow negative enums
            //
            if (eHBlendStyle < 0)
            {
                eHBlendStyle = EBlendStyle.Linear;
            }

            //
            // don't allow illegal enums
            //
            if (eHBlendStyle > EBlendStyle.Curved)
            {
                eHBlendStyle = EBlendStyle.Curved;
            }


            //
            // don't allow negative blendwidth
            //
            if (iVBlendWidth < WIDTH_MINIMUM)
            {
                iVBlendWidth = WIDTH_MINIMUM;
            }

            //
            // don't allow blendwidth greater than half the width/length
            //
            if (iVBlendWidth > (cDatamap.Length / 2))
            {
                iVBlendWidth = (cDatamap.Length / 2);
            }


            //
            // don't allow negative enums
            //
            if (eVBlendStyle < 0)
            {
                eVBlendStyle = EBlendStyle.Linear;
            }

            //
            // don't allow illegal enums
            //
            if (eVBlendStyle > EBlendStyle.Curved)
            {
                eVBlendStyle = EBlendStyle.Curved;
            }


            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;

            cDestDatamap = new Datamap();
            if (cDestDatamap.Allocate(iWidth, iLength) == false)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            pfDestArray = cDestDatamap.Array;

            // All blending happens in pfDestArray; cDatamap stays unchanged until the final Copy
            // back.
            cDestDatamap.Copy(cDatamap);


            // The interval covers iLength steps for the horizontal pass plus iWidth steps for the
            // vertical pass, matching the y and iLength + x values reported below.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iWidth + iLength);


            //
            // Blend horizontal
            //
            if (iHBlendWidth > 0)
            {
                for (y = 0; y < iLength; y++)
                {
                    // x runs to iHBlendWidth inclusive, so iHBlendWidth + 1 columns per edge are
                    // rewritten, with x = 0 the outermost column.
                    for (x = 0; x <= iHBlendWidth; x++)
                    {
                        switch (eHBlendStyle)
                        {
                            case EBlendStyle.Linear:
                            default:
                                // Both styles turn position x within 0..iHBlendWidth into an alpha
                                // and differ only in curve shape; the alpha is inverted below.
                                wz = (float)Filter.Interpolate.LinearAlpha(0, x, iHBlendWidth);
                                break;
                            case EBlendStyle.Curved:
                                wz = (float)Filter.Interpolate.CurvePow2Alpha(0, x, iHBlendWidth);
                                break;
                        }

                        // With both sides on, the left and right cells use the same halved weight;
                        // for example, alpha 0.2 gives 0.4 here, against 0.8 for a single side.
                        if ((nHBlendLeft == true) && (nHBlendRight == true))
                        {
                            wz = (1.0f - wz) * 0.5f;
                        }
                        else
                        {
                            wz = 1.0f - wz;
                        }

                        // All four samples are read before either write, so with both sides on the
                        // right cell blends from the original left value, not the one just
                        // written. z and xz are the next cells inward and serve as outer control
                        // points; for iWidth 10 and x 2, a is column 2, b column 7, z column 3 and
                        // xz column 6.
                        a = pfDestArray[y][x];
                        b = pfDestArray[y][(iWidth - 1) - x];
                        z = pfDestArray[y][x + 1];
                        xz = pfDestArray[y][(iWidth - 1) - x - 1];

                        if (nHBlendLeft == true)
                        {
                            az = Filter.Interpolate.CatmullRom(z, a, b, xz, wz);
                            pfDestArray[y][x] = az;
                        }

                        if (nHBlendRight == true)
                        {
                            // The control points are passed in mirrored order, so the right cell
                            // is blended toward a just as the left cell is blended toward b.
                            az = Filter.Interpolate.CatmullRom(xz, b, a, z, wz);
                            pfDestArray[y][(iWidth - 1) - x] = az;
                        }
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                }
            }


            //
            // Blend vertical
            //
            if (iVBlendWidth > 0)
            {
                // This uses the horizontal scheme with rows and columns swapped: rows y and
                // (iLength - 1) - y are blended, and rows y + 1 and (iLength - 2) - y serve as
                // outer control points.
                for (x = 0; x < iWidth; x++)
                {
                    for (y = 0; y <= iVBlendWidth; y++)
                    {
                        switch (eVBlendStyle)
                        {
                            case EBlendStyle.Linear:
                            default:
                                wz = (float)Filter.Interpolate.LinearAlpha(0, y, iVBlendWidth);
                                break;
                            case EBlendStyle.Curved:
                                wz = (float)Filter.Interpolate.CurvePow2Alpha(0, y, iVBlendWidth);
                                break;
                        }

                        if ((nVBlendTop == true) && (nVBlendBottom == true))
                        {
                            wz = (1.0f - wz) * 0.5f;
                        }
                        else
                        {
                            wz = 1.0f - wz;
                        }

                        a = pfDestArray[y][x];
                        b = pfDestArray[(iLength - 1) - y][x];
                        z = pfDestArray[y + 1][x];
                        xz = pfDestArray[(iLength - 1) - y - 1][x];

                        if (nVBlendTop == true)
                        {
                            az = Filter.Interpolate.CatmullRom(z, a, b, xz, wz);
                            pfDestArray[y][x] = az;
                        }

                        if (nVBlendBottom == true)
                        {
                            az = Filter.Interpolate.CatmullRom(xz, b, a, z, wz);
                            pfDestArray[(iLength - 1) - y][x] = az;
                        }
                    }

                    // The iLength offset makes vertical progress continue from where the
                    // horizontal pass stopped.
                    BackgroundWorkerProgress.Report.ReportProgress(iLength + x, cBackgroundWorker);
                }
            }

            // The heights have changed, so CalculateProperties runs after the copy back to refresh
            // the map's derived values.
            cDatamap.Copy(cDestDatamap);
            cDatamap.CalculateProperties();

            cDestDatamap.Release();
            cDestDatamap = null;

            return true;
        }
    }
}
