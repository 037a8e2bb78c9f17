/*
 * Lowers every height in a Datamap by the map's current Low, so the lowest point sits at 0 and the
 * span is unchanged. Execute skips maps whose Low is already 0. It then runs a single-threaded or
 * striped multi-threaded pass, chosen by map size. Both passes subtract the same value from each
 * cell and recalculate the map's properties once at the end. CalculateBottom applies the same
 * shift to a pair of bounds instead of a map.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
  internal class AltitudeBottom
  {
    /// <summary>
    /// Returns false only for a map that fails the null/empty check. A map whose Low is exactly 0F
    /// returns true untouched. For example, a map at 12..70 becomes 0..58.
    /// </summary>
    public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmpty(cDatamap) == true)
      {
        return false;
      }

      if (cDatamap.Low == 0F)
      {
        return true;
      }

      if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length) == false)
      {
        Execute_S(cDatamap, cBackgroundWorker);
      }
      else
      {
        Execute_T(cDatamap, cBackgroundWorker);
      }

      return true;
    }

    /// <summary>
    /// Works on bounds only: (12, 70) becomes (0, 58), keeping the span and moving the low end to
    /// 0.
    /// </summary>
    public static void CalculateBottom(ref float fAltitudeLow, ref float fAltitudeHigh)
    {
      fAltitudeHigh = fAltitudeHigh - fAltitudeLow;
      fAltitudeLow = 0F;
    }

    private void Execute_S(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      int iOffsetI;
      int iWidth;
      int iLength;
      float[][] aafArray;
      float fLow;


      iWidth = cDatamap.Width;
      iLength = cDatamap.Length;
      aafArray = cDatamap.Array;
      // Low is read once, before any cell changes, so every cell is lowered by the same amount.
      fLow = cDatamap.Low;

      BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

      {
        for (iOffsetI = 0; iOffsetI < iLength; iOffsetI++)
        {
          for (int iOffsetJ = 0; iOffsetJ < iWidth; iOffsetJ++)
          {
            aafArray[iOffsetI][iOffsetJ] -= fLow;
          }

          BackgroundWorkerProgress.Report.ReportProgress(iOffsetI, cBackgroundWorker);
        }
      }

      cDatamap.CalculateProperties();
    }

    private void Execute_T(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      // Sets up the strips and returns the thread count before the strip start and end are read.
      // The progress interval is rows per thread, by integer division.
      int iThreadLimit = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

      BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadLimit);

      TAltitudeBottom[] cThreads = new TAltitudeBottom[iThreadLimit];

      {
        for (int iI = 0; iI < iThreadLimit; iI++)
        {
          cThreads[iI] = new TAltitudeBottom();

          cThreads[iI].Datamap = cDatamap;
          cThreads[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
          cThreads[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
        }

        // Only the first worker gets the BackgroundWorker, so progress comes from its strip alone.
        cThreads[0].BackgroundWorker = cBackgroundWorker;

        // The strips run concurrently, and the joins make CalculateProperties wait for the last
        // row.
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Start(); }
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Join(); }
      }

      cDatamap.CalculateProperties();
    }

    /// <summary>
    /// Per-strip worker. Set its fields before Thread.Start, because the thread runs Execute on
    /// them.
    /// </summary>
    private class TAltitudeBottom
    {
      private Thread m_oThread;

      private Datamap m_cDatamap;
      private BackgroundWorker m_cBackgroundWorker;
      private int m_iStripLineStart;
      private int m_iStripLineEnd;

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
      public int StripLineStart
      {
        set { m_iStripLineStart = value; }
      }
      public int StripLineEnd
      {
        set { m_iStripLineEnd = value; }
      }

      public TAltitudeBottom()
      {
        m_oThread = new Thread(new ThreadStart(Execute));
      }

      public void Execute()
      {
        int iOffsetI;
        int iWidth;
        float[][] aafArray;
        float fLow;
        // Counts rows done in this strip, starting at 0, and is the value reported as progress.
        // This matches the per-strip interval set in Execute_T.
        int iSteps;

        iSteps = 0;
        iWidth = m_cDatamap.Width;
        aafArray = m_cDatamap.Array;
        // Each worker reads Low from the shared map itself, so all strips subtract the same value
        // as long as Low is unchanged until the joins.
        fLow = m_cDatamap.Low;

        {
          for (iOffsetI = m_iStripLineStart; iOffsetI < m_iStripLineEnd; iOffsetI++)
          {
            for (int iOffsetJ = 0; iOffsetJ < iWidth; iOffsetJ++)
            {
              aafArray[iOffsetI][iOffsetJ] -= fLow;
            }

            BackgroundWorkerProgress.Report.ReportProgress(iSteps++, m_cBackgroundWorker);
          }
        }
      }
    }
  }
}
