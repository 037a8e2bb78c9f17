/*
 * Extension methods that style a DevExpress LabelControl: text alignment and wrapping through
 * Appearance.TextOptions, bold fonts and fore colors. The skinned variants take the hosting
 * XtraForm or XtraUserControl and ask Skin for a color from that host's skin; the color is read
 * once at call time and these methods do not update it afterwards.
 */
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Drawing;

namespace QUAMERA.HMES.DevExpressx {
    internal static class LabelControlx {

        #region Methods...

        /// <summary>
        /// Far places the text at the right edge for left-to-right text.
        /// </summary>
        public static void AlignRight(this LabelControl labelControl) {
            labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        }

        public static void AlignTop(this LabelControl labelControl) {
            labelControl.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        }

        /// <summary>
        /// Sets both axes at once; AlignRight and AlignTop each set one and leave the other as it
        /// was.
        /// </summary>
        public static void AlignTopRight(this LabelControl labelControl) {
            labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            labelControl.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        }

        public static void BackTransparentForeColor(this LabelControl labelControl, Color foreColor) {
            labelControl.BackColor = Color.Transparent;
            labelControl.ForeColor = foreColor;
        }

        public static void Centered(this LabelControl labelControl) {
            labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        }

        public static void FontBold(this LabelControl labelControl) {
            // The new Font copies the current one with Bold as its whole style, so italic or
            // underline already on the font are dropped.
            labelControl.Font = new Font(labelControl.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Both overloads differ only in the host type handed to Skin.
        /// </summary>
        public static void SetSkinnedFormCaptionComplimentaryColor(this LabelControl labelControl, XtraForm xtraForm) {
            labelControl.ForeColor = Skin.GetSkinFormCaptionComplimentaryColor(xtraForm);
        }

        public static void SetSkinnedFormCaptionComplimentaryColor(this LabelControl labelControl, XtraUserControl xtraUserControl) {
            labelControl.ForeColor = Skin.GetSkinFormCaptionComplimentaryColor(xtraUserControl);
        }

        public static void SetSkinnedMidColor(this LabelControl labelControl, XtraForm xtraForm) {
            labelControl.ForeColor = Skin.GetSkinControlTextMidColor(xtraForm);
        }

        public static void SetSkinnedMidColor(this LabelControl labelControl, XtraUserControl xtraUserControl) {
            labelControl.ForeColor = Skin.GetSkinControlTextMidColor(xtraUserControl);
        }

        /// <summary>
        /// The font step replaces the style with Bold alone, as FontBold does, before the skin
        /// color is applied.
        /// </summary>
        public static void SetSkinnedMidColorBold(this LabelControl labelControl, XtraForm xtraForm) {
            labelControl.Font = new Font(labelControl.Font, FontStyle.Bold);
            labelControl.ForeColor = Skin.GetSkinControlTextMidColor(xtraForm);
        }

        public static void SetSkinnedMidColorBold(this LabelControl labelControl, XtraUserControl xtraUserControl) {
            labelControl.Font = new Font(labelControl.Font, FontStyle.Bold);
            labelControl.ForeColor = Skin.GetSkinControlTextMidColor(xtraUserControl);
        }

        public static void WordWrap(this LabelControl labelControl) {
            labelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        }

        #endregion

    } // End of class

} // End of namespace
