/*
 * ToggleSwitchPainter subclass that adds nothing; its constructor only calls the base.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace QUAMERA.HMES.DevExpressx.Controls
{
	public class HToggleSwitchPainter : ToggleSwitchPainter
	{
		public HToggleSwitchPainter()
			: base()
		{ }
	}
}
