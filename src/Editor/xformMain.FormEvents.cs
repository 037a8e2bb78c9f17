/*
 * Drives the editor main window through its lifecycle events. Load builds the interface in stages
 * and advances the splash screen after each stage. Shown closes that splash and then runs the
 * startup dialogs and any file opens requested on the command line. FormClosing asks whether to
 * exit, and FormClosed tears down timers, workers and render resources before saving settings. The
 * flag m_nDoFormLoadForceClose ties these together: Load sets it when OpenGL cannot start, and the
 * closing handlers read it to skip the exit prompt and to log a forced shutdown.
 */
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using QUAMERA.HMES.CommandLine;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Formx;
using QUAMERA.HMES.License;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.SoftwareUpdate;
using QUAMERA.HMES.WinForms;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using File = System.IO.File;

namespace QUAMERA.HMES.Editor
{
    partial class xformMain : XtraForm
    {
        #region Methods

        /// <summary>
        /// Each stage advances the splash progress bar, sets its status text, does its work and
        /// writes an information log entry. The OpenGL core is initialized before the viewport, the
        /// toolbox, the function control and the render objects are set up.
        /// </summary>
        private void xformMain_Load(object sender, EventArgs e)
        {
            m_formSplash.UpdateProgressBar();
            m_formSplash.UpdateStatusText(Resources.zFormSplash_Status_CreateInterface);
            InitializeBarManagerMenuStatusbar();
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_InitializeForm_EventLog_UserInterfaceCreated);

            m_formSplash.UpdateProgressBar();
            m_formSplash.UpdateStatusText(Resources.zFormSplash_Status_MainWindow);
            // Condensed stays empty unless the stored state is maximized. For a form at (100, 50)
            // sized 1280x800 that is not maximized, the logged text ends with " (100, 50, 1280,
            // 800)".
            string Condensed = string.Empty;
            // The stored left and top go through ValidateFormLocation, while the stored width and
            // height are assigned directly on the next line.
            QUAMERA.HMES.WinForms.Formx.ValidateFormLocation(this, QUAMERA.HMES.Settings.Forms.Editor.Left, QUAMERA.HMES.Settings.Forms.Editor.Top);
            this.Size = new System.Drawing.Size(QUAMERA.HMES.Settings.Forms.Editor.Width, QUAMERA.HMES.Settings.Forms.Editor.Height);
            if (QUAMERA.HMES.Settings.Forms.Editor.IsMaximized == true)
            {
                this.WindowState = FormWindowState.Maximized;
                Condensed = ", maximized";
            }
            string FormStats = " (" + this.Location.X + ", " + this.Location.Y + ", " + this.Size.Width + ", " + this.Size.Height + Condensed + ")";
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_ScreenPosition + FormStats);

