using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.OpenGL.Scene.Camera;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats.Hmes;

namespace QUAMERA.HMES.Editor
{
    /// <summary>
    /// Main graphical user interface (GUI) form.
    /// </summary>
    /// <remarks>
    /// This GUI contains its own menu and toolbar.  The program provides
    /// three palettes: View, Tools, and Scene.  These three include panels that
    /// let the user interact with the viewport.
    /// As well as drop-down menus and their buttons on the toolbar, the GUI
    /// uses controls on the palettes.  The viewports (contained here) and
    /// palettes (contained in the xUCFunctionControl class) are decoupled
    /// as much as possible so that they can be handled by separate types.
    /// </remarks>
    internal partial class xformMain : XtraForm
    {
        #region INTERNAL METHODS: KEY DOWN EVENT HANDLER


        // KEYBOARD
        private void xformMain_KeyDown( System.Object sender, System.Windows.Forms.KeyEventArgs e )
        {
            // xUCViewportControl has focus
            if( viewportControlMain.Focused )
            {
                // IGNORE: No Alt combinations
                if( e.Alt && e.Control )
                    return;
                // Alt+Shift is dropped here as well, and Ctrl+Shift+Alt never reaches the
                // Ctrl+Shift block, so every Ctrl+Shift shortcut below requires Alt to be up.
                if( e.Alt && e.Shift )
                    return;

                // Ctrl+Shift must be tested before the plain Ctrl block, otherwise Ctrl+Shift+B or
                // Ctrl+Shift+T would fall into the Ctrl switch and toggle the backdrop or terrain
                // instead of bounding boxes or terrain extents.
                if( e.Control && e.Shift )
                {
                    switch( e.KeyCode )
                    {
                        case Keys.B:                   // Ctrl+Shift+B = Toggle Object Bounding Boxes ON/OFF
                            this.SceneObjectToggleObjectBoundingBoxes(); e.Handled = true;
                            break;
                        case Keys.O:                   // Ctrl+Shift+O = Toggle Origin Axes ON/OFF
                            this.SceneObjectToggleOriginAxes(); e.Handled = true;
                            break;
                        case Keys.T:                   // Ctrl+Shift+T = Toggle Terrain Extents ON/OFF
                            this.SceneObjectToggleTerrainExtents(); e.Handled = true;
                            break;
                        case Keys.W:                   // Ctrl+Shift+W = Toggle World Extents ON/OFF
                            this.SceneObjectToggleWorldExtents(); e.Handled = true;
                            break;
                    }
                    // Any other Ctrl+Shift key returns unhandled here, so it never falls through
                    // to the single-modifier or unmodified switches below.
                    return;
                }

                // IGNORE: No Alt combinations
                if( e.Alt )
                    return;

                // Alt has already been excluded at this point, so this block covers only Ctrl with
                // no other modifier.
                if( e.Control )
                {
                    switch( e.KeyCode )
                    {
                        case Keys.B:                   // Ctrl+B = Toggle Backdrop ON/OFF
                            this.SceneObjectToggleBackdrop(); e.Handled = true;
                            break;
                        case Keys.D:                   // Ctrl+D = Toggle Designer Lines ON/OFF
                            this.SceneObjectToggleDesigner();  e.Handled = true;
                            break;
                        case Keys.F:                   // Ctrl+F = Toggle Fog Lines ON/OFF
                            this.SceneObjectToggleFog(); e.Handled = true;
                            break;
                        case Keys.G:                   // Ctrl+G = Toggle Grid Lines ON/OFF
                            this.SceneObjectToggleHomeGrid(); e.Handled = true;
                            break;
                        case Keys.L:                   // Ctrl+L = Toggle Lights ON/OFF
                            this.SceneObjectToggleLighting(); e.Handled = true;
                            break;
                        case Keys.P:                   // Ctrl+P = Toggle Planner ON/OFF
                            this.SceneObjectTogglePlanner(); e.Handled = true;
                            break;
                        case Keys.T:                   // Ctrl+T = Toggle Terrain ON/OFF
                            this.SceneObjectToggleTerrain(); e.Handled = true;
                            break;
                        case Keys.W:                   // Ctrl+W = Toggle Water ON/OFF
                            this.SceneObjectToggleWater(); e.Handled = true;
                            break;
                        // Home() alone does not rebuild the projection; setting DoVCSetProjection
                        // before RefreshViewport makes the redraw use the reset camera.
                        case Keys.Home:                // Ctrl+Home = Position Camera to Home
                            this.viewportControlMain.Camera.Home();
                            this.viewportControlMain.Camera.DoVCSetProjection = true;
                            this.viewportControlMain.RefreshViewport();
                            e.Handled = true;
                            break;
                        case Keys.Up:                  // Ctrl+Up = Dolly Camera Forward in Driver Mode
                            {
                            // The step depends on the projection. In perspective it is the mouse
                            // speed times 4, so a speed of 5 dollies by 20 units. In orthographic
                            // it is the speed times 0.00005, so the same speed of 5 gives 0.00025.
                            float fDollyScalar;
                            if( this.viewportControlMain.Camera.IsPerspectiveMode() == true )
                                fDollyScalar = (this.viewportControlMain.MouseSpeedInt * 4);       // SPECIAL CASE: 2Orbit, 1Orbit, Driver Mode
                            else
                                fDollyScalar = (this.viewportControlMain.MouseSpeedInt * 0.00005F);
                            // A positive scalar moves the camera forward; Ctrl+Down passes the
                            // negated value of the same step.
                            this.viewportControlMain.Camera.Dolly( fDollyScalar );              // SPECIAL CASE: 2Orbit, 1Orbit, Driver Mode
                            // The projection is flagged for a rebuild because a dolly can change
                            // what the projection depends on; truck moves below leave this flag
                            // alone.
                            this.viewportControlMain.Camera.DoVCSetProjection = true;
                            this.viewportControlMain.RefreshViewport();
                            e.Handled = true;
                            }
                            break;
                        case Keys.Down:                // Ctrl+Down = Dolly Camera Backwards in Driver Mode
                            {
                            float fDollyScalar;
                            if( this.viewportControlMain.Camera.IsPerspectiveMode() == true )
                                fDollyScalar = (this.viewportControlMain.MouseSpeedInt * 4);       // SPECIAL CASE: 2Orbit, 1Orbit, Driver Mode
                            else
                                fDollyScalar = (this.viewportControlMain.MouseSpeedInt * 0.00005F);
                            // This is the negated forward step, so Ctrl+Up followed by Ctrl+Down
                            // at the same mouse speed returns to the start.
                            this.viewportControlMain.Camera.Dolly( -fDollyScalar );             // SPECIAL CASE: 2Orbit, 1Orbit, Driver Mode
                            this.viewportControlMain.Camera.DoVCSetProjection = true;
                            this.viewportControlMain.RefreshViewport();
                            e.Handled = true;
                            }
                            break;
                        case Keys.Left:                // Ctrl+Left = Truck Camera Left in Driver Mode
                            // TruckPedestal takes (horizontal, vertical) offsets in mouse-speed
                            // units; negative X moves left. Unlike the dolly, the step does not
                            // depend on the projection mode.
                            this.viewportControlMain.Camera.TruckPedestal( -(this.viewportControlMain.MouseSpeedInt), 0 );
                            this.viewportControlMain.RefreshViewport();
                            e.Handled = true;
                            break;
                        case Keys.Right:              // Ctrl+Right = Truck Camera Right in Driver Mode
                            this.viewportControlMain.Camera.TruckPedestal(  this.viewportControlMain.MouseSpeedInt, 0 );
                            this.viewportControlMain.RefreshViewport();
                            e.Handled = true;
                            break;
                        case Keys.PageUp:              // Ctrl+Page-Up = Truck Camera Up in Driver Mode
                            // Positive vertical offset moves the camera up; Ctrl+Page-Down passes
                            // the negated value.
                            this.viewportControlMain.Camera.TruckPedestal( 0,  this.viewportControlMain.MouseSpeedInt );
                            this.viewportControlMain.RefreshViewport();
                            e.Handled = true;
                            break;
                        case Keys.PageDown:             // Ctrl+Page-Down = Truck Camera Down in Driver Mode
                            this.viewportControlMain.Camera.TruckPedestal( 0, -(this.viewportControlMain.MouseSpeedInt) );
                            this.viewportControlMain.RefreshViewport();
                            e.Handled = true;
                            break;
                    }
                    return;
                }

                // Alt and Ctrl have been excluded, so this block covers Shift alone; unlisted
                // Shift keys return unhandled.
                if( e.Shift )
                {
                    switch( e.KeyCode )
                    {
                        case Keys.Oemtilde:            // Shift+~ = Redraw
                            this.viewportControlMain.RefreshViewport();
                            e.Handled = true;
                            break;
                    }
                    return;
                }

                // Only keys pressed with no modifier reach this switch.
                switch( e.KeyCode )
                {
                    case Keys.D7:                       // 7 = Toggle Graphics Card/Driver Panel ON/OFF
                        // This flips the flag. It redraws with Refresh() rather than
                        // RefreshViewport(), so only the overlay changes.
                        if( this.viewportControlMain.DoShowPerformanceStats == false )
                            this.viewportControlMain.DoShowPerformanceStats = true;
                        else
                            this.viewportControlMain.DoShowPerformanceStats = false;
                        this.viewportControlMain.Refresh();
                        e.Handled = true;
                        break;
                    case Keys.D8:                       // 8 = Toggle Graphics Scene Statistics Panel ON/OFF
                        if( this.viewportControlMain.DoShowSceneStats == false )
                            this.viewportControlMain.DoShowSceneStats = true;
                        else
                            this.viewportControlMain.DoShowSceneStats = false;
                        this.viewportControlMain.Refresh();
                        e.Handled = true;
                        break;
                    case Keys.R:                    // R = Change to Orthographic: Right
                        this.ViewportViewMode( ECameraMode.OrthoRight );
                        e.Handled = true;
                        break;
                    case Keys.T:                    // T = Change to Orthographic: Top
                        this.ViewportViewMode( ECameraMode.OrthoTop );
                        e.Handled = true;
                        break;
                    // P restores whichever perspective mode is stored in m_ePerspectiveCameraMode
                    // instead of a fixed mode, so leaving an orthographic view returns to the last
                    // perspective style.
                    case Keys.P:                    // P = Change to Perspective 2Orbit, i.e. Driver, or 1Orbit
                        this.ViewportViewMode( this.m_ePerspectiveCameraMode );
                        e.Handled = true;
                        break;
                    case Keys.F:                    // F = Change to Orthographic: Front
                        this.ViewportViewMode( ECameraMode.OrthoFront );
                        e.Handled = true;
                        break;
                    // G toggles the grid the same way Ctrl+G does.
                    case Keys.G:                    // G = Toggle Grid Lines ON/OFF
                        this.SceneObjectToggleHomeGrid(); e.Handled = true;
                        break;
                    case Keys.H:                    // H = Show Dialog: Select by Name
                        this.EditSelectByName(); e.Handled = true;
                        break;
                    case Keys.L:                    // L = Change to Orthographic: Left
                        this.ViewportViewMode( ECameraMode.OrthoLeft );
                        e.Handled = true;
                        break;
                    case Keys.B:                    // B = Change to Orthographic: Back
                        this.ViewportViewMode( ECameraMode.OrthoBack );
                        e.Handled = true;
                        break;
                    // Only the Aggressive and Normal modes are swapped; any other LOD mode is left
                    // unchanged, but the key is still marked handled.
                    case Keys.F2:                   // F2 = Toggle Terrain LOD Aggressive/Normal
                        switch( this.viewportControlMain.Terrain.TerrainLODMode )
                        {
                            case OpenGL.Scene.Terrain.ETerrainLODMode.Aggressive:
                                this.ViewportTerrainLODMode( OpenGL.Scene.Terrain.ETerrainLODMode.Normal );
                                break;
                            case OpenGL.Scene.Terrain.ETerrainLODMode.Normal:
                                this.ViewportTerrainLODMode( OpenGL.Scene.Terrain.ETerrainLODMode.Aggressive );
                                break;
                        }
                        e.Handled = true;
                        break;
                    // F3 cycles render modes Wireframe, then Facet, then Smooth, then back to
                    // Wireframe.
                    case Keys.F3:
                        switch( this.viewportControlMain.RenderMode )
                        {
                            case Viewport.xUCViewportControl.ERenderMode.Wireframe:
                                this.ViewportRenderMode( Viewport.xUCViewportControl.ERenderMode.Facet );
                                break;
                            case Viewport.xUCViewportControl.ERenderMode.Facet:
                                this.ViewportRenderMode( Viewport.xUCViewportControl.ERenderMode.Smooth );
                                break;
                            case Viewport.xUCViewportControl.ERenderMode.Smooth:
                                this.ViewportRenderMode( Viewport.xUCViewportControl.ERenderMode.Wireframe );
                                break;
                        }
                        e.Handled = true;
                        break;
                    case Keys.Oemtilde:             // ~ = Redraw
                        this.viewportControlMain.RefreshViewport();
                        e.Handled = true;
                        break;
                    case Keys.Z:                    // Z = ViewportZoomExtents()
                        this.ViewportZoomExtents();
                        e.Handled = true;
                        break;
                    case Keys.OemQuestion:          // / = ANIMATE CAMERA (ORBIT_CAMERA)
                        // The orbit animation only runs in Orbit mode; in other modes the key is
                        // still consumed so it is not passed on.
                        if( this.viewportControlMain.Camera.Mode == ECameraMode.Orbit )
                        {
                            this.functionControlMain.OrbitCameraAnimate();
                        }
                        e.Handled = true;
                        break;
                }
            }
        }


