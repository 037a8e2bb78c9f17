/*
 * Rotates a datamap by 180 degrees. Each cell at row y, column x is written to row (length - 1 -
 * y), column (width - 1 - x) of a same-sized scratch map, and the result is then copied back into
 * the original.
 */
namespace QUAMERA.HMES.Modifier
{
  using System;
  using System.ComponentModel;

  using QUAMERA.HMES.Properties;

  internal class Rotate180
  {
    /// <summary>
    /// Returns false for a null or empty map, or after recording an allocation error. In both cases
    /// the input is left untouched.
    /// </summary>
    public Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      int x, y;
      int xd, yd;

      int iWidth = cDatamap.Width;
      int iLength = cDatamap.Length;

      Single[][] fSource = cDatamap.Array;

      Datamap cTempDatamap = new Datamap();

      if (!cTempDatamap.Allocate(iWidth, iLength))
      {
        ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      Single[][] fDest = cTempDatamap.Array;

      BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

      // Destination counters run backward while the source counters run forward. In a 3 wide, 2
      // long map, source row 0, column 0 lands at row 1, column 2.
      yd = iLength - 1;
      for (y = 0; y < iLength; y++)
      {
        xd = iWidth - 1;
        for (x = 0; x < iWidth; x++)
        {
          fDest[yd][xd] = fSource[y][x];
          xd--;
        }
        yd--;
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
