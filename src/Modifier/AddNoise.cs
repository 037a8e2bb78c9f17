using QUAMERA.HMES.BackgroundWorkerProgress;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Datamap modification function to add random noise with given strength
    /// to top level elevations. A .NET class.
    /// </summary>
    internal class AddNoise
    {
        // These properties are used elsewhere as well
        public const int SIZE_MINIMUM = 1;
        public const int SIZE_MAXIMUM = 10;
        public const int SIZE_DEFAULT = 1;

        public const int STRENGTH_MINIMUM = 1;
        public const int STRENGTH_MAXIMUM = 100;
        public const int STRENGTH_DEFAULT = 1;

        /// <summary>
        /// Minimum vertical elevation.
        /// </summary>
        private const float MINVALUE = 0f;

        /// <summary>
        /// Maximum vertical elevation.
        /// </summary>
        private const float MAXVALUE = 100f;

        //---------------------------------------------------------------------

        /// <summary>
        /// Execute the Datamap modification function.
        /// </summary>
        public bool Execute(Datamap cDatamap, int iSize, int iStrength,
            BackgroundWorker cBackgroundWorker)
        {
            // Validate the parameters
            if (Datamap.IsNullOrEmpty(cDatamap)) return false;

            if (iSize < SIZE_MINIMUM) iSize = SIZE_MINIMUM;
            if (iSize > SIZE_MAXIMUM) iSize = SIZE_MAXIMUM;

            if (iStrength < STRENGTH_MINIMUM) iStrength = STRENGTH_MINIMUM;
            if (iStrength > STRENGTH_MAXIMUM) iStrength = STRENGTH_MAXIMUM;

            // Local variables
            int iX, iY;
            float fZ;
            double fScaledRandomZ;

            // Apply a linear scaling factor to the strength
            double fStrength = iStrength * 0.0025;

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] fArray = cDatamap.Array;

            Report.
                SetReportProgressInterval(iLength);

            // A fixed seed makes the noise pattern the same on every run for the same map and
            // settings.
            Random cRandom = new(0);

            // Only every iSize-th row and column is changed, so a size of 3 alters one sample in
            // each 3 by 3 block and leaves the rest untouched.
            for (iY = 0; iY < iLength; iY += iSize)
                {
                for (iX = 0; iX < iWidth; iX += iSize)
                    {
                    fZ = fArray[iY][iX];

                    // Generate a random number
                    // Center it around zero and scale it
                    fScaledRandomZ = cRandom.NextDouble();
                    fScaledRandomZ -= 0.5;
                    fScaledRandomZ *= fStrength;
                    fZ += (float)fScaledRandomZ;

                    // Clamping keeps elevations within 0 to 100 even when noise pushes a sample
                    // past either end.
                    if (fZ < MINVALUE) fZ = MINVALUE;
                    if (fZ > MAXVALUE) fZ = MAXVALUE;

                    fArray[iY][iX] = fZ;
                    }
                // Progress is reported once per processed row, using the row index against the map
                // length set as the interval.
                Report.
                    ReportProgress(iY, cBackgroundWorker);
                }

            // Update the datamap statistics
            cDatamap.CalculateProperties();

            return true;
        }
    }
}