        #endregion

        #region INTERNAL METHODS: MENU: FILE: PROJECT


        // Show dialog to generate a new session project (HMES/TSS). 
        private void menuFileItemNewProject_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            this.FileNewProject();
        }


        // Show dialog to open session state in project NAME.HMES. 
        private void menuFileItemOpenProject_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            this.FileOpenProject();
        }

        // Open file from the Recent Project List
        private void menuFileItemOpenRecentProject1_ItemClick( object sender, ItemClickEventArgs e )
        {
            // Recent slots are numbered 1 to 8, matching the menu item order, not 0-based.
            this.FileRecentProject( 1 );
        }
        private void menuFileItemOpenRecentProject2_ItemClick( System.Object sender, System.EventArgs e )
        {
            this.FileRecentProject( 2 );
        }
        private void menuFileItemOpenRecentProject3_ItemClick( System.Object sender, System.EventArgs e )
        {
            this.FileRecentProject( 3 );
        }
        private void menuFileItemOpenRecentProject4_ItemClick( System.Object sender, System.EventArgs e )
        {
            this.FileRecentProject( 4 );
        }
        private void menuFileItemOpenRecentProject5_ItemClick( System.Object sender, System.EventArgs e )
        {
            this.FileRecentProject( 5 );
        }
        private void menuFileItemOpenRecentProject6_ItemClick( System.Object sender, System.EventArgs e )
        {
            this.FileRecentProject( 6 );
        }
        private void menuFileItemOpenRecentProject7_ItemClick( System.Object sender, System.EventArgs e )
        {
            this.FileRecentProject( 7 );
        }
        private void menuFileItemOpenRecentProject8_ItemClick( System.Object sender, System.EventArgs e )
        {
            this.FileRecentProject( 8 );
        }
        /// <summary>
        /// Passing null to RecentFileMenuUpdate rebuilds the menu with no project added after the
        /// list has been cleared.
        /// </summary>
        private void menuFileItemClearRecentProject_ItemClick( System.Object sender, System.EventArgs e )
        {
            // Clear Recent File List array
            m_cRecentFileList.ClearList();
            // Update Menu
            this.RecentFileMenuUpdate( null );
        }


        // Show dialog to open session state from list of recent projects.
        private void menuFileItemBrowseProjects_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // DIALOG: Scan Home Folder for Projects
            string sFilespec;
            // The dialog is disposed before the file is opened; only its dlgFilespec is kept. A
            // null or empty value means the user cancelled.
            using( FileFormats.Hmes.xformProjectBrowse dialog = new () )
            {
                dialog.ShowDialog();
                sFilespec = dialog.dlgFilespec;
            }
            // Properties are read first as a structural check, and the full open dialog runs only
            // if they pass.
            if( string.IsNullOrEmpty( sFilespec ) == false )
            {
                // PROJECT PROPERTIES
                TSworld cHmesProps = new TSworld();
                // Read dimensions of HMES/TSW file
                if( cHmesProps.GetProperties( sFilespec ) == false )
                {
                    // Return error - File not valid (a HMES/TSW file found in HOME folder, but failed file structure check, likely an empty TSW file)
                    MessageBoxx.Exclamation( Resources.zFormMain_FileOpenProjectFile_FileInvalidError );

                    // Close the current project, with the save prompt
                    this.FileCloseProject();
                }
                // Pull all the HMES/TSW data
                else if( cHmesProps.ShowOpenDialog( sFilespec ) == true )
                {
                    // Open entire project file (loop for HMES and TSS)
                    this.FileOpenProjectFile( sFilespec, cHmesProps );

                    // Display Errors/Warnings
                    ErrorManager.ShowErrorMsgbox();
                }
            }
        }


        // Show dialog to save session state in project NAME.HMES. If the Project did not have
        // a prior filename, then its SaveAs its called as this is effectively the same thing.
        private void menuFileItemSaveProject_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // Passing the current ProjectFilespec lets FileSaveProject fall back to Save As when
            // the project has no file yet.
            this.FileSaveProject( m_cProject.ProjectFilespec, null );
        }


        // Show dialog to save session state in project NAME.HMES
        private void menuFileItemSaveProjectAs_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            this.FileSaveProjectAs();
        }


        // Show dialog to modify parameters for the current session project (HMES/TSS).
        // This will also display the terrain extent based on the terrain stack size.
        private void menuFileItemProjectProperties_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileProjectProperties_EventLog );

            // PROPERTIES DIALOG
            using( FileFormats.Hmes.xformProjectProperties dialog = new () )
            {
                // The dialog receives the live project object, so edits it makes apply to
                // m_cProject directly.
                dialog.dlgProject = m_cProject;
                dialog.ShowDialog();
            }
        }


        // This will set the GUI to No Project Mode. If a project is defined and not saved, then the user will
        // be given an option to save the project before closing.
        private void menuFileItemCloseProject_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // Force close project (method works like Exit Application)
            this.FileCloseProject();
        }


        #endregion

        #region INTERNAL METHODS: MENU: FILE: TERRAIN


        // Creates new/empty terrain stack. This UI will replace any terrain previously defined in Terrain datamap
        // without any warning. Effectively, the current Terrain is abandoned, which is the same as restoring to
        // empty. Dialog will force minimum terrain size of 3x3.
        private void menuFileItemNewTerrain_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileNewTerrain_EventLog );

            // NEW DIALOG
            using( Formx.xformNew dialog = new () )
            {
                // Release happens only after OK, so cancelling the dialog keeps the current
                // terrain.
                if( dialog.ShowDialog() == DialogResult.OK )
                {
                    // ALLOCATE NEW TERRAIN DATAMAP
                    TerrainStack.Stack.Items[0].Datamap.Release();

                    // WAITFORM
                    SplashScreenManagerx.ShowWaitForm( this, Resources.zFormMain_Wait_CreatingTerrain );
                    // Only slot 0 of the terrain stack is replaced. The wait form is closed before
                    // any error box is shown, so the message is not hidden behind it.
                    bool ok = TerrainStack.Stack.Items[0].Datamap.Allocate( dialog.dlgNewWidthValue, dialog.dlgNewLengthValue, dialog.dlgNewFillValue );
                    SplashScreenManagerx.CloseWaitForm();
                    // Even when allocation fails, the code below still clears undo and resets
                    // state and scene, so the editor never keeps undo entries for the released
                    // map.
                    if( ok == false )
                    {
                        // Display Errors/Warnings
                        ErrorManager.ShowErrorMsgbox();
                    }

                    // UNDO/REDO
                    m_cUndoManager.Clear();
                    // STATE
                    this.SetStateNewTerrainOrOpenTerrainOrImportTerrain();
                    // PREFERENCES: Reset Scene
                    this.SetSceneForNewOrOpenPreferences();

                    // Set Terrain Sheet Statistic Fields
                    this.functionControlMain.RefreshTerrainPropertiesSheetStatistics();

                    // GIS Editor Fields
                    FileScale.ScaleValues.Default();

                    // GIS CS Datums
                    GIS.Common.Default();
                    // GIS defaults are reset before the GIS sheet is refreshed so the sheet shows
                    // the new values.
                    this.functionControlMain.RefreshToolsGISSheet();
                }
            }
        }


        // Show dialog to load terrain from file. This UI will replace any terrain previously
        // defined in Terrain datamap without any warning. Effectively, the current Terrain
        // is abandoned. Dialog will require minimum terrain size of 3x3.
        private void menuFileItemOpenTerrain_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            this.FileOpenTerrain();
        }


        // Show dialog to load terrain from *.TSSMAP file. This UI will replace any terrain previously
        // defined in Terrain datamap without any warning. Effectively, the current Terrain
        // is abandoned. Dialog will require minimum terrain size of 3x3.
        private void menuFileItemBrowseTerrains_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // Show dialog for user to select file.
            string sFilespec;
            // As with project browse, the dialog is disposed before the chosen filespec is used;
            // an empty result means cancel.
            using( FileFormats.Hmes.xformTSmapBrowse dialog = new () )
            {
                dialog.ShowDialog();
                sFilespec = dialog.dlgFilespec;
            }
            // If a valid file was selected, then attempt to open file.
            if( string.IsNullOrEmpty( sFilespec ) == false )
            {
                // Browsing always loads into stack slot 0, not the selected slot.
                this.FileOpenTerrainFile( sFilespec, TerrainStack.Stack.Items[0].Datamap );
            }
        }


        // Show dialog to save terrain under new name (file.TSSMAP). 
        private void menuFileItemSaveTerrainAs_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // Saving uses the selected stack slot, unlike New, Browse and import, which work on
            // slot 0.
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileSaveTerrainAs_EventLog );

            // Filename
            string sName = FileDialogx.GetTerrainSaveFilespec( m_cProject.TerrainFileTitle );
            // A null or empty name means the save dialog was cancelled; nothing is written and the
            // status bar is left unchanged.
            if( string.IsNullOrEmpty( sName ) == true )
            {
                // Abandon
                return;
            }

            // This repaints the form after the file dialog closes, before the possibly long export
            // begins.
            this.Refresh();

            // LOG
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileSaveTerrainFile_EventLog );

            this.StatusbarMainInformationSet( Resources.zFileFormatsHmesTSmap_Status_Saving );

            // Exporter
            TSmap exporter = new TSmap();

            // The spacings written to the file come from the terrain properties, so the saved file
            // holds the current X, Y and height spacing rather than values stored in the datamap.
            float fSpacingX = TerrainProperties.SpacingX;
            float fSpacingY = TerrainProperties.SpacingY;
            float fSpacingZ = TerrainProperties.SpacingH;
            // TerrainFileSpec changes only when the export succeeds, so a failed save keeps the
            // previous file name.
            if( exporter.Export( sName, TerrainStack.Stack.Items[this.functionControlMain.TerrainStackSelectedIndex].Datamap, fSpacingX, fSpacingY, fSpacingZ ) == true)
            {
                this.StatusbarMainInformationSet( Resources.zFileFormatsHmesTSmap_Status_Saved );

                // Update the Filespec
                m_cProject.TerrainFileSpec = sName;
            }
            else
            {
                // On failure the "saving" status is cleared; the reason is reported through
                // ErrorManager just below.
                this.StatusbarMainInformationReset();
            }

            // Display Errors/Warnings
            ErrorManager.ShowErrorMsgbox();
        }


        // Show dialog to import terrain(s) from Tile dataset(s) directory. This UI will replace
        // any terrain previously defined so the Datamap class will be reset to empty first. The 
        // user will not be given an exception. Effectively, the current Terrain is corrupted/lost.
        // Dialog will require minimum terrain size of 3x3.
        private void menuFileItemImportTiles_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // All tiled-import handlers share one log message and status text, and differ only in
            // the wizard they run and the sheets they refresh.
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileImportTiles_EventLog );

            // Log waiting
            this.StatusbarMainInformationSet( Resources.zFormMain_Statusbar_ImportingTiledTerrain );

            // Import data via wizard
            using( ImportTile.xformImportTile dialog = new () )
            {
                dialog.ShowDialog();
            }

            // Success is judged by whether slot 0 holds a valid datamap after the wizard closes,
            // not by the dialog result. A cancelled wizard that leaves an earlier valid terrain
            // will still reset state and scene.
            if( TerrainStack.Stack.Items[0].Datamap.IsValid == true )
            {
                // STATE
                this.SetStateNewTerrainOrOpenTerrainOrImportTerrain();
                // PREFERENCES: Reset Scene
                this.SetSceneForNewOrOpenPreferences();
            }

            // The property and GIS sheets are refreshed whether the import worked or not, so they
            // match whatever slot 0 now holds.
            this.functionControlMain.RefreshTerrainPropertiesSheetStatistics();
            this.functionControlMain.RefreshToolsGISSheet();

            this.StatusbarMainInformationReset();

            // Display Errors/Warnings
            ErrorManager.ShowErrorMsgbox();
        }
        /// <summary>
        /// This follows the same import pattern, using the GeoTIFF wizard.
        /// </summary>
        private void menuFileItemImportGeoTIFTiles_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileImportTiles_EventLog );

            // Log waiting
            this.StatusbarMainInformationSet( Resources.zFormMain_Statusbar_ImportingTiledTerrain );

            // Import data via wizard
            using( ImportTileType.xFormImportGeoTIF dialog = new () )
            {
                dialog.ShowDialog();
            }

            if( TerrainStack.Stack.Items[0].Datamap.IsValid == true )
            {
                // STATE
                this.SetStateNewTerrainOrOpenTerrainOrImportTerrain();
                // PREFERENCES: Reset Scene
                this.SetSceneForNewOrOpenPreferences();
            }

            // Only the GeoTIFF import also refreshes the spacing sheet, because spacing may come
            // from the imported georeference.
            this.functionControlMain.RefreshTerrainPropertiesSheetSpacing();
            this.functionControlMain.RefreshTerrainPropertiesSheetStatistics();
            this.functionControlMain.RefreshToolsGISSheet();

            this.StatusbarMainInformationReset();

            // Display Errors/Warnings
            ErrorManager.ShowErrorMsgbox();
        }
        /// <summary>
        /// This follows the same import pattern, using the NED wizard.
        /// </summary>
        private void menuFileItemImportNEDTiles_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileImportTiles_EventLog );

            // Log waiting
            this.StatusbarMainInformationSet( Resources.zFormMain_Statusbar_ImportingTiledTerrain );

            // Import data via wizard
            using( ImportTileType.xFormImportNED dialog = new () )
            {
                dialog.ShowDialog();
            }

            if( TerrainStack.Stack.Items[0].Datamap.IsValid == true )
            {
                // STATE
                this.SetStateNewTerrainOrOpenTerrainOrImportTerrain();
                // PREFERENCES: Reset Scene
                this.SetSceneForNewOrOpenPreferences();
            }

            this.functionControlMain.RefreshTerrainPropertiesSheetStatistics();
            this.functionControlMain.RefreshToolsGISSheet();

            this.StatusbarMainInformationReset();

            // Display Errors/Warnings
            ErrorManager.ShowErrorMsgbox();
        }
        /// <summary>
        /// This follows the same import pattern, using the PNG wizard.
        /// </summary>
        private void menuFileItemImportPNGTiles_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileImportTiles_EventLog );

            // Log waiting
            this.StatusbarMainInformationSet( Resources.zFormMain_Statusbar_ImportingTiledTerrain );

            // Import data via wizard
            using( ImportTileType.xFormImportPNG dialog = new () )
            {
                dialog.ShowDialog();
            }

            if( TerrainStack.Stack.Items[0].Datamap.IsValid == true )
            {
                // STATE
                this.SetStateNewTerrainOrOpenTerrainOrImportTerrain();
                // PREFERENCES: Reset Scene
                this.SetSceneForNewOrOpenPreferences();
            }

            this.functionControlMain.RefreshTerrainPropertiesSheetStatistics();
            this.functionControlMain.RefreshToolsGISSheet();

            this.StatusbarMainInformationReset();

            // Display Errors/Warnings
            ErrorManager.ShowErrorMsgbox();
        }
        /// <summary>
        /// This follows the same import pattern, using the TIF wizard.
        /// </summary>
        private void menuFileItemImportTIFTiles_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileImportTiles_EventLog );

            // Log waiting
            this.StatusbarMainInformationSet( Resources.zFormMain_Statusbar_ImportingTiledTerrain );

            // Import data via wizard
            using( ImportTileType.xFormImportTIF dialog = new () )
            {
                dialog.ShowDialog();
            }

            if( TerrainStack.Stack.Items[0].Datamap.IsValid == true )
            {
                // STATE
                this.SetStateNewTerrainOrOpenTerrainOrImportTerrain();
                // PREFERENCES: Reset Scene
                this.SetSceneForNewOrOpenPreferences();
            }

            this.functionControlMain.RefreshTerrainPropertiesSheetStatistics();
            this.functionControlMain.RefreshToolsGISSheet();

            this.StatusbarMainInformationReset();

            // Display Errors/Warnings
            ErrorManager.ShowErrorMsgbox();
        }
        /// <summary>
        /// This follows the same import pattern, using the XYZ wizard.
        /// </summary>
        private void menuFileItemImportXYZTiles_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileImportTiles_EventLog );

            // Log waiting
            this.StatusbarMainInformationSet( Resources.zFormMain_Statusbar_ImportingTiledTerrain );

            // Import data via wizard
            using( ImportTileXYZ.xformImport dialog = new () )
            {
                dialog.ShowDialog();
            }

            if( TerrainStack.Stack.Items[0].Datamap.IsValid == true )
            {
                // STATE
                this.SetStateNewTerrainOrOpenTerrainOrImportTerrain();
                // PREFERENCES: Reset Scene
                this.SetSceneForNewOrOpenPreferences();
            }
            
            this.functionControlMain.RefreshTerrainPropertiesSheetStatistics();
            this.functionControlMain.RefreshToolsGISSheet();

            this.StatusbarMainInformationReset();

            // Display Errors/Warnings
            ErrorManager.ShowErrorMsgbox();
        }
        // Show dialog to open terrain from a know file. This UI will merge imported file's
        // terrain with current project. Any overlapping terrain will be reset to the imported
        // file data (evelope filled in).
        private void menuFileItemImportTerrain_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            this.FileImportTerrain();
        }


        // Show dialog to save terrain as a new file type, e.g., LAS. This UI will replace
        // any current project's terrain name with the new file type name (which is logged).
        private void menuFileItemExportTerrain_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // Export uses the selected stack slot and the viewport's current colour set, so
            // colour-based formats match what is on screen.
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileExportTerrain_EventLog );

            // Filename & Format Index
            string sName = FileDialogx.GetTerrainExportFilespec( m_cProject.TerrainFileTitle, out FileFormatIndex.EIndex eIndex );
            // A null or empty name means cancel; eIndex is not used in that case.
            if( string.IsNullOrEmpty( sName ) == true )
            {
                // Abandon
                return;
            }

            this.Refresh();

            // LOG
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_FileExportTerrainFile_EventLog );
            // The status texts are looked up by casting the format enum to int, so the entries in
            // IndexStatusExportingList and IndexStatusExportedList must follow the EIndex order.
            this.StatusbarMainInformationSet( FileFormatIndex.IndexStatusExportingList[(int)eIndex] );
            // As with Save As, the project's terrain filespec moves to the exported file only when
            // the export succeeds.
            if( FileFormats.Export.ExportDatamap( sName, eIndex, TerrainStack.Stack.Items[this.functionControlMain.TerrainStackSelectedIndex].Datamap, this.viewportControlMain.Terrain.Colorset ) == true)
            {
                this.StatusbarMainInformationSet( FileFormatIndex.IndexStatusExportedList[(int)eIndex] );
                
                // Update the Filespec
                m_cProject.TerrainFileSpec = sName;
            }
            else
            {
                this.StatusbarMainInformationReset();
            }

            // Display Errors/Warnings
            ErrorManager.ShowErrorMsgbox();
        }


        #endregion

        #region INTERNAL METHODS: MENU: FILE: EXIT


        // Exit. Show dialog asking if user really wants to exit.
        private void menuFileItemExit_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // The project is closed first. A true return means the user cancelled closing, so the
            // application keeps running and the exit question is never shown.
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FileExit_Action_EventLog );

            // Note that true here means cancelled, not success.
            if( this.FileCloseProject() == true )
            {
                // Close aborted, so abort close application
                DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormClosing_EventLog_CloseCancelled );
                return;
            }

            // Ask user if sure he wants to close app w/ terrain in memory
            if( MessageBoxx.Question( Resources.zFormMain_MsgBox_ExitTheApplication ) == true )
            {
                // Flag it causing app exit
                this.m_nIsFormClosingViaFileExitApplicationExit = true;
                // Exit
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                // The flag is cleared on refusal so a later window-close does not treat itself as
                // coming from File > Exit.
                this.m_nIsFormClosingViaFileExitApplicationExit = false;
                // Log aborted
                DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormClosing_EventLog_CloseCancelled );

                // Keep working
                return;
            }
        }


        #endregion

        #region INTERNAL METHODS: MENU: EDIT


        // Restore terrain to previous state. If no previous states available, then ignore.
        private void menuEditItemUndo_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // Undo disabled or empty cases are handled inside EditUndo.
            this.EditUndo();
        }


        // Advance terrain to forward state. If no forward states available, then ignore.
        private void menuEditItemRepeat_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            // The menu item is named Repeat, but it performs redo.
            this.EditRepeat();
        }


        // Dialog to remove all Undo and Redo saved terrain states to conserve memory.
        private void menuEditItemClearUndo_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            this.EditClearUndoRedo();
        }


        // Copy the x/y-domain polygon of the current terrain to the CopyPasteManager.
        private void menuEditItemCopy_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            this.EditCopy();
        }


        // Replace the x/y-domain polygon from the CopyPasteManager to the current terrain.
        private void menuEditItemPaste_ItemClick( System.Object sender, ItemClickEventArgs e )
        {
            this.EditPaste();
        }


        // Restore/undo a previous terrain state.
        private void EditUndo()
        {
            // Undo is disabled, so ignore
            if( m_cUndoManager.DisableUndo == true )
            {
                // Returning before ShowWaitForm means no wait form is left open when undo is
                // disabled.
                return;
            }

            // WAITFORM
            SplashScreenManagerx.ShowWaitForm( this, Resources.zFormWait_Undoing );

            // UNDO
            DataLog.Write( DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_Action_EditUndo_EventLog );
            // Undo always restores into stack slot 0.
            Cursor.Current = Cursors.WaitCursor;
            m_cUndoManager.PopUndo( TerrainStack.Stack.Items[0].Datamap );
            // The mesh must be rebuilt from the restored datamap before the redraw; refreshing
            // alone would show the old geometry.
            viewportControlMain.CreateTerrainMesh();
            viewportControlMain.RefreshViewport();

            this.functionControlMain.UndoTerrainTopologySheet();

            // The status bar is updated after the pop so it shows the restored map's information.
            this.StatusbarMainShowDatamapInformation();

            // Set Interface
            this.SetInterfaceUndo();

            // WAITFORM
            SplashScreenManagerx.CloseWaitForm();
            // The cursor is reset after the wait form is closed, in reverse order of setup.
            Cursor.Current = Cursors.Default;
        }


        #endregion
    }
}
