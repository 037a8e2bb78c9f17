/*
 * Holds the fixed colors of the window theme as static properties with getters only, ranging from
 * pure black up to a gray of 65.
 */
using System.Drawing;

namespace QUAMERA.HMES.WindowTheme
{
    internal static class ThemeColors
    {
        /// <summary>
        /// Equal red, green and blue keep each color a neutral gray, and the trailing comments give
        /// that shared channel value in hex.
        /// </summary>
        private static Color m_colorBorder =
            Color.FromArgb(25, 25, 25);                         // 0x19

        private static Color m_colorControl =
            Color.FromArgb(65, 65, 65);                         // 0x41

        private static Color m_colorControlBorder =
            Color.FromArgb(0, 0, 0);                            // 0x00

        private static Color m_colorFormBackColor =
            Color.FromArgb(45, 45, 45);                         // 0x2D

        public static Color Border
        {
            get { return(m_colorBorder); }
        }

        public static Color Control
        {
            get { return(m_colorControl); }
        }

        public static Color ControlBorder
        {
            get { return(m_colorControlBorder); }
        }

        public static Color FormBackColor
        {
            get { return(m_colorFormBackColor); }
        }
    }
}
