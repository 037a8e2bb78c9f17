/*
 * User control that only builds a type combo box plus labeled track-bar and spin-edit rows.
 */
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.MaskGenerator {
	internal partial class xUCGradient : XtraUserControl {
		public xUCGradient() {
			// Nothing links each track bar to its spin edit.
			InitializeComponent();
		}
	}
}
