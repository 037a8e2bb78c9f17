/*-----------------------------------------------------------------------------
  Module:
    Sinewave
    Sine Wave

  Attribution:
    * Datamap infrastructure functions like datamap class.
    * Dependent on BackgroundWorker.cs.

  Results:
    * Success / Failure

  Features:
    * Warps a datamap with sine waves along both axes
-----------------------------------------------------------------------------*/
using System;
using System.Windows.Forms;
using System.ComponentModel;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
	//**************************************************************************
	//*	TSinewave
	//*	Sine Wave
	//*
	//***************************************************************************	
	class Sinewave
	{
        // Constant Variables
        public const int WAVECOUNT_MINIMUM = 0;
        public const int WAVECOUNT_MAXIMUM = 50;
        public const int WAVECOUNT_DEFAULT = 4;
        public const int WAVEAMPLITUDE_MINIMUM = 0;
        public const int WAVEAMPLITUDE_MAXIMUM = 500;
        public const int WAVEAMPLITUDE_DEFAULT = 50;

        //*************************************************************************
        //*	Execute
        // Warps the datamap altitudes with sine waves along the X and Y axes
        //*	
        //*************************************************************************
        public bool Execute(Datamap cDatamap, int iXWaveCount, int iYWaveCount, int iXWaveAmplitude, int iYWaveAmplitude, BackgroundWorker cBackgroundWorker)
        {
            //Verify that the datamap is allocated
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return false;

            // Error check against values
            if (iXWaveCount < WAVECOUNT_MINIMUM)
                iXWaveCount = WAVECOUNT_MINIMUM;
            if (iXWaveCount > WAVECOUNT_MAXIMUM)
                iXWaveCount = WAVECOUNT_MAXIMUM;
            if (iYWaveCount < WAVECOUNT_MINIMUM)
                iYWaveCount = WAVECOUNT_MINIMUM;
            if (iYWaveCount > WAVECOUNT_MAXIMUM)
                iYWaveCount = WAVECOUNT_MAXIMUM;
            if (iXWaveAmplitude < WAVEAMPLITUDE_MINIMUM)
                iXWaveAmplitude = WAVEAMPLITUDE_MINIMUM;
            if (iXWaveAmplitude > WAVEAMPLITUDE_MAXIMUM)
                iXWaveAmplitude = WAVEAMPLITUDE_MAXIMUM;
            if (iYWaveAmplitude < WAVEAMPLITUDE_MINIMUM)
                iYWaveAmplitude = WAVEAMPLITUDE_MINIMUM;
            if (iYWaveAmplitude > WAVEAMPLITUDE_MAXIMUM)
                iYWaveAmplitude = WAVEAMPLITUDE_MAXIMUM;

            // No wave cause no warping
            if (iXWaveCount == 0 && iYWaveCount == 0)
                return true;

            // No amplitude means no warping
            if (iXWaveAmplitude == WAVEAMPLITUDE_MINIMUM && iYWaveAmplitude == WAVEAMPLITUDE_MINIMUM)
                return true;

            // Initialize local datamap properties & blank datamap
            int iX, iY, iP11, iP12, iP21, iP22;
            float fX, fY, fAlpha, fBeta, fInvAlpha, fInvBeta, fR1, fR2, fValue, fP11, fP12, fP21, fP22;

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            float[][] fArray = cDatamap.Array;

            // Create a blank datamap for sinewave
            Datamap cBlankDatamap = new Datamap();
            if (!cBlankDatamap.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }
            float[][] fBlankArray = cBlankDatamap.Array;

            // Determine the edge pixel values
            int iXEdge = iWidth - 1;
            int iYEdge = iLength - 1;

            // Determine the wave constants
            float fXWaveConstant = (float)(2 * Math.PI * iXWaveCount / iWidth);
            float fYWaveConstant = (float)(2 * Math.PI * iYWaveCount / iLength);

            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            // Find estimate value for each pixel using bilinear interpolation
            for (iY = 0; iY < iLength; iY++)
            {
                // Determine where on the datamap the pixel is being 'pulled' from due to the wave
                float fYWaveOffset = (float)(Math.Sin((double)fYWaveConstant * (double)iY) * iYWaveAmplitude);
                for (iX = 0; iX < iWidth; iX++)
                {
                    fX = iX + fYWaveOffset;
                    // The Y displacement uses sine along X. At X = 0 the shift is zero.
                    fY = iY + (float)(Math.Sin((double)fXWaveConstant * (double)iX) * iXWaveAmplitude);
                    // If the pixel is in range of the datamap then calculate the new value
                    if (fX >= 0 && fY >= 0 && fX < iWidth && fY < iLength)
                    {
                        // Get the updated pixels value after the wave deformation
                        iP12 = (int)fY;
                        // On the last row the lower neighbour is the same row, so the read stays
                        // in bounds.
                        iP22 = iP12 == iYEdge ? iP12 : iP12 + 1;
                        fBeta = fY - iP12;
                        fInvBeta = 1 - fBeta;

                        iP11 = (int)fX;
                        iP21 = iP11 == iXEdge ? iP11 : iP11 + 1;
                        fAlpha = fX - iP11;
                        fInvAlpha = 1 - fAlpha;

                        fP11 = fArray[iP12][iP11];
                        fP21 = fArray[iP12][iP21];
                        fP12 = fArray[iP22][iP11];
                        fP22 = fArray[iP22][iP21];

                        fR1 = fInvAlpha * fP11 + fAlpha * fP21;
                        fR2 = fInvAlpha * fP12 + fAlpha * fP22;

                        // Final value for estimated datamap pixel
                        fBlankArray[iY][iX] = fInvBeta * fR1 + fBeta * fR2;
                    }
                    // Otherwise leave it untouched
                    else
                        fBlankArray[iY][iX] = fArray[iY][iX];
                }

                BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
            }

            // Copy blank datamap to working datamap
            cDatamap.Copy(cBlankDatamap);
            cDatamap.CalculateProperties();

            // Release cache
            cBlankDatamap.Release();
            cBlankDatamap = null;

            return true;
        }
    }
}
