/*
 * Extension methods that set SpinEdit behaviour: when EditValueChanged fires, the spin step, the
 * numeric edit mask and its precision, the value range, and the read-only state. The mask setters
 * build a .NET numeric format string from a decimal-place count.
 */
using System;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES.DevExpressx
{
    internal static class SpinEditx
    {
        public static void FiringModeDefault(this SpinEdit spinEdit)
        {
            spinEdit.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
        }

        public static void FiringModeDelay(this SpinEdit spinEdit)
        {
            // Buffered mode holds EditValueChanged back until the value stops changing, instead of
            // raising it on each spin or keystroke.
            spinEdit.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
        }

        public static void FiringModeDelayExtended(this SpinEdit spinEdit, int iDelayMilliseconds)
        {
            spinEdit.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            // The delay is in milliseconds, counted from the last change to the raised event.
            spinEdit.Properties.EditValueChangedDelay = iDelayMilliseconds;
        }

        public static void Increment(this SpinEdit spinEdit, int iIncrement)
        {
            spinEdit.Properties.Increment = iIncrement;
        }

        public static void Increment(this SpinEdit spinEdit, decimal mIncrement)
        {
            spinEdit.Properties.Increment = mIncrement;
        }

        public static void MaskNumericFixedDecimalPlaces(this SpinEdit spinEdit, int iDecimalPlaces)
        {
            spinEdit.Properties.Mask.MaskType = MaskType.Numeric;
            // Builds a fixed-point format. For example, 3 gives "F3", which shows 12.5 as 12.500.
            spinEdit.Properties.Mask.EditMask = "F" + System.Convert.ToString(iDecimalPlaces);
        }

        public static void MaskNumericFixedDecimalPlaces(this SpinEdit spinEdit, string zDecimalPlaces)
        {
            spinEdit.Properties.Mask.MaskType = MaskType.Numeric;
            // The string is appended unchecked, so it must itself be a digit count such as "2".
            spinEdit.Properties.Mask.EditMask = "F" + zDecimalPlaces;
        }

        public static void MaskNumericFixedSettingsAccuracyDecimalPlaces(this SpinEdit spinEdit)
        {
            spinEdit.Properties.Mask.MaskType = MaskType.Numeric;
            // Precision is read from Settings.Preferences.AccuracyDecimalPlaces at call time, so
            // editors set earlier do not follow later changes to that preference.
            spinEdit.Properties.Mask.EditMask = "F" + System.Convert.ToString(Settings.Preferences.AccuracyDecimalPlaces);
        }

        public static void MaskNumericDecimal(this SpinEdit spinEdit)
        {
            spinEdit.Properties.Mask.MaskType = MaskType.Numeric;
            spinEdit.Properties.Mask.EditMask = "D";
        }

        public static void MinimumMaximum(this SpinEdit spinEdit, decimal dMinimum, decimal dMaximum)
        {
            spinEdit.Properties.MaxValue = dMaximum;
            spinEdit.Properties.MinValue = dMinimum;
        }

        public static void ReadOnly(this SpinEdit spinEdit)
        {
            spinEdit.ReadOnly = true;
        }
    }
}
