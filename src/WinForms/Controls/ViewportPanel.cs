/*
 * A user-painted panel whose background fill can be switched off through DoPaintBackground.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.WinForms.Controls
{
	internal class ViewportPanel : Panel
	{
		#region -- Members --

		private bool m_nDoPaintBackground = true;
		private System.ComponentModel.IContainer components;

		#endregion

		#region -- Construction --

		public ViewportPanel()
			: base()
		{
			InitializeComponent();

			// Control Styles
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		#endregion

		#region -- Properties --

		[Description("Whether the control background is painted.")]
		public bool DoPaintBackground
		{
			get { return m_nDoPaintBackground; }
			// The setter does not invalidate, so a change takes effect only at the next repaint.
			set { m_nDoPaintBackground = value; }
		}

		#endregion

		#region -- Methods --

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// With the flag off nothing fills the background, so whatever paints the panel must
			// cover the client area or earlier contents stay visible.
			if (m_nDoPaintBackground)
				base.OnPaintBackground(pevent);
		}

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
