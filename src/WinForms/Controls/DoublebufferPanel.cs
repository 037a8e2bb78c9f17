using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace QUAMERA.HMES.WinForms.Controls
{
	/// <summary>
	/// A plain panel that paints through an off-screen buffer, so the previews that owners draw in
	/// its Paint event do not flicker when they are redrawn.
	/// </summary>
	[ToolboxBitmap(typeof(DoublebufferPanel))]
	[ToolboxItem(true)]
	[ToolboxItemFilter("System.Windows.Forms")]
	[Description("A panel that paints double buffered.")]
	internal class DoublebufferPanel : Panel
	{
		#region -- Construction --

		public DoublebufferPanel()
			: base()
		{
			// Control Styles
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);
		}

		#endregion
	}
}
