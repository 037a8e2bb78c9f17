/*
 * Extension methods that fill, clear and select entries of a DevExpress ComboBoxEdit, each writing
 * one property or the item collection of the editor. The selection helpers set SelectedIndex
 * directly against whatever items exist at call time, and two helpers map a bool to index 0 or 1
 * and back for two-entry lists.
 */
using DevExpress.XtraEditors;
using PanelControlx = QUAMERA.HMES.DevExpressx.PanelControlx;
using System;
using Drawing = System.Drawing;
using Reflection = System.Reflection;
using Skin = QUAMERA.HMES.DevExpressx.Skin;

namespace QUAMERA.HMES.DevExpressx {
    internal static class ComboBoxEditx {

        public static void AddItem(this ComboBoxEdit comboBoxEdit, string zItem) {
            comboBoxEdit.Properties.Items.Add(zItem);
        }

        public static void AddRange(this ComboBoxEdit comboBoxEdit, Object[] oaItems) {
            comboBoxEdit.Properties.Items.AddRange(oaItems);
        }

        public static void Clear(this ComboBoxEdit comboBoxEdit) {
            comboBoxEdit.Properties.Items.Clear();
        }

        public static void ClearText(this ComboBoxEdit comboBoxEdit) {
            comboBoxEdit.Text = null;
        }

        public static void DisableTextEditor(this ComboBoxEdit comboBoxEdit) {
            comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        }

        /// <summary>
        /// false maps to 0 and true to 1, so a list ordered false-then-true can mirror a flag.
        /// </summary>
        public static int IndexFromBoolean(this bool nIndex) {
            return (nIndex == false) ? 0 : 1;
        }

        /// <summary>
        /// Any nonzero index yields true, including -1 for no selection; only 0 yields false.
        /// </summary>
        public static bool IndexToBoolean(this int iIndex) {
            return iIndex == 0 ? false : true;
        }

        public static void SelectIndex(this ComboBoxEdit comboBoxEdit, int iIndex) {
            comboBoxEdit.SelectedIndex = iIndex;
        }

        public static void SelectIndexBlank(this ComboBoxEdit comboBoxEdit) {
            comboBoxEdit.SelectedIndex = -1;
        }

        /// <summary>
        /// On an empty list Count - 1 is -1, the same value SelectIndexBlank sets.
        /// </summary>
        public static void SelectIndexLast(this ComboBoxEdit comboBoxEdit) {
            comboBoxEdit.SelectedIndex = comboBoxEdit.Properties.Items.Count - 1;
        }

        public static void SelectIndexZero(this ComboBoxEdit comboBoxEdit) {
            comboBoxEdit.SelectedIndex = 0;
        }

    } // End of class

} // End of namespace
