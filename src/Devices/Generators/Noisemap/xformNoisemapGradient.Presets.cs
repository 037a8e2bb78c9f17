/*
 * Preset choices for the noisemap gradient dialog, each enum value matched to its display caption.
 */
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
	internal partial class xformNoisemapGradient
	{
		/// <summary>
		/// Each value is the index of its caption in PresetList.
		/// </summary>
		private enum EPreset
		{
			Default = 0,
			Basic = 1,
			Plaster = 2,
			ErodedRivers = 3,
			RidgedVolcanos = 4,
			LumpLand = 5,
			Lava = 6,
			Folding = 7,
			RoughMountains = 8,
			WhiteWebbing = 9
		}

		/// <summary>
		/// The order must match EPreset, so PresetList[(int)EPreset.Lava] is the Lava caption.
		/// </summary>
		private static string[] PresetList = new string[10] { Resources.zNoisemap_Preset_Default, Resources.zNoisemap_Preset_Basic, Resources.zNoisemap_Preset_Plaster, Resources.zNoisemap_Preset_ErodedRivers, Resources.zNoisemap_Preset_RidgedVolcanos, Resources.zNoisemap_Preset_LumpLand, Resources.zNoisemap_Preset_Lava, Resources.zNoisemap_Preset_Folding, Resources.zNoisemap_Preset_RoughMountains, Resources.zNoisemap_Preset_WhiteWebbing };
	}
}
