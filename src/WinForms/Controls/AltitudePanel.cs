using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QUAMERA.HMES.WinForms.Controls
{
	/// <summary>
	/// A vertical altitude scale: a black (low) to white (high) bar for the range given by Altitude,
	/// with the new range of a range modifier or one highlighted altitude marked on it, and a red
	/// frame while the previewed result clips.
	/// </summary>
	[ToolboxBitmap(typeof(AltitudePanel))]
	[ToolboxItem(true)]
	[ToolboxItemFilter("System.Windows.Forms")]
	[Description("Displays an altitude scale with an optional new range or highlighted altitude.")]
	internal class AltitudePanel : Panel
	{
		#region -- Enums --

		public enum EAltitudePanelDisplayMode : int
		{
			AltitudeRange		= 0,
			NewAltitudeRange	= 1,
			HighlightAltitude	= 2,
		};

		#endregion

		#region -- Members --

		private EAltitudePanelDisplayMode m_eDisplayMode;
		private float m_fAltitudeLow;
		private float m_fAltitudeHigh;
		private float m_fNewAltitudeLow;
		private float m_fNewAltitudeHigh;
		private float m_fHighlightAltitude;
		private bool m_nIsClipping;

		#endregion

		#region -- Construction --

		public AltitudePanel()
			: base()
		{
			// Control Styles
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			// Init
			m_eDisplayMode = EAltitudePanelDisplayMode.AltitudeRange;
			m_fAltitudeLow = 0.0f;
			m_fAltitudeHigh = 1.0f;
			m_fNewAltitudeLow = 0.0f;
			m_fNewAltitudeHigh = 1.0f;
			m_fHighlightAltitude = 0.0f;
			m_nIsClipping = false;
		}

		#endregion

		#region -- Properties --

		[DefaultValue(EAltitudePanelDisplayMode.AltitudeRange)]
		[Description("What is drawn over the altitude scale.")]
		public EAltitudePanelDisplayMode DisplayMode
		{
			get { return m_eDisplayMode; }
			set { m_eDisplayMode = value; this.Invalidate(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float AltitudeLow
		{
			get { return m_fAltitudeLow; }
			set { m_fAltitudeLow = value; this.Invalidate(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float AltitudeHigh
		{
			get { return m_fAltitudeHigh; }
			set { m_fAltitudeHigh = value; this.Invalidate(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float HighlightAltitude
		{
			get { return m_fHighlightAltitude; }
			set { m_fHighlightAltitude = value; this.Invalidate(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsClipping
		{
			get { return m_nIsClipping; }
			set { m_nIsClipping = value; this.Invalidate(); }
		}

		#endregion

		#region -- Methods --

		/// <summary>
		/// Sets the range of the scale. The new range starts out equal to it.
		/// </summary>
		public void Altitude(float fLow, float fHigh)
		{
			m_fAltitudeLow = fLow;
			m_fAltitudeHigh = fHigh;
			m_fNewAltitudeLow = fLow;
			m_fNewAltitudeHigh = fHigh;
			this.Invalidate();
		}

		/// <summary>
		/// Sets the new range shown in NewAltitudeRange mode, in the units of the scale.
		/// </summary>
		public void NewAltitude(float fLow, float fHigh)
		{
			m_fNewAltitudeLow = fLow;
			m_fNewAltitudeHigh = fHigh;
			this.Invalidate();
		}

		/// <summary>
		/// The client row of an altitude: the high end at the top, the low end at the bottom. Values
		/// outside the scale are held at its ends.
		/// </summary>
		private int AltitudeToY(float fAltitude)
		{
			int iBottom = this.ClientRectangle.Height - 1;
			float fRange = m_fAltitudeHigh - m_fAltitudeLow;
			if (fRange <= 0.0f) return iBottom;

			float fPosition = (fAltitude - m_fAltitudeLow) / fRange;
			if (fPosition < 0.0f) fPosition = 0.0f;
			if (fPosition > 1.0f) fPosition = 1.0f;
			return (int)(iBottom - fPosition * iBottom + 0.5f);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Rectangle oRect = this.ClientRectangle;
			if ((oRect.Width < 1) || (oRect.Height < 2)) return;

			if (m_eDisplayMode == EAltitudePanelDisplayMode.NewAltitudeRange) {
				// Below the new low is black and above the new high is white; the gradient runs
				// only across the new range.
				int iTop = AltitudeToY(System.Math.Max(m_fNewAltitudeLow, m_fNewAltitudeHigh));
				int iBottom = AltitudeToY(System.Math.Min(m_fNewAltitudeLow, m_fNewAltitudeHigh));
				e.Graphics.FillRectangle(Brushes.White, 0, 0, oRect.Width, iTop);
				e.Graphics.FillRectangle(Brushes.Black, 0, iBottom, oRect.Width, oRect.Height - iBottom);
				if (iBottom > iTop) {
					Rectangle oRange = new Rectangle(0, iTop, oRect.Width, iBottom - iTop);
					using (LinearGradientBrush oBrush = new LinearGradientBrush(
									new Rectangle(0, iTop - 1, oRect.Width, iBottom - iTop + 2),
									Color.White, Color.Black, LinearGradientMode.Vertical)) {
						e.Graphics.FillRectangle(oBrush, oRange);
					}
				}
				using (Pen oPen = new Pen(Color.Orange)) {
					e.Graphics.DrawLine(oPen, 0, iTop, oRect.Width - 1, iTop);
					e.Graphics.DrawLine(oPen, 0, iBottom, oRect.Width - 1, iBottom);
				}
			}
			else {
				using (LinearGradientBrush oBrush = new LinearGradientBrush(
								oRect, Color.White, Color.Black, LinearGradientMode.Vertical)) {
					e.Graphics.FillRectangle(oBrush, oRect);
				}

				if (m_eDisplayMode == EAltitudePanelDisplayMode.HighlightAltitude) {
					int iY = AltitudeToY(m_fHighlightAltitude);
					using (Pen oPen = new Pen(Color.Orange, 2.0f)) {
						e.Graphics.DrawLine(oPen, 0, iY, oRect.Width - 1, iY);
					}
				}
			}

			if (m_nIsClipping) {
				using (Pen oPen = new Pen(Color.Red)) {
					e.Graphics.DrawRectangle(oPen, 0, 0, oRect.Width - 1, oRect.Height - 1);
				}
			}
		}

		#endregion
	}
}
