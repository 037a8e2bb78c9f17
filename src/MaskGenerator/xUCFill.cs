/*
 * Panel with a single Fill value track bar and spin editor.
 */
namespace QUAMERA.HMES.MaskGenerator
{
    internal partial class xUCFill : DevExpress.XtraEditors.XtraUserControl
    {
        public xUCFill()
        {
            // Builds the controls; the spin editor starts at zero.
            InitializeComponent();
        }
    }
}
