/*
 * View info for the toggle switch that swaps in SkinHToggleObjectPainter, built from the current
 * LookAndFeel, as its check painter.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace QUAMERA.HMES.DevExpressx.Controls
{
	public class HToggleSwitchViewInfo : ToggleSwitchViewInfo
	{
		public HToggleSwitchViewInfo(RepositoryItem item) : base(item)
		{}

		protected override BaseCheckObjectPainter CreateCheckPainter()
		{
			return new SkinHToggleObjectPainter(this.LookAndFeel);
		}
	}
}
