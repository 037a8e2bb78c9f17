/*
 * Fills a Windows Forms ImageList with nineteen 16×16 shape pictures and attaches it to a
 * DevExpress image combo box, so that each shape option is shown as an icon. Each combo item has a
 * value from 1 to 19 and points at image index value − 1. The order of the Images.Add calls
 * therefore fixes which picture each value shows, and the two lists must be kept in step.
 */
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;

using DevExpress.XtraEditors;

using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    /******************************************************************************
    *                                                                             *
    *   HDev.Generator.Noisemap : Common                                       *
    **//**
    *   Noisemap Devices common.
    *
    ******************************************************************************/
    internal static class Common
    {
        /**************************************************************************
        *                                                                         *
        *   SetShapeComboBoxEdit                                                  *
        **//**
        *
        *   Set up a ComboBoxEdit with the shape options.
        *
        *   ComboBoxEdit           : The ComboBoxEdit to setup.
        *   ImageList              : The ImageList to use.
        *
        **************************************************************************/
        public static void SetShapeComboBoxEdit(ImageComboBoxEdit imageComboBoxEdit, System.Windows.Forms.ImageList imageList)
        {
            // Colour depth, transparency and size are set before any image is added, because
            // changing ColorDepth or ImageSize on a WinForms ImageList discards the images it
            // already holds. Every resource is drawn at 16×16 whatever its stored size.
            imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.ImageSize = new Size(16, 16);
            // The add order is the index order. This first image becomes index 0, the second
            // becomes index 1, and so on up to index 18 for the last. Inserting or removing an
            // image shifts every item below it.
            imageList.Images.Add(Resources.imgNoisemapShapeDefault);
            imageList.Images.Add(Resources.imgNoisemapShapeHighCutSlowDecrease);
            imageList.Images.Add(Resources.imgNoisemapShapeHighCutFastDecrease);
            imageList.Images.Add(Resources.imgNoisemapShapeHighCutSweep);
            imageList.Images.Add(Resources.imgNoisemapShapeU);
            imageList.Images.Add(Resources.imgNoisemapShapeV);
            imageList.Images.Add(Resources.imgNoisemapShapeVSmall);
            imageList.Images.Add(Resources.imgNoisemapShapeSquarewaveHiLoSmall);      
            imageList.Images.Add(Resources.imgNoisemapShapeSquarewaveHiLoLarge);
            imageList.Images.Add(Resources.imgNoisemapShapeSawtoothHiLo);          
            imageList.Images.Add(Resources.imgNoisemapShapeLowCutSlowIncrease);
            imageList.Images.Add(Resources.imgNoisemapShapeLowCutFastIncrease);
            imageList.Images.Add(Resources.imgNoisemapShapeLowCutSweep);
            imageList.Images.Add(Resources.imgNoisemapShapeUInverse);
            imageList.Images.Add(Resources.imgNoisemapShapeVInverse);
            imageList.Images.Add(Resources.imgNoisemapShapeVSmallInverse);
            imageList.Images.Add(Resources.imgNoisemapShapeSquarewaveLoHiSmall);
            imageList.Images.Add(Resources.imgNoisemapShapeSquarewaveLoHiLarge);
            imageList.Images.Add(Resources.imgNoisemapShapeSawtoothLoHi);

            // Text entry is turned off before the image list and items are attached, so the
            // control works only as a picker of the listed entries.
            ImageComboBoxEditx.DisableTextEditor(imageComboBoxEdit);

            // The editor draws each item from SmallImages using the item's image index, so this
            // list must already hold all nineteen images before the items refer to them.
            imageComboBoxEdit.Properties.SmallImages = imageList;
            // Each item is created with (value, image index), and the value is always one more
            // than the index. For example, an item with value 5 shows index 4, the fifth image
            // added, which is imgNoisemapShapeU. Nothing is cleared first, so a second call adds
            // nineteen more images and items.
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(1, 0));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(2, 1));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(3, 2));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(4, 3));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(5, 4));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(6, 5));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(7, 6));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(8, 7));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(9, 8));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(10, 9));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(11, 10));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(12, 11));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(13, 12));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(14, 13));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(15, 14));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(16, 15));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(17, 16));
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(18, 17));
            // The last item, value 19, maps to index 18, which is imgNoisemapShapeSawtoothLoHi. It
            // is the only index that is valid when the list holds exactly nineteen images.
            imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(19, 18));
        }
    }
}
