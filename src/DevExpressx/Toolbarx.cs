using DevExpress.Utils;
using DevExpress.XtraBars;

namespace QUAMERA.HMES.DevExpressx
{
	/// <remarks>
	/// Define a name space union that inspires the global struct _namespace_
	/// location the will contain functions extracted from DevExpress
	/// helpers. In this case, it will contain each function related to
	/// the DevExpressx.XtraBars.Toolbar. Each function will maintain the name of
	/// the parent class, which was XtraBars.Toolbar, and the actual name of the
	/// desired function.
	/// </remarks>
	internal static class Toolbarx
	{
		/// <summary>
		/// Add a BarButtonItem to the toolbar. This BarButtonItem will have a drop
		/// down component where if one is display a pop-up panel of items to the
		/// user to choose from. It can either be a split (button) button, or not.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="toolBar">
		/// Pointer to the toolbar.
		/// </param>
		/// <param name="zBarButtonItemIDName">
		/// The text string contain the ID Name of the desired button to add.
		/// </param>
		/// <param name="iImageIndex">
		/// The index into the image manager for the graphic for the button.
		/// </param>
		/// <param name="zToolTip">
		/// The text that will display in the balloon when the mouse hovers over
		/// the button.
		/// </param>
		/// <param name="nBeginGroup">
		/// The Boolean state if this button is the last fellow in a group of buttons.
		/// </param>
		/// <param name="popupControl">
		/// A pointer to the pop up control component.
		/// </param>
		/// <param name="itemClickEventHandler">
		/// The function that gets called when the button is pressed.
		/// </param>
		/// <returns>barButtonItem</returns>
		public static BarButtonItem AddBarButtonDropDownItem(this BarManager barManager,
			Bar toolBar, string zBarButtonItemIDName, int iImageIndex,
			string zToolTip, bool nBeginGroup, PopupControl popupControl,
			ItemClickEventHandler itemClickEventHandler)
		{
			// The caption is left empty because the button shows only its image.
			BarButtonItem barButtonItem = new(barManager, string.Empty);

			// ActAsDropDown makes a click on any part of the button open the popup.
			barButtonItem.ActAsDropDown = true;
			barButtonItem.ButtonStyle = BarButtonStyle.DropDown;
			barButtonItem.DropDownEnabled = true;
			barButtonItem.DropDownControl = popupControl;
			barButtonItem.Hint = zToolTip;
			barButtonItem.ImageIndex = iImageIndex;
			barButtonItem.Name = zBarButtonItemIDName;
			// The handler is attached for every call, so calling this twice for the same name adds
			// two buttons and two subscriptions.
			barButtonItem.ItemClick += new ItemClickEventHandler(itemClickEventHandler);

			// AddItem returns the new link; BeginGroup is set on that link and draws a separator
			// before this button.
			toolBar.AddItem(barButtonItem).BeginGroup = nBeginGroup;

			return barButtonItem;
		}

