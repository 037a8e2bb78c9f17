/*
 * Reshapes heights lying within a band of altitudes by blending them toward a smoothed, offset
 * copy of the map, and fills a feathered mask showing where that happened. Execute clamps every
 * parameter and sizes the mask to the map. It then clones and Gaussian-blurs the map and shifts
 * the clone by the offset. In-band cells are marked with 100 in the mask, and the mask is blurred
 * to feather its edge. Finally the clone and the original are mixed per cell by the mask weight,
 * and both maps are clamped.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
    internal class Beach
    {
        public const float BEACHBOTTOM_MINIMUM          =  0;
        public const float BEACHBOTTOM_MAXIMUM          =  100;
        public const float BEACHBOTTOM_DEFAULT          =  40;

        public const float BEACHTOP_MINIMUM             =  0;
        public const float BEACHTOP_MAXIMUM             =  100;
        public const float BEACHTOP_DEFAULT             =  50;

        public const int   BEACHFEATHER_MINIMUM         =  0;
        public const int   BEACHFEATHER_MAXIMUM         =  100;
        public const int   BEACHFEATHER_DEFAULT         =  0;

        public const float BEACHOFFSET_MINIMUM          = -10;
        public const float BEACHOFFSET_MAXIMUM          =  10;
        public const float BEACHOFFSET_DEFAULT          =  0;

        public const int   BEACHSMOOTHSIZE_MINIMUM      =  1;
        public const int   BEACHSMOOTHSIZE_MAXIMUM      =  256;
        public const int   BEACHSMOOTHSIZE_DEFAULT      =  10;

        public const int   BEACHSMOOTHSTRENGTH_MINIMUM  =  0;
        public const int   BEACHSMOOTHSTRENGTH_MAXIMUM  =  100;
        public const int   BEACHSMOOTHSTRENGTH_DEFAULT  =  100;



        /// <summary>
        /// Reused for both Gaussian passes in Execute: smoothing the clone and feathering the mask.
        /// </summary>
        private Blur        m_cBlur  =  new Blur();



        public bool Execute(Datamap         cDatamap,
                            Datamap         cBeachMask,
                            float           fBeachBottom,
                            float           fBeachTop,
                            int             iBeachFeather,
                            float           fBeachOffset,
                            int             iBeachSmoothSize,
                            int             iBeachSmoothStrength,
                            BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;



            if (fBeachBottom < BEACHBOTTOM_MINIMUM)
                fBeachBottom = BEACHBOTTOM_MINIMUM;
            if (fBeachBottom > BEACHBOTTOM_MAXIMUM)
                fBeachBottom = BEACHBOTTOM_MAXIMUM;

            if (fBeachTop < BEACHTOP_MINIMUM)
                fBeachTop = BEACHTOP_MINIMUM;
            if (fBeachTop > BEACHTOP_MAXIMUM)
                fBeachTop = BEACHTOP_MAXIMUM;

            if (iBeachFeather < BEACHFEATHER_MINIMUM)
                iBeachFeather = BEACHFEATHER_MINIMUM;
            if (iBeachFeather > BEACHFEATHER_MAXIMUM)
                iBeachFeather = BEACHFEATHER_MAXIMUM;

            if (fBeachOffset < BEACHOFFSET_MINIMUM)
                fBeachOffset = BEACHOFFSET_MINIMUM;
            if (fBeachOffset > BEACHOFFSET_MAXIMUM)
                fBeachOffset = BEACHOFFSET_MAXIMUM;

            if (iBeachSmoothSize < BEACHSMOOTHSIZE_MINIMUM)
                iBeachSmoothSize = BEACHSMOOTHSIZE_MINIMUM;
            if (iBeachSmoothSize > BEACHSMOOTHSIZE_MAXIMUM)
                iBeachSmoothSize = BEACHSMOOTHSIZE_MAXIMUM;

            if (iBeachSmoothStrength < BEACHSMOOTHSTRENGTH_MINIMUM)
                iBeachSmoothStrength = BEACHSMOOTHSTRENGTH_MINIMUM;
            if (iBeachSmoothStrength > BEACHSMOOTHSTRENGTH_MAXIMUM)
                iBeachSmoothStrength = BEACHSMOOTHSTRENGTH_MAXIMUM;



            int     x, y;
            int     iWidth     =  cDatamap.Width;
            int     iLength    =  cDatamap.Length;
            float[][] caMain    =  cDatamap.Array;

            // The mask is allocated here to the map's width and length, so the caller only
            // supplies a Datamap instance, not its contents.
            if (!cBeachMask.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            float[][] caWork    =  cBeachMask.Array;

            // The clone is smoothed and offset instead of the map itself, so the original heights
            // stay available both for choosing the band and for the blend.
            Datamap cDatamapClone = new Datamap();
            if (!cDatamapClone.Clone(cDatamap))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            float[][] caClone   =  cDatamapClone.Array;



            m_cBlur.Gaussian(cDatamapClone, Blur.EEdgeStyle.Extend, iBeachSmoothSize, iBeachSmoothStrength, 1, null);


            // The offset shifts only the clone, so it changes heights only where the mask weight
            // ends up above 0.
            if (fBeachOffset != 0)
            {
                for (y = 0; y < iLength; y++)
                {
                    for (x = 0; x < iWidth; x++)
                    {
                        caClone[y][x]  +=  fBeachOffset;
                    }
                }
            }


            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    // The band test reads the unmodified map, before any blending; if fBeachBottom
                    // is above fBeachTop no cell qualifies, the mask stays all 0 and the heights
                    // are left as they were.
                    if (caMain[y][x] >= fBeachBottom  &&  caMain[y][x] <= fBeachTop)
                        caWork[y][x] = 100;
                    else
                        caWork[y][x] = 0;
                }
            }


            // Feathering softens the hard 0/100 edge so cells near the band receive a partial
            // weight between 0 and 100.
            m_cBlur.Gaussian(cBeachMask, Blur.EEdgeStyle.Extend, iBeachFeather, 100, 1, null);



            for (y = 0; y < iLength; y++)
            {
                for (x = 0; x < iWidth; x++)
                {
                    float  fDegree   =  caWork[y][x];

                    // Cells at full weight take the clone value directly; cells with weight 0 skip
                    // both branches and keep their height.
                    if (fDegree == 100)
                    {
                        caMain[y][x]  =  caClone[y][x];
                        continue;
                    }

                    if (fDegree > 0)
                    {
                        // Linear mix by weight; for example weight 25, clone 48 and main 40 give
                        // 48 * 0.25 + 40 * 0.75 = 12 + 30 = 42.
                        float fBeach    =  caClone[y][x]  *  (fDegree * 0.01f);
                        float fMain     =  caMain[y][x]   *  ((100 - fDegree) * 0.01f);

                        caMain[y][x]  =  fBeach + fMain;
                    }
                }
            }


            // Both maps are clamped after the blend, because the offset can push clone values, and
            // so blended values, past the bounds Clamp enforces.
            cDatamap.Clamp();
            cBeachMask.Clamp();

            return true;
        }
    }
}
