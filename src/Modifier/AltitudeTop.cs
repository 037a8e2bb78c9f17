/*
 * Shifts every height in a Datamap upward so its High lands on 100, keeping the span unchanged.
 * Execute skips maps whose High is already exactly 100. It then runs a single-threaded or striped
 * multi-threaded pass, chosen by map size. Both passes add the same offset to each cell and
 * recalculate the map's properties once at the end. CalculateTop applies the same placement to a
 * pair of bounds.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
  internal class AltitudeTop
  {
    /// <summary>
    /// Returns false only for a null or empty map. A High of exactly 100F returns true with nothing
    /// changed.
    /// </summary>
    public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmpty(cDatamap) == true)
      {
        return false;
      }

      if (cDatamap.High == 100F)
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
    /// Keeps the span and pins the top at 100: (10, 70) has a span of 60 and becomes (40, 100).
    /// </summary>
    public static void CalculateTop(ref float fAltitudeLow, ref float fAltitudeHigh)
    {
      float fX = fAltitudeHigh - fAltitudeLow;
      fAltitudeHigh = 100;
      fAltitudeLow = 100 - fX;
    }

    private void Execute_S(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      int iOffsetI, iOffsetJ;
      float fDifference;
      int iWidth;
      int iLength;
      float[][] aafArray;

      iWidth = cDatamap.Width;
      iLength = cDatamap.Length;
      aafArray = cDatamap.Array;

      BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

      // The offset is 100 - High, so a map at 10..70 gains 30 per cell and becomes 40..100. Cells
      // are not clamped afterwards.
      fDifference = 100F - cDatamap.High;

      for (iOffsetI = 0; iOffsetI < iLength; iOffsetI++)
      {
        for (iOffsetJ = 0; iOffsetJ < iWidth; iOffsetJ++)
        {
          aafArray[iOffsetI][iOffsetJ] += fDifference;
        }

        BackgroundWorkerProgress.Report.ReportProgress(iOffsetI, cBackgroundWorker);
      }

      cDatamap.CalculateProperties();
    }

    private void Execute_T(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      // Sets up the strips before their bounds are read, and gives one thread per strip. Progress
      // is reported at an interval of rows per thread.
      int iThreadLimit = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

      BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadLimit);

      TAltitudeTop[] cThreads = new TAltitudeTop[iThreadLimit];

      {
        for (int iI = 0; iI < iThreadLimit; iI++)
        {
          cThreads[iI] = new TAltitudeTop();

          cThreads[iI].Datamap = cDatamap;
          cThreads[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
          cThreads[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
        }

        // Only the first worker gets the BackgroundWorker, so only its strip reports progress.
        cThreads[0].BackgroundWorker = cBackgroundWorker;

        // The joins hold CalculateProperties back until every strip has been written.
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Start(); }
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Join(); }
      }

      cDatamap.CalculateProperties();
    }

    /// <summary>
    /// Worker for one strip of rows. Set its fields before Thread.Start, because the thread runs
    /// Execute on them.
    /// </summary>
    private class TAltitudeTop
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

      public TAltitudeTop()
      {
        m_oThread = new Thread(new ThreadStart(Execute));
      }

      public void Execute()
      {
        int iOffsetI, iOffsetJ;
        float fDifference;
        int iSteps;
        int iWidth;
        float[][] aafArray;

        iSteps = 0;
        iWidth = m_cDatamap.Width;
        aafArray = m_cDatamap.Array;

        // Each worker derives the offset from the shared map's High itself, then adds it only to
        // rows in [StripLineStart, StripLineEnd).
        fDifference = 100F - m_cDatamap.High;

        for (iOffsetI = m_iStripLineStart; iOffsetI < m_iStripLineEnd; iOffsetI++)
        {
          for (iOffsetJ = 0; iOffsetJ < iWidth; iOffsetJ++)
          {
            aafArray[iOffsetI][iOffsetJ] += fDifference;
          }

          BackgroundWorkerProgress.Report.ReportProgress(iSteps++, m_cBackgroundWorker);
        }
      }
    }
  }
}
