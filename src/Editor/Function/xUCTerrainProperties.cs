/*
 * Provides a panel for editing terrain mesh spacing and height scale, with a read-only grid of
 * heightmap, terrain and mesh statistics. SheetInitialize must run first: it takes the viewport
 * control from the main form, builds the toolbar, sets the spin edit limits and binds the grid to
 * a list of TerrainPropertyItem rows. Spin edit changes write straight into TerrainProperties,
 * while the toolbar moves values between the saved Units settings, the edits and
 * TerrainProperties. Apply, GeoScale and debug mode rebuild the terrain through UpdateTerrain and
 * raise SheetPropertyChanged. The m_nDoBlockEvents flag lets code fill the edits without the
 * ValueChanged handlers writing those values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using QUAMERA.HMES;

using QUAMERA.HMES.DevExpressx;

using QUAMERA.HMES.Editor.Viewport;

using QUAMERA.HMES.Settings;

using QUAMERA.HMES.World;

namespace QUAMERA.HMES.Editor.Function;

internal class xUCTerrainProperties : XtraUserControl
{
  #region CLASS

  /// <summary>
  /// One row of the statistics grid. Equality and hashing use only Index, so two rows with the same
  /// Index but different text count as equal; GetTerrainStatistics gives each row its own running
  /// index.
  /// </summary>
  internal class TerrainPropertyItem : IEquatable<TerrainPropertyItem>
  {
    #region PROPERTY

    /// <summary>
    /// Sequence number of the row; SheetInitialize hides this as the first grid column.
    /// </summary>
    public Int32    Index    { get; set; }

    public String   Property { get; set; }

    public String   Value    { get; set; }

    #endregion

    #region METHOD
      
    /// <summary>
    /// Gives the "Property: Value" text that the Copy button joins line by line, for example
    /// "Heightmap width: 1025 pixels".
    /// </summary>
    public override String ToString()
    {
      return (Property + ": " + Value);
    }

    public override Boolean Equals(Object obj)
    {
      if (obj == null)
        return (false);

      // The as cast yields null for any other type, so a non-row object compares unequal instead
      // of throwing.
      var objAsTerrainPropertyItem = (obj as TerrainPropertyItem);
      if (objAsTerrainPropertyItem == null)
        return (false);
      else 
        return (Equals(objAsTerrainPropertyItem));
    }

    public Boolean Equals(TerrainPropertyItem other)
    {
      if (other == null)
        return (false);

      return (this.Index.Equals(other.Index));
    }

    public override Int32 GetHashCode()
    {
      return (this.Index);
    }

    #endregion
  }

  #endregion

  #region DELEGATE

  /// <summary>
  /// Same shape as EventHandler; used by SheetPropertyChanged to tell the host that terrain
  /// settings changed.
  /// </summary>
  public delegate void SheetPropertyChangedHandler(Object sender, EventArgs e);

  #endregion

  #region DATA

  /// <summary>
  /// Set in SheetInitialize from the main form; GetTerrainStatistics treats null as no terrain, but
  /// UpdateTerrain and the debug-mode handler use it directly.
  /// </summary>
  private xUCViewportControl          m_cViewportControl;
                                      
    // Property objects                 
  private List<TerrainPropertyItem>   m_listTerrainPropertyItems;

    // Control flow checks
  private Boolean                     m_nDoBlockEvents = false;

    // Images for the toolbar
  private const Int32       IMAGE_INDEX_TOOLBAR_SETTINGSLOAD   = 0;
  /// <summary>
  /// These indices must match the order AddImage is called in SheetInitialize: load is 0, save is
  /// 1, reset is 2.
  /// </summary>
  private const Int32       IMAGE_INDEX_TOOLBAR_SETTINGSSAVE   = 1;
  private const Int32       IMAGE_INDEX_TOOLBAR_SETTINGSRESET  = 2;
  private       ImageCollection m_imageCollectionMain;

    // The toolbar ID's
  private const String      TOOLBAR_ID_SETTINGSLOAD   = "ID_ToolbarSettingsLoad";
  /// <summary>
  /// Item IDs handed to Toolbarx.AddBarButtonItem for the three toolbar buttons.
  /// </summary>
  private const String      TOOLBAR_ID_SETTINGSSAVE   = "ID_ToolbarSettingsSave";
  private const String      TOOLBAR_ID_SETTINGSRESET  = "ID_ToolbarSettingsReset";

  #endregion

  #region DISPOSE_METHOD

  /// <summary>
  /// Called from Dispose only when disposing is true. It removes the handler from the static
  /// default look-and-feel, which would otherwise keep a reference to this control and keep calling
  /// CustomSkinControls after disposal.
  /// </summary>
  private void DisposeCore()
  {
    if (m_imageCollectionMain is not null)
      m_imageCollectionMain.Dispose();

    DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= new EventHandler(this.DevExpressLookAndFeel_DefaultStyleChanged);
  }

  #endregion

  #region CONSTRUCT_METHOD

  public xUCTerrainProperties()
  {
    this.InitializeComponent();
  }

  #endregion

  #region SHEET_METHOD

  /// <summary>
  /// Must be called once before the other Refresh methods, because it creates
  /// m_listTerrainPropertyItems and sets m_cViewportControl. Events stay blocked for the whole
  /// setup, so filling the edits from settings at the end does not push values into
  /// TerrainProperties.
  /// </summary>
  public void SheetInitialize(xformMain formMain)
  {
    m_nDoBlockEvents = true; // Start block of event chasing code

      // Reference external objects
    m_cViewportControl = formMain.dlgViewportControl;

      // Hook up events
    DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new EventHandler(this.DevExpressLookAndFeel_DefaultStyleChanged);

      // Custom paint the controls
    this.CustomSkinControls();

      // Tool strip ready images collection
    m_imageCollectionMain = new ImageCollection();
    // The order here fixes the IMAGE_INDEX constants: 0 load, 1 save, 2 reset.
    m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsLoad);
    m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsSave);
    m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgResetButton);

      // Tool strip setup
    barManagerMain.Images = m_imageCollectionMain;
    BarManagerx.DefaultProperties(barManagerMain);

    Toolbarx.DefaultStandaloneProperties(barToolbarMain);
    // BeginUpdate/EndUpdate group the three button additions so the bar is rebuilt once.
    barManagerMain.BeginUpdate();
      // Load original settings
    Toolbarx.AddBarButtonItem(barManagerMain,  barToolbarMain, xUCTerrainProperties.TOOLBAR_ID_SETTINGSLOAD,   
                               xUCTerrainProperties.IMAGE_INDEX_TOOLBAR_SETTINGSLOAD, 
                               QUAMERA.HMES.Properties.Resources.z_ToolTip_LoadOriginalSettings, false, 
                               new ItemClickEventHandler(this.toolbarButtonSettingsLoad_ItemClick));
      // Save current settings
    Toolbarx.AddBarButtonItem(barManagerMain,  barToolbarMain, xUCTerrainProperties.TOOLBAR_ID_SETTINGSSAVE,   
                               xUCTerrainProperties.IMAGE_INDEX_TOOLBAR_SETTINGSSAVE, 
                               QUAMERA.HMES.Properties.Resources.z_ToolTip_SaveSettings, false,
                               new ItemClickEventHandler(this.toolbarButtonSettingsSave_ItemClick));
      // Reset to default settings
    Toolbarx.AddBarButtonItem(barManagerMain,  barToolbarMain, xUCTerrainProperties.TOOLBAR_ID_SETTINGSRESET,   
                               xUCTerrainProperties.IMAGE_INDEX_TOOLBAR_SETTINGSRESET, 
                               QUAMERA.HMES.Properties.Resources.z_ToolTip_ResetToDefaultSettings, false,
                               new ItemClickEventHandler(this.toolbarButtonSettingsReset_ItemClick));
    barManagerMain.EndUpdate();

      // Setup the spinedits
    SpinEditx.MinimumMaximum(spinEditMeshXSpacing, Decimal.One, 65536M);
    // The three spacing edits share a range of 1 to 65536 and a fixed-decimal mask; only the
    // height scale uses a plain decimal mask and a range of 32 to 2048.
    SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditMeshXSpacing);
    SpinEditx.FiringModeDefault(spinEditMeshXSpacing);
        
    SpinEditx.MinimumMaximum(spinEditMeshYSpacing, Decimal.One, 65536M);
    SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditMeshYSpacing);
    SpinEditx.FiringModeDefault(spinEditMeshYSpacing);

    SpinEditx.MinimumMaximum(spinEditMeshHSpacing, Decimal.One, 65536M);
    SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditMeshHSpacing);
    SpinEditx.FiringModeDefault(spinEditMeshHSpacing);

    // The H scale is a percentage in GetTerrainStatistics (divided by 100), so 32 to 2048 means
    // 0.32 to 20.48 times the heightmap range.
    SpinEditx.MinimumMaximum(spinEditMeshHScale, 32M, 2048M);
    SpinEditx.MaskNumericDecimal(spinEditMeshHScale);
    SpinEditx.FiringModeDefault(spinEditMeshHScale);
        
      // Setup the gridview
    m_listTerrainPropertyItems = [ ];

    GridControlx.SetGridViewDefaultProperties(this.gridViewTerrainProperties);
    // The grid is bound to this list object itself, so later Clear and Add calls inside
    // BeginDataUpdate/EndDataUpdate show up without rebinding.
    this.gridControlTerrainProperties.DataSource = m_listTerrainPropertyItems;

    GridControlx.SetColumnDefaultProperties(this.gridViewTerrainProperties);
    // Column 0 is the Index property, which is kept only for row identity.
    GridControlx.HideColumn(this.gridViewTerrainProperties, 0); // Item Index
    GridControlx.SetGridViewReadOnlyNoCellFocus(this.gridViewTerrainProperties);

    // Centres the "No Terrain" label over the grid with integer halves; with the designer sizes
    // the top is 306 + 126 - 12 = 420 and the left is 12 + 188 - 37 = 163.
    this.labelControlGridNoTerrain.Top  = this.gridControlTerrainProperties.Top  + 
                                         (this.gridControlTerrainProperties.Height / 2) - (this.labelControlGridNoTerrain.Height / 2);
    this.labelControlGridNoTerrain.Left = this.gridControlTerrainProperties.Left + 
                                         (this.gridControlTerrainProperties.Width  / 2) - (this.labelControlGridNoTerrain.Width / 2);

      // Load the settings values to GUI
    this.SetControlsToClassValues();

    m_nDoBlockEvents = false; // Stop block of event chasing code
  }

  /// <summary>
  /// Shows the saved Units settings in the edits, not the live terrain values, then rebuilds the
  /// statistics. Nothing is written to TerrainProperties here because the events are blocked.
  /// </summary>
  public void RefreshSheet()
  {
    m_nDoBlockEvents = true; // Start block of event chasing code

    this.SetControlsToClassValues();

    this.ClearTerrainStatistics();
    this.GetTerrainStatistics();

    m_nDoBlockEvents = false; // End of block
  }

  /// <summary>
  /// Unlike RefreshSheet, this fills the edits from the current TerrainProperties, so the panel
  /// reflects spacing changed elsewhere.
  /// </summary>
  public void RefreshSpacing()
  {
    m_nDoBlockEvents = true; // Start block of event chasing code

    this.SetControlsToTerrainValues();

    this.ClearTerrainStatistics();
    this.GetTerrainStatistics();

    m_nDoBlockEvents = false; // End of block
  }

  /// <summary>
  /// Clear must come before Get because GetTerrainStatistics only appends rows; without it each
  /// refresh would duplicate the list.
  /// </summary>
  public void RefreshStatistics()
  {
    m_nDoBlockEvents = true; // Start block of event chasing code

    this.ClearTerrainStatistics();
    this.GetTerrainStatistics();

    m_nDoBlockEvents = false; // End of block
  }

  #endregion

  #region TOOLBAR_EVENT

  /// <summary>
  /// Copies the saved Units values back into both the edits and TerrainProperties. The terrain
  /// itself is not rebuilt here; only listeners of SheetPropertyChanged are told.
  /// </summary>
  private void toolbarButtonSettingsLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    m_nDoBlockEvents = true; // Start block of event chasing code

    // Events are blocked, so the saved values are shown in the edits and copied into
    // TerrainProperties explicitly, and listeners are told through SheetPropertyChanged.
    SetControlsToClassValues();
    TerrainProperties.SpacingX = QUAMERA.HMES.Settings.Units.WorldUnits.SpacingX;
    TerrainProperties.SpacingY = QUAMERA.HMES.Settings.Units.WorldUnits.SpacingY;
    TerrainProperties.SpacingH = QUAMERA.HMES.Settings.Units.WorldUnits.SpacingH;
    TerrainProperties.ScaleH   = QUAMERA.HMES.Settings.Units.WorldUnits.ScaleH;
    this.OnSheetPropertyChanged(new EventArgs());

    m_nDoBlockEvents = false; // End of block
  }

  /// <summary>
  /// Stores the edit values in the Units settings only. TerrainProperties and the terrain are left
  /// as they are, and no event is raised. The decimal-to-Int32 cast on the H scale drops any
  /// fraction, so 150.7 is stored as 150.
  /// </summary>
  private void toolbarButtonSettingsSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    m_nDoBlockEvents = true; // Start block of event chasing code

    QUAMERA.HMES.Settings.Units.WorldUnits.SpacingX = (Single) this.spinEditMeshXSpacing.Value;
    QUAMERA.HMES.Settings.Units.WorldUnits.SpacingY = (Single) this.spinEditMeshYSpacing.Value;
    QUAMERA.HMES.Settings.Units.WorldUnits.SpacingH = (Single) this.spinEditMeshHSpacing.Value;
    QUAMERA.HMES.Settings.Units.WorldUnits.ScaleH   = (Int32)  this.spinEditMeshHScale.Value;

    m_nDoBlockEvents = false; // Stop block of event chasing code
  }

  /// <summary>
  /// Units.Defaults replaces the saved settings first, so the following lines copy those defaults
  /// into the edits and into TerrainProperties before listeners are told.
  /// </summary>
  private void toolbarButtonSettingsReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    m_nDoBlockEvents = true; // Start block of event chasing code

    QUAMERA.HMES.Settings.Units.Defaults();
    this.SetControlsToClassValues();
    TerrainProperties.SpacingX = QUAMERA.HMES.Settings.Units.WorldUnits.SpacingX;
    TerrainProperties.SpacingY = QUAMERA.HMES.Settings.Units.WorldUnits.SpacingY;
    TerrainProperties.SpacingH = QUAMERA.HMES.Settings.Units.WorldUnits.SpacingH;
    TerrainProperties.ScaleH   = QUAMERA.HMES.Settings.Units.WorldUnits.ScaleH;

    this.OnSheetPropertyChanged(new EventArgs());

    m_nDoBlockEvents = false; // Stop block of event chasing code
  }

  #endregion

  #region CONTROL_EVENT

  /// <summary>
  /// Writes the X spacing straight into TerrainProperties on each change, without rebuilding the
  /// mesh; the rebuild waits for Apply.
  /// </summary>
  private void spinEditMeshXSpacing_ValueChanged(object sender, EventArgs e)
  {
    if (m_nDoBlockEvents)
      return;

    TerrainProperties.SpacingX = (Single) this.spinEditMeshXSpacing.Value;

    // When X and Y are locked, Y follows X. Setting the Y edit also fires its own handler, which
    // sets SpacingY to the same value.
    if (this.checkEditLockXY.Checked) // Locked
    {
        // Auto texel spacing
      this.spinEditMeshYSpacing.Value = this.spinEditMeshXSpacing.Value;
      TerrainProperties.SpacingY      = (Single) this.spinEditMeshXSpacing.Value;
    }
  }

  private void spinEditMeshYSpacing_ValueChanged(object sender, EventArgs e)
  {
    if (m_nDoBlockEvents)
      return;

    TerrainProperties.SpacingY = (Single) this.spinEditMeshYSpacing.Value;
  }

  private void spinEditMeshHSpacing_ValueChanged(object sender, EventArgs e)
  {
    if (m_nDoBlockEvents)
      return;

    TerrainProperties.SpacingH = (Single) this.spinEditMeshHSpacing.Value;
  }

  private void spinEditMeshHScale_ValueChanged(object sender, EventArgs e)
  {
    if (m_nDoBlockEvents)
      return;

    TerrainProperties.ScaleH = (Int32) this.spinEditMeshHScale.Value;
  }

  #endregion

  #region CHECKEDIT_EVENT

  /// <summary>
  /// This handler has no block check. When the box is checked, Y is disabled and copied from X at
  /// once, and that copy reaches TerrainProperties through the Y handler unless events are blocked.
  /// </summary>
  private void checkEditLockXY_CheckedChanged(object sender, EventArgs e)
  {
    if (this.checkEditLockXY.Checked == false) // Unlocked
    {
      this.spinEditMeshYSpacing.Enabled = true;
    }
    else // Locked
    {
      this.spinEditMeshYSpacing.Enabled = false;      
      this.spinEditMeshYSpacing.Value   = this.spinEditMeshXSpacing.Value;
    }
  }

  /// <summary>
  /// Rebuilds the terrain from the current TerrainProperties values, which the spin edit handlers
  /// have already updated.
  /// </summary>
  private void simpleButtonMeshApply_Click(object sender, EventArgs e)
  {
    this.simpleButtonMeshApply.Enabled  = false;

      // Disable value change events which would otherwise redraw terrain
    this.spinEditMeshXSpacing.Enabled = false;
    this.spinEditMeshYSpacing.Enabled = false;
    this.spinEditMeshHSpacing.Enabled = false;
    this.spinEditMeshHScale.Enabled   = false;

    this.UpdateTerrain();
    this.OnSheetPropertyChanged(new EventArgs());

    this.simpleButtonMeshApply.Enabled  = true;

      // Resume normal state
    this.spinEditMeshXSpacing.Enabled = true;
    this.spinEditMeshYSpacing.Enabled = true;
    this.spinEditMeshHSpacing.Enabled = true;
    this.spinEditMeshHScale.Enabled   = true;

    // Re-applies the lock rule after everything was re-enabled, so Y stays read-only while Lock XY
    // is checked.
    if (this.checkEditLockXY.Checked) // Locked
    {
      this.spinEditMeshYSpacing.Enabled = false;
    }

    this.simpleButtonMeshApply.Focus();
  }
    
  /// <summary>
  /// Opens the GeoScale dialog with the current H scale. Events are blocked for the whole call, so
  /// the edits and TerrainProperties are each set explicitly. The terrain is rebuilt and listeners
  /// told only when the dialog returns OK.
  /// </summary>
  private void simpleButtonGeoScale_Click(Object sender, EventArgs e)
  {
    m_nDoBlockEvents = true; // Start block of event chasing code

    using (var dlg = new Formx.xformGeoScale())
    {
      dlg.dlgScaleHValue = (Int32) spinEditMeshHScale.Value;
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        // The dialog flags decide which groups apply; X and Y are taken together, even when Lock
        // XY is checked.
        if (dlg.dlgDoUpdateSpacingXY)
        {
          spinEditMeshXSpacing.Value = (Decimal) dlg.dlgSpacingXValue;          
          TerrainProperties.SpacingX = dlg.dlgSpacingXValue;

          spinEditMeshYSpacing.Value = (Decimal) dlg.dlgSpacingYValue;            
          TerrainProperties.SpacingY = dlg.dlgSpacingYValue;
        }

        if (dlg.dlgDoUpdateSpacingH)
        {
          // An H spacing that is zero or negative, or above 1,000,000, is replaced by 100; for
          // example 0 becomes 100 and 2,000,000 becomes 100.
          if (dlg.dlgSpacingHValue <= 0)
            dlg.dlgSpacingHValue = 100;

          if (dlg.dlgSpacingHValue > 1000000)
            dlg.dlgSpacingHValue = 100;

          spinEditMeshHSpacing.Value = (Decimal) dlg.dlgSpacingHValue;          
          TerrainProperties.SpacingH = dlg.dlgSpacingHValue;
        }

        UpdateTerrain();
        this.OnSheetPropertyChanged(new EventArgs());
      }
    }

    m_nDoBlockEvents = false; // Stop block of event chasing code
  }

  /// <summary>
  /// Skipped while events are blocked. The checkbox is disabled during the rebuild so the user
  /// cannot toggle it again before Create finishes.
  /// </summary>
  private void checkEditDebugMode_CheckedChanged(object sender, EventArgs e)
  {
    if (m_nDoBlockEvents)
      return;

    this.checkEditMeshDebugMode.Enabled = false;
    m_cViewportControl.Terrain.IsDebugMode = this.checkEditMeshDebugMode.Checked;
    this.UpdateTerrain();
    this.OnSheetPropertyChanged(new EventArgs());
    this.checkEditMeshDebugMode.Enabled = true;
  }

  #endregion

  #region BUTTON_EVENT

  /// <summary>
  /// Rebuilds the grid without blocking events; nothing here sets an edit value.
  /// </summary>
  private void simpleButtonStatisticsRefresh_Click(object sender, EventArgs e)
  {
    this.ClearTerrainStatistics();
    this.GetTerrainStatistics();
  }

  private void simpleButtonStatisticsCopy_Click(object sender, EventArgs e)
  {
    // String.Join calls ToString on each row, giving one "Property: Value" line per row separated
    // by CRLF.
    String strGridAsText = String.Join("\r\n", m_listTerrainPropertyItems);
    // An empty list gives an empty string, which Clipboard.SetText rejects with an exception, so
    // nothing is copied.
    if (strGridAsText.Length == 0)
      return;
    Clipboard.SetText(strGridAsText);
  }

  /// <summary>
  /// Shows the file scale dialog modally; nothing from it is read back into this panel.
  /// </summary>
  private void simpleButtonFileScale_Click(Object sender, EventArgs e)
  {
    using (var dlg = new QUAMERA.HMES.FileScale.xformFileScale())
    {
      dlg.ShowDialog();
    }
  }

  #endregion

  #region PARENT_EVENTS
    
  /// <summary>
  /// Raised after load, reset, Apply, GeoScale OK and debug-mode changes, so the host can react to
  /// new terrain settings.
  /// </summary>
  public event SheetPropertyChangedHandler   SheetPropertyChanged;

  /// <summary>
  /// With no subscribers the event is null and nothing is called.
  /// </summary>
  protected virtual void OnSheetPropertyChanged(EventArgs e)
  {
    if (SheetPropertyChanged is not null)
      SheetPropertyChanged(this, e);
  }

  #endregion

  #region OVERLOAD_EVENT

  /// <summary>
  /// Re-applies the title colour whenever the global skin changes; hooked in SheetInitialize and
  /// unhooked in DisposeCore.
  /// </summary>
  private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
  {
    this.CustomSkinControls();
  }

  #endregion

  #region CORE_METHOD

  private void CustomSkinControls()
  {
    this.labelControlTitle.SetSkinnedMidColorBold(this);
  }

  /// <summary>
  /// Loads the saved Units values into the edits. Callers block events first, or each assignment
  /// would also write into TerrainProperties.
  /// </summary>
  private void SetControlsToClassValues()
  {
    this.spinEditMeshXSpacing.Value    = (Decimal) QUAMERA.HMES.Settings.Units.WorldUnits.SpacingX;
    this.spinEditMeshYSpacing.Value    = (Decimal) QUAMERA.HMES.Settings.Units.WorldUnits.SpacingY;
    this.spinEditMeshHSpacing.Value    = (Decimal) QUAMERA.HMES.Settings.Units.WorldUnits.SpacingH;
    this.spinEditMeshHScale.Value      = (Decimal) QUAMERA.HMES.Settings.Units.WorldUnits.ScaleH;
  }

  /// <summary>
  /// Mirror of SetControlsToClassValues, reading from the live TerrainProperties instead of the
  /// saved settings.
  /// </summary>
  private void SetControlsToTerrainValues()
  {
    this.spinEditMeshXSpacing.Value      = (Decimal) TerrainProperties.SpacingX;
    this.spinEditMeshYSpacing.Value      = (Decimal) TerrainProperties.SpacingY;
    this.spinEditMeshHSpacing.Value      = (Decimal) TerrainProperties.SpacingH;
    this.spinEditMeshHScale.Value        = (Decimal) TerrainProperties.ScaleH;
  }
    
  /// <summary>
  /// The Begin/EndDataUpdate pair makes the bound grid reload once after the list changes.
  /// </summary>
  private void ClearTerrainStatistics()
  {
    this.gridViewTerrainProperties.BeginDataUpdate();

    m_listTerrainPropertyItems.Clear();

    this.gridViewTerrainProperties.EndDataUpdate();
  }

  /// <summary>
  /// Appends three sections of rows, using layer 0 of TerrainStack for heightmap data and the
  /// viewport's terrain for mesh data. When there is no viewport control or the terrain is not
  /// valid, only the "No Terrain" label is shown and no rows are added.
  /// </summary>
  private void GetTerrainStatistics()
  {
    if (m_cViewportControl is null) // No terrain
    {
      ShowNoTerrain(true);
      return;
    }
    if (m_cViewportControl.Terrain.IsValid == false) // Not usable
    {
      ShowNoTerrain(true);
      return;
    }
    ShowNoTerrain(false);
    this.gridViewTerrainProperties.BeginDataUpdate();

    Int32 nIndex = 0;

      // HEIGHTMAP
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index    = nIndex++, 
                                                               Property = "—— HEIGHTMAP ——", 
                                                               Value    = "——————————" });

    String strText = Stringx.JoinWithSpace(Convert.ToString(TerrainStack.Stack.Items[0].Datamap.Width), 
                                           "pixels");
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Heightmap width", Value = strText });

    strText = Stringx.JoinWithSpace(Convert.ToString(TerrainStack.Stack.Items[0].Datamap.Length), "pixels");
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index    = nIndex++, Property = "Heightmap length", Value = strText });

    strText = Stringx.JoinWithSpace(String.Format("{0:n0}", TerrainStack.Stack.Items[0].Datamap.Size), "pixels");
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index    = nIndex++, Property = "Heightmap size", Value = strText });

    // A row of N pixels has N - 1 quads between them, so a 1025 pixel wide map is 1024 polygons
    // wide.
    strText = Convert.ToString(TerrainStack.Stack.Items[0].Datamap.Width - 1);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index    = nIndex++, Property = "Heightmap polygon width", Value = strText });

    strText = Convert.ToString(TerrainStack.Stack.Items[0].Datamap.Length - 1);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Heightmap polygon length", Value = strText });

    // Each quad is two triangles; 1025 by 1025 gives 1024 * 1024 * 2 = 2,097,152. The 1L operands
    // make the product 64-bit, because a map near 46342 by 46342 would exceed the Int32 limit.
    strText = String.Format("{0:n0}", ((TerrainStack.Stack.Items[0].Datamap.Width  - 1L) * 
                                       (TerrainStack.Stack.Items[0].Datamap.Length - 1L) * 2L));
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index    = nIndex++, Property = "Heightmap total triangles", Value = strText });

    strText = Stringx.FormatMemorySize(TerrainStack.Stack.Items[0].Datamap.MemoryUsage, 3);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index    = nIndex++, Property = "Heightmap memory usage", Value = strText });

      // TERRAIN
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "—— TERRAIN ——", Value = "——————————" });

    // World width is pixel count times X spacing, for example 1025 * 2 = 2050.
    Single XMax = TerrainStack.Stack.Items[0].Datamap.Width * TerrainProperties.SpacingX;
    strText = Stringx.ConcatWithParentheses(String.Format("{0:n0}", XMax), Area.GetAreaXString(XMax, Settings.Units.BaseValue));
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index    = nIndex++, Property = "Terrain width", Value = strText });

    Single ZMax = TerrainStack.Stack.Items[0].Datamap.Length * TerrainProperties.SpacingY;
    strText = Stringx.ConcatWithParentheses(String.Format("{0:n0}", ZMax), Area.GetAreaYString(ZMax, Settings.Units.BaseValue));
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Terrain length", Value = strText });

    // Height is the heightmap range times the H scale as a percentage times H spacing. Dividing by
    // 100f keeps the fraction: ScaleH 150 gives 1.5, so a range of 1000 with spacing 2 gives 1000
    // * 1.5 * 2 = 3000.
    Single YMax = TerrainStack.Stack.Items[0].Datamap.Range * (TerrainProperties.ScaleH / 100f) * 
                  TerrainProperties.SpacingH;
    strText = Stringx.ConcatWithParentheses(String.Format("{0:n0}", YMax), Area.GetAreaHString(YMax, Settings.Units.BaseValue));
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index    = nIndex++, Property = "Terrain height", Value = strText });

    // Area uses the terrain's own Width and Length, not the XMax and ZMax computed above.
    strText = Area.GetSquareArea(m_cViewportControl.Terrain.Width, m_cViewportControl.Terrain.Length);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Terrain area", Value = strText });

      // MESH
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "—— MESH ——", Value = "——————————" });

    strText = Stringx.JoinWithSpace(Convert.ToString(m_cViewportControl.Terrain.ExtentsX0), "world units");
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Mesh Extents X0", Value = strText });

    strText = Stringx.JoinWithSpace(Convert.ToString(m_cViewportControl.Terrain.ExtentsZ0), "world units");
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Mesh Extents Z0", Value = strText });

    strText = Stringx.JoinWithSpace(Convert.ToString(m_cViewportControl.Terrain.ExtentsX1), "world units");
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Mesh Extents X1", Value = strText });

    strText = Stringx.JoinWithSpace(Convert.ToString(m_cViewportControl.Terrain.ExtentsZ1), "world units");
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Mesh Extents Z1", Value = strText });

    strText = Convert.ToString(m_cViewportControl.Terrain.VertexCountWidth);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Width Vertex Count", Value = strText });

    strText = Convert.ToString(m_cViewportControl.Terrain.VertexCountLength);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Length Vertex Count", Value = strText });

    strText = Convert.ToString(m_cViewportControl.Terrain.TotalSections);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Total sections", Value = strText });

    strText = Convert.ToString(m_cViewportControl.Terrain.TotalWidthSections);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Total width sections", Value = strText });

    strText = Convert.ToString(m_cViewportControl.Terrain.TotalLengthSections);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Total length sections", Value = strText });

    strText = String.Format("{0:n0}", m_cViewportControl.Terrain.TotalTriangles);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Total triangles", Value = strText });

    strText = Stringx.FormatMemorySize(m_cViewportControl.Terrain.MemoryUseTotal, 3);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Memory use total", Value = strText });

    strText = Stringx.FormatMemorySize(m_cViewportControl.Terrain.MemoryUseIndex, 3);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Memory use index", Value = strText });

    strText = Stringx.FormatMemorySize(m_cViewportControl.Terrain.MemoryUseVertex, 3);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Memory use vertex", Value = strText });

    strText = Stringx.FormatMemorySize(m_cViewportControl.Terrain.MemoryUseNormal, 3);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Memory use normal", Value = strText });

    strText = Stringx.FormatMemorySize(m_cViewportControl.Terrain.MemoryUseTexCoord, 3);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem()
    {
        Index    = nIndex++,
        Property = "Memory use texture",
        Value    = strText
    });

    strText = Stringx.FormatMemorySize(m_cViewportControl.Terrain.MemoryUseColor, 3);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Memory use color", Value = strText });

    strText = Convert.ToString(m_cViewportControl.Terrain.RenderedSections);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Rendered sections", Value = strText });

    strText = String.Format("{0:n0}", m_cViewportControl.Terrain.RenderedTriangles);
    m_listTerrainPropertyItems.Add(new TerrainPropertyItem() { Index = nIndex++, Property = "Rendered triangles", Value = strText });

    this.gridViewTerrainProperties.EndDataUpdate();
  }

  /// <summary>
  /// Toggles the label over the grid; the grid itself stays visible.
  /// </summary>
  private void ShowNoTerrain(Boolean nIsVisible)
  {
    this.labelControlGridNoTerrain.Visible = nIsVisible;
  }

  /// <summary>
  /// Shows the wait cursor while the mesh is rebuilt. Any view other than TexturePlane only
  /// recreates the mesh.
  /// </summary>
  private void UpdateTerrain()
  {
    Cursor.Current = Cursors.WaitCursor;

    switch (m_cViewportControl.TerrainView)
    {
      case xUCViewportControl.ETerrainView.TerrainMesh :
      default :
      {
        m_cViewportControl.Terrain.Create();
        break;
      }
      // In texture plane view the mesh is rebuilt and the plane's display list is refreshed with
      // spacings truncated to whole numbers, so 2.75 becomes 2.
      case xUCViewportControl.ETerrainView.TexturePlane :
      {
        m_cViewportControl.Terrain.Create();
        m_cViewportControl.TexturePlane.UpdateDisplayList((Int32) TerrainProperties.SpacingX, 
                                                          (Int32) TerrainProperties.SpacingY );
        break;
      }
    }

    Cursor.Current = Cursors.Default;
  }

  #endregion
    
  #region WINDOW_METHOD

  /// <summary>
  /// DisposeCore runs only for explicit disposal, before the designer components and the base
  /// control are released.
  /// </summary>
  protected override void Dispose(Boolean disposing)
  {
    if (disposing == true)
    {
      DisposeCore();
    }
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #endregion

  #region WINDOW_CODE

  /// <summary>
  /// Container for the components the designer creates with it, namely the tooltip and the bar
  /// manager, which Dispose releases.
  /// </summary>
  private System.ComponentModel.IContainer components;
  private DevExpress.XtraEditors.LabelControl labelControlMeshYSpacing;
  private DevExpress.XtraEditors.LabelControl labelControlMeshXSpacing;
  private DevExpress.XtraEditors.LabelControl labelControlMeshHScale;
  private DevExpress.XtraEditors.LabelControl labelControlTitle;
  private System.Windows.Forms.ToolTip toolTipTerrain;
  private DevExpress.XtraEditors.LabelControl labelControlStatistics;
  private DevExpress.XtraEditors.SpinEdit spinEditMeshXSpacing;
  private DevExpress.XtraEditors.SpinEdit spinEditMeshYSpacing;
  private DevExpress.XtraEditors.SpinEdit spinEditMeshHScale;
  private DevExpress.XtraEditors.SimpleButton simpleButtonMeshApply;
  private DevExpress.XtraEditors.SeparatorControl separatorControlMiddle;
  private DevExpress.XtraEditors.CheckEdit checkEditMeshDebugMode;
  private DevExpress.XtraEditors.SeparatorControl separatorControlBottom;
  private DevExpress.XtraEditors.SimpleButton simpleButtonStatisticsRefresh;
  private DevExpress.XtraGrid.GridControl gridControlTerrainProperties;
  private DevExpress.XtraGrid.Views.Grid.GridView gridViewTerrainProperties;
  private DevExpress.XtraEditors.LabelControl labelControlMesh;
  private DevExpress.XtraBars.BarManager barManagerMain;
  private DevExpress.XtraBars.Bar barToolbarMain;
  private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
  private DevExpress.XtraBars.BarDockControl barDockControlTop;
  private DevExpress.XtraBars.BarDockControl barDockControlBottom;
  private DevExpress.XtraBars.BarDockControl barDockControlLeft;
  private DevExpress.XtraBars.BarDockControl barDockControlRight;
  private DevExpress.XtraEditors.LabelControl labelControlGridNoTerrain;
  private DevExpress.XtraEditors.SimpleButton simpleButtonGeoScale;
  private DevExpress.XtraEditors.SimpleButton simpleButtonStatisticsCopy;
  private DevExpress.XtraEditors.SimpleButton simpleButtonFileScale;
  private DevExpress.XtraEditors.LabelControl labelControlMeshHSpacing;
  private DevExpress.XtraEditors.SpinEdit spinEditMeshHSpacing;
  private DevExpress.XtraEditors.CheckEdit checkEditLockXY;

  /// <summary>
  /// Designer layout for the panel. It also wires the ValueChanged, CheckedChanged and Click
  /// handlers, so every later change to an edit value runs its handler unless m_nDoBlockEvents is
  /// set.
  /// </summary>
  private void InitializeComponent()
  {
    components = new System.ComponentModel.Container();
    labelControlMeshYSpacing = new DevExpress.XtraEditors.LabelControl();
    labelControlMeshXSpacing = new DevExpress.XtraEditors.LabelControl();
    labelControlMeshHScale = new DevExpress.XtraEditors.LabelControl();
    labelControlTitle = new DevExpress.XtraEditors.LabelControl();
    toolTipTerrain = new System.Windows.Forms.ToolTip(components);
    labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
    spinEditMeshXSpacing = new DevExpress.XtraEditors.SpinEdit();
    spinEditMeshYSpacing = new DevExpress.XtraEditors.SpinEdit();
    spinEditMeshHScale = new DevExpress.XtraEditors.SpinEdit();
    simpleButtonMeshApply = new DevExpress.XtraEditors.SimpleButton();
    separatorControlMiddle = new DevExpress.XtraEditors.SeparatorControl();
    checkEditMeshDebugMode = new DevExpress.XtraEditors.CheckEdit();
    separatorControlBottom = new DevExpress.XtraEditors.SeparatorControl();
    simpleButtonStatisticsRefresh = new DevExpress.XtraEditors.SimpleButton();
    gridControlTerrainProperties = new DevExpress.XtraGrid.GridControl();
    gridViewTerrainProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
    labelControlMesh = new DevExpress.XtraEditors.LabelControl();
    barManagerMain = new DevExpress.XtraBars.BarManager(components);
    barToolbarMain = new DevExpress.XtraBars.Bar();
    standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
    barDockControlTop = new DevExpress.XtraBars.BarDockControl();
    barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
    barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
    barDockControlRight = new DevExpress.XtraBars.BarDockControl();
    labelControlGridNoTerrain = new DevExpress.XtraEditors.LabelControl();
    simpleButtonGeoScale = new DevExpress.XtraEditors.SimpleButton();
    simpleButtonStatisticsCopy = new DevExpress.XtraEditors.SimpleButton();
    simpleButtonFileScale = new DevExpress.XtraEditors.SimpleButton();
    labelControlMeshHSpacing = new DevExpress.XtraEditors.LabelControl();
    spinEditMeshHSpacing = new DevExpress.XtraEditors.SpinEdit();
    checkEditLockXY = new DevExpress.XtraEditors.CheckEdit();
    ((System.ComponentModel.ISupportInitialize)spinEditMeshXSpacing.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize)spinEditMeshYSpacing.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize)spinEditMeshHScale.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize)separatorControlMiddle).BeginInit();
    ((System.ComponentModel.ISupportInitialize)checkEditMeshDebugMode.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize)separatorControlBottom).BeginInit();
    ((System.ComponentModel.ISupportInitialize)gridControlTerrainProperties).BeginInit();
    ((System.ComponentModel.ISupportInitialize)gridViewTerrainProperties).BeginInit();
    ((System.ComponentModel.ISupportInitialize)barManagerMain).BeginInit();
    ((System.ComponentModel.ISupportInitialize)spinEditMeshHSpacing.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize)checkEditLockXY.Properties).BeginInit();
    SuspendLayout();
    // 
    // labelControlMeshYSpacing
    // 
    labelControlMeshYSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    labelControlMeshYSpacing.Location = new System.Drawing.Point(9, 117);
    labelControlMeshYSpacing.Name = "labelControlMeshYSpacing";
    labelControlMeshYSpacing.Size = new System.Drawing.Size(69, 17);
    labelControlMeshYSpacing.TabIndex = 4;
    labelControlMeshYSpacing.Text = "Y spacing:";
    // 
    // labelControlMeshXSpacing
    // 
    labelControlMeshXSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    labelControlMeshXSpacing.Location = new System.Drawing.Point(9, 91);
    labelControlMeshXSpacing.Name = "labelControlMeshXSpacing";
    labelControlMeshXSpacing.Size = new System.Drawing.Size(69, 17);
    labelControlMeshXSpacing.TabIndex = 2;
    labelControlMeshXSpacing.Text = "X spacing:";
    // 
    // labelControlMeshHScale
    // 
    labelControlMeshHScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    labelControlMeshHScale.Location = new System.Drawing.Point(9, 169);
    labelControlMeshHScale.Name = "labelControlMeshHScale";
    labelControlMeshHScale.Size = new System.Drawing.Size(69, 17);
    labelControlMeshHScale.TabIndex = 8;
    labelControlMeshHScale.Text = "H scale:";
    // 
    // labelControlTitle
    // 
    labelControlTitle.Appearance.Options.UseTextOptions = true;
    labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
    labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
    labelControlTitle.Location = new System.Drawing.Point(0, 0);
    labelControlTitle.Name = "labelControlTitle";
    labelControlTitle.Size = new System.Drawing.Size(400, 27);
    labelControlTitle.TabIndex = 0;
    labelControlTitle.Text = "TERRAIN PROPERTIES";
    // 
    // labelControlStatistics
    // 
    labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    labelControlStatistics.Location = new System.Drawing.Point(9, 247);
    labelControlStatistics.Name = "labelControlStatistics";
    labelControlStatistics.Size = new System.Drawing.Size(69, 17);
    labelControlStatistics.TabIndex = 16;
    labelControlStatistics.Text = "Statistics:";
    // 
    // spinEditMeshXSpacing
    // 
    spinEditMeshXSpacing.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
    spinEditMeshXSpacing.Location = new System.Drawing.Point(84, 90);
    spinEditMeshXSpacing.Name = "spinEditMeshXSpacing";
    spinEditMeshXSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
    spinEditMeshXSpacing.Size = new System.Drawing.Size(120, 20);
    spinEditMeshXSpacing.TabIndex = 3;
    spinEditMeshXSpacing.ValueChanged += new System.EventHandler(spinEditMeshXSpacing_ValueChanged);
    // 
    // spinEditMeshYSpacing
    // 
    spinEditMeshYSpacing.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
    spinEditMeshYSpacing.Location = new System.Drawing.Point(84, 116);
    spinEditMeshYSpacing.Name = "spinEditMeshYSpacing";
    spinEditMeshYSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
    spinEditMeshYSpacing.Size = new System.Drawing.Size(120, 20);
    spinEditMeshYSpacing.TabIndex = 5;
    spinEditMeshYSpacing.ValueChanged += new System.EventHandler(spinEditMeshYSpacing_ValueChanged);
    // 
    // spinEditMeshHScale
    // 
    spinEditMeshHScale.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
    spinEditMeshHScale.Location = new System.Drawing.Point(84, 168);
    spinEditMeshHScale.Name = "spinEditMeshHScale";
    spinEditMeshHScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
    spinEditMeshHScale.Size = new System.Drawing.Size(120, 20);
    spinEditMeshHScale.TabIndex = 9;
    spinEditMeshHScale.ValueChanged += new System.EventHandler(spinEditMeshHScale_ValueChanged);
    // 
    // simpleButtonMeshApply
    // 
    simpleButtonMeshApply.Location = new System.Drawing.Point(222, 114);
    simpleButtonMeshApply.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
    simpleButtonMeshApply.Name = "simpleButtonMeshApply";
    simpleButtonMeshApply.Size = new System.Drawing.Size(75, 23);
    simpleButtonMeshApply.TabIndex = 11;
    simpleButtonMeshApply.Text = "Apply";
    simpleButtonMeshApply.Click += new System.EventHandler(simpleButtonMeshApply_Click);
    // 
    // separatorControlMiddle
    // 
    separatorControlMiddle.Location = new System.Drawing.Point(6, 194);
    separatorControlMiddle.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
    separatorControlMiddle.Name = "separatorControlMiddle";
    separatorControlMiddle.Padding = new System.Windows.Forms.Padding(0);
    separatorControlMiddle.Size = new System.Drawing.Size(388, 8);
    separatorControlMiddle.TabIndex = 13;
    // 
    // checkEditMeshDebugMode
    // 
    checkEditMeshDebugMode.Location = new System.Drawing.Point(9, 208);
    checkEditMeshDebugMode.Name = "checkEditMeshDebugMode";
    checkEditMeshDebugMode.Properties.Caption = "Mesh debug mode";
    checkEditMeshDebugMode.Size = new System.Drawing.Size(141, 20);
    checkEditMeshDebugMode.TabIndex = 14;
    checkEditMeshDebugMode.CheckedChanged += new System.EventHandler(checkEditDebugMode_CheckedChanged);
    // 
    // separatorControlBottom
    // 
    separatorControlBottom.Location = new System.Drawing.Point(6, 233);
    separatorControlBottom.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
    separatorControlBottom.Name = "separatorControlBottom";
    separatorControlBottom.Padding = new System.Windows.Forms.Padding(0);
    separatorControlBottom.Size = new System.Drawing.Size(388, 8);
    separatorControlBottom.TabIndex = 15;
    // 
    // simpleButtonStatisticsRefresh
    // 
    simpleButtonStatisticsRefresh.Location = new System.Drawing.Point(12, 270);
    simpleButtonStatisticsRefresh.Margin = new System.Windows.Forms.Padding(12, 3, 3, 9);
    simpleButtonStatisticsRefresh.Name = "simpleButtonStatisticsRefresh";
    simpleButtonStatisticsRefresh.Size = new System.Drawing.Size(75, 23);
    simpleButtonStatisticsRefresh.TabIndex = 17;
    simpleButtonStatisticsRefresh.Text = "Refresh";
    simpleButtonStatisticsRefresh.Click += new System.EventHandler(simpleButtonStatisticsRefresh_Click);
    // 
    // gridControlTerrainProperties
    // 
    gridControlTerrainProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    gridControlTerrainProperties.Location = new System.Drawing.Point(12, 306);
    gridControlTerrainProperties.MainView = gridViewTerrainProperties;
    gridControlTerrainProperties.Margin = new System.Windows.Forms.Padding(12, 3, 12, 12);
    gridControlTerrainProperties.Name = "gridControlTerrainProperties";
    gridControlTerrainProperties.Size = new System.Drawing.Size(376, 252);
    gridControlTerrainProperties.TabIndex = 21;
    gridControlTerrainProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewTerrainProperties });
    // 
    // gridViewTerrainProperties
    // 
    gridViewTerrainProperties.GridControl = gridControlTerrainProperties;
    gridViewTerrainProperties.Name = "gridViewTerrainProperties";
    // 
    // labelControlMesh
    // 
    labelControlMesh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    labelControlMesh.Location = new System.Drawing.Point(9, 65);
    labelControlMesh.Margin = new System.Windows.Forms.Padding(9, 3, 3, 6);
    labelControlMesh.Name = "labelControlMesh";
    labelControlMesh.Size = new System.Drawing.Size(69, 17);
    labelControlMesh.TabIndex = 1;
    labelControlMesh.Text = "Mesh:";
    // 
    // barManagerMain
    // 
    barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] { barToolbarMain });
    barManagerMain.DockControls.Add(barDockControlTop);
    barManagerMain.DockControls.Add(barDockControlBottom);
    barManagerMain.DockControls.Add(barDockControlLeft);
    barManagerMain.DockControls.Add(barDockControlRight);
    barManagerMain.DockControls.Add(standaloneBarDockControlMain);
    barManagerMain.Form = this;
    // 
    // barToolbarMain
    // 
    barToolbarMain.BarName = "Tools";
    barToolbarMain.DockCol = 0;
    barToolbarMain.DockRow = 0;
    barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
    barToolbarMain.FloatLocation = new System.Drawing.Point(400, 163);
    barToolbarMain.StandaloneBarDockControl = standaloneBarDockControlMain;
    barToolbarMain.Text = "Tools";
    // 
    // standaloneBarDockControlMain
    // 
    standaloneBarDockControlMain.CausesValidation = false;
    standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
    standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
    standaloneBarDockControlMain.Manager = barManagerMain;
    standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
    standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
    standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 29);
    standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
    // 
    // barDockControlTop
    // 
    barDockControlTop.CausesValidation = false;
    barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
    barDockControlTop.Location = new System.Drawing.Point(0, 0);
    barDockControlTop.Manager = barManagerMain;
    barDockControlTop.Size = new System.Drawing.Size(400, 0);
    // 
    // barDockControlBottom
    // 
    barDockControlBottom.CausesValidation = false;
    barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
    barDockControlBottom.Location = new System.Drawing.Point(0, 570);
    barDockControlBottom.Manager = barManagerMain;
    barDockControlBottom.Size = new System.Drawing.Size(400, 0);
    // 
    // barDockControlLeft
    // 
    barDockControlLeft.CausesValidation = false;
    barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
    barDockControlLeft.Location = new System.Drawing.Point(0, 0);
    barDockControlLeft.Manager = barManagerMain;
    barDockControlLeft.Size = new System.Drawing.Size(0, 570);
    // 
    // barDockControlRight
    // 
    barDockControlRight.CausesValidation = false;
    barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
    barDockControlRight.Location = new System.Drawing.Point(400, 0);
    barDockControlRight.Manager = barManagerMain;
    barDockControlRight.Size = new System.Drawing.Size(0, 570);
    // 
    // labelControlGridNoTerrain
    // 
    labelControlGridNoTerrain.Appearance.Options.UseTextOptions = true;
    labelControlGridNoTerrain.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    labelControlGridNoTerrain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    labelControlGridNoTerrain.Location = new System.Drawing.Point(313, 268);
    labelControlGridNoTerrain.Name = "labelControlGridNoTerrain";
    labelControlGridNoTerrain.Size = new System.Drawing.Size(75, 25);
    labelControlGridNoTerrain.TabIndex = 20;
    labelControlGridNoTerrain.Text = "No Terrain";
    // 
    // simpleButtonGeoScale
    // 
    simpleButtonGeoScale.Location = new System.Drawing.Point(222, 143);
    simpleButtonGeoScale.Name = "simpleButtonGeoScale";
    simpleButtonGeoScale.Size = new System.Drawing.Size(75, 23);
    simpleButtonGeoScale.TabIndex = 12;
    simpleButtonGeoScale.Text = "GeoScale";
    simpleButtonGeoScale.Click += new System.EventHandler(simpleButtonGeoScale_Click);
    // 
    // simpleButtonStatisticsCopy
    // 
    simpleButtonStatisticsCopy.Location = new System.Drawing.Point(102, 271);
    simpleButtonStatisticsCopy.Margin = new System.Windows.Forms.Padding(12, 3, 3, 9);
    simpleButtonStatisticsCopy.Name = "simpleButtonStatisticsCopy";
    simpleButtonStatisticsCopy.Size = new System.Drawing.Size(75, 23);
    simpleButtonStatisticsCopy.TabIndex = 18;
    simpleButtonStatisticsCopy.Text = "Copy";
    simpleButtonStatisticsCopy.Click += new System.EventHandler(simpleButtonStatisticsCopy_Click);
    // 
    // simpleButtonFileScale
    // 
    simpleButtonFileScale.Location = new System.Drawing.Point(192, 271);
    simpleButtonFileScale.Margin = new System.Windows.Forms.Padding(12, 3, 3, 9);
    simpleButtonFileScale.Name = "simpleButtonFileScale";
    simpleButtonFileScale.Size = new System.Drawing.Size(75, 23);
    simpleButtonFileScale.TabIndex = 19;
    simpleButtonFileScale.Text = "File Scale";
    simpleButtonFileScale.Click += new System.EventHandler(simpleButtonFileScale_Click);
    // 
    // labelControlMeshHSpacing
    // 
    labelControlMeshHSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
    labelControlMeshHSpacing.Location = new System.Drawing.Point(9, 143);
    labelControlMeshHSpacing.Name = "labelControlMeshHSpacing";
    labelControlMeshHSpacing.Size = new System.Drawing.Size(69, 17);
    labelControlMeshHSpacing.TabIndex = 6;
    labelControlMeshHSpacing.Text = "H spacing:";
    // 
    // spinEditMeshHSpacing
    // 
    spinEditMeshHSpacing.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
    spinEditMeshHSpacing.Location = new System.Drawing.Point(84, 142);
    spinEditMeshHSpacing.Name = "spinEditMeshHSpacing";
    spinEditMeshHSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
    spinEditMeshHSpacing.Size = new System.Drawing.Size(120, 20);
    spinEditMeshHSpacing.TabIndex = 7;
    spinEditMeshHSpacing.ValueChanged += new System.EventHandler(spinEditMeshHSpacing_ValueChanged);
    // 
    // checkEditLockXY
    // 
    checkEditLockXY.Location = new System.Drawing.Point(222, 90);
    checkEditLockXY.MenuManager = barManagerMain;
    checkEditLockXY.Name = "checkEditLockXY";
    checkEditLockXY.Properties.Caption = "Lock XY";
    checkEditLockXY.Size = new System.Drawing.Size(75, 20);
    checkEditLockXY.TabIndex = 10;
    checkEditLockXY.CheckedChanged += new System.EventHandler(checkEditLockXY_CheckedChanged);
    // 
    // xUCTerrainProperties
    // 
    AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    Controls.Add(checkEditLockXY);
    Controls.Add(labelControlMeshHSpacing);
    Controls.Add(spinEditMeshHSpacing);
    Controls.Add(simpleButtonFileScale);
    Controls.Add(simpleButtonStatisticsCopy);
    Controls.Add(simpleButtonGeoScale);
    Controls.Add(labelControlGridNoTerrain);
    Controls.Add(standaloneBarDockControlMain);
    Controls.Add(labelControlMesh);
    Controls.Add(gridControlTerrainProperties);
    Controls.Add(labelControlMeshHScale);
    Controls.Add(labelControlMeshXSpacing);
    Controls.Add(labelControlMeshYSpacing);
    Controls.Add(labelControlTitle);
    Controls.Add(separatorControlBottom);
    Controls.Add(checkEditMeshDebugMode);
    Controls.Add(simpleButtonStatisticsRefresh);
    Controls.Add(labelControlStatistics);
    Controls.Add(spinEditMeshXSpacing);
    Controls.Add(spinEditMeshYSpacing);
    Controls.Add(spinEditMeshHScale);
    Controls.Add(simpleButtonMeshApply);
    Controls.Add(separatorControlMiddle);
    Controls.Add(barDockControlLeft);
    Controls.Add(barDockControlRight);
    Controls.Add(barDockControlBottom);
    Controls.Add(barDockControlTop);
    Name = "xUCTerrainProperties";
    Size = new System.Drawing.Size(400, 570);
    ((System.ComponentModel.ISupportInitialize)spinEditMeshXSpacing.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize)spinEditMeshYSpacing.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize)spinEditMeshHScale.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize)separatorControlMiddle).EndInit();
    ((System.ComponentModel.ISupportInitialize)checkEditMeshDebugMode.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize)separatorControlBottom).EndInit();
    ((System.ComponentModel.ISupportInitialize)gridControlTerrainProperties).EndInit();
    ((System.ComponentModel.ISupportInitialize)gridViewTerrainProperties).EndInit();
    ((System.ComponentModel.ISupportInitialize)barManagerMain).EndInit();
    ((System.ComponentModel.ISupportInitialize)spinEditMeshHSpacing.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize)checkEditLockXY.Properties).EndInit();
    ResumeLayout(false);
    PerformLayout();
  }

  #endregion
}
