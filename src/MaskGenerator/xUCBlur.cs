/*
 * Panel holding Size and Amount track bars with spin editors.
 */
namespace QUAMERA.HMES.MaskGenerator
{
    internal partial class xUCBlur : DevExpress.XtraEditors.XtraUserControl
    {
        public xUCBlur()
        {
            // Creates the child controls; the fields stay null before this.
            InitializeComponent();
        }
    }
}
