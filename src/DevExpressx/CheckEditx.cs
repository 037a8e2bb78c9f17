/*
 * Extension methods for a DevExpress CheckEdit that set its checked state, its radio group index
 * and a radio-button look.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace QUAMERA.HMES.DevExpressx
{
    internal static class CheckEditx
    {
        public static void Checked(this CheckEdit checkEdit, Boolean nChecked)
        {
            checkEdit.Checked = nChecked;
        }

        /// <summary>
        /// Check edits with the same RadioGroupIndex behave as one radio group.
        /// </summary>
        public static void SetRadioGroup(this CheckEdit checkEdit, Int32 iGroupNumber)
        {
            checkEdit.Properties.RadioGroupIndex = iGroupNumber;
        }

        public static void SetToRadioStyle(this CheckEdit checkEdit)
        {
            checkEdit.Properties.CheckStyle = CheckStyles.Radio;
        }
    }
}
