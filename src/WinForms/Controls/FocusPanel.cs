/*
 * A panel that shows focus only through its background color. Setting ShowFocus switches BackColor
 * between black and the configured viewport focus-border color, then repaints. There is no paint
 * override, so the standard panel background fill is all that appears, and ResizeRedraw repaints
 * it after every size change.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using static QUAMERA.HMES.Settings.Colors;

namespace QUAMERA.HMES.WinForms.Controls
{
	[ToolboxBitmap(typeof(FocusPanel))]
	[ToolboxItem(true)]
	[ToolboxItemFilter("System.Windows.Forms")]
	[Description("An indicator control that shows focus state.")]
	internal class FocusPanel : Panel
	{
		#region -- Members --

		private bool m_nDoShowFocus;
		private System.ComponentModel.IContainer components;

		#endregion

		#region -- Construction --

		/// <summary>
		/// The flag is set directly rather than through ShowFocus, so BackColor keeps its default
		/// until ShowFocus is first assigned.
		/// </summary>
		public FocusPanel()
			: base()
		{
			InitializeComponent();

			// Control Styles
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			// Init
			m_nDoShowFocus = false;
		}

		#endregion

		#region -- Properties --

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowFocus
		{
			get { return m_nDoShowFocus; }
			set {
				m_nDoShowFocus = value;

				if (!m_nDoShowFocus) {
					this.BackColor = Color.Black;
				}
				else {
					this.BackColor = Settings.Colors.InterfaceColors.GetColor(
												InterfaceColors.Viewport.FocusBorder);
				}

				// Refresh repaints synchronously, so the new color is on screen before the setter
				// returns.
				this.Refresh();
			}
		}

		#endregion

		#region -- Methods --

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#endregion
	}
}
