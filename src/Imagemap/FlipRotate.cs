/*
 * Mirrors or rotates an Image by a multiple of 90 degrees without resampling, moving each packed
 * pixel to its new position. Each operation fills a freshly allocated temporary image from the
 * input rows and reports progress once per input row through the shared
 * BackgroundWorkerProgress.Report. It then writes the result back into the caller's image and
 * releases the temporary. The 90 and 270 degree rotations swap width and length, so they
 * reallocate the caller's image before copying back; the other operations keep its size.
 * Horizontal flipping alone may split the rows into strips handled by parallel threads, a choice
 * Scaling makes from the image size.
 */
using System.ComponentModel;
using System.Threading;

namespace QUAMERA.HMES.Imagemap;

// Flip and rotate image exactly

internal static class FlipRotate
{
    //--- FLIP

    public static bool FlipHorizontal(Image cImage, BackgroundWorker cBackgroundWorker)
    {
        // Fails when Common.IsNullOrEmpty reports the image. A one-pixel-wide image is already its
        // own mirror, so it returns true without being touched.
        if (Common.IsNullOrEmpty(cImage))
            return false;
        if (cImage.Width == 1)
            return true;

        // Scaling.DoUseThreadMethod decides from the dimensions whether the strip-threaded version
        // runs; both versions apply the same column mapping.
        if (!Scaling.DoUseThreadMethod(cImage.Width, cImage.Length))
            return (FlipHorizontal_S(cImage, cBackgroundWorker));
        return (FlipHorizontal_T(cImage, cBackgroundWorker));
    }

