/*
 * Cuts a rectangular window out of a datamap and replaces the map with it. Execute clamps the
 * window's corner and size so at least 2 columns and rows remain inside the map. It copies the
 * window into a new datamap, reallocates the original to the window's size and copies the data
 * back.
 */
using System;
using System.ComponentModel;

using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Summary description for Crop.
    /// </summary>
	class Crop
	{
        #region Public Constants

        public const int COORDINATE_MINIMUM = 0;
        public const int COORDINATE_MAXIMUM = 999999;
        public const int COORDINATE_DEFAULT = COORDINATE_MINIMUM;

        public const int DIMENSION_MINIMUM = 2;
        public const int DIMENSION_MAXIMUM = 1000000;
        public const int DIMENSION_DEFAULT = DIMENSION_MINIMUM;

        #endregion Public Constants


        #region Public Methods

        public bool Execute(Datamap cDatamap, int iCropLeft, int iCropTop, int iCropWidth, int iCropLength, BackgroundWorker cBackgroundWorker)
        {
            #region Validate Parameters

            if (Datamap.IsNullOrEmpty(cDatamap))
            { return false; }

            // The corner is held so that at least two columns and two rows remain to its right and
            // below it.
            if (iCropLeft < 0)
            { iCropLeft = 0; }

            if (iCropLeft > cDatamap.Width - 2)
            { iCropLeft = cDatamap.Width - 2; }

            if (iCropTop < 0)
            { iCropTop = 0; }

            if (iCropTop > cDatamap.Length - 2)
            { iCropTop = cDatamap.Length - 2; }

            if (iCropWidth < 2)
            { iCropWidth = 2; }

            if (iCropWidth > cDatamap.Width)
            { iCropWidth = cDatamap.Width; }

            if (iCropLength < 2)
            { iCropLength = 2; }

            if (iCropLength > cDatamap.Length)
            { iCropLength = cDatamap.Length; }

            #endregion Validate Parameters


            int a, b;

            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            float[][] afDatamap = cDatamap.Array;


            #region Processing

            // A map 2 or fewer cells wide or long is left unchanged and reported as success.
            if (iDatamapWidth <= 2) { return true; }
            if (iDatamapLength <= 2) { return true; }

            if (iCropTop >= iDatamapLength - 2) { iCropTop = iDatamapLength - 2; }
            if (iCropLeft >= iDatamapWidth - 2) { iCropLeft = iDatamapWidth - 2; }


            // The size is trimmed to fit past the corner: width 100, left 90 and a requested width
            // of 50 yield a width of 10.
            if ((iCropWidth + iCropLeft) > iDatamapWidth) { iCropWidth = iDatamapWidth - iCropLeft; }
            if ((iCropLength + iCropTop) > iDatamapLength) { iCropLength = iDatamapLength - iCropTop; }


            // The window is copied out first because the original map is reallocated to the new
            // size before the data is put back.
            Datamap cDatamapCopy = new Datamap();
            if (!cDatamapCopy.Allocate(iCropWidth, iCropLength))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            float[][] afDatamapCopy = cDatamapCopy.Array;



            BackgroundWorkerProgress.Report.SetReportProgressInterval(iCropLength);

            for (b = 0; b < iCropLength; b++)
            {
                for (a = 0; a < iCropWidth; a++)
                {
                    afDatamapCopy[b][a] = afDatamap[iCropTop + b][iCropLeft + a];
                }

                BackgroundWorkerProgress.Report.ReportProgress(b, cBackgroundWorker);
            }

            #endregion Processing


            cDatamapCopy.CalculateProperties();

            // If this reallocation fails, the error is set and false is returned without copying
            // the window back.
            if (!cDatamap.Allocate(iCropWidth, iCropLength))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            cDatamap.Copy(cDatamapCopy);
            cDatamapCopy.Release();
            cDatamapCopy = null;


            return true;
        }

        #endregion Public Methods
    }
}
