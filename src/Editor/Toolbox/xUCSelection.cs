/*
 * Code-behind for the selection toolbox panel: it shows the selected item's name and the current
 * widget scale in labels, and SheetInitialize stores the main form's viewport control.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.Editor.Viewport;
using System.Windows.Forms;

namespace QUAMERA.HMES.Editor.Toolbox
{
    internal partial class xUCSelection : XtraUserControl
    {
        private xUCViewportControl m_cViewportControl = null;

        public xUCSelection()
        {
            InitializeComponent();
        }

        public void SheetInitialize(xformMain formMain)
        {
            m_cViewportControl = formMain.dlgViewportControl;
        }

        public void SetSelectionItem(string zName)
        {
            labelControlSelectionName.Text = zName;
        }

        public void RefreshWidgetScale()
        {
            // The "0.00" format gives two decimals, so a scale of 1.5 reads "Scale 1.50".
            labelControlWidgetScale.Text = $"Scale {OpenGL.Widgets.Common.WidgetScale.ToString("0.00")}";
        }
    }
}
