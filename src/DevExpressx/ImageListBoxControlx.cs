/*
 * Removes all items from a DevExpress ImageListBoxControl through an extension method, leaving the
 * control itself in place.
 */
using DevExpress.XtraEditors;
using PanelControlx = QUAMERA.HMES.DevExpressx.PanelControlx;
using Drawing = System.Drawing;
using Reflection = System.Reflection;
using Skin = QUAMERA.HMES.DevExpressx.Skin;

namespace QUAMERA.HMES.DevExpressx {
    internal static class ImageListBoxControlx {

        public static void Clear(this ImageListBoxControl imageListBoxControl) {
            imageListBoxControl.Items.Clear();
        }

    } // End of class

} // End of namespace
