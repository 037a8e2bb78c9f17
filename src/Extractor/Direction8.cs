/*
 * Classifies each cell by the largest of eight opposite-neighbor differences in its 3x3 window, or
 * as flat when that difference does not exceed a threshold. It then writes a mask: 100 where the
 * class equals the requested direction, the falloff value where the class is one step to either
 * side, and 0 elsewhere. Execute rejects a null, empty or zero-range source and a null or empty
 * output. It then lets Scaling.DoUseThreadMethod choose between Execute_S, a single loop over all
 * rows, and Execute_T, which clamps the parameters once and gives each TDirection8 worker a band
 * of rows. Workers share both maps without locks, and each writes only the rows of its own band.
 */
using System;
using System.Threading;

namespace QUAMERA.HMES.Extractor
{
    /// <summary>
    /// Apart from the constants and the label table, the class has no fields, so one instance can
    /// serve any number of calls. The constants bound the three parameters, and both paths clamp
    /// those parameters silently instead of rejecting them.
    /// </summary>
    class Direction8
    {
        /// <summary>
        /// Direction numbers run from 0 to 7 and match the positions in Direction8List. The
        /// per-cell test uses -1 for a flat cell, which lies outside this range, so once the
        /// requested direction is clamped a flat cell can never equal it.
        /// </summary>
        public const int      DIRECTION_DIRECTION8_MINIMUM    =          0;
        public const int      DIRECTION_DIRECTION8_MAXIMUM    =          7;
        public const int      DIRECTION_DIRECTION8_DEFAULT    =          0;

        /// <summary>
        /// Falloff is the score given to cells whose direction is one step either side of the
        /// requested one. A value of 0 turns that ring off, so only exact matches score.
        /// </summary>
        public const int      DIRECTION_FALLOFF_MINIMUM       =          0;
        public const int      DIRECTION_FALLOFF_MAXIMUM       =        100;
        public const int      DIRECTION_FALLOFF_DEFAULT       =          0;

        /// <summary>
        /// A cell whose best opposite-neighbor difference is at or below this threshold counts as
        /// flat. With the default of 0, a cell is flat only when every opposite pair is exactly
        /// equal after the side scaling.
        /// </summary>
        public const float    DIRECTION_FLATTHRESHOLD_MINIMUM =          0;
        public const float    DIRECTION_FLATTHRESHOLD_MAXIMUM =       10.0f;
        public const float    DIRECTION_FLATTHRESHOLD_DEFAULT =          0;

        /// <summary>
        /// Label for each direction number, so index 0 is "N" and index 4 is "S". The
        /// classification code does not read this array; it maps the integers that the
        /// classification produces to names.
        /// </summary>
        public static string[] Direction8List = new string[] { "N", "NE", "E", "SE", "S", "SW", "W", "NW" };

