/*
 * Lets the user confirm or adjust the low and high file scale values held in ScaleValues, and
 * reports the elevation range and any warnings. The constructor builds the controls and then
 * customizes them. When the form is shown, it classifies ScaleValues, fills both spin edits, the
 * range label and the warning label, and then restores the cursor. Only the OK click writes the
 * spin edit values back into ScaleValues, so cancelling leaves them unchanged. The remaining
 * handlers each show a context help popup for one button or spin edit.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using QUAMERA.HMES.DevExpressx;
using static QUAMERA.HMES.GIS.Common;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileScale
{
   /// <summary>
   /// Dialog to confirm or modify file scale values during a raw image file import operation.
   /// Provides feedback on the elevation range and warnings about the data.
   /// </summary>
   public partial class xformFileScale : XtraForm
   {
      #region Lifecycles

      /// <summary>
      /// Initialize the file scale form.
      /// </summary>
      public xformFileScale()
      {
         // InitializeComponent must run first because InitializeFormContent uses the controls it
         // creates; in the other order those fields would still be null.
         InitializeComponent();
         InitializeFormContent();
      }

      /// <summary>
      /// Customize the component controls, after InitializeComponent.
      /// </summary>
      private void InitializeFormContent()
      {
         // The busy cursor set here stays until the end of the Shown handler resets it.
         Cursor.Current = Cursors.AppStarting;

         this.SetFixedDialogHelpProperties();
         this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
         simpleButtonOK.DialogResult(simpleButtonCancel);

         spinEditFileScaleLow.FiringModeDefault();
         spinEditFileScaleLow.MaskNumericFixedDecimalPlaces(12);
         spinEditFileScaleHigh.FiringModeDefault();
         spinEditFileScaleHigh.MaskNumericFixedDecimalPlaces(12);
      }

      /// <summary>
      /// Update the dialog results, once the form opens.
      /// </summary>
      private void xformFileScale_Shown(
         object sender,
         EventArgs e)
      {
         string zUnit;
         // Picks the unit text appended to the range; any enum value not listed falls to
         // Resources.z_assumed_meters.
         switch (CoordRefSystem)
         {
            case ECoordRefSystem.Unknown:
               zUnit = Resources.z_unknown_;
               break;
            case ECoordRefSystem.Feet:
               zUnit = Resources.z_feet;
               break;
            case ECoordRefSystem.Meters:
               zUnit = Resources.z_meters;
               break;
            default:
               zUnit = Resources.z_assumed_meters;
               break;
         }

         // Stays null unless a conversion below throws. string.Join writes a null element as an
         // empty string, so the warning then ends with a line break and nothing after it.
         string cleanError = null;

         // The branches are tested in order and the first match wins. A LowValue of -2,000,000
         // shows zeros even if HasVoids is set. A LowValue of -9,500 gets the thousands warning.
         // Exactly -9,000 is not below -9,000, so it falls through to the later checks.
         if (ScaleValues.LowValue <= -1000000)
         {
            spinEditFileScaleLow.Value = 0;
            spinEditFileScaleHigh.Value = 0;
            labelControlRangeValue.Text = string.Join(" ", "0", zUnit);
            labelControlWarningMessage.Text = Resources.zFormFileScale_Warning_Millions;
         }
         else if (ScaleValues.LowValue < -9000)
         {
            try
            {
               // Convert.ToDecimal throws OverflowException for a double outside the decimal range
               // or for NaN or infinity. The catch leaves the spin edit at its current value and
               // records the error text instead.
               spinEditFileScaleLow.Value = Convert.ToDecimal(ScaleValues.LowValue);
            }
            catch
            {
               cleanError = Resources.zFormFileScale_Error_Overflow;
            }
            try
            {
               spinEditFileScaleHigh.Value = Convert.ToDecimal(ScaleValues.HighValue);
            }
            catch
            {
               cleanError = Resources.zFormFileScale_Error_Overflow;
            }
            // The range uses ScaleValues directly rather than the spin edits, so it shows even
            // when a conversion failed. For example, low -9,500 and high 1,200 give 10,700,
            // formatted with two decimals (such as 10,700.00) and followed by the unit.
            double delta = ScaleValues.HighValue - ScaleValues.LowValue;
            labelControlRangeValue.Text = string.Join(" ", delta.ToString("N2"), zUnit);
            labelControlWarningMessage.Text = string.Join("\r\n",
               Resources.zFormFileScale_Warning_Thousands,
               cleanError);
         }
         else if (ScaleValues.HasVoids)
         {
            try
            {
               spinEditFileScaleLow.Value = Convert.ToDecimal(ScaleValues.LowValue);
            }
            catch
            {
               cleanError = Resources.zFormFileScale_Error_Overflow;
            }
            try
            {
               spinEditFileScaleHigh.Value = Convert.ToDecimal(ScaleValues.HighValue);
            }
            catch
            {
               cleanError = Resources.zFormFileScale_Error_Overflow;
            }
            double delta = ScaleValues.HighValue - ScaleValues.LowValue;
            labelControlRangeValue.Text = string.Join(" ", delta.ToString("N2"), zUnit);
            // The two void warning lines come before any overflow text.
            labelControlWarningMessage.Text = string.Join("\r\n",
               Resources.zFormFileScale_Warning_Voids1,
               Resources.zFormFileScale_Warning_Voids2,
               cleanError);
         }
         else if (ScaleValues.HighValue > 20000)
         {
            // Conversion failures in this branch are caught with nothing recorded, and the range
            // text uses a fixed unit string instead of zUnit.
            try
            {
               spinEditFileScaleLow.Value = Convert.ToDecimal(ScaleValues.LowValue);
            }
            catch
            {
            }

            try
            {
               spinEditFileScaleHigh.Value = Convert.ToDecimal(ScaleValues.HighValue);
            }
            catch
            {
            }

            double delta = ScaleValues.HighValue - ScaleValues.LowValue;
            labelControlRangeValue.Text = string.Join(" ", delta.ToString("N2"), "unknown units");
            labelControlWarningMessage.Text = string.Join("\r\n",
               "This heightmap range is greater than 20,000.",
               "This doesn't appear to be elevation in meters.",
               "The heightmap appears to be raw data.");
         }
         else
         {
            try
            {
               spinEditFileScaleLow.Value = Convert.ToDecimal(ScaleValues.LowValue);
            }
            catch
            {
               cleanError = Resources.zFormFileScale_Error_Overflow;
            }
            try
            {
               spinEditFileScaleHigh.Value = Convert.ToDecimal(ScaleValues.HighValue);
            }
            catch
            {
               cleanError = Resources.zFormFileScale_Error_Overflow;
            }
            double delta = ScaleValues.HighValue - ScaleValues.LowValue;
            labelControlRangeValue.Text = string.Join(" ", delta.ToString("N2"), zUnit);
            // When no limit above is met, the warning shows Resources.z_none, followed by the
            // overflow text if a conversion failed.
            labelControlWarningMessage.Text = string.Join("\r\n",
               Resources.z_none,
               cleanError);
         }

         // Restores the cursor set to AppStarting during construction.
         Cursor.Current = Cursors.Default;
      }

      #endregion Lifecycles
      #region Event Handlers

      /// <summary>
      /// Update the ScaleValues low and high values. (OK)
      /// </summary>
      private void simpleButtonOK_Click(
         object sender,
         EventArgs e)
      {
         // The spin edit decimals are cast back to double; this is the only place the dialog
         // changes ScaleValues.
         ScaleValues.LowValue = (double)spinEditFileScaleLow.Value;
         ScaleValues.HighValue = (double)spinEditFileScaleHigh.Value;
         DialogResult = DialogResult.OK;
         Close();
      }

      /// <summary>
      /// ContextHelp - OK.
      /// </summary>
      private void simpleButtonOK_HelpRequested(
         object sender,
         HelpEventArgs hlpevent)
      {
         // Each help handler shows its resource text in a popup at the current mouse position,
         // tied to the control that raised the request.
         Help.ShowPopup(
            simpleButtonOK,
            Resources.zForm_ContextHelp_ButtonOK,
            Cursor.Position);
      }

      /// <summary>
      /// ContextHelp - Cancel.
      /// </summary>
      private void simpleButtonCancel_HelpRequested(
         object sender,
         HelpEventArgs hlpevent)
      {
         Help.ShowPopup(
            simpleButtonCancel,
            Resources.zForm_ContextHelp_ButtonCancel,
            Cursor.Position);
      }

      /// <summary>
      /// ContextHelp.
      /// </summary>
      private void spinEditFileScaleLow_HelpRequested(
         object sender,
         HelpEventArgs hlpevent)
      {
         Help.ShowPopup(
            spinEditFileScaleLow,
            Resources.zFormFileScale_ContextHelp_Low,
            Cursor.Position);
      }

      /// <summary>
      /// ContextHelp.
      /// </summary>
      private void spinEditFileScaleHigh_HelpRequested(
         object sender,
         HelpEventArgs hlpevent)
      {
         Help.ShowPopup(
            spinEditFileScaleHigh,
            Resources.zFormFileScale_ContextHelp_High,
            Cursor.Position);
      }

      #endregion Event Handlers
   }
}
