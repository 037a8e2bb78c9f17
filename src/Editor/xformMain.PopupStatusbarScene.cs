/*
 * Routes the main editor form's view, camera, texture-size, mouse-speed, wheel-speed, terrain LOD
 * and render-mode menu clicks to the viewport control. After a change, most handlers call a
 * matching SetInterface method so the menu and toolbar states follow the new value. The Orbit,
 * Free and WASD handlers store the chosen mode in m_ePerspectiveCameraMode, and the Perspective
 * button reads that field back, so these handlers work as one group. Status-bar helpers write
 * captions through Statusbarx, keyed by STATUSBAR_ID constants on barManagerMain. The scene-object
 * toggles with a body flip one flag, refresh the scene-objects sheet and redraw the viewport.
 * Viewport and function-control events are forwarded to the same interface updaters.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Function;
using QUAMERA.HMES.Editor.Toolbox;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using static QUAMERA.HMES.Filex;
using QUAMERA.HMES.OpenGL.Scene;
using static QUAMERA.HMES.Registryx;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.Snap;
using static QUAMERA.HMES.Stringx;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Mask;

namespace QUAMERA.HMES.Editor
{
    partial class xformMain : DevExpress.XtraEditors.XtraForm
    {
        #region Form Generated Event Action (EDIT)
        /// <summary>
        /// Action menu: OpenGL > View > Back (Orthographic) > ...
        /// </summary>
        private void toolbarButtonViewBack_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ViewportViewMode is shared by the orthographic buttons and the Perspective button.
            // Passing a fixed orthographic mode leaves m_ePerspectiveCameraMode untouched, so a
            // later Perspective click returns to whichever perspective mode was stored before.
            ViewportViewMode(Camera.ECameraMode.OrthoBack);
        }

        /// <summary>
        /// Action menu: OpenGL > View > Left (Orthographic) > ...
        /// </summary>
        private void toolbarButtonViewLeft_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same path as Back with OrthoLeft; the stored perspective mode is not changed.
            ViewportViewMode(Camera.ECameraMode.OrthoLeft);
        }

        /// <summary>
        /// Action menu: OpenGL > View > Right (Orthographic) > ...
        /// </summary>
        private void toolbarButtonViewRight_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same path as Back with OrthoRight; the stored perspective mode is not changed.
            ViewportViewMode(Camera.ECameraMode.OrthoRight);
        }

        /// <summary>
        /// Action menu: OpenGL > View > Perspective >...
        /// </summary>
        private void toolbarButtonViewPerspective_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the stored perspective mode rather than a constant. In this file, only the
            // Orbit, Free and WASD handlers write the field. For example, choosing WASD, then
            // Left, then Perspective calls ViewportViewMode with WASD.
            ViewportViewMode(m_ePerspectiveCameraMode);
        }

        /// <summary>
        /// Action menu: OpenGL > Camera > Orbit >...
        /// </summary>
        private void toolbarButtonCameraOrbit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The log text appends the CameraModeList entry in parentheses as the mode label. The
            // index must match that list's order: Orbit uses index 1 here, Free uses 0 and WASD
            // uses 7.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Stringx.ConcatWithParentheses(Properties.Resources.zFormMain_Action_ViewCameraMode_EventLog
                    , Camera.CameraModeList[1]));

            // The field is written before the interface update, so a later Perspective click after
            // an orthographic view comes back to Orbit.
            m_ePerspectiveCameraMode = Camera.ECameraMode.Orbit;
            // The new mode is passed straight to SetInterfaceCameraMode. The viewport's
            // CameraModeChange event reaches the same method.
            SetInterfaceCameraMode(Camera.ECameraMode.Orbit);
        }

        /// <summary>
        /// Action menu: OpenGL > Camera > Free >...
        /// </summary>
        private void toolbarButtonCameraFree_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Logs the CameraModeList entry at index 0 as the label for Free.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Stringx.ConcatWithParentheses(Properties.Resources.zFormMain_Action_ViewCameraMode_EventLog
                    , Camera.CameraModeList[0]));

            // Stored so the Perspective button reuses Free after any orthographic view.
            m_ePerspectiveCameraMode = Camera.ECameraMode.Free;
            // The interface update follows the stored value, in the same order as the Orbit
            // handler.
            SetInterfaceCameraMode(Camera.ECameraMode.Free);
        }

        /// <summary>
        /// Action menu: OpenGL > Camera > WASD >...
        /// </summary>
        private void toolbarButtonCameraWasd_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Logs the CameraModeList entry at index 7 as the label for WASD, so WASD must stay at
            // that position in the list.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Stringx.ConcatWithParentheses(Properties.Resources.zFormMain_Action_ViewCameraMode_EventLog
                    , Camera.CameraModeList[7]));

            // Stored so the Perspective button reuses WASD after any orthographic view.
            m_ePerspectiveCameraMode = Camera.ECameraMode.WASD;
            // Refreshes the menu and toolbar state for the newly selected mode.
            SetInterfaceCameraMode(Camera.ECameraMode.WASD);
        }

        /// <summary>
        /// Action menu: View > Snap Settings > ...
        /// </summary>
        private void toolbarButtonViewSnapSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The log entry is written before the dialog opens, so it is recorded even if the user
            // closes the dialog without changing anything.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewSnapSettings_EventLog);

            // Open Snap Settings Dialog
            using (xformSnapSettings xformUserSnapSettings = new xformSnapSettings())
            {
                // ShowDialog blocks until the user closes the dialog, and its result is not read
                // here. A form shown modally is not disposed when it closes, so the using block
                // disposes it on the way out.
                xformUserSnapSettings.ShowDialog();
            }
        }
        #endregion

        #region Form Generated Event Handler (EDIT)
        /// <summary>
        /// Menu Action: Datamap Rendering > Texture Resolution Settings > 512x512
        /// </summary>
        private void popupmenuItemTerrainView512_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait form covers both the size change and the viewport refresh that follows. Its
            // caption is a literal string, not a resource.
            SplashScreenManagerx.ShowWaitForm(this, "Rendering Texture...");
            // Only the enum value on TexturePlane changes; the refresh on the next line applies it
            // to what is drawn.
            this.viewportControlMain.TexturePlane.eTextureSize = TexturePlane.ETextureSize.S512;
            // The refresh runs before the interface update, so the menu state is set after the
            // viewport already holds the new size.
            this.viewportControlMain.RefreshViewport();

            // Check marks in the texture resolution menu are updated from the viewport's current
            // state, so exactly one size appears selected.
            SetInterfaceStateViewportTerrainViewTexture();
            // Closed last, after the interface update, so the wait form spans the whole sequence.
            SplashScreenManagerx.CloseWaitForm();
        }

        /// <summary>
        /// Menu Action: Datamap Rendering > Texture Resolution Settings > 1024x1024
        /// </summary>
        private void popupmenuItemTerrainView1024_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same sequence as the 512 handler. Only the enum value differs: S1024.
            SplashScreenManagerx.ShowWaitForm(this, "Rendering Texture...");
            this.viewportControlMain.TexturePlane.eTextureSize = TexturePlane.ETextureSize.S1024;
            this.viewportControlMain.RefreshViewport();

            // Keeps the resolution menu in step after the refresh.
            SetInterfaceStateViewportTerrainViewTexture();
            SplashScreenManagerx.CloseWaitForm();
        }

        /// <summary>
        /// Menu Action: Datamap Rendering > Texture Resolution Settings > 2048x2048
        /// </summary>
        private void popupmenuItemTerrainView2048_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same sequence as the 512 handler, with S2048.
            SplashScreenManagerx.ShowWaitForm(this, "Rendering Texture...");
            this.viewportControlMain.TexturePlane.eTextureSize = TexturePlane.ETextureSize.S2048;
            this.viewportControlMain.RefreshViewport();

            SetInterfaceStateViewportTerrainViewTexture();
            SplashScreenManagerx.CloseWaitForm();
        }

        /// <summary>
        /// Menu Action: Datamap Rendering > Texture Resolution Settings > 4096x4096
        /// </summary>
        private void popupmenuItemTerrainView4096_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same sequence as the 512 handler, with S4096.
            SplashScreenManagerx.ShowWaitForm(this, "Rendering Texture...");
            this.viewportControlMain.TexturePlane.eTextureSize = TexturePlane.ETextureSize.S4096;
            this.viewportControlMain.RefreshViewport();

            SetInterfaceStateViewportTerrainViewTexture();
            SplashScreenManagerx.CloseWaitForm();
        }

        /// <summary>
        /// Menu Action: Datamap Rendering > Texture Resolution Settings > 8192x8192
        /// </summary>
        private void popupmenuItemTerrainView8192_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same sequence as the 512 handler, with S8192.
            SplashScreenManagerx.ShowWaitForm(this, "Rendering Texture...");
            this.viewportControlMain.TexturePlane.eTextureSize = TexturePlane.ETextureSize.S8192;
            this.viewportControlMain.RefreshViewport();

            SetInterfaceStateViewportTerrainViewTexture();
            SplashScreenManagerx.CloseWaitForm();
        }

        /// <summary>
        /// Menu Action: Datamap Rendering > Texture Resolution Settings > 16384x16384
        /// </summary>
        private void popupmenuItemTerrainView16384_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same sequence as the 512 handler, with S16384, the largest size this menu offers.
            SplashScreenManagerx.ShowWaitForm(this, "Rendering Texture...");
            this.viewportControlMain.TexturePlane.eTextureSize = TexturePlane.ETextureSize.S16384;
            this.viewportControlMain.RefreshViewport();

            SetInterfaceStateViewportTerrainViewTexture();
            SplashScreenManagerx.CloseWaitForm();
        }

        /// <summary>
        /// Menu Action: Mouse Speed > X 0.25
        /// </summary>
        private void popupmenuItemMouseSpeed025_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The label comes from MouseSpeedsList at index 0. Across these handlers, indexes 0 to
            // 6 are paired with x025 to x1600 in order, so the list and the enum must stay
            // aligned. The message is built by plain concatenation rather than
            // ConcatWithParentheses, giving the resource text, a space and the label in
            // parentheses.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewMouseSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[0] + ")");

            // The speed is set on the viewport control, which holds the value that the interface
            // updater reflects.
            this.viewportControlMain.MouseSpeed = xUCViewportControl.EMouseSpeed.x025;

            // SetInterfaceStateViewportMouseSpeed is also called from the viewport's
            // MouseSpeedChange event, so the menu follows a change made from either side.
            SetInterfaceStateViewportMouseSpeed();
        }

        /// <summary>
        /// Menu Action: Mouse Speed > X 0.50
        /// </summary>
        private void popupmenuItemMouseSpeed050_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Index 1 of MouseSpeedsList labels x050.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewMouseSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[1] + ")");

            this.viewportControlMain.MouseSpeed = xUCViewportControl.EMouseSpeed.x050;

            SetInterfaceStateViewportMouseSpeed();
        }

        /// <summary>
        /// Menu Action: Mouse Speed > X 1.00 (default)
        /// </summary>
        private void popupmenuItemMouseSpeed100_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Index 2 of MouseSpeedsList labels x100, the entry the menu marks as the default.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewMouseSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[2] + ")");

            this.viewportControlMain.MouseSpeed = xUCViewportControl.EMouseSpeed.x100;

            SetInterfaceStateViewportMouseSpeed();
        }

        /// <summary>
        /// Menu Action: Mouse Speed > X 2.00
        /// </summary>
        private void popupmenuItemMouseSpeed200_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Index 3 of MouseSpeedsList labels x200.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewMouseSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[3] + ")");

            this.viewportControlMain.MouseSpeed = xUCViewportControl.EMouseSpeed.x200;

            SetInterfaceStateViewportMouseSpeed();
        }

        /// <summary>
        /// Menu Action: Mouse Speed > X 4.00
        /// </summary>
        private void popupmenuItemMouseSpeed400_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Index 4 of MouseSpeedsList labels x400.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewMouseSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[4] + ")");

            this.viewportControlMain.MouseSpeed = xUCViewportControl.EMouseSpeed.x400;

            SetInterfaceStateViewportMouseSpeed();
        }

        /// <summary>
        /// Menu Action: Mouse Speed > X 8.00
        /// </summary>
        private void popupmenuItemMouseSpeed800_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Index 5 of MouseSpeedsList labels x800.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewMouseSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[5] + ")");

            this.viewportControlMain.MouseSpeed = xUCViewportControl.EMouseSpeed.x800;

            SetInterfaceStateViewportMouseSpeed();
        }

        /// <summary>
        /// Menu Action: Mouse Speed > X 16.00
        /// </summary>
        private void popupmenuItemMouseSpeed1600_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Index 6 of MouseSpeedsList labels x1600, the highest mouse speed in this menu.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewMouseSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[6] + ")");

            this.viewportControlMain.MouseSpeed = xUCViewportControl.EMouseSpeed.x1600;

            SetInterfaceStateViewportMouseSpeed();
        }

        /// <summary>
        /// Menu Action: Wheel Speed > X 0.25
        /// </summary>
        private void popupmenuItemMouseWheelSpeed025_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wheel handlers reuse MouseSpeedsList for their labels, because MouseWheelSpeed
            // takes the same EMouseSpeed type. Index 0 pairs with x025 here, just as it does for
            // mouse speed.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewWheelSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[0] + ")");

            // Sets MouseWheelSpeed, not MouseSpeed, with the same enum values.
            this.viewportControlMain.MouseWheelSpeed = xUCViewportControl.EMouseSpeed.x025;

            // This updater is also called from the viewport's MouseWheelSpeedChange event.
            SetInterfaceStateViewportMouseWheelSpeed();
        }

        /// <summary>
        /// Menu Action: Wheel Speed > X 0.50
        /// </summary>
        private void popupmenuItemMouseWheelSpeed050_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewWheelSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[1] + ")");

            this.viewportControlMain.MouseWheelSpeed = xUCViewportControl.EMouseSpeed.x050;

            SetInterfaceStateViewportMouseWheelSpeed();
        }

        /// <summary>
        /// Menu Action: Wheel Speed > X 1.00 (default)
        /// </summary>
        private void popupmenuItemMouseWheelSpeed100_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Index 2 labels x100, the wheel-speed default.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewWheelSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[2] + ")");

            this.viewportControlMain.MouseWheelSpeed = xUCViewportControl.EMouseSpeed.x100;

            SetInterfaceStateViewportMouseWheelSpeed();
        }

        /// <summary>
        /// Menu Action: Wheel Speed > X 2.00
        /// </summary>
        private void popupmenuItemMouseWheelSpeed200_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewWheelSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[3] + ")");

            this.viewportControlMain.MouseWheelSpeed = xUCViewportControl.EMouseSpeed.x200;

            SetInterfaceStateViewportMouseWheelSpeed();
        }

        /// <summary>
        /// Menu Action: Wheel Speed > X 4.00
        /// </summary>
        private void popupmenuItemMouseWheelSpeed400_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewWheelSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[4] + ")");

            this.viewportControlMain.MouseWheelSpeed = xUCViewportControl.EMouseSpeed.x400;

            SetInterfaceStateViewportMouseWheelSpeed();
        }

        /// <summary>
        /// Menu Action: Wheel Speed > X 8.00
        /// </summary>
        private void popupmenuItemMouseWheelSpeed800_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Index 5 labels x800, the highest wheel speed this menu offers.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General
                , System.Reflection.MethodBase.GetCurrentMethod()
                , Properties.Resources.zFormMain_Action_ViewWheelSpeed_EventLog + " (" + xUCViewportControl.MouseSpeedsList[5] + ")");

            this.viewportControlMain.MouseWheelSpeed = xUCViewportControl.EMouseSpeed.x800;

            SetInterfaceStateViewportMouseWheelSpeed();
        }

        /// <summary>
        /// Menu Action: Terrain LOD Mode > Aggressive
        /// </summary>
        private void popupmenuItemTerrainLODAggressive_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the speed handlers, no log entry is written here. The handler only forwards
            // the mode to ViewportTerrainLODMode.
            ViewportTerrainLODMode(Terrain.ETerrainLODMode.Aggressive);
        }

        /// <summary>
        /// Action Handler: Terrain LOD Mode > Normal
        /// </summary>
        private void popupmenuItemTerrainLODNormal_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Forwards Normal to the same LOD method.
            ViewportTerrainLODMode(Terrain.ETerrainLODMode.Normal);
        }

        /// <summary>
        /// Action Handler: Terrain LOD Mode > High
        /// </summary>
        private void popupmenuItemTerrainLODHigh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Forwards High to the same LOD method.
            ViewportTerrainLODMode(Terrain.ETerrainLODMode.High);
        }

        /// <summary>
        /// Menu Action: Viewport Rendering Mode > Wireframe
        /// </summary>
        private void popupmenuItemRenderWireframe_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The render mode is forwarded to ViewportRenderMode, with no logging in the handler
            // itself.
            ViewportRenderMode(xUCViewportControl.ERenderMode.Wireframe);
        }

        /// <summary>
        /// Menu Action: Viewport Rendering Mode > Facet
        /// </summary>
        private void popupmenuItemRenderFacet_ItemClick(object sender, ItemClickEventArgs e)
        {
            ViewportRenderMode(xUCViewportControl.ERenderMode.Facet);
        }

        /// <summary>
        /// Menu Action: Viewport Rendering Mode > Smooth
        /// </summary>
        private void popupmenuItemRenderSmooth_ItemClick(object sender, ItemClickEventArgs e)
        {
            ViewportRenderMode(xUCViewportControl.ERenderMode.Smooth);
        }
        #endregion

        #region Form Controls
        /// <summary>
        /// Form Rendering: Status Bar > Reset Statusbar to default message.
        /// </summary>
        private void StatusbarMainInformationReset()
        {
            // Puts the default F1 hint back in the information pane. The text comes from resources
            // rather than a literal.
            Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_INFORMATION
                , QUAMERA.HMES.Properties.Resources.z_FormMain_StatusInformation_PressF1);
        }

        /// <summary>
        /// Form Rendering: Status Bar > Set information message.
        /// </summary>
        private void StatusbarMainInformationSet(string zStatusInformationText)
        {
            // Writes the caller's text to the same pane the reset uses, so the next
            // StatusbarMainInformationReset call replaces it.
            Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_INFORMATION, zStatusInformationText);
        }

        /// <summary>
        /// Form Rendering: Status Bar  > Datamap Information Panel
        /// </summary>
        public void StatusbarMainShowDatamapInformation()
        {
            // The project check comes first, so Terrain.Datamap is never read while no project is
            // open.
            if (!m_cProject.IsOpen)
            {
                // These six captions, with literal zero values, also appear in the no-datamap
                // branch below.
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPDIMENSIONS, "0×0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPLOW, "0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPMIDDLE, "0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPHIGH, "0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPRANGE, "0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPMEMORYUSAGE, "0 MiB");

                // Returning here skips the datamap check, whose null branch writes the same zeroed
                // captions anyway.
                return;
            }

            // Check if the Datamap is loaded or not.
            if (this.viewportControlMain.Terrain.Datamap == null)
            {
                // An open project without a loaded datamap shows the same zeroed panel as a closed
                // project, so the status bar alone cannot tell the two apart.
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPDIMENSIONS, "0×0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPLOW, "0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPMIDDLE, "0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPHIGH, "0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPRANGE, "0");
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPMEMORYUSAGE, "0 MiB");
            }
            else
            {
                // Dimensions come already formatted from the datamap. The four height values below
                // pass through Preferences.AccuracyDecimalPlacesFormatValue, so their decimal
                // places follow the accuracy preference.
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPDIMENSIONS
                    , this.viewportControlMain.Terrain.Datamap.FormattedDimensions);

                // Low, Middle, High and Range are all formatted the same way, so they show the
                // same number of decimals.
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPLOW
                    , Preferences.AccuracyDecimalPlacesFormatValue(
                        this.viewportControlMain.Terrain.Datamap.Low));

                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPMIDDLE
                    , Preferences.AccuracyDecimalPlacesFormatValue(
                        this.viewportControlMain.Terrain.Datamap.Middle));

                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPHIGH
                    , Preferences.AccuracyDecimalPlacesFormatValue(
                        this.viewportControlMain.Terrain.Datamap.High));

                // Range is read from the datamap rather than computed here from High and Low.
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPRANGE
                    , Preferences.AccuracyDecimalPlacesFormatValue(
                        this.viewportControlMain.Terrain.Datamap.Range));

                // Memory usage goes through Stringx.FormatMemorySize, with 2 as its second
                // argument, instead of the accuracy preference. The zero branches write "0 MiB"
                // literally.
                Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_DATAMAPMEMORYUSAGE
                    , Stringx.FormatMemorySize(
                        this.viewportControlMain.Terrain.Datamap.MemoryUsage, 2));
            }
        }

        /// <summary>
        /// Form Control: Home Grid (toggle).
        /// </summary>
        private void SceneObjectToggleHomeGrid()
        {
            // Cursor.Current lasts only until the next message processing, so the wait cursor
            // covers the synchronous calls that follow.
            Cursor.Current = Cursors.WaitCursor;

            // Check if HomeGrid is visible or not
            if (!this.viewportControlMain.HomeGrid.IsVisible)
            {
                // The if/else flips IsVisible: false becomes true, and the next call sets it back
                // to false.
                this.viewportControlMain.HomeGrid.IsVisible = true;
            }
            else
            {
                this.viewportControlMain.HomeGrid.IsVisible = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            // The scene-objects sheet is refreshed so its entries show the flag just changed. The
            // viewport then redraws with it.
            this.viewportControlMain.RefreshViewport();

            // Restores the normal cursor once both refreshes have returned.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: Lighting (toggle).
        /// </summary>
        private void SceneObjectToggleLighting()
        {
            // Lighting is toggled through IsActive rather than IsVisible, using the same flip,
            // refresh and redraw sequence.
            Cursor.Current = Cursors.WaitCursor;

            // Check if Lights are visible or not
            if (!this.viewportControlMain.Lights.IsActive)
            {
                this.viewportControlMain.Lights.IsActive = true;
            }
            else
            {
                this.viewportControlMain.Lights.IsActive = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            // Redraws so lighting turns on or off at once.
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: Backdrop (toggle).
        /// </summary>
        private void SceneObjectToggleBackdrop()
        {
            // Backdrop visibility follows the same flip, sheet refresh and redraw sequence.
            Cursor.Current = Cursors.WaitCursor;

            // Check if backdrop is visible or not
            if (!this.viewportControlMain.Backdrop.IsVisible)
            {
                this.viewportControlMain.Backdrop.IsVisible = true;
            }
            else
            {
                this.viewportControlMain.Backdrop.IsVisible = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: Designer (toggle).
        /// </summary>
        private void SceneObjectToggleDesigner()
        {
            // Designer visibility follows the same toggle sequence.
            Cursor.Current = Cursors.WaitCursor;

            // Check if Designer is visible or not
            if (!this.viewportControlMain.Designer.IsVisible)
            {
                this.viewportControlMain.Designer.IsVisible = true;
            }
            else
            {
                this.viewportControlMain.Designer.IsVisible = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: Fog (toggle).
        /// </summary>
        private void SceneObjectToggleFog()
        {
            // Fog follows the toggle pattern, plus one extra step before the redraw.
            Cursor.Current = Cursors.WaitCursor;

            // Check if Fog is visible or not
            if (!this.viewportControlMain.Fog.IsVisible)
            {
                this.viewportControlMain.Fog.IsVisible = true;
            }
            else
            {
                this.viewportControlMain.Fog.IsVisible = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            // Unlike the other toggles, fog calls CommitFog after the flag flip and before
            // RefreshViewport, so the committed fog state matches the new flag when the viewport
            // draws.
            this.viewportControlMain.Fog.CommitFog();
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: Planner (toggle).
        /// </summary>
        private void SceneObjectTogglePlanner()
        {
        }

        /// <summary>
        /// Form Control: Terrain (toggle).
        /// </summary>
        private void SceneObjectToggleTerrain()
        {
            // Terrain visibility follows the same toggle sequence. It changes only IsVisible, not
            // the loaded datamap shown in the status bar.
            Cursor.Current = Cursors.WaitCursor;

            // Check if Terrain is visible or not
            if (!this.viewportControlMain.Terrain.IsVisible)
            {
                this.viewportControlMain.Terrain.IsVisible = true;
            }
            else
            {
                this.viewportControlMain.Terrain.IsVisible = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: Water (toggle).
        /// </summary>
        private void SceneObjectToggleWater()
        {
            // Water visibility follows the same toggle sequence.
            Cursor.Current = Cursors.WaitCursor;

            // Check if Water is visible or not
            if (!this.viewportControlMain.Water.IsVisible)
            {
                this.viewportControlMain.Water.IsVisible = true;
            }
            else
            {
                this.viewportControlMain.Water.IsVisible = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: Object Bounding Boxes (toggle).
        /// </summary>
        private void SceneObjectToggleObjectBoundingBoxes()
        {
            // The next three toggles flip flags on the viewport control itself rather than on a
            // scene object, with the same refresh order.
            Cursor.Current = Cursors.WaitCursor;

            // Check if Object Bounding boxes are visible or not
            if (!this.viewportControlMain.DoShowObjectBoundingBoxes)
            {
                this.viewportControlMain.DoShowObjectBoundingBoxes = true;
            }
            else
            {
                this.viewportControlMain.DoShowObjectBoundingBoxes = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: Origin Axes (toggle).
        /// </summary>
        private void SceneObjectToggleOriginAxes()
        {
            // Origin axes visibility is a viewport-control flag, toggled the same way.
            Cursor.Current = Cursors.WaitCursor;

            // Check if Origin Axes are visible or not
            if (!this.viewportControlMain.DoShowOriginAxes)
            {
                this.viewportControlMain.DoShowOriginAxes = true;
            }
            else
            {
                this.viewportControlMain.DoShowOriginAxes = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: Terrain Extents (toggle).
        /// </summary>
        private void SceneObjectToggleTerrainExtents()
        {
            // Terrain extents visibility is a viewport-control flag, toggled the same way.
            Cursor.Current = Cursors.WaitCursor;

            // Check if Terrain Extents are visible or not
            if (!this.viewportControlMain.DoShowTerrainExtents)
            {
                this.viewportControlMain.DoShowTerrainExtents = true;
            }
            else
            {
                this.viewportControlMain.DoShowTerrainExtents = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Form Control: World Extents (toggle).
        /// </summary>
        private void SceneObjectToggleWorldExtents()
        {
            // World extents visibility is a viewport-control flag, toggled the same way.
            Cursor.Current = Cursors.WaitCursor;

            // Check if World Extents are visible or not
            if (!this.viewportControlMain.DoShowWorldExtents)
            {
                this.viewportControlMain.DoShowWorldExtents = true;
            }
            else
            {
                this.viewportControlMain.DoShowWorldExtents = false;
            }

            // Refresh the interface
            this.functionControlMain.RefreshSceneObjectsSheet();
            this.viewportControlMain.RefreshViewport();

            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region Form Event Handlers (EDIT)
        /// <summary>
        /// The Function control event captures the HomeGridSpacingChanged event.
        /// </summary>
        private void functionControlMain_HomeGridSpacingChanged(object sender, int gridspacing)
        {
            // Convert.ToString turns the integer spacing into plain digits, so the pane shows the
            // number without units.
            DevExpressx.Statusbarx.Caption(this.barManagerMain, xformMain.STATUSBAR_ID_HOMEGRIDSPACING
                , Convert.ToString(gridspacing));
        }

        /// <summary>
        /// The Viewport control event captures the CameraModeChange event.
        /// </summary>
        private void viewportControlMain_CameraModeChange(object sender, Camera.ECameraMode e)
        {
            // Only the interface is updated here. Unlike the Orbit, Free and WASD handlers,
            // m_ePerspectiveCameraMode is not written.
            SetInterfaceCameraMode(e);
        }

        /// <summary>
        /// The Viewport control event captures the CameraMove event.
        /// </summary>
        private void viewportControlMain_CameraMove(object sender)
        {
            // Camera movement is forwarded to the function control, so it can update its own
            // display of the camera.
            this.functionControlMain.CameraMove();
        }

        /// <summary>
        /// The Viewport control event captures the InputModeChange event.
        /// </summary>
        private void viewportControlMain_InputModeChange(object sender
             , xUCViewportControl.EInputMode e)
        {
            // Update the interface
            SetInterfaceViewportControlInputMode(e);
        }

        /// <summary>
        /// The Viewport m_xucToolboxUserControl Mouse2DCoordinates object event captures the value changed event.
        /// </summary>
        private void viewportControlMain_MouseCoordinates(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Update Mouse 2D planar X-axis/Y-axis coordinates on the User Controls.
            this.m_xucToolboxUserControl.SetLabelMouse2DXY(viewportControlMain.Mouse2DPositionX, this.viewportControlMain.Mouse2DPositionY);

            // Calculate and display the 3D vector coordinates under the pointer onto the User Controls.
            this.m_xucToolboxUserControl.SetLabelMouse3DXYZ(viewportControlMain.Mouse3DCoordinateX,
                this.viewportControlMain.Mouse3DCoordinateY, this.viewportControlMain.Mouse3DCoordinateZ);

            // Called after both coordinate labels are set, on every mouse-coordinate event.
            this.m_xucToolboxUserControl.RefreshWidgetScale();
        }

        /// <summary>
        /// The Viewport m_xucToolboxUserControl MouseSpeed  object event captures the MouseSpeedChange event.
        /// </summary>
        private void viewportControlMain_MouseSpeedChange(object sender, xUCViewportControl.EMouseSpeed e)
        {
            // The event argument is not used. The updater takes no parameter, so it gets the
            // current speed without it.
            SetInterfaceStateViewportMouseSpeed();
        }

        /// <summary>
        /// The Viewport Mouse Wheel Speed object event captures the MouseWheelSpeedChange event.
        /// </summary>
        private void viewportControlMain_MouseWheelSpeedChange(object sender, xUCViewportControl.EMouseSpeed e)
        {
            // As with mouse speed, the argument is ignored, and the same updater the wheel-speed
            // menu handlers call is reused here.
            SetInterfaceStateViewportMouseWheelSpeed();
        }
        #endregion
    }
}
