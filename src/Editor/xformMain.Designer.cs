#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Management;
using System.Drawing.Drawing2D;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Function;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.GIS;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Scene;
using static QUAMERA.HMES.OpenGL.Scene.World;
using QUAMERA.HMES.Planner;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WhiteBox;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraVerticalGrid;
using static QUAMERA.HMES.FileFormats.Common;

#endregion

namespace QUAMERA.HMES.Editor
{
  partial class xformMain : DevExpress.XtraEditors.XtraForm
  {
    // Taskbar assistant.
    private static DevExpress.Utils.Taskbar.TaskbarAssistant m_taskbarAssistant = new DevExpress.Utils.Taskbar.TaskbarAssistant();

    #region License control

    private void timerLicense_Tick(System.Object sender, System.EventArgs e)
    {
      if (m_nLicenseTimerIsOnMinuteInterval)
      {
        m_iLicenseDemoExpireCounter++;
      }

      // Check for demo mode expiration.
      if (m_iLicenseDemoExpireCounter >= m_iLicenseDemoTime)
      {
        m_nDoFormLoadForceClose = true;
        MessageBoxx.Exclamation("The Demo Mode time has expired.");
        Close();
      }

      // Do first time quick icon flash with no alerter.
      if (m_nLicenseFlashIcon == false)
      {
        m_nLicenseFlashIcon = true;                   // Advance to icon flashing with alerter.
        m_timerLicense.Interval = 333;                // Set up icon flasher timer rate.
        m_nLicenseTimerIsOnMinuteInterval = false;    // Turn off application 1 minute time counter.
        return;
      }
      else
      {
        if (m_iLicenseTimerEntryCount % 2 == 0)
        {
          Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_LICENSE, false);
        }
        else
        {
          Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_LICENSE, true);
        }
      }
      m_iLicenseTimerEntryCount++;
      if (m_iLicenseTimerEntryCount > 11)
      {
        m_nLicenseFlashIcon = false;      // Stop icon flashing.
        m_iLicenseTimerEntryCount = 0;    // Set up for next license timer entry.
        m_timerLicense.Interval = 60000;  // Set up timer for next license entry seconds check.
        m_nLicenseTimerIsOnMinuteInterval = true;   // Turn on application 1 minute time counter.
      }
    }

    private void toolbarButtonLicense_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Resources.zFormMain_Action_HelpLicense_EventLog);
      LinkLauncher.LaunchUrlTerreSculptor();
    }

    private void alertControlLicense_AlertClick(System.Object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
    {
      LinkLauncher.LaunchUrlTerreSculptor();
    }

    #endregion
    #region Software update availability

    private void backgroundWorkerSoftwareUpdate_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      if (m_backgroundWorkerSoftwareUpdate.CancellationPending)
      {
        return;
      }

      SoftwareUpdate.Common.GetVersionFromInternet();
    }

    private void backgroundWorkerSoftwareUpdate_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      if (SoftwareUpdate.Common.IsUpdateAvailable)
      {
        SuperToolTipx.Setup(m_superToolTipSoftwareUpdate, Resources.zFormMain_SoftwareUpdate_AvailableTitle, Resources.zFormMain_SoftwareUpdate_AvailableTip, Resources.img_Info_32x32);
        Toolbarx.Visible(barManagerMain, TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE, true);

        m_nDoSoftwareUpdateFlashIcon = true;
        m_timerSoftwareUpdate.Interval = 333;

        // Show alerter.
        if (m_nDoShowSoftwareUpdateAlerter)
        {
          m_alertControlSoftwareUpdate.Show(this, Resources.zFormMain_SoftwareUpdate_AvailableTitle, Resources.zFormMain_SoftwareUpdate_AvailableAlerter, Resources.imgDownload_32x32);
          m_nDoShowSoftwareUpdateAlerter = false;
        }
      }

      if (SoftwareUpdate.Common.IsUpdateError)
      {
        SuperToolTipx.Setup(m_superToolTipSoftwareUpdate, Resources.zFormMain_SoftwareUpdate_ErrorTitle, Resources.zFormMain_SoftwareUpdate_ErrorTip, Resources.img_Warning_32x32);
        Toolbarx.Visible(barManagerMain, TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE, true);
      }
    }

    private void timerSoftwareUpdate_Tick(System.Object sender, System.EventArgs e)
    {
      if (m_nDoSoftwareUpdateFlashIcon == false)
      {
        // Check for software update availability.
        if (m_backgroundWorkerSoftwareUpdate.IsBusy == false)
        {
          m_backgroundWorkerSoftwareUpdate.RunWorkerAsync();
        }
        m_timerSoftwareUpdate.Interval = 3600000;    // Set up timer for next software update availability one hour later.
      }
      else
      {
        // Flash the icon:
        if (m_iSoftwareUpdateTimerEntryCount % 2 == 0)
        {
          Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE, false);
        }
        else
        {
          Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE, true);
        }

        // Check for flashing completion.
        m_iSoftwareUpdateTimerEntryCount++;
        if (m_iSoftwareUpdateTimerEntryCount > 11)
        {
          m_nDoSoftwareUpdateFlashIcon = false;
          m_iSoftwareUpdateTimerEntryCount = 0;
          m_timerSoftwareUpdate.Interval = 3600000;    // Set up timer for next software update availability one hour later.
        }
      }
    }

    private void alertControlSoftwareUpdate_AlertClick(System.Object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
    {
      LinkLauncher.LaunchUrlTerreSculptor();
    }

    private void toolbarButtonUpdateAvailable_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      Toolbarx.Visible(barManagerMain, TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE, false);
      m_timerSoftwareUpdate.Stop();

      using (SoftwareUpdate.xformSoftwareUpdate cForm = new SoftwareUpdate.xformSoftwareUpdate())
      {
        cForm.ShowDialog();
      }
    }

    private void toolTipControllerSoftwareUpdate_GetActiveObjectInfo(System.Object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
      var cToolTipControl = sender as ToolTipController;

      cToolTipControl.AutoPopDelay = 5000;
      var cButton = e.SelectedObject as BarItemLink;
      if (cButton != null && cButton.Item.Name == TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE && e.Info != null)
      {
        cToolTipControl.AutoPopDelay = 20000;
      }
    }

    #endregion
    #region Application control

    private void SetApplicationToNewProjectState()
    {
      // Initialize project.
      m_cProject.New();
      // Initialize project properties.
      ProjectProperties.SetFieldsToDefault();
      // Initialize viewport to default main render view settings.
      viewportControlMain.SetToNewState();
      // Restore colorset to default settings.
      viewportControlMain.Colorset.Create(Scene.ColorsetName);

      // Restore grids to default settings and then create.
      viewportControlMain.HomeGrid.ResetProperties();
      viewportControlMain.HomeGrid.Create();
      viewportControlMain.UserGrids.ResetProperties();
      viewportControlMain.UserGrids.Create();

      // Clean terrain, skybox and water objects.
      viewportControlMain.ClearWorld();
      viewportControlMain.RefreshViewport();

      // Reset function controls that affect rendering.
      functionControlMain.RefreshGridsHomeGridSheet();
      functionControlMain.RefreshGridsUserGridsSheet();
      functionControlMain.RefreshLayoutDesignerSheet();
      functionControlMain.RefreshLightsAmbientSheet();
      functionControlMain.RefreshLightsDirectionalSheet();
      functionControlMain.RefreshSceneBackdropSheet();
      functionControlMain.RefreshSceneFogSheet();
      functionControlMain.RefreshSceneObjectsSheet();
      functionControlMain.RefreshSceneWaterSheet();
      functionControlMain.RefreshTerrainPropertiesSheet();

      PlannerList.Clear();
      // Set the list to empty.
      functionControlMain.RefreshLayoutPlannerSheet();

      MeshList.Clear();
      // Set the list to empty.
      functionControlMain.RefreshLayoutWhiteBoxSheet();

      // DeviceExecute.
      m_cDeviceExecuteDeviceManager.Default();
      functionControlMain.ClearTerrainStack();

      // Clear undo events interface.
      m_cUndoManager.Clear();
      SetInterfaceUndo();

      // Initialize interface.
      SetInterfaceOpen(false);
      SetInterfaceState();

      Text = m_cProject.Name;

      // Add datamap information.
      StatusbarMainShowDatamapInformation();

      // Reflect the scale values changes in the world.
      ScaleValues.Default();

      // GIS default values.
      GIS.Common.Default();
      functionControlMain.RefreshToolsGISSheet();
    }

    private void SetSettingsSettings()
    {
      switch (Systemx.VerticalSync)
      {
        case Systemx.EVerticalSyncMode.SyncOff:
          {
            Extension.EnableVSync(false);
            break;
          }
        case Systemx.EVerticalSyncMode.SyncOn:
          {
            Extension.EnableVSync(true);
            break;
          }
      }
    }

    private void SetSceneForNewOrOpenPreferences()
    {
      if (Settings.Preferences.CenterAltitudeOnImport)
      {
        menuModifyItemAltitudeCenter_ItemClick(null, null);
      }
      if (Settings.Preferences.ZoomExtentsOnNewImport)
      {
        ViewportZoomExtents();
      }
      if (Settings.Preferences.DesignerAutosizeOnNewImport)
      {
        functionControlMain.SetDesignerSizeToTerrain();
      }
      if (Settings.Preferences.WaterAutosizeOnNewImport)
      {
        functionControlMain.SetWaterSizeToTerrain();
      }
    }

    #endregion
    #region Viewport control

    private void ViewportZoomExtents()
    {
      DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Resources.zFormMain_Action_ViewZoomExtents_EventLog);
      viewportControlMain.ZoomExtents();
    }

    private void ViewportViewMode(Camera.ECameraMode eCameraMode)
    {
      DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Stringx.ConcatWithParentheses(Resources.zFormMain_Action_ViewViewMode_EventLog, Camera.CameraModeList[(Int32)eCameraMode]));
      SetInterfaceCameraMode(eCameraMode);
    }

    private void ViewportTerrainLODMode(Terrain.ETerrainLODMode eLODMode)
    {
      if (viewportControlMain.Terrain.TerrainLODMode == eLODMode)
      {
        return;
      }

      DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Resources.zFormMain_Action_ViewTerrainLOD_EventLog + " (" + Terrain.TerrainLODModeList[(Int32)eLODMode] + ")");
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
      viewportControlMain.Terrain.TerrainLODMode = eLODMode;
      viewportControlMain.Terrain.Create();
      SetInterfaceStateTerrainLODMode();
      viewportControlMain.RefreshViewport();
      System.Windows.Forms.Cursor.Current = Cursors.Default;
    }

    private void ViewportRenderMode(xUCViewportControl.ERenderMode eRenderMode)
    {
      if (viewportControlMain.RenderMode == eRenderMode)
      {
        return;
      }

      DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Resources.zFormMain_Action_ViewRenderMode_EventLog + " (" + xUCViewportControl.RenderModesList[(Int32)eRenderMode] + ")");
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
      viewportControlMain.RenderMode = eRenderMode;
      SetInterfaceStateViewportRenderMode();
      viewportControlMain.RefreshViewport();
      System.Windows.Forms.Cursor.Current = Cursors.Default;
    }

    #endregion
    #region Component Designer generated code

    protected override bool SupportAdvancedTitlePainting { get { return false; } }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.panelOpenGLStatus = new System.Windows.Forms.Panel();
      this.functionControlMain = new QUAMERA.HMES.Editor.Function.xUCFunctionControl();
      this.viewportControlMain = new QUAMERA.HMES.Editor.Viewport.xUCViewportControl();
      this.panelToolbox = new DevExpress.XtraEditors.PanelControl();
      this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
      this.barToolbarMain = new DevExpress.XtraBars.Bar();
      this.barMenuMain = new DevExpress.XtraBars.Bar();
      this.barStatusbarMain = new DevExpress.XtraBars.Bar();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      ((System.ComponentModel.ISupportInitialize)(this.panelToolbox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
      this.SuspendLayout();
      //
      // panelOpenGLStatus
      //
      this.panelOpenGLStatus.Location = new System.Drawing.Point(12, 600);
      this.panelOpenGLStatus.Name = "panelOpenGLStatus";
      this.panelOpenGLStatus.Size = new System.Drawing.Size(23, 22);
      this.panelOpenGLStatus.TabIndex = 1;
      //
      // functionControlMain
      //
      this.functionControlMain.Location = new System.Drawing.Point(684, 54);
      this.functionControlMain.Margin = new System.Windows.Forms.Padding(0);
      this.functionControlMain.Name = "functionControlMain";
      this.functionControlMain.Size = new System.Drawing.Size(500, 579);
      this.functionControlMain.TabIndex = 4;
      this.functionControlMain.HomeGridSpacingChanged += new QUAMERA.HMES.Editor.Function.xUCFunctionControl.HomeGridSpacingChangedHandler(this.functionControlMain_HomeGridSpacingChanged);
      //
      // viewportControlMain
      //
      this.viewportControlMain.CameraOrbitAnimate = false;
      this.viewportControlMain.InputMode = QUAMERA.HMES.Editor.Viewport.xUCViewportControl.EInputMode.None;
      this.viewportControlMain.Location = new System.Drawing.Point(150, 54);
      this.viewportControlMain.Margin = new System.Windows.Forms.Padding(0);
      this.viewportControlMain.MouseSpeed = QUAMERA.HMES.Editor.Viewport.xUCViewportControl.EMouseSpeed.x025;
      this.viewportControlMain.MouseWheelSpeed = QUAMERA.HMES.Editor.Viewport.xUCViewportControl.EMouseSpeed.x025;
      this.viewportControlMain.Name = "viewportControlMain";
      this.viewportControlMain.Size = new System.Drawing.Size(534, 579);
      this.viewportControlMain.TabIndex = 3;
      this.viewportControlMain.TerrainView = QUAMERA.HMES.Editor.Viewport.xUCViewportControl.ETerrainView.TerrainMesh;
      this.viewportControlMain.CameraModeChange += new QUAMERA.HMES.Editor.Viewport.xUCViewportControl.CameraModeChangeHandler(this.viewportControlMain_CameraModeChange);
      this.viewportControlMain.CameraMove += new QUAMERA.HMES.Editor.Viewport.xUCViewportControl.CameraMoveHandler(this.viewportControlMain_CameraMove);
      this.viewportControlMain.InputModeChange += new QUAMERA.HMES.Editor.Viewport.xUCViewportControl.InputModeChangeHandler(this.viewportControlMain_InputModeChange);
      this.viewportControlMain.MouseCoordinates += new QUAMERA.HMES.Editor.Viewport.xUCViewportControl.MouseCoordinatesHandler(this.viewportControlMain_MouseCoordinates);
      this.viewportControlMain.MouseSpeedChange += new QUAMERA.HMES.Editor.Viewport.xUCViewportControl.MouseSpeedChangeHandler(this.viewportControlMain_MouseSpeedChange);
      this.viewportControlMain.MouseWheelSpeedChange += new QUAMERA.HMES.Editor.Viewport.xUCViewportControl.MouseWheelSpeedChangeHandler(this.viewportControlMain_MouseWheelSpeedChange);
      //
      // panelToolbox
      //
      this.panelToolbox.Location = new System.Drawing.Point(0, 52);
      this.panelToolbox.Margin = new System.Windows.Forms.Padding(0);
      this.panelToolbox.Name = "panelToolbox";
      this.panelToolbox.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
      this.panelToolbox.Size = new System.Drawing.Size(150, 539);
      this.panelToolbox.TabIndex = 11;
      //
      // barManagerMain
      //
      this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbarMain,
            this.barMenuMain,
            this.barStatusbarMain});
      this.barManagerMain.DockControls.Add(this.barDockControlTop);
      this.barManagerMain.DockControls.Add(this.barDockControlBottom);
      this.barManagerMain.DockControls.Add(this.barDockControlLeft);
      this.barManagerMain.DockControls.Add(this.barDockControlRight);
      this.barManagerMain.Form = this;
      this.barManagerMain.MainMenu = this.barMenuMain;
      this.barManagerMain.StatusBar = this.barStatusbarMain;
      //
      // barToolbarMain
      //
      this.barToolbarMain.BarName = "Tools";
      this.barToolbarMain.DockCol = 0;
      this.barToolbarMain.DockRow = 1;
      this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.barToolbarMain.Text = "Tools";
      //
      // barMenuMain
      //
      this.barMenuMain.BarName = "Main menu";
      this.barMenuMain.DockCol = 0;
      this.barMenuMain.DockRow = 0;
      this.barMenuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.barMenuMain.OptionsBar.MultiLine = true;
      this.barMenuMain.OptionsBar.UseWholeRow = true;
      this.barMenuMain.Text = "Main menu";
      //
      // barStatusbarMain
      //
      this.barStatusbarMain.BarName = "Status bar";
      this.barStatusbarMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
      this.barStatusbarMain.DockCol = 0;
      this.barStatusbarMain.DockRow = 0;
      this.barStatusbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
      this.barStatusbarMain.OptionsBar.AllowQuickCustomization = false;
      this.barStatusbarMain.OptionsBar.DrawDragBorder = false;
      this.barStatusbarMain.OptionsBar.UseWholeRow = true;
      this.barStatusbarMain.Text = "Status bar";
      //
      // barDockControlTop
      //
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Manager = this.barManagerMain;
      this.barDockControlTop.Size = new System.Drawing.Size(1378, 41);
      //
      // barDockControlBottom
      //
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 848);
      this.barDockControlBottom.Manager = this.barManagerMain;
      this.barDockControlBottom.Size = new System.Drawing.Size(1378, 20);
      //
      // barDockControlLeft
      //
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 41);
      this.barDockControlLeft.Manager = this.barManagerMain;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 807);
      //
      // barDockControlRight
      //
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(1378, 41);
      this.barDockControlRight.Manager = this.barManagerMain;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 807);
      //
      // xformMain
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1378, 868);
      this.Controls.Add(this.viewportControlMain);
      this.Controls.Add(this.panelOpenGLStatus);
      this.Controls.Add(this.functionControlMain);
      this.Controls.Add(this.panelToolbox);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.KeyPreview = true;
      this.MinimumSize = new System.Drawing.Size(1380, 900);
      this.Name = "xformMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformMain_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformMain_FormClosed);
      this.Load += new System.EventHandler(this.xformMain_Load);
      this.Shown += new System.EventHandler(this.xformMain_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformMain_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.panelToolbox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
