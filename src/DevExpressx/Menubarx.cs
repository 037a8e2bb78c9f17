/*
 * Extension methods that create items on a DevExpress BarManager and later reach them by Name. The
 * Add methods build a button, check or sub item bound to the manager, set its Name and, for
 * buttons and checks, attach the click handler, then return the item to the caller. The Caption,
 * Checked, Enabled and Visible helpers look items up by that same Name, so the name given at
 * creation is the key these later calls depend on; the Checked and Visible helpers also cast the
 * found item to one specific type.
 */
using DevExpress.XtraBars;

namespace QUAMERA.HMES.DevExpressx {
    internal static class Menubarx {

        public static BarButtonItem AddBarButtonItem(this BarManager barManager, string zBarButtonItemIDName, string zCaption, ItemClickEventHandler itemClickEventHandler) {
            BarButtonItem barButtonItem;

            // Passing the manager to the constructor registers the item in barManager.Items, which
            // is what lets the lookup helpers find it by Name.
            barButtonItem = new BarButtonItem(barManager, zCaption);
            barButtonItem.Name = zBarButtonItemIDName;
            // Each call creates a new item; a name already in use is not checked here.
            barButtonItem.ItemClick += itemClickEventHandler;

            return barButtonItem;
        }

        public static BarButtonItem AddBarButtonItem(this BarManager barManager, string zBarButtonItemIDName, string zCaption, int iImageIndex, ItemClickEventHandler itemClickEventHandler) {
            BarButtonItem barButtonItem;

            barButtonItem = new BarButtonItem(barManager, zCaption, iImageIndex);
            barButtonItem.Name = zBarButtonItemIDName;
            barButtonItem.ItemClick += itemClickEventHandler;

            return barButtonItem;
        }

        public static BarButtonItem AddBarButtonItem(this BarManager barManager, string zBarButtonItemIDName, string zCaption, int iImageIndex, BarShortcut barShortCut, ItemClickEventHandler itemClickEventHandler) {
            BarButtonItem barButtonItem;

            barButtonItem = new BarButtonItem(barManager, zCaption, iImageIndex, barShortCut);
            barButtonItem.Name = zBarButtonItemIDName;
            barButtonItem.ItemClick += itemClickEventHandler;

            return barButtonItem;
        }

        public static BarCheckItem AddBarCheckItem(this BarManager barManager, string zBarCheckItemIDName, string zCaption, ItemClickEventHandler itemClickEventHandler) {
            BarCheckItem barCheckItem;

            // The check item starts unchecked; its caption is set afterwards because this
            // constructor takes only the manager and the checked state.
            barCheckItem = new BarCheckItem(barManager, false);
            barCheckItem.Caption = zCaption;
            barCheckItem.Name = zBarCheckItemIDName;
            barCheckItem.ItemClick += itemClickEventHandler;

            return barCheckItem;
        }

        public static BarCheckItem AddBarCheckItem(this BarManager barManager, string zBarCheckItemIDName, string zCaption, int iImageIndex, ItemClickEventHandler itemClickEventHandler) {
            BarCheckItem barCheckItem;

            barCheckItem = new BarCheckItem(barManager, false);
            barCheckItem.Caption = zCaption;
            barCheckItem.Name = zBarCheckItemIDName;
            barCheckItem.ImageIndex = iImageIndex;
            barCheckItem.ItemClick += itemClickEventHandler;

            return barCheckItem;
        }

        public static BarSubItem AddBarSubItem(this BarManager barManager, string zBarSubName, string zCaption) {
            BarSubItem barSubItem;

            barSubItem = new BarSubItem(barManager, zCaption);
            barSubItem.Name = zBarSubName;

            return barSubItem;
        }

        public static BarSubItem AddBarSubItem(this BarManager barManager, string zBarSubName, string zCaption, int iImageIndex) {
            BarSubItem barSubItem;

            barSubItem = new BarSubItem(barManager, zCaption, iImageIndex);
            barSubItem.Name = zBarSubName;

            return barSubItem;
        }

        public static void Caption(this BarManager barManager, string zBarItemIDName, string zCaption) {
            // The item is found by Name through the manager's Items indexer, so the name must
            // match one given at creation.
            barManager.Items[zBarItemIDName].Caption = zCaption;
        }

        /// <summary>
        /// The found item is cast to BarCheckItem before Down is set, so the name must belong to a
        /// check item such as AddBarCheckItem makes; an item of another type makes the cast throw.
        /// </summary>
        public static void Checked(this BarManager barManager, string zBarItemIDName, bool nChecked) {
            ((BarCheckItem)barManager.Items[zBarItemIDName]).Down = nChecked;
        }

        /// <summary>
        /// Pins the bar to the top, turns off user customization and the drag border, and stretches
        /// it over the whole row.
        /// </summary>
        public static void DefaultProperties(this Bar menuBar) {
            menuBar.CanDockStyle = BarCanDockStyle.Top;
            menuBar.OptionsBar.AllowQuickCustomization = false;
            menuBar.OptionsBar.DisableCustomization = true;
            menuBar.OptionsBar.DrawDragBorder = false;
            menuBar.OptionsBar.UseWholeRow = true;
        }

        public static void Enabled(this BarManager barManager, string zBarItemIDName, bool nEnabled) {
            barManager.Items[zBarItemIDName].Enabled = nEnabled;
        }

        /// <summary>
        /// Only Never counts as hidden, so OnlyInCustomizing and OnlyInRuntime both report true; an
        /// item that is not a BarButtonItem makes the cast throw.
        /// </summary>
        public static bool Visible(this BarManager barManager, string zBarItemIDName) {
            if (((BarButtonItem)barManager.Items[zBarItemIDName]).Visibility == BarItemVisibility.Never)
                return false;
            else
                return true;
        }

        public static void Visible(this BarManager barManager, string zBarItemIDName, BarItemVisibility eVisibility) {
            ((BarButtonItem)barManager.Items[zBarItemIDName]).Visibility = eVisibility;
        }

        /// <summary>
        /// false maps to Never and true to Always, so any other visibility set earlier is
        /// overwritten.
        /// </summary>
        public static void Visible(this BarManager barManager, string zBarItemIDName, bool nVisibility) {
            BarButtonItem barButtonItem = ((BarButtonItem)barManager.Items[zBarItemIDName]);
            if (!nVisibility)
                barButtonItem.Visibility = BarItemVisibility.Never;
            else
                barButtonItem.Visibility = BarItemVisibility.Always;
        }

    } // End of class

} // End of namespace
