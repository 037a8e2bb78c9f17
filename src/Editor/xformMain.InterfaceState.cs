/*
 * Keeps the main form's menu and toolbar items in step with state held elsewhere: the undo
 * manager, the recent-file list and the main viewport control. Each method reads one piece of that
 * state and writes check marks, enabled flags, visibility, captions or image indices through the
 * Menubarx and Toolbarx helpers, which address items in barManagerMain by name constants.
 * SetInterfaceState runs the viewport-related updaters one after another; SetInterfaceUndo and
 * RecentFileMenuUpdate are called on their own. For option groups the code first unchecks every
 * item in the group and then checks the one matching the current value, so that no earlier check
 * mark is left behind.
 */
using System;
using System.ComponentModel;
using System.Timers;
using System.Windows.Forms;

using Microsoft.Win32;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Scene;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;

namespace QUAMERA.HMES.Editor
{
    internal partial class xformMain : DevExpress.XtraEditors.XtraForm
    {
        #region Undo management
        /// <summary>
        /// Call this method to set undo buttons state
        /// </summary>
        public void SetInterfaceUndo()
        {
            // ** UNDO
            if (m_cUndoManager.UndoCount == 0)
            {
                // undo stack is empty
                DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_EDIT_UNDO, false);
                // With nothing to undo, only the menu entry and toolbar button are disabled; the
                // per-entry popup items below are left as they were.
                DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_EDIT_UNDO, false);
            }
            else
            {
                // undo stack isn't empty
                DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_EDIT_UNDO, true);
                DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_EDIT_UNDO, true);

                // Popup items 0 to 9 mirror the first ten positions of the undo stack, with index
                // 0 being the top entry; any entries deeper than index 9 get no popup item.
                SetUndoMenuItemState(POPUPMENU_ID_UNDO0, 0);
                SetUndoMenuItemState(POPUPMENU_ID_UNDO1, 1);
                SetUndoMenuItemState(POPUPMENU_ID_UNDO2, 2);
                SetUndoMenuItemState(POPUPMENU_ID_UNDO3, 3);
                SetUndoMenuItemState(POPUPMENU_ID_UNDO4, 4);
                SetUndoMenuItemState(POPUPMENU_ID_UNDO5, 5);
                SetUndoMenuItemState(POPUPMENU_ID_UNDO6, 6);
                SetUndoMenuItemState(POPUPMENU_ID_UNDO7, 7);
                SetUndoMenuItemState(POPUPMENU_ID_UNDO8, 8);
                SetUndoMenuItemState(POPUPMENU_ID_UNDO9, 9);

            }
            // Clear-undo stays enabled when only the redo stack has entries. For example, after
            // undoing every action (UndoCount 0, RedoCount 3) there is still history to discard.
            if (m_cUndoManager.UndoCount != 0 || m_cUndoManager.RedoCount != 0)
                DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_EDIT_CLEARUNDO, true);
            else
                DevExpressx.Menubarx.Enabled(barManagerMain, MENU_ID_EDIT_CLEARUNDO, false);

        }

        /// <summary>
        /// Shows or hides one undo popup item for one stack position. A position whose action type
        /// is None counts as empty, and its item is hidden. Otherwise the item takes the action's
        /// name as its caption and is made visible. Enabled is only ever set to false here, and
        /// only for positions above 0, so only the top entry can be clicked.
        /// </summary>
        private void SetUndoMenuItemState(string zPopupMenuItemName, int iUndoStackIndex)
        {
            // is there an undo in the stack?
            if (m_cUndoManager.GetUndoActionType(iUndoStackIndex) == EUndoActionType.None)
            {   // no
                DevExpressx.Menubarx.Visible(barManagerMain, zPopupMenuItemName, false);
                return;
            }
            else
            {   // yes
                DevExpressx.Menubarx.Caption(barManagerMain, zPopupMenuItemName, m_cUndoManager.GetUndoActionName(iUndoStackIndex));
                DevExpressx.Menubarx.Visible(barManagerMain, zPopupMenuItemName, true);

                // only the undo on the top of the stack can be performed
                if (iUndoStackIndex > 0)
                    DevExpressx.Menubarx.Enabled(barManagerMain, zPopupMenuItemName, false);
            }
        }
        #endregion

        #region Recent file

        /// <summary>
        /// Adds zItem to the recent-file list when it is non-empty, then rebuilds the Open Recent
        /// submenu from the list. Passing null or an empty string only refreshes the menu. The
        /// submenu holds at most eight items, filled from 1-based list positions 1 to 8.
        /// </summary>
        private void RecentFileMenuUpdate(string zItem)
        {
            // The list is updated before the menu is redrawn, so a newly opened file appears in
            // the same call.
            if (!String.IsNullOrEmpty(zItem))
                m_cRecentFileList.AddItem(zItem);

            // The item looked up by this name is cast to BarSubItem, and the eight items below are
            // cast to BarButtonItem; an item of another type would make the cast throw.
            BarSubItem oSubMenu = (BarSubItem)this.barManagerMain.Items[MENU_ID_FILE_OPENRECENTPROJECT];

            // With an empty list the whole submenu is disabled, and its eight child items are not
            // touched.
            if (m_cRecentFileList.Count == 0)
            {
                oSubMenu.Enabled = false;
            }
            else
            {
                oSubMenu.Enabled = true;
                BarButtonItem buttonItem1 = (BarButtonItem)this.barManagerMain.Items[MENU_ID_FILE_OPENRECENTPROJECT1];
                BarButtonItem buttonItem2 = (BarButtonItem)this.barManagerMain.Items[MENU_ID_FILE_OPENRECENTPROJECT2];
                BarButtonItem buttonItem3 = (BarButtonItem)this.barManagerMain.Items[MENU_ID_FILE_OPENRECENTPROJECT3];
                BarButtonItem buttonItem4 = (BarButtonItem)this.barManagerMain.Items[MENU_ID_FILE_OPENRECENTPROJECT4];
                BarButtonItem buttonItem5 = (BarButtonItem)this.barManagerMain.Items[MENU_ID_FILE_OPENRECENTPROJECT5];
                BarButtonItem buttonItem6 = (BarButtonItem)this.barManagerMain.Items[MENU_ID_FILE_OPENRECENTPROJECT6];
                BarButtonItem buttonItem7 = (BarButtonItem)this.barManagerMain.Items[MENU_ID_FILE_OPENRECENTPROJECT7];
                BarButtonItem buttonItem8 = (BarButtonItem)this.barManagerMain.Items[MENU_ID_FILE_OPENRECENTPROJECT8];

                // Each slot n is shown only when the list holds at least n entries. For example,
                // Count = 3 shows slots 1 to 3 and hides slots 4 to 8. A list longer than eight
                // entries still fills only these eight slots.
                if (m_cRecentFileList.Count >= 1)
                {
                    // The leading "&1" makes the digit the item's keyboard access key. ItemShort
                    // supplies the text shown after it.
                    buttonItem1.Caption = "&1  " + m_cRecentFileList.ItemShort(1);
                    buttonItem1.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    // Hidden slots keep their old captions, but they cannot be seen until the list
                    // grows back to that length.
                    buttonItem1.Visibility = BarItemVisibility.Never;
                }

                if (m_cRecentFileList.Count >= 2)
                {
                    buttonItem2.Caption = "&2  " + m_cRecentFileList.ItemShort(2);
                    buttonItem2.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    buttonItem2.Visibility = BarItemVisibility.Never;
                }

                if (m_cRecentFileList.Count >= 3)
                {
                    buttonItem3.Caption = "&3  " + m_cRecentFileList.ItemShort(3);
                    buttonItem3.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    buttonItem3.Visibility = BarItemVisibility.Never;
                }

                if (m_cRecentFileList.Count >= 4)
                {
                    buttonItem4.Caption = "&4  " + m_cRecentFileList.ItemShort(4);
                    buttonItem4.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    buttonItem4.Visibility = BarItemVisibility.Never;
                }

                if (m_cRecentFileList.Count >= 5)
                {
                    buttonItem5.Caption = "&5  " + m_cRecentFileList.ItemShort(5);
                    buttonItem5.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    buttonItem5.Visibility = BarItemVisibility.Never;
                }

                if (m_cRecentFileList.Count >= 6)
                {
                    buttonItem6.Caption = "&6  " + m_cRecentFileList.ItemShort(6);
                    buttonItem6.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    buttonItem6.Visibility = BarItemVisibility.Never;
                }

                if (m_cRecentFileList.Count >= 7)
                {
                    buttonItem7.Caption = "&7  " + m_cRecentFileList.ItemShort(7);
                    buttonItem7.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    buttonItem7.Visibility = BarItemVisibility.Never;
                }

                if (m_cRecentFileList.Count >= 8)
                {
                    buttonItem8.Caption = "&8  " + m_cRecentFileList.ItemShort(8);
                    buttonItem8.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    buttonItem8.Visibility = BarItemVisibility.Never;
                }
            }
        }
        #endregion

        #region Interface state

        /// <summary>
        /// Call this method each time the form must be updated
        /// </summary>
        private void SetInterfaceState()
        {
            // Each updater reads one setting from viewportControlMain and writes to its own set of
            // item names, so no call overwrites another's result. Call this after any change to
            // viewport settings so the menus match.
            SetInterfaceStateViewAxis();
            SetInterfaceStateViewCompass();
            SetInterfaceStateViewPerformanceStatistics();
            SetInterfaceStateViewSceneStatistics();
            SetInterfaceStateViewportTerrainViewTexture();
            SetInterfaceStateViewportTerrainView();
            SetInterfaceStateViewportViewModeAndCameraMode();
            SetInterfaceStateToolboxMode();
            SetInterfaceStateViewportMouseSpeed();
            SetInterfaceStateViewportMouseWheelSpeed();
            SetInterfaceStateTerrainLODMode();
            SetInterfaceStateViewportRenderMode();
        }

        /// <summary>
        /// Copies the axis tripod HUD's visibility into the menu check mark. The compass and the
        /// two statistics updaters below follow the same one-flag pattern.
        /// </summary>
        private void SetInterfaceStateViewAxis()
        {
            if (viewportControlMain.HUDAxisTripod.Visible == false)
            {
                // Axis is hidden
                Menubarx.Checked(barManagerMain, MENU_ID_VIEW_AXISTRIPOD, false);
                return;
            }
            else
            {
                // Axis is visibled
                Menubarx.Checked(barManagerMain, MENU_ID_VIEW_AXISTRIPOD, true);
                return;
            }

        }

        /// <summary>
        /// Same mapping for the compass HUD: the menu is checked exactly when the compass is
        /// visible.
        /// </summary>
        private void SetInterfaceStateViewCompass()
        {
            if (viewportControlMain.HUDCompass.Visible == false)
            {
                // Compass is hidden
                Menubarx.Checked(barManagerMain, MENU_ID_VIEW_COMPASS, false);
                return;
            }
            else
            {
                // Compass is visibled
                Menubarx.Checked(barManagerMain, MENU_ID_VIEW_COMPASS, true);
                return;
            }
        }

        /// <summary>
        /// Checks the performance statistics menu item when the viewport is set to show those
        /// stats.
        /// </summary>
        private void SetInterfaceStateViewPerformanceStatistics()
        {
            if (viewportControlMain.DoShowPerformanceStats == false)
            {
                // Performance stats are hidden
                Menubarx.Checked(barManagerMain, MENU_ID_VIEW_PERFORMANCESTATISTICS, false);
                return;
            }
            else
            {
                // Performance stats are visibled
                Menubarx.Checked(barManagerMain, MENU_ID_VIEW_PERFORMANCESTATISTICS, true);
                return;
            }
        }

        /// <summary>
        /// Checks the scene statistics menu item when the viewport is set to show those stats.
        /// </summary>
        private void SetInterfaceStateViewSceneStatistics()
        {
            if (viewportControlMain.DoShowSceneStats == false)
            {
                // Scene stats are hidden
                Menubarx.Checked(barManagerMain, MENU_ID_VIEW_SCENESTATISTICS, false);
                return;
            }
            else
            {
                // Scene stats are visibled
                Menubarx.Checked(barManagerMain, MENU_ID_VIEW_SCENESTATISTICS, true);
                return;
            }
        }

        /// <summary>
        /// Clears all six texture-size popup entries, then checks the one matching the texture
        /// plane's size. It also switches the terrain-view toolbar button to that size's image,
        /// with image indices 231 to 236 running from S512 to S16384.
        /// </summary>
        private void SetInterfaceStateViewportTerrainViewTexture()
        {
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW512, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW1024, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW2048, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW4096, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW8192, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW16384, false);

            // The switch covers the six sizes cleared above, so exactly one popup entry ends up
            // checked.
            switch (viewportControlMain.TexturePlane.eTextureSize)
            {
                case TexturePlane.ETextureSize.S512:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW, 231);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW512, true);
                    break;

                case TexturePlane.ETextureSize.S1024:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW, 232);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW1024, true);
                    break;

                case TexturePlane.ETextureSize.S2048:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW, 233);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW2048, true);
                    break;

                // The default label shares the S4096 branch. Any size value not listed is
                // therefore shown as 4096, with image 234.
                default:
                case TexturePlane.ETextureSize.S4096:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW, 234);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW4096, true);
                    break;

                case TexturePlane.ETextureSize.S8192:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW, 235);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW8192, true);
                    break;

                case TexturePlane.ETextureSize.S16384:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW, 236);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINVIEW16384, true);
                    break;
            }

        }

        /// <summary>
        /// Sets both the 2D and the 3D buttons on every call, so no prior clearing is needed.
        /// TexturePlane checks 2D; TerrainMesh or any other value checks 3D.
        /// </summary>
        private void SetInterfaceStateViewportTerrainView()
        {
            switch (viewportControlMain.TerrainView)
            {
                default:
                case xUCViewportControl.ETerrainView.TerrainMesh:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW2D, false);
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW3D, true);
                    break;
                case xUCViewportControl.ETerrainView.TexturePlane:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW2D, true);
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_TERRAINVIEW3D, false);
                    break;
            }
        }

        /// <summary>
        /// Unchecks all nine view and camera buttons, sets the camera buttons' enabled state, then
        /// runs two switches over the same camera mode. One picks the view button and one picks the
        /// camera button, so two buttons end up checked.
        /// </summary>
        private void SetInterfaceStateViewportViewModeAndCameraMode()
        {
            // Set the buttons get out first
            Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_TOP, false);
            Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_FRONT, false);
            Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_BACK, false);
            Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_LEFT, false);
            Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_RIGHT, false);
            Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_PERSPECTIVE, false);
            Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_CAMERAORBIT, false);
            Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_CAMERAFREE, false);
            Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_CAMERAWASD, false);


            // if we are with a ortho view
            if (viewportControlMain.Camera.IsOrthoMode() == true)
            {
                // then camera mode can only be orbit
                // the other mode are disabled
                Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_VIEW_CAMERAORBIT, false);
                Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_VIEW_CAMERAFREE, false);
                Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_VIEW_CAMERAWASD, false);
            }
            else
            {
                Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_VIEW_CAMERAORBIT, true);
                Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_VIEW_CAMERAFREE, true);
                Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_VIEW_CAMERAWASD, true);
            }

            // The ortho modes each check their own view button. Free, WASD and every other value,
            // including Orbit, which has no case here, check Perspective.
            switch (viewportControlMain.Camera.Mode)
            {
                case Camera.ECameraMode.OrthoTop:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_TOP, true);
                    break;

                case Camera.ECameraMode.OrthoFront:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_FRONT, true);
                    break;

                case Camera.ECameraMode.OrthoBack:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_BACK, true);
                    break;

                case Camera.ECameraMode.OrthoLeft:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_LEFT, true);
                    break;

                case Camera.ECameraMode.OrthoRight:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_RIGHT, true);
                    break;

                default:
                case Camera.ECameraMode.Free:
                case Camera.ECameraMode.WASD:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_PERSPECTIVE, true);
                    break;
            }

            // Only Free and WASD have their own camera buttons. Every other mode, including each
            // ortho mode, checks Orbit. For example, OrthoTop leaves both TOP and CAMERAORBIT
            // checked.
            switch (viewportControlMain.Camera.Mode)
            {
                case Camera.ECameraMode.Free:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_CAMERAFREE, true);
                    break;

                default:
                case Camera.ECameraMode.Orbit:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_CAMERAORBIT, true);
                    break;

                case Camera.ECameraMode.WASD:
                    Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEW_CAMERAWASD, true);
                    break;
            }
        }

        private void SetInterfaceStateToolboxMode()
        {
            // Passes the viewport's input mode to the toolbox user control. This is the only
            // updater that writes to another control instead of the bar manager.
            m_xucToolboxUserControl.SetCameraInputMode(viewportControlMain.InputMode);
        }

        /// <summary>
        /// Clears the seven mouse-speed popup entries, then checks the one matching the viewport's
        /// mouse speed. It also sets the matching toolbar image, from 248 for x025 to 254 for
        /// x1600.
        /// </summary>
        private void SetInterfaceStateViewportMouseSpeed()
        {
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED025, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED050, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED100, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED200, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED400, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED800, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED1600, false);

            switch (viewportControlMain.MouseSpeed)
            {
                case xUCViewportControl.EMouseSpeed.x025:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSESPEED, 248);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED025, true);
                    break;

                case xUCViewportControl.EMouseSpeed.x050:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSESPEED, 249);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED050, true);
                    break;

                // Unrecognised speed values take the x100 branch, so the menu always has one entry
                // checked.
                default:
                case xUCViewportControl.EMouseSpeed.x100:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSESPEED, 250);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED100, true);
                    break;

                case xUCViewportControl.EMouseSpeed.x200:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSESPEED, 251);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED200, true);
                    break;

                case xUCViewportControl.EMouseSpeed.x400:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSESPEED, 252);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED400, true);
                    break;

                case xUCViewportControl.EMouseSpeed.x800:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSESPEED, 253);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED800, true);
                    break;

                case xUCViewportControl.EMouseSpeed.x1600:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSESPEED, 254);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSESPEED1600, true);
                    break;
            }
        }

        /// <summary>
        /// Works like the mouse-speed updater, but for the wheel, using images 255 to 260. There
        /// are only six entries and no x1600 case, so a wheel speed of x1600 falls to the default
        /// branch and is shown as x100.
        /// </summary>
        private void SetInterfaceStateViewportMouseWheelSpeed()
        {
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED025, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED050, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED100, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED200, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED400, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED800, false);

            switch (viewportControlMain.MouseWheelSpeed)
            {
                case xUCViewportControl.EMouseSpeed.x025:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSEWHEELSPEED, 255);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED025, true);
                    break;

                case xUCViewportControl.EMouseSpeed.x050:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSEWHEELSPEED, 256);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED050, true);
                    break;

                default:
                case xUCViewportControl.EMouseSpeed.x100:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSEWHEELSPEED, 257);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED100, true);
                    break;

                case xUCViewportControl.EMouseSpeed.x200:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSEWHEELSPEED, 258);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED200, true);
                    break;

                case xUCViewportControl.EMouseSpeed.x400:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSEWHEELSPEED, 259);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED400, true);
                    break;

                case xUCViewportControl.EMouseSpeed.x800:
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_MOUSEWHEELSPEED, 260);
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED800, true);
                    break;
            }
        }

        /// <summary>
        /// Clears the three LOD popup entries, then checks the one for the terrain's LOD mode and
        /// sets images 262 to 264. Any value other than Normal or High is shown as Aggressive.
        /// </summary>
        private void SetInterfaceStateTerrainLODMode()
        {
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINLODMODE_AGGRESSIVE, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINLODMODE_NORMAL, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINLODMODE_HIGH, false);

            switch (viewportControlMain.Terrain.TerrainLODMode)
            {
                default:
                case Terrain.ETerrainLODMode.Aggressive:
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINLODMODE_AGGRESSIVE, true);
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINLODMODE, 262);
                    break;

                case Terrain.ETerrainLODMode.Normal:
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINLODMODE_NORMAL, true);
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINLODMODE, 263);
                    break;

                case Terrain.ETerrainLODMode.High:
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINLODMODE_HIGH, true);
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINLODMODE, 264);
                    break;
            }
        }

        /// <summary>
        /// Clears the three render-mode popup entries, then checks the one matching the viewport's
        /// render mode and sets the toolbar image to 265, 266 or 267.
        /// </summary>
        private void SetInterfaceStateViewportRenderMode()
        {
            // Set the buttons get out first
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINRENDERMODE_WIRE, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINRENDERMODE_FACET, false);
            Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINRENDERMODE_SMOOTH, false);

            switch (viewportControlMain.RenderMode)
            {
                case xUCViewportControl.ERenderMode.Wireframe:
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINRENDERMODE_WIRE, true);
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINRENDERMODE, 265);
                    break;
                case xUCViewportControl.ERenderMode.Facet:
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINRENDERMODE_FACET, true);
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINRENDERMODE, 266);
                    break;
                // Smooth shares its branch with default, so any render mode other than Wireframe
                // or Facet is shown as Smooth.
                case xUCViewportControl.ERenderMode.Smooth:
                default:
                    Menubarx.Checked(barManagerMain, POPUPMENU_ID_TERRAINRENDERMODE_SMOOTH, true);
                    Toolbarx.ImageIndex(barManagerMain, TOOLBAR_ID_VIEW_TERRAINRENDERMODE, 267);
                    break;
            }
        }
        #endregion
    }
}
