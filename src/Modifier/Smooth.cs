/*
 * Smooths a Datamap, a grid of float values read as rows of columns, with one of six neighbourhood
 * filters over a square window from 3x3 to 21x21. Execute clamps every option into range, returns
 * early when strength is zero, and passes the work to one method per style. Each style method then
 * picks a single-threaded `_S` or strip-threaded `_T` version. Both versions read from the map,
 * write each pass into a scratch Datamap, copy that result back before the next pass and at the
 * end, and then recalculate the map's properties. Threaded versions start one nested worker per
 * horizontal strip and join them all before copying.
 */
using QUAMERA.HMES.BgndWorker;
using QUAMERA.HMES.Filter;
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Has no instance state, so one instance can serve any number of calls, but each call works on
    /// the Datamap it is given and changes it in place.
    /// </summary>
    internal class Smooth
    {
        /// <summary>
        /// Decides how window cells that fall off the map edge are mapped back onto it, in every
        /// filter in this class.
        /// </summary>
        public enum EEdgeStyle
        {
            /// <summary>
            /// Clamps an off-map index to the nearest edge row or column, so border values are
            /// repeated outwards.
            /// </summary>
            Extend,
            /// <summary>
            /// Maps an off-map index to the opposite side with a modulo, so the map is treated as
            /// tiling seamlessly.
            /// </summary>
            Wrap
        }

        /// <summary>
        /// Each value plus one is the window radius used by the filters: Size3x3 (0) gives radius 1
        /// and side 2*1+1 = 3, and Size21x21 (9) gives radius 10 and side 21.
        /// </summary>
        public enum ESmoothSize
        {
            Size3x3,    //[0]
            Size5x5,    //[1]
            Size7x7,    //[2]
            Size9x9,    //[3]
            Size11x11,  //[4]
            Size13x13,  //[5]
            Size15x15,  //[6]
            Size17x17,  //[7]
            Size19x19,  //[8]
            Size21x21   //[9]
        }

        /// <summary>
        /// Members are declared in the same order as SmoothStyleList, so an index from that list
        /// can be cast straight to this enum.
        /// </summary>
        public enum ESmoothStyle
        {
            Average,
            Conservative,
            Gaussian,
            Median,
            Middle,
            Radial
        }

        /// <summary>
        /// Worker for one horizontal strip of a weighted-sum (convolution) pass. The caller sets
        /// every property, starts Thread and joins it. It reads only Datamap and Kernel and writes
        /// only the TempDatamap rows of its own strip.
        /// </summary>
        private class TAverage
        {
            /// <summary>
            /// Created in the constructor with Execute as its entry point. A .NET Thread can be
            /// started only once, so a new worker is built for each pass.
            /// </summary>
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cTempDatamap;
            /// <summary>
            /// Square weight grid indexed [row offset, column offset]. It is shared with the other
            /// strip workers and is only read here.
            /// </summary>
            private float[,] m_faKernel;
            private int m_iKernelSize;
            private EEdgeStyle m_eEdgeStyle;
            /// <summary>
            /// Window radius: the offset that puts kernel index 0 at radius cells before the
            /// current row or column.
            /// </summary>
            private int m_iSmoothSize;
            /// <summary>
            /// First map row this worker computes. Rows run up to but not including StripLineEnd.
            /// </summary>
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            /// <summary>
            /// Only the first strip's worker is given the BackgroundWorker. The other workers keep
            /// null here and still pass it to ReportProgress.
            /// </summary>
            private BackgroundWorker? m_oBackgroundWorker;

            public Thread Thread
            {
                get { return m_oThread; }
            }
            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }
            public Datamap TempDatamap
            {
                set { m_cTempDatamap = value; }
            }
            public float[,] Kernel
            {
                set { m_faKernel = value; }
            }
            public int KernelSize
            {
                set { m_iKernelSize = value; }
            }
            public EEdgeStyle EdgeStyle
            {
                set { m_eEdgeStyle = value; }
            }
            public int SmoothSize
            {
                set { m_iSmoothSize = value; }
            }
            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }
            public int StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }

            public BackgroundWorker BackgroundWorker
            {
                set { m_oBackgroundWorker = value; }
            }

            /// <summary>
            /// Only binds the thread to Execute. Nothing runs until the caller starts Thread after
            /// setting the properties.
            /// </summary>
            public TAverage()
            {
                m_oThread = new Thread(Execute);
            }
            /// <summary>
            /// For each cell in the strip, sums kernel weight times the map value at each window
            /// offset and stores the sum in the same cell of TempDatamap. Because it reads only the
            /// source map, a cell's result never depends on other cells already smoothed in this
            /// pass.
            /// </summary>
            public void Execute()
            {
                int iX, iY, i1, i2, i3, i4;
                float fSum;
                int iDatamapWidth = m_cDatamap.Width;
                int iDatamapLength = m_cDatamap.Length;
                float[][] faDatamap = m_cDatamap.Array;
                float[][] faTempDatamap = m_cTempDatamap.Array;

                // Covers only this worker's strip, while window reads may reach rows of
                // neighbouring strips. That is possible because the source map is not written
                // during a pass.
                for (iY = m_iStripLineStart; iY < m_iStripLineEnd; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        fSum = 0.0F;
                        for (i3 = 0; i3 < m_iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < m_iKernelSize; i2++)
                            {
                                // Turns kernel indices into map coordinates. With radius 1, i2 =
                                // 0, 1, 2 gives column offsets -1, 0, +1 around iX.
                                i1 = iX + (i2 - m_iSmoothSize);
                                i4 = iY + (i3 - m_iSmoothSize);

                                switch (m_eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        // Extend clamping: with width 10, iX = 0 and offset -2, i1
                                        // is -2 and becomes 0, so the left-edge value is counted
                                        // again for each off-map column.
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        // Adding the width before the second modulo handles
                                        // negative remainders from C#'s %: with width 10, i1 = -2
                                        // gives -2 % 10 = -2, then 8 % 10 = 8, the second-to-last
                                        // column.
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                // The map is a jagged array indexed [row][column], while the
                                // kernel is a 2-D array indexed [row offset, column offset].
                                fSum += m_faKernel[i3, i2] * faDatamap[i4][i1];
                            }
                        }
                        // Writes to the scratch map, not the source, so later cells in this pass
                        // still read unsmoothed neighbours.
                        faTempDatamap[iY][iX] = fSum;
                    }
                    // Reports once per finished row using the absolute row number iY, not a count
                    // within the strip.
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(iY, m_oBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Strip worker for the conservative filter. It leaves a cell unchanged when its value lies
        /// within the range of its neighbours. Otherwise it moves the value toward the nearest
        /// neighbour bound by the Strength fraction.
        /// </summary>
        private class TConservative
        {
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cTempDatamap;
            private int m_iKernelSize;
            private EEdgeStyle m_eEdgeStyle;
            private int m_iSmoothSize;
            /// <summary>
            /// Fraction from 0 to 1, set by the caller as percentage / 100. At 1 an out-of-range
            /// cell is moved fully onto the neighbour bound.
            /// </summary>
            private float m_fStrength;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            private BackgroundWorker? m_oBackgroundWorker;

            public Thread Thread
            {
                get { return m_oThread; }
            }
            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }
            public Datamap TempDatamap
            {
                set { m_cTempDatamap = value; }
            }
            public int KernelSize
            {
                set { m_iKernelSize = value; }
            }
            public EEdgeStyle EdgeStyle
            {
                set { m_eEdgeStyle = value; }
            }
            public int SmoothSize
            {
                set { m_iSmoothSize = value; }
            }
            public float Strength
            {
                set { m_fStrength = value; }
            }
            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }
            public int StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }

            public BackgroundWorker BackgroundWorker
            {
                set { m_oBackgroundWorker = value; }
            }

            public TConservative()
            {
                m_oThread = new Thread(Execute);
            }
            /// <summary>
            /// For each cell, finds the lowest and highest neighbour values in the window,
            /// excluding the cell itself, then moves the centre only if it lies outside that range.
            /// The result goes to TempDatamap.
            /// </summary>
            public void Execute()
            {
                int iX, iY, i1, i2, i3, i4;
                float fHigh, fLow, fSum, fDifference;
                int iDatamapWidth = m_cDatamap.Width;
                int iDatamapLength = m_cDatamap.Length;
                float[][] faDatamap = m_cDatamap.Array;
                float[][] faTempDatamap = m_cTempDatamap.Array;

                for (iY = m_iStripLineStart; iY < m_iStripLineEnd; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        // Starting values of 0 and 100 mean fHigh never ends below 0 and fLow
                        // never ends above 100, whatever the neighbour values are.
                        fHigh = 0.0F;
                        fLow = 100.0F;
                        for (i3 = 0; i3 < m_iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < m_iKernelSize; i2++)
                            {
                                // Skips only the window's centre cell (both offsets equal to the
                                // radius). This is what lets a single spike stand outside its own
                                // neighbour range.
                                if (i2 != m_iSmoothSize || i3 != m_iSmoothSize)
                                {
                                    i1 = iX + (i2 - m_iSmoothSize);
                                    i4 = iY + (i3 - m_iSmoothSize);

                                    switch (m_eEdgeStyle)
                                    {
                                        case EEdgeStyle.Extend:
                                            if (i1 < 0) i1 = 0;
                                            if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                            if (i4 < 0) i4 = 0;
                                            if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                            break;
                                        case EEdgeStyle.Wrap:
                                            i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                            i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                            break;
                                    }

                                    fSum = faDatamap[i4][i1];
                                    if (fSum < fLow) fLow = fSum;
                                    if (fSum > fHigh) fHigh = fSum;
                                }
                            }
                        }

                        // The unmoved centre value is compared against the neighbour range
                        // gathered above.
                        fSum = faDatamap[iY][iX];
                        if (fSum < fLow)
                        {
                            // Worked case: neighbours span 10 to 20, centre 4, strength 0.5:
                            // difference 6 * 0.5 = 3, result 7. At strength 1 the result would be
                            // 10.
                            fDifference = fLow - fSum;
                            fDifference *= m_fStrength;
                            fSum += fDifference;
                        }
                        else if (fSum > fHigh)
                        {
                            // Mirror of the low case: neighbours 10 to 20, centre 30, strength 0.5
                            // gives 30 - 5 = 25.
                            fDifference = fSum - fHigh;
                            fDifference *= m_fStrength;
                            fSum -= fDifference;
                        }
                        faTempDatamap[iY][iX] = fSum;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(iY, m_oBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Strip worker for the Gaussian style. Its Execute is the same weighted sum as TAverage's,
        /// so the result differs only through the kernel that Gaussian_T builds and passes in.
        /// </summary>
        private class TGaussian
        {
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cTempDatamap;
            private float[,] m_faKernel;
            private int m_iKernelSize;
            private EEdgeStyle m_eEdgeStyle;
            private int m_iSmoothSize;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            private BackgroundWorker? m_oBackgroundWorker;

            public Thread Thread
            {
                get { return m_oThread; }
            }
            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }
            public Datamap TempDatamap
            {
                set { m_cTempDatamap = value; }
            }
            public float[,] Kernel
            {
                set { m_faKernel = value; }
            }
            public int KernelSize
            {
                set { m_iKernelSize = value; }
            }
            public EEdgeStyle EdgeStyle
            {
                set { m_eEdgeStyle = value; }
            }
            public int SmoothSize
            {
                set { m_iSmoothSize = value; }
            }
            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }
            public int StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }

            public BackgroundWorker BackgroundWorker
            {
                set { m_oBackgroundWorker = value; }
            }

            public TGaussian()
            {
                m_oThread = new Thread(Execute);
            }
            /// <summary>
            /// Sums kernel weight times map value over the window for each cell of the strip into
            /// TempDatamap. Edge handling follows EdgeStyle as in the other workers.
            /// </summary>
            public void Execute()
            {
                int iX, iY, i1, i2, i3, i4;
                float fSum;
                int iDatamapWidth = m_cDatamap.Width;
                int iDatamapLength = m_cDatamap.Length;
                float[][] faDatamap = m_cDatamap.Array;
                float[][] faTempDatamap = m_cTempDatamap.Array;

                for (iY = m_iStripLineStart; iY < m_iStripLineEnd; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        fSum = 0.0F;
                        for (i3 = 0; i3 < m_iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < m_iKernelSize; i2++)
                            {
                                i1 = iX + (i2 - m_iSmoothSize);
                                i4 = iY + (i3 - m_iSmoothSize);

                                switch (m_eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                fSum += m_faKernel[i3, i2] * faDatamap[i4][i1];
                            }
                        }
                        faTempDatamap[iY][iX] = fSum;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(iY, m_oBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Strip worker for the median filter. It moves each cell toward the median of its full
        /// window, centre included, by the Strength fraction.
        /// </summary>
        private class TMedian
        {
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cTempDatamap;
            private int m_iKernelSize;
            /// <summary>
            /// Position of the median in the sorted window buffer, set by the caller as radius *
            /// side + radius. For a 3x3 window that is 1*3+1 = 4, the middle of 9 sorted values.
            /// </summary>
            private int m_iKernelMedianIndex;
            private EEdgeStyle m_eEdgeStyle;
            private int m_iSmoothSize;
            private float m_fStrength;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            private BackgroundWorker? m_oBackgroundWorker;

            public Thread Thread
            {
                get { return m_oThread; }
            }
            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }
            public Datamap TempDatamap
            {
                set { m_cTempDatamap = value; }
            }
            public int KernelSize
            {
                set { m_iKernelSize = value; }
            }
            public int KernelMedianIndex
            {
                set { m_iKernelMedianIndex = value; }
            }
            public EEdgeStyle EdgeStyle
            {
                set { m_eEdgeStyle = value; }
            }
            public int SmoothSize
            {
                set { m_iSmoothSize = value; }
            }
            public float Strength
            {
                set { m_fStrength = value; }
            }
            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }
            public int StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }

            public BackgroundWorker BackgroundWorker
            {
                set { m_oBackgroundWorker = value; }
            }

            public TMedian()
            {
                m_oThread = new Thread(Execute);
            }
            /// <summary>
            /// Copies every window value into a flat buffer, sorts it, takes the value at
            /// KernelMedianIndex as the median, and moves the centre toward it by Strength. The
            /// result is written to TempDatamap.
            /// </summary>
            public void Execute()
            {
                int iX, iY, i1, i2, i3, i4;
                float fSum, fMedian, fDifference;
                int iDatamapWidth = m_cDatamap.Width;
                int iDatamapLength = m_cDatamap.Length;
                float[][] faDatamap = m_cDatamap.Array;
                float[][] faTempDatamap = m_cTempDatamap.Array;
                // Allocated inside Execute so each thread sorts its own buffer. A shared buffer
                // would be reordered by several threads at once.
                float[] faKernel = new float[m_iKernelSize * m_iKernelSize];

                for (iY = m_iStripLineStart; iY < m_iStripLineEnd; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        for (i3 = 0; i3 < m_iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < m_iKernelSize; i2++)
                            {
                                i1 = iX + (i2 - m_iSmoothSize);
                                i4 = iY + (i3 - m_iSmoothSize);

                                switch (m_eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                fSum = faDatamap[i4][i1];
                                // Fills the buffer in row-major window order. Every slot is
                                // overwritten for each cell, so the order left by the previous
                                // sort does not matter.
                                faKernel[(i3 * m_iKernelSize) + i2] = fSum;
                            }
                        }

                        fSum = faDatamap[iY][iX];
                        // Sorts ascending in place, so the index computed by the caller lands on
                        // the middle value of side*side entries.
                        Array.Sort(faKernel);
                        fMedian = faKernel[m_iKernelMedianIndex];
                        // Worked case: centre 10, median 6, strength 0.25: difference 4 * 0.25 =
                        // 1, result 9. A centre equal to the median is left untouched.
                        if (fSum > fMedian)
                        {
                            fDifference = fSum - fMedian;
                            fDifference *= m_fStrength;
                            fSum -= fDifference;
                        }
                        else if (fSum < fMedian)
                        {
                            fDifference = fMedian - fSum;
                            fDifference *= m_fStrength;
                            fSum += fDifference;
                        }

                        faTempDatamap[iY][iX] = fSum;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(iY, m_oBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Strip worker for the midrange filter. It moves each cell toward the point halfway
        /// between the lowest and highest values in its window by the Strength fraction.
        /// </summary>
        private class TMiddle
        {
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cTempDatamap;
            private int m_iKernelSize;
            private EEdgeStyle m_eEdgeStyle;
            private int m_iSmoothSize;
            private float m_fStrength;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            private BackgroundWorker? m_oBackgroundWorker;

            public Thread Thread
            {
                get { return m_oThread; }
            }
            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }
            public Datamap TempDatamap
            {
                set { m_cTempDatamap = value; }
            }
            public int KernelSize
            {
                set { m_iKernelSize = value; }
            }
            public EEdgeStyle EdgeStyle
            {
                set { m_eEdgeStyle = value; }
            }
            public int SmoothSize
            {
                set { m_iSmoothSize = value; }
            }
            public float Strength
            {
                set { m_fStrength = value; }
            }
            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }
            public int StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }

            public BackgroundWorker BackgroundWorker
            {
                set { m_oBackgroundWorker = value; }
            }

            public TMiddle()
            {
                m_oThread = new Thread(Execute);
            }
            /// <summary>
            /// Gathers the window's low and high values, centre included, takes their midpoint, and
            /// moves the centre toward it. Output goes to TempDatamap.
            /// </summary>
            public void Execute()
            {
                int iX, iY, i1, i2, i3, i4;
                float fSum, fHigh, fLow, fMiddle, fDifference;
                int iDatamapWidth = m_cDatamap.Width;
                int iDatamapLength = m_cDatamap.Length;
                float[][] faDatamap = m_cDatamap.Array;
                float[][] faTempDatamap = m_cTempDatamap.Array;

                for (iY = m_iStripLineStart; iY < m_iStripLineEnd; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        // As in the conservative worker, these starting values keep fHigh from
                        // ending below 0 and fLow from ending above 100.
                        fHigh = 0.0F;
                        fLow = 100.0F;
                        for (i3 = 0; i3 < m_iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < m_iKernelSize; i2++)
                            {
                                i1 = iX + (i2 - m_iSmoothSize);
                                i4 = iY + (i3 - m_iSmoothSize);

                                switch (m_eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                fSum = faDatamap[i4][i1];
                                if (fSum < fLow) fLow = fSum;
                                if (fSum > fHigh) fHigh = fSum;
                            }
                        }

                        fSum = faDatamap[iY][iX];
                        // Midpoint of the window range: with low 2 and high 8 it is 2 + 6/2 = 5.
                        fMiddle = fLow + ((fHigh - fLow) / 2.0F);
                        // Worked case: low 2, high 8, centre 8, strength 0.5: difference 3 * 0.5 =
                        // 1.5, result 6.5.
                        if (fSum > fMiddle)
                        {
                            fDifference = fSum - fMiddle;
                            fDifference *= m_fStrength;
                            fSum -= fDifference;
                        }
                        else if (fSum < fMiddle)
                        {
                            fDifference = fMiddle - fSum;
                            fDifference *= m_fStrength;
                            fSum += fDifference;
                        }

                        faTempDatamap[iY][iX] = fSum;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(iY, m_oBackgroundWorker);
                }
            }
        }
        /// <summary>
        /// Strip worker for the radial style. Its Execute is the same weighted sum as TAverage's;
        /// Radial_T supplies the radial-falloff kernel that makes the difference.
        /// </summary>
        private class TRadial
        {
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cTempDatamap;
            private float[,] m_faKernel;
            private int m_iKernelSize;
            private EEdgeStyle m_eEdgeStyle;
            private int m_iSmoothSize;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            private BackgroundWorker? m_oBackgroundWorker;

            public Thread Thread
            {
                get { return m_oThread; }
            }
            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }
            public Datamap TempDatamap
            {
                set { m_cTempDatamap = value; }
            }
            public float[,] Kernel
            {
                set { m_faKernel = value; }
            }
            public int KernelSize
            {
                set { m_iKernelSize = value; }
            }
            public EEdgeStyle EdgeStyle
            {
                set { m_eEdgeStyle = value; }
            }
            public int SmoothSize
            {
                set { m_iSmoothSize = value; }
            }
            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }
            public int StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }

            public BackgroundWorker BackgroundWorker
            {
                set { m_oBackgroundWorker = value; }
            }

            public TRadial()
            {
                m_oThread = new Thread(Execute);
            }
            /// <summary>
            /// Accumulates kernel weight times map value across the window for every cell in the
            /// strip and stores the total in TempDatamap.
            /// </summary>
            public void Execute()
            {
                int iX, iY, i1, i2, i3, i4;
                float fSum;
                int iDatamapWidth = m_cDatamap.Width;
                int iDatamapLength = m_cDatamap.Length;
                float[][] faDatamap = m_cDatamap.Array;
                float[][] faTempDatamap = m_cTempDatamap.Array;

                for (iY = m_iStripLineStart; iY < m_iStripLineEnd; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        fSum = 0.0F;
                        for (i3 = 0; i3 < m_iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < m_iKernelSize; i2++)
                            {
                                i1 = iX + (i2 - m_iSmoothSize);
                                i4 = iY + (i3 - m_iSmoothSize);

                                switch (m_eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                fSum += m_faKernel[i3, i2] * faDatamap[i4][i1];
                            }
                        }
                        faTempDatamap[iY][iX] = fSum;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(iY, m_oBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Display names in EEdgeStyle order, so a list index equals the enum value.
        /// </summary>
        public static string[] EdgeStyleList = { QUAMERA.HMES.Properties.Resources.z_EdgeStyle_Extend, QUAMERA.HMES.Properties.Resources.z_EdgeStyle_Wrap };
        /// <summary>
        /// Display names in ESmoothSize order; index 0 is the 3x3 entry, matching Size3x3.
        /// </summary>
        public static string[] SmoothSizeList = { QUAMERA.HMES.Properties.Resources.z_SmoothSize_3x3, QUAMERA.HMES.Properties.Resources.z_SmoothSize_5x5, QUAMERA.HMES.Properties.Resources.z_SmoothSize_7x7, QUAMERA.HMES.Properties.Resources.z_SmoothSize_9x9, QUAMERA.HMES.Properties.Resources.z_SmoothSize_11x11,
                                                  QUAMERA.HMES.Properties.Resources.z_SmoothSize_13x13, QUAMERA.HMES.Properties.Resources.z_SmoothSize_15x15, QUAMERA.HMES.Properties.Resources.z_SmoothSize_17x17, QUAMERA.HMES.Properties.Resources.z_SmoothSize_19x19, QUAMERA.HMES.Properties.Resources.z_SmoothSize_21x21 };
        /// <summary>
        /// Display names in ESmoothStyle order, Average first and Radial last, matching the enum
        /// values.
        /// </summary>
        public static string[] SmoothStyleList = { QUAMERA.HMES.Properties.Resources.z_SmoothStyle_Average, QUAMERA.HMES.Properties.Resources.z_SmoothStyle_Conservative, QUAMERA.HMES.Properties.Resources.z_SmoothStyle_Gaussian, QUAMERA.HMES.Properties.Resources.z_SmoothStyle_Median, QUAMERA.HMES.Properties.Resources.z_SmoothStyle_Middle, QUAMERA.HMES.Properties.Resources.z_SmoothStyle_Radial };

        public const Boolean DOBYPASS_DEFAULT = false;

        /// <summary>
        /// Strength is a percentage. Execute clamps it to this range and divides it by 100 later.
        /// The default of 0 makes Execute return without changing the map.
        /// </summary>
        public const int STRENGTH_MINIMUM = 0;
        public const int STRENGTH_MAXIMUM = 100;
        public const int STRENGTH_DEFAULT = 0;

        /// <summary>
        /// Number of times the filter is run, each pass reading the previous pass's result. Execute
        /// clamps requests to 1 to 10.
        /// </summary>
        public const int PASSES_MINIMUM = 1;
        public const int PASSES_MAXIMUM = 10;
        public const int PASSES_DEFAULT = 1;

        public const EEdgeStyle EDGESTYLE_MINIMUM = EEdgeStyle.Extend;
        public const EEdgeStyle EDGESTYLE_MAXIMUM = EEdgeStyle.Wrap;
        public const EEdgeStyle EDGESTYLE_DEFAULT = EEdgeStyle.Extend;
        /// <summary>
        /// Evaluates to 2, the number of edge styles.
        /// </summary>
        public const int EDGESTYLE_COUNT = (int)EDGESTYLE_MAXIMUM - (int)EDGESTYLE_MINIMUM + 1;

        public const ESmoothSize SMOOTHSIZE_MINIMUM = ESmoothSize.Size3x3;
        public const ESmoothSize SMOOTHSIZE_MAXIMUM = ESmoothSize.Size21x21;
        public const ESmoothSize SMOOTHSIZE_DEFAULT = ESmoothSize.Size3x3;
        /// <summary>
        /// Evaluates to 10, one for each window size from 3x3 to 21x21.
        /// </summary>
        public const int SMOOTHSIZE_COUNT = (int)SMOOTHSIZE_MAXIMUM - (int)SMOOTHSIZE_MINIMUM + 1;

        public const ESmoothStyle SMOOTHSTYLE_MINIMUM = ESmoothStyle.Average;
        public const ESmoothStyle SMOOTHSTYLE_MAXIMUM = ESmoothStyle.Radial;
        public const ESmoothStyle SMOOTHSTYLE_DEFAULT = ESmoothStyle.Average;
        /// <summary>
        /// Evaluates to 6, the number of smoothing styles.
        /// </summary>
        public const int SMOOTHSTYLE_COUNT = (int)SMOOTHSTYLE_MAXIMUM - (int)SMOOTHSTYLE_MINIMUM + 1;

        /// <summary>
        /// Entry point for callers. It checks the map, clamps every option into its allowed range,
        /// and runs the chosen style. Returns false if the map is rejected or the style method
        /// fails, and true otherwise, including when strength is zero and nothing is done.
        /// </summary>
        public bool Execute(Datamap cDatamap, ESmoothStyle eSmoothStyle, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            // This is the only place a map whose value range is zero is rejected. The per-style
            // methods check only for null or empty maps.
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return (false);
            }

            // Integers cast to the enum can fall outside its members, so the style is clamped to
            // the first or last member instead of falling through the switch below.
            if (eSmoothStyle < ESmoothStyle.Average)
            {
                eSmoothStyle = ESmoothStyle.Average;
            }
            if (eSmoothStyle > ESmoothStyle.Radial)
            {
                eSmoothStyle = ESmoothStyle.Radial;
            }

            if (eEdgeStyle < Smooth.EEdgeStyle.Extend)
            {
                eEdgeStyle = Smooth.EEdgeStyle.Extend;
            }
            if (eEdgeStyle > Smooth.EEdgeStyle.Wrap)
            {
                eEdgeStyle = Smooth.EEdgeStyle.Wrap;
            }

            if (eSmoothSize < ESmoothSize.Size3x3)
            {
                eSmoothSize = ESmoothSize.Size3x3;
            }
            if (eSmoothSize > ESmoothSize.Size21x21)
            {
                eSmoothSize = ESmoothSize.Size21x21;
            }

            // Out-of-range strengths are clamped, not rejected: -5 becomes 0 and 150 becomes 100.
            if (iStrength < STRENGTH_MINIMUM)
            {
                iStrength = STRENGTH_MINIMUM;
            }
            if (iStrength > STRENGTH_MAXIMUM)
            {
                iStrength = STRENGTH_MAXIMUM;
            }

            // Pass counts are clamped the same way: 0 becomes 1 and 25 becomes 10.
            if (iPasses < PASSES_MINIMUM)
            {
                iPasses = PASSES_MINIMUM;
            }
            if (iPasses > PASSES_MAXIMUM)
            {
                iPasses = PASSES_MAXIMUM;
            }

            // A strength of zero would leave every style's output equal to its input, so the map
            // is returned unchanged without allocating a scratch map or starting threads.
            if (iStrength == 0)
            {
                return (true);
            }

            // Every enum value is covered, and the clamping above guarantees one case matches.
            switch (eSmoothStyle)
            {
                case ESmoothStyle.Average:
                    if (!Average(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker)) return (false);
                    break;
                case ESmoothStyle.Conservative:
                    if (!Conservative(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker)) return (false);
                    break;
                case ESmoothStyle.Gaussian:
                    if (!Gaussian(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker)) return (false);
                    break;
                case ESmoothStyle.Median:
                    if (!Median(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker)) return (false);
                    break;
                case ESmoothStyle.Middle:
                    if (!Middle(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker)) return (false);
                    break;
                case ESmoothStyle.Radial:
                    if (!Radial(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker)) return (false);
                    break;
            }

            return (true);
        }

        /// <summary>
        /// Runs the average filter, choosing the threaded or single-threaded version from the map
        /// size through Scaling.DoUseThreadMethod. Both versions give the same result; only how
        /// rows are split across threads differs.
        /// </summary>
        public bool Average(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return (Average_T(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
            else
            {
                return (Average_S(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
        }
        /// <summary>
        /// Single-threaded average filter. It builds a flat kernel whose centre weight is 1 and
        /// whose other weights equal the strength fraction, normalises it, and convolves the whole
        /// map once per pass through a scratch map.
        /// </summary>
        private bool Average_S(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, iX, iY, i1, i2, i3, i4, iSmoothSize, iKernelSize;
            float fSum, fStrength;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            float[][] faDatamap = cDatamap.Array;
            // Scratch map of the same size that receives each pass's output, so that every sum
            // reads only unmodified source values.
            Datamap cTempDatamap = new Datamap();

            // If the scratch map cannot be allocated, an error is recorded and false is returned
            // before cDatamap is touched.
            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }
            float[][] faTempDatamap = cTempDatamap.Array;

            // Radius from the size enum: Size5x5 (1) gives radius 2 and a 5x5 kernel.
            iSmoothSize = (int)eSmoothSize + 1;

            // Percentage to fraction: 40 becomes 0.4.
            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;
            float[,] faKernel = new float[iKernelSize, iKernelSize];

            // Every weight starts at the strength fraction, so lower strength gives neighbours
            // less weight relative to the centre.
            for (iY = 0; iY < iKernelSize; iY++)
            {
                for (iX = 0; iX < iKernelSize; iX++)
                {
                    faKernel[iY, iX] = fStrength;
                }
            }
            // The centre weight is fixed at 1 before Kernel.Normalize is called. With 3x3 at
            // strength 0.5 the raw weights are eight 0.5 values around a 1.
            faKernel[iSmoothSize, iSmoothSize] = 1.0F;
            Kernel.Normalize(faKernel, iKernelSize);

            // Tells the progress reporter that one worker is running.
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(1));
            // The progress range covers every row of every pass, matching the (pass * length +
            // row) values reported below. For example, 3 passes over 100 rows give 300 steps.
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses * iDatamapLength);

            // Each pass reads cDatamap and writes cTempDatamap in full before the copy at the end
            // of the pass.
            for (iPass = 0; iPass < iPasses; iPass++)
            {
                for (iY = 0; iY < iDatamapLength; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        fSum = 0.0F;
                        for (i3 = 0; i3 < iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < iKernelSize; i2++)
                            {
                                i1 = iX + (i2 - iSmoothSize);
                                i4 = iY + (i3 - iSmoothSize);

                                switch (eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                // Edge indices have been clamped or wrapped above, so every read
                                // lands inside the map.
                                fSum += faKernel[i3, i2] * faDatamap[i4][i1];
                            }
                        }
                        // Stored in the scratch map so the window sums for later cells still see
                        // original values.
                        faTempDatamap[iY][iX] = fSum;
                    }
                    // Progress counts rows across passes: pass 1, row 5 of a 100-row map reports
                    // 105.
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress((iPass * iDatamapLength) + iY, cBackgroundWorker);
                }

                // After every pass but the last, the result is copied back so the next pass
                // smooths the smoothed data. The last pass is copied once after the loop, so it is
                // not copied twice.
                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                }
            }

            // Runs for every pass count, including a single pass. This is where the final result
            // reaches cDatamap.
            cDatamap.Copy(cTempDatamap);
            // The values have changed, so the map's derived properties are recalculated after the
            // final copy.
            cDatamap.CalculateProperties();
            // Releases the scratch buffers once their content has been copied.
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }
        /// <summary>
        /// Threaded average filter. It builds the same kernel as Average_S, splits the rows into
        /// strips through Scaling, and runs one TAverage worker per strip for each pass, joining
        /// them all before the copy that ends the pass.
        /// </summary>
        private bool Average_T(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, i2, i3, iSmoothSize, iKernelSize, iThreadCount, i;
            float fStrength;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;
            float[,] faKernel = new float[iKernelSize, iKernelSize];

            for (i3 = 0; i3 < iKernelSize; i3++)
            {
                for (i2 = 0; i2 < iKernelSize; i2++)
                {
                    faKernel[i3, i2] = fStrength;
                }
            }
            faKernel[iSmoothSize, iSmoothSize] = 1.0F;
            Kernel.Normalize(faKernel, iKernelSize);

            // Scaling works out the strip layout for this many rows and returns the worker count.
            // The strip start, end and line-count lookups below read from that layout.
            iThreadCount = Scaling.CalculateArrayThreadStripProperties(iDatamapLength);

            // Tells the progress reporter how many workers are running.
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(iThreadCount));
            // Progress range is the first strip's line count, because only that strip's worker
            // reports.
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(Scaling.ArrayThreadStripLineCount(0));

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                // New workers for every pass, since a started Thread cannot be started again.
                TAverage[] cAverageThread = new TAverage[iThreadCount];
                for (i = 0; i < iThreadCount; i++)
                {
                    cAverageThread[i] = new TAverage();
                    cAverageThread[i].Datamap = cDatamap;
                    cAverageThread[i].TempDatamap = cTempDatamap;
                    // All workers share the one kernel array; none of them writes to it.
                    cAverageThread[i].Kernel = faKernel;
                    cAverageThread[i].KernelSize = iKernelSize;
                    cAverageThread[i].EdgeStyle = eEdgeStyle;
                    cAverageThread[i].SmoothSize = iSmoothSize;
                    cAverageThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                    cAverageThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                }
                // Only the first worker gets the BackgroundWorker; the others keep null.
                cAverageThread[0].BackgroundWorker = cBackgroundWorker;
                // All workers are started before any join, so the strips run at the same time.
                for (i = 0; i < iThreadCount; i++)
                {
                    cAverageThread[i].Thread.Start();
                }
                // Waits for every strip before copying. Copying earlier could mix finished and
                // unfinished rows, and the next pass could read rows still being written.
                for (i = 0; i < iThreadCount; i++)
                {
                    cAverageThread[i].Thread.Join();
                }

                // Between passes the result is copied back and progress is reset, because the
                // first worker reports the same row numbers again on the next pass.
                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                    // Reset happens even after the last pass when several passes ran, but not when
                    // only one pass ran.
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ResetReportProgress();
                }
            }

            // Final result is moved into cDatamap after the last pass, and then derived properties
            // are recalculated and the scratch map released.
            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }

        /// <summary>
        /// Runs the conservative filter, choosing the threaded or single-threaded version from the
        /// map size through Scaling.DoUseThreadMethod.
        /// </summary>
        public bool Conservative(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return (Conservative_T(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
            else
            {
                return (Conservative_S(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
        }
        /// <summary>
        /// Single-threaded conservative filter. No kernel weights are built; each cell is compared
        /// with its neighbours' range over a window of the chosen size, and the map is processed
        /// through a scratch map once per pass.
        /// </summary>
        private bool Conservative_S(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, iX, iY, i1, i2, i3, i4, iSmoothSize, iKernelSize;
            float fHigh, fLow, fSum, fStrength, fDifference;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            float[][] faDatamap = cDatamap.Array;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }
            float[][] faTempDatamap = cTempDatamap.Array;

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(1));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses * iDatamapLength);

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                for (iY = 0; iY < iDatamapLength; iY++)
                {
                    // Scans each row fully before the progress report for that row.
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        // With these starting values, neighbours all above 100 still leave fLow at
                        // 100, and neighbours all below 0 still leave fHigh at 0.
                        fHigh = 0.0F;
                        fLow = 100.0F;
                        for (i3 = 0; i3 < iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < iKernelSize; i2++)
                            {
                                // True for every window cell except the centre, where both offsets
                                // equal the radius.
                                if (i2 != iSmoothSize || i3 != iSmoothSize)
                                {
                                    i1 = iX + (i2 - iSmoothSize);
                                    i4 = iY + (i3 - iSmoothSize);

                                    switch (eEdgeStyle)
                                    {
                                        case EEdgeStyle.Extend:
                                            if (i1 < 0) i1 = 0;
                                            if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                            if (i4 < 0) i4 = 0;
                                            if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                            break;
                                        case EEdgeStyle.Wrap:
                                            i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                            i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                            break;
                                    }

                                    fSum = faDatamap[i4][i1];
                                    if (fSum < fLow) fLow = fSum;
                                    if (fSum > fHigh) fHigh = fSum;
                                }
                            }
                        }

                        // Centre taken from the source map, unaffected by anything written this
                        // pass.
                        fSum = faDatamap[iY][iX];
                        // A centre already within [fLow, fHigh] falls through both branches and is
                        // copied unchanged. Only outliers move.
                        if (fSum < fLow)
                        {
                            fDifference = fLow - fSum;
                            fDifference *= fStrength;
                            fSum += fDifference;
                        }
                        else if (fSum > fHigh)
                        {
                            fDifference = fSum - fHigh;
                            fDifference *= fStrength;
                            fSum -= fDifference;
                        }
                        faTempDatamap[iY][iX] = fSum;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress((iPass * iDatamapLength) + iY, cBackgroundWorker);
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                }
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }
        /// <summary>
        /// Threaded conservative filter. It splits the rows into strips and runs one TConservative
        /// worker per strip for each pass, giving each worker the window size, radius, edge style
        /// and strength fraction.
        /// </summary>
        private bool Conservative_T(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, iSmoothSize, iKernelSize, iThreadCount, i;
            float fStrength;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;

            iThreadCount = Scaling.CalculateArrayThreadStripProperties(iDatamapLength);

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(iThreadCount));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(Scaling.ArrayThreadStripLineCount(0));

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                // Built again each pass because each worker's thread can be started only once.
                TConservative[] cConservativeThread = new TConservative[iThreadCount];
                for (i = 0; i < iThreadCount; i++)
                {
                    cConservativeThread[i] = new TConservative();
                    cConservativeThread[i].Datamap = cDatamap;
                    cConservativeThread[i].TempDatamap = cTempDatamap;
                    cConservativeThread[i].KernelSize = iKernelSize;
                    cConservativeThread[i].EdgeStyle = eEdgeStyle;
                    cConservativeThread[i].SmoothSize = iSmoothSize;
                    // Conservative, median and middle workers take the strength fraction directly,
                    // since they build no weighted kernel.
                    cConservativeThread[i].Strength = fStrength;
                    cConservativeThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                    cConservativeThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                }
                cConservativeThread[0].BackgroundWorker = cBackgroundWorker;
                for (i = 0; i < iThreadCount; i++)
                {
                    cConservativeThread[i].Thread.Start();
                }
                for (i = 0; i < iThreadCount; i++)
                {
                    cConservativeThread[i].Thread.Join();
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ResetReportProgress();
                }
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }

        /// <summary>
        /// Unlike the other style methods, passes and the BackgroundWorker are optional here,
        /// defaulting to one pass and no worker.
        /// </summary>
        public bool Gaussian(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses = 1, BackgroundWorker cBackgroundWorker = null)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return (Gaussian_T(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
            else
            {
                return (Gaussian_S(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
        }
        /// <summary>
        /// Single-threaded Gaussian filter. It builds a kernel from
        /// Filter.Interpolate.GaussianAlpha sampled at each cell's centre, scales it by strength,
        /// forces the centre weight to 1, normalises it, and then convolves the map once per pass
        /// through a scratch map.
        /// </summary>
        private bool Gaussian_S(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, iX, iY, i1, i2, i3, i4, iSmoothSize, iKernelSize;
            float fSum, fStrength, fcenter, fparam;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            float[][] faDatamap = cDatamap.Array;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }
            float[][] faTempDatamap = cTempDatamap.Array;

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;
            float[,] faKernel = new float[iKernelSize, iKernelSize];

            // The window's centre measured in cell units: a 3-wide window gives 1.5, a 5-wide
            // window gives 2.5.
            fcenter = (float)iKernelSize / 2.0F;
            // Half the centre distance is passed to GaussianAlpha as its width parameter: 0.75 for
            // 3x3 and 1.25 for 5x5.
            fparam = (float)fcenter / 2.0F;
            for (i3 = 0; i3 < iKernelSize; i3++)
            {
                for (i2 = 0; i2 < iKernelSize; i2++)
                {
                    // Samples at cell centres (index + 0.5), so the middle cell of a 3-wide window
                    // samples at 1.5, exactly on fCenter.
                    fSum = Filter.Interpolate.GaussianAlpha((float)i2 + 0.5F, (float)i3 + 0.5F, fcenter, fparam);
                    // Stored as [column, row] while the convolution reads [row, column].
                    faKernel[i2, i3] = fSum * fStrength;
                }
            }

            // Overrides whatever weight the centre cell got above, so the centre weight is 1 at
            // every strength, as in the other kernel styles.
            faKernel[iSmoothSize, iSmoothSize] = 1.0F;
            Kernel.Normalize(faKernel, iKernelSize);

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(1));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses * iDatamapLength);

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                for (iY = 0; iY < iDatamapLength; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        fSum = 0.0F;
                        for (i3 = 0; i3 < iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < iKernelSize; i2++)
                            {
                                i1 = iX + (i2 - iSmoothSize);
                                i4 = iY + (i3 - iSmoothSize);

                                switch (eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                fSum += faKernel[i3, i2] * faDatamap[i4][i1];
                            }
                        }

                        faTempDatamap[iY][iX] = fSum;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress((iPass * iDatamapLength) + iY, cBackgroundWorker);
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                }
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }
        /// <summary>
        /// Threaded Gaussian filter. It builds the same kernel as Gaussian_S, then runs one
        /// TGaussian worker per row strip for each pass, sharing that kernel.
        /// </summary>
        private bool Gaussian_T(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, i2, i3, iSmoothSize, iKernelSize, iThreadCount, i;
            float fStrength, fCenter, fParam, fValue;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;
            float[,] faKernel = new float[iKernelSize, iKernelSize];

            // Same geometry as the single-threaded version: a 7-wide window gives centre 3.5 and
            // parameter 1.75.
            fCenter = (float)iKernelSize / 2.0F;
            fParam = (float)fCenter / 2.0F;
            for (i3 = 0; i3 < iKernelSize; i3++)
            {
                for (i2 = 0; i2 < iKernelSize; i2++)
                {
                    fValue = Filter.Interpolate.GaussianAlpha((float)i2 + 0.5F, (float)i3 + 0.5F, fCenter, fParam);
                    // Strength scales every Gaussian weight before the centre is fixed at 1, so
                    // lower strength gives the centre relatively more weight.
                    faKernel[i2, i3] = fValue * fStrength;
                }
            }

            faKernel[iSmoothSize, iSmoothSize] = 1.0F;
            Kernel.Normalize(faKernel, iKernelSize);

            iThreadCount = Scaling.CalculateArrayThreadStripProperties(iDatamapLength);

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(iThreadCount));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(Scaling.ArrayThreadStripLineCount(0));

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                TGaussian[] cGaussianThread = new TGaussian[iThreadCount];
                for (i = 0; i < iThreadCount; i++)
                {
                    cGaussianThread[i] = new TGaussian();
                    cGaussianThread[i].Datamap = cDatamap;
                    cGaussianThread[i].TempDatamap = cTempDatamap;
                    cGaussianThread[i].Kernel = faKernel;
                    cGaussianThread[i].KernelSize = iKernelSize;
                    cGaussianThread[i].EdgeStyle = eEdgeStyle;
                    cGaussianThread[i].SmoothSize = iSmoothSize;
                    cGaussianThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                    cGaussianThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                }
                // Only this worker reports progress; the other strips run without a
                // BackgroundWorker.
                cGaussianThread[0].BackgroundWorker = cBackgroundWorker;
                for (i = 0; i < iThreadCount; i++)
                {
                    cGaussianThread[i].Thread.Start();
                }
                for (i = 0; i < iThreadCount; i++)
                {
                    cGaussianThread[i].Thread.Join();
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        // Between passes the scratch result is passed to Clone, where the other
                        // threaded versions call Copy.
                        cDatamap.Clone(cTempDatamap);
                    }
                    BackgroundWorkerProgress.Report.ResetReportProgress();
                }
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }

        /// <summary>
        /// Runs the median filter, choosing the threaded or single-threaded version from the map
        /// size through Scaling.DoUseThreadMethod.
        /// </summary>
        public bool Median(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return (Median_T(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
            else
            {
                return (Median_S(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
        }
        /// <summary>
        /// Single-threaded median filter. It sorts each cell's full window to find its median and
        /// moves the cell toward it by the strength fraction, running over the map through a
        /// scratch map once per pass.
        /// </summary>
        private bool Median_S(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, iX, iY, i1, i2, i3, i4, iSmoothSize, iKernelSize, iKernelMedianIndex;
            float fCenter, fLimit, fStrength, fDifference;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            float[][] faDatamap = cDatamap.Array;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }
            float[][] faTempDatamap = cTempDatamap.Array;

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;
            // Middle position of the sorted window: a 5x5 window gives 2*5+2 = 12, the 13th of 25
            // values.
            iKernelMedianIndex = (iSmoothSize * iKernelSize) + iSmoothSize;
            // One flat buffer of side*side values, reused for every cell and pass. It is
            // overwritten and sorted each time.
            float[] faKernel = new float[iKernelSize * iKernelSize];

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(1));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses * iDatamapLength);

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                for (iY = 0; iY < iDatamapLength; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        for (i3 = 0; i3 < iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < iKernelSize; i2++)
                            {
                                i1 = iX + (i2 - iSmoothSize);
                                i4 = iY + (i3 - iSmoothSize);

                                switch (eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                fCenter = faDatamap[i4][i1];
                                // Row-major slot for this window cell. The buffer is fully
                                // rewritten before each sort.
                                faKernel[(i3 * iKernelSize) + i2] = fCenter;
                            }
                        }

                        fCenter = faDatamap[iY][iX];
                        // Sorting costs about n log n for n = side*side values per cell, so large
                        // windows are much slower than with the other styles: 441 values per cell
                        // at 21x21.
                        Array.Sort(faKernel);
                        // The value at the middle index of the sorted buffer is the window median,
                        // centre included.
                        fLimit = faKernel[iKernelMedianIndex];
                        // Worked case: centre 2, median 10, strength 0.5: difference 8 * 0.5 = 4,
                        // result 6.
                        if (fCenter > fLimit)
                        {
                            fDifference = fCenter - fLimit;
                            fDifference *= fStrength;
                            fCenter -= fDifference;
                        }
                        else if (fCenter < fLimit)
                        {
                            fDifference = fLimit - fCenter;
                            fDifference *= fStrength;
                            fCenter += fDifference;
                        }

                        faTempDatamap[iY][iX] = fCenter;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress((iPass * iDatamapLength) + iY, cBackgroundWorker);
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                }
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }
        /// <summary>
        /// Threaded median filter. It computes the median index once, then runs one TMedian worker
        /// per row strip for each pass. Each worker keeps its own sort buffer.
        /// </summary>
        private bool Median_T(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, iSmoothSize, iKernelSize, iKernelMedianIndex, iThreadCount, i;
            float fStrength;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;
            // Passed to every worker so they all pick the same middle position of their sorted
            // buffers.
            iKernelMedianIndex = (iSmoothSize * iKernelSize) + iSmoothSize;

            iThreadCount = Scaling.CalculateArrayThreadStripProperties(iDatamapLength);

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(iThreadCount));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(Scaling.ArrayThreadStripLineCount(0));

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                // Fresh worker objects each pass, since their threads cannot be restarted.
                TMedian[] cMedianThread = new TMedian[iThreadCount];
                for (i = 0; i < iThreadCount; i++)
                {
                    cMedianThread[i] = new TMedian();
                    cMedianThread[i].Datamap = cDatamap;
                    cMedianThread[i].TempDatamap = cTempDatamap;
                    cMedianThread[i].KernelSize = iKernelSize;
                    cMedianThread[i].KernelMedianIndex = iKernelMedianIndex;
                    cMedianThread[i].EdgeStyle = eEdgeStyle;
                    cMedianThread[i].SmoothSize = iSmoothSize;
                    cMedianThread[i].Strength = fStrength;
                    cMedianThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                    cMedianThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                }
                cMedianThread[0].BackgroundWorker = cBackgroundWorker;
                for (i = 0; i < iThreadCount; i++)
                {
                    cMedianThread[i].Thread.Start();
                }
                for (i = 0; i < iThreadCount; i++)
                {
                    cMedianThread[i].Thread.Join();
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ResetReportProgress();
                }
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }

        /// <summary>
        /// Runs the midrange filter, choosing the threaded or single-threaded version from the map
        /// size through Scaling.DoUseThreadMethod.
        /// </summary>
        public bool Middle(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return (Middle_T(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
            else
            {
                return (Middle_S(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
        }
        /// <summary>
        /// Single-threaded midrange filter. For each cell it finds the window's lowest and highest
        /// values, centre included, and moves the cell toward their midpoint by the strength
        /// fraction. It runs through a scratch map once per pass.
        /// </summary>
        private bool Middle_S(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, iX, iY, i1, i2, i3, i4, iSmoothSize, iKernelSize;
            float fCenter, fHigh, fLow, fStrength, fMiddle, fDifference;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            float[][] faDatamap = cDatamap.Array;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }
            float[][] faTempDatamap = cTempDatamap.Array;

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(1));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses * iDatamapLength);

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                for (iY = 0; iY < iDatamapLength; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        // Same bounded starting values as in the conservative filter; fHigh ends
                        // no lower than 0 and fLow no higher than 100.
                        fHigh = 0.0F;
                        fLow = 100.0F;
                        for (i3 = 0; i3 < iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < iKernelSize; i2++)
                            {
                                i1 = iX + (i2 - iSmoothSize);
                                i4 = iY + (i3 - iSmoothSize);

                                switch (eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                fCenter = faDatamap[i4][i1];
                                if (fCenter < fLow) fLow = fCenter;
                                if (fCenter > fHigh) fHigh = fCenter;

                            }
                        }

                        fCenter = faDatamap[iY][iX];
                        // Midpoint of the window's range: low 10 and high 30 give 20.
                        fMiddle = fLow + ((fHigh - fLow) / 2.0F);
                        // Worked case: low 10, high 30, centre 26, strength 0.25: difference 6 *
                        // 0.25 = 1.5, result 24.5. A centre exactly at the midpoint stays put.
                        if (fCenter > fMiddle)
                        {
                            fDifference = fCenter - fMiddle;
                            fDifference *= fStrength;
                            fCenter -= fDifference;
                        }
                        else if (fCenter < fMiddle)
                        {
                            fDifference = fMiddle - fCenter;
                            fDifference *= fStrength;
                            fCenter += fDifference;
                        }

                        faTempDatamap[iY][iX] = fCenter;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress((iPass * iDatamapLength) + iY, cBackgroundWorker);
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                }
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }
        /// <summary>
        /// Threaded midrange filter. It runs one TMiddle worker per row strip for each pass, each
        /// given the window size, radius, edge style and strength fraction.
        /// </summary>
        private bool Middle_T(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, iSmoothSize, iKernelSize, iThreadCount, i;
            float fStrength;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;

            iThreadCount = Scaling.CalculateArrayThreadStripProperties(iDatamapLength);

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(iThreadCount));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(Scaling.ArrayThreadStripLineCount(0));

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                // New workers every pass, built and started after the previous pass's result has
                // been copied back.
                TMiddle[] cMiddleThread = new TMiddle[iThreadCount];
                for (i = 0; i < iThreadCount; i++)
                {
                    cMiddleThread[i] = new TMiddle();
                    cMiddleThread[i].Datamap = cDatamap;
                    cMiddleThread[i].TempDatamap = cTempDatamap;
                    cMiddleThread[i].KernelSize = iKernelSize;
                    cMiddleThread[i].EdgeStyle = eEdgeStyle;
                    cMiddleThread[i].SmoothSize = iSmoothSize;
                    cMiddleThread[i].Strength = fStrength;
                    cMiddleThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                    cMiddleThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                }
                cMiddleThread[0].BackgroundWorker = cBackgroundWorker;
                for (i = 0; i < iThreadCount; i++)
                {
                    cMiddleThread[i].Thread.Start();
                }
                for (i = 0; i < iThreadCount; i++)
                {
                    cMiddleThread[i].Thread.Join();
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ResetReportProgress();
                }
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }

        /// <summary>
        /// Runs the radial filter, choosing the threaded or single-threaded version from the map
        /// size through Scaling.DoUseThreadMethod.
        /// </summary>
        public bool Radial(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return (Radial_T(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
            else
            {
                return (Radial_S(cDatamap, eEdgeStyle, eSmoothSize, iStrength, iPasses, cBackgroundWorker));
            }
        }
        /// <summary>
        /// Single-threaded radial filter. It builds a kernel from Filter.Interpolate.RadialAlpha
        /// sampled at cell centres, where values up to 1 give weight (1 - value) * strength and
        /// larger values give 0. The centre is then forced to 1, the kernel normalised, and the map
        /// convolved once per pass through a scratch map.
        /// </summary>
        private bool Radial_S(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, iX, iY, i1, i2, i3, i4, iSmoothSize, iKernelSize;
            float fSum, fValue, fStrength, fcenter;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            float[][] faDatamap = cDatamap.Array;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }
            float[][] faTempDatamap = cTempDatamap.Array;

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;
            float[,] faKernel = new float[iKernelSize, iKernelSize];

            // Window centre in cell units, for example 4.5 for a 9-wide window. It is passed to
            // RadialAlpha with each cell-centre position.
            fcenter = (float)iKernelSize / 2.0F;
            for (i3 = 0; i3 < iKernelSize; i3++)
            {
                for (i2 = 0; i2 < iKernelSize; i2++)
                {
                    // Sampled at index + 0.5 so each weight reflects the middle of its cell.
                    fValue = (float)Filter.Interpolate.RadialAlpha((float)i2 + 0.5F, (float)i3 + 0.5F, fcenter);
                    // Cells whose RadialAlpha value is above 1 get zero weight and do not
                    // contribute to the sum. At or below 1, weight falls linearly as the value
                    // rises.
                    if (fValue <= 1.0F)
                    {
                        faKernel[i2, i3] = (1.0F - fValue) * fStrength;
                    }
                    else
                    {
                        faKernel[i2, i3] = 0.0F;
                    }
                }
            }

            // Fixed at 1 after the radial weights, so the centre keeps full weight whatever
            // strength is chosen.
            faKernel[iSmoothSize, iSmoothSize] = 1.0F;
            Kernel.Normalize(faKernel, iKernelSize);

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(1));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses * iDatamapLength);

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                for (iY = 0; iY < iDatamapLength; iY++)
                {
                    for (iX = 0; iX < iDatamapWidth; iX++)
                    {
                        fSum = 0.0F;
                        for (i3 = 0; i3 < iKernelSize; i3++)
                        {
                            for (i2 = 0; i2 < iKernelSize; i2++)
                            {
                                i1 = iX + (i2 - iSmoothSize);
                                i4 = iY + (i3 - iSmoothSize);

                                switch (eEdgeStyle)
                                {
                                    case EEdgeStyle.Extend:
                                        if (i1 < 0) i1 = 0;
                                        if (i1 >= iDatamapWidth) i1 = iDatamapWidth - 1;
                                        if (i4 < 0) i4 = 0;
                                        if (i4 >= iDatamapLength) i4 = iDatamapLength - 1;
                                        break;
                                    case EEdgeStyle.Wrap:
                                        i1 = ((i1 % iDatamapWidth) + iDatamapWidth) % iDatamapWidth;
                                        i4 = ((i4 % iDatamapLength) + iDatamapLength) % iDatamapLength;
                                        break;
                                }

                                fSum += faKernel[i3, i2] * faDatamap[i4][i1];
                            }
                        }

                        faTempDatamap[iY][iX] = fSum;
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress((iPass * iDatamapLength) + iY, cBackgroundWorker);
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                }
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }
        /// <summary>
        /// Threaded radial filter. It builds the same radial kernel as Radial_S, then runs one
        /// TRadial worker per row strip for each pass, all sharing that kernel.
        /// </summary>
        private bool Radial_T(Datamap cDatamap, EEdgeStyle eEdgeStyle, ESmoothSize eSmoothSize, int iStrength, int iPasses, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return (false);
            }

            int iPass, i2, i3, iSmoothSize, iKernelSize, iThreadCount, i;
            float fValue, fStrength;
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            Datamap cTempDatamap = new Datamap();

            if (!cTempDatamap.Allocate(iDatamapWidth, iDatamapLength))
            {
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_AllocateMemoryBufferError);
                return (false);
            }

            iSmoothSize = (int)eSmoothSize + 1;

            fStrength = iStrength / 100.0F;
            iKernelSize = (2 * iSmoothSize) + 1;
            float[,] faKernel = new float[iKernelSize, iKernelSize];

            float fcenter;
            fcenter = (float)iKernelSize / 2.0F;
            for (i3 = 0; i3 < iKernelSize; i3++)
            {
                for (i2 = 0; i2 < iKernelSize; i2++)
                {
                    // Same radial sampling as the single-threaded version; the kernel is built
                    // once and reused for every pass.
                    fValue = (float)Filter.Interpolate.RadialAlpha((float)i2 + 0.5F, (float)i3 + 0.5F, fcenter);
                    if (fValue <= 1.0F)
                    {
                        faKernel[i2, i3] = (1.0F - fValue) * fStrength;
                    }
                    else
                    {
                        faKernel[i2, i3] = 0.0F;
                    }
                }
            }

            // The centre weight is set after the loop so it overrides whatever the radial formula
            // gave that cell.
            faKernel[iSmoothSize, iSmoothSize] = 1.0F;
            Kernel.Normalize(faKernel, iKernelSize);

            iThreadCount = Scaling.CalculateArrayThreadStripProperties(iDatamapLength);

            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(iThreadCount));
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(Scaling.ArrayThreadStripLineCount(0));

            for (iPass = 0; iPass < iPasses; iPass++)
            {
                // A new array of workers per pass, started together and joined before the copy.
                TRadial[] cRadialThread = new TRadial[iThreadCount];
                for (i = 0; i < iThreadCount; i++)
                {
                    cRadialThread[i] = new TRadial();
                    cRadialThread[i].Datamap = cDatamap;
                    cRadialThread[i].TempDatamap = cTempDatamap;
                    cRadialThread[i].Kernel = faKernel;
                    cRadialThread[i].KernelSize = iKernelSize;
                    cRadialThread[i].EdgeStyle = eEdgeStyle;
                    cRadialThread[i].SmoothSize = iSmoothSize;
                    cRadialThread[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                    cRadialThread[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
                }
                cRadialThread[0].BackgroundWorker = cBackgroundWorker;
                for (i = 0; i < iThreadCount; i++)
                {
                    cRadialThread[i].Thread.Start();
                }
                for (i = 0; i < iThreadCount; i++)
                {
                    cRadialThread[i].Thread.Join();
                }

                if (iPasses > 1)
                {
                    if (iPass < iPasses - 1)
                    {
                        cDatamap.Copy(cTempDatamap);
                    }
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ResetReportProgress();
                }
            }

            // After the final pass the result reaches cDatamap, and then properties are
            // recalculated and the scratch map released.
            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            cTempDatamap = null;

            return (true);
        }
    }
}
