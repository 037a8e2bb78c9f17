/*
 * Panel of Brightness, Contrast, Intensity and Gamma slider-and-spin-editor rows.
 */
namespace QUAMERA.HMES.MaskGenerator
{
    internal partial class xUCExposure : DevExpress.XtraEditors.XtraUserControl
    {
        public xUCExposure()
        {
            // Builds and lays out all twelve child controls.
            InitializeComponent();
        }
    }
}
