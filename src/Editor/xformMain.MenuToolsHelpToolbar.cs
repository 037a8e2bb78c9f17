/*
 * Handles clicks from the main form's View, Tools, Utilities and Help menus and from its File,
 * Edit and View toolbar buttons, as part of the main editor form class. Most handlers first write
 * an information entry to DataLog, tagged with the calling method. They then open a modal dialog
 * inside a using block, launch a link, or forward to a same-class method. The Tools handlers share
 * the viewport control and the first layer of TerrainStack: they read its datamap for statistics
 * and bitmaps, reload it frame by frame for screenshot sequences, and rebuild grids and the
 * terrain mesh after settings change. Status bar text is set at the start of the longer operations
 * and reset when they finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DemSites;
using QUAMERA.HMES.Editor.Function;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Formx;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Camera;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.WinForms;
using DevExpress.XtraBars;
using System.Windows.Media;
using QUAMERA.HMES.Settings;
using File = System.IO.File;

namespace QUAMERA.HMES.Editor
{
    internal partial class xformMain : XtraForm
    {
        #region Menu Event Handlers

        #region View Menu

        private void menuViewItemRedrawViewport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each handler logs through this same call shape: the information level, the general
            // information event ID, the currently executing method found by reflection, and a
            // localized resource string naming the action.
            DataLog.Write(
                DataLog.EEventLevel.Information, 
                DataLog.EEventID.Information_General,
                System.Reflection.MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ViewRedrawViewport_EventLog);

            // Only repaints the viewport; no terrain or mesh data is rebuilt here, unlike in the
            // settings and frame sequence handlers.
            viewportControlMain.RefreshViewport();
        }

        #endregion

        #region Tools Menu

        private void menuToolsItemCenterWindowOnScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The check skips only maximized windows; minimized and normal windows still go
            // through the centering call.
            if (WindowState != FormWindowState.Maximized)
            {
                DataLog.Write(
                    DataLog.EEventLevel.Information, 
                    DataLog.EEventID.Information_General,
                    System.Reflection.MethodInfo.GetCurrentMethod(),
                    Properties.Resources.zFormMain_Action_ToolsCenterWindow_EventLog);

                 // Centering is delegated to a shared helper that takes the form itself as its
                 // argument.
                 DevExpressx.XtraFormx.CenterFormOnScreen(this);
            }
        }

        private void menuToolsItemSetWindowSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            // As with centering, a maximized window is left untouched and nothing is logged.
            if (WindowState != FormWindowState.Maximized)
            {
                DataLog.Write(
                    DataLog.EEventLevel.Information, 
                    DataLog.EEventID.Information_General,
                    System.Reflection.MethodInfo.GetCurrentMethod(),
                    Properties.Resources.zFormMain_Action_ToolsSetWindowSize_EventLog);

                // Sets a fixed outer size of 1920 by 1080 pixels; Width and Height are the form's
                // full bounds, so the client area comes out smaller by the borders and title bar.
                Width   = 1920;
                Height  = 1080;
            }
        }

        private void menuToolsItemViewDatamapStatistics_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information, 
                DataLog.EEventID.Information_General,
                System.Reflection.MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsStatistics_EventLog);

            // The using block disposes the statistics dialog once its modal ShowDialog call
            // returns; the other dialogs in this file are opened the same way.
            using (Statistics.xformStatistics f = new Statistics.xformStatistics())
            {
                // The datamap always comes from the first layer of the terrain stack, while the
                // terrain object comes from the viewport, so the dialog receives them as two
                // separate inputs.
                f.dlgDatamap = TerrainStack.Stack.Items[0].Datamap;
                f.dlgTerrain = viewportControlMain.Terrain;
                f.ShowDialog();
            }
        }

         private void menuToolsItemSaveColorsetBitmap_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information, 
                DataLog.EEventID.Information_General,
                System.Reflection.MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsSaveColorsetBitmap_EventLog);

            // Sets the status text before the work starts; StatusbarMainInformationReset clears it
            // after the using block.
            StatusbarMainInformationSet(Properties.Resources.zFormMain_ToolsSaveColorsetBitmap_Status);

            // Only the first layer of the stack is exported; a null or empty datamap ends the
            // handler before any bitmap is allocated.
            Datamap cDatamap = TerrainStack.Stack.Items[0].Datamap;
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return;
            }

            // One pixel per datamap sample, with Length supplying the bitmap height: a 1025 by
            // 1025 datamap gives a 1025 by 1025 ARGB bitmap.
            using (Bitmap cBitmap = new Bitmap(cDatamap.Width, cDatamap.Length, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                if (cBitmap == null)
                {
                    return;
                }

                // Colors are taken from the viewport's current colorset, passing that colorset's
                // own auto-range flag, so the export follows the colorset settings the viewport is
                // using.
                cDatamap.ToBitmap(cBitmap, viewportControlMain.Colorset, viewportControlMain.Colorset.IsAutoRange, false);

                if (cBitmap == null)
                {
                    return;
                }

                // The bitmap is filled before the save dialog opens; an empty filespec from the
                // dialog is treated as a cancel and nothing is written.
                string szFilespec = FileBrowse.BrowseForSaveBitmap(Properties.Resources.zFormMain_ToolsSaveColorsetBitmap_SaveFileDialogTitle, Properties.Resources.zFormMain_ToolsSaveColorsetBitmap_Filename, null);
                if (szFilespec.Length == 0)
                {
                    return;
                }

                // Saved inside the using block, because leaving the block disposes the bitmap.
                Bitmapx.SaveBitmap(cBitmap, szFilespec);
            }

            StatusbarMainInformationReset();
        }

        private void menuToolsItemSaveVertexColorBitmap_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information, 
                DataLog.EEventID.Information_General,
                System.Reflection.MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsSaveVertexColorsBitmap_EventLog);

            StatusbarMainInformationSet(Properties.Resources.zFormMain_ToolsSaveVertexColorsBitmap_Status);

            // The bitmap is sized by the terrain's vertex counts rather than by the datamap, one
            // pixel per vertex; a zero count on either axis stops before allocating.
            int pBitmapWidth = viewportControlMain.Terrain.VertexCountWidth;
            if (pBitmapWidth == 0)
            {
                return;
            }

            int pBitmapHeight = viewportControlMain.Terrain.VertexCountLength;
            if (pBitmapHeight == 0)
            {
                return;
            }

            // Created as 32-bit ARGB and handed to the terrain, which writes the vertex colors
            // into this same bitmap.
            using (Bitmap pBitmap = new Bitmap(pBitmapWidth, pBitmapHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                if (pBitmap == null)
                {
                    return;
                }

                viewportControlMain.Terrain.SaveVertexColorsToBitmap(pBitmap);
                if (pBitmap == null)
                {
                    return;
                }

                // Same cancel rule as the colorset export: an empty filespec skips the save.
                string szFilespec = FileBrowse.BrowseForSaveBitmap(Properties.Resources.zFormMain_ToolsSaveVertexColorsBitmap_SaveFileDialogTitle, Properties.Resources.zFormMain_ToolsSaveVertexColorsBitmap_Filename, null);
                if (szFilespec.Length == 0)
                {
                    return;
                }

                Bitmapx.SaveBitmap(pBitmap, szFilespec);
            }

            StatusbarMainInformationReset();
        }

        private void menuToolsItemSaveScreenshot_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information, 
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsSaveScreenshot_EventLog);

            StatusbarMainInformationSet(Properties.Resources.zFormMain_ToolsSaveScreenshot_Status);

            // The wait cursor covers the synchronous capture; the default cursor is restored once
            // SaveScreenshot returns.
            Cursor = Cursors.WaitCursor;
            // No path is passed here, so choosing the target is left to the viewport control,
            // unlike the frame sequence loop, which passes one path per frame.
            viewportControlMain.SaveScreenshot();
            Cursor = Cursors.Default;

            StatusbarMainInformationReset();
        }

        private void menuToolsItemSaveScreenshotCustom_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both sizes start at zero so that a cancelled dialog leaves them at zero and the
            // capture below is skipped.
            int nWidth  = 0;
            int nHeight = 0;

            // Logs with the same resource as the plain screenshot handler.
            DataLog.Write(
                DataLog.EEventLevel.Information, 
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsSaveScreenshot_EventLog);

            StatusbarMainInformationSet(Properties.Resources.zFormMain_ToolsSaveScreenshot_Status);

            using (xformScreenshot f = new xformScreenshot())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Sizes are read only on OK, and before the using block disposes the dialog.
                    nWidth  = f.dlgWidth;
                    nHeight = f.dlgHeight;
                }
            }

            // Both dimensions must be positive; a dialog returning 0 or a negative value for
            // either one also skips the capture.
            if (nWidth > 0 && nHeight > 0)
            {
                Cursor = Cursors.WaitCursor;
                viewportControlMain.SaveScreenshotCustomSize(nWidth, nHeight);
                Cursor = Cursors.Default;
            }

            StatusbarMainInformationReset();
        }

        private void menuToolsItemFrameSequence_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information, 
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsFrameSequence_EventLog);

            // One TSmap reader is created up front and reused to load every frame of the sequence.
            TSmap cTSmapSource = new TSmap();

            string szFilespec = FileDialogx.GetTerrainOpenFilespec();
            if (String.IsNullOrEmpty(szFilespec))
            {
                return;
            }

            // Repaints the form right after the file dialog closes and before the long blocking
            // loop starts.
            Refresh();

            // The frame number is taken from the last four characters of the name without its
            // extension. For example, a chosen file named terrain0007 gives szFrameIndex 0007 and
            // szFilename terrain, with the folder kept in the prefix.
            string szInputWithoutExtension  = Filespec.GetFilespecWithoutExtension(szFilespec);
            string szFrameIndex             = Stringx.Right(szInputWithoutExtension, 4);
            string szFilename               = Stringx.Left(szInputWithoutExtension, szInputWithoutExtension.Length - 4);

            int nFrameIndex;
            // A non-numeric suffix, such as a name ending in abcd, rejects the file with a message
            // before the cursor changes.
            if (int.TryParse(szFrameIndex, out nFrameIndex) == false)
            {
                DevExpressx.MessageBoxx.Exclamation("This does not appear to be a valid frame sequence file!");
                return;
            }

            Cursor = Cursors.WaitCursor;

            // Loops forward from the chosen frame until a frame file is missing or fails to load,
            // so a gap in the numbering ends the run and frames numbered below the chosen one are
            // never visited.
            bool bSuccess = true;
            do
            {
                // Paths are rebuilt from the prefix, the index padded to four digits and a fixed
                // extension. Frame 7 becomes prefix0007 plus the TSmap extension, and its
                // screenshot prefix0007 plus the PNG extension, saved beside the frame.
                string szFramePath   = szFilename + nFrameIndex.ToString("0000") + Properties.Resources.z_FileExtension_TSmap;
                string szScreenshotPath = szFilename + nFrameIndex.ToString("0000") + Properties.Resources.z_FileExtension_PNG;

                if (File.Exists(szFramePath))
                {
                    // Each frame is loaded into the first stack layer's datamap, replacing the
                    // previous frame's data.
                    if (cTSmapSource.LoadFile(szFramePath, TerrainStack.Stack.Items[0].Datamap))
                    {
                        StatusbarMainInformationSet("Saving screenshot: " + nFrameIndex.ToString("0000"));
                        // The status bar is refreshed explicitly because this loop runs on the UI
                        // thread, so the form gets no chance to repaint between frames.
                        Statusbarx.Refresh(barManagerMain, STATUSBAR_ID_INFORMATION);

                        // Order matters: the terrain is recreated from the newly loaded datamap
                        // and the viewport is redrawn before the screenshot; otherwise the image
                        // would show the previous frame.
                        viewportControlMain.Terrain.Create();
                        viewportControlMain.RefreshViewport();
                        viewportControlMain.SaveScreenshot(szScreenshotPath);

                        // The index only advances after a successful load and save.
                        nFrameIndex++;
                    }
                    else
                    {
                        bSuccess = false;
                    }
                }
                else
                {
                    bSuccess = false;
                }
            } while (bSuccess == true);

            // Reached when the loop ends for either reason; the status text and cursor are
            // restored in both cases.
            StatusbarMainInformationReset();

            Cursor = Cursors.Default;
        }

        private void menuToolsItemBenchmark_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsBenchmark_EventLog);

            // MakeCurrentRC(false) is called before the benchmark dialog and MakeCurrentRC(true)
            // after it closes; the two calls bracket the modal dialog and must stay paired.
            viewportControlMain.MakeCurrentRC(false);

            using (Benchmark.xformBenchmark f = new Benchmark.xformBenchmark())
            {
                f.ShowDialog();
            }

            viewportControlMain.MakeCurrentRC(true);
        }

        private void menuToolsItemEventLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsEventLog_EventLog);

            using (EventLog.xformEventLogViewer f = new EventLog.xformEventLogViewer())
            {
                f.ShowDialog();
            }
        }

        private void menuToolsItemDemSites_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsDemSites_EventLog);

            using (xformDemSites f = new xformDemSites())
            {
                f.ShowDialog();
            }
        }

        private void menuToolsItemUnrealLandscapeSizes_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsUELandscapeSizes_EventLog);

            using (Unreal.xformUnrealLandscapeSizes f = new Unreal.xformUnrealLandscapeSizes())
            {
                // The button set is assigned before ShowDialog, so the dialog opens with its Close
                // button set already configured.
                f.dlgDialogButtonSet = WinForms.Formx.EDialogButtonSet.Close;
                f.ShowDialog();
            }
        }

        private void menuToolsItemUnrealLandscapeCoordToPixel_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsUELandscapeCoordToPixel_EventLog);

            using (Unreal.xformUnrealLandCoordToPixel f = new Unreal.xformUnrealLandCoordToPixel())
            {
                f.ShowDialog();
            }
        }

        private void menuToolsItemSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ToolsSettings_EventLog);

            using (Settings.xformSettings f = new Settings.xformSettings())
            {
                // Nothing is saved or reapplied unless the settings dialog returns OK; cancelling
                // leaves every setting and view as it was.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Sets the static Cursor.Current for the rebuild below, not the form's Cursor
                    // property that the other handlers in this file use.
                    Cursor.Current = Cursors.WaitCursor;

                    // Settings are persisted first and then applied to this form, before the
                    // dependent parts below reload from them.
                    AllSettings.Save();
                    SetSettingsSettings();

                    // The undo manager rereads its options after the new settings are applied.
                    m_cUndoManager.LoadSettings();

                    // Each grid has its properties reset before Create, so it is rebuilt from the
                    // new settings, and then the matching sheet in the function control is
                    // refreshed; the home grid and the user grids follow the same three steps.
                    viewportControlMain.HomeGrid.ResetProperties();
                    viewportControlMain.HomeGrid.Create();
                    functionControlMain.RefreshGridsHomeGridSheet();

                    viewportControlMain.UserGrids.ResetProperties();
                    viewportControlMain.UserGrids.Create();
                    functionControlMain.RefreshGridsUserGridsSheet();

                    // The viewport takes the new settings before the terrain mesh is rebuilt, so
                    // the mesh is created with them, and the redraw comes last.
                    viewportControlMain.UpdateSettings();
                    viewportControlMain.CreateTerrainMesh();

                    viewportControlMain.RefreshViewport();
                    // The datamap information is shown in the status bar again after the rebuild.
                    StatusbarMainShowDatamapInformation();

                    // Invalidate requests a repaint of the whole form, so areas outside the
                    // viewport pick up the changes too.
                    Invalidate();
                    Cursor.Current = Cursors.Default;
                }

            }
        }

        /****** Just for testing ******/
        private void menuToolsItemTestForm_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The test form receives a reference to this main form before it is shown.
            using (formTest f = new formTest())
            {
                f.SetFormMain(this);
                f.ShowDialog();
            }
        }

        #endregion

        #region Utilities Menu

        private void menuUtilitiesItemMaxRenamer_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Logs with the license action resource rather than a resource of its own.
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLicense_EventLog);

            using (Utilities.MaxRenamer.xformMaxRenamer f = new Utilities.MaxRenamer.xformMaxRenamer())
            {
                f.ShowDialog();
            }
        }

        #endregion

        #region Help Menu

        /// <summary>
        /// The Help handlers each log an action and then either open a local file or web link
        /// through LinkLauncher, or show a modal dialog.
        /// </summary>
        private void menuHelpItemReferenceManual_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpReferenceManual_EventLog);

            LinkLauncher.LaunchFileReferenceManual();
        }

        private void menuHelpItemOnlineManual_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpOnlineManual_EventLog);

            LinkLauncher.LaunchUrlReferenceManual();
        }

        private void menuHelpItemReleaseNotes_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpReleaseNotes_EventLog);

            LinkLauncher.LaunchFileReleaseNotes();
        }

        private void menuHelpItemLicenseKey_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLicenseKey_EventLog);

            using (License.xformLicenseKey f = new License.xformLicenseKey())
            {
                f.ShowDialog();
            }
        }

        private void menuHelpItemLicenseKeyGenerator_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shares the license log resource with the license agreement and MaxRenamer handlers.
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLicense_EventLog);

            using (License.formLicenseKeyGenerator f = new License.formLicenseKeyGenerator())
            {
                f.ShowDialog();
            }
        }

        private void menuHelpItemLicenseAgreement_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLicense_EventLog);

            using (Formx.xformLicense f = new Formx.xformLicense())
            {
                f.ShowDialog();
            }
        }

        private void menuHelpItemSystemInformation_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpSystemInformation_EventLog);

            using (SystemInformationx.xformSystemInfo f = new SystemInformationx.xformSystemInfo())
            {
                f.ShowDialog();
            }
        }

        private void menuHelpItemSoftwareUpdates_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Delegates to HelpSoftwareUpdates, which does its own logging.
            HelpSoftwareUpdates();
        }

        private void menuHelpItemWebsite_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkWebsite_EventLog);

            LinkLauncher.LaunchUrlWebsite();
        }

        private void menuHelpItemBlog_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkBlog_EventLog);

            LinkLauncher.LaunchUrlBlog();
        }

        private void menuHelpItemDiscord_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkDiscord_EventLog);

            LinkLauncher.LaunchUrlDiscord();
        }

        private void menuHelpItemFacebookPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkFacebook_EventLog);

            LinkLauncher.LaunchUrlFacebookPage();
        }

        private void menuHelpItemFacebookGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shares its log resource with the preceding page handler.
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkFacebook_EventLog);

            LinkLauncher.LaunchUrlFacebookGroup();
        }

        private void menuHelpItemGoogleAssets_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkGoogleAssets_EventLog);

            LinkLauncher.LaunchUrlGoogleAsset();
        }

        private void menuHelpItemInstagram_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkInstagram_EventLog);

            LinkLauncher.LaunchUrlInstagram();
        }

        private void menuHelpItemStore_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkStore_EventLog);

            LinkLauncher.LaunchUrlShopify();
        }

        private void menuHelpItemTwitch_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkTwitch_EventLog);

            LinkLauncher.LaunchUrlTwitch();
        }

        private void menuHelpItemTwitter_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkTwitter_EventLog);          
            
            LinkLauncher.LaunchUrlTwitter();
        }

        private void menuHelpItemYouTube_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpLinkYouTube_EventLog);

            LinkLauncher.LaunchUrlYouTube();
        }

        private void menuHelpItemAboutTerreSculptor_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpAbout_EventLog);

            using (Formx.xformAbout f = new Formx.xformAbout())
            {
                f.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Kept separate from the click handler, so the update dialog can be opened without a menu
        /// event; it logs and then shows the dialog modally.
        /// </summary>
        private void HelpSoftwareUpdates()
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_HelpUpdates_EventLog);

            using (SoftwareUpdate.xformSoftwareUpdate f = new SoftwareUpdate.xformSoftwareUpdate())
            {
                f.ShowDialog();
            }
        }

        #endregion

        #region Toolbar Event Handlers

        #region File

        /// <summary>
        /// The empty body means any button wired to this handler does nothing on click.
        /// </summary>
        private void toolbarButtonNullHandler_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// The File and Edit toolbar handlers forward to same-class methods that do the work, and
        /// write no log entry of their own.
        /// </summary>
        private void toolbarButtonFileNewProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            FileNewProject();
        }

        private void toolbarButtonFileOpenProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            FileOpenProject();
        }

        private void toolbarButtonFileSaveProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves to the project's current filespec, passing null as the second argument.
            FileSaveProject(m_cProject.ProjectFilespec, null);
        }

        private void toolbarButtonFileSaveProjectIncremental_ItemClick(object sender, ItemClickEventArgs e)
        {
            FileSaveProjectIncremental();
        }

        private void toolbarButtonFileSaveProjectAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            FileSaveProjectAs();
        }

        private void toolbarButtonFileCloseProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            FileCloseProject();
        }

        #endregion

        #region Edit

        private void toolbarButtonEditCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditCopy();
        }

        private void toolbarButtonEditPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditPaste();
        }

        private void toolbarButtonEditUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditUndo();
        }

        private void toolbarButtonEditRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditRedo();
        }

        #endregion

        #region View

        /// <summary>
        /// The View buttons call shared viewport helpers; only the two terrain view buttons write a
        /// log entry first.
        /// </summary>
        private void toolbarButtonViewZoomExtents_ItemClick(object sender, ItemClickEventArgs e)
        {
            ViewportZoomExtents();
        }

        private void toolbarButtonViewTerrainView2D_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ViewTerrainView_EventLog);

            // The 2D button selects the TexturePlane view and the 3D button the TerrainMesh view;
            // both log with the same resource.
            SetInterfaceTerrainView(xUCViewportControl.ETerrainView.TexturePlane);
        }

        private void toolbarButtonViewTerrainView3D_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodInfo.GetCurrentMethod(),
                Properties.Resources.zFormMain_Action_ViewTerrainView_EventLog);

            SetInterfaceTerrainView(xUCViewportControl.ETerrainView.TerrainMesh);
        }

        private void toolbarButtonViewTop_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The top and front buttons switch the camera to the OrthoTop and OrthoFront modes.
            ViewportViewMode(Camera.ECameraMode.OrthoTop);
        }

        private void toolbarButtonViewFront_ItemClick(object sender, ItemClickEventArgs e)
        {
            ViewportViewMode(Camera.ECameraMode.OrthoFront);
        }

        #endregion

        #endregion

    }//end of class
}//end of namespace
