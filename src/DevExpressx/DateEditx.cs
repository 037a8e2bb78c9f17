/*
 * Puts a DateEdit into one long weekday, month, day and year pattern for display, editing and the
 * input mask at once.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using PanelControlx = QUAMERA.HMES.DevExpressx.PanelControlx;
using System;
using Drawing = System.Drawing;
using Reflection = System.Reflection;
using Skin = QUAMERA.HMES.DevExpressx.Skin;

namespace QUAMERA.HMES.DevExpressx {
    internal static class DateEditx {

        public static void LongDate(this DateEdit dateEdit) {
            dateEdit.Properties.DisplayFormat.FormatString = "dddd, MMMM dd, yyyy";
            dateEdit.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            dateEdit.Properties.EditFormat.FormatString = "dddd, MMMM dd, yyyy";
            dateEdit.Properties.EditFormat.FormatType = FormatType.DateTime;
            // The mask reuses the pattern of both formats, so changing one of the three strings
            // means changing all of them.
            dateEdit.Properties.Mask.EditMask = "dddd, MMMM dd, yyyy";
        }

    } // End of class

} // End of namespace
