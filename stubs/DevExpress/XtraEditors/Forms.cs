// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// forms, user controls, message and input boxes and file dialogs, on plain System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
	/// <summary>The icon settings of a form.</summary>
	public class FormIconOptions
	{
		private readonly Form form;

		internal FormIconOptions(Form form) { this.form = form; }

		public bool ShowIcon { get { return form.ShowIcon; } set { form.ShowIcon = value; } }
	}

	public class XtraForm : Form
	{
		public XtraForm()
		{
			LookAndFeel = new UserLookAndFeel(this);
			IconOptions = new FormIconOptions(this);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UserLookAndFeel LookAndFeel { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FormIconOptions IconOptions { get; }

		/// <summary>Whether the skin paints the title bar; WinForms always leaves it to the system.</summary>
		protected virtual bool SupportAdvancedTitlePainting { get { return true; } }

		/// <summary>Whether the form held the keyboard when a modal window disabled it.</summary>
		private bool focusedWhenDisabled;

		/// <summary>Keeps the form at least at its MinimumSize, as Windows does; Mono takes a smaller size as given.</summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
		}

		/// <summary>Scales MinimumSize with the form when it scales to its font, as Windows does; Mono keeps the designed minimum.</summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);
			if (!MinimumSize.IsEmpty)
				MinimumSize = new Size((int)Math.Round(MinimumSize.Width * factor.Width), (int)Math.Round(MinimumSize.Height * factor.Height));
		}

		/// <summary>
		/// Hands the keyboard back to the focused control of the owner (or the main window), as a window manager does;
		/// Mono on a bare X server leaves no control focused, and key presses and shortcuts go nowhere.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			FocusActiveControl(Owner ?? (Application.OpenForms.Count > 0 && Application.OpenForms[0] != this ? Application.OpenForms[0] : null));
		}

		/// <summary>
		/// Takes the keyboard back when enabled again after a modal window, Mono's message boxes and file dialogs too,
		/// as Windows activates the window again once its modal window has gone.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (Enabled)
			{
				if (focusedWhenDisabled) FocusActiveControl(this);
				return;
			}
			// Mono leaves ActiveControl behind when a user control (the viewport) takes the focus itself.
			Control focus = this;
			while (focus.Controls.Cast<Control>().FirstOrDefault(c => c.ContainsFocus) is Control child) focus = child;
			if (focusedWhenDisabled = focus != this) ActiveControl = focus;
		}

		private static void FocusActiveControl(Control focus)
		{
			while (focus is ContainerControl container && container.ActiveControl != null) focus = container.ActiveControl;
			if (focus != null && focus.IsHandleCreated) focus.BeginInvoke((Action)(() => focus.Focus()));
		}
	}

	public class XtraUserControl : UserControl
	{
		public XtraUserControl() { LookAndFeel = new UserLookAndFeel(this); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UserLookAndFeel LookAndFeel { get; }
	}

	public class XtraScrollableControl : ScrollableControl
	{
		public XtraScrollableControl() { AutoScroll = true; }
	}

	/// <summary>A message box; returns the button the user pressed.</summary>
	public static class XtraMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}
	}

	/// <summary>Asks the user for one line of text; returns it, or null when the user cancels.</summary>
	public static class XtraInputBox
	{
		public static string Show(string prompt, string title, string defaultResponse)
		{
			using (Form form = new Form())
			{
				Label label = new Label { Text = prompt, AutoSize = true, Location = new Point(12, 12), MaximumSize = new Size(360, 0) };
				TextBox textBox = new TextBox { Text = defaultResponse ?? "", Width = 360 };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				form.Text = title;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				form.ClientSize = new Size(384, 100);
				form.Load += (s, e) =>
				{
					textBox.Location = new Point(12, label.Bottom + 8);
					ok.Location = new Point(384 - 12 - cancel.Width - 6 - ok.Width, textBox.Bottom + 12);
					cancel.Location = new Point(384 - 12 - cancel.Width, textBox.Bottom + 12);
					form.ClientSize = new Size(384, cancel.Bottom + 12);
					textBox.SelectAll();
				};
				return form.ShowDialog() == DialogResult.OK ? textBox.Text : null;
			}
		}
	}

	/// <summary>Application-wide editor settings.</summary>
	public static class WindowsFormsSettings
	{
		/// <summary>Whether editors scale with the screen DPI; WinForms scales forms by AutoScaleMode, so the setting is kept only.</summary>
		public static bool AllowDpiScale { get; set; } = true;

		[DllImport("user32.dll")]
		private static extern bool SetProcessDPIAware();

		/// <summary>Marks the process DPI-aware where the system knows of that (Windows); elsewhere nothing to do.</summary>
		public static void SetDPIAware()
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
			try { SetProcessDPIAware(); }
			catch (EntryPointNotFoundException) { }
			catch (DllNotFoundException) { }
		}
	}

	/// <summary>A file dialog; the WinForms dialog does the work.</summary>
	public abstract class FileDialogBase : CommonDialog
	{
		internal abstract FileDialog Dialog { get; }

		public string FileName { get { return Dialog.FileName; } set { Dialog.FileName = value; } }
		public string[] FileNames { get { return Dialog.FileNames; } }
		public string Filter { get { return Dialog.Filter; } set { Dialog.Filter = value; } }
		public int FilterIndex { get { return Dialog.FilterIndex; } set { Dialog.FilterIndex = value; } }
		public string InitialDirectory { get { return Dialog.InitialDirectory; } set { Dialog.InitialDirectory = value; } }
		public string Title { get { return Dialog.Title; } set { Dialog.Title = value; } }

		public new DialogResult ShowDialog() { return Dialog.ShowDialog(); }
		public new DialogResult ShowDialog(IWin32Window owner) { return Dialog.ShowDialog(owner); }

		public override void Reset() { Dialog.Reset(); }

		protected override bool RunDialog(IntPtr hwndOwner) { return Dialog.ShowDialog() == DialogResult.OK; }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Dialog.Dispose();
			base.Dispose(disposing);
		}
	}

	public class XtraOpenFileDialog : FileDialogBase
	{
		private readonly OpenFileDialog dialog = new OpenFileDialog();

		internal override FileDialog Dialog { get { return dialog; } }

		public bool Multiselect { get { return dialog.Multiselect; } set { dialog.Multiselect = value; } }
	}

	public class XtraSaveFileDialog : FileDialogBase
	{
		private readonly SaveFileDialog dialog = new SaveFileDialog();

		internal override FileDialog Dialog { get { return dialog; } }

		/// <summary>Whether the dialog checks that the chosen file may be written; the WinForms dialog has no such check, so it is kept only.</summary>
		public DevExpress.Utils.DefaultBoolean CheckWritePermission { get; set; }
	}

	public class XtraFolderBrowserDialog : CommonDialog
	{
		private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

		public string SelectedPath { get { return dialog.SelectedPath; } set { dialog.SelectedPath = value; } }
		public string Description { get { return dialog.Description; } set { dialog.Description = value; } }
		public Environment.SpecialFolder RootFolder { get { return dialog.RootFolder; } set { dialog.RootFolder = value; } }
		public bool ShowNewFolderButton { get { return dialog.ShowNewFolderButton; } set { dialog.ShowNewFolderButton = value; } }

		public new DialogResult ShowDialog() { return dialog.ShowDialog(); }
		public new DialogResult ShowDialog(IWin32Window owner) { return dialog.ShowDialog(owner); }

		public override void Reset() { dialog.Reset(); }

		protected override bool RunDialog(IntPtr hwndOwner) { return dialog.ShowDialog() == DialogResult.OK; }

		protected override void Dispose(bool disposing)
		{
			if (disposing) dialog.Dispose();
			base.Dispose(disposing);
		}
	}
}
