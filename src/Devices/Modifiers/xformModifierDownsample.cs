/*
 * Edits the target width and length for downsampling a datamap, and writes them back to a
 * caller-supplied device only when OK is pressed. The caller sets dlgDownsampleDevice before
 * showing the form. Load then rejects a missing or empty datamap, fills in the range limits and
 * original-size labels, and seeds a private working copy whose new size equals the original. Width
 * and length can be entered as absolute values, as percentages of the original, through presets,
 * or from the Unreal landscape size dialog. Each route updates the working copy and the new-size
 * display. The shared m_nDoBlockEvents flag stops handlers from re-entering each other while code
 * assigns control values.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.Unreal;
using QUAMERA.HMES.World;
using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// Downsample dialog.
    /// </summary>
    internal partial class xformModifierDownsample : XtraForm
    {
        /// <summary>
        /// The device supplied by the caller through dlgDownsampleDevice. Its Datamap dimensions
        /// are the reference for every percentage and limit, and it is overwritten from the working
        /// copy only in simpleButtonOK_Click.
        /// </summary>
        private DownsampleDevice m_cDownsampleDeviceSource = null; // Public

        /// <summary>
        /// Working copy that all edits go to, so Cancel leaves the caller's device untouched.
        /// ResetForm refills it from the source.
        /// </summary>
        private DownsampleDevice m_cDownsampleDeviceLocal = new DownsampleDevice(); // Private

        /// <summary>
        /// Order must match PresetsList, because the combo box's selected index is cast straight to
        /// this enum. Custom sits at index zero, which is what SelectIndexZero picks.
        /// </summary>
        private enum EPresets : int { Custom, Percent100, Percent50, Percent33, Percent25, Percent12p5, Percent10, };
        /// <summary>
        /// Display texts for the presets combo, one per EPresets member and in the same order.
        /// </summary>
        private static string[] PresetsList = new string[] {
            "Custom",
            "100%",
            "50%",
            "33.34%",
            "25%",
            "12.5%",
            "10%",
        };

        /// <summary>
        /// Mirrors checkEditLockDimensions; when set, width changes copy the same absolute value
        /// into the length.
        /// </summary>
        private bool m_nLockDimensions = false;
        /// <summary>
        /// Mirrors checkEditMaintainAspectRatio; when set, width changes recompute the length to
        /// keep the original proportions.
        /// </summary>
        private bool m_nMaintainAspectRatio = false;
        /// <summary>
        /// Re-entrancy guard: while true, every value-changed and checked-changed handler returns
        /// at once. This keeps control values assigned in code from cascading into further
        /// recalculation.
        /// </summary>
        private bool m_nDoBlockEvents = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        public xformModifierDownsample()
        {
            // InitializeComponent has to run first, because it creates the controls that
            // InitializeFormContent configures.
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Setup the dialog contents.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            // Events are blocked because filling and selecting the combo raises
            // SelectedIndexChanged, whose handler reads the source datamap, which is still unset
            // during construction.
            m_nDoBlockEvents = true;

            // Configure the form.
            XtraFormx.SetFixedDialogHelpProperties(this);

            // Configure user buttons.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Configure the combobox list.
            ComboBoxEditx.DisableTextEditor(comboBoxEditPresets);
            ComboBoxEditx.AddRange(comboBoxEditPresets, PresetsList);
            ComboBoxEditx.SelectIndexZero(comboBoxEditPresets);

            // Spin edits.
            SpinEditx.MaskNumericDecimal(spinEditWidth);
            SpinEditx.MaskNumericDecimal(spinEditLength);
            // The percent editors show two decimals and are limited to 0 through 100, so no
            // percentage above the original size can be entered.
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditWidthPercent, 2);
            SpinEditx.MinimumMaximum(spinEditWidthPercent, 0, 100);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLengthPercent, 2);
            SpinEditx.MinimumMaximum(spinEditLengthPercent, 0, 100);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Set Properties.
        /// </summary>
        public DownsampleDevice dlgDownsampleDevice
        {
            // Must be assigned before the form is shown; Load closes the form when this is still
            // null.
            set { m_cDownsampleDeviceSource = value; }
        }

        /// <summary>
        /// Setup and check the input and default variables.
        /// </summary>
        private void xformModifierDownsample_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // Without a device, or when Datamap.IsNullOrEmpty is true, the form closes before any
            // control is filled. The later divisions by the original width and length rely on this
            // check having passed.
            if (m_cDownsampleDeviceSource == null) { Close(); return; }
            if (Datamap.IsNullOrEmpty(m_cDownsampleDeviceSource.Datamap)) { Close(); return; }

            // Image ranges.
            SpinEditx.MinimumMaximum(spinEditWidth, 2, m_cDownsampleDeviceSource.Datamap.Width);
            // Limits the new width and length to between 2 and the original dimension. These
            // limits are set before ResetForm and SetControlsToProperties push values into the
            // editors.
            SpinEditx.MinimumMaximum(spinEditLength, 2, m_cDownsampleDeviceSource.Datamap.Length);

            // Display the original size.
            labelControlOriginalWidth.Text = Convert.ToString(m_cDownsampleDeviceSource.Datamap.Width);
            labelControlOriginalLength.Text = Convert.ToString(m_cDownsampleDeviceSource.Datamap.Length);
            labelControlOriginalSizeValue.Text = m_cDownsampleDeviceSource.Datamap.SizeInBytes.FormatMemorySize(2);
            labelControlOriginalSizeArea.Text = Area.GetAreaXString(m_cDownsampleDeviceSource.Datamap.Width).JoinWithMultiply(Area.GetAreaYString(m_cDownsampleDeviceSource.Datamap.Length));

            // Set the instance.
            ResetForm();

            // Set the properties.
            SetControlsToProperties();

            // Released only after every control holds consistent values, so no handler sees a
            // partly filled form.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Restore the normal cursor.
        /// </summary>
        private void xformModifierDownsample_Shown(object sender, EventArgs e)
        {
            // Restores the cursor that InitializeFormContent and Load set to AppStarting.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Post the properties.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Copies the working copy into the caller's device. This is the only place the source
            // is changed, so Cancel discards all edits.
            m_cDownsampleDeviceSource.Copy(m_cDownsampleDeviceLocal);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Call UE set button.
        /// </summary>
        private void simpleButtonUnreal_Click(object sender, EventArgs e)
        {
            using (xformUnrealLandscapeSizes dialog = new xformUnrealLandscapeSizes())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Check that the input values are valid.
                    if (dialog.dlgSelectedWidth > m_cDownsampleDeviceSource.Datamap.Width) { return; }
                    if (dialog.dlgSelectedLength > m_cDownsampleDeviceSource.Datamap.Length) { return; }
                    
                    // Populate the device with the user parameters.
                    m_nDoBlockEvents = true;
                    m_cDownsampleDeviceLocal.NewWidth = dialog.dlgSelectedWidth;
                    m_cDownsampleDeviceLocal.NewLength = dialog.dlgSelectedLength;

                    // SetControlsToProperties switches the preset back to Custom and shows the
                    // chosen values. The percentages and the size labels are then recomputed from
                    // them.
                    SetControlsToProperties();
                    CalculatePercentFromWidth();
                    CalculatePercentFromLength();
                    CalculateNewSize();
                    m_nDoBlockEvents = false;
                }
            }
        }

        /// <summary>
        /// Reset the properties.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Restores the working copy from the source, with the new size equal to the original
            // and the preset back to Custom.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Set the default operation.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Defaults are applied to the working copy only; the controls and the size label are
            // then refreshed from it.
            m_cDownsampleDeviceLocal.Default();
            SetControlsToProperties();
            CalculateNewSize();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Event called by index change.
        /// </summary>
        private void comboBoxEditPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the selection made in code by SelectIndexZero.
            if (m_nDoBlockEvents) { return; }

            // Every branch first enables or disables the editors, which also clears
            // m_nDoBlockEvents. The spin edit assignments that follow therefore raise
            // spinEditWidth_ValueChanged and spinEditLength_ValueChanged, and those handlers store
            // the values in the working copy and update the percentages.
            switch ((EPresets)comboBoxEditPresets.SelectedIndex)
            {
                // Custom, and any index outside the enum, re-enables manual editing and starts
                // from the original dimensions.
                case EPresets.Custom:
                default:
                {
                    SetControlsEnabledForPreset(true);

                    spinEditWidth.Value = m_cDownsampleDeviceSource.Datamap.Width;
                    spinEditLength.Value = m_cDownsampleDeviceSource.Datamap.Length;
                } break;
                case EPresets.Percent100:
                {
                    // Fixed presets disable the editors and clear the lock and aspect ratio
                    // options, so width and length are handled independently.
                    SetControlsEnabledForPreset(false);

                    spinEditWidth.Value = m_cDownsampleDeviceSource.Datamap.Width;
                    spinEditLength.Value = m_cDownsampleDeviceSource.Datamap.Length;
                } break;
                case EPresets.Percent50:
                {
                    SetControlsEnabledForPreset(false);

                    spinEditWidth.Value = (int)(m_cDownsampleDeviceSource.Datamap.Width * 0.50m);
                    spinEditLength.Value = (int)(m_cDownsampleDeviceSource.Datamap.Length * 0.50m);
                } break;
                case EPresets.Percent33:
                {
                    SetControlsEnabledForPreset(false);

                    // Fractions are truncated by the int cast: for an original width of 1000, 1000
                    // × 0.333334 = 333.334, which gives 333.
                    spinEditWidth.Value = (int)(m_cDownsampleDeviceSource.Datamap.Width * 0.333334m);
                    spinEditLength.Value = (int)(m_cDownsampleDeviceSource.Datamap.Length * 0.333334m);
                } break;
                case EPresets.Percent25:
                {
                    SetControlsEnabledForPreset(false);

                    spinEditWidth.Value = (int)(m_cDownsampleDeviceSource.Datamap.Width * 0.25m);
                    spinEditLength.Value = (int)(m_cDownsampleDeviceSource.Datamap.Length * 0.25m);
                } break;
                case EPresets.Percent12p5:
                {
                    SetControlsEnabledForPreset(false);

                    spinEditWidth.Value = (int)(m_cDownsampleDeviceSource.Datamap.Width * 0.125m);
                    spinEditLength.Value = (int)(m_cDownsampleDeviceSource.Datamap.Length * 0.125m);
                } break;
                case EPresets.Percent10:
                {
                    SetControlsEnabledForPreset(false);

                    spinEditWidth.Value = (int)(m_cDownsampleDeviceSource.Datamap.Width * 0.10m);
                    spinEditLength.Value = (int)(m_cDownsampleDeviceSource.Datamap.Length * 0.10m);
                } break;
            }

            CalculateNewSize();
        }

        #region Width

        /// <summary>
        /// Resize event.
        /// </summary>
        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            // Blocks events so the length and percent assignments below do not run their own
            // handlers.
            m_nDoBlockEvents = true;

            CalculatePercentFromWidth();
            m_cDownsampleDeviceLocal.NewWidth = (int)spinEditWidth.Value;

            // Lock and aspect ratio disable each other's checkbox, so normally only one of the two
            // branches below runs.
            if (m_nLockDimensions)
            {
                // Lock copies the absolute width, not the percentage. With a 2000 by 1000
                // original, a width of 800 gives a length of 800 and a length percentage of 80.
                spinEditLength.Value = spinEditWidth.Value;
                CalculatePercentFromLength();
                m_cDownsampleDeviceLocal.NewLength = (int)spinEditLength.Value;
            }

            if (m_nMaintainAspectRatio)
            {
                // The length follows the width ratio: with a 2000 by 1000 original and a new width
                // of 500, 1000 × 0.25 gives 250.
                spinEditLength.Value = MaintainAspectRatio();
                CalculatePercentFromLength();
                m_cDownsampleDeviceLocal.NewLength = (int)spinEditLength.Value;
            }

            CalculateNewSize();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Resize percent event.
        /// </summary>
        private void spinEditWidthPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // The width is recomputed from the percentage and truncated, so 33.33% of 1024 gives
            // 341.
            CalculateWidthFromPercent();
            m_cDownsampleDeviceLocal.NewWidth = (int)spinEditWidth.Value;

            if (m_nLockDimensions)
            {
                spinEditLength.Value = spinEditWidth.Value;
                // The length percentage is copied from the width percentage directly, while the
                // length itself is set to the same absolute value as the width.
                spinEditLengthPercent.Value = spinEditWidthPercent.Value;
                m_cDownsampleDeviceLocal.NewLength = (int)spinEditLength.Value;
            }

            if (m_nMaintainAspectRatio)
            {
                // Both percentages become equal, and the length is recomputed from the percentage.
                // It is truncated as in CalculateLengthFromPercent rather than rounded as in
                // MaintainAspectRatio.
                spinEditLengthPercent.Value = spinEditWidthPercent.Value;
                CalculateLengthFromPercent();
                m_cDownsampleDeviceLocal.NewLength = (int)spinEditLength.Value;
            }

            CalculateNewSize();
            m_nDoBlockEvents = false;
        }

        #endregion

        #region Length

        /// <summary>
        /// Resize event.
        /// </summary>
        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            // Length edits never change the width. While lock or aspect ratio is on, the length
            // editors are disabled and the width drives the length.
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDownsampleDeviceLocal.NewLength = (int)spinEditLength.Value;
            CalculatePercentFromLength();
            CalculateNewSize();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Resize percent event.
        /// </summary>
        private void spinEditLengthPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            CalculateLengthFromPercent();
            m_cDownsampleDeviceLocal.NewLength = (int)spinEditLength.Value;
            CalculateNewSize();
            m_nDoBlockEvents = false;
        }

        #endregion

        #region Misc

        /// <summary>
        /// Lock form control fields event.
        /// </summary>
        private void checkEditLockDimensions_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            // Unchecking re-enables the length editors and the aspect ratio option. Checking
            // disables them, since the length is then driven by the width.
            if (checkEditLockDimensions.Checked == false)
            {
                m_nLockDimensions = false;

                spinEditLength.Enabled = true;
                spinEditLengthPercent.Enabled = true;
                checkEditMaintainAspectRatio.Enabled = true;
            }
            else
            {
                m_nLockDimensions = true;

                // Runs with events unblocked, so spinEditLength_ValueChanged stores the copied
                // length in the working copy and updates its percentage.
                spinEditLength.Value = spinEditWidth.Value;

                spinEditLength.Enabled = false;
                spinEditLengthPercent.Enabled = false;
                checkEditMaintainAspectRatio.Enabled = false;
            }
            CalculateNewSize();
        }

        /// <summary>
        /// Maintain aspect ratio event.
        /// </summary>
        private void checkEditMaintainAspectRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            if (checkEditMaintainAspectRatio.Checked == false)
            {
                m_nMaintainAspectRatio = false;

                spinEditLength.Enabled = true;
                spinEditLengthPercent.Enabled = true;
                checkEditLockDimensions.Enabled = true;
            }
            else
            {
                // Checking does not recompute the length; the length follows the width only on the
                // next change of the width or width percentage.
                m_nMaintainAspectRatio = true;

                spinEditLength.Enabled = false;
                spinEditLengthPercent.Enabled = false;
                checkEditLockDimensions.Enabled = false;
            }
            CalculateNewSize();
        }
        #endregion

        #region HelpResquested

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each HelpRequested handler in this region shows a popup at the cursor with the
            // matching text from the resources.
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void simpleButtonUnreal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonUnreal, Resources.zForm_ContextHelp_UEDialog, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void comboBoxEditPresets_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditPresets, Resources.zFormModifierResample_ContextHelp_Presets, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWidth, Resources.zFormModifierResample_ContextHelp_WidthNew, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void spinEditWidthPercent_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWidthPercent, Resources.zFormModifierResample_ContextHelp_WidthPercent, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLength, Resources.zFormModifierResample_ContextHelp_LengthNew, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void spinEditLengthPercent_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLengthPercent, Resources.zFormModifierResample_ContextHelp_LengthPercent, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void checkEditLockDimensions_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditLockDimensions, Resources.zFormModifierResample_ContextHelp_LockDimensions, Cursor.Position);
        }

        /// <summary>
        /// Dialog Help.
        /// </summary>
        private void checkEditMaintainAspectRatio_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditMaintainAspectRatio, Resources.zFormModifierResample_ContextHelp_MaintainAspectRatio, Cursor.Position);
        }
        #endregion

        /// <summary>
        /// Reset the form.
        /// </summary>
        private void ResetForm()
        {
            // Copy the local instance from the source.
            m_cDownsampleDeviceLocal.Copy(m_cDownsampleDeviceSource);

            // Max the new size to the original with no downsampling.
            m_cDownsampleDeviceLocal.NewWidth = m_cDownsampleDeviceSource.Datamap.Width;
            // After copying, the new size is set to the full original dimensions, so a reset
            // starts at 100% with no downsampling.
            m_cDownsampleDeviceLocal.NewLength = m_cDownsampleDeviceSource.Datamap.Length;

            // Calculate the new size in memory.
            CalculateNewSize();
        }

        /// <summary>
        /// Set the controls to the instance.
        /// </summary>
        private void SetControlsToProperties()
        {
            // Fixed presets leave the editors disabled. They are re-enabled here because selecting
            // Custom below runs with events blocked, so the preset handler will not do it.
            if (comboBoxEditPresets.SelectedIndex != (int)EPresets.Custom) { SetControlsEnabledForPreset(true); }
            // Set after the call above, because SetControlsEnabledForPreset clears the flag on
            // exit.
            m_nDoBlockEvents = true;
            ComboBoxEditx.SelectIndexZero(comboBoxEditPresets);
            spinEditWidth.Value = m_cDownsampleDeviceLocal.NewWidth;
            spinEditLength.Value = m_cDownsampleDeviceLocal.NewLength;
            CalculatePercentFromWidth();
            CalculatePercentFromLength();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Calculate percent from width.
        /// </summary>
        private void CalculatePercentFromWidth()
        {
            // Decimal division of the editor value by the original width, so 512 of 1024 gives 50.
            spinEditWidthPercent.Value = (spinEditWidth.Value / m_cDownsampleDeviceSource.Datamap.Width) * 100.0m;
        }

        /// <summary>
        /// Calculate percent from length.
        /// </summary>
        private void CalculatePercentFromLength()
        {
            spinEditLengthPercent.Value = (spinEditLength.Value / m_cDownsampleDeviceSource.Datamap.Length) * 100.0m;
        }

        /// <summary>
        /// Calculate width from percent.
        /// </summary>
        private void CalculateWidthFromPercent()
        {
            // The int cast truncates toward zero: 12.5% of 1000 gives 125, and 33.33% of 1000
            // gives 333.
            spinEditWidth.Value = (int)(m_cDownsampleDeviceSource.Datamap.Width * (spinEditWidthPercent.Value / 100.0m));
        }

        /// <summary>
        /// Calculate length from percent.
        /// </summary>
        private void CalculateLengthFromPercent()
        {
            spinEditLength.Value = (int)(m_cDownsampleDeviceSource.Datamap.Length * (spinEditLengthPercent.Value / 100.0m));
        }

        /// <summary>
        /// Calculate the new image size in memory.
        /// </summary>
        private void CalculateNewSize()
        {
            // Counts four bytes per width-by-length cell from the working copy, not the editors.
            // The product is taken in long because large sizes overflow int: 32768 × 32768 × 4 =
            // 4,294,967,296.
            labelControlNewSizeValue.Text = (((long)m_cDownsampleDeviceLocal.NewWidth * (long)m_cDownsampleDeviceLocal.NewLength) * 4L).FormatMemorySize(2);
            labelControlNewSizeArea.Text = Area.GetAreaXString(m_cDownsampleDeviceLocal.NewWidth).JoinWithMultiply(Area.GetAreaYString(m_cDownsampleDeviceLocal.NewLength));
        }

        /// <summary>
        /// Maintain aspect ratio.
        /// </summary>
        private int MaintainAspectRatio()
        {
            // Scales the original length by the ratio of new to original width in double and
            // rounds through Numberx.ToIntRound. For example, 1000 × (500 / 2000) gives 250.
            return Numberx.ToIntRound(m_cDownsampleDeviceSource.Datamap.Length * ((double)m_cDownsampleDeviceLocal.NewWidth / (double)m_cDownsampleDeviceSource.Datamap.Width));
        }

        /// <summary>
        /// Set the controls enable, reset to false if disabled.
        /// </summary>
        private void SetControlsEnabledForPreset(bool nEnabled)
        {
            // Blocks events while Checked is changed below, so the checkbox handlers do not
            // re-enable the length editors. The flag is cleared on exit whatever its value was on
            // entry.
            m_nDoBlockEvents = true;
            spinEditWidth.Enabled = nEnabled;
            spinEditWidthPercent.Enabled = nEnabled;
            spinEditLength.Enabled = nEnabled;
            spinEditLengthPercent.Enabled = nEnabled;
            checkEditLockDimensions.Enabled = nEnabled;
            checkEditMaintainAspectRatio.Enabled = nEnabled;
            if (nEnabled == false)
            {
                // Disabling also drops both link options, so a fixed preset always sizes width and
                // length independently.
                m_nLockDimensions = false;
                m_nMaintainAspectRatio = false;
                checkEditLockDimensions.Checked = false;
                checkEditMaintainAspectRatio.Checked = false;
            }
            // The Unreal size picker is available only while manual editing is enabled.
            simpleButtonUnreal.Enabled = nEnabled;
            m_nDoBlockEvents = false;
        }
    }
}
