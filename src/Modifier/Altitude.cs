/*
 * Remaps the heights of a Datamap into a requested low..high band that lies inside 0..100. Execute
 * clamps the requested bounds and orders them, and returns early when the map already spans that
 * band. It then runs either a single-pass loop (Execute_S) or a striped multi-threaded pass
 * (Execute_T), chosen by map size. Both paths apply the same rule to each cell: a plain shift when
 * the requested span equals the current one, otherwise a linear rescale clamped to 0..100. The
 * map's properties are recalculated once, after every row has been written.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Modifier
{
  internal class Altitude
  {
    public const float ALTITUDE_MINIMUM = 0F;
    public const float ALTITUDE_MAXIMUM = 100F;
    public const float ALTITUDE_MIDDLE = (ALTITUDE_MAXIMUM - ALTITUDE_MINIMUM) / 2F; //50
    public const float ALTITUDELOW_DEFAULT = ALTITUDE_MINIMUM;
    public const float ALTITUDEHIGH_DEFAULT = ALTITUDE_MAXIMUM;

    public const int PERCENT_MINIMUM = 0;
    public const int PERCENT_MAXIMUM = 200;

    /// <summary>
    /// Returns false only when the map fails the check below. Every other path returns true,
    /// including the early exit when the map already spans the band. Out-of-range bounds are pulled
    /// in rather than rejected: -5 and 130 become 0 and 100.
    /// </summary>
    public bool Execute(Datamap cDatamap, float fAltitudeLow, float fAltitudeHigh, BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap) == true)
      {
        return false;
      }

      if (fAltitudeLow < ALTITUDE_MINIMUM)
      {
        fAltitudeLow = ALTITUDE_MINIMUM;
      }
      if (fAltitudeLow > ALTITUDE_MAXIMUM)
      {
        fAltitudeLow = ALTITUDE_MAXIMUM;
      }

      if (fAltitudeHigh < ALTITUDE_MINIMUM)
      {
        fAltitudeHigh = ALTITUDE_MINIMUM;
      }
      if (fAltitudeHigh > ALTITUDE_MAXIMUM)
      {
        fAltitudeHigh = ALTITUDE_MAXIMUM;
      }

      // Both bounds are passed by reference so the pair can be rewritten in place. The steps below
      // treat fAltitudeLow as the lower end and fAltitudeHigh as the upper end.
      Numberx.NumericalOrder(ref fAltitudeLow, ref fAltitudeHigh);

      // This is an exact float comparison, so only a band identical to the map's current Low and
      // High skips the work.
      if (fAltitudeHigh == cDatamap.High && fAltitudeLow == cDatamap.Low)
      {
        return true;
      }

      // Both paths get the already clamped bounds and apply the same arithmetic to each cell.
      if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length) == false)
      {
        return Execute_S(cDatamap, fAltitudeLow, fAltitudeHigh, cBackgroundWorker);
      }

      return Execute_T(cDatamap, fAltitudeLow, fAltitudeHigh, cBackgroundWorker);
    }

    /// <summary>
    /// Progress is reported once per row, by row index, against an interval equal to the row count.
    /// </summary>
    private bool Execute_S(Datamap cDatamap, float fAltitudeLow, float fAltitudeHigh, BackgroundWorker cBackgroundWorker)
    {
      int iI, iJ;
      int iWidth;
      int iLength;
      float[][] aafArray;

      iWidth = cDatamap.Width;
      iLength = cDatamap.Length;
      aafArray = cDatamap.Array;

      BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

      // Equal spans need no scaling. A map at 10..30 moved to 30..50 just gains 20 per cell. The
      // shift puts Low exactly on fAltitudeLow and High exactly on fAltitudeHigh, both already
      // inside 0..100, so this branch applies no clamp.
      if (fAltitudeHigh - fAltitudeLow == cDatamap.High - cDatamap.Low)
      {
        if (fAltitudeLow > cDatamap.Low)
        {
          float fDifference = fAltitudeLow - cDatamap.Low;

          for (iI = 0; iI < iLength; iI++)
          {
            for (iJ = 0; iJ < iWidth; iJ++)
            {
              aafArray[iI][iJ] += fDifference;
            }
            BackgroundWorkerProgress.Report.ReportProgress(iI, cBackgroundWorker);
          }
        }
        else
        {
          float fDifference = cDatamap.Low - fAltitudeLow;

          for (iI = 0; iI < iLength; iI++)
          {
            for (iJ = 0; iJ < iWidth; iJ++)
            {
              aafArray[iI][iJ] -= fDifference;
            }
            BackgroundWorkerProgress.Report.ReportProgress(iI, cBackgroundWorker);
          }
        }
      }
      else
      {
        float fZ, fDatamapLow, fRatio;

        fDatamapLow = cDatamap.Low;
        // The scale factor is the new span over the current one. Remapping 20..60 to 0..100 gives
        // 100 / 40 = 2.5, so a cell at 40 becomes (40 - 20) * 2.5 + 0 = 50.
        fRatio = (fAltitudeHigh - fAltitudeLow) / (cDatamap.High - cDatamap.Low);

        for (iI = 0; iI < iLength; iI++)
        {
          for (iJ = 0; iJ < iWidth; iJ++)
          {
            fZ = aafArray[iI][iJ];
            fZ -= fDatamapLow;
            fZ *= fRatio;
            fZ += fAltitudeLow;
            // Unlike the shift branch, every rescaled cell is held to 0..100.
            if (fZ < ALTITUDE_MINIMUM) { fZ = ALTITUDE_MINIMUM; }
            if (fZ > ALTITUDE_MAXIMUM) { fZ = ALTITUDE_MAXIMUM; }

            aafArray[iI][iJ] = fZ;
          }
          BackgroundWorkerProgress.Report.ReportProgress(iI, cBackgroundWorker);
        }
      }

      cDatamap.CalculateProperties();

      return true;
    }

    /// <summary>
    /// One worker thread handles each strip of rows. The map's properties are recalculated only
    /// after all threads are joined.
    /// </summary>
    private bool Execute_T(Datamap cDatamap, float fAltitudeLow, float fAltitudeHigh, BackgroundWorker cBackgroundWorker)
    {
      // This call runs before ArrayThreadStripLineStart and ArrayThreadStripLineEnd are read
      // below, and it returns the number of worker threads.
      int iThreadLimit = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

      // The interval uses integer division: 1000 rows over 4 threads gives 250.
      BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadLimit);

      TAltitude[] cThreads = new TAltitude[iThreadLimit];

      {
        for (int iI = 0; iI < iThreadLimit; iI++)
        {
          cThreads[iI] = new TAltitude();
          cThreads[iI].Datamap = cDatamap;
          cThreads[iI].AltitudeLow = fAltitudeLow;
          cThreads[iI].AltitudeHigh = fAltitudeHigh;
          cThreads[iI].StripLineStart = Scaling.ArrayThreadStripLineStart(iI);
          cThreads[iI].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iI);
        }

        // Only the first worker gets the BackgroundWorker. The other workers pass a null reference
        // to their progress calls.
        cThreads[0].BackgroundWorker = cBackgroundWorker;

        // All threads start before any is joined, so the strips run concurrently. The joins block
        // until every strip is done, before CalculateProperties reads the array.
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Start(); }
        for (int iI = 0; iI < iThreadLimit; iI++) { cThreads[iI].Thread.Join(); }
      }

      cDatamap.CalculateProperties();

      return true;
    }

    /// <summary>
    /// Worker for one strip of rows. Its Thread is bound to Execute in the constructor, so every
    /// setter must be called before Thread.Start.
    /// </summary>
    private class TAltitude
    {
      private Thread m_oThread;

      private Datamap m_cDatamap;
      private float m_fAltitudeLow;
      private float m_fAltitudeHigh;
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
      public float AltitudeLow
      {
        set { m_fAltitudeLow = value; }
      }
      public float AltitudeHigh
      {
        set { m_fAltitudeHigh = value; }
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

      public TAltitude()
      {
        m_oThread = new Thread(new ThreadStart(Execute));
      }

      /// <summary>
      /// Applies the same shift-or-rescale rule as Execute_S, but only to rows in [StripLineStart,
      /// StripLineEnd). It reads Low and High from the shared map itself and reports the absolute
      /// row index iI.
      /// </summary>
      public void Execute()
      {
        int iI, iJ;
        int iWidth;
        float[][] aafArray;

        iWidth = m_cDatamap.Width;
        aafArray = m_cDatamap.Array; ;

        if (m_fAltitudeHigh - m_fAltitudeLow == m_cDatamap.High - m_cDatamap.Low)
        {
          if (m_fAltitudeLow > m_cDatamap.Low)
          {
            float fDifference = m_fAltitudeLow - m_cDatamap.Low;

            for (iI = m_iStripLineStart; iI < m_iStripLineEnd; iI++)
            {
              for (iJ = 0; iJ < iWidth; iJ++)
              {
                aafArray[iI][iJ] += fDifference;
              }
              BackgroundWorkerProgress.Report.ReportProgress(iI, m_cBackgroundWorker);
            }
          }
          else
          {
            float fDifference = m_cDatamap.Low - m_fAltitudeLow;

            for (iI = m_iStripLineStart; iI < m_iStripLineEnd; iI++)
            {
              for (iJ = 0; iJ < iWidth; iJ++)
              {
                aafArray[iI][iJ] -= fDifference;
              }
              BackgroundWorkerProgress.Report.ReportProgress(iI, m_cBackgroundWorker);
            }
          }
        }
        else
        {
          float fZ, fDatamapLow, fRatio;

          fDatamapLow = m_cDatamap.Low;
          fRatio = (m_fAltitudeHigh - m_fAltitudeLow) / (m_cDatamap.High - m_cDatamap.Low);

          for (iI = m_iStripLineStart; iI < m_iStripLineEnd; iI++)
          {
            for (iJ = 0; iJ < iWidth; iJ++)
            {
              fZ = aafArray[iI][iJ];
              fZ -= fDatamapLow;
              fZ *= fRatio;
              fZ += m_fAltitudeLow;
              if (fZ < ALTITUDE_MINIMUM) { fZ = ALTITUDE_MINIMUM; }
              if (fZ > ALTITUDE_MAXIMUM) { fZ = ALTITUDE_MAXIMUM; }

              aafArray[iI][iJ] = fZ;
            }
            BackgroundWorkerProgress.Report.ReportProgress(iI, m_cBackgroundWorker);
          }
        }
      }
    }
  }
}
