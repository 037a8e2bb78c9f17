using DevExpress.XtraEditors;

namespace QUAMERA.HMES.DevExpressx {
    /// <summary>
    /// Static helpers for the marquee progress bar.
    /// </summary>
    internal static class MarqueeProgressBarControlx {

        #region Methods...

        public static void MarqueeWidth(MarqueeProgressBarControl marqueeProgressBarControl, int iWidth) {
            marqueeProgressBarControl.Properties.MarqueeWidth = iWidth;
        }

        public static void Stop(MarqueeProgressBarControl marqueeProgressBarControl) {
            marqueeProgressBarControl.Properties.Stopped = true;
        }

        /// <summary>
        /// Passing false restarts the marquee animation and true stops it.
        /// </summary>
        public static void Stopped(MarqueeProgressBarControl marqueeProgressBarControl, bool nStopped) {
            marqueeProgressBarControl.Properties.Stopped = nStopped;
        }

        #endregion

    } // End of class

} // End of namespace
