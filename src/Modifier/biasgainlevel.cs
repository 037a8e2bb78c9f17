/*
 * Reshapes the height curve around a chosen center, then adds a level offset and clamps results
 * into 0..100. Values above the center are stretched or squeezed by an upper curve factor and
 * values below it by a lower one, both multiplied by a shared gain. Execute clamps the inputs and,
 * depending on map size, runs Execute_S on the calling thread or Execute_T with one TBiasGainLevel
 * worker per row strip. Both paths derive the center offset and scale factors once and record
 * whether any value had to be clamped. Both then recompute the map's properties. IsClipping
 * exposes that record after a run.
 */
using System;
using System.ComponentModel;
using System.Threading;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
    internal class BiasGainLevel
    {
        public const float MINIMUM_VALUE = 0;
        public const float MAXIMUM_VALUE = 100;


        public const float BIASCENTER_DEFAULT =  50;

        public const int   BIASCURVE_MINIMUM  =  0;
        public const int   BIASCURVE_MAXIMUM  =  200;
        public const int   BIASCURVE_DEFAULT  =  100;

        public const int   GAIN_MINIMUM       =  0;
        public const int   GAIN_MAXIMUM       =  200;
        public const int   GAIN_DEFAULT       =  100;

        public const float LEVEL_DEFAULT      =  0;


        private const float   MIN                =  0;
        private const float   MAX                =  100;
        private const float   BIASCURVE_SCALAR   =  100;
        private const float   GAIN_SCALAR        =  100;

        /// <summary>
        /// Set by the last run: true when any cell had to be clamped to MIN or MAX.
        /// </summary>
        private bool          m_nIsClipping;



        public bool IsClipping
        {
            get { return m_nIsClipping; }
        }



        public bool Execute(Datamap          cDatamap,
                            float            fBiasCenter,
                            int              iBiasCurveLower,
                            int              iBiasCurveUpper,
                            int              iGain,
                            float            fLevel,
                            BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;



            if (fBiasCenter < 0)
                fBiasCenter = 0;
            if (fBiasCenter > 100)
                fBiasCenter = 100;

            if (iBiasCurveLower < BIASCURVE_MINIMUM)
                iBiasCurveLower = BIASCURVE_MINIMUM;
            if (iBiasCurveLower > BIASCURVE_MAXIMUM)
                iBiasCurveLower = BIASCURVE_MAXIMUM;

            if (iBiasCurveUpper < BIASCURVE_MINIMUM)
                iBiasCurveUpper = BIASCURVE_MINIMUM;
            if (iBiasCurveUpper > BIASCURVE_MAXIMUM)
                iBiasCurveUpper = BIASCURVE_MAXIMUM;

            if (iGain < GAIN_MINIMUM)
                iGain = GAIN_MINIMUM;
            if (iGain > GAIN_MAXIMUM)
                iGain = GAIN_MAXIMUM;

            // Clamping fLevel to 0..100 means the level step can only raise values, never lower
            // them.
            if (fLevel < 0)
                fLevel = 0;
            if (fLevel > 100)
                fLevel = 100;

            // Both paths apply the same transform; Execute returns true after either, and the clip
            // result is read through IsClipping.
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
                Execute_S(cDatamap, fBiasCenter, iBiasCurveLower, iBiasCurveUpper, iGain, fLevel, cBackgroundWorker);
            else
                Execute_T(cDatamap, fBiasCenter, iBiasCurveLower, iBiasCurveUpper, iGain, fLevel, cBackgroundWorker);

            return true;
        }


        private void Execute_S(Datamap          cDatamap,
                               float            fBiasCenter,
                               int              iBiasCurveLower,
                               int              iBiasCurveUpper,
                               int              iGain,
                               float            fLevel,
                               BackgroundWorker cBackgroundWorker)
        {
            int       x, y;
            float     fValue;
            int       iWidth           =  cDatamap.Width;
            int       iLength          =  cDatamap.Length;
            float[][] faMap            =  cDatamap.Array;

            // The center is taken relative to cDatamap.Middle, and Middle is read before SignMid
            // is called, so the offset uses the map's properties from before that call.
            float     fBiasCenterOffset=  fBiasCenter - cDatamap.Middle;
            // Integer inputs become factors: 100 gives 1.0 and leaves that side unchanged, 150
            // gives 1.5, and 0 collapses that side onto the center.
            float     fBiasCurveLower  =  iBiasCurveLower / BIASCURVE_SCALAR;
            float     fBiasCurveUpper  =  iBiasCurveUpper / BIASCURVE_SCALAR;
            float     fGain            =  iGain / GAIN_SCALAR;
            float     fLevelOffset     =  fLevel;
            cDatamap.SignMid();

            // The interval is the row count because progress is reported once per row with y.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);
            // Reset before the loop so the flag reflects only this run.
            m_nIsClipping = false;


            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    fValue = faMap[y][x];

                    // Example: center offset 10, upper curve 150, gain 100: a value of 30 becomes
                    // 10 + 20 * 1.5 * 1.0 = 40. A value exactly equal to the center fails both
                    // tests and keeps its height.
                    if (fValue > fBiasCenterOffset)
                    {
                        fValue = fBiasCenterOffset + ((fValue - fBiasCenterOffset) * fBiasCurveUpper * fGain);
                    }
                    else
                    {
                        if (fValue < fBiasCenterOffset)
                            fValue = fBiasCenterOffset - ((fBiasCenterOffset - fValue) * fBiasCurveLower * fGain);
                    }

                    // The level is added after the curve, so it shifts every value by the same
                    // amount; with level 5 the 40 above becomes 45.
                    fValue += fLevelOffset;

                    // Any clamp sets the flag: 45 stays as it is, while a result of 130 becomes
                    // 100 and marks the run as clipping.
                    if (fValue < MIN)
                    {
                        fValue             = MIN;
                        m_nIsClipping      = true;
                    }

                    if (fValue > MAX)
                    {
                        fValue             = MAX;
                        m_nIsClipping      =  true;
                    }

                    faMap[y][x] = fValue;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            cDatamap.CalculateProperties();
        }

        private void Execute_T(Datamap          cDatamap,
                               float            fBiasCenter,
                               int              iBiasCurveLower,
                               int              iBiasCurveUpper,
                               int              iGain,
                               float            fLevel,
                               BackgroundWorker cBackgroundWorker)
        {
            int      i;
            // Computed once on the calling thread and handed to each worker. SignMid also runs
            // here, before any worker starts, so every strip sees the map after that call.
            float    fBiasCenterOffset  =  fBiasCenter - cDatamap.Middle;
            float    fBiasCurveLower    =  iBiasCurveLower / BIASCURVE_SCALAR;
            float    fBiasCurveUpper    =  iBiasCurveUpper / BIASCURVE_SCALAR;
            float    fGain              =  iGain / GAIN_SCALAR;
            float    fLevelOffset       =  fLevel;
            cDatamap.SignMid();


            int      iLength            =  cDatamap.Length;
            int      iThreads           =  Scaling.CalculateArrayThreadStripProperties(iLength);

            // Each worker counts rows from 0 within its strip, so the interval is the rows per
            // strip, for example 1000 / 4 = 250.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreads);


            TBiasGainLevel[] cBiasGainLevel  =  new TBiasGainLevel[iThreads];


            for (i = 0; i < iThreads; i++)
            {
                cBiasGainLevel[i]                 = new TBiasGainLevel();

                cBiasGainLevel[i].Datamap         = cDatamap;
                cBiasGainLevel[i].BiasCenter      = fBiasCenterOffset;
                cBiasGainLevel[i].BiasCurveLower  = fBiasCurveLower;
                cBiasGainLevel[i].BiasCurveUpper  = fBiasCurveUpper;
                cBiasGainLevel[i].Gain            = fGain;
                cBiasGainLevel[i].Level           = fLevelOffset;
                cBiasGainLevel[i].StripLineStart  = Scaling.ArrayThreadStripLineStart(i);
                cBiasGainLevel[i].StripLineEnd    = Scaling.ArrayThreadStripLineEnd(i);
            }

            // Only the first worker receives the BackgroundWorker; the others pass null to
            // ReportProgress.
            cBiasGainLevel[0].BackgroundWorker    = cBackgroundWorker;


            for (i = 0; i < iThreads; i++)
            {
                // All workers start before any is joined so the strips run concurrently on the
                // shared array, each writing only its own rows.
                cBiasGainLevel[i].Thread.Start();
            }

            for (i = 0; i < iThreads; i++)
            {
                // After these joins every strip is finished, so the clip flags and
                // CalculateProperties below see final values.
                cBiasGainLevel[i].Thread.Join();
            }


            // Each worker keeps its own flag, so the shared result is combined only after every
            // join; a single clamped cell in any strip sets it.
            m_nIsClipping = false;

            for (i = 0; i < iThreads; i++)
            {
                if (cBiasGainLevel[i].IsClipping)
                    m_nIsClipping = true;
            }

            cDatamap.CalculateProperties();
        }




        /// <summary>
        /// Worker for one row strip. BiasCenter receives the already offset center, and the curve
        /// and gain arrive as factors rather than the raw integers.
        /// </summary>
        private class TBiasGainLevel
        {
            private Thread           m_oThread;
            private Datamap          m_cDatamap;
            private float            m_fBiasCenter;
            private float            m_fBiasCurveLower;
            private float            m_fBiasCurveUpper;
            private float            m_fGain;
            private float            m_fLevel;
            private BackgroundWorker m_cBackgroundWorker;
            private int              m_iStripLineStart;
            private int              m_iStripLineEnd;

            /// <summary>
            /// Per-worker clip flag, written only on this worker's thread and read by Execute_T
            /// after the join, so no two threads write the same flag.
            /// </summary>
            private bool             m_nIsClipping;


            public Thread Thread
            {
                get { return m_oThread; }
            }

            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }

            public float BiasCenter
            {
                set { m_fBiasCenter = value; }
            }

            public float BiasCurveLower
            {
                set { m_fBiasCurveLower = value; }
            }

            public float BiasCurveUpper
            {
                set { m_fBiasCurveUpper = value; }
            }

            public float Gain
            {
                set { m_fGain = value; }
            }

            public float Level
            {
                set { m_fLevel = value; }
            }

            public BackgroundWorker BackgroundWorker
            {
                set { m_cBackgroundWorker = value; }
            }

            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }

            public int StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }


            public bool IsClipping
            {
                get { return m_nIsClipping; }
            }



            public TBiasGainLevel()
            {
                m_oThread  = new Thread(new ThreadStart(Execute));
            }


            /// <summary>
            /// Same transform and clamp as Execute_S over rows from StripLineStart up to but not
            /// including StripLineEnd, without CalculateProperties; Execute_T calls that once after
            /// all workers finish.
            /// </summary>
            public void Execute()
            {
                int   iCountY    =  0;
                int   x, y;

                float fValue;
                int   iWidth     =  m_cDatamap.Width;
                float[][] faMap  =  m_cDatamap.Array;

                m_nIsClipping    =  false;


                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        fValue = faMap[y][x];

                        if (fValue > m_fBiasCenter)
                        {
                            fValue = m_fBiasCenter + ((fValue - m_fBiasCenter) * m_fBiasCurveUpper * m_fGain);
                        }
                        else
                        {
                            if (fValue < m_fBiasCenter)
                                fValue = m_fBiasCenter - ((m_fBiasCenter - fValue) * m_fBiasCurveLower * m_fGain);
                        }

                        fValue += m_fLevel;

                        if (fValue < MIN)
                        {
                            fValue        = MIN;
                            m_nIsClipping = true;
                        }

                        if (fValue > MAX)
                        {
                            fValue        =  MAX;
                            m_nIsClipping =  true;
                        }

                        faMap[y][x] = fValue;
                    }

                    // iCountY restarts at 0 in each strip, matching the per-strip progress
                    // interval set in Execute_T.
                    BackgroundWorkerProgress.Report.ReportProgress(iCountY++, m_cBackgroundWorker);
                }
            }
        }
    }
}
