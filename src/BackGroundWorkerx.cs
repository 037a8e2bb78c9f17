using System.ComponentModel;

namespace QUAMERA.HMES
{
    /// <summary>
    /// Static helpers around BackgroundWorker. The throttled overloads share one static
    /// last-percent value across every worker and thread.
    /// </summary>
    internal static class BackgroundWorkerx
    {
        #region Member Variables

        // Progress state to keep track of the current percent complete. This is used to limit the number
        // of ReportProgress events that are sent to the background worker.
        static int m_iCurrentPercent = 0;

        #endregion


        #region Methods

        public static bool CancellationPending(BackgroundWorker backgroundWorker)
        {
            // This method checks whether or not the user has canceled the background operation.
            // Set the e.Cancel flag to true and to exit out of the DoWork event handler method.
            // Returns true if the background worker parameter is not null, the background worker supports
            // work cancellations and if the user requested work cancellation. Cancellation pending true means
            // that the user is trying to cancel the background worker operation.

            // Return if the background worker is not initialized
            if (backgroundWorker == null)
                return false;

            // Returns false for a worker that does not support cancellation, even if a cancel was
            // requested.
            return backgroundWorker.WorkerSupportsCancellation && backgroundWorker.CancellationPending;
        }

        public static void ReportProgress(BackgroundWorker backgroundWorker, int iProgressPercent)
        {
            // This method reports the specified progress percent to the specified background worker.
            // The specified progress percent must be in the range 0 to 100, where 0 is 0% and 100 is 100%. 
            // This method clamps the specified progress percent range to 0 to 100 and then reports the 
            // progress. The progress percent must be an integer value. This method can be used with
            // background workers that track progress using a progress percent value.

            // Return if the background worker is not initialized
            if (backgroundWorker == null)
                return;

            // Clamp the progress value
            iProgressPercent = Numberx.Clamp(iProgressPercent, 0, 100);

            // Report the progress
            backgroundWorker.ReportProgress(iProgressPercent);
        }

        public static void ReportProgress(BackgroundWorker backgroundWorker, int iProgressPercent, string zProgressStatusText)
        {
            // This method reports the specified progress percent and progress status text to the specified
            // background worker. The specified progress percent must be in the range 0 to 100, where 0 is 0%
            // and 100 is 100%. This method clamps the specified progress percent range to 0 to 100 and then
            // reports the progress. The progress percent must be an integer value. This method can be used
            // with background workers that track progress using a progress percent value.

            // Return if the background worker is not initialized
            if (backgroundWorker == null)
                return;

            // Clamp the progress value
            iProgressPercent = Numberx.Clamp(iProgressPercent, 0, 100);

            // Report the progress percent and progress status text
            backgroundWorker.ReportProgress(iProgressPercent, zProgressStatusText);
        }

        /// <summary>
        /// Skips the report when the rounded percent has not changed, which avoids flooding the UI
        /// thread with one event per item. The last value is shared and is never reset, so a new
        /// job that starts at the same percent as the last report of the previous job does not
        /// report that first value.
        /// </summary>
        public static void ReportProgress(BackgroundWorker backgroundWorker,
                                          int iCurrentProgress,
                                          int iTotalProgress)
        {
            // This method computes the progress percent and reports it to the specified background worker.
            // The specified current progress and total progress values compute the progress percent. The
            // progress percent is clamped to the range 0 to 100 to prevent any errors in computing the progress
            // percent. This method can be used in background workers that track progress by a progress
            // percent value, for example, 10 percent.

            // Return if the background worker is not initialized
            if (backgroundWorker == null)
                return;

            // Clamp the progress value
            iCurrentProgress = Numberx.Clamp(iCurrentProgress, 0, iTotalProgress);

            // Compute the progress percent value, plus 0.5f to ensure that the float to int conversion 
            // rounds the value to the nearest integer
            int iProgressPercent = (int)((double)iCurrentProgress / (double)iTotalProgress * 100.0f + 0.5f);

            // Clamp the progress percent to 0 to 100
            iProgressPercent = Numberx.Clamp(iProgressPercent, 0, 100);

            // Only report the progress if the integer value of the progress percent has changed from the
            // last progress report.
            if (iProgressPercent == m_iCurrentPercent)
                return;

            backgroundWorker.ReportProgress(iProgressPercent);
            // The value is stored only after a report is actually sent, so a report that was
            // skipped never changes what counts as unchanged.
            m_iCurrentPercent = iProgressPercent;
        }

        public static void ReportProgress(BackgroundWorker backgroundWorker,
                                          int iCurrentProgress,
                                          int iTotalProgress,
                                          string zProgressStatusText)
        {
            // This method computes the progress percent and reports it along with the specified progress
            // status text to the specified background worker. The specified current progress and total
            // progress values compute the progress percent. The progress percent is clamped to the range 0
            // to 100 to prevent any errors in computing the progress percent. This method can be used in
            // background workers that track progress by a progress percent value, for example, 10 percent.

            // Return if the background worker is not initialized
            if (backgroundWorker == null)
                return;

            // Clamp the progress value to the range of 0 to the total progress
            iCurrentProgress = Numberx.Clamp(iCurrentProgress, 0, iTotalProgress);

            // Compute the progress percent value, plus 0.5f to ensure that the float to int conversion 
            // rounds the value to the nearest integer
            int iProgressPercent = (int)((double)iCurrentProgress / (double)iTotalProgress * 100.0f + 0.5f);

            // Clamp the progress percent to 0 to 100
            iProgressPercent = Numberx.Clamp(iProgressPercent, 0, 100);

            // Only report the progress if the integer value of the progress percent has changed from the
            // last progress report.
            if (iProgressPercent == m_iCurrentPercent)
                return;

            backgroundWorker.ReportProgress(iProgressPercent, zProgressStatusText);
            m_iCurrentPercent = iProgressPercent;
        }

        /// <summary>
        /// There is no clamp here, and BackgroundWorker throws on a percent outside 0 to 100.
        /// </summary>
        public static void ReportProgressAndUserState(BackgroundWorker backgroundWorker,
                                                      int iProgressPercent,
                                                      BgndWorker.UserState userState)
        {
            // Report a progress update that includes the specified progress percent and user state data to 
            // the specified background worker. The progress percent value must be in the range 0 to 100 but
            // is not checked by this method.

            // Return if the background worker is not initialized
            if (backgroundWorker == null)
                return;

            // Report the progress
            backgroundWorker.ReportProgress(iProgressPercent, userState);
        }
        #endregion
    }
}
