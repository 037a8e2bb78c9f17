/*
 * Shifts a height map by whole cells and raises or lowers it by a height offset. Execute clamps
 * the offsets and returns early when all of them are zero. Execute_S builds the result in a
 * scratch map: each destination cell takes the source cell at (x + iXOffset, y + iYOffset) plus
 * fHOffset, clamped to 0..100. Cells whose source lies outside the map get the old Low plus
 * fHOffset. The result is then copied back, and IsClipping records whether any cell was clamped.
 */
using System;
using System.ComponentModel;

using QUAMERA.HMES;

namespace QUAMERA.HMES.Modifier
{
    internal class Transform
    {
        public const int TRANSFORMXY_DEFAULT = 0;

        public const float TRANSFORMH_DEFAULT = 0.0f;
        public const float TRANSFORMH_MINIMUM = -100.0f;
        public const float TRANSFORMH_MAXIMUM = 100.0f;


        private const float MIN = 0.0f;
        private const float MAX = 100.0f;


        /// <summary>
        /// Reset only at the start of Execute_S, so Execute's early returns leave it as the
        /// previous run set it.
        /// </summary>
        private bool m_nIsClipping = false;
        public bool IsClipping
        {
            get { return m_nIsClipping; }
        }


        public bool Execute(Datamap cDatamap, int iXOffset, int iYOffset, float fHOffset, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap) == true)
            {
                return false;
            }


            // Offsets are clamped to one full map size either way; at that size every source cell
            // is out of bounds, so the whole map becomes the fill height.
            if (iXOffset < -cDatamap.Width)
            {
                iXOffset = -cDatamap.Width;
            }


            if (iXOffset > cDatamap.Width)
            {
                iXOffset = cDatamap.Width;
            }


            if (iYOffset < -cDatamap.Length)
            {
                iYOffset = -cDatamap.Length;
            }


            if (iYOffset > cDatamap.Length)
            {
                iYOffset = cDatamap.Length;
            }


            if (fHOffset < TRANSFORMH_MINIMUM)
            {
                fHOffset = TRANSFORMH_MINIMUM;
            }


            // The upper bound uses MAX, which holds the same 100 as TRANSFORMH_MAXIMUM.
            if (fHOffset > MAX)
            {
                fHOffset = MAX;
            }


            if ((iXOffset == (int)0.0f) &&
                (iYOffset == (int)0.0f) &&
                (fHOffset == 0.0f))
            {
                return true;
            }


            Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length);
            return Execute_S(cDatamap, iXOffset, iYOffset, fHOffset, cBackgroundWorker);
        }

        private bool Execute_S(Datamap cDatamap, int iXOffset, int iYOffset, float fHOffset, BackgroundWorker cBackgroundWorker)
        {
            int x, y;
            int iSrcX, iSrcY;
            float z, fMin;
            int iWidth;
            int iLength;
            Datamap cDestDatamap;
            float[][] pfArray;
            float[][] pfDestArray;

            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;

            pfArray = cDatamap.Array;


            // The fill height for uncovered cells is the old lowest height moved by the same
            // offset and clamped to 0..100; for example, Low 10 with fHOffset -30 gives -20, which
            // is clamped to 0.
            fMin = cDatamap.Low;
            fMin += fHOffset;

            if (fMin < MIN)
            {
                fMin = MIN;
            }

            if (fMin > MAX)
            {
                fMin = MAX;
            }

            cDestDatamap = new Datamap();
            if (cDestDatamap.Allocate(iWidth, iLength) == false)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            pfDestArray = cDestDatamap.Array;


            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            m_nIsClipping = false;
            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    // Each destination cell reads from the source shifted by the offsets, so a
                    // positive iXOffset moves content left; for iWidth 100 and iXOffset 10, x 95
                    // reads column 105, which is out of bounds, so it gets fMin.
                    iSrcX = x + iXOffset;
                    iSrcY = y + iYOffset;

                    if (Arrayx.IsInBounds(iSrcX, iSrcY, iWidth, iLength) == true)
                    {
                        z = pfArray[iSrcY][iSrcX];
                        z += fHOffset;

                        // Only clamped source cells set IsClipping; fill cells never do.
                        if (z < MIN)
                        {
                            z = MIN;
                            m_nIsClipping = true;
                        }

                        if (z > MAX)
                        {
                            z = MAX;
                            m_nIsClipping = true;
                        }
                        pfDestArray[y][x] = z;
                    }
                    else
                    {
                        pfDestArray[y][x] = fMin;
                    }
                }

                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }

            // The caller's map receives the whole shifted result, and its properties are then
            // recalculated for the new heights.
            cDatamap.Copy(cDestDatamap);
            cDatamap.CalculateProperties();

            cDestDatamap.Release();
            cDestDatamap = null;

            return true;
        }
    }
}
