using DevExpress.Utils;
using DevExpress.XtraBars;
using System.Drawing;

namespace QUAMERA.HMES.DevExpressx
{
	/// <remarks>
	/// Define a name space union that inspires the global struct _namespace_
	/// location the will contain functions extracted from DevExpress
	/// helpers. In this case, it will contain each function related to
	/// the DevExpressx.XtraBars.Statusbar. Each function will maintain the name of
	/// the parent class, which was XtraBars.Statusbar, and the actual name of the
	/// desired function.
	/// </remarks>
	internal static class Statusbarx
	{
		/// <summary>
		/// Adds a BarStaticItem to the StatusBar
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager to which the status item will be added.
		/// </param>
		/// <param name="zBarStaticItemIDName">
		/// The Item ID Name to assign to the status item.
		/// </param>
		/// <param name="eAlignment">
		/// The item status (Left or Right) we want to align the item to.
		/// </param>
		/// <param name="nAutoSize">
		/// The Boolean status if we want the item to adjust to the size of the
		/// text within it or not.
		/// </param>
		/// <param name="zCaption">
		/// The text the Static item exhibits.
		/// </param>
		/// <param name="eTextAlign">
		/// The way we want the Caption text to be aligned in the field that it
		/// occupies. Either Left, Right, or Center.
		/// </param>
		/// <param name="zToolTip">
		/// The text that will come up when you hover the cursor over the item.
		/// </param>
		/// <param name="iWidth">
		/// The width of the item, if not in auto size mode.
		/// </param>
		public static void AddBarStaticItem(this BarManager barManager, Bar statusBar,
			string zBarStaticItemIDName, BarItemLinkAlignment eAlignment,
			bool nAutoSize, string zCaption, StringAlignment eTextAlign,
			string zToolTip, int iWidth)
		{
			// The item is built here but only becomes usable once it is registered with the
			// manager and linked into the bar below.
			BarStaticItem barStaticItem = new BarStaticItem();

			barStaticItem.Alignment = eAlignment;

			// AutoSize is changed only when true; otherwise it keeps the control's default and the
			// Width set below applies.
			if (nAutoSize)
			{
				// Spring makes the item take the leftover width of the bar, so the Width set below
				// has no effect in this mode.
				barStaticItem.AutoSize = BarStaticItemSize.Spring;
			}

			barStaticItem.Caption = zCaption;
			barStaticItem.Hint = zToolTip;
			barStaticItem.Name = zBarStaticItemIDName;
			barStaticItem.TextAlignment = eTextAlign;
			barStaticItem.Width = iWidth;

			// The item must be in barManager.Items for the lookups by name in Caption, Refresh and
			// Visible to find it; the link alone only shows it on the bar.
			barManager.Items.Add(barStaticItem);
			// The link is what puts the item on the status bar, and it comes after the item is
			// registered with the manager.
			statusBar.ItemLinks.Add(barStaticItem);
		}

		/// <summary>
		/// Change a BarStaticItem's caption in the StatusBar by index value.
		/// </summary>
		/// <param name="statusBar">
		/// A pointer to the status bar.
		/// </param>
		/// <param name="iItemIndex">
		/// The index number of the status item to change.
		/// </param>
		/// <param name="zCaption">
		/// The new caption to apply to the item.
		/// </param>
		public static void Caption(this Bar statusBar, int iItemIndex, string zCaption)
		{
			(statusBar.ItemLinks[iItemIndex]).Caption = zCaption;
		}

		/// <summary>
		/// Change a BarStaticItem's caption in the StatusBar by item Id Name.
		/// </summary>
		/// <param name="barManager">
		/// A pointer to the bar manager.
		/// </param>
		/// <param name="zBarStaticItemIDName">
		/// The specific name that the static item has that want to change.
		/// </param>
		/// <param name="zCaption">
		/// The new caption to apply to the item.
		/// </param>
		public static void Caption(this BarManager barManager, string zBarStaticItemIDName,
			string zCaption)
		{
			(barManager.Items[zBarStaticItemIDName] as BarStaticItem).Caption = zCaption;
		}

