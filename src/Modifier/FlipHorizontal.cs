/*
 * Mirrors every row of a Datamap left to right, so the value in column x ends up in column
 * Width-1-x. Execute picks a single-threaded path or a threaded path from the map's size. Both
 * paths read the source rows and write the mirrored rows into a separately allocated temporary
 * Datamap. The result is then copied back, the map's properties are recalculated and the buffer is
 * released. In the threaded path, several TFlipHorizontal workers share the same source and
 * temporary maps, but each one writes only its own band of rows.
 */
using System;
using System.ComponentModel;
using System.Threading;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    internal class FlipHorizontal
    {
        /// <summary>
        /// Worker that mirrors the rows from StripLineStart up to, but not including, StripLineEnd.
        /// All setters must be assigned before Thread.Start, because Execute reads the fields
        /// directly.
        /// </summary>
        private class TFlipHorizontal
        {
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cTempDatamap;
            private BackgroundWorker m_cBackgroundWorker;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public Thread Thread { get { return m_oThread; } }

            public Datamap Datamap { set { m_cDatamap = value; } }
            public Datamap TempDatamap { set { m_cTempDatamap = value; } }

            public BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }
            public int StripLineStart { set { m_iStripLineStart = value; } }
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            public TFlipHorizontal()
            {
                // The thread is created here but not started; the caller starts it after the strip
                // bounds and maps have been set.
                m_oThread = new Thread(new ThreadStart(Execute));
            }

            public void Execute()
            {
                int x1, x2, y;
                int i = 0;
                int iWidth = m_cDatamap.Width;
                float[][] faArray = m_cDatamap.Array;
                float[][] faTempArray = m_cTempDatamap.Array;

                for (y = m_iStripLineStart; y < m_iStripLineEnd; y++)
                {
                    // x2 walks backwards while x1 walks forwards. With width 4, source columns 0,
                    // 1, 2, 3 land in columns 3, 2, 1, 0.
                    x2 = iWidth - 1;

                    for (x1 = 0; x1 < iWidth; x1++)
                    {
                        faTempArray[y][x2] = faArray[y][x1];
                        x2--;
                    }

                    // The counter i is local to this strip, so progress runs from 0 to the strip's
                    // row count. Only the worker that was given a BackgroundWorker has one to
                    // report to.
                    BackgroundWorkerProgress.Report.ReportProgress(i++, m_cBackgroundWorker);
                }
            }
        }

        /// <summary>
        /// Returns false for a null or empty map, and also when the temporary buffer cannot be
        /// allocated (an error is set first). Otherwise it returns true after the map has been
        /// flipped in place.
        /// </summary>
        public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker = null)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // A single column mirrors onto itself, so the map is left untouched.
            if (cDatamap.Width == 1)
            {
                // Nothing to do.
                return true;
            }

            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return Execute_S(cDatamap, cBackgroundWorker);
            }
            else
            {
                return Execute_T(cDatamap, cBackgroundWorker);
            }
        }

        private bool Execute_S(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            int x1, x2, y;
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] faArray = cDatamap.Array;

            Datamap cTempDatamap;
            float[][] faTempArray;

            cTempDatamap = new Datamap();
            if (!cTempDatamap.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            faTempArray = cTempDatamap.Array;

            // The progress interval equals the total row count, because every row below reports
            // once using its index y.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            for (y = 0; y < iLength; y++)
            {
                x2 = iWidth - 1;

                for (x1 = 0; x1 < iWidth; x1++)
                {
                    faTempArray[y][x2] = faArray[y][x1];
                    x2--;
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            // The mirrored data is copied back into the caller's map before properties are
            // recalculated, so the properties describe the flipped values.
            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();

            cTempDatamap.Release();
            cTempDatamap = null;

            return true;
        }

        private bool Execute_T(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            int i;

            Datamap cTempDatamap;

            cTempDatamap = new Datamap();
            if (!cTempDatamap.Allocate(cDatamap.Width, cDatamap.Length))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            // The count is calculated before the per-index strip bounds are read in the loop
            // below.
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

            // Progress is sized for a single strip, since only one worker reports. For example,
            // 1000 rows over 8 threads gives an interval of 125.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadCount);

            TFlipHorizontal[] aFH = new TFlipHorizontal[iThreadCount];

            for (i = 0; i < iThreadCount; i++)
            {
                aFH[i] = new TFlipHorizontal();
                aFH[i].Datamap = cDatamap;
                aFH[i].TempDatamap = cTempDatamap;
                aFH[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                aFH[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }

            // Only the first worker receives the BackgroundWorker, so progress reflects that strip
            // alone.
            aFH[0].BackgroundWorker = cBackgroundWorker;

            for (i = 0; i < iThreadCount; i++)
            {
                aFH[i].Thread.Start();
            }

            // Every worker must finish before the copy-back; otherwise unfinished rows of the
            // temporary map would overwrite the source.
            for (i = 0; i < iThreadCount; i++)
            {
                aFH[i].Thread.Join();
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();

            cTempDatamap.Release();
            cTempDatamap = null;

            return true;
        }
    }
}
