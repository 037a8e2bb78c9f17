/*
 * Builds a settings page that shows the shortcut list in a DevExpress property grid, with a
 * description panel beneath it, and can also return the same list as plain text. The constructor
 * only creates and places the two controls. SheetInitialize must run afterwards to configure the
 * grid, link the panel to it and give it a KeyboardShortcuts instance. SheetSettingsSave has an
 * empty body, in line with a grid whose values cannot be edited, and pressing F1 over the grid
 * shows a context-help popup.
 */
using System.ComponentModel;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using QUAMERA.HMES;

namespace QUAMERA.HMES.Settings;

internal partial class xUCSettingsShortcuts : XtraUserControl
{
	/// <summary>
	/// Disposed in Dispose when non-null. The two child controls sit in Controls, and the base
	/// Control disposal releases them.
	/// </summary>
	private IContainer components;

	/// <summary>
	/// Created in InitializeComponent and configured further by SheetInitialize.
	/// </summary>
	private PropertyGridControl propertyGridControlShortcuts;

	private PropertyDescriptionControl propertyDescriptionControlShortcuts;

	public xUCSettingsShortcuts()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Must run after construction, because it relies on both controls existing. Calling it again
	/// gives the grid a new but identical KeyboardShortcuts instance.
	/// </summary>
	public void SheetInitialize()
	{
		// NoSort stops the grid from sorting rows alphabetically by caption, so the rows follow
		// the order the property descriptors supply.
		this.propertyGridControlShortcuts.OptionsBehavior.PropertySort = PropertySort.NoSort;
		// Turns off resizing of the row header column by the user.
		this.propertyGridControlShortcuts.OptionsBehavior.ResizeRowHeaders = false;
		// Linking the panel to the grid makes it show the Description attribute of the focused
		// row. Without this link the panel has no grid to read from.
		this.propertyDescriptionControlShortcuts.PropertyGrid = this.propertyGridControlShortcuts;
		this.propertyDescriptionControlShortcuts.TabStop = false;
		// Each instance is stateless, so creating a new one per call costs nothing and shows the
		// same rows.
		KeyboardShortcuts selectedObject = new KeyboardShortcuts();
		this.propertyGridControlShortcuts.SelectedObject = selectedObject;
	}

	public void SheetSettingsSave()
	{
	}

