/*
 * Shifts every height in a Datamap so its Low lands on 50. If that would push High above 100, the
 * map moves only until High reaches 100. Execute rejects maps that fail the range check and skips
 * maps whose Low is already 50. It then runs a single-threaded or striped multi-threaded pass,
 * chosen by map size, and recalculates the map's properties after all rows change.
 * CalculateCenterTop applies the same placement to a pair of bounds.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
  internal class AltitudeCenterTop
  {
    /// <summary>
    /// Returns false for a map that fails the null, empty or zero-range check, and true otherwise.
    /// That includes the untouched case where Low is exactly 50F.
    /// </summary>
    public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true)
      {
        return false;
      }

      if (cDatamap.Low == 50F)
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
    /// Places a span of fHL with its bottom at 50, pinning the top at 100 if it would pass it. A
    /// span of 30 gives (50, 80). A span of 70 gives 120 &gt; 100, so the result is (30, 100).
    /// </summary>
    public static void CalculateCenterTop(ref float fAltitudeLow, ref float fAltitudeHigh)
    {
      float fA, fB;
      float fHL = fAltitudeHigh - fAltitudeLow;

      fA = 50;
      fB = 50F + fHL;
      if (fB > 100)
      {
        fB = 100;
        fA = 100 - fHL;
      }

      fAltitudeLow = fA;
      fAltitudeHigh = fB;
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

      if (cDatamap.Low < 50F)
      {
        fDifference = 50F - cDatamap.Low;

        // Moving up by 50 - Low would take High past 100. Removing the overshoot leaves
        // fDifference equal to 100 - High. For Low 10 and High 80, the offset 40 overshoots by 80
        // + 40 - 100 = 20, so 20 remains and the map becomes 30..100.
        if (cDatamap.High + fDifference > 100.0F)
        {
          fDifference -= (cDatamap.High + fDifference) - 100.0F;
        }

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
        // When Low is at or above 50, the map moves down by Low - 50; for example, Low 70
        // subtracts 20. Moving down never raises High, so no ceiling check is needed.
        fDifference = cDatamap.Low - 50F;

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
      // Sets up the strips before their bounds are read, and gives one thread per strip. Progress
      // is reported at an interval of rows per thread, by integer division.
      int iThreadLimit = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

      BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadLimit);

      TAltitudeCenterTop[] cThreads = new TAltitudeCenterTop[iThreadLimit];

      {
        for (int iI = 0; iI < iThreadLimit; iI++)
        {
          cThreads[iI] = new TAltitudeCenterTop();

          cThreads[iI].Datamap = cDatamap;
          cThreads[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
          cThreads[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
        }

        // Only the first worker reports progress.
        cThreads[0].BackgroundWorker = cBackgroundWorker;

        // The strips run concurrently, and the joins guarantee CalculateProperties sees every
        // written row.
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Start(); }
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Join(); }
      }

      cDatamap.CalculateProperties();
    }

    /// <summary>
    /// Worker for one strip of rows. Set all fields before Thread.Start, because Execute reads them
    /// on the new thread.
    /// </summary>
    private class TAltitudeCenterTop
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

      public TAltitudeCenterTop()
      {
        m_oThread = new Thread(new ThreadStart(Execute));
      }

      public void Execute()
      {
        int iOffsetI, iOffsetJ;
        // Counts rows done in this strip, starting at 0, and is used as the progress value.
        int iSteps;
        float fDifference;
        int iWidth;
        float[][] aafArray;

        iSteps = 0;
        iWidth = m_cDatamap.Width;
        aafArray = m_cDatamap.Array;

        if (m_cDatamap.Low < 50F)
        {
          fDifference = 50F - m_cDatamap.Low;

          // Applies the same ceiling at 100 as Execute_S. Each worker recomputes the offset from
          // the shared map's Low and High before touching its own rows.
          if (m_cDatamap.High + fDifference > 100.0F)
          {
            fDifference -= (m_cDatamap.High + fDifference) - 100.0F;
          }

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
          fDifference = m_cDatamap.Low - 50F;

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
