// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// fade transitions of a control, the taskbar progress settings (kept; WinForms has no taskbar button
// here) and the menu items of editors' context menus, on plain System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils.Taskbar.Core;

namespace DevExpress.Utils.Animation
{
	public enum WaitingAnimatorType { Default, Line }

	public abstract class TransitionType
	{
	}

	public class FadeTransition : TransitionType
	{
	}

	/// <summary>How a control changes between StartTransition and EndTransition.</summary>
	public class Transition
	{
		public Control Control { get; set; }
		public TransitionType TransitionType { get; set; }
		public DevExpress.Data.Utils.EasingMode EasingMode { get; set; }
		public DefaultBoolean ShowWaitingIndicator { get; set; }
	}

	public class TransitionCollection : IEnumerable<Transition>
	{
		private readonly List<Transition> transitions = new List<Transition>();

		public void Add(Transition transition) { transitions.Add(transition); }

		public IEnumerator<Transition> GetEnumerator() { return transitions.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return transitions.GetEnumerator(); }
	}

	/// <summary>
	/// Fades a control from how it looked at StartTransition to how it looks at EndTransition: an image
	/// over the control blends the old picture into the new one, then goes away.
	/// </summary>
	public class TransitionManager : Component
	{
		private const int Steps = 10;
		private Transition current;
		private Bitmap before;

		public TransitionCollection Transitions { get; } = new TransitionCollection();

		public void StartTransition(Control control)
		{
			current = null;
			foreach (Transition transition in Transitions)
				if (transition.Control == control) current = transition;
			before?.Dispose();
			before = current == null ? null : Capture(control);
		}

		public void EndTransition()
		{
			Transition transition = current;
			Bitmap from = before;
			current = null;
			before = null;
			Control control = transition?.Control;
			if (from == null || control.Parent == null || !control.Visible)
			{
				from?.Dispose();
				return;
			}
			control.Update();
			Bitmap to = Capture(control);
			if (to == null) { from.Dispose(); return; }
			PictureBox overlay = new PictureBox { Bounds = control.Bounds, Image = Blend(from, to, 0f) };
			control.Parent.Controls.Add(overlay);
			overlay.BringToFront();
			int step = 0;
			Timer timer = new Timer { Interval = 30 };
			timer.Tick += (s, e) =>
			{
				step++;
				Image old = overlay.Image;
				if (step >= Steps)
				{
					timer.Dispose();
					overlay.Parent?.Controls.Remove(overlay);
					overlay.Dispose();
					from.Dispose();
					to.Dispose();
				}
				else overlay.Image = Blend(from, to, (float)step / Steps);
				old?.Dispose();
			};
			timer.Start();
		}

		private static Bitmap Capture(Control control)
		{
			if (control.Width <= 0 || control.Height <= 0) return null;
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
			return bitmap;
		}

		private static Bitmap Blend(Bitmap from, Bitmap to, float amount)
		{
			Bitmap result = new Bitmap(from.Width, from.Height);
			using (Graphics g = Graphics.FromImage(result))
			{
				g.DrawImage(from, 0, 0);
				ColorMatrix matrix = new ColorMatrix { Matrix33 = amount };
				using (ImageAttributes attributes = new ImageAttributes())
				{
					attributes.SetColorMatrix(matrix);
					g.DrawImage(to, new Rectangle(0, 0, to.Width, to.Height), 0, 0, to.Width, to.Height, GraphicsUnit.Pixel, attributes);
				}
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) before?.Dispose();
			base.Dispose(disposing);
		}
	}
}

namespace DevExpress.Utils.Taskbar.Core
{
	public enum TaskbarButtonProgressMode { NoProgress, Normal }
}

namespace DevExpress.Utils.Taskbar
{
	/// <summary>The progress of the application's taskbar button. The values are kept; WinForms has no taskbar button to show them on.</summary>
	public class TaskbarAssistant : Component
	{
		public Control ParentControl { get; set; }
		public TaskbarButtonProgressMode ProgressMode { get; set; }
		public int ProgressCurrentValue { get; set; }
		public int ProgressMaximumValue { get; set; } = 100;
	}
}

namespace DevExpress.Utils.Menu
{
	/// <summary>A command of an editor's context menu.</summary>
	public class DXMenuItem
	{
		public DXMenuItem(string caption, EventHandler click)
		{
			Caption = caption;
			if (click != null) Click += click;
		}

		public event EventHandler Click;

		public string Caption { get; set; }
		public object Tag { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;

		/// <summary>A WinForms menu item that shows this item and runs its Click.</summary>
		internal virtual ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem item = new ToolStripMenuItem(Caption) { Available = Visible, Enabled = Enabled, Tag = this };
			item.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
			return item;
		}
	}

	public class DXMenuItemCollection : IEnumerable<DXMenuItem>
	{
		private readonly List<DXMenuItem> items = new List<DXMenuItem>();

		public void Add(DXMenuItem item) { items.Add(item); }

		public IEnumerator<DXMenuItem> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	/// <summary>A menu item with items of its own (a whole context menu is one of these).</summary>
	public class DXSubMenuItem : DXMenuItem
	{
		public DXSubMenuItem(string caption) : base(caption, null) { }

		public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

		internal override ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem item = (ToolStripMenuItem)base.CreateToolStripItem();
			foreach (DXMenuItem child in Items) item.DropDownItems.Add(child.CreateToolStripItem());
			return item;
		}

		/// <summary>A context menu of the items.</summary>
		internal ContextMenuStrip CreateContextMenu()
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (DXMenuItem child in Items) menu.Items.Add(child.CreateToolStripItem());
			return menu;
		}
	}
}
