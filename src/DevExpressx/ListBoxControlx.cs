/*
 * Extension methods that fill, clear and select items of a DevExpress ListBoxControl through its
 * Items collection and SelectedIndex.
 */
using DevExpress.XtraEditors;
using PanelControlx = QUAMERA.HMES.DevExpressx.PanelControlx;
using System;
using Drawing = System.Drawing;
using Reflection = System.Reflection;
using Skin = QUAMERA.HMES.DevExpressx.Skin;

namespace QUAMERA.HMES.DevExpressx {
    internal static class ListBoxControlx {

        public static void AddRange(this ListBoxControl listBoxControl, Object[] oaItems) {
            listBoxControl.Items.AddRange(oaItems);
        }

        public static void Clear(this ListBoxControl listBoxControl) {
            listBoxControl.Items.Clear();
        }

        public static void SelectIndexLast(this ListBoxControl listBoxControl) {
            // ItemCount - 1 addresses the last item; on an empty list it is -1.
            listBoxControl.SelectedIndex = listBoxControl.ItemCount - 1;
        }

        public static void SelectIndexZero(this ListBoxControl listBoxControl) {
            // Index 0 picks the first item only when the list holds at least one.
            listBoxControl.SelectedIndex = 0;
        }

    } // End of class

} // End of namespace
