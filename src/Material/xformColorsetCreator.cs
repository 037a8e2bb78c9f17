/*
 * Edits a gradient colorset in a fixed-size dialog. The shared list holds item 0 as the start
 * segment and every later item as a node on a 1024-pixel panel, and Colorset.Create turns the list
 * into a color table that Paint samples once per pixel. The combo box copies a named colorset into
 * the list, and only the four custom sets unlock the editors, node dragging and Apply. Spin
 * editors, drags and buttons write into the list, rebuild the table and repaint, while
 * m_nDoBlockEvents keeps programmatic editor updates from being written back.
 */
namespace QUAMERA.HMES.Material;

using System.Collections.Generic;

using Folders = QUAMERA.HMES.Platform.Folders;

using QUAMERA.HMES.DevExpressx;

/// <summary>
/// Displays the gradient colors in the selected colorset.
/// </summary>
internal class xformColorsetCreator : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Holds the color table that Create builds from m_listColorset. Paint samples it, AddNode
	/// reads the color under a new node from it, and ShowNewGradientList reads the start and end
	/// colors from it.
	/// </summary>
	private Colorset m_cColorset = new Colorset();
	/// <summary>
	/// Static, so the edited list is shared by every instance of this form. Item 0 is the start
	/// segment and has no node. Item i (i ≥ 1) is a node drawn at NodeIndex; its left chip shows
	/// item i-1's To color and its right chip its own From color. Nodes are kept in ascending
	/// NodeIndex order, which the drag limits and the hit test rely on.
	/// </summary>
	private static System.Collections.Generic.List<Colorset.GradientItem> m_listColorset = new System.Collections.Generic.List<Colorset.GradientItem>();
	/// <summary>
	/// Static, so a list stored with Copy stays available to Paste in any later instance of this
	/// form while the process runs.
	/// </summary>
	private static System.Collections.Generic.List<Colorset.GradientItem> m_listClipboard = new System.Collections.Generic.List<Colorset.GradientItem>();

	/// <summary>
	/// Set while code assigns editor values or fills the combo box. Every ValueChanged and
	/// SelectedIndexChanged handler returns at once while it is true, so programmatic updates are
	/// not fed back into the list.
	/// </summary>
	private bool m_nDoBlockEvents;

	// Panel and node drawing constants.
	private const int PANEL_WIDTH = 1024;
	/// <summary>
	/// The panel's client area is 1024 by 65 pixels, which is the designer size of 1026 by 67 less
	/// the single border.
	/// </summary>
	private const int PANEL_HEIGHT = 65;
	/// <summary>
	/// Index values per pixel. 1024 pixels × 64 covers index 0 to 65535, the range
	/// spinEditStartIndex allows.
	/// </summary>
	private const int PANEL_SCALAR = 64;
	/// <summary>
	/// Largest number of items in m_listColorset, counting the start item, so at most 30 nodes.
	/// Paint also uses it as the height of the color strip.
	/// </summary>
	private const int MAXNODECOUNT = 31;
	/// <summary>
	/// Returned by NodeHitTest when a point lies on no node. It is distinct from NO_SELECTED_NODE
	/// because 0 is the start item's list index.
	/// </summary>
	private const int NO_NODE_HIT = -1;
	/// <summary>
	/// Top of a node's clickable zone. The zone runs down to y 57, which is this value plus
	/// NODE_HITTEST_HEIGHT.
	/// </summary>
	private const int NODE_HITTEST_Y = 40;
	/// <summary>
	/// Half-width of a node. The hit zone spans NodeIndex ± 6 (13 pixels), and DrawNode uses the
	/// same value for the stem, roof and box offsets.
	/// </summary>
	private const int NODE_HITTEST_WIDTH = 6;
	private const int NODE_HITTEST_HEIGHT = 17;

	// Index for the highlighted node.
	// A value of zero for m_iSelectedNode is considered the NO_SELECTED_NODE index and is not an index into m_listColorset
	private const int NO_SELECTED_NODE = 0;
	/// <summary>
	/// List index of the selected node, from 1 to Count-1, or NO_SELECTED_NODE. Handlers read item
	/// m_iSelectedNode - 1 for the node's left (To) color, which is why 0 cannot name a node.
	/// </summary>
	private int m_iSelectedNode;

	// Mouse events.
	private bool m_nCanDragNodes;
	/// <summary>
	/// True from a MouseDown on a node of a custom colorset until MouseUp. While it is true,
	/// MouseMove moves the selected node.
	/// </summary>
	private bool m_nIsMouseDragNodeMode;

	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
	private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
	private DevExpress.XtraEditors.LabelControl labelControlIndex;
	private DevExpress.XtraEditors.SpinEdit spinEditStartIndex;
	private DevExpress.XtraEditors.LabelControl labelControlStartRed;
	private DevExpress.XtraEditors.SpinEdit spinEditStartRed;
	private DevExpress.XtraEditors.LabelControl labelControlStartGreen;
	private DevExpress.XtraEditors.SpinEdit spinEditStartGreen;
	private DevExpress.XtraEditors.LabelControl labelControlStartBlue;
	private DevExpress.XtraEditors.SpinEdit spinEditStartBlue;
	private DevExpress.XtraEditors.LabelControl labelControlColorset;
	private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorset;
	/// <summary>
	/// The gradient preview and node strip; all drawing and mouse editing happen on this panel.
	/// </summary>
	private WinForms.Controls.DoublebufferPanel doublebufferPanelColorset;
	private DevExpress.XtraEditors.SpinEdit spinEditNodeToBlue;
	private DevExpress.XtraEditors.LabelControl labelControlNodeToBlue;
	private DevExpress.XtraEditors.SpinEdit spinEditNodeToGreen;
	private DevExpress.XtraEditors.LabelControl labelControlNodeToGreen;
	private DevExpress.XtraEditors.SpinEdit spinEditNodeToRed;
	private DevExpress.XtraEditors.LabelControl labelControlNodeToRed;
	private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
	private DevExpress.XtraEditors.SimpleButton simpleButtonNodeAdd;
	private DevExpress.XtraEditors.SpinEdit spinEditNodeFromBlue;
	private DevExpress.XtraEditors.LabelControl labelControlNodeFromBlue;
	private DevExpress.XtraEditors.SpinEdit spinEditNodeFromGreen;
	private DevExpress.XtraEditors.LabelControl labelControlNodeFromGreen;
	private DevExpress.XtraEditors.SpinEdit spinEditNodeFromRed;
	private DevExpress.XtraEditors.LabelControl labelControlNodeFromRed;
	private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
	private DevExpress.XtraEditors.SimpleButton simpleButtonNodeColorCopyToFrom;
	private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
	private DevExpress.XtraEditors.SimpleButton simpleButtonNodeDelete;
	private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
	private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
	private DevExpress.XtraEditors.GroupControl groupControlStart;
	private DevExpress.XtraEditors.GroupControl groupControlGradientNode;
	private DevExpress.XtraEditors.GroupControl groupControlEnd;
	private DevExpress.XtraEditors.SpinEdit spinEditEndRed;
	private DevExpress.XtraEditors.LabelControl labelControlEndRed;
	private DevExpress.XtraEditors.LabelControl labelControlEndGreen;
	private DevExpress.XtraEditors.SpinEdit spinEditEndGreen;
	private DevExpress.XtraEditors.LabelControl labelControlEndBlue;
	private DevExpress.XtraEditors.SpinEdit spinEditEndBlue;
	private DevExpress.XtraEditors.SimpleButton simpleButtonStartColorCopy;
	private DevExpress.XtraEditors.SimpleButton simpleButtonEndColorCopy;
	private DevExpress.XtraEditors.LabelControl labelControlMouseXValue;
	private DevExpress.XtraEditors.LabelControl labelControlMouseX;
	private DevExpress.XtraEditors.LabelControl labelControlNodeCountValue;
	private DevExpress.XtraEditors.LabelControl labelControlNodeCount;
	private DevExpress.XtraEditors.SimpleButton simpleButtonNodeColorCopyFromTo;

	/// <summary>
	/// Builds the controls first, then configures them. The colorset list itself is filled later,
	/// in Load.
	/// </summary>
	public xformColorsetCreator()
	{
		this.InitializeComponent();
		this.InitializeFormContent();
	}

	/// <summary>
	/// Runs with events blocked. Filling the combo box and setting spin ranges can raise
	/// SelectedIndexChanged or ValueChanged, and the handlers would otherwise run against the still
	/// empty list.
	/// </summary>
	private void InitializeFormContent()
	{
		// The AppStarting cursor stays until the Shown handler restores the default.
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

		m_nDoBlockEvents = true;

		XtraFormx.SetFixedDialogHelpProperties(this);

		ComboBoxEditx.DisableTextEditor(comboBoxEditColorset);
		ComboBoxEditx.AddRange(comboBoxEditColorset, Colorset.NameList);

		SpinEditx.MaskNumericDecimal(spinEditStartIndex);
		// The index editor covers the full table range, 0 to 65535, which is PANEL_WIDTH ×
		// PANEL_SCALAR - 1.
		SpinEditx.MinimumMaximum(spinEditStartIndex, 0, 65535);

		SpinEditx.MaskNumericDecimal(spinEditStartRed);
		SpinEditx.MaskNumericDecimal(spinEditStartGreen);
		SpinEditx.MaskNumericDecimal(spinEditStartBlue);

		SpinEditx.MaskNumericDecimal(spinEditNodeToRed);
		SpinEditx.MaskNumericDecimal(spinEditNodeToGreen);
		SpinEditx.MaskNumericDecimal(spinEditNodeToBlue);

		SpinEditx.MaskNumericDecimal(spinEditNodeFromRed);
		SpinEditx.MaskNumericDecimal(spinEditNodeFromGreen);
		SpinEditx.MaskNumericDecimal(spinEditNodeFromBlue);

		SpinEditx.MaskNumericDecimal(spinEditEndRed);
		SpinEditx.MaskNumericDecimal(spinEditEndGreen);
		SpinEditx.MaskNumericDecimal(spinEditEndBlue);

		// Color channels are bytes. The handlers cast the editor values with (byte), so these
		// limits keep the casts in range.
		SpinEditx.MinimumMaximum(spinEditStartRed, 0, 255);
		SpinEditx.MinimumMaximum(spinEditStartGreen, 0, 255);
		SpinEditx.MinimumMaximum(spinEditStartBlue, 0, 255);

		SpinEditx.MinimumMaximum(spinEditNodeToRed, 0, 255);
		SpinEditx.MinimumMaximum(spinEditNodeToGreen, 0, 255);
		SpinEditx.MinimumMaximum(spinEditNodeToBlue, 0, 255);

		SpinEditx.MinimumMaximum(spinEditNodeFromRed, 0, 255);
		SpinEditx.MinimumMaximum(spinEditNodeFromGreen, 0, 255);
		SpinEditx.MinimumMaximum(spinEditNodeFromBlue, 0, 255);

		SpinEditx.MinimumMaximum(spinEditEndRed, 0, 255);
		SpinEditx.MinimumMaximum(spinEditEndGreen, 0, 255);
		SpinEditx.MinimumMaximum(spinEditEndBlue, 0, 255);

		// Unblocked before Load, so the selection made there reaches
		// comboBoxEditColorset_SelectedIndexChanged.
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Create an initial Colorset.
	/// </summary>
	private void xformColorsetCreator_Load(object sender, System.EventArgs e)
	{
		// Clears the list and selection before the combo selection below loads the first named
		// colorset into it.
		this.NewForm();

		// Selects the 1st item in the choose_colorset_combobox, which in turn draws a color gradient onto the colorset_panel.
		ComboBoxEditx.SelectIndexZero(this.comboBoxEditColorset);
	}

	/// <summary>
	/// Restore the default cursor.
	/// </summary>
	private void xformColorsetCreator_Shown(object sender, System.EventArgs e)
	{
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
	}

	/// <summary>
	/// Updates the selected colorset based on list values
	/// </summary>
	private void simpleButtonApply_Click(object sender, System.EventArgs e)
	{
		// Stores the list in the custom colorset chosen in the combo box and writes it to that
		// set's file in the private data folder. Other selections fall through the switch and
		// change nothing; the button is disabled for them in any case.
		string sPrivateDataFolder = Folders.PrivateDataFolder();
		switch ((Colorset.EName)comboBoxEditColorset.SelectedIndex)
		{
			case Colorset.EName.Custom1:
				// The current list is passed first, as in Copy, so Custom1Colorset receives the
				// edited items. The file is then written from the same list.
				m_cColorset.CopyGradientList(m_listColorset, Colorset.Custom1Colorset);
				m_cColorset.SaveFile(sPrivateDataFolder + Properties.Resources.zMaterial_Colorset_Filename_Custom1, m_listColorset);
				break;

			case Colorset.EName.Custom2:
				m_cColorset.CopyGradientList(m_listColorset, Colorset.Custom2Colorset);
				m_cColorset.SaveFile(sPrivateDataFolder + Properties.Resources.zMaterial_Colorset_Filename_Custom2, m_listColorset);
				break;

			case Colorset.EName.Custom3:
				m_cColorset.CopyGradientList(m_listColorset, Colorset.Custom3Colorset);
				m_cColorset.SaveFile(sPrivateDataFolder + Properties.Resources.zMaterial_Colorset_Filename_Custom3, m_listColorset);
				break;

			case Colorset.EName.Custom4:
				m_cColorset.CopyGradientList(m_listColorset, Colorset.Custom4Colorset);
				m_cColorset.SaveFile(sPrivateDataFolder + Properties.Resources.zMaterial_Colorset_Filename_Custom4, m_listColorset);
				break;
		}
	}

	/// <summary>
	/// Resets the gradient list to default and updates the panel
	/// </summary>
	private void simpleButtonNew_Click(object sender, System.EventArgs e)
	{
		// NewForm empties the list. One start item is then added, running from black at index 0 to
		// white, so the new colorset is a plain gradient with no nodes.
		this.NewForm();

		m_listColorset.Add(new Colorset.GradientItem
		{
			StartIndex = 0,
			FromRed = 0, FromGreen = 0, FromBlue = 0,
			ToRed = 255, ToGreen = 255, ToBlue = 255
		});
		ShowNewGradientList();
	}

	/// <summary>
	/// Copies the current gradient settings to memory.
	/// </summary>
	private void simpleButtonCopy_Click(object sender, System.EventArgs e)
	{
		// Passes the edited list and the clipboard list in the opposite order to Paste, so the
		// clipboard receives the current items. Nothing on screen changes.
		m_cColorset.CopyGradientList(m_listColorset, m_listClipboard);
	}

	/// <summary>
	/// Paste the copied gradient setting from memory to the current dialog box.
	/// </summary>
	private void simpleButtonPaste_Click(object sender, System.EventArgs e)
	{
		// Clears the list before the clipboard items are brought in. ShowNewGradientList then
		// rebuilds the table, fills the editors and recomputes the node positions.
		this.NewForm();

		m_cColorset.CopyGradientList(m_listClipboard, m_listColorset);
		this.ShowNewGradientList();
	}

	/// <summary>
	/// Opens a dgs (color range) file, displays the colors onto the panel and assigns the gradient color values to the associated editors.
	/// </summary>
	private void simpleButtonOpen_Click(object sender, System.EventArgs e)
	{
		// Clears the current list and selection before LoadFile fills the list. The table, editors
		// and node positions are then rebuilt from it.
		this.NewForm();

		m_cColorset.LoadFile(m_listColorset);
		this.ShowNewGradientList();
	}

	private void simpleButtonSave_Click(object sender, System.EventArgs e)
	{
		// Writes the current list through the overload that takes no path. The selection and the
		// panel are left untouched.
		m_cColorset.SaveFile(m_listColorset);
	}

	/// <summary>
	///  Close the current dialog box
	/// </summary>
	private void simpleButtonClose_Click(object sender, System.EventArgs e)
	{
		// Returns OK whether or not Apply was used; Apply is what stores the edits in a custom
		// colorset.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.Close();
	}

	private void simpleButtonNodeAdd_Click(object sender, System.EventArgs e)
	{
		// xformAddNode returns an index value in dlgNodeIndex. Dividing by PANEL_SCALAR turns it
		// into the panel pixel AddNode expects, e.g. 5000 / 64 = 78.
		using (xformAddNode dlg = new xformAddNode())
		{
			dlg.ShowDialog();
			if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.AddNode(dlg.dlgNodeIndex / PANEL_SCALAR);
			}
		}
	}

	/// <summary>
	/// Deletes the currently selected node if not the start node.
	/// </summary>
	private void simpleButtonNodeDelete_Click(object sender, System.EventArgs e)
	{
		// The start item at index 0 has no node and cannot be deleted. Without a selection there
		// is nothing to remove.
		if (m_iSelectedNode == NO_SELECTED_NODE)
		{
			return;
		}

		// Before the node is removed, its own To color becomes the end color of the previous
		// segment. The merged segment then runs from the previous item's From to the deleted
		// node's To. Example: start From black To red, node From green To blue; after deletion the
		// start item runs black to blue.
		m_listColorset[m_iSelectedNode - 1].ToRed = m_listColorset[m_iSelectedNode].ToRed;
		m_listColorset[m_iSelectedNode - 1].ToGreen = m_listColorset[m_iSelectedNode].ToGreen;
		m_listColorset[m_iSelectedNode - 1].ToBlue = m_listColorset[m_iSelectedNode].ToBlue;

		m_listColorset.RemoveAt(m_iSelectedNode);

		// Rebuilds the table and clears the selection, since the old index would now point at the
		// following node or past the end.
		m_cColorset.Create(m_listColorset);

		m_iSelectedNode = NO_SELECTED_NODE;

		this.ClearNodeProperties();
		// Count - 1 because item 0 is the start segment, not a node.
		this.labelControlNodeCountValue.Text = System.Convert.ToString(m_listColorset.Count - 1);
		this.doublebufferPanelColorset.Refresh();
	}

	private void simpleButtonStartColorCopy_Click(object sender, System.EventArgs e)
	{
		// With only the start item there is no node to copy into. The assignments raise the node
		// To handlers, which write the values into the selected node's left segment when a node is
		// selected.
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		this.spinEditNodeToRed.Value = this.spinEditStartRed.Value;
		this.spinEditNodeToGreen.Value = this.spinEditStartGreen.Value;
		this.spinEditNodeToBlue.Value = this.spinEditStartBlue.Value;
	}

	private void simpleButtonNodeColorCopyToFrom_Click(object sender, System.EventArgs e)
	{
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		// Copies the node's left (To) color into its right (From) editors. The From handlers then
		// store it on the selected node, so both sides of the node show the same color.
		this.spinEditNodeFromRed.Value = this.spinEditNodeToRed.Value;
		this.spinEditNodeFromGreen.Value = this.spinEditNodeToGreen.Value;
		this.spinEditNodeFromBlue.Value = this.spinEditNodeToBlue.Value;
	}

	private void simpleButtonNodeColorCopyFromTo_Click(object sender, System.EventArgs e)
	{
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		// The reverse of the button above. The node's right (From) color goes into the To editors,
		// and the To handlers store it on the previous item.
		this.spinEditNodeToRed.Value = this.spinEditNodeFromRed.Value;
		this.spinEditNodeToGreen.Value = this.spinEditNodeFromGreen.Value;
		this.spinEditNodeToBlue.Value = this.spinEditNodeFromBlue.Value;
	}

	private void simpleButtonEndColorCopy_Click(object sender, System.EventArgs e)
	{
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		// Copies the end color into the selected node's From editors. The resulting ValueChanged
		// events store it on the node.
		this.spinEditNodeFromRed.Value = this.spinEditEndRed.Value;
		this.spinEditNodeFromGreen.Value = this.spinEditEndGreen.Value;
		this.spinEditNodeFromBlue.Value = this.spinEditEndBlue.Value;
	}

	/// <summary>
	/// Runs if the user selects a specific item (colorset) from the colorset combobox list.
	/// </summary>
	private void comboBoxEditColorset_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Blocked while InitializeFormContent fills the combo box, so this first runs for the
		// selection made in Load.
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		this.NewForm();

		// Lock the node drawing for the colorset_panel when user picks a colorset that is not one of the custom colorsets.
		Colorset.EName eName = (Colorset.EName)this.comboBoxEditColorset.SelectedIndex;
		if (!(eName is Colorset.EName.Custom1 || eName is Colorset.EName.Custom2 || eName is Colorset.EName.Custom3 || eName is Colorset.EName.Custom4))
		{
			// Named, non-custom colorsets are view-only. Dragging, the editing buttons and all
			// editors are disabled, while Copy, Save and Close stay usable.
			m_nCanDragNodes = false;

			this.simpleButtonApply.Enabled = false;
			this.simpleButtonNew.Enabled = false;
			this.simpleButtonPaste.Enabled = false;
			this.simpleButtonOpen.Enabled = false;
			this.simpleButtonNodeAdd.Enabled = false;
			this.simpleButtonNodeDelete.Enabled = false;
			this.simpleButtonStartColorCopy.Enabled = false;
			this.simpleButtonNodeColorCopyToFrom.Enabled = false;
			this.simpleButtonNodeColorCopyFromTo.Enabled = false;
			this.simpleButtonEndColorCopy.Enabled = false;

			spinEditStartRed.ReadOnly = true;
			spinEditStartGreen.ReadOnly = true;
			spinEditStartBlue.ReadOnly = true;

			spinEditStartIndex.ReadOnly = true;
			spinEditNodeToRed.ReadOnly = true;
			spinEditNodeToGreen.ReadOnly = true;
			spinEditNodeToBlue.ReadOnly = true;
			spinEditNodeFromRed.ReadOnly = true;
			spinEditNodeFromGreen.ReadOnly = true;
			spinEditNodeFromBlue.ReadOnly = true;

			spinEditEndRed.ReadOnly = true;
			spinEditEndGreen.ReadOnly = true;
			spinEditEndBlue.ReadOnly = true;
		}
		else
		{
			// Custom colorsets re-enable everything the other branch disables.
			m_nCanDragNodes = true;

			this.simpleButtonApply.Enabled = true;
			this.simpleButtonNew.Enabled = true;
			this.simpleButtonPaste.Enabled = true;
			this.simpleButtonOpen.Enabled = true;
			this.simpleButtonNodeAdd.Enabled = true;
			this.simpleButtonNodeDelete.Enabled = true;
			this.simpleButtonStartColorCopy.Enabled = true;
			this.simpleButtonNodeColorCopyToFrom.Enabled = true;
			this.simpleButtonNodeColorCopyFromTo.Enabled = true;
			this.simpleButtonEndColorCopy.Enabled = true;

			spinEditStartRed.ReadOnly = false;
			spinEditStartGreen.ReadOnly = false;
			spinEditStartBlue.ReadOnly = false;

			spinEditStartIndex.ReadOnly = false;
			spinEditNodeToRed.ReadOnly = false;
			spinEditNodeToGreen.ReadOnly = false;
			spinEditNodeToBlue.ReadOnly = false;
			spinEditNodeFromRed.ReadOnly = false;
			spinEditNodeFromGreen.ReadOnly = false;
			spinEditNodeFromBlue.ReadOnly = false;

			spinEditEndRed.ReadOnly = false;
			spinEditEndGreen.ReadOnly = false;
			spinEditEndBlue.ReadOnly = false;
		}

		// Loads the chosen colorset's items into the list that NewForm cleared.
		// ShowNewGradientList then builds the table, fills the start and end editors and derives
		// each NodeIndex from StartIndex.
		m_cColorset.CopyGradientList((Colorset.EName)this.comboBoxEditColorset.SelectedIndex, m_listColorset);

		this.ShowNewGradientList();
	}

	/// <summary>
	///  Choose the red value for the first color of the colorset via the spin editor.
	/// </summary>
	private void spinEditStartRed_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		// The start color is item 0's From color. The whole table is rebuilt from the list before
		// the repaint so the preview shows the change.
		m_listColorset[0].FromRed = (byte)this.spinEditStartRed.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Choose the green value for the first color of the colorset via the spin editor.
	/// </summary>
	private void spinEditStartGreen_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		m_listColorset[0].FromGreen = (byte)this.spinEditStartGreen.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Choose the blue value for the first color of the colorset via the spin editor.
	/// </summary>
	private void spinEditStartBlue_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		m_listColorset[0].FromBlue = (byte)this.spinEditStartBlue.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Choose the index value for the selected node of the colorset via the spin editor.
	/// </summary>
	private void spinEditStartIndex_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		// If there are no nodes or no node is selected, exit the event.
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		if (m_iSelectedNode == NO_SELECTED_NODE)
		{
			return;
		}

		// NodeIndex is the pixel position of the node on the panel and StartIndex is its position
		// on the color index range. Integer division truncates, so with index 1000 the node is
		// drawn at 1000 / 64 = 15. This edit does not re-sort the list, so an index that would
		// place the node on or past one of its neighbours is refused, as in dragging.
		int iNodePos = (int)this.spinEditStartIndex.Value / PANEL_SCALAR;
		// Uses the same bounds as dragging. The first node may go no lower than pixel 1 and the
		// last no higher than 1023; any other node stays strictly between its neighbours. With
		// neighbours at 100 and 200, index 12800 (pixel 200) is refused and 12799 (pixel 199) is
		// accepted.
		int iStartNodePos = (m_iSelectedNode == 1) ? 1 : m_listColorset[m_iSelectedNode - 1].NodeIndex + 1;
		int iEndNodePos = (m_iSelectedNode == m_listColorset.Count - 1) ? PANEL_WIDTH - 1 : m_listColorset[m_iSelectedNode + 1].NodeIndex - 1;
		if (iNodePos < iStartNodePos || iNodePos > iEndNodePos)
		{
			// On refusal the editor is reset from the node's stored StartIndex, with events
			// blocked by ShowNodeProperties.
			this.ShowNodeProperties();
			return;
		}

		// Both values are stored. StartIndex keeps the exact index for the table, and NodeIndex
		// keeps the truncated pixel for drawing and hit testing.
		m_listColorset[m_iSelectedNode].StartIndex = (int)this.spinEditStartIndex.Value;
		m_listColorset[m_iSelectedNode].NodeIndex = (int)this.spinEditStartIndex.Value / PANEL_SCALAR;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Adjust/choose the red value of the gradient node via the spin editor.
	/// </summary>
	private void spinEditNodeToRed_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		// If there are no nodes or no node is selected, exit the event.
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		if (m_iSelectedNode == NO_SELECTED_NODE)
		{
			return;
		}

		// A node's To editors belong to the previous item, whose segment ends at this node. This
		// changes the node's left chip and the gradient leading into it.
		m_listColorset[m_iSelectedNode - 1].ToRed = (byte)this.spinEditNodeToRed.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Adjust/choose the green value of the gradient node via the spin editor.
	/// </summary>
	private void spinEditNodeToGreen_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}


		// If there are no nodes or no node is selected, exit the event.
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		if (m_iSelectedNode == NO_SELECTED_NODE)
		{
			return;
		}

		// Same as the red handler, for the green channel of the segment ending at this node.
		m_listColorset[m_iSelectedNode - 1].ToGreen = (byte)this.spinEditNodeToGreen.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Adjust/choose the blue value of the gradient node via the spin editor.
	/// </summary>
	private void spinEditNodeToBlue_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		// If there are no nodes or no node is selected, exit the event.
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		if (m_iSelectedNode == NO_SELECTED_NODE)
		{
			return;
		}

		// Same as the red handler, for the blue channel of the segment ending at this node.
		m_listColorset[m_iSelectedNode - 1].ToBlue = (byte)this.spinEditNodeToBlue.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Adjust/choose the red value of the gradient node via the spin editor.
	/// </summary>
	private void spinEditNodeFromRed_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		// If there are no nodes or no node is selected, exit the event.
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		if (m_iSelectedNode == NO_SELECTED_NODE)
		{
			return;
		}

		// The From editors belong to the node's own item, whose segment starts here. This changes
		// the right chip and the gradient leaving the node.
		m_listColorset[m_iSelectedNode].FromRed = (byte)this.spinEditNodeFromRed.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Adjust/choose the green value of the gradient node via the spin editor.
	/// </summary>
	private void spinEditNodeFromGreen_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		// If there are no nodes or no node is selected, exit the event.
		if (m_listColorset.Count <= 1)
		{
			return;
		}
		if (m_iSelectedNode == NO_SELECTED_NODE)
		{
			return;
		}

		// Same as the red handler, for the green channel of the segment starting at this node.
		m_listColorset[m_iSelectedNode].FromGreen = (byte)this.spinEditNodeFromGreen.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Adjust/choose the blue value of the gradient node via the spin editor.
	/// </summary>
	private void spinEditNodeFromBlue_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		// If there are no nodes or no node is selected, exit the event.
		if (m_listColorset.Count <= 1)
		{
			return;
		}

		if (m_iSelectedNode == NO_SELECTED_NODE)
		{
			return;
		}

		m_listColorset[m_iSelectedNode].FromBlue = (byte)this.spinEditNodeFromBlue.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Choose the red value of the last color in the colorset via the spin editor.
	/// </summary>
	private void spinEditEndRed_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		// The end color is the last item's To color. With no nodes that is item 0 itself, the same
		// item the start editors change.
		m_listColorset[m_listColorset.Count - 1].ToRed = (byte)this.spinEditEndRed.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Choose the green value of the last color in the colorset via the spin editor.
	/// </summary>
	private void spinEditEndGreen_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		m_listColorset[m_listColorset.Count - 1].ToGreen = (byte)this.spinEditEndGreen.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	///  Choose the blue value of the last color in the colorset via the spin editor.
	/// </summary>
	private void spinEditEndBlue_ValueChanged(object sender, System.EventArgs e)
	{
		if (m_nDoBlockEvents == true)
		{
			return;
		}

		m_listColorset[m_listColorset.Count - 1].ToBlue = (byte)this.spinEditEndBlue.Value;
		m_cColorset.Create(m_listColorset);

		this.doublebufferPanelColorset.Refresh();
	}

	private void doublebufferPanelColorset_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// If the selected Colorset is not one of the custom colorsets, exit the event without changing the drawing mode.

		Colorset.EName eName = (Colorset.EName)comboBoxEditColorset.SelectedIndex;
		if (!(eName is Colorset.EName.Custom1 || eName is Colorset.EName.Custom2 || eName is Colorset.EName.Custom3 || eName is Colorset.EName.Custom4))
		{
			return;
		}

		// Hit test the mouse down on all gradient markers in the panel.
		// If a gradient marker IS selected, highlight the selected marker(s) and allow the user to drag the highlighted marker.
		int iNodeIndex = NodeHitTest(e.X, e.Y);
		if (iNodeIndex == NO_NODE_HIT)
		{
			m_iSelectedNode = NO_SELECTED_NODE;
			// A click away from every node drops the selection and zeroes the node editors.
			this.ClearNodeProperties();
		}
		else
		{
			m_iSelectedNode = iNodeIndex;
			this.ShowNodeProperties();

			// If node dragging is allowed, lock the panel into gradient node dragging mode.
			if (m_nCanDragNodes == true)
			{
				// m_nCanDragNodes matches the custom check above, so a hit on a custom colorset
				// starts a drag that lasts until MouseUp.
				m_nIsMouseDragNodeMode = true;
			}
		}

		this.doublebufferPanelColorset.Refresh();
	}

	private void doublebufferPanelColorset_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// e.X is already a panel pixel, unlike the dialog value in simpleButtonNodeAdd_Click.
		this.AddNode(e.X);
	}

	private void doublebufferPanelColorset_MouseLeave(object sender, System.EventArgs e)
	{
		// Shows no position once the mouse leaves the panel.
		this.labelControlMouseXValue.Text = "-";
	}

	private void doublebufferPanelColorset_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Shows the index under the mouse, e.g. pixel 100 shows 6400. This runs for every
		// colorset, before the custom check.
		this.labelControlMouseXValue.Text = System.Convert.ToString((int)(e.X * PANEL_SCALAR));

		// If the selected Colorset is not one of the custom colorsets, exit the event without changing the drawing mode.

		Colorset.EName eName = (Colorset.EName)comboBoxEditColorset.SelectedIndex;
		if (!(eName is Colorset.EName.Custom1 || eName is Colorset.EName.Custom2 || eName is Colorset.EName.Custom3 || eName is Colorset.EName.Custom4))
		{
			return;
		}

		// Blocks events because setting spinEditStartIndex below would otherwise run its handler,
		// which repeats the bound check and rewrites the node.
		m_nDoBlockEvents = true;

		// If a node IS NOT currently at the mouse X/Y position, then change the mouse cursor to a default pointer.
		// If a node IS currently at the mouse X/Y position, then change the mouse cursor to an adjustment cursor to indicate that the node is draggable.
		if (NodeHitTest(e.X, e.Y) == NO_NODE_HIT)
		{
			this.doublebufferPanelColorset.Cursor = System.Windows.Forms.Cursors.Default;
		}
		else
		{
			this.doublebufferPanelColorset.Cursor = System.Windows.Forms.Cursors.VSplit;
		}

		// If a node IS selected, then allow the mouse to drag the highlighted node along the x plane but only restricted to the previous/next minus/plus 1 node x positions.
		if (m_nIsMouseDragNodeMode == true)
		{
			// If the selected node is the "start" node(#1), the lower limit is 1,
			// otherwise the PREVIOUS node(-1) x position + 1.
			int iStartNodePos;
			if (m_iSelectedNode == 1)
			{
				iStartNodePos = 1;
			}
			else
			{
				iStartNodePos = m_listColorset[m_iSelectedNode - 1].NodeIndex + 1;
			}

			// If the selected node is the "end" node, the upper limit will be defined by the x size of the panel, else the NEXT node x position - 1.
			int iEndNodePos;
			if (m_iSelectedNode == m_listColorset.Count - 1)
			{
				iEndNodePos = PANEL_WIDTH - 1;
			}
			else
			{
				iEndNodePos = m_listColorset[m_iSelectedNode + 1].NodeIndex - 1;
			}

			// Store the new NodeIndex value for the node being changed and draw the new colorset and nodes.
			if (e.X >= iStartNodePos && e.X <= iEndNodePos)
			{
				// Stores the pixel and the index together, the index as pixel × 64, e.g. x 150
				// gives 9600. Positions outside the limits are ignored, so the node stays at its
				// last allowed pixel and never passes a neighbour, which keeps the list sorted.
				m_listColorset[m_iSelectedNode].NodeIndex = e.X;
				m_listColorset[m_iSelectedNode].StartIndex = e.X * PANEL_SCALAR;

				m_cColorset.Create(m_listColorset);
				// Keeps the index editor in step with the drag while events are blocked.
				this.spinEditStartIndex.Value = m_listColorset[m_iSelectedNode].StartIndex;

				this.doublebufferPanelColorset.Refresh();
			}
		}

		m_nDoBlockEvents = false;
	}

	private void doublebufferPanelColorset_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Ends any drag; the selection and its editors stay as they are.
		m_nIsMouseDragNodeMode = false;
	}

	/// <summary>
	/// Draw the gradient markers and color preview.
	/// The panel is 1024 pixels wide and each pixel on the X axis covers PANEL_SCALAR index values of the 64K color range.
	/// </summary>
	private void doublebufferPanelColorset_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		// MAXNODECOUNT doubles as the color strip height. The strip covers rows 0 to 31, the
		// divider sits at row 32 and the gray node area starts at row 33.
		int iMaxNodeCount = MAXNODECOUNT;
		int iBuddyPanelY = 32;

		// Draw the divider line across the panel.
		using (System.Drawing.Pen graypen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(192, 192, 192)))
		{
			// Each pass draws the divider from x 0 to iPanelFrameLine, so after the last pass it
			// spans the whole width.
			for (int iPanelFrameLine = 0; iPanelFrameLine < PANEL_WIDTH; iPanelFrameLine++)
			{
				e.Graphics.DrawLine(graypen, 0, iBuddyPanelY, iPanelFrameLine, iBuddyPanelY);
			}
		}

		// Creates a colorset preview on the top part of the color panel.
		// The preview color is taken from the current colorset at each index step.
		int iPanelX = 0;
		int iScalar = PANEL_SCALAR; // 64

		using (System.Drawing.Pen colorpen = new System.Drawing.Pen(System.Drawing.Color.Black))
		{
			// Draws one vertical line per pixel, colored from the table entry at pixel × 64. Pixel
			// 0 reads index 0 and pixel 1023 reads 65472.
			for (int iColorStripX = 0; iColorStripX < PANEL_WIDTH; iColorStripX++)
			{
				colorpen.Color = m_cColorset.Color(iPanelX);
				e.Graphics.DrawLine(colorpen, iColorStripX, 0, iColorStripX, iMaxNodeCount);
				iPanelX += iScalar;
			}
		}

		// Fills the lower part of the panel with gray.
		System.Drawing.SolidBrush graybrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(127, 127, 127));
		// Fills gray from row 33, 32 rows high, to the bottom of the panel; nodes are drawn over
		// it.
		e.Graphics.FillRectangle(graybrush, 0, iBuddyPanelY + 1, PANEL_WIDTH, iMaxNodeCount + 1);

		// Create the markers(headstocks) for the colorset_panel.
		// The x position for the marker is taken from the node index.
		bool nSelected = false;

		// Draw the nodes of the colorset gradient list.
		if (m_listColorset.Count >= 2)
		{
			// Starts at 1 because item 0 has no node. Each node's left chip shows the previous
			// item's To color and its right chip its own From color; the selected node gets the
			// orange outline.
			for (int iNodeCount = 1; iNodeCount < m_listColorset.Count; iNodeCount++)
			{
				nSelected = (iNodeCount == m_iSelectedNode ? true : false);
				DrawNode(
					m_listColorset[iNodeCount].NodeIndex, // Screen location
					System.Drawing.Color.FromArgb(m_listColorset[iNodeCount - 1].ToRed, m_listColorset[iNodeCount - 1].ToGreen, m_listColorset[iNodeCount - 1].ToBlue), // Left chip color in node
					System.Drawing.Color.FromArgb(m_listColorset[iNodeCount].FromRed, m_listColorset[iNodeCount].FromGreen, m_listColorset[iNodeCount].FromBlue), // Right chip color
					nSelected, // Node selected
					e.Graphics);
			}
		}
	}

	private void simpleButtonClose_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		// Each HelpRequested handler shows its control's help text from the resources as a popup
		// at the cursor.
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonClose, Properties.Resources.zForm_ContextHelp_ButtonClose, System.Windows.Forms.Cursor.Position);
	}

	private void comboBoxEditColorset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.comboBoxEditColorset, Properties.Resources.zFormColorsetCreator_ContextHelp_Colorset, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonApply_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonApply, Properties.Resources.zFormColorsetCreator_ContextHelp_Update, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonNew_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonNew, Properties.Resources.zFormColorsetCreator_ContextHelp_New, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonCopy_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonCopy, Properties.Resources.zFormColorsetCreator_ContextHelp_Copy, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonPaste_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonPaste, Properties.Resources.zFormColorsetCreator_ContextHelp_Paste, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonOpen_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonOpen, Properties.Resources.zFormColorsetCreator_ContextHelp_Open, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonSave_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonSave, Properties.Resources.zFormColorsetCreator_ContextHelp_Save, System.Windows.Forms.Cursor.Position);
	}

	private void doublebufferPanelColorset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.doublebufferPanelColorset, Properties.Resources.zFormColorsetCreator_ContextHelp_Panel, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditStartRed_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditStartRed, Properties.Resources.zFormColorsetCreator_ContextHelp_StartRed, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditStartGreen_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditStartGreen, Properties.Resources.zFormColorsetCreator_ContextHelp_StartGreen, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditStartBlue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditStartBlue, Properties.Resources.zFormColorsetCreator_ContextHelp_StartBlue, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonStartColorCopy_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonStartColorCopy, Properties.Resources.zFormColorsetCreator_ContextHelp_ColorCopyStart, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonNodeAdd_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonNodeAdd, Properties.Resources.zFormColorsetCreator_ContextHelp_NodeAdd, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonNodeDelete_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonNodeDelete, Properties.Resources.zFormColorsetCreator_ContextHelp_NodeDelete, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditStartIndex_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditStartIndex, Properties.Resources.zFormColorsetCreator_ContextHelp_StartIndex, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditNodeToRed_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditNodeToRed, Properties.Resources.zFormColorsetCreator_ContextHelp_ToRed, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditNodeToGreen_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditNodeToGreen, Properties.Resources.zFormColorsetCreator_ContextHelp_ToGreen, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditNodeToBlue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditNodeToBlue, Properties.Resources.zFormColorsetCreator_ContextHelp_ToBlue, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditNodeFromRed_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditNodeFromRed, Properties.Resources.zFormColorsetCreator_ContextHelp_FromRed, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditNodeFromGreen_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditNodeFromGreen, Properties.Resources.zFormColorsetCreator_ContextHelp_FromGreen, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditNodeFromBlue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditNodeFromBlue, Properties.Resources.zFormColorsetCreator_ContextHelp_FromBlue, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonNodeColorCopyToFrom_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonNodeColorCopyToFrom, Properties.Resources.zFormColorsetCreator_ContextHelp_ColorCopyToFrom, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonNodeColorCopyFromTo_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonNodeColorCopyFromTo, Properties.Resources.zFormColorsetCreator_ContextHelp_ColorCopyFromTo, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditEndRed_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditEndRed, Properties.Resources.zFormColorsetCreator_ContextHelp_EndRed, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditEndGreen_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditEndGreen, Properties.Resources.zFormColorsetCreator_ContextHelp_EndGreen, System.Windows.Forms.Cursor.Position);
	}

	private void spinEditEndBlue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.spinEditEndBlue, Properties.Resources.zFormColorsetCreator_ContextHelp_EndBlue, System.Windows.Forms.Cursor.Position);
	}

	private void simpleButtonEndColorCopy_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
	{
		System.Windows.Forms.Help.ShowPopup(this.simpleButtonEndColorCopy, Properties.Resources.zFormColorsetCreator_ContextHelp_ColorCopyEnd, System.Windows.Forms.Cursor.Position);
	}

	/// <summary>
	/// Takes a panel pixel, not an index.
	/// </summary>
	private void AddNode(int iNodeIndex)
	{
		// Exit without adding a node if the selected Colorset is not one of the custom colorsets.
		Colorset.EName eName = (Colorset.EName)comboBoxEditColorset.SelectedIndex;
		if (!(eName is Colorset.EName.Custom1 || eName is Colorset.EName.Custom2 || eName is Colorset.EName.Custom3 || eName is Colorset.EName.Custom4))
		{
			return;
		}

		// MAXNODECOUNT counts list items including the start item, so at most 30 nodes exist and
		// further adds are ignored.
		if (m_listColorset.Count == MAXNODECOUNT)
		{
			return;
		}

		// Positions are clamped to pixels 1 through 1022, e.g. a double-click at x 1023 places the
		// node at 1022.
		if (iNodeIndex <= 1)
		{
			iNodeIndex = 1;
		}

		if (iNodeIndex >= PANEL_WIDTH - 2)
		{
			iNodeIndex = PANEL_WIDTH - 2;
		}

		// Create a new node at the given panel position.
		int iStartIndex = iNodeIndex * PANEL_SCALAR;
		// The new item takes the table color at its index for both From and To, e.g. pixel 300
		// reads index 19200.
		m_listColorset.Add(new Colorset.GradientItem
		{
			NodeIndex = iNodeIndex,
			StartIndex = iStartIndex,
			FromRed = m_cColorset.ColorRed(iStartIndex),
			FromGreen = m_cColorset.ColorGreen(iStartIndex),
			FromBlue = m_cColorset.ColorBlue(iStartIndex),
			ToRed = m_cColorset.ColorRed(iStartIndex),
			ToGreen = m_cColorset.ColorGreen(iStartIndex),
			ToBlue = m_cColorset.ColorBlue(iStartIndex)
		});

		// Since a new node exists, sort the list by Node index values in ascending order.
		m_listColorset.Sort((x, y) => x.NodeIndex.CompareTo(y.NodeIndex));

		// Select the added node.
		m_iSelectedNode = m_listColorset.FindIndex(x => x.NodeIndex == iNodeIndex);

		// Set the color channels to match the neighboring nodes to produce no change in the gradient.
		m_listColorset[m_iSelectedNode].ToRed = m_listColorset[m_iSelectedNode - 1].ToRed;
		m_listColorset[m_iSelectedNode].ToGreen = m_listColorset[m_iSelectedNode - 1].ToGreen;
		m_listColorset[m_iSelectedNode].ToBlue = m_listColorset[m_iSelectedNode - 1].ToBlue;
		// The new node takes over the To color the split segment was heading for, and that segment
		// now ends at the sampled color. The two halves therefore run from the previous From to
		// the sampled color and on to the old To, so the preview hardly changes.
		m_listColorset[m_iSelectedNode - 1].ToRed = m_listColorset[m_iSelectedNode].FromRed;
		m_listColorset[m_iSelectedNode - 1].ToGreen = m_listColorset[m_iSelectedNode].FromGreen;
		m_listColorset[m_iSelectedNode - 1].ToBlue = m_listColorset[m_iSelectedNode].FromBlue;

		this.ShowNodeProperties();

		// Update the node count and panel.
		this.labelControlNodeCountValue.Text = System.Convert.ToString(m_listColorset.Count - 1);
		// Count - 1 is the node count, excluding the start item.
		this.doublebufferPanelColorset.Refresh();
	}

	/// <summary>
	/// Zeroes the node editors with events blocked, so the zeros are not written into any item.
	/// </summary>
	private void ClearNodeProperties()
	{
		m_nDoBlockEvents = true;
		this.spinEditStartIndex.Value = 0m;
		this.spinEditNodeToRed.Value = 0m;
		this.spinEditNodeToGreen.Value = 0m;
		this.spinEditNodeToBlue.Value = 0m;
		this.spinEditNodeFromRed.Value = 0m;
		this.spinEditNodeFromGreen.Value = 0m;
		this.spinEditNodeFromBlue.Value = 0m;
		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Resets the selection and empties the shared list; callers then refill it and call
	/// ShowNewGradientList. The repaint here still uses the last table Create built.
	/// </summary>
	private void NewForm()
	{
		m_iSelectedNode = NO_SELECTED_NODE;

		m_listColorset.Clear();

		this.labelControlNodeCountValue.Text = "0";
		this.doublebufferPanelColorset.Refresh();
	}

	private void ShowNewGradientList()
	{
		m_nDoBlockEvents = true;

		// The table is built first because the start and end editors read their colors from it,
		// not from the items.
		m_cColorset.Create(m_listColorset);

		System.Drawing.Color startChipColor = m_cColorset.Color(0);
		this.spinEditStartRed.Value = startChipColor.R;
		this.spinEditStartGreen.Value = startChipColor.G;
		this.spinEditStartBlue.Value = startChipColor.B;

		// Reads index 65535, the last table entry (1024 × 64 - 1).
		System.Drawing.Color endChipColor = m_cColorset.Color(PANEL_WIDTH * PANEL_SCALAR -1);
		this.spinEditEndRed.Value = endChipColor.R;
		this.spinEditEndGreen.Value = endChipColor.G;
		this.spinEditEndBlue.Value = endChipColor.B;

		// Reposition all nodes.
		for (int iNodeCount = 0; iNodeCount < m_listColorset.Count; iNodeCount++)
		{
			// Derives NodeIndex from StartIndex for every item so drawing and hit testing match
			// the loaded indices, e.g. 1000 / 64 puts a node at pixel 15.
			m_listColorset[iNodeCount].NodeIndex = m_listColorset[iNodeCount].StartIndex / PANEL_SCALAR;
		}

		this.labelControlNodeCountValue.Text = System.Convert.ToString(m_listColorset.Count - 1);
		this.doublebufferPanelColorset.Refresh();

		m_nDoBlockEvents = false;
	}

	private void ShowNodeProperties()
	{
		// Loads the selected node's index and its left and right colors into the editors with
		// events blocked. The left color is the previous item's To and the right color is the
		// node's own From.
		m_nDoBlockEvents = true;

		if (m_iSelectedNode == NO_SELECTED_NODE)
			return;

		this.spinEditStartIndex.Value = m_listColorset[m_iSelectedNode].StartIndex;

		this.spinEditNodeToRed.Value = m_listColorset[m_iSelectedNode - 1].ToRed;
		this.spinEditNodeToGreen.Value = m_listColorset[m_iSelectedNode - 1].ToGreen;
		this.spinEditNodeToBlue.Value = m_listColorset[m_iSelectedNode - 1].ToBlue;

		this.spinEditNodeFromRed.Value = m_listColorset[m_iSelectedNode].FromRed;
		this.spinEditNodeFromGreen.Value = m_listColorset[m_iSelectedNode].FromGreen;
		this.spinEditNodeFromBlue.Value = m_listColorset[m_iSelectedNode].FromBlue;

		m_nDoBlockEvents = false;
	}

	/// <summary>
	/// Draw the node marker with the correct selected state (a selected marker is outlined in orange).
	/// </summary>
	private void DrawNode(int iNodeScreenX, System.Drawing.Color colorChipLeft, System.Drawing.Color colorChipRight, bool nIsSelected, System.Drawing.Graphics g)
	{
		// The node indicator is a stem, a roof and a box holding two color chips.
		int iNodeY = 33;
		// The marker starts at y 33: a stem to 39, a roof from 39 to 45 widening to ±6, and a box
		// from 45 to 57 holding the chips. This matches the hit zone of NodeHitTest.
		int iNodeY2 = iNodeY + NODE_HITTEST_WIDTH;
		int iNodeY3 = iNodeY2 + NODE_HITTEST_WIDTH;

		using (System.Drawing.Pen nodepen = new System.Drawing.Pen(System.Drawing.Color.Black))
		{
			if (nIsSelected)
			{
				// Selected nodes get an orange outline; the bevel and chips below use fixed
				// colors.
				nodepen.Color = System.Drawing.Color.FromArgb(250, 140, 10);
			}

			// Draw the node outline
			// The selected node will change its outline color
			g.DrawLine(nodepen, iNodeScreenX, iNodeY, iNodeScreenX, iNodeY + NODE_HITTEST_WIDTH);
			g.DrawLine(nodepen, iNodeScreenX, iNodeY2, iNodeScreenX - NODE_HITTEST_WIDTH, iNodeY2 + NODE_HITTEST_WIDTH);
			g.DrawLine(nodepen, iNodeScreenX, iNodeY2, iNodeScreenX + NODE_HITTEST_WIDTH, iNodeY2 + NODE_HITTEST_WIDTH);
			g.DrawLine(nodepen, iNodeScreenX - NODE_HITTEST_WIDTH, iNodeY3, iNodeScreenX - NODE_HITTEST_WIDTH, iNodeY3 + 12);
			g.DrawLine(nodepen, iNodeScreenX + NODE_HITTEST_WIDTH, iNodeY3, iNodeScreenX + NODE_HITTEST_WIDTH, iNodeY3 + 12);
			g.DrawLine(nodepen, iNodeScreenX - NODE_HITTEST_WIDTH, iNodeY3 + 12, iNodeScreenX + NODE_HITTEST_WIDTH, iNodeY3 + 12);

			// Draw a 3D like bevel for the chip.
			nodepen.Color = System.Drawing.Color.FromArgb(160, 160, 160);
			// The offsets -W+W cancel out, so these rows widen by one pixel per row, from x±1 at y
			// 41 to x±4 at y 44, under the roof.
			g.DrawLine(nodepen, iNodeScreenX - NODE_HITTEST_WIDTH + NODE_HITTEST_WIDTH - 1, iNodeY3 - 4, iNodeScreenX + NODE_HITTEST_WIDTH - NODE_HITTEST_WIDTH + 1, iNodeY3 - 4);
			g.DrawLine(nodepen, iNodeScreenX - NODE_HITTEST_WIDTH + NODE_HITTEST_WIDTH - 2, iNodeY3 - 3, iNodeScreenX + NODE_HITTEST_WIDTH - NODE_HITTEST_WIDTH + 2, iNodeY3 - 3);
			g.DrawLine(nodepen, iNodeScreenX - NODE_HITTEST_WIDTH + NODE_HITTEST_WIDTH - 3, iNodeY3 - 2, iNodeScreenX + NODE_HITTEST_WIDTH - NODE_HITTEST_WIDTH + 3, iNodeY3 - 2);
			g.DrawLine(nodepen, iNodeScreenX - NODE_HITTEST_WIDTH + NODE_HITTEST_WIDTH - 4, iNodeY3 - 1, iNodeScreenX + NODE_HITTEST_WIDTH - NODE_HITTEST_WIDTH + 4, iNodeY3 - 1);
			g.DrawLine(nodepen, iNodeScreenX - NODE_HITTEST_WIDTH + 2, iNodeY3, iNodeScreenX + NODE_HITTEST_WIDTH - 2, iNodeY3);
			g.DrawLine(nodepen, iNodeScreenX - NODE_HITTEST_WIDTH + NODE_HITTEST_WIDTH - 5, iNodeY3, iNodeScreenX - NODE_HITTEST_WIDTH + NODE_HITTEST_WIDTH - 5, iNodeY3 + 12 - 1);
			g.DrawLine(nodepen, iNodeScreenX, iNodeY3, iNodeScreenX, iNodeY3 + 12 - 1);
			g.DrawLine(nodepen, iNodeScreenX + NODE_HITTEST_WIDTH - 1, iNodeY3, iNodeScreenX + NODE_HITTEST_WIDTH - 1, iNodeY3 + 12 - 1);
			g.DrawLine(nodepen, iNodeScreenX - NODE_HITTEST_WIDTH + NODE_HITTEST_WIDTH - 5, iNodeY3 + 12 - 1, iNodeScreenX + NODE_HITTEST_WIDTH - NODE_HITTEST_WIDTH + 5, iNodeY3 + 12 - 1);

			// Draw the node chip
			System.Drawing.SolidBrush chipleftbrush = new System.Drawing.SolidBrush(colorChipLeft);
			// The left chip is 4 by 10 pixels from x-4, y 46. The right chip mirrors it from x+1,
			// which leaves the line at x between them.
			g.FillRectangle(chipleftbrush, iNodeScreenX - NODE_HITTEST_WIDTH + NODE_HITTEST_WIDTH - 5 + 1, iNodeY3 + 1, NODE_HITTEST_WIDTH - 2, NODE_HITTEST_WIDTH + 4);

			System.Drawing.SolidBrush chiprightbrush = new System.Drawing.SolidBrush(colorChipRight);
			g.FillRectangle(chiprightbrush, iNodeScreenX + 1, iNodeY3 + 1, NODE_HITTEST_WIDTH - 2, NODE_HITTEST_WIDTH + 4);
		}
	}

	/// <summary>
	/// Performs a hit test on all nodes based on the mouse x and y position.
	/// Returns the index in the colorset list of the node at the mouse x and y coordinates, or -1 if no hits.
	/// </summary>
	private int NodeHitTest(int iMouseX, int iMouseY)
	{
		// If there are less than 2 items in the list, exit the function.
		if (m_listColorset.Count <= 1)
		{
			// Returns at once when the list holds only the start item or nothing.
			return NO_NODE_HIT;
		}

		// Start at 1 and skip the start item (it has no node).
		for (int iNodeCount = 1; iNodeCount < m_listColorset.Count; iNodeCount++)
		{
			// The node index value in the list is taken minus/plus the node hit zone width to give us the left and right margins to test against.
			int iNodeIndexHitMarginA = m_listColorset[iNodeCount].NodeIndex - NODE_HITTEST_WIDTH;
			int iNodeIndexHitMarginB = m_listColorset[iNodeCount].NodeIndex + NODE_HITTEST_WIDTH;

			int iNodeY1 = NODE_HITTEST_Y;
			int iNodeY2 = 57;
			// Items are tested in list order, so where hit zones overlap (nodes 12 pixels or less
			// apart) the lower index wins.
			if ((iMouseX >= iNodeIndexHitMarginA && iMouseX <= iNodeIndexHitMarginB)
				&& (iMouseY >= iNodeY1 && iMouseY <= iNodeY2))
			{
				return iNodeCount;
			}
		}

		return NO_NODE_HIT;
	}

	/// <summary>
	/// Disposes the designer container when called with disposing true, then lets the base form
	/// release the rest.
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
	/// Designer layout. The panel is 1026 × 67 with a single border, leaving the 1024 × 65 client
	/// area the drawing constants assume. Each editor and button is wired here to its ValueChanged
	/// or Click handler and its HelpRequested handler.
	/// </summary>
	private void InitializeComponent()
	{
		this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
		this.labelControlIndex = new DevExpress.XtraEditors.LabelControl();
		this.spinEditStartIndex = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlStartRed = new DevExpress.XtraEditors.LabelControl();
		this.spinEditStartRed = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlStartGreen = new DevExpress.XtraEditors.LabelControl();
		this.spinEditStartGreen = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlStartBlue = new DevExpress.XtraEditors.LabelControl();
		this.spinEditStartBlue = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlColorset = new DevExpress.XtraEditors.LabelControl();
		this.comboBoxEditColorset = new DevExpress.XtraEditors.ComboBoxEdit();
		this.spinEditNodeToBlue = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlNodeToBlue = new DevExpress.XtraEditors.LabelControl();
		this.spinEditNodeToGreen = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlNodeToGreen = new DevExpress.XtraEditors.LabelControl();
		this.spinEditNodeToRed = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlNodeToRed = new DevExpress.XtraEditors.LabelControl();
		this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonNodeAdd = new DevExpress.XtraEditors.SimpleButton();
		this.spinEditNodeFromBlue = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlNodeFromBlue = new DevExpress.XtraEditors.LabelControl();
		this.spinEditNodeFromGreen = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlNodeFromGreen = new DevExpress.XtraEditors.LabelControl();
		this.spinEditNodeFromRed = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlNodeFromRed = new DevExpress.XtraEditors.LabelControl();
		this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonNodeColorCopyToFrom = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonNodeDelete = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
		this.groupControlStart = new DevExpress.XtraEditors.GroupControl();
		this.simpleButtonStartColorCopy = new DevExpress.XtraEditors.SimpleButton();
		this.groupControlGradientNode = new DevExpress.XtraEditors.GroupControl();
		this.simpleButtonNodeColorCopyFromTo = new DevExpress.XtraEditors.SimpleButton();
		this.labelControlNodeCountValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlNodeCount = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouseXValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouseX = new DevExpress.XtraEditors.LabelControl();
		this.doublebufferPanelColorset = new WinForms.Controls.DoublebufferPanel();
		this.groupControlEnd = new DevExpress.XtraEditors.GroupControl();
		this.simpleButtonEndColorCopy = new DevExpress.XtraEditors.SimpleButton();
		this.spinEditEndRed = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlEndRed = new DevExpress.XtraEditors.LabelControl();
		this.labelControlEndGreen = new DevExpress.XtraEditors.LabelControl();
		this.spinEditEndGreen = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlEndBlue = new DevExpress.XtraEditors.LabelControl();
		this.spinEditEndBlue = new DevExpress.XtraEditors.SpinEdit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditStartIndex.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditStartRed.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditStartGreen.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditStartBlue.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorset.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeToBlue.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeToGreen.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeToRed.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeFromBlue.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeFromGreen.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeFromRed.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControlStart)).BeginInit();
		this.groupControlStart.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupControlGradientNode)).BeginInit();
		this.groupControlGradientNode.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupControlEnd)).BeginInit();
		this.groupControlEnd.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.spinEditEndRed.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditEndGreen.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditEndBlue.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// simpleButtonClose
		// 
		this.simpleButtonClose.Location = new System.Drawing.Point(963, 12);
		this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
		this.simpleButtonClose.Name = "simpleButtonClose";
		this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
		this.simpleButtonClose.TabIndex = 0;
		this.simpleButtonClose.Text = "Close";
		this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
		this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
		// 
		// simpleButtonSave
		// 
		this.simpleButtonSave.Location = new System.Drawing.Point(628, 12);
		this.simpleButtonSave.Name = "simpleButtonSave";
		this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
		this.simpleButtonSave.TabIndex = 8;
		this.simpleButtonSave.Text = "Save...";
		this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
		this.simpleButtonSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSave_HelpRequested);
		// 
		// labelControlIndex
		// 
		this.labelControlIndex.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlIndex.Location = new System.Drawing.Point(86, 35);
		this.labelControlIndex.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
		this.labelControlIndex.Name = "labelControlIndex";
		this.labelControlIndex.Size = new System.Drawing.Size(40, 15);
		this.labelControlIndex.TabIndex = 2;
		this.labelControlIndex.Text = "Index:";
		// 
		// spinEditStartIndex
		// 
		this.spinEditStartIndex.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditStartIndex.Location = new System.Drawing.Point(132, 33);
		this.spinEditStartIndex.Name = "spinEditStartIndex";
		this.spinEditStartIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditStartIndex.Size = new System.Drawing.Size(62, 20);
		this.spinEditStartIndex.TabIndex = 3;
		this.spinEditStartIndex.ValueChanged += new System.EventHandler(this.spinEditStartIndex_ValueChanged);
		this.spinEditStartIndex.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStartIndex_HelpRequested);
		// 
		// labelControlStartRed
		// 
		this.labelControlStartRed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlStartRed.Location = new System.Drawing.Point(14, 35);
		this.labelControlStartRed.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
		this.labelControlStartRed.Name = "labelControlStartRed";
		this.labelControlStartRed.Size = new System.Drawing.Size(40, 15);
		this.labelControlStartRed.TabIndex = 0;
		this.labelControlStartRed.Text = "Red:";
		// 
		// spinEditStartRed
		// 
		this.spinEditStartRed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditStartRed.Location = new System.Drawing.Point(60, 31);
		this.spinEditStartRed.Name = "spinEditStartRed";
		this.spinEditStartRed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditStartRed.Size = new System.Drawing.Size(50, 20);
		this.spinEditStartRed.TabIndex = 1;
		this.spinEditStartRed.ValueChanged += new System.EventHandler(this.spinEditStartRed_ValueChanged);
		this.spinEditStartRed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStartRed_HelpRequested);
		// 
		// labelControlStartGreen
		// 
		this.labelControlStartGreen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlStartGreen.Location = new System.Drawing.Point(14, 61);
		this.labelControlStartGreen.Name = "labelControlStartGreen";
		this.labelControlStartGreen.Size = new System.Drawing.Size(40, 15);
		this.labelControlStartGreen.TabIndex = 2;
		this.labelControlStartGreen.Text = "Green:";
		// 
		// spinEditStartGreen
		// 
		this.spinEditStartGreen.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditStartGreen.Location = new System.Drawing.Point(60, 57);
		this.spinEditStartGreen.Name = "spinEditStartGreen";
		this.spinEditStartGreen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditStartGreen.Size = new System.Drawing.Size(50, 20);
		this.spinEditStartGreen.TabIndex = 3;
		this.spinEditStartGreen.ValueChanged += new System.EventHandler(this.spinEditStartGreen_ValueChanged);
		this.spinEditStartGreen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStartGreen_HelpRequested);
		// 
		// labelControlStartBlue
		// 
		this.labelControlStartBlue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlStartBlue.Location = new System.Drawing.Point(14, 87);
		this.labelControlStartBlue.Name = "labelControlStartBlue";
		this.labelControlStartBlue.Size = new System.Drawing.Size(40, 15);
		this.labelControlStartBlue.TabIndex = 4;
		this.labelControlStartBlue.Text = "Blue:";
		// 
		// spinEditStartBlue
		// 
		this.spinEditStartBlue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditStartBlue.Location = new System.Drawing.Point(60, 83);
		this.spinEditStartBlue.Name = "spinEditStartBlue";
		this.spinEditStartBlue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditStartBlue.Size = new System.Drawing.Size(50, 20);
		this.spinEditStartBlue.TabIndex = 5;
		this.spinEditStartBlue.ValueChanged += new System.EventHandler(this.spinEditStartBlue_ValueChanged);
		this.spinEditStartBlue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStartBlue_HelpRequested);
		// 
		// labelControlColorset
		// 
		this.labelControlColorset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlColorset.Location = new System.Drawing.Point(12, 16);
		this.labelControlColorset.Name = "labelControlColorset";
		this.labelControlColorset.Size = new System.Drawing.Size(55, 15);
		this.labelControlColorset.TabIndex = 1;
		this.labelControlColorset.Text = "Colorset:";
		// 
		// comboBoxEditColorset
		// 
		this.comboBoxEditColorset.Location = new System.Drawing.Point(73, 14);
		this.comboBoxEditColorset.Name = "comboBoxEditColorset";
		this.comboBoxEditColorset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.comboBoxEditColorset.Size = new System.Drawing.Size(120, 20);
		this.comboBoxEditColorset.TabIndex = 2;
		this.comboBoxEditColorset.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditColorset_SelectedIndexChanged);
		this.comboBoxEditColorset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorset_HelpRequested);
		// 
		// spinEditNodeToBlue
		// 
		this.spinEditNodeToBlue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditNodeToBlue.Location = new System.Drawing.Point(258, 85);
		this.spinEditNodeToBlue.Name = "spinEditNodeToBlue";
		this.spinEditNodeToBlue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditNodeToBlue.Size = new System.Drawing.Size(50, 20);
		this.spinEditNodeToBlue.TabIndex = 13;
		this.spinEditNodeToBlue.ValueChanged += new System.EventHandler(this.spinEditNodeToBlue_ValueChanged);
		this.spinEditNodeToBlue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditNodeToBlue_HelpRequested);
		// 
		// labelControlNodeToBlue
		// 
		this.labelControlNodeToBlue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlNodeToBlue.Location = new System.Drawing.Point(212, 87);
		this.labelControlNodeToBlue.Name = "labelControlNodeToBlue";
		this.labelControlNodeToBlue.Size = new System.Drawing.Size(40, 15);
		this.labelControlNodeToBlue.TabIndex = 12;
		this.labelControlNodeToBlue.Text = "Blue:";
		// 
		// spinEditNodeToGreen
		// 
		this.spinEditNodeToGreen.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditNodeToGreen.Location = new System.Drawing.Point(258, 59);
		this.spinEditNodeToGreen.Name = "spinEditNodeToGreen";
		this.spinEditNodeToGreen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditNodeToGreen.Size = new System.Drawing.Size(50, 20);
		this.spinEditNodeToGreen.TabIndex = 11;
		this.spinEditNodeToGreen.ValueChanged += new System.EventHandler(this.spinEditNodeToGreen_ValueChanged);
		this.spinEditNodeToGreen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditNodeToGreen_HelpRequested);
		// 
		// labelControlNodeToGreen
		// 
		this.labelControlNodeToGreen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlNodeToGreen.Location = new System.Drawing.Point(212, 61);
		this.labelControlNodeToGreen.Name = "labelControlNodeToGreen";
		this.labelControlNodeToGreen.Size = new System.Drawing.Size(40, 15);
		this.labelControlNodeToGreen.TabIndex = 10;
		this.labelControlNodeToGreen.Text = "Green:";
		// 
		// spinEditNodeToRed
		// 
		this.spinEditNodeToRed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditNodeToRed.Location = new System.Drawing.Point(258, 33);
		this.spinEditNodeToRed.Name = "spinEditNodeToRed";
		this.spinEditNodeToRed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditNodeToRed.Size = new System.Drawing.Size(50, 20);
		this.spinEditNodeToRed.TabIndex = 9;
		this.spinEditNodeToRed.ValueChanged += new System.EventHandler(this.spinEditNodeToRed_ValueChanged);
		this.spinEditNodeToRed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditNodeToRed_HelpRequested);
		// 
		// labelControlNodeToRed
		// 
		this.labelControlNodeToRed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlNodeToRed.Location = new System.Drawing.Point(212, 35);
		this.labelControlNodeToRed.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
		this.labelControlNodeToRed.Name = "labelControlNodeToRed";
		this.labelControlNodeToRed.Size = new System.Drawing.Size(40, 15);
		this.labelControlNodeToRed.TabIndex = 8;
		this.labelControlNodeToRed.Text = "Red:";
		// 
		// simpleButtonOpen
		// 
		this.simpleButtonOpen.Location = new System.Drawing.Point(547, 12);
		this.simpleButtonOpen.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
		this.simpleButtonOpen.Name = "simpleButtonOpen";
		this.simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
		this.simpleButtonOpen.TabIndex = 7;
		this.simpleButtonOpen.Text = "Open...";
		this.simpleButtonOpen.Click += new System.EventHandler(this.simpleButtonOpen_Click);
		this.simpleButtonOpen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOpen_HelpRequested);
		// 
		// simpleButtonNodeAdd
		// 
		this.simpleButtonNodeAdd.Location = new System.Drawing.Point(14, 32);
		this.simpleButtonNodeAdd.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
		this.simpleButtonNodeAdd.Name = "simpleButtonNodeAdd";
		this.simpleButtonNodeAdd.Size = new System.Drawing.Size(25, 23);
		this.simpleButtonNodeAdd.TabIndex = 0;
		this.simpleButtonNodeAdd.Text = "+";
		this.simpleButtonNodeAdd.Click += new System.EventHandler(this.simpleButtonNodeAdd_Click);
		this.simpleButtonNodeAdd.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNodeAdd_HelpRequested);
		// 
		// spinEditNodeFromBlue
		// 
		this.spinEditNodeFromBlue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditNodeFromBlue.Location = new System.Drawing.Point(372, 85);
		this.spinEditNodeFromBlue.Name = "spinEditNodeFromBlue";
		this.spinEditNodeFromBlue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditNodeFromBlue.Size = new System.Drawing.Size(50, 20);
		this.spinEditNodeFromBlue.TabIndex = 19;
		this.spinEditNodeFromBlue.ValueChanged += new System.EventHandler(this.spinEditNodeFromBlue_ValueChanged);
		this.spinEditNodeFromBlue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditNodeFromBlue_HelpRequested);
		// 
		// labelControlNodeFromBlue
		// 
		this.labelControlNodeFromBlue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlNodeFromBlue.Location = new System.Drawing.Point(326, 87);
		this.labelControlNodeFromBlue.Name = "labelControlNodeFromBlue";
		this.labelControlNodeFromBlue.Size = new System.Drawing.Size(40, 15);
		this.labelControlNodeFromBlue.TabIndex = 18;
		this.labelControlNodeFromBlue.Text = "Blue:";
		// 
		// spinEditNodeFromGreen
		// 
		this.spinEditNodeFromGreen.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditNodeFromGreen.Location = new System.Drawing.Point(372, 59);
		this.spinEditNodeFromGreen.Name = "spinEditNodeFromGreen";
		this.spinEditNodeFromGreen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditNodeFromGreen.Size = new System.Drawing.Size(50, 20);
		this.spinEditNodeFromGreen.TabIndex = 17;
		this.spinEditNodeFromGreen.ValueChanged += new System.EventHandler(this.spinEditNodeFromGreen_ValueChanged);
		this.spinEditNodeFromGreen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditNodeFromGreen_HelpRequested);
		// 
		// labelControlNodeFromGreen
		// 
		this.labelControlNodeFromGreen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlNodeFromGreen.Location = new System.Drawing.Point(326, 61);
		this.labelControlNodeFromGreen.Name = "labelControlNodeFromGreen";
		this.labelControlNodeFromGreen.Size = new System.Drawing.Size(40, 15);
		this.labelControlNodeFromGreen.TabIndex = 16;
		this.labelControlNodeFromGreen.Text = "Green:";
		// 
		// spinEditNodeFromRed
		// 
		this.spinEditNodeFromRed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditNodeFromRed.Location = new System.Drawing.Point(372, 33);
		this.spinEditNodeFromRed.Name = "spinEditNodeFromRed";
		this.spinEditNodeFromRed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditNodeFromRed.Size = new System.Drawing.Size(50, 20);
		this.spinEditNodeFromRed.TabIndex = 15;
		this.spinEditNodeFromRed.ValueChanged += new System.EventHandler(this.spinEditNodeFromRed_ValueChanged);
		this.spinEditNodeFromRed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditNodeFromRed_HelpRequested);
		// 
		// labelControlNodeFromRed
		// 
		this.labelControlNodeFromRed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlNodeFromRed.Location = new System.Drawing.Point(326, 35);
		this.labelControlNodeFromRed.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
		this.labelControlNodeFromRed.Name = "labelControlNodeFromRed";
		this.labelControlNodeFromRed.Size = new System.Drawing.Size(40, 15);
		this.labelControlNodeFromRed.TabIndex = 14;
		this.labelControlNodeFromRed.Text = "Red:";
		// 
		// simpleButtonApply
		// 
		this.simpleButtonApply.Location = new System.Drawing.Point(205, 12);
		this.simpleButtonApply.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
		this.simpleButtonApply.Name = "simpleButtonApply";
		this.simpleButtonApply.Size = new System.Drawing.Size(75, 23);
		this.simpleButtonApply.TabIndex = 3;
		this.simpleButtonApply.Text = "Apply";
		this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
		this.simpleButtonApply.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonApply_HelpRequested);
		// 
		// simpleButtonNodeColorCopyToFrom
		// 
		this.simpleButtonNodeColorCopyToFrom.Location = new System.Drawing.Point(310, 114);
		this.simpleButtonNodeColorCopyToFrom.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
		this.simpleButtonNodeColorCopyToFrom.Name = "simpleButtonNodeColorCopyToFrom";
		this.simpleButtonNodeColorCopyToFrom.Size = new System.Drawing.Size(25, 23);
		this.simpleButtonNodeColorCopyToFrom.TabIndex = 20;
		this.simpleButtonNodeColorCopyToFrom.Text = "->";
		this.simpleButtonNodeColorCopyToFrom.Click += new System.EventHandler(this.simpleButtonNodeColorCopyToFrom_Click);
		this.simpleButtonNodeColorCopyToFrom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNodeColorCopyToFrom_HelpRequested);
		// 
		// simpleButtonNew
		// 
		this.simpleButtonNew.Location = new System.Drawing.Point(292, 12);
		this.simpleButtonNew.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
		this.simpleButtonNew.Name = "simpleButtonNew";
		this.simpleButtonNew.Size = new System.Drawing.Size(75, 23);
		this.simpleButtonNew.TabIndex = 4;
		this.simpleButtonNew.Text = "New";
		this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
		this.simpleButtonNew.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNew_HelpRequested);
		// 
		// simpleButtonNodeDelete
		// 
		this.simpleButtonNodeDelete.Location = new System.Drawing.Point(45, 32);
		this.simpleButtonNodeDelete.Name = "simpleButtonNodeDelete";
		this.simpleButtonNodeDelete.Size = new System.Drawing.Size(25, 23);
		this.simpleButtonNodeDelete.TabIndex = 1;
		this.simpleButtonNodeDelete.Text = "-";
		this.simpleButtonNodeDelete.Click += new System.EventHandler(this.simpleButtonNodeDelete_Click);
		this.simpleButtonNodeDelete.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNodeDelete_HelpRequested);
		// 
		// simpleButtonCopy
		// 
		this.simpleButtonCopy.Location = new System.Drawing.Point(379, 12);
		this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
		this.simpleButtonCopy.Name = "simpleButtonCopy";
		this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
		this.simpleButtonCopy.TabIndex = 5;
		this.simpleButtonCopy.Text = "Copy";
		this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
		this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
		// 
		// simpleButtonPaste
		// 
		this.simpleButtonPaste.Location = new System.Drawing.Point(460, 12);
		this.simpleButtonPaste.Name = "simpleButtonPaste";
		this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
		this.simpleButtonPaste.TabIndex = 6;
		this.simpleButtonPaste.Text = "Paste";
		this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
		this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
		// 
		// groupControlStart
		// 
		this.groupControlStart.Controls.Add(this.simpleButtonStartColorCopy);
		this.groupControlStart.Controls.Add(this.spinEditStartRed);
		this.groupControlStart.Controls.Add(this.labelControlStartRed);
		this.groupControlStart.Controls.Add(this.labelControlStartGreen);
		this.groupControlStart.Controls.Add(this.spinEditStartGreen);
		this.groupControlStart.Controls.Add(this.labelControlStartBlue);
		this.groupControlStart.Controls.Add(this.spinEditStartBlue);
		this.groupControlStart.Location = new System.Drawing.Point(12, 126);
		this.groupControlStart.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
		this.groupControlStart.Name = "groupControlStart";
		this.groupControlStart.Size = new System.Drawing.Size(124, 148);
		this.groupControlStart.TabIndex = 10;
		this.groupControlStart.Text = "Start";
		// 
		// simpleButtonStartColorCopy
		// 
		this.simpleButtonStartColorCopy.Location = new System.Drawing.Point(60, 115);
		this.simpleButtonStartColorCopy.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
		this.simpleButtonStartColorCopy.Name = "simpleButtonStartColorCopy";
		this.simpleButtonStartColorCopy.Size = new System.Drawing.Size(25, 23);
		this.simpleButtonStartColorCopy.TabIndex = 6;
		this.simpleButtonStartColorCopy.Text = "->";
		this.simpleButtonStartColorCopy.Click += new System.EventHandler(this.simpleButtonStartColorCopy_Click);
		this.simpleButtonStartColorCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonStartColorCopy_HelpRequested);
		// 
		// groupControlGradientNode
		// 
		this.groupControlGradientNode.Controls.Add(this.simpleButtonNodeColorCopyFromTo);
		this.groupControlGradientNode.Controls.Add(this.labelControlNodeCountValue);
		this.groupControlGradientNode.Controls.Add(this.labelControlNodeCount);
		this.groupControlGradientNode.Controls.Add(this.labelControlMouseXValue);
		this.groupControlGradientNode.Controls.Add(this.labelControlMouseX);
		this.groupControlGradientNode.Controls.Add(this.labelControlIndex);
		this.groupControlGradientNode.Controls.Add(this.spinEditStartIndex);
		this.groupControlGradientNode.Controls.Add(this.labelControlNodeToRed);
		this.groupControlGradientNode.Controls.Add(this.spinEditNodeToRed);
		this.groupControlGradientNode.Controls.Add(this.simpleButtonNodeDelete);
		this.groupControlGradientNode.Controls.Add(this.labelControlNodeToGreen);
		this.groupControlGradientNode.Controls.Add(this.spinEditNodeToGreen);
		this.groupControlGradientNode.Controls.Add(this.simpleButtonNodeColorCopyToFrom);
		this.groupControlGradientNode.Controls.Add(this.labelControlNodeToBlue);
		this.groupControlGradientNode.Controls.Add(this.spinEditNodeToBlue);
		this.groupControlGradientNode.Controls.Add(this.spinEditNodeFromBlue);
		this.groupControlGradientNode.Controls.Add(this.simpleButtonNodeAdd);
		this.groupControlGradientNode.Controls.Add(this.labelControlNodeFromBlue);
		this.groupControlGradientNode.Controls.Add(this.labelControlNodeFromRed);
		this.groupControlGradientNode.Controls.Add(this.spinEditNodeFromGreen);
		this.groupControlGradientNode.Controls.Add(this.spinEditNodeFromRed);
		this.groupControlGradientNode.Controls.Add(this.labelControlNodeFromGreen);
		this.groupControlGradientNode.Location = new System.Drawing.Point(292, 126);
		this.groupControlGradientNode.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
		this.groupControlGradientNode.Name = "groupControlGradientNode";
		this.groupControlGradientNode.Size = new System.Drawing.Size(438, 148);
		this.groupControlGradientNode.TabIndex = 11;
		this.groupControlGradientNode.Text = "Gradient Node";
		// 
		// simpleButtonNodeColorCopyFromTo
		// 
		this.simpleButtonNodeColorCopyFromTo.Location = new System.Drawing.Point(341, 114);
		this.simpleButtonNodeColorCopyFromTo.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
		this.simpleButtonNodeColorCopyFromTo.Name = "simpleButtonNodeColorCopyFromTo";
		this.simpleButtonNodeColorCopyFromTo.Size = new System.Drawing.Size(25, 23);
		this.simpleButtonNodeColorCopyFromTo.TabIndex = 21;
		this.simpleButtonNodeColorCopyFromTo.Text = "<-";
		this.simpleButtonNodeColorCopyFromTo.Click += new System.EventHandler(this.simpleButtonNodeColorCopyFromTo_Click);
		this.simpleButtonNodeColorCopyFromTo.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNodeColorCopyFromTo_HelpRequested);
		// 
		// labelControlNodeCountValue
		// 
		this.labelControlNodeCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlNodeCountValue.Location = new System.Drawing.Point(132, 87);
		this.labelControlNodeCountValue.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
		this.labelControlNodeCountValue.Name = "labelControlNodeCountValue";
		this.labelControlNodeCountValue.Size = new System.Drawing.Size(62, 15);
		this.labelControlNodeCountValue.TabIndex = 7;
		this.labelControlNodeCountValue.Text = "-";
		// 
		// labelControlNodeCount
		// 
		this.labelControlNodeCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlNodeCount.Location = new System.Drawing.Point(86, 87);
		this.labelControlNodeCount.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
		this.labelControlNodeCount.Name = "labelControlNodeCount";
		this.labelControlNodeCount.Size = new System.Drawing.Size(40, 15);
		this.labelControlNodeCount.TabIndex = 6;
		this.labelControlNodeCount.Text = "Nodes:";
		// 
		// labelControlMouseXValue
		// 
		this.labelControlMouseXValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouseXValue.Location = new System.Drawing.Point(132, 61);
		this.labelControlMouseXValue.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
		this.labelControlMouseXValue.Name = "labelControlMouseXValue";
		this.labelControlMouseXValue.Size = new System.Drawing.Size(62, 15);
		this.labelControlMouseXValue.TabIndex = 5;
		this.labelControlMouseXValue.Text = "-";
		// 
		// labelControlMouseX
		// 
		this.labelControlMouseX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouseX.Location = new System.Drawing.Point(86, 61);
		this.labelControlMouseX.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
		this.labelControlMouseX.Name = "labelControlMouseX";
		this.labelControlMouseX.Size = new System.Drawing.Size(40, 15);
		this.labelControlMouseX.TabIndex = 4;
		this.labelControlMouseX.Text = "Mouse:";
		// 
		// doublebufferPanelColorset
		// 
		this.doublebufferPanelColorset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.doublebufferPanelColorset.Location = new System.Drawing.Point(12, 47);
		this.doublebufferPanelColorset.Name = "doublebufferPanelColorset";
		this.doublebufferPanelColorset.Size = new System.Drawing.Size(1026, 67);
		this.doublebufferPanelColorset.TabIndex = 9;
		this.doublebufferPanelColorset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.doublebufferPanelColorset_HelpRequested);
		this.doublebufferPanelColorset.Paint += new System.Windows.Forms.PaintEventHandler(this.doublebufferPanelColorset_Paint);
		this.doublebufferPanelColorset.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.doublebufferPanelColorset_MouseDoubleClick);
		this.doublebufferPanelColorset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.doublebufferPanelColorset_MouseDown);
		this.doublebufferPanelColorset.MouseLeave += new System.EventHandler(this.doublebufferPanelColorset_MouseLeave);
		this.doublebufferPanelColorset.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doublebufferPanelColorset_MouseMove);
		this.doublebufferPanelColorset.MouseUp += new System.Windows.Forms.MouseEventHandler(this.doublebufferPanelColorset_MouseUp);
		// 
		// groupControlEnd
		// 
		this.groupControlEnd.Controls.Add(this.simpleButtonEndColorCopy);
		this.groupControlEnd.Controls.Add(this.spinEditEndRed);
		this.groupControlEnd.Controls.Add(this.labelControlEndRed);
		this.groupControlEnd.Controls.Add(this.labelControlEndGreen);
		this.groupControlEnd.Controls.Add(this.spinEditEndGreen);
		this.groupControlEnd.Controls.Add(this.labelControlEndBlue);
		this.groupControlEnd.Controls.Add(this.spinEditEndBlue);
		this.groupControlEnd.Location = new System.Drawing.Point(914, 126);
		this.groupControlEnd.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
		this.groupControlEnd.Name = "groupControlEnd";
		this.groupControlEnd.Size = new System.Drawing.Size(124, 148);
		this.groupControlEnd.TabIndex = 12;
		this.groupControlEnd.Text = "End";
		// 
		// simpleButtonEndColorCopy
		// 
		this.simpleButtonEndColorCopy.Location = new System.Drawing.Point(60, 115);
		this.simpleButtonEndColorCopy.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
		this.simpleButtonEndColorCopy.Name = "simpleButtonEndColorCopy";
		this.simpleButtonEndColorCopy.Size = new System.Drawing.Size(25, 23);
		this.simpleButtonEndColorCopy.TabIndex = 6;
		this.simpleButtonEndColorCopy.Text = "<-";
		this.simpleButtonEndColorCopy.Click += new System.EventHandler(this.simpleButtonEndColorCopy_Click);
		this.simpleButtonEndColorCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonEndColorCopy_HelpRequested);
		// 
		// spinEditEndRed
		// 
		this.spinEditEndRed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditEndRed.Location = new System.Drawing.Point(60, 31);
		this.spinEditEndRed.Name = "spinEditEndRed";
		this.spinEditEndRed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditEndRed.Size = new System.Drawing.Size(50, 20);
		this.spinEditEndRed.TabIndex = 1;
		this.spinEditEndRed.ValueChanged += new System.EventHandler(this.spinEditEndRed_ValueChanged);
		this.spinEditEndRed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEndRed_HelpRequested);
		// 
		// labelControlEndRed
		// 
		this.labelControlEndRed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlEndRed.Location = new System.Drawing.Point(14, 35);
		this.labelControlEndRed.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
		this.labelControlEndRed.Name = "labelControlEndRed";
		this.labelControlEndRed.Size = new System.Drawing.Size(40, 15);
		this.labelControlEndRed.TabIndex = 0;
		this.labelControlEndRed.Text = "Red:";
		// 
		// labelControlEndGreen
		// 
		this.labelControlEndGreen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlEndGreen.Location = new System.Drawing.Point(14, 61);
		this.labelControlEndGreen.Name = "labelControlEndGreen";
		this.labelControlEndGreen.Size = new System.Drawing.Size(40, 15);
		this.labelControlEndGreen.TabIndex = 2;
		this.labelControlEndGreen.Text = "Green:";
		// 
		// spinEditEndGreen
		// 
		this.spinEditEndGreen.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditEndGreen.Location = new System.Drawing.Point(60, 57);
		this.spinEditEndGreen.Name = "spinEditEndGreen";
		this.spinEditEndGreen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditEndGreen.Size = new System.Drawing.Size(50, 20);
		this.spinEditEndGreen.TabIndex = 3;
		this.spinEditEndGreen.ValueChanged += new System.EventHandler(this.spinEditEndGreen_ValueChanged);
		this.spinEditEndGreen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEndGreen_HelpRequested);
		// 
		// labelControlEndBlue
		// 
		this.labelControlEndBlue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlEndBlue.Location = new System.Drawing.Point(14, 87);
		this.labelControlEndBlue.Name = "labelControlEndBlue";
		this.labelControlEndBlue.Size = new System.Drawing.Size(40, 15);
		this.labelControlEndBlue.TabIndex = 4;
		this.labelControlEndBlue.Text = "Blue:";
		// 
		// spinEditEndBlue
		// 
		this.spinEditEndBlue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.spinEditEndBlue.Location = new System.Drawing.Point(60, 83);
		this.spinEditEndBlue.Name = "spinEditEndBlue";
		this.spinEditEndBlue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditEndBlue.Size = new System.Drawing.Size(50, 20);
		this.spinEditEndBlue.TabIndex = 5;
		this.spinEditEndBlue.ValueChanged += new System.EventHandler(this.spinEditEndBlue_ValueChanged);
		this.spinEditEndBlue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEndBlue_HelpRequested);
		// 
		// xformColorsetCreator
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1050, 288);
		this.Controls.Add(this.groupControlEnd);
		this.Controls.Add(this.groupControlGradientNode);
		this.Controls.Add(this.groupControlStart);
		this.Controls.Add(this.simpleButtonPaste);
		this.Controls.Add(this.simpleButtonCopy);
		this.Controls.Add(this.simpleButtonNew);
		this.Controls.Add(this.simpleButtonApply);
		this.Controls.Add(this.simpleButtonOpen);
		this.Controls.Add(this.doublebufferPanelColorset);
		this.Controls.Add(this.comboBoxEditColorset);
		this.Controls.Add(this.labelControlColorset);
		this.Controls.Add(this.simpleButtonSave);
		this.Controls.Add(this.simpleButtonClose);
		this.Name = "xformColorsetCreator";
		this.Text = "Colorset Creator";
		this.Load += new System.EventHandler(this.xformColorsetCreator_Load);
		this.Shown += new System.EventHandler(this.xformColorsetCreator_Shown);
		((System.ComponentModel.ISupportInitialize)(this.spinEditStartIndex.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditStartRed.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditStartGreen.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditStartBlue.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorset.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeToBlue.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeToGreen.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeToRed.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeFromBlue.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeFromGreen.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditNodeFromRed.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.groupControlStart)).EndInit();
		this.groupControlStart.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.groupControlGradientNode)).EndInit();
		this.groupControlGradientNode.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.groupControlEnd)).EndInit();
		this.groupControlEnd.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.spinEditEndRed.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditEndGreen.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditEndBlue.Properties)).EndInit();
		this.ResumeLayout(false);

	}
}