	/// <summary>
	/// Builds the list as text. Each section is a heading line, an empty line, then "caption,
	/// value" lines, with an empty line before the next heading, for example "Menu", "", "File
	/// Menu, Alt+f". Nothing is read from KeyboardShortcuts, so values changed there must be
	/// changed here too. Captions differ slightly in case from the DisplayName attributes, such as
	/// "New File" here and "New file" there.
	/// </summary>
	public string GetShortcutsList()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendLine("Menu");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("File Menu, Alt+f");
		stringBuilder.AppendLine("Edit Menu, Alt+e");
		stringBuilder.AppendLine("Generate Menu, Alt+g");
		stringBuilder.AppendLine("Noisemap Menu, Alt+n");
		stringBuilder.AppendLine("Weightmap Menu, Alt+w");
		stringBuilder.AppendLine("Adjust Menu, Alt+a");
		stringBuilder.AppendLine("Filter Menu, Alt+i");
		stringBuilder.AppendLine("Modify Menu, Alt+m");
		stringBuilder.AppendLine("Transform Menu, Alt+t");
		stringBuilder.AppendLine("Geology Menu, Alt+y");
		stringBuilder.AppendLine("Erosion Menu, Alt+r");
		stringBuilder.AppendLine("Create Menu, Alt+c");
		stringBuilder.AppendLine("View Menu, Alt+v");
		stringBuilder.AppendLine("Tools Menu, Alt+l");
		stringBuilder.AppendLine("Help Menu, Alt+h");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("File");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("New File, Ctrl+n");
		stringBuilder.AppendLine("Open File, Ctrl+o");
		stringBuilder.AppendLine("Save File, Ctrl+s");
		stringBuilder.AppendLine("Save File As, Ctrl+a");
		stringBuilder.AppendLine("Close File, Ctrl+x");
		stringBuilder.AppendLine("Exit, Alt+F4");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Edit");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Undo, Ctrl+z");
		stringBuilder.AppendLine("Redo, Ctrl+y");
		stringBuilder.AppendLine("Repeat, F4");
		stringBuilder.AppendLine("Copy, Ctrl+c");
		stringBuilder.AppendLine("Paste, Ctrl+v");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("View");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Perspective View, p");
		stringBuilder.AppendLine("Top View, t");
		stringBuilder.AppendLine("Front View, f");
		stringBuilder.AppendLine("Back View, b");
		stringBuilder.AppendLine("Left View, l");
		stringBuilder.AppendLine("Right View, r");
		stringBuilder.AppendLine("LOD Type, F2");
		stringBuilder.AppendLine("Wire/Facet/Smooth, F3");
		stringBuilder.AppendLine("Backdrop toggle, Ctrl+b");
		stringBuilder.AppendLine("Bounding Boxes toggle, Ctrl+B");
		stringBuilder.AppendLine("Designer toggle, Ctrl+d");
		stringBuilder.AppendLine("Home Grid toggle, g or Ctrl+g");
		stringBuilder.AppendLine("Geometry toggle, Ctrl+G");
		stringBuilder.AppendLine("Lighting toggle, Ctrl+l");
		stringBuilder.AppendLine("Origin Axes toggle, Ctrl+O");
		stringBuilder.AppendLine("Planner toggle, Ctrl+p");
		stringBuilder.AppendLine("Terrain toggle, Ctrl+t");
		stringBuilder.AppendLine("Terrain Extents toggle, Ctrl+T");
		stringBuilder.AppendLine("Water toggle, Ctrl+w");
		stringBuilder.AppendLine("World Extents toggle, Ctrl+W");
		stringBuilder.AppendLine("Redraw Viewport, ~ or ` or F8");
		stringBuilder.AppendLine("Zoom Extents, z");
		stringBuilder.AppendLine("Statistics toggle, 7");
		stringBuilder.AppendLine("Scene Statistics toggle, 8");
		stringBuilder.AppendLine("Animation toggle, /");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Tools");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Save Screenshot, F9");
		stringBuilder.AppendLine("Save Custom Screenshot, Ctrl+F9");
		stringBuilder.AppendLine("");
		// Widgets has no matching property in KeyboardShortcuts, so these three lines appear only
		// in this text and not in the grid.
		stringBuilder.AppendLine("Widgets");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Select Translate Widget, Shift+T");
		stringBuilder.AppendLine("Select Rotate Widget, Shift+R");
		stringBuilder.AppendLine("Select Scale Widget, Shift+S");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Help");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Help, F1");
		stringBuilder.AppendLine("");
		// The heading here is "Camera", while the grid's category is "Camera keys".
		stringBuilder.AppendLine("Camera");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Home, Ctrl+Home");
		stringBuilder.AppendLine("Forward, Ctrl+UpArrow");
		stringBuilder.AppendLine("Backward, Ctrl+DownArrow");
		stringBuilder.AppendLine("Left, Ctrl+LeftArrow");
		stringBuilder.AppendLine("Right, Ctrl+RightArrow");
		stringBuilder.AppendLine("Up, Ctrl+PageUp");
		stringBuilder.AppendLine("Down, Ctrl+PageDown");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Orbit Camera");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Orbit, left button + x axis");
		stringBuilder.AppendLine("Pitch, left button + y axis");
		stringBuilder.AppendLine("Dolly, wheel");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Free Camera");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Pan, left button + x axis");
		stringBuilder.AppendLine("Dolly, left button + y axis or wheel");
		stringBuilder.AppendLine("FreeLook, right button + xy axes");
		stringBuilder.AppendLine("Truck, left+right button + x axis");
		stringBuilder.AppendLine("Pedestal, left+right button + y axis");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Ortho Camera");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Truck, left button + x axis");
		stringBuilder.AppendLine("Pedestal, left button + y axis");
		stringBuilder.AppendLine("Dolly, wheel");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Devices");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Noise Generator Preview, F5");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Terrain Stack");
		stringBuilder.AppendLine("");
		stringBuilder.AppendLine("Selection Navigation, Up Arrow");
		stringBuilder.AppendLine("Selection Navigation, Down Arrow");
		stringBuilder.AppendLine("Selection Navigation, PgUp");
		stringBuilder.AppendLine("Selection Navigation, PgDn");
		stringBuilder.AppendLine("Selection Navigation, Home");
		stringBuilder.AppendLine("Selection Navigation, End");
		stringBuilder.AppendLine("Item Enabled toggle, Space");
		stringBuilder.AppendLine("New Item, Ctrl+i");
		stringBuilder.AppendLine("Move Item Up, Ctrl+u");
		stringBuilder.AppendLine("Move Item Down, Ctrl+d");
		stringBuilder.AppendLine("Edit Device, Ctrl+e");
		stringBuilder.AppendLine("Edit Mask, Ctrl+m");
		stringBuilder.AppendLine("Delete Item, Del");
		stringBuilder.AppendLine("Duplicate Item, Ctrl+p");
		stringBuilder.AppendLine("Load Stack, Ctrl+l");
		stringBuilder.AppendLine("Build All, Ctrl+b or F5");
		stringBuilder.AppendLine("Build To Item, F2");
		stringBuilder.AppendLine("Build From Item, F3");
		stringBuilder.AppendLine("Build Item, F6");
		stringBuilder.AppendLine("Display Item Properties, Enter");
		// The result ends with the newline added by the last AppendLine.
		return stringBuilder.ToString();
	}

	/// <summary>
	/// WinForms raises HelpRequested when F1 is pressed while the grid has focus. The popup shows a
	/// resource string at the current mouse position, not at the focused row.
	/// </summary>
	private void propertyGridControlShortcuts_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.propertyGridControlShortcuts, Properties.Resources.zUCSettingsShortcuts_ContextHelp_Shortcuts, System.Windows.Forms.Cursor.Position);
	}

	/// <summary>
	/// Releases components only during explicit disposal, then lets the base class dispose the
	/// controls it holds.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Places the grid at (9,9) sized 422x421 and the panel below it. The grid's bottom is
	/// 9+421=430, and its 3-pixel bottom margin plus the panel's 3-pixel top margin give the
	/// panel's y of 436. The panel's bottom is 436+65=501, plus a 9-pixel margin, which fits the
	/// height of 510; the width is 9+422+9=440. BeginInit/EndInit and
	/// SuspendLayout/ResumeLayout(false) hold back the grid's setup and the layout until every
	/// control is added.
	/// </summary>
	private void InitializeComponent()
	{
		this.propertyGridControlShortcuts = new PropertyGridControl();
		this.propertyDescriptionControlShortcuts = new PropertyDescriptionControl();
		((ISupportInitialize)this.propertyGridControlShortcuts).BeginInit();
		base.SuspendLayout();
		this.propertyGridControlShortcuts.Location = new System.Drawing.Point(9, 9);
		this.propertyGridControlShortcuts.Margin = new System.Windows.Forms.Padding(9, 9, 9, 3);
		this.propertyGridControlShortcuts.Name = "propertyGridControlShortcuts";
		this.propertyGridControlShortcuts.Size = new System.Drawing.Size(422, 421);
		this.propertyGridControlShortcuts.TabIndex = 0;
		this.propertyGridControlShortcuts.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.propertyGridControlShortcuts_HelpRequested);
		this.propertyDescriptionControlShortcuts.Location = new System.Drawing.Point(9, 436);
		this.propertyDescriptionControlShortcuts.Margin = new System.Windows.Forms.Padding(9, 3, 9, 9);
		this.propertyDescriptionControlShortcuts.Name = "propertyDescriptionControlShortcuts";
		this.propertyDescriptionControlShortcuts.Size = new System.Drawing.Size(422, 65);
		this.propertyDescriptionControlShortcuts.TabIndex = 1;
		this.propertyDescriptionControlShortcuts.TabStop = false;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.propertyDescriptionControlShortcuts);
		base.Controls.Add(this.propertyGridControlShortcuts);
		base.Name = "XUCSettingsShortcuts";
		base.Size = new System.Drawing.Size(440, 510);
		((ISupportInitialize)this.propertyGridControlShortcuts).EndInit();
		base.ResumeLayout(false);
	}
}
