/*
 * Hosts a DevExpress panel of seven check buttons for choosing a constraint: none, a single axis
 * (X, Y, Z) or a plane (XY, XZ, YZ). The constructor builds the designer layout, and
 * SheetInitialize must be called afterwards to link the main form's viewport control and add each
 * axis icon. No click or check handlers are attached in this class.
 */
using System.ComponentModel;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.Editor.Viewport;

namespace QUAMERA.HMES.Editor.Toolbox
{
    partial class xUCConstrain : XtraUserControl
    {
        /// <summary>
        /// Remains null until SheetInitialize runs; nothing in this class reads it.
        /// </summary>
        xUCViewportControl m_cViewportControl;

        #region Initialization
        public xUCConstrain()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Must run after the constructor, because it changes buttons that InitializeComponent
        /// creates.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            m_cViewportControl = formMain.dlgViewportControl;

            // Every button shares group index 0, so DevExpress treats them as one exclusive group:
            // checking one unchecks the rest.
            checkButtonConstrainNone.GroupIndex = 0;

            // X
            checkButtonConstrainX.GroupIndex = 0;
            // The icon sits above the designer's "axis" caption, so each button shows its own axis
            // image.
            checkButtonConstrainX.Image = QUAMERA.HMES.Properties.Resources.imgTransformX;
            checkButtonConstrainX.ImageLocation = ImageLocation.TopCenter;
            checkButtonConstrainX.ImageToTextAlignment = ImageAlignToText.LeftCenter;

            // Y
            checkButtonConstrainY.GroupIndex = 0;
            checkButtonConstrainY.Image = QUAMERA.HMES.Properties.Resources.imgTransformY;
            checkButtonConstrainY.ImageLocation = ImageLocation.TopCenter;
            checkButtonConstrainY.ImageToTextAlignment = ImageAlignToText.LeftCenter;

            // Z
            checkButtonConstrainZ.GroupIndex = 0;
            checkButtonConstrainZ.Image = QUAMERA.HMES.Properties.Resources.imgTransformZ;
            checkButtonConstrainZ.ImageLocation = ImageLocation.TopCenter;
            checkButtonConstrainZ.ImageToTextAlignment = ImageAlignToText.LeftCenter;

            // XY
            checkButtonConstrainXY.GroupIndex = 0;
            checkButtonConstrainXY.Image = QUAMERA.HMES.Properties.Resources.imgTransformXY;
            checkButtonConstrainXY.ImageLocation = ImageLocation.TopCenter;
            checkButtonConstrainXY.ImageToTextAlignment = ImageAlignToText.LeftCenter;

            // XZ
            checkButtonConstrainXZ.GroupIndex = 0;
            checkButtonConstrainXZ.Image = QUAMERA.HMES.Properties.Resources.imgTransformXZ;
            checkButtonConstrainXZ.ImageLocation = ImageLocation.TopCenter;
            checkButtonConstrainXZ.ImageToTextAlignment = ImageAlignToText.LeftCenter;

            // YZ
            checkButtonConstrainYZ.GroupIndex = 0;
            checkButtonConstrainYZ.Image = QUAMERA.HMES.Properties.Resources.imgTransformYZ;
            checkButtonConstrainYZ.ImageLocation = ImageLocation.TopCenter;
            checkButtonConstrainYZ.ImageToTextAlignment = ImageAlignToText.LeftCenter;
        }
        #endregion
    }
}
