// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// editor buttons, item collections, event arguments and editor enums, on plain System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Search, Clear, Separator, DropDown, Combo, SpinUp, SpinDown, SpinLeft, SpinRight }

	public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }

	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	public enum CheckStyles { Standard, Radio }

	public enum EditValueChangedFiringMode { Default, Buffered }

	public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

	public enum CameraMenuItemVisibility { Auto, Always, Never, Disabled }

	public enum StringId { PictureEditMenuZoom }

	/// <summary>A button at the side of a button editor.</summary>
	public class EditorButton
	{
		private ButtonPredefines kind = ButtonPredefines.Ellipsis;
		private Image image;
		private string toolTip = "";

		internal event EventHandler Changed;

		public EditorButton() { }
		public EditorButton(ButtonPredefines kind) { this.kind = kind; }

		internal EditorButtonCollection Collection { get; set; }

		public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
		public Image Image { get { return image; } set { image = value; OnChanged(); } }
		public string ToolTip { get { return toolTip; } set { toolTip = value ?? ""; OnChanged(); } }

		/// <summary>The position of the button in its editor's Buttons, or -1.</summary>
		public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

		/// <summary>The glyph text a plain WinForms button shows for the kind.</summary>
		internal string GlyphText
		{
			get
			{
				switch (kind)
				{
					case ButtonPredefines.Ellipsis: return "...";
					case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "\u00D7";
					case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "\u25B6";
					case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "\u25C0";
					case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B2";
					case ButtonPredefines.Down: case ButtonPredefines.SpinDown: case ButtonPredefines.DropDown: case ButtonPredefines.Combo: return "\u25BC";
					case ButtonPredefines.OK: return "\u2713";
					case ButtonPredefines.Plus: return "+";
					case ButtonPredefines.Minus: return "-";
					case ButtonPredefines.Undo: return "\u21B6";
					case ButtonPredefines.Redo: return "\u21B7";
					case ButtonPredefines.Search: return "\u2315";
					default: return "";
				}
			}
		}

		private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class EditorButtonCollection : IEnumerable<EditorButton>
	{
		private readonly List<EditorButton> list = new List<EditorButton>();

		internal event EventHandler Changed;

		public int Count { get { return list.Count; } }
		public EditorButton this[int index] { get { return list[index]; } }

		public int Add(EditorButton button)
		{
			button.Collection = this;
			button.Changed += OnChanged;
			list.Add(button);
			OnChanged(this, EventArgs.Empty);
			return list.Count - 1;
		}

		public void AddRange(EditorButton[] buttons) { foreach (EditorButton button in buttons) Add(button); }

		public int IndexOf(EditorButton button) { return list.IndexOf(button); }

		public IEnumerator<EditorButton> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

		private void OnChanged(object sender, EventArgs e) { Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	/// <summary>A value about to change; a handler may replace NewValue or cancel.</summary>
	public class ChangingEventArgs : System.ComponentModel.CancelEventArgs
	{
		public ChangingEventArgs(object newValue) { NewValue = newValue; }
		public object NewValue { get; set; }
	}

	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	/// <summary>
	/// The items of a combo or list box. An editor attaches the collection to its WinForms item list, so
	/// every change goes straight to the control.
	/// </summary>
	public class ComboBoxItemCollection : IEnumerable
	{
		private IList store = new List<object>();
		private int updateCount;

		internal event EventHandler Changed;

		/// <summary>Called around bulk changes (the control's BeginUpdate/EndUpdate).</summary>
		internal Action BeginUpdateTarget, EndUpdateTarget;

		public int Count { get { return store.Count; } }
		public object this[int index] { get { return store[index]; } }

		public int Add(object item) { int i = store.Add(item); OnChanged(); return i; }

		public void AddRange(object[] items)
		{
			BeginUpdate();
			try { if (items != null) foreach (object item in items) store.Add(item); }
			finally { EndUpdate(); }
		}

		public void Clear() { store.Clear(); OnChanged(); }
		public int IndexOf(object item) { return store.IndexOf(item); }

		public void BeginUpdate() { if (updateCount++ == 0) BeginUpdateTarget?.Invoke(); }

		public void EndUpdate()
		{
			if (updateCount == 0 || --updateCount > 0) return;
			EndUpdateTarget?.Invoke();
			OnChanged();
		}

		public IEnumerator GetEnumerator() { return store.GetEnumerator(); }

		/// <summary>Moves the items into a control's item list and keeps them there from now on.</summary>
		internal void Attach(IList target)
		{
			target.Clear();
			foreach (object item in store) target.Add(item);
			store = target;
		}

		protected void OnChanged() { if (updateCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>An image combo box item: its text, the value it stands for and an image index.</summary>
	public class ImageComboBoxItem
	{
		public ImageComboBoxItem(object value, int imageIndex) : this(Convert.ToString(value), value, imageIndex) { }
		public ImageComboBoxItem(string description, object value, int imageIndex)
		{
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }

		public override string ToString() { return Description ?? ""; }
	}

	public class ImageComboBoxItemCollection : ComboBoxItemCollection
	{
		public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } }

		public void Add(object description, object value, int imageIndex) { Add(new ImageComboBoxItem(Convert.ToString(description), value, imageIndex)); }

		/// <summary>The position of the first item whose value equals value, or -1.</summary>
		internal int IndexOfValue(object value)
		{
			for (int i = 0; i < Count; i++)
				if (Equals(this[i].Value, value)) return i;
			return -1;
		}
	}

	/// <summary>The items of a list box; Changed lets the list refill.</summary>
	public class ListBoxItemCollection : ComboBoxItemCollection { }

	public class ImageListBoxItemCollection : ListBoxItemCollection { }

	public class CheckedListBoxItemCollection : ListBoxItemCollection { }

	public class ItemCheckEventArgs : EventArgs
	{
		public ItemCheckEventArgs(int index, System.Windows.Forms.CheckState state) { Index = index; State = state; }
		public int Index { get; }
		public System.Windows.Forms.CheckState State { get; }
	}

	public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

	public class ItemCheckingEventArgs : System.ComponentModel.CancelEventArgs
	{
		public ItemCheckingEventArgs(int index) { Index = index; }
		public int Index { get; }
	}

	public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);
}