            m_formSplash.UpdateProgressBar();
            m_formSplash.UpdateStatusText(Resources.zFormSplash_Status_RFLUndo);
            // The recent file list and the undo manager both load their stored settings under the
            // Editor owner before the recent file menu is built further down.
            m_cRecentFileList.LoadSettings(RecentFileList.EOwner.Editor);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_RecentFileListSettings);
            m_cUndoManager.LoadSettings();
            m_cUndoManager.Owner = UndoManager.EUndoOwner.Editor;
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_UndoManagerSettings);

            m_formSplash.UpdateProgressBar();
            m_formSplash.UpdateStatusText(Resources.zFormSplash_Status_Edition);
            // Only a copy that is not activated starts the license timer, at 60 * 1000 ms, so it
            // ticks once a minute. Activated copies never hook timerLicense_Tick here.
            if (LicenseKeyManager.IsActivated == false)
            {
                m_timerLicense.Tick += new EventHandler(timerLicense_Tick);
                m_timerLicense.Interval = 60 * 1000;
                m_timerLicense.Enabled = true;
            }
            // The update worker allows cancellation so that FormClosed can call CancelAsync on it.
            // The update timer also ticks every minute, whatever the license state.
            m_backgroundWorkerSoftwareUpdate.DoWork += new DoWorkEventHandler(backgroundWorkerSoftwareUpdate_DoWork);
            m_backgroundWorkerSoftwareUpdate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerSoftwareUpdate_RunWorkerCompleted);
            m_backgroundWorkerSoftwareUpdate.WorkerReportsProgress = false;
            m_backgroundWorkerSoftwareUpdate.WorkerSupportsCancellation = true;
            m_timerSoftwareUpdate.Tick += new EventHandler(timerSoftwareUpdate_Tick);
            m_timerSoftwareUpdate.Interval = 60 * 1000;
            m_timerSoftwareUpdate.Enabled = true;
            // The bar manager uses the software update tooltip controller, and its
            // GetActiveObjectInfo handler supplies the tooltip content.
            barManagerMain.ToolTipController = m_toolTipControllerSoftwareUpdate;
            m_toolTipControllerSoftwareUpdate.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(toolTipControllerSoftwareUpdate_GetActiveObjectInfo);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_EditionSettings);

            // Form controls are initialized after the license and update wiring and before the
            // recent file menu is filled.
            InitializeFormControls();
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_FormInitialized);

            m_formSplash.UpdateProgressBar();
            m_formSplash.UpdateStatusText(Resources.zFormSplash_Status_Recent);
            // This runs after the recent file list has loaded its settings above, so the menu is
            // built from the stored entries.
            RecentFileMenuUpdate(null);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_RecentFileListInitialized);

            m_formSplash.UpdateProgressBar();
            m_formSplash.UpdateStatusText(Resources.zFormSplash_Status_InitOpenGL);
            // Core.Initialize receives the handle of panelOpenGLStatus. On failure the form marks
            // a forced close and closes itself, then returns before any viewport, toolbox or
            // render object setup. FormClosing then skips the document close and the exit prompt.
            if (Core.Initialize(this.panelOpenGLStatus.Handle) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_GLCoreFail);
                m_nDoFormLoadForceClose = true;
                this.Close();
                return;
            }
            // When the driver reports no VBO support, any mesh buffer mode other than VA is
            // replaced by VA. With VBO support the configured mode is kept.
            if (OpenGL.Extension.IsSupportedVBO == false && QUAMERA.HMES.Settings.Systemx.MeshBufferMode != QUAMERA.HMES.Settings.Systemx.EMeshBufferMode.VA) QUAMERA.HMES.Settings.Systemx.MeshBufferMode = QUAMERA.HMES.Settings.Systemx.EMeshBufferMode.VA;
            this.panelOpenGLStatus.Visible = false;
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_GLCoreInitialized);

            m_formSplash.UpdateProgressBar();
            m_formSplash.UpdateStatusText(Resources.zFormSplash_Status_InitViewport);
            // Colorset.Initialize runs before the custom files are read. Each of the four custom
            // colorset files in the private data folder, if it exists, first clears its static
            // colorset and then loads into it. TmpColorset serves only as the loader. A missing
            // file leaves that colorset as Initialize left it.
            QUAMERA.HMES.Material.Colorset.Initialize();
            Material.Colorset TmpColorset = new Material.Colorset();
            string FolderSettings = Folders.PrivateDataFolder();
            string FilespecColorsCustom1 = FolderSettings + Resources.zMaterial_Colorset_Filename_Custom1;
            if (File.Exists(FilespecColorsCustom1) == true)
            {
                Material.Colorset.Custom1Colorset.Clear();
                TmpColorset.LoadFile(FilespecColorsCustom1, Material.Colorset.Custom1Colorset);
            }
            string FilespecColorsCustom2 = FolderSettings + Resources.zMaterial_Colorset_Filename_Custom2;
            if (File.Exists(FilespecColorsCustom2) == true)
            {
                Material.Colorset.Custom2Colorset.Clear();
                TmpColorset.LoadFile(FilespecColorsCustom2, Material.Colorset.Custom2Colorset);
            }
            string FilespecColorsCustom3 = FolderSettings + Resources.zMaterial_Colorset_Filename_Custom3;
            if (File.Exists(FilespecColorsCustom3) == true)
            {
                Material.Colorset.Custom3Colorset.Clear();
                TmpColorset.LoadFile(FilespecColorsCustom3, Material.Colorset.Custom3Colorset);
            }
            string FilespecColorsCustom4 = FolderSettings + Resources.zMaterial_Colorset_Filename_Custom4;
            if (File.Exists(FilespecColorsCustom4) == true)
            {
                Material.Colorset.Custom4Colorset.Clear();
                TmpColorset.LoadFile(FilespecColorsCustom4, Material.Colorset.Custom4Colorset);
            }
            TmpColorset = null;
            // The viewport is initialized only after the colorsets are in place.
            this.viewportControlMain.Initialize(this);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_ViewportControlInitialized);

            // The toolbox control is placed into panelToolbox and docked to fill it before
            // SheetInitialize is called with this form.
            m_xucToolboxUserControl.Parent = panelToolbox;
            m_xucToolboxUserControl.Dock = DockStyle.Fill;
            m_xucToolboxUserControl.SheetInitialize(this);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_ToolboxControlInitialized);

            this.functionControlMain.Initialize(this);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_FunctionControlInitialized);

            // Settings and interface state are applied, and then render objects for camera
            // bookmarks and mesh markers are prepared. FormClosed deletes these same objects
            // before it releases the viewport.
            SetSettingsSettings();
            SetInterfaceState();
            OpenGL.Scene.CameraBookmarks.PrepareRenderObjects();
            OpenGL.Objects.Mesh.Marker.PrepareRenderObjects();
            this.viewportControlMain.Refresh();
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_RenderWorld);

            m_formSplash.UpdateProgressBar();
            m_formSplash.UpdateStatusText(Resources.zFormSplash_Status_NewProject);
            // Resetting to a new project is the last working stage. The final "Ready" status
            // update below does not advance the progress bar.
            SetApplicationToNewProjectState();
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_NewState);

            m_formSplash.UpdateStatusText(Resources.zFormSplash_Status_Ready);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormLoad_EventLog_FormLoadComplete);
        }

        /// <summary>
        /// The splash is closed and disposed here rather than in Load, so it stays up for the whole
        /// load. The startup steps then run in a fixed order: license key dialog, new version
        /// notice, welcome dialog, license alert, and finally command-line opens.
        /// </summary>
        private void xformMain_Shown(object sender, EventArgs e)
        {
            m_formSplash.Close();
            m_formSplash.Dispose();
            this.Cursor = Cursors.Default;
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormShown_EventLog_SplashDispose);

            // License unlock key popup from an evaluation copy.
            if (LicenseKeyManager.IsActivated == false)
            {
                // The license key dialog is modal. IsActivated is read again afterwards, so an
                // activation made in the dialog shows the information message.
                using (License.xformLicenseKey TmpFormLicenseKey = new License.xformLicenseKey())
                {
                    TmpFormLicenseKey.ShowDialog();
                }
                if (LicenseKeyManager.IsActivated == true)
                {
                    MessageBoxx.Information(Resources.zFormMain_Shown_ExitDemo);
                }
            }

            if (Common.IsNewVersionAvailable() == true)
            {
                // Next(1, 4) returns 1, 2 or 3, so when a newer version exists its dialog appears
                // on roughly one start in three. For example, a draw of 2 skips the dialog.
                Random TmpRandom = new Random();
                int Random = TmpRandom.Next(1, 4);
                if (Random == 1)
                {
                    using (QUAMERA.HMES.SoftwareUpdate.xformNewVersion TmpFormNewVersion = new QUAMERA.HMES.SoftwareUpdate.xformNewVersion())
                    {
                        TmpFormNewVersion.ShowDialog();
                    }
                }
            }

            if (QUAMERA.HMES.Settings.General.ShowWelcomeOnStartup == true)
            {
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormShown_EventLog_WelcomeShown);
                // The welcome form receives the shared recent file list. After it closes, its
                // selection is dispatched to the matching file command. RecentProject passes the
                // chosen list index, while None or any other value does nothing.
                using (xformWelcome TmpWelcomeForm = new xformWelcome())
                {
                    TmpWelcomeForm.dlgRecentFileList = m_cRecentFileList;
                    TmpWelcomeForm.ShowDialog();
                    switch (TmpWelcomeForm.dlgSelectionType)
                    {
                        case xformWelcome.ESelectionType.NewProject:
                            FileNewProject();
                            break;
                        case xformWelcome.ESelectionType.OpenProject:
                            FileOpenProject();
                            break;
                        case xformWelcome.ESelectionType.OpenTerrain:
                            FileOpenTerrain();
                            break;
                        case xformWelcome.ESelectionType.ImportTerrain:
                            FileImportTerrain();
                            break;
                        case xformWelcome.ESelectionType.RecentProject:
                            FileRecentProject(TmpWelcomeForm.dlgSelectedRecentFileListIndex);
                            break;
                        case xformWelcome.ESelectionType.None:
                        default:
                            break;
                    }
                }
            }

            // IsActivated is checked again here, so an activation made in the license key dialog
            // above suppresses this alert.
            if (LicenseKeyManager.IsActivated == false) m_alertControlLicense.Show(this, Resources.zFormMain_AlertControl_License_Title, Resources.zFormMain_AlertControl_License_Text, Resources.imgLock_32x32);

            // Command-line opens run after any welcome selection has been handled. A project file
            // is opened with null as its second argument. A terrain file is loaded into the
            // Datamap of the first terrain stack item, so Items must hold at least one entry at
            // this point.
            if (Parser.HasCommandLine == true)
            {
                if (Parser.DoOpenProjectFile == true)
                {
                    FileOpenProjectFile(Parser.Filespec, null);
                }
                else if (Parser.DoOpenTerrainFile == true)
                {
                    FileOpenTerrainFile(Parser.Filespec, TerrainStack.Stack.Items[0].Datamap);
                }
            }
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormShown_EventLog_EditorReady);
        }

        /// <summary>
        /// A forced close from Load returns at once, with no document close and no prompt. When the
        /// close did not come from the File Exit path, the current project is closed first and then
        /// the user is asked to confirm. Answering No sets Cancel, and the form stays open.
        /// </summary>
        private void xformMain_FormClosing(object sender, FormClosingEventArgs evtArgs)
        {
            if (m_nDoFormLoadForceClose == true)
            {
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormClosing_EventLog_ForcedShutdown);
                return;
            }
            if (m_nIsFormClosingViaFileExitApplicationExit == false)
            {
                FileCloseProjectFormClosing();
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormClosing_EventLog_CloseDocument);

                if (MessageBox.Show(Resources.zFormMain_MsgBox_ExitTheApplication, Platform.Application.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    evtArgs.Cancel = true;
                    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormClosing_EventLog_CloseCancelled);
                }
            }
        }

        /// <summary>
        /// Teardown runs in three phases: timers, alerts and the update worker, then render and UI
        /// resources, then saving settings. Handlers are detached using new delegate instances.
        /// This works because C# delegate removal matches on target and method, not on the
        /// instance.
        /// </summary>
        private void xformMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stop timer before closing this form's controls.
            m_timerLicense.Stop();
            m_timerLicense.Tick -= new EventHandler(timerLicense_Tick);
            m_timerLicense?.Dispose();
            m_superToolTipLicense?.Dispose();
            m_alertControlLicense.AlertClick -= new AlertClickEventHandler(alertControlLicense_AlertClick);
            m_alertControlLicense?.Dispose();
            // The timer is stopped before CancelAsync so that no new update run starts.
            // CancelAsync only requests cancellation, and the worker's DoWork must observe it.
            m_timerSoftwareUpdate.Stop();
            m_backgroundWorkerSoftwareUpdate.CancelAsync();
            m_timerSoftwareUpdate.Tick -= new EventHandler(timerSoftwareUpdate_Tick);
            m_backgroundWorkerSoftwareUpdate.DoWork -= new DoWorkEventHandler(backgroundWorkerSoftwareUpdate_DoWork);
            m_backgroundWorkerSoftwareUpdate.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorkerSoftwareUpdate_RunWorkerCompleted);
            m_toolTipControllerSoftwareUpdate.GetActiveObjectInfo -= new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(toolTipControllerSoftwareUpdate_GetActiveObjectInfo);
            m_timerSoftwareUpdate?.Dispose();
            m_backgroundWorkerSoftwareUpdate?.Dispose();
            m_toolTipControllerSoftwareUpdate?.Dispose();
            m_superToolTipSoftwareUpdate?.Dispose();
            m_alertControlSoftwareUpdate.AlertClick -= new AlertClickEventHandler(alertControlSoftwareUpdate_AlertClick);
            m_alertControlSoftwareUpdate?.Dispose();

            // Perform resource cleanup in an order that avoids access of released resources.
            OpenGL.Scene.CameraBookmarks.DeleteRenderObjects();
            OpenGL.Objects.Mesh.Marker.DeleteRenderObjects();
            m_xucToolboxUserControl?.Dispose();
            this.viewportControlMain.Release();
            m_imageCollectionBarManager?.Dispose();
            m_taskbarAssistant?.Dispose();
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormClosed_EventLog_ResourcesReleased);

            // Save settings before closing this form.
            if (this.WindowState == FormWindowState.Maximized)
            {
                QUAMERA.HMES.Settings.Forms.Editor.IsMaximized = true;
            }
            else if (this.WindowState != FormWindowState.Minimized)
            {
                QUAMERA.HMES.Settings.Forms.Editor.Left = this.Location.X;
                QUAMERA.HMES.Settings.Forms.Editor.Top = this.Location.Y;
                QUAMERA.HMES.Settings.Forms.Editor.Width = this.Size.Width;
                QUAMERA.HMES.Settings.Forms.Editor.Height = this.Size.Height;
                QUAMERA.HMES.Settings.Forms.Editor.IsMaximized = false;
            }
            // All settings are saved first, and then the recent file list is saved under the
            // Editor owner.
            QUAMERA.HMES.Settings.AllSettings.Save();
            m_cRecentFileList.SaveSettings(RecentFileList.EOwner.Editor);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormClosed_EventLog_SettingsSaved);

            // A forced close still releases resources and saves settings above, and here it adds
            // one extra log entry before the final closed entry.
            if (m_nDoFormLoadForceClose == true)
            {
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormClosed_EventLog_ForcedShutdown);
            }
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormMain_FormClosed_EventLog_ApplicationClosed);
        }

        #endregion
    }
}
