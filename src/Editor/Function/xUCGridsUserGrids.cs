/*
 * A DevExpress property panel that edits the eight user grids held by the UserGrids object of the
 * main form's viewport control. SheetInitialize binds that object, builds the toolbar, sets the
 * editor ranges, fills the list and loads grid 0, so it must run before the panel is used.
 * Choosing a list entry copies that grid's values into the editors, and each editor change writes
 * back to the selected grid; most changes also raise SheetPropertyChanged. The shared
 * m_nDoBlockEvents flag makes the editor handlers return early while code fills the controls
 * itself, so loaded values are not written back as edits. Copy and paste move one grid's settings
 * through the clipboard as lines of text headed by a resource identifier.
 */
using System;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;


using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Editor.Function {

  /// <summary>User Grids properties user control</summary>
  internal class xUCGridsUserGrids : XtraUserControl {
    #region ATTRIBUTES (private)

    /// <summary>User grids object</summary>
    private UserGrids m_cUserGrids;

    /// <summary>Flag for "dot not handle" events</summary>
    private bool m_nDoBlockEvents;

    #endregion ATTRIBUTES (private)
    #region ATTRIBUTES (private constant)

    /// <summary>Toolbar button "copy" image index reference</summary>
    private const int IMAGE_INDEX_TOOLBAR_COPY = 0;

    /// <summary>Toolbar button "paste" image index reference</summary>
    private const int IMAGE_INDEX_TOOLBAR_PASTE = 1;

    /// <summary>Toolbar button "undo" image index reference</summary>
    private const int IMAGE_INDEX_TOOLBAR_RESET = 2;

    /// <summary>
    /// Image list for the toolbar buttons. It is created in SheetInitialize and disposed in
    /// DisposeCore, and it stays null until SheetInitialize runs.
    /// </summary>
    private ImageCollection m_imageCollectionMain;

    /// <summary>Toolbar ID references</summary>
    private const string TOOLBAR_ID_COPY = "ID_ToolbarCopy";
    /// <summary>
    /// Item identifiers passed to Toolbarx.AddBarButtonItem, one for each toolbar button.
    /// </summary>
    private const string TOOLBAR_ID_PASTE = "ID_ToolbarPaste";
    /// <summary>
    /// Identifier of the reset button, which restores the selected grid's settings through
    /// UserGrids.ResetProperties.
    /// </summary>
    private const string TOOLBAR_ID_RESET = "ID_ToolbarReset";

    #endregion ATTRIBUTES (private constant)

    #region COMPONENTS (private)

    /// <summary>Designer variable</summary>
    private System.ComponentModel.IContainer components;

    /// <summary>Rotation Z degrees label</summary>
    private LabelControl labelControlRotationZDegrees;
    /// <summary>Rotation Y degrees label</summary>
    private LabelControl labelControlRotationYDegrees;
    /// <summary>Rotation X degrees label</summary>
    private LabelControl labelControlRotationXDegrees;
    /// <summary>Rotation Z label</summary>
    private LabelControl labelControlRotationZ;
    /// <summary>Rotation Y label</summary>
    private LabelControl labelControlRotationY;
    /// <summary>Location Z label</summary>
    private LabelControl labelControlLocationZ;
    /// <summary>Location Y label</summary>
    private LabelControl labelControlLocationY;
    /// <summary>Length dimension label</summary>
    private LabelControl labelControlLengthDimension;
    /// <summary>Width dimension label</summary>
    private LabelControl labelControlWidthDimension;
    /// <summary>Name label</summary>
    private LabelControl labelControlName;
    /// <summary>Color label</summary>
    private LabelControl labelControlColor;
    /// <summary>Rotation X label</summary>
    private LabelControl labelControlRotationX;
    /// <summary>Width label</summary>
    private LabelControl labelControlWidth;
    /// <summary>Location X label</summary>
    private LabelControl labelControlLocationX;
    /// <summary>Length label</summary>
    private LabelControl labelControlLength;
    /// <summary>Spacing label</summary>
    private LabelControl labelControlSpacing;
    /// <summary>Title label</summary>
    private LabelControl labelControlTitle;

    /// <summary>Show check</summary>
    private CheckEdit checkEditShow;

    /// <summary>Name text</summary>
    private TextEdit textEditName;
    /// <summary>Width spin</summary>
    private SpinEdit spinEditWidth;
    /// <summary>Length spin</summary>
    private SpinEdit spinEditLength;
    /// <summary>Spacing spin</summary>
    private SpinEdit spinEditSpacing;
    /// <summary>Location X spin</summary>
    private SpinEdit spinEditLocationX;
    /// <summary>Location Y spin</summary>
    private SpinEdit spinEditLocationY;
    /// <summary>Location Z spin</summary>
    private SpinEdit spinEditLocationZ;
    /// <summary>Rotation X spin</summary>
    private SpinEdit spinEditRotationX;
    /// <summary>Rotation Y spin</summary>
    private SpinEdit spinEditRotationY;
    /// <summary>Rotation Z spin</summary>
    private SpinEdit spinEditRotationZ;

    /// <summary>Color picker</summary>
    private ColorPickEdit colorPickEditColor;

    /// <summary>The toolbar manager</summary>
    private BarManager barManagerMain;
    /// <summary>The toolbar</summary>
    private Bar barToolbarMain;
    /// <summary>The toolbar dock control</summary>
    private BarDockControl barDockControlTop;
    /// <summary>
    /// Edge dock controls registered with barManagerMain; the toolbar itself is docked in
    /// standaloneBarDockControlMain below the title.
    /// </summary>
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    /// <summary>
    /// Hosts the toolbar, docked at the top just under the title label.
    /// </summary>
    private StandaloneBarDockControl standaloneBarDockControlMain;

    /// <summary>User grids list</summary>
    private ListBoxControl listBoxControlUserGrids;

    #endregion COMPONENTS (private)

    #region CONSTRUCTORS (public)

    /// <summary>Default constructor</summary>
    public xUCGridsUserGrids() {
      // Only builds the layout and hooks the control events. m_cUserGrids stays null until
      // SheetInitialize is called.
      InitializeComponent();
    } // END OF 'xUCGridsUserGrids'

    #endregion CONSTRUCTORS (public)

    #region METHODS (private)

    /// <summary>Dispose of the core (called via "Dispose")</summary>
    private void DisposeCore() {
      // The image collection exists only if SheetInitialize ran, so it is checked for null before
      // disposal.
      if (m_imageCollectionMain != null) {
        // Frees the toolbar images created in SheetInitialize.
        m_imageCollectionMain.Dispose();
      }
      // StyleChanged is a static event, so removing the handler stops the shared look-and-feel
      // object from keeping this control alive and calling it after disposal.
      DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= DevExpressLookAndFeel_DefaultStyleChanged;
    } // END OF 'DisposeCore'

    #endregion METHODS (private)
    #region METHODS (public)

    /// <summary>Sheet initialize</summary>
    public void SheetInitialize(xformMain formMain) {
      //
      m_nDoBlockEvents = true;
      //
      m_cUserGrids = formMain.dlgViewportControl.UserGrids;
      //
      DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;
      //
      CustomSkinControls();
      //
      // IMAGE LIST (Toolbar)
      m_imageCollectionMain = new ImageCollection();
      // The images are added in the same order as the IMAGE_INDEX_TOOLBAR_* constants (copy 0,
      // paste 1, reset 2); changing one order without the other gives buttons the wrong icons.
      m_imageCollectionMain.AddImage(Resources.imgMenuEditCopy);
      m_imageCollectionMain.AddImage(Resources.imgMenuEditPaste);
      m_imageCollectionMain.AddImage(Resources.imgResetButton);
      // The image list is assigned before the buttons are added so their image indexes resolve
      // against it.
      barManagerMain.Images = m_imageCollectionMain;
      //
      // TOOLBAR
      BarManagerx.DefaultProperties(barManagerMain);
      // The toolbar is styled as a standalone bar so it appears inside
      // standaloneBarDockControlMain instead of an edge dock.
      Toolbarx.DefaultStandaloneProperties(barToolbarMain);
      //
      barManagerMain.BeginUpdate();
      //
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_COPY, IMAGE_INDEX_TOOLBAR_COPY, Resources.zUCUserGrids_Tooltip_Copy, false, toolbarButtonCopy_ItemClick);
      // Each button gets its identifier, image index, tooltip and click handler; BeginUpdate and
      // EndUpdate around the adds batch the layout work.
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_PASTE, IMAGE_INDEX_TOOLBAR_PASTE, Resources.zUCUserGrids_Tooltip_Paste, false, toolbarButtonPaste_ItemClick);
      //
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_RESET, IMAGE_INDEX_TOOLBAR_RESET, Resources.z_ToolTip_ResetToDefaultSettings, false, toolbarButtonReset_ItemClick);
      //
      barManagerMain.EndUpdate();
      //
      listBoxControlUserGrids.AllowHtmlDraw = DefaultBoolean.True;
      //
      // NAME
      textEditName.Properties.MaxLength = 16;
      //
      // COLOR
      colorPickEditColor.Properties.ShowAutomaticButton       = false;
      // The automatic button is hidden, so only explicit colours can be chosen.
      colorPickEditColor.Properties.ShowWebSafeColors         = true;
      //
      // WIDTH
      SpinEditx.FiringModeDefault(spinEditWidth);
      // The mask allows decimal input, while the handlers later store the value cast to int.
      SpinEditx.MaskNumericDecimal(spinEditWidth);
      // Width range is 2 to 256; the width dimension label shows Width × 2 × Spacing.
      SpinEditx.MinimumMaximum(spinEditWidth, 2, 256);
      //
      // LENGTH
      SpinEditx.FiringModeDefault(spinEditLength);
      SpinEditx.MaskNumericDecimal(spinEditLength);
      // Length range is 2 to 256, the same as width.
      SpinEditx.MinimumMaximum(spinEditLength, 2, 256);
      //
      // SPACING
      SpinEditx.FiringModeDefault(spinEditSpacing);
      SpinEditx.MaskNumericDecimal(spinEditSpacing);
      // Spacing is at least 1, so the dimension labels never show 0 after a value is set through
      // the editor.
      SpinEditx.MinimumMaximum(spinEditSpacing, 1M, 8192);
      //
      // LOCATION X
      SpinEditx.FiringModeDefault(spinEditLocationX);
      SpinEditx.MaskNumericDecimal(spinEditLocationX);
      // Each location axis is limited to -5242880 through 5242880.
      SpinEditx.MinimumMaximum(spinEditLocationX, -5242880, 5242880);
      //
      // LOCATION Y
      SpinEditx.FiringModeDefault(spinEditLocationY);
      SpinEditx.MaskNumericDecimal(spinEditLocationY);
      // Same range as location X.
      SpinEditx.MinimumMaximum(spinEditLocationY, -5242880, 5242880);
      //
      // LOCATION Z
      SpinEditx.FiringModeDefault(spinEditLocationZ);
      SpinEditx.MaskNumericDecimal(spinEditLocationZ);
      // Same range as location X.
      SpinEditx.MinimumMaximum(spinEditLocationZ, -5242880, 5242880);
      //
      // ROTATION X
      SpinEditx.FiringModeDefault(spinEditRotationX);
      SpinEditx.MaskNumericDecimal(spinEditRotationX);
      // Rotation is entered in degrees from 0 to 360.
      SpinEditx.MinimumMaximum(spinEditRotationX, 0M, 360);
      //
      // ROTATION Y
      SpinEditx.FiringModeDefault(spinEditRotationY);
      SpinEditx.MaskNumericDecimal(spinEditRotationY);
      // Same range as rotation X.
      SpinEditx.MinimumMaximum(spinEditRotationY, 0M, 360);
      //
      // ROTATION Z
      SpinEditx.FiringModeDefault(spinEditRotationZ);
      SpinEditx.MaskNumericDecimal(spinEditRotationZ);
      // Same range as rotation X.
      SpinEditx.MinimumMaximum(spinEditRotationZ, 0M, 360);
      //
      // SET CONTROLS (From Class Values)
      SetListBoxControlToClassValues();
      //
      // UPDATE VIEW
      listBoxControlUserGrids.SetSelected(0, true);
      // Fills the editors from grid 0 explicitly; the SelectedIndexChanged handler raised by
      // SetSelected may already have done so.
      SetPropertyControlsToClassValues(0);
      //
      m_nDoBlockEvents = false;
      //
    } // END OF 'SheetInitialize'

    /// <summary>Refresh sheet (Data may have change outside of this edit box)</summary>
    public void RefreshSheet() {
      //
      // SET CONTROLS (From Class Values)
      SetListBoxControlToClassValues();
      //
      // UPDATE VIEW
      listBoxControlUserGrids.SetSelected(0, true);
      // Reloads the list and editors from the grid data and selects grid 0. It does not keep the
      // previously selected grid.
      SetPropertyControlsToClassValues(0);
      //
    } // END OF 'RefreshSheet'

    /// <summary>Toolbar "copy" button clcik event handler</summary>
    private void toolbarButtonCopy_ItemClick(object sender, ItemClickEventArgs e) {
      //
      try {
        // Clipboard text is built one field per line, in the order the paste handler reads it
        // back.
        StringBuilder sbClipboard;
        // The first line is the resource identifier, which the paste handler checks before it
        // accepts the data.
        sbClipboard = new StringBuilder();
        //
        sbClipboard.AppendLine(Resources.zUCUserGrids_CopyPaste_ID);
        //
        if (!checkEditShow.Checked) {
          // The visibility field is written as the word Hidden or Visible.
          sbClipboard.AppendLine("Hidden");
        } else {
          // Paste only tests for Hidden; any other text makes the grid visible.
          sbClipboard.AppendLine("Visible");
        }
        // The name comes from the text box, so a name that contains a line break would shift every
        // field after it on paste.
        sbClipboard.AppendLine(textEditName.Text);
        // The colour is stored as a hex string, and paste turns it back with
        // Colorx.HexStringToColor.
        sbClipboard.AppendLine(Colorx.ColorToHexString(colorPickEditColor.Color));
        // The cast to int drops any fraction toward zero, for example 12.7 becomes 12 and -3.9
        // becomes -3.
        sbClipboard.AppendLine(Convert.ToString((int) spinEditWidth.Value));
        sbClipboard.AppendLine(Convert.ToString((int) spinEditLength.Value));
        sbClipboard.AppendLine(Convert.ToString((int) spinEditSpacing.Value));
        sbClipboard.AppendLine(Convert.ToString((int) spinEditLocationX.Value));
        sbClipboard.AppendLine(Convert.ToString((int) spinEditLocationY.Value));
        sbClipboard.AppendLine(Convert.ToString((int) spinEditLocationZ.Value));
        sbClipboard.AppendLine(Convert.ToString((int) spinEditRotationX.Value));
        sbClipboard.AppendLine(Convert.ToString((int) spinEditRotationY.Value));
        // Append is used instead of AppendLine, so the text has no trailing line break after
        // rotation Z, the last field.
        sbClipboard.Append(Convert.ToString((int) spinEditRotationZ.Value));
        //
        Clipboard.SetDataObject(sbClipboard.ToString());
        //
      } catch {
        // Any failure while building the text or writing to the clipboard is reported with one
        // generic copy error message.
        MessageBoxx.Exclamation(Resources.z_Clipboard_Error_Copy);
      }
      //
    } // END OF 'toolbarButtonCopy_ItemClick'

    /// <summary>Toolbar "paste" button clcik event handler</summary>
    private void toolbarButtonPaste_ItemClick(object sender, ItemClickEventArgs e) {
      //
      // Do not handle event as yet
      m_nDoBlockEvents = true;
      //
      try {
        // sData is used up from the top as each field is read.
        String sData;
        // If the clipboard holds no text, the handler does nothing and shows no message.
        if (Clipboard.GetDataObject().GetDataPresent(System.Windows.Forms.DataFormats.Text)) {
          // The whole clipboard text is read once, then split field by field with the Stringx
          // helpers.
          sData = Clipboard.GetDataObject().GetData(System.Windows.Forms.DataFormats.Text).ToString();
          //
          var sLine = Stringx.GetTopLine(sData);
          // Data whose first line is not the copy identifier is rejected with an invalid-data
          // message, and no grid is changed.
          if (sLine == Resources.zUCUserGrids_CopyPaste_ID) {
            //
            int nData, nUserGridIndex = listBoxControlUserGrids.SelectedIndex;
            //
            // ID
            sData = Stringx.RemoveTopLine(sData);
            //
            // IS VISIBLE
            sLine = Stringx.GetTopLine(sData);
            // Each field is read from the top line and then that line is removed, so the next
            // GetTopLine call returns the next field.
            sData = Stringx.RemoveTopLine(sData);
            // The comparison is exact and case-sensitive, so "hidden" or an empty line makes the
            // grid visible.
            if (!string.Equals(sLine, "Hidden")) {
              // Pasted values go straight to the selected grid. The editors are updated from the
              // grid afterwards.
              m_cUserGrids.UserGridItem[nUserGridIndex].IsVisible = true;
            } else {
              m_cUserGrids.UserGridItem[nUserGridIndex].IsVisible = false;
            }
            //
            // NAME
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            // The name is stored as pasted; the 16-character MaxLength set on the text box is not
            // applied on this path.
            m_cUserGrids.UserGridItem[nUserGridIndex].GridName = sLine;
            //
            // COLOR
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            // The hex text from the copy handler is turned back into a Color.
            m_cUserGrids.UserGridItem[nUserGridIndex].GridColor = Colorx.HexStringToColor(sLine);
            //
            // WIDTH
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            // A line that does not parse as an integer stores 0, for example "abc" gives 0. This
            // applies to every numeric field below.
            nData = int.TryParse(sLine, out nData) ? nData : 0;
            m_cUserGrids.UserGridItem[nUserGridIndex].Width = nData;
            //
            // LENGTH
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            nData = int.TryParse(sLine, out nData) ? nData : 0;
            // Length is read the same way as width.
            m_cUserGrids.UserGridItem[nUserGridIndex].Length = nData;
            //
            // SPACING
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            nData = int.TryParse(sLine, out nData) ? nData : 0;
            // Pasted values are not checked against the spin ranges here, so a spacing of 0 would
            // be stored as 0.
            m_cUserGrids.UserGridItem[nUserGridIndex].Spacing = nData;
            //
            // LOCATION X
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            nData = int.TryParse(sLine, out nData) ? nData : 0;
            // Location X is read the same way, with a failed parse giving 0.
            m_cUserGrids.UserGridItem[nUserGridIndex].LocationX = nData;
            //
            // LOCATION Y
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            nData = int.TryParse(sLine, out nData) ? nData : 0;
            m_cUserGrids.UserGridItem[nUserGridIndex].LocationY = nData;
            //
            // LOCATION Z
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            nData = int.TryParse(sLine, out nData) ? nData : 0;
            // Location Z is read the same way, with a failed parse giving 0.
            m_cUserGrids.UserGridItem[nUserGridIndex].LocationZ = nData;
            //
            // ROTATION X
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            nData = int.TryParse(sLine, out nData) ? nData : 0;
            // Rotation X is read the same way, with a failed parse giving 0.
            m_cUserGrids.UserGridItem[nUserGridIndex].RotationX = nData;
            //
            // ROTATION Y
            sLine = Stringx.GetTopLine(sData);
            sData = Stringx.RemoveTopLine(sData);
            nData = int.TryParse(sLine, out nData) ? nData : 0;
            m_cUserGrids.UserGridItem[nUserGridIndex].RotationY = nData;
            //
            // ROTATION Z
            sLine = Stringx.GetTopLine(sData);
            // Rotation Z is the last field, so its line is not removed afterwards.
            nData = int.TryParse(sLine, out nData) ? nData : 0;
            // All twelve fields are now written to the grid.
            m_cUserGrids.UserGridItem[nUserGridIndex].RotationZ = nData;
            //
            // UPDATE VIEW
            m_cUserGrids.UserGridItem[nUserGridIndex].Create();
            // Create rebuilds the grid from the new values, then the list is rebuilt so its
            // colour, visibility and name markers match.
            SetListBoxControlToClassValues();
            // Rebuilding the list clears its items, so the pasted grid is selected again.
            listBoxControlUserGrids.SelectedIndex = nUserGridIndex;
            // The editors are reloaded from the grid, so they show the values that were stored.
            SetPropertyControlsToClassValues(nUserGridIndex);
            //
            OnPropertyChanged(new System.EventArgs());
            //
          } else {
            // Shown when the clipboard text is not user grid data.
            MessageBoxx.Exclamation(Resources.z_Clipboard_Error_DataInvalid);
            //
          }
          //
        }
      } catch {
        // Any exception during paste, for example no valid selection or a missing line, ends the
        // paste with one error message. The fields already assigned stay assigned.
        MessageBoxx.Exclamation(Resources.z_Clipboard_Error_Paste);
      }
      //
      // Resume handling event
      m_nDoBlockEvents = false;
      //
    } // END OF 'toolbarButtonPaste_ItemClick'

    /// <summary>Toolbar "reset" button click event handler</summary>
    private void toolbarButtonReset_ItemClick(object sender, ItemClickEventArgs e) {
      //
      // Do not handle event as yet
      m_nDoBlockEvents = true;
      //
      int nExistingSelectedIndex = listBoxControlUserGrids.SelectedIndex;
      //
      // Reset data
      m_cUserGrids.ResetProperties(nExistingSelectedIndex);
      // Create runs after the reset so the grid is rebuilt from its restored properties.
      m_cUserGrids.UserGridItem[nExistingSelectedIndex].Create();
      //
      // Update sheet
      SetListBoxControlToClassValues();
      // The list rebuild cleared the items, so the previous selection is restored by index.
      listBoxControlUserGrids.SelectedIndex = nExistingSelectedIndex;
      // The editors are reloaded so they show the reset values.
      SetPropertyControlsToClassValues(nExistingSelectedIndex);
      //
      OnPropertyChanged(new System.EventArgs());
      //
      //
      // Resume handling event
      m_nDoBlockEvents = false;
      //
    } // END OF 'toolbarButtonReset_ItemClick'

    /// <summary>User grids list selected index changed event handler</summary>
    private void listBoxControlUserGrids_SelectedIndexChanged(object sender, System.EventArgs e) {
      //
      // Do not handle event as yet
      m_nDoBlockEvents = true;
      //
      SetPropertyControlsToClassValues(listBoxControlUserGrids.SelectedIndex);
      //
      // Resume handling event
      m_nDoBlockEvents = false;
      //
    } // END OF 'listBoxControlUserGrids_SelectedIndexChanged'

    /// <summary>Show checked changed event handler</summary>
    private void checkEditShow_CheckedChanged(object sender, System.EventArgs e) {
      // Skips the update while code is filling the controls, so loading a grid does not write its
      // values back.
      if (m_nDoBlockEvents) return;
      //
      int nSelectedIndex = listBoxControlUserGrids.SelectedIndex;
      //
      // Update class
      m_cUserGrids.UserGridItem[nSelectedIndex].IsVisible = checkEditShow.Checked;
      //
      // Update sheet
      SetListBoxControlToClassValues();
      // Rebuilding the list changes its selection, and assigning the index here restores it. This
      // can raise SelectedIndexChanged, which reloads the editors from the grid.
      listBoxControlUserGrids.SelectedIndex = nSelectedIndex;
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'checkEditShow_CheckedChanged'

    /// <summary>Name text changed event handler</summary>
    private void textEditName_TextChanged(object sender, System.EventArgs e) {
      // The name handler rebuilds the list so the new name shows, but it neither calls Create nor
      // raises SheetPropertyChanged.
      if (m_nDoBlockEvents) return;
      //
      int nSelectedIndex = listBoxControlUserGrids.SelectedIndex;
      //
      // Update class
      m_cUserGrids.UserGridItem[nSelectedIndex].GridName = textEditName.Text;
      //
      // Update sheet
      SetListBoxControlToClassValues();
      // Puts the selection back after the list rebuild.
      listBoxControlUserGrids.SelectedIndex = nSelectedIndex;
      //
    } // END OF 'textEditName_TextChanged'

    /// <summary>Color changed event handler</summary>
    private void colorPickEditColor_ColorChanged(object sender, System.EventArgs e) {
      // Skips the update while code is filling the controls.
      if (m_nDoBlockEvents) return;
      //
      int nSelectedIndex = listBoxControlUserGrids.SelectedIndex;
      //
      // Update class
      m_cUserGrids.UserGridItem[nSelectedIndex].GridColor = colorPickEditColor.Color;
      // Create runs after the colour change so the grid is rebuilt with it, and the list is
      // rebuilt so its colour square matches.
      m_cUserGrids.UserGridItem[nSelectedIndex].Create();
      //
      // Update sheet
      SetListBoxControlToClassValues();
      // Puts the selection back after the list rebuild.
      listBoxControlUserGrids.SelectedIndex = nSelectedIndex;
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'colorPickEditColor_ColorChanged'

    /// <summary>Width value changed event handler</summary>
    private void spinEditWidth_ValueChanged(object sender, System.EventArgs e) {
      // Skips the update while code is filling the controls.
      if (m_nDoBlockEvents) return;
      //
      int nSelectedIndex = listBoxControlUserGrids.SelectedIndex;
      //
      // Update class
      m_cUserGrids.UserGridItem[nSelectedIndex].Width = (int) spinEditWidth.Value;
      // Create rebuilds the grid for the new width; only the width dimension label depends on
      // width.
      m_cUserGrids.UserGridItem[nSelectedIndex].Create();
      //
      // Update sheet
      CalculateWidthDimension();
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'spinEditWidth_ValueChanged'

    /// <summary>Length value changed event handler</summary>
    private void spinEditLength_ValueChanged(object sender, System.EventArgs e) {
      // Skips the update while code is filling the controls.
      if (m_nDoBlockEvents) return;
      //
      int nSelectedIndex = listBoxControlUserGrids.SelectedIndex;
      //
      // Update class
      m_cUserGrids.UserGridItem[nSelectedIndex].Length = (int) spinEditLength.Value;
      // Create rebuilds the grid for the new length; only the length dimension label depends on
      // length.
      m_cUserGrids.UserGridItem[nSelectedIndex].Create();
      //
      // Update sheet
      CalculateLengthDimension();
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'spinEditLength_ValueChanged'

    /// <summary>Spacing value changed event handler</summary>
    private void spinEditSpacing_ValueChanged(object sender, System.EventArgs e) {
      // Skips the update while code is filling the controls.
      if (m_nDoBlockEvents) return;
      //
      int nSelectedIndex = listBoxControlUserGrids.SelectedIndex;
      //
      // Update class
      m_cUserGrids.UserGridItem[nSelectedIndex].Spacing = (int) spinEditSpacing.Value;
      // Create rebuilds the grid with the new spacing.
      m_cUserGrids.UserGridItem[nSelectedIndex].Create();
      //
      // Update sheet
      CalculateWidthDimension();
      // Spacing is a factor of both dimension labels, so both are recalculated.
      CalculateLengthDimension();
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'spinEditSpacing_ValueChanged'

    /// <summary>Location X value changed event handler</summary>
    private void spinEditLocationX_ValueChanged(object sender, System.EventArgs e) {
      // The location handlers store the value and raise SheetPropertyChanged without calling
      // Create.
      if (m_nDoBlockEvents) return;
      //
      m_cUserGrids.UserGridItem[listBoxControlUserGrids.SelectedIndex].LocationX = (int) spinEditLocationX.Value;
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'spinEditLocationX_ValueChanged'

    /// <summary>Location Y value changed event handler</summary>
    private void spinEditLocationY_ValueChanged(object sender, System.EventArgs e) {
      // Same pattern as location X, for the Y axis.
      if (m_nDoBlockEvents) return;
      //
      m_cUserGrids.UserGridItem[listBoxControlUserGrids.SelectedIndex].LocationY = (int) spinEditLocationY.Value;
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'spinEditLocationY_ValueChanged'

    /// <summary>Location Z value changed event handler</summary>
    private void spinEditLocationZ_ValueChanged(object sender, System.EventArgs e) {
      // Same pattern as location X, for the Z axis.
      if (m_nDoBlockEvents) return;
      //
      m_cUserGrids.UserGridItem[listBoxControlUserGrids.SelectedIndex].LocationZ = (int) spinEditLocationZ.Value;
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'spinEditLocationZ_ValueChanged'

    /// <summary>Rotation X value changed event handler</summary>
    private void spinEditRotationX_ValueChanged(object sender, System.EventArgs e) {
      // The rotation handlers also store the value without calling Create.
      if (m_nDoBlockEvents) return;
      //
      m_cUserGrids.UserGridItem[listBoxControlUserGrids.SelectedIndex].RotationX = (int) spinEditRotationX.Value;
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'spinEditRotationX_ValueChanged'

    /// <summary>Rotation Y value changed event handler</summary>
    private void spinEditRotationY_ValueChanged(object sender, System.EventArgs e) {
      // Same pattern as rotation X, for the Y axis.
      if (m_nDoBlockEvents) return;
      //
      m_cUserGrids.UserGridItem[listBoxControlUserGrids.SelectedIndex].RotationY = (int) spinEditRotationY.Value;
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'spinEditRotationY_ValueChanged'

    /// <summary>Rotation Z value changed event handler</summary>
    private void spinEditRotationZ_ValueChanged(object sender, System.EventArgs e) {
      // Same pattern as rotation X, for the Z axis.
      if (m_nDoBlockEvents) return;
      //
      m_cUserGrids.UserGridItem[listBoxControlUserGrids.SelectedIndex].RotationZ = (int) spinEditRotationZ.Value;
      //
      OnPropertyChanged(new System.EventArgs());
      //
    } // END OF 'spinEditRotationZ_ValueChanged'

    /// <summary>Sheet property changed handler</summary>
    public delegate void                     SheetPropertyChangedHandler(object sender, System.EventArgs e);

    /// <summary>Event that's raised when sheet property changes</summary>
    public event SheetPropertyChangedHandler SheetPropertyChanged;

    /// <summary>Run the sheet property changed event handler</summary>
    protected virtual void OnPropertyChanged(System.EventArgs e) {
      //
      if (SheetPropertyChanged != null) {
        // Raised with this control as sender; the null check skips the call when nothing is
        // subscribed.
        SheetPropertyChanged(this, e);
      }
      //
    } // END OF 'OnPropertyChanged'

    /// <summary>The DevEx look and feel default style changed event handler</summary>
    private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, System.EventArgs e) {
      // Applies the title styling again whenever the application skin changes, so the title colour
      // follows the new skin.
      CustomSkinControls();
    } // END OF 'DevExpressLookAndFeel_DefaultStyleChanged'

    /// <summary>Custom skin controls</summary>
    private void CustomSkinControls() {
      // Only the title label gets skin-derived styling.
      LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
    } // END OF 'CustomSkinControls'

    /// <summary>Set list controls (listbox and combobox) (from class values)</summary>
    private void SetListBoxControlToClassValues() {
      //
      // Do not handle event as yet
      m_nDoBlockEvents = true;
      //
      listBoxControlUserGrids.Items.BeginUpdate();
      // Clearing the items also clears the selection, so each caller restores the selected index
      // afterwards.
      listBoxControlUserGrids.Items.Clear();
      //
      string sItemString, sIsVisibleSymbol, sGridNameSymbol, sGridName;
      // The loop always reads entries 0 to 7, so UserGridItem must hold at least eight grids.
      for (int nIndex = 0; nIndex < 8; nIndex++) {
        //
        // Is visible
        if (m_cUserGrids.UserGridItem[nIndex].IsVisible) {
          // The visibility marker is green for a shown grid and gray for a hidden one. The color
          // tags render because SheetInitialize turns on AllowHtmlDraw.
          sIsVisibleSymbol = "<color=green>" + Resources.z_Symbol_CircleBlack + "</color>";
        } else {
          // Hidden grids get the gray marker.
          sIsVisibleSymbol = "<color=gray>" + Resources.z_Symbol_CircleBlack + "</color>";
        }
        //
        // Color
        sGridNameSymbol = "<color=" + Colorx.ColorToHtmlString(m_cUserGrids.UserGridItem[nIndex].GridColor) + ">" + Resources.z_Symbol_SquareBlack + "</color>";
        //
        // Name
        sGridName = m_cUserGrids.UserGridItem[nIndex].GridName;
        //
        // List box item
        sItemString = sIsVisibleSymbol + "   " + sGridNameSymbol + "   Grid " + Convert.ToString(nIndex + 1) + "   " + sGridName;
        // Each item is built as visibility marker, colour square, a 1-based label and the name;
        // for example index 2 is listed as Grid 3.
        listBoxControlUserGrids.Items.Add(sItemString);
        //
      }
      //
      listBoxControlUserGrids.Items.EndUpdate();
      //
      // Reset do no handle events flag
      m_nDoBlockEvents = false;
      //
    } // END OF 'SetListBoxControlToClassValues'

    /// <summary>Set property controls (from class values)</summary>
    private void SetPropertyControlsToClassValues(int iUserGridIndex) {
      //
      // Do not handle event as yet
      m_nDoBlockEvents = true;
      //
      // Is visible
      checkEditShow.Checked = m_cUserGrids.UserGridItem[iUserGridIndex].IsVisible;
      //
      // Name
      textEditName.Text = m_cUserGrids.UserGridItem[iUserGridIndex].GridName;
      //
      // Color
      colorPickEditColor.Color = m_cUserGrids.UserGridItem[iUserGridIndex].GridColor;
      //
      // Width
      spinEditWidth.Value = m_cUserGrids.UserGridItem[iUserGridIndex].Width;
      //
      // Length
      spinEditLength.Value = m_cUserGrids.UserGridItem[iUserGridIndex].Length;
      //
      // Spacing
      spinEditSpacing.Value = m_cUserGrids.UserGridItem[iUserGridIndex].Spacing;
      //
      // Location X
      spinEditLocationX.Value = m_cUserGrids.UserGridItem[iUserGridIndex].LocationX;
      //
      // Location Y
      spinEditLocationY.Value = m_cUserGrids.UserGridItem[iUserGridIndex].LocationY;
      //
      // Location Z
      spinEditLocationZ.Value = m_cUserGrids.UserGridItem[iUserGridIndex].LocationZ;
      //
      // Rotation X
      spinEditRotationX.Value = m_cUserGrids.UserGridItem[iUserGridIndex].RotationX;
      //
      // Rotation Y
      spinEditRotationY.Value = m_cUserGrids.UserGridItem[iUserGridIndex].RotationY;
      //
      // Rotation Z
      spinEditRotationZ.Value = m_cUserGrids.UserGridItem[iUserGridIndex].RotationZ;
      //
      CalculateWidthDimension();
      // The dimension labels are computed last because they read the spin values set above, not
      // the grid object.
      CalculateLengthDimension();
      //
      // Reset do no handle events flag
      m_nDoBlockEvents = false;
      //
    } // END OF 'SetPropertyControlsToClassValues'

    /// <summary>Calculate and set width dimension value label</summary>
    private void CalculateWidthDimension() {
      // The shown width dimension is Width × 2 × Spacing, for example width 10 and spacing 5 give
      // 100.
      labelControlWidthDimension.Text = Convert.ToString(spinEditWidth.Value * 2 * spinEditSpacing.Value);
    } // END OF 'CalculateWidthDimension'

    /// <summary>Calculate and set length dimension value label</summary>
    private void CalculateLengthDimension() {
      // The length dimension uses the same formula, for example length 20 and spacing 4 give 160.
      labelControlLengthDimension.Text = Convert.ToString(spinEditLength.Value * 2 * spinEditSpacing.Value);
    } // END OF 'CalculateLengthDimension'

    #endregion METHODS (public)
    #region METHODS (protected override)

    /// <summary>Clean up any resources being used</summary>
    protected override void Dispose(bool disposing) {
      // Managed cleanup, which frees the image list and removes the static event handler, runs
      // only when disposing is true.
      if (disposing) DisposeCore();
      // Disposes the designer container, which owns barManagerMain.
      if (disposing && (components != null)) components.Dispose();
      // The base dispose runs last, after this control's own resources are released.
      base.Dispose(disposing);
    } // END OF 'Dispose'

    #endregion METHODS (protected override)
    #region METHODS (private designer generated)

    /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor</summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      labelControlRotationZDegrees = new DevExpress.XtraEditors.LabelControl();
      labelControlRotationYDegrees = new DevExpress.XtraEditors.LabelControl();
      labelControlRotationXDegrees = new DevExpress.XtraEditors.LabelControl();
      labelControlRotationZ = new DevExpress.XtraEditors.LabelControl();
      labelControlRotationY = new DevExpress.XtraEditors.LabelControl();
      labelControlLocationZ = new DevExpress.XtraEditors.LabelControl();
      labelControlLocationY = new DevExpress.XtraEditors.LabelControl();
      labelControlLengthDimension = new DevExpress.XtraEditors.LabelControl();
      labelControlWidthDimension = new DevExpress.XtraEditors.LabelControl();
      labelControlName = new DevExpress.XtraEditors.LabelControl();
      labelControlColor = new DevExpress.XtraEditors.LabelControl();
      labelControlRotationX = new DevExpress.XtraEditors.LabelControl();
      labelControlWidth = new DevExpress.XtraEditors.LabelControl();
      labelControlLocationX = new DevExpress.XtraEditors.LabelControl();
      labelControlLength = new DevExpress.XtraEditors.LabelControl();
      labelControlSpacing = new DevExpress.XtraEditors.LabelControl();
      labelControlTitle = new DevExpress.XtraEditors.LabelControl();
      checkEditShow = new DevExpress.XtraEditors.CheckEdit();
      textEditName = new DevExpress.XtraEditors.TextEdit();
      spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
      spinEditLength = new DevExpress.XtraEditors.SpinEdit();
      spinEditSpacing = new DevExpress.XtraEditors.SpinEdit();
      spinEditLocationX = new DevExpress.XtraEditors.SpinEdit();
      spinEditLocationY = new DevExpress.XtraEditors.SpinEdit();
      spinEditLocationZ = new DevExpress.XtraEditors.SpinEdit();
      spinEditRotationX = new DevExpress.XtraEditors.SpinEdit();
      spinEditRotationY = new DevExpress.XtraEditors.SpinEdit();
      spinEditRotationZ = new DevExpress.XtraEditors.SpinEdit();
      colorPickEditColor = new DevExpress.XtraEditors.ColorPickEdit();
      barManagerMain = new DevExpress.XtraBars.BarManager(components);
      barToolbarMain = new DevExpress.XtraBars.Bar();
      standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
      barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      listBoxControlUserGrids = new DevExpress.XtraEditors.ListBoxControl();
      ((System.ComponentModel.ISupportInitialize)(checkEditShow.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEditName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSpacing.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(colorPickEditColor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(barManagerMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(listBoxControlUserGrids)).BeginInit();
      SuspendLayout();
      // 
      // labelControlRotationZDegrees
      // 
      labelControlRotationZDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlRotationZDegrees.Location = new System.Drawing.Point(186, 518);
      labelControlRotationZDegrees.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      labelControlRotationZDegrees.Name = "labelControlRotationZDegrees";
      labelControlRotationZDegrees.Size = new System.Drawing.Size(17, 17);
      labelControlRotationZDegrees.TabIndex = 29;
      labelControlRotationZDegrees.Text = "°";
      // 
      // labelControlRotationYDegrees
      // 
      labelControlRotationYDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlRotationYDegrees.Location = new System.Drawing.Point(186, 494);
      labelControlRotationYDegrees.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      labelControlRotationYDegrees.Name = "labelControlRotationYDegrees";
      labelControlRotationYDegrees.Size = new System.Drawing.Size(17, 17);
      labelControlRotationYDegrees.TabIndex = 26;
      labelControlRotationYDegrees.Text = "°";
      // 
      // labelControlRotationXDegrees
      // 
      labelControlRotationXDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlRotationXDegrees.Location = new System.Drawing.Point(186, 466);
      labelControlRotationXDegrees.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      labelControlRotationXDegrees.Name = "labelControlRotationXDegrees";
      labelControlRotationXDegrees.Size = new System.Drawing.Size(17, 17);
      labelControlRotationXDegrees.TabIndex = 23;
      labelControlRotationXDegrees.Text = "°";
      // 
      // labelControlRotationZ
      // 
      labelControlRotationZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlRotationZ.Location = new System.Drawing.Point(9, 518);
      labelControlRotationZ.Name = "labelControlRotationZ";
      labelControlRotationZ.Size = new System.Drawing.Size(89, 17);
      labelControlRotationZ.TabIndex = 27;
      labelControlRotationZ.Text = "Rotation Z:";
      // 
      // labelControlRotationY
      // 
      labelControlRotationY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlRotationY.Location = new System.Drawing.Point(9, 492);
      labelControlRotationY.Name = "labelControlRotationY";
      labelControlRotationY.Size = new System.Drawing.Size(89, 17);
      labelControlRotationY.TabIndex = 24;
      labelControlRotationY.Text = "Rotation Y:";
      // 
      // labelControlLocationZ
      // 
      labelControlLocationZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlLocationZ.Location = new System.Drawing.Point(9, 434);
      labelControlLocationZ.Name = "labelControlLocationZ";
      labelControlLocationZ.Size = new System.Drawing.Size(89, 17);
      labelControlLocationZ.TabIndex = 19;
      labelControlLocationZ.Text = "Location Z:";
      // 
      // labelControlLocationY
      // 
      labelControlLocationY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlLocationY.Location = new System.Drawing.Point(9, 408);
      labelControlLocationY.Name = "labelControlLocationY";
      labelControlLocationY.Size = new System.Drawing.Size(89, 17);
      labelControlLocationY.TabIndex = 17;
      labelControlLocationY.Text = "Location Y:";
      // 
      // labelControlLengthDimension
      // 
      labelControlLengthDimension.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlLengthDimension.Location = new System.Drawing.Point(189, 324);
      labelControlLengthDimension.Name = "labelControlLengthDimension";
      labelControlLengthDimension.Size = new System.Drawing.Size(79, 17);
      labelControlLengthDimension.TabIndex = 12;
      labelControlLengthDimension.Text = "0";
      // 
      // labelControlWidthDimension
      // 
      labelControlWidthDimension.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlWidthDimension.Location = new System.Drawing.Point(189, 298);
      labelControlWidthDimension.Name = "labelControlWidthDimension";
      labelControlWidthDimension.Size = new System.Drawing.Size(79, 17);
      labelControlWidthDimension.TabIndex = 9;
      labelControlWidthDimension.Text = "0";
      // 
      // labelControlName
      // 
      labelControlName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlName.Location = new System.Drawing.Point(9, 240);
      labelControlName.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
      labelControlName.Name = "labelControlName";
      labelControlName.Size = new System.Drawing.Size(89, 17);
      labelControlName.TabIndex = 3;
      labelControlName.Text = "Name:";
      // 
      // labelControlColor
      // 
      labelControlColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlColor.Location = new System.Drawing.Point(9, 266);
      labelControlColor.Name = "labelControlColor";
      labelControlColor.Size = new System.Drawing.Size(89, 17);
      labelControlColor.TabIndex = 5;
      labelControlColor.Text = "Color:";
      // 
      // labelControlRotationX
      // 
      labelControlRotationX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlRotationX.Location = new System.Drawing.Point(9, 466);
      labelControlRotationX.Name = "labelControlRotationX";
      labelControlRotationX.Size = new System.Drawing.Size(89, 17);
      labelControlRotationX.TabIndex = 21;
      labelControlRotationX.Text = "Rotation X:";
      // 
      // labelControlWidth
      // 
      labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlWidth.Location = new System.Drawing.Point(9, 298);
      labelControlWidth.Name = "labelControlWidth";
      labelControlWidth.Size = new System.Drawing.Size(89, 17);
      labelControlWidth.TabIndex = 7;
      labelControlWidth.Text = "Width:";
      // 
      // labelControlLocationX
      // 
      labelControlLocationX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlLocationX.Location = new System.Drawing.Point(9, 382);
      labelControlLocationX.Name = "labelControlLocationX";
      labelControlLocationX.Size = new System.Drawing.Size(89, 17);
      labelControlLocationX.TabIndex = 15;
      labelControlLocationX.Text = "Location X:";
      // 
      // labelControlLength
      // 
      labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlLength.Location = new System.Drawing.Point(9, 324);
      labelControlLength.Name = "labelControlLength";
      labelControlLength.Size = new System.Drawing.Size(89, 17);
      labelControlLength.TabIndex = 10;
      labelControlLength.Text = "Length:";
      // 
      // labelControlSpacing
      // 
      labelControlSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControlSpacing.Location = new System.Drawing.Point(9, 350);
      labelControlSpacing.Name = "labelControlSpacing";
      labelControlSpacing.Size = new System.Drawing.Size(89, 17);
      labelControlSpacing.TabIndex = 13;
      labelControlSpacing.Text = "Spacing:";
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
      labelControlTitle.Text = "USER GRIDS";
      // 
      // checkEditShow
      // 
      checkEditShow.Location = new System.Drawing.Point(9, 214);
      checkEditShow.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      checkEditShow.Name = "checkEditShow";
      checkEditShow.Properties.Caption = "Show grid";
      checkEditShow.Size = new System.Drawing.Size(135, 20);
      checkEditShow.TabIndex = 2;
      checkEditShow.CheckedChanged += checkEditShow_CheckedChanged;
      // 
      // textEditName
      // 
      textEditName.Location = new System.Drawing.Point(104, 239);
      textEditName.Name = "textEditName";
      textEditName.Size = new System.Drawing.Size(155, 20);
      textEditName.TabIndex = 4;
      textEditName.TextChanged += textEditName_TextChanged;
      // 
      // spinEditWidth
      // 
      spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditWidth.Location = new System.Drawing.Point(104, 297);
      spinEditWidth.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
      spinEditWidth.Name = "spinEditWidth";
      spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditWidth.Size = new System.Drawing.Size(79, 20);
      spinEditWidth.TabIndex = 8;
      spinEditWidth.ValueChanged += spinEditWidth_ValueChanged;
      // 
      // spinEditLength
      // 
      spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLength.Location = new System.Drawing.Point(104, 323);
      spinEditLength.Name = "spinEditLength";
      spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLength.Size = new System.Drawing.Size(79, 20);
      spinEditLength.TabIndex = 11;
      spinEditLength.ValueChanged += spinEditLength_ValueChanged;
      // 
      // spinEditSpacing
      // 
      spinEditSpacing.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSpacing.Location = new System.Drawing.Point(104, 349);
      spinEditSpacing.Name = "spinEditSpacing";
      spinEditSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSpacing.Size = new System.Drawing.Size(79, 20);
      spinEditSpacing.TabIndex = 14;
      spinEditSpacing.ValueChanged += spinEditSpacing_ValueChanged;
      // 
      // spinEditLocationX
      // 
      spinEditLocationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLocationX.Location = new System.Drawing.Point(104, 381);
      spinEditLocationX.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
      spinEditLocationX.Name = "spinEditLocationX";
      spinEditLocationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLocationX.Size = new System.Drawing.Size(79, 20);
      spinEditLocationX.TabIndex = 16;
      spinEditLocationX.ValueChanged += spinEditLocationX_ValueChanged;
      // 
      // spinEditLocationY
      // 
      spinEditLocationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLocationY.Location = new System.Drawing.Point(104, 407);
      spinEditLocationY.Name = "spinEditLocationY";
      spinEditLocationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLocationY.Size = new System.Drawing.Size(79, 20);
      spinEditLocationY.TabIndex = 18;
      spinEditLocationY.ValueChanged += spinEditLocationY_ValueChanged;
      // 
      // spinEditLocationZ
      // 
      spinEditLocationZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLocationZ.Location = new System.Drawing.Point(104, 433);
      spinEditLocationZ.Name = "spinEditLocationZ";
      spinEditLocationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLocationZ.Size = new System.Drawing.Size(79, 20);
      spinEditLocationZ.TabIndex = 20;
      spinEditLocationZ.ValueChanged += spinEditLocationZ_ValueChanged;
      // 
      // spinEditRotationX
      // 
      spinEditRotationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRotationX.Location = new System.Drawing.Point(104, 465);
      spinEditRotationX.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
      spinEditRotationX.Name = "spinEditRotationX";
      spinEditRotationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRotationX.Size = new System.Drawing.Size(79, 20);
      spinEditRotationX.TabIndex = 22;
      spinEditRotationX.ValueChanged += spinEditRotationX_ValueChanged;
      // 
      // spinEditRotationY
      // 
      spinEditRotationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRotationY.Location = new System.Drawing.Point(104, 491);
      spinEditRotationY.Name = "spinEditRotationY";
      spinEditRotationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRotationY.Size = new System.Drawing.Size(79, 20);
      spinEditRotationY.TabIndex = 25;
      spinEditRotationY.ValueChanged += spinEditRotationY_ValueChanged;
      // 
      // spinEditRotationZ
      // 
      spinEditRotationZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRotationZ.Location = new System.Drawing.Point(104, 517);
      spinEditRotationZ.Name = "spinEditRotationZ";
      spinEditRotationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRotationZ.Size = new System.Drawing.Size(79, 20);
      spinEditRotationZ.TabIndex = 28;
      spinEditRotationZ.ValueChanged += spinEditRotationZ_ValueChanged;
      // 
      // colorPickEditColor
      // 
      colorPickEditColor.EditValue = System.Drawing.Color.Empty;
      colorPickEditColor.Location = new System.Drawing.Point(104, 265);
      colorPickEditColor.Name = "colorPickEditColor";
      colorPickEditColor.Properties.AutomaticColor = System.Drawing.Color.Black;
      colorPickEditColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      colorPickEditColor.Size = new System.Drawing.Size(131, 20);
      colorPickEditColor.TabIndex = 6;
      colorPickEditColor.ColorChanged += colorPickEditColor_ColorChanged;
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
      barToolbarMain.FloatLocation = new System.Drawing.Point(404, 607);
      barToolbarMain.StandaloneBarDockControl = standaloneBarDockControlMain;
      barToolbarMain.Text = "Tools";
      // 
      // standaloneBarDockControlMain
      // 
      standaloneBarDockControlMain.AutoSize = true;
      standaloneBarDockControlMain.CausesValidation = false;
      standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
      standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
      standaloneBarDockControlMain.Manager = barManagerMain;
      standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
      standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
      standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 20);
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
      // listBoxControlUserGrids
      // 
      listBoxControlUserGrids.Location = new System.Drawing.Point(9, 65);
      listBoxControlUserGrids.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
      listBoxControlUserGrids.Name = "listBoxControlUserGrids";
      listBoxControlUserGrids.Size = new System.Drawing.Size(282, 140);
      listBoxControlUserGrids.TabIndex = 1;
      listBoxControlUserGrids.SelectedIndexChanged += listBoxControlUserGrids_SelectedIndexChanged;
      // 
      // xUCGridsUserGrids
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(listBoxControlUserGrids);
      Controls.Add(standaloneBarDockControlMain);
      Controls.Add(colorPickEditColor);
      Controls.Add(spinEditRotationZ);
      Controls.Add(spinEditRotationY);
      Controls.Add(spinEditRotationX);
      Controls.Add(spinEditLocationZ);
      Controls.Add(spinEditLocationY);
      Controls.Add(spinEditLocationX);
      Controls.Add(spinEditSpacing);
      Controls.Add(spinEditLength);
      Controls.Add(spinEditWidth);
      Controls.Add(textEditName);
      Controls.Add(checkEditShow);
      Controls.Add(labelControlTitle);
      Controls.Add(labelControlRotationZDegrees);
      Controls.Add(labelControlRotationYDegrees);
      Controls.Add(labelControlRotationXDegrees);
      Controls.Add(labelControlRotationZ);
      Controls.Add(labelControlRotationY);
      Controls.Add(labelControlLocationZ);
      Controls.Add(labelControlLocationY);
      Controls.Add(labelControlLengthDimension);
      Controls.Add(labelControlWidthDimension);
      Controls.Add(labelControlName);
      Controls.Add(labelControlColor);
      Controls.Add(labelControlRotationX);
      Controls.Add(labelControlWidth);
      Controls.Add(labelControlLocationX);
      Controls.Add(labelControlLength);
      Controls.Add(labelControlSpacing);
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      Name = "xUCGridsUserGrids";
      Size = new System.Drawing.Size(400, 570);
      ((System.ComponentModel.ISupportInitialize)(checkEditShow.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEditName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSpacing.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(colorPickEditColor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(barManagerMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(listBoxControlUserGrids)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    } // END OF 'InitializeComponent'

    #endregion METHODS (private designer generated)

  } // END OF 'xUCGridsUserGrids'

} // END OF NAMESPACE
