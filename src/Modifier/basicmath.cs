/*
 * Applies one arithmetic operation with a single constant to every height in a Datamap, then
 * clamps each result into 0..100 and recomputes the map's properties. Execute checks the map,
 * forces the operation type into the Add..Divide range and asks Scaling whether to use threads. If
 * not, Execute_S does the work on the calling thread; otherwise Execute_T splits the rows into
 * strips handled by TBasicMath workers that all write into the same shared array. Both paths
 * report progress through BackgroundWorkerProgress.Report and call CalculateProperties only after
 * every value has been written.
 */
using System;
using System.ComponentModel;
using System.Threading;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
    internal class BasicMath
    {
        public enum EBasicMathType
        {
            Add,
            Subtract,
            Multiply,
            Divide
        }

        public const float BASICMATHVALUE_DEFAULT = 0;
        public const float BASICMATHVALUE_MINIMUM = -100000;
        public const float BASICMATHVALUE_MAXIMUM = 100000;

        public const EBasicMathType BASICMATHTYPE_DEFAULT = EBasicMathType.Add;
        public const EBasicMathType BASICMATHTYPE_MINIMUM = EBasicMathType.Add;
        public const EBasicMathType BASICMATHTYPE_MAXIMUM = EBasicMathType.Divide;
        public const int            BASICMATHTYPE_COUNT   = 4;

        /// <summary>
        /// Display names in the same order as EBasicMathType, so an enum value cast to int indexes
        /// its own name; BASICMATHTYPE_COUNT matches these four entries.
        /// </summary>
        public static string[] EBasicMathTypeList = { "Add", "Subtract", "Multiply", "Divide" };

        /// <summary>
        /// Result bounds applied to every cell after the operation, shared by Execute_S and the
        /// TBasicMath workers.
        /// </summary>
        private const float    MIN = 0;
        private const float    MAX = 100;



        public bool Execute(Datamap         cDatamap,
                            EBasicMathType  eBasicMathType,
                            float           fMathValue,
                            BackgroundWorker cBackgroundWorker)
        {
            // Rejects a null or empty map before any cell is touched.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // An out-of-range enum value, such as one cast from the integer 7, is pulled to the
            // nearest end (here Divide), so the switch below always matches exactly one case.
            if (eBasicMathType < EBasicMathType.Add)
                eBasicMathType = EBasicMathType.Add;
            if (eBasicMathType > EBasicMathType.Divide)
                eBasicMathType = EBasicMathType.Divide;

            // Choose the single-threaded or strip-threaded path by map size; the threaded path
            // runs the same per-cell arithmetic.
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
                return Execute_S(cDatamap, eBasicMathType, fMathValue, cBackgroundWorker);
            else
                return Execute_T(cDatamap, eBasicMathType, fMathValue, cBackgroundWorker);
        }


        private bool Execute_S(Datamap         cDatamap,
                               EBasicMathType  eBasicMathType,
                               float           fMathValue,
                               BackgroundWorker cBackgroundWorker)
        {
            int      x, y;
            float    fValue;
            int      iWidth         =  cDatamap.Width;
            int      iLength        =  cDatamap.Length;
            float[][] faMap         = cDatamap.Array;

            // The interval is the row count because ReportProgress is called once per row with the
            // row index y.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);


            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    fValue = faMap[y][x];

                    switch (eBasicMathType)
                    {
                        case EBasicMathType.Add:
                            fValue += fMathValue;
                            break;
                        case EBasicMathType.Subtract:
                            fValue -= fMathValue;
                            break;
                        case EBasicMathType.Multiply:
                            fValue *= fMathValue;
                            break;
                        case EBasicMathType.Divide:
                            // Dividing by 0 yields infinity or NaN in float arithmetic; the two
                            // clamps below turn +infinity into 100 and -infinity or NaN into 0.
                            fValue /= fMathValue;
                            break;
                    }

                    // Written as !(>=) rather than < so that NaN, which fails every comparison, is
                    // also replaced by MIN. Example: 60 * 2 = 120 becomes 100, and 10 - 30 = -20
                    // becomes 0.
                    if (!(fValue >= MIN))
                        fValue = MIN;

                    if (fValue > MAX)
                        fValue = MAX;

                    faMap[y][x] = fValue;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            // Runs after the loop so the map's derived properties reflect the final values.
            cDatamap.CalculateProperties();

            return true;
        }

        private bool Execute_T(Datamap         cDatamap,
                               EBasicMathType  eBasicMathType,
                               float           fMathValue,
                               BackgroundWorker cBackgroundWorker)
        {
            int       i;
            int       iLength   =  cDatamap.Length;
            // The return value is the number of workers; the strip bounds for each worker index
            // are then read from Scaling below.
            int       iThreads  =  Scaling.CalculateArrayThreadStripProperties(iLength);

            // Each worker counts its own rows from 0, so the interval is the number of rows in one
            // strip; for example 1000 rows over 4 threads gives 250.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreads);

            TBasicMath[]    cBasicMath  =  new TBasicMath[iThreads];


            for (i = 0; i < iThreads; i++)
            {
                // Each worker creates its Thread in its constructor, but every field that Execute
                // reads must be assigned here before Start is called.
                cBasicMath[i]               = new TBasicMath();

                cBasicMath[i].Datamap       = cDatamap;
                cBasicMath[i].BasicMathType = eBasicMathType;
                cBasicMath[i].MathValue     = fMathValue;
                cBasicMath[i].StripLineStart= Scaling.ArrayThreadStripLineStart(i);
                cBasicMath[i].StripLineEnd  = Scaling.ArrayThreadStripLineEnd(i);
            }

            // Only the first worker receives the BackgroundWorker; the others pass null to
            // ReportProgress.
            cBasicMath[0].BackgroundWorker  = cBackgroundWorker;


            for (i = 0; i < iThreads; i++)
            {
                // All workers are started before any is joined so the strips run concurrently;
                // they share faMap, and each writes only the rows of its own strip.
                cBasicMath[i].Thread.Start();
            }

            for (i = 0; i < iThreads; i++)
            {
                // Waiting on every strip guarantees CalculateProperties below sees the fully
                // updated map.
                cBasicMath[i].Thread.Join();
            }

            cDatamap.CalculateProperties();

            return true;
        }




        /// <summary>
        /// Worker for one horizontal strip of rows: the setters supply the map, operation, operand
        /// and strip bounds, and Thread runs Execute on them.
        /// </summary>
        private class TBasicMath
        {
            private Thread           m_oThread;
            private Datamap          m_cDatamap;
            private EBasicMathType   m_eBasicMathType;
            private float            m_fMathValue;
            private BackgroundWorker m_cBackgroundWorker;
            private int              m_iStripLineStart;
            private int              m_iStripLineEnd;



            public Thread Thread
            {
                get { return m_oThread; }
            }

            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }

            public EBasicMathType BasicMathType
            {
                set { m_eBasicMathType = value; }
            }

            public float MathValue
            {
                set { m_fMathValue = value; }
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
                set { m_cBackgroundWorker = value; }
            }



            public TBasicMath()
            {
                m_oThread  = new Thread(new ThreadStart(Execute));
            }


            /// <summary>
            /// Same per-cell arithmetic and 0..100 clamp as Execute_S, limited to rows from
            /// StripLineStart up to but not including StripLineEnd; CalculateProperties is left to
            /// Execute_T.
            /// </summary>
            public void Execute()
            {
                int      iCountY   =  0;
                int      x, y;
                float    fValue;
                int      iWidth     =  m_cDatamap.Width;
                int      iLength    =  m_cDatamap.Length;
                float[][] faMap     =  m_cDatamap.Array;

                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        fValue = faMap[y][x];

                        switch (m_eBasicMathType)
                        {
                            case EBasicMathType.Add:
                                fValue += m_fMathValue;
                                break;
                            case EBasicMathType.Subtract:
                                fValue -= m_fMathValue;
                                break;
                            case EBasicMathType.Multiply:
                                fValue *= m_fMathValue;
                                break;
                            case EBasicMathType.Divide:
                                fValue /= m_fMathValue;
                                break;
                        }

                        if (!(fValue >= MIN))
                            fValue = MIN;

                        if (fValue > MAX)
                            fValue = MAX;

                        faMap[y][x] = fValue;
                    }

                    // iCountY restarts at 0 in each strip, so the reported count is rows finished
                    // in this strip, matching the per-strip interval set in Execute_T.
                    BackgroundWorkerProgress.Report.ReportProgress(iCountY++, m_cBackgroundWorker);
                }
            }
        }
    }
}
