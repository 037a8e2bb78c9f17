/*
 * Menu handlers of the main editor form for erosion modifiers, the shared meshmap, the creation
 * tools and viewport overlays. The erosion items check the datamap of the first stack item, then
 * pass a device, a status text and a device type to DeviceAction. The meshmap items work on the
 * single object held in MeshmapList.RefMeshmap: New creates or clears it, and most other meshmap
 * commands stop with a warning while it is null. Longer meshmap steps turn the meshmap menu off
 * before the work and back on after it, so no second meshmap command can be picked while one runs.
 * The tool items log the action and show a modal dialog; the Mapper, Colorset and View items also
 * rebuild or redraw the viewport afterwards.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.NormalmapCreator;
using QUAMERA.HMES.TileCreator;
using QUAMERA.HMES.TileExCreator;
using QUAMERA.HMES.ChannelCombiner;
using QUAMERA.HMES.ChannelSplitter;
using QUAMERA.HMES.ContourCreator;
using QUAMERA.HMES.LayerCreator;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.MapperExplorer;
using QUAMERA.HMES.MaskEditor;
using QUAMERA.HMES.TopographyExplorer;
using QUAMERA.HMES.Painter;
using QUAMERA.HMES.TerrainStack;
using QUAMERA.HMES.SplatmapCreator;

namespace QUAMERA.HMES.Editor
{
    internal partial class xformMain : XtraForm
    {
        #region Hydraulic Rain Slope Thermal Event Handlers

        /// <summary>
        /// Runs the hydraulic erosion modifier. Only the datamap of the first stack item is
        /// checked: if it is null, empty or has a zero altitude range, the helper returns true and
        /// the handler stops before any device starts. The rain, slope and thermal handlers below
        /// follow the same pattern and differ only in the three arguments given to DeviceAction.
        /// </summary>
        private void menuErosionItemHydraulic_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(Stack.Items[0].Datamap))
            {
                return;
            }

            // The device, its status resource and its EDeviceType value are passed together, so
            // all three must name the same erosion kind when this handler is copied for a new
            // modifier.
            DeviceAction(m_cDeviceExecuteDeviceManager.ModifierErosionHydraulicDevice,
                Properties.Resources.z_DeviceManager_Status_Modifier_ErosionHydraulic,
                DeviceManager.EDeviceType.ModifierErosionHydraulic);
        }

        /// <summary>
        /// Same check and dispatch as the hydraulic handler, using the rain device, status text and
        /// type.
        /// </summary>
        private void menuErosionItemRain_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(Stack.Items[0].Datamap))
            {
                return;
            }

            DeviceAction(m_cDeviceExecuteDeviceManager.ModifierErosionRainDevice,
                Properties.Resources.z_DeviceManager_Status_Modifier_ErosionRain,
                DeviceManager.EDeviceType.ModifierErosionRain);
        }

        /// <summary>
        /// Same check and dispatch as the hydraulic handler, using the slope device, status text
        /// and type.
        /// </summary>
        private void menuErosionItemSlope_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(Stack.Items[0].Datamap))
            {
                return;
            }

            DeviceAction(m_cDeviceExecuteDeviceManager.ModifierErosionSlopeDevice,
                Properties.Resources.z_DeviceManager_Status_Modifier_ErosionSlope,
                DeviceManager.EDeviceType.ModifierErosionSlope);
        }

        /// <summary>
        /// Same check and dispatch as the hydraulic handler, using the thermal device, status text
        /// and type.
        /// </summary>
        private void menuErosionItemThermal_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRangeMsgBox(Stack.Items[0].Datamap))
            {
                return;
            }

            DeviceAction(m_cDeviceExecuteDeviceManager.ModifierErosionThermalDevice,
                Properties.Resources.z_DeviceManager_Status_Modifier_ErosionThermal,
                DeviceManager.EDeviceType.ModifierErosionThermal);
        }

        #endregion

        #region Meshmap Menu Event Handlers

        /// <summary>
        /// Creates the shared meshmap the first time and empties it after that. Clear keeps the
        /// same object, so any code that already holds MeshmapList.RefMeshmap still points at the
        /// live meshmap after a reset.
        /// </summary>
        private void menuMeshmapItemNewMeshmap_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapStatistics_EventLog);

            // The menu is off while the object is created or cleared, so no meshmap command can be
            // picked during that step.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            if (MeshmapList.RefMeshmap == null)
            {
                MeshmapList.RefMeshmap = new Meshmap();
            }
            else
            {
                MeshmapList.RefMeshmap.Clear();
            }

            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
        }

        /// <summary>
        /// Shows the statistics dialog modally. This handler does not check for a meshmap, so the
        /// dialog opens even while RefMeshmap is null.
        /// </summary>
        private void menuMeshmapItemStatistics_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapStatistics_EventLog);

            using (MeshmapStatistics.xformMeshmapStatistics dlg = new MeshmapStatistics.xformMeshmapStatistics())
            {
                dlg.ShowDialog();
            }
        }

        #endregion

        #region Meshmap Transformations Menu Event Handlers

        /// <summary>
        /// Builds the shared meshmap's geometry from the datamap of the first stack item. It needs
        /// both the meshmap and a non-empty datamap, and it warns and returns before the menu is
        /// turned off if either is missing.
        /// </summary>
        private void menuMeshmapItemFromDatamap_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapFromDatamap_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            // Ensure DatamapObject is instantiated, exit if not instantiated.
            if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap))
            {
                DevExpressx.MessageBoxx.Exclamation("No Datamap Object.");
                return;
            }

            // Disable meshmap menu: FromDatamap() can take longer than 1 sec.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Meshmap copy. Meshmap object has reference to a Meshmap object.
            Meshmap dest = MeshmapList.RefMeshmap;

            // Meshmaps carry their own dimensions; work from the datamap you
            // are copying from and define int width, length params.
            dest.AllocateVertices(Stack.Items[0].Datamap.Width, Stack.Items[0].Datamap.Length);
            // Triangles are sized from the same width and length as the vertices, so both describe
            // one grid. For example, a datamap 512 wide and 256 long passes (512, 256) to both
            // allocation calls.
            dest.AllocateTriangles(Stack.Items[0].Datamap.Width, Stack.Items[0].Datamap.Length);

            // This assumes vertices, triangles have been allocated.
            dest.FromDatamap(Stack.Items[0].Datamap);

            // Update the bounds.
            dest.GetBounds();

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            // The menu is turned back on before the modal confirmation, so it can be used as soon
            // as the message closes.
            DevExpressx.MessageBoxx.Information("Datamap copied to Meshmap.");
        }

        /// <summary>
        /// Writes the shared meshmap back into the first stack item's datamap and rebuilds the
        /// viewport terrain from it. Unlike FromDatamap, only the meshmap is checked here; the
        /// current datamap object is passed as the destination as it stands.
        /// </summary>
        private void menuMeshmapItemToDatamap_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToDatamap_EventLog);

            // Ensure Meshmap is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            // Disable meshmap menu: ToDatamap() can take longer than 1 sec.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Only the datamap changes at this point; the terrain shown in the viewport stays as
            // it was until Terrain.Create runs below.
            MeshmapList.RefMeshmap.ToDatamap(Stack.Items[0].Datamap);

            // Rebuild the terrain from the updated datamap.
            dlgViewportControl.Terrain.Create();

            // The redraw comes after the terrain rebuild, so the viewport shows the terrain made
            // from the updated datamap.
            dlgViewportControl.RefreshViewport();

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            DevExpressx.MessageBoxx.Information("Meshmap copied to Datamap.");
        }

        /// <summary>
        /// Calls LinearToGrid on the shared meshmap object itself, with no arguments, so the object
        /// uses the dimensions it already holds. The ToLinear handler below calls the reverse,
        /// GridToLinear.
        /// </summary>
        private void menuMeshmapItemToGrid_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToGrid_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            // Disable meshmap menu: ToGrid() can take longer than 1 sec.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Convert member type.
            MeshmapList.RefMeshmap.LinearToGrid();

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            // Shown after the menu is turned back on, as in every meshmap handler that turns the
            // menu off.
            DevExpressx.MessageBoxx.Information("Meshmap converted to grid.");
        }

        /// <summary>
        /// Reverse of ToGrid: calls GridToLinear on the shared meshmap with the menu turned off
        /// around the call.
        /// </summary>
        private void menuMeshmapItemToLinear_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToLinear_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            // Disable meshmap menu: ToLinear operation can take longer than 1 sec.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Convert member type.
            MeshmapList.RefMeshmap.GridToLinear();

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            DevExpressx.MessageBoxx.Information("Meshmap converted to linear.");
        }

        /// <summary>
        /// Mirrors the shared meshmap through a new MeshmapModifiers instance. A fresh instance is
        /// created on each click, so no modifier instance state carries over between commands.
        /// </summary>
        private void menuMeshmapItemFlipHorizontal_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToLinear_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            // Disable meshmap menu: FlipHorizontal can take longer than 1 sec.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Get the meshmap.
            Meshmap mesh = MeshmapList.RefMeshmap;

            MeshmapModifiers modifiers = new MeshmapModifiers();
            modifiers.FlipHorizontal(mesh);

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            DevExpressx.MessageBoxx.Information("Meshmap flipped.");
        }

        /// <summary>
        /// Same flow as the horizontal flip, calling FlipVertical on a new MeshmapModifiers
        /// instance.
        /// </summary>
        private void menuMeshmapItemFlipVertical_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToLinear_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            // Disable meshmap menu: FlipVertical can take longer than 1 sec.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Get the meshmap.
            Meshmap mesh = MeshmapList.RefMeshmap;

            MeshmapModifiers modifiers = new MeshmapModifiers();
            modifiers.FlipVertical(mesh);

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            DevExpressx.MessageBoxx.Information("Meshmap flipped.");
        }

        /// <summary>
        /// Asks for three scale factors, then scales the shared meshmap and recomputes its bounds.
        /// The dialog runs before the menu is turned off, so a cancel returns with the menu still
        /// on and nothing to restore.
        /// </summary>
        private void menuMeshmapItemScale_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToLinear_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            float fScaleXValue, fScaleYValue, fScaleZValue;
            using (MeshmapForms.xformScale dlg = new MeshmapForms.xformScale())
            {
                dlg.ShowDialog();

                // Only Cancel stops the command; any other result goes on with the values the
                // dialog holds.
                if (dlg.DialogResult == DialogResult.Cancel)
                {
                    return;
                }

                // The factors are copied into locals inside the using block, before the dialog is
                // disposed at the end of the block, and those locals are used for the scaling
                // step.
                fScaleXValue = dlg.dlgScaleXValue;
                fScaleYValue = dlg.dlgScaleYValue;
                fScaleZValue = dlg.dlgScaleZValue;
            }

            // Disable meshmap menu: Scale can take longer than 1 sec.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Get the meshmap.
            Meshmap mesh = MeshmapList.RefMeshmap;

            MeshmapModifiers modifiers = new MeshmapModifiers();
            // Each axis gets its own factor. Scaling changes the mesh's extents, which is why
            // GetBounds follows this call.
            modifiers.Scale(mesh, fScaleXValue, fScaleYValue, fScaleZValue);

            // Update the bounds.
            mesh.GetBounds();

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            DevExpressx.MessageBoxx.Information("Meshmap scaled.");
        }

        /// <summary>
        /// Recomputes the normals of the shared meshmap with a new MeshmapModifiers instance, with
        /// the meshmap menu off for the length of the call.
        /// </summary>
        private void menuMeshmapItemCalculateNormals_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToLinear_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            // Disable meshmap menu while calculating.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Get the meshmap.
            Meshmap mesh = MeshmapList.RefMeshmap;

            MeshmapModifiers modifiers = new MeshmapModifiers();
            modifiers.CalculateNormals(mesh);

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            DevExpressx.MessageBoxx.Information("Meshmap normals calculated.");
        }

        /// <summary>
        /// Opens the optimize dialog once the shared meshmap exists. Nothing is passed to the
        /// dialog, and the menu stays on here.
        /// </summary>
        private void menuMeshmapItemOptimize_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToLinear_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            using (MeshmapForms.xformOptimize dlg = new MeshmapForms.xformOptimize())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Runs VerticesCleanup directly on the shared meshmap and reports the count it returns.
        /// For example, a return of 12 shows "Vertices Removed: 12". The menu stays on during this
        /// call.
        /// </summary>
        private void menuMeshmapItemVertexCleanup_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToLinear_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            int numReduced = MeshmapList.RefMeshmap.VerticesCleanup();

            DevExpressx.MessageBoxx.Information("Vertices Removed: " + numReduced.ToString());
        }

        #endregion

        #region Meshmap Import Export Menu Event Handlers

        /// <summary>
        /// Loads a mesh file into the existing shared meshmap object. The meshmap must already
        /// exist, because this handler does not create one.
        /// </summary>
        private void menuMeshmapItemImport_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToLinear_EventLog);

            // Ensure meshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            // Get filespec, exit if no filespec given.
            string fileSpec = FileDialogx.GetMeshOpenFilespec();
            // A cancelled or empty file choice returns before the menu is turned off, so this path
            // needs no re-enable.
            if (string.IsNullOrEmpty(fileSpec))
            {
                return;
            }

            // Disable meshmap menu: Can take longer than 1 sec.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Get the meshmap.
            Meshmap Mesh = MeshmapList.RefMeshmap;

            // Only the OBJ reader is used for import, whatever the extension of the chosen file.
            FileFormats.Mesh.OBJ objMesh = new FileFormats.Mesh.OBJ();

            // Get properties, allocate.
            objMesh.GetProperties(fileSpec);
            // GetProperties runs first so that Width and Length are known. Vertices and triangles
            // are then sized from them before LoadFile fills that storage, so these three steps
            // must keep this order.
            Mesh.AllocateVertices(objMesh.Width, objMesh.Length);
            Mesh.AllocateTriangles(objMesh.Width, objMesh.Length);

            // Load the file
            objMesh.LoadFile(fileSpec, Mesh, null);
            // The loaded data is turned into a grid of the reported size. For example, a file
            // reported as 100 by 50 calls LinearToGrid(100, 50), and the bounds are then
            // recomputed from the loaded vertices.
            Mesh.LinearToGrid(objMesh.Width, objMesh.Length);
            Mesh.GetBounds();
            // The name keeps the extension, so importing "hills.obj" names the mesh "hills.obj".
            // That name is passed to the save dialog on export.
            Mesh.Name = Path.GetFileName(fileSpec);

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            DevExpressx.MessageBoxx.Information("Meshmap imported.");
        }

        /// <summary>
        /// Saves the shared meshmap with a writer picked from the extension of the target file.
        /// Both writers run with material creation and texture saving turned off, so only the mesh
        /// is written.
        /// </summary>
        private void menuMeshmapItemExport_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_MeshmapToLinear_EventLog);

            // Ensure MeshmapObject is instantiated, exit if not instantiated.
            if (MeshmapList.RefMeshmap == null)
            {
                DevExpressx.MessageBoxx.Exclamation("No Meshmap Object.");
                return;
            }

            // Get the meshmap.
            Meshmap msh = MeshmapList.RefMeshmap;

            // Get filespec, exit if no filespec given.
            string strFileSpec = FileDialogx.GetMeshSaveFilespec("Meshmap Export", FileFilter.FilterMeshExportCommon, msh.Name);
            // Cancelling the save dialog returns before the menu is turned off.
            if (string.IsNullOrEmpty(strFileSpec))
            {
                return;
            }

            // Disable meshmap menu: Can take longer than 1 sec.
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, false);

            // Select mesh object by extension.
            string fileExt = Path.GetExtension(strFileSpec);
            // The writer is chosen by the exact extension string returned by Path.GetExtension,
            // including the leading dot. The comparison ignores case.
            switch (fileExt.ToLowerInvariant())
            {
                // For example, "terrain.FBX" gives ".FBX", which is lowered to ".fbx" and lands in
                // this case.
                case ".fbx":
                {
                    FileFormats.Mesh.FBX fbxMesh = new FileFormats.Mesh.FBX
                    {
                        ExportDoCreateMaterial = false,
                        ExportDoSaveTextures = false
                    };

                    fbxMesh.SaveFile(strFileSpec, msh, null);
                    break;
                }
                // For example, "terrain.Obj" is lowered to ".obj" and is written by the OBJ
                // writer.
                case ".obj":
                {
                    FileFormats.Mesh.OBJ objMesh = new FileFormats.Mesh.OBJ
                    {
                        ExportDoCreateMaterial = false,
                        ExportDoSaveTextures = false
                    };

                    objMesh.SaveFile(strFileSpec, msh, null);
                    break;
                }
                // Any other extension, including a file name with none, ends here. The menu was
                // turned off before the switch, so it is turned back on before this early return;
                // without that step it would stay off.
                default:
                {
                    DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
                    DevExpressx.MessageBoxx.Exclamation("Unsupported meshmap file type.");
                    return;
                }
            }

            // Enable meshmap menu
            DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_MESHMAP, true);
            DevExpressx.MessageBoxx.Information("Meshmap exported.");
        }

        #endregion

        #region Main Menu Create Event Handlers

        /// <summary>
        /// Each Create item logs its action and shows its tool as a modal dialog. The using block
        /// disposes the dialog when it closes, and the dialog result is not checked.
        /// </summary>
        private void menuCreateItemChannelCombiner_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateChannelCombiner_EventLog);
            using (xformChannelCombiner dlg = new xformChannelCombiner())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Same pattern for the Channel Splitter tool.
        /// </summary>
        private void menuCreateItemChannelSplitter_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateChannelSplitter_EventLog);
            using (xformChannelSplitter dlg = new xformChannelSplitter())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// After the Colorset Creator closes, the viewport's colorset is rebuilt, applied and
        /// redrawn whatever the dialog result, so the view uses the colorset as it stands after the
        /// tool.
        /// </summary>
        private void menuCreateItemColorsetCreator_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateColorsetCreator_EventLog);
            using (xformColorsetCreator dlg = new xformColorsetCreator())
            {
                dlg.ShowDialog();
            }

            // Create must run before SetColorset, and both before the redraw, so that the view
            // shows the rebuilt colorset.
            viewportControlMain.Colorset.Create();
            viewportControlMain.SetColorset();
            viewportControlMain.RefreshViewport();
        }

        /// <summary>
        /// Logs and shows the Contour Creator modally; nothing in the viewport is refreshed
        /// afterwards.
        /// </summary>
        private void menuCreateItemContourCreator_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateColorsetCreator_EventLog);
            using (xformContourCreator dlg = new xformContourCreator())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Logs and shows the Layer Creator modally.
        /// </summary>
        private void menuCreateItemLayerCreator_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_ToolsEventLog_EventLog);
            using (xformLayerCreator dlg = new xformLayerCreator())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Logs and shows the Normalmap Creator modally.
        /// </summary>
        private void menuCreateItemNormalmapCreator_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateNormalmapCreator_EventLog);
            using (xformNormalmapCreator dlg = new xformNormalmapCreator())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Logs and shows the satmap-to-splatmap converter modally.
        /// </summary>
        private void menuCreateItemSatmapSplatmapConverter_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateSplatmapCreator_EventLog);
            using (xformSatmapSplatmap dlg = new xformSatmapSplatmap())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Logs and shows the Splatmap Creator modally.
        /// </summary>
        private void menuCreateItemSplatmapCreator_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateSplatmapCreator_EventLog);
            using (xformSplatmapCreator dlg = new xformSplatmapCreator())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Logs and shows the Tile Creator modally.
        /// </summary>
        private void menuCreateItemTileCreator_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateTileCreator_EventLog);
            using (xformTileCreator dlg = new xformTileCreator())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Logs and shows the extended Tile Creator modally.
        /// </summary>
        private void menuCreateItemTileExCreator_ItemClick(object sender, EventArgs e)
        {
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateTileExCreator_EventLog);
            using (xformTileExCreator dlg = new xformTileExCreator())
            {
                dlg.ShowDialog();
            }
        }

        #endregion

        #region Main Menu View Event Handlers

        /// <summary>
        /// Flips the axis tripod overlay between shown and hidden, then calls its matching
        /// SetInterfaceState method and redraws. Each View handler below uses the same order:
        /// toggle, sync, refresh.
        /// </summary>
        private void menuViewItemAxisTripod_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!viewportControlMain.HUDAxisTripod.Visible)
            {
                viewportControlMain.HUDAxisTripod.Visible = true;
            }
            else
            {
                viewportControlMain.HUDAxisTripod.Visible = false;
            }

            // Runs after the flag has flipped, so anything it sets from the overlay state sees the
            // new value.
            SetInterfaceStateViewAxis();
            viewportControlMain.RefreshViewport();
        }

        /// <summary>
        /// Toggles the compass overlay in the same way as the tripod.
        /// </summary>
        private void menuViewItemCompass_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!viewportControlMain.HUDCompass.Visible)
            {
                viewportControlMain.HUDCompass.Visible = true;
            }
            else
            {
                viewportControlMain.HUDCompass.Visible = false;
            }

            SetInterfaceStateViewCompass();
            viewportControlMain.RefreshViewport();
        }

        /// <summary>
        /// Toggles the display of performance statistics in the viewport.
        /// </summary>
        private void menuViewItemPerformanceStatistics_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!viewportControlMain.DoShowPerformanceStats)
            {
                viewportControlMain.DoShowPerformanceStats = true;
            }
            else
            {
                viewportControlMain.DoShowPerformanceStats = false;
            }


            SetInterfaceStateViewPerformanceStatistics();
            viewportControlMain.RefreshViewport();
        }

        /// <summary>
        /// Toggles the display of scene statistics in the viewport.
        /// </summary>
        private void menuViewItemSceneStatistics_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!viewportControlMain.DoShowSceneStats)
            {
                viewportControlMain.DoShowSceneStats = true;
            }
            else
            {
                viewportControlMain.DoShowSceneStats = false;
            }

            SetInterfaceStateViewSceneStatistics();
            viewportControlMain.RefreshViewport();
        }

        #endregion

        #region Menu Create Tool Event Handlers

        /// <summary>
        /// Opens the Mapper tool. If no terrain exists, a minimal one is created first, and the
        /// viewport mesh is rebuilt when the tool closes with OK.
        /// </summary>
        private void menuCreateItemMapperExplorer_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateMapper_EventLog);

            // If there is no datamap in memory, allocate a default one
            if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap))
            {
                // A 2 by 2 datamap gives the tool something to work on. The calls that follow
                // refresh the form state, the scene preferences and the property and GIS sheets,
                // as after a new terrain.
                Stack.Items[0].Datamap.Allocate(2, 2);
                SetStateNewTerrainOrOpenTerrainOrImportTerrain();
                SetSceneForNewOrOpenPreferences();
                functionControlMain.RefreshTerrainPropertiesSheetStatistics();                
                functionControlMain.RefreshToolsGISSheet();
            }

            // Hold the current dimensions so that changes can be detected afterwards.
            Stack.Items[0].Datamap.HoldDimensions();

            // The dimensions are held before the dialog opens so they can be compared afterwards.
            // For example, a held 2 by 2 map that is 1024 by 1024 when the dialog closes with OK
            // makes HaveHoldDimensionsChanged true.
            using (xformMapper dlg = new xformMapper())
            {
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    // The wait form covers the mesh rebuild and the redraw, and it is closed
                    // before the dimension check.
                    DevExpressx.SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormWait_CreatingMesh);
                    viewportControlMain.CreateTerrainMesh();
                    viewportControlMain.RefreshViewport();
                    DevExpressx.SplashScreenManagerx.CloseWaitForm();

                    // If modifier dimensions have been changed
                    if (Stack.Items[0].Datamap.HaveHoldDimensionsChanged())
                    {
                        // The function control is told about new dimensions only when they differ
                        // from the held ones; the statistics and GIS sheets are refreshed either
                        // way.
                        functionControlMain.DatamapDimensionsChanged();
                    }

                    functionControlMain.RefreshTerrainPropertiesSheetStatistics();
                    functionControlMain.RefreshToolsGISSheet();
                    // The status bar is reset before the datamap information is shown, and the
                    // project is marked as changed only on the OK path.
                    StatusbarMainInformationReset();
                    StatusbarMainShowDatamapInformation();
                    SetStateProjectChanged();
                }
            }

            // Runs whatever the dialog result, so ErrorManager can show its message box after the
            // tool closes.
            ErrorManager.ShowErrorMsgbox();
        }

        /// <summary>
        /// Shows the Topography tool modally, then calls ErrorManager's message box as the Mapper
        /// handler does.
        /// </summary>
        private void menuCreateItemTopographyExplorer_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateTopography_EventLog);
            using (xformTopography dlg = new xformTopography())
            {
                dlg.ShowDialog();
            }

            ErrorManager.ShowErrorMsgbox();
        }

        /// <summary>
        /// The Mask Painter needs a terrain. With a null or empty first datamap, it warns with the
        /// new-project-required message and opens nothing.
        /// </summary>
        private void menuCreateItemMaskPainter_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateMaskPainter_EventLog);

            // Disallow if datamap is empty
            if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap))
            {
                DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormMain_ToolError_NewProjectRequired);
                return;
            }

            using (xformMaskPainter dlg = new xformMaskPainter())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The Mask Editor opens without any datamap check, unlike the Mask Painter above.
        /// </summary>
        private void menuCreateItemMaskEditor_ItemClick(object sender, EventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_CreateMaskEditor_EventLog);
            using (xformMaskEditor dlg = new xformMaskEditor())
            {
                dlg.ShowDialog();
            }
        }
        #endregion

    }
}
