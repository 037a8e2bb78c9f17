/*
 * Holds the snap state in static fields that stay in memory for the whole process. Initialize
 * copies the angle, the percent and three on/off flags from Settings.Snap; after that, the
 * properties read and set only these fields. A value set here is not written back to
 * Settings.Snap. Until Initialize runs, readers get zero and false.
 */
namespace QUAMERA.HMES.Snap
{
    /// <summary>
    /// Saved settings for defaults.
    /// </summary>
    internal static class SnapManager
    {
        private static float m_fSnapAngle;
        private static float m_fSnapPercent;

        /// <summary>
        /// The snap settings form reads and sets the angle and percent values and their flags, but
        /// not this flag.
        /// </summary>
        private static bool m_nDoGridSnap;
        private static bool m_nDoSnapAngle;
        private static bool m_nDoSnapPercent;

        public static float SnapAngle
        {
            get
            {
                return m_fSnapAngle;
            }

            set
            {
                m_fSnapAngle = value;
            }
        }

        public static float SnapPercent
        {
            get
            {
                return m_fSnapPercent;
            }

            set
            {
                m_fSnapPercent = value;
            }
        }

        public static bool DoGridSnap
        {
            get
            {
                return m_nDoGridSnap;
            }

            set
            {
                m_nDoGridSnap = value;
            }
        }

        public static bool DoSnapAngle
        {
            get
            {
                return m_nDoSnapAngle;
            }

            set
            {
                m_nDoSnapAngle = value;
            }
        }

        public static bool DoSnapPercent
        {
            get
            {
                return m_nDoSnapPercent;
            }

            set
            {
                m_nDoSnapPercent = value;
            }
        }

        /// <summary>
        /// Takes a one-time copy: later changes in Settings.Snap are not seen until this is called
        /// again, and calling it again replaces any values set through the properties.
        /// </summary>
        public static void Initialize()
        {
            m_fSnapAngle = QUAMERA.HMES.Settings.Snap.SnapAngle;
            m_fSnapPercent = QUAMERA.HMES.Settings.Snap.SnapPercent;
            m_nDoGridSnap = QUAMERA.HMES.Settings.Snap.DoGridSnap;
            m_nDoSnapAngle = QUAMERA.HMES.Settings.Snap.DoSnapAngle;
            m_nDoSnapPercent = QUAMERA.HMES.Settings.Snap.DoSnapPercent;
        }
    }
}
