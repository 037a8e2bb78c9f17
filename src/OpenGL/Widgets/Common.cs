using QUAMERA.HMES.OpenGL;

namespace QUAMERA.HMES.OpenGL.Widgets
{
    /// <summary>
    /// Providing things that all the widgets will need, but that don't need their own class.
    /// </summary>
    internal static class Common
    {

        /// <summary>
        /// Minimum widget scale to clamp to.
        /// </summary>
        public const float WIDGET_SCALE_MINIMUM = (0.25f);

        /// <summary>
        /// Maximum widget scale to clamp to.
        /// </summary>
        public const float WIDGET_SCALE_MAXIMUM = (20.0f);

        /// <summary>
        /// Current widget scale.
        /// </summary>
        private static float m_fWidgetScale;

        /// <summary>
        /// Get current widget scale.
        /// </summary>
        public static float WidgetScale { get { return m_fWidgetScale; } }

        /// <summary>
        /// Get the distance scale for a given camera distance.
        /// </summary>
        /// <param name="fCameraDistance">The camera distance.</param>
        /// <returns>The distance-based scale.</returns>
        public static float GetDistanceScale(float fCameraDistance)
        {
            // The scale grows linearly with distance: a distance of 240000 gives 1, and 480000
            // gives 2. A distance of zero makes the divisor infinite, giving a scale of 0, which
            // then clamps to the minimum.
            float fScale = 1.0f / (240000 / fCameraDistance);

            // The result is held within 0.25 to 20, so handles neither vanish up close nor fill
            // the view far away.
            if (fScale < WIDGET_SCALE_MINIMUM)
                fScale = WIDGET_SCALE_MINIMUM;
            if (fScale > WIDGET_SCALE_MAXIMUM)
                fScale = WIDGET_SCALE_MAXIMUM;

            // The last computed scale is kept so that WidgetScale returns it until the next call.
            m_fWidgetScale = fScale;

            return fScale;
        }
    }
}
