/*
 * Event handlers for a form that edits a ridged-noise heightmap generator. Most handlers copy one
 * control's value into the local device copy, either on its Noisemap or on its
 * Noisemap.NoiseGenerator. They then call BuildNoisemap so the preview matches the new setting.
 * The m_nDoBlockEvents flag is shared by all the value handlers. It is raised before a handler
 * writes to other controls, so their ValueChanged handlers return at once instead of writing back
 * and rebuilding again. Presets replace the whole parameter set in one call, push it back into the
 * controls, rebuild, and reset the title. The HelpRequested handlers only show popup text at the
 * cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.Noise;
using QUAMERA.HMES.Noise.Generator;
using static QUAMERA.HMES.Noise.Generator.Ridged;
using static QUAMERA.HMES.Noise.Generator.Warp;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Devices.Generators;

using QUAMERA.HMES.Devices.Generators.Noisemap;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
	internal partial class xformNoisemapRidged : DevExpress.XtraEditors.XtraForm
	{
		#region Event-handling Methods
		/// <summary>
		/// Applies a preset chosen from the combo box, casting the selected index directly to
		/// EPreset. The combo's item order must therefore match the enum's order. An index with no
		/// matching case, such as -1 when nothing is selected, changes no properties. The controls
		/// are still refreshed from the current settings and the map is rebuilt.
		/// </summary>
		private void comboBoxEditGeneratorPresets_SelectedIndexChanged(System.Object      sender,
																	  System.EventArgs    e)
		{
			// Returns when the index change was made by code, for example by
			// SetControlsToProperties restoring the combo, so a preset is never re-applied from
			// inside another update.
			if (m_nDoBlockEvents) return;

			// Raised before any property changes, because SetControlsToProperties below sets many
			// spin edits and track bars. Without the flag, each of their ValueChanged handlers
			// would write its value back and call BuildNoisemap, giving one rebuild per control
			// instead of one.
			m_nDoBlockEvents = true;
			switch ((EPreset)comboBoxEditGeneratorPresets.SelectedIndex)
			{
				// The Default preset delegates to SelectDefault rather than listing its values
				// inline like the other cases.
				case EPreset.Default : SelectDefault();

									  break;

				// Every preset case passes the same 19 positional values to SetProperties in the
				// same order, then picks a colorset. Changing the SetProperties signature means
				// updating every row.
				case EPreset.Basic : m_cDeviceGeneratorNoisemapLocal.SetProperties(       0,       0,          0,  true, ERidgedType.Standard,  1100,   0,  9, 275,  5, 110,   1, 16, 407, false,          0, EInterpolationType.Quintic,   0,  0);
									 // Selects the colorset paired with this preset, passing true
									 // as the second argument, as every case here does.
									 SelectColorset           (QUAMERA.HMES.Material.Colorset.EName.Earth,  true);

									 break;

				case EPreset.BigLake
				   : m_cDeviceGeneratorNoisemapLocal.SetProperties(    5600,    5800,          0, false, ERidgedType.Hybrid2,  480, 880, 16, 275,  5, 100,   1, 22, 496, false,          0, EInterpolationType.Quintic,   0,  0);
				     SelectColorset           (QUAMERA.HMES.Material.Colorset.EName.Earth,  true);

									 break;

				case EPreset.BigMountain
				   : m_cDeviceGeneratorNoisemapLocal.SetProperties(    1600,   -2900,          0,  true, ERidgedType.Hybrid1,  800, 260, 16, 300,  5, 110,  10, 12, 415, false,          0, EInterpolationType.Quintic,   0,  0);
				     SelectColorset           (QUAMERA.HMES.Material.Colorset.EName.Desert  , true);

									 break;

				case EPreset.CentralDesert
				   : m_cDeviceGeneratorNoisemapLocal.SetProperties(    1800,   -2850,          0,  true, ERidgedType.Hybrid1,  680, 110, 16, 200,  5, 100,  10, 20, 475, false,          0, EInterpolationType.Quintic,   0,  0);
				     SelectColorset           (QUAMERA.HMES.Material.Colorset.EName.Desert  , true);

									 break;

				case EPreset.MixedGeology
				   : m_cDeviceGeneratorNoisemapLocal.SetProperties(       0,       0,          0,  true, ERidgedType.Hybrid4, 1500, 150, 16, 275,  1,  90, 100, 15, 395, false,          0, EInterpolationType.Quintic,   0,  0);
				     SelectColorset           (QUAMERA.HMES.Material.Colorset.EName.Earth   , true);
									 break;

				case EPreset.PlainsPeaks
				   : m_cDeviceGeneratorNoisemapLocal.SetProperties(       0,       0,          0,  true, ERidgedType.Hybrid5, 2000,   0, 16, 350, 10, 100, 100, 24, 370, false,          0, EInterpolationType.Quintic,   0,  0);
					 SelectColorset           (QUAMERA.HMES.Material.Colorset.EName.Woodland,  true);
									 break;

				// This preset is the only one that passes a nonzero third argument, true in the
				// fifteenth position, and nonzero values in the last two positions.
				case EPreset.RangeRing
				   : m_cDeviceGeneratorNoisemapLocal.SetProperties(   -1300,     500, 2107509816, false, ERidgedType.Standard, 1070, 630, 16, 354,  5, 165, 1100, 16, 340, true,          0, EInterpolationType.Quintic, 400, 30);
					 SelectColorset           (QUAMERA.HMES.Material.Colorset.EName.Earth   , true);
									 break;

				case EPreset.RoughMountains
				   : m_cDeviceGeneratorNoisemapLocal.SetProperties(       0,       0,          0,  true, ERidgedType.Hybrid6, 1900,   0, 16, 300, 30, 100,   1, 14, 370, false,          0, EInterpolationType.Quintic,   0,  0);
					 SelectColorset           (QUAMERA.HMES.Material.Colorset.EName.Earth   , true);

									 break;

				case EPreset.Shoreline
				   : m_cDeviceGeneratorNoisemapLocal.SetProperties(     100,    -100,          0,  true, ERidgedType.Hybrid2,  100, 1000, 16, 283,  4, 144, 784, 40, 350, false,          0, EInterpolationType.Quintic,   0,  0);
				     SelectColorset           (QUAMERA.HMES.Material.Colorset.EName.Earth,  true);

									 break;
			}

			// The order matters. Properties are set first, then copied into the controls while
			// events are still blocked, then the map is rebuilt from the final values, and only
			// then is the title updated.
			SetControlsToProperties();
			BuildNoisemap();
			ResetTitle();

			// Lowered only after all control writes are done, so later user edits are handled
			// normally again.
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Moves the noise field horizontally. The spin edit's decimal Value is cast to int, which
		/// drops any fraction, so 12.7 becomes 12.
		/// </summary>
		private void spinEditGeneratorNoisefieldOffsetX_ValueChanged(System.Object      sender,
																	System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			// The offset is written to the Noisemap, not to the NoiseGenerator, unlike the seed
			// and shape parameters.
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Same as the X offset handler, but for the vertical offset.
		/// </summary>
		private void spinEditGeneratorNoisefieldOffsetY_ValueChanged(System.Object      sender,
																	System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Only changes the offset step through SetNoisefieldOffsetXYIncrement. No noisemap
		/// property is written, so nothing is rebuilt.
		/// </summary>
		private void checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged(System.Object      sender,
																		   System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			SetNoisefieldOffsetXYIncrement();
		}

		/// <summary>
		/// Resets both offsets to zero with a single rebuild.
		/// </summary>
		private void simpleButtonGeneratorNoisefieldOffsetXYZero_Click(System.Object      sender,
																	   System.EventArgs    e)
		{
			// Raised without checking the flag first. Setting the two spin edits below would
			// otherwise run both offset handlers, each rebuilding once.
			m_nDoBlockEvents = true;

			spinEditGeneratorNoisefieldOffsetX.Value = 0;
			spinEditGeneratorNoisefieldOffsetY.Value = 0;

			// The model is set directly here, because the spin edit handlers are suppressed and so
			// never copy the zero values into it.
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = 0;
			m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = 0;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Sets the noise generator's seed from the spin edit. The decimal value is truncated to
		/// int.
		/// </summary>
		private void spinEditGeneratorSeed_ValueChanged(System.Object      sender,
														System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Draws a new seed from m_randomSeed. Random.Next yields a non-negative int below
		/// int.MaxValue.
		/// </summary>
		private void simpleButtonGeneratorRandomSeed_Click(System.Object      sender,
														   System.EventArgs    e)
		{
			m_nDoBlockEvents = true;

			// The model is updated first and the spin edit is set from the model, so both hold the
			// same value. Because the flag is raised, the spin edit's handler does not rebuild a
			// second time.
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = m_randomSeed.Next();
			spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Toggles Reseed on the noise generator. The flag is not raised here because no other
		/// control is written before the rebuild.
		/// </summary>
		private void checkEditGeneratorReseed_CheckedChanged(System.Object      sender,
															 System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Reseed = checkEditGeneratorReseed.Checked;

			BuildNoisemap();
		}

		private void comboBoxEditGeneratorType_SelectedIndexChanged(System.Object      sender,
																	System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			// The combo's selected index is cast straight to ERidgedType, so its items must stay
			// in the enum's order.
			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.RidgedType = (ERidgedType)comboBoxEditGeneratorType.SelectedIndex;

			BuildNoisemap();
		}

		/// <summary>
		/// The size track bar and spin edit form a pair. Either handler writes the model and
		/// mirrors the value into the other control. The raised flag makes the mirrored control's
		/// handler return at its guard. Example: dragging the bar to 300 sets Size to 300, sets the
		/// spin edit to 300 (whose handler exits early), and rebuilds once.
		/// </summary>
		private void trackBarControlSize_ValueChanged(System.Object      sender,
													  System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = trackBarControlSize.Value;
			spinEditSize.Value = trackBarControlSize.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Mirror of the track bar handler above. The decimal value is cast to int both for the
		/// model and for the track bar's integer Value.
		/// </summary>
		private void spinEditSize_ValueChanged(System.Object      sender,
											   System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;
			trackBarControlSize.Value = (int)spinEditSize.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Layout belongs to the Noisemap, while Detail, Density, Strength, Altitude and Shape
		/// below belong to its NoiseGenerator. They use the same paired track bar and spin edit
		/// pattern.
		/// </summary>
		private void trackBarControlHeightfieldNoisefieldLayout_ValueChanged(System.Object      sender,
																			 System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = trackBarControlHeightfieldNoisefieldLayout.Value;
			spinEditHeightfieldNoisefieldLayout.Value = trackBarControlHeightfieldNoisefieldLayout.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the layout pair. It truncates to int and mirrors the value to the
		/// track bar while events are blocked.
		/// </summary>
		private void spinEditHeightfieldNoisefieldLayout_ValueChanged(System.Object      sender,
																	  System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
			trackBarControlHeightfieldNoisefieldLayout.Value = (int)spinEditHeightfieldNoisefieldLayout.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Detail pair. The track bar's value is used as is and copied to the spin edit.
		/// </summary>
		private void trackBarControlHeightfieldDetail_ValueChanged(System.Object      sender,
																   System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = trackBarControlHeightfieldDetail.Value;
			spinEditHeightfieldDetail.Value = trackBarControlHeightfieldDetail.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the detail pair. It writes the same truncated value to the model and
		/// to the track bar.
		/// </summary>
		private void spinEditHeightfieldDetail_ValueChanged(System.Object      sender,
															System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int)spinEditHeightfieldDetail.Value;
			trackBarControlHeightfieldDetail.Value = (int)spinEditHeightfieldDetail.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Density pair, following the same write, mirror, rebuild order.
		/// </summary>
		private void trackBarControlHeightfieldDensity_ValueChanged(System.Object      sender,
																	System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = trackBarControlHeightfieldDensity.Value;
			spinEditHeightfieldDensity.Value = trackBarControlHeightfieldDensity.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the density pair.
		/// </summary>
		private void spinEditHeightfieldDensity_ValueChanged(System.Object      sender,
															 System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int)spinEditHeightfieldDensity.Value;
			trackBarControlHeightfieldDensity.Value = (int)spinEditHeightfieldDensity.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Strength pair. Its help text comes from the ridged-specific resources rather than the
		/// shared noisemap ones.
		/// </summary>
		private void trackBarControlHeightfieldStrength_ValueChanged(System.Object      sender,
																	 System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Strength = trackBarControlHeightfieldStrength.Value;
			spinEditHeightfieldStrength.Value = trackBarControlHeightfieldStrength.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the strength pair.
		/// </summary>
		private void spinEditHeightfieldStrength_ValueChanged(System.Object      sender,
															  System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Strength = (int)spinEditHeightfieldStrength.Value;
			trackBarControlHeightfieldStrength.Value = (int)spinEditHeightfieldStrength.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Altitude pair on the noise generator.
		/// </summary>
		private void trackBarControlHeightfieldAltitude_ValueChanged(System.Object      sender,
																	 System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Altitude = trackBarControlHeightfieldAltitude.Value;
			spinEditHeightfieldAltitude.Value = trackBarControlHeightfieldAltitude.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the altitude pair.
		/// </summary>
		private void spinEditHeightfieldAltitude_ValueChanged(System.Object      sender,
															  System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Altitude = (int)spinEditHeightfieldAltitude.Value;
			trackBarControlHeightfieldAltitude.Value = (int)spinEditHeightfieldAltitude.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Shape pair on the noise generator.
		/// </summary>
		private void trackBarControlHeightfieldShape_ValueChanged(System.Object      sender,
																  System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;
			spinEditHeightfieldShape.Value = trackBarControlHeightfieldShape.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the shape pair.
		/// </summary>
		private void spinEditHeightfieldShape_ValueChanged(System.Object      sender,
														   System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = (int)spinEditHeightfieldShape.Value;
			trackBarControlHeightfieldShape.Value = (int)spinEditHeightfieldShape.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Output gain is stored on the Noisemap, not on the noise generator.
		/// </summary>
		private void trackBarControlHeightfieldOutputGain_ValueChanged(System.Object      sender,
																	   System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = trackBarControlHeightfieldOutputGain.Value;
			spinEditHeightfieldOutputGain.Value = trackBarControlHeightfieldOutputGain.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the output gain pair.
		/// </summary>
		private void spinEditHeightfieldOutputGain_ValueChanged(System.Object      sender,
																System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)spinEditHeightfieldOutputGain.Value;
			trackBarControlHeightfieldOutputGain.Value = (int)spinEditHeightfieldOutputGain.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Output offset is stored on the Noisemap alongside output gain.
		/// </summary>
		private void trackBarControlHeightfieldOutputOffset_ValueChanged(System.Object      sender,
																		 System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;
			spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the output offset pair.
		/// </summary>
		private void spinEditHeightfieldOutputOffset_ValueChanged(System.Object      sender,
																  System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
			trackBarControlHeightfieldOutputOffset.Value = (int)spinEditHeightfieldOutputOffset.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}


		/// <summary>
		/// Turns warping on or off on the Noisemap. The warp seed, interpolation, frequency and
		/// gain handlers below change their values whatever this setting is, and each still
		/// rebuilds.
		/// </summary>
		private void checkEditWarpEnable_CheckedChanged(System.Object      sender,
														System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Sets the warp seed, which is kept separately from the generator seed on the Noisemap.
		/// </summary>
		private void spinEditWarpSeed_ValueChanged(System.Object      sender,
												   System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)spinEditWarpSeed.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Like the generator's random-seed button, but for WarpSeed. The model is set first, then
		/// copied to the spin edit with events blocked, then one rebuild follows.
		/// </summary>
		private void simpleButtonWarpSeedRandom_Click(System.Object      sender,
													  System.EventArgs    e)
		{
			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = m_randomSeed.Next();
			spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The selected index is cast to EInterpolationType, so the combo's item order must match
		/// that enum.
		/// </summary>
		private void comboBoxEditWarpInterpolateType_SelectedIndexChanged(System.Object      sender,
																		  System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (EInterpolationType)comboBoxEditWarpInterpolateType.SelectedIndex;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Warp frequency pair. Either control writes WarpFrequency and mirrors the other.
		/// </summary>
		private void trackBarControlWarpFrequency_ValueChanged(System.Object      sender,
															   System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = trackBarControlWarpFrequency.Value;
			spinEditWarpFrequency.Value = trackBarControlWarpFrequency.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the warp frequency pair. It truncates to int for both the model and
		/// the track bar.
		/// </summary>
		private void spinEditWarpFrequency_ValueChanged(System.Object      sender,
														System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)spinEditWarpFrequency.Value;
			trackBarControlWarpFrequency.Value = (int)spinEditWarpFrequency.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Warp gain pair, following the same pattern as warp frequency.
		/// </summary>
		private void trackBarControlWarpGain_ValueChanged(System.Object      sender,
														  System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = trackBarControlWarpGain.Value;
			spinEditWarpGain.Value = trackBarControlWarpGain.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Spin edit half of the warp gain pair.
		/// </summary>
		private void spinEditWarpGain_ValueChanged(System.Object      sender,
												   System.EventArgs    e)
		{
			if (m_nDoBlockEvents) return;

			m_nDoBlockEvents = true;

			m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)spinEditWarpGain.Value;
			trackBarControlWarpGain.Value = (int)spinEditWarpGain.Value;

			BuildNoisemap();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Each HelpRequested handler shows a resource string as a popup at the current mouse
		/// position, anchored to its control. No settings change and no rebuild happens.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender,
												  HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object     sender,
													  HelpEventArgs    hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void simpleButtonPreview_HelpRequested(object    sender,
													   HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(simpleButtonPreview, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
		}

		private void comboBoxEditGeneratorPresets_HelpRequested(object  sender,
																HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditGeneratorPresets, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Preset, Cursor.Position);
		}

		private void spinEditGeneratorNoisefieldOffsetX_HelpRequested(object  sender,
																	  HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditGeneratorNoisefieldOffsetX, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OffsetX, Cursor.Position);
		}

		private void spinEditGeneratorNoisefieldOffsetY_HelpRequested(object    sender,
																	  HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(spinEditGeneratorNoisefieldOffsetY, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OffsetY, Cursor.Position);
		}

		private void checkEditGeneratorNoisefieldOffsetXY10_HelpRequested(object    sender,
																		  HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(checkEditGeneratorNoisefieldOffsetXY10, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYx10, Cursor.Position);
		}

		private void simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested(object      sender,
																			   HelpEventArgs     hlpevent)
		{
			Help.ShowPopup(simpleButtonGeneratorNoisefieldOffsetXYZero, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYZero, Cursor.Position);
		}

		private void spinEditGeneratorSeed_HelpRequested(object sender,
														 HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditGeneratorSeed, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Seed, Cursor.Position);
		}

		private void simpleButtonGeneratorRandomSeed_HelpRequested(object    sender,
																   HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(simpleButtonGeneratorRandomSeed, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_SeedRandom, Cursor.Position);
		}

		private void checkEditGeneratorReseed_HelpRequested(object    sender,
															HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(checkEditGeneratorReseed, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Reseed, Cursor.Position);
		}

		/// <summary>
		/// A track bar and its paired spin edit show the same help text, here and for every pair
		/// below.
		/// </summary>
		private void trackBarControlSize_HelpRequested(object     sender,
													   HelpEventArgs    hlpevent)
		{
			Help.ShowPopup(trackBarControlSize, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
		}

		private void spinEditSize_HelpRequested(object    sender,
												HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(spinEditSize, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
		}

		private void trackBarControlHeightfieldNoisefieldLayout_HelpRequested(object     sender,
																			  HelpEventArgs    hlpevent)
		{
			Help.ShowPopup(trackBarControlHeightfieldNoisefieldLayout, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
		}

		private void spinEditHeightfieldNoisefieldLayout_HelpRequested(object    sender,
																	   HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(spinEditHeightfieldNoisefieldLayout, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
		}

		private void trackBarControlHeightfieldDetail_HelpRequested(object     sender,
																	HelpEventArgs    hlpevent)
		{
			Help.ShowPopup(trackBarControlHeightfieldDetail, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Detail, Cursor.Position);
		}

		private void spinEditHeightfieldDetail_HelpRequested(object sender,
															 HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightfieldDetail, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Detail, Cursor.Position);
		}

		private void trackBarControlHeightfieldDensity_HelpRequested(object    sender,
																	 HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(trackBarControlHeightfieldDensity, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Density, Cursor.Position);
		}

		private void spinEditHeightfieldDensity_HelpRequested(object    sender,
															  HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(spinEditHeightfieldDensity, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Density, Cursor.Position);
		}

		private void trackBarControlHeightfieldOutputGain_HelpRequested(object     sender,
																		HelpEventArgs    hlpevent)
		{
			Help.ShowPopup(trackBarControlHeightfieldOutputGain, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, Cursor.Position);
		}

		private void spinEditHeightfieldOutputGain_HelpRequested(object    sender,
																 HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(spinEditHeightfieldOutputGain, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, Cursor.Position);
		}

		private void trackBarControlHeightfieldOutputOffset_HelpRequested(object    sender,
																		  HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(trackBarControlHeightfieldOutputOffset, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, Cursor.Position);
		}

		private void spinEditHeightfieldOutputOffset_HelpRequested(object    sender,
																   HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(spinEditHeightfieldOutputOffset, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, Cursor.Position);
		}

		/// <summary>
		/// The ridged type and strength controls use ridged-specific help resources, while the
		/// other controls share the general noisemap generator text.
		/// </summary>
		private void comboBoxEditGeneratorType_HelpRequested(object     sender,
															 HelpEventArgs    hlpevent)
		{
			Help.ShowPopup(comboBoxEditGeneratorType, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemapRidged_ContextHelp_Type, Cursor.Position);
		}

		private void trackBarControlHeightfieldStrength_HelpRequested(object    sender,
																	  HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(trackBarControlHeightfieldStrength, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemapRidged_ContextHelp_Strength, Cursor.Position);
		}

		private void spinEditHeightfieldStrength_HelpRequested(object    sender,
															   HelpEventArgs   hlpevent)
		{
			Help.ShowPopup(spinEditHeightfieldStrength, QUAMERA.HMES.Properties.Resources.zFormGeneratorNoisemapRidged_ContextHelp_Strength, Cursor.Position);
		}
		#endregion
	}
}
