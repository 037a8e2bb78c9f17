using System;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;


namespace QUAMERA.HMES.DevExpressx
{
    internal static class CalcEditx
    {
        /// <summary>
        /// Controls are picked by their position in the popup, so a different calculator layout
        /// would disable the wrong buttons.
        /// </summary>
        public static void DisableCalcPopupUnusedButtons(this IPopupControl iPopupControl)
        {
            Boolean bEnabled;
            Control.ControlCollection cContols = iPopupControl.PopupWindow.Controls;

            for (Int32 iControlNumber = 0; iControlNumber < cContols.Count; iControlNumber++)
            {
                switch (iControlNumber)
                {
                    // Cases fall through to one shared assignment, and each comment names the
                    // button at that index.
                    case 13:
                        // Backspace button.

                    case 17:
                        // C: Clear button.

                    case 2:
                        // < Restore button.

                    case 3:
                        // > Save button.

                    case 4:
                        // % Percent button.

                    case 5:
                        // v Square Root button.

                    case 22:
                        // M- M- Multiply MRC button.

                    case 23:
                        // M+ M+ Accumulate MR button.

                    case 24:
                        // MS MS Enter Memory button.

                        bEnabled = false;
                        break;

                    default:
                        // Continue skips the assignment, so controls not listed keep whatever
                        // state they already have.
                        continue; // Leave all other controls enabled.
                }

                // Set control enable value.

                cContols[iControlNumber].Enabled = bEnabled;
            }
        }

        public static void SetMaskToNumericDecimal(this CalcEdit calcEdit)
        {
            calcEdit.Properties.Mask.MaskType = MaskType.Numeric;
            // The "D" mask accepts whole numbers only.
            calcEdit.Properties.Mask.EditMask = "D";
        }
    }
}
