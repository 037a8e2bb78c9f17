/*
 * Mirrors a Datamap top to bottom on a single thread. Row y of the source is written to row
 * Length-1-y of a temporary map. That result is copied back, the properties are recalculated and
 * the temporary buffer is released.
 */
using System.ComponentModel;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    internal class FlipVertical
    {
        public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker = null)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // A single row mirrors onto itself, so nothing changes.
            if (cDatamap.Length == 1)
            {
                // Nothing to do.
                return true;
            }

            int x, y, y2;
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

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            // y2 starts at the last row and moves up as y moves down. With length 5, rows 0, 1, 2
            // go to 4, 3, 2.
            y2 = iLength - 1;

            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    // The rows are written into a separate buffer, so source rows that have not
                    // yet been read are never overwritten.
                    faTempArray[y2][x] = faArray[y][x];
                }

                y2--;

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            cDatamap.Copy(cTempDatamap);
            cDatamap.CalculateProperties();

            cTempDatamap.Release();
            cTempDatamap = null;

            return true;
        }
    }
}
