/*
 * DevExpress window whose constructor builds its designer-laid-out controls.
 */
namespace QUAMERA.HMES.ChannelReplacer
{
    public partial class xformChannelReplacer : DevExpress.XtraEditors.XtraForm
    {
        public xformChannelReplacer()
        {
            // Control fields stay null until this runs.
            InitializeComponent();
        }
    }
}
