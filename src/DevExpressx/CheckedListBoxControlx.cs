/*
 * Extension methods that add items to a DevExpress CheckedListBoxControl and check or uncheck
 * every item in it.
 */
using System;
using DevExpress.XtraEditors;


namespace QUAMERA.HMES.DevExpressx
{
    internal static class CheckedListBoxControlx
    {
        public static void AddRange(this CheckedListBoxControl checkedListBoxControl, Object[] oaItems)
        {
            checkedListBoxControl.Items.AddRange(oaItems);
        }

        public static void SelectAllItems(this CheckedListBoxControl checkedListBoxControl)
        {
            // Walks indexes 0..ItemCount-1 and sets each check state by index; on an empty list
            // the loop makes no pass.
            for (Int32 ii = 0; ii < checkedListBoxControl.ItemCount; ii++)
            {
                checkedListBoxControl.SetItemChecked(ii, true);
            }
        }

        public static void SelectNoItems(this CheckedListBoxControl checkedListBoxControl)
        {
            for (Int32 ii = 0; ii < checkedListBoxControl.ItemCount; ii++)
            {
                checkedListBoxControl.SetItemChecked(ii, false);
            }
        }
    }
}
