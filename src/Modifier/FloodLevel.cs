/*
 * Raises the low parts of a Datamap toward a flood altitude. The flood altitude is the requested
 * level added to the map's current Low value, capped at 100. The Flat type lifts every lower cell
 * exactly to that altitude. The Curved type closes only a fraction of each cell's gap, and that
 * fraction is set by the shape. Afterwards, SmoothEdge can optionally average the cells that sit
 * exactly at the flood altitude with their neighbours. Finally, the map's properties are
 * recalculated.
 */
using System.ComponentModel;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    internal class FloodLevel
    {
        public const float FLOODLEVEL_DEFAULT = 0.0f;
        public const float FLOODLEVEL_MINIMUM = 0.0f;
        public const float FLOODLEVEL_MAXIMUM = 100.0f;

        public const int SHAPE_DEFAULT = 0;
        public const int SHAPE_MINIMUM = 0;
        public const int SHAPE_MAXIMUM = 100;

        public const bool SMOOTHEDGE_DEFAULT = false;

        public enum EFloodLevelType { Flat, Curved };
        public const EFloodLevelType FLOODLEVELTYPE_DEFAULT = EFloodLevelType.Flat;
        public const EFloodLevelType FLOODLEVELTYPE_MINIMUM = EFloodLevelType.Flat;
        public const EFloodLevelType FLOODLEVELTYPE_MAXIMUM = EFloodLevelType.Curved;
        public const int FLOODLEVELTYPE_COUNT = 2;

        /// <summary>
        /// Display names whose order matches EFloodLevelType, so an enum value can index this
        /// array.
        /// </summary>
        public static string[] FloodLevelTypeList = new string[]
        {
            Resources.zDevices_Modifiers_FloodLevel_Type_Flat,
            Resources.zDevices_Modifiers_FloodLevel_Type_Curved
        };

        /// <summary>
        /// All inputs are clamped to their declared ranges before use. The method returns false
        /// only when the map fails the null, empty or zero altitude range check; otherwise it
        /// returns true.
        /// </summary>
        public bool Execute(Datamap cDatamap, EFloodLevelType eFloodLevelType, float fFloodLevel, int iShape, bool nSmoothEdge, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return false;
            }

            if (eFloodLevelType < EFloodLevelType.Flat)
            {
                eFloodLevelType = EFloodLevelType.Flat;
            }
            if (eFloodLevelType > EFloodLevelType.Curved)
            {
                eFloodLevelType = EFloodLevelType.Curved;
            }

            if (fFloodLevel < FLOODLEVEL_MINIMUM)
            {
                fFloodLevel = FLOODLEVEL_MINIMUM;
            }
            if (fFloodLevel > FLOODLEVEL_MAXIMUM)
            {
                fFloodLevel = FLOODLEVEL_MAXIMUM;
            }

            if (iShape < SHAPE_MINIMUM)
            {
                iShape = SHAPE_MINIMUM;
            }
            if (iShape > SHAPE_MAXIMUM)
            {
                iShape = SHAPE_MAXIMUM;
            }

            // A level of zero would put the flood altitude at Low, and no cell is below Low, so
            // nothing would change.
            if (fFloodLevel == 0)
            {
                // Nothing to do.
                return true;
            }
            // With shape 0 the curved multiplier is 0, so no cell would move.
            if (eFloodLevelType == EFloodLevelType.Curved && iShape == 0)
            {
                // Nothing to do.
                return true;
            }

            int x, y;
            float fNewAltitude;
            float fFloodAltitude;

            // The level is relative to the map's lowest value. For example, Low 12 and level 30
            // give a flood altitude of 42.
            fFloodAltitude = (fFloodLevel) + cDatamap.Low;
            if (fFloodAltitude > FLOODLEVEL_MAXIMUM)
            {
                fFloodAltitude = FLOODLEVEL_MAXIMUM;
            }

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] faArray = cDatamap.Array;
            // Maps shape 0 to 100 onto a multiplier of 0.0 to 1.0.
            float fShapeMultiplier = (((float)iShape) / FLOODLEVEL_MAXIMUM);

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            switch (eFloodLevelType)
            {
                case FloodLevel.EFloodLevelType.Flat:

                    for (y = 0; y < iLength; y++)
                    {
                        for (x = 0; x < iWidth; x++)
                        {
                            if (faArray[y][x] < fFloodAltitude)
                            {
                                // Every cell below the flood altitude is set exactly to it. This
                                // leaves a plateau whose cells SmoothEdge can match by equality.
                                faArray[y][x] = fFloodAltitude;
                            }
                        }

                        BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                    }

                    if (nSmoothEdge)
                    {
                        SmoothEdge(cDatamap, fFloodAltitude, cBackgroundWorker);
                    }

                    break;

                case FloodLevel.EFloodLevelType.Curved:

                    for (y = 0; y < iLength; y++)
                    {
                        for (x = 0; x < iWidth; x++)
                        {
                            if (faArray[y][x] < fFloodAltitude)
                            {
                                fNewAltitude = faArray[y][x];
                                // The cell moves part of the way toward the flood altitude. For
                                // example, altitude 10, flood altitude 30 and shape 50 give 10 +
                                // 20 × 0.5 = 20.
                                fNewAltitude += ((fFloodAltitude - fNewAltitude) * fShapeMultiplier);

                                if (fNewAltitude < FLOODLEVEL_MINIMUM)
                                {
                                    fNewAltitude = FLOODLEVEL_MINIMUM;
                                }
                                if (fNewAltitude > FLOODLEVEL_MAXIMUM)
                                {
                                    fNewAltitude = FLOODLEVEL_MAXIMUM;
                                }

                                faArray[y][x] = fNewAltitude;
                            }
                        }

                        BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
                    }

                    // For Curved floods, smoothing is applied only when shape is 75 or more, and
                    // only if it was requested.
                    if (iShape >= 75)
                    {
                        if (nSmoothEdge)
                        {
                            SmoothEdge(cDatamap, fFloodAltitude, cBackgroundWorker);
                        }
                    }

                    break;
            }

            // This runs after any smoothing, so the recalculated properties include the smoothed
            // values.
            cDatamap.CalculateProperties();

            return true;
        }

        /// <summary>
        /// Replaces each cell that equals fFloodLevel exactly with the mean of its in-bounds 3×3
        /// neighbourhood, the cell itself included. It returns false if the clone cannot be
        /// allocated.
        /// </summary>
        private bool SmoothEdge(Datamap cDatamap, float fFloodLevel, BackgroundWorker cBackgroundWorker)
        {
            int x1, y1, x2, y2, x3, y3;
            float fAltitude;
            int iAdjacentTotalCount;

            Datamap cTempDatamap = new Datamap();
            float[][] faTempArray;

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] faPrimaryArray = cDatamap.Array;

            // The means are read from the unchanged primary array and written into this clone.
            // Because of that, cells averaged earlier do not feed into later averages.
            if (!cTempDatamap.Clone(cDatamap))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            faTempArray = cTempDatamap.Array;

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            for (y1 = 0; y1 < iLength; y1++)
            {
                for (x1 = 0; x1 < iWidth; x1++)
                {
                    if (faPrimaryArray[y1][x1] == fFloodLevel)
                    {
                        fAltitude = 0.0f;
                        iAdjacentTotalCount = 0;

                        for (y2 = -1; y2 <= 1; y2++)
                        {
                            for (x2 = -1; x2 <= 1; x2++)
                            {
                                x3 = x1 + x2;
                                y3 = y1 + y2;

                                if (x3 >= 0 && x3 < iWidth && y3 >= 0 && y3 < iLength)
                                {
                                    fAltitude += faPrimaryArray[y3][x3];
                                    iAdjacentTotalCount++;
                                }
                            }
                        }

                        // The divisor counts only neighbours inside the map: 4 at a corner, 6 on
                        // an edge and 9 in the interior.
                        faTempArray[y1][x1] = (fAltitude / iAdjacentTotalCount);
                    }
                }

                BackgroundWorkerProgress.Report.ReportProgress(y1, cBackgroundWorker);
            }

            cDatamap.Copy(cTempDatamap);
            cTempDatamap.Release();
            cTempDatamap = null;

            return true;
        }
    }
}
