/*
 * Supplies the preset choices for the ridged noisemap form. PresetList holds ten localized preset
 * names and EPreset names the same ten presets in the same order, so an EPreset value cast to int
 * indexes its display name.
 */
using System.Windows.Forms;
using TinyEXR;
using BitMiracle.LibTiff.Classic;
using Hjg.Pngcs;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    internal partial class xformNoisemapRidged : DevExpress.XtraEditors.XtraForm
    {
        #region Constants
        /// <summary>
        /// Static, so it is filled once per type; a new preset's name must sit at the same position
        /// as its EPreset member.
        /// </summary>
        private static string[] PresetList = new string[]
        {
            Properties.Resources.zNoisemap_Preset_Default,
            Properties.Resources.zNoisemap_Preset_Basic,
            Properties.Resources.zNoisemap_Preset_BigLake,
            Properties.Resources.zNoisemap_Preset_BigMountain,
            Properties.Resources.zNoisemap_Preset_CentralDesert,
            Properties.Resources.zNoisemap_Preset_MixedGeology,
            Properties.Resources.zNoisemap_Preset_PlainsPeaks,
            Properties.Resources.zNoisemap_Preset_RangeRing,
            Properties.Resources.zNoisemap_Preset_RoughMountains,
            Properties.Resources.zNoisemap_Preset_Shoreline
        };

        /// <summary>
        /// Member order is the index order of PresetList; reordering either one breaks the match.
        /// </summary>
        private enum EPreset
        {
            Default,
            Basic,
            BigLake,
            BigMountain,
            CentralDesert,
            MixedGeology,
            PlainsPeaks,
            RangeRing,
            RoughMountains,
            Shoreline  
        }
        #endregion
    }
}
