/*
 * Displays and edits the settings of the viewport camera through four child panels (free, orbit,
 * ortho, WASD), all placed at the same point, and shows the one that matches the camera's current
 * mode. SheetInitialize must be called once after construction with the main form. It takes the
 * camera, builds the bookmark toolbar and hooks the child events, and it must run before any other
 * public method reads the camera. A property change in any child is forwarded through this
 * control's own SheetPropertyChanged event, and then the readout of the panel for the current mode
 * is refreshed. The toolbar picks one of six bookmark slots (0 to 5) and keeps it in
 * m_iCurrentBookmarkNumber; Go to, Set and Reset then act on that slot through CameraBookmarks.
 */
namespace QUAMERA.HMES.Editor.Function
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using QUAMERA.HMES.DevExpressx;
	using QUAMERA.HMES.OpenGL.Scene;
	using Formx;

	//==============================================================================
	//	xUCCamera()
	//
	//	U-ser C-ontrol
	//
	//	Camera settings.
	//==============================================================================
	internal class xUCCamera : DevExpress.XtraEditors.XtraUserControl
	{
		//PURPOSE:
		//Constants.
		//PARAMETERS:
		//* None
		//RETURNS:
		//* Constant value.
		private const int BOOKMARK_1 = 0;
		/// <summary>
		/// Bookmark slot indexes run from 0 to 5, with BOOKMARK_1 above being 0. Each is passed to
		/// CameraBookmarks as the slot number and is also given as the image index of its toolbar
		/// check item. This works because the first six images added in SheetInitialize are the
		/// bookmark icons in the same order.
		/// </summary>
		private const int BOOKMARK_2 = 1;
		private const int BOOKMARK_3 = 2;
		private const int BOOKMARK_4 = 3;
		private const int BOOKMARK_5 = 4;
		private const int BOOKMARK_6 = 5;
		/// <summary>
		/// Pixel offset where every child panel is placed. The top value of 70 clears the title
		/// label (0 to 27) and the standalone toolbar dock, which starts at 27 with a designed
		/// height of 20.
		/// </summary>
		private const int CAMERA_CHILD_LEFT = 9;
		private const int CAMERA_CHILD_TOP = 70;

		//PURPOSE:
		//Instance of the application's camera.
		private QUAMERA.HMES.OpenGL.Scene.Camera m_cCamera;
		/// <summary>
		/// Positions in m_imageCollectionMain, which follow the order of the AddImage calls in
		/// SheetInitialize. Reordering those calls shifts every index, and the toolbar then shows
		/// the wrong icons.
		/// </summary>
		private const int IMAGE_INDEX_TOOLBAR_BOOKMARK1 = 0;
		private const int IMAGE_INDEX_TOOLBAR_BOOKMARK2 = 1;
		private const int IMAGE_INDEX_TOOLBAR_BOOKMARK3 = 2;
		private const int IMAGE_INDEX_TOOLBAR_BOOKMARK4 = 3;
		private const int IMAGE_INDEX_TOOLBAR_BOOKMARK5 = 4;
		private const int IMAGE_INDEX_TOOLBAR_BOOKMARK6 = 5;
		private const int IMAGE_INDEX_TOOLBAR_GOTOBOOKMARK = 6;
		private const int IMAGE_INDEX_TOOLBAR_SETBOOKMARK = 7;
		private const int IMAGE_INDEX_TOOLBAR_RESETBOOKMARK = 8;
		private const int IMAGE_INDEX_TOOLBAR_SHOWBOOKMARKS = 9;
		private const int IMAGE_INDEX_TOOLBAR_BOOKMARKSINFO = 10;
		//PURPOSE:
		//Main toolbar's standard image list.
		private ImageCollection m_imageCollectionMain;
		/// <summary>
		/// String keys given to Toolbarx when each item is created. The same key is used later to
		/// find that item again for Checked and ToolTip, so the value used at creation and at
		/// lookup must match.
		/// </summary>
		private const string TOOLBAR_ID_BOOKMARK1 = "ID_ToolbarBookmark1";
		private const string TOOLBAR_ID_BOOKMARK2 = "ID_ToolbarBookmark2";
		private const string TOOLBAR_ID_BOOKMARK3 = "ID_ToolbarBookmark3";
		private const string TOOLBAR_ID_BOOKMARK4 = "ID_ToolbarBookmark4";
		private const string TOOLBAR_ID_BOOKMARK5 = "ID_ToolbarBookmark5";
		private const string TOOLBAR_ID_BOOKMARK6 = "ID_ToolbarBookmark6";
		private const string TOOLBAR_ID_GOTOBOOKMARK = "ID_ToolbarGotoBookmark";
		private const string TOOLBAR_ID_SETBOOKMARK = "ID_ToolbarSetBookmark";
		private const string TOOLBAR_ID_RESETBOOKMARK = "ID_ToolbarResetBookmark";
		private const string TOOLBAR_ID_SHOWBOOKMARKS = "ID_ToolbarShowBookmarks";
		private const string TOOLBAR_ID_BOOKMARKSINFO = "ID_ToolbarBookmarksInfo";
		/// <summary>
		/// Left at its default of 0, which differs from TOOLBAR_GROUP_BOOKMARKS (1), the value the
		/// six bookmark check items share. The Show bookmarks check item is therefore given a
		/// different group value.
		/// </summary>
		private int TOOLBAR_GROUP_NONE;
		//PURPOSE:
		//Node dependent user controls.
		private xUCCameraFree m_xucCameraFree = new xUCCameraFree();
		/// <summary>
		/// The child panels are created when the fields are initialized, so they exist before
		/// SheetInitialize parents them. DisposeCore disposes each of them.
		/// </summary>
		private xUCCameraOrbit m_xucCameraOrbit = new xUCCameraOrbit();
		private xUCCameraOrtho m_xucCameraOrtho = new xUCCameraOrtho();
		private xUCCameraWASD m_xucCameraWASD = new xUCCameraWASD();
		//PURPOSE:
		//For determining which bookmark should be used.
		private int m_iCurrentBookmarkNumber;
		//PURPOSE:
		//Constants.
		//PARAMETERS:
		//* None
		//RETURNS:
		//* Constant value.
		private int TOOLBAR_GROUP_BOOKMARKS = 1;

		/// <summary>
		/// Only the designer controls are built here. m_cCamera stays null until SheetInitialize,
		/// so calling CameraModeChanged or UpdateCameraUIInformation before then throws a
		/// NullReferenceException when it reads m_cCamera.Mode.
		/// </summary>
		public xUCCamera()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Removes the same handlers SheetInitialize added; a delegate built from the same target
		/// and method matches the one that was added. UserLookAndFeel.Default is static, and while
		/// its handler stays attached it keeps this control referenced and would call
		/// CustomSkinControls after disposal. The image list is null if SheetInitialize never ran,
		/// which is why it is disposed with ?.
		/// </summary>
		private void DisposeCore()
		{
			this.m_xucCameraFree.SheetPropertyChanged -= new xUCCameraFree.SheetPropertyChangedHandler(this.usercontrolsheetEvent_PropertyChanged);
			this.m_xucCameraOrbit.SheetPropertyChanged -= new xUCCameraOrbit.SheetPropertyChangedHandler(this.usercontrolsheetEvent_PropertyChanged);
			this.m_xucCameraOrtho.SheetPropertyChanged -= new xUCCameraOrtho.SheetPropertyChangedHandler(this.usercontrolsheetEvent_PropertyChanged);
			this.m_xucCameraWASD.SheetPropertyChanged -= new xUCCameraWASD.SheetPropertyChangedHandler(this.usercontrolsheetEvent_PropertyChanged);
			this.m_xucCameraFree?.Dispose();
			this.m_xucCameraOrbit?.Dispose();
			this.m_xucCameraOrtho?.Dispose();
			this.m_xucCameraWASD?.Dispose();
			this.m_imageCollectionMain?.Dispose();
			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= new System.EventHandler(this.DevExpressLookAndFeel_DefaultStyleChanged);
		}

		/// <summary>
		/// Order matters here. The camera is stored first because CameraModeChanged at the end
		/// reads m_cCamera.Mode. The children are parented and positioned before their own
		/// SheetInitialize runs. Their SheetPropertyChanged handlers are attached only afterwards,
		/// so nothing a child raises during its initialization reaches this control's host.
		/// </summary>
		public void SheetInitialize(xformMain formMain)
		{
			//Initialize global instance variables.
			m_cCamera = formMain.dlgViewportControl.Camera;

			//Hook DevExpress.Look&Feel event(s).
			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new System.EventHandler(this.DevExpressLookAndFeel_DefaultStyleChanged);
			//Set some initial control values.
			this.CustomSkinControls();

			//Create child user control(s) for drawing in this parent.
			this.m_xucCameraFree.Parent = this;
			this.m_xucCameraOrbit.Parent = this;
			this.m_xucCameraOrtho.Parent = this;
			this.m_xucCameraWASD.Parent = this;
			// All four children share one location and overlap. CameraModeChanged decides which
			// one is visible.
			Point point = new Point(CAMERA_CHILD_LEFT, CAMERA_CHILD_TOP);
			this.m_xucCameraFree.Location = point;
			this.m_xucCameraOrbit.Location = point;
			this.m_xucCameraOrtho.Location = point;
			this.m_xucCameraWASD.Location = point;

			//Initialize child sheet(s).
			this.m_xucCameraFree.SheetInitialize(formMain);
			this.m_xucCameraOrbit.SheetInitialize(formMain);
			this.m_xucCameraOrtho.SheetInitialize(formMain);
			this.m_xucCameraWASD.SheetInitialize(formMain);

			//Hook user control(s) event(s).
			this.m_xucCameraFree.SheetPropertyChanged += new xUCCameraFree.SheetPropertyChangedHandler(this.usercontrolsheetEvent_PropertyChanged);
			this.m_xucCameraOrbit.SheetPropertyChanged += new xUCCameraOrbit.SheetPropertyChangedHandler(this.usercontrolsheetEvent_PropertyChanged);
			this.m_xucCameraOrtho.SheetPropertyChanged += new xUCCameraOrtho.SheetPropertyChangedHandler(this.usercontrolsheetEvent_PropertyChanged);
			this.m_xucCameraWASD.SheetPropertyChanged += new xUCCameraWASD.SheetPropertyChangedHandler(this.usercontrolsheetEvent_PropertyChanged);

			//Force the control to resize.
			this.standaloneBarDockControlMain.AutoSize = true;

			#region Custom ImageCollection

			// Each AddImage call takes the next index, starting at 0, so this order defines the
			// BOOKMARK_n and IMAGE_INDEX_* values used below.
			this.m_imageCollectionMain = new ImageCollection();
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgBook1);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgBook2);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgBook3);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgBook4);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgBook5);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgBook6);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgBookGoto);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgAdd);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgReset);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgShow);
			this.m_imageCollectionMain.AddImage(Properties.Resources.imgDocumentInfo);
			// Assigned before any toolbar item is added, so the image indexes passed to Toolbarx
			// refer to this collection.
			this.barManagerMain.Images = this.m_imageCollectionMain;

			#endregion

			//Apply DevExpress property settings.
			BarManagerx.DefaultProperties(this.barManagerMain);
			Toolbarx.DefaultStandaloneProperties(this.barToolbarMain);

			//Populate toolbar.
			this.barManagerMain.BeginUpdate();
			// The six bookmark check items share TOOLBAR_GROUP_BOOKMARKS, and each uses its slot
			// index as its image index. Each handler only records the slot that was clicked.
			Toolbarx.AddBarCheckItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_BOOKMARK1, TOOLBAR_GROUP_BOOKMARKS, BOOKMARK_1, Properties.Resources.zUCCamera_Tooltip_Bookmark1, false, new ItemClickEventHandler(this.toolbarButtonBookmark1_ItemClick));
			Toolbarx.AddBarCheckItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_BOOKMARK2, TOOLBAR_GROUP_BOOKMARKS, BOOKMARK_2, Properties.Resources.zUCCamera_Tooltip_Bookmark2, false, new ItemClickEventHandler(this.toolbarButtonBookmark2_ItemClick));
			Toolbarx.AddBarCheckItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_BOOKMARK3, TOOLBAR_GROUP_BOOKMARKS, BOOKMARK_3, Properties.Resources.zUCCamera_Tooltip_Bookmark3, false, new ItemClickEventHandler(this.toolbarButtonBookmark3_ItemClick));
			Toolbarx.AddBarCheckItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_BOOKMARK4, TOOLBAR_GROUP_BOOKMARKS, BOOKMARK_4, Properties.Resources.zUCCamera_Tooltip_Bookmark4, false, new ItemClickEventHandler(this.toolbarButtonBookmark4_ItemClick));
			Toolbarx.AddBarCheckItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_BOOKMARK5, TOOLBAR_GROUP_BOOKMARKS, BOOKMARK_5, Properties.Resources.zUCCamera_Tooltip_Bookmark5, false, new ItemClickEventHandler(this.toolbarButtonBookmark5_ItemClick));
			Toolbarx.AddBarCheckItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_BOOKMARK6, TOOLBAR_GROUP_BOOKMARKS, BOOKMARK_6, Properties.Resources.zUCCamera_Tooltip_Bookmark6, false, new ItemClickEventHandler(this.toolbarButtonBookmark6_ItemClick));
			Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_GOTOBOOKMARK, IMAGE_INDEX_TOOLBAR_GOTOBOOKMARK, Properties.Resources.zUCCamera_Tooltip_BookmarkGoto, true, new ItemClickEventHandler(this.toolbarButtonGotoBookmark_ItemClick));
			Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_SETBOOKMARK, IMAGE_INDEX_TOOLBAR_SETBOOKMARK, Properties.Resources.zUCCamera_Tooltip_BookmarkSet, false, new ItemClickEventHandler(this.toolbarButtonSetBookmark_ItemClick));
			Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_RESETBOOKMARK, IMAGE_INDEX_TOOLBAR_RESETBOOKMARK, Properties.Resources.zUCCamera_Tooltip_BookmarkReset, false, new ItemClickEventHandler(this.toolbarButtonResetBookmark_ItemClick));
			Toolbarx.AddBarCheckItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_SHOWBOOKMARKS, TOOLBAR_GROUP_NONE, IMAGE_INDEX_TOOLBAR_SHOWBOOKMARKS, Properties.Resources.zUCCamera_Tooltip_BookmarkShow, true, new ItemClickEventHandler(this.toolbarButtonShowBookmarks_ItemClick));
			Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_BOOKMARKSINFO, IMAGE_INDEX_TOOLBAR_BOOKMARKSINFO, "Bookmarks information", false, new ItemClickEventHandler(this.toolbarButtonBookmarksInfo_ItemClick));
			this.barManagerMain.EndUpdate();


			//Select the first bookmark control as the default.
			Toolbarx.Checked(this.barManagerMain, TOOLBAR_ID_BOOKMARK1, true);

			//Set default start values.
			this.CameraModeChanged();
		}

		//==========================================================================
		//	RefreshSheet()
		//
		//	Was done to fix language change issue.
		//==========================================================================
		public void RefreshSheet()
		{
			// Reapplies panel visibility and then rewrites all six bookmark tooltips.
			// SetToolbarBookmarkButtonToolTips, by contrast, only touches the current slot.
			this.CameraModeChanged();
			SetAllToolbarBookmarkButtonToolTips();
		}

		//==========================================================================
		//	CameraModeChanged()
		//==========================================================================
		public void CameraModeChanged()
		{
			//Turn off all.
			this.m_xucCameraFree.Visible = false;
			// All four panels are hidden first, so exactly one is visible after the switch,
			// because every mode lands in some case or in default. After the switch, only the
			// ortho panel is told of the mode change, whichever panel is shown.
			this.m_xucCameraOrbit.Visible = false;
			this.m_xucCameraOrtho.Visible = false;
			this.m_xucCameraWASD.Visible = false;
			//Turn on the specified camera control.
			switch(m_cCamera.Mode)
			{
				// Orbit shares its branch with default, so any mode value not matched by another
				// case shows the orbit panel. The five ortho modes share one panel.
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.Free:
					this.m_xucCameraFree.Visible = true;
					break;
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.Orbit:
				default:
					this.m_xucCameraOrbit.Visible = true;
					break;
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoBack:
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoFront:
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoLeft:
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoRight:
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoTop:
					this.m_xucCameraOrtho.Visible = true;
					break;
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.WASD:
					this.m_xucCameraWASD.Visible = true;
					break;
			}

			//Notify child control(s) of a change.
			this.m_xucCameraOrtho.CameraModeChanged();
			//Update camera information if currently visible.
			this.UpdateCameraUIInformation();
		}

		//==========================================================================
		//	UpdateCameraUIInformation()
		//
		//	Has to be a function because bookmarks can cause the camera mode to
		//	change when clicking a bookmark button.
		//==========================================================================
		public void UpdateCameraUIInformation()
		{
			// There is no default branch. A mode that CameraModeChanged sends to the orbit panel
			// only through default therefore gets no refresh here.
			switch(m_cCamera.Mode)
			{
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.Free:
					this.m_xucCameraFree.UpdateCameraUIInformation();
					break;
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.Orbit:
					this.m_xucCameraOrbit.UpdateCameraUIInformation();
					break;
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoBack:
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoFront:
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoLeft:
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoRight:
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.OrthoTop:
					this.m_xucCameraOrtho.UpdateCameraUIInformation();
					break;
				case QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode.WASD:
					this.m_xucCameraWASD.UpdateCameraUIInformation();
					break;
			}
		}

		//==========================================================================
		//	OrbitCameraAnimate()
		//==========================================================================
		public void OrbitCameraAnimate()
		{
			// Always forwards to the orbit panel, regardless of which panel is currently visible.
			this.m_xucCameraOrbit.ViewportAnimate();
		}

		//----------------------------------------------------------------------
		//	BOOKMARK toolbar button(s) and event(s).
		//----------------------------------------------------------------------
		private void toolbarButtonBookmark1_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The bookmark handlers only store the slot index; the camera changes only on Go to,
			// Set or Reset. The field starts at 0, which is BOOKMARK_1 and matches the item
			// checked in SheetInitialize.
			m_iCurrentBookmarkNumber = BOOKMARK_1;
		}

		private void toolbarButtonBookmark2_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_iCurrentBookmarkNumber = BOOKMARK_2;
		}

		private void toolbarButtonBookmark3_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_iCurrentBookmarkNumber = BOOKMARK_3;
		}

		private void toolbarButtonBookmark4_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_iCurrentBookmarkNumber = BOOKMARK_4;
		}

		private void toolbarButtonBookmark5_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_iCurrentBookmarkNumber = BOOKMARK_5;
		}

		private void toolbarButtonBookmark6_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_iCurrentBookmarkNumber = BOOKMARK_6;
		}

		private void toolbarButtonGotoBookmark_ItemClick(object sender, ItemClickEventArgs e)
		{
			// CameraBookmarks moves the camera to the stored slot. SheetPropertyChanged is then
			// raised so the host is told the camera changed, and only after that is the panel for
			// the current mode refreshed from the moved camera.
			CameraBookmarks.GotoBookmark(m_iCurrentBookmarkNumber, this.m_cCamera);
			this.OnSheetPropertyChanged(new EventArgs());
			this.UpdateCameraUIInformation();
		}

		private void toolbarButtonSetBookmark_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Stores the mode, the X, Y and Z position, the dolly multiplier, the pan direction,
			// the target distance and the tilt angle in the current slot. Only that slot's tooltip
			// is refreshed, because only its name can change.
			CameraBookmarks.SetBookmark(m_iCurrentBookmarkNumber,
				this.m_cCamera.Mode,
				this.m_cCamera.CameraPositionX, this.m_cCamera.CameraPositionY, this.m_cCamera.CameraPositionZ,
				this.m_cCamera.DollyMultiplier,
				this.m_cCamera.PanDirection,
				this.m_cCamera.TargetDistance,
				this.m_cCamera.TiltAngle);

			//Make sure the camera bookmark button tooltips are correct.
			this.SetToolbarBookmarkButtonToolTips();
		}

		private void toolbarButtonResetBookmark_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Clears only the current slot, then refreshes that slot's tooltip so it reflects the
			// cleared state.
			CameraBookmarks.ClearBookmark(m_iCurrentBookmarkNumber);
			//Make sure the camera bookmark button tooltips are correct.
			this.SetToolbarBookmarkButtonToolTips();
		}

		private void toolbarButtonShowBookmarks_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Reads the item's check state after the click toggled it and copies it into
			// CameraBookmarks.DoShowBookmarks. SheetPropertyChanged is then raised so the host
			// learns of the change.
			CameraBookmarks.DoShowBookmarks = Toolbarx.Checked(this.barManagerMain, TOOLBAR_ID_SHOWBOOKMARKS);
			this.OnSheetPropertyChanged(new EventArgs());
		}

		private void toolbarButtonBookmarksInfo_ItemClick(object sender, ItemClickEventArgs e)
		{
			//Need to show dialog instead of a modeless form or the change
			//event that notifies the user control appears to be missing and
			//the camera does not update.
			using (xFormCameraBookmarksInfo form = new xFormCameraBookmarksInfo())
			{
				// ShowDialog blocks until the form closes, and the using block then disposes the
				// form.
				form.ShowDialog();
			}
		}

		//----------------------------------------------------------------------
		//	User control event(s).
		//----------------------------------------------------------------------
		private void usercontrolsheetEvent_PropertyChanged(object sender, EventArgs e)
		{
			//Notify host of change.
			this.OnSheetPropertyChanged(new EventArgs());

			//Update camera information because the change may have been a value
			//that EPAS can modify.
			this.UpdateCameraUIInformation();
		}

		//----------------------------------------------------------------------
		//	Sheet property changed EVENT and event handlers.
		//----------------------------------------------------------------------
		public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
		/// <summary>
		/// The null check covers the case where the host has not subscribed. The sender is always
		/// this control, never the child panel that raised the original change.
		/// </summary>
		protected virtual void OnSheetPropertyChanged(EventArgs e)
		{
			if(this.SheetPropertyChanged != null)
			{
				this.SheetPropertyChanged(this, e);
			}
		}
		/// <summary>
		/// Raised for child panel changes, for Go to and for the Show bookmarks toggle. Set and
		/// Reset do not raise it.
		/// </summary>
		public event SheetPropertyChangedHandler SheetPropertyChanged;

		//----------------------------------------------------------------------
		//	DevExpress LookAndFeel event handler(s).
		//----------------------------------------------------------------------
		private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
		{
			// Runs on every global skin change, so the title label's colours follow the new skin.
			this.CustomSkinControls();
		}
		/// <summary>
		/// Called once from SheetInitialize and again on each style change; it restyles only the
		/// title label.
		/// </summary>
		private void CustomSkinControls()
		{
			//DevExpress.XtraEditors.*
			LabelControlx.SetSkinnedMidColorBold(this.labelControlTitle, this);
		}

		//==========================================================================
		//	SetToolbarBookmarkButtonToolTips()
		//
		//	Contains 2 versions to fix language change problem plus only need to
		//	all all the bookmark based toolbar buttons at once.
		//==========================================================================
		private void SetAllToolbarBookmarkButtonToolTips()
		{
			// Each tooltip is set to the name CameraBookmarks returns for that slot, so all six
			// are rewritten in one pass.
			Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK1, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_1));
			Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK2, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_2));
			Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK3, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_3));
			Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK4, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_4));
			Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK5, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_5));
			Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK6, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_6));
		}
		private void SetToolbarBookmarkButtonToolTips()
		{
			// A value outside 0 to 5 matches no case and changes nothing. The toolbar handlers
			// only ever set values from 0 to 5.
			switch(this.m_iCurrentBookmarkNumber)
			{
				case BOOKMARK_1:
					Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK1, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_1));
					break;
				case BOOKMARK_2:
					Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK2, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_2));
					break;
				case BOOKMARK_3:
					Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK3, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_3));
					break;
				case BOOKMARK_4:
					Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK4, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_4));
					break;
				case BOOKMARK_5:
					Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK5, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_5));
					break;
				case BOOKMARK_6:
					Toolbarx.ToolTip(this.barManagerMain, TOOLBAR_ID_BOOKMARK6, CameraBookmarks.GetBookmarkCameraName(BOOKMARK_6));
					break;
			}
		}

		/// <summary>
		/// DisposeCore runs only when disposing is true, because it touches other managed objects.
		/// The designer container is disposed next, and the base class is disposed last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				DisposeCore();
			}

			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbarMain = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "CAMERA";
            // 
            // barManagerMain
            // 
            this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbarMain});
            this.barManagerMain.DockControls.Add(this.barDockControlTop);
            this.barManagerMain.DockControls.Add(this.barDockControlBottom);
            this.barManagerMain.DockControls.Add(this.barDockControlLeft);
            this.barManagerMain.DockControls.Add(this.barDockControlRight);
            this.barManagerMain.DockControls.Add(this.standaloneBarDockControlMain);
            this.barManagerMain.Form = this;
            // 
            // barToolbarMain
            // 
            this.barToolbarMain.BarName = "Tools";
            this.barToolbarMain.DockCol = 0;
            this.barToolbarMain.DockRow = 0;
            this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolbarMain.FloatLocation = new System.Drawing.Point(321, 215);
            this.barToolbarMain.StandaloneBarDockControl = this.standaloneBarDockControlMain;
            this.barToolbarMain.Text = "Tools";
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
            this.standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 20);
            this.standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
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
            // xUCCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.standaloneBarDockControlMain);
            this.Controls.Add(this.labelControlTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xUCCamera";
            this.Size = new System.Drawing.Size(400, 570);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		//PURPOSE:
		//User control.
		private LabelControl labelControlTitle;
		//PURPOSE:
		//Toolbar related.
		private BarManager barManagerMain;
		/// <summary>
		/// The toolbar is hosted in standaloneBarDockControlMain, which docks under the title
		/// label. The four edge dock controls are designed with zero width or height.
		/// </summary>
		private Bar barToolbarMain;
		private StandaloneBarDockControl standaloneBarDockControlMain;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
	}
}
