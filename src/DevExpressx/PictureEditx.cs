/*
 * Extension methods that configure DevExpress PictureEdit controls and their context menu: presets
 * for alignment, scaling, interpolation and mouse pan or zoom, image setters, a zoom-factor reader
 * and zoom commands. Every zoom command returns when no image is loaded, and otherwise switches
 * SizeMode to Clip before it writes ZoomPercent. Fitting to the control therefore only comes back
 * through ZoomToFit or a preset that sets SizeMode again.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Events;
using DevExpress.Utils.Menu;
using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES.DevExpressx
{
    internal static class PictureEditx
    {
        public static void AllowMouseScrollAndZoom(this PictureEdit pictureEdit)
        {
            pictureEdit.Properties.AllowScrollViaMouseDrag = true;
            pictureEdit.Properties.AllowZoomOnMouseWheel = DefaultBoolean.True;
            pictureEdit.Properties.ZoomingOperationMode = ZoomingOperationMode.MouseWheel;
        }

        public static void BackgroundImage(this PictureEdit pictureEdit, Bitmap image)
        {
            pictureEdit.BackColor = Color.Transparent;
            pictureEdit.BorderStyle = BorderStyles.NoBorder;
            pictureEdit.Image = image;
        }

        public static void CenterAndZoom(this PictureEdit pictureEdit)
        {
            pictureEdit.Properties.PictureAlignment = ContentAlignment.MiddleCenter;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Zoom;
        }

        public static void CenterAndZoomAndHidePopupMenu(this PictureEdit pictureEdit)
        {
            pictureEdit.Properties.PictureAlignment = ContentAlignment.MiddleCenter;
            pictureEdit.Properties.ShowMenu = false;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Zoom;
        }

        public static void ClearImage(this PictureEdit pictureEdit)
        {
            pictureEdit.Image = null;
        }

        /// <summary>
        /// Interactive preset: dragging pans, the wheel zooms, and NearestNeighbor keeps each
        /// source pixel a sharp block when magnified. The context menu, the camera item and the
        /// zoom submenu are hidden.
        /// </summary>
        public static void DefaultProperties(this PictureEdit pictureEdit)
        {
            pictureEdit.Properties.AllowScrollViaMouseDrag = true;
            pictureEdit.Properties.AllowZoomOnMouseWheel = DefaultBoolean.True;
            pictureEdit.Properties.ZoomingOperationMode = ZoomingOperationMode.MouseWheel;
            pictureEdit.Properties.PictureAlignment = ContentAlignment.MiddleCenter;
            pictureEdit.Properties.PictureInterpolationMode = InterpolationMode.NearestNeighbor;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Zoom;
            pictureEdit.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Never;
            pictureEdit.Properties.ShowMenu = false;
            pictureEdit.Properties.ShowZoomSubMenu = DefaultBoolean.False;
        }

        /// <summary>
        /// Same as DefaultProperties, except that pan and wheel zoom are off and HighQualityBicubic
        /// smooths the scaled image.
        /// </summary>
        public static void DefaultPropertiesNoPanZoom(this PictureEdit pictureEdit)
        {
            pictureEdit.Properties.AllowScrollViaMouseDrag = false;
            pictureEdit.Properties.AllowZoomOnMouseWheel = DefaultBoolean.False;
            pictureEdit.Properties.ZoomingOperationMode = ZoomingOperationMode.MouseWheel;
            pictureEdit.Properties.PictureAlignment = ContentAlignment.MiddleCenter;
            pictureEdit.Properties.PictureInterpolationMode = InterpolationMode.HighQualityBicubic;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Zoom;
            pictureEdit.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Never;
            pictureEdit.Properties.ShowMenu = false;
            pictureEdit.Properties.ShowZoomSubMenu = DefaultBoolean.False;
        }

        /// <summary>
        /// Returns displayed width over source width. For example, a 400-pixel-wide source drawn
        /// 200 pixels wide gives 0.5. A result of -1 means no image or a zero source width, so a
        /// negative result means there is no value.
        /// </summary>
        public static double GetActualZoomFactor(this PictureEdit pictureEdit)
        {
            // Obtain the ViewInfo PictureEditViewInfo object.
            PictureEditViewInfo pictureEditInfo = pictureEdit.GetViewInfo() as PictureEditViewInfo;

            if (pictureEdit.Image != null)
            {
                // Calculate the zoom factor.
                if (pictureEditInfo.PictureSourceBounds.Width > 0)
                {
                    // Both widths are integers, so one is converted to double to keep the fraction:
                    // 600 / 400 gives 1.5.
                    return ((double)pictureEditInfo.PictureScreenBounds.Width / pictureEditInfo.PictureSourceBounds.Width);
                }
            }
            
            return -1;
        }

        public static Point GetMouseClickCoordinates(this PictureEdit pictureEdit, Point pointScreen)
        {
            // The point goes straight to ViewportToImage with no screen-to-client conversion, so
            // callers must pass it in the coordinates that method expects.
            return pictureEdit.ViewportToImage(pointScreen);
        }

        /// <summary>
        /// Flattens the context menu to its zoom commands. Every top-level item is hidden while the
        /// zoom submenu is found by its Tag; then the submenu's children are made visible and
        /// appended to the top level.
        /// </summary>
        public static void PopupMenuShowZoomItemsOnly(this PopupMenuShowingEventArgs e)
        {
            DXSubMenuItem dxSubMenuItemZoom = null;
            bool boolItemsVisible = true;

            // Cycle menu items.
            foreach (DXMenuItem menuItem in (e.PopupMenu as DXSubMenuItem).Items)
            {
                if ((StringId)menuItem.Tag == StringId.PictureEditMenuZoom)
                {
                    dxSubMenuItemZoom = menuItem as DXSubMenuItem;
                    // If the tagged item is not a DXSubMenuItem, the flag becomes false and the
                    // reference stays null, so no zoom items are shown.
                    boolItemsVisible = (dxSubMenuItemZoom != null && dxSubMenuItemZoom.Visible) ? true : false;
                }

                menuItem.Visible = false;
            }

            // Cycle zoom menu items.
            if (dxSubMenuItemZoom != null)
            {
                foreach (DXMenuItem menuItem in dxSubMenuItemZoom.Items)
                {
                    menuItem.Visible = true;

                    // Children are made visible in every case, but they are only copied to the top
                    // level when the zoom submenu was visible; otherwise the whole menu stays
                    // hidden.
                    if (boolItemsVisible == true)
                    {
                        (e.PopupMenu as DXSubMenuItem).Items.Add(menuItem);
                    }
                }
            }
        }

        public static void ShowNullText(this PictureEdit pictureEdit, bool nDoShow)
        {
            if (nDoShow == false)
            {
                // A single space makes an empty editor draw blank instead of showing the default
                // placeholder text.
                pictureEdit.Properties.NullText = " ";
            }
            else
            {
                pictureEdit.Properties.NullText = null; // sets to default
            }
        }

        public static void Zoom100Percent(this PictureEdit pictureEdit)
        {
            if (pictureEdit.Image == null) return;
            // Clip draws the image at its own scale, so ZoomPercent, not the control size, decides
            // the shown size.
            pictureEdit.Properties.SizeMode = PictureSizeMode.Clip;
            pictureEdit.Properties.ZoomPercent = 100;
        }

        public static void Zoom200Percent(this PictureEdit pictureEdit)
        {
            if (pictureEdit.Image == null) return;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Clip;
            pictureEdit.Properties.ZoomPercent = 200;
        }

        public static void Zoom50Percent(this PictureEdit pictureEdit)
        {
            if (pictureEdit.Image == null) return;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Clip;
            pictureEdit.Properties.ZoomPercent = 50;
        }

        public static void ZoomIn(this PictureEdit pictureEdit)
        {
            if (pictureEdit.Image == null) return;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Clip;
            double dPercent = pictureEdit.Properties.ZoomPercent;
            // The check comes before the add, so 500 still steps to 505 and stops there.
            if (dPercent > 500) return;
            pictureEdit.Properties.ZoomPercent = dPercent + 5;
        }

        public static void ZoomOut(this PictureEdit pictureEdit)
        {
            if (pictureEdit.Image == null) return;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Clip;
            double dPercent = pictureEdit.Properties.ZoomPercent;
            // Mirrors ZoomIn: 10 steps down to 5, and any value under 10 is left unchanged.
            if (dPercent < 10) return;
            pictureEdit.Properties.ZoomPercent = dPercent - 5;
        }

        public static void ZoomToFit(this PictureEdit pictureEdit)
        {
            if (pictureEdit.Image == null) return;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Clip;
            // Resets the stored zoom to 100 while in Clip. Squeeze then shrinks an image larger
            // than the control to fit it and leaves a smaller one at its natural size.
            pictureEdit.Properties.ZoomPercent = 100;
            pictureEdit.Properties.SizeMode = PictureSizeMode.Squeeze;
        }
    }
}
