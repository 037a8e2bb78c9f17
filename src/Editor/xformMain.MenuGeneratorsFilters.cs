/*
 * Routes clicks from the editor's generate, noise map, weightmap, biome, adjust and filter menus
 * to device objects held by m_cDeviceExecuteDeviceManager. Generator, noise map and adjust items
 * go straight to GeneratorAction or DeviceAction. Each passes a device, a status resource string
 * and an EDeviceType value. Biome and filter items first run a guard on the datamap of the first
 * terrain stack item. Weightmap items set up an extractor by hand: the first stack item's datamap
 * is the input, a freshly allocated mask of the same size is the output, and the extractor's
 * editor then opens on the main viewport. Composite weightmaps and region painting instead open
 * modal dialogs that are disposed when the handler returns.
 */
using System;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Editor;

#pragma warning disable CA1416 // Suppress windows platform compatibility warning.
#pragma warning disable CA1002 // Suppress generic list warning, rule CA1002: Do not expose generic lists
#pragma warning disable IDE1006 // Suppress naming style warning.

internal partial class xformMain : DevExpress.XtraEditors.XtraForm {

    #region "Control Events"
    //# Generate Menu
    private void menuGenerateItemGradientRadial_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Each generator handler hands GeneratorAction three values in a fixed order: the device
        // from the manager, the status text resource and the EDeviceType member. In these handlers
        // all three carry the same generator name, so a new menu item should keep them in step. No
        // generator handler checks the current datamap before the call. Any precondition on the
        // existing terrain is therefore left to GeneratorAction.
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorGradientRadialDevice, Properties.Resources.z_DeviceManager_Status_Generator_GradientRadial, DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientRadial);
    }
    private void menuGenerateItemGradientVertical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Same call shape as the radial gradient item; only the three arguments change, so
        // behaviour differences between gradient items live in the devices, not here.
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorGradientVerticalDevice, Properties.Resources.z_DeviceManager_Status_Generator_GradientVertical, DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientVertical);
    }
    private void menuGenerateItemPatternBrick_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // The pattern items follow the same path; the handler neither reads nor prepares a
        // datamap, so the device receives nothing from this form except what GeneratorAction
        // passes on.
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorPatternBrickDevice, Properties.Resources.z_DeviceManager_Status_Generator_PatternBrick, DeviceExecute.DeviceManager.EDeviceType.GeneratorPatternBrick);
    }
    private void menuGenerateItemPatternChecker_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorPatternCheckerDevice, Properties.Resources.z_DeviceManager_Status_Generator_PatternChecker, DeviceExecute.DeviceManager.EDeviceType.GeneratorPatternChecker);
    }
    private void menuGenerateItemPatternStripes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorPatternStripesDevice, Properties.Resources.z_DeviceManager_Status_Generator_PatternStripes, DeviceExecute.DeviceManager.EDeviceType.GeneratorPatternStripes);
    }
    private void menuGenerateItemShapePulse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Shape items use the same three-argument call; no size or frequency is chosen here, so
        // any such settings come from the device object the manager returns.
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorShapePulseDevice, Properties.Resources.z_DeviceManager_Status_Generator_ShapePulse, DeviceExecute.DeviceManager.EDeviceType.GeneratorShapePulse);
    }
    private void menuGenerateItemShapeSinewave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorShapeSinewaveDevice, Properties.Resources.z_DeviceManager_Status_Generator_ShapeSinewave, DeviceExecute.DeviceManager.EDeviceType.GeneratorShapeSinewave);
    }
    private void menuNoisemapItemBillow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Noise map items sit in their own menu but use the same GeneratorAction route as the
        // generate menu, so they share its handling of status text and device type.
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapBillowDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapBillow, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapBillow);
    }
    private void menuNoisemapItemBoxMuller_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Like every noise map handler, this one skips any datamap check before generating.
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapBoxMullerDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapBoxMuller, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapBoxMuller);
    }
    private void menuNoisemapItemGaussian_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapGaussianDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapGaussian, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapGaussian);
    }
    private void menuNoisemapItemGradient_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapGradientDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapGradient, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapGradient);
    }
    private void menuNoisemapItemPerlin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // The EDeviceType value passed with the device is the only thing GeneratorAction receives
        // that names which generator ran, apart from the device object itself.
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapPerlinDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapPerlin, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapPerlin);
    }
    private void menuNoisemapItemRandom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapRandomDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapRandom, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapRandom);
    }
    private void menuNoisemapItemRidged_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapRidgedDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapRidged, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapRidged);
    }
    private void menuNoisemapItemSimplex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapSimplexDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapSimplex, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapSimplex);
    }
    private void menuNoisemapItemValue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapValueDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapValue, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapValue);
    }
    private void menuNoisemapItemVoronoi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Last of the noise map items; it uses the same three-argument pattern as the first
        // generator handler.
        GeneratorAction(m_cDeviceExecuteDeviceManager.GeneratorNoisemapVoronoiDevice, Properties.Resources.z_DeviceManager_Status_Generator_NoisemapVoronoi, DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapVoronoi);
    }

    //# Weightmap Menu
    private void menuWeightmapItemAltitude_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // The guard runs before the device is touched. When it returns true the handler leaves at
        // once, and the shared extractor keeps whatever Datamap and ResultMaskA it held before.
        // Index 0 is read with no count check, so the handler assumes the terrain stack holds at
        // least one item.
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        // The extractor is fetched from the device manager rather than constructed here; this
        // handler only replaces its input datamap and result mask.
        Devices.Weightmap.AltitudeDevice cAltitudeDevice = m_cDeviceExecuteDeviceManager.ExtractorAltitudeDevice;
        // Datamap must be assigned before the allocation below, because the mask size is read back
        // through cAltitudeDevice.Datamap.
        cAltitudeDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        // A new Datamap replaces the previous mask on every click, so an earlier run's result is
        // never the target of this one.
        cAltitudeDevice.ResultMaskA = new Datamap();
        // The mask takes its size from the source: a source 1024 wide and 512 long gives a 1024 by
        // 512 mask. If Allocate returns false the handler stops before Edit. The device is then
        // left holding the new but unallocated mask.
        if (!cAltitudeDevice.ResultMaskA.Allocate(cAltitudeDevice.Datamap.Width, cAltitudeDevice.Datamap.Length)) return;
        // Edit is reached only after the guard passed and the mask allocated, and it receives the
        // form's main viewport control.
        cAltitudeDevice.Edit(viewportControlMain);
    }
    private void menuWeightmapItemConcavity_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // From here on each weightmap handler repeats the altitude steps exactly, with its own
        // extractor type and manager property. A change to the setup order has to be made in every
        // one of them.
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.ConcavityDevice cConcavityDevice = m_cDeviceExecuteDeviceManager.ExtractorConcavityDevice;
        cConcavityDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cConcavityDevice.ResultMaskA = new Datamap();
        // As for altitude, the width and length come from the datamap assigned just above, so the
        // concavity mask always matches the source size.
        if (!cConcavityDevice.ResultMaskA.Allocate(cConcavityDevice.Datamap.Width, cConcavityDevice.Datamap.Length)) return;
        cConcavityDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemConvexity_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.ConvexityDevice cConvexityDevice = m_cDeviceExecuteDeviceManager.ExtractorConvexityDevice;
        cConvexityDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cConvexityDevice.ResultMaskA = new Datamap();
        // A failed allocation returns quietly here; no message is raised by this handler itself.
        if (!cConvexityDevice.ResultMaskA.Allocate(cConvexityDevice.Datamap.Width, cConvexityDevice.Datamap.Length)) return;
        cConvexityDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemCurveMax_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.CurveMaxDevice cCurveMaxDevice = m_cDeviceExecuteDeviceManager.ExtractorCurveMaxDevice;
        cCurveMaxDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cCurveMaxDevice.ResultMaskA = new Datamap();
        // Edit is called only when the mask allocated, so the curve extractor never opens with an
        // unsized result.
        if (!cCurveMaxDevice.ResultMaskA.Allocate(cCurveMaxDevice.Datamap.Width, cCurveMaxDevice.Datamap.Length)) return;
        cCurveMaxDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemCurveMin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.CurveMinDevice cCurveMinDevice = m_cDeviceExecuteDeviceManager.ExtractorCurveMinDevice;
        cCurveMinDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cCurveMinDevice.ResultMaskA = new Datamap();
        // Same order as the others: guard, fetch, set input, new mask, allocate, edit.
        if (!cCurveMinDevice.ResultMaskA.Allocate(cCurveMinDevice.Datamap.Width, cCurveMinDevice.Datamap.Length)) return;
        cCurveMinDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemDirection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.DirectionDevice cDirectionDevice = m_cDeviceExecuteDeviceManager.ExtractorDirectionDevice;
        cDirectionDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cDirectionDevice.ResultMaskA = new Datamap();
        // Allocation reads Width and Length from the device's Datamap, so reordering the two
        // assignments above would size the mask from a stale or unset input.
        if (!cDirectionDevice.ResultMaskA.Allocate(cDirectionDevice.Datamap.Width, cDirectionDevice.Datamap.Length)) return;
        cDirectionDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemFlowline_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.FlowlineDevice cFlowlineDevice = m_cDeviceExecuteDeviceManager.ExtractorFlowlineDevice;
        cFlowlineDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cFlowlineDevice.ResultMaskA = new Datamap();
        // The flowline extractor gets the same source as every weightmap item here, the first
        // stack item's datamap, not any other layer.
        if (!cFlowlineDevice.ResultMaskA.Allocate(cFlowlineDevice.Datamap.Width, cFlowlineDevice.Datamap.Length)) return;
        cFlowlineDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemFlowmap_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.FlowmapDevice cFlowmapDevice = m_cDeviceExecuteDeviceManager.ExtractorFlowmapDevice;
        cFlowmapDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cFlowmapDevice.ResultMaskA = new Datamap();
        // The flowmap mask is sized like the others; a source of 256 by 256 gives a 256 by 256
        // mask.
        if (!cFlowmapDevice.ResultMaskA.Allocate(cFlowmapDevice.Datamap.Width, cFlowmapDevice.Datamap.Length)) return;
        cFlowmapDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemFrequencyHigh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.FrequencyHighDevice cFrequencyHighDevice = m_cDeviceExecuteDeviceManager.ExtractorFrequencyHighDevice;
        cFrequencyHighDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cFrequencyHighDevice.ResultMaskA = new Datamap();
        // Both frequency extractors follow the shared setup; any frequency parameters are left to
        // the device's own editor.
        if (!cFrequencyHighDevice.ResultMaskA.Allocate(cFrequencyHighDevice.Datamap.Width, cFrequencyHighDevice.Datamap.Length)) return;
        cFrequencyHighDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemFrequencyLow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.FrequencyLowDevice cFrequencyLowDevice = m_cDeviceExecuteDeviceManager.ExtractorFrequencyLowDevice;
        cFrequencyLowDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cFrequencyLowDevice.ResultMaskA = new Datamap();
        if (!cFrequencyLowDevice.ResultMaskA.Allocate(cFrequencyLowDevice.Datamap.Width, cFrequencyLowDevice.Datamap.Length)) return;
        cFrequencyLowDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemSlope_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.SlopeDevice cSlopeDevice = m_cDeviceExecuteDeviceManager.ExtractorSlopeDevice;
        cSlopeDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cSlopeDevice.ResultMaskA = new Datamap();
        if (!cSlopeDevice.ResultMaskA.Allocate(cSlopeDevice.Datamap.Width, cSlopeDevice.Datamap.Length)) return;
        // The slope handler passes the same viewport as every other extractor, so all weightmap
        // editors share the one main viewport control.
        cSlopeDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemSteep_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.SteepDevice cSteepDevice = m_cDeviceExecuteDeviceManager.ExtractorSteepDevice;
        cSteepDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cSteepDevice.ResultMaskA = new Datamap();
        if (!cSteepDevice.ResultMaskA.Allocate(cSteepDevice.Datamap.Width, cSteepDevice.Datamap.Length)) return;
        cSteepDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemUphill_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        Devices.Weightmap.UphillDevice cUphillDevice = m_cDeviceExecuteDeviceManager.ExtractorUphillDevice;
        cUphillDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;
        cUphillDevice.ResultMaskA = new Datamap();
        if (!cUphillDevice.ResultMaskA.Allocate(cUphillDevice.Datamap.Width, cUphillDevice.Datamap.Length)) return;
        // Last single extractor in the menu; like the others it replaces ResultMaskA even if a
        // later step fails.
        cUphillDevice.Edit(viewportControlMain);
    }

    private void menuWeightmapItemComposite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Composite uses the same datamap guard but builds no mask here. The datamap is handed to
        // the dialog, which does its own work.
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        using Devices.Weightmap.xformExtractorComposite cXformExtractorComposite = new Devices.Weightmap.xformExtractorComposite();
        // dlgDatamap is set before ShowDialog because the modal call blocks until the dialog
        // closes. The using declaration then disposes the form at the end of the handler.
        cXformExtractorComposite.dlgDatamap = TerrainStack.Stack.Items[0].Datamap;
        // The ShowDialog result is discarded, so this handler acts the same whether the dialog was
        // confirmed or cancelled.
        cXformExtractorComposite.ShowDialog();
    }
    //# Biome Menu
    private void menuBiomeItemBeachIsland_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Biome items use DeviceAction rather than GeneratorAction and carry the same
        // altitude-range guard as the filters, so a missing, empty or flat-range map never reaches
        // them.
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        DeviceAction(m_cDeviceExecuteDeviceManager.BiomeBeachIslandDevice, Properties.Resources.z_DeviceManager_Status_Biome_BeachIsland, DeviceExecute.DeviceManager.EDeviceType.BiomeBeachIsland);
    }
    private void menuBiomeItemBeachMountain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        DeviceAction(m_cDeviceExecuteDeviceManager.BiomeBeachMountainDevice, Properties.Resources.z_DeviceManager_Status_Biome_BeachMountain, DeviceExecute.DeviceManager.EDeviceType.BiomeBeachMountain);
    }
    private void menuBiomeItemMeadowMountain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        // Same guard and call shape as the two beach biome items; only the device, status text and
        // type differ.
        DeviceAction(m_cDeviceExecuteDeviceManager.BiomeMeadowMountainDevice, Properties.Resources.z_DeviceManager_Status_Biome_MeadowMountain, DeviceExecute.DeviceManager.EDeviceType.BiomeMeadowMountain);
    }
    private void menuBiomeItemRegionPainter_ItemClick(object sender, EventArgs e) {
        // The action is logged through DataLog before any check, so a click that is then rejected
        // still leaves an information entry.
        DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_BiomeRegionPainter_EventLog);
        // Only IsNullOrEmpty is used here, not the altitude-range variant, so a loaded map whose
        // altitudes span no range can still be painted. The rejection message is shown explicitly
        // in this branch.
        if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap)) {
            DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormMain_ToolError_NewProjectRequired);
            return;
        }
        using QUAMERA.HMES.Painter.xformRegionPainter cRegionPainter = new QUAMERA.HMES.Painter.xformRegionPainter();
        // The painter dialog is modal and disposed by the using declaration once ShowDialog
        // returns; nothing from it is read back here.
        cRegionPainter.ShowDialog();
    }
    //# Adjust Menu
    private void menuAdjustItemFlipHorizontally_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Adjust items call DeviceAction with no datamap guard, so whether an empty map can be
        // flipped or rotated depends on DeviceAction and the device.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierFlipHorizontalDevice, Properties.Resources.z_DeviceManager_Status_Modifier_FlipHorizontal, DeviceExecute.DeviceManager.EDeviceType.ModifierFlipHorizontal);
    }
    private void menuAdjustItemFlipVertically_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierFlipVerticalDevice, Properties.Resources.z_DeviceManager_Status_Modifier_FlipVertical, DeviceExecute.DeviceManager.EDeviceType.ModifierFlipVertical);
    }
    private void menuAdjustItemRotate90Clockwise_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // The rotate items differ only in device and type; the handler passes no angle.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierRotateClockwiseDevice, Properties.Resources.z_DeviceManager_Status_Modifier_RotateClockwise, DeviceExecute.DeviceManager.EDeviceType.ModifierRotateClockwise);
    }
    private void menuAdjustItemRotate90Counterclockwise_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierRotateCounterclockwiseDevice, Properties.Resources.z_DeviceManager_Status_Modifier_RotateCounterclockwise, DeviceExecute.DeviceManager.EDeviceType.ModifierRotateCounterclockwise);
    }
    private void menuAdjustItemRotate180_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierRotate180Device, Properties.Resources.z_DeviceManager_Status_Modifier_Rotate180, DeviceExecute.DeviceManager.EDeviceType.ModifierRotate180);
    }
    private void menuAdjustItemRotateCustom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Custom rotation passes no angle from here either, so only the device and its EDeviceType
        // set it apart from the 90 and 180 degree items.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierRotateCustomDevice, Properties.Resources.z_DeviceManager_Status_Modifier_RotateCustom, DeviceExecute.DeviceManager.EDeviceType.ModifierRotateCustom);
    }
    //# Filter Menu
    private void menuFilterItemAutoExposure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        // Each filter handler repeats this guard before DeviceAction, so no filter device is
        // reached with a null, empty or flat-range datamap.
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        // This item passes ModifierEqHistogramDevice and the EqHistogram status text together with
        // EDeviceType.ModifierAutoExposure. Its device and status text therefore carry a different
        // name from its device type.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierEqHistogramDevice, Properties.Resources.z_DeviceManager_Status_Modifier_EqHistogram, DeviceExecute.DeviceManager.EDeviceType.ModifierAutoExposure);
    }
    private void menuFilterItemBlur_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierBlurDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Blur, DeviceExecute.DeviceManager.EDeviceType.ModifierBlur);
    }
    private void menuFilterItemBrightness_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierBrightnessDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Brightness, DeviceExecute.DeviceManager.EDeviceType.ModifierBrightness);
    }
    private void menuFilterItemContrast_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierContrastDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Contrast, DeviceExecute.DeviceManager.EDeviceType.ModifierContrast);
    }
    private void menuFilterItemConvolution_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        // Convolution follows the same guard-then-DeviceAction pattern; kernel choice is not made
        // in this handler.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierConvolutionDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Convolution, DeviceExecute.DeviceManager.EDeviceType.ModifierConvolution);
    }
    private void menuFilterItemDeNoisePixelRange_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        // Both DeNoise items share the guard and call shape and differ only in the device, status
        // text and type they pass.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierDeNoisePixelRangeDevice, Properties.Resources.z_DeviceManager_Status_Modifier_DeNoisePixelRange, DeviceExecute.DeviceManager.EDeviceType.ModifierDeNoisePixelRange);
    }
    private void menuFilterItemDeNoisePixelRemover_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierDeNoisePixelRemoverDevice, Properties.Resources.z_DeviceManager_Status_Modifier_DeNoisePixelRemover, DeviceExecute.DeviceManager.EDeviceType.ModifierDeNoisePixelRemover);
    }
    private void menuFilterItemDilate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        // Dilate and Erode below are separate devices and types, each reached through the same
        // guarded call.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierDilateDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Dilate, DeviceExecute.DeviceManager.EDeviceType.ModifierDilate);
    }
    private void menuFilterItemErode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierErodeDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Erode, DeviceExecute.DeviceManager.EDeviceType.ModifierErode);
    }

    private void menuFilterItemExposure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        // Exposure uses its own device and type, distinct from the auto exposure item above,
        // though both run the same guard.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierExposureDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Exposure, DeviceExecute.DeviceManager.EDeviceType.ModifierExposure);
    }
    private void menuFilterItemGamma_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierGammaDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Gamma, DeviceExecute.DeviceManager.EDeviceType.ModifierGamma);
    }
    private void menuFilterItemIntensity_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        // The intensity filter is guarded like the other filters, so an empty or flat-range map
        // stops here before DeviceAction.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierIntensityDevice, Properties.Resources.z_DeviceManager_Status_Modifier_Intensity, DeviceExecute.DeviceManager.EDeviceType.ModifierIntensity);
    }
    private void menuFilterItemLensWarp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(TerrainStack.Stack.Items[0].Datamap)) return;
        // Last filter in the menu; like the others it relies on the guard above and passes its own
        // device, status text and type.
        DeviceAction(m_cDeviceExecuteDeviceManager.ModifierLensWarpDevice, Properties.Resources.z_DeviceManager_Status_Modifier_LensWarp, DeviceExecute.DeviceManager.EDeviceType.ModifierLensWarp);
    }
    #endregion
}
