/*
 * Adds Perlin noise detail to a datamap in proportion to its local slope. The noise is generated
 * into a temporary map, rescaled into a narrow band set by range and bias, and shifted to sit
 * around zero. A slope map of the original is computed and Gaussian-blurred, and each cell then
 * gains its noise value times its blurred slope taken as a percentage. Finally the result is
 * shifted back into 0..100 or normalized, with progress reported in fixed steps along the way.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.Devices.Weightmap;
using QUAMERA.HMES.Noise.Noisemap;

namespace QUAMERA.HMES.Modifier
    {
    internal class FlatDetail
        {
        public FlatDetail()
            {
            }
        public const Int32 PERLIN_DETAIL_DEFAULT = 6;
        public const Int32 PERLIN_DETAIL_MINIMUM = 1;
        public const Int32 PERLIN_DETAIL_MAXIMUM = 16;

        public const Int32 PERLIN_DENSITY_DEFAULT = 250;
        public const Int32 PERLIN_DENSITY_MINIMUM = 100;
        public const Int32 PERLIN_DENSITY_MAXIMUM = 400;

        public const Single PERLIN_RANGE_DEFAULT = 5;
        public const Single PERLIN_RANGE_MINIMUM = 1;
        public const Single PERLIN_RANGE_MAXIMUM = 10;

        public const Single PERLIN_BIAS_DEFAULT = -5;
        public const Single PERLIN_BIAS_MINIMUM = -10;
        public const Single PERLIN_BIAS_MAXIMUM = 10;

        public const Single WEIGHTMAP_SLOPE_FALLOFF_DEFAULT = 0.5f;
        public const Single WEIGHTMAP_SLOPE_FALLOFF_MINIMUM = 0;
        public const Single WEIGHTMAP_SLOPE_FALLOFF_MAXIMUM = 10;

        public const Int32 GAUSSIAN_BLUR_RADIUS_DEFAULT = 50;
        public const Int32 GAUSSIAN_BLUR_RADIUS_MINIMUM = 10;
        public const Int32 GAUSSIAN_BLUR_RADIUS_MAXIMUM = 100;

        public bool Execute(Datamap cDatamap, Int32 iDetail, Int32 iDensity, Single fRange, Single fBias, Single fSlope, Int32 iBlurRadius, BackgroundWorker cBackgroundWorker)
            {
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            if (iDetail < 1) iDetail = 1;
            if (iDetail > PERLIN_DETAIL_MAXIMUM) iDetail = PERLIN_DETAIL_MAXIMUM;

            if (iDensity < 100) iDensity = 100;
            if (iDensity > PERLIN_DENSITY_MAXIMUM) iDensity = PERLIN_DENSITY_MAXIMUM;

            if (fRange < 1) fRange = 1;
            if (fRange > 10) fRange = 10;

            if (fBias < PERLIN_BIAS_MINIMUM) fBias = PERLIN_BIAS_MINIMUM;
            if (fBias > 10) fBias = 10;

            if (fSlope < 0) fSlope = 0;
            if (fSlope > 10) fSlope = 10;

            if (iBlurRadius < GAUSSIAN_BLUR_RADIUS_MINIMUM) iBlurRadius = GAUSSIAN_BLUR_RADIUS_MINIMUM;
            if (iBlurRadius > GAUSSIAN_BLUR_RADIUS_MAXIMUM) iBlurRadius = GAUSSIAN_BLUR_RADIUS_MAXIMUM;

            // Progress is reported as fixed percentages at the end of each stage rather than per
            // row.
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0);

            Datamap cTempDatamap;

            try
                {
                // If the allocation throws, false is returned before anything has been written to
                // cDatamap.
                cTempDatamap = new Datamap(cDatamap.Width, cDatamap.Length);
                }
            catch
                {
                return false;
                }

            Perlin cNoise = new Perlin();
            cNoise.NoiseGenerator.Detail = iDetail;
            cNoise.NoiseGenerator.Density = iDensity;
            cNoise.Generate(cTempDatamap, null);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 20);

            Altitude cAltitude = new Altitude();
            // With range 5 and bias -5, fLow is 45 and fHigh is 50; after SubtractNoClamp(50)
            // those bounds become -5 and 0, so a negative bias pushes the detail toward lowering
            // the terrain.
            Single fLow = 50 - (fRange * 0.5f) + (fBias * 0.5f);
            Single fHigh = 50 + (fRange * 0.5f) + (fBias * 0.5f);
            cAltitude.Execute(cTempDatamap, fLow, fHigh, null);
            cTempDatamap.SubtractNoClamp(50);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 40);

            Datamap cSlopeDatamap;
            try
                {
                cSlopeDatamap = new Datamap(cDatamap.Width, cDatamap.Length);
                }
            catch
                {
                // This failure also leaves cDatamap unchanged, because only the temporary noise
                // map has been written so far.
                return false;
                }

            Slope cSlope = new Slope();
            // The slope is taken from the original map, before any detail is added to it.
            cSlope.Execute(cDatamap, cSlopeDatamap, 0, 0, fSlope, false);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 60);

            Blur cBlur = new Blur();
            cBlur.Gaussian(cSlopeDatamap, Blur.EEdgeStyle.Extend, iBlurRadius, 100, 1, null);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80);

            for (Int32 y = 0; y < cDatamap.Length; y++)
                {
                for (Int32 x = 0; x < cDatamap.Width; x++)
                    {
                    Single fSlopeValue = cSlopeDatamap.Array[y][x];
                    Single fDetailValue = cTempDatamap.Array[y][x];

                    // The blurred slope acts as a percentage, so a noise value of -3 where the
                    // slope map holds 40 adds -1.2 to the cell.
                    fDetailValue *= fSlopeValue * 0.01f;
                    cDatamap.Array[y][x] += fDetailValue;
                    }
                }
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90);

            cDatamap.CalculateProperties();

            // A result whose range fits within 100 is shifted up by a negative Low or down by its
            // excess above 100; for example, a Low of -4 leads to adding 4. If it already lies
            // within 0..100 the method returns here, and a wider result goes to Normalize instead.
            if (cDatamap.Range <= 100)
                {
                if (cDatamap.Low < 0)
                    {
                    cDatamap.Add(System.Math.Abs(cDatamap.Low));
                    cDatamap.CalculateProperties();
                    }
                else if (cDatamap.High > 100)
                    {
                    cDatamap.Subtract(cDatamap.High - 100);
                    cDatamap.CalculateProperties();
                    }
                else return true;
                }
            else
                {
                cDatamap.Normalize();
                }

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 100);
            return true;
            }
        }
    }
