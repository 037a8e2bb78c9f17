/*
 * Equalizes the histogram of a terrain datamap in place: altitudes are quantized into 65536 steps
 * and counted, then each step is remapped through the running count so occupied steps spread
 * evenly over 0 to 100. The lowest occupied step is left out of the scale and maps to zero, and
 * the datamap's properties are recalculated afterwards.
 */
using System;

namespace QUAMERA.HMES.Modifier
{
    internal class EqHistogram
    {
        public void Execute(Datamap cDatamap)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return;

            int z;
            int w = cDatamap.Width;
            int l = cDatamap.Length;
            float[][] da = cDatamap.Array;

            // calculate and accumulate frequencies of each cell value
            long[] ha = new long[65536];
            for (int y = 0; y < l; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    // Maps the 0 to 100 altitude range onto indices 0 to 65535 with rounding; for
                    // example, 50 becomes (int)(32767.5 + 0.5) = 32768.
                    z = (int)((da[y][x] * 655.35f) + 0.5f);
                    ha[z]++;
                }
            }

            // find the first non-zero elevation step
            z = 0;
            while (ha[z] == 0)
                z++;

            // if all elevation steps are zero?
            if (z == 65536)
            {
                // set all of elevation to a single value
                float v = ha[z]; v *= 0.0015259022f;
                for (int y = 0; y < l; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        da[y][x] = v;
                    }
                }
                return;
            }

            // beyond first step

            double scale = 65535D / (((double)w * (double)l) - ha[z]);

            // calculate normalized frequencies
            long[] ia = new long[65536];
            // Starting past the lowest occupied step leaves its entry at zero, and scale divides
            // only the remaining cell count, so the running sum reaches 65535 at the top step.
            z++;
            double sum = 0;
            for (; z < 65536 ; z++)
            {
                sum += ha[z];
                ia[z] = Math.Max(0, Math.Min((int)Math.Round(sum * scale), 65535));
            }

            // apply normalized frequencies to datamap
            for (int y = 0 ; y < l ; y++)
            {
                for (int x = 0 ; x < w ; x++)
                {
                    float v = da[y][x];
                    v *= 655.35f;
                    z = (int)(v + 0.5f);
                    v = ia[z];
                    // Multiplying by 0.0015259022, about 100 / 65535, turns the remapped index
                    // back into an altitude.
                    v *= 0.0015259022f;

                    // clip altitudes beyond 0 - 100 range?
                    if (v < 0)
                        v = 0;
                    if (v > 100)
                        v = 100;
                    da[y][x] = v;
                }
            }
            cDatamap.CalculateProperties();
        }
    }
}
