using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace QUAMERA.HMES.WinForms.Controls
{
	/// <summary>
	/// A panel that shows a BackBuffer of its own client size. The owner calls Initialize once the
	/// panel has its final size, writes pixels into BackBuffer.Array, calls Refresh to show them,
	/// and calls Release when it closes.
	/// </summary>
	[ToolboxBitmap(typeof(BackbufferPanel))]
	[ToolboxItem(true)]
	[ToolboxItemFilter("System.Windows.Forms")]
	[Description("A panel that displays a pixel back buffer.")]
	internal class BackbufferPanel : Panel
	{
		#region -- Members --

		private BackBuffer m_cBackBuffer = new BackBuffer();

		#endregion

		#region -- Construction --

		public BackbufferPanel()
			: base()
		{
			// Control Styles
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
		}

		#endregion

		#region -- Properties --

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BackBuffer BackBuffer
		{
			get { return m_cBackBuffer; }
		}

		#endregion

		#region -- Methods --

		/// <summary>
		/// Creates the back buffer at the panel's client size and clears it to the back colour.
		/// A buffer made earlier is released first.
		/// </summary>
		public bool Initialize()
		{
			m_cBackBuffer.Release();
			if (!m_cBackBuffer.Create(this.ClientRectangle.Width, this.ClientRectangle.Height)) return false;

			m_cBackBuffer.Clear(this.BackColor);
			return true;
		}

		public void Release()
		{
			m_cBackBuffer.Release();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_cBackBuffer.IsValid) {
				e.Graphics.DrawImage(m_cBackBuffer.Bitmap, 0, 0);
			}
			else {
				e.Graphics.Clear(this.BackColor);
			}
		}

		/// <summary>
		/// Left empty: OnPaint covers the whole client, and painting the background first would
		/// flicker.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				m_cBackBuffer.Release();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
