/*
 * Handles every control event of the gradient noisemap editor form and keeps the controls, the
 * form's local device object m_cDeviceGeneratorNoisemapLocal and the preview in step. A user edit
 * writes one value into the device: generator values go to Noisemap.NoiseGenerator and map-level
 * values such as offsets, layout, output and warp settings go to Noisemap. BuildNoisemap then
 * regenerates the preview. Trackbars and spin edits come in pairs that copy their value to each
 * other. The shared flag m_nDoBlockEvents makes handlers return while code is changing controls.
 * The reset, default and preset handlers replace many properties at once, push them into the
 * controls with SetControlsToProperties and then rebuild once.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Devices.Generators;
using QUAMERA.HMES.Noise.Generator;
using static QUAMERA.HMES.Noise.Generator.Warp;
using static QUAMERA.HMES.Noise.Generator.Gradient;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    internal partial class xformNoisemapGradient : XtraForm
    {
        //
        // EVENT HANDLERS
        //

        #region Event Handlers

        // ToolStrip

        /// <summary>
        /// Reset the form to its initial state.
        /// Such that it is like just loading an existing device.
        /// </summary>
        private void toolStripButtonNoisemapReset_Click(object nSender, EventArgs nEventArgs)
        {
            // Set before ResetForm so that control values changed while resetting and in
            // SetControlsToProperties make their own handlers return early. Without it, each of
            // those changes would write back into the device and rebuild, and BuildNoisemap below
            // would be one of many rebuilds.
            m_nDoBlockEvents = true;

            ResetForm();
            // Controls are filled from the device's properties only after ResetForm has run, so
            // the displayed values match the state that BuildNoisemap is about to render.
            SetControlsToProperties();
            BuildNoisemap();

            // Cleared to false whatever its earlier value was, so user edits are handled again
            // once the reset has finished.
            m_nDoBlockEvents = false;
        }

        // Reset the form and the generator preset to their defaults.
        private void toolStripButtonNoisemapDefault_Click(object nSender, System.EventArgs nEventArgs)
        {
            // The flag also covers the preset combo box: when its index is set below, its handler
            // returns at the first check. The default preset is then applied by the direct
            // SelectDefault call instead.
            m_nDoBlockEvents = true;

            ResetTitle();
            // Casting EPreset to an index requires the combo box items to be in the same order as
            // the EPreset members. Unlike the preset handler, this button sets the title before it
            // changes the properties.
            comboBoxEditGeneratorPresets.SelectedIndex = (int)EPreset.Default;

            // Called directly because the combo box handler for this index is blocked. The
            // controls and the preview are then refreshed from the defaults in the same order as
            // the reset button.
            SelectDefault();
            SetControlsToProperties();
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Presets

        /// <summary>
        /// Presets are Generator kitbashes and some init property values to make those generators.
        /// </summary>
        private void comboBoxEditGeneratorPresets_SelectedIndexChanged(object nSender, EventArgs nEventArgs)
        {
            // Returns when the index was set by code, as the Default toolbar button does, so the
            // preset is not applied a second time.
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Set before the properties change so that SetControlsToProperties, which moves many
            // controls, does not start one handler and one rebuild per control.
            m_nDoBlockEvents = true;

            // Casting the selected index to EPreset requires the item order to match the enum. An
            // index that matches no case, such as -1, leaves the properties unchanged, but the
            // controls, the preview and the title are still refreshed after the switch.
            switch ((EPreset)comboBoxEditGeneratorPresets.SelectedIndex)
            {
                case EPreset.Default:
                {
                    // Reset to base values before a new preset runs.
                    SelectDefault();
                    break;
                }
                    
                case EPreset.Basic:
                {
                    // Each preset passes all 23 values by position and names none of them, so
                    // their order must match the parameter order of SetProperties. A preset
                    // therefore overwrites every one of these properties, including those equal to
                    // the defaults. All presets share the first four values, a 0 in the twentieth
                    // place and Quintic interpolation.
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0,
                                                                  0,
                                                                  0,
                                                                  true,
                                                                  EGradientType.Type1Derivative,
                                                                  600,
                                                                  0,
                                                                  8,
                                                                  40,
                                                                  1,
                                                                  180,
                                                                  30,
                                                                  494,
                                                                  EGradientAbsModifier.None,
                                                                  false,
                                                                  false,
                                                                  1,
                                                                  0,
                                                                  false,
                                                                  0,
                                                                  EInterpolationType.Quintic,
                                                                  0,
                                                                  0);
                    // The colorset is chosen after the generator properties. Earth is used by
                    // every preset in this switch except Lava.
                    SelectColorset(Colorset.EName.Earth, true);
                    break;
                }
                    
                // Uses the same gradient type and abs modifier as Basic. Only the numbers and the
                // first boolean after the modifier differ.
                case EPreset.Plaster:
                {
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0,
                                                                  0,
                                                                  0,
                                                                  true,
                                                                  EGradientType.Type1Derivative,
                                                                  800,
                                                                  0,
                                                                  8,
                                                                  50,
                                                                  2,
                                                                  180,
                                                                  28,
                                                                  492,
                                                                  EGradientAbsModifier.None,
                                                                  true,
                                                                  false,
                                                                  1,
                                                                  0,
                                                                  false,
                                                                  0,
                                                                  EInterpolationType.Quintic,
                                                                  0,
                                                                  0);
                    SelectColorset(Colorset.EName.Earth, true);
                    break;
                }
                    
                // Differs from Basic in its Type2AbsPost modifier and its true second boolean
                // after the modifier, along with its numbers.
                case EPreset.ErodedRivers:
                {
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0,
                                                                  0,
                                                                  0,
                                                                  true,
                                                                  EGradientType.Type1Derivative,
                                                                  700,
                                                                  0,
                                                                  12,
                                                                  50,
                                                                  1,
                                                                  180,
                                                                  58,
                                                                  373,
                                                                  EGradientAbsModifier.Type2AbsPost,
                                                                  false,
                                                                  true,
                                                                  1,
                                                                  0,
                                                                  false,
                                                                  0,
                                                                  EInterpolationType.Quintic,
                                                                  0,
                                                                  0);
                    SelectColorset(Colorset.EName.Earth, true);
                    break;
                }
                    
                // The only preset that uses the Type2Glacial gradient type. It pairs that type
                // with the Type4OneMinusAbsPost modifier.
                case EPreset.RidgedVolcanos:
                {
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0,
                                                                  0,
                                                                  0,
                                                                  true,
                                                                  EGradientType.Type2Glacial,
                                                                  500,
                                                                  220,
                                                                  10,
                                                                  40,
                                                                  1,
                                                                  180,
                                                                  43,
                                                                  303,
                                                                  EGradientAbsModifier.Type4OneMinusAbsPost,
                                                                  false,
                                                                  false,
                                                                  1,
                                                                  200,
                                                                  false,
                                                                  0,
                                                                  EInterpolationType.Quintic,
                                                                  0,
                                                                  0);
                    SelectColorset(Colorset.EName.Earth, true);
                    break;
                }

                // The first Type3Bumpy preset in the switch. It shares its type with Lava,
                // Folding, RoughMountains and WhiteWebbing, and it keeps the None modifier.
                case EPreset.LumpLand:
                {
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0,
                                                                  0,
                                                                  0,
                                                                  true,
                                                                  EGradientType.Type3Bumpy,
                                                                  600,
                                                                  520,
                                                                  12,
                                                                  55,
                                                                  1,
                                                                  180,
                                                                  38,
                                                                  374,
                                                                  EGradientAbsModifier.None,
                                                                  false,
                                                                  false,
                                                                  40,
                                                                  0,
                                                                  false,
                                                                  0,
                                                                  EInterpolationType.Quintic,
                                                                  0,
                                                                  0);
                    SelectColorset(Colorset.EName.Earth, true);
                    break;
                }
            
                // Shares most of LumpLand's values but uses the Type1AbsPre modifier and a nonzero
                // value after the 40.
                case EPreset.Lava:
                {
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0,
                                                                  0,
                                                                  0,
                                                                  true,
                                                                  EGradientType.Type3Bumpy,
                                                                  600,
                                                                  520,
                                                                  8,
                                                                  50,
                                                                  1,
                                                                  180,
                                                                  54,
                                                                  375,
                                                                  EGradientAbsModifier.Type1AbsPre,
                                                                  false,
                                                                  false,
                                                                  40,
                                                                  150,
                                                                  false,
                                                                  0,
                                                                  EInterpolationType.Quintic,
                                                                  0,
                                                                  0);
                    // The only preset in the switch that selects the Lava colorset instead of
                    // Earth.
                    SelectColorset(Colorset.EName.Lava, true);
                    break;
                }
                    
                // Sets both booleans after the Type2AbsPost modifier to true. Basic, Plaster and
                // ErodedRivers each set only one or none of them.
                case EPreset.Folding:
                {
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0,
                                                                  0,
                                                                  0,
                                                                  true,
                                                                  EGradientType.Type3Bumpy,
                                                                  800,
                                                                  0,
                                                                  10,
                                                                  50,
                                                                  1,
                                                                  180,
                                                                  46,
                                                                  374,
                                                                  EGradientAbsModifier.Type2AbsPost,
                                                                  true,
                                                                  true,
                                                                  1,
                                                                  140,
                                                                  false,
                                                                  0,
                                                                  EInterpolationType.Quintic,
                                                                  0,
                                                                  0);
                    SelectColorset(Colorset.EName.Earth, true);
                    break;
                }

                // The only preset with true in the nineteenth place and nonzero values in the last
                // two places. Every other preset passes 0, 0 there.
                case EPreset.RoughMountains:
                {
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(0,
                                                                  0,
                                                                  0,
                                                                  true,
                                                                  EGradientType.Type3Bumpy,
                                                                  1000,
                                                                  1000,
                                                                  16,
                                                                  50,
                                                                  4,
                                                                  215,
                                                                  24,
                                                                  505,
                                                                  EGradientAbsModifier.None,
                                                                  true,
                                                                  true,
                                                                  1,
                                                                  0,
                                                                  true,
                                                                  0,
                                                                  EInterpolationType.Quintic,
                                                                  200,
                                                                  100);
                    SelectColorset(Colorset.EName.Earth, true);
                    break;
                }

                // The argument list starts on the next line, but the positional order is the same
                // as in the other presets.
                case EPreset.WhiteWebbing:
                {
                    m_cDeviceGeneratorNoisemapLocal.SetProperties(
                                                                  0,
                                                                  0,
                                                                  0,
                                                                  true,
                                                                  EGradientType.Type3Bumpy,
                                                                  1000,
                                                                  285,
                                                                  10,
                                                                  50,
                                                                  1,
                                                                  180,
                                                                  66,
                                                                  128,
                                                                  EGradientAbsModifier.Type4OneMinusAbsPost,
                                                                  false,
                                                                  false,
                                                                  100,
                                                                  200,
                                                                  false,
                                                                  0,
                                                                  EInterpolationType.Quintic,
                                                                  0,
                                                                  0);
                    SelectColorset(Colorset.EName.Earth, true);
                    break;
                }
            }

            // Runs after the switch so every control shows the values the preset wrote, including
            // those it left unchanged. Because the flag is set, none of those control updates
            // re-enter their handlers.
            SetControlsToProperties();
            BuildNoisemap();

            // The title is reset after the rebuild here, while the Default toolbar button resets
            // it before changing properties.
            ResetTitle();

            // Cleared only after the controls, the preview and the title are updated, so later
            // user edits are handled normally.
            m_nDoBlockEvents = false;
        }

        // Fractal Noisefield Generator Type 000

        private void spinEditGeneratorNoisefieldOffsetX_ValueChanged(object nSender, System.EventArgs nEventArgs)
        {
            // Returns while another handler or a reset is setting controls by code, so a value
            // that is already in the device is not written and rebuilt a second time.
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Set although no partner control changes here. If rebuilding raises control events,
            // their handlers return at the flag.
            m_nDoBlockEvents = true;

            // The spin edit's decimal Value is truncated by the int cast, so 12.7 becomes 12. A
            // value outside the int range would throw OverflowException.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;

            // Each offset change regenerates the whole noisemap once.
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditGeneratorNoisefieldOffsetY_ValueChanged(object nSender, System.EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Same pattern as OffsetX but for the Y axis. The two offsets are stored and rebuilt
            // independently.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged(object nSender, System.EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Only the offset increment is changed by this call. No device property is written and
            // the noisemap is not rebuilt here.
            SetNoisefieldOffsetXYIncrement();
        }

        private void simpleButtonGeneratorNoisefieldOffsetXYZero_Click(object nSender, System.EventArgs nEventArgs)
        {
            // This handler has no flag check. It sets the flag so that the two spin edit
            // assignments below do not each write the device and rebuild.
            m_nDoBlockEvents = true;

            // The controls are zeroed first while the flag is set, then the device is set
            // directly. Both end at 0 with a single rebuild instead of one per spin edit.
            spinEditGeneratorNoisefieldOffsetX.Value = 0;
            spinEditGeneratorNoisefieldOffsetY.Value = 0;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = 0;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = 0;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Fractal Noisefield Generator Type 001

        private void spinEditGeneratorSeed_ValueChanged(object nSender, System.EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The seed is truncated from the spin edit's decimal value. A new seed changes the
            // whole noise field, so the map is rebuilt.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonGeneratorRandomSeed_Click(object nSender, System.EventArgs nEventArgs)
        {
            m_nDoBlockEvents = true;

            // The device seed is written first and the spin edit copies it back, so both hold the
            // same number. The spin edit's own handler returns at the flag.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = m_randomSeed.Next();
            spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void checkEditGeneratorReseed_CheckedChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // No flag is set because no other control is changed here. The checkbox state is
            // stored as it is and the map is rebuilt.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;
            BuildNoisemap();
        }

        // Fractal Noisefield Generator Type 003

        private void comboBoxEditGeneratorType_SelectedIndexChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Casting the index to EGradientType requires the combo box items to follow the enum's
            // order.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.GradientType = (EGradientType)comboBoxEditGeneratorType.SelectedIndex;

            BuildNoisemap();
            // Called after the new type is stored, so anything it reads from the device reflects
            // the change. The other handlers that call it, for the derivative checkboxes, use the
            // same order.
            SetStateDampenDisplace();
        }

        // Fractal Noisefield Generator Type 010

        private void trackBarControlSize_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The trackbar value goes both into the device and into the paired spin edit. The flag
            // stops that spin edit's ValueChanged handler from writing the same value and
            // rebuilding again.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = trackBarControlSize.Value;
            spinEditSize.Value = trackBarControlSize.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditSize_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // This is the mirror of the trackbar handler. The decimal value is truncated once
            // here, and the same int goes into the device and into the trackbar, so all three
            // agree.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;
            trackBarControlSize.Value = (int)spinEditSize.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Fractal Noisefield Generator Type 101

        private void trackBarControlHeightfieldNoisefieldLayout_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;
            
            // Layout is stored on the Noisemap itself, not on its NoiseGenerator, unlike Size,
            // Detail and Roughness.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = trackBarControlHeightfieldNoisefieldLayout.Value;
            spinEditHeightfieldNoisefieldLayout.Value = trackBarControlHeightfieldNoisefieldLayout.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }
        
        private void spinEditHeightfieldNoisefieldLayout_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Same two-way copy as the Size pair: the spin edit's int value goes to the Noisemap
            // and to the trackbar under one flag, with one rebuild.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
            trackBarControlHeightfieldNoisefieldLayout.Value = (int)spinEditHeightfieldNoisefieldLayout.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Fractal Noisefield Generator Type 010

        private void trackBarControlHeightfieldDetail_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Detail is a generator property. The trackbar and the spin edit are kept equal
            // through the same guarded two-way copy.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = trackBarControlHeightfieldDetail.Value;
            spinEditHeightfieldDetail.Value = trackBarControlHeightfieldDetail.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditHeightfieldDetail_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The truncated spin value is stored and also sent to the trackbar. The trackbar's
            // handler returns at the flag, so only this rebuild runs.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int)spinEditHeightfieldDetail.Value;
            trackBarControlHeightfieldDetail.Value = (int)spinEditHeightfieldDetail.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlHeightfieldRoughness_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Roughness follows the same pattern: device first, then the partner control, then one
            // rebuild.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = trackBarControlHeightfieldRoughness.Value;
            spinEditHeightfieldRoughness.Value = trackBarControlHeightfieldRoughness.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditHeightfieldRoughness_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Same guarded copy from the spin edit to the device and the trackbar, and a single
            // rebuild.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int)spinEditHeightfieldRoughness.Value;
            trackBarControlHeightfieldRoughness.Value = (int)spinEditHeightfieldRoughness.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }


        // Fractal Noisefield Generator Type 011

        private void trackBarControlHeightfieldShape_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Shape counts from 1 and the image combo box index counts from 0, so the index is the
            // trackbar value minus one. For example, trackbar value 1 selects index 0 and value 4
            // selects index 3.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;
            imageComboBoxEditHeightfieldShape.SelectedIndex = trackBarControlHeightfieldShape.Value - 1;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Shape starts at 1, so 1 is added to the image combo box index, whose lowest value is 0.
        private void imageComboBoxEditHeightfieldShape_SelectedIndexChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;
            // The trackbar receives the same one-based value as the device, so the three stay
            // consistent after a combo box change.
            trackBarControlHeightfieldShape.Value = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Fractal Noisefield Generator Type 100

        private void trackBarControlHeightfieldDensity_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Density uses the same guarded trackbar and spin edit pairing as the other generator
            // values.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = trackBarControlHeightfieldDensity.Value;
            spinEditHeightfieldDensity.Value = trackBarControlHeightfieldDensity.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditHeightfieldDensity_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The truncated spin value is stored on the generator and copied to the trackbar
            // before the single rebuild.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int)spinEditHeightfieldDensity.Value;
            trackBarControlHeightfieldDensity.Value = (int)spinEditHeightfieldDensity.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Fractal Noisefield Generator Type 101

        private void trackBarControlHeightfieldOutputGain_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // OutputGain is a Noisemap property, not a generator property, and uses the same
            // pairing.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = trackBarControlHeightfieldOutputGain.Value;
            spinEditHeightfieldOutputGain.Value = trackBarControlHeightfieldOutputGain.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditHeightfieldOutputGain_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Same guarded copy from the spin edit to the Noisemap and the trackbar.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)spinEditHeightfieldOutputGain.Value;
            trackBarControlHeightfieldOutputGain.Value = (int)spinEditHeightfieldOutputGain.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlHeightfieldOutputOffset_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // OutputOffset is also stored on the Noisemap. Each change rebuilds once.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;
            spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditHeightfieldOutputOffset_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The spin value is truncated and written to both the Noisemap and the trackbar under
            // the flag.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
            trackBarControlHeightfieldOutputOffset.Value = (int)spinEditHeightfieldOutputOffset.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Fractal Noisefield Modifier Type 000

        private void comboBoxEditModifiersAbsModifier_SelectedIndexChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Casting the index to EGradientAbsModifier requires the combo box items to follow the
            // enum's order. No partner control exists, so no flag is set.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.AbsModifier = (EGradientAbsModifier)comboBoxEditModifiersAbsModifier.SelectedIndex;
            BuildNoisemap();
        }

        // Fractal Noisefield Modifier Type 001

        private void checkEditModifiersAddDerivativeX_CheckedChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // The checkbox state is stored directly. After the rebuild, SetStateDampenDisplace
            // runs so it sees the new derivative setting.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoAddDerivativeX = checkEditModifiersAddDerivativeX.Checked;
            BuildNoisemap();
            SetStateDampenDisplace();
        }

        // Fractal Noisefield Modifier Type 010

        private void checkEditModifiersAddDerivativeY_CheckedChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Same as the X derivative handler but for Y. Both feed the same
            // SetStateDampenDisplace call after rebuilding.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoAddDerivativeY = checkEditModifiersAddDerivativeY.Checked;
            BuildNoisemap();
            SetStateDampenDisplace();
        }

        // Fractal Noisefield Modifier Type 011

        private void trackBarControlModifiersDampen_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Dampen uses the usual guarded pairing of trackbar and spin edit.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Dampen = trackBarControlModifiersDampen.Value;
            spinEditModifiersDampen.Value = trackBarControlModifiersDampen.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditModifiersDampen_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The truncated spin value is stored and copied to the trackbar before one rebuild.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Dampen = (int)spinEditModifiersDampen.Value;
            trackBarControlModifiersDampen.Value = (int)spinEditModifiersDampen.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Fractal Noisefield Modifier Type 100

        private void trackBarControlModifiersDisplace_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The Displace controls write the generator's Warp property. This is separate from the
            // Noisemap-level warp settings (IsWarpEnable, WarpSeed, WarpFrequency, WarpGain and
            // WarpInterpolationType) handled below.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Warp = trackBarControlModifiersDisplace.Value;
            spinEditModifiersDisplace.Value = trackBarControlModifiersDisplace.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditModifiersDisplace_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Same mapping from the spin edit: the value goes to NoiseGenerator.Warp and the
            // trackbar is kept equal.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Warp = (int)spinEditModifiersDisplace.Value;
            trackBarControlModifiersDisplace.Value = (int)spinEditModifiersDisplace.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Noisemap Warp Type 001

        private void checkEditWarpEnable_CheckedChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;
            
            // Only this checkbox changes. The flag is still set around the store and the rebuild,
            // so any control event raised during them returns early.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Noisemap Warp Type 011

        private void spinEditWarpSeed_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // WarpSeed is separate from the generator Seed, so changing it rebuilds with new
            // warping but the same base noise.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)spinEditWarpSeed.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonWarpSeedRandom_Click(object nSender, EventArgs nEventArgs)
        {
            m_nDoBlockEvents = true;

            // Draws from the same m_randomSeed as the generator seed button. The device is written
            // first and the spin edit copies it back under the flag.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = m_randomSeed.Next();
            spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Noisemap Warp Type 100

        private void comboBoxEditWarpInterpolateType_SelectedIndexChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Casting the index to EInterpolationType requires the combo box items to follow that
            // enum's order.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (EInterpolationType)comboBoxEditWarpInterpolateType.SelectedIndex;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }
        
        // Noisemap Warp Type 101

        private void trackBarControlWarpFrequency_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // WarpFrequency is a Noisemap setting and uses the guarded trackbar and spin edit
            // pairing.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = trackBarControlWarpFrequency.Value;
            spinEditWarpFrequency.Value = trackBarControlWarpFrequency.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditWarpFrequency_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The truncated spin value goes to the Noisemap and to the trackbar, with one rebuild.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)spinEditWarpFrequency.Value;
            trackBarControlWarpFrequency.Value = (int)spinEditWarpFrequency.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Noisemap Warp Type 110

        private void trackBarControlWarpGain_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // WarpGain follows the same pattern: device first, then the partner control, then one
            // rebuild.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = trackBarControlWarpGain.Value;
            spinEditWarpGain.Value = trackBarControlWarpGain.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditWarpGain_ValueChanged(object nSender, EventArgs nEventArgs)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // Same guarded copy from the spin edit to the Noisemap and the trackbar.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)spinEditWarpGain.Value;
            trackBarControlWarpGain.Value = (int)spinEditWarpGain.Value;

            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        // Dialog

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a resource string as a popup at the current cursor position,
            // tied to its control. Help handlers change no device values and never rebuild.
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
        }

        // Project

        private void comboBoxEditGeneratorPresets_HelpRequested(object nSender, HelpEventArgs nHelpEventArgs)
        {
            Help.ShowPopup(comboBoxEditGeneratorPresets, Resources.zFormGeneratorNoisemap_ContextHelp_Preset, Cursor.Position);
        }

        // Fractal Noisefield Generator Type 000

        private void spinEditGeneratorNoisefieldOffsetX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGeneratorNoisefieldOffsetX, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetX, Cursor.Position);
        }

        private void spinEditGeneratorNoisefieldOffsetY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGeneratorNoisefieldOffsetY, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetY, Cursor.Position);
        }

        private void checkEditGeneratorNoisefieldOffsetXY10_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The text for the increment checkbox comes from its own resource, separate from the
            // text for the X and Y offsets.
            Help.ShowPopup(checkEditGeneratorNoisefieldOffsetXY10, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYx10, Cursor.Position);
        }

        private void simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonGeneratorNoisefieldOffsetXYZero, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYZero, Cursor.Position);
        }

        // Fractal Noisefield Generator Type 001

        private void spinEditGeneratorSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGeneratorSeed, Resources.zFormGeneratorNoisemap_ContextHelp_Seed, Cursor.Position);
        }

        private void simpleButtonGeneratorRandomSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonGeneratorRandomSeed, Resources.zFormGeneratorNoisemap_ContextHelp_SeedRandom, Cursor.Position);
        }

        private void checkEditGeneratorReseed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditGeneratorReseed, Resources.zFormGeneratorNoisemap_ContextHelp_Reseed, Cursor.Position);
        }

        // Fractal Noisefield Generator Type 003

        private void comboBoxEditGeneratorType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditGeneratorType, Resources.zFormGeneratorNoisemap_ContextHelp_Type, Cursor.Position);
        }

        // Fractal Noisefield Generator Type 010

        private void trackBarControlSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The Size trackbar and spin edit show the same resource text, as they edit one value.
            Help.ShowPopup(trackBarControlSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
        }

        private void spinEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Same text as the Size trackbar, so the paired controls explain the value the same
            // way.
            Help.ShowPopup(spinEditSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
        }

        // Fractal Noisefield Generator Type 101

        private void trackBarControlHeightfieldNoisefieldLayout_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The Layout pair likewise shares one resource string for its trackbar and spin edit.
            Help.ShowPopup(trackBarControlHeightfieldNoisefieldLayout, Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
        }

        private void spinEditHeightfieldNoisefieldLayout_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldNoisefieldLayout, Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
        }


        #endregion
    }
}
