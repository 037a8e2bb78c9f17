/*
 * Extension methods that set SimpleButton properties: dialog results for OK and Cancel buttons,
 * the image and its placement, the tooltip, and flat icon-button presets. The presets turn off
 * focus and use HotFlat borders. The image-only presets clear the text so that just the glyph
 * shows.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace QUAMERA.HMES.DevExpressx
{
    internal static class SimpleButtonx
    {
        /// <summary>
        /// This sets both buttons, not just the extended one: the extended button becomes OK and
        /// the argument becomes Cancel. When the form is shown modally, clicking either button
        /// closes it with that result.
        /// </summary>
        public static void DialogResult(this SimpleButton simpleButtonOK, SimpleButton simpleButtonCancel)
        {
            simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        public static void DialogResultCancel(this SimpleButton simpleButtonCancel)
        {
            simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        public static void DialogResultOK(this SimpleButton simpleButton)
        {
            simpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        public static void Image(this SimpleButton simpleButton, Image image)
        {
            simpleButton.ImageOptions.Image = image;
        }

        public static void Image(this SimpleButton simpleButton, Image image, ImageLocation imageLocation)
        {
            simpleButton.ImageOptions.Image = image;
            simpleButton.ImageLocation = imageLocation;
        }

        public static void ImageLocation(this SimpleButton simpleButton, ImageLocation imageLocation)
        {
            simpleButton.ImageLocation = imageLocation;
        }

        public static void SetCameraButtonProperties(this SimpleButton simpleButton, Image oImage)
        {
            // AllowFocus false keeps the button from taking keyboard focus when clicked.
            // AllowGlyphSkinning lets the skin recolor the glyph to match its palette.
            simpleButton.AllowFocus = false;
            simpleButton.ButtonStyle = BorderStyles.HotFlat;
            simpleButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            simpleButton.ImageOptions.Image = oImage;
            simpleButton.Text = string.Empty;
        }

        public static void SetHotFlatButtonProperties(this SimpleButton simpleButton)
        {
            simpleButton.AllowFocus = false;
            simpleButton.ButtonStyle = BorderStyles.HotFlat;
        }

        public static void SetHotFlatButtonProperties(this SimpleButton simpleButton, Image oImage)
        {
            simpleButton.AllowFocus = false;
            simpleButton.ButtonStyle = BorderStyles.HotFlat;
            // Unlike the camera preset, this writes the image through the button's Image property
            // rather than ImageOptions, and it leaves glyph skinning unset.
            simpleButton.Image = oImage;
            simpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            simpleButton.Text = string.Empty;
        }

        public static void SetNewButtonProperties(this SimpleButton simpleButton, Image oImage, string zText)
        {
            // Stacks the skinned image above text aligned to the bottom, giving a tall button with
            // the caption under its icon.
            simpleButton.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            simpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            simpleButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            simpleButton.ImageOptions.Image = oImage;
            simpleButton.ImageToTextAlignment = ImageAlignToText.TopCenter;
            simpleButton.Text = zText;
        }

        public static void ToolTip(this SimpleButton simpleButton, string zToolTip)
        {
            simpleButton.ToolTip = zToolTip;
        }
    }
}
