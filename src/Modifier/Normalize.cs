/*
 * Shifts every height in a Datamap by the map's Low and multiplies it by a scale from
 * Mathx.NormalizeScalar. The result is clamped to 0 to 100 and written back in place. Execute
 * picks either a single pass over all rows or a split into row strips, each run on its own thread
 * by a TNormalize instance. Both paths use the same arithmetic and end by recalculating the map's
 * properties.
 */
using QUAMERA.HMES.Filter;
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
    internal class Normalize
    {
        #region Constants

        /// <summary>
        /// Bounds of the target range, used both to derive the scale and to clamp each result.
        /// </summary>
        private const Double MIN = 0;
        private const Double MAX = 100;

        #endregion

        #region Public

        public Boolean Execute
            (Datamap cDatamap
                ,BackgroundWorker cBackgroundWorker
                )
        {
            //Exits
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange (cDatamap))
                return false;
            // A map with Low 0 and High 100 is left as it is and counts as success.
            if ((cDatamap.Low == 0) && (cDatamap.High == 100))
                return true;   //Already done

            //Normalize uses threads because it can on such large datasets
            if (!Scaling.DoUseThreadMethod
                (cDatamap.Width
                 , cDatamap.Length)
            )
                Execute_S(cDatamap,cBackgroundWorker);
            else
                Execute_T(cDatamap,cBackgroundWorker);

            return true;
        }

        /// <summary>
        /// Single Thread
        /// </summary>
        private void Execute_S
            (Datamap cDatamap
                ,BackgroundWorker cBackgroundWorker
                )
        {
            //Declares
            Int32 iX;
            Int32 iY;
            Int32 iWidth;
            Int32 iLength;
            Double fValue;
            Double fMin;
            Single[][] fArray;

            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;
            fMin = cDatamap.Low;
            fArray = cDatamap.Array;

            // Example of the per-cell arithmetic below: with Low 10 and a scale of 2, a value of
            // 40 becomes (40 - 10) * 2 = 60, while 70 becomes 120 and is clamped to 100.
            Double fScale = Mathx.NormalizeScalar(fMin, cDatamap.High, MIN, MAX);
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);
            for (iY = 0; iY < iLength; iY++)
            {
                for (iX = 0; iX < iWidth; iX++)
                {
                    // Arithmetic is done in Double and the result is stored back as Single.
                    fValue = fArray[iY][iX];
                    fValue -= fMin;
                    fValue *= fScale;

                    if (fValue < MIN)
                        fValue = MIN;
                    if (fValue > MAX)
                        fValue = MAX;
                    fArray[iY][iX] = (Single)fValue;
                }
                //Make progress report
                BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
            }
            // Properties are recalculated only after every row is rewritten, so the Low and scale
            // read above stay fixed for the whole pass.
            cDatamap.CalculateProperties();
        }

        /// <summary>
        /// Multiple Threads
        /// </summary>
        private void Execute_T
            (Datamap cDatamap
                ,BackgroundWorker cBackgroundWorker
                )
        {
            //Declares
            Int32 iThreadIndex;
            Int32 iThreadCount;
            TNormalize[] oThread;

            // Returns the strip count for this length. The strip start and end queries below take
            // only a thread index, so this call comes first.
            iThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

            // Only thread 0 reports progress, and it counts its own rows from 0, so the interval
            // is about one strip's worth of rows.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadCount);

            //Setup thread array and set needed data
            oThread = new TNormalize[iThreadCount];
            for (iThreadIndex = 0; iThreadIndex < iThreadCount; iThreadIndex++)
            {
                oThread[iThreadIndex] = new TNormalize();
                // All threads share the same Datamap and array. Each one writes only the rows from
                // its strip start up to its strip end.
                oThread[iThreadIndex].Datamap = cDatamap;
                oThread[iThreadIndex].StripLineStart = Scaling.ArrayThreadStripLineStart(iThreadIndex);
                oThread[iThreadIndex].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iThreadIndex);
            }
            // Only the first thread gets the BackgroundWorker. The others keep a null field and
            // pass null to ReportProgress.
            oThread[0].BackgroundWorker = cBackgroundWorker;

            //Start threads
            for (iThreadIndex = 0; iThreadIndex < iThreadCount; iThreadIndex++)
                oThread[iThreadIndex].Thread.Start();

            //Wait for threads to end
            for (iThreadIndex = 0; iThreadIndex < iThreadCount; iThreadIndex++)
                oThread[iThreadIndex].Thread.Join();

            //Recalculate
            cDatamap.CalculateProperties();
        }

        #endregion

        #region Thread

        /// <summary>
        /// Normalizes one strip of lines on its own thread
        /// </summary>
        private class TNormalize
        {
            /// <summary>
            /// Created in the constructor with Execute as its start method, so the setters below
            /// must all be called before Thread.Start.
            /// </summary>
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private BackgroundWorker m_cBackgroundWorker;
            private Int32 m_iStripLineStart;
            private Int32 m_iStripLineEnd;

            public Thread Thread
            {
                get { return m_oThread; }
            }

            public Datamap Datamap
            {
                set { m_cDatamap = value; }
            }

            public BackgroundWorker BackgroundWorker
            {
                set { m_cBackgroundWorker = value; }
            }

            public Int32 StripLineStart
            {
                set { m_iStripLineStart = value; }
            }

            public Int32 StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }

            public TNormalize()
            {
                m_oThread = new Thread(new ThreadStart(Execute));
            }

            public void Execute()
            {
                //Declares
                Int32 iX;
                Int32 iY;
                // Counts this strip's rows from 0 and is the value reported, not the row index iY.
                Int32 iProgress = 0;
                Int32 iWidth;
                Double fValue;
                Double fMin;
                Single[][] fArray;

                iWidth = m_cDatamap.Width;
                fMin = m_cDatamap.Low;
                fArray = m_cDatamap.Array;

                // Low and High come from the shared Datamap, which Execute_T recalculates only
                // after every thread has joined, so all strips use the same offset and scale.
                Double fScale = Mathx.NormalizeScalar(fMin, m_cDatamap.High, MIN, MAX);
                for (iY = m_iStripLineStart; iY < m_iStripLineEnd; iY++)
                {
                    for (iX = 0; iX < iWidth; iX++)
                    {
                        fValue = fArray[iY][iX];
                        fValue -= fMin;
                        fValue *= fScale;

                        if (fValue < MIN)
                            fValue = MIN;
                        if (fValue > MAX)
                            fValue = MAX;
                        fArray[iY][iX] = (Single)fValue;
                    }
                    //Make progress report
                    BackgroundWorkerProgress.Report.ReportProgress(iProgress++, m_cBackgroundWorker);
                }
            }
        }

        #endregion

    }
}