		/// <summary>
		/// Add a BarButtonItem to the toolbar. This BarButtonItem will have a drop
		/// down component where if one is display a pop-up panel of items to the
		/// user to choose from. It can either be a split (button) button, or not.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="toolBar">
		/// Pointer to the toolbar.
		/// </param>
		/// <param name="zBarButtonItemIDName">
		/// The text string contain the ID Name of the desired button to add.
		/// </param>
		/// <param name="iImageIndex">
		/// The index into the image manager for the graphic for the button.
		/// </param>
		/// <param name="zToolTip">
		/// The text that will display in the balloon when the mouse hovers over
		/// the button.
		/// </param>
		/// <param name="nSplitDropButton">
		/// The Boolean state if this button is a split button or not.
		/// </param>
		/// <param name="nBeginGroup">
		/// The Boolean state if this button is the last fellow in a group of buttons.
		/// </param>
		/// <param name="popupControl">
		/// A pointer to the pop up control component.
		/// </param>
		/// <param name="itemClickEventHandler">
		/// The function that gets called when the button is pressed.
		/// </param>
		/// <returns>barButtonItem</returns>
		public static BarButtonItem AddBarButtonDropDownItem(this BarManager barManager,
			Bar toolBar, string zBarButtonItemIDName, int iImageIndex,
			string zToolTip, bool nSplitDropButton, bool nBeginGroup, PopupControl popupControl,
			ItemClickEventHandler itemClickEventHandler)
		{
			BarButtonItem barButtonItem = new(barManager, string.Empty);

			// A split button keeps a separate arrow for the popup, so only the arrow opens it and
			// the main part raises ItemClick.
			barButtonItem.ActAsDropDown = !nSplitDropButton;
			barButtonItem.ButtonStyle = BarButtonStyle.DropDown;
			barButtonItem.DropDownEnabled = true;
			barButtonItem.DropDownControl = popupControl;
			barButtonItem.Hint = zToolTip;
			barButtonItem.ImageIndex = iImageIndex;
			barButtonItem.Name = zBarButtonItemIDName;
			barButtonItem.ItemClick += new ItemClickEventHandler(itemClickEventHandler);

			toolBar.AddItem(barButtonItem).BeginGroup = nBeginGroup;

			return barButtonItem;
		}

		/// <summary>
		/// Add a BarButtonItem to the toolbar.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="toolBar">
		/// Pointer to the toolbar.
		/// </param>
		/// <param name="zBarButtonItemIDName">
		/// The text string contain the ID Name of the desired button to add.
		/// </param>
		/// <param name="iImageIndex">
		/// The index into the image manager for the graphic for the button.
		/// </param>
		/// <param name="zToolTip">
		/// The text that will display in the balloon when the mouse hovers over
		/// the button.
		/// </param>
		/// <param name="nBeginGroup">
		/// The Boolean state if this button is the last fellow in a group of buttons.
		/// </param>
		/// <param name="itemClickEventHandler">
		/// The function that gets called when the button is pressed.
		/// </param>
		public static void AddBarButtonItem(this BarManager barManager, Bar toolBar,
			string zBarButtonItemIDName, int iImageIndex, string zToolTip,
			bool nBeginGroup, ItemClickEventHandler itemClickEventHandler)
		{
			// Passing barManager to the constructor registers the item in barManager.Items, which
			// the name lookups below rely on.
			BarButtonItem barButtonItem = new(barManager, string.Empty);
			barButtonItem.Hint = zToolTip;
			barButtonItem.ImageIndex = iImageIndex;
			barButtonItem.Name = zBarButtonItemIDName;
			barButtonItem.ItemClick += new ItemClickEventHandler(itemClickEventHandler);

			toolBar.AddItem(barButtonItem).BeginGroup = nBeginGroup;
		}

		/// <summary>
		/// Add a BarButtonItem to the toolbar that is aligned to the right hand side of
		/// the ribbon.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="toolBar">
		/// Pointer to the toolbar.
		/// </param>
		/// <param name="zBarButtonItemIDName">
		/// The text string contain the ID Name of the desired button to add.
		/// </param>
		/// <param name="iImageIndex">
		/// The index into the image manager for the graphic for the button.
		/// </param>
		/// <param name="zToolTip">
		/// The text that will display in the balloon when the mouse hovers over
		/// the button.
		/// </param>
		/// <param name="nBeginGroup">
		/// The Boolean state if this button is the last fellow in a group of buttons.
		/// </param>
		/// <param name="itemClickEventHandler">
		/// The function that gets called when the button is pressed.
		/// </param>
		public static void AddBarButtonItemAlignRight(this BarManager barManager, Bar toolBar,
			string zBarButtonItemIDName, int iImageIndex, string zToolTip,
			bool nBeginGroup, ItemClickEventHandler itemClickEventHandler)
		{
			BarButtonItem barButtonItem = new(barManager, string.Empty);

			// Right alignment pushes the button to the far end of the bar.
			barButtonItem.Alignment = BarItemLinkAlignment.Right;
			barButtonItem.Hint = zToolTip;
			barButtonItem.ImageIndex = iImageIndex;
			barButtonItem.Name = zBarButtonItemIDName;
			barButtonItem.ItemClick += new ItemClickEventHandler(itemClickEventHandler);

			toolBar.AddItem(barButtonItem).BeginGroup = nBeginGroup;
		}

