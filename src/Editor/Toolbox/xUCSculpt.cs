/*
 * Code-behind for the sculpt toolbox panel: builds its designer controls, then keeps the main
 * form's viewport control once SheetInitialize runs.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.Editor.Viewport;
using System.Windows.Forms;

namespace QUAMERA.HMES.Editor.Toolbox
{
    internal partial class xUCSculpt : XtraUserControl
    {
        private xUCViewportControl m_cViewportControl = null;

        public xUCSculpt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until this is called, m_cViewportControl stays null.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            m_cViewportControl = formMain.dlgViewportControl;
        }
    }
}
