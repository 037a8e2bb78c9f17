/*
 * Shifts every height in a Datamap so its Middle lands on 50, keeping the span unchanged. Execute
 * skips maps that are already centered. It then runs a single-threaded or striped multi-threaded
 * pass, chosen by map size. Both passes add or subtract one offset per cell, without clamping, and
 * recalculate the map's properties afterwards. CalculateCenter is a separate helper that returns
 * the midpoint of a pair of bounds.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
  internal class AltitudeCenter
  {
    /// <summary>
    /// Returns false only for a null or empty map. An exact Middle of 50F returns true with nothing
    /// changed.
    /// </summary>
    public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmpty(cDatamap) == true)
      {
        return false;
      }

      if (cDatamap.Middle == 50F)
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
    /// Returns the midpoint of the pair: (20, 60) gives 40 / 2 + 20 = 40. The ref parameters are
    /// read but never written.
    /// </summary>
    public static float CalculateCenter(ref float fAltitudeLow, ref float fAltitudeHigh)
    {
      return ((fAltitudeHigh - fAltitudeLow) / 2F) + fAltitudeLow;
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

      // The offset moves Middle toward 50. A Middle of 30 adds 20 to every cell, and a Middle of
      // 70 subtracts 20. No clamp follows, so shifted cells are not held to 0..100.
      if (cDatamap.Middle < 50F)
      {
        fDifference = 50F - cDatamap.Middle;

        for (iOffsetI = 0; iOffsetI < iLength; iOffsetI++)
        {
          for (iOffsetJ = 0; iOffsetJ < iWidth; iOffsetJ++)
          {
            aafArray[iOffsetI][iOffsetJ] += fDifference;
          }

          BackgroundWorkerProgress.Report.ReportProgress(iOffsetI, cBackgroundWorker);
        }
      }
      else
      {
        fDifference = cDatamap.Middle - 50F;

        for (iOffsetI = 0; iOffsetI < iLength; iOffsetI++)
        {
          for (iOffsetJ = 0; iOffsetJ < iWidth; iOffsetJ++)
          {
            aafArray[iOffsetI][iOffsetJ] -= fDifference;
          }

          BackgroundWorkerProgress.Report.ReportProgress(iOffsetI, cBackgroundWorker);
        }
      }

      cDatamap.CalculateProperties();
    }

    private void Execute_T(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      // Sets up the strips and returns the thread count before ArrayThreadStripLineStart and
      // ArrayThreadStripLineEnd are read. Progress is reported per strip, at an interval of rows
      // per thread.
      int iThreadLimit = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

      BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadLimit);

      TAltitudeCenter[] cThreads = new TAltitudeCenter[iThreadLimit];

      {
        for (int iI = 0; iI < iThreadLimit; iI++)
        {
          cThreads[iI] = new TAltitudeCenter();

          cThreads[iI].Datamap = cDatamap;
          cThreads[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
          cThreads[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
        }

        // Only thread 0 reports progress; the other workers keep a null BackgroundWorker.
        cThreads[0].BackgroundWorker = cBackgroundWorker;

        // Starting all threads before joining any lets the strips run concurrently, and
        // CalculateProperties waits for every write.
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Start(); }
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Join(); }
      }

      cDatamap.CalculateProperties();
    }

    /// <summary>
    /// Worker for one strip of rows. Configure it through the setters before starting Thread, which
    /// runs Execute.
    /// </summary>
    private class TAltitudeCenter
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

      public TAltitudeCenter()
      {
        m_oThread = new Thread(new ThreadStart(Execute));
      }

      public void Execute()
      {
        int iOffsetI, iOffsetJ;
        float fDifference;
        // Counts rows finished within this strip, starting at 0, for the progress report.
        int iSteps;
        int iWidth;
        float[][] aafArray;

        iSteps = 0;
        iWidth = m_cDatamap.Width;
        aafArray = m_cDatamap.Array;

        // Each worker reads Middle from the shared map and derives the same offset as Execute_S.
        // It then applies that offset only to rows in [StripLineStart, StripLineEnd).
        if (m_cDatamap.Middle < 50F)
        {
          fDifference = 50F - m_cDatamap.Middle;

          for (iOffsetI = m_iStripLineStart; iOffsetI < m_iStripLineEnd; iOffsetI++)
          {
            for (iOffsetJ = 0; iOffsetJ < iWidth; iOffsetJ++)
            {
              aafArray[iOffsetI][iOffsetJ] += fDifference;
            }

            BackgroundWorkerProgress.Report.ReportProgress(iSteps++, m_cBackgroundWorker);
          }
        }
        else
        {
          fDifference = m_cDatamap.Middle - 50F;

          for (iOffsetI = m_iStripLineStart; iOffsetI < m_iStripLineEnd; iOffsetI++)
          {
            for (iOffsetJ = 0; iOffsetJ < iWidth; iOffsetJ++)
            {
              aafArray[iOffsetI][iOffsetJ] -= fDifference;
            }

            BackgroundWorkerProgress.Report.ReportProgress(iSteps++, m_cBackgroundWorker);
          }
        }
      }
    }
  }
}
