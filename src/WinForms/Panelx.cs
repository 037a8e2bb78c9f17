using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.WinForms
{
    /// <summary>
    /// Small setters for the plain WinForms panels that forms use as icons, banners and drop
    /// targets.
    /// </summary>
    internal static class Panelx
    {
        /// <summary>
        /// Shows the image centred and unscaled when it fits, and zoomed down when it is larger than
        /// the panel. A null image clears the panel.
        /// </summary>
        public static void BackgroundImage(Panel panel, Image image)
        {
            if (panel == null) return;

            panel.BackgroundImage = image;
            if (image == null) return;

            if ((image.Width > panel.ClientSize.Width) || (image.Height > panel.ClientSize.Height))
            {
                panel.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else
            {
                panel.BackgroundImageLayout = ImageLayout.Center;
            }
        }

        /// <summary>
        /// Makes the panel a drop target. The owner handles DragEnter and DragDrop.
        /// </summary>
        public static void AllowDrop(Panel panel)
        {
            if (panel == null) return;

            panel.AllowDrop = true;
        }
    }
}
