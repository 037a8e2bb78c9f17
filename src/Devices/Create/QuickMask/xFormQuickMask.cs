/*
 * A mask paint form whose constructor only builds its designer controls.
 */
namespace QUAMERA.HMES.Devices.Create.QuickMask
{
    public partial class xFormQuickMask : DevExpress.XtraEditors.XtraForm
    {
        public xFormQuickMask()
        {
            // Creates and lays out the paint panel, brush sliders and spin edits.
            InitializeComponent();
        }
    }
}
