/*
 * Sets the marquee block width and the stopped state of a MarqueeProgressBarControl through its
 * Properties.
 */
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.DevExpressx {
    internal static class MarqueeProgressBarControlx {

        #region Methods...

        public static void MarqueeWidth(this MarqueeProgressBarControl marqueeProgressBarControl, int iWidth) {
            marqueeProgressBarControl.Properties.MarqueeWidth = iWidth;
        }

        public static void Stop(this MarqueeProgressBarControl marqueeProgressBarControl) {
            // Same as Stopped(true); Stopped(false) reverses it.
            marqueeProgressBarControl.Properties.Stopped = true;
        }

        public static void Stopped(this MarqueeProgressBarControl marqueeProgressBarControl, bool nStopped) {
            marqueeProgressBarControl.Properties.Stopped = nStopped;
        }

        #endregion

    } // End of class

} // End of namespace
