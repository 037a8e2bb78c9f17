/*
 * Drives the terrain stack panel: a checked list that mirrors TerrainStack.Stack item for item,
 * with index 0 as the base terrain and devices after it. Toolbar buttons, keys and list clicks
 * add, reorder, edit, build, copy, load and save items. Each action changes the shared
 * TerrainStack.Stack, updates the matching TerrainStackItem in m_stackList (numbered name, icons,
 * check state), refreshes the list and sends the selected item's datamap, mask or result mask to
 * the viewport. SheetInitialize must run first, because it stores the main form and viewport,
 * builds the toolbars and binds the list. While multi-step changes move the selection,
 * m_nDoBlockEvents mutes the selection handler, and IsStackBuilt recolors the build button after
 * every change that can leave a device unbuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using QUAMERA.HMES;
using Platform = QUAMERA.HMES.Platform;
using GDIDrawing = QUAMERA.HMES.GDIDrawing;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.TerrainStack;


namespace QUAMERA.HMES.Editor.Function
{
	/// <summary>
	/// Panel control whose list rows must stay index-aligned with TerrainStack.Stack.Items:
	/// m_stackList[i] shows Items[i], and nearly every method indexes both lists with the same
	/// number.
	/// </summary>
	internal class xUCTerrainStack : XtraUserControl
	{
		#region Type Methods

		/// <summary>
		/// Row model for the bound list box: the template shows Icon1, Icon2, Name and Comment, and
		/// the checkbox follows IsEnabled. GUID holds the stack item's ItemGUID.
		/// </summary>
		internal class TerrainStackItem
		{
			/// <summary>
			/// Thumbnail and group-border icon for the item's datamap, drawn in place by the
			/// DrawItemIcon methods.
			/// </summary>
			private Bitmap m_bmpIcon1;
			/// <summary>
			/// Mask thumbnail icon. It is null on the base item, so every mask drawing method skips
			/// the base row.
			/// </summary>
			private Bitmap m_bmpIcon2;

			public long GUID { get; set; }
			public Bitmap Icon1
			{
				get { return m_bmpIcon1; }
				set { m_bmpIcon1 = value; }
			}
			public Bitmap Icon2
			{
				get { return m_bmpIcon2; }
				set { m_bmpIcon2 = value; }
			}
			public string Name { get; set; }
			public string Comment { get; set; }
			public bool IsEnabled { get; set; }


			/// <summary>
			/// Copies references, not pixels, so after the call both items point at the same
			/// bitmaps. The move methods rely on this to swap two rows through a temporary item
			/// without redrawing them.
			/// </summary>
			public void Copy(TerrainStackItem cSourceItem)
			{
				this.GUID    = cSourceItem.GUID;
				this.Icon1   = cSourceItem.Icon1;
				this.Icon2   = cSourceItem.Icon2;
				this.Name    = cSourceItem.Name;
				this.Comment = cSourceItem.Comment;
				this.IsEnabled   = cSourceItem.IsEnabled;
			}


			/// <summary>
			/// Releases both icon bitmaps. Callers first remove the item from m_stackList, so the
			/// list never renders a disposed bitmap.
			/// </summary>
			public void Dispose()
			{
				GDIDrawing.Bitmapx.Dispose(ref m_bmpIcon1);
				GDIDrawing.Bitmapx.Dispose(ref m_bmpIcon2);
			}
		}
		/// <summary>
		/// Chooses which datamap of the selected stack item UpdateViewportTerrain sends to the
		/// viewport. The view check buttons on the Tools bar set it.
		/// </summary>
		private enum EViewSource
		{
			Datamap,
			Mask,
			ResultMaskA,
			ResultMaskB,
		}
		#endregion

		#region Class Constants
		/// <summary>
		/// Index of the base terrain item, which is always the first row and can't be moved,
		/// deleted, unchecked or edited as a device.
		/// </summary>
		private const int BASE_ITEM = 0;
		/// <summary>
		/// Zero means "no mask" in MaskItemIndex and "not found" from FindStackMaskItemGUIDIndex.
		/// Because index 0 is also the base item, the base can never serve as a mask source.
		/// </summary>
		private const int NO_MASK = 0;

		/// <summary>
		/// Minimum file length ItemLoad accepts before it reads any header field.
		/// </summary>
		private const int SIZEOF_HEADER = 64;
		/// <summary>
		/// Fixed byte width in which the file identifier string is written and read.
		/// </summary>
		private const int FILE_ID_LENGTH = 16;
		private const int TYPE_ID_LENGTH = 16;
		private const string FILE_ID_STRING = "TerreSculptor";
		private const string TYPE_ID_STRING = "TSstack";

		/// <summary>
		/// Only header version written by ItemSave and accepted by ItemLoad. Any other value makes
		/// the load stop with a version error.
		/// </summary>
		private const int FILE_VERSION_100 = 0x100;
		/// <summary>
		/// Count of reserved header bytes after the base-datamap flag. The icon code reuses the
		/// same value, 24, as the side length of its thumbnails.
		/// </summary>
		private const int PADDING_BYTE_COUNT = 24;
		#endregion

		#region Class Members
		/// <summary>
		/// Current view choice. ClearStack resets it to Datamap, and the view buttons change it.
		/// </summary>
		private EViewSource m_eViewSource;
		/// <summary>
		/// When true, SelectedIndexChanged returns at once, so setting SelectedIndex during moves,
		/// deletes and clears doesn't redraw the viewport halfway through the change.
		/// </summary>
		private bool m_nDoBlockEvents;

		/// <summary>
		/// Data source of the list box. CheckMember binds each row's checkbox to IsEnabled.
		/// </summary>
		private BindingList<TerrainStackItem> m_stackList;

		private xformMain m_cFormMain = null;
		private Viewport.xUCViewportControl m_cViewportControl = null;
		#endregion

		#region Toolbar ImageCollection Constants
		/// <summary>
		/// Positions in m_imageCollectionMain. SheetInitialize must add the images in exactly this
		/// order, because toolbar items refer to them by index.
		/// </summary>
		private const int IMAGE_INDEX_TOOLBAR_NEWSTACK     =  0;
		private const int IMAGE_INDEX_TOOLBAR_NEWDEVICE    =  1;
		private const int IMAGE_INDEX_TOOLBAR_COLLAPSE     =  2;
		private const int IMAGE_INDEX_TOOLBAR_MOVEUP       =  3;
		private const int IMAGE_INDEX_TOOLBAR_MOVEDOWN     =  4;
		private const int IMAGE_INDEX_TOOLBAR_EDIT         =  5;
		private const int IMAGE_INDEX_TOOLBAR_DELETE       =  6;
		private const int IMAGE_INDEX_TOOLBAR_DUPLICATE    =  7;
		private const int IMAGE_INDEX_TOOLBAR_COPY         =  8;
		private const int IMAGE_INDEX_TOOLBAR_PASTE        =  9;
		private const int IMAGE_INDEX_TOOLBAR_LOAD         = 10;
		private const int IMAGE_INDEX_TOOLBAR_SAVE         = 11;

		/// <summary>
		/// BUILD and UNBUILT are two images for the same button, which IsStackBuilt switches
		/// between.
		/// </summary>
		private const int IMAGE_INDEX_TOOLBAR_BUILD        = 12;
		private const int IMAGE_INDEX_TOOLBAR_UNBUILT      = 13;

		private const int IMAGE_INDEX_TOOLBAR_VIEWDATAMAP  = 14;
		private const int IMAGE_INDEX_TOOLBAR_VIEWMASK     = 15;
		private const int IMAGE_INDEX_TOOLBAR_VIEWRESULTMASKA  = 16;
		private const int IMAGE_INDEX_TOOLBAR_VIEWRESULTMASKB  = 17;

		private const int IMAGE_INDEX_TOOLBAR_INFORMATION  = 18;

		/// <summary>
		/// Image list handed to barManagerMain. DisposeCore releases it.
		/// </summary>
		private DevExpress.Utils.ImageCollection m_imageCollectionMain;
		#endregion

		#region Toolbar ID Constants
		/// <summary>
		/// Item IDs through which Toolbarx.Enabled and Toolbarx.Checked find buttons after they are
		/// created.
		/// </summary>
		private const string TOOLBAR_ID_NEWSTACK     = "ID_ToolbarNewStack";
		private const string TOOLBAR_ID_NEWDEVICE    = "ID_ToolbarNewDevice";
		private const string TOOLBAR_ID_COLLAPSE     = "ID_ToolbarCollapse";
		private const string TOOLBAR_ID_MOVEUP       = "ID_ToolbarMoveUp";
		private const string TOOLBAR_ID_MOVEDOWN     = "ID_ToolbarMoveDown";
		private const string TOOLBAR_ID_EDIT         = "ID_ToolbarEdit";
		private const string TOOLBAR_ID_DELETE       = "ID_ToolbarDelete";
		private const string TOOLBAR_ID_DUPLICATE    = "ID_ToolbarDuplicate";
		private const string TOOLBAR_ID_COPY         = "ID_ToolbarCopy";
		private const string TOOLBAR_ID_PASTE        = "ID_ToolbarPaste";
		private const string TOOLBAR_ID_LOAD         = "ID_ToolbarLoad";
		private const string TOOLBAR_ID_SAVE         = "ID_ToolbarSave";

		private const string TOOLBAR_ID_BUILD        = "ID_ToolbarBuild";

		private const string TOOLBAR_ID_VIEWDATAMAP  = "ID_ToolbarViewDatamap";
		private const string TOOLBAR_ID_VIEWMASK     = "ID_ToolbarViewMask";
		private const string TOOLBAR_ID_VIEWRESULTMASKA = "ID_ToolbarViewResultMaskA";
		private const string TOOLBAR_ID_VIEWRESULTMASKB = "ID_ToolbarViewResultMaskB";
		private const string TOOLBAR_ID_INFORMATION  = "ID_ToolbarInformation";
		#endregion

		#region Popup Menu ID Constants
		/// <summary>
		/// IDs of entries in the Edit and Build drop-down menus.
		/// </summary>
		private const string POPUPMENU_ID_EDITDEVICE  = "ID_PopupMenuEditDevice";
		private const string POPUPMENU_ID_EDITMASK    = "ID_PopupMenuEditMask";

		private const string POPUPMENU_ID_BUILDDEVICE   = "ID_PopupMenuBuildDevice";
		private const string POPUPMENU_ID_BUILDTODEVICE   = "ID_PopupMenuBuildToDevice";
		private const string POPUPMENU_ID_BUILDFROMDEVICE = "ID_PopupMenuBuildFromDevice";
		private const string POPUPMENU_ID_BUILDALL        = "ID_PopupMenuBuildAll";
		#endregion

		#region Toolbar Class Members

		/// <summary>
		/// Build drop-down button kept as a field so IsStackBuilt can swap its image.
		/// </summary>
		DevExpress.XtraBars.BarButtonItem m_bbiBuildButton;

		/// <summary>
		/// Shared group index of the four view check items, so they work as one exclusive choice.
		/// </summary>
		private const int TOOLBAR_GROUP_VIEW = 1;
		#endregion

		#region MouseClick Class Members

		/// <summary>
		/// Point of the last MouseDown in the list box. DoubleClick uses it to decide which column
		/// was hit.
		/// </summary>
		private int m_iListBoxMouseX = 0;
		private int m_iListBoxMouseY = 0;

		/// <summary>
		/// Set by MouseClick and consumed by the next ItemChecking or DoubleClick. While set, the
		/// next check change is cancelled.
		/// </summary>
		private bool m_nListBoxMouseClick = false;
		#endregion

		#region Designer Class Members
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl labelControlTitle;
		private DevExpress.XtraBars.BarManager barManagerMain;
		private DevExpress.XtraBars.Bar barToolbarMain;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlStack;
		private DevExpress.XtraEditors.PanelControl panelControlProperties;
		private DevExpress.XtraEditors.LabelControl labelControlStackStatus;
		private DevExpress.XtraBars.Bar barToolbarTools;
		#endregion



		#region Initialize
		public xUCTerrainStack()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Calls DisposeCore only for an explicit dispose, then the designer container, then the
		/// base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) DisposeCore();
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Unsubscribing matters because the default look-and-feel object is static: left
		/// subscribed, its StyleChanged event would keep this control reachable and call
		/// CustomSkinControls on a disposed control.
		/// </summary>
		private void DisposeCore()
		{
			if (m_imageCollectionMain != null) m_imageCollectionMain.Dispose();

			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= DevExpressLookAndFeel_DefaultStyleChanged;
		}

		/// <summary>
		/// Selected row, which is also the index into TerrainStack.Stack.Items. It is -1 when
		/// nothing is selected.
		/// </summary>
		public int TerrainStackSelectedIndex
		{
			get { return checkedListBoxControlStack.SelectedIndex; }
		}


		/// <summary>
		/// One-time setup that must run before any other member is used. It stores the form and
		/// viewport, hooks the skin event, fills the image list, builds both toolbars and their
		/// drop-downs, defines the list row template, and binds m_stackList holding only the base
		/// row.
		/// </summary>
		public void SheetInitialize(xformMain formMain)
		{
			m_cFormMain = formMain;
			m_cViewportControl = formMain.dlgViewportControl;

			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;
			CustomSkinControls();


			/////
			///// Load up the Toolbar ImageCollection.
			/////
			m_imageCollectionMain = new ImageCollection();
			// The add order here defines the image indices used by the toolbar items below.
			// Inserting an image anywhere shifts every later button.
			m_imageCollectionMain.AddImage(Properties.Resources.imgTerrainStackNew          ); // IMAGE_INDEX_TOOLBAR_NEWSTACK     =  0
			m_imageCollectionMain.AddImage(Properties.Resources.imgTerrainStackNewItem      ); // IMAGE_INDEX_TOOLBAR_NEWDEVICE    =  1
			m_imageCollectionMain.AddImage(Properties.Resources.imgTerrainStackCollapse     ); // IMAGE_INDEX_TOOLBAR_COLLAPSE     =  2
			m_imageCollectionMain.AddImage(Properties.Resources.imgMoveUp                   ); // IMAGE_INDEX_TOOLBAR_MOVEUP       =  3
			m_imageCollectionMain.AddImage(Properties.Resources.imgMoveDown                 ); // IMAGE_INDEX_TOOLBAR_MOVEDOWN     =  4
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditProperties       ); // IMAGE_INDEX_TOOLBAR_EDIT         =  5
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditDelete           ); // IMAGE_INDEX_TOOLBAR_DELETE       =  6
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditClone            ); // IMAGE_INDEX_TOOLBAR_DUPLICATE    =  7
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditCopy             ); // IMAGE_INDEX_TOOLBAR_COPY         =  8
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditPaste            ); // IMAGE_INDEX_TOOLBAR_PASTE        =  9
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileOpen             ); // IMAGE_INDEX_TOOLBAR_LOAD         = 10
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileSave             ); // IMAGE_INDEX_TOOLBAR_SAVE         = 11
			                                                                                                                 
			m_imageCollectionMain.AddImage(Properties.Resources.imgTerrainStackBuild        ); // IMAGE_INDEX_TOOLBAR_BUILD        = 12
			m_imageCollectionMain.AddImage(Properties.Resources.imgTerrainStackUnBuilt      ); // IMAGE_INDEX_TOOLBAR_UNBUILT      = 13
			                                                                                                                 
			m_imageCollectionMain.AddImage(Properties.Resources.imgHeightmapColor           ); // IMAGE_INDEX_TOOLBAR_VIEWDATAMAP  = 14
			m_imageCollectionMain.AddImage(Properties.Resources.imgMaskViewModeBase         ); // IMAGE_INDEX_TOOLBAR_VIEWMASK     = 15
			// The Mask, ResultMaskA and ResultMaskB view buttons all use the same base image.
			m_imageCollectionMain.AddImage(Properties.Resources.imgMaskViewModeBase         ); // IMAGE_INDEX_TOOLBAR_VIEWRESULTMASKA  = 16
			m_imageCollectionMain.AddImage(Properties.Resources.imgMaskViewModeBase         ); // IMAGE_INDEX_TOOLBAR_VIEWRESULTMASKB = 17
			                                                                                                                 
			m_imageCollectionMain.AddImage(Properties.Resources.imgDocumentInfo             ); // IMAGE_INDEX_TOOLBAR_INFORMATION  = 18

			barManagerMain.Images = m_imageCollectionMain;



			/////
			///// Set Toolbar BarManager Properties.
			/////
			BarManagerx.DefaultProperties(barManagerMain);

			Toolbarx.DefaultStandaloneProperties(barToolbarMain);
			Toolbarx.DefaultStandaloneProperties(barToolbarTools);

		

			//
			// Add BarItems to BarManager.
			//
			#region Add Toolbar Items to Main Manager

			barManagerMain.BeginUpdate();

			// Drop-down for the Edit button. Clicking the button itself edits the device, and the
			// menu also offers the mask editor.
			PopupMenu popupMenuEdit = new PopupMenu();
			popupMenuEdit.Manager = barManagerMain;

			BarButtonItem bbiEditDevice = Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_EDITDEVICE, "Edit Device", toolbarButtonEditDevice_ItemClick);
			BarButtonItem bbiEditMask = Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_EDITMASK, "Edit Mask", toolbarButtonEditMask_ItemClick);

			popupMenuEdit.AddItems(bbiEditDevice, bbiEditMask);


			// Drop-down for the Build button. The bracketed keys in the captions match the
			// non-Control cases in checkedListBoxControlStack_KeyDown.
			PopupMenu popupMenuBuild = new PopupMenu();
			popupMenuBuild.Manager = barManagerMain;

			BarButtonItem bbiBuildDevice = Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_BUILDDEVICE, "Build Device [F6]", toolbarButtonBuildDevice_ItemClick);
			BarButtonItem bbiBuildToDevice = Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_BUILDTODEVICE, "Build to Device [F2]", toolbarButtonBuildToDevice_ItemClick);
			BarButtonItem bbiBuildFromDevice = Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_BUILDFROMDEVICE, "Build from Device [F3]", toolbarButtonBuildFromDevice_ItemClick);
			BarButtonItem bbiBuildAll = Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_BUILDALL, "Build All [F5]", toolbarButtonBuildAll_ItemClick);

			popupMenuBuild.AddItems(bbiBuildDevice, bbiBuildToDevice, bbiBuildFromDevice, bbiBuildAll);

			

			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_NEWSTACK, IMAGE_INDEX_TOOLBAR_NEWSTACK, Properties.Resources.z_ToolTip_NewTerrainStack, false, toolbarButtonNewStack_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_NEWDEVICE, IMAGE_INDEX_TOOLBAR_NEWDEVICE, Properties.Resources.z_ToolTip_NewDevice, false, toolbarButtonNewDevice_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_COLLAPSE, IMAGE_INDEX_TOOLBAR_COLLAPSE, Properties.Resources.z_ToolTip_CollapseTerrainStack, false, toolbarButtonCollapse_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_MOVEUP, IMAGE_INDEX_TOOLBAR_MOVEUP, Properties.Resources.z_ToolTip_MoveDeviceUp, false, toolbarButtonMoveUp_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_MOVEDOWN, IMAGE_INDEX_TOOLBAR_MOVEDOWN, Properties.Resources.z_ToolTip_MoveDeviceDown, false, toolbarButtonMoveDown_ItemClick);
			Toolbarx.AddBarButtonDropDownItem(barManagerMain, barToolbarMain, TOOLBAR_ID_EDIT, IMAGE_INDEX_TOOLBAR_EDIT, Properties.Resources.z_ToolTip_EditDevice, true, false, popupMenuEdit, toolbarButtonEditDevice_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_DELETE, IMAGE_INDEX_TOOLBAR_DELETE, Properties.Resources.z_ToolTip_DeleteDevice, false, toolbarButtonDelete_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_DUPLICATE, IMAGE_INDEX_TOOLBAR_DUPLICATE, Properties.Resources.z_ToolTip_DuplicateDevice, false, toolbarButtonDuplicate_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_COPY, IMAGE_INDEX_TOOLBAR_COPY, Properties.Resources.z_ToolTip_CopyDevice, false, toolbarButtonCopy_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_PASTE, IMAGE_INDEX_TOOLBAR_PASTE, Properties.Resources.z_ToolTip_PasteDevice, false, toolbarButtonPaste_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_LOAD, IMAGE_INDEX_TOOLBAR_LOAD, Properties.Resources.z_ToolTip_LoadTerrainStack, false, toolbarButtonLoad_ItemClick);
			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SAVE, IMAGE_INDEX_TOOLBAR_SAVE, Properties.Resources.z_ToolTip_SaveTerrainStack, false, toolbarButtonSave_ItemClick);

			
			// Stored so IsStackBuilt can switch its image. Clicking the button directly runs Build
			// All.
			m_bbiBuildButton = Toolbarx.AddBarButtonDropDownItem(barManagerMain, barToolbarMain, TOOLBAR_ID_BUILD, IMAGE_INDEX_TOOLBAR_BUILD, Properties.Resources.z_ToolTip_BuildTerrainStack, true, false, popupMenuBuild, toolbarButtonBuildAll_ItemClick);

			// The four view items share TOOLBAR_GROUP_VIEW. Each click handler sets m_eViewSource
			// and redraws the viewport.
			Toolbarx.AddBarCheckItem(barManagerMain, barToolbarTools, TOOLBAR_ID_VIEWDATAMAP, TOOLBAR_GROUP_VIEW, IMAGE_INDEX_TOOLBAR_VIEWDATAMAP, Properties.Resources.z_ToolTip_TerrainStackViewDatamap, false, toolbarButtonViewDatamap_ItemClick);
			Toolbarx.AddBarCheckItem(barManagerMain, barToolbarTools, TOOLBAR_ID_VIEWMASK, TOOLBAR_GROUP_VIEW, IMAGE_INDEX_TOOLBAR_VIEWMASK, Properties.Resources.z_ToolTip_TerrainStackViewMask, false, toolbarButtonViewMask_ItemClick);
			Toolbarx.AddBarCheckItem(barManagerMain, barToolbarTools, TOOLBAR_ID_VIEWRESULTMASKA, TOOLBAR_GROUP_VIEW, IMAGE_INDEX_TOOLBAR_VIEWRESULTMASKA, Properties.Resources.z_ToolTip_TerrainStackViewResultMaskA, false, toolbarButtonViewResultMaskA_ItemClick);
			Toolbarx.AddBarCheckItem(barManagerMain, barToolbarTools, TOOLBAR_ID_VIEWRESULTMASKB, TOOLBAR_GROUP_VIEW, IMAGE_INDEX_TOOLBAR_VIEWRESULTMASKB, Properties.Resources.z_ToolTip_TerrainStackViewResultMaskB, false, toolbarButtonViewResultMaskB_ItemClick);

			Toolbarx.AddBarButtonItem(barManagerMain, barToolbarTools, TOOLBAR_ID_INFORMATION, IMAGE_INDEX_TOOLBAR_INFORMATION, Properties.Resources.z_ToolTip_TerrainStackInformation, true, toolbarButtonInformation_ItemClick);

			barManagerMain.EndUpdate();
			#endregion



		
			/////
			///// Set up the Stack ListBox.
			/// 
			DevExpress.XtraEditors.TableLayout.ItemTemplateBase templateStack = new ();

			// column definitions
			DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinitionUpDown = new ();
			// Row layout: two 36-pixel icon columns (Icon1, Icon2) followed by a 240-pixel text
			// column.
			tableColumnDefinitionUpDown.Length.Value = 36;
			DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinitionUpDownMask = new ();
			tableColumnDefinitionUpDownMask.Length.Value = 36;
			DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinitionText = new ();
			tableColumnDefinitionText.Length.Value = 240;

			templateStack.Columns.Add(tableColumnDefinitionUpDown);
			templateStack.Columns.Add(tableColumnDefinitionUpDownMask);
			templateStack.Columns.Add(tableColumnDefinitionText);

			// elements
			DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElementIconBuiltBalloon = new ();
			templatedItemElementIconBuiltBalloon.ColumnIndex = 0;
			templatedItemElementIconBuiltBalloon.FieldName = "Icon1";
			templatedItemElementIconBuiltBalloon.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			templatedItemElementIconBuiltBalloon.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			templatedItemElementIconBuiltBalloon.StretchHorizontal = true;
			templatedItemElementIconBuiltBalloon.StretchVertical = true;
			templatedItemElementIconBuiltBalloon.Text = "element1";
			templatedItemElementIconBuiltBalloon.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;

			DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElementIconMask = new ();
			templatedItemElementIconMask.ColumnIndex = 1;
			templatedItemElementIconMask.FieldName = "Icon2";
			templatedItemElementIconMask.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			templatedItemElementIconMask.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			templatedItemElementIconMask.StretchHorizontal = true;
			templatedItemElementIconMask.StretchVertical = true;
			templatedItemElementIconMask.Text = "element2";
			templatedItemElementIconMask.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;

			// Column 2 holds the bold Name in row 0 above the Comment in row 1, while the spans
			// let both icon columns cover the full height.
			DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElementText = new ();
			templatedItemElementText.Appearance.Normal.FontStyleDelta = FontStyle.Bold;
			templatedItemElementText.Appearance.Normal.Options.UseFont = true;
			templatedItemElementText.ColumnIndex = 2;
			templatedItemElementText.FieldName = "Name";
			templatedItemElementText.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			templatedItemElementText.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
			templatedItemElementText.RowIndex = 0;
			templatedItemElementText.StretchHorizontal = true;
			templatedItemElementText.Text = "element3";
			templatedItemElementText.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;

			DevExpress.XtraEditors.TableLayout.TemplatedItemElement templatedItemElementComment = new ();
			templatedItemElementComment.ColumnIndex = 2;
			templatedItemElementComment.FieldName = "Comment";
			templatedItemElementComment.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			templatedItemElementComment.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
			templatedItemElementComment.RowIndex = 1;
			templatedItemElementComment.StretchHorizontal = true;
			templatedItemElementComment.Text = "element4";
			templatedItemElementComment.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;

			templateStack.Elements.Add(templatedItemElementIconBuiltBalloon);
			templateStack.Elements.Add(templatedItemElementIconMask);
			templateStack.Elements.Add(templatedItemElementText);
			templateStack.Elements.Add(templatedItemElementComment);
			templateStack.Name = "templateStack";


			// rows
			DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new ();
			DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new ();

			templateStack.Rows.Add(tableRowDefinition1);
			templateStack.Rows.Add(tableRowDefinition2);


			//spans
			DevExpress.XtraEditors.TableLayout.TableSpan templateSpan1 = new ();
			templateSpan1.RowSpan = 3;

			DevExpress.XtraEditors.TableLayout.TableSpan templateSpan2 = new ();
			templateSpan2.ColumnIndex = 1;
			templateSpan2.RowSpan = 3;

			templateStack.Spans.Add(templateSpan1);
			templateStack.Spans.Add(templateSpan2);


			checkedListBoxControlStack.Templates.Add(templateStack);
			// A fixed 40-pixel row height fits the icons, which are drawn within a 32x32 area.
			checkedListBoxControlStack.ItemHeight = 40;


			checkedListBoxControlStack.BeginUpdate();
			checkedListBoxControlStack.Items.Clear();

			// A new list replaces any earlier one and starts with only the base row, which matches
			// a stack that holds just its base item.
			m_stackList = new BindingList<TerrainStackItem>();
			AddBaseDatamapItemToTerrainStackItems();

			checkedListBoxControlStack.DataSource = m_stackList;
			checkedListBoxControlStack.CheckMember = "IsEnabled";

			checkedListBoxControlStack.EndUpdate();


			// Fills the status label with count, memory and size for the initial one-item list.
			StatusUpdate();
		}


		/// <summary>
		/// Resets both the shared stack and the list to the base item alone. nResetBaseDatamap is
		/// passed to TerrainStack.Stack.Clear to say whether the base datamap is reset as well.
		/// Afterwards the view is set back to the datamap and the viewport shows the selected row.
		/// </summary>
		public void ClearStack(bool nResetBaseDatamap)
		{
			m_nDoBlockEvents = true;

			TerrainStack.Stack.Clear(nResetBaseDatamap);

			// Removes row 1 over and over until only the base remains, disposing each removed
			// row's icons after it has left the bound list.
			while (m_stackList.Count > 1)
			{
				TerrainStackItem item = m_stackList[BASE_ITEM + 1];
				m_stackList.RemoveAt(BASE_ITEM + 1);
				item.Dispose();
			}

			// Repaints the base icon's inner 24x24 square with group color 0.
			DrawItemIcon1Default(BASE_ITEM + 0);
			checkedListBoxControlStack.Refresh();

			SetInterfaceForSelectedListBoxItem();

			// Set the view to Base Item datamap.
			Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEWDATAMAP, true);
			m_eViewSource = EViewSource.Datamap;
			UpdateViewportTerrain();

			StatusUpdate();
			m_nDoBlockEvents = false;
		}


		/// <summary>
		/// Appends a row for every stack item from index 1 on. It expects m_stackList to hold only
		/// the base row, as it does after ClearStack, and ItemLoad calls it in that state.
		/// </summary>
		public void RefreshStackList()
		{
			long itemGUID;
			string itemName; string itemComment;
			bool itemEnabled;

			m_nDoBlockEvents = true;

			for (int index = BASE_ITEM + 1; index < TerrainStack.Stack.Items.Count; index++)
			{
				itemGUID    = TerrainStack.Stack.Items[index].ItemGUID;

				// The index is zero-padded to three digits, so item 7 named Blur shows as "007
				// Blur".
				itemName    = index.ToString("D3") + " " + TerrainStack.Stack.Items[index].Device.Name;
				itemComment = TerrainStack.Stack.Items[index].Device.Comment;
				itemEnabled = TerrainStack.Stack.Items[index].IsItemEnabled;

				m_stackList.Add(new TerrainStackItem { GUID = itemGUID, Icon1 = Properties.Resources.imgTerrainStackDefault, Icon2 = Properties.Resources.imgTerrainStackDefault, Name = itemName, Comment = itemComment, IsEnabled = itemEnabled });

				DrawItemIconGroupColor(index);
				DrawItemIcon1Thumbnail(index);
			}

			///// Update the stack list box.

			TerrainStack.Stack.FixupStackItemIndexes();
			FixupStackMaskPointers();

			DrawItemIcon2Thumbnails();

			checkedListBoxControlStack.Refresh();
			StatusUpdate();

			IsStackBuilt();

			m_nDoBlockEvents = false;
		}


		/// <summary>
		/// Turns on or off only the buttons that don't depend on the selected row. Move, edit,
		/// delete and clipboard buttons are handled by SetInterfaceForSelectedListBoxItem.
		/// </summary>
		public void SetTerrainStackForProjectOpen(bool nOpen)
		{
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_NEWSTACK, nOpen);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_NEWDEVICE, nOpen);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_COLLAPSE, nOpen);

			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_LOAD, nOpen);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SAVE, nOpen);

			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_BUILD, nOpen);

			StatusUpdate();
		}
		#endregion

		#region ListBox Events

		/// <summary>
		/// Runs the action for the column under the point saved at MouseDown: x from 0 to 42 edits
		/// the device, 44 to 82 edits the mask, and 84 to 335 opens properties. Points below the
		/// last row do nothing, and so do x values of 43 and 83.
		/// </summary>
		private void checkedListBoxControlStack_DoubleClick(object sender, EventArgs e)
		{
			// Clears the click flag so the double-click's own click doesn't cancel a later
			// checkbox change.
			m_nListBoxMouseClick = false;

			if (checkedListBoxControlStack.IndexFromPoint(new Point(m_iListBoxMouseX, m_iListBoxMouseY)) == -1) return;

			if (m_iListBoxMouseX >= 0 && m_iListBoxMouseX < 43)
			{
				ItemEditDevice();
			}
			else if (m_iListBoxMouseX >= 44 && m_iListBoxMouseX < 83)
			{
				ItemEditMask();
			}
			else if (m_iListBoxMouseX >= 84 && m_iListBoxMouseX < 336)
			{
				DeviceProperties();
			}
		}


		/// <summary>
		/// Vetoes check changes on the base row. It also cancels the change that follows a recorded
		/// mouse click and consumes that click.
		/// </summary>
		private void checkedListBoxControlStack_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
		{
			if (sender is CheckedListBoxControl)
			{
				if (e.Index == BASE_ITEM) e.Cancel = true;
				if (m_nListBoxMouseClick)
				{
					m_nListBoxMouseClick = false;
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Copies the new check state into the row and the stack item. Either way the item is
		/// marked unbuilt, because turning it on or off changes every later result.
		/// </summary>
		private void checkedListBoxControlStack_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			var index = e.Index;
			var value = e.State;

			// The base row can't change state, so nothing is written for index 0.
			if (index == BASE_ITEM) return;

			switch(value)
			{
				case CheckState.Unchecked:
				{
					m_stackList[index].IsEnabled = false;
					TerrainStack.Stack.Items[index].IsItemEnabled = false;

					TerrainStack.Stack.Items[index].IsItemBuilt = false;
				}
				break;

				case CheckState.Checked:
				{
					m_stackList[index].IsEnabled = true;
					TerrainStack.Stack.Items[index].IsItemEnabled = true;

					TerrainStack.Stack.Items[index].IsItemBuilt = false;
				}
				break;
			}

			IsStackBuilt();
		}


		/// <summary>
		/// Keyboard shortcuts for the list. With Control, the letters map to new, build all, move,
		/// edit, load and duplicate, while C and V are caught but do nothing. Without Control,
		/// Delete, Enter and the F keys match the Build menu captions.
		/// </summary>
		private void checkedListBoxControlStack_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.I:   ItemNewDevice();      break;
					case Keys.B:   ItemBuildAll();       break;

					case Keys.D:   ItemMoveDown();       break;
					case Keys.U:   ItemMoveUp();         break;
					case Keys.E:   ItemEditDevice();     break;
					case Keys.M:   ItemEditMask();       break;

					case Keys.L:   ItemLoad();           break;

					case Keys.C:                         break;
					case Keys.V:                         break;

					case Keys.P:   ItemDuplicate();      break;
				}
			}
			else
			{
				switch (e.KeyCode)
				{
					case Keys.Delete:   ItemDelete();          break;

					case Keys.Enter:    DeviceProperties();    break;
					case Keys.F2:       ItemBuildToDevice();   break;
					case Keys.F3:       ItemBuildFromDevice(); break;

					case Keys.F5:       ItemBuildAll();        break;
					case Keys.F6:       ItemBuildDevice();     break;
				}
			}
		}



		/// <summary>
		/// Records that a mouse click took place, which checkedListBoxControlStack_ItemChecking
		/// uses to cancel the next check change.
		/// </summary>
		private void checkedListBoxControlStack_MouseClick(object sender, MouseEventArgs e)
		{
			m_nListBoxMouseClick = true;
		}

		/// <summary>
		/// Saves the press point for the column test in the double-click handler.
		/// </summary>
		private void checkedListBoxControlStack_MouseDown(object sender, MouseEventArgs e)
		{
			m_iListBoxMouseX = e.X;
			m_iListBoxMouseY = e.Y;
		}

		private void checkedListBoxControlStack_MouseUp(object sender, MouseEventArgs e)
		{

		}


		/// <summary>
		/// Skipped while events are blocked and when the list is empty. Otherwise the button states
		/// follow the new selection and the viewport shows that item.
		/// </summary>
		private void checkedListBoxControlStack_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;
			if(checkedListBoxControlStack.ItemCount == 0) return;

			SetInterfaceForSelectedListBoxItem();
			UpdateViewportTerrain();
		}
		#endregion

		#region Toolbar Events
		private void toolbarButtonNewStack_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemNewStack();
		}
		private void toolbarButtonNewDevice_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemNewDevice();
		}
		private void toolbarButtonCollapse_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemCollapse();
		}
		private void toolbarButtonMoveUp_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemMoveUp();
		}
		private void toolbarButtonMoveDown_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemMoveDown();
		}
		private void toolbarButtonEditDevice_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemEditDevice();
		}
		private void toolbarButtonEditMask_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemEditMask();
		}
		private void toolbarButtonDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemDelete();
		}
		private void toolbarButtonDuplicate_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemDuplicate();
		}
		private void toolbarButtonCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemCopy();
		}
		private void toolbarButtonPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemPaste();
		}
		private void toolbarButtonLoad_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemLoad();
		}
		private void toolbarButtonSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemSave();
		}

		private void toolbarButtonBuildDevice_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemBuildDevice();
		}

		private void toolbarButtonBuildToDevice_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemBuildToDevice();
		}

		private void toolbarButtonBuildFromDevice_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemBuildFromDevice();
		}

		private void toolbarButtonBuildAll_ItemClick(object sender, ItemClickEventArgs e)
		{
			ItemBuildAll();
		}



		/// <summary>
		/// The view handlers only switch the source and redraw. The selected item is unchanged.
		/// </summary>
		private void toolbarButtonViewDatamap_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_eViewSource = EViewSource.Datamap;
			UpdateViewportTerrain();
		}
		private void toolbarButtonViewMask_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_eViewSource = EViewSource.Mask;
			UpdateViewportTerrain();
		}
		private void toolbarButtonViewResultMaskA_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_eViewSource = EViewSource.ResultMaskA;
			UpdateViewportTerrain();
		}
		private void toolbarButtonViewResultMaskB_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_eViewSource = EViewSource.ResultMaskB;
			UpdateViewportTerrain();
		}
		/// <summary>
		/// Shows the information dialog modally and disposes it on close.
		/// </summary>
		private void toolbarButtonInformation_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (xformInformation cForm = new xformInformation())
			{
				cForm.ShowDialog();
			}
		}
		#endregion


		#region DevExpress LookAndFeel
		/// <summary>
		/// Reapplies the custom title styling whenever the global skin changes.
		/// </summary>
		private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
		{
			CustomSkinControls();
		}

		private void CustomSkinControls()
		{
			LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
		}
		#endregion


		#region Code Region

		/// <summary>
		/// Creates the base row with a fresh GUID from GUID.GetGUID, a default Icon1 and no Icon2.
		/// It is always enabled, and checkedListBoxControlStack_ItemChecking keeps it so.
		/// </summary>
		private void AddBaseDatamapItemToTerrainStackItems()
		{
			m_stackList.Add(new TerrainStackItem { GUID = GUID.GetGUID(), Icon1 = Properties.Resources.imgTerrainStackDefault, Icon2 = null, Name = "000 Base Terrain", Comment = "The Base Terrain Heightmap", IsEnabled = true });
		}

		/// <summary>
		/// If the base datamap's width and length no longer match item 1, the user is told and the
		/// whole stack is resized to the base. Only item 1 is compared, and with only the base item
		/// present the method returns at once.
		/// </summary>
		private void BaseDatamapResolutionChanged()
		{
			if (TerrainStack.Stack.Items.Count == 1) return;

			if (!Dimensions.AreDimensionsEqual(TerrainStack.Stack.Items[BASE_ITEM + 0].Datamap.Width, TerrainStack.Stack.Items[BASE_ITEM + 0].Datamap.Length, TerrainStack.Stack.Items[BASE_ITEM + 1].Datamap.Width, TerrainStack.Stack.Items[BASE_ITEM + 1].Datamap.Length))
			{
				DevExpressx.MessageBoxx.Information("The Terrain Stack's Base Datamap's dimensions have changed. The entire Terrain Stack must be resized.");
				TerrainStack.Stack.ResizeToBase();
			}
		}
		#endregion

		#region Stack Functions
		/// <summary>
		/// Asks for confirmation through the new-stack dialog, then clears the stack, passing on
		/// the dialog's choice about resetting the base datamap.
		/// </summary>
		private void ItemNewStack()
		{
			bool doClear;
			
			using (xformNewStack cForm = new xformNewStack())
			{
				cForm.ShowDialog();
				doClear = cForm.dlgChoiceButtonYes;
				if (doClear) ClearStack(cForm.dlgClearBaseDatamap);
			}
		}

		/// <summary>
		/// Adds a device of the type picked in the dialog, appends its row and selects it. A
		/// Modifier device can be built at once when the settings ask for it. The base datamap must
		/// already hold data, and a None choice means the dialog was cancelled.
		/// </summary>
		private void ItemNewDevice()
		{
			var validDatamap = !Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[BASE_ITEM].Datamap);
			if (!validDatamap)
			{
				DevExpressx.MessageBoxx.Information("The Base Terrain Datamap cannot be empty, it must contain a New Terrain or an Imported Heightmap.");
				return;
			}



			int index;

			DeviceManager.EDeviceType deviceType;
			using (xformNewDevice cForm = new xformNewDevice())
			{
				cForm.ShowDialog();
				deviceType = cForm.dlgItemDeviceType;
			}

			if (deviceType == DeviceManager.EDeviceType.None) return;



			// Add and refresh.
			index = TerrainStack.Stack.Add(deviceType);
			if (index == -1)
			{
				DevExpressx.MessageBoxx.Exclamation("An error occurred adding the Device to the Terrain Stack!");
				return;
			}


			// The device takes the viewport's current colorset.
			TerrainStack.Stack.Items[index].Device.Colorset = m_cViewportControl.Colorset;

			long itemGUID = TerrainStack.Stack.Items[index].ItemGUID;
			string itemName = index.ToString("D3") + " " + TerrainStack.Stack.Items[index].Device.Name;
			// The comment goes through Stringx.Left with 32 here. RefreshStackList and
			// ItemDuplicate take the device comment unchanged.
			string itemComment = Stringx.Left(TerrainStack.Stack.Items[index].Device.Comment, 32);
			m_stackList.Add(new TerrainStackItem { GUID = itemGUID, Icon1 = Properties.Resources.imgTerrainStackDefault, Icon2 = Properties.Resources.imgTerrainStackDefault, Name = itemName, Comment = itemComment, IsEnabled = true });
			checkedListBoxControlStack.Refresh();

			// Selecting the new row fires SelectedIndexChanged, which updates the buttons and
			// viewport before any auto-build.
			checkedListBoxControlStack.SelectedIndex = index;

			// Auto-build applies only to the Modifier group. It refreshes the base thumbnail, then
			// builds the newly selected device through ItemBuildDevice.
			if (Settings.TerrainStack.DoAutoBuildNewItem)
			{
				switch(TerrainStack.Stack.Items[index].Device.Group)
				{
					case BDevice.EDeviceGroup.Modifier:
					{
						DrawItemIcon1Thumbnail(BASE_ITEM);
						ItemBuildDevice();
					}
					break;
				}
			}

			StatusUpdate();
			IsStackBuilt();
		}


		/// <summary>
		/// Replaces the whole stack with a copy of the selected item's datamap as the new base. The
		/// datamap is cloned before ClearStack(true) resets the stack, so the selected item's
		/// result outlives the clear.
		/// </summary>
		private void ItemCollapse()
		{
			bool doCollapse;

			doCollapse = DevExpressx.MessageBoxx.Question("Collapse the Terrain Stack?");
			if (!doCollapse) return;
			// Nothing to collapse when there are no device rows beyond the base.
			if (m_stackList.Count == 0) return;
			if (m_stackList.Count == 1) return;

			m_nDoBlockEvents = true;

			var iSelectedIndex = checkedListBoxControlStack.SelectedIndex;
			Datamap datamap = new Datamap();
			datamap.Clone(TerrainStack.Stack.Items[iSelectedIndex].Datamap);

			ClearStack(true);

			// The cloned datamap becomes the base, and the base thumbnail is redrawn from it.
			TerrainStack.Stack.Items[BASE_ITEM].Datamap = datamap;
			DrawItemIcon1Thumbnail(BASE_ITEM);

			SetInterfaceForSelectedListBoxItem();
			UpdateViewportTerrain();

			m_nDoBlockEvents = false;
		}



		/// <summary>
		/// Swaps the selected device with the one above it, in both the list and the stack. Rows 0
		/// and 1 can't move up, since nothing but the base lies above row 1.
		/// </summary>
		private void ItemMoveUp()
		{
			if (m_stackList.Count == 0) return;
			int iSelectedIndex = checkedListBoxControlStack.SelectedIndex;
			if (iSelectedIndex == BASE_ITEM + 0) return;
			if (iSelectedIndex == BASE_ITEM + 1) return;
			

			TerrainStackItem temp = new TerrainStackItem();
			m_nDoBlockEvents = true;

			// Three-way swap through a temporary item. Because Copy moves references, the rows
			// trade icons, GUID, text and check state without redrawing.
			temp.Copy(m_stackList[iSelectedIndex - 1]);
			m_stackList[iSelectedIndex - 1].Copy(m_stackList[iSelectedIndex]);
			m_stackList[iSelectedIndex].Copy(temp);
			
			// The selection follows the moved item. Events are blocked, so the button and viewport
			// updates are made explicitly below.
			checkedListBoxControlStack.SelectedIndex = iSelectedIndex - 1;

			TerrainStack.Stack.MoveUp(iSelectedIndex);
			TerrainStack.Stack.FixupStackItemIndexes();

			// Renumbers both swapped rows from their new positions: moving row 3 up rewrites row 3
			// and then row 2, so "003 A" and "002 B" become "003 B" and "002 A".
			m_stackList[iSelectedIndex].Name = iSelectedIndex.ToString("D3") + " " + TerrainStack.Stack.Items[iSelectedIndex].Device.Name;
			iSelectedIndex--;
			m_stackList[iSelectedIndex].Name = iSelectedIndex.ToString("D3") + " " + TerrainStack.Stack.Items[iSelectedIndex].Device.Name;
			checkedListBoxControlStack.Refresh();


			SetInterfaceForSelectedListBoxItem();
			UpdateViewportTerrain();

			IsStackBuilt();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Mirror of ItemMoveUp: swaps the selected device with the one below it. The base row and
		/// the last row can't move down.
		/// </summary>
		private void ItemMoveDown()
		{
			if (m_stackList.Count == 0) return;
			int iSelectedIndex = checkedListBoxControlStack.SelectedIndex;
			if (iSelectedIndex == BASE_ITEM + 0) return;
			if (iSelectedIndex == m_stackList.Count - 1) return;


			TerrainStackItem temp = new TerrainStackItem();
			m_nDoBlockEvents = true;

			temp.Copy(m_stackList[iSelectedIndex + 1]);
			m_stackList[iSelectedIndex + 1].Copy(m_stackList[iSelectedIndex]);
			m_stackList[iSelectedIndex].Copy(temp);

			checkedListBoxControlStack.SelectedIndex = iSelectedIndex + 1;

			TerrainStack.Stack.MoveDown(iSelectedIndex);
			TerrainStack.Stack.FixupStackItemIndexes();

			// Renumbers the old and new positions. Moving row 2 down rewrites rows 2 and 3 with
			// the device names now at those indices.
			m_stackList[iSelectedIndex].Name = iSelectedIndex.ToString("D3") + " " + TerrainStack.Stack.Items[iSelectedIndex].Device.Name;
			iSelectedIndex++;
			m_stackList[iSelectedIndex].Name = iSelectedIndex.ToString("D3") + " " + TerrainStack.Stack.Items[iSelectedIndex].Device.Name;
			checkedListBoxControlStack.Refresh();


			SetInterfaceForSelectedListBoxItem();
			UpdateViewportTerrain();

			IsStackBuilt();
			m_nDoBlockEvents = false;
		}



		/// <summary>
		/// Opens the selected device's editor on the viewport. A valid base datamap is required,
		/// and its size is checked against the stack first. For modifier groups, the device first
		/// gets a fresh copy of the previous item's datamap as input.
		/// </summary>
		private void ItemEditDevice()
		{
			bool isValidDatamap;

			isValidDatamap = !Datamap.IsNullOrEmptyMsgBox(TerrainStack.Stack.Items[BASE_ITEM].Datamap);
			if (!isValidDatamap) return;
			BaseDatamapResolutionChanged();

			var selectedIndex = checkedListBoxControlStack.SelectedIndex;
			if (selectedIndex == BASE_ITEM + 0) return;

			switch (TerrainStack.Stack.Items[selectedIndex].Device.Group)
			{
				case BDevice.EDeviceGroup.Modifier:
				case BDevice.EDeviceGroup.ModifierErosion:
				{
					// Modifier and ModifierErosion devices work on the result of the item above,
					// so that result is copied in and the item is marked unbuilt.
					TerrainStack.Stack.Items[selectedIndex].Datamap.Copy(TerrainStack.Stack.Items[selectedIndex - 1].Datamap);
					TerrainStack.Stack.Items[selectedIndex].IsItemBuilt = false;
				}
				break;
			}

			// An empty datamap only brings a hint to build. The editor still opens.
			isValidDatamap = !Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[selectedIndex].Datamap);
			if (!isValidDatamap)
			{
				DevExpressx.MessageBoxx.Information("The Device Datamap is Null or Empty, try Building the Terrain Stack.");
			}

			TerrainStack.Stack.Items[selectedIndex].Device.Colorset = m_cViewportControl.Colorset;

			// The viewport's render context is switched off around Device.Edit and back on after
			// it. An edit that reports a change marks the item unbuilt.
			m_cViewportControl.MakeCurrentRC(false);
			bool changed = TerrainStack.Stack.Items[selectedIndex].Device.Edit(m_cViewportControl);
			if (changed) TerrainStack.Stack.Items[selectedIndex].IsItemBuilt = false;
			m_cViewportControl.MakeCurrentRC(true);

			m_cViewportControl.Refresh();
			m_cViewportControl.Refresh();

			IsStackBuilt();
		}

		/// <summary>
		/// Opens the mask dialog for the selected device, if the device supports a stack mask.
		/// After OK, only that row's mask thumbnail is redrawn.
		/// </summary>
		private void ItemEditMask()
		{
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;
			if (selectedIndex == BASE_ITEM + 0) return;
			if (!TerrainStack.Stack.Items[selectedIndex].Device.DoesSupportTerrainStackMask)
			{
				DevExpressx.MessageBoxx.Information("This Device does not support a Terrain Stack Mask.");
				return;
			}

			using (xformEditDeviceMask cForm = new xformEditDeviceMask())
			{
				cForm.dlgTerrainStackItemIndex = selectedIndex;
				cForm.ShowDialog();
				if (cForm.DialogResult == DialogResult.OK)
				{
					DrawItemIcon2Thumbnail(selectedIndex);
					checkedListBoxControlStack.Refresh();
				}
			}
		}

		/// <summary>
		/// Deletes the selected device after confirmation, keeping the list, the stack, the mask
		/// links and the row numbers in step. The base row can't be deleted.
		/// </summary>
		private void ItemDelete()
		{
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;
			if (selectedIndex == BASE_ITEM + 0) return;

			bool performDelete;

			performDelete = DevExpressx.MessageBoxx.Question("Delete the Stack Item? There is no Undo.");
			if (!performDelete) return;


			m_nDoBlockEvents = true;

			// The row is removed from the bound list before its icons are disposed, so the list
			// never draws a disposed bitmap.
			TerrainStackItem item = m_stackList[selectedIndex];
			m_stackList.RemoveAt(selectedIndex);
			item.Dispose();
			TerrainStack.Stack.Delete(selectedIndex);
			TerrainStack.Stack.FixupStackItemIndexes();
			// After indexes shift, every mask link is looked up again by GUID, and links whose
			// source was deleted are cleared.
			FixupStackMaskPointers();

			// Deleting the last row moves the selection back one. Deleting row 2 of rows 0 to 4
			// keeps the selection at 2, and rows 2 and 3 are renamed "002" and "003".
			if (selectedIndex >= m_stackList.Count) selectedIndex--;

			checkedListBoxControlStack.SelectedIndex = selectedIndex;
			if (selectedIndex > BASE_ITEM + 0)
			{
				for(var i = selectedIndex; i < m_stackList.Count; i++)
				{
					m_stackList[i].Name = i.ToString("D3") + " " + TerrainStack.Stack.Items[i].Device.Name;
				}
			}

			// Mask thumbnails are redrawn for all devices, because a mask source may have been
			// removed or renumbered.
			DrawItemIcon2Thumbnails();
			checkedListBoxControlStack.Refresh();


			SetInterfaceForSelectedListBoxItem();
			UpdateViewportTerrain();
			StatusUpdate();

			IsStackBuilt();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Appends a new device of the same type and then loads the source device's settings into
		/// it through the clipboard. This overwrites whatever ItemCopy last placed there.
		/// </summary>
		private void ItemDuplicate()
		{
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;
			if (selectedIndex == BASE_ITEM + 0) return;

			TerrainStack.Stack.Items[selectedIndex].Device.ToClipboard();

			// Add and refresh.
			selectedIndex = TerrainStack.Stack.Add(TerrainStack.Stack.Items[selectedIndex].Device.Type);
			if (selectedIndex == -1)
			{
				DevExpressx.MessageBoxx.Exclamation("An error occurred adding the Device to the Terrain Stack!");
				return;
			}

			long itemGUID = TerrainStack.Stack.Items[selectedIndex].ItemGUID;
			string itemName = selectedIndex.ToString("D3") + " " + TerrainStack.Stack.Items[selectedIndex].Device.Name;
			string itemComment = TerrainStack.Stack.Items[selectedIndex].Device.Comment;
			m_stackList.Add(new TerrainStackItem { GUID = itemGUID, Icon1 = Properties.Resources.imgTerrainStackDefault, Icon2 = Properties.Resources.imgTerrainStackDefault, Name = itemName, Comment = itemComment, IsEnabled = true });
			checkedListBoxControlStack.Refresh();

			// Get the device properties
			selectedIndex = checkedListBoxControlStack.ItemCount - 1;
			TerrainStack.Stack.Items[selectedIndex].Device.FromClipboard();
			

			SetInterfaceForSelectedListBoxItem();
			UpdateViewportTerrain();
			StatusUpdate();

			IsStackBuilt();
		}

		/// <summary>
		/// Puts the selected device's settings on the clipboard. The base row has no device and is
		/// skipped.
		/// </summary>
		private void ItemCopy()
		{
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;
			if (selectedIndex == BASE_ITEM + 0) return;

			TerrainStack.Stack.Items[selectedIndex].Device.ToClipboard(); // Write to clipboard.
		}

		/// <summary>
		/// Loads clipboard settings into the selected device and marks it unbuilt.
		/// </summary>
		private void ItemPaste()
		{
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;
			if (selectedIndex == BASE_ITEM + 0) return;

			TerrainStack.Stack.Items[selectedIndex].Device.FromClipboard(); // Read from clipboard.
			TerrainStack.Stack.Items[selectedIndex].IsItemBuilt = false;

			IsStackBuilt();
		}

		/// <summary>
		/// Replaces the stack with the contents of a stack file. The stack is cleared before the
		/// file dialog opens, so cancelling the dialog leaves only the base item. The header is
		/// read field by field in the same order that ItemSave writes it.
		/// </summary>
		private void ItemLoad()
		{
			long lFileLength;
			bool loadBaseDatamap = false;

			if (m_stackList.Count > 1)
			{
				if (!DevExpressx.MessageBoxx.Question(Properties.Resources.zTerrainStack_Load_OverwriteStackItems)) return;
			}

			// The base datamap is kept here (false), and the file may or may not replace it later.
			ClearStack(false);

			string filespec = FileDialogx.GetTerrainStackOpenFilespec();
			if (string.IsNullOrEmpty(filespec)) return;


			FileStream fsInput = null;
			try
			{
				fsInput = new FileStream(filespec, FileMode.Open, FileAccess.Read, FileShare.Read);

				// An empty file and a file shorter than the 64-byte header are rejected before
				// anything is read. The finally block still closes the stream on these returns.
				lFileLength = fsInput.Length;
				if (lFileLength == 0)
				{
					DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_File_Error_LengthIsZero);
					return;
				}
				if (lFileLength < SIZEOF_HEADER)
				{
					DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zTerrainStack_Error_FileTooShort);
					return;
				}


				using (BinaryReader sr = new BinaryReader(fsInput, Encoding.ASCII))
				{
					fsInput = null; // Reset handle to prevent from being dtored twice.


					// Well-Known Identifier string
					if (!string.Equals(Binary.ReadString(sr, FILE_ID_LENGTH), FILE_ID_STRING))
					{
						DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zTerrainStack_Error_BadHeaderID);
						return;
					}
					// File structure type identifier string
					if (!string.Equals(Binary.ReadString(sr, TYPE_ID_LENGTH), TYPE_ID_STRING))
					{
						DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zTerrainStack_Error_BadHeaderID);
						return;
					}

					// File format version
					if (sr.ReadInt32() != FILE_VERSION_100)
					{
						DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zTerrainStack_Error_BadVersion);
						return;
					}


					// Other settings
					bool hasBaseDatamap = Binary.ReadBool(sr);
					sr.ReadBytes(PADDING_BYTE_COUNT);

					if (hasBaseDatamap)
					{
						// The user is asked about replacing the base only when the file actually
						// carries one. Otherwise loadBaseDatamap stays false.
						loadBaseDatamap = DevExpressx.MessageBoxx.Question(Properties.Resources.zTerrainStack_Load_LoadBaseDatamap);
					}

					// A failed block read only shows a message. The method still goes on to
					// rebuild the rows from whatever the stack holds.
					bool passed = TerrainStack.Stack.ReadBlock(sr, loadBaseDatamap);
					if (!passed)
					{
						DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zTerrainStack_Load_ReadBlockError);
					}


					DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zTerrainStack_EventLog_GetPropertiesSuccessful, filespec));
				}
			}
			catch (Exception e)
			{
				// Any exception is passed to the error manager and the method returns without
				// refreshing the list.
				ErrorManager.SetError(Properties.Resources.z_File_Error_Read, e);
				return;
			}
			finally
			{
				if (fsInput != null) fsInput.Dispose();
			}

			// Runs only after a read got through the header checks, creating rows for the loaded
			// items and showing the selected one.
			RefreshStackList();
			UpdateViewportTerrain();
		}

		/// <summary>
		/// Writes the stack to a file. At least one device beyond the base is required. The user
		/// chooses whether the base datamap is included, and a backup of an existing file must
		/// succeed before the file is overwritten.
		/// </summary>
		private void ItemSave()
		{
			bool saveBaseDatamap;


			if (m_stackList.Count <= 1)
			{
				DevExpressx.MessageBoxx.Information(Properties.Resources.zTerrainStack_Save_EmptyStack);
				return;
			}


			string filespec = FileDialogx.GetTerrainStackSaveFilespec(Properties.Resources.zTerrainStack_Save_DefaultFilename);
			if (string.IsNullOrEmpty(filespec)) return;


			saveBaseDatamap = DevExpressx.MessageBoxx.Question(Properties.Resources.zTerrainStack_Save_SaveBaseDatamap);

			bool result = Filex.CreateFileBackup(filespec);
			if (!result) return;

			FileStream fsOutput = null;
			try
			{
				// FileMode.Create truncates an existing file, which is why the backup step must
				// succeed first.
				fsOutput = new FileStream(filespec, FileMode.Create, FileAccess.Write, FileShare.Write);


				using (BinaryWriter sw = new BinaryWriter(fsOutput, Encoding.ASCII))
				{
					// Our file id
					Binary.WriteString(sw, FILE_ID_STRING, FILE_ID_LENGTH);
					Binary.WriteString(sw, TYPE_ID_STRING, TYPE_ID_LENGTH);
					sw.Write(FILE_VERSION_100);

					// Write setting
					Binary.WriteBool(sw, saveBaseDatamap);
					Binary.WritePadding(sw, PADDING_BYTE_COUNT);

					// Write the TerrainStack
					TerrainStack.Stack.WriteBlock(sw, saveBaseDatamap);
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zTerrainStack_EventLog_FileSaveSuccessful, filespec));
			}
			catch (Exception e)
			{
				// A write error shows its message and skips the success notice.
				DevExpressx.MessageBoxx.Details(Properties.Resources.z_File_Error_Write, e.Message);
				return;
			}
			finally
			{
				if (fsOutput != null) fsOutput.Dispose();
			}


			DevExpressx.MessageBoxx.Information("Stack successfully saved to disk.");
		}


		/// <summary>
		/// Builds only the selected device, then redraws its two thumbnails and rebuilds the
		/// viewport mesh. Every build method checks the base size first, because a resized base
		/// forces the whole stack to be resized.
		/// </summary>
		private void ItemBuildDevice()
		{
			BaseDatamapResolutionChanged();
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;

			TerrainStack.Stack.Build(TerrainStack.Stack.EBuildType.BuildCurrentDevice, selectedIndex);

			DrawItemIcon1Thumbnail(selectedIndex);
			DrawItemIcon2Thumbnail(selectedIndex);

			checkedListBoxControlStack.Refresh();

			m_cViewportControl.CreateTerrainMesh();
			m_cViewportControl.RefreshViewport();

			IsStackBuilt();
		}

		/// <summary>
		/// Builds every item up to and including the selected one, then redraws thumbnails for rows
		/// 0 through the selection.
		/// </summary>
		private void ItemBuildToDevice()
		{
			BaseDatamapResolutionChanged();
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;

			TerrainStack.Stack.Build(TerrainStack.Stack.EBuildType.BuildToCurrentDevice, selectedIndex);

			for (int i = 0; i <= selectedIndex; i++)
			{
				DrawItemIcon1Thumbnail(i);
				DrawItemIcon2Thumbnail(i);
			}

			checkedListBoxControlStack.Refresh();

			m_cViewportControl.CreateTerrainMesh();
			m_cViewportControl.RefreshViewport();

			IsStackBuilt();
		}

		/// <summary>
		/// Builds from the selected item to the end, then redraws thumbnails from the selection to
		/// the last item.
		/// </summary>
		private void ItemBuildFromDevice()
		{
			BaseDatamapResolutionChanged();
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;

			TerrainStack.Stack.Build(TerrainStack.Stack.EBuildType.BuildFromCurrentDevice, selectedIndex);

			for (int i = selectedIndex; i < TerrainStack.Stack.Count; i++)
			{
				DrawItemIcon1Thumbnail(i);
				DrawItemIcon2Thumbnail(i);
			}

			checkedListBoxControlStack.Refresh();

			m_cViewportControl.CreateTerrainMesh();
			m_cViewportControl.RefreshViewport();

			IsStackBuilt();
		}

		/// <summary>
		/// Builds the whole stack starting at the base and redraws every row's thumbnails.
		/// </summary>
		private void ItemBuildAll()
		{
			BaseDatamapResolutionChanged();

			TerrainStack.Stack.Build(TerrainStack.Stack.EBuildType.BuildAll, BASE_ITEM + 0);

			for (int i = 0; i < TerrainStack.Stack.Count; i++)
			{
				DrawItemIcon1Thumbnail(i);
				DrawItemIcon2Thumbnail(i);
			}

			checkedListBoxControlStack.Refresh();

			m_cViewportControl.CreateTerrainMesh();
			m_cViewportControl.RefreshViewport();

			IsStackBuilt();
		}



		/// <summary>
		/// For the base row, opens a datamap viewer when the base has data. For a device row, opens
		/// its properties dialog, and on OK redraws the group border and copies the device comment
		/// into the row.
		/// </summary>
		private void DeviceProperties()
		{
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;
			if (selectedIndex == BASE_ITEM + 0)
			{
				if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[selectedIndex].Datamap)) return;

				using (Formx.xFormDatamapViewer cForm = new Formx.xFormDatamapViewer())
				{
					cForm.dlgDatamap = TerrainStack.Stack.Items[selectedIndex].Datamap;
					cForm.dlgTitle = "Base Terrain";
					cForm.ShowDialog();
				}
			}
			else
			{
				using (xformDeviceProperties cForm = new xformDeviceProperties())
				{
					cForm.dlgTerrainStackItemIndex = selectedIndex;
					cForm.dlgTerrainStackItem = TerrainStack.Stack.Items[selectedIndex];
					cForm.ShowDialog();
					if (cForm.DialogResult == DialogResult.OK)
					{
						DrawItemIconGroupColor(selectedIndex);
						m_stackList[selectedIndex].Comment = TerrainStack.Stack.Items[selectedIndex].Device.Comment;
						checkedListBoxControlStack.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// The build button shows the built image only when every device from index 1 on is marked
		/// built. A stack with no devices counts as built. The base item is never checked.
		/// </summary>
		private void IsStackBuilt()
		{
			bool isModified;

			isModified = false;
			for (int i = BASE_ITEM + 1; i < TerrainStack.Stack.Items.Count; i++)
			{
				if (!TerrainStack.Stack.Items[i].IsItemBuilt)
				{
					isModified = true;
					break;
				}
			}
			if (!isModified)
			{
				m_bbiBuildButton.ImageIndex = IMAGE_INDEX_TOOLBAR_BUILD;
				m_bbiBuildButton.Refresh();
				return;
			}
			m_bbiBuildButton.ImageIndex = IMAGE_INDEX_TOOLBAR_UNBUILT;
			m_bbiBuildButton.Refresh();
		}




		/// <summary>
		/// Used after deleting items to reseat GUID pointers.
		/// </summary>
		private void FixupStackMaskPointers()
		{
			int maskItemIndex;

			for (int i = BASE_ITEM + 0; i < TerrainStack.Stack.Items.Count; i++)
			{
				if (TerrainStack.Stack.Items[i].MaskItemIndex == NO_MASK)
				{
					ClearMaskItem(i);
					continue;
				}

				maskItemIndex = FindStackMaskItemGUIDIndex(TerrainStack.Stack.Items[i].MaskItemGUID);
				if (maskItemIndex == NO_MASK)
				{
					ClearMaskItem(i);
					continue;
				}

				TerrainStack.Stack.Items[i].Mask = TerrainStack.Stack.Items[maskItemIndex].Datamap;
				TerrainStack.Stack.Items[i].MaskItemIndex = maskItemIndex;
			}
		}

		/// <summary>
		/// Resets all mask fields of one item to the no-mask state, giving it an empty datamap
		/// rather than null.
		/// </summary>
		private void ClearMaskItem(int index)
		{
			TerrainStack.Stack.Items[index].Mask = new Datamap();
			TerrainStack.Stack.Items[index].MaskCaption = null;
			TerrainStack.Stack.Items[index].MaskItemIndex = NO_MASK;
			TerrainStack.Stack.Items[index].MaskItemGUID = 0;
			TerrainStack.Stack.Items[index].IsMaskEnabled = false;
		}

		/// <summary>
		/// Linear search by ItemGUID. A GUID of 0 and a GUID that isn't found both return NO_MASK.
		/// </summary>
		private int FindStackMaskItemGUIDIndex(long lMaskItemGUID)
		{
			if (lMaskItemGUID == 0) return NO_MASK;

			for (int i = BASE_ITEM + 0; i < TerrainStack.Stack.Items.Count; i++)
			{
				if (TerrainStack.Stack.Items[i].ItemGUID == lMaskItemGUID)
				{
					return i;
				}
			}
			return NO_MASK;
		}


		/// <summary>
		/// Builds the status line from four parts: row count, memory used, free system memory and
		/// base dimensions. Memory used adds each item's datamap usage plus, for devices only
		/// (index above 0), the device's own usage, and it relies on m_stackList.Count matching
		/// Items.Count.
		/// </summary>
		private void StatusUpdate()
		{
			var count = m_stackList.Count;
			var memoryUsed = 0L;

			for (var i = 0; i < count; i++)
			{
				memoryUsed += TerrainStack.Stack.Items[i].Datamap.MemoryUsage;
				if (i > 0)
				{
					memoryUsed += TerrainStack.Stack.Items[i].Device.CalculateMemoryUsed();
				}
			}

			/// Stack Items
			var itemsText = Convert.ToString(count) + " of " + Convert.ToString(999) + " items";

			/// Storage Used
			var usedText = Stringx.FormatMemorySize(memoryUsed, 1) + " used";

			/// Memory Free
			Platform.Memory.GetProperties();
			var freeText = Stringx.FormatMemorySize(Platform.Memory.MemoryAvailable, 1) + " free";

			/// Stack Size
			var sizeText = Stringx.FormatDimensions(TerrainStack.Stack.Items[BASE_ITEM + 0].Datamap.Width, TerrainStack.Stack.Items[BASE_ITEM + 0].Datamap.Length) + " size";


			labelControlStackStatus.Text = string.Join(" · ", itemsText, usedText, freeText, sizeText);
		}
		#endregion

		#region Interface
		/// <summary>
		/// Chooses the button set for the selected row: base, first device, last device or middle.
		/// With a single device, row 1 is both first and last, and the first-device branch wins.
		/// </summary>
		private void SetInterfaceForSelectedListBoxItem()
		{
			int index;

			index = checkedListBoxControlStack.SelectedIndex;

			if (index == BASE_ITEM + 0)
			{
				SetToolbarEnabledBaseIndex();
			}
			else if (index == BASE_ITEM + 1)
			{
				SetToolbarEnabledFirstIndex();
			}
			else if (index == checkedListBoxControlStack.ItemCount - 1)
			{
				SetToolbarEnabledLastIndex();
			}
			else
			{
				SetToolbarEnabled();
			}
		}

		/// <summary>
		/// Middle row: every row action is available.
		/// </summary>
		private void SetToolbarEnabled()
		{
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_NEWDEVICE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEUP, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEDOWN, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_EDIT, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_DELETE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_DUPLICATE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_COPY, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_PASTE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_LOAD, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SAVE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_BUILD, true);
		}

		/// <summary>
		/// Base row: only new device, load, save and build stay enabled, because the base can't be
		/// moved, edited, deleted or copied.
		/// </summary>
		private void SetToolbarEnabledBaseIndex()
		{
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_NEWDEVICE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEUP, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEDOWN, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_EDIT, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_DELETE, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_DUPLICATE, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_COPY, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_PASTE, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_LOAD, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SAVE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_BUILD, true);
		}

		/// <summary>
		/// First device: it can't move up. Move down is allowed only when at least one more device
		/// follows, so with ItemCount 2 it stays disabled.
		/// </summary>
		private void SetToolbarEnabledFirstIndex()
		{
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_NEWDEVICE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEUP, false);
			if(checkedListBoxControlStack.ItemCount <= BASE_ITEM + 1+1)
			{
				Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEDOWN, false);
			}
			else
			{
				Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEDOWN, true);
			}
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_EDIT, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_DELETE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_DUPLICATE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_COPY, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_PASTE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_LOAD, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SAVE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_BUILD, true);
		}

		/// <summary>
		/// Last device: it can't move down. Move up is allowed only when a device lies above it
		/// other than the base, so with ItemCount 2 it stays disabled.
		/// </summary>
		private void SetToolbarEnabledLastIndex()
		{
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_NEWDEVICE, true);
			if(checkedListBoxControlStack.ItemCount <= BASE_ITEM + 1+1)
			{
				Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEUP, false);
			}
			else
			{
				Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEUP, true);
			}
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_MOVEDOWN, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_EDIT, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_DELETE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_DUPLICATE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_COPY, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_PASTE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_LOAD, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SAVE, true);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_BUILD, true);
		}
		#endregion

		#region Helper Functions
		/// <summary>
		/// Points both the terrain and the texture plane of the viewport at one datamap of the
		/// selected item, chosen by m_eViewSource, then rebuilds the mesh and refreshes the main
		/// status bar. A missing datamap is replaced by an empty one on the stack item, so the
		/// viewport is never given null.
		/// </summary>
		private void UpdateViewportTerrain()
		{
			var selectedIndex = checkedListBoxControlStack.SelectedIndex;
			switch (m_eViewSource)
			{
				// The default branch catches any value not listed below and treats it like
				// Datamap.
				case EViewSource.Datamap:
				default:
				{
					if (TerrainStack.Stack.Items[selectedIndex].Datamap == null) TerrainStack.Stack.Items[selectedIndex].Datamap = new Datamap();
					m_cViewportControl.Terrain.Datamap = TerrainStack.Stack.Items[selectedIndex].Datamap;
                    m_cViewportControl.TexturePlane.Datamap = TerrainStack.Stack.Items[selectedIndex].Datamap;
                }
				break;

				case EViewSource.Mask:
				{
					if (TerrainStack.Stack.Items[selectedIndex].Mask == null) TerrainStack.Stack.Items[selectedIndex].Mask = new Datamap();
					m_cViewportControl.Terrain.Datamap = TerrainStack.Stack.Items[selectedIndex].Mask;
                    m_cViewportControl.TexturePlane.Datamap = TerrainStack.Stack.Items[selectedIndex].Mask;
                }
				break;

				case EViewSource.ResultMaskA:
				{
					if (TerrainStack.Stack.Items[selectedIndex].ResultMaskA == null) TerrainStack.Stack.Items[selectedIndex].ResultMaskA = new Datamap();
					m_cViewportControl.Terrain.Datamap = TerrainStack.Stack.Items[selectedIndex].ResultMaskA;
                    m_cViewportControl.TexturePlane.Datamap = TerrainStack.Stack.Items[selectedIndex].ResultMaskA;
                }
				break;

				case EViewSource.ResultMaskB:
				{
					if (TerrainStack.Stack.Items[selectedIndex].ResultMaskB == null) TerrainStack.Stack.Items[selectedIndex].ResultMaskB = new Datamap();
					m_cViewportControl.Terrain.Datamap = TerrainStack.Stack.Items[selectedIndex].ResultMaskB;
                    m_cViewportControl.TexturePlane.Datamap = TerrainStack.Stack.Items[selectedIndex].ResultMaskB;
                }
				break;
			}

			m_cViewportControl.CreateTerrainMesh();
			m_cViewportControl.RefreshViewport();

			m_cFormMain.StatusbarMainShowDatamapInformation();
		}



		/// <summary>
		/// Draws the Terrain Stack Item icon's group color border, subtly..
		/// </summary>
		/// <param name="iIndex">Index of the Terrain Stack Item</param>
		private void DrawItemIconGroupColor(int iIndex)
		{
			if (iIndex == BASE_ITEM) return;

			int iGroupIndex;
			Pen pGroupPen;

			iGroupIndex = TerrainStack.Stack.Items[iIndex].ItemGroup;
			pGroupPen = new Pen(TerrainStack.Stack.GroupColorList[iGroupIndex], 2);

			if (m_stackList[iIndex].Icon1 != null)
			{
				using (Graphics g = Graphics.FromImage(m_stackList[iIndex].Icon1))
				{
					g.DrawRectangle(pGroupPen, 1, 1, 30, 30);
				}
			}
			if (m_stackList[iIndex].Icon2 != null)
			{
				using (Graphics g = Graphics.FromImage(m_stackList[iIndex].Icon2))
				{
					g.DrawRectangle(pGroupPen, 1, 1, 30, 30);
				}
			}

			pGroupPen.Dispose();
		}
		#endregion

		#region Draw Icon Functions
		/// <summary>
		/// Fills Icon1's inner 24x24 square at (4,4) with group color 0. A null icon is left alone.
		/// </summary>
		private void DrawItemIcon1Default(int iIndex)
		{
			if (m_stackList[iIndex].Icon1 != null)
			{
				SolidBrush colorBrush = new SolidBrush(TerrainStack.Stack.GroupColorList[0]);

				using (Graphics g = Graphics.FromImage(m_stackList[iIndex].Icon1))
				{
					g.FillRectangle(colorBrush, 4, 4, PADDING_BYTE_COUNT, PADDING_BYTE_COUNT);
				}

				colorBrush.Dispose();
			}
		}

		/// <summary>
		/// Same fill for Icon2. DrawItemIcon2Thumbnail uses it when an item has no mask.
		/// </summary>
		private void DrawItemIcon2Default(int iIndex)
		{
			if (m_stackList[iIndex].Icon2 != null)
			{
				SolidBrush colorBrush = new SolidBrush(TerrainStack.Stack.GroupColorList[0]);

				using (Graphics g = Graphics.FromImage(m_stackList[iIndex].Icon2))
				{
					g.FillRectangle(colorBrush, 4, 4, PADDING_BYTE_COUNT, PADDING_BYTE_COUNT);
				}

				colorBrush.Dispose();
			}
		}

		/// <summary>
		/// Resamples the datamap to 24 by 24 and writes it as gray pixels at offset 4. Each value
		/// is scaled by 2.55, so 100 becomes 255 and 50 becomes 127; heights beyond 0..100 stay at black or white. An empty datamap leaves the
		/// icon unchanged.
		/// </summary>
		private void DrawItemIcon1Thumbnail(int iIndex)
		{
			if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[iIndex].Datamap)) return;

			Datamap bmpIcon = new Datamap(PADDING_BYTE_COUNT, PADDING_BYTE_COUNT);

			Modifier.Resample resample = new ();
			resample.Execute(TerrainStack.Stack.Items[iIndex].Datamap, bmpIcon, Modifier.Resample.EQuality.Fast);


			if (m_stackList[iIndex].Icon1 != null)
			{
				for (int x = 0; x < PADDING_BYTE_COUNT; x++)
				{
					for (int y = 0; y < PADDING_BYTE_COUNT; y++)
					{
						var alpha = Math.Max(0, Math.Min(255, (int)(bmpIcon.Array[y][x] * 2.55f)));
						m_stackList[iIndex].Icon1.SetPixel(x + 4, y + 4, System.Drawing.Color.FromArgb(alpha, alpha, alpha));
					}
				}
			}

			bmpIcon.Release();
		}


		/// <summary>
		/// Redraws mask icons for every device row. The base is skipped because its Icon2 is null.
		/// </summary>
		private void DrawItemIcon2Thumbnails()
		{
			for (int i = BASE_ITEM + 1; i < TerrainStack.Stack.Items.Count; i++)
			{
				DrawItemIcon2Thumbnail(i);
			}
		}


		/// <summary>
		/// Three outcomes: no mask link fills the default square, an empty mask leaves the icon as
		/// it is, and otherwise the mask is drawn in gray like the datamap thumbnail, crossed out
		/// when the mask is disabled.
		/// </summary>
		private void DrawItemIcon2Thumbnail(int iIndex)
		{
			/// No mask from another Item.
			if (TerrainStack.Stack.Items[iIndex].MaskItemIndex == NO_MASK)
			{
				DrawItemIcon2Default(iIndex);
				return;
			}

			/// Mask from the Device's Mask caption.
			if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[iIndex].Mask)) return;

			Datamap bmpIcon = new Datamap(PADDING_BYTE_COUNT, PADDING_BYTE_COUNT);
			
			Modifier.Resample resample = new ();
			resample.Execute(TerrainStack.Stack.Items[iIndex].Mask, bmpIcon, Modifier.Resample.EQuality.Fast);


			if (m_stackList[iIndex].Icon2 != null)
			{
				 for (int x = 0; x < PADDING_BYTE_COUNT; x++)
				 {
				 	for (int y = 0; y < PADDING_BYTE_COUNT; y++)
				 	{
				 		// Each value is scaled by 2.55, so a mask value of 40 gives gray level
				 		// 102.
				 		var alpha = (int)(bmpIcon.Array[y][x] * 2.55f);
				 		m_stackList[iIndex].Icon2.SetPixel(x + 4, y + 4, System.Drawing.Color.FromArgb(alpha, alpha, alpha));
				 	}
				 }
			}

			bmpIcon.Release();


			/// Is there really a Mask in use?
			if (TerrainStack.Stack.Items[iIndex].IsMaskEnabled) return;
			if (m_stackList[iIndex].Icon2 != null)
			{
				Pen pXpen = new Pen(System.Drawing.Color.Red);

				using (Graphics g = Graphics.FromImage(m_stackList[iIndex].Icon2))
				{
					g.DrawLine(pXpen, 4, 4, 27, 27);
					g.DrawLine(pXpen, 27, 4, 4, 27);
				}

				pXpen.Dispose();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: both bars sit in one standalone dock under the title, Main in row 0 and
		/// Tools in row 1. The list fills the middle, and the status panel is anchored to the
		/// bottom. The list's check, selection, double-click, key and mouse handlers are wired
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
			this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
			this.barToolbarMain = new DevExpress.XtraBars.Bar();
			this.standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barToolbarTools = new DevExpress.XtraBars.Bar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.panelControlProperties = new DevExpress.XtraEditors.PanelControl();
			this.labelControlStackStatus = new DevExpress.XtraEditors.LabelControl();
			this.checkedListBoxControlStack = new DevExpress.XtraEditors.CheckedListBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlProperties)).BeginInit();
			this.panelControlProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStack)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlTitle
			// 
			this.labelControlTitle.Appearance.Options.UseTextOptions = true;
			this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
			this.labelControlTitle.Name = "labelControlTitle";
			this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
			this.labelControlTitle.TabIndex = 0;
			this.labelControlTitle.Text = "TERRAIN STACK";
			// 
			// barManagerMain
			// 
			this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.barToolbarMain,
			this.barToolbarTools});
			this.barManagerMain.DockControls.Add(this.barDockControlTop);
			this.barManagerMain.DockControls.Add(this.barDockControlBottom);
			this.barManagerMain.DockControls.Add(this.barDockControlLeft);
			this.barManagerMain.DockControls.Add(this.barDockControlRight);
			this.barManagerMain.DockControls.Add(this.standaloneBarDockControlMain);
			this.barManagerMain.Form = this;
			// 
			// barToolbarMain
			// 
			this.barToolbarMain.BarName = "Main";
			this.barToolbarMain.DockCol = 0;
			this.barToolbarMain.DockRow = 0;
			this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barToolbarMain.StandaloneBarDockControl = this.standaloneBarDockControlMain;
			this.barToolbarMain.Text = "Main";
			// 
			// standaloneBarDockControlMain
			// 
			this.standaloneBarDockControlMain.AutoSize = true;
			this.standaloneBarDockControlMain.CausesValidation = false;
			this.standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
			this.standaloneBarDockControlMain.Manager = this.barManagerMain;
			this.standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
			this.standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 41);
			this.standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
			// 
			// barToolbarTools
			// 
			this.barToolbarTools.BarName = "Tools";
			this.barToolbarTools.DockCol = 0;
			this.barToolbarTools.DockRow = 1;
			this.barToolbarTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barToolbarTools.FloatLocation = new System.Drawing.Point(620, 148);
			this.barToolbarTools.StandaloneBarDockControl = this.standaloneBarDockControlMain;
			this.barToolbarTools.Text = "Tools";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerMain;
			this.barDockControlTop.Size = new System.Drawing.Size(400, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 570);
			this.barDockControlBottom.Manager = this.barManagerMain;
			this.barDockControlBottom.Size = new System.Drawing.Size(400, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerMain;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 570);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(400, 0);
			this.barDockControlRight.Manager = this.barManagerMain;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 570);
			// 
			// panelControlProperties
			// 
			this.panelControlProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelControlProperties.Controls.Add(this.labelControlStackStatus);
			this.panelControlProperties.Location = new System.Drawing.Point(9, 530);
			this.panelControlProperties.Margin = new System.Windows.Forms.Padding(9, 3, 9, 9);
			this.panelControlProperties.Name = "panelControlProperties";
			this.panelControlProperties.Size = new System.Drawing.Size(382, 31);
			this.panelControlProperties.TabIndex = 2;
			// 
			// labelControlStackStatus
			// 
			this.labelControlStackStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlStackStatus.Location = new System.Drawing.Point(8, 8);
			this.labelControlStackStatus.Margin = new System.Windows.Forms.Padding(6, 6, 6, 3);
			this.labelControlStackStatus.Name = "labelControlStackStatus";
			this.labelControlStackStatus.Size = new System.Drawing.Size(366, 15);
			this.labelControlStackStatus.TabIndex = 0;
			this.labelControlStackStatus.Text = "-";
			// 
			// checkedListBoxControlStack
			// 
			this.checkedListBoxControlStack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxControlStack.Location = new System.Drawing.Point(9, 99);
			this.checkedListBoxControlStack.Margin = new System.Windows.Forms.Padding(9, 25, 9, 9);
			this.checkedListBoxControlStack.Name = "checkedListBoxControlStack";
			this.checkedListBoxControlStack.Size = new System.Drawing.Size(382, 419);
			this.checkedListBoxControlStack.TabIndex = 1;
			this.checkedListBoxControlStack.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.checkedListBoxControlStack_ItemChecking);
			this.checkedListBoxControlStack.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlStack_ItemCheck);
			this.checkedListBoxControlStack.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlStack_SelectedIndexChanged);
			this.checkedListBoxControlStack.DoubleClick += new System.EventHandler(this.checkedListBoxControlStack_DoubleClick);
			this.checkedListBoxControlStack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkedListBoxControlStack_KeyDown);
			this.checkedListBoxControlStack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxControlStack_MouseClick);
			this.checkedListBoxControlStack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxControlStack_MouseDown);
			// 
			// xUCTerrainStack
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkedListBoxControlStack);
			this.Controls.Add(this.panelControlProperties);
			this.Controls.Add(this.standaloneBarDockControlMain);
			this.Controls.Add(this.labelControlTitle);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "xUCTerrainStack";
			this.Size = new System.Drawing.Size(400, 570);
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlProperties)).EndInit();
			this.panelControlProperties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStack)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
