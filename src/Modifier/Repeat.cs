/*
 * Tiles a heightmap into a grid of copies. Each repeat count is clamped to 1..99, and a map is
 * allocated at width times iRepeatX by length times iRepeatY. The source is then copied into every
 * tile with CopyRegion. The first overload works in place: it copies the map into a temporary map,
 * then reallocates the original. The second leaves the source unchanged and fills a separate
 * target.
 */
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    class Repeat
    {
        public const int REPEAT_MINIMUM = 1;
        public const int REPEAT_MAXIMUM = 99;
        public const int REPEAT_DEFAULT = 1;

        /// <summary>
        /// In-place form: on success cDatamap holds the tiled map. It returns false on an empty map
        /// or a failed allocation or copy.
        /// </summary>
        public bool Execute(Datamap           cDatamap,
                            int                    iRepeatX,
                            int                    iRepeatY,
                            BackgroundWorker       cBackgroundWorker) {

            if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }

            if (iRepeatX < REPEAT_MINIMUM)          { iRepeatX = REPEAT_MINIMUM; }
            if (iRepeatX > REPEAT_MAXIMUM) { iRepeatX = REPEAT_MAXIMUM; }
            if (iRepeatY < REPEAT_MINIMUM)          { iRepeatY = REPEAT_MINIMUM; }
            if (iRepeatY > REPEAT_MAXIMUM) { iRepeatY = REPEAT_MAXIMUM; }

            int iWidth  = cDatamap.Width;
            int iLength = cDatamap.Length;

            // The copy is taken before cDatamap is reallocated, because the tiles are read from
            // this copy after cDatamap grows to the tiled size.
            Datamap cTempDatamap = new Datamap();
            if (cTempDatamap.Allocate(iWidth, iLength) == false) { return false; }
            if (cTempDatamap.Copy(cDatamap) == false) { return false; }

            if (cDatamap.Allocate(iWidth * iRepeatX, iLength * iRepeatY) == false) { return false; }

            // The interval is the number of tile rows, but a report is made after each tile using
            // the tile row y, so each y is reported iRepeatX times.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iRepeatY);
            for (int y = 0; y < iRepeatY; y++) {
              for (int x = 0; x < iRepeatX; x++) {
                // Tile (x, y) goes to offset (iWidth * x, iLength * y); for a 64 by 32 map
                // repeated 3 by 2, the result is 192 by 64 and tile (2, 1) starts at (128, 32).
                if (cTempDatamap.CopyRegion(0, 0, iWidth, iLength, iWidth * x, iLength * y, cDatamap) == false) {
                  ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure);
                  return false;
                }
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
              }
            }

            cDatamap.CalculateProperties();
            cTempDatamap.Release();
            return true;
        }

        /// <summary>
        /// Two-map form: cDatamapSource is only read, while cDatamapTarget is allocated to the
        /// tiled size and filled, with the same tile offsets and progress as the in-place form.
        /// </summary>
        public bool Execute(Datamap           cDatamapSource,
                            Datamap           cDatamapTarget,
                            int                    iRepeatX,
                            int                    iRepeatY,
                            BackgroundWorker       cBackgroundWorker) {

            if (Datamap.IsNullOrEmpty(cDatamapSource)) { return false; }

            if (iRepeatX < REPEAT_MINIMUM)          { iRepeatX = REPEAT_MINIMUM; }
            if (iRepeatX > REPEAT_MAXIMUM) { iRepeatX = REPEAT_MAXIMUM; }
            if (iRepeatY < REPEAT_MINIMUM)          { iRepeatY = REPEAT_MINIMUM; }
            if (iRepeatY > REPEAT_MAXIMUM) { iRepeatY = REPEAT_MAXIMUM; }

            int iWidth  = cDatamapSource.Width;
            int iLength = cDatamapSource.Length;

            if (cDatamapTarget.Allocate(iWidth * iRepeatX, iLength * iRepeatY) == false) { return false; }

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iRepeatY);
            for (int y = 0; y < iRepeatY; y++) {
              for (int x = 0; x < iRepeatX; x++) {
                if (cDatamapSource.CopyRegion(0, 0, iWidth, iLength, iWidth * x, iLength * y, cDatamapTarget) == false) {
                  ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure);
                  return false;
                }
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
              }
            }

            cDatamapTarget.CalculateProperties();
            return true;
        }

    }
}
