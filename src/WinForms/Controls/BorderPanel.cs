using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace QUAMERA.HMES.WinForms.Controls
{
	/// <summary>
	/// A container panel that draws its own border: a flat single line, an indented (sunken)
	/// line, a focus line, or the bracket lines that tie two locked fields together.
	/// </summary>
	[ToolboxBitmap(typeof(BorderPanel))]
	[ToolboxItem(true)]
	[ToolboxItemFilter("System.Windows.Forms")]
	[Description("A panel that draws a flat, indented, focus or lock-lines border.")]
	internal class BorderPanel : Panel
	{
		#region -- Enums --

		public enum EBorderPanelBorderStyle : int
		{
			None		= 0,
			Single		= 1,
			SingleIndent	= 2,
			Focus		= 3,
			LockLines	= 4,
		};

		#endregion

		#region -- Members --

		private EBorderPanelBorderStyle m_eBorderStyle;
		private Color m_colorBorderFlat;
		private Color m_colorBorderDark;
		private Color m_colorBorderLight;
		private Color m_colorBorderFocus;

		#endregion

		#region -- Construction --

		public BorderPanel()
			: base()
		{
			// Control Styles
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			// Init
			m_eBorderStyle = EBorderPanelBorderStyle.Single;
			m_colorBorderFlat = SystemColors.ControlDark;
			m_colorBorderDark = SystemColors.ControlDarkDark;
			m_colorBorderLight = SystemColors.ControlLightLight;
			m_colorBorderFocus = SystemColors.Highlight;
		}

		#endregion

		#region -- Properties --

		/// <summary>
		/// Named apart from Panel.BorderStyle, which only knows the system borders.
		/// </summary>
		[DefaultValue(EBorderPanelBorderStyle.Single)]
		[Description("The border drawn around the panel.")]
		public EBorderPanelBorderStyle BorderStyleII
		{
			get { return m_eBorderStyle; }
			set { m_eBorderStyle = value; this.Invalidate(); }
		}

		[Description("The line colour of the Single and LockLines borders.")]
		public Color BorderColorFlat
		{
			get { return m_colorBorderFlat; }
			set { m_colorBorderFlat = value; this.Invalidate(); }
		}

		[Description("The shadow colour of the SingleIndent border; LockLines use it when set.")]
		public Color BorderColorDark
		{
			get { return m_colorBorderDark; }
			set { m_colorBorderDark = value; this.Invalidate(); }
		}

		[Description("The highlight colour of the SingleIndent border.")]
		public Color BorderColorLight
		{
			get { return m_colorBorderLight; }
			set { m_colorBorderLight = value; this.Invalidate(); }
		}

		/// <summary>
		/// An empty colour draws no focus border.
		/// </summary>
		[Description("The line colour of the Focus border while the panel holds the focus.")]
		public Color BorderColorFocus
		{
			get { return m_colorBorderFocus; }
			set { m_colorBorderFocus = value; this.Invalidate(); }
		}

		#endregion

		#region -- Methods --

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Rectangle oRect = this.ClientRectangle;
			if ((oRect.Width < 1) || (oRect.Height < 1)) return;

			int iRight = oRect.Width - 1;
			int iBottom = oRect.Height - 1;

			switch (m_eBorderStyle) {
				case EBorderPanelBorderStyle.Single:
					using (Pen oPen = new Pen(m_colorBorderFlat)) {
						e.Graphics.DrawRectangle(oPen, 0, 0, iRight, iBottom);
					}
					break;

				case EBorderPanelBorderStyle.SingleIndent:
					// Shadow on the top and left edges, highlight on the bottom and right, so the
					// content looks set into the surface.
					using (Pen oDark = new Pen(m_colorBorderDark))
					using (Pen oLight = new Pen(m_colorBorderLight)) {
						e.Graphics.DrawLine(oDark, 0, 0, iRight, 0);
						e.Graphics.DrawLine(oDark, 0, 0, 0, iBottom);
						e.Graphics.DrawLine(oLight, 0, iBottom, iRight, iBottom);
						e.Graphics.DrawLine(oLight, iRight, 0, iRight, iBottom);
					}
					break;

				case EBorderPanelBorderStyle.Focus:
					if ((this.ContainsFocus) && (!m_colorBorderFocus.IsEmpty)) {
						using (Pen oPen = new Pen(m_colorBorderFocus)) {
							e.Graphics.DrawRectangle(oPen, 0, 0, iRight, iBottom);
						}
					}
					break;

				case EBorderPanelBorderStyle.LockLines:
					// A bracket open to the left: from the middle of the upper field across, down
					// the right side, and back to the middle of the lower field.
					Color oColor = m_colorBorderDark.IsEmpty ? m_colorBorderFlat : m_colorBorderDark;
					using (Pen oPen = new Pen(oColor)) {
						int iMiddle = oRect.Width / 2;
						e.Graphics.DrawLine(oPen, 0, 0, iMiddle, 0);
						e.Graphics.DrawLine(oPen, iMiddle, 0, iMiddle, iBottom);
						e.Graphics.DrawLine(oPen, 0, iBottom, iMiddle, iBottom);
					}
					break;
			}
		}

		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter(e);
			if (m_eBorderStyle == EBorderPanelBorderStyle.Focus) this.Invalidate();
		}

		protected override void OnLeave(System.EventArgs e)
		{
			base.OnLeave(e);
			if (m_eBorderStyle == EBorderPanelBorderStyle.Focus) this.Invalidate();
		}

		#endregion
	}
}