		/// <summary>
		/// Add a BarCheckItem to the toolbar.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="toolBar">
		/// Pointer to the toolbar.
		/// </param>
		/// <param name="zBarCheckItemIDName">
		/// The text string contain the ID Name of the desired button to add.
		/// </param>
		/// <param name="iGroupIndex">
		/// The group index or number of the buttons desired.
		/// </param>
		/// <param name="iImageIndex">
		/// The index into the image manager for the graphic for the button.
		/// </param>
		/// <param name="zToolTip">
		/// The text that will display in the balloon when the mouse hovers over
		/// the button.
		/// </param>
		/// <param name="nBeginGroup">
		/// The Boolean state if this button is the last fellow in a group of buttons.
		/// </param>
		/// <param name="itemClickEventHandler">
		/// The function that gets called when the button is pressed.
		/// </param>
		public static void AddBarCheckItem(this BarManager barManager, Bar toolBar,
			string zBarCheckItemIDName, int iGroupIndex, int iImageIndex,
			string zToolTip, bool nBeginGroup,
			ItemClickEventHandler itemClickEventHandler)
		{
			// The item starts unchecked. Check items that share a nonzero GroupIndex behave like
			// radio buttons: checking one unchecks the others.
			BarCheckItem barCheckItem = new(barManager, false);

			barCheckItem.GroupIndex = iGroupIndex;
			barCheckItem.Hint = zToolTip;
			barCheckItem.ImageIndex = iImageIndex;
			barCheckItem.Name = zBarCheckItemIDName;
			barCheckItem.ItemClick += new ItemClickEventHandler(itemClickEventHandler);

			toolBar.AddItem(barCheckItem).BeginGroup = nBeginGroup;
		}

		/// <summary>
		/// Add a BarButtonItem to the toolbar that acts as a label (no graphics).
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="toolBar">
		/// Pointer to the toolbar.
		/// </param>
		/// <param name="zBarButtonItemIDName">
		/// The text string contain the ID Name of the desired button to add.
		/// </param>
		/// <param name="zCaption">
		/// The text displayed on the button.
		/// </param>
		/// <param name="zToolTip">
		/// The text that will display in the balloon when the mouse hovers over
		/// the button.
		/// </param>
		/// <param name="nBeginGroup">
		/// The Boolean state if this button is the last fellow in a group of buttons.
		/// </param>
		public static void AddBarLabelItem(this BarManager barManager, Bar toolBar,
			string zBarButtonItemIDName, string zCaption, string zToolTip,
			bool nBeginGroup)
		{
			// PaintStyle Caption draws the text only, so the item looks like a label but still
			// behaves as a button.
			BarButtonItem barButtonItem = new(barManager, zCaption);

			barButtonItem.Hint = zToolTip;
			barButtonItem.Name = zBarButtonItemIDName;
			barButtonItem.PaintStyle = BarItemPaintStyle.Caption;

			toolBar.AddItem(barButtonItem).BeginGroup = nBeginGroup;
		}

		/// <summary>
		/// Change a BarItem's caption (text) in the ToolStrip void of graphics.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarItemIDName">
		/// The text string contain the ID Name of the desired button to add.
		/// </param>
		/// <param name="zCaption">
		/// The text that will display in the balloon when the mouse hovers over
		/// the button.
		/// </param>
		public static void Caption(this BarManager barManager, string zBarItemIDName,
			string zCaption)
		{
			// Lookup is by Name; a name that was never registered with the manager throws here.
			barManager.Items[zBarItemIDName].Caption = zCaption;
		}

