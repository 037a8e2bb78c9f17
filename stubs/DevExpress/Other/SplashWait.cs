// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// a wait form shown over a parent form while work runs, and the progress panel it shows (caption,
// description and a moving bar), on plain System.Windows.Forms on the calling thread.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
	/// <summary>
	/// Shows one wait form at a time, centred on its parent. It is shown on the calling (UI) thread, so
	/// it paints when shown and whenever the description changes; with a start-up delay it appears only
	/// if the UI thread comes back to its message loop before the delay has run out.
	/// </summary>
	public class SplashScreenManager : Component
	{
		private Form form;
		private Form parent;
		private Timer delayTimer;

		private SplashScreenManager() { }

		/// <summary>The manager of the open (or pending) wait form; null when none is open.</summary>
		public static SplashScreenManager Default { get; private set; }

		public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpen)
		{
			ShowForm(parentForm, splashFormType, useFadeIn, useFadeOut, throwExceptionIfAlreadyOpen, 0);
		}

		public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpen, int startupDelay)
		{
			if (Default != null)
			{
				if (throwExceptionIfAlreadyOpen) throw new InvalidOperationException("A wait form is already open.");
				return;
			}
			SplashScreenManager manager = new SplashScreenManager { parent = parentForm };
			manager.form = (Form)Activator.CreateInstance(splashFormType, true);
			manager.form.StartPosition = FormStartPosition.Manual;
			manager.form.ShowInTaskbar = false;
			manager.form.TopMost = parentForm == null;
			Default = manager;
			if (startupDelay > 0)
			{
				manager.delayTimer = new Timer { Interval = startupDelay };
				manager.delayTimer.Tick += (s, e) => manager.Display();
				manager.delayTimer.Start();
			}
			else manager.Display();
		}

		public static void CloseForm()
		{
			SplashScreenManager manager = Default;
			Default = null;
			if (manager == null) return;
			manager.delayTimer?.Dispose();
			manager.form.Close();
			manager.form.Dispose();
			manager.parent?.Activate();
		}

		public void SetWaitFormDescription(string description)
		{
			if (form is WaitForm waitForm) waitForm.SetDescription(description);
			if (form.Visible) form.Update();
		}

		private void Display()
		{
			delayTimer?.Dispose();
			delayTimer = null;
			if (Default != this) return;
			Rectangle area = parent != null && parent.Visible ? parent.Bounds : Screen.PrimaryScreen.WorkingArea;
			form.Location = new Point(area.X + (area.Width - form.Width) / 2, area.Y + (area.Height - form.Height) / 2);
			if (parent != null && parent.Visible) form.Show(parent);
			else form.Show();
			form.Update();
		}
	}
}

namespace DevExpress.XtraWaitForm
{
	/// <summary>A borderless form that shows a caption and a description while work runs.</summary>
	public class WaitForm : XtraForm
	{
		public WaitForm()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
		}

		public virtual void SetCaption(string caption) { Text = caption; }

		public virtual void SetDescription(string description) { }
	}

	/// <summary>A caption, a description and a bar that runs while the panel shows.</summary>
	public class ProgressPanel : Panel
	{
		private string caption = "Please wait", description = string.Empty;
		private int barThickness = 4, phase;
		private ContentAlignment contentAlignment = ContentAlignment.MiddleLeft;
		private BorderStyles borderStyle = BorderStyles.Default;
		private readonly Timer timer = new Timer { Interval = 40 };

		public ProgressPanel()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			Appearance.Changed += (s, e) => { if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; Invalidate(); };
			timer.Tick += (s, e) => { phase = (phase + 4) % 200; Invalidate(); };
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public WaitingAnimatorType WaitAnimationType { get; set; }

		public string Caption { get { return caption; } set { caption = value; Invalidate(); Update(); } }
		public string Description { get { return description; } set { description = value; Invalidate(); Update(); } }
		public int BarAnimationElementThickness { get { return barThickness; } set { barThickness = value; Invalidate(); } }
		public ContentAlignment ContentAlignment { get { return contentAlignment; } set { contentAlignment = value; Invalidate(); } }
		public new BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			timer.Enabled = Visible;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle r = Rectangle.Inflate(ClientRectangle, -8, -6);
			Color fore = Appearance.ForeColor.IsEmpty ? ForeColor : Appearance.ForeColor;
			using (Font bold = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
			{
				int textHeight = bold.Height + Font.Height + 6 + barThickness;
				int top = ((int)contentAlignment & 0x0F) != 0 ? r.Top
					: ((int)contentAlignment & 0xF00) != 0 ? r.Bottom - textHeight : r.Top + (r.Height - textHeight) / 2;
				TextFormatFlags horizontal = ((int)contentAlignment & 0x222) != 0 ? TextFormatFlags.HorizontalCenter
					: ((int)contentAlignment & 0x444) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left;
				TextRenderer.DrawText(g, caption, bold, new Rectangle(r.Left, top, r.Width, bold.Height), fore, horizontal | TextFormatFlags.EndEllipsis);
				top += bold.Height + 2;
				TextRenderer.DrawText(g, description, Font, new Rectangle(r.Left, top, r.Width, Font.Height), fore, horizontal | TextFormatFlags.EndEllipsis);
				top += Font.Height + 4;
				// The bar: a short block that runs across the width, as a waiting line.
				int block = r.Width / 4;
				int x = r.Left + (r.Width + block) * phase / 200 - block;
				using (Brush brush = new SolidBrush(SystemColors.Highlight))
					g.FillRectangle(brush, Rectangle.Intersect(new Rectangle(x, top, block, barThickness), new Rectangle(r.Left, top, r.Width, barThickness)));
			}
			if (borderStyle != BorderStyles.NoBorder && borderStyle != BorderStyles.Default)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
