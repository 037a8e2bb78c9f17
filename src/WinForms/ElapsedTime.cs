using System.Diagnostics;
using System.Windows.Forms;

namespace QUAMERA.HMES.WinForms
{
    /// <summary>
    /// A running clock for a long job: between Start and Stop it shows the elapsed time in a label,
    /// refreshed every interval (milliseconds) on the UI thread, as "hh:mm:ss" or, with tenths,
    /// "hh:mm:ss.t".
    /// </summary>
    internal class ElapsedTime : System.IDisposable
    {
        private readonly Timer m_cTimer = new Timer();
        private readonly Stopwatch m_cStopwatch = new Stopwatch();
        private readonly Control m_cLabel;
        private readonly bool m_nDoShowTenths;

        /// <summary>
        /// Tenths are shown when the interval is shorter than a second.
        /// </summary>
        public ElapsedTime(int iIntervalMilliseconds, Control cLabel)
            : this(iIntervalMilliseconds, iIntervalMilliseconds < 1000, cLabel)
        {
        }

        public ElapsedTime(int iIntervalMilliseconds, bool nDoShowTenths, Control cLabel)
        {
            m_cTimer.Interval = (iIntervalMilliseconds > 0) ? iIntervalMilliseconds : 1000;
            m_nDoShowTenths = nDoShowTenths;
            m_cLabel = cLabel;
            m_cTimer.Tick += (sender, e) => ShowTime();
        }

        /// <summary>
        /// The number of whole intervals elapsed.
        /// </summary>
        public long TotalElapsedIntervals => m_cStopwatch.ElapsedMilliseconds / m_cTimer.Interval;

        public string Time
        {
            get
            {
                System.TimeSpan ts = m_cStopwatch.Elapsed;
                string zTime = string.Format("{0:D2}:{1:D2}:{2:D2}", (int)ts.TotalHours, ts.Minutes, ts.Seconds);
                return m_nDoShowTenths ? zTime + "." + (ts.Milliseconds / 100) : zTime;
            }
        }

        public void Start()
        {
            m_cStopwatch.Start();
            m_cTimer.Start();
            ShowTime();
        }

        /// <summary>
        /// Stops the clock; the label keeps the time reached.
        /// </summary>
        public void Stop()
        {
            m_cTimer.Stop();
            m_cStopwatch.Stop();
            ShowTime();
        }

        public void Reset()
        {
            m_cStopwatch.Reset();
        }

        public void Dispose()
        {
            m_cTimer.Dispose();
        }

        private void ShowTime()
        {
            if (m_cLabel != null && !m_cLabel.IsDisposed)
                m_cLabel.Text = Time;
        }
    }
}
