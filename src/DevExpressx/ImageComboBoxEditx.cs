/*
 * Fills a DevExpress ImageComboBoxEdit from a string array paired with an image collection, and
 * can turn off typing in the editor.
 */
using DevExpress.XtraEditors;
using PanelControlx = QUAMERA.HMES.DevExpressx.PanelControlx;
using System;
using DevExpress.Utils;
using Drawing = System.Drawing;
using Reflection = System.Reflection;
using Skin = QUAMERA.HMES.DevExpressx.Skin;

namespace QUAMERA.HMES.DevExpressx {
    internal static class ImageComboBoxEditx {

        public static void AddRange(this ImageComboBoxEdit imageComboBoxEdit, string[] zaItems, ImageCollection imageCollection) {
            imageComboBoxEdit.Properties.SmallImages = imageCollection;
            for (Int32 i = 0; i < zaItems.Length; i++) {
                // Each string serves as both caption and value, and item i shows image i, so the
                // array must follow the image order; for example the item at index 2 shows the
                // third image.
                imageComboBoxEdit.Properties.Items.Add(zaItems[i], zaItems[i], i);
            }
        }

        public static void DisableTextEditor(this ImageComboBoxEdit imageComboBoxEdit) {
            imageComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        }

    } // End of class

} // End of namespace
