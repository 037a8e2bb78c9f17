/*
 * Shifts every height in a Datamap so its High lands on 50. If that would push Low below 0, the
 * map moves only until Low reaches 0. Execute rejects maps that fail the range check and skips
 * maps whose High is already 50. It then runs a single-threaded or striped multi-threaded pass,
 * chosen by map size, and recalculates the map's properties after all rows change.
 * CalculateCenterBottom applies the same placement to a pair of bounds.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
  internal class AltitudeCenterBottom
  {
    /// <summary>
    /// Returns false for a map that fails the null, empty or zero-range check, and true otherwise.
    /// That includes the untouched case where High is exactly 50F.
    /// </summary>
    public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true)
      {
        return false;
      }

      if (cDatamap.High == 50F)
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
    /// Places a span of fHL with its top at 50, or on 0 when the span exceeds 50. A span of 30
    /// gives (20, 50). A span of 70 gives 50 - 70 &lt; 0, so the result is (0, 70).
    /// </summary>
    public static void CalculateCenterBottom(ref float fAltitudeLow, ref float fAltitudeHigh)
    {
      float fA, fB;
      float fHL = fAltitudeHigh - fAltitudeLow;

      fB = 50;
      fA = 50F - fHL;
      if (fA < 0)
      {
        fA = 0;
        fB = fHL;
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

      // When High is below 50, the whole map moves up by 50 - High; for example, High 40 adds 10
      // to every cell.
      if (cDatamap.High < 50F)
      {
        fDifference = 50F - cDatamap.High;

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
        fDifference = cDatamap.High - 50F;

        // Moving down by High - 50 would take Low under 0. Subtracting |Low - fDifference| leaves
        // fDifference equal to Low. For Low 20 and High 90, the offset 40 gives 20 - 40 = -20, so
        // the offset becomes 40 - 20 = 20 and the map becomes 0..70, matching
        // CalculateCenterBottom.
        if (cDatamap.Low - fDifference < 0.0F)
        {
          fDifference -= Math.Abs(cDatamap.Low - fDifference);
        }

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

      TAltitudeCenterBottom[] cThreads = new TAltitudeCenterBottom[iThreadLimit];

      {
        for (int iI = 0; iI < iThreadLimit; iI++)
        {
          cThreads[iI] = new TAltitudeCenterBottom();

          cThreads[iI].Datamap = cDatamap;
          cThreads[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
          cThreads[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
        }

        // Only the first worker reports progress.
        cThreads[0].BackgroundWorker = cBackgroundWorker;

        // Every strip is started before any join, so the work overlaps. CalculateProperties runs
        // only after the last join.
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Start(); }
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Join(); }
      }

      cDatamap.CalculateProperties();
    }

    /// <summary>
    /// Worker for one strip of rows. Set all fields before Thread.Start, because Execute reads them
    /// on the new thread.
    /// </summary>
    private class TAltitudeCenterBottom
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

      public TAltitudeCenterBottom()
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

        if (m_cDatamap.High < 50F)
        {
          fDifference = 50F - m_cDatamap.High;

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
          fDifference = m_cDatamap.High - 50F;

          // Applies the same floor at 0 as Execute_S. Each worker recomputes the offset from the
          // shared map's Low and High before touching its own rows.
          if (m_cDatamap.Low - fDifference < 0.0F)
          {
            fDifference -= Math.Abs(m_cDatamap.Low - fDifference);
          }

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
