/*
 * Edits the list of white box shapes held in WhiteBox.MeshList through a list box and a panel of
 * property editors. Picking a list entry copies that item's fields into the editors. Each editor's
 * change handler writes its value back to the selected item, and most of them also raise
 * SheetPropertyChanged so a host can react. The shared flag m_nDoBlockEvents stops editor values
 * that code sets from being written back into items. Location and rotation each have a track bar
 * and a spin edit kept in step. SheetInitialize must run after construction and before use, since
 * it fills the combos, sets editor ranges and builds the toolbar whose New, Add and Delete buttons
 * rebuild the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraBars;

using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.TerrainStack;

namespace QUAMERA.HMES.Editor.Function
{
  internal partial class xUCLayoutWhiteBox : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Guard flag checked first by every editor and list handler. While it is true, those handlers
    /// return at once, so code can fill editors without writing values back into items or raising
    /// SheetPropertyChanged. Every place that sets it to true sets it back to false before it ends.
    /// </summary>
    private Boolean m_nDoBlockEvents;
    /// <summary>
    /// Positions in m_imageCollectionMain. They only hold if the AddImage calls in SheetInitialize
    /// keep this same order, because each toolbar button takes its icon by this index.
    /// </summary>
    private const int IMAGE_INDEX_TOOLBAR_NEW = 0;
    private const int IMAGE_INDEX_TOOLBAR_ADD = 1;
    private const int IMAGE_INDEX_TOOLBAR_DELETE = 2;
    private const int IMAGE_INDEX_TOOLBAR_DUPLICATE = 3;
    private const int IMAGE_INDEX_TOOLBAR_COPY = 4;
    private const int IMAGE_INDEX_TOOLBAR_PASTE = 5;
    private const int IMAGE_INDEX_TOOLBAR_LOAD = 6;
    private const int IMAGE_INDEX_TOOLBAR_SAVE = 7;
    /// <summary>
    /// Image list for the toolbar icons, built in SheetInitialize and disposed in DisposeCore.
    /// </summary>
    private DevExpress.Utils.ImageCollection m_imageCollectionMain;
    /// <summary>
    /// Keys passed to Toolbarx when the buttons are created, and used again by Toolbarx.Enabled to
    /// find a button to enable or disable.
    /// </summary>
    private const String TOOLBAR_ID_NEW = "ID_ToolbarNew";
    private const String TOOLBAR_ID_ADD = "ID_ToolbarAdd";
    private const String TOOLBAR_ID_DELETE = "ID_ToolbarDelete";
    private const String TOOLBAR_ID_DUPLICATE = "ID_ToolbarDuplicate";
    private const String TOOLBAR_ID_COPY = "ID_ToolbarCopy";
    private const String TOOLBAR_ID_PASTE = "ID_ToolbarPaste";
    private const String TOOLBAR_ID_LOAD = "ID_ToolbarLoad";
    private const String TOOLBAR_ID_SAVE = "ID_ToolbarSave";

    /// <summary>
    /// Signature of SheetPropertyChanged, matching System.EventHandler.
    /// </summary>
    public delegate void SheetPropertyChangedHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Only builds the designer controls; the combo lists, editor ranges and toolbar are set up
    /// later by SheetInitialize.
    /// </summary>
    public xUCLayoutWhiteBox()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Called from the designer's Dispose when disposing is true. It frees the image list, which
    /// may still be null if SheetInitialize never ran.
    /// </summary>
    private void DisposeCore()
    {
      if (m_imageCollectionMain != null)
      {
        m_imageCollectionMain.Dispose();
      }

      // UserLookAndFeel.Default is static, so without this removal the skin event would keep a
      // reference to this control after it is disposed.
      UserLookAndFeel.Default.StyleChanged -= DevExpressLookAndFeel_DefaultStyleChanged;
    }

    /// <summary>
    /// One-time setup that must follow construction. It hooks skin changes, builds the toolbar and
    /// gives every editor its list, range and number format. Events stay blocked throughout, so the
    /// setup values that controls report are not written into any item.
    /// </summary>
    public void SheetInitialize()
    {
      // SelectIndexZero and the range calls below can raise change events; the flag makes those
      // handlers return at once.
      m_nDoBlockEvents = true;

      // Unhooked again in DisposeCore.
      UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;

      // Applies the title styling once now, because the StyleChanged hook only covers later skin
      // changes.
      CustomSkinControls();

      m_imageCollectionMain = new DevExpress.Utils.ImageCollection();

      // The order here fixes the IMAGE_INDEX_TOOLBAR_ values: New is 0, Add 1, Delete 2, Duplicate
      // 3, Copy 4, Paste 5, Load 6 and Save 7.
      m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileNew);
      m_imageCollectionMain.AddImage(Properties.Resources.imgAdd);
      m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditDelete);
      m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditClone);
      m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditCopy);
      m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditPaste);
      m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileOpen);
      m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileSave);

      // Assigned before the buttons are added, so the image indexes passed to AddBarButtonItem
      // resolve against this collection.
      barManagerMain.Images = m_imageCollectionMain;

      DevExpressx.BarManagerx.DefaultProperties(barManagerMain);

      Toolbarx.DefaultStandaloneProperties(barToolbarMain);

      // BeginUpdate and EndUpdate bracket the eight button additions so the bar manager applies
      // them as one batch.
      barManagerMain.BeginUpdate();

      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_NEW, IMAGE_INDEX_TOOLBAR_NEW, "New WhiteBox List", false, toolbarButtonNew_ItemClick);
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ADD, IMAGE_INDEX_TOOLBAR_ADD, "Add WhiteBox Item", false, toolbarButtonAdd_ItemClick);
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_DELETE, IMAGE_INDEX_TOOLBAR_DELETE, Properties.Resources.z_ToolTip_Delete, false, toolbarButtonDelete_ItemClick);
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_DUPLICATE, IMAGE_INDEX_TOOLBAR_DUPLICATE, Properties.Resources.z_ToolTip_Duplicate, false, toolbarButtonDuplicate_ItemClick);
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_COPY, IMAGE_INDEX_TOOLBAR_COPY, Properties.Resources.z_ToolTip_Copy, false, toolbarButtonCopy_ItemClick);
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_PASTE, IMAGE_INDEX_TOOLBAR_PASTE, Properties.Resources.z_ToolTip_Paste, false, toolbarButtonPaste_ItemClick);
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_LOAD, IMAGE_INDEX_TOOLBAR_LOAD, "Load WhiteBox List from a File", false, toolbarButtonOpen_ItemClick);
      Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SAVE, IMAGE_INDEX_TOOLBAR_SAVE, "Save WhiteBox List to a File", false, toolbarButtonSave_ItemClick);

      barManagerMain.EndUpdate();

      // These five buttons start disabled, so only New, Add and Delete can be clicked after setup.
      Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_DUPLICATE, false);
      Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_COPY, false);
      Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_PASTE, false);
      Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_LOAD, false);
      Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SAVE, false);

      // Fills the type list and makes it pick-only. Handlers cast the selected index straight to
      // WhiteBox.Item.EObjectType, so the list order must match that enum's numbering.
      DevExpressx.ComboBoxEditx.AddRange(comboBoxEditType, WhiteBox.Item.ObjectTypeList);
      DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditType);
      DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditType);

      // Name is limited to 31 characters and comment to 255 characters.
      DevExpressx.TextEditx.MaxLength(textEditName, 31);

      // Group is a whole number from 0 to 256; MaskNumericDecimal is used for integer-valued
      // editors such as sides and segments.
      DevExpressx.SpinEditx.MinimumMaximum(spinEditGroup, 0M, 256M);
      DevExpressx.SpinEditx.MaskNumericDecimal(spinEditGroup);

      DevExpressx.TextEditx.MaxLength(textEditComment, 255);

      // Wide default location range on each axis. SetDimensionsToDatamap narrows it later to the
      // terrain size. The track bar holds whole numbers only, while the spin edit shows two
      // decimals.
      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLocationX, -5242880, 5242880);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLocationX);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditLocationX, -5242880, 5242880);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLocationX, 2);

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLocationY, -5242880, 5242880);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLocationY);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditLocationY, -5242880, 5242880);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLocationY, 2);

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLocationZ, -5242880, 5242880);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLocationZ);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditLocationZ, -5242880, 5242880);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLocationZ, 2);

      // Rotation runs from 0 to 360 on each axis. As with location, the track bar shows the whole
      // part of the value and the spin edit shows two decimals.
      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlRotationX, 0, 360);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlRotationX);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditRotationX, 0M, 360M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRotationX, 2);

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlRotationY, 0, 360);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlRotationY);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditRotationY, 0M, 360M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRotationY, 2);

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlRotationZ, 0, 360);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlRotationZ);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditRotationZ, 0M, 360M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRotationZ, 2);

      // Scale has a minimum of 1. This fits the default of 1 that SetControlsToDefaults writes.
      DevExpressx.SpinEditx.MinimumMaximum(spinEditScaleX, 1M, 256M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditScaleX, 2);
      spinEditScaleX.ToolTip = "Scale X";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditScaleY, 1M, 256M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditScaleY, 2);
      spinEditScaleY.ToolTip = "Scale Y";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditScaleZ, 1M, 256M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditScaleZ, 2);
      spinEditScaleZ.ToolTip = "Scale Z";

      // Arrow style and axes are filled the same way as type. Their selected indexes are cast to
      // WhiteBox.Item.EArrowStyle and OpenGL.Shapes.Common.EAxes, so both lists must keep those
      // enums' order.
      DevExpressx.ComboBoxEditx.AddRange(comboBoxEditArrowStyle, WhiteBox.Item.ArrowStyleList);
      DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditArrowStyle);
      DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditArrowStyle);

      DevExpressx.ComboBoxEditx.AddRange(comboBoxEditAxes, OpenGL.Shapes.Common.AxesList);
      DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditAxes);
      DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditAxes);

      // Alpha is a whole number from 0 to 255 and is stored on the item as Int32 beside the picked
      // color.
      DevExpressx.SpinEditx.MinimumMaximum(spinEditColorAlpha, 0M, 255M);
      DevExpressx.SpinEditx.MaskNumericDecimal(spinEditColorAlpha);
      spinEditColorAlpha.ToolTip = "Color Alpha";

      // Line width ranges from 1 to 64 with two decimals.
      DevExpressx.SpinEditx.MinimumMaximum(spinEditLineWidth, 1M, 64M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLineWidth, 2);

      // Size, radius, base radius and top radius share the 1 to 10240 range. Width, length and
      // height allow up to 1048576.
      DevExpressx.SpinEditx.MinimumMaximum(spinEditSize, 1M, 10240M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSize, 2);

      DevExpressx.SpinEditx.MinimumMaximum(spinEditWidth, 1M, 1048576M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditWidth, 2);
      spinEditWidth.ToolTip = "Width";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditLength, 1M, 1048576M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLength, 2);
      spinEditLength.ToolTip = "Length";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditHeight, 1M, 1048576M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditHeight, 2);
      spinEditHeight.ToolTip = "Height";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditRadius, 1M, 10240M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRadius, 2);
      spinEditRadius.ToolTip = "Radius";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditBaseRadius, 1M, 10240M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditBaseRadius, 2);
      spinEditBaseRadius.ToolTip = "Base Radius";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditTopRadius, 1M, 10240M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditTopRadius, 2);
      spinEditTopRadius.ToolTip = "Top Radius";

      // Sides start at 3 and segment counts start at 4. The default of 16 that
      // SetControlsToDefaults writes falls inside both ranges.
      DevExpressx.SpinEditx.MinimumMaximum(spinEditSides, 3M, 256M);
      DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSides);

      DevExpressx.SpinEditx.MinimumMaximum(spinEditSegments, 4M, 1024M);
      DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSegments);
      spinEditSegments.ToolTip = "Segments";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditWidthSegments, 4M, 1024M);
      DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWidthSegments);
      spinEditWidthSegments.ToolTip = "Width Segments";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditLengthSegments, 4M, 1024M);
      DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLengthSegments);
      spinEditLengthSegments.ToolTip = "Length Segments";

      // Start and arc angles run from 0 to 360 with two decimals.
      DevExpressx.SpinEditx.MinimumMaximum(spinEditStartAngle, 0M, 360M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditStartAngle, 2);
      spinEditStartAngle.ToolTip = "Start Angle";

      DevExpressx.SpinEditx.MinimumMaximum(spinEditArcAngle, 0M, 360M);
      DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditArcAngle, 2);
      spinEditArcAngle.ToolTip = "Arc Angle";

      // Setup is done, so user edits start reaching the selected item.
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Rebuilds the list box text from WhiteBox.MeshList.GetList() without touching the editors.
    /// Events are not blocked here; if clearing the list raises SelectedIndexChanged with index -1,
    /// that handler returns early.
    /// </summary>
    public void RefreshSheet()
    {
      listBoxControlItems.Items.Clear();
      // Entry i in the list box stands for MeshList.Items[i]. Every handler here relies on that,
      // because it uses SelectedIndex as the item index.
      DevExpressx.ListBoxControlx.AddRange(listBoxControlItems, WhiteBox.MeshList.GetList());
    }

    /// <summary>
    /// Limits the three location track bars and spin edits to the extent of the first stack item's
    /// datamap. With no datamap, it restores the wide default range used in SheetInitialize.
    /// </summary>
    public void SetDimensionsToDatamap()
    {
      // Fallback bounds, the same values SheetInitialize uses.
      Int32 nMinimumX = -5242880;
      Int32 nMaximumX = 5242880;
      Int32 nMinimumY = -5242880;
      Int32 nMaximumY = 5242880;
      Int32 nMinimumZ = -5242880;
      Int32 nMaximumZ = 5242880;

      // Only Stack.Items[0] is read, so the bounds follow the first terrain layer.
      if (!Datamap.IsNullOrEmpty(Stack.Items[0].Datamap))
      {
        Int32 nImageSizeX = Stack.Items[0].Datamap.Width;
        Int32 nImageSizeY = Stack.Items[0].Datamap.Length;
        Single nSpacingX = TerrainProperties.SpacingX;
        Single nSpacingY = TerrainProperties.SpacingY;
        Single nSpacingH = TerrainProperties.SpacingH;
        Single nHeightH = TerrainProperties.ScaleH;
        // X and Y run symmetric about zero over the full image extent. For example, Width 1024
        // with SpacingX 2.0 gives a range of -2048 to 2048. Each product is cut toward zero by the
        // Int32 cast.
        nMinimumX = -(Int32)(nImageSizeX * nSpacingX);
        nMaximumX = (Int32)(nImageSizeX * nSpacingX);
        nMinimumY = -(Int32)(nImageSizeY * nSpacingY);
        nMaximumY = (Int32)(nImageSizeY * nSpacingY);
        // Z covers half of ScaleH times SpacingH on each side. For example, ScaleH 100 with
        // SpacingH 4 gives 100 / 2 * 4 = 200, so Z runs from -200 to 200.
        nMinimumZ = -(Int32)(nHeightH / 2.0f * nSpacingH);
        nMaximumZ = (Int32)(nHeightH / 2.0f * nSpacingH);
      }

      // Only the bounds and tick spacing change; the two-decimal mask set in SheetInitialize stays
      // on the spin edits.
      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLocationX, nMinimumX, nMaximumX);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLocationX);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditLocationX, nMinimumX, nMaximumX);

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLocationY, nMinimumY, nMaximumY);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLocationY);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditLocationY, nMinimumY, nMaximumY);

      DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlLocationZ, nMinimumZ, nMaximumZ);
      DevExpressx.TrackBarControlx.TickFrequency(trackBarControlLocationZ);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditLocationZ, nMinimumZ, nMaximumZ);
    }

    /// <summary>
    /// Empties the whole mesh list and resets every editor. Events are blocked while resetting, so
    /// the default values are not written into any item before the host is told once at the end.
    /// </summary>
    private void toolbarButtonNew_ItemClick(object sender, ItemClickEventArgs e)
    {
      m_nDoBlockEvents = true;

      // Cleared before the editors reset. With no items left, even an unblocked handler would fail
      // its index check.
      WhiteBox.MeshList.Clear();
      listBoxControlItems.Items.Clear();
      SetControlsToDefaults();

      m_nDoBlockEvents = false;

      // Raised after unblocking so a listener sees the already emptied list.
      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Appends a new item, rebuilds the list and selects the new last entry, which loads its values
    /// into the editors.
    /// </summary>
    private void toolbarButtonAdd_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Caps the list at 1024 items; a click at the cap does nothing.
      if (WhiteBox.MeshList.Count == 1024)
        return;

      m_nDoBlockEvents = true;

      WhiteBox.MeshList.Add();

      // The list is rebuilt under the guard, so the selection changes caused by Clear and AddRange
      // do not load editors halfway through.
      listBoxControlItems.Items.Clear();
      DevExpressx.ListBoxControlx.AddRange(listBoxControlItems, WhiteBox.MeshList.GetList());

      m_nDoBlockEvents = false;

      // Done after unblocking on purpose. This selection must reach
      // listBoxControlItems_SelectedIndexChanged so the new item's fields fill the editors and
      // EnableObjectControls runs for its type.
      DevExpressx.ListBoxControlx.SelectIndexLast(listBoxControlItems);

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Removes the selected item, then either resets the editors when the list becomes empty or
    /// reselects the first entry.
    /// </summary>
    private void toolbarButtonDelete_ItemClick(object sender, ItemClickEventArgs e)
    {
      // With nothing selected, or an empty list, there is nothing to remove and no event is
      // raised.
      if (listBoxControlItems.SelectedIndex == -1)
        return;

      if (WhiteBox.MeshList.Items.Count == 0)
        return;

      // The list box index is used straight as the MeshList index, which depends on the list box
      // being rebuilt from MeshList after every change.
      Int32 nIndex = listBoxControlItems.SelectedIndex;

      WhiteBox.MeshList.Items.RemoveAt(nIndex);

      // No item remains to show, so the editors go back to defaults under the guard instead of
      // loading an entry.
      if (WhiteBox.MeshList.Items.Count == 0)
      {
        m_nDoBlockEvents = true;

        listBoxControlItems.Items.Clear();
        SetControlsToDefaults();

        m_nDoBlockEvents = false;
      }
      else
      {
        m_nDoBlockEvents = true;

        listBoxControlItems.Items.Clear();
        DevExpressx.ListBoxControlx.AddRange(listBoxControlItems, WhiteBox.MeshList.GetList());

        m_nDoBlockEvents = false;

        // Selects entry 0 with events live, so the editors reload from whatever item is now first.
        // For example, deleting entry 2 of 5 leaves 4 items and shows item 0.
        DevExpressx.ListBoxControlx.SelectIndexZero(listBoxControlItems);
      }

      // Raised on both paths once the list and editors are consistent.
      OnSheetPropertyChanged(new System.EventArgs());
    }

    private void toolbarButtonDuplicate_ItemClick(object sender, ItemClickEventArgs e)
    {
    }

    private void toolbarButtonCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
    }

    private void toolbarButtonPaste_ItemClick(object sender, ItemClickEventArgs e)
    {
    }

    private void toolbarButtonOpen_ItemClick(object sender, ItemClickEventArgs e)
    {
    }

    private void toolbarButtonSave_ItemClick(object sender, ItemClickEventArgs e)
    {
    }

    /// <summary>
    /// Copies every field of the chosen item into its editor, then enables only the editors that
    /// matter for that item's type.
    /// </summary>
    private void listBoxControlItems_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Skipped while the list is being rebuilt, so a temporary index during Clear and AddRange
      // does not load editors.
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      // -1 means no selection, for example just after Items.Clear.
      if (nIndex == -1)
        return;

      // Every editor set below has a change handler; blocking keeps them from writing the same
      // values back and raising SheetPropertyChanged about forty times.
      m_nDoBlockEvents = true;

      // Enum values are used as combo indexes, the reverse of the cast in
      // comboBoxEditType_SelectedIndexChanged.
      comboBoxEditType.SelectedIndex = (Int32)WhiteBox.MeshList.Items[nIndex].ObjectType;
      textEditName.Text = WhiteBox.MeshList.Items[nIndex].Name;
      spinEditGroup.Value = WhiteBox.MeshList.Items[nIndex].Group;
      textEditComment.Text = WhiteBox.MeshList.Items[nIndex].Comment;
      checkEditIsVisible.Checked = WhiteBox.MeshList.Items[nIndex].IsVisible;

      // The track bar takes the value cut to a whole number and the spin edit takes the exact
      // value. For example, LocationX -3.7 shows -3 on the bar and -3.70 in the spin edit.
      trackBarControlLocationX.Value = (Int32)WhiteBox.MeshList.Items[nIndex].LocationX;
      spinEditLocationX.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].LocationX;
      trackBarControlLocationY.Value = (Int32)WhiteBox.MeshList.Items[nIndex].LocationY;
      spinEditLocationY.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].LocationY;
      trackBarControlLocationZ.Value = (Int32)WhiteBox.MeshList.Items[nIndex].LocationZ;
      spinEditLocationZ.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].LocationZ;

      trackBarControlRotationX.Value = (Int32)WhiteBox.MeshList.Items[nIndex].RotationX;
      spinEditRotationX.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].RotationX;
      trackBarControlRotationY.Value = (Int32)WhiteBox.MeshList.Items[nIndex].RotationY;
      spinEditRotationY.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].RotationY;
      trackBarControlRotationZ.Value = (Int32)WhiteBox.MeshList.Items[nIndex].RotationZ;
      spinEditRotationZ.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].RotationZ;

      // Scale has no track bar, so only the spin edit is filled.
      spinEditScaleX.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].ScaleX;
      spinEditScaleY.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].ScaleY;
      spinEditScaleZ.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].ScaleZ;

      comboBoxEditArrowStyle.SelectedIndex = (Int32)WhiteBox.MeshList.Items[nIndex].ArrowStyle;
      comboBoxEditAxes.SelectedIndex = (Int32)WhiteBox.MeshList.Items[nIndex].Axes;
      colorEditColor.Color = WhiteBox.MeshList.Items[nIndex].Color;
      spinEditColorAlpha.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].Alpha;
      spinEditLineWidth.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].LineWidth;
      spinEditSize.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].Size;
      spinEditWidth.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].Width;
      spinEditLength.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].Length;
      spinEditHeight.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].Height;
      spinEditRadius.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].Radius;
      spinEditBaseRadius.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].BaseRadius;
      spinEditTopRadius.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].TopRadius;
      spinEditSides.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].Sides;
      spinEditSegments.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].Segments;
      spinEditWidthSegments.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].WidthSegments;
      spinEditLengthSegments.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].LengthSegments;
      spinEditStartAngle.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].StartAngle;
      spinEditArcAngle.Value = (Decimal)WhiteBox.MeshList.Items[nIndex].ArcAngle;
      checkEditIsPie.Checked = WhiteBox.MeshList.Items[nIndex].IsPie;
      checkEditIsShaded.Checked = WhiteBox.MeshList.Items[nIndex].IsShaded;
      checkEditIsSmooth.Checked = WhiteBox.MeshList.Items[nIndex].IsSmooth;
      checkEditIsTwoSided.Checked = WhiteBox.MeshList.Items[nIndex].IsTwoSided;
      checkEditIsWireframe.Checked = WhiteBox.MeshList.Items[nIndex].IsWireframe;

      m_nDoBlockEvents = false;

      // Called after unblocking; the index is known to be valid here because of the -1 check
      // above.
      EnableObjectControls();
    }

    /// <summary>
    /// Changing the type updates the item and then re-runs EnableObjectControls, so the set of
    /// usable editors follows the new type right away.
    /// </summary>
    private void comboBoxEditType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      // Guards the MeshList access; the same check opens every editor handler below.
      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      // The combo index becomes the enum value directly, for example index 0 becomes EObjectType
      // value 0.
      WhiteBox.MeshList.Items[nIndex].ObjectType = (WhiteBox.Item.EObjectType)comboBoxEditType.SelectedIndex;

      EnableObjectControls();

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Renames the selected item and rebuilds the list so the entry shows the new name. It raises
    /// no SheetPropertyChanged.
    /// </summary>
    private void textEditName_TextChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Name = textEditName.Text;

      // The list rebuild clears and reselects entries. With the guard on, the reselection of
      // nIndex does not reload all editors while the user is still typing in the name box.
      m_nDoBlockEvents = true;

      listBoxControlItems.Items.Clear();
      DevExpressx.ListBoxControlx.AddRange(listBoxControlItems, WhiteBox.MeshList.GetList());
      listBoxControlItems.SelectedIndex = nIndex;

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Stores the group as a whole number; no SheetPropertyChanged is raised for this change.
    /// </summary>
    private void spinEditGroup_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Group = (Int32)spinEditGroup.Value;
    }

    /// <summary>
    /// Stores the comment text only, without raising SheetPropertyChanged.
    /// </summary>
    private void textEditComment_TextChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Comment = textEditComment.Text;
    }

    /// <summary>
    /// Visibility changes are passed on to listeners like the shape properties.
    /// </summary>
    private void checkEditIsVisible_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].IsVisible = checkEditIsVisible.Checked;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Writes the dragged whole-number position into the item, then mirrors it in the spin edit.
    /// </summary>
    private void trackBarControlLocationX_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].LocationX = trackBarControlLocationX.Value;

      // Blocking stops the spin edit's own handler from writing the same value back and raising a
      // second SheetPropertyChanged.
      m_nDoBlockEvents = true;
      spinEditLocationX.Value = (Decimal)trackBarControlLocationX.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Stores the exact spin value, decimals included, and moves the track bar to its whole part.
    /// </summary>
    private void spinEditLocationX_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].LocationX = (Single)spinEditLocationX.Value;

      m_nDoBlockEvents = true;
      // For example, typing 12.75 stores 12.75 on the item and puts the bar at 12. Dragging the
      // bar afterwards overwrites the item with a whole number.
      trackBarControlLocationX.Value = (Int32)spinEditLocationX.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Same pairing as X for the Y axis: the track bar writes a whole number and updates the spin
    /// edit under the guard.
    /// </summary>
    private void trackBarControlLocationY_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].LocationY = trackBarControlLocationY.Value;

      m_nDoBlockEvents = true;
      spinEditLocationY.Value = (Decimal)trackBarControlLocationY.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// The Y spin edit keeps decimals on the item and moves the bar to the cut-down value.
    /// </summary>
    private void spinEditLocationY_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].LocationY = (Single)spinEditLocationY.Value;

      m_nDoBlockEvents = true;
      trackBarControlLocationY.Value = (Int32)spinEditLocationY.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Z axis track bar, same pattern as X and Y.
    /// </summary>
    private void trackBarControlLocationZ_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].LocationZ = trackBarControlLocationZ.Value;

      m_nDoBlockEvents = true;
      spinEditLocationZ.Value = (Decimal)trackBarControlLocationZ.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Z axis spin edit, same pattern; its range comes from SheetInitialize or
    /// SetDimensionsToDatamap.
    /// </summary>
    private void spinEditLocationZ_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].LocationZ = (Single)spinEditLocationZ.Value;

      m_nDoBlockEvents = true;
      trackBarControlLocationZ.Value = (Int32)spinEditLocationZ.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Rotation uses the same track bar and spin edit pairing as location, within 0 to 360.
    /// </summary>
    private void trackBarControlRotationX_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].RotationX = trackBarControlRotationX.Value;

      m_nDoBlockEvents = true;
      spinEditRotationX.Value = (Decimal)trackBarControlRotationX.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// For example, 45.75 degrees is stored on the item exactly, while the bar moves to 45.
    /// </summary>
    private void spinEditRotationX_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].RotationX = (Single)spinEditRotationX.Value;

      m_nDoBlockEvents = true;
      trackBarControlRotationX.Value = (Int32)spinEditRotationX.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Rotation Y track bar; the mirrored spin edit update is guarded the same way.
    /// </summary>
    private void trackBarControlRotationY_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].RotationY = trackBarControlRotationY.Value;

      m_nDoBlockEvents = true;
      spinEditRotationY.Value = (Decimal)trackBarControlRotationY.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Rotation Y spin edit; decimals reach the item but not the bar.
    /// </summary>
    private void spinEditRotationY_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].RotationY = (Single)spinEditRotationY.Value;

      m_nDoBlockEvents = true;
      trackBarControlRotationY.Value = (Int32)spinEditRotationY.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Rotation Z track bar, same pattern.
    /// </summary>
    private void trackBarControlRotationZ_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].RotationZ = trackBarControlRotationZ.Value;

      m_nDoBlockEvents = true;
      spinEditRotationZ.Value = (Decimal)trackBarControlRotationZ.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Rotation Z spin edit, same pattern.
    /// </summary>
    private void spinEditRotationZ_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].RotationZ = (Single)spinEditRotationZ.Value;

      m_nDoBlockEvents = true;
      trackBarControlRotationZ.Value = (Int32)spinEditRotationZ.Value;
      m_nDoBlockEvents = false;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Scale axes have no track bar, so the handler only converts the decimal to Single, stores it
    /// and notifies.
    /// </summary>
    private void spinEditScaleX_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].ScaleX = (Single)spinEditScaleX.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Scale Y, same as Scale X.
    /// </summary>
    private void spinEditScaleY_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].ScaleY = (Single)spinEditScaleY.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Scale Z, same as Scale X.
    /// </summary>
    private void spinEditScaleZ_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].ScaleZ = (Single)spinEditScaleZ.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// The combo index is cast straight to EArrowStyle, so the order of ArrowStyleList decides
    /// which style each entry means.
    /// </summary>
    private void comboBoxEditArrowStyle_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].ArrowStyle = (WhiteBox.Item.EArrowStyle)comboBoxEditArrowStyle.SelectedIndex;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// The combo index is cast straight to OpenGL.Shapes.Common.EAxes, which relies on the order of
    /// AxesList.
    /// </summary>
    private void comboBoxEditAxes_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Axes = (OpenGL.Shapes.Common.EAxes)comboBoxEditAxes.SelectedIndex;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Fires on ColorChanged and stores the picked color; alpha is kept apart in its own spin edit.
    /// </summary>
    private void colorEditColor_ColorChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Color = colorEditColor.Color;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Stores alpha as Int32; the spin range keeps it between 0 and 255.
    /// </summary>
    private void spinEditColorAlpha_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Alpha = (Int32)spinEditColorAlpha.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Line width reaches the item as Single.
    /// </summary>
    private void spinEditLineWidth_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].LineWidth = (Single)spinEditLineWidth.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Size is used by the Point and Square types in EnableObjectControls.
    /// </summary>
    private void spinEditSize_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Size = (Single)spinEditSize.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Width, length and height are stored as Single. Which of them applies depends on the type,
    /// through EnableObjectControls.
    /// </summary>
    private void spinEditWidth_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Width = (Single)spinEditWidth.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Length, same pattern as width.
    /// </summary>
    private void spinEditLength_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Length = (Single)spinEditLength.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Height, same pattern as width.
    /// </summary>
    private void spinEditHeight_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Height = (Single)spinEditHeight.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Radius is used by the round types such as Sphere, Disc, Arc and Circle.
    /// </summary>
    private void spinEditRadius_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Radius = (Single)spinEditRadius.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Base radius is enabled only for Cone.
    /// </summary>
    private void spinEditBaseRadius_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].BaseRadius = (Single)spinEditBaseRadius.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Top radius is enabled only for Cone, next to base radius.
    /// </summary>
    private void spinEditTopRadius_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].TopRadius = (Single)spinEditTopRadius.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// The spin value is cast to Int32; the mask and the 3 to 256 range keep it a whole number.
    /// </summary>
    private void spinEditSides_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Sides = (Int32)spinEditSides.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Segment counts are stored as Int32 within 4 to 1024.
    /// </summary>
    private void spinEditSegments_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].Segments = (Int32)spinEditSegments.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Width segments, same pattern.
    /// </summary>
    private void spinEditWidthSegments_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].WidthSegments = (Int32)spinEditWidthSegments.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Length segments, same pattern.
    /// </summary>
    private void spinEditLengthSegments_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].LengthSegments = (Int32)spinEditLengthSegments.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// The angles are stored as Single within 0 to 360 and are enabled only for Arc.
    /// </summary>
    private void spinEditStartAngle_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].StartAngle = (Single)spinEditStartAngle.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Arc angle, same pattern as start angle.
    /// </summary>
    private void spinEditArcAngle_ValueChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].ArcAngle = (Single)spinEditArcAngle.Value;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Each flag check box writes its checked state to the matching item flag and notifies
    /// listeners.
    /// </summary>
    private void checkEditIsPie_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].IsPie = checkEditIsPie.Checked;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Shaded flag, same pattern.
    /// </summary>
    private void checkEditIsShaded_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].IsShaded = checkEditIsShaded.Checked;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Smooth flag, same pattern.
    /// </summary>
    private void checkEditIsSmooth_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].IsSmooth = checkEditIsSmooth.Checked;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Two-sided flag, enabled for Disc and Plane.
    /// </summary>
    private void checkEditIsTwoSided_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].IsTwoSided = checkEditIsTwoSided.Checked;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Wireframe flag, same pattern.
    /// </summary>
    private void checkEditIsWireframe_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 nIndex = listBoxControlItems.SelectedIndex;

      if (nIndex < 0 || nIndex >= WhiteBox.MeshList.Count)
        return;

      WhiteBox.MeshList.Items[nIndex].IsWireframe = checkEditIsWireframe.Checked;

      OnSheetPropertyChanged(new System.EventArgs());
    }

    /// <summary>
    /// Raised after most item edits and after New, Add and Delete. Name, group and comment edits do
    /// not raise it.
    /// </summary>
    public event SheetPropertyChangedHandler SheetPropertyChanged;

    /// <summary>
    /// Fires the SheetPropertyChanged event
    /// </summary>
    protected virtual void OnSheetPropertyChanged(System.EventArgs e)
    {
      // With no subscribers the delegate is null and nothing happens.
      if (SheetPropertyChanged != null)
      {
        SheetPropertyChanged(this, e);
      }
    }

    /// <summary>
    /// Keeps the title label in line with the active skin each time the application-wide look and
    /// feel changes.
    /// </summary>
    private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, System.EventArgs e)
    {
      CustomSkinControls();
    }

    /// <summary>
    /// Runs once from SheetInitialize and again after every skin change.
    /// </summary>
    private void CustomSkinControls()
    {
      DevExpressx.LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
    }

    /// <summary>
    /// Disables every shape-specific editor, then re-enables the ones the selected item's type
    /// uses. Common editors such as name, location, rotation, scale and color are never touched.
    /// Callers must make sure SelectedIndex is a valid item index, because it is used without a
    /// check.
    /// </summary>
    private void EnableObjectControls()
    {
      // Starting from all-disabled means a type change never leaves an earlier type's editors
      // enabled. A type with no case below ends with all of them disabled.
      comboBoxEditArrowStyle.Enabled = false;
      comboBoxEditAxes.Enabled = false;

      spinEditLineWidth.Enabled = false;
      spinEditSize.Enabled = false;
      spinEditWidth.Enabled = false;
      spinEditLength.Enabled = false;
      spinEditHeight.Enabled = false;
      spinEditRadius.Enabled = false;
      spinEditBaseRadius.Enabled = false;
      spinEditTopRadius.Enabled = false;
      spinEditSides.Enabled = false;
      spinEditSegments.Enabled = false;
      spinEditWidthSegments.Enabled = false;
      spinEditLengthSegments.Enabled = false;
      spinEditStartAngle.Enabled = false;
      spinEditArcAngle.Enabled = false;

      checkEditIsPie.Enabled = false;
      checkEditIsShaded.Enabled = false;
      checkEditIsSmooth.Enabled = false;
      checkEditIsTwoSided.Enabled = false;
      checkEditIsWireframe.Enabled = false;

      // Chooses by the stored item type, not by the combo, so it also works right after the item's
      // fields are loaded.
      switch (WhiteBox.MeshList.Items[listBoxControlItems.SelectedIndex].ObjectType)
      {
        // Cone has a separate base and top radius, a height and a side count, plus the shaded and
        // wireframe flags.
        case WhiteBox.Item.EObjectType.Cone:
          spinEditBaseRadius.Enabled = true;
          spinEditTopRadius.Enabled = true;
          spinEditHeight.Enabled = true;
          spinEditSides.Enabled = true;
          checkEditIsShaded.Enabled = true;
          checkEditIsWireframe.Enabled = true;
          break;
        // Cube, Diamond and Pyramid all use width, height and length with shaded and wireframe.
        case WhiteBox.Item.EObjectType.Cube:
          spinEditWidth.Enabled = true;
          spinEditHeight.Enabled = true;
          spinEditLength.Enabled = true;
          checkEditIsShaded.Enabled = true;
          checkEditIsWireframe.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Cylinder:
          spinEditRadius.Enabled = true;
          spinEditHeight.Enabled = true;
          spinEditSides.Enabled = true;
          checkEditIsShaded.Enabled = true;
          checkEditIsWireframe.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Diamond:
          spinEditWidth.Enabled = true;
          spinEditHeight.Enabled = true;
          spinEditLength.Enabled = true;
          checkEditIsShaded.Enabled = true;
          checkEditIsWireframe.Enabled = true;
          break;
        // Disc and Plane are the only types that enable the two-sided flag.
        case WhiteBox.Item.EObjectType.Disc:
          spinEditRadius.Enabled = true;
          spinEditSegments.Enabled = true;
          checkEditIsTwoSided.Enabled = true;
          checkEditIsShaded.Enabled = true;
          checkEditIsWireframe.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Plane:
          spinEditWidth.Enabled = true;
          spinEditLength.Enabled = true;
          checkEditIsTwoSided.Enabled = true;
          checkEditIsShaded.Enabled = true;
          checkEditIsWireframe.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Pyramid:
          spinEditWidth.Enabled = true;
          spinEditHeight.Enabled = true;
          spinEditLength.Enabled = true;
          checkEditIsShaded.Enabled = true;
          checkEditIsWireframe.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Sphere:
          spinEditRadius.Enabled = true;
          spinEditSides.Enabled = true;
          checkEditIsShaded.Enabled = true;
          checkEditIsWireframe.Enabled = true;
          break;
        // Arc is the only type using the start and arc angles and the pie flag, and it picks the
        // plane it lies in with the axes combo.
        case WhiteBox.Item.EObjectType.Arc:
          comboBoxEditAxes.Enabled = true;
          spinEditRadius.Enabled = true;
          spinEditStartAngle.Enabled = true;
          spinEditArcAngle.Enabled = true;
          spinEditSegments.Enabled = true;
          checkEditIsPie.Enabled = true;
          break;
        // Arrow is the only type that enables the arrow style combo.
        case WhiteBox.Item.EObjectType.Arrow:
          comboBoxEditAxes.Enabled = true;
          comboBoxEditArrowStyle.Enabled = true;
          spinEditWidth.Enabled = true;
          spinEditHeight.Enabled = true;
          spinEditLength.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Circle:
          comboBoxEditAxes.Enabled = true;
          spinEditRadius.Enabled = true;
          spinEditSegments.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Ellipse:
          comboBoxEditAxes.Enabled = true;
          spinEditWidth.Enabled = true;
          spinEditLength.Enabled = true;
          spinEditSegments.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Line:
          comboBoxEditAxes.Enabled = true;
          spinEditLength.Enabled = true;
          break;
        // Point only uses size; Square uses size plus axes.
        case WhiteBox.Item.EObjectType.Point:
          spinEditSize.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Rectangle:
          comboBoxEditAxes.Enabled = true;
          spinEditWidth.Enabled = true;
          spinEditLength.Enabled = true;
          break;
        case WhiteBox.Item.EObjectType.Square:
          comboBoxEditAxes.Enabled = true;
          spinEditSize.Enabled = true;
          break;
      }
    }

    /// <summary>
    /// Writes the default value into every editor. Both callers run it with events blocked, so
    /// these values only change what is shown and never touch an item. It needs SheetInitialize to
    /// have run first, because it selects combo indexes that only exist once the lists are filled.
    /// </summary>
    private void SetControlsToDefaults()
    {
      // Index 0 is the first type AddRange put in from ObjectTypeList.
      comboBoxEditType.SelectedIndex = 0; 
      textEditName.Text = "";
      spinEditGroup.Value = 0;
      textEditComment.Text = "";
      // Visible is on by default.
      checkEditIsVisible.Checked = true;

      trackBarControlLocationX.Value = 0;
      spinEditLocationX.Value = 0;
      trackBarControlLocationY.Value = 0;
      spinEditLocationY.Value = 0;
      trackBarControlLocationZ.Value = 0;
      spinEditLocationZ.Value = 0;

      trackBarControlRotationX.Value = 0;
      spinEditRotationX.Value = 0;
      trackBarControlRotationY.Value = 0;
      spinEditRotationY.Value = 0;
      trackBarControlRotationZ.Value = 0;
      spinEditRotationZ.Value = 0;

      // Scale defaults to 1, the minimum its range allows.
      spinEditScaleX.Value = 1;
      spinEditScaleY.Value = 1;
      spinEditScaleZ.Value = 1;

      // These fixed combo indexes only hold while the arrow style and axes lists keep their
      // current order and length.
      comboBoxEditArrowStyle.SelectedIndex = 3;
      comboBoxEditAxes.SelectedIndex = 1;
      colorEditColor.Color = OpenGL.Objects.Common.COLOR_DEFAULT;
      // Alpha 255 is the top of its 0 to 255 range.
      spinEditColorAlpha.Value = 255;
      spinEditLineWidth.Value = 1;
      spinEditSize.Value = 1024;
      spinEditWidth.Value = 1024;
      spinEditLength.Value = 1024;
      spinEditHeight.Value = 1024;
      spinEditRadius.Value = 512;
      spinEditBaseRadius.Value = 512;
      // Top radius 1 with base radius 512 sets the cone editors to a narrow top over a wide base.
      spinEditTopRadius.Value = 1;
      // 16 sits inside the sides range of 3 to 256 and the segments range of 4 to 1024.
      spinEditSides.Value = 16;
      spinEditSegments.Value = 16;
      spinEditWidthSegments.Value = 16;
      spinEditLengthSegments.Value = 16;
      spinEditStartAngle.Value = 0;
      spinEditArcAngle.Value = 0;

      checkEditIsPie.Checked = false;
      // Shaded is the only flag on by default; the others start off.
      checkEditIsShaded.Checked = true;
      checkEditIsSmooth.Checked = false;
      checkEditIsTwoSided.Checked = false;
      checkEditIsWireframe.Checked = false;
    }
  }
}
