/*
 * Turns a datamap a quarter turn. Source row y becomes destination column (length - 1 - y), and
 * source column x becomes destination row x, in a scratch map whose width and length are swapped.
 * With row 0 at the top, the first row ends up down the right edge. The input map is then
 * reallocated to the swapped size and the scratch contents are copied into it.
 */
namespace QUAMERA.HMES.Modifier
{
  using System;
  using System.ComponentModel;

  using QUAMERA.HMES.Properties;

  internal class RotateClockwise
  {
    public Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return false;
      }

      int x, y;
      int xd, yd;
      int iBufferWidth, iBufferLength;

      int iWidth = cDatamap.Width;
      int iLength = cDatamap.Length;

      Single[][] fSource = cDatamap.Array;

      // Width and length trade places, so a 4 wide, 2 long map becomes 2 wide, 4 long.
      iBufferWidth = iLength;
      iBufferLength = iWidth;

      Datamap cTempDatamap = new Datamap();

      if (!cTempDatamap.Allocate(iBufferWidth, iBufferLength))
      {
        ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
        return false;
      }

      Single[][] fDest = cTempDatamap.Array;

      BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

      // For that 4 by 2 map, source row 0 fills destination column 1 from top to bottom, and
      // source row 1 fills column 0.
      xd = iBufferWidth - 1;
      for (y = 0; y < iLength; y++)
      {
        yd = 0;
        for (x = 0; x < iWidth; x++)
        {
          fDest[yd][xd] = fSource[y][x];
          yd++;
        }
        xd--;
        BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
      }

      // The input map is reallocated to the swapped size so that its dimensions match the scratch
      // map before Copy.
      if (!cDatamap.Allocate(iBufferWidth, iBufferLength))
      {
        ErrorManager.SetError(Resources.z_Error_DatamapAllocationFailure);
        return false;
      }
      cDatamap.Copy(cTempDatamap);
      cDatamap.CalculateProperties();

      cTempDatamap.Release();
      cTempDatamap = null;

      return true;
    }
  }
}
