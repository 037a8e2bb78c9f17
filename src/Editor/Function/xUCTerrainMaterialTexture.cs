/*
 * A DevExpress user control edits the terrain texture settings held in the shared Common values:
 * the diffuse texture path, the U and V tiling, and the vertex color. SheetInitialize must run
 * first, because it binds the main form and the terrain that UpdateTerrain uses. RefreshSheet and
 * ResetSheet copy Common into the editors, and SaveSheet copies the editors back. User edits write
 * Common at once, then either rebuild the terrain or only update its colors, and then raise
 * SheetPropertyChanged. While code sets editor values itself, m_nDoBlockEvents keeps the color and
 * tiling handlers from acting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Editor.Function;

internal class xUCTerrainMaterialTexture : XtraUserControl
{
	public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

	private xformMain m_cFormMain;

	private Terrain m_cTerrain;

	/// <summary>
	/// While true, the color and tiling handlers return without touching Common or the terrain.
	/// </summary>
	private bool m_nDoBlockEvents;

	/// <summary>
	/// Position of the browse button in the filespec editor's button list; position 1 is the load
	/// button that SheetInitialize adds.
	/// </summary>
	private const int BUTTONEDIT_BUTTONINDEX_ELLIPSES = 0;

	private const int BUTTONEDIT_BUTTONINDEX_LOAD = 1;

	// DevExpress
	private IContainer components;

	private LabelControl labelControlTextureVertexColor;

	private ColorPickEdit colorPickEditTextureVertexColor;

	private CheckButton checkButtonTextureUVLock;

	private SpinEdit spinEditTextureVTiling;

	private SpinEdit spinEditTextureUTiling;

	private LabelControl labelControlTextureUVTiling;

	private LabelControl labelControlTextureFilespec;

	private ButtonEdit buttonEditTextureFilespec;

	private SimpleButton simpleButtonTextureFill;

	// DevExpress event
	public event SheetPropertyChangedHandler SheetPropertyChanged;

	// Constructor
	public xUCTerrainMaterialTexture()
	{
		InitializeComponent();
	}

	// Middleware
	protected virtual void OnSheetPropertyChanged(EventArgs e)
	{
		// The null check avoids an exception when nothing has subscribed.
		if (this.SheetPropertyChanged != null)
		{
			this.SheetPropertyChanged(this, e);
		}
	}

	private void SetControlsToClassValues()
	{
		buttonEditTextureFilespec.Text = Common.TextureDiffuseFilespec;
		spinEditTextureUTiling.Value = (decimal)Common.TextureUTiling;
		spinEditTextureVTiling.Value = (decimal)Common.TextureVTiling;
		// Common stores the vertex color as a packed ABGR integer, so it is converted to a Color
		// for the picker.
		colorPickEditTextureVertexColor.Color = Colorx.ConvertABGRtoColor(Common.TextureVertexColor);
	}

	private void UpdateTerrain()
	{
		// The wait cursor and wait form stay up while Create rebuilds the whole terrain.
		Cursor.Current = Cursors.WaitCursor;
		SplashScreenManagerx.ShowWaitForm(m_cFormMain, Resources.z_Wait_PreparingTexture);
		m_cTerrain.Create();
		SplashScreenManagerx.CloseWaitForm();
		Cursor.Current = Cursors.Default;
	}


	// DevExpress

	public void SheetInitialize(xformMain formMain)
	{
		// Setting editor values below fires ValueChanged and ColorChanged, so the handlers are
		// blocked until setup ends.
		this.m_nDoBlockEvents = true;
		this.m_cFormMain = formMain;
		this.m_cTerrain = formMain.dlgViewportControl.Terrain;
		ButtonEditx.AddButtonOK(this.buttonEditTextureFilespec);
		ButtonEditx.ButtonToolTip(this.buttonEditTextureFilespec, 0, Resources.z_ToolTip_FileOpen);
		ButtonEditx.ButtonToolTip(this.buttonEditTextureFilespec, 1, Resources.z_ToolTip_FileLoad);
		ButtonEditx.SetMaxLengthToPathMaximum(this.buttonEditTextureFilespec);
		ColorPickEditx.ShowWebSafeColors(this.colorPickEditTextureVertexColor);
		SpinEditx.MaskNumericFixedDecimalPlaces(this.spinEditTextureUTiling, 2);
		// Tiling is kept between 1 and 8192 and shown with two decimals.
		SpinEditx.MinimumMaximum(this.spinEditTextureUTiling, decimal.One, new decimal(8192));
		SpinEditx.MaskNumericFixedDecimalPlaces(this.spinEditTextureVTiling, 2);
		SpinEditx.MinimumMaximum(this.spinEditTextureVTiling, decimal.One, new decimal(8192));
		CheckButtonx.Image(this.checkButtonTextureUVLock, Resources.imgLock);
		this.SetControlsToClassValues();
		this.m_nDoBlockEvents = false;
	}


	// Public functions

	public void RefreshSheet()
	{
		this.m_nDoBlockEvents = true;
		this.SetControlsToClassValues();
		this.m_nDoBlockEvents = false;
	}

	public void ResetSheet()
	{
		this.m_nDoBlockEvents = true;
		Common.TextureDiffuseFilespec = null;
		// Only Common and the editors are reset; the terrain is not rebuilt and no event is
		// raised.
		Common.TextureUTiling = 32f;
		Common.TextureVTiling = 32f;
		Common.TextureVertexColor = 4290822336u;
		this.SetControlsToClassValues();
		this.m_nDoBlockEvents = false;
	}

	public void SaveSheet()
	{
		// Decimal spin values are narrowed to float for Common.
		Common.TextureDiffuseFilespec = this.buttonEditTextureFilespec.Text;
		Common.TextureUTiling = (float)this.spinEditTextureUTiling.Value;
		Common.TextureVTiling = (float)this.spinEditTextureVTiling.Value;
		Common.TextureVertexColor = Colorx.ConvertColorToABGR(this.colorPickEditTextureVertexColor.Color);
	}


	// DevExpress middleware

	private void buttonEditTextureFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
	{
		// The pressed button is matched by its position: 0 opens a file dialog and 1 applies the
		// typed path.
		switch (((ButtonEdit)sender).Properties.Buttons.IndexOf(e.Button))
		{
		case 0:
		{
			string textureOpenFilespec = FileDialogx.GetTextureOpenFilespec();
			// An empty or null result leaves the text, Common and the terrain unchanged.
			if (string.IsNullOrEmpty(textureOpenFilespec))
			{
				break;
			}
			this.buttonEditTextureFilespec.Text = textureOpenFilespec;
			Common.TextureDiffuseFilespec = textureOpenFilespec;
			this.UpdateTerrain();
			this.OnSheetPropertyChanged(new EventArgs());
			break;
		}
		case 1:
		{
			string text = this.buttonEditTextureFilespec.Text;
			Common.TextureDiffuseFilespec = text;
			this.UpdateTerrain();
			this.OnSheetPropertyChanged(new EventArgs());
			break;
		}
		}
	}

	private void buttonEditTextureFilespec_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Pressing Enter applies the typed path the same way the load button does.
		if (e.KeyChar == '\r')
		{
			Common.TextureDiffuseFilespec = this.buttonEditTextureFilespec.Text;
			this.UpdateTerrain();
			this.OnSheetPropertyChanged(new EventArgs());
		}
	}

	private void colorPickEditTextureVertexColor_ColorChanged(object sender, EventArgs e)
	{
		if (!this.m_nDoBlockEvents)
		{
			Common.TextureVertexColor = Colorx.ConvertColorToABGR(this.colorPickEditTextureVertexColor.Color);
			// A color change refreshes only the terrain colors, with no full rebuild.
			this.m_cTerrain.UpdateColors();
			this.OnSheetPropertyChanged(new EventArgs());
		}
	}

	private void spinEditTextureUTiling_ValueChanged(object sender, EventArgs e)
	{
		if (!this.m_nDoBlockEvents)
		{
			// Blocking here stops the V handler from running when V is set below, so the terrain
			// is built once. For example, with the lock on, setting U to 4 sets V and both Common
			// values to 4, and Create runs one time.
			this.m_nDoBlockEvents = true;
			Common.TextureUTiling = (float)this.spinEditTextureUTiling.Value;
			if (this.checkButtonTextureUVLock.Checked)
			{
				this.spinEditTextureVTiling.Value = this.spinEditTextureUTiling.Value;
				Common.TextureVTiling = (float)this.spinEditTextureVTiling.Value;
			}
			this.UpdateTerrain();
			this.OnSheetPropertyChanged(new EventArgs());
			this.m_nDoBlockEvents = false;
		}
	}

	private void spinEditTextureVTiling_ValueChanged(object sender, EventArgs e)
	{
		if (!this.m_nDoBlockEvents)
		{
			Common.TextureVTiling = (float)this.spinEditTextureVTiling.Value;
			this.UpdateTerrain();
			this.OnSheetPropertyChanged(new EventArgs());
		}
	}

	private void checkButtonTextureUVLock_CheckedChanged(object sender, EventArgs e)
	{
		// This handler has no block check. Copying U into V fires the V handler, which writes
		// Common and rebuilds the terrain; with U at 2 and V at 5, locking sets V to 2 and
		// rebuilds.
		if (this.checkButtonTextureUVLock.Checked)
		{
			this.spinEditTextureVTiling.Enabled = false;
			this.spinEditTextureVTiling.Value = this.spinEditTextureUTiling.Value;
		}
		else
		{
			this.spinEditTextureVTiling.Enabled = true;
		}
	}

	private void simpleButtonTextureFill_Click(object sender, EventArgs e)
	{
		// Both spins are set to 1 while blocked, so the terrain is rebuilt only once.
		this.m_nDoBlockEvents = true;
		this.spinEditTextureUTiling.Value = decimal.One;
		this.spinEditTextureVTiling.Value = decimal.One;
		Common.TextureUTiling = 1f;
		Common.TextureVTiling = 1f;
		this.UpdateTerrain();
		this.OnSheetPropertyChanged(new EventArgs());
		this.m_nDoBlockEvents = false;
	}



	protected override void Dispose(bool disposing)
	{
		// Disposes the designer components container only during explicit disposal.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates, positions and wires the editors. SheetInitialize later adds the load button, the
	/// ranges and the masks.
	/// </summary>
	private void InitializeComponent()
	{
		this.labelControlTextureVertexColor = new DevExpress.XtraEditors.LabelControl();
		this.colorPickEditTextureVertexColor = new DevExpress.XtraEditors.ColorPickEdit();
		this.checkButtonTextureUVLock = new DevExpress.XtraEditors.CheckButton();
		this.spinEditTextureVTiling = new DevExpress.XtraEditors.SpinEdit();
		this.spinEditTextureUTiling = new DevExpress.XtraEditors.SpinEdit();
		this.labelControlTextureUVTiling = new DevExpress.XtraEditors.LabelControl();
		this.labelControlTextureFilespec = new DevExpress.XtraEditors.LabelControl();
		this.buttonEditTextureFilespec = new DevExpress.XtraEditors.ButtonEdit();
		this.simpleButtonTextureFill = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize)(this.colorPickEditTextureVertexColor.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditTextureVTiling.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditTextureUTiling.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.buttonEditTextureFilespec.Properties)).BeginInit();
		base.SuspendLayout();
		// 
		// labelControlTextureVertexColor
		// 
		this.labelControlTextureVertexColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlTextureVertexColor.Location = new System.Drawing.Point(9, 30);
		this.labelControlTextureVertexColor.Name = "labelControlTextureVertexColor";
		this.labelControlTextureVertexColor.Size = new System.Drawing.Size(75, 17);
		this.labelControlTextureVertexColor.TabIndex = 2;
		this.labelControlTextureVertexColor.Text = "Vertex color:";
		// 
		// colorPickEditTextureVertexColor
		// 
		this.colorPickEditTextureVertexColor.EditValue = System.Drawing.Color.Empty;
		this.colorPickEditTextureVertexColor.Location = new System.Drawing.Point(90, 29);
		this.colorPickEditTextureVertexColor.Name = "colorPickEditTextureVertexColor";
		this.colorPickEditTextureVertexColor.Properties.AutomaticColor = System.Drawing.Color.Black;
		this.colorPickEditTextureVertexColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.colorPickEditTextureVertexColor.Size = new System.Drawing.Size(173, 20);
		this.colorPickEditTextureVertexColor.TabIndex = 3;
		this.colorPickEditTextureVertexColor.ColorChanged += new System.EventHandler(this.colorPickEditTextureVertexColor_ColorChanged);
		// 
		// checkButtonTextureUVLock
		// 
		this.checkButtonTextureUVLock.Location = new System.Drawing.Point(240, 55);
		this.checkButtonTextureUVLock.Name = "checkButtonTextureUVLock";
		this.checkButtonTextureUVLock.Size = new System.Drawing.Size(23, 20);
		this.checkButtonTextureUVLock.TabIndex = 7;
		this.checkButtonTextureUVLock.CheckedChanged += new System.EventHandler(this.checkButtonTextureUVLock_CheckedChanged);
		// 
		// spinEditTextureVTiling
		// 
		this.spinEditTextureVTiling.EditValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.spinEditTextureVTiling.Location = new System.Drawing.Point(165, 55);
		this.spinEditTextureVTiling.Name = "spinEditTextureVTiling";
		this.spinEditTextureVTiling.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditTextureVTiling.Size = new System.Drawing.Size(69, 20);
		this.spinEditTextureVTiling.TabIndex = 6;
		this.spinEditTextureVTiling.ValueChanged += new System.EventHandler(this.spinEditTextureVTiling_ValueChanged);
		// 
		// spinEditTextureUTiling
		// 
		this.spinEditTextureUTiling.EditValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.spinEditTextureUTiling.Location = new System.Drawing.Point(90, 55);
		this.spinEditTextureUTiling.Name = "spinEditTextureUTiling";
		this.spinEditTextureUTiling.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.spinEditTextureUTiling.Size = new System.Drawing.Size(69, 20);
		this.spinEditTextureUTiling.TabIndex = 5;
		this.spinEditTextureUTiling.ValueChanged += new System.EventHandler(this.spinEditTextureUTiling_ValueChanged);
		// 
		// labelControlTextureUVTiling
		// 
		this.labelControlTextureUVTiling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlTextureUVTiling.Location = new System.Drawing.Point(9, 56);
		this.labelControlTextureUVTiling.Name = "labelControlTextureUVTiling";
		this.labelControlTextureUVTiling.Size = new System.Drawing.Size(75, 17);
		this.labelControlTextureUVTiling.TabIndex = 4;
		this.labelControlTextureUVTiling.Text = "UV tiling:";
		// 
		// labelControlTextureFilespec
		// 
		this.labelControlTextureFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControlTextureFilespec.Location = new System.Drawing.Point(9, 4);
		this.labelControlTextureFilespec.Margin = new System.Windows.Forms.Padding(9, 4, 3, 3);
		this.labelControlTextureFilespec.Name = "labelControlTextureFilespec";
		this.labelControlTextureFilespec.Size = new System.Drawing.Size(75, 17);
		this.labelControlTextureFilespec.TabIndex = 0;
		this.labelControlTextureFilespec.Text = "Texture:";
		// 
		// buttonEditTextureFilespec
		// 
		this.buttonEditTextureFilespec.Location = new System.Drawing.Point(90, 3);
		this.buttonEditTextureFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
		this.buttonEditTextureFilespec.Name = "buttonEditTextureFilespec";
		this.buttonEditTextureFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton()});
		this.buttonEditTextureFilespec.Size = new System.Drawing.Size(301, 20);
		this.buttonEditTextureFilespec.TabIndex = 1;
		this.buttonEditTextureFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditTextureFilespec_ButtonClick);
		this.buttonEditTextureFilespec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditTextureFilespec_KeyPress);
		// 
		// simpleButtonTextureFill
		// 
		this.simpleButtonTextureFill.Location = new System.Drawing.Point(269, 53);
		this.simpleButtonTextureFill.Name = "simpleButtonTextureFill";
		this.simpleButtonTextureFill.Size = new System.Drawing.Size(45, 23);
		this.simpleButtonTextureFill.TabIndex = 8;
		this.simpleButtonTextureFill.Text = "1,1";
		this.simpleButtonTextureFill.Click += new System.EventHandler(this.simpleButtonTextureFill_Click);
		// 
		// xUCTerrainMaterialTexture
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.simpleButtonTextureFill);
		this.Controls.Add(this.labelControlTextureVertexColor);
		this.Controls.Add(this.colorPickEditTextureVertexColor);
		this.Controls.Add(this.checkButtonTextureUVLock);
		this.Controls.Add(this.spinEditTextureVTiling);
		this.Controls.Add(this.spinEditTextureUTiling);
		this.Controls.Add(this.labelControlTextureUVTiling);
		this.Controls.Add(this.labelControlTextureFilespec);
		this.Controls.Add(this.buttonEditTextureFilespec);
		this.Name = "xUCTerrainMaterialTexture";
		this.Size = new System.Drawing.Size(400, 85);
		((System.ComponentModel.ISupportInitialize)(this.colorPickEditTextureVertexColor.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditTextureVTiling.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinEditTextureUTiling.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.buttonEditTextureFilespec.Properties)).EndInit();
		base.ResumeLayout(false);
	}
}
