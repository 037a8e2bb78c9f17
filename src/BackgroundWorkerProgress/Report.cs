using System.ComponentModel;

namespace QUAMERA.HMES.BackgroundWorkerProgress
{
    /// <summary>
    /// Percentage progress of a long job. The job sets the count of its steps with
    /// SetReportProgressInterval and then reports each step's index; a report reaches the
    /// worker only when the whole percent changes. Static state: one reporting job at a time
    /// (the threaded jobs let only strip 0 report).
    /// </summary>
    internal static class Report
    {
        static int m_iStepCount = 1;
        static int m_iLastPercent = -1;

        public static void SetReportProgressInterval(int iStepCount)
        {
            m_iStepCount = (iStepCount > 0) ? iStepCount : 1;
            m_iLastPercent = -1;
        }

        /// <summary>
        /// Starts the count again, e.g. for the next pass over the same number of steps.
        /// </summary>
        public static void ResetReportProgress()
        {
            m_iLastPercent = -1;
        }

        public static void ReportProgress(long lStep, BackgroundWorker cBackgroundWorker)
        {
            if (cBackgroundWorker == null || !cBackgroundWorker.WorkerReportsProgress)
                return;

            int iPercent = (int)(lStep * 100 / m_iStepCount);
            iPercent = (iPercent < 0) ? 0 : (iPercent > 100) ? 100 : iPercent;
            if (iPercent == m_iLastPercent)
                return;

            m_iLastPercent = iPercent;
            cBackgroundWorker.ReportProgress(iPercent);
        }
    }
}
