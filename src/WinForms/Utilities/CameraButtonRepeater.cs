namespace QUAMERA.HMES.WinForms.Utilities
{
    /// <summary>
    /// Shared repeat rate of the camera panels' hold-to-repeat buttons. ButtonRepeatSpeed runs from 1
    /// (slow) to 5 (fast); the timers of the panels read their interval from here.
    /// </summary>
    internal static class CameraButtonRepeater
    {
        public const int BUTTONREPEATSPEED_MINIMUM = 1;
        public const int BUTTONREPEATSPEED_MAXIMUM = 5;
        public const int BUTTONREPEATSPEED_DEFAULT = 4;

        // Timer interval in milliseconds for speeds 1 to 5.
        private static readonly int[] m_iaTimerInterval = { 200, 150, 100, 60, 30 };

        // Interval used where every step has to take the same time whatever the speed setting.
        private const int TIMERINTERVAL_EQUAL = 50;

        private static int m_iButtonRepeatSpeed = BUTTONREPEATSPEED_DEFAULT;

        /// <summary>
        /// Repeat speed, clamped to 1..5.
        /// </summary>
        public static int ButtonRepeatSpeed
        {
            get { return m_iButtonRepeatSpeed; }
            set { m_iButtonRepeatSpeed = System.Math.Max(BUTTONREPEATSPEED_MINIMUM, System.Math.Min(BUTTONREPEATSPEED_MAXIMUM, value)); }
        }

        /// <summary>
        /// Timer interval (ms) for the current repeat speed.
        /// </summary>
        public static int TimerInterval
        {
            get { return m_iaTimerInterval[m_iButtonRepeatSpeed - BUTTONREPEATSPEED_MINIMUM]; }
        }

        /// <summary>
        /// Fixed timer interval (ms) that does not follow the repeat speed.
        /// </summary>
        public static int TimerIntervalEqual
        {
            get { return TIMERINTERVAL_EQUAL; }
        }
    }
}
