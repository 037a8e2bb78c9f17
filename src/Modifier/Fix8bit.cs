/*
 * Enlarges a datamap four times in each direction by linear interpolation and replaces its
 * contents with the result. The original samples are copied to every fourth cell of a temporary
 * map. The gaps between them along each original row are filled next, and then every column of the
 * new width is filled between those rows. Finally the temporary map is cloned into the caller's
 * map and released.
 */
using System;

namespace QUAMERA.HMES.Modifier
    {
    internal class Fix8bit
        {
        private Resample m_cResample;

        public Fix8bit()
            {
            m_cResample = new Resample();;
            }

        /// <summary>
        /// There is no null or empty check, so the map must already hold at least one row and one
        /// column.
        /// </summary>
        public void Execute(Datamap cDatamap)
            {
            Int32 x, y;
            Single fV1, fV2;
            Single fD;

            Int32 iWidth = cDatamap.Width;
            Int32 iLength = cDatamap.Length;
            Single[][] fArray = cDatamap.Array;

            // Original samples stay at multiples of four with three new cells between each pair;
            // for example, a width of 3 becomes (3 - 1) * 4 + 1 = 9.
            Int32 iNewWidth = (((iWidth - 1) * 4) + 1);
            Int32 iNewLength = (((iLength - 1) * 4) + 1);

            Datamap cTempDatamap;

            cTempDatamap = new Datamap();
            cTempDatamap.Allocate(iNewWidth, iNewLength);

            Single[][] fTempArray = cTempDatamap.Array;

            for (y = 0; y < iLength; y++)
                {
                for (x = 0; x < iWidth; x++)
                    {
                    fTempArray[y * 4][x * 4] = fArray[y][x];
                    }
                }

            for (y = 0; y < iLength; y++)
                {
                for (x = 0; x < (iWidth - 1); x++)
                    {
                    fV1 = fArray[y][x];
                    fV2 = fArray[y][x + 1];
                    // Both unequal branches compute the same straight line from fV1 to fV2: for 10
                    // and 30 the new cells are 15, 20 and 25, and for 30 and 10 they are 25, 20
                    // and 15.
                    if (fV1 == fV2)
                        {
                        fTempArray[y * 4][x * 4 + 1] = fV1;
                        fTempArray[y * 4][x * 4 + 2] = fV1;
                        fTempArray[y * 4][x * 4 + 3] = fV1;
                        }
                    else
                    if (fV1 < fV2)
                        {
                        fD = fV2 - fV1;
                        fTempArray[y * 4][x * 4 + 1] = fV1 + (fD * 0.25f);
                        fTempArray[y * 4][x * 4 + 2] = fV1 + (fD * 0.50f);
                        fTempArray[y * 4][x * 4 + 3] = fV1 + (fD * 0.75f);
                        }
                    else
                        {
                        fD = fV1 - fV2;
                        fTempArray[y * 4][x * 4 + 1] = fV2 + (fD * 0.75f);
                        fTempArray[y * 4][x * 4 + 2] = fV2 + (fD * 0.50f);
                        fTempArray[y * 4][x * 4 + 3] = fV2 + (fD * 0.25f);
                        }
                    }
                }

            // This pass must follow the row pass, because it reads every column of rows y*4 and
            // y*4+4, including the cells the row pass has just filled.
            for (y = 0; y < (iLength - 1); y++)
                {
                for (x = 0; x < iNewWidth; x++)
                    {
                    fV1 = fTempArray[y * 4][x];
                    fV2 = fTempArray[(y * 4) + 4][x];
                    if (fV1 == fV2)
                        {
                        fTempArray[y * 4 + 1][x] = fV1;
                        fTempArray[y * 4 + 2][x] = fV1;
                        fTempArray[y * 4 + 3][x] = fV1;
                        }
                    else
                    if (fV1 < fV2)
                        {
                        fD = fV2 - fV1;
                        fTempArray[(y * 4) + 1][x] = fV1 + (fD * 0.25f);
                        fTempArray[(y * 4) + 2][x] = fV1 + (fD * 0.50f);
                        fTempArray[(y * 4) + 3][x] = fV1 + (fD * 0.75f);
                        }
                    else
                        {
                        fD = fV1 - fV2;
                        fTempArray[(y * 4) + 1][x] = fV2 + (fD * 0.75f);
                        fTempArray[(y * 4) + 2][x] = fV2 + (fD * 0.50f);
                        fTempArray[(y * 4) + 3][x] = fV2 + (fD * 0.25f);
                        }
                    }
                }

            cTempDatamap.CalculateProperties();
            // The temporary map is fully built and measured before this point, so cDatamap is
            // changed only here.
            cDatamap.Clone(cTempDatamap);
            cTempDatamap.Release();
            cTempDatamap = null;
            }
        }
    }
