/*
 * User control whose constructor builds its designer-defined layout of labels and spin editors.
 */
namespace QUAMERA.HMES.Editor.Function
{
    public partial class xUCTerrainTopologySplineRoad : DevExpress.XtraEditors.XtraUserControl
    {
        public xUCTerrainTopologySplineRoad()
        {
            // Creates the sixteen child controls; their fields stay null until this runs.
            InitializeComponent();
        }
    }
}
