/*
 * Edits a list of placed items held in the static PlannerList: the list box shows every item, and
 * the panel below shows and edits the fields of the selected one. SheetInitialize must run after
 * the constructor, because it builds the toolbar and sets the ranges of the editors. Each editor
 * handler writes its value straight into PlannerList.Items at the list box's selected index, then
 * mirrors the value into the paired slider or spin edit. The shared m_nDoBlockEvents flag keeps
 * these mirrored writes, and list rebuilds, from re-entering the handlers. SheetPropertyChanged
 * tells the host that the list changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.OpenGL.Objects.Mesh;
using QUAMERA.HMES.Planner;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Editor.Function
{
	internal partial class xUCLayoutPlanner : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Re-entrancy guard shared by every handler in this class. While it is true, the value and
		/// selection handlers return at once, so code can fill the controls without writing back
		/// into PlannerList or raising SheetPropertyChanged again. Each block that sets it must
		/// clear it on every path, or all editing stops.
		/// </summary>
		private bool m_nDoBlockEvents;
		#region Form - Variable - Declaration
		/// <summary>
		/// Positions in m_imageCollectionMain. They must follow the order of the AddImage calls in
		/// SheetInitialize, because a toolbar button finds its icon by this index.
		/// </summary>
		private const int IMAGE_INDEX_TOOLBAR_NEW = 0;
		private const int IMAGE_INDEX_TOOLBAR_ADD = 1;
		private const int IMAGE_INDEX_TOOLBAR_DELETE = 2;
		private const int IMAGE_INDEX_TOOLBAR_LOAD = 3;
		private const int IMAGE_INDEX_TOOLBAR_SAVE = 4;

		/// <summary>
		/// Created in SheetInitialize and disposed by DisposeCore, so it stays null if
		/// SheetInitialize never runs.
		/// </summary>
		private DevExpress.Utils.ImageCollection m_imageCollectionMain;

		/// <summary>
		/// Item ids given to each toolbar button when it is created, and used again later to find
		/// the button, as Toolbarx.Enabled does for Load and Save.
		/// </summary>
		private const string TOOLBAR_ID_NEW = "ID_ToolbarNew";
		private const string TOOLBAR_ID_ADD = "ID_ToolbarAdd";
		private const string TOOLBAR_ID_DELETE = "ID_ToolbarDelete";
		private const string TOOLBAR_ID_LOAD = "ID_ToolbarLoad";
		private const string TOOLBAR_ID_SAVE = "ID_ToolbarSave";
		#endregion
		public xUCLayoutPlanner()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Second-stage setup run by the host after construction. The guard stays set for the whole
		/// method, so selecting the first texture and setting ranges cannot reach the handlers
		/// before any item exists.
		/// </summary>
		public void SheetInitialize()
		{
			m_nDoBlockEvents = true;

			// DisposeCore removes this subscription again. Calling SheetInitialize twice would add
			// a second handler, and Dispose removes only one.
			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new System.EventHandler(DevExpressLookAndFeel_DefaultStyleChanged);
			// Applies the skin once now; the StyleChanged handler reapplies it after each later
			// skin change.
			CustomSkinControls();
			#region Image Collection
			m_imageCollectionMain = new DevExpress.Utils.ImageCollection();
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileNew);
			m_imageCollectionMain.AddImage(Properties.Resources.imgAdd);
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditDelete);
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileOpen);
			m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileSave);

			barManagerMain.Images = m_imageCollectionMain;
			#endregion
			#region Toolbar
			BarManagerx.DefaultProperties(barManagerMain);
			Toolbarx.DefaultStandaloneProperties(barToolbarMain);
			#endregion
			#region Toolbar - Buttons
			// BeginUpdate and EndUpdate wrap the five button additions, so the bar manager lays
			// out the toolbar once instead of once per button.
			barManagerMain.BeginUpdate();
				Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_NEW, IMAGE_INDEX_TOOLBAR_NEW, "New Planner List", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonNew_ItemClick));
				Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ADD, IMAGE_INDEX_TOOLBAR_ADD, "Add Planner Item", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonAdd_ItemClick));
				Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_DELETE, IMAGE_INDEX_TOOLBAR_DELETE, "Delete Selected Planner Item", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonDelete_ItemClick));
				Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_LOAD, IMAGE_INDEX_TOOLBAR_LOAD, "Load Planner List from a File", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonLoad_ItemClick));
				Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SAVE, IMAGE_INDEX_TOOLBAR_SAVE, "Save Planner List to a File", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonSave_ItemClick));
			barManagerMain.EndUpdate();
			#endregion
			// Load and Save start disabled, and nothing in this class enables them again.
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_LOAD, false);
			Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SAVE, false);

			// Names are limited to 31 characters and comments to 255 characters. The texture combo
			// lists Marker.MarkerStyleList, so its selected index doubles as the EMarkerStyle
			// value stored on an item.
			TextEditx.MaxLength(textEditName, 31);
			ComboBoxEditx.AddRange(comboBoxEditTexture, Marker.MarkerStyleList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditTexture);
			ComboBoxEditx.SelectIndexZero(comboBoxEditTexture);
			// Every slider and its spin edit get the same range, so a value copied from one always
			// fits the other. Location spans ±5242880 until the terrain limit is turned on,
			// rotation spans 0 to 360, and scale spans 1 to 256, which is why the default scale is
			// 1 and not 0.
			SpinEditx.MinimumMaximum(spinEditGroup, 0, 256);
			SpinEditx.MaskNumericDecimal(spinEditGroup);
			TextEditx.MaxLength(textEditComment, 255);
			TrackBarControlx.MinimumMaximum(trackBarControlLocationX, -5242880, 5242880);
			TrackBarControlx.TickFrequency(trackBarControlLocationX);
			SpinEditx.MinimumMaximum(spinEditLocationX, -5242880, 5242880);
			SpinEditx.MaskNumericDecimal(spinEditLocationX);
			TrackBarControlx.MinimumMaximum(trackBarControlLocationY, -5242880, 5242880);
			TrackBarControlx.TickFrequency(trackBarControlLocationY);
			SpinEditx.MinimumMaximum(spinEditLocationY, -5242880, 5242880);
			SpinEditx.MaskNumericDecimal(spinEditLocationY);
			TrackBarControlx.MinimumMaximum(trackBarControlLocationZ, -5242880, 5242880);
			TrackBarControlx.TickFrequency(trackBarControlLocationZ);
			SpinEditx.MinimumMaximum(spinEditLocationZ, -5242880, 5242880);
			SpinEditx.MaskNumericDecimal(spinEditLocationZ);
			TrackBarControlx.MinimumMaximum(trackBarControlRotationX, 0, 360);
			TrackBarControlx.TickFrequency(trackBarControlRotationX);
			SpinEditx.MinimumMaximum(spinEditRotationX, 0, 360);
			SpinEditx.MaskNumericDecimal(spinEditRotationX);
			TrackBarControlx.MinimumMaximum(trackBarControlRotationY, 0, 360);
			TrackBarControlx.TickFrequency(trackBarControlRotationY);
			SpinEditx.MinimumMaximum(spinEditRotationY, 0, 360);
			SpinEditx.MaskNumericDecimal(spinEditRotationY);
			TrackBarControlx.MinimumMaximum(trackBarControlRotationZ, 0, 360);
			TrackBarControlx.TickFrequency(trackBarControlRotationZ);
			SpinEditx.MinimumMaximum(spinEditRotationZ, 0, 360);
			SpinEditx.MaskNumericDecimal(spinEditRotationZ);
			TrackBarControlx.MinimumMaximum(trackBarControlScaleX, 1, 256);
			TrackBarControlx.TickFrequency(trackBarControlScaleX);
			SpinEditx.MinimumMaximum(spinEditScaleX, 1, 256);
			SpinEditx.MaskNumericDecimal(spinEditScaleX);
			TrackBarControlx.MinimumMaximum(trackBarControlScaleY, 1, 256);
			TrackBarControlx.TickFrequency(trackBarControlScaleY);
			SpinEditx.MinimumMaximum(spinEditScaleY, 1, 256);
			SpinEditx.MaskNumericDecimal(spinEditScaleY);
			TrackBarControlx.MinimumMaximum(trackBarControlScaleZ, 1, 256);
			TrackBarControlx.TickFrequency(trackBarControlScaleZ);
			SpinEditx.MinimumMaximum(spinEditScaleZ, 1, 256);
			SpinEditx.MaskNumericDecimal(spinEditScaleZ);

			m_nDoBlockEvents = false;
		}
		#region Events
		public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
		public event SheetPropertyChangedHandler SheetPropertyChanged;
		/// <summary>
		/// Raises SheetPropertyChanged with this control as the sender. Name, group and comment
		/// edits do not raise it; texture, visibility, location, rotation, scale, New, Add, Delete
		/// and Load do.
		/// </summary>
		protected virtual void OnSheetPropertyChanged(EventArgs e)
		{
			if (SheetPropertyChanged != null)
			{
				SheetPropertyChanged(this, e);
			}
		}
		private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
		{
			CustomSkinControls();
		}
		/// <summary>
		/// Rebuilds the list box from PlannerList without setting the guard. Clearing the items
		/// drops the selection to -1, which the selection handler ignores, and the editor fields
		/// keep their old values.
		/// </summary>
		public void RefreshSheet()
		{
			listBoxControlItems.Items.Clear();
			ListBoxControlx.AddRange(listBoxControlItems, PlannerList.GetList());
		}
		/// <summary>
		/// Empties PlannerList and resets the editors while the guard is set. Without the guard,
		/// each reset would try to write into an item that no longer exists.
		/// </summary>
		private void toolbarButtonNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			m_nDoBlockEvents = true;
			PlannerList.Clear();
			listBoxControlItems.Items.Clear();
			SetControlsToDefaults();
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		private void toolbarButtonAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Stops at 256 items, so clicking Add on a full list does nothing.
			if (PlannerList.Count == 256)
			{
				return;
			}
			// The list is rebuilt under the guard, but the guard is cleared before the last entry
			// is selected. That way the selection handler runs for the new item and loads its
			// fields into the editors.
			m_nDoBlockEvents = true;
			PlannerList.Add();
			listBoxControlItems.Items.Clear();
			ListBoxControlx.AddRange(listBoxControlItems, PlannerList.GetList());
			m_nDoBlockEvents = false;
			ListBoxControlx.SelectIndexLast(listBoxControlItems);
			OnSheetPropertyChanged(new EventArgs());
		}
		private void toolbarButtonDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Returns when nothing is selected or the list is empty; otherwise it removes the item
			// at the selected index.
			if (listBoxControlItems.SelectedIndex == -1)
			{
				return;
			}
			if (PlannerList.Items.Count == 0)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			PlannerList.Items.RemoveAt(nIndex);
			// When the last item is gone, the editors are reset to defaults. Otherwise the list is
			// rebuilt and the first item is selected with the guard off, so its fields show, even
			// if a later item was deleted. For example, deleting index 3 of 5 selects index 0.
			if (PlannerList.Items.Count == 0)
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
				ListBoxControlx.AddRange(listBoxControlItems, PlannerList.GetList());
				m_nDoBlockEvents = false;
				ListBoxControlx.SelectIndexZero(listBoxControlItems);
			}
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Raises SheetPropertyChanged and changes nothing in the list.
		/// </summary>
		private void toolbarButtonLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			OnSheetPropertyChanged(new EventArgs());
		}
		private void toolbarButtonSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{

		}
		/// <summary>
		/// Copies every field of the newly selected item into the editors while the guard is set,
		/// so these writes do not flow back into the item. Sliders take whole numbers, so a
		/// LocationX of 12.7 shows as 12 on the slider and 12.7 in the spin edit. The texture enum
		/// is cast to a combo index. This handler raises no SheetPropertyChanged.
		/// </summary>
		private void listBoxControlItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex == -1)
			{
				return;
			}
			m_nDoBlockEvents = true;
			textEditName.Text = PlannerList.Items[nIndex].Name;
			comboBoxEditTexture.SelectedIndex = (int)PlannerList.Items[nIndex].Texture;
			spinEditGroup.Value = PlannerList.Items[nIndex].Group;
			textEditComment.Text = PlannerList.Items[nIndex].Comment;
			checkEditIsVisible.Checked = PlannerList.Items[nIndex].IsVisible;
			trackBarControlLocationX.Value = (int)PlannerList.Items[nIndex].LocationX;
			spinEditLocationX.Value = (decimal)PlannerList.Items[nIndex].LocationX;
			trackBarControlLocationY.Value = (int)PlannerList.Items[nIndex].LocationY;
			spinEditLocationY.Value = (decimal)PlannerList.Items[nIndex].LocationY;
			trackBarControlLocationZ.Value = (int)PlannerList.Items[nIndex].LocationZ;
			spinEditLocationZ.Value = (decimal)PlannerList.Items[nIndex].LocationZ;
			trackBarControlRotationX.Value = (int)PlannerList.Items[nIndex].RotationX;
			spinEditRotationX.Value = (decimal)PlannerList.Items[nIndex].RotationX;
			trackBarControlRotationY.Value = (int)PlannerList.Items[nIndex].RotationY;
			spinEditRotationY.Value = (decimal)PlannerList.Items[nIndex].RotationY;
			trackBarControlRotationZ.Value = (int)PlannerList.Items[nIndex].RotationZ;
			spinEditRotationZ.Value = (decimal)PlannerList.Items[nIndex].RotationZ;
			trackBarControlScaleX.Value = (int)PlannerList.Items[nIndex].ScaleX;
			spinEditScaleX.Value = (decimal)PlannerList.Items[nIndex].ScaleX;
			trackBarControlScaleY.Value = (int)PlannerList.Items[nIndex].ScaleY;
			spinEditScaleY.Value = (decimal)PlannerList.Items[nIndex].ScaleY;
			trackBarControlScaleZ.Value = (int)PlannerList.Items[nIndex].ScaleZ;
			spinEditScaleZ.Value = (decimal)PlannerList.Items[nIndex].ScaleZ;
			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Stores the new name, then rebuilds the list box so that entry shows the new text, and
		/// restores the same index under the guard. Without the guard, the reselect would reload
		/// every editor in the middle of typing.
		/// </summary>
		private void textEditName_TextChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			// This bounds check appears in every field handler. It skips the write when nothing is
			// selected or the index is past the end of PlannerList.
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].Name = textEditName.Text;
			m_nDoBlockEvents = true;
			listBoxControlItems.Items.Clear();
			ListBoxControlx.AddRange(listBoxControlItems, PlannerList.GetList());
			listBoxControlItems.SelectedIndex = nIndex;
			m_nDoBlockEvents = false;
		}
		private void comboBoxEditTexture_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			// Relies on the combo holding Marker.MarkerStyleList in enum order, so index n becomes
			// EMarkerStyle n.
			PlannerList.Items[nIndex].Texture = (Marker.EMarkerStyle)comboBoxEditTexture.SelectedIndex;
			OnSheetPropertyChanged(new EventArgs());
		}
		private void spinEditGroup_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			// Truncates the decimal to int, so 3.9 would be stored as 3.
			PlannerList.Items[nIndex].Group = (int)spinEditGroup.Value;
		}
		private void textEditComment_TextChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].Comment = textEditComment.Text;
		}
		/// <summary>
		/// Visibility changes raise SheetPropertyChanged, while group and comment changes just
		/// above do not.
		/// </summary>
		private void checkEditIsVisible_CheckedChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].IsVisible = checkEditIsVisible.Checked;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Resets the three location ranges, either to ±5242880 or, when checked and the first
		/// terrain stack layer has a datamap, to bounds taken from the terrain size. For example, a
		/// Width of 256 with SpacingX 2.5 gives X from -640 to 640. A ScaleH of 100 with SpacingH 1
		/// gives Z from -50 to 50. This handler ignores the guard and does not write to the
		/// selected item.
		/// </summary>
		private void checkEditLimitLocation_CheckedChanged(object sender, EventArgs e)
		{
			int nMinimumX = -5242880;
			int nMaximumX = 5242880;
			int nMinimumY = -5242880;
			int nMaximumY = 5242880;
			int nMinimumZ = -5242880;
			int nMaximumZ = 5242880;
			if (checkEditLimitLocation.Checked == true && !Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
			{
				// Datamap Width goes with SpacingX for the X range, and Length goes with SpacingY
				// for the Y range. Z is half of ScaleH times SpacingH on each side of zero.
				int nLocationX = TerrainStack.Stack.Items[0].Datamap.Width;
				int nLocationY = TerrainStack.Stack.Items[0].Datamap.Length;
				float fSpacingXY = TerrainProperties.SpacingX;
				float fSpacingZ = TerrainProperties.SpacingY;
				float fSpacingH = TerrainProperties.SpacingH;
				float fScaleH = TerrainProperties.ScaleH;
				nMinimumX = -(int)(nLocationX * fSpacingXY);
				nMaximumX = (int)(nLocationX * fSpacingXY);
				nMinimumY = -(int)(nLocationY * fSpacingZ);
				nMaximumY = (int)(nLocationY * fSpacingZ);
				nMinimumZ = -(int)(fScaleH / 2f * fSpacingH);
				nMaximumZ = (int)(fScaleH / 2f * fSpacingH);
			}
			// Each slider and its spin edit get the same bounds, so the two controls cannot
			// disagree about what is in range.
			TrackBarControlx.MinimumMaximum(trackBarControlLocationX, nMinimumX, nMaximumX);
			TrackBarControlx.TickFrequency(trackBarControlLocationX);
			SpinEditx.MinimumMaximum(spinEditLocationX, nMinimumX, nMaximumX);
			TrackBarControlx.MinimumMaximum(trackBarControlLocationY, nMinimumY, nMaximumY);
			TrackBarControlx.TickFrequency(trackBarControlLocationY);
			SpinEditx.MinimumMaximum(spinEditLocationY, nMinimumY, nMaximumY);
			TrackBarControlx.MinimumMaximum(trackBarControlLocationZ, nMinimumZ, nMaximumZ);
			TrackBarControlx.TickFrequency(trackBarControlLocationZ);
			SpinEditx.MinimumMaximum(spinEditLocationZ, nMinimumZ, nMaximumZ);
		}
		/// <summary>
		/// Slider-to-item path for LocationX. The whole slider value is stored, then copied into
		/// the spin edit under the guard, so the spin edit's handler does not write the same value
		/// back.
		/// </summary>
		private void trackBarControlLocationX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].LocationX = trackBarControlLocationX.Value;
			m_nDoBlockEvents = true;
			spinEditLocationX.Value = (decimal)trackBarControlLocationX.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Spin-to-item path. The item gets the full decimal value as a float, but the slider gets
		/// the value cast to int. For example, 12.7 stores 12.7 and moves the slider to 12. The
		/// guard stops that slider move from overwriting the item with 12.
		/// </summary>
		private void spinEditLocationX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].LocationX = (float)spinEditLocationX.Value;
			m_nDoBlockEvents = true;
			trackBarControlLocationX.Value = (int)spinEditLocationX.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same slider-to-spin mirroring as LocationX, for LocationY.
		/// </summary>
		private void trackBarControlLocationY_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].LocationY = trackBarControlLocationY.Value;
			m_nDoBlockEvents = true;
			spinEditLocationY.Value = (decimal)trackBarControlLocationY.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same as the LocationX spin handler: the item keeps the fraction and the slider gets the
		/// value truncated to int.
		/// </summary>
		private void spinEditLocationY_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].LocationY = (float)spinEditLocationY.Value;
			m_nDoBlockEvents = true;
			trackBarControlLocationY.Value = (int)spinEditLocationY.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same slider-to-spin mirroring, for LocationZ.
		/// </summary>
		private void trackBarControlLocationZ_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].LocationZ = trackBarControlLocationZ.Value;
			m_nDoBlockEvents = true;
			spinEditLocationZ.Value = (decimal)trackBarControlLocationZ.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same spin-to-slider mirroring with truncation, for LocationZ.
		/// </summary>
		private void spinEditLocationZ_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].LocationZ = (float)spinEditLocationZ.Value;
			m_nDoBlockEvents = true;
			trackBarControlLocationZ.Value = (int)spinEditLocationZ.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Rotation handlers follow the location pattern within 0 to 360. A spin value of 45.5
		/// stores 45.5 and moves the slider to 45.
		/// </summary>
		private void trackBarControlRotationX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].RotationX = trackBarControlRotationX.Value;
			m_nDoBlockEvents = true;
			spinEditRotationX.Value = (decimal)trackBarControlRotationX.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// The item keeps the decimal rotation, and the slider shows only the whole part.
		/// </summary>
		private void spinEditRotationX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].RotationX = (float)spinEditRotationX.Value;
			m_nDoBlockEvents = true;
			trackBarControlRotationX.Value = (int)spinEditRotationX.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same mirroring pattern, for RotationY.
		/// </summary>
		private void trackBarControlRotationY_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].RotationY = trackBarControlRotationY.Value;
			m_nDoBlockEvents = true;
			spinEditRotationY.Value = (decimal)trackBarControlRotationY.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same mirroring pattern with truncation to int, for RotationY.
		/// </summary>
		private void spinEditRotationY_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].RotationY = (float)spinEditRotationY.Value;
			m_nDoBlockEvents = true;
			trackBarControlRotationY.Value = (int)spinEditRotationY.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same mirroring pattern, for RotationZ.
		/// </summary>
		private void trackBarControlRotationZ_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].RotationZ = trackBarControlRotationZ.Value;
			m_nDoBlockEvents = true;
			spinEditRotationZ.Value = (decimal)trackBarControlRotationZ.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same mirroring pattern with truncation to int, for RotationZ.
		/// </summary>
		private void spinEditRotationZ_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].RotationZ = (float)spinEditRotationZ.Value;
			m_nDoBlockEvents = true;
			trackBarControlRotationZ.Value = (int)spinEditRotationZ.Value;
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Stores ScaleX and mirrors it into its spin edit. With Lock Scale checked, the same value
		/// is also written to ScaleY and ScaleZ on the item and on all four of their controls. The
		/// guard stays set until all of these writes finish, so the Y and Z handlers do not run.
		/// </summary>
		private void trackBarControlScaleX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].ScaleX = trackBarControlScaleX.Value;
			m_nDoBlockEvents = true;
			spinEditScaleX.Value = (decimal)trackBarControlScaleX.Value;
			// The lock is checked at the moment of each edit. Turning Lock Scale on does not by
			// itself equalize axes that already differ.
			if (checkEditLockScale.Checked == true)
			{
				PlannerList.Items[nIndex].ScaleY = trackBarControlScaleX.Value;
				PlannerList.Items[nIndex].ScaleZ = trackBarControlScaleX.Value;
				trackBarControlScaleY.Value = trackBarControlScaleX.Value;
				spinEditScaleY.Value = (decimal)trackBarControlScaleX.Value;
				trackBarControlScaleZ.Value = trackBarControlScaleX.Value;
				spinEditScaleZ.Value = (decimal)trackBarControlScaleX.Value;
			}
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Spin path for ScaleX. Locked Y and Z items and spin edits get the exact decimal, and
		/// their sliders get the truncated int. For example, 2.5 gives spin edits of 2.5 and
		/// sliders at 2.
		/// </summary>
		private void spinEditScaleX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].ScaleX = (float)spinEditScaleX.Value;
			m_nDoBlockEvents = true;
			trackBarControlScaleX.Value = (int)spinEditScaleX.Value;
			if (checkEditLockScale.Checked == true)
			{
				PlannerList.Items[nIndex].ScaleY = (float)spinEditScaleX.Value;
				PlannerList.Items[nIndex].ScaleZ = (float)spinEditScaleX.Value;
				trackBarControlScaleY.Value = (int)spinEditScaleX.Value;
				spinEditScaleY.Value = spinEditScaleX.Value;
				trackBarControlScaleZ.Value = (int)spinEditScaleX.Value;
				spinEditScaleZ.Value = spinEditScaleX.Value;
			}
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same as the ScaleX slider handler with Y as the source. Under Lock Scale it drives X and
		/// Z.
		/// </summary>
		private void trackBarControlScaleY_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].ScaleY = trackBarControlScaleY.Value;
			m_nDoBlockEvents = true;
			spinEditScaleY.Value = (decimal)trackBarControlScaleY.Value;
			if (checkEditLockScale.Checked == true)
			{
				PlannerList.Items[nIndex].ScaleX = trackBarControlScaleY.Value;
				PlannerList.Items[nIndex].ScaleZ = trackBarControlScaleY.Value;
				trackBarControlScaleX.Value = trackBarControlScaleY.Value;
				spinEditScaleX.Value = (decimal)trackBarControlScaleY.Value;
				trackBarControlScaleZ.Value = trackBarControlScaleY.Value;
				spinEditScaleZ.Value = (decimal)trackBarControlScaleY.Value;
			}
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Spin path for ScaleY. Under Lock Scale it copies the exact decimal to X and Z and
		/// truncates it for their sliders.
		/// </summary>
		private void spinEditScaleY_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].ScaleY = (float)spinEditScaleY.Value;
			m_nDoBlockEvents = true;
			trackBarControlScaleY.Value = (int)spinEditScaleY.Value;
			if (checkEditLockScale.Checked == true)
			{
				PlannerList.Items[nIndex].ScaleX = (float)spinEditScaleY.Value;
				PlannerList.Items[nIndex].ScaleZ = (float)spinEditScaleY.Value;
				trackBarControlScaleX.Value = (int)spinEditScaleY.Value;
				spinEditScaleX.Value = spinEditScaleY.Value;
				trackBarControlScaleZ.Value = (int)spinEditScaleY.Value;
				spinEditScaleZ.Value = spinEditScaleY.Value;
			}
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Same slider pattern with Z as the source. Under Lock Scale it drives X and Y.
		/// </summary>
		private void trackBarControlScaleZ_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].ScaleZ = trackBarControlScaleZ.Value;
			m_nDoBlockEvents = true;
			spinEditScaleZ.Value = (decimal)trackBarControlScaleZ.Value;
			if (checkEditLockScale.Checked == true)
			{
				PlannerList.Items[nIndex].ScaleX = trackBarControlScaleZ.Value;
				PlannerList.Items[nIndex].ScaleY = trackBarControlScaleZ.Value;
				trackBarControlScaleX.Value = trackBarControlScaleZ.Value;
				spinEditScaleX.Value = (decimal)trackBarControlScaleZ.Value;
				trackBarControlScaleY.Value = trackBarControlScaleZ.Value;
				spinEditScaleY.Value = (decimal)trackBarControlScaleZ.Value;
			}
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		/// <summary>
		/// Spin path for ScaleZ. Under Lock Scale it copies the exact decimal to X and Y and
		/// truncates it for their sliders.
		/// </summary>
		private void spinEditScaleZ_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true)
			{
				return;
			}
			int nIndex = listBoxControlItems.SelectedIndex;
			if (nIndex < 0 || nIndex >= PlannerList.Count)
			{
				return;
			}
			PlannerList.Items[nIndex].ScaleZ = (float)spinEditScaleZ.Value;
			m_nDoBlockEvents = true;
			trackBarControlScaleZ.Value = (int)spinEditScaleZ.Value;
			if (checkEditLockScale.Checked == true)
			{
				PlannerList.Items[nIndex].ScaleX = (float)spinEditScaleZ.Value;
				PlannerList.Items[nIndex].ScaleY = (float)spinEditScaleZ.Value;
				trackBarControlScaleX.Value = (int)spinEditScaleZ.Value;
				spinEditScaleX.Value = spinEditScaleZ.Value;
				trackBarControlScaleY.Value = (int)spinEditScaleZ.Value;
				spinEditScaleY.Value = spinEditScaleZ.Value;
			}
			m_nDoBlockEvents = false;
			OnSheetPropertyChanged(new EventArgs());
		}
		#endregion
		#region Skins
		/// <summary>
		/// Restyles only the title label from the current skin. It runs at setup and again on each
		/// look-and-feel change.
		/// </summary>
		private void CustomSkinControls()
		{
			LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
		}
		#endregion
		/// <summary>
		/// Puts every editor back to the values of an empty form: blank text, first texture, group
		/// 0, visible, zero location and rotation, and scale 1. It does not set the guard, so
		/// callers must set it first to keep these writes out of PlannerList. It leaves the Limit
		/// Location and Lock Scale check boxes as they are.
		/// </summary>
		private void SetControlsToDefaults()
		{
			textEditName.Text = "";
			comboBoxEditTexture.SelectedIndex = 0;
			spinEditGroup.Value = 0;
			textEditComment.Text = "";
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
			trackBarControlScaleX.Value = 1;
			spinEditScaleX.Value = 1;
			trackBarControlScaleY.Value = 1;
			spinEditScaleY.Value = 1;
			trackBarControlScaleZ.Value = 1;
			spinEditScaleZ.Value = 1;
		}
	}
}
