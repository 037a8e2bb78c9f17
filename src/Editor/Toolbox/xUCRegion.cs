/*
 * Lays out X, Y, width and length spin editors plus Extents and None buttons; SheetInitialize only
 * stores the viewport control, and no handlers are wired.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.Editor.Viewport;

namespace QUAMERA.HMES.Editor.Toolbox
{
    partial class xUCRegion : DevExpress.XtraEditors.XtraUserControl
    {
        xUCViewportControl m_cViewportControl;

        #region Initialization
        public xUCRegion()
        {
            InitializeComponent();
        }

        public void SheetInitialize(xformMain formMain)
        {
            m_cViewportControl = formMain.dlgViewportControl;

        }
        #endregion

    }
}