		/// <summary>
		/// Change a BarItem's caption (text) and ItemAppearance in the ToolStrip
		/// that may or may not contain a graphic and text.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarItemIDName">
		/// The text string contain the ID Name of the desired button to add.
		/// </param>
		/// <param name="zCaption">
		/// The text displayed on the button.
		/// </param>
		public static void CaptionGlyph(this BarManager barManager, string zBarItemIDName,
			string zCaption)
		{
			barManager.Items[zBarItemIDName].Caption = zCaption;
			// CaptionGlyph shows both the image and the new text, unlike the caption-only label
			// style.
			barManager.Items[zBarItemIDName].PaintStyle = BarItemPaintStyle.CaptionGlyph;
		}

		/// <summary>
		/// Query or Set the Checked state of the Bar Check Item. This is used when
		/// you want a tool bar control to have two states: Checked or unChecked.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarCheckItemIDName">
		/// The text string containing the ID Name of the bar check item in question.
		/// </param>
		/// <param name="nChecked">
		/// Check status = true, unChecked = false.
		/// </param>
		public static void Checked(this BarManager barManager, string zBarCheckItemIDName,
			bool nChecked)
		{
			(barManager.Items[zBarCheckItemIDName] as BarCheckItem).Checked = nChecked;
		}

		/// <summary>
		/// Query or Set the Checked state of the Bar Check Item. This is used when
		/// you want a tool bar control to have two states: Checked or unChecked.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarCheckItemIDName">
		/// The text string containing the ID Name of the bar check item in question.
		/// </param>
		/// <returns>True or False</returns>
		/// Check status = true, unChecked = false.
		public static bool Checked(this BarManager barManager, string zBarCheckItemIDName)
		{
			// The as-cast gives null for an item that is not a BarCheckItem, and reading Checked
			// then throws.
			return (barManager.Items[zBarCheckItemIDName] as BarCheckItem).Checked;
		}

		/// <summary>
		/// Set the properties of the tool bar to not allow it to be dockable.
		/// Also, set graphical properties such as drag borders drawn or not. Could
		/// also set the source of the images for better visual results. This instance
		/// uses the Top edge docking style.
		/// </summary>
		/// <remarks>
		///	For interesting DocingOptions.UseWholeRow ...
		///	-1 - use the system settings.  Old default.
		///	 0 - use normal docking behavior
		///	 1 - use full width docking
		/// </remarks>
		/// <param name="toolBar">A pointer to the toolbar.</param>
		public static void DefaultProperties(this Bar toolBar)
		{
			// The toolbar may only dock at the top edge, and all user customization is turned off.
			toolBar.CanDockStyle = BarCanDockStyle.Top;
			toolBar.OptionsBar.AllowQuickCustomization = false;
			toolBar.OptionsBar.DisableCustomization = true;
			toolBar.OptionsBar.DrawDragBorder = false;
			toolBar.OptionsBar.UseWholeRow = true;
		}

		/// <summary>
		/// Set the properties of the tool bar to not allow it to be dockable.
		/// Also, set graphical properties such as drag borders drawn or not. Could
		/// also set the source of the images for better visual results. This instance
		/// is for use when the Toolbar is a stand alone, floating panel.
		/// </summary>
		/// <remarks>
		///	For interesting DocingOptions.UseWholeRow ...
		///	-1 - use the system settings.  Old default.
		///	 0 - use normal docking behavior
		///	 1 - use full width docking
		/// </remarks>
		/// <param name="toolBar">A pointer to the toolbar.</param>
		public static void DefaultStandaloneProperties(this Bar toolBar)
		{
			// Standalone lets the bar live in its own container instead of a docking edge.
			toolBar.CanDockStyle = BarCanDockStyle.Standalone;
			toolBar.OptionsBar.AllowQuickCustomization = false;
			toolBar.OptionsBar.DisableCustomization = true;
			toolBar.OptionsBar.DrawDragBorder = false;
			toolBar.OptionsBar.UseWholeRow = true;
		}

