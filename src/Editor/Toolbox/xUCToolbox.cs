/*
 * Sidebar panel for a 3D editor viewport with two independent button groups, one for camera input
 * mode and one for editing mode, plus labels for the mouse's 2D and 3D coordinates. The owning
 * form calls SheetInitialize once, before anything else, to attach the viewport control and build
 * four child sheets. Each mode button's CheckedChanged handler reacts only when its button becomes
 * checked. On that event it shows the matching child sheet, updates the viewport's input or widget
 * mode and refreshes it. The public setters let outside code push state back into the buttons and
 * labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Editor.Toolbox;

internal class xUCToolbox : XtraUserControl
{
	private const int USERCONTROLSHEET_X = 0;

	/// <summary>
	/// Taken from the main form in SheetInitialize and null until then, which is why
	/// SetViewportInputMode checks it for null.
	/// </summary>
	private xUCViewportControl m_cViewportControl;

	private xUCConstrain m_xucConstrain;

	private xUCRegion m_xucRegion;

	private xUCSculpt m_xucSculpt;

	private xUCSelection m_xucSelection;

	private System.ComponentModel.IContainer components;

	private CheckButton checkButtonPointer;

	private CheckButton checkButtonTruckPedestal;

	private CheckButton checkButtonDolly;

	private CheckButton checkButtonOrbit;

	private LabelControl labelControlMouse3DX;

	private LabelControl labelControlMouse3DXValue;

	private LabelControl labelControlMouse3DY;

	private LabelControl labelControlMouse3DYValue;

	private LabelControl labelControlMouse3DZ;

	private LabelControl labelControlMouse3DZValue;

	private CheckButton checkButtonTranslate;

	private CheckButton checkButtonRotate;

	private CheckButton checkButtonScale;

	private CheckButton checkButtonRegion;

	private CheckButton checkButtonSculpt;

	private LabelControl labelControlMouse2DYValue;

	private LabelControl labelControlMouse2DY;

	private LabelControl labelControlMouse2DXValue;

	private LabelControl labelControlMouse2DX;

	private LabelControl labelControl2DCoordinatesTitle;

	private LabelControl labelControl3DCoordinatesTitle;

	private CheckButton checkButtonCamera;

	public xUCToolbox()
	{
		InitializeComponent();
	}

	private void DisposeCore()
	{
		m_xucConstrain?.Dispose();
		m_xucRegion?.Dispose();
		m_xucSculpt?.Dispose();
		m_xucSelection?.Dispose();
	}

	public void SheetInitialize(xformMain cFormMain)
	{
		m_cViewportControl = cFormMain.dlgViewportControl;
		// Buttons sharing a GroupIndex behave like radio buttons. The designer puts all of them in
		// group 0, so moving the six mode buttons to group 1 gives camera input and editing mode
		// separate selections.
		checkButtonPointer.GroupIndex = 0;
		checkButtonPointer.Image = Resources.imgToolsPointer;
		checkButtonPointer.ImageLocation = ImageLocation.MiddleLeft;
		checkButtonPointer.ImageToTextAlignment = ImageAlignToText.None;
		checkButtonPointer.ToolTip = "Pointer";
		checkButtonTruckPedestal.GroupIndex = 0;
		checkButtonTruckPedestal.Image = Resources.imgToolsPan;
		checkButtonTruckPedestal.ImageLocation = ImageLocation.MiddleLeft;
		checkButtonTruckPedestal.ImageToTextAlignment = ImageAlignToText.None;
		checkButtonTruckPedestal.ToolTip = "Camera Truck/Pedestal";
		checkButtonDolly.GroupIndex = 0;
		checkButtonDolly.Image = Resources.imgToolsDolly;
		checkButtonDolly.ImageLocation = ImageLocation.MiddleLeft;
		checkButtonDolly.ImageToTextAlignment = ImageAlignToText.None;
		checkButtonDolly.ToolTip = "Camera Dolly";
		checkButtonOrbit.GroupIndex = 0;
		checkButtonOrbit.Image = Resources.imgToolsOrbit;
		checkButtonOrbit.ImageLocation = ImageLocation.MiddleLeft;
		checkButtonOrbit.ImageToTextAlignment = ImageAlignToText.None;
		checkButtonOrbit.ToolTip = "Camera Orbit";
		checkButtonCamera.GroupIndex = 1;
		checkButtonTranslate.GroupIndex = 1;
		checkButtonRotate.GroupIndex = 1;
		checkButtonScale.GroupIndex = 1;
		checkButtonRegion.GroupIndex = 1;
		checkButtonSculpt.GroupIndex = 1;
		checkButtonRegion.Enabled = false;
		checkButtonSculpt.Enabled = false;
		// With the designer layout this is 409 + 23 + 12 = 444, so the child sheets sit just below
		// the Sculpt button.
		int iChildSheetTop = checkButtonSculpt.Top + checkButtonSculpt.Height + 12;
		// All four sheets share this one point and overlap; HideChildSheets plus setting a single
		// Visible property decides which one shows.
		Point location = new Point(0, iChildSheetTop);
		m_xucConstrain = new xUCConstrain();
		m_xucConstrain.Parent = this;
		m_xucConstrain.Location = location;
		m_xucConstrain.Dock = DockStyle.None;
		m_xucConstrain.SheetInitialize(cFormMain);
		m_xucRegion = new xUCRegion();
		m_xucRegion.Parent = this;
		m_xucRegion.Location = location;
		m_xucRegion.Dock = DockStyle.None;
		m_xucRegion.SheetInitialize(cFormMain);
		m_xucSculpt = new xUCSculpt();
		m_xucSculpt.Parent = this;
		m_xucSculpt.Location = location;
		m_xucSculpt.Dock = DockStyle.None;
		m_xucSculpt.SheetInitialize(cFormMain);
		m_xucSelection = new xUCSelection();
		m_xucSelection.Parent = this;
		m_xucSelection.Location = location;
		m_xucSelection.Dock = DockStyle.None;
		m_xucSelection.SheetInitialize(cFormMain);
		// Must come last: it fires checkButtonCamera_CheckedChanged, which uses m_xucSelection and
		// m_cViewportControl, so both must already be assigned.
		checkButtonCamera.Checked = true;
	}

	public void SetCameraInputMode(xUCViewportControl.EInputMode eInputMode)
	{
		// Checking a button fires its CheckedChanged handler, which forwards the mode to the
		// viewport through SetViewportInputMode. Any mode not listed here, CameraPointer included,
		// selects the pointer button.
		switch (eInputMode)
		{
		default:
			checkButtonPointer.Checked = true;
			break;
		case xUCViewportControl.EInputMode.CameraTruckPedestal:
			checkButtonTruckPedestal.Checked = true;
			break;
		case xUCViewportControl.EInputMode.CameraDolly:
			checkButtonDolly.Checked = true;
			break;
		case xUCViewportControl.EInputMode.CameraOrbit:
			checkButtonOrbit.Checked = true;
			break;
		}
	}

	public void SetLabelMouse2DXY(int iMouseX, int iMouseY)
	{
		// Convert.ToString formats with the current culture. The same holds for the float values
		// below, so the decimal separator follows the user's locale.
		labelControlMouse2DXValue.Text = Convert.ToString(iMouseX);
		labelControlMouse2DYValue.Text = Convert.ToString(iMouseY);
	}

	public void SetLabelMouse3DXYZ(float fMouseX, float fMouseY, float fMouseZ)
	{
		labelControlMouse3DXValue.Text = Convert.ToString(fMouseX);
		labelControlMouse3DYValue.Text = Convert.ToString(fMouseY);
		labelControlMouse3DZValue.Text = Convert.ToString(fMouseZ);
	}

	public void SetTransformAvailable(bool nTranslate, bool nRotate, bool nScale)
	{
		// Changes only the Enabled state; a disabled button that is already checked stays checked.
		checkButtonTranslate.Enabled = nTranslate;
		checkButtonRotate.Enabled = nRotate;
		checkButtonScale.Enabled = nScale;
	}

	public void SetTranslateMode()
	{
		checkButtonTranslate.Checked = true;
	}

	public void SetRotateMode()
	{
		checkButtonRotate.Checked = true;
	}

	public void SetScaleMode()
	{
		checkButtonScale.Checked = true;
	}

	public void SetSelectionItem(string zName)
	{
		// Forwards to the selection sheet, which exists only after SheetInitialize.
		m_xucSelection.SetSelectionItem(zName);
	}

	public void RefreshWidgetScale()
	{
		m_xucSelection.RefreshWidgetScale();
	}

	private void checkButtonPointer_CheckedChanged(object sender, EventArgs e)
	{
		// Checking a button in a group unchecks the previous one, so both raise CheckedChanged.
		// The unchecked side returns early so that only the newly selected mode is applied.
		if (!checkButtonPointer.Checked)
		{
			return;
		}
		SetViewportInputMode(xUCViewportControl.EInputMode.CameraPointer);
	}

	private void checkButtonTruckPedestal_CheckedChanged(object sender, EventArgs e)
	{
		if (!checkButtonTruckPedestal.Checked)
		{
			return;
		}
		SetViewportInputMode(xUCViewportControl.EInputMode.CameraTruckPedestal);
	}

	private void checkButtonDolly_CheckedChanged(object sender, EventArgs e)
	{
		if (!checkButtonDolly.Checked)
		{
			return;
		}
		SetViewportInputMode(xUCViewportControl.EInputMode.CameraDolly);
	}

	private void checkButtonOrbit_CheckedChanged(object sender, EventArgs e)
	{
		if (!checkButtonOrbit.Checked)
		{
			return;
		}
		SetViewportInputMode(xUCViewportControl.EInputMode.CameraOrbit);
	}

	private void checkButtonCamera_CheckedChanged(object sender, EventArgs e)
	{
		if (!checkButtonCamera.Checked)
		{
			return;
		}
		// Each editing-mode handler repeats the same order: hide every sheet, show the one for
		// this mode, reset the selection to "None", set the widget mode, and redraw.
		HideChildSheets();
		m_xucSelection.Visible = true;
		m_xucSelection.SetSelectionItem("None");
		m_cViewportControl.WidgetMode = xUCViewportControl.EWidgetMode.None;
		m_cViewportControl.RefreshViewport();
	}

	private void checkButtonTranslate_CheckedChanged(object sender, EventArgs e)
	{
		if (!checkButtonTranslate.Checked)
		{
			return;
		}
		HideChildSheets();
		m_xucSelection.Visible = true;
		m_xucSelection.SetSelectionItem("None");
		m_cViewportControl.WidgetMode = xUCViewportControl.EWidgetMode.Translation;
		m_cViewportControl.RefreshViewport();
	}

	private void checkButtonRotate_CheckedChanged(object sender, EventArgs e)
	{
		if (!checkButtonRotate.Checked)
		{
			return;
		}
		HideChildSheets();
		m_xucSelection.Visible = true;
		m_xucSelection.SetSelectionItem("None");
		m_cViewportControl.WidgetMode = xUCViewportControl.EWidgetMode.Rotation;
		m_cViewportControl.RefreshViewport();
	}

	private void checkButtonScale_CheckedChanged(object sender, EventArgs e)
	{
		if (!checkButtonScale.Checked)
		{
			return;
		}
		HideChildSheets();
		m_xucSelection.Visible = true;
		m_xucSelection.SetSelectionItem("None");
		m_cViewportControl.WidgetMode = xUCViewportControl.EWidgetMode.Scale;
		m_cViewportControl.RefreshViewport();
	}

	private void checkButtonRegion_CheckedChanged(object sender, EventArgs e)
	{
		if (!checkButtonRegion.Checked)
		{
			return;
		}
		// The region sheet replaces the selection sheet here. SetSelectionItem is still called on
		// the selection sheet even though it is now hidden.
		HideChildSheets();
		m_xucRegion.Visible = true;
		m_xucSelection.SetSelectionItem("None");
		m_cViewportControl.WidgetMode = xUCViewportControl.EWidgetMode.None;
		m_cViewportControl.RefreshViewport();
	}

	private void checkButtonSculpt_CheckedChanged(object sender, EventArgs e)
	{
		if (!checkButtonSculpt.Checked)
		{
			return;
		}
		HideChildSheets();
		m_xucSculpt.Visible = true;
		m_xucSelection.SetSelectionItem("None");
		m_cViewportControl.WidgetMode = xUCViewportControl.EWidgetMode.None;
		m_cViewportControl.RefreshViewport();
	}

	private void HideChildSheets()
	{
		m_xucConstrain.Visible = false;
		m_xucRegion.Visible = false;
		m_xucSculpt.Visible = false;
		m_xucSelection.Visible = false;
	}

	private void SetViewportInputMode(xUCViewportControl.EInputMode eInputMode)
	{
		// The write happens only when the mode differs. When SetCameraInputMode reflects the
		// viewport's current mode back into the buttons, the chain ends here without assigning
		// InputMode again. The null check covers events that arrive before SheetInitialize.
		if (m_cViewportControl != null && eInputMode != m_cViewportControl.InputMode)
		{
			m_cViewportControl.InputMode = eInputMode;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// The child sheets are created in code rather than in the designer's components
			// container, so they are disposed here. The null-conditional calls cover disposal of a
			// toolbox whose SheetInitialize never ran.
			DisposeCore();
		}
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout that places every button and label and wires the CheckedChanged handlers.
	/// Every CheckButton starts with GroupIndex 0 here, and SheetInitialize later regroups the mode
	/// buttons.
	/// </summary>
	private void InitializeComponent()
	{
		this.checkButtonPointer = new DevExpress.XtraEditors.CheckButton();
		this.checkButtonTruckPedestal = new DevExpress.XtraEditors.CheckButton();
		this.checkButtonDolly = new DevExpress.XtraEditors.CheckButton();
		this.checkButtonOrbit = new DevExpress.XtraEditors.CheckButton();
		this.labelControlMouse3DX = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouse3DXValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouse3DY = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouse3DYValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouse3DZ = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouse3DZValue = new DevExpress.XtraEditors.LabelControl();
		this.checkButtonTranslate = new DevExpress.XtraEditors.CheckButton();
		this.checkButtonRotate = new DevExpress.XtraEditors.CheckButton();
		this.checkButtonScale = new DevExpress.XtraEditors.CheckButton();
		this.checkButtonRegion = new DevExpress.XtraEditors.CheckButton();
		this.checkButtonSculpt = new DevExpress.XtraEditors.CheckButton();
		this.labelControlMouse2DYValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouse2DY = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouse2DXValue = new DevExpress.XtraEditors.LabelControl();
		this.labelControlMouse2DX = new DevExpress.XtraEditors.LabelControl();
		this.labelControl2DCoordinatesTitle = new DevExpress.XtraEditors.LabelControl();
		this.labelControl3DCoordinatesTitle = new DevExpress.XtraEditors.LabelControl();
		this.checkButtonCamera = new DevExpress.XtraEditors.CheckButton();
		base.SuspendLayout();
		this.checkButtonPointer.GroupIndex = 0;
		this.checkButtonPointer.Location = new System.Drawing.Point(6, 6);
		this.checkButtonPointer.Margin = new System.Windows.Forms.Padding(6, 6, 3, 1);
		this.checkButtonPointer.Name = "checkButtonPointer";
		this.checkButtonPointer.Size = new System.Drawing.Size(29, 23);
		this.checkButtonPointer.TabIndex = 0;
		this.checkButtonPointer.TabStop = false;
		this.checkButtonPointer.CheckedChanged += new System.EventHandler(checkButtonPointer_CheckedChanged);
		this.checkButtonTruckPedestal.GroupIndex = 0;
		this.checkButtonTruckPedestal.Location = new System.Drawing.Point(6, 31);
		this.checkButtonTruckPedestal.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
		this.checkButtonTruckPedestal.Name = "checkButtonTruckPedestal";
		this.checkButtonTruckPedestal.Size = new System.Drawing.Size(29, 23);
		this.checkButtonTruckPedestal.TabIndex = 1;
		this.checkButtonTruckPedestal.TabStop = false;
		this.checkButtonTruckPedestal.CheckedChanged += new System.EventHandler(checkButtonTruckPedestal_CheckedChanged);
		this.checkButtonDolly.GroupIndex = 0;
		this.checkButtonDolly.Location = new System.Drawing.Point(6, 56);
		this.checkButtonDolly.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
		this.checkButtonDolly.Name = "checkButtonDolly";
		this.checkButtonDolly.Size = new System.Drawing.Size(29, 23);
		this.checkButtonDolly.TabIndex = 2;
		this.checkButtonDolly.TabStop = false;
		this.checkButtonDolly.CheckedChanged += new System.EventHandler(checkButtonDolly_CheckedChanged);
		this.checkButtonOrbit.GroupIndex = 0;
		this.checkButtonOrbit.Location = new System.Drawing.Point(6, 81);
		this.checkButtonOrbit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
		this.checkButtonOrbit.Name = "checkButtonOrbit";
		this.checkButtonOrbit.Size = new System.Drawing.Size(29, 23);
		this.checkButtonOrbit.TabIndex = 3;
		this.checkButtonOrbit.TabStop = false;
		this.checkButtonOrbit.CheckedChanged += new System.EventHandler(checkButtonOrbit_CheckedChanged);
		this.labelControlMouse3DX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse3DX.Location = new System.Drawing.Point(9, 212);
		this.labelControlMouse3DX.Name = "labelControlMouse3DX";
		this.labelControlMouse3DX.Size = new System.Drawing.Size(15, 15);
		this.labelControlMouse3DX.TabIndex = 10;
		this.labelControlMouse3DX.Text = "X:";
		this.labelControlMouse3DXValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse3DXValue.Location = new System.Drawing.Point(30, 212);
		this.labelControlMouse3DXValue.Name = "labelControlMouse3DXValue";
		this.labelControlMouse3DXValue.Size = new System.Drawing.Size(100, 15);
		this.labelControlMouse3DXValue.TabIndex = 11;
		this.labelControlMouse3DXValue.Text = "0";
		this.labelControlMouse3DY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse3DY.Location = new System.Drawing.Point(9, 233);
		this.labelControlMouse3DY.Name = "labelControlMouse3DY";
		this.labelControlMouse3DY.Size = new System.Drawing.Size(15, 15);
		this.labelControlMouse3DY.TabIndex = 12;
		this.labelControlMouse3DY.Text = "Y:";
		this.labelControlMouse3DYValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse3DYValue.Location = new System.Drawing.Point(30, 233);
		this.labelControlMouse3DYValue.Name = "labelControlMouse3DYValue";
		this.labelControlMouse3DYValue.Size = new System.Drawing.Size(100, 15);
		this.labelControlMouse3DYValue.TabIndex = 13;
		this.labelControlMouse3DYValue.Text = "0";
		this.labelControlMouse3DZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse3DZ.Location = new System.Drawing.Point(9, 254);
		this.labelControlMouse3DZ.Name = "labelControlMouse3DZ";
		this.labelControlMouse3DZ.Size = new System.Drawing.Size(15, 15);
		this.labelControlMouse3DZ.TabIndex = 14;
		this.labelControlMouse3DZ.Text = "Z:";
		this.labelControlMouse3DZValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse3DZValue.Location = new System.Drawing.Point(30, 254);
		this.labelControlMouse3DZValue.Name = "labelControlMouse3DZValue";
		this.labelControlMouse3DZValue.Size = new System.Drawing.Size(100, 15);
		this.labelControlMouse3DZValue.TabIndex = 15;
		this.labelControlMouse3DZValue.Text = "0";
		this.checkButtonTranslate.GroupIndex = 0;
		this.checkButtonTranslate.Location = new System.Drawing.Point(6, 309);
		this.checkButtonTranslate.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
		this.checkButtonTranslate.Name = "checkButtonTranslate";
		this.checkButtonTranslate.Size = new System.Drawing.Size(79, 23);
		this.checkButtonTranslate.TabIndex = 17;
		this.checkButtonTranslate.TabStop = false;
		this.checkButtonTranslate.Text = "Translate";
		this.checkButtonTranslate.CheckedChanged += new System.EventHandler(checkButtonTranslate_CheckedChanged);
		this.checkButtonRotate.GroupIndex = 0;
		this.checkButtonRotate.Location = new System.Drawing.Point(6, 334);
		this.checkButtonRotate.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
		this.checkButtonRotate.Name = "checkButtonRotate";
		this.checkButtonRotate.Size = new System.Drawing.Size(79, 23);
		this.checkButtonRotate.TabIndex = 18;
		this.checkButtonRotate.TabStop = false;
		this.checkButtonRotate.Text = "Rotate";
		this.checkButtonRotate.CheckedChanged += new System.EventHandler(checkButtonRotate_CheckedChanged);
		this.checkButtonScale.GroupIndex = 0;
		this.checkButtonScale.Location = new System.Drawing.Point(6, 359);
		this.checkButtonScale.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
		this.checkButtonScale.Name = "checkButtonScale";
		this.checkButtonScale.Size = new System.Drawing.Size(79, 23);
		this.checkButtonScale.TabIndex = 19;
		this.checkButtonScale.TabStop = false;
		this.checkButtonScale.Text = "Scale";
		this.checkButtonScale.CheckedChanged += new System.EventHandler(checkButtonScale_CheckedChanged);
		this.checkButtonRegion.GroupIndex = 0;
		this.checkButtonRegion.Location = new System.Drawing.Point(6, 384);
		this.checkButtonRegion.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
		this.checkButtonRegion.Name = "checkButtonRegion";
		this.checkButtonRegion.Size = new System.Drawing.Size(79, 23);
		this.checkButtonRegion.TabIndex = 20;
		this.checkButtonRegion.TabStop = false;
		this.checkButtonRegion.Text = "Region";
		this.checkButtonRegion.CheckedChanged += new System.EventHandler(checkButtonRegion_CheckedChanged);
		this.checkButtonSculpt.GroupIndex = 0;
		this.checkButtonSculpt.Location = new System.Drawing.Point(6, 409);
		this.checkButtonSculpt.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
		this.checkButtonSculpt.Name = "checkButtonSculpt";
		this.checkButtonSculpt.Size = new System.Drawing.Size(79, 23);
		this.checkButtonSculpt.TabIndex = 21;
		this.checkButtonSculpt.TabStop = false;
		this.checkButtonSculpt.Text = "Sculpt";
		this.checkButtonSculpt.CheckedChanged += new System.EventHandler(checkButtonSculpt_CheckedChanged);
		this.labelControlMouse2DYValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse2DYValue.Location = new System.Drawing.Point(30, 161);
		this.labelControlMouse2DYValue.Name = "labelControlMouse2DYValue";
		this.labelControlMouse2DYValue.Size = new System.Drawing.Size(100, 15);
		this.labelControlMouse2DYValue.TabIndex = 8;
		this.labelControlMouse2DYValue.Text = "0";
		this.labelControlMouse2DY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse2DY.Location = new System.Drawing.Point(9, 161);
		this.labelControlMouse2DY.Name = "labelControlMouse2DY";
		this.labelControlMouse2DY.Size = new System.Drawing.Size(15, 15);
		this.labelControlMouse2DY.TabIndex = 7;
		this.labelControlMouse2DY.Text = "Y:";
		this.labelControlMouse2DXValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse2DXValue.Location = new System.Drawing.Point(30, 140);
		this.labelControlMouse2DXValue.Name = "labelControlMouse2DXValue";
		this.labelControlMouse2DXValue.Size = new System.Drawing.Size(100, 15);
		this.labelControlMouse2DXValue.TabIndex = 6;
		this.labelControlMouse2DXValue.Text = "0";
		this.labelControlMouse2DX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControlMouse2DX.Location = new System.Drawing.Point(9, 140);
		this.labelControlMouse2DX.Name = "labelControlMouse2DX";
		this.labelControlMouse2DX.Size = new System.Drawing.Size(15, 15);
		this.labelControlMouse2DX.TabIndex = 5;
		this.labelControlMouse2DX.Text = "X:";
		this.labelControl2DCoordinatesTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControl2DCoordinatesTitle.Location = new System.Drawing.Point(9, 119);
		this.labelControl2DCoordinatesTitle.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
		this.labelControl2DCoordinatesTitle.Name = "labelControl2DCoordinatesTitle";
		this.labelControl2DCoordinatesTitle.Size = new System.Drawing.Size(85, 15);
		this.labelControl2DCoordinatesTitle.TabIndex = 4;
		this.labelControl2DCoordinatesTitle.Text = "2D Coordinates";
		this.labelControl3DCoordinatesTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.labelControl3DCoordinatesTitle.Location = new System.Drawing.Point(9, 191);
		this.labelControl3DCoordinatesTitle.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
		this.labelControl3DCoordinatesTitle.Name = "labelControl3DCoordinatesTitle";
		this.labelControl3DCoordinatesTitle.Size = new System.Drawing.Size(85, 15);
		this.labelControl3DCoordinatesTitle.TabIndex = 9;
		this.labelControl3DCoordinatesTitle.Text = "3D Coordinates";
		this.checkButtonCamera.GroupIndex = 0;
		this.checkButtonCamera.Location = new System.Drawing.Point(6, 284);
		this.checkButtonCamera.Margin = new System.Windows.Forms.Padding(3, 12, 3, 1);
		this.checkButtonCamera.Name = "checkButtonCamera";
		this.checkButtonCamera.Size = new System.Drawing.Size(79, 23);
		this.checkButtonCamera.TabIndex = 16;
		this.checkButtonCamera.TabStop = false;
		this.checkButtonCamera.Text = "Camera";
		this.checkButtonCamera.CheckedChanged += new System.EventHandler(checkButtonCamera_CheckedChanged);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.checkButtonCamera);
		base.Controls.Add(this.labelControl3DCoordinatesTitle);
		base.Controls.Add(this.labelControl2DCoordinatesTitle);
		base.Controls.Add(this.labelControlMouse2DYValue);
		base.Controls.Add(this.labelControlMouse2DY);
		base.Controls.Add(this.labelControlMouse2DXValue);
		base.Controls.Add(this.labelControlMouse2DX);
		base.Controls.Add(this.checkButtonSculpt);
		base.Controls.Add(this.checkButtonRegion);
		base.Controls.Add(this.checkButtonScale);
		base.Controls.Add(this.checkButtonRotate);
		base.Controls.Add(this.checkButtonTranslate);
		base.Controls.Add(this.labelControlMouse3DZValue);
		base.Controls.Add(this.labelControlMouse3DZ);
		base.Controls.Add(this.labelControlMouse3DYValue);
		base.Controls.Add(this.labelControlMouse3DY);
		base.Controls.Add(this.labelControlMouse3DXValue);
		base.Controls.Add(this.labelControlMouse3DX);
		base.Controls.Add(this.checkButtonOrbit);
		base.Controls.Add(this.checkButtonDolly);
		base.Controls.Add(this.checkButtonTruckPedestal);
		base.Controls.Add(this.checkButtonPointer);
		base.Name = "xUCToolbox";
		base.Size = new System.Drawing.Size(140, 654);
		base.ResumeLayout(false);
	}
}
