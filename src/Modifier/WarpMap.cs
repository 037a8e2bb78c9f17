/*
 * Mirrors the height map within each 16-by-16 block, so each cell takes the value from the
 * opposite position in its block on both axes. The values are read from the old array and written
 * into a separate new map, so no read sees a value that was already moved. The new map is then
 * copied into the input map and its properties are recalculated.
 */
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier {
    class WarpMap {
        public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker) {
            int lWidth = cDatamap.Width;
            int lLength = cDatamap.Length;
            float[][] lOld = cDatamap.Array;

            Datamap lNewDatamap = new();
            lNewDatamap.Allocate(lWidth, lLength);
            float[][] lNew = lNewDatamap.Array;

            int lChunkSize = 16;
            for (int lZ = 0; lZ < lLength; lZ++) {
                for (int lX = 0; lX < lWidth; lX++) {
                    // With block b = lX / 16, the source is b*16 + 15 - (lX - b*16); for example,
                    // 0 becomes 15, 15 becomes 0 and 16 becomes 31.
                    int lSourceX = lX / lChunkSize * lChunkSize * 2 + lChunkSize - 1 - lX;
                    int lSourceZ = lZ / lChunkSize * lChunkSize * 2 + lChunkSize - 1 - lZ;

                    // Clamping only changes a short final block: with width 20, lX 16 gives 31,
                    // which is clamped to 19.
                    if (lSourceX < 0) {
                        lSourceX = 0;
                    }
                    if (lSourceX >= lWidth) {
                        lSourceX = lWidth - 1;
                    }

                    if (lSourceZ < 0) {
                        lSourceZ = 0;
                    }
                    if (lSourceZ >= lLength) {
                        lSourceZ = lLength - 1;
                    }

                    lNew[lZ][lX] = lOld[lSourceZ][lSourceX];
                }
            }

            cDatamap.Copy(lNewDatamap);
            cDatamap.CalculateProperties();

            return true;
        }
    }
}
