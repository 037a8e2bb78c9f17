/*
 * Extension method that gives a DevExpress BarManager one fixed setup: user customization and bar
 * moving are turned off, and full menus are shown.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;


namespace QUAMERA.HMES.DevExpressx
{
    internal static class BarManagerx
    {
        public static void DefaultProperties(this BarManager barManager)
        {
            barManager.AllowCustomization = false;
            barManager.AllowMoveBarOnToolbar = false;
            barManager.AllowQuickCustomization = false;
            barManager.ShowFullMenus = true;
        }
    }
}
