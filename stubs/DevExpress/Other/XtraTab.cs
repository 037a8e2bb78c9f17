// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// a tab control on the WinForms TabControl.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	/// <summary>
	/// Wraps the WinForms TabControl: pages are added by caption through the base TabPages, and
	/// each selection change raises SelectedPageChanged with the previous and new page.
	/// </summary>
	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
		{
			PrevPage = prevPage;
			Page = page;
		}

		public XtraTabPage PrevPage { get; }
		public XtraTabPage Page { get; }
	}

	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class XtraTabPage : TabPage
	{
		public XtraTabPage(string text) : base(text)
		{
			UseVisualStyleBackColor = true;
		}
	}

	public class XtraTabPageCollection
	{
		private readonly XtraTabControl control;

		internal XtraTabPageCollection(XtraTabControl control) { this.control = control; }

		public XtraTabPage this[int index] { get { return (XtraTabPage)control.BaseTabPages[index]; } }

		public XtraTabPage Add(string text)
		{
			XtraTabPage page = new XtraTabPage(text);
			control.BaseTabPages.Add(page);
			return page;
		}
	}

	/// <summary>A TabControl whose pages are XtraTabPages; SelectedPageChanged follows the selection.</summary>
	public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
	{
		private DefaultBoolean multiLine = DefaultBoolean.Default, headerAutoFill = DefaultBoolean.Default;
		private XtraTabPage selectedPage;

		public XtraTabControl()
		{
			TabPages = new XtraTabPageCollection(this);
		}

		public event TabPageChangedEventHandler SelectedPageChanged;

		public new XtraTabPageCollection TabPages { get; }

		/// <summary>
		/// Read-only in this stub, unlike DevExpress, where setting it selects a page.
		/// </summary>
		public int SelectedTabPageIndex { get { return SelectedIndex; } }

		public DefaultBoolean MultiLine
		{
			get { return multiLine; }
			set { multiLine = value; Multiline = value == DefaultBoolean.True; }
		}

		/// <summary>True stretches the tab headers over the whole width.</summary>
		public DefaultBoolean HeaderAutoFill
		{
			get { return headerAutoFill; }
			set { headerAutoFill = value; SizeMode = value == DefaultBoolean.True ? TabSizeMode.FillToRight : TabSizeMode.Normal; }
		}

		internal TabPageCollection BaseTabPages { get { return base.TabPages; } }

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			XtraTabPage previous = selectedPage;
			selectedPage = SelectedTab as XtraTabPage;
			SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, selectedPage));
		}

		void System.ComponentModel.ISupportInitialize.BeginInit() { }
		void System.ComponentModel.ISupportInitialize.EndInit() { }
	}
}
