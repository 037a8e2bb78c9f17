/*
 * Panel with a File name label beside a button editor.
 */
namespace QUAMERA.HMES.MaskGenerator
{
    internal partial class xUCFile : DevExpress.XtraEditors.XtraUserControl
    {
        public xUCFile()
        {
            // Creates the label and button editor and lays them out.
            InitializeComponent();
        }
    }
}
