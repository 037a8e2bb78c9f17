/*
 * Fills its client area with a black and white linear gradient chosen by Orientation. The gradient
 * can be mirrored so that the end color sits at MirrorCenter percent along it and the start color
 * returns at both edges. Each property setter stores its value and invalidates, so OnPaint
 * rebuilds the brush from the current fields on every paint and nothing is cached between paints.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QUAMERA.HMES.WinForms.Controls
{
	[ToolboxBitmap(typeof(GradientPanel))]
	[ToolboxItem(true)]
	[ToolboxItemFilter("System.Windows.Forms")]
	[Description("Displays a control that contains a gradient color effect.")]
	internal class GradientPanel : Panel
	{
		#region -- Enums --

		/// <summary>
		/// Members run from 0 to 3 in order, and the MINIMUM, MAXIMUM and COUNT constants below
		/// describe that same range.
		/// </summary>
		public enum EGradientPanelOrientation : int
		{
			HorizontalBlackToWhite	= 0,
			HorizontalWhiteToBlack	= 1,
			VerticalBlackToWhite	= 2,
			VerticalWhiteToBlack	= 3,
		};

		public const EGradientPanelOrientation GRADIENTPANEL_ORIENTATION_MINIMUM =
			EGradientPanelOrientation.HorizontalBlackToWhite;
		public const EGradientPanelOrientation GRADIENTPANEL_ORIENTATION_MAXIMUM =
			EGradientPanelOrientation.VerticalWhiteToBlack;
		public const EGradientPanelOrientation GRADIENTPANEL_ORIENTATION_DEFAULT =
			EGradientPanelOrientation.HorizontalBlackToWhite;
		public const int GRADIENTPANEL_ORIENTATION_COUNT = 4;

		#endregion

		#region -- Members --

		private EGradientPanelOrientation m_eOrientation;
		private bool m_nDoMirror;
		private int m_iMirrorCenter;
		private System.ComponentModel.IContainer components;

		#endregion

		#region -- Construction --

		public GradientPanel()
			: base()
		{
			InitializeComponent();

			// Control Styles
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			// Init
			m_eOrientation = EGradientPanelOrientation.HorizontalBlackToWhite;
			m_nDoMirror = false;
			m_iMirrorCenter = 50;
		}

		#endregion

		#region -- Properties --

		[DefaultValue(EGradientPanelOrientation.HorizontalBlackToWhite)]
		[Description("The gradient orientation.")]
		public EGradientPanelOrientation Orientation
		{
			get { return m_eOrientation; }
			set { m_eOrientation = value; this.Invalidate(); }
		}

		[DefaultValue(false)]
		[Description("Whether the gradient is mirrored at the center.")]
		public bool DoMirror
		{
			get { return m_nDoMirror; }
			set { m_nDoMirror = value; this.Invalidate(); }
		}

		[DefaultValue(50)]
		[Description("The gradient mirror center percentage.")]
		public int MirrorCenter
		{
			get { return m_iMirrorCenter; }
			set {
				// Out-of-range input is clamped rather than rejected: -20 becomes 0 and 150
				// becomes 100.
				if (value < 0) value = 0; if (value > 100) value = 100;
				m_iMirrorCenter = value; this.Invalidate();
			}
		}

		#endregion

		#region -- Methods --

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Mode
			LinearGradientMode eMode;
			Color oStart;
			Color oEnd;
			switch (m_eOrientation) {
				case EGradientPanelOrientation.HorizontalBlackToWhite:
					oStart = Color.Black;
					oEnd = Color.White;
					eMode = LinearGradientMode.Horizontal;
					break;

				case EGradientPanelOrientation.HorizontalWhiteToBlack:
					oStart = Color.White;
					oEnd = Color.Black;
					eMode = LinearGradientMode.Horizontal;
					break;

				case EGradientPanelOrientation.VerticalBlackToWhite:
					oStart = Color.Black;
					oEnd = Color.White;
					eMode = LinearGradientMode.Vertical;
					break;

				case EGradientPanelOrientation.VerticalWhiteToBlack:
					oStart = Color.White;
					oEnd = Color.Black;
					eMode = LinearGradientMode.Vertical;
					break;

				// Reached only for values outside the four named members, such as an integer cast
				// to the enum, and it falls back to the horizontal black-to-white look.
				default:
					oStart = Color.Black;
					oEnd = Color.White;
					eMode = LinearGradientMode.Horizontal;
					break;
			}

			// Draw
			if (this.ClientRectangle.Width <= 0 || this.ClientRectangle.Height <= 0) return;
			// A LinearGradientBrush cannot be built on a rectangle with zero width or height,
			// hence the early return just before. Without mirroring, the brush's own two-color
			// interpolation fills the area.
			if (!m_nDoMirror) {
				using (LinearGradientBrush oBrush = new LinearGradientBrush(
								this.ClientRectangle, oStart, oEnd, eMode)) {
					e.Graphics.FillRectangle(oBrush, this.ClientRectangle);
				}
			}
			else {
				using (LinearGradientBrush oBrush = new LinearGradientBrush(
								this.ClientRectangle, oStart, oEnd, eMode)) {
					// The three-stop blend replaces the brush's two-color ramp: start color at 0,
					// end color at MirrorCenter/100, start color again at 1. With MirrorCenter 25
					// the positions are 0, 0.25 and 1, so the end color is reached a quarter of
					// the way across and fades back over the remaining three quarters.
					ColorBlend oBlend = new ColorBlend(3);
					oBlend.Colors[0] = oStart;
					oBlend.Colors[1] = oEnd;
					oBlend.Colors[2] = oStart;
					oBlend.Positions[0] = 0.0f;
					// The integer percentage becomes the 0 to 1 fraction that blend positions use,
					// and the setter's clamp keeps it inside that range.
					oBlend.Positions[1] = (float)m_iMirrorCenter / 100.0f;
					oBlend.Positions[2] = 1.0f;
					oBrush.InterpolationColors = oBlend;

					e.Graphics.FillRectangle(oBrush, this.ClientRectangle);
				}
			}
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
