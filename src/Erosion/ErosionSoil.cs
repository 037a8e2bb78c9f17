/*
 * Runs a water simulation over flat float arrays the size of the height map, then post-processes
 * the map and two masks. Execute clamps its inputs through ValidateParameters, fills a rock array
 * from the soil depth and a water array with rain. Each pass then visits every cell, gathers its
 * in-bounds neighbours and moves water to them when the weighted point total is positive. After
 * that it evaporates water and, every iRainFrequency passes, rains again. Afterwards it recomputes
 * the map's properties, optionally blurs it, and normalizes and optionally blurs both masks.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Erosion
{
    internal class ErosionSoil
    {
        /// <summary>
        /// Bounds applied by ValidateParameters, which Execute calls before any other work on its
        /// inputs.
        /// </summary>
        public const int SEDIMENTCAPACITY_MINIMUM = 1;
        public const int SEDIMENTCAPACITY_MAXIMUM = 1000;
        public const int SEDIMENTCAPACITY_DEFAULT = 500;

        public const int DEPOSITIONFACTOR_MINIMUM = 1;
        public const int DEPOSITIONFACTOR_MAXIMUM = 1000;
        public const int DEPOSITIONFACTOR_DEFAULT = 1000;

        public const int SOILDEPTH_MINIMUM = 1;
        public const int SOILDEPTH_MAXIMUM = 10;
        public const int SOILDEPTH_DEFAULT = 2;

        public const int SOILHARDNESS_MINIMUM = 1;
        public const int SOILHARDNESS_MAXIMUM = 1000;
        public const int SOILHARDNESS_DEFAULT = 800;

        public const int RAINFREQUENCY_MINIMUM = 1;
        public const int RAINFREQUENCY_MAXIMUM = 100;
        public const int RAINFREQUENCY_DEFAULT = 10;

        public const int RAINAMOUNT_MINIMUM = 1;
        public const int RAINAMOUNT_MAXIMUM = 1000;
        public const int RAINAMOUNT_DEFAULT = 1000;

        /// <summary>
        /// A separate enum from ErosionSlope.ERainType with the same members, so a value of one
        /// needs a cast to be used as the other.
        /// </summary>
        public enum ERainType
        {
            Constant,
            Adiabatic,
            InverseAdiabatic
        }

        public const ERainType RAINTYPE_MINIMUM =     ERainType.Constant;
        public const ERainType RAINTYPE_MAXIMUM =     ERainType.InverseAdiabatic;
        public const ERainType RAINTYPE_DEFAULT =     ERainType.Constant;
        /// <summary>
        /// Used by ValidateParameters as Constant+3-1, which is InverseAdiabatic; it must match the
        /// enum.
        /// </summary>
        public const int RAINTYPE_COUNT = 3;

        public static String[] RainTypeList =
        {
            Resources.zDevices_Modifiers_Erosion_RainType_Constant,
            Resources.zDevices_Modifiers_Erosion_RainType_Adiabatic,
            Resources.zDevices_Modifiers_Erosion_RainType_Inverse
        };

        /// <summary>
        /// Here the rate is a percentage: Execute keeps (100-rate)*0.01 of the water each pass, so
        /// 25 keeps 0.75.
        /// </summary>
        public const int EVAPORATIONRATE_MINIMUM =     0;
        public const int EVAPORATIONRATE_MAXIMUM =    100;
        public const int EVAPORATIONRATE_DEFAULT =     25;

        public const int SMOOTHSTRENGTH_MINIMUM  =     0;
        public const int SMOOTHSTRENGTH_MAXIMUM  =     100;
        public const int SMOOTHSTRENGTH_DEFAULT  =     0;

        /// <summary>
        /// Number of simulation passes.
        /// </summary>
        public const int EROSION_TIME_MINIMUM    =     10;
        public const int EROSION_TIME_MAXIMUM    =     2000;
        public const int EROSION_TIME_DEFAULT    =     200;


        private const int               MASKSMOOTH_RADIUS          =   2;
        private const int               MASKSMOOTH_STRENGTH        = 100;

        /// <summary>
        /// One blur instance shared by the height map and both masks.
        /// </summary>
        private readonly Blur m_cBlur = new();// Smoothing Filter

        public bool Execute(
                Datamap                 cDatamap,
                Datamap                 cDepositMask,
                Datamap                 cWaterMask,

                int                     iSedimentCapacity,
                int                     iDepositionFactor,
                int                     iSoilDepth,
                int                     iSoilHardness,
                int                     iRainFrequency,
                int                     iRainAmount,
                ErosionSoil.ERainType   eRainType,
                int                     iEvaporationRate,
                int                     iSmoothStrength,
                bool                    nSmoothMasks,
                int                     iErosionTime,
                BackgroundWorker        cBackgroundWorker)      // Can be null
        {
            // Returns false before any clamping or allocation when an input map is missing or the
            // height map is empty.
            if( Datamap.IsNullOrEmpty(cDatamap) ) return false;
            if( cDepositMask == null ) return false;
            if( cWaterMask   == null ) return false;

            // Arguments are passed by ref, so every local below uses the clamped values.
            ValidateParameters(ref iSedimentCapacity, ref iDepositionFactor,
                               ref iSoilDepth,        ref iSoilHardness,
                               ref iRainFrequency,    ref iRainAmount,
                               ref eRainType,         ref iEvaporationRate,
                               ref iSmoothStrength,   ref iErosionTime);

            var width    = cDatamap.Width;
            var height   = cDatamap.Length;

            // Size is the length of the flat arrays, which are indexed below as y*width+s, so it
            // has to cover width*height cells.
            var size     = cDatamap.Size;

            // Make Memory...
            float[] rockmapArray;
            float[] watermapArray;
            try 
            { 
                // A failed allocation is caught, recorded through ErrorManager and reported as
                // false, before either mask is touched.
                rockmapArray  = new float[size];  
                watermapArray = new float[size];  
            }
            catch
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
        
                return false;
            }
            
            // These two return false without recording an error.
            if(!cDepositMask.Allocate(width,height)) return false;
            if(!cWaterMask.Allocate(width,height))   return false;

            // Calculate Rain Amounts...
            var cRainAmount        =    iRainAmount        * 0.00005f;
            var cEvaporationAmount = (100-iEvaporationRate) * 0.01f;

            int i;
            int x,y;
            int ix,iy;
            int s;

            // Scratch arrays reused for every cell. neighborsCount restarts at 0 for each cell, so
            // entries past it are stale and never read.
            int[]   neighborsArray = new int[8];
            float[] pointsArray    = new float[8];

            // Initialize Rock Map...
            for(i=0; i<size; i++)
                rockmapArray[i] = iSoilDepth * 0.1f;

            // Add rain to the Water Map...
            switch( eRainType )
            {
                // The rock array starts at iSoilDepth*0.1 everywhere, so depth 2 gives 0.2. Only
                // Constant rain fills the water array; for the other types the water starts at the
                // zero a new float array holds.
                case ERainType.Constant:
                    for(i=0; i<size; i++)
                        watermapArray[i] = cRainAmount;
                    break;
            }

            // Progress interval sized to the pass count.
            QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iErosionTime);
            // Simulation
            // ----------              
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0,new QUAMERA.HMES.BgndWorker.UserState(true));
            // Here x counts passes and s is the column.
            for(x=0; x<iErosionTime; x++)
            {       
                for(y=0; y<height; y++)
                {
                    for(s=0; s<width; s++)
                    {
                        // Row-major index of this cell in the flat arrays.
                        var idx_own = y*width + s;

                        var watermap = watermapArray[idx_own];

                        var capacity       = 0.0f;
                        var pointsTotal    = 0.0f;
                        var neighborsCount = 0;

                        for(iy=-1; iy<=1; iy++)
                        {
                            for(ix=-1; ix<=1; ix++)
                            {
                                if( Math.Abs(ix)+Math.Abs(iy) == 0 ) continue;

                                int xc = s+ix;
                                int yc = y+iy;

                                // Only in-bounds neighbours are kept, so a corner cell has 3 and
                                // an edge cell 5.
                                if( xc>=0 && xc<width && yc>=0 && yc<height)
                                {
                                    var idx = yc*width + xc;

                                    neighborsArray[neighborsCount] = idx;
                                    neighborsCount++;
                                }
                            }
                        }

                        // When this block runs, moveAmount is the lesser of the cell's water and
                        // capacity, and each neighbour gets a share weighted by its points: 0.3
                        // moved over points 1 and 2 gives 0.1 and 0.2. Water is updated in place,
                        // so cells later in the scan see water already moved this pass.
                        if( neighborsCount != 0 && pointsTotal > 0.0f )
                        {
                            // Move water from this square to its neighbors
                            var moveAmount = Math.Min(watermap, capacity);

                            watermapArray[idx_own] -= moveAmount;
                            if( watermapArray[idx_own] < 0.0f )
                                watermapArray[idx_own] = 0.0f;

                            for(i=0; i<neighborsCount; i++)
                            {
                                var idx = neighborsArray[i];

                                watermapArray[idx] += moveAmount * (pointsArray[i] / pointsTotal);
                            }
                        }
                    }
                }

                // Evaporate Water...
                for (i=0; i<size; i++)
                    watermapArray[i] *= cEvaporationAmount;
            
                // Add Rain...
                if ((x + 1) % iRainFrequency == 0)
                {
                    // Every cell is first scaled by cEvaporationAmount, then rain falls on passes
                    // where (x+1) is a multiple of iRainFrequency. With 10 that is after passes
                    // 10, 20 and so on; with 1 it is every pass.
                    switch( eRainType )
                    {
                        case ERainType.Constant:
                            for(i=0; i<size; i++)
                                watermapArray[i] += cRainAmount;
                            break;
                    }
                }

                // A cancel ends the passes, but the post-processing still runs and true is
                // returned.
                QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(x, cBackgroundWorker);
                if( BackgroundWorkerx.CancellationPending(cBackgroundWorker) ) break;
            }
        
            // Recomputes the height map's properties before the optional blur.
            cDatamap.CalculateProperties();
                    
            if( iSmoothStrength > 0 )
            {
                m_cBlur.Gaussian(cDatamap,                      // Blur Datamap
                                 Blur.EEdgeStyle.Extend,        // Blur Edge Style
                                 1,                             // Radius
                                 iSmoothStrength,               // Strength
                                 1, null);                      // Passes
                cDatamap.CalculateProperties();
            }

            // Each mask is normalized, then smoothed with the fixed mask radius and strength when
            // nSmoothMasks is set.
            cDepositMask.Normalize();

            if( nSmoothMasks )
            {
                m_cBlur.Gaussian(cDepositMask,                  // Blur Datamap
                                Blur.EEdgeStyle.Extend,         // Blur Edge Style
                                MASKSMOOTH_RADIUS,              // Radius
                                MASKSMOOTH_STRENGTH,            // Strength
                                1, null);                       // Passes
                cDepositMask.CalculateProperties();
            }

            cWaterMask.Normalize();

            if( nSmoothMasks )
            {
                m_cBlur.Gaussian(cWaterMask,                    // Blur Datamap
                                Blur.EEdgeStyle.Extend,         // Blur Edge Style
                                MASKSMOOTH_RADIUS,              // Radius
                                MASKSMOOTH_STRENGTH,            // Strength
                                1, null);                       // Passes
                cWaterMask.CalculateProperties();
            }

            return true;
        }

        /// <summary>
        /// Public, so callers can clamp values the same way Execute does. Every argument is passed
        /// by ref and replaced with the result of Numberx.Clamp against its matching MINIMUM and
        /// MAXIMUM constants.
        /// </summary>
        public void ValidateParameters(
            ref int iSedimentCapacity,
            ref int iDepositionFactor,
            ref int iSoilDepth,
            ref int iSoilHardness,
            ref int iRainFrequency,
            ref int iRainAmount,
            ref ErosionSoil.ERainType eRainType,
            ref int iEvaporationRate,
            ref int iSmoothStrength,
            ref int iErosionPasses)
        {
            // Validate Parameters (clamp them if needed)

            iSedimentCapacity   = Numberx.Clamp(iSedimentCapacity,   SEDIMENTCAPACITY_MINIMUM,   SEDIMENTCAPACITY_MAXIMUM);
            iDepositionFactor   = Numberx.Clamp(iDepositionFactor,   DEPOSITIONFACTOR_MINIMUM,   DEPOSITIONFACTOR_MAXIMUM);

            iSoilDepth          = Numberx.Clamp(iSoilDepth,          SOILDEPTH_MINIMUM,          SOILDEPTH_MAXIMUM);
            iSoilHardness       = Numberx.Clamp(iSoilHardness,       SOILHARDNESS_MINIMUM,       SOILHARDNESS_MAXIMUM);
            iRainFrequency      = Numberx.Clamp(iRainFrequency,      RAINFREQUENCY_MINIMUM,      RAINFREQUENCY_MAXIMUM);

            iRainAmount         = Numberx.Clamp(iRainAmount,         RAINAMOUNT_MINIMUM,         RAINAMOUNT_MAXIMUM);
            // The two enum checks are independent ifs. Constant+RAINTYPE_COUNT-1 is
            // InverseAdiabatic, so a value above it is pulled down to that.
            if( eRainType       < 0 ) eRainType = ERainType.Constant;
            if( eRainType       > (ERainType.Constant+RAINTYPE_COUNT-1) ) eRainType = ERainType.InverseAdiabatic;

            iEvaporationRate    = Numberx.Clamp(iEvaporationRate,    EVAPORATIONRATE_MINIMUM,    EVAPORATIONRATE_MAXIMUM);
            iSmoothStrength     = Numberx.Clamp(iSmoothStrength,     SMOOTHSTRENGTH_MINIMUM,     SMOOTHSTRENGTH_MAXIMUM);
            // Execute passes iErosionTime here, so the pass count is bounded by the EROSION_TIME
            // constants.
            iErosionPasses      = Numberx.Clamp(iErosionPasses,      EROSION_TIME_MINIMUM,       EROSION_TIME_MAXIMUM);
        }
    }
}
