/*
 * Menu click handlers on the main editor form, each starting one heightmap modifier by passing
 * three matching values to the shared DeviceAction routine: a device object from
 * m_cDeviceExecuteDeviceManager, a status text and an EDeviceType value. Most handlers first pass
 * the datamap of the first item in TerrainStack.Stack.Items to a static Datamap check and return
 * before DeviceAction when that check returns true. The Basic Math handler uses a different check,
 * and the rest launch with no check at all. The handlers keep no state of their own and read only
 * the shared device manager, the terrain stack and the resources, so their order of calls does not
 * matter.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;

namespace QUAMERA.HMES.Editor;

internal partial class xformMain
{
    /// <summary>
    /// Checks only the first stack item, so TerrainStack.Stack.Items must hold at least one entry
    /// before this menu item is clicked. When the check returns true, the early return skips
    /// DeviceAction entirely and no device starts. For example, with a minimum of 5 and a maximum
    /// of 5 the range is 5 − 5 = 0, which is the case this guard is there to stop.
    /// </summary>
    private void menuFilterItemMinMax_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        // The argument order is the device, the status text, then the EDeviceType. All three name
        // the same modifier, so keep them matched when copying this pattern for a new handler.
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierMinMaxDevice, Properties.Resources.z_DeviceManager_Status_Modifier_MinMax, EDeviceType.ModifierMinMax);
    }

    /// <summary>
    /// Uses the same zero-range guard as the MinMax handler. Only the first stack item's datamap is
    /// tested, whatever the other stack items hold.
    /// </summary>
    private void menuFilterItemSinewave_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierSinewaveDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Sinewave, EDeviceType.ModifierSinewave);
    }

    /// <summary>
    /// Guarded like the handlers above. When the check returns true the handler returns, and
    /// DeviceAction is never reached.
    /// </summary>
    private void menuFilterItemSmooth_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierSmoothDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Smooth, EDeviceType.ModifierSmooth);
    }

    /// <summary>
    /// The check must stay above DeviceAction, because the early return is the only thing in this
    /// handler that stops the device from launching.
    /// </summary>
    private void menuFilterItemSpin_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierSpinDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Spin, EDeviceType.ModifierSpin);
    }

    /// <summary>
    /// Guarded, unlike the AltitudeTop, AltitudeCenter and AltitudeBottom handlers below, which
    /// launch without any datamap check.
    /// </summary>
    private void menuModifyItemAltitude_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierAltitudeDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Altitude, EDeviceType.ModifierAltitude);
    }

    /// <summary>
    /// Has no guard, so it launches even when the first datamap is null, empty or flat. Any
    /// handling of those cases is left to DeviceAction or the device.
    /// </summary>
    private void menuModifyItemAltitudeTop_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierAltitudeTopDevice, Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeTop, EDeviceType.ModifierAltitudeTop);
    }

    /// <summary>
    /// The menu name reads TopCenter, but the device, the resource and the EDeviceType all use the
    /// CenterTop spelling. Search for CenterTop when tracing this action.
    /// </summary>
    private void menuModifyItemAltitudeTopCenter_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierAltitudeCenterTopDevice, Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeCenterTop, EDeviceType.ModifierAltitudeCenterTop);
    }

    /// <summary>
    /// Has no guard, like AltitudeTop and AltitudeBottom. Only the TopCenter and BottomCenter
    /// altitude handlers carry the range check.
    /// </summary>
    private void menuModifyItemAltitudeCenter_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierAltitudeCenterDevice, Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeCenter, EDeviceType.ModifierAltitudeCenter);
    }

    /// <summary>
    /// The menu name reads BottomCenter, while the device, the status resource and the EDeviceType
    /// use the CenterBottom spelling. A datamap with a zero range is turned away before launch.
    /// </summary>
    private void menuModifyItemAltitudeBottomCenter_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierAltitudeCenterBottomDevice, Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeCenterBottom, EDeviceType.ModifierAltitudeCenterBottom);
    }

    /// <summary>
    /// Has no guard, so a flat or empty first datamap reaches DeviceAction unchecked.
    /// </summary>
    private void menuModifyItemAltitudeBottom_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierAltitudeBottomDevice, Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeBottom, EDeviceType.ModifierAltitudeBottom);
    }

    /// <summary>
    /// The only handler here that calls IsNullOrEmptyMsgBox instead of the altitude-range helper. A
    /// datamap whose minimum equals its maximum is stopped only if that helper also rejects it.
    /// </summary>
    private void menuModifyItemBasicMath_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (Datamap.IsNullOrEmptyMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierBasicMathDevice, Properties.Resources.z_DeviceManager_Status_Modifier_BasicMath, EDeviceType.ModifierBasicMath);
    }

    /// <summary>
    /// Guarded by the zero-range check on the first stack item before the device is started.
    /// </summary>
    private void menuModifyItemBiasGainLevel_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierBiasGainLevelDevice, Properties.Resources.z_DeviceManager_Status_Modifier_BiasGainLevel, EDeviceType.ModifierBiasGainLevel);
    }

    /// <summary>
    /// Guarded. A true result from the check leaves the terrain untouched and skips the status
    /// text.
    /// </summary>
    private void menuModifyItemBorder_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierBorderDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Border, EDeviceType.ModifierBorder);
    }

    /// <summary>
    /// Guarded like the other range-dependent handlers. A range of 0, for example min 3 and max 3,
    /// returns before DeviceAction.
    /// </summary>
    private void menuModifyItemClamp_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierClampDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Clamp, EDeviceType.ModifierClamp);
    }

    /// <summary>
    /// No datamap check runs here, so this action starts even with an empty or missing first
    /// datamap.
    /// </summary>
    private void menuModifyItemCrop_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierCropDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Crop, EDeviceType.ModifierCrop);
    }

    /// <summary>
    /// Launches without a guard. Whatever validation exists for this action is not in this handler.
    /// </summary>
    private void menuModifyItemDownsample_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierDownsampleDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Downsample, EDeviceType.ModifierDownsample);
    }

    /// <summary>
    /// Guarded. With min 2 and max 2 the range is 0, so the check returns true and the method
    /// exits.
    /// </summary>
    private void menuModifyItemExponent_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierExponentDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Exponent, EDeviceType.ModifierExponent);
    }

    /// <summary>
    /// The range check on Items[0] runs before the device is started.
    /// </summary>
    private void menuModifyItemFeedback_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierFeedbackDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Feedback, EDeviceType.ModifierFeedback);
    }

    /// <summary>
    /// No guard. DeviceAction receives the device, the resource text and the type directly.
    /// </summary>
    private void menuModifyItemInterpolate_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierInterpolateDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Interpolate, EDeviceType.ModifierInterpolate);
    }

    /// <summary>
    /// Guarded. The check and the early return must both stay ahead of DeviceAction for the check
    /// to have any effect.
    /// </summary>
    private void menuModifyItemInvert_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierInvertDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Invert, EDeviceType.ModifierInvert);
    }

    /// <summary>
    /// Guarded. With min 10 and max 10, any height h gives (h − 10) / (10 − 10); in double
    /// arithmetic 0 / 0 is NaN and a nonzero value over 0 is infinite, which is why the range is
    /// tested first.
    /// </summary>
    private void menuModifyItemNormalize_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierNormalizeDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Normalize, EDeviceType.ModifierNormalize);
    }

    /// <summary>
    /// Launches with no datamap check.
    /// </summary>
    private void menuModifyItemResample_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierResampleDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Resample, EDeviceType.ModifierResample);
    }

    /// <summary>
    /// No guard, so an empty first datamap is still passed on to the size device.
    /// </summary>
    private void menuModifyItemSize_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierSizeDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Size, EDeviceType.ModifierSize);
    }

    /// <summary>
    /// Sits under the Transform menu but, like the rest of this file, uses a Modifier-prefixed
    /// device and EDeviceType. It has no range check.
    /// </summary>
    private void menuTransformItemAddNoise_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierAddNoiseDevice, Properties.Resources.z_DeviceManager_Status_Modifier_AddNoise, EDeviceType.ModifierAddNoise);
    }

    /// <summary>
    /// Guarded by the zero-range check before the device runs.
    /// </summary>
    private void menuTransformItemBitLevel_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierBitLevelDevice, Properties.Resources.z_DeviceManager_Status_Modifier_BitLevel, EDeviceType.ModifierBitLevel);
    }

    /// <summary>
    /// Guarded. Only the first stack entry is inspected, even if other entries hold datamaps.
    /// </summary>
    private void menuTransformItemCenter_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierCenterDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Center, EDeviceType.ModifierCenter);
    }

    /// <summary>
    /// The check runs first, and a true result ends the handler without calling DeviceAction.
    /// </summary>
    private void menuTransformItemDespike_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierDespikeDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Despike, EDeviceType.ModifierDespike);
    }

    /// <summary>
    /// Guarded like the other Transform handlers that depend on a nonzero altitude range.
    /// </summary>
    private void menuTransformItemDisplace_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierDisplaceDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Displace, EDeviceType.ModifierDisplace);
    }

    /// <summary>
    /// Guarded. A flat datamap, where min equals max, is turned away before launch.
    /// </summary>
    private void menuTransformItemEqualize_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierEqualizeDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Equalize, EDeviceType.ModifierEqualize);
    }

    /// <summary>
    /// No guard here, so this action starts regardless of the first datamap's state.
    /// </summary>
    private void menuTransformItemFillRegion_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierFillRegionDevice, Properties.Resources.z_DeviceManager_Status_Modifier_FillRegion, EDeviceType.ModifierFillRegion);
    }

    /// <summary>
    /// Passes a literal status text instead of a Properties.Resources entry, unlike every other
    /// handler in this file. Changing this text therefore means editing this line.
    /// </summary>
    private void menuTransformItemFlatDetail_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierFlatDetailDevice, "Flat detailing ...", EDeviceType.ModifierFlatDetail);
    }

    /// <summary>
    /// Launches without a datamap check.
    /// </summary>
    private void menuTransformItemFlattenEdges_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierFlattenEdgesDevice, Properties.Resources.z_DeviceManager_Status_Modifier_FlattenEdges, EDeviceType.ModifierFlattenEdges);
    }

    /// <summary>
    /// Guarded by the zero-range check on the first stack item.
    /// </summary>
    private void menuTransformItemFloodLevel_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierFloodLevelDevice, Properties.Resources.z_DeviceManager_Status_Modifier_FloodLevel, EDeviceType.ModifierFloodLevel);
    }

    /// <summary>
    /// Guarded. A true result from the check returns early, and no status text is set by this
    /// handler.
    /// </summary>
    private void menuTransformItemMirror_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierMirrorDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Mirror, EDeviceType.ModifierMirror);
    }
    /// <summary>
    /// The range check must run before DeviceAction so that a flat datamap never reaches the
    /// device.
    /// </summary>
    private void menuTransformItemOffset_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierOffsetDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Offset, EDeviceType.ModifierOffset);
    }

    /// <summary>
    /// Guarded like the handlers above.
    /// </summary>
    private void menuTransformItemPeakCompressor_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierPeakCompressorDevice, Properties.Resources.z_DeviceManager_Status_Modifier_PeakCompressor, EDeviceType.ModifierPeakCompressor);
    }

    /// <summary>
    /// Guarded. A zero range, such as min 7 and max 7, causes the early return.
    /// </summary>
    private void menuTransformItemPixelate_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierPixelateDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Pixelate, EDeviceType.ModifierPixelate);
    }

    /// <summary>
    /// No guard, so the action starts even when the first datamap is null or empty.
    /// </summary>
    private void menuTransformItemRepeat_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierRepeatDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Repeat, EDeviceType.ModifierRepeat);
    }

    /// <summary>
    /// Launches without any check on the terrain stack.
    /// </summary>
    private void menuTransformItemReplace_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierReplaceDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Replace, EDeviceType.ModifierReplace);
    }

    /// <summary>
    /// Guarded by the altitude-range check before the device is started.
    /// </summary>
    private void menuTransformItemSmear_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierSmearDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Smear, EDeviceType.ModifierSmear);
    }

    /// <summary>
    /// Guarded. Only Items[0] is tested, so the stack must not be empty when the menu item fires.
    /// </summary>
    private void menuTransformItemStretch_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierStretchDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Stretch, EDeviceType.ModifierStretch);
    }

    /// <summary>
    /// The zero-range guard runs first, and DeviceAction follows only when the check returns false.
    /// </summary>
    private void menuTransformItemThreshold_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierThresholdDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Threshold, EDeviceType.ModifierThreshold);
    }

    /// <summary>
    /// Guarded like the other range-dependent Transform handlers.
    /// </summary>
    private void menuTransformItemTileable_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierTileableDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Tileable, EDeviceType.ModifierTileable);
    }

    /// <summary>
    /// No datamap check. The device, status text and type go straight to DeviceAction.
    /// </summary>
    private void menuTransformItemTilt_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierTiltDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Tilt, EDeviceType.ModifierTilt);
    }

    /// <summary>
    /// Launches without a guard, like Tilt above.
    /// </summary>
    private void menuTransformItemTransform_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierTransformDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Transform, EDeviceType.ModifierTransform);
    }

    /// <summary>
    /// Guarded. A flat first datamap returns before DeviceAction.
    /// </summary>
    private void menuTransformItemVoidFill_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierVoidFillDevice, Properties.Resources.z_DeviceManager_Status_Modifier_VoidFill, EDeviceType.ModifierVoidFill);
    }

    /// <summary>
    /// Guarded in the same way as VoidFill.
    /// </summary>
    private void menuTransformItemVoidFix_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierVoidFixDevice, Properties.Resources.z_DeviceManager_Status_Modifier_VoidFix, EDeviceType.ModifierVoidFix);
    }

    /// <summary>
    /// The first Geology handler. It checks the altitude range before launching.
    /// </summary>
    private void menuGeologyItemBeach_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierBeachDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Beach, EDeviceType.ModifierBeach);
    }

    /// <summary>
    /// No guard, so this action starts regardless of the first datamap.
    /// </summary>
    private void menuGeologyItemBlend_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierBlendDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Blend, EDeviceType.ModifierBlend);
    }

    /// <summary>
    /// Launches with no datamap check.
    /// </summary>
    private void menuGeologyItemBrush_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierBrushDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Brush, EDeviceType.ModifierBrush);
    }

    /// <summary>
    /// No guard. Whatever input validation this action has lives outside this handler.
    /// </summary>
    private void menuGeologyItemCombine_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierCombineDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Combine, EDeviceType.ModifierCombine);
    }

    /// <summary>
    /// Launches directly with no range check.
    /// </summary>
    private void menuGeologyItemCrater_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierCraterDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Crater, EDeviceType.ModifierCrater);
    }

    /// <summary>
    /// No guard before DeviceAction.
    /// </summary>
    private void menuGeologyItemDozer_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierDozerDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Dozer, EDeviceType.ModifierDozer);
    }

    /// <summary>
    /// Guarded. A true result from the check skips the device launch.
    /// </summary>
    private void menuGeologyItemPather_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierPatherDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Pather, EDeviceType.ModifierPather);
    }

    /// <summary>
    /// Launches without any datamap check.
    /// </summary>
    private void menuGeologyItemPlanetize_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierPlanetizeDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Planetize, EDeviceType.ModifierPlanetize);
    }

    /// <summary>
    /// No guard, like the other Geology handlers that start directly.
    /// </summary>
    private void menuGeologyItemReshape_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierReshapeDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Reshape, EDeviceType.ModifierReshape);
    }

    /// <summary>
    /// Guarded by the zero-range check on the first stack item.
    /// </summary>
    private void menuGeologyItemShaper_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierShaperDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Shaper, EDeviceType.ModifierShaper);
    }

    /// <summary>
    /// Guarded. With min 0 and max 0 the range is zero, so the handler exits early.
    /// </summary>
    private void menuGeologyItemStratify_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierStratifyDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Stratify, EDeviceType.ModifierStratify);
    }

    /// <summary>
    /// The check on Items[0] runs before the device is started.
    /// </summary>
    private void menuGeologyItemTerrace_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierTerraceDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Terrace, EDeviceType.ModifierTerrace);
    }

    /// <summary>
    /// The only Erosion menu handler here. Its device, resource and EDeviceType carry an Erosion
    /// prefix that the menu item name lacks, and it is guarded like the range-dependent handlers.
    /// </summary>
    private void menuErosionItemDune_ItemClick(object sender, ItemClickEventArgs e)
    {
        // avoid mathMin equals mathMax that produce NaN height by devision by zero
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap))
            return;
        DeviceAction(
        m_cDeviceExecuteDeviceManager.ModifierErosionDuneDevice, Properties.Resources.z_DeviceManager_Status_Modifier_ErosionDune, EDeviceType.ModifierErosionDune);
    }
}
