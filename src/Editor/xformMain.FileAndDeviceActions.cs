/*
 * Handles the main form's project, terrain, generator and device commands, and the state and
 * interface updates that follow them. Commands that replace the project first call
 * FileCloseProject, which may prompt and save; a true result means the project stays open and the
 * command stops. Projects load and save through a TSworld object. Terrain files come in through
 * TSmap or the format importer. Generators and devices follow the same sequence: edit the device,
 * push an undo snapshot, run the device in a progress dialog, rebuild the mesh and mark the
 * project changed. All of these share m_cProject's IsOpen, IsChanged and ProjectFilespec flags and
 * the datamap of terrain stack item 0.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;


namespace QUAMERA.HMES.Editor
{
	internal partial class xformMain : DevExpress.XtraEditors.XtraForm
	{

		// PROJECT
		private void FileNewProject()
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileNewProject_EventLog);
			// If the new-project dialog is cancelled, the method returns before FileCloseProject
			// runs, so the current project is never prompted for or cleared.
			using (Formx.xformNew cNew = new Formx.xformNew())
			{
				if (cNew.ShowDialog() == DialogResult.OK)
				{
					// Answering Cancel to the save prompt stops the new project from replacing the
					// open one.
					if (FileCloseProject())
					{
						return;
					}
					SetApplicationToNewProjectState();
					SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormMain_Wait_CreatingTerrain);
					// The dialog's width, length and fill value go straight to Allocate on stack
					// item 0, the datamap that every other command here reads and writes.
					bool nResult = TerrainStack.Stack.Items[0].Datamap.Allocate(cNew.dlgNewWidthValue, cNew.dlgNewLengthValue, cNew.dlgNewFillValue);
					SplashScreenManagerx.CloseWaitForm();
					if (nResult == false)
					{
						ErrorManager.ShowErrorMsgbox();
					}
					// The path joins My Documents with the untitled name. FileSaveProject compares
					// only the file name part, so the first save of a new project asks the user
					// for a location.
					SetStateProjectNewOrOpen(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Properties.Resources.z_UntitledTSworld));
					SetSceneForNewOrOpenPreferences();
				}
			}
		}

		private void FileOpenProject()
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileOpenProject_EventLog);

			string zFilespec = FileDialogx.GetProjectOpenFilespec();
			// An empty filespec means the file dialog was cancelled, and nothing changes.
			if (string.IsNullOrEmpty(zFilespec))
			{
				return;
			}

			FileFormats.Hmes.TSworld cTSworld = new FileFormats.Hmes.TSworld();
			// GetProperties reads only the header; an unreadable file closes the current project,
			// with the save prompt, before anything is loaded.
			if (!cTSworld.GetProperties(zFilespec))
			{
				MessageBoxx.Exclamation(Properties.Resources.zFormMain_FileOpenProjectFile_FileInvalidError);
				FileCloseProject();
				return;
			}

			// The open dialog runs on the same TSworld that read the header. Returning false here
			// stops before the current project is closed.
			if (!cTSworld.ShowOpenDialog(zFilespec))
			{
				return;
			}

			// This TSworld has already read the header and shown its dialog, and
			// FileOpenProjectFile reuses it instead of creating a new one.
			FileOpenProjectFile(zFilespec, cTSworld);

			ErrorManager.ShowErrorMsgbox();
		}

		private void FileRecentProject(int iRecentIndex)
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileRecentProject_EventLog);

			// The index selects an entry in m_cRecentFileList. A valid entry is opened with a null
			// TSworld, so there is no header check or open dialog, only LoadFile.
			if (m_cRecentFileList.ValidateItemFilespec(iRecentIndex) == true)
			{
				FileOpenProjectFile(m_cRecentFileList.Item(iRecentIndex), null);
			}
			else
			{
				RecentFileMenuUpdate(null);
			}
		}

		private void FileOpenProjectFile(string zFilespec, FileFormats.Hmes.TSworld cTSworld)
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileOpenProjectFile_EventLog);

			// FileCloseProject returns true when the user kept the current project, so nothing is
			// loaded.
			if (FileCloseProject())
			{
				return;
			}
			// The viewport is reset before the wait form appears and before any load, because a
			// successful close has already cleared the project.
			viewportControlMain.SetToNewState();
			SplashScreenManagerx.ShowWaitForm(this);

			FileFormats.Hmes.TSworld cTSworldx;
			// A null TSworld comes from the recent-file path; a fresh object is created for the
			// load.
			if (cTSworld == null)
			{
				cTSworldx = new FileFormats.Hmes.TSworld();
			}
			else
			{
				cTSworldx = cTSworld;
			}

			// LoadFile receives the device manager, function control and viewport along with the
			// path. Its result alone chooses the branch below.
			bool isFileLoaded = cTSworldx.LoadFile(zFilespec, m_cDeviceExecuteDeviceManager, functionControlMain, viewportControlMain, null);
			if (isFileLoaded)
			{
				SetStateProjectNewOrOpen(zFilespec);
				RecentFileMenuUpdate(zFilespec);
				SplashScreenManagerx.CloseWaitForm();
			}
			else // Not Loaded
			{
				// On failure, the wait form is closed before the message box is shown. On success,
				// it is closed only after the project state and recent menu are updated.
				SplashScreenManagerx.CloseWaitForm();
				MessageBoxx.Exclamation(Properties.Resources.zFormMain_FileOpenProjectFile_FileInvalidError);
				// A failed load ends in the same reset that FileNewProject and FileCloseProject
				// use.
				SetApplicationToNewProjectState();
			}

			ErrorManager.ShowErrorMsgbox();
		}

		private void FileSaveProject(string zFilespec, FileFormats.Hmes.TSworld cTSworld)
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileSaveProject_EventLog);

			FileFormats.Hmes.TSworld cTSworldx;
			// FileCloseProject and FileCloseProjectFormClosing pass null, while FileSaveProjectAs
			// passes the TSworld whose save dialog it already showed.
			if (cTSworld == null)
			{
				cTSworldx = new FileFormats.Hmes.TSworld();
			}
			else
			{
				cTSworldx = cTSworld;
			}

			// unsaved
			if (string.Equals(QUAMERA.HMES.FileSystem.FileName.GetFileName(zFilespec), Properties.Resources.z_UntitledTSworld) == true)
			{
				zFilespec = FileDialogx.GetProjectSaveFilespec();
				if (string.IsNullOrEmpty(zFilespec))
				{
					return;
				}

				// Get thumbnail
				FileFormats.Hmes.Common.GetViewportThumbnail(viewportControlMain.ViewWidth, viewportControlMain.ViewHeight, cTSworldx.ThumbnailByteArray);

				// On this path, the thumbnail is captured twice: once before the save dialog and
				// again after the wait form appears.
				if (cTSworldx.ShowSaveDialog(zFilespec) == false)
				{
					return;
				}
			}

			SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormMain_Wait_SavingProject);

			// Get thumbnail
			FileFormats.Hmes.Common.GetViewportThumbnail(viewportControlMain.ViewWidth, viewportControlMain.ViewHeight, cTSworldx.ThumbnailByteArray);

			// Save; once the file is written the project is no longer changed
			if (cTSworldx.SaveFile(zFilespec, m_cDeviceExecuteDeviceManager, functionControlMain, viewportControlMain, null))
			{
				// FileCloseProject checks this flag right after a Yes answer to decide whether the
				// save happened.
				m_cProject.IsChanged = false;
			}
			// Filespec and title are updated whatever SaveFile reports.
			m_cProject.ProjectFilespec = zFilespec;
			this.Text = m_cProject.Name;

			// Update recent file menu
			RecentFileMenuUpdate(zFilespec);

			SplashScreenManagerx.CloseWaitForm();
			ErrorManager.ShowErrorMsgbox();
		}

		private void FileSaveProjectIncremental()
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileSaveProject_EventLog);

			// Have name
			string zFilespec = m_cProject.ProjectFilespec;
			// Without a current filespec, nothing is saved.
			if (string.IsNullOrEmpty(zFilespec))
			{
				return;
			}

			// Increment
			zFilespec = FileSystem.Filespec.CreateIncrementalFilespec(zFilespec);

			// A fresh TSworld is used and no save dialog is shown, unlike Save As.
			FileFormats.Hmes.TSworld cTSworld = new FileFormats.Hmes.TSworld();

			SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormMain_Wait_SavingProject);

			// Get thumbnail
			FileFormats.Hmes.Common.GetViewportThumbnail(viewportControlMain.ViewWidth, viewportControlMain.ViewHeight, cTSworld.ThumbnailByteArray);

			// Save; once the file is written it is the project's unchanged file
			if (cTSworld.SaveFile(zFilespec, m_cDeviceExecuteDeviceManager, functionControlMain, viewportControlMain, null))
			{
				// On success, the project switches to the incremental file. On failure,
				// ProjectFilespec keeps the old path. The recent-file menu is not updated here.
				SetStateProjectSaved(zFilespec);
			}

			SplashScreenManagerx.CloseWaitForm();
			ErrorManager.ShowErrorMsgbox();
		}

		private void FileSaveProjectAs()
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileSaveProjectAs_EventLog);

			string zFilespec = FileDialogx.GetProjectSaveFilespec();
			if (string.IsNullOrEmpty(zFilespec))
			{
				return;
			}

			FileFormats.Hmes.TSworld cTSworld = new FileFormats.Hmes.TSworld();

			// Get thumbnail
			FileFormats.Hmes.Common.GetViewportThumbnail(viewportControlMain.ViewWidth, viewportControlMain.ViewHeight, cTSworld.ThumbnailByteArray);

			// False means the user cancelled the save dialog, and nothing is written.
			if (cTSworld.ShowSaveDialog(zFilespec) == false)
			{
				return;
			}

			// Unless the chosen file name equals the untitled name, FileSaveProject skips its own
			// prompt and saves with this TSworld.
			FileSaveProject(zFilespec, cTSworld);
		}

		/// <summary>
		/// Returns true only when the user cancels the save prompt or the save does not happen,
		/// meaning the project is still open; every other path returns false.
		/// </summary>
		private bool FileCloseProject()
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileCloseProject_EventLog);

			// When no project is open, the method returns false without prompting or resetting.
			if (m_cProject.IsOpen == true)
			{
				if (m_cProject.IsChanged == true)
				{
					// Cancel returns true. Yes saves and then checks IsChanged. No falls through
					// to the reset and discards the changes.
					DialogResult iAnswer = MessageBoxx.YesNoCancel(Properties.Resources.zFormMain_FileCloseProject_Msg_SaveProjectFile);
					if (iAnswer == DialogResult.Cancel)
					{
						return true;
					}
					else if (iAnswer == DialogResult.Yes)
					{
						// The save uses the current filespec and a null TSworld, so an untitled
						// project triggers the path prompt inside FileSaveProject.
						FileSaveProject(m_cProject.ProjectFilespec, null);
						if (m_cProject.IsChanged == true)
						{
							return true;
						}
					}
				}
				// Both Yes and No reach the reset; after Yes a cancelled or failed save keeps the
				// project open.
				SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormMain_Wait_ClearingProject);
				SetApplicationToNewProjectState();
				SplashScreenManagerx.CloseWaitForm();
			}
			// Reached when no project was open, or after the reset has cleared it.
			return false;
		}

		/// <summary>
		/// Used when the form closes. It offers only Yes and No, does not reset state, does not
		/// check the save result and returns nothing, so it cannot stop the close.
		/// </summary>
		private void FileCloseProjectFormClosing()
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileCloseProject_EventLog);

			if (m_cProject.IsOpen == true)
			{
				if (m_cProject.IsChanged == true)
				{
					// Calls MessageBox directly, with the application name as the caption, instead
					// of the MessageBoxx helper used elsewhere.
					DialogResult iAnswer = MessageBox.Show(Properties.Resources.zFormMain_FileCloseProject_Msg_SaveProjectFile, Platform.Application.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (iAnswer == DialogResult.Yes)
					{
						FileSaveProject(m_cProject.ProjectFilespec, null);
					}
				}
			}
		}


		// TERRAIN
		private void FileOpenTerrain()
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileOpenTerrain_EventLog);

			string zFilespec = FileDialogx.GetTerrainOpenFilespec();
			if (string.IsNullOrEmpty(zFilespec))
			{
				return;
			}

			// Refresh repaints the form after the file dialog closes and before the synchronous
			// import starts.
			this.Refresh();
			FileOpenTerrainFile(zFilespec, TerrainStack.Stack.Items[0].Datamap);
		}

		private void FileOpenTerrainFile(string zFilespec, Datamap cDatamap)
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileOpenTerrainFile_EventLog);

			StatusbarMainInformationSet(Properties.Resources.zFileFormatsHmesTSmap_Status_Opening);

			FileFormats.Hmes.TSmap cTSmap = new FileFormats.Hmes.TSmap();
			// Only a successful import changes state. On failure, the project, undo history and
			// spacing are left as they were, and only the status reset and error box run.
			if (cTSmap.Import(zFilespec, cDatamap) == true)
			{
				m_cProject.TerrainFileSpec = zFilespec;
				// Undo entries pushed for the previous terrain are dropped.
				m_cUndoManager.Clear();
				// The spacing is copied from the TSmap scales before the state change that
				// rebuilds the terrain mesh.
				TerrainProperties.SpacingX = cTSmap.ScaleX;
				TerrainProperties.SpacingY = cTSmap.ScaleY;
				TerrainProperties.SpacingH = cTSmap.ScaleH;
				// This marks the project open, with the untitled filespec instead of the terrain
				// file's path.
				SetStateNewTerrainOrOpenTerrainOrImportTerrain();
				SetSceneForNewOrOpenPreferences();
				functionControlMain.RefreshTerrainPropertiesSheet();
				functionControlMain.RefreshTerrainPropertiesSheetSpacing();
				functionControlMain.RefreshTerrainPropertiesSheetStatistics();
			}

			StatusbarMainInformationReset();
			ErrorManager.ShowErrorMsgbox();
		}

		private void FileImportTerrain()
		{
			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileImportTerrain_EventLog);

			FileFormatIndex.EIndex nIndex;
			// nIndex returns the chosen import format. Cast to int, it indexes the status text
			// list and is also passed to ImportDatamap.
			string zFilespec = FileDialogx.GetTerrainImportFilespec(out nIndex);
			if (string.IsNullOrEmpty(zFilespec))
			{
				return;
			}

			EventLog.DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_Action_FileImportTerrainFile_EventLog);

			StatusbarMainInformationSet(FileFormatIndex.IndexStatusImportingList[(int)nIndex]);

			// Import into same datamap as new or open terrain stack, which allows import of 16x and saf
			// format into a new terrain file. Native terrain type cannot be in stack.
			if (FileFormats.Import.ImportDatamap(zFilespec, nIndex, TerrainStack.Stack.Items[0].Datamap) == true)
			{
				// Cache
				m_cProject.TerrainFileSpec = zFilespec;

				// With no project open, the import becomes a new untitled project. With a project
				// open, only the viewport's datamap and mesh are replaced, and the undo history is
				// kept.
				if (m_cProject.IsOpen == false)
				{
					m_cUndoManager.Clear();
					SetStateNewTerrainOrOpenTerrainOrImportTerrain();
					SetSceneForNewOrOpenPreferences();
				}
				else
				{
					// Replace with imported datamap and show in viewport
					viewportControlMain.Terrain.Datamap = TerrainStack.Stack.Items[0].Datamap;
					viewportControlMain.CreateTerrainMesh();
					viewportControlMain.RefreshViewport();
					StatusbarMainShowDatamapInformation();
				}

				// These three sheets are refreshed on both success paths, after either the full
				// state setup or the viewport-only swap.
				functionControlMain.RefreshTerrainPropertiesSheetStatistics();
				functionControlMain.RefreshTerrainTopologySheet();
				functionControlMain.RefreshToolsGISSheet();
			}
			else
			{
				// Nuke terrain if no project and no new terrain loaded
				if (m_cProject.IsOpen == false)
				{
					// The datamap is released before the reset, so a failed import with no project
					// open leaves no terrain. If a project is open, the failure changes no state
					// here.
					TerrainStack.Stack.Items[0].Datamap.Release();
					SetApplicationToNewProjectState();
				}
			}

			ErrorManager.ShowErrorMsgbox();
			StatusbarMainInformationReset();
		}



		// GENERATE
		private void GeneratorAction(Devices.BDevice cBDevice, string zStatusbarInformationText, DeviceExecute.DeviceManager.EDeviceType eDeviceType)
		{
			// A null or empty datamap in stack item 0 means there is no terrain, and the generator
			// is not offered.
			if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap) == true)
			{
				return;
			}

			// The generator works directly on stack item 0's datamap, not on a copy.
			cBDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;

			// MakeCurrentRC(false) and MakeCurrentRC(true) bracket the device's Edit dialog. Edit
			// returns true when the generator should run.
			viewportControlMain.MakeCurrentRC(false);
			bool nResult = cBDevice.Edit(viewportControlMain);
			viewportControlMain.MakeCurrentRC(true);

			if (nResult == true)
			{
				// Update Undo
				Cursor.Current = Cursors.WaitCursor;
				StatusbarMainInformationSet(Properties.Resources.zFormMain_Status_SavingUndoOperation);
				SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormWait_UndoSaving);
				// The undo snapshot is pushed under the device's Title before execution, so it
				// holds the datamap as it was before the generator ran.
				m_cUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, cBDevice.Title, TerrainStack.Stack.Items[0].Datamap);
				SetInterfaceUndo();
				SplashScreenManagerx.CloseWaitForm();

				// Execute on device manager
				StatusbarMainInformationSet(zStatusbarInformationText);
				// The modal progress dialog runs the device through the device manager for the
				// given device type, and is disposed once it closes.
				using (DeviceExecute.xformProgress cxProgress = new DeviceExecute.xformProgress())
				{
					cxProgress.dlgDevice = cBDevice;
					cxProgress.dlgDeviceManager = m_cDeviceExecuteDeviceManager;
					cxProgress.dlgDeviceManagerDeviceType = eDeviceType;
					cxProgress.ShowDialog();
				}
				viewportControlMain.Refresh();

				// Refresh the viewport
				Cursor.Current = Cursors.WaitCursor;
				SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormWait_CreatingMesh);
				// The mesh is rebuilt from the datamap after execution so the viewport shows the
				// result.
				viewportControlMain.CreateTerrainMesh();
				viewportControlMain.RefreshViewport();
				SplashScreenManagerx.CloseWaitForm();

				// Update terrain properties sheet
				functionControlMain.RefreshTerrainPropertiesSheetStatistics();

				// Detrius
				StatusbarMainInformationReset();
				StatusbarMainShowDatamapInformation();
				// Setting the changed flag makes the next close or new-project command prompt to
				// save.
				SetStateProjectChanged();
			}
			else
			{
				viewportControlMain.RefreshViewport();
				viewportControlMain.RefreshViewport();
			}
			ErrorManager.ShowErrorMsgbox();
		}


		// DEVICE
		private void DeviceAction(Devices.BDevice cBDevice, string zStatusbarInformationText, DeviceExecute.DeviceManager.EDeviceType eDeviceType)
		{
			if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap) == true)
			{
				return;
			}

			// Set form main to interface
			cBDevice.FormMain = this;

			// Set datamap to device
			cBDevice.Datamap = TerrainStack.Stack.Items[0].Datamap;

			// Being Pro or UE4, pass current Colorset since image devices (Algorithmic, Perlin, Image etc) default to Grayscale, and can use it to bake material
			switch (Material.Common.MaterialType)
			{
				case Material.Common.EMaterialType.Colorset:
				{
					cBDevice.Colorset.Copy(viewportControlMain.Colorset);
					break;
				}
				case Material.Common.EMaterialType.Colormap:
				case Material.Common.EMaterialType.Texture:
				case Material.Common.EMaterialType.AutoMaterial:
				{
					cBDevice.Colorset.Create(Material.Colorset.EName.Earth);
					break;
				}
				case Material.Common.EMaterialType.Grayscale:
				case Material.Common.EMaterialType.Layer:
				default:
				{
					cBDevice.Colorset.Create(Material.Colorset.EName.Grayscale);
					break;
				}
			}

			// Edit device properties
			viewportControlMain.MakeCurrentRC(false);
			bool nResult = cBDevice.Edit(viewportControlMain);
			viewportControlMain.MakeCurrentRC(true);

			// Execute
			if (nResult == true)
			{
				// Update Undo
				Cursor.Current = Cursors.WaitCursor;
				StatusbarMainInformationSet(Properties.Resources.zFormMain_Status_SavingUndoOperation);
				SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormWait_UndoSaving);
				m_cUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, cBDevice.Title, TerrainStack.Stack.Items[0].Datamap);
				SetInterfaceUndo();
				SplashScreenManagerx.CloseWaitForm();

				// Execute on device manager
				StatusbarMainInformationSet(zStatusbarInformationText);
				// HoldDimensions records the size before the device runs, and
				// HaveHoldDimensionsChanged compares against it afterwards. For example, a device
				// that turns a 1024 by 1024 map into 2048 by 2048 triggers
				// DatamapDimensionsChanged.
				TerrainStack.Stack.Items[0].Datamap.HoldDimensions();
				using (DeviceExecute.xformProgress cxProgress = new DeviceExecute.xformProgress())
				{
					cxProgress.dlgDevice = cBDevice;
					cxProgress.dlgDeviceManager = m_cDeviceExecuteDeviceManager;
					cxProgress.dlgDeviceManagerDeviceType = eDeviceType;
					cxProgress.ShowDialog();
				}
				viewportControlMain.Refresh();

				// Refresh the viewport
				Cursor.Current = Cursors.WaitCursor;
				SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormWait_CreatingMesh);
				viewportControlMain.CreateTerrainMesh();
				viewportControlMain.RefreshViewport();
				SplashScreenManagerx.CloseWaitForm();

				// Check for datamap size change
				if (TerrainStack.Stack.Items[0].Datamap.HaveHoldDimensionsChanged() == true)
				{
					// Of the two action methods, only DeviceAction checks for a size change.
					functionControlMain.DatamapDimensionsChanged();
				}

				// Update terrain properties sheet
				functionControlMain.RefreshTerrainPropertiesSheetStatistics();

				// Detrius
				StatusbarMainInformationReset();
				StatusbarMainShowDatamapInformation();
				SetStateProjectChanged();
				Cursor.Current = Cursors.Default;
			}
			else
			{
				viewportControlMain.RefreshViewport();
				viewportControlMain.RefreshViewport();
			}
			ErrorManager.ShowErrorMsgbox();
		}




		// STATE
		private void SetStateProjectNewOrOpen(string zFilespec)
		{
			// Set project state
			m_cProject.IsOpen = true;		// Must be first
			m_cProject.ProjectFilespec = zFilespec;

			// Initial viewport state
			StatusbarMainInformationSet(Properties.Resources.z_FormMain_SetStatus_RenderHeightmap);
			// The world is cleared before stack item 0's datamap is assigned and its mesh is
			// built.
			viewportControlMain.ClearWorld();
			viewportControlMain.Terrain.Datamap = TerrainStack.Stack.Items[0].Datamap;
			viewportControlMain.CreateTerrainMesh();
			viewportControlMain.RefreshViewport();

			// The white box sheet is refreshed only here, not in the terrain-only state below.
			functionControlMain.RefreshLayoutWhiteBoxSheet();
			functionControlMain.RefreshTerrainTopologySheet();

			// Interface
			this.Text = m_cProject.Name;
			SetInterfaceOpen(true);
			// This runs after SetInterfaceOpen, which forces the undo menu and toolbar items off.
			SetInterfaceUndo();
			StatusbarMainShowDatamapInformation();
			StatusbarMainInformationReset();
		}

		private void SetStateProjectChanged()
		{
			// FileCloseProject and FileCloseProjectFormClosing read this flag before prompting to
			// save. The title is then re-read from the project name.
			m_cProject.IsChanged = true;
			this.Text = m_cProject.Name;
		}

		private void SetStateProjectSaved(string zFileSpec)
		{
			// Called by the incremental save, which moves the project onto the new file.
			m_cProject.IsChanged = false;
			m_cProject.ProjectFilespec = zFileSpec;
			this.Text = m_cProject.Name;
		}

		private void SetStateNewTerrainOrOpenTerrainOrImportTerrain()
		{
			// Set project state
			m_cProject.IsOpen = true;		// Must be first
			// The filespec is the z_Untitled resource, not the My Documents path that
			// SetStateProjectNewOrOpen receives.
			m_cProject.ProjectFilespec = Properties.Resources.z_Untitled;

			// Initial viewport state
			StatusbarMainInformationSet(Properties.Resources.z_FormMain_SetStatus_RenderHeightmap);
			viewportControlMain.ClearWorld();
			viewportControlMain.Terrain.Datamap = TerrainStack.Stack.Items[0].Datamap;
			viewportControlMain.CreateTerrainMesh();
			viewportControlMain.RefreshViewport();

			functionControlMain.RefreshTerrainTopologySheet();

			// Interface
			this.Text = m_cProject.Name;
			SetInterfaceOpen(true);
			SetInterfaceUndo();
			StatusbarMainShowDatamapInformation();
			StatusbarMainInformationReset();
		}


		// INTERFACE
		private void InitializeFormControls()
		{
			// No guard conditional
			SetInterfaceViewportControlInputMode(Viewport.xUCViewportControl.EInputMode.CameraPointer);
			// Both setters return early when the viewport is already in the requested mode, so in
			// that case the toolbox and interface state are not touched.
			SetInterfaceCameraMode(OpenGL.Scene.Camera.ECameraMode.Orbit);

			// State memory
			m_ePerspectiveCameraMode = OpenGL.Scene.Camera.ECameraMode.Orbit;
		}

		/// <summary>
		/// nOpen enables or disables the project-dependent menu and toolbar items. Undo, clear
		/// undo, copy and paste are forced off in both cases.
		/// </summary>
		private void SetInterfaceOpen(bool nOpen)
		{
			// File
			Menubarx.Enabled(barManagerMain, MENU_ID_FILE_SAVEPROJECT, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_FILE_SAVEPROJECTAS, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_FILE_PROJECTPROPERTIES, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_FILE_CLOSEPROJECT, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_FILE_NEWTERRAIN, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_FILE_SAVETERRAINAS, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_FILE_EXPORTTERRAIN, nOpen);

			// Edit
			Menubarx.Enabled(barManagerMain, MENU_ID_EDIT_UNDO, false);
			Menubarx.Enabled(barManagerMain, MENU_ID_EDIT_REPEAT, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_EDIT_CLEARUNDO, false);
			Menubarx.Enabled(barManagerMain, MENU_ID_EDIT_COPY, false);
			Menubarx.Enabled(barManagerMain, MENU_ID_EDIT_PASTE, false);

			// Generator
			Menubarx.Enabled(barManagerMain, MENU_ID_GENERATE, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_NOISEMAP, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_WEIGHTMAP, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_BIOME, nOpen);

			// Devices
			Menubarx.Enabled(barManagerMain, MENU_ID_ADJUST, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_FILTER, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_MODIFY, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_TRANSFORM, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_GEOLOGY, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_EROSION, nOpen);

			// Tools
			Menubarx.Enabled(barManagerMain, MENU_ID_TOOLS_VIEWDATAMAPSTATISTICS, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_TOOLS_SAVECOLORSETBITMAP, nOpen);
			Menubarx.Enabled(barManagerMain, MENU_ID_TOOLS_SAVEVERTEXCOLORBITMAP, nOpen);

			// Toolbar
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_FILE_SAVE, nOpen);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_FILE_SAVEINCREMENTAL, nOpen);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_FILE_SAVEAS, nOpen);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_FILE_CLOSE, nOpen);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_EDIT_COPY, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_EDIT_PASTE, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_EDIT_UNDO, false);

			// Canvas buttons
			functionControlMain.SetTerrainStackForProjectOpen(nOpen);

			// Grouped tool parents are refreshed)
			SetInterfaceState();
		}

		private void SetInterfaceCopy()
		{
		}

		private void SetInterfaceTerrainView(Viewport.xUCViewportControl.ETerrainView eTerrainView)
		{
			// Choosing the current view does nothing. Otherwise the wait cursor is shown while the
			// view changes and the interface state follows.
			if (eTerrainView == viewportControlMain.TerrainView)
			{
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			viewportControlMain.TerrainView = eTerrainView;
			SetInterfaceStateViewportTerrainView();
			Cursor.Current = Cursors.Default;
		}

		private void SetInterfaceCameraMode(OpenGL.Scene.Camera.ECameraMode eCameraMode)
		{
			// Guard conditional
			if (eCameraMode == viewportControlMain.Camera.Mode)
			{
				return;
			}

			// Set view camera mode
			Cursor.Current = Cursors.WaitCursor;
			// The mode is applied and the viewport redrawn first, then the toolbar state and the
			// function control are updated to match.
			viewportControlMain.SetCameraMode(eCameraMode);
			viewportControlMain.RefreshViewport();
			SetInterfaceStateViewportViewModeAndCameraMode();
			functionControlMain.CameraModeChanged();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Keeps the viewport and the toolbox in the same input mode. Because of the guard, the
		/// toolbox is updated only when the viewport's mode actually changes.
		/// </summary>
		private void SetInterfaceViewportControlInputMode(Viewport.xUCViewportControl.EInputMode eInputMode)
		{
			// Guard conditional
			if (eInputMode == viewportControlMain.InputMode)
			{
				return;
			}

			// Set viewport
			viewportControlMain.InputMode = eInputMode;

			// Set toolbox
			m_xucToolboxUserControl.SetCameraInputMode(eInputMode);
		}
	}
}
