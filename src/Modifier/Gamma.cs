/*
 * Applies a gamma curve to every altitude of a Datamap. It uses a precomputed 100000-entry lookup
 * table instead of calling Math.Pow for each cell. The table maps an altitude a, assumed to lie in
 * 0 to 100, to 100 × (a / 100)^(1 / gamma), with the result capped at 100. There are two Execute
 * overloads: one takes an integer percentage and the other a float gamma. Both clamp their input,
 * skip the work for a gamma of 1, and choose the single-threaded Execute_S or the threaded
 * Execute_T based on the map's size.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
    internal class Gamma
    {
        public const float GAMMA_MINIMUM = 0.1f;
        public const float GAMMA_MAXIMUM = 10.0f;
        public const float GAMMA_DEFAULT = 1.0f;

        /// <summary>
        /// These are the integer forms of the float limits, scaled by 100. For example, 250 means
        /// gamma 2.5.
        /// </summary>
        public const int GAMMA_INT_MINIMUM = 10;
        public const int GAMMA_INT_MAXIMUM = 1000;
        public const int GAMMA_INT_DEFAULT = 100;

        /// <summary>
        /// The table has one entry per thousandth of altitude across 0 to 100.
        /// GAMMA_INDEX_MULTIPLIER converts an altitude into an index.
        /// </summary>
        private const int GAMMA_ARRAY_SIZE = 100000;
        private const int GAMMA_ARRAY_SIZE_MINUS1 = 99999;
        private const float GAMMA_ARRAY_SIZE_FLOAT = 100000.0f;
        private const float GAMMA_INDEX_MULTIPLIER = 1000.0f;

        /// <summary>
        /// Worker that applies the shared gamma table to the rows from StripLineStart up to, but
        /// not including, StripLineEnd. All workers read the same table array, and each writes only
        /// its own rows.
        /// </summary>
        private class TGamma
        {
            private System.Threading.Thread m_oThread;
            private Datamap m_cDatamap;
            private float[] m_faGammaCurve;
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public System.Threading.Thread Thread { get { return m_oThread; } }

            public Datamap Datamap { set { m_cDatamap = value; } }
            public float[] GammaArray { set { m_faGammaCurve = value; } }

            public BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }
            public int StripLineStart { set { m_iStripLineStart = value; } }
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            public TGamma()
            {
                m_oThread = new System.Threading.Thread(new System.Threading.ThreadStart(Execute));
            }

            public void Execute()
            {
                int x, y;
                int i;
                int i1 = 0;
                int iWidth = m_cDatamap.Width;
                float[][] faArray = m_cDatamap.Array;

                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        // Rounds to the nearest table index. For example, altitude 12.3456 gives
                        // 12345.6 + 0.5, which truncates to 12346.
                        i = (int)(faArray[y][x] * GAMMA_INDEX_MULTIPLIER + 0.5f);
                        if (i < 0)
                        {
                            i = 0;
                        }
                        // Altitudes of 99.9995 or more, including exactly 100, map to the last
                        // entry.
                        if (i > GAMMA_ARRAY_SIZE_MINUS1)
                        {
                            i = GAMMA_ARRAY_SIZE_MINUS1;
                        }

                        faArray[y][x] = m_faGammaCurve[i];

                        // we don't want to interpolate...
                    }

                    // The counter is local to the strip, so progress is counted per strip. It is
                    // reported only if this worker was given a BackgroundWorker.
                    BackgroundWorkerProgress.Report.ReportProgress(i1++, m_cBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Integer gamma 10 to 1000 is divided by 100 to get a float gamma of 0.1 to 10. For
        /// example, 200 becomes 2.0.
        /// </summary>
        public bool Execute(Datamap cDatamap, int iGamma, BackgroundWorker cBackgroundWorker)
        {

            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return false;
            }

            if (iGamma < GAMMA_INT_MINIMUM)
            {
                iGamma = GAMMA_INT_MINIMUM;
            }
            if (iGamma > GAMMA_INT_MAXIMUM)
            {
                iGamma = GAMMA_INT_MAXIMUM;
            }

            // A gamma of 100 (1.0) maps every altitude to itself, so the method returns true
            // without changing anything.
            if (iGamma == GAMMA_INT_DEFAULT)
            {
                return true;
            }

            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                // The float division prevents integer truncation. For example, 150 must become
                // 1.5, not 1.
                return Execute_S(cDatamap, iGamma / (float)GAMMA_INT_DEFAULT, cBackgroundWorker);
            }
            else
            {
                return Execute_T(cDatamap, iGamma / (float)GAMMA_INT_DEFAULT, cBackgroundWorker);
            }
        }

        /// <summary>
        /// Same flow as the integer overload, but the gamma value is clamped directly to the range
        /// 0.1 to 10.
        /// </summary>
        public bool Execute(Datamap cDatamap, float fGamma, BackgroundWorker cBackgroundWorker)
        {

            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return false;
            }

            if (fGamma < GAMMA_MINIMUM)
            {
                fGamma = GAMMA_MINIMUM;
            }
            if (fGamma > GAMMA_MAXIMUM)
            {
                fGamma = GAMMA_MAXIMUM;
            }

            if (fGamma == 1.0f)
            {
                return true;
            }

            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return Execute_S(cDatamap, fGamma, cBackgroundWorker);
            }
            else
            {
                return Execute_T(cDatamap, fGamma, cBackgroundWorker);
            }
        }

        private bool Execute_S(Datamap cDatamap, float fGamma, BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            int i;
            float fMultiplier;
            float fIndex;

            float[] faGammaCurve;

            try
            {
                // An allocation failure sets an error and returns false, and the map is left
                // unchanged.
                faGammaCurve = new float[GAMMA_ARRAY_SIZE];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] faArray = cDatamap.Array;
            float fMultiplyLimit = 100.0f;

            // The exponent is the reciprocal of gamma. With gamma 2, entry 25000 (0.25) becomes
            // 100 × 0.25^0.5 = 50.
            fMultiplier = (1.0f / fGamma);

            for (x = 0; x < GAMMA_ARRAY_SIZE; x++)
            {
                fIndex = x / GAMMA_ARRAY_SIZE_FLOAT;
                // Math.Min caps the entry at 100. Each entry is computed from x / 100000, which
                // stays below 1.
                faGammaCurve[x] = (float)Math.Min(fMultiplyLimit, fMultiplyLimit * Math.Pow(fIndex, fMultiplier));
            }

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    i = (int)(faArray[y][x] * GAMMA_INDEX_MULTIPLIER + 0.5f);
                    if (i < 0)
                    {
                        i = 0;
                    }
                    if (i > GAMMA_ARRAY_SIZE_MINUS1)
                    {
                        i = GAMMA_ARRAY_SIZE_MINUS1;
                    }

                    faArray[y][x] = faGammaCurve[i];

                    // we don't want to interpolate...
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            // Values are replaced in place, so the properties are recalculated from the new
            // altitudes.
            cDatamap.CalculateProperties();

            return true;
        }

        private bool Execute_T(Datamap cDatamap, float fGamma, BackgroundWorker cBackgroundWorker)
        {
            int i;
            float fMultiplier;
            float fIndex;

            float[] faGammaCurve;

            try
            {
                faGammaCurve = new float[GAMMA_ARRAY_SIZE];
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            float fMultiplyLimit = 100.0f;

            fMultiplier = (1.0f / fGamma);

            for (i = 0; i < GAMMA_ARRAY_SIZE; i++)
            {
                fIndex = i / GAMMA_ARRAY_SIZE_FLOAT;
                faGammaCurve[i] = (float)Math.Min(fMultiplyLimit, fMultiplyLimit * Math.Pow(fIndex, fMultiplier));
            }

            // The count is calculated before the per-index strip bounds are read in the worker
            // setup loop.
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

            // Only the first worker reports progress, so the interval is one strip's worth of
            // rows, using integer division.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadCount);

            TGamma[] aG = new TGamma[iThreadCount];

            for (i = 0; i < iThreadCount; i++)
            {
                aG[i] = new TGamma();
                aG[i].Datamap = cDatamap;
                aG[i].GammaArray = faGammaCurve;
                aG[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                aG[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }

            aG[0].BackgroundWorker = cBackgroundWorker;

            for (i = 0; i < iThreadCount; i++)
            {
                aG[i].Thread.Start();
            }

            for (i = 0; i < iThreadCount; i++)
            {
                // All workers must finish before the properties are recalculated; otherwise the
                // properties would mix old and new altitudes.
                aG[i].Thread.Join();
            }

            cDatamap.CalculateProperties();

            return true;
        }
    }
}
