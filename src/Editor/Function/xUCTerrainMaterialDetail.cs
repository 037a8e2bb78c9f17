/*
 * Settings panel for the terrain detail texture: a check edit that turns it on or off, and U and V
 * tiling spin edits that can be locked together. The values live in the static Common settings.
 * SheetInitialize must run first, because it fetches the terrain and sets up the spin edits;
 * RefreshSheet, ResetSheet and SaveSheet then copy values between Common and the controls. A user
 * edit writes Common at once, rebuilds the terrain and raises SheetPropertyChanged, while
 * m_nDoBlockEvents silences those handlers whenever the code itself sets control values.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Editor.Function
{
	/// <summary>
	/// UserControl for the dlgMaterial.
	/// </summary>
	internal class xUCTerrainMaterialDetail : XtraUserControl
	{
		/// <summary>
		/// Signature of SheetPropertyChanged; the sender passed is always this control.
		/// </summary>
		public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

		/// <summary>
		/// Reference to the terrain.
		/// </summary>
		private Terrain m_cTerrain;

		/// <summary>
		/// Disable the events because the settings are checked in different functions.
		/// </summary>
		private bool m_nDoBlockEvents;

		/// <summary>
		/// Container with the components.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// When checked, V tiling follows U tiling and its spin edit is disabled.
		/// </summary>
		private CheckButton checkButtonDetailUVLock;
		private SpinEdit spinEditDetailVTiling;
		private SpinEdit spinEditDetailUTiling;
		private LabelControl labelControlDetailUVTiling;
		private CheckEdit checkEditShowDetailTexture;

		/// <summary>Initializes a new instance of the <see cref="xUCTerrainMaterialDetail" /> class.</summary>
		public xUCTerrainMaterialDetail()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Fill the sheet and do settings.
		/// </summary>
		public void SheetInitialize(xformMain formMain)
		{
			// Blocks the change handlers so that filling the controls below does not write Common
			// or rebuild the terrain.
			this.m_nDoBlockEvents = true;

			// UpdateTerrain uses this reference, so SheetInitialize must run before any user edit
			// reaches a handler.
			this.m_cTerrain = formMain.dlgViewportControl.Terrain;

			this.checkEditShowDetailTexture.Checked = Common.DoUseDetailTexture;

			// Detail texture
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(this.spinEditDetailUTiling, 2);
			// Limits tiling to 1 through 8192, shown with two decimal places.
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditDetailUTiling, 1, 8192);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(this.spinEditDetailVTiling, 2);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditDetailVTiling, 1, 8192);

			QUAMERA.HMES.DevExpressx.CheckButtonx.Image(this.checkButtonDetailUVLock, Resources.imgLock);

			SetControlsToClassValues();

			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Put the class-values to the controls.
		/// </summary>
		public void RefreshSheet()
		{
			this.m_nDoBlockEvents = true;

			SetControlsToClassValues();

			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Reset the settings on the tab to their default values.
		/// </summary>
		public void ResetSheet()
		{
			this.m_nDoBlockEvents = true;

			// Defaults are detail texture on and tiling 8 in both directions.
			Common.DoUseDetailTexture = true;

			Common.DetailTextureUTiling = 8f;
			Common.DetailTextureVTiling = 8f;

			SetControlsToClassValues();

			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Save the settings from the controls to the class.
		/// Don't update the terrain view! Done on tab change or save.
		/// </summary>
		public void SaveSheet()
		{
			// Only copies to Common; unlike the handlers, it neither rebuilds the terrain nor
			// raises SheetPropertyChanged.
			Common.DoUseDetailTexture = this.checkEditShowDetailTexture.Checked;

			Common.DetailTextureUTiling = (float)this.spinEditDetailUTiling.Value;
			Common.DetailTextureVTiling = (float)this.spinEditDetailVTiling.Value;
		}

		/// <summary>
		/// Redraw the terrain with or without detail texture.
		/// </summary>
		private void checkEditShowDetailTexture_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;

			// Disabled while the terrain is rebuilt and re-enabled after the event is raised.
			this.checkEditShowDetailTexture.Enabled = false;

			Common.DoUseDetailTexture = this.checkEditShowDetailTexture.Checked;

			UpdateTerrain();

			OnSheetPropertyChanged(new EventArgs());

			this.checkEditShowDetailTexture.Enabled = true;
		}

		/// <summary>
		/// Set the detail texture U-tiling.
		/// </summary>
		private void spinEditDetailUTiling_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;

			// Setting the flag stops spinEditDetailVTiling_ValueChanged from acting when V is
			// mirrored below, so each U change rebuilds the terrain and raises the event once.
			this.m_nDoBlockEvents = true;

			Common.DetailTextureUTiling = (float)this.spinEditDetailUTiling.Value;

			if (this.checkButtonDetailUVLock.Checked)
			{
				// With the lock on, entering U 12.5 sets V to 12.5 in both the control and Common.
				this.spinEditDetailVTiling.Value = this.spinEditDetailUTiling.Value;
				Common.DetailTextureVTiling = (float)this.spinEditDetailVTiling.Value;
			}

			UpdateTerrain();

			OnSheetPropertyChanged(new EventArgs());

			this.m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Set the detail texture V-tiling.
		/// </summary>
		private void spinEditDetailVTiling_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_nDoBlockEvents)
				return;

			Common.DetailTextureVTiling = (float)this.spinEditDetailVTiling.Value;

			UpdateTerrain();

			OnSheetPropertyChanged(new EventArgs());
		}

		/// <summary>
		/// Lock the U and V setting for detail texture to be the same.
		/// </summary>
		private void checkButtonDetailUVLock_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.checkButtonDetailUVLock.Checked)
			{
				this.spinEditDetailVTiling.Enabled = true;
			}
			else
			{
				this.spinEditDetailVTiling.Enabled = false;
				// Not wrapped in m_nDoBlockEvents, so if V differs from U this assignment fires
				// spinEditDetailVTiling_ValueChanged, which stores V in Common and rebuilds the
				// terrain.
				this.spinEditDetailVTiling.Value = this.spinEditDetailUTiling.Value;
			}
		}

		/// <summary>Event raised if a sheet property was changed.</summary>
		public event SheetPropertyChangedHandler SheetPropertyChanged;

		/// <summary>
		/// Raise the event.
		/// </summary>
		protected virtual void OnSheetPropertyChanged(EventArgs e)
		{
			// Nothing is raised when no handler is attached.
			if (SheetPropertyChanged != null)
				SheetPropertyChanged(this, e);
		}

		/// <summary>
		/// Put the settings from the class to the controls.
		/// </summary>
		private void SetControlsToClassValues()
		{
			this.checkEditShowDetailTexture.Checked = Common.DoUseDetailTexture;

			// Setting Value fires ValueChanged; the handlers ignore it only because every caller
			// sets m_nDoBlockEvents first.
			this.spinEditDetailUTiling.Value = (decimal)Common.DetailTextureUTiling;
			this.spinEditDetailVTiling.Value = (decimal)Common.DetailTextureVTiling;
		}

		/// <summary>
		/// Reload the terrain because the settings were changed.
		/// </summary>
		private void UpdateTerrain()
		{
			// The wait cursor stays up while Create runs.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// Runs after every user edit, using the terrain fetched in SheetInitialize.
			this.m_cTerrain.Create();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on explicit disposal, not during
			// finalization.
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkButtonDetailUVLock = new DevExpress.XtraEditors.CheckButton();
			this.spinEditDetailVTiling = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditDetailUTiling = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlDetailUVTiling = new DevExpress.XtraEditors.LabelControl();
			this.checkEditShowDetailTexture = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDetailVTiling.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDetailUTiling.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditShowDetailTexture.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// checkButtonDetailUVLock
			// 
			this.checkButtonDetailUVLock.Location = new System.Drawing.Point(240, 29);
			this.checkButtonDetailUVLock.Name = "checkButtonDetailUVLock";
			this.checkButtonDetailUVLock.Size = new System.Drawing.Size(23, 20);
			this.checkButtonDetailUVLock.TabIndex = 4;
			this.checkButtonDetailUVLock.CheckedChanged += new System.EventHandler(this.checkButtonDetailUVLock_CheckedChanged);
			// 
			// spinEditDetailVTiling
			// 
			this.spinEditDetailVTiling.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditDetailVTiling.Location = new System.Drawing.Point(165, 29);
			this.spinEditDetailVTiling.Name = "spinEditDetailVTiling";
			this.spinEditDetailVTiling.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditDetailVTiling.Size = new System.Drawing.Size(69, 20);
			this.spinEditDetailVTiling.TabIndex = 3;
			this.spinEditDetailVTiling.ValueChanged += new System.EventHandler(this.spinEditDetailVTiling_ValueChanged);
			// 
			// spinEditDetailUTiling
			// 
			this.spinEditDetailUTiling.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditDetailUTiling.Location = new System.Drawing.Point(90, 29);
			this.spinEditDetailUTiling.Name = "spinEditDetailUTiling";
			this.spinEditDetailUTiling.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditDetailUTiling.Size = new System.Drawing.Size(69, 20);
			this.spinEditDetailUTiling.TabIndex = 2;
			this.spinEditDetailUTiling.ValueChanged += new System.EventHandler(this.spinEditDetailUTiling_ValueChanged);
			// 
			// labelControlDetailUVTiling
			// 
			this.labelControlDetailUVTiling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlDetailUVTiling.Location = new System.Drawing.Point(9, 30);
			this.labelControlDetailUVTiling.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.labelControlDetailUVTiling.Name = "labelControlDetailUVTiling";
			this.labelControlDetailUVTiling.Size = new System.Drawing.Size(75, 17);
			this.labelControlDetailUVTiling.TabIndex = 1;
			this.labelControlDetailUVTiling.Text = "UV tiling:";
			// 
			// checkEditShowDetailTexture
			// 
			this.checkEditShowDetailTexture.Location = new System.Drawing.Point(90, 3);
			this.checkEditShowDetailTexture.Name = "checkEditShowDetailTexture";
			this.checkEditShowDetailTexture.Properties.Caption = "Show detail texture";
			this.checkEditShowDetailTexture.Size = new System.Drawing.Size(141, 20);
			this.checkEditShowDetailTexture.TabIndex = 0;
			this.checkEditShowDetailTexture.CheckedChanged += new System.EventHandler(this.checkEditShowDetailTexture_CheckedChanged);
			// 
			// xUCTerrainMaterialDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkButtonDetailUVLock);
			this.Controls.Add(this.spinEditDetailVTiling);
			this.Controls.Add(this.spinEditDetailUTiling);
			this.Controls.Add(this.labelControlDetailUVTiling);
			this.Controls.Add(this.checkEditShowDetailTexture);
			this.Name = "xUCTerrainMaterialDetail";
			this.Size = new System.Drawing.Size(400, 60);
			((System.ComponentModel.ISupportInitialize)(this.spinEditDetailVTiling.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDetailUTiling.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditShowDetailTexture.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