    public static bool FlipVertical(Image cImage, BackgroundWorker cBackgroundWorker)
    {
        if (Common.IsNullOrEmpty(cImage))
            return false;
        // A single row is its own vertical mirror, so nothing is moved.
        if (cImage.Length == 1)
            return true;

        // Locals
        int a, b, c;
        var iWidth = cImage.Width;
        var iLength = cImage.Length;
        var uiaArray = cImage.Array;

        // Output image
        var cTempImage = new Image();
        // On allocation failure the error is recorded and cImage has not yet been modified.
        if (!cTempImage.Allocate(iWidth, iLength))
        {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        var uiaTempArray = cTempImage.Array;

        // Report progress as a percent
        BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

        // Vertical flip
        c = iLength - 1;
        // Row b is written to row c = iLength - 1 - b, so with 4 rows, row 0 goes to 3 and row 3
        // goes to 0. Writing into a separate image keeps rows that have not been read yet from
        // being overwritten.
        for (b = 0; b < iLength; b++)
        {
            for (a = 0; a < iWidth; a++)
                uiaTempArray[c][a] = uiaArray[b][a];
            c--;

            // Progress is counted in source rows, against the interval set from iLength above.
            BackgroundWorkerProgress.Report.ReportProgress(b, cBackgroundWorker);
        }

        // Copy back
        Common.Copy(cTempImage, cImage);

        // Release temporary list
        cTempImage.Release();
        cTempImage = null;

        return true;
    }

    //--- ROTATE INTEGER ANGLES

    public static bool Rotate90(Image cImage, BackgroundWorker cBackgroundWorker)
    {
        // Turns the image a quarter turn clockwise, so the source pixel at column a, row b lands
        // at output row a, column iWidthOut - 1 - b.
        if (Common.IsNullOrEmpty(cImage))
            return false;

        // Locals
        int a, b, c, d;
        var iWidthIn = cImage.Width;
        var iLengthIn = cImage.Length;
        var uiaArrayIn = cImage.Array;

        // Output image
        var iWidthOut = iLengthIn;
        // The output width is the input length and the output length is the input width, so a 3
        // wide by 2 long input yields a 2 wide by 3 long output.
        var iLengthOut = iWidthIn;
        var cTempImage = new Image();
        if (!cTempImage.Allocate(iWidthOut, iLengthOut))
        {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        var uiaTempArray = cTempImage.Array;

        // Report progress as a percent
        BackgroundWorkerProgress.Report.SetReportProgressInterval(iLengthIn);

        // Rotate 90-Degrees
        c = iWidthOut - 1;
        // c starts at the last output column, so source row 0 fills the rightmost column from top
        // to bottom and each later row fills the column to its left. In the 3 by 2 example, pixel
        // (0,0) goes to output (1,0) and pixel (2,1) goes to output (0,2).
        for (b = 0; b < iLengthIn; b++)
        {
            d = 0;
            for (a = 0; a < iWidthIn; a++)
            {
                uiaTempArray[d][c] = uiaArrayIn[b][a];
                d++;
            }
            c--;

            BackgroundWorkerProgress.Report.ReportProgress(b, cBackgroundWorker);
        }

        // Copy back
        if (!cImage.Allocate(iWidthOut, iLengthOut))
        {
            // cImage.Allocate clears cImage's validity before its checks, so when it fails cImage
            // is left marked invalid, and the rotated pixels exist only in the temporary image.
            ErrorManager.SetError(Properties.Resources.z_Error_ArrayMemoryAllocationFailure);
            return false;
        }
        Common.Copy(cTempImage, cImage);

        // Release temporary list
        cTempImage.Release();
        cTempImage = null;

        return true;
    }

    public static bool Rotate180(Image cImage, BackgroundWorker cBackgroundWorker)
    {
        if (Common.IsNullOrEmpty(cImage))
            return false;

        // Locals
        int a, b, c, d;
        var iWidthIn = cImage.Width;
        var iLengthIn = cImage.Length;
        var uiaArrayIn = cImage.Array;

        // Output image
        var cTempImage = new Image();
        if (!cTempImage.Allocate(iWidthIn, iLengthIn))
        {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        var uiaTempArray = cTempImage.Array;

        // Report progress as a percent
        BackgroundWorkerProgress.Report.SetReportProgressInterval(iLengthIn);

        // Rotate 180-Degrees
        d = iLengthIn - 1;
        // Each pixel (a, b) moves to (iWidthIn - 1 - a, iLengthIn - 1 - b), which is a horizontal
        // and a vertical flip in one pass; in a 3 by 2 image, (0,0) goes to (2,1). The size is
        // unchanged, so cImage is not reallocated before the copy back.
        for (b = 0; b < iLengthIn; b++)
        {
            c = iWidthIn - 1;
            for (a = 0; a < iWidthIn; a++)
            {
                uiaTempArray[d][c] = uiaArrayIn[b][a];
                c--;
            }
            d--;

            BackgroundWorkerProgress.Report.ReportProgress(b, cBackgroundWorker);
        }

        // Copy back
        Common.Copy(cTempImage, cImage);

        // Release temporary list
        cTempImage.Release();
        cTempImage = null;

        return true;
    }

    public static bool Rotate270(Image cImage, BackgroundWorker cBackgroundWorker)
    {
        if (Common.IsNullOrEmpty(cImage))
            return false;

        // Locals
        int a, b, d, e;
        var iWidthIn = cImage.Width;
        var iLengthIn = cImage.Length;
        var uiaArrayIn = cImage.Array;

        // Output image
        var iWidthOut = iLengthIn;
        var iLengthOut = iWidthIn;
        var cTempImage = new Image();
        if (!cTempImage.Allocate(iWidthOut, iLengthOut))
        {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        var uiaTempArray = cTempImage.Array;

        // Report progress as a percent
        BackgroundWorkerProgress.Report.SetReportProgressInterval(iLengthIn);

        // Rotate 270 degrees
        e = 0;
        // Turns the image a quarter turn counterclockwise. Source row b fills output column e = b,
        // and within it pixel a goes to row iLengthOut - 1 - a, so the first pixel of each row
        // ends up at the bottom. For a 3 wide by 2 long input, pixel (0,0) lands at output (0,2)
        // and pixel (2,1) at output (1,0).
        for (b = 0; b < iLengthIn; b++)
        {
            d = iLengthOut - 1;
            for (a = 0; a < iWidthIn; a++)
            {
                uiaTempArray[d][e] = uiaArrayIn[b][a];
                d--;
            }
            e++;

            BackgroundWorkerProgress.Report.ReportProgress(b, cBackgroundWorker);
        }

        // Copy back
        if (!cImage.Allocate(iWidthOut, iLengthOut))
        {
            // As in Rotate90, a failed reallocation leaves cImage marked invalid.
            ErrorManager.SetError(Properties.Resources.z_Error_ArrayMemoryAllocationFailure);
            return false;
        }
        Common.Copy(cTempImage, cImage);

        // Release temporary list
        cTempImage.Release();
        cTempImage = null;

        return true;
    }

    //--- Flip

    private static bool FlipHorizontal_S(Image cImage, BackgroundWorker cBackgroundWorker)
    {
        // Locals
        int a, b, c;
        var iWidth = cImage.Width;
        var iLength = cImage.Length;
        var uiaArray = cImage.Array;

        // Output image
        var cTempImage = new Image();
        if (!cTempImage.Allocate(iWidth, iLength))
        {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }
        var uiaTempArray = cTempImage.Array;

        // Report progress as a percent
        BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

        // Horizontal flip
        for (b = 0; b < iLength; b++)
        {
            // Within each row, column a is written to column iWidth - 1 - a, so the row [p, q, r]
            // becomes [r, q, p] while rows keep their positions.
            c = iWidth - 1;
            for (a = 0; a < iWidth; a++)
            {
                uiaTempArray[b][c] = uiaArray[b][a];
                c--;
            }

            BackgroundWorkerProgress.Report.ReportProgress(b, cBackgroundWorker);
        }

        // Copy back
        Common.Copy(cTempImage, cImage);

        // Release temporary list
        cTempImage.Release();
        cTempImage = null;

        return true;
    }

    private static bool FlipHorizontal_T(Image cImage, BackgroundWorker cBackgroundWorker)
    {
        // Locals
        int a;

        // Output image
        var cTempImage = new Image();
        // The temporary image is shared by all threads; each thread writes only the rows between
        // its own strip bounds.
        if (!cTempImage.Allocate(cImage.Width, cImage.Length))
        {
            ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
            return false;
        }

        // Report progress as a percent
        var iThreadCount = Scaling.CalculateArrayThreadStripProperties(cImage.Length);
        // Only thread 0 receives the BackgroundWorker, and it counts its rows from zero, so the
        // interval is one strip's share of the rows, Length / iThreadCount.
        BackgroundWorkerProgress.Report.SetReportProgressInterval(cImage.Length / iThreadCount);

        // Setup threads
        var cThreadArray = new TFlipHorizontal[iThreadCount];
        for (a = 0; a < iThreadCount; a++)
        {
            cThreadArray[a] = new TFlipHorizontal();
            cThreadArray[a].Image = cImage;
            cThreadArray[a].TempImage = cTempImage;
            // Strip bounds for thread a are read from Scaling after
            // CalculateArrayThreadStripProperties has run for this image length; Execute treats
            // StripLineEnd as exclusive.
            cThreadArray[a].StripLineStart = Scaling.ArrayThreadStripLineStart(a);
            cThreadArray[a].StripLineEnd = Scaling.ArrayThreadStripLineEnd(a);
        }

        // Report progress as a percent
        cThreadArray[0].BackgroundWorker = cBackgroundWorker;

        // Start threads
        for (a = 0; a < iThreadCount; a++)
            cThreadArray[a].Thread.Start();
        // All threads are joined before the copy back, so every strip of the temporary image has
        // been written when it is handed to Common.Copy.
        for (a = 0; a < iThreadCount; a++)
            cThreadArray[a].Thread.Join();

        // Copy back
        Common.Copy(cTempImage, cImage);

        // Release temporary list
        cTempImage.Release();
        cTempImage = null;

        return true;
    }

    // Threaded method

    private class TFlipHorizontal
    {
        // Thread
        private readonly Thread m_oThread;

        // Image
        private Image m_cImage;
        /// <summary>
        /// Destination shared with the other strip threads; this instance writes only rows from
        /// m_iStripLineStart up to but not including m_iStripLineEnd.
        /// </summary>
        private Image m_cTempImage;

        // Report progress back to caller via background worker thread
        private BackgroundWorker m_cBackgroundWorker;

        // Horizontal strip processing
        private int m_iStripLineStart;
        private int m_iStripLineEnd;

        public TFlipHorizontal()
        {
            // The thread is created here but started by FlipHorizontal_T, so the setters must all
            // be called before Thread.Start for Execute to see their values.
            m_oThread = new Thread(Execute);
        }

        public Thread Thread => m_oThread;

        public Image Image
        {
            set => m_cImage = value;
        }

        public Image TempImage
        {
            set => m_cTempImage = value;
        }

        public BackgroundWorker BackgroundWorker
        {
            set => m_cBackgroundWorker = value;
        }

        public int StripLineStart
        {
            set => m_iStripLineStart = value;
        }

        public int StripLineEnd
        {
            set => m_iStripLineEnd = value;
        }

        /// <summary>
        /// Runs on its own thread, reading the shared source image and writing this strip's rows of
        /// the temporary image with the same column mapping as FlipHorizontal_S.
        /// </summary>
        public void Execute()
        {
            // Local variables
            int a, b, c;
            // Counts rows within this strip from zero, so progress from thread 0 matches the
            // per-strip interval the caller set.
            var iReportProgress = 0;
            var iWidth = m_cImage.Width;
            var uiaArray = m_cImage.Array;
            var uiaTempArray = m_cTempImage.Array;

            // Horizontal flip for this thread's strip
            for (b = m_iStripLineStart; b < m_iStripLineEnd; b++)
            {
                c = iWidth - 1;
                for (a = 0; a < iWidth; a++)
                {
                    uiaTempArray[b][c] = uiaArray[b][a];
                    c--;
                }

                // Report progress as a percent
                BackgroundWorkerProgress.Report.ReportProgress(iReportProgress++, m_cBackgroundWorker);
            }
        }
    }
}
