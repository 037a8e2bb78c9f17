namespace QUAMERA.HMES.Editor.Function
{
    partial class xUCGridsHomeGrid
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.labelControlDimensions = new DevExpress.XtraEditors.LabelControl();
			this.labelControlMajorLines = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSpacing = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSize = new DevExpress.XtraEditors.LabelControl();
			this.checkEditMultiDensity = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditMajorLines = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditSpacing = new DevExpress.XtraEditors.SpinEdit();
			this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
			this.barToolbarMain = new DevExpress.XtraBars.Bar();
			this.standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMultiDensity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMajorLines.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSpacing.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlDimensions
			// 
			this.labelControlDimensions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlDimensions.Location = new System.Drawing.Point(179, 117);
			this.labelControlDimensions.Name = "labelControlDimensions";
			this.labelControlDimensions.Size = new System.Drawing.Size(79, 17);
			this.labelControlDimensions.TabIndex = 6;
			this.labelControlDimensions.Text = "0";
			// 
			// labelControlMajorLines
			// 
			this.labelControlMajorLines.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMajorLines.Location = new System.Drawing.Point(9, 91);
			this.labelControlMajorLines.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
			this.labelControlMajorLines.Name = "labelControlMajorLines";
			this.labelControlMajorLines.Size = new System.Drawing.Size(89, 17);
			this.labelControlMajorLines.TabIndex = 2;
			this.labelControlMajorLines.Text = "Major lines:";
			// 
			// labelControlSpacing
			// 
			this.labelControlSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSpacing.Location = new System.Drawing.Point(9, 143);
			this.labelControlSpacing.Name = "labelControlSpacing";
			this.labelControlSpacing.Size = new System.Drawing.Size(89, 17);
			this.labelControlSpacing.TabIndex = 7;
			this.labelControlSpacing.Text = "Spacing:";
			// 
			// labelControlSize
			// 
			this.labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSize.Location = new System.Drawing.Point(9, 117);
			this.labelControlSize.Name = "labelControlSize";
			this.labelControlSize.Size = new System.Drawing.Size(89, 17);
			this.labelControlSize.TabIndex = 4;
			this.labelControlSize.Text = "Size:";
			// 
			// checkEditMultiDensity
			// 
			this.checkEditMultiDensity.Location = new System.Drawing.Point(9, 65);
			this.checkEditMultiDensity.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.checkEditMultiDensity.Name = "checkEditMultiDensity";
			this.checkEditMultiDensity.Properties.Caption = "Multi-density";
			this.checkEditMultiDensity.Size = new System.Drawing.Size(161, 20);
			this.checkEditMultiDensity.TabIndex = 1;
			this.checkEditMultiDensity.CheckedChanged += new System.EventHandler(this.checkEditMultiDensity_CheckedChanged);
			// 
			// spinEditMajorLines
			// 
			this.spinEditMajorLines.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditMajorLines.Location = new System.Drawing.Point(104, 90);
			this.spinEditMajorLines.Name = "spinEditMajorLines";
			this.spinEditMajorLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditMajorLines.Size = new System.Drawing.Size(69, 20);
			this.spinEditMajorLines.TabIndex = 3;
			this.spinEditMajorLines.ValueChanged += new System.EventHandler(this.spinEditMajorLines_ValueChanged);
			// 
			// spinEditSize
			// 
			this.spinEditSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditSize.Location = new System.Drawing.Point(104, 116);
			this.spinEditSize.Name = "spinEditSize";
			this.spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditSize.Size = new System.Drawing.Size(69, 20);
			this.spinEditSize.TabIndex = 5;
			this.spinEditSize.ValueChanged += new System.EventHandler(this.spinEditSize_ValueChanged);
			// 
			// spinEditSpacing
			// 
			this.spinEditSpacing.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditSpacing.Location = new System.Drawing.Point(104, 142);
			this.spinEditSpacing.Name = "spinEditSpacing";
			this.spinEditSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditSpacing.Size = new System.Drawing.Size(69, 20);
			this.spinEditSpacing.TabIndex = 8;
			this.spinEditSpacing.ValueChanged += new System.EventHandler(this.spinEditSpacing_ValueChanged);
			// 
			// barManagerMain
			// 
			this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbarMain});
			this.barManagerMain.DockControls.Add(this.barDockControlTop);
			this.barManagerMain.DockControls.Add(this.barDockControlBottom);
			this.barManagerMain.DockControls.Add(this.barDockControlLeft);
			this.barManagerMain.DockControls.Add(this.barDockControlRight);
			this.barManagerMain.DockControls.Add(this.standaloneBarDockControlMain);
			this.barManagerMain.Form = this;
			// 
			// barToolbarMain
			// 
			this.barToolbarMain.BarName = "Tools";
			this.barToolbarMain.DockCol = 0;
			this.barToolbarMain.DockRow = 0;
			this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barToolbarMain.FloatLocation = new System.Drawing.Point(345, 324);
			this.barToolbarMain.StandaloneBarDockControl = this.standaloneBarDockControlMain;
			this.barToolbarMain.Text = "Tools";
			// 
			// standaloneBarDockControlMain
			// 
			this.standaloneBarDockControlMain.AutoSize = true;
			this.standaloneBarDockControlMain.CausesValidation = false;
			this.standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
			this.standaloneBarDockControlMain.Manager = this.barManagerMain;
			this.standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
			this.standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 20);
			this.standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerMain;
			this.barDockControlTop.Size = new System.Drawing.Size(400, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 570);
			this.barDockControlBottom.Manager = this.barManagerMain;
			this.barDockControlBottom.Size = new System.Drawing.Size(400, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerMain;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 570);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(400, 0);
			this.barDockControlRight.Manager = this.barManagerMain;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 570);
			// 
			// labelControlTitle
			// 
			this.labelControlTitle.Appearance.Options.UseTextOptions = true;
			this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
			this.labelControlTitle.Name = "labelControlTitle";
			this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
			this.labelControlTitle.TabIndex = 0;
			this.labelControlTitle.Text = "HOME GRID";
			// 
			// xUCGridsHomeGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.standaloneBarDockControlMain);
			this.Controls.Add(this.labelControlTitle);
			this.Controls.Add(this.spinEditSpacing);
			this.Controls.Add(this.spinEditSize);
			this.Controls.Add(this.spinEditMajorLines);
			this.Controls.Add(this.checkEditMultiDensity);
			this.Controls.Add(this.labelControlDimensions);
			this.Controls.Add(this.labelControlMajorLines);
			this.Controls.Add(this.labelControlSpacing);
			this.Controls.Add(this.labelControlSize);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "xUCGridsHomeGrid";
			this.Size = new System.Drawing.Size(400, 570);
			((System.ComponentModel.ISupportInitialize)(this.checkEditMultiDensity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMajorLines.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSpacing.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		#endregion

		/// <summary>
		/// The spacing, size and major-line editors stay at zero from the designer until
		/// SheetInitialize sets their ranges and copies the grid's values into them; every
		/// ValueChanged handler here assumes that has already run.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl labelControlDimensions;
		/// <summary>
		/// The toolbar buttons are not created here; SheetInitialize adds all five to
		/// barToolbarMain at run time.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl labelControlMajorLines;
		private DevExpress.XtraEditors.LabelControl labelControlSpacing;
		private DevExpress.XtraEditors.LabelControl labelControlSize;
		private DevExpress.XtraEditors.CheckEdit checkEditMultiDensity;
		private DevExpress.XtraEditors.SpinEdit spinEditMajorLines;
		private DevExpress.XtraEditors.SpinEdit spinEditSize;
		private DevExpress.XtraEditors.SpinEdit spinEditSpacing;
		private DevExpress.XtraBars.BarManager barManagerMain;
		private DevExpress.XtraBars.Bar barToolbarMain;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.LabelControl labelControlTitle;
	}
}