        /// <summary>
        /// Returns false without writing anything when the source is null, empty or has no altitude
        /// range, or when the output is null or empty. Otherwise it returns whatever the chosen
        /// path returns. Parameters outside their ranges are not errors here; each path clamps
        /// them.
        /// </summary>
        public bool Execute(Datamap cDatamapSource,
                            Datamap cDatamapOutput,
                            int     iDirection,
                            int     iFalloff,
                            float   fFlatThreshold)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamapSource) == true)
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }

            // Only the source width and length decide the path; the parameters play no part in
            // that choice.
            if (Scaling.DoUseThreadMethod(cDatamapSource.Width, cDatamapSource.Length) == false)
            {
                return Execute_S(cDatamapSource,
                                 cDatamapOutput,
                                 iDirection,
                                 iFalloff,
                                 fFlatThreshold);
            }

            return Execute_T(cDatamapSource,
                             cDatamapOutput,
                             iDirection,
                             iFalloff,
                             fFlatThreshold);
        }

        /// <summary>
        /// Serial path. It re-checks both maps, requires equal dimensions, clamps every parameter
        /// into its range and then computes each output cell from the source neighborhood at the
        /// same row and column. For example, a direction of 9 becomes 7 and a falloff of -5 becomes
        /// 0.
        /// </summary>
        private bool Execute_S(Datamap cDatamapSource,
                               Datamap cDatamapOutput,
                               int     iDirection,
                               int     iFalloff,
                               float   fFlatThreshold)
        {
            int i_x, i_y;
            int i_x1, i_y1;
            int i_x2, i_y2;
            int i_x3, i_y3;
            float f_falloff;
            float f_value;
            // The eight neighbors are held in reading order with the center skipped: a1, a2 and a3
            // come from the row above, a4 and a5 sit left and right, and a6, a7 and a8 come from
            // the row below.
            float a1, a2, a3, a4, a5, a6, a7, a8;
            float d45, d135, d225, d315;
            int direction;
            float delta, delta45, delta135, delta225, delta315;
            int iWidth, iLength;

            if (Datamap.IsNullOrEmpty(cDatamapSource) == true)
            {
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }
            // Each output cell is written at the same row and column it is read from, so maps of
            // different sizes are refused rather than indexed out of range.
            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }

            // Each out-of-range parameter is pulled to its nearest bound instead of failing the
            // call.
            if (iDirection < DIRECTION_DIRECTION8_MINIMUM)
            {
                iDirection = DIRECTION_DIRECTION8_MINIMUM;
            }
            if (iDirection > DIRECTION_DIRECTION8_MAXIMUM)
            {
                iDirection = DIRECTION_DIRECTION8_MAXIMUM;
            }

            if (iFalloff < DIRECTION_FALLOFF_MINIMUM)
            {
                iFalloff = DIRECTION_FALLOFF_MINIMUM;
            }
            if (iFalloff > DIRECTION_FALLOFF_MAXIMUM)
            {
                iFalloff = DIRECTION_FALLOFF_MAXIMUM;
            }

            if (fFlatThreshold < DIRECTION_FLATTHRESHOLD_MINIMUM)
            {
                fFlatThreshold = DIRECTION_FLATTHRESHOLD_MINIMUM;
            }
            if (fFlatThreshold > DIRECTION_FLATTHRESHOLD_MAXIMUM)
            {
                fFlatThreshold = DIRECTION_FLATTHRESHOLD_MAXIMUM;
            }

            iWidth  = cDatamapSource.Width;
            iLength = cDatamapSource.Length;

            // Maps fewer than three cells wide or long report success but write nothing, so the
            // output keeps its previous contents.
            if (iWidth < 3)
            {
                return true;
            }
            if (iLength < 3)
            {
                return true;
            }

            // The falloff is converted once so it can be stored as the ring score directly; a
            // falloff of 40 writes 40.0.
            f_falloff = (float)iFalloff;

            // Every cell is visited, including the border cells. Borders are not skipped; they use
            // clamped neighbors instead.
            for (i_y = 0; i_y < iLength; ++i_y)
            {
                for (i_x = 0; i_x < iWidth; ++i_x)
                {
                    // Column indices are clamped to the map edge, so a border cell reuses its own
                    // column for the missing neighbor. At column 0, a1 and a2 are read from the
                    // same source cell, and a4 is the center value itself.
                    i_x1 = i_x - 1;
                    if (i_x1 < 0)
                    {
                        i_x1 = 0;
                    }
                    i_x2 = i_x;
                    i_x3 = i_x + 1;
                    if (i_x3 >= iWidth)
                    {
                        i_x3 = iWidth - 1;
                    }

                    // Row indices are clamped the same way. On the top row, a1, a2 and a3 are
                    // therefore read from that same row.
                    i_y1 = i_y - 1;
                    if (i_y1 < 0)
                    {
                        i_y1 = 0;
                    }
                    i_y2 = i_y;
                    i_y3 = i_y + 1;
                    if (i_y3 >= iLength)
                    {
                        i_y3 = iLength - 1;
                    }

                    a1 = cDatamapSource.Array[i_y1][i_x1];
                    a2 = cDatamapSource.Array[i_y1][i_x2];
                    a3 = cDatamapSource.Array[i_y1][i_x3];
                    a4 = cDatamapSource.Array[i_y2][i_x1];
                    a5 = cDatamapSource.Array[i_y2][i_x3];
                    a6 = cDatamapSource.Array[i_y3][i_x1];
                    a7 = cDatamapSource.Array[i_y3][i_x2];
                    a8 = cDatamapSource.Array[i_y3][i_x3];

                    // Only the four side neighbors are multiplied by 1.4142, roughly the square
                    // root of two; the corner neighbors keep their raw values. The factor scales
                    // the heights themselves, not their differences. With a2 = 20 and a7 = 10, a7
                    // - a2 becomes 14.142 - 28.284 = -14.142 instead of -10.
                    a2 *= 1.4142f;
                    a5 *= 1.4142f;
                    a4 *= 1.4142f;
                    a7 *= 1.4142f;

                    // Each d value is one opposite pair taken one way, and the matching delta
                    // value is the same pair reversed, so d45 equals -delta45, and likewise for
                    // the other pairs. Because the eight values cover both signs of four axes, the
                    // largest of them is never below zero.
                    d45  = a7 - a2;
                    d135 = a6 - a3;
                    d225 = a4 - a5;
                    d315 = a1 - a8;

                    delta315 = a8 - a1;
                    delta225 = a5 - a4;
                    delta135 = a3 - a6;
                    delta45  = a2 - a7;

                    // The scan keeps the largest of the eight differences, starting with d45 as
                    // direction 0. Direction 0 is lower minus upper, 1 is lower-left minus
                    // upper-right, 2 is left minus right and 3 is upper-left minus lower-right.
                    // Each test uses a strict greater-than, so a tie keeps the lower direction
                    // number.
                    direction = Direction8.DIRECTION_DIRECTION8_DEFAULT;
                    delta = d45;

                    if (d135 > delta)
                    {
                        delta = d135;
                        direction = 1;
                    }
                    if (d225 > delta)
                    {
                        delta = d225;
                        direction = 2;
                    }
                    if (d315 > delta)
                    {
                        delta = d315;
                        direction = 3;
                    }
                    // Directions 4 to 7 are the reverses of pairs 0 to 3. Example: with an upper
                    // row of 20, sides of 15 and a lower row of 10, the scaling gives d45 =
                    // -14.142, d135 = -10, d225 = 0, d315 = 10 and delta45 = 14.142. The scan
                    // therefore ends at direction 4 with delta 14.142, since delta135 = 10 does
                    // not beat it.
                    if (delta45 > delta)
                    {
                        delta = delta45;
                        direction = 4;
                    }
                    if (delta135 > delta)
                    {
                        delta = delta135;
                        direction = 5;
                    }
                    if (delta225 > delta)
                    {
                        delta = delta225;
                        direction = 6;
                    }
                    if (delta315 > delta)
                    {
                        delta = delta315;
                        direction = 7;
                    }

                    // A cell whose winning difference is at or below the threshold is marked -1.
                    // With a threshold of 10, the example above keeps direction 4, while a cell
                    // whose best difference is 8 becomes flat.
                    if (delta <= fFlatThreshold)
                    {
                        delta = 0.0f;
                        direction = -1;
                    }

                    // An exact match scores 100 whatever the falloff is. Because iDirection has
                    // been clamped to 0..7, a flat cell marked -1 never takes this branch.
                    if (direction == iDirection)
                    {
                        cDatamapOutput.Array[i_y][i_x] = 100f;
                    }
                    else if (iFalloff == 0)
                    {
                        // With a falloff of 0, every cell that does not match is set to 0, flat or
                        // not, so the output is a plain 0/100 mask.
                        cDatamapOutput.Array[i_y][i_x] = 0f;
                    }
                    else
                    {
                        if (direction == -1)
                        {
                            // A flat cell scores 0 even when falloff is on, because it has no
                            // direction that could neighbor the requested one.
                            cDatamapOutput.Array[i_y][i_x] = 0f;
                        }
                        else
                        {
                            // Each case gives the falloff value to the two directions one step
                            // either side of the requested direction, wrapping at the ends; every
                            // other direction gets 0. Example: with requested direction 4 and
                            // falloff 40, the example cell scores 100, cells of direction 3 or 5
                            // score 40, and cells of direction 0 score 0.
                            switch (iDirection)
                            {
                                default:
                                {
                                    break;
                                }

                                // For requested direction 0, the lower neighbor wraps around to 7.
                                case Direction8.DIRECTION_DIRECTION8_DEFAULT:
                                {
                                    if ((direction == 7) || (direction == 1))
                                    {
                                        f_value = f_falloff;
                                    }
                                    else
                                    {
                                        f_value = 0f;
                                    }
                                    cDatamapOutput.Array[i_y][i_x] = f_value;
                                    break;
                                }

                                case 1:
                                {
                                    if ((direction == 0) || (direction == 2))
                                    {
                                        f_value = f_falloff;
                                    }
                                    else
                                    {
                                        f_value = 0f;
                                    }
                                    cDatamapOutput.Array[i_y][i_x] = f_value;
                                    break;
                                }

                                case 2:
                                {
                                    if ((direction == 1) || (direction == 3))
                                    {
                                        f_value = f_falloff;
                                    }
                                    else
                                    {
                                        f_value = 0f;
                                    }
                                    cDatamapOutput.Array[i_y][i_x] = f_value;
                                    break;
                                }

                                case 3:
                                {
                                    if ((direction == 2) || (direction == 4))
                                    {
                                        f_value = f_falloff;
                                    }
                                    else
                                    {
                                        f_value = 0f;
                                    }
                                    cDatamapOutput.Array[i_y][i_x] = f_value;
                                    break;
                                }

                                case 4:
                                {
                                    if ((direction == 3) || (direction == 5))
                                    {
                                        f_value = f_falloff;
                                    }
                                    else
                                    {
                                        f_value = 0f;
                                    }
                                    cDatamapOutput.Array[i_y][i_x] = f_value;
                                    break;
                                }

                                case 5:
                                {
                                    if ((direction == 4) || (direction == 6))
                                    {
                                        f_value = f_falloff;
                                    }
                                    else
                                    {
                                        f_value = 0f;
                                    }
                                    cDatamapOutput.Array[i_y][i_x] = f_value;
                                    break;
                                }

                                case 6:
                                {
                                    if ((direction == 5) || (direction == 7))
                                    {
                                        f_value = f_falloff;
                                    }
                                    else
                                    {
                                        f_value = 0f;
                                    }
                                    cDatamapOutput.Array[i_y][i_x] = f_value;
                                    break;
                                }

                                // For requested direction 7, the upper neighbor wraps around to 0,
                                // mirroring case 0.
                                case 7:
                                {
                                    if ((direction == 6) || (direction == 0))
                                    {
                                        f_value = f_falloff;
                                    }
                                    else
                                    {
                                        f_value = 0f;
                                    }
                                    cDatamapOutput.Array[i_y][i_x] = f_value;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Reaching this point means every cell of the output has been written from the source.
            return true;
        }

        /// <summary>
        /// Threaded path. It applies the same checks and clamps as Execute_S, then splits the rows
        /// into strips and runs one TDirection8 per strip. It blocks until every worker has
        /// finished, so the output is complete by the time it returns true.
        /// </summary>
        private bool Execute_T(Datamap cDatamapSource,
                               Datamap cDatamapOutput,
                               int     iDirection,
                               int     iFalloff,
                               float   fFlatThreshold)
        {
            int i;
            int i_threads;
            TDirection8[] cThread;
            
            if (Datamap.IsNullOrEmpty(cDatamapSource) == true)
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamapOutput) == true)
            {
                return false;
            }

            if (cDatamapSource.AreDimensionsEqual(cDatamapOutput) == false)
            {
                return false;
            }

            if (iDirection < DIRECTION_DIRECTION8_MINIMUM)
            {
                iDirection = DIRECTION_DIRECTION8_MINIMUM;
            }
            if (iDirection > DIRECTION_DIRECTION8_MAXIMUM)
            {
                iDirection = DIRECTION_DIRECTION8_MAXIMUM;
            }

            if (iFalloff < DIRECTION_FALLOFF_MINIMUM)
            {
                iFalloff = DIRECTION_FALLOFF_MINIMUM;
            }
            if (iFalloff > DIRECTION_FALLOFF_MAXIMUM)
            {
                iFalloff = DIRECTION_FALLOFF_MAXIMUM;
            }

            if (fFlatThreshold < DIRECTION_FLATTHRESHOLD_MINIMUM)
            {
                fFlatThreshold = DIRECTION_FLATTHRESHOLD_MINIMUM;
            }
            if (fFlatThreshold > DIRECTION_FLATTHRESHOLD_MAXIMUM)
            {
                fFlatThreshold = DIRECTION_FLATTHRESHOLD_MAXIMUM;
            }

            // The strip count comes from the source length, and the bounds of each strip are
            // queried afterwards for every index below that count.
            i_threads = Scaling.CalculateArrayThreadStripProperties(cDatamapSource.Length);

            cThread = new TDirection8[i_threads];

            // Every worker gets the same source, output and already clamped parameters; only its
            // strip bounds differ. The workers do not clamp anything themselves, so the clamping
            // above must stay ahead of this loop.
            for (i = 0; i < i_threads; ++i)
            {
                cThread[i] = new TDirection8();
                cThread[i].DatamapSource = cDatamapSource;
                cThread[i].DatamapOutput = cDatamapOutput;
                cThread[i].Direction = iDirection;
                cThread[i].Falloff = iFalloff;
                cThread[i].FlatThreshold = fFlatThreshold;
                cThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                cThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }

            // All workers are built before any of them starts, and all of them are started before
            // the first Join, so the strips are processed at the same time.
            for (i = 0; i < i_threads; ++i)
            {
                cThread[i].Thread.Start();
            }

            // Joining each thread in turn means the method cannot return while any strip is still
            // being written.
            for (i = 0; i < i_threads; ++i)
            {
                cThread[i].Thread.Join();
            }

            // This returns true even when the workers wrote nothing because the map is under three
            // cells wide or long, which matches the serial path.
            return true;
        }

        /// <summary>
        /// Worker for one strip. It holds that strip's inputs and its own thread, whose start
        /// routine is Execute. The properties can only be set, and Execute_T sets all of them
        /// before calling Thread.Start so that the thread runs with complete inputs.
        /// </summary>
        private class TDirection8
        {
            private Thread m_oThread;
            private Datamap m_cDatamapSource;
            private Datamap m_cDatamapOutput;
            private int m_iDirection;
            private int m_iFalloff;
            private float m_fFlatThreshold;
            /// <summary>
            /// The strip start is inclusive and the strip end is exclusive; together they bound the
            /// rows this worker writes.
            /// </summary>
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            public Datamap DatamapSource
            {
                set
                {
                    m_cDatamapSource = value;
                }
            }

            public Datamap DatamapOutput
            {
                set
                {
                    m_cDatamapOutput = value;
                }
            }

            public int Direction
            {
                set
                {
                    m_iDirection = value;
                }
            }

            public int Falloff
            {
                set
                {
                    m_iFalloff = value;
                }
            }

            public float FlatThreshold
            {
                set
                {
                    m_fFlatThreshold = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }

            /// <summary>
            /// Creates the thread without starting it. A .NET Thread can be started only once, so
            /// each instance performs a single run.
            /// </summary>
            public TDirection8()
            {
                m_oThread = new Thread(Execute);
            }

            /// <summary>
            /// Applies the same per-cell rule as Execute_S, but only to rows from the strip start
            /// up to, and not including, the strip end. It reads neighbor rows from the shared
            /// source across strip boundaries while writing only its own rows of the output.
            /// </summary>
            public void Execute()
            {
                int i_x, i_y;
                int i_x1, i_y1;
                int i_x2, i_y2;
                int i_x3, i_y3;
                float f_falloff;
                float f_value;
                float a1, a2, a3, a4, a5, a6, a7, a8;
                float d45, d135, d225, d315;
                int direction;
                float delta, delta45, delta135, delta225, delta315;
                int iWidth, iLength;

                iWidth  = m_cDatamapSource.Width;
                iLength = m_cDatamapSource.Length;

                // The under-three-cells test uses the full map size, so for such maps every worker
                // returns at once and the output is left untouched.
                if (iWidth < 3)
                {
                    return;
                }
                if (iLength < 3)
                {
                    return;
                }

                f_falloff = (float)m_iFalloff;

                // Neighbor rows are clamped against iLength, the whole map's length, not against
                // the strip end. Rows at a strip boundary therefore read real neighbors from the
                // adjacent strip, and only the map's own top and bottom rows are clamped.
                for (i_y = m_iStripLineStart; i_y < m_iStripLineEnd; ++i_y)
                {
                    for (i_x = 0; i_x < iWidth; ++i_x)
                    {
                        i_x1 = i_x - 1;
                        if (i_x1 < 0)
                        {
                            i_x1 = 0;
                        }
                        i_x2 = i_x;
                        i_x3 = i_x + 1;
                        if (i_x3 >= iWidth)
                        {
                            i_x3 = iWidth - 1;
                        }

                        i_y1 = i_y - 1;
                        if (i_y1 < 0)
                        {
                            i_y1 = 0;
                        }
                        i_y2 = i_y;
                        i_y3 = i_y + 1;
                        if (i_y3 >= iLength)
                        {
                            i_y3 = iLength - 1;
                        }

                        a1 = m_cDatamapSource.Array[i_y1][i_x1];
                        a2 = m_cDatamapSource.Array[i_y1][i_x2];
                        a3 = m_cDatamapSource.Array[i_y1][i_x3];
                        a4 = m_cDatamapSource.Array[i_y2][i_x1];
                        a5 = m_cDatamapSource.Array[i_y2][i_x3];
                        a6 = m_cDatamapSource.Array[i_y3][i_x1];
                        a7 = m_cDatamapSource.Array[i_y3][i_x2];
                        a8 = m_cDatamapSource.Array[i_y3][i_x3];

                        // This is the same side-neighbor scaling as in Execute_S. Changing the
                        // weight in only one place would make the result depend on which path the
                        // map size selects.
                        a2 *= 1.4142f;
                        a5 *= 1.4142f;
                        a4 *= 1.4142f;
                        a7 *= 1.4142f;

                        d45  = a7 - a2;
                        d135 = a6 - a3;
                        d225 = a4 - a5;
                        d315 = a1 - a8;

                        delta315 = a8 - a1;
                        delta225 = a5 - a4;
                        delta135 = a3 - a6;
                        delta45  = a2 - a7;

                        // As in the serial scan, ties resolve to the lowest direction number.
                        direction = Direction8.DIRECTION_DIRECTION8_DEFAULT;
                        delta = d45;

                        if (d135 > delta)
                        {
                            delta = d135;
                            direction = 1;
                        }
                        if (d225 > delta)
                        {
                            delta = d225;
                            direction = 2;
                        }
                        if (d315 > delta)
                        {
                            delta = d315;
                            direction = 3;
                        }
                        if (delta45 > delta)
                        {
                            delta = delta45;
                            direction = 4;
                        }
                        if (delta135 > delta)
                        {
                            delta = delta135;
                            direction = 5;
                        }
                        if (delta225 > delta)
                        {
                            delta = delta225;
                            direction = 6;
                        }
                        if (delta315 > delta)
                        {
                            delta = delta315;
                            direction = 7;
                        }

                        // The threshold compared here was already clamped by Execute_T before it
                        // was handed to this worker.
                        if (delta <= m_fFlatThreshold)
                        {
                            delta = 0.0f;
                            direction = -1;
                        }

                        // Clamping in Execute_T keeps m_iDirection within 0..7, so a flat cell
                        // marked -1 never scores 100 here.
                        if (direction == m_iDirection)
                        {
                            m_cDatamapOutput.Array[i_y][i_x] = 100f;
                        }
                        else if (m_iFalloff == 0)
                        {
                            m_cDatamapOutput.Array[i_y][i_x] = 0f;
                        }
                        else
                        {
                            if (direction == -1)
                            {
                                m_cDatamapOutput.Array[i_y][i_x] = 0f;
                            }
                            else
                            {
                                // This neighbor table wraps around exactly as the one in Execute_S
                                // does; any edit to one must be mirrored in the other.
                                switch (m_iDirection)
                                {
                                    default:
                                    {
                                        break;
                                    }

                                    case Direction8.DIRECTION_DIRECTION8_DEFAULT:
                                    {
                                        if ((direction == 7) || (direction == 1))
                                        {
                                            f_value = f_falloff;
                                        }
                                        else
                                        {
                                            f_value = 0f;
                                        }
                                        m_cDatamapOutput.Array[i_y][i_x] = f_value;
                                        break;
                                    }

                                    case 1:
                                    {
                                        if ((direction == 0) || (direction == 2))
                                        {
                                            f_value = f_falloff;
                                        }
                                        else
                                        {
                                            f_value = 0f;
                                        }
                                        m_cDatamapOutput.Array[i_y][i_x] = f_value;
                                        break;
                                    }

                                    case 2:
                                    {
                                        if ((direction == 1) || (direction == 3))
                                        {
                                            f_value = f_falloff;
                                        }
                                        else
                                        {
                                            f_value = 0f;
                                        }
                                        m_cDatamapOutput.Array[i_y][i_x] = f_value;
                                        break;
                                    }

                                    case 3:
                                    {
                                        if ((direction == 2) || (direction == 4))
                                        {
                                            f_value = f_falloff;
                                        }
                                        else
                                        {
                                            f_value = 0f;
                                        }
                                        m_cDatamapOutput.Array[i_y][i_x] = f_value;
                                        break;
                                    }

                                    case 4:
                                    {
                                        if ((direction == 3) || (direction == 5))
                                        {
                                            f_value = f_falloff;
                                        }
                                        else
                                        {
                                            f_value = 0f;
                                        }
                                        m_cDatamapOutput.Array[i_y][i_x] = f_value;
                                        break;
                                    }

                                    case 5:
                                    {
                                        if ((direction == 4) || (direction == 6))
                                        {
                                            f_value = f_falloff;
                                        }
                                        else
                                        {
                                            f_value = 0f;
                                        }
                                        m_cDatamapOutput.Array[i_y][i_x] = f_value;
                                        break;
                                    }

                                    case 6:
                                    {
                                        if ((direction == 5) || (direction == 7))
                                        {
                                            f_value = f_falloff;
                                        }
                                        else
                                        {
                                            f_value = 0f;
                                        }
                                        m_cDatamapOutput.Array[i_y][i_x] = f_value;
                                        break;
                                    }

                                    case 7:
                                    {
                                        if ((direction == 6) || (direction == 0))
                                        {
                                            f_value = f_falloff;
                                        }
                                        else
                                        {
                                            f_value = 0f;
                                        }
                                        m_cDatamapOutput.Array[i_y][i_x] = f_value;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
