/*
 * Extension methods that set a DevExpress CheckButton's group index, its image and a flat,
 * non-focusable look; the second SetHotFlatButtonProperties overload also makes the button
 * image-only.
 */
using System;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace QUAMERA.HMES.DevExpressx
{
    internal static class CheckButtonx
    {
        /// <summary>
        /// Check buttons that share one GroupIndex act as a group in which checking one unchecks
        /// the others.
        /// </summary>
        public static void Group(this CheckButton checkButton, Int32 iGroup)
        {
            checkButton.GroupIndex = iGroup;
        }

        public static void Image(this CheckButton checkButton, Image oImage)
        {
            checkButton.ImageOptions.Image = oImage;
        }

        public static void SetHotFlatButtonProperties(this CheckButton checkButton)
        {
            checkButton.AllowFocus = false;
            checkButton.ButtonStyle = BorderStyles.HotFlat;
        }

        public static void SetHotFlatButtonProperties(this CheckButton checkButton, Image oImage)
        {
            checkButton.AllowFocus = false;
            checkButton.ButtonStyle = BorderStyles.HotFlat;

            checkButton.Image = oImage;
            checkButton.ImageLocation = ImageLocation.MiddleCenter;

            // Text is cleared so that only the centred image shows.
            checkButton.Text = String.Empty;
        }
    }
}
