/*
 * Builds a tabbed settings dialog with twenty pages, each holding one settings sheet user control.
 * The constructor adds the pages in a fixed order, then creates each sheet, places it on the page
 * its TABPAGE constant selects, and initializes it. OK asks every sheet to save and then closes
 * the form. Defaults resets the stored settings after the user confirms and closes the form as
 * cancelled. The Copy button is shown only on the shortcuts page. When the form closes, the
 * Interface sheet is released and every sheet is disposed, so the sheet fields are shared state
 * from construction until FormClosed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using System.Collections.Concurrent;
using System.Drawing.Drawing2D;

namespace QUAMERA.HMES.Settings
{
  internal partial class xformSettings : XtraForm
  {
    // =================================================================================================================
    // ================================================= Members =======================================================
    // =================================================================================================================

    private xUCSettingsColors           m_xucColors;
    /// <summary>
    /// Each sheet field is assigned once in InitializeFormContent and then used by
    /// simpleButtonOK_Click, xformSettings_FormClosed and the Copy button, none of which checks for
    /// null. A new sheet therefore needs a field, a creation block, a save call and a Dispose call.
    /// </summary>
    private xUCSettingsDem              m_xucDem;
    private xUCSettingsDimensions       m_xucDimensions;
    private xUCSettingsFolders          m_xucFolders;
    private xUCSettingsFormats          m_xucFormats;
    private xUCSettingsGeneral          m_xucGeneral;
    private xUCSettingsGridSnap         m_xucGridSnap;
    private xUCSettingsHeightmap        m_xucHeightmap;
    private xUCSettingsImage            m_xucImage;
    private xUCSettingsInterface        m_xucInterface;
    private xUCSettingsMesh             m_xucMesh;
    private xUCSettingsModifiers        m_xucModifiers;
    private xUCSettingsPreferences      m_xucPreferences;
    private xUCSettingsScene            m_xucScene;
    private xUCSettingsSceneObjects     m_xucSceneObjects;
    private xUCSettingsShortcuts        m_xucShortcuts;
    private xUCSettingsSystem           m_xucSystem;
    private xUCSettingsTerrainStack     m_xucTerrainStack;
    private xUCSettingsUnits            m_xucUnits;
    private xUCSettingsViewports        m_xucViewports;

    /// <summary>
    /// These are indexes into xtraTabControlSettings.TabPages and must match the order of the
    /// TabPages.Add calls in InitializeFormContent, because each Add appends a page. For example,
    /// TABPAGE_FOLDERS = 4 is the fifth Add, the "Folders" page. Inserting a page in the middle
    /// shifts every later index, and sheets would then land on the wrong pages.
    /// </summary>
    private const int TABPAGE_GENERAL            =  0;
    private const int TABPAGE_COLORS             =  1;
    private const int TABPAGE_DEM                =  2;
    private const int TABPAGE_DIMENSIONS         =  3;
    private const int TABPAGE_FOLDERS            =  4;
    private const int TABPAGE_FORMATS            =  5;
    private const int TABPAGE_GRIDANDSNAP        =  6;
    private const int TABPAGE_HEIGHTMAP          =  7;
    private const int TABPAGE_IMAGE              =  8;
    private const int TABPAGE_INTERFACE          =  9;
    private const int TABPAGE_MESH               = 10;
    private const int TABPAGE_MODIFIERS          = 11;
    private const int TABPAGE_PREFERENCES        = 12;
    private const int TABPAGE_SCENE              = 13;
    private const int TABPAGE_SCENEOBJECTS       = 14;
    private const int TABPAGE_SHORTCUTS          = 15;
    private const int TABPAGE_SYSTEM             = 16;
    private const int TABPAGE_TERRAINSTACK       = 17;
    private const int TABPAGE_UNITS              = 18;
    private const int TABPAGE_VIEWPORTS          = 19;

    /// <summary>
    /// This is the offset of each sheet inside its tab page. (0, 0) puts the sheet at the top-left
    /// corner of the page.
    /// </summary>
    private const int USERCONTROLSHEET_X         = 0;
    private const int USERCONTROLSHEET_Y         = 0;

    // =================================================================================================================
    // =============================================== Constructor =====================================================
    // =================================================================================================================

    public xformSettings()
    {
      // InitializeComponent must run first because InitializeFormContent uses the tab control and
      // the buttons that it creates.
      this.InitializeComponent();
      this.InitializeFormContent();
    }

    // =================================================================================================================
    // ========================================== Initialize Form Content ==============================================
    // =================================================================================================================

    private void InitializeFormContent()
    {
      // ------------------------------------------------------------------------------------------
      // --------------------------- Set mouse pointer, setup form an buttons ---------------------
      // ------------------------------------------------------------------------------------------
      System.Windows.Forms.Cursor.Current = Cursors.AppStarting;
      // These helpers get the buttons created by InitializeComponent, so they have to run after it
      // and before the form is shown.
      DevExpressx.XtraFormx.SetFixedDialogHelpProperties         (this);
      DevExpressx.XtraFormx.SetAcceptCancelButtons               (this, this.simpleButtonOK, this.simpleButtonCancel);
      DevExpressx.SimpleButtonx.DialogResult                     (this.simpleButtonOK, this.simpleButtonCancel);
      // ------------------------------------------------------------------------------------------
      // ---------------------------- Setup single line tab content -------------------------------
      // ------------------------------------------------------------------------------------------
      this.xtraTabControlSettings.MultiLine                      = DevExpress.Utils.DefaultBoolean.False;
      // With MultiLine set to False, all twenty headers share one row instead of wrapping.
      this.xtraTabControlSettings.HeaderAutoFill                 = DevExpress.Utils.DefaultBoolean.True;

      // Each page's index is set by the order of these calls, starting at 0 with General. Keep
      // this order in step with the TABPAGE constants.
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_General);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Colors);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Dem);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Dimensions);
      this.xtraTabControlSettings.TabPages.Add("Folders");
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Formats);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_GridSnap);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Heightmap);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Image);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Interface);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Mesh);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Modifiers);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Preferences);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Scene);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_SceneObjects);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Shortcuts);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_System);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_TerrainStack);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Units);
      this.xtraTabControlSettings.TabPages.Add(Properties.Resources.zFormSettings_TabTitle_Viewports);

      // Point is a value type, so each Location assignment below takes its own copy. Sharing this
      // variable does not link the sheets' positions.
      Point userControlPoint                                     = new Point(xformSettings.USERCONTROLSHEET_X, xformSettings.USERCONTROLSHEET_Y);

      // Each sheet follows the same four steps: create it, set Parent to its page (which adds it
      // to that page's controls), set Location, and only then call SheetInitialize.
      this.m_xucColors                                                = new xUCSettingsColors();
      this.m_xucColors.Parent                                         = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_COLORS];
      this.m_xucColors.Location                                       = userControlPoint;
      this.m_xucColors.SheetInitialize();

      this.m_xucDem                                                   = new xUCSettingsDem();
      this.m_xucDem.Parent                                            = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_DEM];
      this.m_xucDem.Location                                          = userControlPoint;
      this.m_xucDem.SheetInitialize();

      this.m_xucDimensions                                            = new xUCSettingsDimensions();
      this.m_xucDimensions.Parent                                     = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_DIMENSIONS];
      this.m_xucDimensions.Location                                   = userControlPoint;
      this.m_xucDimensions.SheetInitialize();

      this.m_xucFolders                                               = new xUCSettingsFolders();
      this.m_xucFolders.Parent                                        = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_FOLDERS];
      this.m_xucFolders.Location                                      = userControlPoint;
      this.m_xucFolders.SheetInitialize();

      this.m_xucFormats                                               = new xUCSettingsFormats();
      this.m_xucFormats.Parent                                        = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_FORMATS];
      this.m_xucFormats.Location                                      = userControlPoint;
      this.m_xucFormats.SheetInitialize();

      this.m_xucGeneral                                               = new xUCSettingsGeneral();
      // The General sheet is the sixth one created, but it goes to page 0. Placement depends only
      // on the TABPAGE constant, not on the order the sheets are created.
      this.m_xucGeneral.Parent                                        = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_GENERAL];
      this.m_xucGeneral.Location                                      = userControlPoint;
      this.m_xucGeneral.SheetInitialize();

      this.m_xucGridSnap                                              = new xUCSettingsGridSnap();
      this.m_xucGridSnap.Parent                                       = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_GRIDANDSNAP];
      this.m_xucGridSnap.Location                                     = userControlPoint;
      this.m_xucGridSnap.SheetInitialize();

      this.m_xucHeightmap                                             = new xUCSettingsHeightmap();
      this.m_xucHeightmap.Parent                                      = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_HEIGHTMAP];
      this.m_xucHeightmap.Location                                    = userControlPoint;
      this.m_xucHeightmap.SheetInitialize();

      this.m_xucImage                                                 = new xUCSettingsImage();
      this.m_xucImage.Parent                                          = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_IMAGE];
      this.m_xucImage.Location                                        = userControlPoint;
      this.m_xucImage.SheetInitialize();

      this.m_xucInterface                                             = new xUCSettingsInterface();
      this.m_xucInterface.Parent                                      = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_INTERFACE];
      this.m_xucInterface.Location                                    = userControlPoint;
      this.m_xucInterface.SheetInitialize();

      this.m_xucMesh                                                  = new xUCSettingsMesh();
      this.m_xucMesh.Parent                                           = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_MESH];
      this.m_xucMesh.Location                                         = userControlPoint;
      this.m_xucMesh.SheetInitialize();

      this.m_xucModifiers                                             = new xUCSettingsModifiers();
      this.m_xucModifiers.Parent                                      = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_MODIFIERS];
      this.m_xucModifiers.Location                                    = userControlPoint;
      this.m_xucModifiers.SheetInitialize();

      this.m_xucPreferences                                           = new xUCSettingsPreferences();
      this.m_xucPreferences.Parent                                    = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_PREFERENCES];
      this.m_xucPreferences.Location                                  = userControlPoint;
      this.m_xucPreferences.SheetInitialize();

      this.m_xucScene                                                 = new xUCSettingsScene();
      this.m_xucScene.Parent                                          = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_SCENE];
      this.m_xucScene.Location                                        = userControlPoint;
      this.m_xucScene.SheetInitialize();

      this.m_xucSceneObjects                                          = new xUCSettingsSceneObjects();
      this.m_xucSceneObjects.Parent                                   = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_SCENEOBJECTS];
      this.m_xucSceneObjects.Location                                 = userControlPoint;
      this.m_xucSceneObjects.SheetInitialize();

      // The shortcuts sheet is also the source for the Copy button, through GetShortcutsList in
      // simpleButtonCopy_Click.
      this.m_xucShortcuts                                             = new xUCSettingsShortcuts();
      this.m_xucShortcuts.Parent                                      = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_SHORTCUTS];
      this.m_xucShortcuts.Location                                    = userControlPoint;
      this.m_xucShortcuts.SheetInitialize();

      this.m_xucSystem                                                = new xUCSettingsSystem();
      this.m_xucSystem.Parent                                         = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_SYSTEM];
      this.m_xucSystem.Location                                       = userControlPoint;
      this.m_xucSystem.SheetInitialize();

      this.m_xucTerrainStack                                          = new xUCSettingsTerrainStack();
      this.m_xucTerrainStack.Parent                                   = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_TERRAINSTACK];
      this.m_xucTerrainStack.Location                                 = userControlPoint;
      this.m_xucTerrainStack.SheetInitialize();

      this.m_xucUnits                                                 = new xUCSettingsUnits();
      this.m_xucUnits.Parent                                          = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_UNITS];
      this.m_xucUnits.Location                                        = userControlPoint;
      this.m_xucUnits.SheetInitialize();

      this.m_xucViewports                                             = new xUCSettingsViewports();
      this.m_xucViewports.Parent                                      = this.xtraTabControlSettings.TabPages[xformSettings.TABPAGE_VIEWPORTS];
      this.m_xucViewports.Location                                    = userControlPoint;
      this.m_xucViewports.SheetInitialize();

      // The button is hidden once all pages exist. After that,
      // xtraTabControlSettings_SelectedPageChanged controls its visibility, showing it only while
      // page index 15 is selected.
      this.simpleButtonCopy.Visible                                   = false;
    }

    // =================================================================================================================
    // ============================================== Form Reaction Methods ============================================
    // =================================================================================================================

    private void xformSettings_Shown(object sender, EventArgs e)
    {
      // Sets the cursor back from the AppStarting pointer chosen at the start of
      // InitializeFormContent, so the busy pointer covers sheet construction until the form first
      // appears.
      System.Windows.Forms.Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// This handler runs after the form closes by any path: OK, Defaults, Cancel or the window
    /// frame. So the sheets are released and disposed whichever way the dialog ends. After it runs,
    /// the sheet fields refer to disposed controls.
    /// </summary>
    private void xformSettings_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Only the Interface sheet gets a SheetRelease call. It is made while that sheet is still
      // undisposed, before its Dispose call further down.
      this.m_xucInterface.SheetRelease();

      this.m_xucColors                                                .Dispose();
      this.m_xucDem                                                   .Dispose();
      this.m_xucDimensions                                            .Dispose();
      this.m_xucFolders                                               .Dispose();
      this.m_xucFormats                                               .Dispose();
      this.m_xucGeneral                                               .Dispose();
      this.m_xucGridSnap                                              .Dispose();
      this.m_xucHeightmap                                             .Dispose();
      this.m_xucImage                                                 .Dispose();
      this.m_xucInterface                                             .Dispose();
      this.m_xucMesh                                                  .Dispose();
      this.m_xucModifiers                                             .Dispose();
      this.m_xucPreferences                                           .Dispose();
      this.m_xucScene                                                 .Dispose();
      this.m_xucSceneObjects                                          .Dispose();
      this.m_xucShortcuts                                             .Dispose();
      this.m_xucSystem                                                .Dispose();
      this.m_xucTerrainStack                                          .Dispose();
      this.m_xucUnits                                                 .Dispose();
      this.m_xucViewports                                             .Dispose();
    }

    /// <summary>
    /// Within this form, only this handler calls SheetSettingsSave, so sheet contents are saved
    /// only when OK is clicked. The sheets save one after another in this fixed order. If one of
    /// them throws, the later sheets are not saved and Close is not reached.
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      // The save order here is alphabetical by sheet, not the tab order. Any dependency between
      // sheets' saved values would have to follow this sequence.
      this.m_xucColors                                                .SheetSettingsSave();
      this.m_xucDem                                                   .SheetSettingsSave();
      this.m_xucDimensions                                            .SheetSettingsSave();
      this.m_xucFolders                                               .SheetSettingsSave();
      this.m_xucFormats                                               .SheetSettingsSave();
      this.m_xucGeneral                                               .SheetSettingsSave();
      this.m_xucGridSnap                                              .SheetSettingsSave();
      this.m_xucHeightmap                                             .SheetSettingsSave();
      this.m_xucImage                                                 .SheetSettingsSave();
      this.m_xucInterface                                             .SheetSettingsSave();
      this.m_xucMesh                                                  .SheetSettingsSave();
      this.m_xucModifiers                                             .SheetSettingsSave();
      this.m_xucPreferences                                           .SheetSettingsSave();
      this.m_xucScene                                                 .SheetSettingsSave();
      this.m_xucSceneObjects                                          .SheetSettingsSave();
      this.m_xucShortcuts                                             .SheetSettingsSave();
      this.m_xucSystem                                                .SheetSettingsSave();
      this.m_xucTerrainStack                                          .SheetSettingsSave();
      this.m_xucUnits                                                 .SheetSettingsSave();
      this.m_xucViewports                                             .SheetSettingsSave();
      // Close raises FormClosed, which releases and disposes the sheets after they have saved.
      this.Close();
    }

    /// <summary>
    /// Cancel saves no sheet and does not call Close itself. The theme reload is its only work in
    /// this handler.
    /// </summary>
    private void simpleButtonCancel_Click(object sender, EventArgs e)
    {
      // Restore saved theme, otherwise a preview of the theme has been applied to the other HMES forms
      Theme.Load();
    }

    /// <summary>
    /// If the user declines the confirmation, nothing is reset and the dialog stays open. If the
    /// user confirms, the stored settings are reset group by group, the default skin is applied,
    /// the user is told to restart, and the form closes as cancelled.
    /// </summary>
    private void simpleButtonDefaults_Click(object sender, EventArgs e)
    {
      if (!DevExpressx.MessageBoxx.Question(Properties.Resources.zFormSettings_Defaults_Question))
      {
        return;
      }
      // The profile file is created before any group writes its defaults.
      PrivateProfile.CreateIniFile();
      Colors.Defaults                  ();
      Dimensions.Defaults              ();
      Export.Dem.Defaults              ();
      Export.Heightmap.Defaults        ();
      Export.Image.Defaults            ();
      Export.Mesh.Defaults             ();
      File.Defaults                    ();
      Forms.Defaults                   ();
      General.Defaults                 ();
      Grids.Defaults                   ();
      Image.Defaults                   ();
      Import.Dem.Defaults              ();
      Import.Heightmap.Defaults        ();
      Import.Image.Defaults            ();
      Import.Mesh.Defaults             ();
      Interface.Defaults               ();
      Modifiers.Defaults               ();
      Preferences.Defaults             ();
      Ruler.Defaults                   ();
      // The name is qualified because inside a Form the simple name Scale would resolve to the
      // inherited Control.Scale method before any type.
      Settings.Scale.Defaults          ();
      Scene.Defaults                   ();
      Snap.Defaults                    ();
      Systemx.Defaults                 ();
      TerrainStack.Defaults            ();
      Theme.Defaults                   ();
      Undo.Defaults                    ();
      Units.Defaults                   ();
      Viewer.Defaults                  ();
      Viewport.Defaults                ();
      // Setting the DevExpress default look and feel changes the skin for the running application
      // right away, matching the theme that Theme.Defaults resets.
      DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Properties.Resources.zSettings_Theme_SkinName_Default;
      DevExpressx.MessageBoxx.Information(Properties.Resources.zFormSettings_MsgBox_ApplicationRestart);
      // The dialog ends as Cancel, and simpleButtonOK_Click never runs on this path. So the
      // sheets, which still show the old values, do not save them over the defaults just written.
      // The caller sees a cancelled dialog.
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// The button is visible only while the shortcuts page is selected, so this runs only from that
    /// page. GetShortcutsList is called at click time, and its text replaces the clipboard content.
    /// </summary>
    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
      // Save the shortcut data to the system clipboard
      System.Windows.Clipboard.SetText(this.m_xucShortcuts.GetShortcutsList());
    }

    private void xtraTabControlSettings_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
      // The button is visible exactly when the selected index equals TABPAGE_SHORTCUTS. For
      // example, moving from page 15 (Shortcuts) to page 16 (System) hides it, and moving back
      // shows it again.
      this.simpleButtonCopy.Visible = (this.xtraTabControlSettings.SelectedTabPageIndex == xformSettings.TABPAGE_SHORTCUTS)?true:false;
    }

    /// <summary>
    /// Shows the OK help text as a popup at the mouse position, not at the button. The Cancel and
    /// Defaults handlers below work the same way, and the Copy button has no help handler.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    /// <summary>
    /// The Defaults button uses the resource text for resetting options, which matches what
    /// simpleButtonDefaults_Click does.
    /// </summary>
    private void simpleButtonDefaults_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonDefaults, Properties.Resources.zFormSettings_ContextHelp_ButtonResetOptions, Cursor.Position);
    }
  }
}
