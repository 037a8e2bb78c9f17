/*
 * Holds the main editor form's Edit actions and the menu handlers for the basic generators. Two
 * fields are shared: m_cUndoManager, whose DisableUndo flag gates the undo-related actions, and
 * m_cDeviceExecuteDeviceManager, which supplies generator device instances and the LastDevice
 * value. EditRepeat turns LastDevice back into a menu click by calling the matching handler
 * directly with null sender and event arguments. Each generator handler passes GeneratorAction
 * three things that must all describe the same generator: its device, its status text resource and
 * its EDeviceType. The action methods write an Information_General entry to DataLog, except
 * EditRedo and EditClearUndoRedo, which return without logging when undo is disabled.
 */
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Editor
{
	internal partial class xformMain : XtraForm
	{
		/// <summary>
		/// Checks the undo manager's DisableUndo flag first. If undo is off, the method returns
		/// before anything is logged. Otherwise it writes the redo message at Information level.
		/// </summary>
		private void EditRedo()
		{
			// This is the same DisableUndo gate used by EditClearUndoRedo. When undo is disabled,
			// neither method writes a log entry.
			if (this.m_cUndoManager.DisableUndo)
			{
				return;
			}
			// MethodBase.GetCurrentMethod() returns the reflection handle for this method. The log
			// entry names its source without a hard-coded method name, and the name stays correct
			// if the method is renamed.
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_EditRedo_EventLog);
		}

		/// <summary>
		/// Replays the most recent device by running the same handler its menu item would run. The
		/// repeat message is logged first, so it is recorded even when LastDevice matches no case.
		/// A value with no case leaves the switch and the method ends without acting.
		/// </summary>
		private void EditRepeat()
		{
			// The log write comes before the switch on purpose. Every case returns straight after
			// its handler, so anything placed after the switch would not run for a matched device.
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_EditRepeat_EventLog);
			// Each case calls an ItemClick handler with (null, null), so those handlers must not
			// read sender or e. For example, if LastDevice is GeneratorFilledCircle, this calls
			// menuGenerateItemFilledCircle_ItemClick(null, null). That handler passes the
			// FilledCircle device, its status resource and EDeviceType.GeneratorFilledCircle to
			// GeneratorAction.
			switch (this.m_cDeviceExecuteDeviceManager.LastDevice)
			{
			// The Generator shape, fill and gradient types map to handlers whose names start with
			// menuGenerateItem. Those handlers are defined later in this class.
			case DeviceManager.EDeviceType.GeneratorGeneralConstant:
				this.menuGenerateItemGeneralConstant_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorFilledCircle:
				this.menuGenerateItemFilledCircle_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorFilledDiamond:
				this.menuGenerateItemFilledDiamond_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorFilledQuadrilateral:
				this.menuGenerateItemFilledQuadrilateral_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorFilledRectangle:
				this.menuGenerateItemFilledRectangle_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorFilledSquare:
				this.menuGenerateItemFilledSquare_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorFilledTriangle:
				this.menuGenerateItemFilledTriangle_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorGradientBorder:
				this.menuGenerateItemGradientBorder_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorGradientDiagonal:
				this.menuGenerateItemGradientDiagonal_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorGradientGaussian:
				this.menuGenerateItemGradientGaussian_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorGradientHorizontal:
				this.menuGenerateItemGradientHorizontal_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorGradientLinear:
				this.menuGenerateItemGradientLinear_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorGradientPyramid:
				this.menuGenerateItemGradientPyramid_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorGradientRadial:
				this.menuGenerateItemGradientRadial_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorGradientVertical:
				this.menuGenerateItemGradientVertical_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorPatternBrick:
				this.menuGenerateItemPatternBrick_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorPatternChecker:
				this.menuGenerateItemPatternChecker_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorPatternStripes:
				this.menuGenerateItemPatternStripes_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorShapePulse:
				this.menuGenerateItemShapePulse_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorShapeSinewave:
				this.menuGenerateItemShapeSinewave_ItemClick(null, null);
				return;
			// The Noisemap generator types are still Generator values, but they map to
			// menuNoisemap handlers rather than menuGenerate ones.
			case DeviceManager.EDeviceType.GeneratorNoisemapBillow:
				this.menuNoisemapItemBillow_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorNoisemapBoxMuller:
				this.menuNoisemapItemBoxMuller_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorNoisemapGaussian:
				this.menuNoisemapItemGaussian_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorNoisemapGradient:
				this.menuNoisemapItemGradient_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorNoisemapPerlin:
				this.menuNoisemapItemPerlin_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorNoisemapRandom:
				this.menuNoisemapItemRandom_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorNoisemapRidged:
				this.menuNoisemapItemRidged_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorNoisemapSimplex:
				this.menuNoisemapItemSimplex_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorNoisemapValue:
				this.menuNoisemapItemValue_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.GeneratorNoisemapVoronoi:
				this.menuNoisemapItemVoronoi_ItemClick(null, null);
				return;
			// The Extractor types map to handlers in the Weightmap menu group. ExtractorComposite
			// is the last of them.
			case DeviceManager.EDeviceType.ExtractorAltitude:
				this.menuWeightmapItemAltitude_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorConcavity:
				this.menuWeightmapItemConcavity_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorConvexity:
				this.menuWeightmapItemConvexity_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorDirection:
				this.menuWeightmapItemDirection_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorFlowline:
				this.menuWeightmapItemFlowline_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorFrequencyHigh:
				this.menuWeightmapItemFrequencyHigh_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorFrequencyLow:
				this.menuWeightmapItemFrequencyLow_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorSlope:
				this.menuWeightmapItemSlope_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorSteep:
				this.menuWeightmapItemSteep_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorUphill:
				this.menuWeightmapItemUphill_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ExtractorComposite:
				this.menuWeightmapItemComposite_ItemClick(null, null);
				return;
			// The flip and rotate modifiers map to Adjust menu handlers. The enum names and
			// handler names use different wording here: ModifierFlipHorizontal calls
			// menuAdjustItemFlipHorizontally, and ModifierRotateClockwise calls
			// menuAdjustItemRotate90Clockwise.
			case DeviceManager.EDeviceType.ModifierFlipHorizontal:
				this.menuAdjustItemFlipHorizontally_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierFlipVertical:
				this.menuAdjustItemFlipVertically_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierRotateClockwise:
				this.menuAdjustItemRotate90Clockwise_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierRotateCounterclockwise:
				this.menuAdjustItemRotate90Counterclockwise_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierRotate180:
				this.menuAdjustItemRotate180_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierRotateCustom:
				this.menuAdjustItemRotateCustom_ItemClick(null, null);
				return;
			// This group of modifier types, from AutoExposure to Spin, maps to handlers in the
			// Filter menu group.
			case DeviceManager.EDeviceType.ModifierAutoExposure:
				this.menuFilterItemAutoExposure_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierBlur:
				this.menuFilterItemBlur_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierBrightness:
				this.menuFilterItemBrightness_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierContrast:
				this.menuFilterItemContrast_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierConvolution:
				this.menuFilterItemConvolution_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierDeNoisePixelRange:
				this.menuFilterItemDeNoisePixelRange_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierDeNoisePixelRemover:
				this.menuFilterItemDeNoisePixelRemover_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierDilate:
				this.menuFilterItemDilate_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierErode:
				this.menuFilterItemErode_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierExposure:
				this.menuFilterItemExposure_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierGamma:
				this.menuFilterItemGamma_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierIntensity:
				this.menuFilterItemIntensity_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierLensWarp:
				this.menuFilterItemLensWarp_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierMinMax:
				this.menuFilterItemMinMax_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierSinewave:
				this.menuFilterItemSinewave_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierSmooth:
				this.menuFilterItemSmooth_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierSpin:
				this.menuFilterItemSpin_ItemClick(null, null);
				return;
			// The altitude and basic adjustment modifiers map to Modify menu handlers.
			case DeviceManager.EDeviceType.ModifierAltitude:
				this.menuModifyItemAltitude_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierAltitudeTop:
				this.menuModifyItemAltitudeTop_ItemClick(null, null);
				return;
			// Enum and handler names put the words in a different order here.
			// ModifierAltitudeCenterTop maps to menuModifyItemAltitudeTopCenter, and
			// ModifierAltitudeCenterBottom maps to menuModifyItemAltitudeBottomCenter. Keep these
			// pairings when renaming either side.
			case DeviceManager.EDeviceType.ModifierAltitudeCenterTop:
				this.menuModifyItemAltitudeTopCenter_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierAltitudeCenter:
				this.menuModifyItemAltitudeCenter_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierAltitudeCenterBottom:
				this.menuModifyItemAltitudeBottomCenter_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierAltitudeBottom:
				this.menuModifyItemAltitudeBottom_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierBasicMath:
				this.menuModifyItemBasicMath_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierBiasGainLevel:
				this.menuModifyItemBiasGainLevel_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierBorder:
				this.menuModifyItemBorder_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierClamp:
				this.menuModifyItemClamp_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierCrop:
				this.menuModifyItemCrop_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierDownsample:
				this.menuModifyItemDownsample_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierExponent:
				this.menuModifyItemExponent_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierFeedback:
				this.menuModifyItemFeedback_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierInterpolate:
				this.menuModifyItemInterpolate_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierInvert:
				this.menuModifyItemInvert_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierNormalize:
				this.menuModifyItemNormalize_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierResample:
				this.menuModifyItemResample_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierSize:
				this.menuModifyItemSize_ItemClick(null, null);
				return;
			// The modifiers from AddNoise to VoidFix mostly map to Transform menu handlers. The
			// exception is ModifierDozer, which maps to a Geology handler.
			case DeviceManager.EDeviceType.ModifierAddNoise:
				this.menuTransformItemAddNoise_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierBitLevel:
				this.menuTransformItemBitLevel_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierCenter:
				this.menuTransformItemCenter_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierDespike:
				this.menuTransformItemDespike_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierDisplace:
				this.menuTransformItemDisplace_ItemClick(null, null);
				return;
			// ModifierDozer sits among the Transform cases, but its handler is
			// menuGeologyItemDozer_ItemClick.
			case DeviceManager.EDeviceType.ModifierDozer:
				this.menuGeologyItemDozer_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierEqualize:
				this.menuTransformItemEqualize_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierFillRegion:
				this.menuTransformItemFillRegion_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierFlatDetail:
				this.menuTransformItemFlatDetail_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierFlattenEdges:
				this.menuTransformItemFlattenEdges_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierFloodLevel:
				this.menuTransformItemFloodLevel_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierMirror:
				this.menuTransformItemMirror_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierOffset:
				this.menuTransformItemOffset_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierPeakCompressor:
				this.menuTransformItemPeakCompressor_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierPixelate:
				this.menuTransformItemPixelate_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierRepeat:
				this.menuTransformItemRepeat_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierReplace:
				this.menuTransformItemReplace_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierSmear:
				this.menuTransformItemSmear_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierStretch:
				this.menuTransformItemStretch_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierThreshold:
				this.menuTransformItemThreshold_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierTileable:
				this.menuTransformItemTileable_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierTilt:
				this.menuTransformItemTilt_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierTransform:
				this.menuTransformItemTransform_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierVoidFill:
				this.menuTransformItemVoidFill_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierVoidFix:
				this.menuTransformItemVoidFix_ItemClick(null, null);
				return;
			// Beach through Terrace map to Geology menu handlers. Dozer also maps to a Geology
			// handler, but its case is listed earlier.
			case DeviceManager.EDeviceType.ModifierBeach:
				this.menuGeologyItemBeach_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierBlend:
				this.menuGeologyItemBlend_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierBrush:
				this.menuGeologyItemBrush_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierCombine:
				this.menuGeologyItemCombine_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierCrater:
				this.menuGeologyItemCrater_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierPather:
				this.menuGeologyItemPather_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierPlanetize:
				this.menuGeologyItemPlanetize_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierReshape:
				this.menuGeologyItemReshape_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierShaper:
				this.menuGeologyItemShaper_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierStratify:
				this.menuGeologyItemStratify_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierTerrace:
				this.menuGeologyItemTerrace_ItemClick(null, null);
				return;
			// The three Biome types each map to a menuBiomeItem handler with the matching name.
			case DeviceManager.EDeviceType.BiomeBeachIsland:
				this.menuBiomeItemBeachIsland_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.BiomeBeachMountain:
				this.menuBiomeItemBeachMountain_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.BiomeMeadowMountain:
				this.menuBiomeItemMeadowMountain_ItemClick(null, null);
				return;
			// The erosion modifiers map to menuErosionItem handlers. ModifierErosionDune is the
			// last case in the switch.
			case DeviceManager.EDeviceType.ModifierErosionHydraulic:
				this.menuErosionItemHydraulic_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierErosionRain:
				this.menuErosionItemRain_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierErosionSlope:
				this.menuErosionItemSlope_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierErosionThermal:
				this.menuErosionItemThermal_ItemClick(null, null);
				return;
			case DeviceManager.EDeviceType.ModifierErosionDune:
				this.menuErosionItemDune_ItemClick(null, null);
				return;
			}
		}

		/// <summary>
		/// Empties the undo history and refreshes the undo controls. A wait form and wait cursor
		/// are shown while this runs. When DisableUndo is set, it returns before showing the wait
		/// form, so nothing is shown or logged.
		/// </summary>
		private void EditClearUndoRedo()
		{
			if (this.m_cUndoManager.DisableUndo)
			{
				return;
			}
			// The wait form opens before the log write and before Clear. This gives the user
			// feedback for the whole operation. CloseWaitForm further down must stay paired with
			// this call.
			SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_UndoClearing);
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_EditClearUndo_EventLog);
			// The wait cursor is set after the wait form opens and is reset to Default at the very
			// end. The cursor change covers the same span as the wait form.
			Cursor.Current = Cursors.WaitCursor;
			this.m_cUndoManager.Clear();
			// SetInterfaceUndo runs after Clear so the undo interface reflects the history as it
			// now stands. If it ran first, the controls would show the state from before the
			// clear.
			this.SetInterfaceUndo();
			// The wait form closes before the cursor is reset. This reverses the order in which
			// they were set up.
			SplashScreenManagerx.CloseWaitForm();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Writes the copy message at Information level. Unlike EditRedo and EditClearUndoRedo, it
		/// does not check DisableUndo, so it logs regardless of undo state.
		/// </summary>
		private void EditCopy()
		{
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_EditCopy_EventLog);
		}

		/// <summary>
		/// Writes the paste message at Information level. There is no DisableUndo check here.
		/// </summary>
		private void EditPaste()
		{
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_EditPaste_EventLog);
		}

		/// <summary>
		/// Logs the select-by-name message with MethodBase.GetCurrentMethod() as the source, the
		/// same way as the other Edit actions.
		/// </summary>
		private void EditSelectByName()
		{
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_EditSelectByName_EventLog);
		}

		/// <summary>
		/// Logs the select-none message with MethodBase.GetCurrentMethod() as the source, the same
		/// way as the other Edit actions.
		/// </summary>
		private void EditSelectNone()
		{
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_EditSelectNone_EventLog);
		}

		/// <summary>
		/// Neither sender nor e is read, which is why EditRepeat can call this handler with nulls.
		/// The device, status resource and EDeviceType passed to GeneratorAction must all name
		/// GeneralConstant. When adding a generator handler, keep the three arguments in step and
		/// add a matching EditRepeat case.
		/// </summary>
		private void menuGenerateItemGeneralConstant_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorGeneralConstantDevice, Resources.z_DeviceManager_Status_Generator_GeneralConstant, DeviceManager.EDeviceType.GeneratorGeneralConstant);
		}

		/// <summary>
		/// EditRepeat calls this handler when LastDevice is GeneratorFilledCircle. All three
		/// arguments name FilledCircle.
		/// </summary>
		private void menuGenerateItemFilledCircle_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorFilledCircleDevice, Resources.z_DeviceManager_Status_Generator_FilledCircle, DeviceManager.EDeviceType.GeneratorFilledCircle);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorFilledDiamond. It follows the same
		/// three-argument pattern with the Diamond device, status text and type.
		/// </summary>
		private void menuGenerateItemFilledDiamond_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorFilledDiamondDevice, Resources.z_DeviceManager_Status_Generator_FilledDiamond, DeviceManager.EDeviceType.GeneratorFilledDiamond);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorFilledQuadrilateral. Device, resource and
		/// type all name FilledQuadrilateral.
		/// </summary>
		private void menuGenerateItemFilledQuadrilateral_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorFilledQuadrilateralDevice, Resources.z_DeviceManager_Status_Generator_FilledQuadrilateral, DeviceManager.EDeviceType.GeneratorFilledQuadrilateral);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorFilledRectangle. Device, resource and type
		/// all name FilledRectangle.
		/// </summary>
		private void menuGenerateItemFilledRectangle_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorFilledRectangleDevice, Resources.z_DeviceManager_Status_Generator_FilledRectangle, DeviceManager.EDeviceType.GeneratorFilledRectangle);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorFilledSquare. The Square and Rectangle
		/// handlers pass separate devices and types.
		/// </summary>
		private void menuGenerateItemFilledSquare_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorFilledSquareDevice, Resources.z_DeviceManager_Status_Generator_FilledSquare, DeviceManager.EDeviceType.GeneratorFilledSquare);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorFilledTriangle. This is the last of the
		/// filled shape handlers; the gradient handlers follow.
		/// </summary>
		private void menuGenerateItemFilledTriangle_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorFilledTriangleDevice, Resources.z_DeviceManager_Status_Generator_FilledTriangle, DeviceManager.EDeviceType.GeneratorFilledTriangle);
		}

		/// <summary>
		/// This is the first gradient handler. EditRepeat reaches it for GeneratorGradientBorder,
		/// with all three arguments naming GradientBorder.
		/// </summary>
		private void menuGenerateItemGradientBorder_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorGradientBorderDevice, Resources.z_DeviceManager_Status_Generator_GradientBorder, DeviceManager.EDeviceType.GeneratorGradientBorder);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorGradientDiagonal. Device, resource and type
		/// all name GradientDiagonal.
		/// </summary>
		private void menuGenerateItemGradientDiagonal_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorGradientDiagonalDevice, Resources.z_DeviceManager_Status_Generator_GradientDiagonal, DeviceManager.EDeviceType.GeneratorGradientDiagonal);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorGradientGaussian. This is a gradient
		/// generator and is separate from the GeneratorNoisemapGaussian case, which calls
		/// menuNoisemapItemGaussian_ItemClick.
		/// </summary>
		private void menuGenerateItemGradientGaussian_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorGradientGaussianDevice, Resources.z_DeviceManager_Status_Generator_GradientGaussian, DeviceManager.EDeviceType.GeneratorGradientGaussian);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorGradientHorizontal. The vertical gradient
		/// has its own case, which calls menuGenerateItemGradientVertical_ItemClick.
		/// </summary>
		private void menuGenerateItemGradientHorizontal_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorGradientHorizontalDevice, Resources.z_DeviceManager_Status_Generator_GradientHorizontal, DeviceManager.EDeviceType.GeneratorGradientHorizontal);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorGradientLinear. Device, resource and type
		/// all name GradientLinear.
		/// </summary>
		private void menuGenerateItemGradientLinear_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorGradientLinearDevice, Resources.z_DeviceManager_Status_Generator_GradientLinear, DeviceManager.EDeviceType.GeneratorGradientLinear);
		}

		/// <summary>
		/// EditRepeat reaches this handler for GeneratorGradientPyramid. Like every handler in this
		/// class, it ignores both of its parameters.
		/// </summary>
		private void menuGenerateItemGradientPyramid_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.GeneratorAction(this.m_cDeviceExecuteDeviceManager.GeneratorGradientPyramidDevice, Resources.z_DeviceManager_Status_Generator_GradientPyramid, DeviceManager.EDeviceType.GeneratorGradientPyramid);
		}
	}
}
