/*
 * Extension methods that set a PanelControl's border and the image in its appearance.
 */
using DevExpress.XtraEditors;
using System.Drawing;

namespace QUAMERA.HMES.DevExpressx {
    internal static class PanelControlx {

        public static void BackgroundImage(this PanelControl panelControl, Image image) {
            // Besides the image, this removes the border and sets UseImage; Image below only
            // assigns the image and leaves UseImage as it was.
            panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl.Appearance.Options.UseImage = true;
            panelControl.Appearance.Image = image;
        }

        public static void Image(this PanelControl panelControl, System.Drawing.Image oImage) {
            panelControl.Appearance.Image = oImage;
        }

        public static void NoBorder(this PanelControl panelControl) {
            panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

    } // End of class

} // End of namespace