		/// <summary>
		/// Change a BarItem's Enabled state.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarItemIDName">
		/// The ID Name of the BarItem to change.
		/// </param>
		/// <param name="nEnabled">
		/// Enabled is true, Disabled is false.
		/// </param>
		public static void Enabled(this BarManager barManager, string zBarItemIDName, bool nEnabled)
		{
			// This works for any BarItem type, because no cast is done.
			barManager.Items[zBarItemIDName].Enabled = nEnabled;
		}

		/// <summary>
		/// Change a BarButtonItem's image index (state).
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarButtonItemIDName">
		/// The ID Name of the bar button item to change.
		/// </param>
		/// <param name="iImageIndex">
		/// The new image index to use.
		/// </param>
		public static void ImageIndex(this BarManager barManager, string zBarButtonItemIDName,
			int iImageIndex)
		{
			// The index points into the image collection assigned to the manager.
			barManager.Items[zBarButtonItemIDName].ImageIndex = iImageIndex;
		}

		/// <summary>
		/// Change a BarItem's SuperTip.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarButtonItemIDName">
		/// The ID Name of the BarItem to change.
		/// </param>
		/// <param name="superToolTip">
		/// A pointer to the SuperTip object, the ToolTip balloon's delivery vehicle.
		/// </param>
		public static void SuperToolTip(this BarManager barManager, string zBarButtonItemIDName,
			SuperToolTip superToolTip)
		{
			// Both a SuperTip and a Hint may be set on the same item.
			barManager.Items[zBarButtonItemIDName].SuperTip = superToolTip;
		}

		/// <summary>
		/// Change a BarItem's tool tip, the little hint that shows up when you hover
		/// the mouse cursur over an item.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarButtonItemIDName">
		/// The ID Name of the BarItem to change.
		/// </param>
		/// <param name="zToolTip">
		/// The text that will display in the ToolTip balloon when the mouse hovers over
		/// the button.
		/// </param>
		public static void ToolTip(this BarManager barManager, string zBarButtonItemIDName,
			string zToolTip)
		{
			barManager.Items[zBarButtonItemIDName].Hint = zToolTip;
		}

		/// <summary>
		/// Query the Visible state of the tool bar element.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarItemIDName">
		/// The ID Name of the bool item to change.
		/// </param>
		/// <returns>
		/// Visible is true, Not Visible is false.
		/// </returns>
		public static bool Visible(this BarManager barManager, string zBarItemIDName)
		{
			// Only BarBaseButtonItem types pass the cast, so a static or label item of another
			// type throws here.
			if ((barManager.Items[zBarItemIDName] as BarBaseButtonItem).Visibility
				== BarItemVisibility.Never)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Change a BarItem's Visible state.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarItemIDName">
		/// The ID Name of the BarItem to change.
		/// </param>
		/// <param name="eVisibility">
		/// The visibility of the item.
		///		BarItemVisibility.Always (Always visible.)
		///		BarItemVisibility.Never  (Never visible.)
		/// </param>
		public static void Visible(this BarManager barManager, string zBarItemIDName,
			BarItemVisibility eVisibility)
		{
			(barManager.Items[zBarItemIDName] as BarBaseButtonItem).Visibility = eVisibility;
		}

		/// <summary>
		/// Change a BarItem's Visible state.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarItemIDName">
		/// The ID Name of the BarItem to set whether visible or not.
		/// </param>
		/// <param name="nVisibility">
		/// The visibility of the item.
		///		true  - Always visible.
		///		false - Never visible.
		/// </param>
		public static void Visible(this BarManager barManager, string zBarItemIDName,
			bool nVisibility)
		{
			// A missing name or an item of another type leaves this null, and the assignments
			// below throw.
			BarBaseButtonItem barItem = barManager.Items[zBarItemIDName] as BarBaseButtonItem;

			if (!nVisibility)
			{
				barItem.Visibility = BarItemVisibility.Never;
			}
			else
			{
				barItem.Visibility = BarItemVisibility.Always;
			}
		}
	}
}
