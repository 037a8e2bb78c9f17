/*
 * Shifts every elevation of a height map up or down by a fixed amount and clamps the results to
 * 0..100. Execute rejects unusable maps, skips a zero shift and clamps the amount to -100..100,
 * then runs either a single loop over all rows or one TBrightness thread per strip of rows over
 * the shared array. Map properties are recalculated once, after every value has been written.
 */
using System;
using System.Threading;
using System.ComponentModel;
using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    internal class Brightness
    {
        public const int BRIGHTNESS_MINIMUM = -100;
        public const int BRIGHTNESS_MAXIMUM = +100;
        public const int BRIGHTNESS_DEFAULT = 0;

        private const float MINVALUE = 0.0f;
        private const float MAXVALUE = 100.0f;

        /// <summary>
        /// Returns false only for a null, empty or flat map; otherwise true, including when the
        /// amount is zero and nothing changes.
        /// </summary>
        public bool Execute(Datamap cDatamap, int iBrightness, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return (false);
            }

            // Zero is tested before clamping; it is the only amount that leaves the map and its
            // properties untouched.
            if (iBrightness == 0)
            {
                return (true);
            }
            if (iBrightness < BRIGHTNESS_MINIMUM)
            {
                iBrightness = BRIGHTNESS_MINIMUM;
            }
            if (iBrightness > BRIGHTNESS_MAXIMUM)
            {
                iBrightness = BRIGHTNESS_MAXIMUM;
            }

            // Scaling decides from the map size which path runs; both add the same amount to each
            // cell.
            if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                Execute_T(cDatamap, iBrightness, cBackgroundWorker);
            }
            else
            {
                Execute_S(cDatamap, iBrightness, cBackgroundWorker);
            }

            return (true);
        }

        private void Execute_S(Datamap cDatamap, int iBrightness, BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            float elevation;
            float multiplier;
            int width = cDatamap.Width;
            int length = cDatamap.Length;

            float[][] array = cDatamap.Array;
            multiplier = (float)iBrightness;

            Report.SetReportProgressInterval(length);

            for (y = 0; y < length; ++y)
            {
                for (x = 0; x < width; ++x)
                {
                    elevation = array[y][x];

                    // An additive shift, not a scale: with an amount of 30, 20 becomes 50 and 85
                    // becomes 100 after clamping; with -30, 10 becomes 0.
                    elevation += multiplier;

                    if (elevation < MINVALUE)
                    {
                        elevation = MINVALUE;
                    }
                    if (elevation > MAXVALUE)
                    {
                        elevation = MAXVALUE;
                    }

                    array[y][x] = elevation;
                }
                Report.ReportProgress(y, cBackgroundWorker);
            }
            // Recalculated after the loop so properties such as Low reflect the shifted and
            // clamped values.
            cDatamap.CalculateProperties();
        }

        private void Execute_T(Datamap cDatamap, int iBrightness, BackgroundWorker cBackgroundWorker)
        {
            int index;
            float brightness = (float)iBrightness;

            int iNumberOfThreads = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            // Progress interval is rows per thread, because each thread reports its own row count
            // from 0.
            Report.SetReportProgressInterval(cDatamap.Length / iNumberOfThreads);

            TBrightness[] aThread = new TBrightness[iNumberOfThreads];
            for (index = 0; index < iNumberOfThreads; ++index)
            {
                aThread[index] = new TBrightness();
                aThread[index].Datamap = cDatamap;
                aThread[index].Brightness = brightness;
                aThread[index].StripLineStart = Scaling.ArrayThreadStripLineStart(index);
                aThread[index].StripLineEnd = Scaling.ArrayThreadStripLineEnd(index);
            }
            // Only the first thread reports progress; the others keep a null BackgroundWorker.
            aThread[0].BackgroundWorker = cBackgroundWorker;

            // Every thread is started before any join, and properties are recalculated only after
            // the last join so they see all strips.
            for (index = 0; index < iNumberOfThreads; ++index)
            {
                aThread[index].Thread.Start();
            }
            for (index = 0; index < iNumberOfThreads; ++index)
            {
                aThread[index].Thread.Join();
            }
            cDatamap.CalculateProperties();
        }

        /// <summary>
        /// Worker for one strip of rows; all setters must run before Thread.Start, since Execute
        /// reads the fields on the new thread.
        /// </summary>
        private class TBrightness
        {
            private Thread m_oThread;
            public Thread Thread => m_oThread;

            private Datamap m_cDatamap;
            public Datamap Datamap { set { m_cDatamap = value; } }

            private float m_fBrightness;
            public float Brightness { set { m_fBrightness = value; } }

            private BackgroundWorker m_cBackgroundWorker;
            public BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }

            private int m_iStripLineStart;
            public int StripLineStart { set { m_iStripLineStart = value; } }

            private int m_iStripLineEnd;
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            public TBrightness()
            {
                m_oThread = new Thread(new ThreadStart(Execute));
            }

            /// <summary>
            /// Adds the shift to rows from StripLineStart up to but not including StripLineEnd,
            /// clamping each value to 0..100.
            /// </summary>
            public void Execute()
            {
                int x, y;
                float elevation;
                int iProgressCount = 0;
                int iWidth = m_cDatamap.Width;

                float[][] array = m_cDatamap.Array;

                for (y = m_iStripLineStart; y < m_iStripLineEnd; ++y)
                {
                    for (x = 0; x < iWidth; ++x)
                    {
                        elevation = array[y][x];

                        elevation += m_fBrightness;

                        if (elevation < MINVALUE)
                        {
                            elevation = MINVALUE;
                        }
                        if (elevation > MAXVALUE)
                        {
                            elevation = MAXVALUE;
                        }

                        array[y][x] = elevation;
                    }
                    Report.ReportProgress(iProgressCount++, m_cBackgroundWorker);
                }
            }
        }
    }
}