		/// <summary>
		/// Set the properties of the status bar to not allow it to be dockable
		/// also setting graphical properties such as drag borders drawn or not.
		/// Could also set the source of the images for better visual results.
		/// This instance is the default instance.
		/// </summary>
		/// <remarks>
		///	For interesting DocingOptions.UseWholeRow ...
		///	-1 - use the system settings.  Old default.
		///	 0 - use normal docking behavior
		///	 1 - use full width docking
		/// </remarks>
		public static void DefaultProperties(this Bar statusBar)
		{
			// The status bar may only dock at the bottom edge, and all user customization is
			// turned off.
			statusBar.CanDockStyle = BarCanDockStyle.Bottom;
			statusBar.OptionsBar.AllowQuickCustomization = false;
			statusBar.OptionsBar.DisableCustomization = true;
			statusBar.OptionsBar.DrawDragBorder = false;
			// UseWholeRow makes the bar fill the full width of its docking row.
			statusBar.OptionsBar.UseWholeRow = true;
		}

		/// <summary>
		/// Refresh the visual appearance of a BarStaticItem in the StatusBar. This
		/// is used if you've changed the status item's caption (text) and you
		/// want the visual portion of the status bar to reflect the change.
		/// </summary>
		/// <param name="barManager">
		/// A pointer to the bar manager.
		/// </param>
		/// <param name="zBarStaticItemIDName">
		/// The specific name of the status item that you need to refresh the
		/// visual appearance of.
		/// </param>
		public static void Refresh(this BarManager barManager, string zBarStaticItemIDName)
		{
			(barManager.Items[zBarStaticItemIDName] as BarStaticItem).Refresh();
		}

		/// <summary>
		/// Query the Visible state of the status item. This function is to simplify code.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarItemIDName">
		/// The text string containing the ID Name of the item in question.
		/// </param>
		/// <returns></returns>
		public static bool Visible(this BarManager barManager, string zBarItemIDName)
		{
			// The lookup is by Name, and the as-cast gives null for an item that is not a
			// BarStaticItem, so a missing or wrong-type name throws here.
			if ((barManager.Items[zBarItemIDName] as BarStaticItem).Visibility
				== BarItemVisibility.Never)
			{
				// Only Never counts as hidden; any other visibility value reports the item as
				// visible.
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Sets the visible property of the status element.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarItemIDName">
		/// The text string containing the ID Name of the item in question.
		/// </param>
		/// <param name="eVisibility">
		/// The visible or not state of the status item.
		///		BarItemVisibility.Always (Always visible.)
		///		BarItemVisibility.Never  (Never visible.)
		/// </param>
		public static void Visible(this BarManager barManager, string zBarItemIDName,
			BarItemVisibility eVisibility)
		{
			(barManager.Items[zBarItemIDName] as BarStaticItem).Visibility
				= eVisibility;
		}

		/// <summary>
		/// Sets the visible property of the status element.
		/// </summary>
		/// <param name="barManager">
		/// Pointer to the BarManager tool strip collection.
		/// </param>
		/// <param name="zBarItemIDName">
		/// The text string containing the ID Name of the item in question.
		/// </param>
		/// <param name="nVisibility">
		/// Use true for always visible, or false for never visible.
		/// </param>
		public static void Visible(this BarManager barManager, string zBarItemIDName,
			bool nVisibility)
		{
			// A name that is missing or not a BarStaticItem leaves this null, and the assignments
			// below then throw.
			BarStaticItem barStaticItem = barManager.Items[zBarItemIDName] as BarStaticItem;

			if (!nVisibility)
			{
				barStaticItem.Visibility = BarItemVisibility.Never;
			}
			else
			{
				barStaticItem.Visibility = BarItemVisibility.Always;
			}
		}
	}
}
